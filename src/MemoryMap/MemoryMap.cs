/*
 * Declares one shared block per group of simulator values; because SharedBlock's statics exist
 * once per T, each class gets its own data, map and file, named after the class. Each nested
 * Values struct is the exact byte image copied between the file and the class's data field, with
 * fields in declaration order, so the connector and the instrument must agree on every field's
 * order and type. Adding, removing or reordering a field shifts the offsets and the size.
 */
using System.Runtime.InteropServices;
using MemoryMapComponent;

// The shared-memory blocks that the simulator's connector fills and the instrument reads.
namespace MemoryMap
{
	public sealed class AcfSystemsData : SharedBlock<AcfSystemsData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			/// <summary>
			/// Two 4-byte floats: Battery1Volts sits at offset 4 and the block is 8 bytes.
			/// </summary>
			public float Battery1Amps, Battery1Volts;
		}
	}

	public sealed class FlightData : SharedBlock<FlightData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			public float GForce;
		}
	}

	// Engines 1 to 4.
	public sealed class EngineData : SharedBlock<EngineData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			/// <summary>
			/// Fields are grouped by quantity with the engine last, so each quantity spans 16
			/// bytes: N1Percent1 starts at offset 16, Torque4 ends the 112-byte block.
			/// </summary>
			public float InterTurbineTemp1, InterTurbineTemp2, InterTurbineTemp3, InterTurbineTemp4;
			public float N1Percent1, N1Percent2, N1Percent3, N1Percent4;
			public float OilPress1, OilPress2, OilPress3, OilPress4;
			public float OilTemp1, OilTemp2, OilTemp3, OilTemp4;
			public float RPMEngine1, RPMEngine2, RPMEngine3, RPMEngine4;
			public float RPMProp1, RPMProp2, RPMProp3, RPMProp4;
			public float Torque1, Torque2, Torque3, Torque4;
		}
	}

	// Warning lights, 1 when lit.
	public sealed class AnnunciatorData : SharedBlock<AnnunciatorData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			/// <summary>
			/// Five 4-byte ints, 20 bytes.
			/// </summary>
			public int Engine1Fire, Engine1FuelPressLow, Engine1GeneratorOff, Engine1OilPressLow, LowFuel;
		}
	}

	// Fuel flow and pressure of engines 1 to 4, quantity of tanks 1 to 8.
	public sealed class FuelData : SharedBlock<FuelData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			public float FuelFlow1, FuelFlow2, FuelFlow3, FuelFlow4;
			public float FuelPressure1, FuelPressure2, FuelPressure3, FuelPressure4;
			/// <summary>
			/// Sixteen floats, 64 bytes: flows at 0, pressures at 16, tank quantities at 32.
			/// </summary>
			public float FuelQty1, FuelQty2, FuelQty3, FuelQty4, FuelQty5, FuelQty6, FuelQty7, FuelQty8;
		}
	}

	// Switches, 1 when on.
	public sealed class SwitchesData : SharedBlock<SwitchesData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			/// <summary>
			/// PowerUtils.IsSwitchedOn reads BatteryOn and AvionicsOn and counts any nonzero value
			/// as on; with BatteryOn 1 and AvionicsOn 0 it returns true only when avionics isn't
			/// required.
			/// </summary>
			public int Engine1FuelPumpOn, LandingLightsOn, BatteryOn, AvionicsOn;
		}
	}

	public sealed class EnviroData : SharedBlock<EnviroData.Values>
	{
		[StructLayout(LayoutKind.Sequential)]
		public struct Values
		{
			/// <summary>
			/// Seven ints then two floats, 36 bytes; both temperature scales travel in the block.
			/// </summary>
			public int IsDark, LocalTimeHours, LocalTimeMinutes, LocalTimeSeconds, ZuluTimeHours, ZuluTimeMinutes, ZuluTimeSeconds;
			public float OutsideTempC, OutsideTempF;
		}
	}

	public sealed class MiscData : SharedBlock<MiscData.Values>
	{
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct Values
		{
			/// <summary>
			/// An inline 32-byte ANSI field, so the block is 32 bytes; on write a longer name is
			/// cut to 31 characters plus a terminating zero.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string Simulator;
		}
	}
}
