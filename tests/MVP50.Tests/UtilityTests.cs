/*
 * Tests check the unit conversions, reading and writing of the instrument INI file, command-line
 * parsing and the power-switch check, and they all go through static state. Each INI test points
 * the static INI path at a new temporary path and deletes the file, so it starts with no file. The
 * command-line test sets back the settings it changed, and the power test clears shared memory
 * first.
 */
using System.IO;
using MemoryMap;
using Utility;
using Xunit;

// Unit conversions, the INI file, the command line and power.
public class UtilityTests
{
	[Fact]
	public void ConversionsUseTheRealFactorsAndFuelDensities()
	{
		// 212 °F gives 100 °C, and -40 is the same on both scales; the last argument means nine
		// decimal places must match.
		Assert.Equal(100, Conv.DEGFtoDEGC(212), 9);
		Assert.Equal(-40, Conv.DEGCtoDEGF(-40), 9);
		Assert.Equal(6.89475729, Conv.PSItoBAR(100), 9);
		// The inputs work out to 6 lb per gallon for AvGas and 6.7 lb for Jet A-1, so 60 lb of
		// AvGas, converted to kg, comes back as 10 gallons.
		Assert.Equal(10, Conv.KGtoGALAvGas(60 / 2.20462262), 9);
		Assert.Equal(10, Conv.KGtoGALJetA1(67 / 2.20462262), 9);
		Assert.Equal(37.85411784, Conv.KGtoLAvGas(60 / 2.20462262), 9);
		Assert.Equal(37.85411784, Conv.KGtoLJetA1(67 / 2.20462262), 9);
		Assert.Equal(22.0462262, Conv.KGtoPOUNDSAvGas(10), 9);
		Assert.Equal(22.0462262, Conv.KGtoPOUNDSJetA1(10), 9);
		Assert.Equal(60 / 2.20462262, Conv.GALtoKGAvGas(10), 9);
		Assert.Equal(67 / 2.20462262, Conv.GALtoKGJetA1(10), 9);
		Assert.Equal(60 / 2.20462262, Conv.GPHtoKGHRAvGas(10), 9);
		Assert.Equal(67 / 2.20462262, Conv.GPHtoKGHRJetA1(10), 9);
		Assert.Equal(60, Conv.GPHtoPPHAvGas(10), 9);
		Assert.Equal(67, Conv.GPHtoPPHJetA1(10), 9);
		Assert.Equal(10, Conv.KGHRtoGPHAvGas(60 / 2.20462262), 9);
		Assert.Equal(10, Conv.KGHRtoGPHJetA1(67 / 2.20462262), 9);
		Assert.Equal(22.0462262, Conv.KGHRtoPPHAvGas(10), 9);
		Assert.Equal(22.0462262, Conv.KGHRtoPPHJetA1(10), 9);
	}

	[Fact]
	public void IniReadsNullForWhatIsMissingAndMatchesWithoutCase()
	{
		// GetTempFileName creates a file, and deleting it leaves a path with no file behind it.
		ApplicationSettings.iniPathInstrument = Path.GetTempFileName();
		File.Delete(ApplicationSettings.iniPathInstrument);
		Assert.Null(IniFiles.ReadInstrumentIni("CMP", "Title"));
		// The spaces around " Title = ITT " must be trimmed, and the lookup at 41 uses a different
		// case for both section and key.
		File.WriteAllText(ApplicationSettings.iniPathInstrument, "[CMP]\n Title = ITT \n\n[TMP]\nLabel=N1\n");
		Assert.Equal("ITT", IniFiles.ReadInstrumentIni("cmp", "TITLE"));
		Assert.Null(IniFiles.ReadInstrumentIni("TRG", "Title"));
		// Label exists only under [TMP], so a key is found only within its own section.
		Assert.Null(IniFiles.ReadInstrumentIni("CMP", "Label"));
	}

	[Fact]
	public void IniWriteReplacesOrAddsAndKeepsEveryOtherLine()
	{
		ApplicationSettings.iniPathInstrument = Path.GetTempFileName();
		File.Delete(ApplicationSettings.iniPathInstrument);
		// With no file present, the write creates the section header and the key.
		IniFiles.WriteInstrumentIni("Position", "X", "10");
		Assert.Equal(new[] { "[Position]", "X=10" }, File.ReadAllLines(ApplicationSettings.iniPathInstrument));
		File.WriteAllText(ApplicationSettings.iniPathInstrument, "; engine 1\n[Position]\nX=10\n\n[CMP]\nTitle=ITT\n");
		IniFiles.WriteInstrumentIni("position", "x", "20");
		IniFiles.WriteInstrumentIni("Position", "Y", "30");
		IniFiles.WriteInstrumentIni("Zoom", "Scale", "1.5");
		// The existing key is replaced where it stands and takes the new casing. The new key Y
		// goes at the end of its section, before the blank line. The new section is added at the
		// end, and the comment and blank line are kept.
		Assert.Equal(new[] { "; engine 1", "[Position]", "x=20", "Y=30", "", "[CMP]", "Title=ITT", "[Zoom]", "Scale=1.5" }, File.ReadAllLines(ApplicationSettings.iniPathInstrument));
	}

	[Fact]
	public void CommandLineTakesTheSixFlagPairsAndSkipsOtherWords()
	{
		// "--verbose" is not one of the flags and is skipped; each flag takes the word after it as
		// its value.
		StartUp.parseCommandLine(new[] { "MVP50.exe", "-panel", "KA350", "--verbose", "-instrument", "4", "-lock", "true", "-interval", "50", "-lighting", "Advanced", "-nightmode", "false" });
		Assert.Equal("KA350", InstrumentSettings.panelName);
		Assert.Equal("4", InstrumentSettings.instrumentNumber);
		Assert.True(InstrumentSettings.lockInstrument);
		Assert.Equal(50, InstrumentSettings.valueReadInterval);
		Assert.Equal("Advanced", InstrumentSettings.instrumentLighting);
		Assert.False(InstrumentSettings.enableNightMode);
		InstrumentSettings.lockInstrument = false;
		InstrumentSettings.valueReadInterval = 200;
		InstrumentSettings.instrumentLighting = "Basic";
		InstrumentSettings.enableNightMode = true;
	}

	[Fact]
	public void PowerNeedsOnlyTheRequiredSwitches()
	{
		// With shared memory cleared, no switch is on.
		Instrument.ClearSharedMemory();
		PowerUtils.initialize();
		// The first argument asks for the battery and the second for another switch; when neither
		// is required, the result is on.
		Assert.True(PowerUtils.IsSwitchedOn(false, false));
		Assert.False(PowerUtils.IsSwitchedOn(true, false));
		SwitchesData.data.BatteryOn = 1;
		// The change is written to shared memory, and initialize runs again before the check.
		SwitchesData.write();
		PowerUtils.initialize();
		Assert.True(PowerUtils.IsSwitchedOn(true, false));
		// The battery is now on, but the second required switch is still off.
		Assert.False(PowerUtils.IsSwitchedOn(true, true));
	}
}
