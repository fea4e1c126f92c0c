/*
 * Adds the owning SystemModel to the base model, plus a validation step: Validate asks IsValid and
 * calls the subclass's Remove when the entity fails.
 */
using Vrf.Core;

namespace Vrf.Core {
	public abstract class VrfEntityModel<TLegacyModel> : VrfModel<TLegacyModel>, IVrfEntityModel<TLegacyModel>
		where TLegacyModel : class
	{
		readonly SystemModel _systemModel;

		protected VrfEntityModel(SystemModel systemModel, TLegacyModel legacyModel)
			: base(legacyModel) {
			this._systemModel = systemModel;
		}


		public SystemModel SystemModel {
			get { return this._systemModel; }
		}

		public virtual bool HasToolTip {
			get { return false; }
		}

		public virtual bool IsValid() {
			return true;
		}

		public void Validate() {
			if(!IsValid())
				Remove();
		}

		public abstract void Remove();
	}
}
