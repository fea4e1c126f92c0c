/*
 * Draws a solenoid as a horizontal row of slots starting at ViewModel.Location, and supports hit
 * testing, selection and snapping to free slots. Model changes and drawing changes are wired in
 * the constructor, while location changes are wired only between Activate and Deactivate.
 * Rendering and selection pick one of two layouts by comparing the viewport's pixels per world
 * unit with DefaultZoom. At actual size, or when zoomed in past DefaultZoom, slots keep a fixed
 * world size. Otherwise the slot row keeps a fixed pixel height while slot spacing still follows
 * DefaultZoom.
 */
using LanriDor.Design.Tools;
using LanriDor.Design.Tools.Mounting;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Vrf;
using Vrf.Core;
using Vrf.Design;
using static Vrf.Design.Drawing;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;

using Rectangle = Vrf.Rectangle;

namespace LanriDor.Design.Visuals.Mounting
{
    [ToolAttribute(typeof (ItemTool<Solenoid, SolenoidViewModel>))]
    internal sealed class Solenoid : SystemVisual, IWarningsOwner
    {
        /// <summary>
        /// Starts at 15 and is replaced whenever the drawing raises a change carrying
        /// SnapEventArgs.
        /// </summary>
        private double _currentSnapDistance = 15;

        public Solenoid(MountingDrawing drawing, Layer layer, SolenoidViewModel viewModel)
            : base(drawing, layer, viewModel)
        {

            // Bounds are refreshed first, then the view model corrects its end-point coordinates
            // against the changed model.
            ViewModel.Model.ModelChanged += (o, e) =>
                                                {
                                                    OnBoundsChanged();
                                                    ViewModel.CorrectEndPointsCoordiates();
                                                };
            drawing.Changed += DrawingBoundsChanged;
        }

        /// <summary>
        /// Screen units per world unit at which a slot spans SlotWidth. A system scale of 0.5 gives
        /// 50, so slot centres lie SlotWidth/50 world units apart.
        /// </summary>
        public double DefaultZoom
        {
            get
            {
                return 100 * ViewModel.SystemPart.Scale;
            }
        }

        public new MountingDrawing Drawing
        {
            get { return (MountingDrawing)base.Drawing; }
        }
        
        public override void Activate()
        {
            base.Activate();
            NotifyPropertyChanged.Subscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public override void Deactivate()
        {
            base.Deactivate();
            NotifyPropertyChanged.Unsubscribe(ViewModel, "Location", ViewModelOnLocationChanged);
        }

        public Point2D GetWarningLocation(IViewport viewport)
        {
            return ViewModel.Location;
        }

        public double CurrentSnap
        {
            get { return _currentSnapDistance; }
        }

        /// <summary>
        /// Checks slots left to right and snaps to the first one that lies within snapDistance of
        /// worldPoint and is free for an indoor-side pipe. For example, with Location (0,0),
        /// SlotWidth 20 and scale 100, the centres are 0, 0.2, 0.4, so point (0.21,0) with snap
        /// 0.05 hits slot 1. If no slot qualifies, the base snap is used.
        /// </summary>
        protected override ObjectSnapPoint GetSnapPointCore(Point2D worldPoint, Pair<Point2D>? worldLine, double snapDistance)
        {
            double scale = 100 * Drawing.SystemPart.Scale;
            int i = 0;
            foreach (Point2D p in GetBoundingPoints())
            {
                if (ViewModel.Location.Add(ViewModel.SlotWidth * i / scale, 0).Distance(worldPoint) <= snapDistance
                    && ViewModel.IsSlotFreeForIndoorSidePipe(i))
                {
                    return new ObjectSnapPoint(Drawing, p, this, GetType().GetProperty("Location"));
                }
                i++;
            }
            return base.GetSnapPointCore(worldPoint, worldLine, snapDistance);
        }

        public override bool HitTest(Point2D worldPoint, IViewport viewport)
        {
            // At actual size the hit box follows DefaultZoom. Otherwise 15/SnapDistance can lower
            // the divisor, which widens the box in world units.
            double defaultScale = Drawing.System.SolenoidActualSize ? DefaultZoom : Math.Min(DefaultZoom, 15 / viewport.SnapDistance);
            // Half the side of the square hit box around each slot centre. SlotWidth 20 with
            // divisor 100 gives 0.1 world units.
            var sqrt = ViewModel.SlotWidth/2/defaultScale;
            foreach (var point  in GetBoundingPoints())
            {
                if (Math.Abs(point.X - worldPoint.X) < sqrt && Math.Abs(point.Y - worldPoint.Y) < sqrt)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Yields one centre per slot, spaced by SlotWidth/DefaultZoom; a SlotsQty of 0 yields
        /// nothing.
        /// </summary>
        public override IEnumerable<Point2D> GetBoundingPoints()
        {
            for (int i = 0; i < ViewModel.DataObject.SlotsQty; i++)
            {
                yield return ViewModel.Location.Add(ViewModel.SlotWidth*i/DefaultZoom, 0);
            }
        }

        protected override void RenderVisual(Graphics g, IViewport viewport)
        {
            var thickness = ((DrawingElementViewModel)ViewModel).Selected ? 3 : 1;
            var pen = new Pen(GetColor(), thickness);
            double slotWidth = ViewModel.SlotWidth;
            double halfOfSlot = slotWidth / 2;
            double defaultScale;
            double viewportScale;

            // World length 1 converted to screen gives the current pixels per world unit, used to
            // pick the layout.
            defaultScale = viewportScale = viewport.ToScreen(1);
#region Mark 
            if (Drawing.System.SolenoidActualSize || defaultScale > DefaultZoom)
            {
                defaultScale = viewportScale = DefaultZoom;

                // Each slot gets a square of side SlotWidth/DefaultZoom centred on its slot
                // centre, grey when occupied. Inside it sits a centred marker of about 0.53 of the
                // slot side.
                for (int i = 0; i < ViewModel.DataObject.SlotsQty; i++)
                {
                    Brush fillBrush = !ViewModel.IsSlotFreeForIndoorSidePipe(i) ? Brushes.Gray : Brushes.White;
                    viewport.DrawRectangle(g, pen, fillBrush,
                        new Rectangle(ViewModel.Location.X + slotWidth / defaultScale * (i - (float)0.5), ViewModel.Location.Y - halfOfSlot / defaultScale,
                        slotWidth / defaultScale, slotWidth / defaultScale));

                    RenderSolenoidRect(g, viewport, new Rectangle(ViewModel.Location.X + slotWidth / defaultScale * (i - (float)0.25),
                        ViewModel.Location.Y - halfOfSlot / (float)1.875 / defaultScale,
                        halfOfSlot / (float)0.9375 / defaultScale, halfOfSlot / (float)0.9375 / defaultScale));
                }
            }
            else
            {
                defaultScale = DefaultZoom;
                var checkRightAndLeftRectangleX = ViewModel.Location.X - halfOfSlot / viewportScale;
                var checkRightAndLeftRectangleY =  ViewModel.Location.Y - halfOfSlot / viewportScale;
                // The outer box spans from half a slot (in pixels) left of the first centre to
                // half a slot right of the last one. With 3 slots, SlotWidth 20, DefaultZoom 100
                // and viewport scale 50, this gives 0.4 + 0.4 = 0.8, split into three cells of
                // about 0.267.
                var checkRightAndLeftRectangleWidth =  (ViewModel.DataObject.SlotsQty - 1) * slotWidth / defaultScale + slotWidth / viewportScale;
                var checkRightAndLeftRectangleHeight =  slotWidth / viewportScale;
                var partOfResultRectangleWidth = checkRightAndLeftRectangleWidth / ViewModel.DataObject.SlotsQty;

                for (int i = 0; i < ViewModel.DataObject.SlotsQty; i++)
                {
                    Brush fillBrush = !ViewModel.IsSlotFreeForIndoorSidePipe(i) ? Brushes.Gray : Brushes.White;
                    viewport.DrawRectangle(g, pen, fillBrush,
                        new Rectangle(checkRightAndLeftRectangleX + i * partOfResultRectangleWidth,
                        checkRightAndLeftRectangleY,
                        partOfResultRectangleWidth,
                        checkRightAndLeftRectangleHeight));
                }
                // One marker spans the whole row. The first two values become the rectangle's left
                // and top (a quarter slot in from the box edge), and the last two its width and
                // height.
                var resultRectangleWidth = ViewModel.Location.X - halfOfSlot / viewportScale / 2;
                var resultRectangleHeight = ViewModel.Location.Y - halfOfSlot / viewportScale / 2;
                var resultRectangleX = (ViewModel.DataObject.SlotsQty - 1) * slotWidth / defaultScale + slotWidth / viewportScale - halfOfSlot / viewportScale;
                var resultRectangleY = halfOfSlot / viewportScale;
                RenderSolenoidRect(g, viewport, new Rectangle(resultRectangleWidth,
                    resultRectangleHeight, resultRectangleX, resultRectangleY));
            }

#endregion

            if (Drawing.System.ShowBranchModels)
            {
                // Taking the smaller scale gives the larger of the two world offsets. The label
                // therefore stays clear of the slots in either layout.
                double scale = Math.Min(defaultScale, viewportScale);
                string text = ViewModel.DataObject.Code.ToString(CultureInfo.InvariantCulture);
                // The font size is in world units, so it grows as the system scale shrinks.
                double fontSize = 0.1 / Drawing.SystemPart.Scale;
                var brush = new SolidBrush(Color.FromArgb(127, 255, 255, 255));
                Point2D location = new Point2D(ViewModel.Location.X + ViewModel.SlotWidth * 1.2 / scale,
                    ViewModel.Location.Y + ViewModel.SlotWidth * 1.3 / scale);
                var format = new StringFormat()
                { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                viewport.DrawText(g, location, text, Brushes.DimGray, fontSize, format, brush);
            }
            base.RenderVisual(g, viewport);
        }

        /// <summary>
        /// Returns the corners of the same outer extent that RenderVisual draws, chosen by the same
        /// two-branch test, so selection handles match the drawn slots.
        /// </summary>
        protected override IEnumerable<Point2D> GetSelectionPoints(IViewport viewport)
        {
            var model = ViewModel.Model;
            double defaultScale;
            double viewportScale;
            defaultScale = viewportScale = viewport.ToScreen(1);
            double slotWidth = ViewModel.SlotWidth;
            double halfOfSlot = slotWidth / 2;
#region ColorSolenoid 

            if (Drawing.System.SolenoidActualSize || defaultScale > DefaultZoom)
            {
                return new Rectangle(ViewModel.Location.X - halfOfSlot / DefaultZoom,
                    ViewModel.Location.Y - halfOfSlot / DefaultZoom,
                    (model.DataObject.SlotsQty * slotWidth / DefaultZoom),
                    slotWidth / DefaultZoom).Corners;
            }
            else
            {
                var checkRightAndLeftRectangleX = ViewModel.Location.X - halfOfSlot / viewportScale;
                var checkRightAndLeftRectangleY = ViewModel.Location.Y - halfOfSlot / viewportScale;
                var checkRightAndLeftRectangleWidth = (model.DataObject.SlotsQty - 1) * slotWidth / DefaultZoom + slotWidth / viewportScale;
                var checkRightAndLeftRectangleHeight = slotWidth / viewportScale;
                return new Rectangle(checkRightAndLeftRectangleX,
                    checkRightAndLeftRectangleY,
                    checkRightAndLeftRectangleWidth,
                    checkRightAndLeftRectangleHeight).Corners;
            }
#endregion
        }

        internal new SolenoidViewModel ViewModel
        {
            get { return (SolenoidViewModel)base.ViewModel; }
        }

        /// <summary>
        /// Highlighting takes precedence; otherwise extension solenoids are dark grey and others
        /// black.
        /// </summary>
        private Color GetColor()
        {
            if (Highlighted)
            {
                return HighlightedColor;
            }
            return ViewModel.IsExtension() ? Color.DarkGray : Color.Black;
        }
        
        #region SolenoidColor

        /// <summary>
        /// Splits rect along the diagonal from (Left,Top) to (Right,Bottom). The triangle holding
        /// the Left/Bottom corner is filled blue and the one holding the Right/Top corner red, then
        /// both are outlined in black.
        /// </summary>
        private void RenderSolenoidRect(Graphics g, IViewport viewport, Rectangle rect)
        {
            viewport.FillPolygon(g, Brushes.Blue, new Point2D[] {
                new Point2D(rect.Left, rect.Top),
                new Point2D(rect.Left, rect.Bottom),
                new Point2D(rect.Right, rect.Bottom)
            });

            viewport.FillPolygon(g, Brushes.Red, new Point2D[] {
                new Point2D(rect.Left, rect.Top),
                new Point2D(rect.Right, rect.Bottom),
                new Point2D(rect.Right, rect.Top)
            });

            viewport.DrawLine(g, Pens.Black, rect.Left, rect.Top, rect.Left, rect.Bottom);
            viewport.DrawLine(g, Pens.Black, rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            viewport.DrawLine(g, Pens.Black, rect.Right, rect.Bottom, rect.Left, rect.Top);

            viewport.DrawLine(g, Pens.Black, rect.Left, rect.Top, rect.Right, rect.Bottom);
            viewport.DrawLine(g, Pens.Black, rect.Right, rect.Bottom, rect.Right, rect.Top);
            viewport.DrawLine(g, Pens.Black, rect.Right, rect.Top, rect.Left, rect.Top);
        }
#endregion
        /// <summary>
        /// Subscribed only while active, so location moves refresh bounds just between Activate and
        /// Deactivate.
        /// </summary>
        private void ViewModelOnLocationChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnBoundsChanged();
        }

        private void DrawingBoundsChanged(object sender, EventArgs e)
        {
            // Only snap-change events carry a new distance; every drawing change still refreshes
            // bounds.
            if (e is SnapEventArgs)
            {
                _currentSnapDistance = ((SnapEventArgs)e).SnapDistance;
            }
            OnBoundsChanged();
        }
    }
}
