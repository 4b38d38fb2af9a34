/*
 * Builds the detail lines of a stock slip in the in-memory table dtFisDetay and totals them into
 * the header row drBaslik. A stock is chosen either by name search (btnStokAra_Click) or by
 * barcode (edtBarkod_KeyDown); both call SetStockId to set the shared StockId and then hand off to
 * btnKayitEkle_Click. btnKayitEkle_Click checks the stock balance, merges into or creates a line,
 * converts units, applies the minimum-price check, saves a snapshot of the slip to XML and resets
 * the inputs. The order matters: StockId must be set before btnKayitEkle_Click runs, since it does
 * nothing while StockId is 0 and clears StockId again when it finishes. BaslikHesapla later
 * recomputes every line's net price, VAT and slip-level discount and writes the sums to drBaslik
 * and the total labels.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using dalreRex;

namespace dalreRex
{
    public partial class frmStokCariHar : System.Windows.Forms.Form
    {
        private void btnStokAra_Click(object sender, System.EventArgs e)
        {
            int Tur = 0;

            if ((cbEvrakTuru.Items.Count > 0) && (cbEvrakTuru.SelectedValue != null))
            {
                // The selected document type is passed to the search as its last argument, so the
                // lookup can depend on it; with an empty combo or no selection, 0 is passed.
                Tur = SrvLib.StrToInt(cbEvrakTuru.SelectedValue.ToString());
            }
            DataTable vTable = new DataTable();
            // The search returns the chosen stock name and may also fill vTable by reference.
            // vTable is expected to carry STOCKNAME, QUANTITY and PRICE columns, because the
            // multi-row branch below reads them.
            edtStokAdi.Text = SrvLib.AlanAraDataTable("STOCK", "STOCKNO;STOCKNAME;QREM;UNITNAME;DEPOTNO;EKLE", "STOCKNAME", "40;180;40;40;30;40", "Stok No;Stok Adı;Bakiye;Birim;Depo;Ekle", "STOCKNAME", edtStokAdi.Text ,false, false, ref vTable, Tur);
            // When the search returns rows, each row is posted as its own slip line. Each
            // btnKayitEkle_Click call clears the fields, so every iteration sets name, stock id,
            // quantity and price again before posting.
            if (SrvLib.KayitVarmi(vTable))
            {
                for (int i = 0; i < vTable.Rows.Count ; i++)
                {
                    edtStokAdi.Text = vTable.Rows[i]["STOCKNAME"].ToString();
                    if (edtStokAdi.Text != "")
                    {
                        SetStockId("STOCKNAME", edtStokAdi.Text);
                        edtMiktar.Text =  vTable.Rows[i]["QUANTITY"].ToString();
                        // A price of 0 or less keeps whatever edtFiyat already holds. After the
                        // first posted row, that is the "0" written by the reset in
                        // btnKayitEkle_Click.
                        if (SrvLib.FieldToFloat(vTable.Rows[i]["PRICE"]) > 0)
                        {
                            edtFiyat.Text = vTable.Rows[i]["PRICE"].ToString();
                        }
                        btnKayitEkle_Click(sender,e);
                    }
                }
            }
            else
            {
                // With no rows, only the returned name is resolved to StockId, and focus moves to
                // quantity so the user confirms the line by hand.
                if (edtStokAdi.Text != "")
                {
                    SetStockId("STOCKNAME", edtStokAdi.Text);
                    edtMiktar.Focus();
                    edtMiktar.SelectAll();
                }
            }
        }

        private void edtBarkod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (edtBarkod.Text.Length == 0)
                    {
                        return;
                    }
                    // A 13-character barcode whose first two characters are found in
                    // SrvLib.MikBarBas carries its quantity inside it. Characters 7 to 11 are
                    // divided by SrvLib.MikBarBolen, and the barcode is cut to its first 7
                    // characters before lookup. For example, "2812345001505" gives "00150" = 150;
                    // with a divisor of 100 the quantity is 1.5 and the lookup uses "2812345".
                    if (edtBarkod.Text.Length == 13)
                    {
                        if (SrvLib.MikBarBas.IndexOf(edtBarkod.Text.Substring(0, 2)) != -1)
                        {
                            edtMiktar.Text = (SrvLib.StrToFloat(edtBarkod.Text.Substring(7, 5)) / SrvLib.StrToInt(SrvLib.MikBarBolen)).ToString();
                            edtBarkod.Text = edtBarkod.Text.Substring(0, 7);
                        }
                    }
                    SetStockId("BARCODE", edtBarkod.Text);
                    lblBarkodBilgi.Text = edtBarkod.Text;
                    // SetStockId leaves StockId at 0 when nothing matches, so an unknown barcode
                    // only updates the label and adds no line.
                    if (StockId != 0)
                    {
                        // With cbTekOkut checked, each scan posts a line at once, using the
                        // current quantity. btnArttir as the sender is not btnDevam2, so merging
                        // onto an existing line stays possible.
                        if (cbTekOkut.Checked)
                        {
                              btnKayitEkle_Click(btnArttir, null);
                        }
                        else
                        {
                           edtMiktar.Focus();
                           edtMiktar.SelectAll();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("edtBarkodKeydown" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }

        /// <summary>
        /// Computes the unit net price of one line, writes it into the row's NETPRICE and returns
        /// it. When prices include VAT, the VAT is first removed. The four line discounts then
        /// compound rather than add: price 100 with DISCOUNT1 10 and DISCOUNT2 5 gives 100 × 0.9 ×
        /// 0.95 = 85.5, not 85.
        /// </summary>
        protected double SatirIcinNetFiyatHesabi(DataRow dr)
        {
            if (cbKdvHaric.Checked == true)
            {
                dr["NETPRICE"] = dr["PRICE"];
            }
            else
            {
                dr["NETPRICE"] = NetBulValue(SrvLib.StrToFloat(dr["PRICE"].ToString()), SrvLib.StrToInt(dr["VAT"].ToString()));
            }

            dr["NETPRICE"] = SrvLib.StrToFloat(dr["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(dr["DISCOUNT1"].ToString()) / 100));
            dr["NETPRICE"] = SrvLib.StrToFloat(dr["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(dr["DISCOUNT2"].ToString()) / 100));
            dr["NETPRICE"] = SrvLib.StrToFloat(dr["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(dr["DISCOUNT3"].ToString()) / 100));
            dr["NETPRICE"] = SrvLib.StrToFloat(dr["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(dr["DISCOUNT4"].ToString()) / 100));
            return SrvLib.StrToFloat(dr["NETPRICE"].ToString());
        }

        /// <summary>
        /// Shows the sums of GRAMS and QUANTITY over all lines. GRAMS grows by one each time a line
        /// is added to, so its sum counts additions. With no lines the label keeps its previous
        /// text.
        /// </summary>
        private void MiktarTopla() 
        {
            if (dtFisDetay.Rows.Count > 0) 
            {
                lblmiktartoplam.Text = "Parça = " + dtFisDetay.Compute("SUM(GRAMS)", "").ToString() +
                    " Miktar = " + dtFisDetay.Compute("SUM(QUANTITY)", "").ToString();
            }
        }
        /// <summary>
        /// Returns false only when the server parameter STOKMIKTARKONTROL_SMK is on and stock QREM
        /// is below the requested quantity plus what the slip already holds for that stock. For
        /// example, QREM 5, slip already holds 3, entry 3 gives 6 &gt; 5, so the check returns
        /// false. When the parameter is off, it always returns true.
        /// </summary>
        private bool StokBakiyeKontrol(int StockId,double Miktar) 
        {
            if (SrvLib.GetServerParamValue("STOKMIKTARKONTROL_SMK") == true)
            {
                using (DataTable dt = SrvLib.CeGetDataTable("SELECT QREM FROM STOCK WHERE STOCKID=" + StockId))
                {
                    if (dtFisDetay.Rows.Count > 0)
                    {
                        // When the slip already holds lines for this stock, the check compares
                        // stock balance against the summed slip quantity for it plus the
                        // quantity passed in; an empty sum (DBNull) keeps the passed quantity.
                        object vToplam = dtFisDetay.Compute("SUM(QUANTITY)", "STOCKID=" + StockId);
                        if (vToplam != DBNull.Value)
                        {
                            Miktar += Convert.ToDouble(vToplam);
                        }
                    }
                    if (SrvLib.FieldToFloat(dt.Rows[0][0]) < Miktar)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Posts the current StockId and input fields as a slip line. The line is added to an
        /// existing row or stored as a new one, then the slip is saved and the inputs are reset. It
        /// returns early while editing a selected slip, when no stock is chosen, on a failed
        /// balance check or on a failed minimum-price check.
        /// </summary>
        private void btnKayitEkle_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isEditing == true)
                {
                    SrvLib.MsgUyar("Seçili Fişde Düzenleme yapamazsınız!");
                    return;
                }
                if (StockId == 0)
                {
                    return;
                }
                drDetay = null;
                Boolean Yeni = false;
                // When cbUstuneEkle is checked and the caller is not btnDevam2, an existing line
                // for the same STOCKID is reused instead of adding a new one. If several lines
                // match, the last one wins.
                if (sender != btnDevam2 && dtFisDetay != null && cbUstuneEkle.Checked)
                {
                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    {
                        if (dtFisDetay.Rows[i]["STOCKID"].ToString() == StockId.ToString())
                        {
                            drDetay = dtFisDetay.Rows[i];
                        }
                    }
                }
                if (StokBakiyeKontrol(StockId,SrvLib.StrToFloat(edtMiktar.Text))==false)
                {
                    SrvLib.MsgUyar("Stok Eksi Bakiyeye Düştüğünden İşlem Durduruldu");
                    return;
                }
                if (drDetay == null)
                {
                    Yeni = true;
                    drDetay = dtFisDetay.NewRow();
                    drDetay["STOCKID"] = StockId;
                    drDetay["UNITID"] = UnitId;
                    drDetay["BARCODE"] = edtBarkod.Text;
                    drDetay["DESCRIPTION"] = edtStokAdi.Text;
                    // ITEMNO is the 1-based position the new row will take. The grid highlight
                    // further down relies on ITEMNO − 1 being the row index.
                    drDetay["ITEMNO"] = dtFisDetay.Rows.Count + 1;
                }
                // QUANTITY olarak evrak degeri set ediliyor.
                double vQuantity = 0 , vQuantity2 = 0;
                double vPrice = SrvLib.StrToFloat(edtFiyat.Text);

                vQuantity = SrvLib.StrToFloat(edtMiktar.Text);
                // With more than one unit available, the first row of STOCKUNITS, ordered by
                // ITEMNO, gives the factors between the two quantities.
                if (cbBirim.Items.Count > 1)
                {
                    dsTemp = SrvLib.CeGetDataTable("SELECT TOP 2 A.UNITMULT CARPAN, A.UNITDIV BOLEN, B.UNITNAME " +
                                                   " FROM STOCKUNITS A, STOCKUNIT B WHERE A.COMPANYID = B.COMPANYID " +
                                                   "AND A.UNITID = B.UNITID AND A.COMPANYID = " + SrvLib.Companyid +
                                                   " AND A.STOCKID = " + StockId + " ORDER BY ITEMNO");
                    // When the second unit is selected, the entered value becomes QUANTITY2 and
                    // QUANTITY = entry × BOLEN / CARPAN. For example, 2 with BOLEN 12 and CARPAN 1
                    // gives 24. Otherwise QUANTITY2 = entry / BOLEN × CARPAN, so 24 gives back 2.
                    if (cbBirim.SelectedIndex == 1)
                    {
                        vQuantity2 = SrvLib.StrToFloat(edtMiktar.Text);
                        vQuantity = (vQuantity2 * SrvLib.StrToFloat(dsTemp.Rows[0]["BOLEN"].ToString())) / SrvLib.StrToFloat(dsTemp.Rows[0]["CARPAN"].ToString());
                    }
                    else
                    {
                        if (dsTemp.Rows.Count > 0)
                        {
                            vQuantity2 = (vQuantity / SrvLib.StrToFloat(dsTemp.Rows[0]["BOLEN"].ToString())) * SrvLib.StrToFloat(dsTemp.Rows[0]["CARPAN"].ToString());
                        }
                    }
                }
                // In normal mode, quantities accumulate onto the row, which matters for merged
                // lines. When satirdegistir is set, the entered quantities replace the row's
                // values.
                if (!satirdegistir)
                {
                    drDetay["QUANTITY"] = SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) + vQuantity;
                    drDetay["QUANTITY2"] = SrvLib.StrToFloat(drDetay["QUANTITY2"].ToString()) + vQuantity2;
                }
                else
                {
                    drDetay["QUANTITY"] = vQuantity;
                    drDetay["QUANTITY2"] = vQuantity2;
                }
                drDetay["PRICE"] = vPrice;
                // TOTAL is the gross quantity × price of the whole line, taken after the quantity
                // merge and before discounts or VAT removal.
                drDetay["TOTAL"] = SrvLib.StrToFloat(drDetay["QUANTITY"].ToString()) * SrvLib.StrToFloat(drDetay["PRICE"].ToString());
                drDetay["VAT"] = SrvLib.StrToInt(edtKdv.Text);
                drDetay["VATINOUT"] = !(cbKdvHaric.Checked);
                // The currency is fixed at TL with a rate of 1, so the CURR fields simply copy
                // PRICE and TOTAL.
                drDetay["CURRCODE"] = "TL";
                drDetay["CURREXC"] = 1;
                drDetay["CURRDATE"] = SrvLib.GetDate();
                drDetay["CURRPRICE"] = drDetay["PRICE"];
                drDetay["CURRTOTAL"] = drDetay["TOTAL"];
                drDetay["DISCOUNT1"] = SrvLib.StrToFloat(edtIsk1.Text);
                drDetay["DISCOUNT2"] = SrvLib.StrToFloat(edtIsk2.Text);
                drDetay["DISCOUNT3"] = SrvLib.StrToFloat(edtIsk3.Text);
                drDetay["DISCOUNT4"] = SrvLib.StrToFloat(edtIsk4.Text);
                drDetay["DISCOUNT4"] = SrvLib.StrToFloat(edtIsk4.Text);
                drDetay["GLBALERTID"] = aktarReceiptID;
                drDetay["EDITUSERID"] = aktarItemNo;
                drDetay["REZERVE6"] = SrvLib.BETransTable;
                if (!satirdegistir)
                {
                    drDetay["GRAMS"] = SrvLib.FieldToInt(drDetay["GRAMS"]) + 1;
                }
                #region Minimum Fiyat Kontrolu
                double vMinPrice = 0;
                // Only these Root values load STOCKMINPRICE. For every other Root, vMinPrice stays
                // 0 and the check is skipped.
                switch (Root)
                {
                    case 101:
                    case 102:
                    case 103:
                    case 303:
                        using (DataTable SDt = SrvLib.CeGetDataTable("SELECT STOCKMINPRICE FROM STOCK WHERE STOCKID=" + StockId))
                        {
                            if (SDt != null && SDt.Rows.Count > 0)
                            {
                                vMinPrice = SrvLib.StrToFloat(SDt.Rows[0]["STOCKMINPRICE"].ToString());
                            }
                        }
                        break;
                    default:
                        break;
                }
                if (vMinPrice > 0)
                {
                    // The unit net price, after VAT removal and line discounts, is compared with
                    // the minimum. On failure, RejectChanges reverts an existing row to its state
                    // at the last AcceptChanges. A new row is simply never added.
                    double nettotal = SatirIcinNetFiyatHesabi(drDetay);
                    if (nettotal < vMinPrice)
                    {
                        SrvLib.MsgUyar(edtStokAdi.Text + " adlı stoğun minimum fiyatı: " + vMinPrice.ToString() + " daha düşük fiyat veremezsiniz!");
                        drDetay.RejectChanges();
                        return;
                    }
                }
                #endregion
                if (Yeni)
                {
                    dtFisDetay.Rows.Add(drDetay);
                }
                // Committing here makes the next RejectChanges revert only to this point. It also
                // leaves every row Unchanged before the slip is written to XML.
                dtFisDetay.AcceptChanges();

                if (Yeni)
                {
                    SrvLib.GridSonSatiraGit(grdStokHarFisDetay, dtFisDetay.Rows.Count - 1, Color.Red, Color.White);
                }
                else
                {
                    SrvLib.GridSonSatiraGit(grdStokHarFisDetay, SrvLib.FieldToInt(drDetay["ITEMNO"]) - 1, Color.DarkOrange, Color.White);
                }

                // The per-Root LastDoc.xml file under SrvLib.ProgramPath is replaced by the full
                // slip after every posted line.
                if (File.Exists(SrvLib.ProgramPath + Root + "LastDoc.xml"))
                {
                    File.Delete(SrvLib.ProgramPath + Root + "LastDoc.xml");
                }
                dtFisDetay.WriteXml(SrvLib.ProgramPath + Root + "LastDoc.xml");

                // Resetting StockId to 0 means the next post needs a fresh stock lookup. Quantity
                // defaults back to 1 and price to 0.
                StockId = 0;
                edtBarkod.Text = "";
                edtStokAdi.Text = "";
                edtMiktar.Text = "1";
                edtFiyat.Text = "0";
                edtKdv.Text = "";
                edtIsk1.Text = "";
                edtIsk2.Text = "";
                edtIsk3.Text = "";
                edtIsk4.Text = "";

                satirdegistir = false;
                MiktarTopla();
                edtBarkod.Focus();
                SrvLib.HafizaTemizle();
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("KayıtEkle" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
        }
        /// <summary>
        /// Removes VAT from a VAT-inclusive amount. For example, 118 at rate 18 gives 118 / 1.18 =
        /// 100. A rate of 0 or below returns the value unchanged.
        /// </summary>
        private double NetBulValue(double Value, double Oran)
        {
            if (Oran > 0)
            {
                return (Value / ((100 + Oran) / 100));
            }
            else
            {
                return Value;
            }
        }
        /// <summary>
        /// Recomputes every line and writes header totals into drBaslik. Line nets are recalculated
        /// first, and then the slip-level discounts are applied on top of them. The VAT labels are
        /// filled even when an exception is caught, because lblKdv is set after the catch.
        /// </summary>
        private void BaslikHesapla()
        {
            double[] Kdvli = { 0, 0, 0 };
            try
            {
                drBaslik["ACTID"] = ActId;
                drBaslik["CURRCODE"] = "TL";
                drBaslik["CURREXC"] = 1;
                drBaslik["TRANSDATE"] = SrvLib.GetDate();
                drBaslik["CURRDATE"] = SrvLib.GetDate();

                double vNetFiyat = 0;
                double vTot = 0;
                double vPTot = 0;
                double vVATTotal = 0;
                double vDiscountTotal = 0;
                for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                {
                    DataRow drTemp;
                    drTemp = dtFisDetay.Rows[i];
                    if (cbKdvHaric.Checked == true)
                    {
                        drTemp["NETPRICE"] = drTemp["PRICE"];
                    }
                    else
                    {
                        drTemp["NETPRICE"] = NetBulValue(SrvLib.StrToFloat(drTemp["PRICE"].ToString()), SrvLib.StrToInt(drTemp["VAT"].ToString()));
                    }

                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(drTemp["DISCOUNT1"].ToString()) / 100));
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(drTemp["DISCOUNT2"].ToString()) / 100));
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(drTemp["DISCOUNT3"].ToString()) / 100));
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(drTemp["DISCOUNT4"].ToString()) / 100));

                    double vNetPrice = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString());

                    // Slip-level discounts apply per unit, in a fixed order: subtract the amount
                    // in edtGnlIskTpl1, apply two percentages, then subtract the amount in
                    // edtGnlIskTpl2. For example, 85.5 − 5.5 = 80, then −10% gives 72, then a 0%
                    // step leaves 72, then −2 gives 70. DISCOUNTTOTAL is then (85.5 − 70) ×
                    // quantity.
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) - SrvLib.StrToFloat(edtGnlIskTpl1.Text);
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(edtGnlIsk1.Text) / 100));
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (1 - (SrvLib.StrToFloat(edtGnlIsk2.Text) / 100));
                    drTemp["NETPRICE"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) - SrvLib.StrToFloat(edtGnlIskTpl2.Text);

                    // DISCOUNTTOTAL is the slip-level part only: the line net less the new net,
                    // times the quantity.
                    drTemp["DISCOUNTTOTAL"] = (vNetPrice - SrvLib.StrToFloat(drTemp["NETPRICE"].ToString())) * SrvLib.StrToFloat(drTemp["QUANTITY"].ToString());

                    // Both branches compute the same VAT per unit, but when prices include VAT it
                    // is rounded to two decimals before being multiplied by quantity.
                    if (cbKdvHaric.Checked == true)
                    {
                        drTemp["VATTOTAL"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * (SrvLib.StrToFloat(drTemp["VAT"].ToString()) / 100);
                    }
                    else
                    {
                        drTemp["VATTOTAL"] = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * SrvLib.StrToFloat(drTemp["VAT"].ToString()) / 100;
                        drTemp["VATTOTAL"] = SrvLib.StrToFloat(SrvLib.StrToFloat(drTemp["VATTOTAL"].ToString()).ToString("##0.00"));
                    }
                    drTemp["VATTOTAL"] = SrvLib.StrToFloat(drTemp["VATTOTAL"].ToString()) * SrvLib.StrToFloat(drTemp["QUANTITY"].ToString());
                    vPTot += SrvLib.StrToFloat(drTemp["TOTAL"].ToString());
                    vNetFiyat = SrvLib.StrToFloat(drTemp["NETPRICE"].ToString()) * SrvLib.StrToFloat(drTemp["QUANTITY"].ToString());
                    vTot += vNetFiyat;
                    // Only lines whose VAT text is exactly "1", "8" or "18" feed the buckets used
                    // for VATSUM. Lines at any other rate still add to vVATTotal.
                    if (drTemp["VAT"].ToString() == "1")
                    {
                        Kdvli[0] += vNetFiyat;
                    }
                    else if (drTemp["VAT"].ToString() == "8")
                    {
                        Kdvli[1] += vNetFiyat;
                    }
                    else if (drTemp["VAT"].ToString() == "18")
                    {
                        Kdvli[2] += vNetFiyat;
                    }
                    vVATTotal += SrvLib.StrToFloat(drTemp["VATTOTAL"].ToString());
                    vDiscountTotal += SrvLib.StrToFloat(drTemp["DISCOUNTTOTAL"].ToString());
                }
                SrvLib.tblAcceptChanges(dtFisDetay);
                // VATSUM is the VAT of each bucket's net sum, rounded to two decimals. For
                // example, an 18% bucket of 100 gives 18.00.
                drBaslik["VATSUM"] = SrvLib.StrToFloat((Kdvli[0] * 0.01 + Kdvli[1] * 0.08 + Kdvli[2] * 0.18).ToString("##0.00"));
                drBaslik["PRODUCTSUM"] = vPTot;
                drBaslik["DISCOUNTSUM"] = vDiscountTotal;
                // BREAKTOTAL is gross PRODUCTSUM less the slip-level discounts only, since line
                // discounts are not part of vDiscountTotal.
                drBaslik["BREAKTOTAL"] = vPTot - vDiscountTotal;
                drBaslik["CURRTOTAL"] = vTot + vVATTotal;
                drBaslik["TOTAL"] = vTot + vVATTotal;

                // The gap between the bucketed VATSUM and the summed line VAT is added to the
                // first line with VAT above 0. That way the line VATTOTAL values add up to VATSUM.
                // If no line has VAT, the gap is not applied anywhere.
                double AktarRound = SrvLib.StrToFloat(drBaslik["VATSUM"].ToString()) - vVATTotal;
                if (AktarRound != 0)
                {
                    for (int i = 0; i < dtFisDetay.Rows.Count; i++)
                    {
                        if (SrvLib.StrToFloat(dtFisDetay.Rows[i]["VAT"].ToString()) > 0)
                        {
                            dtFisDetay.Rows[i]["VATTOTAL"] = SrvLib.StrToFloat(dtFisDetay.Rows[i]["VATTOTAL"].ToString()) + AktarRound;
                            break;
                        }
                    }
                }

                SrvLib.tblAcceptChanges(dtFisBaslik);
                lblToplam.Text = vPTot.ToString("###,###0.##");
                lblGnlToplam.Text = (vTot + vVATTotal).ToString("###,###0.##");
                lblIskonto.Text = vDiscountTotal.ToString("###,###0.##");
            }
            catch (System.Exception ex)
            {
                SrvLib.WriteLog("BaslikHesapla" + ex.Message, ex);
                SrvLib.MsgUyar(ex.Message);
            }
            lblKdv.Text = drBaslik["VATSUM"].ToString();
        }
    }
}
