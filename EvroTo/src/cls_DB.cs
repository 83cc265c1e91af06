/*
 * Keeps one shared static OLE DB connection to an Access file and gives helpers that run text SQL
 * on it. Set_dbConn builds the connection from a file path. The query and execute helpers open it
 * on demand through Open_OLE_Connection and leave it open afterwards. Each helper accepts an
 * optional transaction that must belong to that same connection. The FILLCOMBOBOX overloads never
 * open the connection themselves, so they depend on an earlier helper call having opened it.
 * CheckAndCreateNewFields uses Is_New_Field_DB to test each expected column and adds only the ones
 * that are missing, so it can run on every start.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.CodeDom;

/// <summary>
/// All members are static, so every caller in the program shares one connection and its open or
/// closed state.
/// </summary>
public class cls_DB
{
    /*********************Global Variables ***********************************/
    /// These variables Contains the Data source, DataBase Name, user name 
    /// and password that are used in data base connection
    private static string _server_name;
    private static string _db_name;
    private static string _user_name;
    private static string _user_pass;
    static string _sql_version;

    public static string Server_Name
    {
        get { return _server_name; }
        set { _server_name = value; }
    }

    public static string DataBase_name
    {
        get { return _db_name; }
        set { _db_name = value; }
    }

    public static string User_Name
    {
        get { return _user_name; }
        set { _user_name = value; }
    }
    public static string User_Pass
    {
        get { return _user_pass; }
        set { _user_pass = value; }
    }
    public static string sql_version
    {
        get { return _sql_version; }
        set { _sql_version = value; }
    }
    /// <summary>
    /// Starts with no connection string, so opening it before Set_dbConn fails, and
    /// Open_OLE_Connection swallows that failure.
    /// </summary>
    public static OleDbConnection DB_OleConn = new OleDbConnection();
    /// <summary>
    /// Points to dbc.dat in the folder the executable started from, for example C:\App\dbc.dat when
    /// the program runs from C:\App.
    /// </summary>
    public static string db_path = Application.StartupPath + "\\dbc.dat";

    /// <summary>
    /// This function is used when user setup the first Connection
    /// </summary>
    public static bool Set_dbConn(string path)
    {
        bool Sucss = true;

        try
        {
            // Only builds the ACE connection object and does not open it, so a wrong or missing
            // file usually shows up later at the first open. The previous connection object is
            // replaced without being closed.
            DB_OleConn = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + " ;Persist Security Info=False;");
            Sucss = true;
        }
        catch
        {
            Sucss = false;
        }
        return Sucss;
    }


    /// <summary>
    /// Exceptions from the query are not caught here and pass to the caller. The connection is
    /// already open when Fill runs, so Fill leaves it open afterwards.
    /// </summary>
    public static DataTable Get_Ole_DataTable(string sql, OleDbTransaction Trans)
    {
        Open_OLE_Connection();
        OleDbCommand cmd = new OleDbCommand(sql);
        cmd.CommandType = CommandType.Text;
        cmd.Connection = DB_OleConn;
        // ADO.NET rejects a command that runs on a connection with a pending local transaction
        // unless that transaction is assigned to it, so callers inside a transaction must pass it.
        if (Trans != null) cmd.Transaction = Trans;
        DataTable dt = new DataTable();
        OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
        adp.Fill(dt);

        cmd.Dispose();
        adp.Dispose();
        return dt;
    }
    /// <summary>
    /// Returns true when the statement runs and false on any exception. The affected-row count is
    /// discarded, so an UPDATE that matches zero rows still returns true.
    /// </summary>
    public static bool ExcuteSqlStatement(string sql, OleDbTransaction Trans)
    {
        bool Sucss = true;
        try
        {
            Open_OLE_Connection();
            OleDbCommand cmd = new OleDbCommand(sql);
            cmd.CommandType = CommandType.Text;
            cmd.Connection = DB_OleConn;
            if (Trans != null) cmd.Transaction = Trans;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
        catch (Exception)
        {
            Sucss = false;
        }
        return Sucss;
    }
    /// <summary>
    /// Same as ExcuteSqlStatement, but reports the result as text. It returns "1" on success and
    /// the exception message on failure, so callers can show the error.
    /// </summary>
    public static string ExcuteSqlStatement_String(string sql, OleDbTransaction Trans)
    {
        string Sucss = "1";
        try
        {
            Open_OLE_Connection();
            OleDbCommand cmd = new OleDbCommand(sql);

            cmd.CommandType = CommandType.Text;
            cmd.Connection = DB_OleConn;
            if (Trans != null) cmd.Transaction = Trans;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
        catch (Exception ex)
        {
            Sucss = ex.Message;
        }
        return Sucss;
    }
    /// <summary>
    /// Opens only from the Closed state and leaves other states such as Broken untouched. Open
    /// errors are swallowed, so they surface at the next command that uses the connection.
    /// </summary>
    public static void Open_OLE_Connection()
    {
        try
        {
            if (DB_OleConn.State == ConnectionState.Closed) DB_OleConn.Open();
        }
        catch
        {
        }
    }
    /// <summary>
    /// Closes only an Open connection, so calling it twice or before any open does nothing.
    /// </summary>
    public static void Close_OLE_Connection()
    {
        try
        {
            if (DB_OleConn.State == ConnectionState.Open) DB_OleConn.Close();
        }
        catch
        {
        }
    }


    /// <summary>
    /// Condition is appended verbatim, so it must carry its own keyword, e.g. "WHERE Active =
    /// True". With TABLE "T", ColV "ID", ColDis "Name" that gives "SELECT  ID, Name FROM T WHERE
    /// Active = True order by Name".
    /// </summary>
    public static void FILLCOMBOBOX(string TABLE, string ColV, string ColDis, ComboBox COMBO, string Condition, OleDbTransaction Trans)
    {
        string sql;
        if (Condition == null)
            sql = "SELECT " + ColV + ", " + ColDis + " FROM " + TABLE;
        else
            sql = "SELECT  " + ColV + ", " + ColDis + " FROM " + TABLE + " " + Condition;
        // ORDER BY on the display column is always appended, so Condition must not contain its own
        // ORDER BY.
        sql = sql + " order by " + ColDis;
        OleDbCommand cmd = new OleDbCommand(sql);
        cmd.CommandType = CommandType.Text;
        cmd.Connection = DB_OleConn;
        if (Trans != null) cmd.Transaction = Trans;
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter(cmd);
        adp.Fill(dt);
        cmd.Dispose();
        adp.Dispose();
        COMBO.Items.Clear();
        // DisplayMember and ValueMember must match column names in dt, so ColV and ColDis must be
        // plain column names, not expressions.
        COMBO.DataSource = dt;
        COMBO.DisplayMember = ColDis;
        COMBO.ValueMember = ColV;
    }
    /// <summary>
    /// With WithName true, each entry shows the value and the display text joined with Access's
    /// &amp; operator, for example ID 7 and Name "Cairo" give "7 - Cairo". This overload adds no
    /// ORDER BY, so any ordering must come from Condition.
    /// </summary>
    public static void FILLCOMBOBOX(string TABLE, string ColV, string ColDis, ComboBox COMBO, string Condition, bool WithName, OleDbTransaction Trans)
    {
        string sql;
        if (WithName)
            sql = "SELECT " + ColV + ", " + ColV + " & ' - ' & " + ColDis + " AS Name1 FROM " + TABLE;
        else
            sql = "SELECT " + ColV + ", " + ColDis + " FROM " + TABLE;

        if (Condition != null)
            sql = sql + " " + Condition;

        OleDbCommand cmd = new OleDbCommand(sql);
        cmd.CommandType = CommandType.Text;
        cmd.Connection = DB_OleConn;
        if (Trans != null) cmd.Transaction = Trans;
        System.Data.DataTable dt = new System.Data.DataTable();
        System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter(cmd);
        adp.Fill(dt);
        cmd.Dispose();
        adp.Dispose();
        COMBO.Items.Clear();
        COMBO.DataSource = dt;
        COMBO.DisplayMember = WithName ? "Name1" : ColDis;
        COMBO.ValueMember = ColV;
    }
    /// <summary>
    /// Each block tests one column and adds it only if the test fails. Because existing columns are
    /// skipped, repeat runs change nothing. ExcuteSqlStatement reports failures as false, and those
    /// results are ignored, so one failed ALTER does not stop the later ones.
    /// </summary>
    public static void CheckAndCreateNewFields(OleDbTransaction trans)
    {
        //this funcation is used in upproved data version
        //it used to check the fields in the data if that table list for new fields or not
        try
        {
            string sql;
            if (!Is_New_Field_DB("AutoReply", "AutoReplyMode", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN AutoReplyMode  text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "URL_Link", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN URL_Link LONGTEXT";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Attachment", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Attachment  text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "URL_Title", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN URL_Title  text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Is_API", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Is_API YESNO";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Api_Prefix", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Api_Prefix  text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Link", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Link  text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Var1", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Var1 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Var2", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Var2 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Var3", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Var3 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Var4", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Var4 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "API_Var5", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN API_Var5 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Is_API_Result_File", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Is_API_Result_File YESNO";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var01", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var01 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var02", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var02 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var03", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var03 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var04", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var04 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var05", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var05 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var06", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var06 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var07", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var07 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "var08", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN var08 text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Call_Number", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Call_Number text(20)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            if (!Is_New_Field_DB("AutoReply", "Call_Title", trans))
            {
                sql = "ALTER TABLE AutoReply ADD COLUMN Call_Title text(250)";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            // The new column is filled from Delay_Seconds only in the run that creates it, so
            // later edits to Delay_Seconds_Min are never overwritten. The ALTER has to come before
            // the UPDATE that refers to the new column.
            if (!Is_New_Field_DB("Setting", "Delay_Seconds_Min", trans))
            {
                sql = "ALTER TABLE Setting ADD COLUMN Delay_Seconds_Min NUMBER";
                cls_DB.ExcuteSqlStatement(sql, trans);
                sql = "Update Setting set Delay_Seconds_Min = Delay_Seconds";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
            // For an existing Delay_Seconds of 10, the upgrade gives Delay_Seconds_Min 10 and
            // Delay_Seconds_Max 15, a five-second range.
            if (!Is_New_Field_DB("Setting", "Delay_Seconds_Max", trans))
            {
                sql = "ALTER TABLE Setting ADD COLUMN Delay_Seconds_Max NUMBER";
                cls_DB.ExcuteSqlStatement(sql, trans);
                sql = "Update Setting set Delay_Seconds_Max = Delay_Seconds + 5";
                cls_DB.ExcuteSqlStatement(sql, trans);
            }
        }
        catch
        {
        }
    }
    /// <summary>
    /// Returns true when a one-row SELECT of the column runs and false when it throws. Any failure
    /// reads as a missing column, including a missing table or a closed connection. For example, it
    /// returns false for AutoReply.URL_Link on an older file, which makes the caller add that
    /// column.
    /// </summary>
    public static bool Is_New_Field_DB(string table_name, string field_name, OleDbTransaction trans)
    {
        bool exists = true;
        cls_DB.Open_OLE_Connection();
        OleDbCommand objCmd = new OleDbCommand();
        objCmd.CommandText = "SELECT TOP 1 " + field_name + " FROM " + table_name;
        objCmd.CommandType = CommandType.Text;
        if (trans != null) objCmd.Transaction = trans;
        objCmd.Connection = DB_OleConn;
        try
        {

            try
            {
                // ExecuteNonQuery is used only to see whether the SELECT compiles and runs; its
                // return value for a SELECT is not used.
                objCmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                exists = false;
            }
        }
        finally
        {
            objCmd.Dispose();
        }

        return exists;
    }

}
