/*
 * Extension methods that load design temperatures, outdoor-unit data and indoor-to-outdoor
 * capacity ratios onto a PACCalculation, then start its calculation and write the results back to
 * the legacy system and outdoor objects. SetOutdoorUnits rebuilds the unit list from an ArrayList,
 * keeping only TOutdoor entries that pass IsValidOUDataObject. PerformCalculations runs
 * StartCalculation and, on success, turns the returned cool and heat ratios into corrected
 * capacities for each outdoor. The outdoor objects are shared: SetOutdoorUnits zeroes their
 * corrected capacities and PerformCalculations fills them again.
 */
using System;
using System.Linq;
using Talvato.CalculationObjects;
using System.Collections;

namespace LanriDor.Classes
{
	public static class CalculationObjectsHelper
	{
		public static void SetCalculationTemperatures(this PACCalculation calculationObject, TDesignConditions designConditionsTemperatures)
		{
			calculationObject.OutsideTemperature.CoolDB = Convert.ToDecimal(designConditionsTemperatures.cooling.outdoorDryBulb);
			calculationObject.OutsideTemperature.CoolWB = Convert.ToDecimal(designConditionsTemperatures.cooling.outdoorDryBulb);
			calculationObject.OutsideTemperature.HeatDB = Convert.ToDecimal(designConditionsTemperatures.heating.outdoorDryBulb);
			calculationObject.OutsideTemperature.HeatWB = Convert.ToDecimal(designConditionsTemperatures.heating.outdoorWetBulb);
			calculationObject.InsideTemperature.CoolDB = Convert.ToDecimal(designConditionsTemperatures.cooling.indoorDryBulb);
			calculationObject.InsideTemperature.CoolWB = Convert.ToDecimal(designConditionsTemperatures.cooling.indoorWetBulb);
			calculationObject.InsideTemperature.HeatDB = Convert.ToDecimal(designConditionsTemperatures.heating.indoorDryBulb);
			calculationObject.InsideTemperature.HeatWB = Convert.ToDecimal(designConditionsTemperatures.heating.indoorDryBulb);
		}

		/// <summary>
		/// Non-TOutdoor and null entries are dropped by OfType, and units are added in ascending
		/// Model order.
		/// </summary>
		public static void SetOutdoorUnits(this PACCalculation calculationObject, ArrayList outdoorsCollection)
		{
			// Clearing first lets repeated calls rebuild the list instead of appending duplicate
			// units.
			calculationObject.Clear();
			foreach (TOutdoor oo in outdoorsCollection.OfType<TOutdoor>().OrderBy(ou => ou.Model))
			{
				// An outdoor that fails validation is left out of the calculation but still has
				// its corrected capacities reset below.
				if (oo.IsValidOUDataObject())
				{
					var outdoorNominalCooling = Convert.ToDecimal(oo.OutdoorDataObject.nominalCooling50);
					var outdoorNominalHeating = Convert.ToDecimal(oo.OutdoorDataObject.nominalHeating50);
					calculationObject.AddOutdoorUnit(
						new PACOutdoorUnit()
						{
							HorsePower = Convert.ToDecimal(oo.OutdoorDataObject.HP),
							CoolRatedCapacity = outdoorNominalCooling,
							CoolHighPressure = oo.OutdoorDataObject.CoolHighPressure,
							CoolLowPressure = oo.OutdoorDataObject.CoolLowPressure,
							CoolFanCount = oo.OutdoorDataObject.CoolFanCount,
							CoolFanRPM = oo.OutdoorDataObject.CoolFanRPM,
							HeatRatedCapacity = outdoorNominalHeating,
							HeatHighPressure = oo.OutdoorDataObject.HeatHighPressure,
							HeatLowPressure = oo.OutdoorDataObject.HeatLowPressure,
							HeatFanCount = oo.OutdoorDataObject.HeatFanCount,
							HeatFanRPM = oo.OutdoorDataObject.HeatFanRPM,
							HeatInvCompRatedCycle = oo.OutdoorDataObject.HeatInvCompRatedCycle,
							HeatInvCompMaxCycle = oo.OutdoorDataObject.HeatInvCompMaxCycle,
							HeatInvExclusionCapacity = oo.OutdoorDataObject.HeatInvExclusionCapacity,
							HeatFixedVelocityExclusionCapacity1 = oo.OutdoorDataObject.HeatFixedVelocityExclusionCapacity1,
							HeatFixedVelocityExclusionCapacity2 = oo.OutdoorDataObject.HeatFixedVelocityExclusionCapacity2,							
							ToRatedCapacitySurplusEnergy = oo.OutdoorDataObject.ToRatedCapacitySurplusEnergy,
							RatedCirculation = oo.OutdoorDataObject.RatedCirculation,
							MaxCirculation = oo.OutdoorDataObject.MaxCirculation,
						});
				}

				// Every TOutdoor reached here is reset, valid or not, so any corrected value seen
				// afterwards comes from a later PerformCalculations.
				oo.CorrectedCooling = 0f;
				oo.CorrectedHeating = 0f;
			}
		}

		/// <summary>
		/// checks parameters needed for Talvato.CalculationObjects.PACCalculation calculation
		/// </summary>
		/// <param name="outdoor"></param>
		/// <returns>true if OD is a valid Talvato.CalculationObjects.PACCalculation parameter, false otherwise</returns>
		private static bool IsValidOUDataObject(this TOutdoor outdoor)
		{
			// Requires a non-null data object and a strictly positive value in each field the
			// calculation reads; one zero or negative field excludes the whole unit.
			return
				!ReferenceEquals(outdoor, null) &&
				!ReferenceEquals(outdoor.OutdoorDataObject, null) &&
				outdoor.OutdoorDataObject.HP > 0 &&
				outdoor.OutdoorDataObject.nominalCooling50 > 0 &&
				outdoor.OutdoorDataObject.CoolHighPressure > 0 &&
				outdoor.OutdoorDataObject.CoolLowPressure > 0 &&
				outdoor.OutdoorDataObject.CoolFanCount > 0 &&
				outdoor.OutdoorDataObject.CoolFanRPM > 0 &&
				outdoor.OutdoorDataObject.nominalHeating50 > 0 &&
				outdoor.OutdoorDataObject.HeatHighPressure > 0 &&
				outdoor.OutdoorDataObject.HeatLowPressure > 0 &&
				outdoor.OutdoorDataObject.HeatFanCount > 0 &&
				outdoor.OutdoorDataObject.HeatFanRPM > 0 &&
				outdoor.OutdoorDataObject.HeatInvCompRatedCycle > 0 &&
				outdoor.OutdoorDataObject.HeatInvCompMaxCycle > 0 &&
				outdoor.OutdoorDataObject.HeatInvExclusionCapacity > 0 &&
				outdoor.OutdoorDataObject.ToRatedCapacitySurplusEnergy > 0 &&
				outdoor.OutdoorDataObject.RatedCirculation > 0 &&
				outdoor.OutdoorDataObject.MaxCirculation > 0;
		}

		/// <summary>
		/// Ratios are stored as percentages, e.g. indoor cooling 120 over outdoor cooling 100 gives
		/// (decimal)1.2 * 100 = 120.
		/// </summary>
		public static void SetCapacityRatios(this PACCalculation calculationObject, double totalOUNomCooling, double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating)
		{
			// double.Equals treats NaN as equal to NaN, so a NaN indoor total is replaced by 0 and
			// yields a ratio of 0.
			if (totalIUNomCooling.Equals(double.NaN))
				totalIUNomCooling = 0;
			if (totalIUNomHeating.Equals(double.NaN))
				totalIUNomHeating = 0;
			// A zero outdoor total makes the division Infinity or NaN, and the cast to decimal
			// then throws OverflowException.
			calculationObject.CoolCapacityRatioIndoorAndOutdoorUnits = (decimal)(totalIUNomCooling / totalOUNomCooling) * 100;
			calculationObject.HeatCapacityRatioIndoorAndOutdoorUnits = (decimal)(totalIUNomHeating / totalOUNomHeating) * 100;
		}

		public static void PerformCalculations(this PACCalculation calculationObject, TSystem inpytSystem, ArrayList outdoorsCollection, double totalOUNomCooling, double totalOUNomHeating, double totalIUNomCooling, double totalIUNomHeating, float corrByFrosting, float OUCorrectionHeightLengthCooling, float OUCorrectionHeightLengthHeating, bool storeResults_b)
		{
			// Both branches below depend on this result; a success with storeResults_b false
			// changes nothing.
			bool ret = calculationObject.StartCalculation();
			if(ret && storeResults_b != false)
			{
				inpytSystem.CoolCapacityRatio = calculationObject.CoolCapacityRatio;
				inpytSystem.HeatCapacityRatio = calculationObject.HeatCapacityRatio;
				// Unlike SetOutdoorUnits, this loop casts every element to TOutdoor, so a
				// non-TOutdoor entry throws InvalidCastException.
				foreach (TOutdoor oo in outdoorsCollection)
				{
					// The correction helpers return percentages, so each factor is divided by 100
					// to become a multiplier.
					float corrByIORatio_cooling = TSApplication.Instance.TALVATOData.correctionFactors.correctionByIORatio.outdoorCoolingByIORatio(oo, totalOUNomCooling, totalIUNomCooling, inpytSystem.designConditions, inpytSystem) / 100f;
					float corrByIORatio_heating = TSApplication.Instance.TALVATOData.correctionFactors.correctionByIORatio.outdoorHeatingByIORatio(oo, totalOUNomHeating, totalIUNomHeating, inpytSystem.designConditions, inpytSystem.getSystemType(TSApplication.Instance.TALVATOData)) / 100f;
					float corrByTemperature_cooling = TSApplication.Instance.TALVATOData.correctionFactors.correctionByTemperature.outdoorCoolingByTemperature(oo, totalOUNomCooling, totalIUNomCooling, inpytSystem.getSystemType(TSApplication.Instance.TALVATOData), outdoorsCollection, inpytSystem.designConditions) / 100f;
					float corrByTemperature_heating = TSApplication.Instance.TALVATOData.correctionFactors.correctionByTemperature.outdoorHeatingByTemperature(oo, totalOUNomHeating, totalIUNomHeating, inpytSystem.getSystemType(TSApplication.Instance.TALVATOData), outdoorsCollection, inpytSystem.designConditions) / 100f;
					
					// The nominal capacities are looked up again by model from the application
					// data, not taken from the outdoor's own data object.
					TSOutdoor nominal = TSApplication.Instance.TALVATOData.getOUByModel(oo.Model);
					decimal outdoorNominalCooling = Convert.ToDecimal(nominal.nominalCooling50);
					decimal outdoorNominalHeating = Convert.ToDecimal(nominal.nominalHeating50);

					// Example: a cool ratio of 0.9 on a nominal of 10 gives 9, then 9 * 0.95 *
					// 0.98 * 1.0 = 8.379.
					oo.CorrectedCooling = Convert.ToSingle(calculationObject.CoolCapacityRatio * outdoorNominalCooling) * corrByIORatio_cooling * corrByTemperature_cooling * OUCorrectionHeightLengthCooling;
					// Heating uses the same chain as cooling plus the frosting factor, which
					// cooling does not get.
					oo.CorrectedHeating = Convert.ToSingle(calculationObject.HeatCapacityRatio * outdoorNominalHeating) * corrByIORatio_heating * corrByTemperature_heating * OUCorrectionHeightLengthHeating * corrByFrosting;
					oo.correctionFactorInfo.coolingtemperature = corrByTemperature_cooling;
					oo.correctionFactorInfo.heatingtemperature = corrByTemperature_heating;
					oo.correctionFactorInfo.heatingfrost = corrByFrosting;
				}
			}
			else if(!ret)
			{
				// On failure the temperature factors are zeroed, but the frosting factor is still
				// stored.
				foreach (TOutdoor oo in outdoorsCollection)
				{
					oo.correctionFactorInfo.coolingtemperature = 0f;
					oo.correctionFactorInfo.heatingtemperature = 0f;
					oo.correctionFactorInfo.heatingfrost = corrByFrosting;
				}
			}
		}
	}
}
