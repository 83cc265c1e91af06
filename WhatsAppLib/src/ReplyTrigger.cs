/*
 * Holds an auto-reply mode and keyword and writes them as a small JSON object.
 */
namespace WhatsAppLib {
    public class ReplyTrigger {

        AutoReplyMode Mode;
        string Keyword;

        public ReplyTrigger(AutoReplyMode mode, string keyword) {
            this.Mode = mode;
            this.Keyword = keyword;
        }

        public string serialize() {
            // Mode appears as its enum name; keyword is written as a JSON string, escaped.
            return $"{{\"mode\": \"{Mode}\", \"keyword\": {Newtonsoft.Json.JsonConvert.ToString(Keyword)}}}";
        }
    }
}
