/*
 * Synchronises data between a local SQL Server Compact file (data\DalreRex.sdf under
 * SrvLib.ProgramPath) and the main server, through the shared lorvilioLib instance SrvLib. SrvLib
 * must be assigned before the form loads, because Load already uses it. Three buttons drive the
 * flows: send device records, a full receive that can rebuild the local database, and a receive of
 * changed data only. The receive flows copy the checkbox and cbZaman choices into
 * SrvLib.EntParamInfo before calling EntegrasyonGetServerInfo. Flows that reach their end set
 * SrvLib.Online to false and close SrvLib.dbGlobal.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace dalreRex
{
	public class frmSenkronizasyon : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private PrireRio.trxGradientObject btnCikis;
		private PrireRio.trxGradientObject btnGetVeri;
		private PrireRio.trxGradientObject btnSendVeri;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.CheckBox cbCari;
		private System.Windows.Forms.CheckBox cbStok;
		private PrireRio.trxGradientObject btnGuncelleme;
		private System.Windows.Forms.CheckBox cbCariHareket;
		private System.Windows.Forms.CheckBox cbStokHareket;
		private PrireRio.trxGradientObject btnAyarlar;
		private System.Windows.Forms.ComboBox cbZaman;
		private System.Windows.Forms.CheckBox cbDepoBakiye;
		private System.Windows.Forms.CheckBox cbkabultrans;
		public System.Windows.Forms.CheckBox cbNewData;
		public System.Windows.Forms.CheckBox cbgeneltanimlar;
		private System.Windows.Forms.Panel panel3;
		private PrireRio.trxGradientObject btngetveridegisen;

		/// <summary>
		/// Shared library instance that the creator must set before the form is shown, since Load
		/// and every handler dereference it.
		/// </summary>
		public lorvilioLib SrvLib;
		/// <summary>
		/// Settings dialog created once with the form and reused on each Ayarlar click instead of
		/// being rebuilt.
		/// </summary>
		public frmBaglantiAyarlari FRMBaglantiAyarlari = new frmBaglantiAyarlari();

		public frmSenkronizasyon()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The settings dialog belongs to this form, so it is disposed here along with the
			// designer components.
			if (disposing) FRMBaglantiAyarlari.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSenkronizasyon));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnGetVeri = new PrireRio.trxGradientObject();
			this.btngetveridegisen = new PrireRio.trxGradientObject();
			this.cbkabultrans = new System.Windows.Forms.CheckBox();
			this.cbgeneltanimlar = new System.Windows.Forms.CheckBox();
			this.cbDepoBakiye = new System.Windows.Forms.CheckBox();
			this.cbZaman = new System.Windows.Forms.ComboBox();
			this.cbNewData = new System.Windows.Forms.CheckBox();
			this.cbStokHareket = new System.Windows.Forms.CheckBox();
			this.cbCariHareket = new System.Windows.Forms.CheckBox();
			this.cbCari = new System.Windows.Forms.CheckBox();
			this.cbStok = new System.Windows.Forms.CheckBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnAyarlar = new PrireRio.trxGradientObject();
			this.btnCikis = new PrireRio.trxGradientObject();
			this.btnGuncelleme = new PrireRio.trxGradientObject();
			this.btnSendVeri = new PrireRio.trxGradientObject();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.btnSendVeri);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 320);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.panel2.Controls.Add(this.btnGetVeri);
			this.panel2.Controls.Add(this.btngetveridegisen);
			this.panel2.Controls.Add(this.cbkabultrans);
			this.panel2.Controls.Add(this.cbgeneltanimlar);
			this.panel2.Controls.Add(this.cbDepoBakiye);
			this.panel2.Controls.Add(this.cbZaman);
			this.panel2.Controls.Add(this.cbNewData);
			this.panel2.Controls.Add(this.cbStokHareket);
			this.panel2.Controls.Add(this.cbCariHareket);
			this.panel2.Controls.Add(this.cbCari);
			this.panel2.Controls.Add(this.cbStok);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 43);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 204);
			// 
			// btnGetVeri
			// 
			this.btnGetVeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnGetVeri.BorderColor = System.Drawing.Color.DimGray;
			this.btnGetVeri.Checked = false;
			this.btnGetVeri.CheckGroupNo = 0;
			this.btnGetVeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btnGetVeri.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGetVeri.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnGetVeri.EndColor = System.Drawing.Color.FromArgb(64, 0, 0);
			this.btnGetVeri.EndOffset = 0;
			this.btnGetVeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btnGetVeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btnGetVeri.ForeColor = System.Drawing.Color.White;
			this.btnGetVeri.GradientEnabled = true;
			this.btnGetVeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGetVeri.Image")));
			this.btnGetVeri.Location = new System.Drawing.Point(0, 130);
			this.btnGetVeri.Name = "btnGetVeri";
			this.btnGetVeri.ProgressDefaultCaption = null;
			this.btnGetVeri.ProgressShow = true;
			this.btnGetVeri.RoundedCorner = true;
			this.btnGetVeri.Size = new System.Drawing.Size(240, 37);
			this.btnGetVeri.StartColor = System.Drawing.Color.Maroon;
			this.btnGetVeri.StartOffset = 0;
			this.btnGetVeri.TabIndex = 25;
			this.btnGetVeri.Text = "Ana Makinadan Veri Al";
			this.btnGetVeri.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnGetVeri.TransparentImage = true;
			this.btnGetVeri.WithPressedEffect = true;
			this.btnGetVeri.Click += new System.EventHandler(this.btnGetVeri_Click);
			// 
			// btngetveridegisen
			// 
			this.btngetveridegisen.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btngetveridegisen.BorderColor = System.Drawing.Color.DimGray;
			this.btngetveridegisen.Checked = false;
			this.btngetveridegisen.CheckGroupNo = 0;
			this.btngetveridegisen.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btngetveridegisen.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btngetveridegisen.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btngetveridegisen.EndColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.btngetveridegisen.EndOffset = 0;
			this.btngetveridegisen.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btngetveridegisen.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btngetveridegisen.ForeColor = System.Drawing.Color.Yellow;
			this.btngetveridegisen.GradientEnabled = true;
			this.btngetveridegisen.Image = ((System.Drawing.Image)(resources.GetObject("btngetveridegisen.Image")));
			this.btngetveridegisen.Location = new System.Drawing.Point(0, 167);
			this.btngetveridegisen.Name = "btngetveridegisen";
			this.btngetveridegisen.ProgressDefaultCaption = null;
			this.btngetveridegisen.ProgressShow = true;
			this.btngetveridegisen.RoundedCorner = true;
			this.btngetveridegisen.Size = new System.Drawing.Size(240, 37);
			this.btngetveridegisen.StartColor = System.Drawing.Color.Blue;
			this.btngetveridegisen.StartOffset = 0;
			this.btngetveridegisen.TabIndex = 35;
			this.btngetveridegisen.Text = "Ana Makinadan Veri Al Değişen";
			this.btngetveridegisen.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.btngetveridegisen.TransparentImage = true;
			this.btngetveridegisen.WithPressedEffect = true;
			this.btngetveridegisen.Click += new System.EventHandler(this.btngetveridegisen_Click);
			// 
			// cbkabultrans
			// 
			this.cbkabultrans.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbkabultrans.ForeColor = System.Drawing.Color.Goldenrod;
			this.cbkabultrans.Location = new System.Drawing.Point(3, 70);
			this.cbkabultrans.Name = "cbkabultrans";
			this.cbkabultrans.Size = new System.Drawing.Size(211, 20);
			this.cbkabultrans.TabIndex = 34;
			this.cbkabultrans.Text = "Kabul Olmamış Transfer Fişlerini Al";
			// 
			// cbgeneltanimlar
			// 
			this.cbgeneltanimlar.Checked = true;
			this.cbgeneltanimlar.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbgeneltanimlar.Enabled = false;
			this.cbgeneltanimlar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbgeneltanimlar.ForeColor = System.Drawing.Color.Lime;
			this.cbgeneltanimlar.Location = new System.Drawing.Point(3, 52);
			this.cbgeneltanimlar.Name = "cbgeneltanimlar";
			this.cbgeneltanimlar.Size = new System.Drawing.Size(133, 20);
			this.cbgeneltanimlar.TabIndex = 33;
			this.cbgeneltanimlar.Text = "Genel Tanımları Al";
			// 
			// cbDepoBakiye
			// 
			this.cbDepoBakiye.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbDepoBakiye.ForeColor = System.Drawing.Color.White;
			this.cbDepoBakiye.Location = new System.Drawing.Point(3, 35);
			this.cbDepoBakiye.Name = "cbDepoBakiye";
			this.cbDepoBakiye.Size = new System.Drawing.Size(168, 20);
			this.cbDepoBakiye.TabIndex = 32;
			this.cbDepoBakiye.Text = "Depo Bakiyelerini Güncelle";
			// 
			// cbZaman
			// 
			this.cbZaman.Items.Add("Sadece Devir");
			this.cbZaman.Items.Add("Son Bir Hafta");
			this.cbZaman.Items.Add("Son Bir Ay");
			this.cbZaman.Items.Add("Son İki Ay");
			this.cbZaman.Items.Add("Son Üç Ay");
			this.cbZaman.Items.Add("Tümü");
			this.cbZaman.Location = new System.Drawing.Point(7, 89);
			this.cbZaman.Name = "cbZaman";
			this.cbZaman.Size = new System.Drawing.Size(209, 23);
			this.cbZaman.TabIndex = 31;
			// 
			// cbNewData
			// 
			this.cbNewData.Checked = true;
			this.cbNewData.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbNewData.Enabled = false;
			this.cbNewData.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbNewData.ForeColor = System.Drawing.Color.Red;
			this.cbNewData.Location = new System.Drawing.Point(3, 113);
			this.cbNewData.Name = "cbNewData";
			this.cbNewData.Size = new System.Drawing.Size(220, 20);
			this.cbNewData.TabIndex = 30;
			this.cbNewData.Text = "Yeni Veri Tabanını Oluştur";
			this.cbNewData.Click += new System.EventHandler(this.cbNewData_Click);
			// 
			// cbStokHareket
			// 
			this.cbStokHareket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbStokHareket.ForeColor = System.Drawing.Color.Yellow;
			this.cbStokHareket.Location = new System.Drawing.Point(3, 17);
			this.cbStokHareket.Name = "cbStokHareket";
			this.cbStokHareket.Size = new System.Drawing.Size(110, 20);
			this.cbStokHareket.TabIndex = 29;
			this.cbStokHareket.Text = "Stok Hareketleri";
			this.cbStokHareket.CheckStateChanged += new System.EventHandler(this.cbStokHareket_CheckStateChanged);
			// 
			// cbCariHareket
			// 
			this.cbCariHareket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbCariHareket.ForeColor = System.Drawing.Color.Yellow;
			this.cbCariHareket.Location = new System.Drawing.Point(119, 17);
			this.cbCariHareket.Name = "cbCariHareket";
			this.cbCariHareket.Size = new System.Drawing.Size(110, 20);
			this.cbCariHareket.TabIndex = 28;
			this.cbCariHareket.Text = "Cari Hareketleri";
			this.cbCariHareket.CheckStateChanged += new System.EventHandler(this.cbStokHareket_CheckStateChanged);
			// 
			// cbCari
			// 
			this.cbCari.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbCari.ForeColor = System.Drawing.Color.Cyan;
			this.cbCari.Location = new System.Drawing.Point(119, -1);
			this.cbCari.Name = "cbCari";
			this.cbCari.Size = new System.Drawing.Size(110, 20);
			this.cbCari.TabIndex = 27;
			this.cbCari.Text = "Cari bakiyeleri";
			// 
			// cbStok
			// 
			this.cbStok.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.cbStok.ForeColor = System.Drawing.Color.Cyan;
			this.cbStok.Location = new System.Drawing.Point(3, -1);
			this.cbStok.Name = "cbStok";
			this.cbStok.Size = new System.Drawing.Size(110, 20);
			this.cbStok.TabIndex = 26;
			this.cbStok.Text = "Stok bakiyeleri";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.Controls.Add(this.btnAyarlar);
			this.panel3.Controls.Add(this.btnCikis);
			this.panel3.Controls.Add(this.btnGuncelleme);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel3.Location = new System.Drawing.Point(0, 247);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 73);
			// 
			// btnAyarlar
			// 
			this.btnAyarlar.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnAyarlar.BorderColor = System.Drawing.Color.DimGray;
			this.btnAyarlar.Checked = false;
			this.btnAyarlar.CheckGroupNo = 0;
			this.btnAyarlar.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btnAyarlar.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnAyarlar.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnAyarlar.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnAyarlar.EndOffset = 0;
			this.btnAyarlar.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btnAyarlar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btnAyarlar.GradientEnabled = true;
			this.btnAyarlar.Image = ((System.Drawing.Image)(resources.GetObject("btnAyarlar.Image")));
			this.btnAyarlar.Location = new System.Drawing.Point(0, 0);
			this.btnAyarlar.Name = "btnAyarlar";
			this.btnAyarlar.ProgressDefaultCaption = "Ayarlar Açılıyor Lütfen Bekleyin...";
			this.btnAyarlar.ProgressShow = true;
			this.btnAyarlar.RoundedCorner = true;
			this.btnAyarlar.Size = new System.Drawing.Size(45, 73);
			this.btnAyarlar.StartColor = System.Drawing.Color.Gainsboro;
			this.btnAyarlar.StartOffset = 0;
			this.btnAyarlar.TabIndex = 30;
			this.btnAyarlar.Text = "Ayarlar";
			this.btnAyarlar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnAyarlar.TransparentImage = true;
			this.btnAyarlar.WithPressedEffect = true;
			this.btnAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
			// 
			// btnCikis
			// 
			this.btnCikis.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnCikis.BorderColor = System.Drawing.Color.DimGray;
			this.btnCikis.Checked = false;
			this.btnCikis.CheckGroupNo = 0;
			this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btnCikis.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnCikis.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCikis.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnCikis.EndOffset = 0;
			this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btnCikis.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btnCikis.GradientEnabled = true;
			this.btnCikis.Image = ((System.Drawing.Image)(resources.GetObject("btnCikis.Image")));
			this.btnCikis.Location = new System.Drawing.Point(190, 0);
			this.btnCikis.Name = "btnCikis";
			this.btnCikis.ProgressDefaultCaption = null;
			this.btnCikis.ProgressShow = false;
			this.btnCikis.RoundedCorner = true;
			this.btnCikis.Size = new System.Drawing.Size(50, 73);
			this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
			this.btnCikis.StartOffset = 0;
			this.btnCikis.TabIndex = 22;
			this.btnCikis.Text = "Kapat";
			this.btnCikis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCikis.TransparentImage = true;
			this.btnCikis.WithPressedEffect = true;
			this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
			// 
			// btnGuncelleme
			// 
			this.btnGuncelleme.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnGuncelleme.BorderColor = System.Drawing.Color.DimGray;
			this.btnGuncelleme.Checked = false;
			this.btnGuncelleme.CheckGroupNo = 0;
			this.btnGuncelleme.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btnGuncelleme.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnGuncelleme.EndColor = System.Drawing.Color.WhiteSmoke;
			this.btnGuncelleme.EndOffset = 0;
			this.btnGuncelleme.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btnGuncelleme.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btnGuncelleme.GradientEnabled = true;
			this.btnGuncelleme.Image = ((System.Drawing.Image)(resources.GetObject("btnGuncelleme.Image")));
			this.btnGuncelleme.Location = new System.Drawing.Point(55, 22);
			this.btnGuncelleme.Name = "btnGuncelleme";
			this.btnGuncelleme.ProgressDefaultCaption = null;
			this.btnGuncelleme.ProgressShow = true;
			this.btnGuncelleme.RoundedCorner = true;
			this.btnGuncelleme.Size = new System.Drawing.Size(58, 37);
			this.btnGuncelleme.StartColor = System.Drawing.Color.Gainsboro;
			this.btnGuncelleme.StartOffset = 0;
			this.btnGuncelleme.TabIndex = 28;
			this.btnGuncelleme.Text = "Programı\r\nİnternetten\r\nGüncelle";
			this.btnGuncelleme.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnGuncelleme.TransparentImage = true;
			this.btnGuncelleme.Visible = false;
			this.btnGuncelleme.WithPressedEffect = true;
			this.btnGuncelleme.Click += new System.EventHandler(this.btnGuncelleme_Click);
			// 
			// btnSendVeri
			// 
			this.btnSendVeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.btnSendVeri.BorderColor = System.Drawing.Color.DimGray;
			this.btnSendVeri.Checked = false;
			this.btnSendVeri.CheckGroupNo = 0;
			this.btnSendVeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
			this.btnSendVeri.DialogResult = System.Windows.Forms.DialogResult.None;
			this.btnSendVeri.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnSendVeri.EndColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnSendVeri.EndOffset = 0;
			this.btnSendVeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
			this.btnSendVeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
			this.btnSendVeri.ForeColor = System.Drawing.Color.White;
			this.btnSendVeri.GradientEnabled = true;
			this.btnSendVeri.Image = ((System.Drawing.Image)(resources.GetObject("btnSendVeri.Image")));
			this.btnSendVeri.Location = new System.Drawing.Point(0, 0);
			this.btnSendVeri.Name = "btnSendVeri";
			this.btnSendVeri.ProgressDefaultCaption = null;
			this.btnSendVeri.ProgressShow = true;
			this.btnSendVeri.RoundedCorner = true;
			this.btnSendVeri.Size = new System.Drawing.Size(240, 43);
			this.btnSendVeri.StartColor = System.Drawing.Color.Green;
			this.btnSendVeri.StartOffset = 0;
			this.btnSendVeri.TabIndex = 24;
			this.btnSendVeri.Text = "Ana Makinaya Veri Gönder";
			this.btnSendVeri.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.btnSendVeri.TransparentImage = true;
			this.btnSendVeri.WithPressedEffect = true;
			this.btnSendVeri.Click += new System.EventHandler(this.btnSendVeri_Click);
			// 
			// frmSenkronizasyon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 320);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSenkronizasyon";
			this.Tag = "1";
			this.Text = "frmSenkronizasyon";
			this.Load += new System.EventHandler(this.frmSenkronizasyon_Load);
			this.Activated += new System.EventHandler(this.frmSenkronizasyon_Activated);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private void btnCikis_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnSendVeri_Click(object sender, EventArgs e)
		{
			// With OnlineCalis set, the screen just closes and nothing is synchronised.
			if (SrvLib.OnlineCalis)
			{
				this.Close(); return;
			}
			// The result is read from SrvLib.Online after this call, not from a return value.
			SrvLib.Connectdb();
			if (!SrvLib.Online)
			{
				SrvLib.MsgUyar("Ana makine ile bağlantı kurulamıyor"); return;
			}

			// Sending needs the local database file, so without it the user is warned and nothing
			// is sent.
			if (!System.IO.File.Exists(SrvLib.ProgramPath + "data\\DalreRex.sdf"))
			{
				SrvLib.MsgUyar("Ana makinadan veri alınmamış"); return;
			}

			// The shared progress splash may have been disposed by earlier use, so a new one is
			// created before Parent is set.
			if (SrvLib.FRMProgress.IsDisposed)
			{
				SrvLib.FRMProgress = new PrireRio.trxSplash();
			}
			SrvLib.FRMProgress.Parent = this;
			// Lets queued UI messages run before the long send blocks the UI thread.
			Application.DoEvents();
			bool VTHatali = false;
			SrvLib.EntegrasyonSendRecordToServer(ref VTHatali, true, true);

			SrvLib.AktarilmisVerileriSil(3);

			// Marks the server connection as closed, closes it and hides the splash, whatever the
			// send returned.
			SrvLib.Online = false;
			SrvLib.dbGlobal.Close();
			SrvLib.FRMProgress.Hide();
		}

		private void frmSenkronizasyon_Load(object sender, EventArgs e)
		{
			// Scales the form, reloads system settings and pins the form to the top-left corner.
			SrvLib.ScaleControl(this);
			SrvLib.GetSystemIni();
			this.Left = 0; this.Top = 0;
			// The changed-data button is shown only when a local database already exists; this
			// check runs once, at load.
			btngetveridegisen.Visible = System.IO.File.Exists(SrvLib.ProgramPath + "data\\DalreRex.sdf");
		}

		private void btnOnar_Click(object sender, EventArgs e)
		{
		}

		private void btnGuncelleme_Click(object sender, EventArgs e)
		{
			// Starts the updater from the program folder, then exits the whole application.
			System.Diagnostics.Process.Start(SrvLib.ProgramPath + "FtpUpdateCe.exe", "");
			System.Windows.Forms.Application.Exit();
		}

		private void btnAyarlar_Click(object sender, EventArgs e)
		{
			// A non-empty TSIFRE value in SYSTEM.XML means settings are password-protected, and
			// frmSPass must return OK before the dialog opens.
			if (SrvLib.XmlDegerAl("SYSTEM.XML", "TSIFRE", "") != "")
			{
				frmSPass FRMSPass = new frmSPass();
				FRMSPass.SrvLib = SrvLib;
				
				if (FRMSPass.ShowDialog() == DialogResult.OK)
				{
					FRMBaglantiAyarlari.SrvLib = SrvLib;
					FRMBaglantiAyarlari.Init();
					FRMBaglantiAyarlari.ShowDialog();
					// Settings may have changed in the dialog, so they are reloaded after it
					// closes.
					SrvLib.GetSystemIni();
				}
				else
				{
					SrvLib.MsgUyar("Yanlış Şifre Girdiniz.", true);
				}
			}
			else
			{
				FRMBaglantiAyarlari.SrvLib = SrvLib;
				FRMBaglantiAyarlari.Init();
				FRMBaglantiAyarlari.ShowDialog();
				SrvLib.GetSystemIni();
			}		
		}

		/// <summary>
		/// Shared by both movement checkboxes: the period combo shows if either is checked, and
		/// every change resets it to index 0, "Sadece Devir".
		/// </summary>
		private void cbStokHareket_CheckStateChanged(object sender, EventArgs e)
		{
			cbZaman.Visible = (cbStokHareket.Checked || cbCariHareket.Checked);
			cbZaman.SelectedIndex = 0;
        }

		private void cbNewData_Click(object sender, EventArgs e)
		{
			// Keeps the general-definitions box equal to the new-database box; both start checked
			// and disabled.
			cbgeneltanimlar.Checked = cbNewData.Checked;
		}

		private void frmSenkronizasyon_Activated(object sender, EventArgs e)
		{
			// Only in full-screen mode is the lock released and reapplied with this form's text;
			// any exception is ignored.
			if (SrvLib.TamEkranWinMobile == "Checked")
			{
				try
				{
					StartLock.Unlockdown(); StartLock.Lockdown(this.Text);
				}
				catch
				{

				}
			}
		}

		private void btnGetVeri_Click(object sender, EventArgs e)
		{						
			if (SrvLib.OnlineCalis)
			{
				this.Close(); 
				return;
			}
			if (SrvLib.MsgSor("Veri Tabanı yeniden oluşturulacak. Bu İşlem uzun sürebilir. Eminmisiniz??"))
			{
				// When the sender is named "btnyeni", both rebuild boxes are forced on before the
				// flow continues.
				if (((PrireRio.trxGradientObject)sender).Name == "btnyeni")
				{
					cbgeneltanimlar.Checked = true;
					cbNewData.Checked = true;
				}
				SrvLib.HafizaTemizle();
				System.Diagnostics.Stopwatch t = new System.Diagnostics.Stopwatch();
				t.Start();

				if (cbNewData.Checked)
				{
					if (!SrvLib.MsgSor("Yeni Veritabanı Oluşacak,\nEminmisiniz?"))
					{
						return;
					}
				}

				SrvLib.Connectdb();
				if (!SrvLib.Online)
				{
					SrvLib.MsgUyar("Ana makine ile bağlantı kurulamıyor");
					return;
				}

				// Reads the server clock and sets the device time from it, but only if a row comes
				// back.
				using (DataTable dtDate = SrvLib.GetDataTable_("SELECT GETDATE() AS TARIH"))
				{
					if (SrvLib.KayitVarmi(dtDate))
					{
						SrvLib.MySetTime(SrvLib.StrToDateTime(dtDate.Rows[0]["TARIH"].ToString()));
					}
				}
            
				// Rebuild path: device records are first pushed to the server, and if that fails
				// the method returns before the local file is deleted.
				if (cbNewData.Checked)
				{
					if (SrvLib.FRMProgress.IsDisposed)
					{
						SrvLib.FRMProgress = new PrireRio.trxSplash();
					}
					SrvLib.FRMProgress.Parent = this;
					SrvLib.FRMProgress.BringToFront();
					SrvLib.ScaleControl(SrvLib.FRMProgress);
					SrvLib.FRMProgress.ShowMe();
					Application.DoEvents();

					if (System.IO.File.Exists(SrvLib.ProgramPath + "data\\DalreRex.sdf"))
					{
						bool VTHatali = false;
						if (!SrvLib.EntegrasyonSendRecordToServer(ref VTHatali, true,true))
						{
							SrvLib.Online = false;
							SrvLib.dbGlobal.Close(); SrvLib.FRMProgress.Hide();
							SrvLib.MsgUyar("Cihazdaki kayıtlar ana makineye gönderilemedi");
							return;
						}
					}
		
					SrvLib.Online = false;
					// The local connection is closed before the file is deleted below.
					SrvLib.dbGlobal.Close(); SrvLib.FRMProgress.Hide(); SrvLib.CeClosedb();

					if (System.IO.File.Exists(SrvLib.ProgramPath + "data\\DalreRex.sdf"))
					{
						System.IO.File.Delete(SrvLib.ProgramPath + "data\\DalreRex.sdf");
					}
				}
				// Opens the local connection for the receive, whether or not the file was just
				// deleted.
				SrvLib.CeConnectdb();
				
				#region sonrası
				
				// Maps the combo index in the order the items were added, e.g. index 2 "Son Bir
				// Ay" gives BirAy; with no selection (-1) it stays Devir.
				lorvilioLib.HareketZamanlari HZaman = lorvilioLib.HareketZamanlari.Devir;
				if (cbZaman.SelectedIndex == 0)
				{
					HZaman = lorvilioLib.HareketZamanlari.Devir;
				}
				else if (cbZaman.SelectedIndex == 1)
				{
					HZaman = lorvilioLib.HareketZamanlari.BirHafta;
				}
				else if (cbZaman.SelectedIndex == 2)
				{
					HZaman = lorvilioLib.HareketZamanlari.BirAy;
				}
				else if (cbZaman.SelectedIndex == 3)
				{
					HZaman = lorvilioLib.HareketZamanlari.Ikiay;
				}
				else if (cbZaman.SelectedIndex == 4)
				{
					HZaman = lorvilioLib.HareketZamanlari.UcAy;
				}
				else if (cbZaman.SelectedIndex == 5)
				{
					HZaman = lorvilioLib.HareketZamanlari.Tumu;
				}

				// Every receive option is written into the shared EntParamInfo object, which is
				// what EntegrasyonGetServerInfo is given.
				SrvLib.EntParamInfo.prnt = this;
				SrvLib.EntParamInfo.IslemSon = true;
				SrvLib.EntParamInfo.VCariBakiye = cbCari.Checked;
				SrvLib.EntParamInfo.VStokBakiye = cbStok.Checked;
				SrvLib.EntParamInfo.VStokHareket = cbStokHareket.Checked;
				SrvLib.EntParamInfo.VCariHareket = cbCariHareket.Checked;
				SrvLib.EntParamInfo.hz = HZaman;
				SrvLib.EntParamInfo.ShowProgress = true;
				SrvLib.EntParamInfo.VDepoBakiye = cbDepoBakiye.Checked;
				SrvLib.EntParamInfo.VGenelTanimlar = cbgeneltanimlar.Checked;
				SrvLib.EntParamInfo.RunThread = false;
				SrvLib.EntParamInfo.VKabulOlmamisTransfer = cbkabultrans.Checked;
				
				SrvLib.EntegrasyonGetServerInfo(SrvLib.EntParamInfo);
				SrvLib.Online = false;
				SrvLib.dbGlobal.Close();
				// After the receive, stock data is loaded for Vdepotid with the "SENKRON" tag, and
				// a price query runs with stock, grade and price type all 0.
				SrvLib.GetStockData("SENKRON", SrvLib.Vdepotid.ToString());
				SrvLib.CeGetDataTable("SELECT PRICE FROM STOCKPRICE WHERE " + SrvLib.CompanyWhere() + " AND STOCKID = 0 AND GRADEID = 0  AND STOCKPRICETYPEID = 0");
				// Elapsed time is shown in whole seconds through integer division, e.g. 2750 ms
				// shows "Süre :2 sn.".
				SrvLib.ShowMesaj(this, "Süre :" + (t.ElapsedMilliseconds / 1000).ToString() + " sn.", Color.Blue, true);
				t.Stop();
				
			#endregion
			}

    }

		private void btngetveridegisen_Click(object sender, EventArgs e)
		{
			if (SrvLib.OnlineCalis)
			{
				this.Close(); return;
			}
			// DegisenAl marks a changed-only receive and is cleared both on the connection-failure
			// return and at the end.
			SrvLib.DegisenAl = true;
			SrvLib.HafizaTemizle();
			System.Diagnostics.Stopwatch t = new System.Diagnostics.Stopwatch();
			t.Start();
			SrvLib.Connectdb();
			
			if (!SrvLib.Online)
			{
				SrvLib.DegisenAl = false;
				SrvLib.MsgUyar("Ana makine ile bağlantı kurulamıyor");
				return;
			}

			using (DataTable dtDate = SrvLib.GetDataTable_("SELECT GETDATE() AS TARIH"))
			{
				if (SrvLib.KayitVarmi(dtDate))
				{
					SrvLib.MySetTime(SrvLib.StrToDateTime(dtDate.Rows[0]["TARIH"].ToString()));
				}
			}

			// Unlike the full receive, this flow never deletes or recreates the local database.
			SrvLib.CeConnectdb();
	
			if (SrvLib.FRMProgress.IsDisposed)
			{
				SrvLib.FRMProgress = new PrireRio.trxSplash();
			}
			SrvLib.FRMProgress.Parent = this;
			SrvLib.FRMProgress.BringToFront();
			SrvLib.ScaleControl(SrvLib.FRMProgress);
			SrvLib.FRMProgress.ShowMe();
			Application.DoEvents();
			#region sonrası

			lorvilioLib.HareketZamanlari HZaman = lorvilioLib.HareketZamanlari.Devir;
			if (cbZaman.SelectedIndex == 0)
			{
				HZaman = lorvilioLib.HareketZamanlari.Devir;
			}
			else if (cbZaman.SelectedIndex == 1)
			{
				HZaman = lorvilioLib.HareketZamanlari.BirHafta;
			}
			else if (cbZaman.SelectedIndex == 2)
			{
				HZaman = lorvilioLib.HareketZamanlari.BirAy;
			}
			else if (cbZaman.SelectedIndex == 3)
			{
				HZaman = lorvilioLib.HareketZamanlari.Ikiay;
			}
			else if (cbZaman.SelectedIndex == 4)
			{
				HZaman = lorvilioLib.HareketZamanlari.UcAy;
			}
			else if (cbZaman.SelectedIndex == 5)
			{
				HZaman = lorvilioLib.HareketZamanlari.Tumu;
			}

			SrvLib.EntParamInfo.prnt = this;
			SrvLib.EntParamInfo.IslemSon = true;
			// Only general definitions follow a checkbox here; every other category is forced off,
			// while the cbZaman period still applies.
			SrvLib.EntParamInfo.VCariBakiye = false;
			SrvLib.EntParamInfo.VStokBakiye = false;
			SrvLib.EntParamInfo.VStokHareket = false;
			SrvLib.EntParamInfo.VCariHareket = false;
			SrvLib.EntParamInfo.hz = HZaman;
			SrvLib.EntParamInfo.ShowProgress = true;
			SrvLib.EntParamInfo.VDepoBakiye = false;
			SrvLib.EntParamInfo.VGenelTanimlar = cbgeneltanimlar.Checked;
			SrvLib.EntParamInfo.RunThread = false;
			SrvLib.EntParamInfo.VKabulOlmamisTransfer = false;
			SrvLib.EntegrasyonGetServerInfo(SrvLib.EntParamInfo);
			SrvLib.Online = false;
			SrvLib.dbGlobal.Close();

			SrvLib.ShowMesaj(this, "Süre :" + (t.ElapsedMilliseconds / 1000).ToString() + " sn.", Color.Blue, true);

			t.Stop();
			SrvLib.DegisenAl = false;
            #endregion
		}
	}
}
