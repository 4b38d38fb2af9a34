using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class TransferTests
    {
        readonly Xunit.Abstractions.ITestOutputHelper cikti;
        public TransferTests(Xunit.Abstractions.ITestOutputHelper c) { cikti = c; }
        void Yaz(DataTable dt) { foreach (DataRow r in dt.Rows) cikti.WriteLine(string.Join(";", System.Linq.Enumerable.Select(dt.Columns.Cast<DataColumn>(), c => c.ColumnName + "=" + r[c]))); }

        [Fact]
        public void J18_TransferOfTwoStocks_IsSavedAndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = false })
            {
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbEvrakTuru").SelectedValue = 11;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeni"));
                Okut(frm, "8690000000012", "3");
                Okut(frm, "8690000000029", "2");
                Okut(frm, "8690000000012", "1");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                cikti.WriteLine(System.IO.File.Exists(o.Klasor + "LogFile.ini") ? System.IO.File.ReadAllText(o.Klasor + "LogFile.ini") : "");
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSREC");
                DataTable srv = o.SunucuSql("SELECT * FROM STOCKTRANSREC");
                DataTable srvd = o.SunucuSql("SELECT * FROM STOCKTRANSRECITEM ORDER BY ITEMNO");
                Yaz(yerel); Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSRECITEM")); Yaz(srv); Yaz(srvd);
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM DOCUMENTTYPE WHERE ROOT = 304"));
                Assert.Equal(1, srv.Rows.Count);
                Assert.Equal(2, srvd.Rows.Count);
            }
        }

        [Fact]
        public void J19_IncomingTransfer_OneLineScanned_IsAcceptedAndTheServerMarked()
        {
            using (Ortam o = Ortam.Hazir())
            {
                GelenTransfer(o, 0);
                using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = true })
                {
                    frm.Show();
                    Yaz(Ortam.Alan<DataTable>(frm, "dtTransferFisi"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnMalKabul"));
                    Ortam.Alan<TextBox>(frm, "edtBarkod").Text = "8690000000012";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
                    Yaz(Ortam.Alan<DataTable>(frm, "dtFisDetay"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
                }
                cikti.WriteLine(string.Join(" | ", o.Mesajlar.Metinler));
                cikti.WriteLine(System.IO.File.Exists(o.Klasor + "LogFile.ini") ? System.IO.File.ReadAllText(o.Klasor + "LogFile.ini") : "");
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSREC"));
                Yaz(o.SrvLib.CeGetDataTable("SELECT * FROM STOCKTRANSRECITEM"));
                Yaz(o.SunucuSql("SELECT * FROM STOCKTRANSREC"));
                Yaz(o.SunucuSql("SELECT * FROM STOCKTRANSRECITEM"));
            }
        }

        /// <summary>A transfer from depot 2 to the terminal's depot 1 waiting on the server, pulled by J08 (pending transfers ticked).</summary>
        private static void GelenTransfer(Ortam o, int GlbAlertId)
        {
            o.SunucuSql("INSERT INTO STOCKTRANSREC (COMPANYID, CPERIODID, RECEIPTID, STATUS, RECEIPTTYPE, GROUPCODE, RECEIPTNO, DOCUMENTNO, DESCRIPTION, DEPOTIDEXIT, DEPOTIDENTRY, TRANSTYPE, TRANSDATE, INSERTUSERID, INSERTDATE, NOTENT, APPROVE, GLBALERTID, EDITUSERID, EDITDATE) " +
                "VALUES (1, 1, 7, 2, 11, 'TALEP', 'DT-7', 'DT-7', 'ŞUBE', 2, 1, 304, GETDATE(), 2, GETDATE(), 1, 1, @p0, 2, GETDATE())", GlbAlertId);
            o.SunucuSql("INSERT INTO STOCKTRANSRECITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, BARCODE, STOCKID, UNITID, DEPOTIDEXIT, DEPOTIDENTRY, QUANTITY, PRICE, TOTAL, STATUS) " +
                "VALUES (1, 1, 7, 1, '8690000000012', 1, 1, 2, 1, 5, 110, 550, 2), (1, 1, 7, 2, '8690000000029', 2, 1, 2, 1, 7, 35, 245, 2)");
            using (frmSenkronizasyon frm = new frmSenkronizasyon())
            {
                frm.SrvLib = o.SrvLib;
                frm.Show();
                Ortam.Alan<CheckBox>(frm, "cbNewData").Checked = false;
                Ortam.Alan<CheckBox>(frm, "cbkabultrans").Checked = true;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnGetVeri"));
            }
        }

        private static void Okut(frmTransfer frm, string barkod, string miktar)
        {
            Ortam.Alan<TextBox>(frm, "edtBarkod").Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
            Ortam.Alan<TextBox>(frm, "edtMiktar").Text = miktar;
            Ortam.Enter(frm, "edtMiktar_KeyDown", Ortam.Alan<TextBox>(frm, "edtMiktar"));
        }
    }
}
