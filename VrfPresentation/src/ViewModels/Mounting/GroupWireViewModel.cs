/*
 * Wraps a group wire model for the mounting plan and finds the wire's wire group through its two
 * end points. Its end points are GroupWireEndPoint objects, whose members are typed to group wires
 * and plan items.
 */
using System;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// A group wire of the mounting plan: it joins indoor units that one remote controller serves, and
    /// belongs to the wire group of the indoor units it reaches.
    /// </summary>
    public sealed class GroupWireViewModel : CommunicationViewModel, IGroupWireViewModel
    {
        public GroupWireViewModel()
            : this(new GroupWireModel())
        {
        }

        public GroupWireViewModel(GroupWireModel model)
            : base(model)
        {
        }

        public new GroupWireModel Model
        {
            get { return (GroupWireModel)base.Model; }
        }

        /// <summary>
        /// The group of the first indoor unit reached from either end, or null.
        /// </summary>
        public WireGroup Group
        {
            get
            {
                // Going through the interface selects the explicit EndPoint1 and EndPoint2 below,
                // so WireGroupManager gets the interface-typed end points; EndPoint2 is asked only
                // when EndPoint1 yields no group.
                IGroupWireViewModel wire = this;
                return WireGroupManager.GetGroup(wire.EndPoint1) ?? WireGroupManager.GetGroup(wire.EndPoint2);
            }
        }

        IEndPoint<IGroupWireViewModel, IItemViewModel> IGroupWireViewModel.EndPoint1
        {
            // Narrows the base end point by a cast; an end point of a type that cannot be cast to
            // this interface throws InvalidCastException here.
            get { return (IEndPoint<IGroupWireViewModel, IItemViewModel>)base.EndPoint1; }
        }

        IEndPoint<IGroupWireViewModel, IItemViewModel> IGroupWireViewModel.EndPoint2
        {
            get { return (IEndPoint<IGroupWireViewModel, IItemViewModel>)base.EndPoint2; }
        }

        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            // Every end point this wire creates is a GroupWireEndPoint, built with this wire as
            // its owner.
            return new GroupWireEndPoint(this, connection, getCommunicationPointViewModel);
        }

        /// <summary>
        /// Adds no state of its own; its new members cast the base Communication, Item and
        /// OppositeEndPoint to the group wire and item view model types, and hide the base members
        /// when reached through this type.
        /// </summary>
        private sealed class GroupWireEndPoint : CommunicationEndPoint, IEndPoint<GroupWireViewModel, ItemViewModel>
        {
            public GroupWireEndPoint(CommunicationViewModelBase owner, IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
                : base(owner, connection, getCommunicationPointViewModel)
            {
            }

            public new GroupWireViewModel Communication
            {
                get { return (GroupWireViewModel)base.Communication; }
            }

            public new ItemViewModel Item
            {
                get { return (ItemViewModel)base.Item; }
            }

            public new IEndPoint<GroupWireViewModel, ItemViewModel> OppositeEndPoint
            {
                get { return (IEndPoint<GroupWireViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
