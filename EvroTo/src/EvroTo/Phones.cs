/*
 * Wraps one phone number string as an object.
 */
namespace EvroTo
{
    public class Phones
    {
        public string Phone_number { get; set; }

        public Phones(string phone_number)
        {
            Phone_number = phone_number;
        }
    }
}
