/*
 * Borderless form with two text boxes, edtMiktar and edtFiyat, each with an icon button beside it
 * that calls SrvLib.SetTusTakimi for that box. The Tamam and Vazgeç buttons only set DialogResult,
 * which closes the form when it is shown with ShowDialog. The text boxes are public fields, so the
 * calling code can read them after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace dalreRex
{
	public class frmmiktarfiyat : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel3;
		public PrireRio.trxGradientObject btnGiris;
		private PrireRio.trxGradientObject btnGeri;
		private PrireRio.trxGradientObject klavye;
		public System.Windows.Forms.TextBox edtFiyat;
		public System.Windows.Forms.TextBox edtMiktar;
		private PrireRio.trxGradientObject trxGradientObject1;
		/// <summary>
		/// Must be assigned before the form loads, because the Load handler calls it with no null
		/// check and would throw otherwise.
		/// </summary>
		public lorvilioLib SrvLib;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmmiktarfiyat));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnGiris = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.panel2 = new System.Windows.Forms.Panel();
            this.edtFiyat = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 320);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnGiris);
            this.panel3.Controls.Add(this.btnGeri);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 249);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 71);
            // 
            // btnGiris
            // 
            this.btnGiris.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGiris.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGiris.Checked = false;
            this.btnGiris.CheckGroupNo = 0;
            this.btnGiris.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnGiris.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGiris.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGiris.EndOffset = 0;
            this.btnGiris.FillDirectionVertical = PrireRio.GradientFill.FillDirection.ForwardDiagonal;
            this.btnGiris.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGiris.GradientEnabled = true;
            this.btnGiris.Image = ((System.Drawing.Image)(resources.GetObject("btnGiris.Image")));
            this.btnGiris.Location = new System.Drawing.Point(127, 3);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.ProgressDefaultCaption = null;
            this.btnGiris.ProgressShow = true;
            this.btnGiris.RoundedCorner = true;
            this.btnGiris.Size = new System.Drawing.Size(51, 67);
            this.btnGiris.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGiris.StartOffset = 0;
            this.btnGiris.TabIndex = 11;
            this.btnGiris.Text = "Tamam";
            this.btnGiris.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGiris.TransparentImage = true;
            this.btnGiris.WithPressedEffect = true;
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.ForwardDiagonal;
            this.btnGeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(184, 3);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(51, 67);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 13;
            this.btnGeri.Text = "Vazgeç";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.trxGradientObject1);
            this.panel2.Controls.Add(this.edtFiyat);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 126);
            // 
            // edtFiyat
            // 
            this.edtFiyat.Dock = System.Windows.Forms.DockStyle.Top;
            this.edtFiyat.Location = new System.Drawing.Point(0, 93);
            this.edtFiyat.Name = "edtFiyat";
            this.edtFiyat.Size = new System.Drawing.Size(240, 23);
            this.edtFiyat.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 34);
            this.label2.Text = "Fiyat";
            // 
            // edtMiktar
            // 
            this.edtMiktar.Dock = System.Windows.Forms.DockStyle.Top;
            this.edtMiktar.Location = new System.Drawing.Point(0, 36);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(240, 23);
            this.edtMiktar.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 36);
            this.label1.Text = "Miktar";
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.Gray;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.ForwardDiagonal;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject1.Image")));
            this.trxGradientObject1.Location = new System.Drawing.Point(189, 60);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(46, 30);
            this.trxGradientObject1.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 76;
            this.trxGradientObject1.Text = null;
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = true;
            this.trxGradientObject1.Click += new System.EventHandler(this.trxGradientObject1_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.ForwardDiagonal;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(189, 3);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(46, 30);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 75;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.klavye_Click);
            // 
            // frmmiktarfiyat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmmiktarfiyat";
            this.Text = "frmmiktarfiyat";
            this.Load += new System.EventHandler(this.frmmiktarfiyat_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public frmmiktarfiyat()
		{
			InitializeComponent();
		}

		private void frmmiktarfiyat_Load(object sender, System.EventArgs e)
		{
			// The form is scaled first, then kept on top, and edtMiktar gets the first input.
			SrvLib.ScaleControl(this);
			this.TopMost = true;
			this.edtMiktar.Focus();
		}

		private void klavye_Click(object sender, System.EventArgs e)
		{
			// Targets edtMiktar, while trxGradientObject1 targets edtFiyat.
			SrvLib.SetTusTakimi(this,this.edtMiktar);
		}

		private void btnGiris_Click(object sender, System.EventArgs e)
		{
			// OK closes the dialog without checking what the boxes contain.
			this.DialogResult= DialogResult.OK;
		}

		private void btnGeri_Click(object sender, System.EventArgs e)
		{
			this.DialogResult= DialogResult.Cancel;
		}

		private void trxGradientObject1_Click(object sender, System.EventArgs e)
		{
			// Same call as klavye_Click, but for the lower text box.
			SrvLib.SetTusTakimi(this,this.edtFiyat);
		}
    }
}
