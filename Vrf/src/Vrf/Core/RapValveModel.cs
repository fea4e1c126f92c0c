/*
 * Wraps a TRapValve behind the SystemElementModel view. Every property reads and writes straight
 * through to the wrapped object, which is created in the constructor and never replaced, so the
 * model keeps no values of its own.
 */
using LanriDor;

namespace Vrf.Core
{
    public class RapValveModel : SystemElementModel, ILegacyModel<TRapValve>
    {
        private readonly TRapValve _legacyModel;

        public RapValveModel()
        {
            _legacyModel = new TRapValve();
        }

        public int Type
        {
            get { return LegacyModel.Type; }
            set { LegacyModel.Type = value; }
        }

        public int BranchModelId
        {
            get { return LegacyModel.branchModelID; }
            set { LegacyModel.branchModelID = value; }
        }

        public TRapValve LegacyModel
        {
            get { return _legacyModel; }
        }

        public int? BranchesCount
        {
            get { return LegacyModel.BranchesCount; }
            set { LegacyModel.BranchesCount = value; }
        }

        public int? RapsCount
        {
            get { return LegacyModel.RapsCount; }
            set { LegacyModel.RapsCount = value; }
        }
    }
}
