/*
 * Gathers shared helpers for a Windows CE forms client (all native calls go to coredll.dll): sound
 * and window effects, key/value settings in XML, document-number generation, barcode check digits,
 * rounding and percentage maths, permission lookups and a full-screen progress overlay. Settings
 * live in XML files under ProgramPath that hold one Settings table of Key/Value rows. XmlDegerAl
 * and XmlDegerYaz resolve the real file name through XmlDosyaAdi, and they back both the
 * grid-width memory and the FisNo.XML receipt counters. E-document numbers are instead read from
 * the ELTERMINALI database table. The many public fields carry configuration and session state
 * that other forms read through the one instance they are handed, as frmKonfigrasyon gets it
 * through SrvLib.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

public partial class lorvilioLib
{
    /// <summary>
    /// Plays a sound file whose name is appended directly to ProgramPath. If the file is missing,
    /// nothing happens and no error is raised.
    /// </summary>
    public void Ses_Cal(string sesDosyasi)
    {
        string _path = ProgramPath;
        if (File.Exists(_path + sesDosyasi))
        {
            PlaySound(_path + sesDosyasi, 0, 0x20000);
        }
    }


    public const uint FILE_DEVICE_HAL = 0x00000101;
    public const uint METHOD_BUFFECrimson = 0;
    public const uint FILE_ANY_ACCESS = 0;
    private StreamReader fileToPrint;
    public TextBox ActiveControl;
    [DllImport("coredll.dll")]
    public static extern int PlaySound(string pszSound, int hmod, int fdwSound);
    public System.Data.SqlClient.SqlConnection dbGlobal;
    public System.Data.SqlClient.SqlConnection dbConnectCont;

    /// <summary>
    /// Packs an I/O control code into one uint: device type in bits 16 and up, access at bit 14,
    /// function at bit 2 and method in the low bits. For example, DeviceType 0x101, Function 3,
    /// Method 0 and Access 0 give 0x01010000 | 0xC = 0x0101000C.
    /// </summary>
    public uint CTL_CODE(uint DeviceType, uint Function, uint Method, uint Access)
    {
        return ((DeviceType << 16) | (Access << 14) | (Function << 2) | Method);
    }

    /// <summary>
    /// Jiggles a control around its starting point for a visual cue. It blocks the calling thread
    /// for about 100 ms (10 moves of 10 ms each). A Form's window state and a docked control's Dock
    /// are lifted for the effect and put back afterwards.
    /// </summary>
    public void Shake(Control form)
    {
        Point intialLocation = form.Location;
        Size intialSize = form.Size;
        FormWindowState intitalWindowState = FormWindowState.Normal;
        // The check matches only controls whose direct base type is Form; a class derived from
        // another form subclass falls through as a plain Control.
        if (form.GetType().BaseType == typeof(Form))
        {
            intitalWindowState = ((Form)form).WindowState;
            form.Location = intialLocation;
        }
        // duruma göre form boyutu değiştiği için olayı zorluyorum
        if (form.GetType().BaseType == typeof(Form))
        {
            ((Form)form).Location = new Point(0, 0);
            ((Form)form).WindowState = FormWindowState.Normal;
            ((Form)form).Size = intialSize;
        }

        // A docked control ignores Location, so docking is turned off for the shake. Only
        // DockStyle.Fill is restored at the end; any other dock style is left as None.
        DockStyle DS = form.Dock;
        if (DS != DockStyle.None)
        {
            form.Dock = DockStyle.None;
            form.Size = intialSize;
        }

        // Seeding with the width makes the shake pattern repeat for controls of the same width.
        // Next(-10, 10) yields offsets from -10 to 9.
        Random Rand = new Random(form.Width);

        for (int cnt = 0; cnt < 10; cnt++)
        {
            form.Location = new Point(intialLocation.X + Rand.Next(-10, 10), intialLocation.Y + Rand.Next(-10, 10)
                );
            System.Threading.Thread.Sleep(10);
        }
        // The original location is set back before the window state is restored, so a maximized
        // form returns to its old Normal position first.
        form.Location = intialLocation;
        if (DS == DockStyle.Fill)
            form.Dock = DS;

        if (form.GetType().BaseType == typeof(Form))
        {
            ((Form)form).WindowState = intitalWindowState;
        }
    }



    private OpenNETCF.Net.NetworkInformation.Ping op;
    OpenNETCF.Net.NetworkInformation.PingReply pr;

    #region BAŞLANGIÇ

    public bool KantinUygulamasi;
    public bool KasaMusteriGostergesi;
    public bool Kurekrani;
    public bool DegisenAl;
    public bool TeraziDaraliKullan;
    public bool KartOkuyucuVar;
    public bool inYazarKasaFisi;
    public bool KasaBelgeSorma;
    public double YazarKasaFislimiti;
    public bool EIslemler;
    public bool SaveLastBelge;
    public bool YazarKaseBelgeSor;
    public bool YazarKasaSorEvet;
    public bool TurkceKarakterKaldir;
    public bool TumFiyatlariGetirFiyatgor;
    public bool EBelgeKdvDahilKes;
    public bool VardiyaliCalis;
    public bool SiparisButonuKullan;
    public bool SesKullan;
    public bool StokAc;
    public bool FisUsbCekmeceVar;
    public bool chkyazKapat;


    public string FisPortu;
    public string FaturaPortu;
    public string FisKopyaPortu;
    public string FisAdresPortu;
    public string cekmeceportu;
    public string edtYazarKasaPortu;


    public int YazdirmaSecimi;
    #endregion
    private StreamReader file;
    private Font printFont;
    private StreamReader Rsysini;
    public StreamWriter WriteIniFile;
    public DataView myDataView;
    public int DefaultActId;
    public int ImalatMaliyetTipi;
    public int EmployeeId;
    public int UserId;
    public int SubeId;
    public int StockGradeUpdate;
    public int RootDay;
    public string GostergeTipi;
    public bool UserAdminmi;
    public bool OnlineCalis;
    public bool StokYazicilariniKullan;
    public bool faturatoptankdv;
    public bool miktardanfiyatbul;
    public bool VeriResimAlma;
    public bool OtoVeriGonder;
    public bool HideHataMessage;
    public bool RDACalis;
    public bool InTusTakimi;
    public bool LotluIslem;
    public bool BrimeraSystem;
    public bool Online;
    public bool isACTNOFromBarkod;
    public bool yksatistablosunaverigonder;
    public string BarcodeActChar;
    public string TerminalPass;
    public string TdsProgramPath;
    public string CihazAciklama;
    public string exprevReceiptTypeId;
    public string DefaultAccId;
    public string SqlConnectionString;
    public string ServerName;
    public string AlertServerName;
    public string Deviceid;
    public string DatabaseName;
    public string Sqluser;
    public string Sqlpass;
    public int UserDepotId;
    public int Companyid;
    public int Vcashid;
    public int Vbankidpos;
    public int Vdepotid;
    public int Cperiodid;
    public int etiketRef;
    public int DefaultStockPriceTypeId;
    public int RooteSetAct;
    public int RooteSetDay;
    public bool ServerConnect;
    public bool Demo;
    public bool UseWinPrint;
    public string LogoSQLServerName;
    public string LogoSQLDatabase;
    public string LogoSQLUser;
    public string LogoSQLpass;
    public string LogoSQLSirket;
    public string LogoSQLDonem;
    public string BagliEvrak;
    public string OflinePath;
    public string LokasyonCihalari;
    public double ServerSnFarki;
    public DataTable dtPStopCause = null;
    public DataTable dtShift = null;
    /// <summary>
    /// Scratch table shared across calls; GetYetkisiVar replaces it on every call.
    /// </summary>
    public DataTable dsTemp = null;
    public DataTable dsInvPayBankail = null;
    public DataTable dsInvPayBank = null;
    public bool TeraziliSatis;
    public bool ServerZamanAldi;
    public bool FiyatTipiKullan;
    DataTable panelBaslikDosya;
    DataTable panelDetayDosya;
    public string BETransTable;
    public int QTYSELECT;
    public int BarkodFiyaTipi;
    public double QTYSELECTQTY;
    public string TekUser;
    public string TekPass;
    public string chkFisUsb;
    public string chkFatUsb;
    int ss = 59;

    #region server

    [DllImport("coredll.dll")]
    private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    [DllImport("coredll.dll")]
    private static extern IntPtr ShowWindow(IntPtr hWnd, int visible);

    // Sets the system time 
    [DllImport("coredll.dll", SetLastError = true)]
    public static extern bool SetSystemTime(
                  [In] ref SYSTEMTIME st);

    [DllImport("coredll.dll", SetLastError = true)]
    private static extern uint GetSystemTime(SYSTEMTIME lpSystemTime);

    [DllImport("coredll.dll")]
    public static extern uint KernelIoControl(uint dwIoControlCode, IntPtr lpInBuf, uint nInBufSize, IntPtr lpOutBuf, uint nOutBufSize, ref uint lpBytesReturned);

    [DllImport("coredll")]
    private static extern uint GetSystemPowerStatusEx(SYSTEM_POWER_STATUS_EX lpSystemPowerStatus, bool fUpdate);

    [DllImport("coredll")]
    private static extern uint GetSystemPowerStatusEx2(SYSTEM_POWER_STATUS_EX2 lpSystemPowerStatus, uint dwLen, bool fUpdate);

    #endregion


    public bool HasTrans_;  // Transaction kullanılıyormu kontrolu
    public SqlTransaction VTransaction;

    /// <summary>
    /// Saves each column's width under the key gridName_columnMappingName, for example
    /// "dgList_STOCKCODE". Each column is a separate XmlDegerYaz call, and each call rereads and
    /// rewrites the whole file.
    /// </summary>
    public void WriteGridColumnView(DataGrid dg)
    {
        // Liste formundaki datagridlerin kolon genişliklerini hatırlamak için
        // GRIDCOLUMNS.XML olarak kaydediyorum
        for (int T = 0; T < dg.TableStyles.Count; T++)
        {
            for (int K = 0; K < dg.TableStyles[T].GridColumnStyles.Count; K++)
            {
                XmlDegerYaz("GRIDCOLUMNS.XML", dg.Name + "_" + dg.TableStyles[T].GridColumnStyles[K].MappingName, dg.TableStyles[T].GridColumnStyles[K].Width.ToString());
            }
        }
    }


    public void FontSizeA(Control Nesne)
    {
    }


    /// <summary>
    /// Picks a quantity divisor for weighed barcodes. MikBarBas and MiktarBolen are parallel comma
    /// lists, and the position of MiktarBasla in MikBarBas selects the divisor. For example,
    /// MikBarBas "27,28", MiktarBolen "1000,100" and MiktarBasla "28" give index 1, so the result
    /// is 100. A single divisor is returned whatever the prefix. With two or more divisors, a
    /// prefix absent from MikBarBas gives IndexOf -1 and the ArrayList indexer throws.
    /// </summary>
    public double GetBarkodBoleni(string MiktarBasla, string MiktarBolen)
    {
        ArrayList MB = new ArrayList();
        ArrayList MBO = new ArrayList();
        MB.AddRange(MikBarBas.Split(','));
        MBO.AddRange(MiktarBolen.Split(','));
        if (MBO.Count == 0)
            return StrToFloat("1000");
        else if (MBO.Count == 1)
        {
            return StrToFloat(MBO[0].ToString());
        }
        return StrToFloat(MBO[MB.IndexOf(MiktarBasla)].ToString());
    }
    #region XMLLERDEN OKUMA, YAZMA


    /// <summary>
    /// Counterpart of WriteGridColumnView, using the same key format. A stored width that converts
    /// to 0 leaves the column at its designed width.
    /// </summary>
    public void SetGridColumnView(DataGrid dg)
    {
        // Liste formundaki datagridlerin kolon genişliklerini ayarlar
        if (File.Exists(ProgramPath + "\\GRIDCOLUMNS.XML"))
        {
            for (int T = 0; T < dg.TableStyles.Count; T++)
            {
                for (int K = 0; K < dg.TableStyles[T].GridColumnStyles.Count; K++)
                {

                    if (StrToInt(XmlDegerAl("GRIDCOLUMNS.XML", dg.Name + "_" + dg.TableStyles[T].GridColumnStyles[K].MappingName, "")) != 0)
                    {
                        dg.TableStyles[T].GridColumnStyles[dg.TableStyles[T].GridColumnStyles[K].MappingName].Width = StrToInt(
                            XmlDegerAl("GRIDCOLUMNS.XML", dg.Name + "_" + dg.TableStyles[T].GridColumnStyles[K].MappingName, ""));
                    }
                }
            }
        }

    }

    /// <summary>
    /// A null sender runs the synchronization button handler of the configuration form without
    /// showing it. Any other sender opens the form modally. HafizaTemizle runs in both cases before
    /// the form is disposed. Exceptions are shown to the user rather than rethrown.
    /// </summary>
    public void OpenKonfigrasyon(object sender)
    {
        try
        {
            using (dalreRex.frmKonfigrasyon kon = new dalreRex.frmKonfigrasyon())
            {
                kon.SrvLib = this;

                if (sender == null)
                {
                    kon.btnSenkronizasyon_Click(kon.btnSenkronizasyon, null);
                }
                else
                {
                    kon.ShowDialog();
                }
                HafizaTemizle();
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }
    #endregion

    /// <summary>
    /// Turns a server setting such as "SRV01\\INSTANCE,1433" into an address. It drops everything
    /// after the first comma, then everything after the first backslash. A host part with a dot
    /// after its first character is returned as is. Otherwise a DNS lookup runs and the last
    /// address whose text contains a dot wins.
    /// </summary>
    public string GetServerIP(string hostname)
    {
        try
        {
            string IPAddrStr = hostname;
            string[] tmp = IPAddrStr.Split(',');
            string[] IPSplit = tmp[0].Split('\\');

            // take the first split
            if (IPSplit[0].IndexOf('.') > 0)
                IPAddrStr = IPSplit[0].ToString();
            else
            {
                System.Net.IPAddress[] tt = System.Net.Dns.GetHostByName(IPSplit[0]).AddressList;
                foreach (System.Net.IPAddress IPa in tt)
                {
                    if (IPa.ToString().IndexOf('.') > 0)
                        IPAddrStr = IPa.ToString();
                }
            }

            // If the lookup yields no dotted address, the whole original string, with its instance
            // and port, comes back unchanged. Any exception gives "".
            return IPAddrStr;
        }
        catch
        {
            return "";
        }
    }

    /// <summary>
    /// Uploads ProgramPath\FileName to the FTP server under the same name with ".txt" replaced by
    /// ".PRN". The wait loop polls UploadComplete with no delay and writes a log entry on every
    /// pass until the upload finishes.
    /// </summary>
    public void FTPDosyaGonder(string ServerName, string UserName, string PassWord, string FileName)
    {
        OpenFTP.FTP ftp = new OpenFTP.FTP();
        ftp.Connect(ServerName, UserName, PassWord);

        ftp.Files.Upload(FileName.Replace(".txt", ".PRN"), ProgramPath + @"\" + FileName);
        while (!ftp.Files.UploadComplete)
            WriteLog("Uploading: TotalBytes: " + ftp.Files.TotalBytes + ", : PercentComplete: " + ftp.Files.PercentComplete, null);

        WriteLog("Upload Complete: TotalBytes: " + ftp.Files.TotalBytes + ", : PercentComplete: " + ftp.Files.PercentComplete, null);
        // done with the FTP client
        ftp.Disconnect();
        ftp = null;
    }


    /// <summary>
    /// Builds the next e-invoice or e-archive number: a 3-character group code, the 4-digit current
    /// year and a 9-digit sequence. It only reads ELTERMINALI; nothing here stores the new number.
    /// For example, a stored value of the current year followed by 000000041 yields sequence 42, so
    /// the result is groupcode + year + 000000042.
    /// </summary>
    public string GetFisNoEIslem(string TerminalNo, int BelgeType)
    {
        int lastreceiptref = 0;
        string lastreceiptYear = "";
        string groupcode = "";
        string FisNo = "";
        ArrayList Param = new ArrayList();
        CeAddParams(Param, "ELTERMINALI", TerminalNo);

        string[] sqlFaturaNo, sqlGroupCode;
        sqlFaturaNo = new string[] { "LASTRECEIPTNO", "LASTRECEIPTNOEAR" };
        sqlGroupCode = new string[] { "GROUPCODE", "GROUPCODEEAR" };
        // Maps the two document types to indexes into the column-name arrays. Any other BelgeType
        // is used as an index directly, so only 0 and 1 select a column.
        if (BelgeType == (int)BelgeTipi.EFatura)
            BelgeType = 0;
        else if (BelgeType == (int)BelgeTipi.EArsiv)
            BelgeType = 1;
        using (DataTable dtELTERMINALI = CeGetDataTableForParams(@"SELECT " + sqlGroupCode[BelgeType] + "," + sqlFaturaNo[BelgeType] + " FROM ELTERMINALI WHERE ELTERMINALINO=@ELTERMINALI", Param))
        {
            if (KayitVarmi(dtELTERMINALI))
            {
                // An empty stored number starts the sequence at zero for this year. A stored
                // number must be exactly 13 characters (year plus 9 digits), otherwise an
                // exception is thrown.
                if (string.IsNullOrEmpty(dtELTERMINALI.Rows[0][sqlFaturaNo[BelgeType]].ToString()))
                    FisNo = lastreceiptYear = DateTime.Now.Year + "" + "000000000";
                else if (dtELTERMINALI.Rows[0][sqlFaturaNo[BelgeType]].ToString().Length != 13)
                    throw new ArgumentException(string.Format(msg.msg_efaturabelgenouygundegil, (BelgeType == 0) ? msg.msg_efatura : msg.msg_earsiv));
                else
                    FisNo = dtELTERMINALI.Rows[0][sqlFaturaNo[BelgeType]].ToString();

                lastreceiptYear = FisNo.Substring(0, 4);
                // A stored number from an earlier year restarts the sequence, so the first number
                // of a new year ends in 000000001.
                if (lastreceiptYear == DateTime.Now.Year.ToString())
                {
                    FisNo = FisNo.Substring(FisNo.Length - 9, 9);
                    lastreceiptref = FieldToInt(FisNo);
                }
                else
                {
                    lastreceiptYear = DateTime.Now.Year.ToString();
                    lastreceiptref = 0;
                }

                // Spaces are stripped from the group code, and it must then be exactly 3
                // characters; otherwise an exception is thrown before any number is returned.
                groupcode = dtELTERMINALI.Rows[0][sqlGroupCode[BelgeType]].ToString().Replace(" ", "");
                if (groupcode.Length == 3)
                    lastreceiptref++;
                else
                    throw new ArgumentException(string.Format(msg.msg_subegrupkoduyok, (BelgeType == 0) ? msg.msg_efatura : msg.msg_earsiv));

                return string.Format("{0}{1}{2}", groupcode, lastreceiptYear, lastreceiptref.ToString().PadLeft(9, '0'));
            }
            else
            {
                throw new ArgumentException(msg.msg_efaturatanimlariyok + TerminalNo);
            }
        }
    }

    /// <summary>
    /// Returns a receipt number of the form Deviceid-yyMMdd-counter, where the counter comes from
    /// FisNo.XML under the TransType key. With Identity, the stored counter is advanced, but the
    /// returned number still uses the value read before the increment. For example, a stored 7
    /// returns 7 and leaves 8 behind.
    /// </summary>
    public string GetFisNoXml(string TransType, bool Identity)
    {
        string TarihStr;
        int mFisNo;
        string WFisNo;
        TarihStr = DateTime.Today.Year.ToString().Substring(2, 2) + DateTime.Today.Month.ToString("00") + DateTime.Today.Day.ToString("00");


        mFisNo = StrToInt(XmlDegerAl("FisNo.XML", TransType, ""));
        if (Identity)
            XmlDegerYaz("FisNo.XML", TransType, (mFisNo + 1).ToString());

        WFisNo = KarakterTamamla(mFisNo.ToString(), "0", 6);

        // Every type except "101" gets a "T." + Deviceid prefix on the counter part, so the device
        // id appears twice in those numbers.
        if (TransType != "101")
            WFisNo = "T." + Deviceid + WFisNo;

        return Deviceid + '-' + TarihStr + "-" + WFisNo;
    }

    /// <summary>
    /// Replaces the target's rows with copies of the source rows, matched field by field through
    /// KarsilikliAlanYaz. AcceptChanges at the end leaves the copies Unchanged rather than Added,
    /// so the target reports no pending changes.
    /// </summary>
    public void LoadTemp(DataTable dtKaynak, DataTable dtHedef)
    {

        dtHedef.Rows.Clear();
        DataRow dr, drKaynak;
        for (int k = 0; k < dtKaynak.Rows.Count; k++)
        {
            drKaynak = dtKaynak.Rows[k];
            dr = dtHedef.NewRow();
            KarsilikliAlanYaz(drKaynak, dr);
            dtHedef.Rows.Add(dr);

        }
        tblAcceptChanges(dtHedef);
    }


    /// <summary>
    /// Computes an EAN-style check digit, or -1 for a wrong length or any non-digit. Lengths 8 and
    /// 13 ignore their last character and weigh only the first 7 or 12 digits. For example,
    /// "1234565": even positions 1+3+5+5=14, times 3 is 42; odd positions 2+4+6=12; the sum 54 has
    /// remainder 4, so the result is 6.
    /// </summary>
    public int CheckSum(string data)
    {
        if ((data.Length != 7) && (data.Length != 8) && (data.Length != 12) && (data.Length != 13))
            return -1;

        int i;

        for (i = 0; i < data.Length; i++)
        {
            if ((data[i] < '0') || (data[i] > '9'))
                return -1; //bu hane rakam değil
        }


        int sum = 0;
        int length = 6;
        if ((data.Length == 12) || (data.Length == 13))
            length = 11;

        // In the short form the even indexes carry weight 3, while the 12-digit loop below weights
        // the odd indexes. Either way, the digit next to the check position is the one tripled.
        if (length == 6)
        {
            for (i = length; i >= 0; i--)
            {
                int digit = (int)data[i] - 48;
                if ((i & 1) == 1)
                    sum += digit;
                else
                    sum += digit * 3;
            }
        }
        if (length == 11)
        {
            for (i = length; i >= 0; i--)
            {
                int digit = (int)data[i] - 48;
                if ((i & 1) == 1)
                    sum += digit * 3;
                else
                    sum += digit;
            }

        }
        int mod10 = sum % 10;
        if (mod10 != 0)
        {
            return (10 - mod10);
        }

        return 0;
    }


    public void tblAcceptChanges(DataTable Table)
    {
        if (Table != null)
            Table.AcceptChanges();
    }

    /// <summary>
    /// Looks up the printer for a stock item. A row for this exact stock with empty group codes
    /// comes first; failing that, a row matching the stock group code; otherwise "". A null group
    /// code is searched as "".
    /// </summary>
    public string GetStokYazicisi(int SID, string SGK)
    {
        using (DataTable dsStkPrtr = CeGetDataTable(@"SELECT PRINTER FROM STOCKPRINTERS WHERE COMPANYID = " + Companyid + " AND ACTGROUPCODE = '' AND GROUPCODE = '' AND STOCKID = " + SID))
        {
            if (KayitVarmi(dsStkPrtr))
                return dsStkPrtr.Rows[0]["PRINTER"].ToString();
        }

        ArrayList Param = new ArrayList();
        CeAddParams(Param, "GROUPCODE", SGK ?? "");
        using (DataTable dsStkPrtr = CeGetDataTableForParams(@"SELECT PRINTER FROM STOCKPRINTERS WHERE COMPANYID = " + Companyid + " AND GROUPCODE = @GROUPCODE", Param))
        {
            if (KayitVarmi(dsStkPrtr))
                return dsStkPrtr.Rows[0]["PRINTER"].ToString();
        }

        return "";
    }


    #region Xml Deger Al, Xml Deger Yaz
    /// <summary>
    /// Reads one setting. The file name is resolved case-insensitively first; a missing file acts
    /// as an empty Settings table. A value is taken only when exactly one row matches the key. No
    /// match, several matches or an empty stored value all yield VDefault.
    /// </summary>
    public string XmlDegerAl(string xmlfile, string Key, string VDefault)
    {
        string returnvalue = string.Empty;
        xmlfile = XmlDosyaAdi(xmlfile);

        using (DataSet dsXml = new DataSet())
        {
            //böyle bir dosya varsa
            if (File.Exists(ProgramPath + @"\" + xmlfile))
                dsXml.ReadXml(ProgramPath + @"\" + xmlfile);
            else
            {
                dsXml.Tables.Add("Settings");

                dsXml.Tables[0].Columns.Add("Key", System.Type.GetType("System.String"));
                dsXml.Tables[0].Columns.Add("Value", System.Type.GetType("System.String"));
            }

            string expression = "Key = '" + Key + "'";

            DataRow[] foundRows;

            foundRows = dsXml.Tables["Settings"].Select(expression);

            if (foundRows.Length == 1)
            {
                returnvalue = foundRows[0]["Value"].ToString();
            }

            if (returnvalue == "")
                if (VDefault != "")
                    return VDefault;
                else
                    return returnvalue;
            else
                return returnvalue;
        }
    }

    /// <summary>
    /// Same upsert as XmlDegerYaz, but xmlFile is used as a full path: there is no ProgramPath
    /// prefix and no case-insensitive name lookup.
    /// </summary>
    public void XmlDegerYaz_(string xmlFile, string Key, string Value)
    {
        using (DataSet dsXml = new DataSet())
        {

            //böyle bir dosya varsa
            if (File.Exists(xmlFile))
                dsXml.ReadXml(xmlFile);
            else
            {
                dsXml.Tables.Add("Settings");

                dsXml.Tables[0].Columns.Add("Key", System.Type.GetType("System.String"));
                dsXml.Tables[0].Columns.Add("Value", System.Type.GetType("System.String"));
            }

            string expression = "Key = '" + Key + "'";

            DataRow[] foundRows;

            foundRows = dsXml.Tables[0].Select(expression);

            if (foundRows.Length == 1)//key bulmuş
            {
                foundRows[0]["Value"] = Value;
            }
            else
            {
                DataRow dr = dsXml.Tables["Settings"].NewRow();
                dr["Key"] = Key;
                dr["Value"] = Value;
                dsXml.Tables["Settings"].Rows.Add(dr);
            }
            dsXml.WriteXml(xmlFile);
            dsXml.Dispose();
        }

    }



    /// <summary>
    /// The settings file's name as it already exists in ProgramPath, whatever its letter case (the
    /// device's file system does not tell "Fisno.xml" from "FisNo.XML"); else the name as given.
    /// </summary>
    string XmlDosyaAdi(string xmlFile)
    {
        // When several files differ only in case, the first in GetFiles order is used.
        if (!File.Exists(ProgramPath + @"\" + xmlFile) && Directory.Exists(ProgramPath))
            foreach (string f in Directory.GetFiles(ProgramPath))
                if (string.Equals(Path.GetFileName(f), xmlFile, StringComparison.OrdinalIgnoreCase))
                    return Path.GetFileName(f);
        return xmlFile;
    }

    /// <summary>
    /// Inserts or updates one key and rewrites the whole file on every call. An existing single row
    /// is overwritten. Otherwise a row is appended, so if a key already appears twice a third copy
    /// is added, and XmlDegerAl keeps returning its default for that key.
    /// </summary>
    public void XmlDegerYaz(string xmlFile, string Key, string Value)
    {
        xmlFile = XmlDosyaAdi(xmlFile);
        using (DataSet dsXml = new DataSet())
        {

            //böyle bir dosya varsa
            if (File.Exists(ProgramPath + @"\" + xmlFile))
                dsXml.ReadXml(ProgramPath + @"\" + xmlFile);
            else
            {
                dsXml.Tables.Add("Settings");

                dsXml.Tables[0].Columns.Add("Key", System.Type.GetType("System.String"));
                dsXml.Tables[0].Columns.Add("Value", System.Type.GetType("System.String"));
            }

            string expression = "Key = '" + Key + "'";

            DataRow[] foundRows;

            foundRows = dsXml.Tables[0].Select(expression);

            if (foundRows.Length == 1)//key bulmuş
            {
                foundRows[0]["Value"] = Value;
            }
            else
            {
                DataRow dr = dsXml.Tables["Settings"].NewRow();
                dr["Key"] = Key;
                dr["Value"] = Value;
                dsXml.Tables["Settings"].Rows.Add(dr);
            }
            dsXml.WriteXml(ProgramPath + @"\" + xmlFile);
            dsXml.Dispose();
        }

    }

    #endregion

    public bool CeGetYetkisiVar(int TagNo, bool ShowMesaj)
    {
        return CeLib.GetYetkisiVar(TagNo, ShowMesaj);
    }

    /// <summary>
    /// Checks one button permission on form 105. A row in AUTACCESS for this company, user and
    /// button means access is denied, so any row gives false. Without the local database file every
    /// button is allowed. Online switches the query from the local store to the server.
    /// </summary>
    public bool GetYetkisiVar(int TagNo, bool ShowMesaj)
    {
        string Query;
        try
        {
            if (!File.Exists(ProgramPath + @"data\DalreRex.sdf"))
                return true;

            Query = @"SELECT FORMID FROM AUTACCESS WHERE COMPANYID = " + Companyid + @" AND USERID = " + UserId + @" AND FORMID = 105  AND BUTTONID = " + TagNo + "";
            if (Online)
                dsTemp = GetDataTable_(Query);
            else
                dsTemp = CeGetDataTable(Query);
            // The warning is shown only when access is denied and ShowMesaj is set.
            if (ShowMesaj)
                if (dsTemp.Rows.Count > 0)
                    MsgUyar("YETKİNİZ YOK !");
            return (dsTemp.Rows.Count) == 0;
        }
        catch (System.Exception ex)
        {
            WriteLog("GetYetkisiVar : " + ex.Message, ex);
        }
        // After a logged exception access is granted.
        return true;
    }

    /// <summary>
    /// The fraction keeps the sign of the value: Frac(-2.75) is -0.75, because the cast to long
    /// truncates toward zero.
    /// </summary>
    public double Frac(double value)
    {
        return value - (long)value;
    }

    public double Power(double value1, double value2)
    {
        return Math.Pow(value1, value2);
    }

    public double RoundTo(double value, int digit)
    {
        return Math.Round(value, digit);
    }

    internal double MyRound(double Total)
    {
        return MyRound(Total, "-1");
    }
    /// <summary>
    /// Only mode "-1" (also the default overload) rounds, to two decimals. Any other mode, such as
    /// the "5" that IskontoBul passes, returns the value unchanged apart from the string round
    /// trip.
    /// </summary>
    internal double MyRound(double Total, string YuvarlaSekli)
    {
        double sonuc;
        double toplam = Total;
        string strtoplam;
        try
        {
            toplam = Convert.ToDouble(toplam.ToString());
            strtoplam = toplam.ToString();
        }
        catch (System.Exception)
        {
            strtoplam = "0";
        }
        if (YuvarlaSekli == "-1")
        {
            toplam *= 100;
            // The 0.49999 threshold absorbs binary error. 12.345 becomes 1234.4999… after scaling,
            // still rounds up to 1235 and returns 12.35. For negative values Frac is negative, so
            // Convert.ToInt32 decides the rounding.
            if (Frac(toplam) >= 0.49999)
                toplam = (toplam - Frac(toplam) + 1);

            else
                toplam = (System.Convert.ToInt32(toplam));
            sonuc = toplam / 100;
            toplam = sonuc;
            strtoplam = toplam.ToString();
            YuvarlaSekli = "2";

        }
        if (YuvarlaSekli == "")
            YuvarlaSekli = "2";
        if (strtoplam.IndexOf(DecimalSeperator()) > -1)
            return toplam;

        sonuc = System.Convert.ToDouble(strtoplam);
        return sonuc;
    }

    /// <summary>
    /// Rounds to Hane decimals after first rounding the scaled fraction to one decimal, so
    /// fractions from about 0.45 upward round up. For example, 2.346 with Hane 2 scales to 234.6,
    /// rounds up to 235 and gives 2.35, while 2.344 gives 2.34.
    /// </summary>
    internal double CutRound(double Total, int Hane)
    {
        double sonuc = Total * Power(10, Hane);
        if (RoundTo(Frac(sonuc), 1) < 0.5)
            sonuc -= Frac(sonuc);
        else
            sonuc = (sonuc - Frac(sonuc) + 1);
        sonuc /= Power(10, Hane);
        return sonuc;
    }

    /// <summary>
    /// Applies cascading percentage discounts, each on what remains after the earlier ones, and
    /// returns the total discount. For example, Value 100 with {10, 5} gives 10 + 90*5/100 = 14.5.
    /// Empty Args give 0.
    /// </summary>
    internal double IskontoBul(double Value, double[] Args)
    {
        double sonuc = 0;
        for (int j = 0; j < Args.Length; j++)
        {
            sonuc += (Value - sonuc) * (Args[j]) / 100;
        }
        sonuc = MyRound(sonuc, "5");
        return sonuc;
    }

    /// <summary>
    /// Compares with a relative tolerance of 1e-7. For example, 100 and 100.000001 differ by a
    /// ratio of about 1e-8, so they count as equal. When the divisor is zero or the other value is
    /// zero, only exact equality passes.
    /// </summary>
    internal bool FloatsEqual(double X, double Y)
    {
        bool FltsEqual = false;
        try
        {
            if (Y == 0)
                FltsEqual = ((X == Y) || (Math.Abs(1 - (Y / X)) <= 0.0000001));
            else
                FltsEqual = ((X == Y) || (Math.Abs(1 - (X / Y)) <= 0.0000001));
        }
        catch (System.Exception)
        {
            FltsEqual = false;
        }
        return FltsEqual;
    }

    /// <summary>
    /// Removes an included percentage: 118 with Oran 18 gives 118 / 1.18 = 100. A rate of zero or
    /// below returns the value unchanged.
    /// </summary>
    internal double NetBulValue(double Value, double Oran)
    {
        double sonuc;
        if (Oran > 0)
            sonuc = Value / ((100 + Oran) / 100);
        else
            sonuc = Value;
        return sonuc;
    }

    /// <summary>
    /// Returns the percentage amount, for example 200 at 18 gives 36. A non-positive value or rate
    /// gives 0.
    /// </summary>
    internal double OranBulValue(double Value, double Oran)
    {
        double sonuc;
        if ((Value > 0) && (Oran > 0))
            sonuc = (Value * Oran) / 100;
        else
            sonuc = 0;
        return sonuc;
    }

    internal double OranBul(object Field, double Oran)
    {
        double sonuc;
        sonuc = OranBulValue(StrToFloat(Field.ToString()), Oran);
        return sonuc;
    }

    #region -Form üzerinde bilgilendirme yapan procedure-- ShowMesaj---------------------
    /// <summary>
    /// Form üzerinde bilgilendirme yapan procedure
    /// </summary>
    /// <param name="prnt">Gönderen formu</param>
    /// <param name="Msj">Gözükecek mesaj</param>
    /// <param name="Renk">Arkaplan rengi</param>
    #endregion
    public void ShowMesaj(Control prnt, string Msj, Color Renk)
    {
        ShowMesaj(prnt, Msj, Renk, false);
    }
    /// <summary>
    /// Shows the shared FRMSplash overlay over the whole screen on the given parent, with an empty
    /// message replaced by the standard "processing" text. Errors while setting up the overlay are
    /// swallowed, so the parent is still refreshed. With Hide true the message flashes: it is
    /// shown, then hidden after HideMesaj's 100 ms pause.
    /// </summary>
    public void ShowMesaj(Control prnt, string Msj, Color Renk, bool Hide)
    {
        try
        {
            if (FRMSplash.IsDisposed)
                ScaleControl(FRMSplash);
            FRMSplash.BackColor = Renk;
            if (Msj == "")
                Msj = msg.msg_islemyapiliyor;
            FRMSplash.Text = Msj;
            FRMSplash.Top = 0;
            FRMSplash.Left = 0;
            FRMSplash.Width = ScreenWidth();
            FRMSplash.Height = ScreenHeight();
            FRMSplash.Left = 0;
            // The overlay is attached and shown only when it has not been disposed.
            if (!FRMSplash.IsDisposed)
            {
                FRMSplash.Parent = prnt;
                FRMSplash.Show();
                FRMSplash.BringToFront();
                FRMSplash.Refresh();
                prnt.Refresh();
            }
        }
        catch { }

        prnt.Refresh();
        if (Hide)
            HideMesaj(prnt);
    }

    #region --Form üzerinde bilgilendirmeyi kaldıran procedure--

    /// <summary>
    /// Form üzerinde bilgilendirmeyi kaldıran procedure
    /// </summary>
    /// <param name="prnt">Gönderen formu</param>
    #endregion
    public void HideMesaj(Control prnt, bool NoSleep)
    {
        if (!NoSleep)
            System.Threading.Thread.Sleep(100);
        FRMSplash.Hide();
        FRMSplash.Text = "İşleminiz Yapılıyor";
    }

    public void HideMesaj(Control prnt)
    {
        HideMesaj(prnt, false);
    }
}
