/*
 * A configuration menu form whose two upper buttons sit under a caption and above a bottom close
 * button. The sync button opens a sync dialog that shares this form's SrvLib. While the
 * full-screen setting is on, every activation re-applies a lockdown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using PrireRio;


namespace dalreRex
{
	public class frmKonfigrasyon : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCaption;
		private System.ComponentModel.IContainer components;

		public PrireRio.trxGradientObject btnVeriIslemleri;
		public PrireRio.trxGradientObject btnSenkronizasyon;
		private PrireRio.trxGradientObject btnGeri;
		
		/// <summary>
		/// The caller must set this before the form loads, because Load and Activated use it
		/// without a null check.
		/// </summary>
		public lorvilioLib SrvLib;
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKonfigrasyon));
			this.lblCaption = new System.Windows.Forms.Label();
			this.btnVeriIslemleri = new PrireRio.trxGradientObject();
			this.btnSenkronizasyon = new PrireRio.trxGradientObject();
			this.btnGeri = new PrireRio.trxGradientObject();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.BackColor = System.Drawing.Color.SkyBlue;
			this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblCaption.ForeColor = System.Drawing.Color.Black;
			this.lblCaption.Location = new System.Drawing.Point(0, 0);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(240, 15);
			this.lblCaption.Text = "Konfigrasyon";
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnVeriIslemleri
			// 
			this.btnVeriIslemleri.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnVeriIslemleri.BorderColor = System.Drawing.Color.DimGray;
			this.btnVeriIslemleri.Checked = false;
			this.btnVeriIslemleri.CheckGroupNo = 0;
			this.btnVeriIslemleri.ControlType = PrireRio.trxGradientObject.ObjControlType.GradientButton;
			this.btnVeriIslemleri.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnVeriIslemleri.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnVeriIslemleri.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnVeriIslemleri.EndOffset = 0;
			this.btnVeriIslemleri.FillDirectionVertical = GradientFill.FillDirection.FromMiddle;
			this.btnVeriIslemleri.GradientEnabled = true;
			this.btnVeriIslemleri.Image = ((System.Drawing.Image)(resources.GetObject("btnVeriIslemleri.Image")));
			this.btnVeriIslemleri.Location = new System.Drawing.Point(0, 85);
			this.btnVeriIslemleri.Name = "btnVeriIslemleri";
			this.btnVeriIslemleri.ProgressDefaultCaption = null;
			this.btnVeriIslemleri.ProgressShow = true;
			this.btnVeriIslemleri.RoundedCorner = true;
			this.btnVeriIslemleri.Size = new System.Drawing.Size(240, 70);
			this.btnVeriIslemleri.StartColor = System.Drawing.Color.Gainsboro;
			this.btnVeriIslemleri.StartOffset = 0;
			this.btnVeriIslemleri.TabIndex = 23;
			this.btnVeriIslemleri.Text = "Veri\nİşlemleri";
			this.btnVeriIslemleri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnVeriIslemleri.TransparentImage = true;
			this.btnVeriIslemleri.WithPressedEffect = true;
			// 
			// btnSenkronizasyon
			// 
			this.btnSenkronizasyon.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnSenkronizasyon.BorderColor = System.Drawing.Color.DimGray;
			this.btnSenkronizasyon.Checked = false;
			this.btnSenkronizasyon.CheckGroupNo = 0;
			this.btnSenkronizasyon.ControlType = PrireRio.trxGradientObject.ObjControlType.GradientButton;
			this.btnSenkronizasyon.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSenkronizasyon.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnSenkronizasyon.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnSenkronizasyon.EndOffset = 0;
			this.btnSenkronizasyon.FillDirectionVertical = GradientFill.FillDirection.FromMiddle;
			this.btnSenkronizasyon.GradientEnabled = true;
			this.btnSenkronizasyon.Image = ((System.Drawing.Image)(resources.GetObject("btnSenkronizasyon.Image")));
			this.btnSenkronizasyon.Location = new System.Drawing.Point(0, 15);
			this.btnSenkronizasyon.Name = "btnSenkronizasyon";
			this.btnSenkronizasyon.ProgressDefaultCaption = null;
			this.btnSenkronizasyon.ProgressShow = true;
			this.btnSenkronizasyon.RoundedCorner = true;
			this.btnSenkronizasyon.Size = new System.Drawing.Size(240, 70);
			this.btnSenkronizasyon.StartColor = System.Drawing.Color.Gainsboro;
			this.btnSenkronizasyon.StartOffset = 0;
			this.btnSenkronizasyon.TabIndex = 22;
			this.btnSenkronizasyon.Text = "Veri\nAl/Ver";
			this.btnSenkronizasyon.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnSenkronizasyon.TransparentImage = true;
			this.btnSenkronizasyon.WithPressedEffect = true;
			this.btnSenkronizasyon.Click += new System.EventHandler(this.btnSenkronizasyon_Click);
			// 
			// btnGeri
			// 
			this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
			this.btnGeri.Checked = false;
			this.btnGeri.CheckGroupNo = 0;
			this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.GradientButton;
			this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGeri.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnGeri.EndOffset = 0;
			this.btnGeri.FillDirectionVertical = GradientFill.FillDirection.FromMiddle;
			this.btnGeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.btnGeri.GradientEnabled = true;
			this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
			this.btnGeri.Location = new System.Drawing.Point(0, 266);
			this.btnGeri.Name = "btnGeri";
			this.btnGeri.ProgressDefaultCaption = null;
			this.btnGeri.ProgressShow = true;
			this.btnGeri.RoundedCorner = true;
			this.btnGeri.Size = new System.Drawing.Size(240, 54);
			this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
			this.btnGeri.StartOffset = 0;
			this.btnGeri.TabIndex = 24;
			this.btnGeri.Text = "Kapat";
			this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnGeri.TransparentImage = true;
			this.btnGeri.WithPressedEffect = true;
			this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
			// 
			// frmKonfigrasyon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.btnVeriIslemleri);
			this.Controls.Add(this.btnSenkronizasyon);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.btnGeri);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmKonfigrasyon";
			this.Tag = "1";
			this.Text = "frmKonfigrasyon";
			this.Load += new System.EventHandler(this.frmKonfigrasyon_Load);
			this.Activated += new System.EventHandler(this.frmKonfigrasyon_Activated);
			this.ResumeLayout(false);

		}		
		#endregion
		
		
		public frmKonfigrasyon()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	
		public void btnSenkronizasyon_Click(object sender, EventArgs e)
		{
			try
			{
				using (frmSenkronizasyon f = new frmSenkronizasyon())
				{
					f.SrvLib = this.SrvLib;
					f.ShowDialog();
					// This runs after the dialog closes. Any exception from the dialog or this
					// call is shown in a message box instead of being thrown.
					SrvLib.HafizaTemizle();
				}
			}
			catch(Exception x)
			{
				MessageBox.Show(x.Message);
			}
		}
    
    
		private void btnGeri_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void frmKonfigrasyon_Load(object sender, EventArgs e)
		{
            SrvLib.ScaleControl(this);
		}
    
		
		private void frmKonfigrasyon_Activated(object sender, System.EventArgs e)
		{
			// Lockdown is enabled only by the exact string "Checked". Unlockdown runs first so
			// that Lockdown targets this form's title, and failures are ignored.
			if (SrvLib.TamEkranWinMobile == "Checked") 
			{
				try 
				{
					StartLock.Unlockdown();
					StartLock.Lockdown(this.Text);
				}
				catch{}
			}
		}
	}
}
