/*
 * Maps rows of the Users table in an OLE DB database to cls_Users instances and back. The
 * get_usr_data overloads copy the first matching row into a new instance, set Is_Exist and decrypt
 * the stored password. Insert, Update, Update_Password and Del_User run on cls_DB.DB_OleConn,
 * inside the caller's transaction when one is given. Writes store Cls_Giga_Crypt.Encrypt output
 * and reads decrypt it, so User_Password holds the decrypted form in memory. The write methods
 * return true once the statement runs and false on an exception.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;


public class cls_Users
{


    /// <summary>
    /// Holds the row count from the last ExecuteNonQuery run by a write method on this instance.
    /// </summary>
    int _rowsAffected;



    /// <summary>
    /// Set by get_usr_data: true when a row was found. When it is false the other properties keep
    /// their defaults.
    /// </summary>
    public bool Is_Exist { get; set; }

    public int User_ID { get; set; }

    public string User_Name { get; set; }
    public string User_Password { get; set; }

    public bool Save_Password { get; set; }


    public cls_Users()
    {


    }


    /// <summary>
    /// Reads the first row of the whole Users table, with no filter or ORDER BY, so with several
    /// users the row chosen depends on the order the database returns.
    /// </summary>
    public cls_Users get_usr_data(OleDbTransaction trans)
    {
        cls_Users datares = new cls_Users(); string sqlstr = "" +
            " select * from users ";

        DataTable dt = new DataTable(); dt = cls_DB.Get_Ole_DataTable(sqlstr, trans);

        if (dt.Rows.Count > 0)
        {
            datares.Is_Exist = true;
            datares.User_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["User_ID"]);
            datares.User_Name = Cls_Nullable.String_DBValue(dt.Rows[0]["User_Name"]);
            datares.User_Password =Cls_Giga_Crypt.Decrypt( Cls_Nullable.String_DBValue(dt.Rows[0]["User_Password"]));
            datares.Save_Password = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Save_Password"]);
        }
        else
            datares.Is_Exist = false;

        return datares;
    }

    /// <summary>
    /// The ? placeholders are positional, so the two Add calls must stay in placeholder order. The
    /// password is compared with the column as stored, and Insert and Update store Encrypt output
    /// there, so the value passed must be in that stored form to match. Null arguments become empty
    /// strings.
    /// </summary>
    public cls_Users get_usr_data(string username, string passsword, OleDbTransaction trans)
    {
        cls_Users datares = new cls_Users(); string sqlstr = "" +
            " select * from users where User_Name= ? and User_Password = ?";

        DataTable dt = new DataTable();
        cls_DB.Open_OLE_Connection();
        using (OleDbCommand cmd = new OleDbCommand(sqlstr, cls_DB.DB_OleConn))
        {
            if (trans != null)
                cmd.Transaction = trans;
            cmd.Parameters.Add("@User_Name", OleDbType.Char).Value = username ?? "";
            cmd.Parameters.Add("@User_Password", OleDbType.Char).Value = passsword ?? "";
            using (OleDbDataAdapter da = new OleDbDataAdapter(cmd))
                da.Fill(dt);
        }

        if (dt.Rows.Count > 0)
        {
            datares.Is_Exist = true;
            datares.User_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["User_ID"]);
            datares.User_Name = Cls_Nullable.String_DBValue(dt.Rows[0]["User_Name"]);
            datares.User_Password = Cls_Giga_Crypt.Decrypt(Cls_Nullable.String_DBValue(dt.Rows[0]["User_Password"]));
            datares.Save_Password = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Save_Password"]);
        }
        else
            datares.Is_Exist = false;

        return datares;
    }

    /// <summary>
    /// Loads one user by id. A missing id returns an instance with Is_Exist false.
    /// </summary>
    public cls_Users get_usr_data(int userid, OleDbTransaction trans)
    {
        cls_Users datares = new cls_Users(); string sqlstr = "" +
            " select * from users where User_ID="+ userid.ToString();

        DataTable dt = new DataTable(); dt = cls_DB.Get_Ole_DataTable(sqlstr, trans);
        if (dt.Rows.Count > 0)
        {
            datares.Is_Exist = true;
            datares.User_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["User_ID"]);
            datares.User_Name = Cls_Nullable.String_DBValue(dt.Rows[0]["User_Name"]);
            datares.User_Password = Cls_Giga_Crypt.Decrypt(Cls_Nullable.String_DBValue(dt.Rows[0]["User_Password"]));
            datares.Save_Password = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Save_Password"]);
        }
        else
            datares.Is_Exist = false;

        return datares;
    }



    /// <summary>
    /// Computes the next id as MAX(User_ID) + 1, so ids 1, 2 and 7 give 8.
    /// </summary>
    public int Get_New_User_NO(OleDbTransaction trans)
    {
        int res = 0; string sqlstr = "" +
            " SELECT MAX(User_ID) + 1 as NewNO" +
            " FROM Users";
    

        DataTable dt = new DataTable(); dt = cls_DB.Get_Ole_DataTable(sqlstr, trans);
        // MAX over an empty table gives one row holding null; that starts the numbering at 1.
        if (dt.Rows.Count > 0 && dt.Rows[0]["NewNO"] != DBNull.Value)
        {
            res = Cls_Nullable.Int_DBValue(dt.Rows[0]["NewNO"]);

        }
        else
            res = 1;

        return res;
    }

    public bool Insert( OleDbTransaction trans)
    {
        bool Res = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand cmd = new OleDbCommand();//INSERT
        // OLE DB binds parameters by position, not by name, so the Add calls below must follow the
        // column order. User_ID is not supplied here.
        cmd.CommandText = "INSERT INTO Users " +
            " ( User_Name, User_Password, Save_Password) values" +
            " ( @User_Name, @User_Password, @Save_Password) ";

        cmd.CommandType = CommandType.Text;
        if (trans != null)
        
            cmd.Transaction = trans; 
        
        cmd.Connection = cls_DB.DB_OleConn;
        try
        {
    

            cmd.Parameters.Add("@User_Name", OleDbType.Char).Value = User_Name;
            cmd.Parameters.Add("@User_Password", OleDbType.Char).Value = Cls_Giga_Crypt.Encrypt(User_Password);
           
            
            if (Save_Password)
                cmd.Parameters.Add("@Save_Password", OleDbType.TinyInt).Value = 1;
            else
                cmd.Parameters.Add("@Save_Password", OleDbType.TinyInt).Value = 0;

            // Res is true whenever the statement runs. A failure is logged with the method name
            // and returns false, and finally disposes the command either way.
            _rowsAffected = cmd.ExecuteNonQuery();
            Res = true;

        }
        catch (Exception ex)
        {
            EvroTo.App_Code.cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            Res = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return Res;
    }
    /// <summary>
    /// Writes name, encrypted password and the save flag to the row whose User_ID matches this
    /// instance's. A failure only returns false and is not logged. True means the statement ran
    /// even if no row matched, and the count is left in _rowsAffected.
    /// </summary>
    public bool Update(OleDbTransaction trans)
    {
        bool Res = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "UPDATE Users" +
              " SET User_Name= @User_Name, " +
              " User_Password = @User_Password, " +
              " Save_Password = @Save_Password " +
            
              " Where User_ID = " + User_ID.ToString();
                
     


        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;
        cmd.Connection = cls_DB.DB_OleConn;
        try
        {
  

            cmd.Parameters.Add("@User_Name", OleDbType.Char).Value = User_Name;
            cmd.Parameters.Add("@User_Password", OleDbType.Char).Value = Cls_Giga_Crypt.Encrypt(User_Password);
            if (Save_Password)
                cmd.Parameters.Add("@Save_Password", OleDbType.TinyInt).Value = 1;
            else
                cmd.Parameters.Add("@Save_Password", OleDbType.TinyInt).Value = 0;
          

            _rowsAffected = cmd.ExecuteNonQuery();
            Res = true;

        }
        catch (Exception ex)
        {
            Res = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return Res;
    }

    /// <summary>
    /// Replaces only the stored password for usrID, encrypting pass first. The password parameter
    /// is added before the id to match the placeholder order.
    /// </summary>
    public bool Update_Password(int usrID,string pass, OleDbTransaction trans)
    {
        bool Res = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "UPDATE Users" +
              " SET " +
              " User_Password = @User_Password " +

              " Where User_ID = @User_ID ";




        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;
        cmd.Connection = cls_DB.DB_OleConn;
        try
        {

            cmd.Parameters.Add("@User_Password", OleDbType.Char).Value = Cls_Giga_Crypt.Encrypt(pass);
            cmd.Parameters.Add("@User_ID", OleDbType.Char).Value = usrID;
           
            _rowsAffected = cmd.ExecuteNonQuery();
            Res = true;

        }
        catch (Exception ex)
        {
            Res = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return Res;
    }



    /// <summary>
    /// Returns true when the delete runs, even if no row had that id, and false on an exception.
    /// </summary>
    public bool Del_User(int usrID, OleDbTransaction trans)
    {
        bool Res = false;
        cls_DB.Open_OLE_Connection();
        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "Delete" +
              " FROM Users" +
             
              " Where User_ID = @User_ID ";




        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;
        cmd.Connection = cls_DB.DB_OleConn;
        try
        {

            cmd.Parameters.Add("@User_ID", OleDbType.Char).Value = usrID;
         

            _rowsAffected = cmd.ExecuteNonQuery();
            Res = true;

        }
        catch (Exception ex)
        {
            Res = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return Res;
    }





}
