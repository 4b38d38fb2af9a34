using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class TransferTests
    {
        readonly Xunit.Abstractions.ITestOutputHelper cikti;
        public TransferTests(Xunit.Abstractions.ITestOutputHelper c) { cikti = c; }
        void Yaz(DataTable dt) { foreach (DataRow r in dt.Rows) cikti.WriteLine(string.Join(";", System.Linq.Enumerable.Select(dt.Columns.Cast<DataColumn>(), c => c.ColumnName + "=" + r[c]))); }

        [Fact]
        public void J18_TransferOfTwoStocks_IsSavedAndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = false })
            {
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbEvrakTuru").SelectedValue = 11;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeni"));
                Okut(frm, "8690000000012", "3");
                Okut(frm, "8690000000029", "2");
                Okut(frm, "8690000000012", "1");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                cikti.WriteLine(System.IO.File.Exists(o.Klasor + "LogFile.ini") ? System.IO.File.ReadAllText(o.Klasor + "LogFile.ini") : "");
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSREC");
                DataTable srv = o.SunucuSql("SELECT * FROM STOCKTRANSREC");
                DataTable srvd = o.SunucuSql("SELECT * FROM STOCKTRANSRECITEM ORDER BY ITEMNO");
                Yaz(yerel); Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSRECITEM")); Yaz(srv); Yaz(srvd);
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM DOCUMENTTYPE WHERE ROOT = 304"));
                Assert.Equal(1, srv.Rows.Count);
                Assert.Equal(2, srvd.Rows.Count);
            }
        }

        private static void Okut(frmTransfer frm, string barkod, string miktar)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
            Ortam.Alan<TextBox>(frm, "edtMiktar").Text = miktar;
            Ortam.Enter(frm, "edtMiktar_KeyDown", Ortam.Alan<TextBox>(frm, "edtMiktar"));
        }
    }
}
