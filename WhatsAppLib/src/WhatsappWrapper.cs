/*
 * Drives the messaging service's web client through a Selenium browser session. Each operation
 * calls a JavaScript helper on window.client, and Newtonsoft turns the JSON strings those helpers
 * return into the small structs declared here. Setup must run first: it builds the Browser, loads
 * the client page, waits for the sidebar and then injects the helper module. Every other member
 * reads the browser property, so it fails before Setup and after Discard. Phone numbers become
 * chat ids by appending a fixed suffix, and attachments are read from disk and embedded as base64
 * in a hand-built JSON options string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Remote;
using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using System.Runtime.InteropServices;
using System.Timers;

namespace WhatsAppLib
{
    public struct Group
    {
        public string name;
        public string display_name;
    }

    /// <summary>
    /// GetAutoReplyMode only ever yields equal, like, startWith, endWith or contains; the remaining
    /// members are not produced by it.
    /// </summary>
    public enum AutoReplyMode
    {
        greeting,
        equal,
        like,
        startWith,
        endWith,
        contains,
        accept,
        reject
    }

    public enum ButtonType
    {
        Call, Url, Confirm
    }

    /// <summary>
    /// Filled by Newtonsoft from the getBulkUserInfo result, which matches JSON keys to these field
    /// names.
    /// </summary>
    public struct PhoneInfo
    {
        public bool isBusinessAccount;
        public bool isValid;
    }

    public class WhatsappWrapper
    {
        private const string WHATSAPP_URL = "http://web.whatsapp.com";
        private const string ID_SIDEBAR = "side";

        /// <summary>
        /// Static, so it is shared by every wrapper instance; when true,
        /// OpenChatConversation(string) also calls Load_Auto_Reply with the static messenger after
        /// reinjecting the module.
        /// </summary>
        public static bool AutoReply = false;
        public bool IsLoggedIn { get; private set; } = false;
        /// <summary>
        /// Passed to browser.Find in Setup as the limit on waiting for the sidebar, which marks a
        /// completed login.
        /// </summary>
        public int LoginTimeout { get; set; } = 300;

        public List<Chatbot> chatbotList = new List<Chatbot>();

        public static Messenger messenger {
            get;
            set;
        }

        public string ProfilePath
        {
            get;
            private set;
        }

        public string ProxyAddress
        {
            get;
            private set;
        }

        public Browser browser
        {
            get;
            private set;
        }

        /// <summary>
        /// Raised by checkReplies once for each reply, in the order the script returned them.
        /// </summary>
        public event ReplyEventHandler onReply;

        /// <summary>
        /// Only stores the settings; no browser exists until Setup runs.
        /// </summary>
        public WhatsappWrapper(string profilePath = null, string proxyAddress = null)
        {
            ProfilePath = profilePath;
            ProxyAddress = proxyAddress;
        }

        /// <summary>
        /// The order matters: the browser is created, optionally hidden, and pointed at the client;
        /// the sidebar wait blocks until login; only then is the helper module injected, so
        /// window.client exists for all later calls.
        /// </summary>
        public void Setup(bool hideBrowser)
        {
            browser = new Browser(ProfilePath, ProxyAddress);

            if (hideBrowser) browser.Hide();

            browser.Driver.Navigate().GoToUrl(WHATSAPP_URL);

            // Login process
            browser.Find(By.Id(ID_SIDEBAR), null, LoginTimeout, true);
            IsLoggedIn = true;

            // Injected after the sidebar wait so the script lands in the fully loaded client page
            // rather than the login screen.
            browser.InjectModuleRaid();

            replyTimer = new System.Timers.Timer(2000);
            replyTimer.Elapsed += checkReplies;
            replyTimer.Start();
        }

        /// <summary>
        /// Started by Setup: every tick hands the customer replies to onReply.
        /// </summary>
        private System.Timers.Timer replyTimer;

        /// <summary>
        /// The null-conditional makes repeated calls harmless; afterwards every member that uses
        /// browser throws until Setup runs again.
        /// </summary>
        public void Discard()
        {
            replyTimer?.Stop();
            browser?.Dispose();
            browser = null;
        }
        

        /// <summary>
        /// Its signature fits ElapsedEventHandler for a System.Timers.Timer tick. An empty string
        /// means nothing is pending, and any failure in the script, the parse or a handler is
        /// caught and ends the tick.
        /// </summary>
        private void checkReplies(object source, ElapsedEventArgs e)
        {
            try
            {
                var result = browser.Driver.ExecuteJavaScript<string>("return window.client.getAllCustomerReplies()");

                if (result == "") return;

                Reply[] replies = JToken.Parse(result).ToObject<Reply[]>();
                
                for (int i = 0; i < replies.Length; i++)
                    onReply(source, replies[i]);
            }
            catch (Exception) { }
        }


        private string formatMobile(string mobile)
        {
            if (!mobile.EndsWith("@c.us")) mobile += "@c.us";
            return mobile;
        }

        /// <summary>
        /// Every dot is removed before the script call, so ".pdf" is passed as "pdf".
        /// </summary>
        private string getMimeType(string extension)
        {
            return browser.Driver.ExecuteJavaScript<string>("return window.client.getMimeType(arguments[0])", extension.Replace(".", ""));
        }

        /// <summary>
        /// Every number is converted to a chat id first, and the whole array is handed to the
        /// script as its arguments list.
        /// </summary>
        public PhoneInfo[] getBulkPhoneInfo(string[] mobiles)
        {
            string[] formattedMobiles = new string[mobiles.Length];

            for (int i = 0; i < mobiles.Length; i++)
            {
                formattedMobiles[i] = formatMobile(mobiles[i]);
            }

            // The script awaits the lookup inside the browser, so this call blocks until the
            // promise settles.
            string jsonResult = browser.Driver.ExecuteJavaScript<string>("return await window.client.getBulkUserInfo(arguments)", formattedMobiles);
            PhoneInfo[] result = JToken.Parse(jsonResult).ToObject<PhoneInfo[]>();

            return result;
        }

        public bool IsWhatsappNumber(string mobile)
        {
            return browser.Driver.ExecuteJavaScript<bool>("return await window.client.isUserRegistered(arguments[0])", formatMobile(mobile));
        }

        public void AddAutoreply(ReplyTrigger trigger, Message reply)
        {
            string attache = "{}";
            if (!string.IsNullOrEmpty(reply.Attachment)) attache = generateAttachementOptions(reply.Attachment);
            string text = reply.Text.Replace("\n", "\\n").Replace("\r", "\\r").Replace("\"", "\\\"");
            browser.JSExecutor.ExecuteScript("return window.client.addAutoreply(arguments[0], arguments[1], arguments[2])", trigger.serialize(), text, attache);
        }

        /// <summary>
        /// The script result is cast directly to bool, so a null or non-boolean result throws
        /// InvalidCastException or NullReferenceException.
        /// </summary>
        public bool RemoveAutoreply(ReplyTrigger trigger)
        {
            var result = (bool)browser.JSExecutor.ExecuteScript("return window.client.removeAutoreply(arguments[0])", trigger.serialize());
            return result;
        }

        /// <summary>
        /// Reads the whole file into memory, and base64 makes it about a third larger. For "a.png"
        /// the result is {"attachment": {"data":"…","mimetype": "&lt;mime&gt;","filename":
        /// "a.png"}}, with the mime type taken from the page script.
        /// </summary>
        private string generateAttachementOptions(string attachement)
        {
            byte[] bytes = System.IO.File.ReadAllBytes(attachement);
            string base64 = System.Convert.ToBase64String(bytes);
            FileInfo fileInfo = new FileInfo(attachement);
            string mime = getMimeType(fileInfo.Extension);
            string options = "{\"attachment\": {\"data\":\"" + base64 + "\",\"mimetype\": \"" + mime + "\",\"filename\": \"" + fileInfo.Name + "\"}}";

            return options;
        }

        /// <summary>
        /// Same as the single-argument overload, except that caption is added as a top-level key
        /// next to attachment.
        /// </summary>
        private string generateAttachementOptions(string attachement, string caption)
        {
            byte[] bytes = System.IO.File.ReadAllBytes(attachement);
            string base64 = System.Convert.ToBase64String(bytes);
            FileInfo fileInfo = new FileInfo(attachement);
            string mime = getMimeType(fileInfo.Extension);
            caption = caption.Replace("\n", "\\n").Replace("\r", "\\r").Replace("\"", "\\\"");
            string options = "{\"attachment\": {\"data\":\"" + base64 + "\",\"mimetype\": \"" + mime + "\",\"filename\": \"" + fileInfo.Name + "\"} ,\"caption\": \"" + caption + "\"}";

            return options;
        }

        /// <summary>
        /// The script returns the status as text, and int.Parse throws FormatException when that
        /// text is not numeric.
        /// </summary>
        public int GetMessageStatus(string id)
        {
            var jsonResult = browser.Driver.ExecuteJavaScript<string>("return window.client.getMessageStatus(arguments[0])", id);
            return int.Parse(jsonResult);
        }

        /// <summary>
        /// Each send waits one second first. If the error message contains "r.findImpl", the chat
        /// is opened and the send is retried exactly once, outside the try, so a second failure
        /// reaches the caller. Any other failure returns an empty string instead of a message id.
        /// </summary>
        public string SendMessage(string mobile, string text, string attachement = null, Message message = null)
        {
            string id = formatMobile(mobile);
            string options = "{}";
            if (!string.IsNullOrEmpty(attachement)) options = generateAttachementOptions(attachement);
            string quotedMessageId = "";
                        
            try
            {
                Thread.Sleep(1000);
                return (string)browser.JSExecutor.ExecuteScript("return window.client.sendMessage(arguments[0], arguments[1], arguments[2], arguments[3])", id, text, options, quotedMessageId);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("r.findImpl"))
                {
                    OpenChatConversation(mobile);
                    return (string)browser.JSExecutor.ExecuteScript("return window.client.sendMessage(arguments[0], arguments[1], arguments[2], arguments[3])", id, text, options, quotedMessageId);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// When caption is true, the text also becomes the attachment caption. It is still passed
        /// as the message text, and without an attachment the options stay "{}".
        /// </summary>
        public string SendMessage(string mobile, string text, bool caption, string attachement = null, Message message = null)
        {
            string id = formatMobile(mobile);
            string options = "{}";
            // The else binds to the inner if (caption), so it applies only when an attachment is
            // present.
            if (!string.IsNullOrEmpty(attachement)) if (caption) options = generateAttachementOptions(attachement, text);
                                                    else options = generateAttachementOptions(attachement);
            string quotedMessageId = "";

            try
            {
                Thread.Sleep(1000);
                return (string)browser.JSExecutor.ExecuteScript("return window.client.sendMessage(arguments[0], arguments[1], arguments[2], arguments[3])", id, text, options, quotedMessageId);
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("r.findImpl"))
                {
                    OpenChatConversation(mobile);
                    return (string)browser.JSExecutor.ExecuteScript("return window.client.sendMessage(arguments[0], arguments[1], arguments[2], arguments[3])", id, text, options, quotedMessageId);
                }
                else
                    return "";
            }
        }

        /// <summary>
        /// Opens the chat by navigation and always returns an empty string, whether or not the chat
        /// opened.
        /// </summary>
        public string SendMessage(bool OpenChatOnly, string mobile, int delaysec)
        {
            OpenChatConversation(mobile, delaysec);
            return "";
        }

        /// <summary>
        /// Points the first element with class 'executor' at a send link for the number. It then
        /// waits up to ten minutes for the menu icon, pauses three seconds and reinjects the helper
        /// module. Any exception, including a wait timeout, makes it return false.
        /// </summary>
        public bool OpenChatConversation(string mobile)
        {
            bool flag = false;
            try
            {
                browser.JSExecutor.ExecuteScript("document.getElementsByClassName('executor')[0].setAttribute(arguments[0], arguments[1]);", "href", "https://api.whatsapp.com/send?phone=" + mobile);
                var wt = new WebDriverWait(browser.Driver, TimeSpan.FromMinutes(10));

                wt.Until(ExpectedConditions.ElementIsVisible(By.CssSelector("span[data-icon='menu']")));

                Thread.Sleep(3000);
                browser.InjectModuleRaid();
                if (AutoReply)
                    Load_Auto_Reply(messenger);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Navigates the whole page, which reloads the client, so the helper module has to be
        /// injected again. It then waits delaysec seconds.
        /// </summary>
        public bool OpenChatConversation(string mobile, int delaysec)
        {
            bool flag = false;
            try
            {
                browser.Driver.Navigate().GoToUrl("https://web.whatsapp.com/send?phone=" + mobile);
                var wt = new WebDriverWait(browser.Driver, TimeSpan.FromMinutes(10));

                wt.Until(ExpectedConditions.ElementIsVisible(By.CssSelector("span[data-icon='menu']")));
                Thread.Sleep(delaysec * 1000);
                browser.InjectModuleRaid();
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Gives the page again the rules kept in the messenger's chatbotList, after the module was
        /// injected anew.
        /// </summary>
        public void Load_Auto_Reply(Messenger msgr)
        {
            foreach (Chatbot bot in msgr.whatsapp.chatbotList)
                AddAutoreply(new ReplyTrigger(bot.Mode, bot.Trigger), new ReplyMessage(bot.Reply, File.Exists(bot.Attachment) ? bot.Attachment : null));
        }

        /// <summary>
        /// Matches prefixes case-insensitively: "StartWith" gives startWith, "Contains" gives
        /// contains, and anything unmatched gives equal. A null argument throws.
        /// </summary>
        public AutoReplyMode GetAutoReplyMode(String autoMode)
        {
            AutoReplyMode mode = AutoReplyMode.equal;
            if (autoMode.ToLower().StartsWith("equal"))
                mode = AutoReplyMode.equal;
            else if (autoMode.ToLower().StartsWith("like"))
                mode = AutoReplyMode.like;
            else if (autoMode.ToLower().StartsWith("start"))
                mode = AutoReplyMode.startWith;
            else if (autoMode.ToLower().StartsWith("end"))
                mode = AutoReplyMode.endWith;
            else if (autoMode.ToLower().StartsWith("contains"))
                mode = AutoReplyMode.contains;
            else
                mode = AutoReplyMode.equal;
            return mode;
        }

        public static MessageButton[] msgButtons(string call_no, string call_title, string url, string url_title)
        {
            return null;
        }

        /// <summary>
        /// The scheme is optional, but the host needs at least one dot segment and at least one
        /// character after it. So "example.com/a" and "example.com" match, while "localhost" does
        /// not.
        /// </summary>
        public static bool CheckURLValid(string URL)
        {
            string str = "^(?:http(s)?:\\/\\/)?[\\w.-]+(?:\\.[\\w\\.-]+)+[\\w\\-\\._~:/?#[\\]@!\\$&'\\(\\)\\*\\+,;=.]+$";

            Regex reg = new Regex(str, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            return reg.IsMatch(URL);
        }

        /// <summary>
        /// Resolves the group's serialized id by display name in the page, then sends with three
        /// arguments and no quoted-message argument.
        /// </summary>
        public string SendGroupMessage(string name, string text, bool caption, string attachement = null)
        {
            string options = "{}";
            if (!string.IsNullOrEmpty(attachement)) if (caption) options = generateAttachementOptions(attachement, text);
                                                    else options = generateAttachementOptions(attachement);
            string id = browser.Driver.ExecuteJavaScript<string>("return (await window.client.getGroupByName(arguments[0])).id._serialized", name);

            return (string)browser.JSExecutor.ExecuteScript("return window.client.sendMessage(arguments[0], arguments[1], arguments[2])", id, text, options);
        }

        /// <summary>
        /// The script's return value is not read, so the call gives no sign of whether the chat was
        /// deleted.
        /// </summary>
        public void DeleteChat(string mobile)
        {
            string id = formatMobile(mobile);
            browser.JSExecutor.ExecuteScript("window.client.deleteChat(arguments[0])", id);
        }

        /// <summary>
        /// Each of these readers takes a JSON array string from the page and deserializes it, with
        /// field names matched to JSON keys.
        /// </summary>
        public ReceivedMessage[] GetLastMessages()
        {
            string jsonResult = browser.Driver.ExecuteJavaScript<string>("return window.client.getAllLastMessages()");
            ReceivedMessage[] result = JToken.Parse(jsonResult).ToObject<ReceivedMessage[]>();

            return result;
        }  

        public Contact[] GetContacts()
        {
            string jsonResult = browser.Driver.ExecuteJavaScript<string>("return window.client.getContacts()");
            Contact[] result = JToken.Parse(jsonResult).ToObject<Contact[]>();

            return result;
        }

        /// <summary>
        /// The group name is passed to the script as given, without any id formatting.
        /// </summary>
        public string[] GetGroupParticipants(string name)
        {
            string jsonResult = browser.Driver.ExecuteJavaScript<string>("return window.client.getGroupParticipants(arguments[0])", name);
            string[] result = JToken.Parse(jsonResult).ToObject<string[]>();

            return result;
        }

        public string[] GetGroupList()
        {
            string jsonResult = browser.Driver.ExecuteJavaScript<string>("return window.client.getGroupNames()");
            string[] result = JToken.Parse(jsonResult).ToObject<string[]>();

            return result;
        }
    }

    public enum MessageStatus
    {
        Sent = 2,
        Pending = 1,
        NotProcessed = 0,
        InvalidMessage = -1,
        InvalidMobile = -2,
        Failed = -3
    }

    public delegate void MessageEventHandler(object sender, MessageEventArgs e);
    public delegate void NumberEventHandler(object sender, NumberCheckEventArgs e);
    public delegate void ReplyEventHandler(object sender, Reply e);
    public delegate void FinishedSendingMessagesHandler();

    public struct ReceivedMessage
    {
        public string date;
        public string sender;
        public string message;
    }
    public struct Contact
    {
        public string name;
        public string mobile;
    }

    /// <summary>
    /// Built from the getAllCustomerReplies JSON and handed to onReply subscribers one at a time.
    /// </summary>
    public struct Reply
    {
        public string customerPhone;
        public string reply;
    }
}
