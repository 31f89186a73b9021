/*
 * Lets the user choose a remote ECW or JPEG 2000 image, either from a server catalog or by typing
 * an ECWP address, and hands the caller the path of a local .url file that holds that address.
 * Each server is a subfolder of the options URL location, with ':' stored as '@', and its .url
 * files encode the image path with '#' in place of '/'. The address box carries
 * "address|username|password", and the credential boxes and the address box keep rewriting each
 * other through their change events. A successful open writes or refreshes the .url file, adds the
 * address to the cache and closes the form, after which the caller reads Valid() and
 * GetURLFileToLoad().
 */
using System;
using System.IO;
using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;

namespace ECWJP2Toolbar
{
	/// <summary>
	/// Summary description for frmOpenECWP.
	/// </summary>
	public class frmOpenECWP : Form
	{
		// form control variables
		private GroupBox grpOpenMain;
		private Label lblIWSIcon;
		private Label lblOpenInstructions;
		private GroupBox grpSpacer1;
		private Label lblServerName;
		private ComboBox cboServerName;
		private ListBox lstAvailableImages;
		private Label lblAvailableImages;
		private Button btnGetCatalog;
		private GroupBox grpAuthentication;
		private TextBox txtPassword;
		private TextBox txtUsername;
		private Label lblPassword;
		private Label lblUserName;
		private GroupBox grpECWPURL;
		private ComboBox cboECWPURL;
		private CheckBox chkECWPSSL;
		private Button btnCancel;
		private Button btnOpen;
		private ToolTip tltHelp;
		private Label lblOpenStatus;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Selected server in folder form ('@' for ':'), set by UpdateServerFilesList and used to
		/// rebuild .url paths when an image is picked.
		/// </summary>
		string _sCurrentServer;
		/// <summary>
		/// Set only by OpenRemoteImage, together with _bValid, once the .url file exists.
		/// </summary>
		string _sURLFileToLoad;
		bool _bValid;
		/// <summary>
		/// Message from the last failed write in FlushECWPtoURLFile.
		/// </summary>
		string _sErrorText;
		/// <summary>
		/// Set by any credential edit; cleared when a picked .url file supplies its own
		/// credentials, and decides whether typed credentials survive picking another image.
		/// </summary>
		bool _bUserEditedUsernamePassword;
		/// <summary>
		/// Gates whether a failure to cache the address in OpenRemoteImage is shown to the user.
		/// </summary>
		bool _bDisplayAllErrors;
		/// <summary>
		/// Stops chkECWPSSL_CheckedChanged from rewriting the address while the checkbox is being
		/// synced to it.
		/// </summary>
		bool _bSupressCheckedChangeEvent;
		
		public frmOpenECWP()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_sCurrentServer = "";
			_sURLFileToLoad = "";
			_sErrorText = "";
			_bValid = false;
			_bDisplayAllErrors = false;
			_bSupressCheckedChangeEvent = false;
			_bUserEditedUsernamePassword = false;
		}

        /// <summary>
        /// Meaningful only after the dialog closes with Valid() true.
        /// </summary>
        public string GetURLFileToLoad()
		{
			return _sURLFileToLoad;
		}

		public bool Valid()
		{
			return _bValid;
		}

		/// <summary>
		/// Adds each server subfolder holding at least one ".url" or ".URL" file, for example
		/// folder "host@8080" is listed as "host:8080"; the inner loop stops at the first match.
		/// Selecting index 0 raises SelectedIndexChanged, which fills the image list.
		/// </summary>
		private void FillURLCBOBox()
		{
			string sURLLocation = ToolbarUtil.GetOptionsURLLocation();
			DirectoryInfo URLFolder = new DirectoryInfo(sURLLocation);
			if (URLFolder.Exists == true)
			{
				DirectoryInfo [] Directories = URLFolder.GetDirectories();
				foreach (DirectoryInfo aDirInfo in Directories)
				{
					FileInfo [] Files = aDirInfo.GetFiles();
					bool bHasURLfile = false;
					for (int I = 0; I < Files.Length && bHasURLfile == false; I++)
					{
						bHasURLfile = (Files[I].Extension == ".url" || Files[I].Extension == ".URL");
					}
					if (bHasURLfile)
					{
						cboServerName.Items.Add(aDirInfo.Name.Replace('@',':'));
					}
				}
				if (cboServerName.Items.Count > 0)
				{
					cboServerName.SelectedIndex = 0;
				}
			}
		}

		private void UpdateCboECWPURL()
		{
			string ecwpURL = cboECWPURL.Text;
			
			if (ecwpURL.Trim() != "")
			{
				string [] splitParams = ecwpURL.Split('|');
				if (splitParams.Length > 1)
				{
					txtUsername.Text = splitParams[1];
					if (splitParams.Length > 2)
					{
						txtPassword.Text = splitParams[2];
					}
				}
			}
		}

		/// <summary>
		/// Needs a non-blank server name and an existing URL folder before
		/// ToolbarUtil.CatalogServer is called.
		/// </summary>
		private void GetCatalog()
		{
            // Do checking to make sure everything isn't empty
            string sURLLocation = ToolbarUtil.GetOptionsURLLocation();
            DirectoryInfo URLFolder = new DirectoryInfo(sURLLocation);
            if (!URLFolder.Exists)
            {
                URLFolder.Create();
                // Refresh makes Exists reflect the folder just created, since DirectoryInfo keeps
                // its earlier state.
                URLFolder.Refresh();
            }
			if (URLFolder.Exists == true)
			{
				if (cboServerName.Text.Trim() != "")
				{
					if (ToolbarUtil.CatalogServer(cboServerName.Text.Trim(), sURLLocation,
                                                   false))
					{
						if (!cboServerName.Items.Contains(cboServerName.Text))
						{
							cboServerName.Items.Add(cboServerName.Text);
						}

                        // If the server is already selected, setting SelectedIndex would raise no
                        // event, so the list is refreshed directly; otherwise the selection change
                        // does it.
                        if (cboServerName.SelectedIndex ==
                                                cboServerName.Items.IndexOf(cboServerName.Text))
						{
							UpdateServerFilesList();
						}
						else
						{
							cboServerName.SelectedIndex =
                                            cboServerName.Items.IndexOf(cboServerName.Text);
						}
					}
				}
				else
				{
					MessageBox.Show("Invalid server name", "Error", MessageBoxButtons.OK,
                                                            MessageBoxIcon.Error);
				}
			}
			else
			{
				MessageBox.Show("URL Location: " + sURLLocation +
                        " does not exist. Please update this in the options dialog.", "Error",
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Does nothing unless the address passes IsECWPPathValid and a .url file could be written
		/// or found.
		/// </summary>
		private void OpenRemoteImage()
		{
			if (ToolbarUtil.IsECWPPathValid(cboECWPURL.Text.Trim(), false))
			{
				string fileToLoad = DecodeUrlFileFromECWP(cboECWPURL.Text.Trim());
                if (fileToLoad != "")
                {
                    lblOpenStatus.Text = "Opening remote file...";
                    // Paints the status text before the cache call runs.
                    Refresh();
                    _bValid = true;
                    _sURLFileToLoad = fileToLoad;
                    // A cache failure does not stop the open; the form still closes with _bValid
                    // true.
                    try
                    {
                        ToolbarUtil.PushECWPtoECWPAddressCache(cboECWPURL.Text.Trim(), false);
                    }
                    catch (Exception ex)
                    {
                        if (_bDisplayAllErrors)
                        {
                            MessageBox.Show(
                                "Unable to add remote image path to the cachelist." + "\n" +
                                ex.Message, "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    Close();
                }
			}
		}

		private void UpdateServerFilesList()
		{
			_sCurrentServer = cboServerName.Text.Replace(':','@');

			lstAvailableImages.Items.Clear();

			string sURLLocation = ToolbarUtil.GetOptionsURLLocation();

			DirectoryInfo Folder = new DirectoryInfo(sURLLocation +
                                            @"\" + _sCurrentServer);
			if (Folder.Exists == true)
			{
				FileInfo [] Files = Folder.GetFiles();

				foreach (FileInfo aFile in Files)
				{
					if (aFile.Extension == ".url" || aFile.Extension == ".URL")
					{
						// "#images#a.ecw.url" becomes "/images/a.ecw"; removing four characters
						// drops ".url".
						string tmpstr = aFile.Name.Replace('#','/');
						lstAvailableImages.Items.Add(tmpstr.Remove(tmpstr.Length - 4));
					}
				}
			}
		}
		
		private string DecodeUrlFileFromECWP(string ecwpAddress)
		{
            string sURLLocation = ToolbarUtil.GetOptionsURLLocation();
            int startPos = ecwpAddress.IndexOf("//") + 2;
			int endPos = ecwpAddress.IndexOf("/", startPos);
			string serverName = ecwpAddress.Substring(startPos, endPos -startPos); 
			serverName = serverName.Replace(':','@');
			
			string remainder = ecwpAddress.Substring(endPos);
			int splitChar = remainder.IndexOf("|");
			string imageFileName;
			if (splitChar > 0)
			{
				imageFileName = remainder.Substring(0,splitChar);
			}
			else
			{
				imageFileName = remainder;
			}

			string urlFile = serverName + "\\" + imageFileName.Replace('/', '#') + ".url";
			
			// Applied to the server and image parts; the location is kept as the options name it.
			urlFile = urlFile.Replace('(','-');
			urlFile = urlFile.Replace(')','-');
			urlFile = sURLLocation + "\\" + urlFile;
			FileInfo urlFI = new FileInfo(urlFile);
			if (urlFI.Exists)
			{
				// now compare the file we got to the one in the URL directory
				// if they don't match, make a new file
				string decodedURL = DecodeECWPFromUrlFile(urlFile);
				// The full address, credentials included, must match the file's first line, or the
				// file is rewritten.
				if (ecwpAddress != decodedURL)
				{
					// Delete the old URL file and make a new one
					urlFI.Delete();
					if (FlushECWPtoURLFile(urlFile, ecwpAddress))
					{
						return urlFile;
					}
				}
				else
				{
					return urlFile;
				}
			}
			else
			{
				//Create the server directory
				DirectoryInfo aDir = new DirectoryInfo(sURLLocation + "\\" + serverName);
				if (!aDir.Exists)
				{
					aDir.Create();
				}
				
				if (FlushECWPtoURLFile(urlFile, ecwpAddress))
				{
					return urlFile;
				}
			}
			return "";
		}

		/// <summary>
		/// Creates or overwrites the file with the trimmed address and no line break; the finally
		/// block closes it on both paths.
		/// </summary>
		private bool FlushECWPtoURLFile(string urlFile, string ecwpAddress)
		{
			TextWriter tw = new StreamWriter(urlFile);
			// write a line of text to the file
			try
			{
				tw.Write(ecwpAddress.Trim());
				return true;
			}
			catch (Exception ex)
			{
				_sErrorText = ex.Message;
			}
			finally
			{
				// close the stream
				tw.Close();
			}
			return false;
		}

		private string DecodeECWPFromUrlFile(string urlFile)
		{
			TextReader tr = new StreamReader(urlFile);
			try
			{
				string decodedURL = tr.ReadLine();
                if (chkECWPSSL.Checked)
                {
                    decodedURL = decodedURL.Replace("ecwp://", "ecwps://");
                }
                return decodedURL;
	
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error reading URL file: " + urlFile + "\n" +
                                    ex.Message, "Error", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
			}
			finally
			{
				tr.Close();
			}
			return "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOpenECWP));
			this.grpOpenMain = new System.Windows.Forms.GroupBox();
			this.lstAvailableImages = new System.Windows.Forms.ListBox();
			this.lblAvailableImages = new System.Windows.Forms.Label();
			this.btnGetCatalog = new System.Windows.Forms.Button();
			this.cboServerName = new System.Windows.Forms.ComboBox();
			this.grpSpacer1 = new System.Windows.Forms.GroupBox();
			this.lblServerName = new System.Windows.Forms.Label();
			this.lblIWSIcon = new System.Windows.Forms.Label();
			this.lblOpenInstructions = new System.Windows.Forms.Label();
			this.grpAuthentication = new System.Windows.Forms.GroupBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.grpECWPURL = new System.Windows.Forms.GroupBox();
			this.chkECWPSSL = new System.Windows.Forms.CheckBox();
			this.cboECWPURL = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.tltHelp = new System.Windows.Forms.ToolTip(this.components);
			this.lblOpenStatus = new System.Windows.Forms.Label();
			this.grpOpenMain.SuspendLayout();
			this.grpAuthentication.SuspendLayout();
			this.grpECWPURL.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpOpenMain
			// 
			this.grpOpenMain.Controls.Add(this.lstAvailableImages);
			this.grpOpenMain.Controls.Add(this.lblAvailableImages);
			this.grpOpenMain.Controls.Add(this.btnGetCatalog);
			this.grpOpenMain.Controls.Add(this.cboServerName);
			this.grpOpenMain.Controls.Add(this.grpSpacer1);
			this.grpOpenMain.Controls.Add(this.lblServerName);
			this.grpOpenMain.Controls.Add(this.lblIWSIcon);
			this.grpOpenMain.Controls.Add(this.lblOpenInstructions);
			this.grpOpenMain.Location = new System.Drawing.Point(13, 13);
			this.grpOpenMain.Name = "grpOpenMain";
			this.grpOpenMain.Size = new System.Drawing.Size(500, 380);
			this.grpOpenMain.TabIndex = 0;
			this.grpOpenMain.TabStop = false;
			this.grpOpenMain.Text = "Image Web Server";
			// 
			// lstAvailableImages
			// 
			this.lstAvailableImages.FormattingEnabled = true;
			this.lstAvailableImages.Location = new System.Drawing.Point(9, 167);
			this.lstAvailableImages.Name = "lstAvailableImages";
			this.lstAvailableImages.Size = new System.Drawing.Size(480, 199);
			this.lstAvailableImages.Sorted = true;
			this.lstAvailableImages.TabIndex = 3;
			this.lstAvailableImages.Tag = "The images that are available from the Image Web Server listed above.";
			this.lstAvailableImages.SelectedIndexChanged += new System.EventHandler(this.lstAvailableImages_SelectedIndexChanged);
			this.lstAvailableImages.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			// 
			// lblAvailableImages
			// 
			this.lblAvailableImages.AutoSize = true;
			this.lblAvailableImages.Location = new System.Drawing.Point(6, 151);
			this.lblAvailableImages.Name = "lblAvailableImages";
			this.lblAvailableImages.Size = new System.Drawing.Size(89, 13);
			this.lblAvailableImages.TabIndex = 0;
			this.lblAvailableImages.Text = "Available images:";
			// 
			// btnGetCatalog
			// 
			this.btnGetCatalog.Location = new System.Drawing.Point(414, 117);
			this.btnGetCatalog.Name = "btnGetCatalog";
			this.btnGetCatalog.Size = new System.Drawing.Size(75, 23);
			this.btnGetCatalog.TabIndex = 2;
			this.btnGetCatalog.Tag = "This will catalog the files in the Image Web Server and add them to the list below.";
			this.btnGetCatalog.Text = "Get Catalog";
			this.btnGetCatalog.UseVisualStyleBackColor = true;
			this.btnGetCatalog.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			this.btnGetCatalog.Click += new System.EventHandler(this.btnGetCatalog_Click);
			// 
			// cboServerName
			// 
			this.cboServerName.FormattingEnabled = true;
			this.cboServerName.ImeMode = System.Windows.Forms.ImeMode.On;
			this.cboServerName.Location = new System.Drawing.Point(9, 117);
			this.cboServerName.Name = "cboServerName";
			this.cboServerName.Size = new System.Drawing.Size(399, 21);
			this.cboServerName.TabIndex = 1;
			this.cboServerName.Tag = "The fully qualified DNS server name or server IP address of your Image Web Server.";
			this.cboServerName.SelectedIndexChanged += new System.EventHandler(this.cboServerName_SelectedIndexChanged);
			this.cboServerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboServerName_KeyPress);
			this.cboServerName.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			// 
			// grpSpacer1
			// 
			this.grpSpacer1.Location = new System.Drawing.Point(9, 84);
			this.grpSpacer1.Name = "grpSpacer1";
			this.grpSpacer1.Size = new System.Drawing.Size(480, 2);
			this.grpSpacer1.TabIndex = 0;
			this.grpSpacer1.TabStop = false;
			// 
			// lblServerName
			// 
			this.lblServerName.AutoSize = true;
			this.lblServerName.Location = new System.Drawing.Point(6, 100);
			this.lblServerName.Name = "lblServerName";
			this.lblServerName.Size = new System.Drawing.Size(196, 13);
			this.lblServerName.TabIndex = 0;
			this.lblServerName.Text = "Server name: (e.g. demo.imageserver.example)";
			// 
			// lblIWSIcon
			// 
			this.lblIWSIcon.Image = ((System.Drawing.Image)(resources.GetObject("lblIWSIcon.Image")));
			this.lblIWSIcon.Location = new System.Drawing.Point(6, 16);
			this.lblIWSIcon.Name = "lblIWSIcon";
			this.lblIWSIcon.Size = new System.Drawing.Size(65, 65);
			this.lblIWSIcon.TabIndex = 0;
			// 
			// lblOpenInstructions
			// 
			this.lblOpenInstructions.Location = new System.Drawing.Point(77, 16);
			this.lblOpenInstructions.Name = "lblOpenInstructions";
			this.lblOpenInstructions.Size = new System.Drawing.Size(380, 65);
			this.lblOpenInstructions.TabIndex = 0;
			this.lblOpenInstructions.Text = "Select an ECW or JPEG 2000 image.  Enter a server name and select \"Get Catalog\" to display the available images.";
			this.lblOpenInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// grpAuthentication
			// 
			this.grpAuthentication.Controls.Add(this.txtPassword);
			this.grpAuthentication.Controls.Add(this.txtUsername);
			this.grpAuthentication.Controls.Add(this.lblPassword);
			this.grpAuthentication.Controls.Add(this.lblUserName);
			this.grpAuthentication.Location = new System.Drawing.Point(13, 400);
			this.grpAuthentication.Name = "grpAuthentication";
			this.grpAuthentication.Size = new System.Drawing.Size(500, 79);
			this.grpAuthentication.TabIndex = 0;
			this.grpAuthentication.TabStop = false;
			this.grpAuthentication.Text = "Authentication";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(74, 47);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(415, 20);
			this.txtPassword.TabIndex = 5;
			this.txtPassword.Tag = "Enter a password if your Image Web Server has security enabled.";
			this.txtPassword.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			this.txtPassword.TextChanged += new System.EventHandler(this.txtUsernameOrPassword_TextChanged);
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(74, 20);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(415, 20);
			this.txtUsername.TabIndex = 4;
			this.txtUsername.Tag = "Enter a username if your Image Web Server has security enabled.";
			this.txtUsername.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			this.txtUsername.TextChanged += new System.EventHandler(this.txtUsernameOrPassword_TextChanged);
			// 
			// lblPassword
			// 
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(12, 50);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(56, 13);
			this.lblPassword.TabIndex = 0;
			this.lblPassword.Text = "Password:";
			// 
			// lblUserName
			// 
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(10, 23);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(58, 13);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = "Username:";
			// 
			// grpECWPURL
			// 
			this.grpECWPURL.Controls.Add(this.chkECWPSSL);
			this.grpECWPURL.Controls.Add(this.cboECWPURL);
			this.grpECWPURL.Location = new System.Drawing.Point(13, 486);
			this.grpECWPURL.Name = "grpECWPURL";
			this.grpECWPURL.Size = new System.Drawing.Size(500, 75);
			this.grpECWPURL.TabIndex = 0;
			this.grpECWPURL.TabStop = false;
			this.grpECWPURL.Text = "ECWP Url";
			// 
			// chkECWPSSL
			// 
			this.chkECWPSSL.AutoSize = true;
			this.chkECWPSSL.Location = new System.Drawing.Point(7, 48);
			this.chkECWPSSL.Name = "chkECWPSSL";
			this.chkECWPSSL.Size = new System.Drawing.Size(275, 17);
			this.chkECWPSSL.TabIndex = 7;
			this.chkECWPSSL.Tag = "Check this checkbox if your Image Web Server is using SSL.";
			this.chkECWPSSL.Text = "Use secure (SSL) connection (if supported by server)";
			this.chkECWPSSL.UseVisualStyleBackColor = true;
			this.chkECWPSSL.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			this.chkECWPSSL.CheckedChanged += new System.EventHandler(this.chkECWPSSL_CheckedChanged);
			// 
			// cboECWPURL
			// 
			this.cboECWPURL.FormattingEnabled = true;
			this.cboECWPURL.Location = new System.Drawing.Point(7, 20);
			this.cboECWPURL.Name = "cboECWPURL";
			this.cboECWPURL.Size = new System.Drawing.Size(482, 21);
			this.cboECWPURL.TabIndex = 6;
			this.cboECWPURL.Tag = "The ECWP Url that will be openned.";
			this.cboECWPURL.SelectedIndexChanged += new System.EventHandler(this.cboECWPURL_SelectedIndexChanged);
			this.cboECWPURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboECWPURL_KeyPress);
			this.cboECWPURL.TextChanged += new System.EventHandler(this.cboECWPURL_TextChanged);
			this.cboECWPURL.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(437, 568);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Tag = "Close this dialog";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(356, 568);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 8;
			this.btnOpen.Tag = "Click open to open an ECW or JP2 file from a remote Image Web Server.";
			this.btnOpen.Text = "Add Layer";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.genteric_HelpRequested);
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// lblOpenStatus
			// 
			this.lblOpenStatus.AutoSize = true;
			this.lblOpenStatus.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblOpenStatus.Location = new System.Drawing.Point(215, 573);
			this.lblOpenStatus.Name = "lblOpenStatus";
			this.lblOpenStatus.Size = new System.Drawing.Size(0, 13);
			this.lblOpenStatus.TabIndex = 5;
			// 
			// frmOpenECWP
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(525, 600);
			this.Controls.Add(this.lblOpenStatus);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.grpECWPURL);
			this.Controls.Add(this.grpAuthentication);
			this.Controls.Add(this.grpOpenMain);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(533, 627);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(533, 627);
			this.Name = "frmOpenECWP";
			this.Text = "Open a remote ECW or JPEG 2000 Image";
			this.Load += new System.EventHandler(this.frmOpenECWP_Load);
			this.grpOpenMain.ResumeLayout(false);
			this.grpOpenMain.PerformLayout();
			this.grpAuthentication.ResumeLayout(false);
			this.grpAuthentication.PerformLayout();
			this.grpECWPURL.ResumeLayout(false);
			this.grpECWPURL.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void frmOpenECWP_Load(object sender, EventArgs e)
		{
			FillURLCBOBox();
			// Fills the address history from the cache; Escape then triggers btnCancel.
			cboECWPURL.Items.AddRange(ToolbarUtil.GetECWPAddressCache());
				
			this.CancelButton = btnCancel;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_bValid = false;
			Close();
		}

		private void btnGetCatalog_Click(object sender, EventArgs e)
		{
			GetCatalog();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenRemoteImage();
		}

		private void cboServerName_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateServerFilesList();
		}

		private void lstAvailableImages_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index is -1 when the list is cleared by a server change.
			if (lstAvailableImages.SelectedIndex < 0)
			{
				return;
			}

			string sURLLocation = ToolbarUtil.GetOptionsURLLocation();

			string selUrlFile = sURLLocation + "\\" + _sCurrentServer + "\\";
			selUrlFile+= ((string)lstAvailableImages.Items[lstAvailableImages.SelectedIndex]).Replace('/','#');
			selUrlFile+= ".url";
			string ecwpAddress = DecodeECWPFromUrlFile(selUrlFile);

			string [] splitParams = ecwpAddress.Split('|');
			if (splitParams.Length == 3)
			{
				cboECWPURL.Text = splitParams[0];
				txtUsername.Text = splitParams[1];
				txtPassword.Text = splitParams[2];
				// The three assignments above fire the credential change handler, which sets the
				// flag, so it is cleared afterwards.
				_bUserEditedUsernamePassword = false;
			}
			else if (splitParams.Length < 3)
			{
				// Typed credentials are kept only if the user entered them and both are non-blank.
				if (_bUserEditedUsernamePassword && txtUsername.Text.Trim() != 
                                                            "" && txtPassword.Text.Trim() != "")
				{
					cboECWPURL.Text = splitParams[0] + "|" + txtUsername.Text + "|" + 
                                                                            txtPassword.Text;
				}
				else
				{
					txtUsername.Text = "";
					txtPassword.Text = "";
					cboECWPURL.Text = splitParams[0];
				}
			}
			// The flag keeps the checkbox in step with the address without rewriting the address.
			_bSupressCheckedChangeEvent = true;
			chkECWPSSL.Checked = cboECWPURL.Text.Contains("ecwps://");
			_bSupressCheckedChangeEvent = false;
		}

		private void chkECWPSSL_CheckedChanged(object sender, EventArgs e)
		{
			if (!_bSupressCheckedChangeEvent)
			{
				cboECWPURL.Text = (chkECWPSSL.Checked ? cboECWPURL.Text.Replace("ecwp://", "ecwps://") : cboECWPURL.Text.Replace("ecwps://", "ecwp://"));
			}
			// Reset here too, since a Checked assignment that changes nothing raises no event.
			_bSupressCheckedChangeEvent = false;
		}

		private void txtUsernameOrPassword_TextChanged(object sender, EventArgs e)
		{
			string ecwpURL = cboECWPURL.Text;
			
			// Split always returns at least one part, so any non-blank address is rebuilt as
			// "first part|username|password".
			_bUserEditedUsernamePassword = true;

			if (ecwpURL.Trim() != "")
			{
				string [] splitParams = ecwpURL.Split('|');
				if (splitParams.Length >= 1)
				{
					ecwpURL = splitParams[0] + '|' + txtUsername.Text + '|' + txtPassword.Text;
					cboECWPURL.Text = ecwpURL;
				}
			}
		}

		/// <summary>
		/// Picking a history entry copies its credentials into the boxes.
		/// </summary>
		private void cboECWPURL_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateCboECWPURL();
			btnOpen.Enabled = (cboECWPURL.Text.Trim() != "");
		}

		private void cboECWPURL_TextChanged(object sender, EventArgs e)
		{
			btnOpen.Enabled = (cboECWPURL.Text.Trim() != "");
		}

		private void genteric_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Shows the control's Tag text as its tooltip; Handled stops the default help.
			Control aControl = (Control)sender;
			tltHelp.SetToolTip(aControl, (string)aControl.Tag);
			hlpevent.Handled = true;
		}

		private void cboServerName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter is consumed here and acts as the button press.
			if (e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				GetCatalog();
			}
		}

		private void cboECWPURL_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter is consumed here and opens the address, as the Add Layer button does.
			if (e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				OpenRemoteImage();
			}
		}
	}
}
