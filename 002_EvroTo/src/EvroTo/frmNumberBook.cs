using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frmNumberBook : Form
    {
        public TextBox txtCountryCode = new TextBox();
        public string cCode;
    }
}
