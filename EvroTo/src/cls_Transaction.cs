/*
 * Logs each send result in the Transactions table and passes it to the message queue and the
 * on-screen grid. For each Message in a batch, Save_Transaction and Save_Transaction_API open one
 * transaction each. Inside it they copy the message into the shared tr object with
 * Fill_Trans_Message_List, insert it with Save_Setting, map the message status text to a status id
 * and write it with Update_Status, then set the grid row's status cells and colour. They then
 * commit or roll back. Save_Transaction_GetReady marks rows light blue before results arrive,
 * Save_Transaction_Row logs a single record, and CheckAndClearHugeTransaction wipes the log once
 * it grows past a limit.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Collections.Generic;
using WhatsAppLib;
using Message = WhatsAppLib.Message;
using System.Drawing;
using EvroTo;

public class cls_Transaction
{

    /// <summary>
    /// Holds the row count from the last insert in Save_Setting; nothing here reads it.
    /// </summary>
    private int _rowsAffected;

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

    public int Trans_ID { get; set; }
    public int Processing_ID { get; set; }
    public string mobile_number { get; set; }
    public string mobile_name { get; set; }
    public string Result { get; set; }
    /// <summary>
    /// Set to the local time when Fill_Trans_Message_List copies a message in.
    /// </summary>
    public DateTime G_DATE { get; set; }
    public string Message_Text { get; set; }
    public string Message_Source { get; set; }

    private bool _is_Exist = false;

    public cls_Transaction()
    {

    }

    /// <summary>
    /// Runs with no filter and no order, so it fills the object from whichever row the database
    /// returns first; Is_Exist stays false when the table is empty.
    /// </summary>
    public cls_Transaction get_data(OleDbTransaction trans)
    {
        cls_Transaction obj = new cls_Transaction();

        string sql = "select * from Transactions ";

        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        if (dt.Rows.Count > 0)
        {
            obj.Is_Exist = true;
            obj.Trans_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["Trans_ID"]);
            obj.Processing_ID = Cls_Nullable.Int_DBValue(dt.Rows[0]["Processing_ID"]);
            obj.mobile_number = Cls_Nullable.String_DBValue(dt.Rows[0]["mobile_number"]);
            obj.mobile_name = Cls_Nullable.String_DBValue(dt.Rows[0]["mobile_name"]);
            obj.Result = Cls_Nullable.String_DBValue(dt.Rows[0]["Result"]);
            obj.G_DATE = Cls_Nullable.Date_DBValue(dt.Rows[0]["G_DATE"]).Value;
            obj.Message_Text = Cls_Nullable.String_DBValue(dt.Rows[0]["Message_Text"]);
            obj.Message_Source = Cls_Nullable.String_DBValue(dt.Rows[0]["Message_Source"]);
        }

        return obj;

    }

    /// <summary>
    /// Inserts this object's fields as one log row. OLE DB binds the parameters by position, so the
    /// Add order must match the VALUES list. Returns false on any exception and leaves rollback to
    /// the caller.
    /// </summary>
    public Boolean Save_Setting(OleDbTransaction trans)
    {
        bool rslt = false;
        cls_DB.Open_OLE_Connection(); //open a connection 


        OleDbCommand cmd = new OleDbCommand();
        cmd.CommandText = "INSERT INTO Transactions ( Processing_ID, mobile_number, mobile_name, Result, G_DATE, Message_Text, Message_Source) " +
             "values ( @Processing_ID, @mobile_number, @mobile_name, @Result, @G_DATE, @Message_Text, @Message_Source )";
        cmd.CommandType = CommandType.Text;
        if (trans != null)
            cmd.Transaction = trans;

        cmd.Connection = cls_DB.DB_OleConn;
        try
        {
            cmd.Parameters.Add("@Processing_ID", OleDbType.Integer).Value = Processing_ID;
            cmd.Parameters.Add("@mobile_number", OleDbType.Char).Value = mobile_number;
            cmd.Parameters.Add("@mobile_name", OleDbType.Char).Value = mobile_name;
            cmd.Parameters.Add("@Result", OleDbType.Char).Value = Result;
            cmd.Parameters.Add("@G_DATE", OleDbType.Date).Value = G_DATE;
            cmd.Parameters.Add("@Message_Text", OleDbType.Char).Value = Message_Text;
            cmd.Parameters.Add("@Message_Source", OleDbType.Char).Value = Message_Source;

            _rowsAffected = cmd.ExecuteNonQuery();
            rslt = true;
        }
        catch (Exception ex)
        {
            EvroTo.App_Code.cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            rslt = false;
        }
        finally
        {
            cmd.Dispose();
        }
        return (rslt);
    }

    /// <summary>
    /// The same tr object is overwritten for every message. Each message has its own ReadCommitted
    /// transaction, so a failed insert or status update undoes only that message. An exception ends
    /// the whole loop, shows its text, and the finally block closes the connection, so later
    /// messages are not processed.
    /// </summary>
    public void Save_Transaction(cls_Transaction tr, List<Message> messages, DataGridView DG, bool caption=false)
    {
        bool rslt = false;
        int status_id;
        cls_Processing proc = new cls_Processing();
        cls_Setting sett = new cls_Setting();
        OleDbTransaction trnsctn ;
        cls_DB.Open_OLE_Connection();

        try
        {
           
            for (int i = 0; i < messages.Count; i++)
            {
                trnsctn = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);

                Fill_Trans_Message_List(tr, messages[i], "Manual");

                rslt = tr.Save_Setting(trnsctn);
                //update Processing
                switch (messages[i].Status.ToString().ToLower())
                {
                    case "sent":
                        status_id = 1;
                        break;
                    case "pending":
                        status_id = 2;
                        break;
                    case "invalidmobile":
                        status_id = 3;
                        break;
                    default:
                        status_id = 3;
                        break;
                }
                // The status update runs only after the log insert succeeded. MetaData must be a
                // MessageEvroToExtraInfo holding Processing_ID and Row_Index.
                if (rslt)
                    rslt = proc.Update_Status((messages[i].MetaData as MessageEvroToExtraInfo).Processing_ID, status_id, trnsctn);

                //update general grid
                if (rslt)
                {
                    // The condition reduces to caption, or no attachment, or no text. So the grid
                    // row is skipped only when caption is false and the message has both an
                    // attachment and text.
                    if (!(!caption && !string.IsNullOrEmpty(messages[i].Attachment)) || string.IsNullOrEmpty(messages[i].Text))
                    {

                        var MessageInfo = messages[i].MetaData as MessageEvroToExtraInfo;
                        DG.Rows[MessageInfo.Row_Index].Cells["Col_Status_ID"].Value = status_id;
                        // The status name is read inside the same open transaction.
                        DG.Rows[MessageInfo.Row_Index].Cells["Col_Status_Name"].Value = sett.get_Status_Name(status_id, trnsctn);
                        proc.Set_Grid_Cell_Colers(DG.Rows[MessageInfo.Row_Index]);
                    }
                }

                // On failure the log row and status change are undone; the grid was not changed,
                // because it is updated only when rslt is true.
                if (!rslt)
                {
                    trnsctn.Rollback();
                    trnsctn.Dispose();
                }
                else
                {
                    trnsctn.Commit();
                    trnsctn.Dispose();
                }
            }


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            rslt = false;
        }
        finally
        {
            cls_DB.Close_OLE_Connection();
        }
    }

    /// <summary>
    /// Same flow as Save_Transaction, but with source "API" and the status written through
    /// cls_Processing_API. The grid condition has no caption flag: the row is skipped only when a
    /// message has both an attachment and text.
    /// </summary>
    public void Save_Transaction_API(cls_Transaction tr, List<Message> messages, DataGridView DG)
    {
        bool rslt = false;
        int status_id;
        cls_Processing_API proc = new cls_Processing_API();
        cls_Setting sett = new cls_Setting();
        OleDbTransaction trnsctn;
        cls_DB.Open_OLE_Connection();

        try
        {

            for (int i = 0; i < messages.Count; i++)
            {
                trnsctn = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);

                Fill_Trans_Message_List(tr, messages[i], "API");

                rslt = tr.Save_Setting(trnsctn);
                //update Processing
                switch (messages[i].Status.ToString().ToLower())
                {
                    case "sent":
                        status_id = 1;
                        break;
                    case "pending":
                        status_id = 2;
                        break;
                    case "invalidmobile":
                        status_id = 3;
                        break;
                    default:
                        status_id = 3;
                        break;
                }
                if (rslt)
                    rslt = proc.Update_Status((messages[i].MetaData as MessageEvroToExtraInfo).Processing_ID, status_id, trnsctn);

                //update general grid
                if (rslt)
                {
                    if (string.IsNullOrEmpty(messages[i].Attachment) || string.IsNullOrEmpty(messages[i].Text))
                    {

                        var MessageInfo = messages[i].MetaData as MessageEvroToExtraInfo;
                        DG.Rows[MessageInfo.Row_Index].Cells["Col_Status_ID"].Value = status_id;
                        DG.Rows[MessageInfo.Row_Index].Cells["Col_Status_Name"].Value = sett.get_Status_Name(status_id, trnsctn);
                        proc.Set_Grid_Cell_Colers(DG.Rows[MessageInfo.Row_Index]);
                    }
                }

                if (!rslt)
                {
                    trnsctn.Rollback();
                    trnsctn.Dispose();
                }
                else
                {
                    trnsctn.Commit();
                    trnsctn.Dispose();
                }
            }


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            rslt = false;
        }
        finally
        {
            cls_DB.Close_OLE_Connection();
        }
    }


    /// <summary>
    /// Colours each batch row light blue to show it is in progress; Set_Grid_Cell_Colers does not
    /// recolour status 2, so rows that stay pending keep the blue. An exception, such as a null
    /// MetaData or a bad row index, ends the loop and shows its text.
    /// </summary>
    public void Save_Transaction_GetReady(List<Message> messages, DataGridView DG)
    {
       
        try
        {


            for (int i = 0; i < messages.Count; i++)
            {
                
                var MessageInfo = messages[i].MetaData as MessageEvroToExtraInfo;
                DG.Rows[MessageInfo.Row_Index].Cells["Col_Status_Name"].Style.BackColor = Color.LightBlue;
                



            }


        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    /// <summary>
    /// Message_Text holds the text, or "Attached: " plus the attachment when there is one, so the
    /// log keeps only one of the two. msg_type becomes Message_Source ("Manual" or "API" from the
    /// callers).
    /// </summary>
    private void Fill_Trans_Message_List(cls_Transaction tr, Message messages, string msg_type =null)
    {
        tr.Processing_ID = (messages.MetaData as MessageEvroToExtraInfo).Processing_ID;
        tr.mobile_number = messages.Mobile;
        tr.mobile_name = (messages.MetaData as MessageEvroToExtraInfo).mobile_name;
        tr.Result = messages.Status.ToString();
        tr.G_DATE = DateTime.Now;
        if (string.IsNullOrEmpty(messages.Attachment))
            tr.Message_Text = messages.Text;
        else
            tr.Message_Text = "Attached: " + messages.Attachment;
        tr.Message_Source = msg_type;
    }

    /// <summary>
    /// Logs one record in its own transaction, opening and closing the connection itself. Returns
    /// false when the insert fails or throws; the rollback in the catch block is itself wrapped so
    /// a second error is ignored.
    /// </summary>
    public bool Save_Transaction_Row(cls_Transaction tr)
    {

        bool rslt = false;
        OleDbTransaction trnsctn;
        cls_DB.Open_OLE_Connection();
        trnsctn = cls_DB.DB_OleConn.BeginTransaction(IsolationLevel.ReadCommitted);

        try
        {
            rslt = tr.Save_Setting(trnsctn);

            if (!rslt)
                trnsctn.Rollback();
            else
            {
                trnsctn.Commit();
                trnsctn.Dispose();
            }


        }
        catch
        {
            try
            {
                trnsctn.Rollback();
            }
            catch
            { }
            rslt = false;
        }
        finally
        {
            trnsctn.Dispose();
            cls_DB.Close_OLE_Connection();
        }

        return rslt;
    }

    public bool DeleteAll(OleDbTransaction trans)
    {
        string sql = "Delete * from Transactions";

        bool rslt = cls_DB.ExcuteSqlStatement(sql, trans);
        return (rslt);
    }

    /// <summary>
    /// Deletes the whole Transactions log once it holds more than 100,000 rows: 100,001 clears
    /// everything, while 100,000 keeps it all. The count column has no name, so it is read by index
    /// 0.
    /// </summary>
    public void CheckAndClearHugeTransaction(OleDbTransaction trans)
    {
        cls_Transaction obj = new cls_Transaction();

        string sql = "select count(1)  from Transactions ";

        DataTable dt = new DataTable();
        dt = cls_DB.Get_Ole_DataTable(sql, trans);
        if (dt.Rows.Count > 0)
            if (Cls_Nullable.Int_DBValue(dt.Rows[0][0]) > 100000)
                 DeleteAll(trans);
    }
}
