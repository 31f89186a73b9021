using System.Windows.Forms;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;
using NUnit.Framework;

namespace ECWJP2Toolbar.Tests
{
	[TestFixture]
	public class CommandTests
	{
		MxDocumentClass document;
		OpenRemoteImageCommand command;
		bool refreshed;

		[SetUp]
		public void SetUp()
		{
			Ui.FreshOptions();
			document = new MxDocumentClass();
			((MapClass)document.FocusMap).Refreshed += delegate { refreshed = true; };
			refreshed = false;
			command = new OpenRemoteImageCommand();
			command.OnCreate(new ApplicationClass(document));
		}

		[Test]
		public void OpenAddsTheDialogsUrlFileToTheFocusMap()
		{
			string url = null;
			Ui.During(command.OnClick, delegate(Form form)
			{
				frmOpenECWP open = (frmOpenECWP)form;
				Ui.Find<ComboBox>(open, "cboECWPURL").Text = "ecwp://host/images/city.ecw";
				Ui.Click(open, "btnOpen");
				url = open.GetURLFileToLoad();
			});
			Assert.AreEqual(1, document.FocusMap.LayerCount);
			IRasterLayer layer = (IRasterLayer)document.FocusMap.get_Layer(0);
			Assert.AreEqual(url, layer.FilePath);
			// The layer's name is the .url file's name: the image path /images/city.ecw with each
			// '/' turned to '#', plus .url.
			Assert.AreEqual("#images#city.ecw.url", layer.Name);
			Assert.IsTrue(refreshed);
		}

		[Test]
		public void CancelledOpenAddsNothing()
		{
			Ui.During(command.OnClick, delegate(Form form) { Ui.Click(form, "btnCancel"); });
			Assert.AreEqual(0, document.FocusMap.LayerCount);
			Assert.IsFalse(refreshed);
		}
	}
}
