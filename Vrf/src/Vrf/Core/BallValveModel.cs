namespace Vrf.Core
{
    using System.Linq;
    using Vrf;
    using LanriDor;

    /// <summary>Represents three way ball valve.</summary>
    public class BallValveModel : VrfItemModel, ILegacyModel<TBallValve>
    {
        private readonly TBallValve _legacyModel;

        /// <summary>Initializes a new instance of the <see cref="BallValveModel"/> class.</summary>
        public BallValveModel() : this(new TBallValve())
        {
        }

        /// <summary>
        /// Wraps the given legacy model without copying it, so property writes reach that instance.
        /// </summary>
        public BallValveModel(TBallValve legacyModel)
        {
            _legacyModel = legacyModel;
        }

        /// <summary>Gets or sets the <see cref="LanriDor.ExtensionFlags"/> of the item.</summary>
        public override ExtensionFlags ExtensionFlags
        {
            // The legacy model is the store that is read. The setter writes both the legacy model
            // and the base so that they stay in step.
            get { return LegacyModel.ExtensionFlags; }
            set
            {
                LegacyModel.ExtensionFlags = value;
                base.ExtensionFlags = value;
            }
        }

        #region ILegacyModel<TBallValve> Impl

        /// <summary>Gets the legacy model of the ball valve.</summary>
        public TBallValve LegacyModel
        {
            get { return _legacyModel; }
        }

        #endregion ILegacyModel<TBallValve> Impl

        /// <summary>
        /// Gives maximum possible connections of <see cref="PipeModel"/>.
        /// In this class it returns value of <value>2</value>
        /// </summary>
        protected override int MaxPipeConnections
        {
            // A three-way valve takes at most two pipes.
            get { return 2; }
        }

        /// <summary>
        /// Valid only with one or two pipes. A valve with no pipe counts as invalid, while the
        /// limit above still allows it to be connected.
        /// </summary>
        public override bool ConnectionsAreValid()
        {
            var connectionsNumber = VrfExtensions.GetConnections<PipeModel>(this).Count();
            return connectionsNumber == 1 || connectionsNumber == 2;
        }
    }
}
