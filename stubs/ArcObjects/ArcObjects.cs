// Stand-in for ArcMap's ArcObjects assemblies (ESRI.ArcGIS.*), which can't be had here: only the
// types and members that the plug-in and the host stand-in call, doing the plain work.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using ESRI.ArcGIS.Carto;

namespace ESRI.ArcGIS.Framework
{
	public interface IDocument
	{
	}

	public interface IApplication
	{
		IDocument Document { get; }
	}

	public class ApplicationClass : IApplication
	{
		readonly IDocument document;

		public ApplicationClass(IDocument document)
		{
			this.document = document;
		}

		public IDocument Document
		{
			get { return document; }
		}
	}
}

namespace ESRI.ArcGIS.ArcMapUI
{
	public interface IMxDocument : ESRI.ArcGIS.Framework.IDocument
	{
		IMap FocusMap { get; }
		IActiveView ActiveView { get; }
	}

	/// <summary>A document in data view: its focus map is also its active view.</summary>
	public class MxDocumentClass : IMxDocument
	{
		readonly MapClass map = new MapClass();

		public IMap FocusMap
		{
			get { return map; }
		}

		public IActiveView ActiveView
		{
			get { return map; }
		}
	}
}

namespace ESRI.ArcGIS.Carto
{
	public interface ILayer
	{
		string Name { get; }
	}

	public interface IRasterLayer : ILayer
	{
		string FilePath { get; }
		void CreateFromFilePath(string path);
	}

	public interface IMap
	{
		int LayerCount { get; }
		ILayer get_Layer(int index);
		void AddLayer(ILayer layer);
	}

	public interface IActiveView
	{
		void Refresh();
	}

	public class RasterLayerClass : IRasterLayer
	{
		string filePath;

		/// <summary>The file's name, extension included.</summary>
		public string Name
		{
			get { return filePath.Substring(filePath.LastIndexOfAny(new char[] { '/', '\\' }) + 1); }
		}

		public string FilePath
		{
			get { return filePath; }
		}

		public void CreateFromFilePath(string path)
		{
			if (!File.Exists(path))
			{
				throw new FileNotFoundException("Unable to create a raster layer from " + path, path);
			}
			filePath = path;
		}
	}

	public class MapClass : IMap, IActiveView
	{
		readonly List<ILayer> layers = new List<ILayer>();

		public event EventHandler Refreshed;

		public int LayerCount
		{
			get { return layers.Count; }
		}

		public ILayer get_Layer(int index)
		{
			return layers[index];
		}

		public void AddLayer(ILayer layer)
		{
			layers.Add(layer);
		}

		/// <summary>
		/// This stub only raises Refreshed, which the tests watch; the real IActiveView.Refresh
		/// redraws the view and has no such event.
		/// </summary>
		public void Refresh()
		{
			if (Refreshed != null)
			{
				Refreshed(this, EventArgs.Empty);
			}
		}
	}
}

namespace ESRI.ArcGIS.ADF.BaseClasses
{
	public abstract class BaseToolbar
	{
		readonly List<string> items = new List<string>();

		public abstract string Caption { get; }

		/// <summary>The ProgIDs of the toolbar's commands, in order.</summary>
		public IList<string> Items
		{
			get { return items.AsReadOnly(); }
		}

		protected void AddItem(string progId)
		{
			items.Add(progId);
		}
	}

	public abstract class BaseCommand
	{
		protected string m_caption;
		protected string m_category;
		protected string m_toolTip;

		public string Caption
		{
			get { return m_caption; }
		}

		public string Tooltip
		{
			get { return m_toolTip; }
		}

		public abstract void OnCreate(object hook);

		public virtual void OnClick()
		{
		}
	}
}

namespace ESRI.ArcGIS.ADF.CATIDs
{
	/// <summary>
	/// Marks a registered class (regKey: HKEY_CLASSES_ROOT\CLSID\{guid}) as implementing a
	/// component category, where ArcMap looks for toolbars and commands.
	/// </summary>
	static class ComponentCategory
	{
		static string KeyOf(string regKey, string category)
		{
			return regKey.Substring(regKey.IndexOf('\\') + 1) + @"\Implemented Categories\" + category;
		}

		public static void Register(string regKey, string category)
		{
			Registry.ClassesRoot.CreateSubKey(KeyOf(regKey, category)).Close();
		}

		public static void Unregister(string regKey, string category)
		{
			Registry.ClassesRoot.DeleteSubKey(KeyOf(regKey, category), false);
		}
	}

	public static class MxCommandBars
	{
		public static void Register(string regKey)
		{
			// The ESRI ADF class writes the category's GUID as the key under Implemented
			// Categories, whereas this stub writes the word MxCommandBars; MxCommands below does
			// likewise.
			ComponentCategory.Register(regKey, "MxCommandBars");
		}

		public static void Unregister(string regKey)
		{
			ComponentCategory.Unregister(regKey, "MxCommandBars");
		}
	}

	public static class MxCommands
	{
		public static void Register(string regKey)
		{
			ComponentCategory.Register(regKey, "MxCommands");
		}

		public static void Unregister(string regKey)
		{
			ComponentCategory.Unregister(regKey, "MxCommands");
		}
	}
}
