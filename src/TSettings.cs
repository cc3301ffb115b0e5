/*
 * Keeps program-wide values in static members: a registry subkey path, the window caption, the
 * welcome text, the main window state and an integer extension type.
 */
using System;
using System.Windows.Forms;

namespace MIS
{
	public static class TSettings
	{
		public static class General
		{
			public const string RegistryKEY = "Software\\ObsaBex\\MUImageSkinner";
			private const string _ProgramCaption = "MU Image Skinner © ~year Alex";

			private static FormWindowState _MainWindowState = FormWindowState.Normal;
			private static string _Welcome = "Hello and Welcome!" + Environment.NewLine + Environment.NewLine +
			"We are hoping that this free program will become the best assistant for you in your server's management." + Environment.NewLine +
			"If you get an issue, suggest or thank then feel free to enter our support forum!" + Environment.NewLine + Environment.NewLine +
			"Enjoy!" + Environment.NewLine + Environment.NewLine +
			"With the respect, " + Environment.NewLine + "Sample Team. (ST Team)";
			/// <summary>
			/// Starts at 0 and, like _MainWindowState, lives only in memory: nothing in this class
			/// saves or loads it.
			/// </summary>
			private static int _ExtensionType = 0;

			public static string FileVersion { get { return Application.ProductVersion; } }
			public static string CreationDate { get { return "11.10.2008"; } }

			public static FormWindowState MainWindowState
			{
				get { return _MainWindowState; }
				set { _MainWindowState = value; }
			}
			public static string ProgramCaption
			{
				get
				{
					// Replaces the ~year marker with a single year during the first year, and with
					// a range from that year to the current one afterwards.
					string _Year = DateTime.Now.Year == 2008 ? "2008" : "2008-" + DateTime.Now.Year.ToString();
					return _ProgramCaption.Replace("~year", _Year);
				}
			}
			public static string Welcome { get { return _Welcome; } }
			public static int ExtensionType
			{
				get { return _ExtensionType; }
				set { _ExtensionType = value; }
			}
		}
	}
}
