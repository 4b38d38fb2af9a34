/*
 * Shows a password-only login form: the Giriş handler looks the password up in EMPLOYEE through
 * the shared SrvLib object, then loads the user, terminal, barcode-parameter and branch settings
 * into SrvLib and closes with DialogResult.OK. If a step throws, the form shows a warning and
 * closes with Cancel, while Çıkış closes with No. Ayarlar opens the connection settings dialog,
 * behind a password prompt when SYSTEM.XML holds a TSIFRE value, and reloads system settings
 * afterwards. The caller must assign SrvLib before showing the form, since Load and each handler
 * use it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO;

namespace dalreRex
{
    public class frmKullanici : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once with the form, reused on every Ayarlar click and disposed in Dispose.
        /// </summary>
        frmBaglantiAyarlari FRMBaglantiAyarlari = new frmBaglantiAyarlari();
        public lorvilioLib SrvLib;
        private Panel panel1;
        public Label lblVersiyon;
        private System.Net.Sockets.NetworkStream AgAkimi;
        private System.IO.StreamReader AkimOkuyucu;
        private System.IO.StreamWriter AkimYazici;
        private System.ComponentModel.IContainer components;
        private PrireRio.trxGradientObject btnCikis;
        private PrireRio.trxGradientObject btnGiris;
        /// <summary>
        /// Each protocol marker ends with character code 3, and GetServerCmd and GetServerMsg look
        /// for the cmd and smsg pairs.
        /// </summary>
        string protokol = "trxprotokol" + (char)Convert.ToInt32(3);
        string trx_protokol = "lorvilio_V2";
        string postprotokol = "/trx" + (char)Convert.ToInt32(3);
        string connection_req = "C";
        string req_postfix = "/req" + (char)Convert.ToInt32(3);
        string user_prefix = "usr" + (char)Convert.ToInt32(3);
        string user_postfix = "/usr" + (char)Convert.ToInt32(3);
        string req_prefix = "req" + (char)Convert.ToInt32(3);
        string password_prefix = "pwd" + (char)Convert.ToInt32(3);
        string password_postfix = "/pwd" + (char)Convert.ToInt32(3);
        string sysuser_prefix = "sysusr" + (char)Convert.ToInt32(3);
        string sysuser_postfix = "/sysusr" + (char)Convert.ToInt32(3);
        string cmd_prefix = "cmd" + (char)Convert.ToInt32(3);
        string cmd_postfix = "/cmd" + (char)Convert.ToInt32(3);
        string msg_prefix = "smsg" + (char)Convert.ToInt32(3);
        string msg_postfix = "/smsg" + (char)Convert.ToInt32(3);
        PrireRio.trxGradientObject btnAyarlar;
        private ImageList imageList1;
        private TextBox edtSifre;
        private PrireRio.trxGradientObject trxGradientObject1;
        PrireRio.trxGradientObject klavye;
        private System.Windows.Forms.Timer timer1;
        PrireRio.trxGradientObject trxGradientObject2;
        private Panel panel2;
        private PictureBox pictureBox1;

        public frmKullanici()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnCikis_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }

        /// <summary>
        /// Returns the text between the first cmd_prefix and the first cmd_postfix, e.g.
        /// "cmd"+char3+"OPEN/cmd"+char3 gives st = 0 + 4 = 4, en = 8, result "OPEN". If the postfix
        /// is absent, en is -1, the length is negative and Substring throws.
        /// </summary>
        string GetServerCmd(string str)
        { //server dan gelen mesajı parse edip komutu verir
            int st, en;
            st = str.IndexOf(cmd_prefix) + cmd_prefix.Length;
            en = str.IndexOf(cmd_postfix);
            return str.Substring(st, en - st);
        }

        /// <summary>
        /// Same cut as GetServerCmd with the smsg pair; the first prefix match comes before the
        /// "/smsg" inside the postfix, so st lands right after the opening marker.
        /// </summary>
        string GetServerMsg(string str)
        {//Server dan gelen mesajı parse edip mesajı verir
            int st, en;
            st = str.IndexOf(msg_prefix) + msg_prefix.Length;
            en = str.IndexOf(msg_postfix);
            return str.Substring(st, en - st);
        }

        bool ConnectServer()
        {
            return true;
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            DataTable dt;
            try
            {
                // An empty password returns without setting DialogResult, so the form stays open.
                if (this.edtSifre.Text.ToString() == "")
                    return;

                // Single quotes are doubled so the typed text stays inside the SQL literal, and
                // only the password is matched.
                dt = SrvLib.CeGetDataTable("SELECT COMPANYID, USERID, EMPLOYEEID,EMPLOYEENAME FROM EMPLOYEE WHERE PASS = '" + this.edtSifre.Text.ToString().Replace("'", "''") + "'");

                if (dt.Rows.Count == 0)
                {
                    SrvLib.MsgUyar("Kullanıcı veya Şifre hatalı!");
                    return;
                }

                // When several employees share a password, the first returned row decides who logs
                // in.
                SrvLib.UserId = SrvLib.StrToInt(dt.Rows[0]["USERID"].ToString());
                SrvLib.EmployeeId = SrvLib.StrToInt(dt.Rows[0]["EMPLOYEEID"].ToString());
                SrvLib.EmployeeName = dt.Rows[0]["EMPLOYEENAME"].ToString();

                // Looks up this terminal's row by SrvLib.Deviceid; if none comes back, the
                // terminal fields keep their earlier values.
                dt = SrvLib.CeGetDataTable("SELECT * FROM ELTERMINALI WHERE " + SrvLib.CompanyWhere() + " AND ELTERMINALIID = " + SrvLib.Deviceid);
                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        SrvLib.CihazAciklama = dt.Rows[0]["DESCRIPTION"].ToString();
                        SrvLib.Companyid = SrvLib.StrToInt(dt.Rows[0]["COMPANYID"].ToString());
                        SrvLib.Cperiodid = SrvLib.StrToInt(dt.Rows[0]["CPERIODID"].ToString());
                        SrvLib.AlertServerName = dt.Rows[0]["ALERTSERVER"].ToString();
                        // Optional columns are read only when the table has them, and the bool
                        // flags become true only for the exact text "True".
                        if (dt.Columns.IndexOf("LOTLUISLEM") > -1)
                            SrvLib.LotluIslem = dt.Rows[0]["LOTLUISLEM"].ToString() == "True";
                        if (dt.Columns.IndexOf("BARCODEACTSEL") > -1)
                            SrvLib.isACTNOFromBarkod = dt.Rows[0]["BARCODEACTSEL"].ToString() == "True";
                        if (dt.Columns.IndexOf("BARCODEACTCH") > -1)
                            SrvLib.BarcodeActChar = dt.Rows[0]["BARCODEACTCH"].ToString();
                        if (dt.Columns.IndexOf("TERMAUTPASS") > -1)
                            SrvLib.TerminalPass = dt.Rows[0]["TERMAUTPASS"].ToString();

                    }


                // The barcode quantity prefix is replaced only when the parameter row exists.
                dt = SrvLib.CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + SrvLib.CompanyWhere() + " AND PARAMNAME = 'BARKODBASLANGICIMIKTARLI'");
                if (dt.Rows.Count > 0)
                {
                    SrvLib.MikBarBas = dt.Rows[0]["PARAMVALUE"].ToString();
                }

                dt = SrvLib.CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + SrvLib.CompanyWhere() + " AND PARAMNAME = 'BARKODMIKTARBOLENI'");
                if (dt.Rows.Count > 0)
                {
                    SrvLib.MikBarBolen = dt.Rows[0]["PARAMVALUE"].ToString();
                }

                // Falls back to a divisor of "1000" when it is still empty after the lookup.
                if (SrvLib.MikBarBolen == "")
                    SrvLib.MikBarBolen = "1000";




                //select SubeNo and Sube id from SubeUsers
                dt = SrvLib.CeGetDataTable("SELECT A.SUBEID, B.SUBENO, B.DEPOTID FROM SUBEUSERS A, SUBE B WHERE A.COMPANYID = B.COMPANYID AND A.SUBEID = B.SUBEID AND  A.COMPANYID = "
                    + SrvLib.Companyid + " AND A.USERID = " + SrvLib.UserId);
                SrvLib.SetServerSnFarki();
                // Only the first branch row is used, and a positive Vdepotid replaces that
                // branch's depot.
                if (dt.Rows.Count > 0)
                {
                    SrvLib.UserDepotId = SrvLib.StrToInt(dt.Rows[0]["DEPOTID"].ToString());
                    SrvLib.SubeId = SrvLib.StrToInt(dt.Rows[0]["SUBEID"].ToString());
                    SrvLib.SubeNo = dt.Rows[0]["SUBENO"].ToString();
                    if (SrvLib.Vdepotid > 0)
                        SrvLib.UserDepotId = SrvLib.Vdepotid;
                }
                else
                {
                    // A user with no branch gets SubeId 0 and an empty SubeNo rather than values
                    // from a previous login.
                    SrvLib.SubeId = 0;
                    SrvLib.SubeNo = "";
                }


                // Setting DialogResult closes the modal form and reports success to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure in the chain above, including a null table, ends the login with a
                // warning and Cancel.
                SrvLib.MsgUyar(ex.Message);
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void edtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) this.edtSifre.Focus();
        }

        private void btnAyarlar_Click(object sender, EventArgs e)
        {
            // The prompt appears only when TSIFRE is set, and a wrong entry shows a warning and
            // skips the settings dialog.
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "TSIFRE", "") != "")
            {
                frmSPass FRMSPass = new frmSPass();
                FRMSPass.SrvLib = this.SrvLib;
                if (FRMSPass.ShowDialog() == DialogResult.OK)
                {
                    // DoEvents lets the splash paint before Init runs on the UI thread.
                    SrvLib.FRMSplash.Show();
                    Application.DoEvents();
                    FRMBaglantiAyarlari.SrvLib = this.SrvLib;
                    FRMBaglantiAyarlari.Init();
                    FRMBaglantiAyarlari.ShowDialog();
                    // Reloads system settings after the dialog closes so changes take effect on
                    // the next login.
                    SrvLib.GetSystemIni();
                    SrvLib.FRMSplash.Hide();
                }
                else
                {
                    SrvLib.MsgUyar("Yanlış Şifre Girdiniz.", true);
                }

            }
            else
            {
                // Same sequence as the protected branch above, without the password prompt.
                SrvLib.FRMSplash.Show();
                Application.DoEvents();
                FRMBaglantiAyarlari.SrvLib = this.SrvLib;
                FRMBaglantiAyarlari.Init();
                FRMBaglantiAyarlari.ShowDialog();
                SrvLib.GetSystemIni();
                SrvLib.FRMSplash.Hide();
            }

        }

        /// <summary>
        /// Enter only moves focus to the login button; it does not press it.
        /// </summary>
        private void edtSifre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnGiris.Focus();
            }
        }

        /// <summary>
        /// Scales the controls first, then puts the cursor in the password box.
        /// </summary>
        private void frmKullanici_Load(object sender, EventArgs e)
        {
            SrvLib.ScaleControl(this);
            this.edtSifre.Focus();
        }

        /// <summary>
        /// Records the focused box so the on-screen keyboard knows where to type; sender must be a
        /// TextBox or the cast throws.
        /// </summary>
        private void edtUser_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = (TextBox)sender;
        }

        /// <summary>
        /// Opens the key pad for the box last recorded by edtUser_GotFocus.
        /// </summary>
        private void klavye_Click(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this,SrvLib.ActiveControl);
        }

        /// <summary>
        /// In full-screen mode, each activation unlocks and then locks again by this form's title,
        /// and any error from StartLock is ignored.
        /// </summary>
        private void frmKullanici_Activated(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (null != components) components.Dispose();
                // The form owns the reused settings dialog, so it releases it here.
                FRMBaglantiAyarlari.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the form out for a 240x320 screen: logo on top, buttons docked at the bottom, and a
        /// masked password box wired to the focus and Enter handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKullanici));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.btnGiris = new PrireRio.trxGradientObject();
            this.btnAyarlar = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.edtSifre = new System.Windows.Forms.TextBox();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.lblVersiyon = new System.Windows.Forms.Label();
            this.trxGradientObject2 = new PrireRio.trxGradientObject();
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.klavye);
            this.panel1.Controls.Add(this.edtSifre);
            this.panel1.Controls.Add(this.trxGradientObject1);
            this.panel1.Controls.Add(this.lblVersiyon);
            this.panel1.Controls.Add(this.trxGradientObject2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 320);
            this.panel1.Tag = "1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(240, 48);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnCikis);
            this.panel2.Controls.Add(this.btnGiris);
            this.panel2.Controls.Add(this.btnAyarlar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 202);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 118);
            // 
            // btnCikis
            // 
            this.btnCikis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCikis.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnCikis.BorderColor = System.Drawing.Color.DimGray;
            this.btnCikis.Checked = false;
            this.btnCikis.CheckGroupNo = 0;
            this.btnCikis.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnCikis.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCikis.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnCikis.EndOffset = 0;
            this.btnCikis.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnCikis.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnCikis.GradientEnabled = true;
            this.btnCikis.Image = ((System.Drawing.Image)(resources.GetObject("btnCikis.Image")));
            this.btnCikis.Location = new System.Drawing.Point(10, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = false;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(104, 39);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 11;
            this.btnCikis.Text = "Çıkış";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // btnGiris
            // 
            this.btnGiris.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGiris.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnGiris.BorderColor = System.Drawing.Color.DimGray;
            this.btnGiris.Checked = false;
            this.btnGiris.CheckGroupNo = 0;
            this.btnGiris.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnGiris.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGiris.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGiris.EndOffset = 0;
            this.btnGiris.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnGiris.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGiris.GradientEnabled = true;
            this.btnGiris.Image = ((System.Drawing.Image)(resources.GetObject("btnGiris.Image")));
            this.btnGiris.Location = new System.Drawing.Point(133, 3);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.ProgressDefaultCaption = null;
            this.btnGiris.ProgressShow = true;
            this.btnGiris.RoundedCorner = true;
            this.btnGiris.Size = new System.Drawing.Size(104, 39);
            this.btnGiris.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGiris.StartOffset = 0;
            this.btnGiris.TabIndex = 12;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnGiris.TransparentImage = true;
            this.btnGiris.WithPressedEffect = true;
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // btnAyarlar
            // 
            this.btnAyarlar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAyarlar.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnAyarlar.BorderColor = System.Drawing.Color.Gray;
            this.btnAyarlar.Checked = false;
            this.btnAyarlar.CheckGroupNo = 0;
            this.btnAyarlar.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnAyarlar.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAyarlar.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnAyarlar.EndOffset = 0;
            this.btnAyarlar.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnAyarlar.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnAyarlar.GradientEnabled = true;
            this.btnAyarlar.Image = ((System.Drawing.Image)(resources.GetObject("btnAyarlar.Image")));
            this.btnAyarlar.Location = new System.Drawing.Point(189, 66);
            this.btnAyarlar.Name = "btnAyarlar";
            this.btnAyarlar.ProgressDefaultCaption = null;
            this.btnAyarlar.ProgressShow = true;
            this.btnAyarlar.RoundedCorner = true;
            this.btnAyarlar.Size = new System.Drawing.Size(48, 47);
            this.btnAyarlar.StartColor = System.Drawing.Color.Gainsboro;
            this.btnAyarlar.StartOffset = 0;
            this.btnAyarlar.TabIndex = 15;
            this.btnAyarlar.Text = "Ayarlar";
            this.btnAyarlar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAyarlar.TransparentImage = true;
            this.btnAyarlar.WithPressedEffect = true;
            this.btnAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(167, 137);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(46, 30);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 27;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.klavye_Click);
            // 
            // edtSifre
            // 
            this.edtSifre.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.edtSifre.Location = new System.Drawing.Point(19, 136);
            this.edtSifre.Name = "edtSifre";
            this.edtSifre.PasswordChar = '*';
            this.edtSifre.Size = new System.Drawing.Size(142, 32);
            this.edtSifre.TabIndex = 3;
            this.edtSifre.GotFocus += new System.EventHandler(this.edtUser_GotFocus);
            this.edtSifre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtSifre_KeyDown);
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.RoundRect;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Location = new System.Drawing.Point(13, 92);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(207, 38);
            this.trxGradientObject1.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 22;
            this.trxGradientObject1.Text = "Şifrenizi Giriniz";
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = false;
            // 
            // lblVersiyon
            // 
            this.lblVersiyon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVersiyon.Location = new System.Drawing.Point(5, 299);
            this.lblVersiyon.Name = "lblVersiyon";
            this.lblVersiyon.Size = new System.Drawing.Size(100, 16);
            // 
            // trxGradientObject2
            // 
            this.trxGradientObject2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.trxGradientObject2.Checked = false;
            this.trxGradientObject2.CheckGroupNo = 0;
            this.trxGradientObject2.ControlType = PrireRio.trxGradientObject.ObjControlType.RoundRect;
            this.trxGradientObject2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject2.EndColor = System.Drawing.Color.WhiteSmoke;
            this.trxGradientObject2.EndOffset = 0;
            this.trxGradientObject2.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.trxGradientObject2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject2.GradientEnabled = true;
            this.trxGradientObject2.Location = new System.Drawing.Point(13, 133);
            this.trxGradientObject2.Name = "trxGradientObject2";
            this.trxGradientObject2.ProgressDefaultCaption = null;
            this.trxGradientObject2.ProgressShow = true;
            this.trxGradientObject2.RoundedCorner = true;
            this.trxGradientObject2.Size = new System.Drawing.Size(207, 38);
            this.trxGradientObject2.StartColor = System.Drawing.Color.Gainsboro;
            this.trxGradientObject2.StartOffset = 0;
            this.trxGradientObject2.TabIndex = 23;
            this.trxGradientObject2.Text = null;
            this.trxGradientObject2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.trxGradientObject2.TransparentImage = true;
            this.trxGradientObject2.WithPressedEffect = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(28, 28);
            this.imageList1.Images.Clear();
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            // 
            // frmKullanici
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmKullanici";
            this.Tag = "1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmKullanici_Load);
            this.Activated += new System.EventHandler(this.frmKullanici_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
