/*
 * Pairs a rotatable item's view model with a rotation angle in one object whose values cannot
 * change after construction.
 */
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Presenters
{
    public class RotateParam
    {
        public RotateParam(RotatableItemViewModel viewModel, int angle)
        {
            ItemViewModel = viewModel;
            Angle = angle;
        }

        public RotatableItemViewModel ItemViewModel
        {
            get; 
            private set;
        }

        public int Angle
        {
            get;
            private set;
        }
    }
}
