using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class Frm_Report : Form
    {
    }
}
