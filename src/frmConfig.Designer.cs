namespace MimeBex.JtlXmlImporter
{
    partial class frmConfig
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfig));
            this.lblServername = new System.Windows.Forms.Label();
            this.txtServername = new System.Windows.Forms.TextBox();
            this.lblAnmeldename = new System.Windows.Forms.Label();
            this.txtAnmeldename = new System.Windows.Forms.TextBox();
            this.txtKennwort = new System.Windows.Forms.TextBox();
            this.lblKennwort = new System.Windows.Forms.Label();
            this.cmdConnect = new System.Windows.Forms.Button();
            this.txtDatenbank = new System.Windows.Forms.TextBox();
            this.lblDatenbank = new System.Windows.Forms.Label();
            this.cmdSave = new System.Windows.Forms.Button();
            this.txtLizenz = new System.Windows.Forms.TextBox();
            this.lblLizenz = new System.Windows.Forms.Label();
            this.lblLizenzinfo = new System.Windows.Forms.Label();
            this.lblPfad = new System.Windows.Forms.Label();
            this.txtPfad = new System.Windows.Forms.TextBox();
            this.cmdOpenPath = new System.Windows.Forms.Button();
            this.dlgFolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.txtIntervall = new System.Windows.Forms.TextBox();
            this.lblIntervall = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.cmdNewKey = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblServername
            // 
            this.lblServername.AutoSize = true;
            this.lblServername.Location = new System.Drawing.Point(12, 9);
            this.lblServername.Name = "lblServername";
            this.lblServername.Size = new System.Drawing.Size(64, 13);
            this.lblServername.TabIndex = 0;
            this.lblServername.Text = "Servername";
            // 
            // txtServername
            // 
            this.txtServername.Location = new System.Drawing.Point(110, 6);
            this.txtServername.Name = "txtServername";
            this.txtServername.Size = new System.Drawing.Size(250, 20);
            this.txtServername.TabIndex = 1;
            this.txtServername.Text = "localhost\\JTLWAWI";
            // 
            // lblAnmeldename
            // 
            this.lblAnmeldename.AutoSize = true;
            this.lblAnmeldename.Location = new System.Drawing.Point(12, 35);
            this.lblAnmeldename.Name = "lblAnmeldename";
            this.lblAnmeldename.Size = new System.Drawing.Size(74, 13);
            this.lblAnmeldename.TabIndex = 2;
            this.lblAnmeldename.Text = "Anmeldename";
            // 
            // txtAnmeldename
            // 
            this.txtAnmeldename.Location = new System.Drawing.Point(110, 32);
            this.txtAnmeldename.Name = "txtAnmeldename";
            this.txtAnmeldename.Size = new System.Drawing.Size(250, 20);
            this.txtAnmeldename.TabIndex = 3;
            this.txtAnmeldename.Text = "sa";
            // 
            // txtKennwort
            // 
            this.txtKennwort.Location = new System.Drawing.Point(110, 58);
            this.txtKennwort.Name = "txtKennwort";
            this.txtKennwort.Size = new System.Drawing.Size(250, 20);
            this.txtKennwort.TabIndex = 5;
            this.txtKennwort.Text = "<DB_PASSWORD>";
            this.txtKennwort.UseSystemPasswordChar = true;
            // 
            // lblKennwort
            // 
            this.lblKennwort.AutoSize = true;
            this.lblKennwort.Location = new System.Drawing.Point(12, 61);
            this.lblKennwort.Name = "lblKennwort";
            this.lblKennwort.Size = new System.Drawing.Size(52, 13);
            this.lblKennwort.TabIndex = 4;
            this.lblKennwort.Text = "Kennwort";
            // 
            // cmdConnect
            // 
            this.cmdConnect.Location = new System.Drawing.Point(110, 110);
            this.cmdConnect.Name = "cmdConnect";
            this.cmdConnect.Size = new System.Drawing.Size(250, 23);
            this.cmdConnect.TabIndex = 8;
            this.cmdConnect.Text = "&Verbinden";
            this.cmdConnect.UseVisualStyleBackColor = true;
            this.cmdConnect.Click += new System.EventHandler(this.cmdConnect_Click);
            // 
            // txtDatenbank
            // 
            this.txtDatenbank.Location = new System.Drawing.Point(110, 84);
            this.txtDatenbank.Name = "txtDatenbank";
            this.txtDatenbank.Size = new System.Drawing.Size(250, 20);
            this.txtDatenbank.TabIndex = 7;
            this.txtDatenbank.Text = "eazybusiness";
            // 
            // lblDatenbank
            // 
            this.lblDatenbank.AutoSize = true;
            this.lblDatenbank.Location = new System.Drawing.Point(12, 87);
            this.lblDatenbank.Name = "lblDatenbank";
            this.lblDatenbank.Size = new System.Drawing.Size(60, 13);
            this.lblDatenbank.TabIndex = 6;
            this.lblDatenbank.Text = "Datenbank";
            // 
            // cmdSave
            // 
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(110, 245);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(250, 23);
            this.cmdSave.TabIndex = 18;
            this.cmdSave.Text = "&Speichern";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // txtLizenz
            // 
            this.txtLizenz.Location = new System.Drawing.Point(110, 206);
            this.txtLizenz.Name = "txtLizenz";
            this.txtLizenz.Size = new System.Drawing.Size(212, 20);
            this.txtLizenz.TabIndex = 16;
            this.txtLizenz.TextChanged += new System.EventHandler(this.txtLizenz_TextChanged);
            // 
            // lblLizenz
            // 
            this.lblLizenz.AutoSize = true;
            this.lblLizenz.Location = new System.Drawing.Point(12, 209);
            this.lblLizenz.Name = "lblLizenz";
            this.lblLizenz.Size = new System.Drawing.Size(37, 13);
            this.lblLizenz.TabIndex = 15;
            this.lblLizenz.Text = "Lizenz";
            // 
            // lblLizenzinfo
            // 
            this.lblLizenzinfo.AutoSize = true;
            this.lblLizenzinfo.Location = new System.Drawing.Point(107, 229);
            this.lblLizenzinfo.Name = "lblLizenzinfo";
            this.lblLizenzinfo.Size = new System.Drawing.Size(16, 13);
            this.lblLizenzinfo.TabIndex = 17;
            this.lblLizenzinfo.Text = "   ";
            // 
            // lblPfad
            // 
            this.lblPfad.AutoSize = true;
            this.lblPfad.Location = new System.Drawing.Point(12, 157);
            this.lblPfad.Name = "lblPfad";
            this.lblPfad.Size = new System.Drawing.Size(54, 13);
            this.lblPfad.TabIndex = 9;
            this.lblPfad.Text = "XML Pfad";
            // 
            // txtPfad
            // 
            this.txtPfad.Location = new System.Drawing.Point(110, 154);
            this.txtPfad.Name = "txtPfad";
            this.txtPfad.Size = new System.Drawing.Size(212, 20);
            this.txtPfad.TabIndex = 10;
            // 
            // cmdOpenPath
            // 
            this.cmdOpenPath.Location = new System.Drawing.Point(328, 151);
            this.cmdOpenPath.Name = "cmdOpenPath";
            this.cmdOpenPath.Size = new System.Drawing.Size(32, 23);
            this.cmdOpenPath.TabIndex = 11;
            this.cmdOpenPath.Text = ". . .";
            this.cmdOpenPath.UseVisualStyleBackColor = true;
            this.cmdOpenPath.Click += new System.EventHandler(this.cmdOpenPath_Click);
            // 
            // txtIntervall
            // 
            this.txtIntervall.Location = new System.Drawing.Point(110, 180);
            this.txtIntervall.Name = "txtIntervall";
            this.txtIntervall.Size = new System.Drawing.Size(48, 20);
            this.txtIntervall.TabIndex = 13;
            this.txtIntervall.Text = "5";
            // 
            // lblIntervall
            // 
            this.lblIntervall.AutoSize = true;
            this.lblIntervall.Location = new System.Drawing.Point(12, 183);
            this.lblIntervall.Name = "lblIntervall";
            this.lblIntervall.Size = new System.Drawing.Size(42, 13);
            this.lblIntervall.TabIndex = 12;
            this.lblIntervall.Text = "Interval";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(164, 183);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(45, 13);
            this.lblMin.TabIndex = 14;
            this.lblMin.Text = "Minuten";
            // 
            // cmdNewKey
            // 
            this.cmdNewKey.Location = new System.Drawing.Point(328, 204);
            this.cmdNewKey.Name = "cmdNewKey";
            this.cmdNewKey.Size = new System.Drawing.Size(32, 23);
            this.cmdNewKey.TabIndex = 19;
            this.cmdNewKey.Text = ". . .";
            this.cmdNewKey.UseVisualStyleBackColor = true;
            this.cmdNewKey.Click += new System.EventHandler(this.cmdNewKey_Click);
            // 
            // frmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 281);
            this.Controls.Add(this.cmdNewKey);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txtIntervall);
            this.Controls.Add(this.lblIntervall);
            this.Controls.Add(this.cmdOpenPath);
            this.Controls.Add(this.txtPfad);
            this.Controls.Add(this.lblPfad);
            this.Controls.Add(this.lblLizenzinfo);
            this.Controls.Add(this.txtLizenz);
            this.Controls.Add(this.lblLizenz);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.txtDatenbank);
            this.Controls.Add(this.lblDatenbank);
            this.Controls.Add(this.cmdConnect);
            this.Controls.Add(this.txtKennwort);
            this.Controls.Add(this.lblKennwort);
            this.Controls.Add(this.txtAnmeldename);
            this.Controls.Add(this.lblAnmeldename);
            this.Controls.Add(this.txtServername);
            this.Controls.Add(this.lblServername);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfig";
            this.Text = "MimeBex JTL XML Config";
            this.Shown += new System.EventHandler(this.frmConfig_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
