/*
 * Wraps an interface adaptor model for the principle diagram. SCtype and ControllerId write
 * straight through to the model and raise change notifications, ModelName only reads it, and the
 * wire connection label comes from shared extra data rather than from the model.
 */
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// An interface adaptor (system controller) on the principle diagram; it is wired like an
    /// indoor unit through its own wire connection label.
    /// </summary>
    public sealed class InterfaceAdaptorViewModel : PrincipleItemViewModel
    {
        public InterfaceAdaptorViewModel(InterfaceAdaptorModel model)
            : base(model)
        {
            RefreshConnections();
        }

        public new InterfaceAdaptorModel Model
        {
            get { return (InterfaceAdaptorModel)base.Model; }
        }

        public int SCtype
        {
            get { return Model.SCtype; }
            set
            {
                // Notifies even when the value is unchanged, because the setter has no equality
                // check.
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

        public override void RefreshConnections()
        {
            // Reads the label stored under the interface adaptor key and keeps a clone of it
            // rather than the shared instance; the constructor calls this, so every adaptor has a
            // label from the start.
            WireConnection = ExtraData.GetParam<WireConnection>(SimpleDataParams.InterfaceAdaptorWireConnections).Clone();
        }
    }
}
