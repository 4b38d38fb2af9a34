using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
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
                bool dolduruldu = false;
                o.Mesajlar.Formlar = f =>
                {
                    if (f is frmKamera) { Ortam.Tikla(Ortam.Alan<Control>(f, "trxGradientObject1")); return true; }
                    frmStokKartiAc k = f as frmStokKartiAc;
                    if (k == null) return false;
                    if (dolduruldu) return true;
                    dolduruldu = true;
                    Ortam.Tikla(k.btnbarkodver);
                    k.edtbarkod2.Text = "12345670";
                    k.edtStokAdi.Text = "YENİ ÜRÜN";
                    k.cbDepartman.SelectedValue = 2;
                    k.cbBirim.SelectedValue = 1;
                    k.edtFiyat.Text = "12,5";
                    k.cbDepo.SelectedValue = 2;
                    Ortam.Tikla(Ortam.Alan<Control>(k, "imgpanel"));
                    Ortam.Tikla(Ortam.Alan<Control>(k, "btnKaydet"));
                    return true;
                };
                using (frmDigerIslemler frm = new frmDigerIslemler { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnStokKarti"));
                }
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCK WHERE STATUS = 5"));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKBARCODES WHERE STOCKID = 5"));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKPRICE WHERE STOCKID = 5"));
                cikti.WriteLine(string.Join(",", Directory.GetFiles(o.Klasor, "*", SearchOption.AllDirectories)));
                cikti.WriteLine(o.SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", ""));
            }
        }
    }
}
