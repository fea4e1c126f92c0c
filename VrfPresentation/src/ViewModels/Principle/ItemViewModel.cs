using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.Actions.Principle;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// An item of the principle diagram. It sits on whole-number grid points, and moving it drags
    /// the points of the communications connected to it by the same offset.
    /// </summary>
    public abstract class ItemViewModel : ItemViewModelBase, IMovable
    {
        private Point _location;

        protected ItemViewModel(VrfItemModel model)
            : base(model)
        {
        }

        public Point Location
        {
            get { return _location; }
            set
            {
                if (_location != value)
                {
                    Move(new Size2D(value.X - _location.X, value.Y - _location.Y));
                }
            }
        }

        /// <summary>
        /// The turn in degrees, in [0, 360), that brings a mark drawn pointing to -Y onto the
        /// communication where it leaves this item (the angle from the item's location to the
        /// communication's point next to its end at the item, plus 90), as the branches give it;
        /// positive infinity when there is no communication or that point lies on the location.
        /// </summary>
        public double GetDirection(CommunicationViewModel communication)
        {
            if (communication == null || communication.Points.Count < 2)
                return double.PositiveInfinity;
            var next = communication.EndPoint1.Item == this ? communication.SecondFromBegin : communication.SecondFromEnd;
            Point2D location = _location;
            Point2D nextLocation = next.Location;
            if (location == nextLocation)
                return double.PositiveInfinity;
            return (Vrf.MathUtils.GetAngle(location, nextLocation) + 90) % 360;
        }

        Point2D IMovable.Location
        {
            get { return _location; }
        }

        internal new SystemViewModel System
        {
            get { return (SystemViewModel)base.System; }
        }

        /// <summary>
        /// The offset is rounded to whole grid units; connected ends follow by the same amount.
        /// </summary>
        public void Move(Size2D offset)
        {
            var delta = new Size((int)Math.Round(offset.Width), (int)Math.Round(offset.Height));
            if (delta.IsEmpty)
                return;

            _location = _location + delta;

            foreach (var endPoint in EndPoints.Keys)
            {
                var point = endPoint.CommunicationPoint as CommunicationPointViewModel;
                if (point != null)
                {
                    point.Location = point.Location + delta;
                }
            }

            RecalculateWireConnectionLocations();
            NotifyPropertyChanged("Location");
        }

        /// <summary>
        /// An item takes a communication when its model still has room for that kind.
        /// </summary>
        public override bool CanConnect(ICommunicationViewModel communicationViewModel)
        {
            return communicationViewModel != null && Model.CanConnect(communicationViewModel.Model.GetType());
        }

        /// <summary>
        /// Removal is one undo step: a pass-through item (two runs of the same kind) leaves one
        /// merged run behind, and the remaining runs are checked afterwards.
        /// </summary>
        public override void Remove()
        {
            var system = System;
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

                system.RecordRemoveVrfItemAction(system, this);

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
                transaction.Commit();
            }
        }

        /// <summary>
        /// Exactly two different runs of the kind give a merge; anything else gives null.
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
                    return new MergeCommunicationAction(System, endPoint1, endPoint2);
            }

            return null;
        }

        protected virtual void RecalculateWireConnectionLocations()
        {
        }
    }
}
