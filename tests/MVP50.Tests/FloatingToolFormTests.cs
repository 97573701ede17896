/*
 * Each test opens a form through the Instrument helpers with an INI text and optional panel
 * arguments, then writes values into the shared-memory blocks. It pumps the form's timers until
 * the gauge elements, labels, groups, menu, size or saved INI show the expected result. Elements
 * are read back by name, so the assertions fix which simulator field and which INI key feed each
 * element.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MemoryMap;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using Xunit;

// The instrument started as the program starts it, fed through the shared memory as the simulator feeds it.
public class FloatingToolFormTests
{
	/// <summary>
	/// Ends inside [P01], so keys appended later land in that section. With this key the engine
	/// gauges read the engine-2 fields.
	/// </summary>
	private const string Engine2 = "[P01]\nCurrent Sensor=ETI 791\n";

	[Fact]
	public void StartsStandaloneWithGaugesPaintedAndItsIniInTheDataFolder()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			Assert.Equal(ApplicationSettings.dataFilePath + "/MVP50.ini", ApplicationSettings.iniPathInstrument);
			Assert.True(form.MenuItem("Settings...").Available);
			using (Bitmap bitmap = new Bitmap(840, 520))
			{
				form.Widget().DrawToBitmap(bitmap, new Rectangle(0, 0, 840, 520));
				// The widget paints light text on black from the top left, so a red channel over
				// 128 in row 8 shows the first row of elements was drawn.
				Assert.Contains(Enumerable.Range(0, 200), x => bitmap.GetPixel(x, 8).R > 128);
			}
			Assert.Equal("CMP", form.Label("CMP_HEADER"));
		}
	}

	[Fact]
	public void StartsFromAPanelWithItsOwnIniAndNoSettings()
	{
		// -panel and -instrument name the INI KA350_2.ini. A panel instrument has no Settings item
		// but keeps Lock.
		using (FloatingToolForm form = Instrument.Open("", "-panel", "KA350", "-instrument", "2", "-lock", "false", "-interval", "100", "-lighting", "Basic", "-nightmode", "true"))
		{
			Assert.Equal(ApplicationSettings.dataFilePath + "/KA350_2.ini", ApplicationSettings.iniPathInstrument);
			Assert.False(form.MenuItem("Settings...").Available);
			Assert.True(form.MenuItem("Lock").Available);
		}
		using (FloatingToolForm form = Instrument.Open("", "-panel", "KA350", "-instrument", "3", "-lock", "true", "-interval", "100", "-lighting", "Basic", "-nightmode", "true"))
		{
			// With -lock true there is no menu at all, and a wheel notch leaves the size at 840 ×
			// 520.
			Assert.Null(form.Widget().ContextMenuStrip);
			Instrument.Raise(form.Widget(), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
			Assert.Equal(new Size(840, 520), form.Size);
		}
	}

	[Fact]
	public void EngineGaugesStepToTheChosenEngineAndTanksInTheChosenUnits()
	{
		// TRG, ACV and WBER set the units of torque, fuel pressure and oil pressure. FOURTH makes
		// the RPM gauge read engine RPM, not prop RPM. The FAN sections choose tank, unit and fuel
		// for the quantity and flow gauges.
		string ini = Engine2 + "[TRG]\nSensor Type=Nm\n[FOURTH]\nSensor Type=RPMEngine\n[ACV]\nSensor Type=psi\n[WBER]\nSensor Type=KPa\n"
			+ "[FAN1]\nTank=ETI 792\nSensor Type=liters\n[FAN2]\nTank=ETI 790\nSensor Type=kilograms\nFuel Type=jeta\n[FAN0]\nSensor Type=fupph1\n";
		using (FloatingToolForm form = Instrument.Open(ini))
		{
			Instrument.PowerOn();
			// The engine-1 ITT of 999 must never show; the gauge settles on the engine-2 value
			// 650.
			EngineData.data.InterTurbineTemp1 = 999;
			EngineData.data.InterTurbineTemp2 = 650;
			EngineData.data.N1Percent2 = 92.5f;
			EngineData.data.Torque2 = 1500;
			EngineData.data.RPMEngine2 = 2200;
			EngineData.data.RPMProp2 = 1900;
			EngineData.data.OilPress2 = 80;
			EngineData.data.OilTemp2 = 75;
			EngineData.write();
			FuelData.data.FuelPressure2 = 30;
			FuelData.data.FuelQty1 = 40;
			FuelData.data.FuelQty3 = 100;
			FuelData.data.FuelFlow2 = 35;
			FuelData.write();
			// A first nonzero reading between 1 and 400 shows the throttle gauge steps towards 650
			// rather than jumping there.
			Instrument.Until(() => form.Slider("THROTTLE_SLIDER") > 0);
			Assert.InRange(form.Slider("THROTTLE_SLIDER"), 1, 400);
			Instrument.Until(() => Math.Abs(form.Slider("THROTTLE_SLIDER") - 650) < 1e-6);
			Assert.Equal(650, form.Slider("THROTTLE_SLIDER"), 3);
			Assert.Equal("650", form.Label("THROTTLE_LABEL"));
			Assert.Equal("92.5", form.Label("PROP_LABEL"));
			// Each value is the simulator field times the factor shown, e.g. 1500 gives about
			// 2033.7, and oil pressure 80 about 551.6.
			Assert.Equal(1500 * 1.3558179483, form.Slider("MIXTURE_SLIDER"), 3);
			// RPMProp2 holds 1900, so 2200 proves the engine field was picked.
			Assert.Equal("2200", form.Label("FLAPS_LABEL"));
			Assert.Equal(30 * 0.0689475729, form.Slider("TRIM_SLIDER"), 3);
			Assert.Equal(80 * 6.89475729, form.Slider("RUDDER_SLIDER"), 3);
			Assert.Equal("75", form.Label("AILERON_LABEL"));
			// The FAN1 gauge reads FuelQty3, the FAN2 gauge FuelQty1, each following its Tank key.
			Assert.Equal(100 * 3.785409927368164, form.Slider("ELEVATOR_SLIDER"), 3);
			Assert.Equal(Conv.GALtoKGJetA1(40) * 2.200000047683716, form.Slider("BRAKE_SLIDER"), 3);
			// Flow 35 with Sensor Type=fupph1 shows as 210.0.
			Assert.Equal("210.0", form.Label("GEAR_LABEL"));
		}
		using (FloatingToolForm form = Instrument.Open(Engine2 + "[ACV]\nSensor Type=KPa\n"))
		{
			FuelData.data.FuelPressure2 = 30;
			FuelData.write();
			// ACV in KPa turns 30 into about 206.84, shown as 206.8. It must still read so after
			// 500 ms more, so the gauge stops once it arrives.
			Instrument.Until(() => form.Label("TRIM_LABEL") == "206.8");
			Instrument.Run(500);
			Assert.Equal("206.8", form.Label("TRIM_LABEL"));
		}
	}

	[Fact]
	public void DirectIndicatorsShowTheSimulatorsValues()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			AcfSystemsData.data.Battery1Amps = 12;
			AcfSystemsData.data.Battery1Volts = 28.5f;
			AcfSystemsData.write();
			// Assigning a whole Values replaces every field, so fields not named here go out as
			// zero.
			EnviroData.data = new EnviroData.Values { OutsideTempC = 15, OutsideTempF = 59, LocalTimeHours = 14, LocalTimeMinutes = 5, LocalTimeSeconds = 9, ZuluTimeHours = 3, ZuluTimeMinutes = 45 };
			EnviroData.write();
			FlightData.data.GForce = 1.5f;
			FlightData.write();
			AnnunciatorData.data = new AnnunciatorData.Values { Engine1GeneratorOff = 1, Engine1FuelPressLow = 1, Engine1OilPressLow = 1, Engine1Fire = 1, LowFuel = 1 };
			AnnunciatorData.write();
			SwitchesData.data = new SwitchesData.Values { Engine1FuelPumpOn = 1, LandingLightsOn = 1 };
			SwitchesData.write();
			Instrument.Until(() => form.Label("VOLT_LABEL") == "14:05:09");
			// Amps, volts, outside °C and °F and G force land on these sliders unconverted, with
			// both power switches still off.
			Assert.Equal(new double[] { 12, 28.5, 15, 59, 1.5 }, new[] { "TEMP_SLIDER", "FUEL_SLIDER", "PRESSURE_SLIDER", "VOLT_SLIDER", "OIL_SLIDER" }.Select(form.Slider));
			Assert.Equal("14:05:09", form.Label("VOLT_LABEL"));
			// No zulu seconds are written, so they show as 00.
			Assert.Equal("03:45:00", form.Label("RPM_LABEL"));
			// All seven indicator sliders must read 1 once the five annunciator flags and two
			// switches above are set.
			Assert.All(new[] { "RPM_SLIDER", "AIRSPEED_SLIDER", "ALTITUDE_SLIDER", "HEADING_SLIDER", "VSI_SLIDER", "BANK_SLIDER", "PITCH_SLIDER" }, name => Assert.Equal(1, form.Slider(name)));
		}
	}

	[Fact]
	public void WithoutPowerTheMaskShowsAndPoweredGaugesFallToZero()
	{
		using (FloatingToolForm form = Instrument.Open(Engine2))
		{
			Instrument.PowerOn();
			EngineData.data.N1Percent2 = 90;
			EngineData.write();
			Instrument.Until(() => Math.Abs(form.Slider("PROP_SLIDER") - 90) < 1e-6);
			// With battery and avionics on, the mask FUEL_GROUP is hidden.
			Assert.False(form.Element<Group>("FUEL_GROUP").Visible);
			Assert.Equal("90.0", form.Label("PROP_LABEL"));
			SwitchesData.data.AvionicsOn = 0;
			SwitchesData.write();
			// Avionics off takes the gauge back to 0 and shows the mask.
			Instrument.Until(() => Math.Abs(form.Slider("PROP_SLIDER")) < 1e-6);
			Assert.True(form.Element<Group>("FUEL_GROUP").Visible);
		}
		// A gauge that needs no avionics stays powered by the battery alone.
		using (FloatingToolForm form = Instrument.Open(Engine2 + "Air Cooler Fan1=false\n"))
		{
			// Avionics stays 0 from the memory Open cleared, so only the battery is on.
			SwitchesData.data.BatteryOn = 1;
			SwitchesData.write();
			Instrument.Until(() => !form.Element<Group>("FUEL_GROUP").Visible);
			Assert.False(form.Element<Group>("FUEL_GROUP").Visible);
		}
	}

	[Fact]
	public void NightLightingFollowsTheLightingModeWhenDark()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			// Open's defaults, Basic lighting with night mode on, make darkness show WARNING_GROUP
			// and not ALARM_GROUP.
			EnviroData.data.IsDark = 1;
			EnviroData.write();
			Instrument.Until(() => form.Element<Group>("WARNING_GROUP").Visible);
			Assert.True(form.Element<Group>("WARNING_GROUP").Visible);
			Assert.False(form.Element<Group>("ALARM_GROUP").Visible);
			EnviroData.data.IsDark = 0;
			EnviroData.write();
			Instrument.Until(() => !form.Element<Group>("WARNING_GROUP").Visible);
			Assert.False(form.Element<Group>("WARNING_GROUP").Visible);
		}
		// Advanced lighting swaps the groups.
		using (FloatingToolForm form = Instrument.Open("", "-panel", "P", "-instrument", "1", "-lock", "false", "-interval", "100", "-lighting", "Advanced", "-nightmode", "true"))
		{
			EnviroData.data.IsDark = 1;
			EnviroData.write();
			Instrument.Until(() => form.Element<Group>("ALARM_GROUP").Visible);
			Assert.True(form.Element<Group>("ALARM_GROUP").Visible);
			Assert.False(form.Element<Group>("WARNING_GROUP").Visible);
		}
		using (FloatingToolForm form = Instrument.Open("", "-panel", "P", "-instrument", "1", "-lock", "false", "-interval", "100", "-lighting", "Basic", "-nightmode", "false"))
		{
			EnviroData.data.IsDark = 1;
			EnviroData.write();
			// There is no change to wait for, so a fixed 500 ms run checks that night mode off
			// keeps WARNING_GROUP hidden.
			Instrument.Run(500);
			Assert.False(form.Element<Group>("WARNING_GROUP").Visible);
		}
	}

	[Fact]
	public void GaugesAreSetUpFromTheIni()
	{
		string ini = "[CMP]\nTitle=ITT\nFull Scale=940\nGreen Row From=100\nGreen Row To=800\nSensor Type=Gauge\n[TMP]\nLabel=N1 %\n"
			+ "[TRG]\nSensor Type=Nm\n[ACV]\nMinimum=-10\nMaximum=60\nMin G From=40\nMin G To=55\nSensor Type=TEMPERATURE\n[FAN1]\nSensor Type=gallons\n[FAN0]\nSensor Type=fukgh1\n";
		using (FloatingToolForm form = Instrument.Open(ini))
		{
			Assert.Equal("ITT", form.Label("CMP_HEADER"));
			Assert.Equal("N1 %", form.Label("TMP_LABEL"));
			// With no Title, TRG keeps the default header TRQ.
			Assert.Equal("TRQ", form.Label("TRG_HEADER"));
			Assert.Equal(940, form.Element<PerpetuumSoft.Instrumentation.Model.Scale>("P01_VAL").Maximum);
			RingSector green = form.Element<RingSector>("P01_COLOR");
			// The green arc spreads 235 degrees over the full scale 940 from 95 degrees: From 100
			// starts it at 100 × 235 / 940 + 95 = 120, and the 700 up to To sweeps 175.
			Assert.Equal(235.0 / 940 * 100 + 95, green.StartAngle, 6);
			Assert.Equal(235.0 / 940 * 700, green.SweepAngle, 6);
			// ACV's limits go to elements named after its Sensor Type.
			PerpetuumSoft.Instrumentation.Model.Scale acv = form.Element<PerpetuumSoft.Instrumentation.Model.Scale>("TEMPERATURE_MAIN_VALUE");
			Assert.Equal(new[] { -10.0, 60 }, new[] { acv.Minimum, acv.Maximum });
			RangedLevel level = form.Element<RangedLevel>("TEMPERATURE");
			Assert.Equal(new[] { 40.0, 55 }, new[] { level.MinLimit, level.MaxLimit });
			// Sensor types reach these selector sliders as numbers: 1 for the first three, 3 for
			// gallons and 2 for fukgh1.
			Assert.Equal(new double[] { 1, 1, 1, 3, 2 }, new[] { "PRESSURE_P01", "TRG_DOT", "TEMP_SWITCH", "FAN1", "FAN0" }.Select(form.Slider));
		}
	}

	[Fact]
	public void SettingsSavedInTheDialogSetUpTheGauges()
	{
		using (FloatingToolForm form = Instrument.Open("[CMP]\nTitle=ITT\n"))
		using (Timer editor = new Timer { Interval = 50 })
		{
			// The click below returns only after the dialog closes, so this timer, ticking while
			// the dialog is open, does the edit. It stops itself first to act once.
			editor.Tick += (sender, e) =>
			{
				InstrumentSettingsDialog dialog = Application.OpenForms.OfType<InstrumentSettingsDialog>().SingleOrDefault();
				if (dialog != null && dialog.Visible)
				{
					editor.Stop();
					TextBox text = dialog.Controls.OfType<TextBox>().Single();
					Assert.Contains("Title=ITT", text.Text);
					text.Text = text.Text.Replace("Title=ITT", "Title=T5");
					dialog.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
				}
			};
			editor.Start();
			form.MenuItem("Settings...").PerformClick();
			// Save must both rewrite the INI and set the gauges up again.
			Assert.Equal("T5", form.Label("CMP_HEADER"));
			Assert.Equal("T5", Instrument.Ini("CMP", "Title"));
		}
	}

	[Fact]
	public void ZoomFollowsWheelAndKeysIsSavedAndResets()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			Instrument.Raise(form.Widget(), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 1600));
			// One wheel event with delta 1600 adds just 0.1: 840 × 1.1 = 924 and 520 × 1.1 = 572.
			// The scale is saved under [Zoom] at once.
			Assert.Equal(new Size(924, 572), form.Size);
			Assert.Equal(1.1, form.Widget().ZoomScale, 6);
			Assert.Equal(1.1, double.Parse(Instrument.Ini("Zoom", "Scale")), 6);
			Instrument.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Subtract));
			// The minus and plus keys take the scale from 1.1 to 1.0925 and back.
			Assert.Equal(1.0925, double.Parse(Instrument.Ini("Zoom", "Scale")), 6);
			Instrument.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Add));
			Assert.Equal(1.1, double.Parse(Instrument.Ini("Zoom", "Scale")), 6);
			for (int notch = 0; notch < 160; notch++)
			{
				Instrument.Raise(form.Widget(), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			}
			Instrument.Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Subtract));
			// 160 notches down and a key press stop at 0.1, a tenth of 840 × 520.
			Assert.Equal(new Size(84, 52), form.Size);
			Assert.Equal(0.1, double.Parse(Instrument.Ini("Zoom", "Scale")), 6);
			((ToolStripMenuItem)form.MenuItem("Zoom").DropDownItems[0]).PerformClick();
			Assert.Equal(new Size(840, 520), form.Size);
			Assert.Equal(1, form.Widget().ZoomScale);
		}
	}

	[Fact]
	public void LockFromTheMenuIsSavedAndBlocksZoomAndExit()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			form.MenuItem("Lock").PerformClick();
			// Lock has CheckOnClick. Its CheckedChanged handler disables Exit, and True is saved
			// under [Position].
			Assert.Equal("True", Instrument.Ini("Position", "Lock"));
			Assert.False(form.MenuItem("Exit").Enabled);
			Instrument.Raise(form.Widget(), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 1600));
			Assert.Equal(new Size(840, 520), form.Size);
		}
	}

	[Fact]
	public void WindowPositionIsRestoredAtStartAndSavedAfterAMove()
	{
		using (FloatingToolForm form = Instrument.Open("[Position]\nDisplay=0\nX=30\nY=40\nLock=True\n[Zoom]\nScale=1.5\n"))
		{
			// Zoom 1.5 gives 1260 × 780, and Lock=True starts the item checked.
			Assert.Equal(new Point(30, 40), form.Location);
			Assert.Equal(new Size(1260, 780), form.Size);
			Assert.True(form.MenuItem("Lock").Checked);
			form.Location = new Point(70, 80);
			// Setting Location saves nothing. Only ResizeEnd, wired to OnFormMoved, writes X and
			// Y.
			Instrument.Raise(form, "OnResizeEnd", EventArgs.Empty);
			Assert.Equal("70", Instrument.Ini("Position", "X"));
			Assert.Equal("80", Instrument.Ini("Position", "Y"));
			Assert.Equal("True", Instrument.Ini("Position", "Lock"));
		}
		// A display that is no longer there falls back to the first.
		using (FloatingToolForm form = Instrument.Open("[Position]\nDisplay=7\nX=30\nY=40\n"))
		{
			// X and Y are offsets from the display's top-left corner.
			Assert.Equal(new Point(Screen.AllScreens[0].Bounds.X + 30, Screen.AllScreens[0].Bounds.Y + 40), form.Location);
		}
	}

	[Fact]
	public void DragStartsOnTheUnlockedInstrument()
	{
		using (FloatingToolForm form = Instrument.Open(""))
		{
			Instrument.Raise(form.Widget(), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
			Assert.Equal(Cursors.Hand, Cursor.Current);
			// MouseUp is raised so EndDrag runs before the form goes.
			Instrument.Raise(form.Widget(), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
		}
	}

	[Fact]
	public void ExitClosesTheInstrument()
	{
		// No using block: the Exit click itself must dispose the form.
		FloatingToolForm form = Instrument.Open("");
		form.MenuItem("Exit").PerformClick();
		Assert.True(form.IsDisposed);
	}
}
