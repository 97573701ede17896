/*
 * Keeps process-wide settings in static fields with defaults, some of which parseCommandLine
 * overwrites from the flags the instrument is started with.
 */
using System.Windows.Forms;

namespace Utility
{
	public static class InstrumentSettings
	{
		public static int defaultStepping = 10;
		/// <summary>
		/// Milliseconds, set by -interval.
		/// </summary>
		public static int valueReadInterval = 200;
		public static string panelName;
		public static string instrumentNumber;
		public static bool lockInstrument = false;
		public static string instrumentLighting = "Basic";
		public static bool enableNightMode = true;
		public static bool instrumentLicensed = false;
	}

	public static class ApplicationSettings
	{
		/// <summary>
		/// Set from the executable's folder when the class is first used.
		/// </summary>
		public static string dataFilePath = Application.StartupPath;
		/// <summary>
		/// Null until assigned; IniFiles and the settings dialog both read the file at this path.
		/// </summary>
		public static string iniPathInstrument;
	}

	public static class StartUp
	{
		// args as Environment.GetCommandLineArgs(): the program, then flag pairs from the panel that starts the instrument:
		// -panel NAME -instrument N -lock true|false -interval MS -lighting Basic|Advanced -nightmode true|false
		public static void parseCommandLine(string[] args)
		{
			// Stopping before the last token means every flag has a following value; a trailing
			// flag without one is ignored.
			for (int i = 1; i < args.Length - 1; i++)
			{
				string value = args[i + 1];
				switch (args[i])
				{
					case "-panel": InstrumentSettings.panelName = value; break;
					case "-instrument": InstrumentSettings.instrumentNumber = value; break;
					// bool.Parse accepts only true or false in any case and throws FormatException
					// otherwise, as int.Parse does for -interval.
					case "-lock": InstrumentSettings.lockInstrument = bool.Parse(value); break;
					case "-interval": InstrumentSettings.valueReadInterval = int.Parse(value); break;
					case "-lighting": InstrumentSettings.instrumentLighting = value; break;
					case "-nightmode": InstrumentSettings.enableNightMode = bool.Parse(value); break;
					// An unknown token skips the i++ below, so the next token is tried as a flag:
					// with prog -x -panel P1, i is 1 for -x, 2 for -panel, sets P1, then jumps
					// past it.
					default: continue;
				}
				i++;
			}
		}
	}
}
