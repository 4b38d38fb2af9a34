using System;
using System.IO;
using Xunit;

namespace dalreRex.Tests
{
    // The lorvilioLib rules the jobs rest on: document numbers, barcode check digits, weighed-item
    // barcodes and the settings that frmBaglantiAyarlari saves.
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
