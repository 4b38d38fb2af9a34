/*
 * A barcode lookup screen that shows the named product's stock quantities spread across depots in
 * a grid. Pressing Enter in the barcode box sends queries through the shared SrvLib object: first
 * a barcode match, then a match on the text as a stock id. The matched row's name fills the
 * caption, and its stock figures come back pivoted with one column per depot. Every handler uses
 * SrvLib, so the caller must assign it before the form loads. The close button saves the grid's
 * column view before the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using PrireRio;

namespace dalreRex
{
	public class frmUrunSorgula : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGrid dgSorgu;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.TextBox edtBarkod;
        private trxGradientObject klavye;
        private trxGradientObject btnKapat;
        private System.Windows.Forms.Label label1;
        private trxGradientObject LBSTOCKNAME;
        /// <summary>
        /// Assigned by the code that opens the form; every event handler here dereferences it
        /// without a null check.
        /// </summary>
        public lorvilioLib SrvLib;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		#region Windows Forms Designer generated code
	
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgSorgu = new System.Windows.Forms.DataGrid();
            this.panel4 = new System.Windows.Forms.Panel();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.klavye = new PrireRio.trxGradientObject();
            this.btnKapat = new PrireRio.trxGradientObject();
            this.label1 = new System.Windows.Forms.Label();
            this.LBSTOCKNAME = new PrireRio.trxGradientObject();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 295);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgSorgu);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 229);
            // 
            // dgSorgu
            // 
            this.dgSorgu.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
            this.dgSorgu.Dock = System.Windows.Forms.DockStyle.Left;
            this.dgSorgu.Location = new System.Drawing.Point(0, 0);
            this.dgSorgu.Name = "dgSorgu";
            this.dgSorgu.RowHeadersVisible = false;
            this.dgSorgu.Size = new System.Drawing.Size(240, 229);
            this.dgSorgu.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.edtBarkod);
            this.panel4.Controls.Add(this.klavye);
            this.panel4.Controls.Add(this.btnKapat);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.LBSTOCKNAME);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 66);
            // 
            // edtBarkod
            // 
            this.edtBarkod.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.edtBarkod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.edtBarkod.Location = new System.Drawing.Point(0, 15);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(152, 26);
            this.edtBarkod.TabIndex = 69;
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.trxButton;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.Dock = System.Windows.Forms.DockStyle.Right;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Location = new System.Drawing.Point(152, 15);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(44, 26);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 73;
            this.klavye.Text = "Klavye";
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(pcKlavye_Click_1);
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnKapat.BorderColor = System.Drawing.Color.DimGray;
            this.btnKapat.Checked = false;
            this.btnKapat.CheckGroupNo = 0;
            this.btnKapat.ControlType = PrireRio.trxGradientObject.ObjControlType.trxButton;
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKapat.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnKapat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKapat.EndOffset = 0;
            this.btnKapat.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.GradientEnabled = true;
            this.btnKapat.Location = new System.Drawing.Point(196, 15);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.ProgressDefaultCaption = null;
            this.btnKapat.ProgressShow = true;
            this.btnKapat.RoundedCorner = true;
            this.btnKapat.Size = new System.Drawing.Size(44, 26);
            this.btnKapat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKapat.StartOffset = 0;
            this.btnKapat.TabIndex = 68;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKapat.TransparentImage = true;
            this.btnKapat.WithPressedEffect = true;
            this.btnKapat.Click += new System.EventHandler(btnKapat_Click_1);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(240, 15);
            this.label1.Text = "Barkod";
            // 
            // LBSTOCKNAME
            // 
            this.LBSTOCKNAME.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LBSTOCKNAME.BorderColor = System.Drawing.Color.DimGray;
            this.LBSTOCKNAME.Checked = false;
            this.LBSTOCKNAME.CheckGroupNo = 0;
            this.LBSTOCKNAME.ControlType = PrireRio.trxGradientObject.ObjControlType.trxLabel;
            this.LBSTOCKNAME.DialogResult = System.Windows.Forms.DialogResult.None;
            this.LBSTOCKNAME.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBSTOCKNAME.EndColor = System.Drawing.Color.WhiteSmoke;
            this.LBSTOCKNAME.EndOffset = 0;
            this.LBSTOCKNAME.FillDirectionVertical = PrireRio.GradientFill.FillDirection.Vertical;
            this.LBSTOCKNAME.GradientEnabled = true;
            this.LBSTOCKNAME.Location = new System.Drawing.Point(0, 41);
            this.LBSTOCKNAME.Name = "LBSTOCKNAME";
            this.LBSTOCKNAME.ProgressDefaultCaption = null;
            this.LBSTOCKNAME.ProgressShow = true;
            this.LBSTOCKNAME.RoundedCorner = true;
            this.LBSTOCKNAME.Size = new System.Drawing.Size(240, 25);
            this.LBSTOCKNAME.StartColor = System.Drawing.Color.Gainsboro;
            this.LBSTOCKNAME.StartOffset = 0;
            this.LBSTOCKNAME.TabIndex = 71;
            this.LBSTOCKNAME.Text = null;
            this.LBSTOCKNAME.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LBSTOCKNAME.TransparentImage = true;
            this.LBSTOCKNAME.WithPressedEffect = true;
            // 
            // frmUrunSorgula
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 295);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmUrunSorgula";
            this.Text = "frmUrunSorgula";
            this.Load += new System.EventHandler(this.frmUrunSorgula_Load);
            this.Activated += new System.EventHandler(this.frmUrunSorgula_Activated);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
		public frmUrunSorgula()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// The search runs only on Enter, so typed or scanned characters build up in the box until
        /// then. Any exception from the queries or the grid setup is caught and its message shown
        /// in red.
        /// </summary>
        public void edtBarkod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    if (SrvLib.ServerBaglantisiVar())
                    {
                        DataTable dt;
                        DataTable tdtBarkod = new DataTable();
                        // Doubling single quotes keeps a quote inside the scanned text within the
                        // SQL string literal used by both lookups.
                        string barkod = edtBarkod.Text.Replace("'", "''");
                        tdtBarkod = SrvLib.GetDataTable_("SELECT B.MATRIXSTOCKID,A.STOCKID,B.STOCKNAME FROM STOCKBARCODES A INNER JOIN STOCK B ON B.COMPANYID = A.COMPANYID AND B.STOCKID = A.STOCKID WHERE A.BARCODE ='" + barkod + "' AND A.COMPANYID =" + SrvLib.Companyid.ToString());
                        // A scan with no barcode match is tried again as a stock id within the
                        // same company, so users can type the id directly.
                        if (tdtBarkod.Rows.Count == 0)
                        {
                            tdtBarkod = SrvLib.GetDataTable_("SELECT A.MATRIXSTOCKID,A.STOCKID,A.STOCKNAME FROM STOCK A  WHERE A.STOCKID ='" + barkod + "'  AND A.COMPANYID =" + SrvLib.Companyid.ToString());
                        }

                        if (tdtBarkod.Rows.Count > 0)
                        {
                            LBSTOCKNAME.Text = tdtBarkod.Rows[0]["STOCKNAME"].ToString();
                            // A positive MATRIXSTOCKID selects the query for the whole variant
                            // family: every stock that shares that matrix id is listed. Otherwise
                            // only the single stock is listed.
                            if (SrvLib.FieldToInt(tdtBarkod.Rows[0]["MATRIXSTOCKID"]) > 0)
                            {
                                // RIGHT with LEN minus CHARINDEX keeps the text after the first
                                // dash. "Shirt-Red" has length 9 and its dash at position 6, so 3
                                // characters give "Red". With no dash CHARINDEX is 0 and the whole
                                // name stays. The LEFT JOIN with ISNULL gives 0 to a stock with no
                                // transactions. PIVOT then makes one row per name and one column
                                // per depot listed by SetPivotSqlIn.
                                dt = SrvLib.GetDataTable_(
                                                "SELECT * FROM " +
                                                "( " +
                                                "SELECT  " +
                                                "RIGHT(A.STOCKNAME,LEN(A.STOCKNAME)- CHARINDEX('-',A.STOCKNAME,1)) STOCKNAME, " +
                                                "ISNULL(SUM(B.QENTRY) - SUM(B.QEXIT),0)  QREM " +
                                                ",B.DEPOTNAME " +
                                                "FROM STOCK A LEFT JOIN VE_STOCKTRANS B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                                                "WHERE A.MATRIXSTOCKID = (SELECT MATRIXSTOCKID FROM STOCK WHERE STOCKID =" + tdtBarkod.Rows[0]["STOCKID"].ToString() + " AND COMPANYID =" + SrvLib.Companyid.ToString() + ") AND A.COMPANYID =" + SrvLib.Companyid.ToString() + " " +
                                                "GROUP BY A.STOCKNO, A.STOCKNAME,B.DEPOTNAME " +
                                                ") P " +
                                                "PIVOT " +
                                                " (  SUM (QREM) " +
                                                " FOR DEPOTNAME IN " +
                                                " (" + SrvLib.SetPivotSqlIn("DEPOT", "DEPOTNAME") + ")" +
                                                " ) AS pvt");
                            }
                            else
                            {
                                dt = SrvLib.GetDataTable_(
                                                    "SELECT * FROM " +
                                                    "( " +
                                                    "SELECT  " +
                                                    "A.STOCKNAME, " +
                                                    "ISNULL(SUM(B.QENTRY) - SUM(B.QEXIT),0) QREM " +
                                                    ",B.DEPOTNAME " +
                                                    "FROM STOCK A LEFT JOIN VE_STOCKTRANS B ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID " +
                                                    "WHERE A.STOCKID = (SELECT STOCKID FROM STOCK WHERE STOCKID =" + tdtBarkod.Rows[0]["STOCKID"].ToString() + " AND COMPANYID =" + SrvLib.Companyid.ToString() + ") AND A.COMPANYID =" + SrvLib.Companyid.ToString() + " " +
                                                    "GROUP BY A.STOCKNO, A.STOCKNAME,B.DEPOTNAME " +
                                                    ") P " +
                                                    "PIVOT " +
                                                    " (  SUM (QREM) " +
                                                    " FOR DEPOTNAME IN " +
                                                    " (" + SrvLib.SetPivotSqlIn("DEPOT", "DEPOTNAME") + ")" +
                                                    " ) AS pvt");
                            }

                            // The box is cleared only after a product is found, which leaves it
                            // ready for the next scan. On a failed lookup the text stays so it can
                            // be corrected.
                            edtBarkod.Text = "";
                            SrvLib.SetNullFields(ref dt);
                            System.Windows.Forms.DataGridTableStyle style = new System.Windows.Forms.DataGridTableStyle();
                            for (int i = 0; i < dt.Columns.Count; i++)
                            {
                                // Each column of the returned table, depot columns included, gets
                                // a grid column 50 wide that is captioned with its own column
                                // name.
                                SrvLib.KolonOlustur(style, dt.Columns[i].ColumnName, 50, dt.Columns[i].ColumnName);
                            }
                            // Clearing first drops the style left by the previous scan, because
                            // depot columns can differ between results.
                            dgSorgu.TableStyles.Clear();
                            dgSorgu.TableStyles.Add(style);
                            dgSorgu.DataSource = dt;
                            SrvLib.SetGridColumnView(dgSorgu);
                        }
                        else
                        {
                            SrvLib.ShowMesaj(this, "Ürün Bulunamadı", Color.Red, true);
                        }
                    }
                    else
                    {
                        SrvLib.ShowMesaj(this, "Ana Makinaya Bağlantı Kurulamıyor...", Color.Red, true);
                    }
                }
                catch (Exception ex)
                {
                    SrvLib.ShowMesaj(this, ex.Message, Color.Red, true);
                }
            }
        }

        /// <summary>
        /// The column view is written before Close so that the layout is stored while the grid
        /// still exists.
        /// </summary>
        private void btnKapat_Click_1(object sender, System.EventArgs e)
        {
            SrvLib.WriteGridColumnView(dgSorgu);
            this.Close();
        }

        /// <summary>
        /// The form is pinned to the top-left corner and scaled. Focus then goes to the barcode box
        /// so a scan can start right away.
        /// </summary>
        private void frmUrunSorgula_Load(object sender, System.EventArgs e)
        {
            this.Left = 0;
            this.Top = 0;
            SrvLib.ScaleControl(this);
            edtBarkod.Focus();
        }

        /// <summary>
        /// When the full-screen setting holds "Checked", each activation releases the current lock
        /// and then locks again using this form's Text. Any failure here is ignored so that
        /// activation still goes on.
        /// </summary>
        private void frmUrunSorgula_Activated(object sender, System.EventArgs e)
        {
            if (SrvLib.TamEkranWinMobile == "Checked")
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
        /// Opens the on-screen key set tied to the barcode box, for use on devices without a
        /// keyboard.
        /// </summary>
        private void pcKlavye_Click_1(object sender, System.EventArgs e)
        {
            SrvLib.SetTusTakimi(this, edtBarkod);
        }



	}
}
