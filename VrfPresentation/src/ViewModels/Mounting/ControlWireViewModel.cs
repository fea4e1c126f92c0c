/*
 * Presents a control wire as a directed communication view model. Its direction state and validity
 * are read straight from the underlying control wire model. Endpoints are built through
 * CreateEndPoint as a nested type. That type re-exposes the base communication, item and opposite
 * endpoint under narrower types by casting. The casts throw InvalidCastException when the base
 * holds an object of another type.
 */
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public sealed class ControlWireViewModel : CommunicationViewModel, IDirectedCommunicationViewModel
    {
        public ControlWireViewModel()
            : base(new Vrf.Core.ControlWireModel())
        { }

        public ControlWireViewModel(Vrf.Core.ControlWireModel model)
            : base(model)
        { }

        public DirectionState State
        {
            get { return Model.State; }
        }

        public bool HasValidDirection
        {
            get { return Model.HasValidDirection; }
        }

        /// <summary>
        /// Hides the base Model with the concrete type; both constructors hand a ControlWireModel
        /// to the base.
        /// </summary>
        internal new Vrf.Core.ControlWireModel Model
        {
            get { return (Vrf.Core.ControlWireModel)base.Model; }
        }

        /// <summary>
        /// Passes this as owner, so the endpoint's Communication cast expects a
        /// ControlWireViewModel.
        /// </summary>
        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            return new ControlWireEndPoint(this, connection, getCommunicationPointViewModel);
        }

        private sealed class ControlWireEndPoint : CommunicationEndPoint, IEndPoint<ControlWireViewModel, ItemViewModel>
        {
            public ControlWireEndPoint(CommunicationViewModelBase owner, IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel) 
                : base(owner, connection, getCommunicationPointViewModel)
            { }

            public new ControlWireViewModel Communication
            {
                get { return (ControlWireViewModel)base.Communication; }
            }

            public new ItemViewModel Item
            {
                get { return (ItemViewModel)base.Item; }
            }

            public new IEndPoint<ControlWireViewModel, ItemViewModel> OppositeEndPoint
            {
                get { return (IEndPoint<ControlWireViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
