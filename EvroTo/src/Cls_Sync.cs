/*
 * Calls a remote HTTP API to check users, create accounts, update message status and fetch new
 * messages, and turns the numeric result codes it returns into text for the user. The four request
 * methods percent-escape their arguments with Enc, send one blocking request each, and return the
 * raw response body as a string without parsing it. Is_Success_JsonArray and ResultToMessage read
 * the same code table, 101 to 117 with 109 absent. The class keeps no state between calls, and
 * network or HTTP errors from the request methods reach the caller uncaught.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Windows.Forms;
 

using Newtonsoft;

public class Cls_Sync
{
    /// <summary>
    /// Percent-escapes a value with Uri.EscapeDataString so it can sit in a query string or form
    /// body, and passes null as an empty string instead of throwing. For example "a b&amp;c"
    /// becomes "a%20b%26c", and non-ASCII text becomes UTF-8 percent escapes, so the result is
    /// plain ASCII.
    /// </summary>
    private static string Enc(string value)
    {
        return Uri.EscapeDataString(value ?? "");
    }

    /// <summary>
    /// Sends the credentials and pc code as a GET query and returns the response body unparsed.
    /// GetResponse throws a WebException on a failed connection or an error status, and nothing
    /// here catches it.
    /// </summary>
    public static string Check_User(string username, string password, string pcCode)
    {
        string resultvalue = "";
        string Url = "http://api-server.example/api/check_user?user_name=" + Enc(username) + "&password=" + Enc(password) + "&pc_code=" + Enc(pcCode);
        Url = "http://api-server.example/api/check_user?user_name=" + Enc(username) + "&password=" + Enc(password) + "&pc_code=" + Enc(pcCode);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
        // Lets the framework inflate a gzip or deflate encoded body, so ReadToEnd yields text
        // rather than compressed bytes.
        request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        {
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    resultvalue = reader.ReadToEnd();
                    reader.Close();
                }
            }
        }
        return resultvalue;

    }

    /// <summary>
    /// Posts a new account as a form-encoded body and returns the raw reply string.
    /// </summary>
    public static string Create_User(string username, string password, string phone, string name)
    {
        WebRequest webRequest = WebRequest.Create("https://api-server.example/api/create_user?");
        webRequest.Method = "POST";
        webRequest.ContentType = "application/x-www-form-urlencoded";
        string postData = "user_name=" + Enc(username) + "&password=" + Enc(password) + "&phone=" + Enc(phone) + "&name=" + Enc(name);
        // The character count works as ContentLength because every field went through Enc, which
        // leaves the body pure ASCII: a name "é" becomes "%C3%A9", six characters and six bytes.
        // ContentLength must be set before GetRequestStream is called.
        webRequest.ContentLength = postData.Length;

        // Disposing the writer flushes and closes the request stream, and that has to happen
        // before GetResponse so the request body is complete.
        using (StreamWriter requestWriter = new StreamWriter(webRequest.GetRequestStream(), System.Text.Encoding.ASCII))
            requestWriter.Write(postData);

        string responseData = null;

        using (WebResponse response = webRequest.GetResponse())
        using (StreamReader responseReader = new StreamReader(response.GetResponseStream()))
            responseData = responseReader.ReadToEnd();
        return responseData;
    }

    /// <summary>
    /// Follows the same POST pattern as Create_User, but sends the credentials, pc code and a
    /// message id, and returns the reply unparsed.
    /// </summary>
    public static string Update_Message(string username, string password, string pcCode, string msg_id)
    {
        WebRequest webRequest = WebRequest.Create("https://api-server.example/api/update_message?");
        webRequest.Method = "POST";
        webRequest.ContentType = "application/x-www-form-urlencoded";
        string postData = "user_name=" + Enc(username) + "&password=" + Enc(password) + "&pc_code=" + Enc(pcCode) + "&message_id=" + Enc(msg_id);
        webRequest.ContentLength = postData.Length;

        using (StreamWriter requestWriter = new StreamWriter(webRequest.GetRequestStream(), System.Text.Encoding.ASCII))
            requestWriter.Write(postData);

        string responseData = null;

        using (WebResponse response = webRequest.GetResponse())
        using (StreamReader responseReader = new StreamReader(response.GetResponseStream()))
            responseData = responseReader.ReadToEnd();
        return responseData;
    }

    /// <summary>
    /// Fetches new messages with a GET like Check_User, but over https, and returns the body as
    /// text.
    /// </summary>
    public static string Get_Messages_Get(string username, string password, string pcCode)
    {
        string resultvalue = "";
        string Url = "https://api-server.example/api/get_new_message?user_name=" + Enc(username) + "&password=" + Enc(password) + "&pc_code=" + Enc(pcCode);
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
        request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        {
            using (Stream stream = response.GetResponseStream())
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    resultvalue = reader.ReadToEnd();
                    reader.Close();
                    reader.Dispose();
                    response.Dispose();
                }
            }
        }
        return resultvalue;
    }

    /// <summary>
    /// Returns false and appends one English line to txt when msg exactly equals a known error
    /// code. Any other value, including null, counts as success. For example "104" writes "Invalid
    /// password or username" and returns false, while a JSON array body returns true.
    /// </summary>
    public static bool Is_Success_JsonArray(string msg,TextBox txt)
    {
        bool resust_sucess = false; ;
        try
        {
            switch (msg)
            {
                case "101":
                    txt.AppendText("Username is empty" + Environment.NewLine);
                    break;
                case "102":
                    txt.AppendText("Password is empty" + Environment.NewLine);
                    break;
                case "103":
                    txt.AppendText("Inactive account. Please call vendor" + Environment.NewLine);
                    break;
                case "104":
                    txt.AppendText("Invalid password or username" + Environment.NewLine);
                    break;
                case "105":
                    txt.AppendText("Message empty" + Environment.NewLine);
                    break;
                case "106":
                    txt.AppendText("Phone empty" + Environment.NewLine);
                    break;
                case "107":
                    txt.AppendText("Username is taken" + Environment.NewLine);
                    break;
                case "108":
                    txt.AppendText("Phone is taken" + Environment.NewLine);
                    break;
                case "110":
                    txt.AppendText("Name is empty" + Environment.NewLine);
                    break;
                case "111":
                    txt.AppendText("User admin  empty" + Environment.NewLine);
                    break;
                case "112":
                    txt.AppendText("Password admin empty" + Environment.NewLine);
                    break;
                case "113":
                    txt.AppendText("PC code is taken" + Environment.NewLine);
                    break;
                case "114":
                    txt.AppendText("User not found" + Environment.NewLine);
                    break;
                case "115":
                    txt.AppendText("Not admin" + Environment.NewLine);
                    break;
                case "116":
                    txt.AppendText("PC code empty" + Environment.NewLine);
                    break;
                case "117":
                    txt.AppendText("PC code error" + Environment.NewLine);
                    break;
                default:
                    resust_sucess = true;
                    break;
            }
        }
        catch
        {
            // An exception from AppendText, such as a null txt when a code matched, also yields
            // false.
            resust_sucess = false;
        }

        return resust_sucess;
    }

    /// <summary>
    /// Turns a result code into a two-line message, Arabic first and English second, split by "\n".
    /// An unrecognised value is returned unchanged, so "OK" gives "OK" and null gives null.
    /// </summary>
    public static string ResultToMessage(string msg)
    {
        string MSG = "0";
        try
        {
            switch (msg)
            {
                case "101":
                    MSG= "أدخل اسم المسختدم \n Username is empty";
                    break;
                case "102":
                    MSG= "أدخل كلمة المرور  \n Password is empty";
                    break;
                case "103":
                    MSG= "حساب غير نشط. يرجى التواصل مع المورد للتفعيل  \n Inactive account. Please call vendor";
                    break;
                case "104":
                    MSG= "اسم المستخدم او كلمة المرور خطأ  \n Invalid password or username";
                    break;
                case "105":
                    MSG= "أدخل الرسالة  \n Message empty";
                    break;
                case "106":
                    MSG= "أدخل رقم التليفون  \n Phone empty";
                    break;
                case "107":
                    MSG= "اسم المستخدم موجود مسبقا  \n Username is taken";
                    break;
                case "108":
                    MSG= "رقم الهاتف مستخدم مسبقا  \n Phone is taken";
                    break;
                case "110":
                    MSG= "أدخل الاسم  \n Name is empty";
                    break;
                case "111":
                    MSG= "أدخل اسم المدير  \n User admin  empty";
                    break;
                case "112":
                    MSG= "أدخل كلمة مرور الأدمن  \n Password admin empty";
                    break;
                case "113":
                    MSG= "رقم الجهاز مستخدم مسبقا  \n PC code is taken";
                    break;
                case "114":
                    MSG= "اسم المستخدم غير موجود  \n User not found";
                    break;
                case "115":
                    MSG= "ليس لديك الصلاحية  \n Not admin";
                    break;
                case "116":
                    MSG= "أدخل كود الجهاز  \n PC code empty";
                    break;
                case "117":
                    MSG= "هذا الجهاز غير مرخص  \n PC code error";
                    break;
                default:
                    MSG= msg;
                    break;
            }
        }
        catch
        {
            MSG = "0";
        }

        return MSG;
    }
}
