/*
 * Holds the shared state and finishing logic of interactive communication-drawing tools: start and
 * last snap points, the last two created points, and a pending-break flag. EndDrawing first drops
 * an unpaired break. If two or more points remain, it records, in one transaction, the new model
 * and the merges or branches that attach its ends. These are bracketed by suspend and resume
 * calculation actions. Afterwards it either starts a new communication from a unit or adaptor at
 * the end, or clears the drawing's tool. Escape and double click both route to EndDrawing, and the
 * point type for right clicks is requested through NeedPointTypeToInsert.
 */
using System;
using System.Windows.Forms;
using LanriDor.Design.Visuals;
using Vrf.Core;
using Vrf.Core.Actions;
using Vrf.Actions;
using Vrf.Design;
using Vrf.Design.Snaps;
using System.Collections.Generic;

namespace LanriDor.Design.Tools
{

    internal abstract class VrfCommunicationCreateTool<TVrfCommunication, TCommunicationModel> : VrfCommunicationTool<TVrfCommunication, TCommunicationModel>, IVrfCommunicationCreateTool
        where TVrfCommunication : VrfCommunication<TCommunicationModel>, IVrfCommunication<TCommunicationModel>
        where TCommunicationModel : IVrfCommunicationModel
    {
        #region Fields

        /// <summary>
        /// Backing field for LastCreatedPoint, whose setter keeps the highlight on the last two
        /// points in step with this value.
        /// </summary>
        private CommunicationPointModel _lastCreatedPoint;

        /// <summary>
        /// Raised for right clicks; handlers set SelectedPointType and FinishDrawing on the
        /// arguments.
        /// </summary>
        public event EventHandler<PointTypeEventArgs> NeedPointTypeToInsert;
        #endregion

        #region Constructors

        protected VrfCommunicationCreateTool(VrfDrawing drawing, TVrfCommunication visual) : base(drawing, visual)
        {
        }

        #endregion

        #region Public Methods

        public virtual void EndDrawing(IViewport viewport)
        {
            Drawing.HighlightVisual = null;
            // Setting null removes the highlight from the last and before-last points.
            this.LastCreatedPoint = null;

            // A break still waiting for its closing click is removed rather than saved
            // half-finished.
            if (this.HasBreakWithoutPair)
            {
                TCommunicationModel model = this.Target.Model;
                model.RemoveLastPoint();
            }

            // With one point or none there is nothing to save, and the tool is just released.
            if (this.Target.Model.Points.Count > 1)
            {

                // Everything recorded inside this block belongs to one transaction, bracketed by
                // suspend and resume calculation actions.
                using (ActionManager.Transaction transaction = this.Drawing.ActionManager.CreateTransaction())
                {
                    this.Target.System.RecordSuspendCalculationsAction();
                    // Branch and snap-processing actions are collected here and recorded after the
                    // merge actions, just before calculations resume.
                    List<IAction> actions = new List<IAction>();
                    this.Target.System.RecordAddModelAction(this.Target.Model);

                    this.CheckConnections(this.StartSnapPoint, this.Target.Model.StartPointConnection, this.Target.Model.StartPoint);
                    this.CheckConnections(this.LastSnapPoint, this.Target.Model.EndPointConnection, this.Target.Model.EndPoint);

                    VrfSnapPoint startSnapPoint = this.StartSnapPoint as VrfSnapPoint, endSnapPoint = this.LastSnapPoint as VrfSnapPoint;

                    // The merge choice depends on the available connections at both ends. If both
                    // are free and belong to different communications, one four-way merge joins
                    // them through the new model. Otherwise each free end merges on its own. The
                    // end side merges only when the start connection is already connected, so two
                    // free connections of the same communication get only the start merge.
                    if (startSnapPoint != null && endSnapPoint != null)
                    {
                        IConnection<IVrfCommunicationModel, IVrfItemModel> startConnection = startSnapPoint.AvailableConnection, endConnection = endSnapPoint.AvailableConnection;

                        if (startConnection != null && endConnection != null)
                        {
                            if (!startConnection.IsConnected &&
                                !endConnection.IsConnected &&
                                startConnection.Communication != endConnection.Communication)
                            {
                                Drawing.ActionManager.RecordAction(new MergeVrfCommunicationAction(this.Target.System, startConnection,
                                    this.Target.Model.StartPointConnection, this.Target.Model.EndPointConnection, endConnection));
                            }
                            else
                            {
                                if (!startConnection.IsConnected)
                                {
                                    Drawing.ActionManager.RecordAction(new MergeVrfCommunicationAction(this.Target.System, this.Target.Model.StartPointConnection, startConnection));
                                }

                                if (!endConnection.IsConnected && startConnection.IsConnected)
                                {
                                    Drawing.ActionManager.RecordAction(new MergeVrfCommunicationAction(this.Target.System, this.Target.Model.EndPointConnection, endConnection));
                                }
                            }
                        }
                        else
                        {
                            // When either end lacks an available connection, branches are created
                            // instead. No second branch is made when both ends snap to the same
                            // owner.
                            actions.AddRange(CreateBranch(this.StartSnapPoint as ObjectSnapPoint, this.Target.Model.StartPointConnection, this.Target.Model.StartPoint));

                            if (!ReferenceEquals(endSnapPoint.Owner, startSnapPoint.Owner))
                            {
                                actions.AddRange(CreateBranch(this.LastSnapPoint as ObjectSnapPoint, this.Target.Model.EndPointConnection, this.Target.Model.EndPoint));
                            }
                        }
                    }
                    else
                    {
                        if (this.StartSnapPoint is ObjectSnapPoint)
                        {
                            actions.AddRange(ProcessSnapPoint(this.StartSnapPoint, this.Target.Model.StartPointConnection, this.Target.Model.StartPoint));
                        }

                        // The end is processed only if it lies on a different object than the
                        // start. Drawing from unit U back to U therefore attaches once.
                        if (this.LastSnapPoint is ObjectSnapPoint &&
                           (!(this.StartSnapPoint is ObjectSnapPoint) || !ReferenceEquals(((ObjectSnapPoint)StartSnapPoint).Owner, ((ObjectSnapPoint)LastSnapPoint).Owner)))
                        {
                            actions.AddRange(ProcessSnapPoint(this.LastSnapPoint, this.Target.Model.EndPointConnection, this.Target.Model.EndPoint));
                        }
                    }

                    foreach (IAction action in actions)
                    {
                        Drawing.ActionManager.RecordAction(action);
                    }

                    this.Target.System.RecordResumeCalculationsAction();
                }


                // Finishing on a unit or interface adaptor that can take another
                // TCommunicationModel chains a fresh communication from that point. The early
                // return keeps this tool active.
                var objectSnapPoint = this.LastSnapPoint as ObjectSnapPoint;
                IVrfVisual<IVrfEntityModel> instrumentVisual = objectSnapPoint == null ? null : objectSnapPoint.Owner as IVrfVisual<IVrfEntityModel>;

                if (objectSnapPoint != null && instrumentVisual != null &&
                    (instrumentVisual.Model is IVrfUnitModel || instrumentVisual.Model is InterfaceAdaptorModel))
                {
                    var item = ((IVrfItem<IVrfItemModel>)objectSnapPoint.Owner).Model;

                    if (item.CanConnect<TCommunicationModel>())
                    {
                        this.CreateNewTarget();
                        StartDrawingFromPoint(objectSnapPoint, viewport);
                        return;
                    }
                }

                // Every other finish releases the tool.
                Drawing.Tool = null;
            }
            else
            {
                Drawing.Tool = null;
            }
        }

        protected void StartDrawingFromPoint(SnapPoint snapPoint, IViewport viewport)
        {
            if (snapPoint == null)
            {
                throw new ArgumentNullException("snapPoint");
            }

            this.Drawing.SelectedVisual = null;
            // Makes this tool the drawing's active tool, so a chained drawing keeps receiving
            // mouse input.
            this.Drawing.Tool = this;

            bool waitWhileZoom = true;
            this.GetSnapPoint(snapPoint.Location, viewport.SnapDistance, null, waitWhileZoom);


            this.StartSnapPoint = snapPoint;

            CommunicationPointModel communicationPoint = new CommunicationPointModel(this.Target.System, PointType.Normal, snapPoint.Location);
            this.Target.AddPointFirst(communicationPoint);
            // Clearing this before setting LastCreatedPoint keeps a point of the previous target
            // out of the highlight and the undo hit test. The new list has one point, so the
            // setter finds no predecessor and leaves it null.
            this.BeforeLastCreatedPoint = null;
            this.LastCreatedPoint = communicationPoint;
        }

        private IEnumerable<IAction> ProcessSnapPoint(SnapPoint snapPoint, IConnection<IVrfCommunicationModel, IVrfItemModel> connection, CommunicationPointModel communicationPoint)
        {
            List<IAction> actions = new List<IAction>();
            ObjectSnapPoint snapObject = snapPoint as ObjectSnapPoint;
            if (snapObject != null)
            {
                VrfSnapPoint vrfSnapPoint = snapPoint as VrfSnapPoint;
                if (vrfSnapPoint != null)
                {
                    IConnection<IVrfCommunicationModel, IVrfItemModel> connectionCreate = vrfSnapPoint.AvailableConnection;
                    // A merge is offered only for a free connection whose communication has
                    // exactly the runtime type TCommunicationModel and is not already the new
                    // model's communication. The returned list holds at most one action.
                    if (connectionCreate != null &&
                        !connectionCreate.IsConnected &&
                        connectionCreate.Communication.GetType() == typeof(TCommunicationModel) &&
                        connectionCreate.Communication != connection.Communication)
                    {
                        actions.Add(new MergeVrfCommunicationAction(this.Target.System, connectionCreate, connection));
                    }
                }

                CreateBranch(snapObject, connection, communicationPoint);
            }
            return actions;
        }

        public override bool MouseDown(MouseArgs mouseEventArgs, IViewport viewport)
        {
            // Presses do nothing; points are placed in MouseUp.
            return true;
        }

        public override bool MouseDoubleClick(MouseArgs mouseEventArgs, IViewport viewport)
        {
            EndDrawing(viewport);
            return base.MouseDoubleClick(mouseEventArgs, viewport);
        }

        public override bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            // Clearing LastSnapPoint before ending prevents both an end connection and a chained
            // continuation, since both rely on the last snap.
            if (keyEventArgs.KeyCode == Keys.Escape)
            {
                this.LastSnapPoint = null;
                EndDrawing(viewport);
                return true;
            }

            return base.KeyDown(keyEventArgs, viewport);
        }



        #endregion

        #region &Properties

        protected CommunicationPointModel LastCreatedPoint
        {
            get
            {
                return this._lastCreatedPoint;
            }
            set
            {
                // Assigning the same point again changes nothing. Otherwise the old pair is
                // unhighlighted, and the predecessor of the new point in the target's list becomes
                // BeforeLastCreatedPoint. For points A, B, C, setting C highlights B and C. If the
                // new point is not found or is the first, BeforeLastCreatedPoint keeps its
                // previous value.
                if (!ReferenceEquals(this._lastCreatedPoint, value))
                {
                    if (!ReferenceEquals(this._lastCreatedPoint, null))
                    {
                        this._lastCreatedPoint.Highlight = false;

                        if (!ReferenceEquals(this.BeforeLastCreatedPoint, null))
                        {
                            this.BeforeLastCreatedPoint.Highlight = false;
                        }
                    }

                    this._lastCreatedPoint = value;

                    var iterNode = this.Target.Model.Points.Find(value);
                    if (iterNode != null && iterNode.Previous != null)
                    {
                        this.BeforeLastCreatedPoint = iterNode.Previous.Value;
                    }

                    if (!ReferenceEquals(this._lastCreatedPoint, null))
                    {
                        this._lastCreatedPoint.Highlight = true;

                        if (!ReferenceEquals(this.BeforeLastCreatedPoint, null))
                        {
                            this.BeforeLastCreatedPoint.Highlight = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hit-tested in MouseUp as the undo target, and highlighted together with
        /// LastCreatedPoint.
        /// </summary>
        protected CommunicationPointModel BeforeLastCreatedPoint
        {
            get;
            set;
        }

        #endregion

        #region &Protected

        protected virtual bool MustEndDrawingHere(SnapPoint startStapPoint, SnapPoint lastStapPoint)
        {
            // The result depends on the StartSnapPoint and LastSnapPoint properties of the tool.
            var startSnapObject = StartSnapPoint as ObjectSnapPoint;
            var endSnapObject = LastSnapPoint as ObjectSnapPoint;

            if (endSnapObject != null && this.Target != null)
            {
                // The end counts as valid when its owner has the same visual type as the target,
                // or is an item that can connect TCommunicationModel. It must also differ from the
                // start's owner, so a line started on unit U and clicked back on U continues
                // instead of ending.
                if (endSnapObject.Owner.GetType() == this.Target.GetType() ||
                    (endSnapObject.Owner is IVrfItem<IVrfItemModel> && ((IVrfItem<IVrfItemModel>)endSnapObject.Owner).Model.CanConnect<TCommunicationModel>()))
                {
                    if (startSnapObject != null && startSnapObject.Owner != null)
                    {
                        return !ReferenceEquals(endSnapObject.Owner, startSnapObject.Owner);
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected void OnNeedPointTypeToInsert(PointTypeEventArgs e)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null handler to invoke.
            EventHandler<PointTypeEventArgs> handler = NeedPointTypeToInsert;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion

        #region &Destructors

        ~VrfCommunicationCreateTool()
        {
            // Clearing the last point removes the highlight from the points this tool marked.
            this.LastCreatedPoint = null;
            System.Diagnostics.Debug.Write(this.GetType().ToString() + ": Destructor");
        }

        #endregion

        #region &Privates

        #endregion

        #region IVrfCommunicationCreateTool Members

        /// <summary>
        /// True from a right-click break insertion until the next MouseUp; EndDrawing deletes the
        /// break if it is still set.
        /// </summary>
        protected bool HasBreakWithoutPair { get; set; }

        /// <summary>
        /// Snap under the first click, or the point given to StartDrawingFromPoint.
        /// </summary>
        protected SnapPoint StartSnapPoint { get; set; }

        /// <summary>
        /// Snap under the latest click after the first; null after Escape or an unrecognised point
        /// type.
        /// </summary>
        protected SnapPoint LastSnapPoint { get; set; }

        #endregion
    }
}
