/*
 * Maps rows of the AutoReply table in the Access database to rule objects and back. The get_data
 * overloads and get_data_Trigger each query the table and copy the first matching row into a fresh
 * cls_AutoReply, setting Is_Exist on it. They read the extended columns only when
 * Is_New_Autreply_DB finds the AutoReplyMode column. Writers come in pairs: the plain versions
 * write only trigger and reply, for the older layout, while the _New versions write every column
 * from the current instance's properties. Every command uses the shared connection held by cls_DB,
 * which is opened first, and joins the caller's transaction when one is passed.
 */
using System;
using System.Data;
using System.Data.OleDb;


/// <summary>
/// Each instance is both a record and the object whose methods read and write records; the lookups
/// never change the instance they are called on but return a new one.
/// </summary>
public class cls_AutoReply
    {


        #region variables


        /// <summary>
        /// Stays false on a new instance; the lookup methods set it true only on a record filled
        /// from a found row, so callers test it to tell a hit from an empty result.
        /// </summary>
        private bool _is_Exist = false;
        private int _rowsAffected;


        #endregion

        #region properties

        public bool Is_Exist
        {
            get { return _is_Exist; }
            set { _is_Exist = value; }
        }

        /// <summary>
        /// Key of the row; both update methods put it into their WHERE clause, so it must hold the
        /// ID of a stored row, such as one returned by get_data, before an update runs.
        /// </summary>
        public int AutoReply_ID { get; set; }

        /// <summary>
        /// Keyword compared for equality with the AutoReply_trigger column by the trigger lookups.
        /// </summary>
        public string AutoReply_trigger { get; set; }

        public string AutoReply_reply { get; set; }

        /// <summary>
        /// This and every property below map to columns present only in the newer table layout; on
        /// an older database the lookups leave them null or false, and only Save_Setting_New and
        /// Update_Setting_New write them.
        /// </summary>
        public string AutoReplyMode { get; set; }

        public string Call_Number { get; set; }

        public string Call_Title { get; set; }

        public string URL_Link { get; set; }

        public string Attachment { get; set; }

        public string URL_Title { get; set; }

        /// <summary>
        /// Written as 1 or 0 by the _New save and update methods, and used by get_All_New to select
        /// API rules or the rest.
        /// </summary>
        public bool Is_API { get; set; }

        public string Api_Prefix { get; set; }

        public string API_Link { get; set; }

        public string API_Var1 { get; set; }

        public string API_Var2 { get; set; }

        public string API_Var3 { get; set; }

        public string API_Var4 { get; set; }

        public string API_Var5 { get; set; }

        public bool Is_API_Result_File { get; set; }

        public string var01 { get; set; }

        public string var02 { get; set; }

        public string var03 { get; set; }

        public string var04 { get; set; }

        public string var05 { get; set; }

        public string var06 { get; set; }

        public string var07 { get; set; }

        public string var08 { get; set; }
        #endregion
        #region constructor


        public cls_AutoReply()
        {



        }



        #endregion




        #region Function


        /// <summary>
        /// Looks up one rule by its key and returns a new record; the ID is an int, so it enters
        /// the SQL as a plain number, e.g. id 7 gives where AutoReply_ID =7. When no row matches,
        /// the returned record has Is_Exist false and every property at its default.
        /// </summary>
        public cls_AutoReply get_data(int id, OleDbTransaction trans)
        {

            cls_AutoReply _oRec = new cls_AutoReply();
            String sSQL = "select * from AutoReply where AutoReply_ID =" + id.ToString();
            DataTable dt = new DataTable();



            dt = cls_DB.Get_Ole_DataTable(sSQL, trans);

            if (dt.Rows.Count > 0)
            {


                // Only the first row is copied; AutoReply_ID is the key, so at most one row is
                // expected.
                _oRec.Is_Exist = true;

                _oRec.AutoReply_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["AutoReply_ID"]);

                _oRec.AutoReply_trigger = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_trigger"]);

                _oRec.AutoReply_reply = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_reply"]);

                // Runs a second query that probes for the AutoReplyMode column; on the older
                // layout dt has none of the extended columns and reading them by name would throw,
                // so they are skipped and keep their defaults.
                if (Is_New_Autreply_DB(trans) == true)
                {
                    _oRec.AutoReplyMode = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReplyMode"]);

                    _oRec.Call_Number = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Number"]);

                    _oRec.Call_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Title"]);

                    _oRec.URL_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Link"]);

                    _oRec.Attachment = Cls_Nullable.String_DBValue(dt.Rows[0]["Attachment"]);

                    _oRec.URL_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Title"]);

                    // Boolean columns go through Bool_DBValue rather than the string reader.
                    _oRec.Is_API = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API"]);

                    _oRec.Api_Prefix = Cls_Nullable.String_DBValue(dt.Rows[0]["Api_Prefix"]);

                    _oRec.API_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Link"]);

                    _oRec.API_Var1 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var1"]);

                    _oRec.API_Var2 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var2"]);

                    _oRec.API_Var3 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var3"]);

                    _oRec.API_Var4 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var4"]);

                    _oRec.API_Var5 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var5"]);

                    _oRec.Is_API_Result_File = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API_Result_File"]);

                    _oRec.var01 = Cls_Nullable.String_DBValue(dt.Rows[0]["var01"]);

                    _oRec.var02 = Cls_Nullable.String_DBValue(dt.Rows[0]["var02"]);

                    _oRec.var03 = Cls_Nullable.String_DBValue(dt.Rows[0]["var03"]);

                    _oRec.var04 = Cls_Nullable.String_DBValue(dt.Rows[0]["var04"]);

                    _oRec.var05 = Cls_Nullable.String_DBValue(dt.Rows[0]["var05"]);

                    _oRec.var06 = Cls_Nullable.String_DBValue(dt.Rows[0]["var06"]);

                    _oRec.var07 = Cls_Nullable.String_DBValue(dt.Rows[0]["var07"]);

                    _oRec.var08 = Cls_Nullable.String_DBValue(dt.Rows[0]["var08"]);
                }
            }


            return _oRec;

        }

        /// <summary>
        /// Same as the ID lookup but keyed by trigger text; null is treated as an empty trigger and
        /// each single quote is doubled, so it's becomes 'it''s' inside the SQL string literal.
        /// </summary>
        public cls_AutoReply get_data(string trigger, OleDbTransaction trans)
        {

            cls_AutoReply _oRec = new cls_AutoReply();
            String sSQL = "select * from AutoReply where AutoReply_trigger ='" + (trigger ?? "").Replace("'", "''") + "'";
            DataTable dt = new DataTable();



            dt = cls_DB.Get_Ole_DataTable(sSQL, trans);

            if (dt.Rows.Count > 0)
            {
                // If several rules share a trigger, only the first row returned is used, and the
                // order the database returns them in decides which one.
                _oRec.Is_Exist = true;

                _oRec.AutoReply_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["AutoReply_ID"]);

                _oRec.AutoReply_trigger = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_trigger"]);

                _oRec.AutoReply_reply = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_reply"]);

                // Same layout probe as the ID lookup, run on the same transaction.
                if (Is_New_Autreply_DB(trans) == true)
                {
                    _oRec.AutoReplyMode = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReplyMode"]);

                    _oRec.Call_Number = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Number"]);

                    _oRec.Call_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Title"]);

                    _oRec.URL_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Link"]);

                    _oRec.Attachment = Cls_Nullable.String_DBValue(dt.Rows[0]["Attachment"]);

                    _oRec.URL_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Title"]);

                    _oRec.Is_API = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API"]);

                    _oRec.Api_Prefix = Cls_Nullable.String_DBValue(dt.Rows[0]["Api_Prefix"]);

                    _oRec.API_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Link"]);

                    _oRec.API_Var1 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var1"]);

                    _oRec.API_Var2 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var2"]);

                    _oRec.API_Var3 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var3"]);

                    _oRec.API_Var4 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var4"]);

                    _oRec.API_Var5 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var5"]);

                    _oRec.Is_API_Result_File = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API_Result_File"]);

                    _oRec.var01 = Cls_Nullable.String_DBValue(dt.Rows[0]["var01"]);

                    _oRec.var02 = Cls_Nullable.String_DBValue(dt.Rows[0]["var02"]);

                    _oRec.var03 = Cls_Nullable.String_DBValue(dt.Rows[0]["var03"]);

                    _oRec.var04 = Cls_Nullable.String_DBValue(dt.Rows[0]["var04"]);

                    _oRec.var05 = Cls_Nullable.String_DBValue(dt.Rows[0]["var05"]);

                    _oRec.var06 = Cls_Nullable.String_DBValue(dt.Rows[0]["var06"]);

                    _oRec.var07 = Cls_Nullable.String_DBValue(dt.Rows[0]["var07"]);

                    _oRec.var08 = Cls_Nullable.String_DBValue(dt.Rows[0]["var08"]);
                }
            }


            return _oRec;



        }


        /// <summary>
        /// Trigger lookup that passes the trigger as a command parameter instead of quoting it into
        /// the SQL, so quotes in the text need no escaping. It builds its own command on
        /// cls_DB.DB_OleConn, so it opens the shared connection itself first.
        /// </summary>
        public cls_AutoReply get_data_Trigger(string trigger, OleDbTransaction trans)
        {
            cls_DB.Open_OLE_Connection();

            cls_AutoReply _oRec = new cls_AutoReply();

            String sSQL = "select * from AutoReply where AutoReply_trigger = @AutoReply_trigger";
            DataTable dt = new DataTable();

            OleDbCommand cmd = new OleDbCommand(sSQL);

            cmd.CommandType = CommandType.Text;
            // A command on a connection with a pending transaction must carry that transaction, so
            // it is attached whenever the caller passes one.
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            // OLE DB binds parameters by position, not by name; this single parameter fills the
            // single placeholder in the query.
            cmd.Parameters.Add("@AutoReply_trigger", OleDbType.Char).Value = trigger;



            // The adapter fills dt from the command; both are disposed right after, since the rows
            // are already held in dt.
            OleDbDataAdapter da = new OleDbDataAdapter(cmd);

            da.Fill(dt);

            cmd.Dispose();
            da.Dispose();


            if (dt.Rows.Count > 0)
            {
                _oRec.Is_Exist = true;

                _oRec.AutoReply_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["AutoReply_ID"]);

                _oRec.AutoReply_trigger = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_trigger"]);

                _oRec.AutoReply_reply = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReply_reply"]);

                // The probe gets the same transaction, so it runs against the same table state as
                // the lookup.
                if (Is_New_Autreply_DB(trans) == true)
                {

                    _oRec.AutoReplyMode = Cls_Nullable.String_DBValue(dt.Rows[0]["AutoReplyMode"]);

                    _oRec.Call_Number = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Number"]);

                    _oRec.Call_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["Call_Title"]);

                    _oRec.URL_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Link"]);

                    _oRec.Attachment = Cls_Nullable.String_DBValue(dt.Rows[0]["Attachment"]);

                    _oRec.URL_Title = Cls_Nullable.String_DBValue(dt.Rows[0]["URL_Title"]);

                    _oRec.Is_API = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API"]);

                    _oRec.API_Link = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Link"]);

                    _oRec.Api_Prefix = Cls_Nullable.String_DBValue(dt.Rows[0]["Api_Prefix"]);

                    _oRec.API_Var1 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var1"]);

                    _oRec.API_Var2 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var2"]);

                    _oRec.API_Var3 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var3"]);

                    _oRec.API_Var4 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var4"]);

                    _oRec.API_Var5 = Cls_Nullable.String_DBValue(dt.Rows[0]["API_Var5"]);

                    _oRec.Is_API_Result_File = Cls_Nullable.Bool_DBValue(dt.Rows[0]["Is_API_Result_File"]);

                    _oRec.var01 = Cls_Nullable.String_DBValue(dt.Rows[0]["var01"]);

                    _oRec.var02 = Cls_Nullable.String_DBValue(dt.Rows[0]["var02"]);

                    _oRec.var03 = Cls_Nullable.String_DBValue(dt.Rows[0]["var03"]);

                    _oRec.var04 = Cls_Nullable.String_DBValue(dt.Rows[0]["var04"]);

                    _oRec.var05 = Cls_Nullable.String_DBValue(dt.Rows[0]["var05"]);

                    _oRec.var06 = Cls_Nullable.String_DBValue(dt.Rows[0]["var06"]);

                    _oRec.var07 = Cls_Nullable.String_DBValue(dt.Rows[0]["var07"]);

                    _oRec.var08 = Cls_Nullable.String_DBValue(dt.Rows[0]["var08"]);
                }
            }

            return _oRec;
        }





        /// <summary>
        /// Returns every rule, in either layout, without filtering, as a DataTable the caller can
        /// bind or loop over; an empty table gives a DataTable with no rows.
        /// </summary>
        public DataTable get_All(OleDbTransaction trans)
        {

            String sSQL = "select * from AutoReply ";

            DataTable dt = new DataTable();




            dt = cls_DB.Get_Ole_DataTable(sSQL, trans);

            return dt;


        }

        /// <summary>
        /// Lists rules of one kind: on the newer layout only rows whose Is_API matches the flag, on
        /// the older layout all rows, because the column does not exist there to filter on.
        /// </summary>
        public DataTable get_All_New(OleDbTransaction trans , bool Is_API)
        {
            string sSQL;

            // A new record is created only to call the column probe.
            cls_AutoReply oRec = new cls_AutoReply();

            if( oRec.Is_New_Autreply_DB(trans) == true )
            {
                // bool.ToString gives True or False, which Access SQL reads as boolean literals;
                // with Is_API true the query ends in where Is_API = True.
                sSQL = "select * from AutoReply where Is_API = " + Is_API.ToString();
            }
            else
            {
                sSQL = "select * from AutoReply ";
            }


            DataTable dt = new DataTable();


            dt = cls_DB.Get_Ole_DataTable(sSQL, trans);

            return dt;


        }


        /// <summary>
        /// Inserts a new rule holding only trigger and reply, the two columns of the older layout.
        /// Returns true when the command runs without an exception, whatever row count it reports,
        /// and false on any exception, which is swallowed.
        /// </summary>
        public bool Save_Setting(OleDbTransaction trans)
        {
            bool Ret_Val = false;
            // The command below is bound to cls_DB.DB_OleConn, so that connection must be open
            // before ExecuteNonQuery runs.
            cls_DB.Open_OLE_Connection();


            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "INSERT INTO AutoReply ( AutoReply_trigger, AutoReply_reply ) values ( @AutoReply_trigger, @AutoReply_reply )";

            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            try
            {

                // Parameters are added in the order of the placeholders in the VALUES list, since
                // OLE DB matches them by position.
                cmd.Parameters.Add("@AutoReply_trigger", OleDbType.Char).Value = AutoReply_trigger;

                cmd.Parameters.Add("@AutoReply_reply", OleDbType.Char).Value = AutoReply_reply;

                _rowsAffected = cmd.ExecuteNonQuery();

                Ret_Val = true;
            }
            catch (Exception)
            {
                Ret_Val = false;

            }
            finally
            {
                // Disposing in finally releases the command on both the success and the failure
                // path; the shared connection is not closed here.
                cmd.Dispose();
            }


            return Ret_Val;


        }


        /// <summary>
        /// Inserts a rule with every column of the newer layout, taken from this instance's
        /// properties. On an older database the INSERT names columns that do not exist, the command
        /// throws, and the method returns false.
        /// </summary>
        public bool Save_Setting_New(OleDbTransaction trans)
        {
            bool Ret_Val = false;
            cls_DB.Open_OLE_Connection();


            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "INSERT INTO AutoReply ( AutoReply_trigger, AutoReply_reply, AutoReplyMode, Call_Number, Call_Title, URL_Link, Attachment, URL_Title, Is_API, Api_Prefix, API_Link, API_Var1, API_Var2, API_Var3, API_Var4, API_Var5, Is_API_Result_File, var01, var02, var03, var04, var05, var06, var07, var08 ) values ( @AutoReply_trigger, @AutoReply_reply, @AutoReplyMode, @Call_Number, @Call_Title, @URL_Link, @Attachment, @URL_Title, @Is_API, @Api_Prefix, @API_Link, @API_Var1, @API_Var2, @API_Var3, @API_Var4, @API_Var5, @Is_API_Result_File, @var01, @var02, @var03, @var04, @var05, @var06, @var07, @var08 )";

            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            try
            {

                // The 25 parameters follow the column order of the INSERT text one for one;
                // adding, removing or moving a column means changing the SQL and the Add calls in
                // step.
                cmd.Parameters.Add("@AutoReply_trigger", OleDbType.Char).Value = AutoReply_trigger;

                cmd.Parameters.Add("@AutoReply_reply", OleDbType.Char).Value = AutoReply_reply;

                cmd.Parameters.Add("@AutoReplyMode", OleDbType.Char).Value = AutoReplyMode;

                cmd.Parameters.Add("@Call_Number", OleDbType.Char).Value = Call_Number;

                cmd.Parameters.Add("@Call_Title", OleDbType.Char).Value = Call_Title;

                cmd.Parameters.Add("@URL_Link", OleDbType.Char).Value = URL_Link;

                cmd.Parameters.Add("@Attachment", OleDbType.Char).Value = Attachment;

                cmd.Parameters.Add("@URL_Title", OleDbType.Char).Value = URL_Title;

                // Booleans are sent as 1 or 0 in a TinyInt parameter rather than as bool values.
                if (Is_API)
                    cmd.Parameters.Add("@Is_API", OleDbType.TinyInt).Value = 1;
                else
                    cmd.Parameters.Add("@Is_API", OleDbType.TinyInt).Value =  0;

                cmd.Parameters.Add("@Api_Prefix", OleDbType.Char).Value = Api_Prefix;

                cmd.Parameters.Add("@API_Link", OleDbType.Char).Value = API_Link;

                cmd.Parameters.Add("@API_Var1", OleDbType.Char).Value = API_Var1;

                cmd.Parameters.Add("@API_Var2", OleDbType.Char).Value = API_Var2;

                cmd.Parameters.Add("@API_Var3", OleDbType.Char).Value = API_Var3;

                cmd.Parameters.Add("@API_Var4", OleDbType.Char).Value = API_Var4;

                cmd.Parameters.Add("@API_Var5", OleDbType.Char).Value = API_Var5;

                if (Is_API_Result_File)
                    cmd.Parameters.Add("@Is_API_Result_File", OleDbType.TinyInt).Value = 1;
                else
                    cmd.Parameters.Add("@Is_API_Result_File", OleDbType.TinyInt).Value = 0;

                cmd.Parameters.Add("@var01", OleDbType.Char).Value = var01;

                cmd.Parameters.Add("@var02", OleDbType.Char).Value = var02;

                cmd.Parameters.Add("@var03", OleDbType.Char).Value = var03;

                cmd.Parameters.Add("@var04", OleDbType.Char).Value = var04;

                cmd.Parameters.Add("@var05", OleDbType.Char).Value = var05;

                cmd.Parameters.Add("@var06", OleDbType.Char).Value = var06;

                cmd.Parameters.Add("@var07", OleDbType.Char).Value = var07;

                cmd.Parameters.Add("@var08 ", OleDbType.Char).Value = var08;

                _rowsAffected = cmd.ExecuteNonQuery();

                Ret_Val = true;
            }
            catch (Exception)
            {
                Ret_Val = false;

            }
            finally
            {
                cmd.Dispose();
            }


            return Ret_Val;


        }

        /// <summary>
        /// Overwrites trigger and reply of the row whose key equals AutoReply_ID. The key is
        /// concatenated as a number rather than passed as a parameter, so only the two placeholders
        /// need values. A key that matches no row changes nothing and still returns true, since the
        /// row count is not checked.
        /// </summary>
        public bool Update_Setting(OleDbTransaction trans)
        {
            bool Ret_Val = false;
            cls_DB.Open_OLE_Connection();


            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "UPDATE AutoReply  SET AutoReply_trigger = @AutoReply_trigger,  AutoReply_reply = @AutoReply_reply  Where AutoReply_ID = " + AutoReply_ID.ToString();

            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            try
            {

                cmd.Parameters.Add("@AutoReply_trigger", OleDbType.Char).Value = AutoReply_trigger;

                cmd.Parameters.Add("@AutoReply_reply", OleDbType.Char).Value = AutoReply_reply;

                _rowsAffected = cmd.ExecuteNonQuery();

                Ret_Val = true;
            }
            catch (Exception)
            {
                Ret_Val = false;

            }
            finally
            {
                cmd.Dispose();
            }


            return Ret_Val;


        }

        /// <summary>
        /// Overwrites every column of the newer layout on the row whose key is AutoReply_ID, with
        /// the same true or false result as the other writers.
        /// </summary>
        public bool Update_Setting_New(OleDbTransaction trans)
        {
            bool Ret_Val = false;
            cls_DB.Open_OLE_Connection();


            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "UPDATE AutoReply  SET AutoReply_trigger = @AutoReply_trigger,  AutoReply_reply = @AutoReply_reply,  AutoReplyMode =@AutoReplyMode,  Call_Number =@Call_Number,  Call_Title =@Call_Title,  URL_Link =@URL_Link,  Attachment =@Attachment,  URL_Title =@URL_Title,  Is_API =@Is_API,  API_Link =@API_Link,  Api_Prefix =@Api_Prefix,  API_Var1 =@API_Var1,  API_Var2 =@API_Var2,  API_Var3 =@API_Var3,  API_Var4 =@API_Var4,  API_Var5 =@API_Var5,  Is_API_Result_File =@Is_API_Result_File,  var01 =@var01,  var02 =@var02,  var03 =@var03,  var04 =@var04,  var05 =@var05,  var06 =@var06,  var07 =@var07,  var08 =@var08   Where AutoReply_ID = " + AutoReply_ID.ToString();

            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            try
            {

                // Twenty-five parameters fill the twenty-five SET placeholders; OLE DB assigns
                // them by position, so the order of the Add calls decides which column each value
                // lands in.
                cmd.Parameters.Add("@AutoReply_trigger", OleDbType.Char).Value = AutoReply_trigger;

                cmd.Parameters.Add("@AutoReply_reply", OleDbType.Char).Value = AutoReply_reply;

                cmd.Parameters.Add("@AutoReplyMode", OleDbType.Char).Value = AutoReplyMode;

                cmd.Parameters.Add("@Call_Number", OleDbType.Char).Value = Call_Number;

                cmd.Parameters.Add("@Call_Title", OleDbType.Char).Value = Call_Title;

                cmd.Parameters.Add("@URL_Link", OleDbType.Char).Value = URL_Link;

                cmd.Parameters.Add("@Attachment", OleDbType.Char).Value = Attachment;

                cmd.Parameters.Add("@URL_Title", OleDbType.Char).Value = URL_Title;

                if (Is_API)
                    cmd.Parameters.Add("@Is_API", OleDbType.TinyInt).Value = 1;
                else
                    cmd.Parameters.Add("@Is_API", OleDbType.TinyInt).Value = 0;

                cmd.Parameters.Add("@API_Link", OleDbType.Char).Value = API_Link;

                cmd.Parameters.Add("@Api_Prefix", OleDbType.Char).Value = Api_Prefix;

                cmd.Parameters.Add("@API_Var1", OleDbType.Char).Value = API_Var1;

                cmd.Parameters.Add("@API_Var2", OleDbType.Char).Value = API_Var2;

                cmd.Parameters.Add("@API_Var3", OleDbType.Char).Value = API_Var3;

                cmd.Parameters.Add("@API_Var4", OleDbType.Char).Value = API_Var4;

                cmd.Parameters.Add("@API_Var5", OleDbType.Char).Value = API_Var5;

                if (Is_API_Result_File)
                    cmd.Parameters.Add("@Is_API_Result_File", OleDbType.TinyInt).Value = 1;
                else
                    cmd.Parameters.Add("@Is_API_Result_File", OleDbType.TinyInt).Value = 0;

                cmd.Parameters.Add("@var01", OleDbType.Char).Value = var01;

                cmd.Parameters.Add("@var02", OleDbType.Char).Value = var02;

                cmd.Parameters.Add("@var03", OleDbType.Char).Value = var03;

                cmd.Parameters.Add("@var04", OleDbType.Char).Value = var04;

                cmd.Parameters.Add("@var05", OleDbType.Char).Value = var05;

                cmd.Parameters.Add("@var06", OleDbType.Char).Value = var06;

                cmd.Parameters.Add("@var07", OleDbType.Char).Value = var07;

                cmd.Parameters.Add("@var08 ", OleDbType.Char).Value = var08;

                _rowsAffected = cmd.ExecuteNonQuery();

                Ret_Val = true;
            }
            catch (Exception)
            {
                Ret_Val = false;

            }
            finally
            {
                cmd.Dispose();
            }


            return Ret_Val;


        }

        /// <summary>
        /// Removes the rule with the given key; Delete * from is the Access form of DELETE, and the
        /// result is whatever cls_DB.ExcuteSqlStatement returns.
        /// </summary>
        public bool Delete(int id, OleDbTransaction trans)
        {
            string sSQL = "Delete * from AutoReply where AutoReply_ID =" + id.ToString();

            bool Ret = cls_DB.ExcuteSqlStatement(sSQL, trans);

            return Ret;

        }

        /// <summary>
        /// Removes every rule in the table in one statement, inside the caller's transaction when
        /// one is given.
        /// </summary>
        public bool Delete_All(OleDbTransaction trans)
        {
            string sSQL = "Delete * from AutoReply ";

            bool Ret = cls_DB.ExcuteSqlStatement(sSQL, trans);

            return Ret;

        }

        /// <summary>
        /// Detects the table layout by running a query that names AutoReplyMode: it returns true if
        /// the query runs and false if it throws, which it does when the column is missing in the
        /// older layout. Every lookup calls this once, so each read costs one extra query.
        /// </summary>
        public bool Is_New_Autreply_DB(OleDbTransaction trans)
        {
            // Starts as true, so only an exception changes the answer.
            bool Ret_Val = true;
            cls_DB.Open_OLE_Connection();


            OleDbCommand cmd = new OleDbCommand();

            cmd.CommandText = "SELECT TOP 1 AutoReplyMode FROM AutoReply ";

            cmd.CommandType = CommandType.Text;
            if (trans != null)
                cmd.Transaction = trans;

            cmd.Connection = cls_DB.DB_OleConn;

            try
            {
                

                // ExecuteNonQuery still makes the provider parse and run the SELECT, so an unknown
                // column raises the error the probe relies on; an empty table still counts as the
                // newer layout, since the column exists even with no rows.
                _rowsAffected = cmd.ExecuteNonQuery();

                
            }
            catch (Exception)
            {
                // Any exception, not only a missing column, makes the probe report the older
                // layout, and callers then skip or omit every extended column.
                Ret_Val = false;

            }
            finally
            {
                cmd.Dispose();
            }


            return Ret_Val;


        }

        #endregion


    }
