/*
 * Drives frmOptions and frmAbout directly, with options reset before each test. The tests check
 * that the path and sliders open from the stored values or from ToolbarUtil's defaults, that OK
 * stores the values and creates the folder, and that Cancel stores nothing. They also check that
 * stored values outside the sliders' range of 1 to 10 leave the sliders alone, that a path that
 * cannot be a folder is refused, and that F1 help shows a control's Tag. Finally, About must open
 * its readme and each licence from the install folder.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace ECWJP2Toolbar.Tests
{
	[TestFixture]
	public class OptionsAndAboutTests
	{
		[SetUp]
		public void SetUp()
		{
			Ui.FreshOptions();
		}

		static frmOptions ShowOptions()
		{
			frmOptions options = new frmOptions();
			options.Show();
			return options;
		}

		[Test]
		public void OptionsOpenWithDefaultsAndOKStoresWhatWasChanged()
		{
			// With nothing stored, the dialog must show ToolbarUtil's defaults.
			Ui.ClearOptions();
			frmOptions options = ShowOptions();
			Assert.AreEqual(ToolbarUtil.GetDefaultURLLocation(), Ui.Find<TextBox>(options, "txtURLPath").Text);
			Assert.IsFalse(Ui.Find<CheckBox>(options, "chkRemoteDisplayFullQuality").Checked);
			Assert.AreEqual(ToolbarUtil.DefaultWaitTime, Ui.Find<TrackBar>(options, "trkRemoteDisplayWaitTime").Value);
			Assert.AreEqual(ToolbarUtil.DefaultCacheSize, Ui.Find<TrackBar>(options, "trkCacheAmount").Value);

			string newFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Ui.Find<TextBox>(options, "txtURLPath").Text = newFolder;
			Ui.Find<CheckBox>(options, "chkRemoteDisplayFullQuality").Checked = true;
			Ui.Find<TrackBar>(options, "trkRemoteDisplayWaitTime").Value = 7;
			Ui.Find<TrackBar>(options, "trkCacheAmount").Value = 4;
			Ui.Click(options, "btnOK");
			Assert.IsTrue(options.IsDisposed);
			Assert.IsTrue(Directory.Exists(newFolder));

			options = ShowOptions();
			Assert.AreEqual(newFolder, Ui.Find<TextBox>(options, "txtURLPath").Text);
			Assert.IsTrue(Ui.Find<CheckBox>(options, "chkRemoteDisplayFullQuality").Checked);
			Assert.AreEqual(7, Ui.Find<TrackBar>(options, "trkRemoteDisplayWaitTime").Value);
			// The cache setting is checked through its display text: a slider at 4 reads 40%.
			Assert.AreEqual("40%", Ui.Find<TextBox>(options, "txtCacheDisplay").Text);
			options.Close();
		}

		[Test]
		public void PathDefaultsAndCancelLeaveTheStoredOptions()
		{
			string stored = ToolbarUtil.GetOptionsURLLocation();
			// 9 is stored directly, so the test can check that Cancel keeps it even after Defaults
			// moved the slider back to 2.
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.MAX_CACHE, "9");
			frmOptions options = ShowOptions();

			bool chooserShown = false;
			// The folder chooser is closed without a choice, so the path box must keep the stored
			// path.
			Ui.During(delegate { Ui.Click(options, "btnURLPathSelect"); },
			          delegate(Form chooser) { chooserShown = true; chooser.Close(); });
			Assert.IsTrue(chooserShown);
			Assert.AreEqual(stored, Ui.Find<TextBox>(options, "txtURLPath").Text);

			Ui.Click(options, "btnDefaults");
			Assert.AreEqual(ToolbarUtil.GetDefaultURLLocation(), Ui.Find<TextBox>(options, "txtURLPath").Text);
			Assert.AreEqual(ToolbarUtil.DefaultCacheSize, Ui.Find<TrackBar>(options, "trkCacheAmount").Value);

			Ui.Click(options, "btnCancel");
			Assert.IsTrue(options.IsDisposed);
			Assert.AreEqual(stored, ToolbarUtil.GetOptionsURLLocation());
			Assert.AreEqual(9, ToolbarUtil.GetOptionsMaxCache());
		}

		[Test]
		public void StoredValueOutsideTheSliderRangeLeavesTheSliderAlone()
		{
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.MAX_CACHE, "42");
			frmOptions options = ShowOptions();
			// The slider keeps its own position and the display stays empty rather than showing
			// 42.
			Assert.AreNotEqual(42, Ui.Find<TrackBar>(options, "trkCacheAmount").Value);
			Assert.AreEqual("", Ui.Find<TextBox>(options, "txtCacheDisplay").Text);
			options.Close();

			// 0 is below the sliders' range of 1 to 10 too.
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.MAX_CACHE, "0");
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.READ_WAIT_TIME, "0");
			options = ShowOptions();
			// TrackBar.Value throws ArgumentOutOfRangeException outside Minimum to Maximum, so the
			// dialog must check stored values before setting them or it would fail to open.
			Assert.IsFalse(options.IsDisposed);
			Assert.AreEqual("", Ui.Find<TextBox>(options, "txtCacheDisplay").Text);
			Assert.AreEqual("", Ui.Find<TextBox>(options, "txtRemoteDisplayWaitTime").Text);
			options.Close();
		}

		[Test]
		public void OKWithAPathThatCannotBeAFolderSaysSoAndStaysOpen()
		{
			// GetTempFileName creates the file, so this path names a file and cannot become a
			// folder; "" is the other refused case.
			string file = Path.GetTempFileName();
			frmOptions options = ShowOptions();
			foreach (string path in new[] { "", file })
			{
				Ui.Find<TextBox>(options, "txtURLPath").Text = path;
				Assert.AreEqual(new[] { "Invalid path for URL location" }, Ui.During(delegate { Ui.Click(options, "btnOK"); }), path);
				Assert.IsFalse(options.IsDisposed);
			}
			options.Close();
		}

		[Test]
		public void HelpOnAControlShowsItsTag()
		{
			frmOptions options = ShowOptions();
			TextBox path = Ui.Find<TextBox>(options, "txtURLPath");
			// OnHelpRequested is protected, so reflection raises it as pressing F1 on the control
			// would.
			typeof(Control).GetMethod("OnHelpRequested", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(path, new object[] { new HelpEventArgs(path.Location) });
			// tltHelp is a private field of the form, read through reflection.
			ToolTip help = (ToolTip)typeof(frmOptions).GetField("tltHelp", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(options);
			Assert.AreEqual(path.Tag, help.GetToolTip(path));
			options.Close();
		}

		[Test]
		public void AboutShowsItsVersionReleaseNotesAndEachLicence()
		{
			frmAbout about = new frmAbout();
			about.Show();
			Assert.AreEqual("Version 4.1", Ui.Find<Label>(about, "lblAboutVersion").Text);
			string install = ToolbarUtil.GetInstallPath();
			// readme.txt must lie in the folder that holds the assembly, as GetInstallPath finds
			// it.
			Assert.IsTrue(Ui.Opens(Path.Combine(install, "readme.txt"), delegate { Ui.Click(about, "btnAboutReleaseNotes"); }));

			ComboBox licences = Ui.Find<ComboBox>(about, "cboLicenses");
			// The names follow the order of the combo's items; each licence is a .txt file under
			// Third-party in the install folder.
			string[] files = { "geotiff", "jpeg", "j2000", "mitab", "tinyxml", "xerces", "zlib" };
			Assert.AreEqual(files.Length, licences.Items.Count);
			for (int i = 0; i < files.Length; i++)
			{
				licences.SelectedIndex = i;
				string file = Path.Combine(Path.Combine(install, "Third-party"), files[i] + ".txt");
				Assert.IsTrue(Ui.Opens(file, delegate { Ui.Click(about, "btnLicenses"); }), file);
			}
			about.Close();
		}
	}
}
