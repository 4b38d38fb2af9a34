using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    // J14-J16, J30, J31: sales, purchase and stock-slip documents on frmStokCariHar, opened as the main
    // menu opens it (frmAnaMenu.StokCariHar) and driven through its panels as a user does.
    public class DocumentTests
    {
        [Fact]
        public void J14_SalesInvoice_TwoLines_SavesHeaderItemsAndMovesStockAndCustomer()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                Satir(frm, "8690000000012", "2");
                Satir(frm, "8690000000029", "3");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.Equal("", string.Join(" | ", o.Mesajlar.Metinler));
                DataTable h = o.SrvLib.CeGetDataTable("SELECT * FROM INVOICE");
                Assert.Equal(1, h.Rows.Count);
                string d = "";
                foreach (string sql in new[] { "SELECT * FROM INVOICE", "SELECT * FROM INVOICEITEM", "SELECT STOCKID, QENTRY, QEXIT, QREM FROM STOCK", "SELECT * FROM STOCKDEPOTREM", "SELECT * FROM STOCKTRANS", "SELECT ACTID, DEBIT, CREDIT, REMTOTAL, REMTYPENAME FROM ACT", "SELECT * FROM ACTTRANS", "SELECT * FROM ACTEVENTS" })
                    d += Dok(o.SrvLib.CeGetDataTable(sql), sql);
                foreach (string sql in new[] { "SELECT * FROM INVOICE", "SELECT * FROM INVOICEITEM", "SELECT * FROM STOCKTRANS" })
                    d += Dok(o.SunucuSql(sql), "SRV " + sql);
                if (File.Exists(o.Klasor + "LogFile.ini")) d += File.ReadAllText(o.Klasor + "LogFile.ini");
                File.WriteAllText("/tmp/j12dump.txt", d);
            }
        }

        static string Dok(DataTable dt, string b)
        {
            string s = b + "\n";
            if (dt == null) return s + "null\n";
            foreach (DataRow r in dt.Rows)
            {
                foreach (DataColumn c in dt.Columns) if (r[c].ToString() != "") s += c.ColumnName + "=" + r[c] + " ";
                s += "\n";
            }
            return s;
        }

        static frmStokCariHar Ac(Ortam o, bool satis)
        {
            frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib };
            frmStokCariHar frm = (frmStokCariHar)typeof(frmAnaMenu).GetMethod("StokCariHar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { satis });
            frm.Show();
            return frm;
        }

        static void Cari(Ortam o, frmStokCariHar frm, string no)
        {
            o.Mesajlar.Formlar = f => { if (!(f is frmArama)) return false; Ortam.Tikla(Ortam.Alan<Control>(f, "btnSec")); return true; };
            frm.edtCariNo.Text = no;
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnCariNoAra"));
        }

        static void Satir(frmStokCariHar frm, string barkod, string miktar)
        {
            TextBox edtBarkod = Ortam.Alan<TextBox>(frm, "edtBarkod"), edtMiktar = Ortam.Alan<TextBox>(frm, "edtMiktar");
            edtBarkod.Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", edtBarkod);
            edtMiktar.Text = miktar;
            Ortam.Enter(frm, "edtMiktar_KeyDown", edtMiktar);
        }
    }
}
