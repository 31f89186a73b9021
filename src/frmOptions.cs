/*
 * A modal options dialog that shows the plugin settings read through ToolbarUtil and writes them
 * back through it. On Load it sets both sliders to a range of 1 to 10, then fills the controls
 * from stored values. Slider scrolls and the Defaults button refresh the read-only text boxes
 * beside the sliders. OK saves everything and closes only if the URL folder exists or could be
 * created. Cancel closes without saving.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace ECWJP2Toolbar
{
	public partial class frmOptions : System.Windows.Forms.Form
	{
		public frmOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns false only when the URL folder is missing and can't be created. The wait-time,
		/// full-quality and cache values are still written in that case.
		/// </summary>
		private bool SaveToRegistry()
		{
			bool success = true;

			try
			{
				DirectoryInfo urlDir = new DirectoryInfo(txtURLPath.Text);

				if( urlDir.Exists == true )
				{
					ToolbarUtil.WriteStringToOptionsRegistry( ToolbarUtil.URL_PATH, txtURLPath.Text );
				}
				else
				{
					Directory.CreateDirectory( urlDir.FullName );
					// DirectoryInfo caches Exists from its first check, so it must be refreshed to
					// see the folder just created.
					urlDir.Refresh();

					if( urlDir.Exists == false )
					{
						MessageBox.Show("Invalid path for URL location", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
						success = false;
					}
					else
					{
						ToolbarUtil.WriteStringToOptionsRegistry( ToolbarUtil.URL_PATH, txtURLPath.Text );
					}
				}
			}
			catch( Exception )
			{
				// An empty or malformed path, or a folder that can't be created.
				MessageBox.Show("Invalid path for URL location", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				success = false;
			}

			// Remote display options
			ToolbarUtil.WriteStringToOptionsRegistry( ToolbarUtil.READ_ALL_DATA, chkRemoteDisplayFullQuality.Checked == true? "1" : "0" );
			// Slider positions are stored as strings from "1" to "10".
			ToolbarUtil.WriteStringToOptionsRegistry( ToolbarUtil.READ_WAIT_TIME, Convert.ToString( trkRemoteDisplayWaitTime.Value ) );

			// Cache
			ToolbarUtil.WriteStringToOptionsRegistry( ToolbarUtil.MAX_CACHE, Convert.ToString( trkCacheAmount.Value ) );

			return success;
		}

		private void LoadFromRegistry()
		{
			// URL
			txtURLPath.Text = ToolbarUtil.GetOptionsURLLocation();

			// Remote display options
			chkRemoteDisplayFullQuality.Checked = ToolbarUtil.GetOptionsFullQuality();
			UpdateReadWaitTime( ToolbarUtil.GetOptionsReadWaitTime() );

			// Cache
			UpdateMaxCache( ToolbarUtil.GetOptionsMaxCache() );
		}

		private void UpdateMaxCache( int value )
		{
			// Values outside the slider's range of 1 to 10 are ignored, so the slider keeps its
			// current position.
			if( value >= 1 && value <= 10 )
			{
				trkCacheAmount.Value = value;
				// The slider holds tenths, so a value of 3 shows as "30%".
				txtCacheDisplay.Text = Convert.ToString( value ) + "0%";
			}
		}

		private void UpdateReadWaitTime( int value )
		{
			if( value >= 1 && value <= 10 )
			{
				trkRemoteDisplayWaitTime.Value = value;

				int sliderValue = trkRemoteDisplayWaitTime.Value;

				// A value of 1 shows as "1 second" and a value of 4 as "4 seconds".
				txtRemoteDisplayWaitTime.Text = Convert.ToString( sliderValue ) + ( sliderValue == 1 ? " second" : " seconds" );
			}
		}

		private void btnOK_Click( object sender, EventArgs e )
		{
			// A failed save keeps the dialog open so the path can be corrected.
			if( SaveToRegistry() == true )
			{
				Close();
			}
		}

		private void btnCancel_Click( object sender, EventArgs e )
		{
			Close();
		}

		private void btnDefaults_Click( object sender, EventArgs e )
		{
			chkRemoteDisplayFullQuality.Checked = false;
			UpdateReadWaitTime( ToolbarUtil.DefaultWaitTime );
			UpdateMaxCache( ToolbarUtil.DefaultCacheSize );
			txtURLPath.Text = ToolbarUtil.GetDefaultURLLocation();
		}

		private void frmOptions_Load( object sender, EventArgs e )
		{
			// Set before LoadFromRegistry so that stored values from 1 to 10 fall inside the
			// slider range.
			trkCacheAmount.SetRange( 1, 10 );
			trkRemoteDisplayWaitTime.SetRange( 1, 10 );

			LoadFromRegistry();
		}

		private void btnURLPathSelect_Click( object sender, EventArgs e )
		{
			FolderBrowserDialog fbDialog = new FolderBrowserDialog();
			fbDialog.SelectedPath = txtURLPath.Text;
			fbDialog.Description = "Select a new URL location";

			fbDialog.ShowDialog();

			// The ShowDialog result is not checked, so on cancel the box gets back the path it was
			// given above.
			txtURLPath.Text = fbDialog.SelectedPath;
			fbDialog.Dispose();
		}

		private void chkRemoteDisplayFullQuality_CheckedChanged( object sender, EventArgs e )
		{
			// This only locks the slider. Its value is still saved on OK.
			trkRemoteDisplayWaitTime.Enabled = ! chkRemoteDisplayFullQuality.Checked;
		}

		private void trkRemoteDisplayWaitTime_Scroll( object sender, EventArgs e )
		{
			Int32 sliderValue = trkRemoteDisplayWaitTime.Value;

			txtRemoteDisplayWaitTime.Text = Convert.ToString( sliderValue ) + ( sliderValue == 1? " second": " seconds" );
		}

		private void trkCacheAmount_Scroll(object sender, EventArgs e)
		{
			txtCacheDisplay.Text = Convert.ToString( trkCacheAmount.Value ) + "0%";
		}

		private void generic_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Control hlpCtrl = (Control)sender;
			// Each control wired to this handler keeps its help text in Tag. Handled stops the
			// default help processing.
			tltHelp.SetToolTip( hlpCtrl, (String)hlpCtrl.Tag );
			hlpevent.Handled = true;			
		}
	}	
}
