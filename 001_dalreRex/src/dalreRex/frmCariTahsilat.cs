/*
 * Records a collection against a customer account as a cash receipt, a bank receipt (card or
 * transfer) or a cheque or note receipt, and can also reprint an existing one. Each type button on
 * the entry panel sets Root and MasterTableName, loads empty header and "ITEM" tables to get their
 * columns, calls YeniFiseBasla for fresh working rows, then shows one of three input panels. The
 * account lookup buttons run SetAct, which sets ActId. The shared save handler fills drBaslik and
 * drDetay from the shown panel, inserts both inside one transaction, prints if asked, and starts a
 * new receipt. A type handler must run before Edit or a save, because the working rows and tables
 * only exist after one.
 */
namespace dalreRex
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using PrireRio;

    public class frmCariTahsilat : Form
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private Panel panel1;
        private Label lblCaption;
        private Panel pnlGiris;
        private trxGradientObject btnGeri;
        private Panel panel2;
        private Panel panel3;
        private trxGradientObject btnGeri1;
        private trxGradientObject trxImageButton2;
        private trxGradientObject trxImageButton4;
        private Label lblIslemBilgisi;
        private Label lblKrediHavale;
        private Label label1;
        private ComboBox cbKasa;
        private Label label8;
        private ComboBox cbEvrakTuru;
        private trxGradientObject btnCariNoAra;
        private trxGradientObject btnCariAdiAra;
        private Label label5;
        private Label label6;
        private Label label7;
        private trxGradientObject btnNakitKaydet;
        private Panel panBankalar;
        private Label lblTaksit;
        private NumericUpDown numTaksit;
        private Label label2;
        private trxGradientObject btnKrediKaydet;
        private trxGradientObject btnCariNoAra2;
        private trxGradientObject btnCariAdiAra2;
        private Label label9;
        private Label label10;
        private Label labelCekSenet;
        private trxGradientObject btnCariNoAra3;
        private trxGradientObject btnCariAdiAra3;
        private Label label13;
        private Label label14;
        private Label label16;
        private TextBox edVadeGun;
        private ComboBox cbKasaCek;
        private Label label15;
        private ComboBox cbDoviz;
        private Label label17;
        private TextBox edBankCekNo;
        private Label lblCSBankaNo;
        private TextBox edBankAdi;
        private Label lblBanka;
        private trxGradientObject btnCekKaydet;
        public TextBox edTutar;
        public TextBox edtKrediMiktar;
        public TextBox edTutarCek;
        public trxGradientObject btnNakit;
        public trxGradientObject btnKredikart;
        public trxGradientObject btnSenet;
        public trxGradientObject btnHavale;
        public trxGradientObject btnCek;
        public TextBox edtCariNo;
        public TextBox edtCariAdi;
        public TextBox edtCariNo2;
        public TextBox edtCariAdi2;
        public TextBox edtCariNo3;
        public TextBox edtCariAdi3;
        private CheckBox chYazdir1;
        private CheckBox chYazdir3;
        private PictureBox pcKlavye;
        private Label lblBankaTip;
        private DateTimePicker dtvade;
        private trxGradientObject klavye;
        private trxGradientObject trxGradientObject1;
        private trxGradientObject trxGradientObject2;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private Panel panel7;
        private Timer timer1;
        /// <summary>
        /// Column name and value list filled through CeAddParams. It is cleared before each insert,
        /// so the header, the detail and the event insert each build their own list.
        /// </summary>
        private ArrayList FieldList = new ArrayList();
        private CheckBox chYazdir2;
        public lorvilioLib SrvLib;
        /// <summary>
        /// Bank id of the pressed bank button. -1 means none, and YeniFiseBasla sets it back to -1
        /// for every new receipt.
        /// </summary>
        public int selectedBankId = -1;
        /// <summary>
        /// The focus handlers keep at most one of these two fields non-null. pcKlavye_Click opens
        /// the text keypad on ActiveControlStr and otherwise the numeric one on
        /// ActiveControlNumber.
        /// </summary>
        private TextBox ActiveControlStr;
        private TextBox ActiveControlNumber;
        /// <summary>
        /// Result of the last ACT query. SetAct and Edit both overwrite it and read its first row.
        /// </summary>
        private DataTable dsTemp;
        /// <summary>
        /// Schema-only tables from the "WHERE 0 = 1" queries. drBaslik and drDetay are unattached
        /// rows made from them, and the save handler adds them or copies them into row 0.
        /// </summary>
        public DataTable dsFisBaslik;
        public DataTable dsFisDetay;
        public DataRow drBaslik;
        public DataRow drDetay;
        /// <summary>
        /// Transaction code set by the type buttons. It is compared against 0x196, 0x25d, 0x25a,
        /// 0x1f7 and 0x1ff to pick panel-specific branches, and it is stored as TRANSTYPE and
        /// passed to numbering and printing.
        /// </summary>
        public int Root;
        /// <summary>
        /// Selected account id. 0 means no account, and the save handler refuses to continue while
        /// it is 0.
        /// </summary>
        public int ActId;
        /// <summary>
        /// Filled from the account's PAYMENTDAY by SetAct and Edit, and reset to 0 when a lookup
        /// finds nothing.
        /// </summary>
        public int ActPaymentDay;
        /// <summary>
        /// Set only by Edit. It stops the receipt-id assignment and all inserts in the save
        /// handler, and it makes the back buttons close the form.
        /// </summary>
        public bool isEditing;
        /// <summary>
        /// When true, YeniFiseBasla keeps ActId and the account text boxes so the next receipt
        /// stays on the same account.
        /// </summary>
        public bool isModal;
        /// <summary>
        /// Header table name. Appending "ITEM" gives the line table used for the detail schema and
        /// insert.
        /// </summary>
        private string MasterTableName = "";
        /// <summary>
        /// Print form built on the first print and reused on later ones.
        /// </summary>
        private frmYazdir frmYazdirFormu;

        public frmCariTahsilat()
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
        /// Cash path: Root 0x196 with table ACTRECEIPT. The document type list is filtered by
        /// company and Root, and also by branch only when SubeId is above 0.
        /// </summary>
        public void btnNakit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Root = 0x196;
                this.MasterTableName = "ACTRECEIPT";
                string vCommand = "SELECT DOCUMENTTYPEID, DOCUMENTTYPE + '-' + DESCRIPTION DOCUMENTTYPE FROM DOCUMENTTYPE WHERE COMPANYID = " + this.SrvLib.Companyid + " AND ROOT = " + this.Root.ToString();
                if (this.SrvLib.SubeId > 0)
                {
                    vCommand = vCommand + " AND SUBEID = " + this.SrvLib.SubeId;
                }
                vCommand = vCommand + " ORDER BY DOCUMENTTYPE";
                this.SrvLib.CeComboDoldur(this.cbKasa, "SELECT CASHID,CASHNO + '-' + CASHNAME AS CASHNO FROM CASH WHERE COMPANYID = " + this.SrvLib.Companyid + " ORDER BY CASHNO", "CASHNO", "CASHID");
                this.SrvLib.CeComboDoldur(this.cbEvrakTuru, vCommand, "DOCUMENTTYPE", "DOCUMENTTYPEID");
                this.lblIslemBilgisi.Text = ((trxGradientObject) sender).Text;
                // Selecting index 0 raises cbEvrakTuru_SelectedIndexChanged, which picks the
                // document type's cash box. If the query returned no rows, this throws and the
                // catch below shows the message.
                this.cbEvrakTuru.SelectedIndex = 0;
                // "0 = 1" matches no row, so only the column schema comes back. YeniFiseBasla
                // needs these tables to make rows with the right columns.
                this.dsFisBaslik = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + " WHERE 0 = 1");
                this.dsFisDetay = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + "ITEM WHERE 0 = 1");
                // This call must follow the two table loads above, because it calls NewRow on
                // them.
                this.YeniFiseBasla();
                this.SrvLib.PanelGoster(this.panel1, this.pnlMain);
                this.lblCaption.Visible = false;
            }
            catch (Exception exception)
            {
                this.SrvLib.WriteLog("Nakit" + exception.Message, exception);
                this.SrvLib.MsgUyar(exception.Message);
            }
        }

        /// <summary>
        /// Handler shared by the card and transfer buttons. The sender's Name selects Root 0x25d or
        /// 0x25a. Both write to BANKRECEIPT, and only the card path shows the instalment count.
        /// </summary>
        public void btnKredikart_Click(object sender, EventArgs e)
        {
            try
            {
                if ((sender as Control).Name == "btnKredikart")
                {
                    this.Root = 0x25d;
                    this.MasterTableName = "BANKRECEIPT";
                    this.lblBankaTip.Text = "Pos Hesaplar";
                    this.lblKrediHavale.Text = "Kredi Kartı";
                    this.numTaksit.Visible = true;
                    this.lblTaksit.Visible = true;
                }
                else
                {
                    this.Root = 0x25a;
                    this.MasterTableName = "BANKRECEIPT";
                    this.lblBankaTip.Text = "Banka Hesaplar";
                    this.lblKrediHavale.Text = "Havale";
                    this.numTaksit.Visible = false;
                    this.lblTaksit.Visible = false;
                }
                this.lblIslemBilgisi.Text = ((trxGradientObject) sender).Text;
                this.dsFisBaslik = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + " WHERE 0 = 1");
                this.dsFisDetay = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + "ITEM WHERE 0 = 1");
                // The bank buttons are rebuilt for this Root before YeniFiseBasla clears any
                // earlier bank selection.
                this.BankaListesiOlustur(this.Root);
                this.YeniFiseBasla();
                this.SrvLib.PanelGoster(this.panel2, this.pnlMain);
                this.lblCaption.Visible = false;
            }
            catch (Exception exception)
            {
                this.SrvLib.WriteLog("Nakit" + exception.Message, exception);
                this.SrvLib.MsgUyar(exception.Message);
            }
        }

        /// <summary>
        /// Rebuilds the bank buttons from scratch, one per BANK row of the card billing type (for
        /// 0x25d) or the transfer types (for 0x25a). The buttons are stacked 51 pixels apart: with
        /// a height of 50, the third row (num 2) sits at Top 102. Each button gets group 0 and the
        /// radio-button type, so one stays checked. Its Tag holds BANKID for btnbanka_Click, and
        /// its name "btnBanka" plus the id lets Edit find it.
        /// </summary>
        private void BankaListesiOlustur(int VRoot)
        {
            this.panBankalar.Controls.Clear();
            DataTable table = null;
            if (VRoot == 0x25d)
            {
                table = this.SrvLib.CeGetDataTable("SELECT BANKID,BANKNO,BANKNAME FROM BANK WHERE COMPANYID = " + this.SrvLib.Companyid + " AND BILLTYPE = 1410");
            }
            else if (VRoot == 0x25a)
            {
                table = this.SrvLib.CeGetDataTable("SELECT BANKID,BANKNO,BANKNAME FROM BANK WHERE COMPANYID = " + this.SrvLib.Companyid + " AND BILLTYPE IN (1400,1401,1402,1403)");
            }
            if (table.Rows.Count > 0)
            {
                int num = 0;
                foreach (DataRow row in table.Rows)
                {
                    trxGradientObject obj2 = new trxGradientObject();
                    obj2.WithPressedEffect = true;
                    obj2.Parent = this.panBankalar;
                    obj2.Name = "btnBanka" + row["BANKID"].ToString();
                    obj2.Text = row["BANKNAME"].ToString();
                    obj2.Tag = row["BANKID"].ToString();
                    obj2.Width = this.panBankalar.Width - 40;
                    obj2.Height = 50;
                    obj2.Font = new Font("Tahoma", 8f, FontStyle.Regular);
                    obj2.Left = 5;
                    obj2.Top = (obj2.Height + 1) * num;
                    obj2.ControlType = trxGradientObject.ObjControlType.RadioButton;
                    obj2.CheckGroupNo = 0;
                    obj2.Click += new EventHandler(this.btnbanka_Click);
                    num++;
                }
            }
        }

        /// <summary>
        /// Turns the pressed button's Tag string back into the bank id that the card and transfer
        /// save branch writes to BANKID.
        /// </summary>
        private void btnbanka_Click(object sender, EventArgs e)
        {
            this.selectedBankId = this.SrvLib.StrToInt(((PrireRio.trxGradientObject) sender).Tag.ToString());
        }

        /// <summary>
        /// Handler shared by the cheque button (Root 0x1f7) and the note button (Root 0x1ff). Both
        /// write to CSRECEIPT, and only the captions differ. The cash list is limited to CASHTYPE
        /// 701, and the currency list comes from GLBCURR with "TL" preselected when it is present.
        /// </summary>
        public void btnCek_Click(object sender, EventArgs e)
        {
            try
            {
                if ((sender as Control).Name == "btnCek")
                {
                    this.Root = 0x1f7;
                    this.labelCekSenet.Text = "Çek";
                    this.lblCSBankaNo.Text = "Banka Çek No:";
                }
                else
                {
                    this.Root = 0x1ff;
                    this.labelCekSenet.Text = "Senet";
                    this.lblCSBankaNo.Text = "Banka Senet No:";
                }
                this.MasterTableName = "CSRECEIPT";
                this.SrvLib.CeComboDoldur(this.cbKasaCek, "SELECT CASHID,CASHNO + '-' + CASHNAME AS CASHNO FROM CASH WHERE COMPANYID = " + this.SrvLib.Companyid + " AND CASHTYPE=701 ORDER BY CASHNO", "CASHNO", "CASHID");
                this.SrvLib.CeComboDoldur(this.cbDoviz, "SELECT CURRCODE FROM GLBCURR ORDER BY CURRCODE", "CURRCODE", "CURRCODE");
                this.lblIslemBilgisi.Text = ((trxGradientObject) sender).Text;
                this.cbKasaCek.SelectedIndex = 0;
                this.cbDoviz.SelectedValue = "TL";
                this.dsFisBaslik = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + " WHERE 0 = 1");
                this.dsFisDetay = this.SrvLib.CeGetDataTable("SELECT * FROM " + this.MasterTableName + "ITEM WHERE 0 = 1");
                this.YeniFiseBasla();
                this.SrvLib.PanelGoster(this.panel3, this.pnlMain);
                this.lblCaption.Visible = false;
            }
            catch (Exception exception)
            {
                this.SrvLib.WriteLog("Nakit" + exception.Message, exception);
                this.SrvLib.MsgUyar(exception.Message);
            }
        }

        /// <summary>
        /// Checks only the direct children of Parent, with no search into nested controls. With
        /// several matches the last one wins, and with none it returns null.
        /// </summary>
        protected Control FindControl(Control Parent, string name)
        {
            Control control = null;
            for (int i = 0; i < Parent.Controls.Count; i++)
            {
                if (Parent.Controls[i].Name == name)
                {
                    control = Parent.Controls[i];
                }
            }
            return control;
        }

        /// <summary>
        /// Runs only when TamEkranWinMobile is "Checked". It releases and then reapplies the lock
        /// with this form's title. Any exception from StartLock is ignored.
        /// </summary>
        private void frmCariTahsilat_Activated(object sender, EventArgs e)
        {
            if (this.SrvLib.TamEkranWinMobile == "Checked")
            {
                try
                {
                    StartLock.Unlockdown();
                    StartLock.Lockdown(this.Text);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Lays out four 240-wide panels docked left in a row: the type buttons, then the cash,
        /// bank and cheque panels. The note button shares the cheque handler and the transfer
        /// button shares the card handler. All three Kaydet buttons share btnNakitKaydet_Click, and
        /// every back button except btnGeri shares btnGeri1_Click. The four keypad buttons share
        /// pcKlavye_Click. edVadeGun starts disabled, so only the due-date picker changes it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager manager = new System.ComponentModel.ComponentResourceManager(typeof(frmCariTahsilat));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlGiris = new System.Windows.Forms.Panel();
            this.btnSenet = new PrireRio.trxGradientObject();
            this.btnHavale = new PrireRio.trxGradientObject();
            this.btnCek = new PrireRio.trxGradientObject();
            this.btnKredikart = new PrireRio.trxGradientObject();
            this.btnNakit = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pcKlavye = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnNakitKaydet = new PrireRio.trxGradientObject();
            this.btnGeri1 = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.chYazdir1 = new System.Windows.Forms.CheckBox();
            this.lblIslemBilgisi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbKasa = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbEvrakTuru = new System.Windows.Forms.ComboBox();
            this.btnCariNoAra = new PrireRio.trxGradientObject();
            this.edtCariNo = new System.Windows.Forms.TextBox();
            this.btnCariAdiAra = new PrireRio.trxGradientObject();
            this.edtCariAdi = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.edTutar = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panBankalar = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.chYazdir2 = new System.Windows.Forms.CheckBox();
            this.lblBankaTip = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.edtCariAdi2 = new System.Windows.Forms.TextBox();
            this.btnCariNoAra2 = new PrireRio.trxGradientObject();
            this.btnCariAdiAra2 = new PrireRio.trxGradientObject();
            this.edtCariNo2 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.label2 = new System.Windows.Forms.Label();
            this.trxImageButton2 = new PrireRio.trxGradientObject();
            this.edtKrediMiktar = new System.Windows.Forms.TextBox();
            this.numTaksit = new System.Windows.Forms.NumericUpDown();
            this.lblTaksit = new System.Windows.Forms.Label();
            this.btnKrediKaydet = new PrireRio.trxGradientObject();
            this.lblKrediHavale = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnCekKaydet = new PrireRio.trxGradientObject();
            this.trxImageButton4 = new PrireRio.trxGradientObject();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.dtvade = new System.Windows.Forms.DateTimePicker();
            this.edBankCekNo = new System.Windows.Forms.TextBox();
            this.chYazdir3 = new System.Windows.Forms.CheckBox();
            this.lblCSBankaNo = new System.Windows.Forms.Label();
            this.edBankAdi = new System.Windows.Forms.TextBox();
            this.lblBanka = new System.Windows.Forms.Label();
            this.cbDoviz = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.edTutarCek = new System.Windows.Forms.TextBox();
            this.edVadeGun = new System.Windows.Forms.TextBox();
            this.cbKasaCek = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnCariNoAra3 = new PrireRio.trxGradientObject();
            this.edtCariNo3 = new System.Windows.Forms.TextBox();
            this.btnCariAdiAra3 = new PrireRio.trxGradientObject();
            this.edtCariAdi3 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.labelCekSenet = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.pnlMain.SuspendLayout();
            this.pnlGiris.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlGiris);
            this.pnlMain.Controls.Add(this.lblCaption);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 320);
            this.pnlGiris.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGiris.Controls.Add(this.btnSenet);
            this.pnlGiris.Controls.Add(this.btnHavale);
            this.pnlGiris.Controls.Add(this.btnCek);
            this.pnlGiris.Controls.Add(this.btnKredikart);
            this.pnlGiris.Controls.Add(this.btnNakit);
            this.pnlGiris.Controls.Add(this.btnGeri);
            this.pnlGiris.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGiris.Location = new System.Drawing.Point(0, 15);
            this.pnlGiris.Name = "pnlGiris";
            this.pnlGiris.Size = new System.Drawing.Size(240, 305);
            this.btnSenet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnSenet.BorderColor = System.Drawing.Color.DimGray;
            this.btnSenet.Checked = false;
            this.btnSenet.CheckGroupNo = 0;
            this.btnSenet.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnSenet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSenet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSenet.EndOffset = 0;
            this.btnSenet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnSenet.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnSenet.GradientEnabled = true;
            this.btnSenet.Image = (System.Drawing.Image) manager.GetObject("btnSenet.Image");
            this.btnSenet.Location = new System.Drawing.Point(0x18, 0xad);
            this.btnSenet.Name = "btnSenet";
            this.btnSenet.ProgressDefaultCaption = null;
            this.btnSenet.ProgressShow = true;
            this.btnSenet.RoundedCorner = true;
            this.btnSenet.Size = new System.Drawing.Size(0x5f, 0x30);
            this.btnSenet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSenet.StartOffset = 0;
            this.btnSenet.TabIndex = 0x1c;
            this.btnSenet.Text = "Senet";
            this.btnSenet.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSenet.TransparentImage = true;
            this.btnSenet.WithPressedEffect = true;
            this.btnSenet.Click += new System.EventHandler(this.btnCek_Click);
            this.btnHavale.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnHavale.BorderColor = System.Drawing.Color.DimGray;
            this.btnHavale.Checked = false;
            this.btnHavale.CheckGroupNo = 0;
            this.btnHavale.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnHavale.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHavale.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnHavale.EndOffset = 0;
            this.btnHavale.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnHavale.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnHavale.GradientEnabled = true;
            this.btnHavale.Image = (System.Drawing.Image) manager.GetObject("btnHavale.Image");
            this.btnHavale.Location = new System.Drawing.Point(0x86, 0x61);
            this.btnHavale.Name = "btnHavale";
            this.btnHavale.ProgressDefaultCaption = null;
            this.btnHavale.ProgressShow = true;
            this.btnHavale.RoundedCorner = true;
            this.btnHavale.Size = new System.Drawing.Size(0x5f, 0x30);
            this.btnHavale.StartColor = System.Drawing.Color.Gainsboro;
            this.btnHavale.StartOffset = 0;
            this.btnHavale.TabIndex = 0x1b;
            this.btnHavale.Text = "Havale";
            this.btnHavale.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnHavale.TransparentImage = true;
            this.btnHavale.WithPressedEffect = true;
            this.btnHavale.Click += new System.EventHandler(this.btnKredikart_Click);
            this.btnCek.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnCek.BorderColor = System.Drawing.Color.DimGray;
            this.btnCek.Checked = false;
            this.btnCek.CheckGroupNo = 0;
            this.btnCek.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCek.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCek.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCek.EndOffset = 0;
            this.btnCek.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCek.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnCek.GradientEnabled = true;
            this.btnCek.Image = (System.Drawing.Image) manager.GetObject("btnCek.Image");
            this.btnCek.Location = new System.Drawing.Point(0x18, 0x61);
            this.btnCek.Name = "btnCek";
            this.btnCek.ProgressDefaultCaption = null;
            this.btnCek.ProgressShow = true;
            this.btnCek.RoundedCorner = true;
            this.btnCek.Size = new System.Drawing.Size(0x5f, 0x30);
            this.btnCek.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCek.StartOffset = 0;
            this.btnCek.TabIndex = 0x1a;
            this.btnCek.Text = "Çek";
            this.btnCek.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCek.TransparentImage = true;
            this.btnCek.WithPressedEffect = true;
            this.btnCek.Click += new System.EventHandler(this.btnCek_Click);
            this.btnKredikart.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKredikart.BorderColor = System.Drawing.Color.DimGray;
            this.btnKredikart.Checked = false;
            this.btnKredikart.CheckGroupNo = 0;
            this.btnKredikart.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnKredikart.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKredikart.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKredikart.EndOffset = 0;
            this.btnKredikart.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnKredikart.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnKredikart.GradientEnabled = true;
            this.btnKredikart.Image = (System.Drawing.Image) manager.GetObject("btnKredikart.Image");
            this.btnKredikart.Location = new System.Drawing.Point(0x86, 0x12);
            this.btnKredikart.Name = "btnKredikart";
            this.btnKredikart.ProgressDefaultCaption = null;
            this.btnKredikart.ProgressShow = true;
            this.btnKredikart.RoundedCorner = true;
            this.btnKredikart.Size = new System.Drawing.Size(0x5f, 0x30);
            this.btnKredikart.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKredikart.StartOffset = 0;
            this.btnKredikart.TabIndex = 0x19;
            this.btnKredikart.Text = "Kredi";
            this.btnKredikart.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnKredikart.TransparentImage = true;
            this.btnKredikart.WithPressedEffect = true;
            this.btnKredikart.Click += new System.EventHandler(this.btnKredikart_Click);
            this.btnNakit.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNakit.BorderColor = System.Drawing.Color.DimGray;
            this.btnNakit.Checked = false;
            this.btnNakit.CheckGroupNo = 0;
            this.btnNakit.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnNakit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNakit.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnNakit.EndOffset = 0;
            this.btnNakit.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnNakit.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnNakit.GradientEnabled = true;
            this.btnNakit.Image = (System.Drawing.Image) manager.GetObject("btnNakit.Image");
            this.btnNakit.Location = new System.Drawing.Point(0x18, 0x12);
            this.btnNakit.Name = "btnNakit";
            this.btnNakit.ProgressDefaultCaption = null;
            this.btnNakit.ProgressShow = true;
            this.btnNakit.RoundedCorner = true;
            this.btnNakit.Size = new System.Drawing.Size(0x5f, 0x30);
            this.btnNakit.StartColor = System.Drawing.Color.Gainsboro;
            this.btnNakit.StartOffset = 0;
            this.btnNakit.TabIndex = 20;
            this.btnNakit.Text = "Nakit";
            this.btnNakit.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnNakit.TransparentImage = true;
            this.btnNakit.WithPressedEffect = true;
            this.btnNakit.Click += new System.EventHandler(this.btnNakit_Click);
            this.btnGeri.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = (System.Drawing.Image) manager.GetObject("btnGeri.Image");
            this.btnGeri.Location = new System.Drawing.Point(0, 0xec);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(0xf0, 0x45);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 0x13;
            this.btnGeri.Text = "Kapat";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            this.lblCaption.BackColor = System.Drawing.Color.SkyBlue;
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCaption.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.lblCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCaption.Location = new System.Drawing.Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(240, 15);
            this.lblCaption.Text = "Cari Tahsilat";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pcKlavye.Image = (System.Drawing.Image) manager.GetObject("pcKlavye.Image");
            this.pcKlavye.Location = new System.Drawing.Point(0xba, 0xca);
            this.pcKlavye.Name = "pcKlavye";
            this.pcKlavye.Size = new System.Drawing.Size(0x1b, 0x1b);
            this.pcKlavye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcKlavye.Click += new System.EventHandler(this.pcKlavye_Click);
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.klavye);
            this.panel1.Controls.Add(this.pcKlavye);
            this.panel1.Controls.Add(this.chYazdir1);
            this.panel1.Controls.Add(this.lblIslemBilgisi);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cbKasa);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cbEvrakTuru);
            this.panel1.Controls.Add(this.btnCariNoAra);
            this.panel1.Controls.Add(this.edtCariNo);
            this.panel1.Controls.Add(this.btnCariAdiAra);
            this.panel1.Controls.Add(this.edtCariAdi);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.edTutar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(240, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 320);
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.btnNakitKaydet);
            this.panel4.Controls.Add(this.btnGeri1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 0xf8);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 0x48);
            this.btnNakitKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNakitKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnNakitKaydet.Checked = false;
            this.btnNakitKaydet.CheckGroupNo = 0;
            this.btnNakitKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnNakitKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNakitKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnNakitKaydet.EndOffset = 0;
            this.btnNakitKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnNakitKaydet.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.btnNakitKaydet.GradientEnabled = true;
            this.btnNakitKaydet.Image = (System.Drawing.Image) manager.GetObject("btnNakitKaydet.Image");
            this.btnNakitKaydet.Location = new System.Drawing.Point(0x26, 3);
            this.btnNakitKaydet.Name = "btnNakitKaydet";
            this.btnNakitKaydet.ProgressDefaultCaption = null;
            this.btnNakitKaydet.ProgressShow = true;
            this.btnNakitKaydet.RoundedCorner = true;
            this.btnNakitKaydet.Size = new System.Drawing.Size(0x48, 0x43);
            this.btnNakitKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnNakitKaydet.StartOffset = 0;
            this.btnNakitKaydet.TabIndex = 0x5c;
            this.btnNakitKaydet.Tag = "1";
            this.btnNakitKaydet.Text = "Kaydet";
            this.btnNakitKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNakitKaydet.TransparentImage = true;
            this.btnNakitKaydet.WithPressedEffect = true;
            this.btnNakitKaydet.Click += new System.EventHandler(this.btnNakitKaydet_Click);
            this.btnGeri1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGeri1.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri1.Checked = false;
            this.btnGeri1.CheckGroupNo = 0;
            this.btnGeri1.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnGeri1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri1.EndOffset = 0;
            this.btnGeri1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnGeri1.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnGeri1.GradientEnabled = true;
            this.btnGeri1.Image = (System.Drawing.Image) manager.GetObject("btnGeri1.Image");
            this.btnGeri1.Location = new System.Drawing.Point(0x73, 3);
            this.btnGeri1.Name = "btnGeri1";
            this.btnGeri1.ProgressDefaultCaption = null;
            this.btnGeri1.ProgressShow = true;
            this.btnGeri1.RoundedCorner = true;
            this.btnGeri1.Size = new System.Drawing.Size(0x48, 0x43);
            this.btnGeri1.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri1.StartOffset = 0;
            this.btnGeri1.TabIndex = 0x45;
            this.btnGeri1.Text = "Geri";
            this.btnGeri1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnGeri1.TransparentImage = true;
            this.btnGeri1.WithPressedEffect = true;
            this.btnGeri1.Click += new System.EventHandler(this.btnGeri1_Click);
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.klavye.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = (System.Drawing.Image) manager.GetObject("klavye.Image");
            this.klavye.Location = new System.Drawing.Point(0xba, 0xca);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(0x2e, 30);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 0x1c;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.pcKlavye_Click);
            this.chYazdir1.Checked = true;
            this.chYazdir1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chYazdir1.Location = new System.Drawing.Point(0xa8, 20);
            this.chYazdir1.Name = "chYazdir1";
            this.chYazdir1.Size = new System.Drawing.Size(0x45, 20);
            this.chYazdir1.TabIndex = 0x62;
            this.chYazdir1.Text = "Yazdır";
            this.lblIslemBilgisi.BackColor = System.Drawing.Color.Navy;
            this.lblIslemBilgisi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIslemBilgisi.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lblIslemBilgisi.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblIslemBilgisi.Location = new System.Drawing.Point(0, 0);
            this.lblIslemBilgisi.Name = "lblIslemBilgisi";
            this.lblIslemBilgisi.Size = new System.Drawing.Size(240, 0x11);
            this.lblIslemBilgisi.Text = "Nakit Tahsilat";
            this.lblIslemBilgisi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(6, 0xd0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 0x10);
            this.label1.Text = "Tutar:";
            this.cbKasa.Location = new System.Drawing.Point(7, 0xb1);
            this.cbKasa.Name = "cbKasa";
            this.cbKasa.Size = new System.Drawing.Size(0xc7, 0x17);
            this.cbKasa.TabIndex = 0x56;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(6, 0x9e);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 0x10);
            this.label8.Text = "Kasa";
            this.cbEvrakTuru.Location = new System.Drawing.Point(6, 0x84);
            this.cbEvrakTuru.Name = "cbEvrakTuru";
            this.cbEvrakTuru.Size = new System.Drawing.Size(200, 0x17);
            this.cbEvrakTuru.TabIndex = 0x55;
            this.cbEvrakTuru.SelectedIndexChanged += new System.EventHandler(this.cbEvrakTuru_SelectedIndexChanged);
            this.btnCariNoAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariNoAra.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariNoAra.Checked = false;
            this.btnCariNoAra.CheckGroupNo = 0;
            this.btnCariNoAra.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariNoAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariNoAra.EndColor = System.Drawing.Color.Silver;
            this.btnCariNoAra.EndOffset = 0;
            this.btnCariNoAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariNoAra.GradientEnabled = true;
            this.btnCariNoAra.Location = new System.Drawing.Point(0xd1, 0x56);
            this.btnCariNoAra.Name = "btnCariNoAra";
            this.btnCariNoAra.ProgressDefaultCaption = null;
            this.btnCariNoAra.ProgressShow = true;
            this.btnCariNoAra.RoundedCorner = true;
            this.btnCariNoAra.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariNoAra.StartColor = System.Drawing.Color.White;
            this.btnCariNoAra.StartOffset = 0;
            this.btnCariNoAra.TabIndex = 0x56;
            this.btnCariNoAra.Text = "...";
            this.btnCariNoAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariNoAra.TransparentImage = true;
            this.btnCariNoAra.WithPressedEffect = false;
            this.btnCariNoAra.Click += new System.EventHandler(this.btnCariNoAra_Click);
            this.edtCariNo.Location = new System.Drawing.Point(6, 0x56);
            this.edtCariNo.Name = "edtCariNo";
            this.edtCariNo.Size = new System.Drawing.Size(200, 0x17);
            this.edtCariNo.TabIndex = 0x54;
            this.edtCariNo.Tag = "A";
            this.edtCariNo.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.btnCariAdiAra.BackColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariAdiAra.Checked = false;
            this.btnCariAdiAra.CheckGroupNo = 0;
            this.btnCariAdiAra.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariAdiAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariAdiAra.EndColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra.EndOffset = 0;
            this.btnCariAdiAra.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariAdiAra.GradientEnabled = true;
            this.btnCariAdiAra.Location = new System.Drawing.Point(0xd1, 0x29);
            this.btnCariAdiAra.Name = "btnCariAdiAra";
            this.btnCariAdiAra.ProgressDefaultCaption = null;
            this.btnCariAdiAra.ProgressShow = true;
            this.btnCariAdiAra.RoundedCorner = true;
            this.btnCariAdiAra.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariAdiAra.StartColor = System.Drawing.Color.White;
            this.btnCariAdiAra.StartOffset = 0;
            this.btnCariAdiAra.TabIndex = 0x54;
            this.btnCariAdiAra.Text = "...";
            this.btnCariAdiAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariAdiAra.TransparentImage = true;
            this.btnCariAdiAra.WithPressedEffect = false;
            this.btnCariAdiAra.Click += new System.EventHandler(this.btnCariAdiAra_Click);
            this.edtCariAdi.Location = new System.Drawing.Point(6, 0x29);
            this.edtCariAdi.Name = "edtCariAdi";
            this.edtCariAdi.Size = new System.Drawing.Size(200, 0x17);
            this.edtCariAdi.TabIndex = 0x53;
            this.edtCariAdi.Tag = "A";
            this.edtCariAdi.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.label5.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label5.Location = new System.Drawing.Point(6, 0x43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 0x10);
            this.label5.Text = "Cari No";
            this.label6.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(6, 0x16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 0x10);
            this.label6.Text = "Cari Adı";
            this.label7.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(6, 0x71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 0x10);
            this.label7.Text = "Evrak Türü";
            this.edTutar.Location = new System.Drawing.Point(0x73, 0xce);
            this.edTutar.Name = "edTutar";
            this.edTutar.Size = new System.Drawing.Size(0x41, 0x17);
            this.edTutar.TabIndex = 0x57;
            this.edTutar.Text = "0";
            this.edTutar.GotFocus += new System.EventHandler(this.edTutar_GotFocus);
            this.edTutar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edTutar_KeyUp);
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panBankalar);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.lblKrediHavale);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(480, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 320);
            this.panBankalar.AutoScroll = true;
            this.panBankalar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panBankalar.Location = new System.Drawing.Point(0, 0x67);
            this.panBankalar.Name = "panBankalar";
            this.panBankalar.Size = new System.Drawing.Size(240, 0x84);
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.chYazdir2);
            this.panel6.Controls.Add(this.lblBankaTip);
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.label9);
            this.panel6.Controls.Add(this.edtCariAdi2);
            this.panel6.Controls.Add(this.btnCariNoAra2);
            this.panel6.Controls.Add(this.btnCariAdiAra2);
            this.panel6.Controls.Add(this.edtCariNo2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0x11);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 0x56);
            this.chYazdir2.Checked = true;
            this.chYazdir2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chYazdir2.Location = new System.Drawing.Point(150, 2);
            this.chYazdir2.Name = "chYazdir2";
            this.chYazdir2.Size = new System.Drawing.Size(0x45, 20);
            this.chYazdir2.TabIndex = 0x48;
            this.chYazdir2.Text = "Yazdır";
            this.lblBankaTip.BackColor = System.Drawing.Color.Navy;
            this.lblBankaTip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblBankaTip.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.lblBankaTip.ForeColor = System.Drawing.Color.White;
            this.lblBankaTip.Location = new System.Drawing.Point(0, 0x45);
            this.lblBankaTip.Name = "lblBankaTip";
            this.lblBankaTip.Size = new System.Drawing.Size(240, 0x11);
            this.lblBankaTip.Text = "Cari No";
            this.label10.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(0, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 0x10);
            this.label10.Text = "Cari Adı";
            this.label9.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(0, 0x33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x35, 0x10);
            this.label9.Text = "Cari No";
            this.edtCariAdi2.Location = new System.Drawing.Point(0, 0x16);
            this.edtCariAdi2.Name = "edtCariAdi2";
            this.edtCariAdi2.Size = new System.Drawing.Size(200, 0x17);
            this.edtCariAdi2.TabIndex = 100;
            this.edtCariAdi2.Tag = "A";
            this.edtCariAdi2.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.btnCariNoAra2.BackColor = System.Drawing.Color.Silver;
            this.btnCariNoAra2.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariNoAra2.Checked = false;
            this.btnCariNoAra2.CheckGroupNo = 0;
            this.btnCariNoAra2.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariNoAra2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariNoAra2.EndColor = System.Drawing.Color.Silver;
            this.btnCariNoAra2.EndOffset = 0;
            this.btnCariNoAra2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariNoAra2.GradientEnabled = true;
            this.btnCariNoAra2.Location = new System.Drawing.Point(0xcb, 0x2f);
            this.btnCariNoAra2.Name = "btnCariNoAra2";
            this.btnCariNoAra2.ProgressDefaultCaption = null;
            this.btnCariNoAra2.ProgressShow = true;
            this.btnCariNoAra2.RoundedCorner = true;
            this.btnCariNoAra2.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariNoAra2.StartColor = System.Drawing.Color.White;
            this.btnCariNoAra2.StartOffset = 0;
            this.btnCariNoAra2.TabIndex = 0x67;
            this.btnCariNoAra2.Text = "...";
            this.btnCariNoAra2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariNoAra2.TransparentImage = true;
            this.btnCariNoAra2.WithPressedEffect = false;
            this.btnCariNoAra2.Click += new System.EventHandler(this.btnCariNoAra_Click);
            this.btnCariAdiAra2.BackColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra2.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariAdiAra2.Checked = false;
            this.btnCariAdiAra2.CheckGroupNo = 0;
            this.btnCariAdiAra2.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariAdiAra2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariAdiAra2.EndColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra2.EndOffset = 0;
            this.btnCariAdiAra2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariAdiAra2.GradientEnabled = true;
            this.btnCariAdiAra2.Location = new System.Drawing.Point(0xcb, 0x16);
            this.btnCariAdiAra2.Name = "btnCariAdiAra2";
            this.btnCariAdiAra2.ProgressDefaultCaption = null;
            this.btnCariAdiAra2.ProgressShow = true;
            this.btnCariAdiAra2.RoundedCorner = true;
            this.btnCariAdiAra2.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariAdiAra2.StartColor = System.Drawing.Color.White;
            this.btnCariAdiAra2.StartOffset = 0;
            this.btnCariAdiAra2.TabIndex = 0x65;
            this.btnCariAdiAra2.Text = "...";
            this.btnCariAdiAra2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariAdiAra2.TransparentImage = true;
            this.btnCariAdiAra2.WithPressedEffect = false;
            this.btnCariAdiAra2.Click += new System.EventHandler(this.btnCariAdiAra_Click);
            this.edtCariNo2.Location = new System.Drawing.Point(0x37, 0x2f);
            this.edtCariNo2.Name = "edtCariNo2";
            this.edtCariNo2.Size = new System.Drawing.Size(0x91, 0x17);
            this.edtCariNo2.TabIndex = 0x66;
            this.edtCariNo2.Tag = "A";
            this.edtCariNo2.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.trxGradientObject1);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.trxImageButton2);
            this.panel5.Controls.Add(this.edtKrediMiktar);
            this.panel5.Controls.Add(this.numTaksit);
            this.panel5.Controls.Add(this.lblTaksit);
            this.panel5.Controls.Add(this.btnKrediKaydet);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 0xeb);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 0x55);
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.Gray;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Image = (System.Drawing.Image) manager.GetObject("trxGradientObject1.Image");
            this.trxGradientObject1.Location = new System.Drawing.Point(0, 0x35);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(0x2e, 30);
            this.trxGradientObject1.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 0xa3;
            this.trxGradientObject1.Text = null;
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = true;
            this.trxGradientObject1.Click += new System.EventHandler(this.pcKlavye_Click);
            this.label2.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(4, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x3f, 20);
            this.label2.Text = "Tutar:";
            this.trxImageButton2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxImageButton2.BorderColor = System.Drawing.Color.DimGray;
            this.trxImageButton2.Checked = false;
            this.trxImageButton2.CheckGroupNo = 0;
            this.trxImageButton2.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.trxImageButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxImageButton2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxImageButton2.EndOffset = 0;
            this.trxImageButton2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxImageButton2.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.trxImageButton2.GradientEnabled = true;
            this.trxImageButton2.Image = (System.Drawing.Image) manager.GetObject("trxImageButton2.Image");
            this.trxImageButton2.Location = new System.Drawing.Point(0xbd, 0x10);
            this.trxImageButton2.Name = "trxImageButton2";
            this.trxImageButton2.ProgressDefaultCaption = null;
            this.trxImageButton2.ProgressShow = true;
            this.trxImageButton2.RoundedCorner = true;
            this.trxImageButton2.Size = new System.Drawing.Size(0x30, 0x42);
            this.trxImageButton2.StartColor = System.Drawing.Color.Gainsboro;
            this.trxImageButton2.StartOffset = 0;
            this.trxImageButton2.TabIndex = 0x45;
            this.trxImageButton2.Text = "Geri";
            this.trxImageButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxImageButton2.TransparentImage = true;
            this.trxImageButton2.WithPressedEffect = true;
            this.trxImageButton2.Click += new System.EventHandler(this.btnGeri1_Click);
            this.edtKrediMiktar.Location = new System.Drawing.Point(0x49, 5);
            this.edtKrediMiktar.Name = "edtKrediMiktar";
            this.edtKrediMiktar.Size = new System.Drawing.Size(50, 0x17);
            this.edtKrediMiktar.TabIndex = 0x59;
            this.edtKrediMiktar.Text = "0";
            this.edtKrediMiktar.GotFocus += new System.EventHandler(this.edTutar_GotFocus);
            this.edtKrediMiktar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edtKrediMiktar_KeyUp);
            this.numTaksit.Location = new System.Drawing.Point(0x49, 0x20);
            this.numTaksit.Name = "numTaksit";
            this.numTaksit.Size = new System.Drawing.Size(50, 0x18);
            this.numTaksit.TabIndex = 90;
            this.lblTaksit.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.lblTaksit.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTaksit.Location = new System.Drawing.Point(4, 0x23);
            this.lblTaksit.Name = "lblTaksit";
            this.lblTaksit.Size = new System.Drawing.Size(0x3f, 0x10);
            this.lblTaksit.Text = "Taksit :";
            this.btnKrediKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKrediKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKrediKaydet.Checked = false;
            this.btnKrediKaydet.CheckGroupNo = 0;
            this.btnKrediKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnKrediKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKrediKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKrediKaydet.EndOffset = 0;
            this.btnKrediKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnKrediKaydet.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.btnKrediKaydet.GradientEnabled = true;
            this.btnKrediKaydet.Image = (System.Drawing.Image) manager.GetObject("btnKrediKaydet.Image");
            this.btnKrediKaydet.Location = new System.Drawing.Point(0x83, 0x10);
            this.btnKrediKaydet.Name = "btnKrediKaydet";
            this.btnKrediKaydet.ProgressDefaultCaption = null;
            this.btnKrediKaydet.ProgressShow = true;
            this.btnKrediKaydet.RoundedCorner = true;
            this.btnKrediKaydet.Size = new System.Drawing.Size(0x30, 0x42);
            this.btnKrediKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKrediKaydet.StartOffset = 0;
            this.btnKrediKaydet.TabIndex = 0x5d;
            this.btnKrediKaydet.Tag = "2";
            this.btnKrediKaydet.Text = "Kaydet";
            this.btnKrediKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKrediKaydet.TransparentImage = true;
            this.btnKrediKaydet.WithPressedEffect = true;
            this.btnKrediKaydet.Click += new System.EventHandler(this.btnNakitKaydet_Click);
            this.lblKrediHavale.BackColor = System.Drawing.Color.Navy;
            this.lblKrediHavale.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblKrediHavale.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.lblKrediHavale.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblKrediHavale.Location = new System.Drawing.Point(0, 0);
            this.lblKrediHavale.Name = "lblKrediHavale";
            this.lblKrediHavale.Size = new System.Drawing.Size(240, 0x11);
            this.lblKrediHavale.Text = "Kredi Kartı \\Havale";
            this.lblKrediHavale.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.trxGradientObject2);
            this.panel3.Controls.Add(this.dtvade);
            this.panel3.Controls.Add(this.edBankCekNo);
            this.panel3.Controls.Add(this.chYazdir3);
            this.panel3.Controls.Add(this.lblCSBankaNo);
            this.panel3.Controls.Add(this.edBankAdi);
            this.panel3.Controls.Add(this.lblBanka);
            this.panel3.Controls.Add(this.cbDoviz);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.edTutarCek);
            this.panel3.Controls.Add(this.edVadeGun);
            this.panel3.Controls.Add(this.cbKasaCek);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.btnCariNoAra3);
            this.panel3.Controls.Add(this.edtCariNo3);
            this.panel3.Controls.Add(this.btnCariAdiAra3);
            this.panel3.Controls.Add(this.edtCariAdi3);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.labelCekSenet);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(720, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 320);
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.btnCekKaydet);
            this.panel7.Controls.Add(this.trxImageButton4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 0xf8);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(240, 0x48);
            this.btnCekKaydet.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnCekKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnCekKaydet.Checked = false;
            this.btnCekKaydet.CheckGroupNo = 0;
            this.btnCekKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCekKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCekKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCekKaydet.EndOffset = 0;
            this.btnCekKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCekKaydet.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.btnCekKaydet.GradientEnabled = true;
            this.btnCekKaydet.Image = (System.Drawing.Image) manager.GetObject("btnCekKaydet.Image");
            this.btnCekKaydet.Location = new System.Drawing.Point(0x39, 3);
            this.btnCekKaydet.Name = "btnCekKaydet";
            this.btnCekKaydet.ProgressDefaultCaption = null;
            this.btnCekKaydet.ProgressShow = true;
            this.btnCekKaydet.RoundedCorner = true;
            this.btnCekKaydet.Size = new System.Drawing.Size(0x48, 0x42);
            this.btnCekKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCekKaydet.StartOffset = 0;
            this.btnCekKaydet.TabIndex = 0x84;
            this.btnCekKaydet.Tag = "3";
            this.btnCekKaydet.Text = "Kaydet";
            this.btnCekKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCekKaydet.TransparentImage = true;
            this.btnCekKaydet.WithPressedEffect = true;
            this.btnCekKaydet.Click += new System.EventHandler(this.btnNakitKaydet_Click);
            this.trxImageButton4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxImageButton4.BorderColor = System.Drawing.Color.DimGray;
            this.trxImageButton4.Checked = false;
            this.trxImageButton4.CheckGroupNo = 0;
            this.trxImageButton4.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.trxImageButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxImageButton4.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxImageButton4.EndOffset = 0;
            this.trxImageButton4.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxImageButton4.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.trxImageButton4.GradientEnabled = true;
            this.trxImageButton4.Image = (System.Drawing.Image) manager.GetObject("trxImageButton4.Image");
            this.trxImageButton4.Location = new System.Drawing.Point(0x84, 3);
            this.trxImageButton4.Name = "trxImageButton4";
            this.trxImageButton4.ProgressDefaultCaption = null;
            this.trxImageButton4.ProgressShow = true;
            this.trxImageButton4.RoundedCorner = true;
            this.trxImageButton4.Size = new System.Drawing.Size(0x48, 0x42);
            this.trxImageButton4.StartColor = System.Drawing.Color.Gainsboro;
            this.trxImageButton4.StartOffset = 0;
            this.trxImageButton4.TabIndex = 0x45;
            this.trxImageButton4.Text = "Geri";
            this.trxImageButton4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxImageButton4.TransparentImage = true;
            this.trxImageButton4.WithPressedEffect = true;
            this.trxImageButton4.Click += new System.EventHandler(this.btnGeri1_Click);
            this.trxGradientObject2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject2.BorderColor = System.Drawing.Color.Gray;
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxGradientObject2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Image = (System.Drawing.Image) manager.GetObject("trxGradientObject2.Image");
            this.trxGradientObject2.Location = new System.Drawing.Point(0xbf, 0x9f);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressDefaultCaption = null;
            this.trxGradientObject2.ProgressShow = true;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(0x2a, 0x1d);
            this.trxGradientObject2.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 0xa3;
            this.trxGradientObject2.Text = null;
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = true;
            this.trxGradientObject2.Click += new System.EventHandler(this.pcKlavye_Click);
            this.dtvade.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtvade.Location = new System.Drawing.Point(0x69, 0x86);
            this.dtvade.Name = "dtvade";
            this.dtvade.Size = new System.Drawing.Size(100, 0x18);
            this.dtvade.TabIndex = 0x98;
            this.dtvade.ValueChanged += new System.EventHandler(this.dtvade_ValueChanged);
            this.edBankCekNo.Location = new System.Drawing.Point(0x4f, 0xdb);
            this.edBankCekNo.Name = "edBankCekNo";
            this.edBankCekNo.Size = new System.Drawing.Size(120, 0x17);
            this.edBankCekNo.TabIndex = 130;
            this.edBankCekNo.Tag = "A";
            this.edBankCekNo.GotFocus += new System.EventHandler(this.edBankCekNo_GotFocus);
            this.chYazdir3.Checked = true;
            this.chYazdir3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chYazdir3.Location = new System.Drawing.Point(0xa8, 20);
            this.chYazdir3.Name = "chYazdir3";
            this.chYazdir3.Size = new System.Drawing.Size(0x45, 20);
            this.chYazdir3.TabIndex = 0x8e;
            this.chYazdir3.Text = "Yazdır";
            this.lblCSBankaNo.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.lblCSBankaNo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblCSBankaNo.Location = new System.Drawing.Point(6, 0xdb);
            this.lblCSBankaNo.Name = "lblCSBankaNo";
            this.lblCSBankaNo.Size = new System.Drawing.Size(70, 0x22);
            this.lblCSBankaNo.Text = "Banka Çek No:";
            this.edBankAdi.Location = new System.Drawing.Point(0x4f, 190);
            this.edBankAdi.Name = "edBankAdi";
            this.edBankAdi.Size = new System.Drawing.Size(0x9d, 0x17);
            this.edBankAdi.TabIndex = 0x80;
            this.edBankAdi.Tag = "A";
            this.edBankAdi.GotFocus += new System.EventHandler(this.edBankAdi_GotFocus);
            this.lblBanka.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.lblBanka.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblBanka.Location = new System.Drawing.Point(5, 0xc1);
            this.lblBanka.Name = "lblBanka";
            this.lblBanka.Size = new System.Drawing.Size(0x47, 0x10);
            this.lblBanka.Text = "Banka Adı:";
            this.cbDoviz.Location = new System.Drawing.Point(0x88, 0xa2);
            this.cbDoviz.Name = "cbDoviz";
            this.cbDoviz.Size = new System.Drawing.Size(0x2c, 0x17);
            this.cbDoviz.TabIndex = 0x7a;
            this.label17.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label17.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label17.Location = new System.Drawing.Point(5, 0xa6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(0x30, 0x13);
            this.label17.Text = "Tutar:";
            this.edTutarCek.Location = new System.Drawing.Point(0x37, 0xa2);
            this.edTutarCek.Name = "edTutarCek";
            this.edTutarCek.Size = new System.Drawing.Size(0x4b, 0x17);
            this.edTutarCek.TabIndex = 0x77;
            this.edTutarCek.Text = "0";
            this.edTutarCek.GotFocus += new System.EventHandler(this.edTutar_GotFocus);
            this.edTutarCek.KeyUp += new System.Windows.Forms.KeyEventHandler(this.edTutarCek_KeyUp);
            this.edVadeGun.Enabled = false;
            this.edVadeGun.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.edVadeGun.Location = new System.Drawing.Point(0x48, 0x89);
            this.edVadeGun.Name = "edVadeGun";
            this.edVadeGun.Size = new System.Drawing.Size(0x20, 0x13);
            this.edVadeGun.TabIndex = 0x73;
            this.edVadeGun.Text = "0";
            this.edVadeGun.GotFocus += new System.EventHandler(this.edTutar_GotFocus);
            this.edVadeGun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edVadeGun_KeyDown);
            this.cbKasaCek.Location = new System.Drawing.Point(0x2d, 110);
            this.cbKasaCek.Name = "cbKasaCek";
            this.cbKasaCek.Size = new System.Drawing.Size(160, 0x17);
            this.cbKasaCek.TabIndex = 0x71;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label15.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label15.Location = new System.Drawing.Point(5, 0x70);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(0x30, 0x13);
            this.label15.Text = "Kasa";
            this.btnCariNoAra3.BackColor = System.Drawing.Color.Silver;
            this.btnCariNoAra3.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariNoAra3.Checked = false;
            this.btnCariNoAra3.CheckGroupNo = 0;
            this.btnCariNoAra3.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariNoAra3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariNoAra3.EndColor = System.Drawing.Color.Silver;
            this.btnCariNoAra3.EndOffset = 0;
            this.btnCariNoAra3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariNoAra3.GradientEnabled = true;
            this.btnCariNoAra3.Location = new System.Drawing.Point(0xd0, 0x55);
            this.btnCariNoAra3.Name = "btnCariNoAra3";
            this.btnCariNoAra3.ProgressDefaultCaption = null;
            this.btnCariNoAra3.ProgressShow = true;
            this.btnCariNoAra3.RoundedCorner = true;
            this.btnCariNoAra3.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariNoAra3.StartColor = System.Drawing.Color.White;
            this.btnCariNoAra3.StartOffset = 0;
            this.btnCariNoAra3.TabIndex = 0x6d;
            this.btnCariNoAra3.Text = "...";
            this.btnCariNoAra3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariNoAra3.TransparentImage = true;
            this.btnCariNoAra3.WithPressedEffect = false;
            this.btnCariNoAra3.Click += new System.EventHandler(this.btnCariNoAra_Click);
            this.edtCariNo3.Location = new System.Drawing.Point(5, 0x55);
            this.edtCariNo3.Name = "edtCariNo3";
            this.edtCariNo3.Size = new System.Drawing.Size(200, 0x17);
            this.edtCariNo3.TabIndex = 0x6c;
            this.edtCariNo3.Tag = "A";
            this.edtCariNo3.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.btnCariAdiAra3.BackColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra3.BorderColor = System.Drawing.SystemColors.WindowFrame;
            this.btnCariAdiAra3.Checked = false;
            this.btnCariAdiAra3.CheckGroupNo = 0;
            this.btnCariAdiAra3.ControlType = PrireRio.trxGradientObject.ObjControlType.NormalButton;
            this.btnCariAdiAra3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCariAdiAra3.EndColor = System.Drawing.Color.Silver;
            this.btnCariAdiAra3.EndOffset = 0;
            this.btnCariAdiAra3.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCariAdiAra3.GradientEnabled = true;
            this.btnCariAdiAra3.Location = new System.Drawing.Point(0xd0, 0x29);
            this.btnCariAdiAra3.Name = "btnCariAdiAra3";
            this.btnCariAdiAra3.ProgressDefaultCaption = null;
            this.btnCariAdiAra3.ProgressShow = true;
            this.btnCariAdiAra3.RoundedCorner = true;
            this.btnCariAdiAra3.Size = new System.Drawing.Size(0x1c, 0x16);
            this.btnCariAdiAra3.StartColor = System.Drawing.Color.White;
            this.btnCariAdiAra3.StartOffset = 0;
            this.btnCariAdiAra3.TabIndex = 0x6b;
            this.btnCariAdiAra3.Text = "...";
            this.btnCariAdiAra3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCariAdiAra3.TransparentImage = true;
            this.btnCariAdiAra3.WithPressedEffect = false;
            this.btnCariAdiAra3.Click += new System.EventHandler(this.btnCariAdiAra_Click);
            this.edtCariAdi3.Location = new System.Drawing.Point(5, 0x29);
            this.edtCariAdi3.Name = "edtCariAdi3";
            this.edtCariAdi3.Size = new System.Drawing.Size(200, 0x17);
            this.edtCariAdi3.TabIndex = 0x6a;
            this.edtCariAdi3.Tag = "A";
            this.edtCariAdi3.GotFocus += new System.EventHandler(this.edtCariAdi_GotFocus);
            this.label13.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label13.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label13.Location = new System.Drawing.Point(5, 0x42);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(100, 0x10);
            this.label13.Text = "Cari No";
            this.label14.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label14.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label14.Location = new System.Drawing.Point(5, 0x16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 0x10);
            this.label14.Text = "Cari Adı";
            this.labelCekSenet.BackColor = System.Drawing.Color.Navy;
            this.labelCekSenet.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCekSenet.Font = new System.Drawing.Font("Tahoma", 10f, System.Drawing.FontStyle.Bold);
            this.labelCekSenet.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelCekSenet.Location = new System.Drawing.Point(0, 0);
            this.labelCekSenet.Name = "labelCekSenet";
            this.labelCekSenet.Size = new System.Drawing.Size(240, 0x11);
            this.labelCekSenet.Text = "Çek \\ Senet";
            this.labelCekSenet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular);
            this.label16.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label16.Location = new System.Drawing.Point(5, 0x8a);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0x47, 0x13);
            this.label16.Text = "Vade Gün";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(192, 0xc0, 0xc0);
            this.ClientSize = new System.Drawing.Size(0x3d3, 0x140);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmCariTahsilat";
            this.Tag = "1";
            this.Text = "\"";
            this.Activated += new System.EventHandler(this.frmCariTahsilat_Activated);
            this.pnlMain.ResumeLayout(false);
            this.pnlGiris.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads an existing receipt to reprint it. Save buttons become "Yazdır", print boxes are
        /// forced on and hidden, and isEditing turns off inserts. YeniFiseBasla runs first to get
        /// fresh rows. Then the selected header row and the first detail row are used to fill
        /// drBaslik and drDetay, which the reads below depend on. transtype only picks which
        /// panel's controls to fill. Root and MasterTableName keep the values from the type handler
        /// that ran before.
        /// </summary>
        public void Edit(DataTable dtFisBaslik, DataTable dtFisDetay, int selected, int transtype)
        {
            this.btnNakitKaydet.Text = "Yazdır";
            this.btnCekKaydet.Text = "Yazdır";
            this.btnKrediKaydet.Text = "Yazdır";
            this.chYazdir1.Checked = true;
            this.chYazdir1.Visible = false;
            this.chYazdir2.Checked = true;
            this.chYazdir2.Visible = false;
            this.chYazdir3.Checked = true;
            this.chYazdir3.Visible = false;
            this.isEditing = true;
            this.YeniFiseBasla();
            this.SrvLib.KarsilikliAlanYaz(dtFisBaslik.Rows[selected], this.drBaslik);
            this.SrvLib.KarsilikliAlanYaz(dtFisDetay.Rows[0], this.drDetay);
            // Assumes the account still exists. Rows[0] is read with no count check.
            this.dsTemp = this.SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME,ACTNO, PAYMENTDAY FROM ACT WHERE COMPANYID = " + this.SrvLib.Companyid + " AND ACTID =" + this.drBaslik["ACTID"]);
            this.ActId = this.SrvLib.StrToInt(this.drBaslik["ACTID"].ToString());
            this.ActPaymentDay = this.SrvLib.StrToInt(this.dsTemp.Rows[0]["PAYMENTDAY"].ToString());
            switch (transtype)
            {
                case 0x196:
                    this.edtCariAdi.Text = this.dsTemp.Rows[0]["ACTNAME"].ToString();
                    this.edtCariNo.Text = this.dsTemp.Rows[0]["ACTNO"].ToString();
                    this.edTutar.Text = this.drBaslik["TOTAL"].ToString();
                    this.cbKasa.SelectedValue = this.drBaslik["CASHID"];
                    this.cbEvrakTuru.SelectedValue = this.drBaslik["RECEIPTTYPE"];
                    break;

                case 0x25a:
                case 0x25d:
                {
                    this.edtCariAdi2.Text = this.dsTemp.Rows[0]["ACTNAME"].ToString();
                    this.edtCariNo2.Text = this.dsTemp.Rows[0]["ACTNO"].ToString();
                    this.edtKrediMiktar.Text = this.drBaslik["TOTAL"].ToString();
                    this.numTaksit.Value = this.SrvLib.StrToInt(this.drBaslik["PARTCOUNT"].ToString());
                    this.selectedBankId = this.SrvLib.StrToInt(this.drBaslik["BANKID"].ToString());
                    // The bank button is found only if BankaListesiOlustur has already built
                    // buttons for this bank type. Otherwise nothing is checked, but selectedBankId
                    // is still set from BANKID.
                    Control control = this.FindControl(this.panBankalar, "btnBanka" + this.drBaslik["BANKID"].ToString());
                    if (control != null)
                    {
                        ((trxGradientObject) control).Checked = true;
                    }
                    break;
                }
                case 0x1f7:
                case 0x1ff:
                    this.edtCariAdi3.Text = this.dsTemp.Rows[0]["ACTNAME"].ToString();
                    this.edtCariNo3.Text = this.dsTemp.Rows[0]["ACTNO"].ToString();
                    this.cbKasaCek.SelectedValue = this.drBaslik["CASHID"];
                    this.edVadeGun.Text = this.drDetay["DUEDAY"].ToString();
                    this.cbDoviz.SelectedValue = this.drBaslik["CURRCODE"];
                    this.edTutarCek.Text = this.drBaslik["CURRTOTAL"].ToString();
                    this.edBankAdi.Text = this.drDetay["BANKNAME"].ToString();
                    this.edBankCekNo.Text = this.drDetay["BANKCHEQUENO"].ToString();
                    break;
            }
        }

        /// <summary>
        /// Selects the document type's default cash box, then lets a fixed terminal cash id
        /// (Vcashid above 0) override it. The override runs second so it wins. It also disables the
        /// combo, and no shown code enables it again.
        /// </summary>
        private void cbEvrakTuru_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (DataTable table = this.SrvLib.CeGetDataTable("SELECT CASHID FROM DOCUMENTTYPE WHERE COMPANYID = " + this.SrvLib.Companyid + " AND DOCUMENTTYPEID = " + this.SrvLib.StrToInt(this.cbEvrakTuru.SelectedValue.ToString())))
            {
                if (table.Rows.Count > 0)
                {
                    this.cbKasa.SelectedValue = table.Rows[0]["CASHID"];
                }
            }
            if (this.SrvLib.Vcashid > 0)
            {
                this.cbKasa.SelectedValue = this.SrvLib.Vcashid;
                this.cbKasa.Enabled = false;
            }
        }

        /// <summary>
        /// Converts the picked due date into days from today. Picking a date 10 days ahead writes
        /// "10". Today or a past date leaves the field as it was.
        /// </summary>
        private void dtvade_ValueChanged(object sender, EventArgs e)
        {
            TimeSpan span = this.dtvade.Value.Date - this.SrvLib.GetDate();
            if (span.TotalDays > 0.0)
            {
                this.edVadeGun.Text = span.TotalDays.ToString();
            }
        }

        /// <summary>
        /// Marks this box as the keypad's text target and clears the number target.
        /// </summary>
        private void edBankAdi_GotFocus(object sender, EventArgs e)
        {
            this.ActiveControlStr = (TextBox) sender;
            this.ActiveControlNumber = null;
        }

        /// <summary>
        /// Same as edBankAdi_GotFocus, for the bank cheque number box.
        /// </summary>
        private void edBankCekNo_GotFocus(object sender, EventArgs e)
        {
            this.ActiveControlStr = (TextBox) sender;
            this.ActiveControlNumber = null;
        }

        /// <summary>
        /// Handler shared by all six account name and number boxes, so the keypad types into
        /// whichever one has focus.
        /// </summary>
        private void edtCariAdi_GotFocus(object sender, EventArgs e)
        {
            this.ActiveControlStr = (TextBox) sender;
            this.ActiveControlNumber = null;
        }

        /// <summary>
        /// Swaps each '*' for '.' as the user types, so "12*5" becomes "12.5". The caret then moves
        /// to the end, because reassigning Text resets it.
        /// </summary>
        private void edtKrediMiktar_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.edtKrediMiktar.Text.IndexOf('*') != -1)
            {
                this.edtKrediMiktar.Text = this.edtKrediMiktar.Text.Replace('*', '.');
                this.edtKrediMiktar.Select(this.edtKrediMiktar.Text.Length, 0);
            }
        }

        /// <summary>
        /// Handler shared by the amount boxes and edVadeGun. It makes the focused box the numeric
        /// keypad target.
        /// </summary>
        private void edTutar_GotFocus(object sender, EventArgs e)
        {
            this.ActiveControlStr = null;
            this.ActiveControlNumber = (TextBox) sender;
        }

        /// <summary>
        /// Same '*' to '.' swap for the cash amount box.
        /// </summary>
        private void edTutar_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.edTutar.Text.IndexOf('*') != -1)
            {
                this.edTutar.Text = this.edTutar.Text.Replace('*', '.');
                this.edTutar.Select(this.edTutar.Text.Length, 0);
            }
        }

        /// <summary>
        /// Same '*' to '.' swap for the cheque amount box.
        /// </summary>
        private void edTutarCek_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.edTutarCek.Text.IndexOf('*') != -1)
            {
                this.edTutarCek.Text = this.edTutarCek.Text.Replace('*', '.');
                this.edTutarCek.Select(this.edTutarCek.Text.Length, 0);
            }
        }

        private void edVadeGun_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Places the form at the top-left corner and scales it and its panels through SrvLib, so
        /// SrvLib must be set before this call. It makes the cash panel's account name box the
        /// first keypad target.
        /// </summary>
        public void Init()
        {
            base.Top = 0;
            base.Left = 0;
            this.SrvLib.ScaleControl(this);
            this.SrvLib.ScaleControl(this.pnlGiris);
            this.SrvLib.ScaleControl(this.panel3);
            this.SrvLib.ScaleControl(this.panel2);
            this.ActiveControlStr = this.edtCariAdi;
        }

        /// <summary>
        /// Opens the keypad for the current target. The true flag goes with the text box and the
        /// false flag with the number box.
        /// </summary>
        private void pcKlavye_Click(object sender, EventArgs e)
        {
            if (this.ActiveControlStr != null)
            {
                this.SrvLib.SetTusTakimi(this, this.ActiveControlStr, true, 0, 0);
            }
            else
            {
                this.SrvLib.SetTusTakimi(this, this.ActiveControlNumber, false, 0, 0);
            }
        }

        /// <summary>
        /// Clears the header rows, creates new working rows, empties the detail rows and clears the
        /// bank choice. Inputs are reset only when RooteSetAct is 0, and isModal keeps the account
        /// fields as well. When RooteSetAct is above 0, every input keeps its value. Any error,
        /// such as no type handler having run yet, is logged and shown instead of thrown.
        /// </summary>
        private void YeniFiseBasla()
        {
            try
            {
                this.dsFisBaslik.Rows.Clear();
                this.drBaslik = this.dsFisBaslik.NewRow();
                this.drDetay = this.dsFisDetay.NewRow();
                this.dsFisDetay.Rows.Clear();
                this.selectedBankId = -1;
                if (this.SrvLib.RooteSetAct == 0)
                {
                    if (!this.isModal)
                    {
                        this.ActId = 0;
                        this.edtCariAdi.Text = "";
                        this.edtCariNo.Text = "";
                        this.edtCariAdi2.Text = "";
                        this.edtCariNo2.Text = "";
                        this.edtCariAdi3.Text = "";
                        this.edtCariNo3.Text = "";
                    }
                    this.edTutar.Text = "0";
                    this.edtKrediMiktar.Text = "0";
                    this.numTaksit.Value = 0M;
                    this.edVadeGun.Text = "0";
                    this.edTutarCek.Text = "0";
                    this.edBankAdi.Text = "";
                    this.edBankCekNo.Text = "";
                }
            }
            catch (Exception exception)
            {
                this.SrvLib.WriteLog("YeniFis" + exception.Message, exception);
                this.SrvLib.MsgUyar(exception.Message);
            }
        }

        /// <summary>
        /// Closes the whole form from the type selection panel.
        /// </summary>
        private void btnGeri_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// A form opened through Edit has no type selection to return to, so back closes it.
        /// Otherwise it goes back to the type panel. The caption shows again in both cases.
        /// </summary>
        private void btnGeri1_Click(object sender, EventArgs e)
        {
            if (this.isEditing)
            {
                base.Close();
            }
            else
            {
                this.SrvLib.PanelGoster(this.pnlGiris, this.pnlMain);
            }
            this.lblCaption.Visible = true;
        }

        /// <summary>
        /// Handler shared by the three account number search buttons. A '2' or '3' after the first
        /// character of the sender's name picks that panel's box pair, and "btnCariNoAra" falls to
        /// the cash panel. A non-empty lookup result is resolved through SetAct. An empty one
        /// clears the name and ActId.
        /// </summary>
        private void btnCariNoAra_Click(object sender, EventArgs e)
        {
            TextBox edtCariAdi = null;
            TextBox edtCariNo = null;
            if ((sender as Control).Name.IndexOf("2") > 0)
            {
                edtCariAdi = this.edtCariAdi2;
                edtCariNo = this.edtCariNo2;
            }
            else if ((sender as Control).Name.IndexOf("3") > 0)
            {
                edtCariAdi = this.edtCariAdi3;
                edtCariNo = this.edtCariNo3;
            }
            else
            {
                edtCariNo = this.edtCariNo;
                edtCariAdi = this.edtCariAdi;
            }
            edtCariNo.Text = this.SrvLib.AlanAra("ACT", "ACTNO;REMTOTAL;REMTYPENAME", "ACTNO", "180;60;40", "Cari No;Bakiye;", "ACTNO", edtCariNo.Text, false);
            if (edtCariNo.Text != "")
            {
                this.SetAct("ACTNO", edtCariNo, edtCariAdi);
            }
            else
            {
                edtCariAdi.Text = "";
                this.ActId = 0;
            }
        }

        /// <summary>
        /// Mirror of btnCariNoAra_Click that searches by account name and resolves the number
        /// through SetAct.
        /// </summary>
        private void btnCariAdiAra_Click(object sender, EventArgs e)
        {
            TextBox edtCariAdi = null;
            TextBox edtCariNo = null;
            if ((sender as Control).Name.IndexOf("2") > 0)
            {
                edtCariAdi = this.edtCariAdi2;
                edtCariNo = this.edtCariNo2;
            }
            else if ((sender as Control).Name.IndexOf("3") > 0)
            {
                edtCariAdi = this.edtCariAdi3;
                edtCariNo = this.edtCariNo3;
            }
            else
            {
                edtCariNo = this.edtCariNo;
                edtCariAdi = this.edtCariAdi;
            }
            edtCariAdi.Text = this.SrvLib.AlanAra("ACT", "ACTNAME;REMTOTAL;REMTYPENAME", "ACTNAME", "180;60;40", "Cari Adı;Bakiye;", "ACTNAME", edtCariAdi.Text, false);
            if (edtCariAdi.Text != "")
            {
                this.SetAct("ACTNAME", edtCariNo, edtCariAdi);
            }
            else
            {
                edtCariNo.Text = "";
                this.ActId = 0;
            }
        }

        /// <summary>
        /// Finds the account by the given field, with single quotes doubled so a name like A'B is
        /// sent as A''B. If several rows match, the first one is used. When found, it fills the
        /// other box and sets ActId and ActPaymentDay. When nothing is found, it warns, clears both
        /// boxes and zeroes both ids, so the save handler's account check fails.
        /// </summary>
        public void SetAct(string VFieldName, TextBox ctrlNo, TextBox ctrlName)
        {
            try
            {
                if (VFieldName == "ACTNAME")
                {
                    this.dsTemp = this.SrvLib.CeGetDataTable("SELECT ACTID, ACTNO, PAYMENTDAY FROM ACT WHERE COMPANYID = " + this.SrvLib.Companyid + " AND ACTNAME = '" + ctrlName.Text.Replace("'", "''") + "'");
                    if (this.SrvLib.KayitVarmi(this.dsTemp))
                    {
                        ctrlNo.Text = this.dsTemp.Rows[0]["ACTNO"].ToString();
                    }
                }
                else
                {
                    this.dsTemp = this.SrvLib.CeGetDataTable("SELECT ACTID, ACTNAME, PAYMENTDAY FROM ACT WHERE COMPANYID = " + this.SrvLib.Companyid + " AND ACTNO = '" + ctrlNo.Text.Replace("'", "''") + "'");
                    if (this.SrvLib.KayitVarmi(this.dsTemp))
                    {
                        ctrlName.Text = this.dsTemp.Rows[0]["ACTNAME"].ToString();
                    }
                }
                if (this.SrvLib.KayitVarmi(this.dsTemp))
                {
                    this.ActId = this.SrvLib.StrToInt(this.dsTemp.Rows[0]["ACTID"].ToString());
                    this.ActPaymentDay = this.SrvLib.StrToInt(this.dsTemp.Rows[0]["PAYMENTDAY"].ToString());
                }
                else
                {
                    this.SrvLib.MsgUyar("Cari Kart Bulunamadı");
                    ctrlNo.Text = "";
                    ctrlName.Text = "";
                    this.ActId = 0;
                    this.ActPaymentDay = 0;
                }
            }
            catch (Exception exception)
            {
                this.SrvLib.WriteLog("SetAct" + exception.Message, exception);
                this.SrvLib.MsgUyar(exception.Message);
            }
        }

        /// <summary>
        /// Save for all three panels. It checks the account and bank, fills the header from the
        /// Root-specific branch, stops on a zero total, and stores the header. It then builds the
        /// detail row from the header. For a new receipt it inserts both rows, creates the account
        /// movement when not online, and commits. Printing, the optional event row and a reset
        /// follow.
        /// </summary>
        private void btnNakitKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.ActId == 0)
                {
                    this.SrvLib.MsgUyar("Lütfen Cari hesap Seçiniz!");
                }
                else
                {
                    // Credit card and bank transfer need a bank button pressed, and YeniFiseBasla
                    // resets the selection to -1 on every new receipt.
                    if (((this.Root == 0x25d) || (this.Root == 0x25a)) && (this.selectedBankId == -1))
                    {
                        this.SrvLib.MsgUyar("Lütfen Kredi kartı seçiniz!");
                    }
                    else
                    {
                        string text;
                        // Header fields shared by every type are filled first. The branches below
                        // add the type-specific ones.
                        this.drBaslik["COMPANYID"] = this.SrvLib.Companyid;
                        this.drBaslik["CPERIODID"] = this.SrvLib.Cperiodid;
                        // A new receipt takes the next id from the master table. When editing, the
                        // id copied in by Edit is kept.
                        if (!this.isEditing)
                        {
                            this.drBaslik["RECEIPTID"] = this.SrvLib.CeGetTableMaxValue(this.MasterTableName, "RECEIPTID");
                        }
                        // Only the cash path loads this combo. Other types take what a previous
                        // cash visit left selected, or "0" when nothing is selected.
                        if (this.cbEvrakTuru.SelectedValue != null)
                        {
                            this.drBaslik["RECEIPTTYPE"] = this.cbEvrakTuru.SelectedValue;
                        }
                        else
                        {
                            this.drBaslik["RECEIPTTYPE"] = "0";
                        }
                        this.drBaslik["TRANSTYPE"] = this.Root;
                        this.drBaslik["TRANSDATE"] = this.SrvLib.GetDate();
                        // Non-cash receipts get today as the average due date. The cheque branch
                        // below replaces it.
                        if (this.Root != 0x196)
                        {
                            this.drBaslik["DUEAVG"] = this.SrvLib.GetDate();
                        }
                        // Cash is always recorded in TL at rate 1, so TOTAL and CURRTOTAL are
                        // equal.
                        if (this.Root == 0x196)
                        {
                            this.drBaslik["ACTID"] = this.ActId;
                            this.drBaslik["CASHID"] = this.cbKasa.SelectedValue;
                            this.drBaslik["TOTAL"] = this.SrvLib.StrToFloat(this.edTutar.Text);
                            this.drBaslik["CURRTOTAL"] = this.SrvLib.StrToFloat(this.edTutar.Text);
                            this.drBaslik["CURREXC"] = 1;
                            this.drBaslik["CURRCODE"] = "TL";
                        }
                        else if ((this.Root == 0x1f7) || (this.Root == 0x1ff))
                        {
                            // The rate stays 1 when no currency is selected, so TOTAL equals the
                            // entered amount.
                            double num = 1.0;
                            if (this.cbDoviz.SelectedIndex != -1)
                            {
                                num = this.SrvLib.DovizKur(this.SrvLib.GetDate(), this.cbDoviz.SelectedValue.ToString());
                            }
                            this.drBaslik["ACTID"] = this.ActId;
                            this.drBaslik["CASHID"] = this.cbKasaCek.SelectedValue;
                            // The due date is today plus the day count in edVadeGun: "30" gives
                            // today plus 30 days. The detail row reuses this date as DUEDATE.
                            this.drBaslik["DUEAVG"] = this.SrvLib.GetDate().AddDays((double) this.SrvLib.StrToInt(this.edVadeGun.Text));
                            if (this.cbDoviz.SelectedIndex != -1)
                            {
                                this.drBaslik["CURRCODE"] = this.cbDoviz.SelectedValue.ToString();
                            }
                            else
                            {
                                this.drBaslik["CURRCODE"] = "TL";
                            }
                            this.drBaslik["CURRTOTAL"] = this.SrvLib.StrToFloat(this.edTutarCek.Text);
                            this.drBaslik["TOTAL"] = num * this.SrvLib.StrToFloat(this.edTutarCek.Text);
                            this.drBaslik["CURREXC"] = num;
                        }
                        else if ((this.Root == 0x25d) || (this.Root == 0x25a))
                        {
                            // PARTCOUNT is written for transfers too, where the instalment box is
                            // hidden and left at 0 by YeniFiseBasla.
                            this.drBaslik["ACTID"] = this.ActId;
                            this.drBaslik["BANKID"] = this.selectedBankId;
                            this.drBaslik["PARTCOUNT"] = this.numTaksit.Value;
                            this.drBaslik["TOTAL"] = this.SrvLib.StrToFloat(this.edtKrediMiktar.Text);
                            this.drBaslik["CURRTOTAL"] = this.SrvLib.StrToFloat(this.edtKrediMiktar.Text);
                            this.drBaslik["CURREXC"] = 1;
                            this.drBaslik["CURRCODE"] = "TL";
                        }
                        this.drBaslik["STATUS"] = 2;
                        // The receipt number comes from the numbering for this Root, and
                        // DOCUMENTNO takes the same value.
                        this.drBaslik["RECEIPTNO"] = this.SrvLib.GetFisNoXml(this.Root.ToString(), true).ToString();
                        this.drBaslik["DESCRIPTION"] = this.SrvLib.Deviceid + " Nolu Term.";
                        this.drBaslik["DOCUMENTNO"] = this.drBaslik["RECEIPTNO"];
                        this.drBaslik["INSERTDATE"] = this.SrvLib.GetDateTime();
                        this.drBaslik["INSERTUSERID"] = this.SrvLib.UserId;
                        this.drBaslik["EMPLOYEEID"] = this.SrvLib.EmployeeId;
                        this.drBaslik["CURRDATE"] = this.SrvLib.GetDate();
                        // The string form of a zero total is "0", so this catches an empty or zero
                        // amount. It returns before any row is added or inserted here.
                        if (this.drBaslik["TOTAL"].ToString() == "0")
                        {
                            this.SrvLib.MsgUyar("Lütfen '0' dan farklı bir Tutar Giriniz!");
                            return;
                        }
                        // The header table holds at most one row. The first save adds it, and
                        // later saves copy every column into row 0.
                        if (this.dsFisBaslik.Rows.Count == 0)
                        {
                            this.dsFisBaslik.Rows.Add(this.drBaslik);
                        }
                        else
                        {
                            for (int j = 0; j < this.dsFisBaslik.Columns.Count; j++)
                            {
                                this.dsFisBaslik.Rows[0][this.dsFisBaslik.Columns[j].ColumnName] = this.drBaslik[this.dsFisBaslik.Columns[j].ColumnName];
                            }
                        }
                        // Only non-empty values go into the list. An unset column reads as DBNull,
                        // whose text is "", so it is left out of the insert.
                        this.FieldList.Clear();
                        for (int k = 0; k < this.dsFisBaslik.Rows.Count; k++)
                        {
                            for (int m = 0; m < this.dsFisBaslik.Columns.Count; m++)
                            {
                                if (this.dsFisBaslik.Rows[k][this.dsFisBaslik.Columns[m].ColumnName].ToString() != "")
                                {
                                    this.SrvLib.CeAddParams(this.FieldList, this.dsFisBaslik.Columns[m].ColumnName, this.dsFisBaslik.Rows[k][this.dsFisBaslik.Columns[m].ColumnName]);
                                }
                            }
                            // The transaction opens right before the header insert and only for
                            // new receipts. In edit mode nothing is written, and the rows are only
                            // used for printing.
                            if (!this.isEditing)
                            {
                                this.SrvLib.CeBeginTransaction();
                                this.SrvLib.CeInsertTable(this.MasterTableName, this.FieldList);
                            }
                        }
                        this.drDetay["COMPANYID"] = this.SrvLib.Companyid;
                        this.drDetay["CPERIODID"] = this.SrvLib.Cperiodid;
                        // The detail row is linked to its header through RECEIPTID, and it is
                        // always item 1.
                        this.drDetay["RECEIPTID"] = this.drBaslik["RECEIPTID"];
                        this.drDetay["ITEMNO"] = 1;
                        this.drDetay["ITEMTYPE"] = 0;
                        this.drDetay["CURRCODE"] = this.drBaslik["CURRCODE"];
                        this.drDetay["CURRDATE"] = this.SrvLib.GetDate();
                        this.drDetay["CURREXC"] = this.drBaslik["CURREXC"];
                        // The line's CURRTOTAL takes the header CURRTOTAL. For a cheque of 100 in
                        // a currency at rate 30, the line gets 100 as CURRTOTAL and 3000 as TOTAL.
                        this.drDetay["CURRTOTAL"] = this.drBaslik["CURRTOTAL"];
                        this.drDetay["TOTAL"] = this.drBaslik["TOTAL"];
                        // Per-type detail fields: the cash box for cash, the account for card and
                        // transfer, and due date, days, bank name, cheque number and CSID 0 for
                        // cheques and notes.
                        if (this.Root == 0x196)
                        {
                            if (this.cbKasa.SelectedIndex != -1)
                            {
                                this.drDetay["CASHID"] = this.cbKasa.SelectedValue;
                            }
                        }
                        else if ((this.Root == 0x25d) || (this.Root == 0x25a))
                        {
                            this.drDetay["ACTID"] = this.ActId;
                        }
                        else if ((this.Root == 0x1f7) || (this.Root == 0x1ff))
                        {
                            this.drDetay["DUEDATE"] = this.drBaslik["DUEAVG"];
                            this.drDetay["DUEDAY"] = this.SrvLib.StrToInt(this.edVadeGun.Text);
                            this.drDetay["BANKNAME"] = this.edBankAdi.Text;
                            this.drDetay["BANKCHEQUENO"] = this.edBankCekNo.Text;
                            this.drDetay["CSID"] = 0;
                        }
                        // STATUS is set only when TableAlanAra reports that the detail table has
                        // that column.
                        if (this.SrvLib.TableAlanAra(this.dsFisDetay, "STATUS"))
                        {
                            this.drDetay["STATUS"] = 2;
                        }
                        // As with the header, the detail table keeps a single row, which is added
                        // once and overwritten afterwards.
                        if (this.dsFisDetay.Rows.Count == 0)
                        {
                            this.dsFisDetay.Rows.Add(this.drDetay);
                        }
                        else
                        {
                            for (int n = 0; n < this.dsFisDetay.Columns.Count; n++)
                            {
                                this.dsFisDetay.Rows[0][this.dsFisDetay.Columns[n].ColumnName] = this.drDetay[this.dsFisDetay.Columns[n].ColumnName];
                            }
                        }
                        this.FieldList.Clear();
                        // Same non-empty filter as the header, applied to the detail row's
                        // columns.
                        for (int i = 0; i < this.drDetay.Table.Columns.Count; i++)
                        {
                            if (this.drDetay[this.drDetay.Table.Columns[i].ColumnName].ToString() != "")
                            {
                                this.SrvLib.CeAddParams(this.FieldList, this.drDetay.Table.Columns[i].ColumnName, this.drDetay[this.drDetay.Table.Columns[i].ColumnName]);
                            }
                        }
                        if (!this.isEditing)
                        {
                            // Header and detail inserts, plus the account movement in offline
                            // mode, all happen before the commit. An exception here goes to the
                            // catch, which rolls back.
                            this.SrvLib.CeInsertTable(this.MasterTableName + "ITEM", this.FieldList);
                            if (!this.SrvLib.OnlineCalis)
                            {
                                this.SrvLib.CeCariHareketOlustur(this.drBaslik, this.Root, this.SrvLib.FieldToFloat(this.dsFisBaslik.Rows[0]["TOTAL"]));
                            }
                            this.SrvLib.CeCommitTransaction();
                            // Without a server connection, the user gets a success message with
                            // the receipt id. With a connection and online mode, the receipt is
                            // passed to the online integration instead.
                            if (!this.SrvLib.ServerBaglantisiVar())
                            {
                                this.SrvLib.MsgUyar(this.lblIslemBilgisi.Text + '\r' + "İşlemi Başarılı" + '\r' + '\r' + "Fiş Ref : " + this.drBaslik["RECEIPTID"].ToString());
                            }
                            else if (this.SrvLib.OnlineCalis)
                            {
                                this.SrvLib.OnlineEntegrasyon(this.Root, this.SrvLib.FieldToInt(this.drBaslik["RECEIPTID"]), this.MasterTableName, false);
                            }
                        }
                        // The three print boxes are all checked by default and only one belongs to
                        // the shown panel. The box of the current payment type decides printing.
                        if (((this.Root == 0x196) && this.chYazdir1.Checked) || (((this.Root == 0x25d) || (this.Root == 0x25a)) && this.chYazdir2.Checked) || (((this.Root == 0x1f7) || (this.Root == 0x1ff)) && this.chYazdir3.Checked))
                        {
                            // The print form receives both tables and is shown modally, so the
                            // code continues only after it closes.
                            if (this.frmYazdirFormu == null)
                            {
                                this.frmYazdirFormu = new frmYazdir();
                            }
                            this.frmYazdirFormu.SrvLib = this.SrvLib;
                            this.frmYazdirFormu.FormBilgileriOlustur(this.SrvLib.ProgramPath, this.Root.ToString(), this.dsFisBaslik, this.dsFisDetay);
                            this.frmYazdirFormu.Init();
                            this.frmYazdirFormu.ShowDialog();
                        }
                        // Goes back to the type panel even in edit mode. The next save on that
                        // form still follows the edit path.
                        this.SrvLib.PanelGoster(this.pnlGiris, this.pnlMain);
                        text = "";
                        // Adds an account event row when RooteSetAct is above 0. A cash receipt of
                        // 250 TL logs "Nakit Tahsilat :  Tutar : 250 -TL". This insert runs after
                        // the commit, and it also runs in edit mode.
                        if (this.SrvLib.RooteSetAct > 0)
                        {
                            if (this.Root == 0x196)
                            {
                                text = "Nakit Tahsilat : ";
                            }
                            else if (this.Root == 0x25d)
                            {
                                text = "K.Kartı Tahsilat : ";
                            }
                            else if (this.Root == 0x25a)
                            {
                                text = "Gelen Havele : ";
                            }
                            else if (this.Root == 0x1f7)
                            {
                                text = "Çek Girişi : ";
                            }
                            else if (this.Root == 0x1ff)
                            {
                                text = "Senet Girişi : ";
                            }
                            this.FieldList.Clear();
                            this.SrvLib.CeAddParams(this.FieldList, "ACTID", this.ActId);
                            this.SrvLib.CeAddParams(this.FieldList, "TRANSDATE", this.SrvLib.GetDate());
                            this.SrvLib.CeAddParams(this.FieldList, "EVENTDATE", this.SrvLib.GetDate());
                            this.SrvLib.CeAddParams(this.FieldList, "EVENT", text + " Tutar : " + this.dsFisDetay.Rows[0]["TOTAL"].ToString() + " -" + this.dsFisDetay.Rows[0]["CURRCODE"].ToString());
                            this.SrvLib.CeAddParams(this.FieldList, "COMPANYID", this.SrvLib.Companyid.ToString());
                            this.SrvLib.CeAddParams(this.FieldList, "EMPLOYEEID", this.SrvLib.EmployeeId.ToString());
                            this.SrvLib.CeAddParams(this.FieldList, "ACTEVENTSID", this.SrvLib.CeGetTableMaxValue("ACTEVENTS", "ACTEVENTSID"));
                            this.SrvLib.CeInsertTable("ACTEVENTS", this.FieldList);
                        }
                        // Gets the tables and rows ready for the next receipt of the same type,
                        // with inputs cleared or kept according to RooteSetAct.
                        this.YeniFiseBasla();
                    }
                }
            }
            catch (Exception exception)
            {
                // Every failure in the save lands here. It rolls back through SrvLib and shows the
                // error prefixed with "Evrak Kayıtta Hata".
                this.SrvLib.CeRollBackTransaction();
                this.SrvLib.MsgUyar("Evrak Kayıtta Hata : " + exception.Message);
            }
        }
    }
}
