/*
 * Reads and writes the Access tables behind the messaging queue: contacts in Mobiles, numbers in
 * Blocked, and the sending queue in Processing, with group and status names pulled in by LEFT
 * JOINs on Groups and Status. Each class is both a row object and its own gateway: get_data
 * returns a new instance filled from one row and sets Is_Exist only when a row is found, while the
 * save and update methods write the instance's properties back. Every command runs on the shared
 * cls_DB.DB_OleConn and takes an optional transaction, so callers can group several writes. Queue
 * rows carry Status_ID 1 sent, 2 pending, 3 failed or 4 blocked. Import_Group adds contacts as
 * pending, Check_DataGrid_Blocked turns pending rows for blocked numbers into status 4, and the
 * grid methods read rows and colour them by those ids.
 */
using System;

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using EvroTo.App_Code;


/// <summary>
/// One contact row of Mobiles. Group_Name is only filled by the joined queries that return
/// DataTables; get_data leaves it unset.
/// </summary>
public class cls_Mobiles
{
    /// <summary>
    /// Holds the row count from the last insert or update run through this instance.
    /// </summary>
    private int _rowsAffected;
    /// <summary>
    /// True only on an instance that get_data has filled from an existing row.
    /// </summary>
    private bool _is_Exist = false;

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
    public int mobile_id { get; set; }
    public string mobile_name { get; set; }
    public string mobile_number { get; set; }
    public int Group_ID { get; set; }
    public string Group_Name { get; set; }


    public cls_Mobiles()
    {
    }

    /// <summary>
    /// Returns a new instance rather than filling this one. When no contact has the id, the result
    /// keeps Is_Exist false and default values, so callers must test Is_Exist before trusting the
    /// fields.
    /// </summary>
    public cls_Mobiles get_data(int id, OleDbTransaction trans)
    {
        cls_Mobiles LookUp = new cls_Mobiles();

        string SrhD = "select * from Mobiles where mobile_id=" + id.ToString() + "";
        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

        if (dtb.Rows.Count > 0)
        {
            LookUp.Is_Exist = true;
            LookUp.mobile_id = Cls_Nullable.Int_DBValue(dtb.Rows[0]["mobile_id"]);
            LookUp.mobile_name = Cls_Nullable.String_DBValue(dtb.Rows[0]["mobile_name"]);
            LookUp.mobile_number = Cls_Nullable.String_DBValue(dtb.Rows[0]["mobile_number"]);
            LookUp.Group_ID = Cls_Nullable.Int_DBValue(dtb.Rows[0]["Group_ID"]);

        }
        return LookUp;
    }


    /// <summary>
    /// Returns true when this exact number is already stored in the given group. The same number in
    /// another group does not count, so one number can sit in several groups. A null number is
    /// searched as an empty string, and the integer group id is written into the SQL text.
    /// </summary>
    public bool Get_Mobile(string mobile, int grpID, OleDbTransaction trans)
    {
        bool found = false;
        string SrhD = "select * from Mobiles where mobile_number = @mobile_number and Group_ID = " + grpID.ToString() + "";
        


        DataTable dtb = new DataTable();

        // The command is built directly on the shared connection here instead of going through
        // Get_Ole_DataTable, so the connection is opened first.
        cls_DB.Open_OLE_Connection();
        using (OleDbCommand DBcomd = new OleDbCommand(SrhD, cls_DB.DB_OleConn))
        {
            if (trans != null) DBcomd.Transaction = trans;
            DBcomd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile ?? "";
            using (OleDbDataAdapter da = new OleDbDataAdapter(DBcomd)) da.Fill(dtb);
        }

        if (dtb.Rows.Count > 0) found = true;

        return found;
    }

    /// <summary>
    /// The LEFT JOIN keeps contacts whose Group_ID has no row in Groups; for those, Group_Name
    /// comes back as DBNull.
    /// </summary>
    public DataTable get_All(OleDbTransaction trans)
    {
        string SrhD;

        SrhD = "SELECT Mobiles.mobile_id,Mobiles.mobile_number,Mobiles.mobile_name,Mobiles.Group_ID, Groups.Group_Name " +
        " FROM Mobiles LEFT JOIN Groups ON Mobiles.Group_ID = Groups.Group_ID; ";
        

        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }

    /// <summary>
    /// A grpid of -1 means all groups and runs the same query as the parameterless overload. Any
    /// other value filters on that group, and a group with no contacts gives an empty table.
    /// </summary>
    public DataTable get_All(int grpid, OleDbTransaction trans)
    {
        string SrhD;
        if (grpid == -1)
            SrhD = "SELECT Mobiles.mobile_id,Mobiles.mobile_number,Mobiles.mobile_name,Mobiles.Group_ID, Groups.Group_Name " +
            " FROM Mobiles LEFT JOIN Groups ON Mobiles.Group_ID = Groups.Group_ID; ";
        else
            SrhD = "SELECT Mobiles.mobile_id,Mobiles.mobile_number,Mobiles.mobile_name,Mobiles.Group_ID, Groups.Group_Name " +
            " FROM Mobiles LEFT JOIN Groups ON Mobiles.Group_ID = Groups.Group_ID " +
            " where Mobiles.Group_ID = " + grpid.ToString();

        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }

    /// <summary>
    /// Returns only number and name for one group, the same two contact fields that Import_Group
    /// copies into the queue.
    /// </summary>
    public DataTable get_Group_List(int grpid, OleDbTransaction trans)
    {
        string SrhD;

        SrhD = "SELECT mobile_number,mobile_name from Mobiles where Group_ID = " + grpid.ToString();

        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }


    /// <summary>
    /// count(1) always returns exactly one row, so a group with no contacts gives 0 rather than an
    /// empty result.
    /// </summary>
    public int get_Group_Count(int grpid, OleDbTransaction trans)
    {
        int c = 0;
        string SrhD = "select count(1) as mcount from Mobiles where Group_ID =" + grpid.ToString();
        

        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        if (dtb.Rows.Count > 0)
        {
            c = Cls_Nullable.Int_DBValue(dtb.Rows[0][0].ToString());
        }
        return c;
    }
    
    public bool Delete(int id, OleDbTransaction trans)
    {

        string SrhD = "Delete * from Mobiles where mobile_id =" + id.ToString() + "";


        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }
        
    /// <summary>
    /// Removes every contact in the group but leaves the group's own row in Groups untouched.
    /// </summary>
    public bool Delete_Group(int id,OleDbTransaction trans)
    {
        
        string SrhD = "Delete * from Mobiles where Group_ID =" + id.ToString() + "";
        

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }
    
    /// <summary>
    /// Inserts mobile_name, mobile_number and Group_ID from this instance; mobile_id is not sent,
    /// so the database assigns it. The method returns false only when the insert throws, and the
    /// exception itself is dropped.
    /// </summary>
    public bool Save_Setting(OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        // OLE DB binds parameters by position, not by name, so the Parameters.Add calls below must
        // follow the order of the placeholders in this text.
        DBcomd.CommandText = "INSERT INTO Mobiles "
            + "( mobile_name, mobile_number, Group_ID ) values "
            + "( @mobile_name, @mobile_number, @Group_ID )";
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {

            DBcomd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            DBcomd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            DBcomd.Parameters.Add("@Group_ID", OleDbType.Integer).Value = Group_ID;
             

            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }
    
    /// <summary>
    /// Overwrites the contact whose id equals this instance's mobile_id. If no row has that id,
    /// nothing changes and the method still returns true, because only an exception makes it return
    /// false.
    /// </summary>
    public bool Update_Setting(OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        DBcomd.CommandText = "UPDATE Mobiles SET "
              + " mobile_name = @mobile_name, "
              + " mobile_number = @mobile_number, "
              + " Group_ID = @Group_ID "
              + " Where mobile_id = " + mobile_id.ToString();
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {
            DBcomd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            DBcomd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            DBcomd.Parameters.Add("@Group_ID", OleDbType.Integer).Value = Group_ID;
                        
            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }



}

/// <summary>
/// One row of Blocked. A number stored here causes Check_DataGrid_Blocked to switch matching
/// pending queue rows to status 4.
/// </summary>
public class cls_Blocked
{

    private int _rowsAffected;
    private bool _is_Exist = false;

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
    public int Blocked_ID { get; set; }
    public string Blocked_Mobile { get; set; }


    public cls_Blocked()
    {
    }

    /// <summary>
    /// Follows the same pattern as cls_Mobiles.get_data: a new instance comes back, and Is_Exist is
    /// true only if the id was found.
    /// </summary>
    public cls_Blocked get_data(int id, OleDbTransaction trans)
    {
        cls_Blocked LookUp = new cls_Blocked();

        string SrhD = "select * from Blocked where Blocked_ID =" + id.ToString() + "";
        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

        if (dtb.Rows.Count > 0)
        {
            LookUp.Is_Exist = true;
            LookUp.Blocked_ID = Cls_Nullable.Int_DBValue(dtb.Rows[0]["Blocked_ID"]);
            LookUp.Blocked_Mobile = Cls_Nullable.String_DBValue(dtb.Rows[0]["Blocked_Mobile"]);
        }
        return LookUp;
    }

    /// <summary>
    /// Looks the number up across the whole list, without any group. The text must match exactly,
    /// so a copy of the same number written in another format is not found. A null number is
    /// searched as an empty string.
    /// </summary>
    public bool Get_Mobile(string mobile,  OleDbTransaction trans)
    {
        bool found = false;
        string SrhD = "select * from Blocked where Blocked_Mobile = @Blocked_Mobile";

        DataTable dtb = new DataTable();

        cls_DB.Open_OLE_Connection();
        using (OleDbCommand DBcomd = new OleDbCommand(SrhD, cls_DB.DB_OleConn))
        {
            if (trans != null) DBcomd.Transaction = trans;
            DBcomd.Parameters.Add("@Blocked_Mobile", OleDbType.Char).Value = mobile ?? "";
            using (OleDbDataAdapter da = new OleDbDataAdapter(DBcomd)) da.Fill(dtb);
        }

        if (dtb.Rows.Count > 0) found = true;

        return found;
    }

    public DataTable get_All(OleDbTransaction trans)
    {
        string SrhD = "select * from Blocked ";


        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }
    
    /// <summary>
    /// Walks the grid rather than the table. For each row whose Col_Status_ID cell is 2 (pending),
    /// it runs one lookup of the Col_mobile_number cell in Blocked. On a hit, it sets that queue
    /// row's Status_ID to 4 in the database by Col_Processing_ID. The grid cells keep their old
    /// values, so the new status appears only after the grid is reloaded and recoloured.
    /// </summary>
    public void Check_DataGrid_Blocked(DataGridView DG, OleDbTransaction trans)
    {
        string mobile;
        // This cls_Processing instance serves only to call Update_Status; none of its properties
        // are used.
        cls_Processing pr = new cls_Processing();
        foreach (DataGridViewRow row in DG.Rows)
            if (Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value) == 2)
            {
                mobile = Cls_Nullable.String_Value(row.Cells["Col_mobile_number"].Value);

                if (Get_Mobile(mobile, trans))
                    pr.Update_Status(Cls_Nullable.Int_Value(row.Cells["Col_Processing_ID"].Value),4, trans);                      
            }
    }

    /// <summary>
    /// Inserts Blocked_Mobile as given. Nothing here checks for an existing entry, so the same
    /// number can be stored twice unless Get_Mobile is tested first. Returns false only when the
    /// insert throws.
    /// </summary>
    public bool Save_Setting(OleDbTransaction trans)
        {
            bool myReturn = false;
            cls_DB.Open_OLE_Connection();

            OleDbCommand DBcomd = new OleDbCommand();
            DBcomd.CommandText = "INSERT INTO Blocked "
                + "( Blocked_Mobile ) values "
                + "( @Blocked_Mobile )";
            DBcomd.CommandType = CommandType.Text;
            if (trans != null) DBcomd.Transaction = trans;
            DBcomd.Connection = cls_DB.DB_OleConn;
            try
            {

                DBcomd.Parameters.Add("@Blocked_Mobile", OleDbType.Char).Value = Blocked_Mobile;


                _rowsAffected = DBcomd.ExecuteNonQuery();
                myReturn = true;
            }
            catch (Exception)
            {
                myReturn = false;
            }
            finally
            {
                DBcomd.Dispose();
            }
            return myReturn;
        }

    /// <summary>
    /// Changes the number of the row whose id equals Blocked_ID. The method returns true even when
    /// no row has that id.
    /// </summary>
    public bool Update_Setting(OleDbTransaction trans)
        {
            bool myReturn = false;
            cls_DB.Open_OLE_Connection();

            OleDbCommand DBcomd = new OleDbCommand();
            DBcomd.CommandText = "UPDATE Blocked "
                  + " SET Blocked_Mobile = @Blocked_Mobile "
                  + " Where Blocked_ID = " + Blocked_ID.ToString();
            DBcomd.CommandType = CommandType.Text;
            if (trans != null) DBcomd.Transaction = trans;
            DBcomd.Connection = cls_DB.DB_OleConn;
            try
            {
                DBcomd.Parameters.Add("@Blocked_Mobile", OleDbType.Char).Value = Blocked_Mobile;

                _rowsAffected = DBcomd.ExecuteNonQuery();
                myReturn = true;
            }
            catch (Exception)
            {
                myReturn = false;
            }
            finally
            {
                DBcomd.Dispose();
            }
            return myReturn;
        }


        public bool Delete(int id, OleDbTransaction trans)
        {
            string SrhD = "Delete * from Blocked where Blocked_ID =" + id.ToString() + "";

            return cls_DB.ExcuteSqlStatement(SrhD, trans);
        }
        
        /// <summary>
        /// Deletes by number instead of id, so every duplicate entry of that exact text is removed
        /// at once. Returns true whenever the statement runs, even if nothing matched.
        /// </summary>
        public bool Delete(string mob, OleDbTransaction trans)
        {
            string SrhD = "Delete * from Blocked where Blocked_Mobile = @Blocked_Mobile";

            bool myReturn = false;
            cls_DB.Open_OLE_Connection();
            OleDbCommand DBcomd = new OleDbCommand(SrhD, cls_DB.DB_OleConn);
            if (trans != null) DBcomd.Transaction = trans;
            try
            {
                DBcomd.Parameters.Add("@Blocked_Mobile", OleDbType.Char).Value = mob ?? "";
                _rowsAffected = DBcomd.ExecuteNonQuery();
                myReturn = true;
            }
            catch (Exception)
            {
                myReturn = false;
            }
            finally
            {
                DBcomd.Dispose();
            }
            return myReturn;
        }


    


    }

/// <summary>
/// One queue row of Processing, plus summary counts. Val1 to Val5 are free text fields that
/// Build_Message substitutes into a template. Success, Failed, Blocked and Total are filled only by
/// get_Summery and are held as strings.
/// </summary>
public class cls_Processing
{
    private int _rowsAffected;
    private bool _is_Exist = false;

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
    public string mobile_number { get; set; }
    public string mobile_name { get; set; }
    public int Status_ID { get; set; }
    public string Val1 { get; set; }
    public string Val2 { get; set; }
    public string Val3 { get; set; }
    public string Val4 { get; set; }
    public string Val5 { get; set; }

    public string Success { get; set; }
    public string Failed { get; set; }
    public string Blocked { get; set; }
    public string Total { get; set; }

    public cls_Processing()
    {
    }
    

    /// <summary>
    /// Loads one queue row by id into a new instance, with Is_Exist true only if the row exists.
    /// </summary>
    public cls_Processing get_data(int pid, OleDbTransaction trans)
    {
        cls_Processing LookUp = new cls_Processing();

        string SrhD = "select * from Processing where Processing_ID = " + pid.ToString();
        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

        if (dtb.Rows.Count > 0)
        {
            LookUp.Is_Exist = true;
            LookUp.Processing_ID = Cls_Nullable.Int_DBValue(dtb.Rows[0]["Processing_ID"]);
            LookUp.mobile_number = Cls_Nullable.String_DBValue(dtb.Rows[0]["mobile_number"]);
            LookUp.mobile_name = Cls_Nullable.String_DBValue(dtb.Rows[0]["mobile_name"]);
            LookUp.Status_ID = Cls_Nullable.Int_DBValue(dtb.Rows[0]["Status_ID"]);
            LookUp.Val1 = Cls_Nullable.String_DBValue(dtb.Rows[0]["Val1"]);
            LookUp.Val2 = Cls_Nullable.String_DBValue(dtb.Rows[0]["Val2"]);
            LookUp.Val3 = Cls_Nullable.String_DBValue(dtb.Rows[0]["Val3"]);
            LookUp.Val4 = Cls_Nullable.String_DBValue(dtb.Rows[0]["Val4"]);
            LookUp.Val5 = Cls_Nullable.String_DBValue(dtb.Rows[0]["Val5"]);
                        
        }
        return LookUp;
    }

    /// <summary>
    /// Counts queue rows by status in one query. For example, rows with statuses 1, 1, 2, 3, 4 give
    /// Success 2, Failed 1, Blocked 1 and Total 5. Pending is not returned, but it equals Total
    /// minus the other three, 1 here.
    /// </summary>
    public cls_Processing get_Summery(OleDbTransaction trans)
    {
        cls_Processing pr = new cls_Processing();
        try
        {
            // The outer count(1) covers every row, pending included, while each subquery counts a
            // single status.
            string SrhD = "Select  " +
            " (Select count(1) from processing b where status_id = 1) as Success " +
            " ,(Select count(1) from processing c where status_id = 3) as Failed " +
            " ,(Select count(1) from processing d where status_id = 4) as Blocked " +
            " ,count(1) as Total " +
            " From processing a";


            DataTable dtb = new DataTable();

            dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

            if (dtb.Rows.Count > 0)
            {
                pr.Is_Exist = true;

                pr.Success = Cls_Nullable.String_DBValue(dtb.Rows[0]["Success"]);
                pr.Failed = Cls_Nullable.String_DBValue(dtb.Rows[0]["Failed"]);
                pr.Blocked = Cls_Nullable.String_DBValue(dtb.Rows[0]["Blocked"]);
                pr.Total = Cls_Nullable.String_DBValue(dtb.Rows[0]["Total"]);
                

            }
        }
        catch (Exception)
        {
            // On any error all four counts read "0" while Is_Exist stays false, which tells this
            // case apart from a real empty queue where Is_Exist is true.
            pr.Success = "0";
            pr.Failed   = "0";
            pr.Blocked  = "0";
            pr.Total    = "0";                    
        }

        return pr;
    }

    /// <summary>
    /// Marks as failed (3) every pending (2) row queued before the newest sent (1) row. For
    /// example, with sent ids 3 and 7 and pending ids 5 and 9, row 5 becomes failed and row 9 stays
    /// pending.
    /// </summary>
    public void Set_Old_Pending_Faild(OleDbTransaction trans)
    {
        // Max is an aggregate, so the query returns one row even when nothing has been sent yet,
        // and the branch below still runs.
        string SrhD = "Select Max (processing_id) as ID from processing where status_id =1";

        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

        if (dtb.Rows.Count > 0)
        {
            
                OleDbCommand DBcomd = new OleDbCommand();
                // The comparison is strictly less than, so rows queued after the newest sent row
                // are never touched.
                DBcomd.CommandText = "Update processing set Status_id = 3 " +
                "where Processing_id <" + Cls_Nullable.Int_DBValue(dtb.Rows[0]["ID"]).ToString() + " " +
                "And  status_id = 2";
                DBcomd.CommandType = CommandType.Text;
                if (trans != null) DBcomd.Transaction = trans;
                DBcomd.Connection = cls_DB.DB_OleConn;
                
                _rowsAffected = DBcomd.ExecuteNonQuery();                    
                DBcomd.Dispose();
            
        }
    }

    /// <summary>
    /// creteria is placed verbatim after WHERE, so it must be a complete condition on Processing or
    /// Status columns, such as Processing.Status_ID = 3. An empty string leaves WHERE with nothing
    /// after it, which is not valid SQL. Unlike get_All, the result has no Processing_ID or
    /// Status_ID columns.
    /// </summary>
    public DataTable get_data(string creteria, OleDbTransaction trans)
    {
        string SrhD;


        SrhD = "SELECT  " +
         "Processing.mobile_number, " +
         "Processing.mobile_name, " +
         "Status.Status_Name, " +
         "Processing.Val1, " +
         "Processing.Val2, " +
         "Processing.Val3, " +
         "Processing.Val4, " +
         "Processing.Val5  " +
         "FROM Processing LEFT JOIN Status ON Processing.Status_ID = Status.Status_ID " +
        
         " where " + creteria + " order by Processing.Processing_ID ";


        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }

    /// <summary>
    /// Returns the whole queue in Processing_ID order, including both ids that the criteria
    /// overload leaves out.
    /// </summary>
    public DataTable get_All(OleDbTransaction trans)
    {
        string SrhD;
       

        SrhD = "SELECT Processing.Processing_ID, " +
        "Processing.mobile_number, " +
        "Processing.mobile_name, " +
        "Processing.Status_ID, " +
        "Status.Status_Name, " +
        "Processing.Val1, " +
        "Processing.Val2, " +
        "Processing.Val3, " +
        "Processing.Val4, " +
        "Processing.Val5  " +
        "FROM Processing LEFT JOIN Status ON Processing.Status_ID = Status.Status_ID " +
       
        " order by Processing.Processing_ID";


        DataTable dtb = new DataTable();
        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);
        return dtb;
    }

    
    /// <summary>
    /// Builds a queue object from a grid row instead of the database, reading the cells by their
    /// Col_ names. Is_Exist is set to true without checking that the row is stored. A missing
    /// column name makes the cell lookup throw.
    /// </summary>
    public cls_Processing Set_Data(DataGridViewRow row)
    {
        cls_Processing pr = new cls_Processing();

        pr.Is_Exist = true;

        pr.Processing_ID = Cls_Nullable.Int_DBValue(row.Cells["Col_Processing_ID"].Value);
        pr.mobile_number = Cls_Nullable.String_DBValue(row.Cells["Col_mobile_number"].Value);
        pr.mobile_name = Cls_Nullable.String_DBValue(row.Cells["Col_mobile_name"].Value);
        pr.Status_ID = Cls_Nullable.Int_DBValue(row.Cells["Col_Status_ID"].Value);
        pr.Val1 = Cls_Nullable.String_DBValue(row.Cells["Col_Val1"].Value);
        pr.Val2 = Cls_Nullable.String_DBValue(row.Cells["Col_Val2"].Value);
        pr.Val3 = Cls_Nullable.String_DBValue(row.Cells["Col_Val3"].Value);
        pr.Val4 = Cls_Nullable.String_DBValue(row.Cells["Col_Val4"].Value);
        pr.Val5 = Cls_Nullable.String_DBValue(row.Cells["Col_Val5"].Value);


        return pr;
    }

    /// <summary>
    /// Works like the overload above, except that the number goes through
    /// cls_Tools.Get_Country_NO_Format with countrycode; the name and values are copied unchanged.
    /// </summary>
    public cls_Processing Set_Data(DataGridViewRow row, string countrycode)
    {
        cls_Processing pr = new cls_Processing();

        pr.Is_Exist = true;

        pr.Processing_ID = Cls_Nullable.Int_DBValue(row.Cells["Col_Processing_ID"].Value);
        pr.mobile_number = cls_Tools.Get_Country_NO_Format(Cls_Nullable.String_DBValue(row.Cells["Col_mobile_number"].Value),countrycode) ;
        pr.mobile_name = Cls_Nullable.String_DBValue(row.Cells["Col_mobile_name"].Value);
        pr.Status_ID = Cls_Nullable.Int_DBValue(row.Cells["Col_Status_ID"].Value);
        pr.Val1 = Cls_Nullable.String_DBValue(row.Cells["Col_Val1"].Value);
        pr.Val2 = Cls_Nullable.String_DBValue(row.Cells["Col_Val2"].Value);
        pr.Val3 = Cls_Nullable.String_DBValue(row.Cells["Col_Val3"].Value);
        pr.Val4 = Cls_Nullable.String_DBValue(row.Cells["Col_Val4"].Value);
        pr.Val5 = Cls_Nullable.String_DBValue(row.Cells["Col_Val5"].Value);


        return pr;
    }
    
    /// <summary>
    /// Changes only Status_ID of one queue row, with both integers written into the SQL text.
    /// Returns true whenever the statement runs, even if no row has that id.
    /// </summary>
    public bool Update_Status (int pid, int stat, OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        DBcomd.CommandText = "Update Processing Set Status_ID =  " + stat.ToString() + " Where Processing_ID =" + pid.ToString() + "";
          
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {
           
            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }



    /// <summary>
    /// Fills a template from this instance's name and values. Each placeholder is case sensitive
    /// and replaced wherever it occurs. For example, "Hi [Name], code [Val1]" with mobile_name Sam
    /// and Val1 42 gives "Hi Sam, code 42". A null property removes its placeholder, because
    /// String.Replace treats a null replacement as empty. msg must not be null, since its Length is
    /// read first; an empty msg returns "" without adding any suffix.
    /// </summary>
    public string Build_Message (string msg, bool AddDateTime,bool AddRandom)
     {
        if (msg.Length < 1 ) return "";

        msg = msg.Replace("[Name]", mobile_name);
        msg = msg.Replace("[Val1]", Val1);
        msg = msg.Replace("[Val2]", Val2);
        msg = msg.Replace("[Val3]", Val3);
        msg = msg.Replace("[Val4]", Val4);
        msg = msg.Replace("[Val5]", Val5);

        // Appends a blank line, the current local date and time in the machine's format, and then,
        // with no separator, a number from 1000000 to 9999998, since the upper bound of Next is
        // exclusive. A new Random is created on every call.
        if (AddDateTime)
        {
            Random rn = new Random();
            string rand = rn.Next(1000000, 9999999).ToString();
            msg = msg + "\n\n" + DateTime.Now.ToString() + rand;
        }

        // Appends a blank line and three numbers from 10 to 98 alternating with two
        // cls_Tools.RandomAlpha(2) strings. When both flags are set, this block comes after the
        // date block.
        if (AddRandom)
        {
            msg = msg + "\n\n" + StaticRandom.Instance.Next(10, 99).ToString() + 
                cls_Tools.RandomAlpha(2) + 
                StaticRandom.Instance.Next(10, 99).ToString() + 
                cls_Tools.RandomAlpha(2) + 
                StaticRandom.Instance.Next(10, 99).ToString();
        }


        return msg;
     }

    /// <summary>
    /// Inserts the whole row except Processing_ID, which the database assigns; get_All orders the
    /// queue by that id.
    /// </summary>
    public bool Save_Setting(OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        DBcomd.CommandText = "INSERT INTO Processing "
            + "( mobile_number, mobile_name, Status_ID, Val1, Val2, Val3, Val4, Val5 ) values "
            + "( @mobile_number, @mobile_name, @Status_ID, @Val1, @Val2, @Val3, @Val4, @Val5 )";
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {

            // The order of these Add calls must match the placeholder order in the INSERT, because
            // OLE DB binds by position.
            DBcomd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            DBcomd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            DBcomd.Parameters.Add("@Status_ID", OleDbType.Integer).Value = Status_ID;
            DBcomd.Parameters.Add("@Val1", OleDbType.Char).Value = Val1;
            DBcomd.Parameters.Add("@Val2", OleDbType.Char).Value = Val2;
            DBcomd.Parameters.Add("@Val3", OleDbType.Char).Value = Val3;
            DBcomd.Parameters.Add("@Val4", OleDbType.Char).Value = Val4;
            DBcomd.Parameters.Add("@Val5", OleDbType.Char).Value = Val5;
             

            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }

    /// <summary>
    /// Overwrites every column of the row with this instance's values, including Status_ID, so a
    /// stale instance can undo a status set elsewhere.
    /// </summary>
    public bool Update_Processing(OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        DBcomd.CommandText = "UPDATE Processing SET "
            + "mobile_number = @mobile_number, mobile_name = @mobile_name, Status_ID = @Status_ID, "
            + "Val1 = @Val1, Val2 = @Val2, Val3 = @Val3, Val4 = @Val4, Val5 = @Val5 "
            + " Where Processing_ID = " + Processing_ID.ToString() + "";
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {

            DBcomd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            DBcomd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            DBcomd.Parameters.Add("@Status_ID", OleDbType.Integer).Value = Status_ID;
            DBcomd.Parameters.Add("@Val1", OleDbType.Char).Value = Val1;
            DBcomd.Parameters.Add("@Val2", OleDbType.Char).Value = Val2;
            DBcomd.Parameters.Add("@Val3", OleDbType.Char).Value = Val3;
            DBcomd.Parameters.Add("@Val4", OleDbType.Char).Value = Val4;
            DBcomd.Parameters.Add("@Val5", OleDbType.Char).Value = Val5;
                        
            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }

    /// <summary>
    /// Leaves mobile_number and Status_ID as they are, so editing the name or values never changes
    /// a row's sending state.
    /// </summary>
    public bool Update_Processing_Lite(OleDbTransaction trans)
    {
        bool myReturn = false;
        cls_DB.Open_OLE_Connection();

        OleDbCommand DBcomd = new OleDbCommand();
        DBcomd.CommandText = "UPDATE Processing SET "
            + "mobile_name = @mobile_name,"
            + "Val1 = @Val1, "
            + "Val2 = @Val2, "
            + "Val3 = @Val3, "
            + "Val4 = @Val4, "
            + "Val5 = @Val5 "
            + " Where Processing_ID = " + Processing_ID.ToString() + "";
        DBcomd.CommandType = CommandType.Text;
        if (trans != null) DBcomd.Transaction = trans;
        DBcomd.Connection = cls_DB.DB_OleConn;
        try
        {

            DBcomd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            DBcomd.Parameters.Add("@Val1", OleDbType.Char).Value = Val1;
            DBcomd.Parameters.Add("@Val2", OleDbType.Char).Value = Val2;
            DBcomd.Parameters.Add("@Val3", OleDbType.Char).Value = Val3;
            DBcomd.Parameters.Add("@Val4", OleDbType.Char).Value = Val4;
            DBcomd.Parameters.Add("@Val5", OleDbType.Char).Value = Val5;

            _rowsAffected = DBcomd.ExecuteNonQuery();
            myReturn = true;
        }
        catch (Exception)
        {
            myReturn = false;
        }
        finally
        {
            DBcomd.Dispose();
        }
        return myReturn;
    }



    public bool Delete(int id, OleDbTransaction trans)
    {
        string SrhD = "Delete * from Processing where Processing_ID =" + id.ToString() + "";

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }
    /// <summary>
    /// Both bounds are inclusive. With id 10, greaterthan true deletes 10 and every later id, and
    /// false deletes 10 and every earlier id.
    /// </summary>
    public bool Delete(int id, bool greaterthan , OleDbTransaction trans)
    {
        string SrhD;
        if (greaterthan)
            SrhD = "Delete * from Processing where Processing_ID >=" + id.ToString() + "";
        else
            SrhD = "Delete * from Processing where Processing_ID <=" + id.ToString() + "";
         

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }

    /// <summary>
    /// Finds the newest row that is neither pending (2) nor blocked (4), meaning sent or failed,
    /// and deletes every row up to and including it, whatever their status. For example, rows 1
    /// sent, 2 failed, 3 pending, 4 sent, 5 pending give lastID 4, so rows 1 to 4 go, including
    /// pending row 3, and only row 5 is kept.
    /// </summary>
    public bool DeleteUpToLastSent(OleDbTransaction trans)
    {
        int lastID = 0;
        string SrhD = "select * from processing  where status_id<>2 and status_id<>4 order by processing_id desc";

        DataTable dtb = new DataTable();

        dtb = cls_DB.Get_Ole_DataTable(SrhD, trans);

        // Rows come newest first, so the first row holds the highest qualifying id.
        if (dtb.Rows.Count > 0)
            lastID = Cls_Nullable.Int_DBValue(dtb.Rows[0]["Processing_id"]);

        // When no row qualifies, lastID stays 0 and the delete targets ids up to 0.
        SrhD = "Delete * from Processing where Processing_id <=" + lastID.ToString() + "";
        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }

    /// <summary>
    /// Removes every queue row with the given status, for example 1 to clear sent rows.
    /// </summary>
    public bool DeleteStatus(int st, OleDbTransaction trans)
    {
        string SrhD = "Delete * from Processing where Status_ID =" + st.ToString() + "";

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }


    /// <summary>
    /// Empties the queue; contacts and blocked numbers are not touched.
    /// </summary>
    public bool DeleteAll(OleDbTransaction trans)
    {
        string SrhD = "Delete * from Processing";

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }

    /// <summary>
    /// Sets rows back to pending (2) so they are sent again. Only type "a" resets every row, sent
    /// and blocked included. Both "f" and any other value reset only failed (3) rows.
    /// </summary>
    public bool ActivateFailed(OleDbTransaction trans, string type)
    {
        string SrhD;
                
            if (type == "a")
                SrhD = "UPDATE processing SET status_id = 2 ";
            else if (type == "f")
                SrhD = "UPDATE processing SET status_id = 2 WHERE status_id = 3";            
                else
                SrhD = "UPDATE processing SET status_id = 2 WHERE status_id = 3";
        

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }

    /// <summary>
    /// Copies every contact of the group into the queue as pending (2) in one INSERT ... SELECT.
    /// Val1 to Val5 are not set, and numbers already queued are added again.
    /// </summary>
    public bool Import_Group(int grp, OleDbTransaction trans)
    {
        string SrhD = "INSERT INTO Processing " +
                       "(mobile_number,mobile_name,Status_ID)  " +
                       "Select mobile_number,mobile_name,2 from Mobiles  where Group_ID =" + grp.ToString() + "";

        return cls_DB.ExcuteSqlStatement(SrhD, trans);
    }


    /// <summary>
    /// Colours the Col_Status_Name cell of each row by its Col_Status_ID cell: green for sent, pink
    /// for failed, dark grey for blocked. Pending and unknown ids set no colour, so a cell keeps
    /// any colour it already has. Any exception, such as a missing column, stops the loop silently
    /// and leaves later rows uncoloured.
    /// </summary>
    public void Set_Grid_Cell_Colers (DataGridView DG)
    {
        try
        {
            int Stat;
            foreach (DataGridViewRow row in DG.Rows)
            {
                Stat = Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value);

                if (Stat > 0)
                {
                    switch (Stat)
                    {
                        case 1://Success
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.LightGreen;
                            break;
                        case 2://Pending
                            break;
                        case 3://Failed
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.LightPink;
                            break;
                        case 4://Blocked
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.DarkGray;
                            break;
                    }
                }
            }
        }
        catch { }
    }
    /// <summary>
    /// Colours a single row with the same rules as the grid overload, for use when one row's status
    /// changes; errors are likewise swallowed.
    /// </summary>
    public void Set_Grid_Cell_Colers(DataGridViewRow row)
    {
        try
        {
            int Stat;
           
                Stat = Cls_Nullable.Int_Value(row.Cells["Col_Status_ID"].Value);

                if (Stat > 0)
                {
                    switch (Stat)
                    {
                        case 1://Success
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.LightGreen;
                            break;
                        case 2://Pending
                            break;
                        case 3://Failed
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.LightPink;
                            break;
                        case 4://Blocked
                            row.Cells["Col_Status_Name"].Style.BackColor = System.Drawing.Color.DarkGray;
                            break;
                    }
                }
            
        }
        catch { }
    }

}
