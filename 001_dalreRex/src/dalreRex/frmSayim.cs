/*
 * Runs a stock count on a small screen. The user picks a depot and gets the unapproved count
 * documents for it. They can start a new count or continue one, then scan barcodes into
 * dtFisDetay, which keeps one row per barcode and adds each scanned quantity to it. After every
 * scan the list is written to an XML file so it can be reloaded. On save, the header goes to
 * STOCKCOUNT and every line is rewritten in STOCKCOUNTITEM, then EvrakSendServer is called.
 * VStockCountId is shared across the handlers: 0 means the next save inserts a new header, and any
 * other value means it updates that one.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace dalreRex
{
    /// <summary>
    /// The form holds two views: a header panel (depot combo and open counts) and a scan panel.
    /// PanelGoster switches between them inside pnlMain.
    /// </summary>
    public class frmSayim : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every database call, message box, grid setup and log write goes through this object.
        /// Nothing in this class assigns it, so a caller must set it before the form loads.
        /// </summary>
        public lorvilioLib SrvLib;
        public DataView myDataView;
        /// <summary>
        /// Unapproved count headers for the selected depot, bound to grdSayimFisleri.
        /// btnDuzelt_Click indexes it by the grid's current row.
        /// </summary>
        public DataTable dtSayimFisi;
        /// <summary>
        /// Result of the most recent stock lookup. Both key handlers overwrite it.
        /// </summary>
        public DataTable tmpData;
        public DataTable dtFisBaslik;
        /// <summary>
        /// Lines of the count being edited, shown in grdSayim. Each barcode has at most one row,
        /// and QUANTITYCOUNT holds the running total for it.
        /// </summary>
        public DataTable dtFisDetay;
        /// <summary>
        /// Zero means the count has not been saved yet. btnDuzelt_Click sets an existing id, and
        /// the first save of a new count fills it in.
        /// </summary>
        public int VStockCountId = 0;

        private IContainer components;
        private System.Windows.Forms.Panel pnlDetay;
        private System.Windows.Forms.DataGrid grdSayim;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox edtBarkod;
        private System.Windows.Forms.Panel pnlBaslik;
        private PrireRio.trxGradientObject btnYeniSayim;
        private PrireRio.trxGradientObject btnSayimDetay;
        private System.Windows.Forms.DataGrid grdSayimFisleri;
        private PrireRio.trxGradientObject btnKapat;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cbDepo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private PrireRio.trxGradientObject btnKaydet;
        private PrireRio.trxGradientObject btnGeri;
        private Label label4;
        private TextBox edtMiktar;
        private Label lblUrunAdi;
        private Label lblBarkodSayisi;
        private Label lblToplamMiktar;
        private Label label3;
        private CheckBox cbTekOkut;
        private Label label5;
        private TextBox edtQRem;
        private PrireRio.trxGradientObject btnStokAra;
        private PrireRio.trxGradientObject klavye;
        private Panel pnlMain;
        private Label label10;
        private ContextMenu contextMenu1;
        private MenuItem menuItem1;
        private Panel panel4;

        public frmSayim()
        {
            InitializeComponent();
        }

        /// <summary>
        /// On Enter, resolves the typed or scanned code to a stock row and either commits it at
        /// once or moves focus to the quantity box.
        /// </summary>
        private void edtBarkod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // A weighed-item barcode is taken to be exactly 13 characters long, with its
                    // first two characters listed in MikBarBas. Any other code is looked up as
                    // typed.
                    if (edtBarkod.Text.Length == 13 && SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1)
                    {
                        // Characters 7 to 11 carry the quantity, and the first 7 characters become
                        // the lookup code. Example: for "2812345012507" with a divisor of 1000,
                        // 01250 / 1000 gives a quantity of 1.25 and the code "2812345".
                        edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) / SrvLib.StrToInt(SrvLib.MikBarBolen)).ToString();
                        edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                    }
                    // The lookup uses the selected depot, so QREM reflects that depot's stock.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    if (tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        edtBarkod.Text = "";
                        edtQRem.Text = "";
                        edtBarkod.Focus();
                        return;
                    }

                    // The code is normalised to the barcode, or to the stock number when the
                    // barcode is empty. That is the key edtMiktar_KeyDown matches against BARCODE
                    // in dtFisDetay.
                    if (tmpData.Rows[0]["BARCODE"].ToString() != "")
                    {
                        edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                    }
                    else
                    {
                        edtBarkod.Text = tmpData.Rows[0]["STOCKNO"].ToString();
                    }
                    lblUrunAdi.Text = tmpData.Rows[0]["STOCKNAME"].ToString();

                    // With the "###.##" format, a zero balance shows as an empty box and 12.5
                    // shows as "12.5".
                    edtQRem.Text = SrvLib.StrToFloat(tmpData.Rows[0]["QREM"].ToString()).ToString("###.##");

                    // Single-scan mode is on by default. It commits straight away with the
                    // quantity already in edtMiktar (1, or the weighed amount), and passes on the
                    // Enter key so the commit handler's key check passes.
                    if (cbTekOkut.Checked == true)
                    {
                        edtMiktar_KeyDown(sender, e);
                    }
                    else
                    {
                        edtMiktar.Focus();
                        edtMiktar.SelectAll();
                    }

                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("edtBarkod_KeyDown: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills the depot combo, preselects the branch's depot, and prepares an empty detail table
        /// for scanning.
        /// </summary>
        private void frmSayim_Load(object sender, EventArgs e)
        {
            try
            {
                SrvLib.CeComboDoldur(cbDepo, "SELECT DEPOTID, DEPOTNAME FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNAME", "DEPOTNAME", "DEPOTID");
                // When the branch has no depot row, the first depot in the list is selected
                // instead.
                if (cbDepo.Items.Count > 0 && SrvLib.SubeId > 0)
                {
                    using (DataTable dtTemp = SrvLib.CeGetDataTable("SELECT DEPOTID FROM SUBE WHERE COMPANYID = " + SrvLib.Companyid + " AND SUBEID = " + SrvLib.SubeId))
                    {
                        if (SrvLib.KayitVarmi(dtTemp) == true)
                        {
                            int dId = SrvLib.FieldToInt(dtTemp.Rows[0]["DEPOTID"]);
                            cbDepo.SelectedValue = dId;
                        }
                        else
                        {
                            cbDepo.SelectedIndex = 0;
                        }
                    }
                }
                // The condition 0 = 1 returns no rows but supplies the column layout, so scans can
                // add rows before any count is opened.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITYCOUNT FROM STOCKCOUNTITEM A, STOCK B WHERE 0 = 1");
                SrvLib.SetDataGrid(grdSayim, dtFisDetay);

                cbDepo.Focus();
                SrvLib.ScaleControl(this);
                // ActiveControl is the target the on-screen keyboard types into. Both text boxes
                // update it when they get focus.
                SrvLib.ActiveControl = edtBarkod;
                Left = 0;
                Top = 0;
                // Restores the column layouts that frmSayim_Closing saves.
                SrvLib.SetGridColumnView(grdSayim);
                SrvLib.SetGridColumnView(grdSayimFisleri);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("frmSayim_Load Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("frmSayim_Load: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Shows the scan panel by passing it and pnlMain to PanelGoster, the same call
        /// btnGeri_Click uses with the header panel to switch back.
        /// </summary>
        private void DetayAc()
        {
            try
            {
                SrvLib.PanelGoster(pnlDetay, pnlMain);
                edtBarkod.Focus();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("DetayAc Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("DetayAc: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Resetting the id to 0 makes the next save insert a new header instead of updating the
        /// previous one.
        /// </summary>
        private void btnYeni_Click(object sender, System.EventArgs e)
        {
            try
            {
                VStockCountId = 0;
                DetayAc();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("btnYeni_Click Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("btnYeni_Click: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Reloads the unapproved (APPROVE = 0) counts for the chosen depot. It is also called
        /// after a save so the list picks up the new or changed header.
        /// </summary>
        private void cbDepo_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (dtSayimFisi != null)
                {
                    // The old rows are emptied first, so the grid is not left showing another
                    // depot's counts if the query fails.
                    dtSayimFisi.Rows.Clear();
                }
                if (cbDepo.Items.Count > 0)
                {
                    dtSayimFisi = SrvLib.CeGetDataTable("SELECT STOCKCOUNTID, TRANSDATE, DESCRIPTION FROM STOCKCOUNT WHERE COMPANYID = " + SrvLib.Companyid + " AND DEPOTID = " + cbDepo.SelectedValue + " AND APPROVE = 0");
                    SrvLib.SetDataGrid(grdSayimFisleri, dtSayimFisi);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("cbDepo_SelectedValueChanged Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("cbDepo_SelectedValueChanged: " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Updates the footer: the number of rows (distinct barcodes) and the summed quantity.
        /// </summary>
        public void SetAltBilgi()
        {
            try
            {
                double dblMiktar = 0;
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    dblMiktar = dblMiktar + SrvLib.StrToFloat(dtFisDetay.Rows[i]["QUANTITYCOUNT"].ToString());
                }
                lblBarkodSayisi.Text = "Okutulan : " + dtFisDetay.Rows.Count.ToString();
                // The "###" format rounds to a whole number and shows zero as empty. For example,
                // 1.25 + 2 displays as "3".
                lblToplamMiktar.Text = "Miktar : " + dblMiktar.ToString("###");
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("SetAltBilgi Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("SetAltBilgi: " + ex.Message, ex);
            }
        }


        /// <summary>
        /// On Enter, adds the quantity in edtMiktar to the current code's line, creating the line
        /// if needed. It then saves the list to XML and resets the inputs for the next scan.
        /// </summary>
        private void edtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // The lookup is repeated here because this handler can also be reached by
                    // pressing Enter in the quantity box after editing the code.
                    tmpData = SrvLib.GetStockData(edtBarkod.Text, cbDepo.SelectedValue.ToString());
                    lblUrunAdi.Text = "";
                    if (tmpData.Rows.Count == 0)
                    {
                        SrvLib.MsgUyar("Ürün bulunamadı");
                        return;
                    }

                    if (tmpData.Rows[0]["BARCODE"].ToString() != "")
                    {
                        edtBarkod.Text = tmpData.Rows[0]["BARCODE"].ToString();
                    }
                    else
                    {
                        edtBarkod.Text = tmpData.Rows[0]["STOCKNO"].ToString();
                    }

                    // Linear search for an existing row with the same barcode. If several matched,
                    // the last one would be used.
                    int vSatir = -1;
                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    {
                        if (dtFisDetay.Rows[i]["BARCODE"].ToString() == edtBarkod.Text)
                        {
                            vSatir = i;
                        }
                    }
                    DataRow drow;
                    if (vSatir > -1)
                    {
                        drow = dtFisDetay.Rows[vSatir];
                    }
                    else
                    {
                        drow = dtFisDetay.NewRow();
                    }
                    drow["BARCODE"] = edtBarkod.Text;
                    drow["STOCKID"] = tmpData.Rows[0]["STOCKID"].ToString();
                    drow["STOCKNAME"] = tmpData.Rows[0]["STOCKNAME"].ToString();
                    drow["DEPOTID"] = cbDepo.SelectedValue;
                    // The new quantity is the existing total plus the entered amount. Example: a
                    // line holding 3 with 2 entered becomes 5. A newly created row starts with an
                    // empty field here.
                    drow["QUANTITYCOUNT"] = SrvLib.StrToFloat(drow["QUANTITYCOUNT"].ToString()) + SrvLib.StrToFloat(edtMiktar.Text);

                    if (vSatir == -1)
                        dtFisDetay.Rows.Add(drow);
                    SrvLib.tblAcceptChanges(dtFisDetay);
                    // Moves to and colours the last grid row, even when the row just updated is an
                    // earlier one.
                    SrvLib.GridSonSatiraGit(grdSayim, dtFisDetay.Rows.Count - 1, System.Drawing.Color.Red, System.Drawing.Color.White);

                    // The file is replaced after every scan, so it always holds the full current
                    // list. The grid's context menu reloads it.
                    if (File.Exists(SrvLib.ProgramPath + "323LastDoc.xml") == true) { File.Delete(SrvLib.ProgramPath + "323LastDoc.xml"); }
                    dtFisDetay.WriteXml(SrvLib.ProgramPath + "323LastDoc.xml");
                    edtBarkod.Text = "";
                    // The quantity goes back to 1 so the next single scan counts one unit.
                    edtMiktar.Text = "1";
                    SetAltBilgi();
                    edtBarkod.Focus();
                    SrvLib.HafizaTemizle();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("edtMiktar_KeyDown: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads the last saved scan list. Rows are added to whatever dtFisDetay already holds
        /// rather than replacing it. The file holds only lines, so a later save uses whatever
        /// VStockCountId is current.
        /// </summary>
        private void miSonFaturaKayitlari_Click(object sender, EventArgs e)
        {
            if (File.Exists(SrvLib.ProgramPath + "323LastDoc.xml") == true)
            {
                dtFisDetay.ReadXml(SrvLib.ProgramPath + "323LastDoc.xml");
            }
        }

        /// <summary>
        /// Leaves the scan panel. When there are unsaved rows, the user must confirm before the
        /// list is emptied. VStockCountId is not reset here.
        /// </summary>
        private void btnGeri_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (dtFisDetay.Rows.Count > 0)
                {
                    if (SrvLib.MsgSor("Kayıt Yapmadınız. Eminmisiniz") == false)
                    {
                        return;
                    }
                }
                dtFisDetay.Rows.Clear();
                SrvLib.PanelGoster(pnlBaslik, pnlMain);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("btnGeri_Click Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("btnGeri_Click: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Saves the count: inserts or updates the header, replaces all of its lines, then sends
        /// the document and returns to the header panel.
        /// </summary>
        private void btnKaydet_Click(object sender, System.EventArgs e)
        {
            if (dtFisDetay.Rows.Count == 0)
            {
                return;
            }

            Boolean Yeni = false;
            Boolean Kaydedildi = false;
            try
            {
                int i;
                ArrayList sparams = new ArrayList();

                if (VStockCountId == 0)
                {
                    Yeni = true;
                    // A new count's id comes from CeGetTableMaxValue. The rollback in the catch
                    // blocks relies on this value, so it must be assigned before anything is
                    // written.
                    VStockCountId = SrvLib.CeGetTableMaxValue("STOCKCOUNT", "STOCKCOUNTID");
                }

                SrvLib.CeAddParams(sparams, "COMPANYID", SrvLib.Companyid);
                SrvLib.CeAddParams(sparams, "STOCKCOUNTID", VStockCountId);
                SrvLib.CeAddParams(sparams, "TRANSDATE", SrvLib.GetDateTime());
                SrvLib.CeAddParams(sparams, "DEPOTID", cbDepo.SelectedValue);
                SrvLib.CeAddParams(sparams, "APPROVE", 0);
                SrvLib.CeAddParams(sparams, "DESCRIPTION", "Şube '" + SrvLib.SubeNo + "' Sayım Fişi");

                if (Yeni)
                {
                    SrvLib.CeInsertTable("STOCKCOUNT", sparams);
                }
                else
                {
                    SrvLib.CeUpdateTable("STOCKCOUNT", sparams, "COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId);
                }

                if (Yeni == false)
                {
                    // For an existing count, every stored line is deleted first and all lines are
                    // reinserted from dtFisDetay. Lines removed on screen therefore disappear from
                    // the database too.
                    SrvLib.CeRunCommand("DELETE STOCKCOUNTITEM WHERE COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId, null);
                }

                for (i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    sparams.Clear();

                    SrvLib.CeAddParams(sparams, "COMPANYID", SrvLib.Companyid);
                    SrvLib.CeAddParams(sparams, "STOCKCOUNTID", VStockCountId);
                    // ITEMNO is the row's position in dtFisDetay, 0 to n-1, so it is renumbered on
                    // every save.
                    SrvLib.CeAddParams(sparams, "ITEMNO", i);
                    SrvLib.CeAddParams(sparams, "BARCODE", dtFisDetay.Rows[i]["BARCODE"].ToString());
                    SrvLib.CeAddParams(sparams, "STOCKID", dtFisDetay.Rows[i]["STOCKID"].ToString());
                    // The depot is taken from the combo at save time, not from each row's DEPOTID.
                    SrvLib.CeAddParams(sparams, "DEPOTID", cbDepo.SelectedValue);
                    SrvLib.CeAddParams(sparams, "QUANTITYCOUNT", dtFisDetay.Rows[i]["QUANTITYCOUNT"].ToString());
                    SrvLib.CeInsertTable("STOCKCOUNTITEM", sparams);

                }
                // From this point the data is fully written. A failure in the sending or refresh
                // steps below does not trigger the rollback.
                Kaydedildi = true;
                dtFisDetay.Clear();
                SrvLib.EvrakSendServer(this, "STOCKCOUNT", "Sayım Fişleri");
                cbDepo_SelectedValueChanged(sender, e);
                // dtFisDetay is already empty at this point, so btnGeri_Click switches back
                // without asking for confirmation.
                btnGeri_Click(sender, e);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("btnKaydet_Click Sql : " + ex.Message, ex);
                // When a new count fails before all its lines are written, its header and lines
                // are deleted and the id is cleared so a retry inserts it again. An existing
                // count keeps its saved data. The scan list also stays in the XML file.
                if (Yeni && !Kaydedildi)
                {
                    SrvLib.CeRunCommand("DELETE STOCKCOUNT WHERE COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId, null);
                    SrvLib.CeRunCommand("DELETE STOCKCOUNTITEM WHERE COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId, null);
                    VStockCountId = 0;
                }
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("btnKaydet_Click: " + ex.Message, ex);
                if (Yeni && !Kaydedildi)
                {
                    SrvLib.CeRunCommand("DELETE STOCKCOUNT WHERE COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId, null);
                    SrvLib.CeRunCommand("DELETE STOCKCOUNTITEM WHERE COMPANYID = " + SrvLib.Companyid + " AND STOCKCOUNTID = " + VStockCountId, null);
                    VStockCountId = 0;
                }
            }
        }

        /// <summary>
        /// Opens the selected unapproved count for further scanning: loads its lines, updates the
        /// totals and shows the scan panel.
        /// </summary>
        private void btnDuzelt_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtSayimFisi.Rows.Count == 0)
                {
                    SrvLib.MsgUyar("Devam edilecek Sayım Fişi yok.");
                    return;
                }
                if (grdSayimFisleri.CurrentRowIndex == -1)
                {
                    SrvLib.MsgUyar("Sayım Fişi Seçiniz.");
                    return;
                }
                // This assumes the grid's row order matches dtSayimFisi, since the current grid
                // index is used directly on the table.
                VStockCountId = SrvLib.StrToInt(dtSayimFisi.Rows[grdSayimFisleri.CurrentRowIndex]["STOCKCOUNTID"].ToString());
                // The join with STOCK means that only lines whose stock row still exists are
                // loaded.
                dtFisDetay = SrvLib.CeGetDataTable("SELECT A.STOCKID, A.BARCODE, B.STOCKNAME, A.DEPOTID, A.QUANTITYCOUNT FROM STOCKCOUNTITEM A, STOCK B WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND A.COMPANYID = " + SrvLib.Companyid + " AND A.STOCKCOUNTID = " + VStockCountId);
                SrvLib.SetDataGrid(grdSayim, dtFisDetay);
                SetAltBilgi();
                DetayAc();
                
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SrvLib.WriteLog("btnDuzelt_Click Sql : " + ex.Message, ex);
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("btnDuzelt_Click: " + ex.Message, ex);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After confirmation, deletes the line under the grid cursor from dtFisDetay.
        /// </summary>
        private void grdSayim_DoubleClick(object sender, EventArgs e)
        {
            if (dtFisDetay.Rows.Count > 0)
            {
                if (grdSayim.CurrentRowIndex > -1)
                {
                    if (SrvLib.MsgSor("Eminmisiniz?") == true)
                    {
                        dtFisDetay.Rows.RemoveAt(grdSayim.CurrentRowIndex);
                        SrvLib.tblAcceptChanges(dtFisDetay);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the on-screen keyboard for whichever text box last had focus.
        /// </summary>
        private void pcKlavye_Click(object sender, EventArgs e)
        {
            SrvLib.SetTusTakimi(this, SrvLib.ActiveControl);
        }

        /// <summary>
        /// Lets the user pick a stock item by name, then feeds its barcode (or its stock number if
        /// it has none) through the normal scan path.
        /// </summary>
        private void btnStokAra_Click(object sender, EventArgs e)
        {
            try
            {
                string tmpDeger = SrvLib.AlanAra("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO", "STOCKNAME", "40;180;40;40;30", "Stok No;Stok Adı;Bakiye;Birim;Depo", "STOCKNAME", "", false);
                // A cancelled search becomes an empty name. Single quotes are doubled so the name
                // fits inside the SQL string literal.
                string tmpDegerSql = tmpDeger == null ? "" : tmpDeger.Replace("'", "''");
                using (DataTable tmpBarCode = SrvLib.CeGetDataTable("SELECT A.STOCKNO, B.BARCODE FROM STOCK A LEFT OUTER JOIN STOCKBARCODES B  ON A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID  WHERE A.STOCKNAME = '" + tmpDegerSql + "' AND A." + SrvLib.CompanyWhere()))
                {
                    if (SrvLib.KayitVarmi(tmpBarCode))
                    {
                        if (tmpBarCode.Rows[0]["BARCODE"].ToString() != "")
                        {
                            edtBarkod.Text = tmpBarCode.Rows[0]["BARCODE"].ToString();
                        }
                        else
                        {
                            edtBarkod.Text = tmpBarCode.Rows[0]["STOCKNO"].ToString();
                        }
                        // A synthetic Enter key runs edtBarkod_KeyDown exactly as a real scan
                        // would, including single-scan mode. Any error in this handler is ignored.
                        KeyEventArgs k = new KeyEventArgs(Keys.Enter);
                        edtBarkod_KeyDown(edtBarkod, k);

                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both text boxes share this handler, so the keyboard button always targets the last field
        /// the user was in.
        /// </summary>
        private void edtBarkod_GotFocus(object sender, EventArgs e)
        {
            SrvLib.ActiveControl = (TextBox)sender;
        }

        private void klavye_Click(object sender, EventArgs e)
        {

        }

        private void frmSayim_Activated(object sender, EventArgs e)
        {
            // "Checked" is compared exactly as written. Lockdown is reset on each activation so it
            // uses this form's title. Failures are ignored.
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
        /// Turns '*' into a decimal point as the user types, for example "1*5" becomes "1.5", and
        /// moves the caret to the end.
        /// </summary>
        private void edtMiktar_KeyUp(object sender, KeyEventArgs e)
        {
            if (edtMiktar.Text.IndexOf('*') != -1)
            {
                edtMiktar.Text = edtMiktar.Text.Replace('*', '.');
                edtMiktar.Select(edtMiktar.Text.Length, 0);
            }
        }

        /// <summary>
        /// Saves the column layouts of both grids so frmSayim_Load can restore them next time.
        /// </summary>
        private void frmSayim_Closing(object sender, CancelEventArgs e)
        {
            SrvLib.WriteGridColumnView(grdSayim);
            SrvLib.WriteGridColumnView(grdSayimFisleri);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout code. The scan panel sits outside pnlMain at start, single-scan mode is
        /// checked, both text boxes share the GotFocus handler, and the grid's context menu is
        /// wired to reload the XML snapshot.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSayim));
            this.pnlDetay = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblToplamMiktar = new System.Windows.Forms.Label();
            this.lblBarkodSayisi = new System.Windows.Forms.Label();
            this.grdSayim = new System.Windows.Forms.DataGrid();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.edtQRem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbTekOkut = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.edtMiktar = new System.Windows.Forms.TextBox();
            this.lblUrunAdi = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edtBarkod = new System.Windows.Forms.TextBox();
            this.pnlBaslik = new System.Windows.Forms.Panel();
            this.grdSayimFisleri = new System.Windows.Forms.DataGrid();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.cbDepo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnYeniSayim = new PrireRio.trxGradientObject();
            this.btnKapat = new PrireRio.trxGradientObject();
            this.btnSayimDetay = new PrireRio.trxGradientObject();
            this.btnKaydet = new PrireRio.trxGradientObject();
            this.btnGeri = new PrireRio.trxGradientObject();
            this.klavye = new PrireRio.trxGradientObject();
            this.btnStokAra = new PrireRio.trxGradientObject();
            this.pnlDetay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlBaslik.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDetay
            // 
            this.pnlDetay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDetay.Controls.Add(this.grdSayim);
            this.pnlDetay.Controls.Add(this.panel1);
            this.pnlDetay.Controls.Add(this.panel2);
            this.pnlDetay.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetay.Location = new System.Drawing.Point(244, 0);
            this.pnlDetay.Name = "pnlDetay";
            this.pnlDetay.Size = new System.Drawing.Size(240, 320);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblToplamMiktar);
            this.panel1.Controls.Add(this.lblBarkodSayisi);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 73);
            // 
            // lblToplamMiktar
            // 
            this.lblToplamMiktar.ForeColor = System.Drawing.Color.DarkRed;
            this.lblToplamMiktar.Location = new System.Drawing.Point(135, 3);
            this.lblToplamMiktar.Name = "lblToplamMiktar";
            this.lblToplamMiktar.Size = new System.Drawing.Size(102, 14);
            this.lblToplamMiktar.Text = "Miktar :";
            this.lblToplamMiktar.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblBarkodSayisi
            // 
            this.lblBarkodSayisi.ForeColor = System.Drawing.Color.DarkRed;
            this.lblBarkodSayisi.Location = new System.Drawing.Point(6, 3);
            this.lblBarkodSayisi.Name = "lblBarkodSayisi";
            this.lblBarkodSayisi.Size = new System.Drawing.Size(108, 14);
            this.lblBarkodSayisi.Text = "Okutulan : 0";
            // 
            // grdSayim
            // 
            this.grdSayim.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdSayim.ContextMenu = this.contextMenu1;
            this.grdSayim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSayim.Location = new System.Drawing.Point(0, 70);
            this.grdSayim.Name = "grdSayim";
            this.grdSayim.RowHeadersVisible = false;
            this.grdSayim.Size = new System.Drawing.Size(240, 177);
            this.grdSayim.TabIndex = 6;
            this.grdSayim.DoubleClick += new System.EventHandler(this.grdSayim_DoubleClick);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "En Son Kaydı Tekrar Ekrana Al";
            this.menuItem1.Click += new System.EventHandler(this.miSonFaturaKayitlari_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.klavye);
            this.panel2.Controls.Add(this.btnStokAra);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.edtQRem);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbTekOkut);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.edtMiktar);
            this.panel2.Controls.Add(this.lblUrunAdi);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.edtBarkod);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 70);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(172, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 25);
            this.label5.Text = "Eldeki\r\nMiktar";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // edtQRem
            // 
            this.edtQRem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.edtQRem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtQRem.Location = new System.Drawing.Point(171, 26);
            this.edtQRem.Name = "edtQRem";
            this.edtQRem.Size = new System.Drawing.Size(44, 19);
            this.edtQRem.TabIndex = 13;
            this.edtQRem.Text = "1";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(214, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 14);
            this.label3.Text = "Tek";
            // 
            // cbTekOkut
            // 
            this.cbTekOkut.Checked = true;
            this.cbTekOkut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTekOkut.Location = new System.Drawing.Point(215, 26);
            this.cbTekOkut.Name = "cbTekOkut";
            this.cbTekOkut.Size = new System.Drawing.Size(22, 20);
            this.cbTekOkut.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(125, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 14);
            this.label4.Text = "Miktar";
            // 
            // edtMiktar
            // 
            this.edtMiktar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtMiktar.Location = new System.Drawing.Point(126, 26);
            this.edtMiktar.Name = "edtMiktar";
            this.edtMiktar.Size = new System.Drawing.Size(44, 19);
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
            this.lblUrunAdi.Location = new System.Drawing.Point(5, 49);
            this.lblUrunAdi.Name = "lblUrunAdi";
            this.lblUrunAdi.Size = new System.Drawing.Size(229, 14);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 14);
            this.label1.Text = "Barkod ";
            // 
            // edtBarkod
            // 
            this.edtBarkod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.edtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.edtBarkod.Location = new System.Drawing.Point(5, 26);
            this.edtBarkod.Name = "edtBarkod";
            this.edtBarkod.Size = new System.Drawing.Size(120, 19);
            this.edtBarkod.TabIndex = 0;
            this.edtBarkod.GotFocus += new System.EventHandler(this.edtBarkod_GotFocus);
            this.edtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.edtBarkod_KeyDown);
            // 
            // pnlBaslik
            // 
            this.pnlBaslik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlBaslik.Controls.Add(this.panel4);
            this.pnlBaslik.Controls.Add(this.grdSayimFisleri);
            this.pnlBaslik.Controls.Add(this.panel3);
            this.pnlBaslik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBaslik.Location = new System.Drawing.Point(0, 0);
            this.pnlBaslik.Name = "pnlBaslik";
            this.pnlBaslik.Size = new System.Drawing.Size(240, 320);
            // 
            // grdSayimFisleri
            // 
            this.grdSayimFisleri.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdSayimFisleri.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSayimFisleri.Location = new System.Drawing.Point(0, 47);
            this.grdSayimFisleri.Name = "grdSayimFisleri";
            this.grdSayimFisleri.RowHeadersVisible = false;
            this.grdSayimFisleri.Size = new System.Drawing.Size(240, 273);
            this.grdSayimFisleri.TabIndex = 7;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.cbDepo);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 47);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Navy;
            this.label10.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label10.Location = new System.Drawing.Point(0, 30);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(240, 17);
            this.label10.Text = "Aktarılmamış Sayım Fişleri";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDepo
            // 
            this.cbDepo.Location = new System.Drawing.Point(95, 6);
            this.cbDepo.Name = "cbDepo";
            this.cbDepo.Size = new System.Drawing.Size(139, 23);
            this.cbDepo.TabIndex = 3;
            this.cbDepo.SelectedValueChanged += new System.EventHandler(this.cbDepo_SelectedValueChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 14);
            this.label2.Text = "Depo Seçiniz";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlBaslik);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(240, 320);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnYeniSayim);
            this.panel4.Controls.Add(this.btnKapat);
            this.panel4.Controls.Add(this.btnSayimDetay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 236);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 84);
            // 
            // btnYeniSayim
            // 
            this.btnYeniSayim.BackColor = System.Drawing.Color.DarkBlue;
            this.btnYeniSayim.BorderColor = System.Drawing.Color.DimGray;
            this.btnYeniSayim.Checked = false;
            this.btnYeniSayim.CheckGroupNo = 0;
            this.btnYeniSayim.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnYeniSayim.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnYeniSayim.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnYeniSayim.EndOffset = 0;
            this.btnYeniSayim.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnYeniSayim.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnYeniSayim.GradientEnabled = true;
            this.btnYeniSayim.Image = ((System.Drawing.Image)(resources.GetObject("btnYeniSayim.Image")));
            this.btnYeniSayim.Location = new System.Drawing.Point(6, 4);
            this.btnYeniSayim.Name = "btnYeniSayim";
            this.btnYeniSayim.ProgressDefaultCaption = null;
            this.btnYeniSayim.ProgressShow = true;
            this.btnYeniSayim.RoundedCorner = true;
            this.btnYeniSayim.Size = new System.Drawing.Size(50, 77);
            this.btnYeniSayim.StartColor = System.Drawing.Color.Gainsboro;
            this.btnYeniSayim.StartOffset = 0;
            this.btnYeniSayim.TabIndex = 9;
            this.btnYeniSayim.Text = "Yeni";
            this.btnYeniSayim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnYeniSayim.TransparentImage = true;
            this.btnYeniSayim.WithPressedEffect = true;
            this.btnYeniSayim.Click += new System.EventHandler(this.btnYeni_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.BackColor = System.Drawing.Color.DarkBlue;
            this.btnKapat.BorderColor = System.Drawing.Color.DimGray;
            this.btnKapat.Checked = false;
            this.btnKapat.CheckGroupNo = 0;
            this.btnKapat.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnKapat.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKapat.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKapat.EndOffset = 0;
            this.btnKapat.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnKapat.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.GradientEnabled = true;
            this.btnKapat.Image = ((System.Drawing.Image)(resources.GetObject("btnKapat.Image")));
            this.btnKapat.Location = new System.Drawing.Point(189, 5);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.ProgressDefaultCaption = null;
            this.btnKapat.ProgressShow = true;
            this.btnKapat.RoundedCorner = true;
            this.btnKapat.Size = new System.Drawing.Size(50, 77);
            this.btnKapat.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKapat.StartOffset = 0;
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnKapat.TransparentImage = true;
            this.btnKapat.WithPressedEffect = true;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnSayimDetay
            // 
            this.btnSayimDetay.BackColor = System.Drawing.Color.DarkBlue;
            this.btnSayimDetay.BorderColor = System.Drawing.Color.DimGray;
            this.btnSayimDetay.Checked = false;
            this.btnSayimDetay.CheckGroupNo = 0;
            this.btnSayimDetay.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnSayimDetay.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSayimDetay.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnSayimDetay.EndOffset = 0;
            this.btnSayimDetay.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnSayimDetay.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnSayimDetay.GradientEnabled = true;
            this.btnSayimDetay.Image = ((System.Drawing.Image)(resources.GetObject("btnSayimDetay.Image")));
            this.btnSayimDetay.Location = new System.Drawing.Point(62, 4);
            this.btnSayimDetay.Name = "btnSayimDetay";
            this.btnSayimDetay.ProgressDefaultCaption = null;
            this.btnSayimDetay.ProgressShow = true;
            this.btnSayimDetay.RoundedCorner = true;
            this.btnSayimDetay.Size = new System.Drawing.Size(50, 77);
            this.btnSayimDetay.StartColor = System.Drawing.Color.Gainsboro;
            this.btnSayimDetay.StartOffset = 0;
            this.btnSayimDetay.TabIndex = 8;
            this.btnSayimDetay.Text = "Devam";
            this.btnSayimDetay.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSayimDetay.TransparentImage = true;
            this.btnSayimDetay.WithPressedEffect = true;
            this.btnSayimDetay.Click += new System.EventHandler(this.btnDuzelt_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.BackColor = System.Drawing.Color.DarkBlue;
            this.btnKaydet.BorderColor = System.Drawing.Color.DimGray;
            this.btnKaydet.Checked = false;
            this.btnKaydet.CheckGroupNo = 0;
            this.btnKaydet.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnKaydet.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnKaydet.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnKaydet.EndOffset = 0;
            this.btnKaydet.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnKaydet.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnKaydet.GradientEnabled = true;
            this.btnKaydet.Image = ((System.Drawing.Image)(resources.GetObject("btnKaydet.Image")));
            this.btnKaydet.Location = new System.Drawing.Point(3, 20);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.ProgressDefaultCaption = null;
            this.btnKaydet.ProgressShow = true;
            this.btnKaydet.RoundedCorner = true;
            this.btnKaydet.Size = new System.Drawing.Size(100, 48);
            this.btnKaydet.StartColor = System.Drawing.Color.Gainsboro;
            this.btnKaydet.StartOffset = 0;
            this.btnKaydet.TabIndex = 11;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnKaydet.TransparentImage = true;
            this.btnKaydet.WithPressedEffect = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.BackColor = System.Drawing.Color.DarkBlue;
            this.btnGeri.BorderColor = System.Drawing.Color.DimGray;
            this.btnGeri.Checked = false;
            this.btnGeri.CheckGroupNo = 0;
            this.btnGeri.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnGeri.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnGeri.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnGeri.EndOffset = 0;
            this.btnGeri.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnGeri.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.btnGeri.GradientEnabled = true;
            this.btnGeri.Image = ((System.Drawing.Image)(resources.GetObject("btnGeri.Image")));
            this.btnGeri.Location = new System.Drawing.Point(135, 20);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.ProgressDefaultCaption = null;
            this.btnGeri.ProgressShow = true;
            this.btnGeri.RoundedCorner = true;
            this.btnGeri.Size = new System.Drawing.Size(100, 48);
            this.btnGeri.StartColor = System.Drawing.Color.Gainsboro;
            this.btnGeri.StartOffset = 0;
            this.btnGeri.TabIndex = 10;
            this.btnGeri.Text = "Vazgeç";
            this.btnGeri.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.btnGeri.TransparentImage = true;
            this.btnGeri.WithPressedEffect = true;
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // klavye
            // 
            this.klavye.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.klavye.BorderColor = System.Drawing.Color.Gray;
            this.klavye.Checked = false;
            this.klavye.CheckGroupNo = 0;
            this.klavye.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.klavye.DialogResult = System.Windows.Forms.DialogResult.None;
            this.klavye.EndColor = System.Drawing.Color.WhiteSmoke;
            this.klavye.EndOffset = 0;
            this.klavye.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.klavye.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.klavye.GradientEnabled = true;
            this.klavye.Image = ((System.Drawing.Image)(resources.GetObject("klavye.Image")));
            this.klavye.Location = new System.Drawing.Point(79, 1);
            this.klavye.Name = "klavye";
            this.klavye.ProgressDefaultCaption = null;
            this.klavye.ProgressShow = true;
            this.klavye.RoundedCorner = true;
            this.klavye.Size = new System.Drawing.Size(46, 22);
            this.klavye.StartColor = System.Drawing.Color.Gainsboro;
            this.klavye.StartOffset = 0;
            this.klavye.TabIndex = 28;
            this.klavye.Text = null;
            this.klavye.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.klavye.TransparentImage = true;
            this.klavye.WithPressedEffect = true;
            this.klavye.Click += new System.EventHandler(this.pcKlavye_Click);
            // 
            // btnStokAra
            // 
            this.btnStokAra.BackColor = System.Drawing.Color.Silver;
            this.btnStokAra.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokAra.Checked = false;
            this.btnStokAra.CheckGroupNo = 0;
            this.btnStokAra.ControlType = PrireRio.trxGradientObject.ObjControlType.Normal;
            this.btnStokAra.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStokAra.EndColor = System.Drawing.Color.WhiteSmoke;
            this.btnStokAra.EndOffset = 0;
            this.btnStokAra.FillDirectionVertical = ((PrireRio.GradientFill.FillDirection)(PrireRio.GradientFill.FillDirection.UpToBottom));
            this.btnStokAra.GradientEnabled = true;
            this.btnStokAra.Location = new System.Drawing.Point(49, 1);
            this.btnStokAra.Name = "btnStokAra";
            this.btnStokAra.ProgressDefaultCaption = null;
            this.btnStokAra.ProgressShow = true;
            this.btnStokAra.RoundedCorner = true;
            this.btnStokAra.Size = new System.Drawing.Size(28, 23);
            this.btnStokAra.StartColor = System.Drawing.Color.Gainsboro;
            this.btnStokAra.StartOffset = 0;
            this.btnStokAra.TabIndex = 19;
            this.btnStokAra.Text = "...";
            this.btnStokAra.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnStokAra.TransparentImage = true;
            this.btnStokAra.WithPressedEffect = false;
            this.btnStokAra.Click += new System.EventHandler(this.btnStokAra_Click);
            // 
            // frmSayim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(484, 320);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlDetay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSayim";
            this.Tag = "1";
            this.Text = "frmSayim";
            this.Load += new System.EventHandler(this.frmSayim_Load);
            this.Activated += new System.EventHandler(this.frmSayim_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSayim_Closing);
            this.pnlDetay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlBaslik.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
