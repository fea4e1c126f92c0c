/*
 * Hosts a drawing as a double-buffered, user-painted panel and connects it to zooming, tooltips,
 * context menus and undo/redo. Assigning ViewModelContainer fetches a VrfDrawing from the storage,
 * and the Drawing setter moves the Changed and tool subscriptions from the old drawing to the new
 * one. Every zoom path ends in VrfDrawing.OriginZoom on the shared CoordinateSystem; ZoomAt clamps
 * the zoom to MinZoom..MaxZoom and keeps the point under the cursor fixed. Hover tooltips are a
 * two-step handshake: ShowTooltip records _hoverObject and starts TfrmMain.PopUpTimer, the timer's
 * tick calls OnShowPopTooltipTimerTick to show the popup, and HidePopUp clears that state again.
 * Dispose releases the drawing and the storage entry and disposes the presenters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Vrf.Dxf;
using Vrf.Dxf.Entities;
using Vrf.Presentation;
using Vrf.Presentation.Presenters;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Commands;
using LanriDor.Design;
using LanriDor.Design.Adorners;
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Principle;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;
using ToolEventArgs=LanriDor.Design.Tools.ToolEventArgs;
using Point = System.Drawing.Point;

namespace LanriDor.Components
{
    public abstract partial class DrawingPanel : Panel, IInputHandler, IViewport
    {
        #region Drawing panel members

        /// <summary>
        /// Merging is allowed on this menu, and ShowContextMenu(Point) sorts its items by
        /// MergeIndex the first time it is shown.
        /// </summary>
        private readonly ContextMenuStrip _defaultContextMenu = new EnhancedContextMenuStrip { AllowMerge = true };
        /// <summary>
        /// Each presenter in this list is disposed in Dispose, unless it is already disposed.
        /// </summary>
        private readonly IList<MenuItemPresenter> _menuItemPresenters = new List<MenuItemPresenter>();
        private readonly Font tooltipFont = new Font("Arial", 7, FontStyle.Regular);

        protected DrawingPanel(IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage, SystemViewModelBase systemViewModel, IViewModelContainer viewModelContainer)
        {
            if (drawingStorage == null)
                throw new ArgumentNullException("drawingStorage");

            // UserPaint with AllPaintingInWmPaint and DoubleBuffer makes all painting happen in
            // the paint handler into an off-screen buffer. ResizeRedraw repaints the whole panel
            // on every resize. Selectable lets the panel take focus for keyboard input.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserMouse | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            SystemViewModel = systemViewModel;
            _coordinateSystem = new CoordinateSystem();
            // Zoom is screen pixels per drawing unit, and the units differ widely: a principle
            // diagram fits at about 1, a mounting plan in metres at about 30 and shows real size at
            // 100 (Solenoid.DefaultZoom), one in millimetres a thousand times smaller.
            MinZoom = 0.001;
            MaxZoom = 1000;
            _drawingStorage = drawingStorage;
            // With ShowAlways false, the balloon shows only while the owning form is active.
            _balloon = new ToolTip { IsBalloon = true, ShowAlways = false };
            ViewModelContainer = viewModelContainer;

            // The input manager receives this panel as its IInputHandler and IViewport.
            _inputManager = new InputManager(this);
            InitializeContextMenu();

            // The subscription is made after SystemViewModel is assigned, because it needs that
            // object.
            NotifyPropertyChanged.Subscribe(SystemViewModel, "ActiveSchema", SystemOnActiveSchemaChanged);

            // The balloon size is replaced with the text measured in a 10-point sans-serif font.
            // The font is disposed as soon as the measurement is done.
            _balloon.Popup += (sender, args) =>
                                  {
                                      using (var font = new Font(FontFamily.GenericSansSerif, 10))
                                      {
                                          var textSize = TextRenderer.MeasureText(_balloon.GetToolTip(args.AssociatedControl), font);
                                          args.ToolTipSize = textSize;
                                      }
                                  };
        }

        /// <summary>
        /// The setter pairs the storage calls: the previous container is released before the new
        /// one is fetched, so each Get has a matching Release, and Dispose releases the container
        /// that is current at that time.
        /// </summary>
        public IViewModelContainer ViewModelContainer
        {
            get { return _viewModelContainer; }
            private set
            {
                // Setting the same container again does nothing, so the storage is not asked twice
                // for the same drawing.
                if (_viewModelContainer != value)
                {
                    if (_viewModelContainer != null)
                        _drawingStorage.Release(_viewModelContainer);
                    _viewModelContainer = value;
                    if (_viewModelContainer != null)
                        Drawing = _drawingStorage.Get(_viewModelContainer);
                }
            }
        }

        /// <summary>
        /// Returns false here; subclasses may override it.
        /// </summary>
        public virtual bool IsRunningSlowly
        {
            get { return false; }
        }

        public bool IsSlowRenderMode { get; set; }

        public CoordinateSystem CoordinateSystem
        {
            get { return _coordinateSystem; }
        }

        /// <summary>
        /// Subclasses may change the limits. ZoomAt reads them on every call, so a new limit
        /// applies from the next zoom.
        /// </summary>
        public double MinZoom { get; protected set; }
        public double MaxZoom { get; protected set; }

        Vrf.Rectangle IViewport.Bounds
        {
            // The client rectangle always starts at (0,0), so half its width and height is the
            // centre of the panel.
            get { return (Vrf.Rectangle)ClientRectangle; }
        }

        ICoordinateSystem IViewport.CoordinateSystem
        {
            get { return CoordinateSystem; }
        }

        /// <summary>
        /// The setter detaches the old drawing (ReleaseDrawing accepts null), attaches the new one
        /// and refreshes it. Setting null only detaches.
        /// </summary>
        internal VrfDrawing Drawing
        {
            get { return _drawing; }
            private set
            {
                if (_drawing != value)
                {
                    ReleaseDrawing(_drawing);
                    _drawing = value;
                    if (_drawing != null)
                    {
                        AcceptDrawing(_drawing);
                        _drawing.Refresh();
                    }
                }
            }
        }

        protected IObjectStorage<IViewModelContainer, VrfDrawing> DrawingStorage
        {
            get { return _drawingStorage; }
        }

        /// <summary>
        /// Null by default, which keeps the group-wire item out of the grab tool's context menu.
        /// </summary>
        protected internal virtual Type GroupWireCreateToolType
        {
            get { return null; }
        }
        
        #endregion

        #region Functions

        /// <summary>
        /// Returns true only when a menu was actually shown. If the owner is not a SystemVisual, or
        /// no warning can be resolved, nothing is shown and the caller can go on with its own
        /// handling.
        /// </summary>
        private bool ShowResolveContextMenu(WarningIcon warningIcon)
        {
            var systemVisual = warningIcon.Owner as SystemVisual;
            if (systemVisual != null)
            {
                var viewModel = systemVisual.ViewModel;
                // Only warnings that Resolver.CanResolve accepts for this view model are kept, so
                // a warning with no applicable resolver adds nothing to the menu.
                IList<Warning> warnings = VrfWarnings.GetWarnings(viewModel.Model)
                    .Where(warning => Resolver.CanResolve(warning.Id, viewModel))
                    .ToList();
                if (warnings.Count > 0)
                {
                    var contextMenu = new ContextMenuStrip();
                    bool isFirst = true;
                    foreach (var warning in warnings)
                    {
                        // A separator is added between warning groups but not before the first
                        // one. Two warnings with one resolver each give label, separator, item,
                        // separator, label, separator, item: seven entries.
                        if (!isFirst)
                            contextMenu.Items.Add(new ToolStripSeparator());
                        isFirst = false;

                        var warningLabel = new ToolStripStatusLabel(warning.Message)
                                               {
                                                   Font = new Font(this.Font, FontStyle.Bold),
                                                   TextAlign = ContentAlignment.TopLeft,
                                                   Image = TImages.Error
                                               };
                        contextMenu.Items.Add(warningLabel);
                        contextMenu.Items.Add(new ToolStripSeparator());

                        foreach (var resolver in GetResolvers(warning.Id))
                        {
                            var resolverMenuItem = new ToolStripMenuItem(TSApplication.Instance.translateString(resolver.MessageId))
                                                       {
                                                           Tag = new ResolverData(resolver, viewModel),
                                                           Image = resolver.Icon,
                                                           Enabled = resolver.CanResolve(viewModel)
                                                       };
                            resolverMenuItem.Click += ResolverOnClick;
                            contextMenu.Items.Add(resolverMenuItem);
                        }
                    }
                    // The selection is cleared before the menu opens. MousePosition is already in
                    // screen coordinates, which is what Show expects.
                    Drawing.ViewModelContainer.ClearSelectedItems();
                    contextMenu.Show(MousePosition);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps the cursor in _currentCursor as well as applying it to the control.
        /// </summary>
        protected void SetCursor(Cursor cursor)
        {
            _currentCursor = cursor;
            Cursor = _currentCursor;
        }

        private void ResolverOnClick(object sender, EventArgs eventArgs)
        {
            // The Tag is the ResolverData set in ShowResolveContextMenu. A menu item without that
            // tag would make this cast throw.
            var resolverData = (ResolverData)((ToolStripMenuItem)sender).Tag;
            resolverData.Resolver.Resolve(resolverData.ViewModel);
        }

        /// <summary>
        /// Mounting items return their Location as it is. Any other type is cast to the principle
        /// ItemViewModel, so a view model of a third type throws InvalidCastException.
        /// </summary>
        private static Point2D GetItemLocation(ItemViewModelBase itemViewModelBase)
        {
            var mountingItem = itemViewModelBase as Vrf.Presentation.ViewModels.Mounting.ItemViewModel;
            if (mountingItem != null)
                return mountingItem.Location;
            return (Point2D)((Vrf.Presentation.ViewModels.Principle.ItemViewModel)itemViewModelBase).Location;
        }

        /// <summary>
        /// Picks main or sub controller names for an indoor model, where a nonzero MainController
        /// or SubController counts as present. A controllerType of 14 forces the main names.
        /// Otherwise, if any item in the model's wire group has a main controller, the result is
        /// main only when this model has both controllers, and sub otherwise. Outside a group, a
        /// model with a main controller, no sub controller and no hydrokit gets sub; every other
        /// case gets main. Example: no group, MainController 3, SubController 0, not a hydrokit
        /// gives "SubController" with forMain false.
        /// </summary>
        private static void GetControllersNames(IndoorModel indoorModel, int controllerType, out string remoteControllerName, out string wirelessRemoteTypeName, out string remoteControllerModelName, out bool forMain)
        {
            if (controllerType == 14)
            {
                remoteControllerName = "MainController";
                wirelessRemoteTypeName = "SpecialisedWirelessMain";
                remoteControllerModelName = "MainControllerModel";
                forMain = true;
                return;
            }

            bool groupHasMainController = indoorModel.HasGroup && indoorModel.WireGroup.Items.Any(item => item.MainController != 0);
            bool hasMainController = indoorModel.MainController != 0;
            bool hasSubController = indoorModel.SubController != 0;

            if (groupHasMainController)
            {
                if (hasMainController && hasSubController)
                {
                    remoteControllerName = "MainController";
                    wirelessRemoteTypeName = "SpecialisedWirelessMain";
                    remoteControllerModelName = "MainControllerModel";
                    forMain = true;
                    return;
                }
                remoteControllerName = "SubController";
                wirelessRemoteTypeName = "SpecialisedWirelessSub";
                remoteControllerModelName = "SubControllerModel";
                forMain = false;
                return;
            }

            if (hasMainController && !hasSubController && !indoorModel.LegacyModel.IsHydrokit)
            {
                remoteControllerName = "SubController";
                wirelessRemoteTypeName = "SpecialisedWirelessSub";
                remoteControllerModelName = "SubControllerModel";
                forMain = false;
                return;
            }

            remoteControllerName = "MainController";
            wirelessRemoteTypeName = "SpecialisedWirelessMain";
            remoteControllerModelName = "MainControllerModel";
            forMain = true;
        }

        /// <summary>
        /// Empty hook that ZoomAt and the recorded ZoomTo100 path call after each zoom change.
        /// </summary>
        protected virtual void MakeMenuRecalculations()
        { 
        }

        #endregion

        #region Input methods

        /// <summary>
        /// Returns false when there is nothing to undo. After an undo the drawing is refreshed so
        /// the view shows the restored state. Drawing must not be null.
        /// </summary>
        public bool Undo()
        {
            if (Drawing.ActionManager.CanUndo)
            {
                Drawing.ActionManager.Undo();
                Drawing.Refresh();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Mirrors Undo: returns false when there is nothing to redo, and refreshes after a redo.
        /// </summary>
        public bool Redo()
        {
            if (Drawing.ActionManager.CanRedo)
            {
                Drawing.ActionManager.Redo();
                Drawing.Refresh();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multiplies the zoom by (1 + _zoomStep) around the panel centre. With a step of 0.25, a
        /// zoom of 2 becomes 2.5.
        /// </summary>
        public void ZoomIn()
        {
            if (Drawing != null)
            {
                double zoom = CoordinateSystem.Zoom;
                zoom = zoom + zoom * _zoomStep;
                Vrf.Rectangle bounds = ((IViewport)this).Bounds;
                ZoomAt(new Point((int)bounds.Width / 2, (int)bounds.Height / 2), zoom);
            }
        }

        /// <summary>
        /// Multiplies the zoom by (1 - _zoomStep), so it does not undo ZoomIn: with a step of 0.25,
        /// 2.5 becomes 1.875 and not 2. It zooms around the same centre, taken from ClientSize.
        /// </summary>
        public void ZoomOut()
        {
            if (Drawing != null)
            {
                double zoom = CoordinateSystem.Zoom;
                zoom = zoom - zoom * _zoomStep;
                ZoomAt(new Point(ClientSize.Width / 2, ClientSize.Height / 2), zoom);
            }
        }

        /// <summary>
        /// Does nothing when there is no drawing or when TryGetZoomTo100Params finds no target.
        /// With recordAction, the change goes through Drawing.OriginZoom and
        /// MakeMenuRecalculations. Without it, the coordinate system is set directly and a zero
        /// zoom leaves the current zoom unchanged. In both cases the drawing is refreshed with
        /// snapping. The animate flag chooses between handing the action to AnimateOriginZoom and
        /// applying it once.
        /// </summary>
        public void ZoomTo100(bool recordAction = true, bool animate = true)
        {
            Point2D origin;
            double zoom;
            if (Drawing != null && TryGetZoomTo100Params(out zoom, out origin))
            {
                Action<Point2D, double> action;
                if (recordAction)
                    action = (o, z) =>
                                 {
                                     Drawing.OriginZoom(CoordinateSystem, o, z);
                                     MakeMenuRecalculations();
                                     Drawing.RefreshWithSnap(SnapDistance);
                                 };
                else
                    action = (o, z) =>
                                 {
                                     CoordinateSystem.Origin = o;
                                     if (!MathUtils.Equals(0, z))
                                     {
                                         CoordinateSystem.Zoom = z;
                                     }
                                     Drawing.RefreshWithSnap(SnapDistance);
                                 };

                if (animate)
                    this.AnimateOriginZoom(origin, zoom, action);
                else
                    action(origin, zoom);
            }
        }


        public void refreshBranches()
        {
            // Reruns the system model calculations and does not repaint.
            Drawing.System.Model.PerformCalculations();
        }

        #endregion

        #region Events

        /// <summary>
        /// Every subscription made here must have its counterpart in ReleaseDrawing. Otherwise a
        /// replaced drawing would keep invalidating this panel and changing its cursor.
        /// </summary>
        internal virtual void AcceptDrawing([NotNull] VrfDrawing drawing)
        {
            drawing.Changed += DrawingOnChanged;
            drawing.Subscribe(typeof(ZoomFrameTool), ZoomFrameToolActivated, ZoomFrameToolDeactivated);
            drawing.Subscribe(typeof(GrabTool), OnGrabToolActivated, OnGrabToolDeactivated);
        }

        internal virtual void ReleaseDrawing(VrfDrawing drawing)
        {
            // The Drawing setter passes the previous drawing, which is null the first time.
            if (drawing == null)
                return;

            drawing.Changed -= DrawingOnChanged;
            drawing.Unsubscribe(typeof(ZoomFrameTool), ZoomFrameToolActivated, ZoomFrameToolDeactivated);
            drawing.Unsubscribe(typeof(GrabTool), OnGrabToolActivated, OnGrabToolDeactivated);
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Moves the origin so that worldPoint appears at screenPoint, or at the panel centre when
        /// screenPoint is null. The formulas invert screen x = origin x + world x * zoom and screen
        /// y = origin y - world y * zoom (y is flipped). Example: zoom 2, world (10,5), centre
        /// (400,300) gives origin (380,310).
        /// </summary>
        void IViewport.MoveToPoint(Point2D worldPoint, Point2D? screenPoint)
        {
            var drawing = Drawing;
            if (drawing != null)
            {
                var screenCenter = screenPoint ?? ((IViewport)this).GetCenterPoint();
                var worldCenter = new Point2D(screenCenter.X - worldPoint.X * CoordinateSystem.Zoom, screenCenter.Y + worldPoint.Y * CoordinateSystem.Zoom);
                drawing.OriginZoom(CoordinateSystem, worldCenter);
            }
        }

        /// <summary>
        /// Clamps the requested zoom and rescales around clientPoint. When the zoom is already at
        /// the limit in the direction asked for, the call returns without change. When the limit
        /// would be overshot, the zoom is set to the limit: with MaxZoom 1000, going from 900 to
        /// 1125 ends at 1000.
        /// </summary>
        protected virtual void ZoomAt(Point clientPoint, double zoom)
        {
            var drawing = Drawing;
            if (drawing != null)
            {
                double oldZoom = CoordinateSystem.Zoom;
                // MathUtils.Equals compares with a tolerance, so a request that leaves the zoom
                // unchanged skips the work entirely.
                if (!MathUtils.Equals(oldZoom, zoom))
                {
                    // validate zoom, e.i. restore icons etc. in result of zoom min or zoom max achievement.
                    if (zoom > oldZoom)
                    {
                        if (oldZoom >= MaxZoom) return; // zoom changing disabled
                        if (zoom > MaxZoom) zoom = MaxZoom; // adjust maximum zoom we can perform now
                    }
                    else // zoom < oldZoom
                    {
                        if (oldZoom <= MinZoom) return; // zoom changing disabled
                        if (zoom < MinZoom) zoom = MinZoom; // adjust minimum zoom we can perform now
                    }
                    // The world point is taken with the old zoom, before OriginZoom runs. The new
                    // origin is then built with the new zoom, so the same world point stays under
                    // the cursor.
                    Point2D worldPoint = ((IViewport)this).ToWorld((Point2D)clientPoint);
                    var screenPoint = new Point2D(clientPoint.X - worldPoint.X * zoom, clientPoint.Y + worldPoint.Y * zoom);
                    drawing.OriginZoom(CoordinateSystem, screenPoint, zoom);
                    MakeMenuRecalculations();
                }
            }
        }

       
        #endregion

        #region WinForm event handliers

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // AllowDrop is turned on once the window handle exists.
            AllowDrop = true;
        }

        #endregion

        #region IDisposable methods

        protected override void Dispose(bool disposing)
        {
            // Guards against a second Dispose releasing the storage entry and the presenters
            // again.
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // The drawing handlers are detached before the container is released to the
                // storage.
                ReleaseDrawing(_drawing);

                _drawingStorage.Release(ViewModelContainer);
                _startDrawingPresenter.Dispose();
                _setAsMasterPresenter.Executed -= MenuItemPresenterOnCommandExecuted;
                _setAsMasterPresenter.Dispose();

                _separatorPresenter.Dispose();

                _communicationToolSeparatorPresenter.Dispose();

                _solenoidAddItemMenuItemPresenter.Dispose();
                _solenoidChangeModelMenuItemPresenter.Dispose();
                
                foreach (var menuItemPresenter in _menuItemPresenters)
                {
                    // Presenters in the list may already have been disposed elsewhere, so they are
                    // checked first.
                    if (!menuItemPresenter.IsDisposed)
                        menuItemPresenter.Dispose();
                }

                _balloon.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Implementation

        private void DrawingOnChanged(object sender, EventArgs eventArgs)
        {
            // Changed can be raised off the UI thread. In that case the handler posts itself to
            // the UI thread with BeginInvoke, and that call reaches Invalidate. BeginInvoke needs
            // an existing window handle.
            if (!InvokeRequired)
            {
                Invalidate();
            }
            else
            {
                BeginInvoke((Action<object, EventArgs>)DrawingOnChanged, sender, eventArgs);
            }
        }

        #endregion

        #region TooltipPopup



        /// <summary>
        /// A null visual hides the popup. A new visual hides the old popup and, if it is an Adorner
        /// or a SystemVisual, starts PopUpTimer and places the popup below the cursor. Any other
        /// type is not recorded, so the next call treats it as new again. For the same visual, the
        /// popup follows the cursor. When the hovered communication segment changes, the popup is
        /// hidden and _hoverObject cleared, so the next call restarts the timer for the new
        /// segment.
        /// </summary>
        private void ShowTooltip(object visual)
        {
            if (visual != null)
            {
                if (_hoverObject != visual)
                {
                    HidePopUp();
                    if (visual is Adorner || visual is SystemVisual)
                    {
                        TfrmMain.PopUpTimer.Start();

                        _hoverObject = visual;

                        var point = TfrmMain.Current.PointToClient(MousePosition);
                        TfrmMain.Current.tool.Location = new Point(point.X, point.Y + OffsetForPopUp);
                    }
                }
                else
                {
                    var point = TfrmMain.Current.PointToClient(MousePosition);
                    TfrmMain.Current.tool.Location = new Point(point.X + OffsetForPopUp, point.Y + OffsetForPopUp); // + offset

                    if (IsHoveredCommunicationSegmentChanged(visual))
                    {
                        HidePopUp();
                        return;
                    }
                }
            }
            else
            {
                HidePopUp();
            }
        }

        /// <summary>
        /// The connector handler is removed before _hoverObject is cleared, because afterwards no
        /// reference to the connector is left to unsubscribe from.
        /// </summary>
        protected void HidePopUp()
        {
            if (_hoverObject is LanriDor.Design.Visuals.Mounting.CommunicationConnector)
            {
                ((LanriDor.Design.Visuals.Mounting.CommunicationConnector)_hoverObject).HoveredCircleChanged -= _tooltipChangedHandler;
                _tooltipChangedHandler = null;
            }

            _hoverObject = null;

            // Stopping the timer keeps a pending tick from showing a popup for a visual that is no
            // longer hovered.
            TfrmMain.PopUpTimer.Stop();
            if (TfrmMain.Current.tool.Visible)
            {
                TfrmMain.Current.tool.Hide();
            }
        }

        public void OnShowPopTooltipTimerTick()
        {
            // Runs when PopUpTimer ticks. It shows the popup for the recorded SystemVisual or
            // Adorner at the current cursor position, then stops the timer, so the popup appears
            // once per hover.
            var visualHoverObject = _hoverObject as SystemVisual;
            if (visualHoverObject != null)
            {
                var cursorPosition = PointToClient(MousePosition);

                var viewModel = visualHoverObject.ViewModel;
                if (viewModel != null)
                {
                    var model = viewModel.Model as PipeModel;
                    if (model != null)
                    {
                        // A pipe whose PipeSizeId is 0 or -1 gets no popup. The method returns
                        // here, before the timer is stopped at its end.
                        if (model.PipeSizeId == 0 || model.PipeSizeId == -1)
                            return;
                    }

                    // communications connector
                    if (visualHoverObject is LanriDor.Design.Visuals.Mounting.CommunicationConnector)
                    {
                        // The handler uses the cursor position captured at this tick. On each
                        // HoveredCircleChanged it rebuilds the hint and the image and shows the
                        // popup again. HidePopUp removes it.
                        _tooltipChangedHandler = (o, e) =>
                                                     {
                                                         var str = GetHintForPopUp(viewModel, new Point2D(cursorPosition.X, cursorPosition.Y));
                                                         var imageForPopUp = GetImageForPopUp(viewModel);
                                                         TfrmMain.Current.tool.Hide();
                                                         TfrmMain.Current.tool.Show(str, imageForPopUp);
                                                     };
                        ((LanriDor.Design.Visuals.Mounting.CommunicationConnector)visualHoverObject).HoveredCircleChanged += _tooltipChangedHandler;
                    }


                    ShowPopUpForVisual(viewModel, cursorPosition);
                }
            }

            var hoverObject = _hoverObject as Adorner;
            if (hoverObject != null)
            {
                var currentPoint = PointToClient(MousePosition);
                ShowPopUpForVisual(hoverObject, currentPoint);
            }

            TfrmMain.PopUpTimer.Stop();
        }

        #endregion

        #region Ballon window
        /// <summary>
        /// Sets the title and icon, shows empty text for 1 ms, then shows the message for 30000 ms,
        /// with the same call made twice.
        /// </summary>
        public void ShowBalloon(Point location, string title, string message, ToolTipIcon icon)
        {
            _balloon.ToolTipTitle = title;
            _balloon.ToolTipIcon = icon;
            _balloon.Show(string.Empty, this, location, 1);
            _balloon.Show(message, this, location, 30000);
            _balloon.Show(message, this, location, 30000);
        }
        #endregion

        #region Event Handlers

        private void ZoomFrameToolActivated(object sender, ToolEventArgs e)
        {
            SetCursor(Cursors.Cross);
        }

        private void ZoomFrameToolDeactivated(object sender, ToolEventArgs e)
        {
            SetCursor(Cursors.Default);
        }

        /// <summary>
        /// Returns true when a communication's point path changes length, or cannot be built. The
        /// hovered point is projected to world coordinates, the path is enumerated from the
        /// root-side endpoint to it, and the point count is compared with
        /// _hoveredCommunicationSegmentPoints. A cached 3 and a new count of 4 return true and
        /// store 4. A visual that is not a communication always returns false.
        /// </summary>
        private bool IsHoveredCommunicationSegmentChanged(object visual)
        {
            bool retValue = false;
            var systemVisual = visual as SystemVisual;
            if (systemVisual != null)
            {
                var communication = systemVisual.ViewModel as CommunicationViewModel;
                if (communication != null)
                {
                    Point2D circleCenter = ((IViewport)this).ToWorld((Point2D)PointToClient(MousePosition));
                    // The path starts at EndPoint1 when that end is on the root side, and at its
                    // opposite end otherwise.
                    var points = communication.EnumeratePointsFromConnectionToPoint(communication.EndPoint1.IsRootSide ? communication.EndPoint1 : communication.EndPoint1.OppositeEndPoint, circleCenter);
                    if (points != null)
                    {
                        if (_hoveredCommunicationSegmentPoints != points.Count())
                        {
                            _hoveredCommunicationSegmentPoints = points.Count();
                            retValue = true;
                        }
                    }
                    else
                    {
                        retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// The tool's own events are hooked each time it is activated and unhooked on deactivation,
        /// so a GrabTool that is activated again gets one handler of each kind.
        /// </summary>
        private void OnGrabToolActivated(object sender, ToolEventArgs e)
        {
            GrabTool grabTool = (GrabTool)e.Tool;
            grabTool.NeedChangeCursor += OnGrabToolCursorChanged;
            grabTool.NeedContextMenu += OnGrabToolNeedContextMenu;
        }

        private void OnGrabToolDeactivated(object sender, ToolEventArgs e)
        {
            GrabTool grabTool = (GrabTool)e.Tool;
            grabTool.NeedChangeCursor -= OnGrabToolCursorChanged;
            grabTool.NeedContextMenu -= OnGrabToolNeedContextMenu;
        }

        private void OnGrabToolCursorChanged(object sender, CursorEventArgs e)
        {
            SetCursor(e.Cursor);
        }

        private void OnGrabToolNeedContextMenu(object sender, EventArgs e)
        {
            // LimitedMountingPanel gets no grab-tool menu.
            if (this is LimitedMountingPanel)
                return;

            ContextMenu contextMenu = new ContextMenu();

            // isMounting is true when the active schema is Pipes. In that case the create item
            // creates devices; otherwise it creates pipes.
            bool isMounting = Drawing.System.ActiveSchema == ActiveSchema.Pipes;
            // The create item is left out only when isMounting is true and the panel is a split
            // principle or split mounting panel. The auxiliary item is always added.
            if (!isMounting || !(this is SplitPrinciplePanel || this is SplitMountingPanel))
            {
                // create tool
                var createMenuItem = new MenuItem(TSApplication.Instance.translateString(isMounting ? MessageId.ToolCreateDevice : MessageId.ToolCreatePipe));
                createMenuItem.Click += (o, args) => InitializeCreateTool();
                contextMenu.MenuItems.Add(createMenuItem);

                // create group wire tool
                if (!isMounting && GroupWireCreateToolType != null)
                {
                    var createGroupWireMenuItem = new MenuItem(TSApplication.Instance.translateString(MessageId.ToolCreateGroupWire));
                    createGroupWireMenuItem.Click += (o, args) => InitializeCreateGroupWireTool();
                    contextMenu.MenuItems.Add(createGroupWireMenuItem);
                }
            }
            // auxilary tool
            var auxilaryMenuItem = new MenuItem(TSApplication.Instance.translateString((MessageId.ToolAuxilary)));
            auxilaryMenuItem.Click += (o, args) => Drawing.SetToolForSelectedVisual();
            contextMenu.MenuItems.Add(auxilaryMenuItem);


            ModalMenu.ShowMenu(this, contextMenu, MousePosition);
            // MouseDownPoint is cleared after the menu has been shown.
            MouseDownPoint = null;
        }
        #endregion

        #region Context Menu Members
        protected ContextMenuStrip DefaultContextMenu 
        {
            get { return _defaultContextMenu; }
        }

        protected Point ContextMenuLocation
        {
            get { return _contextMenuLocation; }
        }

        #endregion

        #region Context Menu Methods

        /// <summary>
        /// Shows nothing while there is no drawing. Otherwise it shows the menu at the screen
        /// cursor and clears MouseDownPoint, like the grab tool's menu.
        /// </summary>
        protected void ShowContextMenu(ContextMenu contextMenu)
        {
            if (Drawing != null)
            {
                ModalMenu.ShowMenu(this, contextMenu, MousePosition);
                MouseDownPoint = null;
            }
        }

        /// <summary>
        /// location is in client coordinates. The default menu is suppressed while a
        /// communication-create or wire-group tool is active, because those tools handle the click
        /// themselves. On the first call only, the items are sorted by MergeIndex, rebuilt, and the
        /// menu is shown and hidden once. On every call the screen position is stored for
        /// ContextMenuLocation before the menu is shown there.
        /// </summary>
        protected virtual void ShowContextMenu(Point location)
        {
            // hide special menu if tool inherits common communication create tool or devicegroup create tool
            if (Drawing != null && Drawing.Tool != null)
            {
                ITool activeTool = Drawing.Tool;
                if (activeTool is ICommunicationCreateTool || activeTool is WireGroupTool) return;
            }

            HidePopUp();
            if (!_contextMenuStripOrdered)
            {
                ToolStripItem[] items = _defaultContextMenu.Items.OfType<ToolStripItem>().OrderBy(x => x.MergeIndex).ToArray();
                _defaultContextMenu.Items.Clear();
                _defaultContextMenu.Items.AddRange(items);

                _contextMenuStripOrdered = true;

                _defaultContextMenu.Show(location);
                _defaultContextMenu.Hide();
            }

            _contextMenuLocation = PointToScreen(location);
            _defaultContextMenu.Show(_contextMenuLocation);
        }

        /// <summary>
        /// Null when no drawing is attached. Otherwise it returns the single selected item, or the
        /// default that SingleSelectedItemOrDefault gives when the selection is not exactly one
        /// item.
        /// </summary>
        internal virtual object GetSingleSelectedViewModel()
        {
            if (Drawing == null)
                return null;
            return Drawing.ViewModelContainer.SingleSelectedItemOrDefault();
        }

        #endregion

        /// <summary>
        /// Bundles the drawing, the container and its current selection into one parameter object.
        /// </summary>
        private SelectedItemsParam GetSelectedViewModels()
        {
            return new SelectedItemsParam(Drawing, ViewModelContainer, ViewModelContainer.SelectedItems);
        }

        protected IViewModelContainer GetSelectedViewModelsContainer()
        {
            return ViewModelContainer;
        }
    }

}
