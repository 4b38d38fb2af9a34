using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    // J27-J29 from the "Diğer" screen as frmAnaMenu opens it: a new stock card, the customer and stock lists
    // (lorvilioLib.AlanAra → frmArama) and the statements their Ekstre button opens.
    public class StockCardListTests
    {
        [Fact]
        public void J27_NewStockCard_ProposedEanSecondBarcodeAndPhoto_AreSaved()
        {
            using (Ortam o = Ortam.Hazir())
            {
                using (frmDigerIslemler frm = new frmDigerIslemler { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Assert.False(Ortam.Alan<Control>(frm, "btnStokKarti").Visible);
                }
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "STOKAC", "Checked");
                o.SrvLib.XmlDegerYaz("BARKODCHK.xml", "SONBARKOD", "869100000001");
                DialogResult sonuc = DialogResult.None;
                Isle<frmStokKartiAc>(o, k =>
                {
                    Ortam.Tikla(k.btnbarkodver);
                    k.edtbarkod2.Text = "12345670";
                    k.edtStokAdi.Text = "YENİ ÜRÜN";
                    k.cbDepartman.SelectedValue = 2;
                    k.cbBirim.SelectedValue = 1;
                    k.edtFiyat.Text = "12.5";
                    k.cbDepo.SelectedValue = 2;
                    Ortam.Tikla(Ortam.Alan<Control>(k, "imgpanel"));
                    Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));
                    sonuc = k.DialogResult;
                }, f => { if (f is frmKamera) Ortam.Tikla(Ortam.Alan<Control>(f, "trxGradientObject1")); return f is frmKamera; });
                Diger(o, "btnStokKarti");

                Assert.Equal(DialogResult.OK, sonuc);
                Assert.Equal("5:8691000000019:YENİ ÜRÜN:2:10:1:2:900:5", Satirlar(o.SrvLib.CeGetDataTable(
                    "SELECT STOCKID, STOCKNO, STOCKNAME, POSDEPARTMAN, VATSALES, UNITID, DEPOTID, STOCKTYPE, STATUS FROM STOCK WHERE STOCKID > 4")));
                Assert.Equal("1:8691000000019:2,2:12345670:1", Satirlar(o.SrvLib.CeGetDataTable("SELECT ITEMNO, BARCODE, BARCODETYPE FROM STOCKBARCODES WHERE STOCKID = 5 ORDER BY ITEMNO")));
                Assert.Equal("1:12.5,2:12.5", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKPRICETYPEID, PRICE FROM STOCKPRICE WHERE STOCKID = 5 ORDER BY STOCKPRICETYPEID")));
                Assert.Equal("869100000002", o.SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", ""));
                using (System.Drawing.Image foto = System.Drawing.Image.FromFile(Path.Combine(o.Klasor, "StockPicture", "5_1.Jpg")))
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg, foto.RawFormat);
            }
        }

        [Fact]
        public void J27_MissingNameOrBarcode_IsRefused()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmStokKartiAc k = new frmStokKartiAc { SrvLib = o.SrvLib })
            {
                k.Show();
                k.edtBarkod.Text = "12345670";
                k.edtFiyat.Text = "5";
                Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));
                k.edtBarkod.Text = "";
                k.edtStokAdi.Text = "YENİ ÜRÜN";
                Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));

                Assert.Equal(new[] { "Eksik Bilgi", "Eksik Bilgi" }, o.Mesajlar.Metinler);
                Assert.Equal("4", Satirlar(o.SrvLib.CeGetDataTable("SELECT COUNT(*) FROM STOCK")));
                Assert.True(k.Visible);
            }
        }

        [Fact]
        public void J27_UnknownBarcodeInADocument_OpensTheCardWithIt_AndTheLineTakesTheNewStock()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "STOKAC", "Checked");
                frmStokCariHar frm = Satis(o);
                Ortam.Tikla(frm.btnFatura);
                o.Mesajlar.Formlar = f => { if (f is frmArama) Ortam.Tikla(Ortam.Alan<Control>(f, "btnSec")); return f is frmArama; };
                frm.edtCariNo.Text = "C001";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnCariNoAra"));
                Ortam.Tikla(frm.btnDevam1);
                string onerilen = null;
                o.Mesajlar.Formlar = f =>
                {
                    frmStokKartiAc k = f as frmStokKartiAc;
                    if (k == null) return false;
                    onerilen = k.edtBarkod.Text;
                    k.edtStokAdi.Text = "YENİ ÜRÜN";
                    k.edtFiyat.Text = "7";
                    Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));
                    return true;
                };
                TextBox edtBarkod = Ortam.Alan<TextBox>(frm, "edtBarkod");
                edtBarkod.Text = "2000000000015";
                Ortam.Enter(frm, "edtBarkod_KeyDown", edtBarkod);

                Assert.Equal("Stok Kartı Bulunamadı.\rYeni Stok Açılsınmı?", o.Mesajlar.Son);
                Assert.Equal("2000000000015", onerilen);
                Assert.Equal("YENİ ÜRÜN", Ortam.Alan<TextBox>(frm, "edtStokAdi").Text);
                Assert.Equal("7", Ortam.Alan<TextBox>(frm, "edtFiyat").Text);
            }
        }

        [Fact]
        public void J28_StockList_IsNarrowedAsTyped()
        {
            using (Ortam o = Ortam.Hazir())
            {
                string liste = null;
                Diger(o, "btnCariListesi");   // the one frmArama, shown first for another table
                Isle<frmArama>(o, a =>
                {
                    liste = a.dsData.Rows.Count.ToString();
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "KG";
                    liste += " | " + Satirlar(a.dsData, "STOCKNAME", "QREM", "DEPOTNO") + " | " + ((DataView)a.dgArama.DataSource).Count;
                }, f => false);
                Diger(o, "btnStokListesi");

                Assert.Equal("4 | DETERJAN 3 KG:45:01,ÇAY 1 KG:90:01,ŞEKER 1 KG:180:01 | 3", liste);
                Assert.Equal("DETERJAN 3 KG", o.SrvLib.FRMArama.dgArama[0, 1]);
                Assert.Empty(o.Mesajlar.Metinler);
            }
        }

        [Fact]
        public void J29_StockLedgerFromTheList_RunningBalance_ByDepot()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Hareket(o, "STOCKTRANS (COMPANYID, CPERIODID, STOCKID, TRANSDATE, ITEMNO, DEPOTID, DESCRIPTION, ROOT, ROOTID, QENTRY, QEXIT)",
                    "(1, 1, 1, GETDATE() - 40, 1, 1, 'DEVİR', 302, 0, 90, 10)", "(1, 1, 1, GETDATE() - 20, 1, 2, 'TRANSFER', 304, 1, 10, 0)",
                    "(1, 1, 1, GETDATE() - 1, 1, 1, 'SATIŞ', 101, 1, 0, 3)", "(1, 1, 2, GETDATE() - 1, 1, 1, 'SATIŞ', 101, 1, 0, 5)");
                string ekstre = null;
                Isle<frmArama>(o, a =>
                {
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "ÇAY";
                    Ortam.Tikla(a.btnEkstre);
                }, f =>
                {
                    if (!(f is frmStokEkstre)) return false;
                    ekstre = Ekstre(f, "dgStokEkstre", "KAYNAK", "BAKIYE");
                    Ortam.Alan<ComboBox>(f, "cbDepo").SelectedValue = 2;
                    ekstre += " | " + Ekstre(f, "dgStokEkstre", "DEPOTNO", "BAKIYE");
                    return false;
                });
                Diger(o, "btnStokListesi");

                Assert.Equal("ÇAY 1 KG Bakiye : 87.00 ADET STOK GİRİŞ FİŞİ:80,DEPO TRANSFER FİŞİ:90,SATIŞ FATURASI:87 | ÇAY 1 KG Bakiye : 10.00 ADET 02:10", ekstre);
            }
        }

        [Fact]
        public void J29_CustomerStatementOfTheChosenRow_FromTheCustomerList()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Hareket(o, "ACTTRANS (COMPANYID, CPERIODID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, ROOT, ROOTID, ROOTRECEIPTNO, DEBIT, CREDIT)",
                    "(1, 1, 1, GETDATE() - 40, 1, 'DEVİR', 415, 0, '0', 1000, 400)", "(1, 1, 3, GETDATE() - 40, 1, 'DEVİR', 415, 0, '0', 0, 2500)",
                    "(1, 1, 3, GETDATE() - 2, 1, 'FATURA', 101, 1, '1', 3000, 0)");
                string liste = null, ekstre = null;
                Isle<frmArama>(o, a =>
                {
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "DEMO";
                    liste = Satirlar(a.dsData, "ACTNAME", "REMTOTAL");
                    a.dgArama.CurrentRowIndex = 1;
                    Ortam.Tikla(a.btnEkstre);
                }, f =>
                {
                    if (!(f is frmCariEkstre)) return false;
                    ekstre = Ekstre(f, "dgCariEkstre", "BAKIYE", "BAKIYEADI");
                    return false;
                });
                Diger(o, "btnCariListesi");

                Assert.Equal("DEMO MÜŞTERİ LTD.:600,DEMO TEDARİKÇİ A.Ş.:2500", liste);
                Assert.Equal("DEMO TEDARİKÇİ A.Ş. Bakiye : 500.00 TL Borç 2500:A,500:B", ekstre);
            }
        }

        /// <summary>Movements in the terminal's database, as J08 (with movements) or a saved document leaves them.</summary>
        private static void Hareket(Ortam o, string tablo, params string[] satirlar)
        {
            foreach (string s in satirlar)
                o.SrvLib.CeRunCommand("INSERT INTO " + tablo + " VALUES " + s);
        }

        /// <summary>A statement screen: account name, balance label and the listed rows.</summary>
        private static string Ekstre(Form f, string grid, params string[] alanlar)
        {
            return Ortam.Alan<Label>(f, "lblHesapAdi").Text + " " + Ortam.Alan<Label>(f, "lblBakiye").Text + " " +
                Satirlar(((DataView)Ortam.Alan<DataGrid>(f, grid).DataSource).ToTable(), alanlar);
        }

        /// <summary>The sales screen as frmAnaMenu opens it (btnSatis).</summary>
        private static frmStokCariHar Satis(Ortam o)
        {
            frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib };
            frmStokCariHar frm = (frmStokCariHar)typeof(frmAnaMenu).GetMethod("StokCariHar", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(menu, new object[] { true });
            frm.Show();
            return frm;
        }

        /// <summary>The Diğer screen as frmAnaMenu opens it, with one of its buttons touched.</summary>
        private static void Diger(Ortam o, string buton)
        {
            using (frmDigerIslemler frm = new frmDigerIslemler { SrvLib = o.SrvLib })
            {
                frm.Show();
                Ortam.Tikla(Ortam.Alan<Control>(frm, buton));
            }
        }

        /// <summary>
        /// Runs islem once on the modal T when it shows, outside the answering timer's tick so that the dialogs it
        /// opens get answered (by diger); then T is closed unless islem closed it.
        /// </summary>
        private static void Isle<T>(Ortam o, Action<T> islem, Func<Form, bool> diger) where T : Form
        {
            int adim = 0;
            o.Mesajlar.Formlar = f =>
            {
                T t = f as T;
                if (t == null) return diger(f);
                if (adim == 0)
                {
                    adim = 1;
                    t.BeginInvoke((MethodInvoker)delegate { islem(t); adim = 2; });
                }
                return adim == 1;
            };
        }

        private static string Satirlar(DataTable dt, params string[] alanlar)
        {
            if (alanlar.Length == 0) alanlar = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            return string.Join(",", dt.Rows.Cast<DataRow>().Select(r => string.Join(":", alanlar.Select(a => r[a].ToString()))));
        }
    }
}
