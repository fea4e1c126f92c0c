using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Vrf.Design.Indexing;
using Vrf.Design.Snaps;
using Vrf.Actions;
using Graphics = System.Drawing.Graphics;

namespace Vrf.Design
{
    public partial class Drawing: IDisposable
    {
        /// <summary>
        /// Layers list.
        /// </summary>
        private readonly List<Layer> _layers;

        /// <summary>
        /// Readonly layers.
        /// </summary>
        private readonly ReadOnlyCollection<Layer> _readonlyLayers;

        /// <summary>
        /// Suspend refresh count.
        /// </summary>
        protected int _suspendRefreshCount;

        /// <summary>
        /// Indicates is the class disposed?
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// The polar angle list starts empty, so polar snapping yields nothing until
        /// AddPolarSnapAngle is called. All three snapping switches start on.
        /// </summary>
        public Drawing()
        {
            _layers = new List<Layer>();
            // AsReadOnly wraps the live list, so Layers shows later inserts and removals, but
            // callers cannot change it through that view.
            _readonlyLayers = _layers.AsReadOnly();
            _polarSnapAngles = new List<double>();
            _readonlyPolarSnapAngles = _polarSnapAngles.AsReadOnly();
            // A timer built with only a callback has infinite due time and period. It never fires
            // until CaptureObjectSnapPoint arms it with Change.
            _captureSnapPointTimer = new Timer(CaptureSnapPointTimerCallback);

            IsObjectSnappingEnabled = true;
            IsPolarSnappingEnabled = true;
            IsEnabledCapturedSnapPoints = true;
        }

        /// <summary>
        /// Bounding box
        /// </summary>
        public Rectangle? BoundingBox => Layers.Select(layer => layer.BoundingBox).DefaultIfEmpty().Aggregate(MathExtensions.Union);

        /// <summary>
        /// Gets the layers.
        /// </summary>
        public IList<Layer> Layers => _readonlyLayers;

        /// <summary>
        /// Gets if is drawing is disposed.
        /// </summary>
        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Gets the action manager that records the drawing's undoable actions.
        /// </summary>
        public ActionManager ActionManager { get; protected set; }

        /// <summary>
        /// Base of drawing object.
        /// </summary>
        public abstract class DrawingObject
        {
            /// <summary>
            /// The drawing.
            /// </summary>
            private readonly Drawing _drawing;

            /// <summary>
            /// Hit test the visual.
            /// </summary>
            public abstract bool HitTest(Point2D worldPoint, IViewport viewport);

            /// <summary>
            /// Renders the visual.
            /// </summary>
            protected abstract void DoRender(Graphics g, IViewport viewport);

            /// <summary>
            /// Initializes a new instance of the <see cref="DrawingObject" /> class.
            /// </summary>
            /// <param name="drawing"> The drawing. </param>
            protected DrawingObject(Drawing drawing)
            {
                _drawing = drawing;
            }

            /// <summary>
            /// Gets the drawing.
            /// </summary>
            public Drawing Drawing => _drawing;

            /// <summary>
            /// Renders the drawing object.
            /// </summary>
            /// <param name="g"> The graphics. </param>
            /// <param name="viewport"> The viewport. </param>
            public void Render(Graphics g, IViewport viewport)
            {
                // Only these three exception types are swallowed, and the object is then silently
                // not drawn. Any other exception from DoRender still reaches the caller.
                try
                {
                    DoRender(g, viewport);
                }
                catch (ExternalException)
                {
                    // Bugfix for GDI+ crash on some sizes of AdjustableArrowCap, just ignore rendering for such strange sizes
                }
                catch (OutOfMemoryException)
                {
                    // Bugfix for GDI+ crash on some sizes of AdjustableArrowCap, just ignore rendering for such strange sizes
                }
                catch (OverflowException)
                {
                    // Bugfix for GDI+ crash on some sizes of AdjustableArrowCap, just ignore rendering for such strange sizes
                }
            }
        }

        /// <summary>
        /// Layer of drawing.
        /// </summary>
        public class Layer : DrawingObject
        {
            /// <summary>
            /// Visuals of layer.
            /// </summary>
            private readonly LinkedList<Visual> _visuals = new LinkedList<Visual>();

            /// <summary>
            /// The spatial index.
            /// </summary>
            private readonly SpatialIndex _spatialIndex;

            /// <summary>
            /// Initializes a new instance of the <see cref="Layer" /> class.
            /// </summary>
            protected internal Layer(Drawing drawing)
                : base(drawing)
            {
                // The handler is attached before any visual is inserted, so every bounds change of
                // this layer is forwarded to the drawing's BoundsChanged.
                _spatialIndex = new SpatialIndex(new RList());
                _spatialIndex.BoundingBoxChanged += SpatialIndexOnBoundingBoxChanged;

                // New layers are visible and unlocked.
                Visible = true;
            }

            /// <summary>
            /// Visible state.
            /// </summary>
            public bool Visible { get; set; }

            /// <summary>
            /// Lock state.
            /// </summary>
            public bool Locked { get; set; }

            /// <summary>
            /// Gets the visuals.
            /// </summary>
            public IEnumerable<Visual> Visuals => _visuals;

            /// <summary>
            /// Gets the visuals count.
            /// </summary>
            public int Count => _visuals.Count;

            /// <summary>
            /// Gets the bounding rectangle.
            /// </summary>
            public virtual Rectangle? BoundingBox => SpatialIndex.BoundingBox;

            /// <summary>
            /// Adds a visual.
            /// </summary>
            public void AddVisual(Visual visual)
            {
                // The head of the list is the front. Hit testing scans from the head and rendering
                // goes from the tail, so the newest visual is both picked first and painted on
                // top. Nothing stops the same visual from being added twice.
                CheckLocked();

                // When adding should be to front
                _visuals.AddFirst(visual);
                // The visual is indexed before Activate runs.
                OnVisualsAdded(visual);
                visual.Activate();
            }

            /// <summary>
            /// Removes the visual. 
            /// </summary>
            public void RemoveVisual(Visual visual)
            {
                // A visual that is not in the list is still removed from the index and
                // deactivated.
                CheckLocked();

                _visuals.Remove(visual);
                SpatialIndex.Remove(visual);
                visual.Deactivate();
            }

            /// <summary>
            /// Clears this instance.
            /// </summary>
            public void Clear()
            {
                // An empty layer returns without touching the spatial index.
                CheckLocked();
                if (_visuals.Count != 0)
                {
                    SpatialIndex.Clear();
                    _visuals.Clear();
                }
            }

            /// <summary>
            /// Brings visual to the front.
            /// </summary>
            public void BringToFront(Visual visual)
            {
                CheckLocked();
                // Find is a linear search. A visual not in this layer is ignored. Reordering
                // leaves the spatial index alone because bounds do not change.
                var node = _visuals.Find(visual);
                if (node != null)
                {
                    _visuals.Remove(node);
                    _visuals.AddFirst(node);
                }
            }

            /// <summary>
            /// Sends the visual to back.
            /// </summary>
            public void SendToBack(Visual visual)
            {
                CheckLocked();
                var node = _visuals.Find(visual);
                if (node != null)
                {
                    _visuals.Remove(node);
                    _visuals.AddLast(node);
                }
            }

            /// <summary>
            /// Hit test the visual.
            /// </summary>
            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                return VisualFromPoint(worldPoint, viewport) != null;
            }

            /// <summary>
            /// Gets the visual from point.
            /// </summary>
            public virtual Visual VisualFromPoint(Point2D worldPoint, IViewport viewport)
            {
                // Locked layers still render and still give snap points, but nothing on them can
                // be picked.
                if (Locked || !Visible)
                    return null;

                // The first match from the head is the frontmost hit visual.
                return Visuals.FirstOrDefault(visual => visual.HitTest(worldPoint, viewport));
            }

            /// <summary>
            /// Gets the list of the object snap points
            /// </summary>
            /// <param name="worldPoint"> Template point. </param>
            /// <param name="snapDistance"> Maximum snap distance. </param>
            public IEnumerable<ObjectSnapPoint> GetObjectSnapPoints(Point2D worldPoint,
                Pair<Point2D>? worldLine, double snapDistance)
            {
                // Only visibility is checked here, not Locked. As an iterator, this check runs
                // when the result is enumerated, not when the method is called.
                if (Visible)
                {
                    double snapDiameter = snapDistance * 2d;
                    // The square only pre-filters candidates; each visual decides its own snap.
                    // For example, point (10, 20) with snapDistance 5 gives a box at (5, 15) of
                    // size 10 by 10.
                    var bounds = new Rectangle(worldPoint.X - snapDistance, worldPoint.Y - snapDistance, snapDiameter, snapDiameter);
                    var snapPoints =
                        from visual in SpatialIndex.Search(bounds, false).Cast<Visual>()
                        select visual.GetSnapPoint(worldPoint, worldLine, snapDistance);
                    var foundSnapPoints = from snapPoint in snapPoints where snapPoint != null select snapPoint;
                    foreach (var foundSnapPoint in foundSnapPoints)
                        yield return foundSnapPoint;
                }
            }

            /// <summary>
            /// Gets the spatial index.
            /// </summary>
            protected SpatialIndex SpatialIndex => _spatialIndex;

            /// <summary>
            /// Renders the visual.
            /// </summary>
            protected override void DoRender(Graphics g, IViewport viewport)
            {
                // Painting from tail to head draws the front visual last, so it ends up on top.
                for (var node = _visuals.Last; node != null; node = node.Previous)
                {
                    // Call for rendering
                    node.Value.Render(g, viewport);
                }
            }

            /// <summary>
            /// Inserts to the spatial index.
            /// </summary>
            private void OnVisualsAdded(Visual visual)
            {
                SpatialIndex.Insert(visual);
            }

            /// <summary>
            /// Checks the lock state.
            /// </summary>
            private void CheckLocked()
            {
                if (Locked)
                    throw new InvalidOperationException("Layer is locked.");
            }

            private void SpatialIndexOnBoundingBoxChanged(object sender, ValueChangedEventArgs<Rectangle?> valueChangedEventArgs)
            {
                if (Drawing != null)
                    Drawing.OnBoundsChanged(valueChangedEventArgs);
            }
        }

        /// <summary>
        /// Occurs when the drawing is changed.
        /// </summary>
        public event EventHandler<EventArgs> Changed;

        /// <summary>
        /// Occurs when bounds of the drawing is changed.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs<Rectangle?>> BoundsChanged;

        /// <summary>
        /// Renders the editor.
        /// </summary>
        public virtual void Render(Graphics g, IViewport viewport)
        {
            // Snap markers are drawn last so they sit above shapes and adorners.
            RenderLayers(g, viewport);
            RenderAdorners(g, viewport);
            RenderSnapPoints(g, viewport);
        }

        /// <summary>
        /// Prints the drawing.
        /// </summary>
        public virtual void Print(Graphics g, IViewport viewport)
        {
            // Printing leaves out the snap markers.
            RenderLayers(g, viewport);
            RenderAdorners(g, viewport);
        }

        /// <summary>
        /// Creates the layer.
        /// </summary>
        public Layer CreateLayer(int layerIndex = 0)
        {
            // Layers render in list order and are hit-tested from the end. The default index 0
            // therefore puts the new layer at the bottom. An index above Count throws.
            var layer = new Layer(this);
            _layers.Insert(layerIndex, layer);
            return layer;
        }

        /// <summary>
        /// Removes the layer.
        /// </summary>
        public void RemoveLayer(Layer layer)
        {
            // Null and unknown layers are ignored. The layer's visuals are not cleared.
            if (!ReferenceEquals(layer, null))
            {
                _layers.Remove(layer);
            }
        }

        /// <summary>
        /// Refreshes the drawing.
        /// </summary>
        public void Refresh()
        {
            // Changed is raised only when no suspension is outstanding.
            if (_suspendRefreshCount == 0)
            {
                OnChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Suspends the refresh.
        /// </summary>
        public void SuspendRefresh()
        {
            // Calls nest. Two SuspendRefresh calls need two ResumeRefresh calls, and only the last
            // one refreshes.
            _suspendRefreshCount++;
        }

        /// <summary>
        /// Resumes the refresh.
        /// </summary>
        public void ResumeRefresh()
        {
            // An unmatched resume throws instead of letting the count go negative.
            if (_suspendRefreshCount <= 0)
                throw new InvalidOperationException("SuspendTransform must be called before calling this method.");

            _suspendRefreshCount--;
            if (_suspendRefreshCount == 0)
            {
                // Changed is raised once on the final resume, even if nothing changed while
                // suspended.
                Refresh();
            }
        }

        /// <summary>
        /// Disposes the drawing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Gets the layers list.
        /// </summary>
        protected List<Layer> LayersInternal => _layers;

        /// <summary>
        /// Adds the layer
        /// </summary>
        protected void AddLayer(int index, Layer layer)
        {
            // A null layer is rejected here, whereas CreateLayer always builds its own.
            if (layer == null)
            {
                throw new ArgumentNullException(nameof(layer));
            }
            _layers.Insert(index, layer);
        }

        /// <summary>
        /// Render all drawing layers.
        /// </summary>
        protected virtual void RenderLayers(Graphics g, IViewport viewport)
        {
            // Index 0 is painted first, so later layers cover it.
            foreach (Layer layer in Layers)
            {
                if (layer.Visible)
                    layer.Render(g, viewport);
            }
        }
      
    
        /// <summary>
        /// Render all drawing's adorners.
        /// </summary>
        private void RenderAdorners(Graphics g, IViewport viewport)
        {
            // Adorners are drawn over all layers, in printing as well.
            foreach (Adorners.Adorner adorner in Adorners.AdornersManager.EnumerateTopmostAdorners(this))
            {
                adorner.Render(g, viewport);
            }
        }

        /// <summary>
        /// Renders the snap points.
        /// </summary>
        private void RenderSnapPoints(Graphics g, IViewport viewport)
        {
            // Active is drawn last, so it covers the pinned and captured markers.
            if (IsEnabledSnapPoint())
            {
                if (PinnedSnapPoint != null)
                    PinnedSnapPoint.Render(g, viewport);

                foreach (var capturedSnapPoint in CapturedSnapPoints)
                {
                    if (capturedSnapPoint != null)
                        capturedSnapPoint.Render(g, viewport);
                }

                if (ActiveSnapPoint != null)
                    ActiveSnapPoint.Render(g, viewport);
            }
        }

        /// <summary>
        /// Gets the visual from actual point.
        /// </summary>
        protected Visual VisualFromPoint(Point2D worldPoint, IViewport viewport)
        {
            // Layers are scanned from last to first, so the topmost layer with a hit wins.
            for (int i = Layers.Count - 1; i >= 0; i--)
            {
                Layer layer = Layers[i];
                Visual visual = layer.VisualFromPoint(worldPoint, viewport);
                if (!ReferenceEquals(visual, null))
                    return visual;
            }
            return null;
        }

        /// <summary>
        /// Overriding Dispose method.
        /// </summary>
        /// <param name="disposing"> Is disposing? </param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing.
            if (IsDisposed)
            {
                return;
            }

            _isDisposed = true;
            // On the finalizer path, the timer and adorner registry are left alone, since managed
            // objects may already be finalized.
            if (disposing)
            {
                Adorners.AdornersManager.ClearAdorners(this);
                _captureSnapPointTimer.Dispose();
            }
        }

        /// <summary>
        /// Raises the Changed event.
        /// </summary>
        protected void OnChanged(EventArgs e)
        {
            // Copying the delegate first means an unsubscribe between the check and the call
            // cannot null it. This matters because the capture timer calls Refresh from a
            // thread-pool thread.
            EventHandler<EventArgs> handler = Changed;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Raises the BoundsChanged event.
        /// </summary>
        private void OnBoundsChanged(ValueChangedEventArgs<Rectangle?> e)
        {
            var handler = BoundsChanged;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Handles finalization.
        /// </summary>
        ~Drawing()
        {
            // Only the unmanaged path runs from the finalizer.
            Dispose(false);
        }
    }
}
