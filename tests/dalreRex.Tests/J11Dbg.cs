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
                o.Sunucu.Stop(); if (o.SrvLib.dbGlobal != null) o.SrvLib.dbGlobal.Close(); System.Data.SqlClient.SqlConnection.ClearAllPools();
                frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib };
                frm.Show();
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtBarkod", "8690000000036");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                L("msgs " + string.Join("|", o.Mesajlar.Metinler));
                foreach (DataRow r in o.SrvLib.CeGetDataTable("SELECT * FROM LABELPRINTHISTORY").Rows) L(string.Join(",", r.ItemArray));
                frm = new frmEtiketleme { SrvLib = o.SrvLib };
                frm.Show();
                ComboBox cb = Ortam.Alan<ComboBox>(frm, "cbFisNo");
                L("items " + cb.Items.Count + " text=" + cb.Text + " idx=" + cb.SelectedIndex + " " + cb.GetItemText(cb.Items[0]));
                DataTable t = o.SrvLib.CeGetDataTable("SELECT TOP 10 RECEIPTID FROM LABELPRINTHISTORY WHERE SUBEID = 1 ORDER BY RECEIPTID DESC");
                foreach (DataColumn c in t.Columns) L("col " + c.ColumnName + " " + c.DataType);
                DataTable t2 = o.SrvLib.CeGetDataTable("SELECT * FROM LABELPRINTHISTORY");
                foreach (DataColumn c in t2.Columns) L("col2 " + c.ColumnName + " " + c.DataType);
                foreach (DataRow r in o.SrvLib.CeGetDataTable("SELECT COLUMN_NAME, DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'LABELPRINTHISTORY'").Rows) L(string.Join(",", r.ItemArray));
                foreach (DataRow r in o.SrvLib.CeGetDataTable("SELECT RECEIPTID, BARCODE FROM LABELPRINTHISTORY").Rows) L("q " + string.Join(",", r.ItemArray));
                foreach (DataRow r in t.Rows) L(string.Join(",", r.ItemArray));
                cb.SelectedIndex = 0;
                L("fis " + cb.Text + " rows " + frm.tmpEtiket.Rows.Count);
                foreach (DataRow r in frm.tmpEtiket.Rows) L(string.Join(",", r.ItemArray));
                L(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }
    }
}
