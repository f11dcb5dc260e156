/*
 * Edits and saves the importer's settings file, kept in the application's startup folder: SQL
 * Server login data, the XML folder, a polling interval in minutes and a license key. When the
 * form is shown, an existing settings file is loaded into the fields. The stored password is
 * decrypted, and a stored license is decrypted, displayed and checked against this machine's name.
 * Save stays disabled until a test connection succeeds or the license key dialog is closed. Saving
 * encrypts the password and creates a 30-day demo license when the license field is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using SELRITO.MimeBex.AES;
using System.IO;

namespace MimeBex.JtlXmlImporter
{
    public partial class frmConfig : Form
    {
        /// <summary>
        /// These controls are created, placed and wired to their handlers in InitializeComponent;
        /// cmdSave starts out disabled there.
        /// </summary>
        private System.Windows.Forms.Label lblServername;
        private System.Windows.Forms.TextBox txtServername;
        private System.Windows.Forms.Label lblAnmeldename;
        private System.Windows.Forms.TextBox txtAnmeldename;
        private System.Windows.Forms.TextBox txtKennwort;
        private System.Windows.Forms.Label lblKennwort;
        private System.Windows.Forms.Button cmdConnect;
        private System.Windows.Forms.TextBox txtDatenbank;
        private System.Windows.Forms.Label lblDatenbank;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.TextBox txtLizenz;
        private System.Windows.Forms.Label lblLizenz;
        private System.Windows.Forms.Label lblLizenzinfo;
        private System.Windows.Forms.Label lblPfad;
        private System.Windows.Forms.TextBox txtPfad;
        private System.Windows.Forms.Button cmdOpenPath;
        private System.Windows.Forms.FolderBrowserDialog dlgFolderBrowser;
        private System.Windows.Forms.TextBox txtIntervall;
        private System.Windows.Forms.Label lblIntervall;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Button cmdNewKey;

        public frmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a connection string from the four fields and opens and closes a connection only
        /// to test it. Success enables Save; any exception is shown and disables Save again, so a
        /// later failed test undoes an earlier success.
        /// </summary>
        private void cmdConnect_Click(object sender, EventArgs e)
        {
            try
            {
                SqlConnectionStringBuilder connBuilder = new SqlConnectionStringBuilder();
                connBuilder.DataSource = txtServername.Text;
                connBuilder.InitialCatalog = txtDatenbank.Text;
                connBuilder.UserID = txtAnmeldename.Text;
                connBuilder.Password = txtKennwort.Text;
                using (SqlConnection mySQLConnection = new SqlConnection(connBuilder.ConnectionString))
                {
                    mySQLConnection.Open();
                    mySQLConnection.Close();
                }
                cmdSave.Enabled = true;
            }
            catch (Exception exept)
            {
                MessageBox.Show(exept.Message);
                cmdSave.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the fields into an xmlConfig, writes it next to the executable and closes the
        /// form. A non-integer interval returns before anything is written, leaving the form open.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {
            xmlConfig conf = new xmlConfig();
            conf.sqlDataSource = txtServername.Text;
            conf.sqlInitialCatalog = txtDatenbank.Text;
            conf.sqlUserID = txtAnmeldename.Text;
            // These arguments must stay identical to the Decrypt call in frmConfig_Shown, which
            // reads this value back into txtKennwort.
            conf.sqlPassword = AES.Encrypt(txtKennwort.Text, "<CONFIG_PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 128);
            conf.xmlPath = txtPfad.Text;
            int intervall;
            if (!int.TryParse(txtIntervall.Text, out intervall))
            {
                MessageBox.Show("Bitte ein gültiges Intervall in Minuten eingeben!");
                return;
            }
            conf.Intervall = intervall;
            // An empty field gets a demo key whose plain text is "Demo", the date 30 days from now
            // in the current culture's short format, and the machine name, joined by colons. It is
            // encrypted with the same arguments that frmConfig_Shown and cmdNewKey_Click use to
            // decrypt it. A non-empty field is stored exactly as typed.
            if (txtLizenz.Text == String.Empty)
            {
                conf.License = AES.Encrypt("Demo:" + DateTime.Now.AddDays(30).ToShortDateString() + ":" + Environment.MachineName, "<LICENSE_PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 128);
            }
            else
            {
                conf.License = txtLizenz.Text;
            }
            // This path must match the one frmConfig_Shown checks and loads.
            conf.save(conf, Application.StartupPath+"\\MimeBexJTLImporter.config");
            this.Close();
        }

        /// <summary>
        /// Runs after the designer defaults are set; if no settings file exists, those defaults
        /// stay in the fields.
        /// </summary>
        private void frmConfig_Shown(object sender, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + "\\MimeBexJTLImporter.config"))
            {
                xmlConfig conf = new xmlConfig();
                conf = conf.load(Application.StartupPath + "\\MimeBexJTLImporter.config");
                txtServername.Text = conf.sqlDataSource;
                txtDatenbank.Text = conf.sqlInitialCatalog;
                txtAnmeldename.Text = conf.sqlUserID;
                txtKennwort.Text = AES.Decrypt(conf.sqlPassword, "<CONFIG_PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 128);
                txtPfad.Text = conf.xmlPath;
                txtIntervall.Text = conf.Intervall.ToString();
                txtLizenz.Text = conf.License;
                // The decrypted license is split at colons. Parts 0 and 1 are shown, for example
                // "Demo" and its date, and part 2 is compared with the machine name ignoring case.
                // The field is then locked, so the key can only be replaced through cmdNewKey.
                if (txtLizenz.Text != string.Empty)
                {
                    string decrLic = AES.Decrypt(txtLizenz.Text, "<LICENSE_PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 128);
                    lblLizenzinfo.Text = decrLic.Split(':')[0] + ":" + decrLic.Split(':')[1];
                    if (decrLic.Split(':')[2].ToUpper() != Environment.MachineName.ToUpper())
                    {
                        lblLizenzinfo.Text = "Ungültige Lizenz!";
                    }

                    txtLizenz.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Preselects the current folder only if it exists; cancelling the dialog leaves the text
        /// unchanged.
        /// </summary>
        private void cmdOpenPath_Click(object sender, EventArgs e)
        {
            if (txtPfad.Text != String.Empty)
            {
                if (Directory.Exists(txtPfad.Text))
                {
                    dlgFolderBrowser.SelectedPath = txtPfad.Text;
                }
            }
            if (dlgFolderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtPfad.Text = dlgFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// frmNewLicenseKey receives the txtLizenz box itself and may write a key into it. The same
        /// decrypt and host check as on load then runs, and it also shows a message if the host
        /// does not match. Save is enabled in every case, even without a successful connection
        /// test.
        /// </summary>
        private void cmdNewKey_Click(object sender, EventArgs e)
        {
            using (frmNewLicenseKey frmNewLic = new frmNewLicenseKey(txtLizenz))
            {
                frmNewLic.ShowDialog();
            }
            if (txtLizenz.Text != string.Empty)
            {
                string decrLic = AES.Decrypt(txtLizenz.Text, "<LICENSE_PASSPHRASE>", "<SALT>", "SHA1", 2, "<INIT_VECTOR>", 128);
                lblLizenzinfo.Text = decrLic.Split(':')[0] + ":" + decrLic.Split(':')[1];
                if (decrLic.Split(':')[2].ToUpper() != Environment.MachineName.ToUpper())
                {
                    MessageBox.Show("Diese Lizenz ist nicht für diesen Host!");
                    lblLizenzinfo.Text = "Ungültige Lizenz!";
                }

                txtLizenz.Enabled = false;
            }
            cmdSave.Enabled = true;
        }

        private void txtLizenz_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
