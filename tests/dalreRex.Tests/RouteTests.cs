using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J25: the day's visit route (frmRoute), opened from the main menu's Rota button.</summary>
    public class RouteTests
    {
        /// <summary>
        /// Runs the given step on each modal screen the Rota button opens, once it has loaded, on
        /// that screen's own message loop (so the dialogs it opens in turn are answered too); the
        /// outcome's message box is answered Yes. The first fault is kept in Hata.
        /// </summary>
        sealed class Rota
        {
            readonly Queue<KeyValuePair<Type, Action<Form>>> adimlar = new Queue<KeyValuePair<Type, Action<Form>>>();
            public Exception Hata;
            readonly HashSet<Form> goruldu = new HashSet<Form>();

            public Rota(Ortam o)
            {
                o.SrvLib.XmlDegerYaz("SYSTEM.XML", "ROTAKULLAN", "Checked");
                o.SrvLib.GetSystemIni();
                o.Mesajlar.Formlar = Cevapla;
            }

            /// <summary>What to do on the next screen of type T.</summary>
            public void Adim<T>(Action<T> adim) where T : Form
            {
                adimlar.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => adim((T)f)));
            }

            bool Cevapla(Form f)
            {
                if (f.GetType().Name == "MessageBoxForm") { f.DialogResult = DialogResult.Yes; return true; }
                if (goruldu.Contains(f)) return true;
                if (adimlar.Count == 0 || adimlar.Peek().Key != f.GetType()) return false;
                if (!(bool)typeof(Form).GetProperty("IsLoaded", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)) return true;
                goruldu.Add(f);
                Action<Form> adim = adimlar.Dequeue().Value;
                f.BeginInvoke(new Action(() => { try { adim(f); } catch (Exception ex) { if (Hata == null) Hata = ex; f.Close(); } }));
                return true;
            }
        }

        static ListView Liste(Form route)
        {
            return Ortam.Alan<ListView>(route, "ListView1");
        }

        /// <summary>Picks the route day (DAY 2 = 1.PAZARTESİ) and the first customer of its list.</summary>
        static void Sec(Form route)
        {
            ((frmRoute)route).cbRoute.SelectedValue = 2;
            ListViewItem item = Liste(route).Items[0];
            item.Focused = true;
            item.Selected = true;
        }

        [Fact]
        public void J25_Route_ListsTheDaysCustomers_AndAnOutcomeWritesTheVisitAndAnEvent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
            {
                Rota rota = new Rota(o);
                string satir = null, pil = null;
                rota.Adim<frmRoute>(route =>
                {
                    Ortam.Tikla(Ortam.Alan<Control>(route, "btnNoCash"));
                    Sec(route);
                    ListViewItem item = Liste(route).Items[0];
                    satir = item.Text + ";" + item.SubItems[1].Text + ";" + item.SubItems[2].Text + ";" + Liste(route).Items.Count;
                    pil = Ortam.Alan<Resco.Controls.ProgressBar.ProgressBar>(route, "pbpil").Value.ToString();
                    Ortam.Tikla(Ortam.Alan<Control>(route, "btnNoCash"));
                    Ortam.Cagir(route, "menuItem1_Click", route, EventArgs.Empty);
                });
                menu.Show();
                Assert.True(menu.btnRota.Visible);
                Ortam.Tikla(menu.btnRota);

                Assert.Null(rota.Hata);
                Assert.Equal("C001;DEMO MÜŞTERİ LTD.;600 B;1", satir);
                Assert.Equal("100", pil);
                Assert.Equal("1", o.SrvLib.CeGetDataTable("SELECT STATUS FROM ACTVISIT WHERE ACTID = 1").Rows[0][0].ToString());
                DataTable ev = o.SrvLib.CeGetDataTable("SELECT ACTID, EVENT, EMPLOYEEID FROM ACTEVENTS");
                Assert.Equal(1, ev.Rows.Count);
                Assert.Equal("Bakiye Yetersiz", ev.Rows[0]["EVENT"].ToString());
                Assert.Equal(0, o.SrvLib.RooteSetAct);
            }
        }

        [Fact]
        public void J25_CollectionStartedFromTheRoute_IsForThePickedCustomer_AndRecordedAsAVisitEvent()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
            {
                Rota rota = new Rota(o);
                string cari = null;
                rota.Adim<frmRoute>(route =>
                {
                    Sec(route);
                    Ortam.Cagir(route, "mi101_Click", Ortam.Alan<MenuItem>(route, "mi406"), EventArgs.Empty);
                });
                rota.Adim<frmCariTahsilat>(frm =>
                {
                    Ortam.Tikla(frm.btnNakit);
                    cari = frm.edtCariNo.Text;
                    frm.edTutar.Text = "100";
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnNakitKaydet"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnGeri"));
                });
                rota.Adim<frmRoute>(route => Ortam.Cagir(route, "menuItem1_Click", route, EventArgs.Empty));
                menu.Show();
                Ortam.Tikla(menu.btnRota);

                Assert.Null(rota.Hata);
                Assert.Equal("C001", cari);
                Assert.Equal("1", o.SrvLib.CeGetDataTable("SELECT ACTID FROM ACTRECEIPT").Rows[0][0].ToString());
                DataTable ev = o.SrvLib.CeGetDataTable("SELECT ACTID, EVENT FROM ACTEVENTS");
                Assert.Equal(1, ev.Rows.Count);
                Assert.Equal("1", ev.Rows[0]["ACTID"].ToString());
                Assert.StartsWith("Nakit Tahsilat : ", ev.Rows[0]["EVENT"].ToString());
                Assert.Equal(0, o.Mesajlar.Metinler.Count);
            }
        }

        [Fact]
        public void J25_InvoiceStartedFromTheRoute_MarksTheVisitDone()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
            {
                Rota rota = new Rota(o);
                string cari = null, renk = null;
                rota.Adim<frmRoute>(route =>
                {
                    Sec(route);
                    Ortam.Cagir(route, "mi101_Click", Ortam.Alan<MenuItem>(route, "mi101"), EventArgs.Empty);
                });
                rota.Adim<frmStokCariHar>(frm =>
                {
                    cari = frm.edtCariNo.Text;
                    TextBox edtBarkod = Ortam.Alan<TextBox>(frm, "edtBarkod"), edtMiktar = Ortam.Alan<TextBox>(frm, "edtMiktar");
                    edtBarkod.Text = "8690000000012";
                    Ortam.Enter(frm, "edtBarkod_KeyDown", edtBarkod);
                    edtMiktar.Text = "2";
                    Ortam.Enter(frm, "edtMiktar_KeyDown", edtMiktar);
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnDevam3"));
                    Ortam.Tikla(Ortam.Alan<Control>(frm, "btnFaturaKaydet"));
                });
                rota.Adim<frmRoute>(route => { renk = Liste(route).Items[0].BackColor.Name; Ortam.Cagir(route, "menuItem1_Click", route, EventArgs.Empty); });
                menu.Show();
                Ortam.Tikla(menu.btnRota);

                Assert.Null(rota.Hata);
                Assert.Equal("C001", cari);
                Assert.Equal("1", o.SrvLib.CeGetDataTable("SELECT ACTID FROM INVOICE").Rows[0][0].ToString());
                Assert.Equal("5", o.SrvLib.CeGetDataTable("SELECT STATUS FROM ACTVISIT WHERE ACTID = 1").Rows[0][0].ToString());
                Assert.Equal("LimeGreen", renk);
            }
        }
    }
}