using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J26: packing the lines of an open sales order (frmPaketleme, server only), shipping and invoicing the packages.</summary>
    public class PackingTests
    {
        [Fact]
        public void J26_PackageFromOrder_IsLabelledAndInvoiced()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.CeRunCommand("UPDATE COMPORTLIST SET COMPORT = 'ETIKET.PRN'");
                using (frmPaketleme frm = Ac(o))
                {
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
                    foreach (string barkod in new[] { "8690000000012", "8690000000012", "8690000000029", "8690000000012", "8690000000012", "8690000000036" })
                        Okut(frm, barkod);
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaOlustur"));
                }

                Assert.Equal(new[] { "Öncelikle pakete ürün okutmalısınız!", "Seçili listede bu Stok bulunamadı veya miktar tamamlandı!",
                    "Seçili listede bu Stok bulunamadı veya miktar tamamlandı!", "Etiket yazdırmak istiyormusunuz?", "İşlem Başarılı" }, o.Mesajlar.Metinler);
                Assert.Equal("PK000001 1 4", Satirlar(o.SunucuSql("SELECT PPACKAGENO, ACTID, STATUS FROM PPACKAGE")));
                Assert.Equal("1 1 3 50 1|1 2 1 50 2", Satirlar(o.SunucuSql("SELECT PPACKAGEID, STOCKID, QUANTITY, ORDERSID, ORDERSITEMNO FROM PPACKAGEITEM ORDER BY ITEMNO")));
                Assert.Contains("^FD8081000001000000^FS", File.ReadAllText(o.Klasor + "ETIKET.PRN"));
                Assert.Equal("SF000001 1 TOPTAN 495 544.5", Satirlar(o.SunucuSql("SELECT RECEIPTNO, ACTID, GROUPCODE, PRODUCTSUM, TOTAL FROM INVOICE")));
                Assert.Equal("1 3 150 450|2 1 45 45", Satirlar(o.SunucuSql("SELECT STOCKID, QUANTITY, PRICE, TOTAL FROM INVOICEITEM ORDER BY ITEMNO")));
                Assert.Equal("1 3 3|2 1 2", Satirlar(o.SunucuSql("SELECT ITEMNO, DQUANTITY, STATUS FROM ORDERSITEM WHERE RECEIPTID = 50 ORDER BY ITEMNO")));
            }
        }

        [Fact]
        public void J26_ShippedPackage_ComesBackOnceAndGoesOnADeliveryNote()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.Mesajlar.Cevaplar.Enqueue(false);
                using (frmPaketleme frm = Ac(o))
                {
                    Okut(frm, "8690000000012");
                    Okut(frm, "8690000000029");
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSevkiyat"));
                    Assert.Equal("1 15076", Satirlar(o.SunucuSql("SELECT PDELIVERYID, DELIVERYSTATUS FROM PDELIVERY")));

                    Ortam.Tikla(Ortam.Alan<Control>(frm, "trxGradientObject2"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam2"));
                    Assert.Equal("1 PK000001", Satirlar(Ortam.Alan<DataTable>(frm, "dsPaketListesiBaslik").DefaultView.ToTable(false, "PPACKAGEID", "PPACKAGENO")));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIrsaliyeOlustur"));
                }

                Assert.Equal("İşlem Başarılı", o.Mesajlar.Son);
                Assert.Equal("2 15075 1", Satirlar(o.SunucuSql("SELECT D.PDELIVERYID, D.DELIVERYSTATUS, P.PPACKAGEID FROM PDELIVERY D, PDELIVERYPACK P WHERE P.PDELIVERYID = D.PDELIVERYID")));
                Assert.Equal("SI000001 1 102 214.5", Satirlar(o.SunucuSql("SELECT RECEIPTNO, ACTID, TRANSTYPE, TOTAL FROM DELIVERY")));
                Assert.Equal("1 1 150|2 1 45", Satirlar(o.SunucuSql("SELECT STOCKID, QUANTITY, PRICE FROM DELIVERYITEM ORDER BY ITEMNO")));
                Assert.Equal("1 1|2 1", Satirlar(o.SunucuSql("SELECT ITEMNO, DQUANTITY FROM ORDERSITEM WHERE RECEIPTID = 50 ORDER BY ITEMNO")));
            }
        }

        [Fact]
        public void J26_PackagesPackedTogether_ThenTheShippedPackageIsDeleted()
        {
            using (Ortam o = Ortam.Hazir())
            {
                foreach (bool cevap in new[] { false, false, true, false })
                    o.Mesajlar.Cevaplar.Enqueue(cevap);
                using (frmPaketleme frm = Ac(o))
                {
                    Okut(frm, "8690000000012");
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
                    Okut(frm, "8690000000029");
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketIcipaket"));
                    Assert.Equal("3 1 1 1|3 2 2 1", Satirlar(o.SunucuSql("SELECT PPACKAGEID, ITEMNO, PPACKAGEIDSOURCE, QUANTITY FROM PPACKAGEITEM WHERE PPACKAGEID = 3 ORDER BY ITEMNO")));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSevkiyat"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "trxGradientObject2"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam2"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketSIL"));

                    Assert.Equal("Seçili Paket Silinsin mi?", o.Mesajlar.Son);
                    Assert.Equal(0, Ortam.Alan<DataTable>(frm, "dsPaketListesiBaslik").Rows.Count);
                    Assert.Equal("3 0|2 0", Satirlar(Ortam.Alan<DataTable>(frm, "dsSeciliSiparisListe").DefaultView.ToTable(false, "QUANTITY", "SEVKEHAZIR")));
                }
                Assert.Equal("1 3|2 3", Satirlar(o.SunucuSql("SELECT PPACKAGEID, STATUS FROM PPACKAGE ORDER BY PPACKAGEID")));
                Assert.Equal("0 0 0 0", Satirlar(o.SunucuSql("SELECT (SELECT COUNT(*) FROM PPACKAGEITEM WHERE PPACKAGEID = 3), (SELECT COUNT(*) FROM PDELIVERY), " +
                    "(SELECT COUNT(*) FROM PDELIVERYPACK), (SELECT COUNT(*) FROM PDELIVERYITEM)")));
            }
        }

        [Fact]
        public void J26_PackageTakenFromASharedShipment_LeavesTheOtherPackagesLines()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.Mesajlar.Cevaplar.Enqueue(false);
                o.Mesajlar.Cevaplar.Enqueue(false);
                using (frmPaketleme frm = Ac(o))
                {
                    IkiPaketBirSevkiyatta(o, frm);
                    DataGrid grdPaketListesi = Ortam.Alan<DataGrid>(frm, "grdPaketListesi");
                    grdPaketListesi.CurrentRowIndex = 1;
                    Ortam.Cagir(frm, "grdPaketListesi_DoubleClick", grdPaketListesi, System.EventArgs.Empty);
                    Assert.Equal("1", Satirlar(Ortam.Alan<DataTable>(frm, "dsPaketListesiBaslik").DefaultView.ToTable(false, "PPACKAGEID")));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIrsaliyeOlustur"));
                }

                Assert.Equal("İşlem Başarılı", o.Mesajlar.Son);
                Assert.Equal("1 2|2 1", Satirlar(o.SunucuSql("SELECT PDELIVERYID, PPACKAGEID FROM PDELIVERYPACK ORDER BY PDELIVERYID")));
                Assert.Equal("1 2 1|1 3 2|2 1 1", Satirlar(o.SunucuSql("SELECT PDELIVERYID, ITEMNO, STOCKID FROM PDELIVERYITEM ORDER BY PDELIVERYID, ITEMNO")));
            }
        }

        [Fact]
        public void J26_PackageDeletedFromASharedShipment_LeavesTheOtherPackagesLines()
        {
            using (Ortam o = Ortam.Hazir())
            {
                foreach (bool cevap in new[] { false, false, true })
                    o.Mesajlar.Cevaplar.Enqueue(cevap);
                using (frmPaketleme frm = Ac(o))
                {
                    IkiPaketBirSevkiyatta(o, frm);
                    Ortam.Alan<DataGrid>(frm, "grdPaketListesi").CurrentRowIndex = 0;
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketSIL"));
                }

                Assert.Equal("1 2", Satirlar(o.SunucuSql("SELECT PDELIVERYID, PPACKAGEID FROM PDELIVERYPACK")));
                Assert.Equal("1 2 1|1 3 2", Satirlar(o.SunucuSql("SELECT PDELIVERYID, ITEMNO, STOCKID FROM PDELIVERYITEM ORDER BY ITEMNO")));
            }
        }

        /// <summary>
        /// frmPaketleme as the menu opens it, with open order 50 of C001 (3 ÇAY at 150, 1 ŞEKER at 45) on the server:
        /// customer looked up by name, order 50 ticked by its id, all its lines ticked, on to the package screen.
        /// </summary>
        static frmPaketleme Ac(Ortam o)
        {
            o.SunucuSql("INSERT INTO ORDERS (COMPANYID, CPERIODID, RECEIPTID, RECEIPTNO, ACTID, DEPOTID, TRANSTYPE, TRANSDATE, DUEDAY, DUEDATE, STATUS) " +
                "VALUES (1, 1, 50, 'SS-50', 1, 1, 103, GETDATE(), 30, GETDATE() + 30, 2)");
            o.SunucuSql("INSERT INTO ORDERSITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, UNITID, DEPOTID, QUANTITY, DQUANTITY, PRICE, CURRPRICE, VAT, VATINOUT, DISCOUNTTOTAL, CURRCODE, CURREXC, STATUS) " +
                "VALUES (1, 1, 50, 1, 1, 1, 1, 3, 0, 150, 150, 10, 0, 0, 'TL', 1, 2), (1, 1, 50, 2, 2, 1, 1, 2, 0, 45, 45, 10, 0, 0, 'TL', 1, 2)");
            o.Mesajlar.Formlar = f => { if (!(f is frmArama)) return false; f.DialogResult = DialogResult.OK; return true; };
            frmPaketleme frm = new frmPaketleme { SrvLib = o.SrvLib };
            frm.Show();
            Ortam.Alan<TextBox>(frm, "edtCariAdi").Text = "DEMO";
            Ortam.Enter(frm, "edtCariAdi_KeyDown", Ortam.Alan<TextBox>(frm, "edtCariAdi"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam"));
            Ortam.Alan<TextBox>(frm, "edSipID").Text = "50";
            Ortam.Enter(frm, "edSipID_KeyDown", Ortam.Alan<TextBox>(frm, "edSipID"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam1"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "trxGradientObject2"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam2"));
            return frm;
        }

        /// <summary>
        /// Package 1 (1 ÇAY) and package 2 (1 ÇAY, 1 ŞEKER) shipped together as shipment 1, then back on the
        /// package screen, where both ready packages are listed again.
        /// </summary>
        static void IkiPaketBirSevkiyatta(Ortam o, frmPaketleme frm)
        {
            Okut(frm, "8690000000012");
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
            Okut(frm, "8690000000012");
            Okut(frm, "8690000000029");
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnPaketOlustur"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnIslemler"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSevkiyat"));
            Assert.Equal("1 1 1|1 2 1|1 3 2", Satirlar(o.SunucuSql("SELECT PDELIVERYID, ITEMNO, STOCKID FROM PDELIVERYITEM ORDER BY ITEMNO")));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "trxGradientObject2"));
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam2"));
        }

        static void Okut(frmPaketleme frm, string barkod)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
        }

        static string Satirlar(DataTable dt)
        {
            return string.Join("|", dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray.Select(v => System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)))));
        }

        [Fact]
        public void J26_QuantityEntry_KeepsAFractionalQuantity()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmPaketleme frm = Ac(o))
            {
                Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = false;
                Okut(frm, "8690000000012");
                TextBox edtMiktar = Ortam.Alan<TextBox>(frm, "edtMiktar");
                edtMiktar.Text = 1.5.ToString();
                Ortam.Enter(frm, "edtMiktar_KeyDown", edtMiktar);

                Assert.Equal("1 1.5", Satirlar(Ortam.Alan<DataTable>(frm, "dsPaketDetay").DefaultView.ToTable(false, "STOCKID", "QUANTITY")));
                Assert.Equal("1.5|0", Satirlar(Ortam.Alan<DataTable>(frm, "dsSeciliSiparisListe").DefaultView.ToTable(false, "PQUANTITY")));
            }
        }
    }
}
