/*
 * Open must start each test: it resets the static settings, data folder and shared memory that
 * earlier tests leave behind. Run and Until pump the message loop, the only way the form's Windows
 * Forms timers tick while a test holds the thread.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MemoryMap;
using MemoryMapComponent;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using Utility;
using Xunit;

// Starts the instrument as the program does, with a command line of the test's choosing, an INI and zeroed shared memory.
static class Instrument
{
	// Mono's own: replaces the command line that Environment.GetCommandLineArgs() gives.
	[DllImport("__Internal")]
	private static extern int mono_runtime_set_main_args(int argc, string[] argv);

	public static FloatingToolForm Open(string ini, params string[] args)
	{
		// These statics outlive a form, so each Open restores the defaults the tests assume.
		InstrumentSettings.lockInstrument = false;
		InstrumentSettings.instrumentLighting = "Basic";
		InstrumentSettings.enableNightMode = true;
		ApplicationSettings.dataFilePath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "MVP50.Tests", Guid.NewGuid().ToString("N"))).FullName;
		ClearSharedMemory();
		string[] own = Environment.GetCommandLineArgs();
		string[] startArgs = new[] { own[0] }.Concat(args).ToArray();
		// The form reads its arguments while it is constructed. The chosen line is in place only
		// for that, and finally restores the runner's own even if construction throws.
		mono_runtime_set_main_args(startArgs.Length, startArgs);
		FloatingToolForm form;
		try
		{
			form = new FloatingToolForm();
		}
		finally
		{
			mono_runtime_set_main_args(own.Length, own);
		}
		// Written after construction because the INI path is known only once -panel and
		// -instrument are read. It is written before Show so the Load handler finds it.
		File.WriteAllText(ApplicationSettings.iniPathInstrument, ini);
		form.Show();
		return form;
	}

	public static void ClearSharedMemory()
	{
		Clear<AcfSystemsData.Values>();
		Clear<FlightData.Values>();
		Clear<EngineData.Values>();
		Clear<AnnunciatorData.Values>();
		Clear<FuelData.Values>();
		Clear<SwitchesData.Values>();
		Clear<EnviroData.Values>();
		Clear<MiscData.Values>();
	}

	private static void Clear<T>() where T : struct
	{
		// Both calls return early once done, and write needs the view that initialize makes.
		SharedBlock<T>.openOrCreate();
		SharedBlock<T>.initialize();
		SharedBlock<T>.data = default(T);
		SharedBlock<T>.write();
	}

	public static void PowerOn()
	{
		SwitchesData.data.BatteryOn = 1;
		SwitchesData.data.AvionicsOn = 1;
		SwitchesData.write();
	}

	// Lets the form's timers run for a while, or until done.
	public static void Run(int milliseconds, Func<bool> done = null)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// Ends on time or when done holds, without failing; the caller's next Assert reports a
		// value that never came.
		while (watch.ElapsedMilliseconds < milliseconds && (done == null || !done()))
		{
			Application.DoEvents();
			Thread.Sleep(5);
		}
	}

	public static void Until(Func<bool> done)
	{
		Run(5000, done);
	}

	public static IndicatorWidget Widget(this FloatingToolForm form)
	{
		return form.Controls.OfType<IndicatorWidget>().Single();
	}

	public static T Element<T>(this FloatingToolForm form, string name) where T : class
	{
		return (T)form.Widget().Instrument.GetObject(name);
	}

	public static double Slider(this FloatingToolForm form, string name)
	{
		return form.Element<PerpetuumSoft.Instrumentation.Model.Slider>(name).Value;
	}

	public static string Label(this FloatingToolForm form, string name)
	{
		return form.Element<PerpetuumSoft.Instrumentation.Model.Label>(name).Text;
	}

	public static ToolStripMenuItem MenuItem(this FloatingToolForm form, string text)
	{
		return form.Widget().ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(item => item.Text == text);
	}

	// Raises an input event as Windows Forms does, through the control's protected On... method.
	public static void Raise(Control control, string onEvent, EventArgs e)
	{
		// NonPublic finds the protected On... methods, which fire the handlers the designer wired,
		// e.g. OnMouseDown reaches BeginDrag.
		control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
	}

	public static string Ini(string section, string key)
	{
		return IniFiles.ReadInstrumentIni(section, key);
	}
}
