using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace dalreRex.Tests
{
    public class J11Dbg
    {
        static void L(string s) { File.AppendAllText("/tmp/j11/log.txt", s + "\n"); }
        [Fact]
        public void Dbg()
        {
            File.WriteAllText("/tmp/j11/log.txt", "");
            using (Ortam o = Ortam.Hazir())
            {
                L("hazir");
                o.SunucuSql("INSERT INTO STOCKTRANS (COMPANYID, CPERIODID, STOCKID, TRANSDATE, ITEMNO, DEPOTID, ROOT, ROOTID, ROOTRECEIPTITEMNO, QENTRY, QEXIT) VALUES (1, 1, 2, GETDATE(), 9, 1, 302, 123, 2, 24, 0)");
                L("ins");
                o.SrvLib.isOnlineSayim = "1";
                bool acildi = false;
                o.Mesajlar.Formlar = f =>
                {
                    L("form " + f.GetType().Name);
                    frmSayimOnline frm = f as frmSayimOnline;
                    if (frm == null) return false;
                    if (acildi) return true;
                    acildi = true;
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                    L("yeni");
                    Ortam.Alan<TextBox>(frm, "edtBarkod").Text = "0302000123000002";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
                    L("scan " + frm.dtFisDetay.Rows.Count + " " + string.Join("|", o.Mesajlar.Metinler));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                    L("kaydet");
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKapat"));
                    L("kapat");
                    return true;
                };
                using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
                {
                    menu.Show();
                    L("menu");
                    Ortam.Tikla(menu.btnSayim);
                    L("done");
                }
                acildi = false;
                using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
                {
                    menu.Show();
                    L("menu2");
                    Ortam.Tikla(menu.btnSayim);
                    L("done");
                }
                L(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }
    }
}
