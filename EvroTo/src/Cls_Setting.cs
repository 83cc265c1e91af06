/*
 * Loads and saves the sending settings in the Access table Setting, which the code treats as one
 * row: get_data reads only the first row and the updates have no WHERE clause. Each write opens
 * the shared connection through cls_DB.Open_OLE_Connection and runs on cls_DB.DB_OleConn, inside
 * the caller's transaction when one is given. Writes return a bool and swallow exceptions, so
 * false carries no detail. Loading also copies the sender number into
 * cls_Glb_Varibales.Sender_Mobile for the rest of the program.
 */
using System;
using System.Data;
using System.Data.OleDb;

using EvroTo.App_Code;

public class cls_Setting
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
    public int Serial_No
    {
        get;
        set;
    }

    public int Delay_Seconds
    {
        get;
        set;
    }
    /// <summary>
    /// The defaults of 2 and 5 remain whenever get_data cannot read the Delay_Seconds_Min and
    /// Delay_Seconds_Max columns.
    /// </summary>
    public int Delay_Seconds_Min
    {
        get;
        set;
    } = 2;
    public int Delay_Seconds_Max
    {
        get;
        set;
    } = 5;

    public DateTime Start_Time
    {
        get;
        set;
    }

    public DateTime End_Time
    {
        get;
        set;
    }

    public int Country_Code
    {
        get;
        set;
    }

    public string Sender_Mobile
    {
        get;
        set;
    }

    public bool AutoReply
    {
        get;
        set;
    }

    public string AutoReplyMessage
    {
        get;
        set;
    }

    public string Status_Name
    {
        get;
        set;
    }

    public int Round_numbers
    {
        get;
        set;
    }

    public bool Delete_Chat
    {
        get;
        set;
    }

    public bool Auto_Sync
    {
        get;
        set;
    }

    public bool Add_Random_Key
    {
        get;
        set;
    }

    #endregion

    #region ---------- Constructors ----------
    public cls_Setting()
    {

    }
    #endregion

    #region ---------- Public Methods : Select ----------
    /// <summary>
    /// Returns a new object rather than filling this one. When the table is empty, Is_Exist stays
    /// false and every property keeps its default.
    /// </summary>
    public cls_Setting get_data(OleDbTransaction trans)
    {
        cls_Setting setting = new cls_Setting();
        string sqlStatement = "select * from Setting ";
        DataTable dtdata = new DataTable();
        dtdata = cls_DB.Get_Ole_DataTable(sqlStatement, trans);

        if (dtdata.Rows.Count > 0)
        {
            setting.Is_Exist = true;
            setting.Serial_No = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Serial_No"]);
            setting.Delay_Seconds = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Delay_Seconds"]);
            // These cells must be filled. For DBNull, Date_DBValue returns null and .Value throws
            // InvalidOperationException, which is not caught here.
            setting.Start_Time = Cls_Nullable.Date_DBValue(dtdata.Rows[0]["Start_Time"]).Value;
            setting.End_Time = Cls_Nullable.Date_DBValue(dtdata.Rows[0]["End_Time"]).Value;
            setting.Country_Code = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Country_Code"]);
            setting.Sender_Mobile = Cls_Nullable.String_DBValue(dtdata.Rows[0]["Sender_Mobile"]);
            // This is the only place that sets the global sender number, so Update_Sender_Mobile
            // leaves it unchanged until the next load.
            cls_Glb_Varibales.Sender_Mobile = setting.Sender_Mobile;
            setting.AutoReply = Cls_Nullable.Bool_DBValue(dtdata.Rows[0]["AutoReply"]);
            setting.AutoReplyMessage = Cls_Nullable.String_DBValue(dtdata.Rows[0]["AutoReplyMessage"]);
            setting.Round_numbers = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Round_numbers"]);
            setting.Delete_Chat = Cls_Nullable.Bool_DBValue(dtdata.Rows[0]["Delete_Chat"]);
            setting.Auto_Sync = Cls_Nullable.Bool_DBValue(dtdata.Rows[0]["Auto_Sync"]);
            setting.Add_Random_Key = Cls_Nullable.Bool_DBValue(dtdata.Rows[0]["Add_Random_Key"]);

            // Reading a column the table lacks throws ArgumentException, and the empty catch keeps
            // the defaults. If Min is read and Max fails, the new Min is kept while Max stays 5.
            try
            {
                setting.Delay_Seconds_Min = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Delay_Seconds_Min"]);
                setting.Delay_Seconds_Max = Cls_Nullable.Int_DBValue(dtdata.Rows[0]["Delay_Seconds_Max"]);
            }
            catch
            {
                
            }
            
        }

        return setting;
    }
    #endregion

    #region ---------- Public Methods : Insert ----------
    /// <summary>
    /// Adds a new row rather than changing the existing one, and leaves Serial_No out of the column
    /// list. Returns true once ExecuteNonQuery has run and false on any exception.
    /// </summary>
    public bool Save_Setting(OleDbTransaction trans)
    {
        bool _rs = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand oleCmd = new OleDbCommand();
        oleCmd.CommandText = "INSERT INTO Setting ( Delay_Seconds, Start_Time, End_Time, Country_Code, Sender_Mobile, AutoReply, AutoReplyMessage, Round_numbers, Delete_Chat, Auto_Sync, Add_Random_Key, Delay_Seconds_Min, Delay_Seconds_Max ) values ( @Delay_Seconds, @Start_Time, @End_Time, @Country_Code, @Sender_Mobile, @AutoReply, @AutoReplyMessage, @Round_numbers, @Delete_Chat, @Auto_Sync, @Add_Random_Key, @Delay_Seconds_Min, @Delay_Seconds_Max )";
        oleCmd.CommandType = CommandType.Text;
        // A given transaction must belong to cls_DB.DB_OleConn; otherwise ExecuteNonQuery throws
        // and the method returns false.
        if (trans != null)
            oleCmd.Transaction = trans;
        oleCmd.Connection = cls_DB.DB_OleConn;
        try
        {
            // OLE DB ignores the @ names and binds parameters by position. The Add calls must
            // follow the INSERT's column order exactly, or values land in the wrong columns or
            // fail on type.
            oleCmd.Parameters.Add("@Delay_Seconds", OleDbType.Integer).Value = Delay_Seconds;
            oleCmd.Parameters.Add("@Start_Time", OleDbType.Date).Value = Start_Time;
            oleCmd.Parameters.Add("@End_Time", OleDbType.Date).Value = End_Time;
            oleCmd.Parameters.Add("@Country_Code", OleDbType.Integer).Value = Country_Code;
            oleCmd.Parameters.Add("@Sender_Mobile", OleDbType.Char).Value = Sender_Mobile;

            // Flags are stored as TinyInt 1 or 0, and get_data turns them back into bool through
            // Bool_DBValue.
            if (AutoReply)
                oleCmd.Parameters.Add("@AutoReply", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@AutoReply", OleDbType.TinyInt).Value = 0;

            oleCmd.Parameters.Add("@AutoReplyMessage", OleDbType.Char).Value = AutoReplyMessage;
            oleCmd.Parameters.Add("@Round_numbers", OleDbType.Integer).Value = Round_numbers;

            if (Delete_Chat)
                oleCmd.Parameters.Add("@Delete_Chat", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Delete_Chat", OleDbType.TinyInt).Value = 0;

            if (Auto_Sync)
                oleCmd.Parameters.Add("@Auto_Sync", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Auto_Sync", OleDbType.TinyInt).Value = 0;

            if (Add_Random_Key)
                oleCmd.Parameters.Add("@Add_Random_Key", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Add_Random_Key", OleDbType.TinyInt).Value = 0;

            oleCmd.Parameters.Add("@Delay_Seconds_Min", OleDbType.Integer).Value = Delay_Seconds_Min;
            oleCmd.Parameters.Add("@Delay_Seconds_Max", OleDbType.Integer).Value = Delay_Seconds_Max;

            this._rowsAffected = oleCmd.ExecuteNonQuery(); ;
            _rs = true;
        }
        catch (Exception)
        {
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
    /// With no WHERE clause, every row of Setting takes these values. The parameters again bind by
    /// position, in SET order.
    /// </summary>
    public bool Update_Setting(OleDbTransaction trans)
    {
        bool _rs = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand oleCmd = new OleDbCommand();
        oleCmd.CommandText = "UPDATE Setting  SET Delay_Seconds = @Delay_Seconds,  Start_Time = @Start_Time,  End_Time = @End_Time,  Country_Code = @Country_Code,  Sender_Mobile = @Sender_Mobile,  AutoReply = @AutoReply,  AutoReplyMessage = @AutoReplyMessage,  Round_numbers = @Round_numbers, Delete_Chat = @Delete_Chat, Auto_Sync = @Auto_Sync,  Add_Random_Key= @Add_Random_Key, Delay_Seconds_Min= @Delay_Seconds_Min, Delay_Seconds_Max= @Delay_Seconds_Max";
        oleCmd.CommandType = CommandType.Text;
        if (trans != null)
            oleCmd.Transaction = trans;
        oleCmd.Connection = cls_DB.DB_OleConn;
        try
        {
            oleCmd.Parameters.Add("@Delay_Seconds", OleDbType.Integer).Value = Delay_Seconds;
            oleCmd.Parameters.Add("@Start_Time", OleDbType.Date).Value = Start_Time;
            oleCmd.Parameters.Add("@End_Time", OleDbType.Date).Value = End_Time;
            oleCmd.Parameters.Add("@Country_Code", OleDbType.Integer).Value = Country_Code;
            oleCmd.Parameters.Add("@Sender_Mobile", OleDbType.Char).Value = Sender_Mobile;

            if (AutoReply)
                oleCmd.Parameters.Add("@AutoReply", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@AutoReply", OleDbType.TinyInt).Value = 0;

            oleCmd.Parameters.Add("@AutoReplyMessage", OleDbType.Char).Value = AutoReplyMessage;
            oleCmd.Parameters.Add("@Round_numbers", OleDbType.Integer).Value = Round_numbers;

            if (Delete_Chat)
                oleCmd.Parameters.Add("@Delete_Chat", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Delete_Chat", OleDbType.TinyInt).Value = 0;

            if (Auto_Sync)
                oleCmd.Parameters.Add("@Auto_Sync", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Auto_Sync", OleDbType.TinyInt).Value = 0;

            if (Add_Random_Key)
                oleCmd.Parameters.Add("@Add_Random_Key", OleDbType.TinyInt).Value = 1;
            else
                oleCmd.Parameters.Add("@Add_Random_Key", OleDbType.TinyInt).Value = 0;

            oleCmd.Parameters.Add("@Delay_Seconds_Min", OleDbType.Integer).Value = Delay_Seconds_Min;
            oleCmd.Parameters.Add("@Delay_Seconds_Max", OleDbType.Integer).Value = Delay_Seconds_Max;

            this._rowsAffected = oleCmd.ExecuteNonQuery(); ;
            _rs = true;
        }
        catch (Exception)
        {
            _rs = false;
        }
        finally
        {
            oleCmd.Dispose();
        }
        return _rs;
    }

    /// <summary>
    /// Sets the sender number in every row and leaves all other columns unchanged.
    /// </summary>
    public bool Update_Sender_Mobile(String senderM, OleDbTransaction trans)
    {
        bool _rs = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand oleCmd = new OleDbCommand();
        oleCmd.CommandText = "UPDATE Setting  SET Sender_Mobile = @Sender_Mobile ";
        oleCmd.CommandType = CommandType.Text;
        if (trans != null)
            oleCmd.Transaction = trans;
        oleCmd.Connection = cls_DB.DB_OleConn;
        try
        {
            oleCmd.Parameters.Add("@Sender_Mobile", OleDbType.Char).Value = senderM;
            this._rowsAffected = oleCmd.ExecuteNonQuery(); ;
            _rs = true;
        }
        catch (Exception)
        {
            _rs = false;
        }
        finally
        {
            oleCmd.Dispose();
        }
        return _rs;
    }
    #endregion

    #region ---------- Private Methods : Assigning Values ----------
    /// <summary>
    /// Reads Status_Name for the given Status_ID. When no row matches, it returns null, the
    /// property's default.
    /// </summary>
    public string get_Status_Name(int stid, System.Data.OleDb.OleDbTransaction trans)
    {
        // A scratch object only carries the name, so this instance is left unchanged.
        cls_Setting setting = new cls_Setting();
        string sqlStatement = "select * from Status where Status_ID =" + stid.ToString();
        DataTable dtdata = new DataTable();
        dtdata = cls_DB.Get_Ole_DataTable(sqlStatement, trans);

        if (dtdata.Rows.Count > 0)
            setting.Status_Name = Cls_Nullable.String_DBValue(dtdata.Rows[0]["Status_Name"]);

        return setting.Status_Name;
    }
    #endregion

}
