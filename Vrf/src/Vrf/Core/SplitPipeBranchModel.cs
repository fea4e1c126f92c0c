/*
 * Split-system pipe branch that takes its connection limit from the system's split type. It wraps
 * a legacy branch location object and clones that object when it is copied.
 */
using LanriDor;

namespace Vrf.Core
{
    public sealed class SplitPipeBranchModel : PipeBranchModel
    {
        public SplitPipeBranchModel() : this(new TBranchImageLocation()) {}

        public SplitPipeBranchModel(TBranchImageLocation legacyModel) : base(legacyModel) {}

        protected override int MaxPipeConnections
        {
            get { return SystemModel.SplitSystemType == SplitSystemType.Triple ? 4 : 3; }
        }

        protected override void UpdateModel()
        {
            LegacyModel.isHeader = false;
            HeaderIsPaired = false;
            // IsTriple is derived from the limit, so it is true exactly when the split type is
            // Triple.
            IsTriple = MaxPipeConnections == 4;
            SetHeaderModel();
        }

        public override PipeBranchModel Clone()
        {
            return new SplitPipeBranchModel((TBranchImageLocation) LegacyModel.Clone());
        }
    }
}
