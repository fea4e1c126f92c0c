/*
 * Joins two or three communications into one new communication, as an undoable change to a
 * view-model container. The constructors build the result up front: they clone each
 * communication's points so that the lists meet at the joins, drop one of the two points at each
 * join, and append everything in order to a fresh communication of the first one's type.
 * InternalDo swaps the old communications for the result in the container and moves any item
 * attached at the free outer ends onto the result's ends; InternalUndo reverses this. The joined
 * ends must not be connected to items when Do runs.
 */
using System;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

namespace Vrf.Presentation.Actions.Mounting
{
    public sealed class MergeCommunicationAction : ViewModelCollectionAction
    {
        public MergeCommunicationAction(SystemViewModelBase systemViewModel, IViewModelContainer viewModelContainer, IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint1, IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint2)
            : base(systemViewModel, viewModelContainer)
        {
            EndPoint1 = endPoint1;
            EndPoint2 = endPoint2;
            // A communication cannot be merged with itself; this is rejected before any cloning.
            if (EndPoint1.Communication == EndPoint2.Communication)
            {
                throw new ArgumentException("Connection1.Communication and Connection2.Communication can not be equals");
            }


			// Throws unless at least one of the two joined points is simple, so that the point
			// dropped at the join below can be a simple one.
			CheckBreaks(EndPoint1,EndPoint2);

			// A new model of the first communication's model type is passed to the result's
			// constructor, so the result does not share the first communication's model.
			var communicationModel = Activator.CreateInstance(EndPoint1.Communication.Model.GetType());

			ResultCommunication = (CommunicationViewModel)Activator.CreateInstance(EndPoint1.Communication.GetType(), new object[] { communicationModel });

            // The first list is cloned from the far end of the first communication, so its last
            // element is read as the join point; the second list is cloned from its joined end, so
            // its first element is the join point.
            var firstCommunications = EndPoint1.Communication.CloneCommunicationsFromConnection(EndPoint1.OppositeEndPoint).ToList();
            var lastCommunications = EndPoint2.Communication.CloneCommunicationsFromConnection(EndPoint2).ToList();

            // Both lists hold a point at the join, and only one is kept. Example: first [P1,P2,J1]
            // and second [J2,Q1] with J2 simple give [P1,P2,J1,Q1]; if J2 is not simple, J1 is
            // dropped instead, giving [P1,P2,J2,Q1], so the non-simple point survives.
            if (lastCommunications.First().Type == PointType.Simple)
            {
                lastCommunications.RemoveAt(0);
            }
            else
            {
                firstCommunications.RemoveAt(firstCommunications.Count - 1);
            }


            foreach (var firstCommunication in firstCommunications)
            {
                ResultCommunication.AddPointLast(firstCommunication);
            }

            foreach (var communication in lastCommunications)
            {
                ResultCommunication.AddPointLast(communication);
            }
        }

		/// <summary>
		/// Three-way form: EndPoint2 and EndPoint3 are the two ends of one middle communication,
		/// and EndPoint1 and EndPoint4 belong to the outer ones. The result is created with the
		/// type's parameterless constructor, and CheckBreaks is not called here.
		/// </summary>
		public MergeCommunicationAction(SystemViewModelBase systemViewModel, IViewModelContainer viewModelContainer, 
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint1, 
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint2, 
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint3, 
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endPoint4)
			: base(systemViewModel, viewModelContainer)
		{
			EndPoint1 = endPoint1;
			EndPoint2 = endPoint2;
			EndPoint3 = endPoint3;
			EndPoint4 = endPoint4;
			if (EndPoint1.Communication == EndPoint4.Communication)
			{
				throw new ArgumentException("Connection1.Communication and Connection4.Communication can not be equals");
			}

			// Both middle ends must come from one communication.
			if (EndPoint2.Communication != EndPoint3.Communication)
			{
				throw new ArgumentException("Connection2.Communication and Connection3.Communication must be equals");
			}

			ResultCommunication = (CommunicationViewModel)Activator.CreateInstance(EndPoint1.Communication.GetType());

			var firstCommunications = EndPoint1.Communication.CloneCommunicationsFromConnection(EndPoint1.OppositeEndPoint).ToList();
			// Only EndPoint2 is cloned from; the middle list is read as ending at EndPoint3, where
			// the second join is resolved against the last list.
			var middleCommunications = EndPoint2.Communication.CloneCommunicationsFromConnection(EndPoint2).ToList();
			var lastCommunications = EndPoint4.Communication.CloneCommunicationsFromConnection(EndPoint4).ToList();

			// Each join uses the same rule: drop the later list's first point if it is simple,
			// otherwise drop the earlier list's last point.
			if (middleCommunications.First().Type == PointType.Simple)
			{
				middleCommunications.RemoveAt(0);
			}
			else
			{
				firstCommunications.RemoveAt(firstCommunications.Count - 1);
			}

			if (lastCommunications.First().Type == PointType.Simple)
			{
				lastCommunications.RemoveAt(0);
			}
			else
			{
				middleCommunications.RemoveAt(middleCommunications.Count - 1);
			}


			foreach (var firstCommunication in firstCommunications)
			{
				ResultCommunication.AddPointLast(firstCommunication);
			}

			foreach (var communication in middleCommunications)
			{
				ResultCommunication.AddPointLast(communication);
			}

			foreach (var communication in lastCommunications)
			{
				ResultCommunication.AddPointLast(communication);
			}
		}


        /// <summary>
        /// Rejects the merge if any joined endpoint is linked to an item; with two communications
        /// only EndPoint1 and EndPoint2 are checked. Because the check runs here, it sees the state
        /// at each Do, including a redo.
        /// </summary>
        protected override void InternalDo()
        {
	        if (EndPoint4 == null)
	        {
		        if (EndPoint1.IsConnected || EndPoint2.IsConnected)
		        {
			        throw new ArgumentException("Can not merge using connections");
		        }
	        }
	        else
	        {
				if (EndPoint1.IsConnected || EndPoint2.IsConnected || EndPoint3.IsConnected || EndPoint4.IsConnected)
				{
					throw new ArgumentException("Can not merge using connections");
				}
	        }
				

	        // The old communications leave the container before the result enters it; EndPoint3
	        // shares EndPoint2's communication, so it needs no separate removal.
	        ViewModelContainer.RemoveViewModel(EndPoint1.Communication);
            ViewModelContainer.RemoveViewModel(EndPoint2.Communication);
            if (EndPoint4 != null)
            {
                ViewModelContainer.RemoveViewModel(EndPoint4.Communication);
            }
            ViewModelContainer.AddViewModel(ResultCommunication);
            

            // FirstEndpoint.OppositeEndPoint is the free outer end of the first communication. Any
            // item there is detached and attached to the result's EndPoint1, and the last
            // communication's free end is handled the same way with EndPoint2.
            if (FirstEndpoint.OppositeEndPoint.IsConnected)
            {
                var connectedItem = FirstEndpoint.OppositeEndPoint.Item;
                connectedItem.Disconnect(FirstEndpoint.OppositeEndPoint);
                connectedItem.Connect(ResultCommunication.EndPoint1);
            }

            if (LastEndpoint.OppositeEndPoint.IsConnected)
            {
                var connectedItem = LastEndpoint.OppositeEndPoint.Item;
                connectedItem.Disconnect(LastEndpoint.OppositeEndPoint);
                connectedItem.Connect(ResultCommunication.EndPoint2);
            }
        }

        protected override void InternalUndo()
        {
            // The originals are restored first. Outer items are then handed back from the result's
            // ends to the original free ends, and the result is removed last.
            ViewModelContainer.AddViewModel(EndPoint1.Communication);
            ViewModelContainer.AddViewModel(EndPoint2.Communication);
            if (EndPoint4 != null)
            {
                ViewModelContainer.AddViewModel(EndPoint4.Communication);
            }

            if (ResultCommunication.EndPoint1.IsConnected)
            {
                var connectedItem = ResultCommunication.EndPoint1.Item;
                connectedItem.Disconnect(ResultCommunication.EndPoint1);
                connectedItem.Connect(FirstEndpoint.OppositeEndPoint);
            }

            if (ResultCommunication.EndPoint2.IsConnected)
            {
                var connectedItem = ResultCommunication.EndPoint2.Item;
                connectedItem.Disconnect(ResultCommunication.EndPoint2);
                connectedItem.Connect(LastEndpoint.OppositeEndPoint);
            }

            ViewModelContainer.RemoveViewModel(ResultCommunication);

        }

		/// <summary>
		/// Casts each endpoint's point to CommunicationPointViewModel, which throws
		/// InvalidCastException for another type, and throws InvalidOperationException if neither
		/// point is simple.
		/// </summary>
		private void CheckBreaks(
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endpoint1,
			IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> endpoint2)
		{
			var endpoint1BreakPoint = (CommunicationPointViewModel)endpoint1.CommunicationPoint;
			var endpoint2BreakPoint = (CommunicationPointViewModel)endpoint2.CommunicationPoint;

			var endpoint1Type = endpoint1BreakPoint.Type;
			var endpoint2Type = endpoint2BreakPoint.Type;

			if (endpoint1Type != PointType.Simple && endpoint2Type != PointType.Simple)
			{
				throw new InvalidOperationException("At least one point must be simple");
			}
		}

		private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> FirstEndpoint
		{
			get { return EndPoint1; }
		}

        private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> LastEndpoint
		{
			// The outer end of the merge is EndPoint4 in the three-way form and EndPoint2
			// otherwise.
			get { return EndPoint4 ?? EndPoint2; }
		}

		private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> EndPoint1 { get; set; }

        private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> EndPoint2 { get; set; }

		private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> EndPoint3 { get; set; }

		private IEndPoint<CommunicationViewModel, ViewModels.Mounting.ItemViewModel> EndPoint4 { get; set; }

        private CommunicationViewModel ResultCommunication { get; set; }

        /// <summary>
        /// The merged communication is built in the constructor, so it is available before Do runs.
        /// </summary>
        public CommunicationViewModel Result
        {
            get { return ResultCommunication; }
        }
    }
}
