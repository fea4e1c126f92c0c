/*
 * Adds a rotation in degrees to an item, kept as a running total folded by modulo 360.
 */
namespace Vrf.Presentation.ViewModels.Mounting
{
    public abstract class RotatableItemViewModel : ItemViewModel, IRotatable
    {
        private double _rotation;

        protected RotatableItemViewModel(Vrf.Core.VrfItemModel model)
            : base(model)
        { }

        public double Rotation
        {
            get { return _rotation; }
            set
            {
                if (!MathUtils.Equals(_rotation, value))
                {
                    // Turns an absolute target into a delta, so setting 400 from 0 stores 40.
                    var angle = value - _rotation;
                    Rotate(angle);
                }
            }
        }

        public void Rotate(double angle)
        {
            // C# % keeps the dividend's sign: 350 + 20 gives 10, while -30 stays -30.
            _rotation = (_rotation + angle) % 360.0;
            NotifyPropertyChanged("Rotation");
        }
    }
}
