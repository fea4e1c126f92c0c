/*
 * Keeps a drawing's visuals in step with a view-model container and routes user input to tools.
 * Container add and remove events create or remove a visual for each view model. The subclass
 * chooses the visual type and layer, and the dictionary `_visuals` records the visual under its
 * view model. When the selection count changes, a tool is picked from an attribute on the selected
 * visual's type, and mouse and key input goes to `CurrentTool`. A middle-button or space drag
 * swaps in a shared grab tool and pauses the previous tool until the drag ends. Edits are recorded
 * through the system's `ActionManager`, and `Dispose` removes the handlers the constructor added.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Vrf;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Design.Tools;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Adorners;
using LanriDor.Design.Tools;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using LanriDor.Commands;
using LanriDor.Design.Visuals.DxfVisuals;
using ToolEventArgs = LanriDor.Design.Tools.ToolEventArgs;

namespace LanriDor.Design
{
    /// <summary>
    /// Vrf Drawing
    /// </summary>
    public abstract class VrfDrawing : Drawing, IInputHandler
    {
        #region Private fields

        /// <summary>
        /// System view model that supplies `ActionManager`, `ActiveSchema` and the model that
        /// `GetTool` checks for split mode.
        /// </summary>
        private readonly SystemViewModelBase _system;

        /// <summary>
        /// The four layers are created once, in the constructor, in the order text, units, wires,
        /// pipes; the pipes and wires layers have their visibility driven by the active schema.
        /// </summary>
        private readonly Layer _unitsLayer;
        private readonly Layer _pipesLayer;
        private readonly Layer _wiresLayer;
        private readonly Layer _textLayer;

        private readonly IViewModelContainer _viewModelContainer;

        /// <summary>
        /// At most one visual has `Highlighted` set at a time; the `HighlightVisual` setter clears
        /// the old one before marking the new one.
        /// </summary>
        private SystemVisual _highlightVisual;
        /// <summary>
        /// Backing field of `Tool`, the explicitly chosen tool, which is null when none is set;
        /// `CurrentTool` can differ because it falls back to `DefaultTool`.
        /// </summary>
        private ITool _tool;
        /// <summary>
        /// Handlers are added per tool type through `Subscribe`, and both notifiers are raised with
        /// the tool's runtime type from the `Tool` setter.
        /// </summary>
        private readonly ToolChangeNotifier<Type> _activateToolNotifier;
        private readonly ToolChangeNotifier<Type> _deactivateToolNotifier;
        /// <summary>
        /// A single grab tool instance is reused for every temporary pan.
        /// </summary>
        private readonly ITool _grabTool;
        /// <summary>
        /// Tool paused while the grab tool is active; `RenderTool` still draws it, and
        /// `ResetGrabTool` gets it back when grabbing ends.
        /// </summary>
        private ITool _previousTool;
        /// <summary>
        /// Set when the first event of a middle-button or space drag switches to the grab tool, and
        /// cleared in `MouseEndDrag`; while it is set, `KeyUp` does not restore tools.
        /// </summary>
        private bool _isGrabMode;

        #endregion

        public abstract Color BackgroundColor { get; }
        /// <summary>
        /// `CreateVisual` instantiates the returned type with the arguments (this drawing, layer,
        /// view model), so it needs a matching constructor.
        /// </summary>
        protected abstract Type GetVisualType(Type modelType);
        protected abstract Layer GetLayer(Type visualType);

        public abstract Point2D GetNextUnitLocation(IIndoorViewModel indoorViewModel, IViewport viewport);

        public abstract ItemViewModelBase CreateIndoor(TIndoor tIndoor, Point2D location, out IndoorModel indoorModel);

        #region Fields

        /// <summary>
        /// Collection of all unique drawing models
        /// </summary>
        protected readonly Dictionary<DrawingElementViewModel, Visual> _visuals = new Dictionary<DrawingElementViewModel, Visual>();

        #endregion

        protected VrfDrawing(SystemViewModelBase systemModel, IViewModelContainer viewModelContainer)
        {
            _system = systemModel;
            _viewModelContainer = viewModelContainer;

            #region Subscriptions

            ViewModelContainer.ViewModelAdded += OnViewModelAdded;
            ViewModelContainer.ViewModelRemoved += OnViewModelRemoved;
            ViewModelContainer.DrawingElementViewModelAdded += OnDrawingElementViewModelAdded;
            ViewModelContainer.DrawingElementViewModelRemoved += OnDrawingElementViewModelRemoved;
            // Whenever the selection count changes, `OnSelectedItemsCountChanged` picks a new
            // tool.
            Vrf.NotifyPropertyChanged.Subscribe(ViewModelContainer.SelectedItems, "Count", OnSelectedItemsCountChanged);
            ActionManager = _system.ActionManager;

            #endregion

            _activateToolNotifier = new ToolChangeNotifier<Type>(this);
            _deactivateToolNotifier = new ToolChangeNotifier<Type>(this);
            _textLayer = CreateLayer();
            _unitsLayer = CreateLayer();
            _wiresLayer = CreateLayer();
            _pipesLayer = CreateLayer();

            #region Subscriptions

            Vrf.NotifyPropertyChanged.Subscribe(System, "ActiveSchema", new PropertyChangedEventHandler(SystemOnActiveSchemaChanged));
            // The layers must exist before this point. Visibility starts out matching the current
            // schema, and `SystemOnActiveSchemaChanged` keeps it matched afterwards.
            PipesLayer.Visible = System.ActiveSchema == ActiveSchema.Pipes;
            WiresLayer.Visible = System.ActiveSchema == ActiveSchema.Wires;

            #endregion

            _grabTool = new GrabTool(this);
        }

        internal IViewModelContainer ViewModelContainer
        {
            get { return _viewModelContainer; }
        }

        public SystemViewModelBase System
        {
            get { return _system; }
        }

        public Layer UnitsLayer
        {
            get { return _unitsLayer; }
        }

        public Layer PipesLayer
        {
            get { return _pipesLayer; }
        }

        public Layer WiresLayer
        {
            get { return _wiresLayer; }
        }

        public Layer TextLayer
        {
            get { return _textLayer; }
        }

        /// <summary>
        /// By default drawing yields false (indicating that drawing would be printed in any place), but for example empty drawing would be printed only inside Border rectangle.
        /// </summary>
        public virtual bool PrintBorder
        {
            get { return false; }
        }

        /// <summary>
        /// If not null, then drawing would be printed inside Bounds rectangle only.
        /// </summary>
        public virtual Vrf.Rectangle? PrintBounds
        {
            // Defaults to the base `BoundingBox`, so the printed area follows the drawing's extent
            // unless a subclass overrides it.
            get { return BoundingBox; }
        }

        public Visual GetViewFromViewModel(DrawingElementViewModel model)
        {
            // The dictionary indexer throws `KeyNotFoundException` for a view model that has no
            // visual.
            return _visuals[model];
        }

        /// <summary>
        /// Hit on visual and gets his view model.
        /// </summary>
        /// <param name="worldPoint">Point to look for visual at.</param>
        /// <param name="viewport">The viewport.</param>
        /// <param name="viewModel">The view model if visual object was found; otherwise null.</param>
        /// <returns>The visual if successful hit otherwise null</returns>
        public Visual VisualFromPoint(Point2D worldPoint, IViewport viewport, out DrawingElementViewModel viewModel)
        {
            viewModel = null;
            // Only a hit on a `VrfVisual` counts; a miss or any other visual returns null with a
            // null view model.
            var visual = base.VisualFromPoint(worldPoint, viewport);
            if (visual is VrfVisual)
            {
                viewModel = ((VrfVisual)visual).ViewModel;

                return visual;
            }

            return null;
        }

        public ActionManager ActionManager { get; protected set; }

        public void RefreshWithSnap(double snap)
        {
            // Skipped while `_suspendRefreshCount` is nonzero; otherwise the snap distance is
            // passed to `OnChanged` inside a `SnapEventArgs`.
            if (_suspendRefreshCount == 0)
            {
                OnChanged(new SnapEventArgs { SnapDistance = snap });
            }
        }

        internal virtual void TryConnectItemToVrfCommunication(VrfSnapPoint vrfSnapPoint, ItemViewModelBase item)
        {
            // Nothing is recorded unless every condition holds: the snap point exists and can
            // connect, its endpoint exists and is free, and the item accepts that endpoint.
            if (vrfSnapPoint != null && vrfSnapPoint.CanConnect && vrfSnapPoint.AvailableEndPoint != null &&
                !vrfSnapPoint.AvailableEndPoint.IsConnected && item.CanConnect(vrfSnapPoint.AvailableEndPoint))
            {
                System.RecordConnectAction(item, vrfSnapPoint.AvailableEndPoint);
            }
        }

        #region IInputHandler Members

        /// <summary>
        /// Hit test for visual on point.
        /// </summary>
        /// <param name="worldPoint">Mouse position point in world coordinate system.</param>
        /// <param name="viewport">Viewport area.</param>
        /// <returns>
        /// First visual under test point, null if no elements were tested.
        /// </returns>
        /// <remarks>Adorners have higher priority than visuals.</remarks>
        internal object HitTestData(Point2D worldPoint, IViewport viewport)
        {
            // Check topmost adorners
            foreach (var adorner in AdornersManager.EnumerateTopmostAdorners(this))
            {
                // Topmost adorners are tested before any layer, so they win over everything
                // beneath them.
                if (adorner.Visible && adorner.HitTest(worldPoint, viewport))
                {
                    return adorner;
                }
            }

            foreach (var layer in Layers)
            {
                // Hidden layers and DXF layers are never hit.
                if (!layer.Visible || layer is DxfLayer)
                {
                    continue;
                }

                // Within a layer, each visual's own adorners are tested before the visual itself,
                // and the first hit in enumeration order is returned.
                foreach (var visual in layer.Visuals)
                {
                    // Check adorners of visual
                    foreach (var adorner in AdornersManager.GetAdorners(visual, false))
                    {
                        if (adorner.Visible && adorner.HitTest(worldPoint, viewport))
                        {
                            return adorner;
                        }
                    }

                    if (visual.HitTest(worldPoint, viewport))
                    {
                        return visual;
                    }
                }
            }

            return null;
        }

        internal void SelectVisual(Visual visual)
        {
            var vrfVisual = visual as VrfVisual;
            if (vrfVisual != null)
            {
                // The existing selection is cleared first so that only this visual ends up
                // selected; a visual that is not a `VrfVisual` leaves the selection untouched.
                ViewModelContainer.ClearSelectedItems();
                vrfVisual.ViewModel.Selected = true;
            }
        }

        #endregion IInputHandler Members

        /// <summary>
        /// Draws this drawing.
        /// </summary>
        /// <param name="g">Graphics where drawing would be rendered to.</param>
        /// <param name="viewport">Viewport showing part of world.</param>
        public override void Render(Graphics g, IViewport viewport)
        {
            // The tool is drawn after the base drawing, so its overlay lies on top of the visuals.
            base.Render(g, viewport);

            RenderTool(g, viewport);
        }

        protected void CreateVisuals(IEnumerable<SystemElementViewModel> viewModels)
        {
            // Create visuals for loaded system
            foreach (var viewModel in viewModels)
            {
                // Each view model gets a new visual; passing one that already has a visual throws
                // from `Dictionary.Add` inside `CreateVisual`.
                CreateVisual(viewModel);
            }
        }

        protected void CreateDrawingElements(IEnumerable<DrawingElementViewModel> viewModels)
        {
            foreach (DrawingElementViewModel viewModel in viewModels)
            {
                CreateVisual(viewModel);
            }
        }

        protected virtual void OnToolChanged(ITool oldTool, ITool newTool)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null handler.
            var h = ToolChanged;
            if (h != null) h(this, new ToolEventArgs(newTool));
        }

        protected override void Dispose(bool disposing)
        {
            // A second `Dispose` call returns at once.
            if (IsDisposed)
                return;

            if (disposing)
            {
                // Removes the subscriptions made in the constructor, and only when disposing
                // managed state.
                NotifyPropertyChanged.Unsubscribe(System, "ActiveSchema", new PropertyChangedEventHandler(SystemOnActiveSchemaChanged));

                ViewModelContainer.ViewModelAdded -= OnViewModelAdded;
                ViewModelContainer.ViewModelRemoved -= OnViewModelRemoved;
                ViewModelContainer.DrawingElementViewModelAdded -= OnDrawingElementViewModelAdded;
                ViewModelContainer.DrawingElementViewModelRemoved -= OnDrawingElementViewModelRemoved;
                NotifyPropertyChanged.Unsubscribe(ViewModelContainer.SelectedItems, "Count", OnSelectedItemsCountChanged);
            }

            base.Dispose(disposing);
        }

        protected void CreateVisual(DrawingElementViewModel viewModel)
        {
            var modelType = viewModel.GetType();
            // For example, a view model's runtime type maps to a visual type, and that visual type
            // in turn chooses the layer.
            var visualType = GetVisualType(modelType);

            var layer = GetLayer(visualType);
            var visual = (Visual)Activator.CreateInstance(visualType, this, layer, viewModel);
            layer.AddVisual(visual);

            _visuals.Add(viewModel, visual);

            // Communication visuals go to the back of their layer; every other visual is brought
            // to the front.
            if (viewModel is CommunicationViewModelBase)
            {
                visual.Layer.SendToBack(visual);
            }
            else
            {
                visual.Layer.BringToFront(visual);
            }

            var unit = visual as VrfUnit;
            if (unit != null)
            {
                // Units recompute their bounds once they are attached to their layer.
                unit.RefreshBounds();
            }
        }

        protected void RemoveVisual(DrawingElementViewModel viewModel)
        {
            Visual visual;
            // View models without a visual are ignored.
            if (_visuals.TryGetValue(viewModel, out visual))
            {
                var vrfVisual = visual as VrfVisual;
                if (vrfVisual != null)
                {
                    // The visual is deselected before removal, and connector view models are also
                    // taken out of `SelectedItems` directly.
                    vrfVisual.ViewModel.Selected = false;
                    if (vrfVisual.ViewModel is CommunicationConnectorViewModel)
                    {
                        ViewModelContainer.SelectedItems.Remove(vrfVisual.ViewModel);
                    }
                }

                // The highlight is cleared on every removal, whichever visual holds it, so it
                // cannot point at a removed visual.
                HighlightVisual = null;

                visual.Layer.RemoveVisual(visual);
                // The warning-icon adorner is removed together with the visual, and the dictionary
                // entry is removed last.
                AdornersManager.RemoveAdorner(visual, AdornerKeys.WarningIcon);
                _visuals.Remove(viewModel);
            }
        }

        protected virtual void UpdateLayersVisibility()
        {
            // Exactly one of the pipes and wires layers is visible when the schema is Pipes or
            // Wires; any other schema hides both.
            PipesLayer.Visible = System.ActiveSchema == ActiveSchema.Pipes;
            WiresLayer.Visible = System.ActiveSchema == ActiveSchema.Wires;
        }

        #region Event handlers

        private void OnViewModelAdded(object sender, SystemElementEventArgs modelEventArgs)
        {
            var viewModel = modelEventArgs.SystemElement;

            // Null elements are ignored; otherwise the visual is created and the drawing is
            // redrawn. The three handlers below follow the same pattern.
            if (viewModel != null)
            {
                CreateVisual(viewModel);
                Refresh();
            }
        }

        private void OnViewModelRemoved(object sender, SystemElementEventArgs modelEventArgs)
        {
            var viewModel = modelEventArgs.SystemElement;

            if (viewModel != null)
            {
                RemoveVisual(viewModel);
                Refresh();
            }
        }

        private void OnDrawingElementViewModelAdded(object sender, DrawingElementViewModelEventArgs modelEventArgs)
        {
            var viewModel = modelEventArgs.ViewModel;

            if (viewModel != null)
            {
                CreateVisual(viewModel);
                Refresh();
            }
        }

        private void OnDrawingElementViewModelRemoved(object sender, DrawingElementViewModelEventArgs modelEventArgs)
        {
            var viewModel = modelEventArgs.ViewModel;

            if (viewModel != null)
            {
                RemoveVisual(viewModel);
                Refresh();
            }
        }

        private void SystemOnActiveSchemaChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // When the schema changes, visibility is updated, the selection is cleared and the
            // tool is reset to the default, in that order, before one redraw.
            UpdateLayersVisibility();
            ViewModelContainer.ClearSelectedItems();
            SetTool(null);

            Refresh();
        }

        private void RenderTool(Graphics g, IViewport viewport)
        {
            if (CurrentTool != null)
            {
                try
                {
                    // Exceptions from the current tool's `Render` are caught and ignored, so
                    // painting carries on.
                    CurrentTool.Render(g, viewport);
                }
                catch
                {
                    // Do nothing
                }
            }

            // Render paused tool
            if (_previousTool != null && !(_previousTool == CurrentTool))
            {
                // A tool paused by grabbing keeps drawing its overlay while the grab tool is
                // current.
                _previousTool.Render(g, viewport);
            }
        }

        #endregion Event handlers

        public void OriginZoom(CoordinateSystem coordinateSystem, Point2D origin)
        {
            // Keeps the current zoom and moves only the origin; the next overload keeps the
            // origin.
            OriginZoom(coordinateSystem, origin, coordinateSystem.Zoom);
        }

        public void OriginZoom(CoordinateSystem coordinateSystem, double zoom)
        {
            OriginZoom(coordinateSystem, coordinateSystem.Origin, zoom);
        }

        public void OriginZoom(CoordinateSystem coordinateSystem, Point2D origin, double zoom)
        {
            // Refresh is suspended so that setting origin and zoom does not redraw between the two
            // assignments. `ResumeRefresh` sits in `finally` so that an exception cannot leave
            // refresh suspended.
            this.SuspendRefresh();
            try
            {
                coordinateSystem.Origin = origin;
                coordinateSystem.Zoom = zoom;
            }
            finally
            {
                this.ResumeRefresh();
            }
        }

        public void RecordSetPropertyAction(object target, string property, object value, object[] index = null)
        {
            // `index` is passed through for indexed properties; null means a plain property.
            var action = new SetPropertyAction(target, property, value, index);
            ActionManager.RecordAction(action);
        }

        public void RecordInvokeAction<T>(Action<T> doMethod, Action<T> undoMethod, T param)
        {
            // The do and undo delegates both receive `param` and are recorded as a single action.
            var action = new InvokeAction<T>(doMethod, undoMethod, param);
            ActionManager.RecordAction(action);
        }

        public void RecordInvokeAction(Action doMethod, Action undoMethod)
        {
            var action = new InvokeAction(doMethod, undoMethod);
            ActionManager.RecordAction(action);
        }

        public event EventHandler<ToolEventArgs> ToolChanged;

        #region Visuals selection, tools and highlighting

        public event EventHandler<EventArgs> VisualChanged;

        public ITool Tool
        {
            get
            { return _tool; }
            private set
            {
                // Setting the same tool again does nothing at all: no deactivation, notification
                // or redraw.
                if (_tool != value)
                {
                    var oldTool = _tool;

                    if (_tool != null)
                    {
                        // Paused tools are neither deactivated nor activated, but the notifiers
                        // are still raised. The order is: deactivate the old tool, notify its
                        // deactivation, assign the new one, `Activate`, notify its activation,
                        // then `Activated`.
                        if (!_tool.IsPaused)
                        {
                            _tool.Deactivate();
                        }

                        _deactivateToolNotifier.Raise(_tool.GetType(), new ToolEventArgs(_tool));
                    }

                    _tool = value;
                    if (_tool != null)
                    {
                        var toolIsPaused = _tool.IsPaused;
                        if (!toolIsPaused)
                        {
                            _tool.Activate();
                        }

                        _activateToolNotifier.Raise(_tool.GetType(), new ToolEventArgs(_tool));

                        if (!toolIsPaused)
                        {
                            _tool.Activated();
                        }
                    }

                    // Snap points from the old tool are cleared, then the drawing is redrawn, then
                    // `ToolChanged` is raised.
                    ClearSnapPoints();
                    Refresh();
                    OnToolChanged(oldTool, value);
                }
            }
        }

        /// <summary>
        /// Tool that receives input: `Tool` when one is set, otherwise `DefaultTool`;
        /// `EnsureCurrentTool` can set it back to `Tool`.
        /// </summary>
        protected ITool CurrentTool { get; set; }

        protected ITool DefaultTool { get; set; }

        /// <summary>
        /// Sets the tool specified by Type.
        /// </summary>
        /// <param name="tool">The tool.</param>
        public void SetTool(ITool tool)
        {
            Tool = tool;
            // For example, `SetTool(null)` leaves `Tool` null, makes `DefaultTool` current and
            // forgets any paused tool.
            CurrentTool = Tool ?? DefaultTool;
            if (tool == null)
            {
                _previousTool = null;
            }
        }

        public void SetToolForSelectedVisual()
        {
            var selectedItems = ViewModelContainer.SelectedItems;
            // Only a single selected item gets a tool; with zero or several selected, the tool is
            // null and the default tool takes over.
            var visual = selectedItems.Count == 1 ? GetTool(GetViewFromViewModel(selectedItems[0])) : null;
            SetTool(visual);
        }

        public SystemVisual HighlightVisual
        {
            get { return _highlightVisual; }
            set
            {
                // A redraw happens only when the highlighted visual actually changes.
                if (_highlightVisual != value)
                {
                    if (_highlightVisual != null)
                        _highlightVisual.Highlighted = false;

                    _highlightVisual = value;

                    if (_highlightVisual != null)
                        _highlightVisual.Highlighted = true;

                    Refresh();
                }
            }
        }

        public void Subscribe(Type toolType, EventHandler<ToolEventArgs> activateHandler, EventHandler<ToolEventArgs> deactivateHandler)
        {
            // Both handlers are registered under `toolType` and fire only when a tool of that type
            // is activated or deactivated.
            _activateToolNotifier.Add(toolType, activateHandler);
            _deactivateToolNotifier.Add(toolType, deactivateHandler);
        }

        public void Unsubscribe(Type toolType, EventHandler<ToolEventArgs> activateHandler, EventHandler<ToolEventArgs> deactivateHandler)
        {
            _activateToolNotifier.Remove(toolType, activateHandler);
            _deactivateToolNotifier.Remove(toolType, deactivateHandler);
        }

        #endregion Visuals selecting, tools and hilithing

        #region IInputHandler Members

        public virtual bool MouseMove(Point2D mouseEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            // Returns false when there is no current tool.
            return tool != null && tool.MouseMove(mouseEventArgs, viewport);
        }

        public virtual bool MouseDown(MouseInputData mouseEventArgs, IViewport viewport)
        {
            // A middle-button press or a held space bar is reported as handled without reaching
            // any tool; panning starts later, in `MouseDrag`.
            if (mouseEventArgs.Button == MouseButtons.Middle || InputManager.IsKeyDown(Keys.Space))
            {
                return true;
            }

            // A press outside the current tool's hit area drops the explicit tool and falls back
            // to `DefaultTool` before the press is forwarded.
            if (CurrentTool != null)
            if (!CurrentTool.HitTest(mouseEventArgs.Location, viewport))
            {
                    SetTool(null);
            }

            var success = CurrentTool != null && CurrentTool.MouseDown(mouseEventArgs, viewport);
            // When `Tool` differs from `CurrentTool` and is hit, `Tool` also gets the press, and
            // its result replaces the current tool's.
            if (Tool != null && Tool != CurrentTool && Tool.HitTest(mouseEventArgs.Location, viewport))
            {
                success = Tool.MouseDown(mouseEventArgs, viewport);
            }

            return success;
        }

        public virtual bool MouseClick(MouseInputData mouseEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            var success = tool != null && tool.MouseClick(mouseEventArgs, viewport);
            // The click may have changed the selection, so the explicit tool is made current again
            // if exactly one item is selected.
            EnsureCurrentTool();
            return success;
        }

        public virtual bool MouseDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            // Only the first event of a drag can switch to grab mode; later events go to whichever
            // tool is current, which is then the grab tool.
            if (mouseEventArgs.InitialDrag)
            {
                if (mouseEventArgs.Button == MouseButtons.Middle || InputManager.IsKeyDown(Keys.Space))
                {
                    // A permanent `GrabTool` is never swapped out.
                    if (CanChangeTool(tool))
                    {
                        _isGrabMode = true;
                        SetGrabTool(tool);

                        // `SetGrabTool` has just made the grab tool current, so it handles this
                        // first drag event.
                        return CurrentTool.MouseDrag(mouseEventArgs, viewport);
                    }
                }
            }

            return tool != null && tool.MouseDrag(mouseEventArgs, viewport);
        }

        public virtual bool MouseEndDrag(MouseDragData mouseEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            // For example, with tool S current, the grab drag paused S; here `ResetGrabTool(S)`
            // makes S the tool again and unpauses it. With nothing paused, the grab tool itself is
            // passed in and the tool is cleared.
            if (_isGrabMode && CanChangeTool(tool))
            {
                _isGrabMode = false;
                ResetGrabTool(_previousTool ?? tool);
                return true;
            }

            // A drag that did not grab is forwarded to the current tool.
            var success = tool != null && tool.MouseEndDrag(mouseEventArgs, viewport);
            EnsureCurrentTool();
            return success;
        }

        public virtual bool MouseDragCanceled(MouseButtons mouseButton)
        {
            var tool = CurrentTool;
            var success = tool != null && tool.MouseDragCanceled(mouseButton);
            EnsureCurrentTool();
            return success;
        }

        public bool KeyDown(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            return tool != null && tool.KeyDown(keyEventArgs, viewport);
        }

        public bool KeyUp(KeyEventArgs keyEventArgs, IViewport viewport)
        {
            var tool = CurrentTool;
            // Releasing space while no grab drag is under way restores the paused tool, or passes
            // the current tool to `ResetGrabTool`, and consumes the key.
            if (!_isGrabMode && (keyEventArgs.KeyData == Keys.Space && CanChangeTool(tool)))
            {
                ResetGrabTool(_previousTool ?? tool);
                return true;
            }

            return tool != null && tool.KeyUp(keyEventArgs, viewport);
        }

        #endregion IInputHandler Members

        public virtual void AddIndoorViewModelToSystem(IViewModelContainer viewModelContainer, IIndoorViewModel indoorViewModelToAdd, IIndoorViewModel indoorForAhuAndWheParameters = null)
        {
            // The add is recorded first. The cast throws `InvalidCastException` for an indoor that
            // is not an `ItemViewModelBase`.
            System.RecordAddViewModelAction(viewModelContainer, (ItemViewModelBase)indoorViewModelToAdd);

            // With no source indoor, an AHU unit gets default AHU values. Otherwise the source
            // indoor's model is called with the new indoor's model.
            if (indoorForAhuAndWheParameters == null)
            {
                if (indoorViewModelToAdd.IsAhuUnit)
                {
                    indoorViewModelToAdd.Model.SetDefaultAhuValues(true);
                }
            }
            else
            {
                indoorForAhuAndWheParameters.Model.CopyAhuAndWheParameters(indoorViewModelToAdd.Model);
            }
        }

        protected ITool GetTool(DrawingObject target)
        {
            if (target == null)
            {
                return null;
            }

            // Split systems read `SplitToolAttribute` and others read `ToolAttribute`, taking the
            // first match, inherited ones included. No attribute yields null, and the tool type
            // needs a constructor taking (this drawing, target).
            if (System.Model.IsSplit())
            {
                var splitAttribute = target.GetType().GetCustomAttributes<SplitToolAttribute>(true).FirstOrDefault();
                if (splitAttribute == null)
                {
                    return null;
                }

                return (ITool)Activator.CreateInstance(splitAttribute.ToolType, this, target);
            }
            else
            {
                var regularAttribute = target.GetType().GetCustomAttributes<ToolAttribute>(true).FirstOrDefault();
                if (regularAttribute == null)
                {
                    return null;
                }

                return (ITool)Activator.CreateInstance(regularAttribute.ToolType, this, target);
            }
        }

        private void OnSelectedVisualChanged(EventArgs e)
        {
            var handler = VisualChanged;
            if (handler != null) handler(this, e);
        }

        private void OnSelectedItemsCountChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast assumes the subscribed `SelectedItems` is an
            // `ObservableCollection<DrawingElementViewModel>`.
            var viewModels = (ObservableCollection<DrawingElementViewModel>)sender;
            // Same rule as `SetToolForSelectedVisual`: exactly one selected item gets a tool.
            var visual = viewModels.Count == 1 ? GetTool(GetViewFromViewModel(viewModels[0])): null;
            SetTool(visual);

            Refresh();
            // After `VisualChanged`, the Copy and RemoveSelectedItems commands are told to
            // re-check whether they can run, since that depends on the selection.
            OnSelectedVisualChanged(EventArgs.Empty);

            ((DelegateCommand)DrawingPanelCommand.Copy).RaiseCanExecuteChanged();
            ((DelegateCommand)SystemCommand.RemoveSelectedItems).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Check that tool never became null when a single object is selected
        /// </summary>
        private void EnsureCurrentTool()
        {
            // Only when exactly one item is selected and an explicit tool exists; otherwise
            // `CurrentTool` is left alone.
            if (ViewModelContainer.SelectedItems.Count == 1 && Tool != null)
            {
                CurrentTool = Tool;
            }
        }

        private void SetGrabTool(ITool previousTool)
        {
            // The grab tool is never stored as the paused tool, and a null argument keeps the
            // previous `_previousTool`.
            if (previousTool != null && previousTool != _grabTool)
            {
                _previousTool = previousTool;
                // The tool is paused before `SetTool`, so the `Tool` setter skips its
                // `Deactivate`.
                _previousTool.IsPaused = true;
            }

            SetTool(_grabTool);
        }

        private void ResetGrabTool(ITool tool)
        {
            // Given the grab tool itself, the tool is cleared to the default. Otherwise the tool
            // is set while still paused, so `Activate` is skipped, and only then unpaused.
            if (tool is GrabTool)
            {
                SetTool(null);
            }
            else
            {
                SetTool(tool);
                if (tool != null)
                {
                    tool.IsPaused = false;
                }
            }
        }

        private static bool CanChangeTool(ITool tool)
        {
            var permentGrabTool = tool as GrabTool;
            // Any tool other than a `GrabTool`, and any `GrabTool` that is not permanent, may be
            // changed.
            return permentGrabTool == null || !permentGrabTool.IsPermanent;
        }
    }
}
