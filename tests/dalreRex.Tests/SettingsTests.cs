using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace dalreRex.Tests
{
    /// <summary>J01 branches, J02 quit, the settings screen (J03-J07, TSIFRE) and the main menu (issue 8).</summary>
    public class SettingsTests
    {
        /// <summary>
        /// Touches Ayarlar on a screen (frmKullanici or frmSenkronizasyon): frmSPass, when asked, gets
        /// the password; the settings screen gets islem once. Whether the settings screen was shown.
        /// </summary>
        static bool Ayarlar(Ortam o, Form ekran, string sifre, Action<frmBaglantiAyarlari> islem)
        {
            bool acildi = false;
            Exception hata = null;
            o.Mesajlar.Formlar = f =>
            {
                if (f is frmSPass)
                {
                    Ortam.Alan<TextBox>(f, "edtSifre").Text = sifre;
                    Ortam.Tikla(Ortam.Alan<Control>(f, "btnTamam"));
                    return true;
                }
                if (!(f is frmBaglantiAyarlari)) return false;
                if (!acildi)
                {
                    acildi = true;
                    try { islem((frmBaglantiAyarlari)f); }
                    catch (Exception ex) { hata = ex; f.DialogResult = DialogResult.Cancel; }
                }
                return true;
            };
            ekran.Show();
            Ortam.Tikla(Ortam.Alan<Control>(ekran, "btnAyarlar"));
            if (hata != null) throw new Exception("settings screen", hata);
            return acildi;
        }

        static bool Ayarlar(Ortam o, string sifre, Action<frmBaglantiAyarlari> islem)
        {
            using (frmKullanici frm = new frmKullanici { SrvLib = o.SrvLib })
                return Ayarlar(o, frm, sifre, islem);
        }

        static T A<T>(frmBaglantiAyarlari frm, string ad)
        {
            return Ortam.Alan<T>(frm, ad);
        }

        [Fact]
        public void J01_LoginReadsTheBarcodeParams_EmptyPasswordDoesNothing_J02_CikisEndsTheStart()
        {
            using (Ortam o = Ortam.Hazir())
            {
                // The server's weight-barcode parameters, which the first sync brings.
                Assert.Equal(DialogResult.OK, o.Login("1234"));
                Assert.Equal("27,28", o.SrvLib.MikBarBas);
                Assert.Equal("1000", o.SrvLib.MikBarBolen);
                Assert.Equal(DialogResult.None, o.Login(""));
                Assert.Empty(o.Mesajlar.Metinler);

                o.Mesajlar.Formlar = f =>
                {
                    if (!(f is frmKullanici)) return false;
                    Ortam.Tikla(Ortam.Alan<Control>(f, "btnCikis"));
                    return true;
                };
                MethodInfo giris = typeof(frmKullanici).Assembly.GetType("dalreRex.Program").GetMethod("Giris");
                Assert.False((bool)giris.Invoke(null, new object[] { o.SrvLib }));
            }
        }

        [Fact]
        public void J03_SettingsSavedToSystemXml_ReadByGetSystemIni_ThenTSifreGuardsTheScreen()
        {
            using (Ortam o = Ortam.Hazir())
            {
                string sunucu = o.SrvLib.ServerName;
                Assert.True(Ayarlar(o, null, frm =>
                {
                    Assert.Equal(System.Drawing.Point.Empty, frm.Location);
                    ComboBox sirket = A<ComboBox>(frm, "cbSirket");
                    Assert.Equal("1", sirket.SelectedValue.ToString());
                    A<TextBox>(frm, "edtCihazId").Text = "2";
                    A<TextBox>(frm, "edtTSifre").Text = "77";
                    A<CheckBox>(frm, "chkRota").Checked = true;
                    A<CheckBox>(frm, "cbstokacsin").Checked = true;
                    A<TabControl>(frm, "tabControl1").SelectedIndex = 2;
                    ComboBox depo = A<ComboBox>(frm, "cbdepo"), kasa = A<ComboBox>(frm, "cbkasa"), banka = A<ComboBox>(frm, "cbbankapos");
                    Assert.Single(banka.Items);
                    banka.SelectedIndex = 0;
                    kasa.SelectedIndex = kasa.FindStringExact("MERKEZ KASA");
                    depo.SelectedIndex = depo.FindStringExact("ŞUBE DEPO");
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject3"));
                }));
                Assert.Empty(o.Mesajlar.Metinler);

                lorvilioLib yeni = o.YeniLib();
                Assert.Equal(sunucu, yeni.ServerName);
                Assert.Equal("DALREREX", yeni.DatabaseName);
                Assert.Equal("2", yeni.Deviceid);
                Assert.Equal(1, yeni.Companyid);
                Assert.Equal("Checked", yeni.GetRota);
                Assert.True(yeni.StokAc);
                Assert.Equal(1, yeni.Vcashid);
                Assert.Equal(1, yeni.Vbankidpos);
                Assert.Equal(2, yeni.Vdepotid);

                Assert.False(Ayarlar(o, "7", frm => { }));
                Assert.Equal("Yanlış Şifre Girdiniz.", o.Mesajlar.Son);

                Assert.True(Ayarlar(o, "77", frm =>
                {
                    Assert.Equal("2", A<TextBox>(frm, "edtCihazId").Text);
                    Assert.True(A<CheckBox>(frm, "chkRota").Checked);
                    A<TabControl>(frm, "tabControl1").SelectedIndex = 2;
                    Assert.Equal("ŞUBE DEPO", A<ComboBox>(frm, "cbdepo").Text);
                    Ortam.Tikla(A<Control>(frm, "btnGeri5"));
                }));
            }
        }

        [Fact]
        public void J04_DocumentNumbersSaved_GetFisNoXmlCountsOnFromThem()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Assert.True(Ayarlar(o, null, frm =>
                {
                    A<TextBox>(frm, "edtfisno").Text = "41";
                    A<TextBox>(frm, "edtirsaliye").Text = "7";
                    A<TextBox>(frm, "edttahsil").Text = "12";
                    A<TextBox>(frm, "edtbarkodbaslangic").Text = "869000000100";
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject1"));
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject2"));
                }));
                string gun = "1-" + DateTime.Today.ToString("yyMMdd") + "-";
                Assert.Equal(gun + "000041", o.SrvLib.GetFisNoXml("101", false));
                Assert.Equal(gun + "T.1000007", o.SrvLib.GetFisNoXml("102", true));
                Assert.Equal(gun + "T.1000008", o.SrvLib.GetFisNoXml("102", true));
                Assert.Equal(gun + "T.1000012", o.SrvLib.GetFisNoXml("406", false));
                Assert.Equal("869000000100", o.SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", ""));

                Assert.True(Ayarlar(o, null, frm =>
                {
                    Assert.Equal("9", A<TextBox>(frm, "edtirsaliye").Text);
                    Ortam.Tikla(A<Control>(frm, "btnGeri5"));
                }));
            }
        }

        [Fact]
        public void J05_UncheckedPermissionHidesTheMenuButton()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmSenkronizasyon senk = new frmSenkronizasyon { SrvLib = o.SrvLib })
            {
                Assert.True(Ayarlar(o, senk, null, frm =>
                {
                    A<TabControl>(frm, "tabControl1").SelectedIndex = 3;
                    A<CheckBox>(frm, "chkabul").Checked = true;
                    A<CheckBox>(frm, "chsatis").Checked = false;
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject4"));
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject5"));
                }));
                using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
                {
                    menu.Show();
                    Assert.False(menu.btnSatis.Visible);
                    Assert.True(menu.btnMalKabul.Visible);
                    Assert.True(menu.btnDiger.Visible);
                }
            }
        }

        [Fact]
        public void J06_LabelPrinterFtpAddressSaved_ReadByGetSystemIni()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Assert.True(Ayarlar(o, null, frm =>
                {
                    A<TextBox>(frm, "edtftpip").Text = "127.0.0.1";
                    A<TextBox>(frm, "edtftpuser").Text = "etiket";
                    A<TextBox>(frm, "edtftppass").Text = "e1";
                    Ortam.Tikla(A<Control>(frm, "trxGradientObject6"));
                }));
                lorvilioLib yeni = o.YeniLib();
                Assert.Equal("127.0.0.1", yeni.ftpip);
                Assert.Equal("etiket", yeni.ftpuser);
                Assert.Equal("e1", yeni.ftppass);
            }
        }

        [Fact]
        public void J07_IisTestOpensTheUrlWithoutAnError()
        {
            using (Ortam o = Ortam.Hazir())
            {
                Assert.True(Ayarlar(o, null, frm =>
                {
                    A<TextBox>(frm, "edtissurl").Text = "http://127.0.0.1/sqlrda/sqlcesa35.dll";
                    Ortam.Tikla(A<Control>(frm, "btnIIStest"));
                    frm.DialogResult = DialogResult.Cancel;
                }));
                Assert.Empty(o.Mesajlar.Metinler);
            }
        }

        [Fact]
        public void Issue8_EveryMenuButtonOpensItsScreen()
        {
            using (Ortam o = Ortam.Hazir())
            using (frmAnaMenu menu = new frmAnaMenu { SrvLib = o.SrvLib })
            {
                List<Type> gorulen = new List<Type>();
                o.Mesajlar.Formlar = f =>
                {
                    gorulen.Add(f.GetType());
                    return false;
                };
                menu.Show();
                var beklenen = new Dictionary<Control, Type>
                {
                    { menu.btnSatis, typeof(frmStokCariHar) }, { menu.btnMalKabul, typeof(frmStokCariHar) },
                    { menu.btnTahsilat, typeof(frmCariTahsilat) }, { menu.btnGunlukIslem, typeof(frmIslemSorgula) },
                    { menu.btnTransfer, typeof(frmTransfer) }, { menu.btnTransferKabul, typeof(frmTransfer) },
                    { menu.btnSayim, typeof(frmSayim) }, { menu.btnTalep, typeof(frmtalepfisi) },
                    { menu.btnEtiket, typeof(frmEtiketleme) }, { menu.btnUrunSorgula, typeof(frmUrunSorgula) },
                    { menu.btnDiger, typeof(frmDigerIslemler) }, { menu.btnRota, typeof(frmRoute) },
                    { menu.btnPaketleme, typeof(frmPaketleme) },
                };
                foreach (var b in beklenen)
                {
                    gorulen.Clear();
                    Ortam.Tikla(b.Key);
                    Assert.True(gorulen.Contains(b.Value), b.Key.Text + ": " + string.Join(", ", gorulen) + " | " + string.Join(" | ", o.Mesajlar.Metinler));
                }
                Assert.Empty(o.Mesajlar.Metinler);
                Ortam.Tikla(menu.btnCikis);
                Assert.False(menu.Visible);
            }
        }
    }
}
