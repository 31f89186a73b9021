using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ECWJP2Toolbar
{
	partial class frmOptions
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
			this.grpOpenRemoteOptions = new System.Windows.Forms.GroupBox();
			this.lblRemoteDisplayTrackbarHelp2 = new System.Windows.Forms.Label();
			this.lblRemoteDisplaytrackbarHelp = new System.Windows.Forms.Label();
			this.txtRemoteDisplayWaitTime = new System.Windows.Forms.TextBox();
			this.trkRemoteDisplayWaitTime = new System.Windows.Forms.TrackBar();
			this.chkRemoteDisplayFullQuality = new System.Windows.Forms.CheckBox();
			this.lblRemoteDisplayInstructions = new System.Windows.Forms.Label();
			this.grpOpenCache = new System.Windows.Forms.GroupBox();
			this.txtCacheDisplay = new System.Windows.Forms.TextBox();
			this.trkCacheAmount = new System.Windows.Forms.TrackBar();
			this.lblCacheInstructions = new System.Windows.Forms.Label();
			this.grpOpenURLManagement = new System.Windows.Forms.GroupBox();
			this.btnURLPathSelect = new System.Windows.Forms.Button();
			this.txtURLPath = new System.Windows.Forms.TextBox();
			this.lblURLInstructions = new System.Windows.Forms.Label();
			this.btnDefaults = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tltHelp = new System.Windows.Forms.ToolTip( this.components );
			this.grpOpenRemoteOptions.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.trkRemoteDisplayWaitTime ) ).BeginInit();
			this.grpOpenCache.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.trkCacheAmount ) ).BeginInit();
			this.grpOpenURLManagement.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpOpenRemoteOptions
			// 
			this.grpOpenRemoteOptions.Controls.Add( this.lblRemoteDisplayTrackbarHelp2 );
			this.grpOpenRemoteOptions.Controls.Add( this.lblRemoteDisplaytrackbarHelp );
			this.grpOpenRemoteOptions.Controls.Add( this.txtRemoteDisplayWaitTime );
			this.grpOpenRemoteOptions.Controls.Add( this.trkRemoteDisplayWaitTime );
			this.grpOpenRemoteOptions.Controls.Add( this.chkRemoteDisplayFullQuality );
			this.grpOpenRemoteOptions.Controls.Add( this.lblRemoteDisplayInstructions );
			this.grpOpenRemoteOptions.Location = new System.Drawing.Point( 13, 13 );
			this.grpOpenRemoteOptions.Name = "grpOpenRemoteOptions";
			this.grpOpenRemoteOptions.Size = new System.Drawing.Size( 385, 168 );
			this.grpOpenRemoteOptions.TabIndex = 0;
			this.grpOpenRemoteOptions.TabStop = false;
			this.grpOpenRemoteOptions.Text = "Remote Display Options";
			// 
			// lblRemoteDisplayTrackbarHelp2
			// 
			this.lblRemoteDisplayTrackbarHelp2.AutoSize = true;
			this.lblRemoteDisplayTrackbarHelp2.Location = new System.Drawing.Point( 140, 140 );
			this.lblRemoteDisplayTrackbarHelp2.Name = "lblRemoteDisplayTrackbarHelp2";
			this.lblRemoteDisplayTrackbarHelp2.Size = new System.Drawing.Size( 85, 13 );
			this.lblRemoteDisplayTrackbarHelp2.TabIndex = 5;
			this.lblRemoteDisplayTrackbarHelp2.Text = "Better Quality >>";
			// 
			// lblRemoteDisplaytrackbarHelp
			// 
			this.lblRemoteDisplaytrackbarHelp.Location = new System.Drawing.Point( 7, 140 );
			this.lblRemoteDisplaytrackbarHelp.Name = "lblRemoteDisplaytrackbarHelp";
			this.lblRemoteDisplaytrackbarHelp.Size = new System.Drawing.Size( 108, 23 );
			this.lblRemoteDisplaytrackbarHelp.TabIndex = 4;
			this.lblRemoteDisplaytrackbarHelp.Text = "<< Faster Display";
			// 
			// txtRemoteDisplayWaitTime
			// 
			this.txtRemoteDisplayWaitTime.Enabled = false;
			this.txtRemoteDisplayWaitTime.Location = new System.Drawing.Point( 231, 95 );
			this.txtRemoteDisplayWaitTime.Name = "txtRemoteDisplayWaitTime";
			this.txtRemoteDisplayWaitTime.Size = new System.Drawing.Size( 148, 20 );
			this.txtRemoteDisplayWaitTime.TabIndex = 3;
			this.txtRemoteDisplayWaitTime.Tag = "Displays the current timeout for requesting ECWP data.";
			this.txtRemoteDisplayWaitTime.WordWrap = false;
			this.txtRemoteDisplayWaitTime.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			// 
			// trkRemoteDisplayWaitTime
			// 
			this.trkRemoteDisplayWaitTime.Location = new System.Drawing.Point( 10, 95 );
			this.trkRemoteDisplayWaitTime.Name = "trkRemoteDisplayWaitTime";
			this.trkRemoteDisplayWaitTime.Size = new System.Drawing.Size( 215, 42 );
			this.trkRemoteDisplayWaitTime.TabIndex = 2;
			this.trkRemoteDisplayWaitTime.Tag = "Sets the timeout for requesting ECWP data from the server.";
			this.trkRemoteDisplayWaitTime.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.trkRemoteDisplayWaitTime.Scroll += new System.EventHandler( this.trkRemoteDisplayWaitTime_Scroll );
			// 
			// chkRemoteDisplayFullQuality
			// 
			this.chkRemoteDisplayFullQuality.AutoSize = true;
			this.chkRemoteDisplayFullQuality.Location = new System.Drawing.Point( 10, 71 );
			this.chkRemoteDisplayFullQuality.Name = "chkRemoteDisplayFullQuality";
			this.chkRemoteDisplayFullQuality.Size = new System.Drawing.Size( 274, 17 );
			this.chkRemoteDisplayFullQuality.TabIndex = 1;
			this.chkRemoteDisplayFullQuality.Tag = "If checked the ArcMap will wait until all ECWP data has been retrieved from the se" +
				"rver.";
			this.chkRemoteDisplayFullQuality.Text = "Wait until all data is available before display (slowest)";
			this.chkRemoteDisplayFullQuality.UseVisualStyleBackColor = true;
			this.chkRemoteDisplayFullQuality.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.chkRemoteDisplayFullQuality.CheckedChanged += new System.EventHandler( this.chkRemoteDisplayFullQuality_CheckedChanged );
			// 
			// lblRemoteDisplayInstructions
			// 
			this.lblRemoteDisplayInstructions.Location = new System.Drawing.Point( 7, 20 );
			this.lblRemoteDisplayInstructions.Name = "lblRemoteDisplayInstructions";
			this.lblRemoteDisplayInstructions.Size = new System.Drawing.Size( 372, 47 );
			this.lblRemoteDisplayInstructions.TabIndex = 0;
			this.lblRemoteDisplayInstructions.Text = "Specify the amount of time before the display is updated.  For slow connections, t" +
				"his will maintain an interactive display.  For full quality, select the check bo" +
				"x below.";
			// 
			// grpOpenCache
			// 
			this.grpOpenCache.Controls.Add( this.txtCacheDisplay );
			this.grpOpenCache.Controls.Add( this.trkCacheAmount );
			this.grpOpenCache.Controls.Add( this.lblCacheInstructions );
			this.grpOpenCache.Location = new System.Drawing.Point( 13, 187 );
			this.grpOpenCache.Name = "grpOpenCache";
			this.grpOpenCache.Size = new System.Drawing.Size( 385, 100 );
			this.grpOpenCache.TabIndex = 1;
			this.grpOpenCache.TabStop = false;
			this.grpOpenCache.Text = "Cache";
			// 
			// txtCacheDisplay
			// 
			this.txtCacheDisplay.Enabled = false;
			this.txtCacheDisplay.Location = new System.Drawing.Point( 231, 56 );
			this.txtCacheDisplay.Name = "txtCacheDisplay";
			this.txtCacheDisplay.Size = new System.Drawing.Size( 148, 20 );
			this.txtCacheDisplay.TabIndex = 2;
			this.txtCacheDisplay.Tag = "Displays the percentage of 2GB of memory used as a cache.";
			this.txtCacheDisplay.WordWrap = false;
			this.txtCacheDisplay.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			// 
			// trkCacheAmount
			// 
			this.trkCacheAmount.Location = new System.Drawing.Point( 13, 56 );
			this.trkCacheAmount.Name = "trkCacheAmount";
			this.trkCacheAmount.Size = new System.Drawing.Size( 212, 42 );
			this.trkCacheAmount.TabIndex = 1;
			this.trkCacheAmount.Tag = "Sets the amount of cache to use.";
			this.trkCacheAmount.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.trkCacheAmount.Scroll += new System.EventHandler( this.trkCacheAmount_Scroll );
			// 
			// lblCacheInstructions
			// 
			this.lblCacheInstructions.Location = new System.Drawing.Point( 10, 20 );
			this.lblCacheInstructions.Name = "lblCacheInstructions";
			this.lblCacheInstructions.Size = new System.Drawing.Size( 369, 32 );
			this.lblCacheInstructions.TabIndex = 0;
			this.lblCacheInstructions.Text = "Specify the amount of RAM used by the ECW JP2 in its memory cache.  the maximum a" +
				"mount of memory used will be clamped to 2GB.";
			// 
			// grpOpenURLManagement
			// 
			this.grpOpenURLManagement.Controls.Add( this.btnURLPathSelect );
			this.grpOpenURLManagement.Controls.Add( this.txtURLPath );
			this.grpOpenURLManagement.Controls.Add( this.lblURLInstructions );
			this.grpOpenURLManagement.Location = new System.Drawing.Point( 13, 293 );
			this.grpOpenURLManagement.Name = "grpOpenURLManagement";
			this.grpOpenURLManagement.Size = new System.Drawing.Size( 385, 69 );
			this.grpOpenURLManagement.TabIndex = 2;
			this.grpOpenURLManagement.TabStop = false;
			this.grpOpenURLManagement.Text = "URL Location";
			// 
			// btnURLPathSelect
			// 
			this.btnURLPathSelect.Location = new System.Drawing.Point( 290, 37 );
			this.btnURLPathSelect.Name = "btnURLPathSelect";
			this.btnURLPathSelect.Size = new System.Drawing.Size( 75, 20 );
			this.btnURLPathSelect.TabIndex = 2;
			this.btnURLPathSelect.Text = "Path...";
			this.btnURLPathSelect.UseVisualStyleBackColor = true;
			this.btnURLPathSelect.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.btnURLPathSelect.Click += new System.EventHandler( this.btnURLPathSelect_Click );
			// 
			// txtURLPath
			// 
			this.txtURLPath.Location = new System.Drawing.Point( 13, 37 );
			this.txtURLPath.Name = "txtURLPath";
			this.txtURLPath.Size = new System.Drawing.Size( 271, 20 );
			this.txtURLPath.TabIndex = 1;
			this.txtURLPath.Tag = "The path where URL files will be saved to by the plugin.";
			this.txtURLPath.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			// 
			// lblURLInstructions
			// 
			this.lblURLInstructions.AutoSize = true;
			this.lblURLInstructions.Location = new System.Drawing.Point( 10, 20 );
			this.lblURLInstructions.Name = "lblURLInstructions";
			this.lblURLInstructions.Size = new System.Drawing.Size( 245, 13 );
			this.lblURLInstructions.TabIndex = 0;
			this.lblURLInstructions.Text = "Specify the location where URL files will be stored.";
			// 
			// btnDefaults
			// 
			this.btnDefaults.Location = new System.Drawing.Point( 13, 369 );
			this.btnDefaults.Name = "btnDefaults";
			this.btnDefaults.Size = new System.Drawing.Size( 75, 23 );
			this.btnDefaults.TabIndex = 3;
			this.btnDefaults.Tag = "Reverts any changes you have made to the applications default.";
			this.btnDefaults.Text = "Defaults";
			this.btnDefaults.UseVisualStyleBackColor = true;
			this.btnDefaults.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.btnDefaults.Click += new System.EventHandler( this.btnDefaults_Click );
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point( 323, 369 );
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Tag = "Cancels any changes you have made and closes the dialog.";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point( 242, 369 );
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size( 75, 23 );
			this.btnOK.TabIndex = 5;
			this.btnOK.Tag = "Applies any changes you have made and closes the dialog.";
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.HelpRequested += new HelpEventHandler( generic_HelpRequested);
			this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
			// 
			// frmOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 410, 401 );
			this.Controls.Add( this.btnOK );
			this.Controls.Add( this.btnCancel );
			this.Controls.Add( this.btnDefaults );
			this.Controls.Add( this.grpOpenURLManagement );
			this.Controls.Add( this.grpOpenCache );
			this.Controls.Add( this.grpOpenRemoteOptions );
			this.HelpButton = true;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size( 418, 428 );
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 418, 428 );
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.Text = "ECW JPEG 2000 Options";
			this.TopMost = true;
			this.Load += new System.EventHandler( this.frmOptions_Load );
			this.grpOpenRemoteOptions.ResumeLayout( false );
			this.grpOpenRemoteOptions.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.trkRemoteDisplayWaitTime ) ).EndInit();
			this.grpOpenCache.ResumeLayout( false );
			this.grpOpenCache.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.trkCacheAmount ) ).EndInit();
			this.grpOpenURLManagement.ResumeLayout( false );
			this.grpOpenURLManagement.PerformLayout();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.GroupBox grpOpenRemoteOptions;
		private System.Windows.Forms.GroupBox grpOpenCache;
		private System.Windows.Forms.GroupBox grpOpenURLManagement;
		private System.Windows.Forms.CheckBox chkRemoteDisplayFullQuality;
		private System.Windows.Forms.Label lblRemoteDisplayInstructions;
		private System.Windows.Forms.TrackBar trkRemoteDisplayWaitTime;
		private System.Windows.Forms.TextBox txtRemoteDisplayWaitTime;
		private System.Windows.Forms.Label lblRemoteDisplayTrackbarHelp2;
		private System.Windows.Forms.Label lblRemoteDisplaytrackbarHelp;
		private System.Windows.Forms.Label lblCacheInstructions;
		private System.Windows.Forms.TextBox txtCacheDisplay;
		private System.Windows.Forms.TrackBar trkCacheAmount;
		private System.Windows.Forms.TextBox txtURLPath;
		private System.Windows.Forms.Label lblURLInstructions;
		private System.Windows.Forms.Button btnURLPathSelect;
		private System.Windows.Forms.Button btnDefaults;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private ToolTip tltHelp;

	}
}
