/*
 * Splits one communication into two at a point, as an undoable change to the system's view models.
 * The private constructor creates two communications of the target's runtime type, each with a
 * fresh model and half the target's length. The public constructors then share out the target's
 * points and put a copy of the split point at the end of the first piece and at the start of the
 * second. InternalDo puts the pieces in place of the target and moves any item at the target's
 * ends to the pieces' outer ends; InternalUndo reverses this.
 */
using System;
using System.Drawing;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions.Principle
{
    public sealed class SplitCommunicationAction:ViewModelCollectionAction
    {
        private CommunicationViewModel Target { get; set; }
        private readonly CommunicationViewModel _firstVisual;
        private readonly CommunicationViewModel _secondVisual;


        private SplitCommunicationAction(SystemViewModel system, CommunicationViewModel target)
            : base(system, system)
        {
            Target = target;
            var firstModel = Activator.CreateInstance(target.Model.GetType());
            var secondModel = Activator.CreateInstance(target.Model.GetType());

            _firstVisual = (CommunicationViewModel)Activator.CreateInstance(Target.GetType(), new object[] { firstModel });
            _secondVisual = (CommunicationViewModel)Activator.CreateInstance(Target.GetType(), new object[] { secondModel });

            // Length is halved evenly, no matter where along the communication the split falls.
            _firstVisual.Length = Target.Length/2;
            _secondVisual.Length = Target.Length/2;
        }

        private SystemViewModel SystemViewModel
        {
            get { return (SystemViewModel) base.SystemViewModel; }
        }

        /// <summary>
        /// Splits at an arbitrary location. Points before firstIndex are cloned into the first
        /// piece, and the point at firstIndex and all later points go into the second. Example:
        /// P0..P3 with firstIndex 2 give [P0,P1,S] and [S,P2,P3]. If no index matches, every point
        /// goes to the first piece.
        /// </summary>
        public SplitCommunicationAction(SystemViewModel system, CommunicationViewModel target, Point splitPoint)
            : this(system, target)
        {
            var firstIndex = Target.IndexOfCommunicationPointBeforePoint(splitPoint);

            var splitPointModel = new CommunicationPointViewModel(splitPoint);

            var inSecondPart = false;
            for (var i = 0; i != Target.Points.Count; ++i)
            {
                var pointModel = Target.Points[i];
                if (i == firstIndex)
                {
                    inSecondPart = true;
                }
                if (!inSecondPart)
                {
                    _firstVisual.AddPointLast(pointModel.Clone());
                }
                else
                {
                    _secondVisual.AddPointLast(pointModel.Clone());
                }
            }

            // Each piece gets its own clone, so the pieces do not share one point object at the
            // join.
            _firstVisual.AddPointLast(splitPointModel.Clone());
            _secondVisual.AddPointFirst(splitPointModel.Clone());
        }

        /// <summary>
        /// Splits at an existing point of the target, which must be simple. That point is not
        /// copied: earlier points go to the first piece, later points to the second, and each piece
        /// gets a new point at its location. Example: [P0,P1,S,P3] gives [P0,P1,S'] and [S'',P3].
        /// If no entry matches, every point goes to the first piece.
        /// </summary>
        public SplitCommunicationAction(SystemViewModel systemModel, CommunicationViewModel target, CommunicationPointViewModel splitPoint)
            : this(systemModel, target)
        {

            if (splitPoint.Type != PointType.Simple)
            {
                throw new ArgumentException("Split point must be only SimplePoint");
            }

            var inSecondPart = false;

            for (var i = 0; i != Target.Points.Count; ++i)
            {
                var pointModel = Target.Points[i];
                if (splitPoint == Target.Points[i])
                {
                    inSecondPart = true;
                }
                else if (!inSecondPart)
                {
                    _firstVisual.AddPointLast(pointModel.Clone());
                }
                else
                {
                    _secondVisual.AddPointLast(pointModel.Clone());
                }
            }

            _firstVisual.AddPointLast(new CommunicationPointViewModel(splitPoint.Location));
            _secondVisual.AddPointFirst(new CommunicationPointViewModel(splitPoint.Location));
        }

        protected override void InternalDo()
        {
            // The pieces are added before the target is removed. Any item on the target's
            // EndPoint1 then moves to the first piece's EndPoint1, and any item on EndPoint2 moves
            // to the second piece's EndPoint2; the inner ends at the split point stay free.
            SystemViewModel.AddViewModel(_firstVisual);
            SystemViewModel.AddViewModel(_secondVisual);

            SystemViewModel.RemoveViewModel(Target);

            if (Target.EndPoint1.IsConnected)
            {
                var connectedItem = Target.EndPoint1.Item;

                connectedItem.Disconnect(Target.EndPoint1);
                connectedItem.Connect(_firstVisual.EndPoint1);
            }

            if (Target.EndPoint2.IsConnected)
            {
                var connectedItem = Target.EndPoint2.Item;

                connectedItem.Disconnect(Target.EndPoint2);
                connectedItem.Connect(_secondVisual.EndPoint2);
            }

        }

        protected override void InternalUndo()
        {
            // Checked before any change, so this failure leaves the system's view models as they
            // were.
            if (_firstVisual == null || _secondVisual == null || Target == null)
            {
                throw new InvalidOperationException("Visuals can not be null");
            }
            
            SystemViewModel.RemoveViewModel(_firstVisual);
            SystemViewModel.RemoveViewModel(_secondVisual);

            SystemViewModel.AddViewModel(Target);


            // Items move back from the pieces' outer ends to the ends of the restored target.
            if (_firstVisual.EndPoint1.IsConnected)
            {
                var connectedItem = _firstVisual.EndPoint1.Item;

                connectedItem.Disconnect(_firstVisual.EndPoint1);
                connectedItem.Connect(Target.EndPoint1);
            }

            if (_secondVisual.EndPoint2.IsConnected)
            {
                var connectedItem = _secondVisual.EndPoint2.Item;

                connectedItem.Disconnect(_secondVisual.EndPoint2);
                connectedItem.Connect(Target.EndPoint2);
            }

        }


        public CommunicationViewModel FirstVisual
        {
            get { return _firstVisual; }
        }

        public CommunicationViewModel SecondVisual
        {
            get { return _secondVisual; }
        }
    }
}
