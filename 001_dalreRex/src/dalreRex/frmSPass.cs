using System;
using System.Drawing;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Asks for the settings password; answers OK only when it equals SYSTEM.XML TSIFRE (written
    /// by frmBaglantiAyarlari), Cancel otherwise. The caller shows the wrong-password message.
    /// </summary>
    public class frmSPass : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private Label lblBaslik;
        private TextBox edtSifre;
        private PrireRio.trxGradientObject btnTamam;
        private PrireRio.trxGradientObject btnIptal;
        public lorvilioLib SrvLib;

        public frmSPass()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBaslik = new System.Windows.Forms.Label();
            this.edtSifre = new System.Windows.Forms.TextBox();
            this.btnTamam = new PrireRio.trxGradientObject();
            this.btnIptal = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblBaslik);
            this.panel1.Controls.Add(this.edtSifre);
            this.panel1.Controls.Add(this.btnTamam);
            this.panel1.Controls.Add(this.btnIptal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 320);
            // 
            // lblBaslik
            // 
            this.lblBaslik.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBaslik.ForeColor = System.Drawing.Color.Navy;
            this.lblBaslik.Location = new System.Drawing.Point(19, 60);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(200, 20);
            this.lblBaslik.Text = "Ayarlar Şifresi";
            // 
            // edtSifre
            // 
            this.edtSifre.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.edtSifre.Location = new System.Drawing.Point(19, 90);
            this.edtSifre.Name = "edtSifre";
            this.edtSifre.PasswordChar = '*';
            this.edtSifre.Size = new System.Drawing.Size(200, 32);
            this.edtSifre.TabIndex = 1;
            this.edtSifre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtSifre_KeyDown);
            // 
            // btnTamam
            // 
            this.btnTamam.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTamam.BorderColor = System.Drawing.Color.DimGray;
            this.btnTamam.Checked = false;
            this.btnTamam.CheckGroupNo = 0;
            this.btnTamam.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnTamam.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTamam.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnTamam.EndOffset = 0;
            this.btnTamam.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnTamam.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnTamam.ForeColor = System.Drawing.Color.Blue;
            this.btnTamam.GradientEnabled = true;
            this.btnTamam.Location = new System.Drawing.Point(19, 140);
            this.btnTamam.Name = "btnTamam";
            this.btnTamam.ProgressDefaultCaption = null;
            this.btnTamam.ProgressShow = false;
            this.btnTamam.RoundedCorner = true;
            this.btnTamam.Size = new System.Drawing.Size(95, 58);
            this.btnTamam.StartColor = System.Drawing.Color.Gainsboro;
            this.btnTamam.StartOffset = 0;
            this.btnTamam.TabIndex = 2;
            this.btnTamam.Text = "Tamam";
            this.btnTamam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTamam.TransparentImage = true;
            this.btnTamam.WithPressedEffect = true;
            this.btnTamam.Click += new System.EventHandler(this.btnTamam_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnIptal.BorderColor = System.Drawing.Color.DimGray;
            this.btnIptal.Checked = false;
            this.btnIptal.CheckGroupNo = 0;
            this.btnIptal.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIptal.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIptal.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnIptal.EndOffset = 0;
            this.btnIptal.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnIptal.Font = new System.Drawing.Font("Tahoma", 8F, FontStyle.Regular);
            this.btnIptal.ForeColor = System.Drawing.Color.Blue;
            this.btnIptal.GradientEnabled = true;
            this.btnIptal.Location = new System.Drawing.Point(124, 140);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.ProgressDefaultCaption = null;
            this.btnIptal.ProgressShow = false;
            this.btnIptal.RoundedCorner = true;
            this.btnIptal.Size = new System.Drawing.Size(95, 58);
            this.btnIptal.StartColor = System.Drawing.Color.Gainsboro;
            this.btnIptal.StartOffset = 0;
            this.btnIptal.TabIndex = 3;
            this.btnIptal.Text = "Vazgeç";
            this.btnIptal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnIptal.TransparentImage = true;
            this.btnIptal.WithPressedEffect = true;
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // frmSPass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSPass";
            this.Tag = "1";
            this.Text = "frmSPass";
            this.Load += new System.EventHandler(this.frmSPass_Load);
            this.Activated += new System.EventHandler(this.frmSPass_Activated);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void btnTamam_Click(object sender, EventArgs e)
        {
            if (edtSifre.Text == SrvLib.XmlDegerAl("SYSTEM.XML", "TSIFRE", ""))
                this.DialogResult = DialogResult.OK;
            else
                this.DialogResult = DialogResult.Cancel;
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void edtSifre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                btnTamam_Click(sender, e);
        }

        private void frmSPass_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.Left = 0;
            this.Top = 0;
            this.edtSifre.Focus();
        }

        private void frmSPass_Activated(object sender, EventArgs e)
        {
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
