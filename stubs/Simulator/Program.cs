// Stand-in for the flight simulator and its connector, which fill MVP50's shared memory.
// Simulator.exe Block.Field=value ... sets each field of a MemoryMap block (EngineData.InterTurbineTemp1=650,
// SwitchesData.BatteryOn=1, MiscData.Simulator=MSFS) and leaves it there for the instrument to read.
using System;
using System.Globalization;
using System.Reflection;

static class Program
{
	static int Main(string[] args)
	{
		foreach (string arg in args)
		{
			string[] parts = arg.Split(new[] { '.', '=' }, 3);
			Type block = parts.Length == 3 ? typeof(MemoryMap.EngineData).Assembly.GetType("MemoryMap." + parts[0]) : null;
			if (block == null)
			{
				Console.Error.WriteLine("not Block.Field=value with a MemoryMap block: " + arg);
				return 1;
			}
			Type shared = block.BaseType;
			FieldInfo data = shared.GetField("data");
			FieldInfo field = data.FieldType.GetField(parts[1]);
			if (field == null)
			{
				Console.Error.WriteLine(parts[0] + " has no field " + parts[1]);
				return 1;
			}
			shared.GetMethod("openOrCreate").Invoke(null, null);
			shared.GetMethod("initialize").Invoke(null, null);
			shared.GetMethod("read").Invoke(null, null);
			object values = data.GetValue(null);
			field.SetValue(values, Convert.ChangeType(parts[2], field.FieldType, CultureInfo.InvariantCulture));
			data.SetValue(null, values);
			shared.GetMethod("write").Invoke(null, null);
			Console.WriteLine(parts[0] + "." + parts[1] + " = " + field.GetValue(values));
		}
		return 0;
	}
}
