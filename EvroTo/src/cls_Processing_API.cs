/*
 * Data access for the Processing_API queue table of outgoing messages and their delivery status.
 * It can read one row by id, or read rows joined to Status for their names, either all of them or
 * filtered. It inserts rows with bound parameters, changes a row's status, and deletes rows by id,
 * by status, all rows, or up to the last finished row. It also resets failed rows to pending,
 * marks pending rows left behind as failed, and returns sent, failed and blocked counts. Every
 * query runs on the shared cls_DB.DB_OleConn connection, inside the caller's transaction when one
 * is passed. The grid colouring methods map the same status ids (1 sent, 2 pending, 3 failed, 4
 * blocked) to cell colours.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

public class cls_Processing_API
{
    /// <summary>
    /// Holds the row count from the last ExecuteNonQuery in Set_Old_Pending_Faild, Update_Status or
    /// Save_Setting; nothing in this class reads it back.
    /// </summary>
    private int _rowsAffected;

    /// <summary>
    /// True only when get_data or get_Summery found a row, or when Set_Data built the object from a
    /// grid row; a new object starts false.
    /// </summary>
    public bool Is_Exist
    {
        get
        {
            return _is_Exist;
        }
        set
        {
            _is_Exist = value;
        }
    }

    public int Processing_ID { get; set; }

    public int Msg_ID { get; set; }
    public string mobile_number { get; set; }
    public string Message { get; set; }
    public int Status_ID { get; set; }
    public bool Attached { get; set; }

    /// <summary>
    /// The counts stay as strings taken straight from the query columns; get_Summery sets all four
    /// to "0" when the query throws.
    /// </summary>
    public string Success { get; set; }
    public string Failed { get; set; }
    public string Blocked { get; set; }
    public string Total { get; set; }



    private bool _is_Exist = false;

    public cls_Processing_API()
    {

    }

    /// <summary>
    /// Returns a new object and leaves this one unchanged. When no row has the id, the result keeps
    /// Is_Exist false and default fields, so callers should check Is_Exist before using it.
    /// </summary>
    public cls_Processing_API get_data(int pid, OleDbTransaction trans)
    {
        cls_Processing_API obj = new cls_Processing_API();
        
        string sql = "select * from Processing_API where Processing_ID = " + pid.ToString();

        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        if (dt.Rows.Count > 0)
        {
            obj.Is_Exist = true;
            obj.Processing_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["Processing_ID"]);
            obj.Msg_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["Msg_ID"]);
            obj.mobile_number = Cls_Nullable.String_DBValue(dt.Rows[0]["mobile_number"]);
            obj.Message = Cls_Nullable.String_DBValue(dt.Rows[0]["Message"]);
            obj.Status_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["Status_ID"]);
            obj.Attached = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Attached"]);
        }

        return obj;

    }

    /// <summary>
    /// Success counts status 1, Failed counts status 3, Blocked counts status 4, and Total counts
    /// every row, so pending rows (status 2) show only in Total. Example: statuses 1,1,2,3,4 give
    /// Success 2, Failed 1, Blocked 1 and Total 5.
    /// </summary>
    public cls_Processing_API get_Summery(OleDbTransaction trans)
    {
        cls_Processing_API obj = new cls_Processing_API();
        try
        {
            string sql = "Select  (Select count(1) from Processing_API b where status_id = 1) as Success " +
                        " ,(Select count(1) from Processing_API c where status_id = 3) as Failed " +
                        " ,(Select count(1) from Processing_API d where status_id = 4) as Blocked " +
                        " ,count(1) as Total " +
                        " From Processing_API a";

            DataTable dt = new DataTable();
            dt = cls_DB.Get_Ole_DataTable(sql, trans);
            if (dt.Rows.Count > 0)
            {
                obj.Is_Exist = true;
                obj.Success = Cls_Nullable.String_DBValue(dt.Rows[0]["Success"]);
                obj.Failed = Cls_Nullable.String_DBValue(dt.Rows[0]["Failed"]);
                obj.Blocked = Cls_Nullable.String_DBValue(dt.Rows[0]["Blocked"]);
                obj.Total = Cls_Nullable.String_DBValue(dt.Rows[0]["Total"]);
            }
        }
        catch (Exception)
        {
            // Any error, including a closed connection, gives zeros, while Is_Exist stays false so
            // a caller can tell this apart from a real empty table.
            obj.Success = "0";
            obj.Failed = "0";
            obj.Blocked = "0";
            obj.Total = "0";
        }

        return obj;

    }
    

    /// <summary>
    /// Turns pending rows (2) into failed rows (3) when their id is below the highest sent (1) id,
    /// meaning items queued before the latest successful send. Example: the highest sent id is 40
    /// and pending ids are 35 and 45, so 35 becomes 3 and 45 stays 2.
    /// </summary>
    public void Set_Old_Pending_Faild(OleDbTransaction trans)
    {
        string sql = "Select Max (processing_id) as ID from Processing_API where status_id =1";
        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        if (dt.Rows.Count > 0)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "Update Processing_API set Status_id = 3 where Processing_id <" +
                         Cls_Nullable.Int_DBValue(dt.Rows[0]["ID"]).ToString() + " And  status_id = 2";
            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            // This method does not call Open_OLE_Connection, so the caller must already have
            // DB_OleConn open.
            cmd.Connection = cls_DB.DB_OleConn;
            _rowsAffected = cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

    }


    /// <summary>
    /// creteria goes in as written after WHERE, so it must be a complete condition on the joined
    /// tables; an empty string leaves "where order by", which the database rejects. The LEFT JOIN
    /// keeps queue rows that have no matching Status row, with Status_Name null.
    /// </summary>
    public DataTable get_data(string creteria, OleDbTransaction trans)
    {
        string sql = " SELECT  Processing_API.Processing_ID,Processing_API.Msg_ID, Processing_API.mobile_number, Processing_API.Message, " +
                     " Processing_API.Status_ID, Status.Status_Name, Processing_API.Attached " +
                     " FROM Processing_API LEFT JOIN Status ON Processing_API.Status_ID = Status.Status_ID " +
                     " where " + creteria + " order by Processing_API.Processing_ID ";

        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        return dt;
    }

    /// <summary>
    /// Same columns, join and id order as the filtered get_data, but with no condition.
    /// </summary>
    public DataTable get_All(OleDbTransaction trans)
    {
        string sql = " SELECT Processing_API.Processing_ID, Processing_API.Msg_ID, Processing_API.mobile_number, Processing_API.Message, " +
                     " Processing_API.Status_ID, Status.Status_Name, Processing_API.Attached " +
                     " FROM Processing_API LEFT JOIN Status ON Processing_API.Status_ID = Status.Status_ID " +
                     " order by Processing_API.Processing_ID ";

        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        return dt;
    }

    /// <summary>
    /// Reads by fixed grid column names, so the grid must have all six columns or the Cells lookup
    /// throws. It always sets Is_Exist true, even for a blank row.
    /// </summary>
    public cls_Processing_API Set_Data(DataGridViewRow row)
    {
        cls_Processing_API obj = new cls_Processing_API();
        obj.Is_Exist = true;
        obj.Processing_ID = Cls_Nullable.Int_Value(row.Cells["Col_Processing_ID"].Value);
        obj.Msg_ID = Cls_Nullable.Int_Value(row.Cells["Col_MsgID"].Value);
        obj.mobile_number = Cls_Nullable.String_Value(row.Cells["Col_mobile_number"].Value);
        obj.Message = Cls_Nullable.String_Value(row.Cells["Col_message"].Value);
        obj.Status_ID = Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value);
        obj.Attached = Cls_Nullable.Bool_Value(row.Cells["Col_Attached"].Value);

        return obj;
    }

    /// <summary>
    /// Returns true whenever the statement runs without an exception, even if no row has that id;
    /// the matched count goes only to _rowsAffected. The save routines in cls_Transaction roll back
    /// a message's transaction when this returns false.
    /// </summary>
    public bool Update_Status(int pid ,int stat, OleDbTransaction trans)
    {
        bool rslt = false;
        cls_DB.Open_OLE_Connection(); //open a connection 


        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "Update Processing_API Set Status_ID =  " + stat.ToString() + " Where Processing_ID =" + pid.ToString();
        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;

        cmd.Connection = cls_DB.DB_OleConn;
        try
        {
            _rowsAffected = cmd.ExecuteNonQuery();


            rslt = true;
        }
        catch (Exception)
        {
            rslt = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return (rslt);
    }

    /// <summary>
    /// Inserts this object's fields as a new queue row; Processing_ID is not part of the insert.
    /// Returns false on any exception, and the caller's transaction is left for the caller to roll
    /// back.
    /// </summary>
    public Boolean Save_Setting(OleDbTransaction trans)
    {
        bool rslt = false;
        cls_DB.Open_OLE_Connection(); //open a connection 


        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "INSERT INTO Processing_API ( Msg_ID, mobile_number,  Message, Status_ID, Attached  ) " +
             "values ( @Msg_ID, @mobile_number,  @Message, @Status_ID, @Attached  )";
        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;

        cmd.Connection = cls_DB.DB_OleConn;
        try
        {
            // OLE DB binds these parameters by position, not by name, so the Add calls must stay
            // in the same order as the VALUES placeholders.
            cmd.Parameters.Add("@Msg_ID", OleDbType.Integer).Value = Msg_ID;
            cmd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            cmd.Parameters.Add("@Message", OleDbType.Char).Value = Message;
            cmd.Parameters.Add("@Status_ID", OleDbType.Integer).Value = Status_ID;

            // Attached is written as the number 1 or 0, not as a bool.
            if (Attached)
                cmd.Parameters.Add("@Attached", OleDbType.TinyInt).Value = 1;
            else
                cmd.Parameters.Add("@Attached", OleDbType.TinyInt).Value = 0;

            _rowsAffected = cmd.ExecuteNonQuery();


            rslt = true;
        }
        catch (Exception)
        {
            rslt = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return (rslt);
    }




    public bool Delete(int id, OleDbTransaction trans)
    {
        string sql = "Delete * from Processing_API where Processing_ID =" + id.ToString();

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }

    /// <summary>
    /// Finds the newest row whose status is neither pending (2) nor blocked (4), then deletes that
    /// row and every lower id, whatever their status. Example: ids 1 to 10 with the newest finished
    /// row at 7 removes 1 to 7 and keeps 8 to 10. With no such row, lastSentId stays 0, so only ids
    /// of 0 or below are deleted.
    /// </summary>
    public bool DeleteUpToLastSent(OleDbTransaction trans)
    {
        int lastSentId = 0;

        //first get last sent
        string sql = "select * from Processing_API  where status_id<>2 and status_id<>4 order by processing_id desc";
         DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        if (dt.Rows.Count > 0)
            lastSentId = Cls_Nullable.Int_DBValue(dt.Rows[0]["Processing_id"]);

        
        
        sql = "Delete * from Processing_API where Processing_id <=" + lastSentId.ToString();

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }
    /// <summary>
    /// Removes every row with the given status; for example, 1 clears all sent items.
    /// </summary>
    public bool DeleteStatus(int st, OleDbTransaction trans)
    {
        string sql = "Delete * from Processing_API where Status_ID =" + st.ToString();

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }

    public bool DeleteAll(OleDbTransaction trans)
    {
        string sql = "Delete * from Processing_API";

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }

    /// <summary>
    /// "a" sets every row back to pending, including sent and blocked rows. "f" and any other value
    /// reset only failed (3) rows.
    /// </summary>
    public bool ActivateFailed(OleDbTransaction trans, string type)
    {
        string sql;
        if (type == "a") // all
            sql = "UPDATE Processing_API SET status_id = 2 ";
        else if (type == "f") // only failed
            sql = "UPDATE Processing_API SET status_id = 2 WHERE status_id = 3";
        else
            sql = "UPDATE Processing_API SET status_id = 2 WHERE status_id = 3";

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }
    
    /// <summary>
    /// Colours only Col_Status_Name: 1 light green, 3 light pink, 4 dark grey. Status 2 and unknown
    /// ids are left alone, so an earlier colour such as the LightBlue from
    /// Save_Transaction_GetReady stays. Any exception, such as a missing column, ends the loop
    /// silently, and later rows stay uncoloured.
    /// </summary>
    public void Set_Grid_Cell_Colers(DataGridView DG)
    {
        try
        {
            int ID;
            foreach (DataGridViewRow row in DG.Rows)
            {
                ID = Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value);
                if (ID > 0)
                {
                    switch (ID)
                    {
                        case 1:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.LightGreen;
                            break;
                        case 2:
                            break;
                        case 3:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.LightPink;
                            break;
                        case 4:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.DarkGray;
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
    /// Same colour mapping for one row; the cls_Transaction save routines call it after changing a
    /// row's status.
    /// </summary>
    public void Set_Grid_Cell_Colers(DataGridViewRow row)
    {
        try
        {
            int ID;
                ID = Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value);
                if (ID > 0)
                {
                    switch (ID)
                    {
                        case 1:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.LightGreen;
                            break;
                        case 2:
                            break;
                        case 3:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.LightPink;
                            break;
                        case 4:
                            row.Cells["Col_Status_Name"].Style.BackColor = Color.DarkGray;
                            break;
                    }
                }

        }
        catch
        {
        }
    }
}
