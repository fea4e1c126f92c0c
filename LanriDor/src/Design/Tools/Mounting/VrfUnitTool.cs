/*
 * Adds a rotation handle to the control points a unit tool builds for its target unit. If the
 * target is a mounting unit, the handle is placed at the unit's rotation point, turned about the
 * unit location by the negated rotation. Dragging the handle turns the new position into an angle
 * and records a mergeable rotate action through the drawing's action manager. The nested handle
 * type draws a double-headed arc around itself and a dashed line back to the unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Actions;
using LanriDor.Design.Visuals;
using LanriDor.Design.Visuals.Mounting;

namespace LanriDor.Design.Tools.Mounting
{
    internal abstract class VrfUnitTool<TVrfUnit, TVrfUnitModel> : VrfItemTool<TVrfUnit, TVrfUnitModel>
        where TVrfUnit : VrfUnit<TVrfUnitModel>
        where TVrfUnitModel : IVrfUnitModel
    {
        protected VrfUnitTool(VrfDrawing drawing, Drawing.Layer layer)
            : base(drawing, layer)
        { }

        protected VrfUnitTool(VrfDrawing drawing, TVrfUnit target)
            : base(drawing, target) { }

        protected override IList<ControlPoint> InitializeControlPoints()
        {
            IList<ControlPoint> controlPoints = base.InitializeControlPoints();

            // Only targets that implement the mounting-unit interface get the rotate handle; for
            // any other target the base list is returned unchanged.
            var vrfUnit = Target as IMountingUnit<IVrfUnitModel>;
            if (vrfUnit != null)
            {
                controlPoints.Add(new RotateControlPoint((MountingDrawing)Drawing,
                                                         () => vrfUnit.Location.RotatePoint(vrfUnit.RotationPointLocation,
                                                                                            -vrfUnit.Rotation),
                                                         (oldValue, newValue) =>
                                                             {
                                                                 // Negates the angle from the unit location to the
                                                                 // dragged point, subtracts the current rotation and
                                                                 // adds 90. Example: with rotation 30 and GetAngle
                                                                 // returning 45, the recorded angle is -45 - 30 + 90
                                                                 // = 15.
                                                                 double angle = -Target.Location.GetAngle(newValue) - vrfUnit.Rotation + 90;
                                                                 Drawing.ActionManager.RecordAction(new RotateAction(Drawing, vrfUnit, angle)
                                                                                                        {
                                                                                                            Mergeable = true
                                                                                                        });
                                                             }, vrfUnit));
            }
            return controlPoints;
        }

        protected sealed class RotateControlPoint : ControlPoint
        {
            public RotateControlPoint(MountingDrawing drawing, Func<Point2D> getLocation, Action<Point2D, Point2D> locationChanged, IMountingUnit<IVrfUnitModel> target)
                : base(drawing, getLocation, locationChanged)
            {
                Target = target;
            }

            public IMountingUnit<IVrfUnitModel> Target { get; private set; }

            protected override void DoRender(Graphics graphics, IViewport viewport)
            {
                base.DoRender(graphics, viewport);
                Point2D location = Location;
                using (var pen = new Pen(Color.Black.Inverse(), 2) { StartCap = LineCap.ArrowAnchor, EndCap = LineCap.ArrowAnchor })
                {
                    // The arc's radius is 8 screen units converted to world length. It starts 20
                    // degrees before the negated target rotation and sweeps 220 degrees, with
                    // arrow caps on both ends.
                    viewport.DrawArc(graphics, pen, location, viewport.ToWorld(8), -Target.Rotation - 20, 220);
                }
                using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                {
                    // The dashed line joins the handle to the unit location, so the pivot of the
                    // rotation is visible.
                    viewport.DrawLine(graphics, pen, location, Target.Location);
                }
            }
        }
    }
}
