/*
 * Wraps a ball valve model as a diagram item that the user may always remove; the parameterless
 * constructor creates a new model.
 */
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    public class SimpleBallValveViewModel : ItemViewModel
    {
        public SimpleBallValveViewModel() : base(new BallValveModel()) 
        { }

        public SimpleBallValveViewModel(BallValveModel model) : base(model) { }

        public BallValveModel Model => (BallValveModel)base.Model;

        public override bool CanBeRemovedByUser => true;
    }
}
