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
        readonly Xunit.Abstractions.ITestOutputHelper cikti;
        public StockCardListTests(Xunit.Abstractions.ITestOutputHelper c) { cikti = c; }
        void Yaz(DataTable dt) { foreach (DataRow r in dt.Rows) cikti.WriteLine(string.Join(";", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c]))); }

        [Fact]
        public void J27_NewStockCard_TwoBarcodesAndAPhoto_IsSaved()
        {
            using (Ortam o = Ortam.Hazir())
            {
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
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCK WHERE STATUS = 5"));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKBARCODES WHERE STOCKID = 5"));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKPRICE WHERE STOCKID = 5"));
                cikti.WriteLine(string.Join(",", Directory.GetFiles(o.Klasor, "*", SearchOption.AllDirectories)));
                cikti.WriteLine(o.SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "") + " " + sonuc);
            }
        }

        [Fact]
        public void J28_StockList_NarrowedAsTyped_J29_LedgerByDepot()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANS"));
                o.SrvLib.CeRunCommand("INSERT INTO STOCKTRANS (COMPANYID, CPERIODID, STOCKID, TRANSDATE, ITEMNO, DEPOTID, DESCRIPTION, ROOT, ROOTID, QENTRY, QEXIT, PRICE, TOTAL) VALUES (1, 1, 1, GETDATE(), 1, 1, 'SATIŞ', 101, 1, 0, 3, 150, 450)");
                Isle<frmArama>(o, a =>
                {
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "kg";
                    Yaz(a.dsData);
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "ÇAY";
                    Yaz(a.dsData);
                    a.dgArama.CurrentRowIndex = 0;
                    Ortam.Tikla(a.btnEkstre);
                }, f =>
                {
                    if (!(f is frmStokEkstre)) return false;
                    cikti.WriteLine(Ortam.Alan<Label>(f, "lblHesapAdi").Text + " " + Ortam.Alan<Label>(f, "lblBakiye").Text);
                    Yaz((DataTable)((DataView)Ortam.Alan<DataGrid>(f, "dgStokEkstre").DataSource).Table);
                    ComboBox cb = Ortam.Alan<ComboBox>(f, "cbDepo");
                    Yaz((DataTable)cb.DataSource);
                    cb.SelectedValue = 1;
                    cikti.WriteLine(Ortam.Alan<Label>(f, "lblBakiye").Text);
                    return false;
                });
                Diger(o, "btnStokListesi");
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
            }
        }

        [Fact]
        public void J28_CustomerList_J29_Statement()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Isle<frmArama>(o, a =>
                {
                    Yaz(a.dsData);
                    Ortam.Alan<TextBox>(a, "edtAra").Text = "DEMO";
                    Yaz(a.dsData);
                    a.dgArama.CurrentRowIndex = 0;
                    Ortam.Tikla(a.btnEkstre);
                }, f =>
                {
                    if (!(f is frmCariEkstre)) return false;
                    cikti.WriteLine(Ortam.Alan<Label>(f, "lblHesapAdi").Text + " " + Ortam.Alan<Label>(f, "lblBakiye").Text);
                    return false;
                });
                Diger(o, "btnVeriOnar");
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
            }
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
    }
}
