/*
 * Presents a ControlWireModel on the principle diagram and reads its direction state and validity
 * from the model without storing them. The base asks CreateEndPoint to build each end of the wire.
 * This class answers with a private end point whose Communication, Item and OppositeEndPoint are
 * typed for control wires. Code that walks from a wire to its items and back can then work without
 * casts.
 */
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A control wire of the principle diagram.
    /// </summary>
    public sealed class ControlWireViewModel : CommunicationViewModel, IDirectedCommunicationViewModel
    {
        public ControlWireViewModel()
            : base(new ControlWireModel())
        {
        }

        public ControlWireViewModel(ControlWireModel model)
            : base(model)
        {
        }

        public new ControlWireModel Model
        {
            get { return (ControlWireModel)base.Model; }
        }

        public DirectionState State
        {
            // Read-only here; the direction is only ever changed through the model.
            get { return Model.State; }
        }

        public bool HasValidDirection
        {
            get { return Model.HasValidDirection; }
        }

        /// <summary>
        /// The base calls this once per connection. The delegate is passed on unchanged, so the
        /// point view model is looked up only when the end point asks for it.
        /// </summary>
        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            return new ControlWireEndPoint(this, connection, getCommunicationPointViewModel);
        }

        private sealed class ControlWireEndPoint : CommunicationEndPoint, IEndPoint<ControlWireViewModel, ItemViewModel>
        {
            public ControlWireEndPoint(CommunicationViewModelBase owner, IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
                : base(owner, connection, getCommunicationPointViewModel)
            {
            }

            public new ControlWireViewModel Communication
            {
                get { return (ControlWireViewModel)base.Communication; }
            }

            /// <summary>
            /// The cast throws if the connected item is not an ItemViewModel.
            /// </summary>
            public new ItemViewModel Item
            {
                get { return (ItemViewModel)base.Item; }
            }

            /// <summary>
            /// Expects the opposite end to be another end point built by CreateEndPoint. Any other
            /// end point type fails the cast with an exception.
            /// </summary>
            public new IEndPoint<ControlWireViewModel, ItemViewModel> OppositeEndPoint
            {
                get { return (IEndPoint<ControlWireViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
