/*
 * Runs the About dialog. On load it fills in the version text and selects the first license entry.
 * Each button builds a path under the install folder from ToolbarUtil.GetInstallPath and hands it
 * to ToolbarUtil.Exec, together with a message text for when the file cannot be opened.
 */
using System;
using System.Windows.Forms;

namespace ECWJP2Toolbar
{
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            lblAboutVersion.Text = "Version 4.1";                        
            // Preselecting index 0 keeps btnLicenses_Click from reading Items[-1]. The list is
            // DropDownList style, so the user cannot clear the selection afterwards.
            cboLicenses.SelectedIndex = 0;
        }    

        private void btnAboutReleaseNotes_Click(object sender, EventArgs e)
        {
            string strPath = ToolbarUtil.GetInstallPath();
            // The leading backslash is needed because the file name is joined to the install path
            // by plain concatenation.
            string filename = "\\readme.txt";            
            ToolbarUtil.Exec(strPath + filename, "Unable to open release notes.");
        }

        private void btnAboutOK_Click(object sender, EventArgs e)
        {
            this.Close();            
        }

        private void btnLicenses_Click(object sender, EventArgs e)
        {
            string selected = (string)cboLicenses.Items[cboLicenses.SelectedIndex];
            string strPath = ToolbarUtil.GetInstallPath();
            string msg     = "Unable to display license agreement, please reinstall this application.";

            // These strings must match the combo items in the designer exactly. For example, "JPEG
            // Library" maps to jpeg.txt, and an item matching no branch opens nothing.
            if (selected == "TinyXML")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\tinyxml.txt", msg);
            }
            else if (selected == "Mitab")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\mitab.txt", msg);
            }
            else if (selected == "Xerces")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\xerces.txt", msg);
            }
            else if (selected == "Zlib")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\zlib.txt", msg);
            }
            else if (selected == "Geotiff")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\geotiff.txt", msg);
            }
            else if (selected == "J2000")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\j2000.txt", msg);
            }
            else if (selected == "JPEG Library")
            {
                ToolbarUtil.Exec(strPath + "\\Third-party\\jpeg.txt", msg);
            }
        }    
    }
}
