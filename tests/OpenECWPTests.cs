using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using NUnit.Framework;

namespace ECWJP2Toolbar.Tests
{
	/// <summary>
	/// The Open dialog against the image server stand-in, serving two images.
	/// </summary>
	[TestFixture]
	public class OpenECWPTests
	{
		Process imageServer;
		string server;
		string urlLocation;

		static int FreePort()
		{
			// Port 0 lets the system choose an unused port; the listener stops at once so the
			// server process can bind that port.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[TestFixtureSetUp]
		public void StartImageServer()
		{
			string images = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(Path.Combine(images, "aerial"));
			File.WriteAllText(Path.Combine(images, "city.ecw"), "");
			File.WriteAllText(Path.Combine(Path.Combine(images, "aerial"), "coast.jp2"), "");
			File.WriteAllText(Path.Combine(images, "notes.txt"), "");
			// The "host:port" form is what the dialog's server box takes; only the port part goes
			// on the server's command line.
			server = "127.0.0.1:" + FreePort();
			string exe = Path.Combine(Path.GetDirectoryName(typeof(OpenECWPTests).Assembly.Location), "ImageServer.exe");
			imageServer = Process.Start("mono", "\"" + exe + "\" " + server.Split(':')[1] + " \"" + images + "\"");
			// Polls up to 100 times, 100 ms apart, until the catalog answers; if it never answers,
			// the loop simply ends and the tests fail later.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new WebClient().DownloadString("http://" + server + "/");
					break;
				}
				catch (WebException)
				{
					System.Threading.Thread.Sleep(100);
				}
			}
		}

		[TestFixtureTearDown]
		public void StopImageServer()
		{
			imageServer.Kill();
		}

		[SetUp]
		public void SetUp()
		{
			urlLocation = Ui.FreshOptions();
		}

		static frmOpenECWP ShowOpen()
		{
			frmOpenECWP open = new frmOpenECWP();
			open.Show();
			return open;
		}

		frmOpenECWP ShowCatalog()
		{
			frmOpenECWP open = ShowOpen();
			Ui.Find<ComboBox>(open, "cboServerName").Text = server;
			// The list that Ui.During returns holds the messages shown, so an empty list means the
			// catalog loaded without an error box.
			Assert.IsEmpty(Ui.During(delegate { Ui.Click(open, "btnGetCatalog"); }));
			return open;
		}

		static string[] Items(ListBox list)
		{
			string[] items = new string[list.Items.Count];
			list.Items.CopyTo(items, 0);
			return items;
		}

		[Test]
		public void GetCatalogListsTheImagesAndRemembersTheServer()
		{
			frmOpenECWP open = ShowCatalog();
			// notes.txt is absent because the server lists only .ecw and .jp2 files; the leading
			// '/' comes from cutting the folder off each full path.
			string[] images = { "/aerial/coast.jp2", "/city.ecw" };
			Assert.AreEqual(images, Items(Ui.Find<ListBox>(open, "lstAvailableImages")));
			open.Close();

			// A reopened dialog, with no Get Catalog click, must still show the last server and
			// its images.
			open = ShowOpen();
			Assert.AreEqual(server, Ui.Find<ComboBox>(open, "cboServerName").Text);
			Assert.AreEqual(images, Items(Ui.Find<ListBox>(open, "lstAvailableImages")));
			open.Close();
		}

		[Test]
		public void GetCatalogRefusesAnEmptyOrUnreachableServer()
		{
			frmOpenECWP open = ShowOpen();
			ComboBox serverName = Ui.Find<ComboBox>(open, "cboServerName");
			Assert.AreEqual(new[] { "Invalid server name" }, Ui.During(delegate { Ui.Click(open, "btnGetCatalog"); }));

			// A fresh free port has no listener, so the download fails; the failed server must not
			// be added to the combo's list.
			serverName.Text = "127.0.0.1:" + FreePort();
			List<string> messages = Ui.During(delegate { Ui.Click(open, "btnGetCatalog"); });
			Assert.AreEqual(1, messages.Count);
			StringAssert.StartsWith("Unable to catalog server " + serverName.Text, messages[0]);
			Assert.AreEqual(0, serverName.Items.Count);
			Assert.AreEqual(0, Ui.Find<ListBox>(open, "lstAvailableImages").Items.Count);
			open.Close();
		}

		[Test]
		public void PickingAnImageFillsTheAddressWithCredentialsAndScheme()
		{
			frmOpenECWP open = ShowCatalog();
			ListBox images = Ui.Find<ListBox>(open, "lstAvailableImages");
			ComboBox address = Ui.Find<ComboBox>(open, "cboECWPURL");
			images.SelectedItem = "/city.ecw";
			Assert.AreEqual("ecwp://" + server + "/city.ecw", address.Text);

			Ui.Find<CheckBox>(open, "chkECWPSSL").Checked = true;
			Assert.AreEqual("ecwps://" + server + "/city.ecw", address.Text);
			Ui.Find<CheckBox>(open, "chkECWPSSL").Checked = false;

			Ui.Find<TextBox>(open, "txtUsername").Text = "bob";
			Ui.Find<TextBox>(open, "txtPassword").Text = "pw";
			images.SelectedItem = "/aerial/coast.jp2";
			// Typed credentials are appended as "|username|password".
			Assert.AreEqual("ecwp://" + server + "/aerial/coast.jp2|bob|pw", address.Text);
			open.Close();

			// Credentials kept in an image's .url file win over typed ones.
			File.WriteAllText(Path.Combine(Path.Combine(urlLocation, server.Replace(':', '@')), "#city.ecw.url"),
			                  "ecwp://" + server + "/city.ecw|ann|secret");
			// The file sits where CatalogServer puts it: a folder named after the server with ':'
			// turned to '@', holding "#city.ecw.url".
			open = ShowOpen();
			Ui.Find<TextBox>(open, "txtUsername").Text = "bob";
			Ui.Find<ListBox>(open, "lstAvailableImages").SelectedItem = "/city.ecw";
			Assert.AreEqual("ann", Ui.Find<TextBox>(open, "txtUsername").Text);
			Assert.AreEqual("secret", Ui.Find<TextBox>(open, "txtPassword").Text);
			open.Close();
		}

		[Test]
		public void AddLayerWritesTheUrlFileRemembersTheAddressAndCloses()
		{
			// A URL location whose name holds parentheses is kept as it is.
			urlLocation += " (copy)";
			// The path is stored before the dialog opens, so the dialog writes under it.
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.URL_PATH, urlLocation);
			string address = "ecwp://" + server + "/new/image.ecw|bob|pw";
			frmOpenECWP open = ShowOpen();
			Ui.Find<ComboBox>(open, "cboECWPURL").Text = address;
			Assert.IsEmpty(Ui.During(delegate { Ui.Click(open, "btnOpen"); }));

			// A successful Open leaves Valid true and the dialog closed and disposed.
			Assert.IsTrue(open.Valid());
			Assert.IsTrue(open.IsDisposed);
			// "/new/image.ecw" becomes "#new#image.ecw.url" under the server's folder, joined with
			// backslashes as CatalogServer joins it.
			string urlFile = urlLocation + "\\" + server.Replace(':', '@') + "\\#new#image.ecw.url";
			Assert.AreEqual(urlFile, open.GetURLFileToLoad());
			Assert.AreEqual(address, File.ReadAllText(urlFile));
			Assert.AreEqual(address, ToolbarUtil.GetECWPAddressCache()[0]);

			// The same image opened with other credentials updates its file.
			open = ShowOpen();
			Ui.Find<ComboBox>(open, "cboECWPURL").Text = "ecwp://" + server + "/new/image.ecw";
			Ui.Click(open, "btnOpen");
			Assert.AreEqual(urlFile, open.GetURLFileToLoad());
			// Unlike CatalogServer, which leaves an existing file alone, Open overwrites it, here
			// with the address that has no credentials.
			Assert.AreEqual("ecwp://" + server + "/new/image.ecw", File.ReadAllText(urlFile));
		}

		[Test]
		public void ARememberedAddressCanBePickedWithItsCredentials()
		{
			string address = "ecwps://" + server + "/city.ecw|ann|secret";
			ToolbarUtil.PushECWPtoECWPAddressCache(address, false);
			frmOpenECWP open = ShowOpen();
			ComboBox addresses = Ui.Find<ComboBox>(open, "cboECWPURL");
			// Picking the remembered entry by index, not typing it, is what fills the user name
			// and password.
			addresses.SelectedIndex = addresses.Items.IndexOf(address);
			Assert.AreEqual("ann", Ui.Find<TextBox>(open, "txtUsername").Text);
			Assert.AreEqual("secret", Ui.Find<TextBox>(open, "txtPassword").Text);
			Assert.AreEqual(address, addresses.Text);
			open.Close();
		}

		[Test]
		public void ABadAddressIsRefusedAndCancelClosesInvalid()
		{
			frmOpenECWP open = ShowOpen();
			Ui.Find<ComboBox>(open, "cboECWPURL").Text = "http://" + server + "/city.ecw";
			// An http address is refused with exactly one message, and the dialog stays open and
			// not valid.
			Assert.AreEqual(1, Ui.During(delegate { Ui.Click(open, "btnOpen"); }).Count);
			Assert.IsFalse(open.IsDisposed);
			Assert.IsFalse(open.Valid());

			Ui.Click(open, "btnCancel");
			Assert.IsTrue(open.IsDisposed);
			Assert.IsFalse(open.Valid());
			// After Cancel there is no file to load, so the result is the empty string.
			Assert.AreEqual("", open.GetURLFileToLoad());
		}

		[Test]
		public void AddressFormsAcceptedAndRefused()
		{
			// "||" passes because the pattern allows an empty user name and password.
			string[] good = { "ecwp://host/a.ecw", "ecwps://host:8080/dir/b.jp2", "ecwp://host/a.ecw|user|pass", "ecwp://host/a.ecw||" };
			string[] bad = { "", "http://host/a.ecw", "ecwp://host", "ecwp://host/", "ecwp:///a.ecw", "ecwp://host/|u|p", "ecwp://host/a.ecw|user" };
			foreach (string address in good)
			{
				Assert.IsTrue(ToolbarUtil.IsECWPPathValid(address, true), address);
			}
			foreach (string address in bad)
			{
				Assert.IsFalse(ToolbarUtil.IsECWPPathValid(address, true), address);
			}
		}

		[Test]
		public void RememberedAddressesAreLatestFirstWithoutRepeatsAtMostTen()
		{
			// After 12 pushes the list holds 11 down to 2; pushing 5 again moves it to the front,
			// giving 5, 11, 10, 9, 8, 7, 6, 4, 3, 2.
			for (int i = 0; i < 12; i++)
			{
				ToolbarUtil.PushECWPtoECWPAddressCache("ecwp://host/" + i + ".ecw", false);
			}
			ToolbarUtil.PushECWPtoECWPAddressCache("ecwp://host/5.ecw", false);
			string[] cache = ToolbarUtil.GetECWPAddressCache();
			Assert.AreEqual(10, cache.Length);
			Assert.AreEqual("ecwp://host/5.ecw", cache[0]);
			Assert.AreEqual("ecwp://host/11.ecw", cache[1]);
			Assert.AreEqual(1, Array.FindAll(cache, delegate(string a) { return a == "ecwp://host/5.ecw"; }).Length);
			Assert.AreEqual("ecwp://host/2.ecw", cache[9]);
		}
	}
}
