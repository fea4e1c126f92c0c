/*
 * Finds the catalogue combination for a system with exactly one outdoor unit and one indoor
 * drawing object. The combination class holds that outdoor and indoor model pair's refrigerant,
 * tubing length and ambient temperature limits.
 */
namespace LanriDor {
    using System.Linq;
    using System;

    public static class TSplitWithAHUCombinations {
        public static TSplitWithAHUCombination GetSplitWithAHUCombination(TSystem system) {
            // Any other unit count returns null, and so does a pair that is missing from the
            // catalogue. The indoor list is filtered again inside the lambda for every combination
            // checked, and both model names must match exactly.
            if (system.OutdoorUnits.Count == 1 && system.DrawingObjects.OfType<TIndoor>().Count() == 1) {
                return TSApplication.Instance.TALVATOData.splitWithAHUCombinations.FirstOrDefault(combination => combination.OU_Model == ((TOutdoor)system.OutdoorUnits[0]).Model && combination.IDU_Model == system.DrawingObjects.OfType<TIndoor>().ToList()[0].Model);
            }

            return null;
        }
    }

    public class TSplitWithAHUCombination {
        public int CombinationId;

        public string IDU_Model;

        public string OU_Model;

        public float AHUDXCoilHeatExchangerVolumeMinFactory;

        public float AHUDXCoilHeatExchangerVolumeMaxFactory;

        public float AHUDXCoilHeatExchangerVolumeMax;

        public float AdditionalRefrigerantPerVolume;

        public float PrechargedLenght;

        public float AdditionalRefrigerantCharge;

        public float MinTubingLenght;

        public float MaxTubingLenght;

        public float TotalTubingLenght;

        public float AmbientTempMin;

        public float AmbientTempMax;

        public float AmbientTempMaxRestricted;
    }
}
