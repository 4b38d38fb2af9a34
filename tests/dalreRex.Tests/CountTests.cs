using System.Data;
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
                Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = false;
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
                Assert.Equal("STK002", sunucu.Rows[1]["BARCODE"].ToString());
                Assert.Equal(3.0, System.Convert.ToDouble(sunucu.Rows[1]["QUANTITYCOUNT"]));
                Assert.True(Ortam.Alan<Panel>(frm, "pnlBaslik").Visible);
            }
        }

        [Fact]
        public void J12_WeightLabel_GivesItsQuantity_AnUnknownBarcodeIsRefused()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmSayim frm = Sayim(o))
                {
                    Okut(frm, "2800004012508", null);
                    Okut(frm, "1234567890123", null);

                    Assert.Equal("Ürün bulunamadı", o.Mesajlar.Son);
                    Assert.Single(frm.dtFisDetay.Rows);
                    Assert.Equal("PEYNİR", frm.dtFisDetay.Rows[0]["STOCKNAME"].ToString());
                    Assert.Equal(1.25, System.Convert.ToDouble(frm.dtFisDetay.Rows[0]["QUANTITYCOUNT"]));
                }
            }
        }

        [Fact]
        public void J12_UnsavedList_IsRestoredOnTheNextCount()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmSayim frm = Sayim(o))
                {
                    Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = false;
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

        /// <summary>
        /// Sayım on the main menu with isOnlineSayim "1": frmSayimOnline, on which islem runs (after the
        /// timer's tick, so the screen's own messages get answered) before Kapat.
        /// </summary>
        static void OnlineSayim(Ortam o, System.Action<frmSayimOnline> islem)
        {
            o.SrvLib.isOnlineSayim = "1";
            bool acildi = false;
            System.Exception hata = null;
            o.Mesajlar.Formlar = f =>
            {
                frmSayimOnline frm = f as frmSayimOnline;
                if (frm == null) return false;
                if (acildi) return true;
                acildi = true;
                frm.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                        islem(frm);
                    }
                    catch (System.Exception ex) { hata = ex; }
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKapat"));
                }));
                return true;
            };
            using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
            {
                menu.Show();
                Ortam.Tikla(menu.btnSayim);
            }
            Assert.True(acildi);
            if (hata != null) throw hata;
        }

        static void Okut(frmSayimOnline frm, string barkod)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
        }

        [Fact]
        public void J13_OnlineCount_OfAWaybillAndAPackage_IsSavedOnTheServer_ThenACountedBarcodeIsRefused()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SunucuSql("INSERT INTO STOCKTRANS (COMPANYID, CPERIODID, STOCKID, TRANSDATE, ITEMNO, DEPOTID, ROOT, ROOTID, ROOTRECEIPTITEMNO, QENTRY, QEXIT) VALUES (1, 1, 2, GETDATE(), 9, 1, 302, 123, 2, 24, 0)");
                o.SunucuSql("INSERT INTO PPACKAGE (COMPANYID, CPERIODID, PPACKAGEID, PPACKAGENO, DEPOTIDENTRY) VALUES (1, 1, 7, 'PK7', 1)");
                o.SunucuSql("INSERT INTO PPACKAGEITEM (COMPANYID, CPERIODID, PPACKAGEID, ITEMNO, STOCKID, GRADEID, QUANTITY, QUANTITY2, QUANTITY3) VALUES (1, 1, 7, 1, 3, 0, 5, 1, 0), (1, 1, 7, 2, 3, 0, 2, 0, 0)");
                OnlineSayim(o, frm =>
                {
                    Okut(frm, "0302000123000002");
                    Okut(frm, "8081000007000000");
                    Assert.Equal(2, frm.dtFisDetay.Rows.Count);
                    Assert.Equal(new System.Drawing.Rectangle(0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height), frm.Bounds);
                    Assert.Same(Ortam.Alan<TextBox>(frm, "edtBarkod"), frm.ActiveControl);
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                });
                DataTable sunucu = o.SunucuSql("SELECT A.DEPOTID, B.STOCKID, B.QUANTITYCOUNT, B.QUANTITYCOUNT2, C.BARCODE FROM STOCKCOUNT A, STOCKCOUNTITEM B, STOCKCOUNTBARCODE C"
                    + " WHERE B.COMPANYID = A.COMPANYID AND B.STOCKCOUNTID = A.STOCKCOUNTID AND C.COMPANYID = B.COMPANYID AND C.STOCKCOUNTID = B.STOCKCOUNTID AND C.ITEMNO = B.ITEMNO ORDER BY B.ITEMNO");
                Assert.Equal(2, sunucu.Rows.Count);
                Assert.Equal("1", sunucu.Rows[0]["DEPOTID"].ToString());
                Assert.Equal("2", sunucu.Rows[0]["STOCKID"].ToString());
                Assert.Equal(24.0, System.Convert.ToDouble(sunucu.Rows[0]["QUANTITYCOUNT"]));
                Assert.Equal("0302000123000002", sunucu.Rows[0]["BARCODE"].ToString());
                Assert.Equal("3", sunucu.Rows[1]["STOCKID"].ToString());
                Assert.Equal(7.0, System.Convert.ToDouble(sunucu.Rows[1]["QUANTITYCOUNT"]));
                Assert.Equal(1.0, System.Convert.ToDouble(sunucu.Rows[1]["QUANTITYCOUNT2"]));
                Assert.Equal("8081000007000000", sunucu.Rows[1]["BARCODE"].ToString());

                OnlineSayim(o, frm =>
                {
                    Okut(frm, "0302000123000002");
                    Assert.Empty(frm.dtFisDetay.Rows);
                });
                Assert.Equal("Girilen barkod: " + System.DateTime.Today.ToString("dd-MM-yyyy") + " Tarihinde 1 nolu sayım fişi içerisinde sayılmış!", o.Mesajlar.Son);
            }
        }
    }
}
