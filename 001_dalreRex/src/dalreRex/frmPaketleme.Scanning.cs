/*
 * Handles barcode scans for building a package on a handheld form, matching each scan against the
 * checked order lines in dsSeciliSiparisListe and recording what was packed in the local
 * dsPaketDetay table. A 16-character barcode is decoded into a number, an id and a product id, and
 * it either adds one production receipt's quantity or pulls a whole saved package from the server.
 * Any other barcode is looked up as a stock, and it adds one unit or leaves a pending order line
 * for btnKayitEkle_Click to complete with a typed quantity. Each path raises the order line's
 * PQUANTITY by what it adds, and the grid double-click gives that quantity back. PaketTabloOlustur
 * must run before any scan, because every Rows.Add here passes values by position in the column
 * order it defines.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace dalreRex
{
    public partial class frmPaketleme : Form
    {
        /// <summary>
        /// Acts only on Enter and only while SrvLib reports a server connection. A 16-character
        /// barcode is decoded, and only two values of the decoded number lead to a branch. When the
        /// decode fails, when the number matches neither value, or when the receipt query returns
        /// no row, iStockId stays 0 and control falls through to the "Stok Bulunamadı!" message at
        /// the end. The package branch always returns before that point. Every exception ends in
        /// the catch, which only writes a log entry, so the user sees no message for it.
        /// </summary>
        private void edtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Without a connection nothing is looked up and the barcode text is left in
                    // the field.
                    if (SrvLib.ServerBaglantisiVar())
                    {
                        string StokAdi = "";
                        string StockNo = "";
                        int stockLotRef = 0;
                        int StockFollowLot = 0;
                        double fQty = 0;
                        int iStockId = 0;
                        int StockSeriLotNo = 0;
                        int productId = 0;
                        int no = 0;
                        int receiptId = 0;
                        if (edtBarkod.Text.Length == 16)
                        {

                            // Fills no, receiptId and productId through ref parameters. Only no
                            // and receiptId are used below.
                            if (SrvLib.Get16HaneBarkodIcerik(edtBarkod.Text, ref no, ref receiptId, ref productId))
                            {
                                if (no == 8023)
                                {
                                    // Reads the receipt row by receiptId for the current company
                                    // and period. Its STOCKID, QUANTITY, STOCKNAME and STOCKLOTSID
                                    // fill the form and the locals below.
                                    DataTable table = SrvLib.GetDataTable_("SELECT * FROM VE_PRECEIPTOT WHERE COMPANYID=" + SrvLib.Companyid + " AND CPERIODID=" + SrvLib.Cperiodid + " AND RECEIPTID=" + receiptId);
                                    try
                                    {
                                        if (table.Rows.Count > 0)
                                        {
                                            iStockId = SrvLib.StrToInt(table.Rows[0]["STOCKID"].ToString());
                                            cbTekOkut.Checked = false;
                                            edtMiktar.Text = table.Rows[0]["QUANTITY"].ToString();
                                            edtStokAdi.Text = table.Rows[0]["STOCKNAME"].ToString();
                                            stockLotRef = SrvLib.StrToInt(table.Rows[0]["STOCKLOTSID"].ToString());

                                            // rowsSelect is a form field, not a local, so the
                                            // lines chosen here are also seen later by
                                            // btnKayitEkle_Click.
                                            rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");

                                            if (rowsSelect.Length > 0)
                                            {
                                                cbTekOkut.Checked = false;
                                                edtMiktar.Text = table.Rows[0]["QUANTITY"].ToString();
                                                fQty = SrvLib.StrToFloat(edtMiktar.Text);
                                                // Matches on the full 16-character barcode stored in
                                                // BARKOD16, so the same label scanned twice adds
                                                // only one detail row. When a match exists nothing
                                                // is added, but the field is still reset at the end
                                                // of the branch.
                                                DataRow[] drZatenVar = dsPaketDetay.Select("STOCKID = " + rowsSelect[0]["STOCKID"]
                                                      + " AND SIPID=" + rowsSelect[0]["RECEIPTID"]
                                                      + " AND STOCKLOTSID=" + stockLotRef.ToString()
                                                      + " AND BARKOD16=" + edtBarkod.Text );
                                                if (drZatenVar.Length == 0)
                                                {
                                                    // Adds up the quantities already saved on the server
                                                    // in PPACKAGEITEM for this receipt and lot. Rows
                                                    // that are only in the local dsPaketDetay table are
                                                    // not part of this sum.
                                                    DataTable Toplam = SrvLib.GetDataTable_("SELECT SUM(QUANTITY) AS QTOTAL FROM PPACKAGEITEM WHERE " +
                                                                   SrvLib.CompPeriodWhere() + " AND PJOBENTRYID =" + receiptId + " AND STOCKLOTSID=" + stockLotRef);
                                                    try
                                                    {
                                                        if (Toplam.Rows.Count > 0)
                                                        {
                                                            // For example, with 40 already packed and a receipt
                                                            // quantity of 40, 40 >= 40 and the scan is refused.
                                                            // With 30 packed it is accepted, and the full 40 is
                                                            // added as one row.
                                                            if (SrvLib.StrToFloat(Toplam.Rows[0]["QTOTAL"].ToString()) >= fQty)
                                                            {
                                                                SrvLib.MsgUyar("Okutulan Üretim Fişine ait yeterince paket oluşturulmuş");
                                                                cbTekOkut.Checked = true;
                                                                edtMiktar.Text = "0";
                                                                edtBarkod.Text = "";
                                                                return;
                                                            }
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        if (Toplam != null)
                                                            Toplam.Dispose();
                                                    }
                                                    // Values go in column order: ACTID, SIPID, SIPNO,
                                                    // ITEMNO, STOCKID, STOCKNAME, STOCKNO, QUANTITY,
                                                    // STOCKLOTSID, FOLLOWLOT, BARKOD16 and PJOBENTRYID.
                                                    // STOCKSERIESID is not given and keeps its default
                                                    // of 0.
                                                    dsPaketDetay.Rows.Add(
                                                                    ActId,
                                                                    rowsSelect[0]["RECEIPTID"],
                                                                    rowsSelect[0]["RECEIPTNO"],
                                                                    rowsSelect[0]["ITEMNO"],
                                                                    rowsSelect[0]["STOCKID"],
                                                                    edtStokAdi.Text,
                                                                    rowsSelect[0]["STOCKNO"],
                                                                    fQty,
                                                                    stockLotRef,
                                                                    StockFollowLot,
                                                                    edtBarkod.Text,
                                                                    receiptId);
                                                    SatirToplamGoster();
                                                    // Uses the first matching order line only. The cast
                                                    // requires PQUANTITY to hold a double.
                                                    rowsSelect[0]["PQUANTITY"] = (double)(rowsSelect[0]["PQUANTITY"]) + fQty;
                                                }
                                            }
                                            // Reached both when the row was added and when it was
                                            // skipped as a duplicate or for lack of a matching
                                            // order line. The single-scan box ends up checked
                                            // either way.
                                            cbTekOkut.Checked = true;
                                            edtMiktar.Text = "0";
                                            edtBarkod.Text = "";
                                            return;
                                        }
                                    }
                                    finally
                                    {
                                        if (table != null)
                                            table.Dispose();
                                    }

                                }
                                else if (no == 8081)//paket no
                                {
                                    // Returns one row per item of the scanned package, and only
                                    // when the package has STATUS 2 in the current company and
                                    // period. The decoded receiptId is used here as the package
                                    // id.
                                    string Sql = "SELECT PPACKAGE.PPACKAGEID,PPACKAGENO,ACTID,PPACKAGEITEM.ORDERSID,PPACKAGEITEM.ORDERSITEMNO,STOCKID,QUANTITY FROM "
                                                 + " PPACKAGE, PPACKAGEITEM WHERE"
                                                 + "\tPPACKAGE.PPACKAGEID = PPACKAGEITEM.PPACKAGEID AND PPACKAGE.COMPANYID="
                                                 + SrvLib.Companyid + " AND PPACKAGE.CPERIODID=" + SrvLib.Cperiodid + " AND PPACKAGE.COMPANYID = PPACKAGEITEM.COMPANYID AND PPACKAGE.STATUS =2 AND PPACKAGE.PPACKAGEID =" + receiptId;
                                    DataTable table = SrvLib.GetDataTable_(Sql);
                                    try
                                    {
                                        // When any item's stock has no checked order line, the
                                        // barcode is cleared and the method returns with no
                                        // message and no change.
                                        for (int i = 0; i < table.Rows.Count; i++)
                                        {

                                            iStockId = SrvLib.StrToInt(table.Rows[i]["STOCKID"].ToString());

                                            rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                            if (rowsSelect.Length == 0)
                                            {
                                                edtBarkod.Text = "";
                                                return;
                                            }
                                        }
                                        // Zero rows here means no package with that id and STATUS
                                        // 2, which the final else reports.
                                        if (table.Rows.Count > 0)
                                        {
                                            // A package already listed in dsPaketListesiBaslik is
                                            // refused, which stops the same package from being
                                            // counted twice.
                                            DataRow[] rs = dsPaketListesiBaslik.Select("PPACKAGEID=" + table.Rows[0]["PPACKAGEID"]);
                                            if (rs.Length == 0)
                                            {
                                                // Every item is checked before any is applied, with
                                                // the package's whole quantity of its stock, so a
                                                // refused package leaves nothing half done.
                                                for (int i = 0; i < table.Rows.Count; i++)
                                                {
                                                    iStockId = SrvLib.StrToInt(table.Rows[i]["STOCKID"].ToString());
                                                    // table.Compute sums the quantities of all package
                                                    // items with this stock. For example, two items of
                                                    // the same stock with 4 and 6 give fQty = 10.
                                                    fQty = SrvLib.StrToFloat(table.Compute("SUM(QUANTITY)", "STOCKID = " + iStockId.ToString()).ToString());
                                                    rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    object sum1 = dsSeciliSiparisListe.Compute("SUM(PQUANTITY)", "(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    object sum2 = dsSeciliSiparisListe.Compute("SUM(QUANTITY)", "(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    // A scan is refused only when both totals overflow:
                                                    // the first order line's total and the total over
                                                    // all matching lines. For example, with lines at
                                                    // QUANTITY 10 / PQUANTITY 8 and QUANTITY 20 /
                                                    // PQUANTITY 5 and fQty 6, 8+6 = 14 > 10, but 13+6 =
                                                    // 19 is not > 30, so the package is accepted.
                                                    if (((double)(rowsSelect[0]["PQUANTITY"]) + fQty) > (double)(rowsSelect[0]["QUANTITY"]) && (double)(sum1) + fQty > (double)(sum2))
                                                    {
                                                        SrvLib.MsgUyar("Okuttuğunuz paketin miktarı ile toplam miktar sipariş miktarından büyük oluyor!");
                                                        edtBarkod.Text = "";
                                                        return;
                                                    }
                                                }
                                                for (int i = 0; i < table.Rows.Count; i++)
                                                {

                                                    iStockId = SrvLib.StrToInt(table.Rows[i]["STOCKID"].ToString());
                                                    // This pass uses each package row's own quantity,
                                                    // while the check pass above used the sum per stock.
                                                    fQty = SrvLib.StrToFloat(table.Rows[i]["QUANTITY"].ToString());
                                                    rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    object sum1 = dsSeciliSiparisListe.Compute("SUM(PQUANTITY)", "(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    object sum2 = dsSeciliSiparisListe.Compute("SUM(QUANTITY)", "(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    // When the check passes, the whole row quantity is
                                                    // added to the first matching order line's
                                                    // PQUANTITY, even if other lines also match.
                                                    if (((double)(rowsSelect[0]["PQUANTITY"]) + fQty) > (double)(rowsSelect[0]["QUANTITY"]) && (double)(sum1) + fQty > (double)(sum2))
                                                    {
                                                        SrvLib.MsgUyar("Okuttuğunuz paketin miktarı ile toplam miktar sipariş miktarından büyük oluyor!");
                                                        edtBarkod.Text = "";
                                                        return;
                                                    }
                                                    else
                                                        rowsSelect[0]["PQUANTITY"] = (double)(rowsSelect[0]["PQUANTITY"]) + fQty;
                                                    rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + ") AND CHECKCOL=True");
                                                    if (rowsSelect.Length != 0)
                                                    {
                                                        // Links every server item of this stock in the
                                                        // package to the first matching order line's receipt
                                                        // id and item number, for the current company and
                                                        // period.
                                                        SrvLib.RunCommand_("UPDATE PPACKAGEITEM SET ORDERSID=" + rowsSelect[0]["RECEIPTID"] 
                                                                                                + ",ORDERSITEMNO=" + rowsSelect[0]["ITEMNO"] 
                                                                                                + " WHERE PPACKAGEID=" + table.Rows[0]["PPACKAGEID"] 
                                                                                                + " AND STOCKID=" + iStockId 
                                                                                                + " AND " + SrvLib.CompPeriodWhere(), null);
                                                    }
                                                    // Clears the package's earlier order links on the
                                                    // server before new ones are inserted, so scanning a
                                                    // package again does not leave duplicate
                                                    // PPACKAGEORDER rows. This runs only for the first
                                                    // package item, so the links written for earlier
                                                    // items are kept.
                                                    if (i == 0)
                                                        SrvLib.RunCommand_("DELETE PPACKAGEORDER WHERE COMPANYID=" + SrvLib.Companyid
                                                                       + " AND CPERIODID=" + SrvLib.Cperiodid
                                                                       + " AND PPACKAGEID=" + table.Rows[0]["PPACKAGEID"].ToString(), null);
                                                    // The quantity is read from package row i, so
                                                    // each stock in the package is spread using its
                                                    // own quantity.
                                                    double PachetMiktar = SrvLib.StrToFloat(table.Rows[i]["QUANTITY"].ToString());
                                                    // Spreads the package row's quantity over the
                                                    // matching order lines in order, giving each line up
                                                    // to its full ordered QUANTITY. For example, with 25
                                                    // and lines of 10 and 20, the first gets 10 (25 >
                                                    // 10, so 15 is left) and the second gets 15, and
                                                    // then nothing is left for further lines.
                                                    for (int j=0; j< rowsSelect.Length;j++)
                                                    {
                                                        if (PachetMiktar > SrvLib.StrToFloat(rowsSelect[j]["QUANTITY"].ToString()))
                                                        {
                                                            PachetMiktar = PachetMiktar - SrvLib.StrToFloat(rowsSelect[j]["QUANTITY"].ToString());
                                                            InsertPPackageOrder(SrvLib.StrToInt(table.Rows[0]["PPACKAGEID"].ToString()), SrvLib.StrToInt(rowsSelect[j]["RECEIPTID"].ToString()), SrvLib.StrToInt(rowsSelect[j]["ITEMNO"].ToString()), iStockId, SrvLib.StrToFloat(rowsSelect[j]["QUANTITY"].ToString()));
                                                        }
                                                        else
                                                        {
                                                            if (PachetMiktar > 0)
                                                            {
                                                                InsertPPackageOrder(SrvLib.StrToInt(table.Rows[0]["PPACKAGEID"].ToString()), SrvLib.StrToInt(rowsSelect[j]["RECEIPTID"].ToString()), SrvLib.StrToInt(rowsSelect[j]["ITEMNO"].ToString()), iStockId, PachetMiktar);
                                                                PachetMiktar = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Records the package id, number and ACTID in the
                                                // header list, plus two zeros. A later scan of the
                                                // same package then hits the "Bu paket listede
                                                // mevcut!" branch.
                                                dsPaketListesiBaslik.Rows.Add(table.Rows[0]["PPACKAGEID"].ToString(), table.Rows[0]["PPACKAGENO"].ToString(), table.Rows[0]["ACTID"].ToString(), 0, 0);

                                            } 
                                            else
                                                SrvLib.MsgUyar("Bu paket listede mevcut!");
                                        }
                                        else
                                            SrvLib.MsgUyar("Okutulan Paket Pasif durumda!");
                                        edtBarkod.Text = "";
                                        return;
                                    }
                                    finally
                                    {
                                        if (table != null)
                                            table.Dispose();
                                    }
                                }
                            }

                        }
                        else
                        {
                            // Any length other than 16 is looked up as a stock barcode. Through
                            // its ref parameters it also supplies the name, lot, follow-lot flag,
                            // stock number and StockSeriLotNo, which is above 0 for a serial scan.
                            iStockId = GetStockId(edtBarkod.Text, ref StokAdi, ref stockLotRef, ref StockFollowLot, ref StockNo, ref StockSeriLotNo);
                        }

                        if (iStockId != 0)
                        {
                            edtStokAdi.Text = StokAdi;
                            // Matches by stock id or by stock number. It keeps only checked lines
                            // that still have an open quantity, so a fully packed line is never
                            // chosen.
                            rowsSelect = dsSeciliSiparisListe.Select("(STOCKID = " + iStockId.ToString() + " OR STOCKNO ='" + StockNo + "') AND CHECKCOL=True AND QUANTITY-PQUANTITY > 0");

                            if (rowsSelect.Length > 0)
                            {
                                // A serial scan always counts as one unit, whatever the state of
                                // the single-scan box.
                                if ((cbTekOkut.Checked == true) || (StockSeriLotNo > 0))
                                {
                                    fQty = 1;
                                }
                                else
                                {
                                    // This branch is reached only when StockSeriLotNo is 0. It
                                    // saves the first matching line and the lot values in form
                                    // fields and waits for btnKayitEkle_Click, which reads the
                                    // typed quantity.
                                    edtMiktar.Focus();
                                    edtMiktar.SelectAll();

                                    miktarIcinRow = rowsSelect[0];
                                    MiktarIcinslotsID = stockLotRef;
                                    MiktarIcinfollowlot = StockFollowLot;
                                    MiktarIcinSeriNo = StockSeriLotNo;
                                    return;
                                }
                                // Checks only the first matching line. For example, with QUANTITY
                                // 5 and PQUANTITY 5 the row would have been filtered out above,
                                // and with PQUANTITY 4, 4+1 = 5 is accepted.
                                if ((double)(rowsSelect[0]["PQUANTITY"]) + fQty > (double)(rowsSelect[0]["QUANTITY"]))
                                {
                                    SrvLib.MsgUyar("Girmeye çalıştığınız miktar ile toplam miktar sipariş miktarından büyük oluyor!");
                                    return;
                                }
                                // Non-serial scans of the same stock, order line and lot are merged
                                // into one detail row by adding to its quantity, instead of adding
                                // a new row each time.
                                if (StockSeriLotNo == 0)
                                {
                                    DataRow[] drZatenVar = dsPaketDetay.Select("STOCKID = " + rowsSelect[0]["STOCKID"]
                                                            + " AND SIPID=" + rowsSelect[0]["RECEIPTID"]
                                                            + " AND ITEMNO=" + rowsSelect[0]["ITEMNO"]
                                                            + " AND STOCKLOTSID=" + stockLotRef.ToString()
                                                            + " AND STOCKSERIESID=" + 0);
                                    if (drZatenVar.Length > 0)
                                    {
                                        drZatenVar[0]["QUANTITY"] = (double)(drZatenVar[0]["QUANTITY"]) + fQty;
                                    }
                                    else
                                    {
                                        dsPaketDetay.Rows.Add(
                                      ActId,
                                      rowsSelect[0]["RECEIPTID"], 
                                      rowsSelect[0]["RECEIPTNO"],
                                        rowsSelect[0]["ITEMNO"],
                                        rowsSelect[0]["STOCKID"],
                                        edtStokAdi.Text,
                                        rowsSelect[0]["STOCKNO"],
                                        fQty,
                                        stockLotRef,
                                        StockFollowLot,
                                        0,
                                        0,0);
                                        SatirToplamGoster();
                                    }
                                }
                                else
                                {
                                    // The scanned text itself is compared with STOCKSERIESID, so
                                    // the same serial barcode under the same order and lot is
                                    // refused.
                                    DataRow[] drZatenVar = dsPaketDetay.Select("STOCKID = " + rowsSelect[0]["STOCKID"]
                                                            + " AND SIPID=" + rowsSelect[0]["RECEIPTID"]
                                                            + " AND STOCKLOTSID=" + stockLotRef.ToString()
                                                            + " AND STOCKSERIESID=" + edtBarkod.Text);
                                    if (drZatenVar.Length > 0)
                                    {
                                        SrvLib.MsgUyar("Bu Seri no su okutulmuş!");
                                        edtBarkod.Focus();
                                        edtBarkod.Text = "";
                                        return;
                                    }
                                    // The last of the 13 values puts the scanned text into the
                                    // integer STOCKSERIESID column, which is the value the
                                    // duplicate check above compares. BARKOD16 and PJOBENTRYID get
                                    // 0.
                                    dsPaketDetay.Rows.Add(
                                        ActId,
                                        rowsSelect[0]["RECEIPTID"],
                                        rowsSelect[0]["RECEIPTNO"],
                                        rowsSelect[0]["ITEMNO"],
                                        rowsSelect[0]["STOCKID"],
                                        edtStokAdi.Text,
                                        rowsSelect[0]["STOCKNO"],
                                        fQty,
                                        stockLotRef,
                                        StockFollowLot,
                                        0,
                                        0,
                                        edtBarkod.Text);
                                    SatirToplamGoster();
                                }
                                // Applies to both the merged and the new-row cases, so PQUANTITY
                                // rises by exactly what the detail table gained.
                                rowsSelect[0]["PQUANTITY"] = (double)(rowsSelect[0]["PQUANTITY"]) + fQty;
                            }
                            else
                            {
                                SrvLib.MsgUyar("Seçili listede bu Stok bulunamadı veya miktar tamamlandı!");
                                edtBarkod.Focus();
                                edtBarkod.Text = "";
                            }
                            // Runs after success and after the not-found message alike, ready for
                            // the next scan. The overflow return above skips it and leaves the
                            // text in the field.
                            edtBarkod.Focus();
                            edtBarkod.Text = "";
                        }
                        else
                        {
                            SrvLib.MsgUyar("Stok Bulunamadı!");
                            edtBarkod.Focus();
                            edtBarkod.Text = "";
                        }
                    }
                    else
                    {
                        SrvLib.MsgUyar("İşleme Devam Edebilmeniz için Ana Makine bağlantısı gerekiyor!");
                    }
                }
            }
            catch (Exception Err)
            {
                // Prefixes the message with the handler name. The barcode field is not cleared
                // here.
                SrvLib.WriteLog("edtBarkodKeydown" + Err.Message, Err);
            }
        }

        /// <summary>
        /// Shows the summed QUANTITY of all detail rows and the row count. On an empty table
        /// Compute returns DBNull, so only the prefix "TM:" is shown.
        /// </summary>
        private void SatirToplamGoster()
        {
            string Sonuc = dsPaketDetay.Compute("SUM(QUANTITY)", "").ToString();
            labelList.Text = "TM:" + Sonuc;
            labelSatir.Text = "Str:" + dsPaketDetay.Rows.Count.ToString();
        }

        /// <summary>
        /// Removes the grid's current detail row after the user confirms. It looks the row up in
        /// dsPaketDetay by the grid's CurrentRowIndex.
        /// </summary>
        private void grdPaketDetay_DoubleClick(object sender, EventArgs e)
        {
            if (dsPaketDetay.Rows.Count > 0 && SrvLib.MsgSor("Satır Silinecek\nEminmisiniz?"))
            {
                // Finds the order line by stock, order id and item number. Detail rows from the
                // package branch are never added to dsPaketDetay, so they cannot reach this
                // handler.
                DataRow[] temp = dsSeciliSiparisListe.Select("STOCKID = " + dsPaketDetay.Rows[grdPaketDetay.CurrentRowIndex]["STOCKID"] 
                                                    + " AND RECEIPTID =" + dsPaketDetay.Rows[grdPaketDetay.CurrentRowIndex]["SIPID"]
                                                    + " AND ITEMNO =" + dsPaketDetay.Rows[grdPaketDetay.CurrentRowIndex]["ITEMNO"]);
                // Gives the removed row's quantity back to the order line with the same stock,
                // order and item number. This keeps PQUANTITY equal to the sum of the detail rows.
                temp[0]["PQUANTITY"] = (double)(temp[0]["PQUANTITY"]) - (double)(dsPaketDetay.Rows[grdPaketDetay.CurrentRowIndex]["QUANTITY"]);
                // The quantity was taken from the row before it is removed, because RemoveAt
                // shifts every later row's index.
                dsPaketDetay.Rows.RemoveAt(grdPaketDetay.CurrentRowIndex);
                SatirToplamGoster();
                edtBarkod.Focus();
            }
        }

        /// <summary>
        /// Builds the detail table whose column order every positional Rows.Add in this form relies
        /// on. Adding, removing or reordering a column changes which value lands where. It also
        /// binds the grid through a DataView.
        /// </summary>
        private void PaketTabloOlustur()
        {
            dsPaketDetay = new DataTable("PAKETDETAY");
            DataColumn ACTID = new DataColumn("ACTID", typeof(int));
            ACTID.DefaultValue = 0;

            DataColumn SIPID = new DataColumn("SIPID", typeof(int));
            SIPID.DefaultValue = 0;

            DataColumn SIPNO = new DataColumn("SIPNO", typeof(string));
            SIPNO.DefaultValue = "";

            DataColumn ITEMNO = new DataColumn("ITEMNO", typeof(int));
            ITEMNO.DefaultValue = 0;

            DataColumn STOCKID = new DataColumn("STOCKID", typeof(int));
            STOCKID.DefaultValue = 0;

            DataColumn STOCKNAME = new DataColumn("STOCKNAME", typeof(string));
            STOCKNAME.DefaultValue = "";

            DataColumn STOCKNO = new DataColumn("STOCKNO", typeof(string));
            STOCKNAME.DefaultValue = "";

            DataColumn QUANTITY = new DataColumn("QUANTITY", typeof(double));
            QUANTITY.DefaultValue = 0;

            DataColumn STOCKLOTSID = new DataColumn("STOCKLOTSID", typeof(int));
            STOCKLOTSID.DefaultValue = 0;

            DataColumn FOLLOWLOT = new DataColumn("FOLLOWLOT", typeof(int));
            FOLLOWLOT.DefaultValue = 0;

            DataColumn BARKOD16 = new DataColumn("BARKOD16", typeof(string));
            BARKOD16.DefaultValue = 0;

            DataColumn PJOBENTRYID = new DataColumn("PJOBENTRYID", typeof(int));
            PJOBENTRYID.DefaultValue = 0;

            DataColumn STOCKSERIESID = new DataColumn("STOCKSERIESID", typeof(int));
            STOCKSERIESID.DefaultValue = 0;

            dsPaketDetay.Columns.Add(ACTID);
            dsPaketDetay.Columns.Add(SIPID);
            dsPaketDetay.Columns.Add(SIPNO);
            dsPaketDetay.Columns.Add(ITEMNO);
            dsPaketDetay.Columns.Add(STOCKID);
            dsPaketDetay.Columns.Add(STOCKNAME);
            dsPaketDetay.Columns.Add(STOCKNO);
            dsPaketDetay.Columns.Add(QUANTITY);
            dsPaketDetay.Columns.Add(STOCKLOTSID);
            dsPaketDetay.Columns.Add(FOLLOWLOT);
            dsPaketDetay.Columns.Add(BARKOD16);
            dsPaketDetay.Columns.Add(PJOBENTRYID);
            dsPaketDetay.Columns.Add(STOCKSERIESID);

            // Clears old styles so that calling this again does not add a second style for the
            // same mapping name.
            grdPaketDetay.TableStyles.Clear();

            DataGridTableStyle myTableStyle3 = new DataGridTableStyle();
            // The mapping name matches the table name given above, which is how the grid picks
            // this style for the DataView's rows. Only SIPNO, STOCKNAME, STOCKLOTSID and QUANTITY
            // are shown.
            myTableStyle3.MappingName = "PAKETDETAY";
            SrvLib.KolonOlustur(myTableStyle3, "SIPNO", 60, "Sip.No");
            SrvLib.KolonOlustur(myTableStyle3, "STOCKNAME", 85, "Stok Adı");
            SrvLib.KolonOlustur(myTableStyle3, "STOCKLOTSID", 30, "LotRef");
            SrvLib.KolonOlustur(myTableStyle3, "QUANTITY", 35, "Miktar");
            grdPaketDetay.TableStyles.Add(myTableStyle3);


            DataView dv = new DataView(dsPaketDetay);
            grdPaketDetay.DataSource = dv;
        }

        #region Functions

        /// <summary>
        /// Completes the pending entry left by a non-serial scan when the single-scan box was
        /// unchecked. With no pending row (miktarIcinRow null) the click does nothing.
        /// </summary>
        private void btnKayitEkle_Click(object sender, System.EventArgs e)
        {
            if (miktarIcinRow != null)
            {
                // For example, with the line at QUANTITY 12 / PQUANTITY 9, typing 3 gives 12 and
                // is accepted, while typing 4 gives 13 and is refused with the pending state kept
                // for another try.
                double miktar = SrvLib.StrToFloat(this.edtMiktar.Text);
                if ((double)(miktarIcinRow["PQUANTITY"]) + miktar > (double)(miktarIcinRow["QUANTITY"]))
                {
                    SrvLib.MsgUyar("Girmeye çalıştığınız miktar ile toplam miktar sipariş miktarından büyük oluyor!");
                    return;
                }
                // Takes the order id from the shared rowsSelect field set by the last scan, and
                // the other keys from the saved pending values. MiktarIcinSeriNo is always 0 on
                // this path, because serial scans never leave a pending row.
                DataRow[] drZatenVar = dsPaketDetay.Select("STOCKID = " + miktarIcinRow["STOCKID"]
                                            + " AND SIPID=" + rowsSelect[0]["RECEIPTID"]
                                            + " AND ITEMNO=" + miktarIcinRow["ITEMNO"]
                                            + " AND STOCKLOTSID=" + MiktarIcinslotsID.ToString()
                                            + " AND STOCKSERIESID=" + MiktarIcinSeriNo.ToString());
                if (drZatenVar.Length > 0)
                {
                    drZatenVar[0]["QUANTITY"] = (double)(drZatenVar[0]["QUANTITY"]) + miktar;
                }
                else
                {
                    // Same 13-value layout as the non-serial scan path: BARKOD16, PJOBENTRYID and
                    // STOCKSERIESID are all 0.
                    dsPaketDetay.Rows.Add(
                    ActId,
                    miktarIcinRow["RECEIPTID"],
                    miktarIcinRow["RECEIPTNO"],
                    miktarIcinRow["ITEMNO"],
                    miktarIcinRow["STOCKID"],
                    edtStokAdi.Text,
                    miktarIcinRow["STOCKNO"],
                    miktar,
                    MiktarIcinslotsID,
                    MiktarIcinfollowlot,
                    0,
                    0,0);
                    SatirToplamGoster();
                }
                // After the order line is credited, all pending fields are reset and miktarIcinRow
                // is set to null, so a second click cannot add the same quantity again.
                miktarIcinRow["PQUANTITY"] = (double)(miktarIcinRow["PQUANTITY"]) + miktar;
                edtBarkod.Text = "";
                edtBarkod.Focus();
                MiktarIcinSeriNo = 0;
                MiktarIcinfollowlot = 0;
                MiktarIcinslotsID = 0;
                miktarIcinRow = null;
            }

        }

        /// <summary>
        /// Looks for the row's STOCKSERIESID among items of packages with STATUS 2 in the current
        /// company and period. When it finds one it shows the first package number and returns
        /// false, and otherwise it returns true.
        /// </summary>
        public bool isKontrolSeriNolupaket(DataRow drStokGetir)
        {
            using (DataTable dt = SrvLib.GetDataTable_("SELECT VE_PPACKAGE.PPACKAGENO FROM VE_PPACKAGEITEM,VE_PPACKAGE WHERE VE_PPACKAGE.COMPANYID=VE_PPACKAGEITEM.COMPANYID AND VE_PPACKAGE.CPERIODID=VE_PPACKAGEITEM.CPERIODID AND VE_PPACKAGE.PPACKAGEID=VE_PPACKAGEITEM.PPACKAGEID AND VE_PPACKAGE.STATUS=2 AND VE_PPACKAGEITEM.STOCKSERIESID=" + drStokGetir["STOCKSERIESID"].ToString() + " AND VE_PPACKAGE.COMPANYID=" +
                SrvLib.Companyid + " AND VE_PPACKAGE.CPERIODID=" + SrvLib.Cperiodid))
            {
                if (dt.Rows.Count > 0)
                {
                    SrvLib.MsgUyar("Bu serino " + dt.Rows[0]["PPACKAGENO"].ToString() + " nolu pakette okutulmuş");
                    return false;
                }
            }

            return true;
        }
        #endregion 
    }

}
