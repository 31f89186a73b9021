namespace ECWJP2Toolbar
{
    partial class frmAbout
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.lblAboutTitle = new System.Windows.Forms.Label();
            this.lblAboutVersion = new System.Windows.Forms.Label();
            this.btnAboutReleaseNotes = new System.Windows.Forms.Button();
            this.btnAboutOK = new System.Windows.Forms.Button();
            this.lblAboutECW = new System.Windows.Forms.Label();
            this.lblAboutCopyright = new System.Windows.Forms.Label();
            this.lblAboutWarning = new System.Windows.Forms.Label();
            this.grpAboutText = new System.Windows.Forms.GroupBox();
            this.lblAboutLogoImage = new System.Windows.Forms.Label();
            this.cboLicenses = new System.Windows.Forms.ComboBox();
            this.lblLicenses = new System.Windows.Forms.Label();
            this.btnLicenses = new System.Windows.Forms.Button();
            this.grpLicenses = new System.Windows.Forms.GroupBox();
            this.lblAlrinorLogo = new System.Windows.Forms.Label();
            this.grpAboutText.SuspendLayout();
            this.grpLicenses.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAboutTitle
            // 
            this.lblAboutTitle.AutoSize = true;
            this.lblAboutTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAboutTitle.Location = new System.Drawing.Point(12, 9);
            this.lblAboutTitle.Name = "lblAboutTitle";
            this.lblAboutTitle.Size = new System.Drawing.Size(256, 19);
            this.lblAboutTitle.TabIndex = 0;
            this.lblAboutTitle.Text = "ArcGIS® ECW Jpeg 2000 Plug-in";
            // 
            // lblAboutVersion
            // 
            this.lblAboutVersion.AutoSize = true;
            this.lblAboutVersion.Location = new System.Drawing.Point(13, 37);
            this.lblAboutVersion.Name = "lblAboutVersion";
            this.lblAboutVersion.Size = new System.Drawing.Size(42, 13);
            this.lblAboutVersion.TabIndex = 0;
            this.lblAboutVersion.Text = "Version";
            // 
            // btnAboutReleaseNotes
            // 
            this.btnAboutReleaseNotes.Location = new System.Drawing.Point(273, 355);
            this.btnAboutReleaseNotes.Name = "btnAboutReleaseNotes";
            this.btnAboutReleaseNotes.Size = new System.Drawing.Size(118, 23);
            this.btnAboutReleaseNotes.TabIndex = 3;
            this.btnAboutReleaseNotes.Text = "View Release Notes";
            this.btnAboutReleaseNotes.UseVisualStyleBackColor = true;
            this.btnAboutReleaseNotes.Click += new System.EventHandler(this.btnAboutReleaseNotes_Click);
            // 
            // btnAboutOK
            // 
            this.btnAboutOK.Location = new System.Drawing.Point(397, 355);
            this.btnAboutOK.Name = "btnAboutOK";
            this.btnAboutOK.Size = new System.Drawing.Size(75, 23);
            this.btnAboutOK.TabIndex = 4;
            this.btnAboutOK.Text = "OK";
            this.btnAboutOK.UseVisualStyleBackColor = true;
            this.btnAboutOK.Click += new System.EventHandler(this.btnAboutOK_Click);
            // 
            // lblAboutECW
            // 
            this.lblAboutECW.Location = new System.Drawing.Point(6, 30);
            this.lblAboutECW.Name = "lblAboutECW";
            this.lblAboutECW.Size = new System.Drawing.Size(267, 60);
            this.lblAboutECW.TabIndex = 0;
            this.lblAboutECW.Text = "ECW - PelvoZa Enhanced Compression Wavelet is a proprietary compression technique" +
                " registered to ValneLin, Inc under U.S. Patent #6,442,298 #6,201,8" +
                "97 and #6,633,688.";
            // 
            // lblAboutCopyright
            // 
            this.lblAboutCopyright.AutoSize = true;
            this.lblAboutCopyright.Location = new System.Drawing.Point(6, 102);
            this.lblAboutCopyright.Name = "lblAboutCopyright";
            this.lblAboutCopyright.Size = new System.Drawing.Size(176, 13);
            this.lblAboutCopyright.TabIndex = 0;
            this.lblAboutCopyright.Text = "Copyright© 2008 Alrinor Geosystems";
            // 
            // lblAboutWarning
            // 
            this.lblAboutWarning.Location = new System.Drawing.Point(6, 134);
            this.lblAboutWarning.Name = "lblAboutWarning";
            this.lblAboutWarning.Size = new System.Drawing.Size(264, 90);
            this.lblAboutWarning.TabIndex = 0;
            this.lblAboutWarning.Text = resources.GetString("lblAboutWarning.Text");
            // 
            // grpAboutText
            // 
            this.grpAboutText.Controls.Add(this.lblAboutECW);
            this.grpAboutText.Controls.Add(this.lblAboutWarning);
            this.grpAboutText.Controls.Add(this.lblAboutCopyright);
            this.grpAboutText.Location = new System.Drawing.Point(172, 60);
            this.grpAboutText.Name = "grpAboutText";
            this.grpAboutText.Size = new System.Drawing.Size(300, 227);
            this.grpAboutText.TabIndex = 0;
            this.grpAboutText.TabStop = false;
            this.grpAboutText.Text = "Details";
            // 
            // lblAboutLogoImage
            // 
            this.lblAboutLogoImage.Image = ((System.Drawing.Image)(resources.GetObject("lblAboutLogoImage.Image")));
            this.lblAboutLogoImage.Location = new System.Drawing.Point(16, 60);
            this.lblAboutLogoImage.Name = "lblAboutLogoImage";
            this.lblAboutLogoImage.Size = new System.Drawing.Size(140, 227);
            this.lblAboutLogoImage.TabIndex = 0;
            // 
            // cboLicenses
            // 
            this.cboLicenses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLicenses.FormattingEnabled = true;
            this.cboLicenses.Items.AddRange(new object[] {
            "Geotiff",
            "JPEG Library",
            "J2000",
            "Mitab",
            "TinyXML",
            "Xerces",
            "Zlib"});
            this.cboLicenses.Location = new System.Drawing.Point(79, 19);
            this.cboLicenses.Name = "cboLicenses";
            this.cboLicenses.Size = new System.Drawing.Size(124, 21);
            this.cboLicenses.TabIndex = 1;
            // 
            // lblLicenses
            // 
            this.lblLicenses.AutoSize = true;
            this.lblLicenses.Location = new System.Drawing.Point(10, 22);
            this.lblLicenses.Name = "lblLicenses";
            this.lblLicenses.Size = new System.Drawing.Size(69, 13);
            this.lblLicenses.TabIndex = 10;
            this.lblLicenses.Text = "View license:";
            // 
            // btnLicenses
            // 
            this.btnLicenses.Location = new System.Drawing.Point(209, 19);
            this.btnLicenses.Name = "btnLicenses";
            this.btnLicenses.Size = new System.Drawing.Size(75, 23);
            this.btnLicenses.TabIndex = 2;
            this.btnLicenses.Text = "View";
            this.btnLicenses.UseVisualStyleBackColor = true;
            this.btnLicenses.Click += new System.EventHandler(this.btnLicenses_Click);
            // 
            // grpLicenses
            // 
            this.grpLicenses.Controls.Add(this.cboLicenses);
            this.grpLicenses.Controls.Add(this.btnLicenses);
            this.grpLicenses.Controls.Add(this.lblLicenses);
            this.grpLicenses.Location = new System.Drawing.Point(172, 294);
            this.grpLicenses.Name = "grpLicenses";
            this.grpLicenses.Size = new System.Drawing.Size(300, 55);
            this.grpLicenses.TabIndex = 0;
            this.grpLicenses.TabStop = false;
            this.grpLicenses.Text = "Third party license details";
            // 
            // lblAlrinorLogo
            // 
            this.lblAlrinorLogo.Image = global::ECWJP2Toolbar.Properties.Resources.alrinor1;
            this.lblAlrinorLogo.Location = new System.Drawing.Point(20, 286);
            this.lblAlrinorLogo.Name = "lblAlrinorLogo";
            this.lblAlrinorLogo.Size = new System.Drawing.Size(131, 63);
            this.lblAlrinorLogo.TabIndex = 0;
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 392);
            this.Controls.Add(this.lblAlrinorLogo);
            this.Controls.Add(this.grpLicenses);
            this.Controls.Add(this.lblAboutLogoImage);
            this.Controls.Add(this.grpAboutText);
            this.Controls.Add(this.btnAboutOK);
            this.Controls.Add(this.btnAboutReleaseNotes);
            this.Controls.Add(this.lblAboutVersion);
            this.Controls.Add(this.lblAboutTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(492, 419);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(492, 419);
            this.Name = "frmAbout";
            this.Text = "About ArcGIS ECW JP2 Support";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.grpAboutText.ResumeLayout(false);
            this.grpAboutText.PerformLayout();
            this.grpLicenses.ResumeLayout(false);
            this.grpLicenses.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAboutTitle;
        private System.Windows.Forms.Label lblAboutVersion;
        private System.Windows.Forms.Button btnAboutReleaseNotes;
        private System.Windows.Forms.Button btnAboutOK;
        private System.Windows.Forms.Label lblAboutECW;
        private System.Windows.Forms.Label lblAboutCopyright;
        private System.Windows.Forms.Label lblAboutWarning;
        private System.Windows.Forms.GroupBox grpAboutText;
        private System.Windows.Forms.Label lblAboutLogoImage;
        private System.Windows.Forms.ComboBox cboLicenses;
        private System.Windows.Forms.Label lblLicenses;
        private System.Windows.Forms.Button btnLicenses;
        private System.Windows.Forms.GroupBox grpLicenses;
        private System.Windows.Forms.Label lblAlrinorLogo;
    }
}
