using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections;
using System.Security;
using System.Windows.Forms;


public partial class lorvilioLib
{
    public int PaketFaturaOlustur(DataTable dspaketList, int ReceiptType, int DepotID, string GrupKod, int deliveryID, DataTable dsSeciliSiparisListe, int nACTID)
    {
        bool ServerParamFiyatServerdenGetir;

        int nFaturaFisTip;
        string stDuedate;
        string stDueday;
        double SystemDiscount1;
        double SystemDiscount2;
        double SystemDiscountTotal1;
        double SystemDiscountTotal2;
        string stTaxoffice;
        string stTaxno;
        string stTaxCity;

        try
        {
            // Decides whether package items are merged per stock and order line (see the package
            // query below).
            ServerParamFiyatServerdenGetir = GetServerParamValue("YESNO_MERGESAMESTOCKORD_102");


            nFaturaFisTip = 0;

            // Takes the company's default sales invoice document type (root 101). It stays 0 if no
            // default exists.
            using (DataTable dsPF = GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=101 AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID=" + this.Companyid))
            {
                if (dsPF.Rows.Count > 0)
                    nFaturaFisTip = StrToInt(dsPF.Rows[0]["DOCUMENTTYPEID"].ToString());
            }

            // These defaults are used when the order row is missing. DateTime.Parse must be able
            // to read stDuedate.
            stDueday = "0";
            stDuedate = "01.01.2000";
            SystemDiscountTotal1 = 0;
            SystemDiscountTotal2 = 0;
            SystemDiscount1 = 0;
            SystemDiscount2 = 0;


            stTaxoffice = "";
            stTaxno = "";
            stTaxCity = "";

            // Only the first package's order supplies due terms, tax details and the header
            // discounts, even when several packages or orders are invoiced.
            using (DataTable dsOrdersTransList = GetDataTable_("SELECT DUEDATE,DUEDAY,VATSUM, PRODUCTSUM, DISCOUNTSUM, BREAKTOTAL, CURRTOTAL, TOTAL, DISCOUNTTOTAL1, DISCOUNTTOTAL2,DISCOUNT1,DISCOUNT2,TAXOFFICE,TAXNO,TAXCITY FROM ORDERS WHERE RECEIPTID=" + dspaketList.Rows[0]["ORDERSID"].ToString() + " AND COMPANYID=" + this.Companyid))
            {
                if (dsOrdersTransList.Rows.Count > 0)
                {
                    stDueday = dsOrdersTransList.Rows[0]["DUEDAY"].ToString();
                    stDuedate = dsOrdersTransList.Rows[0]["DUEDATE"].ToString();
                    StrToFloat(dsOrdersTransList.Rows[0]["VATSUM"].ToString());
                    StrToFloat(dsOrdersTransList.Rows[0]["PRODUCTSUM"].ToString());
                    StrToFloat(dsOrdersTransList.Rows[0]["DISCOUNTSUM"].ToString());
                    StrToFloat(dsOrdersTransList.Rows[0]["BREAKTOTAL"].ToString());
                    StrToFloat(dsOrdersTransList.Rows[0]["CURRTOTAL"].ToString());
                    StrToFloat(dsOrdersTransList.Rows[0]["TOTAL"].ToString());
                    SystemDiscountTotal1 = StrToFloat(dsOrdersTransList.Rows[0]["DISCOUNTTOTAL1"].ToString());
                    SystemDiscountTotal2 = StrToFloat(dsOrdersTransList.Rows[0]["DISCOUNTTOTAL2"].ToString());
                    SystemDiscount1 = StrToFloat(dsOrdersTransList.Rows[0]["DISCOUNT1"].ToString());
                    SystemDiscount2 = StrToFloat(dsOrdersTransList.Rows[0]["DISCOUNT2"].ToString());

                    stTaxoffice = dsOrdersTransList.Rows[0]["TAXOFFICE"].ToString();
                    stTaxno = dsOrdersTransList.Rows[0]["TAXNO"].ToString();
                    stTaxCity = dsOrdersTransList.Rows[0]["TAXCITY"].ToString();
                }
            }

            ArrayList addParams = new ArrayList();

            AddParams_(addParams, "COMPANYID", this.Companyid);
            AddParams_(addParams, "CPERIODID", this.Cperiodid);
            AddParams_(addParams, "ACTID", nACTID);
            int rootid;
            string receiptno;
            DateTime transDate;
            // The new invoice id is taken from the current maximum RECEIPTID. Every child row
            // below is keyed by this id.
            rootid = GetTableMaxValue_("INVOICE", "RECEIPTID");
            AddParams_(addParams, "RECEIPTID", rootid);
            receiptno = GetLastEvrakFisNo_(101, nFaturaFisTip);
            AddParams_(addParams, "RECEIPTNO", receiptno);
            AddParams_(addParams, "TRANSDATE", GetDate());
            AddParams_(addParams, "TRANSTYPE", 101);
            AddParams_(addParams, "INSERTDATE", DateTime.Now);
            AddParams_(addParams, "STATUS", 2);
            AddParams_(addParams, "CURRCODE", this.SystemDoviz);
            AddParams_(addParams, "CURREXC", 1);

            transDate = GetDate();

            AddParams_(addParams, "TRANSDATE", transDate);
            AddParams_(addParams, "CURRDATE", GetDate());
            AddParams_(addParams, "DEPOTID", DepotID);
            AddParams_(addParams, "RECEIPTTYPE", nFaturaFisTip);

            AddParams_(addParams, "PAYMENTTYPE", 5000);
            AddParams_(addParams, "DUEDAY", 1);
            AddParams_(addParams, "DUEDATE", transDate.AddDays(1));
            AddParams_(addParams, "DESCRIPTION", this.Deviceid + " Nolu Term.");

            AddParams_(addParams, "GROUPCODE", GrupKod);

            AddParams_(addParams, "DUEDAY", StrToInt(stDueday));
            AddParams_(addParams, "DUEDATE", DateTime.Parse(stDuedate));

            AddParams_(addParams, "TAXOFFICE", stTaxoffice);
            AddParams_(addParams, "TAXNO", stTaxno);
            AddParams_(addParams, "TAXCITY", stTaxCity);

            InsertTable_("INVOICE", addParams);
            int itemNo;
            itemNo = 0;

            // itemNo numbers the invoice lines across all packages. It is also advanced once per
            // package here, so numbering can have gaps between packages.
            for (int i = 0; i <= dspaketList.Rows.Count - 1; i++)
            {
                itemNo = itemNo + 1;

                DataRow drNew = dspaketList.Rows[i];

                string PakedCommand = "SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " AND PPACKAGEID=" + drNew["PPACKAGEID"].ToString();
                if (ServerParamFiyatServerdenGetir)
                {
                    // With this parameter set, quantities of the same stock from the same order
                    // line are summed into one invoice line. Without it, each package item gives
                    // its own line.
                    PakedCommand = "SELECT STOCKID,STOCKNO,STOCKNAME,SUM(QUANTITY) AS QUANTITY,ORDERSID,ORDERSITEMNO FROM VE_PPACKAGEITEM  WHERE " + "COMPANYID=" + this.Companyid + " AND CPERIODID=" + this.Cperiodid + " AND PPACKAGEID=" + drNew["PPACKAGEID"].ToString() + " GROUP BY STOCKID,STOCKNO,STOCKNAME,ORDERSID,ORDERSITEMNO ";
                }

                using (DataTable dsPakedList = GetDataTable_(PakedCommand))
                {
                    for (int j = 0; j <= dsPakedList.Rows.Count - 1; j++)
                    {
                        string OrderReceiptID;
                        string OrderItemNo;

                        OrderReceiptID = dsPakedList.Rows[j]["ORDERSID"].ToString();
                        OrderItemNo = dsPakedList.Rows[j]["ORDERSITEMNO"].ToString();

                        // Package items with no order link (ORDERSID or ORDERSITEMNO is "0") are
                        // matched by stock id to the first ticked row of the selected order list.
                        // If nothing matches, the "0" values are kept and the order item lookup
                        // below finds no row.
                        if (OrderReceiptID == "0" || OrderItemNo == "0")
                        {
                            DataRow[] drSEL = dsSeciliSiparisListe.Select("(STOCKID = " + dsPakedList.Rows[j]["STOCKID"].ToString() + ") AND CHECKCOL=True");

                            if (drSEL.Length > 0)
                            {
                                OrderReceiptID = drSEL[0]["RECEIPTID"].ToString();
                                OrderItemNo = drSEL[0]["ITEMNO"].ToString();
                            }
                        }

                        // The order line must match the receipt, the item number and the stock. If
                        // no line matches, no price, VAT or currency is set on the invoice line.
                        using (DataTable dsOrderItemList = GetDataTable_("SELECT * FROM ORDERSITEM WHERE COMPANYID = " + this.Companyid + " AND CPERIODID =" + this.Cperiodid + " AND RECEIPTID=" + OrderReceiptID + " AND ITEMNO=" + OrderItemNo + " AND STOCKID=" + dsPakedList.Rows[j]["STOCKID"].ToString()))
                        {
                            DataRow drOrderItemList = null;

                            if (dsOrderItemList.Rows.Count != 0)
                            {
                                drOrderItemList = dsOrderItemList.Rows[0];
                            }

                            double qqQuantity;
                            double qqSalesNameID;

                            qqQuantity = 0;
                            qqSalesNameID = 0;

                            qqQuantity = StrToFloat(dsPakedList.Rows[j]["QUANTITY"].ToString());

                            addParams.Clear();

                            AddParams_(addParams, "COMPANYID", this.Companyid);
                            AddParams_(addParams, "CPERIODID", this.Cperiodid);
                            AddParams_(addParams, "RECEIPTID", rootid);
                            AddParams_(addParams, "ITEMNO", itemNo);
                            AddParams_(addParams, "STOCKID", dsPakedList.Rows[j]["STOCKID"]);
                            AddParams_(addParams, "DESCRIPTION", dsPakedList.Rows[j]["STOCKNAME"]);
                            AddParams_(addParams, "DEPOTID", DepotID);
                            AddParams_(addParams, "QUANTITY", qqQuantity);
                            AddParams_(addParams, "QUANTITY2", qqSalesNameID);

                            if (drOrderItemList != null)
                            {
                                AddParams_(addParams, "PRICE", drOrderItemList["CURRPRICE"]);

                                AddParams_(addParams, "TOTAL", qqQuantity * StrToFloat(drOrderItemList["CURRPRICE"].ToString()));

                                AddParams_(addParams, "VAT", drOrderItemList["VAT"]);

                                AddParams_(addParams, "VATINOUT", drOrderItemList["VATINOUT"]);

                                AddParams_(addParams, "CURRCODE", drOrderItemList["CURRCODE"]);
                                AddParams_(addParams, "CURREXC", drOrderItemList["CURREXC"]);
                                AddParams_(addParams, "CURRDATE", drOrderItemList["CURRDATE"]);
                                AddParams_(addParams, "CURRPRICE", drOrderItemList["CURRPRICE"]);

                                AddParams_(addParams, "CURRTOTAL", qqQuantity * StrToFloat(drOrderItemList["CURRPRICE"].ToString()));
                                // The order line's discount is spread per unit and then scaled to
                                // the packed quantity. For example, a discount of 20 over 10
                                // ordered gives 2 per unit, so 4 packed gives 8. NETTOTAL then
                                // equals qty × (price − 2), and VATTOTAL equals NETTOTAL × VAT /
                                // 100.
                                AddParams_(addParams, "DISCOUNTTOTAL", StrToFloat(drOrderItemList["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrderItemList["QUANTITY"].ToString()) * qqQuantity);
                                AddParams_(addParams, "NETTOTAL", qqQuantity * (StrToFloat(drOrderItemList["CURRPRICE"].ToString()) - StrToFloat(drOrderItemList["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrderItemList["QUANTITY"].ToString())));
                                // NETPRICE is NETTOTAL divided back by the quantity, so it is the
                                // unit price after the per-unit discount.
                                AddParams_(addParams, "NETPRICE", (qqQuantity * (StrToFloat(drOrderItemList["CURRPRICE"].ToString()) - StrToFloat(drOrderItemList["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrderItemList["QUANTITY"].ToString()))) / qqQuantity);

                                AddParams_(addParams, "VATTOTAL", qqQuantity * (StrToFloat(drOrderItemList["CURRPRICE"].ToString()) - StrToFloat(drOrderItemList["DISCOUNTTOTAL"].ToString()) / StrToFloat(drOrderItemList["QUANTITY"].ToString())) * StrToFloat(drOrderItemList["VAT"].ToString()) / 100);

                                AddParams_(addParams, "DISCOUNT1", drOrderItemList["DISCOUNT1"]);
                                AddParams_(addParams, "DISCOUNT2", drOrderItemList["DISCOUNT2"]);
                                AddParams_(addParams, "DISCOUNT3", drOrderItemList["DISCOUNT3"]);
                                AddParams_(addParams, "DISCOUNT4", drOrderItemList["DISCOUNT4"]);
                                AddParams_(addParams, "DISCOUNT5", drOrderItemList["DISCOUNT5"]);

                                AddParams_(addParams, "UNITID", drOrderItemList["UNITID"]);
                            }

                            AddParams_(addParams, "INSERTDATE", DateTime.Now);
                            // GLBALERTID holds the package's ACTID.
                            AddParams_(addParams, "GLBALERTID", drNew["ACTID"]);
                            // EDITUSERID and INSERTUSERID are reused to carry the matched order
                            // item number and order receipt id. The order fulfilment loop further
                            // down reads them back from INVOICEITEM, so changing what goes into
                            // these columns changes which orders get updated.
                            if (drOrderItemList != null)
                            {
                                AddParams_(addParams, "EDITUSERID", drOrderItemList["ITEMNO"]);
                                AddParams_(addParams, "INSERTUSERID", drOrderItemList["RECEIPTID"]);
                            }

                            InsertTable_("INVOICEITEM", addParams);
                            itemNo = itemNo + 1;
                        }
                    }
                }

                // This is a second, ungrouped read of the same package, used for serial numbers.
                // The grouped query above does not return STOCKSERIESID, so serials must be taken
                // from the individual package items.
                PakedCommand = "SELECT ITEMNO,STOCKID,STOCKNO,STOCKNAME,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID,STOCKSERIESID FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " AND PPACKAGEID=" + drNew["PPACKAGEID"].ToString();

                using (DataTable dsPSTList = GetDataTable_(PakedCommand))
                {
                    for (int k = 0; k <= dsPSTList.Rows.Count - 1; k++)
                    {
                        //Garanti Baslama tarihini Eklemek için
                        if (dsPSTList.Rows[k]["STOCKSERIESID"].ToString() != "0")
                        {
                            addParams.Clear();

                            AddParams_(addParams, "COMPANYID", this.Companyid);
                            AddParams_(addParams, "CPERIODID", this.Cperiodid);
                            AddParams_(addParams, "STOCKID", dsPSTList.Rows[k]["STOCKID"]);
                            AddParams_(addParams, "STOCKSERIESID", dsPSTList.Rows[k]["STOCKSERIESID"]);
                            AddParams_(addParams, "TRANSDATE", transDate);

                            AddParams_(addParams, "DEPOTID", DepotID);
                            AddParams_(addParams, "ACTID", nACTID);

                            AddParams_(addParams, "ROOT", "101");
                            AddParams_(addParams, "ROOTID", rootid);
                            AddParams_(addParams, "ROOTRECEIPTNO", receiptno);
                            AddParams_(addParams, "ENTRYEXIT", 2);

                            AddParams_(addParams, "INSERTDATE", DateTime.Now);

                            AddParams_(addParams, "WARRANTYSTART", transDate);

                            using (DataTable dsPRG = GetDataTable_("SELECT WARRANTY,WARRANTYTYPE FROM STOCK WHERE COMPANYID=" + this.Companyid + " AND STOCKID=" + dsPSTList.Rows[k]["STOCKID"].ToString()))
                            {
                                if (dsPRG.Rows.Count > 0)
                                {
                                    // A warranty length or type that is empty or zero falls back
                                    // to two years from the transaction date.
                                    if (dsPRG.Rows[0]["WARRANTY"].ToString() == "" || dsPRG.Rows[0]["WARRANTY"].ToString() == "0" || dsPRG.Rows[0]["WARRANTYTYPE"].ToString() == "" || dsPRG.Rows[0]["WARRANTYTYPE"].ToString() == "0")
                                    {
                                        AddParams_(addParams, "WARRANTYEND", transDate.AddYears(2));
                                    }
                                    else
                                    {
                                        // 1300 Gün 1301 Ay 1302 Yıl
                                        int stWarrantyType;
                                        int stWarranty;

                                        stWarrantyType = StrToInt(dsPRG.Rows[0]["WARRANTYTYPE"].ToString());
                                        stWarranty = StrToInt(dsPRG.Rows[0]["WARRANTY"].ToString());

                                        // WARRANTYTYPE 1300 counts the length in days, 1301 in
                                        // months and 1302 in years. Any other type writes no
                                        // WARRANTYEND.
                                        if (stWarrantyType == 1300)
                                        {
                                            AddParams_(addParams, "WARRANTYEND", transDate.AddDays(stWarranty));
                                        }

                                        if (stWarrantyType == 1301)
                                        {
                                            AddParams_(addParams, "WARRANTYEND", transDate.AddMonths(stWarranty));
                                        }

                                        if (stWarrantyType == 1302)
                                        {
                                            AddParams_(addParams, "WARRANTYEND", transDate.AddYears(stWarranty));
                                        }
                                    }
                                }
                            }

                            InsertTable_("STOCKSERIESTRANS", addParams);

                            // STATUS 3 is set on each serial that goes onto this invoice.
                            RunCommand_("UPDATE STOCKSERIES SET STATUS = 3 WHERE COMPANYID = " + this.Companyid + " AND STOCKSERIESID=" + dsPSTList.Rows[k]["STOCKSERIESID"].ToString(), null);
                        }
                    }
                }
            }

            // The header totals are rebuilt from the stored invoice lines, not from running sums.
            // This makes them match exactly what was inserted.
            DataTable ds = GetDataTable_("SELECT * FROM INVOICEITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + rootid);

            addParams.Clear();

            try
            {
                double nProductSum;
                double nVatSum;
                double nDiscoundSum;
                double nCurrTotal;
                DataRow drGetLine;

                nProductSum = 0;
                nVatSum = 0;
                nDiscoundSum = 0;
                nCurrTotal = 0;
                drGetLine = null;

                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    drGetLine = ds.Rows[i];

                    nProductSum = nProductSum + StrToFloat(drGetLine["TOTAL"].ToString());

                    // VAT is added to the header sum only for lines whose VAT is not included in
                    // the price (VATINOUT False). For inclusive lines the VAT is already part of
                    // TOTAL.
                    if (drGetLine["VATINOUT"].ToString() == "False")
                    {
                        nVatSum = nVatSum + StrToFloat(drGetLine["VATTOTAL"].ToString());
                    }

                    nDiscoundSum = nDiscoundSum + StrToFloat(drGetLine["DISCOUNTTOTAL"].ToString());
                    nCurrTotal = nCurrTotal + StrToFloat(drGetLine["CURRTOTAL"].ToString());
                }

                addParams.Clear();
                AddParams_(addParams, "VATSUM", nVatSum);
                AddParams_(addParams, "PRODUCTSUM", nProductSum);
                AddParams_(addParams, "DISCOUNTSUM", nDiscoundSum);
                // As an example, a product sum of 100, VAT of 18 and discount of 10 give
                // BREAKTOTAL 90 and TOTAL and CURRTOTAL 108, all in the system currency at rate 1.
                AddParams_(addParams, "BREAKTOTAL", (nProductSum - nDiscoundSum));
                AddParams_(addParams, "CURRTOTAL", (nProductSum + nVatSum - nDiscoundSum));
                AddParams_(addParams, "TOTAL", (nProductSum + nVatSum - nDiscoundSum));

                //ARAINDIRIM
                AddParams_(addParams, "DISCOUNTTOTAL1", SystemDiscountTotal1);
                AddParams_(addParams, "DISCOUNTTOTAL2", SystemDiscountTotal2);
                AddParams_(addParams, "DISCOUNT1", SystemDiscount1);
                AddParams_(addParams, "DISCOUNT2", SystemDiscount2);

                RunCommand_("UPDATE INVOICE SET VATSUM=@VATSUM,PRODUCTSUM=@PRODUCTSUM,DISCOUNTSUM=@DISCOUNTSUM,BREAKTOTAL=@BREAKTOTAL,CURRTOTAL=@CURRTOTAL,TOTAL=@TOTAL,DISCOUNTTOTAL1=@DISCOUNTTOTAL1,DISCOUNTTOTAL2=@DISCOUNTTOTAL2,DISCOUNT1=@DISCOUNT1,DISCOUNT2=@DISCOUNT2 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + rootid, addParams);

                ActTrans at = new ActTrans();
                at.ActId = StrToInt(dspaketList.Rows[0]["ACTID"].ToString());
                at.TransDate = GetDate();
                at.TransType = 0;
                at.Debit = 0;
                at.Credit = 0;
                at.TransType = 3522;
                at.Debit = (nProductSum + nVatSum - nDiscoundSum);

                addParams.Clear();

                AddParams_(addParams, "COMPANYID", this.Companyid);
                AddParams_(addParams, "CPERIODID", this.Cperiodid);
                AddParams_(addParams, "ACTID", at.ActId);
                AddParams_(addParams, "TRANSDATE", at.TransDate);

                dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID "
                + " AND CPERIODID = @CPERIODID " + " AND ACTID = @ACTID"+ " AND TRANSDATE = @TRANSDATE", addParams);
                // MAX over no rows yields an empty value, so the first entry for this account on a
                // given date gets item number 1. This assumes StrToInt turns empty into 0.
                at.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                at.Description = this.Deviceid + " Nolu Term.den Fatura";
                at.EmployeeId = 0;
                at.CurrCode = this.SystemDoviz;
                at.CurrDate = GetDate();
                at.CurrExc = 1;
                at.DepotId = DepotID;
                at.CurrDebit = at.Debit;
                at.CurrCredit = at.Credit;
                at.Root = 101;
                at.RootId = rootid;
                at.RootReceiptItemNo = 1;
                at.RootReceiptNo = receiptno;
                AddActTrans(at);

                for (int i = 0; i <= ds.Rows.Count - 1; i++)
                {
                    DataRow drLastRecord;
                    drLastRecord = ds.Rows[i];

                    addParams.Clear();

                    // Each invoice line carries its source order's receipt id in INSERTUSERID and
                    // its order item number in EDITUSERID, both written when the line was inserted
                    // above. These two columns are read back here to find which order line the
                    // invoice line fulfils.
                    AddParams_(addParams, "RECEIPTID", ds.Rows[i]["INSERTUSERID"]);

                    dsTemp = GetDataTableForParams_("SELECT MAX(TRANSITEMNO) ITEMNO FROM ORDERSTRANS WHERE " + CompPeriodWhere()
                    + " AND RECEIPTID = @RECEIPTID", addParams);

                    OrdersTrans ot = new OrdersTrans();
                    ot.ReceiptId = StrToInt(ds.Rows[i]["INSERTUSERID"].ToString());
                    ot.ItemNo = StrToInt(ds.Rows[i]["EDITUSERID"].ToString());
                    ot.Root = 101;
                    ot.RootId = rootid;
                    // The next transaction number is counted per order receipt, read just before
                    // the insert, so lines that hit the same order get successive numbers.
                    ot.TransItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                    ot.RootReceiptNo = receiptno;
                    ot.RootReceiptItemNo = ds.Rows[i]["ITEMNO"].ToString(); // En son insert edilen kaydın itemno bilgisi

                    ot.Quantity = StrToFloat(ds.Rows[i]["QUANTITY"].ToString());
                    ot.Quantity2 = StrToFloat(ds.Rows[i]["QUANTITY2"].ToString());
                    ot.Quantity3 = StrToFloat(ds.Rows[i]["QUANTITY3"].ToString());
                    ot.TransDate = GetDate();

                    AddOrdersTrans(ot, "ORDERS");

                    dsTemp = GetDataTable_("SELECT QUANTITY,ISNULL(DQUANTITY,0) AS DQUANTITY FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + ot.ReceiptId + " AND ITEMNO=" + ot.ItemNo);

                    if (dsTemp.Rows.Count > 0)
                    {
                        addParams.Clear();

                        // The remaining open quantity is the ordered QUANTITY minus the delivered
                        // DQUANTITY so far. If this invoice line covers all of it or more, the
                        // order line is closed (STATUS 3); otherwise only DQUANTITY grows. For
                        // example, with 10 ordered, 6 delivered and 4 on this line, 10 - 6 - 4 =
                        // 0, so the line closes. With 3 on this line the result is 1, so the line
                        // stays open.
                        if ((StrToFloat(dsTemp.Rows[0]["QUANTITY"].ToString()) - StrToFloat(dsTemp.Rows[0]["DQUANTITY"].ToString())) - ot.Quantity <= 0)
                        {
                            // Toplam miktar ile önceki miktar farkı, o anki işlenen miktardan küçük eşit ise kapatacak 
                            AddParams_(addParams, "COMPANYID", this.Companyid);
                            AddParams_(addParams, "CPERIODID", this.Cperiodid);
                            AddParams_(addParams, "RECEIPTID", ot.ReceiptId);
                            AddParams_(addParams, "ITEMNO", ot.ItemNo);
                            AddParams_(addParams, "DQUANTITY", ot.Quantity);

                            RunCommand_("UPDATE ORDERSITEM SET STATUS = 3, DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY " + " WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", addParams);
                        }
                        else
                        {
                            AddParams_(addParams, "COMPANYID", this.Companyid);
                            AddParams_(addParams, "CPERIODID", this.Cperiodid);
                            AddParams_(addParams, "RECEIPTID", ot.ReceiptId);
                            AddParams_(addParams, "ITEMNO", ot.ItemNo);
                            AddParams_(addParams, "DQUANTITY", ot.Quantity);

                            RunCommand_("UPDATE ORDERSITEM SET DQUANTITY=ISNULL(DQUANTITY,0)+@DQUANTITY WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND RECEIPTID=@RECEIPTID AND ITEMNO=@ITEMNO", addParams);
                        }
                    }

                    //Eğer sipariş tamamı gelmiş ise
                    dsTemp = GetDataTable_("SELECT STATUS FROM ORDERSITEM WHERE " + CompPeriodWhere() + " AND RECEIPTID = " + ot.ReceiptId + " AND STATUS=2");

                    if (dsTemp.Rows.Count == 0)
                    {
                        RunCommand_("UPDATE ORDERS SET STATUS = 3 WHERE " + CompPeriodWhere() + " AND RECEIPTID=" + ot.ReceiptId, null);
                    }

                    // The stock movement sequence follows the invoice line order, starting at 1.
                    PaketStokHareketOlustur(ds.Rows[i], 101, rootid, receiptno, i + 1, StrToInt(dspaketList.Rows[0]["ACTID"].ToString()), DepotID, 3521, false);
                }

                DataTable dsDT;
                dsDT = GetDataTable_("SELECT * FROM PDELIVERYITEM WHERE " + CompPeriodWhere() + " AND PDELIVERYID=" + deliveryID.ToString());

                for (int i = 0; i < dsDT.Rows.Count; i++)
                {
                    addParams.Clear();

                    AddParams_(addParams, "RECEIPTID", deliveryID);
                    AddParams_(addParams, "TRANSDATE", transDate);
                    // The next item number is counted per delivery and transaction date.
                    dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM PDELIVERYTRANS WHERE " + CompPeriodWhere() + " AND TRANSDATE = @TRANSDATE AND RECEIPTID = @RECEIPTID", addParams);

                    addParams.Clear();

                    AddParams_(addParams, "COMPANYID", this.Companyid);
                    AddParams_(addParams, "CPERIODID", this.Cperiodid);
                    AddParams_(addParams, "RECEIPTID", deliveryID);
                    AddParams_(addParams, "ROOT", 101);
                    AddParams_(addParams, "ROOTID", rootid);
                    // ROOTRECEIPTNO here holds the invoice id as text, not the receipt number.
                    AddParams_(addParams, "ROOTRECEIPTNO", rootid.ToString());
                    AddParams_(addParams, "ROOTRECEIPTITEMNO", dsDT.Rows[i]["ITEMNO"]);
                    AddParams_(addParams, "ITEMNO", StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1);
                    AddParams_(addParams, "TRANSITEMNO", 1);
                    AddParams_(addParams, "TRANSDATE", transDate);
                    AddParams_(addParams, "QUANTITY", dsDT.Rows[i]["QUANTITY"]);
                    AddParams_(addParams, "QUANTITYTRANS", 0);

                    InsertTable_("PDELIVERYTRANS", addParams);
                }
            }
            catch (Exception ex)
            {
                WriteLog("BaslikHesapla" + ex.Message, ex);
                return 0;
            }
            // Returns the new invoice id. Both catch blocks return 0, so callers treat 0 as
            // failure.
            return rootid;
        }
        catch (Exception ex)
        {
            WriteLog("PaketFaturaOlustur" + ex.Message, ex);
            return 0;
        }
    }
}
