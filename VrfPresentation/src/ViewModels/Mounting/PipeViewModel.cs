/*
 * Wraps a PipeModel for the mounting view. Most properties read straight from the model. Ball
 * valves are found among the pipe's points, and their count is written back to the model whenever
 * the points change. End points created for the pipe use a nested type that casts the base
 * end-point members to pipe and item view models.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Mounting
{
    public sealed class PipeViewModel : CommunicationViewModel, IPipeViewModel
    {
        #region Constructors

        /// <summary>
        /// Creates a pipe backed by a new PipeModel.
        /// </summary>
        public PipeViewModel()
            : base(new PipeModel())
        {
        }

        public PipeViewModel(PipeModel model)
            : base(model)
        {
        }

        #endregion

        #region IPipeViewModel members

        public PipeModel Model
        {
            get
            {
                // Both constructors hand the base a PipeModel, which is why this cast is expected
                // to succeed.
                return (PipeModel)base.Model;
            }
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
            get
            {
                // Pipes of a system whose SplitSystem flag is set cannot be removed by the user;
                // in other systems they can.
                return !System.SplitSystem;
            }
        }

        public Guid UniqueId
        {
            get
            {
                return Model.UniqueId;
            }
        }

        public bool Is3Way
        {
            get { return Model.Is3Way; }
        }

        public bool HasAnyBallValve
        {
            // True when at least one point is a BallValveViewModel, using the same filter as
            // EnumerateBallValves.
            get { return Points.OfType<BallValveViewModel>().Any(); }
        }

        /// <summary>
        /// Полный код трубы
        /// </summary>
        public string Code
        {
            get { return Model.GetPipeCode(); }
        }

        /// <summary>
        /// Признак того, что трубки всасывания и нагнетания укрупнены
        /// </summary>
        public bool SuctionDischargeUpsized
        {
            get { return Model.SuctionDischargeUpsized; }
        }

        /// <summary>
        /// Признак того, что жидкостная трубка укрупнена
        /// </summary>
        public bool LiquidUpsized
        {
            get { return Model.LiquidUpsized; }
        }

        /// <summary>
        /// Является ли данная труба стояком
        /// </summary>
        public bool IsMainRiser
        {
            get { return Model.IsMainRiser; }
        }

        /// <summary>
        /// Является ли данная труба магистральной
        /// </summary>
        public bool IsMainPipe
        {
            get { return Model.IsMainPipe; }
        }

        /// <summary>
        /// This is the only property here that can also be set; it writes directly to the model and
        /// raises no change notification.
        /// </summary>
        public bool IsIncreasingPipe
        {
            get { return Model.IsIncreasingPipe; }
            set { Model.IsIncreasingPipe = value; }
        }

        #endregion

        #region Internal members

        internal IEnumerable<BallValveViewModel> EnumerateBallValves()
        {
            return Points.OfType<BallValveViewModel>();
        }

        #endregion

        #region Overrides of CommunicationViewModelBase

        /// <summary>
        /// The base handling runs first, then the model's BallValvesCount is recomputed from the
        /// current points. For example, two ball valves among five points give 2.
        /// </summary>
        protected override void OnPointsChanged()
        {
            base.OnPointsChanged();
            Model.BallValvesCount = Points.OfType<BallValveViewModel>().Count();
        }

        #endregion

        /// <summary>
        /// Supplies the pipe-specific end point, so code holding it gets typed Communication, Item
        /// and OppositeEndPoint.
        /// </summary>
        protected override CommunicationEndPoint CreateEndPoint(IConnection<VrfCommunicationModel, VrfItemModel> connection, Func<CommunicationPointViewModelBase> getCommunicationPointViewModel)
        {
            return new PipeEndPoint(this, connection, getCommunicationPointViewModel);
        }

        /// <summary>
        /// Holds no state of its own; each new member only narrows the base value by casting, and a
        /// value of another type raises InvalidCastException.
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
                get { return (IEndPoint<PipeViewModel, ItemViewModel>)base.OppositeEndPoint; }
            }
        }
    }
}
