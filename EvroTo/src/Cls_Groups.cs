/*
 * Reads, adds, renames and deletes rows of the Access table Groups, each holding a Group_ID and a
 * Group_Name. Reads return a new cls_Groups or a DataTable. Writes open the shared cls_DB
 * connection, bind parameters by position and return a bool. Only the insert logs its exception,
 * through cls_Tools.AddToErrorTXTFile; the update swallows it and returns false.
 */
using System;
using System.Data;
using System.Data.OleDb;

using EvroTo.App_Code;

public class cls_Groups
{
    #region ---------- Fields Definition ----------
    private bool _is_Exist = false;
    private int _rowsAffected;
    #endregion

    #region ---------- Public Fields ----------
    public bool Is_Exist
    {
        get { return _is_Exist; }
        set { _is_Exist = value; }
    }
    #endregion

    #region ---------- Public Properties ----------


    public int Group_ID
    {
        get;
        set;
    }

    public string Group_Name
    {
        get;
        set;
    }
    #endregion

    #region ---------- Constructors ----------
    public cls_Groups() 
    {

    }
    #endregion

    #region ---------- Public Methods : Select ----------
    /// <summary>
    /// Returns a new object. If no group has this id, Is_Exist stays false, Group_ID stays 0 and
    /// Group_Name stays null.
    /// </summary>
    public cls_Groups get_data(int id, OleDbTransaction trans)
    {
        cls_Groups setting = new cls_Groups();
        string sqlStatement = "select * from Groups where Group_ID =" + id.ToString();
        DataTable dtdata = new DataTable();
        dtdata = cls_DB.Get_Ole_DataTable(sqlStatement, trans);

        if (dtdata.Rows.Count > 0)
        {
            setting.Is_Exist = true;
            setting.Group_ID = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Group_ID"]);
            setting.Group_Name = Cls_Nullable.String_DBValue(dtdata.Rows[0]["Group_Name"]);
        }

        return setting;
    }

    /// <summary>
    /// Returns every column of every group as read by cls_DB.Get_Ole_DataTable.
    /// </summary>
    public DataTable get_All(OleDbTransaction trans)
    {
        string sqlStatement = "select * from Groups ";
        DataTable dtdata = new DataTable();
        dtdata = cls_DB.Get_Ole_DataTable(sqlStatement, trans);

        return dtdata;
    }
    #endregion

    #region ---------- Public Methods : Insert ----------
    /// <summary>
    /// Inserts one group from Group_Name alone, without supplying Group_ID.
    /// </summary>
    public bool Save_Setting(OleDbTransaction trans)
    {
        bool _rs = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand oleCmd = new OleDbCommand();
        oleCmd.CommandText = "INSERT INTO Groups ( Group_Name ) values ( @Group_Name )";
        oleCmd.CommandType = CommandType.Text;
        if (trans != null)
            oleCmd.Transaction = trans;
        oleCmd.Connection = cls_DB.DB_OleConn;
        try
        {
            oleCmd.Parameters.Add("@Group_Name", OleDbType.Char).Value = Group_Name;

            this._rowsAffected = oleCmd.ExecuteNonQuery(); ;
            _rs = true;
        }
        catch (Exception ex)
        {
            // The log entry records the full exception text together with this method's name.
            EvroTo.App_Code.cls_Tools.AddToErrorTXTFile(ex.ToString(),System.Reflection.MethodBase.GetCurrentMethod().Name);
            _rs = false;
        }
        finally
        {
            oleCmd.Dispose();
        }
        return _rs;
    }
    #endregion

    #region ---------- Public Methods : Update ----------
    /// <summary>
    /// Renames the group whose id is in Group_ID, so set that first, for example from get_data. An
    /// id that matches no row still runs without error, and the method returns true with nothing
    /// changed.
    /// </summary>
    public bool Update_Setting(OleDbTransaction trans)
    {
        bool _rs = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand oleCmd = new OleDbCommand();
        oleCmd.CommandText = "UPDATE Groups  SET Group_Name = @Group_Name  Where Group_ID = " + Group_ID.ToString();
        oleCmd.CommandType = CommandType.Text;
        if (trans != null)
            oleCmd.Transaction = trans;
        oleCmd.Connection = cls_DB.DB_OleConn;
        try
        {
            oleCmd.Parameters.Add("@Group_Name", OleDbType.Char).Value = Group_Name;

            this._rowsAffected = oleCmd.ExecuteNonQuery(); ;
            _rs = true;
        }
        catch (Exception ex)
        {
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            _rs = false;
        }
        finally
        {
            oleCmd.Dispose();
        }
        return _rs;
    }
    #endregion

    #region ---------- Public Methods : Delete ----------
    /// <summary>
    /// Uses the Access DELETE * FROM form and returns whatever cls_DB.ExcuteSqlStatement reports.
    /// </summary>
    public bool Delete(int id,OleDbTransaction trans)
    {
        string sqlStatement = "Delete * from Groups where Group_ID =" + id.ToString();
        bool rs = cls_DB.ExcuteSqlStatement(sqlStatement, trans);
        return rs;
    }
    #endregion

}
