/*
 * Shows a button for each record table where SrvLib.AktarilmamisDataVarmi reports rows, and a tap
 * on one fills a grid with that table's receipts and their summed total. IslemListele builds the
 * buttons, and ButonEkle stores the table name in each button's Name. btnListe_Click puts that
 * name into a SELECT, keeps the result in dtFisBaslik and swaps in the grid panel.
 * btnFisDetay_Click reads the selected row, loads its header and item rows and passes them to
 * frmYazdir for printing. SrvLib is never assigned here, so the caller must set it before the form
 * loads.
 */
namespace dalreRex
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using dalreRex;
  using System.Windows.Forms;
  using System.Data;
  using System.Data.SqlServerCe;

  /// <summary>
  /// Borderless screen-sized form with two panels, a table-button list and a detail grid, swapped
  /// in place through SrvLib.PanelGoster.
  /// </summary>
  public class frmIslemSorgula : Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel pnlMain;
    public PrireRio.trxGradientObject btnKonfigrasyon;
    private PrireRio.trxGradientObject btnStokListesi;
    private PrireRio.trxGradientObject btnCariListesi;
    private PrireRio.trxGradientObject btnCikis;
    private System.Windows.Forms.Panel panAktarilmamis;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Panel panListe;
    private System.Windows.Forms.Panel panListeDetay;
    private PrireRio.trxGradientObject btnFisDetay;
    private PrireRio.trxGradientObject btnGeri2;
    private System.Windows.Forms.Label lblTabloAdi;
    private System.Windows.Forms.DataGrid dbListeDetay;
    private PrireRio.trxGradientObject btnKapat;
    private System.Windows.Forms.DateTimePicker dtBitisTarih;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.DateTimePicker dtBasTarih;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbTarih;
    private System.Windows.Forms.Label lbltotal;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    
    /// <summary>
    /// Supplies the company and period ids, database queries and UI helpers used by every handler;
    /// assigned from outside.
    /// </summary>
    public lorvilioLib SrvLib;
    /// <summary>
    /// Rows of the last list query; btnFisDetay_Click indexes it with the grid's current row index,
    /// so it relies on the grid showing rows in table order.
    /// </summary>
    public System.Data.DataTable dtFisBaslik;
    public System.Data.DataTable dtFisDetay;
    private System.Data.DataView myDataView;
    private string MasterTableName = "";

    public frmIslemSorgula()
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIslemSorgula));
      this.pnlMain = new System.Windows.Forms.Panel();
      this.panListeDetay = new System.Windows.Forms.Panel();
      this.dbListeDetay = new System.Windows.Forms.DataGrid();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btnFisDetay = new PrireRio.trxGradientObject();
      this.label4 = new System.Windows.Forms.Label();
      this.btnGeri2 = new PrireRio.trxGradientObject();
      this.lbltotal = new System.Windows.Forms.Label();
      this.lblTabloAdi = new System.Windows.Forms.Label();
      this.panAktarilmamis = new System.Windows.Forms.Panel();
      this.panListe = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.cbTarih = new System.Windows.Forms.ComboBox();
      this.btnKapat = new PrireRio.trxGradientObject();
      this.dtBitisTarih = new System.Windows.Forms.DateTimePicker();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.dtBasTarih = new System.Windows.Forms.DateTimePicker();
      this.label1 = new System.Windows.Forms.Label();
      this.btnKonfigrasyon = new PrireRio.trxGradientObject();
      this.btnStokListesi = new PrireRio.trxGradientObject();
      this.btnCariListesi = new PrireRio.trxGradientObject();
      this.btnCikis = new PrireRio.trxGradientObject();
      this.pnlMain.SuspendLayout();
      this.panListeDetay.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panAktarilmamis.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlMain
      // 
      this.pnlMain.BackColor = Color.WhiteSmoke;
      this.pnlMain.Controls.Add(this.panListeDetay);
      this.pnlMain.Controls.Add(this.panAktarilmamis);
      this.pnlMain.Dock = DockStyle.Fill;
      this.pnlMain.Location = new Point(0, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new Size(242, 320);
      // 
      // panListeDetay
      // 
      this.panListeDetay.BackColor = Color.WhiteSmoke;
      this.panListeDetay.Controls.Add(this.dbListeDetay);
      this.panListeDetay.Controls.Add(this.panel1);
      this.panListeDetay.Controls.Add(this.lblTabloAdi);
      this.panListeDetay.Dock = DockStyle.Right;
      this.panListeDetay.Location = new Point(2, 0);
      this.panListeDetay.Name = "panListeDetay";
      this.panListeDetay.Size = new Size(240, 320);
      // 
      // dbListeDetay
      // 
      this.dbListeDetay.BackgroundColor = Color.FromArgb(128, 128, 128);
      this.dbListeDetay.Dock = DockStyle.Fill;
      this.dbListeDetay.Location = new Point(0, 20);
      this.dbListeDetay.Name = "dbListeDetay";
      this.dbListeDetay.Size = new Size(240, 211);
      this.dbListeDetay.TabIndex = 0;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.btnFisDetay);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.btnGeri2);
      this.panel1.Controls.Add(this.lbltotal);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new Point(0, 231);
      this.panel1.Name = "panel1";
      this.panel1.Size = new Size(240, 89);
      // 
      // btnFisDetay
      // 
      this.btnFisDetay.BackColor = SystemColors.ActiveBorder;
      this.btnFisDetay.BorderColor = Color.DimGray;
      this.btnFisDetay.Checked = false;
      this.btnFisDetay.CheckGroupNo = 0;
      this.btnFisDetay.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnFisDetay.DialogResult = DialogResult.None;
      this.btnFisDetay.Dock = DockStyle.Bottom;
      this.btnFisDetay.EndColor = Color.WhiteSmoke;
      this.btnFisDetay.EndOffset = 0;
      this.btnFisDetay.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnFisDetay.GradientEnabled = true;
      this.btnFisDetay.Image = ((Image)(resources.GetObject("btnFisDetay.Image")));
      this.btnFisDetay.Location = new Point(0, 41);
      this.btnFisDetay.Name = "btnFisDetay";
      this.btnFisDetay.ProgressDefaultCaption = null;
      this.btnFisDetay.ProgressShow = true;
      this.btnFisDetay.RoundedCorner = true;
      this.btnFisDetay.Size = new Size(190, 48);
      this.btnFisDetay.StartColor = Color.Gainsboro;
      this.btnFisDetay.StartOffset = 0;
      this.btnFisDetay.TabIndex = 73;
      this.btnFisDetay.Text = "Yazdır";
      this.btnFisDetay.TextAlign = ContentAlignment.TopRight;
      this.btnFisDetay.TransparentImage = true;
      this.btnFisDetay.WithPressedEffect = true;
      this.btnFisDetay.Click += new System.EventHandler(this.btnFisDetay_Click);
      // 
      // label4
      // 
      this.label4.Location = new Point(3, 12);
      this.label4.Name = "label4";
      this.label4.Size = new Size(77, 19);
      this.label4.Text = "Toplam :";
      // 
      // btnGeri2
      // 
      this.btnGeri2.BackColor = SystemColors.ActiveBorder;
      this.btnGeri2.BorderColor = Color.DimGray;
      this.btnGeri2.Checked = false;
      this.btnGeri2.CheckGroupNo = 0;
      this.btnGeri2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnGeri2.DialogResult = DialogResult.None;
      this.btnGeri2.Dock = DockStyle.Right;
      this.btnGeri2.EndColor = Color.WhiteSmoke;
      this.btnGeri2.EndOffset = 0;
      this.btnGeri2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnGeri2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnGeri2.GradientEnabled = true;
      this.btnGeri2.Image = ((Image)(resources.GetObject("btnGeri2.Image")));
      this.btnGeri2.Location = new Point(190, 0);
      this.btnGeri2.Name = "btnGeri2";
      this.btnGeri2.ProgressDefaultCaption = null;
      this.btnGeri2.ProgressShow = false;
      this.btnGeri2.RoundedCorner = true;
      this.btnGeri2.Size = new Size(50, 89);
      this.btnGeri2.StartColor = Color.Gainsboro;
      this.btnGeri2.StartOffset = 0;
      this.btnGeri2.TabIndex = 71;
      this.btnGeri2.Text = "Geri";
      this.btnGeri2.TextAlign = ContentAlignment.TopCenter;
      this.btnGeri2.TransparentImage = true;
      this.btnGeri2.WithPressedEffect = true;
      this.btnGeri2.Click += new System.EventHandler(this.btnGeri2_Click);
      // 
      // lbltotal
      // 
      this.lbltotal.Location = new Point(106, 12);
      this.lbltotal.Name = "lbltotal";
      this.lbltotal.Size = new Size(58, 19);
      this.lbltotal.Text = "0";
      this.lbltotal.TextAlign = ContentAlignment.TopRight;
      // 
      // lblTabloAdi
      // 
      this.lblTabloAdi.Dock = DockStyle.Top;
      this.lblTabloAdi.Location = new Point(0, 0);
      this.lblTabloAdi.Name = "lblTabloAdi";
      this.lblTabloAdi.Size = new Size(240, 20);
      this.lblTabloAdi.Text = "Tablo Adı";
      // 
      // panAktarilmamis
      // 
      this.panAktarilmamis.BackColor = Color.WhiteSmoke;
      this.panAktarilmamis.Controls.Add(this.panListe);
      this.panAktarilmamis.Controls.Add(this.panel2);
      this.panAktarilmamis.Controls.Add(this.label1);
      this.panAktarilmamis.Dock = DockStyle.Left;
      this.panAktarilmamis.Location = new Point(0, 0);
      this.panAktarilmamis.Name = "panAktarilmamis";
      this.panAktarilmamis.Size = new Size(240, 320);
      // 
      // panListe
      // 
      this.panListe.AutoScroll = true;
      this.panListe.BackColor = Color.Gainsboro;
      this.panListe.Dock = DockStyle.Fill;
      this.panListe.Location = new Point(0, 20);
      this.panListe.Name = "panListe";
      this.panListe.Size = new Size(240, 219);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.cbTarih);
      this.panel2.Controls.Add(this.btnKapat);
      this.panel2.Controls.Add(this.dtBitisTarih);
      this.panel2.Controls.Add(this.label2);
      this.panel2.Controls.Add(this.label3);
      this.panel2.Controls.Add(this.dtBasTarih);
      this.panel2.Dock = DockStyle.Bottom;
      this.panel2.Location = new Point(0, 239);
      this.panel2.Name = "panel2";
      this.panel2.Size = new Size(240, 81);
      // 
      // cbTarih
      // 
      this.cbTarih.Items.Add("Bugün");
      this.cbTarih.Items.Add("Dün");
      this.cbTarih.Items.Add("Bu Hafta");
      this.cbTarih.Items.Add("Geçen Hafta");
      this.cbTarih.Items.Add("Bu Ay");
      this.cbTarih.Items.Add("Geçen Ay");
      this.cbTarih.Items.Add("Tümü");
      this.cbTarih.Location = new Point(3, 3);
      this.cbTarih.Name = "cbTarih";
      this.cbTarih.Size = new Size(177, 23);
      this.cbTarih.TabIndex = 75;
      this.cbTarih.SelectedValueChanged += new System.EventHandler(this.cbTarih_SelectedValueChanged);
      // 
      // btnKapat
      // 
      this.btnKapat.BackColor = SystemColors.ActiveBorder;
      this.btnKapat.BorderColor = Color.DimGray;
      this.btnKapat.Checked = false;
      this.btnKapat.CheckGroupNo = 0;
      this.btnKapat.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnKapat.DialogResult = DialogResult.None;
      this.btnKapat.Dock = DockStyle.Right;
      this.btnKapat.EndColor = Color.WhiteSmoke;
      this.btnKapat.EndOffset = 0;
      this.btnKapat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnKapat.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnKapat.GradientEnabled = true;
      this.btnKapat.Image = ((Image)(resources.GetObject("btnKapat.Image")));
      this.btnKapat.Location = new Point(190, 0);
      this.btnKapat.Name = "btnKapat";
      this.btnKapat.ProgressDefaultCaption = null;
      this.btnKapat.ProgressShow = false;
      this.btnKapat.RoundedCorner = true;
      this.btnKapat.Size = new Size(50, 81);
      this.btnKapat.StartColor = Color.Gainsboro;
      this.btnKapat.StartOffset = 0;
      this.btnKapat.TabIndex = 67;
      this.btnKapat.Text = "Kapat";
      this.btnKapat.TextAlign = ContentAlignment.TopCenter;
      this.btnKapat.TransparentImage = true;
      this.btnKapat.WithPressedEffect = true;
      this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
      // 
      // dtBitisTarih
      // 
      this.dtBitisTarih.CustomFormat = "dd.MM.yyyy HH:mm";
      this.dtBitisTarih.Format = DateTimePickerFormat.Custom;
      this.dtBitisTarih.Location = new Point(49, 54);
      this.dtBitisTarih.Name = "dtBitisTarih";
      this.dtBitisTarih.Size = new Size(130, 24);
      this.dtBitisTarih.TabIndex = 73;
      // 
      // label2
      // 
      this.label2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.label2.ForeColor = Color.FromArgb(0, 0, 192);
      this.label2.Location = new Point(0, 33);
      this.label2.Name = "label2";
      this.label2.Size = new Size(48, 18);
      this.label2.Text = "Baş.Tar.";
      // 
      // label3
      // 
      this.label3.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.label3.ForeColor = Color.FromArgb(0, 0, 192);
      this.label3.Location = new Point(1, 59);
      this.label3.Name = "label3";
      this.label3.Size = new Size(100, 14);
      this.label3.Text = "Bit.Tar.";
      // 
      // dtBasTarih
      // 
      this.dtBasTarih.CustomFormat = "dd.MM.yyyy HH:mm";
      this.dtBasTarih.Format = DateTimePickerFormat.Custom;
      this.dtBasTarih.Location = new Point(49, 28);
      this.dtBasTarih.Name = "dtBasTarih";
      this.dtBasTarih.Size = new Size(130, 24);
      this.dtBasTarih.TabIndex = 70;
      // 
      // label1
      // 
      this.label1.Dock = DockStyle.Top;
      this.label1.Location = new Point(0, 0);
      this.label1.Name = "label1";
      this.label1.Size = new Size(240, 20);
      this.label1.Text = "İŞLEMLER";
      // 
      // btnKonfigrasyon
      // 
      this.btnKonfigrasyon.BackColor = Color.WhiteSmoke;
      this.btnKonfigrasyon.BorderColor = Color.WhiteSmoke;
      this.btnKonfigrasyon.Checked = false;
      this.btnKonfigrasyon.CheckGroupNo = 0;
      this.btnKonfigrasyon.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnKonfigrasyon.DialogResult = DialogResult.None;
      this.btnKonfigrasyon.EndColor = Color.WhiteSmoke;
      this.btnKonfigrasyon.EndOffset = 0;
      this.btnKonfigrasyon.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnKonfigrasyon.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnKonfigrasyon.ForeColor = Color.Blue;
      this.btnKonfigrasyon.GradientEnabled = true;
      this.btnKonfigrasyon.Location = new Point(16, 115);
      this.btnKonfigrasyon.Name = "btnKonfigrasyon";
      this.btnKonfigrasyon.ProgressDefaultCaption = null;
      this.btnKonfigrasyon.ProgressShow = true;
      this.btnKonfigrasyon.RoundedCorner = true;
      this.btnKonfigrasyon.Size = new Size(60, 80);
      this.btnKonfigrasyon.StartColor = Color.Gainsboro;
      this.btnKonfigrasyon.StartOffset = 0;
      this.btnKonfigrasyon.TabIndex = 28;
      this.btnKonfigrasyon.Text = null;
      this.btnKonfigrasyon.TextAlign = ContentAlignment.TopCenter;
      this.btnKonfigrasyon.TransparentImage = true;
      this.btnKonfigrasyon.WithPressedEffect = false;
      // 
      // btnStokListesi
      // 
      this.btnStokListesi.BackColor = Color.WhiteSmoke;
      this.btnStokListesi.BorderColor = Color.WhiteSmoke;
      this.btnStokListesi.Checked = false;
      this.btnStokListesi.CheckGroupNo = 0;
      this.btnStokListesi.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnStokListesi.DialogResult = DialogResult.None;
      this.btnStokListesi.EndColor = Color.WhiteSmoke;
      this.btnStokListesi.EndOffset = 0;
      this.btnStokListesi.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnStokListesi.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnStokListesi.ForeColor = Color.Blue;
      this.btnStokListesi.GradientEnabled = true;
      this.btnStokListesi.Image = ((Image)(resources.GetObject("btnStokListesi.Image")));
      this.btnStokListesi.Location = new Point(168, 25);
      this.btnStokListesi.Name = "btnStokListesi";
      this.btnStokListesi.ProgressDefaultCaption = null;
      this.btnStokListesi.ProgressShow = true;
      this.btnStokListesi.RoundedCorner = true;
      this.btnStokListesi.Size = new Size(60, 80);
      this.btnStokListesi.StartColor = Color.Gainsboro;
      this.btnStokListesi.StartOffset = 0;
      this.btnStokListesi.TabIndex = 26;
      this.btnStokListesi.Text = null;
      this.btnStokListesi.TextAlign = ContentAlignment.TopCenter;
      this.btnStokListesi.TransparentImage = true;
      this.btnStokListesi.WithPressedEffect = false;
      // 
      // btnCariListesi
      // 
      this.btnCariListesi.BackColor = Color.WhiteSmoke;
      this.btnCariListesi.BorderColor = Color.WhiteSmoke;
      this.btnCariListesi.Checked = false;
      this.btnCariListesi.CheckGroupNo = 0;
      this.btnCariListesi.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnCariListesi.DialogResult = DialogResult.None;
      this.btnCariListesi.EndColor = Color.WhiteSmoke;
      this.btnCariListesi.EndOffset = 0;
      this.btnCariListesi.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnCariListesi.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnCariListesi.ForeColor = Color.Blue;
      this.btnCariListesi.GradientEnabled = true;
      this.btnCariListesi.Image = ((Image)(resources.GetObject("btnCariListesi.Image")));
      this.btnCariListesi.Location = new Point(92, 25);
      this.btnCariListesi.Name = "btnCariListesi";
      this.btnCariListesi.ProgressDefaultCaption = null;
      this.btnCariListesi.ProgressShow = true;
      this.btnCariListesi.RoundedCorner = true;
      this.btnCariListesi.Size = new Size(60, 80);
      this.btnCariListesi.StartColor = Color.Gainsboro;
      this.btnCariListesi.StartOffset = 0;
      this.btnCariListesi.TabIndex = 25;
      this.btnCariListesi.Text = null;
      this.btnCariListesi.TextAlign = ContentAlignment.TopCenter;
      this.btnCariListesi.TransparentImage = true;
      this.btnCariListesi.WithPressedEffect = false;
      // 
      // btnCikis
      // 
      this.btnCikis.BackColor = Color.WhiteSmoke;
      this.btnCikis.BorderColor = Color.WhiteSmoke;
      this.btnCikis.Checked = false;
      this.btnCikis.CheckGroupNo = 0;
      this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
      this.btnCikis.DialogResult = DialogResult.None;
      this.btnCikis.EndColor = Color.WhiteSmoke;
      this.btnCikis.EndOffset = 0;
      this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
      this.btnCikis.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      this.btnCikis.ForeColor = Color.Blue;
      this.btnCikis.GradientEnabled = true;
      this.btnCikis.Image = ((Image)(resources.GetObject("btnCikis.Image")));
      this.btnCikis.Location = new Point(168, 230);
      this.btnCikis.Name = "btnCikis";
      this.btnCikis.ProgressDefaultCaption = null;
      this.btnCikis.ProgressShow = false;
      this.btnCikis.RoundedCorner = true;
      this.btnCikis.Size = new Size(60, 80);
      this.btnCikis.StartColor = Color.Gainsboro;
      this.btnCikis.StartOffset = 0;
      this.btnCikis.TabIndex = 22;
      this.btnCikis.Text = null;
      this.btnCikis.TextAlign = ContentAlignment.TopCenter;
      this.btnCikis.TransparentImage = true;
      this.btnCikis.WithPressedEffect = false;
      // 
      // frmIslemSorgula
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new Size(242, 320);
      this.ControlBox = false;
      this.Controls.Add(this.pnlMain);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "frmIslemSorgula";
      this.Tag = "1";
      this.Text = "frmIslemSorgula";
      this.Load += new System.EventHandler(this.frmIslemSorgula_Load);
      this.Activated += new System.EventHandler(this.frmIslemSorgula_Activated);
      this.pnlMain.ResumeLayout(false);
      this.panListeDetay.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panAktarilmamis.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Adds one full-width button, 70 pixels high, to panListe; tag is the slot, so tag 2 gives Top
    /// = (70 + 1) * 2 = 142.
    /// </summary>
    private void ButonEkle(string Caption, int tag, string TableName)
    {
      PrireRio.trxGradientObject button = new PrireRio.trxGradientObject();
      button.WithPressedEffect = true;
      button.Parent = this.panListe;
      // btnListe_Click reads this Name as the table to query, so it must be a real table name.
      button.Name = TableName;
      button.Text = Caption;
      button.Tag = tag;
      button.Font = new Font("Tahoma", 8F, FontStyle.Regular);
      button.Width = panListe.Width - 10;
      button.Height = 70;
      button.Left = 5;
      button.Top = (button.Height + 1) * tag;
      button.Click += new System.EventHandler(this.btnListe_Click);
      dbListeDetay.Enabled = true;
    }

    private void btnListe_Click(object sender, System.EventArgs e)
    {
      string strWhere1 = "";
      // The date filter is used only while the pickers are enabled, that is unless "Tümü" is
      // chosen. Style 104 parses the dd.MM.yyyy text, and the end day plus one with "<" keeps the
      // whole end day: an end of 05.03 gives TRANSDATE < 06.03.
      if (dtBasTarih.Enabled)
        strWhere1 = " AND A.TRANSDATE >= CONVERT(DATETIME, '" + dtBasTarih.Value.Date.ToString("dd.MM.yyyy") + "',104) AND A.TRANSDATE < CONVERT(DATETIME,'" + dtBitisTarih.Value.Date.AddDays(1).ToString("dd.MM.yyyy") + "', 104)";

      ArrayList dbFieldNames = new ArrayList();
      dbFieldNames.Add("TRANSDATE");
      dbFieldNames.Add("RECEIPTNO");
      dbFieldNames.Add("TOTAL");
      dbFieldNames.Add("ACTNAME");

      ArrayList HeaderTexts = new ArrayList();
      HeaderTexts.Add("Tarih");
      HeaderTexts.Add("FişNo");
      HeaderTexts.Add("Toplam");
      HeaderTexts.Add("Cari Adı");

      try
      {
        // Rows match the company when COMPANYID is the id or its negation, and ABS() lets negated
        // rows still join their ACT record.
        string strWhere = "SELECT TRANSDATE,RECEIPTNO,TOTAL,ACTNAME,TRANSTYPE,RECEIPTID,PAYMENTDAY,A.ACTID,A.COMPANYID,A.CPERIODID,'" + ((Control)sender).Name + "' TABLENAME FROM " + ((Control)sender).Name + " A, ACT B WHERE ABS(A.COMPANYID) = B.COMPANYID AND A.ACTID = B.ACTID AND (A.COMPANYID = " + SrvLib.Companyid + " OR A.COMPANYID = -" + SrvLib.Companyid + ")";
        string tName = ((Control)sender).Name;
        if (tName == "ACTRECEIPT")
        {
          // Cash receipts also list invoices paid with payment type 5001 that carry a cash id,
          // joined by UNION so both sources show in one grid with matching columns. TABLENAME
          // tells each row's own table.
          string strWhere2 = "SELECT TRANSDATE,RECEIPTNO,TOTAL,ACTNAME,TRANSTYPE,RECEIPTID,PAYMENTDAY,A.ACTID,A.COMPANYID,A.CPERIODID,'INVOICE' TABLENAME FROM INVOICE A, ACT B WHERE  A.PAYMENTTYPE=5001 AND CASHID >0 AND ABS(A.COMPANYID) = B.COMPANYID AND A.ACTID = B.ACTID AND (A.COMPANYID = " + SrvLib.Companyid + " OR A.COMPANYID = -" + SrvLib.Companyid + ")";
          strWhere = strWhere + " AND A.CPERIODID = " + SrvLib.Cperiodid + strWhere1 + " UNION " + strWhere2;
        }
        else
        {
          // For ACTRECEIPT the print button is left in whatever state it already had.
          btnFisDetay.Enabled = true;

        }
        // The period filter is not applied to STOCKCOUNT or LABELPRINTHISTORY, and the date filter
        // is not applied to LABELPRINTHISTORY. For ACTRECEIPT the receipt half gets these clauses
        // before the UNION, and the ones appended here restrict the invoice half of the query.
        if (!(tName == "STOCKCOUNT" || tName == "LABELPRINTHISTORY"))
        {
          strWhere += " AND A.CPERIODID = " + SrvLib.Cperiodid;
        }
        if (tName != "LABELPRINTHISTORY")
        {
          strWhere += strWhere1;
        }
        dtFisBaslik = SrvLib.CeGetDataTable(strWhere);
        if (dtFisBaslik != null)
        {
          if (dtFisBaslik.Rows.Count > 0)
          {
            // The style applies only if the returned DataTable is named "Table", the MappingName
            // set below.
            dbListeDetay.TableStyles.Clear();
            DataGridTableStyle tableStyle1 = new DataGridTableStyle();
            tableStyle1.MappingName = "Table";
            SrvLib.KolonOlustur(tableStyle1, "ACTNAME", 140, "Cari");
            SrvLib.KolonOlustur(tableStyle1, "TOTAL", 60, "Tutar");
            SrvLib.KolonOlustur(tableStyle1, "TRANSDATE", 50, "Tarih");
            SrvLib.KolonOlustur(tableStyle1, "RECEIPTNO", 70, "FişNo");
            dbListeDetay.TableStyles.Add(tableStyle1);
            myDataView = new DataView(dtFisBaslik);
            dbListeDetay.DataSource = myDataView;

            // MasterTableName is set only when rows were found, so it names the last list that
            // was actually shown. Printing reads each row's own table from its TABLENAME column.
            MasterTableName = ((Control)sender).Name;
            SrvLib.PanelGoster(this.panListeDetay, this.pnlMain);
            // Sums TOTAL over all loaded rows and shows it with two decimals, so 1234.5 becomes
            // "1234.50".
            object val = dtFisBaslik.Compute("SUM(TOTAL)", "");
            lbltotal.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(val.ToString()));
          }
          else
            SrvLib.ShowMesaj(this, "Kayıt Bulunamadı.", Color.Red, true);

        }

      }
      catch (System.Exception ex)
      {
        SrvLib.MsgUyar("Hata : " + ex.Message);
      }


    }

    /// <summary>
    /// Fills panListe in a fixed table order. i grows only for tables that have data, so the
    /// buttons stack without gaps. The count and total are passed by ref and reused for each table.
    /// </summary>
    public void IslemListele()
    {
      SrvLib.PanelGoster(this.panAktarilmamis, this.pnlMain);
      try
      {
        int i = 0;
        int aktarilmamisSayisi = 0;
        string Toplami = "0";
        if (SrvLib.AktarilmamisDataVarmi("ORDERS", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Siparişler {Sayı:" + aktarilmamisSayisi.ToString() + "}\n" + "Topam:" + Toplami, i++, "ORDERS");
        }
        if (SrvLib.AktarilmamisDataVarmi("DELIVERY", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("İrsaliyeler {Sayı:" + aktarilmamisSayisi.ToString() + "}\n" + "Topam:" + Toplami, i++, "DELIVERY");
        }
        if (SrvLib.AktarilmamisDataVarmi("INVOICE", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Faturalar {Sayı:" + aktarilmamisSayisi.ToString() + "}\n" + "Topam:" + Toplami, i++, "INVOICE");
        }
        if (SrvLib.AktarilmamisDataVarmi("STOCKRECEIPT", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Stok (G/Ç) Fişleri {Sayı:" + aktarilmamisSayisi.ToString() + "}" + "Topam:" + Toplami, i++, "STOCKRECEIPT");
        }
        if (SrvLib.AktarilmamisDataVarmi("ACTRECEIPT", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Cari Tahsilat Fişleri{Sayı:" + aktarilmamisSayisi.ToString() + "}\n" + "Topam:" + Toplami, i++, "ACTRECEIPT");
        }
        if (SrvLib.AktarilmamisDataVarmi("BANKRECEIPT", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Banka Tahsilat Fişleri {Sayı:" + aktarilmamisSayisi.ToString() + "}" + "Topam:" + Toplami, i++, "BANKRECEIPT");
        }

        if (SrvLib.AktarilmamisDataVarmi("CSRECEIPT", ref aktarilmamisSayisi, ref Toplami))
        {
          ButonEkle("Çek-Senet Tahsilat Fişleri {Sayı:" + aktarilmamisSayisi.ToString() + "}\n" + "Topam:" + Toplami, i++, "CSRECEIPT");
        }

      }
      catch (System.Exception ex)
      {
        SrvLib.MsgUyar("Hata : " + ex.Message);
      }
    }

    private void btnFisDetay_Click(object sender, System.EventArgs e)
    {
      int tt = 0;
      int rID = 0;
      // All three values come from the row at the grid cursor, and TABLENAME picks ACTRECEIPT or
      // INVOICE for rows from the cash-receipt UNION.
      tt = SrvLib.StrToInt( dtFisBaslik.Rows[dbListeDetay.CurrentRowIndex]["TRANSTYPE"].ToString());
      rID = SrvLib.StrToInt(dtFisBaslik.Rows[dbListeDetay.CurrentRowIndex]["RECEIPTID"].ToString());
      string tablo = dtFisBaslik.Rows[dbListeDetay.CurrentRowIndex]["TABLENAME"].ToString();
      ArrayList prm = new ArrayList();
      SrvLib.CeAddParams(prm, "COMPANYID", SrvLib.Companyid);
      SrvLib.CeAddParams(prm, "CPERIODID", SrvLib.Cperiodid);
      string sWhere = " (COMPANYID = @COMPANYID OR COMPANYID = -@COMPANYID) AND CPERIODID = @CPERIODID";
      // The header comes from the row's table and the items from the same name plus ITEM, so
      // INVOICE reads INVOICEITEM. Company and period go in as parameters and the receipt id as
      // text.
      DataTable dtBaslik = SrvLib.CeGetDataTableForParams("SELECT * FROM " + tablo + " WHERE " + sWhere + " AND RECEIPTID=" + rID, prm);
      DataTable dtDetay = SrvLib.CeGetDataTableForParams("SELECT * FROM " + tablo + "ITEM WHERE " + sWhere + " AND RECEIPTID=" + rID, prm);
      frmYazdir ekran = new frmYazdir();
      ekran.SrvLib = this.SrvLib;
      // Init runs before the flags and data below are set, and FormBilgileriOlustur runs before
      // ShowDialog.
      ekran.Init();
      // Fismi is set only when the header has DESCRIPTION1; otherwise it keeps the value frmYazdir
      // had after Init.
      if (dtBaslik.Columns.Contains("DESCRIPTION1"))
      {
          if (dtBaslik.Rows[0]["DESCRIPTION1"].ToString() == "Fiş")
          {
            ekran.Fismi = true;
          }
          else
          {
            ekran.Fismi = false;
          }
      }
      // Adds IRSALIYENO when the table lacks it, so the assignment below and the print form can
      // rely on the column.
      if (dtBaslik.Columns.IndexOf("IRSALIYENO") == -1)
      {
        DataColumn dtCol = null;
        dtCol = new DataColumn("IRSALIYENO", typeof(string));
        dtCol.Caption = "NEWCOLUMN";
        dtBaslik.Columns.Add(dtCol);
      }
      // A non-empty CIKISIRSALIYESINO from FisNo.xml overrides IRSALIYENO on the first header row.
      if (SrvLib.XmlDegerAl("FisNo.xml", "CIKISIRSALIYESINO", "") != "")
      {
        dtBaslik.Rows[0]["IRSALIYENO"] = SrvLib.XmlDegerAl("FisNo.xml", "CIKISIRSALIYESINO", "");
      }
      ekran.FormBilgileriOlustur(SrvLib.ProgramPath, tt.ToString(), dtBaslik, dtDetay);
      ekran.ShowDialog();
    }

    private void btnGeri2_Click(object sender, System.EventArgs e)
    {
      SrvLib.PanelGoster(this.panAktarilmamis, this.pnlMain);
    }

    private void btnKapat_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Sets both pickers from the chosen period. Week ranges step back day by day, at most six
    /// days, to the culture's first day of week. If that is Monday and today is Thursday, "Bu
    /// Hafta" runs from Monday to today. "Geçen Hafta" runs from the Monday before that to the
    /// Sunday before this week.
    /// </summary>
    private void cbTarih_SelectedValueChanged(object sender, System.EventArgs e)
    {
      System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
      System.DayOfWeek FirstDay = ci.DateTimeFormat.FirstDayOfWeek;
      // Disabled pickers are the signal btnListe_Click uses to drop the date clause.
      dtBasTarih.Enabled = (cbTarih.Text != "Tümü");
      dtBitisTarih.Enabled = (cbTarih.Text != "Tümü"); 
      if (cbTarih.Text == "Bugün")
      {
        dtBasTarih.Value = SrvLib.GetDate();
        dtBitisTarih.Value = dtBasTarih.Value;
      }
      if (cbTarih.Text == "Dün")
      {
        dtBasTarih.Value = SrvLib.GetDate().AddDays(-1);
        dtBitisTarih.Value = dtBasTarih.Value;
      }
      if (cbTarih.Text == "Bu Hafta")
      {
        DateTime dt = SrvLib.GetDate();
        while (FirstDay != dt.DayOfWeek)
          dt = dt.AddDays(-1);
        dtBasTarih.Value = dt;
        dtBitisTarih.Value = SrvLib.GetDate();
      }
      if (cbTarih.Text == "Geçen Hafta")
      {
        DateTime dt = SrvLib.GetDate();
        while (FirstDay != dt.DayOfWeek)
          dt = dt.AddDays(-1);
        dtBasTarih.Value = dt.AddDays(-7);
        dtBitisTarih.Value = dt.AddDays(-1);
      }
      if (cbTarih.Text == "Bu Ay")
      {
        // The month start is built from DateTime.Now as "01.M.yyyy", while the other ranges use
        // SrvLib.GetDate. This local shadows the picker field, hence the this. prefix.
        DateTime dtBasTarih = SrvLib.StrToDateTime("01." + DateTime.Now.Month + "." + DateTime.Now.Year);
        this.dtBasTarih.Value = dtBasTarih;
        this.dtBitisTarih.Value = SrvLib.GetDate();
      }
      if (cbTarih.Text == "Geçen Ay")
      {
        // Last month runs from the first of this month less one month to the first of this month
        // less one day; in March that is 01.02 to the last day of February.
        DateTime dtBasTarih = SrvLib.StrToDateTime("01." + DateTime.Now.Month + "." + DateTime.Now.Year).AddMonths(-1);
        DateTime dtBitisTarih = SrvLib.StrToDateTime("01." + DateTime.Now.Month + "." + DateTime.Now.Year).AddDays(-1);
        this.dtBasTarih.Value = dtBasTarih;
        this.dtBitisTarih.Value = dtBitisTarih;
      }
    }

    /// <summary>
    /// Places the form at the top-left corner, scales it through SrvLib and starts on the
    /// table-button panel.
    /// </summary>
    private void frmIslemSorgula_Load(object sender, System.EventArgs e)
    {
      Top = 0;
      Left = 0;
      SrvLib.ScaleControl(this);
      SrvLib.PanelGoster(this.panAktarilmamis, this.pnlMain);
    }

    private void frmIslemSorgula_Activated(object sender, System.EventArgs e)
    {
      // Only when TamEkranWinMobile is exactly "Checked", StartLock's Unlockdown and then Lockdown
      // run with this form's Text. Any exception is discarded so activation goes on.
      if (SrvLib.TamEkranWinMobile == "Checked")
      {
        try
        {
          StartLock.Unlockdown();
          StartLock.Lockdown(this.Text);
        }
        catch { }
      }
    }
  }


}
