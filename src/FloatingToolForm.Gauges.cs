/*
 * Moves the gauges smoothly. valueTimer runs RefreshInstruments, which gives each gauge a step
 * count and a step size. refreshTimer runs StepInstruments every 20 ms, spending one step per tick
 * and writing the new value into the gauge's label through its draw method.
 */
using System;

public sealed partial class FloatingToolForm
{
	private void setMainContextMenu()
	{
		// The designer builds contextMenu but never attaches it, so the widget has a menu, and the
		// tests' MenuItem helper finds items, only after this runs.
		instrumentWidget.ContextMenuStrip = contextMenu;
	}

	// refreshTimer: moves each gauge one step towards the target that RefreshInstruments set, and shows its value.
	private void StepInstruments(object sender, EventArgs e)
	{
		// A zero counter leaves its gauge alone. Otherwise each tick moves it one step, e.g. 3
		// steps of 10 from 620 give 630, 640, 650, and then it holds.
		if (throttleSteps > 0) { throttleSteps--; throttleSlider.Value += throttleStep; drawThrottle(throttleSlider.Value); }
		if (propSteps > 0) { propSteps--; propSlider.Value += propStep; drawProp(propSlider.Value); }
		if (mixtureSteps > 0) { mixtureSteps--; mixtureSlider.Value += mixtureStep; drawMixture(mixtureSlider.Value); }
		if (flapsSteps > 0) { flapsSteps--; flapsSlider.Value += flapsStep; drawFlaps(flapsSlider.Value); }
		if (trimSteps > 0) { trimSteps--; trimSlider.Value += trimStep; drawTrim(trimSlider.Value); }
		if (rudderSteps > 0) { rudderSteps--; rudderSlider.Value += rudderStep; drawRudder(rudderSlider.Value); }
		if (aileronSteps > 0) { aileronSteps--; aileronSlider.Value += aileronStep; drawAileron(aileronSlider.Value); }
		if (elevatorSteps > 0) { elevatorSteps--; elevatorSlider.Value += elevatorStep; drawElevator(elevatorSlider.Value); }
		if (brakeSteps > 0) { brakeSteps--; brakeSlider.Value += brakeStep; drawBrake(brakeSlider.Value); }
		if (gearSteps > 0) { gearSteps--; gearSlider.Value += gearStep; drawGear(gearSlider.Value); }
	}

	// ITT
	private void drawThrottle(double value) { throttleLabel.Text = value.ToString("0"); }
	// N1
	private void drawProp(double value) { propLabel.Text = value.ToString("0.0"); }
	// torque
	private void drawMixture(double value) { mixtureLabel.Text = value.ToString("0"); }
	// RPM
	private void drawFlaps(double value) { flapsLabel.Text = value.ToString("0"); }
	// fuel pressure
	private void drawTrim(double value) { trimLabel.Text = value.ToString("0.0"); }
	// oil pressure
	private void drawRudder(double value) { rudderLabel.Text = value.ToString("0.0"); }
	// oil temperature
	private void drawAileron(double value) { aileronLabel.Text = value.ToString("0"); }
	// fuel quantity
	private void drawElevator(double value) { elevatorLabel.Text = value.ToString("0.0"); }
	// fuel quantity, second tank
	private void drawBrake(double value) { brakeLabel.Text = value.ToString("0.0"); }
	// fuel flow
	private void drawGear(double value) { gearLabel.Text = value.ToString("0.0"); }
}
