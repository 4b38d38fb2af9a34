/*
 * Runs a stock count for one depot: the user picks a depot, sees its unapproved counts, then
 * starts a new count or resumes one and scans 16-character barcodes. Each barcode is split into a
 * source code, a document id and an item number, looked up in stock movement or package tables,
 * and turned into lines in dtFisDetay through SayimSatirEkle. VStockCountId tells the list panel
 * and the detail panel which count is open, with 0 meaning a new one. btnKaydet_Click writes the
 * header, lines and barcodes in one transaction. SrvLib must be assigned before the form loads,
 * because every handler calls it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PrireRio;

namespace dalreRex
{
    public class frmSayimOnline : Form
    {
        private IContainer components;
        /// <summary>
        /// Must be set by the caller before Load runs; every query, message, log entry and panel
        /// switch on this form goes through it.
        /// </summary>
        public lorvilioLib SrvLib;

        private Panel panel3;
        private Label label2;
        private Label label1;
        private trxGradientObject btnDevam;
        private Label label6;
        private TextBox edtCariNo;
        private trxGradientObject btnCariAdiAra;
        private Label label5;
        private trxGradientObject btnCariNoAra;
        private Label label3;
        private Panel pnlDetay;
        private Panel panel1;
        private Label lblToplamMiktar;
        private Label lblBarkodSayisi;
        private trxGradientObject btnKaydet;
        private trxGradientObject btnGeri;
        private Panel panel2;
        private Label label4;
        private TextBox edtQRem;
        private PictureBox pcKlavye;
        private Label label7;
        private CheckBox cbTekOkut;
        private Label label8;
        private TextBox edtMiktar;
        private Label lblUrunAdi;
        private Label label9;
        private TextBox edtBarkod;
        private Panel pnlBaslik;
        private trxGradientObject btnKapat;
        private trxGradientObject btnYeniSayim;
        private trxGradientObject btnSayimDetay;
        private DataGrid grdSayimFisleri;
        private Panel panel4;
        private Label label10;
        private ComboBox cbDepo;
        private Label label11;
        private Label label12;
        private DataGrid grdSayimOnline;
        private trxGradientObject btnStokAra;

        /// <summary>
        /// Id of the count being edited in the detail panel. A value of 0 means the count is new,
        /// so btnKaydet_Click inserts a header rather than updating one.
        /// </summary>
        public int VStockCountId;
        /// <summary>
        /// Unapproved counts for the selected depot, shown in grdSayimFisleri; btnSayimDetay_Click
        /// reads it by the grid's row index, so the two are expected to stay in the same order.
        /// </summary>
        public DataTable dtFisBaslik;
        /// <summary>
        /// Working lines of the open count; it is built from STOCKCOUNTITEM columns so each row can
        /// be written back field by field on save.
        /// </summary>
        public DataTable dtFisDetay;
        private Panel pnlMain;

        public frmSayimOnline()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two halves of 240 pixels each: pnlMain on the left holds pnlBaslik (depot combo,
        /// open counts grid, new, resume and close buttons), and pnlDetay on the right holds
        /// barcode entry, the line grid and the save and back buttons. All event handlers are wired
        /// here, Load included.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSayimOnline));
            this.panel3 = new Panel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.btnDevam = new trxGradientObject();
            this.label6 = new Label();
            this.edtCariNo = new TextBox();
            this.btnCariAdiAra = new trxGradientObject();
            this.label5 = new Label();
            this.btnCariNoAra = new trxGradientObject();
            this.pnlDetay = new Panel();
            this.grdSayimOnline = new DataGrid();
            this.panel1 = new Panel();
            this.lblToplamMiktar = new Label();
            this.lblBarkodSayisi = new Label();
            this.btnKaydet = new trxGradientObject();
            this.btnGeri = new trxGradientObject();
            this.panel2 = new Panel();
            this.btnStokAra = new trxGradientObject();
            this.label4 = new Label();
            this.edtQRem = new TextBox();
            this.pcKlavye = new PictureBox();
            this.label7 = new Label();
            this.cbTekOkut = new CheckBox();
            this.label8 = new Label();
            this.edtMiktar = new TextBox();
            this.lblUrunAdi = new Label();
            this.label9 = new Label();
            this.edtBarkod = new TextBox();
            this.pnlBaslik = new Panel();
            this.btnKapat = new trxGradientObject();
            this.btnYeniSayim = new trxGradientObject();
            this.btnSayimDetay = new trxGradientObject();
            this.grdSayimFisleri = new DataGrid();
            this.panel4 = new Panel();
            this.label10 = new Label();
            this.cbDepo = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.pnlMain = new Panel();
            this.panel3.SuspendLayout();
            this.pnlDetay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBaslik.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.WhiteSmoke;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(240, 66);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Navy;
            this.label3.Dock = DockStyle.Bottom;
            this.label3.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label3.ForeColor = SystemColors.ActiveCaptionText;
            this.label3.Location = new Point(0, 49);
            this.label3.Name = "label3";
            this.label3.Size = new Size(240, 17);
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label2.Location = new Point(7, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(85, 14);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Navy;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label1.ForeColor = SystemColors.ActiveCaptionText;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(240, 17);
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // btnDevam
            // 
            this.btnDevam.BackColor = SystemColors.ActiveBorder;
            this.btnDevam.BorderColor = SystemColors.WindowFrame;
            this.btnDevam.Checked = false;
            this.btnDevam.CheckGroupNo = 0;
            this.btnDevam.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnDevam.DialogResult = DialogResult.None;
            this.btnDevam.EndColor = Color.Silver;
            this.btnDevam.EndOffset = 0;
            this.btnDevam.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnDevam.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnDevam.GradientEnabled = true;
            this.btnDevam.Location = new Point(132, 247);
            this.btnDevam.Name = "btnDevam";
            this.btnDevam.ProgressShow = true;
            this.btnDevam.RoundedCorner = true;
            this.btnDevam.Size = new Size(48, 66);
            this.btnDevam.StartColor = Color.White;
            this.btnDevam.StartOffset = 0;
            this.btnDevam.TabIndex = 96;
            this.btnDevam.Text = null;
            this.btnDevam.TextAlign = ContentAlignment.TopCenter;
            this.btnDevam.TransparentImage = true;
            this.btnDevam.WithPressedEffect = true;
            // 
            // label6
            // 
            this.label6.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.label6.ForeColor = SystemColors.ActiveCaption;
            this.label6.Location = new Point(3, 23);
            this.label6.Name = "label6";
            this.label6.Size = new Size(100, 16);
            // 
            // edtCariNo
            // 
            this.edtCariNo.Location = new Point(3, 87);
            this.edtCariNo.Name = "edtCariNo";
            this.edtCariNo.Size = new Size(200, 23);
            this.edtCariNo.TabIndex = 91;
            // 
            // btnCariAdiAra
            // 
            this.btnCariAdiAra.BackColor = Color.Silver;
            this.btnCariAdiAra.BorderColor = SystemColors.WindowFrame;
            this.btnCariAdiAra.Checked = false;
            this.btnCariAdiAra.CheckGroupNo = 0;
            this.btnCariAdiAra.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnCariAdiAra.DialogResult = DialogResult.None;
            this.btnCariAdiAra.EndColor = Color.Silver;
            this.btnCariAdiAra.EndOffset = 0;
            this.btnCariAdiAra.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnCariAdiAra.GradientEnabled = true;
            this.btnCariAdiAra.Location = new Point(206, 42);
            this.btnCariAdiAra.Name = "btnCariAdiAra";
            this.btnCariAdiAra.ProgressShow = true;
            this.btnCariAdiAra.RoundedCorner = true;
            this.btnCariAdiAra.Size = new Size(28, 22);
            this.btnCariAdiAra.StartColor = Color.White;
            this.btnCariAdiAra.StartOffset = 0;
            this.btnCariAdiAra.TabIndex = 90;
            this.btnCariAdiAra.Text = null;
            this.btnCariAdiAra.TextAlign = ContentAlignment.TopCenter;
            this.btnCariAdiAra.TransparentImage = true;
            this.btnCariAdiAra.WithPressedEffect = false;
            // 
            // label5
            // 
            this.label5.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.label5.ForeColor = SystemColors.ActiveCaption;
            this.label5.Location = new Point(3, 68);
            this.label5.Name = "label5";
            this.label5.Size = new Size(100, 16);
            // 
            // btnCariNoAra
            // 
            this.btnCariNoAra.BackColor = Color.Silver;
            this.btnCariNoAra.BorderColor = SystemColors.WindowFrame;
            this.btnCariNoAra.Checked = false;
            this.btnCariNoAra.CheckGroupNo = 0;
            this.btnCariNoAra.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnCariNoAra.DialogResult = DialogResult.None;
            this.btnCariNoAra.EndColor = Color.Silver;
            this.btnCariNoAra.EndOffset = 0;
            this.btnCariNoAra.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnCariNoAra.GradientEnabled = true;
            this.btnCariNoAra.Location = new Point(206, 87);
            this.btnCariNoAra.Name = "btnCariNoAra";
            this.btnCariNoAra.ProgressShow = true;
            this.btnCariNoAra.RoundedCorner = true;
            this.btnCariNoAra.Size = new Size(28, 22);
            this.btnCariNoAra.StartColor = Color.White;
            this.btnCariNoAra.StartOffset = 0;
            this.btnCariNoAra.TabIndex = 92;
            this.btnCariNoAra.Text = null;
            this.btnCariNoAra.TextAlign = ContentAlignment.TopCenter;
            this.btnCariNoAra.TransparentImage = true;
            this.btnCariNoAra.WithPressedEffect = false;
            // 
            // pnlDetay
            // 
            this.pnlDetay.BackColor = Color.WhiteSmoke;
            this.pnlDetay.Controls.Add(this.grdSayimOnline);
            this.pnlDetay.Controls.Add(this.panel1);
            this.pnlDetay.Controls.Add(this.panel2);
            this.pnlDetay.Dock = DockStyle.Right;
            this.pnlDetay.Location = new Point(240, 0);
            this.pnlDetay.Name = "pnlDetay";
            this.pnlDetay.Size = new Size(240, 320);
            // 
            // grdSayimOnline
            // 
            this.grdSayimOnline.BackgroundColor = Color.FromArgb(128, 128, 128);
            this.grdSayimOnline.Dock = DockStyle.Top;
            this.grdSayimOnline.Location = new Point(0, 70);
            this.grdSayimOnline.Name = "grdSayimOnline";
            this.grdSayimOnline.RowHeadersVisible = false;
            this.grdSayimOnline.Size = new Size(240, 174);
            this.grdSayimOnline.TabIndex = 7;
            this.grdSayimOnline.DoubleClick += new EventHandler(this.grdSayimOnline_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblToplamMiktar);
            this.panel1.Controls.Add(this.lblBarkodSayisi);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(240, 73);
            // 
            // lblToplamMiktar
            // 
            this.lblToplamMiktar.ForeColor = Color.DarkRed;
            this.lblToplamMiktar.Location = new Point(135, 3);
            this.lblToplamMiktar.Name = "lblToplamMiktar";
            this.lblToplamMiktar.Size = new Size(102, 14);
            this.lblToplamMiktar.Text = "Miktar :";
            this.lblToplamMiktar.TextAlign = ContentAlignment.TopRight;
            this.lblToplamMiktar.Visible = false;
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.ForeColor = Color.DarkRed;
            this.lblBarkodSayisi.Location = new Point(6, 3);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new Size(108, 14);
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            this.lblBarkodSayisi.Visible = false;
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = Color.DarkBlue;
            this.btnKaydet.BorderColor = Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnKaydet.DialogResult = DialogResult.None;
            this.btnKaydet.EndColor = Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnKaydet.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = (Image)resources.GetObject("btnKaydet.Image");
            this.btnKaydet.Location = new Point(3, 20);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new Size(100, 48);
            this.btnKaydet.StartColor = Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = ContentAlignment.TopRight;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = Color.DarkBlue;
            this.btnGeri.BorderColor = Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnGeri.DialogResult = DialogResult.None;
            this.btnGeri.EndColor = Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnGeri.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = (Image)resources.GetObject("btnGeri.Image");
            this.btnGeri.Location = new Point(135, 20);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new Size(100, 48);
            this.btnGeri.StartColor = Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 10;
            this.btnGeri.Text = "Geri";
            this.btnGeri.TextAlign = ContentAlignment.TopRight;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new EventHandler(this.btnGeri_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.WhiteSmoke;
            this.panel2.Controls.Add(this.btnStokAra);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.edtQRem);
            this.panel2.Controls.Add(this.pcKlavye);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.cbTekOkut);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.lblUrunAdi);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(240, 70);
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = Color.Silver;
            this.btnStokAra.BorderColor = Color.WhiteSmoke;
            this.btnStokAra.Checked = false;
            this.btnStokAra.CheckGroupNo = 0;
            this.btnStokAra.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnStokAra.DialogResult = DialogResult.None;
            this.btnStokAra.EndColor = Color.WhiteSmoke;
            this.btnStokAra.EndOffset = 0;
            this.btnStokAra.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnStokAra.GradientEnabled = true;
            this.btnStokAra.Location = new Point(69, 1);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.ProgressShow = true;
            this.btnStokAra.RoundedCorner = true;
            this.btnStokAra.Size = new Size(28, 23);
            this.btnStokAra.StartColor = Color.Gainsboro;
            this.btnStokAra.StartOffset = 0;
            this.btnStokAra.TabIndex = 20;
            this.btnStokAra.Text = "...";
            this.btnStokAra.TextAlign = ContentAlignment.TopCenter;
            this.btnStokAra.TransparentImage = true;
            this.btnStokAra.WithPressedEffect = false;
            this.btnStokAra.Click += new EventHandler(this.btnStokAra_Click);
            // 
            // label4
            // 
            this.label4.Font = new Font("Tahoma", 7F, FontStyle.Bold);
            this.label4.Location = new Point(172, 1);
            this.label4.Name = "label4";
            this.label4.Size = new Size(38, 25);
            this.label4.Text = "Eldeki\r\nMiktar";
            this.label4.TextAlign = ContentAlignment.TopCenter;
            this.label4.Visible = false;
            // 
            // edtQRem
            // 
            this.edtQRem.BackColor = Color.FromArgb(128, 255, 128);
            this.edtQRem.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.edtQRem.Location = new Point(171, 26);
            this.edtQRem.Name = "edtQRem";
            this.edtQRem.Size = new Size(44, 19);
            this.edtQRem.TabIndex = 13;
            this.edtQRem.Text = "1";
            this.edtQRem.Visible = false;
            // 
            // pcKlavye
            // 
            this.pcKlavye.Image = (Image)resources.GetObject("pcKlavye.Image");
            this.pcKlavye.Location = new Point(100, 1);
            this.pcKlavye.Name = "pcKlavye";
            this.pcKlavye.Size = new Size(25, 25);
            this.pcKlavye.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pcKlavye.Click += new EventHandler(this.pcKlavye_Click);
            // 
            // label7
            // 
            this.label7.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.label7.Location = new Point(214, 6);
            this.label7.Name = "label7";
            this.label7.Size = new Size(25, 14);
            this.label7.Text = "Tek";
            this.label7.Visible = false;
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Checked = true;
            this.cbTekOkut.CheckState = CheckState.Checked;
            this.cbTekOkut.Location = new Point(215, 26);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new Size(22, 20);
            this.cbTekOkut.TabIndex = 8;
            this.cbTekOkut.Visible = false;
            // 
            // label8
            // 
            this.label8.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label8.Location = new Point(125, 6);
            this.label8.Name = "label8";
            this.label8.Size = new Size(46, 14);
            this.label8.Text = "Miktar";
            this.label8.Visible = false;
            // 
            // edtMiktar
            // 
            this.edtMiktar.BackColor = Color.FromArgb(255, 255, 192);
            this.edtMiktar.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.edtMiktar.Location = new Point(126, 26);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new Size(44, 19);
            this.edtMiktar.TabIndex = 5;
            this.edtMiktar.Text = "1";
            this.edtMiktar.Visible = false;
            this.edtMiktar.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            // 
            // lblUrunAdi
            // 
            this.lblUrunAdi.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.lblUrunAdi.ForeColor = Color.Red;
            this.lblUrunAdi.Location = new Point(5, 49);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new Size(229, 14);
            // 
            // label9
            // 
            this.label9.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label9.Location = new Point(4, 6);
            this.label9.Name = "label9";
            this.label9.Size = new Size(52, 14);
            this.label9.Text = "Barkod ";
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = Color.FromArgb(255, 255, 192);
            this.edtBarkod.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.edtBarkod.Location = new Point(5, 26);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new Size(120, 19);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.GotFocus += new EventHandler(this.edtBarkod_GotFocus);
            this.edtBarkod.KeyDown += new KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // pnlBaslik
            // 
            this.pnlBaslik.BackColor = Color.WhiteSmoke;
            this.pnlBaslik.Controls.Add(this.btnKapat);
            this.pnlBaslik.Controls.Add(this.btnYeniSayim);
            this.pnlBaslik.Controls.Add(this.btnSayimDetay);
            this.pnlBaslik.Controls.Add(this.grdSayimFisleri);
            this.pnlBaslik.Controls.Add(this.panel4);
            this.pnlBaslik.Dock = DockStyle.Fill;
            this.pnlBaslik.Location = new Point(0, 0);
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new Size(240, 320);
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = Color.DarkBlue;
            this.btnKapat.BorderColor = Color.DimGray;
            this.btnKapat.Checked = false;
            this.btnKapat.CheckGroupNo = 0;
            this.btnKapat.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnKapat.DialogResult = DialogResult.None;
            this.btnKapat.EndColor = Color.WhiteSmoke;
            this.btnKapat.EndOffset = 0;
            this.btnKapat.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnKapat.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnKapat.GradientEnabled = true;
            this.btnKapat.Image = (Image)resources.GetObject("btnKapat.Image");
            this.btnKapat.Location = new Point(185, 239);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.ProgressShow = true;
            this.btnKapat.RoundedCorner = true;
            this.btnKapat.Size = new Size(50, 77);
            this.btnKapat.StartColor = Color.Gainsboro;
            this.btnKapat.StartOffset = 0;
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextAlign = ContentAlignment.TopCenter;
            this.btnKapat.TransparentImage = true;
            this.btnKapat.WithPressedEffect = true;
            this.btnKapat.Click += new EventHandler(this.btnKapat_Click);
            // 
            // btnYeniSayim
            // 
            this.btnYeniSayim.BackColor = Color.DarkBlue;
            this.btnYeniSayim.BorderColor = Color.DimGray;
            this.btnYeniSayim.Checked = false;
            this.btnYeniSayim.CheckGroupNo = 0;
            this.btnYeniSayim.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnYeniSayim.DialogResult = DialogResult.None;
            this.btnYeniSayim.EndColor = Color.WhiteSmoke;
            this.btnYeniSayim.EndOffset = 0;
            this.btnYeniSayim.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnYeniSayim.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnYeniSayim.GradientEnabled = true;
            this.btnYeniSayim.Image = (Image)resources.GetObject("btnYeniSayim.Image");
            this.btnYeniSayim.Location = new Point(4, 239);
            this.btnYeniSayim.Name = "btnYeniSayim";
            this.btnYeniSayim.ProgressShow = true;
            this.btnYeniSayim.RoundedCorner = true;
            this.btnYeniSayim.Size = new Size(50, 77);
            this.btnYeniSayim.StartColor = Color.Gainsboro;
            this.btnYeniSayim.StartOffset = 0;
            this.btnYeniSayim.TabIndex = 9;
            this.btnYeniSayim.Text = "Yeni\r\nSayım";
            this.btnYeniSayim.TextAlign = ContentAlignment.TopCenter;
            this.btnYeniSayim.TransparentImage = true;
            this.btnYeniSayim.WithPressedEffect = true;
            this.btnYeniSayim.Click += new EventHandler(this.btnYeniSayim_Click);
            // 
            // btnSayimDetay
            // 
            this.btnSayimDetay.BackColor = Color.DarkBlue;
            this.btnSayimDetay.BorderColor = Color.DimGray;
            this.btnSayimDetay.Checked = false;
            this.btnSayimDetay.CheckGroupNo = 0;
            this.btnSayimDetay.ControlType = trxGradientObject.ObjControlType.Button;
            this.btnSayimDetay.DialogResult = DialogResult.None;
            this.btnSayimDetay.EndColor = Color.WhiteSmoke;
            this.btnSayimDetay.EndOffset = 0;
            this.btnSayimDetay.FillDirectionVertical = GradientFill.FillDirection.LeftToRight;
            this.btnSayimDetay.Font = new Font("Arial", 8F, FontStyle.Regular);
            this.btnSayimDetay.GradientEnabled = true;
            this.btnSayimDetay.Image = (Image)resources.GetObject("btnSayimDetay.Image");
            this.btnSayimDetay.Location = new Point(60, 239);
            this.btnSayimDetay.Name = "btnSayimDetay";
            this.btnSayimDetay.ProgressShow = true;
            this.btnSayimDetay.RoundedCorner = true;
            this.btnSayimDetay.Size = new Size(50, 77);
            this.btnSayimDetay.StartColor = Color.Gainsboro;
            this.btnSayimDetay.StartOffset = 0;
            this.btnSayimDetay.TabIndex = 8;
            this.btnSayimDetay.Text = "Sayıma\r\nDevam";
            this.btnSayimDetay.TextAlign = ContentAlignment.TopCenter;
            this.btnSayimDetay.TransparentImage = true;
            this.btnSayimDetay.WithPressedEffect = true;
            this.btnSayimDetay.Click += new EventHandler(this.btnSayimDetay_Click);
            // 
            // grdSayimFisleri
            // 
            this.grdSayimFisleri.BackgroundColor = Color.FromArgb(128, 128, 128);
            this.grdSayimFisleri.Dock = DockStyle.Top;
            this.grdSayimFisleri.Location = new Point(0, 66);
            this.grdSayimFisleri.Name = "grdSayimFisleri";
            this.grdSayimFisleri.RowHeadersVisible = false;
            this.grdSayimFisleri.Size = new Size(240, 168);
            this.grdSayimFisleri.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.BackColor = Color.WhiteSmoke;
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.cbDepo);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(240, 66);
            // 
            // label10
            // 
            this.label10.BackColor = Color.Navy;
            this.label10.Dock = DockStyle.Bottom;
            this.label10.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label10.ForeColor = SystemColors.ActiveCaptionText;
            this.label10.Location = new Point(0, 49);
            this.label10.Name = "label10";
            this.label10.Size = new Size(240, 17);
            this.label10.Text = "Entegre Edilmemiş Sayım Fişleri";
            this.label10.TextAlign = ContentAlignment.TopCenter;
            // 
            // cbDepo
            // 
            this.cbDepo.Location = new Point(98, 20);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new Size(139, 23);
            this.cbDepo.TabIndex = 3;
            this.cbDepo.SelectedIndexChanged += new EventHandler(this.cbDepo_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label11.Location = new Point(7, 23);
            this.label11.Name = "label11";
            this.label11.Size = new Size(85, 14);
            this.label11.Text = "Depo Seçiniz";
            // 
            // label12
            // 
            this.label12.BackColor = Color.Navy;
            this.label12.Dock = DockStyle.Top;
            this.label12.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label12.ForeColor = SystemColors.ActiveCaptionText;
            this.label12.Location = new Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(240, 17);
            this.label12.Text = "Online Sayım";
            this.label12.TextAlign = ContentAlignment.TopCenter;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBaslik);
            this.pnlMain.Dock = DockStyle.Left;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(240, 320);
            // 
            // frmSayimOnline
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(480, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDetay);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "frmSayimOnline";
            this.Tag = "1";
            this.Text = "frmSayimOnline";
            this.Load += new EventHandler(this.frmSayimOnline_Load);
            this.panel3.ResumeLayout(false);
            this.pnlDetay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBaslik.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void frmSayimOnline_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the depot combo for the current company, with DEPOTNAME as the text and
                // DEPOTID as the value later read through SelectedValue.
                this.SrvLib.ComboDoldur_(this.cbDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + this.SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
                if (this.cbDepo.Items.Count > 0)
                {
                    // A change of index raises cbDepo_SelectedIndexChanged, which loads the open
                    // counts for this first depot.
                    this.cbDepo.SelectedIndex = 0;
                }
                // The WHERE 0 = 1 clause returns no rows but gives the table its columns, so the
                // grid shows headers and SayimSatirEkle can call NewRow before any count is
                // opened.
                this.dtFisDetay = this.SrvLib.GetDataTable_("SELECT A.STOCKID, A.GRADEID, A.BARCODE, B.STOCKNAME,A.STOCKLOTSID,  A.DEPOTID, A.QUANTITYCOUNT,A.QUANTITYCOUNT2,A.QUANTITYCOUNT3 FROM STOCKCOUNTITEM A, STOCK B WHERE 0 = 1");
                this.SrvLib.SetDataGrid(this.grdSayimOnline, this.dtFisDetay);

                this.SrvLib.ScaleControl(this);
                this.SrvLib.ActiveControl = this.edtBarkod;
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("frmOnlineSayim_Load Sql : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("frmOnlineSayim_Load: " + ex.Message, ex);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cbDepo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads only unapproved counts (APPROVE = 0) of the current company for the chosen
            // depot. Save also calls this to refresh the list after a count is written.
            this.dtFisBaslik = this.SrvLib.GetDataTable_("SELECT STOCKCOUNTID,DEPOTID,DESCRIPTION,TRANSDATE FROM VE_STOCKCOUNT WHERE APPROVE = 0 AND COMPANYID=" + this.SrvLib.Companyid.ToString() + " AND DEPOTID=" + this.cbDepo.SelectedValue);
            this.SrvLib.SetDataGrid(this.grdSayimFisleri, this.dtFisBaslik);
            this.cbDepo.Focus();
        }

        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Only a barcode of exactly 16 characters is processed; any other length is
                    // cleared without a message.
                    if (edtBarkod.Text.Length == 16)
                    {
                        //Sistem parametrelerinden sayım tarıhı alınıyor. Sistemde kaydedilmis en son sayım tarıhı yazılır
                        DateTime sonSayimTarihi = DateTime.Parse("2012-01-01");
                        // The last count date comes from the SONSAYIMTARIHI system parameter; the
                        // fixed default above applies only when no row comes back.
                        using (DataTable dt = this.SrvLib.CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + this.SrvLib.CompanyWhere() + " AND PARAMNAME = 'SONSAYIMTARIHI'"))
                        {
                            if (dt != null && dt.Rows.Count>0)
                            {
                                sonSayimTarihi =DateTime.Parse(dt.Rows[0]["PARAMVALUE"].ToString());
                            }
                        }

                        

                        // Finds an earlier count of this same barcode on or after the last count
                        // date. The date is written as dd.MM.yyyy because CONVERT style 104 reads
                        // day.month.year, so the format and the style number must change together.
                        using (DataTable dt = this.SrvLib.GetDataTable_("SELECT STOCKCOUNTID,COUNTDATE FROM STOCKCOUNTBARCODE WHERE COMPANYID=" + this.SrvLib.Companyid + " AND BARCODE='" + this.edtBarkod.Text.Replace("'", "''") + "' AND COUNTDATE>=CONVERT(DATETIME,'" + sonSayimTarihi.ToString("dd.MM.yyyy") + "',104)"))
                        {
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                this.SrvLib.MsgUyar("Girilen barkod: " + String.Format("{0:dd-MM-yyyy}", dt.Rows[0]["COUNTDATE"]) + " Tarihinde " + dt.Rows[0]["STOCKCOUNTID"] + " nolu sayım fişi içerisinde sayılmış!");
                                this.edtBarkod.Text = "";
                            }
                        }

                        // Splits the barcode into fixed fields. For example, 0201000123000004
                        // gives root "0201", rootid "000123" and rootitemno "000004".
                        string root = this.edtBarkod.Text.Substring(0, 4);
                        string rootid = this.edtBarkod.Text.Substring(4, 6);
                        string rootitemno = this.edtBarkod.Text.Substring(10, 6);
                        string depotid = this.cbDepo.SelectedValue.ToString();
                        double bakiye1 = 0;
                        double bakiye2 = 0;
                        double bakiye3 = 0;
                        int sStockID = 0;
                        int sGradeID = 0;
                        int sStockLotsId = 0;
                        string sStockName = "";

                        // Base query for document sources: movements with a positive entry
                        // quantity whose ROOT and ROOTID match the barcode. The first group of
                        // cases narrows it further.
                        string sql = "SELECT STOCKID,GRADEID,STOCKLOTSID,STOCKNAME,QENTRY FROM VE_STOCKTRANS WHERE COMPANYID=" + this.SrvLib.Companyid + " AND QENTRY>0 AND ROOT=" + this.SrvLib.StrToInt(root) + " AND ROOTID=" + this.SrvLib.StrToInt(rootid);
                        switch (root)
                        {
                            case "0201":
                            case "0202"://Cagrıdan belge okutuldu (Satis Irsaliyesi veya Faturası)
                            case "0302"://Belge okutuldu (Alıs Irsaliyesi)
                            case "0304"://Belge okutuldu (Alıs Faturası)
                            case "8023"://Belge okutuldu (Depo Cıkıs Irsaliyesi)
                                // First tries the item number as a lot id. If nothing matches, the
                                // else branch retries it as the document's item number,
                                // ROOTRECEIPTITEMNO.
                                using (DataTable dt = this.SrvLib.GetDataTable_(sql + " AND STOCKLOTSID=" + this.SrvLib.StrToInt(rootitemno)))
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        sStockID = this.SrvLib.StrToInt(dt.Rows[0]["STOCKID"].ToString());
                                        sGradeID = this.SrvLib.StrToInt(dt.Rows[0]["GRADEID"].ToString());
                                        sStockLotsId = this.SrvLib.StrToInt(dt.Rows[0]["STOCKLOTSID"].ToString());
                                        sStockName = dt.Rows[0]["STOCKNAME"].ToString();
                                        this.lblUrunAdi.Text = sStockName;
                                        // Only the first matching row is used, and its QENTRY
                                        // becomes the first count quantity; the second and third
                                        // quantities stay 0 for these sources.
                                        bakiye1 = this.SrvLib.StrToFloat(dt.Rows[0]["QENTRY"].ToString());
                                        this.SayimSatirEkle(sStockID, sGradeID, sStockLotsId, sStockName, depotid, bakiye1, bakiye2, bakiye3);
                                    }
                                    else
                                    {
                                        using (DataTable dt2 = this.SrvLib.GetDataTable_(sql + " AND ROOTRECEIPTITEMNO=" + this.SrvLib.StrToInt(rootitemno)))
                                        {
                                            if (dt2.Rows.Count > 0)
                                            {
                                                sStockID = this.SrvLib.StrToInt(dt2.Rows[0]["STOCKID"].ToString());
                                                sGradeID = this.SrvLib.StrToInt(dt2.Rows[0]["GRADEID"].ToString());
                                                sStockLotsId = this.SrvLib.StrToInt(dt2.Rows[0]["STOCKLOTSID"].ToString());
                                                sStockName = dt2.Rows[0]["STOCKNAME"].ToString();
                                                this.lblUrunAdi.Text = sStockName;
                                                bakiye1 = this.SrvLib.StrToFloat(dt2.Rows[0]["QENTRY"].ToString());
                                                this.SayimSatirEkle(sStockID, sGradeID, sStockLotsId, sStockName, depotid, bakiye1, bakiye2, bakiye3);
                                            }
                                            else
                                            {
                                                this.SrvLib.MsgUyar("Barkodla ilişkili fiş bulunamadı");
                                            }
                                        }
                                    }
                                }
                                break;
                            case "8081":
                            case "0338":
                            // For package sources the rows of each stock, grade and lot become one
                            // count line, with all three quantities summed. Rows are limited to
                            // packages whose entry depot is the selected depot, so a package that
                            // entered another depot finds nothing.
                            case "8091"://Belge okutuldu (Depo Cıkıs kaydı)
                                // For 8081 the document id is a package receipt. For 8091 and 0338
                                // it is a delivery, and the packages are reached through
                                // PDELIVERYPACK.
                                if (root == "8081")
                                {
                                    sql = "SELECT STOCKID,GRADEID,STOCKLOTSID,STOCKNAME,SUM(QUANTITY) QUANTITY,SUM(QUANTITY2) QUANTITY2,SUM(QUANTITY3) QUANTITY3 FROM  VE_PPACKAGEITEM PP,PPACKAGE PB WHERE  PB.COMPANYID = PP.COMPANYID AND PB.CPERIODID = PP.CPERIODID AND PB.PPACKAGEID=PP.PPACKAGEID AND PP.COMPANYID=" + this.SrvLib.Companyid + " AND PP.CPERIODID=" + this.SrvLib.Cperiodid + " AND PP.RECEIPTID=" + this.SrvLib.StrToInt(rootid) + " AND PB.DEPOTIDENTRY=" + depotid.ToString() + " GROUP BY STOCKID,GRADEID,STOCKLOTSID,STOCKNAME";
                                }
                                if (root == "8091" || root == "0338")
                                {
                                    sql = "SELECT PP.STOCKID,PP.GRADEID,PP.STOCKLOTSID,PP.STOCKNAME,SUM(PP.QUANTITY) QUANTITY,SUM(PP.QUANTITY2) QUANTITY2,SUM(PP.QUANTITY3) QUANTITY3,MAX(PB.DEPOTIDENTRY) DEPOTIDENTRY,MAX(PB.DEPOTIDEXIT) DEPOTIDEXIT FROM PDELIVERYPACK PD,VE_PPACKAGEITEM PP,PPACKAGE PB WHERE  PD.COMPANYID = PB.COMPANYID AND PD.CPERIODID = PB.CPERIODID AND PB.PPACKAGEID=PD.PPACKAGEID AND PD.PPACKAGEID = PP.PPACKAGEID AND PD.COMPANYID = PP.COMPANYID AND PD.CPERIODID = PP.CPERIODID AND PP.COMPANYID=" + this.SrvLib.Companyid + " AND PP.CPERIODID=" + this.SrvLib.Cperiodid + " AND PD.PDELIVERYID=" + this.SrvLib.StrToInt(rootid) + " AND PB.DEPOTIDENTRY=" + depotid.ToString() + " GROUP BY PP.STOCKID,PP.GRADEID,PP.STOCKLOTSID,PP.STOCKNAME";
                                }
                                using (DataTable dt = this.SrvLib.GetDataTable_(sql))
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        // Each grouped row becomes its own call to SayimSatirEkle
                                        // under the same barcode. Rows differ by stock and lot, so
                                        // they add separate lines rather than replacing each
                                        // other.
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            sStockID = this.SrvLib.StrToInt(dt.Rows[i]["STOCKID"].ToString());
                                            sGradeID = this.SrvLib.StrToInt(dt.Rows[i]["GRADEID"].ToString());
                                            if (dt.Columns["STOCKLOTSID"] != null)
                                            {
                                                sStockLotsId = this.SrvLib.StrToInt(dt.Rows[i]["STOCKLOTSID"].ToString());
                                            }
                                            sStockName = dt.Rows[i]["STOCKNAME"].ToString();
                                            this.lblUrunAdi.Text = sStockName;
                                            bakiye1 = this.SrvLib.StrToFloat(dt.Rows[i]["QUANTITY"].ToString());
                                            bakiye2 = this.SrvLib.StrToFloat(dt.Rows[i]["QUANTITY2"].ToString());
                                            bakiye3 = this.SrvLib.StrToFloat(dt.Rows[i]["QUANTITY3"].ToString());
                                            this.SayimSatirEkle(sStockID, sGradeID, sStockLotsId, sStockName, depotid, bakiye1, bakiye2, bakiye3);
                                        }
                                    }
                                    else
                                    {
                                        this.SrvLib.MsgUyar("Barkodla ilişkili fiş hareketi bulunamadı\nİlgili Depo farklı olabilir");
                                    }
                                }
                                break;
                            default:
                                // Any other root is rejected with a warning and adds nothing.
                                this.SrvLib.MsgUyar("Barkodla ilişkili fiş hareketi bulunamadı veya Fiş Kaynağı beklenen değerde değil!");
                                break;
                        }
                        // The box is cleared only after the switch, because SayimSatirEkle reads
                        // edtBarkod.Text as the barcode of each line it writes.
                        this.edtBarkod.Text = "";
                        this.edtBarkod.Focus();
                    }
                    else
                    {
                        this.edtBarkod.Text = "";
                    }
                }
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("edtBarkod_KeyDown: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Adds or refreshes one count line, matching on barcode, stock id and lot id. It must be
        /// called while edtBarkod still holds the scanned barcode. A STOCKID of 0 does nothing and
        /// shows no message. A match overwrites the existing line's quantities and warns instead of
        /// adding a second line.
        /// </summary>
        public void SayimSatirEkle(int STOCKID, int GRADEID, int STOCKLOTSID, string STOCKNAME,string DEPOTID, double bakiye1, double bakiye2, double bakiye3)
        {
            if (STOCKID != 0)
            {
                // At least one of the three quantities must be positive. For example, 0, 0 and 2.5
                // is accepted, while 0, 0 and 0 only shows a warning.
                if (bakiye1>0 || bakiye2>0 || bakiye3>0)
                {
                    int Index = -1;
                    for (int i = 0; i < this.dtFisDetay.Rows.Count; i++)
                    {
                        // The loop does not stop at the first match, so if several rows match, the
                        // last one wins.
                        if (this.dtFisDetay.Rows[i]["BARCODE"].ToString() == edtBarkod.Text && this.dtFisDetay.Rows[i]["STOCKID"].ToString() == STOCKID.ToString() && this.dtFisDetay.Rows[i]["STOCKLOTSID"].ToString() == STOCKLOTSID.ToString()) { Index = i; }
                    }

                    DataRow dr;
                    if (Index > -1) { dr = this.dtFisDetay.Rows[Index]; }
                    else
                        dr = this.dtFisDetay.NewRow();
                    dr["BARCODE"] = this.edtBarkod.Text;
                    dr["STOCKID"] = STOCKID;
                    dr["STOCKNAME"] = STOCKNAME;
                    dr["DEPOTID"] = DEPOTID;
                    dr["GRADEID"] = GRADEID;
                    dr["STOCKLOTSID"] = STOCKLOTSID;
                    dr["QUANTITYCOUNT"] = bakiye1;
                    dr["QUANTITYCOUNT2"] = bakiye2;
                    dr["QUANTITYCOUNT3"] = bakiye3;
                    if (Index == -1)
                    {
                        this.dtFisDetay.Rows.Add(dr);
                    }
                    else
                    {
                        this.SrvLib.MsgUyar("Barkod bu fişte okutuldu!");
                    }

                    // Accepting changes after each edit keeps the table free of pending row
                    // states.
                    this.SrvLib.tblAcceptChanges(this.dtFisDetay);
                }
                else
                {
                    this.SrvLib.MsgUyar("Fiş bulundu, Ancak bakiye miktar bulunamadı. Sayım fişine eklenmedi!");
                }
            }
        }

        private void DetayAc()
        {
            try
            {
                // Switches pnlMain to show the detail panel and puts the cursor in the barcode
                // box, ready for scanning.
                this.SrvLib.PanelGoster(this.pnlDetay, this.pnlMain);
                this.edtBarkod.Focus();
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("DetayAc Sql : " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                this.SrvLib.WriteLog("DetayAc: " + ex.Message, ex);
            }
        }

        private void btnYeniSayim_Click(object sender, EventArgs e)
        {
            try
            {
                // Resetting the id to 0 makes the next save insert a new count header.
                this.VStockCountId = 0;
                this.DetayAc();
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("btnYeni_Click Sql : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("btnYeni_Click: " + ex.Message, ex);
            }
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            try
            {
                // Asks for confirmation only while unsaved lines exist. After a save, dtFisDetay
                // is empty, so returning to the list needs no prompt.
                if (this.dtFisDetay.Rows.Count > 0 && !this.SrvLib.MsgSor("Kayıt Yapmadınız. Eminmisiniz"))
                {
                    return;
                }
                this.SrvLib.PanelGoster(this.pnlBaslik, this.pnlMain);
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("btnGeri_Click Sql : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("btnGeri_Click: " + ex.Message, ex);
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Nothing is written for a count with no lines.
            if (this.dtFisDetay.Rows.Count == 0)
            {
                return;
            }
            bool ekleme = false;
            try
            {
                // The header, the deletes and all line inserts share one transaction, so a failure
                // anywhere rolls all of them back.
                this.SrvLib.BeginTransaction();
                ArrayList PKeyList = new ArrayList();

                if (this.VStockCountId == 0)
                {
                    ekleme = true;
                    // A new count takes its id from STOCKCOUNT through GetTableMaxValue_; ekleme
                    // records that this save created it.
                    this.VStockCountId = this.SrvLib.GetTableMaxValue_("STOCKCOUNT", "STOCKCOUNTID");
                }
                this.SrvLib.AddParams_(PKeyList, "COMPANYID", this.SrvLib.Companyid);
                this.SrvLib.AddParams_(PKeyList, "STOCKCOUNTID", this.VStockCountId);

                this.SrvLib.AddParams_(PKeyList, "TRANSDATE", this.SrvLib.GetDateTime());
                this.SrvLib.AddParams_(PKeyList, "DEPOTID", this.cbDepo.SelectedValue);
                this.SrvLib.AddParams_(PKeyList, "APPROVE", 0);
                // Header fields are the same for insert and update, so resaving a count also
                // refreshes its date and depot.
                this.SrvLib.AddParams_(PKeyList, "DESCRIPTION", "Şube '" + this.SrvLib.SubeNo + "' Online Sayım Fişi");
                if (ekleme)
                {
                    this.SrvLib.InsertTable_("STOCKCOUNT", PKeyList);
                }
                else
                {
                    this.SrvLib.UpdateTable_("STOCKCOUNT", PKeyList, "COMPANYID = " + this.SrvLib.Companyid + " AND STOCKCOUNTID = "+ this.VStockCountId.ToString());
                }

                if (!ekleme)
                {
                    // An existing count is saved by deleting all of its lines and writing them
                    // again, so the ITEMNO values are renumbered on each save.
                    this.SrvLib.RunCommand_("DELETE STOCKCOUNTITEM WHERE COMPANYID = " + this.SrvLib.Companyid + " AND STOCKCOUNTID = " + this.VStockCountId.ToString(), null);
                    //STOCKCOUNTBARCODE TABLOSUNU KONTROL EDIYORUZ. CLIENT ALT TARAFLARDA TABLOYU KURMAYABILIR
                    if (this.SrvLib.TabloVarmi("STOCKCOUNTBARCODE"))
                    {
                        this.SrvLib.RunCommand_("DELETE STOCKCOUNTBARCODE WHERE COMPANYID = " + this.SrvLib.Companyid + " AND STOCKCOUNTID = " + this.VStockCountId.ToString(), null);
                    }
                }
                for (int i = 0; i < this.dtFisDetay.Rows.Count; i++)
                {
                    PKeyList.Clear();
                    this.SrvLib.AddParams_(PKeyList, "COMPANYID", this.SrvLib.Companyid);
                    this.SrvLib.AddParams_(PKeyList, "STOCKCOUNTID", this.VStockCountId);
                    // Lines are numbered from 1 in table order; for example, three rows get ITEMNO
                    // 1, 2 and 3.
                    this.SrvLib.AddParams_(PKeyList, "ITEMNO", i + 1);
                    this.SrvLib.AddParams_(PKeyList, "BARCODE", this.dtFisDetay.Rows[i]["BARCODE"].ToString());
                    this.SrvLib.AddParams_(PKeyList, "STOCKID", this.dtFisDetay.Rows[i]["STOCKID"].ToString());
                    this.SrvLib.AddParams_(PKeyList, "STOCKLOTSID", this.dtFisDetay.Rows[i]["STOCKLOTSID"].ToString());
                    // Each line takes the depot currently selected in the combo, not the DEPOTID
                    // stored in the row.
                    this.SrvLib.AddParams_(PKeyList, "DEPOTID", this.cbDepo.SelectedValue);
                    this.SrvLib.AddParams_(PKeyList, "QUANTITYCOUNT", this.dtFisDetay.Rows[i]["QUANTITYCOUNT"].ToString());
                    this.SrvLib.AddParams_(PKeyList, "QUANTITYCOUNT2", this.dtFisDetay.Rows[i]["QUANTITYCOUNT2"].ToString());
                    this.SrvLib.AddParams_(PKeyList, "QUANTITYCOUNT3", this.dtFisDetay.Rows[i]["QUANTITYCOUNT3"].ToString());

                    this.SrvLib.InsertTable_("STOCKCOUNTITEM", PKeyList);

                    //STOCKCOUNTBARCODE TABLOSUNU KONTROL EDIYORUZ. CLIENT ALT TARAFLARDA TABLOYU KURMAYABILIR
                    if (this.SrvLib.TabloVarmi("STOCKCOUNTBARCODE"))
                    {
                        PKeyList.Clear();
                        this.SrvLib.AddParams_(PKeyList, "COMPANYID", this.SrvLib.Companyid);
                        this.SrvLib.AddParams_(PKeyList, "STOCKCOUNTID", this.VStockCountId);
                        this.SrvLib.AddParams_(PKeyList, "ITEMNO", i + 1);
                        this.SrvLib.AddParams_(PKeyList, "BARCODE", this.dtFisDetay.Rows[i]["BARCODE"].ToString());
                        // COUNTDATE is today's date; the barcode scan compares it with the last
                        // count date to report a barcode that was counted earlier.
                        this.SrvLib.AddParams_(PKeyList, "COUNTDATE", DateTime.Today);

                        this.SrvLib.InsertTable_("STOCKCOUNTBARCODE", PKeyList);
                    }

                }
                this.SrvLib.CommitTransaction();
                // The lines are cleared only after commit, so a failed save leaves them on screen
                // to retry.
                this.dtFisDetay.Clear();
                cbDepo_SelectedIndexChanged(sender, e);
                this.btnGeri_Click(sender, e);
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("btnKaydet_Click Sql : " + ex.Message, ex);
                // On failure, a count that this save was creating gets its id reset to 0, so the
                // next attempt inserts again instead of updating a header that was rolled back.
                this.SrvLib.RollBackTransaction();
                if (ekleme)
                    this.VStockCountId = 0;
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("btnKaydet_Click: " + ex.Message, ex);
                this.SrvLib.RollBackTransaction();
                if (ekleme)
                    this.VStockCountId = 0;
            }
        }

        private void grdSayimOnline_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a line removes the row at the grid's current index from dtFisDetay,
            // after the user confirms.
            if (this.dtFisDetay.Rows.Count > 0 && this.grdSayimOnline.CurrentRowIndex > -1)
            {
                if (this.SrvLib.MsgSor("Silmek için Eminmisiniz?"))
                {
                    this.dtFisDetay.Rows.RemoveAt(this.grdSayimOnline.CurrentRowIndex);
                    this.SrvLib.tblAcceptChanges(this.dtFisDetay);
                }
            }
        }

        private void btnSayimDetay_Click(object sender, EventArgs e)
        {
            try
            {
                // Both checks run before reading the selected row, because the grid index is used
                // directly as a row index into dtFisBaslik.
                if (this.dtFisBaslik.Rows.Count == 0)
                {
                    this.SrvLib.MsgUyar("Devam edilecek Sayım Fişi yok.");
                    return;
                }
                else if (this.grdSayimFisleri.CurrentRowIndex == -1)
                {
                    this.SrvLib.MsgUyar("Sayım Fişi Seçiniz.");
                    return;
                }

                this.VStockCountId = this.SrvLib.StrToInt(this.dtFisBaslik.Rows[this.grdSayimFisleri.CurrentRowIndex]["STOCKCOUNTID"].ToString());
                // Loads the saved lines of the chosen count, joined to STOCK for names. This
                // replaces dtFisDetay, so the grid is bound again to the new table.
                this.dtFisDetay = this.SrvLib.GetDataTable_("SELECT A.STOCKID, A.GRADEID, A.BARCODE, B.STOCKNAME,A.STOCKLOTSID,  A.DEPOTID, A.QUANTITYCOUNT,A.QUANTITYCOUNT2,A.QUANTITYCOUNT3 FROM STOCKCOUNTITEM A, STOCK B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND A.COMPANYID = " + this.SrvLib.Companyid + " AND A.STOCKCOUNTID = " + this.VStockCountId);
                this.SrvLib.SetDataGrid(this.grdSayimOnline, this.dtFisDetay);
                this.DetayAc();
            }
            catch (SqlException ex)
            {
                this.SrvLib.WriteLog("btnDuzelt_Click Sql : " + ex.Message, ex);
            }

            catch (Exception ex)
            {
                this.SrvLib.WriteLog("btnDuzelt_Click: " + ex.Message, ex);
            }
        }

        private void btnStokAra_Click(object sender, EventArgs e)
        {
            // AlanAra returns the chosen stock name. The lookup below uses the first matching
            // row's barcode, or STOCKNO when that stock has no barcode.
            string stokName = this.SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO", "STOCKNAME", "40;180;40;40;30", "Stok No;Stok Adı;Bakiye;Birim;Depo", "STOCKNAME", "", false);
            using (DataTable dtList = this.SrvLib.CeGetDataTable("SELECT A.STOCKNO, B.BARCODE FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B  ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID  WHERE A.STOCKNAME = '" + (stokName ?? "").Replace("'", "''") + "' AND A." + this.SrvLib.CompanyWhere()))
            {
                if (this.SrvLib.KayitVarmi(dtList))
                {
                    if (dtList.Rows[0]["BARCODE"].ToString() != "")
                    {
                        // Only the text is filled in; the barcode is processed only when Enter is
                        // pressed in the box.
                        edtBarkod.Text = dtList.Rows[0]["BARCODE"].ToString();
                    }
                    else
                    {
                        edtBarkod.Text = dtList.Rows[0]["STOCKNO"].ToString();
                    }
                }

            }
        }

        /// <summary>
        /// Shared by edtBarkod and edtMiktar: it remembers which box had focus last so
        /// pcKlavye_Click can target it.
        /// </summary>
        private void edtBarkod_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = (TextBox)sender;
        }

        private void pcKlavye_Click(object sender, EventArgs e)
        {
            // Passes the form and the last-focused text box to SetTusTakimi.
            this.SrvLib.SetTusTakimi(this, this.SrvLib.ActiveControl);
        }
    }
}
