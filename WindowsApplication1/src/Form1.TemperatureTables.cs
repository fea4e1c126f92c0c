/*
 * Generates two CSV performance tables, Tempcool.csv and Tempheat.csv, by running a PACCalculation
 * once for every table cell when the button is clicked. For each cell the handler rebuilds the
 * outdoor unit lineup from the seven combo-box counts, choosing one of two lineups with
 * RadioButton1. It then sets the outside and inside temperatures and the capacity ratio of the
 * current block, calls StartCalculation, and reads back a capacity ratio and an input ratio. The
 * ratios are written either as percentages or as absolute values, depending on RadioButton3 and
 * RadioButton4; the absolute values scale the ratios by rated figures looked up from the lineup's
 * total horsepower. Both tables hold 11 blocks, for capacity ratios 130 down to 30, each of 13
 * rows by 7 columns. The calculation is cleared after every cell, so each cell is built up again
 * from nothing.
 */
#pragma warning disable 436
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Talvato.CalculationObjects;

namespace WindowsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs both sweeps one after the other on the UI thread, so the form does not respond
        /// until every cell of both tables has been calculated and written: 11 blocks × 13 rows × 7
        /// columns, or 1001 calculations per file. One PACCalculation instance serves every cell;
        /// it is cleared after each cell and filled again from scratch. There is no catch, so any
        /// exception from a conversion, the calculation or the file system leaves the handler
        /// through the finally block, which closes whatever writers are open and re-enables the
        /// button.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            // The button stays disabled for the whole run and is turned back on only in the
            // finally block, on success and on failure alike.
            Button2.Enabled = false;
            // Both writers start as null so that the null-conditional Close calls in the finally
            // block act only on the writers that were actually opened before a failure.
            System.IO.StreamWriter coolWriter = null;
            System.IO.StreamWriter heatWriter = null;
            // Everything that opens files or calculates sits inside the try, so the finally block
            // runs after any exception from these steps.
            try
            {
            // j indexes the outside-temperature rows in both sweeps, k counts units while they are
            // added, and m indexes the heat columns.
            int j;
            int k;
            int m;
            // These four decimals carry the temperatures handed to the calculation. In each sweep
            // two of them are the row and column values and the other two come from text boxes:
            // TextBox6 and TextBox7 in the cool sweep, TextBox1 and TextBox4 in the heat sweep.
            decimal insideCoolWB;
            decimal outsideHeatWB;
            decimal insideHeatDB;
            decimal outsideCoolDB;
            // Upper bound of the cool column loop, reset together with insideCoolWB at the start
            // of each row.
            decimal lastInsideCoolWB;
            PACCalculation calculation = new PACCalculation();
            // Clear runs before the mode is set and before the first unit is added, so the first
            // cell starts from the same reset point as every later cell, each of which follows a
            // Clear.
            calculation.Clear();
            // The mode is assigned only here, after the first Clear and before any cell. The
            // per-cell Clear calls further down are not followed by a new assignment.
            calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
            // Conversions.ToDecimal throws InvalidCastException when the text is not a number.
            // Both of these reads happen before either file is opened, so such a failure leaves
            // both writers null and creates or truncates no file.
            decimal coolRatio = Conversions.ToDecimal(TextBox9.Text);
            decimal heatRatio = Conversions.ToDecimal(TextBox10.Text);
            // カンマ 改行コード書き込み
            coolWriter = new System.IO.StreamWriter("Tempcool.csv");

            // Both files are opened, and so truncated, before any calculation runs. The relative
            // names resolve against the process's current working directory, and a file already
            // there is overwritten. heatWriter stays open through the whole cool sweep and is written only
            // after coolWriter is closed.
            heatWriter = new System.IO.StreamWriter("Tempheat.csv");
            // The first header row lists the inside CoolWB values of the insideCoolWB sweep (16 to 22 in
            // steps of 1), each above a TC/PI column pair. The leading blank field sits above the
            // outdoor dry-bulb label column. If the insideCoolWB start, end or step changes, this row must
            // change with it, or the columns will no longer line up with their headings.
            coolWriter.WriteLine(" ,16,,17,,18,,19,,20,,21,,22");
            // Each TC/PI pair holds either sTemp/sInput or the percentages coolCapacityRatio/coolInputRatio, depending on
            // RadioButton3 and RadioButton4. The header text is the same in both cases.
            coolWriter.WriteLine(" ,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI");
            // Thirteen outside dry-bulb row values: steps of 5 from -10 to 40, then 43 and 46. The
            // row index j runs from 0 to 12, so the length of this array and the j bound at the
            // end of the row loop must change together.
            var outsideCoolDBs = new[] { -10m, -5m, 0m, 5m, 10m, 15m, 20m, 25m, 30m, 35m, 40m, 43m, 46m };// "COOL outdoor DB"
            // Block counter for both sweeps. It starts at 130 and drops by 10 after each block of
            // 13 rows, giving blocks 130, 120, ..., 30, eleven in all. The value itself is never
            // written to the CSV, so a reader tells blocks apart only by their order and by the
            // blank lines between them.
            int capacityRatio = 130;
            // The rated values are held as text made by Conversions.ToString and are turned back
            // into double only when they are multiplied by the ratio percentages.
            string ratedCoolCapacity;
            string ratedCoolInput;
            string ratedHeatCapacity;
            string ratedHeatInput;
            // Text of the current row's outside temperature, written in front of the first cell of
            // each row.
            string rowLabel;
            string sInput;
            // Each count and unit pair serves one unit type in one lineup: N2 to N2g go with
            // outdoorUnit to outdoorUnit7, and N3 to N3e with outdoorUnit8 to outdoorUnit13. Every
            // one is reassigned on every cell, so nothing in them carries over from one cell to
            // the next.
            int N2;
            PACOutdoorUnit outdoorUnit;
            int N2a;
            PACOutdoorUnit outdoorUnit1;
            int N2b;
            PACOutdoorUnit outdoorUnit2;
            int N2c;
            PACOutdoorUnit outdoorUnit3;
            int N2d;
            PACOutdoorUnit outdoorUnit4;
            int N2e;
            PACOutdoorUnit outdoorUnit5;
            int N2f;
            PACOutdoorUnit outdoorUnit6;
            int N2g;
            PACOutdoorUnit outdoorUnit7;
            int N3;
            PACOutdoorUnit outdoorUnit8;
            int N3a;
            PACOutdoorUnit outdoorUnit9;
            int N3b;
            PACOutdoorUnit outdoorUnit10;
            int N3c;
            PACOutdoorUnit outdoorUnit11;
            int N3d;
            PACOutdoorUnit outdoorUnit12;
            int N3e;
            PACOutdoorUnit outdoorUnit13;
            // These hold the references returned by the calculation's temperature properties; the
            // per-cell setters write through them.
            Temperature outsideTemperature;
            Temperature insideTemperature;
            // sTemp is used twice in each cell: first as the text of capacityRatio passed to the
            // calculation, then as the formatted absolute capacity written to the file.
            string sTemp;
            // The four ratio strings are the calculation's ratios times 100, formatted to one
            // decimal place, so a ratio of 0.9123 becomes "91.2".
            string coolCapacityRatio;
            string coolInputRatio;
            string heatCapacityRatio;
            string heatInputRatio;

            //--------------------------------
            //						Cool Modelcheck
            //--------------------------------

            do
            {
                // j restarts at 0 for each capacity-ratio block, so every block covers the same 13
                // outside dry-bulb rows.
                j = 0;
                // The row loop; each pass writes one CSV row of seven cells for outsideCoolDBs[j].
                do
                {
                    // Both column bounds are reset at the start of each row. insideCoolWB must
                    // start at 16, because the header lists 16 first and the row-label test
                    // compares against 16.
                    lastInsideCoolWB = 22m;
                    insideCoolWB = 16m;
                    // insideCoolWB is a decimal, so adding 1 is exact and the loop ends after exactly 7
                    // passes.
                    while (insideCoolWB <= lastInsideCoolWB)
                    {
                        // The outside dry-bulb value is fixed for the whole row; only insideCoolWB changes
                        // across its columns.
                        outsideCoolDB = outsideCoolDBs[j];

                        // RadioButton1 picks one of two unit lineups. When it is checked,
                        // ComboBox1 to ComboBox7 supply 8, 10, 12, 14, 16, 18 and 20 HP units.
                        // When it is unchecked, ComboBox1 and ComboBox4 to ComboBox7 supply 8, 10,
                        // 12, 14 and 16 HP units with their own pressure, fan and circulation
                        // data. The same test is made again further down to pick the rated-value
                        // table, so the lineup and the table always agree within a cell.
                        if (RadioButton1.Checked)
                        {
                            if (Conversions.ToDouble(ComboBox1.Text) > 0.0)
                            {
                                // The loop adds N2 separate unit objects of one type. With "3" in
                                // ComboBox1, three 8 HP units are added for this cell.
                                // Conversions.ToInteger rounds a fractional entry, so text such as
                                // "2.4" gives 2 units.
                                N2 = Conversions.ToInteger(ComboBox1.Text);
                                for (k = 1; k <= N2; k++)
                                {
                                    // A new object is made for every unit in every cell, because
                                    // Clear follows each cell and the units are added again. The 8
                                    // HP definition is the same in both lineups, field for field.
                                    // Its CoolRatedCapacity of 22.4 and HeatRatedCapacity of 25
                                    // reappear as literals in case 8 of the rated tables and in
                                    // the default sums. Nothing in the code links these copies, so
                                    // a change to one must be copied by hand to the others.
                                    outdoorUnit = new PACOutdoorUnit();
                                    outdoorUnit.HorsePower = 8;
                                    outdoorUnit.CoolRatedCapacity = 22.4m;
                                    outdoorUnit.CoolHighPressure = 2.815m;
                                    outdoorUnit.CoolLowPressure = 0.907m;
                                    outdoorUnit.CoolFanCount = 1;
                                    outdoorUnit.CoolFanRPM = 700;
                                    outdoorUnit.HeatRatedCapacity = 25;
                                    outdoorUnit.HeatHighPressure = 2.478m;
                                    outdoorUnit.HeatLowPressure = 0.686m;
                                    outdoorUnit.HeatFanCount = 1;
                                    outdoorUnit.HeatFanRPM = 540;
                                    // This 8 HP unit is the only type with HeatInvCompMaxCycle 80
                                    // and with both fixed-velocity exclusion capacities at 0. Each
                                    // of the 10 to 20 HP types that is given values in this method
                                    // has a maximum of 100 and a nonzero first exclusion capacity.
                                    outdoorUnit.HeatInvCompRatedCycle = 72;
                                    outdoorUnit.HeatInvCompMaxCycle = 80;
                                    outdoorUnit.HeatInvExclusionCapacity = 60;
                                    outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 0;
                                    outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit.ToRatedCapacitySurplusEnergy = 1.11m;
                                    outdoorUnit.RatedCirculation = 4320;
                                    outdoorUnit.MaxCirculation = 4800;
                                    calculation.AddOutdoorUnit(outdoorUnit);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox2.Text) > 0.0)
                            {
                                // Count of 10 HP units for the RadioButton1 lineup. With "2", two
                                // unit objects are added per cell, which is 2002 objects over the
                                // cool table alone.
                                N2a = Conversions.ToInteger(ComboBox2.Text);
                                for (k = 1; k <= N2a; k++)
                                {
                                    // The 10 HP type of the RadioButton1 lineup. Its
                                    // CoolRatedCapacity of 28 and HeatRatedCapacity of 31.5 match
                                    // case 10 of both rated tables and the ComboBox2 coefficients
                                    // of the default sums.
                                    outdoorUnit1 = new PACOutdoorUnit();
                                    outdoorUnit1.HorsePower = 10;
                                    outdoorUnit1.CoolRatedCapacity = 28;
                                    outdoorUnit1.CoolHighPressure = 2.925m;
                                    outdoorUnit1.CoolLowPressure = 0.825m;
                                    outdoorUnit1.CoolFanCount = 1;
                                    outdoorUnit1.CoolFanRPM = 730;
                                    outdoorUnit1.HeatRatedCapacity = 31.5m;
                                    outdoorUnit1.HeatHighPressure = 2.746m;
                                    outdoorUnit1.HeatLowPressure = 0.639m;
                                    outdoorUnit1.HeatFanCount = 1;
                                    outdoorUnit1.HeatFanRPM = 700;
                                    outdoorUnit1.HeatInvCompRatedCycle = 62;
                                    outdoorUnit1.HeatInvCompMaxCycle = 100;
                                    // The 10 HP and 12 HP types of this lineup use a
                                    // HeatInvExclusionCapacity of 41.6; every other type given
                                    // values here uses 60.
                                    outdoorUnit1.HeatInvExclusionCapacity = 41.6m;
                                    outdoorUnit1.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit1.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit1.ToRatedCapacitySurplusEnergy = 1.27m;
                                    outdoorUnit1.RatedCirculation = 5819;
                                    outdoorUnit1.MaxCirculation = 7400;
                                    calculation.AddOutdoorUnit(outdoorUnit1);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox3.Text) > 0.0)
                            {
                                // Count of 12 HP units. The same ComboBox3 text is read again for
                                // the switch key, so it is parsed several times in each cell.
                                N2b = Conversions.ToInteger(ComboBox3.Text);
                                for (k = 1; k <= N2b; k++)
                                {
                                    // The 12 HP type. Its rated capacities of 33.5 and 37.5 match
                                    // case 12 of both tables and the ComboBox3 coefficients of the
                                    // default sums.
                                    outdoorUnit2 = new PACOutdoorUnit();
                                    outdoorUnit2.HorsePower = 12;
                                    outdoorUnit2.CoolRatedCapacity = 33.5m;
                                    outdoorUnit2.CoolHighPressure = 2.823m;
                                    outdoorUnit2.CoolLowPressure = 0.864m;
                                    outdoorUnit2.CoolFanCount = 1;
                                    outdoorUnit2.CoolFanRPM = 900;
                                    outdoorUnit2.HeatRatedCapacity = 37.5m;
                                    outdoorUnit2.HeatHighPressure = 2.59m;
                                    outdoorUnit2.HeatLowPressure = 0.628m;
                                    outdoorUnit2.HeatFanCount = 1;
                                    outdoorUnit2.HeatFanRPM = 1000;
                                    outdoorUnit2.HeatInvCompRatedCycle = 70;
                                    outdoorUnit2.HeatInvCompMaxCycle = 100;
                                    outdoorUnit2.HeatInvExclusionCapacity = 41.6m;
                                    outdoorUnit2.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit2.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit2.ToRatedCapacitySurplusEnergy = 1.19m;
                                    outdoorUnit2.RatedCirculation = 6501;
                                    outdoorUnit2.MaxCirculation = 7749;
                                    calculation.AddOutdoorUnit(outdoorUnit2);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox4.Text) > 0.0)
                            {
                                // In this lineup ComboBox4 counts 14 HP units; in the other lineup
                                // the same box counts 10 HP units. What each combo box means
                                // therefore depends on RadioButton1.
                                N2c = Conversions.ToInteger(ComboBox4.Text);
                                for (k = 1; k <= N2c; k++)
                                {
                                    // The 14 HP type, with rated capacities of 40 and 45 as in
                                    // case 14. Like the 8 to 16 HP types of this lineup, it has
                                    // one fan for cooling and for heating.
                                    outdoorUnit3 = new PACOutdoorUnit();
                                    outdoorUnit3.HorsePower = 14;
                                    outdoorUnit3.CoolRatedCapacity = 40;
                                    outdoorUnit3.CoolHighPressure = 2.909m;
                                    outdoorUnit3.CoolLowPressure = 0.819m;
                                    outdoorUnit3.CoolFanCount = 1;
                                    outdoorUnit3.CoolFanRPM = 970;
                                    outdoorUnit3.HeatRatedCapacity = 45;
                                    outdoorUnit3.HeatHighPressure = 2.712m;
                                    outdoorUnit3.HeatLowPressure = 0.623m;
                                    outdoorUnit3.HeatFanCount = 1;
                                    outdoorUnit3.HeatFanRPM = 950;
                                    outdoorUnit3.HeatInvCompRatedCycle = 82.5m;
                                    outdoorUnit3.HeatInvCompMaxCycle = 100;
                                    outdoorUnit3.HeatInvExclusionCapacity = 60;
                                    outdoorUnit3.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit3.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit3.ToRatedCapacitySurplusEnergy = 1.13m;
                                    outdoorUnit3.RatedCirculation = 8190;
                                    outdoorUnit3.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit3);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox5.Text) > 0.0)
                            {
                                // ComboBox5 counts 16 HP units here; its weight in this lineup's
                                // switch key is 16.
                                N2d = Conversions.ToInteger(ComboBox5.Text);
                                for (k = 1; k <= N2d; k++)
                                {
                                    // The 16 HP type, with rated capacities of 45 and 50 as in
                                    // case 16. Its CoolHighPressure of 3.002 is the highest of any
                                    // type given values here.
                                    outdoorUnit4 = new PACOutdoorUnit();
                                    outdoorUnit4.HorsePower = 16;
                                    outdoorUnit4.CoolRatedCapacity = 45;
                                    outdoorUnit4.CoolHighPressure = 3.002m;
                                    outdoorUnit4.CoolLowPressure = 0.861m;
                                    outdoorUnit4.CoolFanCount = 1;
                                    outdoorUnit4.CoolFanRPM = 1000;
                                    outdoorUnit4.HeatRatedCapacity = 50;
                                    outdoorUnit4.HeatHighPressure = 2.787m;
                                    outdoorUnit4.HeatLowPressure = 0.6m;
                                    outdoorUnit4.HeatFanCount = 1;
                                    outdoorUnit4.HeatFanRPM = 1000;
                                    outdoorUnit4.HeatInvCompRatedCycle = 85.5m;
                                    outdoorUnit4.HeatInvCompMaxCycle = 100;
                                    outdoorUnit4.HeatInvExclusionCapacity = 60;
                                    outdoorUnit4.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit4.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit4.ToRatedCapacitySurplusEnergy = 1.1m;
                                    outdoorUnit4.RatedCirculation = 8719;
                                    outdoorUnit4.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit4);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox6.Text) > 0.0)
                            {
                                // ComboBox6 counts 18 HP units in this lineup and 14 HP units in
                                // the other.
                                N2e = Conversions.ToInteger(ComboBox6.Text);
                                for (k = 1; k <= N2e; k++)
                                {
                                    // The 18 HP type, the first in this lineup with two fans for
                                    // cooling and for heating and with both fixed-velocity
                                    // exclusion capacities set, each at 66.8. Its rated capacities
                                    // of 50 and 56 match case 18 and the ComboBox6 coefficients of
                                    // the default sums.
                                    outdoorUnit5 = new PACOutdoorUnit();
                                    outdoorUnit5.HorsePower = 18;
                                    outdoorUnit5.CoolRatedCapacity = 50;
                                    outdoorUnit5.CoolHighPressure = 2.84m;
                                    outdoorUnit5.CoolLowPressure = 0.801m;
                                    outdoorUnit5.CoolFanCount = 2;
                                    outdoorUnit5.CoolFanRPM = 700;
                                    outdoorUnit5.HeatRatedCapacity = 56;
                                    outdoorUnit5.HeatHighPressure = 2.817m;
                                    outdoorUnit5.HeatLowPressure = 0.626m;
                                    outdoorUnit5.HeatFanCount = 2;
                                    outdoorUnit5.HeatFanRPM = 670;
                                    outdoorUnit5.HeatInvCompRatedCycle = 58.5m;
                                    outdoorUnit5.HeatInvCompMaxCycle = 100;
                                    outdoorUnit5.HeatInvExclusionCapacity = 60;
                                    outdoorUnit5.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit5.HeatFixedVelocityExclusionCapacity2 = 66.8m;
                                    outdoorUnit5.ToRatedCapacitySurplusEnergy = 1.25m;
                                    outdoorUnit5.RatedCirculation = 9990;
                                    outdoorUnit5.MaxCirculation = 12480;
                                    calculation.AddOutdoorUnit(outdoorUnit5);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox7.Text) > 0.0)
                            {
                                // ComboBox7 counts 20 HP units here, the largest single type.
                                // Seven of them give a key of 140, far past the listed cases, so
                                // large lineups take the default sums.
                                N2f = Conversions.ToInteger(ComboBox7.Text);
                                for (k = 1; k <= N2f; k++)
                                {
                                    // The 20 HP type, with two fans and both fixed-velocity
                                    // exclusion capacities at 74. Its rated capacities of 56 and
                                    // 63 match case 20 of both tables.
                                    outdoorUnit6 = new PACOutdoorUnit();
                                    outdoorUnit6.HorsePower = 20;
                                    outdoorUnit6.CoolRatedCapacity = 56;
                                    outdoorUnit6.CoolHighPressure = 2.92m;
                                    outdoorUnit6.CoolLowPressure = 0.774m;
                                    outdoorUnit6.CoolFanCount = 2;
                                    outdoorUnit6.CoolFanRPM = 750;
                                    outdoorUnit6.HeatRatedCapacity = 63;
                                    outdoorUnit6.HeatHighPressure = 2.872m;
                                    outdoorUnit6.HeatLowPressure = 0.607m;
                                    outdoorUnit6.HeatFanCount = 2;
                                    outdoorUnit6.HeatFanRPM = 760;
                                    outdoorUnit6.HeatInvCompRatedCycle = 60;
                                    outdoorUnit6.HeatInvCompMaxCycle = 100;
                                    outdoorUnit6.HeatInvExclusionCapacity = 60;
                                    outdoorUnit6.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit6.HeatFixedVelocityExclusionCapacity2 = 74;
                                    outdoorUnit6.ToRatedCapacitySurplusEnergy = 1.22m;
                                    outdoorUnit6.RatedCirculation = 10778;
                                    outdoorUnit6.MaxCirculation = 13178;
                                    calculation.AddOutdoorUnit(outdoorUnit6);
                                }
                            }
                        }

                        else
                        {
                            // The lineup used when RadioButton1 is not checked. Its 8 HP unit
                            // repeats the RadioButton1 definition exactly, and case 8 likewise has
                            // the same values in both versions of each rated table.
                            if (Conversions.ToDouble(ComboBox1.Text) > 0.0)
                            {
                                N2g = Conversions.ToInteger(ComboBox1.Text);
                                for (k = 1; k <= N2g; k++)
                                {
                                    outdoorUnit7 = new PACOutdoorUnit();
                                    outdoorUnit7.HorsePower = 8;
                                    outdoorUnit7.CoolRatedCapacity = 22.4m;
                                    outdoorUnit7.CoolHighPressure = 2.815m;
                                    outdoorUnit7.CoolLowPressure = 0.907m;
                                    outdoorUnit7.CoolFanCount = 1;
                                    outdoorUnit7.CoolFanRPM = 700;
                                    outdoorUnit7.HeatRatedCapacity = 25;
                                    outdoorUnit7.HeatHighPressure = 2.478m;
                                    outdoorUnit7.HeatLowPressure = 0.686m;
                                    outdoorUnit7.HeatFanCount = 1;
                                    outdoorUnit7.HeatFanRPM = 540;
                                    outdoorUnit7.HeatInvCompRatedCycle = 72;
                                    outdoorUnit7.HeatInvCompMaxCycle = 80;
                                    outdoorUnit7.HeatInvExclusionCapacity = 60;
                                    outdoorUnit7.HeatFixedVelocityExclusionCapacity1 = 0;
                                    outdoorUnit7.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit7.ToRatedCapacitySurplusEnergy = 1.11m;
                                    outdoorUnit7.RatedCirculation = 4320;
                                    outdoorUnit7.MaxCirculation = 4800;
                                    calculation.AddOutdoorUnit(outdoorUnit7);
                                }
                            }

                            // In this lineup ComboBox4 adds 10 HP units. Compared with the
                            // RadioButton1 10 HP type, cool high pressure is 2.757 instead of
                            // 2.925 and heat low pressure 0.685 instead of 0.639. The heat fan
                            // runs at 730 rpm instead of 700, the rated cycle is 39.3 instead of
                            // 62, the exclusion capacity 60 instead of 41.6 and the surplus 1.65
                            // instead of 1.27. Circulation is 5598/9240 instead of 5819/7400. The
                            // rated capacities stay at 28 and 31.5.
                            if (Conversions.ToDouble(ComboBox4.Text) > 0.0)
                            {
                                N3 = Conversions.ToInteger(ComboBox4.Text);
                                for (k = 1; k <= N3; k++)
                                {
                                    outdoorUnit8 = new PACOutdoorUnit();
                                    outdoorUnit8.HorsePower = 10;
                                    outdoorUnit8.CoolRatedCapacity = 28;
                                    outdoorUnit8.CoolHighPressure = 2.757m;
                                    outdoorUnit8.CoolLowPressure = 0.825m;
                                    outdoorUnit8.CoolFanCount = 1;
                                    outdoorUnit8.CoolFanRPM = 730;
                                    outdoorUnit8.HeatRatedCapacity = 31.5m;
                                    outdoorUnit8.HeatHighPressure = 2.746m;
                                    outdoorUnit8.HeatLowPressure = 0.685m;
                                    outdoorUnit8.HeatFanCount = 1;
                                    outdoorUnit8.HeatFanRPM = 730;
                                    outdoorUnit8.HeatInvCompRatedCycle = 39.3m;
                                    outdoorUnit8.HeatInvCompMaxCycle = 100;
                                    outdoorUnit8.HeatInvExclusionCapacity = 60;
                                    outdoorUnit8.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit8.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit8.ToRatedCapacitySurplusEnergy = 1.65m;
                                    outdoorUnit8.RatedCirculation = 5598;
                                    outdoorUnit8.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit8);
                                }
                            }

                            // ComboBox5 adds 12 HP units here, whereas in the other lineup it adds
                            // 16 HP units. Compared with the RadioButton1 12 HP type, this one has
                            // cool high pressure 2.798, heat low pressure 0.663, heat fan 800 rpm,
                            // rated cycle 52.2, exclusion capacity 60, surplus 1.43 and
                            // circulation 6721/9589. The rated capacities of 33.5 and 37.5 are
                            // unchanged.
                            if (Conversions.ToDouble(ComboBox5.Text) > 0.0)
                            {
                                N3a = Conversions.ToInteger(ComboBox5.Text);
                                for (k = 1; k <= N3a; k++)
                                {
                                    outdoorUnit9 = new PACOutdoorUnit();
                                    outdoorUnit9.HorsePower = 12;
                                    outdoorUnit9.CoolRatedCapacity = 33.5m;
                                    outdoorUnit9.CoolHighPressure = 2.798m;
                                    outdoorUnit9.CoolLowPressure = 0.864m;
                                    outdoorUnit9.CoolFanCount = 1;
                                    outdoorUnit9.CoolFanRPM = 900;
                                    outdoorUnit9.HeatRatedCapacity = 37.5m;
                                    outdoorUnit9.HeatHighPressure = 2.59m;
                                    outdoorUnit9.HeatLowPressure = 0.663m;
                                    outdoorUnit9.HeatFanCount = 1;
                                    outdoorUnit9.HeatFanRPM = 800;
                                    outdoorUnit9.HeatInvCompRatedCycle = 52.2m;
                                    outdoorUnit9.HeatInvCompMaxCycle = 100;
                                    outdoorUnit9.HeatInvExclusionCapacity = 60;
                                    outdoorUnit9.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit9.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit9.ToRatedCapacitySurplusEnergy = 1.43m;
                                    outdoorUnit9.RatedCirculation = 6721;
                                    outdoorUnit9.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit9);
                                }
                            }

                            // ComboBox6 adds 14 HP units here. Unlike the one-fan 14 HP type of
                            // the other lineup, this one has two fans, running at 650 rpm for
                            // cooling and 550 rpm for heating. Its rated cycle is 75 and its rated
                            // circulation 7740, while its rated capacities of 40 and 45 are the
                            // same in both lineups.
                            if (Conversions.ToDouble(ComboBox6.Text) > 0.0)
                            {
                                N3b = Conversions.ToInteger(ComboBox6.Text);
                                for (k = 1; k <= N3b; k++)
                                {
                                    outdoorUnit10 = new PACOutdoorUnit();
                                    outdoorUnit10.HorsePower = 14;
                                    outdoorUnit10.CoolRatedCapacity = 40;
                                    outdoorUnit10.CoolHighPressure = 2.72m;
                                    outdoorUnit10.CoolLowPressure = 0.826m;
                                    outdoorUnit10.CoolFanCount = 2;
                                    outdoorUnit10.CoolFanRPM = 650;
                                    outdoorUnit10.HeatRatedCapacity = 45;
                                    outdoorUnit10.HeatHighPressure = 2.817m;
                                    outdoorUnit10.HeatLowPressure = 0.676m;
                                    outdoorUnit10.HeatFanCount = 2;
                                    outdoorUnit10.HeatFanRPM = 550;
                                    outdoorUnit10.HeatInvCompRatedCycle = 75;
                                    outdoorUnit10.HeatInvCompMaxCycle = 100;
                                    outdoorUnit10.HeatInvExclusionCapacity = 60;
                                    outdoorUnit10.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit10.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit10.ToRatedCapacitySurplusEnergy = 1.19m;
                                    outdoorUnit10.RatedCirculation = 7740;
                                    outdoorUnit10.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit10);
                                }
                            }

                            // ComboBox7 adds 16 HP units here. They have two fans like the 14 HP
                            // type above, at 720 rpm for cooling and 600 rpm for heating, against
                            // 1000 and 1000 for the one-fan 16 HP type of the other lineup. The
                            // rated capacities of 45 and 50 match case 16, and 16 is the weight
                            // ComboBox7 carries in this lineup's switch key.
                            if (Conversions.ToDouble(ComboBox7.Text) > 0.0)
                            {
                                N3c = Conversions.ToInteger(ComboBox7.Text);
                                for (k = 1; k <= N3c; k++)
                                {
                                    outdoorUnit11 = new PACOutdoorUnit();
                                    outdoorUnit11.HorsePower = 16;
                                    outdoorUnit11.CoolRatedCapacity = 45;
                                    outdoorUnit11.CoolHighPressure = 2.746m;
                                    outdoorUnit11.CoolLowPressure = 0.774m;
                                    outdoorUnit11.CoolFanCount = 2;
                                    outdoorUnit11.CoolFanRPM = 720;
                                    outdoorUnit11.HeatRatedCapacity = 50;
                                    outdoorUnit11.HeatHighPressure = 2.872m;
                                    outdoorUnit11.HeatLowPressure = 0.654m;
                                    outdoorUnit11.HeatFanCount = 2;
                                    outdoorUnit11.HeatFanRPM = 600;
                                    outdoorUnit11.HeatInvCompRatedCycle = 82.5m;
                                    outdoorUnit11.HeatInvCompMaxCycle = 100;
                                    outdoorUnit11.HeatInvExclusionCapacity = 60;
                                    outdoorUnit11.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit11.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit11.ToRatedCapacitySurplusEnergy = 1.12m;
                                    outdoorUnit11.RatedCirculation = 8539;
                                    outdoorUnit11.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit11);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox2.Text) > 0.0)
                            {
                                N3d = Conversions.ToInteger(ComboBox2.Text);
                                for (k = 1; k <= N3d; k++)
                                {
                                    outdoorUnit12 = new PACOutdoorUnit();
                                    calculation.AddOutdoorUnit(outdoorUnit12);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox3.Text) > 0.0)
                            {
                                N3e = Conversions.ToInteger(ComboBox3.Text);
                                for (k = 1; k <= N3e; k++)
                                {
                                    outdoorUnit13 = new PACOutdoorUnit();
                                    calculation.AddOutdoorUnit(outdoorUnit13);
                                }
                            }
                        }
                        // 冷房モード 冷房設定値入力 暖房設定値は冷房モードのため動作には影響しない

                        outsideHeatWB = Conversions.ToDecimal(TextBox6.Text);
                        // The text boxes are read again on every cell, so each must hold a decimal
                        // for the whole sweep. The heat sweep later reuses outsideHeatWB and insideHeatDB for its own
                        // row and column values.
                        insideHeatDB = Conversions.ToDecimal(TextBox7.Text);
                        // Temperature is a reference type, so these setters act on the object the
                        // property returned; nothing is assigned back.
                        outsideTemperature = calculation.OutsideTemperature;
                        // outdoor unit CoolModel
                        outsideTemperature.CoolDB = outsideCoolDB;
                        // The outside wet-bulb for cooling is fixed at 24 in every cell; only the
                        // outside dry-bulb changes, by row.
                        outsideTemperature.CoolWB = 24m;
                        // outdoor unit HeatModel
                        outsideTemperature.HeatDB = 7m;
                        // In the cool sweep this is the value read from TextBox6; the heat sweep
                        // sets the same property from its row value instead.
                        outsideTemperature.HeatWB = outsideHeatWB;

                        // The inside temperatures are set through their own reference, in the same
                        // way as the outside ones.
                        insideTemperature = calculation.InsideTemperature;
                        // The inside CoolDB is fixed at 27; the inside CoolWB is the column value
                        // insideCoolWB.
                        insideTemperature.CoolDB = 27m;
                        // The column value. With insideCoolWB at 19, the cell lands in the fourth
                        // TC/PI pair, under the 19 heading.
                        insideTemperature.CoolWB = insideCoolWB;
                        // From TextBox7 in this sweep; in the heat sweep the same property carries
                        // the column value taken from insideHeatDBs.
                        insideTemperature.HeatDB = insideHeatDB;
                        // Each of the four fields of both objects is set on every cell, so no result
                        // depends on what Clear leaves in them.
                        insideTemperature.HeatWB = 14.5m;
                        // capacityRatio goes through text and back: 130 becomes "130" and then
                        // 130m, the value given to the calculation for every cell of the current
                        // block.
                        sTemp = Conversions.ToString(capacityRatio);
                        // Only the cool ratio property is set in this sweep; the heat sweep sets
                        // HeatCapacityRatioIndoorAndOutdoorUnits instead.
                        calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(sTemp);
                        // Runs after all units, temperatures and the ratio are in place. The
                        // ratios on the next lines are read only after this call.
                        calculation.StartCalculation();

                        // CoolCapacityRatio is scaled to a percentage and formatted with one
                        // decimal, for example 0.9123 → 91.23 → "91.2". The absolute value is
                        // later computed from this formatted text rather than from the exact
                        // decimal, so it carries the rounding made here.
                        coolCapacityRatio = Strings.Format(decimal.Multiply(calculation.CoolCapacityRatio, 100m), "0.0");
                        // Same scaling for the input ratio; sInput later multiplies the rated
                        // input by this rounded percentage.
                        coolInputRatio = Strings.Format(decimal.Multiply(calculation.CoolInputRatio, 100m), "0.0");
                        // Uses the same RadioButton1 test as the lineup above, so the rated table
                        // belongs to the units that were actually added.
                        if (RadioButton1.Checked)
                        {
                            // The key is the total horsepower of the lineup: each count is
                            // multiplied by its unit's HP and the sum is rounded to an int. With
                            // "1" in ComboBox1, "1" in ComboBox5 and "0" in the rest, the key is 8
                            // + 16 = 24 and case 24 applies. All seven boxes are parsed here, so
                            // each must hold numeric text. Different mixes with the same total,
                            // such as 8 + 16 and 12 + 12, land on the same case.
                            switch ((int)Math.Round(Conversions.ToDouble(ComboBox1.Text) * 8.0 + Conversions.ToDouble(ComboBox2.Text) * 10.0 + Conversions.ToDouble(ComboBox3.Text) * 12.0 + Conversions.ToDouble(ComboBox4.Text) * 14.0 + Conversions.ToDouble(ComboBox5.Text) * 16.0 + Conversions.ToDouble(ComboBox6.Text) * 18.0 + Conversions.ToDouble(ComboBox7.Text) * 20.0))
                            {
                                // Each case gives the rated capacity ratedCoolCapacity and rated power input ratedCoolInput
                                // for one total, from 8 to 60 in steps of 2. Cases 8 to 20 match
                                // the single units added above.
                                case 8:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(22.4);
                                        ratedCoolInput = Conversions.ToString(5.54);
                                        break;
                                    }
                                case 10:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(28.0);
                                        ratedCoolInput = Conversions.ToString(7.78);
                                        break;
                                    }
                                case 12:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(33.5);
                                        ratedCoolInput = Conversions.ToString(9.29);
                                        break;
                                    }
                                case 14:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(40.0);
                                        ratedCoolInput = Conversions.ToString(11.1);
                                        break;
                                    }
                                case 16:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(45.0);
                                        ratedCoolInput = Conversions.ToString(13.4);
                                        break;
                                    }
                                case 18:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(50.0);
                                        ratedCoolInput = Conversions.ToString(14.3);
                                        break;
                                    }
                                case 20:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(56.0);
                                        ratedCoolInput = Conversions.ToString(16.8);
                                        break;
                                    }
                                // From 22 upward a total needs two or more units, and each rated
                                // value is listed directly for that total rather than added up
                                // from the single-unit cases. Case 22 gives 61.5, which equals 28
                                // + 33.5 but not 22.4 + 40 = 62.4.
                                case 22:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(61.5);
                                        ratedCoolInput = Conversions.ToString(16.4);
                                        break;
                                    }
                                case 24:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(68.0);
                                        ratedCoolInput = Conversions.ToString(18.9);
                                        break;
                                    }
                                case 26:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(73.0);
                                        ratedCoolInput = Conversions.ToString(20.3);
                                        break;
                                    }
                                case 28:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(78.5);
                                        ratedCoolInput = Conversions.ToString(22.6);
                                        break;
                                    }
                                case 30:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(85.0);
                                        ratedCoolInput = Conversions.ToString(24.5);
                                        break;
                                    }
                                case 32:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(90.0);
                                        ratedCoolInput = Conversions.ToString(26.9);
                                        break;
                                    }
                                case 34:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(96.0);
                                        ratedCoolInput = Conversions.ToString(28.0);
                                        break;
                                    }
                                case 36:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(101.0);
                                        ratedCoolInput = Conversions.ToString(30.2);
                                        break;
                                    }
                                case 38:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(107.0);
                                        ratedCoolInput = Conversions.ToString(31.1);
                                        break;
                                    }
                                case 40:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(113.0);
                                        ratedCoolInput = Conversions.ToString(33.6);
                                        break;
                                    }
                                case 42:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(118.0);
                                        ratedCoolInput = Conversions.ToString(33.6);
                                        break;
                                    }
                                case 44:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(124.0);
                                        ratedCoolInput = Conversions.ToString(36.2);
                                        break;
                                    }
                                case 46:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(130.0);
                                        ratedCoolInput = Conversions.ToString(37.9);
                                        break;
                                    }
                                case 48:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(135.0);
                                        ratedCoolInput = Conversions.ToString(40.3);
                                        break;
                                    }
                                case 50:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(140.0);
                                        ratedCoolInput = Conversions.ToString(41.1);
                                        break;
                                    }
                                case 52:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(145.0);
                                        ratedCoolInput = Conversions.ToString(43.3);
                                        break;
                                    }
                                case 54:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(151.0);
                                        ratedCoolInput = Conversions.ToString(44.5);
                                        break;
                                    }
                                case 56:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(156.0);
                                        ratedCoolInput = Conversions.ToString(45.4);
                                        break;
                                    }
                                case 58:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(162.0);
                                        ratedCoolInput = Conversions.ToString(47.9);
                                        break;
                                    }
                                // 60 is the highest total listed for this lineup, reached for
                                // example by three 20 HP units. Anything higher goes to the
                                // default sums.
                                case 60:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(168.0);
                                        ratedCoolInput = Conversions.ToString(50.4);
                                        break;
                                    }

                                // Totals that are not listed land here: 0 when no units are chosen
                                // (ratedCoolCapacity and ratedCoolInput become 0, so the cells print 0.0 and 0.00), or
                                // anything over 60. For four 16 HP units the key is 64, giving ratedCoolCapacity
                                // = 45 × 4 = 180 and ratedCoolInput = 13.4 × 4 = 53.6.
                                default:
                                    {
                                        // The default multiplies each count by that type's
                                        // single-unit rated capacity and adds the products. With
                                        // "2" in ComboBox2 and "3" in ComboBox7 (key 20 + 60 =
                                        // 80), ratedCoolCapacity is 28 × 2 + 56 × 3 = 224.
                                        ratedCoolCapacity = Conversions.ToString(22.4*Conversions.ToDouble(ComboBox1.Text) + 28.0 * Conversions.ToDouble(ComboBox2.Text) + 33.5 * Conversions.ToDouble(ComboBox3.Text) + 40.0 * Conversions.ToDouble(ComboBox4.Text) + 45.0 * Conversions.ToDouble(ComboBox5.Text) + 50.0 * Conversions.ToDouble(ComboBox6.Text) + 56.0 * Conversions.ToDouble(ComboBox7.Text));
                                        // Rated inputs add up in the same way: for that lineup,
                                        // 7.78 × 2 + 16.8 × 3 = 15.56 + 50.4 = 65.96.
                                        ratedCoolInput = Conversions.ToString(5.54*Conversions.ToDouble(ComboBox1.Text) + 7.78 * Conversions.ToDouble(ComboBox2.Text) + 9.29 * Conversions.ToDouble(ComboBox3.Text) + 11.1 * Conversions.ToDouble(ComboBox4.Text) + 13.4 * Conversions.ToDouble(ComboBox5.Text) + 14.3 * Conversions.ToDouble(ComboBox6.Text) + 16.8 * Conversions.ToDouble(ComboBox7.Text));
                                        break;
                                    }
                            }
                        }

                        else
                        {
                            // Key for the other lineup. ComboBox1 counts as 8 HP, ComboBox4 as 10,
                            // ComboBox5 as 12, ComboBox6 as 14 and ComboBox7 as 16, matching the
                            // HorsePower of the units this lineup adds from those boxes. With "2"
                            // in ComboBox4 and "1" in ComboBox7, the key is 20 + 16 = 36 and case
                            // 36 applies.
                            switch ((int)Math.Round(Conversions.ToDouble(ComboBox1.Text) * 8.0 + Conversions.ToDouble(ComboBox4.Text) * 10.0 + Conversions.ToDouble(ComboBox5.Text) * 12.0 + Conversions.ToDouble(ComboBox6.Text) * 14.0 + Conversions.ToDouble(ComboBox7.Text) * 16.0))
                            {
                                // The listed totals run from 8 to 48 in steps of 2. The capacities
                                // equal those of the RadioButton1 table for the same total, while
                                // every input from case 10 up is lower; case 10, for example, has
                                // 6.9 against 7.78.
                                case 8:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(22.4);
                                        ratedCoolInput = Conversions.ToString(5.54);
                                        break;
                                    }
                                case 10:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(28.0);
                                        ratedCoolInput = Conversions.ToString(6.9);
                                        break;
                                    }
                                case 12:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(33.5);
                                        ratedCoolInput = Conversions.ToString(8.23);
                                        break;
                                    }
                                case 14:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(40.0);
                                        ratedCoolInput = Conversions.ToString(9.98);
                                        break;
                                    }
                                case 16:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(45.0);
                                        ratedCoolInput = Conversions.ToString(11.6);
                                        break;
                                    }
                                case 18:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(50.0);
                                        ratedCoolInput = Conversions.ToString(12.3);
                                        break;
                                    }
                                case 20:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(56.0);
                                        ratedCoolInput = Conversions.ToString(13.8);
                                        break;
                                    }
                                case 22:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(61.5);
                                        ratedCoolInput = Conversions.ToString(15.5);
                                        break;
                                    }
                                case 24:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(68.0);
                                        ratedCoolInput = Conversions.ToString(16.7);
                                        break;
                                    }
                                case 26:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(73.0);
                                        ratedCoolInput = Conversions.ToString(18.2);
                                        break;
                                    }
                                case 28:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(78.5);
                                        ratedCoolInput = Conversions.ToString(19.8);
                                        break;
                                    }
                                case 30:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(85.0);
                                        ratedCoolInput = Conversions.ToString(21.6);
                                        break;
                                    }
                                case 32:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(90.0);
                                        ratedCoolInput = Conversions.ToString(23.2);
                                        break;
                                    }
                                case 34:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(96.0);
                                        ratedCoolInput = Conversions.ToString(23.5);
                                        break;
                                    }
                                case 36:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(101.0);
                                        ratedCoolInput = Conversions.ToString(24.8);
                                        break;
                                    }
                                case 38:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(107.0);
                                        ratedCoolInput = Conversions.ToString(26.2);
                                        break;
                                    }
                                case 40:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(113.0);
                                        ratedCoolInput = Conversions.ToString(28.0);
                                        break;
                                    }
                                case 42:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(118.0);
                                        ratedCoolInput = Conversions.ToString(29.8);
                                        break;
                                    }
                                case 44:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(124.0);
                                        ratedCoolInput = Conversions.ToString(31.2);
                                        break;
                                    }
                                case 46:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(130.0);
                                        ratedCoolInput = Conversions.ToString(33.2);
                                        break;
                                    }
                                case 48:
                                    {
                                        // 48 is the highest total listed for this lineup, reached
                                        // for example by three 16 HP units. Totals of 50 and above
                                        // go to the default.
                                        ratedCoolCapacity = Conversions.ToString(135.0);
                                        ratedCoolInput = Conversions.ToString(34.8);
                                        break;
                                    }

                                // With "4" in ComboBox7 the key is 64, so ratedCoolCapacity = 45 ×
                                // 4 = 180 and ratedCoolInput = 11.6 × 4 = 46.4. A total of 0 gives
                                // 0 for both, so those cells print 0.0 and 0.00.
                                default:
                                    {
                                        ratedCoolCapacity = Conversions.ToString(22.4*Conversions.ToDouble(ComboBox1.Text) + 28.0 * Conversions.ToDouble(ComboBox4.Text) + 33.5 * Conversions.ToDouble(ComboBox5.Text) + 40.0 * Conversions.ToDouble(ComboBox6.Text) + 45.0 * Conversions.ToDouble(ComboBox7.Text));
                                        ratedCoolInput = Conversions.ToString(5.54*Conversions.ToDouble(ComboBox1.Text) + 6.9 * Conversions.ToDouble(ComboBox4.Text) + 8.23 * Conversions.ToDouble(ComboBox5.Text) + 9.98 * Conversions.ToDouble(ComboBox6.Text) + 11.6 * Conversions.ToDouble(ComboBox7.Text));
                                        break;
                                    }
                            }
                        }

                        // The absolute value is the rated value times the percentage. With ratedCoolCapacity 45.0
                        // and coolCapacityRatio "90.0", the result is 45.0 × 90.0 / 100 = 40.5, giving "40.5".
                        // sTemp is reused here; it no longer holds the ratio text.
                        sTemp = Strings.Format(Conversions.ToDouble(ratedCoolCapacity) * Conversions.ToDouble(coolCapacityRatio) / 100.0, "0.0");
                        // 冷房出力
                        sInput = Strings.Format(Conversions.ToDouble(ratedCoolInput) * Conversions.ToDouble(coolInputRatio) / 100.0, "0.00");
                        // A decimal row value becomes text exactly as stored, so -10m gives "-10"
                        // and 43m gives "43".
                        rowLabel = Conversions.ToString(outsideCoolDB);
                        // The label goes only into the first column, so this test is tied to the
                        // insideCoolWB start value of 16. If the start changes, this must change too, or
                        // rows lose their label.
                        if (decimal.Compare(insideCoolWB, 16) == 0)
                        {
                            // RadioButton3 writes the absolute capacity and input, and
                            // RadioButton4 writes the percentages. If neither is checked, the cell
                            // writes nothing, yet each row still ends with WriteLine, so the file
                            // holds empty rows under its headers. Fields are separated by " ,", so
                            // a first cell comes out as, for example, "-10 ,40.5 ,10.20".
                            if (RadioButton3.Checked)
                                coolWriter.Write(rowLabel + " ," + sTemp + " ," + sInput);
                            else if (RadioButton4.Checked)
                                coolWriter.Write(rowLabel + " ," + coolCapacityRatio + " ," + coolInputRatio);
                        }
                        else if (RadioButton3.Checked)
                            coolWriter.Write(" ," + sTemp + " ," + sInput);
                        else if (RadioButton4.Checked) coolWriter.Write(" ," + coolCapacityRatio + " ," + coolInputRatio);

                        // Called after every cell, including the last cell of each row and block.
                        // Every cell therefore starts right after a Clear, just like the very
                        // first cell.
                        calculation.Clear();
                        // The column step. With the bound at 22, the values are 16, 17, ..., 22,
                        // one per header column.
                        insideCoolWB = insideCoolWB + 1;
                    }

                    // Ends the row after its seven cells; the next row starts with its label at
                    // insideCoolWB 16.
                    coolWriter.WriteLine();
                    // Moves to the next outside dry-bulb. After j = 12 (46) the row loop ends,
                    // with 13 rows written.
                    j = j + 1;
                }
                while (j <= 12);
                // Two empty lines separate each block of 13 rows from the next. The first block
                // after the headers is 130, and each later one is 10 lower.
                coolWriter.WriteLine();
                coolWriter.WriteLine();
                // The last block written is for 30; after it, capacityRatio becomes 20 and the loop stops.
                capacityRatio = capacityRatio - 10;
            }
            while (capacityRatio >= 30);
            // One more empty line after the last block, so the file ends with three empty lines.
            coolWriter.WriteLine();
            // Closing writes out any text still buffered in coolWriter and releases Tempcool.csv
            // before the heat sweep begins.
            coolWriter.Close();

            //for heat
            heatWriter.WriteLine(" ,15,,17,,19,,20,,21,,23,,25");
            // The heat header lists the inside HeatDB values of insideHeatDBs (15 to 25, unevenly
            // spaced). It must be changed together with that array.
            heatWriter.WriteLine(" ,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI,TC,PI");
            // These are the outside HeatWB values, one per row. The rows use indices 0 to 12, as
            // set by the j bound.
            var outsideHeatWBs = new[] { -25m, -20m, -15m, -10m, -5m, -2.5m, 0m, 2m, 5m, 6m, 7.5m, 10m, 15m, 18m };
            // Seven inside dry-bulb column values, matching the heat header. m runs from 0 to 6,
            // so the length of this array and the m bound must change together.
            var insideHeatDBs = new[] { 15m, 17m, 19m, 20m, 21m, 23m, 25m };
            // This reset is needed because the cool sweep left capacityRatio at 20. Without it,
            // the do-while body would still run once, writing a single heat block at ratio 20, and
            // then stop, since 10 is below 30.
            capacityRatio = 130;
            do
            {
                // Each heat block restarts at the first outside wet-bulb row, -25.
                j = 0;
                // The row loop of the heat table, one pass per outside wet-bulb value.
                do
                {
                    // m indexes insideHeatDBs. The heat sweep steps through an array instead of
                    // adding 1, because its column values are spaced unevenly: by 2, then by 1,
                    // then by 2 again.
                    m = 0;
                    do
                    {
                        // outsideHeatWB now holds the row's outside HeatWB and insideHeatDB the column's inside HeatDB;
                        // in the cool sweep they came from text boxes.
                        outsideHeatWB = outsideHeatWBs[j];
                        // With m = 3 the column value is 20, which goes in the fourth TC/PI pair,
                        // under the 20 heading.
                        insideHeatDB = insideHeatDBs[m];
                        // Same lineup choice as in the cool sweep. The unit definitions below
                        // repeat the cool sweep's field for field, and nothing is shared between
                        // the copies, so a change to any unit must be made in both sweeps for the
                        // two files to describe the same units.
                        if (RadioButton1.Checked)
                        {
                            if (Conversions.ToDouble(ComboBox1.Text) > 0.0)
                            {
                                N2 = Conversions.ToInteger(ComboBox1.Text);
                                for (k = 1; k <= N2; k++)
                                {
                                    // One new 8 HP unit per count, rebuilt for each of the 1001
                                    // heat cells.
                                    outdoorUnit = new PACOutdoorUnit();
                                    outdoorUnit.HorsePower = 8;
                                    outdoorUnit.CoolRatedCapacity = 22.4m;
                                    outdoorUnit.CoolHighPressure = 2.815m;
                                    outdoorUnit.CoolLowPressure = 0.907m;
                                    outdoorUnit.CoolFanCount = 1;
                                    outdoorUnit.CoolFanRPM = 700;
                                    outdoorUnit.HeatRatedCapacity = 25;
                                    outdoorUnit.HeatHighPressure = 2.478m;
                                    outdoorUnit.HeatLowPressure = 0.686m;
                                    outdoorUnit.HeatFanCount = 1;
                                    outdoorUnit.HeatFanRPM = 540;
                                    outdoorUnit.HeatInvCompRatedCycle = 72;
                                    outdoorUnit.HeatInvCompMaxCycle = 80;
                                    outdoorUnit.HeatInvExclusionCapacity = 60;
                                    outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 0;
                                    outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit.ToRatedCapacitySurplusEnergy = 1.11m;
                                    outdoorUnit.RatedCirculation = 4320;
                                    outdoorUnit.MaxCirculation = 4800;
                                    calculation.AddOutdoorUnit(outdoorUnit);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox2.Text) > 0.0)
                            {
                                N2a = Conversions.ToInteger(ComboBox2.Text);
                                for (k = 1; k <= N2a; k++)
                                {
                                    // 10 HP type. Its HeatRatedCapacity of 31.5 matches case 10 of
                                    // the heat table and the ComboBox2 coefficient of its default
                                    // sum.
                                    outdoorUnit1 = new PACOutdoorUnit();
                                    outdoorUnit1.HorsePower = 10;
                                    outdoorUnit1.CoolRatedCapacity = 28;
                                    outdoorUnit1.CoolHighPressure = 2.925m;
                                    outdoorUnit1.CoolLowPressure = 0.825m;
                                    outdoorUnit1.CoolFanCount = 1;
                                    outdoorUnit1.CoolFanRPM = 730;
                                    outdoorUnit1.HeatRatedCapacity = 31.5m;
                                    outdoorUnit1.HeatHighPressure = 2.746m;
                                    outdoorUnit1.HeatLowPressure = 0.639m;
                                    outdoorUnit1.HeatFanCount = 1;
                                    outdoorUnit1.HeatFanRPM = 700;
                                    outdoorUnit1.HeatInvCompRatedCycle = 62;
                                    outdoorUnit1.HeatInvCompMaxCycle = 100;
                                    outdoorUnit1.HeatInvExclusionCapacity = 41.6m;
                                    outdoorUnit1.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit1.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit1.ToRatedCapacitySurplusEnergy = 1.27m;
                                    outdoorUnit1.RatedCirculation = 5819;
                                    outdoorUnit1.MaxCirculation = 7400;
                                    calculation.AddOutdoorUnit(outdoorUnit1);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox3.Text) > 0.0)
                            {
                                N2b = Conversions.ToInteger(ComboBox3.Text);
                                for (k = 1; k <= N2b; k++)
                                {
                                    // 12 HP type. Its HeatRatedCapacity of 37.5 matches case 12
                                    // and the ComboBox3 coefficient of the default sum.
                                    outdoorUnit2 = new PACOutdoorUnit();
                                    outdoorUnit2.HorsePower = 12;
                                    outdoorUnit2.CoolRatedCapacity = 33.5m;
                                    outdoorUnit2.CoolHighPressure = 2.823m;
                                    outdoorUnit2.CoolLowPressure = 0.864m;
                                    outdoorUnit2.CoolFanCount = 1;
                                    outdoorUnit2.CoolFanRPM = 900;
                                    outdoorUnit2.HeatRatedCapacity = 37.5m;
                                    outdoorUnit2.HeatHighPressure = 2.59m;
                                    outdoorUnit2.HeatLowPressure = 0.628m;
                                    outdoorUnit2.HeatFanCount = 1;
                                    outdoorUnit2.HeatFanRPM = 1000;
                                    outdoorUnit2.HeatInvCompRatedCycle = 70;
                                    outdoorUnit2.HeatInvCompMaxCycle = 100;
                                    outdoorUnit2.HeatInvExclusionCapacity = 41.6m;
                                    outdoorUnit2.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit2.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit2.ToRatedCapacitySurplusEnergy = 1.19m;
                                    outdoorUnit2.RatedCirculation = 6501;
                                    outdoorUnit2.MaxCirculation = 7749;
                                    calculation.AddOutdoorUnit(outdoorUnit2);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox4.Text) > 0.0)
                            {
                                N2c = Conversions.ToInteger(ComboBox4.Text);
                                for (k = 1; k <= N2c; k++)
                                {
                                    // 14 HP type from ComboBox4, with a HeatRatedCapacity of 45 as
                                    // in case 14.
                                    outdoorUnit3 = new PACOutdoorUnit();
                                    outdoorUnit3.HorsePower = 14;
                                    outdoorUnit3.CoolRatedCapacity = 40;
                                    outdoorUnit3.CoolHighPressure = 2.909m;
                                    outdoorUnit3.CoolLowPressure = 0.819m;
                                    outdoorUnit3.CoolFanCount = 1;
                                    outdoorUnit3.CoolFanRPM = 970;
                                    outdoorUnit3.HeatRatedCapacity = 45;
                                    outdoorUnit3.HeatHighPressure = 2.712m;
                                    outdoorUnit3.HeatLowPressure = 0.623m;
                                    outdoorUnit3.HeatFanCount = 1;
                                    outdoorUnit3.HeatFanRPM = 950;
                                    outdoorUnit3.HeatInvCompRatedCycle = 82.5m;
                                    outdoorUnit3.HeatInvCompMaxCycle = 100;
                                    outdoorUnit3.HeatInvExclusionCapacity = 60;
                                    outdoorUnit3.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit3.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit3.ToRatedCapacitySurplusEnergy = 1.13m;
                                    outdoorUnit3.RatedCirculation = 8190;
                                    outdoorUnit3.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit3);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox5.Text) > 0.0)
                            {
                                N2d = Conversions.ToInteger(ComboBox5.Text);
                                for (k = 1; k <= N2d; k++)
                                {
                                    // 16 HP type from ComboBox5. Its HeatRatedCapacity of 50 is
                                    // the 50.0 used in the four-unit example of the heat default.
                                    outdoorUnit4 = new PACOutdoorUnit();
                                    outdoorUnit4.HorsePower = 16;
                                    outdoorUnit4.CoolRatedCapacity = 45;
                                    outdoorUnit4.CoolHighPressure = 3.002m;
                                    outdoorUnit4.CoolLowPressure = 0.861m;
                                    outdoorUnit4.CoolFanCount = 1;
                                    outdoorUnit4.CoolFanRPM = 1000;
                                    outdoorUnit4.HeatRatedCapacity = 50;
                                    outdoorUnit4.HeatHighPressure = 2.787m;
                                    outdoorUnit4.HeatLowPressure = 0.6m;
                                    outdoorUnit4.HeatFanCount = 1;
                                    outdoorUnit4.HeatFanRPM = 1000;
                                    outdoorUnit4.HeatInvCompRatedCycle = 85.5m;
                                    outdoorUnit4.HeatInvCompMaxCycle = 100;
                                    outdoorUnit4.HeatInvExclusionCapacity = 60;
                                    outdoorUnit4.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit4.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit4.ToRatedCapacitySurplusEnergy = 1.1m;
                                    outdoorUnit4.RatedCirculation = 8719;
                                    outdoorUnit4.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit4);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox6.Text) > 0.0)
                            {
                                N2e = Conversions.ToInteger(ComboBox6.Text);
                                for (k = 1; k <= N2e; k++)
                                {
                                    // 18 HP type from ComboBox6, with two fans at 670 rpm for
                                    // heating and a HeatRatedCapacity of 56, as in case 18.
                                    outdoorUnit5 = new PACOutdoorUnit();
                                    outdoorUnit5.HorsePower = 18;
                                    outdoorUnit5.CoolRatedCapacity = 50;
                                    outdoorUnit5.CoolHighPressure = 2.84m;
                                    outdoorUnit5.CoolLowPressure = 0.801m;
                                    outdoorUnit5.CoolFanCount = 2;
                                    outdoorUnit5.CoolFanRPM = 700;
                                    outdoorUnit5.HeatRatedCapacity = 56;
                                    outdoorUnit5.HeatHighPressure = 2.817m;
                                    outdoorUnit5.HeatLowPressure = 0.626m;
                                    outdoorUnit5.HeatFanCount = 2;
                                    outdoorUnit5.HeatFanRPM = 670;
                                    outdoorUnit5.HeatInvCompRatedCycle = 58.5m;
                                    outdoorUnit5.HeatInvCompMaxCycle = 100;
                                    outdoorUnit5.HeatInvExclusionCapacity = 60;
                                    outdoorUnit5.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit5.HeatFixedVelocityExclusionCapacity2 = 66.8m;
                                    outdoorUnit5.ToRatedCapacitySurplusEnergy = 1.25m;
                                    outdoorUnit5.RatedCirculation = 9990;
                                    outdoorUnit5.MaxCirculation = 12480;
                                    calculation.AddOutdoorUnit(outdoorUnit5);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox7.Text) > 0.0)
                            {
                                N2f = Conversions.ToInteger(ComboBox7.Text);
                                for (k = 1; k <= N2f; k++)
                                {
                                    // 20 HP type from ComboBox7. Its HeatRatedCapacity of 63
                                    // matches case 20 and the 63.0 coefficient of the default sum.
                                    outdoorUnit6 = new PACOutdoorUnit();
                                    outdoorUnit6.HorsePower = 20;
                                    outdoorUnit6.CoolRatedCapacity = 56;
                                    outdoorUnit6.CoolHighPressure = 2.92m;
                                    outdoorUnit6.CoolLowPressure = 0.774m;
                                    outdoorUnit6.CoolFanCount = 2;
                                    outdoorUnit6.CoolFanRPM = 750;
                                    outdoorUnit6.HeatRatedCapacity = 63;
                                    outdoorUnit6.HeatHighPressure = 2.872m;
                                    outdoorUnit6.HeatLowPressure = 0.607m;
                                    outdoorUnit6.HeatFanCount = 2;
                                    outdoorUnit6.HeatFanRPM = 760;
                                    outdoorUnit6.HeatInvCompRatedCycle = 60;
                                    outdoorUnit6.HeatInvCompMaxCycle = 100;
                                    outdoorUnit6.HeatInvExclusionCapacity = 60;
                                    outdoorUnit6.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit6.HeatFixedVelocityExclusionCapacity2 = 74;
                                    outdoorUnit6.ToRatedCapacitySurplusEnergy = 1.22m;
                                    outdoorUnit6.RatedCirculation = 10778;
                                    outdoorUnit6.MaxCirculation = 13178;
                                    calculation.AddOutdoorUnit(outdoorUnit6);
                                }
                            }
                        }

                        else
                        {
                            // The lineup used when RadioButton1 is unchecked, the same as its copy
                            // in the cool sweep.
                            if (Conversions.ToDouble(ComboBox1.Text) > 0.0)
                            {
                                N2g = Conversions.ToInteger(ComboBox1.Text);
                                for (k = 1; k <= N2g; k++)
                                {
                                    outdoorUnit7 = new PACOutdoorUnit();
                                    outdoorUnit7.HorsePower = 8;
                                    outdoorUnit7.CoolRatedCapacity = 22.4m;
                                    outdoorUnit7.CoolHighPressure = 2.815m;
                                    outdoorUnit7.CoolLowPressure = 0.907m;
                                    outdoorUnit7.CoolFanCount = 1;
                                    outdoorUnit7.CoolFanRPM = 700;
                                    outdoorUnit7.HeatRatedCapacity = 25;
                                    outdoorUnit7.HeatHighPressure = 2.478m;
                                    outdoorUnit7.HeatLowPressure = 0.686m;
                                    outdoorUnit7.HeatFanCount = 1;
                                    outdoorUnit7.HeatFanRPM = 540;
                                    outdoorUnit7.HeatInvCompRatedCycle = 72;
                                    outdoorUnit7.HeatInvCompMaxCycle = 80;
                                    outdoorUnit7.HeatInvExclusionCapacity = 60;
                                    outdoorUnit7.HeatFixedVelocityExclusionCapacity1 = 0;
                                    outdoorUnit7.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit7.ToRatedCapacitySurplusEnergy = 1.11m;
                                    outdoorUnit7.RatedCirculation = 4320;
                                    outdoorUnit7.MaxCirculation = 4800;
                                    calculation.AddOutdoorUnit(outdoorUnit7);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox4.Text) > 0.0)
                            {
                                N3 = Conversions.ToInteger(ComboBox4.Text);
                                for (k = 1; k <= N3; k++)
                                {
                                    // 10 HP type from ComboBox4 in this lineup. Case 10 of this
                                    // heat table keeps the capacity of 31.5 but uses an input of
                                    // 7.08 instead of 7.68.
                                    outdoorUnit8 = new PACOutdoorUnit();
                                    outdoorUnit8.HorsePower = 10;
                                    outdoorUnit8.CoolRatedCapacity = 28;
                                    outdoorUnit8.CoolHighPressure = 2.757m;
                                    outdoorUnit8.CoolLowPressure = 0.825m;
                                    outdoorUnit8.CoolFanCount = 1;
                                    outdoorUnit8.CoolFanRPM = 730;
                                    outdoorUnit8.HeatRatedCapacity = 31.5m;
                                    outdoorUnit8.HeatHighPressure = 2.746m;
                                    outdoorUnit8.HeatLowPressure = 0.685m;
                                    outdoorUnit8.HeatFanCount = 1;
                                    outdoorUnit8.HeatFanRPM = 730;
                                    outdoorUnit8.HeatInvCompRatedCycle = 39.3m;
                                    outdoorUnit8.HeatInvCompMaxCycle = 100;
                                    outdoorUnit8.HeatInvExclusionCapacity = 60;
                                    outdoorUnit8.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit8.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit8.ToRatedCapacitySurplusEnergy = 1.65m;
                                    outdoorUnit8.RatedCirculation = 5598;
                                    outdoorUnit8.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit8);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox5.Text) > 0.0)
                            {
                                N3a = Conversions.ToInteger(ComboBox5.Text);
                                for (k = 1; k <= N3a; k++)
                                {
                                    // 12 HP type from ComboBox5, matched by case 12 with 37.5 and
                                    // 8.43.
                                    outdoorUnit9 = new PACOutdoorUnit();
                                    outdoorUnit9.HorsePower = 12;
                                    outdoorUnit9.CoolRatedCapacity = 33.5m;
                                    outdoorUnit9.CoolHighPressure = 2.798m;
                                    outdoorUnit9.CoolLowPressure = 0.864m;
                                    outdoorUnit9.CoolFanCount = 1;
                                    outdoorUnit9.CoolFanRPM = 900;
                                    outdoorUnit9.HeatRatedCapacity = 37.5m;
                                    outdoorUnit9.HeatHighPressure = 2.59m;
                                    outdoorUnit9.HeatLowPressure = 0.663m;
                                    outdoorUnit9.HeatFanCount = 1;
                                    outdoorUnit9.HeatFanRPM = 800;
                                    outdoorUnit9.HeatInvCompRatedCycle = 52.2m;
                                    outdoorUnit9.HeatInvCompMaxCycle = 100;
                                    outdoorUnit9.HeatInvExclusionCapacity = 60;
                                    outdoorUnit9.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit9.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit9.ToRatedCapacitySurplusEnergy = 1.43m;
                                    outdoorUnit9.RatedCirculation = 6721;
                                    outdoorUnit9.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit9);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox6.Text) > 0.0)
                            {
                                N3b = Conversions.ToInteger(ComboBox6.Text);
                                for (k = 1; k <= N3b; k++)
                                {
                                    // 14 HP type from ComboBox6, with two fans at 550 rpm for
                                    // heating; case 14 gives 45.0 and 10.2.
                                    outdoorUnit10 = new PACOutdoorUnit();
                                    outdoorUnit10.HorsePower = 14;
                                    outdoorUnit10.CoolRatedCapacity = 40;
                                    outdoorUnit10.CoolHighPressure = 2.72m;
                                    outdoorUnit10.CoolLowPressure = 0.826m;
                                    outdoorUnit10.CoolFanCount = 2;
                                    outdoorUnit10.CoolFanRPM = 650;
                                    outdoorUnit10.HeatRatedCapacity = 45;
                                    outdoorUnit10.HeatHighPressure = 2.817m;
                                    outdoorUnit10.HeatLowPressure = 0.676m;
                                    outdoorUnit10.HeatFanCount = 2;
                                    outdoorUnit10.HeatFanRPM = 550;
                                    outdoorUnit10.HeatInvCompRatedCycle = 75;
                                    outdoorUnit10.HeatInvCompMaxCycle = 100;
                                    outdoorUnit10.HeatInvExclusionCapacity = 60;
                                    outdoorUnit10.HeatFixedVelocityExclusionCapacity1 = 66.8m;
                                    outdoorUnit10.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit10.ToRatedCapacitySurplusEnergy = 1.19m;
                                    outdoorUnit10.RatedCirculation = 7740;
                                    outdoorUnit10.MaxCirculation = 9240;
                                    calculation.AddOutdoorUnit(outdoorUnit10);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox7.Text) > 0.0)
                            {
                                N3c = Conversions.ToInteger(ComboBox7.Text);
                                for (k = 1; k <= N3c; k++)
                                {
                                    // 16 HP type from ComboBox7. Case 16 gives 50.0 and 11.4, and
                                    // four of these units fall to the default with 200 and 45.6.
                                    outdoorUnit11 = new PACOutdoorUnit();
                                    outdoorUnit11.HorsePower = 16;
                                    outdoorUnit11.CoolRatedCapacity = 45;
                                    outdoorUnit11.CoolHighPressure = 2.746m;
                                    outdoorUnit11.CoolLowPressure = 0.774m;
                                    outdoorUnit11.CoolFanCount = 2;
                                    outdoorUnit11.CoolFanRPM = 720;
                                    outdoorUnit11.HeatRatedCapacity = 50;
                                    outdoorUnit11.HeatHighPressure = 2.872m;
                                    outdoorUnit11.HeatLowPressure = 0.654m;
                                    outdoorUnit11.HeatFanCount = 2;
                                    outdoorUnit11.HeatFanRPM = 600;
                                    outdoorUnit11.HeatInvCompRatedCycle = 82.5m;
                                    outdoorUnit11.HeatInvCompMaxCycle = 100;
                                    outdoorUnit11.HeatInvExclusionCapacity = 60;
                                    outdoorUnit11.HeatFixedVelocityExclusionCapacity1 = 74;
                                    outdoorUnit11.HeatFixedVelocityExclusionCapacity2 = 0;
                                    outdoorUnit11.ToRatedCapacitySurplusEnergy = 1.12m;
                                    outdoorUnit11.RatedCirculation = 8539;
                                    outdoorUnit11.MaxCirculation = 9589;
                                    calculation.AddOutdoorUnit(outdoorUnit11);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox2.Text) > 0.0)
                            {
                                N3d = Conversions.ToInteger(ComboBox2.Text);
                                for (k = 1; k <= N3d; k++)
                                {
                                    outdoorUnit12 = new PACOutdoorUnit();
                                    calculation.AddOutdoorUnit(outdoorUnit12);
                                }
                            }

                            if (Conversions.ToDouble(ComboBox3.Text) > 0.0)
                            {
                                N3e = Conversions.ToInteger(ComboBox3.Text);
                                for (k = 1; k <= N3e; k++)
                                {
                                    outdoorUnit13 = new PACOutdoorUnit();
                                    calculation.AddOutdoorUnit(outdoorUnit13);
                                }
                            }
                        }

                        // In this sweep the cool inputs come from TextBox1 and TextBox4. They are
                        // read again in every cell, so both boxes must hold decimals throughout,
                        // and they stay constant across the whole heat table.
                        outsideCoolDB = Conversions.ToDecimal(TextBox1.Text);
                        insideCoolWB = Conversions.ToDecimal(TextBox4.Text);
                        // Taken from the calculation again in each cell, as in the cool sweep.
                        outsideTemperature = calculation.OutsideTemperature;
                        outsideTemperature.CoolDB = outsideCoolDB;
                        // The outside cool wet-bulb and heat dry-bulb keep the fixed values of 24
                        // and 7 used in the cool sweep; only the outside heat wet-bulb changes, by
                        // row.
                        outsideTemperature.CoolWB = 24m;
                        outsideTemperature.HeatDB = 7m;
                        outsideTemperature.HeatWB = outsideHeatWB;

                        insideTemperature = calculation.InsideTemperature;
                        // The inside cool dry-bulb of 27 and heat wet-bulb of 14.5 are the same
                        // fixed values as in the cool sweep.
                        insideTemperature.CoolDB = 27m;
                        insideTemperature.CoolWB = insideCoolWB;
                        // The column value taken from insideHeatDBs.
                        insideTemperature.HeatDB = insideHeatDB;
                        insideTemperature.HeatWB = 14.5m;
                        // Same text round trip as in the cool sweep: 120 becomes "120" and then
                        // 120m.
                        sTemp = Conversions.ToString(capacityRatio);
                        // The heat ratio property is set instead of the cool one; the cool ratio
                        // is not assigned anywhere in this sweep.
                        calculation.HeatCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(sTemp);
                        // Calculates once all inputs are set; the heat ratios are read only after
                        // this call.
                        calculation.StartCalculation();

                        // HeatCapacityRatio as a one-decimal percentage, for example 0.805 → 80.5
                        // → "80.5". As in the cool table, the absolute values are computed from
                        // this rounded text.
                        heatCapacityRatio =  Strings.Format(decimal.Multiply(calculation.HeatCapacityRatio,100m), "0.0");
                        // HeatInputRatio is scaled the same way, and sInput multiplies the rated
                        // heat input by it.
                        heatInputRatio =  Strings.Format(decimal.Multiply(calculation.HeatInputRatio,100m), "0.0");
                        if (RadioButton1.Checked)
                        {
                            // Same total-horsepower key as the cool table uses for this lineup.
                            // With "2" in ComboBox1 and "1" in ComboBox3, the key is 8 × 2 + 12 =
                            // 28, so case 28 gives 87.5 and 22.1.
                            switch ((int)Math.Round(Conversions.ToDouble(ComboBox1.Text) * 8.0 + Conversions.ToDouble(ComboBox2.Text) * 10.0 + Conversions.ToDouble(ComboBox3.Text) * 12.0 + Conversions.ToDouble(ComboBox4.Text) * 14.0 + Conversions.ToDouble(ComboBox5.Text) * 16.0 + Conversions.ToDouble(ComboBox6.Text) * 18.0 + Conversions.ToDouble(ComboBox7.Text) * 20.0))
                            {
                                // Each case gives the rated heating capacity ratedHeatCapacity and power input
                                // ratedHeatInput. Cases 8 to 20 match each unit's HeatRatedCapacity.
                                case 8:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(25.0);
                                        ratedHeatInput =  Conversions.ToString(5.48);
                                        break;
                                    }
                                case 10:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(31.5);
                                        ratedHeatInput =  Conversions.ToString(7.68);
                                        break;
                                    }
                                case 12:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(37.5);
                                        ratedHeatInput =  Conversions.ToString(9.15);
                                        break;
                                    }
                                case 14:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(45.0);
                                        ratedHeatInput =  Conversions.ToString(10.7);
                                        break;
                                    }
                                case 16:
                                    {
                                        // Case 16 (50.0 and 13.0) covers a single 16 HP unit. Four
                                        // such units give key 64, and the default then returns
                                        // exactly four times these values.
                                        ratedHeatCapacity =  Conversions.ToString(50.0);
                                        ratedHeatInput =  Conversions.ToString(13.0);
                                        break;
                                    }
                                case 18:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(56.0);
                                        ratedHeatInput =  Conversions.ToString(14.5);
                                        break;
                                    }
                                case 20:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(63.0);
                                        ratedHeatInput =  Conversions.ToString(16.5);
                                        break;
                                    }
                                // As in the cool table, multi-unit totals are listed values. Case
                                // 22 has 69.0, which equals 31.5 + 37.5 for a 10 HP plus a 12 HP
                                // unit, but not 25 + 45 = 70 for an 8 HP plus a 14 HP unit.
                                case 22:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(69.0);
                                        ratedHeatInput =  Conversions.ToString(15.9);
                                        break;
                                    }
                                case 24:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(76.5);
                                        ratedHeatInput =  Conversions.ToString(18.7);
                                        break;
                                    }
                                case 26:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(81.5);
                                        ratedHeatInput =  Conversions.ToString(19.8);
                                        break;
                                    }
                                case 28:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(87.5);
                                        ratedHeatInput =  Conversions.ToString(22.1);
                                        break;
                                    }
                                case 30:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(95.0);
                                        ratedHeatInput =  Conversions.ToString(23.6);
                                        break;
                                    }
                                case 32:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(100.0);
                                        ratedHeatInput =  Conversions.ToString(25.9);
                                        break;
                                    }
                                case 34:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(108.0);
                                        ratedHeatInput =  Conversions.ToString(28.0);
                                        break;
                                    }
                                case 36:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(113.0);
                                        ratedHeatInput =  Conversions.ToString(29.5);
                                        break;
                                    }
                                case 38:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(119.0);
                                        ratedHeatInput =  Conversions.ToString(31.0);
                                        break;
                                    }
                                case 40:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(127.0);
                                        ratedHeatInput =  Conversions.ToString(33.0);
                                        break;
                                    }
                                case 42:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(132.0);
                                        ratedHeatInput =  Conversions.ToString(32.7);
                                        break;
                                    }
                                case 44:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(138.0);
                                        ratedHeatInput =  Conversions.ToString(35.2);
                                        break;
                                    }
                                case 46:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(145.0);
                                        ratedHeatInput =  Conversions.ToString(36.6);
                                        break;
                                    }
                                case 48:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(150.0);
                                        ratedHeatInput =  Conversions.ToString(38.9);
                                        break;
                                    }
                                case 50:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(155.0);
                                        ratedHeatInput =  Conversions.ToString(40.2);
                                        break;
                                    }
                                case 52:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(160.0);
                                        ratedHeatInput =  Conversions.ToString(41.7);
                                        break;
                                    }
                                case 54:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(169.0);
                                        ratedHeatInput =  Conversions.ToString(43.9);
                                        break;
                                    }
                                case 56:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(175.0);
                                        ratedHeatInput =  Conversions.ToString(45.4);
                                        break;
                                    }
                                case 58:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(182.0);
                                        ratedHeatInput =  Conversions.ToString(47.5);
                                        break;
                                    }
                                // The highest listed total, reached for example by three 20 HP
                                // units; beyond it the default sums apply.
                                case 60:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(189.0);
                                        ratedHeatInput =  Conversions.ToString(49.6);
                                        break;
                                    }

                                // For four 16 HP units the key is 64, giving ratedHeatCapacity = 50 × 4 = 200 and
                                // ratedHeatInput = 13.0 × 4 = 52.0. A total of 0 gives 0 for both.
                                default:
                                    {
                                        // With "3" in ComboBox1 and "3" in ComboBox7 (key 24 + 60
                                        // = 84), ratedHeatCapacity is 25 × 3 + 63 × 3 = 75 + 189 =
                                        // 264.
                                        ratedHeatCapacity =  Conversions.ToString(25.0*Conversions.ToDouble(ComboBox1.Text) + 31.5 * Conversions.ToDouble(ComboBox2.Text) + 37.5 * Conversions.ToDouble(ComboBox3.Text) + 45.0 * Conversions.ToDouble(ComboBox4.Text) + 50.0 * Conversions.ToDouble(ComboBox5.Text) + 56.0 * Conversions.ToDouble(ComboBox6.Text) + 63.0 * Conversions.ToDouble(ComboBox7.Text));
                                        // For the same lineup, ratedHeatInput is 5.48 × 3 + 16.5 ×
                                        // 3 = 16.44 + 49.5 = 65.94.
                                        ratedHeatInput =  Conversions.ToString(5.48*Conversions.ToDouble(ComboBox1.Text) + 7.68 * Conversions.ToDouble(ComboBox2.Text) + 9.15 * Conversions.ToDouble(ComboBox3.Text) + 10.7 * Conversions.ToDouble(ComboBox4.Text) + 13.0 * Conversions.ToDouble(ComboBox5.Text) + 14.5 * Conversions.ToDouble(ComboBox6.Text) + 16.5 * Conversions.ToDouble(ComboBox7.Text));
                                        break;
                                    }
                            }
                        }

                        else
                        {
                            // Key for the other lineup, with the same weights as its cool table.
                            // With "2" in ComboBox6 and "1" in ComboBox4, the key is 14 × 2 + 10 =
                            // 38, so case 38 gives 119.0 and 26.8.
                            switch ((int)Math.Round(Conversions.ToDouble(ComboBox1.Text) * 8.0 + Conversions.ToDouble(ComboBox4.Text) * 10.0 + Conversions.ToDouble(ComboBox5.Text) * 12.0 + Conversions.ToDouble(ComboBox6.Text) * 14.0 + Conversions.ToDouble(ComboBox7.Text) * 16.0))
                            {
                                // The capacities match the RadioButton1 heat table total for
                                // total. The inputs are lower from case 10 up, for example 7.08
                                // against 7.68.
                                case 8:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(25.0);
                                        ratedHeatInput =  Conversions.ToString(5.48);
                                        break;
                                    }
                                case 10:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(31.5);
                                        ratedHeatInput =  Conversions.ToString(7.08);
                                        break;
                                    }
                                case 12:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(37.5);
                                        ratedHeatInput =  Conversions.ToString(8.43);
                                        break;
                                    }
                                case 14:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(45.0);
                                        ratedHeatInput =  Conversions.ToString(10.2);
                                        break;
                                    }
                                case 16:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(50.0);
                                        ratedHeatInput =  Conversions.ToString(11.4);
                                        break;
                                    }
                                case 18:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(56.0);
                                        ratedHeatInput =  Conversions.ToString(12.4);
                                        break;
                                    }
                                case 20:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(63.0);
                                        ratedHeatInput =  Conversions.ToString(14.0);
                                        break;
                                    }
                                case 22:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(69.0);
                                        ratedHeatInput =  Conversions.ToString(15.7);
                                        break;
                                    }
                                case 24:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(76.5);
                                        ratedHeatInput =  Conversions.ToString(17.2);
                                        break;
                                    }
                                case 26:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(81.5);
                                        ratedHeatInput =  Conversions.ToString(18.6);
                                        break;
                                    }
                                case 28:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(87.5);
                                        ratedHeatInput =  Conversions.ToString(19.8);
                                        break;
                                    }
                                case 30:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(95.0);
                                        ratedHeatInput =  Conversions.ToString(21.6);
                                        break;
                                    }
                                case 32:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(100.0);
                                        ratedHeatInput =  Conversions.ToString(22.7);
                                        break;
                                    }
                                case 34:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(108.0);
                                        ratedHeatInput =  Conversions.ToString(23.8);
                                        break;
                                    }
                                case 36:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(113.0);
                                        ratedHeatInput =  Conversions.ToString(25.4);
                                        break;
                                    }
                                case 38:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(119.0);
                                        ratedHeatInput =  Conversions.ToString(26.8);
                                        break;
                                    }
                                case 40:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(127.0);
                                        ratedHeatInput =  Conversions.ToString(28.4);
                                        break;
                                    }
                                case 42:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(132.0);
                                        ratedHeatInput =  Conversions.ToString(30.0);
                                        break;
                                    }
                                case 44:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(138.0);
                                        ratedHeatInput =  Conversions.ToString(31.2);
                                        break;
                                    }
                                case 46:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(145.0);
                                        ratedHeatInput =  Conversions.ToString(32.9);
                                        break;
                                    }
                                case 48:
                                    {
                                        // The last listed total; totals of 50 and above go to the
                                        // default.
                                        ratedHeatCapacity =  Conversions.ToString(150.0);
                                        ratedHeatInput =  Conversions.ToString(34.1);
                                        break;
                                    }

                                // With "4" in ComboBox7 the key is 64, so ratedHeatCapacity = 50 ×
                                // 4 = 200 and ratedHeatInput = 11.4 × 4 = 45.6. A total of 0 gives
                                // 0 for both.
                                default:
                                    {
                                        ratedHeatCapacity =  Conversions.ToString(25.0*Conversions.ToDouble(ComboBox1.Text) + 31.5 * Conversions.ToDouble(ComboBox4.Text) + 37.5 * Conversions.ToDouble(ComboBox5.Text) + 45.0 * Conversions.ToDouble(ComboBox6.Text) + 50.0 * Conversions.ToDouble(ComboBox7.Text));
                                        ratedHeatInput =  Conversions.ToString(5.48*Conversions.ToDouble(ComboBox1.Text) + 7.08 * Conversions.ToDouble(ComboBox4.Text) + 8.43 * Conversions.ToDouble(ComboBox5.Text) + 10.2 * Conversions.ToDouble(ComboBox6.Text) + 11.4 * Conversions.ToDouble(ComboBox7.Text));
                                        break;
                                    }
                            }
                        }

                        // With ratedHeatCapacity 50.0 and heatCapacityRatio "80.0", sTemp is 50.0 × 80.0 / 100 = 40.0, giving
                        // "40.0".
                        sTemp = Strings.Format(Conversions.ToDouble(ratedHeatCapacity) * Conversions.ToDouble(heatCapacityRatio) / 100.0, "0.0");

                        // The input gets two decimals and the capacity one, as in the cool table.
                        // With ratedHeatInput at 11.4 and heatInputRatio at "75.0", the result is
                        // 8.55, written as "8.55".
                        sInput = Strings.Format(Conversions.ToDouble(ratedHeatInput) * Conversions.ToDouble(heatInputRatio) / 100.0, "0.00");
                        // -2.5m becomes "-2.5" and 7.5m becomes "7.5", while whole values print
                        // without decimals, as in the cool table.
                        rowLabel = Conversions.ToString(outsideHeatWB);
                        // The label goes only into the first column, so this test is tied to
                        // insideHeatDBs[0] being 15.
                        if (decimal.Compare(insideHeatDB, 15) == 0)
                        {
                            // Same field layout and radio-button choice as the cool table: "-25
                            // ,TC ,PI" for the first cell of a row and " ,TC ,PI" for each of the
                            // rest.
                            if (RadioButton3.Checked)
                                heatWriter.Write(rowLabel + " ," + sTemp + " ," + sInput);
                            else if (RadioButton4.Checked)
                                heatWriter.Write(rowLabel + " ," + heatCapacityRatio + " ," + heatInputRatio);
                        }
                        else if (RadioButton3.Checked)
                            heatWriter.Write(" ," + sTemp + " ," + sInput);
                        else if (RadioButton4.Checked) heatWriter.Write(" ," + heatCapacityRatio + " ," + heatInputRatio);

                        // Reset after every heat cell, matching the cool sweep, so each cell's
                        // units and inputs are added afresh.
                        calculation.Clear();
                        // Next column. After m = 6 (25) the row is complete with seven cells.
                        m = m + 1;
                    }
                    while (m <= 6);
                    // Ends the row; the next row takes the next outside wet-bulb value.
                    heatWriter.WriteLine();
                    // After j = 12, whose value is 15, the block is complete with 13 rows.
                    j = j + 1;
                }
                while (j <= 12);
                // Two empty lines between blocks, as in the cool file.
                heatWriter.WriteLine();
                heatWriter.WriteLine();
                // Moves to the next block: 130, 120, ..., 30. After the 30 block the value drops
                // to 20 and the loop stops, giving eleven heat blocks in all.
                capacityRatio = capacityRatio - 10;
            }
            while (capacityRatio >= 30);

            // A third empty line after the last block, matching the end of the cool file.
            heatWriter.WriteLine();
            // Flushes and closes the heat table, so on this path both writers are closed before
            // the finally block runs.
            heatWriter.Close();
            }
            finally
            {
                // On the normal path both writers are already closed and these calls close them
                // again. After an exception they release whichever files were opened; Close also
                // flushes, so a partly written table is left in the file.
                coolWriter?.Close();
                heatWriter?.Close();
                // Runs whether the sweeps finished or threw, so the button can be used again after
                // a failure.
                Button2.Enabled = true;
            }
        }
    }
}
