using System;
using System.Collections.Generic;
using System.Data;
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
        public void J14_SalesInvoice_TwoLines_SavedMovesStockAndCustomer_AndIsSent()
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

                string tahsilat = null;
                o.Mesajlar.Formlar = f => { frmCariTahsilat c = f as frmCariTahsilat; if (c == null) return false; tahsilat = c.ActId + " " + c.edtCariNo.Text + " " + c.edTutar.Text; f.DialogResult = DialogResult.Cancel; return true; };
                Ortam.Tikla(frm.btnTahsilat);
                Assert.Equal("1 C001 435.00", tahsilat);

                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.Empty(o.Mesajlar.Metinler);
                Assert.True(Ekranda(frm, "pnlEvrakBaslangic"));
                Assert.Equal("-1:1:1:1:5000:435", Satirlar(o.SrvLib.CeGetDataTable("SELECT COMPANYID, ACTID, DEPOTID, RECEIPTTYPE, PAYMENTTYPE, TOTAL FROM INVOICE")));
                Assert.Equal("1:2:150,2:3:45", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKID, QUANTITY, PRICE FROM INVOICEITEM ORDER BY ITEMNO")));
                Assert.Equal("88,177", Satirlar(o.SrvLib.CeGetDataTable("SELECT QREM FROM STOCK WHERE STOCKID IN (1, 2) ORDER BY STOCKID")));
                Assert.Equal("1435:1035", Satirlar(o.SrvLib.CeGetDataTable("SELECT DEBIT, REMTOTAL FROM ACT WHERE ACTID = 1")));
                Assert.Equal("Satış Faturası Tutar : 435 -TL", Satirlar(o.SrvLib.CeGetDataTable("SELECT EVENT FROM ACTEVENTS")));
                Assert.Equal("101:435:2", Satirlar(o.SunucuSql("SELECT TRANSTYPE, TOTAL, (SELECT COUNT(*) FROM INVOICEITEM) FROM INVOICE")));
            }
        }

        [Fact]
        public void J14_OnlineMode_WritesTheInvoiceStraightToTheServer()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "ONLINECALIS", "Checked");
                o.SrvLib.GetSystemIni();
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                Satir(frm, "8690000000012", "1");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.Empty(o.Mesajlar.Metinler);
                Assert.Equal("1:101:150", Satirlar(o.SunucuSql("SELECT COMPANYID, TRANSTYPE, TOTAL FROM INVOICE")));
                Assert.Equal("1:1:150", Satirlar(o.SunucuSql("SELECT STOCKID, QUANTITY, PRICE FROM INVOICEITEM")));
                Assert.Equal("Satış Faturası Tutar : 150 -TL", Satirlar(o.SunucuSql("SELECT EVENT FROM ACTEVENTS")));
            }
        }

        [Fact]
        public void J14_OrderFromTheRoute_SavesWithoutMovements_MarksTheVisitAndHides()
        {
            using (Ortam o = Ortam.Hazir())
            {
                // As frmAnaMenu.btnRota_Click opens it for the picked customer.
                o.SrvLib.RooteSetAct = 1;
                frmStokCariHar frm = StokCariHar(o, true);
                frm.btnIrsaliye_Click(frm.btnSiparis, EventArgs.Empty);
                frm.edtCariNo.Text = "C001";
                frm.SetAct("ACTNO");
                frm.btnDevam1_Click(frm.btnDevam1, EventArgs.Empty);
                frm.Show();
                Satir(frm, "8690000000036", "2");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.False(frm.Visible);
                Assert.Equal("103:1:440", Satirlar(o.SrvLib.CeGetDataTable("SELECT TRANSTYPE, ACTID, TOTAL FROM ORDERS")));
                Assert.Equal("3:2", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKID, QUANTITY FROM ORDERSITEM")));
                Assert.Equal("45:600", Satirlar(o.SrvLib.CeGetDataTable("SELECT QREM, (SELECT REMTOTAL FROM ACT WHERE ACTID = 1) FROM STOCK WHERE STOCKID = 3")));
                Assert.Equal("5", Satirlar(o.SrvLib.CeGetDataTable("SELECT STATUS FROM ACTVISIT WHERE ACTID = 1")));
            }
        }

        [Fact]
        public void J15_PurchaseDeliveryNote_TakesTheOpenOrdersRest_AndEntersStock()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SunucuSql("INSERT INTO ORDERS (COMPANYID, CPERIODID, RECEIPTID, RECEIPTNO, ACTID, TRANSTYPE, STATUS) VALUES (1, 1, 7, 'AS7', 3, 203, 2)");
                o.SunucuSql("INSERT INTO ORDERSITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, QUANTITY, DQUANTITY, STATUS) VALUES (1, 1, 7, 1, 2, 10, 4, 2)");
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "BAGLIEVRAKGETIR", "Checked");
                o.SrvLib.GetSystemIni();
                frmStokCariHar frm = Ac(o, false);
                Ortam.Tikla(frm.btnIrsaliye);
                Cari(o, frm, "T001");
                Ortam.Tikla(frm.btnDevam1);

                Assert.True(Ekranda(frm, "pnlBagliEvraklar"));
                Assert.Equal("AS7:6:True", Satirlar(Ortam.Alan<DataTable>(frm, "dsBagliEvrakBaslikDetay"), "RECEIPTNO", "BAKIYE", "CHECKCOL"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam2"));
                Satir(frm, "8690000000012", "5");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.Equal("202:3:-1", Satirlar(o.SrvLib.CeGetDataTable("SELECT TRANSTYPE, ACTID, COMPANYID FROM DELIVERY")));
                Assert.Equal("2:6:35:7:1:ORDERS,1:5:110:0:0:ORDERS", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKID, QUANTITY, PRICE, GLBALERTID, EDITUSERID, REZERVE6 FROM DELIVERYITEM ORDER BY ITEMNO")));
                Assert.Equal("1:105:95,2:206:186", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKID, QENTRY, QREM FROM STOCK WHERE STOCKID IN (1, 2) ORDER BY STOCKID")));
                Assert.Equal("2500", Satirlar(o.SrvLib.CeGetDataTable("SELECT REMTOTAL FROM ACT WHERE ACTID = 3")));
                Assert.Equal("2", Satirlar(o.SunucuSql("SELECT COUNT(*) FROM DELIVERYITEM")));

                // then a purchase invoice (201), which reaches the server too
                o.SrvLib.BagliEvrak = "";
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "T001");
                Ortam.Tikla(frm.btnDevam1);
                Satir(frm, "8690000000029", "2");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));
                Assert.Equal("201:3:-1", Satirlar(o.SrvLib.CeGetDataTable("SELECT TRANSTYPE, ACTID, COMPANYID FROM INVOICE")));
                Assert.Equal("201:70:1", Satirlar(o.SunucuSql("SELECT TRANSTYPE, TOTAL, (SELECT COUNT(*) FROM INVOICEITEM) FROM INVOICE")));
            }
        }

        [Fact]
        public void J16_StockExitSlip_Offline_KeepsItPendingWithoutMovements_AndPrints()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnStok);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                Satir(frm, "8690000000036", "1");
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Alan<CheckBox>(frm, "chYazdir").Checked = true;
                string rapor = null;
                o.Mesajlar.Formlar = f => { if (!(f is frmYazdir)) return false; rapor = Ortam.Alan<TextBox>(f, "edtRapor").Text; f.DialogResult = DialogResult.Cancel; return true; };
                o.Sunucu.Stop();
                o.SrvLib.dbGlobal.Close();
                System.Data.SqlClient.SqlConnection.ClearAllPools();
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));

                Assert.Equal("Stok Çıkış\nİşlemi Başarı ile tamamlandı\n\nFiş Ref : 1", o.Mesajlar.Son);
                Assert.Contains("DETERJAN 3 KG", rapor);
                Assert.Equal("1:303:220", Satirlar(o.SrvLib.CeGetDataTable("SELECT COMPANYID, TRANSTYPE, TOTAL FROM STOCKRECEIPT")));
                Assert.Equal("3:1", Satirlar(o.SrvLib.CeGetDataTable("SELECT STOCKID, QUANTITY FROM STOCKRECEIPTITEM")));
                Assert.Equal("45:600", Satirlar(o.SrvLib.CeGetDataTable("SELECT QREM, (SELECT REMTOTAL FROM ACT WHERE ACTID = 1) FROM STOCK WHERE STOCKID = 3")));
            }
        }

        [Fact]
        public void SetFiyat_LastPriceOfTheSameKindFirst_ThenContract_ThenCustomerPriceType()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);

                Assert.Equal("150", Fiyat(frm, "8690000000012"));
                o.SrvLib.CeRunCommand("UPDATE ACT SET STOCKPRICETYPEID = 2 WHERE ACTID = 1");
                Assert.Equal("110", Fiyat(frm, "8690000000012"));
                o.SrvLib.CeRunCommand("INSERT INTO ACTSTOCKCONT (COMPANYID, ACTID, STOCKID, GRADEID, STOCKPRICETYPEID, PRICE, CURRCODE, DISCOUNT1) VALUES (1, 1, 1, 0, 0, 12.5, 'TL', 3)");
                Assert.Equal("12.5", Fiyat(frm, "8690000000012"));
                Assert.Equal("3", Ortam.Alan<TextBox>(frm, "edtIsk1").Text);
                o.SrvLib.CeRunCommand("INSERT INTO DELIVERY (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE) VALUES (1, 1, 8, 102)");
                o.SrvLib.CeRunCommand("INSERT INTO DELIVERYITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, PRICE) VALUES (1, 1, 8, 1, 1, 88)");
                Assert.Equal("12.5", Fiyat(frm, "8690000000012"));
                o.SrvLib.CeRunCommand("INSERT INTO INVOICE (COMPANYID, CPERIODID, RECEIPTID, TRANSTYPE) VALUES (1, 1, 9, 101)");
                o.SrvLib.CeRunCommand("INSERT INTO INVOICEITEM (COMPANYID, CPERIODID, RECEIPTID, ITEMNO, STOCKID, PRICE, DISCOUNT1) VALUES (1, 1, 9, 1, 1, 99, 5)");
                Assert.Equal("99", Fiyat(frm, "8690000000012"));
                Assert.Equal("5", Ortam.Alan<TextBox>(frm, "edtIsk1").Text);
            }
        }

        [Fact]
        public void J14_Refusals_EInvoiceAndClosedCustomers_MinimumPrice_NegativeStock_DebitRisk()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                o.SrvLib.CeRunCommand("UPDATE ACT SET EFATURA = 1 WHERE ACTID = 1");
                Ortam.Tikla(frm.btnDevam1);
                Assert.Equal("E-Fatura Carisi Seçtiniz Devam edemezsiniz...", o.Mesajlar.Son);
                o.SrvLib.CeRunCommand("UPDATE ACT SET EFATURA = 0, SPECCODE4 = 'Kapalı', DEBITRISK = 700 WHERE ACTID = 1");
                Ortam.Tikla(frm.btnDevam1);
                Assert.Equal("Bu Cariye Açık Satış Yapılamaz..", o.Mesajlar.Son);
                Assert.False(Ekranda(frm, "pnlEvrak"));
                Ortam.Alan<ComboBox>(frm, "cbodemesekli").SelectedIndex = 1;
                Ortam.Tikla(frm.btnDevam1);
                Assert.True(Ekranda(frm, "pnlEvrak"));

                DataTable satirlar = Ortam.Alan<DataTable>(frm, "dtFisDetay");
                o.SrvLib.CeRunCommand("UPDATE STOCK SET STOCKMINPRICE = 140 WHERE STOCKID = 1");
                Satir(frm, "8690000000012", "1");
                Assert.Equal("ÇAY 1 KG adlı stoğun minimum fiyatı: 140 daha düşük fiyat veremezsiniz!", o.Mesajlar.Son);
                o.SrvLib.CeRunCommand("INSERT INTO UPSYSPARAM (COMPANYID, CPERIODID, PARAMNAME, PARAMVALUE) VALUES (1, 1, 'STOKMIKTARKONTROL_SMK', '20')");
                Satir(frm, "8690000000029", "181");
                Assert.Equal("Stok Eksi Bakiyeye Düştüğünden İşlem Durduruldu", o.Mesajlar.Son);
                Assert.Equal(0, satirlar.Rows.Count);
                Satir(frm, "8690000000029", "180");
                Assert.Equal(1, satirlar.Rows.Count);

                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));
                Assert.Equal("Borç Riski aşıldığından bu faturayı kaydetmeye izin verilmiyor!", o.Mesajlar.Son);
                Assert.Equal("0", Satirlar(o.SrvLib.CeGetDataTable("SELECT COUNT(*) FROM INVOICE")));
            }
        }

        [Fact]
        public void J30_TerminalPassword_UnlocksManualCustomerChoice_AWrongOneDoesNot()
        {
            using (Ortam o = Ortam.Hazir())
            {
                o.SrvLib.CeRunCommand("UPDATE ELTERMINALI SET BARCODEACTSEL = 1, BARCODEACTCH = '*'");
                o.Login("1234");
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Control btnTermPass = Ortam.Alan<Control>(frm, "btnTermPass"), btnCariNoAra = Ortam.Alan<Control>(frm, "btnCariNoAra");
                Assert.True(btnTermPass.Visible && !btnCariNoAra.Visible);

                frm.edtCariNo.Text = "*C001";
                Ortam.Enter(frm, "edtCariNo_KeyDown", frm.edtCariNo);
                Assert.Equal("DEMO MÜŞTERİ LTD.", frm.edtCariAdi.Text);

                string sifre = "1111";
                o.Mesajlar.Formlar = f => { if (f.Text != "Terminal Şifresini Giriniz") return false; foreach (Control c in f.Controls) if (c is TextBox) c.Text = sifre; f.DialogResult = DialogResult.OK; return true; };
                Ortam.Tikla(btnTermPass);
                Assert.Equal("Şifre yanlış!", o.Mesajlar.Son);
                Assert.True(btnTermPass.Visible && !btnCariNoAra.Visible);

                sifre = "0000";
                Ortam.Tikla(btnTermPass);
                Assert.True(!btnTermPass.Visible && btnCariNoAra.Visible);
                Assert.False(o.SrvLib.isACTNOFromBarkod);
            }
        }

        [Fact]
        public void J31_RestoresTheLastUnsavedList()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                Satir(frm, "8690000000012", "2");
                frm.Close();

                frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                Ortam.Cagir(frm, "miSonFaturaKayitlari_Click", frm, EventArgs.Empty);

                Assert.Equal("1:2:150", Satirlar(Ortam.Alan<DataTable>(frm, "dtFisDetay"), "STOCKID", "QUANTITY", "PRICE"));
                Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                Assert.Equal("300.00", Ortam.Alan<Label>(frm, "lblGnlToplam").Text);
            }
        }

        /// <summary>The form as frmAnaMenu.StokCariHar makes it (Satış: Satis = true, Mal Kabul: false).</summary>
        static frmStokCariHar StokCariHar(Ortam o, bool satis)
        {
            frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib };
            return (frmStokCariHar)typeof(frmAnaMenu).GetMethod("StokCariHar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { satis });
        }

        /// <summary>The panel the form shows now (PanelGoster puts it in pnlMain).</summary>
        static bool Ekranda(frmStokCariHar frm, string panel)
        {
            Control p = Ortam.Alan<Control>(frm, panel);
            return p.Visible && p.Parent == Ortam.Alan<Control>(frm, "pnlMain");
        }

        static frmStokCariHar Ac(Ortam o, bool satis)
        {
            frmStokCariHar frm = StokCariHar(o, satis);
            frm.Show();
            return frm;
        }

        /// <summary>The customer number typed, then the lookup (frmArama) touched and its first row chosen.</summary>
        static void Cari(Ortam o, frmStokCariHar frm, string no)
        {
            o.Mesajlar.Formlar = f => { if (!(f is frmArama)) return false; Ortam.Tikla(Ortam.Alan<Control>(f, "btnSec")); return true; };
            frm.edtCariNo.Text = no;
            Ortam.Tikla(Ortam.Alan<Control>(frm, "btnCariNoAra"));
        }

        static string Fiyat(frmStokCariHar frm, string barkod)
        {
            TextBox edtBarkod = Ortam.Alan<TextBox>(frm, "edtBarkod");
            edtBarkod.Text = barkod;
            Ortam.Enter(frm, "edtBarkod_KeyDown", edtBarkod);
            return Ortam.Alan<TextBox>(frm, "edtFiyat").Text;
        }

        /// <summary>A scanned barcode, then the quantity typed and Enter.</summary>
        static void Satir(frmStokCariHar frm, string barkod, string miktar)
        {
            Fiyat(frm, barkod);
            TextBox edtMiktar = Ortam.Alan<TextBox>(frm, "edtMiktar");
            edtMiktar.Text = miktar;
            Ortam.Enter(frm, "edtMiktar_KeyDown", edtMiktar);
        }

        static string Satirlar(DataTable dt, params string[] alanlar)
        {
            List<string> l = new List<string>();
            foreach (DataRow r in dt.Rows)
            {
                List<string> s = new List<string>();
                if (alanlar.Length == 0)
                    foreach (object v in r.ItemArray) s.Add(v.ToString());
                else
                    foreach (string a in alanlar) s.Add(r[a].ToString());
                l.Add(string.Join(":", s));
            }
            return string.Join(",", l);
        }

        [Fact]
        public void J14_NegativeStock_CountsWhatTheSlipAlreadyHoldsOfTheStock()
        {
            using (Ortam o = Ortam.Hazir())
            {
                frmStokCariHar frm = Ac(o, true);
                Ortam.Tikla(frm.btnFatura);
                Cari(o, frm, "C001");
                Ortam.Tikla(frm.btnDevam1);
                o.SrvLib.CeRunCommand("INSERT INTO UPSYSPARAM (COMPANYID, CPERIODID, PARAMNAME, PARAMVALUE) VALUES (1, 1, 'STOKMIKTARKONTROL_SMK', '20')");
                DataTable satirlar = Ortam.Alan<DataTable>(frm, "dtFisDetay");
                Satir(frm, "8690000000029", "100");
                Assert.Equal("100", satirlar.Compute("SUM(QUANTITY)", "").ToString());
                Satir(frm, "8690000000029", "81");
                Assert.Equal("Stok Eksi Bakiyeye Düştüğünden İşlem Durduruldu", o.Mesajlar.Son);
                Assert.Equal("100", satirlar.Compute("SUM(QUANTITY)", "").ToString());
            }
        }
    }
}
