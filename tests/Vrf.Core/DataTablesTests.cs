using System;
using Vrf.Core.DataTables;
using Xunit;

namespace Tests.VrfCore
{
    public class DataTablesTests
    {
        private static readonly string[] Pair = { "U-60PE1E5", "S-60PT1E5" };

        [Fact]
        public void SensibleCapacityBlendsBetweenKeysOnAllThreeAxes()
        {
            // Indoor 23: 5.5 at outdoor 30, 5.4 at 35; indoor 25: 6.3 and 6.2 (wet bulb 16).
            Assert.True(DataTablesStorage.CanInterpolateSensibleHeatCapacity(Pair));
            Assert.Equal(5.85f, DataTablesStorage.GetSensibleHeatCapacity(Pair, 24, 32.5f, 16), 3);
        }

        [Fact]
        public void KeysOutsideTheTableReadAsTheNearestEnd()
        {
            Assert.Equal(DataTablesStorage.GetSensibleHeatCapacity(Pair, 32, 46, 22), DataTablesStorage.GetSensibleHeatCapacity(Pair, 40, 50, 30));
            Assert.Equal(5.5f, DataTablesStorage.GetSensibleHeatCapacity(Pair, 10, 20, 10), 3);
        }

        [Fact]
        public void UnitOrderDoesNotMatterButEveryUnitCounts()
        {
            Assert.True(DataTablesStorage.CanInterpolateCoolingCapacityPerformance(new[] { "S-36PF1E5", "U-71PE1E5-8", "S-36PF1E5" }));
            Assert.False(DataTablesStorage.CanInterpolateCoolingCapacityPerformance(new[] { "U-71PE1E5-8", "S-36PF1E5" }));
            Assert.Throws<ArgumentException>(() => DataTablesStorage.GetCoolingCapacityPerformance(new[] { "U-71PE1E5-8", "S-36PF1E5" }, 27, 35, 19));
            // No built-in table serves cooling correction by length and height of an outdoor unit.
            Assert.Throws<ArgumentException>(() => DataTablesStorage.GetOutdoorCoolingCapacityCorrectionByLenHeight("456HP", 10, 0));
        }

        [Fact]
        public void TwoAxisTableTakesLengthAsColumnAndHeightAsRow()
        {
            // Height 10: 0.981 at length 10, 0.957 at 20.
            Assert.Equal(0.969f, DataTablesStorage.GetCoolingHeightLengthCorrectionCoefficient("5KwPACi", 15, 10), 3);
        }

        [Fact]
        public void OneAxisTableSkipsItsHeaderRow()
        {
            // Rows -15 .. 6 after the header {0, 0}: -20 reads as -15, -1 lies between -2 (.86) and 0 (.85).
            Assert.Equal(0.94f, DataTablesStorage.GetOutdoorHeatingCapacityCorrectionByFrosting("456810HP", -20), 3);
            Assert.Equal(0.855f, DataTablesStorage.GetOutdoorHeatingCapacityCorrectionByFrosting("456810HP", -1), 3);
        }

        [Fact]
        public void OneAxisTableReadsARisingRowZeroAsTheCurvesAnchor()
        {
            // Ratio rows {0, 0}, {6, 0.2}, {8, 0.28}: a load of 3 lies halfway to the first key.
            Assert.Equal(0.1f, DataTablesStorage.GetCoolingPowerConsumptionRatio("20KwPACi", 3), 3);
            Assert.Equal(0.24f, DataTablesStorage.GetCoolingPowerConsumptionRatio("20KwPACi", 7), 3);
        }

        [Fact]
        public void ChartGapReadsAsNaNAndSpoilsOnlyTheBlendsThatUseIt()
        {
            // Indoor 21: wet bulb 19 reads 10.2 everywhere, the row of wet bulb 20 has no readings.
            var names = new[] { "U-200PE1E8", "S-200PE1E8" };
            Assert.Equal(10.2f, DataTablesStorage.GetSensibleHeatCapacity(names, 21, 25, 19), 3);
            Assert.True(float.IsNaN(DataTablesStorage.GetSensibleHeatCapacity(names, 21, 25, 20)));
            Assert.True(float.IsNaN(DataTablesStorage.GetSensibleHeatCapacity(names, 21, 25, 19.5f)));
        }

        [Fact]
        public void SensibleCapacityReadsAlikeAtOutdoor25And30()
        {
            // Indoor 23, wet bulb 19 with three S-36PN1E5: 7.4 at outdoor 25 and 30, as in every row.
            var names = new[] { "U-100PE1E5-8", "S-36PN1E5", "S-36PN1E5", "S-36PN1E5" };
            Assert.Equal(7.4f, DataTablesStorage.GetSensibleHeatCapacity(names, 23, 30, 19), 3);
        }

        [Fact]
        public void SensibleCapacityFallsAsTheWetBulbRises()
        {
            // Indoor 27: 15.8 at wet bulb 15, so wet bulb 14 reads above it, 16.1.
            var names = new[] { "U-200PE1E8", "S-200PE1E8" };
            Assert.Equal(16.1f, DataTablesStorage.GetSensibleHeatCapacity(names, 27, 25, 14), 3);
        }
    }
}
