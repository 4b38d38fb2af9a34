using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class SyncTests
    {
        static string Log(Ortam o)
        {
            return string.Join(" | ", o.Mesajlar.Metinler) + (File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
        }

        [Fact]
        public void J10_Explore()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.dbGlobal.Close();
                string sunucu = o.SrvLib.ServerName;
                o.SrvLib.ServerName = "127.0.0.1,1";
                using (frmSayim frm = new frmSayim { SrvLib = o.SrvLib })
                {
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniSayim"));
                    TextBox barkod = Ortam.Alan<TextBox>(frm, "edtBarkod");
                    barkod.Text = "8690000000012";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", barkod);
                    TextBox miktar = Ortam.Alan<TextBox>(frm, "edtMiktar");
                    miktar.Text = "3";
                    Ortam.Enter(frm, "edtMiktar_KeyDown", miktar);
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                }
                o.SrvLib.ServerName = sunucu;
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT * FROM STOCKCOUNT");
                Console.WriteLine("LOCAL before: " + string.Join(";", yerel.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                using (frmSenkronizasyon frm = new frmSenkronizasyon())
                {
                    frm.SrvLib = o.SrvLib;
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnSendVeri"));
                }
                yerel = o.SrvLib.CeGetDataTable("SELECT * FROM STOCKCOUNT");
                Console.WriteLine("LOCAL after: " + string.Join(";", yerel.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                DataTable s = o.SunucuSql("SELECT * FROM STOCKCOUNT");
                Console.WriteLine("SRV: " + string.Join(";", s.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                s = o.SunucuSql("SELECT * FROM STOCKCOUNTITEM");
                Console.WriteLine("SRVITEM: " + string.Join(";", s.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                Console.WriteLine("LOG: " + Log(o));
            }
        }
    }
}
