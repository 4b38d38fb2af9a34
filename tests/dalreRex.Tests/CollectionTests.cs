using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J17: collections on frmCariTahsilat, opened as the main menu's Tahsilat opens it.</summary>
    public class CollectionTests
    {
        /// <summary>The Tahsilat screen as frmAnaMenu.btnTahsilat_Click makes it; Sec on the lookup dialog picks its first row.</summary>
        static frmCariTahsilat Tahsilat(Ortam o)
        {
            o.Mesajlar.Formlar = f => { if (f is frmArama) { Ortam.Tikla(Ortam.Alan<Control>(f, "btnSec")); return true; } return false; };
            frmCariTahsilat frm = new frmCariTahsilat();
            frm.SrvLib = o.SrvLib;
            frm.Init();
            frm.Show();
            return frm;
        }

        /// <summary>Types C001 as the customer number and touches the panel's "Cari No" lookup.</summary>
        static void Cari(frmCariTahsilat frm, TextBox edtCariNo, string ara)
        {
            edtCariNo.Text = "C001";
            Ortam.Tikla(Ortam.Alan<Control>(frm, ara));
        }

        static DataRow Satir(Ortam o, string sql)
        {
            DataTable dt = o.SrvLib.CeGetDataTable(sql);
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        /// <summary>C001 starts with DEBIT 1000, CREDIT 400: the collection is credited and the balance drops.</summary>
        static void Bakiye(Ortam o, int root, double tutar)
        {
            DataRow act = Satir(o, "SELECT CREDIT, REMTOTAL, REMTYPENAME FROM ACT WHERE ACTID = 1");
            Assert.Equal(400 + tutar, Convert.ToDouble(act["CREDIT"]));
            Assert.Equal(600 - tutar, Convert.ToDouble(act["REMTOTAL"]));
            Assert.Equal("B", act["REMTYPENAME"].ToString());
            DataRow tr = Satir(o, "SELECT CREDIT, DEBIT FROM ACTTRANS WHERE ACTID = 1 AND ROOT = " + root);
            Assert.Equal(tutar, Convert.ToDouble(tr["CREDIT"]));
        }

        [Fact]
        public void J17_Nakit_SavesReceiptAndItemWithTheCashBox_AndCreditsTheCustomer()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmCariTahsilat frm = Tahsilat(o))
            {
                Ortam.Tikla(frm.btnNakit);
                Cari(frm, frm.edtCariNo, "btnCariNoAra");
                Assert.Equal("DEMO MÜŞTERİ LTD.", frm.edtCariAdi.Text);
                frm.edTutar.Text = "100";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));

                Assert.Empty(o.Mesajlar.Metinler);
                DataRow h = Satir(o, "SELECT * FROM ACTRECEIPT");
                Assert.Equal(1, Convert.ToInt32(h["ACTID"]));
                Assert.Equal(1, Convert.ToInt32(h["CASHID"]));
                Assert.Equal(13, Convert.ToInt32(h["RECEIPTTYPE"]));
                Assert.Equal(100, Convert.ToDouble(h["TOTAL"]));
                Assert.Equal("TL", h["CURRCODE"].ToString());
                Assert.Equal(2, Convert.ToInt32(h["STATUS"]));
                DataRow d = Satir(o, "SELECT * FROM ACTRECEIPTITEM");
                Assert.Equal(h["RECEIPTID"].ToString(), d["RECEIPTID"].ToString());
                Assert.Equal(1, Convert.ToInt32(d["CASHID"]));
                Assert.Equal(100, Convert.ToDouble(d["TOTAL"]));
                Bakiye(o, 406, 100);
            }
        }

        [Fact]
        public void J17_KrediKarti_AsksForTheCard_ThenSavesBankAndInstalments_AndCreditsTheCustomer()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmCariTahsilat frm = Tahsilat(o))
            {
                Ortam.Tikla(frm.btnKredikart);
                Cari(frm, frm.edtCariNo2, "btnCariNoAra2");
                frm.edtKrediMiktar.Text = "250";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKrediKaydet"));
                Assert.Equal("Lütfen Kredi kartı seçiniz!", o.Mesajlar.Son);

                Panel bankalar = Ortam.Alan<Panel>(frm, "panBankalar");
                Assert.Equal(1, bankalar.Controls.Count);
                Assert.Equal("DEMO BANK POS", bankalar.Controls[0].Text);
                Ortam.Tikla(bankalar.Controls[0]);
                Ortam.Alan<NumericUpDown>(frm, "numTaksit").Value = 3;
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKrediKaydet"));

                DataRow h = Satir(o, "SELECT * FROM BANKRECEIPT");
                Assert.Equal(1, Convert.ToInt32(h["BANKID"]));
                Assert.Equal(3, Convert.ToInt32(h["PARTCOUNT"]));
                Assert.Equal(250, Convert.ToDouble(h["TOTAL"]));
                DataRow d = Satir(o, "SELECT * FROM BANKRECEIPTITEM");
                Assert.Equal(1, Convert.ToInt32(d["ACTID"]));
                Assert.Equal(250, Convert.ToDouble(d["TOTAL"]));
                Bakiye(o, 605, 250);
            }
        }

        [Fact]
        public void J17_Cek_SavesPortfolioDueDateBankAndChequeNo_AndCreditsTheCustomer()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmCariTahsilat frm = Tahsilat(o))
            {
                Ortam.Tikla(frm.btnCek);
                Cari(frm, frm.edtCariNo3, "btnCariNoAra3");
                frm.edTutarCek.Text = "300";
                Ortam.Alan<TextBox>(frm, "edVadeGun").Text = "30";
                Ortam.Alan<TextBox>(frm, "edBankAdi").Text = "DEMO BANK";
                Ortam.Alan<TextBox>(frm, "edBankCekNo").Text = "CK-123";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnCekKaydet"));

                DataRow h = Satir(o, "SELECT * FROM CSRECEIPT");
                Assert.Equal(2, Convert.ToInt32(h["CASHID"]));
                Assert.Equal(300, Convert.ToDouble(h["TOTAL"]));
                Assert.Equal(DateTime.Today.AddDays(30), Convert.ToDateTime(h["DUEAVG"]).Date);
                DataRow d = Satir(o, "SELECT * FROM CSRECEIPTITEM");
                Assert.Equal(30, Convert.ToInt32(d["DUEDAY"]));
                Assert.Equal("DEMO BANK", d["BANKNAME"].ToString());
                Assert.Equal("CK-123", d["BANKCHEQUENO"].ToString());
                Bakiye(o, 503, 300);
            }
        }

        [Fact]
        public void J17_NoCustomerOrEmptyAmount_IsRefused_AndNothingIsSaved()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmCariTahsilat frm = Tahsilat(o))
            {
                Ortam.Tikla(frm.btnNakit);
                frm.edTutar.Text = "100";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));
                Assert.Equal("Lütfen Cari hesap Seçiniz!", o.Mesajlar.Son);

                Cari(frm, frm.edtCariNo, "btnCariNoAra");
                frm.edTutar.Text = "";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));
                Assert.Equal("Lütfen '0' dan farklı bir Tutar Giriniz!", o.Mesajlar.Son);
                Assert.Equal(0, o.SrvLib.CeGetDataTable("SELECT * FROM ACTRECEIPT").Rows.Count);
                Assert.Equal(600, Convert.ToDouble(Satir(o, "SELECT REMTOTAL FROM ACT WHERE ACTID = 1")["REMTOTAL"]));
            }
        }

        [Fact]
        public void J17_Online_ReceiptGoesToTheServer_WithTheCustomerAndCashMovements()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "ONLINECALIS", "Checked");
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "EVRAKALARDAHAREKETOLUSTURMA", "UnChecked");
                o.SrvLib.GetSystemIni();
                using (frmCariTahsilat frm = Tahsilat(o))
                {
                    Ortam.Tikla(frm.btnNakit);
                    Cari(frm, frm.edtCariNo, "btnCariNoAra");
                    frm.edTutar.Text = "100";
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));
                }

                Assert.Empty(o.Mesajlar.Metinler);
                Assert.Equal(100, Convert.ToDouble(o.SunucuSql("SELECT TOTAL FROM ACTRECEIPT WHERE ACTID = 1 AND TRANSTYPE = 406").Rows[0][0]));
                Assert.Equal(100, Convert.ToDouble(o.SunucuSql("SELECT CREDIT FROM ACTTRANS WHERE ACTID = 1 AND ROOT = 406").Rows[0][0]));
                Assert.Equal(100, Convert.ToDouble(o.SunucuSql("SELECT DEBIT FROM CASHTRANS WHERE CASHID = 1 AND ROOT = 406").Rows[0][0]));
            }
        }

        [Fact]
        public void J17_Havale_AsksForTheBank_ThenSavesTheChosenBank()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmCariTahsilat frm = Tahsilat(o))
            {
                Ortam.Tikla(frm.btnHavale);
                Cari(frm, frm.edtCariNo2, "btnCariNoAra2");
                frm.edtKrediMiktar.Text = "150";
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKrediKaydet"));
                Assert.Equal("Lütfen Kredi kartı seçiniz!", o.Mesajlar.Son);
                Assert.Equal(0, o.SrvLib.CeGetDataTable("SELECT * FROM BANKRECEIPT").Rows.Count);

                Panel bankalar = Ortam.Alan<Panel>(frm, "panBankalar");
                Assert.Equal("DEMO BANK HESAP", bankalar.Controls[0].Text);
                Ortam.Tikla(bankalar.Controls[0]);
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnKrediKaydet"));
                Assert.Equal(2, Convert.ToInt32(Satir(o, "SELECT * FROM BANKRECEIPT")["BANKID"]));
            }
        }
    }
}
