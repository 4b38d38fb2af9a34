/*
 * Builds a borderless 240x320 menu form whose buttons open a customer-balance lookup, a stock
 * lookup, a configuration dialog and an optional stock-card dialog, plus a close button. The
 * caller must assign SrvLib before the form loads, because Load, Activated and every action
 * handler call through it. Each child dialog is given this same SrvLib instance.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Data.SqlServerCe;
namespace dalreRex
{
    public class frmDigerIslemler : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        private Panel panIslemler;
        private PrireRio.trxGradientObject btnCariListesi;
        private PrireRio.trxGradientObject btnCikis;
        private PrireRio.trxGradientObject btnFisDetay;
        private PrireRio.trxGradientObject btnGeri2;
        private Label lblTabloAdi;
        private PrireRio.trxGradientObject btnGeri;
        public PrireRio.trxGradientObject btnKonfigrasyon;
        private Panel panMain;
        public PrireRio.trxGradientObject btnStokListesi;
        private PrireRio.trxGradientObject btnStokKarti;
        /// <summary>
        /// Shared helper passed on to child forms; if it is still null when Load runs, the first
        /// call on it throws NullReferenceException.
        /// </summary>
        public lorvilioLib SrvLib;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDigerIslemler));
            this.panIslemler = new System.Windows.Forms.Panel();
            this.btnStokKarti = new PrireRio.trxGradientObject();
            this.btnKonfigrasyon = new PrireRio.trxGradientObject();
            this.btnStokListesi = new PrireRio.trxGradientObject();
            this.btnCariListesi = new PrireRio.trxGradientObject();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.btnFisDetay = new PrireRio.trxGradientObject();
            this.btnGeri2 = new PrireRio.trxGradientObject();
            this.lblTabloAdi = new System.Windows.Forms.Label();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.panMain = new System.Windows.Forms.Panel();
            this.panIslemler.SuspendLayout();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panIslemler
            // 
            this.panIslemler.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panIslemler.Controls.Add(this.btnStokKarti);
            this.panIslemler.Controls.Add(this.btnKonfigrasyon);
            this.panIslemler.Controls.Add(this.btnStokListesi);
            this.panIslemler.Controls.Add(this.btnCariListesi);
            this.panIslemler.Controls.Add(this.btnCikis);
            this.panIslemler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panIslemler.Location = new System.Drawing.Point(0, 0);
            this.panIslemler.Name = "panIslemler";
            this.panIslemler.Size = new System.Drawing.Size(240, 320);
            // 
            // btnStokKarti
            // 
            this.btnStokKarti.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokKarti.BorderColor = System.Drawing.Color.DimGray;
            this.btnStokKarti.Checked = false;
            this.btnStokKarti.CheckGroupNo = 0;
            this.btnStokKarti.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnStokKarti.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokKarti.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokKarti.EndOffset = 0;
            this.btnStokKarti.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnStokKarti.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnStokKarti.ForeColor = System.Drawing.Color.Blue;
            this.btnStokKarti.GradientEnabled = true;
            this.btnStokKarti.Image = ((System.Drawing.Image)(resources.GetObject("btnStokKarti.Image")));
            this.btnStokKarti.Location = new System.Drawing.Point(16, 111);
            this.btnStokKarti.Name = "btnStokKarti";
            this.btnStokKarti.ProgressDefaultCaption = null;
            this.btnStokKarti.ProgressShow = true;
            this.btnStokKarti.RoundedCorner = true;
            this.btnStokKarti.Size = new System.Drawing.Size(60, 80);
            this.btnStokKarti.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStokKarti.StartOffset = 0;
            this.btnStokKarti.TabIndex = 29;
            this.btnStokKarti.Text = "Stok Aç";
            this.btnStokKarti.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStokKarti.TransparentImage = true;
            this.btnStokKarti.WithPressedEffect = true;
            this.btnStokKarti.Click += new System.EventHandler(this.btnStokKarti_Click);
            // 
            // btnKonfigrasyon
            // 
            this.btnKonfigrasyon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnKonfigrasyon.BorderColor = System.Drawing.Color.DimGray;
            this.btnKonfigrasyon.Checked = false;
            this.btnKonfigrasyon.CheckGroupNo = 0;
            this.btnKonfigrasyon.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKonfigrasyon.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKonfigrasyon.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKonfigrasyon.EndOffset = 0;
            this.btnKonfigrasyon.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnKonfigrasyon.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnKonfigrasyon.ForeColor = System.Drawing.Color.Blue;
            this.btnKonfigrasyon.GradientEnabled = true;
            this.btnKonfigrasyon.Image = ((System.Drawing.Image)(resources.GetObject("btnKonfigrasyon.Image")));
            this.btnKonfigrasyon.Location = new System.Drawing.Point(168, 25);
            this.btnKonfigrasyon.Name = "btnKonfigrasyon";
            this.btnKonfigrasyon.ProgressDefaultCaption = null;
            this.btnKonfigrasyon.ProgressShow = true;
            this.btnKonfigrasyon.RoundedCorner = true;
            this.btnKonfigrasyon.Size = new System.Drawing.Size(60, 80);
            this.btnKonfigrasyon.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKonfigrasyon.StartOffset = 0;
            this.btnKonfigrasyon.TabIndex = 28;
            this.btnKonfigrasyon.Text = "Konfig\r\nrasyon";
            this.btnKonfigrasyon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKonfigrasyon.TransparentImage = true;
            this.btnKonfigrasyon.WithPressedEffect = true;
            this.btnKonfigrasyon.Click += new System.EventHandler(this.btnKonfigrasyon_Click);
            // 
            // btnStokListesi
            // 
            this.btnStokListesi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokListesi.BorderColor = System.Drawing.Color.DimGray;
            this.btnStokListesi.Checked = false;
            this.btnStokListesi.CheckGroupNo = 0;
            this.btnStokListesi.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnStokListesi.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokListesi.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokListesi.EndOffset = 0;
            this.btnStokListesi.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnStokListesi.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnStokListesi.ForeColor = System.Drawing.Color.Blue;
            this.btnStokListesi.GradientEnabled = true;
            this.btnStokListesi.Image = ((System.Drawing.Image)(resources.GetObject("btnStokListesi.Image")));
            this.btnStokListesi.Location = new System.Drawing.Point(91, 25);
            this.btnStokListesi.Name = "btnStokListesi";
            this.btnStokListesi.ProgressDefaultCaption = null;
            this.btnStokListesi.ProgressShow = true;
            this.btnStokListesi.RoundedCorner = true;
            this.btnStokListesi.Size = new System.Drawing.Size(60, 80);
            this.btnStokListesi.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStokListesi.StartOffset = 0;
            this.btnStokListesi.TabIndex = 26;
            this.btnStokListesi.Text = "Stok Listesi";
            this.btnStokListesi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStokListesi.TransparentImage = true;
            this.btnStokListesi.WithPressedEffect = true;
            this.btnStokListesi.Click += new System.EventHandler(this.btnStokListesi_Click);
            // 
            // btnCariListesi
            // 
            this.btnCariListesi.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariListesi.BorderColor = System.Drawing.Color.DimGray;
            this.btnCariListesi.Checked = false;
            this.btnCariListesi.CheckGroupNo = 0;
            this.btnCariListesi.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCariListesi.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariListesi.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariListesi.EndOffset = 0;
            this.btnCariListesi.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnCariListesi.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnCariListesi.ForeColor = System.Drawing.Color.Blue;
            this.btnCariListesi.GradientEnabled = true;
            this.btnCariListesi.Image = ((System.Drawing.Image)(resources.GetObject("btnCariListesi.Image")));
            this.btnCariListesi.Location = new System.Drawing.Point(16, 25);
            this.btnCariListesi.Name = "btnCariListesi";
            this.btnCariListesi.ProgressDefaultCaption = null;
            this.btnCariListesi.ProgressShow = true;
            this.btnCariListesi.RoundedCorner = true;
            this.btnCariListesi.Size = new System.Drawing.Size(60, 80);
            this.btnCariListesi.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCariListesi.StartOffset = 0;
            this.btnCariListesi.TabIndex = 25;
            this.btnCariListesi.Text = "Cari Listesi";
            this.btnCariListesi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCariListesi.TransparentImage = true;
            this.btnCariListesi.WithPressedEffect = true;
            this.btnCariListesi.Click += new System.EventHandler(this.btnVeriOnar_Click);
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.BorderColor = System.Drawing.Color.DimGray;
            this.btnCikis.Checked = false;
            this.btnCikis.CheckGroupNo = 0;
            this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCikis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCikis.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCikis.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.EndOffset = 0;
            this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnCikis.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnCikis.ForeColor = System.Drawing.Color.Blue;
            this.btnCikis.GradientEnabled = true;
            this.btnCikis.Image = ((System.Drawing.Image)(resources.GetObject("btnCikis.Image")));
            this.btnCikis.Location = new System.Drawing.Point(0, 262);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = false;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(240, 58);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 22;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // btnFisDetay
            // 
            this.btnFisDetay.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnFisDetay.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnFisDetay.Checked = false;
            this.btnFisDetay.CheckGroupNo = 0;
            this.btnFisDetay.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnFisDetay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFisDetay.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnFisDetay.EndOffset = 0;
            this.btnFisDetay.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnFisDetay.GradientEnabled = true;
            this.btnFisDetay.Location = new System.Drawing.Point(6, 241);
            this.btnFisDetay.Name = "btnFisDetay";
            this.btnFisDetay.ProgressDefaultCaption = null;
            this.btnFisDetay.ProgressShow = true;
            this.btnFisDetay.RoundedCorner = true;
            this.btnFisDetay.Size = new System.Drawing.Size(172, 48);
            this.btnFisDetay.StartColor = System.Drawing.Color.Gainsboro;
            this.btnFisDetay.StartOffset = 0;
            this.btnFisDetay.TabIndex = 73;
            this.btnFisDetay.Text = "Seçili Fişi Getir";
            this.btnFisDetay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFisDetay.TransparentImage = true;
            this.btnFisDetay.WithPressedEffect = false;
            // 
            // btnGeri2
            // 
            this.btnGeri2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri2.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri2.Checked = false;
            this.btnGeri2.CheckGroupNo = 0;
            this.btnGeri2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri2.EndOffset = 0;
            this.btnGeri2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri2.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnGeri2.GradientEnabled = true;
            this.btnGeri2.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri2.Image")));
            this.btnGeri2.Location = new System.Drawing.Point(184, 241);
            this.btnGeri2.Name = "btnGeri2";
            this.btnGeri2.ProgressDefaultCaption = null;
            this.btnGeri2.ProgressShow = true;
            this.btnGeri2.RoundedCorner = true;
            this.btnGeri2.Size = new System.Drawing.Size(50, 69);
            this.btnGeri2.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri2.StartOffset = 0;
            this.btnGeri2.TabIndex = 71;
            this.btnGeri2.Text = "Geri";
            this.btnGeri2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGeri2.TransparentImage = true;
            this.btnGeri2.WithPressedEffect = false;
            // 
            // lblTabloAdi
            // 
            this.lblTabloAdi.Location = new System.Drawing.Point(6, 8);
            this.lblTabloAdi.Name = "lblTabloAdi";
            this.lblTabloAdi.Size = new System.Drawing.Size(219, 20);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Location = new System.Drawing.Point(184, 241);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(50, 69);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 70;
            this.btnGeri.Text = "Geri";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = false;
            // 
            // panMain
            // 
            this.panMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panMain.Controls.Add(this.panIslemler);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(240, 320);
            // 
            // frmDigerIslemler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmDigerIslemler";
            this.Tag = "1";
            this.Text = "frmDigerIslemler";
            this.Load += new System.EventHandler(this.frmDigerIslemler_Load);
            this.Activated += new System.EventHandler(this.frmDigerIslemler_Activated);
            this.panIslemler.ResumeLayout(false);
            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmDigerIslemler()
        {
            InitializeComponent();
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnVeriOnar_Click(object sender, EventArgs e)
        {
            // The "Cari Listesi" button is wired here; column names, widths and headers are
            // semicolon-separated lists matched by position.
            SrvLib.AlanAra("ACT", "ACTNAME;REMTOTAL;REMTYPENAME", "ACTNAME", "180;60;40", "Cari Adı;Bakiye;", "ACTNAME", "", false, true);
        }

        public void btnStokListesi_Click(object sender, EventArgs e)
        {
            SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO", "STOCKNAME", "40;180;40;40;30", "Stok No;Stok Adı;Bakiye;Birim;Depo", "STOCKNAME", "", false, true);
        }

        private void btnKonfigrasyon_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmSenkronizasyon frm = new frmSenkronizasyon())
                {
                    frm.SrvLib = this.SrvLib;
                    frm.ShowDialog();
                    frm.Dispose();
                    // Runs only after the configuration dialog has closed; any exception from the
                    // dialog or this call is shown in a message box instead of propagating.
                    this.SrvLib.HafizaTemizle();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void frmDigerIslemler_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
            // The stock-card button stays visible only when the setting reads exactly "Checked";
            // any other value hides it.
            this.btnStokKarti.Visible = SrvLib.XmlDegerAl("SYSTEM.XML", "STOKAC", "") == "Checked";
        }

        private void btnStokKarti_Click(object sender, EventArgs e)
        {
            using (frmStokKartiAc frm = new frmStokKartiAc())
            {
                frm.SrvLib = this.SrvLib;
                frm.ShowDialog();
            }
        }

        private void frmDigerIslemler_Activated(object sender, EventArgs e)
        {
            // Lockdown is reapplied on every activation using the form's Text as its title, and
            // any failure is ignored so activation continues.
            if (SrvLib.TamEkranWinMobile == "Checked")
            {
                try
                {
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch
                {
                }
            }
        }
	}
}
