/*
 * Pulls a fresh snapshot from every shared data block and turns it into display state for one
 * form. Some readings go straight onto sliders and two clock labels. Ten other sliders instead get
 * a target value, worked out from the selected engine or tank (currentSensor, fan1Tank, fan2Tank),
 * a unit setting per instrument, the simulator name and the power state. The method stores a step
 * count and step size for each of those ten rather than moving them itself. A target stays 0
 * whenever no branch matches, and for most instruments that includes power being off. The read()
 * calls must run before everything else, and the method ends by setting group visibility from
 * power and the night-lighting settings.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using PerpetuumSoft.Instrumentation.Model;
using Utility;
using MemoryMap;


public sealed partial class FloatingToolForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Has the (sender, EventArgs) shape of a Windows Forms event handler and uses neither
	/// argument. Each run rebuilds every target from scratch, so the step fields always describe
	/// motion from the slider's present value toward the newest reading. A reading that arrives
	/// mid-motion replaces the earlier step size instead of being queued behind it.
	/// </summary>
	private void RefreshInstruments(object sender, System.EventArgs e)
	{
		// Refreshes all eight data blocks before any .data field is touched. Every slider, label
		// and target below reads from these blocks, so a read() moved lower would leave the
		// earlier lines working from the previous snapshot while later lines saw the new one.
		AnnunciatorData.read();
		EngineData.read();
		EnviroData.read();
		FlightData.read();
		FuelData.read();
		AcfSystemsData.read();
		SwitchesData.read();
		MiscData.read();
		// Readings that need no unit handling are mirrored straight onto sliders with no stepping.
		// tempSlider follows Battery1Amps, fuelSlider follows Battery1Volts, pressureSlider and
		// voltSlider follow the outside temperature in C and F, and oilSlider follows GForce.
		if (tempSlider.Value != AcfSystemsData.data.Battery1Amps)
		{
			// The write happens only when the values differ, so an unchanged reading never touches
			// the control. The field is assigned with no scaling or cast, so whatever number the
			// data block holds is what the slider shows.
			tempSlider.Value = AcfSystemsData.data.Battery1Amps;
		}
		if (fuelSlider.Value != AcfSystemsData.data.Battery1Volts)
		{
			fuelSlider.Value = AcfSystemsData.data.Battery1Volts;
		}
		if (pressureSlider.Value != EnviroData.data.OutsideTempC)
		{
			pressureSlider.Value = EnviroData.data.OutsideTempC;
		}
		if (voltSlider.Value != EnviroData.data.OutsideTempF)
		{
			voltSlider.Value = EnviroData.data.OutsideTempF;
		}
		if (oilSlider.Value != FlightData.data.GForce)
		{
			oilSlider.Value = FlightData.data.GForce;
		}
		// Builds an h:m:s string from the local-time fields. The "00" custom format pads each part
		// to at least two digits, so hours 9, minutes 5 and seconds 3 give "09:05:03". A part of
		// 100 or more prints all its digits rather than being cut.
		voltLabel.Text = EnviroData.data.LocalTimeHours.ToString("00") + ":" + EnviroData.data.LocalTimeMinutes.ToString("00") + ":" + EnviroData.data.LocalTimeSeconds.ToString("00");
		// Same layout for the zulu-time fields, written to rpmLabel. Both labels are reassigned on
		// every run, with no change check like the sliders have.
		rpmLabel.Text = EnviroData.data.ZuluTimeHours.ToString("00") + ":" + EnviroData.data.ZuluTimeMinutes.ToString("00") + ":" + EnviroData.data.ZuluTimeSeconds.ToString("00");
		// Annunciator and switch values are mirrored in the same way onto rpmSlider through
		// pitchSlider, again only on change. Each one is copied as the raw number from
		// AnnunciatorData or SwitchesData, with no scaling.
		if (rpmSlider.Value != AnnunciatorData.data.Engine1GeneratorOff)
		{
			rpmSlider.Value = AnnunciatorData.data.Engine1GeneratorOff;
		}
		if (airspeedSlider.Value != SwitchesData.data.Engine1FuelPumpOn)
		{
			airspeedSlider.Value = SwitchesData.data.Engine1FuelPumpOn;
		}
		if (altitudeSlider.Value != AnnunciatorData.data.Engine1FuelPressLow)
		{
			altitudeSlider.Value = AnnunciatorData.data.Engine1FuelPressLow;
		}
		if (headingSlider.Value != AnnunciatorData.data.Engine1OilPressLow)
		{
			headingSlider.Value = AnnunciatorData.data.Engine1OilPressLow;
		}
		if (vsiSlider.Value != AnnunciatorData.data.Engine1Fire)
		{
			vsiSlider.Value = AnnunciatorData.data.Engine1Fire;
		}
		if (bankSlider.Value != AnnunciatorData.data.LowFuel)
		{
			bankSlider.Value = AnnunciatorData.data.LowFuel;
		}
		if (pitchSlider.Value != SwitchesData.data.LandingLightsOn)
		{
			pitchSlider.Value = SwitchesData.data.LandingLightsOn;
		}
		// From here each of the ten stepped instruments follows one pattern: reset targetValue to
		// 0, take currentValue from its slider, pick a target through nested branches, then set
		// that instrument's Steps and Step fields. This first block puts the inter-turbine
		// temperature of the engine named by currentSensor on throttleSlider.
		double targetValue = 0;
		double currentValue = throttleSlider.Value;
		// cmpTemperatureType and cmpSensorType together choose the conversion. "C" shown with an
		// "F" sensor goes through DEGFtoDEGC, the reverse pair goes through DEGCtoDEGF, and equal
		// settings pass the reading unchanged. Any other pair (say "C" with "K"), an unknown
		// currentSensor or PowerUtils.IsSwitchedOn returning false leaves the target at 0.
		if (currentSensor == "ETI 790" && cmpTemperatureType == "C" && cmpSensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			targetValue = Conv.DEGFtoDEGC(EngineData.data.InterTurbineTemp1);
		}
		else
		{
			// The reverse case: the display is set to F while the sensor setting is C. Matching
			// uses exact upper-case strings, so "c" or "f" falls through every branch and yields
			// 0.
			if (currentSensor == "ETI 790" && cmpTemperatureType == "F" && cmpSensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				targetValue = Conv.DEGCtoDEGF(EngineData.data.InterTurbineTemp1);
			}
			else
			{
				// Equal settings need no conversion. This also accepts any other equal pair, such
				// as both "K", and passes the raw InterTurbineTemp1 through.
				if (currentSensor == "ETI 790" && cmpTemperatureType == cmpSensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					targetValue = EngineData.data.InterTurbineTemp1;
				}
				else
				{
					// ETI 791 repeats the same three cases against InterTurbineTemp2. The engine
					// name is tested in each condition, so the order of the engine groups does not
					// change the result.
					if (currentSensor == "ETI 791" && cmpTemperatureType == "C" && cmpSensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						targetValue = Conv.DEGFtoDEGC(EngineData.data.InterTurbineTemp2);
					}
					else
					{
						if (currentSensor == "ETI 791" && cmpTemperatureType == "F" && cmpSensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							targetValue = Conv.DEGCtoDEGF(EngineData.data.InterTurbineTemp2);
						}
						else
						{
							if (currentSensor == "ETI 791" && cmpTemperatureType == cmpSensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								targetValue = EngineData.data.InterTurbineTemp2;
							}
							else
							{
								// ETI 792 maps to InterTurbineTemp3 with the same conversion
								// rules.
								if (currentSensor == "ETI 792" && cmpTemperatureType == "C" && cmpSensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									targetValue = Conv.DEGFtoDEGC(EngineData.data.InterTurbineTemp3);
								}
								else
								{
									if (currentSensor == "ETI 792" && cmpTemperatureType == "F" && cmpSensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										targetValue = Conv.DEGCtoDEGF(EngineData.data.InterTurbineTemp3);
									}
									else
									{
										if (currentSensor == "ETI 792" && cmpTemperatureType == cmpSensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
										{
											targetValue = EngineData.data.InterTurbineTemp3;
										}
										else
										{
											// ETI 793 maps to InterTurbineTemp4. After its
											// equal-settings case there is no final else, so any
											// remaining combination keeps the 0 set before the
											// chain.
											if (currentSensor == "ETI 793" && cmpTemperatureType == "C" && cmpSensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
											{
												targetValue = Conv.DEGFtoDEGC(EngineData.data.InterTurbineTemp4);
											}
											else
											{
												if (currentSensor == "ETI 793" && cmpTemperatureType == "F" && cmpSensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
												{
													targetValue = Conv.DEGCtoDEGF(EngineData.data.InterTurbineTemp4);
												}
												else
												{
													if (currentSensor == "ETI 793" && cmpTemperatureType == cmpSensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
													{
														targetValue = EngineData.data.InterTurbineTemp4;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Turns the gap into motion: the count is reset to defaultStepping and each step covers an
		// equal share of the gap. With the slider at 500, a target of 620 and defaultStepping 20,
		// the step is (620 - 500) / 20 = 6; a falling target gives a negative step. The division
		// is done in double, so a defaultStepping of 0 would produce an infinite step instead of
		// an exception, and defaultStepping has to stay positive.
		if (currentValue != targetValue)
		{
			// The count restarts at defaultStepping on every run that sees a gap. While a reading
			// keeps changing, the count is refilled each time and the step is recomputed from
			// wherever the slider has got to.
			throttleSteps = defaultStepping;
			throttleStep = (targetValue - currentValue) / throttleSteps;
		}
		else
		{
			// Equality is exact double comparison with no tolerance. A slider already at its
			// target gets both fields cleared, while a gap as small as 0.001 still starts a full
			// set of defaultStepping steps.
			throttleSteps = 0;
			throttleStep = 0;
		}
		// Second instrument: the N1 percentage of the selected engine goes onto propSlider with no
		// conversion. Only currentSensor and the power check matter here. With power off the
		// target is 0, so the step fields point the slider toward zero.
		currentValue = propSlider.Value;
		targetValue = 0;
		if (currentSensor == "ETI 790" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			// ETI 790 to 793 map in order to N1Percent1 to N1Percent4. The engine names are
			// distinct, so at most one condition can hold.
			targetValue = EngineData.data.N1Percent1;
		}
		else
		{
			if (currentSensor == "ETI 791" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				targetValue = EngineData.data.N1Percent2;
			}
			else
			{
				if (currentSensor == "ETI 792" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					targetValue = EngineData.data.N1Percent3;
				}
				else
				{
					if (currentSensor == "ETI 793" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						targetValue = EngineData.data.N1Percent4;
					}
				}
			}
		}
		// Same stepping rule as for throttleSlider, written to propSteps and propStep. For
		// example, 0 to 95 over 20 steps gives a step of 4.75.
		if (currentValue != targetValue)
		{
			propSteps = defaultStepping;
			propStep = (targetValue - currentValue) / propSteps;
		}
		else
		{
			propSteps = 0;
			propStep = 0;
		}
		// Torque of the selected engine goes onto mixtureSlider. trgSensorType picks the unit:
		// "ftlb" uses the reading as it is, and "Nm" multiplies it by the foot-pound to
		// newton-metre factor, about 1.3558.
		currentValue = mixtureSlider.Value;
		targetValue = 0;
		if (currentSensor == "ETI 790" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			// The unit is tested only after the engine and power checks pass. An unknown
			// trgSensorType therefore behaves like power off and leaves 0.
			if (trgSensorType == "ftlb")
			{
				targetValue = EngineData.data.Torque1;
			}
			else
			{
				if (trgSensorType == "Nm")
				{
					// A reading of 1000 becomes about 1355.8 here. The multiplier is a literal,
					// not a Conv routine, so it appears four times in this block and all four
					// copies have to change together.
					targetValue = EngineData.data.Torque1 * 1.3558180332183838;
				}
			}
		}
		else
		{
			// ETI 791 to 793 repeat the same unit split for Torque2 to Torque4 with the same
			// factor.
			if (currentSensor == "ETI 791" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				if (trgSensorType == "ftlb")
				{
					targetValue = EngineData.data.Torque2;
				}
				else
				{
					if (trgSensorType == "Nm")
					{
						targetValue = EngineData.data.Torque2 * 1.3558180332183838;
					}
				}
			}
			else
			{
				if (currentSensor == "ETI 792" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					if (trgSensorType == "ftlb")
					{
						targetValue = EngineData.data.Torque3;
					}
					else
					{
						if (trgSensorType == "Nm")
						{
							targetValue = EngineData.data.Torque3 * 1.3558180332183838;
						}
					}
				}
				else
				{
					if (currentSensor == "ETI 793" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						if (trgSensorType == "ftlb")
						{
							targetValue = EngineData.data.Torque4;
						}
						else
						{
							if (trgSensorType == "Nm")
							{
								targetValue = EngineData.data.Torque4 * 1.3558180332183838;
							}
						}
					}
				}
			}
		}
		// mixtureSteps and mixtureStep follow the shared rule. A target of 1355.8 from a slider at
		// 1300, with defaultStepping 20, gives a step of 2.79.
		if (currentValue != targetValue)
		{
			mixtureSteps = defaultStepping;
			mixtureStep = (targetValue - currentValue) / mixtureSteps;
		}
		else
		{
			mixtureSteps = 0;
			mixtureStep = 0;
		}
		// The selected engine's RPM goes onto flapsSlider. fourthSensorType "RPM" takes RPMProp
		// and "RPMEngine" takes RPMEngine. Both are exact, case-sensitive matches, so "rpm"
		// matches neither and the target stays 0.
		currentValue = flapsSlider.Value;
		targetValue = 0;
		if (currentSensor == "ETI 790" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			if (fourthSensorType == "RPM")
			{
				targetValue = EngineData.data.RPMProp1;
			}
			else
			{
				// Only these two names are recognised. Any other fourthSensorType gives 0 even
				// with power on and a valid engine.
				if (fourthSensorType == "RPMEngine")
				{
					targetValue = EngineData.data.RPMEngine1;
				}
			}
		}
		else
		{
			// ETI 791 to 793 choose between RPMProp2 to 4 and RPMEngine2 to 4 in the same way.
			if (currentSensor == "ETI 791" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				if (fourthSensorType == "RPM")
				{
					targetValue = EngineData.data.RPMProp2;
				}
				else
				{
					if (fourthSensorType == "RPMEngine")
					{
						targetValue = EngineData.data.RPMEngine2;
					}
				}
			}
			else
			{
				if (currentSensor == "ETI 792" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					if (fourthSensorType == "RPM")
					{
						targetValue = EngineData.data.RPMProp3;
					}
					else
					{
						if (fourthSensorType == "RPMEngine")
						{
							targetValue = EngineData.data.RPMEngine3;
						}
					}
				}
				else
				{
					if (currentSensor == "ETI 793" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						if (fourthSensorType == "RPM")
						{
							targetValue = EngineData.data.RPMProp4;
						}
						else
						{
							if (fourthSensorType == "RPMEngine")
							{
								targetValue = EngineData.data.RPMEngine4;
							}
						}
					}
				}
			}
		}
		// flapsSteps and flapsStep use the same gap-over-defaultStepping rule as the other stepped
		// sliders.
		if (currentValue != targetValue)
		{
			flapsSteps = defaultStepping;
			flapsStep = (targetValue - currentValue) / flapsSteps;
		}
		else
		{
			flapsSteps = 0;
			flapsStep = 0;
		}
		// Fuel pressure goes onto trimSlider, chosen by acvSensorType. This block and the oil
		// pressure block below test only currentSensor, not PowerUtils.IsSwitchedOn, so their
		// targets keep following the readings in any power state. "psi" sends the reading through
		// Conv.PSItoBAR, "KPa" scales it by the psi-to-kilopascal factor and "bar" copies it.
		currentValue = trimSlider.Value;
		targetValue = 0;
		if (currentSensor == "ETI 790")
		{
			if (acvSensorType == "psi")
			{
				targetValue = Conv.PSItoBAR(FuelData.data.FuelPressure1);
			}
			else
			{
				// The factor is about 6.8948, so a reading of 30 becomes about 206.8. It is
				// applied to the raw FuelPressure1 value with no Conv call.
				if (acvSensorType == "KPa")
				{
					targetValue = FuelData.data.FuelPressure1 * 6.8947601318359375;
				}
				else
				{
					// "bar" uses FuelPressure1 unchanged. An acvSensorType outside these three
					// exact strings leaves 0, and so does a currentSensor outside ETI 790 to 793.
					if (acvSensorType == "bar")
					{
						targetValue = FuelData.data.FuelPressure1;
					}
				}
			}
		}
		else
		{
			// ETI 791, 792 and 793 repeat the three units against FuelPressure2, 3 and 4.
			if (currentSensor == "ETI 791")
			{
				if (acvSensorType == "psi")
				{
					targetValue = Conv.PSItoBAR(FuelData.data.FuelPressure2);
				}
				else
				{
					if (acvSensorType == "KPa")
					{
						targetValue = FuelData.data.FuelPressure2 * 6.8947601318359375;
					}
					else
					{
						if (acvSensorType == "bar")
						{
							targetValue = FuelData.data.FuelPressure2;
						}
					}
				}
			}
			else
			{
				if (currentSensor == "ETI 792")
				{
					if (acvSensorType == "psi")
					{
						targetValue = Conv.PSItoBAR(FuelData.data.FuelPressure3);
					}
					else
					{
						if (acvSensorType == "KPa")
						{
							targetValue = FuelData.data.FuelPressure3 * 6.8947601318359375;
						}
						else
						{
							if (acvSensorType == "bar")
							{
								targetValue = FuelData.data.FuelPressure3;
							}
						}
					}
				}
				else
				{
					if (currentSensor == "ETI 793")
					{
						if (acvSensorType == "psi")
						{
							targetValue = Conv.PSItoBAR(FuelData.data.FuelPressure4);
						}
						else
						{
							if (acvSensorType == "KPa")
							{
								targetValue = FuelData.data.FuelPressure4 * 6.8947601318359375;
							}
							else
							{
								if (acvSensorType == "bar")
								{
									targetValue = FuelData.data.FuelPressure4;
								}
							}
						}
					}
				}
			}
		}
		// The operands are in the other order (target first) but the test is the same inequality.
		// The step still carries the sign of target minus current, so 4 to 2.5 over 10 steps gives
		// -0.15.
		if (targetValue != currentValue)
		{
			trimSteps = defaultStepping;
			trimStep = (targetValue - currentValue) / trimSteps;
		}
		else
		{
			trimSteps = 0;
			trimStep = 0;
		}
		// Oil pressure goes onto rudderSlider, using wberSensorType with the same three unit
		// names, the same Conv call and the same factor as the fuel pressure block. ETI 790 to 793
		// read OilPress1 to OilPress4, again with no power check.
		currentValue = rudderSlider.Value;
		targetValue = 0;
		if (currentSensor == "ETI 790")
		{
			if (wberSensorType == "psi")
			{
				targetValue = Conv.PSItoBAR(EngineData.data.OilPress1);
			}
			else
			{
				// At about 6.8948 per unit, a reading of 50 becomes about 344.7.
				if (wberSensorType == "KPa")
				{
					targetValue = EngineData.data.OilPress1 * 6.8947601318359375;
				}
				else
				{
					if (wberSensorType == "bar")
					{
						targetValue = EngineData.data.OilPress1;
					}
				}
			}
		}
		else
		{
			// ETI 791 reads OilPress2; ETI 792 and 793 below follow with OilPress3 and OilPress4.
			if (currentSensor == "ETI 791")
			{
				if (wberSensorType == "psi")
				{
					targetValue = Conv.PSItoBAR(EngineData.data.OilPress2);
				}
				else
				{
					if (wberSensorType == "KPa")
					{
						targetValue = EngineData.data.OilPress2 * 6.8947601318359375;
					}
					else
					{
						if (wberSensorType == "bar")
						{
							targetValue = EngineData.data.OilPress2;
						}
					}
				}
			}
			else
			{
				if (currentSensor == "ETI 792")
				{
					if (wberSensorType == "psi")
					{
						targetValue = Conv.PSItoBAR(EngineData.data.OilPress3);
					}
					else
					{
						if (wberSensorType == "KPa")
						{
							targetValue = EngineData.data.OilPress3 * 6.8947601318359375;
						}
						else
						{
							if (wberSensorType == "bar")
							{
								targetValue = EngineData.data.OilPress3;
							}
						}
					}
				}
				else
				{
					if (currentSensor == "ETI 793")
					{
						if (wberSensorType == "psi")
						{
							targetValue = Conv.PSItoBAR(EngineData.data.OilPress4);
						}
						else
						{
							if (wberSensorType == "KPa")
							{
								targetValue = EngineData.data.OilPress4 * 6.8947601318359375;
							}
							else
							{
								if (wberSensorType == "bar")
								{
									targetValue = EngineData.data.OilPress4;
								}
							}
						}
					}
				}
			}
		}
		// rudderSteps and rudderStep follow the shared stepping rule. Because this target ignores
		// power, the slider can still be stepping when most others are heading to 0.
		if (targetValue != currentValue)
		{
			rudderSteps = defaultStepping;
			rudderStep = (targetValue - currentValue) / rudderSteps;
		}
		else
		{
			rudderSteps = 0;
			rudderStep = 0;
		}
		// Oil temperature goes onto aileronSlider. Here the reset comes before the slider read,
		// but the two lines are independent, so their order has no effect. The C/F rules are those
		// of the inter-turbine block, driven instead by wber2TemperatureType and wber2SensorType.
		targetValue = 0;
		currentValue = aileronSlider.Value;
		// "C" shown with an "F" sensor goes through DEGFtoDEGC, the reverse through DEGCtoDEGF,
		// and equal settings pass OilTemp1 unchanged. Each condition repeats the power check.
		if (currentSensor == "ETI 790" && wber2TemperatureType == "C" && wber2SensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			targetValue = Conv.DEGFtoDEGC(EngineData.data.OilTemp1);
		}
		else
		{
			if (currentSensor == "ETI 790" && wber2TemperatureType == "F" && wber2SensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				targetValue = Conv.DEGCtoDEGF(EngineData.data.OilTemp1);
			}
			else
			{
				if (currentSensor == "ETI 790" && wber2TemperatureType == wber2SensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					targetValue = EngineData.data.OilTemp1;
				}
				else
				{
					// ETI 791 through 793 apply the same three cases to OilTemp2, OilTemp3 and
					// OilTemp4. Unmatched pairs or power off keep 0.
					if (currentSensor == "ETI 791" && wber2TemperatureType == "C" && wber2SensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						targetValue = Conv.DEGFtoDEGC(EngineData.data.OilTemp2);
					}
					else
					{
						if (currentSensor == "ETI 791" && wber2TemperatureType == "F" && wber2SensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							targetValue = Conv.DEGCtoDEGF(EngineData.data.OilTemp2);
						}
						else
						{
							if (currentSensor == "ETI 791" && wber2TemperatureType == wber2SensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								targetValue = EngineData.data.OilTemp2;
							}
							else
							{
								if (currentSensor == "ETI 792" && wber2TemperatureType == "C" && wber2SensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									targetValue = Conv.DEGFtoDEGC(EngineData.data.OilTemp3);
								}
								else
								{
									if (currentSensor == "ETI 792" && wber2TemperatureType == "F" && wber2SensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										targetValue = Conv.DEGCtoDEGF(EngineData.data.OilTemp3);
									}
									else
									{
										if (currentSensor == "ETI 792" && wber2TemperatureType == wber2SensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
										{
											targetValue = EngineData.data.OilTemp3;
										}
										else
										{
											if (currentSensor == "ETI 793" && wber2TemperatureType == "C" && wber2SensorType == "F" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
											{
												targetValue = Conv.DEGFtoDEGC(EngineData.data.OilTemp4);
											}
											else
											{
												if (currentSensor == "ETI 793" && wber2TemperatureType == "F" && wber2SensorType == "C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
												{
													targetValue = Conv.DEGCtoDEGF(EngineData.data.OilTemp4);
												}
												else
												{
													if (currentSensor == "ETI 793" && wber2TemperatureType == wber2SensorType && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
													{
														targetValue = EngineData.data.OilTemp4;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// aileronSteps and aileronStep follow the shared rule.
		if (currentValue != targetValue)
		{
			aileronSteps = defaultStepping;
			aileronStep = (targetValue - currentValue) / aileronSteps;
		}
		else
		{
			aileronSteps = 0;
			aileronStep = 0;
		}
		// Fuel quantity for the tank chosen by fan1Tank goes onto elevatorSlider. ETI 790, 791,
		// 792 and 793 map to FuelQty1 to 4, then ETI 790B, 790C, 791B and 792B map to FuelQty5 to
		// 8. Within each tank, fan1SensorType picks the unit and Simulator chooses the KG-prefixed
		// Conv routines for "MSFS" or the GAL-prefixed ones otherwise. fan1FuelType picks the
		// avgas or Jet A-1 variant.
		targetValue = 0;
		currentValue = elevatorSlider.Value;
		// Every tank condition repeats the power check, so with power off no tank matches and the
		// target stays 0. The FuelQty values are cast to double before any Conv call or
		// multiplication.
		if (fan1Tank == "ETI 790" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			// For "pounds" under MSFS the quantity goes through KGtoGALAvGas or KGtoGALJetA1,
			// depending on fan1FuelType.
			if (fan1SensorType == "pounds")
			{
				// Simulator is compared with the exact string "MSFS". Any other value takes the
				// else branch.
				if (MiscData.data.Simulator == "MSFS")
				{
					if (fan1FuelType == "avgas")
					{
						targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty1);
					}
					else
					{
						if (fan1FuelType == "jeta")
						{
							targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty1);
						}
					}
				}
				else
				{
					// Outside MSFS, "pounds" uses FuelQty1 unchanged, so fan1FuelType has no
					// effect in this case.
					targetValue = (double) FuelData.data.FuelQty1;
				}
			}
			else
			{
				// For "liters", MSFS readings go through KGtoLAvGas or KGtoLJetA1. Other
				// simulators multiply by about 3.7854, the US gallon-to-litre factor.
				if (fan1SensorType == "liters")
				{
					if (MiscData.data.Simulator == "MSFS")
					{
						if (fan1FuelType == "avgas")
						{
							targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty1);
						}
						else
						{
							if (fan1FuelType == "jeta")
							{
								targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty1);
							}
						}
					}
					else
					{
						// For example, 40 becomes about 151.4. This is the one liters case that
						// ignores fan1FuelType.
						targetValue = (double) (FuelData.data.FuelQty1 * 3.785409927368164);
					}
				}
				else
				{
					// For "kilograms", MSFS uses KGtoPOUNDSAvGas or KGtoPOUNDSJetA1. Other
					// simulators run GALtoKG for the fuel type and multiply the result by about
					// 2.2, the approximate number of pounds in a kilogram.
					if (fan1SensorType == "kilograms")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan1FuelType == "avgas")
							{
								targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty1);
							}
							else
							{
								if (fan1FuelType == "jeta")
								{
									targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty1);
								}
							}
						}
						else
						{
							if (fan1FuelType == "avgas")
							{
								// If GALtoKGAvGas returned 100 here, the target would be about
								// 220. The multiplier is a literal, so all sixteen copies across
								// both fuel-quantity trees share it.
								targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty1) * 2.200000047683716);
							}
							else
							{
								if (fan1FuelType == "jeta")
								{
									targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty1) * 2.200000047683716);
								}
							}
						}
					}
					else
					{
						// For "gallons", MSFS uses the reading unchanged and other simulators
						// convert through GALtoKGAvGas or GALtoKGJetA1. When fan1FuelType is
						// neither "avgas" nor "jeta", only non-MSFS "pounds", non-MSFS "liters"
						// and MSFS "gallons" give a value; every other case leaves 0.
						if (fan1SensorType == "gallons")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								targetValue = (double) FuelData.data.FuelQty1;
							}
							else
							{
								if (fan1FuelType == "avgas")
								{
									targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty1);
								}
								else
								{
									if (fan1FuelType == "jeta")
									{
										targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty1);
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// ETI 791 repeats the unit, simulator and fuel-type tree exactly, reading FuelQty2.
			if (fan1Tank == "ETI 791" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				if (fan1SensorType == "pounds")
				{
					if (MiscData.data.Simulator == "MSFS")
					{
						if (fan1FuelType == "avgas")
						{
							targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty2);
						}
						else
						{
							if (fan1FuelType == "jeta")
							{
								targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty2);
							}
						}
					}
					else
					{
						targetValue = (double) FuelData.data.FuelQty2;
					}
				}
				else
				{
					if (fan1SensorType == "liters")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan1FuelType == "avgas")
							{
								targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty2);
							}
							else
							{
								if (fan1FuelType == "jeta")
								{
									targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty2);
								}
							}
						}
						else
						{
							targetValue = (double) (FuelData.data.FuelQty2 * 3.785409927368164);
						}
					}
					else
					{
						if (fan1SensorType == "kilograms")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan1FuelType == "avgas")
								{
									targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty2);
								}
								else
								{
									if (fan1FuelType == "jeta")
									{
										targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty2);
									}
								}
							}
							else
							{
								if (fan1FuelType == "avgas")
								{
									targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty2) * 2.200000047683716);
								}
								else
								{
									if (fan1FuelType == "jeta")
									{
										targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty2) * 2.200000047683716);
									}
								}
							}
						}
						else
						{
							if (fan1SensorType == "gallons")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									targetValue = (double) FuelData.data.FuelQty2;
								}
								else
								{
									if (fan1FuelType == "avgas")
									{
										targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty2);
									}
									else
									{
										if (fan1FuelType == "jeta")
										{
											targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty2);
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// ETI 792 uses the same tree on FuelQty3.
				if (fan1Tank == "ETI 792" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					if (fan1SensorType == "pounds")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan1FuelType == "avgas")
							{
								targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty3);
							}
							else
							{
								if (fan1FuelType == "jeta")
								{
									targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty3);
								}
							}
						}
						else
						{
							targetValue = (double) FuelData.data.FuelQty3;
						}
					}
					else
					{
						if (fan1SensorType == "liters")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan1FuelType == "avgas")
								{
									targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty3);
								}
								else
								{
									if (fan1FuelType == "jeta")
									{
										targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty3);
									}
								}
							}
							else
							{
								targetValue = (double) (FuelData.data.FuelQty3 * 3.785409927368164);
							}
						}
						else
						{
							if (fan1SensorType == "kilograms")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan1FuelType == "avgas")
									{
										targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty3);
									}
									else
									{
										if (fan1FuelType == "jeta")
										{
											targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty3);
										}
									}
								}
								else
								{
									if (fan1FuelType == "avgas")
									{
										targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty3) * 2.200000047683716);
									}
									else
									{
										if (fan1FuelType == "jeta")
										{
											targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty3) * 2.200000047683716);
										}
									}
								}
							}
							else
							{
								if (fan1SensorType == "gallons")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										targetValue = (double) FuelData.data.FuelQty3;
									}
									else
									{
										if (fan1FuelType == "avgas")
										{
											targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty3);
										}
										else
										{
											if (fan1FuelType == "jeta")
											{
												targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty3);
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// ETI 793 uses the same tree on FuelQty4.
					if (fan1Tank == "ETI 793" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						if (fan1SensorType == "pounds")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan1FuelType == "avgas")
								{
									targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty4);
								}
								else
								{
									if (fan1FuelType == "jeta")
									{
										targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty4);
									}
								}
							}
							else
							{
								targetValue = (double) FuelData.data.FuelQty4;
							}
						}
						else
						{
							if (fan1SensorType == "liters")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan1FuelType == "avgas")
									{
										targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty4);
									}
									else
									{
										if (fan1FuelType == "jeta")
										{
											targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty4);
										}
									}
								}
								else
								{
									targetValue = (double) (FuelData.data.FuelQty4 * 3.785409927368164);
								}
							}
							else
							{
								if (fan1SensorType == "kilograms")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan1FuelType == "avgas")
										{
											targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty4);
										}
										else
										{
											if (fan1FuelType == "jeta")
											{
												targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty4);
											}
										}
									}
									else
									{
										if (fan1FuelType == "avgas")
										{
											targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty4) * 2.200000047683716);
										}
										else
										{
											if (fan1FuelType == "jeta")
											{
												targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty4) * 2.200000047683716);
											}
										}
									}
								}
								else
								{
									if (fan1SensorType == "gallons")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											targetValue = (double) FuelData.data.FuelQty4;
										}
										else
										{
											if (fan1FuelType == "avgas")
											{
												targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty4);
											}
											else
											{
												if (fan1FuelType == "jeta")
												{
													targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty4);
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// ETI 790B is the first of four extra tank names. It reads FuelQty5 with
						// the identical tree.
						if (fan1Tank == "ETI 790B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							if (fan1SensorType == "pounds")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan1FuelType == "avgas")
									{
										targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty5);
									}
									else
									{
										if (fan1FuelType == "jeta")
										{
											targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty5);
										}
									}
								}
								else
								{
									targetValue = (double) FuelData.data.FuelQty5;
								}
							}
							else
							{
								if (fan1SensorType == "liters")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan1FuelType == "avgas")
										{
											targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty5);
										}
										else
										{
											if (fan1FuelType == "jeta")
											{
												targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty5);
											}
										}
									}
									else
									{
										targetValue = (double) (FuelData.data.FuelQty5 * 3.785409927368164);
									}
								}
								else
								{
									if (fan1SensorType == "kilograms")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan1FuelType == "avgas")
											{
												targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty5);
											}
											else
											{
												if (fan1FuelType == "jeta")
												{
													targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty5);
												}
											}
										}
										else
										{
											if (fan1FuelType == "avgas")
											{
												targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty5) * 2.200000047683716);
											}
											else
											{
												if (fan1FuelType == "jeta")
												{
													targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty5) * 2.200000047683716);
												}
											}
										}
									}
									else
									{
										if (fan1SensorType == "gallons")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												targetValue = (double) FuelData.data.FuelQty5;
											}
											else
											{
												if (fan1FuelType == "avgas")
												{
													targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty5);
												}
												else
												{
													if (fan1FuelType == "jeta")
													{
														targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty5);
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// ETI 790C reads FuelQty6.
							if (fan1Tank == "ETI 790C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								if (fan1SensorType == "pounds")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan1FuelType == "avgas")
										{
											targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty6);
										}
										else
										{
											if (fan1FuelType == "jeta")
											{
												targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty6);
											}
										}
									}
									else
									{
										targetValue = (double) FuelData.data.FuelQty6;
									}
								}
								else
								{
									if (fan1SensorType == "liters")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan1FuelType == "avgas")
											{
												targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty6);
											}
											else
											{
												if (fan1FuelType == "jeta")
												{
													targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty6);
												}
											}
										}
										else
										{
											targetValue = (double) (FuelData.data.FuelQty6 * 3.785409927368164);
										}
									}
									else
									{
										if (fan1SensorType == "kilograms")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan1FuelType == "avgas")
												{
													targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty6);
												}
												else
												{
													if (fan1FuelType == "jeta")
													{
														targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty6);
													}
												}
											}
											else
											{
												if (fan1FuelType == "avgas")
												{
													targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty6) * 2.200000047683716);
												}
												else
												{
													if (fan1FuelType == "jeta")
													{
														targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty6) * 2.200000047683716);
													}
												}
											}
										}
										else
										{
											if (fan1SensorType == "gallons")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													targetValue = (double) FuelData.data.FuelQty6;
												}
												else
												{
													if (fan1FuelType == "avgas")
													{
														targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty6);
													}
													else
													{
														if (fan1FuelType == "jeta")
														{
															targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty6);
														}
													}
												}
											}
										}
									}
								}
							}
							else
							{
								// ETI 791B reads FuelQty7.
								if (fan1Tank == "ETI 791B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									if (fan1SensorType == "pounds")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan1FuelType == "avgas")
											{
												targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty7);
											}
											else
											{
												if (fan1FuelType == "jeta")
												{
													targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty7);
												}
											}
										}
										else
										{
											targetValue = (double) FuelData.data.FuelQty7;
										}
									}
									else
									{
										if (fan1SensorType == "liters")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan1FuelType == "avgas")
												{
													targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty7);
												}
												else
												{
													if (fan1FuelType == "jeta")
													{
														targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty7);
													}
												}
											}
											else
											{
												targetValue = (double) (FuelData.data.FuelQty7 * 3.785409927368164);
											}
										}
										else
										{
											if (fan1SensorType == "kilograms")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													if (fan1FuelType == "avgas")
													{
														targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty7);
													}
													else
													{
														if (fan1FuelType == "jeta")
														{
															targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty7);
														}
													}
												}
												else
												{
													if (fan1FuelType == "avgas")
													{
														targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty7) * 2.200000047683716);
													}
													else
													{
														if (fan1FuelType == "jeta")
														{
															targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty7) * 2.200000047683716);
														}
													}
												}
											}
											else
											{
												if (fan1SensorType == "gallons")
												{
													if (MiscData.data.Simulator == "MSFS")
													{
														targetValue = (double) FuelData.data.FuelQty7;
													}
													else
													{
														if (fan1FuelType == "avgas")
														{
															targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty7);
														}
														else
														{
															if (fan1FuelType == "jeta")
															{
																targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty7);
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									// ETI 792B reads FuelQty8 and is the last tank name. Any other
									// fan1Tank leaves 0, so a new tank needs a full copy of this
									// tree here and in the fan2 block.
									if (fan1Tank == "ETI 792B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										if (fan1SensorType == "pounds")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan1FuelType == "avgas")
												{
													targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty8);
												}
												else
												{
													if (fan1FuelType == "jeta")
													{
														targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty8);
													}
												}
											}
											else
											{
												targetValue = (double) FuelData.data.FuelQty8;
											}
										}
										else
										{
											if (fan1SensorType == "liters")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													if (fan1FuelType == "avgas")
													{
														targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty8);
													}
													else
													{
														if (fan1FuelType == "jeta")
														{
															targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty8);
														}
													}
												}
												else
												{
													targetValue = (double) (FuelData.data.FuelQty8 * 3.785409927368164);
												}
											}
											else
											{
												if (fan1SensorType == "kilograms")
												{
													if (MiscData.data.Simulator == "MSFS")
													{
														if (fan1FuelType == "avgas")
														{
															targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty8);
														}
														else
														{
															if (fan1FuelType == "jeta")
															{
																targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty8);
															}
														}
													}
													else
													{
														if (fan1FuelType == "avgas")
														{
															targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty8) * 2.200000047683716);
														}
														else
														{
															if (fan1FuelType == "jeta")
															{
																targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty8) * 2.200000047683716);
															}
														}
													}
												}
												else
												{
													if (fan1SensorType == "gallons")
													{
														if (MiscData.data.Simulator == "MSFS")
														{
															targetValue = (double) FuelData.data.FuelQty8;
														}
														else
														{
															if (fan1FuelType == "avgas")
															{
																targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty8);
															}
															else
															{
																if (fan1FuelType == "jeta")
																{
																	targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty8);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// elevatorSteps and elevatorStep follow the shared rule. For example, 80 down to 60 over
		// 20 steps gives -1 per step.
		if (currentValue != targetValue)
		{
			elevatorSteps = defaultStepping;
			elevatorStep = (targetValue - currentValue) / elevatorSteps;
		}
		else
		{
			elevatorSteps = 0;
			elevatorStep = 0;
		}
		// Second fuel-quantity display, on brakeSlider. It is the same tree as the elevator block
		// with fan2Tank, fan2SensorType and fan2FuelType in place of the fan1 settings, so the two
		// sliders can show different tanks or units from the same FuelQty readings. To keep them
		// alike, a change in one tree has to be copied into the other.
		targetValue = 0;
		currentValue = brakeSlider.Value;
		// ETI 790 again reads FuelQty1 with the same power check, unit split and simulator split.
		if (fan2Tank == "ETI 790" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			if (fan2SensorType == "pounds")
			{
				if (MiscData.data.Simulator == "MSFS")
				{
					if (fan2FuelType == "avgas")
					{
						targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty1);
					}
					else
					{
						if (fan2FuelType == "jeta")
						{
							targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty1);
						}
					}
				}
				else
				{
					targetValue = (double) FuelData.data.FuelQty1;
				}
			}
			else
			{
				// The "liters" rules match the fan1 tree: KGtoL routines for MSFS and the
				// gallon-to-litre factor otherwise.
				if (fan2SensorType == "liters")
				{
					if (MiscData.data.Simulator == "MSFS")
					{
						if (fan2FuelType == "avgas")
						{
							targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty1);
						}
						else
						{
							if (fan2FuelType == "jeta")
							{
								targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty1);
							}
						}
					}
					else
					{
						targetValue = (double) (FuelData.data.FuelQty1 * 3.785409927368164);
					}
				}
				else
				{
					// "kilograms" again uses KGtoPOUNDS for MSFS, or GALtoKG times about 2.2
					// otherwise.
					if (fan2SensorType == "kilograms")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan2FuelType == "avgas")
							{
								targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty1);
							}
							else
							{
								if (fan2FuelType == "jeta")
								{
									targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty1);
								}
							}
						}
						else
						{
							if (fan2FuelType == "avgas")
							{
								targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty1) * 2.200000047683716);
							}
							else
							{
								if (fan2FuelType == "jeta")
								{
									targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty1) * 2.200000047683716);
								}
							}
						}
					}
					else
					{
						// "gallons" again passes MSFS readings unchanged and converts others with
						// GALtoKG.
						if (fan2SensorType == "gallons")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								targetValue = (double) FuelData.data.FuelQty1;
							}
							else
							{
								if (fan2FuelType == "avgas")
								{
									targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty1);
								}
								else
								{
									if (fan2FuelType == "jeta")
									{
										targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty1);
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// ETI 791 reads FuelQty2 for the brake display.
			if (fan2Tank == "ETI 791" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				if (fan2SensorType == "pounds")
				{
					if (MiscData.data.Simulator == "MSFS")
					{
						if (fan2FuelType == "avgas")
						{
							targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty2);
						}
						else
						{
							if (fan2FuelType == "jeta")
							{
								targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty2);
							}
						}
					}
					else
					{
						targetValue = (double) FuelData.data.FuelQty2;
					}
				}
				else
				{
					if (fan2SensorType == "liters")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan2FuelType == "avgas")
							{
								targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty2);
							}
							else
							{
								if (fan2FuelType == "jeta")
								{
									targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty2);
								}
							}
						}
						else
						{
							targetValue = (double) (FuelData.data.FuelQty2 * 3.785409927368164);
						}
					}
					else
					{
						if (fan2SensorType == "kilograms")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan2FuelType == "avgas")
								{
									targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty2);
								}
								else
								{
									if (fan2FuelType == "jeta")
									{
										targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty2);
									}
								}
							}
							else
							{
								if (fan2FuelType == "avgas")
								{
									targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty2) * 2.200000047683716);
								}
								else
								{
									if (fan2FuelType == "jeta")
									{
										targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty2) * 2.200000047683716);
									}
								}
							}
						}
						else
						{
							if (fan2SensorType == "gallons")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									targetValue = (double) FuelData.data.FuelQty2;
								}
								else
								{
									if (fan2FuelType == "avgas")
									{
										targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty2);
									}
									else
									{
										if (fan2FuelType == "jeta")
										{
											targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty2);
										}
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// ETI 792 reads FuelQty3.
				if (fan2Tank == "ETI 792" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					if (fan2SensorType == "pounds")
					{
						if (MiscData.data.Simulator == "MSFS")
						{
							if (fan2FuelType == "avgas")
							{
								targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty3);
							}
							else
							{
								if (fan2FuelType == "jeta")
								{
									targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty3);
								}
							}
						}
						else
						{
							targetValue = (double) FuelData.data.FuelQty3;
						}
					}
					else
					{
						if (fan2SensorType == "liters")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan2FuelType == "avgas")
								{
									targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty3);
								}
								else
								{
									if (fan2FuelType == "jeta")
									{
										targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty3);
									}
								}
							}
							else
							{
								targetValue = (double) (FuelData.data.FuelQty3 * 3.785409927368164);
							}
						}
						else
						{
							if (fan2SensorType == "kilograms")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan2FuelType == "avgas")
									{
										targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty3);
									}
									else
									{
										if (fan2FuelType == "jeta")
										{
											targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty3);
										}
									}
								}
								else
								{
									if (fan2FuelType == "avgas")
									{
										targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty3) * 2.200000047683716);
									}
									else
									{
										if (fan2FuelType == "jeta")
										{
											targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty3) * 2.200000047683716);
										}
									}
								}
							}
							else
							{
								if (fan2SensorType == "gallons")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										targetValue = (double) FuelData.data.FuelQty3;
									}
									else
									{
										if (fan2FuelType == "avgas")
										{
											targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty3);
										}
										else
										{
											if (fan2FuelType == "jeta")
											{
												targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty3);
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// ETI 793 reads FuelQty4.
					if (fan2Tank == "ETI 793" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						if (fan2SensorType == "pounds")
						{
							if (MiscData.data.Simulator == "MSFS")
							{
								if (fan2FuelType == "avgas")
								{
									targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty4);
								}
								else
								{
									if (fan2FuelType == "jeta")
									{
										targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty4);
									}
								}
							}
							else
							{
								targetValue = (double) FuelData.data.FuelQty4;
							}
						}
						else
						{
							if (fan2SensorType == "liters")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan2FuelType == "avgas")
									{
										targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty4);
									}
									else
									{
										if (fan2FuelType == "jeta")
										{
											targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty4);
										}
									}
								}
								else
								{
									targetValue = (double) (FuelData.data.FuelQty4 * 3.785409927368164);
								}
							}
							else
							{
								if (fan2SensorType == "kilograms")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan2FuelType == "avgas")
										{
											targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty4);
										}
										else
										{
											if (fan2FuelType == "jeta")
											{
												targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty4);
											}
										}
									}
									else
									{
										if (fan2FuelType == "avgas")
										{
											targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty4) * 2.200000047683716);
										}
										else
										{
											if (fan2FuelType == "jeta")
											{
												targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty4) * 2.200000047683716);
											}
										}
									}
								}
								else
								{
									if (fan2SensorType == "gallons")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											targetValue = (double) FuelData.data.FuelQty4;
										}
										else
										{
											if (fan2FuelType == "avgas")
											{
												targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty4);
											}
											else
											{
												if (fan2FuelType == "jeta")
												{
													targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty4);
												}
											}
										}
									}
								}
							}
						}
					}
					else
					{
						// ETI 790B reads FuelQty5.
						if (fan2Tank == "ETI 790B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							if (fan2SensorType == "pounds")
							{
								if (MiscData.data.Simulator == "MSFS")
								{
									if (fan2FuelType == "avgas")
									{
										targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty5);
									}
									else
									{
										if (fan2FuelType == "jeta")
										{
											targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty5);
										}
									}
								}
								else
								{
									targetValue = (double) FuelData.data.FuelQty5;
								}
							}
							else
							{
								if (fan2SensorType == "liters")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan2FuelType == "avgas")
										{
											targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty5);
										}
										else
										{
											if (fan2FuelType == "jeta")
											{
												targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty5);
											}
										}
									}
									else
									{
										targetValue = (double) (FuelData.data.FuelQty5 * 3.785409927368164);
									}
								}
								else
								{
									if (fan2SensorType == "kilograms")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan2FuelType == "avgas")
											{
												targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty5);
											}
											else
											{
												if (fan2FuelType == "jeta")
												{
													targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty5);
												}
											}
										}
										else
										{
											if (fan2FuelType == "avgas")
											{
												targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty5) * 2.200000047683716);
											}
											else
											{
												if (fan2FuelType == "jeta")
												{
													targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty5) * 2.200000047683716);
												}
											}
										}
									}
									else
									{
										if (fan2SensorType == "gallons")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												targetValue = (double) FuelData.data.FuelQty5;
											}
											else
											{
												if (fan2FuelType == "avgas")
												{
													targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty5);
												}
												else
												{
													if (fan2FuelType == "jeta")
													{
														targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty5);
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// ETI 790C reads FuelQty6.
							if (fan2Tank == "ETI 790C" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								if (fan2SensorType == "pounds")
								{
									if (MiscData.data.Simulator == "MSFS")
									{
										if (fan2FuelType == "avgas")
										{
											targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty6);
										}
										else
										{
											if (fan2FuelType == "jeta")
											{
												targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty6);
											}
										}
									}
									else
									{
										targetValue = (double) FuelData.data.FuelQty6;
									}
								}
								else
								{
									if (fan2SensorType == "liters")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan2FuelType == "avgas")
											{
												targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty6);
											}
											else
											{
												if (fan2FuelType == "jeta")
												{
													targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty6);
												}
											}
										}
										else
										{
											targetValue = (double) (FuelData.data.FuelQty6 * 3.785409927368164);
										}
									}
									else
									{
										if (fan2SensorType == "kilograms")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan2FuelType == "avgas")
												{
													targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty6);
												}
												else
												{
													if (fan2FuelType == "jeta")
													{
														targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty6);
													}
												}
											}
											else
											{
												if (fan2FuelType == "avgas")
												{
													targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty6) * 2.200000047683716);
												}
												else
												{
													if (fan2FuelType == "jeta")
													{
														targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty6) * 2.200000047683716);
													}
												}
											}
										}
										else
										{
											if (fan2SensorType == "gallons")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													targetValue = (double) FuelData.data.FuelQty6;
												}
												else
												{
													if (fan2FuelType == "avgas")
													{
														targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty6);
													}
													else
													{
														if (fan2FuelType == "jeta")
														{
															targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty6);
														}
													}
												}
											}
										}
									}
								}
							}
							else
							{
								// ETI 791B reads FuelQty7.
								if (fan2Tank == "ETI 791B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									if (fan2SensorType == "pounds")
									{
										if (MiscData.data.Simulator == "MSFS")
										{
											if (fan2FuelType == "avgas")
											{
												targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty7);
											}
											else
											{
												if (fan2FuelType == "jeta")
												{
													targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty7);
												}
											}
										}
										else
										{
											targetValue = (double) FuelData.data.FuelQty7;
										}
									}
									else
									{
										if (fan2SensorType == "liters")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan2FuelType == "avgas")
												{
													targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty7);
												}
												else
												{
													if (fan2FuelType == "jeta")
													{
														targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty7);
													}
												}
											}
											else
											{
												targetValue = (double) (FuelData.data.FuelQty7 * 3.785409927368164);
											}
										}
										else
										{
											if (fan2SensorType == "kilograms")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													if (fan2FuelType == "avgas")
													{
														targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty7);
													}
													else
													{
														if (fan2FuelType == "jeta")
														{
															targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty7);
														}
													}
												}
												else
												{
													if (fan2FuelType == "avgas")
													{
														targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty7) * 2.200000047683716);
													}
													else
													{
														if (fan2FuelType == "jeta")
														{
															targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty7) * 2.200000047683716);
														}
													}
												}
											}
											else
											{
												if (fan2SensorType == "gallons")
												{
													if (MiscData.data.Simulator == "MSFS")
													{
														targetValue = (double) FuelData.data.FuelQty7;
													}
													else
													{
														if (fan2FuelType == "avgas")
														{
															targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty7);
														}
														else
														{
															if (fan2FuelType == "jeta")
															{
																targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty7);
															}
														}
													}
												}
											}
										}
									}
								}
								else
								{
									// ETI 792B reads FuelQty8. Any other fan2Tank keeps the 0.
									if (fan2Tank == "ETI 792B" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										if (fan2SensorType == "pounds")
										{
											if (MiscData.data.Simulator == "MSFS")
											{
												if (fan2FuelType == "avgas")
												{
													targetValue = Conv.KGtoGALAvGas((double) FuelData.data.FuelQty8);
												}
												else
												{
													if (fan2FuelType == "jeta")
													{
														targetValue = Conv.KGtoGALJetA1((double) FuelData.data.FuelQty8);
													}
												}
											}
											else
											{
												targetValue = (double) FuelData.data.FuelQty8;
											}
										}
										else
										{
											if (fan2SensorType == "liters")
											{
												if (MiscData.data.Simulator == "MSFS")
												{
													if (fan2FuelType == "avgas")
													{
														targetValue = Conv.KGtoLAvGas((double) FuelData.data.FuelQty8);
													}
													else
													{
														if (fan2FuelType == "jeta")
														{
															targetValue = Conv.KGtoLJetA1((double) FuelData.data.FuelQty8);
														}
													}
												}
												else
												{
													targetValue = (double) (FuelData.data.FuelQty8 * 3.785409927368164);
												}
											}
											else
											{
												if (fan2SensorType == "kilograms")
												{
													if (MiscData.data.Simulator == "MSFS")
													{
														if (fan2FuelType == "avgas")
														{
															targetValue = Conv.KGtoPOUNDSAvGas((double) FuelData.data.FuelQty8);
														}
														else
														{
															if (fan2FuelType == "jeta")
															{
																targetValue = Conv.KGtoPOUNDSJetA1((double) FuelData.data.FuelQty8);
															}
														}
													}
													else
													{
														if (fan2FuelType == "avgas")
														{
															targetValue = (double) (Conv.GALtoKGAvGas((double) FuelData.data.FuelQty8) * 2.200000047683716);
														}
														else
														{
															if (fan2FuelType == "jeta")
															{
																targetValue = (double) (Conv.GALtoKGJetA1((double) FuelData.data.FuelQty8) * 2.200000047683716);
															}
														}
													}
												}
												else
												{
													if (fan2SensorType == "gallons")
													{
														if (MiscData.data.Simulator == "MSFS")
														{
															targetValue = (double) FuelData.data.FuelQty8;
														}
														else
														{
															if (fan2FuelType == "avgas")
															{
																targetValue = Conv.GALtoKGAvGas((double) FuelData.data.FuelQty8);
															}
															else
															{
																if (fan2FuelType == "jeta")
																{
																	targetValue = Conv.GALtoKGJetA1((double) FuelData.data.FuelQty8);
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// brakeSteps and brakeStep follow the shared rule.
		if (currentValue != targetValue)
		{
			brakeSteps = defaultStepping;
			brakeStep = (targetValue - currentValue) / brakeSteps;
		}
		else
		{
			brakeSteps = 0;
			brakeStep = 0;
		}
		// Fuel flow goes onto gearSlider. fan0FuelType is tested first and picks the avgas or Jet
		// A-1 family of Conv routines; any other fuel type skips both chains and the target stays
		// 0. Within a family the chain is flat. Each condition names the engine through
		// currentSensor, fan0SensorType, whether Simulator is "MSFS", and power, and the first
		// full match wins.
		targetValue = 0;
		currentValue = gearSlider.Value;
		if (fan0FuelType == "avgas")
		{
			// MSFS readings are multiplied by 3600, the seconds in an hour, before KGHRtoGPHAvGas,
			// so a reading of 0.01 goes in as 36. The cast to double comes before the
			// multiplication.
			if (currentSensor == "ETI 790" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
			{
				targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow1) * 3600);
			}
			else
			{
				// Outside MSFS, "fulow" uses FuelFlow1 directly with no conversion.
				if (currentSensor == "ETI 790" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					targetValue = FuelData.data.FuelFlow1;
				}
				else
				{
					// "fugal1" takes the same MSFS gallons-per-hour result and multiplies it by
					// about 3.7854, the US gallon-to-litre factor.
					if (currentSensor == "ETI 790" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow1) * 3600) * 3.785409927368164;
					}
					else
					{
						// Outside MSFS the raw flow is scaled directly, so 10 becomes about 37.85.
						if (currentSensor == "ETI 790" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							targetValue = FuelData.data.FuelFlow1 * 3.785409927368164;
						}
						else
						{
							// "fukgh1" under MSFS is only the reading times 3600, with no Conv
							// call. This is the one MSFS case whose result is the same in both
							// fuel families.
							if (currentSensor == "ETI 790" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								targetValue = (((double) FuelData.data.FuelFlow1) * 3600);
							}
							else
							{
								// Outside MSFS, "fukgh1" runs the raw flow through GPHtoKGHRAvGas.
								if (currentSensor == "ETI 790" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									targetValue = Conv.GPHtoKGHRAvGas(FuelData.data.FuelFlow1);
								}
								else
								{
									// "fupph1" uses KGHRtoPPHAvGas on the MSFS reading scaled by
									// 3600, and GPHtoPPHAvGas on the raw reading otherwise.
									if (currentSensor == "ETI 790" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										targetValue = Conv.KGHRtoPPHAvGas(((double) FuelData.data.FuelFlow1) * 3600);
									}
									else
									{
										if (currentSensor == "ETI 790" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
										{
											targetValue = Conv.GPHtoPPHAvGas(FuelData.data.FuelFlow1);
										}
										else
										{
											// ETI 791 repeats the eight cases (four units times
											// two simulator states) for FuelFlow2. The engine is
											// chosen through currentSensor, not through any fan0
											// setting.
											if (currentSensor == "ETI 791" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
											{
												targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow2) * 3600);
											}
											else
											{
												if (currentSensor == "ETI 791" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
												{
													targetValue = FuelData.data.FuelFlow2;
												}
												else
												{
													if (currentSensor == "ETI 791" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
													{
														targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow2) * 3600) * 3.785409927368164;
													}
													else
													{
														if (currentSensor == "ETI 791" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
														{
															targetValue = FuelData.data.FuelFlow2 * 3.785409927368164;
														}
														else
														{
															if (currentSensor == "ETI 791" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
															{
																targetValue = (((double) FuelData.data.FuelFlow2) * 3600);
															}
															else
															{
																if (currentSensor == "ETI 791" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																{
																	targetValue = Conv.GPHtoKGHRAvGas(FuelData.data.FuelFlow2);
																}
																else
																{
																	if (currentSensor == "ETI 791" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																	{
																		targetValue = Conv.KGHRtoPPHAvGas(((double) FuelData.data.FuelFlow2) * 3600);
																	}
																	else
																	{
																		if (currentSensor == "ETI 791" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																		{
																			targetValue = Conv.GPHtoPPHAvGas(FuelData.data.FuelFlow2);
																		}
																		else
																		{
																			// ETI 792 repeats the eight cases for FuelFlow3.
																			if (currentSensor == "ETI 792" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																			{
																				targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow3) * 3600);
																			}
																			else
																			{
																				if (currentSensor == "ETI 792" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																				{
																					targetValue = FuelData.data.FuelFlow3;
																				}
																				else
																				{
																					if (currentSensor == "ETI 792" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																					{
																						targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow3) * 3600) * 3.785409927368164;
																					}
																					else
																					{
																						if (currentSensor == "ETI 792" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																						{
																							targetValue = FuelData.data.FuelFlow3 * 3.785409927368164;
																						}
																						else
																						{
																							if (currentSensor == "ETI 792" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																							{
																								targetValue = (((double) FuelData.data.FuelFlow3) * 3600);
																							}
																							else
																							{
																								if (currentSensor == "ETI 792" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																								{
																									targetValue = Conv.GPHtoKGHRAvGas(FuelData.data.FuelFlow3);
																								}
																								else
																								{
																									if (currentSensor == "ETI 792" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																									{
																										targetValue = Conv.KGHRtoPPHAvGas(((double) FuelData.data.FuelFlow3) * 3600);
																									}
																									else
																									{
																										if (currentSensor == "ETI 792" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																										{
																											targetValue = Conv.GPHtoPPHAvGas(FuelData.data.FuelFlow3);
																										}
																										else
																										{
																											// ETI 793 repeats them for FuelFlow4. After its last
																											// case there is no else, so an unknown
																											// fan0SensorType keeps 0.
																											if (currentSensor == "ETI 793" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																											{
																												targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow4) * 3600);
																											}
																											else
																											{
																												if (currentSensor == "ETI 793" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																												{
																													targetValue = FuelData.data.FuelFlow4;
																												}
																												else
																												{
																													if (currentSensor == "ETI 793" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																													{
																														targetValue = Conv.KGHRtoGPHAvGas(((double) FuelData.data.FuelFlow4) * 3600) * 3.785409927368164;
																													}
																													else
																													{
																														if (currentSensor == "ETI 793" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																														{
																															targetValue = FuelData.data.FuelFlow4 * 3.785409927368164;
																														}
																														else
																														{
																															if (currentSensor == "ETI 793" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																															{
																																targetValue = (((double) FuelData.data.FuelFlow4) * 3600);
																															}
																															else
																															{
																																if (currentSensor == "ETI 793" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																{
																																	targetValue = Conv.GPHtoKGHRAvGas(FuelData.data.FuelFlow4);
																																}
																																else
																																{
																																	if (currentSensor == "ETI 793" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																	{
																																		targetValue = Conv.KGHRtoPPHAvGas(((double) FuelData.data.FuelFlow4) * 3600);
																																	}
																																	else
																																	{
																																		if (currentSensor == "ETI 793" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																		{
																																			targetValue = Conv.GPHtoPPHAvGas(FuelData.data.FuelFlow4);
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// The Jet A-1 chain mirrors the avgas one case for case, swapping in the JetA1 Conv
			// routines. The factor 3600, the gallon-to-litre multiplication and the unconverted
			// MSFS "fukgh1" case are the same.
			if (fan0FuelType == "jeta")
			{
				// "fulow" under MSFS scales FuelFlow1 by 3600 and converts it with KGHRtoGPHJetA1.
				if (currentSensor == "ETI 790" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
				{
					targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow1) * 3600);
				}
				else
				{
					if (currentSensor == "ETI 790" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
					{
						targetValue = FuelData.data.FuelFlow1;
					}
					else
					{
						if (currentSensor == "ETI 790" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
						{
							targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow1) * 3600) * 3.785409927368164;
						}
						else
						{
							if (currentSensor == "ETI 790" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
							{
								targetValue = FuelData.data.FuelFlow1 * 3.785409927368164;
							}
							else
							{
								if (currentSensor == "ETI 790" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
								{
									targetValue = (((double) FuelData.data.FuelFlow1) * 3600);
								}
								else
								{
									if (currentSensor == "ETI 790" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
									{
										targetValue = Conv.GPHtoKGHRJetA1(FuelData.data.FuelFlow1);
									}
									else
									{
										if (currentSensor == "ETI 790" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
										{
											targetValue = Conv.KGHRtoPPHJetA1(((double) FuelData.data.FuelFlow1) * 3600);
										}
										else
										{
											if (currentSensor == "ETI 790" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
											{
												targetValue = Conv.GPHtoPPHJetA1(FuelData.data.FuelFlow1);
											}
											else
											{
												// ETI 791 repeats the Jet A-1 cases for FuelFlow2.
												if (currentSensor == "ETI 791" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
												{
													targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow2) * 3600);
												}
												else
												{
													if (currentSensor == "ETI 791" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
													{
														targetValue = FuelData.data.FuelFlow2;
													}
													else
													{
														if (currentSensor == "ETI 791" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
														{
															targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow2) * 3600) * 3.785409927368164;
														}
														else
														{
															if (currentSensor == "ETI 791" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
															{
																targetValue = FuelData.data.FuelFlow2 * 3.785409927368164;
															}
															else
															{
																if (currentSensor == "ETI 791" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																{
																	targetValue = (((double) FuelData.data.FuelFlow2) * 3600);
																}
																else
																{
																	if (currentSensor == "ETI 791" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																	{
																		targetValue = Conv.GPHtoKGHRJetA1(FuelData.data.FuelFlow2);
																	}
																	else
																	{
																		if (currentSensor == "ETI 791" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																		{
																			targetValue = Conv.KGHRtoPPHJetA1(((double) FuelData.data.FuelFlow2) * 3600);
																		}
																		else
																		{
																			if (currentSensor == "ETI 791" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																			{
																				targetValue = Conv.GPHtoPPHJetA1(FuelData.data.FuelFlow2);
																			}
																			else
																			{
																				// ETI 792 repeats them for FuelFlow3.
																				if (currentSensor == "ETI 792" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																				{
																					targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow3) * 3600);
																				}
																				else
																				{
																					if (currentSensor == "ETI 792" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																					{
																						targetValue = FuelData.data.FuelFlow3;
																					}
																					else
																					{
																						if (currentSensor == "ETI 792" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																						{
																							targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow3) * 3600) * 3.785409927368164;
																						}
																						else
																						{
																							if (currentSensor == "ETI 792" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																							{
																								targetValue = FuelData.data.FuelFlow3 * 3.785409927368164;
																							}
																							else
																							{
																								if (currentSensor == "ETI 792" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																								{
																									targetValue = (((double) FuelData.data.FuelFlow3) * 3600);
																								}
																								else
																								{
																									if (currentSensor == "ETI 792" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																									{
																										targetValue = Conv.GPHtoKGHRJetA1(FuelData.data.FuelFlow3);
																									}
																									else
																									{
																										if (currentSensor == "ETI 792" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																										{
																											targetValue = Conv.KGHRtoPPHJetA1(((double) FuelData.data.FuelFlow3) * 3600);
																										}
																										else
																										{
																											if (currentSensor == "ETI 792" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																											{
																												targetValue = Conv.GPHtoPPHJetA1(FuelData.data.FuelFlow3);
																											}
																											else
																											{
																												// ETI 793 repeats them for FuelFlow4, closing the
																												// chain.
																												if (currentSensor == "ETI 793" && fan0SensorType == "fulow" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																												{
																													targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow4) * 3600);
																												}
																												else
																												{
																													if (currentSensor == "ETI 793" && fan0SensorType == "fulow" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																													{
																														targetValue = FuelData.data.FuelFlow4;
																													}
																													else
																													{
																														if (currentSensor == "ETI 793" && fan0SensorType == "fugal1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																														{
																															targetValue = Conv.KGHRtoGPHJetA1(((double) FuelData.data.FuelFlow4) * 3600) * 3.785409927368164;
																														}
																														else
																														{
																															if (currentSensor == "ETI 793" && fan0SensorType == "fugal1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																															{
																																targetValue = FuelData.data.FuelFlow4 * 3.785409927368164;
																															}
																															else
																															{
																																if (currentSensor == "ETI 793" && fan0SensorType == "fukgh1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																{
																																	targetValue = (((double) FuelData.data.FuelFlow4) * 3600);
																																}
																																else
																																{
																																	if (currentSensor == "ETI 793" && fan0SensorType == "fukgh1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																	{
																																		targetValue = Conv.GPHtoKGHRJetA1(FuelData.data.FuelFlow4);
																																	}
																																	else
																																	{
																																		if (currentSensor == "ETI 793" && fan0SensorType == "fupph1" && MiscData.data.Simulator == "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																		{
																																			targetValue = Conv.KGHRtoPPHJetA1(((double) FuelData.data.FuelFlow4) * 3600);
																																		}
																																		else
																																		{
																																			if (currentSensor == "ETI 793" && fan0SensorType == "fupph1" && MiscData.data.Simulator != "MSFS" && PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
																																			{
																																				targetValue = Conv.GPHtoPPHJetA1(FuelData.data.FuelFlow4);
																																			}
																																		}
																																	}
																																}
																															}
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// gearSteps and gearStep follow the shared rule.
		if (currentValue != targetValue)
		{
			gearSteps = defaultStepping;
			gearStep = (targetValue - currentValue) / gearSteps;
		}
		else
		{
			gearSteps = 0;
			gearStep = 0;
		}
		// fuelGroup is shown exactly when PowerUtils reports power off, which is also when most
		// targets fall to 0. The comparison skips the write when the property already holds the
		// wanted value. IsSwitchedOn is called a second time when a change is needed.
		if (fuelGroup.Visible != !PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired))
		{
			fuelGroup.Visible = !PowerUtils.IsSwitchedOn(batteryRequired, avionicsRequired);
		}
		// With the "Basic" lighting setting, warningGroup is visible only when IsDark is above 0
		// and night mode is enabled; with "Advanced", alarmGroup follows the same rule. Each
		// setting sets only its own group, so after a switch the other group keeps whatever
		// visibility it last had. Any other lighting value changes neither group.
		if (InstrumentSettings.instrumentLighting == "Basic")
		{
			// Assigned on every run with no change check, unlike fuelGroup. An IsDark of 0 or
			// below hides the group even with night mode on.
			warningGroup.Visible = EnviroData.data.IsDark > 0 && (InstrumentSettings.enableNightMode);
		}
		else
		{
			if (InstrumentSettings.instrumentLighting == "Advanced")
			{
				// Same test as the Basic case, applied to alarmGroup.
				alarmGroup.Visible = EnviroData.data.IsDark > 0 && (InstrumentSettings.enableNightMode);
			}
		}
	}
}
