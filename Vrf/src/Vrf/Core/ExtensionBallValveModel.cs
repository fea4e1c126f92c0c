namespace Vrf.Core
{
    using System.Linq;
    using LanriDor;

    /// <summary>
    /// Ball valve that separates an extension from the piping that existed before it. The items
    /// beyond its indoor side are the extension; its outgoing pipe leads to the outdoor side.
    /// </summary>
    public sealed class ExtensionBallValveModel : BallValveModel
    {
        public ExtensionBallValveModel() : this(new TExtensionBallValve())
        {
        }

        public ExtensionBallValveModel(TExtensionBallValve legacyModel) : base(legacyModel)
        {
        }

        /// <summary>Gets the pipe towards the outdoor side, or null while it has none.</summary>
        public PipeModel GetOutgoingPipe()
        {
            return this.GetOutdoorSidePipes().FirstOrDefault();
        }
    }
}
