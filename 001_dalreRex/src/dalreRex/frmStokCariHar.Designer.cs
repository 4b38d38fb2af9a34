using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using PrireRio;
using ErikEJ.SqlCe;

namespace dalreRex
{
	public partial class frmStokCariHar : System.Windows.Forms.Form
	{
		#region Generated Code

        /// <summary>
        /// Docked-left panels sit side by side; added last docks leftmost, so order matters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStokCariHar));
            this.pnlGiris = new System.Windows.Forms.Panel();
            this.btnSiparis = new PrireRio.trxGradientObject();
            this.btnIade = new PrireRio.trxGradientObject();
            this.btnStok = new PrireRio.trxGradientObject();
            this.btnFatura = new PrireRio.trxGradientObject();
            this.btnIrsaliye = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.pnlEvrakBaslangic = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDevam1 = new PrireRio.trxGradientObject();
            this.btnGeri1 = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.lblefatura = new System.Windows.Forms.Label();
            this.edtirsaliyeno = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbodemesekli = new System.Windows.Forms.ComboBox();
            this.cbUstuneEkle = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnTermPass = new PrireRio.trxGradientObject();
            this.cbKdvSifirla = new System.Windows.Forms.CheckBox();
            this.cbKdvHaric = new System.Windows.Forms.CheckBox();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.cbEvrakTuru = new System.Windows.Forms.ComboBox();
            this.lblIslemBilgisi = new System.Windows.Forms.Label();
            this.btnCariNoAra = new PrireRio.trxGradientObject();
            this.edtCariNo = new System.Windows.Forms.TextBox();
            this.btnCariAdiAra = new PrireRio.trxGradientObject();
            this.edtCariAdi = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbislemtipi = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pnlEvrak = new System.Windows.Forms.Panel();
            this.grdStokHarFisDetay = new System.Windows.Forms.DataGrid();
            this.cmMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnEksilt = new PrireRio.trxGradientObject();
            this.btnStokAra = new PrireRio.trxGradientObject();
            this.btnKayitEkle = new PrireRio.trxGradientObject();
            this.edtStokAdi = new System.Windows.Forms.TextBox();
            this.btnArttir = new PrireRio.trxGradientObject();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.lblMiktar1 = new System.Windows.Forms.Label();
            this.lblTekOkut = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbBirim = new System.Windows.Forms.ComboBox();
            this.edtIsk1 = new System.Windows.Forms.TextBox();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.edtIsk2 = new System.Windows.Forms.TextBox();
            this.lblBarkodBilgi = new System.Windows.Forms.Label();
            this.edtIsk3 = new System.Windows.Forms.TextBox();
            this.edtIsk4 = new System.Windows.Forms.TextBox();
            this.edtKdv = new System.Windows.Forms.TextBox();
            this.edtFiyat = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblmiktartoplam = new PrireRio.trxGradientObject();
            this.lbl4545 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.trxGradientObject3 = new PrireRio.trxGradientObject();
            this.label8 = new System.Windows.Forms.Label();
            this.btnDevam3 = new PrireRio.trxGradientObject();
            this.edtGnlIsk1 = new System.Windows.Forms.TextBox();
            this.edtGnlIskTpl2 = new System.Windows.Forms.TextBox();
            this.edtGnlIsk2 = new System.Windows.Forms.TextBox();
            this.edtGnlIskTpl1 = new System.Windows.Forms.TextBox();
            this.btnGeri2 = new PrireRio.trxGradientObject();
            this.miSonFaturaKayitlari = new System.Windows.Forms.MenuItem();
            this.lblIskonto = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblGnlToplam = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblKdv = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblToplam = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pnlEvrakSon = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnTahsilat = new PrireRio.trxGradientObject();
            this.btnFaturaKaydet = new PrireRio.trxGradientObject();
            this.btnGeri5 = new PrireRio.trxGradientObject();
            this.trxGradientObject4 = new PrireRio.trxGradientObject();
            this.chYazdir = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtadres = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.edtFisNo = new System.Windows.Forms.TextBox();
            this.cbadresler = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lblCDurum = new System.Windows.Forms.Label();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.edtFaturaTarih = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.edtKarsiEvrakNo = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pnlBagliEvraklar = new System.Windows.Forms.Panel();
            this.dgBagliEvraklar = new System.Windows.Forms.DataGrid();
            this.lblAcikEvrak = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSipSecHicbiri = new PrireRio.trxGradientObject();
            this.btnSipSecTumu = new PrireRio.trxGradientObject();
            this.btnDevam2 = new PrireRio.trxGradientObject();
            this.btnGeri3 = new PrireRio.trxGradientObject();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.pnlGiris.SuspendLayout();
            this.pnlEvrakBaslangic.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlEvrak.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlEvrakSon.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBagliEvraklar.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGiris
            // 
            this.pnlGiris.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGiris.Controls.Add(this.btnSiparis);
            this.pnlGiris.Controls.Add(this.btnIade);
            this.pnlGiris.Controls.Add(this.btnStok);
            this.pnlGiris.Controls.Add(this.btnFatura);
            this.pnlGiris.Controls.Add(this.btnIrsaliye);
            this.pnlGiris.Controls.Add(this.btnGeri);
            this.pnlGiris.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGiris.Location = new System.Drawing.Point(0, 0);
            this.pnlGiris.Name = "pnlGiris";
            this.pnlGiris.Size = new System.Drawing.Size(240, 320);
            // 
            // btnSiparis
            // 
            this.btnSiparis.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSiparis.BorderColor = System.Drawing.Color.DimGray;
            this.btnSiparis.Checked = false;
            this.btnSiparis.CheckGroupNo = 0;
            this.btnSiparis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSiparis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSiparis.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSiparis.EndOffset = 0;
            this.btnSiparis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnSiparis.GradientEnabled = true;
            this.btnSiparis.Location = new System.Drawing.Point(22, 104);
            this.btnSiparis.Name = "btnSiparis";
            this.btnSiparis.ProgressDefaultCaption = null;
            this.btnSiparis.ProgressShow = true;
            this.btnSiparis.RoundedCorner = true;
            this.btnSiparis.Size = new System.Drawing.Size(198, 45);
            this.btnSiparis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSiparis.StartOffset = 0;
            this.btnSiparis.TabIndex = 17;
            this.btnSiparis.Text = "Sipariş";
            this.btnSiparis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSiparis.TransparentImage = true;
            this.btnSiparis.WithPressedEffect = true;
            this.btnSiparis.Click += new System.EventHandler(this.btnIrsaliye_Click);
            // 
            // btnIade
            // 
            this.btnIade.BackColor = System.Drawing.Color.Gainsboro;
            this.btnIade.BorderColor = System.Drawing.Color.DimGray;
            this.btnIade.Checked = false;
            this.btnIade.CheckGroupNo = 0;
            this.btnIade.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIade.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIade.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnIade.EndOffset = 0;
            this.btnIade.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnIade.ForeColor = System.Drawing.Color.White;
            this.btnIade.GradientEnabled = true;
            this.btnIade.Location = new System.Drawing.Point(22, 198);
            this.btnIade.Name = "btnIade";
            this.btnIade.ProgressDefaultCaption = null;
            this.btnIade.ProgressShow = true;
            this.btnIade.RoundedCorner = true;
            this.btnIade.Size = new System.Drawing.Size(198, 45);
            this.btnIade.StartColor = System.Drawing.Color.Maroon;
            this.btnIade.StartOffset = 0;
            this.btnIade.TabIndex = 16;
            this.btnIade.Text = "İade";
            this.btnIade.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIade.TransparentImage = true;
            this.btnIade.WithPressedEffect = true;
            this.btnIade.Click += new System.EventHandler(this.btnIrsaliye_Click);
            // 
            // btnStok
            // 
            this.btnStok.BackColor = System.Drawing.Color.Gainsboro;
            this.btnStok.BorderColor = System.Drawing.Color.DimGray;
            this.btnStok.Checked = false;
            this.btnStok.CheckGroupNo = 0;
            this.btnStok.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnStok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStok.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStok.EndOffset = 0;
            this.btnStok.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnStok.GradientEnabled = true;
            this.btnStok.Location = new System.Drawing.Point(22, 151);
            this.btnStok.Name = "btnStok";
            this.btnStok.ProgressDefaultCaption = null;
            this.btnStok.ProgressShow = true;
            this.btnStok.RoundedCorner = true;
            this.btnStok.Size = new System.Drawing.Size(198, 45);
            this.btnStok.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStok.StartOffset = 0;
            this.btnStok.TabIndex = 15;
            this.btnStok.Text = "Stok Giriş";
            this.btnStok.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStok.TransparentImage = true;
            this.btnStok.WithPressedEffect = true;
            this.btnStok.Click += new System.EventHandler(this.btnIrsaliye_Click);
            // 
            // btnFatura
            // 
            this.btnFatura.BackColor = System.Drawing.Color.Silver;
            this.btnFatura.BorderColor = System.Drawing.Color.DimGray;
            this.btnFatura.Checked = false;
            this.btnFatura.CheckGroupNo = 0;
            this.btnFatura.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnFatura.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFatura.EndColor = System.Drawing.Color.LimeGreen;
            this.btnFatura.EndOffset = 0;
            this.btnFatura.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnFatura.ForeColor = System.Drawing.Color.White;
            this.btnFatura.GradientEnabled = true;
            this.btnFatura.Location = new System.Drawing.Point(22, 57);
            this.btnFatura.Name = "btnFatura";
            this.btnFatura.ProgressDefaultCaption = null;
            this.btnFatura.ProgressShow = true;
            this.btnFatura.RoundedCorner = true;
            this.btnFatura.Size = new System.Drawing.Size(198, 45);
            this.btnFatura.StartColor = System.Drawing.Color.Green;
            this.btnFatura.StartOffset = 0;
            this.btnFatura.TabIndex = 14;
            this.btnFatura.Text = "Satınalma Faturası";
            this.btnFatura.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFatura.TransparentImage = true;
            this.btnFatura.WithPressedEffect = true;
            this.btnFatura.Click += new System.EventHandler(this.btnIrsaliye_Click);
            // 
            // btnIrsaliye
            // 
            this.btnIrsaliye.BackColor = System.Drawing.Color.Silver;
            this.btnIrsaliye.BorderColor = System.Drawing.Color.DimGray;
            this.btnIrsaliye.Checked = false;
            this.btnIrsaliye.CheckGroupNo = 0;
            this.btnIrsaliye.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnIrsaliye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnIrsaliye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnIrsaliye.EndOffset = 0;
            this.btnIrsaliye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnIrsaliye.GradientEnabled = true;
            this.btnIrsaliye.Location = new System.Drawing.Point(22, 10);
            this.btnIrsaliye.Name = "btnIrsaliye";
            this.btnIrsaliye.ProgressDefaultCaption = null;
            this.btnIrsaliye.ProgressShow = true;
            this.btnIrsaliye.RoundedCorner = true;
            this.btnIrsaliye.Size = new System.Drawing.Size(198, 45);
            this.btnIrsaliye.StartColor = System.Drawing.Color.Gainsboro;
            this.btnIrsaliye.StartOffset = 0;
            this.btnIrsaliye.TabIndex = 13;
            this.btnIrsaliye.Text = "Satınalma İrsaliyesi";
            this.btnIrsaliye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIrsaliye.TransparentImage = true;
            this.btnIrsaliye.WithPressedEffect = true;
            this.btnIrsaliye.Click += new System.EventHandler(this.btnIrsaliye_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri.Font = new System.Drawing.Font("Arial", 8F);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(0, 245);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = false;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(240, 75);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 11;
            this.btnGeri.Text = "Kapat";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // pnlEvrakBaslangic
            // 
            this.pnlEvrakBaslangic.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEvrakBaslangic.Controls.Add(this.panel3);
            this.pnlEvrakBaslangic.Controls.Add(this.lblefatura);
            this.pnlEvrakBaslangic.Controls.Add(this.edtirsaliyeno);
            this.pnlEvrakBaslangic.Controls.Add(this.label22);
            this.pnlEvrakBaslangic.Controls.Add(this.cbodemesekli);
            this.pnlEvrakBaslangic.Controls.Add(this.cbUstuneEkle);
            this.pnlEvrakBaslangic.Controls.Add(this.label15);
            this.pnlEvrakBaslangic.Controls.Add(this.btnTermPass);
            this.pnlEvrakBaslangic.Controls.Add(this.cbKdvSifirla);
            this.pnlEvrakBaslangic.Controls.Add(this.cbKdvHaric);
            this.pnlEvrakBaslangic.Controls.Add(this.cbDepo);
            this.pnlEvrakBaslangic.Controls.Add(this.cbEvrakTuru);
            this.pnlEvrakBaslangic.Controls.Add(this.lblIslemBilgisi);
            this.pnlEvrakBaslangic.Controls.Add(this.btnCariNoAra);
            this.pnlEvrakBaslangic.Controls.Add(this.edtCariNo);
            this.pnlEvrakBaslangic.Controls.Add(this.btnCariAdiAra);
            this.pnlEvrakBaslangic.Controls.Add(this.edtCariAdi);
            this.pnlEvrakBaslangic.Controls.Add(this.label1);
            this.pnlEvrakBaslangic.Controls.Add(this.label4);
            this.pnlEvrakBaslangic.Controls.Add(this.label3);
            this.pnlEvrakBaslangic.Controls.Add(this.label18);
            this.pnlEvrakBaslangic.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEvrakBaslangic.Location = new System.Drawing.Point(240, 0);
            this.pnlEvrakBaslangic.Name = "pnlEvrakBaslangic";
            this.pnlEvrakBaslangic.Size = new System.Drawing.Size(240, 320);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.btnDevam1);
            this.panel3.Controls.Add(this.btnGeri1);
            this.panel3.Controls.Add(this.klavye);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 245);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 75);
            // 
            // btnDevam1
            // 
            this.btnDevam1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam1.BorderColor = System.Drawing.Color.DimGray;
            this.btnDevam1.Checked = false;
            this.btnDevam1.CheckGroupNo = 0;
            this.btnDevam1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDevam1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam1.EndOffset = 0;
            this.btnDevam1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnDevam1.Font = new System.Drawing.Font("Arial", 8F);
            this.btnDevam1.GradientEnabled = true;
            this.btnDevam1.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam1.Image")));
            this.btnDevam1.Location = new System.Drawing.Point(144, 0);
            this.btnDevam1.Name = "btnDevam1";
            this.btnDevam1.ProgressDefaultCaption = null;
            this.btnDevam1.ProgressShow = true;
            this.btnDevam1.RoundedCorner = true;
            this.btnDevam1.Size = new System.Drawing.Size(48, 75);
            this.btnDevam1.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam1.StartOffset = 0;
            this.btnDevam1.TabIndex = 68;
            this.btnDevam1.Text = "Devam";
            this.btnDevam1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam1.TransparentImage = true;
            this.btnDevam1.WithPressedEffect = true;
            this.btnDevam1.Click += new System.EventHandler(this.btnDevam1_Click);
            // 
            // btnGeri1
            // 
            this.btnGeri1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri1.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri1.Checked = false;
            this.btnGeri1.CheckGroupNo = 0;
            this.btnGeri1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri1.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGeri1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri1.EndOffset = 0;
            this.btnGeri1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri1.Font = new System.Drawing.Font("Arial", 8F);
            this.btnGeri1.GradientEnabled = true;
            this.btnGeri1.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri1.Image")));
            this.btnGeri1.Location = new System.Drawing.Point(192, 0);
            this.btnGeri1.Name = "btnGeri1";
            this.btnGeri1.ProgressDefaultCaption = null;
            this.btnGeri1.ProgressShow = false;
            this.btnGeri1.RoundedCorner = true;
            this.btnGeri1.Size = new System.Drawing.Size(48, 75);
            this.btnGeri1.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri1.StartOffset = 0;
            this.btnGeri1.TabIndex = 11;
            this.btnGeri1.Text = "Geri";
            this.btnGeri1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri1.TransparentImage = true;
            this.btnGeri1.WithPressedEffect = true;
            this.btnGeri1.Click += new System.EventHandler(this.btnGeri1_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.Dock = System.Windows.Forms.DockStyle.Left;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(0, 0);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(57, 75);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 28;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // lblefatura
            // 
            this.lblefatura.BackColor = System.Drawing.Color.Black;
            this.lblefatura.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblefatura.ForeColor = System.Drawing.Color.Red;
            this.lblefatura.Location = new System.Drawing.Point(78, 20);
            this.lblefatura.Name = "lblefatura";
            this.lblefatura.Size = new System.Drawing.Size(124, 16);
            this.lblefatura.Text = "E-Fatura Mükellefi";
            this.lblefatura.Visible = false;
            // 
            // edtirsaliyeno
            // 
            this.edtirsaliyeno.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edtirsaliyeno.Location = new System.Drawing.Point(6, 224);
            this.edtirsaliyeno.Name = "edtirsaliyeno";
            this.edtirsaliyeno.Size = new System.Drawing.Size(100, 19);
            this.edtirsaliyeno.TabIndex = 126;
            this.edtirsaliyeno.Tag = "A";
            this.edtirsaliyeno.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.edtirsaliyeno.LostFocus += new System.EventHandler(this.edtirsaliyeno_LostFocus);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label22.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label22.Location = new System.Drawing.Point(6, 204);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(100, 17);
            this.label22.Text = "İrsaliye No";
            // 
            // cbodemesekli
            // 
            this.cbodemesekli.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbodemesekli.Items.Add("Açık");
            this.cbodemesekli.Items.Add("Kapalı Nakit");
            this.cbodemesekli.Items.Add("Kapalı K.Kartı");
            this.cbodemesekli.Location = new System.Drawing.Point(134, 157);
            this.cbodemesekli.Name = "cbodemesekli";
            this.cbodemesekli.Size = new System.Drawing.Size(102, 19);
            this.cbodemesekli.TabIndex = 117;
            // 
            // cbUstuneEkle
            // 
            this.cbUstuneEkle.Checked = true;
            this.cbUstuneEkle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUstuneEkle.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbUstuneEkle.Location = new System.Drawing.Point(6, 180);
            this.cbUstuneEkle.Name = "cbUstuneEkle";
            this.cbUstuneEkle.Size = new System.Drawing.Size(123, 20);
            this.cbUstuneEkle.TabIndex = 106;
            this.cbUstuneEkle.Text = "Ürün Tek Satır";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label15.Location = new System.Drawing.Point(134, 139);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 16);
            this.label15.Text = "Ödeme Şekli";
            // 
            // btnTermPass
            // 
            this.btnTermPass.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnTermPass.Checked = false;
            this.btnTermPass.CheckGroupNo = 0;
            this.btnTermPass.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnTermPass.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTermPass.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnTermPass.EndOffset = 0;
            this.btnTermPass.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnTermPass.GradientEnabled = true;
            this.btnTermPass.Image = ((System.Drawing.Image)(resources.GetObject("btnTermPass.Image")));
            this.btnTermPass.Location = new System.Drawing.Point(208, 17);
            this.btnTermPass.Name = "btnTermPass";
            this.btnTermPass.ProgressDefaultCaption = null;
            this.btnTermPass.ProgressShow = true;
            this.btnTermPass.RoundedCorner = true;
            this.btnTermPass.Size = new System.Drawing.Size(28, 22);
            this.btnTermPass.StartColor = System.Drawing.Color.Gainsboro;
            this.btnTermPass.StartOffset = 0;
            this.btnTermPass.TabIndex = 99;
            this.btnTermPass.Text = null;
            this.btnTermPass.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTermPass.TransparentImage = true;
            this.btnTermPass.WithPressedEffect = false;
            this.btnTermPass.Click += new System.EventHandler(this.btnTermPass_Click);
            // 
            // cbKdvSifirla
            // 
            this.cbKdvSifirla.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbKdvSifirla.Location = new System.Drawing.Point(6, 140);
            this.cbKdvSifirla.Name = "cbKdvSifirla";
            this.cbKdvSifirla.Size = new System.Drawing.Size(100, 20);
            this.cbKdvSifirla.TabIndex = 74;
            this.cbKdvSifirla.Text = "KDV Sıfırla";
            // 
            // cbKdvHaric
            // 
            this.cbKdvHaric.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbKdvHaric.Location = new System.Drawing.Point(6, 160);
            this.cbKdvHaric.Name = "cbKdvHaric";
            this.cbKdvHaric.Size = new System.Drawing.Size(100, 20);
            this.cbKdvHaric.TabIndex = 26;
            this.cbKdvHaric.Text = "KDV Hariç";
            // 
            // cbDepo
            // 
            this.cbDepo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbDepo.Location = new System.Drawing.Point(135, 119);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(102, 19);
            this.cbDepo.TabIndex = 24;
            // 
            // cbEvrakTuru
            // 
            this.cbEvrakTuru.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbEvrakTuru.Location = new System.Drawing.Point(6, 119);
            this.cbEvrakTuru.Name = "cbEvrakTuru";
            this.cbEvrakTuru.Size = new System.Drawing.Size(123, 19);
            this.cbEvrakTuru.TabIndex = 20;
            this.cbEvrakTuru.SelectedIndexChanged += new System.EventHandler(this.cbEvrakTuru_SelectedIndexChanged);
            // 
            // lblIslemBilgisi
            // 
            this.lblIslemBilgisi.BackColor = System.Drawing.Color.Navy;
            this.lblIslemBilgisi.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblIslemBilgisi.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblIslemBilgisi.Location = new System.Drawing.Point(3, 2);
            this.lblIslemBilgisi.Name = "lblIslemBilgisi";
            this.lblIslemBilgisi.Size = new System.Drawing.Size(231, 17);
            this.lblIslemBilgisi.Text = "Satınalma İrsaliye";
            this.lblIslemBilgisi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnCariNoAra
            // 
            this.btnCariNoAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariNoAra.BorderColor = System.Drawing.Color.DimGray;
            this.btnCariNoAra.Checked = false;
            this.btnCariNoAra.CheckGroupNo = 0;
            this.btnCariNoAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCariNoAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariNoAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariNoAra.EndOffset = 0;
            this.btnCariNoAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnCariNoAra.GradientEnabled = true;
            this.btnCariNoAra.Location = new System.Drawing.Point(209, 81);
            this.btnCariNoAra.Name = "btnCariNoAra";
            this.btnCariNoAra.ProgressDefaultCaption = null;
            this.btnCariNoAra.ProgressShow = true;
            this.btnCariNoAra.RoundedCorner = true;
            this.btnCariNoAra.Size = new System.Drawing.Size(28, 22);
            this.btnCariNoAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCariNoAra.StartOffset = 0;
            this.btnCariNoAra.TabIndex = 17;
            this.btnCariNoAra.Text = "...";
            this.btnCariNoAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariNoAra.TransparentImage = true;
            this.btnCariNoAra.WithPressedEffect = true;
            this.btnCariNoAra.Click += new System.EventHandler(this.btnCariNoAra_Click);
            // 
            // edtCariNo
            // 
            this.edtCariNo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edtCariNo.Location = new System.Drawing.Point(6, 81);
            this.edtCariNo.Name = "edtCariNo";
            this.edtCariNo.Size = new System.Drawing.Size(200, 19);
            this.edtCariNo.TabIndex = 16;
            this.edtCariNo.Tag = "A";
            this.edtCariNo.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.edtCariNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtCariNo_KeyDown);
            // 
            // btnCariAdiAra
            // 
            this.btnCariAdiAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra.BorderColor = System.Drawing.Color.DimGray;
            this.btnCariAdiAra.Checked = false;
            this.btnCariAdiAra.CheckGroupNo = 0;
            this.btnCariAdiAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCariAdiAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariAdiAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCariAdiAra.EndOffset = 0;
            this.btnCariAdiAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnCariAdiAra.GradientEnabled = true;
            this.btnCariAdiAra.Location = new System.Drawing.Point(208, 40);
            this.btnCariAdiAra.Name = "btnCariAdiAra";
            this.btnCariAdiAra.ProgressDefaultCaption = null;
            this.btnCariAdiAra.ProgressShow = true;
            this.btnCariAdiAra.RoundedCorner = true;
            this.btnCariAdiAra.Size = new System.Drawing.Size(28, 22);
            this.btnCariAdiAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCariAdiAra.StartOffset = 0;
            this.btnCariAdiAra.TabIndex = 14;
            this.btnCariAdiAra.Text = "...";
            this.btnCariAdiAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariAdiAra.TransparentImage = true;
            this.btnCariAdiAra.WithPressedEffect = true;
            this.btnCariAdiAra.Click += new System.EventHandler(this.btnCariAdiAra_Click);
            // 
            // edtCariAdi
            // 
            this.edtCariAdi.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edtCariAdi.Location = new System.Drawing.Point(6, 41);
            this.edtCariAdi.Name = "edtCariAdi";
            this.edtCariAdi.Size = new System.Drawing.Size(200, 19);
            this.edtCariAdi.TabIndex = 12;
            this.edtCariAdi.Tag = "A";
            this.edtCariAdi.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 14);
            this.label1.Text = "Cari Adı";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label4.Location = new System.Drawing.Point(134, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 17);
            this.label4.Text = "Depo";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(6, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 17);
            this.label3.Text = "Evrak Türü";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label18.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label18.Location = new System.Drawing.Point(6, 63);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 15);
            this.label18.Text = "Cari No";
            // 
            // cbislemtipi
            // 
            this.cbislemtipi.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbislemtipi.Items.Add("Fatura");
            this.cbislemtipi.Items.Add("Fiş");
            this.cbislemtipi.Location = new System.Drawing.Point(107, 100);
            this.cbislemtipi.Name = "cbislemtipi";
            this.cbislemtipi.Size = new System.Drawing.Size(127, 19);
            this.cbislemtipi.TabIndex = 114;
            this.cbislemtipi.SelectedIndexChanged += new System.EventHandler(this.cbislemtipi_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label20.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label20.Location = new System.Drawing.Point(3, 102);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(100, 16);
            this.label20.Text = "İşlem Tipi";
            // 
            // pnlEvrak
            // 
            this.pnlEvrak.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEvrak.Controls.Add(this.grdStokHarFisDetay);
            this.pnlEvrak.Controls.Add(this.panel6);
            this.pnlEvrak.Controls.Add(this.panel5);
            this.pnlEvrak.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEvrak.Location = new System.Drawing.Point(720, 0);
            this.pnlEvrak.Name = "pnlEvrak";
            this.pnlEvrak.Size = new System.Drawing.Size(240, 320);
            // 
            // grdStokHarFisDetay
            // 
            this.grdStokHarFisDetay.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdStokHarFisDetay.ContextMenu = this.cmMenu;
            this.grdStokHarFisDetay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdStokHarFisDetay.Location = new System.Drawing.Point(0, 105);
            this.grdStokHarFisDetay.Name = "grdStokHarFisDetay";
            this.grdStokHarFisDetay.RowHeadersVisible = false;
            this.grdStokHarFisDetay.Size = new System.Drawing.Size(240, 140);
            this.grdStokHarFisDetay.TabIndex = 136;
            this.grdStokHarFisDetay.DoubleClick += new System.EventHandler(this.grdStokHarFisDetay_DoubleClick);
            this.grdStokHarFisDetay.CurrentCellChanged += new System.EventHandler(this.grdStokHarFisDetay_CurrentCellChanged);
            this.grdStokHarFisDetay.Click += new System.EventHandler(this.grdStokHarFisDetay_Click);
            // 
            // cmMenu
            // 
            this.cmMenu.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "En Son Kaydı Tekrar Ekrana Al";
            this.menuItem1.Click += new System.EventHandler(this.miSonFaturaKayitlari_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.btnEksilt);
            this.panel6.Controls.Add(this.btnStokAra);
            this.panel6.Controls.Add(this.btnKayitEkle);
            this.panel6.Controls.Add(this.edtStokAdi);
            this.panel6.Controls.Add(this.btnArttir);
            this.panel6.Controls.Add(this.edtMiktar);
            this.panel6.Controls.Add(this.cbTekOkut);
            this.panel6.Controls.Add(this.lblMiktar1);
            this.panel6.Controls.Add(this.lblTekOkut);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Controls.Add(this.cbBirim);
            this.panel6.Controls.Add(this.edtIsk1);
            this.panel6.Controls.Add(this.edtBarkod);
            this.panel6.Controls.Add(this.edtIsk2);
            this.panel6.Controls.Add(this.lblBarkodBilgi);
            this.panel6.Controls.Add(this.edtIsk3);
            this.panel6.Controls.Add(this.edtIsk4);
            this.panel6.Controls.Add(this.edtKdv);
            this.panel6.Controls.Add(this.edtFiyat);
            this.panel6.Controls.Add(this.label11);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 105);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(2, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 16);
            this.label7.Text = "Barkod";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(2, 63);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 15);
            this.label10.Text = "Fiyat";
            // 
            // btnEksilt
            // 
            this.btnEksilt.BackColor = System.Drawing.Color.Silver;
            this.btnEksilt.BorderColor = System.Drawing.Color.DimGray;
            this.btnEksilt.Checked = false;
            this.btnEksilt.CheckGroupNo = 0;
            this.btnEksilt.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnEksilt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEksilt.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEksilt.EndOffset = 0;
            this.btnEksilt.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnEksilt.Font = new System.Drawing.Font("Arial", 15F);
            this.btnEksilt.GradientEnabled = true;
            this.btnEksilt.Location = new System.Drawing.Point(208, 81);
            this.btnEksilt.Name = "btnEksilt";
            this.btnEksilt.ProgressDefaultCaption = null;
            this.btnEksilt.ProgressShow = true;
            this.btnEksilt.RoundedCorner = true;
            this.btnEksilt.Size = new System.Drawing.Size(27, 22);
            this.btnEksilt.StartColor = System.Drawing.Color.Gainsboro;
            this.btnEksilt.StartOffset = 0;
            this.btnEksilt.TabIndex = 228;
            this.btnEksilt.Text = "-";
            this.btnEksilt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnEksilt.TransparentImage = true;
            this.btnEksilt.WithPressedEffect = true;
            this.btnEksilt.Click += new System.EventHandler(this.btnArttir_Click);
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = System.Drawing.Color.Silver;
            this.btnStokAra.BorderColor = System.Drawing.Color.DimGray;
            this.btnStokAra.Checked = false;
            this.btnStokAra.CheckGroupNo = 0;
            this.btnStokAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnStokAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokAra.EndOffset = 0;
            this.btnStokAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnStokAra.GradientEnabled = true;
            this.btnStokAra.Location = new System.Drawing.Point(208, 22);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.ProgressDefaultCaption = null;
            this.btnStokAra.ProgressShow = true;
            this.btnStokAra.RoundedCorner = true;
            this.btnStokAra.Size = new System.Drawing.Size(28, 20);
            this.btnStokAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStokAra.StartOffset = 0;
            this.btnStokAra.TabIndex = 17;
            this.btnStokAra.Text = "...";
            this.btnStokAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStokAra.TransparentImage = true;
            this.btnStokAra.WithPressedEffect = true;
            this.btnStokAra.Click += new System.EventHandler(this.btnStokAra_Click);
            // 
            // btnKayitEkle
            // 
            this.btnKayitEkle.BackColor = System.Drawing.Color.Silver;
            this.btnKayitEkle.BorderColor = System.Drawing.Color.DimGray;
            this.btnKayitEkle.Checked = false;
            this.btnKayitEkle.CheckGroupNo = 0;
            this.btnKayitEkle.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKayitEkle.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKayitEkle.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKayitEkle.EndOffset = 0;
            this.btnKayitEkle.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnKayitEkle.GradientEnabled = true;
            this.btnKayitEkle.Image = ((System.Drawing.Image)(resources.GetObject("btnKayitEkle.Image")));
            this.btnKayitEkle.Location = new System.Drawing.Point(173, 58);
            this.btnKayitEkle.Name = "btnKayitEkle";
            this.btnKayitEkle.ProgressDefaultCaption = null;
            this.btnKayitEkle.ProgressShow = true;
            this.btnKayitEkle.RoundedCorner = true;
            this.btnKayitEkle.Size = new System.Drawing.Size(33, 43);
            this.btnKayitEkle.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKayitEkle.StartOffset = 0;
            this.btnKayitEkle.TabIndex = 227;
            this.btnKayitEkle.Text = null;
            this.btnKayitEkle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKayitEkle.TransparentImage = true;
            this.btnKayitEkle.WithPressedEffect = true;
            this.btnKayitEkle.Click += new System.EventHandler(this.btnKayitEkle_Click);
            // 
            // edtStokAdi
            // 
            this.edtStokAdi.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtStokAdi.Location = new System.Drawing.Point(3, 22);
            this.edtStokAdi.Name = "edtStokAdi";
            this.edtStokAdi.Size = new System.Drawing.Size(202, 18);
            this.edtStokAdi.TabIndex = 34;
            this.edtStokAdi.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            // 
            // btnArttir
            // 
            this.btnArttir.BackColor = System.Drawing.Color.Silver;
            this.btnArttir.BorderColor = System.Drawing.Color.DimGray;
            this.btnArttir.Checked = false;
            this.btnArttir.CheckGroupNo = 0;
            this.btnArttir.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnArttir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnArttir.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnArttir.EndOffset = 0;
            this.btnArttir.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnArttir.Font = new System.Drawing.Font("Arial", 15F);
            this.btnArttir.GradientEnabled = true;
            this.btnArttir.Location = new System.Drawing.Point(208, 58);
            this.btnArttir.Name = "btnArttir";
            this.btnArttir.ProgressDefaultCaption = null;
            this.btnArttir.ProgressShow = true;
            this.btnArttir.RoundedCorner = true;
            this.btnArttir.Size = new System.Drawing.Size(27, 22);
            this.btnArttir.StartColor = System.Drawing.Color.Gainsboro;
            this.btnArttir.StartOffset = 0;
            this.btnArttir.TabIndex = 214;
            this.btnArttir.Text = "+";
            this.btnArttir.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnArttir.TransparentImage = true;
            this.btnArttir.WithPressedEffect = true;
            this.btnArttir.Click += new System.EventHandler(this.btnArttir_Click);
            // 
            // edtMiktar
            // 
            this.edtMiktar.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtMiktar.Location = new System.Drawing.Point(45, 42);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(36, 18);
            this.edtMiktar.TabIndex = 35;
            this.edtMiktar.Text = "1";
            this.edtMiktar.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyDown);
            this.edtMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyUp);
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cbTekOkut.Location = new System.Drawing.Point(214, 41);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 204;
            this.cbTekOkut.CheckStateChanged += new System.EventHandler(this.cbTekOkut_CheckStateChanged);
            // 
            // lblMiktar1
            // 
            this.lblMiktar1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblMiktar1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblMiktar1.Location = new System.Drawing.Point(2, 42);
            this.lblMiktar1.Name = "lblMiktar1";
            this.lblMiktar1.Size = new System.Drawing.Size(41, 16);
            this.lblMiktar1.Text = "Miktar";
            // 
            // lblTekOkut
            // 
            this.lblTekOkut.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblTekOkut.Location = new System.Drawing.Point(164, 43);
            this.lblTekOkut.Name = "lblTekOkut";
            this.lblTekOkut.Size = new System.Drawing.Size(55, 15);
            this.lblTekOkut.Text = "Tek Okut";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(2, 84);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.Text = "İskonto";
            // 
            // cbBirim
            // 
            this.cbBirim.Font = new System.Drawing.Font("Tahoma", 7F);
            this.cbBirim.Location = new System.Drawing.Point(94, 42);
            this.cbBirim.Name = "cbBirim";
            this.cbBirim.Size = new System.Drawing.Size(69, 18);
            this.cbBirim.TabIndex = 186;
            // 
            // edtIsk1
            // 
            this.edtIsk1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtIsk1.Location = new System.Drawing.Point(45, 84);
            this.edtIsk1.Name = "edtIsk1";
            this.edtIsk1.Size = new System.Drawing.Size(24, 18);
            this.edtIsk1.TabIndex = 39;
            this.edtIsk1.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtIsk1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKdv_KeyDown);
            // 
            // edtBarkod
            // 
            this.edtBarkod.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtBarkod.Location = new System.Drawing.Point(44, 3);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(101, 18);
            this.edtBarkod.TabIndex = 12;
            this.edtBarkod.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // edtIsk2
            // 
            this.edtIsk2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtIsk2.Location = new System.Drawing.Point(70, 84);
            this.edtIsk2.Name = "edtIsk2";
            this.edtIsk2.Size = new System.Drawing.Size(24, 18);
            this.edtIsk2.TabIndex = 41;
            this.edtIsk2.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtIsk2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKdv_KeyDown);
            // 
            // lblBarkodBilgi
            // 
            this.lblBarkodBilgi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblBarkodBilgi.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblBarkodBilgi.Location = new System.Drawing.Point(148, 3);
            this.lblBarkodBilgi.Name = "lblBarkodBilgi";
            this.lblBarkodBilgi.Size = new System.Drawing.Size(88, 16);
            // 
            // edtIsk3
            // 
            this.edtIsk3.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtIsk3.Location = new System.Drawing.Point(95, 84);
            this.edtIsk3.Name = "edtIsk3";
            this.edtIsk3.Size = new System.Drawing.Size(24, 18);
            this.edtIsk3.TabIndex = 42;
            this.edtIsk3.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtIsk3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKdv_KeyDown);
            // 
            // edtIsk4
            // 
            this.edtIsk4.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtIsk4.Location = new System.Drawing.Point(120, 84);
            this.edtIsk4.Name = "edtIsk4";
            this.edtIsk4.Size = new System.Drawing.Size(24, 18);
            this.edtIsk4.TabIndex = 43;
            this.edtIsk4.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtIsk4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKdv_KeyDown);
            // 
            // edtKdv
            // 
            this.edtKdv.Enabled = false;
            this.edtKdv.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtKdv.Location = new System.Drawing.Point(143, 63);
            this.edtKdv.Name = "edtKdv";
            this.edtKdv.Size = new System.Drawing.Size(24, 18);
            this.edtKdv.TabIndex = 62;
            this.edtKdv.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtKdv.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKdv_KeyDown);
            // 
            // edtFiyat
            // 
            this.edtFiyat.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtFiyat.Location = new System.Drawing.Point(45, 63);
            this.edtFiyat.Name = "edtFiyat";
            this.edtFiyat.Size = new System.Drawing.Size(59, 18);
            this.edtFiyat.TabIndex = 47;
            this.edtFiyat.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            this.edtFiyat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtFiyat_KeyDown);
            this.edtFiyat.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtFiyat_KeyUp);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label11.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label11.Location = new System.Drawing.Point(109, 63);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 14);
            this.label11.Text = "Kdv";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.lblmiktartoplam);
            this.panel5.Controls.Add(this.lbl4545);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.trxGradientObject3);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.btnDevam3);
            this.panel5.Controls.Add(this.edtGnlIsk1);
            this.panel5.Controls.Add(this.edtGnlIskTpl2);
            this.panel5.Controls.Add(this.edtGnlIsk2);
            this.panel5.Controls.Add(this.edtGnlIskTpl1);
            this.panel5.Controls.Add(this.btnGeri2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 245);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 75);
            // 
            // lblmiktartoplam
            // 
            this.lblmiktartoplam.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblmiktartoplam.BorderColor = System.Drawing.Color.DimGray;
            this.lblmiktartoplam.Checked = false;
            this.lblmiktartoplam.CheckGroupNo = 0;
            this.lblmiktartoplam.ControlType = PrireRio.trxGradientObject.ObjControlType.Label;
            this.lblmiktartoplam.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lblmiktartoplam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblmiktartoplam.EndColor = System.Drawing.Color.WhiteSmoke;
            this.lblmiktartoplam.EndOffset = 0;
            this.lblmiktartoplam.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.lblmiktartoplam.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblmiktartoplam.ForeColor = System.Drawing.Color.Red;
            this.lblmiktartoplam.GradientEnabled = true;
            this.lblmiktartoplam.Location = new System.Drawing.Point(0, 0);
            this.lblmiktartoplam.Name = "lblmiktartoplam";
            this.lblmiktartoplam.ProgressDefaultCaption = null;
            this.lblmiktartoplam.ProgressShow = true;
            this.lblmiktartoplam.RoundedCorner = true;
            this.lblmiktartoplam.Size = new System.Drawing.Size(144, 12);
            this.lblmiktartoplam.StartColor = System.Drawing.Color.Gainsboro;
            this.lblmiktartoplam.StartOffset = 0;
            this.lblmiktartoplam.TabIndex = 75;
            this.lblmiktartoplam.Text = null;
            this.lblmiktartoplam.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblmiktartoplam.TransparentImage = true;
            this.lblmiktartoplam.WithPressedEffect = false;
            // 
            // lbl4545
            // 
            this.lbl4545.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbl4545.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbl4545.Location = new System.Drawing.Point(3, 13);
            this.lbl4545.Name = "lbl4545";
            this.lbl4545.Size = new System.Drawing.Size(82, 13);
            this.lbl4545.Text = "G.İsk Tutar 1";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label19.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label19.Location = new System.Drawing.Point(51, 53);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(51, 12);
            this.label19.Text = "G.İsk.Tut.2";
            // 
            // trxGradientObject3
            // 
            this.trxGradientObject3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject3.BorderColor = System.Drawing.Color.Gray;
            this.trxGradientObject3.Checked = false;
            this.trxGradientObject3.CheckGroupNo = 0;
            this.trxGradientObject3.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject3.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject3.EndOffset = 0;
            this.trxGradientObject3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.trxGradientObject3.Font = new System.Drawing.Font("Arial", 8F);
            this.trxGradientObject3.GradientEnabled = true;
            this.trxGradientObject3.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject3.Image")));
            this.trxGradientObject3.Location = new System.Drawing.Point(3, 47);
            this.trxGradientObject3.Name = "trxGradientObject3";
            this.trxGradientObject3.ProgressDefaultCaption = null;
            this.trxGradientObject3.ProgressShow = true;
            this.trxGradientObject3.RoundedCorner = true;
            this.trxGradientObject3.Size = new System.Drawing.Size(26, 26);
            this.trxGradientObject3.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject3.StartOffset = 0;
            this.trxGradientObject3.TabIndex = 113;
            this.trxGradientObject3.Text = null;
            this.trxGradientObject3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject3.TransparentImage = true;
            this.trxGradientObject3.WithPressedEffect = true;
            this.trxGradientObject3.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(3, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 14);
            this.label8.Text = "G.İsk Oran";
            // 
            // btnDevam3
            // 
            this.btnDevam3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam3.BorderColor = System.Drawing.Color.DimGray;
            this.btnDevam3.Checked = false;
            this.btnDevam3.CheckGroupNo = 0;
            this.btnDevam3.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDevam3.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam3.EndOffset = 0;
            this.btnDevam3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnDevam3.Font = new System.Drawing.Font("Arial", 8F);
            this.btnDevam3.GradientEnabled = true;
            this.btnDevam3.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam3.Image")));
            this.btnDevam3.Location = new System.Drawing.Point(144, 0);
            this.btnDevam3.Name = "btnDevam3";
            this.btnDevam3.ProgressDefaultCaption = null;
            this.btnDevam3.ProgressShow = true;
            this.btnDevam3.RoundedCorner = true;
            this.btnDevam3.Size = new System.Drawing.Size(48, 75);
            this.btnDevam3.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam3.StartOffset = 0;
            this.btnDevam3.TabIndex = 65;
            this.btnDevam3.Text = "Devam";
            this.btnDevam3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam3.TransparentImage = true;
            this.btnDevam3.WithPressedEffect = true;
            this.btnDevam3.Click += new System.EventHandler(this.btnDevam3_Click);
            // 
            // edtGnlIsk1
            // 
            this.edtGnlIsk1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtGnlIsk1.Location = new System.Drawing.Point(97, 33);
            this.edtGnlIsk1.Name = "edtGnlIsk1";
            this.edtGnlIsk1.Size = new System.Drawing.Size(20, 18);
            this.edtGnlIsk1.TabIndex = 81;
            this.edtGnlIsk1.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            // 
            // edtGnlIskTpl2
            // 
            this.edtGnlIskTpl2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtGnlIskTpl2.Location = new System.Drawing.Point(108, 53);
            this.edtGnlIskTpl2.Name = "edtGnlIskTpl2";
            this.edtGnlIskTpl2.Size = new System.Drawing.Size(32, 18);
            this.edtGnlIskTpl2.TabIndex = 83;
            this.edtGnlIskTpl2.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            // 
            // edtGnlIsk2
            // 
            this.edtGnlIsk2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtGnlIsk2.Location = new System.Drawing.Point(120, 33);
            this.edtGnlIsk2.Name = "edtGnlIsk2";
            this.edtGnlIsk2.Size = new System.Drawing.Size(20, 18);
            this.edtGnlIsk2.TabIndex = 84;
            this.edtGnlIsk2.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            // 
            // edtGnlIskTpl1
            // 
            this.edtGnlIskTpl1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.edtGnlIskTpl1.Location = new System.Drawing.Point(108, 13);
            this.edtGnlIskTpl1.Name = "edtGnlIskTpl1";
            this.edtGnlIskTpl1.Size = new System.Drawing.Size(32, 18);
            this.edtGnlIskTpl1.TabIndex = 85;
            this.edtGnlIskTpl1.GotFocus += new System.EventHandler(this.edtMiktar_GotFocus);
            // 
            // btnGeri2
            // 
            this.btnGeri2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri2.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri2.Checked = false;
            this.btnGeri2.CheckGroupNo = 0;
            this.btnGeri2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGeri2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri2.EndOffset = 0;
            this.btnGeri2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri2.Font = new System.Drawing.Font("Arial", 8F);
            this.btnGeri2.GradientEnabled = true;
            this.btnGeri2.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri2.Image")));
            this.btnGeri2.Location = new System.Drawing.Point(192, 0);
            this.btnGeri2.Name = "btnGeri2";
            this.btnGeri2.ProgressDefaultCaption = null;
            this.btnGeri2.ProgressShow = false;
            this.btnGeri2.RoundedCorner = true;
            this.btnGeri2.Size = new System.Drawing.Size(48, 75);
            this.btnGeri2.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri2.StartOffset = 0;
            this.btnGeri2.TabIndex = 11;
            this.btnGeri2.Text = "Geri";
            this.btnGeri2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri2.TransparentImage = true;
            this.btnGeri2.WithPressedEffect = true;
            this.btnGeri2.Click += new System.EventHandler(this.btnGeri2_Click);
            // 
            // miSonFaturaKayitlari
            // 
            this.miSonFaturaKayitlari.Text = "Son Fatura Stoklarını Getir";
            this.miSonFaturaKayitlari.Click += new System.EventHandler(this.miSonFaturaKayitlari_Click);
            // 
            // lblIskonto
            // 
            this.lblIskonto.BackColor = System.Drawing.Color.Black;
            this.lblIskonto.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblIskonto.ForeColor = System.Drawing.Color.White;
            this.lblIskonto.Location = new System.Drawing.Point(107, 21);
            this.lblIskonto.Name = "lblIskonto";
            this.lblIskonto.Size = new System.Drawing.Size(90, 18);
            this.lblIskonto.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label16.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label16.Location = new System.Drawing.Point(6, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(61, 16);
            this.label16.Text = "İskonto";
            // 
            // lblGnlToplam
            // 
            this.lblGnlToplam.BackColor = System.Drawing.Color.Black;
            this.lblGnlToplam.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGnlToplam.ForeColor = System.Drawing.Color.White;
            this.lblGnlToplam.Location = new System.Drawing.Point(107, 57);
            this.lblGnlToplam.Name = "lblGnlToplam";
            this.lblGnlToplam.Size = new System.Drawing.Size(90, 18);
            this.lblGnlToplam.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label14.Location = new System.Drawing.Point(6, 53);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(87, 16);
            this.label14.Text = "Genel Toplam";
            // 
            // lblKdv
            // 
            this.lblKdv.BackColor = System.Drawing.Color.Black;
            this.lblKdv.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblKdv.ForeColor = System.Drawing.Color.White;
            this.lblKdv.Location = new System.Drawing.Point(107, 39);
            this.lblKdv.Name = "lblKdv";
            this.lblKdv.Size = new System.Drawing.Size(90, 18);
            this.lblKdv.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label12.Location = new System.Drawing.Point(6, 37);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 16);
            this.label12.Text = "Kdv";
            // 
            // lblToplam
            // 
            this.lblToplam.BackColor = System.Drawing.Color.Black;
            this.lblToplam.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblToplam.ForeColor = System.Drawing.Color.White;
            this.lblToplam.Location = new System.Drawing.Point(107, 3);
            this.lblToplam.Name = "lblToplam";
            this.lblToplam.Size = new System.Drawing.Size(90, 18);
            this.lblToplam.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(6, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 16);
            this.label9.Text = "Toplam";
            // 
            // pnlEvrakSon
            // 
            this.pnlEvrakSon.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlEvrakSon.Controls.Add(this.panel7);
            this.pnlEvrakSon.Controls.Add(this.panel2);
            this.pnlEvrakSon.Controls.Add(this.cbadresler);
            this.pnlEvrakSon.Controls.Add(this.label21);
            this.pnlEvrakSon.Controls.Add(this.lblCDurum);
            this.pnlEvrakSon.Controls.Add(this.cbislemtipi);
            this.pnlEvrakSon.Controls.Add(this.lblBakiye);
            this.pnlEvrakSon.Controls.Add(this.label2);
            this.pnlEvrakSon.Controls.Add(this.label20);
            this.pnlEvrakSon.Controls.Add(this.label5);
            this.pnlEvrakSon.Controls.Add(this.edtFaturaTarih);
            this.pnlEvrakSon.Controls.Add(this.panel1);
            this.pnlEvrakSon.Controls.Add(this.edtKarsiEvrakNo);
            this.pnlEvrakSon.Controls.Add(this.label17);
            this.pnlEvrakSon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlEvrakSon.Location = new System.Drawing.Point(960, 0);
            this.pnlEvrakSon.Name = "pnlEvrakSon";
            this.pnlEvrakSon.Size = new System.Drawing.Size(240, 320);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnTahsilat);
            this.panel7.Controls.Add(this.btnFaturaKaydet);
            this.panel7.Controls.Add(this.btnGeri5);
            this.panel7.Controls.Add(this.trxGradientObject4);
            this.panel7.Controls.Add(this.chYazdir);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 244);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(240, 76);
            // 
            // btnTahsilat
            // 
            this.btnTahsilat.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnTahsilat.BorderColor = System.Drawing.Color.DimGray;
            this.btnTahsilat.Checked = false;
            this.btnTahsilat.CheckGroupNo = 0;
            this.btnTahsilat.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnTahsilat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnTahsilat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnTahsilat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnTahsilat.EndOffset = 0;
            this.btnTahsilat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnTahsilat.Font = new System.Drawing.Font("Arial", 8F);
            this.btnTahsilat.GradientEnabled = true;
            this.btnTahsilat.Image = ((System.Drawing.Image)(resources.GetObject("btnTahsilat.Image")));
            this.btnTahsilat.Location = new System.Drawing.Point(96, 0);
            this.btnTahsilat.Name = "btnTahsilat";
            this.btnTahsilat.ProgressDefaultCaption = null;
            this.btnTahsilat.ProgressShow = true;
            this.btnTahsilat.RoundedCorner = true;
            this.btnTahsilat.Size = new System.Drawing.Size(48, 76);
            this.btnTahsilat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnTahsilat.StartOffset = 0;
            this.btnTahsilat.TabIndex = 76;
            this.btnTahsilat.Text = "Tahsilat";
            this.btnTahsilat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnTahsilat.TransparentImage = true;
            this.btnTahsilat.WithPressedEffect = true;
            this.btnTahsilat.Click += new System.EventHandler(this.btnTahsilat_Click);
            // 
            // btnFaturaKaydet
            // 
            this.btnFaturaKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnFaturaKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnFaturaKaydet.Checked = false;
            this.btnFaturaKaydet.CheckGroupNo = 0;
            this.btnFaturaKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnFaturaKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnFaturaKaydet.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnFaturaKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnFaturaKaydet.EndOffset = 0;
            this.btnFaturaKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnFaturaKaydet.Font = new System.Drawing.Font("Arial", 8F);
            this.btnFaturaKaydet.GradientEnabled = true;
            this.btnFaturaKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnFaturaKaydet.Image")));
            this.btnFaturaKaydet.Location = new System.Drawing.Point(144, 0);
            this.btnFaturaKaydet.Name = "btnFaturaKaydet";
            this.btnFaturaKaydet.ProgressDefaultCaption = null;
            this.btnFaturaKaydet.ProgressShow = true;
            this.btnFaturaKaydet.RoundedCorner = true;
            this.btnFaturaKaydet.Size = new System.Drawing.Size(48, 76);
            this.btnFaturaKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnFaturaKaydet.StartOffset = 0;
            this.btnFaturaKaydet.TabIndex = 57;
            this.btnFaturaKaydet.Text = "Kaydet";
            this.btnFaturaKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFaturaKaydet.TransparentImage = true;
            this.btnFaturaKaydet.WithPressedEffect = true;
            this.btnFaturaKaydet.Click += new System.EventHandler(this.btnFaturaKaydet_Click);
            // 
            // btnGeri5
            // 
            this.btnGeri5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri5.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri5.Checked = false;
            this.btnGeri5.CheckGroupNo = 0;
            this.btnGeri5.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri5.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGeri5.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri5.EndOffset = 0;
            this.btnGeri5.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri5.Font = new System.Drawing.Font("Arial", 8F);
            this.btnGeri5.GradientEnabled = true;
            this.btnGeri5.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri5.Image")));
            this.btnGeri5.Location = new System.Drawing.Point(192, 0);
            this.btnGeri5.Name = "btnGeri5";
            this.btnGeri5.ProgressDefaultCaption = null;
            this.btnGeri5.ProgressShow = false;
            this.btnGeri5.RoundedCorner = true;
            this.btnGeri5.Size = new System.Drawing.Size(48, 76);
            this.btnGeri5.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri5.StartOffset = 0;
            this.btnGeri5.TabIndex = 11;
            this.btnGeri5.Text = "Geri";
            this.btnGeri5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri5.TransparentImage = true;
            this.btnGeri5.WithPressedEffect = true;
            this.btnGeri5.Click += new System.EventHandler(this.btnGeri5_Click);
            // 
            // trxGradientObject4
            // 
            this.trxGradientObject4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.trxGradientObject4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject4.BorderColor = System.Drawing.Color.Gray;
            this.trxGradientObject4.Checked = false;
            this.trxGradientObject4.CheckGroupNo = 0;
            this.trxGradientObject4.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject4.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject4.EndOffset = 0;
            this.trxGradientObject4.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.trxGradientObject4.Font = new System.Drawing.Font("Arial", 8F);
            this.trxGradientObject4.GradientEnabled = true;
            this.trxGradientObject4.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject4.Image")));
            this.trxGradientObject4.Location = new System.Drawing.Point(0, 31);
            this.trxGradientObject4.Name = "trxGradientObject4";
            this.trxGradientObject4.ProgressDefaultCaption = null;
            this.trxGradientObject4.ProgressShow = true;
            this.trxGradientObject4.RoundedCorner = true;
            this.trxGradientObject4.Size = new System.Drawing.Size(61, 45);
            this.trxGradientObject4.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject4.StartOffset = 0;
            this.trxGradientObject4.TabIndex = 240;
            this.trxGradientObject4.Text = null;
            this.trxGradientObject4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject4.TransparentImage = true;
            this.trxGradientObject4.WithPressedEffect = true;
            this.trxGradientObject4.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // chYazdir
            // 
            this.chYazdir.Location = new System.Drawing.Point(3, 5);
            this.chYazdir.Name = "chYazdir";
            this.chYazdir.Size = new System.Drawing.Size(87, 20);
            this.chYazdir.TabIndex = 70;
            this.chYazdir.Text = "Yazdır";
            this.chYazdir.CheckStateChanged += new System.EventHandler(this.chYazdir_CheckStateChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtadres);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.edtFisNo);
            this.panel2.Location = new System.Drawing.Point(3, 184);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(235, 54);
            // 
            // txtadres
            // 
            this.txtadres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtadres.Enabled = false;
            this.txtadres.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtadres.Location = new System.Drawing.Point(0, 0);
            this.txtadres.Multiline = true;
            this.txtadres.Name = "txtadres";
            this.txtadres.Size = new System.Drawing.Size(235, 54);
            this.txtadres.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label13.Location = new System.Drawing.Point(3, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 16);
            this.label13.Text = "lorvilio Fiş No";
            this.label13.Visible = false;
            // 
            // edtFisNo
            // 
            this.edtFisNo.Font = new System.Drawing.Font("Tahoma", 9F);
            this.edtFisNo.Location = new System.Drawing.Point(3, 9);
            this.edtFisNo.Name = "edtFisNo";
            this.edtFisNo.Size = new System.Drawing.Size(100, 21);
            this.edtFisNo.TabIndex = 59;
            this.edtFisNo.Visible = false;
            // 
            // cbadresler
            // 
            this.cbadresler.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbadresler.Location = new System.Drawing.Point(107, 158);
            this.cbadresler.Name = "cbadresler";
            this.cbadresler.Size = new System.Drawing.Size(130, 19);
            this.cbadresler.TabIndex = 250;
            this.cbadresler.SelectedIndexChanged += new System.EventHandler(this.cbadresler_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label21.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label21.Location = new System.Drawing.Point(3, 163);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(79, 16);
            this.label21.Text = "Teslimat Adresi";
            // 
            // lblCDurum
            // 
            this.lblCDurum.BackColor = System.Drawing.Color.Black;
            this.lblCDurum.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblCDurum.ForeColor = System.Drawing.Color.White;
            this.lblCDurum.Location = new System.Drawing.Point(199, 82);
            this.lblCDurum.Name = "lblCDurum";
            this.lblCDurum.Size = new System.Drawing.Size(34, 18);
            this.lblCDurum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBakiye
            // 
            this.lblBakiye.BackColor = System.Drawing.Color.Black;
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.ForeColor = System.Drawing.Color.White;
            this.lblBakiye.Location = new System.Drawing.Point(107, 82);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(90, 18);
            this.lblBakiye.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(3, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 19);
            this.label2.Text = "Cari Bakiye";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(3, 122);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 21);
            this.label5.Text = "Evrak Tarihi";
            // 
            // edtFaturaTarih
            // 
            this.edtFaturaTarih.CustomFormat = "dd.MM.yyyy";
            this.edtFaturaTarih.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edtFaturaTarih.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.edtFaturaTarih.Location = new System.Drawing.Point(107, 119);
            this.edtFaturaTarih.Name = "edtFaturaTarih";
            this.edtFaturaTarih.Size = new System.Drawing.Size(82, 20);
            this.edtFaturaTarih.TabIndex = 65;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblIskonto);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.lblGnlToplam);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.lblKdv);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lblToplam);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 81);
            // 
            // edtKarsiEvrakNo
            // 
            this.edtKarsiEvrakNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtKarsiEvrakNo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.edtKarsiEvrakNo.Location = new System.Drawing.Point(107, 139);
            this.edtKarsiEvrakNo.Name = "edtKarsiEvrakNo";
            this.edtKarsiEvrakNo.Size = new System.Drawing.Size(126, 19);
            this.edtKarsiEvrakNo.TabIndex = 62;
            this.edtKarsiEvrakNo.Tag = "A";
            this.edtKarsiEvrakNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtKarsiEvrakNo_KeyDown);
            this.edtKarsiEvrakNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtKarsiEvrakNo_KeyPress);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label17.Location = new System.Drawing.Point(3, 143);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(87, 16);
            this.label17.Text = "Evrak No";
            // 
            // pnlBagliEvraklar
            // 
            this.pnlBagliEvraklar.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBagliEvraklar.Controls.Add(this.dgBagliEvraklar);
            this.pnlBagliEvraklar.Controls.Add(this.lblAcikEvrak);
            this.pnlBagliEvraklar.Controls.Add(this.panel4);
            this.pnlBagliEvraklar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBagliEvraklar.Location = new System.Drawing.Point(480, 0);
            this.pnlBagliEvraklar.Name = "pnlBagliEvraklar";
            this.pnlBagliEvraklar.Size = new System.Drawing.Size(240, 320);
            // 
            // dgBagliEvraklar
            // 
            this.dgBagliEvraklar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.dgBagliEvraklar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBagliEvraklar.Location = new System.Drawing.Point(0, 17);
            this.dgBagliEvraklar.Name = "dgBagliEvraklar";
            this.dgBagliEvraklar.RowHeadersVisible = false;
            this.dgBagliEvraklar.Size = new System.Drawing.Size(240, 231);
            this.dgBagliEvraklar.TabIndex = 68;
            this.dgBagliEvraklar.CurrentCellChanged += new System.EventHandler(this.dgBagliEvraklar_CurrentCellChanged);
            // 
            // lblAcikEvrak
            // 
            this.lblAcikEvrak.BackColor = System.Drawing.Color.Navy;
            this.lblAcikEvrak.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAcikEvrak.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAcikEvrak.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAcikEvrak.Location = new System.Drawing.Point(0, 0);
            this.lblAcikEvrak.Name = "lblAcikEvrak";
            this.lblAcikEvrak.Size = new System.Drawing.Size(240, 17);
            this.lblAcikEvrak.Text = "Cariye Ait Siparişler";
            this.lblAcikEvrak.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSipSecHicbiri);
            this.panel4.Controls.Add(this.btnSipSecTumu);
            this.panel4.Controls.Add(this.btnDevam2);
            this.panel4.Controls.Add(this.btnGeri3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 248);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 72);
            // 
            // btnSipSecHicbiri
            // 
            this.btnSipSecHicbiri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSipSecHicbiri.BorderColor = System.Drawing.Color.DimGray;
            this.btnSipSecHicbiri.Checked = false;
            this.btnSipSecHicbiri.CheckGroupNo = 0;
            this.btnSipSecHicbiri.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSipSecHicbiri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSipSecHicbiri.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSipSecHicbiri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSipSecHicbiri.EndOffset = 0;
            this.btnSipSecHicbiri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnSipSecHicbiri.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSipSecHicbiri.GradientEnabled = true;
            this.btnSipSecHicbiri.Location = new System.Drawing.Point(0, 35);
            this.btnSipSecHicbiri.Name = "btnSipSecHicbiri";
            this.btnSipSecHicbiri.ProgressDefaultCaption = null;
            this.btnSipSecHicbiri.ProgressShow = true;
            this.btnSipSecHicbiri.RoundedCorner = true;
            this.btnSipSecHicbiri.Size = new System.Drawing.Size(144, 35);
            this.btnSipSecHicbiri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSipSecHicbiri.StartOffset = 0;
            this.btnSipSecHicbiri.TabIndex = 73;
            this.btnSipSecHicbiri.Text = "Tümünü Kaldır";
            this.btnSipSecHicbiri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSipSecHicbiri.TransparentImage = true;
            this.btnSipSecHicbiri.WithPressedEffect = true;
            this.btnSipSecHicbiri.Click += new System.EventHandler(this.btnSipSecHicbiri_Click);
            // 
            // btnSipSecTumu
            // 
            this.btnSipSecTumu.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSipSecTumu.BorderColor = System.Drawing.Color.DimGray;
            this.btnSipSecTumu.Checked = false;
            this.btnSipSecTumu.CheckGroupNo = 0;
            this.btnSipSecTumu.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnSipSecTumu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSipSecTumu.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnSipSecTumu.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSipSecTumu.EndOffset = 0;
            this.btnSipSecTumu.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnSipSecTumu.Font = new System.Drawing.Font("Arial", 8F);
            this.btnSipSecTumu.GradientEnabled = true;
            this.btnSipSecTumu.Location = new System.Drawing.Point(0, 0);
            this.btnSipSecTumu.Name = "btnSipSecTumu";
            this.btnSipSecTumu.ProgressDefaultCaption = null;
            this.btnSipSecTumu.ProgressShow = true;
            this.btnSipSecTumu.RoundedCorner = true;
            this.btnSipSecTumu.Size = new System.Drawing.Size(144, 35);
            this.btnSipSecTumu.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSipSecTumu.StartOffset = 0;
            this.btnSipSecTumu.TabIndex = 72;
            this.btnSipSecTumu.Text = "Tümünü Seç";
            this.btnSipSecTumu.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSipSecTumu.TransparentImage = true;
            this.btnSipSecTumu.WithPressedEffect = true;
            this.btnSipSecTumu.Click += new System.EventHandler(this.btnSipSecTumu_Click);
            // 
            // btnDevam2
            // 
            this.btnDevam2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDevam2.BorderColor = System.Drawing.Color.DimGray;
            this.btnDevam2.Checked = false;
            this.btnDevam2.CheckGroupNo = 0;
            this.btnDevam2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnDevam2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDevam2.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDevam2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDevam2.EndOffset = 0;
            this.btnDevam2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnDevam2.Font = new System.Drawing.Font("Arial", 8F);
            this.btnDevam2.GradientEnabled = true;
            this.btnDevam2.Image = ((System.Drawing.Image)(resources.GetObject("btnDevam2.Image")));
            this.btnDevam2.Location = new System.Drawing.Point(144, 0);
            this.btnDevam2.Name = "btnDevam2";
            this.btnDevam2.ProgressDefaultCaption = null;
            this.btnDevam2.ProgressShow = true;
            this.btnDevam2.RoundedCorner = true;
            this.btnDevam2.Size = new System.Drawing.Size(48, 72);
            this.btnDevam2.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDevam2.StartOffset = 0;
            this.btnDevam2.TabIndex = 67;
            this.btnDevam2.Text = "Devam";
            this.btnDevam2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDevam2.TransparentImage = true;
            this.btnDevam2.WithPressedEffect = true;
            this.btnDevam2.Click += new System.EventHandler(this.btnDevam2_Click);
            // 
            // btnGeri3
            // 
            this.btnGeri3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri3.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri3.Checked = false;
            this.btnGeri3.CheckGroupNo = 0;
            this.btnGeri3.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGeri3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri3.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnGeri3.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri3.EndOffset = 0;
            this.btnGeri3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnGeri3.Font = new System.Drawing.Font("Arial", 8F);
            this.btnGeri3.GradientEnabled = true;
            this.btnGeri3.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri3.Image")));
            this.btnGeri3.Location = new System.Drawing.Point(192, 0);
            this.btnGeri3.Name = "btnGeri3";
            this.btnGeri3.ProgressDefaultCaption = null;
            this.btnGeri3.ProgressShow = false;
            this.btnGeri3.RoundedCorner = true;
            this.btnGeri3.Size = new System.Drawing.Size(48, 72);
            this.btnGeri3.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri3.StartOffset = 0;
            this.btnGeri3.TabIndex = 66;
            this.btnGeri3.Text = "Geri";
            this.btnGeri3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri3.TransparentImage = true;
            this.btnGeri3.WithPressedEffect = true;
            this.btnGeri3.Click += new System.EventHandler(this.btnGeri3_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlGiris);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 320);
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.Silver;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8F);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Location = new System.Drawing.Point(135, 248);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(48, 66);
            this.trxGradientObject1.StartColor = System.Drawing.Color.White;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 57;
            this.trxGradientObject1.Text = null;
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = true;
            // 
            // trxGradientObject2
            // 
            this.trxGradientObject2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject2.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.EndColor = System.Drawing.Color.Silver;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.trxGradientObject2.Font = new System.Drawing.Font("Arial", 8F);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Image = ((System.Drawing.Image)(resources.GetObject("trxGradientObject2.Image")));
            this.trxGradientObject2.Location = new System.Drawing.Point(186, 248);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressDefaultCaption = null;
            this.trxGradientObject2.ProgressShow = true;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(48, 66);
            this.trxGradientObject2.StartColor = System.Drawing.Color.White;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 11;
            this.trxGradientObject2.Text = null;
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = true;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(22, 25);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            // 
            // frmStokCariHar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1361, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlEvrakSon);
            this.Controls.Add(this.pnlEvrak);
            this.Controls.Add(this.pnlBagliEvraklar);
            this.Controls.Add(this.pnlEvrakBaslangic);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Tahoma", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmStokCariHar";
            this.Tag = "1";
            this.Text = "Form1";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmStokCariHar_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmStokCariHar_Closing);
            this.pnlGiris.ResumeLayout(false);
            this.pnlEvrakBaslangic.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlEvrak.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlEvrakSon.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlBagliEvraklar.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

	}
}
