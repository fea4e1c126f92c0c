/*
 * Presents a solenoid valve whose pipe connections are tied to numbered slots, laid out one minor
 * grid step apart along X from the item's location. Connecting maps a connection to a slot, which
 * is either given or derived from the communication point's X coordinate. Disconnecting removes
 * that mapping, and both operations run the base operation first. GetSlotLocation turns slot
 * numbers back into points when end points are realigned, and removing the item also removes one
 * attached increasing pipe.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf.Core;
using LanriDor;
using Vrf.Presentation.Actions.Principle;

namespace Vrf.Presentation.ViewModels.Principle
{
    public sealed class SolenoidViewModel : ItemViewModel, ISolenoidViewModel, IPipeSplitterViewModel
    {
        public SolenoidViewModel() : this(1) { }

        public SolenoidViewModel(int id) : base(new SolenoidModel(id)) { }

        public TSSVK DataObject => Model.DataObject;

        public int ModelId { get => Model.ModelId;
            set => Model.ModelId = value;
        }
        public SolenoidModel Model => (SolenoidModel) base.Model;

        /// <summary>
        /// Determines whether the indoor side slot no. can be used for mapping.
        /// </summary>
        /// <param name="slotNo">The solenoid valve slot no.</param>
        public bool IsSlotFreeForIndoorSidePipe(int slotNo)
        {
            return  Model.IsSlotFreeForIndoorSidePipe(slotNo);
        }

        /// <summary>
        /// Gets the number of connections that can be made to the indoor side.
        /// </summary>
        public int IndoorConnectionsCount => Model.DataObject.IndoorConnections;
        
        public override void Remove()
        {
            // Only the first pipe whose model is an increasing pipe is removed, before the item
            // itself.
            var endPoint = GetEndPoints(typeof(PipeViewModel)).Where(p => ((PipeModel) p.Communication.Model).IsIncreasingPipe).FirstOrDefault();
            if (endPoint != null)
                endPoint.Communication.Remove();

            base.Remove();
        }

        protected override MergeCommunicationAction CreateMergeCommunicationsActionIfPossible<TCommunication>()
        {
            // Only end points mapped to slot 0 are candidates for merging.
            var endPoints = this.GetEndPoints<TCommunication>().Where(ep => GetSlotNo(ep.Communication) == 0).ToList();
            // A merge is offered only when exactly two such end points exist and they belong to
            // different communications; every other case returns null.
            if(endPoints.Count == 2)
            {
                var endPoint1 = (IEndPoint<CommunicationViewModel, ItemViewModel>) endPoints[0];
                var endPoint2 = (IEndPoint<CommunicationViewModel, ItemViewModel>) endPoints[1];
                if (endPoint1.Communication != endPoint2.Communication)
                    return new MergeCommunicationAction(System, endPoint1, endPoint2);
            }

            return null;
        }

        public override void Connect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            //NOTE: base.Connect must come first!
            base.Connect(endPoint);
            var point = (CommunicationPointViewModel) endPoint.CommunicationPoint;
            // The slot number comes from the point's X coordinate alone.
            var slotNo= GetSlotNo(point.Location.X, point.Location.Y);
            Model.MapConnectionToSlot(endPoint.Connection, slotNo);
        }

        public void ConnectToSlot(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint, int slotNo)
        {
            //NOTE: base.Connect must come first!
            base.Connect(endPoint);
            Model.MapConnectionToSlot(endPoint.Connection, slotNo);
        }

        public int GetSlotNo(float x, float y)
        {
            var gridStep = System.MinorGridStep;
            // Example: with Location.X 100, a step of 16 and 3 slots, X 140 maps to slot 3, X 92
            // maps to slot 0, and X 132 falls through to round((132-100)/16) = 2.
            if (x.CompareTo(Location.X - gridStep/2 + DataObject.SlotsQty*gridStep) == 0)
                return DataObject.SlotsQty;

            if (x.CompareTo(Location.X - gridStep/2) == 0)
                return 0;

            // Convert.ToInt32 rounds the float to the nearest integer, so points near a slot still
            // resolve to it.
            return Convert.ToInt32((x - Location.X)/gridStep);
        }

        public override void Disconnect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            //NOTE: base.Disconnect must come first!
            base.Disconnect(endPoint);
            Model.RemoveFromConnectionToSlotMapping(endPoint.Connection);
        }

        public int GetSlotNo(CommunicationViewModelBase pipeViewModel)
        {
            return Model.GetSlotNo(pipeViewModel.Model as PipeModel);
        }

        public void CorrectEndPointsCoordiates()
        {
            var endPoints = EndPoints.Keys;
            foreach (var ep in endPoints)
            {
                // Non-pipe communications keep their coordinates.
                if (ep.Communication as PipeViewModel == null) continue;

                var slotNo = Model.GetSlotNo((ep.Communication as PipeViewModel).Model);
                (ep.CommunicationPoint as CommunicationPointViewModel).Location = GetSlotLocation(slotNo);
            }
        }

        public Point GetSlotLocation(int slotNo)
        {
            var gridStep = System.MinorGridStep;
            // Example: slot 2 on an item at (100,50) with a step of 16 lies at (132,50).
            return new Point(Location.X + gridStep*slotNo, Location.Y);
        }
    }
}
