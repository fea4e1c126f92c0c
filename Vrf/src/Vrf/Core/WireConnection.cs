using System;
using System.Collections.Generic;


namespace Vrf.Core
{
	/// <summary>
	/// Class defines connection point of wire on a device.
	/// </summary>
	public class WireConnection : ICloneable<WireConnection>, ICloneable
	{
		/// <summary>
		/// Fixed at construction, so the anchor and the text cannot change after the point is
		/// created.
		/// </summary>
		private readonly ConnectionAnchor _connectionPosition;
		private readonly IEnumerable<string> _connectionText;
		private readonly ConnectionUsage _connectionUsage;

		private Point2D _location;
		private Point2D _indoorSidePoint;
		private Point2D _outdoorSidePoint;

		/// <summary>
		/// Instance initializer.
		/// </summary>
		/// <param name="connectionUsage">Flags saying how this point is used.</param>
		/// <param name="connectionPosition">Connection point on the object's border.</param>
		/// <param name="connectionText">Connection main text.</param>
		public WireConnection(ConnectionUsage connectionUsage, ConnectionAnchor connectionPosition,
			IEnumerable<string> connectionText)
		{
			this._connectionPosition = connectionPosition;
			this._connectionText = connectionText;
			this._connectionUsage = connectionUsage;
			// No wire is attached when the point is created.
			this.ConnectionsCounter = 0;
		}

		/// <summary>
		/// Get value indicating if this connection is drawn upon the top border of shape.
		/// </summary>
		public bool IsPositionTop
		{
			get
			{
				// Only the three top anchors count as top. Every other anchor, including the side
				// ones, gives false.
				return ConnectionAnchor == ConnectionAnchor.TopCenter ||
				       ConnectionAnchor == ConnectionAnchor.TopLeft ||
				       ConnectionAnchor == ConnectionAnchor.TopRight;
			}
		}

		/// <summary>
		/// Get connection position instance.
		/// </summary>
		public ConnectionAnchor ConnectionAnchor
		{
			get { return this._connectionPosition; }
		}

		/// <summary>
		/// Get a text describing the connection.
		/// </summary>
		public IEnumerable<string> ConnectionText
		{
			get { return this._connectionText; }
		}

		/// <summary>
		/// Get an enumeration value indicating how is this connection used.
		/// </summary>
		public ConnectionUsage ConnectionUsage
		{
			get { return this._connectionUsage; }
		}

		/// <summary>
		/// Stored in a byte, so the count wraps past 255 without an error.
		/// </summary>
		public byte ConnectionsCounter { get; set; }

		/// <summary>
		/// Get or set wire connection location.
		/// </summary>
		public Point2D Location
		{
			get { return this._location; }
			set
			{
				// Equal points are skipped, so setting the same location again leaves the stored
				// value untouched.
				if(!MathUtils.Equals(this._location, value))
				{
					// The point is moved by the difference from its current value. For example,
					// from (1,2) to (4,6) the offset is (3,4), which gives (4,6).
					this._location = this.MovePointTo(this._location, value);
				}
			}
		}

		/// <summary>
		/// Get or set indoor side point position.
		/// </summary>
		public Point2D IndoorSidePoint
		{
			get { return this._indoorSidePoint; }
			set
			{
				// Same rule as for Location: the stored point changes only when the new value
				// differs.
				if(!MathUtils.Equals(this._indoorSidePoint, value))
				{
					this._indoorSidePoint = this.MovePointTo(this._indoorSidePoint, value);
				}
			}
		}

		/// <summary>
		/// Get or set outdoor side point position.
		/// </summary>
		public Point2D OutdoorSidePoint
		{
			get { return this._outdoorSidePoint; }
			set
			{
				// Same rule as for Location: the stored point changes only when the new value
				// differs.
				if(!MathUtils.Equals(this._outdoorSidePoint, value))
				{
					this._outdoorSidePoint = this.MovePointTo(this._outdoorSidePoint, value);
				}
			}
		}

		#region Implementation of ICloneable

		/// <summary>
		/// Create copy of this instance.
		/// </summary>
		/// <returns></returns>
		public WireConnection Clone()
		{
			// Only usage, anchor and text are copied. The three points and ConnectionsCounter
			// start from their defaults in the copy. The text sequence is shared with the source,
			// not duplicated.
			return new WireConnection(this.ConnectionUsage, this.ConnectionAnchor, ConnectionText);
		}

		/// <summary>
		/// Create copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance casted to object type.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		/// Move given source point to give destination point.
		/// It is calculated as difference between destination point and given base point which is added to source point.
		/// </summary>
		/// <param name="baseLocation">Base position location.</param>
		/// <param name="newLocation">Position where moved point should occur.</param>
		/// <returns></returns>
		private Point2D MovePointTo(Point2D baseLocation, Point2D newLocation)
		{
			// Adds (new - base) to base rather than returning newLocation directly, so the result
			// comes from Point2D.Add. For example, base (2,2) and new (5,1) give the offset
			// (3,-1), which results in (5,1).
			var differenceX = (newLocation.X - baseLocation.X);
			var differenceY = newLocation.Y - baseLocation.Y;

			return baseLocation.Add(differenceX, differenceY);
		}
	}
}
