/*
 * Keeps a local SQL Server Compact database in step with a SQL Server database, and writes stock
 * and account movements into it. LoadTables fills CeTableList with one string array per table: the
 * table name first, then optionally the columns to copy. CeTabloGuncelle compares each server
 * table's modify date with the CESYSTABLES bookkeeping table and builds or extends changed local
 * tables through CeCreateTable and AddColumn. It then pulls each table with GetServerRecord, which
 * either rebuilds it (RDA pull or paged bulk copy) or upserts row by row, depending on
 * SrvLib.DegisenAl. Local SQL runs through CeCreateCommand on the shared CedbGlobal connection, or
 * goes to the server when SrvLib.OnlineCalis is set. StokHareketOlustur and CariHareketOlustur
 * turn saved receipts into STOCKTRANS and ACTTRANS rows and then adjust the running balances on
 * STOCK, STOCKDEPOTREM and ACT.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using Microsoft.Win32;

using ErikEJ.SqlCe;

/// <summary>
/// One instance holds all local-database state: the shared connection, the optional transaction,
/// the lazily built RDA client and the cached CESYSTABLES rows. Nearly every method dereferences
/// SrvLib, so it must be assigned before the first call. LoadTables must run before CeTabloGuncelle
/// or GetServerRecord, because both look tables up in CeTableList.
/// </summary>
internal class lorvilioLibCe
{
    /// <summary>
    /// Single connection reused by every local command that CeCreateCommand builds. CeConnectdb
    /// sets its connection string and opens it. RdaPull closes it before each pull, and the next
    /// command reopens it through SrvLib.CeConnectdb.
    /// </summary>
    public SqlCeConnection CedbGlobal = new SqlCeConnection();

    lorvilioLib.RootList RL = new lorvilioLib.RootList();
    /// <summary>
    /// Holds one string array per table, and element 0 is the table name used for lookups. An array
    /// with only that element makes CeCreateTable copy every column of the server table. A longer
    /// array limits the copy to the listed columns, which are read from the VE_ view of the table.
    /// </summary>
    public ArrayList CeTableList = new ArrayList();
    /// <summary>
    /// Each tbl array follows the CeTableList layout: table name first, then the column names.
    /// GetServerRecord uses those names as its field list, and CeCreateTable uses them as the
    /// columns to create.
    /// </summary>
    private String[] tblUPSYSPARAM = new String[] { "UPSYSPARAM", "COMPANYID", "CPERIODID", "PARAMNAME", "PARAMVALUE", "UPSYSPARAMID", "EDITDATE", "GROUPID" };
    private String[] tblEMPLOYEE = new String[] { "EMPLOYEE", "COMPANYID", "USERID", "EMPLOYEENO", "EMPLOYEENAME", "PASS", "EMPLOYEEID", "SALESEMPLOYEE", "FAX", "PHONE2" };
    private String[] tblEMPLOYEEPICTURE = new String[] { "EMPLOYEEPICTURE", "COMPANYID", "EMPLOYEEID", "ITEMNO", "EMPLOYEEPICTURE" };
    private String[] tblEMPLOYEELOGINOUT = new String[] { "EMPLOYEELOGINOUT" };
    private String[] tblELTERMINALI = new String[] { "ELTERMINALI" };
    private String[] tblSUBEUSERS = new String[] { "SUBEUSERS", "COMPANYID", "SUBEID", "USERID", "ITEMNO" };
    private String[] tblSUBE = new String[] { "SUBE", "COMPANYID", "SUBEID", "SUBENO", "SUBEADI", "EAN8LABELNO", "EAN13LABELNO", "DIGERLABELNO", "STOCKPRICETYPEID", "DEPOTID", "CASHID", "ACTID" };
    private String[] tblLABELPRINTHISTORY = new String[] { "LABELPRINTHISTORY" };
    private String[] tblSTOCK = new String[] { "STOCK", "COMPANYID", "STOCKID", "STOCKTYPE", "STOCKNO", "STOCKNAME", "GROUPCODE", "STOCKPRICETYPEID", "PSTOCKPRICETYPEID", "POSDEPARTMAN", "VATSALES", "QREM", "UNITNAME", "UNITID", "DEPOTID", "STATUS", "CURRCODE", "VATPURCHASE", "FOLLOWLOT", "SPECCODE1", "SPECCODE2", "SPECCODE10", "SPECCODE9", "QENTRY", "QEXIT", "STOCKMINPRICE", "MATRIXSTOCKID", "PARENTID", "EDITDATE", "TAXPRIVATE", "TAXPRIVATETOTAL", "ORIGIN", "POSUNITID", "SPECIFICGRAVITY" };
    private String[] tblEINVOICEACTLIST = new String[] { "EINVOICEACTLIST", "ID", "ETIKET", "SACTID", "VKN_TCKNO", "NAME", "INSERTDATE" };
    private String[] tblSTOCKPRICELOG = new string[] { "STOCKPRICELOG", "COMPANYID", "STOCKID", "STOCKPRICETYPEID", "ITEMNO", "PRICE" };
    private String[] tblSTOCKALTER = new string[] { "STOCKALTER", "COMPANYID", "STOCKID", "STOCKIDALTER" };
    private String[] tblSTOCKLOTSTRANS = new String[] { "STOCKLOTSTRANS" };
    private String[] tblCOMPORTLIST = new String[] { "COMPORTLIST", "COMPORT", "SUBEID" };
    private String[] tblLABELPRINT = new String[] { "LABELPRINT" };
    private String[] tblSTOCKBARCODES = new String[] { "STOCKBARCODES", "COMPANYID", "STOCKID", "BARCODETYPE", "BARCODE", "UNITID", "QUANTITY", "ITEMNO", "STOCKPRICETYPEID" };
    private String[] tblSTOCKPRICE = new String[] { "STOCKPRICE", "COMPANYID", "STOCKID", "STOCKPRICETYPEID", "PRICE", "GRADEID", "CURRCODE" };
    private String[] tblSTOCKPICTURE = new String[] { "STOCKPICTURE", "COMPANYID", "STOCKID", "ITEMNO", "STOCKPICTURE" };
    /// <summary>
    /// Unlike its neighbours this array is public. Like them, it is also the field list that
    /// GetServerRecord turns into its SELECT, and there REMTYPENAME is cut to its first character.
    /// </summary>
    public String[] tblACT = new String[] { "ACT", "COMPANYID", "ACTID", "ACTNO", "ACTNAME", "ACTNAME2", "DEBIT", "CREDIT", "REMTOTAL", "REMTYPE", "REMTYPENAME", "SALESDISCRATE", "INVOICEDISCRATE2", "GROUPCODE", "INVOICEITEMDISCRATE1", "INVOICEITEMDISCRATE2", "INVOICEITEMDISCRATE3", "STOCKPRICETYPEID", "PSTOCKPRICETYPEID", "PAYMENTDAY", "TAXOFFICE", "TAXNO", "TCNO", "ADDRESS1", "ADDRESS2", "ADDRESS3", "CITY", "TOWN", "PHONE1", "PHONE2", "GSM", "EMAIL", "SPECCODE1", "SPECCODE2", "SPECCODE3", "SPECCODE4", "DEBITRISK", "WEBPASS", "CONTACTNAME", "NOTEID", "CURRCODE", "ACTTYPE", "STATUS", "DESCRIPTION", "DAILYLIMIT", "EFATURA", "GIBETIKET", "EFATURAREGISTERDATE", "COUNTRY", "CASHDISCOUNT" };
    private String[] tblEXPREV = new String[] { "EXPREV", "COMPANYID", "EXPREVID", "EXPREVNO", "EXPREVNAME", "EXPREVTYPE", "STATUS", "EDITDATE", "GROUPCODE" };
    private String[] tblEXPREVRECEIPT = new String[] { "EXPREVRECEIPT" };
    private String[] tblEXPREVRECEIPTITEM = new String[] { "EXPREVRECEIPTITEM" };
    private String[] tblPUANPROMOSYONTRANS = new String[] { "PUANPROMOSYONTRANS" };
    private String[] tblINVOICE = new String[] { "INVOICE" };
    private String[] tblINVOICEITEM = new String[] { "INVOICEITEM" };
    private String[] tblINVOICEPAYMENTBANK = new String[] { "INVOICEPAYMENTBANK" };
    private String[] tblDELIVERY = new String[] { "DELIVERY" };
    private String[] tblDELIVERYITEM = new String[] { "DELIVERYITEM" };
    private String[] tblSTOCKRECEIPT = new String[] { "STOCKRECEIPT" };
    private String[] tblSTOCKRECEIPTITEM = new String[] { "STOCKRECEIPTITEM" };
    private String[] tblORDERS = new String[] { "ORDERS" };
    private String[] tblORDERSITEM = new String[] { "ORDERSITEM" };
    private String[] tblDOCUMENTTYPE = new String[] { "DOCUMENTTYPE", "COMPANYID", "ROOT", "DOCUMENTTYPEID", "DOCUMENTTYPE", "DESCRIPTION", "SUBEID", "DEPOTID", "VATINOUT", "STOCKPRICETYPE", "RECEIPTNO", "DEPOTIDENTRY", "CASHID", "CURRCASHID" };
    private String[] tblDOCUMENTTYPEACCESS = new String[] { "DOCUMENTTYPEACCESS" };
    private String[] tblUSERDEFAULT = new String[] { "USERDEFAULT" };
    private String[] tblDEPOT = new String[] { "DEPOT", "COMPANYID", "DEPOTID", "DEPOTNO", "DEPOTNAME" };
    private String[] tblAUTACCESS = new String[] { "AUTACCESS", "COMPANYID", "USERID", "FORMID", "BUTTONID" };
    private String[] tblAUTUSERS = new String[] { "AUTUSERS", "USERID", "ADMIN" };
    private String[] tblSTOCKUNIT = new String[] { "STOCKUNIT", "COMPANYID", "UNITID", "UNITNAME" };
    private String[] tblSTOCKNOCAMPAING = new String[] { "STOCKNOCAMPAING", "COMPANYID", "STOCKNOCAMPAINGID", "STOCKID" };
    private String[] tblSTOCKUNITS = new String[] { "STOCKUNITS", "COMPANYID", "STOCKID", "UNITID", "UNITMULT", "UNITDIV", "ITEMNO" };
    private String[] tblGROUPCODEDISCOUNT = new String[] {"GROUPCODEDISCOUNT" };
    private String[] tblACTSTOCKCONT = new String[] { "ACTSTOCKCONT", "COMPANYID", "STOCKID", "ACTID", "GRADEID", "STOCKPRICETYPEID", "PRICE", "CURRCODE", "DISCOUNT1", "DISCOUNT2", "DISCOUNT3", "DISCOUNT4", "DISCOUNT5", "DISCOUNT6", "CONTSTARTDATE", "CONTFINISHDATE" };
    private String[] tblACTTRANS = new String[] { "ACTTRANS", "COMPANYID", "CPERIODID", "ACTID", "TRANSDATE", "ITEMNO", "DESCRIPTION", "ROOT", "ROOTID", "ROOTRECEIPTNO", "ROOTRECEIPTITEMNO", "DEBIT", "CREDIT", "TRANSCODE" };
    private String[] tblSTOCKTRANS = new String[] { "STOCKTRANS", "COMPANYID", "CPERIODID", "STOCKID", "DEPOTID", "TRANSDATE", "ITEMNO", "DESCRIPTION", "ROOT", "ROOTID", "ROOTRECEIPTNO", "ROOTRECEIPTITEMNO", "QENTRY", "QEXIT", "PRICE", "TOTAL", "TRANSCODE", "ACTID" };
    private String[] tblTRANSROOT = new String[] { "TRANSROOT", "ROOT", "DESCRIPTION", "MASTERTABLE" };
    private String[] tblACTSTOCKCONTGP = new String[] { "ACTSTOCKCONTGP" };
    private String[] tblSTOCKCOUNT = new String[] { "STOCKCOUNT", "COMPANYID", "STOCKCOUNTID", "TRANSDATE", "DESCRIPTION", "APPROVE", "DEPOTID", "DESCRIPTION" };
    private String[] tblSTOCKCOUNTITEM = new String[] { "STOCKCOUNTITEM", "COMPANYID", "STOCKCOUNTID", "STOCKID", "BARCODE", "STOCKNAME", "DEPOTID", "QUANTITYCOUNT", "ITEMNO" };
    private String[] tblSTOCKTRANSREC = new String[] { "STOCKTRANSREC" };
    private String[] tblSTOCKTRANSRECITEM = new String[] { "STOCKTRANSRECITEM" };
    private String[] tblSTOCKREQ = new String[] { "STOCKREQ" };
    private String[] tblSTOCKREQITEM = new String[] { "STOCKREQITEM" };
    private String[] tblSTOCKDEPARTMAN = new String[] { "STOCKDEPARTMAN" };
    private String[] tblSTOCKPRICETYPE = new String[] { "STOCKPRICETYPE" };
    private String[] tblGLBCURRTRANS = new String[] { "GLBCURRTRANS" };
    private String[] tblPOSDOVIZKASA = new String[] { "POSDOVIZKASA" };
    private String[] tblGLBCURR = new String[] { "GLBCURR" };
    private String[] tblCOMPANY = new String[] { "COMPANY" };
    private String[] tblCASH = new String[] { "CASH", "COMPANYID", "CASHID", "CASHNO", "CASHNAME", "CASHTYPE" };
    private String[] tblACTRECEIPT = new String[] { "ACTRECEIPT" };
    private String[] tblACTRECEIPTITEM = new String[] { "ACTRECEIPTITEM" };
    private String[] tblPUBLICRECEIPT = new String[] { "PUBLICRECEIPT" };
    private String[] tblPUBLICRECEIPTITEM = new String[] { "PUBLICRECEIPTITEM" };
    private String[] tblBANK = new String[] { "BANK", "COMPANYID", "BANKID", "BANKNO", "BANKNAME", "CURRCODE", "BILLTYPE", "BSMV" };
    private String[] tblBANKPOSINFO = new String[] { "BANKPOSINFO", "COMPANYID", "BANKID", "MONTH", "DESCRIPTION" };
    private String[] tblBANKRECEIPT = new String[] { "BANKRECEIPT" };
    private String[] tblBANKRECEIPTITEM = new String[] { "BANKRECEIPTITEM" };
    private String[] tblCSRECEIPT = new String[] { "CSRECEIPT" };
    private String[] tblCSRECEIPTITEM = new String[] { "CSRECEIPTITEM" };
    private String[] tblSTOCKDEPOTREM = new String[] { "STOCKDEPOTREM" };
    /// <summary>
    /// Element 0 here is PROJECT, so every lookup by table name in CeTableList and the server name
    /// list uses PROJECT, not the name of this field.
    /// </summary>
    private String[] tblPROJECTS = new String[] { "PROJECT", "PROJECTID","PROJECTNAME","PROJECTNO" };
    private String[] tblGLBSPECDEF = new String[] { "GLBSPECDEF", "COMPANYID", "ITEMNO", "CODE", "DESCRIPTION", "ROOT", "ROOTFIELD" };
    private String[] tblACTVISIT = new String[] { "ACTVISIT" };
    private String[] tblACTEVENTS = new String[] { "ACTEVENTS", "ACTID", "COMPANYID", "ACTEVENTSID", "TRANSDATE", "EVENTDATE", "EVENT", "EMPLOYEEID" };
    private String[] tblNOTES = new String[] { "NOTES" };
    private String[] tblGLBADDRESS = new String[] { "GLBADDRESS", "COMPANYID", "CARDID", "GLBADDRESSID", "GLBADDRESSNAME", "ADDRESS1", "ADDRESS2", "ADDRESS3", "CITY", "TOWN", "PHONE1", "PHONE2", "GSM", "CONTACTNAME" };
    private String[] tblMASTERQUERYITEM = new String[] { "MASTERQUERYITEM" };
    private String[] tblMASTERQUERY = new String[] { "MASTERQUERY" };
    private String[] tblACTSTOCKPRICE = new String[] { "ACTSTOCKPRICE" };
    private String[] tblACTSTOCKPRICEITEM = new String[] { "ACTSTOCKPRICEITEM" };
    private String[] tblSUBECARDS = new String[] { "SUBECARDS", "COMPANYID", "ROOT", "CARDID", "SUBEID", "SUBEPRICE" };
    private String[] tblCASHRECEIPT = new String[] { "CASHRECEIPT" };
    private String[] tblCASHRECEIPTITEM = new String[] { "CASHRECEIPTITEM" };
    private String[] tblIMPORTDATA = new String[] { "IMPORTDATA" };
    private String[] tblSTOCKPRINTERS = new String[] { "STOCKPRINTERS" };
    private String[] tblPUANPROMOSYON = new String[] { "PUANPROMOSYON" };
    private String[] tblPUANPROMOSYONSTOCKSOURCE = new String[] { "PUANPROMOSYONSTOCKSOURCE" };
    private String[] tblPUANPROMOSYONSTOCKTARGET = new String[] { "PUANPROMOSYONSTOCKTARGET" };
    private String[] tblPUANPROMOSYONACTTARGET = new String[] { "PUANPROMOSYONACTTARGET" };
    private String[] tblPUANTANIM = new String[] { "PUANTANIM" };
    private String[] tblSTOCKCATEGORY = new String[] { "STOCKCATEGORY" };
    private String[] tblSTOCKCATEGORYS = new String[] { "STOCKCATEGORYS" };
    /// <summary>
    /// Created on the first RdaPull only. Its InternetUrl and LocalConnectionString are set at that
    /// moment, and later pulls reuse them unchanged.
    /// </summary>
    SqlCeRemoteDataAccess rda;
    public lorvilioLib SrvLib;
    /// <summary>
    /// Attached to each command built by CeCreateCommand only while CeHasTrans_ is true, so several
    /// commands share one transaction when a caller sets both.
    /// </summary>
    public SqlCeTransaction CeTransaction;
    /// <summary>
    /// Cache of the CESYSTABLES rows (NAME, MODIFY_DATE, LAST_REFRESH_DATE). GetLastRefreshDate
    /// loads it only when it is null, and CeTabloGuncelle reloads it. Refresh dates written after a
    /// load therefore stay invisible to GetLastRefreshDate until the next reload.
    /// </summary>
    private DataTable dtPanelTabloChangeList;
    public bool CeHasTrans_;
    /// <summary>
    /// Reset to 0 by CeRunCommand after each successful local command.
    /// </summary>
    private int DenemeSay;


    #region GENEL TABLO OLUSTURMA

    /// <summary>
    /// Appends every table array to CeTableList and makes sure CESYSTABLES exists. The list is not
    /// cleared first, so a second call adds each entry again; lookups stop at the first match.
    /// </summary>
    public void LoadTables()
    {
        //Mutlaka main tabloda guncel sirada olmali
        CeTableList.Add(tblCOMPANY);
        CeTableList.Add(tblCSRECEIPT);
        CeTableList.Add(tblCSRECEIPTITEM);
        CeTableList.Add(tblBANKRECEIPTITEM);
        CeTableList.Add(tblBANKRECEIPT);
        CeTableList.Add(tblBANK);
        CeTableList.Add(tblACTTRANS);
        CeTableList.Add(tblSTOCKTRANS);
        CeTableList.Add(tblTRANSROOT);
        CeTableList.Add(tblACTRECEIPTITEM);
        CeTableList.Add(tblACTRECEIPT);
        CeTableList.Add(tblPUBLICRECEIPTITEM);
        CeTableList.Add(tblPUBLICRECEIPT);
        CeTableList.Add(tblCASH);
        CeTableList.Add(tblUPSYSPARAM);
        CeTableList.Add(tblEMPLOYEE);
        CeTableList.Add(tblELTERMINALI);
        CeTableList.Add(tblSUBEUSERS);
        CeTableList.Add(tblSUBE);
        CeTableList.Add(tblLABELPRINTHISTORY);
        CeTableList.Add(tblSTOCK);
        CeTableList.Add(tblSTOCKLOTSTRANS);
        CeTableList.Add(tblCOMPORTLIST);
        CeTableList.Add(tblLABELPRINT);
        CeTableList.Add(tblSTOCKBARCODES);
        CeTableList.Add(tblSTOCKPRICE);
        CeTableList.Add(tblSTOCKPICTURE);
        CeTableList.Add(tblACT);
        CeTableList.Add(tblEXPREV);
        CeTableList.Add(tblEXPREVRECEIPT);
        CeTableList.Add(tblEXPREVRECEIPTITEM);
        CeTableList.Add(tblPUANPROMOSYONTRANS);
        CeTableList.Add(tblINVOICE);
        CeTableList.Add(tblINVOICEITEM);
        CeTableList.Add(tblINVOICEPAYMENTBANK);
        CeTableList.Add(tblSTOCKRECEIPT);
        CeTableList.Add(tblSTOCKRECEIPTITEM);
        CeTableList.Add(tblDELIVERY);
        CeTableList.Add(tblDELIVERYITEM);
        CeTableList.Add(tblORDERS);
        CeTableList.Add(tblORDERSITEM);
        CeTableList.Add(tblDOCUMENTTYPE);
        CeTableList.Add(tblUSERDEFAULT);
        CeTableList.Add(tblDEPOT);
        CeTableList.Add(tblAUTACCESS);
        CeTableList.Add(tblAUTUSERS);
        CeTableList.Add(tblSTOCKUNIT);
        CeTableList.Add(tblSTOCKUNITS);
        CeTableList.Add(tblSTOCKNOCAMPAING);
        CeTableList.Add(tblGROUPCODEDISCOUNT);
        CeTableList.Add(tblACTSTOCKCONT);
        CeTableList.Add(tblACTSTOCKCONTGP);
        CeTableList.Add(tblSTOCKCOUNT);
        CeTableList.Add(tblSTOCKCOUNTITEM);
        CeTableList.Add(tblSTOCKTRANSREC);
        CeTableList.Add(tblSTOCKTRANSRECITEM);
        CeTableList.Add(tblSTOCKDEPARTMAN);
        CeTableList.Add(tblSTOCKPRICETYPE);
        CeTableList.Add(tblGLBCURRTRANS);
        CeTableList.Add(tblPOSDOVIZKASA);
        CeTableList.Add(tblGLBCURR);
        CeTableList.Add(tblPROJECTS);
        CeTableList.Add(tblEMPLOYEEPICTURE);
        CeTableList.Add(tblEMPLOYEELOGINOUT);
        CeTableList.Add(tblGLBSPECDEF);
        CeTableList.Add(tblACTVISIT);
        CeTableList.Add(tblACTEVENTS);
        CeTableList.Add(tblSTOCKREQ);
        CeTableList.Add(tblSTOCKREQITEM);
        CeTableList.Add(tblNOTES);
        CeTableList.Add(tblGLBADDRESS);
        CeTableList.Add(tblDOCUMENTTYPEACCESS);
        CeTableList.Add(tblBANKPOSINFO);
        CeTableList.Add(tblMASTERQUERYITEM);
        CeTableList.Add(tblMASTERQUERY);
        CeTableList.Add(tblSTOCKPRICELOG);
        CeTableList.Add(tblACTSTOCKPRICE);
        CeTableList.Add(tblACTSTOCKPRICEITEM);
        CeTableList.Add(tblSUBECARDS);
        CeTableList.Add(tblCASHRECEIPT);
        CeTableList.Add(tblCASHRECEIPTITEM);
        CeTableList.Add(tblIMPORTDATA);
        CeTableList.Add(tblSTOCKPRINTERS);
        CeTableList.Add(tblPUANPROMOSYON);
        CeTableList.Add(tblPUANPROMOSYONACTTARGET);
        CeTableList.Add(tblPUANPROMOSYONSTOCKTARGET);
        CeTableList.Add(tblPUANPROMOSYONSTOCKSOURCE);
        CeTableList.Add(tblPUANTANIM);
        CeTableList.Add(tblSTOCKCATEGORY);
        CeTableList.Add(tblSTOCKCATEGORYS);
        CeTableList.Add(tblSTOCKALTER);
        CeTableList.Add(tblEINVOICEACTLIST);



        // CESYSTABLES holds each server table's MODIFY_DATE, written by CeTabloGuncelle, and its
        // LAST_REFRESH_DATE, stamped by the pulls. CeTabloVarmi also answers false when the .sdf
        // file does not exist yet. In that case this CREATE goes through CeCreateCommand, which
        // connects first.
        if (!CeTabloVarmi("CESYSTABLES"))
        {
            CeRunCommand("CREATE TABLE CESYSTABLES (NAME NVARCHAR(100), MODIFY_DATE DATETIME, LAST_REFRESH_DATE DATETIME)", null);
        }

        // STOCKDEPOTREM is appended after the bookkeeping check. CeTabloGuncelle also reads this
        // name from sysobjects, not only from sys.tables.
        CeTableList.Add(tblSTOCKDEPOTREM);

    }

    /// <summary>
    /// True only for a non-null connection in the Open state. CeConnectdb uses this check to avoid
    /// resetting the connection string of an open connection, which ADO.NET does not allow.
    /// </summary>
    public bool CeHasActiveConnection()
    {
        if (CedbGlobal != null && CedbGlobal.State == ConnectionState.Open)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Native LoadLibrary imported from Coredll.dll. PreLoadSqlCe uses it to load the SQL Server
    /// Compact engine DLLs by full path.
    /// </summary>
    [DllImport("Coredll.dll", CharSet = CharSet.Ansi, SetLastError = true)]
    static extern IntPtr LoadLibrary(String librayName);
    

    #endregion

    /// <summary>
    /// Looks in AUTACCESS for a row with form 105 and this button id for the current company and
    /// user. A matching row means the action is blocked: the method returns false and, when
    /// ShowMesaj is set, shows the warning. No row returns true. Example: TagNo 12 with one
    /// matching row returns false. On any exception the error is logged and the method falls
    /// through to return true.
    /// </summary>
    public bool GetYetkisiVar(int TagNo, bool ShowMesaj)
    {
        try
        {
            /*
            mutlaka ayri ayri yaz.. autaccess mantigi kullan
          
             */
            using (DataTable dt = SrvLib.CeGetDataTable("SELECT FORMID FROM AUTACCESS " + "WHERE COMPANYID = " + SrvLib.Companyid + " AND USERID = " + SrvLib.UserId + " AND FORMID = 105 " + " AND BUTTONID = " + TagNo + ""))
            {
                // The warning appears only when ShowMesaj is set and a row was found. The return
                // value does not depend on ShowMesaj.
                if (ShowMesaj)
                    if (dt.Rows.Count > 0)
                        SrvLib.MsgUyar("YETKİNİZ YOK !");

                //Beklenen de iznin olmamasi
                return dt.Rows.Count == 0;
            }
        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog("GetYetkisiVar : " + ex.Message, ex);
        }

        //Beklenmeyen bir hata olursa default yetki ver basilsin..
        return true;
    }
    /// <summary>
    /// Returns the text of ProgramPath\SQL\&lt;tblname&gt;.SQL with one leading space, or an empty
    /// string when the folder or file is missing or the file is empty. Callers splice the result
    /// directly after an existing condition in a WHERE clause, so the file text must be valid SQL
    /// in that position. Example: a STOCK file holding AND GROUPCODE = 'X' adds that condition to
    /// every stock filter.
    /// </summary>
    public string SQLDosyaVarmi(string tblname)
    {
        if (Directory.Exists(SrvLib.ProgramPath+"\\SQL\\") && File.Exists(SrvLib.ProgramPath+"\\SQL\\" + tblname + ".SQL"))
        {
            using (StreamReader SR_ = new StreamReader(SrvLib.ProgramPath+"\\SQL\\" + tblname + ".SQL"))
            {
                string st = SR_.ReadToEnd();
                if (st.Length > 0)
                {
                    return " " + st + "";
                }
                else
                {
                    return "";
                }
            }
        }
        return "";
    }
    /// <summary>
    /// Bulk-copies one page of server rows into the local table with SqlCeBulkCopy over CedbGlobal,
    /// then stamps the table's LAST_REFRESH_DATE in CESYSTABLES. The stamp is written only after
    /// WriteToServer succeeds. Any exception is logged with the table name and turns into false,
    /// which GetServerRecord reports as a failed table.
    /// </summary>
    private bool DoBulkCopy(bool keepNulls, DataTable reader, string tableName, string[] KeyField)
    {
        try
        {
            SqlCeBulkCopyOptions options = SqlCeBulkCopyOptions.Default;
            // keepNulls asks the copy to keep null source values rather than fill in local column
            // defaults.
            if (keepNulls)
            {
                options |= SqlCeBulkCopyOptions.KeepNulls;
                options = SqlCeBulkCopyOptions.KeepNulls;
            }

            using (SqlCeBulkCopy copy = new SqlCeBulkCopy(CedbGlobal, options))
            {
                // The destination must already exist locally. GetServerRecord drops and recreates
                // the table before the first page.
                copy.DestinationTableName = tableName;
                copy.WriteToServer(reader);
                ArrayList SqlParams = new ArrayList();
                SqlParams.Clear();
                // The refresh stamp is rewritten after every page, so a run that fails midway
                // still records the time of the last copied page.
                CeAddParams(SqlParams, "LAST_REFRESH_DATE", SrvLib.GetDate());
                CeRunCommand("UPDATE CESYSTABLES SET LAST_REFRESH_DATE = @LAST_REFRESH_DATE" + " WHERE NAME = '" + tableName + "'", SqlParams);
                SrvLib.HafizaTemizle();
                return true;
            }
        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog(tableName + " Hata DoBulkCopy:" + ex.Message, ex);
            return false;
        }

    }

    /// <summary>
    /// Reloads one table through SQL Server Compact Remote Data Access. The local table is dropped,
    /// Pull recreates it from the server query, NVARCHAR sizes are aligned with the server, and the
    /// server's indexes are rebuilt locally. The server query is ServerSql followed by a per-table
    /// WHERE built here; for STOCKTRANS and ACTTRANS, the derived table passed in viewsql becomes
    /// the whole query. Errors are shown to the user per table instead of being thrown.
    /// </summary>
    public void RdaPull(string CeTableName, string ServerSql, string viewsql, string WHERE)
    {

        try
        {
            // The local connection is closed before the pull. The next local command reopens it
            // through SrvLib.CeConnectdb inside CeCreateCommand.
            CedbGlobal.Close();

            string universalConnectionString = "Provider=SQLOLEDB;Data Source=" + SrvLib.ServerName + ";Initial Catalog=" + SrvLib.DatabaseName + ";User Id=" + SrvLib.Sqluser + ";Password=" + SrvLib.Sqlpass + "";

            // The RDA client is built once. Later calls reuse it with the URL read from SYSTEM.XML
            // on the first call.
            if (rda == null)
            {
                rda = new SqlCeRemoteDataAccess();

                rda.InternetUrl = SrvLib.XmlDegerAl("SYSTEM.XML", "ISSURL", "");
                rda.LocalConnectionString = CedbGlobal.ConnectionString;
            }
            // WHERE 0 = 1 returns no rows but the full server column list. The list decides below
            // whether a COMPANYID filter applies.
            DataTable dtCloumn = SrvLib.GetDataTable_("SELECT * FROM " + CeTableName + " WHERE 0 = 1");
            string SqlWhere  = "";

            // RDA Pull creates the local table itself and fails when the table already exists, so
            // an existing copy is dropped first.
            if (CeTabloVarmi(CeTableName)) SrvLib.CeRunCommand("DROP TABLE " + CeTableName , null);

            // Tables without a COMPANYID column get no filter at all. COMPANY gets 1 = 1, so the
            // per-table AND conditions below still form valid SQL.
            if (dtCloumn.Columns.IndexOf("COMPANYID") > -1)
            {
                if (CeTableName != "COMPANY")
                {
                    SqlWhere = " WHERE " + SrvLib.CompanyWhere() + "";
                }
                else
                {
                    SqlWhere = " WHERE 1 = 1";
                }
                // STOCK and the tables tied to it keep only rows of stocks with STATUS 2, and
                // STOCK itself also requires MATRIX 0. Each condition can be extended by the
                // matching SQL file through SQLDosyaVarmi.
                if (CeTableName == "STOCK")
                    SqlWhere += " AND STATUS=2 AND MATRIX=0" + SQLDosyaVarmi("STOCK");
                if (CeTableName == "STOCKBARCODES")
                    SqlWhere += " AND STOCKID IN (SELECT STOCKID FROM STOCK WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("STOCK") + " AND STATUS=2)" + SQLDosyaVarmi("STOCKBARCODES");
                if (CeTableName == "STOCKPRICE")
                    SqlWhere += " AND STOCKID IN (SELECT STOCKID FROM STOCK WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("STOCK") + " AND STATUS=2 )" + SQLDosyaVarmi("STOKPRICE");
                if (CeTableName == "STOCKPICTURE")
                    SqlWhere += " AND STOCKID IN (SELECT STOCKID FROM STOCK WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("STOCK") + " AND STATUS=2)" + SQLDosyaVarmi("STOCKPICTURE");
                // AUTACCESS keeps only form 105, the same form GetYetkisiVar checks. The extra
                // text here comes from the BANK SQL file.
                if (CeTableName == "AUTACCESS")
                    SqlWhere += " AND FORMID = 105 " + SQLDosyaVarmi("BANK");
                //Aboneye verilan tablolar disinda islem yapilmis aktarimi istemiyorum
                if (CeTableName == "BANK")
                    SqlWhere += " AND DESCRIPTION=''" + SQLDosyaVarmi("BANK");
                // Transfer receipts keep rows with NOTENT = 1. Their items are limited to those
                // receipts through a subquery on STOCKTRANSREC.
                if (CeTableName == "STOCKTRANSREC")
                    SqlWhere += " AND NOTENT = 1";
                if (CeTableName == "STOCKTRANSRECITEM")
                    SqlWhere += " AND RECEIPTID IN (SELECT A.RECEIPTID FROM STOCKTRANSREC A" + "  WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.NOTENT = 1)";
                // ACT keeps accounts with STATUS 2. GLBADDRESS, ACTVISIT and ACTSTOCKCONT are
                // limited to those accounts through a subquery on ACT.
                if (CeTableName == "ACT")
                    SqlWhere += " AND STATUS=2 " + SQLDosyaVarmi("ACT");
                if (CeTableName == "GLBADDRESS")
                    SqlWhere += " AND CARDID IN (SELECT ACTID FROM ACT WHERE STATUS=2 AND COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + ")";
                if (CeTableName == "ACTVISIT")
                    SqlWhere += " AND ACTID IN (SELECT ACTID FROM ACT WHERE STATUS=2 AND COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + ")";

                if (CeTableName == "ACTSTOCKCONT")
                    SqlWhere += " AND ACTID IN (SELECT ACTID FROM ACT WHERE STATUS = 2 AND COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + ")";
                // For STOCKTRANS the whole query moves into SqlWhere and ServerSql is emptied. The
                // Pull call concatenates ServerSql and SqlWhere, so it sends SELECT * FROM
                // (derived table) A WHERE STOCKID IN (...). This replaces the company filter set
                // above; the derived table from GetStockTransSql already filters by company.
                if (CeTableName == "STOCKTRANS")
                {
                    ServerSql = "SELECT * FROM " + viewsql;
                    SqlWhere = ServerSql + " WHERE STOCKID IN (SELECT STOCKID FROM  STOCK   WHERE STATUS=2 AND MATRIX=0 AND COMPANYID = " +
                    SrvLib.Companyid + SQLDosyaVarmi("STOCK") + ")";
                    ServerSql = "";
                }
                // ACTTRANS follows the same pattern, with the account subquery in place of the
                // stock subquery.
                if (CeTableName == "ACTTRANS")
                {
                    ServerSql = "SELECT * FROM " + viewsql;
                    SqlWhere = ServerSql + " WHERE ACTID IN (SELECT A.ACTID FROM ACT WHERE COMPANYID = " +
                        SrvLib.Companyid + SQLDosyaVarmi("ACT") + " AND STATUS=2)";
                    ServerSql = "";
                }

            }
            try
            {
                // TrackingOff pulls the table without change tracking, so the table cannot be
                // pushed back to the server through RDA.
                rda.Pull(CeTableName, ServerSql + SqlWhere, universalConnectionString, RdaTrackOption.TrackingOff);
                //Navlunda CE varchar sorun olmasin
                AlterColumnSize(CeTableName);
            }
            catch (SqlException ex)
            {
                // Pull errors are shown with the table name and swallowed, so CeCreateIndex still
                // runs after a failed pull.
                SrvLib.MsgUyar(ex.Message + " TableName : " + CeTableName);
            }

            catch (System.Exception ex)
            {
                SrvLib.MsgUyar(ex.Message + " TableName : " + CeTableName);
            }

        }
        catch (SqlCeException ex)
        {
            // Errors from closing the connection, building the RDA client or the column probe end
            // up here, shown without the table name.
            SrvLib.MsgUyar(ex.Message);
        }
        catch (System.Exception ex)
        {
            SrvLib.MsgUyar(ex.Message);
        }
        // Runs whatever happened above. CeCreateIndex has no catch of its own, so a failing CREATE
        // INDEX leaves this method as an exception.
        CeCreateIndex(CeTableName);
    }

    /// <summary>
    /// Gives each local NVARCHAR column the length of its server column, matching names between the
    /// local INFORMATION_SCHEMA.columns and the server's syscolumns. For each local column, the
    /// first server column with the same name is checked: equal lengths are left alone, and
    /// different ones trigger ALTER COLUMN. Example: local DESCRIPTION NVARCHAR(50) against a
    /// server length of 100 becomes NVARCHAR(100). Any error ends the method silently.
    /// </summary>
    public void AlterColumnSize(string TableName)
    {
        //Create de size uyusmasi
        try
        {
            DataTable dtCe = CeGetDataTable("select COLUMN_NAME, CHARACTER_MAXIMUM_LENGTH from INFORMATION_SCHEMA.columns WHERE TABLE_NAME = '" + TableName + "' AND DATA_TYPE = 'NVARCHAR'");
            DataTable dtServer = SrvLib.GetDataTable_("SELECT b.name, b.length FROM SYSOBJECTS A, SYSCOLUMNS B where a.id = b.id and a.name = '" + TableName + "' and b.xtype = 231");
            for (int i = 0; i < dtCe.Rows.Count; i++)
            {
                for (int j = 0; j < dtServer.Rows.Count; j++)
                {
                    if (dtServer.Rows[j]["name"].ToString() == dtCe.Rows[i]["COLUMN_NAME"].ToString())
                    {
                        // Equal sizes break out of the inner loop without a change. A local column
                        // with no server counterpart is left as it is.
                        if (SrvLib.FieldToInt(dtServer.Rows[j]["length"]) == SrvLib.FieldToInt(dtCe.Rows[i]["CHARACTER_MAXIMUM_LENGTH"]))
                            break;
                        CeRunCommand("ALTER TABLE " + TableName + " ALTER COLUMN " + dtCe.Rows[i]["COLUMN_NAME"].ToString()
                            + " NVARCHAR(" + dtServer.Rows[j]["length"].ToString() + ")", null);
                        break;
                    }
                }
            }

        }
        catch
        {
        }

    }
    /// <summary>
    /// Fetches the GLBCURRTRANS rows for the latest CURRDATE on the server, keyed by CURRDATE and
    /// CURRCODE. It goes through GetServerRecord with no delete and the default Tumu period. A
    /// failure anywhere is shown to the user rather than thrown.
    /// </summary>
    public void GetGunlukDoviz()
    {
        try
        {
            ArrayList SqlParams = new ArrayList();
            string[] KeyField = new String[] { "CURRDATE", "CURRCODE" };
            SqlParams.Clear();
            // GetLastCurrDate falls back to the current time when its server query fails, so the
            // filter then asks for rates dated at that moment.
            SrvLib.AddParams_(SqlParams, "CURRDATE", GetLastCurrDate());
            GetServerRecord(tblGLBCURRTRANS[0], KeyField, tblGLBCURRTRANS, false, " WHERE CURRDATE = @CURRDATE",
                SqlParams);

        }
        catch (Exception Ex)
        {
            SrvLib.MsgUyar("Dovizler Alınamadı." + Environment.NewLine + "Hata : " + Ex.Message);
        }
    }
    /// <summary>
    /// Runs a non-query and returns "ok;" followed by the affected row count, e.g. "ok;0" when an
    /// UPDATE matched nothing; UpdateStock tests for that value. With SrvLib.OnlineCalis the
    /// statement goes to the server instead, after its parameters are converted. Locally, failures
    /// are logged with the expanded statement and rethrown as a plain System.Exception carrying
    /// only the message, so callers cannot catch them as SqlCeException.
    /// </summary>
    public string CeRunCommand(String sqlString, ArrayList SqlParams)
    {
        if (SrvLib.OnlineCalis)
        {
            SqlParams = SrvLib.ConvertSqlCeParamToSqlParam(SqlParams);
            return SrvLib.RunCommand_(sqlString, SqlParams);
        }
        // If CeCreateCommand returned null, ExecuteNonQuery raises a NullReferenceException inside
        // the try. That exception is logged and rethrown like any other failure.
        using (SqlCeCommand Command = CeCreateCommand(sqlString, SqlParams))
        {
            try
            {
                int rowsAffected = Command.ExecuteNonQuery();
                DenemeSay = 0;
                return "ok;" + rowsAffected;
            }
            catch (SqlCeException ex)
            {
                SrvLib.WriteLog("CeRunCommandSql : " + SrvLib.GetSqlAcikHaldeCe(sqlString, SqlParams) + " > " + SrvLib.GetErrors(ex), ex);
                throw new System.Exception(ex.Message);

            }
            catch (System.Exception ex)
            {

                SrvLib.WriteLog("CeRunCommand : " + SrvLib.GetSqlAcikHaldeCe(sqlString, SqlParams) + ex.Message, ex);
                throw new System.Exception(ex.Message);
            }
        }





    }
    /// <summary>
    /// Checks the local INFORMATION_SCHEMA.TABLES for the name. It returns false without connecting
    /// when the .sdf file under ProgramPath\data does not exist, and false when
    /// CeGetDataTableForParams returns null. With SrvLib.OnlineCalis the query goes to the server,
    /// but the file check still comes first.
    /// </summary>
    public bool CeTabloVarmi(String TableName)
    {
        if (!File.Exists(SrvLib.ProgramPath + "data\\DalreRex.sdf"))
        {
            return false;
        }

        DataTable dtOku = CeGetDataTableForParams("SELECT TABLE_NAME FROM "
        + "INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = '" + TableName + "'", null);
        if (dtOku == null)
        {
            return false;
        }
        return dtOku.Rows.Count > 0;
    }

    /// <summary>
    /// Checks INFORMATION_SCHEMA.COLUMNS for the table and column pair, using the names exactly as
    /// passed.
    /// </summary>
    public bool CeAlanVarmi(String TableName, String FieldName)
    {
        DataTable dtOku;
        dtOku = CeGetDataTableForParams("SELECT COLUMN_NAME FROM "
            + "INFORMATION_SCHEMA.COLUMNS" + " WHERE TABLE_NAME = '" + TableName + "' AND COLUMN_NAME = '" + FieldName + "'", null);
        return dtOku.Rows.Count > 0;
    }
    /// <summary>
    /// Creates the table with one column, or adds one column to it, from a type string supplied by
    /// CeCreateTable. tbl is the local table's empty schema. When tbl is null the table does not
    /// exist yet and CREATE TABLE is emitted; otherwise ALTER TABLE ... ADD runs only when the
    /// column is missing. Example: a tbl without STOCKNAME, type nvarchar(100) and Identity 0 gives
    /// ALTER TABLE STOCK ADD STOCKNAME NVARCHAR(100). With tbl null it gives CREATE TABLE STOCK
    /// (STOCKNAME NVARCHAR(100)).
    /// </summary>
    public void AddColumn(DataTable tbl, String TableName, String FieldName, String FieldType, int Identity)
    {

        // First, the table's LAST_REFRESH_DATE in CESYSTABLES is set back to 1900, even when the
        // column already exists. Pulls filter on EDITDATE >= the refresh date, so the next pull of
        // this table fetches every row again. The UPDATE changes nothing when the table has no
        // CESYSTABLES row.
        ArrayList SqlParams = new ArrayList();
        SqlParams.Clear();
        CeAddParams(SqlParams, "NAME", TableName);
        CeAddParams(SqlParams, "LAST_REFRESH_DATE", SrvLib.StrToDateTime("01.01.1900"));
        CeUpdateTable("CESYSTABLES", SqlParams, "NAME = '" + TableName + "'");

        FieldType = FieldType.ToUpper().Replace("İ", "I");

        // DECIMAL becomes FLOAT and DATE becomes DATETIME in the local table. Other type names
        // pass through unchanged.
        if (FieldType == "DECIMAL") FieldType = "FLOAT";
        if (FieldType == "DATE") FieldType = "DATETIME";

        bool TabloVarmi = tbl != null;

        bool GelenSutunuVarmi = false;

        string SQLString = "";
        string Indent = "";

        // The caller passes the server column's colstat here. Only a value of 1 adds
        // IDENTITY(1,1).
        if (Identity == 1)
        {
            Indent = " IDENTITY (1,1) ";
        }

        GelenSutunuVarmi = false;
        if (TabloVarmi)
        {
            // The flag ends true only when the schema already holds a column named FieldName,
            // found by DataTable's column lookup.
            for (int i = 0; i < tbl.Columns.Count; i++)
            {
                GelenSutunuVarmi = tbl.Columns.IndexOf(FieldName) != -1;
                if (GelenSutunuVarmi) break;
            }
        }

        // A length of -1 is what the server reports for max-size types. Such columns are created
        // locally as NVARCHAR(100).
        if (FieldType == "NVARCHAR(-1)")
        {
            FieldType = "NVARCHAR(100)";
        }

        if (TabloVarmi)
        {
            SQLString = "ALTER TABLE " + TableName;
        }
        else
        {
            SQLString = "CREATE TABLE " + TableName;
        }
        if (!GelenSutunuVarmi)
        {
            if (TabloVarmi)
            {
                SQLString = SQLString + " ADD " + FieldName + " " + FieldType + Indent;
            }
            else
            {
                SQLString = SQLString + " (" + FieldName + " " + FieldType + Indent + ")";
            }
            // CeRunCommand throws on failure, so a rejected CREATE or ALTER ends the caller's
            // loop. CeCreateTable swallows the exception.
            CeRunCommand(SQLString, null);
        }

    }
    /// <summary>
    /// Runs a SELECT without parameters. It goes to the server when SrvLib.OnlineCalis is set;
    /// otherwise it runs locally through CeGetDataTableForParams, which returns null on failure.
    /// </summary>
    public DataTable CeGetDataTable(String sqlCommand)
    {
        if (SrvLib.OnlineCalis)
        {
            return SrvLib.GetDataTable_(sqlCommand);
        }
        return CeGetDataTableForParams(sqlCommand, null);
    }
    /// <summary>
    /// Fills a DataSet from one local SELECT and returns its first table, or returns the server
    /// result when SrvLib.OnlineCalis is set. Failures are logged and give null, so callers that
    /// read Rows straight away fail with a NullReferenceException. A SqlCeException whose message
    /// contains "The column name is not valid" also shows the user a message pointing to the data
    /// download menu.
    /// </summary>
    public DataTable CeGetDataTableForParams(String sqlCommand, ArrayList SqlParams)
    {
        if (SrvLib.OnlineCalis)
        {
            SqlParams = SrvLib.ConvertSqlCeParamToSqlParam(SqlParams);
            return SrvLib.GetDataTableForParams_(sqlCommand, SqlParams);
        }
        CommandType commandType = CommandType.Text;

        DataSet DataGlobal = new DataSet();
        SqlCeCommand sqlCommand2 = CeCreateCommand(sqlCommand, commandType, SqlParams);
        SqlCeDataAdapter Adp = new SqlCeDataAdapter();
        try
        {
            Adp.SelectCommand = sqlCommand2;
            Adp.Fill(DataGlobal);
            return DataGlobal.Tables[0];
        }
        catch (SqlCeException ex)
        {
            if (ex.Message.IndexOf("The column name is not valid") != -1)
            {
                SrvLib.MsgUyar("'Veri Al/Ver' Menüsünden" + Environment.NewLine + " 'Ana Makinadan Veri Al'" + Environment.NewLine + "İşlemini Yapmalısınız");
            }
            SrvLib.WriteLog("CeDataTable getirmede hata Sql : " + sqlCommand + " > " + SrvLib.GetErrors(ex), ex);
            return null;

        }
        catch (System.Exception ex)
        {   
            SrvLib.WriteLog("CeDataset getirmede hata : " + sqlCommand + " = " + (ex.Message), ex);
            return null;
        }
        finally
        {
            // The command, the adapter's select command (the same object) and the adapter are
            // disposed in every outcome. The returned table is not disposed.
            sqlCommand2.Dispose();
            Adp.SelectCommand.Dispose();
            Adp.Dispose();

        }

    }
    /// <summary>
    /// Recreates the server's indexes of one table in the local database. For each named index with
    /// groupid 1 in the server's sysindexes, it reads the key columns from sysindexkeys in colid
    /// order and keeps only those present locally. It then runs CREATE INDEX, or CREATE UNIQUE
    /// INDEX for status 2066, under the server's index name. STOCK, STOCKDEPOTREM and SUBECARDS
    /// then receive fixed extra indexes. There is no catch, so a failing CREATE, for example for a
    /// name that already exists, propagates to the caller.
    /// </summary>
    public void CeCreateIndex(String TableName)
    {
        DataTable dtIndex = SrvLib.GetDataTable_("select name, id, indid, status FROM sysindexes where "
        + "id in (select id from sysobjects where name = '" + TableName + "') and groupid = 1 and name is not null");
        DataTable dt;
        // Empty schema of the local table. It drops key columns the local copy lacks, as happens
        // when CeCreateTable copied only the listed columns.
        DataTable dtFields = SrvLib.CeGetDataTable("select * from " + TableName + " where 0 = 1");

        String SQLString = "";

        for (int i = 0; i < dtIndex.Rows.Count; i++)
        {

            if (dtIndex.Rows[i]["status"].ToString() == "2066")
            {
                SQLString = "CREATE UNIQUE INDEX " + dtIndex.Rows[i]["name"] + " ON " + TableName + "(";
            }
            else
            {
                SQLString = "CREATE INDEX " + dtIndex.Rows[i]["name"] + " ON " + TableName + " (";
            }


            dt = SrvLib.GetDataTable_("select b.name from sysindexkeys a, syscolumns b "
            + " where a.id = b.id and a.colid = b.colid "
            + " and a.id = '" + dtIndex.Rows[i]["id"] + "' and a.indid = " + dtIndex.Rows[i]["indid"] + " ORDER BY a.colid");


            // A comma follows every kept column except the server's last key column. When that
            // last column is missing locally, the text ends in a comma, which is trimmed below.
            // Example: keys A, B, C with C missing give "(A,B," and then "(A,B)". With every key
            // missing, the text stays "(" and becomes "()".
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (dtFields.Columns.IndexOf(dt.Rows[j]["name"].ToString()) != -1)
                {
                    SQLString = SQLString + dt.Rows[j]["name"];
                    if (j < (dt.Rows.Count - 1))
                    {
                        SQLString = SQLString + ",";
                    }
                }
            }


            if (SQLString[SQLString.Length - 1] == ',')
            {
                SQLString = SQLString.Substring(0, SQLString.Length - 1);
            }
            SQLString = SQLString + ")";
            // An index with no local columns yields "()" and is skipped rather than sent.
            if (SQLString.IndexOf("()") == -1)
            {
                CeRunCommand(SQLString, null);
            }


        }

        //COMPANYID WITH STOCKNAME INDEX GUNCELLENDIKTEN SCROLL ICINDE KONULMASINDAN DOLAYI STOKNAME INDEXI DE EKLENMELI


        if (TableName == "STOCK")
        {
            // These STOCK indexes are added on top of the server's, on STOCKNAME and on
            // combinations of COMPANYID, GROUPCODE, STOCKID and the spec codes. Their names are
            // fixed prefixes plus the table name, for example IX_CSSTOCK.
            SQLString = "CREATE INDEX IX_CS_NAME" + TableName + " ON " + TableName + " (STOCKNAME)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CS" + TableName + " ON " + TableName + " (COMPANYID,STOCKNAME)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSD" + TableName + " ON " + TableName + " (COMPANYID,STOCKID)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDG" + TableName + " ON " + TableName + " (COMPANYID,GROUPCODE)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDGS" + TableName + " ON " + TableName + " (COMPANYID,GROUPCODE,SPECCODE1)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDGSD_11" + TableName + " ON " + TableName + " (COMPANYID,SPECCODE1)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDGSD" + TableName + " ON " + TableName + " (COMPANYID,SPECCODE2)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDGSD_1" + TableName + " ON " + TableName + " (COMPANYID,GROUPCODE,SPECCODE1,SPECCODE2)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX_CSDGSD_spec10" + TableName + " ON " + TableName + " (SPECCODE10,STOCKID,COMPANYID)";
            CeRunCommand(SQLString, null);
        }

        if (TableName == "STOCKDEPOTREM")
        {
            // STOCKDEPOTREM gets IXSTOCKDEPOTREM on company, stock and depot, and IXSTOCKDEPOTREM1
            // on company and stock. These fit the STOCKID and DEPOTID lookups in UpdateStock.
            SQLString = "CREATE INDEX IX" + TableName + " ON " + TableName + " (COMPANYID, STOCKID, DEPOTID)";
            CeRunCommand(SQLString, null);
            SQLString = "CREATE INDEX IX" + TableName + "1 ON " + TableName + " (COMPANYID, STOCKID)";
            CeRunCommand(SQLString, null);


        }
        if (TableName == "SUBECARDS")
        {
            // SUBECARDS gets one index on COMPANYID, SUBEID and ROOT, named IXSUBECARDS_11.
            SQLString = "CREATE INDEX IX" + TableName + "_11 ON " + TableName + " (COMPANYID, SUBEID,ROOT)";
            CeRunCommand(SQLString, null);
        }

    }
    /// <summary>
    /// Builds or extends the local copy of a server table from the server's column catalogue.
    /// Without VFieldList, every column of the server table is added. With it, the catalogue of the
    /// server view VE_&lt;name&gt; is read and only the columns named in VFieldList are added. Each
    /// column goes through AddColumn, which creates the table on the first column and alters it
    /// afterwards. Server indexes are copied only when the table did not exist at the start, and
    /// every error is swallowed.
    /// </summary>
    public void CeCreateTable(String TableName, String[] VFieldList)
    {
        /* Filed Listesi gelirse eklemek icin gelen field adinin basina VE_ getirilir.
         */
        try
        {
            if (VFieldList != null)
            {
                TableName = "VE_" + TableName;
            }

            // The catalogue query maps types for SQL Server Compact. varchar and nvarchar become
            // nvarchar of the server length, text becomes nvarchar(2000), smalldatetime becomes
            // datetime, and other types keep their server name. colstat is carried along for
            // AddColumn's identity flag.
            DataTable dtTableInfo = SrvLib.GetDataTable_("SELECT b.name, case when c.name = 'varchar' or c.name = 'nvarchar' then 'nvarchar(' + convert(varchar, b.length) + ')'" +
                "                when c.name = 'text' then 'nvarchar(' + convert(varchar, 2000) + ')'" +
                "                when c.name = 'smalldatetime' then 'datetime'" +
                "                else c.name end columntype, b.length size, b.colstat" +
                " FROM sysobjects a, syscolumns b, systypes c  where a.id = b.id  and b.xusertype  = c.xusertype" +
                " and a.name = '" + TableName + "'" +
                "  order by b.colid");

            // The VE_ prefix is removed again, so every local statement below uses the plain table
            // name.
            TableName = TableName.Replace("VE_", "");

            bool TabloVarmi = CeTabloVarmi(TableName);

            bool CreateIndex = false;
            CreateIndex = !TabloVarmi;

            // dt stays null while the table is missing, which makes AddColumn emit CREATE TABLE
            // for the first column.
            DataTable dt = null;
            if (TabloVarmi)
            {
                dt = CeGetDataTableForParams("SELECT * FROM " + TableName + " WHERE 0 = 1", null);
            }

            for (int i = 0; i < dtTableInfo.Rows.Count; i++)
            {
                if (VFieldList != null)
                {
                    // VFieldList starts with the table name. That entry matches only when a column
                    // has the same name, as DOCUMENTTYPE does.
                    for (int j = 0; j < VFieldList.Length; j++)
                    {
                        if (VFieldList[j] == dtTableInfo.Rows[i]["name"].ToString())
                        {
                            AddColumn(dt, TableName, dtTableInfo.Rows[i]["name"].ToString(), dtTableInfo.Rows[i]["columntype"].ToString(), SrvLib.FieldToInt(dtTableInfo.Rows[i]["colstat"]));
                            break;
                        }
                    }
                }
                else
                {
                    AddColumn(dt, TableName, dtTableInfo.Rows[i]["name"].ToString(), dtTableInfo.Rows[i]["columntype"].ToString(), SrvLib.FieldToInt(dtTableInfo.Rows[i]["colstat"]));
                }

                // Once the first column has created the table, its empty schema is read, so later
                // columns are added with ALTER TABLE and existing ones are recognised.
                if (TabloVarmi == false)
                {
                    TabloVarmi = CeTabloVarmi(TableName);
                    if (TabloVarmi)
                    {
                        dt = CeGetDataTableForParams("SELECT * FROM " + TableName + " WHERE 0 = 1", null);
                    }

                }
            }

            // CreateIndex was fixed by the existence check at the start, so extending an existing
            // table never copies indexes.
            if (CreateIndex)
            {
                CeCreateIndex(TableName);
            }


        }
        catch
        {
            //Compact edition tablo olusturulmadi
        }
    }
    /// <summary>
    /// Adds a parameter with no value, marked Variant, meaning no explicit type.
    /// </summary>
    public void CeAddParams(ArrayList SqlParams, String ParameterName)
    {
        CeAddParams(SqlParams, ParameterName, null, SqlDbType.Variant);
    }
    /// <summary>
    /// Adds or updates a parameter without an explicit type.
    /// </summary>
    public void CeAddParams(ArrayList SqlParams, String ParameterName, object Value)
    {
        CeAddParams(SqlParams, ParameterName, Value, SqlDbType.Variant);
    }
    public void CeAddParams(ArrayList SqlParams, String ParameterName, object Value, SqlDbType VDbType)
    {
        if (ParameterName.Contains("_temp_")) return;
        bool ParamEslesti = false;
        SqlCeParameter sqlParam = new SqlCeParameter();
        // The list must hold only SqlCeParameter objects. Any other item type makes the foreach
        // cast throw.
        foreach (SqlCeParameter param in SqlParams)
        {
            if (param.ParameterName == "@" + ParameterName)
            {
                sqlParam = param;
                ParamEslesti = true;
                break;
            }
        }

        sqlParam.ParameterName = "@" + ParameterName;

        // The type is set only when one is given explicitly. CeCreateCommand later copies just the
        // name and value.
        if (VDbType != SqlDbType.Variant) sqlParam.SqlDbType = VDbType;
        if (Value != null)
        {   
            if (VDbType == SqlDbType.Float)
            {
                sqlParam.Value = SrvLib.StrToFloat(Value.ToString());
            }
            else
            {
                sqlParam.Value = Value;
            }

        }

        if (!ParamEslesti)
        {
            SqlParams.Add(sqlParam);
        }

    }
    /// <summary>
    /// Returns true when FindField equals one of KeyField's entries, using case-sensitive string
    /// equality. An empty array gives false.
    /// </summary>
    public bool IsKeyField(string[] KeyField, string FindField)
    {
        for (int i = 0; i < KeyField.Length; i++)
        {
            if (KeyField[i] == FindField)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Builds the derived table, aliased A, that STOCKTRANS is read from. hz picks a day count.
    /// Movements older than that are collapsed per company, period and stock into one "DEVİR" row
    /// dated GETDATE() minus the count, and newer movements follow unchanged through UNION ALL.
    /// Example with BirHafta: movements 10 days ago (5 in) and 3 days ago (2 out) give one summary
    /// row with QENTRY 5 dated seven days back, plus the 3-day-old row. DevirZaman keeps only the
    /// summaries; Tumu keeps only the raw rows.
    /// </summary>
    private String GetStockTransSql(lorvilioLib.HareketZamanlari hz)
    {
        string SgunBaslangic = "";
        string Snotin = "";



        // An hz value not listed below leaves the count empty and behaves like Tumu.
        if (hz == lorvilioLib.HareketZamanlari.DevirZaman)
        {
            SgunBaslangic = "0";
        }
        else if (hz == lorvilioLib.HareketZamanlari.BirHafta)
        {
            SgunBaslangic = "7";
        }
        else if (hz == lorvilioLib.HareketZamanlari.BirAy)
        {
            SgunBaslangic = "30";
        }
        else if (hz == lorvilioLib.HareketZamanlari.Ikiay)
        {
            SgunBaslangic = "60";
        }
        else if (hz == lorvilioLib.HareketZamanlari.UcAy)
        {
            SgunBaslangic = "90";
        }
        else if (hz == lorvilioLib.HareketZamanlari.Tumu)
        {
            SgunBaslangic = "";
        }



        // Summary rows carry ITEMNO 0, ROOT 302, zero price and total, and SrvLib.UserDepotId as
        // their DEPOTID. QENTRY and QEXIT are summed over the older rows.
        if (SgunBaslangic != "")
        {
            //Transdate = Isleme Baslangic Tarihi'ne gore eklenir .. Bu yuzden tarih buna gore alinir.
            Snotin = "SELECT COMPANYID, CPERIODID, STOCKID, " + SrvLib.UserDepotId + " AS DEPOTID, GETDATE() - " + SgunBaslangic + " TRANSDATE, CONVERT(SMALLINT,0) AS " +
                " ITEMNO, " +
                "        'DEVİR' AS DESCRIPTION, " +
                " CONVERT(SMALLINT,302) ROOT, CONVERT(SMALLINT,0) ROOTID, '0' ROOTRECEIPTNO, CONVERT(SMALLINT,0) ROOTRECEIPTITEMNO, " +
                "        SUM(QENTRY) QENTRY, SUM(QEXIT) QEXIT, CONVERT(FLOAT,0) AS PRICE, CONVERT(FLOAT,0) AS TOTAL, '' TRANSCODE " +
                ",0 ACTID FROM STOCKTRANS WHERE " + SrvLib.CompanyWhere() + " AND TRANSDATE < GETDATE() - " + SgunBaslangic;
            // A positive SrvLib.UserDepotId limits both the summary and the detail rows to that
            // depot. Zero or less includes every depot.
            if (SrvLib.UserDepotId > 0)
                Snotin = Snotin + " AND DEPOTID = " + SrvLib.UserDepotId + "";

            Snotin = Snotin + " GROUP BY COMPANYID, CPERIODID, STOCKID ";
            // UNION ALL is added only when detail rows will follow, which is every count except 0.
            if (SgunBaslangic != "0")
            {
                Snotin = Snotin + " UNION ALL ";
            }
        }

        // For Tumu the detail select has no date condition, so it returns every movement that
        // passes the company filter.
        if (SgunBaslangic != "0")
        {
            Snotin = Snotin + " SELECT COMPANYID, CPERIODID, STOCKID, DEPOTID, TRANSDATE, ITEMNO, DESCRIPTION, ROOT, ROOTID, ROOTRECEIPTNO, " +
                "ROOTRECEIPTITEMNO, QENTRY, QEXIT, PRICE, TOTAL, TRANSCODE ,ACTID FROM STOCKTRANS " +
                " WHERE " + SrvLib.CompanyWhere() + "";
            if (SrvLib.UserDepotId > 0)
                Snotin = Snotin + " AND DEPOTID = " + SrvLib.UserDepotId + "";

            if (SgunBaslangic != "")
            {
                Snotin = Snotin + " AND TRANSDATE BETWEEN GETDATE() - " + SgunBaslangic + " AND GETDATE()";
            }
            // Both branches wrap the text in parentheses. The caller puts it after FROM, and the
            // trailing A names the derived table.
            Snotin = "(" + Snotin + ")";
        }
        else
        {
            Snotin = "(" + Snotin + ")";
        }

        Snotin = Snotin + " A";
        return Snotin;

    }
    /// <summary>
    /// Returns, for each stock and price type, the PRICE of the second-highest ITEMNO in
    /// STOCKPRICELOG. Subquery B finds the highest ITEMNO per stock and price type. A keeps the
    /// other rows, MAX(A.ITEMNO) picks the highest of those, and the correlated subquery fetches
    /// its price. Example: entries 1, 2 and 3 with prices 10, 12 and 15 yield 12; a stock with a
    /// single entry yields no row. ServerTableWhere is reused inside B after its leading " WHERE
    /// COMPANYID = &lt;id&gt;" text (with two spaces) is removed, since B already filters the
    /// company.
    /// </summary>
    private string GetStockPriceLog(string ServerTableWhere)
    {

        return "SELECT A.COMPANYID, A.STOCKID, A.STOCKPRICETYPEID, (SELECT P.PRICE FROM STOCKPRICELOG P "
            + " WHERE P.COMPANYID = " + SrvLib.Companyid + " AND P.STOCKID = A.STOCKID AND P.STOCKPRICETYPEID = A.STOCKPRICETYPEID "
            + " AND P.ITEMNO = MAX(A.ITEMNO)) PRICE "
            + " FROM STOCKPRICELOG A, (SELECT STOCKID, STOCKPRICETYPEID, MAX(ITEMNO) ITEMNO "
            + " FROM STOCKPRICELOG WHERE COMPANYID = "
            + SrvLib.Companyid + " " + (ServerTableWhere != "" ? ServerTableWhere : "").Replace(" WHERE  COMPANYID = " + SrvLib.Companyid + "", "") + " GROUP BY STOCKID, STOCKPRICETYPEID "
            + ") B "
            + " WHERE A.COMPANYID = " + SrvLib.Companyid
            + " AND A.STOCKID = B.STOCKID "
            + " AND A.STOCKPRICETYPEID = B.STOCKPRICETYPEID "
            + " AND A.ITEMNO <> B.ITEMNO "
            + " GROUP BY A.COMPANYID, A.STOCKID, A.STOCKPRICETYPEID";
    }

    /// <summary>
    /// Builds the ACTTRANS derived table the same way as GetStockTransSql. Older movements become
    /// one "DEVİR" row per company, period and account, with summed DEBIT and CREDIT and ROOT 415;
    /// newer ones follow through UNION ALL. Example with BirAy: debits of 100 and 50 older than 30
    /// days produce one row with DEBIT 150 dated 30 days back. There is no depot filter here.
    /// </summary>
    private String GetActTransSql(lorvilioLib.HareketZamanlari hz)
    {
        string SgunBaslangic = "";
        string Snotin = "";


        if (hz == lorvilioLib.HareketZamanlari.DevirZaman)
        {
            SgunBaslangic = "0";
        }
        else if (hz == lorvilioLib.HareketZamanlari.BirHafta)
        {
            SgunBaslangic = "7";
        }
        else if (hz == lorvilioLib.HareketZamanlari.BirAy)
        {
            SgunBaslangic = "30";
        }
        else if (hz == lorvilioLib.HareketZamanlari.Ikiay)
        {
            SgunBaslangic = "60";
        }
        else if (hz == lorvilioLib.HareketZamanlari.UcAy)
        {
            SgunBaslangic = "90";
        }
        else if (hz == lorvilioLib.HareketZamanlari.Tumu)
        {
            SgunBaslangic = "";
        }



        if (SgunBaslangic != "")
        {
            //Transdate = Isleme Baslangic Tarihi'ne gore eklenir .. Bu yuzden tarih buna gore alinir.
            Snotin = "SELECT COMPANYID, CPERIODID, ACTID, GETDATE() - " + SgunBaslangic + " TRANSDATE, CONVERT(SMALLINT,0) ITEMNO, "
            + "        'DEVİR' AS DESCRIPTION, CONVERT(SMALLINT,415) ROOT, CONVERT(SMALLINT,0) ROOTID, '0' ROOTRECEIPTNO, CONVERT(SMALLINT,0) ROOTRECEIPTITEMNO, "
            + "        SUM(DEBIT) DEBIT, SUM(CREDIT) CREDIT, '' TRANSCODE "
            + " FROM ACTTRANS WHERE " + SrvLib.CompanyWhere() + " AND TRANSDATE < GETDATE() - " + SgunBaslangic
            + " GROUP BY COMPANYID, CPERIODID, ACTID ";
            if (SgunBaslangic != "0")
            {
                Snotin = Snotin + " UNION ALL ";
            }
        }

        if (SgunBaslangic != "0")
        {
            Snotin = Snotin + " SELECT COMPANYID, CPERIODID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, ROOT, "
                                            + "        ROOTID, ROOTRECEIPTNO, ROOTRECEIPTITEMNO, DEBIT, CREDIT, TRANSCODE "
                                            + " FROM ACTTRANS "
                                            + " WHERE " + SrvLib.CompanyWhere() + "";
            if (SgunBaslangic != "")
            {
                Snotin = Snotin + " AND TRANSDATE BETWEEN GETDATE() - " + SgunBaslangic + " AND GETDATE()";
            }
            Snotin = "(" + Snotin + ")";
        }
        else
        {
            Snotin = "(" + Snotin + ")";
        }

        Snotin = Snotin + " A";
        return Snotin;

    }
    /// <summary>
    /// Encodes the image as GIF into a memory stream and returns the resulting bytes.
    /// </summary>
    public byte[] imageToByteArray(System.Drawing.Image imageIn)
    {
        MemoryStream ms = new MemoryStream();
        imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
        return ms.ToArray();
    }
    /// <summary>
    /// Shortcut with the Tumu period and no ORDER BY.
    /// </summary>
    public string GetServerRecord(String TableName, String[] KeyField, String[] ValueField, bool DeleteRecord, String ServerTableWhere, ArrayList VSqlParam)
    {
        return GetServerRecord(TableName, KeyField, ValueField, DeleteRecord, ServerTableWhere, VSqlParam, lorvilioLib.HareketZamanlari.Tumu);
    }

    /// <summary>
    /// Shortcut with no ORDER BY.
    /// </summary>
    public string GetServerRecord(String TableName, String[] KeyField, String[] ValueField, bool DeleteRecord, String ServerTableWhere, ArrayList VSqlParam, lorvilioLib.HareketZamanlari hz)
    {
        return GetServerRecord(TableName, KeyField, ValueField, DeleteRecord, ServerTableWhere, "", VSqlParam, hz);
    }

    /// <summary>
    /// Copies one server table, view or derived table into the local table of the same name. It
    /// returns an empty string, or "&lt;table&gt; Alınamadı" plus a newline on failure, which
    /// CeTabloGuncelle appends to its message. With SrvLib.DegisenAl false the local table is
    /// rebuilt: by RDA when SYSTEM.XML has ISS set to Checked, otherwise by dropping, recreating
    /// and bulk-copying pages. With DegisenAl true each row is upserted: looked up by KeyField,
    /// updated column by column where it differs, otherwise inserted. Rows are read in pages
    /// numbered by ROW_NUMBER.
    /// </summary>
    public string GetServerRecord(String TableName, String[] KeyField, String[] ValueField, bool DeleteRecord, String ServerTableWhere, String OrderBy, ArrayList VSqlParam, lorvilioLib.HareketZamanlari hz)
    {
        try
        {
            /*
             * 
             * 
             * DeleteRecord gonderilmesinin nedeni Ornegin USERDEFAULT tablosunda operator degisirse
             * ilk operator kayitlari silinmeyecek ve ikinci operatorun yazdiklarida gelecek 
             * duplicate value than dolayi hata verecek... bu yuzden once kendi degerini silip geliyor.
             */
            DataTable dS;
            dS = new DataTable();
            String SqlSource = TableName;
            string Squery = "";
            string Sfields = "";
            string SKeyField = "";
            // Page size for the ROW_NUMBER window: 5000 rows for STOCK and STOCKDEPOTREM, 500000
            // for every other table.
            int BufferRecord = 500000;
            if (TableName == "STOCK" || TableName == "STOCKDEPOTREM")
            {
                BufferRecord = 5000;
            }

            int i;
            // Index 0 of ValueField is the table name, so the column list starts at 1. A
            // one-element array leaves Sfields empty, which becomes *.
            for (i = 1; i < ValueField.Length; i++)
            {
                if (Sfields != "")
                {
                    Sfields = Sfields + ",";
                }
                if (ValueField[i] == "REMTYPENAME")
                {
                    Sfields = Sfields + "LEFT(REMTYPENAME, 1) AS REMTYPENAME";
                }
                else
                {
                    Sfields = Sfields + ValueField[i];
                }
            }

            if (Sfields == "")
                Sfields = "*";

            // SKeyField only orders ROW_NUMBER for paging, and it is independent of the KeyField
            // argument used for upserts. It takes the key columns of the first index that
            // sysindexes lists for the server table, in colid order.
            DataTable dtKeyField = SrvLib.GetDataTable_("select [NAME], [ID],[INDID], [STATUS] FROM sysindexes where [ID] in (select [ID] from SYSOBJECTS where [NAME] = '" + TableName + "') AND GROUPID = 1 and [NAME] is not null");

            if (SrvLib.KayitVarmi(dtKeyField))
            {
                dtKeyField = SrvLib.GetDataTable_("select b.name from sysindexkeys a, syscolumns b" +
                    " where a.id = b.id " +
                    " and a.colid = b.colid " +
                    " and a.id = " + dtKeyField.Rows[0]["ID"] + " and a.indid = " + dtKeyField.Rows[0]["INDID"] + " ORDER BY a.colid");
            }
            if (SrvLib.KayitVarmi(dtKeyField))
            {
                for (int j = 0; j < dtKeyField.Rows.Count; j++)
                {
                    if (SKeyField != "")
                    {
                        SKeyField = SKeyField + ",";
                    }
                    SKeyField = SKeyField + dtKeyField.Rows[j]["name"];
                }
            }
            // With no index at all, the first server column orders the paging.
            if (SKeyField == "")
            {
                //PK Olmadan replicasyon almiyor..
                DataTable dtTableInfo = SrvLib.GetDataTable_("SELECT * FROM " + TableName + " WHERE 0 = 1");
                SKeyField = dtTableInfo.Columns[0].ColumnName;
            }
            // STOCKTRANS and ACTTRANS are read from the derived table for the period chosen by hz
            // instead of from the table itself.
            if (TableName == "STOCKTRANS")
            {
                SqlSource = GetStockTransSql(hz);
            }
            else if (TableName == "ACTTRANS")
            {
                SqlSource = GetActTransSql(hz);
            }

            // The RDA branch reads through VE_<table> when a column list exists, and from the
            // table itself when the list is *. It stamps LAST_REFRESH_DATE and returns an empty
            // string even when RdaPull only showed an error.
            if (!SrvLib.DegisenAl && SrvLib.XmlDegerAl("SYSTEM.XML", "ISS", "") == "Checked")
            {
                if (Sfields != "*")
                {
                    RdaPull(TableName, "SELECT " + Sfields + " FROM VE_" + TableName, SqlSource, ServerTableWhere);
                }
                else
                {
                    RdaPull(TableName, "SELECT " + Sfields + " FROM  " + TableName, SqlSource, ServerTableWhere);
                }

                ArrayList SqlParams = new ArrayList();
                SqlParams.Clear();
                CeAddParams(SqlParams, "LAST_REFRESH_DATE", SrvLib.GetDate());
                CeRunCommand("UPDATE CESYSTABLES SET LAST_REFRESH_DATE = @LAST_REFRESH_DATE" + " WHERE NAME = '" + TableName + "'", SqlParams);
                return "";

            }
            else
            {
                if (!SrvLib.DegisenAl)
                {
                    // For a full reload, the @EDITDATE parameter, found by its string form, is
                    // given 1900 through SrvLib.AddParams_. The rebuild is then not limited to
                    // rows edited since the last refresh.
                    if (VSqlParam != null)
                    {
                        for (int sayi = 0; sayi < VSqlParam.Count; sayi++)
                        {
                            if (VSqlParam[sayi].ToString() == "@EDITDATE")
                            {
                                SrvLib.AddParams_(VSqlParam, "EDITDATE", SrvLib.StrToDateTime("01.01.1900"));
                                break;
                            }
                        }

                    }
                }

                // Server row count, using the same source and filter as the pages. It sizes the
                // progress bar and the page loop.
                dS = SrvLib.GetDataTableForParams_("SELECT COUNT(1) AS KAYIT_SAYISI FROM " + SqlSource + ServerTableWhere, VSqlParam);
                // Local count of the same source. dtTableCount is later reused for the local empty
                // schema on the insert path.
                DataTable dtTableCount = SrvLib.CeGetDataTableForParams("SELECT COUNT(1) AS KAYIT_SAYISI FROM " + SqlSource, null);

                int RecordCount = 0;
                if (dS != null)
                {
                    RecordCount = SrvLib.FieldToInt(dS.Rows[0]["KAYIT_SAYISI"]);
                }

                int startRecord = 0;

                SrvLib.SetProgresBar(0, RecordCount);

                // Zero server rows return before the local table is dropped or emptied, so an
                // empty result leaves the local copy as it was.
                if (RecordCount == 0)
                {
                    return "";
                }
                
                // STOCKNAME is cut to its first 100 characters in both the inner and the outer
                // select, since Sfields appears in both.
                Sfields = Sfields.Replace("STOCKNAME", "SUBSTRING(STOCKNAME,1,100) AS STOCKNAME");
                // In upsert mode, DeleteRecord empties the local table first, so every server row
                // is then inserted.
                if (SrvLib.DegisenAl)
                {
                    if (DeleteRecord)
                    {
                        CeRunCommand("DELETE " + TableName, null);
                    }
                }

                // Full reload: the local table is dropped and recreated from its CeTableList
                // entry, taking every server column for a one-element entry and only the listed
                // ones otherwise. The table must be in CeTableList, or it is dropped without being
                // recreated.
                if (!SrvLib.DegisenAl && RecordCount > 0)
                {
                    CeRunCommand("DROP TABLE " + TableName, null);
                    foreach (String[] VTblItem in CeTableList)
                    {
                        if (TableName == VTblItem[0])
                        {
                            if (VTblItem.Length == 1)
                            {
                                CeCreateTable(TableName, null);
                                break;
                            }
                            else
                            {
                                CeCreateTable(TableName, VTblItem);
                                break;
                            }
                        }

                    }

                }

                // Each pass selects rows numbered startRecord + 1 through startRecord +
                // BufferRecord. Example: 12000 STOCK rows with 5000-row pages take three passes,
                // for rows 1-5000, 5001-10000 and 10001-12000.
                while (startRecord < RecordCount)
                {
                    Squery = "SELECT " + Sfields + " FROM (SELECT " + Sfields
                            + ", ROW_NUMBER() OVER (ORDER BY " + SKeyField + ") as row FROM ";
                    // STOCKDEPOTREM is read from the table, STOCKTRANS and ACTTRANS from their
                    // derived tables, and everything else from the VE_ view. ServerTableWhere sits
                    // inside the numbered subquery, so its conditions apply before paging.
                    if (TableName == "STOCKDEPOTREM")
                    {
                        Squery += TableName;
                    }
                    else if (TableName == "STOCKTRANS")
                    {
                        Squery += SqlSource;
                    }
                    else if (TableName == "ACTTRANS")
                    {
                        Squery += SqlSource;
                    }
                    else
                    {
                        Squery = Squery + "VE_" + TableName;
                    }

                    Squery = Squery + ServerTableWhere + ") a WHERE row > "
                            + startRecord + " and row <= " + (startRecord + BufferRecord) + "";

                    // STOCKPRICELOG ignores the page window and runs the whole GetStockPriceLog
                    // query on every pass. The count above comes from the raw log, so there is one
                    // pass per 500000 log rows.
                    if (TableName == "STOCKPRICELOG")
                    {
                        Squery = GetStockPriceLog(ServerTableWhere);

                    }
                    // startRecord moves ahead before the page is processed, so the progress
                    // position below subtracts BufferRecord again.
                    startRecord = startRecord + BufferRecord;

                    // OrderBy goes after the outer WHERE. CeTabloGuncelle passes ORDER BY STOCKID
                    // for STOCKBARCODES, which the per-stock delete below needs.
                    Squery = Squery + " " + OrderBy;

                    dS = SrvLib.GetDataTableForParams_(Squery, VSqlParam);
                    SrvLib.HafizaTemizle();
                    if (!SrvLib.DegisenAl)
                    {
                        // A failed bulk copy stops the loop and reports the table. Pages already
                        // copied stay in the local table.
                        if (!DoBulkCopy(true, dS, TableName, KeyField))
                        {
                            return TableName + " Alınamadı" + Environment.NewLine;
                        }
                        dS.Dispose();
                        dtTableCount.Dispose();
                    }
                    else
                    {
                        //Eski tamamen silip ekleme islerini  kaldiriyorum..
                        try
                        {
                            // SQLRead becomes SELECT * FROM <table> WHERE K1 = @K1 AND K2 = @K2
                            // over the KeyField columns, and ParamText keeps the condition part
                            // for the UPDATE. Without keys, or with DeleteRecord, SQLRead is empty
                            // and every row is inserted.
                            string SQLRead = "";
                            string ParamText = "";
                            if (KeyField == null)
                                SQLRead = "";
                            else
                            {
                                SQLRead = "SELECT * FROM " + TableName + " WHERE ";
                                for (int z = 0; z < KeyField.Length; z++)
                                {
                                    if (ParamText != "")
                                    {
                                        ParamText = ParamText + " AND ";
                                    }
                                    ParamText = ParamText + "" + KeyField[z] + " = @" + KeyField[z];
                                }
                                SQLRead = SQLRead + ParamText;
                            }

                            if (DeleteRecord)
                                SQLRead = "";
                            ArrayList SqlParams = new ArrayList();
                            ArrayList ISqlParams = new ArrayList();
                            // Tracks the STOCKID whose barcodes were last deleted. It restarts at
                            // 0 for each page.
                            int Deletedcompid = 0;

                            for (int i2 = 0; i2 < dS.Rows.Count; i2++)
                            {
                                // For STOCKBARCODES, the first row of each new STOCKID deletes
                                // every local barcode of that stock. It also empties SQLRead for
                                // the rest of the page, so that stock's barcodes, and those of
                                // later stocks, are inserted fresh. Rows of one stock must arrive
                                // together, which the caller's ORDER BY STOCKID provides.
                                if (TableName == "STOCKBARCODES" && Deletedcompid != SrvLib.FieldToInt(dS.Rows[i2]["STOCKID"]))
                                {
                                    SQLRead = "";
                                    Deletedcompid = SrvLib.FieldToInt(dS.Rows[i2]["STOCKID"]);

                                    CeRunCommand("DELETE " + TableName + " WHERE " + SrvLib.CompanyWhere()
                                        + " AND STOCKID = " + Deletedcompid + "", null);
                                }

                                bool Varmi = false;

                                // ISqlParams is reused for every row. CeAddParams overwrites the
                                // previous row's key values instead of adding new parameters.
                                if (SQLRead != "")
                                {
                                    for (int z = 0; z < KeyField.Length; z++)
                                    {
                                        CeAddParams(ISqlParams, KeyField[z], dS.Rows[i2][KeyField[z]]);
                                    }
                                    DataTable dtExists = CeGetDataTableForParams(SQLRead, ISqlParams);

                                    Varmi = dtExists.Rows.Count > 0;

                                    if (Varmi)
                                    {
                                        DataRow drOku = dtExists.Rows[0];
                                        SqlParams.Clear();
                                        // Only server columns that also exist locally are
                                        // compared. Decimal and Double compare as floats and Int32
                                        // as integers, and each also updates when the server value
                                        // is empty. DateTime updates only on a non-empty server
                                        // value that differs. Other types compare their string
                                        // forms. Example: local PRICE 10 against server 10.5 adds
                                        // @PRICE = 10.5 to the update list.
                                        for (int i3 = 0; i3 < dS.Columns.Count; i3++)
                                        {
                                            if (dtExists.Columns.IndexOf(dS.Columns[i3].ColumnName) != -1)
                                            {
                                                string OkunanDeger = drOku[dS.Columns[i3].ColumnName].ToString();
                                                string ServerdanGelenDeger = dS.Rows[i2][dS.Columns[i3].ColumnName].ToString();
                                                // donprice  float guncellenmedi
                                                if ((dS.Columns[i3].DataType).ToString() == "System.Decimal" || (dS.Columns[i3].DataType).ToString() == "System.Double")
                                                {
                                                    if (SrvLib.StrToFloat(OkunanDeger) != SrvLib.StrToFloat(ServerdanGelenDeger)
                                                            || ServerdanGelenDeger == "")
                                                    {
                                                        drOku[dS.Columns[i3].ColumnName] = SrvLib.FieldToFloat(dS.Rows[i2][dS.Columns[i3].ColumnName]);
                                                        CeAddParams(SqlParams, dS.Columns[i3].ColumnName, drOku[dS.Columns[i3].ColumnName]);
                                                    }
                                                }
                                                else if ((dS.Columns[i3].DataType).ToString() == "System.Int32")
                                                {
                                                    //Decimal da 300 > 300.0001 sorununu cikartti
                                                    if (SrvLib.StrToInt(OkunanDeger) != SrvLib.StrToInt(ServerdanGelenDeger)
                                                            || ServerdanGelenDeger == "")
                                                    {
                                                        drOku[dS.Columns[i3].ColumnName] = SrvLib.FieldToInt(dS.Rows[i2][dS.Columns[i3].ColumnName]);
                                                        CeAddParams(SqlParams, dS.Columns[i3].ColumnName, drOku[dS.Columns[i3].ColumnName]);
                                                    }
                                                }
                                                else if ((dS.Columns[i3].DataType).ToString() == "System.DateTime")
                                                {
                                                    if ((SrvLib.StrToDateTime(OkunanDeger) != SrvLib.StrToDateTime(ServerdanGelenDeger) || ServerdanGelenDeger == "")
                                                            && ServerdanGelenDeger != "")
                                                    {
                                                        drOku[dS.Columns[i3].ColumnName] = SrvLib.StrToDateTime(ServerdanGelenDeger);
                                                        CeAddParams(SqlParams, dS.Columns[i3].ColumnName, drOku[dS.Columns[i3].ColumnName]);
                                                    }

                                                }
                                                else
                                                {
                                                    if (OkunanDeger != ServerdanGelenDeger)
                                                    {
                                                        drOku[dS.Columns[i3].ColumnName] = dS.Rows[i2][dS.Columns[i3].ColumnName];
                                                        CeAddParams(SqlParams, dS.Columns[i3].ColumnName, drOku[dS.Columns[i3].ColumnName]);
                                                    }
                                                }
                                            }
                                        }

                                        // Nothing is written when no column differs. Otherwise the
                                        // key values are appended and UPDATE ... WHERE ParamText
                                        // runs; the key columns also appear in SET with their
                                        // unchanged values.
                                        if (SqlParams.Count > 0)
                                        {
                                            for (int z = 0; z < ISqlParams.Count; z++)
                                            {
                                                CeAddParams(SqlParams, ((SqlCeParameter)ISqlParams[z]).ParameterName.Replace("@", ""), ((SqlCeParameter)ISqlParams[z]).Value);
                                            }

                                            CeUpdateTable(TableName, SqlParams, ParamText);
                                        }


                                    }
                                }
                                // Insert path: the key parameters come first, followed by the
                                // other server columns that exist locally, typed by
                                // SrvLib.GetSqlType. CeAddParams reuses a key's entry when its
                                // column comes round again, so each column appears once. Columns
                                // whose server value prints as empty are left out, so nulls and
                                // empty strings are not written.
                                if (!Varmi)
                                {
                                    SqlParams.Clear();
                                    dtTableCount = SrvLib.CeGetDataTableForParams("SELECT * FROM " + TableName + " WHERE 0 = 1", null);
                                    if (KeyField != null)
                                    {
                                        for (int z = 0; z < KeyField.Length; z++)
                                        {
                                            CeAddParams(SqlParams, KeyField[z], dS.Rows[i2][KeyField[z]]);
                                        }
                                    }

                                    for (int i3 = 0; i3 < dS.Columns.Count; i3++)
                                    {
                                        if (dtTableCount.Columns.IndexOf(dS.Columns[i3].ColumnName) != -1)
                                        {
                                            if (dS.Rows[i2][dS.Columns[i3].ColumnName].ToString() != "")
                                            {
                                                CeAddParams(SqlParams, dS.Columns[i3].ColumnName, dS.Rows[i2][dS.Columns[i3].ColumnName], SrvLib.GetSqlType(dS.Columns[i3]));
                                            }
                                        }
                                    }
                                    CeInsertTable(TableName, SqlParams);


                                }

                                // Progress updates every 100th row on pages over 500 rows, every
                                // 10th row between 101 and 499, every row below 100, and always on
                                // the last row. Pages of exactly 100 or 500 rows update only on
                                // their last row.
                                if ((dS.Rows.Count > 500 && i2 % 100 == 0) ||
                                    (dS.Rows.Count < 500 && dS.Rows.Count > 100 && i2 % 10 == 0) ||
                                    (dS.Rows.Count < 100) ||
                                    dS.Rows.Count - 1 == i2)
                                {
                                    // Example: on the second STOCK page startRecord is already
                                    // 10000, so row index 0 reports 10000 - 5000 + 1 = 5001.
                                    SrvLib.ProgresBarStepRecord(((startRecord - BufferRecord + (i2 + 1)) + " / " + RecordCount), (startRecord - BufferRecord + (i2 + 1)));
                                    // DoEvents lets the window repaint between rows of a long
                                    // page.
                                    Application.DoEvents();

                                }
                            }

                            // In upsert mode the table's refresh stamp is written once per
                            // processed page.
                            SqlParams.Clear();
                            CeAddParams(SqlParams, "LAST_REFRESH_DATE", SrvLib.GetDate());
                            CeRunCommand("UPDATE CESYSTABLES SET LAST_REFRESH_DATE = @LAST_REFRESH_DATE" + " WHERE NAME = '" + TableName + "'", SqlParams);
                            dS.Dispose();
                            dtTableCount.Dispose();
                        }
                        catch (SqlCeException ex)
                        {
                            SrvLib.WriteLog("GetServerRecord1 > " + SrvLib.GetErrors(ex), ex);

                            return TableName + " Alınamadı" + Environment.NewLine;
                        }
                        catch (Exception ex)
                        {
                            SrvLib.WriteLog("GetServerRecord2 : " + ex.Message, ex);

                            return TableName + " Alınamadı" + Environment.NewLine;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            SrvLib.WriteLog("GetServerRecord3 : " + ex.Message, ex);

            return TableName + " Alınamadı" + Environment.NewLine;
        }
        finally
        {
            SrvLib.HafizaTemizle();
        }

        return "";
    }
    public string CeUpdateTable(string tblname, ArrayList SqlParams, string VWhere)
    {
        string SQLString = "";
        string SQLParamText = "";

        try
        {
            for (int i = 0; i < SqlParams.Count; i++)
            {
                SQLParamText = SQLParamText + " " + ((SqlCeParameter)SqlParams[i]).ParameterName.Replace("@", "") + " = " + (((SqlCeParameter)SqlParams[i]).Value).ToString();
                SQLString = SQLString + ((SqlCeParameter)SqlParams[i]).ParameterName.Replace("@", "") + " = " + ((SqlCeParameter)SqlParams[i]).ParameterName;
                if (i < (SqlParams.Count - 1))
                {
                    SQLString = SQLString + ",";
                }
            }

            SQLString = "UPDATE " + tblname + " SET " + SQLString + " WHERE " + "" + VWhere + "";
            return (CeRunCommand(SQLString, SqlParams));

        }

        catch (SqlCeException ex)
        {
            SrvLib.WriteLog("CeUpdateTableSql : " + SQLParamText + " > " + SrvLib.GetErrors(ex), ex);
            throw new System.Exception(ex.Message);
        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog("CeUpdateTable : " + SQLParamText + "-" + ex.Message, ex);
            throw new System.Exception(ex.Message);
        }

    }
    public string CeInsertTable(string tblname, ArrayList SqlParams)
    {
        ArrayList serverSqlParams;
        if (SrvLib.OnlineCalis)
        {
            serverSqlParams = SrvLib.ConvertSqlCeParamToSqlParam(SqlParams);
            return SrvLib.InsertTable_(tblname, serverSqlParams);
        }
        string SQLString1 = "";
        string SQLString2 = "";
        string SQLHataString = "";
        for (int i = 0; i < SqlParams.Count; i++)
        {
            SQLHataString = SQLHataString + " " + ((SqlCeParameter)SqlParams[i]).ParameterName.Replace("@", "") + " = " + (((SqlCeParameter)SqlParams[i]).Value).ToString();
            SQLString1 = SQLString1 + ((SqlCeParameter)SqlParams[i]).ParameterName.Replace("@", "");
            SQLString2 = SQLString2 + ((SqlCeParameter)SqlParams[i]).ParameterName;
            if (i < (SqlParams.Count - 1))
            {
                SQLString1 = SQLString1 + ",";
                SQLString2 = SQLString2 + ",";
            }
        }

        SQLString1 = "(" + SQLString1 + ")";
        SQLString2 = "(" + SQLString2 + ")";
        try
        {
            String SQLString;

            SQLString = "INSERT INTO " + tblname + " " + SQLString1 + " VALUES " + SQLString2;
            return (CeRunCommand(SQLString, SqlParams));

        }

        catch (SqlException ex)
        {
            SrvLib.WriteLog("InsertTableSql : " + SQLHataString + "-" + ex.Message, ex);
            throw new System.Exception(ex.Message);
        }
        catch (System.Exception ex)
        {

            SrvLib.WriteLog("InsertTable : " + SQLHataString + "-" + ex.Message, ex);
            throw new System.Exception(ex.Message);
        }
    }
 
    /// <summary>
    /// Returns the table's LAST_REFRESH_DATE from the cached CESYSTABLES rows, or the 1900 default
    /// when the table has no row. That default makes the EDITDATE &gt;= filters in CeTabloGuncelle
    /// select every row of a table that has never been refreshed.
    /// </summary>
    public DateTime GetLastRefreshDate(String VTableName)
    {
        DateTime LastRefreshDate;
        LastRefreshDate = new DateTime();
        LastRefreshDate = SrvLib.StrToDateTime("01.01.1900");
        if (dtPanelTabloChangeList == null)
            dtPanelTabloChangeList = CeGetDataTableForParams("SELECT NAME, MODIFY_DATE, LAST_REFRESH_DATE FROM CESYSTABLES ", null);

        for (int i = 0; i < dtPanelTabloChangeList.Rows.Count; i++)
        {
            if (VTableName == dtPanelTabloChangeList.Rows[i]["name"].ToString())
            {
                LastRefreshDate = SrvLib.StrToDateTime(dtPanelTabloChangeList.Rows[i]["last_refresh_date"].ToString());
                break;
            }
        }
        return LastRefreshDate;
    }

    /// <summary>
    /// Reads the newest CURRDATE of GLBCURRTRANS from the server. Any exception returns
    /// DateTime.Now.
    /// </summary>
    public DateTime GetLastCurrDate()
    {
        try
        {
            DataTable dt = SrvLib.GetDataTable_("SELECT MAX(CURRDATE) CURRDATE FROM GLBCURRTRANS");
            return SrvLib.StrToDateTime(dt.Rows[0]["CURRDATE"].ToString());
        }
        catch
        {
            return DateTime.Now;

        }
    }
    /// <summary>
    /// Brings the local database up to date with the server in one pass. It first compares each
    /// CeTableList table's server MODIFY_DATE with CESYSTABLES. For new or changed tables it
    /// records the date and runs CeCreateTable, which adds missing columns and, through AddColumn,
    /// resets the table's refresh date. It then pulls the tables in a fixed order with
    /// GetServerRecord, with the flags choosing which groups run. Failure messages are collected
    /// and shown once.
    /// </summary>
    public bool CeTabloGuncelle(bool VStokBakiye, bool VCariBakiye, bool VStokHareket, bool VCariHareket, lorvilioLib.HareketZamanlari hz, bool VDepoBakiye, bool VGenelTanimlar, bool VKabulOlmamisTransfer)
    {


        bool TabloGuncellemeYapildi = false;
        try
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            SrvLib.ProgresBarStep("Veritabanı Oluşturuluyor");



            String Sqlstring = "";
            String sMessage = "";
            // Quoted, comma-separated names for the IN list, such as 'COMPANY','CSRECEIPT',...
            foreach (String[] VTblItem in CeTableList)
            {
                if (Sqlstring != "")
                    Sqlstring += ",";

                Sqlstring += "'" + VTblItem[0] + "'";
            }
            SrvLib.SetServerSnFarki();
            // sys.tables lists only user tables, so STOCKDEPOTREM is also read from sysobjects,
            // with its crdate in the MODIFY_DATE column.
            DataTable dtServerTablo = SrvLib.GetDataTable_("select NAME, MODIFY_DATE from sys.tables " +
                " WHERE NAME IN (" + Sqlstring + ") UNION select name, crdate from sysobjects where name = 'STOCKDEPOTREM'");
            dtPanelTabloChangeList = CeGetDataTableForParams("SELECT NAME, MODIFY_DATE, LAST_REFRESH_DATE FROM CESYSTABLES ", null);

            bool TabloVarmi = false;
            bool TabloGuncellemeGerekli = false;
            string TabloAdi = "";
            String[] KeyField;
            ArrayList SqlParams = new ArrayList();

            // A table counts as changed when it has no CESYSTABLES row or its stored MODIFY_DATE
            // text differs from the server's. Only then is the row written and the local table
            // checked against the server schema.
            for (int i = 0; i < dtServerTablo.Rows.Count; i++)
            {
                TabloAdi = dtServerTablo.Rows[i]["name"].ToString();
                TabloVarmi = false;
                TabloGuncellemeGerekli = false;
                if (dtPanelTabloChangeList != null)
                    for (int j = 0; j < dtPanelTabloChangeList.Rows.Count; j++)
                    {
                        TabloVarmi = TabloAdi == dtPanelTabloChangeList.Rows[j]["name"].ToString();
                        if (TabloVarmi)
                        {
                            TabloGuncellemeGerekli = dtServerTablo.Rows[i]["MODIFY_DATE"].ToString() != dtPanelTabloChangeList.Rows[j]["MODIFY_DATE"].ToString();
                            break;
                        }
                    }

                if (!TabloVarmi || TabloGuncellemeGerekli)
                {
                    SqlParams.Clear();
                    CeAddParams(SqlParams, "NAME", TabloAdi);
                    CeAddParams(SqlParams, "MODIFY_DATE", SrvLib.StrToDateTime(dtServerTablo.Rows[i]["MODIFY_DATE"].ToString()));

                    // An existing row is updated and a missing one inserted, so CESYSTABLES keeps
                    // one row per table name.
                    if (TabloVarmi)
                    {
                        CeUpdateTable("CESYSTABLES", SqlParams, "NAME = '" + TabloAdi + "'");
                    }
                    else
                    {
                        CeInsertTable("CESYSTABLES", SqlParams);
                    }
                    foreach (String[] VTblItem in CeTableList)
                    {
                        if (TabloAdi == VTblItem[0])
                        {
                            if (VTblItem.Length == 1)
                            {
                                CeCreateTable(TabloAdi, null);
                                break;
                            }
                            else
                            {
                                CeCreateTable(TabloAdi, VTblItem);
                                break;
                            }
                        }
                    }


                }

            }

            if (VGenelTanimlar)
            {
                // Reloaded so that GetLastRefreshDate sees the refresh dates AddColumn wrote
                // during the schema pass.
                dtPanelTabloChangeList = CeGetDataTableForParams("SELECT NAME, MODIFY_DATE, LAST_REFRESH_DATE FROM CESYSTABLES ", null);




                SrvLib.ProgresBarStep("Parametreler Alınıyor.");

                // UPSYSPARAM rows are keyed by company, period and parameter name, and limited to
                // the listed names, prefixes and ids.
                KeyField = new String[] { "COMPANYID", "CPERIODID", "PARAMNAME" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblUPSYSPARAM[0]));

                sMessage = sMessage + GetServerRecord(tblUPSYSPARAM[0], KeyField, tblUPSYSPARAM, false, " WHERE " + SrvLib.CompPeriodWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND (PARAMNAME LIKE 'RECEIPT_%' OR "
                    + "PARAMNAME LIKE 'STOCKPRICETYPE_%' OR UPSYSPARAMID = 71 "
                    + "OR UPSYSPARAMID = 74 "
                    + "OR PARAMNAME IN ('YESNO_NITELIKHAR', 'MALIYETTIPI_306', 'YESNO_FIYATTIPKULLAN', 'BARKODMIKTARBOLENI', 'BARKODBASLANGICIMIKTARLI','STOKMIKTARKONTROL_SMK','YESNO_SATISTAOTOURETIM')) ", SqlParams
                    );
                SrvLib.ProgresBarStep("Şirket Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID" };
                SqlParams.Clear();
                // COMPANY passes DeleteRecord true, as do ELTERMINALI, TRANSROOT and GLBCURR among
                // others. In upsert mode their local tables are emptied and refilled every time.
                sMessage = sMessage + GetServerRecord(tblCOMPANY[0], KeyField, tblCOMPANY, true, "", SqlParams);

                // EINVOICEACTLIST is fetched only when SrvLib.EIslemler is set.
                if (SrvLib.EIslemler)
                {
                    KeyField = new String[] { "ID" };
                    SrvLib.ProgresBarStep("EFatura Mükellefleri Alınıyor.");
                    SqlParams.Clear();
                    sMessage = sMessage + GetServerRecord(tblEINVOICEACTLIST[0], KeyField, tblEINVOICEACTLIST, true, "", SqlParams);
                }
                SrvLib.ProgresBarStep("Personel Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "EMPLOYEEID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblEMPLOYEE[0]));
                sMessage = sMessage + GetServerRecord(tblEMPLOYEE[0], KeyField, tblEMPLOYEE, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE", SqlParams);

                SrvLib.ProgresBarStep("Terminal Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "ELTERMINALIID" };
                sMessage = sMessage + GetServerRecord(tblELTERMINALI[0], KeyField, tblELTERMINALI, true, " WHERE " + SrvLib.CompanyWhere() + "", SqlParams);


                SrvLib.ProgresBarStep("Şube Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "SUBEID" };
                SqlParams.Clear();
                sMessage = sMessage + GetServerRecord(tblSUBE[0], KeyField, tblSUBE, false, " WHERE " + SrvLib.CompanyWhere() + "", SqlParams);
                SrvLib.ProgresBarStep("Şube Kullanıcıları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "SUBEID", "ITEMNO" };
                sMessage = sMessage + GetServerRecord(tblSUBEUSERS[0], KeyField, tblSUBEUSERS, false, " WHERE " + SrvLib.CompanyWhere() + "", null);
            }
            SrvLib.ProgresBarStep("Stok Kartları Alınıyor.");
            KeyField = new String[] { "COMPANYID", "STOCKID" };
            SqlParams.Clear();
            if (VStokBakiye)
            {
                //Stok bakiye isteniyorsa stoklarinda aktarilmasi gerekiyor..
                SrvLib.AddParams_(SqlParams, "EDITDATE", SrvLib.StrToDateTime("01.01.1900"));

            }
            else
            {
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCK[0]));
            }

            // Stocks with STATUS 2 and MATRIX 0 edited since the refresh date, plus any condition
            // from the STOCK SQL file.
            sMessage = sMessage + GetServerRecord(tblSTOCK[0], KeyField, tblSTOCK, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND STATUS=2 AND ISNULL(MATRIX,0)=0" + SQLDosyaVarmi("STOCK"), SqlParams);
            SrvLib.ProgresBarStep("Stok Barkodları Alınıyor.");
            KeyField = new String[] { "COMPANYID", "BARCODE" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKBARCODES[0]));
            // Barcodes follow the stocks selected by the same refresh-date rule and are keyed by
            // company and barcode. This overload adds ORDER BY STOCKID, so GetServerRecord's
            // per-stock barcode delete sees each stock's rows together.
            sMessage = sMessage + GetServerRecord(tblSTOCKBARCODES[0], KeyField, tblSTOCKBARCODES, false, " WHERE " + SrvLib.CompanyWhere() + SQLDosyaVarmi("STOCKBARCODES") + " AND STOCKID IN (SELECT A.STOCKID FROM STOCK A WHERE A.COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("STOCK") + " AND ISNULL(A.EDITDATE, '01.01.1900') >= @EDITDATE AND STATUS=2)", " ORDER BY STOCKID", SqlParams, lorvilioLib.HareketZamanlari.Tumu);
            SrvLib.ProgresBarStep("Stok Fiyatları Alınıyor.");
            KeyField = new String[] { "COMPANYID", "STOCKID", "GRADEID", "STOCKPRICETYPEID" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKPRICE[0]));
            // Prices are limited to stocks edited since the STOCKPRICE refresh date; there is no
            // STATUS condition on the stock subquery here.
            sMessage = sMessage + GetServerRecord(tblSTOCKPRICE[0], KeyField, tblSTOCKPRICE, false, " WHERE " + SrvLib.CompanyWhere() + SQLDosyaVarmi("STOCKPRICE") + " AND STOCKID IN (SELECT A.STOCKID FROM STOCK A WHERE A.COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("STOCK") + " AND ISNULL(A.EDITDATE, '01.01.1900') >= @EDITDATE) ", SqlParams);


            SrvLib.ProgresBarStep("Alternatif Stoklaralınıyor");
            KeyField = new String[] { "COMPANYID", "STOCKID", "STOCKIDALTER" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKALTER[0]));
            sMessage = sMessage + GetServerRecord(tblSTOCKALTER[0], KeyField, tblSTOCKALTER, false, " WHERE " + SrvLib.CompanyWhere() + " AND STOCKID IN (SELECT A.STOCKID FROM STOCK A WHERE A.COMPANYID = " + SrvLib.Companyid + " AND ISNULL(A.EDITDATE, '01.01.1900') >= @EDITDATE) ", SqlParams);

            //Stok fiyatlarinda degisiklik yoksa sadece pfiyat degisebildigi icin bu tablonun modifyini dikkate almiyorum
            KeyField = new String[] { "COMPANYID", "STOCKPRICETYPEID" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKPRICETYPE[0]));
            sMessage = sMessage + GetServerRecord(tblSTOCKPRICETYPE[0], KeyField, tblSTOCKPRICETYPE, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);
            KeyField = new String[] { "COMPANYID", "ITEMNO", "ROOT", "ROOTFIELD" };
            SrvLib.ProgresBarStep("Grup Kodu Tanımları Alınıyor..");
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblGLBSPECDEF[0]));
            sMessage = sMessage + GetServerRecord(tblGLBSPECDEF[0], KeyField, tblGLBSPECDEF, false, " WHERE " + SrvLib.CompanyWhere() + "" + SQLDosyaVarmi("GBLSPECDEF") + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);

            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("Port Tanımları Alınıyor.");
                KeyField = new String[] { "COMPORT", "SUBEID" };
                // COMPORTLIST and LABELPRINT are read with no filter and no parameters.
                sMessage = sMessage + GetServerRecord(tblCOMPORTLIST[0], KeyField, tblCOMPORTLIST, false, "", null);
                SrvLib.ProgresBarStep("Etiket Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "LABELNO" };
                sMessage = sMessage + GetServerRecord(tblLABELPRINT[0], KeyField, tblLABELPRINT, false, "", null);

            }
            SrvLib.ProgresBarStep("Cari Kartlar Alınıyor.");
            KeyField = new String[] { "COMPANYID", "ACTID" };
            if (VCariBakiye)
            {
                SrvLib.AddParams_(SqlParams, "EDITDATE", SrvLib.StrToDateTime("01.01.1900"));
            }
            else
            {
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblACT[0]));
            }
            sMessage = sMessage + GetServerRecord(tblACT[0], KeyField, tblACT, false, " WHERE " + SrvLib.CompanyWhere() + SQLDosyaVarmi("ACT") + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND STATUS=2 ", SqlParams);
            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("İşlem Açıklamaları Alınıyor.");
                KeyField = new String[] { "ROOT" };
                SqlParams.Clear();
                sMessage = sMessage + GetServerRecord(tblTRANSROOT[0], KeyField, tblTRANSROOT, true, "", SqlParams);
            }
            // ACTTRANS and STOCKTRANS are read from the hz derived tables with DeleteRecord true,
            // so in upsert mode the local movements are replaced as a whole.
            if (VCariHareket)
            {
                SrvLib.ProgresBarStep("Cari Hareketleri Alınıyor.");
                KeyField = new String[] { "COMPANYID", "CPERIODID" };
                SqlParams.Clear();
                sMessage = sMessage + GetServerRecord(tblACTTRANS[0], KeyField, tblACTTRANS, true, " WHERE " + SrvLib.CompPeriodWhere(), SqlParams, hz);
            }
            if (VStokHareket)
            {
                SrvLib.ProgresBarStep("Stok Hareketleri Alınıyor.");
                SqlParams.Clear();
                KeyField = new String[] { "COMPANYID", "CPERIODID" };
                sMessage = sMessage + GetServerRecord(tblSTOCKTRANS[0], KeyField, tblSTOCKTRANS, true, " WHERE " + SrvLib.CompPeriodWhere(), SqlParams, hz);
            }
            if (VGenelTanimlar)
            {

                SrvLib.ProgresBarStep("Evrak Tipleri Alınıyor.");
                KeyField = new String[] { "COMPANYID", "DOCUMENTTYPEID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblDOCUMENTTYPE[0]));
                sMessage = sMessage + GetServerRecord(tblDOCUMENTTYPE[0], KeyField, tblDOCUMENTTYPE, false, " WHERE " + SrvLib.CompanyWhere() + SQLDosyaVarmi("DOCUMENTTYPE") + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);

            }
            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("Kullanıcı Öndeğerleri Alınıyor.");
                KeyField = new String[] { "COMPANYID", "USERID", "FORMID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblUSERDEFAULT[0]));
                // USERDEFAULT rows are chosen through document types edited since the USERDEFAULT
                // refresh date, not by their own EDITDATE.
                sMessage = sMessage + GetServerRecord(tblUSERDEFAULT[0], KeyField, tblUSERDEFAULT, false, " WHERE " + SrvLib.CompanyWhere() + " AND DOCUMENTTYPEID IN (SELECT DOCUMENTTYPEID FROM DOCUMENTTYPE WHERE " + SrvLib.CompanyWhere() + "AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE )", SqlParams);
            }



            SrvLib.ProgresBarStep("Ziyaret Listesi Oluşturuluyor.");
            KeyField = new String[] { "COMPANYID", "ACTID", "ITEMNO" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblACTVISIT[0]));
            sMessage = sMessage + GetServerRecord(tblACTVISIT[0], KeyField, tblACTVISIT, false, " WHERE " + SrvLib.CompanyWhere() + " AND ACTID IN (SELECT ACTID FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE) ", SqlParams);


            SrvLib.ProgresBarStep("Adres Bilgileri Alınıyor");
            KeyField = new String[] { "COMPANYID", "CARDID", "GLBADDRESSID" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblGLBADDRESS[0]));
            sMessage = sMessage + GetServerRecord(tblGLBADDRESS[0], KeyField, tblGLBADDRESS, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND CARDID IN (SELECT ACTID FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE)", SqlParams);


            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("Depo Tanımlar Alınıyor.");
                KeyField = new String[] { "COMPANYID", "DEPOTID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblDEPOT[0]));
                sMessage = sMessage + GetServerRecord(tblDEPOT[0], KeyField, tblDEPOT, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);
            }
            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("Kasa Tanımlar Alınıyor.");
                KeyField = new String[] { "COMPANYID", "CASHID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblCASH[0]));
                sMessage = sMessage + GetServerRecord(tblCASH[0], KeyField, tblCASH, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);

                SrvLib.ProgresBarStep("Banka Tanımları Alınıyor.");
                KeyField = new String[] { "COMPANYID", "BANKID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblBANK[0]));
                sMessage = sMessage + GetServerRecord(tblBANK[0], KeyField, tblBANK, false, " WHERE " + SrvLib.CompanyWhere() + " AND DESCRIPTION='' AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);

                SrvLib.ProgresBarStep("Stok Birimleri Alınıyor.");
                KeyField = new String[] { "COMPANYID", "UNITID" };
                SqlParams.Clear();
                SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKUNIT[0]));
                sMessage = sMessage + GetServerRecord(tblSTOCKUNIT[0], KeyField, tblSTOCKUNIT, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);
            }

            KeyField = new String[] { "COMPANYID", "STOCKID", "UNITID" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblSTOCKUNITS[0]));
            sMessage = sMessage + GetServerRecord(tblSTOCKUNITS[0], KeyField, tblSTOCKUNITS, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE ", SqlParams);
            SrvLib.ProgresBarStep("Cari Stok Sözleşmeleri Alınıyor.");
            KeyField = new String[] { "COMPANYID", "ACTID", "STOCKID", "GRADEID", "CONTSTARTDATE" };
            SqlParams.Clear();
            SrvLib.AddParams_(SqlParams, "EDITDATE", GetLastRefreshDate(tblACTSTOCKCONT[0]));
            sMessage = sMessage + GetServerRecord(tblACTSTOCKCONT[0], KeyField, tblACTSTOCKCONT, false, " WHERE " + SrvLib.CompanyWhere() + " AND ISNULL(EDITDATE, '01.01.1900') >= @EDITDATE AND ACTID IN (SELECT ACTID FROM ACT WHERE COMPANYID = " + SrvLib.Companyid + SQLDosyaVarmi("ACT") + " AND ISNULL(EDITDATE, '01.01.1900')>= @EDITDATE )", SqlParams);
            SrvLib.ProgresBarStep("Cari Stok Grup Söz. Alınıyor.");
            KeyField = new String[] { "COMPANYID", "ACTID", "STOCKGROUP" };
            // ACTSTOCKCONTGP and GROUPCODEDISCOUNT pass null parameters and no date filter, so
            // every row is compared each time.
            sMessage = sMessage + GetServerRecord(tblACTSTOCKCONTGP[0], KeyField, tblACTSTOCKCONTGP, false, " WHERE " + SrvLib.CompanyWhere() + "", null);

            SrvLib.ProgresBarStep("Grup Bazında İnd. Alınıyor.");

            KeyField = new String[] { "COMPANYID", "ACTGROUPCODE", "STOCKGROUPCODE" };
            sMessage = sMessage + GetServerRecord(tblGROUPCODEDISCOUNT[0], KeyField, tblGROUPCODEDISCOUNT, false, "", null);
            if (VGenelTanimlar)
            {
                SrvLib.ProgresBarStep("Stok Departmanlar Alınıyor.");
                KeyField = new String[] { "POSDEPARTMAN", "COMPANYID", "VAT" };
                sMessage = sMessage + GetServerRecord(tblSTOCKDEPARTMAN[0], KeyField, tblSTOCKDEPARTMAN, false, "", null);


            }
            KeyField = new String[] { "CURRCODE", "CURRNAME" };
            sMessage = sMessage + GetServerRecord(tblGLBCURR[0], KeyField, tblGLBCURR, true, "", SqlParams);

            // Transfer receipts with NOTENT = 1, and their items, are fetched only when
            // VKabulOlmamisTransfer is set.
            if (VKabulOlmamisTransfer)
            {
                SrvLib.ProgresBarStep("Transfer Fişleri (Kabul Olmamış)");
                KeyField = new String[] { "COMPANYID", "RECEIPTID" };
                sMessage = sMessage + GetServerRecord(tblSTOCKTRANSREC[0], KeyField, tblSTOCKTRANSREC, true, " WHERE " + SrvLib.CompanyWhere() + " AND NOTENT = 1", null);
                KeyField = new String[] { "COMPANYID", "RECEIPTID", "ITEMNO" };
                sMessage = sMessage + GetServerRecord(tblSTOCKTRANSRECITEM[0], KeyField, tblSTOCKTRANSRECITEM, true, " WHERE " + SrvLib.CompanyWhere()
                   + " AND RECEIPTID IN (SELECT A.RECEIPTID FROM STOCKTRANSREC A"
                   + "                    WHERE A.COMPANYID = " + SrvLib.Companyid + " AND A.NOTENT = 1)", null);
            }
            // Depot balances are limited to the user's depot and any condition in the
            // STOCKDEPOTREM SQL file.
            if (VDepoBakiye)
            {
                SrvLib.ProgresBarStep("Stok Depo Bakiyeleri Alınıyor");
                KeyField = new String[] { "COMPANYID" };

                SqlParams.Clear();
                sMessage = sMessage + GetServerRecord(tblSTOCKDEPOTREM[0], KeyField, tblSTOCKDEPOTREM, true, " WHERE " + SrvLib.CompanyWhere() + " AND DEPOTID=" + SrvLib.UserDepotId + SQLDosyaVarmi("STOCKDEPOTREM"), SqlParams);
            }
            stopwatch.Stop();

            // Each failed table appended its own line, so the user sees one message listing all of
            // them.
            if (sMessage != "")
            {
                SrvLib.MsgUyar(sMessage);
            }



            // Reached only when no step threw, so this method either returns true or throws; it
            // never returns false.
            TabloGuncellemeYapildi = true;
        }
        catch (SqlCeException ex)
        {
            SrvLib.WriteLog("CeTabloGuncelle " + ex.Message, ex);
            // The wrapped exception keeps the original as its InnerException.
            throw new System.Exception("CeTabloGuncelle SQL:" + Environment.NewLine + "Hata:" + ex.Message, ex);

        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog("CeTabloGuncelle " + ex.Message, ex);
            throw new System.Exception("CeTabloGuncelle SQL:" + Environment.NewLine + "Hata:" + ex.Message, ex);

        }
        return TabloGuncellemeYapildi;
    }



    /// <summary>
    /// Public shortcut that builds a text command.
    /// </summary>
    public SqlCeCommand CeCreateCommand(string sqlString, ArrayList SqlParams)
    {
        return CeCreateCommand(sqlString, CommandType.Text, SqlParams);
    }
    /// <summary>
    /// Prepares a command on CedbGlobal after removing server-only hints from the SQL text, and
    /// enlists it in CeTransaction when CeHasTrans_ is set. Parameters are attached only when the
    /// text contains @ and a list is given. Any exception is logged and yields null.
    /// </summary>
    private SqlCeCommand CeCreateCommand(string sqlString, CommandType commandType, ArrayList SqlParams)
    {
        string SelectedParam = "";
        try
        {
            // The replacements are plain text. TOP 10 is removed before TOP 1, so TOP 10
            // disappears whole instead of leaving a stray 0.
            sqlString = sqlString.Replace("(NOLOCK)", "");
            sqlString = sqlString.Replace("TOP 10", "");
            sqlString = sqlString.Replace("TOP 1", "");
            sqlString = sqlString.Replace("TOP 2", "");
            SqlCeCommand Command = new SqlCeCommand();
            Command.UpdatedRowSource = System.Data.UpdateRowSource.Both;
            Command.CommandType = commandType;

            /* Datatable burada return edilince kapatma yapmiyoruz. cunku dongu ile kullaniliyor datatable */
            SrvLib.CeConnectdb();
            Command.Connection = CedbGlobal;
            if (CeHasTrans_)
            {
                Command.Transaction = CeTransaction;
            }
            Command.CommandText = sqlString;
            // Only each parameter's name and value are copied. The provider infers the type from
            // the value, and any SqlDbType set by CeAddParams does not reach the command.
            if (sqlString.Contains("@") && SqlParams != null)
            {

                for (int i = 0; i < SqlParams.Count; i++)
                {
                    SelectedParam = SelectedParam + " " + i.ToString();
                    SqlCeParameter sqlParamater = (SqlCeParameter)SqlParams[i];

                    Command.Parameters.Add(sqlParamater.ParameterName, sqlParamater.Value);
                }
            }
            return Command;
        }
        catch (SqlCeException ex)
        {
            SrvLib.WriteLog("CeCreateCommandSql : S : " + SelectedParam + " Sql : " + sqlString + " " + SrvLib.GetSqlAcikHaldeCe(sqlString, SqlParams) + " > " + SrvLib.GetErrors(ex), ex);
            return null;
        }
        catch (System.Exception ex)
        {

            SrvLib.WriteLog("CeCreateCommand : S : " + SelectedParam + SrvLib.GetSqlAcikHaldeCe(sqlString, SqlParams) + " " + ex.Message, ex);
            return null;
        }
    }



    #region RecoverySQLCE
    /// <summary>
    /// Verifies the local .sdf file. Only when verification fails does it tell the user, repair
    /// twice (first deleting, then recovering corrupted rows) and shrink the file. Its connection
    /// string uses smaller size limits than the one CeConnectdb builds.
    /// </summary>
    public void SQLSDFREPAIR()
    {

        SqlCeEngine engine = new SqlCeEngine("Data Source=" + SrvLib.ProgramPath + "data\\DalreRex.sdf;Default Lock Timeout=10000;Temp File Max Size=512;Max Database Size=512;Max Buffer Size=2048");
        if (!engine.Verify())
        {
            MessageBox.Show("Database is corrupted.");
            engine.Repair(null, RepairOption.DeleteCorruptedRows);
            engine.Repair(null, RepairOption.RecoverCorruptedRows);
            engine.Shrink();
        }
    }
    #endregion
    /// <summary>
    /// Makes sure CedbGlobal is open on ProgramPath\data\DalreRex.sdf, creating the folder and
    /// database file when missing; with SrvLib.OnlineCalis it connects to the server instead. An
    /// already open connection returns true at once, since its connection string cannot change
    /// while open. After opening, it calls SrvLib.SetCePeriodID and sets a 30000 ms lock timeout.
    /// Errors are logged and return false; a non-SqlCe error first preloads the engine's native
    /// DLLs.
    /// </summary>
    public bool CeConnectdb()
    {
        if (SrvLib.OnlineCalis)
        {
            return SrvLib.Connectdb();
        }
        try
        {
            if (CeHasActiveConnection())
            {
                return true;
            }
            // The limits are a 1024 MB database, a 512 MB temp file and 30000 ms lock timeout and
            // escalation values, with case-insensitive comparisons.
            CedbGlobal.ConnectionString = "Data Source=" + SrvLib.ProgramPath + "data\\DalreRex.sdf;Temp File Max Size=512;Case Sensitive=False;Max Database Size=1024;Max Buffer Size=8019;Default Lock Escalation =30000;Default Lock Timeout=30000;Persist Security Info=False";
            if (!Directory.Exists(SrvLib.ProgramPath + "data\\"))
            {
                Directory.CreateDirectory(SrvLib.ProgramPath + "data\\");
            }
            SqlCeEngine engineTest;
            using (engineTest = new SqlCeEngine(CedbGlobal.ConnectionString))
            {
                // CedbGlobal.Database returns the file path from the connection string, so the
                // database is created only on first use.
                if (!File.Exists(CedbGlobal.Database))
                {
                    engineTest.CreateDatabase();
                }
            }
            
            CedbGlobal.Open();
            SrvLib.SetCePeriodID();

            // The lock timeout runs through SrvLib.CeRunCommand on the newly opened connection.
            SrvLib.CeRunCommand("SET LOCK_TIMEOUT 30000 ", null);

            return true;

        }
        catch (SqlCeException ex)
        {

            SrvLib.WriteLog("CeConnectdb SqlCeException Hata > " + SrvLib.GetErrors(ex), ex);
            return false;
        }
        catch (System.Exception ex)
        {
            PreLoadSqlCe();
            SrvLib.WriteLog("CeConnectdb Hata : " + ex.Message, ex);
            return false;
        }
    }

    /// <summary>
    /// Looks up the SQL Server Compact 3.5 install folder in the registry and loads each listed
    /// native DLL from it with LoadLibrary. Load results are ignored, and a missing or empty
    /// InstallDir does nothing.
    /// </summary>
    static void PreLoadSqlCe()
    {
        String installDir = (String)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Microsoft SQL Server Compact Edition\v3.5", "InstallDir", String.Empty);
        if (String.IsNullOrEmpty(installDir))
        {
            return;
        }
        String[] libs = { "sqlceoledb35.dll", "sqlcese35.dll", "sqlceqp35.dll", "sqlceme35.dll", "sqlceca35.dll","sqlcecompact35.dll"};
        foreach (String lib in libs)
        {
            var path = Path.Combine(installDir, lib);
            LoadLibrary(path);
        }
    }
    /// <summary>
    /// Posts one ACTTRANS row for a saved receipt row dr and updates the account balance. Rows with
    /// STATUS 4 or 5, a zero Total, or a root outside the eight listed ones produce nothing.
    /// RL.SatisFatura_101 and RL.SatinalmaIadeFat_204 post Total as debit; the other six post it as
    /// credit. When dr has a PAYMENTTYPE column equal to 5001, a second row one ITEMNO higher
    /// reverses the first.
    /// </summary>
    public void CariHareketOlustur(DataRow dr, int VRoot, double Total)
    {
        if (dr["STATUS"].ToString() == "4") return;
        if (dr["STATUS"].ToString() == "5") return;
        if (Total == 0) return;


        if (VRoot != RL.MusteriSenetGiris_511 &
            VRoot != RL.MusteriCekGiris_503 &
            VRoot != RL.SatisFatura_101 &
            VRoot != RL.SatisIadeFat_104 &
            VRoot != RL.SatinalmaFatura_201 &
            VRoot != RL.SatinalmaIadeFat_204 &
            VRoot != RL.NakitTahsilat_406 &
            VRoot != RL.KrediKartiTahsilat_605) return;


        lorvilioLib.ActTrans ActTrans_ = new lorvilioLib.ActTrans();
        ActTrans_.ActId = SrvLib.StrToInt(dr["ACTID"].ToString());
        ActTrans_.TransDate = SrvLib.GetDate();
        ActTrans_.TransType = 0;
        ActTrans_.Debit = 0;
        ActTrans_.Credit = 0;
        if (VRoot == RL.SatisFatura_101) //Satis fatura
        {
            ActTrans_.TransType = 3522; //Faturalar
            ActTrans_.Debit = Total;
        }
        else if (VRoot == RL.SatisIadeFat_104)//SatisIadeFat_104 fatura iade
        {
            ActTrans_.TransType = 3522; //Faturalar
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.SatinalmaFatura_201)//Satin alma
        {
            ActTrans_.TransType = 3522; //Faturalar
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.SatinalmaIadeFat_204)//Satin alma iade
        {
            ActTrans_.TransType = 3522; //Faturalar
            ActTrans_.Debit = Total;
        }
        else if (VRoot == RL.KrediKartiTahsilat_605)
        {
            ActTrans_.TransType = 3572; //kredi karti
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.NakitTahsilat_406)
        {
            ActTrans_.TransType = 3519; //Nakit
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.MusteriCekGiris_503)
        {
            ActTrans_.TransType = 3514; //Cek giris
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.MusteriSenetGiris_511)
        {
            ActTrans_.TransType = 3533; //Senet giris
            ActTrans_.Credit = Total;
        }
        else if (VRoot == RL.BankaGelenHavale_602)
        {
            ActTrans_.TransType = 3511; //Banka
            ActTrans_.Credit = Total;
        }
        else
        {
            ActTrans_.TransType = 3501; //Tahsilatlar
            ActTrans_.Credit = Total;
        }

        ArrayList SqlParams = new ArrayList();
        CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
        CeAddParams(SqlParams, "CPERIODID", SrvLib.Cperiodid);
        CeAddParams(SqlParams, "ACTID", ActTrans_.ActId);
        CeAddParams(SqlParams, "TRANSDATE", ActTrans_.TransDate);
        // ITEMNO continues the highest number already used for this account, period and exact
        // TRANSDATE. With no such row, MAX returns NULL and SrvLib.StrToInt receives an empty
        // string.
        DataTable dt = CeGetDataTableForParams("SELECT MAX(ITEMNO) ITEMNO FROM ACTTRANS WHERE COMPANYID = @COMPANYID " +
            " AND CPERIODID = @CPERIODID " +
            " AND ACTID = @ACTID"
            + " AND TRANSDATE = @TRANSDATE", SqlParams);
        ActTrans_.ItemNo = SrvLib.StrToInt(dt.Rows[0]["ITEMNO"].ToString()) + 1;
        ActTrans_.Description = dr["DESCRIPTION"].ToString();
        ActTrans_.EmployeeId = SrvLib.StrToInt(dr["EMPLOYEEID"].ToString());
        ActTrans_.CurrCode = SrvLib.SystemDoviz;
        ActTrans_.CurrDate = SrvLib.GetDate();
        ActTrans_.CurrExc = 1;
        // DepotId is set only for the four invoice roots. The other four roots leave it at its
        // default.
        if (VRoot != RL.MusteriSenetGiris_511 &
        VRoot != RL.MusteriCekGiris_503 & VRoot != RL.NakitTahsilat_406 & VRoot != RL.KrediKartiTahsilat_605)
        {
            ActTrans_.DepotId = SrvLib.FieldToInt(dr["DEPOTID"]);
        }
        ActTrans_.CurrDebit = ActTrans_.Debit;
        ActTrans_.CurrCredit = ActTrans_.Credit;
        ActTrans_.Root = SrvLib.FieldToInt(dr["TRANSTYPE"]);
        ActTrans_.RootId = SrvLib.FieldToInt(dr["RECEIPTID"]);
        ActTrans_.RootReceiptItemNo = 1;
        ActTrans_.RootReceiptNo = dr["RECEIPTNO"].ToString();
        CeAddActTrans(ActTrans_);

        //cektir
        if (dr.Table.Columns.IndexOf("PAYMENTTYPE") > -1 && dr["PAYMENTTYPE"].ToString() == "5001")
        {
            // The second row swaps the sides of the first. Example: RL.NakitTahsilat_406 with
            // Total 100 first posts credit 100. Here debit becomes 100 and credit takes the
            // earlier debit, 0, so the account nets to zero and UpdateAct runs twice.
            ActTrans_.ItemNo++;
            ActTrans_.Debit = ActTrans_.Credit; //cari debit kaydedilip
            ActTrans_.Credit = ActTrans_.CurrDebit;  //kasa credit olarakda dusuluyor
            ActTrans_.CurrDebit = ActTrans_.Debit;
            ActTrans_.CurrCredit = ActTrans_.Credit;

            // A positive BANKID selects transaction type 3551, otherwise 3519. On this path dr
            // must have a BANKID column.
            if (SrvLib.FieldToInt(dr["BANKID"]) > 0)
            {
                ActTrans_.TransType = 3551; //Bankaya tahsilat
            }
            else
            {
                ActTrans_.TransType = 3519; //Kasa nakit
            }
            CeAddActTrans(ActTrans_);

        }
    }
    /// <summary>
    /// Applies one stock movement to the running totals. It adds QENTRY and QEXIT to STOCK,
    /// recomputes QREM = QENTRY - QEXIT, and for a positive DepotId adds the net quantity to
    /// STOCKDEPOTREM.BAKIYE. Example: a stock at QENTRY 10 and QEXIT 3 that receives 5 ends with
    /// QENTRY 15 and QREM 12. Skipped entirely with SrvLib.OnlineCalis; errors are logged and
    /// swallowed.
    /// </summary>
    private void UpdateStock(lorvilioLib.StockTrans StockTrans_)
    {
        if (SrvLib.OnlineCalis)
        {
            return;
        }
        try
        {
            ArrayList SqlParams = new ArrayList();
            CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
            CeAddParams(SqlParams, "STOCKID", StockTrans_.StockId);
            CeAddParams(SqlParams, "QENTRY", StockTrans_.QEntry);
            CeAddParams(SqlParams, "QEXIT", StockTrans_.QExit);
            CeAddParams(SqlParams, "DEPOTID", StockTrans_.DepotId);
            CeRunCommand("UPDATE STOCK "
            + " SET QENTRY = QENTRY + @QENTRY,"
            + " QEXIT = QEXIT + @QEXIT "
            + " WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID", SqlParams);
            // QREM is recomputed in a second statement so that it reads the totals already raised
            // by the first.
            CeRunCommand("UPDATE STOCK "
            + " SET QREM = QENTRY - QEXIT "
            + " WHERE COMPANYID = @COMPANYID AND STOCKID = @STOCKID", SqlParams);
            if (StockTrans_.DepotId > 0)
            {
                // CeRunCommand returns "ok;0" when no STOCKDEPOTREM row matched. Only then is the
                // depot row inserted, with the net quantity as its first balance.
                if (CeRunCommand("UPDATE STOCKDEPOTREM SET BAKIYE = BAKIYE + (@QENTRY - @QEXIT) WHERE " +
                SrvLib.CompanyWhere() + " AND STOCKID = @STOCKID AND DEPOTID = @DEPOTID", SqlParams) == "ok;0")
                {
                    CeRunCommand("INSERT INTO STOCKDEPOTREM " +
                    "(COMPANYID,STOCKID,DEPOTID,BAKIYE) VALUES" +
                    "(@COMPANYID ,  @StockID, @DepotID, @QENTRY - @QEXIT)", SqlParams);
                }

            }


        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog("UpdateStock : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Adds a movement's debit and credit to ACT and refreshes the balance fields. The sign of the
    /// new balance, (old DEBIT + Debit) minus (old CREDIT + Credit), is computed before the update.
    /// Negative gives REMTYPE 551 and "A", positive gives 552 and "B", zero gives 0 and an empty
    /// name. Example: DEBIT 200, CREDIT 50 and a credit of 300 give -150, hence 551, "A" and
    /// REMTOTAL 150. A missing ACT row throws before any update and is logged.
    /// </summary>
    public void UpdateAct(lorvilioLib.ActTrans ActTrans_)
    {
        if (SrvLib.OnlineCalis)
        {
            return;
        }
        try
        {
            DataTable dt = SrvLib.CeGetDataTable("SELECT DEBIT, CREDIT "
            + " FROM ACT"
            + " WHERE " + SrvLib.CompanyWhere() + " AND ACTID = " + ActTrans_.ActId + "");
            string RemType = "0";
            string RemTypeName = "";
            if ((SrvLib.FieldToFloat(dt.Rows[0]["DEBIT"]) + ActTrans_.Debit) - ((SrvLib.FieldToFloat(dt.Rows[0]["CREDIT"]) + ActTrans_.Credit)) < 0)
            {
                RemType = "551";
                RemTypeName = "A";
            }
            else if ((SrvLib.FieldToFloat(dt.Rows[0]["DEBIT"]) + ActTrans_.Debit) - ((SrvLib.FieldToFloat(dt.Rows[0]["CREDIT"]) + ActTrans_.Credit)) > 0)
            {
                RemType = "552";
                RemTypeName = "B";
            }
            ArrayList SqlParams = new ArrayList();
            CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
            CeAddParams(SqlParams, "ACTID", ActTrans_.ActId);
            CeAddParams(SqlParams, "DEBIT", ActTrans_.Debit);
            CeAddParams(SqlParams, "CREDIT", ActTrans_.Credit);
            CeRunCommand("UPDATE ACT "
            + " SET DEBIT = DEBIT + @DEBIT,"
            + " CREDIT = CREDIT + @CREDIT "
            + " WHERE COMPANYID = @COMPANYID AND ACTID = @ACTID", SqlParams);
            CeRunCommand("UPDATE ACT "
            + " SET REMTOTAL = ABS(DEBIT - CREDIT), "
            + "    REMTYPE = " + RemType + ", "
            + "    REMTYPENAME = '" + RemTypeName + "'"
            + " WHERE COMPANYID = @COMPANYID AND ACTID = @ACTID", SqlParams);
        }
        catch (System.Exception ex)
        {
            SrvLib.WriteLog("UpdateAct : " + ex.Message, ex);
        }
    }
    /// <summary>
    /// Inserts the ACTTRANS row with the fixed TRANSCODE, then updates the account totals. The two
    /// writes are separate commands and share a transaction only when CeHasTrans_ is set.
    /// </summary>
    private void CeAddActTrans(lorvilioLib.ActTrans ActTrans_)
    {

        ArrayList SqlParams = new ArrayList();
        CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
        CeAddParams(SqlParams, "CPERIODID", SrvLib.Cperiodid);
        CeAddParams(SqlParams, "ACTID", ActTrans_.ActId);
        CeAddParams(SqlParams, "TRANSDATE", ActTrans_.TransDate);
        CeAddParams(SqlParams, "ITEMNO", ActTrans_.ItemNo);
        CeAddParams(SqlParams, "DESCRIPTION", ActTrans_.Description);
        CeAddParams(SqlParams, "ROOT", ActTrans_.Root);
        CeAddParams(SqlParams, "ROOTID", ActTrans_.RootId);
        CeAddParams(SqlParams, "TRANSCODE", "LordaTia");
        CeAddParams(SqlParams, "ROOTRECEIPTNO", ActTrans_.RootReceiptNo);
        CeAddParams(SqlParams, "ROOTRECEIPTITEMNO", ActTrans_.RootReceiptItemNo);
        CeAddParams(SqlParams, "DEBIT", ActTrans_.Debit);
        CeAddParams(SqlParams, "CREDIT", ActTrans_.Credit);
        CeInsertTable("ACTTRANS", SqlParams);
        UpdateAct(ActTrans_);
    }

    /// <summary>
    /// Creates STOCKTRANS rows for one item of a saved receipt and updates stock totals through
    /// CeAddStockTrans. The master table comes from TRANSROOT.MASTERTABLE for VRoot, and the item
    /// table is that name plus ITEM, for example INVOICE and INVOICEITEM. Giris decides entry or
    /// exit: the caller's value is kept for RL.StokTransfer_304, while every other listed root sets
    /// it here. RL.SatisSiparis_103 and RL.SatinalmaSip_203 create nothing.
    /// </summary>
    public void StokHareketOlustur(int VRoot, int VRootId, int VRootItemNo, bool Giris)
    {

        if (VRoot == RL.SatisSiparis_103 || VRoot == RL.SatinalmaSip_203)
            return;

        // Roots not named in either block keep the Giris value the caller passed.
        if (VRoot != RL.StokTransfer_304)
        {
            if (VRoot == RL.SatisFatura_101 || VRoot == RL.StokCikis_303 || VRoot == RL.SatisIrsaliye_102 || VRoot == RL.SatinalmaIadeFat_204)
            {
                Giris = false;
            }
            else if (VRoot == RL.SatinalmaFatura_201 || VRoot == RL.StokGiris_302 || VRoot == RL.SatinalmaIrs_202 || VRoot == RL.SatisIadeFat_104)

            {
                Giris = true;
            }
        }
        /*
         * Satis iade faturada cost prise bakilmali
         */


        if (VRoot == RL.SatisFatura_101 || VRoot == RL.StokCikis_303)
            Giris = false;
        else if (VRoot == RL.SatinalmaFatura_201 || VRoot == RL.StokGiris_302)
            Giris = true;
        else if (VRoot == RL.SatisIadeFat_104)
            Giris = true;
        else if (VRoot == RL.SatinalmaIadeFat_204)
            Giris = false;

        DataRow drT;

        // A root without a TRANSROOT row makes Rows[0] throw, and this method has no catch.
        DataTable dt = CeGetDataTable("SELECT MASTERTABLE FROM TRANSROOT WHERE ROOT = " + VRoot + "");
        string StrMasterTbl = dt.Rows[0]["MASTERTABLE"].ToString();
        string StrDetailTbl = StrMasterTbl + "ITEM";
        string StrDepoId;
        // Transfers read both depot columns and later use PRICE. Every other root reads DEPOTID
        // and NETPRICE.
        if (VRoot == RL.StokTransfer_304)
        {
            StrDepoId = ", B.DEPOTIDENTRY, B.DEPOTIDEXIT";
        }
        else
        {
            StrDepoId = ", B.DEPOTID, B.NETPRICE";
        }

        dt = CeGetDataTable("SELECT A.RECEIPTID, A.RECEIPTNO, A.ACTID, B.STOCKID, B.QUANTITY, B.TOTAL, B.DESCRIPTION, " +
        "A.EMPLOYEEID, B.PRICE, A.STATUS " + StrDepoId + " FROM " + StrMasterTbl + " A, " + StrDetailTbl + " B " +
        " WHERE A.COMPANYID = B.COMPANYID " +
        " AND A.CPERIODID = B.CPERIODID " +
        " AND A.RECEIPTID = B.RECEIPTID " +
        " AND A.COMPANYID = " + SrvLib.Companyid + "" +
        " AND A.CPERIODID = " + SrvLib.Cperiodid + "" +
        " AND A.TRANSTYPE = " + VRoot + "" +
        " AND A.RECEIPTID = " + VRootId + "" +
        " AND B.ITEMNO = " + VRootItemNo + "");

        for (int i = 0; i < dt.Rows.Count; i++)
        {
            // A row with STATUS 4 ends the whole method, not just this row.
            if (dt.Rows[i]["STATUS"].ToString() == "4") return;
            drT = dt.Rows[i];
            lorvilioLib.StockTrans StockTrans_ = new lorvilioLib.StockTrans();
            StockTrans_.StockId = SrvLib.StrToInt(drT["STOCKID"].ToString());
            StockTrans_.ActId = SrvLib.StrToInt(drT["ACTID"].ToString());
            StockTrans_.TransDate = SrvLib.GetDate();

            ArrayList SqlParams = new ArrayList();
            CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
            CeAddParams(SqlParams, "CPERIODID", SrvLib.Cperiodid);
            CeAddParams(SqlParams, "STOCKID", StockTrans_.StockId);
            CeAddParams(SqlParams, "TRANSDATE", StockTrans_.TransDate);

            dt = CeGetDataTableForParams("SELECT MAX(ITEMNO) ITEMNO FROM STOCKTRANS "
            + " WHERE COMPANYID = @COMPANYID "
            + " AND CPERIODID = @CPERIODID "
            + " AND STOCKID = @STOCKID"
            + " AND TRANSDATE = @TRANSDATE", SqlParams);
            // Same ITEMNO rule as for ACTTRANS: one above the highest number for this stock,
            // period and exact TRANSDATE.
            StockTrans_.ItemNo = SrvLib.StrToInt(dt.Rows[0]["ITEMNO"].ToString()) + 1;

            StockTrans_.TransType = 0;
            StockTrans_.Debit = 0;
            StockTrans_.Credit = 0;
            StockTrans_.QEntry = 0;
            StockTrans_.QExit = 0;
            StockTrans_.Description = drT["DESCRIPTION"].ToString();
            StockTrans_.EmployeeId = SrvLib.StrToInt(drT["EMPLOYEEID"].ToString());
            StockTrans_.Root = VRoot;
            StockTrans_.RootId = SrvLib.StrToInt(drT["RECEIPTID"].ToString());
            StockTrans_.RootReceiptNo = drT["RECEIPTNO"].ToString();
            StockTrans_.RootReceiptItemNo = 1;

            // For transfers, Giris chooses between DEPOTIDENTRY and DEPOTIDEXIT.
            if (VRoot == RL.StokTransfer_304 & Giris)
            {
                StockTrans_.DepotId = SrvLib.StrToInt(drT["DEPOTIDENTRY"].ToString());
            }
            else if (VRoot == RL.StokTransfer_304 & !Giris)
            {
                StockTrans_.DepotId = SrvLib.StrToInt(drT["DEPOTIDEXIT"].ToString());
            }
            else
            {
                StockTrans_.DepotId = SrvLib.StrToInt(drT["DEPOTID"].ToString());
            }
            if (VRoot == RL.StokTransfer_304)
            {
                StockTrans_.Price = SrvLib.StrToFloat(drT["PRICE"].ToString());
            }
            else
            {
                StockTrans_.Price = SrvLib.StrToFloat(drT["NETPRICE"].ToString());
            }

            // Total is price times the item quantity. Debit or Credit repeats it on the entry or
            // exit side, and CurrTotal is their sum because the other side is 0.
            StockTrans_.Total = StockTrans_.Price * SrvLib.StrToFloat(drT["QUANTITY"].ToString());
            StockTrans_.CurrPrice = StockTrans_.Price;
            StockTrans_.CurrCode = SrvLib.SystemDoviz;
            StockTrans_.CurrExc = 1;
            StockTrans_.CurrDate = SrvLib.GetDate();
            StockTrans_.StockLotsId = 0;
            if (Giris)
            {
                StockTrans_.TransType = 3549; //Muhasebe fisi
                StockTrans_.QEntry = SrvLib.StrToFloat(drT["QUANTITY"].ToString());
                StockTrans_.Debit = StockTrans_.QEntry * StockTrans_.Price;


            }
            else
            {
                StockTrans_.TransType = 3550; //Muhasebe fisi
                StockTrans_.QExit = SrvLib.StrToFloat(drT["QUANTITY"].ToString());
                StockTrans_.Credit = StockTrans_.QExit * StockTrans_.Price;

            }
            StockTrans_.CurrTotal = StockTrans_.Debit + StockTrans_.Credit;

            // Lot rows of this receipt whose UNITIDTRANS equals the item's STOCKID split the
            // movement. Each lot gets its own STOCKTRANS row with the lot quantity and the next
            // ITEMNO. Example: 10 units in lots of 4 and 6 give two rows, ITEMNO n with 4 and n +
            // 1 with 6. Without lot rows, one row with the full quantity is written.
            DataTable dtLots = CeGetDataTable("SELECT STOCKLOTSID, QUANTITY FROM STOCKLOTSTRANS WHERE " + SrvLib.CompanyWhere()
                + " AND ROOT = " + VRoot + " AND ROOTID = " + VRootId + " AND UNITIDTRANS = " +
                drT["STOCKID"].ToString() + "");

            for (int k = 0; k < dtLots.Rows.Count; k++)
            {
                drT = dtLots.Rows[k];
                StockTrans_.StockLotsId = SrvLib.StrToInt(drT["STOCKLOTSID"].ToString());
                if (Giris)
                {
                    StockTrans_.TransType = 3549; //Muhasebe fisi
                    StockTrans_.QEntry = SrvLib.StrToFloat(drT["QUANTITY"].ToString());
                    StockTrans_.Debit = StockTrans_.QEntry * StockTrans_.Price;

                }
                else
                {
                    StockTrans_.TransType = 3550; //Muhasebe fisi
                    StockTrans_.QExit = SrvLib.StrToFloat(drT["QUANTITY"].ToString());
                    StockTrans_.Credit = StockTrans_.QExit * StockTrans_.Price;

                }
                StockTrans_.CurrTotal = StockTrans_.Debit + StockTrans_.Credit;
                StockTrans_.Total = StockTrans_.CurrTotal;
                CeAddStockTrans(StockTrans_);
                StockTrans_.ItemNo++;
            }


            if (dtLots.Rows.Count == 0)
            {
                CeAddStockTrans(StockTrans_);
            }
        }

    }
    /// <summary>
    /// Inserts one STOCKTRANS row, then applies it to the stock totals with UpdateStock.
    /// DESCRIPTION is cut to 50 characters.
    /// </summary>
    private void CeAddStockTrans(lorvilioLib.StockTrans StockTrans_)
    {
        ArrayList SqlParams = new ArrayList();
        CeAddParams(SqlParams, "COMPANYID", SrvLib.Companyid);
        CeAddParams(SqlParams, "CPERIODID", SrvLib.Cperiodid);
        CeAddParams(SqlParams, "STOCKID", StockTrans_.StockId);
        CeAddParams(SqlParams, "TRANSDATE", StockTrans_.TransDate);
        CeAddParams(SqlParams, "ITEMNO", StockTrans_.ItemNo);
        if (StockTrans_.Description.Length > 50)
        {
            CeAddParams(SqlParams, "DESCRIPTION", StockTrans_.Description.Substring(0, 50));
        }
        else
        {
            CeAddParams(SqlParams, "DESCRIPTION", StockTrans_.Description);
        }
        CeAddParams(SqlParams, "ROOT", StockTrans_.Root);
        CeAddParams(SqlParams, "ROOTID", StockTrans_.RootId);
        CeAddParams(SqlParams, "TRANSCODE", "LordaTia");
        CeAddParams(SqlParams, "ROOTRECEIPTNO", StockTrans_.RootReceiptNo);
        CeAddParams(SqlParams, "ROOTRECEIPTITEMNO", StockTrans_.RootReceiptItemNo);
        CeAddParams(SqlParams, "DEPOTID", StockTrans_.DepotId);
        CeAddParams(SqlParams, "QEXIT", StockTrans_.QExit);
        CeAddParams(SqlParams, "QENTRY", StockTrans_.QEntry);
        CeAddParams(SqlParams, "PRICE", StockTrans_.Price);
        CeAddParams(SqlParams, "TOTAL", StockTrans_.Total);
        CeInsertTable("STOCKTRANS", SqlParams);
        UpdateStock(StockTrans_);
    }
}
