using System;
// ReSharper disable once CheckNamespace
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Web.Services.Protocols;
using TextBox=System.Windows.Forms.TextBox;

public partial class lorvilioLib
{
    /// <summary>
    /// Records one delivery movement in the &lt;masterTransTableName&gt;TRANS table against an open
    /// order line, then updates the delivered quantity and the line and header status. The master
    /// table name is joined straight into the SQL.
    /// </summary>
    public void DeliveryOrderTransOlustur(DataRow fisrow, int VRoot, int VRootId, string masterTransTableName)
    {
        // Everything here goes to the server tables, so offline calls do nothing and record
        // nothing.
        if (!Online) return;
        // A movement is recorded only when the row points at a source receipt and item; if either
        // value parses to 0, nothing is written.
        if (StrToInt(fisrow["GLBALERTID"].ToString()) != 0
            && StrToInt(fisrow["EDITUSERID"].ToString()) != 0
            )
        {
            int transItemNo;
            // TRANSITEMNO is one past the highest already stored for this receipt and root, and 1
            // when none exist. Two devices reading at the same moment get the same number.
            using (DataTable data = GetDataTable_(
                "SELECT ISNULL(MAX(TRANSITEMNO),0) +1,ISNULL(MAX(ITEMNO),0) +1  FROM " +
                masterTransTableName +
                "TRANS WHERE COMPANYID=" + Companyid
                + " AND CPERIODID = " + Cperiodid + " AND RECEIPTID=" + StrToInt(fisrow["GLBALERTID"].ToString())
                + " AND ROOT =" + VRoot))
            {
                transItemNo = FieldToInt(data.Rows[0][0]);
                // The next ITEMNO is read but its value is dropped; ItemNo comes from EDITUSERID
                // instead.
                FieldToInt(data.Rows[0][1]);
            }

            var ordersTrans = new OrdersTrans
                                  {
                                      ReceiptId = StrToInt(fisrow["GLBALERTID"].ToString()),
                                      ItemNo = StrToInt(fisrow["EDITUSERID"].ToString()),
                                      Root = VRoot,
                                      RootId = VRootId,
                                      TransItemNo = transItemNo,
                                      RootReceiptNo = fisrow["RECEIPTID"].ToString(),
                                      RootReceiptItemNo = fisrow["ITEMNO"].ToString(),
                                      Quantity = StrToFloat(fisrow["QUANTITY"].ToString())
                                  };
            // Only ORDERS tables carry the second and third quantity columns; AddOrdersTrans
            // follows the same rule when it builds the insert.
            if (masterTransTableName == "ORDERS") {
                ordersTrans.Quantity2 = StrToFloat(fisrow["QUANTITY2"].ToString());
                ordersTrans.Quantity3 = StrToFloat(fisrow["QUANTITY3"].ToString());
            }
            ordersTrans.TransDate = StrToDateTime(fisrow["INSERTDATE"].ToString());

            AddOrdersTrans(ordersTrans, masterTransTableName);

            if (masterTransTableName == "ORDERS")
            {
                // The DETAYTABLO value is read but not used below. Rows[0] throws when ISLEMLER
                // has no row for this root.
                var t1 =
                    GetDataTable_("SELECT DETAYTABLO FROM ISLEMLER WHERE KAYNAK = " + VRoot);
                string tableItem = t1.Rows[0]["DETAYTABLO"].ToString();

                // Only lines still in STATUS 2 are read, so an already closed line yields no row
                // and nothing below changes.
                DataTable data0 = GetDataTable_(
                    "SELECT (QUANTITY-ISNULL(DQUANTITY,0)) KALAN FROM " + masterTransTableName +
                    "ITEM WHERE STATUS=2 AND COMPANYID =" + Companyid
                    + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID = " + StrToInt(fisrow["GLBALERTID"].ToString())
                    + " AND ITEMNO=" + StrToInt(fisrow["ITEMNO"].ToString()));
                // With no open line the movement row is still inserted above; only the status and
                // quantity updates are skipped.
                if (data0.Rows.Count > 0)
                {
                    // Reaching or passing the remaining quantity closes the line. Example: ordered
                    // 10, delivered 4 so far, so KALAN is 6; a delivery of 6 or more sets STATUS
                    // 3, a delivery of 5 only adds to DQUANTITY.
                    if (FieldToFloat(ordersTrans.Quantity) >= FieldToFloat(data0.Rows[0]["KALAN"]))
                    {
                        // On closing, this delivery's quantity is added to what was already
                        // delivered. The row is matched by STOCKID here, while
                        // the remaining quantity above was read by ITEMNO.
                        RunCommand_("UPDATE " + masterTransTableName + "ITEM SET STATUS = 3,DQUANTITY = ISNULL(DQUANTITY,0) +" + ordersTrans.Quantity
                                    + "  WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + StrToInt(fisrow["GLBALERTID"].ToString())
                                    + " AND STOCKID=" + StrToInt(fisrow["STOCKID"].ToString()));

                        // After a line closes, the order header closes only when no line of the
                        // same receipt is left in STATUS 2.
                        DataTable data = GetDataTable_(
                                 "SELECT STATUS FROM " + masterTransTableName +
                                 "ITEM WHERE STATUS=2 AND COMPANYID =" + Companyid
                                 + " AND CPERIODID =" + Cperiodid + " AND RECEIPTID = " + StrToInt(fisrow["GLBALERTID"].ToString()));
                        if (data.Rows.Count == 0)
                        {
                            RunCommand_("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                                        " AND RECEIPTID=" + StrToInt(fisrow["GLBALERTID"].ToString()));
                        }
                    }
                    else
                    {
                        // Partial delivery adds to DQUANTITY, starting from 0 when it is NULL, and
                        // leaves STATUS at 2.
                        RunCommand_("UPDATE " + masterTransTableName + "ITEM SET DQUANTITY = ISNULL(DQUANTITY,0) +" + ordersTrans.Quantity
                                    + "  WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND RECEIPTID=" + StrToInt(fisrow["GLBALERTID"].ToString())
                                    + " AND STOCKID=" + StrToInt(fisrow["STOCKID"].ToString()));
                    }
                }
            }
            else
            {
                // For tables other than ORDERS the whole document closes on any single movement,
                // with no quantity check.
                RunCommand_("UPDATE " + masterTransTableName + " SET STATUS=3 WHERE COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid +
                            " AND RECEIPTID=" + StrToInt(fisrow["GLBALERTID"].ToString()));
            }

        }
    }


    private void AddActTrans(ActTrans ActTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "ACTID", ActTrans_.ActId);
        AddParams_(sqlInsert, "TRANSDATE", ActTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", ActTrans_.ItemNo);
        AddParams_(sqlInsert, "TRANSTYPE", ActTrans_.TransType);
        AddParams_(sqlInsert, "DESCRIPTION", ActTrans_.Description);
        AddParams_(sqlInsert, "EMPLOYEEID", ActTrans_.EmployeeId);
        AddParams_(sqlInsert, "ROOT", ActTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", ActTrans_.RootId);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", ActTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", ActTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "DEBIT", ActTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", ActTrans_.Credit);
        AddParams_(sqlInsert, "CURRDEBIT", ActTrans_.CurrDebit);
        AddParams_(sqlInsert, "CURRCREDIT", ActTrans_.CurrCredit);
        AddParams_(sqlInsert, "CURRCODE", ActTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", ActTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", ActTrans_.CurrDate);
        AddParams_(sqlInsert, "INSERTDATE", GetDateTime());

        InsertTable_("ACTTRANS", sqlInsert);
    }

    private void AddStockTrans(StockTrans StockTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "STOCKID", StockTrans_.StockId);
        AddParams_(sqlInsert, "ACTID", StockTrans_.ActId);
        AddParams_(sqlInsert, "TRANSDATE", StockTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", StockTrans_.ItemNo);
        AddParams_(sqlInsert, "TRANSTYPE", StockTrans_.TransType);
        // The description is cut to 50 characters to fit the column. A null Description throws
        // here.
        if (StockTrans_.Description.Length > 50) {
            AddParams_(sqlInsert, "DESCRIPTION", StockTrans_.Description.Substring(0, 50));
        } else {
            AddParams_(sqlInsert, "DESCRIPTION", StockTrans_.Description);
        }
        AddParams_(sqlInsert, "EMPLOYEEID", StockTrans_.EmployeeId);
        AddParams_(sqlInsert, "ROOT", StockTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", StockTrans_.RootId);
        AddParams_(sqlInsert, "GRADEID", StockTrans_.GradeId);
        AddParams_(sqlInsert, "STOCKLOTSID", StockTrans_.StockLotsId);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", StockTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", StockTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "DEPOTID", StockTrans_.DepotId);
        AddParams_(sqlInsert, "QEXIT", StockTrans_.QExit);
        AddParams_(sqlInsert, "QENTRY", StockTrans_.QEntry);
        AddParams_(sqlInsert, "PRICE", StockTrans_.Price);
        AddParams_(sqlInsert, "TOTAL", StockTrans_.Total);
        AddParams_(sqlInsert, "VAT", StockTrans_.Vat);
        AddParams_(sqlInsert, "VATTOTAL", StockTrans_.VatTotal);
        AddParams_(sqlInsert, "CURRPRICE", StockTrans_.CurrPrice);
        AddParams_(sqlInsert, "CURRTOTAL", StockTrans_.CurrTotal);
        AddParams_(sqlInsert, "CURRCODE", StockTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", StockTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", StockTrans_.CurrDate);
        // Stock, lot and account movements take their insert date from different helpers, GetDate
        // and GetDateTime.
        AddParams_(sqlInsert, "INSERTDATE", GetDate());
        InsertTable_("STOCKTRANS", sqlInsert);


        // This second list describes the per-depot balance change, with QDEPOT being entry minus
        // exit (entry 5, exit 2 gives 3). Nothing here writes it.
        sqlInsert.Clear();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "STOCKID", StockTrans_.StockId);
        AddParams_(sqlInsert, "DEPOTID", StockTrans_.DepotId);
        AddParams_(sqlInsert, "QENTRY", StockTrans_.QEntry);
        AddParams_(sqlInsert, "QEXIT", StockTrans_.QExit);
        AddParams_(sqlInsert, "DEBIT", StockTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", StockTrans_.Credit);
        AddParams_(sqlInsert, "QDEPOT", StockTrans_.QEntry - StockTrans_.QExit);

    }

    private void AddStockLotTrans(StockLotTrans StockLotsTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "TRANSDATE", StockLotsTrans_.TransDate);
        AddParams_(sqlInsert, "ROOT", StockLotsTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", StockLotsTrans_.RootId);
        AddParams_(sqlInsert, "STOCKLOTSID", StockLotsTrans_.StockLotsId);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", StockLotsTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", StockLotsTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "DEPOTID", StockLotsTrans_.DepotId);
        AddParams_(sqlInsert, "ENTRYEXIT", StockLotsTrans_.entryexit);
        AddParams_(sqlInsert, "QUANTITY", StockLotsTrans_.Quantity);
        AddParams_(sqlInsert, "QUANTITY2", StockLotsTrans_.Quantity2);
        AddParams_(sqlInsert, "QUANTITY3", StockLotsTrans_.Quantity3);
        AddParams_(sqlInsert, "INSERTDATE", GetDate());

        InsertTable_("STOCKLOTSTRANS", sqlInsert);
        sqlInsert.Clear();
    }

    /// <summary>
    /// The target table is the master name plus "TRANS", so "ORDERS" writes to ORDERSTRANS.
    /// </summary>
    private void AddOrdersTrans(OrdersTrans OrdersTrans_, String masterTransTableName)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "RECEIPTID", OrdersTrans_.ReceiptId);
        AddParams_(sqlInsert, "TRANSDATE", OrdersTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", OrdersTrans_.ItemNo);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", OrdersTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", OrdersTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", OrdersTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", OrdersTrans_.RootId);
        AddParams_(sqlInsert, "TRANSITEMNO", OrdersTrans_.TransItemNo);
        AddParams_(sqlInsert, "QUANTITY", OrdersTrans_.Quantity);
        if (masterTransTableName == "ORDERS") {
            AddParams_(sqlInsert, "QUANTITY2", OrdersTrans_.Quantity2);
            AddParams_(sqlInsert, "QUANTITY3", OrdersTrans_.Quantity3);
        }
        InsertTable_(masterTransTableName + "TRANS", sqlInsert);
    }

    private void AddBankTrans(BankTrans BankTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "BANKID", BankTrans_.BankId);
        AddParams_(sqlInsert, "ACTID", BankTrans_.ActId);
        // BANKID is added twice to the same list.
        AddParams_(sqlInsert, "BANKID", BankTrans_.BankId);
        AddParams_(sqlInsert, "TRANSDATE", BankTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", BankTrans_.ItemNo);
        AddParams_(sqlInsert, "TRANSTYPE", BankTrans_.TransType);
        AddParams_(sqlInsert, "DESCRIPTION", BankTrans_.Description);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", BankTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", BankTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", BankTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", BankTrans_.RootId);
        AddParams_(sqlInsert, "DEBIT", BankTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", BankTrans_.Credit);
        AddParams_(sqlInsert, "CURRDEBIT", BankTrans_.CurrDebit);
        AddParams_(sqlInsert, "CURRCREDIT", BankTrans_.CurrCredit);
        AddParams_(sqlInsert, "CURRCODE", BankTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", BankTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", BankTrans_.CurrDate);
        AddParams_(sqlInsert, "CURRCODETRANS", BankTrans_.CurrCodeTrans);

        InsertTable_("BANKTRANS", sqlInsert);
        sqlInsert.Clear();


        // Balance change for the bank, built after the clear but not written anywhere in this
        // method.
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "BANKID", BankTrans_.BankId);
        AddParams_(sqlInsert, "DEBIT", BankTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", BankTrans_.Credit);
    }

    private void AddCashTrans(CashTrans CashTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "CASHID", CashTrans_.CashId);
        AddParams_(sqlInsert, "ACTID", CashTrans_.ActId);
        AddParams_(sqlInsert, "BANKID", CashTrans_.BankId);
        AddParams_(sqlInsert, "TRANSDATE", CashTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", CashTrans_.ItemNo);
        AddParams_(sqlInsert, "TRANSTYPE", CashTrans_.TransType);
        AddParams_(sqlInsert, "DESCRIPTION", CashTrans_.Description);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", CashTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", CashTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", CashTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", CashTrans_.RootId);
        AddParams_(sqlInsert, "DEBIT", CashTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", CashTrans_.Credit);
        AddParams_(sqlInsert, "CURRDEBIT", CashTrans_.CurrDebit);
        AddParams_(sqlInsert, "CURRCREDIT", CashTrans_.CurrCredit);
        AddParams_(sqlInsert, "CURRCODE", CashTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", CashTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", CashTrans_.CurrDate);
        AddParams_(sqlInsert, "CURRCODETRANS", CashTrans_.CurrCodeTrans);

        InsertTable_("CASHTRANS", sqlInsert);
        sqlInsert.Clear();


        // Balance change for the cash account, built but not written here.
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CASHID", CashTrans_.CashId);
        AddParams_(sqlInsert, "DEBIT", CashTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", CashTrans_.Credit);
    }

    private void AddExprevTrans(ExprevTrans ExprevTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CPERIODID", Cperiodid);
        AddParams_(sqlInsert, "CASHID", ExprevTrans_.CashId);
        AddParams_(sqlInsert, "ACTID", ExprevTrans_.ActId);
        AddParams_(sqlInsert, "EXPREVID", ExprevTrans_.ExprevId);
        AddParams_(sqlInsert, "TRANSDATE", ExprevTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", ExprevTrans_.ItemNo);
        AddParams_(sqlInsert, "TRANSTYPE", ExprevTrans_.TransType);
        AddParams_(sqlInsert, "DESCRIPTION", ExprevTrans_.Description);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", ExprevTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", ExprevTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", ExprevTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", ExprevTrans_.RootId);
        AddParams_(sqlInsert, "DEBIT", ExprevTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", ExprevTrans_.Credit);
        AddParams_(sqlInsert, "CURRDEBIT", ExprevTrans_.CurrDebit);
        AddParams_(sqlInsert, "CURRCREDIT", ExprevTrans_.CurrCredit);
        AddParams_(sqlInsert, "CURRCODE", ExprevTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", ExprevTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", ExprevTrans_.CurrDate);
        AddParams_(sqlInsert, "CURRCODETRANS", ExprevTrans_.CurrCodeTrans);

        InsertTable_("EXPREVTRANS", sqlInsert);
        sqlInsert.Clear();


        // Balance change for the expense or revenue account, built but not written here.
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "EXPREVID", ExprevTrans_.ExprevId);
        AddParams_(sqlInsert, "DEBIT", ExprevTrans_.Debit);
        AddParams_(sqlInsert, "CREDIT", ExprevTrans_.Credit);
    }

    private void AddCS(CS CS_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CASHID", CS_.CashId);
        AddParams_(sqlInsert, "ACTID", CS_.ActId);
        AddParams_(sqlInsert, "CSID", CS_.CSId);
        AddParams_(sqlInsert, "CSNO", CS_.CSNo);
        AddParams_(sqlInsert, "TRANSDATE", CS_.TransDate);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", CS_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", CS_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", CS_.Root);
        AddParams_(sqlInsert, "ROOTID", CS_.RootId);
        AddParams_(sqlInsert, "CURRCODE", CS_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", CS_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", CS_.CurrDate);
        AddParams_(sqlInsert, "CURRCODETRANS", CS_.CurrCodeTrans);
        AddParams_(sqlInsert, "TOTAL", CS_.Total);
        AddParams_(sqlInsert, "CURRTOTAL", CS_.CurrTotal);
        AddParams_(sqlInsert, "DUEDATE", CS_.DueDate);
        AddParams_(sqlInsert, "DUEDAY", CS_.DueDay);
        AddParams_(sqlInsert, "DUEOPSDATE", CS_.DueopsDate);
        AddParams_(sqlInsert, "LASTPOSITION", CS_.LastPos);
        AddParams_(sqlInsert, "SELFENDORSE", CS_.Selfendorse);
        AddParams_(sqlInsert, "REVRISK", CS_.Revrisk);
        AddParams_(sqlInsert, "BANKNAME", CS_.BankName);
        AddParams_(sqlInsert, "BANKCHEQUENO", CS_.BankCheckno);
        AddParams_(sqlInsert, "CSTYPE", CS_.Cstype);
        // New cheque records always start in STATUS 2.
        AddParams_(sqlInsert, "STATUS", 2);
        InsertTable_("CS", sqlInsert);
    }

    private void AddCSTrans(CSTrans CSTrans_)
    {
        var sqlInsert = new ArrayList();
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CASHID", CSTrans_.CashId);
        AddParams_(sqlInsert, "ACTID", CSTrans_.ActId);
        AddParams_(sqlInsert, "CSID", CSTrans_.CSId);
        AddParams_(sqlInsert, "TRANSDATE", CSTrans_.TransDate);
        AddParams_(sqlInsert, "ITEMNO", CSTrans_.ItemNo);
        AddParams_(sqlInsert, "ROOTRECEIPTNO", CSTrans_.RootReceiptNo);
        AddParams_(sqlInsert, "ROOTRECEIPTITEMNO", CSTrans_.RootReceiptItemNo);
        AddParams_(sqlInsert, "ROOT", CSTrans_.Root);
        AddParams_(sqlInsert, "ROOTID", CSTrans_.RootId);
        AddParams_(sqlInsert, "CURRCODE", CSTrans_.CurrCode);
        AddParams_(sqlInsert, "CURREXC", CSTrans_.CurrExc);
        AddParams_(sqlInsert, "CURRDATE", CSTrans_.CurrDate);
        AddParams_(sqlInsert, "CURRCODETRANS", CSTrans_.CurrCodeTrans);
        AddParams_(sqlInsert, "TOTAL", CSTrans_.Total);
        AddParams_(sqlInsert, "CURRTOTAL", CSTrans_.CurrTotal);
        AddParams_(sqlInsert, "LASTPOSITION", CSTrans_.LastPos);

        InsertTable_("CSTRANS", sqlInsert);
        sqlInsert.Clear();


        // Cash balance change for the cheque total, built but not written here.
        AddParams_(sqlInsert, "COMPANYID", Companyid);
        AddParams_(sqlInsert, "CASHID", CSTrans_.CashId);
        AddParams_(sqlInsert, "DEBIT", CSTrans_.Total);
        AddParams_(sqlInsert, "CREDIT", 0);
    }

    /// <summary>
    /// Works on the local SQL Server Compact database. It returns the next document number and
    /// stores it back on DOCUMENTTYPE. The number comes from the UPSYSPARAM RECEIPTNO_&lt;root&gt;
    /// parameter when the document type's own value is empty, yet it is always saved to
    /// DOCUMENTTYPE.
    /// </summary>
    public String CeGetLastEvrakFisNo(int VReceiptType)
    {
        string VRet;
        string VRetF;
        string VRetL;
        string VDigit;
        int VRoot = 0;

        VRet = "";
        VRetF = "";
        VDigit = "";
        
        dsTemp = CeGetDataTable("SELECT RECEIPTNO, ROOT FROM DOCUMENTTYPE WHERE " +
            CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);

        if (dsTemp.Rows.Count > 0)
        {
            VRetF = dsTemp.Rows[0]["RECEIPTNO"].ToString();
            VRoot = StrToInt( dsTemp.Rows[0]["ROOT"].ToString() );
        }
        if (VRetF == "")
        {
            dsTemp = CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " +
                CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + VRoot + "'");

            if (dsTemp.Rows.Count > 0)
            {
                VRetF = dsTemp.Rows[0]["PARAMVALUE"].ToString();
            }
        }
        VRetL = "";
        // Splits the number into digits and non-digits. All non-digits are joined together as a
        // prefix, wherever they sit in the text. Example: "A-0099" gives prefix "A-" and digits
        // "0099".
        for (var i = 0; i < VRetF.Length; ++i)
        {
            VRet = VRetF.Substring(i, 1);
            if (VRet == "0" | VRet == "1" | VRet == "2" | VRet == "3" | VRet == "4" | VRet == "5" | VRet == "6" | VRet == "7" | VRet == "8" | VRet == "9")
            {
                VRetL += VRet;
            }
            else
            {
                VDigit += VRet;
            }
        }
        VRetF = VRetL;
        // Example: "0099" becomes 100, padded back to "0100", so the result is "A-0100". When the
        // digits overflow the width, the result grows: "99" becomes "100". An empty value gives
        // "1".
        var tmpVal = StrToInt(VRetF) + 1;
        VRetF = tmpVal.ToString();
        // The result is padded to the original digit count only. If there were no digits at all,
        // nothing is padded.
        while (VRetF.Length < VRetL.Length)
        {
            VRetF = "0" + VRetF;
        }
        VRetF = VDigit + VRetF;
        CeRunCommand("UPDATE DOCUMENTTYPE SET RECEIPTNO = '" + VRetF.Replace("'", "''") + "' WHERE " +
            CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);
        return VRetF;
    }

    /// <summary>
    /// Server version of the counter. The new number is written back to wherever it was read from,
    /// DOCUMENTTYPE or the UPSYSPARAM parameter. Reading and writing are separate steps, so two
    /// callers at once can get the same number.
    /// </summary>
    public String GetLastEvrakFisNo_(int Root, int VReceiptType) {
        String VRet;
        String VRetF;
        String VRetL;
        String VDigit;
        Boolean onParameter = false;

        VRet = "";
        VRetF = "";
        VDigit = "";

        dsTemp = GetDataTable_("SELECT RECEIPTNO, ROOT FROM DOCUMENTTYPE WHERE " +
            CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);

        // The null check covers only this first query; the UPSYSPARAM result below is used without
        // one.
        if (dsTemp != null && dsTemp.Rows.Count > 0) {
            VRetF = dsTemp.Rows[0]["RECEIPTNO"].ToString();
        }
        if (VRetF == "")
        {
            dsTemp = GetDataTable_("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " +
                CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + Root + "'");
            
            if (dsTemp.Rows.Count > 0) {
                VRetF = dsTemp.Rows[0]["PARAMVALUE"].ToString();
                onParameter = true;
            }
        }

        VRetL = "";
        for (var i = 0; i < VRetF.Length; ++i)
        {
            VRet = VRetF.Substring(i, 1);
            if (VRet == "0" | VRet == "1" | VRet == "2" | VRet == "3" | VRet == "4" | VRet == "5" | VRet == "6" | VRet == "7" | VRet == "8" | VRet == "9")
            {
                VRetL += VRet;
            }
            else
            {
                VDigit += VRet;
            }
        }
        VRetF = VRetL;

        VRetF = (StrToInt(VRetF) + 1).ToString();

        while (VRetF.Length < VRetL.Length)
        {
            VRetF = "0" + VRetF;
        }
        VRetF = VDigit + VRetF;
        if (!onParameter) { 
            RunCommand_("UPDATE DOCUMENTTYPE SET RECEIPTNO = '" + VRetF.Replace("'", "''") + "' WHERE " +
                CompanyWhere() + " AND DOCUMENTTYPEID = " + VReceiptType);
        } else {
            RunCommand_("UPDATE UPSYSPARAM SET PARAMVALUE = '" + VRetF.Replace("'", "''") + "' WHERE " +
                CompPeriodWhere() + " AND PARAMNAME = 'RECEIPTNO_" + Root + "'");
        }
        return VRetF;
    }

    /// <summary>
    /// Same as the overload below, with the statement button's visibility left to the table check.
    /// </summary>
    public string AlanAra( string VTableName, string VShowFields,string VReturnField,
        string VFieldsWidth, string VShowFieldsCaption,string VLocateField, string VAraText, bool Online) {

        return AlanAra(VTableName, VShowFields, VReturnField,
                VFieldsWidth, VShowFieldsCaption, VLocateField, VAraText, Online, false);

    }

    /// <summary>
    /// Sets up the shared FRMArama lookup dialog and shows it modally. It returns the chosen row's
    /// VReturnField, or "" on cancel. VisibleEkstre is not used; the statement button depends only
    /// on the table name.
    /// </summary>
    public String AlanAra(String VTableName, String VShowFields, String VReturnField,
        String VFieldsWidth, String VShowFieldsCaption,
        String VLocateField, String VAraText, bool Online, bool VisibleEkstre) {

        FRMArama.SrvLib = this;

        FRMArama.onlineAra = Online;
        FRMArama.VTableName = VTableName;

        FRMArama.VShowFields = VShowFields;
        FRMArama.VFieldsWidth = VFieldsWidth;
        FRMArama.VReturnField = VReturnField;
        FRMArama.VLocateField = VLocateField;

        FRMArama.VShowFieldsCaption = VShowFieldsCaption;

        // The grid fields are set from the values above, so those assignments must come first.
        // SetSql runs after Init.
        FRMArama.SetGridField();

        FRMArama.Init();
        FRMArama.SetSql( VAraText);

        FRMArama.btnEkstre.Visible = VTableName == "ACT" || VTableName == "STOCK";
        if (FRMArama.ShowDialog() == DialogResult.OK)
        {
            // The current grid row index is used to index dsData directly, so it assumes the grid
            // shows dsData rows in their own order.
            var vRet = FRMArama.dsData.Rows[FRMArama.dgArama.CurrentRowIndex][VReturnField].ToString() ;
            return vRet;
        }
        return "";
    }
}
