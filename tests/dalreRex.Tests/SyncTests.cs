using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J08 catalog and RDA (ISS) path, J09 changed data only, J10 pending documents up.</summary>
    public class SyncTests
    {
        /// <summary>Touches the opener (Konfigrasyon on the settings screen or on Diğer); on the sync screen it opens, touches buton once.</summary>
        static void Senkronizasyon(Ortam o, Control acan, string buton)
        {
            bool basildi = false;
            o.Mesajlar.Formlar = f =>
            {
                frmSenkronizasyon s = f as frmSenkronizasyon;
                if (s == null) return false;
                if (!basildi)
                {
                    basildi = true;
                    s.BeginInvoke((Action)(() => { Ortam.Tikla(Ortam.Alan<Control>(s, buton)); s.DialogResult = DialogResult.Cancel; }));
                }
                return true;
            };
            Ortam.Tikla(acan);
            Assert.True(basildi);
        }

        static DataTable Kolonlar(Ortam o, string tablo)
        {
            return o.SrvLib.CeGetDataTable("SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + tablo + "'");
        }

        static DataRow Kolon(Ortam o, string tablo, string kolon)
        {
            return Kolonlar(o, tablo).Rows.Cast<DataRow>().SingleOrDefault(r => r["COLUMN_NAME"].ToString() == kolon);
        }

        [Fact]
        public void J08_LocalTablesFollowTheServersCatalog_UniqueKeys_CesysTablesRecordsTheRefresh()
        {
            using (Ortam o = Ortam.Hazir())
            {
                // STOCK has a column list: only those columns, sized from the server's byte length (NVARCHAR(200) = 400).
                Assert.Null(Kolon(o, "STOCK", "MATRIX"));
                Assert.Equal("400", Kolon(o, "STOCK", "STOCKNAME")["CHARACTER_MAXIMUM_LENGTH"].ToString());
                // ELTERMINALI has none: every server column.
                Assert.Equal(o.SunucuSql("SELECT * FROM ELTERMINALI WHERE 0 = 1").Columns.Count, Kolonlar(o, "ELTERMINALI").Rows.Count);

                Assert.Equal(4, o.SrvLib.CeGetDataTable("SELECT STOCKID FROM STOCK").Rows.Count);
                Assert.ThrowsAny<Exception>(() => o.SrvLib.CeRunCommand("INSERT INTO STOCK (COMPANYID, STOCKID) VALUES (1, 1)"));

                DataTable ce = o.SrvLib.CeGetDataTable("SELECT MODIFY_DATE, LAST_REFRESH_DATE FROM CESYSTABLES WHERE NAME = 'STOCK'");
                DateTime sunucu = (DateTime)o.SunucuSql("SELECT MODIFY_DATE FROM sys.tables WHERE NAME = 'STOCK'").Rows[0][0];
                Assert.Equal(sunucu.ToString("yyyyMMddHHmmss"), ((DateTime)ce.Rows[0]["MODIFY_DATE"]).ToString("yyyyMMddHHmmss"));
                Assert.Equal(DateTime.Today, (DateTime)ce.Rows[0]["LAST_REFRESH_DATE"]);
            }
        }

        [Fact]
        public void J08_WithIss_TablesArePulledThroughRda_AndTheUserLogsIn()
        {
            using (Ortam o = new Ortam())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "ISS", "Checked");
                o.Sync();
                Assert.True(o.Mesajlar.Metinler.Count == 2, string.Join(" | ", o.Mesajlar.Metinler));
                Assert.Equal(DialogResult.OK, o.Login("1234"));
                Assert.Equal("ÇAY 1 KG", o.SrvLib.GetStockData("8690000000012", "1").Rows[0]["STOCKNAME"].ToString());
                // RDA makes the table from the select; AlterColumnSize then sizes it as the server's catalog says.
                Assert.Equal("400", Kolon(o, "STOCK", "STOCKNAME")["CHARACTER_MAXIMUM_LENGTH"].ToString());
            }
        }

        [Fact]
        public void J09_ChangedRowsAreUpdatedOrInserted_UnchangedKept_NewServerColumnsAdded()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SunucuSql("UPDATE STOCK SET STOCKNAME = @p0, EDITDATE = GETDATE() WHERE STOCKID = 1", "ÇAY 2 KG");
                o.SunucuSql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKTYPE, STOCKNO, STOCKNAME, UNITID, STATUS, MATRIX, EDITDATE) VALUES (1, 9, 900, 'STK009', @p0, 1, 2, 0, GETDATE())", "UN 5 KG");
                o.SunucuSql("INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, ITEMNO, BARCODETYPE, BARCODE, UNITID, QUANTITY, STOCKPRICETYPEID) VALUES (1, 9, 1, 1, '8690000000098', 1, 1, 0)");
                o.SunucuSql("ALTER TABLE GLBCURR ADD ACIKLAMA TEXT");
                o.SunucuSql("ALTER TABLE GLBCURR ADD KUR DECIMAL(18, 4)");
                o.SunucuSql("UPDATE GLBCURR SET ACIKLAMA = 'Avro', KUR = 35.5 WHERE CURRCODE = 'EUR'");
                // A local value of a stock the server did not change since the last refresh.
                o.SrvLib.CeRunCommand("UPDATE STOCK SET QREM = 77 WHERE STOCKID = 2");

                using (frmBaglantiAyarlari ayarlar = new frmBaglantiAyarlari { SrvLib = o.SrvLib })
                {
                    ayarlar.Init();
                    ayarlar.Show();
                    Senkronizasyon(o, ayarlar.btnKonfigrasyon, "btngetveridegisen");
                }

                Assert.Equal("ÇAY 2 KG", o.SrvLib.CeGetDataTable("SELECT STOCKNAME FROM STOCK WHERE STOCKID = 1").Rows[0][0].ToString());
                Assert.Equal("UN 5 KG", o.SrvLib.GetStockData("8690000000098", "1").Rows[0]["STOCKNAME"].ToString());
                Assert.Equal(77.0, Convert.ToDouble(o.SrvLib.CeGetDataTable("SELECT QREM FROM STOCK WHERE STOCKID = 2").Rows[0][0]));
                Assert.Equal("nvarchar 2000", string.Join(" ", Kolon(o, "GLBCURR", "ACIKLAMA").ItemArray.Skip(1)));
                Assert.Equal("float", Kolon(o, "GLBCURR", "KUR")["DATA_TYPE"].ToString());
                DataRow eur = o.SrvLib.CeGetDataTable("SELECT ACIKLAMA, KUR FROM GLBCURR WHERE CURRCODE = 'EUR'").Rows[0];
                Assert.Equal("Avro", eur["ACIKLAMA"].ToString());
                Assert.Equal(35.5, Convert.ToDouble(eur["KUR"]));
            }
        }

        [Fact]
        public void J10_CountSavedOutOfRange_IsSentFromDiger_UnderTheServersKey_MarkedSent_OldSentRemoved()
        {
            using (Ortam o = Ortam.Hazir())
            {
                string sunucu = o.SrvLib.ServerName;
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "SERVERNAME", "127.0.0.1,1");
                o.SrvLib.GetSystemIni();
                o.SrvLib.dbGlobal.Close();
                using (frmSayim frm = new frmSayim { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                    TextBox barkod = Ortam.Alan<TextBox>(frm, "edtBarkod");
                    barkod.Text = "8690000000029";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", barkod);
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                }
                Assert.Equal("1", o.SrvLib.CeGetDataTable("SELECT COMPANYID FROM STOCKCOUNT").Rows[0][0].ToString());
                using (frmSenkronizasyon frm = new frmSenkronizasyon { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSendVeri"));
                }
                Assert.Equal("Ana makine ile bağlantı kurulamıyor", o.Mesajlar.Son);

                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "SERVERNAME", sunucu);
                // Another terminal's count already holds key 1 on the server; a count sent 5 days ago is still here.
                o.SunucuSql("INSERT INTO STOCKCOUNT (COMPANYID, STOCKCOUNTID, TRANSDATE, DESCRIPTION, APPROVE, DEPOTID) VALUES (1, 1, GETDATE(), 'T2', 0, 1)");
                ArrayList p = new ArrayList();
                o.SrvLib.CeAddParams(p, "TARIH", DateTime.Now.AddDays(-5));
                o.SrvLib.CeRunCommand("INSERT INTO STOCKCOUNT (COMPANYID, STOCKCOUNTID, TRANSDATE, APPROVE, DEPOTID) VALUES (-1, 50, @TARIH, 0, 1)", p);
                o.SrvLib.CeRunCommand("INSERT INTO STOCKCOUNTITEM (COMPANYID, STOCKCOUNTID, ITEMNO, STOCKID, QUANTITYCOUNT) VALUES (1, 50, 0, 1, 4)");

                using (frmDigerIslemler diger = new frmDigerIslemler { SrvLib = o.SrvLib })
                {
                    diger.Show();
                    Senkronizasyon(o, Ortam.Alan<Control>(diger, "btnKonfigrasyon"), "btnSendVeri");
                }

                DataTable srv = o.SunucuSql("SELECT A.DESCRIPTION, B.ITEMNO, B.STOCKID, B.BARCODE, B.QUANTITYCOUNT FROM STOCKCOUNT A, STOCKCOUNTITEM B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKCOUNTID = B.STOCKCOUNTID AND A.STOCKCOUNTID = 2");
                Assert.Equal("Şube '01' Sayım Fişi|1|2|8690000000029|1", string.Join("|", srv.Rows[0].ItemArray));
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT STOCKCOUNTID, COMPANYID FROM STOCKCOUNT");
                Assert.Equal("1|-1", string.Join(";", yerel.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
                Assert.Empty(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKCOUNTITEM WHERE STOCKCOUNTID = 50").Rows);
            }
        }

        [Fact]
        public void J10_NewStockCard_WhoseSecondBarcodeTheServerHolds_StillSendsItsThirdBarcode()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmStokKartiAc k = new frmStokKartiAc { SrvLib = o.SrvLib })
                {
                    k.Show();
                    k.edtBarkod.Text = "8691000000019";
                    k.edtbarkod2.Text = "12345670";
                    k.edtbarkod3.Text = "96385074";
                    k.edtStokAdi.Text = "YENİ ÜRÜN";
                    k.cbDepartman.SelectedValue = 2;
                    k.cbBirim.SelectedValue = 1;
                    k.edtFiyat.Text = "12.5";
                    k.cbDepo.SelectedValue = 2;
                    Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));
                    Assert.Equal(DialogResult.OK, k.DialogResult);
                }
                // Another terminal has meanwhile sent the second barcode for another stock.
                o.SunucuSql("INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, ITEMNO, BARCODETYPE, BARCODE, UNITID, QUANTITY, STOCKPRICETYPEID) VALUES (1, 3, 2, 1, '12345670', 1, 1, 0)");

                using (frmDigerIslemler diger = new frmDigerIslemler { SrvLib = o.SrvLib })
                {
                    diger.Show();
                    Senkronizasyon(o, Ortam.Alan<Control>(diger, "btnKonfigrasyon"), "btnSendVeri");
                }

                DataTable srv = o.SunucuSql("SELECT B.BARCODE FROM STOCK A, STOCKBARCODES B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND A.STOCKNO = '8691000000019' ORDER BY B.BARCODE");
                Assert.Equal("8691000000019|96385074", string.Join("|", srv.Rows.Cast<DataRow>().Select(r => r[0].ToString())));
            }
        }
    }
}
