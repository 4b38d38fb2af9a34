/*
 * Computes a FIFO unit cost for stock exits in one SQL batch, and holds small string and table
 * helpers, thin wrappers over CeLib and the send routine, and an online integration dispatcher.
 * The cost method builds a temporary table of a stock's movements and matches each exit against
 * the oldest open entries with nested cursors, then reads back the average cost of the latest
 * exit. The dispatcher takes a transaction's root code and record id and calls the matching
 * builders for current account, cash, bank, cheque and expense movements. For sales invoices it
 * also runs the PERAKENDEFISIKAYDET procedure and the mixed-parcel integration. InsertSeriesTrans
 * only builds a parameter list from an item row and its header row; the caller must run it.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml.Schema;

using System.Text;
using System.Net.Sockets;

using System.Data.SqlClient;
using System.Data.SqlServerCe;
	public partial class lorvilioLib
	{

        public double GetStokFifoPrice(Int32 StockId, Int32 Gradeid, Int32 DepotId, DateTime TransDate, DateTime InsertDate)
        {

            // The batch numbers the company's movements for the stock by TRANSDATE then
            // INSERTDATE, up to both cutoffs and leaving out ROOT 304. An outer cursor walks exits
            // (QEXIT > 0) in that order. For each exit, an inner cursor walks entries that still
            // have unconsumed quantity and are dated on or before the exit, by ROWNO. Each step
            // takes min(exit remaining, entry remaining), adds it to both rows' CIKILAN and adds
            // qty * entry PRICE to the exit's COST. Example: entries 10@5 and 10@7, exit 15 takes
            // 10 (50) then 5 (35), so 85/15 ≈ 5.667.
            DataTable dt = GetDataTable_(" DECLARE @STOCKID    int," +
                                        "        @TRANSDATE   smalldatetime," +
                                        "        @ITEMNO      smallint," +
                                        "        @QEXIT float," +
                                        "        @PRICE float," +
                                        "        @CIKILAN     FLOAT," +
                                        "        @KALAN FLOAT," +
                                        "        @COST  NUMERIC(18,5)," +
                                        "        @COSTLIFO NUMERIC(18,5)," +
                                        "        @SATIRCIKILAN NUMERIC(18,5)," +
                                        "        @SENDERINSERTDATE DATETIME," +
                                        "        @SENDERSTOCKID INTEGER," +
                                        "        @SENDERTRANSDATE DATETIME," +
                                        "        @SENDERCOMPANYID INTEGER " +
                                        "  SELECT @SENDERCOMPANYID = " + Companyid.ToString() + "," +
                                        "        @SENDERSTOCKID = " + StockId.ToString() + "," +
                                        "        @SENDERTRANSDATE = CONVERT(DATETIME, '" + TransDate.ToString("dd.MM.yyyy") +"', 104),"+
                                        "        @SENDERINSERTDATE = CONVERT(DATETIME, '"+InsertDate.ToString("dd.MM.yyyy HH':'mm':'ss.fff") +"', 104)" +

                                        " SELECT ROW_NUMBER() OVER (ORDER BY TRANSDATE, INSERTDATE) ROWNO, STOCKID, TRANSDATE, ITEMNO, QENTRY ,QEXIT,PRICE,INSERTDATE, CAST(0 AS FLOAT) AS CIKILAN, CAST(0 AS FLOAT) AS KALAN, CAST(0 AS DECIMAL(18,2)) AS COST INTO #FIFO FROM STOCKTRANS WITH (NOLOCK) " +
                                        " WHERE COMPANYID = @SENDERCOMPANYID AND STOCKID  =  @SENDERSTOCKID AND TRANSDATE <= @SENDERTRANSDATE AND INSERTDATE <= @SENDERINSERTDATE AND ROOT <> 304 ORDER BY TRANSDATE, INSERTDATE" +

                                        " DECLARE @ESTOCKID int," +
                                        "        @ETRANSDATE  smalldatetime," +
                                        "        @EITEMNO smallint," +
                                        "        @EQENTRY float," +
                                        "        @EPRICE      float," +
                                        "        @ECIKILAN    FLOAT," +
                                        "        @EKALAN      NUMERIC(18,2)," +
                                        "        @ECOST NUMERIC(18,2)," +
                                        "        @COSTTOTAL NUMERIC(18,2)," +
                                        "        @ROWNO int," +
                                        "        @EROWNO int" +

                                        "                                                                                 " +
                                        " DECLARE CurrLIFO SCROLL CURSOR FOR " +
                                       " SELECT STOCKID, TRANSDATE, ITEMNO, QEXIT, CIKILAN, KALAN, COST, ROWNO " +
                                        " FROM #FIFO WHERE QEXIT > 0 " +
                                        " ORDER BY TRANSDATE, INSERTDATE" +
                                        " OPEN CurrLIFO " +
                                        " FETCH FIRST FROM CurrLIFO INTO @STOCKID, @TRANSDATE, @ITEMNO, @QEXIT, @CIKILAN, @KALAN, @COST, @ROWNO" +
                                        " WHILE @@FETCH_STATUS = 0" +
                                        " BEGIN" +
                                        "  DECLARE CurrELIFO SCROLL CURSOR FOR" +
                                        "    SELECT STOCKID, TRANSDATE, ITEMNO, QENTRY, PRICE, CIKILAN, KALAN, COST, ROWNO" +
                                        "    FROM #FIFO" +
                                        "    WHERE QENTRY > 0 AND CIKILAN < QENTRY AND TRANSDATE <= @TRANSDATE" +
                                        "    ORDER BY ROWNO" +
                                        "  OPEN CurrELIFO" +
                                        "  FETCH FIRST FROM CurrELIFO INTO @ESTOCKID, @ETRANSDATE, @EITEMNO, @EQENTRY, @EPRICE, @ECIKILAN,@EKALAN, @ECOST, @EROWNO" +
                                        "   WHILE @@FETCH_STATUS = 0 AND  @CIKILAN <> @QEXIT" +
                                        "  BEGIN" +
                                        "    if (@QEXIT - @CIKILAN) > (@EQENTRY - @ECIKILAN)" +
                                        "     begin" +
                                        "      SELECT @SATIRCIKILAN = (@EQENTRY - @ECIKILAN)" +
                                        "      SELECT @ECIKILAN = @ECIKILAN + @SATIRCIKILAN" +
                                        "      SELECT @CIKILAN = @CIKILAN + @SATIRCIKILAN" +
                                        "   end" +
                                        "   else" +
                                        "    begin" +
                                        "      SELECT @SATIRCIKILAN = (@QEXIT-@CIKILAN)" +
                                        "      SELECT @ECIKILAN = @ECIKILAN + @SATIRCIKILAN" +
                                        "      SELECT @CIKILAN = @CIKILAN + @SATIRCIKILAN" +
                                        "   end" +
                                        "" +
                                        "   UPDATE #FIFO " +
                                        "     SET CIKILAN = @ECIKILAN,        " +
                                        "         KALAN   = QENTRY - @ECIKILAN" +
                                        "   WHERE STOCKID = @ESTOCKID " +
                                        "   AND TRANSDATE = @ETRANSDATE " +
                                        "   AND ITEMNO = @EITEMNO AND ROWNO = @EROWNO " +
                                        "    " +
                                        "   UPDATE #FIFO " +
                                        "     SET CIKILAN =  @CIKILAN," +
                                        "         KALAN = QEXIT - @CIKILAN," +
                                        "         COST = COST + @SATIRCIKILAN * @EPRICE" +
                                        "   WHERE STOCKID = @STOCKID " +
                                        "   AND TRANSDATE = @TRANSDATE " +
                                        "   AND ITEMNO = @ITEMNO AND ROWNO = @ROWNO" +
                                        "  " +
                                        "  FETCH NEXT FROM CurrELIFO INTO @ESTOCKID, @ETRANSDATE,@EITEMNO, @EQENTRY, @EPRICE, @ECIKILAN,@EKALAN, @ECOST, @EROWNO" +
                                        " END" +
                                        " CLOSE CurrELIFO" +
                                        " DEALLOCATE CurrELIFO" +

                                        " FETCH NEXT FROM CurrLIFO INTO @STOCKID, @TRANSDATE,@ITEMNO, @QEXIT, @CIKILAN,@KALAN, @COST, @ROWNO" +
                                        " END" +
                                        " UPDATE #FIFO" +
                                        " SET KALAN = QENTRY - CIKILAN WHERE QENTRY > 0" +
                                        " CLOSE CurrLIFO" +

                                        " DEALLOCATE CurrLIFO" +
                                        " SELECT TOP 1 CASE WHEN CIKILAN = 0 THEN 0 ELSE COST / CIKILAN END PRICE FROM #FIFO WHERE QEXIT > 0 ORDER BY ROWNO DESC" +
                                        " DROP TABLE #FIFO" );

            // Disposes the table once the price is read.
            using (dt)
            {
                // The final SELECT returns one row only when at least one exit exists; if it does
                // not, the method returns 0.
                if (KayitVarmi(dt))
                {
                    // PRICE is COST / CIKILAN of the exit with the highest ROWNO. It is 0 when no
                    // entry quantity was matched to that exit. COST is stored as DECIMAL(18,2), so
                    // the accumulated cost is rounded before the division.
                    return FieldToFloat(dt.Rows[0]["PRICE"]);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Pads STR to kactane characters with repeats of chr, prepending when SonunaEkle is false
        /// and appending otherwise. Example: ("42", "0", 5, false) gives "00042". A STR already at
        /// or over kactane is returned unchanged, never cut. A multi-character chr is added whole
        /// on each repeat, so the result can be longer than kactane.
        /// </summary>
        public string KarakterTamamla(string STR, string chr, int kactane, bool SonunaEkle)
        {
            string yeni = "";
            string sonuc = "";
            for (int i = 0; i < kactane - STR.Length; i++)
            {
                yeni += chr;
            }

            if (SonunaEkle == false)
            {
                yeni = yeni + STR;
                sonuc = yeni;

            }
            else
            {
                STR = STR + yeni;
                sonuc = STR;
            }

            return sonuc;
        }
        public string GetSifre(string PassWord, string Islem)
        {
            // An empty password skips the loop and returns an empty string.
            if (PassWord == "")
            {
                return "";

            }
            string str1 = "";
            for (int i = 0; i < PassWord.Length; i++)
            {
                // "E" raises every character code by 128. Any other value lowers it by 128, which
                // undoes an "E" call on the same text.
                if (Islem == "E")
                {
                    str1 += ((char)(PassWord[i] + 128)).ToString();
                }
                else
                {
                    str1 += ((char)(PassWord[i] - 128)).ToString();
                }
            }
            return str1;
        }
        public string GetHexValue(string S, int Baslangic, int AlanBoyu, int HexNumber)
        {
            // Baslangic is 1-based, hence the -1. Substring throws when the start plus AlanBoyu
            // runs past the end of S.
            string str = S.Substring(Baslangic - 1, AlanBoyu);
            string retString = "";
            for (int i = 0; i < AlanBoyu; i++)
            {
                if (i <= str.Length)
                {
                    // Re-encodes the field with the system default encoding on each pass. It takes
                    // the byte at position i, lowers it by HexNumber and appends the result as a
                    // character.
                    retString = retString + ((char)(System.Text.Encoding.Default.GetBytes(str)[i] - HexNumber));

                }
            }
            return retString;

        }
        public void SetNullFields(ref DataTable dt)
        {
            // Changes the table in place; ref only lets the caller's variable be replaced.
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int k = 0; k < dt.Columns.Count; k++)
                {
                    if (IsNumberField(dt.Columns[k]))
                    {
                        // A DBNull cell turns into an empty string here, so null numeric cells, as
                        // judged by IsNumberField, become 0. Non-numeric columns are left alone.
                        if (dt.Rows[r][dt.Columns[k].ColumnName].ToString() == "")
                        {
                            dt.Rows[r][dt.Columns[k].ColumnName] = 0;

                        }
                    }
                }
            }
        }

        public DateTime CeGetLastRefreshDate(string VTableName)
        {
            // Passes straight through to CeLib with the same table name.
            return CeLib.GetLastRefreshDate(VTableName);
        }
        public string GetServerRecord(string TableName, string[] KeyField, string[] ValueField, bool DeleteRecord, string ServerTableWhere, ArrayList VSqlParam)
        {
            // Adds HareketZamanlari.Tumu as the last argument, so callers of this overload cannot
            // choose another movement-time setting.
            return CeLib.GetServerRecord(TableName, KeyField, ValueField, DeleteRecord, ServerTableWhere, VSqlParam, HareketZamanlari.Tumu);
        }

        public bool SendDosya(string VTableName, string Keyfield)
        {
            // Same as SendDosyaRunProcedure except for the third argument to SendDosyaWithParam,
            // which is false here and true there.
            return SendDosyaWithParam(VTableName, Keyfield, false);
        }

        public bool SendDosyaRunProcedure(string VTableName, string Keyfield)
        {
            return SendDosyaWithParam(VTableName, Keyfield, true);
        }

        public void OnlineEntegrasyon(int VRoot        , int VRootId, string VTableName, bool PerakendeSatisProcCalistir)
        {
            if (PerakendeSatisProcCalistir == false)
            {
                // This whole block is skipped when PerakendeSatisProcCalistir is true, so only the
                // sales-invoice step below can run in that case. Roots 325 and 704 create no
                // current-account movement.
                switch (VRoot)
                {
                    case 325: break;
                    case 704: break;
                 //Cari Hareket
                    default:
                        // Any other non-zero root creates a current-account movement unless it is
                        // a stock card, sales invoice or stock transfer.
                        if (VRoot != RL.StokKarti_301 && VRoot != RL.SatisFatura_101 && VRoot != RL.StokTransfer_304 && VRoot != 0)
                        {
                            CariHareketOlustur(VTableName, VRoot, VRootId);
                        }
                        break;
                }

                //Onlineyazılan kasa hareket anında aktarılır.
                if (VRoot == RL.NakitTahsilat_406 || VRoot == RL.MusteriCekGiris_503 || VRoot == RL.MusteriSenetGiris_511 ||
                    VRoot == RL.GiderFisi_803 || VRoot == RL.KasaOdemeBanka_704)
                {
                    // The checks below are independent, so one root can reach more than one
                    // builder. KasaOdemeBanka_704 creates both cash and bank movements, cheque and
                    // bond entries create cash and cheque movements, and GiderFisi_803 creates
                    // cash and expense movements.
                    KasaHareketOlustur(VTableName, VRoot, VRootId);
                }
                //Online yazılan banka hareket anında aktarılır.
                if (VRoot == RL.KrediKartiTahsilat_605 || VRoot == RL.BankaGelenHavale_602 ||
                    VRoot == RL.KasaOdemeBanka_704)
                {
                    BankaHareketOlustur(VTableName, VRoot, VRootId);
                }

                //Online yazılan çek hareket anında aktarılır.
                if (VRoot == RL.MusteriCekGiris_503 || VRoot == RL.MusteriSenetGiris_511)
                {
                    CekHareketOlustur(VTableName, VRoot, VRootId);
                }

                //Online yazılan masraf hareket anında aktarılır.
                if (VRoot == RL.GiderFisi_803)
                {
                    GiderHareketOlustur(VTableName, VRoot, VRootId);
                }
            }
            // Runs whatever the PerakendeSatisProcCalistir flag is.
            if (VRoot == RL.SatisFatura_101)
            {
                // CompanyWhere limits the lookup to the current company. The query takes the
                // invoice by its root type and receipt id, both built into the SQL text.
                DataTable dtkontrol = GetDataTable_("SELECT * FROM INVOICE WHERE " + CompanyWhere() + "  AND TRANSTYPE = " + VRoot + " AND RECEIPTID = " + VRootId);
                // Reads the first row directly, so the invoice must already exist. A STATUS of "4"
                // skips the stored procedure, but the mixed-parcel step below still runs.
                if (((object)dtkontrol.Rows[0]["STATUS"]).ToString() != "4")
                {
                    //EXEC PERAKENDEFISIKAYDET
                    RunCommand_("EXEC dbo.PERAKENDEFISIKAYDET " + Companyid + ", " + Cperiodid + ", " + VRootId + ", 3553, 3519, 3519, 3551, 3553, 0", null);
                }
                if (VRoot == RL.SatisFatura_101)
                {
                    KarmaKoliEntegrasyon(VRoot, VRootId);
                }

            }
        }

       

        private ArrayList InsertSeriesTrans(DataRow dr, DataRow drbaslik, int VRoot, int RootId)
        {
            ArrayList VSqlParam = new ArrayList();
            // Item-level values come from dr and header-level values come from drbaslik.
            AddParams_(VSqlParam, "COMPANYID", FieldToInt(dr["COMPANYID"]));
            AddParams_(VSqlParam, "CPERIODID", FieldToInt(dr["CPERIODID"]));
            AddParams_(VSqlParam, "STOCKID", FieldToInt(dr["STOCKID"]));
            // The series id is taken from the item row's VEHICLEID column.
            AddParams_(VSqlParam, "STOCKSERIESID", FieldToInt(dr["VEHICLEID"]));
            AddParams_(VSqlParam, "TRANSDATE", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
            AddParams_(VSqlParam, "WARRANTYSTART", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
            // The warranty runs from the header's transaction date to two days later, with the
            // time of day dropped from both ends.
            AddParams_(VSqlParam, "WARRANTYEND", FieldToDateTime(drbaslik["TRANSDATE"]).AddDays(2).Date);
            AddParams_(VSqlParam, "ACTID", FieldToInt(drbaslik["ACTID"]));
            AddParams_(VSqlParam, "DEPOTID", FieldToInt(dr["DEPOTID"]));
            AddParams_(VSqlParam, "DESCRIPTION", "");
            AddParams_(VSqlParam, "ENTRYEXIT", FieldToFloat(dr["QUANTITY"]));
            AddParams_(VSqlParam, "ROOT", VRoot);
            AddParams_(VSqlParam, "ROOTID", RootId);
            AddParams_(VSqlParam, "ROOTRECEIPTNO", ((object)drbaslik["RECEIPTNO"]).ToString());
            AddParams_(VSqlParam, "ROOTRECEIPTITEMNO", ((object)dr["ITEMNO"]).ToString());
            AddParams_(VSqlParam, "INSERTUSERID", FieldToInt(dr["INSERTUSERID"]));
            // INSERTDATE uses the header's transaction date, not the current time. EDITUSERID and
            // GLBALERTID are fixed at 0.
            AddParams_(VSqlParam, "INSERTDATE", FieldToDateTime(drbaslik["TRANSDATE"]).Date);
            AddParams_(VSqlParam, "EDITUSERID", 0);
            AddParams_(VSqlParam, "GLBALERTID", 0);


            // Returns the parameters without running anything; ROOT and ROOTID record the source
            // transaction.
            return VSqlParam;
        }
	}
