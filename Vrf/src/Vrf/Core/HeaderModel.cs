/*
 * Represents a pipe branch marked as a header, with up to nine connections and no connection
 * checks; its code comes from the legacy header model.
 */
using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    public sealed class HeaderModel : PipeBranchModel
    {
        public HeaderModel() : this(new TBranchImageLocation())
        {
        }

        public HeaderModel(TBranchImageLocation legacyModel) : base(legacyModel)
        {
            LegacyModel.isHeader = true;
        }


        public override bool ConnectionsAreValid()
        {
            return true;
        }

        protected override string GetCode()
        {
            // Needs exactly one outdoor-side pipe and at least one indoor-side pipe; otherwise the
            // code is empty.
            return this.GetOutdoorSidePipes().Count() == 1 && this.GetIndoorSidePipes().Any()
                ? TSApplication.Instance.TALVATOData.getHeaderCodeFromModel(LegacyModel.headerModel)
                : string.Empty;
        }

        protected override int MaxPipeConnections => 9;

        protected override void UpdateModel()
        {
            var n = ConnectionsCount;
            LegacyModel.isHeader = true;
            // Six or more connections make it paired.
            HeaderIsPaired = n > 5;
            SetHeaderModel();
        }
    }
}
