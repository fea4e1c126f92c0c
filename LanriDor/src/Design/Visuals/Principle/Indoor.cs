/*
 * Draws an indoor unit in the schematic and manages its small corner markers, switching between
 * pipe and wire layouts by the drawing's active schema. Activate places an adorner for each flag
 * set on the view model and its Model, then subscribes handlers that add or remove that adorner
 * whenever the flag changes; Deactivate drops the same subscriptions. Each adorner gets its
 * location, size and visibility as delegates, so they are worked out again at draw time from the
 * current Bounds and flags. The adorners stack upward from the bottom-right corner, one
 * MinorAdornerGridStep apart, and that step shrinks as more adorners need room.
 */
using System.Collections.Generic;
using System.Security.Policy;
using Vrf;
using Vrf.Design;
using Vrf.Design.Adorners;
using static Vrf.Design.Drawing;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor.Design.Tools;
using System.Windows.Forms;
using LanriDor.Design.Tools.Principle;
using LanriDor.Design.Visuals.Principle;

using System;
using LanriDor.Design.Visuals;
using System.Drawing;
using Vrf.Presentation.ViewModels;
using System.ComponentModel;
using Vrf.Presentation;
using LanriDor.Design.Adorners;
using Rectangle = Vrf.Rectangle;
using Point = System.Drawing.Point;

namespace LanriDor.Design.Visuals.Principle
{
    [Tool(typeof(IndoorTool))]
    [SplitTool(typeof(SplitIndoorTool))]
    internal sealed class Indoor : VrfUnit
    {
        public Indoor(VrfDrawing drawing, Layer layer, IndoorViewModel model)
            : base(drawing, layer, model)
        {
            // Computed once here and again on every location change, so the wire view and
            // BoundsWithConnections follow the unit when it moves.
            _groupWireConnectionBounds = CalculateConnectionBounds(ViewModel.GroupWireConnection);
        }

        public new IndoorViewModel ViewModel
        {
            get { return (IndoorViewModel)base.ViewModel; }
        }

        private Rectangle _groupWireConnectionBounds;
        public Rectangle GroupWireConnectionBounds
        {
            get { return _groupWireConnectionBounds; }
        }

        /// <summary>
        /// Widened to take in the group wire connection, so the unit's text in the wire schema sits
        /// above that connection instead of overlapping it.
        /// </summary>
        protected override Rectangle BoundsWithConnections
        {
            get { return Rectangle.Union(base.BoundsWithConnections, _groupWireConnectionBounds); }
        }

        public override void Activate()
        {
            base.Activate();

            // Adorners are added for flags that are already set before the subscriptions below,
            // since the handlers only react to later changes.
            if (ViewModel.HasExpansionValve)
                AddExpansionValveAdorner();

            if (ViewModel.IsCoolingOnly)
                AddCoolingOnlyAdorner();

            if (ViewModel.HasRapValve)
            {
                AddRapValveAdorner();
            }


                if (ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
                AddGroupAdorner();

            NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasExpansionValve", ViewModelOnHasExpansionValveChanged);
            NotifyPropertyChanged.Subscribe(ViewModel.Model, "IsCoolingOnly", ViewModelOnIsCoolingOnlyChanged);
            // HasGroup is watched on the view model and HasAhuGroup on the Model, and both go to
            // the same handler, because one group adorner stands for either flag.
            NotifyPropertyChanged.Subscribe(ViewModel, "HasGroup", ViewModelOnHasGroupChanged);
            NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasAhuGroup", ViewModelOnHasGroupChanged);
            NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasRapValve", ViewModelOnHasRapValveChanged);
            NotifyPropertyChanged.Subscribe(ViewModel.Model, "HasAhuKitsInternalBranches", ViewModelOnHasAhuKitsInternalBranchesChanged);
            // This check runs after its subscription, unlike the others, but it still only adds
            // the adorner for the state at activation time.
            if (ViewModel.Model.HasAhuKitsInternalBranches)
                AddAhuKitsInternalBranchesAdorner();
        }

        public override void Deactivate()
        {
            // Each subscription made in Activate is undone with the same object, property name and
            // handler, so a deactivated unit no longer reacts to model changes.
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasExpansionValve", ViewModelOnHasExpansionValveChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "IsCoolingOnly", ViewModelOnIsCoolingOnlyChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel, "HasGroup", ViewModelOnHasGroupChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasAhuGroup", ViewModelOnHasGroupChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasRapValve", ViewModelOnHasRapValveChanged);
            NotifyPropertyChanged.Unsubscribe(ViewModel.Model, "HasAhuKitsInternalBranches", ViewModelOnHasAhuKitsInternalBranchesChanged);
            base.Deactivate();
        }

        protected override void RenderText(Graphics g, Vrf.IViewport viewport, ref Vrf.Rectangle imageBounds)
        {
            base.RenderText(g, viewport, ref imageBounds);

            var bounds = Rectangle.Empty;
            var sf = new StringFormat
                        {
                            Alignment = StringAlignment.Center,
                            LineAlignment = StringAlignment.Near
                        };
            // The label is centred on the unit's X and anchored at the top edge: the top of
            // BoundsWithConnections in the wire schema, otherwise the top of Bounds.
            var textLocation = new Point2D(ViewModel.Location.X, Drawing.System.ActiveSchema == ActiveSchema.Wires ? BoundsWithConnections.Y : Bounds.Y);
            var text = ViewModel.GetIndoorUnitText();
            if (!string.IsNullOrEmpty(text))
                viewport.DrawText(g, textLocation, text, Brushes.Black, 9, sf);


            if(Drawing.System.ActiveSchema == ActiveSchema.Wires)
            {
                sf.Alignment = StringAlignment.Far;
                sf.LineAlignment = StringAlignment.Center;
                textLocation = new Point2D(Bounds.Right - 2, Bounds.Bottom - MinorAdornerGridStep / 2.0);
                // In the wire schema a group marker takes one adorner step in the bottom-right
                // corner, so its width is kept in bounds for the image adjustment below.
                if(ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
                {
                    bounds.Width = MinorAdornerGridStep;
                    textLocation.Y -= MinorAdornerGridStep;
                }

                if (ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
                {
                    // imageBounds is passed by ref, so these changes reach the caller. Example:
                    // Bounds.Height 30, image height 20 and a step of 6 give heightDif 10, so X
                    // moves left by 5; then |6 - 10| = 4 moves Y down by 2 and cuts 4 from both
                    // height and width.
                    var heightDif = Bounds.Height - imageBounds.Height;
                    imageBounds.X = imageBounds.X - heightDif /2;
                    heightDif = Math.Abs(bounds.Width - heightDif);
                    imageBounds.Y = imageBounds.Y + heightDif  / 2 ;
                    imageBounds.Height = imageBounds.Height - heightDif;
                    imageBounds.Width = imageBounds.Width - heightDif;
                }
                return;
            }
        }

        protected override void RenderUnit(Graphics g, Vrf.IViewport viewport, ref Vrf.Rectangle imageBounds)
        {
			if (Drawing.System.ActiveSchema == ActiveSchema.Pipes)
			{
				// Only in the pipe schema, and only when at least one marker will be drawn, is the
				// unit image made smaller to leave room for the markers.
				if (ViewModel.HasExpansionValve || ViewModel.HasRapValve || ViewModel.IsCoolingOnly || ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
				{
					// When the width gap is at least the height gap, the excess is taken off the
					// top and off both sides so the image stays square. Example: Bounds 40x30 and
					// image 20x20 give gaps of 20 and 10, so Y moves down 10, the image becomes
					// 10x10, and X then moves left by (30 - 10) / 2 = 10.
					double heightDif = Bounds.Width - imageBounds.Width;
					double heightDif2 = Bounds.Height - imageBounds.Height;
					if (heightDif >= heightDif2)
					{
						heightDif2 = heightDif - heightDif2;
						imageBounds.Y = imageBounds.Y + heightDif2;
						imageBounds.Height = imageBounds.Height - heightDif2;
						imageBounds.Width = imageBounds.Width - heightDif2;
					}
					imageBounds.X = imageBounds.X - (Bounds.Height - imageBounds.Height) / 2;
				}
			}
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            base.RenderVisual(g, viewport);
            if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
            {
                // An Empty rectangle means no group wire connection area was computed, so nothing
                // is drawn for it.
                if (_groupWireConnectionBounds != Rectangle.Empty)
                    RenderWireConnection(ViewModel.GroupWireConnection, _groupWireConnectionBounds, g, viewport);

                // The single-phase L and N labels are drawn at the first corner of Bounds, moved
                // by one MinorGridStep in Y.
                RenderPowerConnection(g, viewport, _powerConnectionsForSinglePhase, Bounds.Corners[0].Subtract(0, Drawing.System.MinorGridStep));
                RenderRemoteSensorT10InterfaceAdaptorForFsm(g, viewport, ViewModel, Bounds.Corners[3]);
                RenderRemoteControllers(g, viewport, ViewModel, MinorAdornerGridStep);
            }
        }

        protected override void ViewModelOnLocationChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModelOnLocationChanged(sender, e);
            _groupWireConnectionBounds = CalculateConnectionBounds(ViewModel.GroupWireConnection);
        }

        public override IEnumerable<Point> GetOccupiedPoints()
        {
            // Yields the base points first; the extra points below are added only in the wire
            // schema.
            foreach (var p in base.GetOccupiedPoints())
                yield return p;

            if (Drawing.System.ActiveSchema != ActiveSchema.Wires)
                yield break;

            foreach (var point in _groupWireConnectionBounds.GetCorners())
                yield return (Point)point;

            var innerBounds = Bounds;
            // Bounds is narrowed by two MinorGridSteps on each side (negative inflate) before its
            // corners are yielded.
            innerBounds.Inflate(-Drawing.System.MinorGridStep * 2.0, 0);
            foreach (var point in innerBounds.GetCorners())
                yield return (Point)point;

            yield return (Point)ViewModel.GroupWireConnection.Location;

            // Along with the connection point itself, the points one MinorGridStep to its left and
            // right are also reported as occupied.
            yield return (Point)ViewModel.GroupWireConnection.Location.Add(-Drawing.System.MinorGridStep, 0);
            yield return (Point)ViewModel.GroupWireConnection.Location.Add(Drawing.System.MinorGridStep, 0);
        }

        private void ViewModelOnHasExpansionValveChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // The existing adorner is always removed first, so turning the flag on never leaves
            // two expansion-valve adorners under the same key.
            AdornersManager.RemoveAdorner(this, LanriDor.Design.Adorners.AdornerKeys.ExpansionValve);
            if (ViewModel.HasExpansionValve)
                AddExpansionValveAdorner();
        }

        private void ViewModelOnIsCoolingOnlyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (ViewModel.IsCoolingOnly)
                AddCoolingOnlyAdorner();
            else
                AdornersManager.RemoveAdorner(this, LanriDor.Design.Adorners.AdornerKeys.CoolingOnly);
        }

        private void ViewModelOnHasGroupChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
                AddGroupAdorner();
            else
                AdornersManager.RemoveAdorner(this, LanriDor.Design.Adorners.AdornerKeys.Group);
        }

        private void ViewModelOnHasAhuKitsInternalBranchesChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ViewModel.Model.HasAhuKitsInternalBranches)
                AddAhuKitsInternalBranchesAdorner();
            else
                AdornersManager.RemoveAdorner(this, LanriDor.Design.Adorners.AdornerKeys.AhuKitsInternalBranches);
        }

        private void ViewModelOnHasRapValveChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (ViewModel.HasRapValve)
                AddRapValveAdorner();
            else
                AdornersManager.RemoveAdorner(this, LanriDor.Design.Adorners.AdornerKeys.RapValve);
        }

        private void AddExpansionValveAdorner()
        {
            // Starts half a step in from the bottom-right corner and moves up one step for each
            // marker that sits below it: cooling only, then group.
            Func<IViewport, Point2D> location = viewport =>
                                                {
                                                    double adornerSize = MinorAdornerGridStep / 2.0;
                                                    var loc = new Point2D(Bounds.Right - adornerSize, Bounds.Bottom - adornerSize);
                                                    if (ViewModel.IsCoolingOnly)
                                                        loc = loc.Subtract(0, MinorAdornerGridStep);

                                                    if(ViewModel.Model.HasGroup || ViewModel.Model.HasAhuGroup)
                                                        loc = loc.Subtract(0, MinorAdornerGridStep);
                                                    return loc;
                                                };

            Func<double> size = () => MinorAdornerGridStep * 0.75;

            // Only shown in the pipe schema; in the wire schema the adorner stays registered but
            // is hidden.
            Func<bool> isVisible = () => this.Drawing.System.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes;

            var adorner = new Design.Adorners.ExpansionValve(Drawing, location, size, isVisible, ViewModel.ExpansionValve);
            AdornersManager.AddAdorner(this, adorner);
        }

        private void AddRapValveAdorner()
        {
            Func<IViewport, Point2D> location = GetLocationForRapvalve;

            Func<double> size = () => MinorAdornerGridStep * 0.75;

            Func<bool> isVisible = () => this.Drawing.System.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes;

            var adorner = new Design.Adorners.RapValve(Drawing, location, size, isVisible);
            AdornersManager.AddAdorner(this, adorner);
        }

        /// <summary>
        /// Stacks above cooling-only, expansion-valve and group markers. Example: Bounds right 100,
        /// bottom 50 and a step of 10 give a start of (95, 45); with cooling only and a group set,
        /// the RAP valve is drawn at (95, 25).
        /// </summary>
        private Point2D GetLocationForRapvalve(IViewport viewport)
        {
            double adornerSize = MinorAdornerGridStep / 2.0;
            var loc = new Point2D(Bounds.Right - adornerSize, Bounds.Bottom - adornerSize);
            if (ViewModel.Model.IsCoolingOnly)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            if (ViewModel.Model.HasExpansionValve)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            if (ViewModel.Model.HasGroup || ViewModel.Model.HasAhuGroup)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            return loc;
        }
        /// <summary>
        /// Highest in the stack: moved up one step for each of cooling only, expansion valve, RAP
        /// valve and group that is set.
        /// </summary>
        private Point2D GetLocationAhuKitsInternalBranches(IViewport viewport)
        {
            double adornerSize = MinorAdornerGridStep / 2.0;
            var loc = new Point2D(Bounds.Right - adornerSize, Bounds.Bottom - adornerSize);
            if (ViewModel.Model.IsCoolingOnly)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            if (ViewModel.Model.HasExpansionValve)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            if (ViewModel.Model.HasRapValve)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            if (ViewModel.Model.HasGroup || ViewModel.Model.HasAhuGroup)
                loc = loc.Subtract(0, MinorAdornerGridStep);
            return loc;
        }

        private void AddAhuKitsInternalBranchesAdorner()
        {
            Func<IViewport, Point2D> location = GetLocationAhuKitsInternalBranches;

            Func<double> size = () => MinorAdornerGridStep * 0.75;

            Func<bool> isVisible = () => this.Drawing.System.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes;

            var adorner = new AhuKitsInternalBranches(Drawing, location, size, isVisible, ViewModel.Model);
            AdornersManager.AddAdorner(this, adorner);
        }

        private void AddCoolingOnlyAdorner()
        {
            Func<IViewport, Point2D> location = viewport =>
            {
                double adornerSize = MinorAdornerGridStep / 2.0;
                // Cooling only is always at the bottom of the stack, so its location depends only
                // on Bounds.
                return new Point2D(Bounds.Right - adornerSize, Bounds.Bottom - adornerSize);
            };

            Func<double> size = () => MinorAdornerGridStep * 0.85;

            Func<bool> isVisible = () => this.Drawing.System.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes;

            var adorner = new CoolingOnly(Drawing, location, size, isVisible);
            AdornersManager.AddAdorner(this, adorner);
        }

        private void AddGroupAdorner()
        {
            Func<IViewport, Point2D> location = viewport =>
            {
                double adornerSize = MinorAdornerGridStep / 2.0;
                // Set 2 units further left than the other markers; it moves up over the
                // cooling-only marker only in the pipe schema, because that marker is hidden in
                // the wire schema.
                var loc = new Point2D(Bounds.Right - adornerSize -2, Bounds.Bottom - adornerSize);
                if (ViewModel.IsCoolingOnly && Drawing.System.ActiveSchema == Vrf.Presentation.ActiveSchema.Pipes)
                    loc = loc.Subtract(0, MinorAdornerGridStep);
                return loc;
            };

            // Visible in both schemas, unlike the other adorners, so it is also counted in
            // AdornerCount in both.
            Func<bool> isVisible =  () => true ;
            Func<double> size = () => AdornerTextSize;

            var adorner = new Group(Drawing, location, size, isVisible, ViewModel.Model);
            AdornersManager.AddAdorner(this, adorner);
        }

        private int MinorAdornerGridStep
        {
            get
            {
                // Three minor grid cells are split among the markers, with a minimum of three
                // shares, using integer division. Example: MinorGridStep 10 gives 30 / 3 = 10 for
                // up to three adorners and 30 / 4 = 7 for four.
                return Drawing.System.MinorGridStep*3 / (AdornerCount > 3 ? AdornerCount : 3);
            }
        }

        private double AdornerTextSize
        {
            get
            {
                // Text shrinks from 9 to 8 once more than three adorners share the corner,
                // matching the smaller step.
                if (AdornerCount <= 3)
                    return 9;
                return 8;
            }
        }

        /// <summary>
        /// Counts the markers that share the corner in the current schema: expansion valve, cooling
        /// only and RAP valve in pipes, T10, remote sensor and interface adaptor in wires, plus
        /// group in either. AHU kits internal branches are not counted, so they do not change the
        /// step size.
        /// </summary>
        private int AdornerCount
        {
            get
            {
                int adornerCount = 0;
                if (Drawing.System.ActiveSchema == ActiveSchema.Pipes)
                {
                    if (ViewModel.HasExpansionValve)
                        adornerCount++;

                    if (ViewModel.IsCoolingOnly)
                        adornerCount++;
                    if (ViewModel.HasRapValve)
                        adornerCount++;
                }
                else if (Drawing.System.ActiveSchema == ActiveSchema.Wires)
                {
                    if (ViewModel.T10)
                    {
                        adornerCount++;
                    }

                    if (ViewModel.RemoteSensor)
                    {
                        adornerCount++;
                    }

                    if(ViewModel.InterfaceAdaptorForFsm)
                    {
                        adornerCount++;
                    }
                }
                if (ViewModel.HasGroup || ViewModel.Model.HasAhuGroup)
                    adornerCount++;
                return adornerCount;
            }
        }
        private const int AvailableCellsCountForAdorners = 3;

        /// <summary>
        /// Line labels for the single-phase power connection drawn in the wire schema.
        /// </summary>
        private string[] _powerConnectionsForSinglePhase = new[] { "L", "N" };
    }
}
