/*
 * Shows a ball valve as an item the user may remove; the parameterless constructor makes a fresh
 * valve model.
 */
namespace Vrf.Presentation.ViewModels.Mounting
{
    public class SimpleBallValveViewModel : ItemViewModel
    {
        public SimpleBallValveViewModel()
            : base(new Vrf.Core.BallValveModel())
        { }

        public SimpleBallValveViewModel(Vrf.Core.BallValveModel model)
            : base(model)
        { }

        /// <summary>
        /// Re-types the base Model; both constructors pass a BallValveModel.
        /// </summary>
        public new Vrf.Core.BallValveModel Model                 
        {
            get { return (Vrf.Core.BallValveModel)base.Model; } 
        }

        public override bool CanBeRemovedByUser { get { return true; } }
    }
}
