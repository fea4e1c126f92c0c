/*
 * Lists names for extra data items, each pinned to an explicit integer from 0 to 51, so a member's
 * number does not depend on its position in the list.
 */
namespace Vrf.Core {
	public enum ExtraDataNames {
		/// <summary>
		/// Undefined is 0, so it is the value of default(ExtraDataNames) and of any field of this
		/// type that was never assigned.
		/// </summary>
		Undefined=0,
		EquivalentLength=1,
		MainRiserEquivalent=2,
		MainRiserMinimum=3,
		LongestShortestDiff=4,
		BranchIndoorPipeLength=5,
		TotalPipeLength=6,
		HeightBetweenIndoors=7,
		HeightBetweenOutdoors=8,
		MaxIndoorAboveOutdoor=9,
		MaxIndoorBelowOutdoor=10,
		FromFirstBranchToFarthestIU=11,
		BranchIndoorPipeLengthForLessPowerfullIU=12,
		IUCapacityLimitForFSMForBranchIndoorPipeLength=13,
		MinimumTotalPipeLength=14,
		TotalSubPipeLength=15,
		DefaultDesignConditions=16,
		AhuCoolingAmbientAirLimits=17,
		AhuHeatingAmbientAirLimits=18,
		DefaultAdditionalCharge=19,
		DefaultLimitDensity=20,
		WaterOutletTemperatures=21,
		CapacityRatioLowerLimit=22,
		CapacityRatioUpperLimit=23,
		DefaultCoolingWaterOutletTemperature=24,
		DefaultHeatingWaterOutletTemperature=25,
		DefaultAhuInsideDiameter=26,
		DefaultAhuDistanceBetweenTubeSheets=27,
		DefaultAhuNumberOfPaths=28,
		DefaultAhuNumberOfSteps=29,
		DefaultAhuNumberOfRows=30,
		DistanceBetweenOutdoors=31,
		DefaultInputPowerForAhu=32,
		DefaultRunningCurrentForAhu=33,
		DefaultFusedIsolatorForAhu=34,
		DefaultAirVolumeOfAhu=35,
		DefaultLengthAhuLimits=36,
		DefaultWidthAhuLimits=37,
		DefaultHeightAhuLimits=38,
		DefaultAhuLength=39,
		DefaultAhuWidth=40,
		DefaultAhuHeight=41,
		DesignConditionsOutdoorDBCoolingLimits=42,
		DesignConditionsOutdoorWBHeatingLimits=43,
		DesignConditionsIndoorDBCoolingLimits=44,
		DesignConditionsIndoorDBHeatingLimits=45,
		SplitMaxTubeLength=46,
		SplitMaxOutdoorIndoorDiffAbove=47,
		SplitMaxOutdoorIndoorDiffBelow=48,
		SplitMaxDistributionLength=49,
		SplitMaxIndoorBranchLength=50,
		/// <summary>
		/// A new member should take the next unused number, 52, so that every existing member keeps
		/// its current value.
		/// </summary>
		SplitMaxDiff1=51,
	}
}
