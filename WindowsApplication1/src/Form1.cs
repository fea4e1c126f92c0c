/*
 * Builds one performance report for a Windows Forms calculator of packaged air-conditioning
 * outdoor units. When the button is clicked, the counts chosen in seven combo boxes go to a
 * PACCalculation as outdoor units, and a radio button picks which of two unit series the boxes
 * stand for. Conditions typed in text boxes are set before the calculation runs. The same counts
 * are then matched against static rating tables to get nominal capacity and input. Those nominal
 * values are scaled by the ratios the calculation returns, and the results or an error text are
 * shown in a message box.
 */
namespace WindowsApplication1 {
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic;
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using Talvato.CalculationObjects;

    public partial class Form1 : Form {

        // Per unit size: horse power, cool capacity, heat capacity, cool input, heat input.
        private static readonly double[,] Series1UnitRatings = {
            { 8d, 22.4, 25d, 5.54, 5.48 },
            { 10d, 28d, 31.5, 7.78, 7.68 },
            { 12d, 33.5, 37.5, 9.29, 9.15 },
            { 14d, 40d, 45d, 11.1, 10.7 },
            { 16d, 45d, 50d, 13.4, 13d },
            { 18d, 50d, 56d, 14.3, 14.5 },
            { 20d, 56d, 63d, 16.8, 16.5 }
        };

        // Per total horse power 8, 10, 12, ...: cool capacity, heat capacity, cool input, heat input.
        private static readonly double[,] Series1SystemRatings = {
            { 22.4, 25d, 5.54, 5.48 },
            { 28d, 31.5, 7.78, 7.68 },
            { 33.5, 37.5, 9.29, 9.15 },
            { 40d, 45d, 11.1, 10.7 },
            { 45d, 50d, 13.4, 13d },
            { 50d, 56d, 14.3, 14.5 },
            { 56d, 63d, 16.8, 16.5 },
            { 61.5, 69d, 16.4, 15.9 },
            { 68d, 76.5, 18.9, 18.7 },
            { 73d, 81.5, 20.3, 19.8 },
            { 78.5, 87.5, 22.6, 22.1 },
            { 85d, 95d, 24.5, 23.6 },
            { 90d, 100d, 26.9, 25.9 },
            { 96d, 108d, 28d, 28d },
            { 101d, 113d, 30.2, 29.5 },
            { 107d, 119d, 31.1, 31d },
            { 113d, 127d, 33.6, 33d },
            { 118d, 132d, 33.6, 32.7 },
            { 124d, 138d, 36.2, 35.2 },
            { 130d, 145d, 37.9, 36.6 },
            { 135d, 150d, 40.3, 38.9 },
            { 140d, 155d, 41.1, 40.2 },
            { 145d, 160d, 43.3, 41.7 },
            { 151d, 169d, 44.5, 43.9 },
            { 156d, 175d, 45.4, 45.4 },
            { 162d, 182d, 47.9, 47.5 },
            { 168d, 189d, 50.4, 49.6 }
        };

        /// <summary>
        /// Same layout as Series1UnitRatings but only five sizes, 8 to 16 horse power, in the order
        /// ComboBox1, ComboBox4, ComboBox5, ComboBox6, ComboBox7 that the series-2 branch of
        /// Button1_Click passes to GetNominalRatings.
        /// </summary>
        private static readonly double[,] Series2UnitRatings = {
            { 8d, 22.4, 25d, 5.54, 5.48 },
            { 10d, 28d, 31.5, 6.9, 7.08 },
            { 12d, 33.5, 37.5, 8.23, 8.43 },
            { 14d, 40d, 45d, 9.98, 10.2 },
            { 16d, 45d, 50d, 11.6, 11.4 }
        };

        /// <summary>
        /// Series-2 system rows for total horse power 8, 10, ... 48, one row per 2 HP, with the
        /// same four columns as Series1SystemRatings.
        /// </summary>
        private static readonly double[,] Series2SystemRatings = {
            { 22.4, 25d, 5.54, 5.48 },
            { 28d, 31.5, 6.9, 7.08 },
            { 33.5, 37.5, 8.23, 8.43 },
            { 40d, 45d, 9.98, 10.2 },
            { 45d, 50d, 11.6, 11.4 },
            { 50d, 56d, 12.3, 12.4 },
            { 56d, 63d, 13.8, 14d },
            { 61.5, 69d, 15.5, 15.7 },
            { 68d, 76.5, 16.7, 17.2 },
            { 73d, 81.5, 18.2, 18.6 },
            { 78.5, 87.5, 19.8, 19.8 },
            { 85d, 95d, 21.6, 21.6 },
            { 90d, 100d, 23.2, 22.7 },
            { 96d, 108d, 23.5, 23.8 },
            { 101d, 113d, 24.8, 25.4 },
            { 107d, 119d, 26.2, 26.8 },
            { 113d, 127d, 28d, 28.4 },
            { 118d, 132d, 29.8, 30d },
            { 124d, 138d, 31.2, 31.2 },
            { 130d, 145d, 33.2, 32.9 },
            { 135d, 150d, 34.8, 34.1 }
        };

        /// <summary>
        /// Factory that copies each argument onto the property of the same name on a new
        /// PACOutdoorUnit, so each lambda in Button1_Click can describe one unit model in a single
        /// call.
        /// </summary>
        private static PACOutdoorUnit CreateOutdoorUnit(decimal horsePower, decimal coolRatedCapacity, decimal coolHighPressure, decimal coolLowPressure, int coolFanCount, decimal coolFanRPM, decimal heatRatedCapacity, decimal heatHighPressure, decimal heatLowPressure, int heatFanCount, decimal heatFanRPM, decimal heatInvCompRatedCycle, decimal heatInvCompMaxCycle, decimal heatInvExclusionCapacity, decimal heatFixedVelocityExclusionCapacity1, decimal heatFixedVelocityExclusionCapacity2, decimal toRatedCapacitySurplusEnergy, decimal ratedCirculation, decimal maxCirculation) {
            PACOutdoorUnit unit = new PACOutdoorUnit();
            unit.HorsePower = horsePower;
            unit.CoolRatedCapacity = coolRatedCapacity;
            unit.CoolHighPressure = coolHighPressure;
            unit.CoolLowPressure = coolLowPressure;
            unit.CoolFanCount = coolFanCount;
            unit.CoolFanRPM = coolFanRPM;
            unit.HeatRatedCapacity = heatRatedCapacity;
            unit.HeatHighPressure = heatHighPressure;
            unit.HeatLowPressure = heatLowPressure;
            unit.HeatFanCount = heatFanCount;
            unit.HeatFanRPM = heatFanRPM;
            unit.HeatInvCompRatedCycle = heatInvCompRatedCycle;
            unit.HeatInvCompMaxCycle = heatInvCompMaxCycle;
            unit.HeatInvExclusionCapacity = heatInvExclusionCapacity;
            unit.HeatFixedVelocityExclusionCapacity1 = heatFixedVelocityExclusionCapacity1;
            unit.HeatFixedVelocityExclusionCapacity2 = heatFixedVelocityExclusionCapacity2;
            unit.ToRatedCapacitySurplusEnergy = toRatedCapacitySurplusEnergy;
            unit.RatedCirculation = ratedCirculation;
            unit.MaxCirculation = maxCirculation;
            return unit;
        }

        /// <summary>
        /// Adds as many units as the combo box shows, calling createUnit once per unit so each
        /// added unit is its own instance. A count of zero or less adds nothing.
        /// </summary>
        private static void AddOutdoorUnits(PACCalculation calculation, ComboBox countBox, Func<PACOutdoorUnit> createUnit) {
            // The text is read as a double for the sign test and then as an integer for the loop
            // count, so a fractional entry is rounded by the Visual Basic conversion before
            // looping.
            if (Conversions.ToDouble(countBox.Text) > 0d) {
                int count = Conversions.ToInteger(countBox.Text);
                for (int index = 1; index <= count; index++) {
                    calculation.AddOutdoorUnit(createUnit());
                }
            }
        }

        /// <summary>
        /// Returns cool capacity, heat capacity, cool input and heat input for the mix of unit
        /// counts. countBoxes[i] must line up with row i of unitRatings, whose column 0 is horse
        /// power.
        /// </summary>
        private static double[] GetNominalRatings(ComboBox[] countBoxes, double[,] unitRatings, double[,] systemRatings) {
            double[] counts = new double[countBoxes.Length];
            double totalHorsePower = 0d;
            for (int index = 0; index < countBoxes.Length; index++) {
                counts[index] = Conversions.ToDouble(countBoxes[index].Text);
                totalHorsePower += counts[index] * unitRatings[index, 0];
            }

            // The system table has one row per even total from 8 HP upward, so row = (total - 8) /
            // 2. Example: one 8 HP plus one 10 HP gives 18 HP, row 5, which in series 1 gives 50,
            // 56, 14.3, 14.5.
            int total = (int)Math.Round(totalHorsePower);
            int row = (total - 8) / 2;
            double[] ratings = new double[4];
            // The table row is used only for an even total that falls inside the table. A total of
            // 0 gives row -4, and a total past the last row (over 60 HP in series 1, over 48 HP in
            // series 2) also fails this test. Both fall through to the per-unit sum below, so no
            // units give all zeros.
            if (total % 2 == 0 && row >= 0 && row < systemRatings.GetLength(0)) {
                for (int column = 0; column < 4; column++) {
                    ratings[column] = systemRatings[row, column];
                }
                return ratings;
            }

            // Fallback: each rating is the count-weighted sum of the per-unit columns, shifted by
            // one because column 0 of unitRatings is horse power.
            for (int column = 0; column < 4; column++) {
                double sum = 0d;
                for (int index = 0; index < countBoxes.Length; index++) {
                    sum += counts[index] * unitRatings[index, column + 1];
                }
                ratings[column] = sum;
            }
            return ratings;
        }

        /// <summary>
        /// Runs the calculation for the selected series, then works out actual capacity, input and
        /// COP from the nominal ratings and the ratios, and reports them.
        /// </summary>
        private void Button1_Click(System.Object sender, EventArgs e) {
            // A fresh calculation is built on each click, so units from earlier clicks are never
            // carried over.
            PACCalculation calculation = new PACCalculation();
            calculation.Clear();
            calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;

            // RadioButton1 selects series 1, where ComboBox1 to ComboBox7 hold 8 to 20 HP in steps
            // of 2. Otherwise ComboBox1, 4, 5, 6 and 7 hold the 8 to 16 HP series-2 models.
            if (RadioButton1.Checked) {
                AddOutdoorUnits(calculation, ComboBox1, () => CreateOutdoorUnit(8m, 22.4m, 2.815m, 0.907m, 1, 700m, 25m, 2.478m, 0.686m, 1, 540m, 72m, 80m, 60m, 0m, 0m, 1.11m, 4320m, 4800m));
                AddOutdoorUnits(calculation, ComboBox2, () => CreateOutdoorUnit(10m, 28m, 2.925m, 0.825m, 1, 730m, 31.5m, 2.746m, 0.639m, 1, 700m, 62m, 100m, 41.6m, 66.8m, 0m, 1.27m, 5819m, 7400m));
                AddOutdoorUnits(calculation, ComboBox3, () => CreateOutdoorUnit(12m, 33.5m, 2.823m, 0.864m, 1, 900m, 37.5m, 2.59m, 0.628m, 1, 1000m, 70m, 100m, 41.6m, 74m, 0m, 1.19m, 6501m, 7749m));
                AddOutdoorUnits(calculation, ComboBox4, () => CreateOutdoorUnit(14m, 40m, 2.909m, 0.819m, 1, 970m, 45m, 2.712m, 0.623m, 1, 950m, 82.5m, 100m, 60m, 66.8m, 0m, 1.13m, 8190m, 9240m));
                AddOutdoorUnits(calculation, ComboBox5, () => CreateOutdoorUnit(16m, 45m, 3.002m, 0.861m, 1, 1000m, 50m, 2.787m, 0.6m, 1, 1000m, 85.5m, 100m, 60m, 74m, 0m, 1.1m, 8719m, 9589m));
                AddOutdoorUnits(calculation, ComboBox6, () => CreateOutdoorUnit(18m, 50m, 2.84m, 0.801m, 2, 700m, 56m, 2.817m, 0.626m, 2, 670m, 58.5m, 100m, 60m, 66.8m, 66.8m, 1.25m, 9990m, 12480m));
                AddOutdoorUnits(calculation, ComboBox7, () => CreateOutdoorUnit(20m, 56m, 2.92m, 0.774m, 2, 750m, 63m, 2.872m, 0.607m, 2, 760m, 60m, 100m, 60m, 74m, 74m, 1.22m, 10778m, 13178m));
            } else {
                AddOutdoorUnits(calculation, ComboBox1, () => CreateOutdoorUnit(8m, 22.4m, 2.815m, 0.907m, 1, 700m, 25m, 2.478m, 0.686m, 1, 540m, 72m, 80m, 60m, 0m, 0m, 1.11m, 4320m, 4800m));
                AddOutdoorUnits(calculation, ComboBox4, () => CreateOutdoorUnit(10m, 28m, 2.757m, 0.825m, 1, 730m, 31.5m, 2.746m, 0.685m, 1, 730m, 39.3m, 100m, 60m, 66.8m, 0m, 1.65m, 5598m, 9240m));
                AddOutdoorUnits(calculation, ComboBox5, () => CreateOutdoorUnit(12m, 33.5m, 2.798m, 0.864m, 1, 900m, 37.5m, 2.59m, 0.663m, 1, 800m, 52.2m, 100m, 60m, 74m, 0m, 1.43m, 6721m, 9589m));
                AddOutdoorUnits(calculation, ComboBox6, () => CreateOutdoorUnit(14m, 40m, 2.72m, 0.826m, 2, 650m, 45m, 2.817m, 0.676m, 2, 550m, 75m, 100m, 60m, 66.8m, 0m, 1.19m, 7740m, 9240m));
                AddOutdoorUnits(calculation, ComboBox7, () => CreateOutdoorUnit(16m, 45m, 2.746m, 0.774m, 2, 720m, 50m, 2.872m, 0.654m, 2, 600m, 82.5m, 100m, 60m, 74m, 0m, 1.12m, 8539m, 9589m));
                // In series 2, ComboBox2 and ComboBox3 add units with no properties set, and these
                // boxes are not among those passed to GetNominalRatings below.
                AddOutdoorUnits(calculation, ComboBox2, () => new PACOutdoorUnit());
                AddOutdoorUnits(calculation, ComboBox3, () => new PACOutdoorUnit());
            }

            decimal coolRatio = Conversions.ToDecimal(TextBox9.Text);
            decimal heatRatio = Conversions.ToDecimal(TextBox10.Text);
            decimal outsideCoolDB = Conversions.ToDecimal(TextBox1.Text);
            decimal insideCoolWB = Conversions.ToDecimal(TextBox4.Text);
            decimal outsideHeatWB = Conversions.ToDecimal(TextBox6.Text);
            decimal insideHeatDB = Conversions.ToDecimal(TextBox7.Text);

            // Outside cool dry bulb and heat wet bulb come from the form, while cool wet bulb and
            // heat dry bulb are fixed at 24 and 7.
            Temperature outside = calculation.OutsideTemperature;
            outside.CoolDB = outsideCoolDB;
            outside.CoolWB = 24m;
            outside.HeatDB = 7m;
            outside.HeatWB = outsideHeatWB;

            // Inside cool wet bulb and heat dry bulb come from the form, while cool dry bulb and
            // heat wet bulb are fixed at 27 and 14.5.
            Temperature inside = calculation.InsideTemperature;
            inside.CoolDB = 27m;
            inside.CoolWB = insideCoolWB;
            inside.HeatDB = insideHeatDB;
            inside.HeatWB = 14.5m;

            calculation.CoolCapacityRatioIndoorAndOutdoorUnits = coolRatio;
            calculation.HeatCapacityRatioIndoorAndOutdoorUnits = heatRatio;
            calculation.StartCalculation();

            // The four ratios are read after this first StartCalculation and turned into percent
            // strings with one decimal. All later arithmetic therefore uses the rounded
            // percentage.
            string coolCapacityRatio = Strings.Format(decimal.Multiply(calculation.CoolCapacityRatio, 100m), "0.0");
            string coolInputRatio = Strings.Format(decimal.Multiply(calculation.CoolInputRatio, 100m), "0.0");
            string heatCapacityRatio = Strings.Format(decimal.Multiply(calculation.HeatCapacityRatio, 100m), "0.0");
            string heatInputRatio = Strings.Format(decimal.Multiply(calculation.HeatInputRatio, 100m), "0.0");

            // The combo box order passed here must match the row order of the unit rating table
            // for the selected series.
            double[] ratings;
            if (RadioButton1.Checked) {
                ratings = GetNominalRatings(new ComboBox[] { ComboBox1, ComboBox2, ComboBox3, ComboBox4, ComboBox5, ComboBox6, ComboBox7 }, Series1UnitRatings, Series1SystemRatings);
            } else {
                ratings = GetNominalRatings(new ComboBox[] { ComboBox1, ComboBox4, ComboBox5, ComboBox6, ComboBox7 }, Series2UnitRatings, Series2SystemRatings);
            }
            string nominalCoolCapacity = Conversions.ToString(ratings[0]);
            string nominalHeatCapacity = Conversions.ToString(ratings[1]);
            string nominalCoolInput = Conversions.ToString(ratings[2]);
            string nominalHeatInput = Conversions.ToString(ratings[3]);

            // Actual value = nominal × ratio% / 100. Example: nominal cool capacity 50 with a
            // ratio string of "90.0" gives "45.0". Capacities keep one decimal and inputs keep
            // two.
            string coolCapacity = Strings.Format(Conversions.ToDouble(nominalCoolCapacity) * Conversions.ToDouble(coolCapacityRatio) / 100d, "0.0");
            string heatCapacity = Strings.Format(Conversions.ToDouble(nominalHeatCapacity) * Conversions.ToDouble(heatCapacityRatio) / 100d, "0.0");
            string coolInput = Strings.Format(Conversions.ToDouble(nominalCoolInput) * Conversions.ToDouble(coolInputRatio) / 100d, "0.00");
            string heatInput = Strings.Format(Conversions.ToDouble(nominalHeatInput) * Conversions.ToDouble(heatInputRatio) / 100d, "0.00");
            // COP is computed from the already formatted capacity and input strings, so it
            // reflects their rounding.
            string coolCop = Strings.Format(Conversions.ToDouble(coolCapacity) / Conversions.ToDouble(coolInput), "0.00");
            string heatCop = Strings.Format(Conversions.ToDouble(heatCapacity) / Conversions.ToDouble(heatInput), "0.00");

            // The icon starts as the warning icon and is switched to the information icon only on
            // success.
            string message = "";
            MessageBoxIcon icon = MessageBoxIcon.Exclamation;
            // StartCalculation runs a second time here, and its result alone decides between the
            // report and an error text. The numbers shown were taken after the first run.
            if (calculation.StartCalculation()) {
                icon = MessageBoxIcon.Asterisk;
                message = "Calculation ends normally\r\n\r\n";
                message = message + "Capacity (kW)\tCool=" + coolCapacity + "\t\tHeat=" + heatCapacity + "\r\n";
                message = message + "Input (kW)\t\tCool=" + coolInput + "\t\tHeat=" + heatInput + "\r\n";
                message = message + "COP\t\tCool=" + coolCop + "\t\tHeat=" + heatCop + "\r\n\r\n";
                message = message + "Capacity Ratio(%)\tCool=" + coolCapacityRatio + "\t\tHeat=" + heatCapacityRatio + "\r\n";
                message = message + "Input Ratio(%)\tCool=" + coolInputRatio + "\t\tHeat=" + heatInputRatio + "\r\n";
            } else {
                // Each known error code gets its own text. Any other code gets a general message.
                switch (calculation.LastErrorCode) {
                case PACCalculation.PACCalculationErrorCodes.OutdoorUnit_NotRegistered:
                    message = "The outdoor unit is not set.";
                    break;
                case PACCalculation.PACCalculationErrorCodes.TemperatureSettings_NotRegisterd:
                    message = "The condition of the outside temperature is not set.";
                    break;
                case PACCalculation.PACCalculationErrorCodes.CapacityRatio_NotRegisterd:
                    message = "Indoor and outdoor ratio (%) is not set.";
                    break;
                case PACCalculation.PACCalculationErrorCodes.OtherErrors:
                    message = "The error occurred. ";
                    break;
                default:
                    message = "An unconfirmed error occurred. ";
                    break;
                }
            }

            // The message box title is the application's product name.
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, icon);
        }
    }

}
