/*
 * Settings screen that loads SYSTEM.XML, Fisno.xml, BARKODCHK.xml and ACCES.XML values through the
 * shared SrvLib object, shows them on five tabs, and writes them back when the user presses the
 * save buttons. The caller must assign SrvLib and then call Init, because the constructor only
 * builds controls and every handler dereferences SrvLib. Checkbox flags are stored as
 * CheckState.ToString() text and read back by comparing with "Checked". The defaults and
 * permissions tabs load their data only when tabControl1 switches to them. The main save reloads
 * SrvLib from SYSTEM.XML afterwards.
 */
#define TRACE
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using PrireRio;
using ErikEJ.SqlCe;

namespace dalreRex
{
	/// <summary>
	/// Borderless form with no control box: it closes only when a button sets DialogResult or calls
	/// Close, which ends the modal ShowDialog loop.
	/// </summary>
	public class frmBaglantiAyarlari : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and the null check in
		/// Dispose is what keeps disposal from throwing.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox edtSqlPass;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edtSqlUser;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox edtVeritabani;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox edtServer;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox edtCihazId;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox pcKlavye;
		private PrireRio.trxGradientObject btnKaydet;
		private PrireRio.trxGradientObject btnGeri5;
		private System.Windows.Forms.ComboBox cbSirket;
		public PrireRio.trxGradientObject btnKonfigrasyon;
		private System.Windows.Forms.CheckBox chkRota;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage Ayarlar;
		private System.Windows.Forms.TabPage tabPage2;
		private PrireRio.trxGradientObject trxGradientObject1;
		private PrireRio.trxGradientObject trxGradientObject2;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.TextBox edtkkarti;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox edtiade;
		private System.Windows.Forms.TextBox edttahsil;
		private System.Windows.Forms.TextBox edtfisno;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox edtsevk;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox edtirsaliye;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TextBox edtsiparis;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox edtasiparis;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox edtairsaliye;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox edtafis;
		private System.Windows.Forms.TextBox edtaiade;
		private System.Windows.Forms.TextBox edtCikisFisi;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox edtgirisfisi;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox edthavale;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox edtsenet;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox edtcek;
		private PrireRio.trxGradientObject klavye;
		private System.Windows.Forms.TextBox edtgrfisno;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.ComboBox cbdepo;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.ComboBox cbbankapos;
		private System.Windows.Forms.ComboBox cbkasa;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox chkBagliEvrak;
		private System.Windows.Forms.CheckBox chkping;
		private System.Windows.Forms.CheckBox chkiskontoDegistirme;
		private System.Windows.Forms.CheckBox chkFiyatDegistirme;
		private System.Windows.Forms.CheckBox cbUstuneEkle;
		private System.Windows.Forms.CheckBox cbKdvSifirla;
		private System.Windows.Forms.CheckBox cbKdvHaric;
		private System.Windows.Forms.CheckBox chkgenelisk;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox edtTSifre;
		private PrireRio.trxGradientObject trxGradientObject3;
		private System.Windows.Forms.TextBox edtissurl;
		private System.Windows.Forms.CheckBox cbiss;
		private System.Windows.Forms.TextBox edtbarkodbaslangic;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chktamekranwinmobile;
		private System.Windows.Forms.CheckBox cbfismi;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.CheckBox chkabul;
		private System.Windows.Forms.CheckBox chsatis;
		private System.Windows.Forms.CheckBox chgunluk;
		private System.Windows.Forms.CheckBox chtasil;
		private System.Windows.Forms.CheckBox chtalep;
		private System.Windows.Forms.CheckBox chsayim;
		private System.Windows.Forms.CheckBox chtranskabul;
		private System.Windows.Forms.CheckBox chtrans;
		private System.Windows.Forms.CheckBox chdiger;
		private System.Windows.Forms.CheckBox chetiket;
		private System.Windows.Forms.CheckBox checkBox8;
		private System.Windows.Forms.CheckBox checkBox9;
		private System.Windows.Forms.CheckBox checkBox10;
		private System.Windows.Forms.CheckBox checkBox11;
		private System.Windows.Forms.CheckBox checkBox12;
		private System.Windows.Forms.CheckBox checkBox13;
		private System.Windows.Forms.CheckBox checkBox14;
		private System.Windows.Forms.CheckBox checkBox15;
		private System.Windows.Forms.CheckBox churunsor;
		private PrireRio.trxGradientObject trxGradientObject4;
		private PrireRio.trxGradientObject trxGradientObject5;
		private System.Windows.Forms.CheckBox cbstokacsin;
		private System.Windows.Forms.Button btnIIStest;
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.TextBox edtirsseri;
		private System.Windows.Forms.TextBox edtfatseri;
		private CheckBox cbcariBakiyeGoster;
		private TabPage tabPage7;
		private TextBox edtftpip;
		private Label label9;
		private Label label30;
		private TextBox edtftppass;
		private Label label31;
		private TextBox edtftpuser;
		private trxGradientObject trxGradientObject6;
		private trxGradientObject trxGradientObject7;
		private CheckBox cbnoevrakhareket;
		private CheckBox cbnonlineCalis;

	/// <summary>
	/// Shared settings, database and UI helper; it must be set before Init or any event fires, or
	/// each handler throws NullReferenceException.
	/// </summary>
	public lorvilioLib SrvLib;
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
	 /// <summary>
	 /// Builds five pages in tabControl1 in this index order: 0 Ayarlar, 1 document numbers, 2
	 /// defaults, 3 permissions, 4 printer FTP. tabControl1_SelectedIndexChanged and panel1_Click
	 /// rely on these indexes, so reordering the Controls.Add calls changes which page they load.
	 /// Several buttons share handlers: every Kapat button goes to btnGeri5_Click, and the
	 /// defaults-tab Kaydet goes to btnKaydet_Click. The keyboard icons go to pcKlavye_Click_1, and
	 /// most text boxes use edtCihazId_GotFocus for focus tracking.
	 /// </summary>
	 private void InitializeComponent()
    {
      global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof (frmBaglantiAyarlari));

      this.panel1 = new global::System.Windows.Forms.Panel();

      this.btnIIStest = new global::System.Windows.Forms.Button();

      this.webBrowser1 = new global::System.Windows.Forms.WebBrowser();

      this.edtissurl = new global::System.Windows.Forms.TextBox();

      this.cbiss = new global::System.Windows.Forms.CheckBox();

      this.label6 = new global::System.Windows.Forms.Label();

      this.edtTSifre = new global::System.Windows.Forms.TextBox();

      this.klavye = new global::PrireRio.trxGradientObject();

      this.chkRota = new global::System.Windows.Forms.CheckBox();

      this.btnKonfigrasyon = new global::PrireRio.trxGradientObject();

      this.cbSirket = new global::System.Windows.Forms.ComboBox();

      this.btnKaydet = new global::PrireRio.trxGradientObject();

      this.btnGeri5 = new global::PrireRio.trxGradientObject();

      this.pcKlavye = new global::System.Windows.Forms.PictureBox();

      this.edtCihazId = new global::System.Windows.Forms.TextBox();

      this.label7 = new global::System.Windows.Forms.Label();

      this.label5 = new global::System.Windows.Forms.Label();

      this.label4 = new global::System.Windows.Forms.Label();

      this.edtSqlPass = new global::System.Windows.Forms.TextBox();

      this.label3 = new global::System.Windows.Forms.Label();

      this.edtSqlUser = new global::System.Windows.Forms.TextBox();

      this.label2 = new global::System.Windows.Forms.Label();

      this.edtVeritabani = new global::System.Windows.Forms.TextBox();

      this.label1 = new global::System.Windows.Forms.Label();

      this.edtServer = new global::System.Windows.Forms.TextBox();

      this.tabControl1 = new global::System.Windows.Forms.TabControl();

      this.Ayarlar = new global::System.Windows.Forms.TabPage();

      this.tabPage2 = new global::System.Windows.Forms.TabPage();

      this.edtbarkodbaslangic = new global::System.Windows.Forms.TextBox();

      this.label8 = new global::System.Windows.Forms.Label();

      this.tabControl2 = new global::System.Windows.Forms.TabControl();

      this.tabPage1 = new global::System.Windows.Forms.TabPage();

      this.edtirsseri = new global::System.Windows.Forms.TextBox();

      this.edtfatseri = new global::System.Windows.Forms.TextBox();

      this.edtgrfisno = new global::System.Windows.Forms.TextBox();

      this.edtCikisFisi = new global::System.Windows.Forms.TextBox();

      this.label17 = new global::System.Windows.Forms.Label();

      this.edtsiparis = new global::System.Windows.Forms.TextBox();

      this.label12 = new global::System.Windows.Forms.Label();

      this.label24 = new global::System.Windows.Forms.Label();

      this.edtirsaliye = new global::System.Windows.Forms.TextBox();

      this.label22 = new global::System.Windows.Forms.Label();

      this.label11 = new global::System.Windows.Forms.Label();

      this.edtfisno = new global::System.Windows.Forms.TextBox();

      this.edtsevk = new global::System.Windows.Forms.TextBox();

      this.edtiade = new global::System.Windows.Forms.TextBox();

      this.label10 = new global::System.Windows.Forms.Label();

      this.tabPage4 = new global::System.Windows.Forms.TabPage();

      this.edtgirisfisi = new global::System.Windows.Forms.TextBox();

      this.label18 = new global::System.Windows.Forms.Label();

      this.edtasiparis = new global::System.Windows.Forms.TextBox();

      this.label13 = new global::System.Windows.Forms.Label();

      this.label14 = new global::System.Windows.Forms.Label();

      this.edtairsaliye = new global::System.Windows.Forms.TextBox();

      this.label15 = new global::System.Windows.Forms.Label();

      this.label16 = new global::System.Windows.Forms.Label();

      this.edtafis = new global::System.Windows.Forms.TextBox();

      this.edtaiade = new global::System.Windows.Forms.TextBox();

      this.tabPage3 = new global::System.Windows.Forms.TabPage();

      this.label21 = new global::System.Windows.Forms.Label();

      this.edthavale = new global::System.Windows.Forms.TextBox();

      this.label20 = new global::System.Windows.Forms.Label();

      this.edtsenet = new global::System.Windows.Forms.TextBox();

      this.label19 = new global::System.Windows.Forms.Label();

      this.edtcek = new global::System.Windows.Forms.TextBox();

      this.label23 = new global::System.Windows.Forms.Label();

      this.edttahsil = new global::System.Windows.Forms.TextBox();

      this.label25 = new global::System.Windows.Forms.Label();

      this.edtkkarti = new global::System.Windows.Forms.TextBox();

      this.trxGradientObject1 = new global::PrireRio.trxGradientObject();

      this.trxGradientObject2 = new global::PrireRio.trxGradientObject();

      this.label26 = new global::System.Windows.Forms.Label();

      this.tabPage5 = new global::System.Windows.Forms.TabPage();

      this.cbnonlineCalis = new System.Windows.Forms.CheckBox();

      this.cbnoevrakhareket = new System.Windows.Forms.CheckBox();

      this.cbcariBakiyeGoster = new System.Windows.Forms.CheckBox();

      this.trxGradientObject3 = new global::PrireRio.trxGradientObject();

      this.chkgenelisk = new global::System.Windows.Forms.CheckBox();

      this.cbUstuneEkle = new global::System.Windows.Forms.CheckBox();

      this.cbKdvSifirla = new global::System.Windows.Forms.CheckBox();

      this.cbKdvHaric = new global::System.Windows.Forms.CheckBox();

      this.chkiskontoDegistirme = new global::System.Windows.Forms.CheckBox();

      this.chkFiyatDegistirme = new global::System.Windows.Forms.CheckBox();

      this.chkping = new global::System.Windows.Forms.CheckBox();

      this.chkBagliEvrak = new global::System.Windows.Forms.CheckBox();

      this.cbdepo = new global::System.Windows.Forms.ComboBox();

      this.label29 = new global::System.Windows.Forms.Label();

      this.cbbankapos = new global::System.Windows.Forms.ComboBox();

      this.cbkasa = new global::System.Windows.Forms.ComboBox();

      this.label27 = new global::System.Windows.Forms.Label();

      this.label28 = new global::System.Windows.Forms.Label();

      this.cbfismi = new global::System.Windows.Forms.CheckBox();

      this.chktamekranwinmobile = new global::System.Windows.Forms.CheckBox();

      this.cbstokacsin = new global::System.Windows.Forms.CheckBox();

      this.tabPage6 = new global::System.Windows.Forms.TabPage();

      this.trxGradientObject4 = new global::PrireRio.trxGradientObject();

      this.trxGradientObject5 = new global::PrireRio.trxGradientObject();

      this.churunsor = new global::System.Windows.Forms.CheckBox();

      this.chdiger = new global::System.Windows.Forms.CheckBox();

      this.chetiket = new global::System.Windows.Forms.CheckBox();

      this.chtalep = new global::System.Windows.Forms.CheckBox();

      this.chsayim = new global::System.Windows.Forms.CheckBox();

      this.chtranskabul = new global::System.Windows.Forms.CheckBox();

      this.chtrans = new global::System.Windows.Forms.CheckBox();

      this.chgunluk = new global::System.Windows.Forms.CheckBox();

      this.chtasil = new global::System.Windows.Forms.CheckBox();

      this.chkabul = new global::System.Windows.Forms.CheckBox();

      this.chsatis = new global::System.Windows.Forms.CheckBox();

      this.tabPage7 = new System.Windows.Forms.TabPage();

      this.trxGradientObject7 = new PrireRio.trxGradientObject();

      this.trxGradientObject6 = new PrireRio.trxGradientObject();

      this.edtftpip = new System.Windows.Forms.TextBox();

      this.label9 = new System.Windows.Forms.Label();

      this.label30 = new System.Windows.Forms.Label();

      this.edtftppass = new System.Windows.Forms.TextBox();

      this.label31 = new System.Windows.Forms.Label();

      this.edtftpuser = new System.Windows.Forms.TextBox();

      this.checkBox8 = new global::System.Windows.Forms.CheckBox();

      this.checkBox9 = new global::System.Windows.Forms.CheckBox();

      this.checkBox10 = new global::System.Windows.Forms.CheckBox();

      this.checkBox11 = new global::System.Windows.Forms.CheckBox();

      this.checkBox12 = new global::System.Windows.Forms.CheckBox();

      this.checkBox13 = new global::System.Windows.Forms.CheckBox();

      this.checkBox14 = new global::System.Windows.Forms.CheckBox();

      this.checkBox15 = new global::System.Windows.Forms.CheckBox();

      this.panel1.SuspendLayout();

      this.tabControl1.SuspendLayout();

      this.Ayarlar.SuspendLayout();

      this.tabPage2.SuspendLayout();

      this.tabControl2.SuspendLayout();

      this.tabPage1.SuspendLayout();

      this.tabPage4.SuspendLayout();

      this.tabPage3.SuspendLayout();

      this.tabPage5.SuspendLayout();

      this.tabPage6.SuspendLayout();

      this.tabPage7.SuspendLayout();

      this.SuspendLayout();

      this.panel1.BackColor = global::System.Drawing.Color.WhiteSmoke;

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.btnIIStest);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.webBrowser1);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtissurl);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.cbiss);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label6);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtTSifre);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.klavye);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.chkRota);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.btnKonfigrasyon);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.cbSirket);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.btnKaydet);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.btnGeri5);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.pcKlavye);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtCihazId);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label7);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label5);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label4);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtSqlPass);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label3);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtSqlUser);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label2);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtVeritabani);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.label1);

      this.panel1.Controls.Add((global::System.Windows.Forms.Control) this.edtServer);

      this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;

      this.panel1.Location = new global::System.Drawing.Point(0, 0);

      this.panel1.Name = "panel1";

      this.panel1.Size = new global::System.Drawing.Size(232, 294);

      this.panel1.Click += new global::System.EventHandler(this.panel1_Click);

      this.btnIIStest.Location = new global::System.Drawing.Point(213, 164);

      this.btnIIStest.Name = "btnIIStest";

      this.btnIIStest.Size = new global::System.Drawing.Size(12, 20);

      this.btnIIStest.TabIndex = 154;

      this.btnIIStest.Text = "...";

      this.btnIIStest.Click += new global::System.EventHandler(this.button1_Click);

      this.webBrowser1.Location = new global::System.Drawing.Point(3, 137);

      this.webBrowser1.Name = "webBrowser1";

      this.webBrowser1.ScriptErrorsSuppressed = true;

      this.webBrowser1.Size = new global::System.Drawing.Size(209, 74);

      this.webBrowser1.Visible = false;

      this.webBrowser1.DocumentCompleted += new global::System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);

      this.edtissurl.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 192);

      this.edtissurl.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtissurl.Location = new global::System.Drawing.Point(2, 165);

      this.edtissurl.Name = "edtissurl";

      this.edtissurl.Size = new global::System.Drawing.Size(208, 19);

      this.edtissurl.TabIndex = 144;

      this.edtissurl.Tag = "A";

      this.edtissurl.Text = "http://203.0.113.10/sqlrda/sqlcesa35.dll";

      this.cbiss.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 192);

      this.cbiss.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.cbiss.Location = new global::System.Drawing.Point(2, 139);

      this.cbiss.Name = "cbiss";

      this.cbiss.Size = new global::System.Drawing.Size(85, 22);

      this.cbiss.TabIndex = 143;

      this.cbiss.Text = "IIS Kullan";

      this.cbiss.CheckStateChanged += new global::System.EventHandler(this.cbiss_CheckStateChanged);

      this.label6.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label6.Location = new global::System.Drawing.Point(1, 187);

      this.label6.Name = "label6";

      this.label6.Size = new global::System.Drawing.Size(80, 12);

      this.label6.Text = "Terminal Şifresi";

      this.edtTSifre.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtTSifre.Location = new global::System.Drawing.Point(95, 187);

      this.edtTSifre.Name = "edtTSifre";

      this.edtTSifre.PasswordChar = '*';

      this.edtTSifre.Size = new global::System.Drawing.Size(90, 19);

      this.edtTSifre.TabIndex = 132;

      this.edtTSifre.Tag = "A";

      this.klavye.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.klavye.BorderColor = global::System.Drawing.Color.Gray;

      this.klavye.Checked = false;

      this.klavye.CheckGroupNo = 0;

      this.klavye.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.klavye.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.klavye.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.klavye.EndOffset = 0;

      this.klavye.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.klavye.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.klavye.GradientEnabled = true;

      this.klavye.Image = ((global::System.Drawing.Image) resources.GetObject("klavye.Image"));

      this.klavye.Location = new global::System.Drawing.Point(3, 217);

      this.klavye.Name = "klavye";

      this.klavye.ProgressDefaultCaption = null;

      this.klavye.ProgressShow = true;

      this.klavye.RoundedCorner = true;

      this.klavye.Size = new global::System.Drawing.Size(46, 21);

      this.klavye.StartColor = global::System.Drawing.Color.Gainsboro;

      this.klavye.StartOffset = 0;

      this.klavye.TabIndex = 123;

      this.klavye.Text = null;

      this.klavye.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.klavye.TransparentImage = true;

      this.klavye.WithPressedEffect = true;

      this.klavye.Click += new global::System.EventHandler(this.pcKlavye_Click_1);

      this.chkRota.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.chkRota.Location = new global::System.Drawing.Point(95, 140);

      this.chkRota.Name = "chkRota";

      this.chkRota.Size = new global::System.Drawing.Size(124, 20);

      this.chkRota.TabIndex = 112;

      this.chkRota.Text = "Rota Ekranı Kullan";

      this.btnKonfigrasyon.BackColor = global::System.Drawing.Color.WhiteSmoke;

      this.btnKonfigrasyon.BorderColor = global::System.Drawing.Color.DimGray;

      this.btnKonfigrasyon.Checked = false;

      this.btnKonfigrasyon.CheckGroupNo = 0;

      this.btnKonfigrasyon.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.btnKonfigrasyon.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.btnKonfigrasyon.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.btnKonfigrasyon.EndOffset = 0;

      this.btnKonfigrasyon.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.btnKonfigrasyon.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.btnKonfigrasyon.ForeColor = global::System.Drawing.Color.Blue;

      this.btnKonfigrasyon.GradientEnabled = true;

      this.btnKonfigrasyon.Image = ((global::System.Drawing.Image) resources.GetObject("btnKonfigrasyon.Image"));

      this.btnKonfigrasyon.Location = new global::System.Drawing.Point(6, 241);

      this.btnKonfigrasyon.Name = "btnKonfigrasyon";

      this.btnKonfigrasyon.ProgressDefaultCaption = null;

      this.btnKonfigrasyon.ProgressShow = true;

      this.btnKonfigrasyon.RoundedCorner = true;

      this.btnKonfigrasyon.Size = new global::System.Drawing.Size(121, 44);

      this.btnKonfigrasyon.StartColor = global::System.Drawing.Color.Gainsboro;

      this.btnKonfigrasyon.StartOffset = 0;

      this.btnKonfigrasyon.TabIndex = 101;

      this.btnKonfigrasyon.Text = "Konfigrasyon";

      this.btnKonfigrasyon.TextAlign = global::System.Drawing.ContentAlignment.TopRight;

      this.btnKonfigrasyon.TransparentImage = true;

      this.btnKonfigrasyon.WithPressedEffect = true;

      this.btnKonfigrasyon.Click += new global::System.EventHandler(this.btnKonfigrasyon_Click);

      this.cbSirket.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.cbSirket.Location = new global::System.Drawing.Point(92, 112);

      this.cbSirket.Name = "cbSirket";

      this.cbSirket.Size = new global::System.Drawing.Size(135, 19);

      this.cbSirket.TabIndex = 78;

      this.cbSirket.GotFocus += new global::System.EventHandler(this.cbSirket_GotFocus);

      this.btnKaydet.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.btnKaydet.BorderColor = global::System.Drawing.Color.DimGray;

      this.btnKaydet.Checked = false;

      this.btnKaydet.CheckGroupNo = 0;

      this.btnKaydet.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.btnKaydet.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.btnKaydet.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.btnKaydet.EndOffset = 0;

      this.btnKaydet.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.btnKaydet.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.btnKaydet.GradientEnabled = true;

      this.btnKaydet.Image = ((global::System.Drawing.Image) resources.GetObject("btnKaydet.Image"));

      this.btnKaydet.Location = new global::System.Drawing.Point(133, 222);

      this.btnKaydet.Name = "btnKaydet";

      this.btnKaydet.ProgressDefaultCaption = null;

      this.btnKaydet.ProgressShow = true;

      this.btnKaydet.RoundedCorner = true;

      this.btnKaydet.Size = new global::System.Drawing.Size(48, 66);

      this.btnKaydet.StartColor = global::System.Drawing.Color.Gainsboro;

      this.btnKaydet.StartOffset = 0;

      this.btnKaydet.TabIndex = 67;

      this.btnKaydet.Text = "Kaydet";

      this.btnKaydet.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.btnKaydet.TransparentImage = true;

      this.btnKaydet.WithPressedEffect = true;

      this.btnKaydet.Click += new global::System.EventHandler(this.btnKaydet_Click);

      this.btnGeri5.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.btnGeri5.BorderColor = global::System.Drawing.Color.DimGray;

      this.btnGeri5.Checked = false;

      this.btnGeri5.CheckGroupNo = 0;

      this.btnGeri5.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.btnGeri5.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.btnGeri5.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.btnGeri5.EndOffset = 0;

      this.btnGeri5.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.btnGeri5.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.btnGeri5.GradientEnabled = true;

      this.btnGeri5.Image = ((global::System.Drawing.Image) resources.GetObject("btnGeri5.Image"));

      this.btnGeri5.Location = new global::System.Drawing.Point(182, 222);

      this.btnGeri5.Name = "btnGeri5";

      this.btnGeri5.ProgressDefaultCaption = null;

      this.btnGeri5.ProgressShow = false;

      this.btnGeri5.RoundedCorner = true;

      this.btnGeri5.Size = new global::System.Drawing.Size(48, 66);

      this.btnGeri5.StartColor = global::System.Drawing.Color.Gainsboro;

      this.btnGeri5.StartOffset = 0;

      this.btnGeri5.TabIndex = 66;

      this.btnGeri5.Text = "Kapat";

      this.btnGeri5.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.btnGeri5.TransparentImage = true;

      this.btnGeri5.WithPressedEffect = true;

      this.btnGeri5.Click += new global::System.EventHandler(this.btnGeri5_Click);

      this.pcKlavye.Image = ((global::System.Drawing.Image) resources.GetObject("pcKlavye.Image"));

      this.pcKlavye.Location = new global::System.Drawing.Point(6, 222);

      this.pcKlavye.Name = "pcKlavye";

      this.pcKlavye.Size = new global::System.Drawing.Size(27, 16);

      this.pcKlavye.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;

      this.pcKlavye.Click += new global::System.EventHandler(this.pcKlavye_Click_1);

      this.edtCihazId.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtCihazId.Location = new global::System.Drawing.Point(92, 4);

      this.edtCihazId.Name = "edtCihazId";

      this.edtCihazId.Size = new global::System.Drawing.Size(135, 19);

      this.edtCihazId.TabIndex = 42;

      this.edtCihazId.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label7.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label7.Location = new global::System.Drawing.Point(9, 4);

      this.label7.Name = "label7";

      this.label7.Size = new global::System.Drawing.Size(88, 15);

      this.label7.Text = "Terminal Ref";

      this.label5.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label5.Location = new global::System.Drawing.Point(9, 114);

      this.label5.Name = "label5";

      this.label5.Size = new global::System.Drawing.Size(80, 20);

      this.label5.Text = "Şirket Ref.";

      this.label4.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label4.Location = new global::System.Drawing.Point(9, 90);

      this.label4.Name = "label4";

      this.label4.Size = new global::System.Drawing.Size(80, 20);

      this.label4.Text = "Sql Şifre";

      this.edtSqlPass.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtSqlPass.Location = new global::System.Drawing.Point(92, 90);

      this.edtSqlPass.Name = "edtSqlPass";

      this.edtSqlPass.PasswordChar = '*';

      this.edtSqlPass.Size = new global::System.Drawing.Size(135, 19);

      this.edtSqlPass.TabIndex = 27;

      this.edtSqlPass.Tag = "A";

      this.edtSqlPass.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label3.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label3.Location = new global::System.Drawing.Point(9, 68);

      this.label3.Name = "label3";

      this.label3.Size = new global::System.Drawing.Size(81, 20);

      this.label3.Text = "Sql Kullanıcı";

      this.edtSqlUser.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtSqlUser.Location = new global::System.Drawing.Point(92, 68);

      this.edtSqlUser.Name = "edtSqlUser";

      this.edtSqlUser.Size = new global::System.Drawing.Size(135, 19);

      this.edtSqlUser.TabIndex = 24;

      this.edtSqlUser.Tag = "A";

      this.edtSqlUser.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label2.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label2.Location = new global::System.Drawing.Point(9, 46);

      this.label2.Name = "label2";

      this.label2.Size = new global::System.Drawing.Size(80, 20);

      this.label2.Text = "Veritabanı";

      this.edtVeritabani.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtVeritabani.Location = new global::System.Drawing.Point(92, 46);

      this.edtVeritabani.Name = "edtVeritabani";

      this.edtVeritabani.Size = new global::System.Drawing.Size(135, 19);

      this.edtVeritabani.TabIndex = 21;

      this.edtVeritabani.Tag = "A";

      this.edtVeritabani.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label1.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label1.Location = new global::System.Drawing.Point(9, 25);

      this.label1.Name = "label1";

      this.label1.Size = new global::System.Drawing.Size(80, 19);

      this.label1.Text = "Server";

      this.edtServer.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtServer.Location = new global::System.Drawing.Point(92, 25);

      this.edtServer.Name = "edtServer";

      this.edtServer.Size = new global::System.Drawing.Size(135, 19);

      this.edtServer.TabIndex = 18;

      this.edtServer.Tag = "A";

      this.edtServer.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.tabControl1.Controls.Add((global::System.Windows.Forms.Control) this.Ayarlar);

      this.tabControl1.Controls.Add((global::System.Windows.Forms.Control) this.tabPage2);

      this.tabControl1.Controls.Add((global::System.Windows.Forms.Control) this.tabPage5);

      this.tabControl1.Controls.Add((global::System.Windows.Forms.Control) this.tabPage6);

      this.tabControl1.Controls.Add((global::System.Windows.Forms.Control) this.tabPage7);

      this.tabControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;

      this.tabControl1.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.tabControl1.Location = new global::System.Drawing.Point(0, 0);

      this.tabControl1.Name = "tabControl1";

      this.tabControl1.SelectedIndex = 0;

      this.tabControl1.Size = new global::System.Drawing.Size(240, 320);

      this.tabControl1.TabIndex = 1;

      this.tabControl1.SelectedIndexChanged += new global::System.EventHandler(this.tabControl1_SelectedIndexChanged);

      this.Ayarlar.Controls.Add((global::System.Windows.Forms.Control) this.panel1);

      this.Ayarlar.Location = new global::System.Drawing.Point(4, 22);

      this.Ayarlar.Name = "Ayarlar";

      this.Ayarlar.Size = new global::System.Drawing.Size(232, 294);

      this.Ayarlar.Text = "Ayarlar";

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.edtbarkodbaslangic);

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.label8);

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.tabControl2);

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.trxGradientObject1);

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.trxGradientObject2);

      this.tabPage2.Controls.Add((global::System.Windows.Forms.Control) this.label26);

      this.tabPage2.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage2.Name = "tabPage2";

      this.tabPage2.Size = new global::System.Drawing.Size(232, 294);

      this.tabPage2.Text = "Evrak Numara";

      this.edtbarkodbaslangic.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtbarkodbaslangic.Location = new global::System.Drawing.Point(105, 197);

      this.edtbarkodbaslangic.Name = "edtbarkodbaslangic";

      this.edtbarkodbaslangic.Size = new global::System.Drawing.Size(118, 19);

      this.edtbarkodbaslangic.TabIndex = 298;

      this.label8.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label8.ForeColor = global::System.Drawing.Color.Black;

      this.label8.Location = new global::System.Drawing.Point(4, 198);

      this.label8.Name = "label8";

      this.label8.Size = new global::System.Drawing.Size(95, 19);

      this.label8.Text = "Barkod Başlangıç";

      this.tabControl2.Controls.Add((global::System.Windows.Forms.Control) this.tabPage1);

      this.tabControl2.Controls.Add((global::System.Windows.Forms.Control) this.tabPage4);

      this.tabControl2.Controls.Add((global::System.Windows.Forms.Control) this.tabPage3);

      this.tabControl2.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.tabControl2.Location = new global::System.Drawing.Point(0, 28);

      this.tabControl2.Name = "tabControl2";

      this.tabControl2.SelectedIndex = 0;

      this.tabControl2.Size = new global::System.Drawing.Size(230, 167);

      this.tabControl2.TabIndex = 288;

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtirsseri);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtfatseri);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtgrfisno);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtCikisFisi);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label17);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtsiparis);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label12);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label24);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtirsaliye);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label22);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label11);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtfisno);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtsevk);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.edtiade);

      this.tabPage1.Controls.Add((global::System.Windows.Forms.Control) this.label10);

      this.tabPage1.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage1.Name = "tabPage1";

      this.tabPage1.Size = new global::System.Drawing.Size(222, 141);

      this.tabPage1.Text = "Satış";

      this.edtirsseri.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtirsseri.Location = new global::System.Drawing.Point(66, 40);

      this.edtirsseri.Name = "edtirsseri";

      this.edtirsseri.Size = new global::System.Drawing.Size(24, 19);

      this.edtirsseri.TabIndex = 318;

      this.edtirsseri.Text = "A";

      this.edtfatseri.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtfatseri.Location = new global::System.Drawing.Point(66, 0);

      this.edtfatseri.Name = "edtfatseri";

      this.edtfatseri.Size = new global::System.Drawing.Size(24, 19);

      this.edtfatseri.TabIndex = 317;

      this.edtfatseri.Text = "A";

      this.edtgrfisno.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtgrfisno.Location = new global::System.Drawing.Point(163, 0);

      this.edtgrfisno.Name = "edtgrfisno";

      this.edtgrfisno.Size = new global::System.Drawing.Size(58, 19);

      this.edtgrfisno.TabIndex = 310;

      this.edtgrfisno.Text = "12345678";

      this.edtCikisFisi.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtCikisFisi.Location = new global::System.Drawing.Point(93, 103);

      this.edtCikisFisi.Name = "edtCikisFisi";

      this.edtCikisFisi.Size = new global::System.Drawing.Size(65, 19);

      this.edtCikisFisi.TabIndex = 296;

      this.label17.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label17.ForeColor = global::System.Drawing.Color.Black;

      this.label17.Location = new global::System.Drawing.Point(-1, 106);

      this.label17.Name = "label17";

      this.label17.Size = new global::System.Drawing.Size(77, 19);

      this.label17.Text = "Stok Çıkış Fişi";

      this.edtsiparis.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtsiparis.Location = new global::System.Drawing.Point(93, 61);

      this.edtsiparis.Name = "edtsiparis";

      this.edtsiparis.Size = new global::System.Drawing.Size(65, 19);

      this.edtsiparis.TabIndex = 289;

      this.label12.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label12.ForeColor = global::System.Drawing.Color.Black;

      this.label12.Location = new global::System.Drawing.Point(-1, 64);

      this.label12.Name = "label12";

      this.label12.Size = new global::System.Drawing.Size(77, 19);

      this.label12.Text = "Sipariş";

      this.label24.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label24.ForeColor = global::System.Drawing.Color.Black;

      this.label24.Location = new global::System.Drawing.Point(-1, 5);

      this.label24.Name = "label24";

      this.label24.Size = new global::System.Drawing.Size(71, 13);

      this.label24.Text = "Fatura / Fiş";

      this.edtirsaliye.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtirsaliye.Location = new global::System.Drawing.Point(93, 40);

      this.edtirsaliye.Name = "edtirsaliye";

      this.edtirsaliye.Size = new global::System.Drawing.Size(65, 19);

      this.edtirsaliye.TabIndex = 286;

      this.label22.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label22.ForeColor = global::System.Drawing.Color.Black;

      this.label22.Location = new global::System.Drawing.Point(-1, 23);

      this.label22.Name = "label22";

      this.label22.Size = new global::System.Drawing.Size(68, 19);

      this.label22.Text = "İade";

      this.label11.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label11.ForeColor = global::System.Drawing.Color.Black;

      this.label11.Location = new global::System.Drawing.Point(-1, 43);

      this.label11.Name = "label11";

      this.label11.Size = new global::System.Drawing.Size(77, 19);

      this.label11.Text = "İrsaliye";

      this.edtfisno.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtfisno.Location = new global::System.Drawing.Point(93, 0);

      this.edtfisno.Name = "edtfisno";

      this.edtfisno.Size = new global::System.Drawing.Size(65, 19);

      this.edtfisno.TabIndex = 272;

      this.edtfisno.Text = "12345678";

      this.edtsevk.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtsevk.Location = new global::System.Drawing.Point(93, 82);

      this.edtsevk.Name = "edtsevk";

      this.edtsevk.Size = new global::System.Drawing.Size(65, 19);

      this.edtsevk.TabIndex = 283;

      this.edtiade.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtiade.Location = new global::System.Drawing.Point(93, 20);

      this.edtiade.Name = "edtiade";

      this.edtiade.Size = new global::System.Drawing.Size(65, 19);

      this.edtiade.TabIndex = 274;

      this.label10.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label10.ForeColor = global::System.Drawing.Color.Black;

      this.label10.Location = new global::System.Drawing.Point(-1, 85);

      this.label10.Name = "label10";

      this.label10.Size = new global::System.Drawing.Size(77, 19);

      this.label10.Text = "Stok Transfer";

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.edtgirisfisi);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.label18);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.edtasiparis);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.label13);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.label14);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.edtairsaliye);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.label15);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.label16);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.edtafis);

      this.tabPage4.Controls.Add((global::System.Windows.Forms.Control) this.edtaiade);

      this.tabPage4.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage4.Name = "tabPage4";

      this.tabPage4.Size = new global::System.Drawing.Size(222, 141);

      this.tabPage4.Text = "Alış";

      this.edtgirisfisi.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtgirisfisi.Location = new global::System.Drawing.Point(123, 93);

      this.edtgirisfisi.Name = "edtgirisfisi";

      this.edtgirisfisi.Size = new global::System.Drawing.Size(97, 19);

      this.edtgirisfisi.TabIndex = 305;

      this.label18.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label18.ForeColor = global::System.Drawing.Color.Black;

      this.label18.Location = new global::System.Drawing.Point(0, 93);

      this.label18.Name = "label18";

      this.label18.Size = new global::System.Drawing.Size(93, 19);

      this.label18.Text = "Stok Giriş Fişi";

      this.edtasiparis.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtasiparis.Location = new global::System.Drawing.Point(123, 71);

      this.edtasiparis.Name = "edtasiparis";

      this.edtasiparis.Size = new global::System.Drawing.Size(97, 19);

      this.edtasiparis.TabIndex = 299;

      this.label13.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label13.ForeColor = global::System.Drawing.Color.Black;

      this.label13.Location = new global::System.Drawing.Point(0, 71);

      this.label13.Name = "label13";

      this.label13.Size = new global::System.Drawing.Size(93, 19);

      this.label13.Text = "Sipariş";

      this.label14.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label14.ForeColor = global::System.Drawing.Color.Black;

      this.label14.Location = new global::System.Drawing.Point(0, 12);

      this.label14.Name = "label14";

      this.label14.Size = new global::System.Drawing.Size(93, 19);

      this.label14.Text = "Fatura";

      this.edtairsaliye.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtairsaliye.Location = new global::System.Drawing.Point(123, 50);

      this.edtairsaliye.Name = "edtairsaliye";

      this.edtairsaliye.Size = new global::System.Drawing.Size(97, 19);

      this.edtairsaliye.TabIndex = 298;

      this.label15.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label15.ForeColor = global::System.Drawing.Color.Black;

      this.label15.Location = new global::System.Drawing.Point(0, 30);

      this.label15.Name = "label15";

      this.label15.Size = new global::System.Drawing.Size(93, 19);

      this.label15.Text = "İade";

      this.label16.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label16.ForeColor = global::System.Drawing.Color.Black;

      this.label16.Location = new global::System.Drawing.Point(0, 50);

      this.label16.Name = "label16";

      this.label16.Size = new global::System.Drawing.Size(93, 19);

      this.label16.Text = "İrsaliye";

      this.edtafis.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtafis.Location = new global::System.Drawing.Point(123, 10);

      this.edtafis.Name = "edtafis";

      this.edtafis.Size = new global::System.Drawing.Size(97, 19);

      this.edtafis.TabIndex = 295;

      this.edtaiade.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtaiade.Location = new global::System.Drawing.Point(123, 30);

      this.edtaiade.Name = "edtaiade";

      this.edtaiade.Size = new global::System.Drawing.Size(97, 19);

      this.edtaiade.TabIndex = 296;

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.label21);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.edthavale);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.label20);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.edtsenet);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.label19);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.edtcek);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.label23);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.edttahsil);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.label25);

      this.tabPage3.Controls.Add((global::System.Windows.Forms.Control) this.edtkkarti);

      this.tabPage3.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage3.Name = "tabPage3";

      this.tabPage3.Size = new global::System.Drawing.Size(222, 141);

      this.tabPage3.Text = "Tahsilat";

      this.label21.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label21.ForeColor = global::System.Drawing.Color.Black;

      this.label21.Location = new global::System.Drawing.Point(3, 90);

      this.label21.Name = "label21";

      this.label21.Size = new global::System.Drawing.Size(93, 15);

      this.label21.Text = "Havale";

      this.edthavale.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edthavale.Location = new global::System.Drawing.Point(116, 89);

      this.edthavale.Name = "edthavale";

      this.edthavale.Size = new global::System.Drawing.Size(97, 19);

      this.edthavale.TabIndex = 283;

      this.label20.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label20.ForeColor = global::System.Drawing.Color.Black;

      this.label20.Location = new global::System.Drawing.Point(4, 69);

      this.label20.Name = "label20";

      this.label20.Size = new global::System.Drawing.Size(93, 15);

      this.label20.Text = "Senet";

      this.edtsenet.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtsenet.Location = new global::System.Drawing.Point(117, 68);

      this.edtsenet.Name = "edtsenet";

      this.edtsenet.Size = new global::System.Drawing.Size(97, 19);

      this.edtsenet.TabIndex = 280;

      this.label19.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label19.ForeColor = global::System.Drawing.Color.Black;

      this.label19.Location = new global::System.Drawing.Point(3, 48);

      this.label19.Name = "label19";

      this.label19.Size = new global::System.Drawing.Size(93, 15);

      this.label19.Text = "Çek ";

      this.edtcek.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtcek.Location = new global::System.Drawing.Point(116, 47);

      this.edtcek.Name = "edtcek";

      this.edtcek.Size = new global::System.Drawing.Size(97, 19);

      this.edtcek.TabIndex = 277;

      this.label23.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label23.ForeColor = global::System.Drawing.Color.Black;

      this.label23.Location = new global::System.Drawing.Point(3, 5);

      this.label23.Name = "label23";

      this.label23.Size = new global::System.Drawing.Size(93, 19);

      this.label23.Text = "Nakit Tahsilat";

      this.edttahsil.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edttahsil.Location = new global::System.Drawing.Point(116, 5);

      this.edttahsil.Name = "edttahsil";

      this.edttahsil.Size = new global::System.Drawing.Size(97, 19);

      this.edttahsil.TabIndex = 273;

      this.label25.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label25.ForeColor = global::System.Drawing.Color.Black;

      this.label25.Location = new global::System.Drawing.Point(3, 27);

      this.label25.Name = "label25";

      this.label25.Size = new global::System.Drawing.Size(93, 15);

      this.label25.Text = "K.Kartı Tahsilat";

      this.edtkkarti.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtkkarti.Location = new global::System.Drawing.Point(116, 26);

      this.edtkkarti.Name = "edtkkarti";

      this.edtkkarti.Size = new global::System.Drawing.Size(97, 19);

      this.edtkkarti.TabIndex = 275;

      this.trxGradientObject1.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject1.BorderColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject1.Checked = false;

      this.trxGradientObject1.CheckGroupNo = 0;

      this.trxGradientObject1.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject1.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject1.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject1.EndOffset = 0;

      this.trxGradientObject1.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject1.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject1.GradientEnabled = true;

      this.trxGradientObject1.Image = ((global::System.Drawing.Image) resources.GetObject("trxGradientObject1.Image"));

      this.trxGradientObject1.Location = new global::System.Drawing.Point(124, 219);

      this.trxGradientObject1.Name = "trxGradientObject1";

      this.trxGradientObject1.ProgressDefaultCaption = null;

      this.trxGradientObject1.ProgressShow = true;

      this.trxGradientObject1.RoundedCorner = true;

      this.trxGradientObject1.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject1.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject1.StartOffset = 0;

      this.trxGradientObject1.TabIndex = 281;

      this.trxGradientObject1.Text = "Kaydet";

      this.trxGradientObject1.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject1.TransparentImage = true;

      this.trxGradientObject1.WithPressedEffect = true;

      this.trxGradientObject1.Click += new global::System.EventHandler(this.trxGradientObject1_Click);

      this.trxGradientObject2.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject2.BorderColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject2.Checked = false;

      this.trxGradientObject2.CheckGroupNo = 0;

      this.trxGradientObject2.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject2.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject2.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject2.EndOffset = 0;

      this.trxGradientObject2.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject2.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject2.GradientEnabled = true;

      this.trxGradientObject2.Image = ((global::System.Drawing.Image) resources.GetObject("trxGradientObject2.Image"));

      this.trxGradientObject2.Location = new global::System.Drawing.Point(178, 219);

      this.trxGradientObject2.Name = "trxGradientObject2";

      this.trxGradientObject2.ProgressDefaultCaption = null;

      this.trxGradientObject2.ProgressShow = true;

      this.trxGradientObject2.RoundedCorner = true;

      this.trxGradientObject2.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject2.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject2.StartOffset = 0;

      this.trxGradientObject2.TabIndex = 280;

      this.trxGradientObject2.Text = "Kapat";

      this.trxGradientObject2.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject2.TransparentImage = true;

      this.trxGradientObject2.WithPressedEffect = true;

      this.trxGradientObject2.Click += new global::System.EventHandler(this.btnGeri5_Click);

      this.label26.BackColor = global::System.Drawing.Color.Gray;

      this.label26.Font = new global::System.Drawing.Font("Tahoma", 10f, global::System.Drawing.FontStyle.Bold);

      this.label26.ForeColor = global::System.Drawing.Color.Gainsboro;

      this.label26.Location = new global::System.Drawing.Point(3, 4);

      this.label26.Name = "label26";

      this.label26.Size = new global::System.Drawing.Size(223, 21);

      this.label26.Text = "Evrak Başlangıç Numaraları";

      this.label26.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbnonlineCalis);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbnoevrakhareket);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbcariBakiyeGoster);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.trxGradientObject3);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chkgenelisk);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbUstuneEkle);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbKdvSifirla);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbKdvHaric);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chkiskontoDegistirme);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chkFiyatDegistirme);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chkping);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chkBagliEvrak);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbdepo);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.label29);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbbankapos);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbkasa);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.label27);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.label28);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbfismi);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.chktamekranwinmobile);

      this.tabPage5.Controls.Add((global::System.Windows.Forms.Control) this.cbstokacsin);

      this.tabPage5.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage5.Name = "tabPage5";

      this.tabPage5.Size = new global::System.Drawing.Size(232, 294);

      this.tabPage5.Text = "Varsayılanlar";

      this.cbnonlineCalis.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbnonlineCalis.Location = new global::System.Drawing.Point(3, 268);

      this.cbnonlineCalis.Name = "cbnonlineCalis";

      this.cbnonlineCalis.Size = new global::System.Drawing.Size(159, 15);

      this.cbnonlineCalis.TabIndex = 132;

      this.cbnonlineCalis.Text = "Online Çalış";

      this.cbnoevrakhareket.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbnoevrakhareket.Location = new global::System.Drawing.Point(3, 251);

      this.cbnoevrakhareket.Name = "cbnoevrakhareket";

      this.cbnoevrakhareket.Size = new global::System.Drawing.Size(159, 15);

      this.cbnoevrakhareket.TabIndex = 128;

      this.cbnoevrakhareket.Text = "Evrak Hareketeleri Oluşturma";

      this.cbcariBakiyeGoster.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbcariBakiyeGoster.Location = new global::System.Drawing.Point(3, 235);

      this.cbcariBakiyeGoster.Name = "cbcariBakiyeGoster";

      this.cbcariBakiyeGoster.Size = new global::System.Drawing.Size(159, 15);

      this.cbcariBakiyeGoster.TabIndex = 124;

      this.cbcariBakiyeGoster.Text = "Cari Bakiye Gösterme";

      this.trxGradientObject3.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject3.BorderColor = global::System.Drawing.Color.DimGray;

      this.trxGradientObject3.Checked = false;

      this.trxGradientObject3.CheckGroupNo = 0;

      this.trxGradientObject3.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject3.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject3.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject3.EndOffset = 0;

      this.trxGradientObject3.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject3.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject3.GradientEnabled = true;

      this.trxGradientObject3.Image = ((global::System.Drawing.Image) resources.GetObject("trxGradientObject3.Image"));

      this.trxGradientObject3.Location = new global::System.Drawing.Point(173, 223);

      this.trxGradientObject3.Name = "trxGradientObject3";

      this.trxGradientObject3.ProgressDefaultCaption = null;

      this.trxGradientObject3.ProgressShow = true;

      this.trxGradientObject3.RoundedCorner = true;

      this.trxGradientObject3.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject3.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject3.StartOffset = 0;

      this.trxGradientObject3.TabIndex = 114;

      this.trxGradientObject3.Text = "Kaydet";

      this.trxGradientObject3.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject3.TransparentImage = true;

      this.trxGradientObject3.WithPressedEffect = true;

      this.trxGradientObject3.Click += new global::System.EventHandler(this.btnKaydet_Click);

      this.chkgenelisk.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkgenelisk.Location = new global::System.Drawing.Point(3, 129);

      this.chkgenelisk.Name = "chkgenelisk";

      this.chkgenelisk.Size = new global::System.Drawing.Size(218, 15);

      this.chkgenelisk.TabIndex = 110;

      this.chkgenelisk.Text = "İskonto Değişikliğine İzin Verme Genel";

      this.cbUstuneEkle.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbUstuneEkle.Location = new global::System.Drawing.Point(3, 174);

      this.cbUstuneEkle.Name = "cbUstuneEkle";

      this.cbUstuneEkle.Size = new global::System.Drawing.Size(218, 15);

      this.cbUstuneEkle.TabIndex = 109;

      this.cbUstuneEkle.Text = "Ürün Tek Satır";

      this.cbKdvSifirla.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbKdvSifirla.Location = new global::System.Drawing.Point(3, 144);

      this.cbKdvSifirla.Name = "cbKdvSifirla";

      this.cbKdvSifirla.Size = new global::System.Drawing.Size(218, 15);

      this.cbKdvSifirla.TabIndex = 108;

      this.cbKdvSifirla.Text = "KDV Sıfırla Kapalı";

      this.cbKdvHaric.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbKdvHaric.Location = new global::System.Drawing.Point(3, 159);

      this.cbKdvHaric.Name = "cbKdvHaric";

      this.cbKdvHaric.Size = new global::System.Drawing.Size(218, 15);

      this.cbKdvHaric.TabIndex = 107;

      this.cbKdvHaric.Text = "KDV Hariç";

      this.chkiskontoDegistirme.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkiskontoDegistirme.Location = new global::System.Drawing.Point(3, 114);

      this.chkiskontoDegistirme.Name = "chkiskontoDegistirme";

      this.chkiskontoDegistirme.Size = new global::System.Drawing.Size(218, 15);

      this.chkiskontoDegistirme.TabIndex = 100;

      this.chkiskontoDegistirme.Text = "İskonto Değişikliğine İzin Verme Satır";

      this.chkFiyatDegistirme.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkFiyatDegistirme.Location = new global::System.Drawing.Point(3, 99);

      this.chkFiyatDegistirme.Name = "chkFiyatDegistirme";

      this.chkFiyatDegistirme.Size = new global::System.Drawing.Size(218, 15);

      this.chkFiyatDegistirme.TabIndex = 99;

      this.chkFiyatDegistirme.Text = "Fiyat Değişikliğine İzin Verme";

      this.chkping.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkping.Location = new global::System.Drawing.Point(3, 84);

      this.chkping.Name = "chkping";

      this.chkping.Size = new global::System.Drawing.Size(218, 15);

      this.chkping.TabIndex = 95;

      this.chkping.Text = "Ping Kullan";

      this.chkBagliEvrak.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkBagliEvrak.Location = new global::System.Drawing.Point(3, 69);

      this.chkBagliEvrak.Name = "chkBagliEvrak";

      this.chkBagliEvrak.Size = new global::System.Drawing.Size(218, 15);

      this.chkBagliEvrak.TabIndex = 91;

      this.chkBagliEvrak.Text = "Bağlı Evrak Getir / Getirme";

      this.cbdepo.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbdepo.Location = new global::System.Drawing.Point(86, 48);

      this.cbdepo.Name = "cbdepo";

      this.cbdepo.Size = new global::System.Drawing.Size(135, 18);

      this.cbdepo.TabIndex = 87;

      this.label29.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.label29.Location = new global::System.Drawing.Point(3, 44);

      this.label29.Name = "label29";

      this.label29.Size = new global::System.Drawing.Size(80, 12);

      this.label29.Text = "Depo";

      this.cbbankapos.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbbankapos.Location = new global::System.Drawing.Point(86, 26);

      this.cbbankapos.Name = "cbbankapos";

      this.cbbankapos.Size = new global::System.Drawing.Size(135, 18);

      this.cbbankapos.TabIndex = 83;

      this.cbkasa.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbkasa.Location = new global::System.Drawing.Point(86, 4);

      this.cbkasa.Name = "cbkasa";

      this.cbkasa.Size = new global::System.Drawing.Size(135, 18);

      this.cbkasa.TabIndex = 82;

      this.label27.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.label27.Location = new global::System.Drawing.Point(3, 24);

      this.label27.Name = "label27";

      this.label27.Size = new global::System.Drawing.Size(80, 12);

      this.label27.Text = "K.Kartı Banka";

      this.label28.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.label28.Location = new global::System.Drawing.Point(3, 4);

      this.label28.Name = "label28";

      this.label28.Size = new global::System.Drawing.Size(80, 12);

      this.label28.Text = "Tahsil Kasa";

      this.cbfismi.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbfismi.Location = new global::System.Drawing.Point(3, 204);

      this.cbfismi.Name = "cbfismi";

      this.cbfismi.Size = new global::System.Drawing.Size(218, 15);

      this.cbfismi.TabIndex = 119;

      this.cbfismi.Text = "Varsayılan Belge Fiş";

      this.chktamekranwinmobile.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chktamekranwinmobile.Location = new global::System.Drawing.Point(3, 189);

      this.chktamekranwinmobile.Name = "chktamekranwinmobile";

      this.chktamekranwinmobile.Size = new global::System.Drawing.Size(218, 15);

      this.chktamekranwinmobile.TabIndex = 118;

      this.chktamekranwinmobile.Text = "Tam Ekran Yap(Win Mobile)";
      
      this.cbstokacsin.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.cbstokacsin.Location = new global::System.Drawing.Point(3, 219);

      this.cbstokacsin.Name = "cbstokacsin";

      this.cbstokacsin.Size = new global::System.Drawing.Size(218, 15);

      this.cbstokacsin.TabIndex = 123;

      this.cbstokacsin.Text = "Stok Kartı Açmaya izin ver";

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.trxGradientObject4);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.trxGradientObject5);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.churunsor);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chdiger);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chetiket);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chtalep);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chsayim);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chtranskabul);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chtrans);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chgunluk);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chtasil);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chkabul);

      this.tabPage6.Controls.Add((global::System.Windows.Forms.Control) this.chsatis);

      this.tabPage6.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage6.Name = "tabPage6";

      this.tabPage6.Size = new global::System.Drawing.Size(232, 294);

      this.tabPage6.Text = "Yetki";

      this.trxGradientObject4.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject4.BorderColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject4.Checked = false;

      this.trxGradientObject4.CheckGroupNo = 0;

      this.trxGradientObject4.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject4.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject4.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject4.EndOffset = 0;

      this.trxGradientObject4.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject4.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject4.GradientEnabled = true;

      this.trxGradientObject4.Image = ((global::System.Drawing.Image) resources.GetObject("trxGradientObject4.Image"));

      this.trxGradientObject4.Location = new global::System.Drawing.Point(124, 222);

      this.trxGradientObject4.Name = "trxGradientObject4";

      this.trxGradientObject4.ProgressDefaultCaption = null;

      this.trxGradientObject4.ProgressShow = true;

      this.trxGradientObject4.RoundedCorner = true;

      this.trxGradientObject4.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject4.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject4.StartOffset = 0;

      this.trxGradientObject4.TabIndex = 283;

      this.trxGradientObject4.Text = "Kaydet";

      this.trxGradientObject4.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject4.TransparentImage = true;

      this.trxGradientObject4.WithPressedEffect = true;

      this.trxGradientObject4.Click += new global::System.EventHandler(this.trxGradientObject4_Click);

      this.trxGradientObject5.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject5.BorderColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject5.Checked = false;

      this.trxGradientObject5.CheckGroupNo = 0;

      this.trxGradientObject5.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject5.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject5.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject5.EndOffset = 0;

      this.trxGradientObject5.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject5.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject5.GradientEnabled = true;

      this.trxGradientObject5.Image = ((global::System.Drawing.Image) resources.GetObject("trxGradientObject5.Image"));

      this.trxGradientObject5.Location = new global::System.Drawing.Point(178, 222);

      this.trxGradientObject5.Name = "trxGradientObject5";

      this.trxGradientObject5.ProgressDefaultCaption = null;

      this.trxGradientObject5.ProgressShow = true;

      this.trxGradientObject5.RoundedCorner = true;

      this.trxGradientObject5.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject5.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject5.StartOffset = 0;

      this.trxGradientObject5.TabIndex = 282;

      this.trxGradientObject5.Text = "Kapat";

      this.trxGradientObject5.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject5.TransparentImage = true;

      this.trxGradientObject5.WithPressedEffect = true;

      this.trxGradientObject5.Click += new global::System.EventHandler(this.btnGeri5_Click);

      this.churunsor.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.churunsor.Location = new global::System.Drawing.Point(3, 142);

      this.churunsor.Name = "churunsor";

      this.churunsor.Size = new global::System.Drawing.Size(118, 20);

      this.churunsor.TabIndex = 10;

      this.churunsor.Text = "Ürün Sorgulama";

      this.chdiger.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chdiger.Location = new global::System.Drawing.Point(109, 116);

      this.chdiger.Name = "chdiger";

      this.chdiger.Size = new global::System.Drawing.Size(117, 20);

      this.chdiger.TabIndex = 9;

      this.chdiger.Text = "Diğer";

      this.chetiket.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chetiket.Location = new global::System.Drawing.Point(3, 116);

      this.chetiket.Name = "chetiket";

      this.chetiket.Size = new global::System.Drawing.Size(100, 20);

      this.chetiket.TabIndex = 8;

      this.chetiket.Text = "Etiket";

      this.chtalep.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chtalep.Location = new global::System.Drawing.Point(109, 90);

      this.chtalep.Name = "chtalep";

      this.chtalep.Size = new global::System.Drawing.Size(117, 20);

      this.chtalep.TabIndex = 7;

      this.chtalep.Text = "Talep";

      this.chsayim.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chsayim.Location = new global::System.Drawing.Point(3, 90);

      this.chsayim.Name = "chsayim";

      this.chsayim.Size = new global::System.Drawing.Size(100, 20);

      this.chsayim.TabIndex = 6;

      this.chsayim.Text = "Sayım";

      this.chtranskabul.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chtranskabul.Location = new global::System.Drawing.Point(109, 64);

      this.chtranskabul.Name = "chtranskabul";

      this.chtranskabul.Size = new global::System.Drawing.Size(117, 20);

      this.chtranskabul.TabIndex = 5;

      this.chtranskabul.Text = "Transsfer Kabul";

      this.chtrans.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chtrans.Location = new global::System.Drawing.Point(3, 64);

      this.chtrans.Name = "chtrans";

      this.chtrans.Size = new global::System.Drawing.Size(100, 20);

      this.chtrans.TabIndex = 4;

      this.chtrans.Text = "Transfer";

      this.chgunluk.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chgunluk.Location = new global::System.Drawing.Point(109, 38);

      this.chgunluk.Name = "chgunluk";

      this.chgunluk.Size = new global::System.Drawing.Size(100, 20);

      this.chgunluk.TabIndex = 3;

      this.chgunluk.Text = "Günlük İşlem";

      this.chtasil.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chtasil.Location = new global::System.Drawing.Point(3, 38);

      this.chtasil.Name = "chtasil";

      this.chtasil.Size = new global::System.Drawing.Size(100, 20);

      this.chtasil.TabIndex = 2;

      this.chtasil.Text = "Tahsilat";

      this.chkabul.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chkabul.Location = new global::System.Drawing.Point(109, 12);

      this.chkabul.Name = "chkabul";

      this.chkabul.Size = new global::System.Drawing.Size(100, 20);

      this.chkabul.TabIndex = 1;

      this.chkabul.Text = "Mal Kabul";

      this.chsatis.Font = new global::System.Drawing.Font("Tahoma", 7f, global::System.Drawing.FontStyle.Regular);

      this.chsatis.Location = new global::System.Drawing.Point(3, 12);

      this.chsatis.Name = "chsatis";

      this.chsatis.Size = new global::System.Drawing.Size(100, 20);

      this.chsatis.TabIndex = 0;

      this.chsatis.Text = "Satış";
     
      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.trxGradientObject7);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.trxGradientObject6);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.edtftpip);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.label9);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.label30);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.edtftppass);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.label31);

      this.tabPage7.Controls.Add((global::System.Windows.Forms.Control)this.edtftpuser);

      this.tabPage7.Location = new global::System.Drawing.Point(4, 22);

      this.tabPage7.Name = "tabPage7";

      this.tabPage7.Size = new global::System.Drawing.Size(232, 294);

      this.tabPage7.Text = "YaziciFtp";

      this.trxGradientObject7.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject7.BorderColor = global::System.Drawing.Color.Gray;

      this.trxGradientObject7.Checked = false;

      this.trxGradientObject7.CheckGroupNo = 0;

      this.trxGradientObject7.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject7.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject7.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject7.EndOffset = 0;

      this.trxGradientObject7.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject7.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject7.GradientEnabled = true;

      this.trxGradientObject7.Image = ((global::System.Drawing.Image)resources.GetObject("trxGradientObject7.Image"));

      this.trxGradientObject7.Location = new global::System.Drawing.Point(3, 261);

      this.trxGradientObject7.Name = "trxGradientObject7";

      this.trxGradientObject7.ProgressDefaultCaption = null;

      this.trxGradientObject7.ProgressShow = true;

      this.trxGradientObject7.RoundedCorner = true;

      this.trxGradientObject7.Size = new global::System.Drawing.Size(46, 21);

      this.trxGradientObject7.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject7.StartOffset = 0;

      this.trxGradientObject7.TabIndex = 124;

      this.trxGradientObject7.Text = null;

      this.trxGradientObject7.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject7.TransparentImage = true;

      this.trxGradientObject7.WithPressedEffect = true;

      this.trxGradientObject7.Click += new global::System.EventHandler(this.pcKlavye_Click_1);

      this.trxGradientObject6.BackColor = global::System.Drawing.SystemColors.ActiveBorder;

      this.trxGradientObject6.BorderColor = global::System.Drawing.Color.DimGray;

      this.trxGradientObject6.Checked = false;

      this.trxGradientObject6.CheckGroupNo = 0;

      this.trxGradientObject6.ControlType = global::PrireRio.trxGradientObject.ObjControlType.ccNormal;

      this.trxGradientObject6.DialogResult = global::System.Windows.Forms.DialogResult.None;

      this.trxGradientObject6.EndColor = global::System.Drawing.Color.WhiteSmoke;

      this.trxGradientObject6.EndOffset = 0;

      this.trxGradientObject6.FillDirectionVertical = global::PrireRio.GradientFill.FillDirection.BottomRight_TopLeft;

      this.trxGradientObject6.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.trxGradientObject6.GradientEnabled = true;

      this.trxGradientObject6.Image = ((global::System.Drawing.Image)resources.GetObject("trxGradientObject6.Image"));

      this.trxGradientObject6.Location = new global::System.Drawing.Point(173, 216);

      this.trxGradientObject6.Name = "trxGradientObject6";

      this.trxGradientObject6.ProgressDefaultCaption = null;

      this.trxGradientObject6.ProgressShow = true;

      this.trxGradientObject6.RoundedCorner = true;

      this.trxGradientObject6.Size = new global::System.Drawing.Size(48, 66);

      this.trxGradientObject6.StartColor = global::System.Drawing.Color.Gainsboro;

      this.trxGradientObject6.StartOffset = 0;

      this.trxGradientObject6.TabIndex = 115;

      this.trxGradientObject6.Text = "Kaydet";

      this.trxGradientObject6.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;

      this.trxGradientObject6.TransparentImage = true;

      this.trxGradientObject6.WithPressedEffect = true;

      this.trxGradientObject6.Click += new global::System.EventHandler(this.trxGradientObject6_Click);

      this.edtftpip.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtftpip.Location = new global::System.Drawing.Point(86, 18);

      this.edtftpip.Name = "edtftpip";

      this.edtftpip.Size = new global::System.Drawing.Size(135, 19);

      this.edtftpip.TabIndex = 48;

      this.edtftpip.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label9.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label9.Location = new global::System.Drawing.Point(3, 18);

      this.label9.Name = "label9";

      this.label9.Size = new global::System.Drawing.Size(88, 15);

      this.label9.Text = "Ftp Ip";

      this.label30.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label30.Location = new global::System.Drawing.Point(3, 60);

      this.label30.Name = "label30";

      this.label30.Size = new global::System.Drawing.Size(80, 20);

      this.label30.Text = "Ftp Şifre";

      this.edtftppass.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtftppass.Location = new global::System.Drawing.Point(86, 60);

      this.edtftppass.Name = "edtftppass";

      this.edtftppass.PasswordChar = '*';

      this.edtftppass.Size = new global::System.Drawing.Size(135, 19);

      this.edtftppass.TabIndex = 47;

      this.edtftppass.Tag = "A";

      this.edtftppass.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.label31.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.label31.Location = new global::System.Drawing.Point(3, 39);

      this.label31.Name = "label31";

      this.label31.Size = new global::System.Drawing.Size(80, 19);

      this.label31.Text = "Ftp Kullanıcı";

      this.edtftpuser.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.edtftpuser.Location = new global::System.Drawing.Point(86, 39);

      this.edtftpuser.Name = "edtftpuser";

      this.edtftpuser.Size = new global::System.Drawing.Size(135, 19);

      this.edtftpuser.TabIndex = 46;

      this.edtftpuser.Tag = "A";

      this.edtftpuser.GotFocus += new global::System.EventHandler(this.edtCihazId_GotFocus);

      this.checkBox8.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox8.Location = new global::System.Drawing.Point(3, 90);

      this.checkBox8.Name = "checkBox8";

      this.checkBox8.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox8.TabIndex = 6;

      this.checkBox8.Text = "Sayım";

      this.checkBox9.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox9.Location = new global::System.Drawing.Point(109, 90);

      this.checkBox9.Name = "checkBox9";

      this.checkBox9.Size = new global::System.Drawing.Size(117, 20);

      this.checkBox9.TabIndex = 7;

      this.checkBox9.Text = "Talep";

      this.checkBox10.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox10.Location = new global::System.Drawing.Point(109, 64);

      this.checkBox10.Name = "checkBox10";

      this.checkBox10.Size = new global::System.Drawing.Size(117, 20);

      this.checkBox10.TabIndex = 5;

      this.checkBox10.Text = "Transsfer Kabul";

      this.checkBox11.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox11.Location = new global::System.Drawing.Point(3, 64);

      this.checkBox11.Name = "checkBox11";

      this.checkBox11.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox11.TabIndex = 4;

      this.checkBox11.Text = "Transfer";

      this.checkBox12.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox12.Location = new global::System.Drawing.Point(109, 38);

      this.checkBox12.Name = "checkBox12";

      this.checkBox12.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox12.TabIndex = 3;

      this.checkBox12.Text = "Günlük İşlem";

      this.checkBox13.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox13.Location = new global::System.Drawing.Point(3, 38);

      this.checkBox13.Name = "checkBox13";

      this.checkBox13.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox13.TabIndex = 2;

      this.checkBox13.Text = "Tahsilat";

      this.checkBox14.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox14.Location = new global::System.Drawing.Point(109, 12);

      this.checkBox14.Name = "checkBox14";

      this.checkBox14.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox14.TabIndex = 1;

      this.checkBox14.Text = "Mal Kabul";

      this.checkBox15.Font = new global::System.Drawing.Font("Tahoma", 8f, global::System.Drawing.FontStyle.Regular);

      this.checkBox15.Location = new global::System.Drawing.Point(3, 12);

      this.checkBox15.Name = "checkBox15";

      this.checkBox15.Size = new global::System.Drawing.Size(100, 20);

      this.checkBox15.TabIndex = 0;

      this.checkBox15.Text = "Satış";

      this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);

      this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;

      this.AutoScroll = true;

      this.BackColor = global::System.Drawing.Color.DarkGray;

      this.ClientSize = new global::System.Drawing.Size(240, 320);

      this.ControlBox = false;

      this.Controls.Add((global::System.Windows.Forms.Control) this.tabControl1);

      this.ForeColor = global::System.Drawing.SystemColors.ActiveCaptionText;

      this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;

      this.Name = "frmBaglantiAyarlari";

      this.Tag = "1";

      this.Text = "Form1";

      this.Activated += new global::System.EventHandler(this.frmBaglantiAyarlari_Activated);

      this.panel1.ResumeLayout(false);

      this.tabControl1.ResumeLayout(false);

      this.Ayarlar.ResumeLayout(false);

      this.tabPage2.ResumeLayout(false);

      this.tabControl2.ResumeLayout(false);

      this.tabPage1.ResumeLayout(false);

      this.tabPage4.ResumeLayout(false);

      this.tabPage3.ResumeLayout(false);

      this.tabPage5.ResumeLayout(false);

      this.tabPage6.ResumeLayout(false);

      this.tabPage7.ResumeLayout(false);

      this.ResumeLayout(false);
    }

		/// <summary>
		/// Only builds the controls; nothing is read from disk or the database until Init is
		/// called.
		/// </summary>
		public frmBaglantiAyarlari()
		{
			InitializeComponent();
		}
	
	
	
	
		public void Init()
		{
			// Loads SYSTEM.XML into SrvLib properties first, so the property reads below see the
			// stored values.
			SrvLib.GetSystemIni();
			// Opens the database before ComboDoldur_ queries the COMPANY table a few lines later.
			SrvLib.Connectdb();		
			FisNolariOku();
			edtServer.Text=SrvLib.ServerName;
		    edtVeritabani.Text=SrvLib.DatabaseName;
			edtSqlPass.Text=SrvLib.Sqlpass;
			edtSqlUser.Text=SrvLib.Sqluser; 
			edtCihazId.Text=SrvLib.Deviceid;
		    edtTSifre.Text =SrvLib.XmlDegerAl("SYSTEM.XML", "TSIFRE","");
            edtissurl.Text = SrvLib.XmlDegerAl("SYSTEM.XML", "ISSURL", "");
            edtftpip.Text = SrvLib.ftpip;
            edtftppass.Text = SrvLib.ftppass;
            edtftpuser.Text = SrvLib.ftpuser;
			// Company combo shows COMPANYNO and carries COMPANYID as its value; the stored
			// Companyid is then selected by value.
			SrvLib.ComboDoldur_(this.cbSirket,"SELECT COMPANYID, COMPANYNO FROM COMPANY WHERE COMPANYTYPE = 1","COMPANYNO","COMPANYID");
			cbSirket.SelectedValue = SrvLib.Companyid;
			
			// Runs after every text box and combo is filled, so scaling applies to the loaded
			// form.
			SrvLib.ScaleControl(this);
			// Makes the terminal reference box the default target of the on-screen keyboard until
			// another tracked box gets focus.
			SrvLib.ActiveControl = edtCihazId;
			if(SrvLib.GetRota == "Checked")
				chkRota.CheckState = CheckState.Checked;
			else
				chkRota.CheckState = CheckState.Unchecked;

            // Each flag here is only ever set to true; a missing key (default "") or any other
            // text leaves the box at its designer state of unchecked. Setting cbiss this way
            // raises cbiss_CheckStateChanged, which shows the URL box. When ISS is not "Checked"
            // no change event fires, and edtissurl keeps its designer visibility.
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "FIYATDEGISTIRME", "") == "Checked")
                chkFiyatDegistirme.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "SATIRISKONTODEGISTIRME", "") == "Checked")
                chkiskontoDegistirme.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "GENELISKONTODEGISTIRME", "") == "Checked")
                chkgenelisk.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "KDVSIFIR", "") == "Checked")
                cbKdvSifirla.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "KDVHARIC", "") == "Checked")
                cbKdvHaric.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "ISS", "") == "Checked")
                cbiss.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "URUNTEKSATIR", "") == "Checked")
                cbUstuneEkle.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "TAMEKRANWINMOBILE", "") == "Checked")
                chktamekranwinmobile.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "FISMI", "") == "Checked")
                cbfismi.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "PING", "") == "Checked")
                chkping.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "STOKAC", "") == "Checked")
                cbstokacsin.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "CARIBAKIYEGOSTER", "") == "Checked")
                cbcariBakiyeGoster.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "EVRAKALARDAHAREKETOLUSTURMA", "") == "Checked")
                cbnoevrakhareket.Checked = true;
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "ONLINECALIS", "") == "Checked")
                cbnonlineCalis.Checked = true;
            // This flag comes from a SrvLib property rather than a direct XmlDegerAl read, unlike
            // the flags above.
            if (SrvLib.BagliEvrak == "Checked")
                chkBagliEvrak.Checked = true;
		}
		
		/// <summary>
		/// Opens the on-screen keys for whichever text box edtCihazId_GotFocus last recorded in
		/// SrvLib.ActiveControl.
		/// </summary>
		private void pcKlavye_Click_1(object sender, System.EventArgs e)
		{
			SrvLib.SetTusTakimi(this, SrvLib.ActiveControl,true, 0, 0);
		}
		
		/// <summary>
		/// Main save: writes connection, company and flag keys to SYSTEM.XML, then reloads SrvLib
		/// and closes the global connection.
		/// </summary>
		private void btnKaydet_Click(object sender, System.EventArgs e)
		{
			try
			{
                // With no company selected, the method returns before writing anything and before
                // DialogResult is set, so the form stays open.
                if (cbSirket.SelectedValue == null)
                {
                    SrvLib.MsgUyar("Şirket ve Dönem Boş Geçilemez..");
                    return;
                }

				SrvLib.XmlDegerYaz("SYSTEM.XML","SERVERNAME",edtServer.Text);
				SrvLib.XmlDegerYaz("SYSTEM.XML","DATABASE",edtVeritabani.Text);
				SrvLib.XmlDegerYaz("SYSTEM.XML","SQLUSERNAME",edtSqlUser.Text);
				SrvLib.XmlDegerYaz("SYSTEM.XML","SQLUSERPASS",edtSqlPass.Text);				
				SrvLib.XmlDegerYaz("SYSTEM.XML","TERMINALNO",edtCihazId.Text);
				SrvLib.XmlDegerYaz("SYSTEM.XML","COMPANYID",cbSirket.SelectedValue.ToString());
				// CheckState.ToString() yields "Checked", "Unchecked" or "Indeterminate"; Init and
				// GetRota-style reads treat only "Checked" as on.
				SrvLib.XmlDegerYaz("SYSTEM.XML","ROTAKULLAN",chkRota.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "FIYATDEGISTIRME", chkFiyatDegistirme.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "SATIRISKONTODEGISTIRME", chkiskontoDegistirme.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "GENELISKONTODEGISTIRME", chkgenelisk.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "KDVSIFIR", cbKdvSifirla.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "KDVHARIC", cbKdvHaric.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "URUNTEKSATIR", cbUstuneEkle.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "TSIFRE", edtTSifre.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "ISS", cbiss.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "ISSURL", edtissurl.Text.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "TAMEKRANWINMOBILE", chktamekranwinmobile.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "FISMI", cbfismi.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "STOKAC", cbstokacsin.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "CARIBAKIYEGOSTER", cbcariBakiyeGoster.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "EVRAKALARDAHAREKETOLUSTURMA", cbnoevrakhareket.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "ONLINECALIS", cbnonlineCalis.CheckState.ToString());   
                
                // An empty combo selection (SelectedIndex -1) is stored as "0". The defaults tab
                // only preselects stored ids above zero, so "0" means no default.
                if (cbkasa.SelectedIndex != -1)
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VKASA", cbkasa.SelectedValue.ToString());
                else
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VKASA", "0");

                if (cbbankapos.SelectedIndex != -1)
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VBANKA", cbbankapos.SelectedValue.ToString());
                else
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VBANKA", "0");

                if (cbdepo.SelectedIndex != -1)
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VDEPO", cbdepo.SelectedValue.ToString());
                else
                    SrvLib.XmlDegerYaz("SYSTEM.XML", "VDEPO", "0");

				SrvLib.XmlDegerYaz("SYSTEM.XML","BAGLIEVRAKGETIR",chkBagliEvrak.CheckState.ToString());
                SrvLib.XmlDegerYaz("SYSTEM.XML", "PING", chkping.CheckState.ToString());

				// Reloads SrvLib from the file just written, so the rest of the program sees the
				// new values and not the ones SetServerInfo may have pushed in.
				SrvLib.GetSystemIni();
				SrvLib.dbGlobal.Close();

			}
			catch(Exception ex)
			{
				// Errors are only reported. DialogResult is set after the catch, so the form still
				// closes with OK after a failed write.
				SrvLib.MsgUyar("Hata Oluştu : " + ex.Message );
			}

			this.DialogResult = DialogResult.OK;
		}
	
		/// <summary>
		/// Reloading from SYSTEM.XML discards connection values that cbSirket_GotFocus copied into
		/// SrvLib, so cancelling leaves SrvLib as stored on disk.
		/// </summary>
		private void btnGeri5_Click(object sender, System.EventArgs e)
		{
			SrvLib.GetSystemIni();
			this.DialogResult = DialogResult.Cancel;
		}
	
		/// <summary>
		/// Pushes the typed, unsaved connection fields into SrvLib so the company list can be
		/// fetched from the server being entered. Companyid changes only when a company is
		/// selected, and StrToInt converts its value text.
		/// </summary>
		private void SetServerInfo()
		{
			SrvLib.ServerName = edtServer.Text;
			SrvLib.DatabaseName = edtVeritabani.Text;
			SrvLib.Sqlpass = edtSqlPass.Text;	
			SrvLib.Sqluser = edtSqlUser.Text;
			if(cbSirket.SelectedValue != null)
			{
				SrvLib.Companyid = SrvLib.StrToInt(cbSirket.SelectedValue.ToString());
			}
			SrvLib.Deviceid=edtCihazId.Text;	
		}

		/// <summary>
		/// Each time the company combo gains focus, the list is refilled from the connection
		/// details currently typed.
		/// </summary>
		private void cbSirket_GotFocus(object sender, System.EventArgs e)
		{
			try{
			SetServerInfo();
				// An existing global connection is closed and a missing one is created.
				// SetServerInfo has just changed the connection fields, so the old connection does
				// not match them.
				if(SrvLib.dbGlobal!=null){
					SrvLib.dbGlobal.Close();
				}
				else{
					SrvLib.Connectdb();
				}
				
				SrvLib.ComboDoldur_(this.cbSirket,"SELECT COMPANYID, COMPANYNO FROM COMPANY WHERE COMPANYTYPE = 1","COMPANYNO","COMPANYID");

			}
			catch(Exception ex){
				// Connection or query failures only show the message; the combo keeps its previous
				// items.
				MessageBox.Show( ex.Message );
			}
		}

		/// <summary>
		/// Opens the synchronisation dialog modally with the same SrvLib instance, so it works on
		/// this form's connection and settings.
		/// </summary>
		private void btnKonfigrasyon_Click(object sender, System.EventArgs e)
		{
			try{
					using(frmSenkronizasyon dg = new frmSenkronizasyon())
					{
						dg.SrvLib = SrvLib;
						dg.ShowDialog();
						dg.Dispose();
                        // Runs after the modal dialog returns, once its work is finished.
                        SrvLib.HafizaTemizle();
					}
			}
			catch( Exception f )
			{
				MessageBox.Show( f.Message );
			}
		}
	
		

		/// <summary>
		/// Shared GotFocus handler that records the focused box as the keyboard target. The cast
		/// means it may only be wired to TextBox controls, or it throws InvalidCastException.
		/// </summary>
		private void edtCihazId_GotFocus(object sender, System.EventArgs e)
		{
			SrvLib.ActiveControl = (System.Windows.Forms.TextBox)sender;
		}

		/// <summary>
		/// Each text box is written under the same key that FisNolariOku reads, so a new document
		/// type must be added to both methods. Values are stored as typed, with no numeric check.
		/// </summary>
		private void FisNolariKaydet()
		{
				SrvLib.XmlDegerYaz("Fisno.xml","101",edtfisno.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","101-1",edtgrfisno.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","102",edtirsaliye.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","103",edtsiparis.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","104",edtiade.Text.ToString());
				SrvLib.XmlDegerYaz("FisNo.xml","406",edttahsil.Text.ToString());				
				SrvLib.XmlDegerYaz("Fisno.xml","605",edtkkarti.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","602",edthavale.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","503",edtcek.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","511",edtsenet.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","304",edtsevk.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","303",edtCikisFisi.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","302",edtgirisfisi.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","201",edtafis.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","202",edtairsaliye.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","203",edtasiparis.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","204",edtaiade.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","101SERI",edtfatseri.Text.ToString());
				SrvLib.XmlDegerYaz("Fisno.xml","102SERI",edtirsseri.Text.ToString());

				// The barcode start value goes to a separate file, BARKODCHK.xml, not Fisno.xml.
				SrvLib.XmlDegerYaz("BARKODCHK.xml","SONBARKOD",edtbarkodbaslangic.Text.ToString());

				// Runs only if every write above succeeded, because this method has no exception
				// handling of its own.
				SrvLib.ShowMesaj(this, "Kayıt İşlemi Tamamlandı", Color.Green, true);
		}

		/// <summary>
		/// A missing key returns "". That replaces the designer sample text ("12345678", "A") with
		/// an empty box.
		/// </summary>
		private void FisNolariOku()
		{
			edtfisno.Text =SrvLib.XmlDegerAl("Fisno.xml", "101", "");
			edtgrfisno.Text =SrvLib.XmlDegerAl("Fisno.xml", "101-1","");			
			edttahsil.Text=SrvLib.XmlDegerAl("FisNo.xml", "406", "");				
			edtkkarti.Text=SrvLib.XmlDegerAl("Fisno.xml", "605", "");
			edthavale.Text=SrvLib.XmlDegerAl("Fisno.xml", "602", "");
			edtcek.Text=SrvLib.XmlDegerAl("Fisno.xml", "503", "");
			edtsenet.Text=SrvLib.XmlDegerAl("Fisno.xml", "511", "");
			edtiade.Text=SrvLib.XmlDegerAl("Fisno.xml", "104", "");
			edtirsaliye.Text=SrvLib.XmlDegerAl("Fisno.xml", "102", "");
			edtsiparis.Text=SrvLib.XmlDegerAl("Fisno.xml", "103", "");
			edtsevk.Text=SrvLib.XmlDegerAl("Fisno.xml", "304", "");
			edtCikisFisi.Text=SrvLib.XmlDegerAl("Fisno.xml", "303", "");
			edtgirisfisi.Text=SrvLib.XmlDegerAl("Fisno.xml", "302", "");
			edtaiade.Text=SrvLib.XmlDegerAl("Fisno.xml", "204", "");
			edtairsaliye.Text=SrvLib.XmlDegerAl("Fisno.xml", "202", "");
			edtasiparis.Text=SrvLib.XmlDegerAl("Fisno.xml", "203", "");
			edtafis.Text=SrvLib.XmlDegerAl("Fisno.xml", "201", "");
			edtbarkodbaslangic.Text = SrvLib.XmlDegerAl("BARKODCHK.xml", "SONBARKOD", "");
			edtfatseri.Text= SrvLib.XmlDegerAl("Fisno.xml", "101SERI", "");
			edtirsseri.Text= SrvLib.XmlDegerAl("Fisno.xml", "102SERI", "");
			
		}
		/// <summary>
		/// Saves only the document numbers and barcode start; it neither touches SYSTEM.XML nor
		/// closes the form.
		/// </summary>
		private void trxGradientObject1_Click(object sender, System.EventArgs e)
		{
			FisNolariKaydet();
		}

		private void klavye_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Index 2 is the defaults tab and index 3 the permissions tab, following the Controls.Add
		/// order in InitializeComponent.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{ 
			if(cbSirket.SelectedIndex != -1 && tabControl1.SelectedIndex == 2)
			{
				// The selected id is turned into an integer and back into text before it is placed
				// in the queries. For example, a value of 5 yields "5", and text StrToInt cannot
				// parse yields whatever number StrToInt returns.
				string sirketId = SrvLib.StrToInt(cbSirket.SelectedValue.ToString()).ToString();
				// Cash, bank and depot combos are refilled every time this tab is selected,
				// filtered by the company chosen on the first tab.
				SrvLib.CeComboDoldur(cbkasa,"SELECT CASHID,CASHNAME FROM CASH WHERE COMPANYID=" + sirketId,"CASHNAME","CASHID");
				SrvLib.CeComboDoldur(cbbankapos,"SELECT BANKID,BANKNAME FROM BANK WHERE BILLTYPE=1410 AND COMPANYID=" + sirketId,"BANKNAME","BANKID");
				SrvLib.CeComboDoldur(cbdepo,"SELECT DEPOTID,DEPOTNAME FROM DEPOT WHERE COMPANYID=" + sirketId,"DEPOTNAME","DEPOTID");
				try
				{
					// Stored ids are applied only when the list has rows and the id is above zero.
					// Errors from assigning SelectedValue are swallowed so the tab still opens.
					if(cbkasa.Items.Count > 0 && SrvLib.Vcashid > 0)
						cbkasa.SelectedValue = SrvLib.Vcashid;

					if(cbbankapos.Items.Count > 0 && SrvLib.Vbankidpos > 0)
						cbbankapos.SelectedValue = SrvLib.Vbankidpos;

					if(cbdepo.Items.Count > 0 && SrvLib.Vdepotid > 0)
						cbdepo.SelectedValue = SrvLib.Vdepotid;
				}
				catch{}  
			}
			if(tabControl1.SelectedIndex == 3)
			{
				// Permission keys are a prefix plus the current UserId; with UserId 7 the sales
				// flag is read from "SATIS7", so each user has its own flags in ACCES.XML.
				chsatis.Checked	    = SrvLib.XmlDegerAl("ACCES.XML","SATIS" + SrvLib.UserId.ToString(),"") == "Checked";	
				chkabul.Checked     = SrvLib.XmlDegerAl("ACCES.XML","KABUL" + SrvLib.UserId.ToString(),"") == "Checked";	
				chtasil.Checked     = SrvLib.XmlDegerAl("ACCES.XML","TAHSILAT" + SrvLib.UserId.ToString(),"") == "Checked";	
				chgunluk.Checked    = SrvLib.XmlDegerAl("ACCES.XML","GUNISLEM" + SrvLib.UserId.ToString(),"") == "Checked";	
				chtrans.Checked     = SrvLib.XmlDegerAl("ACCES.XML","TRANS" + SrvLib.UserId.ToString(),"") == "Checked";	
				chtranskabul.Checked = SrvLib.XmlDegerAl("ACCES.XML","TRANSKABUL" + SrvLib.UserId.ToString(),"") == "Checked";	
				chsayim.Checked     = SrvLib.XmlDegerAl("ACCES.XML","SAYIM" + SrvLib.UserId.ToString(),"") == "Checked";	
				chtalep.Checked     = SrvLib.XmlDegerAl("ACCES.XML","TALEP" + SrvLib.UserId.ToString(),"") == "Checked";	
				chetiket.Checked    = SrvLib.XmlDegerAl("ACCES.XML","ETIKET" + SrvLib.UserId.ToString(),"") == "Checked";	
				churunsor.Checked   = SrvLib.XmlDegerAl("ACCES.XML","URUNSOR" + SrvLib.UserId.ToString(),"") == "Checked";	
			}
		}

		/// <summary>
		/// Clicking empty space on the settings panel jumps to the defaults tab, which fires the
		/// tab handler and loads its combos.
		/// </summary>
		private void panel1_Click(object sender, EventArgs e)
		{
			tabControl1.SelectedIndex = 2;
		}

        /// <summary>
        /// The IIS URL box is shown only while IIS use is ticked.
        /// </summary>
        private void cbiss_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbiss.CheckState == CheckState.Checked)
            {
                edtissurl.Visible = true;
            }
            else
            {
                edtissurl.Visible = false;
            }
        }

        /// <summary>
        /// When full-screen mode is stored as "Checked", each activation releases and reapplies
        /// StartLock's lockdown, keyed by this form's Text; failures are ignored.
        /// </summary>
        private void frmBaglantiAyarlari_Activated(object sender, EventArgs e)
        {
            if (SrvLib.TamEkranWinMobile == "Checked")
            {
                try
                {
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Writes the permission flags under the same prefix-plus-UserId keys the tab handler
        /// reads. It shows no message and does not close the form.
        /// </summary>
        private void trxGradientObject4_Click(object sender, EventArgs e)
        {
            SrvLib.XmlDegerYaz("ACCES.XML", "SATIS" + SrvLib.UserId.ToString(), chsatis.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "KABUL" + SrvLib.UserId.ToString(), chkabul.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "TAHSILAT" + SrvLib.UserId.ToString(), chtasil.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "GUNISLEM" + SrvLib.UserId.ToString(), chgunluk.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "TRANS" + SrvLib.UserId.ToString(), chtrans.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "TRANSKABUL" + SrvLib.UserId.ToString(), chtranskabul.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "SAYIM" + SrvLib.UserId.ToString(), chsayim.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "TALEP" + SrvLib.UserId.ToString(), chtalep.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "ETIKET" + SrvLib.UserId.ToString(), chetiket.CheckState.ToString());
            SrvLib.XmlDegerYaz("ACCES.XML", "URUNSOR" + SrvLib.UserId.ToString(), churunsor.CheckState.ToString());
        }

        /// <summary>
        /// Toggles the hidden browser used to test the IIS URL. When hidden, it navigates, and
        /// webBrowser1_DocumentCompleted makes it visible only after a page loads. When visible, it
        /// hides it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
           if(!webBrowser1.Visible)
           {
            try
            {
                // Text that is not a valid absolute URI throws here and is reported by the catch
                // below, so nothing is navigated.
                Uri Address = new Uri(edtissurl.Text.ToString());
                webBrowser1.Navigate(Address);
            }
            catch (Exception ex)
            {
                SrvLib.MsgUyar("Hata Oluştu : " + ex.Message);
            }
           }
            else
            webBrowser1.Visible = false;
        }

        /// <summary>
        /// Becoming visible after loading is what lets button1_Click detect the second press and
        /// hide the browser.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            webBrowser1.Visible = true;
        }

        /// <summary>
        /// Saves only the three FTP keys to SYSTEM.XML and closes. Closing a modal form this way
        /// returns DialogResult.Cancel. No GetSystemIni call follows, so SrvLib.ftpip and related
        /// fields keep their earlier values until something reloads them.
        /// </summary>
        private void trxGradientObject6_Click(object sender, EventArgs e)
        {
            SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPIP", edtftpip.Text);
            SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPKULLANICI", edtftpuser.Text);
            SrvLib.XmlDegerYaz("SYSTEM.XML", "FTPSIFRE", edtftppass.Text);
            this.Close();
        }
    }
}
