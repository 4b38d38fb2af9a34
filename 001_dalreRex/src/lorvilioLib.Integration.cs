using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Web.Services;
using System.Drawing.Imaging;

using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;

using System.Net.Sockets;



public partial class lorvilioLib
{
    #region SendTables
    /// <summary>
    /// Copies every pending local row of VTableName to the server under a new key, then marks or
    /// removes the local copy. Returns false if the local table is absent, or on error when
    /// HideHataMessage is set; otherwise the error is rethrown as a plain Exception.
    /// </summary>
    public bool SendDosyaWithParam(string VTableName, string Keyfield, bool PerakendeSatisProcCalistir)
    {
        string FisNo = "";
        int PanelDosyaBaslikRef = 0;
        if (!CeLib.CeTabloVarmi(VTableName))
        {
            return false;
        }
        ArrayList param;

        int TransType;
        int ItemNo;
        ArrayList Parama;

        try
        {
            param = new ArrayList();
            this.Online = true;

            if (VTableName == "STOCK")
            {
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + "  WHERE COMPANYID = " + this.Companyid + " AND STATUS = 5");
            }
            else if (VTableName == "ACT")
            {
                // Balance columns are sent as zero; the server keeps its own account totals, not
                // the device's.
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT 0 DEBIT,0 CREDIT,0 REMTOTAL,0 CURRDEBIT,0 CURRCREDIT,0 CURRREMTOTAL,COMPANYID,STATUS,CURRCODE,ACTTYPE,CONTACTNAME,CITY,TOWN,ACTID,ACTNO,ACTNAME,ADDRESS1,ADDRESS2,TAXOFFICE,TAXNO,PHONE1,PHONE2,GSM,NOTEID,EFATURA,GIBETIKET,EFATURAREGISTERDATE,COUNTRY,TCNO,INVOICEITEMDISCRATE1,EMAIL FROM " + VTableName + " WHERE COMPANYID = " + this.Companyid + " AND STATUS = 5");
            }
            else if (VTableName == "NOTES")
            {
                // Notes created on the device carry negative keys, so only those are new and sent.
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + this.Companyid + " AND NOTESID < 0");
            }
            else if (VTableName == "INVOICE")
            {
                // Only the first row's STATUS is checked, so one status-4 invoice at the top
                // switches the whole batch to the PerakendeSatisProcCalistir path.
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + "  WHERE COMPANYID = " + this.Companyid + " AND STATUS <> 5");

                if (KayitVarmi(panelBaslikDosya))
                {
                    if (panelBaslikDosya.Rows[0]["STATUS"].ToString() == "4")
                    {
                        PerakendeSatisProcCalistir = true;
                    }
                }

            }
            else if (VTableName == "EMPLOYEELOGINOUT")
            {
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + this.Companyid + " AND ENDDATE IS NOT NULL");
            }
            else
            {
                panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName + " WHERE COMPANYID = " + this.Companyid);
            }

            SetProgresBar(0, panelBaslikDosya.Rows.Count);

            TransType = 0;
            ItemNo = 0;
            SetNullFields(ref panelBaslikDosya);
            for (int i = 0; i < panelBaslikDosya.Rows.Count; i++)
            {
                // With yksatistablosunaverigonder set, invoices and deliveries go through
                // SendDosyaYazarKasa instead and skip all of the steps below.
                if (this.yksatistablosunaverigonder)
                {
                    if ((VTableName == "INVOICE") || (VTableName == "DELIVERY"))
                    {
                        SendDosyaYazarKasa(VTableName, panelBaslikDosya.Rows[i][Keyfield].ToString());
                        continue;
                    }
                }
                ProgresBarStepRecord((i + 1) + " / " + panelBaslikDosya.Rows.Count);
                Application.DoEvents();
                if (VTableName == "STOCK")
                {
                    // A stock whose STOCKNO already exists as a server barcode is skipped rather
                    // than inserted a second time.
                    dsTemp = GetDataTable_("SELECT STOCKID FROM STOCKBARCODES  WHERE COMPANYID = " + this.Companyid + " AND BARCODE = '" + panelBaslikDosya.Rows[i]["STOCKNO"].ToString().Replace("'", "''") + "'");
                    if (dsTemp.Rows.Count > 0)
                    {
                        continue;
                    }
                }


                // The server transaction opens before any skip decision below; a skipped row still
                // reaches the commit at the end of the loop body.
                BeginTransaction();

                PanelDosyaBaslikRef = StrToInt(panelBaslikDosya.Rows[i][Keyfield].ToString());

                bool DonguSonuAtla = false;
                if (VTableName == "STOCKTRANSREC")
                {
                    // GLBALERTID "1" with NOTENT "False" on the server's receipt means the transfer
                    // was accepted meanwhile; local edits are dropped and only logged.
                    if (panelBaslikDosya.Rows[i]["GLBALERTID"].ToString() == "1")
                    {
                        dsTemp = GetDataTable_("SELECT NOTENT FROM STOCKTRANSREC  WHERE COMPANYID = " + this.Companyid + " AND CPERIODID = " + this.Cperiodid + " AND RECEIPTID = " + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString());
                        if (dsTemp.Rows.Count > 0)
                        {
                            if (dsTemp.Rows[0]["NOTENT"].ToString() == "False")
                            {
                                WriteLog(panelBaslikDosya.Rows[i]["RECEIPTID"].ToString() + " Nolu Fiş Ref. Transfer Kabul Yapılmış. Sizdeki Değişiklikler İptal Oldu", null);
                                DonguSonuAtla = true;
                            }
                        }
                    }
                    // An edited transfer is not inserted again; the server row is only flagged
                    // with NOTENT = 0.
                    if (!DonguSonuAtla && (panelBaslikDosya.Rows[i]["EDITDATE"].ToString() != "" & panelBaslikDosya.Rows[i]["NOTENT"].ToString() == "False"))
                    {
                        RunCommand_("UPDATE STOCKTRANSREC SET NOTENT = 0 WHERE COMPANYID = " + this.Companyid + " AND CPERIODID = " + this.Cperiodid + " AND RECEIPTID = " + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString(), null);
                        DonguSonuAtla = true;
                    }
                    else if (!DonguSonuAtla && panelBaslikDosya.Rows[i]["EDITDATE"].ToString() != "")
                    {
                        DonguSonuAtla = true;
                    }
                }

                if (!DonguSonuAtla)
                {
                    param.Clear();
                    for (int j = 0; j < panelBaslikDosya.Columns.Count; j++)
                    {
                        // UNITNAME and REMTYPENAME are left out of the parameters, so these
                        // columns are not written to the server.
                        if ((VTableName == "STOCK") & (panelBaslikDosya.Columns[j].ColumnName == "UNITNAME"))
                        {
                        }
                        else if ((VTableName == "ACT") & (panelBaslikDosya.Columns[j].ColumnName == "REMTYPENAME"))
                        {
                        }
                        else
                        {
                            AddParams_(param, panelBaslikDosya.Columns[j].ColumnName, (panelBaslikDosya.Rows[i][panelBaslikDosya.Columns[j].ColumnName]));
                            if (VTableName == "STOCK" || VTableName == "ACT")
                            {
                                if (panelBaslikDosya.Columns[j].ColumnName == "STATUS")
                                {
                                    // STATUS is added a second time with value 2; the server copy
                                    // must not keep the local "pending" status 5.
                                    AddParams_(param, "STATUS", 2);
                                }
                            }
                        }
                    }
                    // The new key is taken from the server maximum, so it is known only after the
                    // header insert is prepared and must be sent before any other device inserts
                    // into the table.
                    ItemNo = GetTableMaxValue_(VTableName, Keyfield);
                    if (VTableName == "ACT")
                    {
                        Parama = new ArrayList();
                        AddParams_(Parama, "COMPANYID", Companyid);
                        AddParams_(Parama, "ROOT", 401);
                        AddParams_(Parama, "CARDID", ItemNo);
                        AddParams_(Parama, "SUBEID", SubeId);
                        InsertTable_("SUBECARDS", Parama);
                    }
                    // Keyfield is added after the column loop, so this new key comes after the
                    // local key held under the same name.
                    AddParams_(param, Keyfield, ItemNo);
                    if (VTableName == "STOCKTRANSREC")
                    {
                        AddParams_(param, "EDITUSERID", this.UserId);
                        AddParams_(param, "EDITDATE", GetDate());
                    }


                    // TransType here is the server's transaction type. Card tables get a fixed
                    // type; documents use their own TRANSTYPE column, and tables with neither keep
                    // the value from the previous row.
                    if (VTableName == "STOCKCOUNT")
                    {
                        TransType = 325;
                    }
                    else if (VTableName == "STOCK")
                    {
                        TransType = 301;
                    }
                    else if (VTableName == "PUBLICRECEIPT")
                    {
                        TransType = 852;
                    }
                    else if (VTableName == "ACT")
                    {
                        TransType = 401;
                    }
                    else if ((VTableName == "EMPLOYEELOGINOUT") || (VTableName == "ACTEVENTS"))
                    {
                        TransType = 24;
                    }
                    else if (panelBaslikDosya.Columns.IndexOf("TRANSTYPE") > -1)
                    {
                        TransType = FieldToInt(panelBaslikDosya.Rows[i]["TRANSTYPE"]);
                    }

                    if (Keyfield == "RECEIPTID")
                    {
                        FisNo = panelBaslikDosya.Rows[i]["RECEIPTNO"].ToString();
                        AddParams_(param, "RECEIPTNO", FisNo);
                    }

                    InsertTable_(VTableName, param);

                    // Type 852 posts its items and account movement and takes none of the branches
                    // below.
                    if (TransType == 852)
                    {
                        InsertDetayDosya(panelBaslikDosya.Rows[i], "PUBLICRECEIPTITEM", PanelDosyaBaslikRef, TransType, ItemNo, "RECEIPTID", PerakendeSatisProcCalistir);
                        CariHareketOlustur("PUBLICRECEIPTITEM", TransType, ItemNo);

                    }
                    else if ((TransType != 401) & !(VTableName == "NOTES"))
                    {
                        if (TransType == 24)
                        {

                            // Login/out and visit events have no items; setting COMPANYID to -1
                            // hides the local row from the next send.
                            CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = -1 WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
                        }
                        else
                        {
                            if (TransType == RL.StokTransfer_304)
                            {
                                InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKLOTSTRANS", PanelDosyaBaslikRef, TransType, ItemNo, "ROOTID", PerakendeSatisProcCalistir);
                            }

                            if (VTableName == "STOCK")
                            {
                                InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKBARCODES", PanelDosyaBaslikRef, TransType, ItemNo, Keyfield, PerakendeSatisProcCalistir);
                                InsertDetayDosya(panelBaslikDosya.Rows[i], "STOCKPRICE", PanelDosyaBaslikRef, TransType, ItemNo, Keyfield, PerakendeSatisProcCalistir);
                            }
                            else
                            {
                                InsertDetayDosya(panelBaslikDosya.Rows[i], VTableName + "ITEM", PanelDosyaBaslikRef, TransType, ItemNo, Keyfield, PerakendeSatisProcCalistir);
                            }

                            if (TransType == RL.SatisFatura_101)
                            {
                                InsertDetayDosya(panelBaslikDosya.Rows[i], "INVOICEPAYMENTBANK", PanelDosyaBaslikRef, TransType, ItemNo, "RECEIPTID", PerakendeSatisProcCalistir);
                                InsertPuanPromosyon(panelBaslikDosya.Rows[i], ItemNo);
                            }

                            if (!PerakendeSatisProcCalistir)
                            {
                                // These types get no generic account movement: counts,
                                // cash-to-bank, stock cards, sales invoices, transfers, type 0 and
                                // 315. Sales invoices get their movement from the stored procedure
                                // below.
                                if ((TransType != 325) & (TransType != 704) & (TransType != 301) & (TransType != 101) &
                                    (TransType != 304) & (TransType != 0) & (TransType != 315))
                                {
                                    CariHareketOlustur(VTableName, TransType, ItemNo);
                                }

                                // 704 is in both lists because a cash-to-bank payment moves both
                                // the cash box and the bank.
                                if (((TransType == RL.NakitTahsilat_406) || (TransType == RL.MusteriCekGiris_503) || (TransType == 
                                    RL.MusteriSenetGiris_511)) || (TransType == RL.GiderFisi_803) || (TransType == RL.KasaOdemeBanka_704)) 
                                {
                                    KasaHareketOlustur(VTableName, TransType, ItemNo);
                                }

                                if (((TransType == RL.KrediKartiTahsilat_605) || (TransType == RL.BankaGelenHavale_602)) || (TransType ==
                                    RL.KasaOdemeBanka_704)) 
                                {
                                    BankaHareketOlustur(VTableName, TransType, ItemNo);
                                }

                                if (TransType == RL.MusteriCekGiris_503 || TransType == RL.MusteriSenetGiris_511)
                                {
                                    CekHareketOlustur(VTableName, TransType, ItemNo);
                                }

                                if (TransType == RL.GiderFisi_803)
                                {
                                    GiderHareketOlustur(VTableName, TransType, ItemNo);
                                }
                            }
                            if (TransType == RL.SatisFatura_101)
                            {
                                // Status 4 invoices are not passed through PERAKENDEFISIKAYDET
                                // here.
                                if (panelBaslikDosya.Rows[i]["STATUS"].ToString() != "4")
                                {
                                    dsTemp = GetDataTable_("SELECT * FROM INVOICE WHERE " + CompanyWhere() + "  AND TRANSTYPE = " + TransType + " AND RECEIPTID = " + ItemNo);
                                    RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + ItemNo + ", 3553, 3519, 3519, 3551, 3553, 0", null);
                                    if (TransType == 101)
                                    {
                                        KarmaKoliEntegrasyon(TransType, ItemNo);
                                    }
                                }
                            }
                            else if (TransType == 201 && !PerakendeSatisProcCalistir)
                            {
                                double BankTotal = 0;
                                double CashTotal = 0;

                                KasaHareketOlustur(VTableName, TransType, ItemNo);
                                BankaHareketOlustur(VTableName, TransType, ItemNo);
                                dsInvPayBank = GetDataTable_("SELECT A.COMPANYID, A.TRANSDATE, A.ACTID, A.CPERIODID, A.RECEIPTID, A.RECEIPTNO, A.DESCRIPTION, A.CURRCODE, A.CURREXC, A.CURRDATE, B.BANKID, B.TOTAL FROM INVOICE A, INVOICEPAYMENTBANK B WHERE A.COMPANYID = B.COMPANYID AND A.CPERIODID = B.CPERIODID AND A.RECEIPTID = B.RECEIPTID AND A.COMPANYID = " + Companyid + " AND A.TRANSTYPE = " + TransType + " AND A.RECEIPTID = " + ItemNo);
                                for (int ib = 0; ib < dsInvPayBank.Rows.Count; ib++)
                                {
                                    BankaHareketOlustur(dsInvPayBank.Rows[ib], TransType, FieldToFloat(dsInvPayBank.Rows[ib]["TOTAL"]));
                                    BankTotal += FieldToFloat(dsInvPayBank.Rows[ib]["TOTAL"]);
                                }
                                dsTemp = GetDataTable_("SELECT * FROM INVOICE WHERE " + CompanyWhere() + " AND TRANSTYPE = " + TransType + " AND RECEIPTID = " + ItemNo);
                                // Bank total is the sum of the INVOICEPAYMENTBANK lines plus the
                                // header BANKTOTAL. For example, lines of 40 and 60 with a
                                // BANKTOTAL of 0 make 100.
                                BankTotal += FieldToFloat(dsTemp.Rows[0]["BANKTOTAL"]);
                                // Cash is the net of returned change. For example, 150 paid with
                                // 20 given back makes 130.
                                CashTotal = FieldToFloat(dsTemp.Rows[0]["CASHTOTAL"]) - FieldToFloat(dsTemp.Rows[0]["CASHRETURNTOTAL"]);
                                // Only one account movement is made. When any bank amount exists,
                                // cash is ignored.
                                if (BankTotal > 0)
                                {
                                    CariHareketOlustur(dsTemp.Rows[0], TransType, BankTotal, 3551);
                                }
                                else if (CashTotal > 0)
                                {
                                    CariHareketOlustur(dsTemp.Rows[0], TransType, CashTotal);
                                }
                            }
                            else if ((TransType == RL.SatisIadeFat_104))
                            {
                                if (PerakendeSatisProcCalistir)
                                {
                                    dsTemp = GetDataTable_("SELECT * FROM INVOICE WHERE " + CompanyWhere() + "  AND TRANSTYPE = " + TransType + " AND RECEIPTID = " + ItemNo);
                                    RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + ItemNo + ", 3524, 3518, 3518, 3551, 3524, 0", null);
                                }
                            }
                            HafizaTemizle();
                            // A local transaction is opened here, and opened again below before
                            // the local rows are marked.
                            CeBeginTransaction();
                            if (VTableName == "STOCK")
                            {
                                CeLib.CeRunCommand("UPDATE STOCK SET STATUS = 2 WHERE COMPANYID = " + Companyid + " AND STOCKID = " + panelBaslikDosya.Rows[i]["STOCKID"].ToString(), null);
                            }
                            HafizaTemizle();
                        }
                    }
                }

                try
                {
                    if (panelBaslikDosya.Columns.Contains("ACTID") &&
                        panelBaslikDosya.Columns.Contains("RECEIPTID") &&
                        panelBaslikDosya.Columns.Contains("TRANSTYPE"))
                    {
                        // The signature file name is TRANSTYPE followed by RECEIPTID. For example,
                        // type 101 with receipt 7 gives "1017.png".
                        if (System.IO.File.Exists(this.ProgramPath + "Sign\\" + panelBaslikDosya.Rows[i]["TRANSTYPE"].ToString() + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString() + ".png"))
                        {
                            byte[] ab = ReadFile("" + this.ProgramPath + "Sign\\" + panelBaslikDosya.Rows[i]["TRANSTYPE"].ToString() + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString() + ".png");
                            ArrayList ars = new ArrayList();
                            AddParams_(ars, "COMPANYID", Companyid);
                            // TRANSTYPE is stored in the ACTID column of ACTPICTURE, and ITEMNO
                            // holds the server receipt key.
                            AddParams_(ars, "ACTID", FieldToInt(panelBaslikDosya.Rows[i]["TRANSTYPE"]));
                            AddParams_(ars, "ITEMNO", ItemNo);
                            AddParams_(ars, "ACTPICTURE", ab);
                            this.RunCommand_("INSERT INTO ACTPICTURE(COMPANYID,ACTID,ITEMNO,ACTPICTURE) VALUES(@COMPANYID,@ACTID,@ITEMNO,@ACTPICTURE)", ars);
                            // The file is deleted only after the insert succeeds; any failure
                            // leaves it in place and does not stop the send.
                            System.IO.File.Delete("" + this.ProgramPath + "Sign\\" + panelBaslikDosya.Rows[i]["TRANSTYPE"].ToString() + panelBaslikDosya.Rows[i]["RECEIPTID"].ToString() + ".png");
                        }
                    }
                }
                catch
                {
                    //HATAYI GÖRMEZDEN GEL
                }
            
                CeBeginTransaction();
                if (VTableName == "NOTES")
                {
                    // NOTEID in ACT is renumbered before NOTES, so accounts sent later carry
                    // the server note key.
                    CeRunCommand("UPDATE ACT SET NOTEID = " + ItemNo + " WHERE NOTEID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE NOTES SET NOTESID = " + ItemNo + " WHERE NOTESID = " + PanelDosyaBaslikRef, null);
                }
                else if (VTableName == "ACT")
                {
                    // Every local table that points at the account is renumbered before the
                    // documents are sent, because ACT is sent ahead of them in
                    // EntegrasyonSendRecordToServer.
                    CeRunCommand("UPDATE ACT SET ACTID = " + ItemNo + ", STATUS = 2 WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE SUBECARDS SET CARDID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ROOT = 401 AND CARDID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE ACTTRANS SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE INVOICE SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE ACTRECEIPT SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE ORDERS SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE DELIVERY SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                    CeRunCommand("UPDATE STOCKRECEIPT SET ACTID = " + ItemNo + " WHERE " + CompanyWhere() + " AND ACTID = " + PanelDosyaBaslikRef, null);
                }
                if ((VTableName != "STOCK") & (VTableName != "ACT") & (VTableName != "NOTES") & (VTableName != "EMPLOYEELOGINOUT"))
                {

                    // Sent documents are kept locally with COMPANYID -1. If that collides with a
                    // unique index from an earlier sent copy, header and items are deleted
                    // instead.
                    if (CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = -1 WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null).IndexOf("unique index") > -1)
                    {
                        CeLib.CeRunCommand("DELETE " + VTableName + " WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
                        CeLib.CeRunCommand("DELETE " + VTableName + "ITEM WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
                    }
                }
                else
                {
                    // Card tables stay under the real company with their new key; only their item
                    // rows are hidden.
                    if (CeLib.CeTabloVarmi(VTableName + "ITEM"))
                    {
                        CeLib.CeRunCommand("UPDATE " + VTableName + "ITEM SET COMPANYID = -1 WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
                    }
                }

                // On the last row the server's last e-document number is updated inside the same
                // transaction.
                if (i == (panelBaslikDosya.Rows.Count - 1))
                {
                    SetServerEIslemLastNo(VTableName);
                }

                // Server commits before local. If the local commit fails after this, the server
                // already holds the row.
                CommitTransaction();
                CeCommitTransaction();
                HafizaTemizle();
            }
            if ((VTableName == "INVOICE") || (VTableName == "DELIVERY"))
            {
                SetServerEIslemLastNo(VTableName);
            }
        }
        catch (System.Data.SqlClient.SqlException mySqlEx)
        {
            RollBackTransaction();
            CeRollBackTransaction();
            // Rows already sent in this batch stay committed. Only the current key is handed back
            // to the real company so it can be sent again.
            CeTablodaIslemiGeriAl(VTableName, Keyfield, PanelDosyaBaslikRef);
            if (this.HideHataMessage == false)
            {
                throw new Exception(mySqlEx.Message);
            }
            return false;
        }
        catch (Exception eg)
        {
            RollBackTransaction();
            CeRollBackTransaction();
            CeTablodaIslemiGeriAl(VTableName, Keyfield, PanelDosyaBaslikRef);
            if (this.HideHataMessage == false)
            {
                throw new Exception(eg.Message);
            }
            return false;
        }

        return true;
    }
    #endregion

    #region CeTabloyaKaydetmeIptal

    /// <summary>
    /// Copies point/promotion rows of a local sales invoice to the server under the new receipt
    /// key, then deletes the local rows.
    /// </summary>
    private void InsertPuanPromosyon(System.Data.DataRow drBaslik, int VRootId)
    {
        using (DataTable dtPuanPromosyon = CeGetDataTable("SELECT * FROM PUANPROMOSYONTRANS WHERE " + CompPeriodWhere() + " AND ROOT = 101 AND ROOTID = " + drBaslik["RECEIPTID"].ToString()))
        {
            ArrayList param = new ArrayList();
            for (int i = 0; i < dtPuanPromosyon.Rows.Count; i++)
            {
                // param is never cleared, so each further row appends to the earlier rows'
                // parameters.
                for (int k = 0; k < dtPuanPromosyon.Columns.Count; k++) {
                    AddParams_(param, dtPuanPromosyon.Columns[k].ColumnName, dtPuanPromosyon.Rows[i][dtPuanPromosyon.Columns[k].ColumnName]);
                } 
                
                AddParams_(param, "ROOTID", VRootId);
                InsertTable_("PUANPROMOSYONTRANS", param);
            }

            CeRunCommand("DELETE PUANPROMOSYONTRANS WHERE " + CompPeriodWhere() + " AND ROOT = 101 AND ROOTID = " + drBaslik["RECEIPTID"].ToString(), null);
        }
    }

    /// <summary>
    /// Undoes the COMPANYID = -1 marking for one key. Errors are ignored because this runs inside
    /// error handling.
    /// </summary>
    private void CeTablodaIslemiGeriAl(string VTableName, string Keyfield, int PanelDosyaBaslikRef)
    {
        try
        {
            if ((VTableName != "STOCK") & (VTableName != "ACT") & (VTableName != "NOTES")&
                (VTableName != "EMPLOYEELOGINOUT"))
            {
                this.CeLib.CeRunCommand("UPDATE " + VTableName + " SET COMPANYID = " + Companyid + " WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
                if(CeLib.CeTabloVarmi(VTableName+"ITEM"))
                    this.CeLib.CeRunCommand("UPDATE " + VTableName + "ITEM SET COMPANYID = " + Companyid + " WHERE " + Keyfield + "=" + PanelDosyaBaslikRef, null);
            }
        }
        catch { }
    }
    #endregion

    #region EntegrasyonSendRecordToServer
    /// <summary>
    /// Sends all tables in dependency order. Notes and accounts go first because later documents
    /// refer to their renumbered keys. InEntegrasyonSendRecord stops a second run from starting
    /// while one is in progress. Returns false when a send failed or did not run.
    /// </summary>
    public bool EntegrasyonSendRecordToServer(ref bool InEntegrasyonSendRecord, bool IslemSon,bool tryhata)
    {
        if (InEntegrasyonSendRecord)
        {
            return false;
        }
        try
        {
            InEntegrasyonSendRecord = true;
            SetProgresBar(0, 9);
            ProgresBarStep("Notlar " + this.msg.msg_aktariliyor);
            SendDosya("NOTES", "NOTESID");

            ProgresBarStep("Cariler " + this.msg.msg_aktariliyor);
            SendDosya("ACT", "ACTID");

            ProgresBarStep("Stoklar " + this.msg.msg_aktariliyor);
            SendDosya("STOCK", "STOCKID");

            ProgresBarStep("Siparişler " + this.msg.msg_aktariliyor);
            SendDosya("ORDERS", "RECEIPTID");

            ProgresBarStep("İrsaliyeler " + this.msg.msg_aktariliyor);
            SendDosya("DELIVERY", "RECEIPTID");

            ProgresBarStep("Ziyaret Bilgileri Aktarılıyor..");
            // Events are sent here and again at the end. The deletion below clears the rows
            // already sent before the later pass.
            SendDosya("ACTEVENTS", "ACTEVENTSID");
            if (CeTabloVarmi("ACTEVENTS"))
            {
                CeRunCommand("DELETE FROM ACTEVENTS WHERE COMPANYID=-1", null);
            }
            if (CeTabloVarmi("ACTVISIT"))
            {
                // Visit rows are reset without any check that their events were sent.
                CeRunCommand("UPDATE ACTVISIT SET STATUS=0", null);
            }

            ProgresBarStep("Cari İşlem Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("ACTRECEIPT", "RECEIPTID");

            ProgresBarStep("Banka İşlem Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("BANKRECEIPT", "RECEIPTID");
            SendDosya("CASHRECEIPT", "RECEIPTID");

            ProgresBarStep("Çek-Senet İşlem Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("CSRECEIPT", "RECEIPTID");

            ProgresBarStep("Faturalar " + this.msg.msg_aktariliyor);
            SendDosya("PUBLICRECEIPT", "RECEIPTID");
            SendDosya("INVOICE", "RECEIPTID");

            ProgresBarStep("Gider Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("EXPREVRECEIPT", "RECEIPTID");

            ProgresBarStep("Stok (G/Ç) Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("STOCKRECEIPT", "RECEIPTID");

            ProgresBarStep("Transfer Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("STOCKTRANSREC", "RECEIPTID");

            ProgresBarStep("Sayım Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("STOCKCOUNT", "STOCKCOUNTID");

            ProgresBarStep("Talep Fişleri " + this.msg.msg_aktariliyor);
            SendDosya("STOCKREQ", "RECEIPTID");

            ProgresBarStep("Etiket Bilgileri " + this.msg.msg_aktariliyor);
            SendLabelPrintHistory("LABELPRINTHISTORY");

            ProgresBarStep("Kullanıcı Hareketleri " + this.msg.msg_aktariliyor);
            SendDosya("EMPLOYEELOGINOUT", "LOGID");

            ProgresBarStep("Cari Olayları " + this.msg.msg_aktariliyor);
            SendDosya("ACTEVENTS", "ACTEVENTSID");

            SetHiderBar(IslemSon);
            return true;
        }
        catch (Exception em)
        {
            if(tryhata==true)
                MsgUyar("Hata : " + em.Message);
        }
        finally
        {
            // The flag is reset even after an error, so a later call can run again.
            InEntegrasyonSendRecord = false;
        }
        return false;
    }
    #endregion
}
