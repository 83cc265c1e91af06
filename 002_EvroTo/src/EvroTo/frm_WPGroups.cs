using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frm_WPGroups : Form
    {
        public bool Is_Imported;
    }
}
