/*
 * Wraps a PipeModel as a refrigerant-pipe communication of the principle diagram. Most properties
 * read straight through to the model, while the two path flags are kept here and raise a change
 * notification only when their value actually changes. Whenever the base class reports that the
 * point list changed, the model's ball valve count is recounted from the points. Endpoints are
 * built as PipeEndPoint, so callers can read pipe- and item-typed views of them.
 */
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
        private bool _isInShortPathToOutdoor;
        private bool _isInLongPathToOutdoor;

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
            // The user may not remove a pipe while its system is split.
            get { return !System.SplitSystem; }
        }

        public Guid UniqueId
        {
            get { return Model.UniqueId; }
        }

        public bool HasAnyBallValve
        {
            // A point counts only when it is itself a BallValveViewModel, and the whole list is
            // scanned on each read.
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

        public bool IsMainRiser
        {
            get { return Model.IsMainRiser; }
        }

        public bool Is3Way
        {
            get { return Model.Is3Way; }
        }

        public bool LiquidUpsized
        {
            get { return Model.LiquidUpsized; }
        }

        public bool SuctionDischargeUpsized
        {
            get { return Model.SuctionDischargeUpsized; }
        }

        public bool IsIncreasingPipe
        {
            get { return Model.IsIncreasingPipe; }
            // The setter writes straight to the model and raises no change notification, unlike
            // the two path flags below.
            set { Model.IsIncreasingPipe = value; }
        }

        /// <summary>
        /// Marks the pipe as part of the shortest indoor-to-first-branch path when the spread of
        /// those paths is over its limit.
        /// </summary>
        public bool IsInShortPathToOutdoor
        {
            get { return _isInShortPathToOutdoor; }
            set
            {
                if (_isInShortPathToOutdoor != value)
                {
                    _isInShortPathToOutdoor = value;
                    NotifyPropertyChanged("IsInShortPathToOutdoor");
                }
            }
        }

        /// <summary>
        /// Marks the pipe as part of the longest indoor-to-first-branch path in the same case.
        /// </summary>
        public bool IsInLongPathToOutdoor
        {
            get { return _isInLongPathToOutdoor; }
            set
            {
                if (_isInLongPathToOutdoor != value)
                {
                    _isInLongPathToOutdoor = value;
                    NotifyPropertyChanged("IsInLongPathToOutdoor");
                }
            }
        }

        protected override void OnPointsChanged()
        {
            base.OnPointsChanged();
            // The base class calls this after every add, insert and remove, so the model's count
            // keeps pace with the point list. For example, four points of which one is a ball
            // valve give 1, and removing that valve gives 0.
            Model.BallValvesCount = Points.OfType<BallValveViewModel>().Count();
        }

        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            // Every endpoint of a pipe is built here as a PipeEndPoint, which is what lets the
            // casts in that class succeed for its own owner.
            return new PipeEndPoint(this, connection, getCommunicationPointViewModel);
        }

        /// <summary>
        /// Holds no state of its own; each new property only casts the base value, and a cast
        /// throws if the value is of another type.
        /// </summary>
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
                // This cast assumes the opposite end was also built by a pipe, which holds when
                // both ends belong to this pipe.
                get { return (IEndPoint<PipeViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
