using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows.Forms;

public partial class lorvilioLib
{
    #region Ayarlar, bağlantılar

    /// <summary>
    /// SYSTEM.XML anahtarlarını alanlara okur (frmBaglantiAyarlari.btnKaydet_Click'in yazdıkları).
    /// </summary>
    public void GetSystemIni()
    {
        ServerName = XmlDegerAl("SYSTEM.XML", "SERVERNAME", "");
        DatabaseName = XmlDegerAl("SYSTEM.XML", "DATABASE", "");
        Sqluser = XmlDegerAl("SYSTEM.XML", "SQLUSERNAME", "");
        Sqlpass = XmlDegerAl("SYSTEM.XML", "SQLUSERPASS", "");
        Deviceid = XmlDegerAl("SYSTEM.XML", "TERMINALNO", "");
        Companyid = StrToInt(XmlDegerAl("SYSTEM.XML", "COMPANYID", ""));
        GetRota = XmlDegerAl("SYSTEM.XML", "ROTAKULLAN", "UnChecked");
        TamEkranWinMobile = XmlDegerAl("SYSTEM.XML", "TAMEKRANWINMOBILE", "UnChecked");
        PingKullan = XmlDegerAl("SYSTEM.XML", "PING", "UnChecked");
        BagliEvrak = XmlDegerAl("SYSTEM.XML", "BAGLIEVRAKGETIR", "");
        StokAc = XmlDegerAl("SYSTEM.XML", "STOKAC", "") == "Checked";
        isOnlineSayim = XmlDegerAl("SYSTEM.XML", "ISONLINESAYIM", "0");
        CariBakiGoster = XmlDegerAl("SYSTEM.XML", "CARIBAKIYEGOSTER", "Checked") == "Checked";
        EvraklardaHareketOlusturma = XmlDegerAl("SYSTEM.XML", "EVRAKALARDAHAREKETOLUSTURMA", "Checked") == "Checked";
        OnlineCalis = XmlDegerAl("SYSTEM.XML", "ONLINECALIS", "") == "Checked";
        Vcashid = StrToInt(XmlDegerAl("SYSTEM.XML", "VKASA", ""));
        Vbankidpos = StrToInt(XmlDegerAl("SYSTEM.XML", "VBANKA", ""));
        Vdepotid = StrToInt(XmlDegerAl("SYSTEM.XML", "VDEPO", ""));
        ftpip = XmlDegerAl("SYSTEM.XML", "FTPIP", "");
        ftpuser = XmlDegerAl("SYSTEM.XML", "FTPKULLANICI", "");
        ftppass = XmlDegerAl("SYSTEM.XML", "FTPSIFRE", "");
    }

    /// <summary>
    /// Ana makineye (dbGlobal) bağlanır; Online bağlantının durumunu tutar.
    /// </summary>
    public bool Connectdb()
    {
        try
        {
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = ServerName ?? "";
            csb.InitialCatalog = DatabaseName ?? "";
            csb.UserID = Sqluser ?? "";
            csb.Password = Sqlpass ?? "";
            csb.ConnectTimeout = 5;
            SqlConnectionString = csb.ConnectionString;

            if (dbGlobal == null)
                dbGlobal = new SqlConnection();
            if (dbGlobal.State != ConnectionState.Open)
            {
                dbGlobal.Close();
                dbGlobal.ConnectionString = SqlConnectionString;
                dbGlobal.Open();
            }
            Online = true;
            return true;
        }
        catch (Exception ex)
        {
            WriteLog("Connectdb : " + ex.Message, ex);
            Online = false;
            return false;
        }
    }

    /// <summary>
    /// Ana makineye ulaşılabiliyor mu: PING işaretliyse önce ping, sonra bağlantı açılır.
    /// </summary>
    public bool ServerBaglantisiVar()
    {
        if (PingKullan == "Checked")
        {
            try
            {
                if (op == null)
                    op = new OpenNETCF.Net.NetworkInformation.Ping();
                pr = op.Send(GetServerIP(ServerName ?? ""), 1000);
                if (pr.Status != System.Net.NetworkInformation.IPStatus.Success)
                    return false;
            }
            catch (Exception ex)
            {
                WriteLog("ServerBaglantisiVar Ping : " + ex.Message, ex);
                return false;
            }
        }
        return Connectdb();
    }

    public bool CeConnectdb()
    {
        return CeLib.CeConnectdb();
    }

    public void CeClosedb()
    {
        if (CeLib.CeHasActiveConnection())
            CeLib.CedbGlobal.Close();
    }

    /// <summary>
    /// Dönem, bu terminalin yerel ELTERMINALI satırından alınır; tablo ya da satır yoksa değişmez.
    /// </summary>
    public void SetCePeriodID()
    {
        try
        {
            // On a new terminal (no local ELTERMINALI yet) the first sync takes the period from the server.
            string Sql = "SELECT CPERIODID FROM ELTERMINALI WHERE COMPANYID = @COMPANYID AND ELTERMINALIID = @ELTERMINALIID";
            ArrayList Param = new ArrayList();
            DataTable dt;
            if (CeTabloVarmi("ELTERMINALI"))
            {
                CeAddParams(Param, "COMPANYID", Companyid);
                CeAddParams(Param, "ELTERMINALIID", StrToInt(Deviceid));
                dt = CeGetDataTableForParams(Sql, Param);
            }
            else if (Connectdb())
            {
                AddParams_(Param, "COMPANYID", Companyid);
                AddParams_(Param, "ELTERMINALIID", StrToInt(Deviceid));
                dt = GetDataTableForParams_(Sql, Param);
            }
            else
                return;
            using (dt)
            {
                if (KayitVarmi(dt))
                    Cperiodid = FieldToInt(dt.Rows[0]["CPERIODID"]);
            }
        }
        catch (Exception ex)
        {
            WriteLog("SetCePeriodID : " + ex.Message, ex);
        }
    }

    public string CompanyWhere()
    {
        return " COMPANYID = " + Companyid + " ";
    }

    public string CompPeriodWhere()
    {
        return " COMPANYID = " + Companyid + " AND CPERIODID = " + Cperiodid + " ";
    }

    public string CeRunCommand(string sqlString)
    {
        return CeRunCommand(sqlString, null);
    }

    public string RunCommand_(string sqlString)
    {
        return RunCommand_(sqlString, null);
    }

    public string GetErrors(SqlCeException ex)
    {
        return ex.Message + (ex.InnerException != null ? " " + ex.InnerException.Message : "");
    }

    public SqlDbType GetSqlType(DataColumn Kolon)
    {
        Type t = Kolon.DataType;
        if (t == typeof(string)) return SqlDbType.NVarChar;
        if (t == typeof(int)) return SqlDbType.Int;
        if (t == typeof(short)) return SqlDbType.SmallInt;
        if (t == typeof(long)) return SqlDbType.BigInt;
        if (t == typeof(byte)) return SqlDbType.TinyInt;
        if (t == typeof(bool)) return SqlDbType.Bit;
        if (t == typeof(DateTime)) return SqlDbType.DateTime;
        if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return SqlDbType.Float;
        if (t == typeof(Guid)) return SqlDbType.UniqueIdentifier;
        if (t == typeof(byte[])) return SqlDbType.Image;
        return SqlDbType.Variant;
    }

    /// <summary>
    /// Aktarılmış (COMPANYID = -1 ya da -şirket) ve Gun günden eski evrakları, satırlarıyla birlikte yerelden siler.
    /// </summary>
    public void AktarilmisVerileriSil(int Gun)
    {
        string[] Tablolar = { "ORDERS", "DELIVERY", "ACTRECEIPT", "BANKRECEIPT", "CASHRECEIPT", "CSRECEIPT", "PUBLICRECEIPT",
                              "INVOICE", "EXPREVRECEIPT", "STOCKRECEIPT", "STOCKTRANSREC", "STOCKREQ", "STOCKCOUNT" };
        foreach (string Tablo in Tablolar)
        {
            try
            {
                if (!CeTabloVarmi(Tablo))
                    continue;
                string Keyfield = Tablo == "STOCKCOUNT" ? "STOCKCOUNTID" : "RECEIPTID";
                string Aktarilmis = " WHERE COMPANYID IN (-1, @SIRKET) AND TRANSDATE < @TARIH";
                ArrayList Param = new ArrayList();
                CeAddParams(Param, "SIRKET", -Companyid);
                CeAddParams(Param, "TARIH", GetDate().AddDays(-Gun));
                CeBeginTransaction();
                if (CeTabloVarmi(Tablo + "ITEM"))
                    CeRunCommand("DELETE FROM " + Tablo + "ITEM WHERE " + Keyfield + " IN (SELECT " + Keyfield + " FROM " + Tablo + Aktarilmis + ")", Param);
                CeRunCommand("DELETE FROM " + Tablo + Aktarilmis, Param);
                CeCommitTransaction();
            }
            catch (Exception ex)
            {
                CeRollBackTransaction();
                WriteLog("AktarilmisVerileriSil " + Tablo + " : " + ex.Message, ex);
            }
        }
    }

    /// <summary>
    /// Cihaz saatini verilen zamana ayarlar (SetSystemTime UTC ister).
    /// </summary>
    public void MySetTime(DateTime Zaman)
    {
        try
        {
            DateTime u = Zaman.ToUniversalTime();
            SYSTEMTIME st = new SYSTEMTIME();
            st.wYear = (short)u.Year;
            st.wMonth = (short)u.Month;
            st.wDayOfWeek = (short)u.DayOfWeek;
            st.wDay = (short)u.Day;
            st.wHour = (short)u.Hour;
            st.wMinute = (short)u.Minute;
            st.wSecond = (short)u.Second;
            st.wMilliseconds = (short)u.Millisecond;
            if (!SetSystemTime(ref st))
                WriteLog("MySetTime : cihaz saati ayarlanamadı", null);
        }
        catch (Exception ex)
        {
            WriteLog("MySetTime : " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Dövizin Tarih günü ya da öncesindeki son kuru (GLBCURRTRANS.CURREXC); sistem dövizi ve bulunamayan kur 1'dir.
    /// </summary>
    public double DovizKur(DateTime Tarih, string DovizKodu)
    {
        if (string.IsNullOrEmpty(DovizKodu) || DovizKodu == SystemDoviz || DovizKodu == "TL")
            return 1;
        try
        {
            if (CeTabloVarmi("GLBCURRTRANS"))
            {
                ArrayList Param = new ArrayList();
                CeAddParams(Param, "CURRCODE", DovizKodu);
                CeAddParams(Param, "CURRDATE", Tarih.Date.AddDays(1));
                using (DataTable dt = CeGetDataTableForParams("SELECT CURREXC FROM GLBCURRTRANS WHERE CURRCODE = @CURRCODE AND CURRDATE < @CURRDATE ORDER BY CURRDATE DESC", Param))
                {
                    if (KayitVarmi(dt) && FieldToFloat(dt.Rows[0]["CURREXC"]) > 0)
                        return FieldToFloat(dt.Rows[0]["CURREXC"]);
                }
            }
        }
        catch (Exception ex)
        {
            WriteLog("DovizKur : " + ex.Message, ex);
        }
        WriteLog("DovizKur : " + DovizKodu + " kuru bulunamadı", null);
        return 1;
    }

    #endregion

    #region Alan dönüşümleri

    public bool KayitVarmi(DataTable dt)
    {
        return dt != null && dt.Rows.Count > 0;
    }

    public double FieldToFloat(object Deger)
    {
        if (Deger == null || Deger == DBNull.Value)
            return 0;
        if (Deger is double || Deger is float || Deger is decimal || Deger is int || Deger is long || Deger is short || Deger is byte)
            return Convert.ToDouble(Deger);
        return StrToFloat(Deger.ToString());
    }

    public bool FieldToBoolean(object Deger)
    {
        if (Deger == null || Deger == DBNull.Value)
            return false;
        if (Deger is bool)
            return (bool)Deger;
        string s = Deger.ToString().Trim();
        bool b;
        if (bool.TryParse(s, out b))
            return b;
        return FieldToFloat(Deger) != 0;
    }

    public DateTime FieldToDateTime(object Deger)
    {
        if (Deger is DateTime)
            return (DateTime)Deger;
        if (Deger == null || Deger == DBNull.Value || Deger.ToString().Trim() == "")
            return TarihBos();
        return StrToDateTime(Deger.ToString());
    }

    /// <summary>
    /// Boş tarih: StrToDateTime'in boş ve okunamayan değer için verdiği 01.01.1900.
    /// </summary>
    public DateTime TarihBos()
    {
        return new DateTime(1900, 1, 1);
    }

    public string DecimalSeperator()
    {
        return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
    }

    public string KarakterTamamla(string STR, string chr, int kactane)
    {
        return KarakterTamamla(STR, chr, kactane, false);
    }

    /// <summary>
    /// Türkçe harfleri Windows-1254 kodlarındaki karakterlerle yazar (ç, ö, ü iki kod sayfasında aynıdır).
    /// </summary>
    public string TurkceWinToWin(string Metin)
    {
        if (Metin == null)
            return "";
        return Metin.Replace('ğ', '\u00F0').Replace('Ğ', '\u00D0').Replace('ı', '\u00FD')
                    .Replace('İ', '\u00DD').Replace('ş', '\u00FE').Replace('Ş', '\u00DE');
    }

    #endregion

    #region Ekran

    public int ScreenWidth()
    {
        return Screen.PrimaryScreen.Bounds.Width;
    }

    public int ScreenHeight()
    {
        return Screen.PrimaryScreen.Bounds.Height;
    }

    public void HafizaTemizle()
    {
        GC.Collect();
        GC.WaitForPendingFinalizers();
    }

    public void GridRowSelect(DataGrid dg, int Satir)
    {
        try
        {
            if (dg.DataSource == null || dg.BindingContext == null)
                return;
            if (Satir < 0 || Satir >= dg.BindingContext[dg.DataSource, dg.DataMember].Count)
                return;
            // Mono raises CurrentCellChanged even when the row stays the same.
            if (dg.CurrentRowIndex != Satir)
                dg.CurrentRowIndex = Satir;
            dg.Select(Satir);
        }
        catch (Exception ex)
        {
            WriteLog("GridRowSelect : " + ex.Message, ex);
        }
    }

    /// <summary>
    /// Stok arama (FRMAramaStock): seçilen her stok için miktar ve fiyat sorulur (frmmiktarfiyat) ve
    /// dtSecilen'e (STOCKNAME, QUANTITY, PRICE) eklenir, arama vazgeçilene dek yeniden açılır.
    /// Fiyat, evrak tipinin (DocTypeId) fiyat tipinden gelir. Son seçilenin VReturnField'ı döner.
    /// </summary>
    public string AlanAraDataTable(string VTableName, string VShowFields, string VReturnField, string VFieldsWidth,
        string VShowFieldsCaption, string VLocateField, string VAraText, bool Online, bool VisibleEkstre,
        ref DataTable dtSecilen, int DocTypeId)
    {
        if (FRMAramaStock == null || FRMAramaStock.IsDisposed)
            FRMAramaStock = new dalreRex.frmAramaStock();
        FRMAramaStock.SrvLib = this;
        FRMAramaStock.onlineAra = Online;
        FRMAramaStock.VTableName = VTableName;
        FRMAramaStock.VShowFields = VShowFields;
        FRMAramaStock.VFieldsWidth = VFieldsWidth;
        FRMAramaStock.VReturnField = VReturnField;
        FRMAramaStock.VLocateField = VLocateField;
        FRMAramaStock.VShowFieldsCaption = VShowFieldsCaption;
        FRMAramaStock.VStockPriceTypeId = 0;
        ArrayList Param = new ArrayList();
        CeAddParams(Param, "COMPANYID", Companyid);
        CeAddParams(Param, "DOCUMENTTYPEID", DocTypeId);
        using (DataTable dt = CeGetDataTableForParams("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE COMPANYID = @COMPANYID AND DOCUMENTTYPEID = @DOCUMENTTYPEID", Param))
        {
            if (KayitVarmi(dt))
                FRMAramaStock.VStockPriceTypeId = FieldToInt(dt.Rows[0]["STOCKPRICETYPE"]);
        }
        FRMAramaStock.SetGridField();
        FRMAramaStock.Init();
        FRMAramaStock.SetSql(VAraText);
        FRMAramaStock.btnEkstre.Visible = VisibleEkstre;

        string VRet = "";
        DataTable dtYeni = new DataTable();
        dtYeni.Columns.Add("STOCKNAME", typeof(string));
        dtYeni.Columns.Add("QUANTITY", typeof(double));
        dtYeni.Columns.Add("PRICE", typeof(double));
        while (FRMAramaStock.ShowDialog() == DialogResult.OK)
        {
            DataRow drStok = FRMAramaStock.dsData.Rows[FRMAramaStock.dgArama.CurrentRowIndex];
            VRet = drStok[VReturnField].ToString();
            using (dalreRex.frmmiktarfiyat FRMMiktarFiyat = new dalreRex.frmmiktarfiyat())
            {
                FRMMiktarFiyat.SrvLib = this;
                FRMMiktarFiyat.edtMiktar.Text = "1";
                FRMMiktarFiyat.edtFiyat.Text = FieldToFloat(drStok["PRICE"]).ToString();
                if (FRMMiktarFiyat.ShowDialog() != DialogResult.OK)
                    break;
                dtYeni.Rows.Add(drStok["STOCKNAME"].ToString(), StrToFloat(FRMMiktarFiyat.edtMiktar.Text), StrToFloat(FRMMiktarFiyat.edtFiyat.Text));
            }
        }
        if (dtYeni.Rows.Count > 0)
        {
            dtSecilen = dtYeni;
            return "";
        }
        return VRet;
    }

    #endregion
}
