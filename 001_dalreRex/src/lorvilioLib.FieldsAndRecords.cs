#region KULLANIM

using System;

using System.IO;

using System.Data;


using System.Windows.Forms;


using System.Drawing;


using System.Runtime.InteropServices;


using System.ComponentModel;



using System.Data.SqlClient;


using System.Data.SqlServerCe;

using System.Threading;

using Microsoft.Win32;



using log4net;


using Microsoft.WindowsCE.Forms;


using System.Security.Cryptography;


using dalreRex;

using log4net.Appender;

using log4net.Repository.Hierarchy;

using log4net.Layout;



#endregion



public partial class lorvilioLib

{



    #region IniParametreleri

    public int ProjeEkranWidth = 240;



    public int ProjeEkranHeight = 320;



    public bool CariBakiGoster = true;



    public string IniYazarKasaModel = "";



    public string langid = "";



    public string PortBilgiText = "";



    public string BilgiBasBitText = "";



    public double MiktarBolen = 1000;

    #endregion



    #region FormVariable

    public dalreRex.frmLotSec FRMLotSec = new global::dalreRex.frmLotSec();

    public bralaFen.frmUyari FRMUyari = new global::bralaFen.frmUyari();

    public dalreRex.frmArama FRMArama = new global::dalreRex.frmArama();

    public dalreRex.frmAramaStock FRMAramaStock = new global::dalreRex.frmAramaStock();

    public PrireRio.trxSplash FRMSplash = new PrireRio.trxSplash();

    public PrireRio.trxSplash FRMProgress = new PrireRio.trxSplash();

    public PrireRio.trxButtonSetNumber MainBSN = new PrireRio.trxButtonSetNumber();

    public InputPanel VKlavye = new InputPanel();

    #endregion



    #region Definition



    public string SystemDoviz = "TL";



    public string AppName = "BellavexAddOn";



    public string SubeNo = "";



    public string SubeAdi = "";



    public string EmployeeName = "";



    public string TeraziModel = "0";



    private lorvilioLibCe CeLib = new lorvilioLibCe();



    public bool EvraklardaHareketOlusturma = true;



    public class RootList

    {

        public int SatisFatura_101 = 101;

        public int SatisIrsaliye_102 = 102;

        public int SatisSiparis_103 = 103;

        public int SatisIadeFat_104 = 104;

        public int SatisIadeIrs_120 = 120;

        public int SatinalmaFatura_201 = 201;

        public int SatinalmaIrs_202 = 202;

        public int SatinalmaSip_203 = 203;

        public int SatinalmaIadeFat_204 = 204;

        public int StokKarti_301 = 301;

        public int StokGiris_302 = 302;

        public int StokCikis_303 = 303;

        public int StokTransfer_304 = 304;

        public int StokSayim_325 = 325; //hareketlere sayim eklendi.

        public int StokTalep_315 = 315; //hareketlere tedarik eklendi.

        public int NakitOdeme_403 = 403;

        public int CariGidenHavale_404 = 404;

        public int NakitTahsilat_406 = 406;

        public int CariGelenHavale_407 = 407;

        public int CariVirman_408 = 408; // Cariden Cariye Virman Hareket tipi

        public int BankaGelenHavale_602 = 602;

        public int BankaGidenHavale_603 = 603;

        public int BankaVirman_604 = 604;

        public int KrediKartiTahsilat_605 = 605;

        public int KrediKartiOdeme_606 = 606;

        public int BankaGider_611 = 611;

        public int Bankagelir_613 = 613;

        public int KasaNakitOdeme_703 = 703;

        public int KasaNakitTahsilat_707 = 707;

        public int GelirFisi_802 = 802;

        public int GiderFisi_803 = 803;

        public int MusteriCekGiris_503 = 503;

        public int MusteriCekHareket_504 = 504;

        public int FirmaCekGiris_507 = 507;

        public int FirmaCekHareket_508 = 508;

        public int MusteriSenetGiris_511 = 511;

        public int MusteriSenetHareket_512 = 512;

        public int FirmaSenetGiris_515 = 515;

        public int KasaOdemeBanka_704 = 704;

        public int FirmaSenetHareket_516 = 516;

    }



    private RootList RL = new RootList();



    public string MikBarBolen = "";



    public string ReportPath = "";



    public string ProgramPath = "";



    public string MikBarBas = "";



    public string ReklamImagePath = "";



    public string ftpip = "";



    public string ftpuser = "";



    public string ftppass = "";



    public string yaziciPortNo = "COM9";



    public string isLogoBakiye = "0";

    

    public string GetRota = "UnChecked";



    public string TamEkranWinMobile = "UnChecked";







    public string PingKullan = "UnChecked";







    public string UrunGruplariniKaldir = "UnChecked";



    public string isOnlineSayim = "0";



    public string isFaturaButonGoster = "1";



    public string isPaketSilButonGoster = "1";







    public string HelpFilePath = "";







    #region UMS

    public DateTime LastTime = DateTime.Now;







    public DateTime VardiyaBaslangic = DateTime.Now;



    public DateTime VardiyaBitis = DateTime.Now;



    public DateTime ServerZaman = DateTime.Now;



    

    private string url = "http://translateapi.example";

    private string token = "";



    #endregion



    #endregion







    #region StructCs

    public class CS

    {



        public int ActId;



        public int CashId;



        public int CSId;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public int DueDay;



        public DateTime TransDate;



        public DateTime CurrDate;



        public DateTime DueDate;



        public DateTime DueopsDate;



        public double CurrTotal;



        public double CurrExc;



        public double Total;



        public string CurrCode;



        public string CurrCodeTrans;



        public string RootReceiptNo;



        public string BankCheckno;



        public string BankName;



        public string CSNo;



        public int LastPos;



        public int Selfendorse;



        public int Revrisk;



        public int Cstype;

    }



    public class CSTrans

    {

        public int ActId;



        public int CashId;



        public int CSId;



        public int ItemNo;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public int LastPos;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double CurrTotal;



        public double CurrExc;



        public double Total;



        public string CurrCode;



        public string CurrCodeTrans;



        public string RootReceiptNo;

    }

    #endregion







    #region StructBankTrans

    public class BankTrans

    {



        public int ActId;



        public int BankId;



        public int ItemNo;



        public int TransType;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double Debit;



        public double Credit;



        public double CurrDebit;



        public double CurrCredit;



        public double CurrPrice;



        public double CurrTotal;



        public double CurrExc;



        public string Description;



        public string CurrCode;



        public string CurrCodeTrans;



        public string RootReceiptNo;



    }

    #endregion







    #region StructCashTrans

    public class CashTrans

    {



        public int ActId;



        public int BankId;



        public int CashId;



        public int ItemNo;



        public int TransType;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double Debit;



        public double Credit;



        public double CurrDebit;



        public double CurrCredit;



        public double CurrPrice;



        public double CurrTotal;



        public double CurrExc;



        public string Description;



        public string CurrCode;



        public string CurrCodeTrans;



        public string RootReceiptNo;



    }

    #endregion



    #region StructExprevTrans 20.03.2014

    public class ExprevTrans

    {



        public int ActId;



        public int ExprevId;



        public int CashId;



        public int ItemNo;



        public int TransType;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double Debit;



        public double Credit;



        public double CurrDebit;



        public double CurrCredit;



        public double CurrPrice;



        public double CurrTotal;



        public double CurrExc;



        public string Description;



        public string CurrCode;



        public string CurrCodeTrans;



        public string RootReceiptNo;



    }

    #endregion



    #region StructOrdersTrans

    //19.03.2014 Order Trans için Prosedür Dışı Entegrasyon Eklendi

    public class OrdersTrans

    {

        public int ReceiptId;

        public int ItemNo;

        public int TransItemNo;

        public int Root;

        public int RootId;

        public DateTime TransDate;

        public double Quantity;

        public double Quantity2;

        public double Quantity3;

        public string RootReceiptNo;

        public string RootReceiptItemNo;

    }

    #endregion







    #region StructStockTrans

    //19.03.2014 Stok Hareketi Tablosu için Proseadür Dışı Entegrasyon Eklendi

    public class StockTrans

    {

        public int StockId;



        public int ActId;



        public int TransType;



        public int ItemNo;



        public int EmployeeId;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public int DepotId;



        public int StockLotsId;



        public int GradeId;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double QEntry;



        public double Debit;



        public double QExit;



        public double Credit;



        public double Price;



        public double Total;



        public double CurrPrice;



        public double CurrTotal;



        public double CurrExc;



        public double Vat;



        public double VatTotal;



        public string Description;



        public string CurrCode;



        public string RootReceiptNo;

    }

    #endregion



    #region StructStockLotTrans

    public class StockLotTrans

    {

        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public int DepotId;



        public int StockLotsId;



        public int entryexit;



        public DateTime TransDate;



        public double Quantity;



        public double Quantity2;



        public double Quantity3;



        public string RootReceiptNo;

    }

    #endregion



    #region StructActTrans

    //19.03.2014 ActTrans için Prosedür Dışı Entegrasyon Eklendi

    public class ActTrans

    {

        public int StockId;



        public int ActId;



        public int TransType;



        public int ItemNo;



        public int EmployeeId;



        public int Root;



        public int RootId;



        public int RootReceiptItemNo;



        public int DepotId;



        public DateTime TransDate;



        public DateTime CurrDate;



        public double Debit;



        public double Credit;



        public double CurrDebit;



        public double CurrCredit;



        public double CurrPrice;



        public double CurrTotal;



        public double CurrExc;



        public string Description;



        public string CurrCode;



        public string RootReceiptNo;

    }

    #endregion



    #region StructSYSTEM_POWER_STATUS_EX

    //Batarya Test Helpers



    [StructLayout(LayoutKind.Sequential)]
    public class SYSTEM_POWER_STATUS_EX2

    {



        public byte ACLineStatus;



        public byte BatteryFlag;



        public byte BatteryLifePercent;



        public byte Reserved1;



        public uint BatteryLifeTime;



        public uint BatteryFullLifeTime;



        public byte Reserved2;



        public byte BackupBatteryFlag;



        public byte BackupBatteryLifePercent;



        public byte Reserved3;



        public uint BackupBatteryLifeTime;



        public uint BackupBatteryFullLifeTime;



        public uint BatteryVoltage;



        public uint BatteryCurrent;



        public uint BatteryAverageCurrent;



        public uint BatteryAverageInterval;



        public uint BatterymAHourConsumed;



        public uint BatteryTemperature;



        public uint BackupBatteryVoltage;



        public byte BatteryChemistry;

    }



    [StructLayout(LayoutKind.Sequential)]
    public class SYSTEM_POWER_STATUS_EX

    {



        public byte ACLineStatus;



        public byte BatteryFlag;



        public byte BatteryLifePercent;



        public byte Reserved1;



        public uint BatteryLifeTime;



        public uint BatteryFullLifeTime;



        public byte Reserved2;



        public byte BackupBatteryFlag;



        public byte BackupBatteryLifePercent;



        public byte Reserved3;



        public uint BackupBatteryLifeTime;



        public uint BackupBatteryFullLifeTime;

    }

    public struct SYSTEMTIME

    {



        public short wYear;



        public short wMonth;



        public short wDayOfWeek;



        public short wDay;



        public short wHour;



        public short wMinute;



        public short wSecond;



        public short wMilliseconds;

    }

    #endregion



    #region Methods







    /// <summary>
    /// Scales a control and, recursively, all its children from the design size (ProjeEkranWidth x
    /// ProjeEkranHeight) to SWidth x SHeight. A control whose Tag is "99" has already been scaled
    /// and is skipped, so calling this again on the same form never scales it twice.
    /// </summary>
    public void ScaleControl(Control VControl, int SWidth, int SHeight)



    {

        SetSplashForm(VControl);



        // Only direct subclasses of Form are matched here; a form derived from another custom form
        // has a different BaseType name and is not moved or resized to the full screen.
        if (VControl.GetType().BaseType.Name == "Form")

        {



            ((Form)VControl).AutoScroll = false;
            ((Form)VControl).StartPosition = FormStartPosition.Manual; // else desktop WinForms ignores Left/Top set before Show



            VControl.Left = 0;



            VControl.Top = 0;



            VControl.Width = Screen.PrimaryScreen.Bounds.Width;



            VControl.Height = Screen.PrimaryScreen.Bounds.Height;



        }



        System.Drawing.SizeF scaleFactor = new System.Drawing.SizeF();



        // The "99" check comes after SetSplashForm and the full-screen sizing, so those two steps
        // still run on every call, even for a control that was already scaled.
        if (VControl.Tag != null && VControl.Tag.ToString() == "99") return;



        float wfactor = 0;



        #region windows' height and width according to resolution windows resoluation koordinatları ayarlama

        // With the design width of 240, a 480-pixel-wide screen gives a factor of 2.0; the float
        // casts keep this from becoming integer division, which would round 320/240 down to 1.
        wfactor = (float)SWidth / (float)ProjeEkranWidth; //ekran width i pxe göre hesaplayacak



        // With the design height of 320, a 640-pixel-high screen gives 2.0. If ProjeEkranWidth or
        // ProjeEkranHeight is 0, float division yields infinity rather than throwing.
        float hfactor = (float)SHeight / (float)ProjeEkranHeight;



        scaleFactor.Width = wfactor;



        #endregion



        scaleFactor.Height = hfactor;



        VControl.Scale(scaleFactor);

        // Refresh is skipped for controls whose base type is WebBrowserBase.
        if (VControl.GetType().BaseType.Name != "WebBrowserBase")
        { VControl.Refresh(); }



        // The tag is set before the children are visited, so recursion can never come back and
        // rescale this control. Any Tag value the control had before is overwritten.
        VControl.Tag = "99";



        // Panels are scaled in a first pass. The second loop visits every child again, but the
        // panels already carry the "99" tag and return early, so each control is scaled exactly
        // once.
        for (int i = 0; i < VControl.Controls.Count; i++)



        {



            if (VControl.Controls[i].GetType() == typeof(Panel))



            {







                ScaleControl(VControl.Controls[i], SWidth, SHeight);



            }



        }



        for (int i = 0; i < VControl.Controls.Count; i++)



        {



            ScaleControl(VControl.Controls[i], SWidth, SHeight);



        }



    }



    #region SetStartupProsess



    /// <summary>
    /// Writes the start program path to the "Launch120" value under HKLM\Init so the device runs it
    /// at boot. A missing key or any registry error is silently ignored.
    /// </summary>
    public void SetStartupProsess()



    {



        try



        {



            RegistryKey RegKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Init", true);



            // ProgramPath is used as a plain prefix, so it must already end with a path separator.
            string Value = ProgramPath + "dalreRexStart.exe";



            if (RegKey != null) RegKey.SetValue("Launch120", Value);



        }



        catch



        {

        }



    }

    #endregion







    /// <summary>
    /// Reads the on-hand balance of one stock item in one depot from the Logo database and writes
    /// it to Bakiye. It returns false, and leaves Bakiye unchanged, when the stock/depot pair has
    /// no movement line or when a SqlException occurs. Other exception types are not caught here.
    /// </summary>
    public bool GetLogoBakiye(string LogoStockNo, string LogoDepoNo, ref double Bakiye)



    {



        // The stock code and depot number go in as parameters, but the company and period codes
        // are concatenated into the table names. The DECLARE holds the depot as VARCHAR(3), so a
        // longer depot number is truncated before it is compared.
        string query = " DECLARE @STOKNO VARCHAR(50), @DEPONO VARCHAR(3) SELECT" +



                       "  @STOKNO = @PSTOKNO ," +



                       "@DEPONO = @PDEPONO SELECT TOP 1 SOURCEINDEX AS" +



                       " LOGODEPOTNO,STOCKREF AS LOGOSTOCKNO FROM LG_" + LogoSQLSirket +



                       "_" + LogoSQLDonem + "_STLINE L INNER JOIN LG_" + LogoSQLSirket +



                       "_ITEMS  I ON I.LOGICALREF = L.STOCKREF  WHERE CODE  = @STOKNO" +



                       " AND SOURCEINDEX= @DEPONO";



        string connString = String.Format("Data Source={0};Initial Catalog={1};User Id={2};" +



                                          "Password={3};Connection Timeout=15;", LogoSQLServerName,



            LogoSQLDatabase, LogoSQLUser, LogoSQLpass);



        try



        {



            // The connection string passed to the constructor is replaced on the next line, before
            // Open is called, so only the Logo connection string is ever used.
            using (SqlConnection Con = new SqlConnection(SqlConnectionString))



            {



                Con.ConnectionString = connString;

                Con.Open();



                using (SqlCommand Cmd = new SqlCommand())



                {

                    // CommandTimeout is in seconds, so this allows 500 seconds per query, while
                    // the Connection Timeout in the connection string is 15 seconds.
                    Cmd.CommandTimeout = 500;

                    Cmd.CommandType = CommandType.Text;



                    Cmd.Connection = Con;



                    Cmd.CommandText = query;

                    Cmd.Parameters.AddWithValue("@PSTOKNO", LogoStockNo ?? "");

                    Cmd.Parameters.AddWithValue("@PDEPONO", LogoDepoNo ?? "");



                    // ExecuteScalar runs the same query once just to test whether a row exists.
                    // The query then runs a second time, through the reader, to fetch both
                    // columns.
                    if (Cmd.ExecuteScalar() != null)



                    {



                        SqlDataReader oReader = Cmd.ExecuteReader();



                        oReader.Read();



                        string LogoDepotNo = oReader.GetValue(0).ToString();



                        string LogoStockId = oReader.GetValue(1).ToString();



                        // The second query is built from values read back from the first query
                        // rather than passed as parameters. It must be assigned before the reader
                        // is reopened, and the first reader must be closed before ExecuteReader is
                        // called again on the same connection.
                        Cmd.CommandText = " SELECT ONHAND FROM LV_" + LogoSQLSirket +



                                          "_" + LogoSQLDonem + "_GNTOTST WHERE STOCKREF=" + LogoStockId +



                                          " AND INVENNO =" + LogoDepotNo;



                        oReader.Close();



                        oReader = Cmd.ExecuteReader();



                        // If GNTOTST has no row for this stock and depot, Read returns false and
                        // the method returns false without reading a value.
                        if (!oReader.Read())
                        {
                            oReader.Close();
                            return false;
                        }



                        Bakiye = StrToFloat(oReader.GetValue(0).ToString());



                        oReader.Close();



                    }



                    else



                    {



                        MsgUyar("LOGO tarafında stok veya depo eşleşmiyor, Logo bakiyesi alınamadı!");



                        return false;



                    }



                }



            }



            return true;

        }



        catch (SqlException msg)



        {

            WriteLog("LOGO Connection Hatası : " + msg.Message, msg);



            return false;

        }



    }





    /// <summary>
    /// Sums the quantity of delivery lines that leave depotID with status 15076, within the current
    /// company and period. It returns 0 when either id is empty or not all digits, or when no rows
    /// match.
    /// </summary>
    public double GetSevkiyatHazirMiktar(string stockID, string depotID)



    {

        stockID = (stockID ?? "").Trim();

        depotID = (depotID ?? "").Trim();

        // Both ids are concatenated into the SQL text, so they are restricted to ASCII digits
        // first. For example, "12 " passes after trimming, while "-1" and "1.0" return 0 without
        // any query.
        if (!IsNumericId(stockID) || !IsNumericId(depotID)) return 0;



        DataTable dt = GetDataTable_("SELECT DI.STOCKID,SUM(DI.QUANTITY)AS QSUM FROM VE_" +



                                     "PDELIVERY D,PDELIVERYITEM DI WHERE D.COMPANYID = DI.COMPANYID" +



                                     " AND D.CPERIODID = DI.CPERIODID AND D.PDELIVERYID = DI.PDELIVERYID" +



                                     " AND  D.DELIVERYSTATUS = 15076 AND DI.STOCKID =" + stockID +



                                     " AND D.DEPOTIDEXIT=" + depotID + " AND D.COMPANYID=" + Companyid +



                                     " AND D.CPERIODID=" + Cperiodid + " GROUP BY D.DEPOTIDEXIT,DI.STOCKID");



        // If GetDataTable_ returned null, accessing dt.Rows below would throw before the using
        // block could dispose anything.
        using (dt)



        {



            if (dt.Rows.Count > 0)



            {



                return (StrToFloat(dt.Rows[0]["QSUM"].ToString()));



            }



            return 0;

        }



    }



    /// <summary>
    /// Returns true only for a non-empty string made up entirely of the characters 0–9. There is no
    /// length limit, so very long digit strings still pass.
    /// </summary>
    private static bool IsNumericId(string value)

    {

        if (value.Length == 0) return false;

        foreach (char c in value)

        {

            if (c < '0' || c > '9') return false;

        }

        return true;

    }





    #region Get16HaneBarkod Icerik

    /// <summary>
    /// Splits a barcode into fixed fields: characters 0–3 are ROOT, 4–9 are ROOTID and 10–15 are
    /// ITEMNOLOTREF. For example, "0101000123000004" gives 101, 123 and 4, assuming StrToInt parses
    /// leading zeros. It returns false only when an exception is thrown, such as for a null or
    /// too-short barcode. Characters after position 16 are ignored, and fields assigned before the
    /// failure keep their new values.
    /// </summary>
    public bool Get16HaneBarkodIcerik(string barkod, ref int ROOT, ref int ROOTID, ref int ITEMNOLOTREF)



    {



        try



        {



            ROOT = StrToInt(barkod.Substring(0, 4));



            ROOTID = StrToInt(barkod.Substring(4, 6));



            ITEMNOLOTREF = StrToInt(barkod.Substring(10, 6));



            return true;

        }



        catch



        {



            return false;

        }

    }

    #endregion







    /// <summary>
    /// Searches only the direct children of frm, not nested containers, and returns the first
    /// control whose name matches exactly, or null if none does.
    /// </summary>
    public Control FindControlByName(Control frm, string ControlName)



    {



        for (int i = 0; i < frm.Controls.Count; i++)



        {



            if (frm.Controls[i].Name == ControlName)



            {



                return frm.Controls[i];

            }



        }



        return null;

    }







    #region Ce



    public void CeCariHareketOlustur(DataRow dr, int VRoot, double Total)



    {



        CeLib.CariHareketOlustur(dr, VRoot, Total);

    }



    public void CeStokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)



    {



        CeLib.StokHareketOlustur(VRoot, VRootId, VRootItemNo, Giris);

    }



    public void UpdateAct(ActTrans ActTrans_)



    {



        CeLib.UpdateAct(ActTrans_);

    }

    #endregion



    #region LogDosyasiAl



    /// <summary>
    /// Returns the name for the next log file in LogFiles with the given extension. Below 19 files
    /// it returns the next number after the current count, so the numbering assumes there are no
    /// gaps.
    /// </summary>
    public string LogDosyasiAl(string filetype)



    {



        if (!Directory.Exists(ProgramPath + "LogFiles")) Directory.CreateDirectory(ProgramPath + "LogFiles");



        string[] LogFiles = Directory.GetFiles(ProgramPath + "LogFiles", "*." + filetype);



        if (LogFiles.Length == 0)



        {



            return "LogFiles1." + filetype;

        }



        if (LogFiles.Length < 19)



        {



            return "LogFiles" + (LogFiles.Length + 1) + "." + filetype;

        }



        // Renames files from the highest number down to the lowest, so no file is moved onto a
        // name that has not been vacated yet. With 19 or more files, LogFiles19 becomes LogFiles20
        // and number 1 is freed; an existing LogFiles20 is deleted first.
        FileInfo LastLogFile = new FileInfo(ProgramPath + "LogFiles\\LogFiles20." + filetype);

        if (LastLogFile.Exists) LastLogFile.Delete();

        for (int i = 19; i > -1; i--)



        {



            FileInfo LogFile = new FileInfo(ProgramPath + "LogFiles\\LogFiles" + i + "." + filetype);



            if (LogFile.Exists) LogFile.MoveTo(ProgramPath + "LogFiles\\LogFiles" + (i + 1) + "." + filetype);



        }



        return "LogFiles1." + filetype;

    }



    #endregion



    #region LogDosyalariniDuzenle



    /// <summary>
    /// Shifts the numbered LogFile copies up by one and moves the current log into slot 1, after
    /// deleting slot 20 to make room.
    /// </summary>
    public void LogDosyalariniDuzenle(string filetype)



    {



        if (!Directory.Exists(ProgramPath + "LogFiles")) Directory.CreateDirectory(ProgramPath + "LogFiles");



        FileInfo Dosya = new FileInfo(ProgramPath + "LogFiles\\LogFile20." + filetype);



        if (Dosya.Exists)

            Dosya.Delete();



        // The loop counts downward for the same reason as in LogDosyaAl: each target name is
        // emptied before anything is moved onto it.
        for (int i = 19; i > -1; i--)



        {



            if (i == 0)



            {



                Dosya = new FileInfo(ProgramPath + "LogFile." + filetype);



                if (Dosya.Exists)



                    Dosya.MoveTo(ProgramPath + "LogFiles\\LogFile1." + filetype);

            }



            else



            {



                Dosya = new FileInfo(ProgramPath + "LogFiles\\LogFile" + i + "." + filetype);



                if (Dosya.Exists)



                    Dosya.MoveTo(ProgramPath + "LogFiles\\LogFile" + (i + 1) + "." + filetype);

            }

        }

    }



    #endregion



    #region TabloVarmi

    /// <summary>
    /// Returns true if INFORMATION_SCHEMA lists a table with this exact name. Single quotes are
    /// doubled so the name stays inside the SQL string literal, and a null name is searched as an
    /// empty string.
    /// </summary>
    public bool TabloVarmi(string TableName)

    {

        using (DataTable dt = GetDataTable_("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + (TableName ?? "").Replace("'", "''") + "'"))

        {

            if(dt == null)

                return false;

            if (dt.Rows.Count > 0)

                return true;

            else

                return false;

        }

    }

    #endregion

    #endregion

    public ClsMessageString msg = new ClsMessageString();

    public EntegrasyonParamInfo EntParamInfo = new EntegrasyonParamInfo();

    #region EntegrasyonParamInfo

    public class EntegrasyonParamInfo

    {

        public Control prnt;

        public bool IslemSon = false;

        public bool VStokBakiye = false;

        public bool VCariBakiye = false;

        public bool VStokHareket = false;

        public bool VCariHareket = false;

        public bool EIslemler = false;

        public HareketZamanlari hz;

        public bool ShowProgress;

        public bool VDepoBakiye = false;

        public bool VGenelTanimlar = false;

        public bool VKabulOlmamisTransfer = false;

        public bool RunThread = false;



    }

    #endregion

    #region HareketZamanlari

    /// <summary>
    /// These are the time ranges used for movement queries. The numeric values are fixed from 0 to
    /// 5, so anything that stores them depends on this order.
    /// </summary>
    public enum HareketZamanlari

    {

        Devir = 0,

        DevirZaman = Devir,

        BirHafta = 1,

        BirAy = 2,

        Ikiay = 3,

        UcAy = 4,

        Tumu = 5

    };

    #endregion





    public lorvilioLib()

    {

        CeLib.SrvLib = this;

    }





}
