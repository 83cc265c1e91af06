using System;
using System.Windows.Forms;

namespace EvroTo
{
    public class frmImport : Form
    {
        public TextBox txtCountryCode = new TextBox();
        public TextBox txtList = new TextBox();
        public bool QuickImport;
        public void btnImport_Click(object sender, EventArgs e) { }
    }
}
