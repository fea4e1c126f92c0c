namespace WindowsApplication1
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing.Text;
    using System.Drawing.Imaging;
    using System.Drawing.Drawing2D;
    using Talvato.CalculationObjects;

    /// <summary>
    /// Main form. Button5 builds a cooling capacity table for the outdoor units counted in
    /// ComboBox1 to ComboBox7 and writes it to Temptcool.csv. Button4_Click opens Tempheat.csv.
    /// </summary>
    public partial class Form1 : Form
    {
        internal virtual Button Button5 { get => _Button5; set => _Button5 = value; }
        internal virtual ComboBox ComboBox1 { get => _ComboBox1; set => _ComboBox1 = value; }
        internal virtual ComboBox ComboBox2 { get => _ComboBox2; set => _ComboBox2 = value; }
        internal virtual ComboBox ComboBox3 { get => _ComboBox3; set => _ComboBox3 = value; }
        internal virtual ComboBox ComboBox4 { get => _ComboBox4; set => _ComboBox4 = value; }
        internal virtual ComboBox ComboBox5 { get => _ComboBox5; set => _ComboBox5 = value; }
        internal virtual ComboBox ComboBox6 { get => _ComboBox6; set => _ComboBox6 = value; }
        internal virtual ComboBox ComboBox7 { get => _ComboBox7; set => _ComboBox7 = value; }
        internal virtual RadioButton RadioButton1 { get => _RadioButton1; set => _RadioButton1 = value; }


        /// <summary>
        /// The path is relative, so it resolves against the process's current directory.
        /// Process.Start hands a document name to the shell, so the file opens in whatever
        /// application is associated with .csv. It throws if the file is absent or has no
        /// association.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            Process.Start("Tempheat.csv");
        }

        /// <summary>
        /// Builds a 17 by 10 table of cooling capacity ratios, one cell for each pair of outdoor
        /// dry bulb and indoor wet bulb. Each cell is a full calculation: rebuild the unit list
        /// from the combo boxes, set the temperatures, run, then clear. Unit counts and most text
        /// boxes are re-read for every cell, so one click runs 170 calculations.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            decimal outdoorDB;
            decimal indoorWB;
            PACOutdoorUnit unitA;
            PACOutdoorUnit unitAValues;
            PACOutdoorUnit unitB;
            PACOutdoorUnit unitBValues;
            PACOutdoorUnit unitC;
            PACOutdoorUnit unitCValues;
            PACOutdoorUnit unitD;
            PACOutdoorUnit unitDValues;
            PACOutdoorUnit unitE;
            Temperature temperature;
            Temperature temperature2;
            // These are the row keys. The outer loop bound of 16 assumes exactly 17 entries. The
            // steps are 2 degrees up to 41, then 42, 43 and 46.
            decimal[] outdoorDBs = new decimal[] {
                15M, 17M, 19M, 21M, 23M, 25M, 27M, 29M, 31M, 33M, 35M,
                37M, 39M, 41M, 42M, 43M, 46M
            };
            // These are the column keys. The header written below repeats them as literal text,
            // and the inner loop bound of 9 assumes exactly 10 entries, so all three must change
            // together. The first entry, 14, also marks the start of each output row.
            decimal[] indoorWBs = new decimal[] {
                14M, 15M, 16M, 17M, 18M, 19M, 20M, 21M, 22M, 23M
            };
            // Blocks a second click while the table is built. The button is re-enabled when this
            // method leaves, also when an exception (bad text, a locked output file) ends it early.
            this.Button5.Enabled = false;
            StreamWriter writer = null;
            try
            {
            PACCalculation calculation = new PACCalculation();
            // Starts from an empty calculation. Units are added per cell and cleared again at the
            // end of each cell.
            calculation.Clear();
            calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
            // Parsed once, before the output file is opened, so non-numeric text here throws
            // without touching Temptcool.csv. Conversions.ToDecimal follows the current culture.
            decimal capacityRatio = Conversions.ToDecimal(this.TextBox9.Text);
            decimal textBox10Value = Conversions.ToDecimal(this.TextBox10.Text);
            // Relative to the current directory. An existing file is overwritten, not appended to.
            writer = new StreamWriter("Temptcool.csv");
            // Header row: a blank corner cell, then one column for each indoor wet bulb in
            // indoorWBs. The next row labels every column TC.
            writer.WriteLine(" ,14,15,16,17,18,19,20,21,22,23");
            writer.WriteLine(" ,TC,TC,TC,TC,TC,TC,TC,TC,TC,TC");
            // i picks the row (outdoor dry bulb) and j the column (indoor wet bulb). Each row is
            // finished with WriteLine after its 10 cells.
            for (i = 0; i <= 16; i++)
            {
                for (j = 0; j <= 9; j++)
                {
                    outdoorDB = outdoorDBs[i];
                    indoorWB = indoorWBs[j];
                    // The two branches map the combo boxes to different unit definitions. When
                    // RadioButton1 is checked, ComboBox1 to ComboBox7 give 8, 10, 12, 14, 16, 18
                    // and 20 HP units in that order. Otherwise ComboBox1, 4, 5, 6 and 7 give 8,
                    // 10, 12, 14 and 16 HP units, with pressures and fan data that differ from the
                    // first branch.
                    if (this.RadioButton1.Checked)
                    {
                        if (Conversions.ToDouble(this.ComboBox1.Text) > 0.0)
                        {
                            // ToInteger rounds rather than truncates. "0.4" passes the check above
                            // but gives a count of 0 and adds nothing, while "2.6" adds 3 units.
                            int count = Conversions.ToInteger(this.ComboBox1.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitA = new PACOutdoorUnit();
                                // This is an alias of the same object, so the assignments below
                                // set unitA's values. Nulling the alias afterwards leaves unitA
                                // intact for AddOutdoorUnit.
                                unitAValues = unitA;
                                unitAValues.HorsePower = 8M;
                                unitAValues.CoolRatedCapacity = 22.4M;
                                unitAValues.CoolHighPressure = 2.815M;
                                unitAValues.CoolLowPressure = 0.907M;
                                unitAValues.CoolFanCount = 1;
                                unitAValues.CoolFanRPM = 700M;
                                unitAValues.HeatRatedCapacity = 25M;
                                unitAValues.HeatHighPressure = 2.478M;
                                unitAValues.HeatLowPressure = 0.686M;
                                unitAValues.HeatFanCount = 1;
                                unitAValues.HeatFanRPM = 540M;
                                unitAValues.HeatInvCompRatedCycle = 72M;
                                unitAValues.HeatInvCompMaxCycle = 80M;
                                unitAValues.HeatInvExclusionCapacity = 60M;
                                unitAValues.HeatFixedVelocityExclusionCapacity1 = 0M;
                                unitAValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitAValues.ToRatedCapacitySurplusEnergy = 1.11M;
                                unitAValues.RatedCirculation = 4320;
                                unitAValues.MaxCirculation = 4800;
                                unitAValues = null;
                                // A new object is added for each count, so three units of one size
                                // are three separate entries.
                                calculation.AddOutdoorUnit(unitA);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox2.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox2.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitB = new PACOutdoorUnit();
                                unitBValues = unitB;
                                unitBValues.HorsePower = 10M;
                                unitBValues.CoolRatedCapacity = 28M;
                                unitBValues.CoolHighPressure = 2.925M;
                                unitBValues.CoolLowPressure = 0.825M;
                                unitBValues.CoolFanCount = 1;
                                unitBValues.CoolFanRPM = 730M;
                                unitBValues.HeatRatedCapacity = 31.5M;
                                unitBValues.HeatHighPressure = 2.746M;
                                unitBValues.HeatLowPressure = 0.639M;
                                unitBValues.HeatFanCount = 1;
                                unitBValues.HeatFanRPM = 700M;
                                unitBValues.HeatInvCompRatedCycle = 62M;
                                unitBValues.HeatInvCompMaxCycle = 100M;
                                unitBValues.HeatInvExclusionCapacity = 41.6M;
                                unitBValues.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitBValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitBValues.ToRatedCapacitySurplusEnergy = 1.27M;
                                unitBValues.RatedCirculation = 5819;
                                unitBValues.MaxCirculation = 7400;
                                unitBValues = null;
                                calculation.AddOutdoorUnit(unitB);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox3.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox3.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitC = new PACOutdoorUnit();
                                unitCValues = unitC;
                                unitCValues.HorsePower = 12M;
                                unitCValues.CoolRatedCapacity = 33.5M;
                                unitCValues.CoolHighPressure = 2.823M;
                                unitCValues.CoolLowPressure = 0.864M;
                                unitCValues.CoolFanCount = 1;
                                unitCValues.CoolFanRPM = 900M;
                                unitCValues.HeatRatedCapacity = 37.5M;
                                unitCValues.HeatHighPressure = 2.59M;
                                unitCValues.HeatLowPressure = 0.628M;
                                unitCValues.HeatFanCount = 1;
                                unitCValues.HeatFanRPM = 1000M;
                                unitCValues.HeatInvCompRatedCycle = 70M;
                                unitCValues.HeatInvCompMaxCycle = 100M;
                                unitCValues.HeatInvExclusionCapacity = 41.6M;
                                unitCValues.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitCValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitCValues.ToRatedCapacitySurplusEnergy = 1.19M;
                                unitCValues.RatedCirculation = 6501;
                                unitCValues.MaxCirculation = 7749;
                                unitCValues = null;
                                calculation.AddOutdoorUnit(unitC);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox4.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox4.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitD = new PACOutdoorUnit();
                                unitDValues = unitD;
                                unitDValues.HorsePower = 14M;
                                unitDValues.CoolRatedCapacity = 40M;
                                unitDValues.CoolHighPressure = 2.909M;
                                unitDValues.CoolLowPressure = 0.819M;
                                unitDValues.CoolFanCount = 1;
                                unitDValues.CoolFanRPM = 970M;
                                unitDValues.HeatRatedCapacity = 45M;
                                unitDValues.HeatHighPressure = 2.712M;
                                unitDValues.HeatLowPressure = 0.623M;
                                unitDValues.HeatFanCount = 1;
                                unitDValues.HeatFanRPM = 950M;
                                unitDValues.HeatInvCompRatedCycle = 82.5M;
                                unitDValues.HeatInvCompMaxCycle = 100M;
                                unitDValues.HeatInvExclusionCapacity = 60M;
                                unitDValues.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitDValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitDValues.ToRatedCapacitySurplusEnergy = 1.13M;
                                unitDValues.RatedCirculation = 8190;
                                unitDValues.MaxCirculation = 9240;
                                unitDValues = null;
                                calculation.AddOutdoorUnit(unitD);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox5.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox5.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                // unitA serves here only as an alias of unitE. The unit added is
                                // unitE, and unitA is nulled before the add.
                                unitA = unitE;
                                unitA.HorsePower = 16M;
                                unitA.CoolRatedCapacity = 45M;
                                unitA.CoolHighPressure = 3.002M;
                                unitA.CoolLowPressure = 0.861M;
                                unitA.CoolFanCount = 1;
                                unitA.CoolFanRPM = 1000M;
                                unitA.HeatRatedCapacity = 50M;
                                unitA.HeatHighPressure = 2.787M;
                                unitA.HeatLowPressure = 0.6M;
                                unitA.HeatFanCount = 1;
                                unitA.HeatFanRPM = 1000M;
                                unitA.HeatInvCompRatedCycle = 85.5M;
                                unitA.HeatInvCompMaxCycle = 100M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.1M;
                                unitA.RatedCirculation = 8719;
                                unitA.MaxCirculation = 9589;
                                unitA = null;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox6.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox6.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitA = unitE;
                                unitA.HorsePower = 18M;
                                unitA.CoolRatedCapacity = 50M;
                                unitA.CoolHighPressure = 2.84M;
                                unitA.CoolLowPressure = 0.801M;
                                unitA.CoolFanCount = 2;
                                unitA.CoolFanRPM = 700M;
                                unitA.HeatRatedCapacity = 56M;
                                unitA.HeatHighPressure = 2.817M;
                                unitA.HeatLowPressure = 0.626M;
                                unitA.HeatFanCount = 2;
                                unitA.HeatFanRPM = 670M;
                                unitA.HeatInvCompRatedCycle = 58.5M;
                                unitA.HeatInvCompMaxCycle = 100M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 66.8M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.25M;
                                unitA.RatedCirculation = 9990;
                                unitA.MaxCirculation = 12480;
                                unitA = null;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox7.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox7.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitA = unitE;
                                unitA.HorsePower = 20M;
                                unitA.CoolRatedCapacity = 56M;
                                unitA.CoolHighPressure = 2.92M;
                                unitA.CoolLowPressure = 0.774M;
                                unitA.CoolFanCount = 2;
                                unitA.CoolFanRPM = 750M;
                                unitA.HeatRatedCapacity = 63M;
                                unitA.HeatHighPressure = 2.872M;
                                unitA.HeatLowPressure = 0.607M;
                                unitA.HeatFanCount = 2;
                                unitA.HeatFanRPM = 760M;
                                unitA.HeatInvCompRatedCycle = 60M;
                                unitA.HeatInvCompMaxCycle = 100M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 74M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.22M;
                                unitA.RatedCirculation = 10778;
                                unitA.MaxCirculation = 13178;
                                unitA = null;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                    }
                    else
                    {
                        if (Conversions.ToDouble(this.ComboBox1.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox1.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitA = new PACOutdoorUnit();
                                unitAValues = unitA;
                                unitAValues.HorsePower = 8M;
                                unitAValues.CoolRatedCapacity = 22.4M;
                                unitAValues.CoolHighPressure = 2.815M;
                                unitAValues.CoolLowPressure = 0.907M;
                                unitAValues.CoolFanCount = 1;
                                unitAValues.CoolFanRPM = 700M;
                                unitAValues.HeatRatedCapacity = 25M;
                                unitAValues.HeatHighPressure = 2.478M;
                                unitAValues.HeatLowPressure = 0.686M;
                                unitAValues.HeatFanCount = 1;
                                unitAValues.HeatFanRPM = 540M;
                                unitAValues.HeatInvCompRatedCycle = 72M;
                                unitAValues.HeatInvCompMaxCycle = 80M;
                                unitAValues.HeatInvExclusionCapacity = 60M;
                                unitAValues.HeatFixedVelocityExclusionCapacity1 = 0M;
                                unitAValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitAValues.ToRatedCapacitySurplusEnergy = 1.11M;
                                unitAValues.RatedCirculation = 4320;
                                unitAValues.MaxCirculation = 4800;
                                unitAValues = null;
                                calculation.AddOutdoorUnit(unitA);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox4.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox4.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitB = new PACOutdoorUnit();
                                unitBValues = unitB;
                                unitBValues.HorsePower = 10M;
                                unitBValues.CoolRatedCapacity = 28M;
                                unitBValues.CoolHighPressure = 2.757M;
                                unitBValues.CoolLowPressure = 0.825M;
                                unitBValues.CoolFanCount = 1;
                                unitBValues.CoolFanRPM = 730M;
                                unitBValues.HeatRatedCapacity = 31.5M;
                                unitBValues.HeatHighPressure = 2.746M;
                                unitBValues.HeatLowPressure = 0.685M;
                                unitBValues.HeatFanCount = 1;
                                unitBValues.HeatFanRPM = 730M;
                                unitBValues.HeatInvCompRatedCycle = 39.3M;
                                unitBValues.HeatInvCompMaxCycle = 100M;
                                unitBValues.HeatInvExclusionCapacity = 60M;
                                unitBValues.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitBValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitBValues.ToRatedCapacitySurplusEnergy = 1.65M;
                                unitBValues.RatedCirculation = 5598;
                                unitBValues.MaxCirculation = 9240;
                                unitBValues = null;
                                calculation.AddOutdoorUnit(unitB);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox5.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox5.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitC = new PACOutdoorUnit();
                                unitCValues = unitC;
                                unitCValues.HorsePower = 12M;
                                unitCValues.CoolRatedCapacity = 33.5M;
                                unitCValues.CoolHighPressure = 2.798M;
                                unitCValues.CoolLowPressure = 0.864M;
                                unitCValues.CoolFanCount = 1;
                                unitCValues.CoolFanRPM = 900M;
                                unitCValues.HeatRatedCapacity = 37.5M;
                                unitCValues.HeatHighPressure = 2.59M;
                                unitCValues.HeatLowPressure = 0.663M;
                                unitCValues.HeatFanCount = 1;
                                unitCValues.HeatFanRPM = 800M;
                                unitCValues.HeatInvCompRatedCycle = 52.2M;
                                unitCValues.HeatInvCompMaxCycle = 100M;
                                unitCValues.HeatInvExclusionCapacity = 60M;
                                unitCValues.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitCValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitCValues.ToRatedCapacitySurplusEnergy = 1.43M;
                                unitCValues.RatedCirculation = 6721;
                                unitCValues.MaxCirculation = 9589;
                                unitCValues = null;
                                calculation.AddOutdoorUnit(unitC);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox6.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox6.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitD = new PACOutdoorUnit();
                                unitDValues = unitD;
                                unitDValues.HorsePower = 14M;
                                unitDValues.CoolRatedCapacity = 40M;
                                unitDValues.CoolHighPressure = 2.72M;
                                unitDValues.CoolLowPressure = 0.826M;
                                unitDValues.CoolFanCount = 2;
                                unitDValues.CoolFanRPM = 650M;
                                unitDValues.HeatRatedCapacity = 45M;
                                unitDValues.HeatHighPressure = 2.817M;
                                unitDValues.HeatLowPressure = 0.676M;
                                unitDValues.HeatFanCount = 2;
                                unitDValues.HeatFanRPM = 550M;
                                unitDValues.HeatInvCompRatedCycle = 75M;
                                unitDValues.HeatInvCompMaxCycle = 100M;
                                unitDValues.HeatInvExclusionCapacity = 60M;
                                unitDValues.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitDValues.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitDValues.ToRatedCapacitySurplusEnergy = 1.19M;
                                unitDValues.RatedCirculation = 7740;
                                unitDValues.MaxCirculation = 9240;
                                unitDValues = null;
                                calculation.AddOutdoorUnit(unitD);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox7.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox7.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitA = unitE;
                                unitA.HorsePower = 16M;
                                unitA.CoolRatedCapacity = 45M;
                                unitA.CoolHighPressure = 2.746M;
                                unitA.CoolLowPressure = 0.774M;
                                unitA.CoolFanCount = 2;
                                unitA.CoolFanRPM = 720M;
                                unitA.HeatRatedCapacity = 50M;
                                unitA.HeatHighPressure = 2.872M;
                                unitA.HeatLowPressure = 0.654M;
                                unitA.HeatFanCount = 2;
                                unitA.HeatFanRPM = 600M;
                                unitA.HeatInvCompRatedCycle = 82.5M;
                                unitA.HeatInvCompMaxCycle = 100M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.12M;
                                unitA.RatedCirculation = 8539;
                                unitA.MaxCirculation = 9589;
                                unitA = null;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox2.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox2.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitA = new PACOutdoorUnit();
                                calculation.AddOutdoorUnit(unitA);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox3.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox3.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                    }
                    // Parsed inside the loop, after Temptcool.csv is open. Non-numeric text throws
                    // on the first cell, and the method exits without closing the writer.
                    decimal outdoorHeatWB = Conversions.ToDecimal(this.TextBox6.Text);
                    decimal indoorHeatDB = Conversions.ToDecimal(this.TextBox7.Text);
                    // Outdoor conditions: the cooling dry bulb follows the row and the cooling wet
                    // bulb is fixed at 24. The heating dry bulb is fixed at 7, and the heating wet
                    // bulb comes from TextBox6.
                    temperature = calculation.OutsideTemperature;
                    temperature.CoolDB = outdoorDB;
                    temperature.CoolWB = 24M;
                    temperature.HeatDB = 7M;
                    temperature.HeatWB = outdoorHeatWB;
                    temperature = null;
                    // Indoor conditions: the cooling dry bulb is fixed at 27 and the cooling wet
                    // bulb follows the column. The heating dry bulb comes from TextBox7, and the
                    // heating wet bulb is fixed at 14.5.
                    temperature2 = calculation.InsideTemperature;
                    temperature2.CoolDB = 27M;
                    temperature2.CoolWB = indoorWB;
                    temperature2.HeatDB = indoorHeatDB;
                    temperature2.HeatWB = (decimal)14.5;
                    temperature2 = null;
                    // The same value is used for every cell. The round trip through text uses the
                    // current culture both ways.
                    string ratioText = capacityRatio.ToString();
                    calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);
                    // Must run after this cell's units and temperatures are set. The ratios read
                    // below come from this run.
                    calculation.StartCalculation();
                    // This is the ratio as a percentage with one decimal place. For example,
                    // 0.9234 becomes 92.34 and is written as "92.3". Strings.Format uses the
                    // current culture, so with a comma decimal separator the value itself contains
                    // a comma and the CSV columns shift.
                    string capacityText = Strings.Format(decimal.Multiply(calculation.CoolCapacityRatio, 100M), "0.0");
                    string inputText = Strings.Format(decimal.Multiply(calculation.CoolInputRatio, 100M), "0.0");
                    string outdoorText = Conversions.ToString(outdoorDB);
                    // The first column is recognised by its value, not by j == 0, so the row label
                    // is written only while indoorWBs starts with 14. Every later cell is prefixed
                    // by " ,", which gives rows like "15 ,92.3 ,91.0".
                    if (indoorWB == 14M)
                    {
                        writer.Write((outdoorText + " ," + capacityText));
                    }
                    else
                    {
                        writer.Write((" ," + capacityText));
                    }
                    // Units are added again for every cell, so this call must come after the
                    // results are read and before the next cell adds its units.
                    calculation.Clear();
                }
                writer.WriteLine();
            }
            // Leaves a blank line after the table. Close flushes buffered output, so the file can
            // be incomplete until this line runs.
            writer.WriteLine();
            writer.Close();
            }
            finally
            {
                writer?.Close();
                this.Button5.Enabled = true;
            }
        }
    }
}
