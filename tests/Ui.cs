using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using ECWJP2Toolbar;

namespace ECWJP2Toolbar.Tests
{
	/// <summary>
	/// Drives the dialogs as a user would: controls found by name, buttons clicked, modal windows
	/// answered while the code that shows them waits.
	/// </summary>
	static class Ui
	{
		public static void ClearOptions()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\ECWJP2Toolbar", false);
		}

		/// <summary>
		/// Clears the options and points the URL location at a new empty folder, returned.
		/// </summary>
		public static string FreshOptions()
		{
			ClearOptions();
			string urlLocation = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			ToolbarUtil.WriteStringToOptionsRegistry(ToolbarUtil.URL_PATH, urlLocation);
			return urlLocation;
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static void Click(Form form, string name)
		{
			Find<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// Runs action. Each message box that it shows is closed and its text returned; each other
		/// window that it opens is handed once to onForm.
		/// </summary>
		public static List<string> During(Action action, Action<Form> onForm)
		{
			List<string> messages = new List<string>();
			List<Form> seen = new List<Form>();
			foreach (Form form in Application.OpenForms)
			{
				seen.Add(form);
			}
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				List<Form> open = new List<Form>();
				foreach (Form form in Application.OpenForms)
				{
					open.Add(form);
				}
				foreach (Form form in open)
				{
					if (seen.Contains(form))
					{
						continue;
					}
					seen.Add(form);
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text != null)
					{
						messages.Add((string)text.GetValue(form));
						form.Close();
					}
					else
					{
						onForm(form);
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return messages;
		}

		public static List<string> During(Action action)
		{
			return During(action, delegate(Form form) { form.Close(); });
		}

		/// <summary>
		/// Whether clicking opens file: for the click, file is made a script that leaves a mark,
		/// as Process.Start runs an executable file here where Windows opens a viewer.
		/// </summary>
		public static bool Opens(string file, Action click)
		{
			string text = File.ReadAllText(file);
			string mark = file + ".opened";
			File.WriteAllText(file, "#!/bin/sh\ntouch \"" + mark + "\"\n");
			Process.Start("chmod", "+x \"" + file + "\"").WaitForExit();
			try
			{
				List<string> messages = During(click);
				for (int i = 0; i < 100 && !File.Exists(mark); i++)
				{
					System.Threading.Thread.Sleep(50);
				}
				return messages.Count == 0 && File.Exists(mark);
			}
			finally
			{
				File.Delete(mark);
				File.WriteAllText(file, text);
				Process.Start("chmod", "-x \"" + file + "\"").WaitForExit();
			}
		}
	}
}
