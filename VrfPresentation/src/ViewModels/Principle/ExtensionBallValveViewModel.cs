using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A ball valve that marks where a system is prepared for a later extension.
    /// </summary>
    public sealed class ExtensionBallValveViewModel : SimpleBallValveViewModel
    {
        public ExtensionBallValveViewModel()
            : this(new ExtensionBallValveModel())
        {
        }

        public ExtensionBallValveViewModel(ExtensionBallValveModel model)
            : base(model)
        {
        }

        public new ExtensionBallValveModel Model
        {
            get { return (ExtensionBallValveModel)base.Model; }
        }
    }
}
