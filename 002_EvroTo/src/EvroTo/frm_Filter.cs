using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frm_Filter : Form
    {
        public TextBox txtCountryCode = new TextBox();
        public bool Is_Imported;
    }
}
