/*
 * Builds a cooling capacity table for a chosen mix of outdoor units and writes it to a CSV file,
 * and hands another CSV file name to Process.Start. Button5_Click reads unit counts from seven
 * combo boxes, one ratio from TextBox9 and two heating temperatures from TextBox6 and TextBox7.
 * For each pair of outdoor dry-bulb and indoor wet-bulb temperature, it adds the units to one
 * PACCalculation, sets the inside and outside temperatures, runs StartCalculation and writes the
 * cooling capacity ratio as a percentage. RadioButton1 picks which of two sets of unit
 * specifications the combo boxes map to. The single calculation object is shared by every cell and
 * Clear is called on it after each one.
 */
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

    public partial class Form1 : Form
    {
        /// <summary>
        /// Button5_Click disables and re-enables the button through this property, so assigning
        /// another button here moves that click guard onto the new control.
        /// </summary>
        internal virtual Button Button5 { get => _Button5; set => _Button5 = value; }
        /// <summary>
        /// Each of ComboBox1 to ComboBox7 holds a unit count read in Button5_Click. Which unit
        /// model a box stands for depends on RadioButton1, as the two branches there show.
        /// </summary>
        internal virtual ComboBox ComboBox1 { get => _ComboBox1; set => _ComboBox1 = value; }
        internal virtual ComboBox ComboBox2 { get => _ComboBox2; set => _ComboBox2 = value; }
        internal virtual ComboBox ComboBox3 { get => _ComboBox3; set => _ComboBox3 = value; }
        internal virtual ComboBox ComboBox4 { get => _ComboBox4; set => _ComboBox4 = value; }
        internal virtual ComboBox ComboBox5 { get => _ComboBox5; set => _ComboBox5 = value; }
        internal virtual ComboBox ComboBox6 { get => _ComboBox6; set => _ComboBox6 = value; }
        internal virtual ComboBox ComboBox7 { get => _ComboBox7; set => _ComboBox7 = value; }
        /// <summary>
        /// When checked, ComboBox1 to ComboBox7 map in order to the 8, 10, 12, 14, 16, 18 and 20
        /// HorsePower units. When not checked, ComboBox1, 4, 5, 6 and 7 map to 8, 10, 12, 14 and 16
        /// HorsePower units with other figures.
        /// </summary>
        internal virtual RadioButton RadioButton1 { get => _RadioButton1; set => _RadioButton1 = value; }


        private void Button4_Click(object sender, EventArgs e)
        {
            // The bare file name is resolved against the process's current working directory. The
            // table built by Button5_Click is written under a different name, Temptcool.csv.
            Process.Start("Tempheat.csv");
        }

        /// <summary>
        /// Fills a 17 by 10 grid. Rows are outdoor cooling dry-bulb values, columns are indoor
        /// cooling wet-bulb values, and each cell is the cooling capacity ratio in percent from one
        /// calculation run. The unit set is added again from the combo boxes for every cell, so 170
        /// calculations run per click. Any text that fails to convert throws out of the method, and
        /// the finally block then closes the file and re-enables the button.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            int i;
            int j;
            decimal outdoorDB;
            decimal indoorWB;
            PACOutdoorUnit unitA;
            PACOutdoorUnit unitB;
            PACOutdoorUnit unitC;
            PACOutdoorUnit unitD;
            PACOutdoorUnit unitE;
            Temperature outsideTemperature;
            Temperature insideTemperature;
            // Row keys, each written as the row label and used as the outdoor CoolDB. The loop
            // bound 16 matches these 17 entries, so adding a value needs the bound raised as well.
            decimal[] outdoorDBs = new decimal[] {
                15M, 17M, 19M, 21M, 23M, 25M, 27M, 29M, 31M, 33M, 35M,
                37M, 39M, 41M, 42M, 43M, 46M
            };
            // Column keys, used as the indoor CoolWB. They must stay in step with the literal
            // header row written to the file and with the loop bound 9. The first value, 14, also
            // marks the cell that gets the row label.
            decimal[] indoorWBs = new decimal[] {
                14M, 15M, 16M, 17M, 18M, 19M, 20M, 21M, 22M, 23M
            };
            // Blocks a second click while the table is built. The button is re-enabled when this
            // method leaves, also when an exception (bad text, a locked output file) ends it early.
            this.Button5.Enabled = false;
            // Declared outside the try so the finally block can reach it. It is still null if a
            // text box conversion throws before the file is opened, and the null-conditional close
            // there allows for that.
            StreamWriter writer = null;
            try
            {
            // One calculation object serves every cell. Clear is called here and again after each
            // cell, before the next cell adds its units.
            PACCalculation calculation = new PACCalculation();
            calculation.Clear();
            calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
            // Read once for the whole table and set on the calculation in every cell. Non-numeric
            // text throws here, before the output file is opened.
            decimal capacityRatio = Conversions.ToDecimal(this.TextBox9.Text);
            decimal textBox10Value = Conversions.ToDecimal(this.TextBox10.Text);
            // This is a relative path, so the file is created in the current working directory,
            // and any existing file of that name is overwritten. If another program holds the file
            // open, the constructor throws.
            writer = new StreamWriter("Temptcool.csv");
            // Header row: a blank corner cell, then the indoor wet-bulb values as literals,
            // matching indoorWBs.
            writer.WriteLine(" ,14,15,16,17,18,19,20,21,22,23");
            // The second header row labels every column TC. Each row below carries ten values, one
            // under each of these columns.
            writer.WriteLine(" ,TC,TC,TC,TC,TC,TC,TC,TC,TC,TC");
            // The bounds are inclusive, so 0 to 16 covers all 17 entries of outdoorDBs and 0 to 9
            // covers all 10 of indoorWBs.
            for (i = 0; i <= 16; i++)
            {
                for (j = 0; j <= 9; j++)
                {
                    outdoorDB = outdoorDBs[i];
                    indoorWB = indoorWBs[j];
                    // The unit list is built per cell rather than once, so RadioButton1 and the
                    // combo boxes are read for each of the 170 cells.
                    if (this.RadioButton1.Checked)
                    {
                        // A count is used only if its text parses as a number above zero.
                        // ToInteger then rounds it to a whole count: "2" adds two identical 8
                        // HorsePower units, while "0.4" passes the check but rounds to 0, so the
                        // loop adds none.
                        if (Conversions.ToDouble(this.ComboBox1.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox1.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                // A new object is created for each unit, so every unit added to
                                // the calculation is a separate instance carrying the same
                                // figures.
                                unitA = new PACOutdoorUnit();
                                unitA.HorsePower = 8M;
                                unitA.CoolRatedCapacity = 22.4M;
                                unitA.CoolHighPressure = 2.815M;
                                unitA.CoolLowPressure = 0.907M;
                                unitA.CoolFanCount = 1;
                                unitA.CoolFanRPM = 700M;
                                unitA.HeatRatedCapacity = 25M;
                                unitA.HeatHighPressure = 2.478M;
                                unitA.HeatLowPressure = 0.686M;
                                unitA.HeatFanCount = 1;
                                unitA.HeatFanRPM = 540M;
                                unitA.HeatInvCompRatedCycle = 72M;
                                unitA.HeatInvCompMaxCycle = 80M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 0M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.11M;
                                unitA.RatedCirculation = 4320;
                                unitA.MaxCirculation = 4800;
                                calculation.AddOutdoorUnit(unitA);
                            }
                        }
                        // ComboBox2 gives the one-fan 10 HorsePower model in this branch.
                        if (Conversions.ToDouble(this.ComboBox2.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox2.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitB = new PACOutdoorUnit();
                                unitB.HorsePower = 10M;
                                unitB.CoolRatedCapacity = 28M;
                                unitB.CoolHighPressure = 2.925M;
                                unitB.CoolLowPressure = 0.825M;
                                unitB.CoolFanCount = 1;
                                unitB.CoolFanRPM = 730M;
                                unitB.HeatRatedCapacity = 31.5M;
                                unitB.HeatHighPressure = 2.746M;
                                unitB.HeatLowPressure = 0.639M;
                                unitB.HeatFanCount = 1;
                                unitB.HeatFanRPM = 700M;
                                unitB.HeatInvCompRatedCycle = 62M;
                                unitB.HeatInvCompMaxCycle = 100M;
                                unitB.HeatInvExclusionCapacity = 41.6M;
                                unitB.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitB.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitB.ToRatedCapacitySurplusEnergy = 1.27M;
                                unitB.RatedCirculation = 5819;
                                unitB.MaxCirculation = 7400;
                                calculation.AddOutdoorUnit(unitB);
                            }
                        }
                        // ComboBox3 gives the one-fan 12 HorsePower model in this branch.
                        if (Conversions.ToDouble(this.ComboBox3.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox3.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitC = new PACOutdoorUnit();
                                unitC.HorsePower = 12M;
                                unitC.CoolRatedCapacity = 33.5M;
                                unitC.CoolHighPressure = 2.823M;
                                unitC.CoolLowPressure = 0.864M;
                                unitC.CoolFanCount = 1;
                                unitC.CoolFanRPM = 900M;
                                unitC.HeatRatedCapacity = 37.5M;
                                unitC.HeatHighPressure = 2.59M;
                                unitC.HeatLowPressure = 0.628M;
                                unitC.HeatFanCount = 1;
                                unitC.HeatFanRPM = 1000M;
                                unitC.HeatInvCompRatedCycle = 70M;
                                unitC.HeatInvCompMaxCycle = 100M;
                                unitC.HeatInvExclusionCapacity = 41.6M;
                                unitC.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitC.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitC.ToRatedCapacitySurplusEnergy = 1.19M;
                                unitC.RatedCirculation = 6501;
                                unitC.MaxCirculation = 7749;
                                calculation.AddOutdoorUnit(unitC);
                            }
                        }
                        // ComboBox4 gives the one-fan 14 HorsePower model in this branch.
                        if (Conversions.ToDouble(this.ComboBox4.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox4.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitD = new PACOutdoorUnit();
                                unitD.HorsePower = 14M;
                                unitD.CoolRatedCapacity = 40M;
                                unitD.CoolHighPressure = 2.909M;
                                unitD.CoolLowPressure = 0.819M;
                                unitD.CoolFanCount = 1;
                                unitD.CoolFanRPM = 970M;
                                unitD.HeatRatedCapacity = 45M;
                                unitD.HeatHighPressure = 2.712M;
                                unitD.HeatLowPressure = 0.623M;
                                unitD.HeatFanCount = 1;
                                unitD.HeatFanRPM = 950M;
                                unitD.HeatInvCompRatedCycle = 82.5M;
                                unitD.HeatInvCompMaxCycle = 100M;
                                unitD.HeatInvExclusionCapacity = 60M;
                                unitD.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitD.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitD.ToRatedCapacitySurplusEnergy = 1.13M;
                                unitD.RatedCirculation = 8190;
                                unitD.MaxCirculation = 9240;
                                calculation.AddOutdoorUnit(unitD);
                            }
                        }
                        // ComboBox5 gives the one-fan 16 HorsePower model in this branch.
                        if (Conversions.ToDouble(this.ComboBox5.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox5.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitE.HorsePower = 16M;
                                unitE.CoolRatedCapacity = 45M;
                                unitE.CoolHighPressure = 3.002M;
                                unitE.CoolLowPressure = 0.861M;
                                unitE.CoolFanCount = 1;
                                unitE.CoolFanRPM = 1000M;
                                unitE.HeatRatedCapacity = 50M;
                                unitE.HeatHighPressure = 2.787M;
                                unitE.HeatLowPressure = 0.6M;
                                unitE.HeatFanCount = 1;
                                unitE.HeatFanRPM = 1000M;
                                unitE.HeatInvCompRatedCycle = 85.5M;
                                unitE.HeatInvCompMaxCycle = 100M;
                                unitE.HeatInvExclusionCapacity = 60M;
                                unitE.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitE.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitE.ToRatedCapacitySurplusEnergy = 1.1M;
                                unitE.RatedCirculation = 8719;
                                unitE.MaxCirculation = 9589;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                        // The unitE variable is reused for the 18 and 20 HorsePower two-fan
                        // models. Each object is added to the calculation before the variable
                        // receives a new one, so earlier units are kept.
                        if (Conversions.ToDouble(this.ComboBox6.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox6.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitE.HorsePower = 18M;
                                unitE.CoolRatedCapacity = 50M;
                                unitE.CoolHighPressure = 2.84M;
                                unitE.CoolLowPressure = 0.801M;
                                unitE.CoolFanCount = 2;
                                unitE.CoolFanRPM = 700M;
                                unitE.HeatRatedCapacity = 56M;
                                unitE.HeatHighPressure = 2.817M;
                                unitE.HeatLowPressure = 0.626M;
                                unitE.HeatFanCount = 2;
                                unitE.HeatFanRPM = 670M;
                                unitE.HeatInvCompRatedCycle = 58.5M;
                                unitE.HeatInvCompMaxCycle = 100M;
                                unitE.HeatInvExclusionCapacity = 60M;
                                unitE.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitE.HeatFixedVelocityExclusionCapacity2 = 66.8M;
                                unitE.ToRatedCapacitySurplusEnergy = 1.25M;
                                unitE.RatedCirculation = 9990;
                                unitE.MaxCirculation = 12480;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                        if (Conversions.ToDouble(this.ComboBox7.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox7.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitE.HorsePower = 20M;
                                unitE.CoolRatedCapacity = 56M;
                                unitE.CoolHighPressure = 2.92M;
                                unitE.CoolLowPressure = 0.774M;
                                unitE.CoolFanCount = 2;
                                unitE.CoolFanRPM = 750M;
                                unitE.HeatRatedCapacity = 63M;
                                unitE.HeatHighPressure = 2.872M;
                                unitE.HeatLowPressure = 0.607M;
                                unitE.HeatFanCount = 2;
                                unitE.HeatFanRPM = 760M;
                                unitE.HeatInvCompRatedCycle = 60M;
                                unitE.HeatInvCompMaxCycle = 100M;
                                unitE.HeatInvExclusionCapacity = 60M;
                                unitE.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitE.HeatFixedVelocityExclusionCapacity2 = 74M;
                                unitE.ToRatedCapacitySurplusEnergy = 1.22M;
                                unitE.RatedCirculation = 10778;
                                unitE.MaxCirculation = 13178;
                                calculation.AddOutdoorUnit(unitE);
                            }
                        }
                    }
                    else
                    {
                        // In this branch ComboBox1 keeps the same 8 HorsePower figures as above,
                        // but the later boxes map to different models than in the checked branch.
                        if (Conversions.ToDouble(this.ComboBox1.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox1.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitA = new PACOutdoorUnit();
                                unitA.HorsePower = 8M;
                                unitA.CoolRatedCapacity = 22.4M;
                                unitA.CoolHighPressure = 2.815M;
                                unitA.CoolLowPressure = 0.907M;
                                unitA.CoolFanCount = 1;
                                unitA.CoolFanRPM = 700M;
                                unitA.HeatRatedCapacity = 25M;
                                unitA.HeatHighPressure = 2.478M;
                                unitA.HeatLowPressure = 0.686M;
                                unitA.HeatFanCount = 1;
                                unitA.HeatFanRPM = 540M;
                                unitA.HeatInvCompRatedCycle = 72M;
                                unitA.HeatInvCompMaxCycle = 80M;
                                unitA.HeatInvExclusionCapacity = 60M;
                                unitA.HeatFixedVelocityExclusionCapacity1 = 0M;
                                unitA.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitA.ToRatedCapacitySurplusEnergy = 1.11M;
                                unitA.RatedCirculation = 4320;
                                unitA.MaxCirculation = 4800;
                                calculation.AddOutdoorUnit(unitA);
                            }
                        }
                        // Here ComboBox4 means the 10 HorsePower unit, with pressures, fan speed,
                        // cycle and circulation figures that differ from those of the ComboBox2
                        // unit in the checked branch.
                        if (Conversions.ToDouble(this.ComboBox4.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox4.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitB = new PACOutdoorUnit();
                                unitB.HorsePower = 10M;
                                unitB.CoolRatedCapacity = 28M;
                                unitB.CoolHighPressure = 2.757M;
                                unitB.CoolLowPressure = 0.825M;
                                unitB.CoolFanCount = 1;
                                unitB.CoolFanRPM = 730M;
                                unitB.HeatRatedCapacity = 31.5M;
                                unitB.HeatHighPressure = 2.746M;
                                unitB.HeatLowPressure = 0.685M;
                                unitB.HeatFanCount = 1;
                                unitB.HeatFanRPM = 730M;
                                unitB.HeatInvCompRatedCycle = 39.3M;
                                unitB.HeatInvCompMaxCycle = 100M;
                                unitB.HeatInvExclusionCapacity = 60M;
                                unitB.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitB.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitB.ToRatedCapacitySurplusEnergy = 1.65M;
                                unitB.RatedCirculation = 5598;
                                unitB.MaxCirculation = 9240;
                                calculation.AddOutdoorUnit(unitB);
                            }
                        }
                        // ComboBox5 gives a 12 HorsePower unit here, with heating fan speed and
                        // cycle figures unlike the checked branch's 12 HorsePower model.
                        if (Conversions.ToDouble(this.ComboBox5.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox5.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitC = new PACOutdoorUnit();
                                unitC.HorsePower = 12M;
                                unitC.CoolRatedCapacity = 33.5M;
                                unitC.CoolHighPressure = 2.798M;
                                unitC.CoolLowPressure = 0.864M;
                                unitC.CoolFanCount = 1;
                                unitC.CoolFanRPM = 900M;
                                unitC.HeatRatedCapacity = 37.5M;
                                unitC.HeatHighPressure = 2.59M;
                                unitC.HeatLowPressure = 0.663M;
                                unitC.HeatFanCount = 1;
                                unitC.HeatFanRPM = 800M;
                                unitC.HeatInvCompRatedCycle = 52.2M;
                                unitC.HeatInvCompMaxCycle = 100M;
                                unitC.HeatInvExclusionCapacity = 60M;
                                unitC.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitC.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitC.ToRatedCapacitySurplusEnergy = 1.43M;
                                unitC.RatedCirculation = 6721;
                                unitC.MaxCirculation = 9589;
                                calculation.AddOutdoorUnit(unitC);
                            }
                        }
                        // This 14 HorsePower model has two fans, unlike the one-fan model
                        // ComboBox4 gives when RadioButton1 is checked.
                        if (Conversions.ToDouble(this.ComboBox6.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox6.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitD = new PACOutdoorUnit();
                                unitD.HorsePower = 14M;
                                unitD.CoolRatedCapacity = 40M;
                                unitD.CoolHighPressure = 2.72M;
                                unitD.CoolLowPressure = 0.826M;
                                unitD.CoolFanCount = 2;
                                unitD.CoolFanRPM = 650M;
                                unitD.HeatRatedCapacity = 45M;
                                unitD.HeatHighPressure = 2.817M;
                                unitD.HeatLowPressure = 0.676M;
                                unitD.HeatFanCount = 2;
                                unitD.HeatFanRPM = 550M;
                                unitD.HeatInvCompRatedCycle = 75M;
                                unitD.HeatInvCompMaxCycle = 100M;
                                unitD.HeatInvExclusionCapacity = 60M;
                                unitD.HeatFixedVelocityExclusionCapacity1 = 66.8M;
                                unitD.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitD.ToRatedCapacitySurplusEnergy = 1.19M;
                                unitD.RatedCirculation = 7740;
                                unitD.MaxCirculation = 9240;
                                calculation.AddOutdoorUnit(unitD);
                            }
                        }
                        // This 16 HorsePower model also has two fans, whereas ComboBox5's 16
                        // HorsePower unit in the checked branch has one.
                        if (Conversions.ToDouble(this.ComboBox7.Text) > 0.0)
                        {
                            int count = Conversions.ToInteger(this.ComboBox7.Text);
                            for (int k = 1; k <= count; k++)
                            {
                                unitE = new PACOutdoorUnit();
                                unitE.HorsePower = 16M;
                                unitE.CoolRatedCapacity = 45M;
                                unitE.CoolHighPressure = 2.746M;
                                unitE.CoolLowPressure = 0.774M;
                                unitE.CoolFanCount = 2;
                                unitE.CoolFanRPM = 720M;
                                unitE.HeatRatedCapacity = 50M;
                                unitE.HeatHighPressure = 2.872M;
                                unitE.HeatLowPressure = 0.654M;
                                unitE.HeatFanCount = 2;
                                unitE.HeatFanRPM = 600M;
                                unitE.HeatInvCompRatedCycle = 82.5M;
                                unitE.HeatInvCompMaxCycle = 100M;
                                unitE.HeatInvExclusionCapacity = 60M;
                                unitE.HeatFixedVelocityExclusionCapacity1 = 74M;
                                unitE.HeatFixedVelocityExclusionCapacity2 = 0M;
                                unitE.ToRatedCapacitySurplusEnergy = 1.12M;
                                unitE.RatedCirculation = 8539;
                                unitE.MaxCirculation = 9589;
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
                    // The heating inputs are read inside the loop. A blank or non-numeric TextBox6
                    // or TextBox7 therefore throws only after the file is opened and the header
                    // written, which leaves a partial file behind.
                    decimal outdoorHeatWB = Conversions.ToDecimal(this.TextBox6.Text);
                    decimal indoorHeatDB = Conversions.ToDecimal(this.TextBox7.Text);
                    // Across the table only the cooling values vary: outdoor CoolDB follows the
                    // row while outdoor CoolWB stays at 24. The outdoor heating values come from
                    // the fixed 7 and from TextBox6.
                    outsideTemperature = calculation.OutsideTemperature;
                    outsideTemperature.CoolDB = outdoorDB;
                    outsideTemperature.CoolWB = 24M;
                    outsideTemperature.HeatDB = 7M;
                    outsideTemperature.HeatWB = outdoorHeatWB;
                    // Indoor CoolDB is fixed at 27 while CoolWB follows the column. For example,
                    // the third row and fifth column use outdoor 19 dry-bulb and indoor 18
                    // wet-bulb.
                    insideTemperature = calculation.InsideTemperature;
                    insideTemperature.CoolDB = 27M;
                    insideTemperature.CoolWB = indoorWB;
                    insideTemperature.HeatDB = indoorHeatDB;
                    insideTemperature.HeatWB = 14.5M;
                    // The ratio is turned into text and parsed back to decimal in the same
                    // culture, so the value set here equals the one read from TextBox9 at the
                    // start.
                    string ratioText = capacityRatio.ToString();
                    calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);
                    // This call must come after all unit additions and temperature settings for
                    // the cell, because CoolCapacityRatio is read right after it.
                    calculation.StartCalculation();
                    // Converts the ratio to a percent with one decimal: 0.9734 becomes 97.34 and
                    // is written as "97.3".
                    string capacityText = Strings.Format(decimal.Multiply(calculation.CoolCapacityRatio, 100M), "0.0");
                    string inputText = Strings.Format(decimal.Multiply(calculation.CoolInputRatio, 100M), "0.0");
                    string outdoorText = Conversions.ToString(outdoorDB);
                    // Equality with the first column's value decides where a row starts. That cell
                    // is prefixed with the outdoor label, e.g. "19 ,97.3", and every other cell
                    // with " ,", so a row reads "19 ,97.3 ,96.1 ..." under the header.
                    if (indoorWB == 14M)
                    {
                        writer.Write((outdoorText + " ," + capacityText));
                    }
                    else
                    {
                        writer.Write((" ," + capacityText));
                    }
                    // Called after every cell, before the next cell adds its full unit set again,
                    // so all 170 cells go through the same Clear, add and calculate sequence.
                    calculation.Clear();
                }
                // Ends the row after its ten values.
                writer.WriteLine();
            }
            // Adds one empty line after the last row. Close then flushes and releases the file
            // before the button is enabled again.
            writer.WriteLine();
            writer.Close();
            }
            finally
            {
                // Closing a StreamWriter a second time after the Close above has no effect. This
                // call covers the exception path, and the null check covers a failure that happens
                // before the writer is created.
                writer?.Close();
                this.Button5.Enabled = true;
            }
        }
    }
}
