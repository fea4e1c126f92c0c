/*
 * Wraps an InterfaceAdaptorModel for the mounting plan. SCtype and ControllerId write through to
 * the model and raise a change notice. The name, size and wiring flag are read from the model on
 * every access, so this view model keeps no copy of them.
 */
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// An interface adaptor (system controller) on the mounting plan.
    /// </summary>
    public sealed class InterfaceAdaptorViewModel : RotatableItemViewModel
    {
        public InterfaceAdaptorViewModel(InterfaceAdaptorModel model)
            : base(model)
        {
        }

        /// <summary>
        /// Narrows the base Model to the adaptor model. The cast relies on the base still holding
        /// the InterfaceAdaptorModel that the only constructor passed up.
        /// </summary>
        public new InterfaceAdaptorModel Model
        {
            get { return (InterfaceAdaptorModel)base.Model; }
        }

        public int SCtype
        {
            get { return Model.SCtype; }
            // Writes and notifies on every set, even when the value is the same as before.
            set
            {
                Model.SCtype = value;
                NotifyPropertyChanged("SCtype");
            }
        }

        public int ControllerId
        {
            get { return Model.ControllerId; }
            set
            {
                Model.ControllerId = value;
                NotifyPropertyChanged("ControllerId");
            }
        }

        public string ModelName
        {
            get { return Model.ModelName; }
        }

        public double Width
        {
            get { return Model.Width; }
        }

        public double Height
        {
            get { return Model.Height; }
        }

        public bool HasControlWiresConnections
        {
            // The model works this out on each read. No change notice is raised for it here, so a
            // bound view sees a new value only when something else makes it read again.
            get { return Model.HasControlWiresConnections(); }
        }
    }
}
