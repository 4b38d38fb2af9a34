using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class CountTests
    {
        static frmSayim Sayim(Ortam o)
        {
            frmSayim frm = new frmSayim { SrvLib = o.SrvLib };
            frm.Show();
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
            return frm;
        }

        static void Okut(frmSayim frm, string barkod, string miktar)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
            if (miktar == null) return;
            Ortam.Alan<TextBox>(frm, "edtMiktar").Text = miktar;
            Ortam.Enter(frm, "edtMiktar_KeyDown", Ortam.Alan<TextBox>(frm, "edtMiktar"));
        }

        [Fact]
        public void J12_CountOfTwoStocks_IsSavedLocally_AndSentToTheServer()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmSayim frm = Sayim(o))
            {
                Okut(frm, "8690000000012", "5");
                Okut(frm, "STK002", "3");
                Okut(frm, "8690000000012", "2");
                Assert.Equal("Okutulan : 2", Ortam.Alan<Label>(frm, "lblBarkodSayisi").Text);

                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT A.COMPANYID, A.DEPOTID, B.STOCKID, B.QUANTITYCOUNT FROM STOCKCOUNT A, STOCKCOUNTITEM B WHERE A.STOCKCOUNTID = B.STOCKCOUNTID ORDER BY B.STOCKID");
                Assert.Equal(2, yerel.Rows.Count);
                Assert.Equal("-1", yerel.Rows[0]["COMPANYID"].ToString());
                DataTable sunucu = o.SunucuSql("SELECT A.DEPOTID, A.APPROVE, B.STOCKID, B.BARCODE, B.QUANTITYCOUNT FROM STOCKCOUNT A, STOCKCOUNTITEM B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKCOUNTID = B.STOCKCOUNTID ORDER BY B.STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                Assert.Equal("1", sunucu.Rows[0]["DEPOTID"].ToString());
                Assert.Equal("8690000000012", sunucu.Rows[0]["BARCODE"].ToString());
                Assert.Equal(7.0, System.Convert.ToDouble(sunucu.Rows[0]["QUANTITYCOUNT"]));
                Assert.Equal("8690000000029", sunucu.Rows[1]["BARCODE"].ToString());
                Assert.Equal(3.0, System.Convert.ToDouble(sunucu.Rows[1]["QUANTITYCOUNT"]));
                Assert.True(Ortam.Alan<Panel>(frm, "pnlBaslik").Visible);
            }
        }

        [Fact]
        public void J12_WeightLabel_GivesItsQuantity_AnUnknownBarcodeIsRefused()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmSayim frm = Sayim(o))
            {
                Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = true;
                Okut(frm, "2800004012508", null);
                Okut(frm, "1234567890123", null);

                Assert.Equal("Ürün bulunamadı", o.Mesajlar.Son);
                Assert.Single(frm.dtFisDetay.Rows);
                Assert.Equal("PEYNİR", frm.dtFisDetay.Rows[0]["STOCKNAME"].ToString());
                Assert.Equal(1.25, System.Convert.ToDouble(frm.dtFisDetay.Rows[0]["QUANTITYCOUNT"]));
            }
        }

        [Fact]
        public void J12_UnsavedList_IsRestoredOnTheNextCount()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmSayim frm = Sayim(o))
                {
                    Okut(frm, "8690000000012", "4");
                    Okut(frm, "8690000000036", "2");
                }
                using (frmSayim frm = Sayim(o))
                {
                    Ortam.Alan<MenuItem>(frm, "menuItem1").PerformClick();
                    Assert.Equal(2, frm.dtFisDetay.Rows.Count);
                    Assert.Equal("DETERJAN 3 KG", frm.dtFisDetay.Rows[1]["STOCKNAME"].ToString());
                    Assert.Equal(4.0, System.Convert.ToDouble(frm.dtFisDetay.Rows[0]["QUANTITYCOUNT"]));
                }
            }
        }
    }
}
