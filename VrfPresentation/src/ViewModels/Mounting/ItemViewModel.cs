using System.Collections.Generic;
using System.Linq;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.Actions.Mounting;

namespace Vrf.Presentation.ViewModels.Mounting
{
    /// <summary>
    /// An item of the mounting plan, placed on one part (sheet) of the system. Moving it shifts
    /// only the item; MoveConnections shifts the route ends attached to it, so tools that move
    /// whole routes can leave those out.
    /// </summary>
    public abstract class ItemViewModel : ItemViewModelBase, IMountingViewModel, IMovable
    {
        protected Point2D _location;

        protected ItemViewModel(VrfItemModel model)
            : base(model)
        {
        }

        /// <summary>
        /// Setting the location moves only the item; callers move the route ends they want with
        /// MoveConnections.
        /// </summary>
        public Point2D Location
        {
            get { return _location; }
            set
            {
                if (!MathUtils.Equals(_location, value))
                {
                    Move(new Size2D(value.X - _location.X, value.Y - _location.Y));
                }
            }
        }

        public SystemViewModel.SystemPart SystemPart
        {
            get { return ViewModelContainer as SystemViewModel.SystemPart; }
        }

        public new SystemViewModel System
        {
            get { return (SystemViewModel)base.System; }
        }

        /// <summary>
        /// Puts the item at the location; its route ends stay where they are.
        /// </summary>
        public void SetLocation(Point2D location)
        {
            Move(new Size2D(location.X - _location.X, location.Y - _location.Y));
        }

        public void Move(Size2D offset)
        {
            _location = _location.Add(offset);
            NotifyPropertyChanged("Location");
        }

        /// <summary>
        /// Shifts the given route points, or without them the end point of every route connected
        /// here.
        /// </summary>
        public virtual void MoveConnections(Size2D offset, IEnumerable<CommunicationPointViewModel> pointViewModels = null)
        {
            var points = pointViewModels ?? EndPoints.Keys.Select(endPoint => endPoint.CommunicationPoint).OfType<CommunicationPointViewModel>();
            foreach (var point in points.ToList())
            {
                point.Location = point.Location.Add(offset);
            }
        }

        public override bool CanConnect(ICommunicationViewModel communicationViewModel)
        {
            return communicationViewModel != null && Model.CanConnect(communicationViewModel.Model.GetType());
        }

        /// <summary>
        /// Removal is one undo step: a pass-through item (two routes of the same kind) leaves one
        /// merged route behind, and the remaining routes are checked afterwards.
        /// </summary>
        public override void Remove()
        {
            var system = System;
            var systemPart = SystemPart;
            using (ActionManager.Transaction transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();

                var mergeActions = new List<MergeCommunicationAction>();
                MergeCommunicationAction mergeAction;
                if ((mergeAction = CreateMergeCommunicationsActionIfPossible<PipeViewModel>()) != null)
                    mergeActions.Add(mergeAction);
                if ((mergeAction = CreateMergeCommunicationsActionIfPossible<ControlWireViewModel>()) != null)
                    mergeActions.Add(mergeAction);
                if ((mergeAction = CreateMergeCommunicationsActionIfPossible<GroupWireViewModel>()) != null)
                    mergeActions.Add(mergeAction);

                var communications = EndPoints.Values.OfType<CommunicationViewModel>().Distinct().ToList();

                system.RecordRemoveVrfItemAction(systemPart, this);

                foreach (var action in mergeActions)
                {
                    system.ActionManager.RecordAction(action);
                    action.Result.Validate();
                }

                foreach (var communication in communications.Where(c => system.SystemElementExist(c)))
                {
                    communication.Validate();
                }

                system.RecordResumeCalculationsAction();
                system.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Exactly two different routes of the kind give a merge; anything else gives null.
        /// </summary>
        protected virtual MergeCommunicationAction CreateMergeCommunicationsActionIfPossible<TCommunication>()
            where TCommunication : CommunicationViewModel
        {
            var endPoints = this.GetEndPoints<TCommunication>().ToList();
            if (endPoints.Count == 2)
            {
                var endPoint1 = (IEndPoint<CommunicationViewModel, ItemViewModel>)endPoints[0];
                var endPoint2 = (IEndPoint<CommunicationViewModel, ItemViewModel>)endPoints[1];
                if (endPoint1.Communication != endPoint2.Communication)
                    return new MergeCommunicationAction(System, SystemPart, endPoint1, endPoint2);
            }

            return null;
        }
    }
}
