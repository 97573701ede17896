using System;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using MemoryMapComponent;
using Utility;

public sealed partial class FloatingToolForm : Form
{
    void LoadInstrumentSettings()
    {
        if (IniFiles.ReadInstrumentIni("P01", "Current Sensor") != null)
        {
            currentSensor = IniFiles.ReadInstrumentIni("P01", "Current Sensor");
        }
        else
        {
            currentSensor = "Output";
        }

        if (IniFiles.ReadInstrumentIni("P01", "Air Cooler Fan1") != null)
        {
            avionicsRequired = Convert.ToBoolean(IniFiles.ReadInstrumentIni("P01", "Air Cooler Fan1"));
        }
        else
        {
            avionicsRequired = true;
        }

        if (IniFiles.ReadInstrumentIni("P01", "Air Cooler Fan2") != null)
        {
            batteryRequired = Convert.ToBoolean(IniFiles.ReadInstrumentIni("P01", "Air Cooler Fan2"));
        }
        else
        {
            batteryRequired = true;
        }

        var Instr = instrumentWidget.Instrument;
        double Multiple;
        double MaxGauge = 0.0;
        Multiple = 0.0;

        #region CMP Field
        Slider PRESSURE_P01;
        RingSector P001; RingSector P002; RingSector P003; RingSector P004;

        PerpetuumSoft.Instrumentation.Model.Label CMP_HEADER = Instr.GetObject("CMP_HEADER") as PerpetuumSoft.Instrumentation.Model.Label;
        PRESSURE_P01 = Instr.GetObject("PRESSURE_P01") as PerpetuumSoft.Instrumentation.Model.Slider;
        Scale P01_VAL = Instr.GetObject("P01_VAL") as Scale;

        PerpetuumSoft.Instrumentation.Model.RingSector P01_COLOR = Instr.GetObject("P01_COLOR") as PerpetuumSoft.Instrumentation.Model.RingSector;
        P001 = Instr.GetObject("P01_01") as RingSector;
        P002 = Instr.GetObject("P01_02") as RingSector;
        P003 = Instr.GetObject("P01_03") as RingSector;
        P004 = Instr.GetObject("P01_04") as RingSector;

        if (IniFiles.ReadInstrumentIni("CMP", "Title") != null) { CMP_HEADER.Text = IniFiles.ReadInstrumentIni("CMP", "Title"); } else { CMP_HEADER.Text = "CMP"; }

        if (IniFiles.ReadInstrumentIni("CMP", "Sensor Type") != null)
        {
            if (IniFiles.ReadInstrumentIni("CMP", "Sensor Type") == "Gauge")
            {
                cmpSensorType = "gauge";
            }
            else if (IniFiles.ReadInstrumentIni("CMP", "Sensor Type") == "Vacuum")
            {
                cmpSensorType = "vacuum";
            }
        }
        else
        {
            cmpSensorType = "vacuum";
        }

        if (IniFiles.ReadInstrumentIni("CMP", "Temperature Type") != null)
        {
            if (IniFiles.ReadInstrumentIni("CMP", "Temperature Type") == "Gauge")
            {
                cmpTemperatureType = "gauge";
            }
            else if (IniFiles.ReadInstrumentIni("CMP", "Temperature Type") == "Vacuum")
            {
                cmpTemperatureType = "vacuum";
            }
        }
        else
        {
            cmpTemperatureType = "vacuum";
        }

        if (IniFiles.ReadInstrumentIni("CMP", "Full Scale") != null) { MaxGauge = Double.Parse(IniFiles.ReadInstrumentIni("CMP", "Full Scale")); } else { MaxGauge = 1200; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green Row From") != null) { rudderValue = int.Parse(IniFiles.ReadInstrumentIni("CMP", "Green Row From")); } else { rudderValue = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green Row To") != null) { rudderTarget = int.Parse(IniFiles.ReadInstrumentIni("CMP", "Green Row To")); } else { rudderTarget = MaxGauge; }
        if (IniFiles.ReadInstrumentIni("CMP", "green top end") != null) { aileronValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "green top end")); } else { aileronValue = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "green top start") != null) { aileronTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "green top start")); } else { aileronTarget = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green high from") != null) { elevatorValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green high from")); } else { elevatorValue = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green high to") != null) { elevatorTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green high to")); } else { elevatorTarget = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green low start") != null) { brakeValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green low start")); } else { brakeValue = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green low end") != null) { brakeTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green low end")); } else { brakeTarget = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Max value") != null) { fuelLevel = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Max value")); } else { fuelLevel = 1000; }
        if (IniFiles.ReadInstrumentIni("CMP", "Limit value") != null) { oilPressure = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Limit value")); } else { oilPressure = 1200; }

        if (cmpSensorType == "vacuum")
        {
            PRESSURE_P01.Value = 0;
        }
        else
        {
            PRESSURE_P01.Value = 1;
        }

        Multiple = 235 / MaxGauge;
        P01_VAL.Maximum = MaxGauge;

        P01_COLOR.StartAngle = Multiple * rudderValue + (85 + 10);
        P01_COLOR.SweepAngle = Multiple * (rudderTarget - rudderValue);

        P001.StartAngle = Multiple * aileronValue + (85 + 10);
        P001.SweepAngle = Multiple * (aileronTarget - aileronValue);

        P002.StartAngle = Multiple * elevatorValue + (85 + 10);
        P002.SweepAngle = Multiple * (elevatorTarget - elevatorValue);

        P003.StartAngle = Multiple * brakeValue + (85 + 10);
        P003.SweepAngle = Multiple * (brakeTarget - brakeValue);

        P004.StartAngle = Multiple * fuelLevel + (85 + 10);
        P004.SweepAngle = Multiple * (oilPressure - fuelLevel);
        #endregion

        #region TMP Field
        double Temp01 = 0;

        Scale TMP_VAL; RingSector TMP_COLOR; RingSector TMP_01; RingSector TMP_02; RingSector TMP_03; RingSector TMP_04;
        PerpetuumSoft.Instrumentation.Model.Label TMP_HEADER; PerpetuumSoft.Instrumentation.Model.Label TMP_LABEL;
        TMP_HEADER = Instr.GetObject("TMP_HEADER") as PerpetuumSoft.Instrumentation.Model.Label;
        TMP_LABEL = Instr.GetObject(CallerProbe.ai(298823114)) as PerpetuumSoft.Instrumentation.Model.Label;
        TMP_VAL = Instr.GetObject("TMP_VAL") as Scale;

        TMP_COLOR = Instr.GetObject("TMP_COLOR") as RingSector;
        TMP_01 = Instr.GetObject("TMP_01") as RingSector;
        TMP_02 = Instr.GetObject("TMP_02") as RingSector;
        TMP_03 = Instr.GetObject("TMP_03") as RingSector;
        TMP_04 = Instr.GetObject("TMP_04") as RingSector;

        if (IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824304)) != null) { TMP_HEADER.Text = IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824304)); } else { TMP_HEADER.Text = "TMP"; }
        if (IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824291)) != null) { TMP_LABEL.Text = IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824291)); } else { TMP_LABEL.Text = CallerProbe.ai(298823995); }
        if (IniFiles.ReadInstrumentIni("TMP", "Full Scale") != null) { Temp01 = double.Parse(IniFiles.ReadInstrumentIni("TMP", "Full Scale")); } else { Temp01 = 110; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green Row From") != null) { oilTemperature = int.Parse(IniFiles.ReadInstrumentIni("TMP", "Green Row From")); } else { oilTemperature = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green Row To") != null) { rpmValue = int.Parse(IniFiles.ReadInstrumentIni("TMP", "Green Row To")); } else { rpmValue = Temp01; }
        if (IniFiles.ReadInstrumentIni("TMP", "green top end") != null) { airspeedValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "green top end")); } else { airspeedValue = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "green top start") != null) { altitudeValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "green top start")); } else { altitudeValue = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green high from") != null) { headingValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green high from")); } else { headingValue = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green high to") != null) { verticalSpeedValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green high to")); } else { verticalSpeedValue = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green low start") != null) { bankValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green low start")); } else { bankValue = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green low end") != null) { pitchAngle = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green low end")); } else { pitchAngle = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Max value") != null) { gearPosition = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Max value")); } else { gearPosition = 100; }
        if (IniFiles.ReadInstrumentIni("TMP", "Limit value") != null) { tempPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Limit value")); } else { tempPrevious = 110; }

        Multiple = 235 / Temp01;

        TMP_VAL.Maximum = Temp01;

        TMP_COLOR.StartAngle = Multiple * oilTemperature + (85 + 10);
        TMP_COLOR.SweepAngle = Multiple * (rpmValue - oilTemperature);

        TMP_01.StartAngle = Multiple * airspeedValue + (85 + 10);
        TMP_01.SweepAngle = Multiple * (altitudeValue - airspeedValue);

        TMP_02.StartAngle = Multiple * headingValue + (85 + 10);
        TMP_02.SweepAngle = Multiple * (verticalSpeedValue - headingValue);

        TMP_03.StartAngle = Multiple * bankValue + (85 + 10);
        TMP_03.SweepAngle = Multiple * (pitchAngle - bankValue);

        TMP_04.StartAngle = Multiple * gearPosition + (85 + 10);
        TMP_04.SweepAngle = Multiple * (tempPrevious - gearPosition);
        #endregion

        #region TRG Field
        double Trg01 = 0.0;
        PerpetuumSoft.Instrumentation.Model.Label TRG_HEADER = Instr.GetObject("TRG_HEADER") as PerpetuumSoft.Instrumentation.Model.Label;
        Slider TRG_DOT; Scale TRG_VAL; RingSector TRG_COLOR; RingSector TRG_01; RingSector TRG_02; RingSector TRG_03; RingSector TRG_04;

        TRG_DOT = Instr.GetObject("TRG_DOT") as Slider;

        TRG_VAL = Instr.GetObject("TRG_VAL") as Scale;

        TRG_COLOR = Instr.GetObject("TRG_COLOR") as RingSector;
        TRG_01 = Instr.GetObject("TRG_01") as RingSector;
        TRG_02 = Instr.GetObject("TRG_02") as RingSector;
        TRG_03 = Instr.GetObject("TRG_03") as RingSector;
        TRG_04 = Instr.GetObject("TRG_04") as RingSector;

        if (IniFiles.ReadInstrumentIni("TRG", "Title") != null) { TRG_HEADER.Text = IniFiles.ReadInstrumentIni("TRG", "Title"); } else { TRG_HEADER.Text = CallerProbe.ai(298824151); }
        if (IniFiles.ReadInstrumentIni("TRG", "Sensor Type") != null) { trgSensorType = IniFiles.ReadInstrumentIni("TRG", "Sensor Type"); } else { trgSensorType = CallerProbe.ai(298824156); }
        if (IniFiles.ReadInstrumentIni("TRG", "Scale Max") != null) { Trg01 = double.Parse(IniFiles.ReadInstrumentIni("TRG", "Scale Max")); } else { Trg01 = 5000; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green Row From") != null) { voltPrevious = int.Parse(IniFiles.ReadInstrumentIni("TRG", "Green Row From")); } else { voltPrevious = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green Row To") != null) { pressurePrevious = int.Parse(IniFiles.ReadInstrumentIni("TRG", "Green Row To")); } else { pressurePrevious = Trg01; }
        if (IniFiles.ReadInstrumentIni("TRG", "green top end") != null) { fuelPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "green top end")); } else { fuelPrevious = 4800; }
        if (IniFiles.ReadInstrumentIni("TRG", "green top start") != null) { oilPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "green top start")); } else { oilPrevious = 4950; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green high from") != null) { rpmPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green high from")); } else { rpmPrevious = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green high to") != null) { airspeedPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green high to")); } else { airspeedPrevious = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green low start") != null) { altitudePrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green low start")); } else { altitudePrevious = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green low end") != null) { headingPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green low end")); } else { headingPrevious = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Max value") != null) { verticalSpeedPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Max value")); } else { verticalSpeedPrevious = 4950; }
        if (IniFiles.ReadInstrumentIni("TRG", "Limit value") != null) { bankPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Limit value")); } else { bankPrevious = 5000; }

        if (trgSensorType == CallerProbe.ai(298824156))
        {
            TRG_DOT.Value = 0;
        }
        else if (trgSensorType == CallerProbe.ai(298827678))
        {
            TRG_DOT.Value = 1;
        }

        Multiple = 235 / Trg01;

        TRG_VAL.Maximum = Trg01;

        TRG_COLOR.StartAngle = Multiple * voltPrevious + (85 + 10);
        TRG_COLOR.SweepAngle = Multiple * (pressurePrevious - voltPrevious);

        TRG_01.StartAngle = Multiple * fuelPrevious + (85 + 10);
        TRG_01.SweepAngle = Multiple * (oilPrevious - fuelPrevious);

        TRG_02.StartAngle = Multiple * rpmPrevious + (85 + 10);
        TRG_02.SweepAngle = Multiple * (airspeedPrevious - rpmPrevious);

        TRG_03.StartAngle = Multiple * altitudePrevious + (85 + 10);
        TRG_03.SweepAngle = Multiple * (headingPrevious - altitudePrevious);

        TRG_04.StartAngle = Multiple * verticalSpeedPrevious + (85 + 10);
        TRG_04.SweepAngle = Multiple * (bankPrevious - verticalSpeedPrevious);
        #endregion

        #region Fourth Gauge Field
        double FourthMax = 0.0;
        string FourthSection = CallerProbe.ai(298824199);
        PerpetuumSoft.Instrumentation.Model.Label FOURTH_HEADER; PerpetuumSoft.Instrumentation.Model.Label FOURTH_LABEL;
        Scale FOURTH_VAL; RingSector FOURTH_COLOR; RingSector FOURTH_01; RingSector FOURTH_02; RingSector FOURTH_03; RingSector FOURTH_04;

        FOURTH_HEADER = Instr.GetObject(CallerProbe.ai(298822845)) as PerpetuumSoft.Instrumentation.Model.Label;
        FOURTH_LABEL = Instr.GetObject(CallerProbe.ai(298822829)) as PerpetuumSoft.Instrumentation.Model.Label;
        FOURTH_VAL = Instr.GetObject(CallerProbe.ai(298816349)) as Scale;
        FOURTH_COLOR = Instr.GetObject(CallerProbe.ai(298816334)) as RingSector;
        FOURTH_01 = Instr.GetObject(CallerProbe.ai(298816357)) as RingSector;
        FOURTH_02 = Instr.GetObject(CallerProbe.ai(298816258)) as RingSector;
        FOURTH_03 = Instr.GetObject(CallerProbe.ai(298816319)) as RingSector;
        FOURTH_04 = Instr.GetObject(CallerProbe.ai(298816472)) as RingSector;

        if (IniFiles.ReadInstrumentIni(FourthSection, "Sensor Type") != null) { fourthSensorType = IniFiles.ReadInstrumentIni(FourthSection, "Sensor Type"); } else { fourthSensorType = CallerProbe.ai(298824174); }
        if (IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824304)) != null) { FOURTH_HEADER.Text = IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824304)); } else { FOURTH_HEADER.Text = CallerProbe.ai(298824091); }
        if (IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824291)) != null) { FOURTH_LABEL.Text = IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824291)); } else { FOURTH_LABEL.Text = FourthSection; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Full Scale") != null) { FourthMax = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Full Scale")); } else { FourthMax = 1900; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green Row From") != null) { pitchPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green Row From")); } else { pitchPrevious = 0; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green Row To") != null) { throttlePrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green Row To")); } else { throttlePrevious = FourthMax; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "green top end") != null) { flapPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "green top end")); } else { flapPrevious = 400; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "green top start") != null) { trimPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "green top start")); } else { trimPrevious = 900; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green high from") != null) { rudderPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green high from")); } else { rudderPrevious = 1050; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green high to") != null) { aileronPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green high to")); } else { aileronPrevious = 1200; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green low start") != null) { elevatorPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green low start")); } else { elevatorPrevious = 1650; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green low end") != null) { brakePrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green low end")); } else { brakePrevious = 1700; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Max value") != null) { mixturePrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Max value")); } else { mixturePrevious = 1700; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Limit value") != null) { propPrevious = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Limit value")); } else { propPrevious = 1900; }

        Multiple = 235 / FourthMax;

        FOURTH_VAL.Maximum = FourthMax;

        FOURTH_COLOR.StartAngle = Multiple * pitchPrevious + (85 + 10);
        FOURTH_COLOR.SweepAngle = Multiple * (throttlePrevious - pitchPrevious);

        FOURTH_01.StartAngle = Multiple * flapPrevious + (85 + 10);
        FOURTH_01.SweepAngle = Multiple * (trimPrevious - flapPrevious);

        FOURTH_02.StartAngle = Multiple * rudderPrevious + (85 + 10);
        FOURTH_02.SweepAngle = Multiple * (aileronPrevious - rudderPrevious);

        FOURTH_03.StartAngle = Multiple * elevatorPrevious + (85 + 10);
        FOURTH_03.SweepAngle = Multiple * (brakePrevious - elevatorPrevious);

        FOURTH_04.StartAngle = Multiple * mixturePrevious + (85 + 10);
        FOURTH_04.SweepAngle = Multiple * (propPrevious - mixturePrevious);
        #endregion

        #region TEMPERATURE Field
        PerpetuumSoft.Instrumentation.Model.Label TEMP_FIELD; double Var1 = 0.0, Var2 = 0.0;
        RangedLevel TEMPERATURE; RangedLevel TEMPERATURE_MIN; RangedLevel TEMPERATURE_MAX;
        Slider TempSwitch;
        Scale TEMPERATURE_MAIN_VALUE;

        TEMP_FIELD = Instr.GetObject("TEMP_FIELD") as PerpetuumSoft.Instrumentation.Model.Label;
        TempSwitch = Instr.GetObject(CallerProbe.ai(298816482)) as Slider;
        TEMPERATURE_MAIN_VALUE = Instr.GetObject("TEMPERATURE_MAIN_VALUE") as Scale;

        TEMPERATURE = Instr.GetObject("TEMPERATURE") as RangedLevel;
        TEMPERATURE_MIN = Instr.GetObject("TEMPERATURE_MIN") as RangedLevel;
        TEMPERATURE_MAX = Instr.GetObject("TEMPERATURE_MAX") as RangedLevel;

        if (IniFiles.ReadInstrumentIni("ACV", "Minimum") != null)
        {
            Var1 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Minimum"));
        }
        else
        {
            Var1 = 0;
        }
        if (IniFiles.ReadInstrumentIni("ACV", "Maximum") != null)
        {
            Var2 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Maximum"));
        }
        else
        {
            Var2 = 50;
        }
        if (IniFiles.ReadInstrumentIni("ACV", "Sensor Type") != null)
        {
            acvSensorType = IniFiles.ReadInstrumentIni("ACV", "Sensor Type");
        }
        else
        {
            acvSensorType = "AIR";
        }
        if (IniFiles.ReadInstrumentIni("ACV", "Title") != null) { TEMP_FIELD.Text = IniFiles.ReadInstrumentIni("ACV", "Title"); } else { TEMP_FIELD.Text = CallerProbe.ai(298823799); }
        if (IniFiles.ReadInstrumentIni("ACV", "Min G From") != null) { mixtureValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Min G From")); } else { mixtureValue = 45; }
        if (IniFiles.ReadInstrumentIni("ACV", "Min G To") != null) { gearValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Min G To")); } else { gearValue = 50; }
        if (IniFiles.ReadInstrumentIni("ACV", "Max G From") != null) { voltValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Max G From")); } else { voltValue = 0; }
        if (IniFiles.ReadInstrumentIni("ACV", "Max G To") != null) { tempValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Max G To")); } else { tempValue = 5; }
        if (IniFiles.ReadInstrumentIni("ACV", "Safety Start") != null) { pressureValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Safety Start")); } else { pressureValue = 0; }
        if (IniFiles.ReadInstrumentIni("ACV", "Safety End") != null) { fuelValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Safety End")); } else { fuelValue = 0; }

        TEMPERATURE_MAIN_VALUE.Maximum = Var2;
        TEMPERATURE_MAIN_VALUE.Minimum = Var1;

        TEMPERATURE.MinLimit = mixtureValue;
        TEMPERATURE.MaxLimit = gearValue;
        TEMPERATURE_MIN.MinLimit = voltValue;
        TEMPERATURE_MIN.MaxLimit = tempValue;
        TEMPERATURE_MAX.MinLimit = pressureValue;
        TEMPERATURE_MAX.MaxLimit = fuelValue;

        if (acvSensorType == "AIR")
        {
            TempSwitch.Value = 0;
        }
        else if (acvSensorType == "TEMPERATURE")
        {
            TempSwitch.Value = 1;
        }
        else if (acvSensorType == CallerProbe.ai(298827198))
        {
            TempSwitch.Value = 2;
        }
        #endregion

        #region WBER Field
        double WBER11 = 0, WBER12 = 0;
        string WberSection = CallerProbe.ai(298824373);
        PerpetuumSoft.Instrumentation.Model.Label WBER_HEADER;
        Slider WBER_SW;
        Scale WBER_MAIN_VALUE; RangedLevel WBER01L; RangedLevel WBER_TOP_L; RangedLevel WBER_BOT_L;

        WBER_HEADER = Instr.GetObject(CallerProbe.ai(298816116)) as PerpetuumSoft.Instrumentation.Model.Label;
        WBER_SW = Instr.GetObject(CallerProbe.ai(298816101)) as Slider;
        WBER_MAIN_VALUE = Instr.GetObject(CallerProbe.ai(298816024)) as Scale;
        WBER01L = Instr.GetObject(CallerProbe.ai(298816009)) as RangedLevel;
        WBER_TOP_L = Instr.GetObject(CallerProbe.ai(298816037)) as RangedLevel;
        WBER_BOT_L = Instr.GetObject(CallerProbe.ai(298816194)) as RangedLevel;

        if (IniFiles.ReadInstrumentIni(WberSection, "Minimum") != null) { WBER12 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Minimum")); } else { WBER12 = 0; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Maximum") != null) { WBER11 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Maximum")); } else { WBER11 = 120; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Sensor Type") != null) { wberSensorType = IniFiles.ReadInstrumentIni(WberSection, "Sensor Type"); } else { wberSensorType = "AIR"; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Title") != null) { WBER_HEADER.Text = IniFiles.ReadInstrumentIni(WberSection, "Title"); } else { WBER_HEADER.Text = CallerProbe.ai(298823711); }
        if (IniFiles.ReadInstrumentIni(WberSection, "Min G From") != null) { oilValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Min G From")); } else { oilValue = 110; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Min G To") != null) { rpmSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Min G To")); } else { rpmSmoothed = 120; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Max G From") != null) { airspeedSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Max G From")); } else { airspeedSmoothed = 0; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Max G To") != null) { altitudeSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Max G To")); } else { altitudeSmoothed = 10; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Safety Start") != null) { headingSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Safety Start")); } else { headingSmoothed = 10; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Safety End") != null) { verticalSpeedSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Safety End")); } else { verticalSpeedSmoothed = 80; }

        WBER_MAIN_VALUE.Maximum = WBER11;
        WBER_MAIN_VALUE.Minimum = WBER12;
        WBER01L.MinLimit = oilValue;
        WBER01L.MaxLimit = rpmSmoothed;
        WBER_TOP_L.MinLimit = airspeedSmoothed;
        WBER_TOP_L.MaxLimit = altitudeSmoothed;
        WBER_BOT_L.MinLimit = headingSmoothed;
        WBER_BOT_L.MaxLimit = verticalSpeedSmoothed;

        if (wberSensorType == "AIR")
        {
            WBER_SW.Value = 0;
        }
        else if (wberSensorType == "TEMPERATURE")
        {
            WBER_SW.Value = 1;
        }
        else if (wberSensorType == CallerProbe.ai(298827198))
        {
            WBER_SW.Value = 2;
        }
        #endregion

        #region WBER2 Field
        double WBER2Var1 = 0.0, WBER2Var2 = 0.0;
        string Wber2Section = CallerProbe.ai(298824355);
        PerpetuumSoft.Instrumentation.Model.Label WBER2_HEADER;
        Slider WBER2_SW;
        Scale WBER2_MAIN_VALUE; RangedLevel WBER2_1; RangedLevel WBER2_2; RangedLevel WBER2_3;

        WBER2_HEADER = Instr.GetObject(CallerProbe.ai(298816255)) as PerpetuumSoft.Instrumentation.Model.Label;
        WBER2_SW = Instr.GetObject(CallerProbe.ai(298816232)) as Slider;
        WBER2_MAIN_VALUE = Instr.GetObject(CallerProbe.ai(298816131)) as Scale;
        WBER2_1 = Instr.GetObject(CallerProbe.ai(298816140)) as RangedLevel;
        WBER2_2 = Instr.GetObject(CallerProbe.ai(298816168)) as RangedLevel;
        WBER2_3 = Instr.GetObject(CallerProbe.ai(298815813)) as RangedLevel;

        if (IniFiles.ReadInstrumentIni(Wber2Section, "Minimum") != null) { WBER2Var2 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Minimum")); } else { WBER2Var2 = 0; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Maximum") != null) { WBER2Var1 = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Maximum")); } else { WBER2Var1 = 100; }

        if (IniFiles.ReadInstrumentIni(Wber2Section, "Sensor Type") != null)
        {
            if (IniFiles.ReadInstrumentIni(Wber2Section, "Sensor Type") == "Gauge")
            {
                wber2SensorType = "gauge";
            }
            else if (IniFiles.ReadInstrumentIni(Wber2Section, "Sensor Type") == "Vacuum")
            {
                wber2SensorType = "vacuum";
            }
        }
        else
        {
            wber2SensorType = "vacuum";
        }

        if (IniFiles.ReadInstrumentIni(Wber2Section, "Temperature Type") != null)
        {
            if (IniFiles.ReadInstrumentIni(Wber2Section, "Temperature Type") == "Gauge")
            {
                wber2TemperatureType = "gauge";
            }
            else if (IniFiles.ReadInstrumentIni(Wber2Section, "Temperature Type") == "Vacuum")
            {
                wber2TemperatureType = "vacuum";
            }
        }
        else
        {
            wber2TemperatureType = "vacuum";
        }

        if (IniFiles.ReadInstrumentIni(Wber2Section, "Title") != null) { WBER2_HEADER.Text = IniFiles.ReadInstrumentIni(Wber2Section, "Title"); } else { WBER2_HEADER.Text = CallerProbe.ai(298823737); }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Min G From") != null) { bankSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Min G From")); } else { bankSmoothed = 95; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Min G To") != null) { pitchSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Min G To")); } else { pitchSmoothed = 100; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Max G From") != null) { throttleSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Max G From")); } else { throttleSmoothed = 0; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Max G To") != null) { flapSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Max G To")); } else { flapSmoothed = 5; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Safety Start") != null) { trimSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Safety Start")); } else { trimSmoothed = 5; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Safety End") != null) { rudderSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Safety End")); } else { rudderSmoothed = 15; }

        if (wber2SensorType == "vacuum")
        {
            WBER2_SW.Value = 0;
        }
        else if (wber2SensorType == "gauge")
        {
            WBER2_SW.Value = 1;
        }

        WBER2_MAIN_VALUE.Maximum = WBER2Var1;
        WBER2_MAIN_VALUE.Minimum = WBER2Var2;
        WBER2_1.MinLimit = bankSmoothed;
        WBER2_1.MaxLimit = pitchSmoothed;
        WBER2_2.MinLimit = throttleSmoothed;
        WBER2_2.MaxLimit = flapSmoothed;
        WBER2_3.MinLimit = trimSmoothed;
        WBER2_3.MaxLimit = rudderSmoothed;
        #endregion

        #region FAN1 Field
        double FAN1_VALLim = 0.0, FAN1_VAL = 0.0;
        string Fan1Section = CallerProbe.ai(298824361);
        RangedLevel FAN1_GREEN; RangedLevel FAN1_RED; RangedLevel FAN1_YEL;
        Slider FAN1;
        Scale FAN1_SCALE;
        PerpetuumSoft.Instrumentation.Model.Label HEADER_FAN1;

        FAN1 = Instr.GetObject(CallerProbe.ai(298815842)) as Slider;
        FAN1_SCALE = Instr.GetObject(CallerProbe.ai(298815765)) as Scale;
        FAN1_GREEN = Instr.GetObject(CallerProbe.ai(298815750)) as RangedLevel;
        FAN1_RED = Instr.GetObject(CallerProbe.ai(298815778)) as RangedLevel;
        FAN1_YEL = Instr.GetObject(CallerProbe.ai(298815967)) as RangedLevel;
        HEADER_FAN1 = Instr.GetObject(CallerProbe.ai(298815988)) as PerpetuumSoft.Instrumentation.Model.Label;

        if (IniFiles.ReadInstrumentIni(Fan1Section, "Minimum") != null) { FAN1_VAL = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Minimum")); } else { FAN1_VAL = 0; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Maximum") != null) { FAN1_VALLim = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Maximum")); } else { FAN1_VALLim = 100; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Sensor Type") != null) { fan1SensorType = IniFiles.ReadInstrumentIni(Fan1Section, "Sensor Type"); } else { fan1SensorType = CallerProbe.ai(298823899); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824021)) != null) { fan1FuelType = IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824021)); } else { fan1FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824006)) != null) { fan1Tank = IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824006)); } else { fan1Tank = CallerProbe.ai(298823942); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Title") != null) { HEADER_FAN1.Text = IniFiles.ReadInstrumentIni(Fan1Section, "Title"); } else { HEADER_FAN1.Text = CallerProbe.ai(298823920); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Min G From") != null) { aileronSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Min G From")); } else { aileronSmoothed = 90; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Min G To") != null) { elevatorSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Min G To")); } else { elevatorSmoothed = 100; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Max G From") != null) { brakeSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Max G From")); } else { brakeSmoothed = 0; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Max G To") != null) { gearSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Max G To")); } else { gearSmoothed = 15; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Safety Start") != null) { tempSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Safety Start")); } else { tempSmoothed = 15; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Safety End") != null) { voltSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Safety End")); } else { voltSmoothed = 20; }

        FAN1_SCALE.Maximum = FAN1_VALLim;
        FAN1_SCALE.Minimum = FAN1_VAL;
        FAN1_GREEN.MinLimit = aileronSmoothed;
        FAN1_GREEN.MaxLimit = elevatorSmoothed;
        FAN1_RED.MinLimit = brakeSmoothed;
        FAN1_RED.MaxLimit = gearSmoothed;
        FAN1_YEL.MinLimit = tempSmoothed;
        FAN1_YEL.MaxLimit = voltSmoothed;

        if (fan1SensorType == CallerProbe.ai(298823899))
        {
            FAN1.Value = 0;
        }
        else if (fan1SensorType == CallerProbe.ai(298821216))
        {
            FAN1.Value = 1;
        }
        else if (fan1SensorType == CallerProbe.ai(298821139))
        {
            FAN1.Value = 2;
        }
        else if (fan1SensorType == CallerProbe.ai(298821150))
        {
            FAN1.Value = 3;
        }
        #endregion

        #region FAN2 Field
        double FAN2_VALLim = 0.0, FAN2_VAL = 0.0;
        string Fan2Section = CallerProbe.ai(298824051);
        PerpetuumSoft.Instrumentation.Model.Label HEADER_FAN2;
        PerpetuumSoft.Instrumentation.Model.RangedLevel FAN2_GREEN; PerpetuumSoft.Instrumentation.Model.RangedLevel FAN2_RED; PerpetuumSoft.Instrumentation.Model.RangedLevel FAN2_YEL;
        Slider FAN2;
        Scale FAN2_SCALE;

        FAN2 = Instr.GetObject(CallerProbe.ai(298815973)) as Slider;
        FAN2_SCALE = Instr.GetObject(CallerProbe.ai(298815896)) as Scale;
        FAN2_GREEN = Instr.GetObject(CallerProbe.ai(298815881)) as RangedLevel;
        FAN2_RED = Instr.GetObject(CallerProbe.ai(298815909)) as RangedLevel;
        FAN2_YEL = Instr.GetObject(CallerProbe.ai(298815554)) as RangedLevel;
        HEADER_FAN2 = Instr.GetObject(CallerProbe.ai(298815615)) as PerpetuumSoft.Instrumentation.Model.Label;

        if (IniFiles.ReadInstrumentIni(Fan2Section, "Minimum") != null) { FAN2_VAL = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Minimum")); } else { FAN2_VAL = 0; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Maximum") != null) { FAN2_VALLim = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Maximum")); } else { FAN2_VALLim = 100; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Sensor Type") != null) { fan2SensorType = IniFiles.ReadInstrumentIni(Fan2Section, "Sensor Type"); } else { fan2SensorType = CallerProbe.ai(298823899); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824021)) != null) { fan2FuelType = IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824021)); } else { fan2FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824006)) != null) { fan2Tank = IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824006)); } else { fan2Tank = CallerProbe.ai(298823942); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Title") != null) { HEADER_FAN2.Text = IniFiles.ReadInstrumentIni(Fan2Section, "Title"); } else { HEADER_FAN2.Text = CallerProbe.ai(298823920); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Min G From") != null) { fuelSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Min G From")); } else { fuelSmoothed = 90; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Min G To") != null) { oilSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Min G To")); } else { oilSmoothed = 100; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Max G From") != null) { pressureSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Max G From")); } else { pressureSmoothed = 0; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Max G To") != null) { propSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Max G To")); } else { propSmoothed = 15; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Safety Start") != null) { mixtureSmoothed = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Safety Start")); } else { mixtureSmoothed = 15; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Safety End") != null) { propTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Safety End")); } else { propTarget = 20; }

        FAN2_SCALE.Maximum = FAN2_VALLim;
        FAN2_SCALE.Minimum = FAN2_VAL;
        FAN2_GREEN.MinLimit = fuelSmoothed;
        FAN2_GREEN.MaxLimit = oilSmoothed;
        FAN2_RED.MinLimit = pressureSmoothed;
        FAN2_RED.MaxLimit = propSmoothed;
        FAN2_YEL.MinLimit = mixtureSmoothed;
        FAN2_YEL.MaxLimit = propTarget;

        if (fan2SensorType == CallerProbe.ai(298823899))
        {
            FAN2.Value = 0;
        }
        else if (fan2SensorType == CallerProbe.ai(298821216))
        {
            FAN2.Value = 1;
        }
        else if (fan2SensorType == CallerProbe.ai(298821139))
        {
            FAN2.Value = 2;
        }
        else if (fan2SensorType == CallerProbe.ai(298821150))
        {
            FAN2.Value = 3;
        }
        #endregion

        #region FAN0 Field
        double FAN0_VALLim = 0.0, FAN0_VAL = 0.0;
        string Fan0Section = CallerProbe.ai(298824063);
        PerpetuumSoft.Instrumentation.Model.Label HEADER_FAN0;
        RangedLevel FAN0_GREEN; RangedLevel FAN0_RED; RangedLevel FAN0_YEL;
        Slider FAN0;
        Scale FAN0_SCALE;

        FAN0 = Instr.GetObject(CallerProbe.ai(298815592)) as Slider;
        FAN0_SCALE = Instr.GetObject(CallerProbe.ai(298815491)) as Scale;
        FAN0_GREEN = Instr.GetObject(CallerProbe.ai(298815500)) as RangedLevel;
        FAN0_RED = Instr.GetObject(CallerProbe.ai(298815528)) as RangedLevel;
        FAN0_YEL = Instr.GetObject(CallerProbe.ai(298815685)) as RangedLevel;
        HEADER_FAN0 = Instr.GetObject(CallerProbe.ai(298815714)) as PerpetuumSoft.Instrumentation.Model.Label;

        if (IniFiles.ReadInstrumentIni(Fan0Section, "Minimum") != null) { FAN0_VAL = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Minimum")); } else { FAN0_VAL = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Maximum") != null) { FAN0_VALLim = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Maximum")); } else { FAN0_VALLim = 100; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Sensor Type") != null) { fan0SensorType = IniFiles.ReadInstrumentIni(Fan0Section, "Sensor Type"); } else { fan0SensorType = CallerProbe.ai(298823812); }
        if (IniFiles.ReadInstrumentIni(Fan0Section, CallerProbe.ai(298824021)) != null) { fan0FuelType = IniFiles.ReadInstrumentIni(Fan0Section, CallerProbe.ai(298824021)); } else { fan0FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Title") != null) { HEADER_FAN0.Text = IniFiles.ReadInstrumentIni(Fan0Section, "Title"); } else { HEADER_FAN0.Text = CallerProbe.ai(298823858); }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Min G From") != null) { mixtureTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Min G From")); } else { mixtureTarget = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Min G To") != null) { gearTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Min G To")); } else { gearTarget = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Max G From") != null) { voltTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Max G From")); } else { voltTarget = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Max G To") != null) { tempTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Max G To")); } else { tempTarget = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Safety Start") != null) { pressureTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Safety Start")); } else { pressureTarget = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Safety End") != null) { fuelTarget = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Safety End")); } else { fuelTarget = 0; }

        FAN0_SCALE.Maximum = FAN0_VALLim;
        FAN0_SCALE.Minimum = FAN0_VAL;
        FAN0_GREEN.MinLimit = mixtureTarget;
        FAN0_GREEN.MaxLimit = gearTarget;
        FAN0_RED.MinLimit = voltTarget;
        FAN0_RED.MaxLimit = tempTarget;
        FAN0_YEL.MinLimit = pressureTarget;
        FAN0_YEL.MaxLimit = fuelTarget;

        if (fan0SensorType == CallerProbe.ai(298823812))
        {
            FAN0.Value = 0;
        }
        else if (fan0SensorType == CallerProbe.ai(298820859))
        {
            FAN0.Value = 1;
        }
        else if (fan0SensorType == CallerProbe.ai(298820833))
        {
            FAN0.Value = 2;
        }
        else if (fan0SensorType == CallerProbe.ai(298820845))
        {
            FAN0.Value = 3;
        }
        #endregion

        Instr.Recalculate();
    }
}
