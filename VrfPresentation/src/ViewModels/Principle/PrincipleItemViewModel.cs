/*
 * Positions the wire connection label of a unit on the principle diagram relative to the unit's
 * location. Setting the WireConnection property, or running the RecalculateWireConnectionLocations
 * override, calls CalculateWireConnectionLocation. That method sizes the label from its text
 * length, offsets it according to its anchor and then sets the indoor and outdoor side points.
 */
using System;
using System.Linq;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
    public class PrincipleItemViewModel : ItemViewModel
    {
        private WireConnection _wireConnection;
        /// <summary>
        /// Height of the wire label and the width of each text element; it is also the horizontal
        /// offset of the side points.
        /// </summary>
        private const int MinorGridStep = 16;

        internal PrincipleItemViewModel(UnitModel model) : base(model)
        {
        }

        public UnitModel Model
        {
            get { return (UnitModel) base.Model; }
        }

        public WireConnection WireConnection
        {
            get => _wireConnection;
            // The setter recalculates the position at once and dereferences the connection, so the
            // assigned value must not be null.
            set
            {
                _wireConnection = value;
                CalculateWireConnectionLocation(_wireConnection);
            }
        }

        public virtual void RefreshConnections()
        {
        }

        protected override void RecalculateWireConnectionLocations()
        {
            // Units with no wire connection attached are skipped, so nothing is recalculated for
            // them.
            if (WireConnection != null)
            {
                CalculateWireConnectionLocation(WireConnection);
            }
        }

        public void CalculateWireConnectionLocation(WireConnection connection)
        {
            // The label width scales with the number of elements in ConnectionText; for example,
            // four elements give a 64 by 16 label.
            var wireWidth = connection.ConnectionText.Count();
            var wireSize = new Size2D(MinorGridStep*wireWidth, MinorGridStep);
            // The anchor corner sits half a step, 32 units, from the unit's location on each axis.
            var gridStep = 64d;
            switch (connection.ConnectionAnchor)
            {
                case ConnectionAnchor.TopRight:
                    {
                        // Example: with the unit at (0,0) and a 64-wide label, upperLeft is
                        // (32,32), so the label goes to (32-32, 32+16) = (0,48).
                        var upperLeft = new Point2D(Location.X + gridStep/2, Location.Y + gridStep/2);
                        connection.Location = new Point2D(upperLeft.X - wireSize.Width/2, upperLeft.Y + wireSize.Height);
                    }
                    break;
                case ConnectionAnchor.TopLeft:
                    {
                        var upperRight = new Point2D(Location.X - gridStep/2, Location.Y + gridStep/2);
                        connection.Location = new Point2D(upperRight.X + wireSize.Width/2, upperRight.Y + wireSize.Height);
                    }
                    break;
                case ConnectionAnchor.TopCenter:
                    {
                        var top = new Point2D(Location.X, Location.Y + gridStep/2);
                        connection.Location = new Point2D(top.X, top.Y + wireSize.Height);
                    }
                    break;
                case ConnectionAnchor.BottomCenter:
                    {
                        var bottom = new Point2D(Location.X, Location.Y - gridStep/2);
                        connection.Location = new Point2D(bottom.X, bottom.Y - wireSize.Height);
                    }
                    break;
                case ConnectionAnchor.BottomRight:
                    {
                        var lowerRight = new Point2D(Location.X + gridStep/2, Location.Y - gridStep/2);
                        connection.Location = new Point2D(lowerRight.X - wireSize.Width/2, lowerRight.Y - wireSize.Height);
                    }
                    break;

                // Any anchor not handled above, including LeftCenter-style values if the enum has
                // them, fails with an ArgumentException.
                default:
                    throw new ArgumentException("Position not implemented.");
            }

            // Only a label of exactly four elements gets distinct side points, 16 units to the
            // left and right of its location; any other width puts both points on the location.
            connection.IndoorSidePoint = wireWidth == 4 ? connection.Location.Add(-MinorGridStep, 0) : connection.Location;
            connection.OutdoorSidePoint = wireWidth == 4 ? connection.Location.Add(MinorGridStep, 0) : connection.Location;
        }
    }
}
