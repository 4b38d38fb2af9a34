using System.Drawing;
using System.Windows.Forms;
using System;

namespace dalreRex
{
    partial class frmKamera
    {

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

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKamera));
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.btnVazgec = new PrireRio.trxGradientObject();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.img1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.imgSon = new System.Windows.Forms.PictureBox();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Location = new System.Drawing.Point(141, 0);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(49, 68);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 7;
            this.btnKaydet.Text = "Resim Çek";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            // 
            // btnVazgec
            // 
            this.btnVazgec.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnVazgec.BorderColor = System.Drawing.Color.DimGray;
            this.btnVazgec.Checked = false;
            this.btnVazgec.CheckGroupNo = 0;
            this.btnVazgec.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnVazgec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnVazgec.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnVazgec.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnVazgec.EndOffset = 0;
            this.btnVazgec.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.btnVazgec.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnVazgec.GradientEnabled = true;
            this.btnVazgec.Location = new System.Drawing.Point(190, 0);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.ProgressDefaultCaption = null;
            this.btnVazgec.ProgressShow = true;
            this.btnVazgec.RoundedCorner = true;
            this.btnVazgec.Size = new System.Drawing.Size(50, 68);
            this.btnVazgec.StartColor = System.Drawing.Color.Gainsboro;
            this.btnVazgec.StartOffset = 0;
            this.btnVazgec.TabIndex = 8;
            this.btnVazgec.Text = "Kapat";
            this.btnVazgec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnVazgec.TransparentImage = true;
            this.btnVazgec.WithPressedEffect = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 320);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.img1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 274);
            // 
            // img1
            // 
            this.img1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.img1.Location = new System.Drawing.Point(0, 0);
            this.img1.Name = "img1";
            this.img1.Size = new System.Drawing.Size(240, 274);
            this.img1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.imgSon);
            this.panel3.Controls.Add(this.trxGradientObject1);
            this.panel3.Controls.Add(this.trxGradientObject2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 274);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 46);
            // 
            // imgSon
            // 
            this.imgSon.Location = new System.Drawing.Point(15, 4);
            this.imgSon.Name = "imgSon";
            this.imgSon.Size = new System.Drawing.Size(40, 38);
            this.imgSon.Visible = false;
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.DimGray;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.Dock = System.Windows.Forms.DockStyle.Right;
            this.trxGradientObject1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject1.Image")));
            this.trxGradientObject1.Location = new System.Drawing.Point(141, 0);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(49, 46);
            this.trxGradientObject1.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 9;
            this.trxGradientObject1.Text = null;
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = true;
            this.trxGradientObject1.Click += new System.EventHandler(trxGradientObject1_Click);
            // 
            // trxGradientObject2
            // 
            this.trxGradientObject2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject2.BorderColor = System.Drawing.Color.DimGray;
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.Dock = System.Windows.Forms.DockStyle.Right;
            this.trxGradientObject2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.VerticalWest;
            this.trxGradientObject2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject2.Image")));
            this.trxGradientObject2.Location = new System.Drawing.Point(190, 0);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressDefaultCaption = null;
            this.trxGradientObject2.ProgressShow = true;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(50, 46);
            this.trxGradientObject2.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 10;
            this.trxGradientObject2.Text = null;
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = true;
            this.trxGradientObject2.Click += new System.EventHandler(trxGradientObject2_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnVazgec);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 252);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 68);
            // 
            // frmKamera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmKamera";
            this.Text = "frmKamera";
            this.Load += new System.EventHandler(this.frmKamera_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmKamera_Closing);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private PrireRio.trxGradientObject btnKaydet;
        private PrireRio.trxGradientObject btnVazgec;
        private Panel panel2;
        private Panel panel1;
        private Panel panel4;
        private Panel panel3;
        private PrireRio.trxGradientObject trxGradientObject1;
        private PrireRio.trxGradientObject trxGradientObject2;
        public PictureBox imgSon;
        public PictureBox img1;
        
    }
}
