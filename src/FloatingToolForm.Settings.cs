/*
 * Reads one instrument's INI settings and applies them to the dial, band and switch elements of
 * the loaded instrument model. The work happens in a single method, which sections run one after
 * another: three P01 flags, four round dials (CMP, TMP, TRG and a fourth one), then seven linear
 * gauges (ACV, WBER, WBER2 and three FAN sections). Each value is read through
 * IniFiles.ReadInstrumentIni, and a null result falls back to a built-in default. Many results are
 * kept in fields of the partial FloatingToolForm class, and others are written straight onto
 * elements looked up by name. Round-dial band values become arc angles, linear-gauge band values
 * go on unchanged as level limits, and one Recalculate call at the end covers every change.
 */
using System;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using PerpetuumSoft.Instrumentation.Windows.Forms;
using MemoryMapComponent;
using Utility;

public sealed partial class FloatingToolForm : Form
{
    /// <summary>
    /// Must run after instrumentWidget holds its instrument, because every element is found through
    /// Instr.GetObject. BindInstrumentElements calls it before RestoreWindowState and
    /// OpenSharedMemory. It only reads the INI and never writes to it. It also overwrites the field
    /// defaults declared in FloatingToolForm.cs.
    /// </summary>
    void LoadInstrumentSettings()
    {
        // A null result means the key is missing and selects the literal default in the else
        // branch. A non-null value is read a second time to get the text. Every setting in this
        // method uses this check-then-reread pattern.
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
            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
            // FormatException on other text, such as "1" or "yes".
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

        // Instr is shared by every region below. Multiple is reused: each round dial sets it to
        // its own degrees-per-unit before computing angles.
        var Instr = instrumentWidget.Instrument;
        double Multiple;
        // MaxGauge is the CMP full-scale value. It divides 235 degrees of arc in the Multiple
        // calculation further down.
        double MaxGauge = 0.0;
        Multiple = 0.0;

        #region CMP Field
        Slider PRESSURE_P01;
        RingSector P001; RingSector P002; RingSector P003; RingSector P004;

        // GetObject finds an element by its name in the instrument model. The "as" cast gives null
        // when the element is missing or has a different type.
        PerpetuumSoft.Instrumentation.Model.Label CMP_HEADER = Instr.GetObject("CMP_HEADER") as PerpetuumSoft.Instrumentation.Model.Label;
        PRESSURE_P01 = Instr.GetObject("PRESSURE_P01") as PerpetuumSoft.Instrumentation.Model.Slider;
        Scale P01_VAL = Instr.GetObject("P01_VAL") as Scale;

        PerpetuumSoft.Instrumentation.Model.RingSector P01_COLOR = Instr.GetObject("P01_COLOR") as PerpetuumSoft.Instrumentation.Model.RingSector;
        P001 = Instr.GetObject("P01_01") as RingSector;
        P002 = Instr.GetObject("P01_02") as RingSector;
        P003 = Instr.GetObject("P01_03") as RingSector;
        P004 = Instr.GetObject("P01_04") as RingSector;

        // The header text is copied from the INI as it stands, and the literal "CMP" is used when
        // the key is missing.
        if (IniFiles.ReadInstrumentIni("CMP", "Title") != null) { CMP_HEADER.Text = IniFiles.ReadInstrumentIni("CMP", "Title"); } else { CMP_HEADER.Text = "CMP"; }

        // Only the exact, case-sensitive values "Gauge" and "Vacuum" are mapped to the lower-case
        // field values. Any other text leaves cmpSensorType at what it already held, which on a
        // first run is the field's initial value.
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

        // Same mapping as the sensor type. cmpTemperatureType is only stored in its field here,
        // and no element in this method reads it.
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

        // Double.Parse uses the current culture, so a decimal separator that differs from the
        // system's can throw or be read wrongly. With the default 1200, one unit later maps to
        // 235/1200 ≈ 0.196 degrees.
        if (IniFiles.ReadInstrumentIni("CMP", "Full Scale") != null) { MaxGauge = Double.Parse(IniFiles.ReadInstrumentIni("CMP", "Full Scale")); } else { MaxGauge = 1200; }
        // The green row bounds use int.Parse, so a value with a fraction such as "12.5" throws
        // FormatException, even though the fields are doubles.
        if (IniFiles.ReadInstrumentIni("CMP", "Green Row From") != null) { cmpGreenRowFrom = int.Parse(IniFiles.ReadInstrumentIni("CMP", "Green Row From")); } else { cmpGreenRowFrom = 0; }
        // Without a "Green Row To" key the green row runs to the full scale. With defaults this
        // gives a band from 0 to 1200 that fills the whole 235-degree arc.
        if (IniFiles.ReadInstrumentIni("CMP", "Green Row To") != null) { cmpGreenRowTo = int.Parse(IniFiles.ReadInstrumentIni("CMP", "Green Row To")); } else { cmpGreenRowTo = MaxGauge; }
        // The top, high and low band keys default to 0. That gives equal start and end values, so
        // each of these bands gets a sweep of 0 unless the INI sets it.
        if (IniFiles.ReadInstrumentIni("CMP", "green top end") != null) { cmpGreenTopEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "green top end")); } else { cmpGreenTopEnd = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "green top start") != null) { cmpGreenTopStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "green top start")); } else { cmpGreenTopStart = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green high from") != null) { cmpGreenHighFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green high from")); } else { cmpGreenHighFrom = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green high to") != null) { cmpGreenHighTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green high to")); } else { cmpGreenHighTo = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green low start") != null) { cmpGreenLowStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green low start")); } else { cmpGreenLowStart = 0; }
        if (IniFiles.ReadInstrumentIni("CMP", "Green low end") != null) { cmpGreenLowEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Green low end")); } else { cmpGreenLowEnd = 0; }
        // "Max value" and "Limit value" bound the last band (P004). With the defaults 1000 and
        // 1200 it covers the top 200 units of the scale.
        if (IniFiles.ReadInstrumentIni("CMP", "Max value") != null) { cmpMaxValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Max value")); } else { cmpMaxValue = 1000; }
        if (IniFiles.ReadInstrumentIni("CMP", "Limit value") != null) { cmpLimitValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("CMP", "Limit value")); } else { cmpLimitValue = 1200; }

        // The slider value picks how PRESSURE_P01 shows the sensor type: 0 for vacuum, and 1 for
        // any other value, including "gauge".
        if (cmpSensorType == "vacuum")
        {
            PRESSURE_P01.Value = 0;
        }
        else
        {
            PRESSURE_P01.Value = 1;
        }

        // Multiple converts scale units to degrees so the full scale spans 235 degrees. For
        // MaxGauge 1200, Multiple = 235 / 1200 ≈ 0.1958. P01_VAL.Maximum is set to the same value
        // so the scale and the bands line up.
        Multiple = 235 / MaxGauge;
        P01_VAL.Maximum = MaxGauge;

        // Every start angle adds a fixed 95-degree offset (85 + 10), which is where scale value 0
        // sits. With defaults the green row starts at 0 × 0.1958 + 95 = 95 degrees and sweeps 1200
        // × 0.1958 = 235 degrees.
        P01_COLOR.StartAngle = Multiple * cmpGreenRowFrom + (85 + 10);
        P01_COLOR.SweepAngle = Multiple * (cmpGreenRowTo - cmpGreenRowFrom);

        // P001 starts at the "top end" value and sweeps toward the "top start" value. If top start
        // is lower than top end, the sweep comes out negative.
        P001.StartAngle = Multiple * cmpGreenTopEnd + (85 + 10);
        P001.SweepAngle = Multiple * (cmpGreenTopStart - cmpGreenTopEnd);

        P002.StartAngle = Multiple * cmpGreenHighFrom + (85 + 10);
        P002.SweepAngle = Multiple * (cmpGreenHighTo - cmpGreenHighFrom);

        P003.StartAngle = Multiple * cmpGreenLowStart + (85 + 10);
        P003.SweepAngle = Multiple * (cmpGreenLowEnd - cmpGreenLowStart);

        // Worked example with defaults: the start is 0.1958 × 1000 + 95 ≈ 290.8 degrees and the
        // sweep is 0.1958 × (1200 − 1000) ≈ 39.2 degrees, which ends at 330 degrees, the end of
        // the 235-degree arc.
        P004.StartAngle = Multiple * cmpMaxValue + (85 + 10);
        P004.SweepAngle = Multiple * (cmpLimitValue - cmpMaxValue);
        #endregion

        #region TMP Field
        // The TMP dial follows the CMP layout, but it has no sensor-type switch and it also sets a
        // second label.
        double TmpMax = 0;

        Scale TMP_VAL; RingSector TMP_COLOR; RingSector TMP_01; RingSector TMP_02; RingSector TMP_03; RingSector TMP_04;
        PerpetuumSoft.Instrumentation.Model.Label TMP_HEADER; PerpetuumSoft.Instrumentation.Model.Label TMP_LABEL;
        TMP_HEADER = Instr.GetObject("TMP_HEADER") as PerpetuumSoft.Instrumentation.Model.Label;
        // The label's element name comes from CallerProbe.ai, like the key names in the lines
        // below.
        TMP_LABEL = Instr.GetObject(CallerProbe.ai(298823114)) as PerpetuumSoft.Instrumentation.Model.Label;
        TMP_VAL = Instr.GetObject("TMP_VAL") as Scale;

        TMP_COLOR = Instr.GetObject("TMP_COLOR") as RingSector;
        TMP_01 = Instr.GetObject("TMP_01") as RingSector;
        TMP_02 = Instr.GetObject("TMP_02") as RingSector;
        TMP_03 = Instr.GetObject("TMP_03") as RingSector;
        TMP_04 = Instr.GetObject("TMP_04") as RingSector;

        if (IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824304)) != null) { TMP_HEADER.Text = IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824304)); } else { TMP_HEADER.Text = "TMP"; }
        // Without the INI key, the label text falls back to another CallerProbe.ai string.
        if (IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824291)) != null) { TMP_LABEL.Text = IniFiles.ReadInstrumentIni("TMP", CallerProbe.ai(298824291)); } else { TMP_LABEL.Text = CallerProbe.ai(298823995); }
        // The full-scale default is 110, so Multiple becomes 235 / 110 ≈ 2.136 degrees per unit.
        if (IniFiles.ReadInstrumentIni("TMP", "Full Scale") != null) { TmpMax = double.Parse(IniFiles.ReadInstrumentIni("TMP", "Full Scale")); } else { TmpMax = 110; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green Row From") != null) { tmpGreenRowFrom = int.Parse(IniFiles.ReadInstrumentIni("TMP", "Green Row From")); } else { tmpGreenRowFrom = 0; }
        // As for CMP, the green row defaults to the whole scale (0 to TmpMax), which is 235
        // degrees of arc.
        if (IniFiles.ReadInstrumentIni("TMP", "Green Row To") != null) { tmpGreenRowTo = int.Parse(IniFiles.ReadInstrumentIni("TMP", "Green Row To")); } else { tmpGreenRowTo = TmpMax; }
        if (IniFiles.ReadInstrumentIni("TMP", "green top end") != null) { tmpGreenTopEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "green top end")); } else { tmpGreenTopEnd = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "green top start") != null) { tmpGreenTopStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "green top start")); } else { tmpGreenTopStart = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green high from") != null) { tmpGreenHighFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green high from")); } else { tmpGreenHighFrom = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green high to") != null) { tmpGreenHighTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green high to")); } else { tmpGreenHighTo = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green low start") != null) { tmpGreenLowStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green low start")); } else { tmpGreenLowStart = 0; }
        if (IniFiles.ReadInstrumentIni("TMP", "Green low end") != null) { tmpGreenLowEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Green low end")); } else { tmpGreenLowEnd = 0; }
        // The defaults 100 and 110 put the last band on the top 10 units of the scale.
        if (IniFiles.ReadInstrumentIni("TMP", "Max value") != null) { tmpMaxValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Max value")); } else { tmpMaxValue = 100; }
        if (IniFiles.ReadInstrumentIni("TMP", "Limit value") != null) { tmpLimitValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TMP", "Limit value")); } else { tmpLimitValue = 110; }

        // Worked example with defaults: TMP_04 starts at 2.136 × 100 + 95 ≈ 308.6 degrees and
        // sweeps 2.136 × 10 ≈ 21.4 degrees.
        Multiple = 235 / TmpMax;

        // The scale maximum is set to the same full-scale value as the angle factor, so pointer
        // and bands share one range.
        TMP_VAL.Maximum = TmpMax;

        TMP_COLOR.StartAngle = Multiple * tmpGreenRowFrom + (85 + 10);
        TMP_COLOR.SweepAngle = Multiple * (tmpGreenRowTo - tmpGreenRowFrom);

        TMP_01.StartAngle = Multiple * tmpGreenTopEnd + (85 + 10);
        TMP_01.SweepAngle = Multiple * (tmpGreenTopStart - tmpGreenTopEnd);

        TMP_02.StartAngle = Multiple * tmpGreenHighFrom + (85 + 10);
        TMP_02.SweepAngle = Multiple * (tmpGreenHighTo - tmpGreenHighFrom);

        TMP_03.StartAngle = Multiple * tmpGreenLowStart + (85 + 10);
        TMP_03.SweepAngle = Multiple * (tmpGreenLowEnd - tmpGreenLowStart);

        TMP_04.StartAngle = Multiple * tmpMaxValue + (85 + 10);
        TMP_04.SweepAngle = Multiple * (tmpLimitValue - tmpMaxValue);
        #endregion

        #region TRG Field
        // The TRG dial reads its full scale from "Scale Max" instead of "Full Scale", and its
        // default is 5000.
        double TrgMax = 0.0;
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
        // Unlike CMP, the sensor type is stored exactly as read, with no case mapping, and it is
        // compared as read further down.
        if (IniFiles.ReadInstrumentIni("TRG", "Sensor Type") != null) { trgSensorType = IniFiles.ReadInstrumentIni("TRG", "Sensor Type"); } else { trgSensorType = CallerProbe.ai(298824156); }
        if (IniFiles.ReadInstrumentIni("TRG", "Scale Max") != null) { TrgMax = double.Parse(IniFiles.ReadInstrumentIni("TRG", "Scale Max")); } else { TrgMax = 5000; }
        // int.Parse again, so the green row bounds must be whole numbers.
        if (IniFiles.ReadInstrumentIni("TRG", "Green Row From") != null) { trgGreenRowFrom = int.Parse(IniFiles.ReadInstrumentIni("TRG", "Green Row From")); } else { trgGreenRowFrom = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green Row To") != null) { trgGreenRowTo = int.Parse(IniFiles.ReadInstrumentIni("TRG", "Green Row To")); } else { trgGreenRowTo = TrgMax; }
        // The defaults give TRG_01 a band from 4800 to 4950. With Multiple = 235 / 5000 = 0.047 it
        // starts at 0.047 × 4800 + 95 = 320.6 degrees and sweeps 0.047 × 150 = 7.05 degrees.
        if (IniFiles.ReadInstrumentIni("TRG", "green top end") != null) { trgGreenTopEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "green top end")); } else { trgGreenTopEnd = 4800; }
        if (IniFiles.ReadInstrumentIni("TRG", "green top start") != null) { trgGreenTopStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "green top start")); } else { trgGreenTopStart = 4950; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green high from") != null) { trgGreenHighFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green high from")); } else { trgGreenHighFrom = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green high to") != null) { trgGreenHighTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green high to")); } else { trgGreenHighTo = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green low start") != null) { trgGreenLowStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green low start")); } else { trgGreenLowStart = 0; }
        if (IniFiles.ReadInstrumentIni("TRG", "Green low end") != null) { trgGreenLowEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Green low end")); } else { trgGreenLowEnd = 0; }
        // The defaults 4950 and 5000 give TRG_04 the last 50 units, which is a 2.35-degree sweep
        // starting at 327.65 degrees.
        if (IniFiles.ReadInstrumentIni("TRG", "Max value") != null) { trgMaxValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Max value")); } else { trgMaxValue = 4950; }
        if (IniFiles.ReadInstrumentIni("TRG", "Limit value") != null) { trgLimitValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("TRG", "Limit value")); } else { trgLimitValue = 5000; }

        // The slider is set only for the two recognised strings, 0 for the first and 1 for the
        // second. Any other sensor type leaves TRG_DOT at the value it had in the instrument.
        if (trgSensorType == CallerProbe.ai(298824156))
        {
            TRG_DOT.Value = 0;
        }
        else if (trgSensorType == CallerProbe.ai(298827678))
        {
            TRG_DOT.Value = 1;
        }

        // Multiple is recomputed for this dial's own scale. Keeping the CMP or TMP factor would
        // place the TRG bands at the wrong angles.
        Multiple = 235 / TrgMax;

        TRG_VAL.Maximum = TrgMax;

        TRG_COLOR.StartAngle = Multiple * trgGreenRowFrom + (85 + 10);
        TRG_COLOR.SweepAngle = Multiple * (trgGreenRowTo - trgGreenRowFrom);

        TRG_01.StartAngle = Multiple * trgGreenTopEnd + (85 + 10);
        TRG_01.SweepAngle = Multiple * (trgGreenTopStart - trgGreenTopEnd);

        TRG_02.StartAngle = Multiple * trgGreenHighFrom + (85 + 10);
        TRG_02.SweepAngle = Multiple * (trgGreenHighTo - trgGreenHighFrom);

        TRG_03.StartAngle = Multiple * trgGreenLowStart + (85 + 10);
        TRG_03.SweepAngle = Multiple * (trgGreenLowEnd - trgGreenLowStart);

        TRG_04.StartAngle = Multiple * trgMaxValue + (85 + 10);
        TRG_04.SweepAngle = Multiple * (trgLimitValue - trgMaxValue);
        #endregion

        #region Fourth Gauge Field
        // The section name comes from CallerProbe.ai and is used for every key in this region.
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

        // The sensor type is only stored in fourthSensorType. No slider is set from it in this
        // method.
        if (IniFiles.ReadInstrumentIni(FourthSection, "Sensor Type") != null) { fourthSensorType = IniFiles.ReadInstrumentIni(FourthSection, "Sensor Type"); } else { fourthSensorType = CallerProbe.ai(298824174); }
        if (IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824304)) != null) { FOURTH_HEADER.Text = IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824304)); } else { FOURTH_HEADER.Text = CallerProbe.ai(298824091); }
        // Without a label key, the label shows the section name itself.
        if (IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824291)) != null) { FOURTH_LABEL.Text = IniFiles.ReadInstrumentIni(FourthSection, CallerProbe.ai(298824291)); } else { FOURTH_LABEL.Text = FourthSection; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Full Scale") != null) { FourthMax = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Full Scale")); } else { FourthMax = 1900; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green Row From") != null) { fourthGreenRowFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green Row From")); } else { fourthGreenRowFrom = 0; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green Row To") != null) { fourthGreenRowTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green Row To")); } else { fourthGreenRowTo = FourthMax; }
        // Every band has a non-zero default, so all four bands are drawn even with an empty
        // section. With FourthMax 1900, Multiple = 235 / 1900 ≈ 0.1237. FOURTH_01 then spans 400
        // to 900: it starts at 0.1237 × 400 + 95 ≈ 144.5 degrees and sweeps about 61.8 degrees.
        if (IniFiles.ReadInstrumentIni(FourthSection, "green top end") != null) { fourthGreenTopEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "green top end")); } else { fourthGreenTopEnd = 400; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "green top start") != null) { fourthGreenTopStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "green top start")); } else { fourthGreenTopStart = 900; }
        // The defaults 1050 and 1200 give FOURTH_02 a start near 224.9 degrees and a sweep near
        // 18.6 degrees.
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green high from") != null) { fourthGreenHighFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green high from")); } else { fourthGreenHighFrom = 1050; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green high to") != null) { fourthGreenHighTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green high to")); } else { fourthGreenHighTo = 1200; }
        // The defaults 1650 and 1700 give FOURTH_03 a start near 299.1 degrees and a 6.2-degree
        // sweep. The next band starts where this one ends, at 1700.
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green low start") != null) { fourthGreenLowStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green low start")); } else { fourthGreenLowStart = 1650; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Green low end") != null) { fourthGreenLowEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Green low end")); } else { fourthGreenLowEnd = 1700; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Max value") != null) { fourthMaxValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Max value")); } else { fourthMaxValue = 1700; }
        if (IniFiles.ReadInstrumentIni(FourthSection, "Limit value") != null) { fourthLimitValue = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(FourthSection, "Limit value")); } else { fourthLimitValue = 1900; }

        // The same 235-degree span and 95-degree offset are used as on the other dials.
        Multiple = 235 / FourthMax;

        FOURTH_VAL.Maximum = FourthMax;

        FOURTH_COLOR.StartAngle = Multiple * fourthGreenRowFrom + (85 + 10);
        FOURTH_COLOR.SweepAngle = Multiple * (fourthGreenRowTo - fourthGreenRowFrom);

        FOURTH_01.StartAngle = Multiple * fourthGreenTopEnd + (85 + 10);
        FOURTH_01.SweepAngle = Multiple * (fourthGreenTopStart - fourthGreenTopEnd);

        FOURTH_02.StartAngle = Multiple * fourthGreenHighFrom + (85 + 10);
        FOURTH_02.SweepAngle = Multiple * (fourthGreenHighTo - fourthGreenHighFrom);

        FOURTH_03.StartAngle = Multiple * fourthGreenLowStart + (85 + 10);
        FOURTH_03.SweepAngle = Multiple * (fourthGreenLowEnd - fourthGreenLowStart);

        FOURTH_04.StartAngle = Multiple * fourthMaxValue + (85 + 10);
        FOURTH_04.SweepAngle = Multiple * (fourthLimitValue - fourthMaxValue);
        #endregion

        #region TEMPERATURE Field
        // The linear gauges below take their band values in scale units as MinLimit and MaxLimit.
        // Nothing is converted to angles, so Multiple is not used from here on.
        PerpetuumSoft.Instrumentation.Model.Label TEMP_FIELD; double AcvMin = 0.0, AcvMax = 0.0;
        RangedLevel TEMPERATURE; RangedLevel TEMPERATURE_MIN; RangedLevel TEMPERATURE_MAX;
        Slider TempSwitch;
        Scale TEMPERATURE_MAIN_VALUE;

        TEMP_FIELD = Instr.GetObject("TEMP_FIELD") as PerpetuumSoft.Instrumentation.Model.Label;
        TempSwitch = Instr.GetObject(CallerProbe.ai(298816482)) as Slider;
        TEMPERATURE_MAIN_VALUE = Instr.GetObject("TEMPERATURE_MAIN_VALUE") as Scale;

        TEMPERATURE = Instr.GetObject("TEMPERATURE") as RangedLevel;
        TEMPERATURE_MIN = Instr.GetObject("TEMPERATURE_MIN") as RangedLevel;
        TEMPERATURE_MAX = Instr.GetObject("TEMPERATURE_MAX") as RangedLevel;

        // The ACV scale runs from 0 to 50 when neither key is present.
        if (IniFiles.ReadInstrumentIni("ACV", "Minimum") != null)
        {
            AcvMin = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Minimum"));
        }
        else
        {
            AcvMin = 0;
        }
        if (IniFiles.ReadInstrumentIni("ACV", "Maximum") != null)
        {
            AcvMax = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Maximum"));
        }
        else
        {
            AcvMax = 50;
        }
        // The default "AIR" matches the first case of the switch mapping further down, so a
        // missing key sets TempSwitch to 0.
        if (IniFiles.ReadInstrumentIni("ACV", "Sensor Type") != null)
        {
            acvSensorType = IniFiles.ReadInstrumentIni("ACV", "Sensor Type");
        }
        else
        {
            acvSensorType = "AIR";
        }
        if (IniFiles.ReadInstrumentIni("ACV", "Title") != null) { TEMP_FIELD.Text = IniFiles.ReadInstrumentIni("ACV", "Title"); } else { TEMP_FIELD.Text = CallerProbe.ai(298823799); }
        // With defaults the levels are 45–50, 0–5 and 0–0, so the third level has no width unless
        // the INI gives safety values.
        if (IniFiles.ReadInstrumentIni("ACV", "Min G From") != null) { acvMinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Min G From")); } else { acvMinGFrom = 45; }
        if (IniFiles.ReadInstrumentIni("ACV", "Min G To") != null) { acvMinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Min G To")); } else { acvMinGTo = 50; }
        if (IniFiles.ReadInstrumentIni("ACV", "Max G From") != null) { acvMaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Max G From")); } else { acvMaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni("ACV", "Max G To") != null) { acvMaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Max G To")); } else { acvMaxGTo = 5; }
        if (IniFiles.ReadInstrumentIni("ACV", "Safety Start") != null) { acvSafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Safety Start")); } else { acvSafetyStart = 0; }
        if (IniFiles.ReadInstrumentIni("ACV", "Safety End") != null) { acvSafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni("ACV", "Safety End")); } else { acvSafetyEnd = 0; }

        // Maximum is set before Minimum. Both come from the INI and are not checked against each
        // other.
        TEMPERATURE_MAIN_VALUE.Maximum = AcvMax;
        TEMPERATURE_MAIN_VALUE.Minimum = AcvMin;

        // TEMPERATURE takes the "Min G" pair, TEMPERATURE_MIN takes the "Max G" pair and
        // TEMPERATURE_MAX takes the "Safety" pair. Changing either side of this mapping moves
        // which band a key controls.
        TEMPERATURE.MinLimit = acvMinGFrom;
        TEMPERATURE.MaxLimit = acvMinGTo;
        TEMPERATURE_MIN.MinLimit = acvMaxGFrom;
        TEMPERATURE_MIN.MaxLimit = acvMaxGTo;
        TEMPERATURE_MAX.MinLimit = acvSafetyStart;
        TEMPERATURE_MAX.MaxLimit = acvSafetyEnd;

        // The three recognised strings map to slider positions 0, 1 and 2, and the match is
        // case-sensitive. Any other text leaves TempSwitch unchanged.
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
        // WBER has the same layout as ACV, with its own section name and element names. The scale
        // defaults to 0–120.
        double WberMax = 0, WberMin = 0;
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

        if (IniFiles.ReadInstrumentIni(WberSection, "Minimum") != null) { WberMin = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Minimum")); } else { WberMin = 0; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Maximum") != null) { WberMax = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Maximum")); } else { WberMax = 120; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Sensor Type") != null) { wberSensorType = IniFiles.ReadInstrumentIni(WberSection, "Sensor Type"); } else { wberSensorType = "AIR"; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Title") != null) { WBER_HEADER.Text = IniFiles.ReadInstrumentIni(WberSection, "Title"); } else { WBER_HEADER.Text = CallerProbe.ai(298823711); }
        // The default levels are 110–120, 0–10 and 10–80, so the first two sit at opposite ends of
        // the 0–120 scale and the third fills part of the middle.
        if (IniFiles.ReadInstrumentIni(WberSection, "Min G From") != null) { wberMinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Min G From")); } else { wberMinGFrom = 110; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Min G To") != null) { wberMinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Min G To")); } else { wberMinGTo = 120; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Max G From") != null) { wberMaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Max G From")); } else { wberMaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Max G To") != null) { wberMaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Max G To")); } else { wberMaxGTo = 10; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Safety Start") != null) { wberSafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Safety Start")); } else { wberSafetyStart = 10; }
        if (IniFiles.ReadInstrumentIni(WberSection, "Safety End") != null) { wberSafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(WberSection, "Safety End")); } else { wberSafetyEnd = 80; }

        // Each range from the INI goes onto its level element with no check that it lies between
        // WberMin and WberMax.
        WBER_MAIN_VALUE.Maximum = WberMax;
        WBER_MAIN_VALUE.Minimum = WberMin;
        WBER01L.MinLimit = wberMinGFrom;
        WBER01L.MaxLimit = wberMinGTo;
        WBER_TOP_L.MinLimit = wberMaxGFrom;
        WBER_TOP_L.MaxLimit = wberMaxGTo;
        WBER_BOT_L.MinLimit = wberSafetyStart;
        WBER_BOT_L.MaxLimit = wberSafetyEnd;

        // The same three-way switch as ACV, with positions 0, 1 and 2. An unrecognised type leaves
        // WBER_SW as it is.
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
        // The WBER2 scale defaults to 0–100, and its sensor and temperature types use the same
        // case mapping as CMP.
        double Wber2Max = 0.0, Wber2Min = 0.0;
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

        if (IniFiles.ReadInstrumentIni(Wber2Section, "Minimum") != null) { Wber2Min = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Minimum")); } else { Wber2Min = 0; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Maximum") != null) { Wber2Max = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Maximum")); } else { Wber2Max = 100; }

        // Only "Gauge" and "Vacuum" are mapped, and any other text keeps the previous field value.
        // A missing key sets "vacuum".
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

        // wber2TemperatureType is stored only in its field. No element in this method reads it.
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
        // The default levels are 95–100, 0–5 and 5–15.
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Min G From") != null) { wber2MinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Min G From")); } else { wber2MinGFrom = 95; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Min G To") != null) { wber2MinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Min G To")); } else { wber2MinGTo = 100; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Max G From") != null) { wber2MaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Max G From")); } else { wber2MaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Max G To") != null) { wber2MaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Max G To")); } else { wber2MaxGTo = 5; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Safety Start") != null) { wber2SafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Safety Start")); } else { wber2SafetyStart = 5; }
        if (IniFiles.ReadInstrumentIni(Wber2Section, "Safety End") != null) { wber2SafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Wber2Section, "Safety End")); } else { wber2SafetyEnd = 15; }

        // Unlike ACV and WBER, this switch works on the normalised lower-case values, with 0 for
        // vacuum and 1 for gauge.
        if (wber2SensorType == "vacuum")
        {
            WBER2_SW.Value = 0;
        }
        else if (wber2SensorType == "gauge")
        {
            WBER2_SW.Value = 1;
        }

        // The limits go on in scale units, with no angle conversion, as for the other linear
        // gauges.
        WBER2_MAIN_VALUE.Maximum = Wber2Max;
        WBER2_MAIN_VALUE.Minimum = Wber2Min;
        WBER2_1.MinLimit = wber2MinGFrom;
        WBER2_1.MaxLimit = wber2MinGTo;
        WBER2_2.MinLimit = wber2MaxGFrom;
        WBER2_2.MaxLimit = wber2MaxGTo;
        WBER2_3.MinLimit = wber2SafetyStart;
        WBER2_3.MaxLimit = wber2SafetyEnd;
        #endregion

        #region FAN1 Field
        // FAN1 has a scale (0–100 by default), three levels and a switch with four positions.
        double Fan1Max = 0.0, Fan1Min = 0.0;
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

        if (IniFiles.ReadInstrumentIni(Fan1Section, "Minimum") != null) { Fan1Min = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Minimum")); } else { Fan1Min = 0; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Maximum") != null) { Fan1Max = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Maximum")); } else { Fan1Max = 100; }
        // The sensor type, fuel type and tank strings are stored in fields only. The fuel type and
        // tank are not applied to any element here.
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Sensor Type") != null) { fan1SensorType = IniFiles.ReadInstrumentIni(Fan1Section, "Sensor Type"); } else { fan1SensorType = CallerProbe.ai(298823899); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824021)) != null) { fan1FuelType = IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824021)); } else { fan1FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824006)) != null) { fan1Tank = IniFiles.ReadInstrumentIni(Fan1Section, CallerProbe.ai(298824006)); } else { fan1Tank = CallerProbe.ai(298823942); }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Title") != null) { HEADER_FAN1.Text = IniFiles.ReadInstrumentIni(Fan1Section, "Title"); } else { HEADER_FAN1.Text = CallerProbe.ai(298823920); }
        // The defaults give a green level of 90–100, a red level of 0–15 and a yellow level of
        // 15–20.
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Min G From") != null) { fan1MinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Min G From")); } else { fan1MinGFrom = 90; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Min G To") != null) { fan1MinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Min G To")); } else { fan1MinGTo = 100; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Max G From") != null) { fan1MaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Max G From")); } else { fan1MaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Max G To") != null) { fan1MaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Max G To")); } else { fan1MaxGTo = 15; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Safety Start") != null) { fan1SafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Safety Start")); } else { fan1SafetyStart = 15; }
        if (IniFiles.ReadInstrumentIni(Fan1Section, "Safety End") != null) { fan1SafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan1Section, "Safety End")); } else { fan1SafetyEnd = 20; }

        // FAN1_SCALE takes Maximum then Minimum, followed by the green, red and yellow limits.
        FAN1_SCALE.Maximum = Fan1Max;
        FAN1_SCALE.Minimum = Fan1Min;
        FAN1_GREEN.MinLimit = fan1MinGFrom;
        FAN1_GREEN.MaxLimit = fan1MinGTo;
        FAN1_RED.MinLimit = fan1MaxGFrom;
        FAN1_RED.MaxLimit = fan1MaxGTo;
        FAN1_YEL.MinLimit = fan1SafetyStart;
        FAN1_YEL.MaxLimit = fan1SafetyEnd;

        // Four recognised strings select positions 0 to 3. The first one is also the default
        // sensor type, so a missing key gives 0. Unrecognised text leaves FAN1 unchanged.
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
        // FAN2 repeats the FAN1 region with its own section and element names. The defaults, the
        // tank and fuel reads and the four-way switch are the same.
        double Fan2Max = 0.0, Fan2Min = 0.0;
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

        if (IniFiles.ReadInstrumentIni(Fan2Section, "Minimum") != null) { Fan2Min = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Minimum")); } else { Fan2Min = 0; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Maximum") != null) { Fan2Max = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Maximum")); } else { Fan2Max = 100; }
        // The default sensor type string matches the first case of the switch below, so a missing
        // key gives slider position 0.
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Sensor Type") != null) { fan2SensorType = IniFiles.ReadInstrumentIni(Fan2Section, "Sensor Type"); } else { fan2SensorType = CallerProbe.ai(298823899); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824021)) != null) { fan2FuelType = IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824021)); } else { fan2FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824006)) != null) { fan2Tank = IniFiles.ReadInstrumentIni(Fan2Section, CallerProbe.ai(298824006)); } else { fan2Tank = CallerProbe.ai(298823942); }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Title") != null) { HEADER_FAN2.Text = IniFiles.ReadInstrumentIni(Fan2Section, "Title"); } else { HEADER_FAN2.Text = CallerProbe.ai(298823920); }
        // Band defaults 90–100, 0–15 and 15–20, as for FAN1.
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Min G From") != null) { fan2MinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Min G From")); } else { fan2MinGFrom = 90; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Min G To") != null) { fan2MinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Min G To")); } else { fan2MinGTo = 100; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Max G From") != null) { fan2MaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Max G From")); } else { fan2MaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Max G To") != null) { fan2MaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Max G To")); } else { fan2MaxGTo = 15; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Safety Start") != null) { fan2SafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Safety Start")); } else { fan2SafetyStart = 15; }
        if (IniFiles.ReadInstrumentIni(Fan2Section, "Safety End") != null) { fan2SafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan2Section, "Safety End")); } else { fan2SafetyEnd = 20; }

        FAN2_SCALE.Maximum = Fan2Max;
        FAN2_SCALE.Minimum = Fan2Min;
        FAN2_GREEN.MinLimit = fan2MinGFrom;
        FAN2_GREEN.MaxLimit = fan2MinGTo;
        FAN2_RED.MinLimit = fan2MaxGFrom;
        FAN2_RED.MaxLimit = fan2MaxGTo;
        FAN2_YEL.MinLimit = fan2SafetyStart;
        FAN2_YEL.MaxLimit = fan2SafetyEnd;

        // The same four-position mapping as FAN1. Unmatched text leaves FAN2 at its existing
        // value.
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
        // FAN0 has no tank key, and its sensor-type strings differ from those of FAN1 and FAN2.
        double Fan0Max = 0.0, Fan0Min = 0.0;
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

        if (IniFiles.ReadInstrumentIni(Fan0Section, "Minimum") != null) { Fan0Min = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Minimum")); } else { Fan0Min = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Maximum") != null) { Fan0Max = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Maximum")); } else { Fan0Max = 100; }
        // Its default sensor type matches the first case of the FAN0 switch further down.
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Sensor Type") != null) { fan0SensorType = IniFiles.ReadInstrumentIni(Fan0Section, "Sensor Type"); } else { fan0SensorType = CallerProbe.ai(298823812); }
        if (IniFiles.ReadInstrumentIni(Fan0Section, CallerProbe.ai(298824021)) != null) { fan0FuelType = IniFiles.ReadInstrumentIni(Fan0Section, CallerProbe.ai(298824021)); } else { fan0FuelType = CallerProbe.ai(298823877); }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Title") != null) { HEADER_FAN0.Text = IniFiles.ReadInstrumentIni(Fan0Section, "Title"); } else { HEADER_FAN0.Text = CallerProbe.ai(298823858); }
        // Every band limit defaults to 0, so without INI values all three FAN0 levels have no
        // width.
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Min G From") != null) { fan0MinGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Min G From")); } else { fan0MinGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Min G To") != null) { fan0MinGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Min G To")); } else { fan0MinGTo = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Max G From") != null) { fan0MaxGFrom = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Max G From")); } else { fan0MaxGFrom = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Max G To") != null) { fan0MaxGTo = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Max G To")); } else { fan0MaxGTo = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Safety Start") != null) { fan0SafetyStart = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Safety Start")); } else { fan0SafetyStart = 0; }
        if (IniFiles.ReadInstrumentIni(Fan0Section, "Safety End") != null) { fan0SafetyEnd = System.Convert.ToDouble(IniFiles.ReadInstrumentIni(Fan0Section, "Safety End")); } else { fan0SafetyEnd = 0; }

        // Scale and limits are applied the same way as for the other fans.
        FAN0_SCALE.Maximum = Fan0Max;
        FAN0_SCALE.Minimum = Fan0Min;
        FAN0_GREEN.MinLimit = fan0MinGFrom;
        FAN0_GREEN.MaxLimit = fan0MinGTo;
        FAN0_RED.MinLimit = fan0MaxGFrom;
        FAN0_RED.MaxLimit = fan0MaxGTo;
        FAN0_YEL.MinLimit = fan0SafetyStart;
        FAN0_YEL.MaxLimit = fan0SafetyEnd;

        // Four recognised strings select positions 0 to 3. Any other value leaves FAN0 unchanged.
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

        // Called once, after every section has set its values, so the instrument model recomputes
        // with the new limits, angles and texts together.
        Instr.Recalculate();
    }
}
