/*
 * Adds the unit-specific parts to a placeable item: a rotation angle, an elevation kept on the
 * legacy object, footprint dimensions, and pipe end elevation handling. A unit accepts one pipe
 * and two control wires; its group wire limit stays at the base default of 0.
 */
using System;
using System.Drawing;
using LanriDor;

namespace Vrf.Core {
	public abstract class VrfUnitModel<TLegacyModel> : VrfItemModel<TLegacyModel>, IVrfUnitModel<TLegacyModel>
		where TLegacyModel : TImageObject
	{
		double _rotation;


		protected VrfUnitModel(SystemModel systemModel, TLegacyModel legacyModel) : base(systemModel, legacyModel) {}
		
		public abstract bool IsExtension { get; set; }
		public abstract double Capacity { get; }
		public abstract Bitmap Image { get; set; }

		public double Elevation {
			get { return LegacyModel.elevation; }
			set {
				// Elevation is stored as a float on the legacy object, so precision beyond a float
				// is lost. The write is skipped when the value is already equal.
				if(!MathUtils.Equals(LegacyModel.elevation, value))
					LegacyModel.elevation = (float) value;
			}
		}

		public double Rotation {
			get { return this._rotation; }
			set {
				var oldRotationAngle = this._rotation;
				// The change is applied as a difference, so Rotate keeps its wrapping in one
				// place.
				if(!MathUtils.Equals(oldRotationAngle, value)) {
					var angle = value - oldRotationAngle;
					Rotate(angle);
				}
			}
		}

		public virtual double Width {
			get { return 1d; }
		}

		public virtual double Depth {
			get { return 1d; }
		}

		public virtual double ConnectionX {
			// By default the connection point is the footprint's centre, at (0.5, 0.5).
			get { return this.Width / 2d; }
		}

		public virtual double ConnectionY {
			get { return this.Depth / 2d; }
		}

		public virtual string ModelName {
			get { return string.Empty; }
			set { }
		}


		public override void Remove() {
			// Before the base removal, the pipe end resting on this unit is reset to zero
			// elevation.
			var pipeConnection = this.GetPipeConnection();
			if(pipeConnection != null && pipeConnection.Communication != null) {
				if(ReferenceEquals(this, pipeConnection.Communication.StartPointConnectedItem)) {
					pipeConnection.Communication.StartPoint.Elevation = 0;
				} else if(ReferenceEquals(this, pipeConnection.Communication.EndPointConnectedItem)) {
					pipeConnection.Communication.EndPoint.Elevation = 0;
				}
			}
			base.Remove();
		}

		public void Rotate(double angle) {
			// C# % keeps the sign: 350 + 20 gives 10, while -30 stays -30.
			this._rotation = (this._rotation + angle) % 360;
			NotifyPropertyChanged("Rotation");
		}


		public void SetCompensationElevation(double compensationElevation) {
			// This assumes the unit has a pipe connection, since pipeConnection is used without a
			// null check.
			IDirectedConnection<PipeModel, IVrfItemModel> pipeConnection = this.GetPipeConnection();
			if(ReferenceEquals(pipeConnection.Communication.EndPointConnectedItem, this)) {
				pipeConnection.Communication.EndPoint.Elevation = compensationElevation;
			} else if(ReferenceEquals(pipeConnection.Communication.StartPointConnectedItem, this)) {
				pipeConnection.Communication.StartPoint.Elevation = compensationElevation;
			}
		}

		public CommunicationPointModel GetAutoElevationPoint() {
			CommunicationPointModel result = null;
			IDirectedConnection<PipeModel, IVrfItemModel> pipeConnection = this.GetPipeConnection();
			if(pipeConnection != null) {
				// A point is returned only if it is the pipe end attached here and has the
				// Elevation type; otherwise the result is null.
				if(ReferenceEquals(pipeConnection.Communication.EndPointConnectedItem, this) &&
				   pipeConnection.Communication.EndPoint.Type == PointType.Elevation) {
					result = pipeConnection.Communication.EndPoint;
				} else if(ReferenceEquals(pipeConnection.Communication.StartPointConnectedItem, this) &&
				          pipeConnection.Communication.StartPoint.Type == PointType.Elevation) {
					result = pipeConnection.Communication.StartPoint;
				}
			}
			return result;
		}

		protected override int MaxPipeConnections {
			get { return 1; }
		}

		protected override int MaxControlWireConnections {
			get { return 2; }
		}
	}
}
