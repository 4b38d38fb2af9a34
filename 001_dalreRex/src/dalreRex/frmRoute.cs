/*
 * Shows a sales employee's customer visit list for one route day and lets the user record a visit
 * outcome or pick an operation for the selected customer. Load restores saved column widths, fills
 * the day combo from ACTVISIT, selects a day and calls SetRouteList, which queries ACTVISIT joined
 * to ACT and colours each row by its visit STATUS. Rows in dtRoot keep the same order as ListView1
 * items, so the selection handler uses the focused item's index as the row index to set RooteACTID
 * and SrvLib.RooteSetAct. The four status buttons write the new STATUS and an ACTEVENTS row, then
 * reload the list. Choosing an operation from RootMenu stores its code in islem and closes the
 * form with DialogResult.OK; "Kapat" saves column widths and closes with Cancel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using dalreRex;
using PrireRio;
using System.Web.Services;

namespace dalreRex
{
    /// <summary>
    /// Route screen form; SrvLib must be assigned before the form is shown, because Load and every
    /// handler go through it.
    /// </summary>
    public class frmRoute : System.Windows.Forms.Form
    {
        #region Declarations
        /// <summary>
        /// Shared library object that supplies data access, settings, the current employee and
        /// route state such as RootDay and RooteSetAct.
        /// </summary>
        public lorvilioLib SrvLib;
        /// <summary>
        /// Operation code set by mi101_Click just before the form closes with OK; 101 may be turned
        /// into 102 for e-invoice customers.
        /// </summary>
        public int islem;
        public bool Efatura;
        /// <summary>
        /// Result of the last route query; its row order matches ListView1 item order, so an item
        /// index is also a row index.
        /// </summary>
        public DataTable dtRoot;
        public int grdsecilen;
        /// <summary>
        /// ACTID of the last selected row; it is copied into SrvLib.RooteSetAct on selection.
        /// </summary>
        public int RooteACTID;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView ListView1;
        private trxGradientObject btnislem;
        private trxGradientObject btnNoCash;
        private trxGradientObject btnNoVisit;
        private trxGradientObject btnClosed;
        private trxGradientObject btnYetkiliyok;
        private trxGradientObject btnrefresh;
        public System.Windows.Forms.ContextMenu RootMenu;
        private System.Windows.Forms.MenuItem mi101;
        private System.Windows.Forms.MenuItem mi103;
        private System.Windows.Forms.MenuItem mi406;
        private System.Windows.Forms.MenuItem mi102;
        private System.Windows.Forms.MenuItem mi104;
        private System.Windows.Forms.MenuItem mi408;
        private System.Windows.Forms.MenuItem mi407;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem miACT;
        private Resco.Controls.ProgressBar.ProgressBar pbpil;
        private trxGradientObject lblpersonel;
        public System.Windows.Forms.ComboBox cbRoute;
        private trxGradientObject trxGradientObject1;
        public System.Windows.Forms.ColumnHeader KOD;
        public System.Windows.Forms.ColumnHeader MÜŞTERİ;
        private System.Windows.Forms.ImageList imageListContact;
        private System.Windows.Forms.ColumnHeader BAKİYE;
        private System.Windows.Forms.MenuItem mi301;
        private System.Windows.Forms.MenuItem mi999;
        private trxGradientObject lblefatura;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Parameter list that is reused for every update and insert, so it is cleared before each
        /// one is built.
        /// </summary>
        ArrayList FieldList = new System.Collections.ArrayList();
        #endregion

        public frmRoute()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Reloads the list for SrvLib.EmployeeId and SrvLib.RootDay; Siralama "" sorts by status
        /// then route order, "NAME" by customer name, "NO" by customer number.
        /// </summary>
        public void SetRouteList(string Siralama)
        {
            string sql = "";

            lblpersonel.Text = SrvLib.EmployeeName + "| " + System.DateTime.Today.ToString("dd.MM.yyyy");
            // Lets the label repaint before the battery read and the query run.
            System.Windows.Forms.Application.DoEvents();

            // A reading of 255 is shown as a full green bar; any other value is used as the
            // percentage, e.g. 25 turns the bar red and 30 turns it steel blue.
            if (SrvLib.GetPowerStatus() == 255)
            {
                pbpil.Maximum = 100;
                pbpil.Value = 100;
                pbpil.BarColor = Color.Green;
            }
            else
            {

                pbpil.Maximum = 100;
                pbpil.Value = SrvLib.GetPowerStatus();
                if (pbpil.Value < 30)
                {
                    pbpil.BarColor = Color.Red;
                    pbpil.Refresh();
                }
                else
                {
                    pbpil.BarColor = Color.SteelBlue;
                    pbpil.Refresh();
                }
            }
            // The selected index is reset because the list is rebuilt below.
            grdsecilen = 0;
            Cursor.Current = Cursors.WaitCursor;

            if (Siralama == "")
                sql = "SELECT b.ACTID,b.ACTNO,b.ACTNAME,A.STATUS,B.REMTOTAL,B.REMTYPENAME,B.EFATURA FROM ACTVISIT A INNER JOIN ACT B ON A.COMPANYID=B.COMPANYID AND A.ACTID=B.ACTID AND A.EMPLOYEEID=" + SrvLib.EmployeeId + " AND A.DAY=" + SrvLib.RootDay + " ORDER BY A.STATUS,A.ORDBY,B.ACTNAME,B.ACTNO";

            if (Siralama == "NAME")
                sql = "SELECT b.ACTID,b.ACTNO,b.ACTNAME,A.STATUS,B.REMTOTAL,B.REMTYPENAME,B.EFATURA FROM ACTVISIT A INNER JOIN ACT B ON A.COMPANYID=B.COMPANYID AND A.ACTID=B.ACTID AND A.EMPLOYEEID=" + SrvLib.EmployeeId + " AND A.DAY=" + SrvLib.RootDay + " ORDER BY B.ACTNAME,B.ACTNO";

            if (Siralama == "NO")
                sql = "SELECT b.ACTID,b.ACTNO,b.ACTNAME,A.STATUS,B.REMTOTAL,B.REMTYPENAME,B.EFATURA FROM ACTVISIT A INNER JOIN ACT B ON A.COMPANYID=B.COMPANYID AND A.ACTID=B.ACTID AND A.EMPLOYEEID=" + SrvLib.EmployeeId + " AND A.DAY=" + SrvLib.RootDay + " ORDER BY B.ACTNO,B.ACTNAME";

            dtRoot = SrvLib.CeGetDataTable(sql);

            ListView1.Items.Clear();

            // One item per row: number, name, then balance and balance type joined by a space,
            // e.g. "120 TL".
            for (int i = 0; i <= dtRoot.Rows.Count - 1; i++)
            {
                ListViewItem item;

                item = new ListViewItem();
                item.SubItems[0].Text = dtRoot.Rows[i]["ACTNO"].ToString();

                ListViewItem.ListViewSubItem item1 = new ListViewItem.ListViewSubItem();
                ListViewItem.ListViewSubItem item2 = new ListViewItem.ListViewSubItem();

                item1.Text = dtRoot.Rows[i]["ACTNAME"].ToString();
                item.SubItems.Add(item1);

                item2.Text = dtRoot.Rows[i]["REMTOTAL"].ToString() + " " + dtRoot.Rows[i]["REMTYPENAME"].ToString();
                item.SubItems.Add(item2);

                // Statuses 1 to 4 borrow the colours of the status button that writes that value,
                // so a row changes colour to match the button that was pressed; status 5 is fixed
                // lime green, and other values keep the default colours.
                if (dtRoot.Rows[i]["STATUS"].ToString() == "1") //Bakiye Yetersiz
                {
                    item.BackColor = btnNoCash.EndColor;
                    item.ForeColor = btnNoCash.ForeColor;
                }
                if (dtRoot.Rows[i]["STATUS"].ToString() == "2")//İşyeri Kapalı
                {
                    item.BackColor = btnClosed.EndColor;
                    item.ForeColor = btnClosed.ForeColor;
                }
                if (dtRoot.Rows[i]["STATUS"].ToString() == "3")//GİDİLMEDİ
                {
                    item.BackColor = btnNoVisit.EndColor;
                    item.ForeColor = Color.Black;
                }
                if (dtRoot.Rows[i]["STATUS"].ToString() == "4")//YETKİLİ YOK
                {
                    item.BackColor = btnYetkiliyok.EndColor;
                    item.ForeColor = btnYetkiliyok.ForeColor;
                }
                if (dtRoot.Rows[i]["STATUS"].ToString() == "5")
                {
                    item.BackColor = Color.LimeGreen;
                    item.ForeColor = Color.White;
                }

                // If adding an item throws, the error is logged and the loop goes on with the next
                // row.
                try
                {
                    ListView1.Items.Add(item);
                }
                catch (Exception ex)
                {
                    SrvLib.WriteLog("SetRouteList :" + ex.Message, ex);
                }
            }
            Cursor.Current = Cursors.Default;
        }
        private void frmroute_Load(object sender, System.EventArgs e)
        {
            // Saved widths are applied only when ROOT0 holds a positive number; menuItem1_Click
            // writes these keys.
            if (SrvLib.StrToInt(SrvLib.XmlDegerAl("GRIDCOLUMNS.XML", "ROOT0", "")) > 0)
            {
                ListView1.Columns[0].Width = SrvLib.StrToInt(SrvLib.XmlDegerAl("GRIDCOLUMNS.XML", "ROOT0", ""));
                ListView1.Columns[1].Width = SrvLib.StrToInt(SrvLib.XmlDegerAl("GRIDCOLUMNS.XML", "ROOT1", ""));
                ListView1.Columns[2].Width = SrvLib.StrToInt(SrvLib.XmlDegerAl("GRIDCOLUMNS.XML", "ROOT2", ""));
            }
            SrvLib.ScaleControl(this);
            // DAY follows the convention 1 = Sunday through 7 = Saturday, with 0 as "other"; the
            // display text puts a number in front of each day name.
            SrvLib.CeComboDoldur(cbRoute, "SELECT DISTINCT DAY, CASE WHEN DAY = 1 THEN '7.PAZAR' WHEN DAY = 2 THEN '1.PAZARTESİ' WHEN DAY = 3 THEN '2.SALI' WHEN DAY = 4 THEN '3.ÇARŞAMBA' WHEN DAY = 5 THEN '4.PERŞEMBE' WHEN DAY = 6 THEN '5.CUMA' WHEN DAY = 7 THEN '6.CUMARTESİ' WHEN DAY = 0 THEN '0.DİĞER' END DYNAME FROM ACTVISIT WHERE" + SrvLib.CompanyWhere(), "DYNAME", "DAY");
            if (SrvLib.RooteSetDay == 0)
            {
                // DayOfWeek counts Sunday as 0, so adding 1 converts it to the DAY convention:
                // Wednesday (3) selects DAY 4, "3.ÇARŞAMBA". If that value cannot be selected, the
                // first day is used.
                int gun = (int)DateTime.Now.DayOfWeek;
                try
                {
                    cbRoute.SelectedValue = gun + 1;
                }
                catch
                {
                    if (cbRoute.Items.Count > 0) cbRoute.SelectedIndex = 0;
                }
            }
            else
                cbRoute.SelectedValue = SrvLib.RooteSetDay;
            // If selecting a day changed the combo index, cbRoute_SelectedIndexChanged has already
            // set RootDay and reloaded; this call loads the list again with the current RootDay.
            SetRouteList("");
        }
        /// <summary>
        /// Turns on or off only the operations that need a customer; mi999, mi301 and the close
        /// items stay as they are.
        /// </summary>
        private void menufalsetrue(Boolean Show)
        {
            mi101.Enabled = Show;
            mi102.Enabled = Show;
            mi103.Enabled = Show;
            mi104.Enabled = Show;
            mi406.Enabled = Show;
            mi407.Enabled = Show;
            mi408.Enabled = Show;
        }
        /// <summary>
        /// The menu opens at the form's top-left corner; customer operations are enabled only when
        /// a list item has focus, and they are disabled if that check throws.
        /// </summary>
        private void btnislem_Click(object sender, System.EventArgs e)
        {
            menufalsetrue(true);

            try
            {
                if (ListView1.FocusedItem != null && ListView1.FocusedItem.Index >= 0)
                    RootMenu.Show(this, new Point(0, 0));
                else
                {
                    menufalsetrue(false);
                    RootMenu.Show(this, new Point(0, 0));
                }
            }
            catch
            {
                menufalsetrue(false);
                RootMenu.Show(this, new Point(0, 0));
            }
        }
        /// <summary>
        /// Shared Click handler for the seven customer operation menu items; each one maps to the
        /// number in its own name.
        /// </summary>
        private void mi101_Click(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (sender == mi101) islem = 101;
            if (sender == mi102) islem = 102;
            if (sender == mi103) islem = 103;
            if (sender == mi104) islem = 104;
            if (sender == mi406) islem = 406;
            if (sender == mi407) islem = 407;
            if (sender == mi408) islem = 408;
            // A sales invoice for a customer whose ACT.EFATURA is true is changed to code 102, the
            // "Satış İrsaliyesi" item, so the caller receives 102 instead of 101.
            if (islem == 101)
            {
                using (DataTable dt = SrvLib.CeGetDataTable("SELECT EFATURA FROM ACT WHERE ACTID=" + RooteACTID))
                {
                    if (SrvLib.KayitVarmi(dt))
                    {
                        Efatura = SrvLib.FieldToBoolean(dt.Rows[0]["EFATURA"]);
                        if (Efatura == true) islem = 102;
                    }
                }
            }

            // Setting DialogResult closes the form when it is shown modally, handing islem and
            // RooteACTID back to the caller.
            DialogResult = DialogResult.OK;
        }
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // Saves the current widths under the same keys that frmroute_Load reads, so they come
            // back the next time the form opens.
            SrvLib.XmlDegerYaz("GRIDCOLUMNS.XML", "ROOT0", ListView1.Columns[0].Width.ToString());
            SrvLib.XmlDegerYaz("GRIDCOLUMNS.XML", "ROOT1", ListView1.Columns[1].Width.ToString());
            SrvLib.XmlDegerYaz("GRIDCOLUMNS.XML", "ROOT2", ListView1.Columns[2].Width.ToString());

            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Reads the customer from dtRoot at the focused item's index. An empty list or any
        /// exception, such as no focused item, falls through and clears grdsecilen, RooteSetAct and
        /// the menu header.
        /// </summary>
        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ListView1.Items.Count > 0)
                {
                    miACT.Text = dtRoot.Rows[ListView1.FocusedItem.Index]["ACTNAME"].ToString();
                    RooteACTID = SrvLib.StrToInt(dtRoot.Rows[ListView1.FocusedItem.Index]["ACTID"].ToString());
                    lblefatura.Visible = SrvLib.FieldToBoolean(dtRoot.Rows[ListView1.FocusedItem.Index]["EFATURA"]);
                    SrvLib.RooteSetAct = RooteACTID;
                    grdsecilen = ListView1.FocusedItem.Index;
                    return;
                }
            }
            catch
            {
            }
            grdsecilen = 0;
            SrvLib.RooteSetAct = 0;
            miACT.Text = "<Seçim Yapılmamış..>";
        }
        private void btnrefresh_Click(object sender, System.EventArgs e)
        {
            SetRouteList("");
        }
        /// <summary>
        /// Shared Click handler for the four status buttons. It needs both RooteSetAct and
        /// RooteACTID to be non-zero, and it asks for confirmation with the button caption,
        /// defaulting to No.
        /// </summary>
        private void btnClosed_Click(object sender, System.EventArgs e)
        {
            if (SrvLib.RooteSetAct == 0 || RooteACTID == 0 || ListView1.FocusedItem == null)
            {
                SrvLib.ShowMesaj(this, "Müşteri Seçimi Yapılmamış", Color.Red, true);
                return;
            }
            if (MessageBox.Show(((Control)sender).Text, "Olay Eklenecek.!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                FieldList.Clear();
                // The new STATUS is the pressed button's designer Tag ("1" to "4"); ScaleControl
                // overwrites Tags with "99", so it is taken from the button's place in this list.
                // The event text saved below is the button's caption.
                SrvLib.CeAddParams(FieldList, "STATUS", Array.IndexOf(new Control[] { btnNoCash, btnClosed, btnNoVisit, btnYetkiliyok }, sender) + 1);
                // For example, btnClosed is at index 1, so STATUS becomes 2 and SetRouteList
                // paints the row maroon. The update filters only by CompanyWhere and ACTID, so it
                // reaches that customer's visit rows for every day and employee.
                SrvLib.CeUpdateTable("ACTVISIT", FieldList, SrvLib.CompanyWhere() + " AND ACTID=" + RooteACTID.ToString());

                FieldList.Clear();
                SrvLib.CeAddParams(FieldList, "ACTID", RooteACTID);
                SrvLib.CeAddParams(FieldList, "TRANSDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(FieldList, "EVENTDATE", SrvLib.GetDate());
                SrvLib.CeAddParams(FieldList, "EVENT", ((Control)sender).Text);
                SrvLib.CeAddParams(FieldList, "COMPANYID", SrvLib.Companyid.ToString());
                SrvLib.CeAddParams(FieldList, "EMPLOYEEID", SrvLib.EmployeeId.ToString());
                // The event id is taken from CeGetTableMaxValue over ACTEVENTSID.
                SrvLib.CeAddParams(FieldList, "ACTEVENTSID", SrvLib.CeGetTableMaxValue("ACTEVENTS", "ACTEVENTSID"));
                SrvLib.CeInsertTable("ACTEVENTS", FieldList);

                // The reload makes the row show its new status colour.
                btnrefresh_Click(sender, e);
            }
        }
        private void cbRoute_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During data binding SelectedValue can be null; the day changes only when there is a
            // real value.
            if (cbRoute.SelectedValue != null && cbRoute.Items.Count > 0)
            {
                SrvLib.RootDay = SrvLib.StrToInt(cbRoute.SelectedValue.ToString());
                btnrefresh_Click(sender, e);
            }
        }
        private void mi301_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Opens the transfer form modally and hands it the same SrvLib instance.
        /// </summary>
        private void mi999_Click(object sender, EventArgs e)
        {
            using (frmTransfer Transfer = new frmTransfer())
            {
                Transfer.SrvLib = SrvLib;
                Transfer.ShowDialog();
                Transfer.Dispose();
            }
        }
        private void frmRoute_Activated(object sender, EventArgs e)
        {
            // Full-screen mode is applied only when the setting holds exactly "Checked". The lock
            // is released and taken again each time the form is activated. Any failure is ignored.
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
        #region Kod
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Tags "1" to "4" are set on the status buttons; the four buttons share
        /// btnClosed_Click, and six menu items share mi101_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRoute));
            this.ListView1 = new System.Windows.Forms.ListView();
            this.KOD = new System.Windows.Forms.ColumnHeader();
            this.MÜŞTERİ = new System.Windows.Forms.ColumnHeader();
            this.BAKİYE = new System.Windows.Forms.ColumnHeader();
            this.btnislem = new PrireRio.trxGradientObject();
            this.btnNoCash = new PrireRio.trxGradientObject();
            this.btnNoVisit = new PrireRio.trxGradientObject();
            this.btnClosed = new PrireRio.trxGradientObject();
            this.btnYetkiliyok = new PrireRio.trxGradientObject();
            this.btnrefresh = new PrireRio.trxGradientObject();
            this.RootMenu = new System.Windows.Forms.ContextMenu();
            this.miACT = new System.Windows.Forms.MenuItem();
            this.mi101 = new System.Windows.Forms.MenuItem();
            this.mi102 = new System.Windows.Forms.MenuItem();
            this.mi103 = new System.Windows.Forms.MenuItem();
            this.mi104 = new System.Windows.Forms.MenuItem();
            this.mi406 = new System.Windows.Forms.MenuItem();
            this.mi407 = new System.Windows.Forms.MenuItem();
            this.mi999 = new System.Windows.Forms.MenuItem();
            this.mi301 = new System.Windows.Forms.MenuItem();
            this.mi408 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.pbpil = new Resco.Controls.ProgressBar.ProgressBar();
            this.cbRoute = new System.Windows.Forms.ComboBox();
            this.lblpersonel = new PrireRio.trxGradientObject();
            this.trxGradientObject1 = new PrireRio.trxGradientObject();
            this.imageListContact = new System.Windows.Forms.ImageList();
            this.lblefatura = new PrireRio.trxGradientObject();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ListView1
            // 
            this.ListView1.BackColor = System.Drawing.Color.White;
            this.ListView1.Columns.Add(this.KOD);
            this.ListView1.Columns.Add(this.MÜŞTERİ);
            this.ListView1.Columns.Add(this.BAKİYE);
            this.ListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListView1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.ListView1.FullRowSelect = true;
            this.ListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ListView1.Location = new System.Drawing.Point(0, 0);
            this.ListView1.Name = "ListView1";
            this.ListView1.Size = new System.Drawing.Size(240, 187);
            this.ListView1.TabIndex = 25;
            this.ListView1.View = System.Windows.Forms.View.Details;
            this.ListView1.SelectedIndexChanged += new System.EventHandler(this.ListView1_SelectedIndexChanged);
            // 
            // KOD
            // 
            this.KOD.Text = "KOD";
            this.KOD.Width = 60;
            // 
            // MÜŞTERİ
            // 
            this.MÜŞTERİ.Text = "MÜŞTERİ";
            this.MÜŞTERİ.Width = 165;
            // 
            // BAKİYE
            // 
            this.BAKİYE.Text = "BAKİYE";
            this.BAKİYE.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.BAKİYE.Width = 60;
            // 
            // btnislem
            // 
            this.btnislem.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnislem.BorderColor = System.Drawing.Color.Black;
            this.btnislem.Checked = false;
            this.btnislem.CheckGroupNo = 0;
            this.btnislem.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnislem.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnislem.EndColor = System.Drawing.Color.LimeGreen;
            this.btnislem.EndOffset = 0;
            this.btnislem.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnislem.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnislem.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.btnislem.GradientEnabled = true;
            this.btnislem.Location = new System.Drawing.Point(3, 25);
            this.btnislem.Name = "btnislem";
            this.btnislem.ProgressDefaultCaption = null;
            this.btnislem.ProgressShow = true;
            this.btnislem.RoundedCorner = true;
            this.btnislem.Size = new System.Drawing.Size(121, 30);
            this.btnislem.StartColor = System.Drawing.Color.LimeGreen;
            this.btnislem.StartOffset = 0;
            this.btnislem.TabIndex = 40;
            this.btnislem.Tag = "İşlemler";
            this.btnislem.Text = "İşlemler";
            this.btnislem.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnislem.TransparentImage = true;
            this.btnislem.WithPressedEffect = true;
            this.btnislem.Click += new System.EventHandler(this.btnislem_Click);
            // 
            // btnNoCash
            // 
            this.btnNoCash.BackColor = System.Drawing.Color.Red;
            this.btnNoCash.BorderColor = System.Drawing.Color.Black;
            this.btnNoCash.Checked = false;
            this.btnNoCash.CheckGroupNo = 0;
            this.btnNoCash.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnNoCash.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNoCash.EndColor = System.Drawing.Color.Red;
            this.btnNoCash.EndOffset = 0;
            this.btnNoCash.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnNoCash.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnNoCash.ForeColor = System.Drawing.Color.White;
            this.btnNoCash.GradientEnabled = true;
            this.btnNoCash.Location = new System.Drawing.Point(3, 55);
            this.btnNoCash.Name = "btnNoCash";
            this.btnNoCash.ProgressDefaultCaption = null;
            this.btnNoCash.ProgressShow = true;
            this.btnNoCash.RoundedCorner = true;
            this.btnNoCash.Size = new System.Drawing.Size(121, 30);
            this.btnNoCash.StartColor = System.Drawing.Color.Red;
            this.btnNoCash.StartOffset = 0;
            this.btnNoCash.TabIndex = 41;
            this.btnNoCash.Tag = "1";
            this.btnNoCash.Text = "Bakiye Yetersiz";
            this.btnNoCash.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNoCash.TransparentImage = true;
            this.btnNoCash.WithPressedEffect = true;
            this.btnNoCash.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnNoVisit
            // 
            this.btnNoVisit.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnNoVisit.BorderColor = System.Drawing.Color.Black;
            this.btnNoVisit.Checked = false;
            this.btnNoVisit.CheckGroupNo = 0;
            this.btnNoVisit.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnNoVisit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNoVisit.EndColor = System.Drawing.Color.Orange;
            this.btnNoVisit.EndOffset = 0;
            this.btnNoVisit.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnNoVisit.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnNoVisit.ForeColor = System.Drawing.Color.Black;
            this.btnNoVisit.GradientEnabled = true;
            this.btnNoVisit.Location = new System.Drawing.Point(3, 85);
            this.btnNoVisit.Name = "btnNoVisit";
            this.btnNoVisit.ProgressDefaultCaption = null;
            this.btnNoVisit.ProgressShow = true;
            this.btnNoVisit.RoundedCorner = true;
            this.btnNoVisit.Size = new System.Drawing.Size(121, 30);
            this.btnNoVisit.StartColor = System.Drawing.Color.Orange;
            this.btnNoVisit.StartOffset = 0;
            this.btnNoVisit.TabIndex = 42;
            this.btnNoVisit.Tag = "3";
            this.btnNoVisit.Text = "Gidilmedi";
            this.btnNoVisit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnNoVisit.TransparentImage = true;
            this.btnNoVisit.WithPressedEffect = true;
            this.btnNoVisit.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnClosed
            // 
            this.btnClosed.BackColor = System.Drawing.Color.Black;
            this.btnClosed.BorderColor = System.Drawing.Color.Black;
            this.btnClosed.Checked = false;
            this.btnClosed.CheckGroupNo = 0;
            this.btnClosed.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnClosed.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnClosed.EndColor = System.Drawing.Color.Maroon;
            this.btnClosed.EndOffset = 0;
            this.btnClosed.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnClosed.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnClosed.ForeColor = System.Drawing.Color.White;
            this.btnClosed.GradientEnabled = true;
            this.btnClosed.Location = new System.Drawing.Point(126, 55);
            this.btnClosed.Name = "btnClosed";
            this.btnClosed.ProgressDefaultCaption = null;
            this.btnClosed.ProgressShow = true;
            this.btnClosed.RoundedCorner = true;
            this.btnClosed.Size = new System.Drawing.Size(113, 30);
            this.btnClosed.StartColor = System.Drawing.Color.Maroon;
            this.btnClosed.StartOffset = 0;
            this.btnClosed.TabIndex = 43;
            this.btnClosed.Tag = "2";
            this.btnClosed.Text = "İşyeri Kapalı";
            this.btnClosed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClosed.TransparentImage = true;
            this.btnClosed.WithPressedEffect = true;
            this.btnClosed.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnYetkiliyok
            // 
            this.btnYetkiliyok.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnYetkiliyok.BorderColor = System.Drawing.Color.Black;
            this.btnYetkiliyok.Checked = false;
            this.btnYetkiliyok.CheckGroupNo = 0;
            this.btnYetkiliyok.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnYetkiliyok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYetkiliyok.EndColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnYetkiliyok.EndOffset = 0;
            this.btnYetkiliyok.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnYetkiliyok.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnYetkiliyok.ForeColor = System.Drawing.Color.White;
            this.btnYetkiliyok.GradientEnabled = true;
            this.btnYetkiliyok.Location = new System.Drawing.Point(126, 85);
            this.btnYetkiliyok.Name = "btnYetkiliyok";
            this.btnYetkiliyok.ProgressDefaultCaption = null;
            this.btnYetkiliyok.ProgressShow = true;
            this.btnYetkiliyok.RoundedCorner = true;
            this.btnYetkiliyok.Size = new System.Drawing.Size(113, 30);
            this.btnYetkiliyok.StartColor = System.Drawing.Color.FromArgb(0, 64, 128);
            this.btnYetkiliyok.StartOffset = 0;
            this.btnYetkiliyok.TabIndex = 44;
            this.btnYetkiliyok.Tag = "4";
            this.btnYetkiliyok.Text = "Yetkili Yok";
            this.btnYetkiliyok.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYetkiliyok.TransparentImage = true;
            this.btnYetkiliyok.WithPressedEffect = true;
            this.btnYetkiliyok.Click += new System.EventHandler(this.btnClosed_Click);
            // 
            // btnrefresh
            // 
            this.btnrefresh.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnrefresh.BorderColor = System.Drawing.Color.Black;
            this.btnrefresh.Checked = false;
            this.btnrefresh.CheckGroupNo = 0;
            this.btnrefresh.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.btnrefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnrefresh.EndColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnrefresh.EndOffset = 0;
            this.btnrefresh.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.btnrefresh.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnrefresh.GradientEnabled = true;
            this.btnrefresh.Location = new System.Drawing.Point(126, 25);
            this.btnrefresh.Name = "btnrefresh";
            this.btnrefresh.ProgressDefaultCaption = null;
            this.btnrefresh.ProgressShow = true;
            this.btnrefresh.RoundedCorner = true;
            this.btnrefresh.Size = new System.Drawing.Size(113, 30);
            this.btnrefresh.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnrefresh.StartOffset = 0;
            this.btnrefresh.TabIndex = 47;
            this.btnrefresh.Tag = "Listeyi Yenile";
            this.btnrefresh.Text = "Listeyi Yenile";
            this.btnrefresh.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnrefresh.TransparentImage = true;
            this.btnrefresh.WithPressedEffect = true;
            this.btnrefresh.Click += new System.EventHandler(this.btnrefresh_Click);
            // 
            // RootMenu
            // 
            this.RootMenu.MenuItems.Add(this.miACT);
            this.RootMenu.MenuItems.Add(this.mi101);
            this.RootMenu.MenuItems.Add(this.mi102);
            this.RootMenu.MenuItems.Add(this.mi103);
            this.RootMenu.MenuItems.Add(this.mi104);
            this.RootMenu.MenuItems.Add(this.mi406);
            this.RootMenu.MenuItems.Add(this.mi407);
            this.RootMenu.MenuItems.Add(this.mi999);
            this.RootMenu.MenuItems.Add(this.mi301);
            this.RootMenu.MenuItems.Add(this.mi408);
            this.RootMenu.MenuItems.Add(this.menuItem9);
            this.RootMenu.MenuItems.Add(this.menuItem1);
            // 
            // miACT
            // 
            this.miACT.Enabled = false;
            this.miACT.Text = "ACT";
            // 
            // mi101
            // 
            this.mi101.Text = "Satış Faturası";
            this.mi101.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi102
            // 
            this.mi102.Text = "Satış İrsaliyesi";
            this.mi102.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi103
            // 
            this.mi103.Text = "Satış Siparişi";
            this.mi103.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi104
            // 
            this.mi104.Text = "Satış İade Faturası";
            this.mi104.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi406
            // 
            this.mi406.Text = "Tahsilat";
            this.mi406.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi407
            // 
            this.mi407.Text = "Günlük İşlemler";
            this.mi407.Click += new System.EventHandler(this.mi101_Click);
            // 
            // mi999
            // 
            this.mi999.Text = "Depo Trasfer Fişi";
            this.mi999.Click += new System.EventHandler(this.mi999_Click);
            // 
            // mi301
            // 
            this.mi301.Text = "Stok Bakiye Listesi";
            this.mi301.Click += new System.EventHandler(this.mi301_Click);
            // 
            // mi408
            // 
            this.mi408.Text = "Entegrasyon";
            this.mi408.Click += new System.EventHandler(this.mi101_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Text = "Vazgeç";
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Kapat";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // pbpil
            // 
            this.pbpil.BackgroundColor = System.Drawing.Color.White;
            this.pbpil.BarColor = System.Drawing.Color.Empty;
            this.pbpil.BorderColor = System.Drawing.Color.Black;
            this.pbpil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.pbpil.ForeColor = System.Drawing.Color.OrangeRed;
            this.pbpil.Location = new System.Drawing.Point(126, 117);
            this.pbpil.Name = "pbpil";
            this.pbpil.ShowText = true;
            this.pbpil.Size = new System.Drawing.Size(111, 12);
            this.pbpil.TabIndex = 55;
            this.pbpil.Text = "%0";
            // 
            // cbRoute
            // 
            this.cbRoute.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cbRoute.Location = new System.Drawing.Point(126, 4);
            this.cbRoute.Name = "cbRoute";
            this.cbRoute.Size = new System.Drawing.Size(111, 19);
            this.cbRoute.TabIndex = 57;
            this.cbRoute.SelectedIndexChanged += new System.EventHandler(this.cbRoute_SelectedIndexChanged);
            // 
            // lblpersonel
            // 
            this.lblpersonel.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblpersonel.BorderColor = System.Drawing.Color.Black;
            this.lblpersonel.Checked = false;
            this.lblpersonel.CheckGroupNo = 0;
            this.lblpersonel.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlLabel;
            this.lblpersonel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lblpersonel.EndColor = System.Drawing.Color.White;
            this.lblpersonel.EndOffset = 0;
            this.lblpersonel.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.lblpersonel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblpersonel.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.lblpersonel.GradientEnabled = true;
            this.lblpersonel.Location = new System.Drawing.Point(3, 3);
            this.lblpersonel.Name = "lblpersonel";
            this.lblpersonel.ProgressDefaultCaption = null;
            this.lblpersonel.ProgressShow = true;
            this.lblpersonel.RoundedCorner = true;
            this.lblpersonel.Size = new System.Drawing.Size(119, 21);
            this.lblpersonel.StartColor = System.Drawing.Color.White;
            this.lblpersonel.StartOffset = 0;
            this.lblpersonel.TabIndex = 58;
            this.lblpersonel.Tag = "";
            this.lblpersonel.Text = null;
            this.lblpersonel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblpersonel.TransparentImage = true;
            this.lblpersonel.WithPressedEffect = false;
            // 
            // trxGradientObject1
            // 
            this.trxGradientObject1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.trxGradientObject1.BorderColor = System.Drawing.Color.Black;
            this.trxGradientObject1.Checked = false;
            this.trxGradientObject1.CheckGroupNo = 0;
            this.trxGradientObject1.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlButton;
            this.trxGradientObject1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.trxGradientObject1.EndColor = System.Drawing.Color.FromArgb(192, 255, 255);
            this.trxGradientObject1.EndOffset = 0;
            this.trxGradientObject1.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.trxGradientObject1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.trxGradientObject1.ForeColor = System.Drawing.Color.Black;
            this.trxGradientObject1.GradientEnabled = true;
            this.trxGradientObject1.Location = new System.Drawing.Point(4, 115);
            this.trxGradientObject1.Name = "trxGradientObject1";
            this.trxGradientObject1.ProgressDefaultCaption = null;
            this.trxGradientObject1.ProgressShow = true;
            this.trxGradientObject1.RoundedCorner = true;
            this.trxGradientObject1.Size = new System.Drawing.Size(238, 16);
            this.trxGradientObject1.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.trxGradientObject1.StartOffset = 0;
            this.trxGradientObject1.TabIndex = 60;
            this.trxGradientObject1.Tag = "3";
            this.trxGradientObject1.Text = "Pil Durumu";
            this.trxGradientObject1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.trxGradientObject1.TransparentImage = true;
            this.trxGradientObject1.WithPressedEffect = false;
            // 
            // imageListContact
            // 
            this.imageListContact.ImageSize = new System.Drawing.Size(25, 25);
            this.imageListContact.Images.Clear();
            this.imageListContact.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imageListContact.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            // 
            // lblefatura
            // 
            this.lblefatura.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.lblefatura.BorderColor = System.Drawing.Color.Black;
            this.lblefatura.Checked = false;
            this.lblefatura.CheckGroupNo = 0;
            this.lblefatura.ControlType = PrireRio.trxGradientObject.ObjControlType.ControlLabel;
            this.lblefatura.DialogResult = System.Windows.Forms.DialogResult.None;
            this.lblefatura.EndColor = System.Drawing.Color.Black;
            this.lblefatura.EndOffset = 0;
            this.lblefatura.FillDirectionVertical = PrireRio.GradientFill.FillDirection.TopToBottom;
            this.lblefatura.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblefatura.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblefatura.GradientEnabled = true;
            this.lblefatura.Location = new System.Drawing.Point(134, 3);
            this.lblefatura.Name = "lblefatura";
            this.lblefatura.ProgressDefaultCaption = null;
            this.lblefatura.ProgressShow = true;
            this.lblefatura.RoundedCorner = true;
            this.lblefatura.Size = new System.Drawing.Size(103, 19);
            this.lblefatura.StartColor = System.Drawing.Color.Black;
            this.lblefatura.StartOffset = 0;
            this.lblefatura.TabIndex = 62;
            this.lblefatura.Tag = "";
            this.lblefatura.Text = "E-Fatura Mükellefi";
            this.lblefatura.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblefatura.TransparentImage = true;
            this.lblefatura.Visible = false;
            this.lblefatura.WithPressedEffect = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblpersonel);
            this.panel1.Controls.Add(this.trxGradientObject1);
            this.panel1.Controls.Add(this.cbRoute);
            this.panel1.Controls.Add(this.btnislem);
            this.panel1.Controls.Add(this.pbpil);
            this.panel1.Controls.Add(this.btnNoCash);
            this.panel1.Controls.Add(this.btnrefresh);
            this.panel1.Controls.Add(this.btnNoVisit);
            this.panel1.Controls.Add(this.btnYetkiliyok);
            this.panel1.Controls.Add(this.btnClosed);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 187);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 133);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ListView1);
            this.panel2.Controls.Add(this.lblefatura);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 320);
            // 
            // frmRoute
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "frmRoute";
            this.Load += new System.EventHandler(this.frmroute_Load);
            this.Activated += new System.EventHandler(this.frmRoute_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
