/*
 * Places a slotted item on the drawing. Each connected pipe is mapped to a slot number in the
 * SolenoidModel, and the pipe's communication point is snapped to that slot's x position.
 * GetSlotNo turns an x coordinate into a slot and GetSlotLocation turns a slot back into a point.
 * Both use the fixed SlotWidth divided by 100 and by the owning SystemPart's Scale.
 */
using System.ComponentModel;
using System.Linq;
using System;
using System.Collections.Generic;
using Vrf.Core;
using Vrf.Presentation.Actions.Mounting;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public sealed class SolenoidViewModel : ItemViewModel, ISolenoidViewModel, IPipeSplitterViewModel
    {
        public SolenoidViewModel() : this(1)
        {
        }

        public SolenoidViewModel(int id) : base(new SolenoidModel(id))
        {
        }

        public LanriDor.TSSVK DataObject
        {
            get
            {
                return Model.DataObject;
            }
        }

        public int ModelId
        {
            get
            {
                return Model.ModelId;
            }
            set
            {
                Model.ModelId = value;
            }
        }

        public float SlotWidth
        {
            get
            {
                return 16f;
            }
        }

        public new SolenoidModel Model
        {
            get
            {
                return (SolenoidModel)base.Model;
            }
        }

        public override void Connect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            // The base connection is made first, then the slot is derived from where the pipe's
            // point lies and recorded, and then every pipe point is realigned to its slot.
            base.Connect(endPoint);

            int slotNo = GetSlotNo(((CommunicationPointViewModel)endPoint.CommunicationPoint).Location.X);
            Model.MapConnectionToSlot(endPoint.Connection, slotNo);
            CorrectEndPointsCoordiates();                       
        }

        public int GetSlotNo(double x)
        {
            var systemScale = (ViewModelContainer as SystemViewModel.SystemPart).Scale;
            double shiftedX = x - Location.X;
            var slotWidthInMeters = SlotWidth / 100.0 / systemScale;
            // Points left of the item, or within the first third of a slot, map to slot 0. With
            // scale 1 the slot width is 0.16, so an offset of 0.04 (below 0.0533) gives slot 0.
            if (shiftedX < (slotWidthInMeters / 3.0))
            {
                return 0;
            }
            
            // Otherwise the offset is rounded to the nearest slot and capped at the last one. An
            // offset of 0.25 gives 0.25 / 0.16 = 1.5625, which rounds to 2; with SlotsQty 2 the
            // cap makes it 1.
            int slotNo = Math.Min(Convert.ToInt32(shiftedX / slotWidthInMeters), DataObject.SlotsQty - 1);
            return slotNo;
        }

        public void ConnectToSlot(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint, int slotNo)
        {
            base.Connect(endPoint);
            // Same as Connect, but the caller supplies the slot instead of having it derived from
            // the position.
            Model.MapConnectionToSlot(endPoint.Connection, slotNo);
            CorrectEndPointsCoordiates();    
        }

        public override void Disconnect(IEndPoint<ICommunicationViewModel, IItemViewModel> endPoint)
        {
            base.Disconnect(endPoint);
            Model.RemoveFromConnectionToSlotMapping(endPoint.Connection);
        }

        public int GetSlotNo(CommunicationViewModelBase pipeViewModel)
        {
            return Model.GetSlotNo(pipeViewModel.Model as PipeModel);
        }

        /// <summary>
        /// The offset and pointViewModels are ignored; connected pipe points are recomputed from
        /// their slots relative to the item's current location.
        /// </summary>
        public override void MoveConnections(Size2D offset,
                                             IEnumerable<CommunicationPointViewModel> pointViewModels = null)
        {
            CorrectEndPointsCoordiates();
        }

        public bool IsSlotFreeForIndoorSidePipe(int slotNo)
        {
            return Model.IsSlotFreeForIndoorSidePipe(slotNo);
        }

        public void CorrectEndPointsCoordiates()
        {
            var endPointsList = EndPoints.ToList();
            foreach (var p in endPointsList)
            {
                var pipeViewModel = p.Value as PipeViewModel;
                // Only pipe end points are repositioned; other end points keep their locations.
                if (pipeViewModel == null) continue;
                var slotNo = Model.GetSlotNo(pipeViewModel.Model);
                ((CommunicationPointViewModel)p.Key.CommunicationPoint).Location = GetSlotLocation(slotNo);
            }
        }

        public Point2D GetSlotLocation(int slotNo)
        {
            var systemScale = 100 * (ViewModelContainer as SystemViewModel.SystemPart).Scale;
            // Inverse of GetSlotNo: x = Location.X + 16 * slotNo / (100 * scale). With scale 1,
            // slot 2 lies 0.32 to the right, and y equals the item's y.
            return new Point2D(Location.X + SlotWidth * slotNo / systemScale, Location.Y);
        }

        public override void Remove()
        {
            // Only the first pipe flagged IsIncreasingPipe is removed along with the item.
            var epCol = GetEndPoints(typeof (PipeViewModel)).Where(p => ((PipeModel) p.Communication.Model).IsIncreasingPipe);
            var ep = epCol.FirstOrDefault();
            if (ep != null)
            {
                ep.Communication.Remove();
            }

            base.Remove();
        }

        protected override MergeCommunicationAction CreateMergeCommunicationsActionIfPossible<TCommunication>()
        {
            // Exactly two end points on slot 0 that belong to different communications yield a
            // merge action; any other case returns null.
            var eps = this.GetEndPoints<TCommunication>().Where(ep => GetSlotNo(ep.Communication) == 0).ToList();
            if (eps.Count() == 2)
            {
                var ep1 = (IEndPoint<CommunicationViewModel, ItemViewModel>)eps[0];
                var ep2 = (IEndPoint<CommunicationViewModel, ItemViewModel>)eps[1];

                if (ep1.Communication != ep2.Communication)
                {
                    return new MergeCommunicationAction(System, SystemPart, ep1, ep2);
                }
            }

            return null;
        }

        public void SetInitLocation(Point2D location)
        {
            // Converts an absolute target into an offset from the current location so that Move
            // performs the shift.
            var offset = new Size2D(location.X - _location.X,
                                    location.Y - _location.Y);
            Move(offset);
        }
    }
}
