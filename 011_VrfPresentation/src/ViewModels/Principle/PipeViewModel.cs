using System;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    /// <summary>
    /// A refrigerant pipe of the principle diagram.
    /// </summary>
    public sealed class PipeViewModel : CommunicationViewModel, IPipeViewModel
    {
        public PipeViewModel()
            : base(new PipeModel())
        {
        }

        public PipeViewModel(PipeModel model)
            : base(model)
        {
        }

        public new PipeModel Model
        {
            get { return (PipeModel)base.Model; }
        }

        public DirectionState State
        {
            get { return Model.State; }
        }

        public bool HasValidDirection
        {
            get { return Model.HasValidDirection; }
        }

        public override bool CanBeRemovedByUser
        {
            get { return !System.SplitSystem; }
        }

        public Guid UniqueId
        {
            get { return Model.UniqueId; }
        }

        public bool HasAnyBallValve
        {
            get { return Points.OfType<BallValveViewModel>().Any(); }
        }

        public string Code
        {
            get { return Model.GetPipeCode(); }
        }

        public bool IsMainPipe
        {
            get { return Model.IsMainPipe; }
        }

        public bool IsIncreasingPipe
        {
            get { return Model.IsIncreasingPipe; }
            set { Model.IsIncreasingPipe = value; }
        }

        protected override void OnPointsChanged()
        {
            base.OnPointsChanged();
            Model.BallValvesCount = Points.OfType<BallValveViewModel>().Count();
        }

        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            return new PipeEndPoint(this, connection, getCommunicationPointViewModel);
        }

        private sealed class PipeEndPoint : CommunicationEndPoint, IEndPoint<PipeViewModel, ItemViewModel>
        {
            public PipeEndPoint(CommunicationViewModelBase owner, IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
                : base(owner, connection, getCommunicationPointViewModel)
            {
            }

            public new PipeViewModel Communication
            {
                get { return (PipeViewModel)base.Communication; }
            }

            public new ItemViewModel Item
            {
                get { return (ItemViewModel)base.Item; }
            }

            public new IEndPoint<PipeViewModel, ItemViewModel> OppositeEndPoint
            {
                get { return (IEndPoint<PipeViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
