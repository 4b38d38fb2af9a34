using System;
using System.IO;
using Xunit;

namespace dalreRex.Tests
{
    // The lorvilioLib rules the jobs rest on: document numbers, barcode check digits, weighed-item
    // barcodes, the settings that frmBaglantiAyarlari saves, the price source order and the clean-up
    // of sent documents (the last two on the local database stand-in).
    public class LibTests : IDisposable
    {
        readonly string dizin;
        readonly lorvilioLib lib;

        public LibTests()
        {
            dizin = Path.Combine(Path.GetTempPath(), "dalreRexLib" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dizin);
            lib = new lorvilioLib();
            lib.ProgramPath = dizin;
        }

        public void Dispose()
        {
            lib.CeClosedb();
            Directory.Delete(dizin, true);
        }

        [Fact]
        public void GetFisNoXml_TakesTheCounterOfFisNoXml_AndStepsItOnlyWithIdentity()
        {
            lib.Deviceid = "7";
            string tarih = DateTime.Today.ToString("yyMMdd");
            lib.XmlDegerYaz("FisNo.XML", "101", "41");

            Assert.Equal("7-" + tarih + "-000041", lib.GetFisNoXml("101", true));
            Assert.Equal("7-" + tarih + "-000042", lib.GetFisNoXml("101", false));
            Assert.Equal("42", lib.XmlDegerAl("FisNo.XML", "101", ""));

            lib.XmlDegerYaz("FisNo.XML", "102", "5");
            Assert.Equal("7-" + tarih + "-T.7000005", lib.GetFisNoXml("102", false));
        }

        [Theory]
        [InlineData("590123412345", 7)]
        [InlineData("5901234123457", 7)]
        [InlineData("869000000001", 2)]
        [InlineData("9638507", 4)]
        [InlineData("96385074", 4)]
        [InlineData("123", -1)]
        [InlineData("96385A7", -1)]
        public void CheckSum_GivesTheEanCheckDigit(string barkod, int hane)
        {
            Assert.Equal(hane, lib.CheckSum(barkod));
        }

        [Fact]
        public void WeighedBarcode_QuantityIsTheFiveDigitsOverTheDivisorOfItsPrefix()
        {
            lib.MikBarBas = "27,28";
            string barkod = "2812345012508";

            double miktar = lib.StrToFloat(barkod.Substring(7, 5)) / lib.GetBarkodBoleni(barkod.Substring(0, 2), "1000,100");

            Assert.Equal(12.5, miktar, 6);
            Assert.Equal(1000, lib.GetBarkodBoleni("27", "1000,100"));
            Assert.Equal(1000, lib.GetBarkodBoleni("28", "1000"));
        }

        [Fact]
        public void GetSystemIni_ReadsWhatTheSettingsScreenSaves()
        {
            // The keys and values frmBaglantiAyarlari.btnKaydet_Click writes (CheckState.ToString()).
            lib.XmlDegerYaz("SYSTEM.XML", "SERVERNAME", "127.0.0.1,14330");
            lib.XmlDegerYaz("SYSTEM.XML", "DATABASE", "DALRE");
            lib.XmlDegerYaz("SYSTEM.XML", "SQLUSERNAME", "sa");
            lib.XmlDegerYaz("SYSTEM.XML", "SQLUSERPASS", "gizli");
            lib.XmlDegerYaz("SYSTEM.XML", "TERMINALNO", "12");
            lib.XmlDegerYaz("SYSTEM.XML", "COMPANYID", "3");
            lib.XmlDegerYaz("SYSTEM.XML", "ROTAKULLAN", "Checked");
            lib.XmlDegerYaz("SYSTEM.XML", "TAMEKRANWINMOBILE", "Unchecked");
            lib.XmlDegerYaz("SYSTEM.XML", "STOKAC", "Checked");
            lib.XmlDegerYaz("SYSTEM.XML", "CARIBAKIYEGOSTER", "Unchecked");
            lib.XmlDegerYaz("SYSTEM.XML", "EVRAKALARDAHAREKETOLUSTURMA", "Unchecked");
            lib.XmlDegerYaz("SYSTEM.XML", "ONLINECALIS", "Checked");
            lib.XmlDegerYaz("SYSTEM.XML", "VKASA", "4");
            lib.XmlDegerYaz("SYSTEM.XML", "VBANKA", "0");
            lib.XmlDegerYaz("SYSTEM.XML", "VDEPO", "9");
            lib.XmlDegerYaz("SYSTEM.XML", "BAGLIEVRAKGETIR", "Checked");
            lib.XmlDegerYaz("SYSTEM.XML", "PING", "Unchecked");
            lib.XmlDegerYaz("SYSTEM.XML", "FTPIP", "127.0.0.1");

            lib.GetSystemIni();

            Assert.Equal("127.0.0.1,14330", lib.ServerName);
            Assert.Equal("DALRE", lib.DatabaseName);
            Assert.Equal("sa", lib.Sqluser);
            Assert.Equal("gizli", lib.Sqlpass);
            Assert.Equal("12", lib.Deviceid);
            Assert.Equal(3, lib.Companyid);
            Assert.Equal("Checked", lib.GetRota);
            Assert.Equal("Unchecked", lib.TamEkranWinMobile);
            Assert.True(lib.StokAc);
            Assert.False(lib.CariBakiGoster);
            Assert.False(lib.EvraklardaHareketOlusturma);
            Assert.True(lib.OnlineCalis);
            Assert.Equal(4, lib.Vcashid);
            Assert.Equal(0, lib.Vbankidpos);
            Assert.Equal(9, lib.Vdepotid);
            Assert.Equal("Checked", lib.BagliEvrak);
            Assert.Equal("Unchecked", lib.PingKullan);
            Assert.Equal("127.0.0.1", lib.ftpip);
        }

        [Fact]
        public void GetFiyat_PriceSourceOrderIsContractThenCustomerTypeThenDocumentTypeThenParameter()
        {
            lib.Companyid = 1;
            lib.FiyatTipiKullan = true;
            foreach (string sql in new[] {
                "CREATE TABLE DOCUMENTTYPE (COMPANYID INT, DOCUMENTTYPEID INT, STOCKPRICETYPE INT)",
                "CREATE TABLE UPSYSPARAM (COMPANYID INT, PARAMNAME NVARCHAR(50), PARAMVALUE NVARCHAR(50))",
                "CREATE TABLE GROUPCODEDISCOUNT (COMPANYID INT, STOCKGROUPCODE NVARCHAR(20), ACTGROUPCODE NVARCHAR(20), DISCOUNT1 FLOAT, DISCOUNT2 FLOAT, DISCOUNT3 FLOAT)",
                "CREATE TABLE ACT (COMPANYID INT, ACTID INT, GROUPCODE NVARCHAR(20), INVOICEITEMDISCRATE1 FLOAT, INVOICEITEMDISCRATE2 FLOAT, INVOICEITEMDISCRATE3 FLOAT, STOCKPRICETYPEID INT, PSTOCKPRICETYPEID INT)",
                "CREATE TABLE STOCK (COMPANYID INT, STOCKID INT, GROUPCODE NVARCHAR(20), STOCKPRICETYPEID INT, PSTOCKPRICETYPEID INT)",
                "CREATE TABLE ACTSTOCKCONT (COMPANYID INT, STOCKID INT, ACTID INT, GRADEID INT, STOCKPRICETYPEID INT, PRICE FLOAT, CURRCODE NVARCHAR(10), CONTSTARTDATE DATETIME, CONTFINISHDATE DATETIME)",
                "CREATE TABLE ACTSTOCKCONTGP (COMPANYID INT, ACTID INT, STOCKGROUP NVARCHAR(20), STOCKPRICETYPEID INT, PRICE FLOAT, DISCOUNT1 FLOAT, DISCOUNT2 FLOAT, DISCOUNT3 FLOAT, DISCOUNT4 FLOAT, DISCOUNT5 FLOAT, DISCOUNT6 FLOAT)",
                "CREATE TABLE STOCKPRICE (COMPANYID INT, STOCKID INT, GRADEID INT, STOCKPRICETYPEID INT, PRICE FLOAT)",
                "INSERT INTO ACT VALUES (1, 5, '', 0, 0, 0, 0, 0)",
                "INSERT INTO STOCK VALUES (1, 9, '', 0, 0)",
                "INSERT INTO STOCKPRICE VALUES (1, 9, 0, 2, 20)",
                "INSERT INTO STOCKPRICE VALUES (1, 9, 0, 3, 30)",
                "INSERT INTO STOCKPRICE VALUES (1, 9, 0, 4, 40)",
                "INSERT INTO DOCUMENTTYPE VALUES (1, 7, 2)",
                "INSERT INTO UPSYSPARAM VALUES (1, 'STOCKPRICETYPE_101', '3')" })
                lib.CeRunCommand(sql);
            string i1 = "", i2 = "", i3 = "", i4 = "", i5 = "", i6 = "";

            Assert.Equal(20, lib.GetFiyat(5, 9, 101, 7, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));

            lib.CeRunCommand("DELETE FROM DOCUMENTTYPE");
            Assert.Equal(30, lib.GetFiyat(5, 9, 101, 7, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));

            lib.CeRunCommand("INSERT INTO DOCUMENTTYPE VALUES (1, 7, 2)");
            lib.CeRunCommand("UPDATE ACT SET STOCKPRICETYPEID = 4");
            Assert.Equal(40, lib.GetFiyat(5, 9, 101, 7, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));

            lib.CeRunCommand("INSERT INTO ACTSTOCKCONT VALUES (1, 9, 5, 0, 0, 12.5, 'TL', NULL, NULL)");
            Assert.Equal(12.5, lib.GetFiyat(5, 9, 101, 7, ref i1, ref i2, ref i3, ref i4, ref i5, ref i6));
        }

        [Fact]
        public void AktarilmisVerileriSil_DeletesOnlySentDocumentsOlderThanTheDays_WithTheirLines()
        {
            lib.Companyid = 2;
            lib.CeRunCommand("CREATE TABLE INVOICE (COMPANYID INT, RECEIPTID INT, TRANSDATE DATETIME)");
            lib.CeRunCommand("CREATE TABLE INVOICEITEM (COMPANYID INT, RECEIPTID INT, ITEMNO INT)");
            object[,] evraklar = { { -1, 1, -10 }, { -2, 2, -10 }, { -1, 3, 0 }, { 2, 4, -10 } };
            for (int i = 0; i < evraklar.GetLength(0); i++)
            {
                System.Collections.ArrayList prm = new System.Collections.ArrayList();
                lib.CeAddParams(prm, "COMPANYID", evraklar[i, 0]);
                lib.CeAddParams(prm, "RECEIPTID", evraklar[i, 1]);
                lib.CeAddParams(prm, "TRANSDATE", DateTime.Now.AddDays((int)evraklar[i, 2]));
                lib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, RECEIPTID, TRANSDATE) VALUES (@COMPANYID, @RECEIPTID, @TRANSDATE)", prm);
                lib.CeRunCommand("INSERT INTO INVOICEITEM VALUES (2, " + evraklar[i, 1] + ", 1)");
            }

            lib.AktarilmisVerileriSil(3);

            Assert.Equal("3,4", Anahtarlar("SELECT RECEIPTID FROM INVOICE ORDER BY RECEIPTID"));
            Assert.Equal("3,4", Anahtarlar("SELECT RECEIPTID FROM INVOICEITEM ORDER BY RECEIPTID"));
        }

        string Anahtarlar(string sql)
        {
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>();
            foreach (System.Data.DataRow dr in lib.CeGetDataTable(sql).Rows)
                l.Add(dr[0].ToString());
            return string.Join(",", l);
        }

        [Fact]
        public void GetSystemIni_WithoutSavedSettings_KeepsTheDefaultsThatSkipMovements()
        {
            lib.GetSystemIni();

            Assert.True(lib.EvraklardaHareketOlusturma);
            Assert.True(lib.CariBakiGoster);
            Assert.False(lib.OnlineCalis);
            Assert.Equal(0, lib.Companyid);
        }
    }
}
