using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ECWJP2Toolbar
{
	/// <summary>
	/// Shared helpers of the dialogs: the options kept in the current user's registry, the install
	/// folder, opening documents, and the remote image server's catalog and addresses.
	/// </summary>
	public class ToolbarUtil
	{
		// Names of the option values, all kept as strings under OPTIONS_KEY.
		public const string URL_PATH = "URLPath";
		public const string READ_ALL_DATA = "ReadAllData";
		public const string READ_WAIT_TIME = "ReadWaitTime";
		public const string MAX_CACHE = "MaxCache";
		const string ECWP_ADDRESS_CACHE = "ECWPAddressCache";

		// Slider positions, inside the Options dialog's range of 1 to 10.
		public const int DefaultWaitTime = 3;
		public const int DefaultCacheSize = 2;

		const int MaxCachedAddresses = 10;
		const string OPTIONS_KEY = @"Software\ECWJP2Toolbar\Options";

		// ecwp:// or ecwps://, a server, an image path, and optionally "|username|password".
		static readonly Regex ECWPAddress = new Regex(@"^ecwps?://[^/|]+/[^|]+(\|[^|]*\|[^|]*)?$");

		public static void WriteStringToOptionsRegistry(string name, string value)
		{
			WriteToOptionsRegistry(name, value);
		}

		static void WriteToOptionsRegistry(string name, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(OPTIONS_KEY))
			{
				key.SetValue(name, value);
			}
		}

		static object ReadFromOptionsRegistry(string name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(OPTIONS_KEY))
			{
				return key == null ? null : key.GetValue(name);
			}
		}

		static int ReadIntFromOptionsRegistry(string name, int defaultValue)
		{
			int value;
			return int.TryParse(ReadFromOptionsRegistry(name) as string, out value) ? value : defaultValue;
		}

		public static string GetDefaultURLLocation()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
			                    "ECWJP2Toolbar", "URL");
		}

		public static string GetOptionsURLLocation()
		{
			string location = ReadFromOptionsRegistry(URL_PATH) as string;
			return string.IsNullOrEmpty(location) ? GetDefaultURLLocation() : location;
		}

		public static bool GetOptionsFullQuality()
		{
			return (ReadFromOptionsRegistry(READ_ALL_DATA) as string) == "1";
		}

		public static int GetOptionsReadWaitTime()
		{
			return ReadIntFromOptionsRegistry(READ_WAIT_TIME, DefaultWaitTime);
		}

		public static int GetOptionsMaxCache()
		{
			return ReadIntFromOptionsRegistry(MAX_CACHE, DefaultCacheSize);
		}

		/// <summary>
		/// The folder that holds ECWJP2Toolbar.dll, with the release notes and licences beside it.
		/// </summary>
		public static string GetInstallPath()
		{
			return Path.GetDirectoryName(typeof(ToolbarUtil).Assembly.Location);
		}

		/// <summary>
		/// Opens the document in the viewer the system has for it, or shows errorMessage.
		/// </summary>
		public static void Exec(string path, string errorMessage)
		{
			if (File.Exists(path))
			{
				try
				{
					Process.Start(path);
					return;
				}
				catch (Exception)
				{
				}
			}
			ShowError(errorMessage, false);
		}

		static void ShowError(string message, bool bSilent)
		{
			if (!bSilent)
			{
				MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Reads the image server's catalog, one image path a line, and writes a .url file holding
		/// the ecwp address of each image that has none yet.
		/// </summary>
		public static bool CatalogServer(string server, string urlLocation, bool bSilent)
		{
			string catalog;
			try
			{
				using (WebClient client = new WebClient())
				{
					catalog = client.DownloadString("http://" + server + "/");
				}
			}
			catch (Exception ex)
			{
				ShowError("Unable to catalog server " + server + "\n" + ex.Message, bSilent);
				return false;
			}

			string serverFolder = urlLocation + "\\" + server.Replace(':', '@');
			Directory.CreateDirectory(serverFolder);
			foreach (string line in catalog.Split('\n'))
			{
				string imagePath = line.Trim();
				string urlFile = serverFolder + "\\" + imagePath.Replace('/', '#') + ".url";
				// A file already there may hold credentials saved when the image was opened.
				if (imagePath != "" && !File.Exists(urlFile))
				{
					File.WriteAllText(urlFile, "ecwp://" + server + imagePath);
				}
			}
			return true;
		}

		public static bool IsECWPPathValid(string address, bool bSilent)
		{
			if (ECWPAddress.IsMatch(address))
			{
				return true;
			}
			ShowError("Invalid ECWP address: " + address +
			          "\nThe address must have the form ecwp://server/path/image.ecw", bSilent);
			return false;
		}

		/// <summary>
		/// Recently opened addresses, the latest first.
		/// </summary>
		public static string[] GetECWPAddressCache()
		{
			return ReadFromOptionsRegistry(ECWP_ADDRESS_CACHE) as string[] ?? new string[0];
		}

		/// <summary>
		/// Puts the address first in the recently opened list. A failure throws, whatever bSilent.
		/// </summary>
		public static void PushECWPtoECWPAddressCache(string address, bool bSilent)
		{
			List<string> addresses = new List<string>(GetECWPAddressCache());
			addresses.Remove(address);
			addresses.Insert(0, address);
			if (addresses.Count > MaxCachedAddresses)
			{
				addresses.RemoveRange(MaxCachedAddresses, addresses.Count - MaxCachedAddresses);
			}
			WriteToOptionsRegistry(ECWP_ADDRESS_CACHE, addresses.ToArray());
		}
	}
}
