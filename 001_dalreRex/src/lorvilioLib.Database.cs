using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using log4net;

using System.Collections;
using System.IO;
using System.Data.SqlServerCe;

using System.Web.Services;
using PrireRio;


public partial class lorvilioLib
{
    #region Sayısal ve Metinsel Dönüşümler
    public int FieldToInt(object dt)
    {
        try
        {
            // Rounding goes through a "##0" string, so 2.5 may become 3 and a value outside the
            // int range falls into the catch and returns 0.
            return System.Convert.ToInt32(FieldToFloat(dt).ToString("##0"));
        }
        catch
        {
            return 0;
        }
    }

    public double Bolme(double pay, double payda)
    {
        // Dividing by zero returns 0 instead of Infinity or NaN, so a zero quotient can also mean
        // "undefined".
        if (pay == 0 ||payda==0)
        {

            return 0;
        }
        return pay / payda;
    }
    public static bool IsNumeric(object Expression)
    {

        // DateTime and Boolean are excluded before the parse attempt, since their text forms could
        // otherwise be mistaken for other types.
        if (Expression == null || Expression is DateTime || Expression is Boolean)
            return false;

        if (Expression is Int16 || Expression is Int32 ||
            Expression is Int64 || Expression is Decimal ||
            Expression is Single || Expression is Double)
            return true;
        try
        {
            // Parsing follows the current culture, so whether "1,5" counts as numeric depends on
            // the device settings.
            if (Expression is string)
                Double.Parse(Expression as string);
            else
                Double.Parse(Expression.ToString());
            return true;
        }
        catch { } // just dismiss errors but return false
        return false;
    }
    public double StrToFloat(string str)
    {
        if (str == null) str = "";
        try
        {
            // A lone minus sign or double minus typed in an input field counts as zero and does
            // not throw.
            if (str == "-" || str == "--")
            {
                str = "0";
            }
            str = str.Trim();
            // The non-short-circuit | is harmless here because both sides are plain string
            // comparisons.
            if (str == "" | str == "Infinity")
            {
                return 0;
            }
            else
            {
                // Conversion uses the current culture's separators; text that is not a number
                // returns 0 through the catch.
                return System.Convert.ToDouble(str);
            }
        }
        catch
        {
            return 0;
        }
    }
    public double StrToFloatWithDesSep(string str)
    {
        if (str == null) str = "";
        try
        {
            if (str == "-" || str == "--")
            {
                str = "0";
            }
            str = str.Trim();
            // Both "." and "," become the device's decimal separator, so a thousands separator
            // also becomes a decimal point; "1.234,5" then has two separators, fails to convert
            // and returns 0.
            str = str.Replace(".", DecimalSeperator());
            str = str.Replace(",", DecimalSeperator());
            if (str == "" | str == "Infinity")
            {
                return 0;
            }
            else
            {
                return System.Convert.ToDouble(str);
            }
        }
        catch
        {
            return 0;
        }
    }
    public string BooleanToStr(bool Value)
    {
        try
        {
            if (Value == true)
                return "1";
            else
                return "0";
        }
        catch
        {
            return "0";
        }

    }
    public bool StrToBoolean(string Value)
    {
        try
        {
            if (Value == "1")
                return true;
            else
                return false;
        }
        catch
        {
            return false;
        }

    }
    public DateTime StrToDateTime(string Deger)
    {
        try
        {
            // An empty or unparsable string maps to the sentinel date 01.01.1900; the literal is
            // itself parsed with the current culture.
            if (Deger == "")
                return System.Convert.ToDateTime("01.01.1900");
            else
                return System.Convert.ToDateTime(Deger);
        }
        catch
        {
            return System.Convert.ToDateTime("01.01.1900");

        }
    }
    public int StrToInt(string str)
    {
        try
        {
            // A null string is not equal to "", so it goes on to StrToFloat, which treats null as
            // empty and gives 0.
            if (str == "")
                return 0;
            else
                return System.Convert.ToInt32(StrToFloat(str).ToString("##0"));
        }
        catch
        {
            return 0;
        }
    }
    #endregion Sayısal ve Metinsel Dönüşümler
    public SqlDataAdapter CreateDataAdaptor(SqlDataAdapter daSource, string Selsql)
    {
        SqlCommand cmd = CreateCommand(Selsql, null);
        daSource.SelectCommand = cmd;
        System.Data.SqlClient.SqlCommandBuilder daCommandBuilder = new System.Data.SqlClient.SqlCommandBuilder(daSource);
        daSource.InsertCommand = daCommandBuilder.GetInsertCommand();
        return daSource;
    }
    public void CeAddParams(ArrayList SqlParams, string ParameterName, object Value)
    {
        CeLib.CeAddParams(SqlParams, ParameterName, Value);
    }


    /// <summary>
    /// Names are stored with a leading "@", so callers pass the bare name; null is returned when no
    /// parameter matches.
    /// </summary>
    public SqlParameter GetParamValue(ArrayList SqlParams, string ParameterName)
    {
        bool ParamExist = false;
        SqlParameter SqlParameterItem = new SqlParameter();
        foreach (SqlParameter SqlParameterItemCurr in SqlParams)
        {
            if (SqlParameterItemCurr.ParameterName == "@" + ParameterName)
            {
                SqlParameterItem = SqlParameterItemCurr;
                ParamExist = true;
                break;
            }
        }
        if (ParamExist)
            return SqlParameterItem;

        return null;
    }

    /// <summary>
    /// An existing parameter with the same name is overwritten in place, so each name appears in
    /// the list only once.
    /// </summary>
    public void AddParams_(ArrayList SqlParams, string ParameterName, object Value)
    {
        bool ParamExist = false;
        SqlParameter SqlParameterItem = new SqlParameter();
        foreach (SqlParameter SqlParameterItemCurr in SqlParams)
        {
            if (SqlParameterItemCurr.ParameterName == "@" + ParameterName)
            {
                SqlParameterItem = SqlParameterItemCurr;
                ParamExist = true;
                break;
            }
        }
        SqlParameterItem.ParameterName = "@" + ParameterName;
        // Values whose text contains "∞" or "Infinity" are stored as 0 so that infinite numbers
        // never reach the database; a null Value throws here.
        if (Value.ToString().Contains("∞"))
        { Value = 0; }

        if (Value.ToString().Contains("Infinity"))
        { Value = 0; }
        SqlParameterItem.Value = Value;
        if (!ParamExist)
            SqlParams.Add(SqlParameterItem);

    }
    public void CeAddParams(ArrayList SqlParams, string ParameterName, object Value, SqlDbType VDbType)
    {
        CeLib.CeAddParams(SqlParams, ParameterName, Value, VDbType);
    }

    /// <summary>
    /// Unlike the untyped overload, this one always appends, so an existing name ends up in the
    /// list twice with the same object when the name repeats.
    /// </summary>
    public void AddParams_(ArrayList SqlParams, string ParameterName, object Value, SqlDbType VDbType)
    {
        SqlParameter SqlParameterItem = new SqlParameter();
        foreach (SqlParameter SqlParameterItemCurr in SqlParams)
        {
            if (SqlParameterItemCurr.ParameterName == "@" + ParameterName)
            {
                SqlParameterItem = SqlParameterItemCurr;
            }
        }
        SqlParameterItem.ParameterName = "@" + ParameterName;
        SqlParameterItem.SqlDbType = VDbType;

        if (Value.ToString().Contains("∞"))
        { Value = 0; }

        if (Value.ToString().Contains("Infinity"))
        { Value = 0; }
        SqlParameterItem.Value = Value;
        SqlParams.Add(SqlParameterItem);

    }
    public void AddParameterValue(string ParameterName, object Value, ArrayList SqlParams)
    {
        AddParameterValue(ParameterName, Value, SqlDbType.VarChar, 50, SqlParams);
    }
    public void AddParameterValue(string ParameterName, object Value, int size, ArrayList SqlParams)
    {
        AddParameterValue(ParameterName, Value, SqlDbType.VarChar, size, SqlParams);
    }
    public void AddParameterValue(string ParameterName, object Value, System.Data.SqlDbType dbType, int size, ArrayList SqlParams)
    {
        AddParameterValueCe(ParameterName, Value, dbType, size, SqlParams);
    }

    public void AddParameterValue_(string ParameterName, object Value, System.Data.SqlDbType dbType, int size, ArrayList SqlParams)
    {
        SqlParameter parameter = new SqlParameter();
        parameter.ParameterName = ParameterName;
        parameter.Value = Value;
        parameter.Size = size;
        SqlParams.Add(parameter);

    }
    /// <summary>
    /// All AddParameterValue overloads end here and build SqlCeParameter objects; dbType is
    /// ignored, and the SqlParameter casts in GetSqlAcikHalde and CreateCommand fail on these
    /// lists.
    /// </summary>
    public void AddParameterValueCe(string ParameterName, object Value, System.Data.SqlDbType dbType, int size, ArrayList SqlParams)
    {
        SqlCeParameter parameter = new SqlCeParameter();
        parameter.ParameterName = ParameterName;
        parameter.Value = Value;
        parameter.Size = size;
        SqlParams.Add(parameter);

    }


    #region Transcation işlemleri

    public void BeginTransaction()
    {
        // Calls do not nest: a second Begin while a transaction is open does nothing, and the
        // first Commit or Rollback ends the whole transaction.
        if (HasTrans_ == true)
        {
            return;
        }
        if (dbGlobal == null)
        {
            Connectdb();
        }
        if (hasActiveConnection())
        {
            VTransaction = dbGlobal.BeginTransaction();
            HasTrans_ = true;
        }
    }
    public void CeBeginTransaction()
    {
        // In online mode the local transaction methods are routed to the server connection.
        if (OnlineCalis == true)
        {
            BeginTransaction();
            return;
        }
        if (CeLib.CeHasTrans_ == true)
        {
            return;
        }
        if (CeLib.CedbGlobal == null)
        {
            CeConnectdb();
        }
        if (CeLib.CeHasActiveConnection())
        {
            // The flag is set before BeginTransaction, so if that call throws, CeHasTrans_ stays
            // true while CeTransaction is not set.
            CeLib.CeHasTrans_ = true;
            CeLib.CeTransaction = CeLib.CedbGlobal.BeginTransaction();
        }
    }
    public void DosyaCalisiyorIseKapat(string ExeName, int VAdet)
    {
    }
    public void CommitTransaction()
    {
        if (HasTrans_ == true)
        {
            // The flag is cleared before Commit, so a failed commit leaves the transaction marked
            // as closed and a later Rollback does nothing.
            HasTrans_ = false;
            VTransaction.Commit();
        }

    }
    public void CeCommitTransaction()
    {
        if (OnlineCalis == true)
        {
            CommitTransaction();
            return;
        }
        if (CeLib.CeHasTrans_ == true)
        {
            CeLib.CeHasTrans_ = false;
            CeLib.CeTransaction.Commit();
        }
    }
    public void RollBackTransaction()
    {
        if (HasTrans_ == true)
        {
            HasTrans_ = false;
            VTransaction.Rollback();
        }
    }
    public void CeRollBackTransaction()
    {
        if (OnlineCalis == true)
        {
            RollBackTransaction();
            return;
        }
        if (CeLib.CeHasTrans_ == true)
        {
            CeLib.CeHasTrans_ = false;
            CeLib.CeTransaction.Rollback();
        }
    }


    #endregion Transcation işlemleri

    public SqlCommand CreateCommand(string sqlString, ArrayList SqlParams)
    {
        return this.CreateCommand(sqlString, CommandType.Text, SqlParams);
    }
    SqlCommand CreateCommand(string sqlString, CommandType commandType, ArrayList SqlParams)
    {
        string s = "";
        try
        {
            if (hasActiveConnection() == false)
            {
                Connectdb();
            }
            // The command is returned undisposed; callers own it and dispose it after use.
            SqlCommand cmd = new SqlCommand();
            {
                cmd.CommandTimeout = 1800;
                cmd.CommandType = commandType;
                cmd.Connection = dbGlobal;
                if (HasTrans_ == true)
                {
                    cmd.Transaction = VTransaction;
                }
                // Every command text is prefixed with the statistics statements, so sqlString must
                // be a batch that can follow them; with CommandType.StoredProcedure the prefix
                // would become part of the procedure name.
                string sss = "SET STATISTICS IO ON; SET STATISTICS TIME ON; ";
                cmd.CommandText = sss + sqlString;

                // Parameters are attached only when the SQL text contains "@", so a parameter list
                // passed with SQL that has no placeholders is ignored.
                if (sqlString.Contains("@") && SqlParams != null)
                {
                    for (int a = 0; a < SqlParams.Count; a++)
                    {
                        s = s + " " + a.ToString();
                        // A Double parameter whose value prints as "NaN" is sent as 0, since SQL
                        // Server rejects NaN floats.
                        if (((SqlParameter)SqlParams[a]).DbType == DbType.Double)
                        {
                            if (((SqlParameter)SqlParams[a]).Value.ToString() == "NaN")
                            {
                                ((SqlParameter)SqlParams[a]).Value = 0;
                            }
                        }
                        SqlParameter TempParam;
                        TempParam = (SqlParameter)SqlParams[a];
                        // Only the name and value are copied, so DbType, size and direction set on
                        // the caller's parameter are dropped and the provider infers the type from
                        // the value.
                        cmd.Parameters.Add(TempParam.ParameterName, TempParam.Value);
                    }
                }
                return cmd;
            }
        }
        catch (SqlException ex)
        {
            // On a failure the command is logged and null is returned, so callers that use the
            // result directly get a NullReferenceException instead of the original error.
            WriteLog("CreateCommandSql : S : " + s + " Sql : " + sqlString + " " + GetSqlAcikHalde(sqlString, SqlParams) + " " + ex.Message, ex);
            return null;
        }
        catch (Exception ex)
        {
            WriteLog("CreateCommand : S : " + s + GetSqlAcikHalde(sqlString, SqlParams) + " " + ex.Message, ex);
            return null;
        }

    }

    public string GetSqlAcikHalde(string sqlString, ArrayList SqlParams)
    {
        try
        {
            if (SqlParams != null)
            {
                for (int a = 0; a < SqlParams.Count; a++)
                {
                    // Placeholders are replaced as plain text in list order, so "@ID" also hits
                    // the start of "@IDX"; the result is for the log only and is never executed.
                    sqlString = sqlString.Replace(((SqlParameter)SqlParams[a]).ParameterName, ((SqlParameter)SqlParams[a]).Value.ToString());
                }
            }
            return "GetSqlAcikHalde " + sqlString;
        }
        catch
        {
            return "";
        }
    }
    public string GetSqlAcikHaldeCe(string sqlString, ArrayList SqlParams)
    {
        try
        {
            if (SqlParams != null)
            {
                for (int a = 0; a < SqlParams.Count; a++)
                {
                    sqlString = sqlString.Replace(((SqlCeParameter)SqlParams[a]).ParameterName, ((SqlCeParameter)SqlParams[a]).Value.ToString());
                }
            }
            return "GetSqlAcikHalde " + sqlString;
        }
        catch
        {
            return "";
        }
    }

    public string CeRunCommand(string sqlString, ArrayList SqlParams)
    {
        return CeLib.CeRunCommand(sqlString, SqlParams);
    }
    public string RunCommand_(string sqlString, ArrayList SqlParams)
    {
        {
            using (SqlCommand cmd = CreateCommand(sqlString, SqlParams))
            {

                try
                {

                    // On success the result is "ok;" followed by the affected row count, for
                    // example "ok;3".
                    int sonuc = cmd.ExecuteNonQuery();
                    return "ok;" + sonuc;
                }
                catch (SqlException aa)
                {
                    WriteLog("RunCommandSql : " + GetSqlAcikHalde(sqlString, SqlParams) + aa.Message, aa);
                    // Each error is logged with the expanded SQL and then rethrown as a plain
                    // Exception with the same message, so callers lose the SqlException type and
                    // error number.
                    throw new Exception(aa.Message);
                }
                catch (System.InvalidOperationException InValOpe)
                {
                    WriteLog("RunCommandSql IOE : " + GetSqlAcikHalde(sqlString, SqlParams) + InValOpe.Message, InValOpe);
                    throw new Exception(InValOpe.Message);
                }
                catch (Exception aa)
                {
                    WriteLog("RunCommand : " + GetSqlAcikHalde(sqlString, SqlParams) + aa.Message, aa);
                    throw new Exception(aa.Message);
                }
            }
        }
    }
    public string CeUpdateTable(string tblname, ArrayList SqlParams, string VWhere)
    {
        return CeLib.CeUpdateTable(tblname, SqlParams, VWhere);
    }
    public string UpdateTable_(string tblname, ArrayList SqlParams, string VWhere)
    {
        string s1 = "";
        string sParam = "";
        try
        {
            for (int a = 0; a < SqlParams.Count; a++)
            {
                // sParam collects name = value pairs only for the log; the UPDATE itself uses
                // parameters for the values.
                sParam = sParam + " " + ((SqlParameter)SqlParams[a]).ParameterName.Replace("@", "") + " = " + ((SqlParameter)SqlParams[a]).Value.ToString();

                // Column names come from the parameter names with "@" removed, so each parameter
                // must be named after its column; VWhere is inserted as raw text, and its own
                // placeholders need matching parameters in SqlParams.
                s1 = s1 + ((SqlParameter)SqlParams[a]).ParameterName.Replace("@", "") + " = " + ((SqlParameter)SqlParams[a]).ParameterName;
                if (a < SqlParams.Count - 1)
                {
                    s1 = s1 + ",";
                }
            }
            // Example: parameters @QTY and @PRICE with VWhere "ID = 5" give "UPDATE T SET QTY =
            // @QTY,PRICE = @PRICE WHERE ID = 5".
            s1 = "UPDATE " + tblname + " SET " + s1 + " WHERE " + VWhere;
            string sonuc3 = RunCommand_(s1, SqlParams);
            return sonuc3;
        }
        catch (SqlException aa)
        {
            WriteLog("UpdateTableSql : " + sParam + "-" + aa.Message, aa);
            throw new Exception(aa.Message);
        }
        catch (Exception aa)
        {
            WriteLog("UpdateTable : " + sParam + "-" + aa.Message, aa);
            throw new Exception(aa.Message);
        }
    }
    public string CeInsertTable(string tblname, ArrayList SqlParams)
    {
        return CeLib.CeInsertTable(tblname, SqlParams);

    }

    public void InsertTableAllRecord(string tblname, DataTable dt)
    {
        var stopwatch = Stopwatch.StartNew();

        Cursor.Current = Cursors.WaitCursor;
        // TableDirect opens the table by name with no SQL, so tblname must be an exact local table
        // name, and the DataTable must have a column for every column the result set exposes.
        SqlCeCommand cmd = new SqlCeCommand(tblname, CeLib.CedbGlobal);
        cmd.CommandType = CommandType.TableDirect;

        SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Scrollable);
        try
        {
        rs.Read();
        SqlCeUpdatableRecord record;
        for (int i = 0; i < dt.Rows.Count; i++)
        {

            record = rs.CreateRecord();
            for (int j = 0; j < record.FieldCount; j++)
            {
                // Values are matched by column name, not position, so dt may hold its columns in
                // any order; a result set column missing from dt throws and stops the import
                // partway.
                record.SetValue(j, dt.Rows[i][rs.ResultSetView.Columns[j]]);
            }
            rs.Insert(record, DbInsertOptions.PositionOnInsertedRow);
            // The progress bar steps once every 100 rows, starting with row 0, so it is not
            // advanced for each row.
            if (i % 100 == 0)
            {
                ProgresBarStep("stoklar" + i);
            }
        }
        }
        finally
        {
            rs.Close();
            cmd.Dispose();
        }
        Cursor.Current = Cursors.Default;

    }

    public string InsertTable_(string tblname, ArrayList SqlParams)
    {
        string s1 = "";
        string s3 = "";
        string s4 = "";
        try
        {
            for (int a = 0; a < SqlParams.Count; a++)
            {
                s4 = s4 + " " + ((SqlParameter)SqlParams[a]).ParameterName.Replace("@", "") + " = " + ((SqlParameter)SqlParams[a]).Value.ToString();

                s1 = s1 + ((SqlParameter)SqlParams[a]).ParameterName.Replace("@", "");
                s3 = s3 + ((SqlParameter)SqlParams[a]).ParameterName;
                if (a < SqlParams.Count - 1)
                {
                    s1 = s1 + ",";
                    s3 = s3 + ",";
                }
            }
            s1 = "(" + s1 + ")";
            s3 = "(" + s3 + ")";
            // Example: parameters @A and @B on table T give "INSERT INTO T (A,B) VALUES (@A,@B)";
            // an empty list gives "()" and the statement fails.
            s1 = "INSERT INTO " + tblname + " " + s1 + " VALUES " + s3;
            string sonuc = RunCommand_(s1, SqlParams);
            return sonuc;
        }
        catch (SqlException aa)
        {
            WriteLog("InsertTableSql : " + s4 + "-" + aa.Message, aa);
            throw new Exception(aa.Message);
        }
        catch (Exception aa)
        {
            WriteLog("InsertTable : " + s4 + "-" + aa.Message, aa);
            throw new Exception(aa.Message);
        }
    }

    /// <summary>
    /// Opening the file with FileShare.None succeeds only if no other handle is open; a file that
    /// does not exist counts as unlocked.
    /// </summary>
    protected virtual bool IsFileLocked(FileInfo file)
    {
        FileStream stream = null;
        try
        {
            if (!file.Exists)
                return false;
            stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
        }
        catch (IOException)
        {
            //the file is unavailable because it is:
            //still being written to
            //or being processed by another thread
            return true;
        }
        finally
        {
            if (stream != null)
                stream.Close();
        }

        //file is not locked
        return false;
    }
    public void WriteLog(string msj, Exception Ex)
    {
        try
        {
            FileInfo file = new FileInfo(ProgramPath + "LogFile.ini");
            if (IsFileLocked(file) == false)
            {
                // When the log passes about 10 MB it is deleted and started again, not rotated, so
                // earlier entries are lost.
                if (file.Exists && file.Length > 10000000)
                {
                    file.Delete();
                    file = new FileInfo(ProgramPath + "LogFile.ini");
                }
                // The log lines are appended with the connection state when a server connection
                // object exists; any error while logging is swallowed so that logging never
                // throws.
                FileStream fs = new FileStream(ProgramPath + "LogFile.ini", System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                WriteIniFile = new System.IO.StreamWriter(fs);
                WriteIniFile.AutoFlush = true;


                if (dbGlobal == null)
                {
                    WriteIniFile.WriteLine(System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss ") + msj);
                }
                else
                {
                    WriteIniFile.WriteLine(System.DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " CS:" + dbGlobal.State + " " + msj);
                }
            }
        }
        catch (Exception)
        {
            if (WriteIniFile != null)
            {
                WriteIniFile.Close();
            }

        }
        finally
        {
            if (WriteIniFile != null)
            {
                WriteIniFile.Close();
            }
        }

    }

    public bool CeTabloVarmi(string TableName)
    {
        return CeLib.CeTabloVarmi(TableName);
    }
    public Boolean EntegrasyonGetServerInfo(EntegrasyonParamInfo ParamInfo)
    {
        try
        {
            CeClosedb();
            CeLib.LoadTables();
            if (ParamInfo.ShowProgress)
            {
                if (FRMProgress.IsDisposed)
                {
                    FRMProgress = new trxSplash();
                }
                FRMProgress.Parent = ParamInfo.prnt;
                FRMProgress.BringToFront();
                ScaleControl(FRMProgress);
                FRMProgress.ShowMe();
                // The bar maximum is the table count minus 7, so it matches the steps taken later
                // only if seven tables are not stepped.
                SetProgresBar(0, CeLib.CeTableList.Count - 7);
            }
            CeClosedb();
            if (CeLib.CeTabloVarmi("STOCK"))
            {
                ProgresBarStep("Yeni Stoklar Aktarılıyor");
                SendDosya("STOCK", "STOCKID");
            }

            {
                // The return value is the sync result from CeTabloGuncelle; the STOCK upload
                // before it does not affect it.
                Boolean DeleteFromSqlSuccess = CeLib.CeTabloGuncelle(ParamInfo.VStokBakiye, ParamInfo.VCariBakiye, ParamInfo.VStokHareket, ParamInfo.VCariHareket, ParamInfo.hz, ParamInfo.VDepoBakiye, ParamInfo.VGenelTanimlar, ParamInfo.VKabulOlmamisTransfer);

                SetHiderBar(ParamInfo.IslemSon);
                FRMProgress.Hide();

                return DeleteFromSqlSuccess;
            } 
        }
        catch (Exception aa)
        {
            if (ParamInfo.RunThread == false)
            {
                MsgUyar("Hata : " + aa.Message);
            }
            FRMProgress.Hide();
            return false;
        }
    }
    public void SendLabelPrintHistory(string VTableName)
    {
        try
        {
            ArrayList SqlParams = new ArrayList();

            if (CeTabloVarmi("LABELPRINTHISTORY") == false)
            {
                return;
            }

            panelBaslikDosya = CeLib.CeGetDataTable("SELECT * FROM " + VTableName);
            // Each row is inserted in its own server transaction, so a failure keeps the rows
            // already committed, while the later local DELETE is then skipped and those rows are
            // sent again on the next run.
            for (int i = 0; i < panelBaslikDosya.Rows.Count; i++)
            {
                BeginTransaction();
                SqlParams.Clear();

                for (int j = 0; j < panelBaslikDosya.Columns.Count; j++)
                {
                    if (panelBaslikDosya.Rows[i][panelBaslikDosya.Columns[j].ColumnName].ToString() != "")
                    {
                        if (VTableName == "LABELPRINTHISTORY")
                        {
                            if (panelBaslikDosya.Columns[j].ColumnName == "ID") { continue; }
                        }
                        // Empty values are skipped, and the ID column is not sent for
                        // LABELPRINTHISTORY so that the server assigns it.
                        AddParams_(SqlParams, panelBaslikDosya.Columns[j].ColumnName, panelBaslikDosya.Rows[i][panelBaslikDosya.Columns[j].ColumnName]);
                    }
                }
                // SqlParams is cleared for each row, so a column that was skipped because it was
                // empty is not sent for that row.
                AddParams_(SqlParams, "RECEIPTID", GetTableMaxValue_(VTableName, "RECEIPTID"));

                InsertTable_(VTableName, SqlParams);

                CommitTransaction();

            }
            CeBeginTransaction();
            CeLib.CeRunCommand("DELETE " + VTableName, null);
            CeCommitTransaction();

        }
        catch (SqlException aa)
        {
            RollBackTransaction();
            CeRollBackTransaction();
            MsgUyar("Hata Sql : " + aa.Message);
        }
        catch (Exception aa)
        {
            RollBackTransaction();
            CeRollBackTransaction();
            MsgUyar("Hata : " + aa.Message);
        }
    }

    public string GetDepotName(int VDepotId)
    {
        dsTemp = CeGetDataTable("SELECT DEPOTNAME FROM DEPOT WHERE " + CompanyWhere() + " AND DEPOTID = " + VDepotId);
        // This throws when the depot is not found, because Rows[0] does not exist.
        return dsTemp.Rows[0]["DEPOTNAME"].ToString();
    }
    public Boolean GetKayitVarmi(string TablaName, string Kolon, string Deger)
    {
        // Quotes in the value are doubled before it is put into the SQL text; Kolon and TablaName
        // are inserted as they are.
        if (Deger != null) { Deger = Deger.Replace("'", "''"); }
        dsTemp = CeGetDataTable("SELECT " + Kolon + " FROM " + TablaName + "  WHERE " + CompanyWhere() + " AND  " + Kolon + "='" + Deger + "'");
        if (dsTemp.Rows.Count > 0) return true;

        return false;
    }
    public void StokLotlariSilinsin(DataTable dtSecilenLotlar, int VStockId)
    {
        for (int i = 0; i < dtSecilenLotlar.Rows.Count; i++)
        {
            if (StrToInt(dtSecilenLotlar.Rows[i]["STOCKID"].ToString()) == VStockId)
            {
                // After each removal the index steps back so that the row moved into this position
                // is checked as well.
                dtSecilenLotlar.Rows.RemoveAt(i);
                i--;
                tblAcceptChanges(dtSecilenLotlar);
            }
        }
    }
    public DataTable GetSelectStockLots(ref DataTable dtData, ref DataTable dtSecilenLotlar, int VStockId, int VDepotId, double VQuantity, int VLotsId)
    {
        if (ServerBaglantisiVar() == false) { return null; }
        if (FRMLotSec == null)
        {
            FRMLotSec = new dalreRex.frmLotSec();
        }
        FRMLotSec.VStockId = VStockId;
        FRMLotSec.VDepotId = VDepotId;
        FRMLotSec.VQuantity = VQuantity;
        FRMLotSec.VLotsId = VLotsId;
        FRMLotSec.SrvLib = this;
        FRMLotSec.lblInfo.Text = "'" + GetDepotName(VDepotId) + "' Deposundaki Stoklar";
        FRMLotSec.LotlariHazirla();
        FRMLotSec.SetMiktarCaption();
        if (FRMLotSec.ShowDialog() == DialogResult.OK)
        {
            // The lots chosen before for this stock are always replaced, and a cancelled dialog
            // also clears them.
            StokLotlariSilinsin(dtSecilenLotlar, VStockId);

            DataRow tempRow;
            string s;
            for (int i = 0; i < FRMLotSec.dtSecilenLotlar.Rows.Count; i++)
            {
                tempRow = dtSecilenLotlar.NewRow();
                for (int j = 0; j < FRMLotSec.dtSecilenLotlar.Columns.Count; j++)
                {
                    s = FRMLotSec.dtSecilenLotlar.Columns[j].ColumnName;
                    tempRow[s] = FRMLotSec.dtSecilenLotlar.Rows[i][s];
                }
                dtSecilenLotlar.Rows.Add(tempRow);
                tblAcceptChanges(dtSecilenLotlar);

            }
        }
        else
        {
            StokLotlariSilinsin(dtSecilenLotlar, VStockId);
        }
        Boolean Bul = false;
        for (int i = 0; i < dtSecilenLotlar.Rows.Count; i++)
        {
            if (StrToInt(dtSecilenLotlar.Rows[i]["STOCKID"].ToString()) == VStockId)
            {
                Bul = true;
                break;
            }
        }
        // When no lot is left for the stock, its rows are removed from dtData as well.
        if (Bul == false)
        {
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                if (StrToInt(dtData.Rows[i]["STOCKID"].ToString()) == VStockId)
                {
                    dtData.Rows.RemoveAt(i);
                    i--;
                    tblAcceptChanges(dtData);
                }
            }
        }
        return dtSecilenLotlar;

    }

    public DataTable GetStockForStockId(string StockId, string DepotID)
    {
        if (DepotID != "") { DepotID = " AND C.DEPOTID = " + StrToInt(DepotID); }

        // A StockId of 0 or one that cannot be read returns null, not an empty table.
        if (StrToInt(StockId) == 0) { return null; }

        dsTemp = CeGetDataTable("SELECT A.STOCKID, A.UNITID, A.STOCKNO, A.STOCKNAME, C.BAKIYE AS QREM, B.QUANTITY,B.BARCODETYPE, A.FOLLOWLOT, A.VATSALES, A.VATPURCHASE, B.BARCODE " +
        " FROM STOCK A, STOCKBARCODES B LEFT OUTER JOIN STOCKDEPOTREM C ON B.COMPANYID = C.COMPANYID AND B.STOCKID = C.STOCKID " + DepotID +
        " WHERE A.COMPANYID = B.COMPANYID AND A.STOCKID = B.STOCKID AND B.COMPANYID = " + Companyid + " AND B.STOCKID = " + StrToInt(StockId));
        return dsTemp;
    }
}
