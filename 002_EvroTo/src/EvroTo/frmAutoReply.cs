using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frmAutoReply : Form
    {
    }
}
