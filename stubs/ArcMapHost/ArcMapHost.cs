// Stand-in for ArcMap, the host program that loads the plug-in, which can't be had here. It makes
// the ArcObjects stand-in's application with its document and map, creates the plug-in's toolbar,
// gives each of its commands a button, and lists the focus map's layers after each click.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ESRI.ArcGIS.ADF.BaseClasses;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Framework;

namespace ArcMapHost
{
	static class ArcMapHost
	{
		[STAThread]
		static void Main()
		{
			IMxDocument document = new MxDocumentClass();
			IApplication application = new ApplicationClass(document);
			BaseToolbar toolbar = new ECWJP2Toolbar.ECWToolbar();

			Form window = new Form();
			window.Text = "ArcMap stand-in";
			window.Size = new System.Drawing.Size(640, 320);
			FlowLayoutPanel bar = new FlowLayoutPanel();
			bar.Dock = DockStyle.Top;
			bar.AutoSize = true;
			Label caption = new Label();
			caption.Text = toolbar.Caption;
			caption.AutoSize = true;
			bar.Controls.Add(caption);
			ListBox layers = new ListBox();
			layers.Dock = DockStyle.Fill;
			ToolTip tips = new ToolTip();

			foreach (string progId in toolbar.Items)
			{
				BaseCommand command = CreateFromProgId(toolbar.GetType().Assembly, progId);
				command.OnCreate(application);
				Button button = new Button();
				button.Text = command.Caption;
				button.AutoSize = true;
				tips.SetToolTip(button, command.Tooltip);
				button.Click += delegate
				{
					command.OnClick();
					ListLayers(document.FocusMap, layers);
				};
				bar.Controls.Add(button);
			}

			window.Controls.Add(layers);
			window.Controls.Add(bar);
			Application.Run(window);
		}

		/// <summary>Without COM, a ProgID is looked up among the plug-in's classes.</summary>
		static BaseCommand CreateFromProgId(Assembly plugin, string progId)
		{
			foreach (Type type in plugin.GetTypes())
			{
				object[] ids = type.GetCustomAttributes(typeof(ProgIdAttribute), false);
				if (ids.Length > 0 && ((ProgIdAttribute)ids[0]).Value == progId)
				{
					return (BaseCommand)Activator.CreateInstance(type);
				}
			}
			throw new ArgumentException("No class has the ProgID " + progId);
		}

		static void ListLayers(IMap map, ListBox layers)
		{
			layers.Items.Clear();
			for (int i = 0; i < map.LayerCount; i++)
			{
				IRasterLayer layer = (IRasterLayer)map.get_Layer(i);
				layers.Items.Add(layer.Name + "    " + layer.FilePath);
			}
		}
	}
}
