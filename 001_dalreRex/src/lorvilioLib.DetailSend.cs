/*
 * Looks up a stock item from a scanned code, copies one document's detail rows from the local SQL
 * CE database into the server tables, and books the stock movements for package items sold on an
 * invoice. GetStockData tries four lookups in turn and keeps the match in the shared dsTemp field.
 * It also sets BarkodFiyaTipi, QTYSELECTQTY and QTYSELECT as side effects. InsertDetayDosya remaps
 * each local row to server ids, inserts it, and then starts the stock-movement or delivery-order
 * routines chosen by VRoot. KarmaKoliEntegrasyon writes one exit movement per package component
 * and one entry movement for the package, priced by GetStokSonAlis or GetStokFifoPrice.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient; //SqlConnection
using System.Data.SqlServerCe; //SqlCeConnection
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;

public partial class lorvilioLib
{
    /// <summary>
    /// Returns null if DepotID is not an integer, if VBarkod is empty, or if the first or third
    /// query returns null. Otherwise it returns the last query's table, which may have no rows. The
    /// lookups run in this order: exact barcode, then a shortened barcode, then stock number, then
    /// lot id, each tried only while nothing has matched.
    /// </summary>
    public DataTable GetStockData(string VBarkod, string DepotID)
    {
        string DepotIDD = "";
        // An empty DepotID adds no depot filter, so the left join can give one row per
        // depot-remainder row of the stock.
        if (DepotID != "")
        {
            int depotNo;
            if (!int.TryParse(DepotID.Trim(), out depotNo)) return null;
            DepotIDD = depotNo.ToString();
            // The DepotID parameter is reused to hold the SQL fragment. It carries the parsed
            // number, not the raw text, so " 5 " becomes " AND C.DEPOTID = 5". Because the filter
            // sits in the join's ON clause, a stock with no remainder in that depot still comes
            // back, with QREM null.
            DepotID = " AND C.DEPOTID = " + DepotIDD;
        }
        if (VBarkod == "") return null;

        dsTemp = CeGetDataTable("SELECT A.STOCKID, A.UNITID, A.STOCKNO, A.STOCKNAME, C.BAKIYE AS QREM,B.QUANTITY, B.BARCODETYPE, A.FOLLOWLOT, A.VATSALES, A.VATPURCHASE, B.BARCODE ,B.UNITID AS UNITIDB,B.STOCKPRICETYPEID "
                               + " FROM STOCK A, STOCKBARCODES B LEFT OUTER JOIN STOCKDEPOTREM C ON C.COMPANYID = B.COMPANYID AND C.STOCKID = B.STOCKID " + DepotID
                               + " WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND B.COMPANYID = " + Companyid
                               + " AND B.BARCODE = '" + VBarkod.Replace("'", "''") + "' ");
        if (dsTemp == null) return null;
        if (KayitVarmi(dsTemp))
        {
            // The price type and the barcode quantity are taken from the first row only.
            BarkodFiyaTipi = FieldToInt(dsTemp.Rows[0]["STOCKPRICETYPEID"]);
            QTYSELECTQTY = FieldToFloat(dsTemp.Rows[0]["QUANTITY"]);
            // QTYSELECT is chosen by where the barcode's unit falls among the stock's units that
            // have a positive multiplier and divisor, ordered by ITEMNO. For example, with units
            // [10, 12] and UNITIDB 12, the result is 3. A unit found at neither position leaves
            // QTYSELECT at the value from an earlier call.
            if (FieldToInt(dsTemp.Rows[0]["UNITID"]) > 0)
            {
                DataTable dt = CeGetDataTable("SELECT B.UNITID FROM STOCKUNITS B WHERE B.COMPANYID = " + Companyid + " AND B.STOCKID = " + dsTemp.Rows[0]["STOCKID"].ToString() + " AND UNITMULT >0 AND UNITDIV >0 ORDER BY ITEMNO");
                try
                {
                    if (KayitVarmi(dt))
                    {
                        if (FieldToInt(dt.Rows[0]["UNITID"]) == FieldToInt(dsTemp.Rows[0]["UNITIDB"]))
                        {
                            QTYSELECT = 2;
                        }
                        if (dt.Rows.Count > 1)
                        {
                            if (FieldToInt(dt.Rows[1]["UNITID"]) == FieldToInt(dsTemp.Rows[0]["UNITIDB"]))
                            {
                                QTYSELECT = 3;
                            }
                        }
                    }
                }
                finally
                {
                    dt?.Dispose();
                }
            }
        }

        // Fallback for codes longer than six characters whose first two characters occur anywhere
        // in the MikBarBas string. The code is cut to its first seven characters, so
        // "2712345001230" becomes "2712345". This query selects no STOCKPRICETYPEID or UNITIDB,
        // and VBarkod keeps its shortened value for the later stock-number and lot lookups.
        if (dsTemp.Rows.Count == 0 && VBarkod.Length > 6 && MikBarBas.IndexOf(VBarkod.Substring(0, 2)) != -1)
        {
            VBarkod = VBarkod.Substring(0, 7);
            dsTemp = CeGetDataTable("SELECT A.STOCKID, A.UNITID, A.STOCKNO, A.STOCKNAME, C.BAKIYE AS QREM,B.QUANTITY, B.BARCODETYPE, A.FOLLOWLOT, A.VATSALES, A.VATPURCHASE, B.BARCODE  FROM STOCK A, STOCKBARCODES B LEFT OUTER JOIN STOCKDEPOTREM C ON B.COMPANYID = C.COMPANYID AND B.STOCKID = C.STOCKID " + DepotID + " WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND A.COMPANYID = " + Companyid + " AND B.BARCODE = '" + VBarkod.Replace("'", "''") + "' ");
        }
        if (dsTemp.Rows.Count == 0)
        {
            // Matches STOCKNO exactly and fills the barcode columns with constants (0, 0, '') so
            // the table has the same columns the barcode queries give.
            dsTemp = CeGetDataTable("SELECT A.STOCKID, A.UNITID, A.STOCKNO, A.STOCKNAME, C.BAKIYE AS QREM,0 QUANTITY,0 BARCODETYPE, A.FOLLOWLOT, A.VATSALES, A.VATPURCHASE, '' BARCODE  FROM STOCK A LEFT OUTER JOIN STOCKDEPOTREM C ON A.COMPANYID = C.COMPANYID AND A.STOCKID = C.STOCKID " + DepotID + " WHERE A.COMPANYID = " + Companyid + " AND A.STOCKNO = '" + VBarkod.Replace("'", "''") + "' ");
        }
        if (dsTemp == null) return null;
        // Lot lookup runs against the server (GetDataTable_) and only with lot processing on and a
        // server connection. Since LotluIslem is true here, the view VE_STOCKLOTSTRANS is always
        // used. QUANTITY is the lot's net balance: rows with ENTRYEXIT 1 are added and all other
        // rows are subtracted, so entries of 10 and exits of 4 give 6.
        if (dsTemp.Rows.Count == 0 && LotluIslem && ServerBaglantisiVar())
        {
            dsTemp = GetDataTable_("SELECT  A.STOCKID, A.UNITID, A.STOCKNO,B.STOCKLOTSID, A.STOCKNAME, B.GRADEID, A.QREM,(SELECT SUM(QUANTITY) QUANTITY FROM ("
                                 + " SELECT"
                                 + " CASE WHEN ENTRYEXIT = 1 THEN"
                                 + " SUM(QUANTITY) ELSE SUM(QUANTITY) * -1 END QUANTITY"
                                 + " FROM " + (LotluIslem ? "VE_STOCKLOTSTRANS" : "STOCKLOTSTRANS") + " WHERE STOCKLOTSID= B.STOCKLOTSID AND COMPANYID=A.COMPANYID" + (DepotIDD != "" ? " AND DEPOTID=" + DepotIDD : "")
                                 + " GROUP BY ENTRYEXIT"
                                 + " )"
                                 + " TMP) QUANTITY, 0 BARCODETYPE, A.FOLLOWLOT, A.VATSALES, A.VATPURCHASE, '' BARCODE FROM STOCK A, STOCKLOTS B "
                                 + " WHERE A.COMPANYID = B.COMPANYID "
                                 + " AND A.STOCKID = B.STOCKID "
                                 + " AND A.COMPANYID = " + Companyid + " AND B.STOCKLOTSID = '" + VBarkod.Replace("'", "''") + "'");
        }
        return dsTemp;
    }

    /// <summary>
    /// Same as the full overload with PerakendeSatisProcCalistir false, so the stock-movement step
    /// depends on VRoot alone.
    /// </summary>
    private void InsertDetayDosya(DataRow drBaslik, string VDetayTableName, int PanelDosyaBaslikRef, int VRoot, int VRootId, string Keyfield)
    {
        InsertDetayDosya(drBaslik, VDetayTableName, PanelDosyaBaslikRef, VRoot, VRootId, Keyfield, false);
    }

    /// <summary>
    /// Copies every local detail row whose Keyfield equals PanelDosyaBaslikRef into the server
    /// table of the same name. The rows are re-keyed to VRootId and numbered by their position in
    /// the local table. A row is left out only when its barcode already exists on the server.
    /// </summary>
    private void InsertDetayDosya(DataRow drBaslik, string VDetayTableName, int PanelDosyaBaslikRef, int VRoot, int VRootId, string Keyfield, bool PerakendeSatisProcCalistir)
    {
        ArrayList prms = new ArrayList();
        bool KoliArama;
        int i;
        string VNewCSNo;
        string VValidBarcodes;
        int I;
        // STOCKLOTSTRANS rows are also filtered by CompanyWhere() and ROOT, since lot rows are
        // told apart by the document type as well as the key.
        if (VDetayTableName == "STOCKLOTSTRANS")
        {
            panelDetayDosya = CeLib.CeGetDataTable("SELECT * FROM " + VDetayTableName + " WHERE " + CompanyWhere() + " AND ROOT = " + VRoot + " AND " + Keyfield + " = " + PanelDosyaBaslikRef);
        }
        else
        {
            panelDetayDosya = CeLib.CeGetDataTable("SELECT * FROM " + VDetayTableName + " WHERE COMPANYID = " + Companyid + " AND " + Keyfield + " = " + PanelDosyaBaslikRef);
        }

        SetNullFields(ref panelDetayDosya);

        for (int rsay = 0; rsay < panelDetayDosya.Rows.Count; rsay++)
        {
            // Parameters and the skip flag are rebuilt for each row, so nothing carries over from
            // the previous row.
            prms.Clear();
            KoliArama = false;

            for (i = 0; i <= panelDetayDosya.Columns.Count - 1; i++)
            {
                // For CSRECEIPTITEM, reaching the CSNO column adds a CSNO of the server counter
                // plus one, formatted to at least three digits ("7" gives "008", "1234" gives
                // "1235"). It also adds a CSID from GetTableMaxValue_. The CSNO is added only when
                // the counter row exists.
                if (VDetayTableName == "CSRECEIPTITEM" && panelDetayDosya.Columns[i].ColumnName == "CSNO")
                {
                    //csno dilar tarafından kendi panel programlarda üretiliyorsa sorun olabilmektedir. Dolayısı ile
                    // max(csno) DEĞİL max(csid) bulunmaktadır.
                    dsTemp = GetDataTable_("SELECT PARAMVALUE FROM UPSYSPARAM WHERE GROUPTYPE=100 AND PARAMNAME='CSNO_502' AND COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid);

                    if (dsTemp != null && dsTemp.Rows.Count > 0)
                    {
                        VNewCSNo = string.Format("{0:000}", StrToInt(dsTemp.Rows[0]["PARAMVALUE"].ToString()) + 1);
                        AddParams_(prms, "CSNO", VNewCSNo);
                    }

                    AddParams_(prms, "CSID", GetTableMaxValue_(VDetayTableName, "CSID"));
                }

                // Columns whose value prints as an empty string are left out of the parameter list
                // entirely.
                if (panelDetayDosya.Rows[rsay][panelDetayDosya.Columns[i].ColumnName].ToString() != "")
                {
                    // Barcode and price rows belong to the stock card just inserted, so their
                    // STOCKID becomes VRootId.
                    if (VDetayTableName == "STOCKBARCODES" | VDetayTableName == "STOCKPRICE")
                    {
                        if (panelDetayDosya.Columns[i].ColumnName == "STOCKID")
                        {
                            panelDetayDosya.Rows[rsay]["STOCKID"] = VRootId;
                        }
                    }
                    else
                    {
                        // Other tables except STOCKREQITEM remap the local STOCKID through a
                        // barcode. VValidBarcodes ends up holding the last non-empty BARCODE found
                        // for that STOCKID in the local detail table. It stays "'-1'" when none is
                        // found, and in that case STOCKID is copied unchanged.
                        if (panelDetayDosya.Columns[i].ColumnName == "STOCKID" && VDetayTableName != "STOCKREQITEM")
                        {
                            dsTemp = CeLib.CeGetDataTable("SELECT BARCODE FROM " + VDetayTableName + " WHERE COMPANYID = " + Companyid + " AND STOCKID = " + panelDetayDosya.Rows[rsay]["STOCKID"].ToString());
                            if (dsTemp.Rows.Count > 0)
                            {
                                VValidBarcodes = "'-1'";

                                for (I = 0; I < dsTemp.Rows.Count; I++)
                                {
                                    if (dsTemp.Rows[I]["BARCODE"].ToString() != "")
                                    {
                                        VValidBarcodes = "'" + dsTemp.Rows[I]["BARCODE"].ToString().Replace("'", "''") + "'";
                                    }
                                }
                                if (VValidBarcodes != "'-1'")
                                {
                                    // Tries the server barcode table first and then the stock
                                    // number. When neither matches, the local barcode row is
                                    // deleted, STOCKID is set to "0" and DESCRIPTION records the
                                    // missing barcode.
                                    dsTemp = GetDataTable_("SELECT STOCKID FROM STOCKBARCODES WHERE COMPANYID = " + Companyid + " AND BARCODE IN (" + VValidBarcodes + ")");
                                    if (dsTemp.Rows.Count == 0)
                                    {
                                        dsTemp = GetDataTable_("SELECT STOCKID FROM STOCK WHERE COMPANYID = " + Companyid + " AND STOCKNO IN (" + VValidBarcodes + ")"); //Koli Araması
                                    }
                                    if (dsTemp.Rows.Count > 0)
                                    {
                                        panelDetayDosya.Rows[rsay]["STOCKID"] = dsTemp.Rows[0]["STOCKID"].ToString();
                                    }
                                    else
                                    {
                                        CeLib.CeRunCommand(" DELETE STOCKBARCODES WHERE COMPANYID = " + Companyid + " AND STOCKID = " + panelDetayDosya.Rows[rsay]["STOCKID"].ToString() + " AND BARCODE =" + VValidBarcodes, null);
                                        panelDetayDosya.Rows[rsay]["STOCKID"] = "0";
                                        if (panelDetayDosya.Columns.IndexOf("DESCRIPTION") > -1)
                                            panelDetayDosya.Rows[rsay]["DESCRIPTION"] = VValidBarcodes + " : Barkod sistemde bulunamadı!";

                                        dsTemp = CeLib.CeGetDataTable("SELECT BARCODE FROM STOCKBARCODES WHERE COMPANYID = " + Companyid + " AND STOCKID = " + panelDetayDosya.Rows[rsay]["STOCKID"].ToString());
                                    }
                                }
                            }
                        }
                    }

                    // A barcode that already exists on the server ends the column loop at once, so
                    // neither this column nor any later column is added. The row is then skipped.
                    if (VDetayTableName == "STOCKBARCODES" && panelDetayDosya.Columns[i].ColumnName == "BARCODE")
                    {
                        dsTemp = GetDataTable_("SELECT BARCODE FROM STOCKBARCODES WHERE COMPANYID = " + Companyid + " AND BARCODE = '" + panelDetayDosya.Rows[rsay]["BARCODE"].ToString().Replace("'", "''") + "'");
                        if (dsTemp.Rows.Count > 0)
                        {
                            KoliArama = true;
                            break;
                        }
                    }

                    AddParams_(prms, panelDetayDosya.Columns[i].ColumnName, panelDetayDosya.Rows[rsay][panelDetayDosya.Columns[i].ColumnName]);
                    // DateTime values are added a second time, checked against the current year.
                    // With a current year Y, only years Y-4 through Y+4 are kept. Any other date
                    // is replaced by GetDateTime().
                    if (panelDetayDosya.Rows[rsay][panelDetayDosya.Columns[i].ColumnName].GetType().Name == "DateTime")
                    {
                        DateTime Dtime = StrToDateTime(panelDetayDosya.Rows[rsay][panelDetayDosya.Columns[i].ColumnName].ToString());
                        if (Dtime.Year > GetDate().Year - 5 & Dtime.Year < GetDate().Year + 5)
                        {
                            AddParams_(prms, panelDetayDosya.Columns[i].ColumnName, Dtime);
                        }
                        else
                        {
                            AddParams_(prms, panelDetayDosya.Columns[i].ColumnName, GetDateTime());
                        }

                    }
                }
            }

            // A duplicate barcode skips this row; the remaining detail rows are still
            // inserted.
            if (KoliArama) { continue; }

            // Links the detail row to the new server header by writing VRootId under the key
            // column.
            AddParams_(prms, Keyfield, VRootId);

            // An empty-result query reads only the server table's columns, to learn whether it has
            // ITEMNO. ITEMNO is the 1-based local row position and counts skipped rows too, so the
            // third row gets 3 even when the second row was skipped.
            dsTemp = GetDataTable_("SELECT * FROM " + VDetayTableName + " WHERE 0 = 1");

            if (dsTemp.Columns.IndexOf("ITEMNO") != -1)
                AddParams_(prms, "ITEMNO", (rsay + 1));
            InsertTable_(VDetayTableName, prms);

            // Invoice lines with a vehicle also get a serial-number movement built from the line
            // and its header.
            if (panelDetayDosya.Columns.Contains("VEHICLEID") && FieldToInt(panelDetayDosya.Rows[rsay]["VEHICLEID"]) > 0 && VDetayTableName == "INVOICEITEM")
            {
                ArrayList seriesParams = InsertSeriesTrans(panelDetayDosya.Rows[rsay], drBaslik, VRoot, VRootId);
                InsertTable_("STOCKSERIESTRANS", seriesParams);
            }

            // The roots listed here, root 0, lot and public-receipt tables, and the retail flag
            // create no stock movement. Among the rest, a transfer gets two movements (flag false,
            // then true), the four purchase/return/dispatch roots get one, and any other root gets
            // none.
            if (VRoot == RL.BankaGelenHavale_602 || VRoot == RL.MusteriSenetGiris_511 || VRoot == RL.MusteriCekGiris_503 || VRoot == RL.KrediKartiTahsilat_605 || VRoot == RL.NakitTahsilat_406 || VRoot == RL.KasaOdemeBanka_704 || VRoot == RL.StokSayim_325 || VRoot == 0 || VRoot == RL.StokKarti_301 || VDetayTableName == "STOCKLOTSTRANS" || VDetayTableName == "PUBLICRECEIPTITEM" || PerakendeSatisProcCalistir)
            {
            }
            else
            {
                if (VRoot == RL.StokTransfer_304)
                {
                    StokHareketOlustur(VRoot, VRootId, (rsay + 1), false);
                    StokHareketOlustur(VRoot, VRootId, (rsay + 1), true);
                }
                else if (VRoot == RL.SatinalmaFatura_201 || VRoot == RL.SatisIadeFat_104 || VRoot == RL.SatisIrsaliye_102 || VRoot == RL.SatinalmaIrs_202)
                {
                    StokHareketOlustur(VRoot, VRootId, (rsay + 1), false);
                }
            }
            // For sales dispatches and invoices, the REZERVE6 value is stored in the shared
            // BETransTable field before DeliveryOrderTransOlustur runs. That routine therefore
            // sees the value of the current row.
            if (VRoot == RL.SatisIrsaliye_102 || VRoot == RL.SatisFatura_101)
            {
                if (panelDetayDosya.Columns.IndexOf("REZERVE6") > -1)
                {
                    BETransTable = panelDetayDosya.Rows[rsay]["REZERVE6"].ToString();
                    DeliveryOrderTransOlustur(panelDetayDosya.Rows[rsay], VRoot, VRootId, BETransTable);
                }
            }
        }
    }

    private int getSTOCKMIXEDPACKAGEADD(int Rootid, int item, int stockid)
    {
        return 0;
    }

    /// <summary>
    /// Runs only for sales invoices with the YESNO_SATISTAOTOURETIM server parameter on. For each
    /// invoice line whose stock has package components, it books an exit per component and then one
    /// entry for the package stock.
    /// </summary>
    public void KarmaKoliEntegrasyon(int VRoot, int VRootId)
    {
        if (VRoot != RL.SatisFatura_101) return;
        if (!(GetServerParamValue("YESNO_SATISTAOTOURETIM"))) return;

        double sToplam;
        int StockId;

        DataTable dtiras = GetDataTable_("SELECT A.ACTID, A.TRANSDATE, A.RECEIPTNO, B.STOCKID, B.ITEMNO, A.DESCRIPTION, A.EMPLOYEEID, B.QUANTITY, B.PQUANTITY, B.TOTAL, B.STOCKNAME, B.DEPOTID FROM INVOICE A, VE_INVOICEITEM B  WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.RECEIPTID = " + VRootId);
        try
        {
            // One StockTrans object is reused for every movement. Fields not set again keep the
            // values from the previous movement, including the currency
            // fields on the package entry.
            StockTrans StkTransRec = new StockTrans();
            // prms is never cleared. The same four names are passed to AddParams_ again before
            // each MAX(ITEMNO) query.
            ArrayList prms = new ArrayList();

            for (int reccnt = 0; reccnt < dtiras.Rows.Count; reccnt++)
            {
                bool koliIcerikYaz = false;
                StockId = FieldToInt(dtiras.Rows[reccnt]["STOCKID"]);

                // Each row lists a component stock (STOCKIDOTHER) and how many of it one package
                // holds.
                DataTable dtkoliicerik = GetDataTable_("SELECT A.STOCKIDOTHER, A.QUANTITY, B.STOCKNAME, B.DEPOTID, B.QREM  FROM STOCKMIXEDPACKAGE A LEFT OUTER JOIN STOCK B ON A.COMPANYID = B.COMPANYID AND A.STOCKIDOTHER = B.STOCKID  WHERE A.COMPANYID = " + Companyid + " AND A.STOCKID = " + StockId);
                try
                {
                    sToplam = 0;

                    for (int reccnt2 = 0; reccnt2 < dtkoliicerik.Rows.Count; reccnt2++)
                    {
                        koliIcerikYaz = true;
                        DataRow stokrow = dtkoliicerik.Rows[reccnt2];

                        StkTransRec.StockId = StrToInt(stokrow["STOCKIDOTHER"].ToString());
                        StkTransRec.ActId = FieldToInt(dtiras.Rows[reccnt]["ACTID"]);
                        StkTransRec.TransDate = FieldToDateTime(dtiras.Rows[reccnt]["TRANSDATE"]);

                        AddParams_(prms, "COMPANYID", Companyid);
                        AddParams_(prms, "CPERIODID", Cperiodid);
                        AddParams_(prms, "STOCKID", StkTransRec.StockId);
                        AddParams_(prms, "TRANSDATE", StkTransRec.TransDate);

                        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID "
                                          + " AND CPERIODID = @CPERIODID "
                                          + " AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", prms);
                        // The movement number is one past the highest ITEMNO already recorded for
                        // this stock, period and date.
                        StkTransRec.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;

                        // The record is reused, so the amount fields are zeroed before this
                        // component's values are set.
                        StkTransRec.Debit = 0;
                        StkTransRec.Credit = 0;
                        StkTransRec.QEntry = 0;
                        StkTransRec.QExit = 0;
                        StkTransRec.Description = dtkoliicerik.Rows[reccnt2]["STOCKNAME"].ToString();
                        StkTransRec.EmployeeId = FieldToInt(dtiras.Rows[reccnt]["EMPLOYEEID"]);
                        StkTransRec.Root = VRoot;
                        StkTransRec.RootId = VRootId;
                        StkTransRec.RootReceiptNo = dtiras.Rows[reccnt]["RECEIPTNO"].ToString();
                        StkTransRec.RootReceiptItemNo = FieldToInt(dtiras.Rows[reccnt]["ITEMNO"]);
                        StkTransRec.DepotId = FieldToInt(dtiras.Rows[reccnt]["DEPOTID"]);
                        // Component exit = quantity per package × invoiced package quantity, so 3
                        // per package on a line of 4 gives 12.
                        StkTransRec.QExit = FieldToFloat(stokrow["QUANTITY"]) * FieldToFloat(dtiras.Rows[reccnt]["QUANTITY"]);
                        // ImalatMaliyetTipi picks the costing method. The value 3601 uses
                        // GetStokFifoPrice, and every other value uses the last purchase price for
                        // the line's depot.
                        switch (ImalatMaliyetTipi)
                        {
                            case 3601: StkTransRec.Price = GetStokFifoPrice(StkTransRec.StockId, 0, 0, StkTransRec.TransDate, GetDateTime());
                                break;
                            default: StkTransRec.Price = GetStokSonAlis(StkTransRec.StockId, StkTransRec.DepotId);
                                break;
                        }

                        // sToplam adds up the component cost of this invoice line. For example, 12
                        // × 2.5 plus 4 × 5 gives 50.
                        StkTransRec.Total = StkTransRec.Price * StkTransRec.QExit;
                        sToplam += StkTransRec.Total;

                        StkTransRec.CurrPrice = StkTransRec.Price;
                        StkTransRec.CurrCode = SystemDoviz;
                        StkTransRec.CurrExc = 1;
                        StkTransRec.CurrDate = GetDate();
                        StkTransRec.StockLotsId = 0;
                        StkTransRec.TransType = 3540;
                        StkTransRec.Credit = StkTransRec.QExit * StkTransRec.Price;
                        StkTransRec.CurrTotal = StkTransRec.Debit + StkTransRec.Credit;
                        AddStockTrans(StkTransRec);
                    }
                }
                finally
                {
                    dtkoliicerik?.Dispose();
                }

                // The package entry is written only when at least one component was booked. It
                // keeps the TransDate, ActId, depot and the other fields last set for a component.
                if (koliIcerikYaz)
                {
                    StkTransRec.StockId = StockId;

                    AddParams_(prms, "COMPANYID", Companyid);
                    AddParams_(prms, "CPERIODID", Cperiodid);
                    AddParams_(prms, "STOCKID", StkTransRec.StockId);
                    AddParams_(prms, "TRANSDATE", StkTransRec.TransDate);

                    dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID "
                                          + " AND CPERIODID = @CPERIODID "
                                          + " AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", prms);
                    StkTransRec.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
                    StkTransRec.Description = dtiras.Rows[reccnt]["STOCKNAME"].ToString();
                    StkTransRec.QEntry = FieldToFloat(dtiras.Rows[reccnt]["QUANTITY"]);
                    StkTransRec.QExit = 0;
                    // When the components cost nothing, the invoice line's TOTAL is used as the
                    // package value instead.
                    if (sToplam == 0) sToplam = FieldToFloat(dtiras.Rows[reccnt]["TOTAL"]);
                    StkTransRec.Total = sToplam;
                    // The entry's unit price spreads the component cost over the entered quantity,
                    // so 50 over 4 gives 12.5. Debit therefore equals sToplam whenever QEntry is
                    // positive.
                    if (StkTransRec.QEntry > 0)
                        StkTransRec.Price = sToplam / StkTransRec.QEntry;
                    else StkTransRec.Price = 0;
                    StkTransRec.TransType = 3546;
                    StkTransRec.CurrPrice = StkTransRec.Price;
                    StkTransRec.Credit = 0;
                    StkTransRec.Debit = StkTransRec.QEntry * StkTransRec.Price;
                    StkTransRec.CurrTotal = StkTransRec.Debit + StkTransRec.Credit;
                    AddStockTrans(StkTransRec);
                }
            }
        }
        finally
        {
            dtiras?.Dispose();
        }
    }

    /// <summary>
    /// Returns the PRICE of the newest entry movement (QENTRY &gt; 0, ROOT 201 or 301) for this
    /// stock and depot in the company, or 0 if there is none. Rows on the same TRANSDATE have no
    /// further order. NOLOCK lets the read include uncommitted rows.
    /// </summary>
    public double GetStokSonAlis(int StockId, int Depo)
    {
        DataTable dtiras = GetDataTable_("SELECT TOP 1 PRICE FROM STOCKTRANS WITH (NOLOCK) WHERE STOCKID=" + StockId.ToString() + "AND DEPOTID=" + Depo.ToString() + " AND COMPANYID=" + Companyid.ToString() + " AND ROOT IN(201,301)  AND QENTRY >0 ORDER BY TRANSDATE DESC");
        try
        {
            if (KayitVarmi(dtiras))
            {
                return FieldToFloat(dtiras.Rows[0]["PRICE"]);
            }
            return 0;
        }
        finally
        {
            dtiras?.Dispose();
        }
    }
}
