using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class FrmGroupsList : Form
    {
    }
}
