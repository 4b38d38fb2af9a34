using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Main menu, opened after the login: one button per job. A button shows when ACCES.XML does
    /// not uncheck it for the user (the keys of frmBaglantiAyarlari's Yetki tab), and opens its
    /// screen when GetYetkisiVar allows its Tag. The caller sets SrvLib.
    /// </summary>
    public class frmAnaMenu : System.Windows.Forms.Form
    {
        public lorvilioLib SrvLib;
        private Panel panMain;
        public PrireRio.trxGradientObject btnSatis, btnMalKabul, btnTahsilat, btnGunlukIslem, btnTransfer, btnTransferKabul,
            btnSayim, btnTalep, btnEtiket, btnUrunSorgula, btnDiger, btnRota, btnPaketleme, btnCikis;

        public frmAnaMenu()
        {
            InitializeComponent();
        }

        private PrireRio.trxGradientObject Buton(string Text, int Tag, string Yetki, EventHandler Click)
        {
            PrireRio.trxGradientObject btn = new PrireRio.trxGradientObject();
            int i = panMain.Controls.Count;
            btn.BackColor = System.Drawing.Color.WhiteSmoke;
            btn.BorderColor = System.Drawing.Color.DimGray;
            btn.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            btn.EndColor = System.Drawing.Color.WhiteSmoke;
            btn.StartColor = System.Drawing.Color.Gainsboro;
            btn.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            btn.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            btn.ForeColor = System.Drawing.Color.Blue;
            btn.GradientEnabled = true;
            btn.RoundedCorner = true;
            btn.WithPressedEffect = true;
            btn.Location = new System.Drawing.Point(6 + (i % 3) * 78, 4 + (i / 3) * 62);
            btn.Size = new System.Drawing.Size(72, 58);
            btn.Name = "btn" + Tag;
            btn.Tag = Yetki;
            btn.TabIndex = Tag;
            btn.Text = Text;
            btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            btn.Click += Click;
            this.panMain.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.panMain = new System.Windows.Forms.Panel();
            this.panMain.AutoScroll = true;
            this.panMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Name = "panMain";
            this.btnSatis = Buton("Satış", 1, "SATIS", btnSatis_Click);
            this.btnMalKabul = Buton("Mal Kabul", 2, "KABUL", btnSatis_Click);
            this.btnTahsilat = Buton("Tahsilat", 3, "TAHSILAT", btnTahsilat_Click);
            this.btnGunlukIslem = Buton("Günlük\r\nİşlemler", 4, "GUNISLEM", btnGunlukIslem_Click);
            this.btnTransfer = Buton("Transfer", 5, "TRANS", btnTransfer_Click);
            this.btnTransferKabul = Buton("Transfer\r\nKabul", 6, "TRANSKABUL", btnTransfer_Click);
            this.btnSayim = Buton("Sayım", 7, "SAYIM", btnSayim_Click);
            this.btnTalep = Buton("Talep", 8, "TALEP", btnFormAc_Click);
            this.btnEtiket = Buton("Etiket", 9, "ETIKET", btnFormAc_Click);
            this.btnUrunSorgula = Buton("Ürün\r\nSorgulama", 10, "URUNSOR", btnFormAc_Click);
            this.btnDiger = Buton("Diğer", 11, "", btnFormAc_Click);
            this.btnRota = Buton("Rota", 12, "", btnRota_Click);
            this.btnPaketleme = Buton("Paketleme", 13, "", btnFormAc_Click);
            this.btnCikis = Buton("Çıkış", 14, "", btnCikis_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmAnaMenu";
            this.Text = "dalreRex";
            this.Load += new System.EventHandler(this.frmAnaMenu_Load);
        }

        private void frmAnaMenu_Load(object sender, EventArgs e)
        {
            // Before ScaleControl, which overwrites every Tag with "99".
            foreach (Control btn in panMain.Controls)
                if (btn.Tag.ToString() != "")
                    btn.Visible = SrvLib.XmlDegerAl("ACCES.XML", btn.Tag + SrvLib.UserId.ToString(), "") != "Unchecked";
            btnRota.Visible = SrvLib.GetRota == "Checked";
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
        }

        private bool Yetkili(object sender)
        {
            return SrvLib.GetYetkisiVar(((Control)sender).TabIndex, true);
        }

        private void Goster(Form frm)
        {
            using (frm)
                frm.ShowDialog();
        }

        /// <summary>Sales (Satış) or purchase (Mal Kabul) documents; Root is chosen on the form's own buttons.</summary>
        private frmStokCariHar StokCariHar(bool Satis)
        {
            frmStokCariHar frm = new frmStokCariHar();
            frm.SrvLib = SrvLib;
            frm.Satis = Satis;
            if (Satis)
            {
                frm.btnFatura.Text = "Satış Faturası";
                frm.btnIrsaliye.Text = "Satış İrsaliyesi";
                frm.btnStok.Text = "Stok Çıkış";
            }
            frm.Init();
            return frm;
        }

        private void btnSatis_Click(object sender, EventArgs e)
        {
            if (Yetkili(sender))
                Goster(StokCariHar(sender == btnSatis));
        }

        private void btnTahsilat_Click(object sender, EventArgs e)
        {
            if (!Yetkili(sender)) return;
            frmCariTahsilat frm = new frmCariTahsilat();
            frm.SrvLib = SrvLib;
            frm.Init();
            Goster(frm);
        }

        private void btnGunlukIslem_Click(object sender, EventArgs e)
        {
            if (!Yetkili(sender)) return;
            frmIslemSorgula frm = new frmIslemSorgula();
            frm.SrvLib = SrvLib;
            frm.IslemListele();
            Goster(frm);
        }

        private void btnTransfer_Click(object sender, EventArgs e)
        {
            if (Yetkili(sender))
                Goster(new frmTransfer { SrvLib = SrvLib, MalKabul = sender == btnTransferKabul });
        }

        private void btnSayim_Click(object sender, EventArgs e)
        {
            if (!Yetkili(sender)) return;
            if (SrvLib.isOnlineSayim == "1")
                Goster(new frmSayimOnline { SrvLib = SrvLib });
            else
                Goster(new frmSayim { SrvLib = SrvLib });
        }

        private void btnFormAc_Click(object sender, EventArgs e)
        {
            if (!Yetkili(sender)) return;
            if (sender == btnTalep) Goster(new frmtalepfisi { SrvLib = SrvLib });
            if (sender == btnEtiket) Goster(new frmEtiketleme { SrvLib = SrvLib });
            if (sender == btnUrunSorgula) Goster(new frmUrunSorgula { SrvLib = SrvLib });
            if (sender == btnDiger) Goster(new frmDigerIslemler { SrvLib = SrvLib });
            if (sender == btnPaketleme) Goster(new frmPaketleme { SrvLib = SrvLib });
        }

        /// <summary>
        /// The day's route: the job that frmRoute's İşlemler menu returns (islem) runs for the
        /// picked customer (SrvLib.RooteSetAct), then the route shows again.
        /// </summary>
        private void btnRota_Click(object sender, EventArgs e)
        {
            if (!Yetkili(sender)) return;
            while (true)
            {
                int islem;
                using (frmRoute Route = new frmRoute())
                {
                    Route.SrvLib = SrvLib;
                    if (Route.ShowDialog() != DialogResult.OK) break;
                    islem = Route.islem;
                }
                System.Collections.ArrayList prm = new System.Collections.ArrayList();
                SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(prm, "ACTID", SrvLib.RooteSetAct);
                DataTable dtAct = SrvLib.CeGetDataTableForParams("SELECT ACTID, ACTNO, ACTNAME FROM ACT WHERE COMPANYID = @COMPANYID AND ACTID = @ACTID", prm);
                if (!SrvLib.KayitVarmi(dtAct)) continue;
                if (islem >= 101 && islem <= 104)
                {
                    frmStokCariHar frm = StokCariHar(true);
                    frm.btnIrsaliye_Click(islem == 101 ? frm.btnFatura : islem == 102 ? frm.btnIrsaliye : islem == 103 ? frm.btnSiparis : frm.btnIade, EventArgs.Empty);
                    frm.edtCariNo.Text = dtAct.Rows[0]["ACTNO"].ToString();
                    frm.SetAct("ACTNO");
                    frm.btnDevam1_Click(frm.btnDevam1, EventArgs.Empty);
                    Goster(frm);
                }
                else if (islem == 406)
                {
                    frmCariTahsilat frm = new frmCariTahsilat();
                    frm.SrvLib = SrvLib;
                    frm.ActId = SrvLib.RooteSetAct;
                    frm.edtCariAdi.Text = frm.edtCariAdi2.Text = frm.edtCariAdi3.Text = dtAct.Rows[0]["ACTNAME"].ToString();
                    frm.edtCariNo.Text = frm.edtCariNo2.Text = frm.edtCariNo3.Text = dtAct.Rows[0]["ACTNO"].ToString();
                    frm.isModal = true;
                    frm.Init();
                    Goster(frm);
                }
                else if (islem == 407)
                    btnGunlukIslem_Click(btnGunlukIslem, EventArgs.Empty);
            }
            SrvLib.RooteSetAct = 0;
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
