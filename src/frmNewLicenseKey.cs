/*
 * Dialog that asks for a license key and writes it into a text box handed in by the caller when OK
 * is pressed.
 */
using System;
using System.Windows.Forms;

namespace MimeBex.JtlXmlImporter
{
    public partial class frmNewLicenseKey : Form
    {
        private System.Windows.Forms.Label lblLizenz;
        private System.Windows.Forms.TextBox txtLizenz;
        private System.Windows.Forms.Button cmdOK;
        private TextBox txtZiel;

        public frmNewLicenseKey(TextBox txtZiel)
        {
            InitializeComponent();
            this.txtZiel = txtZiel;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Copies the typed text unchanged, even when empty, into the caller's box.
            txtZiel.Text = txtLizenz.Text;
            this.Close();
        }
    }
}
