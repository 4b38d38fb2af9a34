using System.Windows.Forms;
namespace dalreRex
{
	partial class frmTransfer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTransfer));
            this.pnlDetay = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chYazdir = new System.Windows.Forms.CheckBox();
            this.lblToplamMiktar = new System.Windows.Forms.Label();
            this.lblBarkodSayisi = new System.Windows.Forms.Label();
            this.btndepobakiyelistoklar = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.lblmiktartoplam = new PrireRio.trxGradientObject();
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.gdTransFisDetay = new System.Windows.Forms.DataGrid();
            this.cmMenu = new System.Windows.Forms.ContextMenu();
            this.miSonFaturaKayitlari = new System.Windows.Forms.MenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEksilt = new PrireRio.trxGradientObject();
            this.btnArttir = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.btnStokAra = new PrireRio.trxGradientObject();
            this.label1 = new System.Windows.Forms.Label();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.lblMiktar = new System.Windows.Forms.Label();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.lblUrunAdi = new System.Windows.Forms.Label();
            this.pnlBaslik = new System.Windows.Forms.Panel();
            this.gdTransFisler = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDuzelt = new PrireRio.trxGradientObject();
            this.btnMalKabul = new PrireRio.trxGradientObject();
            this.btnYeni = new PrireRio.trxGradientObject();
            this.btnKapat = new PrireRio.trxGradientObject();
            this.pnlTransferBaslik = new System.Windows.Forms.Panel();
            this.btnRefresh = new System.Windows.Forms.PictureBox();
            this.cbEvrakTuru = new System.Windows.Forms.ComboBox();
            this.cbGirisDepo = new System.Windows.Forms.ComboBox();
            this.cbCikisDepo = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlDetay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBaslik.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlTransferBaslik.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetay
            // 
            this.pnlDetay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDetay.Controls.Add(this.gdTransFisDetay);
            this.pnlDetay.Controls.Add(this.panel1);
            this.pnlDetay.Controls.Add(this.panel2);
            this.pnlDetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetay.Location = new System.Drawing.Point(241, 0);
            this.pnlDetay.Name = "pnlDetay";
            this.pnlDetay.Size = new System.Drawing.Size(240, 320);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 234);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 86);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblToplamMiktar);
            this.panel4.Controls.Add(this.chYazdir);
            this.panel4.Controls.Add(this.lblBarkodSayisi);
            this.panel4.Controls.Add(this.btndepobakiyelistoklar);
            this.panel4.Controls.Add(this.btnGeri);
            this.panel4.Controls.Add(this.lblmiktartoplam);
            this.panel4.Controls.Add(this.btnKaydet);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 86);
            // 
            // chYazdir
            // 
            this.chYazdir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chYazdir.Location = new System.Drawing.Point(0, 22);
            this.chYazdir.Name = "chYazdir";
            this.chYazdir.Size = new System.Drawing.Size(74, 15);
            this.chYazdir.TabIndex = 82;
            this.chYazdir.Text = "Yazdır";
            // 
            // lblToplamMiktar
            // 
            this.lblToplamMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblToplamMiktar.ForeColor = System.Drawing.Color.DarkRed;
            this.lblToplamMiktar.Location = new System.Drawing.Point(120, 3);
            this.lblToplamMiktar.Name = "lblToplamMiktar";
            this.lblToplamMiktar.Size = new System.Drawing.Size(109, 14);
            this.lblToplamMiktar.Text = "Miktar :";
            this.lblToplamMiktar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblBarkodSayisi.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBarkodSayisi.Location = new System.Drawing.Point(0, 3);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new System.Drawing.Size(115, 14);
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            // 
            // btndepobakiyelistoklar
            // 
            this.btndepobakiyelistoklar.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btndepobakiyelistoklar.BorderColor = System.Drawing.Color.DimGray;
            this.btndepobakiyelistoklar.Checked = false;
            this.btndepobakiyelistoklar.CheckGroupNo = 0;
            this.btndepobakiyelistoklar.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btndepobakiyelistoklar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btndepobakiyelistoklar.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btndepobakiyelistoklar.EndOffset = 0;
            this.btndepobakiyelistoklar.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btndepobakiyelistoklar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btndepobakiyelistoklar.GradientEnabled = true;
            this.btndepobakiyelistoklar.Location = new System.Drawing.Point(77, 40);
            this.btndepobakiyelistoklar.Name = "btndepobakiyelistoklar";
            this.btndepobakiyelistoklar.ProgressDefaultCaption = null;
            this.btndepobakiyelistoklar.ProgressShow = true;
            this.btndepobakiyelistoklar.RoundedCorner = true;
            this.btndepobakiyelistoklar.Size = new System.Drawing.Size(70, 48);
            this.btndepobakiyelistoklar.StartColor = System.Drawing.Color.Gainsboro;
            this.btndepobakiyelistoklar.StartOffset = 0;
            this.btndepobakiyelistoklar.TabIndex = 79;
            this.btndepobakiyelistoklar.Text = "Depo Stokarını Getir";
            this.btndepobakiyelistoklar.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btndepobakiyelistoklar.TransparentImage = true;
            this.btndepobakiyelistoklar.WithPressedEffect = true;
            this.btndepobakiyelistoklar.Click += new System.EventHandler(this.btndepobakiyelistoklar_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnGeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(151, 39);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(86, 48);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 10;
            this.btnGeri.Text = "Geri";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // lblmiktartoplam
            // 
            this.lblmiktartoplam.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblmiktartoplam.BorderColor = System.Drawing.Color.DimGray;
            this.lblmiktartoplam.Checked = false;
            this.lblmiktartoplam.CheckGroupNo = 0;
            this.lblmiktartoplam.ControlType = PrireRio.trxGradientObject.ObjControlType.LABEL;
            this.lblmiktartoplam.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lblmiktartoplam.EndColor = System.Drawing.Color.WhiteSmoke;
            this.lblmiktartoplam.EndOffset = 0;
            this.lblmiktartoplam.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.lblmiktartoplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblmiktartoplam.ForeColor = System.Drawing.Color.Red;
            this.lblmiktartoplam.GradientEnabled = true;
            this.lblmiktartoplam.Location = new System.Drawing.Point(77, 20);
            this.lblmiktartoplam.Name = "lblmiktartoplam";
            this.lblmiktartoplam.ProgressDefaultCaption = null;
            this.lblmiktartoplam.ProgressShow = true;
            this.lblmiktartoplam.RoundedCorner = true;
            this.lblmiktartoplam.Size = new System.Drawing.Size(158, 17);
            this.lblmiktartoplam.StartColor = System.Drawing.Color.Gainsboro;
            this.lblmiktartoplam.StartOffset = 0;
            this.lblmiktartoplam.TabIndex = 76;
            this.lblmiktartoplam.Text = null;
            this.lblmiktartoplam.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.lblmiktartoplam.TransparentImage = true;
            this.lblmiktartoplam.WithPressedEffect = false;
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.Image")));
            this.btnKaydet.Location = new System.Drawing.Point(3, 40);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(70, 48);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopRight;

            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // gdTransFisDetay
            // 
            this.gdTransFisDetay.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.gdTransFisDetay.ContextMenu = this.cmMenu;
            this.gdTransFisDetay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdTransFisDetay.Location = new System.Drawing.Point(0, 71);
            this.gdTransFisDetay.Name = "gdTransFisDetay";
            this.gdTransFisDetay.RowHeadersVisible = false;
            this.gdTransFisDetay.Size = new System.Drawing.Size(240, 163);
            this.gdTransFisDetay.TabIndex = 6;
            this.gdTransFisDetay.DoubleClick += new System.EventHandler(this.gdTransFisDetay_DoubleClick);
            this.gdTransFisDetay.Click += new System.EventHandler(this.gdTransFisDetay_Click);
            // 
            // cmMenu
            // 
            this.cmMenu.MenuItems.Add(this.miSonFaturaKayitlari);
            // 
            // miSonFaturaKayitlari
            // 
            this.miSonFaturaKayitlari.Text = "En Son Kaydı Ekrana Al";
            this.miSonFaturaKayitlari.Click += new System.EventHandler(this.miSonFaturaKayitlari_Click_1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.lblUrunAdi);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Controls.Add(this.btnEksilt);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.btnArttir);
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.btnStokAra);
            this.panel2.Controls.Add(this.cbTekOkut);
            this.panel2.Controls.Add(this.lblMiktar);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 71);
            // 
            // btnEksilt
            // 
            this.btnEksilt.BackColor = System.Drawing.Color.Silver;
            this.btnEksilt.BorderColor = System.Drawing.Color.DimGray;
            this.btnEksilt.Checked = false;
            this.btnEksilt.CheckGroupNo = 0;
            this.btnEksilt.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnEksilt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnEksilt.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnEksilt.EndOffset = 0;
            this.btnEksilt.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnEksilt.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular);
            this.btnEksilt.GradientEnabled = true;
            this.btnEksilt.Location = new System.Drawing.Point(208, 53);
            this.btnEksilt.Name = "btnEksilt";
            this.btnEksilt.ProgressDefaultCaption = null;
            this.btnEksilt.ProgressShow = true;
            this.btnEksilt.RoundedCorner = true;
            this.btnEksilt.Size = new System.Drawing.Size(27, 18);
            this.btnEksilt.StartColor = System.Drawing.Color.Red;
            this.btnEksilt.StartOffset = 0;
            this.btnEksilt.TabIndex = 230;
            this.btnEksilt.Text = "-";
            this.btnEksilt.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnEksilt.TransparentImage = true;
            this.btnEksilt.WithPressedEffect = false;
            this.btnEksilt.Click += new System.EventHandler(this.btnArttir_Click);
            // 
            // btnArttir
            // 
            this.btnArttir.BackColor = System.Drawing.Color.Silver;
            this.btnArttir.BorderColor = System.Drawing.Color.DimGray;
            this.btnArttir.Checked = false;
            this.btnArttir.CheckGroupNo = 0;
            this.btnArttir.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnArttir.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnArttir.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnArttir.EndOffset = 0;
            this.btnArttir.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnArttir.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular);
            this.btnArttir.GradientEnabled = true;
            this.btnArttir.Location = new System.Drawing.Point(208, 32);
            this.btnArttir.Name = "btnArttir";
            this.btnArttir.ProgressDefaultCaption = null;
            this.btnArttir.ProgressShow = true;
            this.btnArttir.RoundedCorner = true;
            this.btnArttir.Size = new System.Drawing.Size(27, 18);
            this.btnArttir.StartColor = System.Drawing.Color.Lime;
            this.btnArttir.StartOffset = 0;
            this.btnArttir.TabIndex = 229;
            this.btnArttir.Text = "+";
            this.btnArttir.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnArttir.TransparentImage = true;
            this.btnArttir.WithPressedEffect = false;
            this.btnArttir.Click += new System.EventHandler(this.btnArttir_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(175, 21);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(24, 25);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 28;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = System.Drawing.Color.Silver;
            this.btnStokAra.BorderColor = System.Drawing.Color.Black;
            this.btnStokAra.Checked = false;
            this.btnStokAra.CheckGroupNo = 0;
            this.btnStokAra.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnStokAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokAra.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStokAra.EndOffset = 0;
            this.btnStokAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientHorizontal;
            this.btnStokAra.GradientEnabled = true;
            this.btnStokAra.Location = new System.Drawing.Point(111, 23);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.ProgressDefaultCaption = null;
            this.btnStokAra.ProgressShow = true;
            this.btnStokAra.RoundedCorner = true;
            this.btnStokAra.Size = new System.Drawing.Size(20, 23);
            this.btnStokAra.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStokAra.StartOffset = 0;
            this.btnStokAra.TabIndex = 20;
            this.btnStokAra.Text = "...";
            this.btnStokAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnStokAra.TransparentImage = true;
            this.btnStokAra.WithPressedEffect = true;
            this.btnStokAra.Click += new System.EventHandler(this.btnStokAra_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.Text = "Barkod";
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtBarkod.Location = new System.Drawing.Point(2, 23);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(107, 23);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(205, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 28);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Location = new System.Drawing.Point(175, 2);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 8;
            // 
            // lblMiktar
            // 
            this.lblMiktar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblMiktar.Location = new System.Drawing.Point(126, 6);
            this.lblMiktar.Name = "lblMiktar";
            this.lblMiktar.Size = new System.Drawing.Size(51, 14);
            this.lblMiktar.Text = "Miktar";
            // 
            // edtMiktar
            // 
            this.edtMiktar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtMiktar.Location = new System.Drawing.Point(132, 23);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(40, 23);
            this.edtMiktar.TabIndex = 5;
            this.edtMiktar.Text = "1";
            this.edtMiktar.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            this.edtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyDown);
            this.edtMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtMiktar_KeyUp);
            // 
            // lblUrunAdi
            // 
            this.lblUrunAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblUrunAdi.ForeColor = System.Drawing.Color.Red;
            this.lblUrunAdi.Location = new System.Drawing.Point(5, 53);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new System.Drawing.Size(197, 14);
            // 
            // pnlBaslik
            // 
            this.pnlBaslik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBaslik.Controls.Add(this.panel3);
            this.pnlBaslik.Controls.Add(this.gdTransFisler);
            this.pnlBaslik.Controls.Add(this.pnlTransferBaslik);
            this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBaslik.Location = new System.Drawing.Point(0, 0);
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new System.Drawing.Size(240, 320);
            // 
            // gdTransFisler
            // 
            this.gdTransFisler.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.gdTransFisler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdTransFisler.Location = new System.Drawing.Point(0, 77);
            this.gdTransFisler.Name = "gdTransFisler";
            this.gdTransFisler.RowHeadersVisible = false;
            this.gdTransFisler.Size = new System.Drawing.Size(240, 243);
            this.gdTransFisler.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnDuzelt);
            this.panel3.Controls.Add(this.btnMalKabul);
            this.panel3.Controls.Add(this.btnYeni);
            this.panel3.Controls.Add(this.btnKapat);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 250);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 70);
            // 
            // btnDuzelt
            // 
            this.btnDuzelt.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnDuzelt.BorderColor = System.Drawing.Color.DimGray;
            this.btnDuzelt.Checked = false;
            this.btnDuzelt.CheckGroupNo = 0;
            this.btnDuzelt.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnDuzelt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDuzelt.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDuzelt.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnDuzelt.EndOffset = 0;
            this.btnDuzelt.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnDuzelt.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnDuzelt.GradientEnabled = true;
            this.btnDuzelt.Image = ((System.Drawing.Image)(resources.GetObject("btnDuzelt.Image")));
            this.btnDuzelt.Location = new System.Drawing.Point(50, 0);
            this.btnDuzelt.Name = "btnDuzelt";
            this.btnDuzelt.ProgressDefaultCaption = null;
            this.btnDuzelt.ProgressShow = true;
            this.btnDuzelt.RoundedCorner = true;
            this.btnDuzelt.Size = new System.Drawing.Size(50, 70);
            this.btnDuzelt.StartColor = System.Drawing.Color.Gainsboro;
            this.btnDuzelt.StartOffset = 0;
            this.btnDuzelt.TabIndex = 8;
            this.btnDuzelt.Text = "Devam";
            this.btnDuzelt.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnDuzelt.TransparentImage = true;
            this.btnDuzelt.WithPressedEffect = true;
            this.btnDuzelt.Click += new System.EventHandler(this.btnDuzelt_Click);
            // 
            // btnMalKabul
            // 
            this.btnMalKabul.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnMalKabul.BorderColor = System.Drawing.Color.DimGray;
            this.btnMalKabul.Checked = false;
            this.btnMalKabul.CheckGroupNo = 0;
            this.btnMalKabul.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnMalKabul.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMalKabul.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMalKabul.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnMalKabul.EndOffset = 0;
            this.btnMalKabul.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnMalKabul.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnMalKabul.GradientEnabled = true;
            this.btnMalKabul.Image = ((System.Drawing.Image)(resources.GetObject("btnMalKabul.Image")));
            this.btnMalKabul.Location = new System.Drawing.Point(140, 0);
            this.btnMalKabul.Name = "btnMalKabul";
            this.btnMalKabul.ProgressDefaultCaption = null;
            this.btnMalKabul.ProgressShow = true;
            this.btnMalKabul.RoundedCorner = true;
            this.btnMalKabul.Size = new System.Drawing.Size(50, 70);
            this.btnMalKabul.StartColor = System.Drawing.Color.Gainsboro;
            this.btnMalKabul.StartOffset = 0;
            this.btnMalKabul.TabIndex = 13;
            this.btnMalKabul.Text = "Mal Kabul";
            this.btnMalKabul.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnMalKabul.TransparentImage = true;
            this.btnMalKabul.Visible = false;
            this.btnMalKabul.WithPressedEffect = true;
            this.btnMalKabul.Click += new System.EventHandler(this.btnDuzelt_Click);
            // 
            // btnYeni
            // 
            this.btnYeni.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnYeni.BorderColor = System.Drawing.Color.DimGray;
            this.btnYeni.Checked = false;
            this.btnYeni.CheckGroupNo = 0;
            this.btnYeni.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnYeni.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYeni.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnYeni.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnYeni.EndOffset = 0;
            this.btnYeni.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnYeni.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnYeni.GradientEnabled = true;
            this.btnYeni.Image = ((System.Drawing.Image)(resources.GetObject("btnYeni.Image")));
            this.btnYeni.Location = new System.Drawing.Point(0, 0);
            this.btnYeni.Name = "btnYeni";
            this.btnYeni.ProgressDefaultCaption = null;
            this.btnYeni.ProgressShow = true;
            this.btnYeni.RoundedCorner = true;
            this.btnYeni.Size = new System.Drawing.Size(50, 70);
            this.btnYeni.StartColor = System.Drawing.Color.Gainsboro;
            this.btnYeni.StartOffset = 0;
            this.btnYeni.TabIndex = 9;
            this.btnYeni.Text = "Yeni";
            this.btnYeni.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnYeni.TransparentImage = true;
            this.btnYeni.WithPressedEffect = true;
            this.btnYeni.Click += new System.EventHandler(this.btnYeni_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKapat.BorderColor = System.Drawing.Color.DimGray;
            this.btnKapat.Checked = false;
            this.btnKapat.CheckGroupNo = 0;
            this.btnKapat.ControlType = PrireRio.trxGradientObject.ObjControlType.BUTTON;
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKapat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKapat.EndOffset = 0;
            this.btnKapat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.GradientVertical;
            this.btnKapat.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.GradientEnabled = true;
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(190, 0);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.ProgressDefaultCaption = null;
            this.btnKapat.ProgressShow = true;
            this.btnKapat.RoundedCorner = true;
            this.btnKapat.Size = new System.Drawing.Size(50, 70);
            this.btnKapat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKapat.StartOffset = 0;
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = null;
            this.btnKapat.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.btnKapat.TransparentImage = true;
            this.btnKapat.WithPressedEffect = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // pnlTransferBaslik
            // 
            this.pnlTransferBaslik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTransferBaslik.Controls.Add(this.btnRefresh);
            this.pnlTransferBaslik.Controls.Add(this.cbEvrakTuru);
            this.pnlTransferBaslik.Controls.Add(this.cbGirisDepo);
            this.pnlTransferBaslik.Controls.Add(this.cbCikisDepo);
            this.pnlTransferBaslik.Controls.Add(this.label7);
            this.pnlTransferBaslik.Controls.Add(this.label5);
            this.pnlTransferBaslik.Controls.Add(this.label2);
            this.pnlTransferBaslik.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTransferBaslik.Location = new System.Drawing.Point(0, 0);
            this.pnlTransferBaslik.Name = "pnlTransferBaslik";
            this.pnlTransferBaslik.Size = new System.Drawing.Size(240, 77);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.Location = new System.Drawing.Point(201, 29);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(34, 42);
            this.btnRefresh.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbEvrakTuru
            // 
            this.cbEvrakTuru.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbEvrakTuru.Location = new System.Drawing.Point(80, 6);
            this.cbEvrakTuru.Name = "cbEvrakTuru";
            this.cbEvrakTuru.Size = new System.Drawing.Size(154, 21);
            this.cbEvrakTuru.TabIndex = 22;
            this.cbEvrakTuru.SelectedValueChanged += new System.EventHandler(this.cbEvrakTuru_SelectedValueChanged);
            // 
            // cbGirisDepo
            // 
            this.cbGirisDepo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbGirisDepo.Location = new System.Drawing.Point(80, 52);
            this.cbGirisDepo.Name = "cbGirisDepo";
            this.cbGirisDepo.Size = new System.Drawing.Size(119, 21);
            this.cbGirisDepo.TabIndex = 6;
            // 
            // cbCikisDepo
            // 
            this.cbCikisDepo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cbCikisDepo.Location = new System.Drawing.Point(80, 29);
            this.cbCikisDepo.Name = "cbCikisDepo";
            this.cbCikisDepo.Size = new System.Drawing.Size(119, 21);
            this.cbCikisDepo.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(4, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(85, 14);
            this.label7.Text = "Evrak Türü";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(4, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 14);
            this.label5.Text = "Giriş Depo";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(4, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 14);
            this.label2.Text = "Çıkış Depo";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBaslik);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 320);
            // 
            // frmTransfer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(481, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDetay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmTransfer";
            this.Tag = "1";
            this.Text = "frmSayim";
            this.Load += new System.EventHandler(this.frmTransfer_Load);
            this.Activated += new System.EventHandler(this.frmTransfer_Activated);
            this.pnlDetay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBaslik.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlTransferBaslik.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label label7;
		private PrireRio.trxGradientObject btnMalKabul;
        private System.Windows.Forms.DataGrid gdTransFisler;
        private System.Windows.Forms.Panel panel3;
		private PrireRio.trxGradientObject btnDuzelt;
		private System.Windows.Forms.ComboBox cbEvrakTuru;
		private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbGirisDepo;
		private PrireRio.trxGradientObject btnKapat;
        private PrireRio.trxGradientObject btnKaydet;
        private System.Windows.Forms.Panel panel4;
        private PrireRio.trxGradientObject btnGeri;
        private System.Windows.Forms.CheckBox cbTekOkut;
        private System.Windows.Forms.Label lblToplamMiktar;
        private System.Windows.Forms.Label lblBarkodSayisi;
        private System.Windows.Forms.ComboBox cbCikisDepo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGrid gdTransFisDetay;
        private Panel pnlBaslik;
        private Panel panel2;
        private PrireRio.trxGradientObject btnYeni;
        private Panel pnlTransferBaslik;
        private Panel pnlDetay;
        private PictureBox btnRefresh;
        private Panel pnlMain;
        private Panel panel1;
        private ContextMenu cmMenu;
        private MenuItem miSonFaturaKayitlari;
        private PrireRio.trxGradientObject btnStokAra;
        private PrireRio.trxGradientObject klavye;
        private Label lblMiktar;
        private TextBox edtMiktar;
        private Label lblUrunAdi;
        private TextBox edtBarkod;
        private Label label1;
        private PictureBox pictureBox1;
        private PrireRio.trxGradientObject btnEksilt;
        private PrireRio.trxGradientObject btnArttir;
        private PrireRio.trxGradientObject lblmiktartoplam;
        private PrireRio.trxGradientObject btndepobakiyelistoklar;
        private CheckBox chYazdir;
	}
}
