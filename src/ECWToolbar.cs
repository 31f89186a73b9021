/*
 * An ArcMap toolbar of three commands, each named by the ProgID that its class declares below.
 * Registration adds the toolbar and the commands to ArcMap's categories. ArcMap hands every
 * command the application through OnCreate, which must run before OnClick. Each click shows a
 * modal dialog. The open command turns the dialog's chosen .url file into a raster layer of the
 * focus map and then redraws the view.
 */
using System.Runtime.InteropServices;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ADF.CATIDs;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;

namespace ECWJP2Toolbar
{
	/// <summary>
	/// The toolbar that ArcMap loads once the installer has registered the assembly for COM.
	/// </summary>
	[Guid("DCC2F7B7-6F10-4DCD-B8A1-4C6435B83C6F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ECWJP2Toolbar.ECWToolbar")]
	[ComVisible(true)]
	public sealed class ECWToolbar : BaseToolbar
	{
		[ComRegisterFunction]
		static void RegisterFunction(string regKey)
		{
			MxCommandBars.Register(regKey);
		}

		[ComUnregisterFunction]
		static void UnregisterFunction(string regKey)
		{
			MxCommandBars.Unregister(regKey);
		}

		public ECWToolbar()
		{
			// Each string must equal a ProgId attribute below, or the item resolves to no class;
			// the order here is the order of the toolbar's items.
			AddItem("ECWJP2Toolbar.OpenRemoteImageCommand");
			AddItem("ECWJP2Toolbar.OptionsCommand");
			AddItem("ECWJP2Toolbar.AboutCommand");
		}

		public override string Caption
		{
			get { return "ECW JPEG 2000"; }
		}
	}

	/// <summary>
	/// Keeps ArcMap's application, handed in as the hook. Registration also runs for each derived
	/// command, which puts it in ArcMap's command category.
	/// </summary>
	[ComVisible(true)]
	public abstract class ECWJP2Command : BaseCommand
	{
		protected IApplication m_application;

		protected ECWJP2Command(string caption, string toolTip)
		{
			m_category = "ECW JPEG 2000";
			m_caption = caption;
			m_toolTip = toolTip;
		}

		[ComRegisterFunction]
		static void RegisterFunction(string regKey)
		{
			MxCommands.Register(regKey);
		}

		[ComUnregisterFunction]
		static void UnregisterFunction(string regKey)
		{
			MxCommands.Unregister(regKey);
		}

		public override void OnCreate(object hook)
		{
			// OpenRemoteImageCommand.OnClick reaches the map through this field, so it stays unset
			// until the host calls OnCreate.
			m_application = hook as IApplication;
		}
	}

	[Guid("5EBEB49D-5F4D-4F55-8ED5-9E6A7328FB19")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ECWJP2Toolbar.OpenRemoteImageCommand")]
	public sealed class OpenRemoteImageCommand : ECWJP2Command
	{
		public OpenRemoteImageCommand()
			: base("Open remote image", "Add an ECW or JPEG 2000 image from an Image Web Server")
		{
		}

		public override void OnClick()
		{
			using (frmOpenECWP dialog = new frmOpenECWP())
			{
				// The DialogResult is not used; Valid tells whether Open succeeded, and it stays
				// false after Cancel or after a refused address.
				dialog.ShowDialog();
				if (dialog.Valid())
				{
					IRasterLayer rasterLayer = new RasterLayerClass();
					// The layer's path is the local .url file that the dialog wrote, which holds
					// the ecwp address, not the address itself.
					rasterLayer.CreateFromFilePath(dialog.GetURLFileToLoad());
					IMxDocument document = (IMxDocument)m_application.Document;
					document.FocusMap.AddLayer(rasterLayer);
					// The refresh comes after AddLayer so that the redrawn view includes the new
					// layer.
					document.ActiveView.Refresh();
				}
			}
		}
	}

	[Guid("AAE76C46-14C1-447B-878A-CF4EF0250A68")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ECWJP2Toolbar.OptionsCommand")]
	public sealed class OptionsCommand : ECWJP2Command
	{
		public OptionsCommand()
			: base("Options", "Remote display, cache and URL location options")
		{
		}

		public override void OnClick()
		{
			using (frmOptions dialog = new frmOptions())
			{
				dialog.ShowDialog();
			}
		}
	}

	[Guid("8C81C08C-B9FB-486E-800C-DC3B14051164")]
	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("ECWJP2Toolbar.AboutCommand")]
	public sealed class AboutCommand : ECWJP2Command
	{
		public AboutCommand()
			: base("About", "About the ECW JPEG 2000 toolbar")
		{
		}

		public override void OnClick()
		{
			using (frmAbout dialog = new frmAbout())
			{
				dialog.ShowDialog();
			}
		}
	}
}
