/*
 * What the program hangs on each Message's MetaData, so that a result coming back from the
 * messenger finds its queue row (Processing_ID), its grid row (Row_Index) and the contact's name.
 */
namespace EvroTo
{
    public class MessageEvroToExtraInfo
    {
        public int Processing_ID { get; set; }
        public int Row_Index { get; set; }
        public string mobile_name { get; set; }

        public MessageEvroToExtraInfo(int processingId, int rowIndex, string mobileName)
        {
            Processing_ID = processingId;
            Row_Index = rowIndex;
            mobile_name = mobileName;
        }
    }
}
