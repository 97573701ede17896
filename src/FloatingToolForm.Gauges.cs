using System;

public sealed partial class FloatingToolForm
{
	private void setMainContextMenu()
	{
		instrumentWidget.ContextMenuStrip = contextMenu;
	}

	// refreshTimer: moves each gauge one step towards the target that RefreshInstruments set, and shows its value.
	private void StepInstruments(object sender, EventArgs e)
	{
		if (rollIndex > 0) { rollIndex--; throttleSlider.Value += rollValue; drawThrottle(throttleSlider.Value); }
		if (pitchIndex > 0) { pitchIndex--; propSlider.Value += rollTarget; drawProp(propSlider.Value); }
		if (yawIndex > 0) { yawIndex--; mixtureSlider.Value += pitchValue; drawMixture(mixtureSlider.Value); }
		if (throttleIndex > 0) { throttleIndex--; flapsSlider.Value += pitchTarget; drawFlaps(flapsSlider.Value); }
		if (flapIndex > 0) { flapIndex--; trimSlider.Value += yawValue; drawTrim(trimSlider.Value); }
		if (trimIndex > 0) { trimIndex--; rudderSlider.Value += yawTarget; drawRudder(rudderSlider.Value); }
		if (rudderIndex > 0) { rudderIndex--; aileronSlider.Value += throttleValue; drawAileron(aileronSlider.Value); }
		if (aileronIndex > 0) { aileronIndex--; elevatorSlider.Value += throttleTarget; drawElevator(elevatorSlider.Value); }
		if (elevatorIndex > 0) { elevatorIndex--; brakeSlider.Value += flapValue; drawBrake(brakeSlider.Value); }
		if (brakeIndex > 0) { brakeIndex--; gearSlider.Value += trimValue; drawGear(gearSlider.Value); }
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
