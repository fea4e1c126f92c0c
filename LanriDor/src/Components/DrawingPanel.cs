/*
 * Hosts a drawing in a Windows Forms panel and turns mouse, keyboard, wheel and drag-and-drop
 * input into edits on it. Mouse and command keys go to the InputManager, other keys go to the
 * current VrfDrawing, and the wheel rescales the coordinate system around the cursor. Drops are
 * matched by the type of the dragged data: indoor units, outdoor units, splitting items,
 * controllers, interface adaptors, communication points and text each take their own branch. Drop
 * edits are recorded as actions inside an ActionManager transaction, with calculations suspended
 * and resumed around them. Derived panels supply the system-specific pieces through the abstract
 * members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Point2D = Vrf.Point2D;
using Vrf.Presentation;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using LanriDor.Classes;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Tools;
using VrfDrawing = LanriDor.Design.VrfDrawing;

namespace LanriDor.Components
{
    public abstract partial class DrawingPanel : Panel, IInputHandler, IViewport
    {
        private Cursor _currentCursor;
        private readonly CoordinateSystem _coordinateSystem;
        private VrfDrawing _drawing;
        public TSApplication sa;
        private readonly ToolTip _balloon;
        public int ZoomIndex;
        public int warningIndex;
        /// <summary>
        /// Relative zoom change per wheel notch: each notch multiplies or divides the zoom by about
        /// ten percent, applied in OnMouseWheel.
        /// </summary>
        private const double _zoomStep = 0.1;
        /// <summary>
        /// Static, so every DrawingPanel instance in the process shares this value rather than
        /// holding its own.
        /// </summary>
        private static int _hoveredCommunicationSegmentPoints;

        /// <summary>
        /// Static like the field above, so the hovered object is shared across all panel instances.
        /// </summary>
        private static object _hoverObject;

        private const int OffsetForPopUp = 32;

        private readonly IObjectStorage<IViewModelContainer, VrfDrawing> _drawingStorage;
        private IViewModelContainer _viewModelContainer;
        private readonly InputManager _inputManager;
        private EventHandler _tooltipChangedHandler;
        private MenuItemPresenter _startDrawingPresenter;
        private MenuItemPresenter _setAsMasterPresenter;
        private MenuItemPresenter _removeGroupPresenter;
        private MenuSeparatorPresenter _separatorPresenter;
        private MenuSeparatorPresenter _communicationToolSeparatorPresenter;
        private bool _contextMenuStripOrdered;
        private Point _contextMenuLocation;
        private SolenoidChangeModelMenuItemPresenter _solenoidChangeModelMenuItemPresenter;
        private SolenoidAddItemPresenter _solenoidAddItemMenuItemPresenter;
        private SystemViewModelBase _systemViewModel;

        /// <summary>
        /// Derived panels decide whether a communication point of the given type may be placed at
        /// this object snap point.
        /// </summary>
        protected abstract bool CanDropCommunicationPointToVrfCommunication(
            Vrf.Design.Snaps.ObjectSnapPoint objectSnapPoint, PointType pointType);

        /// <summary>
        /// Builds the indoor view model for a dropped or copied indoor at a world location and also
        /// hands back its IndoorModel, which HandleDropIndoor then adjusts before the unit is
        /// added.
        /// </summary>
        protected abstract ItemViewModelBase CreateIndoor(TIndoor tIndoor, Point2D location, out IndoorModel indoorModel);

        protected abstract ItemViewModelBase CreateOutdoor(TOutdoor tOutdoor, Point2D location);

        protected abstract ItemViewModelBase CreateInterfaceAdaptor(TSystemController legacyModel, Point2D location);

        protected abstract void HandleOutdoorsLocation(IEnumerable<IOutdoorViewModel> outdoorViewModels, Point2D location);

        protected abstract IEnumerable<Resolver> GetResolvers(WarningId warningId);

        /// <summary>
        /// World-space radius used by every snap lookup in this class, both while dragging and on
        /// drop.
        /// </summary>
        public abstract double SnapDistance { get; }

        /// <summary>
        /// Must name a tool type with a public constructor taking the drawing and a layer, since
        /// InitializeCreateTool builds it through Activator; StartDrawingFrom also expects a public
        /// static StartDrawingFromPoint on it.
        /// </summary>
        protected internal abstract Type PipeCreateToolType { get; }

        protected internal abstract Type ControlWireCreateToolType { get; }

        /// <summary>
        /// Returns false when the derived panel has no 100% zoom settings to offer; otherwise gives
        /// the zoom and origin to use.
        /// </summary>
        protected abstract bool TryGetZoomTo100Params(out double zoom, out Point2D origin);

        protected abstract StartDrawingParam GetStartDrawingParam();

        protected abstract SystemViewModelBase CreateViewModel();

        /// <summary>
        /// Replaces the drawing's active tool with a fresh pipe or wire create tool chosen by the
        /// active schema; any other schema leaves the current tool in place, although selection is
        /// still cleared.
        /// </summary>
        public void InitializeCreateTool()
        {
            var drawing = Drawing;
            if (drawing == null)
            {
                return;
            }

            ViewModelContainer.ClearSelectedItems();
            switch (SystemViewModel.ActiveSchema)
            {
                case ActiveSchema.Pipes:
                    // The tool instance is created by reflection, so a mismatch between
                    // PipeCreateToolType's constructor and these two arguments only shows up at
                    // run time.
                    drawing.SetTool((ITool)Activator.CreateInstance(PipeCreateToolType, new object[] { Drawing, Drawing.PipesLayer }));
                    break;
                case ActiveSchema.Wires:
                    drawing.SetTool((ITool)Activator.CreateInstance(ControlWireCreateToolType, new object[] { Drawing, Drawing.WiresLayer }));
                    break;
            }
        }

        /// <summary>
        /// Unlike InitializeCreateTool, selection is cleared and the tool swapped only when the
        /// Wires schema is active and a group wire tool type exists; otherwise nothing changes.
        /// </summary>
        public void InitializeCreateGroupWireTool()
        {
            var drawing = Drawing;
            if (drawing == null)
            {
                return;
            }

            var groupWireCreateToolType = GroupWireCreateToolType;
            var vm = SystemViewModel.ActiveSchema;

            if (vm == ActiveSchema.Wires && groupWireCreateToolType != null)
            {
                ViewModelContainer.ClearSelectedItems();
                drawing.SetTool((ITool)Activator.CreateInstance(groupWireCreateToolType, new object[] { drawing, drawing.WiresLayer }));
            }
        }

        /// <summary>
        /// Calls the public static StartDrawingFromPoint of the given tool type with the drawing,
        /// the snap point and this panel as viewport; the type must declare that method, or
        /// GetMethod yields null and the Invoke call throws.
        /// </summary>
        protected internal void StartDrawingFrom(Type createToolType, Vrf.Design.Snaps.SnapPoint snapPoint)
        {
            createToolType
                .GetMethod("StartDrawingFromPoint", BindingFlags.Public | BindingFlags.Static)
                .Invoke(null, new object[] { Drawing, snapPoint, this });
        }

        /// <summary>
        /// The visual overloads of these predicates return false for null or for any visual that is
        /// not a SystemVisual, then defer to the view model check.
        /// </summary>
        protected bool IsPipe(Vrf.Design.Visual visual)
        {
            var systemVisual = visual as LanriDor.Design.Visuals.SystemVisual;
            return systemVisual != null && IsPipe(systemVisual.ViewModel);
        }

        protected bool IsPipe(DrawingElementViewModel viewModel)
        {
            // Both the Principle and Mounting view model families count, so the same check serves
            // either drawing type.
            return viewModel is Vrf.Presentation.ViewModels.Principle.PipeViewModel || viewModel is Vrf.Presentation.ViewModels.Mounting.PipeViewModel;
        }

        protected bool IsControlWire(Vrf.Design.Visual visual)
        {
            var systemVisual = visual as LanriDor.Design.Visuals.SystemVisual;
            return systemVisual != null && IsControlWire(systemVisual.ViewModel);
        }

        protected bool IsControlWire(DrawingElementViewModel viewModel)
        {
            return viewModel is Vrf.Presentation.ViewModels.Principle.ControlWireViewModel || viewModel is Vrf.Presentation.ViewModels.Mounting.ControlWireViewModel;
        }

        protected bool IsGroupWire(Vrf.Design.Visual visual)
        {
            var systemVisual = visual as LanriDor.Design.Visuals.SystemVisual;
            return systemVisual != null && IsGroupWire(systemVisual.ViewModel);
        }

        protected bool IsGroupWire(DrawingElementViewModel viewModel)
        {
            return viewModel is Vrf.Presentation.ViewModels.Principle.GroupWireViewModel || viewModel is Vrf.Presentation.ViewModels.Mounting.GroupWireViewModel;
        }

        protected bool IsPipeBranch(Vrf.Design.Visual visual)
        {
            var systemVisual = visual as LanriDor.Design.Visuals.SystemVisual;
            return systemVisual != null && IsPipeBranch(systemVisual.ViewModel);
        }

        protected bool IsPipeBranch(DrawingElementViewModel viewModel)
        {
            return viewModel is Vrf.Presentation.ViewModels.Principle.PipeBranchViewModel || viewModel is Vrf.Presentation.ViewModels.Mounting.PipeBranchViewModel;
        }

        protected bool IsIndoor(Vrf.Design.Visual visual)
        {
            var systemVisual = visual as LanriDor.Design.Visuals.SystemVisual;
            return systemVisual != null && IsIndoor(systemVisual.ViewModel);
        }

        protected bool IsIndoor(DrawingElementViewModel viewModel)
        {
            return viewModel is Vrf.Presentation.ViewModels.Principle.IndoorViewModel || viewModel is Vrf.Presentation.ViewModels.Mounting.IndoorViewModel;
        }
        /// <summary>
        /// Tests the visual type itself rather than its view model, again accepting both Mounting
        /// and Principle unit visuals.
        /// </summary>
        protected static bool IsUnit(Vrf.Design.Visual visual)
        {
            return visual is LanriDor.Design.Visuals.Mounting.VrfUnit || visual is LanriDor.Design.Visuals.Principle.VrfUnit;
        }

        protected InputManager InputManager => _inputManager;

        /// <summary>
        /// Client-space point of the last mouse press, set on mouse down and cleared on mouse up or
        /// Escape; derived classes can set it but only this class can read it.
        /// </summary>
        protected Point? MouseDownPoint
        {
            private get;
            set;
        }

        /// <summary>
        /// Clears any highlight first so that only the lookup below can leave a new one; the data
        /// argument is not used here but lets overrides pick snap rules by what is being dragged.
        /// </summary>
        protected virtual Vrf.Design.Snaps.SnapPoint GetSnapPoint(Point2D worldPoint, double snapDistance, IDataObject data, Func<IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint>, IEnumerable<Vrf.Design.Snaps.ObjectSnapPoint>> snapPointSelector = null)
        {
            Drawing.HighlightVisual = null;
            return Drawing.GetSnapPoint(worldPoint, snapDistance, snapPointSelector, false);
        }

        /// <summary>
        /// Default leaves the snap point unchanged; overrides can shift it to suit the item being
        /// placed.
        /// </summary>
        protected virtual Vrf.Design.Snaps.SnapPoint CorrectSnapPoint(Vrf.Design.Snaps.SnapPoint snapPoint, ItemViewModelBase itemViewModelBase)
        {
            return snapPoint;
        }

        protected virtual Vrf.Design.Snaps.SnapPoint CorrectSnapPoint(Vrf.Design.Snaps.SnapPoint snapPoint, TListItem listItem)
        {
            return snapPoint;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The InputManager sees the key only when the base class did not already handle it,
            // because of the short-circuit OR.
            var ret = base.ProcessCmdKey(ref msg, keyData) || InputManager.ProcessCmdKey(msg, keyData);

            // Delete hides the popup and balloon whether or not anyone handled the key, so they do
            // not linger over a removed element.
            if (keyData == Keys.Delete)
            {
                HidePopUp();
                _balloon.Hide(this);
            }

            return ret;
        }

        protected override void OnMouseDown(MouseEventArgs args)
        {
            base.OnMouseDown(args);
            // Recorded before the InputManager runs so that handlers called from it can already
            // read the press location.
            MouseDownPoint = args.Location;

            InputManager.ProcessMouseDown(args, this);

            // Popup and balloon are hidden after the press has been routed.
            HidePopUp(); _balloon.Hide(this);
        }

        protected override void OnMouseUp(MouseEventArgs args)
        {
            base.OnMouseUp(args);
            MouseDownPoint = null;

            InputManager.ProcessMouseUp(args, this);
        }

        protected override void OnMouseMove(MouseEventArgs args)
        {
            base.OnMouseMove(args);
            InputManager.ProcessMouseMove(args, this);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HidePopUp(); _balloon.Hide(this);
            if (Drawing == null)
                return;

            // Multiplicative step: from zoom 1.0 a forward notch gives 1.0 + 1.0 × 0.1 = 1.1, and
            // a backward notch from 1.1 gives 1.1 − 0.11 = 0.99, so forward and back do not cancel
            // exactly; a zero delta leaves the zoom as it was.
            double zoom = CoordinateSystem.Zoom;
            zoom += Math.Sign(e.Delta) * zoom * _zoomStep;
            // The cursor location is passed so the zoom is applied around the point under the
            // mouse.
            ZoomAt(e.Location, zoom);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            HidePopUp();
            base.OnMouseLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if ((e.KeyCode & Keys.Escape) == Keys.Escape)
            {
                _balloon.Hide(this);
            }

            if (Drawing != null)
            {
                // The drawing always gets the key first; Ctrl+0 on the main row or the numeric pad
                // then resets to 100% zoom.
                Drawing.KeyDown(e, this);
                if (IsControlDown())
                {
                    if (e.KeyCode == Keys.D0 || e.KeyCode == Keys.NumPad0)
                        ZoomTo100(true, true);
                }

                if (e.KeyCode == Keys.Escape)
                {
                    // Escape forgets the pending press so a following move is not treated as
                    // continuing a drag.
                    MouseDownPoint = null;
                }
                // Repaints after every key while a drawing is loaded, regardless of whether
                // anything changed.
                Invalidate();
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            var drawing = Drawing;
            // Repaints only when the drawing reports that the key release changed something.
            if (drawing != null && drawing.KeyUp(e, this))
                Invalidate();
        }

        protected override void OnDragLeave(EventArgs e)
        {
            // Removes the snap markers and highlight left by OnDragOver when the drag leaves the
            // panel.
            Drawing.ClearSnapPoints();
            Drawing.HighlightVisual = null;

            base.OnDragLeave(e);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            // Selection and the active tool are cleared so the drag starts from a neutral drawing
            // state.
            ViewModelContainer.ClearSelectedItems();

            Drawing.SetTool(null);
            base.OnDragEnter(drgevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            base.OnDragOver(drgevent);

            var drawing = Drawing;

            if (drawing != null)
                drawing.HighlightVisual = null;

            // Starts from None; each accepted case below sets Copy and returns, so the first match
            // wins and anything unmatched stays refused.
            drgevent.Effect = DragDropEffects.None;

            var clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
            var globalPoint = this.ToWorld((Point2D)clientPoint);

            // This lookup filters out end points that are already connected, so items are not
            // offered a snap onto an occupied end.
            var snapPoint = GetSnapPoint(globalPoint,
                SnapDistance,
                drgevent.Data,
                snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, null));

            // Text can be dropped anywhere, so it is accepted before the snap point is considered.
            if (drgevent.Data.GetData(typeof(TextToolboxItem)) is TextToolboxItem)
            {
                drgevent.Effect = DragDropEffects.Copy;
                return;
            }

            var pipeItem = drgevent.Data.GetData(typeof(PipeToolboxItem)) as PipeToolboxItem;
            if (CanDropPipeItem(pipeItem, snapPoint))
            {
                drgevent.Effect = DragDropEffects.Copy;
                return;
            }

            var item = drgevent.Data.GetData(typeof(TListItem)) as TListItem;

            if (item != null)
            {
                // The snap point may be adjusted for this list item before deciding, so the
                // decision uses the same corrected point the item would use.
                snapPoint = CorrectSnapPoint(snapPoint, item);
                if (CanDropListItem(item, snapPoint))
                {
                    drgevent.Effect = DragDropEffects.Copy;
                    return;
                }
            }

            // Controllers get a second lookup with the unit snap selector, since they attach to
            // units rather than to the points found above; item may be null here.
            var leftSidePointSnap = GetSnapPoint(globalPoint,
                SnapDistance,
                drgevent.Data,
                UnitSnapPointSelector);
            if (CanDropControllerItem(item, leftSidePointSnap))
            {
                drgevent.Effect = DragDropEffects.Copy;
                return;
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            drgevent.Effect = DragDropEffects.None;

            var drawing = Drawing;
            if (drawing != null)
            {
                var clientPoint = PointToClient(new Point(drgevent.X, drgevent.Y));
                var globalPoint = this.ToWorld((Point2D)clientPoint);

                // No snap filter is passed here, unlike OnDragOver, so the drop may resolve to a
                // different snap point than the one shown while dragging.
                var snapPoint = GetSnapPoint(globalPoint, SnapDistance, drgevent.Data);

                // A snapped drop is placed exactly on the snap location instead of under the
                // cursor.
                if (snapPoint != null)
                    globalPoint = snapPoint.Location;

                var item = drgevent.Data.GetData(typeof(TListItem)) as TListItem;
                Vrf.Design.Visual visual = null;
                // Only an object snap point owned by a SystemVisual yields a target visual;
                // otherwise visual stays null and the splitting-item and pipe-item branches do
                // nothing.
                var visualAtSnapPointOwner = snapPoint as Vrf.Design.Snaps.ObjectSnapPoint;
                if (visualAtSnapPointOwner != null)
                {
                    var systemVisual = visualAtSnapPointOwner.Owner as LanriDor.Design.Visuals.SystemVisual;
                    if (systemVisual != null)
                    {
                        visual = systemVisual;
                    }
                }

                if (item != null)
                {
                    var imageObject = item.ImageObject;

                    if (imageObject != null)
                    {
                        // Indoors are handled outside this transaction because HandleDropIndoor
                        // opens its own transaction for each dialog round.
                        if (imageObject is TIndoor)
                        {
                            HandleDropIndoor(item, globalPoint, snapPoint);
                        }
                        else
                        {
                            using (var transaction = drawing.ActionManager.CreateTransaction())
                            {
                                // Calculations are suspended for the batch of actions and resumed
                                // before committing, all inside the transaction.
                                drawing.System.RecordSuspendCalculationsAction();

                                if (imageObject is TOutdoor)
                                {
                                    // A null result returns before Commit, so this transaction is
                                    // disposed uncommitted and the invalidate and snap clearing at
                                    // the end are skipped.
                                    if (HandleDropOutdoor(globalPoint, snapPoint) == null)
                                        return;
                                }
                                else if (imageObject is TSolenoid)
                                {
                                    HandleDropSplitingItem<SolenoidModel>(visual, snapPoint);
                                }
                                else if (imageObject is TExtensionBallValve)
                                {
                                    HandleDropSplitingItem<ExtensionBallValveModel>(visual, snapPoint);
                                }
                               else if (imageObject is TBallValve)
                                {
                                    HandleDropSplitingItem<BallValveModel>(visual, snapPoint);
                                }
                                else if (imageObject is TControllerListItem)
                                {
                                    // The controller attaches to whatever unit visual lies under
                                    // the drop point; if none is hit the transaction still commits
                                    // with only the suspend and resume actions.
                                    var unitVisual = Drawing.UnitsLayer.VisualFromPoint(globalPoint, this) as LanriDor.Design.Visuals.SystemVisual;
                                    if (unitVisual != null)
                                    {
                                        OnDropController((TControllerListItem)imageObject, unitVisual.ViewModel);
                                    }
                                }
                                else if (imageObject is TSystemController && ((TSystemController)imageObject).SCtype == eSCType.INTERFACE_ADAPTOR)
                                {
                                    // A fresh controller object is built rather than using the
                                    // dragged one, taking the next free controller ID from the
                                    // project and pointing back to this system.
                                    var controller = new TSystemController(System.project)
                                    {
                                        SCtype = ((TSystemController)imageObject).SCtype,
                                        ControllerID = System.project.getNextAvalibleControllerID(),
                                        systemRef = System
                                    };

                                    var interfaceAdaptorViewModel = CreateInterfaceAdaptor(controller, globalPoint);
                                    drawing.System.RecordAddViewModelAction(drawing.ViewModelContainer, interfaceAdaptorViewModel);

                                    // The adaptor is added first so it exists before the corrected
                                    // snap point is used to attach it to the communication line.
                                    snapPoint = CorrectSnapPoint(snapPoint, interfaceAdaptorViewModel);
                                    Drawing.TryConnectItemToVrfCommunication(snapPoint as LanriDor.Design.VrfSnapPoint, interfaceAdaptorViewModel);
                                }

                                drawing.System.RecordResumeCalculationsAction();
                                drawing.System.RecordSaveCurrentActiveSystemAction();

                                transaction.Commit();
                            }
                        }

                        Invalidate();
                    }
                }

                var pipeItem = drgevent.Data.GetData(typeof(PipeToolboxItem)) as PipeToolboxItem;

                if (pipeItem != null)
                {
                    using (var transaction = drawing.ActionManager.CreateTransaction())
                    {
                        drawing.System.RecordSuspendCalculationsAction();

                        // A communication point is only added when the drop targets a pipe,
                        // control wire or group wire; otherwise the transaction carries just the
                        // calculation bracket.
                        if (IsPipe(visual) ||
                            IsControlWire(visual) ||
                            IsGroupWire(visual))
                        {
                            HandleDropPipeItem(visual, snapPoint, pipeItem.PointType);
                        }

                        drawing.System.RecordResumeCalculationsAction();
                        drawing.System.RecordSaveCurrentActiveSystemAction();

                        transaction.Commit();
                    }
                }

                if (drgevent.Data.GetData(typeof(TextToolboxItem)) is TextToolboxItem)
                {
                    using (var transaction = drawing.ActionManager.CreateTransaction())
                    {
                        drawing.System.RecordSuspendCalculationsAction();

                        // Default text comes from the application's translation table and is shown
                        // in the editor for the user to change.
                        var textViewModel = new TextViewModel
                        {
                            Location = globalPoint,
                            Text = TSApplication.Instance.translateString(624)
                        };

                        var frm = new Forms.TfrmTextEditor(textViewModel);

                        // The text element is added and its Text recorded only when the editor
                        // returns OK; on cancel the transaction still commits without them.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            drawing.System.RecordAddDrawingElementViewModelAction(
                                    drawing.ViewModelContainer,
                                    textViewModel);

                            // Setting Text through SetPropertyAction records it in the action
                            // history instead of only assigning it.
                            drawing.System.ActionManager.RecordAction(new SetPropertyAction(textViewModel,
                                                                                   "Text",
                                                                                   frm.textBox.Text));
                        }

                        drawing.System.RecordResumeCalculationsAction();
                        drawing.System.RecordSaveCurrentActiveSystemAction();

                        transaction.Commit();
                    }
                }

                // Final cleanup repaints and clears highlight and snap markers for every drop that
                // reaches here.
                Invalidate();
                drawing.HighlightVisual = null;
                drawing.ClearSnapPoints();
            }
        }

        /// <summary>
        /// Selects the target visual, then relies on the drawing's current tool: only an
        /// IVrfCommunicationEditTool adds the point, otherwise the drop has no further effect.
        /// </summary>
        private void HandleDropPipeItem(Vrf.Design.Visual visual, Vrf.Design.Snaps.SnapPoint snapPoint, PointType pointType)
        {
            Drawing.SelectVisual(visual);

            var communicationEditTool = Drawing.Tool as IVrfCommunicationEditTool;
            if (communicationEditTool != null)
            {
                communicationEditTool.AddNewCommunicationPoint(pointType, snapPoint as Vrf.Design.Snaps.ObjectSnapPoint, this);
            }
        }

        /// <summary>
        /// Splits a pipe with a part of model type T; all three conditions must hold, so wires or
        /// points rejected by CanDropSplitingItemOnPipe are ignored.
        /// </summary>
        private void HandleDropSplitingItem<T>(Vrf.Design.Visual visual, Vrf.Design.Snaps.SnapPoint snapPoint)
        {
            if (IsPipe(visual) &&
                (snapPoint is Vrf.Design.Snaps.ObjectSnapPoint) &&
                CanDropSplitingItemOnPipe((Vrf.Design.Snaps.ObjectSnapPoint)snapPoint))
            {
                Drawing.SelectVisual(visual);

                var communicationEditTool = Drawing.Tool as IVrfCommunicationEditTool;
                if (communicationEditTool != null)
                {
                    communicationEditTool.DropVisual<T>((Vrf.Design.Snaps.ObjectSnapPoint)snapPoint, this);
                }
            }
        }

        /// <summary>
        /// Places one indoor and opens its details dialog, repeating for each "apply and add other"
        /// click; each round runs in its own transaction and adds one unit.
        /// </summary>
        protected virtual void HandleDropIndoor(TListItem item, Point2D globalPoint, Vrf.Design.Snaps.SnapPoint snapPoint)
        {
            TIndoor indoorObject;
            // Nothing happens when no indoor data object can be created for the item's type.
            if (TryCreateIndoorDataObject(item.Type, out indoorObject))
            {
                indoorObject.unitNumber = System.GetNextAvalibleIDUNumber();
                IndoorModel model;
                var indoorViewModelBase = Drawing.CreateIndoor(indoorObject, globalPoint, out model);
                // The off-coil setting is copied from the legacy data object, and when it is on
                // the temperature starts at the model's default.
                model.OffCoilTemperatureControl = model.LegacyModel.IndoorDataObject.OffCoilTemperatureControl;

                if (model.OffCoilTemperatureControl)
                {
                    model.OffCoilTemperature = (double)model.DefaultOffCoilTemperature;
                }

                model.Data.IndoorImage = null;

                bool isApplyAndAddOtherClicked;
                Vrf.Presentation.ViewModels.IIndoorViewModel lastIndoor = null;

                // The first round has no previous indoor; later rounds pass the one the dialog
                // added last, which AddIndoorViewModelToSystem receives as context.
                do
                {
                    using (var transaction = Drawing.ActionManager.CreateTransaction())
                    {
                        Drawing.System.RecordSuspendCalculationsAction();

                        var indoorViewModel = (Vrf.Presentation.ViewModels.IIndoorViewModel)indoorViewModelBase;
                        Drawing.AddIndoorViewModelToSystem(ViewModelContainer, indoorViewModel, lastIndoor);

                        snapPoint = CorrectSnapPoint(snapPoint, indoorViewModelBase);
                        Drawing.TryConnectItemToVrfCommunication(snapPoint as LanriDor.Design.VrfSnapPoint, indoorViewModelBase);

                        Drawing.System.GroupManager.RecordActions();

                        // An empty name gets the system's next available name; a given name is
                        // made unique against all existing indoor unit names.
                        indoorViewModel.UnitName = string.IsNullOrEmpty(indoorViewModel.UnitName)
                            ? Drawing.System.GetAvailableUnitName()
                            : NameGenerator.GenerateUniqueName(Drawing.System.IndoorViewModels.Select(viewModel => viewModel.UnitName).ToArray(), indoorViewModel.UnitName);

                        // In a mounting drawing the unit takes the room of the first room visual
                        // that contains the drop point, if any.
                        if (Drawing is MountingDrawing)
                        {
                            var roomVisual = ((MountingDrawing)Drawing).RoomsLayer.Visuals.Where(visual => visual.HitTest(globalPoint, this)).FirstOrDefault();
                            if (roomVisual != null)
                                indoorViewModel.Room = ((LanriDor.Design.Visuals.Mounting.RoomPlan)roomVisual).ViewModel.Model;
                        }

                        using (var form = new TfrmIndoorDetails(SystemViewModel, indoorViewModel, true))
                        {
                            var result = form.ShowDialog(this);

                            // Read before checking the result, so the flag controls whether the
                            // loop repeats.
                            isApplyAndAddOtherClicked = form.IsApplyAndAddOtherClicked;

                            if (result == DialogResult.OK)
                            {
                                // Only mounting unit visuals have their bounds refreshed after the
                                // dialog may have changed the unit.
                                var visual = Drawing.GetViewFromViewModel(indoorViewModelBase) as LanriDor.Design.Visuals.Mounting.VrfUnit;

                                if (visual != null)
                                {
                                    visual.RefreshBounds();
                                }

                                // Calculations resume and the transaction commits only on OK.
                                Drawing.System.RecordResumeCalculationsAction();
                                transaction.Commit();

                                if (isApplyAndAddOtherClicked)
                                {
                                    IIndoorViewModel defaultIndoorViewModel;

                                    // The next unit is seeded by converting the just-edited indoor
                                    // to indoor data and back into a new view model of the same
                                    // family; any other system type throws InvalidDataException.
                                    switch (_systemViewModel.SystemType)
                                    {
                                        case SystemType.Principle:
                                            defaultIndoorViewModel = Vrf.Persistence.DataConverters.IndoorDataConverter.GetPrincipleIndoorViewModel(
                                                Vrf.Persistence.DataConverters.IndoorDataConverter.GetIndoorData((Vrf.Presentation.ViewModels.Principle.IndoorViewModel)indoorViewModel));
                                            break;
                                        case SystemType.Mounting:
                                            defaultIndoorViewModel = Vrf.Persistence.DataConverters.IndoorDataConverter.GetMountingIndoorViewModel(
                                                Vrf.Persistence.DataConverters.IndoorDataConverter.GetIndoorData((Vrf.Presentation.ViewModels.Mounting.IndoorViewModel)indoorViewModel));
                                            break;
                                        default:
                                            throw new InvalidDataException("Wrong system type");
                                    }

                                    lastIndoor = form.LastAddedIndoor;
                                    // The next unit is placed relative to the last added indoor,
                                    // and its snap point is looked up at that new location for the
                                    // next round's connection.
                                    var newUnitLocation = Drawing.GetNextUnitLocation(lastIndoor, this);
                                    snapPoint = Drawing.GetSnapPoint(newUnitLocation, SnapDistance, null, false);

                                    indoorViewModelBase = Drawing.CreateIndoor(defaultIndoorViewModel.Model.LegacyModel, newUnitLocation, out model);
                                    var modelIndoorViewModelBase = (Vrf.Presentation.ViewModels.IIndoorViewModel)indoorViewModelBase;
                                    // Room, floor, expansion valve and elevation carry over from
                                    // the unit just edited, while the unit number is drawn fresh
                                    // so units stay distinct.
                                    modelIndoorViewModelBase.Room = indoorViewModel.Room;
                                    modelIndoorViewModelBase.Floor = indoorViewModel.Floor;
                                    modelIndoorViewModelBase.HasExpansionValve = indoorViewModel.HasExpansionValve;
                                    modelIndoorViewModelBase.ElevationAboveFloor = indoorViewModel.ElevationAboveFloor;
                                    modelIndoorViewModelBase.UnitNumber = System.GetNextAvalibleIDUNumber();
                                }
                            }
                            else
                            {
                                // On cancel the new indoor is removed and committed only when the
                                // dialog changed system properties; otherwise the transaction is
                                // disposed without Commit.
                                Drawing.ClearSnapPoints();

                                if (form.IsSystemPropertiesChanged)
                                {
                                    Drawing.System.RecordRemoveViewModelAction(Drawing.ViewModelContainer, indoorViewModelBase);
                                    Drawing.System.RecordResumeCalculationsAction();

                                    transaction.Commit();
                                }

                                ViewModelContainer.ClearSelectedItems();
                            }
                        }
                    }

                } while (isApplyAndAddOtherClicked);
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            _balloon.Hide(this);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Applies a dropped controller to the indoor behind the given element, chosen by
        /// controller id; when reached from OnDragDrop, the actions recorded here fall inside that
        /// method's transaction.
        /// </summary>
        protected void OnDropController(TControllerListItem controllerItem, SystemElementViewModel elementViewModel)
        {
            // Drops onto elements that have no indoor model are ignored.
            var unit = GetIndoorModel(elementViewModel);
            if (unit == null)
                return;

            int cId = controllerItem.cID;

            switch (cId)
            {
                case 5:
                case 13:
                    {
                        string message;

                        // Controller ids 5 and 13 set a remote sensor, mapped to its sensor model
                        // id, but only after validation passes; otherwise the returned message is
                        // shown and nothing changes.
                        if (!ValidatePossibilityToSetRS(cId, unit, out message))
                        {
                            MessageBox.Show(message, sa.translator.getString(5), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            int remoteSensorID = TControllerTypes.GetSensorModelId(cId);
                            UpdateRemoteSensor(unit, remoteSensorID);
                        }
                        break;
                    }
                case 4:
                    {
                        // Id 4 toggles T10, recorded as an undoable property action, and only on a
                        // single or master unit.
                        if (unit.IsSingleOrMaster())
                        {
                            Drawing.ActionManager.RecordAction(new SetPropertyAction(unit, "T10", !unit.T10));
                        }
                        else
                        {
                            sa.translator.translateDialog(272, 5, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    }
                case 12:
                    {
                        // Id 12 needs a multi system and indoor data that allows an interface
                        // adapter; if either fails the method returns early, skipping the
                        // recalculation and reselection below.
                        if (System.fsMulti && unit.Data != null && unit.Data.CanHaveInterfaceAdapter())
                        {
                            if (unit.IsSingleOrMaster())
                            {
                                Drawing.ActionManager.RecordAction(new SetPropertyAction(unit, "InterfaceAdaptorForFsm", !unit.InterfaceAdaptorForFsm));
                                break;
                            }
                            else
                            {
                                sa.translator.translateDialog(798, 5, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            sa.translator.translateDialog(799, 5, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;
                    }
                default:
                    {
                        // Any other id is treated as a main or sub remote controller assignment.
                        SetMainOrSubRemoteController(unit, cId);
                        break;
                    }
            }
            // Recalculates only for grouped units, then makes the dropped-on element the sole
            // selection.
            if (unit.HasGroup)
                Drawing.System.Model.PerformCalculations();
            Drawing.ViewModelContainer.ClearSelectedItems();
            elementViewModel.Selected = true;
        }
    }
}
