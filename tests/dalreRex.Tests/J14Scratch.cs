using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class J14Scratch
    {
        readonly Xunit.Abstractions.ITestOutputHelper cikti;
        public J14Scratch(Xunit.Abstractions.ITestOutputHelper c) { cikti = c; }
        void Yaz(DataTable dt) { if (dt == null) { cikti.WriteLine("null"); return; } foreach (DataRow r in dt.Rows) cikti.WriteLine(string.Join(";", dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName + "=" + r[c]))); }

        [Fact]
        public void Lot()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SunucuSql("UPDATE STOCK SET FOLLOWLOT = 1 WHERE STOCKID = 3");
                o.SunucuSql("INSERT INTO STOCKLOTS (COMPANYID, STOCKLOTSID, STOCKID, LOTNO) VALUES (1, 501, 3, 'L501')");
                o.SunucuSql("INSERT INTO STOCKLOTSTRANS (COMPANYID, CPERIODID, ROOT, ROOTID, STOCKLOTSID, UNITIDTRANS, DEPOTID, QUANTITY, ENTRYEXIT) VALUES (1, 1, 302, 0, 501, 3, 1, 10, 1)");
                o.SrvLib.CeRunCommand("UPDATE ELTERMINALI SET LOTLUISLEM = 1");
                o.Login("1234");
                cikti.WriteLine("lot " + o.SrvLib.LotluIslem);
                using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = false })
                {
                    frm.Show();
                    Ortam.Alan<ComboBox>(frm, "cbEvrakTuru").SelectedValue = 11;
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeni"));
                    Ortam.Alan<TextBox>(frm, "edtBarkod").Text = "501";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
                    cikti.WriteLine("miktar " + Ortam.Alan<TextBox>(frm, "edtMiktar").Text);
                    Ortam.Alan<TextBox>(frm, "edtMiktar").Text = "4";
                    Ortam.Enter(frm, "edtMiktar_KeyDown", Ortam.Alan<TextBox>(frm, "edtMiktar"));
                    Yaz(Ortam.Alan<DataTable>(frm, "dtFisDetay"));
                    Yaz(Ortam.Alan<DataTable>(frm, "dtSecilenLotlar"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                }
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKLOTSTRANS"));
                Yaz(o.SunucuSql("SELECT * FROM STOCKLOTSTRANS"));
                Yaz(o.SunucuSql("SELECT * FROM STOCKTRANSRECITEM"));
                cikti.WriteLine(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
        }

        [Fact]
        public void Extras()
        {
            using (Ortam o = Ortam.Hazir())
            {
            using (frmSenkronizasyon fs = new frmSenkronizasyon())
            {
                fs.SrvLib = o.SrvLib;
                fs.Show();
                Ortam.Alan<CheckBox>(fs, "cbNewData").Checked = false;
                Ortam.Alan<CheckBox>(fs, "cbgeneltanimlar").Checked = false;
                Ortam.Alan<CheckBox>(fs, "cbDepoBakiye").Checked = true;
                Ortam.Tikla(Ortam.Alan<Control>(fs, "btnGetVeri"));
            }
            Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKDEPOTREM"));
            using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = false })
            {
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbEvrakTuru").SelectedValue = 11;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeni"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btndepobakiyelistoklar"));
                Yaz(Ortam.Alan<DataTable>(frm, "dtFisDetay"));
                int kez = 0;
                o.Mesajlar.Formlar = f =>
                {
                    cikti.WriteLine("modal " + f.GetType().Name);
                    if (f is frmUrunSorgula) { Yaz((DataTable)Ortam.Alan<DataGrid>(f, "dgSorgu").DataSource); f.DialogResult = DialogResult.Cancel; return true; }
                    if (f is frmAramaStock) { var a = (frmAramaStock)f; Yaz(a.dsData); f.DialogResult = kez++ == 0 ? DialogResult.OK : DialogResult.Cancel; return true; }
                    if (f is frmmiktarfiyat) { ((frmmiktarfiyat)f).edtMiktar.Text = "5"; f.DialogResult = DialogResult.OK; return true; }
                    return false;
                };
                cikti.WriteLine("msgs " + string.Join(" | ", o.Mesajlar.Metinler));
                Ortam.Alan<DataGrid>(frm, "gdTransFisDetay").CurrentRowIndex = 1;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "pictureBox1"));
                Ortam.Alan<DataTable>(frm, "dtFisDetay").Clear();
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnStokAra"));
                Yaz(Ortam.Alan<DataTable>(frm, "dtFisDetay"));
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                cikti.WriteLine(File.Exists(o.Klasor + "LogFile.ini") ? File.ReadAllText(o.Klasor + "LogFile.ini") : "");
            }
            }
        }
    }
}
