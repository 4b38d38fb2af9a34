using System.Drawing;
using System.Windows.Forms;
using System;

namespace bralaFen
{
    partial class frmUyari
    {
        public bool TekTus;
     
 
        public lorvilioLib SrvLib;
        
        

        private void btnEvet_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnHayir_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void ButonAyarla()
        {
            if (TekTus)
            {
                btnEvet.Visible = false;
                
            }
        }

        private void frmUyari_Load(object sender, System.EventArgs e)
        {
        }

        public frmUyari()
        {
            InitializeComponent();
        }


        private void frmUyari_Activated(object sender, System.EventArgs e)
        {
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
        public System.Windows.Forms.Label lblSorUyar;
        public Panel pnlSor;
        public PrireRio.trxGradientObject btnEvet;
        public PrireRio.trxGradientObject btnHayir;
        private Panel panel1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSor = new System.Windows.Forms.Panel();
            this.lblSorUyar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEvet = new PrireRio.trxGradientObject();
            this.btnHayir = new PrireRio.trxGradientObject();
            this.pnlSor.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSor
            // 
            this.pnlSor.BackColor = System.Drawing.Color.Red;
            this.pnlSor.Controls.Add(this.panel1);
            this.pnlSor.Controls.Add(this.lblSorUyar);
            this.pnlSor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSor.Location = new System.Drawing.Point(0, 0);
            this.pnlSor.Name = "pnlSor";
            this.pnlSor.Size = new System.Drawing.Size(240, 320);
            // 
            // lblSorUyar
            // 
            this.lblSorUyar.BackColor = System.Drawing.Color.Red;
            this.lblSorUyar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSorUyar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblSorUyar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblSorUyar.Location = new System.Drawing.Point(0, 0);
            this.lblSorUyar.Name = "lblSorUyar";
            this.lblSorUyar.Size = new System.Drawing.Size(240, 320);
            this.lblSorUyar.Text = "İşlem Yapılıyor. Lütfen Bekleyiniz...";
            this.lblSorUyar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Controls.Add(this.btnEvet);
            this.panel1.Controls.Add(this.btnHayir);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 242);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 78);
            // 
            // btnEvet
            // 
            this.btnEvet.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.btnEvet.BackColor = System.Drawing.Color.Gainsboro;
            this.btnEvet.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnEvet.Checked = false;
            this.btnEvet.CheckGroupNo = 0;
            this.btnEvet.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnEvet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEvet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEvet.EndOffset = 0;
            this.btnEvet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.btnEvet.GradientEnabled = true;
            this.btnEvet.Location = new System.Drawing.Point(0, 0);
            this.btnEvet.Name = "btnEvet";
            this.btnEvet.ProgressDefaultCaption = null;
            this.btnEvet.ProgressShow = false;
            this.btnEvet.RoundedCorner = true;
            this.btnEvet.Size = new System.Drawing.Size(112, 78);
            this.btnEvet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnEvet.StartOffset = 0;
            this.btnEvet.TabIndex = 17;
            this.btnEvet.Text = "E V E T";
            this.btnEvet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEvet.TransparentImage = true;
            this.btnEvet.WithPressedEffect = true;
            this.btnEvet.Click += new System.EventHandler(this.btnEvet_Click);
            // 
            // btnHayir
            // 
            this.btnHayir.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHayir.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.btnHayir.BackColor = System.Drawing.Color.Gainsboro;
            this.btnHayir.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnHayir.Checked = false;
            this.btnHayir.CheckGroupNo = 0;
            this.btnHayir.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnHayir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHayir.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnHayir.EndOffset = 0;
            this.btnHayir.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.btnHayir.GradientEnabled = true;
            this.btnHayir.Location = new System.Drawing.Point(127, 0);
            this.btnHayir.Name = "btnHayir";
            this.btnHayir.ProgressDefaultCaption = null;
            this.btnHayir.ProgressShow = false;
            this.btnHayir.RoundedCorner = true;
            this.btnHayir.Size = new System.Drawing.Size(113, 78);
            this.btnHayir.StartColor = System.Drawing.Color.Gainsboro;
            this.btnHayir.StartOffset = 0;
            this.btnHayir.TabIndex = 18;
            this.btnHayir.Text = "H A Y I R";
            this.btnHayir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnHayir.TransparentImage = true;
            this.btnHayir.WithPressedEffect = true;
            this.btnHayir.Click += new System.EventHandler(this.btnHayir_Click);
            // 
            // frmUyari
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUyari";
            this.Tag = "1";
            this.Text = "Uyari";
            this.Load += new System.EventHandler(this.frmUyari_Load);
            this.Activated += new System.EventHandler(this.frmUyari_Activated);
            this.pnlSor.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
