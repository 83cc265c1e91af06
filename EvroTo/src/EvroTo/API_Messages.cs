/*
 * Holds one outgoing message payload: sender name, id, phone and PC code, the message text and its
 * id, the target phone numbers and image paths.
 */
namespace EvroTo
{
    internal class API_Messages
    {
        public string from_userName { get; set; }

        public string from_userId { get; set; }

        public string from_phone { get; set; }

        public string from_pc { get; set; }

        public string message { get; set; }

        public string message_id { get; set; }

        public string[] image { get; set; }

        public string[] phone { get; set; }

        public API_Messages()
        {
        }

        /// <summary>
        /// Sender fields come from cls_Glb_Varibales, with UserID turned into text and from_phone
        /// fixed to "00". The text, id, phone and image arrays come from the caller, and the array
        /// references are stored as passed.
        /// </summary>
        public API_Messages(string msg_id, string msg, string[] phon, string[] attachment = null)
        {
            from_userName = cls_Glb_Varibales.UserName;
            from_userId = cls_Glb_Varibales.UserID.ToString();
            from_phone = "00";
            from_pc = cls_Glb_Varibales.PC_Code;
            message = msg;
            message_id = msg_id;
            phone = phon;
            image = attachment;
        }
    }

}
