/*
 * Handles a button click that checks a heat-exchanger design typed into the form against one
 * outdoor-unit combination, then writes a heating capacity table to a CSV file. It reads the tube
 * geometry and computes the tube volume. The checked radio button picks the unit combination, and
 * the code runs a volume range check, evaporating temperature, volume ratio, circulation, gas
 * velocity, pressure drop and an air-volume check, counting every failure in ngCount. For each
 * outdoor wet-bulb and indoor dry-bulb pair it loads the units into one PACCalculation, runs it
 * and writes a capacity or NG. One cell also reruns with the form's own conditions to fill the
 * heat and cool capacity boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Talvato.CalculationObjects;

namespace WindowsApplication1;

public partial class Form1 : Form {
	/// <summary>
	/// Expects one of RadioButton5 to RadioButton10 to be checked. If none is, no branch runs:
	/// airVolumeRatio stays 0 and fails the 0.7 bound, so every cell comes out NG, and
	/// SystemCapacity is 0, which falls to the switch default.
	/// </summary>
	private void Button6_Click(object sender, EventArgs e) {
		double airVolumeRatio = 0d;
		double evaporatingTemperature;
		double circulationAmount = 0.0;
		string COOL_CAP;
		string HEAT_CAP;
		string CAP;
		double gasVelocity = 0d;
		double VR = 0d;

		// Both buttons stay disabled for the whole run and are re-enabled in the finally block,
		// even when a parse or calculation throws.
		Button6.Enabled = false;
		Button4.Enabled = false;
		// Starts as null so that the finally block's sw?.Close() skips the close when an exception
		// comes before the file is opened.
		StreamWriter sw = null;
		try {



		// One calculation object serves every table cell. Units and temperatures are loaded before
		// each run and cleared after it.
		PACCalculation calculation = new PACCalculation();
		calculation.Clear();
		calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
		// Each choice's volume window pairs a Level bound as minimum with a Pipe bound as maximum:
		// 10 HP 2.8 to 5.4, 20 HP 5.6 to 10.7, 30 HP 8.4 to 16.1, 40 HP 11.2 to 21.4, 50 HP 14 to
		// 26.8, 60 HP 16.8 to 32.1.
		double tme_Level1MinValue = 2.8;
		double tme_Level1MaxValue = 5.6;
		double tme_Level2MinValue = 8.4;
		double tme_Level2MaxValue = 11.2;
		double tme_Level3MinValue = 14d;
		double tme_Level3MaxValue = 16.8;
		double tme_Level1Pipe15m = 5.4;
		double tme_Level1Pipe30m = 10.7;
		double tme_Level2Pipe15m = 16.1;
		double tme_Level2Pipe30m = 21.4;
		double tme_Level3Pipe15m = 26.8;
		double tme_Level3Pipe30m = 32.1;

		// ************************ //
		decimal n8HpUnits = 0m;
		// Per-size unit counts set by the radio branches. They weight SystemCapacity, and each one
		// sets how many units of that size the loops below add to every cell's calculation.
		decimal n10HpUnits = 0m;
		decimal n12HpUnits = 0m;
		decimal n14HpUnits = 0m;
		decimal n16HpUnits = 0m;
		decimal n18HpUnits = 0m;
		decimal n20HpUnits = 0m;

		// Each limit is 500 m3/h per HP of the matching choice. airVolumeRatio is the typed air volume
		// divided by it.
		decimal m20kLimit = 5000m;
		decimal m40kLimit = 10000m;
		decimal m60kLimit = 15000m;
		decimal m80kLimit = 20000m;
		decimal m100kLimit = 25000m;
		decimal m114kLimit = 30000m;

		// Counts failed checks. Any value above zero forces every table cell and both capacity
		// boxes to NG.
		decimal ngCount = 0m;
		// ************************ //

		double TubeSize = Conversions.ToDouble(Tube_size_TB.Text);
		Conversions.ToDouble(AirVolume_TB.Text);
		double tubeSheetDistance = Conversions.ToDouble(Tube_sheet_TB.Text);

		double path = Conversions.ToDouble(No_path_TB.Text);
		double step = Conversions.ToDouble(No_step_TB.Text);
		double N = Conversions.ToDouble(No_row_TB.Text);

		// The volume of N times step tubes of length tubeSheetDistance, using 3.14 for pi; with
		// millimetre inputs, dividing by 1,000,000 gives litres. Example: diameter 10, length
		// 1000, 4 rows, 10 steps gives 25 × 3.14 × 1000 × 4 × 10 / 1e6 = 3.14, shown as "3.14".
		// The range checks below parse this rounded text back.
		string tubeVolume = Strings.Format(Math.Pow(TubeSize / 2d, 2d) * 3.14 * tubeSheetDistance * N * step / 1000000d, "0.00");
		ResultVolume.Text = tubeVolume;

		// Only the first checked button's branch runs. Each branch sets the unit mix, divides the
		// air volume by its limit, checks the volume window and derives gas velocity.
		if (RadioButton5.Checked) {
			n10HpUnits = 1m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m20kLimit);
			// For 10 HP the volume must lie within 2.8 to 5.4; the 3.14 example passes. The
			// non-short-circuit | evaluates both comparisons, with the same result as ||.
			if (Conversions.ToDouble(tubeVolume) < tme_Level1MinValue | Conversions.ToDouble(tubeVolume) > tme_Level1Pipe15m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			// The capacity argument in each branch (28, 56, 85, 113, 140, 168) equals COOL_CAP for
			// the same total in the switch below, so the two must change together. airVolumeRatio times the
			// limit gives back the typed air volume.
			evaporatingTemperature = Te_calc(19, 53.280338668, 28d, airVolumeRatio * Convert.ToDouble(m20kLimit), 0.9d);
			// VR depends only on the evaporating temperature. It feeds the circulation amount here
			// and PressDrop later.
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(28, Gas_outlet_E(evaporatingTemperature), VR));
			// The gas velocity uses the circulation amount spread over the number of paths and the
			// tube diameter.
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton6.Checked) {
			// One 20 HP unit gives a total of 20.
			n20HpUnits = 1m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m40kLimit);
			if (Conversions.ToDouble(tubeVolume) < tme_Level1MaxValue | Conversions.ToDouble(tubeVolume) > tme_Level1Pipe30m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			evaporatingTemperature = Te_calc(19, 53.280338668, 56d, airVolumeRatio * Convert.ToDouble(m40kLimit), 0.9d);
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(56, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton7.Checked) {

			// One 14 HP and one 16 HP unit give a total of 30.
			n14HpUnits = 1m;
			n16HpUnits = 1m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m60kLimit);
			if (Conversions.ToDouble(tubeVolume) < tme_Level2MinValue | Conversions.ToDouble(tubeVolume) > tme_Level2Pipe15m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			evaporatingTemperature = Te_calc(19, 53.280338668, 85d, airVolumeRatio * Convert.ToDouble(m60kLimit), 0.9d);
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(85, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton8.Checked) {
			// Two 20 HP units give a total of 40.
			n20HpUnits = 2m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m80kLimit);
			if (Conversions.ToDouble(tubeVolume) < tme_Level2MaxValue | Conversions.ToDouble(tubeVolume) > tme_Level2Pipe30m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			evaporatingTemperature = Te_calc(19, 53.280338668, 113d, airVolumeRatio * Convert.ToDouble(m80kLimit), 0.9d);
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(113, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton9.Checked) {
			// Two 16 HP units and one 18 HP unit give 32 + 18 = 50.
			n16HpUnits = 2m;
			n18HpUnits = 1m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m100kLimit);
			if (Conversions.ToDouble(tubeVolume) < tme_Level3MinValue | Conversions.ToDouble(tubeVolume) > tme_Level3Pipe15m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			evaporatingTemperature = Te_calc(19, 53.280338668, 140d, airVolumeRatio * Convert.ToDouble(m100kLimit), 0.9d);
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(140, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton10.Checked) {
			// Three 20 HP units give a total of 60.
			n20HpUnits = 3m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m114kLimit);
			if (Conversions.ToDouble(tubeVolume) < tme_Level3MaxValue | Conversions.ToDouble(tubeVolume) > tme_Level3Pipe30m) {
				Result_HeV.Text = "-> NG";
				ngCount += 1m;
			} else {
				Result_HeV.Text = "-> OK";
			}

			evaporatingTemperature = Te_calc(19, 53.280338668, 168d, airVolumeRatio * Convert.ToDouble(m114kLimit), 0.9d);
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(168, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		}

		// Tube length per path: with distance 1000, 10 steps, 4 rows and 2 paths, SA is 1000 × 10
		// × 4 / 2 = 20000.
		double SA = tubeSheetDistance * step * N / path;

		// When no branch ran, gasVelocity and VR are still 0 here.
		double pressureDrop = PressDrop(SA, gasVelocity, TubeSize, VR);

		// A pressure drop above 1 overrides the volume verdict. Otherwise an NG from the volume
		// check is kept, and its count in ngCount stays.
		if (pressureDrop > 1d) {
			Result_HeV.Text = "-> NG(Pressure drop is high)";
			ngCount += 1m;
		} else if (Result_HeV.Text == "-> NG") {
			Result_HeV.Text = "-> NG";
		} else {
			Result_HeV.Text = "-> OK";
		}

		// airVolumeRatio must lie within 0.7 to 1.0 inclusive, e.g. 3500 to 5000 m3/h for the 10 HP choice.
		if (airVolumeRatio > 1d | airVolumeRatio < 0.7d) {
			Result_AirV.Text = "-> NG";
			ngCount += 1m;
		} else {
			Result_AirV.Text = "-> OK";
		}

		// Weighted sum of the unit counts. The 50 HP choice gives 16 × 2 + 18 × 1 = 50 and selects
		// case 50.
		int SystemCapacity = Convert.ToInt32(8m *n8HpUnits + 10m * n10HpUnits + 12m * n12HpUnits + 14m * n14HpUnits + 16m * n16HpUnits + 18m * n18HpUnits + 20m * n20HpUnits);

		// The default case serves the 60 HP choice, and also a total of 0 when no radio button is
		// checked.
		switch (SystemCapacity) {
		case 10:
			COOL_CAP = Conversions.ToString(28d);
			HEAT_CAP = Conversions.ToString(31.5);
			break;
		case 20:
			COOL_CAP = Conversions.ToString(56d);
			HEAT_CAP = Conversions.ToString(63d);
			break;
		case 30:
			COOL_CAP = Conversions.ToString(85d);
			HEAT_CAP = Conversions.ToString(95d);
			break;
		case 40:
			COOL_CAP = Conversions.ToString(113);
			HEAT_CAP = Conversions.ToString(127);
			break;
		case 50:
			COOL_CAP = Conversions.ToString(140);
			HEAT_CAP = Conversions.ToString(155);
			break;
		default:
			COOL_CAP = Conversions.ToString(168);
			HEAT_CAP = Conversions.ToString(189);
			break;
		}

		// Creates Tempheat.csv in the current working directory, or overwrites it if it exists.
		sw = new("Tempheat.csv");
		sw.WriteLine("System capacity: " + Strings.Format(SystemCapacity, "0") + " HP" + ",,,,,,,Ver1.00  Apr 2012");
		// These header rows echo the raw text box contents, not the parsed numbers.
		sw.WriteLine("Inside diameter of HEX: " + Tube_size_TB.Text + " mm");
		sw.WriteLine("Distance between tube sheets: " + Tube_sheet_TB.Text + " mm");
		sw.WriteLine("No of paths: " + No_path_TB.Text);
		sw.WriteLine("No of steps: " + No_step_TB.Text);
		sw.WriteLine("No of rows: " + No_row_TB.Text);
		sw.WriteLine("Air volume: " + AirVolume_TB.Text + " m3/h");
		sw.WriteLine(",");
		sw.WriteLine("Heating Capacity table(kW)");
		sw.WriteLine(",,Indoor temperature(DB)");
		// The seven indoor headings match indoorHeatDBs in order, which the inner loop walks as i from
		// 0 to 6.
		sw.WriteLine(",,15,17,19,20,21,23,25");

		// Only indices 1 to 12 are read, since j runs from 1 through 12. That gives 12 table rows
		// from -20 to 15.
		decimal[] outdoorHeatWBs = { -25m, -20m, -15m, -10m, -5m, -2.5m, 0m, 2m, 5m, 6m, 7.5m, 10m, 15m, 18m };
		decimal[] indoorHeatDBs = { 15m, 17m, 19m, 20m, 21m, 23m, 25m };

		// j starts at 1, so outdoorHeatWBs[0] is never read.
		int j = 1;

		// Twelve outdoor rows times seven indoor columns give 84 cells, and each cell runs a full
		// calculation.
		do {
			int i = 0;

			do {
				decimal outdoorHeatWB = outdoorHeatWBs[j];
				decimal indoorHeatDB = indoorHeatDBs[i];

				// 8HP Inverter
				for (decimal ii = 1m; ii <= n8HpUnits; ii += 1m) {
					// A new unit object is built on each pass. The loop runs once per counted unit
					// and not at all when the count is 0.
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 8m;
					unit.CoolRatedCapacity = 22.4m;
					unit.CoolHighPressure = 2.815m;
					unit.CoolLowPressure = 0.907m;
					unit.CoolFanCount = 1;
					unit.CoolFanRPM = 700m;
					unit.HeatRatedCapacity = 25m;
					unit.HeatHighPressure = 2.478m;
					unit.HeatLowPressure = 0.686m;
					unit.HeatFanCount = 1;
					unit.HeatFanRPM = 540m;
					unit.HeatInvCompRatedCycle = 72m;
					unit.HeatInvCompMaxCycle = 80m;
					unit.HeatInvExclusionCapacity = 60m;
					unit.HeatFixedVelocityExclusionCapacity1 = 0m;
					unit.HeatFixedVelocityExclusionCapacity2 = 0m;
					unit.ToRatedCapacitySurplusEnergy = 1.11m;
					unit.RatedCirculation = 4320m;
					unit.MaxCirculation = 4800m;
					calculation.AddOutdoorUnit(unit);
				}

				// 10HP Inverter
				for (decimal ii = 1m; ii <= n10HpUnits; ii += 1m) {
					// Each size block differs only in its rated, pressure, fan, cycle and
					// circulation figures. The sequence is the same as in the 8 HP block.
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 10m;
					unit.CoolRatedCapacity = 28m;
					unit.CoolHighPressure = 2.925m;
					unit.CoolLowPressure = 0.825m;
					unit.CoolFanCount = 1;
					unit.CoolFanRPM = 730m;
					unit.HeatRatedCapacity = 31.5m;
					unit.HeatHighPressure = 2.746m;
					unit.HeatLowPressure = 0.639m;
					unit.HeatFanCount = 1;
					unit.HeatFanRPM = 700m;
					unit.HeatInvCompRatedCycle = 62m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 41.6m;
					unit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					unit.HeatFixedVelocityExclusionCapacity2 = 0m;
					unit.ToRatedCapacitySurplusEnergy = 1.27m;
					unit.RatedCirculation = 5819m;
					unit.MaxCirculation = 7400m;
					calculation.AddOutdoorUnit(unit);
				}

				// 12HP Inverter
				for (decimal ii = 1m; ii <= n12HpUnits; ii += 1m) {
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 12m;
					unit.CoolRatedCapacity = 33.5m;
					unit.CoolHighPressure = 2.823m;
					unit.CoolLowPressure = 0.864m;
					unit.CoolFanCount = 1;
					unit.CoolFanRPM = 900m;
					unit.HeatRatedCapacity = 37.5m;
					unit.HeatHighPressure = 2.59m;
					unit.HeatLowPressure = 0.628m;
					unit.HeatFanCount = 1;
					unit.HeatFanRPM = 1000m;
					unit.HeatInvCompRatedCycle = 70m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 41.6m;
					unit.HeatFixedVelocityExclusionCapacity1 = 74m;
					unit.HeatFixedVelocityExclusionCapacity2 = 0m;
					unit.ToRatedCapacitySurplusEnergy = 1.19m;
					unit.RatedCirculation = 6501m;
					unit.MaxCirculation = 7749m;
					calculation.AddOutdoorUnit(unit);
				}

				// 14HP Inverter
				for (decimal ii = 1m; ii <= n14HpUnits; ii += 1m) {
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 14m;
					unit.CoolRatedCapacity = 40m;
					unit.CoolHighPressure = 2.909m;
					unit.CoolLowPressure = 0.819m;
					unit.CoolFanCount = 1;
					unit.CoolFanRPM = 970m;
					unit.HeatRatedCapacity = 45m;
					unit.HeatHighPressure = 2.712m;
					unit.HeatLowPressure = 0.623m;
					unit.HeatFanCount = 1;
					unit.HeatFanRPM = 950m;
					unit.HeatInvCompRatedCycle = 82.5m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 60m;
					unit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					unit.HeatFixedVelocityExclusionCapacity2 = 0m;
					unit.ToRatedCapacitySurplusEnergy = 1.13m;
					unit.RatedCirculation = 8190m;
					unit.MaxCirculation = 9240m;
					calculation.AddOutdoorUnit(unit);
				}

				// 16HP Inverter
				for (decimal ii = 1m; ii <= n16HpUnits; ii += 1m) {
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 16m;
					unit.CoolRatedCapacity = 45m;
					unit.CoolHighPressure = 3.002m;
					unit.CoolLowPressure = 0.861m;
					unit.CoolFanCount = 1;
					unit.CoolFanRPM = 1000m;
					unit.HeatRatedCapacity = 50m;
					unit.HeatHighPressure = 2.787m;
					unit.HeatLowPressure = 0.6m;
					unit.HeatFanCount = 1;
					unit.HeatFanRPM = 1000m;
					unit.HeatInvCompRatedCycle = 85.5m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 60m;
					unit.HeatFixedVelocityExclusionCapacity1 = 74m;
					unit.HeatFixedVelocityExclusionCapacity2 = 0m;
					unit.ToRatedCapacitySurplusEnergy = 1.1m;
					unit.RatedCirculation = 8719m;
					unit.MaxCirculation = 9589m;
					calculation.AddOutdoorUnit(unit);
				}

				// 18HP Inverter
				for (decimal ii = 1m; ii <= n18HpUnits; ii += 1m) {
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 18m;
					unit.CoolRatedCapacity = 50m;
					unit.CoolHighPressure = 2.84m;
					unit.CoolLowPressure = 0.801m;
					unit.CoolFanCount = 2;
					unit.CoolFanRPM = 700m;
					unit.HeatRatedCapacity = 56m;
					unit.HeatHighPressure = 2.817m;
					unit.HeatLowPressure = 0.626m;
					unit.HeatFanCount = 2;
					unit.HeatFanRPM = 670m;
					unit.HeatInvCompRatedCycle = 58.5m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 60m;
					unit.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					unit.HeatFixedVelocityExclusionCapacity2 = 66.8m;
					unit.ToRatedCapacitySurplusEnergy = 1.25m;
					unit.RatedCirculation = 9990m;
					unit.MaxCirculation = 12480m;
					calculation.AddOutdoorUnit(unit);
				}

				// 20HP Inverter
				for (decimal ii = 1m; ii <= n20HpUnits; ii += 1m) {
					PACOutdoorUnit unit = new PACOutdoorUnit();
					unit.HorsePower = 20m;
					unit.CoolRatedCapacity = 56m;
					unit.CoolHighPressure = 2.92m;
					unit.CoolLowPressure = 0.774m;
					unit.CoolFanCount = 2;
					unit.CoolFanRPM = 750m;
					unit.HeatRatedCapacity = 63m;
					unit.HeatHighPressure = 2.872m;
					unit.HeatLowPressure = 0.607m;
					unit.HeatFanCount = 2;
					unit.HeatFanRPM = 760m;
					unit.HeatInvCompRatedCycle = 60m;
					unit.HeatInvCompMaxCycle = 100m;
					unit.HeatInvExclusionCapacity = 60m;
					unit.HeatFixedVelocityExclusionCapacity1 = 74m;
					unit.HeatFixedVelocityExclusionCapacity2 = 74m;
					unit.ToRatedCapacitySurplusEnergy = 1.22m;
					unit.RatedCirculation = 10778m;
					unit.MaxCirculation = 13178m;
					calculation.AddOutdoorUnit(unit);
				}

				// The cooling inputs are parsed again in every cell and do not change between
				// cells.
				decimal outdoorCoolDB = Conversions.ToDecimal(TextBox1.Text);
				decimal insideCoolWB = Conversions.ToDecimal(TextBox4.Text);

				// The fixed 24.0 outdoor cooling wet-bulb and 7.0 outdoor heating dry-bulb are
				// used in every cell.
				var outside = calculation.OutsideTemperature;
				outside.CoolDB = outdoorCoolDB;
				outside.CoolWB = 24.0m;
				outside.HeatDB = 7.0m;
				// The outdoorHeatWBs value goes in as the outdoor heating wet-bulb, and the indoorHeatDBs
				// value as the inside heating dry-bulb. The CSV labels follow this use: outdoor
				// rows are marked "temp(WB)" and indoor columns "(DB)".
				outside.HeatWB = outdoorHeatWB;
				var inside = calculation.InsideTemperature;
				inside.CoolDB = 27.0m;
				inside.CoolWB = insideCoolWB;
				inside.HeatDB = indoorHeatDB;
				inside.HeatWB = 14.5m;

				// The ratio goes in as a percentage: airVolumeRatio 0.9 becomes 90.
				string ratioText = (airVolumeRatio * 100d).ToString();
				calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);
				calculation.HeatCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);

				// The run uses the units and conditions loaded above. Its results are read from
				// WholeOutdoorUnits and the capacity ratios.
				calculation.StartCalculation();

				// Example: if PtoT returns 50, CH is 30. With HeatCapacityRatio 0.9 and airVolumeRatio 0.9,
				// CH_La is 30, so at indoor 15 COP_T is 45 and passes the 40 limit below.
				double CH = PtoT(Convert.ToDouble(calculation.WholeOutdoorUnits.HeatHighPressure)) - 20d;
				double CH_La = CH *Convert.ToDouble(calculation.HeatCapacityRatio) / airVolumeRatio;
				double COP_T = Convert.ToDouble(indoorHeatDB) + CH_La;

				// Any NG counted earlier in ngCount makes every cell NG, whatever the calculated
				// values.
				if (COP_T < 40d || ngCount > 0m) {
					CAP = "NG";
				} else {
					// The heating capacity ratio scales HEAT_CAP for the chosen total. For
					// example, 0.8 × 63 for 20 HP gives 50.4, written as "50.4".
					double value = Convert.ToDouble(calculation.HeatCapacityRatio) * Conversions.ToDouble(HEAT_CAP);
					CAP = Strings.Format(value, "0.0");
				}
				string wb = Conversions.ToString(outdoorHeatWB);

				// The first indoor column opens each row with the outdoor value. The rows for
				// outdoorHeatWBs[1] and outdoorHeatWBs[2] also carry the two halves of the row label
				// "Outdoor temp(WB)".
				if (indoorHeatDB == 15m) {
					// This relies on indoorHeatDBs[0] being 15. If that value changes, no cell
					// opens a row and the outdoor value column is lost.
					if (outdoorHeatWB == outdoorHeatWBs[1]) {
						sw.Write("Outdoor," + wb + "," + CAP);
					} else if (outdoorHeatWB == outdoorHeatWBs[2]) {
						sw.Write("temp(WB)," + wb + "," + CAP);
					} else {
						sw.Write("," + wb + "," + CAP);
					}
				} else {
					// Each later cell adds only its own value. A row is therefore label, outdoor
					// value, then the seven cells under the indoor heading written above.
					sw.Write("," + CAP);
				}

				// Cell j == 1, i == 1 reruns the calculation with the form's heating conditions
				// from TextBox6 and TextBox7 to fill the result boxes.
				if (j == 1 & i == 1) {
					var rerunOutside = calculation.OutsideTemperature;
					rerunOutside.CoolDB = Conversions.ToDecimal(TextBox1.Text);
					rerunOutside.CoolWB = 24.0m;
					rerunOutside.HeatDB = 7.0m;
					rerunOutside.HeatWB = Conversions.ToDecimal(TextBox6.Text);

					var rerunInside = calculation.InsideTemperature;
					rerunInside.CoolDB = 27.0m;
					rerunInside.CoolWB = Conversions.ToDecimal(TextBox4.Text);
					rerunInside.HeatDB = Conversions.ToDecimal(TextBox7.Text);
					rerunInside.HeatWB = 14.5m;

					calculation.StartCalculation();

					// Same derivation as the table cell, now from the rerun's high pressure and
					// capacity ratio.
					CH = PtoT(Convert.ToDouble(calculation.WholeOutdoorUnits.HeatHighPressure)) - 20d;
					CH_La = CH *Convert.ToDouble(calculation.HeatCapacityRatio) / airVolumeRatio;
					COP_T = Convert.ToDouble(indoorHeatDB) + CH_La;

					if (COP_T < 40d || ngCount > 0m) {
						HeatCapaTxt.Text = "NG";
					} else {
						double heatCapacity = Convert.ToDouble(calculation.HeatCapacityRatio) * Conversions.ToDouble(HEAT_CAP);
						HeatCapaTxt.Text = Strings.Format(heatCapacity, "0.0");
					}

					// The cool capacity box uses the same heating-based COP_T test. When it
					// passes, it scales COOL_CAP by the cooling capacity ratio.
					if (COP_T < 40d || ngCount > 0m) {
						CoolCapaTxt.Text = "NG";
					} else {
						double coolCapacity = Convert.ToDouble(calculation.CoolCapacityRatio) * Conversions.ToDouble(COOL_CAP);
						CoolCapaTxt.Text = Strings.Format(coolCapacity, "0.0");
					}
					// Clearing after the rerun leaves the object empty for the next cell's unit
					// loops.
					calculation.Clear();
				} else {
					// Clear runs before the next cell because the unit loops above add the whole
					// combination again on every pass. The j == 1, i == 1 cell clears after its
					// rerun.
					calculation.Clear();
				}

				i += 1;
			} while (i <= 6);
			// Ends the row with the line break.
			sw.WriteLine();
			// The loop stops after j reaches 12, so outdoorHeatWBs[13] is not read either.
			j += 1;
		} while (j <= 12);
		sw.WriteLine();
		// The finally block then calls Close again through sw?.Close(); StreamWriter accepts a
		// second Close.
		sw.Close();

		} finally {
		// There is no catch, so an exception still propagates after the file is closed and the
		// buttons are re-enabled.
		sw?.Close();
		Button6.Enabled = true;
		Button4.Enabled = true;
		}

	}
}
