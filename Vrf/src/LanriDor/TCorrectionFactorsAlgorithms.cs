/*
 * Computes capacity correction percentages for VRF systems, where 100 means no correction, from
 * design temperatures and from the ratio of outdoor to indoor nominal capacity. Each public method
 * switches on a system type string, and per-unit lookups go through a shared TSData object held by
 * each class. For multi-unit series, every outdoor unit's ratio is combined as a mean weighted by
 * the unit's getOutdoorHP value. For GHP units, the IO-ratio methods store coolingN, heatingN,
 * RealKw and F16 values in each unit's correctionFactorInfo, and the GHP temperature branches read
 * those fields back. The IO-ratio methods must therefore run before the temperature ones.
 * TCorrectionFactors builds one of each corrector from the same TSData.
 */
using System;
using System.Collections;
using Vrf;

namespace LanriDor
{
	/// <summary>
	/// Each public method starts from 100 and changes it only for the system types it lists. The
	/// private ratio helpers are closed-form expressions in the design temperatures, some chosen by
	/// the unit's HP from talvatoData.
	/// </summary>
	public class TCorrectionByTemperature
	{
		/// <summary>
		/// Set once in the constructor. It supplies each model's HP, used as both weight and curve
		/// selector, and the GHP model records, whose absence leaves GHP results at 100.
		/// </summary>
		private TSData talvatoData;

		public TCorrectionByTemperature(TSData sd)
		{
			this.talvatoData = sd;
		}

		/// <summary>
		/// Returns the outdoor cooling capacity percentage for the design temperatures, with 100
		/// meaning no correction. Any systemType not listed, or a GHP model not found in
		/// talvatoData, leaves the result at 100. pTotalOUNomCooling and pTotalIUNomCooling are
		/// not read here.
		/// </summary>
		public float outdoorCoolingByTemperature(TOutdoor pOutdoor, double pTotalOUNomCooling, double pTotalIUNomCooling, string systemType, System.Collections.ArrayList outdoorUnits, TDesignConditions designConditions)
		{
			float corrTemp = 100f;
			TSOutdoor talvatoOutdoor;

			float totalOutdoorCoolingKW, 
				  residualIndoorUnitsCoolingKW;

			int i;
			float ratio, ouCoolingKW;

			switch (systemType)
			{
				case "Split":
				case "BigPACi":
                    corrTemp = TSplitCorrectionFactors.coolingByTemperature(designConditions);
					break;
				case "GHP":					
					talvatoOutdoor = talvatoData.getTalvatoOutdoor(pOutdoor.Model);

					if (talvatoOutdoor != null) 
					{								
						corrTemp = TGHPCorrectionFactors.coolingByTemperature(
							pOutdoor.correctionFactorInfo.coolingN, 
							talvatoOutdoor.magicKwCooling, 
							designConditions.cooling.indoorWetBulb,
							designConditions.cooling.outdoorDryBulb);
					}
					
					break;
					
				case "4":
				case "5_MF2":
				case "5_MF2_HighCOP":
				case "5":
				case "5N":
				case "Mini":
				case "Mini_H":
				case "6":
				case "6_1":
				case "6H":
				case "6H_1":
					
					// With an empty unit list the result stays 100. The loop adds each unit's
					// shortfall (1 - ratio/100) * HP and divides by the total HP, which gives the
					// HP-weighted mean ratio. Example: units of 8 and 12 HP with ratios 90 and 100
					// give a residual of 0.8 against 20, so (1 - 0.04) * 100 = 96. If every unit's
					// HP is 0, 0/0 makes the result NaN.
					if (outdoorUnits.Count > 0) 
					{
						totalOutdoorCoolingKW = 0;
						residualIndoorUnitsCoolingKW = 0;

						for (i = 0; i < outdoorUnits.Count; i++) 
						{
							ouCoolingKW = this.talvatoData.getOutdoorHP(((TOutdoor)outdoorUnits[i]).Model);
							totalOutdoorCoolingKW = totalOutdoorCoolingKW + ouCoolingKW;

							// These eight types use the outdoor dry-bulb cubic, which reads only
							// the model argument's temperatures. Types 4, 5 and 5N use the
							// wet-bulb and dry-bulb surface, whose curve is chosen by the unit's
							// HP.
							if (systemType == "6" || systemType == "6H" || systemType == "6_1" || systemType == "6H_1" || systemType == "5_MF2" || systemType == "5_MF2_HighCOP" || systemType == "Mini" || systemType == "Mini_H")
							{
								ratio = this.getOutdoorCoolingCapacityRatio6(((TOutdoor)outdoorUnits[i]).Model, designConditions);
							}
							else
							{
								// The unit's HP is passed as ouCapacity. Values of 12 or less
								// select the smaller-unit surface inside the helper.
								ratio = this.getOutdoorCoolingCapacityRatio5N(ouCoolingKW, designConditions);
							}

							residualIndoorUnitsCoolingKW = residualIndoorUnitsCoolingKW + (1 - ratio / 100) * ouCoolingKW;
						}

						corrTemp = (float)((1 - residualIndoorUnitsCoolingKW / totalOutdoorCoolingKW) * 100);
					}

					break;
			}

			return corrTemp;
		}

		public float outdoorHeatingByTemperature(TOutdoor pOutdoor, double pTotalOUNomHeating, double pTotalIUNomHeating, string systemType, System.Collections.ArrayList outdoorUnits, TDesignConditions designConditions)
		{
			float corrTemp = 100;
			TSOutdoor talvatoOutdoor;
			float totalOutdoorHeatingKW,
				  residualIndoorUnitsHeatingKW;

			int i;
			float ratio, ouHeatingKW;

			switch (systemType)
			{
                case "Split":
                case "BigPACi":
                    // Split and BigPACi call the same heating formula as
                    // indoorHeatingByTemperature does at the same place.
                    corrTemp = TSplitCorrectionFactors.heatingByTemperature(designConditions);
                    break;
				case "GHP":

					talvatoOutdoor = talvatoData.getTalvatoOutdoor(pOutdoor.Model);
					
					if (talvatoOutdoor != null) 
					{
						corrTemp = TGHPCorrectionFactors.heatingByTemperature(
							pOutdoor.correctionFactorInfo.heatingN, 
							talvatoOutdoor.magicKwHeating, 
							designConditions.heating.indoorDryBulb,
							designConditions.heating.outdoorDryBulb);
					}

					break;
					
				case "4":
				case "5_MF2":
				case "5_MF2_HighCOP":
				case "5":
				case "5N":
				case "Mini":
				case "Mini_H":
				case "6":
				case "6_1":
				case "6H":
				case "6H_1":

					if (outdoorUnits.Count > 0) 
					{
						totalOutdoorHeatingKW = 0;
						residualIndoorUnitsHeatingKW = 0;

						for (i = 0; i < outdoorUnits.Count; i++) 
						{							
							totalOutdoorHeatingKW = totalOutdoorHeatingKW + this.talvatoData.getOutdoorHP(((TOutdoor)outdoorUnits[i]).Model);

							// The same eight types as in cooling use the wet-bulb line clamped to
							// 6..20. Types 4, 5 and 5N use the unclamped wet-bulb line.
							if (systemType == "6" || systemType == "6H" || systemType == "6_1" || systemType == "6H_1" || systemType == "5_MF2" || systemType == "5_MF2_HighCOP" || systemType == "Mini" || systemType == "Mini_H")
							{
								ratio = this.getOutdoorHeatingCapacityRatio6(((TOutdoor)outdoorUnits[i]).Model, designConditions);
							}
							else
							{
								ratio = this.getOutdoorHeatingCapacityRatio5N(((TOutdoor)outdoorUnits[i]).Model, designConditions);
							}
							 
							// This is the same lookup as the one added to the total, used here as
							// the weight for this unit's shortfall.
							ouHeatingKW = this.talvatoData.getOutdoorHP(((TOutdoor)outdoorUnits[i]).Model);

							residualIndoorUnitsHeatingKW = residualIndoorUnitsHeatingKW + (1 - ratio/100) * ouHeatingKW;
						}

						corrTemp = (float)((1 - residualIndoorUnitsHeatingKW / totalOutdoorHeatingKW) * 100);
					}
										
					break;
			}
			return  corrTemp;
		}
		public float indoorHeatingByTemperature(TSystem system, TDesignConditions designConditions)
		{
			float corrTemp = 100;
			// The type comes from the system itself through talvatoData, not from a parameter as
			// in the outdoor methods.
			string systemType = system.getSystemType(talvatoData);
			double numerador, denominador;
			TSOutdoor talvatoOutdoor;
			double nQ, magicQ;

			float totalOutdoorHeatingKW,
				  residualIndoorUnitsHeatingKW;
			int i;
			float ratio;
			float divisionKW;

			switch (systemType)
			{
				case "BigPACi":
                case "Split":
					corrTemp = TSplitCorrectionFactors.heatingByTemperature(designConditions);
					break;
				case "GHP":
					numerador = 0;
					denominador = 0;

					foreach (TOutdoor ou in system.OutdoorUnits)
					{
						talvatoOutdoor = this.talvatoData.getTalvatoOutdoor(ou.Model);

						if (talvatoOutdoor != null) 
						{
							nQ = TGHPCorrectionFactors.heatingByTemperature(
								ou.correctionFactorInfo.heatingN, 
								talvatoOutdoor.magicKwHeating, 
								designConditions.heating.indoorDryBulb,
								designConditions.heating.outdoorDryBulb);

							magicQ = ou.correctionFactorInfo.heatingF16 * nQ;
							numerador = numerador + (magicQ * ou.correctionFactorInfo.heatingRealKw);
							denominador = denominador + ou.correctionFactorInfo.heatingRealKw;
						}
					}

					// This is a mean of magicQ weighted by heatingRealKw. If no outdoor unit is
					// found in talvatoData, the denominator stays 0, and 0/0 gives NaN rather
					// than 100.
					corrTemp = (float)(numerador / denominador);

					break;
					
				case "4":
				case "5":
				case "5N":
				case "FSM_4_5_6":
				case "FSM_8_10":

					// This baseline depends only on indoor dry bulb: 20 gives 100 and 22 gives 98.
					// The HP-weighted mean of the per-unit ratios replaces it only when lower, so
					// the result is the smaller of the two.
					corrTemp = (float)(100 + (20 - designConditions.heating.indoorDryBulb));

					if (system.OutdoorUnits.Count > 0) 
					{						
						totalOutdoorHeatingKW = 0;
						residualIndoorUnitsHeatingKW = 0;

						for (i = 0; i < system.OutdoorUnits.Count; i++) 
						{						
							totalOutdoorHeatingKW = totalOutdoorHeatingKW + this.talvatoData.getOutdoorHP(((TOutdoor)system.OutdoorUnits[i]).Model);
							ratio = 100;

							if (systemType == "5" || systemType == "5N" || systemType == "FSM_4_5_6" || systemType == "FSM_8_10")
							{
								// The flag is true only for "5N". It lets 12 and 13 HP units share
								// the 8 HP curve in the helper.
								ratio = this.getIndoorHeatingCapacityRatio5N(systemType == "5N", ((TOutdoor)system.OutdoorUnits[i]).Model, designConditions);
							}
							else if (systemType == "4")
							{
								ratio = this.getIndoorHeatingCapacityRatio4(((TOutdoor)system.OutdoorUnits[i]).Model, designConditions);
							}
							
							divisionKW = this.talvatoData.getOutdoorHP(((TOutdoor)system.OutdoorUnits[i]).Model);

							residualIndoorUnitsHeatingKW = residualIndoorUnitsHeatingKW + (float)((1 - ratio/100) * divisionKW);
						}

						ratio = (float)((1 - residualIndoorUnitsHeatingKW / totalOutdoorHeatingKW) * 100);

						if (ratio < corrTemp) 
						{
							corrTemp = ratio;
						}
					}
										
					break;

				case "6":
				case "6_1":
				case "6H":
				case "6H_1":
				case "5_MF2":
				case "5_MF2_HighCOP":
				case "Mini":
				case "Mini_H":
					// This is linear in indoor dry bulb: 20 gives 25/27 * 100 ≈ 92.6 and 47 gives
					// 0. The outdoor units are not consulted.
					corrTemp = (float)(((47f - designConditions.heating.indoorDryBulb) / 27) * 100);

					break;
			}

			return corrTemp;
		}
		
		public float indoorCoolingByTemperature(TSystem system, TDesignConditions designConditions)
		{
			float corrTemp = 100;
			double numerador,denominador;
			TSOutdoor talvatoOutdoor;
			double nQ, magicQ;
			// As in heating, the type comes from the system, so it selects every branch below.
			string systemType = system.getSystemType(talvatoData);


			float totalOutdoorCoolingKW,
				  residualIndoorUnitsCoolingKW;
			int i;
			float ratio;
			float divisionKW;

			switch (systemType)
			{
                case "Split":
                case "BigPACi":
			        corrTemp = TSplitCorrectionFactors.coolingByTemperature(designConditions);
					break;
				case "GHP":
					numerador = 0;
					denominador = 0;

					foreach (TOutdoor ou in system.OutdoorUnits)
					{
						talvatoOutdoor = this.talvatoData.getTalvatoOutdoor(ou.Model);

						if (talvatoOutdoor != null) 
						{
							nQ = TGHPCorrectionFactors.coolingByTemperature(
								ou.correctionFactorInfo.coolingN, 
								talvatoOutdoor.magicKwCooling, 
								designConditions.cooling.indoorWetBulb,
								designConditions.cooling.outdoorDryBulb);

							magicQ = ou.correctionFactorInfo.coolingF16 * nQ;
							numerador = numerador + (magicQ * ou.correctionFactorInfo.coolingRealKw);
							denominador = denominador + ou.correctionFactorInfo.coolingRealKw;
						}
					}

					// This is a mean of magicQ weighted by coolingRealKw, using values written
					// earlier by outdoorCoolingByIORatio.
					corrTemp = (float)(numerador / denominador);

					break;

				case "4":
				case "5":
				case "5N":
				case "FSM_4_5_6":
				case "FSM_8_10":

					// The baseline rises 3.333 points per degree of indoor wet bulb: 19 gives 100
					// and 16 gives 90. As in heating, a lower HP-weighted mean from the units
					// below overrides it.
					corrTemp = 100+(designConditions.cooling.indoorWetBulb - 19)*3.3333333f;

					if (system.OutdoorUnits.Count > 0) 
					{						
						totalOutdoorCoolingKW = 0;
						residualIndoorUnitsCoolingKW = 0;

						for (i = 0; i < system.OutdoorUnits.Count; i++) 
						{						
							totalOutdoorCoolingKW = totalOutdoorCoolingKW + this.talvatoData.getOutdoorHP(((TOutdoor)system.OutdoorUnits[i]).Model);
							ratio = 100;

							if (system.getSystemType(talvatoData) == "Mini" || system.getSystemType(talvatoData) == "Mini_H")
							{
                                ratio = this.getIndoorCoolingCapacityRatioMini(((TOutdoor)system.OutdoorUnits[i]).Model, designConditions);
							}
							else
							{
								ratio = this.getIndoorCoolingCapacityRatio5N(((TOutdoor)system.OutdoorUnits[i]).Model, designConditions);
							}
							 
							divisionKW = this.talvatoData.getOutdoorHP(((TOutdoor)system.OutdoorUnits[i]).Model);

							residualIndoorUnitsCoolingKW = residualIndoorUnitsCoolingKW + (1 - ratio/100) * divisionKW;
						}

						ratio = (float)((1 - residualIndoorUnitsCoolingKW / totalOutdoorCoolingKW) * 100);

						if (ratio < corrTemp) 
						{
							corrTemp = ratio;
						}
					}
										
					break;

				case "6":
				case "6_1":
				case "6H":
				case "6H_1":
				case "5_MF2":
				case "5_MF2_HighCOP":
				case "Mini":
				case "Mini_H":
					// Linear in indoor wet bulb: 19 gives 100, 16 gives 80 and 4 gives 0.
					corrTemp = (float)(((designConditions.cooling.indoorWetBulb - 4) / 15) * 100);

					break;
			}
			return corrTemp;
		}

		private float getOutdoorHeatingCapacityRatio6(string model, TDesignConditions designConditions)
		{
			float ouWetBulb = designConditions.heating.outdoorWetBulb;
			
			if (ouWetBulb > 20)
			{
				ouWetBulb = 20;
			}

			if (ouWetBulb < 6)
			{
				ouWetBulb = 6;
			}

			return 1.435f * ouWetBulb + 91.39f;
		}

		/// <summary>
		/// The model argument is not read, and nothing is clamped. For example, wet bulb 6 gives
		/// about 100.0 and -5 gives about 83.76, so colder air keeps lowering the ratio.
		/// </summary>
		private float getOutdoorHeatingCapacityRatio5N(string model, TDesignConditions designConditions)
		{
			return 1.4762f * designConditions.heating.outdoorWetBulb + 91.143f;
		}

		/// <summary>
		/// Outdoor dry bulb is clamped to 5..35, so the cubic stays between about 113.69 at 5 and
		/// about 100.01 at 35. The model argument is not read.
		/// </summary>
		private float getOutdoorCoolingCapacityRatio6(string model, TDesignConditions designConditions)
		{
			float ouDryBulb = designConditions.cooling.outdoorDryBulb;
            
			if (ouDryBulb < 5)
			{
				ouDryBulb = 5;
			}

			if (ouDryBulb > 35)
			{
				ouDryBulb = 35;
			}

			return (float)(-0.0003f * Convert.ToSingle(Math.Pow(ouDryBulb, 3)) + 0.0051f * Convert.ToSingle(Math.Pow(ouDryBulb, 2)) - 0.2323f * ouDryBulb + 114.76f);
		}

		private float getOutdoorCoolingCapacityRatio5N(float ouCapacity, TDesignConditions designConditions)
		{		
			double result = 1;
			double ouDryBulb = designConditions.cooling.outdoorDryBulb;
			double indWetBulb = designConditions.cooling.indoorWetBulb;
			
			if (ouCapacity <= 12)
			{
				if (ouDryBulb < (-5 * indWetBulb + 130))
				{
					result = 6.666666666666667 * indWetBulb - 26.6;
				}
				else
				{
					result = -0.019 * Math.Pow(ouDryBulb, 2) + 0.3047 * ouDryBulb + 0.475 * Math.Pow(indWetBulb, 2) - 16.51 * indWetBulb + 254.89;
				}
			}
			else
			{
				if (ouDryBulb < (-5 * indWetBulb + 130))
				{
					result = 6.666666666666667 * indWetBulb - 26.6;
				}
				else
				{
					result = -0.0502 * Math.Pow(ouDryBulb, 2) + 1.8813 * ouDryBulb + 1.255 * Math.Pow(indWetBulb, 2) - 49.187 * indWetBulb + 577.21;
				}
			}
			
			return Convert.ToSingle(result);
		}

		/// <summary>
		/// Only 4, 5 and 6 HP units are corrected; any other HP returns 100. The result is the
		/// smallest candidate. Example at 5 HP with outdoor wet bulb 6 and indoor 20: ratio1 =
		/// 114.6 and ratio2 = 100, so the result is 100.
		/// </summary>
		private float getIndoorHeatingCapacityRatioMini(string model, TDesignConditions designConditions)
		{
			float result = 100;
			float outdoorHP = talvatoData.getOutdoorHP(model);

			if (Vrf.MathUtils.Equals(outdoorHP, 4))
			{
                float ratio1 = 2.1f * designConditions.heating.outdoorWetBulb +
                            127-designConditions.heating.indoorDryBulb;
                float ratio2 = (20-designConditions.heating.indoorDryBulb) * 3.4f + 100;
                float ratio3 = 1.21f * designConditions.heating.outdoorWetBulb + 127 - designConditions.heating.indoorDryBulb;
    			float minRatio = Math.Min(ratio1, ratio2);

    			result = Math.Min(minRatio, ratio3);
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 5))
			{
                float ratio1 = 2.1f * designConditions.heating.outdoorWetBulb +
                            122 - designConditions.heating.indoorDryBulb;
                float ratio2 = (20 - designConditions.heating.indoorDryBulb) * 3.4f + 100;

                result = Math.Min(ratio1, ratio2);
			}
            else if (Vrf.MathUtils.Equals(outdoorHP, 6))
            {
                float ratio1 = 2.1f * designConditions.heating.outdoorWetBulb +
                            117 - designConditions.heating.indoorDryBulb;
                float ratio2 = (20 - designConditions.heating.indoorDryBulb) * 3.4f + 100;

                result = Math.Min(ratio1, ratio2);
            }
            return result;
		}

		/// <summary>
		/// The branches cover 8, 10, 12 and 14/16 HP, and any other HP returns 100. In each one, a
		/// plateau of -3.6 * indoor + 172 (100 at 20 °C) applies when outdoor wet bulb is high
		/// enough, and a sloped line applies otherwise. Example at 12 HP with indoor 20: the cutoff
		/// is 6, so wet bulb 7 gives 100 and wet bulb 0 gives 120.08 - 30.46 = 89.62.
		/// </summary>
		private float getIndoorHeatingCapacityRatio4(string model, TDesignConditions designConditions)
		{
			float result = 100;
			float outdoorHP = talvatoData.getOutdoorHP(model);

			if (Vrf.MathUtils.Equals(outdoorHP, 8))
			{
				if ((0.6f * designConditions.heating.indoorDryBulb - 24) <= designConditions.heating.outdoorWetBulb &&
					designConditions.heating.outdoorWetBulb <= (-1.8f * designConditions.heating.indoorDryBulb + 28))
				{
					result = 1.25f * designConditions.heating.outdoorWetBulb - 1.6f*designConditions.heating.indoorDryBulb + 140.75f;
				}
				else if (designConditions.heating.outdoorWetBulb > (-designConditions.heating.indoorDryBulb + 10))
				{
					result = (-3.6f*designConditions.heating.indoorDryBulb + 172);
				}
				else
				{
					result = 2f * designConditions.heating.outdoorWetBulb - 1.6f * designConditions.heating.indoorDryBulb + 152;
				}
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 10))
			{
				if ((designConditions.heating.indoorDryBulb - 20) <= designConditions.heating.outdoorWetBulb &&
					designConditions.heating.outdoorWetBulb <= (-3f * designConditions.heating.indoorDryBulb + 48))
				{
					result = 1.25f * designConditions.heating.outdoorWetBulb - 0.6f * designConditions.heating.indoorDryBulb + 123.25f;
				}
				else if (designConditions.heating.outdoorWetBulb > (-designConditions.heating.indoorDryBulb + 15))
				{
					result = (-3.6f * designConditions.heating.indoorDryBulb + 172);
				}
				else
				{
					result = 1.9f * designConditions.heating.outdoorWetBulb - 1.9f * designConditions.heating.indoorDryBulb + 146;
				}
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 12))
			{
				if (designConditions.heating.outdoorWetBulb > (-1.2f * designConditions.heating.indoorDryBulb + 30))
				{
					result = (-3.6f * designConditions.heating.indoorDryBulb + 172);
				}
				else
				{
					result = 1.7308f * designConditions.heating.outdoorWetBulb - 1.523f * designConditions.heating.indoorDryBulb + 120.08f;
				}
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 14) || Vrf.MathUtils.Equals(outdoorHP, 16))
			{
				if (designConditions.heating.outdoorWetBulb > (-0.9f * designConditions.heating.indoorDryBulb + 15))
				{
					result = (-3.6f * designConditions.heating.indoorDryBulb + 172);
				}
				else
				{
					result = 2f * designConditions.heating.outdoorWetBulb - 1.8f * designConditions.heating.indoorDryBulb + 142;
				}
			}
			return result;
		}

		/// <summary>
		/// The first test wins, so 12 HP units reach their own branch only when _is5NSeries is
		/// false. Each branch caps at -3.4 * indoor + 168 (100 at 20 °C) above a wet-bulb cutoff,
		/// and unlisted HPs return 100. Example at 8 HP with indoor 20: wet bulb 6 or above gives
		/// 100, while wet bulb 0 gives 119 - 28.97 ≈ 90.03.
		/// </summary>
		private float getIndoorHeatingCapacityRatio5N(bool _is5NSeries, string model, TDesignConditions designConditions)
		{
			float result = 100;
			float outdoorHP = talvatoData.getOutdoorHP(model);
					
			if (Vrf.MathUtils.Equals(outdoorHP, 8) ||
				(_is5NSeries && Vrf.MathUtils.Equals(outdoorHP, 12)) || (_is5NSeries && Vrf.MathUtils.Equals(outdoorHP, 13))) 
			{
				if (designConditions.heating.outdoorWetBulb >= -1.2f * designConditions.heating.indoorDryBulb + 30)
				{
					result = -3.4f * designConditions.heating.indoorDryBulb + 168;
				}
				else
				{
					result = (-0.0074f * designConditions.heating.indoorDryBulb + 1.8834f)*designConditions.heating.outdoorWetBulb + (-1.4484f*designConditions.heating.indoorDryBulb+119);
				}				
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 12))
			{
				if (designConditions.heating.indoorDryBulb > 20)
				{
					if (designConditions.heating.outdoorWetBulb >= -0.9f * designConditions.heating.indoorDryBulb + 20)
					{
						result = -3.4f*designConditions.heating.indoorDryBulb + 168;
					}
					else
					{
						result = (-0.0062f * designConditions.heating.indoorDryBulb + 2.0008f) * designConditions.heating.outdoorWetBulb + (-1.5249f*designConditions.heating.indoorDryBulb + 126.02f);
					}
				}
				else
				{
					if (designConditions.heating.outdoorWetBulb >= -1.1f * designConditions.heating.indoorDryBulb + 24)
					{
						result = -3.4f * designConditions.heating.indoorDryBulb + 168;
					}
					else
					{
						result = (-0.0062f * designConditions.heating.indoorDryBulb + 2.0008f) * designConditions.heating.outdoorWetBulb + (-1.5249f * designConditions.heating.indoorDryBulb + 126.02f);
					}
				}
			} 
			else if (Vrf.MathUtils.Equals(outdoorHP, 10))
			{
				if (designConditions.heating.indoorDryBulb > 20)
				{
					if (designConditions.heating.outdoorWetBulb >= -1.2f * designConditions.heating.indoorDryBulb + 22)
					{
						result = (-3.4f * designConditions.heating.indoorDryBulb + 168);
					}
					else
					{
						result = ((-0.0039f * designConditions.heating.indoorDryBulb + 2.0167f) * designConditions.heating.outdoorWetBulb + (-1.0777f * designConditions.heating.indoorDryBulb + 125.33f));
					}
				}
				else
				{
					if (designConditions.heating.outdoorWetBulb >= -1.2f * designConditions.heating.indoorDryBulb + 22)
					{
						result = (-3.4f * designConditions.heating.indoorDryBulb + 168);
					}
					else if (designConditions.heating.outdoorWetBulb >= -0.9f * designConditions.heating.indoorDryBulb + 16)
					{
						result = ((-0.0378f * designConditions.heating.indoorDryBulb + 2.7f) * designConditions.heating.outdoorWetBulb + (-0.916f * designConditions.heating.indoorDryBulb + 122.21f));
					}
					else
					{
						result = ((-0.0039f * designConditions.heating.indoorDryBulb + 2.0167f) * designConditions.heating.outdoorWetBulb + (-1.0777f * designConditions.heating.indoorDryBulb + 125.33f));
					}
				}
			}
			else if (Vrf.MathUtils.Equals(outdoorHP, 14) ||
				Vrf.MathUtils.Equals(outdoorHP, 16) ||
				Vrf.MathUtils.Equals(outdoorHP, 18) ||
				Vrf.MathUtils.Equals(outdoorHP, 20) ||
				Vrf.MathUtils.Equals(outdoorHP, 25) ||
				Vrf.MathUtils.Equals(outdoorHP, 20))
			{
				if (designConditions.heating.outdoorWetBulb >= -0.9f*designConditions.heating.indoorDryBulb + 15.5)
				{
					result = -3.4f * designConditions.heating.indoorDryBulb + 168;
				}
				else
				{
					result = ((0.008f*designConditions.heating.indoorDryBulb + 2.1128f)*designConditions.heating.outdoorWetBulb + (-1.3396f*designConditions.heating.indoorDryBulb+132.6f));
				}				
			}

			return result;
		}

		private float getIndoorCoolingCapacityRatioMini(string model, TDesignConditions designConditions)
		{
			float result = 100;
			float outdoorHP = talvatoData.getOutdoorHP(model);

			if (Vrf.MathUtils.Equals(outdoorHP, 4) || Vrf.MathUtils.Equals(outdoorHP, 5))
			{
				if (designConditions.cooling.indoorWetBulb < 16)
				{
					if (designConditions.cooling.outdoorDryBulb <= Math.Round((-0.3333f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.3333f * designConditions.cooling.indoorWetBulb - 19, 0))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
                        result = (-0.0293f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb + 10.9176f, 2))) + 1.1054f * (designConditions.cooling.outdoorDryBulb + 10.9176f) + 110.69f - (80f - (6.6667f * designConditions.cooling.indoorWetBulb - 26.667f));
					}
				}
				else if (designConditions.cooling.indoorWetBulb > 22)
				{
					if (designConditions.cooling.outdoorDryBulb <= Math.Round(-3.3333f * designConditions.cooling.indoorWetBulb + 99.3333f))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
                        result = (-0.00004f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb + 0.4446f, 3)) - 0.0331f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb + 0.4446f, 2)) + 1.233f * (designConditions.cooling.outdoorDryBulb + 0.4446f) + 108.98f + (6.6667f * designConditions.cooling.indoorWetBulb - 26.667f - 120f));
					}
				}
				else
				{
					if (designConditions.cooling.outdoorDryBulb <= Math.Round((-0.3333f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.3333f * designConditions.cooling.indoorWetBulb - 19, 0))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
                        result = (-0.0293f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb +
                                ((-0.3068f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.9129f * designConditions.cooling.indoorWetBulb - 69.148f), 2))) + 
                                1.1054f * (designConditions.cooling.outdoorDryBulb + ((-0.3068f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.9129f * designConditions.cooling.indoorWetBulb - 69.148f)) + 
                                110.69f;
					}
				}
			}
            else if (Vrf.MathUtils.Equals(outdoorHP, 6))
            {
                if (designConditions.cooling.indoorWetBulb < 16)
                {
					if (designConditions.cooling.outdoorDryBulb <= Math.Round((-0.4447f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 13.233f * designConditions.cooling.indoorWetBulb - 55.889f, 0))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
						result = -0.0403f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb + 10.0028f, 2)) + 1.5996f * (designConditions.cooling.outdoorDryBulb + 10.0028f) + 103.89f - (80f - (6.6667f * designConditions.cooling.indoorWetBulb - 26.667f));
					}
				}
				else if (designConditions.cooling.indoorWetBulb > 22)
				{
					if (designConditions.cooling.outdoorDryBulb <= Math.Round(-3.6656f * designConditions.cooling.indoorWetBulb + 101.98f, 0))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
						result = -0.0009f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb - 0.0616f, 3)) + 0.0441f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb - 0.0616f, 2)) - 0.9079f * (designConditions.cooling.outdoorDryBulb - 0.0616f) + 126.48f + (6.6667f * designConditions.cooling.indoorWetBulb - 26.667f - 120f);
					}
				}
				else
				{
					if (designConditions.cooling.outdoorDryBulb <= Math.Round((-0.4447f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 13.233f * designConditions.cooling.indoorWetBulb - 55.889f, 0))
					{
						result = 6.6667f * designConditions.cooling.indoorWetBulb - 26.667f;
					}
					else
					{
						result = -0.0403f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb +
								((-0.3026f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.8214f * designConditions.cooling.indoorWetBulb - 69.674f), 2)) + 
								1.5996f * (designConditions.cooling.outdoorDryBulb + ((-0.3026f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2))) + 9.8214f * designConditions.cooling.indoorWetBulb - 69.674f)) + 
								103.89f;
					}
				}
			}


			return result;
		}

		/// <summary>
		/// The cutoff and the two surfaces match getOutdoorCoolingCapacityRatio5N, but here the
		/// larger-unit surface starts at 14 HP instead of above 12. Example: wet bulb 19 and dry
		/// bulb 30 are under the cutoff of 35, so the line gives about 100.07.
		/// </summary>
		private float getIndoorCoolingCapacityRatio5N(string model, TDesignConditions designConditions)
		{
			float result = 100;
			float outdoorHP = talvatoData.getOutdoorHP(model);

			if (designConditions.cooling.outdoorDryBulb < (-5 * designConditions.cooling.indoorWetBulb + 130))
			{
				result = 6.6666665f * designConditions.cooling.indoorWetBulb - 26.6f; 
			}
			else if (outdoorHP < 14)
			{
				result = -0.019f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb, 2)) + 0.3047f * designConditions.cooling.outdoorDryBulb + 0.475f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2)) - 16.51f * designConditions.cooling.indoorWetBulb + 254.89f;
			}
			else
			{
                result = -0.0502f * Convert.ToSingle(Math.Pow(designConditions.cooling.outdoorDryBulb, 2)) + 1.8813f * designConditions.cooling.outdoorDryBulb + 1.255f * Convert.ToSingle(Math.Pow(designConditions.cooling.indoorWetBulb, 2)) - 49.187f * designConditions.cooling.indoorWetBulb + 577.21f;
			}
			
			return result;
		}
	}

	/// <summary>
	/// Only GHP systems are corrected. The outdoor methods return percentages, so other types get
	/// 100, while the indoor methods return multipliers, so other types get 1.
	/// </summary>
	public class TCorrectionByIORatio
	{
		private TSData talvatoData;

		public TCorrectionByIORatio(TSData sd) 
		{
			this.talvatoData = sd;
		}

		/// <summary>
		/// Besides the return value, this writes coolingN, coolingRealKw and coolingF16 into
		/// pOutdoor.correctionFactorInfo. The GHP cooling-by-temperature branches read those
		/// fields, so call this first. When n is 100 or more, the factor is scaled by n / 100: a
		/// factor of 95 with n = 120 becomes 114.
		/// </summary>
		public float outdoorCoolingByIORatio(TOutdoor pOutdoor, double pTotalOUNomCooling, double pTotalIUNomCooling, TDesignConditions designConditions, TSystem system)
		{
			float corrIORatio = 100;
		
			if (system.getSystemType(talvatoData) == "GHP") {
					
				TSOutdoor talvatoOutdoor = this.talvatoData.getTalvatoOutdoor(pOutdoor.Model);

				if (talvatoOutdoor != null) 
				{
					double n = TGHPCorrectionFactors.getCapacityRatioNCooling(pTotalOUNomCooling, pTotalIUNomCooling);

					pOutdoor.correctionFactorInfo.coolingN = n;
					pOutdoor.correctionFactorInfo.coolingRealKw = talvatoOutdoor.nominalCooling50;
					pOutdoor.correctionFactorInfo.coolingF16 = TGHPCorrectionFactors.cooling_F16(talvatoOutdoor.magicKwCooling, pOutdoor.correctionFactorInfo.coolingN);

					corrIORatio = (float)(TGHPCorrectionFactors.coolingByIORatio(
						n, 
						talvatoOutdoor.magicKwCooling));

					if (n >= 100) 
					{
						corrIORatio = corrIORatio * (float)(n / 100);
					}
				}
			}	
				
			return  corrIORatio;
		}
		
		/// <summary>
		/// This is the heating counterpart of the cooling method and also stores heatingN,
		/// heatingRealKw and heatingF16 for the temperature methods. Unlike cooling, F16 and the
		/// factor also depend on outdoor dry bulb, and the type is passed as a string.
		/// </summary>
		public float outdoorHeatingByIORatio(TOutdoor pOutdoor, double pTotalOUNomHeating, double pTotalIUNomHeating, TDesignConditions designConditions, string systemType)
		{
			float corrIORatio = 100;
		
			if (systemType == "GHP") 
			{
				TSOutdoor talvatoOutdoor = this.talvatoData.getTalvatoOutdoor(pOutdoor.Model);
					
				if (talvatoOutdoor != null) 
				{
					double n = TGHPCorrectionFactors.getCapacityRatioNHeating(pTotalOUNomHeating, pTotalIUNomHeating);

					pOutdoor.correctionFactorInfo.heatingN = n;					
					pOutdoor.correctionFactorInfo.heatingRealKw = talvatoOutdoor.nominalHeating50;
					pOutdoor.correctionFactorInfo.heatingF16 = TGHPCorrectionFactors.heating_F16(talvatoOutdoor.magicKwHeating, designConditions.heating.outdoorDryBulb, pOutdoor.correctionFactorInfo.heatingN);

					corrIORatio = (float)(TGHPCorrectionFactors.heatingByIORatio(
						n, 
						talvatoOutdoor.magicKwHeating, 
						designConditions.heating.outdoorDryBulb));

					if (n >= 100) 
					{
						corrIORatio = corrIORatio * (float)(n / 100);
					}
				} 
			} 				
			return  corrIORatio;
		}
		
		/// <summary>
		/// This returns a multiplier: a ratio of 125 gives 0.8 and 100 gives 1. If the helper
		/// returns 0, the float division yields infinity.
		/// </summary>
		public float indoorCoolingByIORatio(double pTotalOUNomCooling, double pTotalIUNomCooling, string systemType)
		{
			if (systemType == "GHP") 
			{
				double IORatio = TGHPCorrectionFactors.getCapacityRatioNCooling(pTotalOUNomCooling, pTotalIUNomCooling);

				return 100f / (float)IORatio;
			}
			return 1;
		}
		
		/// <summary>
		/// This uses the unlimited ratio variant. The tests run in order, and the first match
		/// returns. If the first unit is 600 and it is alone or the second is also 600, a ratio
		/// under 75 uses the first formula. Otherwise, any 600 unit under 75 uses the second
		/// formula. Any 600 unit under 100 returns 1. Everything else returns 100 / ratio.
		/// </summary>
		public float indoorHeatingByIORatio(double pTotalOUNomHeating, double pTotalIUNomHeating, string systemType, double firstMagicHeatingKW, double secondMagicHeatingKW, int outdoorsCount)
		{
			if (systemType == "GHP") 
			{
				double ioRatio = TGHPCorrectionFactors.getCapacityRatioNHeatingUnlimited(pTotalOUNomHeating, pTotalIUNomHeating);
				
				if (firstMagicHeatingKW == 600)
				{
					if (outdoorsCount == 1 || secondMagicHeatingKW == 600)
					{
						if (ioRatio < 75)
						{
							// Example at ratio 50: (164.4 - 32.2) / 100 - 0 = 1.322.
							return (float)((164.4 - 0.644*ioRatio) / 100 - 0.007 * (ioRatio-50));
						}
					}
				}
				
				if (firstMagicHeatingKW == 600 || secondMagicHeatingKW == 600)
				{
					if (ioRatio < 75)
					{
						// Example at ratio 50: (210.8 - 55.4) / 100 - 0 = 1.554.
						return (float)((210.8 - 1.108 * ioRatio) / 100 - 0.007 * (ioRatio - 50));
					}
				}
				if (firstMagicHeatingKW == 600 || secondMagicHeatingKW == 600)
				{
					if (ioRatio < 100)
					{
						return (float)(1);
					}
				}
				return (float)(100 / ioRatio);
			}
			return 1;
		}
	}

	/// <summary>
	/// This groups one instance of each corrector in public fields. The IO-ratio, temperature and
	/// height-length correctors share the given TSData, while the frosting corrector is built
	/// without it.
	/// </summary>
	public class TCorrectionFactors
	{
		public TCorrectionByIORatio correctionByIORatio;
		public TCorrectionByTemperature correctionByTemperature;
        public TCorrectionByHeightLength correctionByHeightLength;
		public TCorrectionByFrosting correctionByFrosting;

		public TCorrectionFactors(TSData sd)
		{
			correctionByIORatio = new TCorrectionByIORatio(sd);
			correctionByTemperature = new TCorrectionByTemperature(sd);
            correctionByHeightLength = new TCorrectionByHeightLength(sd);
			correctionByFrosting = new TCorrectionByFrosting();
		}
	}
}
