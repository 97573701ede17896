/*
 * Converts temperature, pressure and fuel units with fixed factors. Fuel goes between mass and
 * volume through pounds, using a per-fuel density, and the per-hour versions reuse the
 * per-quantity ones, since the hours carry through unchanged.
 */
namespace Utility
{
	// Unit conversions; fuel by weight and volume with the density of AvGas or Jet A-1.
	public static class Conv
	{
		private const double LitersPerGallon = 3.785411784;
		private const double PoundsPerKilogram = 2.20462262;
		private const double BarPerPsi = 0.0689475729;
		/// <summary>
		/// The densities are the only difference between the AvGas and Jet A-1 volume conversions.
		/// </summary>
		private const double AvGasPoundsPerGallon = 6.0;
		private const double JetA1PoundsPerGallon = 6.7;

		/// <summary>
		/// Example: 212 °F gives 180 * 5 / 9 = 100 °C.
		/// </summary>
		public static double DEGFtoDEGC(double fahrenheit) { return (fahrenheit - 32) * 5 / 9; }
		public static double DEGCtoDEGF(double celsius) { return celsius * 9 / 5 + 32; }
		public static double PSItoBAR(double psi) { return psi * BarPerPsi; }

		/// <summary>
		/// Example: 10 kg gives 22.046 lb, and 22.046 / 6 = 3.674 gal.
		/// </summary>
		public static double KGtoGALAvGas(double kilograms) { return kilograms * PoundsPerKilogram / AvGasPoundsPerGallon; }
		public static double KGtoGALJetA1(double kilograms) { return kilograms * PoundsPerKilogram / JetA1PoundsPerGallon; }
		/// <summary>
		/// Example: 3.674 gal times 3.785 gives 13.91 L for 10 kg of AvGas.
		/// </summary>
		public static double KGtoLAvGas(double kilograms) { return KGtoGALAvGas(kilograms) * LitersPerGallon; }
		public static double KGtoLJetA1(double kilograms) { return KGtoGALJetA1(kilograms) * LitersPerGallon; }
		/// <summary>
		/// Mass to mass is the same for both fuels, so the pair is identical.
		/// </summary>
		public static double KGtoPOUNDSAvGas(double kilograms) { return kilograms * PoundsPerKilogram; }
		public static double KGtoPOUNDSJetA1(double kilograms) { return kilograms * PoundsPerKilogram; }
		/// <summary>
		/// Example: 10 gal gives 60 lb and 27.22 kg; the Jet A-1 version gives 67 lb and 30.39 kg.
		/// </summary>
		public static double GALtoKGAvGas(double gallons) { return gallons * AvGasPoundsPerGallon / PoundsPerKilogram; }
		public static double GALtoKGJetA1(double gallons) { return gallons * JetA1PoundsPerGallon / PoundsPerKilogram; }

		public static double GPHtoKGHRAvGas(double gallonsPerHour) { return GALtoKGAvGas(gallonsPerHour); }
		public static double GPHtoKGHRJetA1(double gallonsPerHour) { return GALtoKGJetA1(gallonsPerHour); }
		/// <summary>
		/// Example: 10 GPH is 60 PPH of AvGas, or 67 PPH of Jet A-1.
		/// </summary>
		public static double GPHtoPPHAvGas(double gallonsPerHour) { return gallonsPerHour * AvGasPoundsPerGallon; }
		public static double GPHtoPPHJetA1(double gallonsPerHour) { return gallonsPerHour * JetA1PoundsPerGallon; }
		public static double KGHRtoGPHAvGas(double kilogramsPerHour) { return KGtoGALAvGas(kilogramsPerHour); }
		public static double KGHRtoGPHJetA1(double kilogramsPerHour) { return KGtoGALJetA1(kilogramsPerHour); }
		public static double KGHRtoPPHAvGas(double kilogramsPerHour) { return KGtoPOUNDSAvGas(kilogramsPerHour); }
		public static double KGHRtoPPHJetA1(double kilogramsPerHour) { return KGtoPOUNDSJetA1(kilogramsPerHour); }
	}
}
