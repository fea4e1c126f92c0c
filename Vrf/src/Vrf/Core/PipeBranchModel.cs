using System.Linq;
using LanriDor;

namespace Vrf.Core
{
    /// <summary>
    /// Refrigerant branch over a legacy TBranchImageLocation, shared with the caller, not copied.
    /// SplitPipeBranchModel and HeaderModel set the header flags in UpdateModel.
    /// </summary>
    public class PipeBranchModel : VrfItemModel, ICloneable<PipeBranchModel>, System.ICloneable, ILegacyModel<TBranchImageLocation>
    {
        private readonly TBranchImageLocation _legacyModel;

        public PipeBranchModel() : this(new TBranchImageLocation())
        {
        }

        public PipeBranchModel(TBranchImageLocation legacyModel)
        {
            _legacyModel = legacyModel;
        }

        public TBranchImageLocation LegacyModel
        {
            get { return _legacyModel; }
        }

        public override ExtensionFlags ExtensionFlags
        {
            get { return LegacyModel.ExtensionFlags; }
            set
            {
                LegacyModel.ExtensionFlags = value;
                base.ExtensionFlags = value;
            }
        }

        public bool IsHeader
        {
            get { return LegacyModel.isHeader; }
        }

        public bool IsHeaderFromCreation
        {
            get { return LegacyModel.IsHeaderFromCreation; }
            set { LegacyModel.IsHeaderFromCreation = value; }
        }

        public bool HeaderIsPaired { get; protected set; }

        public bool IsTriple { get; protected set; }

        /// <summary>The header model for a header, otherwise the catalogue name of the branch kit.</summary>
        public string ModelName
        {
            get { return IsHeader ? LegacyModel.headerModel : TSApplication.Instance.TALVATOData.getBranchModelFromID(LegacyModel.branchModelID); }
        }

        public string Code
        {
            get { return GetCode(); }
        }

        /// <summary>Changed only by UpdateType; Undefined until that is called.</summary>
        public PipeBranchType BranchType { get; private set; }

        protected override int MaxPipeConnections
        {
            get { return 3; }
        }

        /// <summary>A branch joins one pipe to two, so it is valid with exactly three pipes.</summary>
        public override bool ConnectionsAreValid()
        {
            return this.GetConnections<PipeModel>().Count() == 3;
        }

        public virtual PipeBranchModel Clone()
        {
            return new PipeBranchModel((TBranchImageLocation)LegacyModel.Clone());
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>A plain branch kit carries no code of its own.</summary>
        protected virtual string GetCode()
        {
            return string.Empty;
        }

        /// <summary>Sets the header flags before the type is worked out; a plain branch keeps them.</summary>
        protected virtual void UpdateModel()
        {
        }

        /// <summary>Writes HeaderIsPaired and IsTriple to the legacy model.</summary>
        protected void SetHeaderModel()
        {
            LegacyModel.SetHeaderIsPaired(HeaderIsPaired);
            LegacyModel.triple = IsTriple;
        }

        /// <summary>
        /// A branch with an outdoor-side pipe joins outdoor units; one with an indoor-side pipe and
        /// none of those serves indoor units.
        /// </summary>
        internal void UpdateType()
        {
            UpdateModel();
            var pipes = this.GetCommunications<PipeModel>().ToList();
            if (pipes.Any(pipe => pipe.State == DirectionState.OutdoorSide))
                BranchType = PipeBranchType.OutdoorSide;
            else if (pipes.Any(pipe => pipe.State == DirectionState.IndoorSide))
                BranchType = PipeBranchType.IndoorSide;
            else
                BranchType = PipeBranchType.Undefined;
        }
    }
}
