/*
 * Computes a heating COP and a cooling EER for one system and writes them, plus three-pipe
 * variants, back onto that system. Calculate resets the results, checks that the system qualifies,
 * sums outdoor corrected and indoor distributed capacities into static fields, then
 * DoCOPAndEERCalculations picks a formula family from the system type string. Each family reads
 * capacities and power inputs from the data tables at the system's design conditions. The system
 * and all intermediate totals live in static fields, so the Perform and Get helpers only give
 * meaningful results after Calculate has set them, and concurrent calls overwrite each other's
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;
using Vrf.Core.DataTables;

namespace LanriDor.Classes
{
  /// <summary>
  /// All members are static; the results of the last Calculate call persist here until the next
  /// call.
  /// </summary>
  public static class COPCalculations
  {
    /// <summary>
    /// System being evaluated; set by Calculate and read by every parameterless helper below.
    /// </summary>
    private static TSystem _systemForCalulations;
    /// <summary>
    /// Capacity totals are filled only when the system qualifies and otherwise keep the previous
    /// call's values; the corrected totals feed the gas-driven formulas.
    /// </summary>
    private static float _OUsTotalCorrectedHeatingCapacity;
    private static float _OUsTotalCorrectedCoolingCapacity;
    /// <summary>
    /// Distributed indoor totals are the numerators of the 6/6H and the remaining-series formulas.
    /// </summary>
    private static float _IUsTotalDistributedHeatingCapacity;
    private static float _IUsTotalDistributedCoolingCapacity;
    /// <summary>
    /// Null means no value, either because the system did not qualify, its type matched no case, or
    /// the division produced NaN.
    /// </summary>
    private static float? _COPValue;
    private static float? _EERValue;
    /// <summary>
    /// Three-pipe variants; set only for three-pipe systems with both contemporary ratios non-zero.
    /// </summary>
    private static float? _COP3w;
    private static float? _EER3w;

    /// <summary>
    /// Cooling efficiency from the last Calculate call, or null.
    /// </summary>
    public static float? EERValue
    {
      get { return _EERValue; }
    }

    /// <summary>
    /// Heating efficiency from the last Calculate call, or null.
    /// </summary>
    public static float? COPValue
    {
      get { return _COPValue; }
    }

    /// <summary>
    /// Entry point: everything else here depends on the static state that this method prepares, and
    /// its results end up both in these statics and on the passed system.
    /// </summary>
    public static void Calculate(TSystem system)
    {
      // Results are cleared first so that a system that fails the check, or has an unmatched type,
      // publishes nulls instead of the previous system's values.
      _COPValue = null;
      _EERValue = null;
      _EER3w = null;
      _COP3w = null;
      _systemForCalulations = system;
      if (COPCalculationsAllowed(_systemForCalulations))
      {
        // OfType silently skips entries of other types, so non-outdoor or non-indoor objects add
        // nothing to the totals.
        _OUsTotalCorrectedHeatingCapacity =
          _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().Sum(ou => ou.CorrectedHeating);
        _OUsTotalCorrectedCoolingCapacity =
          _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().Sum(ou => ou.CorrectedCooling);
        _IUsTotalDistributedHeatingCapacity =
          _systemForCalulations.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedHeating);
        _IUsTotalDistributedCoolingCapacity =
          _systemForCalulations.DrawingObjects.OfType<TIndoor>().Sum(iu => iu.distributedCooling);

        // Must run after the totals above, since several formulas read them.
        DoCOPAndEERCalculations();

        // The three-pipe adjustment scales the base values by a factor derived from the heating
        // contemporary ratio.
        if (_systemForCalulations.threePipe && !MathUtils.Equals(_systemForCalulations.CoolingContemporaryRatio, 0) &&
            !MathUtils.Equals(_systemForCalulations.HeatingContemporaryRatio, 0))
        {
          // Stays 0 when the ratio falls outside both ranges (for example 100 gives cpr 1), which
          // makes the three-pipe values 0, or null when the base value is null.
          double multiplier = 0;

          // The ratio is held as a percentage: 40 becomes 0.4.
          float cpr = _systemForCalulations.HeatingContemporaryRatio/100;
          if (0 < cpr && cpr <= 0.55f)
          {
            // Quartic for cpr in (0, 0.55]: at 0.4 the terms are 0.5214 - 0.7254 + 0.5437 + 0.0035
            // + 0.9967, giving about 1.34.
            multiplier = 20.367*System.Math.Pow(cpr, 4) - 11.334*System.Math.Pow(cpr, 3) +
                         3.3979*System.Math.Pow(cpr, 2) + 0.0087*cpr + 0.9967;
          }
          else if (0.55f < cpr && cpr < 1)
          {
            // Cubic for cpr in (0.55, 1): at 0.8 the terms are -1.9971 + 9.2659 - 13.6864 +
            // 7.6863, giving about 1.27.
            multiplier = -3.9005*System.Math.Pow(cpr, 3) + 14.478*System.Math.Pow(cpr, 2) - 17.108*cpr + 7.6863;
          }

          // Lifted nullable multiplication: a null base value stays null.
          _EER3w = _EERValue*(float) multiplier;
          _COP3w = _COPValue*(float) multiplier;
        }
      }
      // All four values are written every time, so a system that does not qualify is left carrying
      // nulls.
      _systemForCalulations.COPValue = _COPValue;
      _systemForCalulations.EERValue = _EERValue;
      _systemForCalulations.EERValue3w = _EER3w;
      _systemForCalulations.COPValue3w = _COP3w;
    }

    /// <summary>
    /// A split system with any air curtain qualifies without the capacity-ratio and WHE checks;
    /// otherwise the capacity ratio must lie within the inclusive limits and no indoor unit may be
    /// a WHE.
    /// </summary>
    public static bool COPCalculationsAllowed(TSystem system)
    {
      float maxCPR, minCPR;
      // The limits come from the system itself, so they differ per system type.
      system.GetCapacityRatioLimits(out minCPR, out maxCPR);

      if (system.IsSplit() &&
          system.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsAirCurtain))
        return true;

      if (system.capacityRatio >= minCPR && system.capacityRatio <= maxCPR)
        return !system.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsWhe);
      return false;
    }

    /// <summary>
    /// Public, but it reads _systemForCalulations, so it must follow Calculate; a type matching no
    /// case leaves both values at the nulls set by Calculate.
    /// </summary>
    public static void DoCOPAndEERCalculations()
    {
      // The type string is resolved against the application-wide data set, and the cases below
      // match it exactly, including case.
      var systemType = _systemForCalulations.getSystemType(TSApplication.Instance.TALVATOData);
      switch (systemType)
      {
        case "6":
        case "6_1":
        case "6H":
        case "6H_1":
        case "Mini":
        case "Mini_H":
        case "5_MF2":
        case "5_MF2_HighCOP":
          // The 6/6H family weights tabulated per-unit COPs by HP and divides distributed indoor
          // capacity by the resulting input.
          _COPValue = PerformCOPCalculationsFor6And6HUnits();
          _EERValue = PerformEERCalculationsFor6And6HUnits();
          break;
        case "GHP":
          // Gas-driven units combine fuel consumption, a tabulated fuel factor and electrical
          // inputs.
          _COPValue = PerformCOPCalculationsForGasDrivenUnits();
          _EERValue = PerformEERCalculationsForGasDrivenUnits();
          break;
        case "ElitePACi":
        case "StandartPACi":
          // A single air curtain anywhere switches the whole system to the air-curtain formulas.
          if (_systemForCalulations.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsAirCurtain))
          {
            _COPValue = PerformAirCurtainCOPCalculationsForSplitSystems();
            _EERValue = PerformAirCurtainEERCalculationsForSplitSystems();
          }
          else
          {
            // Without air curtains the whole outdoor plus indoor combination is looked up in the
            // tables.
            _COPValue = PerformCOPCalculationsForPACiUnits();
            _EERValue = PerformEERCalculationsForPACiUnits();
          }
          break;
        case "BigPACi":
          if (_systemForCalulations.DrawingObjects.OfType<TIndoor>().Any(indoor => indoor.IsAirCurtain))
          {
            _COPValue = PerformAirCurtainCOPCalculationsForSplitSystems();
            _EERValue = PerformAirCurtainEERCalculationsForSplitSystems();
          }
          else
          {
            // BigPACi derives power input from nominal values scaled by load and condition
            // coefficients.
            _COPValue = PerformCOPCalculationsForBigPACiUnits();
            _EERValue = PerformEERCalculationsForBigPACiUnits();
          }
          break;
        case "4":
        case "5":
        case "5N":
        case "FSM_4_5_6":
        case "FSM_8_10":
          // The remaining series use tabulated outdoor power input plus indoor predefined input.
          _COPValue = PerformCOPCalculationsForRestUnits();
          _EERValue = PerformEERCalculationsForRestUnits();
          break;
      }
    }

    /// <summary>
    /// Air curtains have no table rows of their own, so the first indoor unit is mapped to a
    /// respective indoor unit and a suggested outdoor unit, and their power consumption is scaled
    /// by the curtain's share of that indoor's capacity; First throws InvalidOperationException
    /// when either collection holds no matching unit.
    /// </summary>
    private static float? PerformAirCurtainEERCalculationsForSplitSystems()
    {
      float? eerValue = null;
      var ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      var iu = _systemForCalulations.DrawingObjects.OfType<TIndoor>().First();
      var iuSuggestion = TSystem.GetRespectiveIndoorUnitInsteadOfAirCurtain(iu);
      var ouSuggestion = TSystem.SuggestOutdoorUnitForIndoorUnit(iuSuggestion);
      var systemComponentsModels = new List<string> {ouSuggestion.model, iuSuggestion.model};
      // Example: a curtain of 10 nominal cooling against a suggested indoor with 12.5 gives a
      // coefficient of 0.8.
      var indoorCapacityCoefficient = (float)iu.NominalCooling/iuSuggestion.nominalCooling50High;
      
      // At 16 or below the suggested pair's combination table is used; above it the outdoor's
      // nominal-input route is used.
      if (iu.NominalCooling <= 16)
      {
        // When the pair cannot be interpolated the EER stays null.
        if (DataTablesStorage.CanInterpolateCoolingPowerConsumption(systemComponentsModels))
        {
          float interpolatedPowerConsumption =
            DataTablesStorage.GetCoolingPowerConsumption(systemComponentsModels,
              _systemForCalulations.designConditions.cooling.indoorDryBulb,
              _systemForCalulations.designConditions.cooling.outdoorDryBulb,
              _systemForCalulations.designConditions.cooling.indoorWetBulb)*indoorCapacityCoefficient;

          // The numerator is the real outdoor unit's corrected cooling, while the denominator
          // comes from the suggested pair.
          eerValue = ou.CorrectedCooling/interpolatedPowerConsumption;
        }
      }
      else
      {
        // Power input is built as nominal input times the load ratio for this capacity times the
        // design-condition coefficient times the indoor share.
        float outdoorPowerConsumptionRatio = DataTablesStorage.GetCoolingPowerConsumptionRatio(ouSuggestion.model, ou.CorrectedCooling);
        float ouNominalPowerConsumption = ouSuggestion.NominalCoolingPowerInput*outdoorPowerConsumptionRatio;
        float ouPowerConsumptionCoefficient =
          DataTablesStorage.GetCoolingInputPowerCoefficient(ouSuggestion.model,
            _systemForCalulations.designConditions.cooling.outdoorDryBulb,
            _systemForCalulations.designConditions.cooling.indoorWetBulb);
        float ouPowerConsumption = ouNominalPowerConsumption*ouPowerConsumptionCoefficient*indoorCapacityCoefficient;
        eerValue = ou.CorrectedCooling/ouPowerConsumption;
      }

      return eerValue;
    }

    /// <summary>
    /// Heating counterpart of the air-curtain EER, using heating-specific suggestions: the 16
    /// threshold is tested on nominal heating.
    /// </summary>
    private static float? PerformAirCurtainCOPCalculationsForSplitSystems()
    {
      float? copValue = null;
      var ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      var iu = _systemForCalulations.DrawingObjects.OfType<TIndoor>().First();
      float indoorCapacityCoefficient;

      if (iu.NominalHeating <= 16)
      {
        float minCapacity;
        // The suggestion returns model names for a BigPACi combination and reports their minimum
        // capacity, which becomes the denominator of the indoor share.
        List<string> systemComponentsModels = TSystem.SuggestUnitNamesForHeatingBigPACiInsteadOfAirCurtain(iu, out minCapacity).ToList();

        indoorCapacityCoefficient = (float) iu.NominalHeating/minCapacity;
        if (DataTablesStorage.CanInterpolateHeatingPowerConsumption(systemComponentsModels))
        {
          var interpolatedPowerConsumption = DataTablesStorage.GetHeatingPowerConsumption(systemComponentsModels,
            _systemForCalulations.designConditions.heating.outdoorWetBulb,
            _systemForCalulations.designConditions.heating.indoorDryBulb)*indoorCapacityCoefficient;

          copValue = ou.CorrectedHeating/interpolatedPowerConsumption;
        }
      }
      else
      {
        TSOutdoor respectiveOutdoor = TSystem.SuggestHeatingRespectiveOutdoorForAirCurtainOver16kW(iu);
        // Above 16 the share is taken against the respective outdoor's maximum heating capacity.
        indoorCapacityCoefficient = (float) iu.NominalHeating/respectiveOutdoor.MaximumHeatingCapacity;

        // A NaN corrected heating leaves the COP null rather than passing NaN into the table
        // lookup.
        if (!float.IsNaN(ou.CorrectedHeating))
        { 
          var outdoorPowerConsumptionRatio = DataTablesStorage.GetHeatingPowerConsumptionRatio(respectiveOutdoor.model,
            ou.CorrectedHeating);
          var outdoorNominalPowerConsumption = respectiveOutdoor.NominalHeatingPowerInput*outdoorPowerConsumptionRatio;
          var outdoorPowerConsumptionCoefficient =
            DataTablesStorage.GetHeatingInputPowerCoefficient(respectiveOutdoor.model,
              _systemForCalulations.designConditions.heating.outdoorWetBulb,
              _systemForCalulations.designConditions.heating.indoorDryBulb);
          var outdoorPowerConsumption = outdoorNominalPowerConsumption*outdoorPowerConsumptionCoefficient*
                                        indoorCapacityCoefficient;
          copValue = ou.CorrectedHeating/outdoorPowerConsumption;
        }
      }

      return copValue;
    }

    /// <summary>
    /// Outdoor power input is nominal heating input times the load ratio at the corrected capacity
    /// times the design-condition coefficient; only the first outdoor unit is used.
    /// </summary>
    private static float? PerformCOPCalculationsForBigPACiUnits()
    {
      float? cop = null;
      TOutdoor ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      if (!float.IsNaN(ou.CorrectedHeating))
      {
        var outdoorPowerConsumptionRatio = DataTablesStorage.GetHeatingPowerConsumptionRatio(ou.Model,
          ou.CorrectedHeating);
        var outdoorNominalPowerConsumption = ou.OutdoorDataObject.NominalHeatingPowerInput*
                                             outdoorPowerConsumptionRatio;
        var outdoorPowerConsumptionCoefficient = DataTablesStorage.GetHeatingInputPowerCoefficient(ou.Model,
          _systemForCalulations.designConditions.heating.outdoorWetBulb,
          _systemForCalulations.designConditions.heating.indoorDryBulb);
        var outdoorPowerConsumption = outdoorNominalPowerConsumption*outdoorPowerConsumptionCoefficient;
        
        // A single combination divides directly; multi-combinations rebuild the input from the
        // outdoor part plus every indoor's predefined input.
        if (_systemForCalulations.SplitSystemType == (int)SplitSystemType.Single)
        {
          cop = ou.CorrectedHeating/outdoorPowerConsumption;
        }
        else
        {
          var IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);
          // The reference indoor model is stored as a system parameter and its infanHI is
          // subtracted before the multiplier is applied.
          var indoorModel = _systemForCalulations.GetParam<string>(TSystemDataParams.IndoorModelForBigPACiMulticombination);
          var referenceIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel);
          float infanHi = referenceIndoor.infanHI;
          var correctionCoefficient = _systemForCalulations.GetParam<float>(TSystemDataParams.PIHeatingMultiplierForMultiCombinationsForBigPACi);
          // Example: outdoor input 5, infanHI 0.3, multiplier 1.1 and indoor input 0.6 give 4.7 ×
          // 1.1 + 0.6 = 5.77; with corrected heating 14 the COP is about 2.43.
          var totalOutdoorPowerConsumption = (outdoorPowerConsumption - infanHi)*correctionCoefficient + IUsPredefinedPowerInput;

          cop = ou.CorrectedHeating/totalOutdoorPowerConsumption;          
        }
      }
      return cop;
    }

    /// <summary>
    /// Mirror of the BigPACi COP using cooling inputs, cooling design conditions and the cooling
    /// multiplier parameter.
    /// </summary>
    private static float? PerformEERCalculationsForBigPACiUnits()
    {
      float? eer = null;
      TOutdoor ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      if (!float.IsNaN(ou.CorrectedCooling))
      {
        var outdoorPowerConsumptionRatio = DataTablesStorage.GetCoolingPowerConsumptionRatio(ou.Model,
          ou.CorrectedCooling);
        var outdoorNominalPowerConsumption = ou.OutdoorDataObject.NominalCoolingPowerInput*
                                             outdoorPowerConsumptionRatio;
        var outdoorPowerConsumptionCoefficient = DataTablesStorage.GetCoolingInputPowerCoefficient(ou.Model,
          _systemForCalulations.designConditions.cooling.outdoorDryBulb,
          _systemForCalulations.designConditions.cooling.indoorWetBulb);
        var outdoorPowerConsumption = outdoorNominalPowerConsumption*outdoorPowerConsumptionCoefficient;
        if (_systemForCalulations.SplitSystemType == (int)SplitSystemType.Single)
        {
          eer = ou.CorrectedCooling/outdoorPowerConsumption;
        }
        else
        {
          var IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);
          var indoorModel = _systemForCalulations.GetParam<string>(TSystemDataParams.IndoorModelForBigPACiMulticombination);
          var referenceIndoor = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(indoorModel);
          float infanHi = referenceIndoor.infanHI;
          var correctionCoefficient = _systemForCalulations.GetParam<float>(TSystemDataParams.PICoolingMultiplierForMultiCombinationsForBigPACi);
          var totalOutdoorPowerConsumption = (outdoorPowerConsumption - infanHi)*correctionCoefficient + IUsPredefinedPowerInput;

          eer = ou.CorrectedCooling/totalOutdoorPowerConsumption;          
        }
      }
      return eer;
    }

    /// <summary>
    /// The lookup key is the first outdoor model followed by every indoor model in drawing order;
    /// if that exact combination cannot be interpolated the COP is null.
    /// </summary>
    private static float? PerformCOPCalculationsForPACiUnits()
    {
      TOutdoor ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      var systemComponentsModels = new List<string>(new[] {ou.Model})
        .Concat(_systemForCalulations.DrawingObjects.OfType<TIndoor>().Select(iu => iu.Model)).ToList();
      if (DataTablesStorage.CanInterpolateHeatingPowerConsumption(systemComponentsModels))
      {
        float interpolatedPowerConsumption =
          DataTablesStorage.GetHeatingPowerConsumption(systemComponentsModels,
            _systemForCalulations.designConditions.heating.outdoorWetBulb,
            _systemForCalulations.designConditions.heating.indoorDryBulb);
        return ou.CorrectedHeating/interpolatedPowerConsumption;
      }
      return null;
    }

    /// <summary>
    /// Cooling counterpart; the cooling lookup takes indoor dry bulb, outdoor dry bulb and indoor
    /// wet bulb in that order.
    /// </summary>
    private static float? PerformEERCalculationsForPACiUnits()
    {
      TOutdoor ou = _systemForCalulations.OutdoorUnits.OfType<TOutdoor>().First();
      var systemComponentsModels = new List<string>(new[] {ou.Model})
        .Concat(_systemForCalulations.DrawingObjects.OfType<TIndoor>().Select(iu => iu.Model)).ToList();
      if (DataTablesStorage.CanInterpolateCoolingPowerConsumption(systemComponentsModels))
      {
        float interpolatedPowerConsumption =
          DataTablesStorage.GetCoolingPowerConsumption(systemComponentsModels,
            _systemForCalulations.designConditions.cooling.indoorDryBulb,
            _systemForCalulations.designConditions.cooling.outdoorDryBulb,
            _systemForCalulations.designConditions.cooling.indoorWetBulb);
        return ou.CorrectedCooling/interpolatedPowerConsumption;
      }
      return null;
    }

    /// <summary>
    /// Starting at 0 means a cooling-only system ends at 0 and is returned as null by the final
    /// check.
    /// </summary>
    private static float? PerformCOPCalculationsFor6And6HUnits()
    {
      float? cop = 0;

      if (!_systemForCalulations.coolingOnly)
      {
        // Cast throws InvalidCastException on any entry that is not TOutdoor, unlike the OfType
        // calls elsewhere.
        float totalOuPower = _systemForCalulations.OutdoorUnits.Cast<TOutdoor>().Sum(tOutdoor => tOutdoor.OutdoorDataObject.HP);
        float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);
        float OUsTotalCOP = 0;
        float interpolatedHeatingCapacity = 0;
        foreach (TOutdoor ou in _systemForCalulations.OutdoorUnits.Cast<TOutdoor>())
        {
          var rowHeatingCapacity = DataTablesStorage.GetOutdoorHeatingCorrectedCapacity(ou.Model,
            _systemForCalulations.capacityRatio, _systemForCalulations.designConditions.heating.indoorDryBulb,
            _systemForCalulations.designConditions.heating.outdoorWetBulb);
          var rowHeatingPowerInput = DataTablesStorage.GetOutdoorHeatingPowerInput(ou.Model,
            _systemForCalulations.capacityRatio, _systemForCalulations.designConditions.heating.indoorDryBulb,
            _systemForCalulations.designConditions.heating.outdoorWetBulb);

          // Per-unit COP from the table row at the current capacity ratio; storing it on the unit
          // is a side effect other code can read.
          ou.HeatCOP = rowHeatingCapacity/rowHeatingPowerInput;
          // HP-weighted average: units of 10 HP at COP 4 and 8 HP at COP 3.5 give 10/18 × 4 + 8/18
          // × 3.5 ≈ 3.78.
          OUsTotalCOP += ou.OutdoorDataObject.HP/totalOuPower*ou.HeatCOP;
          interpolatedHeatingCapacity += rowHeatingCapacity;
        }
        // Distributed indoor heating capacity is divided by the tabulated capacity over the
        // weighted COP plus indoor input.
        cop = Calculate_COP_or_EER_ValuesFor6And6HSeriesUnits(_IUsTotalDistributedHeatingCapacity,interpolatedHeatingCapacity, OUsTotalCOP, IUsPredefinedPowerInput);
      }
      // Zero, negative and null results become null; a comparison with null is false.
      return cop > 0 ? cop : null;
    }

    /// <summary>
    /// No cooling-only gate here, since every system cools; each unit's CoolCOP is stored as a side
    /// effect.
    /// </summary>
    private static float? PerformEERCalculationsFor6And6HUnits()
    {
      float totalOuPower =
        _systemForCalulations.OutdoorUnits.Cast<TOutdoor>().Sum(tOutdoor => tOutdoor.OutdoorDataObject.HP);

      float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);
      float OUsTotalEER = 0;
      float interpolatedCoolingCapacity = 0;

      foreach (TOutdoor ou in _systemForCalulations.OutdoorUnits.Cast<TOutdoor>())
      {
        var rowCoolingCapacity = DataTablesStorage.GetOutdoorCoolingCorrectedCapacity(ou.Model,
          _systemForCalulations.capacityRatio, _systemForCalulations.designConditions.cooling.indoorWetBulb,
          _systemForCalulations.designConditions.cooling.outdoorDryBulb);
        var rowCoolingPowerInput = DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model,
          _systemForCalulations.capacityRatio, _systemForCalulations.designConditions.cooling.indoorWetBulb,
          _systemForCalulations.designConditions.cooling.outdoorDryBulb);

        ou.CoolCOP = rowCoolingCapacity/rowCoolingPowerInput;
        OUsTotalEER += ou.OutdoorDataObject.HP/totalOuPower*ou.CoolCOP;
        interpolatedCoolingCapacity += rowCoolingCapacity;
      }

      float? eer = Calculate_COP_or_EER_ValuesFor6And6HSeriesUnits(_IUsTotalDistributedCoolingCapacity, interpolatedCoolingCapacity, OUsTotalEER, IUsPredefinedPowerInput);
      // Non-positive or null EER becomes null, as in the COP method.
      return eer > 0 ? eer : null;
    }

    /// <summary>
    /// Skipped when the first outdoor model contains the K1 marker; the total uses outdoor
    /// corrected cooling rather than indoor distributed capacity.
    /// </summary>
    private static float? PerformEERCalculationsForGasDrivenUnits()
    {
      float? eer = null;
      bool isOuUnitsObsolete = IsOUUnitsObsoleteForCalculations(_systemForCalulations.OutdoorUnits);

      if (!isOuUnitsObsolete)
      {
        float totalOsPredefinedFuelConsumption = GetOUsTotalPredefinedFuelConsumptionForCooling();
        float OUsInterpolatedGHPFactor = GetOUsGHPInterpolatedFactorForCooling();
        float OUsPredefinedPowerInput = GetOUsTotalPredefinedPowerInput();
        float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);

        eer = Calculate_COP_or_EER_ValuesForGasDrivenUnits(_OUsTotalCorrectedCoolingCapacity, totalOsPredefinedFuelConsumption,
          OUsInterpolatedGHPFactor, OUsPredefinedPowerInput, IUsPredefinedPowerInput);
      }
      return eer;
    }

    /// <summary>
    /// Like the gas EER, but cooling-only systems also get no COP.
    /// </summary>
    private static float? PerformCOPCalculationsForGasDrivenUnits()
    {
      float? cop = null;
      bool isOuUnitsObsolete = IsOUUnitsObsoleteForCalculations(_systemForCalulations.OutdoorUnits);

      if (!_systemForCalulations.coolingOnly && !isOuUnitsObsolete)
      {
        float totalOsPredefinedFuelConsumption = GetOUsTotalPredefinedFuelConsumptionForHeating();
        float OUsInterpolatedGHPFactor = GetOUsGHPInterpolatedFactorForHeating();
        float OUsPredefinedPowerInput = GetOUsTotalPredefinedPowerInput();
        float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);

        cop = Calculate_COP_or_EER_ValuesForGasDrivenUnits(_OUsTotalCorrectedHeatingCapacity,
          totalOsPredefinedFuelConsumption,
          OUsInterpolatedGHPFactor, OUsPredefinedPowerInput, IUsPredefinedPowerInput);
      }
      return cop;
    }

    /// <summary>
    /// Requires a non-zero capacity ratio, because the tabulated power inputs are looked up at that
    /// ratio.
    /// </summary>
    private static float? PerformCOPCalculationsForRestUnits()
    {
      float? cop = null;
      if (!_systemForCalulations.coolingOnly && !MathUtils.Equals(_systemForCalulations.capacityRatio, 0))
      {
        float OUsInterpolatedPowerInputFactorForHeating = GetOUsTotalInterpolatedPowerInputForHeating();
        float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);

        cop = Calculate_COP_or_EER_ValueForRestUnits(_IUsTotalDistributedHeatingCapacity,
          OUsInterpolatedPowerInputFactorForHeating,
          IUsPredefinedPowerInput);
      }
      return cop;
    }

    /// <summary>
    /// Same as the COP route but with cooling data and no cooling-only gate.
    /// </summary>
    private static float? PerformEERCalculationsForRestUnits()
    {
      float? eer = null;
      if (!MathUtils.Equals(_systemForCalulations.capacityRatio, 0))
      {
        float OUsInterpolatedPowerInputFactorForCooling = GetOUsTotalInterpolatedPowerInputForCooling();
        float IUsPredefinedPowerInput = GetIUsTotalPredefinedPowerInput(_systemForCalulations);

        eer = Calculate_COP_or_EER_ValueForRestUnits(_IUsTotalDistributedCoolingCapacity,
          OUsInterpolatedPowerInputFactorForCooling,
          IUsPredefinedPowerInput);
      }
      return eer;
    }

    /// <summary>
    /// Public so other code can reuse it; drawing objects that are not indoor units, or that have
    /// no data object, add nothing, so an empty system gives 0. AHUs use their own input power and
    /// other indoors the 230 V value, both divided by 1000.
    /// </summary>
    public static float GetIUsTotalPredefinedPowerInput(TSystem system)
    {
      float result = 0;

      foreach (var o in system.DrawingObjects)
      {
        var indoor = o as TIndoor;
        if (!ReferenceEquals(indoor, null) && !ReferenceEquals(indoor.IndoorDataObject, null))
        {
          if (indoor.IsAhu)
          {
            result += Convert.ToSingle(indoor.AhuInputPower)/1000f;
          }
          else
          {
            result += indoor.IndoorDataObject.PowerInput230/1000f;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Single-phase units contribute their 230 V input and all others their 400 V input; unlike the
    /// indoor total, no division by 1000 is applied here.
    /// </summary>
    private static float GetOUsTotalPredefinedPowerInput()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null) && !ReferenceEquals(ou.OutdoorDataObject, null))
        {
          if (ou.OutdoorDataObject.phases == 1)
          {
            result += ou.OutdoorDataObject.PowerInput230;
          }
          else
          {
            result += ou.OutdoorDataObject.PowerInput400;
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Sums the heating fuel consumption of every outdoor unit that has a data object.
    /// </summary>
    private static float GetOUsTotalPredefinedFuelConsumptionForHeating()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null) && !ReferenceEquals(ou.OutdoorDataObject, null)
            && ou.OutdoorDataObject.FuelConsumptionHeating != null)
        {
          result += ou.OutdoorDataObject.FuelConsumptionHeating;
        }
      }

      return result;
    }

    /// <summary>
    /// Cooling counterpart of the heating fuel sum.
    /// </summary>
    private static float GetOUsTotalPredefinedFuelConsumptionForCooling()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null) && !ReferenceEquals(ou.OutdoorDataObject, null)
            && ou.OutdoorDataObject.FuelConsumptionCooling != null)
        {
          result += ou.OutdoorDataObject.FuelConsumptionCooling;
        }
      }

      return result;
    }

    /// <summary>
    /// Sums each outdoor model's tabulated heating power input at the current capacity ratio and
    /// heating design conditions.
    /// </summary>
    private static float GetOUsTotalInterpolatedPowerInputForHeating()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null))
        {
          result += DataTablesStorage.GetOutdoorHeatingPowerInput(ou.Model, _systemForCalulations.capacityRatio,
            _systemForCalulations.designConditions.heating.indoorDryBulb,
            _systemForCalulations.designConditions.heating.outdoorWetBulb);
        }
      }

      return result;
    }

    /// <summary>
    /// Cooling counterpart; note the argument order of indoor wet bulb before outdoor dry bulb.
    /// </summary>
    private static float GetOUsTotalInterpolatedPowerInputForCooling()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null))
        {
          result += DataTablesStorage.GetOutdoorCoolingPowerInput(ou.Model, _systemForCalulations.capacityRatio,
            _systemForCalulations.designConditions.cooling.indoorWetBulb,
            _systemForCalulations.designConditions.cooling.outdoorDryBulb);
        }
      }

      return result;
    }

    /// <summary>
    /// Each unit's tabulated fuel-gas value is divided by 100 (95 becomes 0.95) and the results are
    /// summed, so two units give a sum rather than an average.
    /// </summary>
    private static float GetOUsGHPInterpolatedFactorForHeating()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null))
        {
          result += DataTablesStorage.GetOutdoorHeatingFuelGas(ou.Model, _systemForCalulations.capacityRatio,
            _systemForCalulations.designConditions.heating.indoorDryBulb,
            _systemForCalulations.designConditions.heating.outdoorWetBulb)/100;
        }
      }

      return result;
    }

    /// <summary>
    /// Cooling counterpart of the heating fuel-gas factor.
    /// </summary>
    private static float GetOUsGHPInterpolatedFactorForCooling()
    {
      float result = 0;

      foreach (var o in _systemForCalulations.OutdoorUnits)
      {
        var ou = o as TOutdoor;
        if (!ReferenceEquals(ou, null))
        {
          result += DataTablesStorage.GetOutdoorCoolingFuelGas(ou.Model, _systemForCalulations.capacityRatio,
            _systemForCalulations.designConditions.cooling.indoorWetBulb,
            _systemForCalulations.designConditions.cooling.outdoorDryBulb)/100;
        }
      }

      return result;
    }

    /// <summary>
    /// Value = capacity / (outdoor input + indoor input); a 0/0 NaN becomes null, while a non-zero
    /// capacity over zero input yields infinity and passes through.
    /// </summary>
    private static float? Calculate_COP_or_EER_ValueForRestUnits(double IUsTotalDistributedHeatingOrCoolingCapacity,
      float OUsInterpolatedPowerInputFactorForCoolingOrHeating, float IUsPowerInput)
    {
      float? value = Convert.ToSingle(IUsTotalDistributedHeatingOrCoolingCapacity)/
                     (OUsInterpolatedPowerInputFactorForCoolingOrHeating + IUsPowerInput);
      value = FixNaNResults(value);
      return value;
    }

    /// <summary>
    /// Value = capacity / ((fuel + 2.5 × outdoor input) × fuel factor + 2.5 × indoor input);
    /// example: 56 / ((50 + 3) × 0.9 + 2) = 56 / 49.7 ≈ 1.13.
    /// </summary>
    private static float? Calculate_COP_or_EER_ValuesForGasDrivenUnits(double OUsTotalCorrectedHeatingOrCoolingCapacity,
      float OUsFuelConsumptionHeatingOrCooling, float OUsGHPInterpolatedFactorHeatingOrCooling,
      float OUsPredefinedPowerInput, float IUsPredefinedPowerInput)
    {
      float? value = Convert.ToSingle(OUsTotalCorrectedHeatingOrCoolingCapacity)/
                     ((OUsFuelConsumptionHeatingOrCooling + 2.5f*OUsPredefinedPowerInput)*
                      OUsGHPInterpolatedFactorHeatingOrCooling
                      + 2.5f*IUsPredefinedPowerInput);
      value = FixNaNResults(value);
      return value;
    }

    /// <summary>
    /// Example: distributed capacity 50, tabulated capacity 56, weighted COP 3.78 and indoor input
    /// 1 give 50 / (14.82 + 1) ≈ 3.16.
    /// </summary>
    private static float? Calculate_COP_or_EER_ValuesFor6And6HSeriesUnits(float OUsTotalDistributedHeatingOrCoolingCapacity, 
      float OUsTotalCoolingHeatingInterpolationValue, float coolOrHeatCOP, float IUsPredefinedPowerInput)
    {
      float? value = OUsTotalDistributedHeatingOrCoolingCapacity/
                     (OUsTotalCoolingHeatingInterpolationValue/coolOrHeatCOP
                      + IUsPredefinedPowerInput);
      value = FixNaNResults(value);
      return value;
    }

    /// <summary>
    /// Only the first entry is inspected; an empty collection or a first entry that is not TOutdoor
    /// yields false.
    /// </summary>
    private static bool IsOUUnitsObsoleteForCalculations(ArrayList outdoorCollection)
    {
      bool result = false;
      if (outdoorCollection.Count > 0)
      {
        var outdoor = outdoorCollection[0] as TOutdoor;
        if (!ReferenceEquals(outdoor, null))
        {
          // A plain substring test, so K1 anywhere in the model name matches.
          if (outdoor.Model.Contains("K1"))
          {
            result = true;
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Only NaN becomes null; infinities and negative values are returned unchanged.
    /// </summary>
    private static float? FixNaNResults(float? value)
    {
      if (value != null && float.IsNaN((float)value))
      {
        return null;
      }
      return value;
    }
  }
}
