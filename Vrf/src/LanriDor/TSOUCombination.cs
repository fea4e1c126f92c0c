/*
 * Records one allowed outdoor combination. OutdoorModels drops null and empty slots, so
 * NumberOfOutdoors is between 0 and 3. OutdoorDataObjects looks each remaining model up in the
 * application's catalogue again on every enumeration.
 */
using System.Collections.Generic;
using System.Linq;

namespace LanriDor {
    /// <summary>
    /// An allowed set of up to three outdoor models of one division; unused slots stay null.
    /// </summary>
    public class TSOUCombination {
        public int OUDivisionID;
        public string[] OUModel = new string[3];
        public float? CoolingCapacity;
        public float? HeatingCapacity;
        public string CombinationModel;
        public float? Width;
        public float? Height;
        public float? Depth;
        public float? RunningAmps380;
        public float? RunningAmps400;
        public float? RunningAmps415;
        public float? PowerInput380;
        public float? PowerInput400;
        public float? PowerInput415;

        public IEnumerable<string> OutdoorModels {
            get { return OUModel.Where(model => !string.IsNullOrEmpty(model)); }
        }

        public int NumberOfOutdoors {
            get { return OutdoorModels.Count(); }
        }

        public IEnumerable<TSOutdoor> OutdoorDataObjects {
            get { return OutdoorModels.Select(model => TSApplication.Instance.TALVATOData.getOutdoorFromModel(model)); }
        }
    }
}
