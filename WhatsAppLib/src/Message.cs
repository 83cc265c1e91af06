/*
 * One outgoing message as Messenger and WhatsappWrapper take it: the number, the text, an optional
 * attachment path and optional buttons. Messenger writes the outcome into Status, and MetaData
 * carries whatever the caller needs to match the result back (the app puts its row there).
 * ReplyMessage is the reply half of an auto-reply rule, so it has no number.
 */
using System;
using System.Linq;

namespace WhatsAppLib
{
    public class Message
    {
        public string Mobile { get; set; }
        /// <summary>
        /// The number with everything but digits removed, so "+966 50-123" and "96650123" compare
        /// equal.
        /// </summary>
        public string FormattedMobile => new string((Mobile ?? "").Where(char.IsDigit).ToArray());
        public string Text { get; set; }
        public string Attachment { get; set; }
        /// <summary>
        /// True when the text is meant as the attachment's caption rather than as its own message.
        /// </summary>
        public bool Caption { get; set; }
        public MessageButton[] Buttons { get; set; }
        public MessageStatus Status { get; set; } = MessageStatus.NotProcessed;
        public object MetaData { get; set; }

        public Message(string mobile, string text, string attachment = null, bool caption = false, MessageButton[] buttons = null)
        {
            Mobile = mobile;
            Text = text;
            Attachment = attachment;
            Caption = caption;
            Buttons = buttons;
        }

        public Message(string mobile, string text, bool caption, string attachment) : this(mobile, text, attachment, caption)
        {
        }
    }

    public class ReplyMessage : Message
    {
        public ReplyMessage(string text, string attachment = null, MessageButton[] buttons = null) : base(null, text, attachment, false, buttons)
        {
        }
    }

    /// <summary>
    /// A button shown under a message: its caption and the value it carries (a number, a link, or
    /// the "no" caption of a yes/no pair).
    /// </summary>
    public abstract class MessageButton
    {
        public ButtonType Type { get; }
        public string Text { get; }
        public string Value { get; }

        protected MessageButton(ButtonType type, string text, string value)
        {
            Type = type;
            Text = text;
            Value = value;
        }
    }

    public class CallButton : MessageButton
    {
        public CallButton(string text, string number) : base(ButtonType.Call, text, number) { }
    }

    public class UrlButton : MessageButton
    {
        public UrlButton(string text, string url) : base(ButtonType.Url, text, url) { }
    }

    public class ConfirmButton : MessageButton
    {
        public ConfirmButton(string yesText, string noText) : base(ButtonType.Confirm, yesText, noText) { }
    }

    public class MessageEventArgs : EventArgs
    {
        public Message Message { get; }

        public MessageEventArgs(Message message)
        {
            Message = message;
        }
    }

    public class NumberCheckEventArgs : EventArgs
    {
        public bool IsValid { get; }
        public bool IsBusinessAccount { get; }
        public string Number { get; }

        public NumberCheckEventArgs(bool isValid, bool isBusinessAccount, string number)
        {
            IsValid = isValid;
            IsBusinessAccount = isBusinessAccount;
            Number = number;
        }
    }

    /// <summary>
    /// One auto-reply rule as loaded into a WhatsappWrapper: the trigger, how it matches, and the
    /// reply with its optional attachment and call and link buttons.
    /// </summary>
    public class Chatbot
    {
        public string Trigger { get; }
        public string Reply { get; }
        public AutoReplyMode Mode { get; }
        public string Attachment { get; }
        public string CallNumber { get; }
        public string CallTitle { get; }
        public string Url { get; }
        public string UrlTitle { get; }

        public Chatbot(string trigger, string reply, AutoReplyMode mode, string attachment, string callNumber, string callTitle, string url, string urlTitle)
        {
            Trigger = trigger;
            Reply = reply;
            Mode = mode;
            Attachment = attachment;
            CallNumber = callNumber;
            CallTitle = callTitle;
            Url = url;
            UrlTitle = urlTitle;
        }
    }
}
