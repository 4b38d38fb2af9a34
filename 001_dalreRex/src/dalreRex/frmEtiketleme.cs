/*
 * A barcode-labelling form. Each Enter in the barcode box looks the code up in the stock, barcode
 * and price tables and adds a row to the in-memory table tmpEtiket shown in the grid, and
 * double-clicking a grid row removes it. Load must run first, because it builds tmpEtiket's empty
 * schema and sets the price type and COM port that lookups and rows use. Choosing an earlier
 * receipt replays its barcodes through the same Enter handler, and Edit adds one row of an
 * existing receipt and switches saving into update mode. Saving either renders template files and
 * uploads them by FTP, or writes LABELPRINTHISTORY rows under one receipt id, deleting, updating
 * or inserting when editing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace dalreRex
{
    /// <summary>
    /// Most state lives in fields shared between handlers: tmpEtiket holds the pending labels and
    /// backs the grid, tmpData is a scratch result reused by whichever query ran last, and the
    /// flags below switch how the handlers behave.
    /// </summary>
    public class frmEtiketleme : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox edtBarkod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGrid grdEtiket;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblBarkodSayisi;
        private PrireRio.trxGradientObject btnKaydet;
        private PrireRio.trxGradientObject btnCikis;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cbFisNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pcKlavye;
        private System.Windows.Forms.ComboBox cbetiketSecimi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel4;

        public System.Data.DataTable dtLabelPrintHistory = new System.Data.DataTable();
        public lorvilioLib SrvLib;
        /// <summary>
        /// Created with no rows in frmEtiketleme_Load from a query that can never match, so it
        /// carries only the columns BARCODE, PRICE, STOCKNAME, STOCKID, STOCKNO, BARCODETYPE and
        /// COMPORT; every handler that touches it needs Load to have run.
        /// </summary>
        public System.Data.DataTable tmpEtiket;
        /// <summary>
        /// Overwritten by each lookup; inside EtiketYazdir's FTP branch a local list of the same
        /// name hides it.
        /// </summary>
        public System.Data.DataTable tmpData;
        public System.Data.DataView myDataView;
        public System.Data.DataTable dtEtiket;
        public System.Data.DataTable dtTemp;
        /// <summary>
        /// Replaced in Load by the first COMPORTLIST row for the branch when one exists, and copied
        /// into each new row's COMPORT column.
        /// </summary>
        public string VComport = "COM1";
        /// <summary>
        /// Filled in Load; GetBarkodRecord filters STOCKPRICE by it, and Load closes the form when
        /// it is still 0.
        /// </summary>
        public int VSubeFiyatTipi;
        /// <summary>
        /// True while Load fills the combo boxes, so cbFisNo_SelectedValueChanged ignores the
        /// change events that filling raises.
        /// </summary>
        public bool MainLoad;
        /// <summary>
        /// Set while cbFisNo_SelectedValueChanged replays a stored receipt, so edtBarkod_KeyDown
        /// skips its duplicate prompt.
        /// </summary>
        public bool FisGetir;
        /// <summary>
        /// Set by Edit; it makes saving reuse editReceiptID and update or delete existing rows, and
        /// it turns off the unsaved-rows prompt on close.
        /// </summary>
        bool isEditing = false;
        public frmEtiketleme()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: panel3 fills the form and holds panel4, which holds the grid, the top
        /// panel2 with the barcode box and previous-receipt combo, and the bottom panel1 with the
        /// buttons, counter and label type combo. The grid is added first, so it is docked last and
        /// fills the space the two panels leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEtiketleme));
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grdEtiket = new System.Windows.Forms.DataGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbetiketSecimi = new System.Windows.Forms.ComboBox();
            this.btnCikis = new PrireRio.trxGradientObject();
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.lblBarkodSayisi = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pcKlavye = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFisNo = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.edtBarkod.Location = new System.Drawing.Point(5, 26);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(145, 23);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 14);
            this.label1.Text = "Barkod Okutunuz";
            // 
            // grdEtiket
            // 
            this.grdEtiket.BackgroundColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.grdEtiket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEtiket.Location = new System.Drawing.Point(0, 51);
            this.grdEtiket.Name = "grdEtiket";
            this.grdEtiket.Size = new System.Drawing.Size(240, 197);
            this.grdEtiket.TabIndex = 2;
            this.grdEtiket.DoubleClick += new System.EventHandler(this.grdEtiket_DoubleClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cbetiketSecimi);
            this.panel1.Controls.Add(this.btnCikis);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.lblBarkodSayisi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 248);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 72);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.DarkRed;
            this.label3.Location = new System.Drawing.Point(59, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 14);
            this.label3.Text = "Etiket Türü";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbetiketSecimi
            // 
            this.cbetiketSecimi.Location = new System.Drawing.Point(59, 43);
            this.cbetiketSecimi.Name = "cbetiketSecimi";
            this.cbetiketSecimi.Size = new System.Drawing.Size(119, 23);
            this.cbetiketSecimi.TabIndex = 11;
            // 
            // btnCikis
            // 
            this.btnCikis.BackColor = System.Drawing.Color.DarkBlue;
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
            this.btnCikis.Location = new System.Drawing.Point(187, 3);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.ProgressDefaultCaption = null;
            this.btnCikis.ProgressShow = true;
            this.btnCikis.RoundedCorner = true;
            this.btnCikis.Size = new System.Drawing.Size(50, 66);
            this.btnCikis.StartColor = System.Drawing.Color.Gainsboro;
            this.btnCikis.StartOffset = 0;
            this.btnCikis.TabIndex = 9;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCikis.TransparentImage = true;
            this.btnCikis.WithPressedEffect = true;
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.DarkBlue;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Button;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = PrireRio.GradientFill.FillDirection.LeftToRight;
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.Image")));
            this.btnKaydet.Location = new System.Drawing.Point(3, 3);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(50, 66);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 8;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBarkodSayisi.Location = new System.Drawing.Point(61, 6);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new System.Drawing.Size(117, 14);
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            this.lblBarkodSayisi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.pcKlavye);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbFisNo);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 51);
            // 
            // pcKlavye
            // 
            this.pcKlavye.Image = ((System.Drawing.Image)(resources.GetObject("pcKlavye.Image")));
            this.pcKlavye.Location = new System.Drawing.Point(125, 1);
            this.pcKlavye.Name = "pcKlavye";
            this.pcKlavye.Size = new System.Drawing.Size(25, 25);
            this.pcKlavye.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcKlavye.Click += new System.EventHandler(this.pcKlavye_Click_1);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(156, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 14);
            this.label2.Text = "Önceki Fişler";
            // 
            // cbFisNo
            // 
            this.cbFisNo.Location = new System.Drawing.Point(156, 26);
            this.cbFisNo.Name = "cbFisNo";
            this.cbFisNo.Size = new System.Drawing.Size(78, 23);
            this.cbFisNo.TabIndex = 21;
            this.cbFisNo.SelectedValueChanged += new System.EventHandler(this.cbFisNo_SelectedValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 320);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdEtiket);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 320);
            // 
            // frmEtiketleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Azure;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = false;
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEtiketleme";
            this.Tag = "1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.frmEtiketleme_Load);
            this.Activated += new System.EventHandler(this.frmEtiketleme_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Resolves a scanned code to rows with STOCKID, STOCKNO, STOCKNAME, BARCODETYPE and PRICE,
        /// and callers read only the first row. The first query matches STOCKBARCODES.BARCODE with
        /// an inner join on the grade 0 price for VSubeFiyatTipi, so a barcode with no such price
        /// finds nothing here. Quotes are doubled before the code goes into the SQL text.
        /// </summary>
        System.Data.DataTable GetBarkodRecord(string VBarkod)
        {
            System.Data.DataTable tmp2 = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, B.BARCODETYPE, C.PRICE " +
                                        "FROM STOCK A, STOCKBARCODES B, STOCKPRICE C " +

                                        " WHERE A.COMPANYID = B.COMPANYID " +
                                        " AND A.STOCKID = B.STOCKID " +

                                        " AND A.COMPANYID = C.COMPANYID " +
                                        " AND A.STOCKID = C.STOCKID " +

                                        " AND C.GRADEID = 0 " +
                                        " AND C.STOCKPRICETYPEID = " + VSubeFiyatTipi +
                                        " AND A.COMPANYID = " + SrvLib.Companyid +
                                        " AND B.BARCODE = '" + VBarkod.Replace("'", "''") + "'");
            if (tmp2.Rows.Count == 0)
            {
                // On a miss, a code longer than 5 characters whose first two characters occur in
                // SrvLib.MikBarBas is cut to the 5 characters after them and looked up again. For
                // example, if "27" occurs there, "2712345" becomes "12345".
                if ((VBarkod.Length > 5) && (SrvLib.MikBarBas.IndexOf(VBarkod.Substring(0, 2)) != -1))
                {
                    VBarkod = VBarkod.Substring(2, 5);
                    // The shortened code is exactly 5 characters, so the nested call cannot
                    // shorten it again. Its result, including its own stock-number fallback, is
                    // returned as is, and the fallback below does not run for the longer code.
                    return GetBarkodRecord(VBarkod);
                }
            }
            // Last step: treat the code as a stock number. Because the price is a left join, a
            // stock with no price row for this type still returns with a null PRICE, and
            // BARCODETYPE is fixed at 0, which later selects the other-label template.
            if (tmp2.Rows.Count == 0)
                tmp2 = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.STOCKNO, A.STOCKNAME, 0 BARCODETYPE, C.PRICE " +
                                             " FROM STOCK A " +
                                             " LEFT OUTER JOIN STOCKPRICE C ON A.COMPANYID = C.COMPANYID " +
                                             " AND A.STOCKID = C.STOCKID " +
                                             " AND C.GRADEID = 0 " +
                                             " AND C.STOCKPRICETYPEID = " + VSubeFiyatTipi +
                                             " WHERE A.COMPANYID = " + SrvLib.Companyid +
                                             " AND A.STOCKNO = '" + VBarkod.Replace("'", "''") + "'");
        // An empty table means that nothing matched.
        return tmp2;
        }

        /// <summary>
        /// Handles only Enter. The text is shortened when needed, looked up, checked against rows
        /// already listed and then added as a new tmpEtiket row, and the box text is selected again
        /// so the next scan replaces it. Errors are logged and not rethrown, so
        /// cbFisNo_SelectedValueChanged, which calls this directly, keeps looping.
        /// </summary>
        private void edtBarkod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // A 13-character code with a listed prefix is cut to its first 7 characters:
                    // "2712345012345" becomes "2712345". GetBarkodRecord then strips the prefix to
                    // "12345", while the 7-character text stays in the box and in the row's
                    // BARCODE.
                    if ((edtBarkod.Text.Length == 13) && (SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1))
                    {
                        edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                    }
                    tmpData = GetBarkodRecord(edtBarkod.Text);

                    // A code already in the list asks for confirmation once for each matching row.
                    // Declining leaves the handler before any row is added or the counter is
                    // updated.
                    if (!FisGetir)
                    {
                        for (int i = 0; i <= tmpEtiket.Rows.Count - 1; i++)
                        {
                            if (tmpEtiket.Rows[i]["BARCODE"].ToString() == edtBarkod.Text)
                            {
                                if (!SrvLib.MsgSor("Bu barkod okutulmuş. Eklensinmi?")) return;
                            }
                        }

                    }
                    if (tmpData.Rows.Count != 0)
                    {
                        System.Data.DataRow tmprow = tmpEtiket.NewRow();
                        tmprow["BARCODE"] = edtBarkod.Text;
                        tmprow["STOCKNAME"] = tmpData.Rows[0]["STOCKNAME"].ToString();
                        tmprow["STOCKID"] = tmpData.Rows[0]["STOCKID"].ToString();
                        tmprow["BARCODETYPE"] = tmpData.Rows[0]["BARCODETYPE"].ToString();
                        // PRICE is stored as text with two decimals: 12.5 gives "12.50" and 0.3
                        // gives "0.30". A null price from the stock-number fallback reaches
                        // SrvLib.StrToFloat as an empty string.
                        tmprow["PRICE"] = (SrvLib.StrToFloat(tmpData.Rows[0]["PRICE"].ToString())).ToString("##0.00");
                        tmprow["STOCKNO"] = tmpData.Rows[0]["STOCKNO"].ToString();
                        tmprow["COMPORT"] = VComport;
                        tmpEtiket.Rows.Add(tmprow);
                        // Changes are accepted at once so the table holds no pending edits, and
                        // then the grid moves to the new last row.
                        SrvLib.tblAcceptChanges(tmpEtiket);
                        SrvLib.GridSonSatiraGit(grdEtiket, tmpEtiket.Rows.Count - 1, System.Drawing.Color.Red, System.Drawing.Color.White);
                    }
                    else
                    {
                        // When the code is not found, a message is shown over the grid and the
                        // form is repainted; no row is added.
                        SrvLib.ShowMesaj(grdEtiket, "Ürün Bulunamadı..", System.Drawing.Color.Red, true);
                        this.Refresh();
                    }

                    edtBarkod.SelectAll();
                    lblBarkodSayisi.Text = "Okutulan : " + tmpEtiket.Rows.Count.ToString();
                    edtBarkod.Focus();
                }
            }
            catch (System.Data.SqlClient.SqlException SQLEx)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + SQLEx.Message, SQLEx);
            }
            catch (Exception Ex)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown: " + Ex.Message, Ex);
            }
        }

        /// <summary>
        /// Order matters here: the empty tmpEtiket must exist before the grid is bound, and the
        /// price type must be known before any lookup. MainLoad is cleared after the try block, so
        /// a logged error does not leave the previous-receipt combo muted.
        /// </summary>
        private void frmEtiketleme_Load(object sender, EventArgs e)
        {
            try
            {
                MainLoad = true;
                lblBarkodSayisi.Text = "";
                // The WHERE 0 = 1 query returns no rows but gives the table its columns. PRICE and
                // BARCODETYPE are aliases of other columns, used only for their names.
                tmpEtiket = SrvLib.CeGetDataTable("SELECT A.BARCODE, B.STOCKNAME PRICE, B.STOCKNAME, A.STOCKID, B.STOCKNO, " +
                                                  "A.RECEIPTID BARCODETYPE, A.COMPORT FROM LABELPRINTHISTORY A, STOCK B WHERE 0 = 1");

                this.tmpData = SrvLib.CeGetDataTable("SELECT STOCKPRICETYPEID FROM SUBE " +
                                                 "WHERE COMPANYID = " + SrvLib.Companyid + " AND SUBEID = " + SrvLib.SubeId);
                if (tmpData.Rows.Count == 0)
                  {
                  //Şubede belirsizse Ünibordan bakılıyor
                  tmpData = SrvLib.CeGetDataTable("SELECT PARAMVALUE STOCKPRICETYPEID FROM UPSYSPARAM WHERE COMPANYID = " +
                                                           SrvLib.Companyid + " AND PARAMNAME = 'STOCKPRICETYPE_101'");
                  }

                // If neither query returns a row, the type keeps its current value, which is 0 on
                // a fresh form, and the check below closes the form.
                if (tmpData.Rows.Count > 0)
                {
                    VSubeFiyatTipi = SrvLib.StrToInt(tmpData.Rows[0]["STOCKPRICETYPEID"].ToString());
                }
                if (VSubeFiyatTipi == 0)
                {
                    SrvLib.MsgUyar("Fiyat tipi bulunamadı");
                    // Closing here ends Load early, so the grid is not bound and the combos are
                    // not filled.
                    Close();
                    return;
                }

                tmpData = SrvLib.CeGetDataTable("SELECT COMPORT FROM COMPORTLIST WHERE SUBEID = " + SrvLib.SubeId);
                if (tmpData.Rows.Count > 0)
                {
                    VComport = tmpData.Rows[0]["COMPORT"].ToString();
                }

                SrvLib.SetDataGrid(grdEtiket, tmpEtiket);
                edtBarkod.Focus();
                // Lists the ten most recent receipt ids for this branch, newest first.
                SrvLib.CeComboDoldur(cbFisNo, "SELECT TOP 10 RECEIPTID FROM LABELPRINTHISTORY " +
                                              " WHERE SUBEID = " + SrvLib.SubeId + " ORDER BY RECEIPTID DESC", "RECEIPTID", "RECEIPTID");

                // A blank entry with LABELNO -1 comes before the company's label definitions.
                // Clearing Text afterwards leaves no label chosen, so EtiketYazdir uses the branch
                // defaults until the user picks one.
                SrvLib.CeComboDoldur(cbetiketSecimi, "SELECT '-1' LABELNO,''DESCRIPTION" +
                                                             " UNION SELECT LABELNO,DESCRIPTION FROM LABELPRINT WHERE COMPANYID=" + SrvLib.Companyid, "DESCRIPTION", "LABELNO");
                cbetiketSecimi.Text = "";

                // The column layout is restored here and written back by btnCikis_Click.
                SrvLib.SetGridColumnView(grdEtiket);
                SrvLib.ScaleControl(this);
            }
            catch (System.Data.SqlClient.SqlException SQLEx)
            {
                SrvLib.WriteLog("frmEtiketleme_Load Sql : " + SQLEx.Message, SQLEx);
            }
            catch (Exception Ex)
            {
                SrvLib.WriteLog("frmEtiketleme_Load: " + Ex.Message, Ex);
            }
            MainLoad = false;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            EtiketYazdir();
        }

        /// <summary>
        /// Sends every row of tmpEtiket for printing. A non-empty SrvLib.ftpip selects the direct
        /// path, which builds print files locally and uploads them. Otherwise the rows are stored
        /// in LABELPRINTHISTORY under one receipt id and the form closes. Errors are logged and
        /// rethrown inside a new Exception, and btnKaydet_Click does not catch them.
        /// </summary>
        public void EtiketYazdir()
        {
            bool tmpPrintDirect = SrvLib.ftpip != "";
            string tmpUpdateQuery = "";

            try
            {
                if (tmpPrintDirect)
                {
                    for (int i = 0; i <= tmpEtiket.Rows.Count - 1; i++)
                    {
                        SrvLib.ShowMesaj(this, "İşlem Yapılıyor", System.Drawing.Color.Green);

                        string[] tmpTempX = null;
                        string tmpTmpStr = "";
                        string tmpEtiketDosya = "";
                        // The template follows the row's barcode type: "2" uses EAN13.PRN, "1"
                        // uses EAN8.PRN, and any other value, including the 0 from the
                        // stock-number lookup, uses DIGER.PRN, all from the DIZAYN folder.
                        if (tmpEtiket.Rows[i]["BARCODETYPE"].ToString() == "2")
                        {
                        tmpEtiketDosya = "EAN13.PRN";
                        }
                        else if (tmpEtiket.Rows[i]["BARCODETYPE"].ToString() == "1")
                        {
                        tmpEtiketDosya = "EAN8.PRN";
                        }
                        else
                        {
                        tmpEtiketDosya = tmpEtiketDosya = "DIGER.PRN";
                        }

                        if (System.IO.File.Exists(SrvLib.ProgramPath + "\\DIZAYN\\" + tmpEtiketDosya))
                        {
                            System.IO.StreamReader tmpReader = new System.IO.StreamReader(SrvLib.ProgramPath + "\\DIZAYN\\" + tmpEtiketDosya);
                            string tmpLine;
                            // The template is read again for each row, so replacements made for
                            // one row never carry into the next.
                            var tmpData = new List<string>();
                            while ((tmpLine = tmpReader.ReadLine()) != null)
                            {
                                tmpData.Add(tmpLine);
                            }
                            for (int d = 0; d <= tmpData.Count - 1; d++)
                            {
                                // A @STOKADI token carries a start and a length. Up to 5
                                // characters after "@STOKADI," are split on the comma, and the
                                // length is cut to its leading digits. For @STOKADI,1,20" the
                                // parts are "1" and "20", so a name longer than 20 characters
                                // becomes its first 20 characters.
                                int tmpIx = tmpData[d].IndexOf("@STOKADI");
                                if (tmpIx > -1)
                                {
                                    int tmpStart = Math.Min(tmpIx + 9, tmpData[d].Length);
                                    tmpTmpStr = tmpData[d].Substring(tmpStart, Math.Min(5, tmpData[d].Length - tmpStart));
                                    tmpTempX = tmpTmpStr.Split(",".ToCharArray());
                                    if (tmpTempX.Length > 1)
                                    {
                                        int tmpK = 0;
                                        while ((tmpK < tmpTempX[1].Length) && char.IsDigit(tmpTempX[1][tmpK])) tmpK++;
                                        tmpTempX[1] = tmpTempX[1].Substring(0, tmpK);
                                    }
                                    // Any failure while cutting the name, such as a start beyond
                                    // the name or a token with no second part, leaves the name
                                    // text empty.
                                    tmpTmpStr = "";
                                    try
                                    {
                                        // The start is applied only when the name is longer than
                                        // the length; a shorter or equal name is printed whole.
                                        if (tmpEtiket.Rows[i]["STOCKNAME"].ToString().Length > SrvLib.StrToInt(tmpTempX[1]))
                                        {
                                            tmpTmpStr = tmpEtiket.Rows[i]["STOCKNAME"].ToString().Substring((SrvLib.StrToInt(tmpTempX[0]) - 1), SrvLib.StrToInt(tmpTempX[1]));
                                        }
                                        else
                                        {
                                            tmpTmpStr = tmpEtiket.Rows[i]["STOCKNAME"].ToString();
                                        }
                                    }
                                    catch
                                    {tmpTmpStr = "";}
                                }
                                tmpData[d] = tmpData[d].Replace("@BARKODU", tmpEtiket.Rows[i]["BARCODE"].ToString());
                                // tmpTempX keeps the last token seen for this row, so later lines
                                // also replace that same token text.
                                if (tmpTempX != null)
                                {
                                    tmpData[d] = tmpData[d].Replace("@STOKADI," + tmpTempX[0] + "," + tmpTempX[1], tmpTmpStr);
                                }
                                // @TARIH gets SrvLib.GetDate as day.month.year, and @FIYAT1 gets
                                // the already formatted PRICE text.
                                tmpData[d] = tmpData[d].Replace("@TARIH", SrvLib.GetDate().ToString("dd.MM.yyyy"));
                                tmpData[d] = tmpData[d].Replace("@FIYAT1", tmpEtiket.Rows[i]["PRICE"].ToString());
                            }

                            // The file name comes from the barcode and the row index: row 0 with
                            // barcode "2712345" gives "2712345-0.PRN", so two rows with the same
                            // barcode get different names. The file is written under ProgramPath,
                            // uploaded by that name and then deleted.
                            System.IO.StreamWriter objwriter =  new System.IO.StreamWriter(SrvLib.ProgramPath + "\\" + tmpEtiket.Rows[i]["BARCODE"].ToString() + "-" + i.ToString() + ".PRN");
                            try
                            {
                            for (int d = 0; d <= tmpData.Count - 1; d++)
                            {
                                objwriter.WriteLine(tmpData[d]);
                            }
                                            
                                }
                            finally
                            {
                                 // The writer is disposed in finally, so the file is flushed and
                                 // closed before the upload reads it.
                                 if (objwriter != null)
                                  ((IDisposable)objwriter).Dispose();
                            }
                            SrvLib.FTPDosyaGonder(SrvLib.ftpip, SrvLib.ftpuser, SrvLib.ftppass, tmpEtiket.Rows[i]["BARCODE"].ToString() + "-" + i.ToString() + ".PRN");
                        System.IO.File.Delete(SrvLib.ProgramPath + "\\" + tmpEtiket.Rows[i]["BARCODE"].ToString() + "-" + i.ToString() + ".PRN");

                        

                    }
                        else
                    {
                        // A missing template stops the whole job: rows already uploaded stay sent,
                        // tmpEtiket is not cleared and the form stays open.
                        SrvLib.MsgUyar("Dosya Bulunamadı: " + tmpEtiketDosya);
                        SrvLib.HideMesaj(this);
                        return;
                    }
                    }

                    SrvLib.HideMesaj(this);

                    SrvLib.MsgUyar("Etiketler Gönderildi");
                    // After a complete run the list is emptied, but the form stays open for the
                    // next batch.
                    tmpEtiket.Rows.Clear();
                }
                else
                {

                    // SendPrint is true for a new receipt and false when editing; it is stored
                    // negated in SENDPRINT below.
                    Boolean SendPrint;
                    int tmpReceiptID = -1;
                    SendPrint = true;
                    if (isEditing)
                    {
                        SendPrint = false;
                        tmpReceiptID = SrvLib.StrToInt(editReceiptID);
                    }
                    else
                    {
                        SendPrint = true;
                        // A new job takes its receipt id from CeGetTableMaxValue. When editing,
                        // tmpReceiptID takes editReceiptID, which also picks out the rows.
                        tmpReceiptID = SrvLib.CeGetTableMaxValue("LABELPRINTHISTORY", "RECEIPTID");
                    }
                    string VEtiketNo = "";
                    string tmpBody = "";

                    if (isEditing)
                    {
                        // Each entry in deletedRows removes the rows of the edited receipt with
                        // that STOCKID.
                        for (int i = 0; i < deletedRows.Count; i++)
                        {
                        SrvLib.CeRunCommand("DELETE LABELPRINTHISTORY WHERE " + SrvLib.CompanyWhere() + " AND RECEIPTID=" + editReceiptID + " AND STOCKID=" + deletedRows[i].ToString(), null);
                    }
                        // Cleared once the deletes have run, so a later save does not repeat them.
                        deletedRows.Clear();
                }

                for (int i = 0; i <= tmpEtiket.Rows.Count - 1; i++)
                    {

                        // The branch's default label numbers are read again for each row. A
                        // missing branch row stops saving with a warning, after earlier rows have
                        // already been written.
                        tmpData = SrvLib.CeGetDataTable("SELECT EAN8LABELNO, EAN13LABELNO, DIGERLABELNO FROM SUBE " +
                                                        " WHERE COMPANYID = " + SrvLib.Companyid + " AND SUBEID = " + SrvLib.SubeId);
                        if (tmpData.Rows.Count == 0)
                        {
                            SrvLib.MsgUyar("Etiket Tanımları Bulunamadı");
                            return;
                        }


                        if (tmpEtiket.Rows[i]["BARCODETYPE"].ToString() == "2")
                        {
                            VEtiketNo = tmpData.Rows[0]["EAN13LABELNO"].ToString();
                        }
                        else if (tmpEtiket.Rows[i]["BARCODETYPE"].ToString() == "1")
                        {
                            VEtiketNo = tmpData.Rows[0]["EAN8LABELNO"].ToString();
                        }
                        else
                        {
                            VEtiketNo = tmpData.Rows[0]["DIGERLABELNO"].ToString();
                        }
                        // Any text in the label type combo replaces the branch default with the
                        // chosen LABELNO for every row. The blank entry leaves Text empty and
                        // keeps the defaults.
                        if (cbetiketSecimi.Text != "")
                        {
                            VEtiketNo = cbetiketSecimi.SelectedValue.ToString();
                        }


                        // A missing label definition stops saving, again after earlier rows have
                        // been written.
                        dtEtiket = SrvLib.CeGetDataTable("SELECT * FROM LABELPRINT WHERE LABELNO = " + VEtiketNo);
                        if (dtEtiket.Rows.Count == 0)
                        {
                            SrvLib.MsgUyar("Tanımlı Etiket Bulunamadı");
                            return;
                        }

                        tmpUpdateQuery = dtEtiket.Rows[0]["SQLTEXT"].ToString();
                        // DIZANY is the label body template filled in below.
                        tmpBody = dtEtiket.Rows[0]["DIZANY"].ToString();

                    string BARCODE;
                       BARCODE = tmpEtiket.Rows[i]["BARCODE"].ToString();
                        // When NOTTHIRTEEN is "True", the last character of the row's BARCODE is
                        // dropped, so the body gets "123456789012" from "1234567890128". The local
                        // BARCODE keeps the full code for the BARCODE column.
                        if (dtEtiket.Rows[0]["NOTTHIRTEEN"].ToString() == "True")
                    {
                        tmpEtiket.Rows[i]["BARCODE"] = BARCODE.Substring(0, BARCODE.Length - 1);
                    }


                        // XTARIH is replaced before TARIH because it contains TARIH; in the other
                        // order XTARIH would become X followed by the date.
                        tmpBody = tmpBody.Replace("XTARIH", SrvLib.GetDateTime().ToString("dd.MM.yyyy"));
                        tmpBody = tmpBody.Replace("TARIH", SrvLib.GetDateTime().ToString("dd.MM.yyyy"));

                        if (tmpBody != "")
                        {
                            // Every column name found in the body is replaced by this row's value,
                            // in column order BARCODE, PRICE, STOCKNAME, STOCKID, STOCKNO,
                            // BARCODETYPE, COMPORT. Text that contains an earlier name, such as
                            // BARCODETYPE containing BARCODE, is therefore matched by the earlier
                            // name first.
                            for (int d = 0; d <= tmpEtiket.Columns.Count - 1; d++)
                            {
                                tmpBody = tmpBody.Replace(tmpEtiket.Columns[d].ColumnName, tmpEtiket.Rows[i][tmpEtiket.Columns[d].ColumnName].ToString());
                            }
                        }


                        System.Collections.ArrayList Arl = new System.Collections.ArrayList();


                        // The same parameter list supplies the values for the insert or update and
                        // the @COMPANYID, @RECEIPTID and @STOCKID values of the existence query.
                        SrvLib.CeAddParams(Arl, "COMPANYID", SrvLib.Companyid);
                        SrvLib.CeAddParams(Arl, "BARCODEPRINTFILE", SrvLib.TurkceWinToWin(tmpBody));
                        SrvLib.CeAddParams(Arl, "RECEIPTID", tmpReceiptID);
                        SrvLib.CeAddParams(Arl, "STOCKID", tmpEtiket.Rows[i]["STOCKID"].ToString());
                        SrvLib.CeAddParams(Arl, "BARCODE", BARCODE);
                        SrvLib.CeAddParams(Arl, "COMPORT", VComport);
                        SrvLib.CeAddParams(Arl, "SUBEID", SrvLib.SubeId);
                        // Stored negated: false for a new receipt, true when editing.
                        SrvLib.CeAddParams(Arl,"SENDPRINT", !SendPrint);
                        SrvLib.CeAddParams(Arl, "LABELNO", VEtiketNo);
                        if (isEditing && SrvLib.CeGetDataTableForParams("SELECT STOCKID FROM LABELPRINTHISTORY WHERE COMPANYID=@COMPANYID AND RECEIPTID=@RECEIPTID AND STOCKID=@STOCKID", Arl).Rows.Count > 0)
                        {
                            // When editing, the stored rows of the receipt with this row's
                            // STOCKID are updated; rows not stored yet are inserted.
                            SrvLib.CeUpdateTable("LABELPRINTHISTORY", Arl, SrvLib.CompanyWhere() + " AND RECEIPTID= " +editReceiptID + " AND STOCKID=@STOCKID");
                      }
                        else
                        {
                        SrvLib.CeInsertTable("LABELPRINTHISTORY", Arl);
                        }

                    }
                    // Without a server connection the receipt id is shown to the user. With one,
                    // the stored rows go through EvrakSendServer when the list is not empty.
                    if (!SrvLib.ServerBaglantisiVar())
                    {
                    SrvLib.MsgUyar("Etiket Fiş Ref : " + tmpReceiptID);
                  }
                  else
                  {
                    if (tmpEtiket.Rows.Count > 0)
                    {
                      SrvLib.EvrakSendServer(this, "LABELPRINTHISTORY", "Etiketler");
                    }
                  }
                  // Once every row is stored, the list is cleared and the form closes, for a new
                  // receipt or an edit alike.
                  tmpEtiket.Rows.Clear();
                    Close();
                }

            }
            catch (System.Data.SqlClient.SqlException SQLEx)
            {
                SrvLib.WriteLog("EtiketYazdir Sql : " + SQLEx.Message, SQLEx);
                throw new Exception("EtiketYazdir Sql:" + SQLEx.Message, SQLEx);
            }
            catch (Exception Ex)
            {
                SrvLib.WriteLog("EtiketYazdir: " + Ex.Message, Ex);
                throw new Exception("EtiketYazdir:" + Ex.Message, Ex);
            }
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
              // The unsaved-rows prompt applies only outside edit mode and only when rows are
              // listed.
              if (!isEditing && tmpEtiket != null && tmpEtiket.Rows.Count > 0)
              {
                if (!SrvLib.MsgSor("Kayıt Yapmadınız. Eminmisiniz")) return;
              }

            SrvLib.WriteGridColumnView(grdEtiket);
            Close();
        }

        private void pcCikis_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replays a stored receipt. Current rows are cleared, and each stored barcode of the
        /// chosen receipt id is put in the box and passed to edtBarkod_KeyDown with a synthetic
        /// Enter, so rows are rebuilt with current names and prices. The query filters on RECEIPTID
        /// only. Errors are ignored, and FisGetir is reset afterwards.
        /// </summary>
        private void cbFisNo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (MainLoad) return;

            if (cbFisNo.Text == "")
                return;
            try
            {
                FisGetir = true;
                tmpEtiket.Rows.Clear();

                dtTemp = SrvLib.CeGetDataTable("SELECT BARCODE FROM LABELPRINTHISTORY WHERE RECEIPTID = " + SrvLib.StrToInt(cbFisNo.Text));
                System.Windows.Forms.KeyEventArgs I = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter);

                for (int i = 0; i <= dtTemp.Rows.Count - 1; i++)
                {
                    edtBarkod.Text = dtTemp.Rows[i]["BARCODE"].ToString();
                    edtBarkod_KeyDown(sender, I);
                }
            }
            catch
            {
            }
            FisGetir = false;
        }

        private void pcKlavye_Click_1(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, edtBarkod);
        }

      /// <summary>
      /// Removes the current grid row after confirmation. An empty table or a CurrentRowIndex of -1
      /// removes nothing, but the counter is refreshed either way. Errors are shown as a message.
      /// </summary>
      private void grdEtiket_DoubleClick(object sender, EventArgs e)
      {
        try
        {
          if (tmpEtiket.Rows.Count > 0)
          {
            if (grdEtiket.CurrentRowIndex > -1 && SrvLib.MsgSor("Eminmisiniz?"))
            {
              if (isEditing)
              {
                // In edit mode the removed row's STOCKID is recorded, and Save deletes the
                // receipt rows with these STOCKIDs.
                deletedRows.Add(tmpEtiket.Rows[grdEtiket.CurrentRowIndex]["STOCKID"].ToString());
              }
              tmpEtiket.Rows.RemoveAt(grdEtiket.CurrentRowIndex);
              SrvLib.tblAcceptChanges(tmpEtiket);
            }
          }
          lblBarkodSayisi.Text = "Okutulan : " + tmpEtiket.Rows.Count.ToString();
        }
        catch (Exception ex)
        {
                     SrvLib.MsgUyar(ex.Message);
                }
            }

        /// <summary>
        /// Set by Edit; it stays "0" when Edit's lookup finds nothing.
        /// </summary>
        string editReceiptID = "0";
        /// <summary>
        /// STOCKIDs, as strings, of rows removed while editing; EtiketYazdir uses and empties this
        /// list.
        /// </summary>
        public System.Collections.ArrayList deletedRows = new System.Collections.ArrayList();
        /// <summary>
        /// Switches to edit mode and adds a row only for the first row of dtFisBaslik, using its
        /// stored COMPORT instead of VComport. tmpEtiket is created in frmEtiketleme_Load, so the
        /// form must be loaded first. editReceiptID is set only when the barcode resolves;
        /// otherwise isEditing is still true and saving uses the "0" default.
        /// </summary>
        public void Edit(System.Data.DataTable dtFisBaslik)
        {
            isEditing = true;
            tmpData = GetBarkodRecord((dtFisBaslik.Rows[0]["BARCODE"]).ToString());
            if ((tmpData != null) && (tmpData.Rows.Count > 0))
            {
                System.Data.DataRow tmprow = tmpEtiket.NewRow();
                tmprow["BARCODE"] = (dtFisBaslik.Rows[0]["BARCODE"]).ToString();
                tmprow["STOCKNAME"] = tmpData.Rows[0]["STOCKNAME"].ToString();
                tmprow["STOCKID"] = tmpData.Rows[0]["STOCKID"].ToString();
                tmprow["BARCODETYPE"] = tmpData.Rows[0]["BARCODETYPE"].ToString();
                tmprow["PRICE"] = (SrvLib.StrToFloat(tmpData.Rows[0]["PRICE"].ToString())).ToString("##0.00");
                tmprow["STOCKNO"] = tmpData.Rows[0]["STOCKNO"].ToString();
                tmprow["COMPORT"] = (dtFisBaslik.Rows[0]["COMPORT"]).ToString();
                tmpEtiket.Rows.Add(tmprow);
                SrvLib.tblAcceptChanges(tmpEtiket);

                editReceiptID = (dtFisBaslik.Rows[0]["RECEIPTID"]).ToString();
            }
        }

        private void frmEtiketleme_Activated(object sender, EventArgs e)
        {
            // "Checked" is compared exactly as the setting stores it. The lock is released and
            // applied again on each activation, and failures are ignored.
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
    }
}
