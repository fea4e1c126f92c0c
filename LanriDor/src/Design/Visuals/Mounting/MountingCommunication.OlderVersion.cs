/*
 * Draws a mounting-plan pipe run as a polyline over its model's linked list of points, and keeps
 * the model's total length and a table of per-segment lengths up to date. Activate computes the
 * length once. It then subscribes to drawing scale changes and to the model's Points change, so
 * either one triggers a recount. It also attaches two markers for the start and end points, which
 * show only while that end is unconnected. Deactivate lets the base class drop its handler and the
 * adorners, then removes these subscriptions, so Activate and Deactivate have to be called in
 * pairs. Point edits are passed straight to the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LanriDor.Design.Adorners;
using Vrf;
using Vrf.Core;
using Vrf.Design;
using Vrf.Design.Adorners;
using Layer = Vrf.Design.Drawing.Layer;

namespace LanriDor.Design.Visuals.Mounting {
    internal abstract class MountingCommunication<TModel> : VrfCommunication<TModel>, IMountingVrfCommunication<TModel>
        where TModel : IVrfCommunicationModel {
        /// <summary>
        /// Marker renderer and hit tester bound to this visual and created once per visual;
        /// RenderSegments and the base hit and snap code reach it through CommunicationPoints.
        /// </summary>
        private readonly ICommunicationPoint _communicationPoints;

        protected MountingCommunication(MountingDrawing drawing, Layer layer, TModel model)
            : base(drawing, layer, model) {
            _communicationPoints = new CommunicationPoint(this);
            PipeSegmentLengths = new Dictionary<Vrf.Point2D, double>();
        }

        #region Overrides of VrfCommunication

        public override ICommunicationPoint CommunicationPoints {
            get {
                return _communicationPoints;
            }
        }
        #endregion

        /// <summary>
        /// Hides the base Drawing with the mounting drawing type, whose Scale and ScaleChanged the
        /// length code uses; the constructor only accepts a MountingDrawing.
        /// </summary>
        public new MountingDrawing Drawing {
            get {
                return (MountingDrawing)base.Drawing;
            }
        }

        public override void Activate() {
            base.Activate();
            // Length is computed before the handlers are attached, so the model has a value even
            // if no scale or Points change follows.
            CalculateLength();

            Drawing.ScaleChanged += DrawingOnScaleChanged;
            Model.PropertyChanged += ModelOnPropertyChanged;
            // The location lambda reads the model's current end point on each call, and the last
            // lambda reports whether that end is still unconnected.
            UnconnectedEndPoint = new UnconnectedPoint(
                Drawing,
                AdornerKeys.UnconnectedEndPoint,
                viewport => Model.EndPoint.Location,
                true,
                () => !Model.EndPointConnection.IsConnected);

            UnconnectedStartPoint = new UnconnectedPoint(
                Drawing,
                AdornerKeys.UnconnectedStartPoint,
                viewport => Model.StartPoint.Location,
                true,
                () => !Model.StartPointConnection.IsConnected);

            AdornersManager.AddAdorner(this, UnconnectedEndPoint, true);
            AdornersManager.AddAdorner(this, UnconnectedStartPoint, true);

        }

        public override void Deactivate() {
            base.Deactivate();

            // Without these removals the drawing's ScaleChanged event would keep referencing this
            // visual and keep recounting a deactivated run.
            Drawing.ScaleChanged -= DrawingOnScaleChanged;
            Model.PropertyChanged -= ModelOnPropertyChanged;
        }

        /// <summary>
        /// The visual stores no points itself; the stored length is refreshed only when the model
        /// then reports a change of its Points property.
        /// </summary>
        public override void AddPointFirst(CommunicationPointModel communicationPoint) {
            Model.AddPointFirst(communicationPoint);
        }

        public override void AddPointLast(CommunicationPointModel communicationPoint) {
            Model.AddPointLast(communicationPoint);
        }

        public override void InsertPointBefore(CommunicationPointModel communicationPoint, CommunicationPointModel beforePoint) {
            Model.InsertPointBefore(communicationPoint, beforePoint);
        }

        #region Implement of IMountingVrfCommunication

        /// <summary>
        /// Planar segment lengths multiplied by Scale, keyed by the world midpoint of each segment;
        /// when two segments share a midpoint only the first is stored, though both still count in
        /// Model.Length.
        /// </summary>
        public Dictionary<Vrf.Point2D, double> PipeSegmentLengths {
            get; 
            private set;
        }

        #endregion

        /// <summary>
        /// For each pair of consecutive nodes, adds the planar distance times Drawing.Scale. For
        /// each node, adds the absolute elevation without scaling; a break node adds its own Length
        /// and the elevations of both its points instead. A break's SecondPoint starts the next
        /// segment and its FirstPoint ends the previous one. Example with scale 1, plain points
        /// (0,0), (3,4), (3,10) and elevations 0, 1, 0: segments of 5 and 6 plus elevation 1 give
        /// 12.
        /// </summary>
        protected void CalculateLength() {
            // With zero or one point the previous Length and table are left as they are, not
            // reset.
            if (Model.Points.Count <= 1) {
                return;
            }

            Model.Length = 0;
            PipeSegmentLengths.Clear();
            var firstPoint = Model.Points.First;
            var secondPoint = Model.Points.First.Next;

            while (secondPoint != null && firstPoint != null) {
                var firstBreak = firstPoint.Value as BreakPointModel;
                var secondBreak = secondPoint.Value as BreakPointModel;

                var p1 = firstBreak == null ? firstPoint.Value.Location : firstBreak.SecondPoint.Location;
                var p2 = secondBreak == null ? secondPoint.Value.Location : secondBreak.FirstPoint.Location;

                // Two consecutive break nodes with the same Id add no planar length; with
                // different Ids the gap between them is counted in the else branch.
                if (!(firstPoint.Value is BreakPointModel && secondPoint.Value is BreakPointModel)) {
                    var a = MathExtensions.Distance(p1, p2) * Drawing.Scale;
                    Model.Length += a;
                    if (!PipeSegmentLengths.ContainsKey(MathUtils.GetMidpoint(p1, p2))) {
                        PipeSegmentLengths.Add(MathUtils.GetMidpoint(p1, p2), a);
                    }
                }
                else if (firstBreak.Id != secondBreak.Id) {
                    var a = MathExtensions.Distance(firstBreak.SecondPoint.Location,
                                                    secondBreak.FirstPoint.Location) * Drawing.Scale;
                    Model.Length += a;
                    if (!PipeSegmentLengths.ContainsKey(MathUtils.GetMidpoint(firstBreak.SecondPoint.Location, secondBreak.FirstPoint.Location)))
                    {
                        PipeSegmentLengths.Add(MathUtils.GetMidpoint(firstBreak.SecondPoint.Location, secondBreak.FirstPoint.Location), a);
                    }
                }

                // Elevation and break contributions are added only for the first node of each
                // pair, so the loop covers every node except the last.
                if (firstBreak != null) {
                    Model.Length += firstBreak.Length;
                    Model.Length += Math.Abs(firstBreak.FirstPoint.Elevation);
                    Model.Length += Math.Abs(firstBreak.SecondPoint.Elevation);
                }
                else {
                    Model.Length += Math.Abs(firstPoint.Value.Elevation);
                }

                firstPoint = firstPoint.Next;
                secondPoint = secondPoint.Next;
            }

            // When the loop ends, firstPoint is the last node, whose contribution the loop did not
            // add.
            if (firstPoint != null) {
                var lastBreak = firstPoint.Value as BreakPointModel;
                if (lastBreak != null) {
                    Model.Length += lastBreak.Length;
                    Model.Length += Math.Abs(lastBreak.FirstPoint.Elevation);
                    Model.Length += Math.Abs(lastBreak.SecondPoint.Elevation);
                }
                else {
                    Model.Length += Math.Abs(firstPoint.Value.Elevation);
                }
            }
        }

        protected override float PenSize {
            get {
                // Selected runs are drawn thicker, 4.5 against 3.
                float penSize = Selected ? 4.5f : 3f;
                return penSize;
            }
        }

        /// <summary>
        /// Draws each segment between the same substituted break endpoints as CalculateLength and
        /// skips the gap between two nodes of one break (equal Id). Each node's marker is drawn
        /// after its outgoing segment, and the last node's marker after the loop. Nothing is drawn
        /// for fewer than two points.
        /// </summary>
        protected void RenderSegments(Graphics g, IViewport viewport, Pen pen) {
            if (Model.Points.Count > 1) {
                var firstPoint = Model.Points.First;
                var secondPoint = Model.Points.First.Next;
                while (secondPoint != null && firstPoint != null) {
                    var firstBreak = firstPoint.Value as BreakPointModel;
                    var secondBreak = secondPoint.Value as BreakPointModel;

                    var p = new Pair<Vrf.Point2D>(firstBreak == null ? firstPoint.Value.Location : firstBreak.SecondPoint.Location,
                                     secondBreak == null ? secondPoint.Value.Location : secondBreak.FirstPoint.Location);
                    if (!(firstPoint.Value is BreakPointModel && secondPoint.Value is BreakPointModel && firstBreak.Id == secondBreak.Id)) {
                        viewport.DrawLine(g, pen, p);
                    }
                    CommunicationPoints.RenderCommunicationPoint(g, viewport, firstPoint.Value);
                    firstPoint = secondPoint;
                    secondPoint = firstPoint.Next;
                }
                if (firstPoint != null) {
                    CommunicationPoints.RenderCommunicationPoint(g, viewport, firstPoint.Value);
                }
            }
        }

        protected override double GetHitTestWidth(IViewport viewport) {
            // Screen widths converted to world units: a selected run gets 4.5 × 1.25 = 5.625 and
            // an unselected one 3 × 2 = 6, so the unselected band is slightly wider.
            return  viewport.ToWorld(Selected ? PenSize * 1.25 : PenSize * 2);
        }

        private void DrawingOnScaleChanged(object sender, Vrf.Design.ValueChangedEventArgs<double> e) {
            // Planar lengths are multiplied by Scale, so a scale change alters the totals.
            CalculateLength();
        }

        private void ModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            // Only a Points change triggers a recount; other model properties leave the length as
            // is.
            if (e.PropertyName == "Points") {
                CalculateLength();
            }
        }

        #region Interfaces impl

        bool IVrfCommunication.Highlighted {
            get {
                return Highlighted;
            }
        }

        Layer IVrfVisual<TModel>.Layer {
            get {
                return base.Layer;
            }
        }
        #endregion
    }
}
