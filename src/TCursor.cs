/*
 * Loads a cursor embedded in this assembly's resources by file name, returning null instead of
 * throwing when it cannot be found or decoded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MIS
{
	public static class TCursor
	{
		public static Cursor GetCursor(string CursorName)
		{
			Cursor result = null;

			try
			{
				Assembly _Assembly = Assembly.GetExecutingAssembly();
				using (Stream _Stream = _Assembly.GetManifestResourceStream(_Assembly.GetName().Name + ".Resources." + CursorName))
				{
					result = new Cursor(_Stream);
				}
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
	}
}
