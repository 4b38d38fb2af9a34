using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

public partial class lorvilioLib
{
    public void ProgresBarStep(string VCaption)
    {
        FRMProgress.Text = VCaption;
        // A caption containing the success message flashes lime for one second before returning to
        // yellow; the sleep blocks the UI thread.
        if (VCaption.IndexOf(msg.msg_Islembasarili) > -1)
        {
            FRMProgress.lblKayitBilgisi.Visible = false;
            FRMProgress.ForeColor = Color.Lime;
            FRMProgress.Refresh();
            Thread.Sleep(1000);
            FRMProgress.ForeColor = Color.Yellow;
        }
        else
        {
            FRMProgress.Refresh();
        }
        // DoEvents lets the progress form repaint during long posting runs on the UI thread.
        Application.DoEvents();
    }

    public void ProgresBarStepRecord(string VKayitBilgisi)
    {
        FRMProgress.lblKayitBilgisi.Text = VKayitBilgisi;
        FRMProgress.Refresh();
        Application.DoEvents();
    }

    /// <summary>
    /// KayitSayisi is not used, and this overload skips Refresh, so the label updates only when
    /// DoEvents processes the paint.
    /// </summary>
    public void ProgresBarStepRecord(string VKayitBilgisi, int KayitSayisi)
    {
        FRMProgress.lblKayitBilgisi.Text = VKayitBilgisi;
        Application.DoEvents();
    }

    /// <summary>
    /// Column names are compared case-sensitively and exactly; an empty table gives false.
    /// </summary>
    public bool TableAlanAra(DataTable TData, string fieldName)
    {
        bool TableAlanAra = false;
        for (int i = 0; i < TData.Columns.Count; i++)
        {
            TableAlanAra = TData.Columns[i].ColumnName == fieldName;
            if (TableAlanAra)
            {
                break;
            }
        }
        return TableAlanAra;
    }

    public void CekHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        if (!Online)
        {
            return;
        }
        dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        // Rows[0] throws if the receipt or its first item row is missing; only the first item
        // row's cheque or note is recorded.
        DataRow drTablo = dsTemp.Rows[0];
        DataTable dtItem = GetDataTable_("SELECT * FROM " + VTableName + "ITEM WHERE " + CompanyWhere() + " AND RECEIPTID = " + VRootId);
        DataRow drData = dtItem.Rows[0];
        CSTrans myCSTrans = new CSTrans();
        myCSTrans.CashId = StrToInt(drTablo["CASHID"].ToString());
        myCSTrans.TransDate = StrToDateTime(drTablo["TRANSDATE"].ToString());
        myCSTrans.ActId = StrToInt(drTablo["ACTID"].ToString());
        myCSTrans.CSId = StrToInt(drData["CSID"].ToString());
        myCSTrans.ItemNo = 1;
        ArrayList myParams = new ArrayList();
        AddParams_(myParams, "COMPANYID", Companyid);
        AddParams_(myParams, "CPERIODID", Cperiodid);
        AddParams_(myParams, "CSID", myCSTrans.CSId);
        AddParams_(myParams, "TRANSDATE", myCSTrans.TransDate);
        // Unlike the other item-number queries, this one does not filter on CPERIODID, so
        // numbering runs across periods for the same card and date.
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM CSTRANS WHERE COMPANYID = @COMPANYID  AND CSID = @CSID AND TRANSDATE = @TRANSDATE", myParams);
        // The next item number is one past the largest for this card and date; with no earlier
        // rows MAX gives NULL, which StrToInt is relied on to read as zero, so the first entry is
        // 1. Two posts reading the same maximum get the same number.
        myCSTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
        myCSTrans.Root = VRoot;
        myCSTrans.RootId = VRootId;
        myCSTrans.Total = StrToFloat(drTablo["TOTAL"].ToString());
        myCSTrans.CurrTotal = StrToFloat(drTablo["CURRTOTAL"].ToString());
        myCSTrans.RootReceiptNo = drTablo["RECEIPTNO"].ToString();
        myCSTrans.RootReceiptItemNo = 1;
        myCSTrans.CurrCode = drTablo["CURRCODE"].ToString();
        myCSTrans.CurrCodeTrans = myCSTrans.CurrCode;
        myCSTrans.CurrDate = StrToDateTime(drTablo["CURRDATE"].ToString());
        myCSTrans.CurrExc = StrToFloat(drTablo["CURREXC"].ToString());
        myCSTrans.LastPos = 1500;
        AddCSTrans(myCSTrans);
        CS myCS = new CS();
        myCS.CashId = myCSTrans.CashId;
        myCS.ActId = myCSTrans.ActId;
        myCS.CSId = myCSTrans.CSId;
        myCS.CSNo = drData["CSNO"].ToString();
        myCS.BankCheckno = drData["BANKCHEQUENO"].ToString();
        myCS.BankName = drData["BANKNAME"].ToString();
        myCS.CurrCode = myCSTrans.CurrCode;
        myCS.CurrCodeTrans = myCSTrans.CurrCodeTrans;
        myCS.CurrDate = myCSTrans.CurrDate;
        myCS.CurrExc = myCSTrans.CurrExc;
        myCS.CurrTotal = myCSTrans.CurrTotal;
        myCS.Total = myCSTrans.Total;
        myCS.DueDate = StrToDateTime(drData["DUEDATE"].ToString());
        myCS.DueDay = StrToInt(drData["DUEDAY"].ToString());
        myCS.DueopsDate = StrToDateTime(drData["DUEDATE"].ToString());
        myCS.LastPos = myCSTrans.LastPos;
        myCS.Revrisk = 1900;
        myCS.Root = VRoot;
        myCS.RootId = VRootId;
        myCS.RootReceiptNo = myCSTrans.RootReceiptNo;
        myCS.RootReceiptItemNo = myCSTrans.RootReceiptItemNo;
        myCS.TransDate = myCSTrans.TransDate;
        // Cstype stays at its default for any root other than 503 or 511.
        if (VRoot == RL.MusteriCekGiris_503)
        {
            myCS.Cstype = 502;
        }
        else if (VRoot == RL.MusteriSenetGiris_511)
        {
            myCS.Cstype = 510;
        }
        AddCS(myCS);
    }

    public void BankaHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        DataRow drTablo = dsTemp.Rows[0];
        double Total;
        Total = FieldToFloat(drTablo["TOTAL"]);
        // When the table has a BANKTOTAL column, it replaces TOTAL as the bank amount.
        if (dsTemp.Columns.IndexOf("BANKTOTAL") > -1)
        {
            Total = FieldToFloat(drTablo["BANKTOTAL"]);
        }
        BankaHareketOlustur(drTablo, VRoot, Total);
    }

    public void BankaHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        if (!Online)
        {
            return;
        }
        if (Total == 0.0)
        {
            return;
        }
        // Status 4 receipts post no bank entry; the account routine also skips status 5.
        if (dr["STATUS"].ToString() == "4")
        {
            return;
        }
        BankTrans myBankTrans = new BankTrans();
        if (!SetTransTypeDebitCredit(VRoot, "BANK", ref myBankTrans.TransType, ref myBankTrans.Debit, ref myBankTrans.Credit, Total))
        {
            return;
        }
        myBankTrans.BankId = FieldToInt(dr["BANKID"]);
        myBankTrans.TransDate = StrToDateTime(dr["TRANSDATE"].ToString());
        myBankTrans.ActId = FieldToInt(dr["ACTID"]);
        ArrayList myParams = new ArrayList();
        AddParams_(myParams, "COMPANYID", Companyid);
        AddParams_(myParams, "CPERIODID", Cperiodid);
        AddParams_(myParams, "BANKID", myBankTrans.BankId);
        AddParams_(myParams, "TRANSDATE", myBankTrans.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM BANKTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND BANKID = @BANKID AND TRANSDATE = @TRANSDATE", myParams);
        myBankTrans.ItemNo = FieldToInt(dsTemp.Rows[0]["ITEMNO"]) + 1;
        myBankTrans.Root = VRoot;
        myBankTrans.RootId = FieldToInt(dr["RECEIPTID"]);
        myBankTrans.RootReceiptNo = dr["RECEIPTNO"].ToString();
        myBankTrans.RootReceiptItemNo = 1;
        myBankTrans.Description = dr["DESCRIPTION"].ToString();
        myBankTrans.CurrCode = dr["CURRCODE"].ToString();
        myBankTrans.CurrCodeTrans = myBankTrans.CurrCode;
        myBankTrans.CurrDate = StrToDateTime(dr["CURRDATE"].ToString());
        myBankTrans.CurrExc = StrToFloat(dr["CURREXC"].ToString());
        myBankTrans.CurrDebit = myBankTrans.Debit;
        myBankTrans.CurrCredit = myBankTrans.Credit;
        AddBankTrans(myBankTrans);
    }

    public void KasaHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        if (!Online)
        {
            return;
        }
        double Total = 0.0;
        dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        DataRow drData = dsTemp.Rows[0];
        if (drData["STATUS"].ToString() == "4")
        {
            return;
        }
        Total = FieldToFloat(drData["TOTAL"]);
        // When a cash split exists, the cash box gets the net cash: CASHTOTAL 100 with
        // CASHRETURNTOTAL 20 posts 80.
        if (dsTemp.Columns.IndexOf("CASHTOTAL") > -1)
        {
            Total = FieldToFloat(drData["CASHTOTAL"]) - FieldToFloat(drData["CASHRETURNTOTAL"]);
        }
        CashTrans myCashTrans = new CashTrans();
        if (!SetTransTypeDebitCredit(VRoot, "CASH", ref myCashTrans.TransType, ref myCashTrans.Debit, ref myCashTrans.Credit, Total))
        {
            return;
        }
        myCashTrans.CashId = StrToInt(drData["CASHID"].ToString());
        myCashTrans.TransDate = StrToDateTime(drData["TRANSDATE"].ToString());
        myCashTrans.ActId = StrToInt(drData["ACTID"].ToString());
        ArrayList myParams = new ArrayList();
        AddParams_(myParams, "COMPANYID", Companyid);
        AddParams_(myParams, "CPERIODID", Cperiodid);
        AddParams_(myParams, "CASHID", myCashTrans.CashId);
        AddParams_(myParams, "TRANSDATE", myCashTrans.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM CASHTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND CASHID = @CASHID AND TRANSDATE = @TRANSDATE", myParams);
        myCashTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
        myCashTrans.Root = VRoot;
        myCashTrans.RootId = VRootId;
        myCashTrans.RootReceiptNo = drData["RECEIPTNO"].ToString();
        myCashTrans.RootReceiptItemNo = 1;
        myCashTrans.Description = drData["DESCRIPTION"].ToString();
        myCashTrans.CurrCode = drData["CURRCODE"].ToString();
        myCashTrans.CurrCodeTrans = myCashTrans.CurrCode;
        myCashTrans.CurrDate = StrToDateTime(drData["CURRDATE"].ToString());
        myCashTrans.CurrExc = StrToFloat(drData["CURREXC"].ToString());
        myCashTrans.CurrDebit = myCashTrans.Debit;
        myCashTrans.CurrCredit = myCashTrans.Credit;
        AddCashTrans(myCashTrans);
    }

    public void GiderHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        if (!Online)
        {
            return;
        }
        double Total = 0.0;
        dsTemp = GetDataTable_("SELECT A.*, B.EXPREVID FROM " + VTableName + " A, " + VTableName + "ITEM B " + " WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID " + " AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + VRoot + " AND A.RECEIPTID = " + VRootId);
        // One expense entry per item row, each on its own EXPREVID card; a status 4 row or a
        // rejected type stops the whole loop, not just that row.
        for (int i = 0; i < dsTemp.Rows.Count; i++)
        {
            DataRow drData = dsTemp.Rows[i];
            if (drData["STATUS"].ToString() == "4")
            {
                return;
            }
            Total = FieldToFloat(drData["TOTAL"]);
            ExprevTrans myExprevTrans = new ExprevTrans();
            if (!SetTransTypeDebitCredit(VRoot, "EXPREV", ref myExprevTrans.TransType, ref myExprevTrans.Debit, ref myExprevTrans.Credit, Total))
            {
                return;
            }
            myExprevTrans.ExprevId = StrToInt(drData["EXPREVID"].ToString());
            myExprevTrans.TransDate = StrToDateTime(drData["TRANSDATE"].ToString());
            myExprevTrans.ActId = StrToInt(drData["ACTID"].ToString());
            ArrayList myParams = new ArrayList();
            AddParams_(myParams, "COMPANYID", Companyid);
            AddParams_(myParams, "CPERIODID", Cperiodid);
            AddParams_(myParams, "EXPREVID", myExprevTrans.ExprevId);
            AddParams_(myParams, "TRANSDATE", myExprevTrans.TransDate);
            DataTable drTmp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM EXPREVTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND EXPREVID = @EXPREVID AND TRANSDATE = @TRANSDATE", myParams);
            myExprevTrans.ItemNo = StrToInt(drTmp.Rows[0]["ITEMNO"].ToString()) + 1;
            myExprevTrans.Root = VRoot;
            myExprevTrans.RootId = VRootId;
            myExprevTrans.RootReceiptNo = drData["RECEIPTNO"].ToString();
            myExprevTrans.RootReceiptItemNo = 1;
            myExprevTrans.Description = drData["DESCRIPTION"].ToString();
            myExprevTrans.CurrCode = drData["CURRCODE"].ToString();
            myExprevTrans.CurrCodeTrans = myExprevTrans.CurrCode;
            myExprevTrans.CurrDate = StrToDateTime(drData["CURRDATE"].ToString());
            myExprevTrans.CurrExc = StrToFloat(drData["CURREXC"].ToString());
            myExprevTrans.CurrDebit = myExprevTrans.Debit;
            myExprevTrans.CurrCredit = myExprevTrans.Credit;
            AddExprevTrans(myExprevTrans);
        }
    }

    public void CariHareketOlustur(string VTableName, int VRoot, int VRootId)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        DataRow drTablo;
        double Total;
        // Root 852 rows have no TRANSTYPE filter and store the amount split across DEBIT and
        // CREDIT; their sum is the total, which SetTransTypeDebitCredit always posts as credit.
        if (VRoot == 852)
        {
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND RECEIPTID = " + VRootId);
        }
        else
        {
            dsTemp = GetDataTable_("SELECT * FROM " + VTableName + " WHERE " + CompanyWhere() + " AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
        }
        // Unlike the other routines, a missing receipt ends quietly here instead of throwing on
        // Rows[0].
        if (!KayitVarmi(dsTemp))
        {
            return;
        }
        drTablo = dsTemp.Rows[0];
        Total = 0.0;
        if (VRoot == 852)
        {
            Total = StrToFloat(drTablo["CREDIT"].ToString()) + StrToFloat(drTablo["DEBIT"].ToString());
        }
        else
        {
            Total = StrToFloat(drTablo["TOTAL"].ToString());
        }
        CariHareketOlustur(drTablo, VRoot, Total);
    }

    /// <summary>
    /// Fills the entry's transaction type and debit or credit side for one card kind. Returns false
    /// when nothing should be posted: zero total, zero root, or an empty BA value in ISLEMLER.
    /// Total 250 with BA "A" gives Debit 0, Credit 250.
    /// </summary>
    public bool SetTransTypeDebitCredit(int VRoot, string KartName, ref int VTransType, ref double VDebit, ref double VCredit, double Total)
    {
        if (Total == 0.0 || VRoot == 0)
        {
            return false;
        }
        // Root 304 returns true without setting type, debit or credit; the stock routine sets the
        // transfer type per direction itself.
        if (VRoot == RL.StokTransfer_304)
        {
            return true;
        }
        if (VRoot == 852)
        {
            VTransType = 3562;
            VDebit = 0.0;
            VCredit = Total;
            return true;
        }
        // Cheque and note receipts (503, 511) are fixed here rather than read from ISLEMLER: the
        // customer account is credited and the cash side debited by the same total.
        if ((VRoot == RL.MusteriCekGiris_503 || VRoot == RL.MusteriSenetGiris_511) && (KartName == "ACT" || KartName == "CASH"))
        {
            if (VRoot == RL.MusteriCekGiris_503)
            {
                VTransType = 3514;
            }
            else
            {
                VTransType = 3533;
            }
            if (KartName == "ACT")
            {
                VDebit = 0.0;
                VCredit = Total;
            }
            else
            {
                VDebit = Total;
                VCredit = 0.0;
            }
            return true;
        }
        // Every other root needs an ISLEMLER row with KAYNAK equal to the root; Rows[0] throws if
        // it is missing. Column names are built from KartName, for example CASHTRANSTYPE and
        // CASHBA.
        DataTable dtIslem = GetDataTable_("SELECT " + KartName + "TRANSTYPE, " + KartName + "BA FROM ISLEMLER WHERE KAYNAK = " + VRoot);
        VTransType = FieldToInt(dtIslem.Rows[0][KartName + "TRANSTYPE"]);
        VDebit = 0.0;
        VCredit = 0.0;
        if (dtIslem.Rows[0][KartName + "BA"].ToString() == "A")
        {
            VCredit = Total;
        }
        else
        {
            VDebit = Total;
        }
        // Any BA value other than "A" puts the total on the debit side, yet only an empty value
        // rejects the entry.
        return dtIslem.Rows[0][KartName + "BA"].ToString() != "";
    }

    public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        CariHareketOlustur(dr, VRoot, Total, 0);
    }

    public void CariHareketOlustur(DataRow dr, int VRoot, double Total, int VTransType)
    {
        if (EvraklardaHareketOlusturma)
        {
            return;
        }
        if (!Online)
        {
            return;
        }
        if (dr.Table.Columns.IndexOf("STATUS") > -1 && (dr["STATUS"].ToString() == "4" || dr["STATUS"].ToString() == "5"))
        {
            return;
        }
        ActTrans myActTrans = new ActTrans();
        if (!SetTransTypeDebitCredit(VRoot, "ACT", ref myActTrans.TransType, ref myActTrans.Debit, ref myActTrans.Credit, Total))
        {
            return;
        }
        // A positive type from the caller overrides the one from SetTransTypeDebitCredit; the
        // debit and credit side still come from the root.
        if (VTransType > 0)
        {
            myActTrans.TransType = VTransType;
        }
        if (VRoot == 852)
        {
            myActTrans.ActId = StrToInt(dr["CARDID"].ToString());
        }
        else
        {
            myActTrans.ActId = StrToInt(dr["ACTID"].ToString());
        }
        myActTrans.TransDate = FieldToDateTime(dr["TRANSDATE"]);
        ArrayList myParams = new ArrayList();
        AddParams_(myParams, "COMPANYID", Companyid);
        AddParams_(myParams, "CPERIODID", Cperiodid);
        AddParams_(myParams, "ACTID", myActTrans.ActId);
        AddParams_(myParams, "TRANSDATE", myActTrans.TransDate);
        dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND ACTID = @ACTID AND TRANSDATE = @TRANSDATE", myParams);
        myActTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
        myActTrans.Description = dr["DESCRIPTION"].ToString();
        myActTrans.EmployeeId = EmployeeId;
        // Account entries are always written in the system currency at rate 1, whatever the
        // receipt's currency.
        myActTrans.CurrCode = SystemDoviz;
        myActTrans.CurrDate = GetDate();
        myActTrans.CurrExc = 1.0;
        myActTrans.DepotId = 0;
        if (dr.Table.Columns.IndexOf("DEPOTID") > -1)
        {
            myActTrans.DepotId = FieldToInt(dr["DEPOTID"]);
        }
        myActTrans.CurrDebit = myActTrans.Debit;
        myActTrans.CurrCredit = myActTrans.Credit;
        // Root is read from the row's TRANSTYPE column, which must exist, except for 852, whose
        // query does not filter on TRANSTYPE.
        myActTrans.Root = FieldToInt(dr["TRANSTYPE"]);
        if (VRoot == 852)
        {
            myActTrans.Root = VRoot;
        }
        myActTrans.RootId = FieldToInt(dr["RECEIPTID"]);
        myActTrans.RootReceiptItemNo = 1;
        // The receipt number falls back to DOCUMENTNO, then to the receipt id, depending on which
        // columns the source table has.
        if (dr.Table.Columns.IndexOf("RECEIPTNO") > -1)
        {
            myActTrans.RootReceiptNo = dr["RECEIPTNO"].ToString();
        }
        else if (dr.Table.Columns.IndexOf("DOCUMENTNO") > -1)
        {
            myActTrans.RootReceiptNo = dr["DOCUMENTNO"].ToString();
        }
        else
        {
            myActTrans.RootReceiptNo = dr["RECEIPTID"].ToString();
        }
        AddActTrans(myActTrans);
    }

    public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)
    {
        // When OnlineCalis is set, stock entries are posted even if document posting is turned off
        // or the client is offline.
        if (!OnlineCalis && (EvraklardaHareketOlusturma || !Online))
        {
            return;
        }
        // Orders move no stock, so no entry is written for them.
        if (VRoot == RL.SatisSiparis_103 || VRoot == RL.SatinalmaSip_203)
        {
            return;
        }
        // For everything except transfers the caller's Giris flag is overridden by the GIRISMI
        // column of ISLEMLER; a transfer keeps the flag because it posts both an entry and an
        // exit.
        if (VRoot != RL.StokTransfer_304)
        {
            DataTable dtIslem = GetDataTable_("SELECT GIRISMI FROM ISLEMLER WHERE KAYNAK = " + VRoot);
            Giris = FieldToBoolean(dtIslem.Rows[0]["GIRISMI"]);
        }
        dsTemp = GetDataTable_("SELECT MASTERTABLE FROM TRANSROOT WHERE ROOT = " + VRoot);
        string MasterTabloAdi = dsTemp.Rows[0]["MASTERTABLE"].ToString();
        string ItemTabloAdi = MasterTabloAdi + "ITEM";
        string ekstrabilgi = "";
        if (VRoot == RL.StokTransfer_304)
        {
            ekstrabilgi = ", B.DEPOTIDENTRY, B.DEPOTIDEXIT";
        }
        else
        {
            ekstrabilgi = ", B.VAT, B.VATTOTAL, B.DEPOTID, B.NETPRICE";
        }
        dsTemp = GetDataTable_("SELECT A.TRANSDATE, A.RECEIPTID, A.RECEIPTNO, A.ACTID, B.STOCKID, B.QUANTITY, B.TOTAL, B.DESCRIPTION, A.EMPLOYEEID," + "B.GRADEID, B.PRICE, A.STATUS " + ekstrabilgi + " FROM " + MasterTabloAdi + " A, " + ItemTabloAdi + " B " + " WHERE A.COMPANYID = B.COMPANYID " + " AND A.CPERIODID = B.CPERIODID " + " AND A.RECEIPTID = B.RECEIPTID " + " AND A.COMPANYID = " + Companyid + " AND A.CPERIODID = " + Cperiodid + " AND A.TRANSTYPE = " + VRoot + " AND A.RECEIPTID = " + VRootId + " AND B.ITEMNO = " + VRootItemNo);
        StockTrans myStockTrans = new StockTrans();
        // Total is passed as -1.0 only to get past the zero check; the debit and credit it sets
        // are overwritten per row below from quantity times price.
        if (!SetTransTypeDebitCredit(VRoot, "STOCK", ref myStockTrans.TransType, ref myStockTrans.Debit, ref myStockTrans.Credit, -1.0))
        {
            return;
        }
        // The loop reassigns dsTemp to the MAX(ITEMNO) result while iterating, so the condition
        // reads Rows.Count from that one-row table after the first pass; with several item rows
        // only the first is sure to be posted.
        for (int i = 0; i < dsTemp.Rows.Count; i++)
        {
            if (dsTemp.Rows[i]["STATUS"].ToString() == "4")
            {
                return;
            }
            DataRow drData = dsTemp.Rows[i];
            myStockTrans.StockId = StrToInt(drData["STOCKID"].ToString());
            myStockTrans.ActId = StrToInt(drData["ACTID"].ToString());
            myStockTrans.GradeId = StrToInt(drData["GRADEID"].ToString());
            myStockTrans.TransDate = FieldToDateTime(drData["TRANSDATE"].ToString());
            DataTable drStokLotsTrans = GetDataTable_("SELECT STOCKLOTSID FROM STOCKLOTSTRANS WHERE COMPANYID =" + Companyid + " AND CPERIODID =" + Cperiodid + " AND ROOT=" + VRoot + " AND ROOTID=" + VRootId);
            if (KayitVarmi(drStokLotsTrans))
            {
                myStockTrans.StockLotsId = FieldToInt(drStokLotsTrans.Rows[0][0]);
            }
            ArrayList myParams = new ArrayList();
            AddParams_(myParams, "COMPANYID", Companyid);
            AddParams_(myParams, "CPERIODID", Cperiodid);
            AddParams_(myParams, "STOCKID", myStockTrans.StockId);
            AddParams_(myParams, "TRANSDATE", myStockTrans.TransDate);
            dsTemp = GetDataTableForParams_("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS WHERE COMPANYID = @COMPANYID  AND CPERIODID = @CPERIODID  AND STOCKID = @STOCKID AND TRANSDATE = @TRANSDATE", myParams);
            myStockTrans.ItemNo = StrToInt(dsTemp.Rows[0]["ITEMNO"].ToString()) + 1;
            myStockTrans.Debit = 0.0;
            myStockTrans.Credit = 0.0;
            myStockTrans.QEntry = 0.0;
            myStockTrans.QExit = 0.0;
            myStockTrans.Description = drData["DESCRIPTION"].ToString();
            myStockTrans.EmployeeId = StrToInt(drData["EMPLOYEEID"].ToString());
            myStockTrans.Root = VRoot;
            myStockTrans.RootId = StrToInt(drData["RECEIPTID"].ToString());
            myStockTrans.RootReceiptNo = drData["RECEIPTNO"].ToString();
            myStockTrans.RootReceiptItemNo = VRootItemNo;
            if (VRoot == RL.StokTransfer_304 && Giris)
            {
                myStockTrans.DepotId = StrToInt(drData["DEPOTIDENTRY"].ToString());
                myStockTrans.TransType = 3549;
            }
            else if (VRoot == RL.StokTransfer_304 && !Giris)
            {
                myStockTrans.DepotId = StrToInt(drData["DEPOTIDEXIT"].ToString());
                myStockTrans.TransType = 3550;
            }
            else
            {
                myStockTrans.DepotId = StrToInt(drData["DEPOTID"].ToString());
            }
            if (VRoot == RL.StokTransfer_304)
            {
                myStockTrans.Price = StrToFloat(drData["PRICE"].ToString());
            }
            else
            {
                myStockTrans.Price = StrToFloat(drData["NETPRICE"].ToString());
            }
            myStockTrans.Total = myStockTrans.Price * StrToFloat(drData["QUANTITY"].ToString());
            myStockTrans.CurrPrice = myStockTrans.Price;
            myStockTrans.CurrCode = SystemDoviz;
            myStockTrans.CurrExc = 1.0;
            myStockTrans.CurrDate = GetDate();
            myStockTrans.Vat = 0.0;
            myStockTrans.VatTotal = 0.0;
            if (drData.Table.Columns.IndexOf("VAT") > -1)
            {
                myStockTrans.Vat = FieldToFloat(drData["VAT"]);
            }
            if (drData.Table.Columns.IndexOf("VATTOTAL") > -1)
            {
                myStockTrans.VatTotal = FieldToFloat(drData["VATTOTAL"]);
            }
            myStockTrans.CurrDate = GetDate();
            // This clears the lot id read from STOCKLOTSTRANS earlier in the loop, so a lot id
            // survives only when the lot loop below finds rows.
            myStockTrans.StockLotsId = 0;
            myStockTrans.QEntry = 0.0;
            myStockTrans.Debit = 0.0;
            myStockTrans.QExit = 0.0;
            myStockTrans.Credit = 0.0;
            if (Giris)
            {
                myStockTrans.QEntry = StrToFloat(drData["QUANTITY"].ToString());
                myStockTrans.Debit = myStockTrans.QEntry * myStockTrans.Price;
            }
            else
            {
                myStockTrans.QExit = StrToFloat(drData["QUANTITY"].ToString());
                myStockTrans.Credit = myStockTrans.QExit * myStockTrans.Price;
            }
            myStockTrans.CurrTotal = myStockTrans.Debit + myStockTrans.Credit;
            // Lot rows for this receipt replace the quantity and amount set above; one entry is
            // added per lot row of this side (ENTRYEXIT 1 entry, 2 exit), or one for the item row
            // when it has no lots.
            DataTable drSTLotsTrans = GetDataTable_("SELECT STOCKLOTSID, QUANTITY FROM STOCKLOTSTRANS WHERE " + CompanyWhere() + " AND ROOT = " + VRoot + " AND ROOTID = " + VRootId + " AND UNITIDTRANS = " + drData["STOCKID"].ToString() + " AND ENTRYEXIT = " + (Giris ? 1 : 2));
            for (int j = 0; j < drSTLotsTrans.Rows.Count; j++)
            {
                drData = drSTLotsTrans.Rows[j];
                myStockTrans.StockLotsId = StrToInt(drData["STOCKLOTSID"].ToString());
                if (Giris)
                {
                    myStockTrans.QEntry = StrToFloat(drData["QUANTITY"].ToString());
                    myStockTrans.Debit = myStockTrans.QEntry * myStockTrans.Price;
                }
                else
                {
                    myStockTrans.QExit = StrToFloat(drData["QUANTITY"].ToString());
                    myStockTrans.Credit = myStockTrans.QExit * myStockTrans.Price;
                }
                myStockTrans.CurrTotal = myStockTrans.Debit + myStockTrans.Credit;
                myStockTrans.Total = myStockTrans.CurrTotal;
                AddStockTrans(myStockTrans);
                myStockTrans.ItemNo++;
            }
            if (drSTLotsTrans.Rows.Count == 0)
            {
                AddStockTrans(myStockTrans);
            }
        }
    }
}
