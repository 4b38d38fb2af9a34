using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO.Ports;

namespace dalreRex
{
    public partial class frmPaketleme : Form
    {

        /// <summary>
        /// Five 240-wide panels dock left in a scrolling form; pnlMain is added last so it sits
        /// leftmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPaketleme));
            this.btnCariNoAra = new PrireRio.trxGradientObject();
            this.edtCariNo = new System.Windows.Forms.TextBox();
            this.btnCariAdiAra = new PrireRio.trxGradientObject();
            this.edtCariAdi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.btnDevam = new PrireRio.trxGradientObject();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlCari = new System.Windows.Forms.Panel();
            this.cbGrupKod = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbDepoG = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDepoC = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbEvrakTuru = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panIslemler = new System.Windows.Forms.Panel();
            this.btnGeri4 = new PrireRio.trxGradientObject();
            this.label14 = new System.Windows.Forms.Label();
            this.btnSevkiyat = new PrireRio.trxGradientObject();
            this.btnFaturaOlustur = new PrireRio.trxGradientObject();
            this.btnIrsaliyeOlustur = new PrireRio.trxGradientObject();
            this.btnPaketIcipaket = new PrireRio.trxGradientObject();
            this.pnlAcikSiparis = new System.Windows.Forms.Panel();
            this.btnSiparisSec = new PrireRio.trxGradientObject();
            this.edSipID = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnAllKaldir = new PrireRio.trxGradientObject();
            this.btnAllSec = new PrireRio.trxGradientObject();
            this.gridASDetay = new System.Windows.Forms.DataGrid();
            this.gridASBaslik = new System.Windows.Forms.DataGrid();
            this.btnDevam1 = new PrireRio.trxGradientObject();
            this.btnGeri1 = new PrireRio.trxGradientObject();
            this.lblIslemBilgisi = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlSeciliSiparis = new System.Windows.Forms.Panel();
            this.btnKayitEkleON = new PrireRio.trxGradientObject();
            this.edtBarkodOn = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.gridSeciliSiparisler = new System.Windows.Forms.DataGrid();
            this.btnDevam2 = new PrireRio.trxGradientObject();
            this.btnGeri2 = new PrireRio.trxGradientObject();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPaketOlustur = new System.Windows.Forms.Panel();
            this.labelSatir = new System.Windows.Forms.Label();
            this.btnEtiket = new PrireRio.trxGradientObject();
            this.btnIslemler = new PrireRio.trxGradientObject();
            this.btnPaketSIL = new PrireRio.trxGradientObject();
            this.grdPaketListesi = new System.Windows.Forms.DataGrid();
            this.edtStokAdi = new System.Windows.Forms.TextBox();
            this.btnKayitEkle = new PrireRio.trxGradientObject();
            this.btnPaketOlustur = new PrireRio.trxGradientObject();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.grdPaketDetay = new System.Windows.Forms.DataGrid();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnGeri3 = new PrireRio.trxGradientObject();
            this.labelList = new System.Windows.Forms.Label();
            this.lblMiktar1 = new System.Windows.Forms.Label();
            this.lblTekOkut = new System.Windows.Forms.Label();
            this.spBarkodYazici = new System.IO.Ports.SerialPort(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlCari.SuspendLayout();
            this.panIslemler.SuspendLayout();
            this.pnlAcikSiparis.SuspendLayout();
            this.pnlSeciliSiparis.SuspendLayout();
            this.pnlPaketOlustur.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCariNoAra
            // 
            this.btnCariNoAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariNoAra.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariNoAra.Checked = false;
            this.btnCariNoAra.CheckGroupNo = 0;
            this.btnCariNoAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCariNoAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariNoAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariNoAra.EndOffset = 0;
            this.btnCariNoAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnCariNoAra.GradientEnabled = true;
            this.btnCariNoAra.Location = new System.Drawing.Point(206, 87);
            this.btnCariNoAra.Name = "btnCariNoAra";
            this.btnCariNoAra.ProgressShow = true;
            this.btnCariNoAra.RoundedCorner = true;
            this.btnCariNoAra.Size = new System.Drawing.Size(28, 22);
            this.btnCariNoAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCariNoAra.StartOffset = 0;
            this.btnCariNoAra.TabIndex = 92;
            this.btnCariNoAra.Text = "...";
            this.btnCariNoAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariNoAra.TransparentImage = true;
            this.btnCariNoAra.WithPressedEffect = false;
            this.btnCariNoAra.Click += new System.EventHandler(this.btnCariNoAra_Click);
            // 
            // edtCariNo
            // 
            this.edtCariNo.Location = new System.Drawing.Point(3, 87);
            this.edtCariNo.Name = "edtCariNo";
            this.edtCariNo.Size = new System.Drawing.Size(200, 23);
            this.edtCariNo.TabIndex = 91;
            this.edtCariNo.Tag = "A";
            this.edtCariNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtCariNo_KeyDown);
            // 
            // btnCariAdiAra
            // 
            this.btnCariAdiAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariAdiAra.Checked = false;
            this.btnCariAdiAra.CheckGroupNo = 0;
            this.btnCariAdiAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCariAdiAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariAdiAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariAdiAra.EndOffset = 0;
            this.btnCariAdiAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnCariAdiAra.GradientEnabled = true;
            this.btnCariAdiAra.Location = new System.Drawing.Point(206, 42);
            this.btnCariAdiAra.Name = "btnCariAdiAra";
            this.btnCariAdiAra.ProgressShow = true;
            this.btnCariAdiAra.RoundedCorner = true;
            this.btnCariAdiAra.Size = new System.Drawing.Size(28, 22);
            this.btnCariAdiAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCariAdiAra.StartOffset = 0;
            this.btnCariAdiAra.TabIndex = 90;
            this.btnCariAdiAra.Text = "...";
            this.btnCariAdiAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariAdiAra.TransparentImage = true;
            this.btnCariAdiAra.WithPressedEffect = false;
            this.btnCariAdiAra.Click += new System.EventHandler(this.btnCariAdiAra_Click);
            // 
            // edtCariAdi
            // 
            this.edtCariAdi.Location = new System.Drawing.Point(3, 42);
            this.edtCariAdi.Name = "edtCariAdi";
            this.edtCariAdi.Size = new System.Drawing.Size(200, 23);
            this.edtCariAdi.TabIndex = 89;
            this.edtCariAdi.Tag = "A";
            this.edtCariAdi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtCariAdi_KeyDown);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(3, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 16);
            this.label5.Text = "Cari No";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(3, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.Text = "Cari Adı";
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
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(186, 247);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(48, 66);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 95;
            this.btnGeri.Text = "Kapat";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = false;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // btnDevam
            // 
            this.btnDevam.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam.Checked = false;
            this.btnDevam.CheckGroupNo = 0;
            this.btnDevam.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam.EndOffset = 0;
            this.btnDevam.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnDevam.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnDevam.GradientEnabled = true;
            this.btnDevam.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam.Image")));
            this.btnDevam.Location = new System.Drawing.Point(132, 247);
            this.btnDevam.Name = "btnDevam";
            this.btnDevam.ProgressShow = true;
            this.btnDevam.RoundedCorner = true;
            this.btnDevam.Size = new System.Drawing.Size(48, 66);
            this.btnDevam.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam.StartOffset = 0;
            this.btnDevam.TabIndex = 96;
            this.btnDevam.Text = "Devam";
            this.btnDevam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam.TransparentImage = true;
            this.btnDevam.WithPressedEffect = false;
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlCari);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 321);
            // 
            // pnlCari
            // 
            this.pnlCari.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlCari.Controls.Add(this.cbGrupKod);
            this.pnlCari.Controls.Add(this.label12);
            this.pnlCari.Controls.Add(this.cbDepoG);
            this.pnlCari.Controls.Add(this.label3);
            this.pnlCari.Controls.Add(this.cbDepoC);
            this.pnlCari.Controls.Add(this.label10);
            this.pnlCari.Controls.Add(this.cbEvrakTuru);
            this.pnlCari.Controls.Add(this.label9);
            this.pnlCari.Controls.Add(this.label1);
            this.pnlCari.Controls.Add(this.edtCariAdi);
            this.pnlCari.Controls.Add(this.btnDevam);
            this.pnlCari.Controls.Add(this.btnGeri);
            this.pnlCari.Controls.Add(this.label6);
            this.pnlCari.Controls.Add(this.edtCariNo);
            this.pnlCari.Controls.Add(this.btnCariAdiAra);
            this.pnlCari.Controls.Add(this.label5);
            this.pnlCari.Controls.Add(this.btnCariNoAra);
            this.pnlCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCari.Location = new System.Drawing.Point(0, 0);
            this.pnlCari.Name = "pnlCari";
            this.pnlCari.Size = new System.Drawing.Size(240, 321);
            // 
            // cbGrupKod
            // 
            this.cbGrupKod.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbGrupKod.Location = new System.Drawing.Point(79, 218);
            this.cbGrupKod.Name = "cbGrupKod";
            this.cbGrupKod.Size = new System.Drawing.Size(155, 21);
            this.cbGrupKod.TabIndex = 118;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label12.Location = new System.Drawing.Point(4, 220);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 16);
            this.label12.Text = "Fatura GRP.K";
            // 
            // cbDepoG
            // 
            this.cbDepoG.Enabled = false;
            this.cbDepoG.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbDepoG.Location = new System.Drawing.Point(79, 191);
            this.cbDepoG.Name = "cbDepoG";
            this.cbDepoG.Size = new System.Drawing.Size(155, 21);
            this.cbDepoG.TabIndex = 110;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(4, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 16);
            this.label3.Text = "Giriş Depo";
            // 
            // cbDepoC
            // 
            this.cbDepoC.Enabled = false;
            this.cbDepoC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbDepoC.Location = new System.Drawing.Point(79, 164);
            this.cbDepoC.Name = "cbDepoC";
            this.cbDepoC.Size = new System.Drawing.Size(155, 21);
            this.cbDepoC.TabIndex = 103;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(4, 166);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 16);
            this.label10.Text = "Çıkış Depo";
            // 
            // cbEvrakTuru
            // 
            this.cbEvrakTuru.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbEvrakTuru.Location = new System.Drawing.Point(4, 137);
            this.cbEvrakTuru.Name = "cbEvrakTuru";
            this.cbEvrakTuru.Size = new System.Drawing.Size(230, 21);
            this.cbEvrakTuru.TabIndex = 100;
            this.cbEvrakTuru.SelectedIndexChanged += new System.EventHandler(this.cbEvrakTuru_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(4, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 16);
            this.label9.Text = "Evrak Türü";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Navy;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 17);
            this.label1.Text = "Cari Kart Seçim";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panIslemler
            // 
            this.panIslemler.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panIslemler.Controls.Add(this.btnGeri4);
            this.panIslemler.Controls.Add(this.label14);
            this.panIslemler.Controls.Add(this.btnSevkiyat);
            this.panIslemler.Controls.Add(this.btnFaturaOlustur);
            this.panIslemler.Controls.Add(this.btnIrsaliyeOlustur);
            this.panIslemler.Dock = System.Windows.Forms.DockStyle.Left;
            this.panIslemler.Location = new System.Drawing.Point(960, 0);
            this.panIslemler.Name = "panIslemler";
            this.panIslemler.Size = new System.Drawing.Size(240, 321);
            // 
            // btnGeri4
            // 
            this.btnGeri4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri4.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri4.Checked = false;
            this.btnGeri4.CheckGroupNo = 0;
            this.btnGeri4.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri4.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri4.EndOffset = 0;
            this.btnGeri4.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnGeri4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri4.GradientEnabled = true;
            this.btnGeri4.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri4.Image")));
            this.btnGeri4.Location = new System.Drawing.Point(178, 247);
            this.btnGeri4.Name = "btnGeri4";
            this.btnGeri4.ProgressShow = true;
            this.btnGeri4.RoundedCorner = true;
            this.btnGeri4.Size = new System.Drawing.Size(48, 66);
            this.btnGeri4.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri4.StartOffset = 0;
            this.btnGeri4.TabIndex = 229;
            this.btnGeri4.Text = "Geri";
            this.btnGeri4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri4.TransparentImage = true;
            this.btnGeri4.WithPressedEffect = false;
            this.btnGeri4.Click += new System.EventHandler(this.btnGeri4_Click);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Navy;
            this.label14.Dock = System.Windows.Forms.DockStyle.Top;
            this.label14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label14.Location = new System.Drawing.Point(0, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(240, 17);
            this.label14.Text = "İşlemler";
            this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnSevkiyat
            // 
            this.btnSevkiyat.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSevkiyat.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnSevkiyat.Checked = false;
            this.btnSevkiyat.CheckGroupNo = 0;
            this.btnSevkiyat.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSevkiyat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSevkiyat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSevkiyat.EndOffset = 0;
            this.btnSevkiyat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnSevkiyat.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnSevkiyat.GradientEnabled = true;
            this.btnSevkiyat.Image = ((System.Drawing.Image)(resources.GetObject("btnSevkiyat.Image")));
            this.btnSevkiyat.Location = new System.Drawing.Point(43, 118);
            this.btnSevkiyat.Name = "btnSevkiyat";
            this.btnSevkiyat.ProgressShow = true;
            this.btnSevkiyat.RoundedCorner = true;
            this.btnSevkiyat.Size = new System.Drawing.Size(48, 66);
            this.btnSevkiyat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSevkiyat.StartOffset = 0;
            this.btnSevkiyat.TabIndex = 228;
            this.btnSevkiyat.Text = "Sevk Oluştur";
            this.btnSevkiyat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSevkiyat.TransparentImage = true;
            this.btnSevkiyat.WithPressedEffect = false;
            this.btnSevkiyat.Click += new System.EventHandler(this.btnSevkiyat_Click);
            // 
            // btnFaturaOlustur
            // 
            this.btnFaturaOlustur.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnFaturaOlustur.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnFaturaOlustur.Checked = false;
            this.btnFaturaOlustur.CheckGroupNo = 0;
            this.btnFaturaOlustur.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnFaturaOlustur.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFaturaOlustur.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnFaturaOlustur.EndOffset = 0;
            this.btnFaturaOlustur.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnFaturaOlustur.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnFaturaOlustur.GradientEnabled = true;
            this.btnFaturaOlustur.Image = ((System.Drawing.Image)(resources.GetObject("btnFaturaOlustur.Image")));
            this.btnFaturaOlustur.Location = new System.Drawing.Point(97, 118);
            this.btnFaturaOlustur.Name = "btnFaturaOlustur";
            this.btnFaturaOlustur.ProgressShow = true;
            this.btnFaturaOlustur.RoundedCorner = true;
            this.btnFaturaOlustur.Size = new System.Drawing.Size(48, 66);
            this.btnFaturaOlustur.StartColor = System.Drawing.Color.Gainsboro;
            this.btnFaturaOlustur.StartOffset = 0;
            this.btnFaturaOlustur.TabIndex = 227;
            this.btnFaturaOlustur.Text = "Fatura Oluştur";
            this.btnFaturaOlustur.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFaturaOlustur.TransparentImage = true;
            this.btnFaturaOlustur.WithPressedEffect = false;
            this.btnFaturaOlustur.Click += new System.EventHandler(this.btnFaturaOlustur_Click);
            // 
            // btnIrsaliyeOlustur
            // 
            this.btnIrsaliyeOlustur.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnIrsaliyeOlustur.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnIrsaliyeOlustur.Checked = false;
            this.btnIrsaliyeOlustur.CheckGroupNo = 0;
            this.btnIrsaliyeOlustur.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIrsaliyeOlustur.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIrsaliyeOlustur.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnIrsaliyeOlustur.EndOffset = 0;
            this.btnIrsaliyeOlustur.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnIrsaliyeOlustur.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnIrsaliyeOlustur.GradientEnabled = true;
            this.btnIrsaliyeOlustur.Image = ((System.Drawing.Image)(resources.GetObject("btnIrsaliyeOlustur.Image")));
            this.btnIrsaliyeOlustur.Location = new System.Drawing.Point(151, 118);
            this.btnIrsaliyeOlustur.Name = "btnIrsaliyeOlustur";
            this.btnIrsaliyeOlustur.ProgressShow = true;
            this.btnIrsaliyeOlustur.RoundedCorner = true;
            this.btnIrsaliyeOlustur.Size = new System.Drawing.Size(48, 66);
            this.btnIrsaliyeOlustur.StartColor = System.Drawing.Color.Gainsboro;
            this.btnIrsaliyeOlustur.StartOffset = 0;
            this.btnIrsaliyeOlustur.TabIndex = 98;
            this.btnIrsaliyeOlustur.Text = "İrsaliye Oluştur";
            this.btnIrsaliyeOlustur.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIrsaliyeOlustur.TransparentImage = true;
            this.btnIrsaliyeOlustur.WithPressedEffect = false;
            this.btnIrsaliyeOlustur.Click += new System.EventHandler(this.btnIrsaliyeOlustur_Click);
            // 
            // btnPaketIcipaket
            // 
            this.btnPaketIcipaket.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPaketIcipaket.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketIcipaket.Checked = false;
            this.btnPaketIcipaket.CheckGroupNo = 0;
            this.btnPaketIcipaket.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnPaketIcipaket.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPaketIcipaket.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketIcipaket.EndOffset = 0;
            this.btnPaketIcipaket.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnPaketIcipaket.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnPaketIcipaket.GradientEnabled = true;
            this.btnPaketIcipaket.Image = ((System.Drawing.Image)(resources.GetObject("btnPaketIcipaket.Image")));
            this.btnPaketIcipaket.Location = new System.Drawing.Point(64, 247);
            this.btnPaketIcipaket.Name = "btnPaketIcipaket";
            this.btnPaketIcipaket.ProgressShow = true;
            this.btnPaketIcipaket.RoundedCorner = true;
            this.btnPaketIcipaket.Size = new System.Drawing.Size(48, 66);
            this.btnPaketIcipaket.StartColor = System.Drawing.Color.Gainsboro;
            this.btnPaketIcipaket.StartOffset = 0;
            this.btnPaketIcipaket.TabIndex = 232;
            this.btnPaketIcipaket.Text = "Paketiçi\r\nPaket";
            this.btnPaketIcipaket.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPaketIcipaket.TransparentImage = true;
            this.btnPaketIcipaket.WithPressedEffect = false;
            this.btnPaketIcipaket.Click += new System.EventHandler(this.btnPaketIcipaket_Click);
            // 
            // pnlAcikSiparis
            // 
            this.pnlAcikSiparis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlAcikSiparis.Controls.Add(this.btnSiparisSec);
            this.pnlAcikSiparis.Controls.Add(this.edSipID);
            this.pnlAcikSiparis.Controls.Add(this.label13);
            this.pnlAcikSiparis.Controls.Add(this.btnAllKaldir);
            this.pnlAcikSiparis.Controls.Add(this.btnAllSec);
            this.pnlAcikSiparis.Controls.Add(this.gridASDetay);
            this.pnlAcikSiparis.Controls.Add(this.gridASBaslik);
            this.pnlAcikSiparis.Controls.Add(this.btnDevam1);
            this.pnlAcikSiparis.Controls.Add(this.btnGeri1);
            this.pnlAcikSiparis.Controls.Add(this.lblIslemBilgisi);
            this.pnlAcikSiparis.Controls.Add(this.label4);
            this.pnlAcikSiparis.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAcikSiparis.Location = new System.Drawing.Point(240, 0);
            this.pnlAcikSiparis.Name = "pnlAcikSiparis";
            this.pnlAcikSiparis.Size = new System.Drawing.Size(240, 321);
            // 
            // btnSiparisSec
            // 
            this.btnSiparisSec.BackColor = System.Drawing.Color.Silver;
            this.btnSiparisSec.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnSiparisSec.Checked = false;
            this.btnSiparisSec.CheckGroupNo = 0;
            this.btnSiparisSec.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSiparisSec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSiparisSec.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSiparisSec.EndOffset = 0;
            this.btnSiparisSec.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnSiparisSec.GradientEnabled = true;
            this.btnSiparisSec.Location = new System.Drawing.Point(200, 18);
            this.btnSiparisSec.Name = "btnSiparisSec";
            this.btnSiparisSec.ProgressShow = true;
            this.btnSiparisSec.RoundedCorner = true;
            this.btnSiparisSec.Size = new System.Drawing.Size(38, 23);
            this.btnSiparisSec.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSiparisSec.StartOffset = 0;
            this.btnSiparisSec.TabIndex = 236;
            this.btnSiparisSec.Text = "+";
            this.btnSiparisSec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSiparisSec.TransparentImage = true;
            this.btnSiparisSec.WithPressedEffect = false;
            this.btnSiparisSec.Click += new System.EventHandler(this.btnSiparisSec_Click);
            // 
            // edSipID
            // 
            this.edSipID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.edSipID.Location = new System.Drawing.Point(54, 20);
            this.edSipID.Name = "edSipID";
            this.edSipID.Size = new System.Drawing.Size(140, 20);
            this.edSipID.TabIndex = 235;
            this.edSipID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edSipID_KeyDown);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label13.Location = new System.Drawing.Point(4, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 18);
            this.label13.Text = "Barkod";
            // 
            // btnAllKaldir
            // 
            this.btnAllKaldir.BackColor = System.Drawing.Color.Silver;
            this.btnAllKaldir.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnAllKaldir.Checked = false;
            this.btnAllKaldir.CheckGroupNo = 0;
            this.btnAllKaldir.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnAllKaldir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAllKaldir.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnAllKaldir.EndOffset = 0;
            this.btnAllKaldir.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnAllKaldir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnAllKaldir.GradientEnabled = true;
            this.btnAllKaldir.Location = new System.Drawing.Point(20, 280);
            this.btnAllKaldir.Name = "btnAllKaldir";
            this.btnAllKaldir.ProgressShow = true;
            this.btnAllKaldir.RoundedCorner = true;
            this.btnAllKaldir.Size = new System.Drawing.Size(84, 26);
            this.btnAllKaldir.StartColor = System.Drawing.Color.Gainsboro;
            this.btnAllKaldir.StartOffset = 0;
            this.btnAllKaldir.TabIndex = 106;
            this.btnAllKaldir.Text = "Tümünü Kaldır";
            this.btnAllKaldir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAllKaldir.TransparentImage = true;
            this.btnAllKaldir.WithPressedEffect = false;
            this.btnAllKaldir.Click += new System.EventHandler(this.btnAllKaldir_Click);
            // 
            // btnAllSec
            // 
            this.btnAllSec.BackColor = System.Drawing.Color.Silver;
            this.btnAllSec.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnAllSec.Checked = false;
            this.btnAllSec.CheckGroupNo = 0;
            this.btnAllSec.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnAllSec.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAllSec.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnAllSec.EndOffset = 0;
            this.btnAllSec.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnAllSec.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnAllSec.GradientEnabled = true;
            this.btnAllSec.Location = new System.Drawing.Point(20, 248);
            this.btnAllSec.Name = "btnAllSec";
            this.btnAllSec.ProgressShow = true;
            this.btnAllSec.RoundedCorner = true;
            this.btnAllSec.Size = new System.Drawing.Size(84, 26);
            this.btnAllSec.StartColor = System.Drawing.Color.Gainsboro;
            this.btnAllSec.StartOffset = 0;
            this.btnAllSec.TabIndex = 105;
            this.btnAllSec.Text = "Tümünü Seç";
            this.btnAllSec.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAllSec.TransparentImage = true;
            this.btnAllSec.WithPressedEffect = false;
            this.btnAllSec.Click += new System.EventHandler(this.btnAllSec_Click);
            // 
            // gridASDetay
            // 
            this.gridASDetay.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.gridASDetay.Location = new System.Drawing.Point(0, 153);
            this.gridASDetay.Name = "gridASDetay";
            this.gridASDetay.Size = new System.Drawing.Size(240, 89);
            this.gridASDetay.TabIndex = 101;
            // 
            // gridASBaslik
            // 
            this.gridASBaslik.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.gridASBaslik.Location = new System.Drawing.Point(0, 42);
            this.gridASBaslik.Name = "gridASBaslik";
            this.gridASBaslik.Size = new System.Drawing.Size(240, 93);
            this.gridASBaslik.TabIndex = 100;
            this.gridASBaslik.CurrentCellChanged += new System.EventHandler(this.gridASBaslik_CurrentCellChanged);
            this.gridASBaslik.Click += new System.EventHandler(this.gridASBaslik_Click);
            // 
            // btnDevam1
            // 
            this.btnDevam1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam1.Checked = false;
            this.btnDevam1.CheckGroupNo = 0;
            this.btnDevam1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam1.EndOffset = 0;
            this.btnDevam1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnDevam1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnDevam1.GradientEnabled = true;
            this.btnDevam1.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam1.Image")));
            this.btnDevam1.Location = new System.Drawing.Point(132, 247);
            this.btnDevam1.Name = "btnDevam1";
            this.btnDevam1.ProgressShow = true;
            this.btnDevam1.RoundedCorner = true;
            this.btnDevam1.Size = new System.Drawing.Size(48, 66);
            this.btnDevam1.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam1.StartOffset = 0;
            this.btnDevam1.TabIndex = 98;
            this.btnDevam1.Text = "Devam";
            this.btnDevam1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam1.TransparentImage = true;
            this.btnDevam1.WithPressedEffect = false;
            this.btnDevam1.Click += new System.EventHandler(this.btnDevam1_Click);
            // 
            // btnGeri1
            // 
            this.btnGeri1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri1.Checked = false;
            this.btnGeri1.CheckGroupNo = 0;
            this.btnGeri1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri1.EndOffset = 0;
            this.btnGeri1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnGeri1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri1.GradientEnabled = true;
            this.btnGeri1.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri1.Image")));
            this.btnGeri1.Location = new System.Drawing.Point(186, 247);
            this.btnGeri1.Name = "btnGeri1";
            this.btnGeri1.ProgressShow = true;
            this.btnGeri1.RoundedCorner = true;
            this.btnGeri1.Size = new System.Drawing.Size(48, 66);
            this.btnGeri1.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri1.StartOffset = 0;
            this.btnGeri1.TabIndex = 97;
            this.btnGeri1.Text = "Geri";
            this.btnGeri1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri1.TransparentImage = true;
            this.btnGeri1.WithPressedEffect = false;
            this.btnGeri1.Click += new System.EventHandler(this.btnGeri1_Click);
            // 
            // lblIslemBilgisi
            // 
            this.lblIslemBilgisi.BackColor = System.Drawing.Color.Navy;
            this.lblIslemBilgisi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIslemBilgisi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblIslemBilgisi.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblIslemBilgisi.Location = new System.Drawing.Point(0, 0);
            this.lblIslemBilgisi.Name = "lblIslemBilgisi";
            this.lblIslemBilgisi.Size = new System.Drawing.Size(240, 17);
            this.lblIslemBilgisi.Text = "Açık Sipariş Listesi";
            this.lblIslemBilgisi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(1, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 20);
            this.label4.Text = "Detay";
            // 
            // pnlSeciliSiparis
            // 
            this.pnlSeciliSiparis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlSeciliSiparis.Controls.Add(this.btnKayitEkleON);
            this.pnlSeciliSiparis.Controls.Add(this.edtBarkodOn);
            this.pnlSeciliSiparis.Controls.Add(this.label11);
            this.pnlSeciliSiparis.Controls.Add(this.trxGradientObject1);
            this.pnlSeciliSiparis.Controls.Add(this.trxGradientObject2);
            this.pnlSeciliSiparis.Controls.Add(this.gridSeciliSiparisler);
            this.pnlSeciliSiparis.Controls.Add(this.btnDevam2);
            this.pnlSeciliSiparis.Controls.Add(this.btnGeri2);
            this.pnlSeciliSiparis.Controls.Add(this.label2);
            this.pnlSeciliSiparis.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSeciliSiparis.Location = new System.Drawing.Point(480, 0);
            this.pnlSeciliSiparis.Name = "pnlSeciliSiparis";
            this.pnlSeciliSiparis.Size = new System.Drawing.Size(240, 321);
            // 
            // btnKayitEkleON
            // 
            this.btnKayitEkleON.BackColor = System.Drawing.Color.Silver;
            this.btnKayitEkleON.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnKayitEkleON.Checked = false;
            this.btnKayitEkleON.CheckGroupNo = 0;
            this.btnKayitEkleON.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKayitEkleON.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKayitEkleON.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKayitEkleON.EndOffset = 0;
            this.btnKayitEkleON.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnKayitEkleON.GradientEnabled = true;
            this.btnKayitEkleON.Location = new System.Drawing.Point(200, 17);
            this.btnKayitEkleON.Name = "btnKayitEkleON";
            this.btnKayitEkleON.ProgressShow = true;
            this.btnKayitEkleON.RoundedCorner = true;
            this.btnKayitEkleON.Size = new System.Drawing.Size(38, 23);
            this.btnKayitEkleON.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKayitEkleON.StartOffset = 0;
            this.btnKayitEkleON.TabIndex = 233;
            this.btnKayitEkleON.Text = "+";
            this.btnKayitEkleON.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKayitEkleON.TransparentImage = true;
            this.btnKayitEkleON.WithPressedEffect = false;
            this.btnKayitEkleON.Click += new System.EventHandler(this.btnKayitEkleON_Click);
            // 
            // edtBarkodOn
            // 
            this.edtBarkodOn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.edtBarkodOn.Location = new System.Drawing.Point(54, 19);
            this.edtBarkodOn.Name = "edtBarkodOn";
            this.edtBarkodOn.Size = new System.Drawing.Size(140, 20);
            this.edtBarkodOn.TabIndex = 227;
            this.edtBarkodOn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkodOn_KeyDown);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label11.Location = new System.Drawing.Point(4, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 18);
            this.label11.Text = "Barkod";
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.Color.Silver;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.trxGradientObject1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Location = new System.Drawing.Point(22, 280);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(84, 26);
            this.trxGradientObject1.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 108;
            this.trxGradientObject1.Text = "Tümünü Kaldır";
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = false;
            this.trxGradientObject1.Click += new System.EventHandler(this.trxGradientObject1_Click);
            // 
            // trxGradientObject2
            // 
            this.trxGradientObject2.BackColor = System.Drawing.Color.Silver;
            this.trxGradientObject2.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.trxGradientObject2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Location = new System.Drawing.Point(22, 248);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressShow = true;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(84, 26);
            this.trxGradientObject2.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 107;
            this.trxGradientObject2.Text = "Tümünü Seç";
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = false;
            this.trxGradientObject2.Click += new System.EventHandler(this.trxGradientObject2_Click);
            // 
            // gridSeciliSiparisler
            // 
            this.gridSeciliSiparisler.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.gridSeciliSiparisler.Location = new System.Drawing.Point(0, 42);
            this.gridSeciliSiparisler.Name = "gridSeciliSiparisler";
            this.gridSeciliSiparisler.RowHeadersVisible = false;
            this.gridSeciliSiparisler.Size = new System.Drawing.Size(240, 200);
            this.gridSeciliSiparisler.TabIndex = 102;
            this.gridSeciliSiparisler.Click += new System.EventHandler(this.gridSeciliSiparisler_Click);
            // 
            // btnDevam2
            // 
            this.btnDevam2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam2.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam2.Checked = false;
            this.btnDevam2.CheckGroupNo = 0;
            this.btnDevam2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam2.EndOffset = 0;
            this.btnDevam2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnDevam2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnDevam2.GradientEnabled = true;
            this.btnDevam2.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam2.Image")));
            this.btnDevam2.Location = new System.Drawing.Point(132, 247);
            this.btnDevam2.Name = "btnDevam2";
            this.btnDevam2.ProgressShow = true;
            this.btnDevam2.RoundedCorner = true;
            this.btnDevam2.Size = new System.Drawing.Size(48, 66);
            this.btnDevam2.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam2.StartOffset = 0;
            this.btnDevam2.TabIndex = 98;
            this.btnDevam2.Text = "Devam";
            this.btnDevam2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam2.TransparentImage = true;
            this.btnDevam2.WithPressedEffect = false;
            this.btnDevam2.Click += new System.EventHandler(this.btnDevam2_Click);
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
            this.btnGeri2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnGeri2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri2.GradientEnabled = true;
            this.btnGeri2.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri2.Image")));
            this.btnGeri2.Location = new System.Drawing.Point(186, 247);
            this.btnGeri2.Name = "btnGeri2";
            this.btnGeri2.ProgressShow = true;
            this.btnGeri2.RoundedCorner = true;
            this.btnGeri2.Size = new System.Drawing.Size(48, 66);
            this.btnGeri2.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri2.StartOffset = 0;
            this.btnGeri2.TabIndex = 97;
            this.btnGeri2.Text = "Geri";
            this.btnGeri2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri2.TransparentImage = true;
            this.btnGeri2.WithPressedEffect = false;
            this.btnGeri2.Click += new System.EventHandler(this.btnGeri2_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Navy;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 17);
            this.label2.Text = "Seçilen Sipariş Detayları";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlPaketOlustur
            // 
            this.pnlPaketOlustur.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlPaketOlustur.Controls.Add(this.labelSatir);
            this.pnlPaketOlustur.Controls.Add(this.btnPaketIcipaket);
            this.pnlPaketOlustur.Controls.Add(this.btnEtiket);
            this.pnlPaketOlustur.Controls.Add(this.btnIslemler);
            this.pnlPaketOlustur.Controls.Add(this.btnPaketSIL);
            this.pnlPaketOlustur.Controls.Add(this.grdPaketListesi);
            this.pnlPaketOlustur.Controls.Add(this.edtStokAdi);
            this.pnlPaketOlustur.Controls.Add(this.btnKayitEkle);
            this.pnlPaketOlustur.Controls.Add(this.btnPaketOlustur);
            this.pnlPaketOlustur.Controls.Add(this.cbTekOkut);
            this.pnlPaketOlustur.Controls.Add(this.edtBarkod);
            this.pnlPaketOlustur.Controls.Add(this.grdPaketDetay);
            this.pnlPaketOlustur.Controls.Add(this.edtMiktar);
            this.pnlPaketOlustur.Controls.Add(this.label7);
            this.pnlPaketOlustur.Controls.Add(this.btnGeri3);
            this.pnlPaketOlustur.Controls.Add(this.labelList);
            this.pnlPaketOlustur.Controls.Add(this.lblMiktar1);
            this.pnlPaketOlustur.Controls.Add(this.lblTekOkut);
            this.pnlPaketOlustur.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPaketOlustur.Location = new System.Drawing.Point(720, 0);
            this.pnlPaketOlustur.Name = "pnlPaketOlustur";
            this.pnlPaketOlustur.Size = new System.Drawing.Size(240, 321);
            // 
            // labelSatir
            // 
            this.labelSatir.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.labelSatir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labelSatir.ForeColor = System.Drawing.Color.White;
            this.labelSatir.Location = new System.Drawing.Point(74, 146);
            this.labelSatir.Name = "labelSatir";
            this.labelSatir.Size = new System.Drawing.Size(46, 20);
            this.labelSatir.Text = "Str:";
            // 
            // btnEtiket
            // 
            this.btnEtiket.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnEtiket.Checked = false;
            this.btnEtiket.CheckGroupNo = 0;
            this.btnEtiket.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnEtiket.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEtiket.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEtiket.EndOffset = 0;
            this.btnEtiket.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnEtiket.GradientEnabled = true;
            this.btnEtiket.Image = ((System.Drawing.Image)(resources.GetObject("btnEtiket.Image")));
            this.btnEtiket.Location = new System.Drawing.Point(126, 145);
            this.btnEtiket.Name = "btnEtiket";
            this.btnEtiket.ProgressShow = true;
            this.btnEtiket.RoundedCorner = true;
            this.btnEtiket.Size = new System.Drawing.Size(28, 21);
            this.btnEtiket.StartColor = System.Drawing.Color.Gainsboro;
            this.btnEtiket.StartOffset = 0;
            this.btnEtiket.TabIndex = 242;
            this.btnEtiket.Text = null;
            this.btnEtiket.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEtiket.TransparentImage = true;
            this.btnEtiket.WithPressedEffect = false;
            this.btnEtiket.Click += new System.EventHandler(this.btnEtiket_Click);
            // 
            // btnIslemler
            // 
            this.btnIslemler.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnIslemler.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnIslemler.Checked = false;
            this.btnIslemler.CheckGroupNo = 0;
            this.btnIslemler.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIslemler.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIslemler.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnIslemler.EndOffset = 0;
            this.btnIslemler.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnIslemler.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnIslemler.GradientEnabled = true;
            this.btnIslemler.Image = ((System.Drawing.Image)(resources.GetObject("btnIslemler.Image")));
            this.btnIslemler.Location = new System.Drawing.Point(126, 247);
            this.btnIslemler.Name = "btnIslemler";
            this.btnIslemler.ProgressShow = true;
            this.btnIslemler.RoundedCorner = true;
            this.btnIslemler.Size = new System.Drawing.Size(48, 66);
            this.btnIslemler.StartColor = System.Drawing.Color.Gainsboro;
            this.btnIslemler.StartOffset = 0;
            this.btnIslemler.TabIndex = 237;
            this.btnIslemler.Text = "İşlemler";
            this.btnIslemler.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIslemler.TransparentImage = true;
            this.btnIslemler.WithPressedEffect = false;
            this.btnIslemler.Click += new System.EventHandler(this.btnIslemler_Click);
            // 
            // btnPaketSIL
            // 
            this.btnPaketSIL.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketSIL.Checked = false;
            this.btnPaketSIL.CheckGroupNo = 0;
            this.btnPaketSIL.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnPaketSIL.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPaketSIL.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketSIL.EndOffset = 0;
            this.btnPaketSIL.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnPaketSIL.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnPaketSIL.GradientEnabled = true;
            this.btnPaketSIL.Location = new System.Drawing.Point(161, 146);
            this.btnPaketSIL.Name = "btnPaketSIL";
            this.btnPaketSIL.ProgressShow = true;
            this.btnPaketSIL.RoundedCorner = true;
            this.btnPaketSIL.Size = new System.Drawing.Size(77, 21);
            this.btnPaketSIL.StartColor = System.Drawing.Color.Gainsboro;
            this.btnPaketSIL.StartOffset = 0;
            this.btnPaketSIL.TabIndex = 232;
            this.btnPaketSIL.Text = "Paket SİL";
            this.btnPaketSIL.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPaketSIL.TransparentImage = true;
            this.btnPaketSIL.WithPressedEffect = false;
            this.btnPaketSIL.Click += new System.EventHandler(this.btnPaketSIL_Click);
            // 
            // grdPaketListesi
            // 
            this.grdPaketListesi.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.grdPaketListesi.ColumnHeadersVisible = false;
            this.grdPaketListesi.Location = new System.Drawing.Point(0, 167);
            this.grdPaketListesi.Name = "grdPaketListesi";
            this.grdPaketListesi.RowHeadersVisible = false;
            this.grdPaketListesi.Size = new System.Drawing.Size(240, 75);
            this.grdPaketListesi.TabIndex = 222;
            this.grdPaketListesi.DoubleClick += new System.EventHandler(this.grdPaketListesi_DoubleClick);
            // 
            // edtStokAdi
            // 
            this.edtStokAdi.Enabled = false;
            this.edtStokAdi.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.edtStokAdi.Location = new System.Drawing.Point(2, 29);
            this.edtStokAdi.Name = "edtStokAdi";
            this.edtStokAdi.Size = new System.Drawing.Size(161, 20);
            this.edtStokAdi.TabIndex = 217;
            // 
            // btnKayitEkle
            // 
            this.btnKayitEkle.BackColor = System.Drawing.Color.Silver;
            this.btnKayitEkle.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnKayitEkle.Checked = false;
            this.btnKayitEkle.CheckGroupNo = 0;
            this.btnKayitEkle.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKayitEkle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKayitEkle.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKayitEkle.EndOffset = 0;
            this.btnKayitEkle.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnKayitEkle.GradientEnabled = true;
            this.btnKayitEkle.Location = new System.Drawing.Point(199, 3);
            this.btnKayitEkle.Name = "btnKayitEkle";
            this.btnKayitEkle.ProgressShow = true;
            this.btnKayitEkle.RoundedCorner = true;
            this.btnKayitEkle.Size = new System.Drawing.Size(38, 23);
            this.btnKayitEkle.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKayitEkle.StartOffset = 0;
            this.btnKayitEkle.TabIndex = 215;
            this.btnKayitEkle.Text = "+";
            this.btnKayitEkle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKayitEkle.TransparentImage = true;
            this.btnKayitEkle.WithPressedEffect = false;
            this.btnKayitEkle.Click += new System.EventHandler(this.btnKayitEkle_Click);
            // 
            // btnPaketOlustur
            // 
            this.btnPaketOlustur.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnPaketOlustur.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketOlustur.Checked = false;
            this.btnPaketOlustur.CheckGroupNo = 0;
            this.btnPaketOlustur.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnPaketOlustur.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPaketOlustur.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnPaketOlustur.EndOffset = 0;
            this.btnPaketOlustur.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnPaketOlustur.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnPaketOlustur.GradientEnabled = true;
            this.btnPaketOlustur.Image = ((System.Drawing.Image)(resources.GetObject("btnPaketOlustur.Image")));
            this.btnPaketOlustur.Location = new System.Drawing.Point(6, 247);
            this.btnPaketOlustur.Name = "btnPaketOlustur";
            this.btnPaketOlustur.ProgressShow = true;
            this.btnPaketOlustur.RoundedCorner = true;
            this.btnPaketOlustur.Size = new System.Drawing.Size(48, 66);
            this.btnPaketOlustur.StartColor = System.Drawing.Color.Gainsboro;
            this.btnPaketOlustur.StartOffset = 0;
            this.btnPaketOlustur.TabIndex = 214;
            this.btnPaketOlustur.Text = "Paket Oluştur";
            this.btnPaketOlustur.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnPaketOlustur.TransparentImage = true;
            this.btnPaketOlustur.WithPressedEffect = false;
            this.btnPaketOlustur.Click += new System.EventHandler(this.btnPaketOlustur_Click);
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Checked = true;
            this.cbTekOkut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTekOkut.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbTekOkut.Location = new System.Drawing.Point(212, 32);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 210;
            this.cbTekOkut.Click += new System.EventHandler(this.cbTekOkut_Click);
            // 
            // edtBarkod
            // 
            this.edtBarkod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.edtBarkod.Location = new System.Drawing.Point(53, 3);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(81, 20);
            this.edtBarkod.TabIndex = 207;
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // grdPaketDetay
            // 
            this.grdPaketDetay.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.grdPaketDetay.Location = new System.Drawing.Point(0, 52);
            this.grdPaketDetay.Name = "grdPaketDetay";
            this.grdPaketDetay.RowHeadersVisible = false;
            this.grdPaketDetay.Size = new System.Drawing.Size(240, 93);
            this.grdPaketDetay.TabIndex = 209;
            this.grdPaketDetay.DoubleClick += new System.EventHandler(this.grdPaketDetay_DoubleClick);
            // 
            // edtMiktar
            // 
            this.edtMiktar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.edtMiktar.Location = new System.Drawing.Point(160, 3);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(36, 20);
            this.edtMiktar.TabIndex = 208;
            this.edtMiktar.Text = "1";
            this.edtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyDown);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(4, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 16);
            this.label7.Text = "Barkod";
            // 
            // btnGeri3
            // 
            this.btnGeri3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri3.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri3.Checked = false;
            this.btnGeri3.CheckGroupNo = 0;
            this.btnGeri3.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri3.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri3.EndOffset = 0;
            this.btnGeri3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.FromBottom;
            this.btnGeri3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri3.GradientEnabled = true;
            this.btnGeri3.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri3.Image")));
            this.btnGeri3.Location = new System.Drawing.Point(186, 247);
            this.btnGeri3.Name = "btnGeri3";
            this.btnGeri3.ProgressShow = true;
            this.btnGeri3.RoundedCorner = true;
            this.btnGeri3.Size = new System.Drawing.Size(48, 66);
            this.btnGeri3.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri3.StartOffset = 0;
            this.btnGeri3.TabIndex = 97;
            this.btnGeri3.Text = "Geri";
            this.btnGeri3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri3.TransparentImage = true;
            this.btnGeri3.WithPressedEffect = false;
            this.btnGeri3.Click += new System.EventHandler(this.btnGeri3_Click);
            // 
            // labelList
            // 
            this.labelList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.labelList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.labelList.ForeColor = System.Drawing.Color.White;
            this.labelList.Location = new System.Drawing.Point(2, 146);
            this.labelList.Name = "labelList";
            this.labelList.Size = new System.Drawing.Size(239, 20);
            this.labelList.Text = "TM:";
            // 
            // lblMiktar1
            // 
            this.lblMiktar1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblMiktar1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMiktar1.Location = new System.Drawing.Point(134, 5);
            this.lblMiktar1.Name = "lblMiktar1";
            this.lblMiktar1.Size = new System.Drawing.Size(42, 16);
            this.lblMiktar1.Text = "Mik";
            // 
            // lblTekOkut
            // 
            this.lblTekOkut.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblTekOkut.Location = new System.Drawing.Point(164, 34);
            this.lblTekOkut.Name = "lblTekOkut";
            this.lblTekOkut.Size = new System.Drawing.Size(55, 15);
            this.lblTekOkut.Text = "Tek Okut";
            // 
            // frmPaketleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1232, 321);
            this.ControlBox = false;
            this.Controls.Add(this.panIslemler);
            this.Controls.Add(this.pnlPaketOlustur);
            this.Controls.Add(this.pnlSeciliSiparis);
            this.Controls.Add(this.pnlAcikSiparis);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPaketleme";
            this.Tag = "1";
            this.Text = "frmPaketleme";
            this.Load += new System.EventHandler(this.frmPaketleme_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlCari.ResumeLayout(false);
            this.panIslemler.ResumeLayout(false);
            this.pnlAcikSiparis.ResumeLayout(false);
            this.pnlSeciliSiparis.ResumeLayout(false);
            this.pnlPaketOlustur.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
