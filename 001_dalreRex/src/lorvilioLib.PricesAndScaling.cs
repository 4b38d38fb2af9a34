/*
 * Works out a price and up to six discount strings for an account and stock item by querying a
 * chain of tables. It also reads remaining stock quantities, overall or per lot, from summed stock
 * transactions. Both price methods follow the same order: the newest delivery line when
 * FiyatTipiKullan is false, then a price type from the document type or a system parameter, then
 * group and account discounts, then a dated item contract, a group contract or the account and
 * stock price types, and last a STOCKPRICE row. Each query result goes into the shared dsTemp
 * field and is overwritten step by step. The form helpers walk a control tree and wire gradient
 * objects to FRMProgress before scaling to the screen size.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web;
using System.Data.SqlServerCe;

    public partial class lorvilioLib
    {
        /// <summary>
        /// Later sources override earlier ones, so the returned value comes from the last source
        /// that produced a positive value. Any exception from a query or a parse is logged and
        /// turned into a return of 0, so callers cannot tell a failure from a missing price.
        /// Example: no contract rows, no price type from the document type or the parameter, an
        /// account type of 0 and a stock-card type of 4 on a non-purchase root. The method then
        /// reads STOCKPRICE with STOCKPRICETYPEID = 4 and returns its PRICE if it is above zero,
        /// otherwise 0.
        /// </summary>
        public double GetFiyat(int ActId, int StockId, int Root, int ReceiptType, ref string Isk1, ref string Isk2, ref string Isk3, ref string Isk4, ref string Isk5, ref string Isk6)
        {
            try
            {
                int StockPriceType = 0;
                double Fiyat = 0;

                // When price types are not in use, the newest delivery line of the same
                // transaction type for this stock, company and period wins outright. The method
                // returns its PRICE and four discounts at once, and Isk5 and Isk6 keep the values
                // the caller passed in. Double.Parse throws on an empty or non-numeric PRICE, and
                // the catch below turns that into 0.
                if (!FiyatTipiKullan)
                {
                    dsTemp = CeGetDataTable("SELECT B.PRICE, B.DISCOUNT1, B.DISCOUNT2, B.DISCOUNT3, B.DISCOUNT4  FROM DELIVERY A, DELIVERYITEM B  WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID  AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + Root + " AND B.STOCKID = " + StockId + " ORDER BY A.RECEIPTID DESC");
                    if (KayitVarmi(dsTemp))
                    {
                        Fiyat = Double.Parse(dsTemp.Rows[0]["PRICE"].ToString()); ;
                        Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                        Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                        Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                        Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                        return Fiyat;
                    }
                }
                // The document type's price type is used only if it is positive. Otherwise the
                // parameter named STOCKPRICETYPE_ followed by Root is read, so a document setting
                // takes precedence over the per-root parameter.
                dsTemp = CeGetDataTable("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + ReceiptType);
                if (KayitVarmi(dsTemp) && StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString()) > 0)
                {
                    StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString());
                }
                if (StockPriceType == 0)
                {
                    dsTemp = CeGetDataTable("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + CompanyWhere() + " AND PARAMNAME = 'STOCKPRICETYPE_" + Root + "'");
                    if (KayitVarmi(dsTemp))
                    {
                        StockPriceType = StrToInt(dsTemp.Rows[0]["PARAMVALUE"].ToString());
                    }
                }

                // Discounts are reset here, after the delivery path has had its chance. Values
                // passed in by the caller are discarded from this point on.
                Isk1 = "0";
                Isk2 = "0";
                Isk3 = "0";
                Isk4 = "0";
                Isk5 = "0";
                Isk6 = "0";
                // A row must match both the stock's GROUPCODE and the account's GROUPCODE. Only
                // the first row is used, and it supplies just the first three discounts.
                dsTemp = CeGetDataTable("SELECT DISCOUNT1, DISCOUNT2, DISCOUNT3 FROM GROUPCODEDISCOUNT WHERE " + CompanyWhere() + " AND STOCKGROUPCODE IN (SELECT GROUPCODE FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId + ") AND ACTGROUPCODE IN (SELECT GROUPCODE FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId + ")");
                if (KayitVarmi(dsTemp))
                {
                    Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                    Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                    Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                }
                dsTemp = CeGetDataTable("SELECT INVOICEITEMDISCRATE1, INVOICEITEMDISCRATE2, INVOICEITEMDISCRATE3 FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId);
                if (KayitVarmi(dsTemp))
                {
                    // Account invoice rates fill only the slots still holding "0". The test
                    // compares strings, so only the exact text "0" counts as empty, and any other
                    // group value is kept.
                    if (Isk1 == "0")
                        Isk1 = dsTemp.Rows[0]["INVOICEITEMDISCRATE1"].ToString();
                    if (Isk2 == "0")
                        Isk2 = dsTemp.Rows[0]["INVOICEITEMDISCRATE2"].ToString();
                    if (Isk3 == "0")
                        Isk3 = dsTemp.Rows[0]["INVOICEITEMDISCRATE3"].ToString();
                }

                // Today's date goes in twice, as TARIH and TARIH1, one for each end of the
                // contract window. GRADEID is fixed at 0, so only ungraded contracts can match.
                ArrayList Params = new ArrayList();

                CeAddParams(Params, "COMPANYID", Companyid);
                CeAddParams(Params, "TARIH", GetDate());
                CeAddParams(Params, "TARIH1", GetDate());
                CeAddParams(Params, "STOCKID", StockId);
                CeAddParams(Params, "GRADEID", 0);
                CeAddParams(Params, "ACTID", ActId);
                // A contract matches when today lies between its start and finish dates, and a
                // NULL date leaves that side open. Sorting by start date descending makes row 0
                // the contract that started most recently.
                dsTemp = CeGetDataTableForParams("SELECT * FROM ACTSTOCKCONT WITH (INDEX(PK_ACTSTOCKCONT)) WHERE COMPANYID = @COMPANYID " +
                                                 " AND CASE WHEN CONTSTARTDATE IS NULL THEN 1 ELSE " +
                                                 " CASE WHEN @TARIH >= CONTSTARTDATE THEN 1 ELSE 0 END END = 1 " +
                                                 " AND CASE WHEN CONTFINISHDATE IS NULL THEN 1 ELSE " +
                                                 " CASE WHEN @TARIH1 <= CONTFINISHDATE THEN 1 ELSE 0 END END = 1 " +
                                                 " AND STOCKID = @STOCKID " +
                                                 " AND GRADEID = @GRADEID " +
                                                 " AND ACTID = @ACTID " +
                                                 " ORDER BY CONTSTARTDATE DESC"
                                                 , Params);
                if (KayitVarmi(dsTemp))
                {
                    // The contract is used when it names a price type or has a positive price. Its
                    // price type replaces any earlier one. When CURRCODE differs from SystemDoviz,
                    // the price is multiplied by what DovizKur returns for the current date and
                    // that code. For example, a PRICE of 10 and a DovizKur result of 30 give 300.
                    if ((StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0) | (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0))
                    {
                        StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                        Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                        if (dsTemp.Rows[0]["CURRCODE"].ToString() != SystemDoviz)
                            Fiyat = DovizKur(GetDateTime(), dsTemp.Rows[0]["CURRCODE"].ToString()) * Fiyat;
                    }
                }
                else
                {
                    // This branch runs only when there is no item contract. A group contract is
                    // joined through the stock's GROUPCODE and replaces all six discounts even
                    // when it sets no price. Its price is taken without any currency conversion.
                    dsTemp = CeGetDataTable("SELECT A.* FROM ACTSTOCKCONTGP A, STOCK B WHERE A.COMPANYID = B.COMPANYID " +
                                            " AND A.STOCKGROUP = B.GROUPCODE " +
                                            " AND A.COMPANYID= " + Companyid +
                                            " AND A.ACTID = " + ActId +
                                            " AND B.STOCKID = " + StockId);
                    if (KayitVarmi(dsTemp))
                    {
                        Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                        Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                        Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                        Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                        Isk5 = dsTemp.Rows[0]["DISCOUNT5"].ToString();
                        Isk6 = dsTemp.Rows[0]["DISCOUNT6"].ToString();
                        if ((StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0) | (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0))
                        {
                            StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                            Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                        }
                    }
                    else
                    {
                        string SQLTemp = "";
                        // With no contract of either kind, the account's price type is read. For
                        // the three roots compared here, PSTOCKPRICETYPEID is aliased to
                        // STOCKPRICETYPEID so the same column read below serves both cases.
                        if ((Root == RL.SatinalmaFatura_201) | (Root == RL.SatinalmaIrs_202) | (Root == RL.SatinalmaSip_203))
                        {
                            SQLTemp = "SELECT PSTOCKPRICETYPEID AS STOCKPRICETYPEID";
                        }
                        else
                            SQLTemp = "SELECT STOCKPRICETYPEID ";
                        SQLTemp = SQLTemp + " FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId;
                        dsTemp = CeGetDataTable(SQLTemp);
                        // If the account row is missing, the stock card is not read at all, and
                        // the price type from the document type or the parameter stands.
                        if (KayitVarmi(dsTemp))
                        {
                            if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                            {
                                StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                            }
                            else
                            {
                                // The stock card is read when the account has no positive type,
                                // again choosing PSTOCKPRICETYPEID for those three roots. A zero
                                // here leaves the earlier price type untouched.
                                dsTemp = CeGetDataTable("SELECT STOCKPRICETYPEID, PSTOCKPRICETYPEID FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId);
                                if ((Root == RL.SatinalmaFatura_201) | (Root == RL.SatinalmaIrs_202) | (Root == RL.SatinalmaSip_203))
                                {
                                    if ((KayitVarmi(dsTemp)) && StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString()) > 0)
                                    {
                                        StockPriceType = StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString());
                                    }
                                }
                                else
                                    if ((KayitVarmi(dsTemp)) && StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                                    {
                                        StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                                    }
                            }
                        }
                    }
                }
                // Whatever price type remains is looked up for grade 0. A positive STOCKPRICE
                // value overrides even a contract price, while a zero or missing row keeps Fiyat
                // as it was, which may still be 0.
                if (StockPriceType > 0)
                {
                    dsTemp = CeGetDataTable("SELECT PRICE FROM STOCKPRICE WHERE " + CompanyWhere() + " AND STOCKID = " + StockId + " AND GRADEID = 0 " +
                                             " AND STOCKPRICETYPEID = " + StockPriceType);
                    if (KayitVarmi(dsTemp))
                    {
                        if (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
                            Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                    }
                }
                return Fiyat;
            }
            catch (Exception err)
            {
                // If a query or parse fails partway, the ref discounts keep whatever was assigned
                // before the failure.
                WriteLog("GetFiyat" + err.Message, err);
                return 0;
            }
        }

        /// <summary>
        /// Same resolution order as GetFiyat, but it reads through GetDataTable_ instead of the CE
        /// calls. Unlike GetFiyat, an item contract here also supplies all six discounts. The
        /// stock-card fallback is read with GetDataTable_ as well.
        /// </summary>
        public double GetFiyat_(int ActId, int StockId, int Root, int ReceiptType, ref string Isk1, ref string Isk2, ref string Isk3, ref string Isk4, ref string Isk5, ref string Isk6)
        {
            try
            {
                int StockPriceType = 0;
                double Fiyat = 0;

                // As in GetFiyat, a matching delivery line ends the method at once, and Isk5 and
                // Isk6 are left as the caller passed them.
                if (!FiyatTipiKullan)
                {
                    dsTemp = GetDataTable_("SELECT B.PRICE, B.DISCOUNT1, B.DISCOUNT2, B.DISCOUNT3, B.DISCOUNT4  FROM DELIVERY A, DELIVERYITEM B  WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID  AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + Root + " AND B.STOCKID = " + StockId + " ORDER BY A.RECEIPTID DESC");
                    if (KayitVarmi(dsTemp))
                    {
                        Fiyat = Double.Parse(dsTemp.Rows[0]["PRICE"].ToString()); ;
                        Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                        Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                        Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                        Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                        return Fiyat;
                    }
                }
                // Price type precedence is the same as in GetFiyat: a positive document-type value
                // first, then the per-root system parameter.
                dsTemp = GetDataTable_("SELECT STOCKPRICETYPE FROM DOCUMENTTYPE WHERE " + CompanyWhere() + " AND DOCUMENTTYPEID = " + ReceiptType);
                if (KayitVarmi(dsTemp) && StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString()) > 0)
                {
                    StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPE"].ToString());
                }
                if (StockPriceType == 0)
                {
                    dsTemp = GetDataTable_("SELECT PARAMVALUE FROM UPSYSPARAM WHERE " + CompanyWhere() + " AND PARAMNAME = 'STOCKPRICETYPE_" + Root + "'");
                    if (KayitVarmi(dsTemp))
                    {
                        StockPriceType = StrToInt(dsTemp.Rows[0]["PARAMVALUE"].ToString());
                    }
                }

                // The reset happens only after the delivery shortcut, so callers see their own
                // values in Isk5 and Isk6 only on that early return.
                Isk1 = "0";
                Isk2 = "0";
                Isk3 = "0";
                Isk4 = "0";
                Isk5 = "0";
                Isk6 = "0";
                dsTemp = GetDataTable_("SELECT DISCOUNT1, DISCOUNT2, DISCOUNT3 FROM GROUPCODEDISCOUNT WHERE " + CompanyWhere() + " AND STOCKGROUPCODE IN (SELECT GROUPCODE FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId + ") AND ACTGROUPCODE IN (SELECT GROUPCODE FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId + ")");
                if (KayitVarmi(dsTemp))
                {
                    Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                    Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                    Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                }
                dsTemp = GetDataTable_("SELECT INVOICEITEMDISCRATE1, INVOICEITEMDISCRATE2, INVOICEITEMDISCRATE3 FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId);
                if (KayitVarmi(dsTemp))
                {
                    if (Isk1 == "0")
                        Isk1 = dsTemp.Rows[0]["INVOICEITEMDISCRATE1"].ToString();
                    if (Isk2 == "0")
                        Isk2 = dsTemp.Rows[0]["INVOICEITEMDISCRATE2"].ToString();
                    if (Isk3 == "0")
                        Isk3 = dsTemp.Rows[0]["INVOICEITEMDISCRATE3"].ToString();
                }
                // GRADEID is bound as 0 and today's date is bound twice, matching the CE version.
                ArrayList Params = new ArrayList();

                AddParams_(Params, "COMPANYID", Companyid);
                AddParams_(Params, "TARIH", GetDate());
                AddParams_(Params, "TARIH1", GetDate());
                AddParams_(Params, "STOCKID", StockId);
                AddParams_(Params, "GRADEID", 0);
                AddParams_(Params, "ACTID", ActId);
                dsTemp = GetDataTableForParams_("SELECT * FROM ACTSTOCKCONT WITH (INDEX(PK_ACTSTOCKCONT)) WHERE COMPANYID = @COMPANYID " +
                                                 " AND CASE WHEN CONTSTARTDATE IS NULL THEN 1 ELSE " +
                                                 " CASE WHEN @TARIH >= CONTSTARTDATE THEN 1 ELSE 0 END END = 1 " +
                                                 " AND CASE WHEN CONTFINISHDATE IS NULL THEN 1 ELSE " +
                                                 " CASE WHEN @TARIH1 <= CONTFINISHDATE THEN 1 ELSE 0 END END = 1 " +
                                                 " AND STOCKID = @STOCKID " +
                                                 " AND GRADEID = @GRADEID " +
                                                 " AND ACTID = @ACTID " +
                                                 " ORDER BY CONTSTARTDATE DESC"
                                                 , Params);
                // The six discounts are overwritten even when the contract's price type and price
                // are both zero. In that case the group and account discounts set above are lost,
                // while the price comes from the later steps.
                if (KayitVarmi(dsTemp))
                {
                    Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                    Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                    Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                    Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                    Isk5 = dsTemp.Rows[0]["DISCOUNT5"].ToString();
                    Isk6 = dsTemp.Rows[0]["DISCOUNT6"].ToString();

                    // The contract sets the price only if it has a price type or a positive price.
                    // A foreign CURRCODE price is multiplied by the DovizKur result, the same as
                    // in GetFiyat.
                    if ((StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0) | (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0))
                    {
                        StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                        Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                        if (dsTemp.Rows[0]["CURRCODE"].ToString() != SystemDoviz)
                            Fiyat = DovizKur(GetDateTime(), dsTemp.Rows[0]["CURRCODE"].ToString()) * Fiyat;
                    }
                }
                else
                {
                    // The group-contract fallback is reached only when no dated item contract
                    // matched. Its price is not converted by currency.
                    dsTemp = GetDataTable_("SELECT A.* FROM ACTSTOCKCONTGP A, STOCK B WHERE A.COMPANYID = B.COMPANYID " +
                                           " AND A.STOCKGROUP = B.GROUPCODE " +
                                           " AND A.COMPANYID= " + Companyid +
                                           " AND A.ACTID = " + ActId +
                                           " AND B.STOCKID = " + StockId);
                    if (KayitVarmi(dsTemp))
                    {
                        Isk1 = dsTemp.Rows[0]["DISCOUNT1"].ToString();
                        Isk2 = dsTemp.Rows[0]["DISCOUNT2"].ToString();
                        Isk3 = dsTemp.Rows[0]["DISCOUNT3"].ToString();
                        Isk4 = dsTemp.Rows[0]["DISCOUNT4"].ToString();
                        Isk5 = dsTemp.Rows[0]["DISCOUNT5"].ToString();
                        Isk6 = dsTemp.Rows[0]["DISCOUNT6"].ToString();
                        if ((StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0) | (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0))
                        {
                            StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                            Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                        }
                    }
                    else
                    {
                        string SQLTemp = "";
                        // For these three roots the purchase column is read under the common
                        // alias, so one column name serves every root.
                        if ((Root == RL.SatinalmaFatura_201) | (Root == RL.SatinalmaIrs_202) | (Root == RL.SatinalmaSip_203))
                        {
                            SQLTemp = "SELECT PSTOCKPRICETYPEID AS STOCKPRICETYPEID";
                        }
                        else
                            SQLTemp = "SELECT STOCKPRICETYPEID ";
                        SQLTemp = SQLTemp + " FROM ACT WHERE " + CompanyWhere() + " AND ACTID = " + ActId;
                        dsTemp = GetDataTable_(SQLTemp);
                        if (KayitVarmi(dsTemp))
                        {
                            if (StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                            {
                                StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                            }
                            else
                            {
                                // Here too the stock card is consulted only when the account row
                                // exists but has a non-positive price type.
                                dsTemp = GetDataTable_("SELECT STOCKPRICETYPEID, PSTOCKPRICETYPEID FROM STOCK WHERE " + CompanyWhere() + " AND STOCKID = " + StockId);
                                if ((Root == RL.SatinalmaFatura_201) | (Root == RL.SatinalmaIrs_202) | (Root == RL.SatinalmaSip_203))
                                {
                                    if ((KayitVarmi(dsTemp)) && StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString()) > 0)
                                    {
                                        StockPriceType = StrToInt(dsTemp.Rows[0]["PSTOCKPRICETYPEID"].ToString());
                                    }
                                }
                                else
                                    if ((KayitVarmi(dsTemp)) && StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString()) > 0)
                                    {
                                        StockPriceType = StrToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"].ToString());
                                    }
                            }
                        }
                    }
                }
                // The final STOCKPRICE lookup for grade 0 wins over a contract price whenever it
                // finds a positive value.
                if (StockPriceType > 0)
                {
                    dsTemp = GetDataTable_("SELECT PRICE FROM STOCKPRICE WHERE " + CompanyWhere() + " AND STOCKID = " + StockId + " AND GRADEID = 0 " +
                                             " AND STOCKPRICETYPEID = " + StockPriceType);
                    if (KayitVarmi(dsTemp))
                    {
                        if (StrToFloat(dsTemp.Rows[0]["PRICE"].ToString()) > 0)
                            Fiyat = StrToFloat(dsTemp.Rows[0]["PRICE"].ToString());
                    }
                }
                return Fiyat;
            }
            catch (Exception err)
            {
                // The log text uses the same GetFiyat prefix, so the entry alone does not show
                // which of the two methods failed.
                WriteLog("GetFiyat" + err.Message, err);
                return 0;
            }
        }
        /// <summary>
        /// Returns the remaining quantity for one lot, grade and depot, and passes the second and
        /// third quantities out through the ref parameters. The HAVING clause drops lots whose
        /// entry minus exit is zero. An exhausted lot therefore returns -1 rather than 0, and
        /// Bakiye2 and Bakiye3 keep their incoming values.
        /// </summary>
        public double GetStokLotBakiyeNitelik(int stockID, int GradeID, int depotID, int lotsID, ref double Bakiye2, ref double Bakiye3)
        {
            double retVal = -1; ;
            // A local table is declared so this query does not overwrite the dsTemp field the
            // price methods share.
            System.Data.DataTable dsTemp;
            // QREM2 and QREM3 count QUANTITY2 and QUANTITY3 as incoming when QENTRY is positive,
            // ROOT is 302, or TRANSTYPE is 3547 with ROOT 325. They count them as outgoing for the
            // matching 303 and 3548 cases. Missing QENTRY or QEXIT values count as 0 in QREM.
            dsTemp = GetDataTable_("SELECT 0 AS CPERIODID, T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID," +
            " SUM(isNull(T.QENTRY,0)) ENTRYSUM, SUM(ISNULL(T.QEXIT,0)) EXITSUM, SUM(ISNULL(T.QENTRY,0)) - SUM(ISNULL(T.QEXIT,0)) QREM, " +
            " SUM(CASE WHEN T.QENTRY > 0 OR T.ROOT = 302 OR (T.TRANSTYPE = 3547 AND T.ROOT = 325) THEN T.QUANTITY2 ELSE 0 END) -" +
            " SUM(CASE WHEN T.QEXIT > 0 OR T.ROOT = 303 OR (T.TRANSTYPE = 3548 AND T.ROOT = 325) THEN T.QUANTITY2 ELSE 0 END) AS QREM2," +
            " SUM(CASE WHEN T.QENTRY > 0 OR T.ROOT = 302 OR (T.TRANSTYPE = 3547 AND T.ROOT = 325) THEN T.QUANTITY3 ELSE 0 END) -" +
            " SUM(CASE WHEN T.QEXIT > 0 OR T.ROOT = 303 OR (T.TRANSTYPE = 3548 AND T.ROOT = 325) THEN T.QUANTITY3 ELSE 0 END) AS QREM3" +
            " FROM STOCKTRANS T, VE_STOCKLOTS L WHERE T.STOCKLOTSID = L.STOCKLOTSID AND L.STOCKID = " + stockID.ToString() + " AND T.DEPOTID = " + depotID.ToString() +
            " AND T.STOCKLOTSID = " + lotsID.ToString() + " AND T.GRADEID = " + GradeID.ToString() + " AND L.COMPANYID =" + Companyid +
            " AND T.COMPANYID = L.COMPANYID AND T.STOCKID = L.STOCKID GROUP BY T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID," +
            " L.LOTNO, L.OPPLOTNO, L.BATCHNO,L.ACTID,L.ACTNO,L.ACTNAME,L.ROOTPORDERSID,L.GRADEID, L.GRADENAME,QUALITYDOCNO, OPPQUALITYDOCNO" +
            " HAVING ISNULL(SUM(ISNULL(T.QENTRY,0)) - Sum(ISNULL(T.QEXIT,0)),0) <> 0");
            // Only the first group is read. Example: entries of 10 and 4 with one exit of 6 give a
            // QREM of 8.
            if (dsTemp.Rows.Count > 0)
            {
                retVal = StrToFloat(dsTemp.Rows[0]["QREM"].ToString());
                Bakiye2 = StrToFloat(dsTemp.Rows[0]["QREM2"].ToString());
                Bakiye3 = StrToFloat(dsTemp.Rows[0]["QREM3"].ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Unlike the graded version, there is no GRADEID filter, so the lot's transactions of
        /// every grade are summed. A zero or absent balance returns -1.
        /// </summary>
        public double GetStokLotBakiye(int stockID, int depotID, int lotsID)
        {
            double retVal = -1; ;
            System.Data.DataTable dsTemp;
            dsTemp = GetDataTable_("SELECT 0 AS CPERIODID, T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID," +
            " SUM(isNull(T.QENTRY,0)) ENTRYSUM, SUM(IsNull(T.QEXIT,0)) EXITSUM, SUM(isNull(T.QENTRY,0)) - Sum(IsNull(T.QEXIT,0)) QREM " +
            " FROM STOCKTRANS T, VE_STOCKLOTS L WHERE T.STOCKLOTSID = L.STOCKLOTSID AND L.STOCKID = " + stockID.ToString() + " AND T.DEPOTID = " + depotID.ToString() +
            " AND T.STOCKLOTSID = " + lotsID.ToString() + " AND L.COMPANYID =" + Companyid +
            " AND T.COMPANYID = L.COMPANYID AND T.STOCKID = L.STOCKID GROUP BY T.STOCKLOTSID, L.DESCRIPTION, T.DEPOTID," +
            " L.LOTNO, L.OPPLOTNO, L.BATCHNO,L.ACTID,L.ACTNO,L.ACTNAME,L.ROOTPORDERSID,L.GRADEID, L.GRADENAME,QUALITYDOCNO, OPPQUALITYDOCNO" +
            " HAVING ISNULL(SUM(isNull(T.QENTRY,0)) - Sum(IsNull(T.QEXIT,0)),0) <> 0");
            if (dsTemp.Rows.Count > 0)
            {
                retVal = StrToFloat(dsTemp.Rows[0]["QREM"].ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Sums transactions for grade 0 only, with a NULL grade counted as 0, in a single depot.
        /// There is no HAVING clause, so a zero balance returns 0, while a stock with no
        /// transactions in that depot returns -1.
        /// </summary>
        public double GetStockBakiye(int stockID, int depotID)
        {
            double retVal = -1; ;
            System.Data.DataTable dsTemp;
            dsTemp = GetDataTable_("SELECT 0 AS CPERIODID,  ISNULL(S.DEPOTID, 0) AS DPOTID, D.DEPOTNO, D.DEPOTNAME, SUM(S.QENTRY) AS QENTRY," +
            " SUM(S.QEXIT) AS QEXIT, SUM(S.QENTRY)-SUM(S.QEXIT) AS QREM  FROM STOCKTRANS AS S LEFT OUTER JOIN DEPOT AS D ON S.COMPANYID = D.COMPANYID" +
            " AND S.DEPOTID = D.DEPOTID WHERE S.STOCKID = " + stockID.ToString() +
            " AND S.COMPANYID =" + Companyid + " AND S.DEPOTID = " + depotID.ToString() +
            " AND ISNULL(GRADEID, 0) = 0 GROUP BY ISNULL(S.DEPOTID, 0), D.DEPOTNO, D.DEPOTNAME");
            if (dsTemp.Rows.Count > 0)
            {
                retVal = StrToFloat(dsTemp.Rows[0]["QREM"].ToString());
            }
            return retVal;
        }
        public void ScaleForm(System.Windows.Forms.Form vFORM)
        {
        }
        /// <summary>
        /// A control whose immediate base type is named Form is made topmost and brought to the
        /// front. Gradient objects in its subtree are then wired, and the control is refreshed and
        /// scaled with the current screen width and height. The checks compare type names, so a
        /// form whose own type is Form, or whose direct base is Form, reaches ScaleForm.
        /// </summary>
        public void ScaleControl(System.Windows.Forms.Control VControl)
        {
            if (VControl.GetType().BaseType.Name == "Form")
            {
                ((System.Windows.Forms.Form)VControl).TopMost = true;
                ((System.Windows.Forms.Form)VControl).BringToFront();
            }
            SetSplashForm(VControl);
            if (VControl.GetType().BaseType.Name == "Form")
                ScaleForm((System.Windows.Forms.Form)VControl);
            if (VControl.GetType().Name == "Form")
                ScaleForm((System.Windows.Forms.Form)VControl);

            VControl.Refresh();
            ScaleControl(VControl, ScreenWidth(), ScreenHeight());
        }

        /// <summary>
        /// Walks the child tree depth first, recursing into any control that has children before
        /// checking that control itself. Every descendant whose runtime type name is
        /// trxGradientObject gets FRMProgress as its ProgressForm. The control passed in is never
        /// checked itself, only its descendants.
        /// </summary>
        public void SetSplashForm(System.Windows.Forms.Control VSahip)
        {
            foreach (Control nesne in VSahip.Controls)
            {
                if (nesne.Controls.Count > 0)
                {
                    SetSplashForm(nesne);
                }

                if (nesne.GetType().Name == "trxGradientObject")
                {
                    ((PrireRio.trxGradientObject)nesne).ProgressForm = FRMProgress;
                }
            }
        }
    }
