/*
 * Handles a multi-panel document-entry flow on this form. btnIrsaliye_Click picks a Root code from
 * the clicked button and the Satis flag, derives MasterTableName from it, loads empty header and
 * detail schemas, fills the combos, and calls YeniFiseBasla to reset the entry fields. The
 * customer is chosen through btnCariAdiAra_Click or btnCariNoAra_Click, which hand off to SetAct.
 * btnDevam1_Click checks the customer and shows either the linked-documents panel (filled by
 * GetBagliEvraklar) or the entry panel; btnDevam2_Click turns checked linked rows into lines
 * through SetStockId and btnKayitEkle_Click, and btnDevam3_Click computes totals. The handlers
 * share Root, ActId, drBaslik, dtFisDetay, dsBagliEvrakBaslikDetay, myDataView and the
 * aktarReceiptID/aktarItemNo pair.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using dalreRex;
using System.Data.SqlServerCe;

namespace dalreRex
{
	public partial class frmStokCariHar : System.Windows.Forms.Form
	{
        /// <summary>
        /// One handler serves several document buttons, and the sender decides which kind of
        /// document starts. It also handles a sender that matches none of them, which gets a 30x
        /// Root code.
        /// </summary>
        public void btnIrsaliye_Click(object sender, System.EventArgs e)
        {

            // With no SrvLib, nothing on the form is changed; every later step depends on it.
            if (SrvLib == null)
            {
                return;
            }

            // When the customer number comes from a barcode, btnTermPass is shown and both
            // customer search buttons are hidden. Otherwise the reverse applies; each of the three
            // ifs sets one button.
            if (SrvLib.isACTNOFromBarkod)
            { btnTermPass.Visible = true; }
            else
            { btnTermPass.Visible = false; }
            if (SrvLib.isACTNOFromBarkod)
            { btnCariAdiAra.Visible = false; }
            else
            { btnCariAdiAra.Visible = true; }
            if (SrvLib.isACTNOFromBarkod)
            { btnCariNoAra.Visible = false; }
            else
            { btnCariNoAra.Visible = true; }
            this.lblefatura.Visible = false;

            // Each SYSTEM.XML setting is compared with the exact text "Checked"; any other value,
            // including the "" default, leaves the control unchanged. This handler only disables
            // these controls and never re-enables them.
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "FIYATDEGISTIRME", "") == "Checked")
            {
                edtFiyat.Enabled = false;
            }

            if (SrvLib.XmlDegerAl("SYSTEM.XML", "SATIRISKONTODEGISTIRME", "") == "Checked")
            {
                edtIsk1.Enabled = false;
                edtIsk2.Enabled = false;
                edtIsk3.Enabled = false;
                edtIsk4.Enabled = false;
            }

            if (SrvLib.XmlDegerAl("SYSTEM.XML", "GENELISKONTODEGISTIRME", "") == "Checked")
            {
                edtGnlIsk1.Enabled = false;
                edtGnlIsk2.Enabled = false;
                edtGnlIskTpl1.Enabled = false;
                edtGnlIskTpl2.Enabled = false;
            }

            if (SrvLib.XmlDegerAl("SYSTEM.XML", "KDVSIFIR", "") == "Checked")
            {
                cbKdvSifirla.Enabled = false;
            }
            // KDVHARIC both locks and checks cbKdvHaric, so the option is forced on rather than
            // merely frozen; URUNTEKSATIR does the same for cbUstuneEkle.
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "KDVHARIC", "") == "Checked")
            {
                cbKdvHaric.Enabled = false;
                cbKdvHaric.Checked = true;
            }
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "URUNTEKSATIR", "") == "Checked")
            {
                cbUstuneEkle.Enabled = false;
                cbUstuneEkle.Checked = true;
            }
            // Setting the text colour equal to the background hides what is typed or scanned into
            // edtCariNo while the box keeps focus to receive input.
            if (SrvLib.isACTNOFromBarkod)
            {
                edtCariNo.ForeColor = edtCariNo.BackColor;
                edtCariNo.Focus();
            }
            else
            {
                edtCariNo.ForeColor = Color.Black;
            }
            try
            {
                #region İŞLEM TÜRÜ
                // Satis selects the 10x codes and otherwise the 20x codes for the four document
                // buttons; any other sender gives 303 or 302. For example, Satis false with sender
                // btnSiparis gives 203, which maps to ORDERS below.
                if (Satis)
                {
                    if (sender == btnIrsaliye)
                        Root = 102;
                    else if (sender == btnFatura)
                        Root = 101;
                    else if (sender == btnIade)
                        Root = 104;
                    else if (sender == btnSiparis)
                        Root = 103;
                    else
                        Root = 303;
                }
                else
                {
                    if (sender == btnIrsaliye)
                        Root = 202;
                    else if (sender == btnFatura)
                        Root = 201;
                    else if (sender == btnIade)
                        Root = 204;
                    else if (sender == btnSiparis)
                        Root = 203;
                    else
                        Root = 302;
                }
                #endregion

                // The four ifs cover all ten codes the block above can produce, so MasterTableName
                // is always set before it is used in the queries.
                if (Root == 101 | Root == 201 || Root == 104 || Root == 204)
                {
                    MasterTableName = "INVOICE";
                }

                if (Root == 102 | Root == 202)
                {
                    MasterTableName = "DELIVERY";
                }

                if (Root == 103 | Root == 203)
                {
                    MasterTableName = "ORDERS";
                }
                if (Root == 302 | Root == 303)
                {
                    MasterTableName = "STOCKRECEIPT";
                }
                // The payment-type combo is shown only for the INVOICE roots. For the others it is
                // hidden and reset to index 0, so btnDevam1_Click's payment check never sees a
                // value left over from an earlier document.
                if (Root != 101 && Root != 201 && Root != 104 && Root != 204)
                {
                    cbodemesekli.Visible = false;
                    label15.Visible = false;
                    cbodemesekli.SelectedIndex = 0;
                }
                else
                {
                    cbodemesekli.Visible = true;
                    label15.Visible = true;
                }

                // WHERE 0 = 1 returns no rows, only the column schema. The detail table name is
                // the master name plus ITEM, for example ORDERS gives ORDERSITEM.
                dtFisBaslik = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + " WHERE 0 = 1");
                dtFisDetay = SrvLib.CeGetDataTable("SELECT * FROM " + MasterTableName + "ITEM WHERE 0 = 1");

                SrvLib.PanelGoster(pnlEvrakBaslangic, pnlMain);
                // Document types are filtered by company and Root; the SUBEID filter is added only
                // when SubeId is positive, so zero or negative means all branches.
                string sSql = "SELECT DOCUMENTTYPEID, DOCUMENTTYPE + '-' + DESCRIPTION DOCUMENTTYPE FROM DOCUMENTTYPE WHERE COMPANYID = " + SrvLib.Companyid + " AND ROOT = " + Root;
                if (SrvLib.SubeId > 0)
                { sSql += " AND SUBEID = " + SrvLib.SubeId; }
                sSql += " ORDER BY DOCUMENTTYPE";

                SrvLib.CeComboDoldur(cbDepo, "SELECT DEPOTID, DEPOTNO + '-' + DEPOTNAME DEPOTNO FROM DEPOT WHERE COMPANYID = " + SrvLib.Companyid + " ORDER BY DEPOTNO", "DEPOTNO", "DEPOTID");
                // A positive Vdepotid selects that depot and locks the combo; it is skipped when
                // the combo came back empty.
                if (SrvLib.Vdepotid > 0 && cbDepo.Items.Count > 0)
                {
                    cbDepo.SelectedValue = SrvLib.Vdepotid;
                    cbDepo.Enabled = false;
                }
                SrvLib.CeComboDoldur(cbEvrakTuru, sSql, "DOCUMENTTYPE", "DOCUMENTTYPEID");

                // The caption is taken from the clicked button. This cast assumes every sender is
                // a PrireRio.trxGradientObject.
                this.lblIslemBilgisi.Text = ((PrireRio.trxGradientObject)sender).Text;
                edtFaturaTarih.Value = SrvLib.GetDate();
                // YeniFiseBasla needs the two schema tables loaded above; calling it earlier would
                // fail on their Rows.
                YeniFiseBasla();
            }
            catch (System.Exception hata)
            {
                // Any failure is logged with a handler prefix and shown to the user; panels
                // already switched stay as they are.
                SrvLib.WriteLog("IrsaliyeClick" + hata.Message, hata);
                SrvLib.MsgUyar(hata.Message);
            }
        }

        /// <summary>
        /// Clears both tables and creates a fresh header row from the header schema. NewRow does
        /// not add it to dtFisBaslik, so drBaslik stays detached and is filled by later steps.
        /// Entry fields are blanked and quantity defaults to 1.
        /// </summary>
        private void YeniFiseBasla()
        {
            try
            {
                dtFisBaslik.Rows.Clear();
                drBaslik = dtFisBaslik.NewRow();

                dtFisDetay.Rows.Clear();

                edtCariAdi.Text = "";
                edtCariNo.Text = "";
                ActId = 0;
                edtBarkod.Text = "";
                this.lblBarkodBilgi.Text = "";
                edtStokAdi.Text = "";
                edtMiktar.Text = "1";
                edtIsk1.Text = "";
                edtIsk2.Text = "";
                edtIsk3.Text = "";
                edtIsk4.Text = "";
                edtKdv.Text = "";

                // ActId was set to 0 just above, so this looks up ACTID = 0. The general discount
                // boxes are filled only if such a row exists; otherwise edtGnlIsk1 and edtGnlIsk2
                // keep their earlier text.
                dsTemp = SrvLib.CeGetDataTable("SELECT SALESDISCRATE, INVOICEDISCRATE2 FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + " AND ACTID = " + ActId);
                edtGnlIskTpl1.Text = "";
                edtGnlIskTpl2.Text = "";
                if (SrvLib.KayitVarmi(dsTemp))
                {
                    edtGnlIsk1.Text = dsTemp.Rows[0]["SALESDISCRATE"].ToString();
                    edtGnlIsk2.Text = dsTemp.Rows[0]["INVOICEDISCRATE2"].ToString();
                }

                lblGnlToplam.Text = "";
                lblIskonto.Text = "";
                lblKdv.Text = "";
                lblToplam.Text = "";
            }
            catch (System.Exception hata)
            {
                SrvLib.WriteLog("YeniFis" + hata.Message, hata);
                SrvLib.MsgUyar(hata.Message);
            }
        }

        /// <summary>
        /// CariBakiGoster chooses between a listing with balance columns and a name-only one. An
        /// empty result clears the number and ActId, so a previously chosen customer cannot carry
        /// on.
        /// </summary>
        private void btnCariAdiAra_Click(object sender, System.EventArgs e)
        {
            if (SrvLib.CariBakiGoster)
                edtCariAdi.Text = SrvLib.AlanAra("ACT", "ACTNAME;REMTOTAL;REMTYPENAME", "ACTNAME", "180;60;40", "Cari Adı;Bakiye;", "ACTNAME", edtCariAdi.Text, false);
            else
                edtCariAdi.Text = SrvLib.AlanAra("ACT", "ACTNAME", "ACTNAME", "180;60;40", "Cari Adı;Bakiye;", "ACTNAME", edtCariAdi.Text, false);
            if (edtCariAdi.Text != "")
            {
                SetAct("ACTNAME");
            }
            else
            {
                edtCariNo.Text = "";
                ActId = 0;
            }
        }


        /// <summary>
        /// Search by customer number always lists the balance columns; SetAct then fills the rest
        /// keyed on ACTNO.
        /// </summary>
        private void btnCariNoAra_Click(object sender, System.EventArgs e)
        {

            edtCariNo.Text = SrvLib.AlanAra("ACT", "ACTNO;REMTOTAL;REMTYPENAME", "ACTNO", "180;60;40", "Cari No;Bakiye;", "ACTNO", edtCariNo.Text, false);
            if (edtCariNo.Text != "")
            {
                SetAct("ACTNO");
            }
            else
            {
                edtCariAdi.Text = "";
                ActId = 0;
            }
        }

        /// <summary>
        /// Clears any previous linked rows first, so a table from an earlier customer is not
        /// reused, and returns early for the 30x codes. Root 101 and 102 search TRANSTYPE 103, and
        /// 201 and 202 search 203; the other roots keep 0 and are skipped by the check below.
        /// </summary>
        private void GetBagliEvraklar()
        {
            try
            {
                if (dsBagliEvrakBaslikDetay != null)
                {
                    dsBagliEvrakBaslikDetay.Rows.Clear();
                }
                if (Root == 302 | Root == 303)
                {
                    return;
                }

                int nTransType = 0;
                if (Root == 102 | Root == 101)
                {
                    nTransType = 103;
                }
                else if (Root == 202 | Root == 201)
                {
                    nTransType = 203;
                }
                // Without a server connection, dsBagliEvrakBaslikDetay stays null or keeps its
                // cleared, empty table, and btnDevam1_Click falls through to the entry panel.
                if (SrvLib.ServerBaglantisiVar())
                {
                    if (Root == 102 | Root == 101 | Root == 202 | Root == 201)
                    {
                        // Delivery roots list open order lines with STATUS 2 for this customer.
                        // BAKIYE is the ordered quantity minus the delivered one. BETransTable
                        // records the source so btnDevam2_Click knows the row shape.
                        if (Root == 102 | Root == 202)
                        {
                            lblAcikEvrak.Text = "Cari Ait Siparişler";
                            SrvLib.BETransTable = "ORDERS";
                            dsBagliEvrakBaslikDetay = SrvLib.GetDataTable_(@" SELECT VE_ORDERS.RECEIPTID, RECEIPTNO,VE_ORDERSITEM.DQUANTITY,VE_ORDERSITEM.QUANTITY,VE_ORDERSITEM.QUANTITY - ISNULL(VE_ORDERSITEM.DQUANTITY,0) AS BAKIYE, VE_ORDERSITEM.STOCKNAME,VE_ORDERSITEM.PRICE, VE_ORDERSITEM.STOCKID,VE_ORDERSITEM.ITEMNO, (SELECT TOP 1 BARCODE FROM STOCKBARCODES WHERE COMPANYID=VE_ORDERS.COMPANYID AND STOCKID = VE_ORDERSITEM.STOCKID) AS BARCODE  FROM VE_ORDERS,VE_ORDERSITEM WHERE VE_ORDERS.COMPANYID = VE_ORDERSITEM.COMPANYID AND VE_ORDERS.CPERIODID = VE_ORDERSITEM.CPERIODID AND VE_ORDERS.RECEIPTID = VE_ORDERSITEM.RECEIPTID AND  VE_ORDERSITEM.STATUS = 2 AND VE_ORDERS.COMPANYID = " + SrvLib.Companyid + " AND VE_ORDERS.CPERIODID = " + SrvLib.Cperiodid + " AND VE_ORDERS.TRANSTYPE = " + nTransType + " AND VE_ORDERS.ACTID = " + ActId);
                        }
                        if (Root == 101 | Root == 201)
                        {
                            // Invoice roots ask the user which source to list, and the answer is
                            // compared as text with the first option label.
                            if (SrvLib.MsgSecim("Ana makinede çağrılacak kayıt türü ?", "Sipariş", "Irsaliye").ToString() == "Sipariş")
                            {
                                lblAcikEvrak.Text = "Cari Ait Siparişler";
                                SrvLib.BETransTable = "ORDERS";
                                dsBagliEvrakBaslikDetay = SrvLib.GetDataTable_(@" SELECT VE_ORDERS.RECEIPTID, RECEIPTNO,VE_ORDERSITEM.DQUANTITY,VE_ORDERSITEM.QUANTITY,VE_ORDERSITEM.QUANTITY - ISNULL(VE_ORDERSITEM.DQUANTITY,0) AS BAKIYE, VE_ORDERSITEM.STOCKNAME,VE_ORDERSITEM.PRICE, VE_ORDERSITEM.STOCKID,VE_ORDERSITEM.ITEMNO, (SELECT TOP 1 BARCODE FROM STOCKBARCODES WHERE COMPANYID=VE_ORDERS.COMPANYID AND STOCKID = VE_ORDERSITEM.STOCKID) AS BARCODE  FROM VE_ORDERS,VE_ORDERSITEM WHERE VE_ORDERS.COMPANYID = VE_ORDERSITEM.COMPANYID AND VE_ORDERS.CPERIODID = VE_ORDERSITEM.CPERIODID AND VE_ORDERS.RECEIPTID = VE_ORDERSITEM.RECEIPTID AND  VE_ORDERSITEM.STATUS = 2 AND VE_ORDERS.COMPANYID = " + SrvLib.Companyid + " AND VE_ORDERS.CPERIODID = " + SrvLib.Cperiodid + " AND VE_ORDERS.TRANSTYPE = " + nTransType + " AND VE_ORDERS.ACTID = " + ActId);
                            }
                            else
                            {
                                lblAcikEvrak.Text = "Cari Ait İrsaliyeler";
                                // nTransType is overwritten to 102 for this branch. This list
                                // holds delivery headers only; btnDevam2_Click fetches their items
                                // per RECEIPTID.
                                nTransType = 102;
                                SrvLib.BETransTable = "DELIVERY";
                                dsBagliEvrakBaslikDetay = SrvLib.GetDataTable_(@"SELECT VE_DELIVERY.RECEIPTID, RECEIPTNO,DESCRIPTION FROM VE_DELIVERY WHERE VE_DELIVERY.STATUS = 2 AND VE_DELIVERY.COMPANYID = " + SrvLib.Companyid + " AND VE_DELIVERY.CPERIODID = " + SrvLib.Cperiodid + " AND VE_DELIVERY.TRANSTYPE = " + nTransType + " AND VE_DELIVERY.ACTID = " + ActId);
                            }
                        }
                        if (dsBagliEvrakBaslikDetay != null)
                        {
                            try
                            {
                                // The check column defaults to true, so existing rows start
                                // checked and btnDevam2_Click imports everything the user does not
                                // untick.
                                DataColumn colCHECKCOL = new DataColumn("CHECKCOL", typeof(System.Boolean));
                                colCHECKCOL.DefaultValue = true;
                                dsBagliEvrakBaslikDetay.Columns.Add(colCHECKCOL);

                                dgBagliEvraklar.TableStyles.Clear();
                                DataGridTableStyle tStyle = new DataGridTableStyle();
                                // The table style applies only when the grid source's table name
                                // matches "Table"; otherwise the grid shows default columns.
                                tStyle.MappingName = "Table";
                                if (SrvLib.BETransTable == "ORDERS")
                                {
                                    SrvLib.KolonOlustur(tStyle, "RECEIPTNO", 50, "Sipariş No");
                                    SrvLib.KolonOlustur(tStyle, "STOCKNAME", 70, "Stok Adı");
                                    SrvLib.KolonOlustur(tStyle, "BAKIYE", 40, "Kalan Miktar");
                                }
                                else
                                {
                                    SrvLib.KolonOlustur(tStyle, "RECEIPTNO", 50, "İrsaliye No");
                                    SrvLib.KolonOlustur(tStyle, "DESCRIPTION", 120, "Açıklama");
                                }
                                SrvLib.CheckBoxKolonOlustur(dgBagliEvraklar, tStyle, "CHECKCOL", 20, "");
                                dgBagliEvraklar.TableStyles.Add(tStyle);
                                // btnDevam2_Click reads the ticks through myDataView.Table by row
                                // index, the same rows as dsBagliEvrakBaslikDetay.
                                myDataView = new System.Data.DataView(dsBagliEvrakBaslikDetay);
                                dgBagliEvraklar.DataSource = myDataView;

                            }
                            catch (Exception ex)
                            {
                                SrvLib.MsgUyar(ex.Message);
                            }
                        }
                    }
                }
            }
            catch (System.Exception hata)
            {
                SrvLib.WriteLog("GetBagliEvraklar" + hata.Message, hata);
                SrvLib.MsgUyar(hata.Message);
            }
        }

		/// <summary>
		/// Checks run in order and each failure returns with a warning, leaving the panel
		/// unchanged. Both a name and a non-zero ActId are required, because the name box can hold
		/// text without a resolved customer.
		/// </summary>
		public void btnDevam1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (edtCariAdi.Text == "" | ActId == 0)
				{
					SrvLib.MsgUyar("Cari Seçmeden Devam edemezsiniz");
					return;
				}
                // Root 101 refuses customers whose EFATURA flag is true; the using block disposes
                // the lookup table.
                if (this.Root == 101)
                {
                    using (DataTable actTable = this.SrvLib.CeGetDataTable("SELECT EFATURA FROM ACT WHERE ACTID=" + this.ActId))
                    {
                        if (this.SrvLib.KayitVarmi(actTable) && this.SrvLib.FieldToBoolean(actTable.Rows[0]["EFATURA"]))
                        {
                            this.SrvLib.MsgUyar("E-Fatura Carisi Seçtiniz Devam edemezsiniz...");
                            return;
                        }
                    }
                }
                DataTable dsControlEditableAct = null;
                dsControlEditableAct = SrvLib.CeGetDataTable("SELECT SPECCODE4 FROM ACT WHERE " + SrvLib.CompanyWhere() + " AND ACTID=" + ActId);
                // Only Root 101 checks SPECCODE4. The value "Kapalı" together with payment index 0
                // blocks going on, while any other payment choice passes.
                if (dsControlEditableAct.Rows.Count > 0 && Root == 101)
                {
                    if (dsControlEditableAct.Rows[0]["SPECCODE4"].ToString() == "Kapalı" && cbodemesekli.SelectedIndex == 0)
                    {
                        SrvLib.MsgUyar("Bu Cariye Açık Satış Yapılamaz..");
                        return;
                    }
                }

                // The grid is bound to the detail table before any line is added, so later
                // additions appear in it.
                SrvLib.SetDataGrid(grdStokHarFisDetay, dtFisDetay);
				if (cbEvrakTuru.Items.Count > 0)
				{
					// ReceiptType comes from the selected document type; with an empty combo, the
					// previous value is kept.
					ReceiptType = SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());
				}

                // Linked documents are fetched only when RooteSetAct is 0 and BagliEvrak is
                // "Checked"; the panel choice below depends on what dsBagliEvrakBaslikDetay holds.
                if (SrvLib.RooteSetAct == 0 && SrvLib.BagliEvrak == "Checked")
				{
					GetBagliEvraklar();
				}

				// A null or empty linked table goes straight to entry. If there are rows, the
				// first grid row is selected and the linked panel is shown.
				if (dsBagliEvrakBaslikDetay == null)
				{
					SrvLib.PanelGoster(pnlEvrak, pnlMain);
				}
				else
				{
					if (dsBagliEvrakBaslikDetay.Rows.Count > 0)
					{
						SrvLib.GridRowSelect(dgBagliEvraklar, 0);
						SrvLib.PanelGoster(pnlBagliEvraklar, pnlMain);
					}
					else
					{
						SrvLib.PanelGoster(pnlEvrak, pnlMain);
					}
				}

				edtBarkod.Focus();
                // Column views are applied after both grids have their sources and styles set
                // above.
                SrvLib.SetGridColumnView(dgBagliEvraklar);
                SrvLib.SetGridColumnView(grdStokHarFisDetay);

			}
			catch (System.Exception hata)
			{
				SrvLib.WriteLog("btnDevam11" + hata.Message, hata);
				SrvLib.MsgUyar(hata.Message);
			}
		}

		/// <summary>
		/// Imports each checked linked row as a detail line by driving the same path as manual
		/// entry: edtBarkod and edtMiktar are filled, SetStockId resolves the stock, and
		/// btnKayitEkle_Click adds the line. DELIVERY headers fetch their item lines first; order
		/// rows are already lines.
		/// </summary>
		private void btnDevam2_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (SrvLib.BETransTable == "DELIVERY")
				{
					// The loop counts dsBagliEvrakBaslikDetay rows but reads the tick from
					// myDataView.Table, which is the same table, so the indexes line up.
					for (int i = 0; i < dsBagliEvrakBaslikDetay.Rows.Count; i++)
					{
						if (myDataView.Table.Rows[i]["CHECKCOL"].ToString() == "True")
						{
							using (DataTable dtItems = SrvLib.GetDataTable_(@" SELECT VE_DELIVERY.RECEIPTID, RECEIPTNO,VE_DELIVERYITEM.QUANTITY, VE_DELIVERYITEM.STOCKNAME, VE_DELIVERYITEM.STOCKID,VE_DELIVERYITEM.ITEMNO, (SELECT TOP 1 BARCODE FROM STOCKBARCODES WHERE COMPANYID=VE_DELIVERY.COMPANYID AND STOCKID = VE_DELIVERYITEM.STOCKID) AS BARCODE  FROM VE_DELIVERY,VE_DELIVERYITEM WHERE VE_DELIVERY.COMPANYID = VE_DELIVERYITEM.COMPANYID AND VE_DELIVERY.CPERIODID = VE_DELIVERYITEM.CPERIODID AND VE_DELIVERY.RECEIPTID = VE_DELIVERYITEM.RECEIPTID AND  VE_DELIVERY.STATUS = 2 AND VE_DELIVERY.COMPANYID = " + SrvLib.Companyid + " AND VE_DELIVERY.CPERIODID = " + SrvLib.Cperiodid + " AND VE_DELIVERY.TRANSTYPE = 102 AND VE_DELIVERY.ACTID = " + ActId + " AND VE_DELIVERY.RECEIPTID=" + dsBagliEvrakBaslikDetay.Rows[i]["RECEIPTID"].ToString()))
							{
								if (dtItems != null)
								{
									for (int j = 0; j < dtItems.Rows.Count; j++)
									{
										// aktarReceiptID and aktarItemNo hold the source receipt
										// and item for the line btnKayitEkle_Click is about to
										// add.
										edtBarkod.Text = dtItems.Rows[j]["BARCODE"].ToString();
                                        aktarReceiptID = dtItems.Rows[j]["RECEIPTID"].ToString();
                                        aktarItemNo = dtItems.Rows[j]["ITEMNO"].ToString();
										
										// A barcode looks up by BARCODE; a blank one falls back to
										// the stock name with an empty key. StockId 0 means no
										// match, and that item is skipped without a message.
										if (edtBarkod.Text != "")
										{
											SetStockId("BARCODE", edtBarkod.Text);
										}
										else
										{
											SetStockId("", dtItems.Rows[j]["STOCKNAME"].ToString());
										}
										if (StockId != 0)
										{
											edtMiktar.Text = dtItems.Rows[j]["QUANTITY"].ToString();
                                            // Delivery items carry their full QUANTITY, and
                                            // btnDevam2 is passed as sender with null event args.
                                            btnKayitEkle_Click(btnDevam2, null);
										}
									}
								}
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < dsBagliEvrakBaslikDetay.Rows.Count; i++)
					{
						if (myDataView.Table.Rows[i]["CHECKCOL"].ToString() == "True")
						{
							edtBarkod.Text = dsBagliEvrakBaslikDetay.Rows[i]["BARCODE"].ToString();
							edtStokAdi.Text = dsBagliEvrakBaslikDetay.Rows[i]["STOCKNAME"].ToString();
                            aktarReceiptID = dsBagliEvrakBaslikDetay.Rows[i]["RECEIPTID"].ToString();
                            aktarItemNo = dsBagliEvrakBaslikDetay.Rows[i]["ITEMNO"].ToString();

							if (edtBarkod.Text != "")
							{
								SetStockId("BARCODE", edtBarkod.Text);
							}
							else
							{
								SetStockId("", dsBagliEvrakBaslikDetay.Rows[i]["STOCKNAME"].ToString());
							}
							if (StockId != 0)
							{
								// For orders, the quantity brought in is BAKIYE: QUANTITY minus the
								// delivered DQUANTITY, with null treated as 0. For example, 10 ordered
								// and 4 delivered gives 6, set after SetStockId's barcode quantity.
								edtMiktar.Text = dsBagliEvrakBaslikDetay.Rows[i]["BAKIYE"].ToString();
                                btnKayitEkle_Click(btnDevam2, null);
							}
						}
					}
				}

				// Lines scanned after the import are not linked to the source document.
				aktarReceiptID = "0";
				// Both fields reset to "0" even when nothing was checked, and entry continues on
				// the main document panel.
				aktarItemNo = "0";
				SrvLib.PanelGoster(pnlEvrak, pnlMain);
				edtBarkod.Focus();
			}
			catch (System.Exception hata)
			{
				SrvLib.WriteLog("btnDevam2" + hata.Message, hata);
				SrvLib.MsgUyar(hata.Message);
			}
		}

		/// <summary>
		/// Writes the four header totals from drBaslik, each formatted to two decimals, so it must
		/// follow BaslikHesapla. For example, PRODUCTSUM 12.5 shows as 12.50, with the current
		/// culture's decimal separator.
		/// </summary>
		protected void ToplamlarYaz()
		{
			lblToplam.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(drBaslik["PRODUCTSUM"].ToString()));
			lblGnlToplam.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(drBaslik["TOTAL"].ToString()));
			lblIskonto.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(drBaslik["DISCOUNTSUM"].ToString()));
			lblKdv.Text = string.Format("{0:0.00}", SrvLib.StrToFloat(drBaslik["VATSUM"].ToString()));
		}


        /// <summary>
        /// YAZDIRDEF only enables chYazdir here. With no detail lines, the user is warned and stays
        /// on the entry panel.
        /// </summary>
        private void btnDevam3_Click(object sender, System.EventArgs e)
        {
            if (SrvLib.XmlDegerAl("SYSTEM.XML", "YAZDIRDEF", "") == "Checked")
            {
                chYazdir.Enabled = true;
            }
            if (dtFisDetay.Rows.Count > 0)
            {
                try
                {
                    // The general discount rates and amounts go into the header before
                    // BaslikHesapla, which takes the header and detail by ref and recalculates the
                    // totals that ToplamlarYaz shows.
                    drBaslik["DISCOUNT1"] = SrvLib.StrToFloat(edtGnlIsk1.Text);
                    drBaslik["DISCOUNT2"] = SrvLib.StrToFloat(edtGnlIsk2.Text);
                    drBaslik["DISCOUNTTOTAL1"] = SrvLib.StrToFloat(edtGnlIskTpl1.Text);
                    drBaslik["DISCOUNTTOTAL2"] = SrvLib.StrToFloat(edtGnlIskTpl2.Text);
                    SrvLib.BaslikHesapla(ref drBaslik, ref dtFisDetay);
                    ToplamlarYaz();
                    // The customer's addresses fill cbadresler, and the first one is preselected
                    // when any exist.
                    SrvLib.CeComboDoldur(cbadresler, "SELECT GLBADDRESSID,GLBADDRESSNAME FROM GLBADDRESS WHERE " + SrvLib.CompanyWhere() + " AND CARDID=" + ActId, "GLBADDRESSNAME", "GLBADDRESSID");
                    if (cbadresler.Items.Count > 0)
                    {
                        cbadresler.SelectedIndex = 0;
                    }
                    // The balance comes from VE_ACT when OnlineCalis is true and from ACT
                    // otherwise; with no row, the labels keep their old text.
                    using (DataTable dtCari = SrvLib.CeGetDataTable("SELECT REMTOTAL, REMTYPENAME FROM " + (SrvLib.OnlineCalis == true ? "VE_ACT" : "ACT") + " WHERE ACTID=" + ActId))
                    {
                        if (dtCari.Rows.Count > 0)
                        {
                            lblBakiye.Text = string.Format("{0:0.00}", SrvLib.FieldToFloat(dtCari.Rows[0]["REMTOTAL"]));
                            lblCDurum.Text = dtCari.Rows[0]["REMTYPENAME"].ToString();
                        }
                    }
                    // FISMI chooses index 1, otherwise 0. The handler is called explicitly because
                    // setting an unchanged SelectedIndex raises no change event.
                    if (SrvLib.XmlDegerAl("SYSTEM.XML", "FISMI", "") == "Checked")
                    {
                        cbislemtipi.SelectedIndex = 1;
                    }
                    else
                    {
                        cbislemtipi.SelectedIndex = 0;
                    }
                    cbislemtipi_SelectedIndexChanged(sender, e);
                    // The final panel is shown only after totals, addresses and balance are
                    // filled; a failure above keeps the user on the entry panel.
                    SrvLib.PanelGoster(pnlEvrakSon, pnlMain);
                }
                catch (System.Exception hata)
                {
                    SrvLib.WriteLog("btnDevam3" + hata.Message, hata);
                    SrvLib.MsgUyar(hata.Message);
                }
            }
            else
            {
                SrvLib.MsgUyar("İşlem Yapılmadan Geçilemez.");
            }
        }
	}
}
