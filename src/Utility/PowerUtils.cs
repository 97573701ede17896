using MemoryMap;

namespace Utility
{
	// Whether the instrument has power, from the simulator's battery and avionics switches.
	public static class PowerUtils
	{
		public static void initialize()
		{
			SwitchesData.read();
		}

		public static bool IsSwitchedOn(bool batteryRequired, bool avionicsRequired)
		{
			return (!batteryRequired || SwitchesData.data.BatteryOn != 0) && (!avionicsRequired || SwitchesData.data.AvionicsOn != 0);
		}
	}
}
