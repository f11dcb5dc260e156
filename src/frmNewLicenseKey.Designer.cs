namespace MimeBex.JtlXmlImporter
{
    partial class frmNewLicenseKey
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
            this.lblLizenz = new System.Windows.Forms.Label();
            this.txtLizenz = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLizenz
            // 
            this.lblLizenz.AutoSize = true;
            this.lblLizenz.Location = new System.Drawing.Point(12, 9);
            this.lblLizenz.Name = "lblLizenz";
            this.lblLizenz.Size = new System.Drawing.Size(113, 13);
            this.lblLizenz.TabIndex = 0;
            this.lblLizenz.Text = "Neuer Lizenzschlüssel";
            // 
            // txtLizenz
            // 
            this.txtLizenz.Location = new System.Drawing.Point(15, 28);
            this.txtLizenz.Name = "txtLizenz";
            this.txtLizenz.Size = new System.Drawing.Size(345, 20);
            this.txtLizenz.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(110, 54);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(250, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmNewLicenseKey
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 89);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtLizenz);
            this.Controls.Add(this.lblLizenz);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewLicenseKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Neue Lizenz";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
