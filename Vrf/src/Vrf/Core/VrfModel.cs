/*
 * Wraps an optional legacy object, exposed to the interface, internal and derived code, and raises
 * PropertyChanged by name for data binding.
 */
using System.ComponentModel;

namespace Vrf.Core {
	public abstract class VrfModel<TLegacyModel> : INotifyPropertyChanged, IVrfModel<TLegacyModel>
		where TLegacyModel : class
	{
		readonly TLegacyModel _legacyModel;

		protected VrfModel(TLegacyModel legacyModel) {
			this._legacyModel = legacyModel;
		}
		
		#region INotifyPropertyChanged

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region IVrfModel

		TLegacyModel IVrfModel<TLegacyModel>.LegacyModel {
			get { return LegacyModel; }
		}

		#endregion

		internal TLegacyModel Model {
			get { return LegacyModel; }
		}

		protected TLegacyModel LegacyModel {
			get { return this._legacyModel; }
		}

		protected void NotifyPropertyChanged(string propertyName) {
			var e = new PropertyChangedEventArgs(propertyName);
			OnPropertyChanged(e);
		}

		void OnPropertyChanged(PropertyChangedEventArgs e) {
			// The delegate is copied to a local first, so an unsubscribe between the check and the
			// call cannot leave it null.
			var handler = this.PropertyChanged;
			if(handler != null) {
				handler(this, e);
			}
		}
	}
}
