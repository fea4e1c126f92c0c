/*
 * View model for a floor with a name and an elevation; each setter raises a change notification
 * only when the value differs, with elevation compared through MathUtils.Equals. Clone copies both
 * values into a new instance, and ToString shows the name.
 */
using System;
using Vrf.Presentation.Attributes;

namespace Vrf.Presentation.ViewModels {
	[LocalizedDisplayName(1401)]
	[LocalizedCategory(1401)]
	[LocalizedDescription(1409)]
	public sealed class FloorViewModel : ViewModel, ICloneable {
		private string _name;
		private double _elevation;

		[LocalizedDisplayName(299)]
		[LocalizedCategory(1401)]
		[LocalizedDescription(1409)]
		public string Name {
			get {
				return _name;
			}

			set {
				if (_name != value) {
					_name = value;
					NotifyPropertyChanged("Name");
				}
			}
		}

		[LocalizedDisplayName(385)]
		[LocalizedCategory(1401)]
		[LocalizedDescription(1409)]
		public double Elevation {
			get {
				return _elevation;
			}

			set {
				if (!MathUtils.Equals(_elevation, value)) {
					_elevation = value;
					NotifyPropertyChanged("Elevation");
				}
			}
		}

		public FloorViewModel Clone() {
			return new FloorViewModel {
				Name = Name,
				Elevation = Elevation
			};
		}

		public override string ToString() {
			return Name;
		}

		object ICloneable.Clone() {
			return Clone();
		}
	}
}
