using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;
namespace dalreRex.Tests
{
    public class J11Dbg
    {
        static void L(string s) { File.AppendAllText("/tmp/j11/log.txt", s + "\n"); }
        static void Enter(Form frm, string kutu, string metin)
        {
            TextBox t = Ortam.Alan<TextBox>(frm, kutu);
            t.Text = metin;
            Ortam.Enter(frm, kutu + "_KeyDown", t);
        }
        [Fact]
        public void Dbg()
        {
            File.WriteAllText("/tmp/j11/log.txt", "");
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPIP", "127.0.0.1:2121");
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPKULLANICI", "etiket");
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPSIFRE", "1234");
                o.SrvLib.GetSystemIni();
                frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib };
                frm.Show();
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtBarkod", "STK002");
                Enter(frm, "edtBarkod", "2800004012508");
                try { Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet")); } catch (System.Exception ex) { L("EX " + ex); }
                L("msgs " + string.Join("|", o.Mesajlar.Metinler));
                L(string.Join(" ", Directory.GetFiles(o.Klasor)));
                L(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }
    }
}
