using System;
using LanriDor;

namespace Vrf.Core
{
	/// <summary>
	/// Represents interface adaptor.
	/// </summary>
	public sealed class InterfaceAdaptorModel : UnitModel, ILegacyModel<TSystemController>, ICloneable<InterfaceAdaptorModel>, ICloneable
	{
		private readonly TSystemController _legacyModel;

		/// <summary>
		/// Create new instance.
		/// </summary>
		public InterfaceAdaptorModel(TSystemController legacyModel)
		{
			// The legacy object is the backing store: SCtype and ControllerId read and write it
			// directly.
			this._legacyModel = legacyModel;
		}

		public TSystemController LegacyModel
		{
			get { return this._legacyModel; }
		}

		public double Width
		{
			// Fixed size, the same for every adaptor, in the drawing's units.
			get { return 0.25; }
		}

		public double Height
		{
			get { return 0.30; }
		}

		public string ModelName
		{
			// Resolved through CompanyRelatedConstants, so it needs
			// CompanyRelatedConstants.Constants to be assigned first.
			get { return CompanyRelatedConstants.contSHA_KL4UGB; }
		}

		protected override int MaxControlWireConnections
		{
			// Allows at most two control wire connections on the adaptor.
			get { return 2; }
		}

		public int SCtype
		{
			get { return this.LegacyModel.SCtype; }
			// Writes straight through to the legacy model, so the change is visible to every
			// holder of that legacy object.
			set { this.LegacyModel.SCtype = value; }
		}

		public int ControllerId { get { return this.LegacyModel.ControllerID; } set { this.LegacyModel.ControllerID = value; } }

		#region Cloneability

		/// <summary>
		/// Create copy of this instance.
		/// </summary>
		/// <returns>Copy of this instance.</returns>
		public new InterfaceAdaptorModel Clone()
		{
			// The copy wraps a cloned legacy model, so SCtype and ControllerId changes on the copy
			// do not reach the source.
			return new InterfaceAdaptorModel(this.LegacyModel.Clone());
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
	}
}
