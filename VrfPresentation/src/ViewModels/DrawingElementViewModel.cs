/*
 * Base for selectable drawing elements: setting Selected keeps the container's SelectedItems list
 * in step, adding the element once on select and removing it on deselect, and records when it was
 * selected.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Vrf.Presentation.ViewModels {
	public abstract class DrawingElementViewModel : ViewModel {
		private bool _selected;

		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public bool Selected {
			get {
				return _selected;
			}

			set {
				// Refreshed on every assignment, even an unchanged one; cleared only on a change
				// to false while a container is set.
				SelectionDate = DateTime.Now;

				if (_selected != value) {
					_selected = value;

					if (ViewModelContainer != null) {
						if (value) {
							if (!ViewModelContainer.SelectedItems.Contains(this)) {
								ViewModelContainer.SelectedItems.Add(this);
							}
						} else {
							SelectionDate = null;
							ViewModelContainer.SelectedItems.Remove(this);
						}
					}
				}
			}
		}

		public void RefreshSelectionDate() {
			if (_selected) {
				SelectionDate = DateTime.Now;
			}
		}

		public DateTime? SelectionDate { get; private set; }

		public IViewModelContainer ViewModelContainer { get; set; }

		public virtual bool HasToolTip {
			get {
				return false;
			}
		}

		public abstract void Remove();
	}
}
