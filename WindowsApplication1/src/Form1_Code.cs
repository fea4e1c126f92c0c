using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Talvato.CalculationObjects;

namespace WindowsApplication1;

public partial class Form1 : Form {
	private void Button6_Click(object sender, EventArgs e) {
		double airVolumeRatio = 0d;
		double evaporatingTemperature;
		double circulationAmount = 0.0;
		string COOL_CAP;
		string HEAT_CAP;
		string CAP;
		double gasVelocity = 0d;
		double VR = 0d;

		// Both buttons stay disabled until the calculation and CSV writing finish, so a second run
		// cannot start meanwhile.
		Button6.Enabled = false;
		Button4.Enabled = false;
		StreamWriter sw = null;
		try {



		PACCalculation calculation = new PACCalculation();
		calculation.Clear();
		calculation.CalculationMode = PACCalculation.PACCalculationModeKeys.Normal;
		// Each choice accepts volumes from a lower value up to a Pipe15m or Pipe30m value: 2.8 to
		// 5.4 for 10 HP, 5.6 to 10.7 for 20 HP, up to 16.8 to 32.1 for 60 HP. Lower bounds rise by
		// 2.8 per 10 HP step.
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

		decimal ngCount = 0m;
		// ************************ //

		double TubeSize = Conversions.ToDouble(Tube_size_TB.Text);
		Conversions.ToDouble(AirVolume_TB.Text);
		double tubeSheetDistance = Conversions.ToDouble(Tube_sheet_TB.Text);

		double path = Conversions.ToDouble(No_path_TB.Text);
		double step = Conversions.ToDouble(No_step_TB.Text);
		double N = Conversions.ToDouble(No_row_TB.Text);

		// Tube inside volume in litres: 3.14 times radius squared, times sheet distance, rows and
		// steps, with mm3 divided by 1,000,000. Example: an 8 mm tube, 1000 mm, 4 rows and 20
		// steps give 16 x 3.14 x 1000 x 80 / 1e6 = "4.02". The range checks below compare this
		// rounded string, not the raw value.
		string tubeVolume = Strings.Format(Math.Pow(TubeSize / 2d, 2d) * 3.14 * tubeSheetDistance * N * step / 1000000d, "0.00").ToString();
		ResultVolume.Text = tubeVolume;

		if (RadioButton5.Checked) {
			n10HpUnits = 1m;
			airVolumeRatio = Conversions.ToDouble(AirVolume_TB.Text) / Convert.ToDouble(m20kLimit);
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
			VR = VolumeRatio(evaporatingTemperature);
			circulationAmount = Conversions.ToDouble(CirculationAmount(28, Gas_outlet_E(evaporatingTemperature), VR));
			gasVelocity = RefSpeed(circulationAmount, path, TubeSize);
		} else if (RadioButton6.Checked) {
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

		// Tube length per path in mm: sheet distance times steps and rows, split over the paths,
		// e.g. 1000 x 20 x 4 / 4 = 20000.
		double SA = tubeSheetDistance * step * N / path;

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

		// Sum of HP over the chosen units. The 14+16 choice gives 30 and the 2x16+18 choice gives
		// 50. The 3x20 choice gives 60, which falls to the default case along with any total not
		// listed.
		int SystemCapacity = Convert.ToInt32(8m *n8HpUnits + 10m * n10HpUnits + 12m * n12HpUnits + 14m * n14HpUnits + 16m * n16HpUnits + 18m * n18HpUnits + 20m * n20HpUnits);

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

		// Written to the working directory under a fixed name, overwriting any existing file.
		sw = new("Tempheat.csv");
		sw.WriteLine("System capacity: " + Strings.Format(SystemCapacity, "0").ToString() + " HP" + ",,,,,,,Ver1.00  Apr 2012");
		sw.WriteLine("Inside diameter of HEX: " + Tube_size_TB.Text + " mm");
		sw.WriteLine("Distance between tube sheets: " + Tube_sheet_TB.Text + " mm");
		sw.WriteLine("No of paths: " + No_path_TB.Text);
		sw.WriteLine("No of steps: " + No_step_TB.Text);
		sw.WriteLine("No of rows: " + No_row_TB.Text);
		sw.WriteLine("Air volume: " + AirVolume_TB.Text + " m3/h");
		sw.WriteLine(",");
		sw.WriteLine("Heating Capacity table(kW)");
		sw.WriteLine(",,Indoor temperature(DB)");
		// The seven indoor headings match IndoorWB in order, which the inner loop walks as i from
		// 0 to 6.
		sw.WriteLine(",,15,17,19,20,21,23,25");

		decimal[] OutdoorDB = { -25m, -20m, -15m, -10m, -5m, -2.5m, 0m, 2m, 5m, 6m, 7.5m, 10m, 15m, 18m };
		decimal[] IndoorWB = { 15m, 17m, 19m, 20m, 21m, 23m, 25m };

		// j starts at 1, so OutdoorDB[0] is never read.
		int j = 1;

		do {
			int i = 0;

			do {
				decimal outdoor_env_dbtemp = OutdoorDB[j];
				decimal indoor_env_wbtemp = IndoorWB[i];

				// 8HP Inverter
				for (decimal ii = 1m; ii <= n8HpUnits; ii += 1m) {
					// Rated data for one unit of this size. Each pass adds one unit, so n20HpUnits
					// = 3 adds three identical units and a count of 0 adds none.
					PACOutdoorUnit pacOutdoorUnit2 = new PACOutdoorUnit();
					var withBlock2 = pacOutdoorUnit2;
					withBlock2.HorsePower = 8m;
					withBlock2.CoolRatedCapacity = 22.4m;
					withBlock2.CoolHighPressure = 2.815m;
					withBlock2.CoolLowPressure = 0.907m;
					withBlock2.CoolFanCount = 1;
					withBlock2.CoolFanRPM = 700m;
					withBlock2.HeatRatedCapacity = 25m;
					withBlock2.HeatHighPressure = 2.478m;
					withBlock2.HeatLowPressure = 0.686m;
					withBlock2.HeatFanCount = 1;
					withBlock2.HeatFanRPM = 540m;
					withBlock2.HeatInvCompRatedCycle = 72m;
					withBlock2.HeatInvCompMaxCycle = 80m;
					withBlock2.HeatInvExclusionCapacity = 60m;
					withBlock2.HeatFixedVelocityExclusionCapacity1 = 0m;
					withBlock2.HeatFixedVelocityExclusionCapacity2 = 0m;
					withBlock2.ToRatedCapacitySurplusEnergy = 1.11m;
					withBlock2.RatedCirculation = 4320m;
					withBlock2.MaxCirculation = 4800m;
					calculation.AddOutdoorUnit(pacOutdoorUnit2);
				}

				// 10HP Inverter
				for (decimal ii = 1m; ii <= n10HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit3 = new PACOutdoorUnit();
					var withBlock3 = pacOutdoorUnit3;
					withBlock3.HorsePower = 10m;
					withBlock3.CoolRatedCapacity = 28m;
					withBlock3.CoolHighPressure = 2.925m;
					withBlock3.CoolLowPressure = 0.825m;
					withBlock3.CoolFanCount = 1;
					withBlock3.CoolFanRPM = 730m;
					withBlock3.HeatRatedCapacity = 31.5m;
					withBlock3.HeatHighPressure = 2.746m;
					withBlock3.HeatLowPressure = 0.639m;
					withBlock3.HeatFanCount = 1;
					withBlock3.HeatFanRPM = 700m;
					withBlock3.HeatInvCompRatedCycle = 62m;
					withBlock3.HeatInvCompMaxCycle = 100m;
					withBlock3.HeatInvExclusionCapacity = 41.6m;
					withBlock3.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					withBlock3.HeatFixedVelocityExclusionCapacity2 = 0m;
					withBlock3.ToRatedCapacitySurplusEnergy = 1.27m;
					withBlock3.RatedCirculation = 5819m;
					withBlock3.MaxCirculation = 7400m;
					calculation.AddOutdoorUnit(pacOutdoorUnit3);
				}

				// 12HP Inverter
				for (decimal ii = 1m; ii <= n12HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit4 = new PACOutdoorUnit();
					var withBlock4 = pacOutdoorUnit4;
					withBlock4.HorsePower = 12m;
					withBlock4.CoolRatedCapacity = 33.5m;
					withBlock4.CoolHighPressure = 2.823m;
					withBlock4.CoolLowPressure = 0.864m;
					withBlock4.CoolFanCount = 1;
					withBlock4.CoolFanRPM = 900m;
					withBlock4.HeatRatedCapacity = 37.5m;
					withBlock4.HeatHighPressure = 2.59m;
					withBlock4.HeatLowPressure = 0.628m;
					withBlock4.HeatFanCount = 1;
					withBlock4.HeatFanRPM = 1000m;
					withBlock4.HeatInvCompRatedCycle = 70m;
					withBlock4.HeatInvCompMaxCycle = 100m;
					withBlock4.HeatInvExclusionCapacity = 41.6m;
					withBlock4.HeatFixedVelocityExclusionCapacity1 = 74m;
					withBlock4.HeatFixedVelocityExclusionCapacity2 = 0m;
					withBlock4.ToRatedCapacitySurplusEnergy = 1.19m;
					withBlock4.RatedCirculation = 6501m;
					withBlock4.MaxCirculation = 7749m;
					calculation.AddOutdoorUnit(pacOutdoorUnit4);
				}

				// 14HP Inverter
				for (decimal ii = 1m; ii <= n14HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit5 = new PACOutdoorUnit();
					var withBlock5 = pacOutdoorUnit5;
					withBlock5.HorsePower = 14m;
					withBlock5.CoolRatedCapacity = 40m;
					withBlock5.CoolHighPressure = 2.909m;
					withBlock5.CoolLowPressure = 0.819m;
					withBlock5.CoolFanCount = 1;
					withBlock5.CoolFanRPM = 970m;
					withBlock5.HeatRatedCapacity = 45m;
					withBlock5.HeatHighPressure = 2.712m;
					withBlock5.HeatLowPressure = 0.623m;
					withBlock5.HeatFanCount = 1;
					withBlock5.HeatFanRPM = 950m;
					withBlock5.HeatInvCompRatedCycle = 82.5m;
					withBlock5.HeatInvCompMaxCycle = 100m;
					withBlock5.HeatInvExclusionCapacity = 60m;
					withBlock5.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					withBlock5.HeatFixedVelocityExclusionCapacity2 = 0m;
					withBlock5.ToRatedCapacitySurplusEnergy = 1.13m;
					withBlock5.RatedCirculation = 8190m;
					withBlock5.MaxCirculation = 9240m;
					calculation.AddOutdoorUnit(pacOutdoorUnit5);
				}

				// 16HP Inverter
				for (decimal ii = 1m; ii <= n16HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit6 = new PACOutdoorUnit();
					var withBlock6 = pacOutdoorUnit6;
					withBlock6.HorsePower = 16m;
					withBlock6.CoolRatedCapacity = 45m;
					withBlock6.CoolHighPressure = 3.002m;
					withBlock6.CoolLowPressure = 0.861m;
					withBlock6.CoolFanCount = 1;
					withBlock6.CoolFanRPM = 1000m;
					withBlock6.HeatRatedCapacity = 50m;
					withBlock6.HeatHighPressure = 2.787m;
					withBlock6.HeatLowPressure = 0.6m;
					withBlock6.HeatFanCount = 1;
					withBlock6.HeatFanRPM = 1000m;
					withBlock6.HeatInvCompRatedCycle = 85.5m;
					withBlock6.HeatInvCompMaxCycle = 100m;
					withBlock6.HeatInvExclusionCapacity = 60m;
					withBlock6.HeatFixedVelocityExclusionCapacity1 = 74m;
					withBlock6.HeatFixedVelocityExclusionCapacity2 = 0m;
					withBlock6.ToRatedCapacitySurplusEnergy = 1.1m;
					withBlock6.RatedCirculation = 8719m;
					withBlock6.MaxCirculation = 9589m;
					calculation.AddOutdoorUnit(pacOutdoorUnit6);
				}

				// 18HP Inverter
				for (decimal ii = 1m; ii <= n18HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit7 = new PACOutdoorUnit();
					var withBlock7 = pacOutdoorUnit7;
					withBlock7.HorsePower = 18m;
					withBlock7.CoolRatedCapacity = 50m;
					withBlock7.CoolHighPressure = 2.84m;
					withBlock7.CoolLowPressure = 0.801m;
					withBlock7.CoolFanCount = 2;
					withBlock7.CoolFanRPM = 700m;
					withBlock7.HeatRatedCapacity = 56m;
					withBlock7.HeatHighPressure = 2.817m;
					withBlock7.HeatLowPressure = 0.626m;
					withBlock7.HeatFanCount = 2;
					withBlock7.HeatFanRPM = 670m;
					withBlock7.HeatInvCompRatedCycle = 58.5m;
					withBlock7.HeatInvCompMaxCycle = 100m;
					withBlock7.HeatInvExclusionCapacity = 60m;
					withBlock7.HeatFixedVelocityExclusionCapacity1 = 66.8m;
					withBlock7.HeatFixedVelocityExclusionCapacity2 = 66.8m;
					withBlock7.ToRatedCapacitySurplusEnergy = 1.25m;
					withBlock7.RatedCirculation = 9990m;
					withBlock7.MaxCirculation = 12480m;
					calculation.AddOutdoorUnit(pacOutdoorUnit7);
				}

				// 20HP Inverter
				for (decimal ii = 1m; ii <= n20HpUnits; ii += 1m) {
					PACOutdoorUnit pacOutdoorUnit8 = new PACOutdoorUnit();
					var withBlock8 = pacOutdoorUnit8;
					withBlock8.HorsePower = 20m;
					withBlock8.CoolRatedCapacity = 56m;
					withBlock8.CoolHighPressure = 2.92m;
					withBlock8.CoolLowPressure = 0.774m;
					withBlock8.CoolFanCount = 2;
					withBlock8.CoolFanRPM = 750m;
					withBlock8.HeatRatedCapacity = 63m;
					withBlock8.HeatHighPressure = 2.872m;
					withBlock8.HeatLowPressure = 0.607m;
					withBlock8.HeatFanCount = 2;
					withBlock8.HeatFanRPM = 760m;
					withBlock8.HeatInvCompRatedCycle = 60m;
					withBlock8.HeatInvCompMaxCycle = 100m;
					withBlock8.HeatInvExclusionCapacity = 60m;
					withBlock8.HeatFixedVelocityExclusionCapacity1 = 74m;
					withBlock8.HeatFixedVelocityExclusionCapacity2 = 74m;
					withBlock8.ToRatedCapacitySurplusEnergy = 1.22m;
					withBlock8.RatedCirculation = 10778m;
					withBlock8.MaxCirculation = 13178m;
					calculation.AddOutdoorUnit(pacOutdoorUnit8);
				}

				// Cooling conditions are read from the text boxes for every cell, and non-numeric
				// text throws here.
				decimal outdoorCoolDB = Conversions.ToDecimal(TextBox1.Text);
				decimal insideCoolWB = Conversions.ToDecimal(TextBox4.Text);

				var outside = calculation.OutsideTemperature;
				outside.CoolDB = outdoorCoolDB;
				outside.CoolWB = 24.0m;
				outside.HeatDB = 7.0m;
				// The OutdoorDB value goes in as the outdoor heating wet-bulb, and the IndoorWB
				// value as the inside heating dry-bulb. The CSV labels follow this use: outdoor
				// rows are marked "temp(WB)" and indoor columns "(DB)".
				outside.HeatWB = outdoor_env_dbtemp;
				var inside = calculation.InsideTemperature;
				inside.CoolDB = 27.0m;
				inside.CoolWB = insideCoolWB;
				inside.HeatDB = indoor_env_wbtemp;
				inside.HeatWB = 14.5m;

				// The ratio goes in as a percentage: airVolumeRatio 0.9 becomes 90.
				string ratioText = (airVolumeRatio * 100d).ToString();
				calculation.CoolCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);
				calculation.HeatCapacityRatioIndoorAndOutdoorUnits = Conversions.ToDecimal(ratioText);

				calculation.StartCalculation();

				// Example: if PtoT returns 50, CH is 30. With HeatCapacityRatio 0.9 and airVolumeRatio 0.9,
				// CH_La is 30, so at indoor 15 COP_T is 45 and passes the 40 limit below.
				double CH = PtoT(Convert.ToDouble(calculation.WholeOutdoorUnits.HeatHighPressure)) - 20d;
				double CH_La = CH *Convert.ToDouble(calculation.HeatCapacityRatio) / airVolumeRatio;
				double COP_T = Convert.ToDouble(indoor_env_wbtemp) + CH_La;

				// Any NG counted earlier in ngCount makes every cell NG, whatever the calculated
				// values.
				if (COP_T < 40d || ngCount > 0m) {
					CAP = "NG";
				} else {
					// Reported capacity is the ratio times the combination's rated heating
					// capacity, e.g. 0.9 x 63 = 56.7 for the 20 HP choice.
					double value = Convert.ToDouble(calculation.HeatCapacityRatio) * Conversions.ToDouble(HEAT_CAP);
					CAP = Strings.Format(value, "0.0").ToString();
				}
				string wb = Conversions.ToString(outdoor_env_dbtemp);

				// The first indoor column opens each row with the outdoor value. The rows for
				// OutdoorDB[1] and OutdoorDB[2] also carry the two halves of the row label
				// "Outdoor temp(WB)".
				if (indoor_env_wbtemp == 15m) {
					if (outdoor_env_dbtemp == OutdoorDB[1]) {
						sw.Write("Outdoor," + wb + "," + CAP);
					} else if (outdoor_env_dbtemp == OutdoorDB[2]) {
						sw.Write("temp(WB)," + wb + "," + CAP);
					} else {
						sw.Write("," + wb + "," + CAP);
					}
				} else {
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

					CH = PtoT(Convert.ToDouble(calculation.WholeOutdoorUnits.HeatHighPressure)) - 20d;
					CH_La = CH *Convert.ToDouble(calculation.HeatCapacityRatio) / airVolumeRatio;
					COP_T = Convert.ToDouble(indoor_env_wbtemp) + CH_La;

					if (COP_T < 40d || ngCount > 0m) {
						HeatCapaTxt.Text = "NG";
					} else {
						double value3 = Convert.ToDouble(calculation.HeatCapacityRatio) * Conversions.ToDouble(HEAT_CAP);
						HeatCapaTxt.Text = Strings.Format(value3, "0.0").ToString();
					}

					if (COP_T < 40d || ngCount > 0m) {
						CoolCapaTxt.Text = "NG";
					} else {
						double value4 = Convert.ToDouble(calculation.CoolCapacityRatio) * Conversions.ToDouble(COOL_CAP);
						CoolCapaTxt.Text = Strings.Format(value4, "0.0").ToString();
					}
					calculation.Clear();
				} else {
					// Clear runs before the next cell because the unit loops above add the whole
					// combination again on every pass. The j == 1, i == 1 cell clears after its
					// rerun.
					calculation.Clear();
				}

				i += 1;
			} while (i <= 6);
			sw.WriteLine();
			j += 1;
		} while (j <= 12);
		sw.WriteLine();
		sw.Close();

		} finally {
		sw?.Close();
		Button6.Enabled = true;
		Button4.Enabled = true;
		}

	}
}
