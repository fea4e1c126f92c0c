/*
 * Adds a rotation handle to the editing tool for rotatable items. InitializeControlPoints appends
 * a RotateControlPoint to the base handles. The handle sits at the target's rotation point, turned
 * about the item's location by the negative rotation, so it moves with the item. Dragging the
 * handle turns the new handle position into an angle and records it as a mergeable RotateAction.
 * MouseDown picks the handle under the cursor before the base tool handles the press.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Design.Snaps;
using Vrf.Presentation;
using IRotatable = Vrf.Presentation.IRotatable;
using Vrf.Presentation.Actions;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Design.Visuals.Mounting;
using MouseEventArgs = Vrf.Actions.Input.MouseInputData;

namespace LanriDor.Design.Tools.Mounting
{
    internal class RotatableItemTool<TVisual, TViewModel> : ItemTool<TVisual, TViewModel>
        where TVisual : RotatableItem
        where TViewModel : ItemViewModel, IRotatable
    {
        public RotatableItemTool(VrfDrawing drawing, TVisual target) : base(drawing, target) { }

        protected override System.Collections.Generic.IList<ControlPoint> InitializeControlPoints()
        {
            var controlPoints = base.InitializeControlPoints();

            controlPoints.Add(new RotateControlPoint(this,
                                                         viewport => ViewModel.Location.RotatePoint(Target.GetRotationPointLocation(viewport), -ViewModel.Rotation),
                                                         (oldValue, newValue, viewport) =>
                                                             {
                                                                 // The angle is the negated direction from the item
                                                                 // to the drag point, minus the current rotation,
                                                                 // plus 90. For example, with Rotation 0 and GetAngle
                                                                 // 90 it is -90 - 0 + 90 = 0. Mergeable is set
                                                                 // because a drag records one action per step.
                                                                 var angle = -ViewModel.Location.GetAngle(newValue) - ViewModel.Rotation + 90;
                                                                 Drawing.System.ActionManager.RecordAction(new RotateAction(ViewModel, angle, ViewModel.SystemPart) { Mergeable = true });
                                                             }, Target));

            return controlPoints;
        }

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            // The control point under the cursor is chosen before the base runs, so the base sees
            // the current selection.
            SelectedControlPoint = GetControlPoint(mouseArgs.Location, viewport);
            if (SelectedControlPoint != null)
            {
                GetSnapPoint(ViewModel.Location, 0, snapPoints => SnapPointFilters.FilterConnectedEndPoints(snapPoints, Target));
            }
            return base.MouseDown(mouseArgs, viewport);
        }

        /// <summary>
        /// Draws the rotation handle as an arrowed arc with a dashed line back to the item's
        /// location, and uses thicker pens while the handle is selected.
        /// </summary>
        protected sealed class RotateControlPoint : ControlPoint
        {
            private const float ArcRadius = 8;

            private const float SelectedPenWidth = 2.5f;
            private const float NormalPenWidth = 2;

            private const float SelectedLinePenWidth = 1.5f;
            private const float NormalLinePenWidth = 1;

            private readonly RotatableItem _target;

            public RotateControlPoint(RotatableItemTool<TVisual, TViewModel> tool, Func<IViewport, Point2D> getLocation, Action<Point2D, Point2D, IViewport> locationChanged, RotatableItem target)
                : base(tool, getLocation, locationChanged)
            {
                _target = target;
            }

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                // The 10-unit hit radius is converted with ToWorld, so the grab area keeps the
                // same on-screen size at any zoom.
                return (worldPoint.Distance(GetLocation(viewport)) <= viewport.ToWorld(10));
            }

            protected override void DoRender(System.Drawing.Graphics graphics, IViewport viewport)
            {
                base.DoRender(graphics, viewport);

                var point = GetLocation(viewport);

                using (var pen = new System.Drawing.Pen(Color.Black.Inverse(), Selected ? SelectedPenWidth : NormalPenWidth)
                                    {
                                        StartCap = LineCap.ArrowAnchor,
                                        EndCap = LineCap.ArrowAnchor
                                    })
                {
                    // The arc starts at -Rotation - 20 and sweeps 220 degrees, so it turns with
                    // the item. At Rotation 0 it runs from -20 to 200.
                    viewport.DrawArc(graphics, pen, point, viewport.ToWorld(ArcRadius), -_target.ViewModel.Rotation - 20, 220);
                }

                using (var pen = new System.Drawing.Pen(Color.Black, Selected ? SelectedLinePenWidth : NormalLinePenWidth) {DashStyle = DashStyle.Dash})
                {
                    viewport.DrawLine(graphics, pen, point, _target.ViewModel.Location);
                }
            }
        }
    }
}
