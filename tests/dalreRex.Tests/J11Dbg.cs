using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace dalreRex.Tests
{
    public class J11Dbg
    {
        static void L(string s) { File.AppendAllText("/tmp/j11/log.txt", s + "\n"); }
        static void Okut(frmSayim frm, string barkod)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
        }
        [Fact]
        public void Dbg()
        {
            File.WriteAllText("/tmp/j11/log.txt", "");
            using (Ortam o = Ortam.Hazir())
            {
                frmSayim frm = new frmSayim { SrvLib = o.SrvLib };
                frm.Show();
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                Okut(frm, "8690000000012"); Okut(frm, "8690000000012");
                o.Sunucu.Stop(); if (o.SrvLib.dbGlobal != null) o.SrvLib.dbGlobal.Close(); System.Data.SqlClient.SqlConnection.ClearAllPools();
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                L("msgs " + string.Join("|", o.Mesajlar.Metinler));
                foreach (DataRow r in o.SrvLib.CeGetDataTable("SELECT * FROM STOCKCOUNT").Rows) L(string.Join(",", r.ItemArray));
                L("list " + frm.dtSayimFisi.Rows.Count);
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSayimDetay"));
                L("devam " + frm.VStockCountId + " rows=" + frm.dtFisDetay.Rows.Count + " " + string.Join(",", frm.dtFisDetay.Rows[0].ItemArray));
                Okut(frm, "8690000000029");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                foreach (DataRow r in o.SrvLib.CeGetDataTable("SELECT * FROM STOCKCOUNTITEM").Rows) L(string.Join(",", r.ItemArray));
                L(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }
    }
}
