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

        static string Dump(DataTable t)
        {
            if (t == null) return "null";
            return string.Join(",", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)) + " :: " + string.Join(";", t.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray)));
        }

        [Fact]
        public void J08_IssExplore()
        {
            using (Ortam o = new Ortam())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "ISS", "Checked");
                o.Sync();
                foreach (string t in new[] { "EMPLOYEE", "STOCK", "STOCKBARCODES", "STOCKPRICE", "ACT", "DEPOT", "SUBE", "SUBEUSERS", "ELTERMINALI", "UPSYSPARAM", "CESYSTABLES" })
                    Console.WriteLine(t + ": " + Dump(o.SrvLib.CeGetDataTable("SELECT * FROM " + t)));
                Console.WriteLine("COLS: " + Dump(o.SrvLib.CeGetDataTable("SELECT COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'STOCK'")));
                Console.WriteLine("LOGIN: " + o.Login("1234"));
                Console.WriteLine("LOG: " + Log(o));
            }
        }

        [Fact]
        public void J09_Explore()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Console.WriteLine("CESYS: " + Dump(o.SrvLib.CeGetDataTable("SELECT * FROM CESYSTABLES WHERE NAME IN ('STOCK','STOCKBARCODES')")));
                o.SunucuSql("UPDATE STOCK SET STOCKNAME = @p0, EDITDATE = GETDATE() WHERE STOCKID = 1", "YENI AD");
                o.SunucuSql("INSERT INTO STOCK (COMPANYID, STOCKID, STOCKTYPE, STOCKNO, STOCKNAME, STATUS, MATRIX, EDITDATE, UNITID) VALUES (1, 9, 0, 'S9', 'DOKUZ', 2, 0, GETDATE(), 1)");
                Console.WriteLine("SRV: " + Dump(o.SunucuSql("SELECT STOCKID, STOCKNAME, EDITDATE FROM STOCK")));
                using (frmSenkronizasyon frm = new frmSenkronizasyon())
                {
                    frm.SrvLib = o.SrvLib;
                    frm.Show();
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btngetveridegisen"));
                }
                Console.WriteLine("LOCAL: " + Dump(o.SrvLib.CeGetDataTable("SELECT STOCKID, STOCKNAME, EDITDATE FROM STOCK")));
                Console.WriteLine("CESYS: " + Dump(o.SrvLib.CeGetDataTable("SELECT * FROM CESYSTABLES WHERE NAME IN ('STOCK','STOCKBARCODES')")));
                Console.WriteLine("LOG: " + Log(o));
            }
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
