/*
 * Sends WhatsApp messages through the WhatsAppLib Messenger and loads auto-reply rules from the
 * database into a messenger. Three overloads answer one fixed number at once with "sent".
 * Otherwise each Send_Message overload builds a new Messenger for the sender, stores it in the
 * static messenger field, sets its timeouts and blocks until sending ends. It returns a message
 * status as text, or "Failed" after logging an exception. Load_Auto_Reply registers rules on the
 * messenger passed to it, using GetAutoReplyMode for the mode and msgButtons for optional buttons.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using System.Data;
using System.Windows.Forms;

using System.IO;
using WhatsAppLib;
using System.Runtime.Remoting.Messaging;
using System.Management;
using EvroTo.App_Code;
using Message = WhatsAppLib.Message;

public class Cls_Whatsapp
{
    public  static  Messenger messenger;

    public static string Send_Message(string sender_no, string number, string msg)
    {

        try
        {

            // A recipient equal to this number gets "sent" back at once, with no Messenger created
            // and nothing sent.
            if (number == "966500000000") return "sent";


            messenger = new Messenger(sender_no);
            var m = new Message(number,
            msg, null, false, null);

            messenger.SendTimeout = 5;
            messenger.SentWait = 2;
            // Wait blocks the calling thread until sending ends. A failure inside arrives as an
            // AggregateException, which the catch logs and turns into "Failed".
            messenger.StartSendingMessagesAsync(m).Wait();

            return m.Status.ToString();

        }
        catch (Exception ex)
        {
            // GetCurrentMethod().Name is "Send_Message" for every overload, so the log entry does
            // not show which overload failed.
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return "Failed";
        }






    }

    public static string Send_Message(string sender_no, string number, string caption, string attachement)
    {
        try
        {
            if (number == "966500000000") return "sent";


            messenger = new Messenger(sender_no);
          
            Message first_message = new Message(number, caption, attachement,false, null);

            messenger.SendTimeout = 5;
            messenger.SentWait = 2;
            messenger.StartSendingMessagesAsync(first_message).Wait();

        

            return first_message.Status.ToString();
        }
        catch (Exception ex)
        {
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return "Failed";
        }
    }
    /// <summary>
    /// With ispdf true, the caption and the attachment go as two messages, text first and then an
    /// empty-text message carrying the file, with SendTimeout 10. The returned status is the file
    /// message's. Otherwise one message carries both.
    /// </summary>
    public static string Send_Message(string sender_no, string number, string caption, string Pdfattachement,bool ispdf)
    {

        try
        {

            if (number == "966500000000")return "sent";



            messenger = new Messenger(sender_no);
            if (ispdf)
            {
                var messages = new List<Message>
            {
                new Message(number, caption, null, false, null)
            };
                   
                   messages.Add(new Message(number, "", Pdfattachement, false, null));
                    messenger.SendTimeout = 10;
                    messenger.SentWait = 2;
                    messenger.StartSendingMessagesAsync(messages.ToArray()).Wait();



                return messages.Last().Status.ToString();


            }
            else
            {
                var first_message = new Message(number,caption, Pdfattachement, false, null);

                messenger.SendTimeout = 5;
                messenger.SentWait = 2;
                messenger.StartSendingMessagesAsync(first_message).Wait();



                return first_message.Status.ToString();

            }
        }
        catch (Exception ex)
        {
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return "Failed";
        }

    }

    /// <summary>
    /// Sends a caller-built list in one batch with the caller's SentWait and reports only the first
    /// message's status. With an empty list First throws, and the catch turns that into "Failed".
    /// </summary>
    public static string Send_Message(string sender_no, List<Message> messages, string number, int sendwait)
    {
        try
        {
            messenger = new Messenger(sender_no);




            messenger.SendTimeout =5;
            messenger.SentWait = sendwait;
            messenger.StartSendingMessagesAsync(messages.ToArray()).Wait();



            MessageStatus stat = messages.First().Status;

            return stat.ToString();

        }
        catch (Exception ex)
        {
            cls_Tools.AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            return "Failed";
        }




    }
    private void Messenger_MessageProcessed1(object sender, MessageEventArgs e)
    {
        MessageBox.Show(e.Message.Status.ToString());
    }

    /// <summary>
    /// Rebuilds the messenger's auto replies from the rows get_All_New returns. With no rows it
    /// returns before clearing chatbotList, so the earlier entries stay.
    /// </summary>
    public static void Load_Auto_Reply(Messenger msgr)
    {
        cls_AutoReply values = new cls_AutoReply();
        DataTable dt = new DataTable();

        dt = values.get_All_New(null, false);

        if (dt.Rows.Count < 1) return;
        msgr.whatsapp.chatbotList.Clear();


        string message_auto_reply = "";
        // When Is_New_Autreply_DB is true, each row also supplies mode, attachment, call and link
        // columns and adds a chatbotList entry. The branch below registers only trigger and reply
        // text with equal matching.
        if (values.Is_New_Autreply_DB(null))
        {
            foreach (DataRow r in dt.Rows)
            {
                message_auto_reply = Cls_Nullable.String_DBValue(r["AutoReply_reply"]).Replace("\"", "");
                string trg_no_message;
                string trg_call;
                string trg_call_title;
                string trg_file;
                string trg_url;
                string trg_url_Title;

                trg_no_message = Cls_Nullable.String_DBValue(r["AutoReply_trigger"]);
                var mode = GetAutoReplyMode(Cls_Nullable.String_DBValue(r["AutoReplyMode"]));
                trg_file = Cls_Nullable.String_DBValue(r["Attachment"]);
                trg_call = Cls_Nullable.String_DBValue(r["Call_Number"]);
                trg_call_title = Cls_Nullable.String_DBValue(r["Call_Title"]);
                trg_url = Cls_Nullable.String_DBValue(r["URL_Link"]);
                trg_url_Title = Cls_Nullable.String_DBValue(r["URL_Title"]);
                // An attachment counts only if the file exists at load time: then the reply
                // carries the file and no buttons. Otherwise the reply carries text plus the
                // result of msgButtons, which may be null. The chatbotList entry keeps the path in
                // both cases.
                if(File.Exists(trg_file)) 
                {
                    msgr.whatsapp.AddAutoreply(new ReplyTrigger(mode, trg_no_message), new ReplyMessage(message_auto_reply, trg_file));
                    msgr.whatsapp.chatbotList.Add(new Chatbot(trg_no_message, message_auto_reply, mode, trg_file, null, null, null, null));
                
                }
                else
                {
                    msgr.whatsapp.AddAutoreply(new ReplyTrigger(mode, trg_no_message), new ReplyMessage(message_auto_reply, null, msgButtons(trg_call, trg_call_title, trg_url, trg_url_Title)));
                    msgr.whatsapp.chatbotList.Add(new Chatbot(trg_no_message, message_auto_reply, mode, trg_file, null, null, null, null));
                
                }




           }
        }
        else
        {
            foreach (DataRow r in dt.Rows)
            {

                message_auto_reply = Cls_Nullable.String_DBValue(r["AutoReply_reply"]).Replace("\"", "");
                msgr.whatsapp.AddAutoreply(new ReplyTrigger(AutoReplyMode.equal, Cls_Nullable.String_DBValue(r["AutoReply_trigger"])), new ReplyMessage(message_auto_reply));


            }
        }




    }

    /// <summary>
    /// Picks the mode by a case-insensitive prefix test in a fixed order, so "StartWith" gives
    /// startWith, "End" gives endWith and unknown text falls back to equal. A null argument throws
    /// on ToLower.
    /// </summary>
    public static AutoReplyMode GetAutoReplyMode(string autoMode)
    {
        AutoReplyMode replyMode = AutoReplyMode.equal;

        if (autoMode.ToLower().StartsWith("equal"))
            replyMode = AutoReplyMode.equal;
        else if (autoMode.ToLower().StartsWith("like"))
            replyMode = AutoReplyMode.like;
        else if (autoMode.ToLower().StartsWith("start"))
            replyMode = AutoReplyMode.startWith;
        else if (autoMode.ToLower().StartsWith("end"))
            replyMode = AutoReplyMode.endWith;
        else if (autoMode.ToLower().StartsWith("contains"))
            replyMode = AutoReplyMode.contains;
        else
            replyMode = AutoReplyMode.equal;

        return replyMode;
    }

    /// <summary>
    /// Uses the call only when the number starts with "+" and the link only when CheckURLValid
    /// accepts it. Both give two buttons, call first. Neither gives null, not an empty array. For
    /// example "+123" with a bad URL gives one button titled call_title.
    /// </summary>
    public static MessageButton[] msgButtons(string call_no, string call_title, string url,string url_title)
    {
        bool iscall_valid= call_no.StartsWith("+");
        bool isurl_valid= (cls_Tools.CheckURLValid(url));

        if ((!iscall_valid) && (!isurl_valid))
        {

            return null;
        }
        else if ((!iscall_valid) && (isurl_valid))
        {

            UrlButton b2 = new UrlButton(url_title, url);

            MessageButton[] btns1 = { b2 };
            return btns1;
        }
        else if ((iscall_valid) && (!isurl_valid))
        {

            UrlButton b1 = new UrlButton(call_title, call_no);

            MessageButton[] btns2 = { b1 };
            return btns2;
        }
        else if ((iscall_valid) && (isurl_valid))
        {

            UrlButton b1 = new UrlButton(call_title, call_no);
            UrlButton b2 = new UrlButton(url_title, url);

            MessageButton[] btns3 = { b1, b2 };
            return btns3;
        }
        else
        {

            return null;


        }
    }


}
