using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    public class RequestLabelTests
    {
        static void Enter(Form frm, string kutu, string metin)
        {
            TextBox t = Ortam.Alan<TextBox>(frm, kutu);
            t.Text = metin;
            Ortam.Enter(frm, kutu + "_KeyDown", t);
        }

        [Fact]
        public void J20_Request_FromTheOtherDepot_IsSavedWithItsNumber_AndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmtalepfisi frm = new frmtalepfisi { SrvLib = o.SrvLib })
            {
                frm.Show();
                Ortam.Alan<ComboBox>(frm, "cbDepo").SelectedValue = 2;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnYeniTalep"));
                Ortam.Alan<CheckBox>(frm, "cbTekOkut").Checked = false;
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtMiktar", "10");
                Enter(frm, "edtBarkod", "8690000000036");
                Enter(frm, "edtMiktar", "4");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                string fisNo = "1-" + DateTime.Today.ToString("yyMMdd") + "-T.1000000";
                DataTable yerel = o.SrvLib.CeGetDataTable("SELECT COMPANYID, RECEIPTNO FROM STOCKREQ");
                Assert.Equal(1, yerel.Rows.Count);
                Assert.Equal("-1", yerel.Rows[0]["COMPANYID"].ToString());
                Assert.Equal(fisNo, yerel.Rows[0]["RECEIPTNO"].ToString());
                DataTable sunucu = o.SunucuSql("SELECT A.RECEIPTNO, A.DEPOTID, A.DEPOTIDREQ, B.STOCKID, B.QUANTITY FROM STOCKREQ A, STOCKREQITEM B"
                    + " WHERE B.COMPANYID = A.COMPANYID AND B.CPERIODID = A.CPERIODID AND B.RECEIPTID = A.RECEIPTID ORDER BY B.STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                Assert.Equal(fisNo, sunucu.Rows[0]["RECEIPTNO"].ToString());
                Assert.Equal("2", sunucu.Rows[0]["DEPOTID"].ToString());
                Assert.Equal("1", sunucu.Rows[0]["DEPOTIDREQ"].ToString());
                Assert.Equal(10.0, Convert.ToDouble(sunucu.Rows[0]["QUANTITY"]));
                Assert.Equal("3", sunucu.Rows[1]["STOCKID"].ToString());
                Assert.Equal(4.0, Convert.ToDouble(sunucu.Rows[1]["QUANTITY"]));
            }
        }
    }
}
