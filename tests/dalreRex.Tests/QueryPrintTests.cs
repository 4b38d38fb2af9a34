using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J22 stock query, J23 daily list and reprint, J24 printing (frmYazdir, CeRaporLib).</summary>
    public class QueryPrintTests
    {
        [Fact]
        public void J22_StockQuery_AfterTheDaysSync_ShowsTheQuantityPerDepot()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmSenkronizasyon sync = new frmSenkronizasyon { SrvLib = o.SrvLib })
                {
                    sync.Show();
                    Ortam.Alan<CheckBox>(sync, "cbNewData").Checked = false;
                    Ortam.Alan<CheckBox>(sync, "cbgeneltanimlar").Checked = false;
                    Ortam.Tikla(Ortam.Alan<Control>(sync, "btnGetVeri"));
                }
                using (frmUrunSorgula frm = new frmUrunSorgula { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    DataTable dt = Sorgula(frm, "8690000000012");
                    Assert.Equal("ÇAY 1 KG 80 10", string.Join(" ", dt.Rows[0]["STOCKNAME"], dt.Rows[0]["MERKEZ DEPO"], dt.Rows[0]["ŞUBE DEPO"]));
                    dt = Sorgula(frm, "8690000000029");
                    Assert.Equal("ŞEKER 1 KG 180 0", string.Join(" ", dt.Rows[0]["STOCKNAME"], dt.Rows[0]["MERKEZ DEPO"], dt.Rows[0]["ŞUBE DEPO"]));
                }
            }
        }

        [Fact]
        public void J22_VariantStock_IsListedPerVariant_AndWithoutTheServer_TheCodesMessage()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SunucuSql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKNO, STOCKNAME, UNITID, STATUS, MATRIX, MATRIXSTOCKID) VALUES (1, 5, 'STK005', 'TİŞÖRT-KIRMIZI', 1, 2, 0, 9), (1, 6, 'STK006', 'TİŞÖRT-MAVİ', 1, 2, 0, 9)");
                o.SunucuSql("INSERT INTO STOCKBARCODES (COMPANYID, STOCKID, ITEMNO, BARCODETYPE, BARCODE, UNITID, QUANTITY) VALUES (1, 5, 1, 1, '8690000000067', 1, 1)");
                o.SunucuSql("INSERT INTO STOCKTRANS (COMPANYID, CPERIODID, STOCKID, TRANSDATE, ITEMNO, DEPOTID, ROOT, ROOTID, QENTRY, QEXIT) VALUES (1, 1, 5, GETDATE(), 1, 1, 302, 0, 3, 0), (1, 1, 6, GETDATE(), 1, 2, 302, 0, 4, 0)");
                using (frmUrunSorgula frm = new frmUrunSorgula { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    DataTable dt = Sorgula(frm, "8690000000067");
                    Assert.Equal("KIRMIZI 3 0 | MAVİ 0 4", string.Join(" | ", dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", r["STOCKNAME"], r["MERKEZ DEPO"], r["ŞUBE DEPO"]))));
                }

                o.Sunucu.Stop();
                o.SrvLib = o.YeniLib();
                Assert.Equal(DialogResult.OK, o.Login("1234"));
                using (frmUrunSorgula frm = new frmUrunSorgula { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    List<string> gorulen = new List<string>();
                    frm.ControlAdded += (s, e) => gorulen.Add(e.Control.Text);
                    Assert.Null(Sorgula(frm, "8690000000012"));
                    Assert.Equal(new[] { "Ana Makinaya Bağlantı Kurulamıyor..." }, gorulen);
                }
            }
        }

        [Fact]
        public void J23_DailyList_ShowsTheSavedInvoiceInTheDateRange()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Fatura(o);
                using (frmIslemSorgula frm = IslemSorgula(o))
                {
                    Control btn = Ortam.Alan<Panel>(frm, "panListe").Controls["INVOICE"];
                    Assert.Equal("INVOICE", btn.Name);
                    Assert.Equal("Faturalar {Sayı:1}\nTopam:330", btn.Text);
                    List<string> gorulen = new List<string>();
                    frm.ControlAdded += (s, e) => gorulen.Add(e.Control.Text);

                    Ortam.Alan<ComboBox>(frm, "cbTarih").SelectedItem = "Dün";
                    Ortam.Tikla(btn);
                    Assert.Contains("Kayıt Bulunamadı.", gorulen);

                    Ortam.Alan<ComboBox>(frm, "cbTarih").SelectedItem = "Bugün";
                    Ortam.Tikla(btn);
                    DataView liste = (DataView)Ortam.Alan<DataGrid>(frm, "dbListeDetay").DataSource;
                    Assert.Equal("SF000001 DEMO MÜŞTERİ LTD. 330", string.Join(" | ", liste.Cast<DataRowView>().Select(r => string.Join(" ", r["RECEIPTNO"], r["ACTNAME"], r["TOTAL"]))));
                    Assert.Equal("330.00", Ortam.Alan<Label>(frm, "lbltotal").Text);
                }
            }
        }

        [Fact]
        public void J24_ReprintOfATwoLineInvoice_TextFromItsTemplate_PrintedToThePort()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Fatura(o);
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "YAZICIPORT", o.Klasor + "yazici.prn");
                using (frmIslemSorgula frm = IslemSorgula(o))
                {
                    Ortam.Alan<ComboBox>(frm, "cbTarih").SelectedItem = "Bugün";
                    Ortam.Tikla(Ortam.Alan<Panel>(frm, "panListe").Controls["INVOICE"]);
                    string rapor = null;
                    o.Mesajlar.Formlar = f =>
                    {
                        if (!(f is frmYazdir)) return false;
                        rapor = Ortam.Alan<TextBox>(f, "edtRapor").Text;
                        Ortam.Tikla(Ortam.Alan<Control>(f, "btnYazdir"));
                        return true;
                    };
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFisDetay"));

                    Assert.Equal(new[] { "SATIS FATURASI", "Fatura No : SF000001", "Tarih : " + o.SrvLib.GetDate().ToString("dd.MM.yyyy") + " 00:00",
                        "Cari : DEMO MUSTERI LTD.", "Adres : ATATURK CAD. 1", "V.D./No : MERKEZ 1234567890" }, Satirlar(rapor).Take(6));
                    Assert.Equal(new[] { "CAY 1 KG 1.000 150.00 150.00", "SEKER 1 KG 4.000 37.50 150.00" }, Satirlar(rapor).Where(s => s.Contains(" KG ")));
                    Assert.Equal(new[] { "Genel Toplam : 330.00", "Yalniz : UCYUZOTUZ TL." }, Satirlar(rapor).Skip(Satirlar(rapor).Length - 2));
                    Assert.Equal(rapor + "\r\n", File.ReadAllText(o.Klasor + "yazici.prn"));
                }

                // The cash receipt list also holds invoices paid in cash; such a row prints its invoice.
                o.SrvLib.CeRunCommand("UPDATE INVOICE SET PAYMENTTYPE = 5001, CASHID = 1");
                using (frmIslemSorgula frm = IslemSorgula(o))
                {
                    Ortam.Alan<ComboBox>(frm, "cbTarih").SelectedItem = "Bugün";
                    Ortam.Tikla(Ortam.Alan<Panel>(frm, "panListe").Controls["ACTRECEIPT"]);
                    string rapor = null;
                    o.Mesajlar.Formlar = f => { if (!(f is frmYazdir)) return false; rapor = Ortam.Alan<TextBox>(f, "edtRapor").Text; f.DialogResult = DialogResult.Cancel; return true; };
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFisDetay"));
                    Assert.Equal(new[] { "SATIS FATURASI", "Fatura No : SF000001" }, Satirlar(rapor).Take(2));
                }
            }
        }

        [Fact]
        public void RaporHazirla_PagesTheDetailLines_WithTheCarriedTotal_AndTheFooterOnTheLastPage()
        {
            using (Ortam o = new Ortam(false))
            using (frmYazdir frm = new frmYazdir { SrvLib = o.SrvLib })
            {
                File.WriteAllText(o.Klasor + "DIZAYN/900.txt", "0\r\n0\r\n20\r\n1\r\n2\r\n1\r\n=BASLIK=\r\nFIS |[RECEIPTNO]=S10\r\n=DETAY=\r\n" +
                    "[STOCKNAME]=S10|[TOTAL]=F9\r\n=TOPLAM=\r\nTOPLAM |[TOTAL]=F10\r\n");
                DataTable baslik = new DataTable();
                baslik.Columns.Add("RECEIPTNO");
                baslik.Columns.Add("TOTAL", typeof(double));
                baslik.Rows.Add("F-1", 60.0);
                DataTable detay = new DataTable();
                detay.Columns.Add("STOCKNAME");
                detay.Columns.Add("TOTAL", typeof(double));
                detay.Rows.Add("S1", 10.0);
                detay.Rows.Add("S2", 20.0);
                detay.Rows.Add("S3", 30.0);
                frm.Init();
                frm.FormBilgileriOlustur(o.Klasor, "900", baslik, detay);
                Assert.Equal(new[] { "FIS F-1", "S1 10.00", "S2 20.00", "NAKLİ YEKUN TOPLAM = 30.00", "FIS F-1", "S3 30.00", "TOPLAM 60.00" },
                    Satirlar(Ortam.Alan<TextBox>(frm, "edtRapor").Text));

                // A row-number line (start 1, step 1) numbers the detail lines; an empty date prints blank.
                File.WriteAllText(o.Klasor + "DIZAYN/901.txt", "0\r\n0\r\n20\r\n1\r\n-1\r\n1\r\n1,1\r\n=BASLIK=\r\nTARIH |[TRANSDATE]=T16\r\n=DETAY=\r\n" +
                    "[SATIRNO]=S3|[STOCKNAME]=S10\r\n=TOPLAM=\r\nSON\r\n");
                baslik.Columns.Add("TRANSDATE", typeof(DateTime));
                frm.FormBilgileriOlustur(o.Klasor, "901", baslik, detay);
                Assert.Equal(new[] { "TARIH", "1 S1", "2 S2", "3 S3", "SON" }, Satirlar(Ortam.Alan<TextBox>(frm, "edtRapor").Text));
            }
        }

        [Fact]
        public void SayiToYazi_WritesTheAmountInWords_WithTheCurrencysNames()
        {
            Type t = typeof(frmYazdir).Assembly.GetType("DalreRexRaporLib.CeRaporLib");
            object lib = Activator.CreateInstance(t, true);
            DataTable kur = new DataTable();
            kur.Columns.Add("INTEGERDESC");
            kur.Columns.Add("DECIMALDESC");
            kur.Rows.Add("", "");
            kur.Rows.Add("USD", "CENT");
            Func<double, int, string> yazi = (sayi, k) => (string)t.GetMethod("SayiToYazi").Invoke(lib, new object[] { sayi, kur.Rows[k] });
            Assert.Equal("BİNBİR TL. BEŞ KR. ", yazi(1001.05, 0));
            Assert.Equal("İKİMİLYONYÜZBİNDOKUZ TL. ", yazi(2100009, 0));
            Assert.Equal("ONBEŞ USD ON CENT", yazi(15.10, 1));
        }

        /// <summary>Scans a barcode on the stock query (Enter) and returns the grid's table.</summary>
        private static DataTable Sorgula(frmUrunSorgula frm, string barkod)
        {
            frm.edtBarkod.Text = barkod;
            frm.edtBarkod_KeyDown(frm.edtBarkod, new KeyEventArgs(Keys.Enter));
            return (DataTable)Ortam.Alan<DataGrid>(frm, "dgSorgu").DataSource;
        }

        /// <summary>J23 as the menu opens it: IslemListele, then the form.</summary>
        private static frmIslemSorgula IslemSorgula(Ortam o)
        {
            frmIslemSorgula frm = new frmIslemSorgula();
            frm.SrvLib = o.SrvLib;
            frm.IslemListele();
            frm.Show();
            return frm;
        }

        /// <summary>A two-line sales invoice to customer C001, saved today and sent (the send leaves the header under COMPANYID -1).</summary>
        private static void Fatura(Ortam o)
        {
            System.Collections.ArrayList prm = new System.Collections.ArrayList();
            o.SrvLib.CeAddParams(prm, "TARIH", o.SrvLib.GetDate());
            o.SrvLib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, RECEIPTTYPE, RECEIPTNO, DOCUMENTNO, ACTID, DEPOTID, TRANSTYPE, PAYMENTTYPE, " +
                "DESCRIPTION1, TRANSDATE, TAXOFFICE, TAXNO, PRODUCTSUM, DISCOUNTSUM, VATSUM, TOTAL, STATUS) " +
                "VALUES (-1, 1, 1, 1, 'SF000001', 'SF000001', 1, 1, 101, 5000, 'Fatura', @TARIH, 'MERKEZ', '1234567890', 300, 0, 30, 330, 2)", prm);
            o.SrvLib.CeRunCommand("INSERT INTO INVOICEITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, DESCRIPTION, QUANTITY, PRICE, TOTAL) " +
                "VALUES (1, 1, 1, 1, 1, 'ÇAY 1 KG', 1, 150, 150), (1, 1, 1, 2, 2, 'ŞEKER 1 KG', 4, 37.5, 150)");
        }

        /// <summary>The text's non-blank lines, runs of spaces made one.</summary>
        private static string[] Satirlar(string metin)
        {
            return metin.Split('\n').Select(s => string.Join(" ", s.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))).Where(s => s != "").ToArray();
        }
    }
}
