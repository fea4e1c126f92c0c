#pragma warning disable 1591

using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
	public partial class Form1 : global::System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles the Button3 click by running both sweeps synchronously on the calling thread, so
		/// the form handles no other messages until both files are written or an exception escapes.
		/// Nothing is caught here. The finally block closes whichever writers were opened and
		/// re-enables the button, and then any exception propagates to the caller.
		/// </summary>
		private void Button3_Click(object sender, System.EventArgs e)
		{
			// The button is turned back on when the method leaves, whether both sweeps finish or a
			// parse, calculation or file step throws first.
			Button3.Enabled = false;
			// Both writers start as null and are declared outside the try, so the finally block
			// can close just the ones that were created. If opening PLheat.csv throws, coolWriter
			// is already open and still gets closed.
			System.IO.StreamWriter coolWriter = null;
			System.IO.StreamWriter heatWriter = null;
			try
			{
			// These hold the parsed text-box values and are reassigned on every pass of both
			// sweeps, just before the temperatures are set.
			decimal outsideDryBulb;
			decimal insideWetBulb;
			int unitIndex;
			decimal outsideWetBulb;
			decimal insideDryBulb;
			// One calculation object serves all 28 passes of both sweeps. Each pass fills it, runs
			// it, reads it and clears it, then the next pass adds its units and inputs again.
			Talvato.CalculationObjects.PACCalculation calculation = new Talvato.CalculationObjects.PACCalculation();
			// The same Clear call used between passes also runs once here, before anything is set,
			// so the first pass starts from the same call sequence as the later ones.
			calculation.Clear();
			// The mode is set only here. No pass after a Clear sets it again.
			calculation.CalculationMode = Talvato.CalculationObjects.PACCalculation.PACCalculationModeKeys.Normal;

			// Both files are opened by relative name, so they are written to the process's current
			// directory. This StreamWriter constructor overwrites any existing file of that name.
			coolWriter = new System.IO.StreamWriter("PLcool.csv");
			// PLheat.csv is created and emptied here, before the cooling sweep runs, so an
			// exception during cooling leaves it empty rather than holding an older heating table.
			heatWriter = new System.IO.StreamWriter("PLheat.csv");

			// The leading blank column matches the " ," that starts each data row. It is followed
			// by the ratio, then the capacity and input results, both scaled by 100.
			coolWriter.WriteLine(" ,%,TC,PI");

			decimal coolRatio;
			decimal coolRatioEnd;
			// Runs 14 passes with coolRatio set to 0, 10, 20 and so on up to 130. The bound is
			// inclusive, so 130 also gets a row. coolRatioEnd is set once and never changed inside
			// the loop.
			for (coolRatioEnd = 130, coolRatio = 0; coolRatio <= coolRatioEnd; coolRatio += 10)
			{
				// RadioButton1 picks between two spec tables. When it is checked, ComboBox1
				// through ComboBox7 map in order to 8, 10, 12, 14, 16, 18 and 20 horsepower. The
				// else branch maps the boxes differently and uses other figures for several of the
				// same sizes.
				if (RadioButton1.Checked)
				{
					if (Conversions.ToDouble(ComboBox1.Text) > 0)
					{
						// ToInteger rounds rather than truncates, using banker's rounding. For
						// example, "2.5" gives 2 units and "2.6" gives 3, while "0.4" passes the
						// check above but gives 0, so the loop below adds none.
						int unitCount = Conversions.ToInteger(ComboBox1.Text);
						// unitIndex is shared by every unit loop in the method and only counts.
						// Each turn adds one more unit with the same figures, so a count of 3 adds
						// three 8 HP units.
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							// A new object is built for every unit, so the calculation receives
							// separate instances even when their values match.
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							// This is the 8 HP spec. Both fixed-velocity exclusion capacities are
							// 0 and the max cycle is 80, where every larger size in this table
							// uses 100.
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
							// Added once per count. Nothing in this method removes units until
							// Clear runs at the end of the pass.
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// ComboBox2 gives the 10 HP unit only in this table. In the else branch
					// ComboBox4 supplies 10 HP, and ComboBox2 adds units with no properties set.
					if (Conversions.ToDouble(ComboBox2.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox2.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 10;
							outdoorUnit.CoolRatedCapacity = 28;
							outdoorUnit.CoolHighPressure = 2.925m;
							outdoorUnit.CoolLowPressure = 0.825m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 730;
							outdoorUnit.HeatRatedCapacity = 31.5m;
							outdoorUnit.HeatHighPressure = 2.746m;
							outdoorUnit.HeatLowPressure = 0.639m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 700;
							outdoorUnit.HeatInvCompRatedCycle = 62;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 41.6m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.27m;
							outdoorUnit.RatedCirculation = 5819;
							outdoorUnit.MaxCirculation = 7400;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 12 HP, taken from ComboBox3 in this table.
					if (Conversions.ToDouble(ComboBox3.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox3.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 12;
							outdoorUnit.CoolRatedCapacity = 33.5m;
							outdoorUnit.CoolHighPressure = 2.823m;
							outdoorUnit.CoolLowPressure = 0.864m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 900;
							outdoorUnit.HeatRatedCapacity = 37.5m;
							outdoorUnit.HeatHighPressure = 2.59m;
							outdoorUnit.HeatLowPressure = 0.628m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 1000;
							outdoorUnit.HeatInvCompRatedCycle = 70;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 41.6m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.19m;
							outdoorUnit.RatedCirculation = 6501;
							outdoorUnit.MaxCirculation = 7749;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 14 HP from ComboBox4. This table gives it one fan for both cooling and
					// heating, where the else table's 14 HP unit has two.
					if (Conversions.ToDouble(ComboBox4.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox4.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 14;
							outdoorUnit.CoolRatedCapacity = 40;
							outdoorUnit.CoolHighPressure = 2.909m;
							outdoorUnit.CoolLowPressure = 0.819m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 970;
							outdoorUnit.HeatRatedCapacity = 45;
							outdoorUnit.HeatHighPressure = 2.712m;
							outdoorUnit.HeatLowPressure = 0.623m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 950;
							outdoorUnit.HeatInvCompRatedCycle = 82.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.13m;
							outdoorUnit.RatedCirculation = 8190;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 16 HP from ComboBox5, again with one fan in each mode.
					if (Conversions.ToDouble(ComboBox5.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox5.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 16;
							outdoorUnit.CoolRatedCapacity = 45;
							outdoorUnit.CoolHighPressure = 3.002m;
							outdoorUnit.CoolLowPressure = 0.861m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 1000;
							outdoorUnit.HeatRatedCapacity = 50;
							outdoorUnit.HeatHighPressure = 2.787m;
							outdoorUnit.HeatLowPressure = 0.6m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 1000;
							outdoorUnit.HeatInvCompRatedCycle = 85.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.1m;
							outdoorUnit.RatedCirculation = 8719;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 18 HP from ComboBox6. It is the first size in this table with two fans and a
					// nonzero second exclusion capacity, and the else table has no 18 HP entry.
					if (Conversions.ToDouble(ComboBox6.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox6.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 18;
							outdoorUnit.CoolRatedCapacity = 50;
							outdoorUnit.CoolHighPressure = 2.84m;
							outdoorUnit.CoolLowPressure = 0.801m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 700;
							outdoorUnit.HeatRatedCapacity = 56;
							outdoorUnit.HeatHighPressure = 2.817m;
							outdoorUnit.HeatLowPressure = 0.626m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 670;
							outdoorUnit.HeatInvCompRatedCycle = 58.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 66.8m;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.25m;
							outdoorUnit.RatedCirculation = 9990;
							outdoorUnit.MaxCirculation = 12480;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 20 HP from ComboBox7 is the largest size. Like 18 HP, it has no counterpart
					// in the else table.
					if (Conversions.ToDouble(ComboBox7.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox7.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 20;
							outdoorUnit.CoolRatedCapacity = 56;
							outdoorUnit.CoolHighPressure = 2.92m;
							outdoorUnit.CoolLowPressure = 0.774m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 750;
							outdoorUnit.HeatRatedCapacity = 63;
							outdoorUnit.HeatHighPressure = 2.872m;
							outdoorUnit.HeatLowPressure = 0.607m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 760;
							outdoorUnit.HeatInvCompRatedCycle = 60;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 74;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.22m;
							outdoorUnit.RatedCirculation = 10778;
							outdoorUnit.MaxCirculation = 13178;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
				}
				else
				{
					// This second table is used when RadioButton1 is not checked. Units are added
					// in the order ComboBox1, 4, 5, 6, 7, then 2 and 3. The first five boxes give
					// 8, 10, 12, 14 and 16 HP, and the 8 HP figures are identical to the first
					// table's.
					if (Conversions.ToDouble(ComboBox1.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox1.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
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
					// 10 HP comes from ComboBox4 here. It has a lower cooling high pressure (2.757
					// against 2.925), a rated cycle of 39.3 and a surplus factor of 1.65, so the
					// same box counts give different results depending on RadioButton1.
					if (Conversions.ToDouble(ComboBox4.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox4.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 10;
							outdoorUnit.CoolRatedCapacity = 28;
							outdoorUnit.CoolHighPressure = 2.757m;
							outdoorUnit.CoolLowPressure = 0.825m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 730;
							outdoorUnit.HeatRatedCapacity = 31.5m;
							outdoorUnit.HeatHighPressure = 2.746m;
							outdoorUnit.HeatLowPressure = 0.685m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 730;
							outdoorUnit.HeatInvCompRatedCycle = 39.3m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.65m;
							outdoorUnit.RatedCirculation = 5598;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 12 HP from ComboBox5 in this table instead of ComboBox3, with a different
					// heating low pressure, fan speed and rated cycle.
					if (Conversions.ToDouble(ComboBox5.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox5.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 12;
							outdoorUnit.CoolRatedCapacity = 33.5m;
							outdoorUnit.CoolHighPressure = 2.798m;
							outdoorUnit.CoolLowPressure = 0.864m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 900;
							outdoorUnit.HeatRatedCapacity = 37.5m;
							outdoorUnit.HeatHighPressure = 2.59m;
							outdoorUnit.HeatLowPressure = 0.663m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 800;
							outdoorUnit.HeatInvCompRatedCycle = 52.2m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.43m;
							outdoorUnit.RatedCirculation = 6721;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 14 HP from ComboBox6, with two fans at 650 and 550 rpm where the first table
					// uses one.
					if (Conversions.ToDouble(ComboBox6.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox6.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 14;
							outdoorUnit.CoolRatedCapacity = 40;
							outdoorUnit.CoolHighPressure = 2.72m;
							outdoorUnit.CoolLowPressure = 0.826m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 650;
							outdoorUnit.HeatRatedCapacity = 45;
							outdoorUnit.HeatHighPressure = 2.817m;
							outdoorUnit.HeatLowPressure = 0.676m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 550;
							outdoorUnit.HeatInvCompRatedCycle = 75;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.19m;
							outdoorUnit.RatedCirculation = 7740;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// 16 HP from ComboBox7, also with two fans in each mode.
					if (Conversions.ToDouble(ComboBox7.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox7.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 16;
							outdoorUnit.CoolRatedCapacity = 45;
							outdoorUnit.CoolHighPressure = 2.746m;
							outdoorUnit.CoolLowPressure = 0.774m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 720;
							outdoorUnit.HeatRatedCapacity = 50;
							outdoorUnit.HeatHighPressure = 2.872m;
							outdoorUnit.HeatLowPressure = 0.654m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 600;
							outdoorUnit.HeatInvCompRatedCycle = 82.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.12m;
							outdoorUnit.RatedCirculation = 8539;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// ComboBox2 and ComboBox3 still add units in this table, but those units get
					// no properties set, so they carry whatever values a new PACOutdoorUnit starts
					// with.
					if (Conversions.ToDouble(ComboBox2.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox2.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// Like ComboBox2 above, this adds one default-valued unit per count.
					if (Conversions.ToDouble(ComboBox3.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox3.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
				}

				// All four boxes are parsed on every pass, so each must hold a number even though
				// the cooling inputs below take only TextBox1 and TextBox4. Parsing follows the
				// current culture's decimal separator.
				outsideDryBulb = Conversions.ToDecimal(TextBox1.Text);
				insideWetBulb = Conversions.ToDecimal(TextBox4.Text);
				outsideWetBulb = Conversions.ToDecimal(TextBox6.Text);
				insideDryBulb = Conversions.ToDecimal(TextBox7.Text);

				// For cooling, the outside dry bulb and inside wet bulb come from the form. The
				// outside wet bulb is fixed at 24 and the inside dry bulb at 27.
				calculation.OutsideTemperature.CoolDB = outsideDryBulb;
				calculation.OutsideTemperature.CoolWB = 24;
				calculation.InsideTemperature.CoolDB = 27;
				calculation.InsideTemperature.CoolWB = insideWetBulb;

				// The loop decimal is turned into text and parsed back, which gives a whole number
				// such as 20 on the third pass. The same text fills the ratio column, so the file
				// shows the ratio that was passed in.
				string coolRatioText = coolRatio.ToString();
				calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(coolRatioText);
				// StartCalculation has to come after the units, temperatures and ratio are set,
				// and the result properties are read only after it returns.
				calculation.StartCalculation();

				//Storage /  Get calculation results
				string coolCapacityText = Strings.Format(calculation.CoolCapacityRatio * 100, "0.00");
				// Both ratios are scaled by 100 and fixed to two decimals. For example, a
				// CoolCapacityRatio of 0.98765 becomes 98.77 and 1.2 becomes 120.00. The decimal
				// separator follows the current culture.
				string coolInputText = Strings.Format(calculation.CoolInputRatio * 100, "0.00");

				//Output to file
				coolWriter.Write(" ," + coolRatioText + " , " + coolCapacityText + " ," + coolInputText);
				// With the values above, the row for ratio 20 reads " ,20 , 98.77 ," followed by
				// the input figure, and WriteLine then ends the line.
				coolWriter.WriteLine();

				// Clear runs only after both results are read, and the next pass then rebuilds
				// every unit from the combo-box counts.
				calculation.Clear();
			}
			// A blank line ends the table. Close flushes the buffered rows to PLcool.csv before
			// heating starts, so the cooling file stays complete even if the heating sweep throws.
			coolWriter.WriteLine();
			coolWriter.Close();

			// The heating file uses the same header and column order as the cooling file.
			heatWriter.WriteLine(" ,%,TC,PI");

			decimal heatRatio;
			decimal heatRatioEnd;
			// The same 14 ratios, 0 to 130 inclusive, now drive the heating capacity ratio.
			for (heatRatioEnd = 130, heatRatio = 0; heatRatio <= heatRatioEnd; heatRatio += 10)
			{
				// The unit tables in this sweep repeat the cooling sweep's box for box and value
				// for value. A spec change has to be made in both sweeps for the two files to
				// describe the same units.
				if (RadioButton1.Checked)
				{
					// ComboBox1 supplies 8 HP units with the same figures as the cooling sweep.
					if (Conversions.ToDouble(ComboBox1.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox1.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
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
					// 10 HP from ComboBox2, as in the cooling sweep's first table.
					if (Conversions.ToDouble(ComboBox2.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox2.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 10;
							outdoorUnit.CoolRatedCapacity = 28;
							outdoorUnit.CoolHighPressure = 2.925m;
							outdoorUnit.CoolLowPressure = 0.825m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 730;
							outdoorUnit.HeatRatedCapacity = 31.5m;
							outdoorUnit.HeatHighPressure = 2.746m;
							outdoorUnit.HeatLowPressure = 0.639m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 700;
							outdoorUnit.HeatInvCompRatedCycle = 62;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 41.6m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.27m;
							outdoorUnit.RatedCirculation = 5819;
							outdoorUnit.MaxCirculation = 7400;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox3.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox3.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 12;
							outdoorUnit.CoolRatedCapacity = 33.5m;
							outdoorUnit.CoolHighPressure = 2.823m;
							outdoorUnit.CoolLowPressure = 0.864m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 900;
							outdoorUnit.HeatRatedCapacity = 37.5m;
							outdoorUnit.HeatHighPressure = 2.59m;
							outdoorUnit.HeatLowPressure = 0.628m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 1000;
							outdoorUnit.HeatInvCompRatedCycle = 70;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 41.6m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.19m;
							outdoorUnit.RatedCirculation = 6501;
							outdoorUnit.MaxCirculation = 7749;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox4.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox4.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 14;
							outdoorUnit.CoolRatedCapacity = 40;
							outdoorUnit.CoolHighPressure = 2.909m;
							outdoorUnit.CoolLowPressure = 0.819m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 970;
							outdoorUnit.HeatRatedCapacity = 45;
							outdoorUnit.HeatHighPressure = 2.712m;
							outdoorUnit.HeatLowPressure = 0.623m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 950;
							outdoorUnit.HeatInvCompRatedCycle = 82.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.13m;
							outdoorUnit.RatedCirculation = 8190;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox5.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox5.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 16;
							outdoorUnit.CoolRatedCapacity = 45;
							outdoorUnit.CoolHighPressure = 3.002m;
							outdoorUnit.CoolLowPressure = 0.861m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 1000;
							outdoorUnit.HeatRatedCapacity = 50;
							outdoorUnit.HeatHighPressure = 2.787m;
							outdoorUnit.HeatLowPressure = 0.6m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 1000;
							outdoorUnit.HeatInvCompRatedCycle = 85.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.1m;
							outdoorUnit.RatedCirculation = 8719;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox6.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox6.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 18;
							outdoorUnit.CoolRatedCapacity = 50;
							outdoorUnit.CoolHighPressure = 2.84m;
							outdoorUnit.CoolLowPressure = 0.801m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 700;
							outdoorUnit.HeatRatedCapacity = 56;
							outdoorUnit.HeatHighPressure = 2.817m;
							outdoorUnit.HeatLowPressure = 0.626m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 670;
							outdoorUnit.HeatInvCompRatedCycle = 58.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 66.8m;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.25m;
							outdoorUnit.RatedCirculation = 9990;
							outdoorUnit.MaxCirculation = 12480;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox7.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox7.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 20;
							outdoorUnit.CoolRatedCapacity = 56;
							outdoorUnit.CoolHighPressure = 2.92m;
							outdoorUnit.CoolLowPressure = 0.774m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 750;
							outdoorUnit.HeatRatedCapacity = 63;
							outdoorUnit.HeatHighPressure = 2.872m;
							outdoorUnit.HeatLowPressure = 0.607m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 760;
							outdoorUnit.HeatInvCompRatedCycle = 60;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 74;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.22m;
							outdoorUnit.RatedCirculation = 10778;
							outdoorUnit.MaxCirculation = 13178;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
				}
				else
				{
					// The second table again: ComboBox1, 4, 5, 6 and 7 give 8 to 16 HP, and
					// ComboBox2 and 3 add default-valued units last.
					if (Conversions.ToDouble(ComboBox1.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox1.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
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
					if (Conversions.ToDouble(ComboBox4.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox4.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 10;
							outdoorUnit.CoolRatedCapacity = 28;
							outdoorUnit.CoolHighPressure = 2.757m;
							outdoorUnit.CoolLowPressure = 0.825m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 730;
							outdoorUnit.HeatRatedCapacity = 31.5m;
							outdoorUnit.HeatHighPressure = 2.746m;
							outdoorUnit.HeatLowPressure = 0.685m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 730;
							outdoorUnit.HeatInvCompRatedCycle = 39.3m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.65m;
							outdoorUnit.RatedCirculation = 5598;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox5.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox5.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 12;
							outdoorUnit.CoolRatedCapacity = 33.5m;
							outdoorUnit.CoolHighPressure = 2.798m;
							outdoorUnit.CoolLowPressure = 0.864m;
							outdoorUnit.CoolFanCount = 1;
							outdoorUnit.CoolFanRPM = 900;
							outdoorUnit.HeatRatedCapacity = 37.5m;
							outdoorUnit.HeatHighPressure = 2.59m;
							outdoorUnit.HeatLowPressure = 0.663m;
							outdoorUnit.HeatFanCount = 1;
							outdoorUnit.HeatFanRPM = 800;
							outdoorUnit.HeatInvCompRatedCycle = 52.2m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.43m;
							outdoorUnit.RatedCirculation = 6721;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox6.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox6.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 14;
							outdoorUnit.CoolRatedCapacity = 40;
							outdoorUnit.CoolHighPressure = 2.72m;
							outdoorUnit.CoolLowPressure = 0.826m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 650;
							outdoorUnit.HeatRatedCapacity = 45;
							outdoorUnit.HeatHighPressure = 2.817m;
							outdoorUnit.HeatLowPressure = 0.676m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 550;
							outdoorUnit.HeatInvCompRatedCycle = 75;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.19m;
							outdoorUnit.RatedCirculation = 7740;
							outdoorUnit.MaxCirculation = 9240;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox7.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox7.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							outdoorUnit.HorsePower = 16;
							outdoorUnit.CoolRatedCapacity = 45;
							outdoorUnit.CoolHighPressure = 2.746m;
							outdoorUnit.CoolLowPressure = 0.774m;
							outdoorUnit.CoolFanCount = 2;
							outdoorUnit.CoolFanRPM = 720;
							outdoorUnit.HeatRatedCapacity = 50;
							outdoorUnit.HeatHighPressure = 2.872m;
							outdoorUnit.HeatLowPressure = 0.654m;
							outdoorUnit.HeatFanCount = 2;
							outdoorUnit.HeatFanRPM = 600;
							outdoorUnit.HeatInvCompRatedCycle = 82.5m;
							outdoorUnit.HeatInvCompMaxCycle = 100;
							outdoorUnit.HeatInvExclusionCapacity = 60;
							outdoorUnit.HeatFixedVelocityExclusionCapacity1 = 74;
							outdoorUnit.HeatFixedVelocityExclusionCapacity2 = 0;
							outdoorUnit.ToRatedCapacitySurplusEnergy = 1.12m;
							outdoorUnit.RatedCirculation = 8539;
							outdoorUnit.MaxCirculation = 9589;
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					// These are default-valued units, matching the cooling sweep's else branch.
					if (Conversions.ToDouble(ComboBox2.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox2.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
					if (Conversions.ToDouble(ComboBox3.Text) > 0)
					{
						int unitCount = Conversions.ToInteger(ComboBox3.Text);
						for (unitIndex = 1; unitIndex <= unitCount; unitIndex++)
						{
							Talvato.CalculationObjects.PACOutdoorUnit outdoorUnit = new Talvato.CalculationObjects.PACOutdoorUnit();
							calculation.AddOutdoorUnit(outdoorUnit);
						}
					}
				}

				// The boxes are parsed again on every pass, so all four must still hold numbers.
				// Here the heating inputs use TextBox6 and TextBox7.
				outsideDryBulb = Conversions.ToDecimal(TextBox1.Text);
				insideWetBulb = Conversions.ToDecimal(TextBox4.Text);
				outsideWetBulb = Conversions.ToDecimal(TextBox6.Text);
				insideDryBulb = Conversions.ToDecimal(TextBox7.Text);

				// For heating, the outside dry bulb is fixed at 7 and the inside wet bulb at 14.5.
				// The outside wet bulb and inside dry bulb come from the form.
				calculation.OutsideTemperature.HeatDB = 7;
				calculation.OutsideTemperature.HeatWB = outsideWetBulb;
				calculation.InsideTemperature.HeatDB = insideDryBulb;
				calculation.InsideTemperature.HeatWB = 14.5m;

				// The same text round trip as in cooling, assigned here to the heating ratio
				// property. For the last pass the text is "130".
				string heatRatioText = heatRatio.ToString();
				calculation.HeatCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(heatRatioText);
				// Runs with the heating inputs just set. This sweep never sets the cooling
				// temperatures or the cooling ratio.
				calculation.StartCalculation();

				//Storage /  Get calculation results
				string heatCapacityText = Strings.Format(calculation.HeatCapacityRatio * 100, "0.00");
				// Heating results are scaled and rounded the same way as cooling. For example, a
				// HeatInputRatio of 0.8 becomes 80.00.
				string heatInputText = Strings.Format(calculation.HeatInputRatio * 100, "0.00");

				//Output to file
				heatWriter.Write(" ," + heatRatioText + " ," + heatCapacityText + " ," + heatInputText);
				// No space follows the second comma here, so a heating row for ratio 20 starts "
				// ,20 ," and then the capacity figure.
				heatWriter.WriteLine();

				// Cleared after reading, as in the cooling sweep, before the next pass rebuilds
				// the units.
				calculation.Clear();
			}
			heatWriter.WriteLine();
			// Closing here flushes PLheat.csv. The finally block then calls Close again on both
			// writers, which StreamWriter allows after the first close.
			heatWriter.Close();
			}
			finally
			{
			// Runs when both sweeps finish, and also when an exception leaves the method early, so
			// both files are closed.
			coolWriter?.Close();
			// The null-conditional call skips a writer whose constructor never ran. A second Close
			// on a writer that is already closed has no further effect.
			heatWriter?.Close();
			// The button is re-enabled last, after both files are released, whether the sweeps
			// completed or threw.
			Button3.Enabled = true;
			}
		}
	}
}
