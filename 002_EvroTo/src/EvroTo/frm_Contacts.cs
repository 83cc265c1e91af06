using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frm_Contacts : Form
    {
        public bool Is_Imported;
    }
}
