/*
 * Builds stock request slips. One side lists the slips stored for the depot picked in cbDepo, and
 * the other collects scanned lines in dtFisDetay before they are saved. Yeni starts a slip with
 * VStockReqId at 0, while Devam loads the lines of the selected slip and keeps its RECEIPTID. Each
 * Enter in the barcode box looks up the stock and then either adds the line at once or waits for a
 * quantity, merging repeat scans of the same barcode and stock into one line. Kaydet writes the
 * header and all lines in one transaction, replacing the old lines of an existing slip, then
 * refreshes the list and returns to it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace dalreRex
{
	/// <summary>
	/// Borderless form that holds both the slip list and the entry screen and switches between
	/// them, rather than opening a second form.
	/// </summary>
	public class frmtalepfisi : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        private PrireRio.trxGradientObject btnStokAra;
        private Label label5;
        private Panel pnlBaslik;
        private PrireRio.trxGradientObject btnKapat;
        private PrireRio.trxGradientObject btnYeniTalep;
        private PrireRio.trxGradientObject btnSayimDetay;
        private DataGrid grdTalepFisleri;
        private Panel panel3;
        private ComboBox cbDepo;
        private Label label2;
        private PictureBox pcKlavye;
        private Label label3;
        private TextBox edtQRem;
        private CheckBox cbTekOkut;
        private Panel panel2;
        private Label label4;
        private TextBox edtMiktar;
        private Label lblUrunAdi;
        private Label label1;
        private TextBox edtBarkod;
        private Label lblToplamMiktar;
        private Panel panel1;
        private Label lblBarkodSayisi;
        private PrireRio.trxGradientObject btnKaydet;
        private PrireRio.trxGradientObject btnGeri;
        private Panel pnlDetay;
        private DataGrid grdTalep;
        /// <summary>
        /// Public and never assigned in this class, so the caller must set it before the form
        /// loads: Load uses it on its first line.
        /// </summary>
        public lorvilioLib SrvLib;
		/// <summary>
		/// Zero means the entry screen is building a new slip. Any other value is the RECEIPTID of
		/// the slip being edited, and it decides between insert and update in btnKaydet_Click.
		/// </summary>
		public int VStockReqId = 0;
		/// <summary>
		/// Slips of the selected depot. btnSayimDetay_Click reads RECEIPTID from it at the list
		/// grid's current row index.
		/// </summary>
		public DataTable dtTalepFisi;
		/// <summary>
		/// Result of the last stock lookup, shared by the barcode and quantity handlers.
		/// </summary>
		public DataTable tmpData;
		public DataTable dtFisBaslik;
		/// <summary>
		/// Lines of the slip being edited. Its columns come from the schema-only query in Load or
		/// from the query in btnSayimDetay_Click.
		/// </summary>
		public DataTable dtFisDetay;
        private PrireRio.trxGradientObject klavye;
        private Panel pnlMain;
        private Panel panel4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Initialize...
        /// <summary>
        /// Layout: pnlBaslik (depot picker, slip list and the Yeni/Devam/Çıkış bar) sits inside
        /// pnlMain docked left, while pnlDetay, docked right, holds the scan row, the line grid and
        /// the Kaydet/Geri bar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmtalepfisi));
            this.btnStokAra = new PrireRio.trxGradientObject();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlBaslik = new System.Windows.Forms.Panel();
            this.grdTalepFisleri = new System.Windows.Forms.DataGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnYeniTalep = new PrireRio.trxGradientObject();
            this.btnKapat = new PrireRio.trxGradientObject();
            this.btnSayimDetay = new PrireRio.trxGradientObject();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pcKlavye = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.edtQRem = new System.Windows.Forms.TextBox();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.klavye = new PrireRio.trxGradientObject();
            this.label4 = new System.Windows.Forms.Label();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.lblUrunAdi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.lblToplamMiktar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBarkodSayisi = new System.Windows.Forms.Label();
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.pnlDetay = new System.Windows.Forms.Panel();
            this.grdTalep = new System.Windows.Forms.DataGrid();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBaslik.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlDetay.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = System.Drawing.Color.Silver;
            this.btnStokAra.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokAra.Checked = false;
            this.btnStokAra.CheckGroupNo = 0;
            this.btnStokAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnStokAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokAra.EndOffset = 0;
            this.btnStokAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnStokAra.GradientEnabled = true;
            this.btnStokAra.Location = new System.Drawing.Point(48, 2);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.ProgressDefaultCaption = null;
            this.btnStokAra.ProgressShow = true;
            this.btnStokAra.RoundedCorner = true;
            this.btnStokAra.Size = new System.Drawing.Size(28, 23);
            this.btnStokAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStokAra.StartOffset = 0;
            this.btnStokAra.TabIndex = 19;
            this.btnStokAra.Text = null;
            this.btnStokAra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnStokAra.TransparentImage = true;
            this.btnStokAra.WithPressedEffect = false;
            this.btnStokAra.Click += new System.EventHandler(this.btnStokAra_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(172, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 25);
            this.label5.Text = "Eldeki\r\nMiktar";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBaslik
            // 
            this.pnlBaslik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBaslik.Controls.Add(this.grdTalepFisleri);
            this.pnlBaslik.Controls.Add(this.panel4);
            this.pnlBaslik.Controls.Add(this.panel3);
            this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBaslik.Location = new System.Drawing.Point(0, 0);
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new System.Drawing.Size(240, 320);
            // 
            // grdTalepFisleri
            // 
            this.grdTalepFisleri.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdTalepFisleri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTalepFisleri.Location = new System.Drawing.Point(0, 34);
            this.grdTalepFisleri.Name = "grdTalepFisleri";
            this.grdTalepFisleri.RowHeadersVisible = false;
            this.grdTalepFisleri.Size = new System.Drawing.Size(240, 208);
            this.grdTalepFisleri.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnYeniTalep);
            this.panel4.Controls.Add(this.btnKapat);
            this.panel4.Controls.Add(this.btnSayimDetay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 242);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 78);
            // 
            // btnYeniTalep
            // 
            this.btnYeniTalep.BackColor = System.Drawing.Color.DarkBlue;
            this.btnYeniTalep.BorderColor = System.Drawing.Color.DimGray;
            this.btnYeniTalep.Checked = false;
            this.btnYeniTalep.CheckGroupNo = 0;
            this.btnYeniTalep.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnYeniTalep.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYeniTalep.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnYeniTalep.EndOffset = 0;
            this.btnYeniTalep.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnYeniTalep.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnYeniTalep.GradientEnabled = true;
            this.btnYeniTalep.Image = ((System.Drawing.Image)(resources.GetObject("btnYeniTalep.Image")));
            this.btnYeniTalep.Location = new System.Drawing.Point(0, 0);
            this.btnYeniTalep.Name = "btnYeniTalep";
            this.btnYeniTalep.ProgressDefaultCaption = null;
            this.btnYeniTalep.ProgressShow = true;
            this.btnYeniTalep.RoundedCorner = true;
            this.btnYeniTalep.Size = new System.Drawing.Size(50, 77);
            this.btnYeniTalep.StartColor = System.Drawing.Color.Gainsboro;
            this.btnYeniTalep.StartOffset = 0;
            this.btnYeniTalep.TabIndex = 9;
            this.btnYeniTalep.Text = "Yeni";
            this.btnYeniTalep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYeniTalep.TransparentImage = true;
            this.btnYeniTalep.WithPressedEffect = true;
            this.btnYeniTalep.Click += new System.EventHandler(this.btnYeniTalep_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.Color.DarkBlue;
            this.btnKapat.BorderColor = System.Drawing.Color.DimGray;
            this.btnKapat.Checked = false;
            this.btnKapat.CheckGroupNo = 0;
            this.btnKapat.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKapat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKapat.EndOffset = 0;
            this.btnKapat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnKapat.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.GradientEnabled = true;
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(183, 1);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.ProgressDefaultCaption = null;
            this.btnKapat.ProgressShow = true;
            this.btnKapat.RoundedCorner = true;
            this.btnKapat.Size = new System.Drawing.Size(50, 77);
            this.btnKapat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKapat.StartOffset = 0;
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = "Çıkış";
            this.btnKapat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnKapat.TransparentImage = true;
            this.btnKapat.WithPressedEffect = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnSayimDetay
            // 
            this.btnSayimDetay.BackColor = System.Drawing.Color.DarkBlue;
            this.btnSayimDetay.BorderColor = System.Drawing.Color.DimGray;
            this.btnSayimDetay.Checked = false;
            this.btnSayimDetay.CheckGroupNo = 0;
            this.btnSayimDetay.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnSayimDetay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSayimDetay.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSayimDetay.EndOffset = 0;
            this.btnSayimDetay.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnSayimDetay.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnSayimDetay.GradientEnabled = true;
            this.btnSayimDetay.Image = ((System.Drawing.Image)(resources.GetObject("btnSayimDetay.Image")));
            this.btnSayimDetay.Location = new System.Drawing.Point(56, 0);
            this.btnSayimDetay.Name = "btnSayimDetay";
            this.btnSayimDetay.ProgressDefaultCaption = null;
            this.btnSayimDetay.ProgressShow = true;
            this.btnSayimDetay.RoundedCorner = true;
            this.btnSayimDetay.Size = new System.Drawing.Size(50, 77);
            this.btnSayimDetay.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSayimDetay.StartOffset = 0;
            this.btnSayimDetay.TabIndex = 8;
            this.btnSayimDetay.Text = "Devam";
            this.btnSayimDetay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSayimDetay.TransparentImage = true;
            this.btnSayimDetay.WithPressedEffect = true;
            this.btnSayimDetay.Click += new System.EventHandler(this.btnSayimDetay_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.cbDepo);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 34);
            // 
            // cbDepo
            // 
            this.cbDepo.Location = new System.Drawing.Point(95, 6);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(139, 23);
            this.cbDepo.TabIndex = 3;
            this.cbDepo.SelectedValueChanged += new System.EventHandler(this.cbDepo_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(1, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 18);
            this.label2.Text = "Hangi Depodan";
            // 
            // pcKlavye
            // 
            this.pcKlavye.Image = ((System.Drawing.Image)(resources.GetObject("pcKlavye.Image")));
            this.pcKlavye.Location = new System.Drawing.Point(100, 1);
            this.pcKlavye.Name = "pcKlavye";
            this.pcKlavye.Size = new System.Drawing.Size(25, 25);
            this.pcKlavye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(214, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 14);
            this.label3.Text = "Tek";
            // 
            // edtQRem
            // 
            this.edtQRem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.edtQRem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtQRem.Location = new System.Drawing.Point(171, 26);
            this.edtQRem.Name = "edtQRem";
            this.edtQRem.Size = new System.Drawing.Size(44, 19);
            this.edtQRem.TabIndex = 13;
            this.edtQRem.Text = "1";
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Checked = true;
            this.cbTekOkut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTekOkut.Location = new System.Drawing.Point(215, 26);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.btnStokAra);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.edtQRem);
            this.panel2.Controls.Add(this.pcKlavye);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbTekOkut);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.lblUrunAdi);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 70);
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
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(78, 0);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(46, 25);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 28;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.klavye_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(125, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 14);
            this.label4.Text = "Miktar";
            // 
            // edtMiktar
            // 
            this.edtMiktar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtMiktar.Location = new System.Drawing.Point(126, 26);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(44, 19);
            this.edtMiktar.TabIndex = 5;
            this.edtMiktar.Text = "1";
            this.edtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyDown);
            this.edtMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyUp);
            // 
            // lblUrunAdi
            // 
            this.lblUrunAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUrunAdi.ForeColor = System.Drawing.Color.Red;
            this.lblUrunAdi.Location = new System.Drawing.Point(5, 49);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new System.Drawing.Size(229, 14);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.Text = "Barkod ";
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtBarkod.Location = new System.Drawing.Point(5, 26);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(120, 19);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // lblToplamMiktar
            // 
            this.lblToplamMiktar.ForeColor = System.Drawing.Color.DarkRed;
            this.lblToplamMiktar.Location = new System.Drawing.Point(135, 3);
            this.lblToplamMiktar.Name = "lblToplamMiktar";
            this.lblToplamMiktar.Size = new System.Drawing.Size(102, 14);
            this.lblToplamMiktar.Text = "Miktar :";
            this.lblToplamMiktar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblToplamMiktar);
            this.panel1.Controls.Add(this.lblBarkodSayisi);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 243);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 77);
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBarkodSayisi.Location = new System.Drawing.Point(6, 3);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new System.Drawing.Size(108, 14);
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.DarkBlue;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.Image")));
            this.btnKaydet.Location = new System.Drawing.Point(3, 20);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(101, 48);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.Color.DarkBlue;
            this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Normal;
            this.btnGeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(135, 20);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(100, 48);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 10;
            this.btnGeri.Text = "Geri";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // pnlDetay
            // 
            this.pnlDetay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDetay.Controls.Add(this.grdTalep);
            this.pnlDetay.Controls.Add(this.panel1);
            this.pnlDetay.Controls.Add(this.panel2);
            this.pnlDetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetay.Location = new System.Drawing.Point(1, 0);
            this.pnlDetay.Name = "pnlDetay";
            this.pnlDetay.Size = new System.Drawing.Size(240, 320);
            // 
            // grdTalep
            // 
            this.grdTalep.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdTalep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdTalep.Location = new System.Drawing.Point(0, 70);
            this.grdTalep.Name = "grdTalep";
            this.grdTalep.RowHeadersVisible = false;
            this.grdTalep.Size = new System.Drawing.Size(240, 173);
            this.grdTalep.TabIndex = 6;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBaslik);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 320);
            // 
            // frmtalepfisi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(241, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDetay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmtalepfisi";
            this.Text = "frmtalepfisi";
            this.Load += new System.EventHandler(this.frmtalepfisi_Load);
            this.Activated += new System.EventHandler(this.frmtalepfisi_Activated);
            this.pnlBaslik.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlDetay.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public frmtalepfisi()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Passes pnlDetay with pnlMain to PanelGoster, as btnGeri_Click does with pnlBaslik to go
        /// back. It then focuses the barcode box so the first scan lands there.
        /// </summary>
        void DetayAc()
		{
            try
            {
                SrvLib.PanelGoster(pnlDetay, pnlMain);
                edtBarkod.Focus();
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("DetayAc Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("DetayAc: " + ex.Message, ex);
            }
		}

        private void frmtalepfisi_Load(object sender, EventArgs e)
        {
            try
            {
                // Filling the combo and then setting SelectedIndex can raise SelectedValueChanged,
                // and that handler loads the slip list for the first depot.
                SrvLib.CeComboDoldur(cbDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");

                if (cbDepo.Items.Count > 0)
                {
                    cbDepo.SelectedIndex = 0;
                }

                // The condition 0 = 1 returns no rows, so this only gives dtFisDetay its columns,
                // with BARCODE as an empty string column, to bind an empty grid.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID, '' BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITY FROM STOCKREQITEM A, STOCK B WHERE 0 = 1");
                SrvLib.SetDataGrid(grdTalep, dtFisDetay);

                cbDepo.Focus();
                SrvLib.ScaleControl(this);
                // Remembered for klavye_Click, which passes this control to SetTusTakimi.
                SrvLib.ActiveControl = edtBarkod;
                this.Left = 0;
                this.Top = 0;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("frmTalep_Load: " + ex.Message, ex);
            }
        }

        private void btnYeniTalep_Click(object sender, EventArgs e)
        {
            try
            {
                // Resetting the id here makes the next save insert a new header, even after a slip
                // was opened with Devam.
                VStockReqId = 0;
                DetayAc();
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("btnYeni_Click Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnYeni_Click: " + ex.Message , ex);
            }
        }

        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    //BARKOD OKUTULDUGUNDA MIKTAR VE BARKOD DEGISTIRME
                    if (edtBarkod.Text.Length == 13 && SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1) // Miktarlı Barkod
                    {
                        // Quantity barcode: characters 7 to 11 hold the amount and the first 7
                        // identify the stock. For example, 2812345001500 with a divisor of 100
                        // gives 00150 / 100 = 1.5, and the barcode becomes 2812345.
                        edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) / SrvLib.StrToInt(SrvLib.MikBarBolen)).ToString();
                        edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                    }

                    // SelectedValue is dereferenced, so a depot must be selected before scanning.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());

                    lblUrunAdi.Text = "";
                    if (tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        edtBarkod.Text = "";
                        edtQRem.Text = "";
                        edtBarkod.Focus();
                        return;
                    }
                    else
                    {
                        // A lookup that returns a barcode replaces what was typed, such as a stock
                        // number, so lines are keyed by the real barcode.
                        if (tmpData.Rows[0]["BARCODE"].ToString() != "")
                        {
                            edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                        }

                        lblUrunAdi.Text = tmpData.Rows[0]["STOCKNAME"].ToString();
                        // The ### format prints a zero balance as an empty box and drops trailing
                        // zeros, so 12.50 shows as 12.5.
                        edtQRem.Text = SrvLib.StrToFloat(tmpData.Rows[0]["QREM"].ToString()).ToString("###.##");
                        
                        if (cbTekOkut.Checked)
                        {
                            // Passes the same Enter key event on, so the quantity handler adds the
                            // line at once with whatever is in edtMiktar, normally 1.
                            edtMiktar_KeyDown(sender, e);
                        }
                        else
                        {
                            // With single-scan off, the operator types a quantity and presses
                            // Enter in edtMiktar to add the line.
                            edtMiktar.Focus();
                            edtMiktar.SelectAll();
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown: " + ex.Message, ex);
            }
        }

        public void SetAltBilgi()
        {
            try
            {
                double Miktar = 0;

                // The counter shows rows, not scans. Repeat scans merge into one row, so three
                // scans of one item count as 1 with a quantity of 3.
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    Miktar = Miktar + SrvLib.StrToFloat(dtFisDetay.Rows[i]["QUANTITY"].ToString());
                }

                lblBarkodSayisi.Text = "Okutulan : " + dtFisDetay.Rows.Count.ToString();
                // The ### format rounds the total to a whole number and shows an empty string when
                // it is 0.
                lblToplamMiktar.Text = "Miktar : " + Miktar.ToString("###");
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("SetAltBilgi Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("SetAltBilgi: " + ex.Message, ex);
            }
        }

        private void edtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            try 
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The stock is looked up again, because this handler is also reached straight
                    // from Enter in edtMiktar and must not trust an earlier tmpData.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());

                    lblUrunAdi.Text = "";
                    if (tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");

                        return;
                    }
                    else
                    {
                        // Unlike the barcode handler, this copies BARCODE even when it is empty,
                        // and that value is what the duplicate search below compares.
                        edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                    }
                    // The last row with the same barcode and stock wins. Since the table is kept with at
                    // most one row per barcode and stock, that is the only match.
                    int Veridx = -1;

                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    {
                        if (dtFisDetay.Rows[i]["BARCODE"].ToString() == edtBarkod.Text && dtFisDetay.Rows[i]["STOCKID"].ToString() == tmpData.Rows[0]["STOCKID"].ToString())
                        {
                            Veridx = i;
                        }
                    }

                    DataRow dr;
                    if (Veridx > -1)
                    {
                        dr = dtFisDetay.Rows[Veridx];
                    }
                    else
                    {
                        dr = dtFisDetay.NewRow();
                    }
                    dr["BARCODE"] = edtBarkod.Text;
                    dr["STOCKID"] = tmpData.Rows[0]["STOCKID"].ToString();
                    dr["STOCKNAME"] = tmpData.Rows[0]["STOCKNAME"].ToString();
                    dr["DEPOTID"] = cbDepo.SelectedValue;
                    // Adds the new amount to what the line already holds. For example, a line at 2
                    // plus a quantity of 1.5 becomes 3.5.
                    dr["QUANTITY"] = SrvLib.StrToFloat(dr["QUANTITY"].ToString()) + SrvLib.StrToFloat(edtMiktar.Text);

                    if(Veridx == -1)
                    {
                        // Only a row made by NewRow is added. An existing row was changed in place
                        // and is already in the table.
                        dtFisDetay.Rows.Add(dr);
                    }

                    SrvLib.tblAcceptChanges(dtFisDetay);
                    // Moves the grid to the last row, which is the new line only when a row was
                    // appended. A merged line stays where it is.
                    SrvLib.GridSonSatiraGit(grdTalep, dtFisDetay.Rows.Count - 1, Color.Red, Color.White);

                    // After every added line, the whole line table is written to an XML file in
                    // the program folder, replacing the previous copy.
                    if (File.Exists(SrvLib.ProgramPath + "323LastDoc.xml"))
                        File.Delete(SrvLib.ProgramPath + "323LastDoc.xml");
                    dtFisDetay.WriteXml(SrvLib.ProgramPath + "323LastDoc.xml");

                    edtBarkod.Text = "";
                    // The quantity goes back to 1 for the next scan, which single-scan mode relies
                    // on.
                    edtMiktar.Text = "1";

                    SetAltBilgi();
                    edtBarkod.Focus();
                    SrvLib.HafizaTemizle();
                }
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown: " + ex.Message , ex);
            }
        }

        private void btnStokAra_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a stock search over STOCK and takes the value picked in it. Single quotes
                // are doubled on the next line because the value is pasted into the SQL text.
                string Aranan = SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO", "STOCKNAME", "40;180;40;40;30", "Stok No;Stok Adı;Bakiye;Birim;Depo", "STOCKNAME", "", false);
                string ArananSql = (Aranan ?? "").Replace("'", "''");
                using (DataTable dtTmp = SrvLib.CeGetDataTable("SELECT A.STOCKNO, B.BARCODE FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B " +
                    " ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                    " WHERE A.STOCKNAME = '" + ArananSql + "' AND A." + SrvLib.CompanyWhere()))
                {
                    // Only the first row is used, so for a stock with several barcodes the first
                    // barcode returned wins. Without one, the stock number is used and resolved by
                    // GetStockData.
                    if (SrvLib.KayitVarmi(dtTmp))
                    {
                        if (dtTmp.Rows[0]["BARCODE"].ToString() != "")
                        {
                            edtBarkod.Text = dtTmp.Rows[0]["BARCODE"].ToString();
                        }
                        else
                        {
                            edtBarkod.Text = dtTmp.Rows[0]["STOCKNO"].ToString();
                        }
                        KeyEventArgs evtK = new KeyEventArgs(Keys.Enter);
                        // Simulates Enter in the barcode box, so a picked stock follows the same
                        // path as a scan, including single-scan mode.
                        edtBarkod_KeyDown(edtBarkod, evtK);
                    }
                }
            }
            catch
            {
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSayimDetay_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtTalepFisi.Rows.Count == 0)
                {
                    SrvLib.MsgUyar("Devam edilecek Sayım Fişi yok.");
                    return;
                }
                // The current row index is used directly as a row index into dtTalepFisi, which
                // holds while the grid shows the table in its own order.
                if (grdTalepFisleri.CurrentRowIndex == -1)
                {
                    SrvLib.MsgUyar("Talep Fişi Seçiniz.");
                    return;
                }

                VStockReqId = SrvLib.StrToInt(dtTalepFisi.Rows[grdTalepFisleri.CurrentRowIndex]["RECEIPTID"].ToString());
                // The outer join with STOCKBARCODES keeps lines whose stock has no barcode,
                // and gives one row per line when a stock has several.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID,C.BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITY " +
                    "FROM STOCKREQITEM A LEFT OUTER JOIN (SELECT COMPANYID, STOCKID, MIN(BARCODE) AS BARCODE FROM STOCKBARCODES GROUP BY COMPANYID, STOCKID) C ON A.STOCKID=C.STOCKID AND A.COMPANYID=C.COMPANYID, STOCK B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                    "AND A.COMPANYID = " + SrvLib.Companyid + " AND A.RECEIPTID = " + VStockReqId);
                SrvLib.SetDataGrid(grdTalep, dtFisDetay);
                // The totals are refreshed before the panel switch so the footer matches the
                // loaded lines.
                SetAltBilgi();

                DetayAc();
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("btnDuzelt_Click Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnDuzelt_Click: " + ex.Message , ex);
            }
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation only when lines exist. Answering no keeps the entry screen
                // and its lines.
                if (dtFisDetay.Rows.Count > 0)
                    if (!SrvLib.MsgSor("Kayıt Yapmadınız. Eminmisiniz"))
                        return;

                // Clears the lines but leaves VStockReqId as it is. Yeni sets it back to 0, while
                // Devam overwrites it.
                dtFisDetay.Rows.Clear();
                SrvLib.PanelGoster(pnlBaslik, pnlMain);
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("btnGeri_Click Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnGeri_Click: " + ex.Message , ex);
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // An empty slip is not saved at all, so no header is written without lines.
            if (dtFisDetay.Rows.Count == 0)
                return;
            bool Yeni = false;
            try
            {
                SrvLib.CeBeginTransaction();
                ArrayList alParams = new ArrayList();
                if (VStockReqId == 0)
                {
                    Yeni = true;
                    // If the transaction rolls back, VStockReqId is set back to 0, so a retry
                    // inserts the header again.
                    VStockReqId = SrvLib.CeGetTableMaxValue("STOCKREQ", "RECEIPTID");
                }

                SrvLib.CeAddParams(alParams, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(alParams, "CPERIODID", SrvLib.Cperiodid);
                SrvLib.CeAddParams(alParams, "TRANSTYPE", "0");
                SrvLib.CeAddParams(alParams, "STATUS", "2");
                SrvLib.CeAddParams(alParams, "RECEIPTTYPE", "254");
                SrvLib.CeAddParams(alParams, "EMPLOYEEID", SrvLib.EmployeeId);
                SrvLib.CeAddParams(alParams, "RECEIPTID", VStockReqId);
                // A fresh receipt number is requested on every save, so an edited slip gets a new
                // RECEIPTNO as well.
                SrvLib.CeAddParams(alParams, "RECEIPTNO", SrvLib.GetFisNoXml("315", true).ToString());
                SrvLib.CeAddParams(alParams, "TRANSDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(alParams, "DEPOTID", cbDepo.SelectedValue);
                SrvLib.CeAddParams(alParams, "DEPOTIDREQ", SrvLib.UserDepotId);
                SrvLib.CeAddParams(alParams, "DESCRIPTION", "Şube '" + SrvLib.SubeNo + "' Talep Fişi");

                if (Yeni)
                {
                    SrvLib.CeInsertTable("STOCKREQ", alParams);
                }
                else
                {
                    SrvLib.CeUpdateTable("STOCKREQ", alParams, "COMPANYID = " + SrvLib.Companyid + " AND RECEIPTID = " + VStockReqId);
                    // An existing slip keeps its header row, but all of its lines are deleted and
                    // written again below from dtFisDetay.
                    SrvLib.CeRunCommand("DELETE STOCKREQITEM WHERE COMPANYID = " + SrvLib.Companyid + " AND RECEIPTID = " + VStockReqId, null);
                }
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    alParams.Clear();
                    SrvLib.CeAddParams(alParams, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(alParams, "CPERIODID", SrvLib.Cperiodid);
                    SrvLib.CeAddParams(alParams, "STATUS", "2");
                    SrvLib.CeAddParams(alParams, "RECEIPTID", VStockReqId);
                    // Line numbers follow the table order and start at 0.
                    SrvLib.CeAddParams(alParams, "ITEMNO", i);
                    SrvLib.CeAddParams(alParams, "STOCKID", dtFisDetay.Rows[i]["STOCKID"].ToString());
                    // Each line takes the depot currently selected in cbDepo, not the DEPOTID
                    // stored on the row.
                    SrvLib.CeAddParams(alParams, "DEPOTID", cbDepo.SelectedValue);
                    SrvLib.CeAddParams(alParams, "DEPOTIDREQ", SrvLib.UserDepotId);
                    SrvLib.CeAddParams(alParams, "QUANTITY", dtFisDetay.Rows[i]["QUANTITY"].ToString());
                    SrvLib.CeInsertTable("STOCKREQITEM", alParams);
                }
                SrvLib.CeCommitTransaction();
                // Clearing before btnGeri_Click leaves no rows, so going back skips the
                // unsaved-changes question.
                dtFisDetay.Clear();
                SrvLib.EvrakSendServer(this, "STOCKREQ", "Talep Fişleri");
                // Reloads the slip list so a new slip shows up when the list comes back.
                cbDepo_SelectedValueChanged(sender, e);
                btnGeri_Click(sender, e);
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("btnKaydet_Click Sql : " + ex.Message , ex);
                // Any failure after the transaction begins undoes the header and all line writes
                // together. The form keeps its lines so the operator can save again.
                SrvLib.CeRollBackTransaction();
                if (Yeni)
                    VStockReqId = 0;
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("btnKaydet_Click: " + ex.Message , ex);
                SrvLib.CeRollBackTransaction();
                if (Yeni)
                    VStockReqId = 0;
            }
        }

        private void cbDepo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The old rows are cleared first, so the list is empty if the reload below fails.
                if (dtTalepFisi != null)
                    dtTalepFisi.Rows.Clear();
                if (cbDepo.Items.Count > 0)
                {
                    // This handler also runs during Load and after every save, besides when the
                    // operator changes the depot.
                    dtTalepFisi = SrvLib.CeGetDataTable(
                        "SELECT RECEIPTID, TRANSDATE, DESCRIPTION FROM STOCKREQ WHERE COMPANYID = " + SrvLib.Companyid + " AND DEPOTID = " + cbDepo.SelectedValue);

                    SrvLib.SetDataGrid(grdTalepFisleri, dtTalepFisi);
                }
            }
            catch (SqlException ex)
            {
                SrvLib.WriteLog("cbDepo_SelectedValueChanged Sql : " + ex.Message , ex);
            }
            catch (Exception ex)
            {
                SrvLib.WriteLog("cbDepo_SelectedValueChanged: " + ex.Message , ex);
            }

        }

        private void klavye_Click(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
        }

        private void frmtalepfisi_Activated(object sender, EventArgs e)
        {
            // The lock is only applied when the full-screen setting holds the text Checked. It is
            // released and applied again on each activation with this form's title, and any
            // failure is ignored.
            if (SrvLib.TamEkranWinMobile == "Checked")
                try
                {
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch { }
        }

        private void edtMiktar_KeyUp(object sender, KeyEventArgs e)
        {
            // A '*' typed in the quantity box becomes a decimal point, and the caret moves to the
            // end so typing continues after it.
            if (edtMiktar.Text.IndexOf('*') != -1)
            {
                edtMiktar.Text = edtMiktar.Text.Replace('*', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }
            
        }
	}
}
