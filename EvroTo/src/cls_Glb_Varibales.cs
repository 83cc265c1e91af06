/*
 * Values the whole program shares: the edition flag and its daily limit, folder and file names,
 * the account read at start, the current sender channel and its messenger, connection flags, and
 * the message buttons that cls_Tools.Fill_Buttons_Variables reads from the Messages folder.
 */
using WhatsAppLib;

public static class cls_Glb_Varibales
{
    /// <summary>
    /// The edition flag: false is the full edition, which asks the licence server before sending;
    /// true is the demo edition with its daily limit and trial file.
    /// </summary>
    public static bool EvroTo_Demo = false;
    public static int EvroTo_Demo_Daily_Limit = 500;
    public static string EvroTo_Demo_Message = "";

    public static string ChannelFolderName = "Channel";
    public static string EmojeExeFile = "Emoji-2.0.exe";
    public static string ErrorFile = "ErrorLog.txt";
    /// <summary>
    /// Full path of the error file, set at start from cls_Tools.CreateErrorTXTFile.
    /// </summary>
    public static string ErrorFile_Path = "";
    public static string Default_Language = "";
    public static string AccessDatabaseEngine_File_Path = "";
    public static string AccessDatabaseEngine_Download_Link = "";
    public static string ProfileFolderPath = "";
    public static string ProfileFilePath = "";

    public static int UserID;
    public static string UserName = "";
    public static string UserPassword = "";
    public static string PC_Code = "";

    public static string Sender_Mobile = "";
    public static Messenger messenger;
    public static bool Is_Internet_Connected;
    public static bool Is_EvroTo_Connected;

    public static bool ChkCallButton;
    public static string CallDisplayText = "";
    public static string CallNumber = "";
    public static bool ChkURLButton;
    public static string URLDisplayText = "";
    public static string UrlLink = "";
    public static bool ChkYesNoButton;
    public static string YesDisplayText = "";
    public static string NoDisplayNumber = "";
}
