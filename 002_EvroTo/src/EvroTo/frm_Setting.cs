using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frm_Setting : Form
    {
    }
}
