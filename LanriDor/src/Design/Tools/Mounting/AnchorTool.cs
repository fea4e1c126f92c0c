/*
 * Lets the user drag and rotate a mounting anchor's system part on the canvas, and turns each
 * finished gesture into undoable actions. A left mouse-down saves the part's rotation, and the
 * first drag step saves its location. While the base tool does not handle the drag, the part
 * follows the cursor and the drawing is refreshed. At drag end, a plain drag is recorded as a move
 * to the snap point or cursor, and a drag the base tool handled is recorded as a Rotation change.
 * Two rotate handles added to the base control points change the rotation live.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Vrf;
using Vrf.Actions.Input;
using Vrf.Design;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal sealed class AnchorTool : VrfTool<MountingDrawing.Anchor>
    {
        /// <summary>
        /// Part location saved on the first drag step; the recorded move starts here even though
        /// the part has already been moved live.
        /// </summary>
        private Point2D _startLocation;
        /// <summary>
        /// Rotation at the left press, used as the old value of the Rotation change recorded at
        /// drag end.
        /// </summary>
        private double _startRotation;

        public AnchorTool(MountingDrawing drawing, MountingDrawing.Anchor target) : base(drawing, target)
        {
        }

        public MountingDrawing Drawing => (MountingDrawing)base.Drawing;

        public override bool MouseDown(MouseInputData mouseArgs, IViewport viewport)
        {
            var result = base.MouseDown(mouseArgs, viewport);
            if (result && mouseArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _startRotation = Target.SystemPart.Rotation;
            }

            return result;
        }

        public override bool MouseDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            var handled = base.MouseDrag(mouseArgs, viewport);

            if (!handled && mouseArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // Snap lookup during the drag; the snap point that decides the final location is
                // fetched again in MouseEndDrag.
                GetSnapPoint(mouseArgs.Location, viewport.SnapDistance, null);

                var movable = Target.SystemPart;
                if (mouseArgs.InitialDrag)
                {
                    _startLocation = movable.Location;
                }

                // Offset from the part's current location to the cursor, so the part lands on the
                // cursor: part at (10,10) and cursor at (15,12) give (5,2).
                var offset = new Size2D(mouseArgs.Location.X - movable.Location.X,
                    mouseArgs.Location.Y - movable.Location.Y);
                movable.Move(offset);

                Drawing.Refresh();

                return true;
            }

            return handled;
        }

        public override bool MouseEndDrag(MouseDragData mouseArgs, IViewport viewport)
        {
            var handled = base.MouseEndDrag(mouseArgs, viewport);

            if (mouseArgs.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // If the system has any pipe connector, the recorded change is wrapped in suspend
                // and resume calculation actions inside the same transaction.
                var suspendCalculation = AnyPipeConnector();
                if (!handled)
                {
                    // snap logic
                    var snapPoint = GetSnapPoint(mouseArgs.Location, viewport.SnapDistance, null);

                    // Without a returned snap point, the raw cursor location is the end of the
                    // move.
                    var locationEnd = (snapPoint != null) ? snapPoint.Location : mouseArgs.Location;

                    using (var transaction = Drawing.ActionManager.CreateTransaction())
                    {
                        if (suspendCalculation)
                        {
                            Drawing.System.RecordSuspendCalculationsAction();
                        }

                        // Recorded from the location saved at the first drag step, not from the
                        // live position, so one undo entry covers the whole drag.
                        Drawing.System.RecordMoveAction(Target.SystemPart, _startLocation, locationEnd);

                        if (suspendCalculation)
                        {
                            Drawing.System.RecordResumeCalculationsAction();
                        }

                        Drawing.System.RecordSaveCurrentActiveSystemAction();

                        transaction.Commit();
                    }
                }
                else
                {
                    using (var transaction = Drawing.ActionManager.CreateTransaction())
                    {
                        if (suspendCalculation)
                        {
                            Drawing.System.RecordSuspendCalculationsAction();
                        }

                        // A drag the base tool handled is recorded as a rotation change, with the
                        // current Rotation as the new value and the angle saved at mouse-down as
                        // the old one.
                        Drawing.System.RecordChangePropertyAction(Target.SystemPart, "Rotation", _startRotation,
                            Target.SystemPart.Rotation);

                        if (suspendCalculation)
                        {
                            Drawing.System.RecordResumeCalculationsAction();
                        }

                        Drawing.System.RecordSaveCurrentActiveSystemAction();

                        transaction.Commit();
                    }
                }

                // Runs for both branches; every left-button drag end is claimed by returning true.
                Drawing.ClearSnapPoints();
                Drawing.Refresh();

                return true;
            }

            return handled;
        }

        private bool AnyPipeConnector()
        {
            return Target.SystemPart.SystemViewModel.CommunicationConnectors.OfType<PipeConnectorViewModel>()
                .Any();
        }

        protected override IList<ControlPoint> InitializeControlPoints()
        {
            var result = base.InitializeControlPoints();

            // Right handle sits 50 screen units from the anchor; ToWorld keeps that distance the
            // same on screen at any zoom, and RotatePoint turns it with the anchor's rotation.
            var rightRotateControlPoint = new RotateControlPoint(this,
                    viewport =>
                        Target.Location.RotatePoint(
                            Target.Location + viewport.ToWorld(new Size2D(50, 0)),
                            Target.Rotation),
                    (oldValue, newValue, viewport) =>
                    {
                        // Adds the difference between the pointer's angle around the anchor and
                        // Target.Rotation: pointer at 30 and rotation 10 add 20.
                        var angle = MathUtils.GetAngle(Target.Location, newValue) - Target.Rotation;

                        Target.SystemPart.Rotation += angle;
                    }, -90)
            ;

            // Top handle sits 50 screen units toward negative Y from the anchor, turned the same
            // way as the right handle.
            var topRotateControlPoint = new RotateControlPoint(this,
                    viewport =>
                        Target.Location.RotatePoint(
                            Target.Location + viewport.ToWorld(new Size2D(0, -50)),
                            Target.Rotation),
                    (oldValue, newValue, viewport) =>
                    {
                        // A further 90 is subtracted because this handle sits a quarter turn from
                        // the right handle.
                        var angle = MathUtils.GetAngle(Target.Location, newValue) - Target.Rotation - 90;

                        Target.SystemPart.Rotation += angle;
                    }, 0)
            ;

            result.Add(rightRotateControlPoint);
            result.Add(topRotateControlPoint);

            return result;
        }

        /// <summary>
        /// Rotate handle with a round hit area and a curved double-headed arrow; the angle passed
        /// in turns the arrow relative to the anchor's rotation.
        /// </summary>
        private sealed class RotateControlPoint : ControlPoint
        {
            private readonly double _angle;

            public RotateControlPoint(AnchorTool tool, Func<IViewport, Point2D> getLocation,
                Action<Point2D, Point2D, IViewport> locationChanged, double angle = 0) : base(tool, getLocation,
                locationChanged)
            {
                _angle = angle;
            }

            public override bool HitTest(Point2D worldPoint, IViewport viewport)
            {
                // Hit radius is 9.2 screen units converted to world units, a little larger than
                // the drawn arc radius of 8.
                return worldPoint.Distance(GetLocation(viewport)) <=
                       viewport.ToWorld(9.2);
            }

            protected override void DoRender(Graphics graphics, IViewport viewport)
            {
                base.DoRender(graphics, viewport);

                var location = GetLocation(viewport);

                var pen = new Pen(Color.Black.Inverse(), 2)
                {
                    StartCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor, // Rotation arrows
                    EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor
                };

                using (pen)
                {
                    // Arc of radius 8 screen units with a sweep of 220, starting 20 before
                    // rotation plus _angle, so the arrow turns with the anchor.
                    viewport.DrawArc(graphics, pen, location, viewport.ToWorld(8), Tool.Target.Rotation + _angle - 20,
                        220);
                }
            }
        }
    }
}
