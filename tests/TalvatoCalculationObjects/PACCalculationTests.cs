/*
 * Checks PACCalculation against hand-worked cooling and heating figures for a 10 HP outdoor unit.
 * Calculate builds a fresh calculation from Unit10HP, sets outside and inside temperatures and the
 * connected capacity ratios, runs StartCalculation and asserts that it succeeded. AssertResult
 * then compares input ratio, capacity ratio and COP to five decimal places. Other tests cover
 * repeated runs, the order of error codes for missing inputs, combining several units and the
 * maximum pressure limit.
 */
using Talvato.CalculationObjects;
using Xunit;

// Expected figures follow the formulas of PACCoolCalculation and PACHeatCalculation worked through
// by hand for one 10 HP unit (Normal mode, PiRatio 130, no search loop reached unless noted).
public class PACCalculationTests
{
    /// <summary>
    /// Returns a new unit on each call, so a test that changes one unit's values does not affect
    /// another.
    /// </summary>
    static PACOutdoorUnit Unit10HP()
    {
        return new PACOutdoorUnit
        {
            HorsePower = 10, CoolRatedCapacity = 28, CoolHighPressure = 2.925m, CoolLowPressure = 0.825m,
            CoolFanCount = 1, CoolFanRPM = 730, HeatRatedCapacity = 31.5m, HeatHighPressure = 2.746m,
            HeatLowPressure = 0.639m, HeatFanCount = 1, HeatFanRPM = 700, ToRatedCapacitySurplusEnergy = 1.27m,
        };
    }

    /// <summary>
    /// Only the outdoor cooling dry bulb, outdoor heating wet bulb, indoor cooling wet bulb and
    /// indoor heating dry bulb vary. The other readings stay fixed at 24, 7, 27 and 14.5.
    /// </summary>
    static PACCalculation Calculate(decimal coolRatio, decimal heatRatio, decimal outsideCoolDB, decimal outsideHeatWB,
        decimal insideCoolWB = 19, decimal insideHeatDB = 20)
    {
        var calc = new PACCalculation();
        calc.AddOutdoorUnit(Unit10HP());
        calc.OutsideTemperature = new Temperature(outsideCoolDB, 24, 7, outsideHeatWB);
        calc.InsideTemperature = new Temperature(27, insideCoolWB, insideHeatDB, 14.5m);
        calc.CoolCapacityRatioIndoorAndOutdoorUnits = coolRatio;
        calc.HeatCapacityRatioIndoorAndOutdoorUnits = heatRatio;
        // Failing here sets a refused run apart from one that computes wrong figures.
        Assert.True(calc.StartCalculation());
        Assert.Equal(PACCalculation.PACCalculationErrorCodes.None, calc.LastErrorCode);
        return calc;
    }

    static void AssertResult(double inputRatio, double capacityRatio, double cop, decimal actualInput, decimal actualCapacity, decimal actualCop)
    {
        // Decimals are turned into doubles so that Assert.Equal can round both sides to five
        // decimals.
        Assert.Equal(inputRatio, (double)actualInput, 5);
        Assert.Equal(capacityRatio, (double)actualCapacity, 5);
        Assert.Equal(cop, (double)actualCop, 5);
    }

    [Fact]
    public void CoolingCapacityIsCorrectedForIndoorWetBulb()
    {
        var calc = Calculate(100, 100, 35, 6, insideCoolWB: 17);

        // At the rated 35 °C outside the capacity ratio is (WB - 4) / (19 - 4) = 13/15.
        AssertResult(0.8243343, 13.0 / 15, 3.0691505, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
    }

    [Fact]
    public void HeatingCapacityIsCorrectedForColdOutdoorAir()
    {
        var calc = Calculate(100, 100, 35, -5);

        // The low pressure search ends at 0.43195 MPa, rated-Hz ratio 0.73010, raised by the 1.27 surplus.
        Assert.Equal(0.43195, (double)calc.Heat.ResultFinal.LowPressure, 5);
        AssertResult(1.1740809, 0.7301032 * 1.27, 2.5607881, calc.HeatInputRatio, calc.HeatCapacityRatio, calc.HeatCOP);
    }

    [Fact]
    public void RatedConditionsGiveRatiosOfOneAndTheRatedCop()
    {
        var calc = Calculate(100, 100, 35, 6);

        // Cooling: 28 kW over compressor 28 / 3.10284 plus fan 0.56754 kW; heating: 31.5 / (31.5 / 3.41942 + 0.50256).
        AssertResult(1, 1, 2.9192377, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
        AssertResult(1, 1, 3.2425278, calc.HeatInputRatio, calc.HeatCapacityRatio, calc.HeatCOP);
    }

    [Fact]
    public void OutdoorTemperaturesBelowRatedLowerTheInputOnly()
    {
        // Outside air is cooler for cooling and warmer for heating than rated. Capacity stays at
        // the rated 1, while input drops and COP rises above the rated values.
        var calc = Calculate(100, 100, 30, 10);

        AssertResult(0.8371311, 1, 3.4871931, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
        AssertResult(0.8517396, 1, 3.8069472, calc.HeatInputRatio, calc.HeatCapacityRatio, calc.HeatCOP);
    }

    [Fact]
    public void HeatingCapacityIsCorrectedForIndoorDryBulb()
    {
        var calc = Calculate(100, 100, 35, 6, insideHeatDB: 22);

        // (22 - 47) / (20 - 47) = 25/27.
        AssertResult(0.9094005, 25.0 / 27, 3.3014504, calc.HeatInputRatio, calc.HeatCapacityRatio, calc.HeatCOP);
    }

    [Fact]
    public void ConnectedRatioBelowHundredScalesCoolingCapacity()
    {
        // At 80 % connected, capacity follows the ratio down to 0.8 while input falls less, to
        // about 0.737, so COP rises.
        var calc = Calculate(80, 100, 35, 6);

        AssertResult(0.7374040, 0.8, 3.1670429, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
    }

    [Fact]
    public void OverConnectedCoolingAtLowWetBulbIsCappedByTheRunAtNineteen()
    {
        var calc = Calculate(120, 100, 35, 6, insideCoolWB: 17);

        // Own run: 13/15 * (0.25 * 120 + 75) / 100 = 0.91, times 120 % = 1.092; the run at WB 19 gives 1.05,
        // so its ratios are taken over.
        AssertResult(1.0720427, 1.05, 2.8592140, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
        // The run at WB 19 leaves the inside temperature set by the caller unchanged.
        Assert.Equal(17m, calc.InsideTemperature.CoolWB);
    }

    [Fact]
    public void OverConnectedCoolingBelowTheCapIsScaledAndInputRecalculated()
    {
        var calc = Calculate(120, 100, 35, 6, insideCoolWB: 16);

        // Own run: 12/15 * 1.05 = 0.84, times 120 % = 1.008, below the 1.05 of the run at WB 19.
        AssertResult(0.9389290, 1.008, 3.1339874, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
    }

    [Fact]
    public void ASecondRunOnTheSameCalculationGivesTheSameResults()
    {
        var calc = Calculate(100, 100, 30, 10);
        // A second run on the same object, with no inputs changed.
        Assert.True(calc.StartCalculation());

        // Each unit is counted once, so the figures of OutdoorTemperaturesBelowRatedLowerTheInputOnly hold.
        AssertResult(0.8371311, 1, 3.4871931, calc.CoolInputRatio, calc.CoolCapacityRatio, calc.CoolCOP);
        AssertResult(0.8517396, 1, 3.8069472, calc.HeatInputRatio, calc.HeatCapacityRatio, calc.HeatCOP);
    }

    [Fact]
    public void MissingInputsStopWithTheirErrorCode()
    {
        var calc = new PACCalculation();
        // Checks come in order: outdoor unit, then temperatures, then capacity ratios. Each call
        // fails on the first input still missing.
        Assert.False(calc.StartCalculation());
        Assert.Equal(PACCalculation.PACCalculationErrorCodes.OutdoorUnit_NotRegistered, calc.LastErrorCode);

        calc.AddOutdoorUnit(Unit10HP());
        Assert.False(calc.StartCalculation());
        Assert.Equal(PACCalculation.PACCalculationErrorCodes.TemperatureSettings_NotRegisterd, calc.LastErrorCode);

        calc.OutsideTemperature = new Temperature(35, 24, 7, 6);
        calc.InsideTemperature = new Temperature(27, 19, 20, 14.5m);
        Assert.False(calc.StartCalculation());
        Assert.Equal(PACCalculation.PACCalculationErrorCodes.CapacityRatio_NotRegisterd, calc.LastErrorCode);
    }

    [Fact]
    public void SeveralUnitsAreSummedAndPressuresWeightedByHorsePower()
    {
        var calc = new PACCalculation();
        var big = Unit10HP();
        big.CoolHighPressure = 3.0m;
        big.PiRatio = 140;
        var small = Unit10HP();
        small.HorsePower = 5;
        small.CoolRatedCapacity = 14;
        small.CoolHighPressure = 2.7m;
        small.PiRatio = 120;
        calc.AddOutdoorUnit(big);
        calc.AddOutdoorUnit(small);
        calc.OutsideTemperature = new Temperature(35, 24, 7, 6);
        calc.InsideTemperature = new Temperature(27, 19, 20, 14.5m);
        calc.CoolCapacityRatioIndoorAndOutdoorUnits = 100;
        calc.HeatCapacityRatioIndoorAndOutdoorUnits = 100;

        Assert.True(calc.StartCalculation());
        // Horse power and rated capacity add up: 10 + 5 and 28 + 14.
        Assert.Equal(15m, calc.WholeOutdoorUnits.HorsePower);
        Assert.Equal(42m, calc.WholeOutdoorUnits.CoolRatedCapacity);
        // (3.0 × 10 + 2.7 × 5) / 15 = 2.9. The equal low pressures of 0.825 stay 0.825 whatever
        // the weights.
        Assert.Equal(2.9m, calc.WholeOutdoorUnits.CoolHighPressure);
        Assert.Equal(0.825m, calc.WholeOutdoorUnits.CoolLowPressure);
        Assert.Equal(1.2m, calc.PiRatio);
    }

    [Fact]
    public void MaxPressureIsTheLowestUnitLimitWithFallbackFor6N3way()
    {
        var calc = new PACCalculation();
        var a = Unit10HP();
        a.MaxPressure = 4.0m;
        var b = Unit10HP();
        b.MaxPressure = 3.8m;
        calc.AddOutdoorUnit(a);
        calc.AddOutdoorUnit(b);
        // The lowest unit limit, 3.8, is taken.
        Assert.Equal(3.8m, calc.MaxPressure);

        // The limit is changed after the unit was added and the change is still seen, so
        // MaxPressure is worked out from the registered units each time it is read.
        b.MaxPressure = 0;
        // In the default mode a zero limit counts as the lowest.
        Assert.Equal(0m, calc.MaxPressure);
        calc.CalculationMode = PACCalculation.PACCalculationModeKeys.Nor6N3way;
        // The same units in Nor6N3way mode give 3.5 instead of the zero limit.
        Assert.Equal(3.5m, calc.MaxPressure);
    }
}
