using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J18 transfer between depots (send) and J19 accepting an incoming transfer, opened as the main menu opens them.</summary>
    public class TransferTests
    {
        [Fact]
        public void J18_TransferOfTwoStocks_IsSavedPrintedAndSent()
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
                Ortam.Alan<CheckBox>(frm, "chYazdir").Checked = true;
                string rapor = null;
                o.Mesajlar.Formlar = f => { if (!(f is frmYazdir)) return false; rapor = Ortam.Alan<TextBox>(f, "edtRapor").Text; f.DialogResult = DialogResult.Cancel; return true; };
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                Assert.Contains("Cikis Depo: MERKEZ DEPO", rapor);
                Assert.Contains("Giris Depo: SUBE DEPO", rapor);
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT COMPANYID, RECEIPTNO FROM STOCKTRANSREC");
                Assert.Equal(-1, yerel.Rows[0]["COMPANYID"]);
                Assert.Equal("DT000001", o.SrvLib.CeGetDataTable("SELECT RECEIPTNO FROM DOCUMENTTYPE WHERE DOCUMENTTYPEID = 11").Rows[0][0]);
                DataRow fis = o.SunucuSql("SELECT * FROM STOCKTRANSREC").Rows[0];
                Assert.Equal(new object[] { yerel.Rows[0]["RECEIPTNO"], 1, 2, 304, true }, new[] { fis["RECEIPTNO"], fis["DEPOTIDEXIT"], fis["DEPOTIDENTRY"], fis["TRANSTYPE"], fis["NOTENT"] });
                DataTable kalem = o.SunucuSql("SELECT STOCKID, QUANTITY, PRICE, TOTAL FROM STOCKTRANSRECITEM WHERE RECEIPTID = @p0 ORDER BY ITEMNO", fis["RECEIPTID"]);
                Assert.Equal("1 4 110 440 | 2 2 35 70", string.Join(" | ", kalem.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray))));
            }
        }

        [Fact]
        public void J19_IncomingTransfer_OneLineScanned_IsAcceptedAndTheServerMarked()
        {
            using (Ortam o = Ortam.Hazir())
            {
                GelenTransfer(o);
                Kabul(o);
                Assert.Contains("Gelmeyen Mallar Var, Sıfırlanacak. Eminmisiniz", o.Mesajlar.Metinler);
                DataTable kalem = o.SrvLib.CeGetDataTable("SELECT QUANTITY, STATUS FROM STOCKTRANSRECITEM WHERE RECEIPTID = 7 ORDER BY ITEMNO");
                Assert.Equal(new[] { "5", "2", "0", "3" }, new[] { kalem.Rows[0][0], kalem.Rows[0][1], kalem.Rows[1][0], kalem.Rows[1][1] }.Select(x => x.ToString()));
                Assert.Equal("False", o.SrvLib.CeGetDataTable("SELECT NOTENT FROM STOCKTRANSREC WHERE RECEIPTID = 7").Rows[0][0].ToString());
                Assert.Equal(false, o.SunucuSql("SELECT NOTENT FROM STOCKTRANSREC WHERE RECEIPTID = 7").Rows[0][0]);
            }
        }

        [Fact]
        public void J19_TransferTheServerAcceptedMeanwhile_IsSkippedAndLogged()
        {
            using (Ortam o = Ortam.Hazir())
            {
                GelenTransfer(o);
                o.SunucuSql("UPDATE STOCKTRANSREC SET NOTENT = 0 WHERE RECEIPTID = 7");
                Kabul(o);
                Assert.Contains("7 Nolu Fiş Ref. Transfer Kabul Yapılmış. Sizdeki Değişiklikler İptal Oldu", File.ReadAllText(o.Klasor + "LogFile.ini"));
            }
        }

        /// <summary>J19 as the menu opens it: the first pending transfer, stock 1 scanned, saved (unscanned lines to zero: yes).</summary>
        private static void Kabul(Ortam o)
        {
            using (frmTransfer frm = new frmTransfer { SrvLib = o.SrvLib, MalKabul = true })
            {
                frm.Show();
                Assert.Equal(7, Ortam.Alan<DataTable>(frm, "dtTransferFisi").Rows[0]["RECEIPTID"]);
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnMalKabul"));
                Ortam.Alan<TextBox>(frm, "edtBarkod").Text = "8690000000012";
                Ortam.Enter(frm, "edtBarkod_KeyDown", Ortam.Alan<TextBox>(frm, "edtBarkod"));
                Assert.Equal("X", Ortam.Alan<DataTable>(frm, "dtFisDetay").Rows[0]["SEND"]);
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));
            }
        }

        /// <summary>A transfer from depot 2 to the terminal's depot 1 waiting on the server, pulled by J08 (pending transfers ticked).</summary>
        private static void GelenTransfer(Ortam o)
        {
            o.SunucuSql("INSERT INTO STOCKTRANSREC (COMPANYID, CPERIODID, RECEIPTID, STATUS, RECEIPTTYPE, GROUPCODE, RECEIPTNO, DOCUMENTNO, DESCRIPTION, DEPOTIDEXIT, DEPOTIDENTRY, TRANSTYPE, TRANSDATE, INSERTUSERID, INSERTDATE, NOTENT, APPROVE, GLBALERTID, EDITUSERID, EDITDATE) " +
                "VALUES (1, 1, 7, 2, 11, 'TALEP', 'DT-7', 'DT-7', 'ŞUBE', 2, 1, 304, GETDATE(), 2, GETDATE(), 1, 1, 1, 2, GETDATE())");
            o.SunucuSql("INSERT INTO STOCKTRANSRECITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, BARCODE, STOCKID, UNITID, DEPOTIDEXIT, DEPOTIDENTRY, QUANTITY, PRICE, TOTAL, STATUS) " +
                "VALUES (1, 1, 7, 1, '8690000000012', 1, 1, 2, 1, 5, 110, 550, 2), (1, 1, 7, 2, '8690000000029', 2, 1, 2, 1, 7, 35, 245, 2)");
            using (frmSenkronizasyon frm = new frmSenkronizasyon())
            {
                frm.SrvLib = o.SrvLib;
                frm.Show();
                Ortam.Alan<CheckBox>(frm, "cbNewData").Checked = false;
                Ortam.Alan<CheckBox>(frm, "cbgeneltanimlar").Checked = false;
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
