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

        [Fact]
        public void J21_Labels_WithoutFtp_AreFilledFromLabelPrint_WrittenToTheHistory_AndSent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmEtiketleme frm = new frmEtiketleme { SrvLib = o.SrvLib })
            {
                frm.Show();
                Enter(frm, "edtBarkod", "8690000000012");
                Enter(frm, "edtBarkod", "STK002");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKaydet"));

                Assert.Empty(o.SrvLib.CeGetDataTable("SELECT * FROM LABELPRINTHISTORY").Rows);
                DataTable sunucu = o.SunucuSql("SELECT STOCKID, BARCODE, COMPORT, SUBEID, SENDPRINT, LABELNO, BARCODEPRINTFILE FROM LABELPRINTHISTORY ORDER BY STOCKID");
                Assert.Equal(2, sunucu.Rows.Count);
                string tarih = DateTime.Today.ToString("dd.MM.yyyy");
                Assert.Equal("ÇAY 1 KG 150.00 TL 8690000000012 " + tarih, sunucu.Rows[0]["BARCODEPRINTFILE"].ToString());
                Assert.Equal("COM1", sunucu.Rows[0]["COMPORT"].ToString());
                Assert.Equal("1", sunucu.Rows[0]["LABELNO"].ToString());
                Assert.Equal("\u00DEEKER 1 KG 45.00 TL STK002 " + tarih, sunucu.Rows[1]["BARCODEPRINTFILE"].ToString());
                Assert.True(frm.IsDisposed || !frm.Visible);
            }
        }
    }
}
