/*
 * Joins two or three communications that meet end to end into one new communication built from
 * cloned points, and puts it into the view model container in place of the originals. Both
 * constructors check the endpoints and assemble ResultCommunication up front, so do and redo reuse
 * one instance, which Result exposes. InternalDo refuses to run while any joined endpoint is
 * connected, then moves the items at the two outer ends onto the new communication. InternalUndo
 * reverses each step.
 */
using System;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Actions.Principle
{
    /// <summary>
    /// Represents merging of two <see cref="CommunicationViewModel">communication</see> into one.
    /// </summary>
    public sealed class MergeCommunicationAction : ViewModelCollectionAction
    {
        /// <summary>
        /// Initializes a MergeCommunicationAction using two segments of communications.
        /// </summary>
        /// <param name="systemViewModel">viewModelContainer for viewmodels.</param>
        /// <param name="endPoint1">First communication's endpoint.</param>
        /// <param name="endPoint2">Second communication's endpoint.</param>
        public MergeCommunicationAction(
            SystemViewModelBase systemViewModel,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint1,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint2)
            :
            base(systemViewModel, (IViewModelContainer)systemViewModel)
        {
            // EndPoint1 and EndPoint2 are the ends that meet. Items on the other ends of their
            // communications end up on the result's ends.
            EndPoint1 = endPoint1;
            EndPoint2 = endPoint2;
            if (EndPoint1.Communication == EndPoint2.Communication)
            {
                throw new ArgumentException("Connection1.Communication and Connection2.Communication can not be equals");
            }

            // The new model and view model have the same runtime types as the first communication.
            // The model type needs a parameterless constructor, and the view model type needs a
            // constructor that takes the model.
            var model = Activator.CreateInstance(EndPoint1.Communication.Model.GetType());
            ResultCommunication = (CommunicationViewModel)Activator.CreateInstance(EndPoint1.Communication.GetType(), model);
            // The length is the plain sum, so lengths of 3 and 4.5 give 7.5.
            ResultCommunication.Length = endPoint1.Communication.Length + endPoint2.Communication.Length;
            // The code treats the last point of firstSegment and the first point of secondSegment
            // as the pair meeting at the joint.
            var firstSegment = EndPoint1.Communication.CloneCommunicationsFromConnection(EndPoint1.OppositeEndPoint).ToList();
            var secondSegment = EndPoint2.Communication.CloneCommunicationsFromConnection(EndPoint2).ToList();
            // Only one point of that pair is kept. A Simple first point of the second segment is
            // dropped; otherwise the first segment's last point goes. secondSegment must hold at
            // least one point, as First requires.
            if (secondSegment.First().Type == PointType.Simple)
            {
                secondSegment.RemoveAt(0);
            }
            else
            {
                firstSegment.RemoveAt(firstSegment.Count - 1);
            }
            //removing elbow which creates unnessesasry U-part, all unnecessary parts creates straigt pipe 
            int countToTake = firstSegment.Count;
            // Example: firstSegment ends (0,0),(5,0) and secondSegment starts (10,0). All three
            // share a Y value, so the Simple point (5,0) sits in a straight run and countToTake
            // drops it, leaving (0,0) followed by (10,0). A corner such as (0,0),(5,0),(5,3) fails
            // both checks and is kept.
            if (firstSegment.Count >= 2 && firstSegment.Last().Type == PointType.Simple && secondSegment.Count > 0)
            {
                var first = (Point2D)firstSegment[firstSegment.Count - 2].Location;
                var second = (Point2D)firstSegment[firstSegment.Count - 1].Location;
                var third = (Point2D)secondSegment[0].Location;

                var isHorizontalWithoutProfit = MathUtils.Equals(first.Y, second.Y) && MathUtils.Equals(second.Y, third.Y);
                var isVerticalWithoutProfit = MathUtils.Equals(first.X, second.X) && MathUtils.Equals(second.X, third.X);
                if (isHorizontalWithoutProfit||isVerticalWithoutProfit)
                    countToTake--;
            }
            // Take can only leave out the flagged trailing point. The result is the first segment
            // without that point, followed by the whole second segment, in order.
            foreach (var communicationPointViewModel in firstSegment.Take(countToTake))
            {
                ResultCommunication.AddPointLast(communicationPointViewModel);
            }
            foreach (var communicationPointViewModel in secondSegment)
            {
                ResultCommunication.AddPointLast(communicationPointViewModel);
            }
        }

        /// <summary>
        /// Initializes a MergeCommunicationAction using multi segments from one communication and connections between two segments.
        /// </summary>
        /// <param name="systemViewModel">viewModelContainer for viewmodels.</param>
        /// <param name="endPoint1">First communication's first endpoint.</param>
        /// <param name="endPoint2">First communication's second endpoint.</param>
        /// <param name="endPoint3">Second communication's first endpoint.</param>
        /// <param name="endPoint4">Second communication's second endpoint.</param>
        public MergeCommunicationAction(
            SystemViewModelBase systemViewModel,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint1,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint2,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint3,
            IEndPoint<CommunicationViewModel, ItemViewModel> endPoint4)
            :
            base(systemViewModel, (IViewModelContainer)systemViewModel)
        {
            // EndPoint2 and EndPoint3 are the two ends of the middle communication. EndPoint1
            // meets EndPoint2, and the middle segment meets EndPoint4's communication. Apart from
            // these checks, EndPoint3 is used only for the connection check in InternalDo.
            EndPoint1 = endPoint1;
            EndPoint2 = endPoint2;
            EndPoint3 = endPoint3;
            EndPoint4 = endPoint4;
            if (EndPoint1.Communication == EndPoint4.Communication)
            {
                throw new ArgumentException("Connection1.Communication and Connection4.Communication can not be equals");
            }
            if (EndPoint2.Communication != EndPoint3.Communication)
            {
                throw new ArgumentException("Connection2.Communication and Connection3.Communication must be equals");
            }

            // In this overload the view model is created through its parameterless constructor,
            // with no separately built model.
            ResultCommunication = (CommunicationViewModel)Activator.CreateInstance(EndPoint1.Communication.GetType());
            ResultCommunication.Length = endPoint1.Communication.Length + endPoint2.Communication.Length + endPoint4.Communication.Length;
            var firstSegment = EndPoint1.Communication.CloneCommunicationsFromConnection(EndPoint1.OppositeEndPoint).ToList();
            var middleSegment = EndPoint2.Communication.CloneCommunicationsFromConnection(EndPoint2).ToList();
            var lastSegment = EndPoint4.Communication.CloneCommunicationsFromConnection(EndPoint4).ToList();

            // The same joint rule is applied at both joints. At each one, one of the two meeting
            // points is removed, on whichever side the Simple test picks.
            if (middleSegment.First().Type == PointType.Simple)
            {
                middleSegment.RemoveAt(0);
            }
            else
            {
                firstSegment.RemoveAt(firstSegment.Count - 1);
            }
            if (lastSegment.First().Type == PointType.Simple)
            {
                lastSegment.RemoveAt(0);
            }
            else
            {
                middleSegment.RemoveAt(middleSegment.Count - 1);
            }

            foreach (var communicationPointViewModel in firstSegment)
            {
                ResultCommunication.AddPointLast(communicationPointViewModel);
            }
            foreach (var communicationPointViewModel in middleSegment)
            {
                ResultCommunication.AddPointLast(communicationPointViewModel);
            }
            foreach (var communicationPointViewModel in lastSegment)
            {
                ResultCommunication.AddPointLast(communicationPointViewModel);
            }
        }

        protected override void InternalDo()
        {
            // A null EndPoint4 marks the two-communication constructor. Every joined endpoint is
            // checked before anything is removed, so a rejected merge throws with the container
            // unchanged.
            if (EndPoint4 == null)
            {
                if (EndPoint1.IsConnected || EndPoint2.IsConnected)
                {
                    throw new ArgumentException("Can not merge using connections");
                }
            }
            else if (EndPoint1.IsConnected || EndPoint2.IsConnected || EndPoint3.IsConnected || EndPoint4.IsConnected)
            {
                throw new ArgumentException("Can not merge using connections");
            }
            ViewModelContainer.RemoveViewModel(EndPoint1.Communication);
            // Removing EndPoint2's communication also covers EndPoint3, which the constructor
            // required to share it.
            ViewModelContainer.RemoveViewModel(EndPoint2.Communication);
            if (EndPoint4 != null)
            {
                ViewModelContainer.RemoveViewModel(EndPoint4.Communication);
            }

            ViewModelContainer.AddViewModel(ResultCommunication);
            // Connections carry over only at the outer ends. The item on the far end of the first
            // communication moves to ResultCommunication.EndPoint1.
            if (FirstEndpoint.OppositeEndPoint.IsConnected)
            {
                var item = FirstEndpoint.OppositeEndPoint.Item;
                item.Disconnect(FirstEndpoint.OppositeEndPoint);
                item.Connect(ResultCommunication.EndPoint1);
            }
            // LastEndpoint is EndPoint4, or EndPoint2 in the two-communication case, so its
            // opposite is the far end of the last communication. The item there moves to EndPoint2
            // of the result.
            if (LastEndpoint.OppositeEndPoint.IsConnected)
            {
                var item = LastEndpoint.OppositeEndPoint.Item;
                item.Disconnect(LastEndpoint.OppositeEndPoint);
                item.Connect(ResultCommunication.EndPoint2);
            }
        }

        protected override void InternalUndo()
        {
            // This mirrors InternalDo in reverse: the originals come back, then any item on the
            // result's ends is moved back to the matching original outer endpoint.
            ViewModelContainer.RemoveViewModel(ResultCommunication);

            ViewModelContainer.AddViewModel(EndPoint1.Communication);
            ViewModelContainer.AddViewModel(EndPoint2.Communication);
            if (EndPoint4 != null)
            {
                ViewModelContainer.AddViewModel(EndPoint4.Communication);
            }

            if (ResultCommunication.EndPoint1.IsConnected)
            {
                var item = ResultCommunication.EndPoint1.Item;
                item.Disconnect(ResultCommunication.EndPoint1);
                item.Connect(FirstEndpoint.OppositeEndPoint);
            }
            if (ResultCommunication.EndPoint2.IsConnected)
            {
                var item = ResultCommunication.EndPoint2.Item;
                item.Disconnect(ResultCommunication.EndPoint2);
                item.Connect(LastEndpoint.OppositeEndPoint);
            }
        }

        private IEndPoint<CommunicationViewModel, ItemViewModel> FirstEndpoint { get { return EndPoint1; } }
        private IEndPoint<CommunicationViewModel, ItemViewModel> LastEndpoint { get { return EndPoint4 ?? EndPoint2; } }


        private IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint1 { get; set; }
        private IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint2 { get; set; }
        private IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint3 { get; set; }
        private IEndPoint<CommunicationViewModel, ItemViewModel> EndPoint4 { get; set; }
        private CommunicationViewModel ResultCommunication { get; set; }

        /// <summary>
        /// Result is available right after construction, before the action has run.
        /// </summary>
        public CommunicationViewModel Result { get { return ResultCommunication; } }
    }
}
