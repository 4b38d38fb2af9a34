using System.Data;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void J17_Nakit()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.Mesajlar.Formlar = f => { if (f is frmArama) { f.DialogResult = DialogResult.OK; return true; } return false; };
                frmCariTahsilat frm = new frmCariTahsilat();
                frm.SrvLib = o.SrvLib;
                frm.Init();
                frm.Show();
                Ortam.Tikla(frm.btnNakit);
                frm.edtCariNo.Text = "C001";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnCariNoAra"));
                frm.edTutar.Text = "100";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));
                try {
                DataTable b = o.SrvLib.CeGetDataTable("SELECT * FROM ACTRECEIPT"); DataTable d = o.SrvLib.CeGetDataTable("SELECT * FROM ACTRECEIPTITEM");
                DataTable k = new DataTable(); k.Columns.Add("INTEGERDESC"); k.Columns.Add("DECIMALDESC"); k.Rows.Add("", "");
                object r = System.Activator.CreateInstance(typeof(frmYazdir).Assembly.GetType("DalreRexRaporLib.CeRaporLib"), true); try { r.GetType().GetMethod("RaporHazirla").Invoke(r, new object[] { System.IO.File.ReadAllText(o.Klasor + "DIZAYN/406.txt").Replace("\r\n", "\n").Replace("\n", "\r\n"), b, d, k.Rows[0] }); } catch (System.Reflection.TargetInvocationException t) { o.Mesajlar.Metinler.Add(t.InnerException.ToString()); }
                } catch (System.Exception ex) { o.Mesajlar.Metinler.Add(ex.ToString()); }
                DataTable h = o.SrvLib.CeGetDataTable("SELECT * FROM ACTRECEIPT");
                DataTable a = o.SrvLib.CeGetDataTable("SELECT * FROM ACT WHERE ACTID = 1");
                Assert.True(false, string.Join(" | ", o.Mesajlar.Metinler) + " rows=" + h.Rows.Count + " credit=" + a.Rows[0]["CREDIT"] + " rem=" + a.Rows[0]["REMTOTAL"]);
            }
        }
    }
}
