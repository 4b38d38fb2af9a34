using System.Data;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
namespace dalreRex.Tests
{
    public class J11Dbg
    {
        readonly ITestOutputHelper cikti;
        public J11Dbg(ITestOutputHelper c) { cikti = c; }
        [Fact]
        public void Dbg()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmSayim frm = new frmSayim { SrvLib = o.SrvLib };
                frm.Show();
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                foreach (DataColumn c in frm.dtFisDetay.Columns) cikti.WriteLine(c.ColumnName + " " + c.DataType);
                TextBox b = Ortam.Alan<TextBox>(frm, "edtBarkod"), m = Ortam.Alan<TextBox>(frm, "edtMiktar");
                b.Text = "8690000000012"; Ortam.Enter(frm, "edtBarkod_KeyDown", b);
                cikti.WriteLine("after barcode: b=" + b.Text + " m=" + m.Text);
                m.Text = "5"; Ortam.Enter(frm, "edtMiktar_KeyDown", m);
                cikti.WriteLine("after qty: b=" + b.Text + " m=" + m.Text + " rows=" + frm.dtFisDetay.Rows.Count + " q=" + frm.dtFisDetay.Rows[0]["QUANTITYCOUNT"]);
                cikti.WriteLine(string.Join("|", o.Mesajlar.Metinler));
                cikti.WriteLine(System.IO.File.Exists(o.Klasor + "LogFile.ini") ? System.IO.File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }
    }
}
