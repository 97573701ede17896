/*
 * Hosts a floating instrument panel in a fixed-size form that can be zoomed with the mouse wheel,
 * and keeps its screen position, lock state and zoom in the instrument INI file. The constructor
 * picks the INI path, from command-line arguments when there are enough of them.
 * BindInstrumentElements is an event handler that runs the start-up in order: it binds named
 * elements, calls LoadInstrumentSettings (the settings part of this class), restores the window
 * state, opens the shared-memory blocks and starts the timers. The many fields hold element
 * references, values read from the INI, and defaults that the settings loader overwrites.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Group = PerpetuumSoft.Instrumentation.Model.Group;
using Slider = PerpetuumSoft.Instrumentation.Model.Slider;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

public sealed partial class FloatingToolForm : Form
{
	/// <summary>
	/// The designer-style container for components owned by the form.
	/// </summary>
	private System.ComponentModel.IContainer components = null;
	/// <summary>
	/// Element references are null until BindInstrumentElements looks them up through
	/// instrumentWidget.Instrument.
	/// </summary>
	private Group engineGroup;
	private Group fuelGroup;
	private Group warningGroup;
	private Group alarmGroup;
	private Slider throttleSlider;
	private Label throttleLabel;
	private Slider propSlider;
	private Label propLabel;
	private Slider mixtureSlider;
	private Label mixtureLabel;
	private Slider flapsSlider;
	private Label flapsLabel;
	private Slider trimSlider;
	private Label trimLabel;
	private Slider rudderSlider;
	private Label rudderLabel;
	private Slider aileronSlider;
	private Label aileronLabel;
	private Slider elevatorSlider;
	private Label elevatorLabel;
	private Slider brakeSlider;
	private Label brakeLabel;
	private Slider gearSlider;
	private Label gearLabel;
	private Slider oilSlider;
	private Slider fuelSlider;
	private Slider tempSlider;
	private Slider pressureSlider;
	private Slider voltSlider;
	private Label voltLabel;
	private Label rpmLabel;
	private Slider rpmSlider;
	private Slider airspeedSlider;
	private Slider altitudeSlider;
	private Slider headingSlider;
	private Slider vsiSlider;
	private Slider bankSlider;
	private Slider pitchSlider;
	/// <summary>
	/// Set by LoadInstrumentSettings from the P01 key "Air Cooler Fan2", defaulting to true.
	/// </summary>
	private bool batteryRequired;
	private double throttleStep;
	private int throttleSteps;
	private double propStep;
	private int propSteps;
	private double mixtureStep;
	private int mixtureSteps;
	private double flapsStep;
	private int flapsSteps;
	private double trimStep;
	private int trimSteps;
	private double rudderStep;
	private int rudderSteps;
	private double aileronStep;
	private int aileronSteps;
	private double elevatorStep;
	private int elevatorSteps;
	private double brakeStep;
	private int brakeSteps;
	private double gearStep;
	private int gearSteps;
	/// <summary>
	/// The round-dial band values are written by LoadInstrumentSettings and turned into arc angles
	/// there. Each dial has ten values: five from/to pairs.
	/// </summary>
	private double cmpGreenRowFrom;
	private double cmpGreenRowTo;
	private double cmpGreenTopEnd;
	private double cmpGreenTopStart;
	private double cmpGreenHighFrom;
	private double cmpGreenHighTo;
	private double cmpGreenLowStart;
	private double cmpGreenLowEnd;
	private double cmpMaxValue;
	private double cmpLimitValue;
	private double tmpGreenRowFrom;
	private double tmpGreenRowTo;
	private double tmpGreenTopEnd;
	private double tmpGreenTopStart;
	private double tmpGreenHighFrom;
	private double tmpGreenHighTo;
	private double tmpGreenLowStart;
	private double tmpGreenLowEnd;
	private double tmpMaxValue;
	private double tmpLimitValue;
	private double trgGreenRowFrom;
	private double trgGreenRowTo;
	private double trgGreenTopEnd;
	private double trgGreenTopStart;
	private double trgGreenHighFrom;
	private double trgGreenHighTo;
	private double trgGreenLowStart;
	private double trgGreenLowEnd;
	private double trgMaxValue;
	private double trgLimitValue;
	private double fourthGreenRowFrom;
	private double fourthGreenRowTo;
	private double fourthGreenTopEnd;
	private double fourthGreenTopStart;
	private double fourthGreenHighFrom;
	private double fourthGreenHighTo;
	private double fourthGreenLowStart;
	private double fourthGreenLowEnd;
	private double fourthMaxValue;
	private double fourthLimitValue;
	/// <summary>
	/// The linear-gauge limits are applied as RangedLevel MinLimit/MaxLimit in scale units: three
	/// pairs per gauge.
	/// </summary>
	private double acvMinGFrom;
	private double acvMinGTo;
	private double acvMaxGFrom;
	private double acvMaxGTo;
	private double acvSafetyStart;
	private double acvSafetyEnd;
	private double wberMinGFrom;
	private double wberMinGTo;
	private double wberMaxGFrom;
	private double wberMaxGTo;
	private double wberSafetyStart;
	private double wberSafetyEnd;
	private double wber2MinGFrom;
	private double wber2MinGTo;
	private double wber2MaxGFrom;
	private double wber2MaxGTo;
	private double wber2SafetyStart;
	private double wber2SafetyEnd;
	private double fan1MinGFrom;
	private double fan1MinGTo;
	private double fan1MaxGFrom;
	private double fan1MaxGTo;
	private double fan1SafetyStart;
	private double fan1SafetyEnd;
	private double fan2MinGFrom;
	private double fan2MinGTo;
	private double fan2MaxGFrom;
	private double fan2MaxGTo;
	private double fan2SafetyStart;
	private double fan2SafetyEnd;
	private double fan0MinGFrom;
	private double fan0MinGTo;
	private double fan0MaxGFrom;
	private double fan0MaxGTo;
	private double fan0SafetyStart;
	private double fan0SafetyEnd;
	/// <summary>
	/// Every instrument element in this class is reached through this widget's
	/// Instrument.GetObject.
	/// </summary>
	private PerpetuumSoft.Instrumentation.Windows.Forms.IndicatorWidget instrumentWidget;
	/// <summary>
	/// Its interval comes from InstrumentSettings.valueReadInterval and is set just before it is
	/// enabled in BindInstrumentElements.
	/// </summary>
	private System.Windows.Forms.Timer valueTimer;
	private System.Windows.Forms.ContextMenuStrip contextMenu;
	private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
	private System.Windows.Forms.ToolStripMenuItem lockMenuItem;
	private System.Windows.Forms.ToolStripMenuItem resetMenuItem;
	private System.Windows.Forms.ToolStripSeparator firstSeparator;
	private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
	private System.Windows.Forms.ToolStripSeparator secondSeparator;
	private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
	private System.Windows.Forms.Timer refreshTimer;

	/// <summary>
	/// Win32 imports from user32. ReleaseCapture ends the current mouse capture, and SendMessage
	/// sends a message to a window handle and waits for its result.
	/// </summary>
	[System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
	public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);
	[System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
	public static extern bool ReleaseCapture();

	/// <summary>
	/// Captured when the field initialisers run, before the constructor body. Element 0 is the
	/// program path.
	/// </summary>
	public string[] commandLineArgs = System.Environment.GetCommandLineArgs();
	/// <summary>
	/// Zoom factor 1 gives an 840 × 520 window, and mouse-wheel steps never take it below 0.1.
	/// </summary>
	private double zoom = 1;
	/// <summary>
	/// While true, the mouse wheel does not zoom. It comes from the saved lock flag and from
	/// InstrumentSettings.lockInstrument.
	/// </summary>
	private bool isInstrumentLocked = false;
	private bool avionicsRequired = true;
	private int defaultStepping = Utility.InstrumentSettings.defaultStepping;
	/// <summary>
	/// Initial type strings. LoadInstrumentSettings replaces them, except where an INI value is not
	/// one of the mapped choices, in which case these values remain.
	/// </summary>
	private string currentSensor = CallerProbe.ai(298824037);
	private string cmpSensorType = CallerProbe.ai(298821906);
	private string cmpTemperatureType = CallerProbe.ai(298821906);
	private string trgSensorType = CallerProbe.ai(298824156);
	private string fourthSensorType = CallerProbe.ai(298824174);
	private string acvSensorType = CallerProbe.ai(298823753);
	private string wberSensorType = CallerProbe.ai(298823753);
	private string wber2SensorType = CallerProbe.ai(298821906);
	private string wber2TemperatureType = CallerProbe.ai(298821906);
	private string fan1Tank = CallerProbe.ai(298824037);
	private string fan1FuelType = CallerProbe.ai(298823877);
	private string fan1SensorType = CallerProbe.ai(298823899);
	private string fan2Tank = CallerProbe.ai(298823825);
	private string fan2FuelType = CallerProbe.ai(298823877);
	private string fan2SensorType = CallerProbe.ai(298823899);
	private string fan0FuelType = CallerProbe.ai(298823877);
	private string fan0SensorType = CallerProbe.ai(298823812);

	/// <summary>
	/// Sets the INI path before anything reads the INI. The settings are loaded later, in
	/// BindInstrumentElements.
	/// </summary>
	public FloatingToolForm()
	{
		InitializeComponent();
		// A count of 12 or more (the program path plus 11 arguments) is taken as a full parameter
		// set from a launcher. Shorter command lines use the default INI path.
		if (commandLineArgs.Length >= (12))
		{// command line parameter exists
			// The command line is parsed first because the INI path below is built from the panel
			// name and instrument number it sets.
			Utility.StartUp.parseCommandLine(commandLineArgs);
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + CallerProbe.ai(298821914) + Utility.InstrumentSettings.panelName + CallerProbe.ai(298821892) + Utility.InstrumentSettings.instrumentNumber + CallerProbe.ai(298821943);
			// In this mode the settings item and its separator are hidden from the context menu.
			settingsMenuItem.Visible = false;
			secondSeparator.Visible = false;
			if (Utility.InstrumentSettings.lockInstrument == true)
			{
				// This clears the ContextMenu property. BindInstrumentElements later also clears
				// ContextMenuStrip when lockInstrument is set.
				this.instrumentWidget.ContextMenu = null;
			}
		}
		else
		{
			Utility.ApplicationSettings.iniPathInstrument = Utility.ApplicationSettings.dataFilePath + CallerProbe.ai(298821948);
		}

		// Without a licence a timer is started, and its handler hides the widget.
		if (Utility.InstrumentSettings.instrumentLicensed == false)
		{
			System.Windows.Forms.Timer licenseTimer = new System.Windows.Forms.Timer();
			licenseTimer.Tick += new System.EventHandler(this.HideWidget);
			// 600000 ms is 10 minutes. The timer is not stopped, so HideWidget runs on each tick
			// and the widget stays hidden.
			licenseTimer.Interval = 600000; // 10 min
			licenseTimer.Enabled = true;
		}
		// The wheel handler is attached to the widget, so zooming responds to wheel events over
		// the instrument.
		instrumentWidget.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
	}

	/// <summary>
	/// Hides only the widget. The form and its timers keep running.
	/// </summary>
	private void HideWidget(object sender, EventArgs e)
	{
		instrumentWidget.Visible = false;
	}

	// Zoom Event Processing
	private void OnMouseWheel(object sender, MouseEventArgs e)
	{
		// A locked instrument ignores the wheel, so neither zoom nor saved state changes.
		if (isInstrumentLocked == false)
		{
			// One standard wheel notch (Delta 120) changes zoom by 120 / 1000 / 16 = 0.0075, and
			// Max keeps it at 0.1 or more. From 1.0, four notches up give 1.03.
			zoom = System.Math.Max(zoom + e.Delta / 1000d / 16.0d, 0.1);
			ApplyZoom(zoom);
			// The state is saved on every wheel step, so position, lock and zoom are written
			// together each time.
			SaveWindowState();
		}
	}

	private void ApplyZoom(double widgetZoom)
	{
		// The base size is 840 × 520 scaled and rounded. At zoom 1.5 the form becomes 1260 × 780.
		Size = new System.Drawing.Size((int)System.Math.Round(840.0 * widgetZoom), (int)System.Math.Round(520.0 * widgetZoom));
		// The widget gets the form's full new size and the same zoom scale, so drawing scales with
		// the window.
		instrumentWidget.Size = Size;
		instrumentWidget.ZoomScale = widgetZoom;
	}

	/// <summary>
	/// Saves the position relative to the top-left corner of the current screen, together with that
	/// screen's index, so RestoreWindowState can place the form again on the same display.
	/// </summary>
	private void SaveWindowState()
	{
		Screen myScreen = Screen.FromControl(this);
		int displayIndex = System.Array.IndexOf(Screen.AllScreens, myScreen);
		System.Drawing.Rectangle rect = myScreen.Bounds;
		int x1 = rect.X;
		int y1 = rect.Y;
		// Example: a form at X 2020 on a screen whose bounds start at X 1920 is saved as 100.
		int xVal = Location.X - x1;
		int yVal = Location.Y - y1;

		Utility.IniFiles.WriteInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822108), displayIndex.ToString());
		Utility.IniFiles.WriteInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822094), xVal.ToString());
		Utility.IniFiles.WriteInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822134), yVal.ToString());
		// The lock state saved is the menu item's checked state, not isInstrumentLocked.
		Utility.IniFiles.WriteInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822142), lockMenuItem.Checked.ToString());
		// zoom.ToString uses the current culture, and RestoreWindowState reads it back with
		// double.Parse under the same culture.
		Utility.IniFiles.WriteInstrumentIni(CallerProbe.ai(298822127), CallerProbe.ai(298822036), zoom.ToString());
	}

	/// <summary>
	/// Restores the saved position, lock and zoom only when the saved X key exists. The current
	/// zoom is applied in either case.
	/// </summary>
	private void RestoreWindowState()
	{// Process Instrument Setting Information
		if (Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822094)) != null)
		{
			int displayCount = 0;
			// Without a saved display index, display 0 is used.
			if (Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822108)) != null)
			{
				displayCount = int.Parse(Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822108)));
			}
			// A saved index past the last connected screen falls back to screen 0. With two
			// screens, a saved 2 becomes 0.
			if (displayCount > Screen.AllScreens.Count() - 1)
			{
				displayCount = 0;
			}
			Screen myScreen = Screen.AllScreens[displayCount];
			int x1 = myScreen.Bounds.X;
			int y1 = myScreen.Bounds.Y;
			// The saved offsets are added back to the chosen screen's origin. With a screen at X
			// 1920 and a saved 100, X becomes 2020.
			int xVal = int.Parse(Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822094))) + x1;
			int yVal = int.Parse(Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822134))) + y1;
			Location = new Point(xVal, yVal);
			// Lock
			if (Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822142)) != null)
			{
				// The saved flag is ORed with InstrumentSettings.lockInstrument, so a lock from
				// the command line overrides a saved unlocked state.
				isInstrumentLocked = bool.Parse(Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822099), CallerProbe.ai(298822142))) || Utility.InstrumentSettings.lockInstrument;
			}
			else
			{
				isInstrumentLocked = false;
			}
			lockMenuItem.Checked = isInstrumentLocked;
			// Zoom
			if (Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822127), CallerProbe.ai(298822036)) != null)
			{
				// The zoom is read only inside the position branch. With no saved position, zoom
				// keeps its current value.
				zoom = double.Parse(Utility.IniFiles.ReadInstrumentIni(CallerProbe.ai(298822127), CallerProbe.ai(298822036)));
			}
		}
		// Runs after the restore so the form size matches the zoom that was loaded, or zoom 1 on a
		// first run.
		ApplyZoom(zoom);
	}

	/// <summary>
	/// Start-up sequence for the instrument. The element lookups must come first, because the draw
	/// calls at the end read slider values from them.
	/// </summary>
	private void BindInstrumentElements(object sender, System.EventArgs e)
	{
		engineGroup = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298822020)) as Group;
		fuelGroup = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298822075)) as Group;
		throttleSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298822058)) as Slider;
		throttleLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821722)) as Label;
		propSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821710)) as Slider;
		propLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821759)) as Label;
		mixtureSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821740)) as Slider;
		mixtureLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821660)) as Label;
		flapsSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821680)) as Slider;
		flapsLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821664)) as Label;
		trimSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821844)) as Slider;
		trimLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821828)) as Label;
		rudderSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821880)) as Slider;
		rudderLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821864)) as Label;
		aileronSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821788)) as Slider;
		aileronLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821772)) as Label;
		elevatorSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298821792)) as Slider;
		elevatorLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823504)) as Label;
		brakeSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823492)) as Slider;
		brakeLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823540)) as Label;
		gearSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823528)) as Slider;
		gearLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823448)) as Label;
		tempSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823436)) as Slider;
		fuelSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823459)) as Slider;
		oilSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823633)) as Slider;
		pressureSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823622)) as Slider;
		voltSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823669)) as Slider;
		voltLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823652)) as Label;
		rpmLabel = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823579)) as Label;
		rpmSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823563)) as Slider;
		airspeedSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823614)) as Slider;
		altitudeSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823255)) as Slider;
		headingSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823240)) as Slider;
		vsiSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823266)) as Slider;
		bankSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823193)) as Slider;
		pitchSlider = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823216)) as Slider;
		warningGroup = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823215)) as Group;
		alarmGroup = instrumentWidget.Instrument.GetObject(CallerProbe.ai(298823367)) as Group;
		// Both groups start hidden.
		warningGroup.Visible = false;
		alarmGroup.Visible = false;
		// Order matters: settings fill the fields and dial elements, and then RestoreWindowState
		// reads the lock state and zoom.
		setMainContextMenu();
		LoadInstrumentSettings();
		RestoreWindowState();
		OpenSharedMemory();
		// Checked after RestoreWindowState, so lockInstrument locks the instrument and removes the
		// context menu even when the INI says unlocked.
		if (Utility.InstrumentSettings.lockInstrument == true)
		{
			instrumentWidget.ContextMenuStrip = null;
			isInstrumentLocked = true;
		}
		// The interval is set before enabling, so the first tick already uses the configured read
		// interval.
		valueTimer.Interval = Utility.InstrumentSettings.valueReadInterval;
		valueTimer.Enabled = true;
		refreshTimer.Enabled = true;
		// Each control is drawn once from its slider's current value, so the display is correct
		// before any timer tick.
		drawGear(this.gearSlider.Value);
		drawElevator(this.elevatorSlider.Value);
		drawBrake(this.brakeSlider.Value);
		drawAileron(this.aileronSlider.Value);
		drawRudder(this.rudderSlider.Value);
		drawTrim(this.trimSlider.Value);
		drawThrottle(this.throttleSlider.Value);
		drawProp(this.propSlider.Value);
		drawFlaps(this.flapsSlider.Value);
		drawMixture(this.mixtureSlider.Value);
	}

	/// <summary>
	/// Opens or creates each shared-memory block and initialises it before the next one, then
	/// initialises PowerUtils last.
	/// </summary>
	private void OpenSharedMemory()
	{
		MemoryMap.AcfSystemsData.openOrCreate();
		MemoryMap.AcfSystemsData.initialize();
		MemoryMap.FlightData.openOrCreate();
		MemoryMap.FlightData.initialize();
		MemoryMap.EngineData.openOrCreate();
		MemoryMap.EngineData.initialize();
		MemoryMap.AnnunciatorData.openOrCreate();
		MemoryMap.AnnunciatorData.initialize();
		MemoryMap.FuelData.openOrCreate();
		MemoryMap.FuelData.initialize();
		MemoryMap.SwitchesData.openOrCreate();
		MemoryMap.SwitchesData.initialize();
		MemoryMap.EnviroData.openOrCreate();
		MemoryMap.EnviroData.initialize();
		MemoryMap.MiscData.openOrCreate();
		MemoryMap.MiscData.initialize();
		Utility.PowerUtils.initialize();
	}
}
