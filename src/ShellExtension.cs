/*
 * Writes and reads Windows registry keys. The methods in the first group register a file extension
 * under a progID, with an optional description, icon and open command, or test whether the
 * extension is registered. CheckTrial keeps a first-start timestamp under the current user's key
 * and reports whether five days have passed since then. No method keeps any state between calls;
 * every result comes straight from the registry.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ParticleCO
{
	public class ShellExtension
	{
        [DllImport("Kernel32.dll")]
        static extern uint GetShortPathName(
            string lpszLongPath,
            [Out] StringBuilder lpszShortPath,
            uint cchBuffer);

		/// <summary>
		/// Associate file extension with progID, description, icon and application. Via WMR.
		/// </summary>
		/// <param name="extension">File extension to associate.</param>
		/// <param name="progID">ProgID.</param>
		/// <param name="description">Description (or null).</param>
		/// <param name="icon">Path to icon file (or null).</param>
		/// <param name="application">Open-Verb application (or null).</param>
		public static void Associate(string extension, string progID, string description, string icon, string application)
		{   
			// The extension key's default value is written before the progID is checked, so the
			// extension is pointed at the progID even when no progID key is created.
			Registry.ClassesRoot.CreateSubKey(extension).SetValue("", progID);
			if (progID != null && progID.Length > 0)
				using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(progID))
				{
					if (description   != null) {key.SetValue("", description);}
					// The registry value has the form "path,index", so the shell takes icon index
					// 1 from the given file.
					if (icon          != null) {key.CreateSubKey("DefaultIcon").SetValue("", ShellExtension.ToShortPathName(icon) + ",1");}
					// The shell replaces %1 with the opened file's path; the quotes keep paths
					// with spaces together as a single argument.
					if (application   != null) {key.CreateSubKey(@"Shell\Open\Command").SetValue("", ShellExtension.ToShortPathName(application) + " \"%1\"");}
				}
		}

		public static bool IsAssociated(string extension)
		{
			return Registry.ClassesRoot.OpenSubKey(extension, false) != null;
		}

		/// <summary>
		/// Passes a buffer of 1000 characters as cchBuffer and returns whatever text the call left
		/// in it.
		/// </summary>
		private static string ToShortPathName(string longName)
		{
			StringBuilder s = new StringBuilder(1000);
			GetShortPathName(longName, s, (uint)s.Capacity);
			return s.ToString();
		}

		/// <summary>
		/// A missing key counts as a first start: the current time is stored and true is returned.
		/// </summary>
		public static bool CheckTrial()
		{
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Briretia\ParticleCO");

			if (key == null)
			{
				key = Registry.CurrentUser.CreateSubKey(@"Software\Briretia\ParticleCO");
				key.SetValue("Start", DateTime.Now);
				return true;
			}
			else
			{
				try
				{					
					// SetValue stored the DateTime as a string, so it is parsed back here. An
					// unreadable or missing value goes to the catch and ends the trial.
					DateTime start  = Convert.ToDateTime(key.GetValue("Start"));									
					if ((DateTime.Now - start).TotalDays > 5) //Test-Periode
						return false;
				}
				catch(Exception)
				{
					return false;
				}
				return true;
			}
		}
	}
}
