/*
 * Wraps a TPipe legacy record as a directed pipe communication, and most properties read or write
 * the record's fields. Each construction writes a fresh GUID into the record. CreateConnection
 * supplies a PipeConnection whose members cast the base members to pipe types. GetPipeCode asks
 * the catalogue for a size code only once the pipe belongs to a system. Cloning copies the record,
 * then assigns the listed properties again, including the ball valve count, which lives only on
 * the wrapper.
 */
using LanriDor;

namespace Vrf.Core
{
    public class PipeModel : VrfDirectedCommunication, ICloneable<PipeModel>, System.ICloneable, ILegacyModel<TPipe>
    {
        private readonly TPipe _legacyModel;

        protected override VrfCommunicationModel.Connection CreateConnection()
        {
            return new PipeConnection(this);
        }

        public PipeModel(): this(new TPipe()) { }
        public PipeModel(TPipe legasyModel)
        {
            _legacyModel = legasyModel;
            // This overwrites any UniqueId already in a passed-in TPipe, so wrapping an existing
            // or cloned record also gives it a new id.
            UniqueId = System.Guid.NewGuid();
        }

        public System.Guid UniqueId
        {
            get { return LegacyModel.UniqueId; }
            set { LegacyModel.UniqueId = value; }
        }

        public bool IsMainPipe
        {
            get { return LegacyModel.mainPipe; }
            set { LegacyModel.mainPipe = value; }
        }
        public bool IsMainRiser
        {
            get { return LegacyModel.mainRiser; }
            set { LegacyModel.mainRiser = value; }
        }
        public bool IsIncreasingPipe
        {
            get { return LegacyModel.IsIncreasingPipe; }
            set { LegacyModel.IsIncreasingPipe = value; }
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

        public bool Is3Way
        {
            get { return LegacyModel.Is3Way; }
            set { LegacyModel.Is3Way = value; }
        }

        public override double Length 
        {
            get { return LegacyModel.pipeLength; }
            set
            {
                var newValue = (double)value;
                var current = (double)LegacyModel.pipeLength;
                // Both values pass through double before the comparison. pipeLength is assigned
                // only when the comparison reports them as different.
                if(!LanriDor.Classes.MathUtils.Equals(current, newValue))
                    LegacyModel.pipeLength = (float)newValue;
            }
        }

        public bool LiquidUpsized
        {
            get { return LegacyModel.liquidUpsized; }
            set { LegacyModel.liquidUpsized = value; }
        }
        public bool SuctionDischargeUpsized
        {
            get { return LegacyModel.suctionDischargeUpsized; }
            set { LegacyModel.suctionDischargeUpsized = value; }
        }

        public int PipeSizeId 
        { 
            get { return LegacyModel.pipeSizeID; }
            set { LegacyModel.pipeSizeID = value; }
        }

        public TPipe LegacyModel
        {
            get { return _legacyModel; }
        }

        public bool HasAnyBallValve
        {
            get 
            {
                return BallValvesCount > 0;
            }
        }

        /// <summary>
        /// Kept on the wrapper, not in TPipe, so it is lost unless copied, as Clone does.
        /// </summary>
        public int BallValvesCount { get; set; }

        public string GetPipeCode()
        {
            // Without a SystemModel, no catalogue lookup happens and the code is an empty string.
            if (!ReferenceEquals(this.SystemModel, null))
            {
                return TSApplication.Instance.TALVATOData.getPipeSizeCode(System.Convert.ToInt32(LegacyModel.pipeSizeID), Is3Way);
            }
            return string.Empty;
        }

        private sealed class PipeConnection : VrfDirectedCommunication.DirectedConnection,
                                                IDirectedConnection<PipeModel, VrfItemModel>
        {
            public PipeConnection(PipeModel owner) : base(owner) { }

            /// <summary>
            /// Hides the base member and casts base.Communication to PipeModel.
            /// </summary>
            public new PipeModel Communication { get { return (PipeModel)base.Communication; } }
            /// <summary>
            /// Both explicit OppositeConnection members cast the base opposite connection. An
            /// opposite of another type makes the cast throw.
            /// </summary>
            IConnection<PipeModel, VrfItemModel> IConnection<PipeModel, VrfItemModel>.OppositeConnection
            {
                get { return (IConnection<PipeModel, VrfItemModel>)base.OppositeConnection; }
            }

            IDirectedConnection<PipeModel, VrfItemModel> IDirectedConnection<PipeModel, VrfItemModel>.OppositeConnection
            { 
                get { return (IDirectedConnection<PipeModel, VrfItemModel>)base.OppositeConnection; }
            }
        }

        public PipeModel Clone()
        {
            // The copied record already holds most of these fields, so reassigning them mainly
            // adds BallValvesCount and the base-class Elevation. The constructor has already given
            // the copy a new UniqueId.
            return new PipeModel((TPipe)this.LegacyModel.Clone())
            {
                BallValvesCount = this.BallValvesCount,
                Elevation = this.Elevation,
                Is3Way = this.Is3Way,
                IsMainPipe = this.IsMainPipe,
                IsMainRiser = this.IsMainRiser,
                Length = this.Length,
                LiquidUpsized = this.LiquidUpsized,
                PipeSizeId = this.PipeSizeId,
                SuctionDischargeUpsized = this.SuctionDischargeUpsized
            };
        }

        object System.ICloneable.Clone()
        {
            // The non-generic ICloneable returns the typed clone.
            return Clone();
        }
    }
}
