using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Web.Services.Protocols;
using System.Data.SqlServerCe;

public partial class lorvilioLib
{
    #region DispatchFunctions
    /// <summary>
    /// Returns true when the table has any untransferred records, and outputs their count and the
    /// sum of TOTAL; for ACTRECEIPT, cash-paid invoices are added to both.
    /// </summary>
    public bool AktarilmamisDataVarmi(string TabloAdi, ref int Adet, ref string toplam)
    {
        Adet = 0;
        toplam = "0";
        bool AktarimVarmi = false;
        // Rows stored with the negated company id are counted together with the rows matched by
        // CompanyWhere(); the OR is not bracketed, so it binds after everything CompanyWhere()
        // returns.
        DataTable datatable = CeGetDataTable("SELECT COUNT(*) AS SAYI,SUM(TOTAL) TOTAL FROM " + TabloAdi + " WHERE " + CompanyWhere() + " OR COMPANYID = -" + Companyid);
        try
        {
            // SAYI comes from COUNT(*), so a row is always present; with no matching records it is
            // 0 and Adet and toplam keep their defaults.
            if (StrToInt(datatable.Rows[0]["SAYI"].ToString()) > 0)
            {
                AktarimVarmi = true;
                Adet = StrToInt(datatable.Rows[0]["SAYI"].ToString());
                toplam = datatable.Rows[0]["TOTAL"].ToString();
            }
        }
        finally { datatable.Dispose(); }

        if (TabloAdi == "ACTRECEIPT")
        {
            // AND binds tighter than OR, so the PAYMENTTYPE and CASHID filters apply only to the
            // CompanyWhere() branch; rows with the negated company id are counted whatever their
            // payment type.
            DataTable datatable1 = CeGetDataTable("SELECT COUNT(*) AS SAYI,SUM(TOTAL) TOTAL FROM  INVOICE WHERE " + CompanyWhere() + " AND PAYMENTTYPE=5001 AND CASHID>0 OR COMPANYID = -" + Companyid);
            try
            {
                if (StrToInt(datatable1.Rows[0]["SAYI"].ToString()) > 0)
                {
                    AktarimVarmi = true;
                    Adet = Adet + StrToInt(datatable1.Rows[0]["SAYI"].ToString());
                    // The running total goes through StrToFloat and back to a string, so the
                    // caller receives the sum of both tables as text, for example "120.5" plus
                    // "30" gives "150.5".
                    toplam = (StrToFloat(toplam) + StrToFloat(datatable1.Rows[0]["TOTAL"].ToString())).ToString();
                }
            }
            finally { datatable1.Dispose(); }

        }
        return AktarimVarmi;
    }

    public bool IsNumberField(DataColumn dc)
    {
        // Matches on the CLR type name; "short", "int" and "float" are compared as well, alongside
        // the framework names Int16, Int32, Int64, Double and Decimal.
        return (dc.DataType.Name == "Int32" || dc.DataType.Name == "Int16" || dc.DataType.Name == "short" ||
                dc.DataType.Name == "int" || dc.DataType.Name == "Int64" || dc.DataType.Name == "float" ||
                dc.DataType.Name == "Double" || dc.DataType.Name == "Decimal");
    }

    public void KarsilikliAlanYaz(DataRow Source, DataRow Dest)
    {
        int i;
        int j = 0;
        // Numeric destination columns start at 0 and String columns at an empty string, so a
        // column missing from the source row is never left null.
        for (j = 0; j < Dest.Table.Columns.Count; j++)
        {
            string fld = Dest.Table.Columns[j].ColumnName;
            if (Dest.Table.Columns[j].DataType.Name == "Int32")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "Int16")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "short")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "int")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "Int64")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "float")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "Double")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "Decimal")
                Dest[fld] = 0;
            if (Dest.Table.Columns[j].DataType.Name == "String")
                Dest[fld] = ""; ;
        }
        // Copies every source column whose name also exists in the destination, after the defaults
        // above are set; both loops cover every column of either table.
        for (i = 0; i < Source.Table.Columns.Count; i++)
        {
            string fieldName = Source.Table.Columns[i].ColumnName;
            for (j = 0; j < Dest.Table.Columns.Count; j++)
            {
                if (Dest.Table.Columns[j].ColumnName == fieldName)
                {
                    Dest[fieldName] = Source[fieldName];
                }
            }
        }
    }
    public bool CeAlanVarmi(string TableName, string FieldName)
    {
        return CeLib.CeAlanVarmi(TableName, FieldName);
    }
    #endregion paket Dispatch
    /// <summary>
    /// Creates one PPACKAGE header and one PPACKAGEITEM per input row, all keyed to a single new
    /// PPACKAGEID. ACTID is read only from the first row, so every row is expected to belong to the
    /// same account. Returns the new id, or 0 on any exception after logging it.
    /// </summary>
    public int PaketOlustur(DataTable dspaketDetay, ref string paketNo, int VRoot, int cDepotID, int gDepotID, int receiptTypeID, bool doPaketStokhareket)
    {
        try
        {
            System.Collections.ArrayList oParams = new System.Collections.ArrayList();

            AddParams_(oParams, "COMPANYID", Companyid);
            AddParams_(oParams, "CPERIODID", Cperiodid);
            AddParams_(oParams, "ACTID", dspaketDetay.Rows[0]["ACTID"]);


            int TableId = GetTableMaxValue_("PPACKAGE", "PPACKAGEID");
            AddParams_(oParams, "PPACKAGEID", TableId);


            // The receipt number is requested with the root value as its first argument, as
            // PaketSevkiyatOlustur does.
            string receiptNo = GetLastEvrakFisNo_(VRoot, receiptTypeID);
            AddParams_(oParams, "PPACKAGENO", receiptNo);


            AddParams_(oParams, "TRANSDATE", GetDate());

            AddParams_(oParams, "INSERTDATE", System.DateTime.Now);
            AddParams_(oParams, "STATUS", (int)KargoPaketSatatusEnum.YaratıldıYarlanmadı);
            AddParams_(oParams, "DEPOTIDEXIT", cDepotID);
            AddParams_(oParams, "DEPOTIDENTRY", gDepotID);
            InsertTable_("PPACKAGE", oParams);

            Int32 itemNo = 1;
            foreach (DataRow Row in dspaketDetay.Rows)
            {


                oParams.Clear();

                AddParams_(oParams, "COMPANYID", Companyid);
                AddParams_(oParams, "CPERIODID", Cperiodid);
                AddParams_(oParams, "PPACKAGEID", TableId);
                AddParams_(oParams, "ITEMNO", itemNo);

                AddParams_(oParams, "STOCKID", Row["STOCKID"]);
                AddParams_(oParams, "QUANTITY", Row["QUANTITY"]);
                AddParams_(oParams, "ORDERSID", Row["SIPID"]);
                AddParams_(oParams, "ORDERSITEMNO", Row["ITEMNO"]);
                AddParams_(oParams, "INSERTDATE", System.DateTime.Now);
                AddParams_(oParams, "STATUS", (int)KargoPaketSatatusEnum.YaratıldıYarlanmadı);
                AddParams_(oParams, "STOCKLOTSID", Row["STOCKLOTSID"]);
                AddParams_(oParams, "PJOBENTRYID", Row["PJOBENTRYID"]);
                if (Row.Table.Columns["PPACKAGEIDSOURCE"] != null)
                {
                    AddParams_(oParams, "PPACKAGEIDSOURCE", Row["PPACKAGEIDSOURCE"]);
                }
                AddParams_(oParams, "STOCKSERIESID", Row["STOCKSERIESID"]);
                InsertTable_("PPACKAGEITEM", oParams);


                if (doPaketStokhareket)
                {
                    // A depot id of -1 skips that side: cDepotID posts an exit, gDepotID posts an
                    // entry, and setting both moves the quantity between the two depots.
                    if (cDepotID != -1)
                    {
                        // In the catch below, lines that were already inserted are not removed
                        // here; the method only logs the error and returns 0.
                        PaketStokHareketOlustur(Row, VRoot, TableId, receiptNo, itemNo, StrToInt(dspaketDetay.Rows[0]["ACTID"].ToString()), cDepotID, (int)StokHareketTurEnum.Paketleme, false);
                    }
                    if (gDepotID != -1)
                    {
                        PaketStokHareketOlustur(Row, VRoot, TableId, receiptNo, itemNo, StrToInt(dspaketDetay.Rows[0]["ACTID"].ToString()), gDepotID, (int)StokHareketTurEnum.Paketleme, true);
                    }
                }
                // itemNo is incremented after the stock movements are posted, so each movement
                // records the ITEMNO of its package line.
                itemNo++;


            }
            paketNo = receiptNo;
            return TableId;
        }
        catch (Exception ex)
        {
            WriteLog("PaketOlustur" + ex.Message, ex);
            return 0;
        }
    }
    /// <summary>
    /// Posts one stock movement for a package or shipment line. Giris selects entry (QEntry) or
    /// exit (QExit), and the other quantity is set to zero.
    /// </summary>
    public bool PaketStokHareketOlustur(DataRow dRow, int VRoot, int VRootId, string VRootReceiptNo, int VRootItemNo, int actID, int depotID, int ttype, bool Giris)
    {
        //Hareket Objesi oluşturalım
        StockTrans oStockTrans = new StockTrans();
        oStockTrans.ActId = actID;
        oStockTrans.DepotId = depotID;
        if (Giris)
        {
            oStockTrans.QEntry = StrToFloat(dRow["QUANTITY"].ToString());
            oStockTrans.QExit = 0;
        }
        else
        {
            oStockTrans.QExit = StrToFloat(dRow["QUANTITY"].ToString());
            oStockTrans.QEntry = 0;
        }
        oStockTrans.Root = VRoot;
        oStockTrans.RootId = VRootId;
        oStockTrans.RootReceiptNo = VRootReceiptNo;
        oStockTrans.RootReceiptItemNo = VRootItemNo;
        oStockTrans.StockId = StrToInt(dRow["STOCKID"].ToString());
        if (dRow.Table.Columns["STOCKLOTSID"] != null)
        {
            oStockTrans.StockLotsId = StrToInt(dRow["STOCKLOTSID"].ToString());
        }
        else
        {
            // Without a STOCKLOTSID column the lot id is taken from INSERTUSERID;
            // PaketSevkiyatOlustur stores STOCKLOTSID in that column on PDELIVERYITEM rows.
            oStockTrans.StockLotsId = StrToInt(dRow["INSERTUSERID"].ToString());
        }

        oStockTrans.TransDate = GetDate();



        oStockTrans.TransType = ttype;
        if (ttype == (int)StokHareketTurEnum.Paketleme)
        {
            oStockTrans.Description = "paketleme no " + VRootReceiptNo;
        }
        else if (ttype == (int)StokHareketTurEnum.Sevkiyat)
        {
            // For a Sevkiyat movement with a root other than 101 or 102, Description is left
            // unset.
            if (VRoot == RL.SatisIrsaliye_102)
            {
                oStockTrans.Description = "irsaliye no " + VRootReceiptNo;
            }
            else if (VRoot == RL.SatisFatura_101)
            {
                oStockTrans.Description = "fatura no " + VRootReceiptNo;
            }
        }
        else
        {
            oStockTrans.Description = VRootReceiptNo;
        }

        oStockTrans.CurrCode = SystemDoviz;
        oStockTrans.CurrDate = GetDate();


        ArrayList oParams = new ArrayList();
        AddParams_(oParams, "STOCKID", dRow["STOCKID"]);
        AddParams_(oParams, "TRANSDATE", oStockTrans.TransDate);
        // ITEMNO is numbered per stock and transaction date: with an existing maximum of 3 the new
        // movement gets 4, and with none, MAX returns null, which StrToInt is expected to turn
        // into 0, giving 1.
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE " + CompPeriodWhere() + " AND STOCKID = @STOCKID " +
                                        " AND TRANSDATE = @TRANSDATE", oParams);

        oStockTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;


        AddStockTrans(oStockTrans);
        return true;
    }
    public bool PaketStokLotsHareketOlusturur(DataRow dRow, int VRoot, int VRootId, string VRootReceiptNo, int VRootItemNo, int depotID, int entryexit)
    {
        StockLotTrans oStockLotsTrans = new StockLotTrans();
        oStockLotsTrans.DepotId = depotID;
        oStockLotsTrans.Quantity = StrToFloat(dRow["QUANTITY"].ToString());
        oStockLotsTrans.Quantity2 = StrToFloat(dRow["QUANTITY2"].ToString());
        oStockLotsTrans.Quantity3 = StrToFloat(dRow["QUANTITY3"].ToString());
        oStockLotsTrans.entryexit = entryexit;
        oStockLotsTrans.Root = VRoot;
        oStockLotsTrans.RootId = VRootId;
        oStockLotsTrans.RootReceiptNo = VRootReceiptNo;
        oStockLotsTrans.RootReceiptItemNo = VRootItemNo;
        // This uses the same lot-id fallback as PaketStokHareketOlustur.
        if (dRow.Table.Columns["STOCKLOTSID"] != null)
        {
            oStockLotsTrans.StockLotsId = StrToInt(dRow["STOCKLOTSID"].ToString());
        }
        else
        {
            oStockLotsTrans.StockLotsId = StrToInt(dRow["INSERTUSERID"].ToString());
        }
        oStockLotsTrans.TransDate = GetDate();
        AddStockLotTrans(oStockLotsTrans);
        return true;
    }
    /// <summary>
    /// A package's lines, as PaketSevkiyatOlustur writes a shipment line from each of them.
    /// </summary>
    public DataTable PaketSevkiyatSatirlari(object PPackageId)
    {
        ArrayList oParams = new ArrayList();
        AddParams_(oParams, "COMPANYID", Companyid);
        AddParams_(oParams, "CPERIODID", Cperiodid);
        AddParams_(oParams, "PPACKAGEID", PPackageId);
        return GetDataTableForParams_("SELECT STOCKID,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID FROM VE_PPACKAGEITEM WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND PPACKAGEID=@PPACKAGEID", oParams);
    }
    /// <summary>
    /// For each given package line, deletes the lowest-numbered line of the shipment with the same
    /// stock, quantity, order, order line and lot, so the other packages' lines stay, even
    /// identical ones.
    /// </summary>
    public void PaketSevkiyatSatirlariniSil(DataTable dsPackItems, object PDeliveryId)
    {
        ArrayList oDelParams = new ArrayList();
        AddParams_(oDelParams, "COMPANYID", Companyid);
        AddParams_(oDelParams, "CPERIODID", Cperiodid);
        AddParams_(oDelParams, "PDELIVERYID", PDeliveryId);
        foreach (DataRow drItem in dsPackItems.Rows)
        {
            AddParams_(oDelParams, "STOCKID", drItem["STOCKID"]);
            AddParams_(oDelParams, "QUANTITY", drItem["QUANTITY"]);
            AddParams_(oDelParams, "GLBALERTID", drItem["ORDERSID"]);
            AddParams_(oDelParams, "EDITUSERID", drItem["ORDERSITEMNO"]);
            AddParams_(oDelParams, "INSERTUSERID", drItem["STOCKLOTSID"]);
            RunCommand_("DELETE PDELIVERYITEM WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND PDELIVERYID=@PDELIVERYID AND ITEMNO=" +
                        "(SELECT MIN(ITEMNO) FROM PDELIVERYITEM WHERE COMPANYID=@COMPANYID AND CPERIODID=@CPERIODID AND PDELIVERYID=@PDELIVERYID" +
                        " AND ISNULL(STOCKID,0)=ISNULL(@STOCKID,0) AND ISNULL(QUANTITY,0)=ISNULL(@QUANTITY,0) AND ISNULL(GLBALERTID,0)=ISNULL(@GLBALERTID,0)" +
                        " AND ISNULL(EDITUSERID,0)=ISNULL(@EDITUSERID,0) AND ISNULL(INSERTUSERID,0)=ISNULL(@INSERTUSERID,0))", oDelParams);
        }
    }
    /// <summary>
    /// Rebuilds the shipment for the given packages. Any earlier shipment links of these packages
    /// are removed first, then one PDELIVERY with a PDELIVERYPACK per package and a PDELIVERYITEM
    /// per package line is written, and each package is marked SevkiyatAlindı. Returns the new
    /// shipment id, or 0 on failure.
    /// </summary>
    public int PaketSevkiyatOlustur(DataTable dspaketList, int DepotID, string DepotNo, int nACTID, int SEVKDURUM)
    {
        try
        {
            foreach (DataRow dr in dspaketList.Rows)
            {
                DataTable dspackList = GetDataTable_("SELECT * FROM VE_PDELIVERYPACK WHERE " +
                                            "COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND PPACKAGEID=" + dr["PPACKAGEID"].ToString());
                if (dspackList != null && dspackList.Rows.Count > 0)
                {
                    // Only this package's item lines leave the earlier shipment, before its link is
                    // dropped; the lines of other packages still in it stay.
                    PaketSevkiyatSatirlariniSil(PaketSevkiyatSatirlari(dr["PPACKAGEID"]), dspackList.Rows[0]["PDELIVERYID"]);
                    RunCommand_("DELETE PDELIVERYPACK WHERE " +
                                            "COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " AND PPACKAGEID=" + dr["PPACKAGEID"].ToString(), null);
                    // The earlier shipment header is deleted only once no package links remain, so
                    // a shipment shared with other packages survives.
                    RunCommand_("DECLARE @ITEMCOUNT INT " +
                                    " SELECT @ITEMCOUNT = COUNT(*) FROM PDELIVERYPACK WHERE PDELIVERYID=" + dspackList.Rows[0]["PDELIVERYID"].ToString() +
                                    " AND COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " IF @ITEMCOUNT=0 " +
                                    " BEGIN DELETE PDELIVERY WHERE PDELIVERYID=" + dspackList.Rows[0]["PDELIVERYID"].ToString() +
                                    " AND COMPANYID=" + Companyid + " AND CPERIODID=" + Cperiodid + " END", null);

                }
            }


            Int32 iDOCUMENTTYPEID = 0;
            DataTable dtSIPDocTypeList = GetDataTable_("SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE ROOT=338 " +
                                    " AND DEFAULTDOCUMENTTYPE=1 AND COMPANYID=" + Companyid);
            try
            {
                // If no default document type exists for root 338, 0 is passed to the
                // receipt-number lookup.
                if (dtSIPDocTypeList.Rows.Count > 0)
                {
                    iDOCUMENTTYPEID = StrToInt(dtSIPDocTypeList.Rows[0]["DOCUMENTTYPEID"].ToString());
                }
            }
            finally { dtSIPDocTypeList.Dispose(); }


            ArrayList oParams = new ArrayList();

            AddParams_(oParams, "COMPANYID", Companyid);
            AddParams_(oParams, "CPERIODID", Cperiodid);
            AddParams_(oParams, "ACTID", nACTID);

            int TableId = GetTableMaxValue_("PDELIVERY", "PDELIVERYID");

            AddParams_(oParams, "PDELIVERYID", TableId);

            string receiptNo = GetLastEvrakFisNo_((int)KargoPaketRoot.SevkiyatKargo, iDOCUMENTTYPEID);

            AddParams_(oParams, "PDELIVERYNO", receiptNo);
            AddParams_(oParams, "TRANSDATE", GetDate());

            AddParams_(oParams, "INSERTDATE", System.DateTime.Now);
            AddParams_(oParams, "DELIVERYSTATUS", SEVKDURUM);
            AddParams_(oParams, "DEPOTIDEXIT", DepotID);
            InsertTable_("PDELIVERY", oParams);

            // itemNo runs across all packages, so shipment lines are numbered 1..n over the whole
            // shipment rather than per package.
            int itemNo = 1;
            foreach (DataRow Row in dspaketList.Rows)
            {

                oParams.Clear();

                AddParams_(oParams, "COMPANYID", Companyid);
                AddParams_(oParams, "CPERIODID", Cperiodid);
                AddParams_(oParams, "PDELIVERYID", TableId);

                AddParams_(oParams, "PPACKAGEID", Row["PPACKAGEID"]);
                AddParams_(oParams, "STOCKREF", 0);

                AddParams_(oParams, "INSERTDATE", System.DateTime.Now);
                InsertTable_("PDELIVERYPACK", oParams);

                DataTable dsPackDetay = GetDataTable_("SELECT ITEMNO,STOCKID,STOCKNO,QUANTITY,ORDERSID,ORDERSITEMNO,STOCKLOTSID FROM VE_PPACKAGEITEM WHERE " + CompPeriodWhere() + " "
                                 + "AND PPACKAGEID=" + Row["PPACKAGEID"].ToString());

                if (dsPackDetay.Rows.Count > 0)
                {
                    for (int i = 0; i < dsPackDetay.Rows.Count; i++)
                    {
                        // When the external balance check is on, the quantity already prepared for
                        // shipment is subtracted from the external stock figure; a negative
                        // remainder, or a failed query, rolls back and aborts with 0.
                        if (isLogoBakiye == "1")
                        {
                            double vKalan = 0;
                            if (!GetLogoBakiye(dsPackDetay.Rows[i]["STOCKNO"].ToString(), DepotNo, ref vKalan))
                            {
                                RollBackTransaction();
                                MsgUyar("LOGO Sorgulamasında hata oluştu!\nLogo bağlantı Bilgilerinizi Kontrol Ediniz");
                                return 0;
                            }
                            vKalan -= GetSevkiyatHazirMiktar(dsPackDetay.Rows[i]["STOCKID"].ToString(), DepotID.ToString());
                            if (vKalan < 0)
                            {
                                RollBackTransaction();
                                MsgUyar(dsPackDetay.Rows[i]["STOCKNO"].ToString() + "\nnolu stoğun\n" + DepotNo + "\n nolu Depo da \nLOGO da bakiye miktarı bulunamadı.");
                                return 0;
                            }
                        }

                        oParams.Clear();

                        AddParams_(oParams, "COMPANYID", Companyid);
                        AddParams_(oParams, "CPERIODID", Cperiodid);
                        AddParams_(oParams, "PDELIVERYID", TableId);
                        AddParams_(oParams, "ITEMNO", itemNo);
                        AddParams_(oParams, "STOCKID", dsPackDetay.Rows[i]["STOCKID"]);
                        AddParams_(oParams, "QUANTITY", dsPackDetay.Rows[i]["QUANTITY"]);
                        AddParams_(oParams, "INSERTDATE", System.DateTime.Now);
                        // The order id, order line number and lot id are stored in the GLBALERTID,
                        // EDITUSERID and INSERTUSERID columns of PDELIVERYITEM.
                        AddParams_(oParams, "GLBALERTID", dsPackDetay.Rows[i]["ORDERSID"]);
                        AddParams_(oParams, "EDITUSERID", dsPackDetay.Rows[i]["ORDERSITEMNO"]);
                        AddParams_(oParams, "INSERTUSERID", dsPackDetay.Rows[i]["STOCKLOTSID"]);

                        InsertTable_("PDELIVERYITEM", oParams);

                        itemNo++;
                    }
                }
                RunCommand_("UPDATE PPACKAGE SET STATUS=" + (int)KargoPaketSatatusEnum.SevkiyatAlindı + " WHERE " + CompPeriodWhere() + " AND PPACKAGEID=" + Row["PPACKAGEID"].ToString(), null);
            }
            return TableId;
        }
        catch (Exception ex)
        {
            WriteLog("PaketSevkiyatOlustur" + ex.Message, ex);
            return 0;
        }
    }

    /// <summary>
    /// Reads the parameter through GetDataTable_ and treats only the value "921" as true; a missing
    /// parameter gives false.
    /// </summary>
    public bool GetServerParamValue_(string VParamName)
    {
        DataTable tempDT = GetDataTable_("SELECT PARAMVALUE " +
                                    " FROM UPSYSPARAM WHERE " + CompPeriodWhere() + " " +
                                    " AND PARAMNAME = '" + (VParamName ?? "").Replace("'", "''") + "'");
        try
        {
            if (KayitVarmi(tempDT))
            {
                return (tempDT.Rows[0]["PARAMVALUE"].ToString() == "921");
            }
        }
        finally { tempDT.Dispose(); }
        return false;
    }
    /// <summary>
    /// This variant reads the local database through CeGetDataTable, and here only the value "20"
    /// counts as true.
    /// </summary>
    public bool GetServerParamValue(string VParamName)
    {
        DataTable tempDT = CeGetDataTable("SELECT PARAMVALUE " +
                                    " FROM UPSYSPARAM WHERE " + CompPeriodWhere() + " " +
                                    " AND PARAMNAME = '" + (VParamName ?? "").Replace("'", "''") + "'");
        try
        {
            if (KayitVarmi(tempDT))
            {
                return (tempDT.Rows[0]["PARAMVALUE"].ToString() == "20");
            }
        }
        finally { tempDT.Dispose(); }
        return false;
    }
}
