/*
 * Static helpers that the forms call directly: bilingual dialogs and input boxes, phone number
 * cleaning, date strings for display and for Access queries, message text files under the Messages
 * folder, channel folders, starting and killing processes, and online version, date and trial
 * checks. Most helpers catch exceptions and return an empty string, false or their input, so
 * callers check the result instead of catching. The message text files also hold settings:
 * Get_Message_text creates a missing file empty, and Fill_Buttons_Variables reads the button flags
 * from those files. Errors are appended to a text file whose path comes from cls_Glb_Varibales.
 */
using System;

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.IO;
using SolteNix;
using System.Linq;

namespace EvroTo.App_Code
{
    public class cls_Tools
    {
        public static void Saved_Failed(OleDbTransaction trans)
        {
            // The transaction is disposed before the dialog, so the caller must not use it after
            // this call.
            trans.Dispose();
            ShowMessage("فشلت عملية الحفظ", "Failed to Save", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
        }

        public static void Delete_Failed(OleDbTransaction trans)
        {
            trans.Dispose();
            ShowMessage("فشلت عملية الحذف", "Failed to delete", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, "خطأ", "Error");
        }

        public static bool ShowMessage(string ar, string en, MessageBoxButtons bt, MessageBoxIcon ico, MessageBoxDefaultButton defB, string TitAr, string TitEn)
        {
            try
            {
                // Shows the Arabic and English text on two lines with both titles joined. Only a
                // Yes answer returns true, so with OK or OKCancel buttons the result is always
                // false.
                if (MessageBox.Show(ar + "\n" + en, TitAr + " " + TitEn, bt, ico, defB) == System.Windows.Forms.DialogResult.Yes)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                // If the combined dialog throws, it is shown again with the Arabic text and title
                // only.
                if (MessageBox.Show(ar, TitAr, bt, ico, defB) == System.Windows.Forms.DialogResult.Yes)
                    return true;
                else
                    return false;
            }
        }

        public static string ShowInputBox(string ar, string en, string titAr, string titEn, string def, int xx, int yy)
        {
            string result = "";
            try
            {
                // The prompt language follows the prefix of Default_Language. Any other prefix
                // shows no box and returns an empty string, which is also what InputBox returns
                // when the user cancels.
                if (cls_Glb_Varibales.Default_Language.StartsWith("ar"))
                {
                    result = Microsoft.VisualBasic.Interaction.InputBox(ar, titAr, def, xx, yy);
                }
                else if (cls_Glb_Varibales.Default_Language.StartsWith("en"))
                {
                    result = Microsoft.VisualBasic.Interaction.InputBox(en, titEn, def, xx, yy);
                }
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }

        public static void Connection_True(PictureBox pictrue, PictureBox picfalse, bool stat)
        {
            // Exactly one of the two pictures is visible: the first when stat is true, the second
            // when it is false.
            pictrue.Visible = stat;
            picfalse.Visible = !stat;
        }

        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                {
                    // Success means only that a stream to the remote page could be opened; any
                    // exception, including a timeout or DNS failure, returns false.
                    using (client.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        public static void KeyCheck(KeyPressEventArgs e, string abgad)
        {
            try
            {
                // Control characters such as backspace always pass, so the user can still delete
                // text.
                if (char.IsControl(e.KeyChar))
                    return; //ترك باك سبيس لإزالة الحرف
                var filter = abgad;
                // A character that is not in the allowed set is marked Handled, so the control
                // drops it and beeps; for example, with the set "0123456789" typing 'a' is
                // rejected.
                if (filter.IndexOf(e.KeyChar) == -1)
                {
                    e.Handled = true;
                    Microsoft.VisualBasic.Interaction.Beep();
                }
            }
            catch (Exception ex)
            {
                AddToErrorTXTFile(ex.ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Normalises a local number to the 12-digit "9665..." form. For example, "0512345678"
        /// drops its leading 0 and gets "966" in front, giving "966512345678", and "512345678" just
        /// gets "966" in front. A number starting with "+" only loses the plus sign, and any other
        /// input is replaced by the fixed number "966500000000".
        /// </summary>
        public static string Repair_MobileNo(string mob)
        {
            string mobno = "966500000000";
            try
            {
                if (mob.Length == 12 && mob.StartsWith("9665"))
                    return mob;
                else if (mob.Length == 9 && mob.StartsWith("5"))
                {
                    mobno = "966" + mob;
                    return mobno;
                }
                else if (mob.Length == 10 && mob.StartsWith("05"))
                {
                    mobno = "966" + mob.Substring(1, 9);
                    return mobno;
                }
                else if (mob.StartsWith("+"))
                {
                    mobno = mob.Substring(1);
                    return mobno;
                }
                else if (mob.StartsWith("000000"))
                {
                    mobno = "966500000000";
                    return mobno;
                }
                else
                {
                    mobno = "966500000000";
                    return mobno;
                }
            }
            catch
            {
                // Reached when mob is null (Length throws), so null is returned unchanged.
                return mob;
            }
        }

        public static string Get_Date_Now(DateTime dt)
        {
            string str;
            try
            {
                // Month and day are not zero-padded, so month 3, day 5 of year Y gives "Y-3-5".
                str = dt.Year.ToString() + "-" + dt.Month.ToString() + "-" + dt.Day.ToString();
            }
            catch (Exception)
            {
                return "";
            }
            return str;
        }

        public static string Get_Date_Now(string dt)
        {
            string str;
            // The parse runs before the try block, so text that cannot be parsed throws to the
            // caller instead of returning an empty string.
            DateTime date = DateTime.Parse(dt);
            try
            {
                str = date.Year.ToString() + "-" + date.Month.ToString() + "-" + date.Day.ToString();
            }
            catch (Exception)
            {
                return "";
            }
            return str;
        }

        public static string Get_Date_To_Access(DateTime dt)
        {
            string str;
            try
            {
                // Builds month/day/year, the order Access date literals expect, with no zero
                // padding.
                str = dt.Month.ToString() + "/" + dt.Day.ToString() + "/" + dt.Year.ToString();
            }
            catch (Exception)
            {
                return "";
            }
            return str;
        }

        public static string Get_Full_Date_To_Access(DateTime dt)
        {
            string str;
            try
            {
                // Adds a 23:59 time so the value covers the last minute of that day, for example
                // as an inclusive upper bound.
                str = dt.Month.ToString() + "/" + dt.Day.ToString() + "/" + dt.Year.ToString()+ "  23:59";
            }
            catch (Exception)
            {
                return "";
            }
            return str;
        }

        public static string Result_Message(string res)
        {
            // Turns a gateway result code into an Arabic message; a code that is not listed is
            // returned unchanged.
            switch (res)
            {
                case "110":
                    return "إرسال ناجح";
                case "error:101":
                    return "خطأ في إسم المستخدم أو كلمة المرور";
                case "error:102":
                    return "خطأ في إسم المرسل";
                case "error:103":
                    return "خطأ في محتوى الرسالة";
                case "error:104":
                    return "خطأ في الأرقام";
                case "error:105":
                    return "الرصيد غير كافي";
                case "error:106":
                    return "خطأ في الإرسال";
                default:
                    return res;
            }
        }

        public static string Result_Whatsapp_Message(string res)
        {
            // Any status that is not listed, including an unknown or empty one, gives the
            // failed-send text.
            switch (res)
            {
                case "Sent":
                    return "إرسال ناجح";
                case "Pending":
                    return "إرسال معلق";
                case "NotProcessed":
                    return "لم يتم الارسال";
                case "InvalidMessage":
                    return "خطأ في محتوى الرسالة";
                case "InvalidMobile":
                    return "خطأ في الأرقام";
                case "Failed ":
                    return "خطأ في الارسال";
                default:
                    return "خطأ في الارسال";
            }
        }

        public static Process PriorProcess()
        {
            // Looks for another running process with the same name and the same executable file,
            // which means another copy of this program is running; returns null when there is
            // none.
            Process curr = Process.GetCurrentProcess();
            Process[] procs = Process.GetProcessesByName(curr.ProcessName);
            foreach (Process p in procs)
            {
                if ((p.Id != curr.Id) && p.MainModule.FileName == curr.MainModule.FileName)
                    return p;
            }
            return null;
        }

        public static string Get_Ar_Weekday(string dow)
        {
            // The match ignores case, so "MONDAY" and "Monday" both map; an unknown name is
            // returned as passed.
            switch (dow.ToLower())
            {
                case "saturday":
                    return "السبت";
                case "sunday":
                    return "الأحد";
                case "monday":
                    return "الإثنين";
                case "tuesday":
                    return "الثلاثاء";
                case "wednesday":
                    return "الأربعاء";
                case "thursday":
                    return "الخميس";
                case "friday":
                    return "الجمعة";
                default:
                    return dow.ToString();
            }
        }


        public static string CreateErrorTXTFile()
        {
            string txtpath = Application.StartupPath + "\\" + cls_Glb_Varibales.ErrorFile;
            // The created file is closed at once so its handle is not held open while later writes
            // append to it.
            if (!File.Exists(txtpath))
                File.Create(txtpath).Close();
            return txtpath;
        }

        public static void AddToErrorTXTFile(string err, string methodname)
        {

            // Opens in append mode, so each call adds a timestamp, the method name and the error
            // text to the end of the file.
            StreamWriter myTxtWrt = new StreamWriter(cls_Glb_Varibales.ErrorFile_Path, true);
            myTxtWrt.WriteLine(DateTime.Now.ToString() + "\t" + methodname + "\n" + err);
            myTxtWrt.Close();

        }

        public static void TextBox_Remove_Dublicated(TextBox txt)
        {
            try
            {
                // Only exact duplicate lines are removed; the comparison is case-sensitive, and
                // lines that differ only in spaces are both kept.
                txt.Text = string.Join(Environment.NewLine, txt.Lines.Distinct());
            }
            catch (Exception)
            {
            }
        }
        public static void Run_UpdateAPP()
        {
            string path = Application.StartupPath + "\\" + Cls_Update.SolteNix_APP;
            Process p = new Process();
            p.StartInfo.FileName = path;
            try
            {
                // If the update executable is missing or fails to start, the error is ignored and
                // nothing happens.
                p.Start();
            }
            catch (Exception)
            {
            }
        }

        public static string RandomText(int length)
        {

            var random = new Random();
            // Picks length characters from 26 capital letters and 10 digits; a length of 0 gives
            // an empty string and a negative length throws.
            return new string(Enumerable.Repeat("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789", length)
              .Select(s => s[random.Next(s.Length)]).ToArray());
        }

        public static string RandomAlphaNumeric(int length)
        {
            const string valid = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var chars = new char[length];
            var rd = new Random();

            for (var i = 0; i < length; i++)
            {
                // Each position is an independent pick from the 36 characters.
                chars[i] = valid[rd.Next(valid.Length)];
            }

            return new string(chars);
        }

        public static string RandomAlpha(int length)
        {
            const string valid = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            var chars = new char[length];
            var rd = new Random();

            for (var i = 0; i < length; i++)
            {
                // Letters only, so each position is one of 26 capitals.
                chars[i] = valid[rd.Next(valid.Length)];
            }

            return new string(chars);
        }

        public static string Nullable_String_Value(Object item)//Converts nullable values to empty strings
        {
            try
            {
                // Null and the empty-string literal give an empty string; DBNull also gives an
                // empty string through Convert.ToString.
                if (item == null || item == (object)string.Empty)
                    return string.Empty;

                return Convert.ToString(item);
            }
            catch
            {
                return string.Empty;
            }
        }

        public static string Get_Country_NO_Format(string no , string Ccode)
        {
            string clnr = no;
            // Removes spaces, non-breaking spaces, bidi direction marks, punctuation and carriage
            // returns that copied or imported numbers often carry, leaving digits for the checks
            // below.
            clnr = clnr.Replace(" ", "");
            clnr = clnr.Replace("\u00A0", "");
            clnr = clnr.Replace("\u202C", "");
            clnr = clnr.Replace("\u202D", "");
            clnr = clnr.Replace("\u202A", "");

            clnr = clnr.Replace("'", "");
            clnr = clnr.Replace("+", "");
            clnr = clnr.Replace("/", "");
            clnr = clnr.Replace("-", "");
            clnr = clnr.Replace(":", "");
            clnr = clnr.Replace("(", "");
            clnr = clnr.Replace(")", "");
            clnr = clnr.Replace("_", "");
            clnr = clnr.Replace("&", "");
            clnr = clnr.Replace("^", "");
            clnr = clnr.Replace("%", "");
            clnr = clnr.Replace("*", "");
            clnr = clnr.Replace("%", "");
            clnr = clnr.Replace("$", "");
            clnr = clnr.Replace("#", "");
            clnr = clnr.Replace("@", "");
            clnr = clnr.Replace("!", "");
            clnr = clnr.Replace("~", "");
            clnr = clnr.Replace("\r", "");
            clnr = clnr.Replace("\u2069", "");
            try
            {
                // Cleaned text that does not parse as a number gives an empty string, which
                // callers can use to skip the entry.
                if (!IsNumeric(clnr))
                    return "";
                // Example with Ccode "966": "+966 51 234 5678" cleans to "966512345678", which has
                // 12 digits and starts with the code, so it is returned as is.
                if (clnr.StartsWith(Ccode) && clnr.Length == 12)
                    return clnr;

                // An international "00" prefix is dropped, so "00966512345678" becomes
                // "966512345678" and is returned by the 12-digit check below.
                if (clnr.StartsWith("00"))
                    clnr = clnr.Substring(2);

                // A leading trunk 0 is dropped only when code plus number would exceed 12 digits.
                // For example, "0512345678" with "966" gives 3+10=13, so it becomes "512345678".
                if (Ccode.Length + clnr.Length > 12)
                    if (clnr.StartsWith("0"))
                        clnr = clnr.Substring(1);

                // The result is chosen in this order: 12 digits are kept; 11 digits starting with
                // "1" or "96" are kept; a number that would exceed 12 digits with the code is
                // rejected; a shorter number is rejected unless it starts with "1"; a number that
                // makes exactly 12 with the code gets the code in front. Example: "512345678" with
                // "966" gives 3+9=12, so the result is "966512345678".
                if (clnr.Length == 12)
                    return clnr;
                else if (clnr.Length == 11 && clnr.StartsWith("1"))
                    return clnr;
                else if (clnr.Length == 11 && clnr.StartsWith("96"))
                    return clnr;
                else if (Ccode.Length + clnr.Length > 12)
                    return "";
                else if (Ccode.Length + clnr.Length < 12 && !clnr.StartsWith("1"))
                    return "";
                else if (Ccode.Length + clnr.Length == 12)
                    return Ccode + clnr;
                else if (clnr.Length > 12)
                    return "";
            }
            catch
            {
                // Reached when Ccode is null, so the raw input is returned.
                return no;
            }
            // Reached only by a number starting with "1" that is shorter than 12 digits with the
            // code, which is returned with the code in front.
            return Ccode + clnr;
        }
        public static bool IsNumeric(System.Object Expression)
        {
            bool isNum;
            double retNum;
            // NumberStyles.Any also accepts signs, a decimal point, thousands separators, an
            // exponent and surrounding white space, so this tests whether the text parses as a
            // double, not that every character is a digit.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }


        public static string Message_Html_To_Normal(string msg)
        {
            // Both HTML breaks and bold tags become line breaks, and then the literal
            // two-character sequences \n and \r become real control characters.
            msg = msg.Replace("<br />", "\n");
            msg = msg.Replace("<br/>", "\n");
            msg = msg.Replace("<br>", "\n");
            msg = msg.Replace("</br>", "\n");

            msg = msg.Replace("<b>", "\n");
            msg = msg.Replace("</b>", "\n");

            msg = msg.Replace("\\n", "\n");
            msg = msg.Replace("\\r", "\r");
            return msg;
        }

        //do not call this function to message messages, it should be call for caption messages
        public static string Message_To_Caption(string msg)
        {
            // CRLF is replaced before a lone CR, so a Windows line break becomes one \n escape
            // instead of a \n followed by a \r.
            msg = msg.Replace("\r\n", "\\n");
            msg = msg.Replace("\r", "\\r");
            msg = msg.Replace("\b", "\\b");
            msg = msg.Replace("\f", "\\f");
            msg = msg.Replace("\t", "\\t");
            // Double quotes become single quotes and the two emoji become spaces.
            msg = msg.Replace("\"", "'");
            msg = msg.Replace("🌷", " ");
            msg = msg.Replace("🌙", " ");
            return msg;
        }

        public static string Get_Message_Folder_path()
        {
            string path = Application.StartupPath + "\\Messages";
            if (Directory.Exists(path))
                return path;
            else
            {
                // The folder is created on first use, so callers always get a folder that exists.
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static string Get_Message_text(string filename)
        {
            string msg = "";
            string path = Get_Message_Folder_path() + "\\" + filename;
            // A missing file is created empty and an empty string is returned, so every later read
            // finds the file.
            if (File.Exists(path))
                msg = File.ReadAllText(path);
            else
                File.Create(path).Close();
            // Save_Messages ends the text with one line break, which is not part of the text.
            if (msg.EndsWith(Environment.NewLine))
                msg = msg.Substring(0, msg.Length - Environment.NewLine.Length);
            return msg;

        }


        public static string Read_Text_File(string filepath)
        {
            string msg = "";


            // Unlike Get_Message_text, a missing file is not created here; the result is just an
            // empty string.
            if (File.Exists(filepath))
                msg = File.ReadAllText(filepath);

            return msg;

        }
        public static void Save_Messages(string filename, string msg)
        {
            string path = Get_Message_Folder_path() + "\\" + filename;
            if (!File.Exists(path))
                File.Create(path).Close();
            // The writer overwrites the file, and WriteLine adds a trailing line break, which
            // Get_Message_text drops when the text is read.
            TextWriter tw = new StreamWriter(path);
            tw.WriteLine(msg);
            tw.Close();
        }


        public static void Close_Chrome()
        {
            Process p = new Process();
            // Runs a hidden command shell and sends the commands through redirected standard
            // input.
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;

            p.Start();

            // The driver is killed before the browser; /f forces both to close, and a process that
            // is not running only produces an error line in the output.
            p.StandardInput.WriteLine("taskkill /f /im chromedriver.exe");
            p.StandardInput.WriteLine("taskkill /f /im chrome.exe");


            // make sure we exit
            p.StandardInput.Flush();
            // Closing standard input ends the shell after its queued commands, which lets
            // WaitForExit return. The output is read before the wait, so a full pipe cannot
            // hold the shell.
            p.StandardInput.Close();
            Console.WriteLine(p.StandardOutput.ReadToEnd());
            p.WaitForExit();
        }

        public static void Close_Emoji2()
        {
            Process p = new Process();
            p.StartInfo.FileName = "cmd.exe";
            p.StartInfo.RedirectStandardInput = true;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.UseShellExecute = false;

            p.Start();

            // Forces every running Emoji-2.0.exe process to close, the program that Run_Emoji2
            // starts.
            p.StandardInput.WriteLine("taskkill /f /im Emoji-2.0.exe");

            // make sure we exit
            p.StandardInput.Flush();
            p.StandardInput.Close();
            p.WaitForExit();
            Console.WriteLine(p.StandardOutput.ReadToEnd());
        }

        public static bool Check_if_process_is_running(string tsk)
        {
            bool isRun = false;
            // The name is matched without the ".exe" extension; any count above zero means the
            // process is running.
            Process[] ps = Process.GetProcessesByName(tsk);
            if (ps.Length == 0)
                isRun = false;
            else
                isRun = true;
            return isRun;
        }

        public static void Run_Emoji2()
        {
            // Starts the executable named in cls_Glb_Varibales from the application folder; a
            // start failure is ignored.
            string path = Application.StartupPath + "\\" + cls_Glb_Varibales.EmojeExeFile;
            Process p = new Process();
            p.StartInfo.FileName = path;
            try
            {
                p.Start();
            }
            catch (Exception)
            {
            }
        }

        public static string Get_Channel_path()
        {
            string path = Application.StartupPath + "\\" + cls_Glb_Varibales.ChannelFolderName;
            // Creates the channel root folder if it is missing and returns its path.
            if (Directory.Exists(path))
                return path;
            else
            {
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static System.Collections.Generic.List<string> Get_Channel_List()
        {
            System.Collections.Generic.List<string> result = new System.Collections.Generic.List<string>();

            string path = Application.StartupPath + "\\" + cls_Glb_Varibales.ChannelFolderName;
            // GetDirectories throws if the channel folder does not exist, so Get_Channel_path
            // should have run first; only the names of direct subfolders are returned.
            DirectoryInfo di = new DirectoryInfo(path); //get directory

            foreach (DirectoryInfo drs in di.GetDirectories())
            {
                result.Add(drs.Name);
            }
            return result;

        }

        public static void Copy_Old_Channel(string sender)
        {

            // This call makes sure the Channel parent folder exists, which Directory.Move needs
            // before it can place the folder inside it.
            string ChanlePath = Get_Channel_path();//Path of \Channel folder
            string newpath = Application.StartupPath + "\\" + cls_Glb_Varibales.ChannelFolderName +"\\"+sender ;//New channel path will be \Channel\{sender}
            string oldpath = Application.StartupPath + "\\"+sender ;//Path of {sender} folder into same folder of software

            // A sender folder next to the executable is moved under Channel only when no folder of
            // that name is already there, so an existing channel is never overwritten.
            if (Directory.Exists(oldpath))
                if(!Directory.Exists (newpath))
                    Directory.Move (oldpath,newpath);
        }


        public static bool Is_Access_DB_Engine_Installed()
        {
            OleDbEnumerator oLEs = new OleDbEnumerator();
            // Lists the OLE DB providers registered on this machine and looks for the exact name
            // "Microsoft.ACE.OLEDB.12.0".
            return oLEs.GetElements().AsEnumerable().Any(x => x.Field<string>("SOURCES_NAME") == "Microsoft.ACE.OLEDB.12.0");
        }

        public static bool Is_AccessDatabaseEngine_File_Exist()
        {
            if (File.Exists(cls_Glb_Varibales.AccessDatabaseEngine_File_Path))
                return true;
            else
                return false;
        }
        public static void Run_AccessDatabaseEngine()
        {
            // Does nothing when the installer file is missing; a start failure is ignored.
            if (!File.Exists(cls_Glb_Varibales.AccessDatabaseEngine_File_Path))
                return;

            Process p = new Process();
            p.StartInfo.FileName = cls_Glb_Varibales.AccessDatabaseEngine_File_Path;
            try
            {
                p.Start();
            }
            catch (Exception)
            {
            }
        }
        public static void Start_AccessDatabaseEngine()
        {
            // When the provider is missing, it shows install instructions, opens the download link
            // with the default handler and exits the application.
            if (!Is_Access_DB_Engine_Installed())
            {
                MessageBox.Show("بعد تحميل الملف قم بفك الضغط وتشغيل الملف ثم إعادة تشغيل البرنامج\n When file is downloaded install it and run GO Whats again");
                Process.Start(cls_Glb_Varibales.AccessDatabaseEngine_Download_Link);
                Application.Exit();
            }
        }

        public static bool Is_EvroTo_UpToDate()
        {
            bool result = false;
            try
            {
                // The key is registered with Cls_Update before the version lookup.
                string _licensekey = "YOUR_LICENSE_KEY";
                Cls_Update.AddLicense(_licensekey);

                // Counts as up to date only when the remote version string equals ProductVersion
                // exactly; a network error or any other failure returns false.
                if (Cls_Update.Get_Version(Cls_Update.evrotoExpressVersionURL) == Application.ProductVersion)
                    result = true;
                else
                    result = false;
            }
            catch (Exception)
            {
            }
            return result;
        }

        public static bool IsExist_PatchFile()
        {
            string patch_file = Application.StartupPath + "\\patch.bat";
            if (File.Exists(patch_file))
                return true;
            else
                return false;
        }

        public static DateTime Get_Online_GMT_Date()
        {
            string _webaddress = "http://updates.example/files/versions/evroto_datenow.php";
            string txt = "";
            Uri myUri = new Uri(_webaddress);
            // Sets TLS 1.2 for the whole process before the request. Network errors are not caught
            // here and reach the caller.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using (WebClient client = new WebClient())
            {
                Stream data = client.OpenRead(myUri);
                using (StreamReader reader = new StreamReader(data))
                {
                    txt = reader.ReadToEnd();
                }
            }
            // The whole response body is treated as the date text.
            DateTime result = (DateTime)Cls_Nullable.Date_Value(txt);
            return result;
        }
        public static bool Is_EvroTo_Demo_Active()
        {
            bool result = false;
            try
            {
                // Trial mode needs patch.bat in the application folder with non-blank content.
                if (!IsExist_PatchFile())
                    return false;
                string patch_file = Application.StartupPath + "\\patch.bat";
                string EncryptPatchText = Read_Text_File(patch_file);
                if (EncryptPatchText.Trim() == "")
                    return result;

                // The decrypted text must pass both the PC check and the date check; any
                // exception, such as a decryption failure, returns false.
                string Decrypt = Cls_Giga_Crypt.Decrypt(EncryptPatchText);

                if (Cls_Regestration.Is_Valid_PC(Decrypt))
                {
                    if (Cls_Regestration.Is_Valid_Date(Decrypt))
                        result = true;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        public static void Fill_Buttons_Variables()
        {
            // Each flag is true only when its file holds "1" after trimming; on first run
            // Get_Message_text creates all nine files empty, so every button starts off.
            cls_Glb_Varibales.ChkCallButton = Get_Message_text("chkcalltext.txt").Trim() == "1";
            cls_Glb_Varibales.CallDisplayText = Get_Message_text("calltext.txt").Trim();
            cls_Glb_Varibales.CallNumber = Get_Message_text("callnumber.txt").Trim();

            cls_Glb_Varibales.ChkURLButton = Get_Message_text("chkurltext.txt").Trim() == "1";
            cls_Glb_Varibales.URLDisplayText = Get_Message_text("urltext.txt").Trim();
            cls_Glb_Varibales.UrlLink = Get_Message_text("urllink.txt").Trim();

            cls_Glb_Varibales.ChkYesNoButton = Get_Message_text("chkyestext.txt").Trim() == "1";
            cls_Glb_Varibales.YesDisplayText = Get_Message_text("yes.txt").Trim();
            cls_Glb_Varibales.NoDisplayNumber = Get_Message_text("no.txt").Trim();


        }

        public static void Remove_Folder_path(string foldername)
        {
            try
            {
                string path = Application.StartupPath + "\\" + foldername;
                // Deletes the folder and everything in it; a missing folder or a failed delete is
                // ignored.
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
            }
            catch (Exception)
            {
            }
        }

        public static bool CheckURLValid(string URL)
        {
            bool valid = false;
            // The http or https scheme is optional, but the host needs at least one dot followed
            // by more characters, so "example.com/a" matches and "localhost" does not.
            String Pattern = @"^(?:http(s)?:\/\/)?[\w.-]+(?:\.[\w\.-]+)+[\w\-\._~:/?#[\]@!\$&'\(\)\*\+,;=.]+$";
            Regex regex = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            valid = regex.IsMatch(URL);
            return valid;
        }

        public static string Chrome_Version()
        {
            string v = "";
            try
            {
                string programName = "chrome.exe";
                string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + programName;
                // Reads the default value of the App Paths key for chrome.exe; if the key or the
                // file is missing, or reading fails, the version is an empty string.
                string path = (string)Microsoft.Win32.Registry.GetValue(key, "", null);
                if (!string.IsNullOrEmpty(path))
                {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
                    v = info.FileVersion;
                }
            }
            catch (Exception)
            {
                v = "";
            }


            return v;

        }

        public static void Check_Chrome_Version()
        {
            try
            {
                string chromever = Chrome_Version();
                // Only a browser whose version starts with "109" makes any change.
                if (chromever.StartsWith("109"))
                {
                    // The browser and driver are closed first so that the driver file is not
                    // locked when it is replaced.
                    Close_Chrome();
                    string chrome109Path = Application.StartupPath + "\\chromedriver\\chromedriver 109.exe";
                    string chromedriverpath = Application.StartupPath + "\\chromedriver\\chromedriver.exe";
                    if (File.Exists(chrome109Path))
                    {

                        if (File.Exists(chromedriverpath))
                            File.Delete (chromedriverpath);
                        // The "chromedriver 109.exe" file replaces chromedriver.exe and is gone
                        // afterwards, so the swap happens once for each copy of that file.
                        File.Move(chrome109Path, chromedriverpath);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static string Get_Number_Without_At(string num)
        {
            string nolastpart = "";
            try
            {
                nolastpart = num;
                if (num.Contains("@"))
                {
                    int idx = num.IndexOf("@");
                    nolastpart = num.Substring(0, idx);
                }
                if (nolastpart.Contains("-"))
                {
                    int idx = nolastpart.IndexOf("-");
                    nolastpart = nolastpart.Substring(0, idx);
                }

            }
            catch (Exception)
            {

            }
            return nolastpart;
        }

        public static void Create_Profile_Folder()
        {
            string path = "";
            try
            {
                path = cls_Glb_Varibales.ProfileFolderPath;
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                // The profile file is created and given its default text only when it is missing,
                // so an existing profile is never overwritten.
                if (!File.Exists(cls_Glb_Varibales.ProfileFilePath))
                {
                    File.Create(cls_Glb_Varibales.ProfileFilePath).Close();
                    File.AppendAllText(cls_Glb_Varibales.ProfileFilePath, "Go Whats \nwww.sender.example");
                }
            }
            catch (Exception)
            {

            }

        }
    }
}
