/*
 * A point of a communication line: its type, location and owning line, and from these whether it
 * is a loose end, an end attached to a unit, or a point that may be moved freely. An owner is only
 * assigned by the line's add and insert methods, and the questions about ends are answered by
 * comparing the point with the owner's first and last points and reading the owner's model.
 */
using System;
using System.Drawing;
using Vrf.Core;

namespace Vrf.Presentation.ViewModels.Principle
{
	public class CommunicationPointViewModel : CommunicationPointViewModelBase, ICloneable
	{
		private Point _location;

		public CommunicationPointViewModel(Point location)
			: this(PointType.Simple, location)
		{
		}

		public CommunicationPointViewModel(PointType pointType, Point location)
		{
			Type = pointType;
			Location = location;
		}

		public virtual CommunicationViewModel Owner { get; internal set; }

		public bool Highlight { get; set; }

		public Point Location
		{
			get { return _location; }
			set
			{
				// The location is compared as PointF through MathUtils.Equals, and a change
				// notification is raised only when it differs.
				if (!MathUtils.Equals((PointF)_location, value))
				{
					_location = value;
					NotifyPropertyChanged("Location");
				}
			}
		}

		public override bool IsEndPoint
		{
			get
			{
				return Owner != null &&
					((this == Owner.StartPoint && !Owner.Model.IsStartPointConnected) || (this == Owner.EndPoint && !Owner.Model.IsEndPointConnected));
			}
		}

		public bool IsConnectedToUnit
		{
			get
			{
				if (Owner != null)
				{
					if (this == Owner.StartPoint && Owner.Model.IsStartPointConnected && Owner.Model.StartPointConnectedItem is UnitModel)
						return true;

					if (this == Owner.EndPoint && Owner.Model.IsEndPointConnected && Owner.Model.EndPointConnectedItem is UnitModel)
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// True for interior points and for an end whose side of the line is not connected; a point
		/// that is both first and last is judged as the start.
		/// </summary>
		public override bool IsOnSegmentOrUnconnected
		{
			get
			{
				if (Owner == null)
					return false;
				
				if (this == Owner.StartPoint)
					return !Owner.IsStartPointConnected;

				return this != Owner.EndPoint || !Owner.IsEndPointConnected;
			}
		}

		/// <summary>
		/// The copy keeps Type and Location only, so it has no owner and can be handed to an add or
		/// insert method of a line.
		/// </summary>
		public virtual CommunicationPointViewModel Clone()
		{
			return new CommunicationPointViewModel(Type, Location);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
