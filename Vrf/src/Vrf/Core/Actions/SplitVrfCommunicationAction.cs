/*
 * Undoable split of one communication into two new communications of the same runtime type, each
 * given half the original length. The constructor fills the halves with cloned points, splitting
 * either at a location or at an existing simple point of the line, and both halves meet on a new
 * simple point at the split location. Do adds the halves, removes the original and moves its outer
 * end connections to the halves. Undo reverses these steps, and FirstVisual and SecondVisual
 * expose the halves.
 */
using System;

namespace Vrf.Core.Actions
{
    public sealed class SplitVrfCommunicationAction : SystemModelAction
    {
        private readonly IVrfCommunicationModel _firstVisual;
        private readonly IVrfCommunicationModel _secondVisual;
        private IVrfCommunicationModel Target { get; set; }
        private SplitVrfCommunicationAction(SystemModel systemModel,IVrfCommunicationModel target)
            : base(systemModel)
        {       
            Target = target;
            // Activator needs a public constructor on the target's type that takes a SystemModel,
            // or it throws. A length of 10 gives each half a length of 5.
            _firstVisual = (IVrfCommunicationModel) Activator.CreateInstance(Target.GetType(), SystemModel);
            _firstVisual.Length = Target.Length / 2;

            _secondVisual = (IVrfCommunicationModel)Activator.CreateInstance(Target.GetType(), SystemModel);
            _secondVisual.Length = Target.Length / 2;            
        }
        public SplitVrfCommunicationAction(SystemModel systemModel,IVrfCommunicationModel target, Point2D splitPoint) : this(systemModel, target)
        {
            // Points before the returned node go to the first half, and that node and every point
            // after it go to the second. For points A, B, C, D with node C, the halves become A,
            // B, S and S, C, D, where S is the split location. If the node is never met, every
            // point lands in the first half and the second half holds only S.
            var splitPointNode = Target.FindCommunicationPointBeforePoint(splitPoint);

            var splitedLinePoint = new CommunicationPointModel(SystemModel, PointType.Simple, splitPoint);

            var currentNode = Target.Points.First;
            var split = false;
            while (currentNode != null)
            {
                var point = currentNode.Value;
                if (currentNode == splitPointNode)
                {
                    split = true;
                }

                if (!split)
                {
                    _firstVisual.AddPointLast(point.Clone());
                }
                else
                {
                    _secondVisual.AddPointLast(point.Clone());
                }

                currentNode = currentNode.Next;
            }

            // Each half gets its own clone, so the two halves never share a point instance.
            _firstVisual.AddPointLast(splitedLinePoint.Clone());
            _secondVisual.AddPointFirst(splitedLinePoint.Clone());

            // End-point elevations are cleared on the halves after the points are copied, so the
            // target keeps its own values. The halves are not connected yet, so the target's ends
            // tell which of them sit on units.
            if (Target.StartPointConnectedItem is IVrfUnitModel<LanriDor.TImageObject>)
                _firstVisual.StartPoint.Elevation = 0;
            if (Target.EndPointConnectedItem is IVrfUnitModel<LanriDor.TImageObject>)
                _secondVisual.EndPoint.Elevation = 0;
        }

        public SplitVrfCommunicationAction(SystemModel systemModel,IVrfCommunicationModel target, CommunicationPointModel splitPoint) : this(systemModel, target)
        {
            if (splitPoint.Type != PointType.Simple)
            {
                throw new ArgumentException("Split point must be only SimplePoint");
            }

            // The split point itself is matched by reference and copied into neither half; for A,
            // B, P, C the halves become A, B, P' and P', C. The new meeting points are built
            // fresh, so they start at elevation zero and do not take P's elevation.
            var currentNode = Target.Points.First;
            var hasMet = false;

            while (currentNode != null)
            {
                var point = currentNode.Value;

                if (object.ReferenceEquals(splitPoint,currentNode.Value))
                {
                    hasMet = true;
                }
                else if(!hasMet) 
                {
                    _firstVisual.AddPointLast(point.Clone());
                }
                else
                {
                    _secondVisual.AddPointLast(point.Clone()); 
                }

                currentNode = currentNode.Next;
            }
            _firstVisual.AddPointLast(new CommunicationPointModel(SystemModel, PointType.Simple, splitPoint.Location));
            _secondVisual.AddPointFirst(new CommunicationPointModel(SystemModel, PointType.Simple, splitPoint.Location));
        }

        protected override void DoCore()
        {
            SystemModel.AddModel(_firstVisual);
            SystemModel.AddModel(_secondVisual);
            SystemModel.RemoveModel(Target);
            
            // Each outer end is moved by connecting the held item to the half's end before
            // disconnecting it from the original. The ends where the halves meet are left
            // unconnected here.
            if(Target.IsStartPointConnected)
            {
                var startPointConnectedItem = Target.StartPointConnectedItem;
                startPointConnectedItem.Connect(_firstVisual.StartPointConnection);
                startPointConnectedItem.Disconnect(Target.StartPointConnection);
            }
            if(Target.IsEndPointConnected)
            {
                var endPointConnectedItem = Target.EndPointConnectedItem;
                endPointConnectedItem.Connect(_secondVisual.EndPointConnection);
                endPointConnectedItem.Disconnect(Target.EndPointConnection);
            }
        }

        protected override void UndoCore()
        {
            if(_firstVisual == null || _secondVisual == null || Target == null)
            {
                throw new InvalidOperationException("Visuals can not be null");
            }
            SystemModel.RemoveModel(_firstVisual);
            SystemModel.RemoveModel(_secondVisual);
            SystemModel.AddModel(Target);
            // Undo reads the halves' outer connections as they are at that moment, so whatever is
            // attached to them then is moved back onto the original.
            if (_firstVisual.IsStartPointConnected)
            {
                var startPointConnectedItem = _firstVisual.StartPointConnectedItem;
                startPointConnectedItem.Connect(Target.StartPointConnection);
                startPointConnectedItem.Disconnect(_firstVisual.StartPointConnection);
            }
            if (_secondVisual.IsEndPointConnected)
            {
                var endPointConnectedItem = _secondVisual.EndPointConnectedItem;
                endPointConnectedItem.Connect(Target.EndPointConnection);
                endPointConnectedItem.Disconnect(_secondVisual.EndPointConnection);
            }
        }

        public IVrfCommunicationModel FirstVisual
        {
            get { return _firstVisual; }
        }

        public IVrfCommunicationModel SecondVisual
        {
            get { return _secondVisual; }
        }
    }
}
