/*
 * Adds a submenu to a context menu that lists other versions of the selected solenoid's model and
 * applies the chosen one on click. The constructor hooks the root item's OwnerChanged event, so
 * the presenter follows whichever ContextMenuStrip hosts the item. Each Opening of that strip
 * rebuilds the dropdown from the two provider delegates. Dispose unhooks both events and disposes
 * the generated items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using LanriDor;

namespace Vrf.Presentation.Presenters {
	public sealed class SolenoidMenuItemPresenter : IDisposable {


		/// <summary>
		/// Strip whose Opening event is currently subscribed; stays null while the root item is
		/// hosted by anything other than a ContextMenuStrip.
		/// </summary>
		private ContextMenuStrip _owner;
		private readonly Func<object> _selectedObjectProvider;
		private readonly Func<IEnumerable<TSSVK>> _svkProvider;
		private readonly ToolStripMenuItem _rootMenuItem;
		/// <summary>
		/// Items built on the last opening, kept so they can be disposed when the menu is rebuilt
		/// and on Dispose.
		/// </summary>
		private readonly List<ToolStripMenuItem> _dropDownItems = new List<ToolStripMenuItem>();
		private readonly Image _dropDownItemIcon;
	


		public string RootMenuItemText {
			get => _rootMenuItem.Text;
			set => _rootMenuItem.Text = value;
		}

		public SolenoidMenuItemPresenter(Func<object> selectedObjectProvider, Func<IEnumerable<TSSVK>> svkProvider, ToolStripMenuItem rootMenuItem, Image icon = null, Image dropDownItemIcon = null) {
			if (svkProvider == null)
				throw new ArgumentNullException("svkProvider");
			if (rootMenuItem == null)
				throw new ArgumentNullException("rootMenuItem");

			_selectedObjectProvider = selectedObjectProvider;
			_svkProvider = svkProvider;
			_rootMenuItem = rootMenuItem;
			_dropDownItemIcon = dropDownItemIcon;
			RootMenuItem.Image = icon;

			RootMenuItem.OwnerChanged += OnRootMenuItemOwnerChanged;
		}

		public bool IsDisposed { get; private set; }
		public ToolStripMenuItem RootMenuItem => _rootMenuItem;

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void OnRootMenuItemOwnerChanged(object sender, EventArgs e) {
			// When the owner is unchanged there is nothing to rewire, so the handler stays
			// subscribed once.
			if (ReferenceEquals(_owner, RootMenuItem.Owner))
				return;

			if (_owner != null)
				_owner.Opening -= OnContextMenuStripOpening;
			_owner = RootMenuItem.Owner as ContextMenuStrip;
			if (_owner != null)
				_owner.Opening += OnContextMenuStripOpening;
		}

		private void OnContextMenuStripOpening(object sender, CancelEventArgs e) {
			// Items from the previous opening are removed and disposed first, so entries never
			// pile up across openings.
			RootMenuItem.DropDownItems.Clear();
			foreach (ToolStripMenuItem menuItem in _dropDownItems) {
				menuItem.Dispose();
			}
			_dropDownItems.Clear();
			var editViewModel = _selectedObjectProvider() as SystemElementViewModel;
			if (editViewModel == null) {
				RootMenuItem.Visible = false;
				return;
			}
			var svkModel = editViewModel.Model as SolenoidModel;
			// A model id of -1 hides the submenu in the same way as a selection that is not a
			// solenoid.
			if (svkModel == null || svkModel.SvkModelId == -1) {
				RootMenuItem.Visible = false;
				return;
			}
			RootMenuItem.Visible = true;
			foreach (TSSVK svk in _svkProvider()) {
				// Example: with a selected model of ID 5 at version 2, provider entries (5, v1)
				// and (5, v3) give two items, while (5, v2) and any other ID are skipped.
				if (svk.ID == svkModel.SvkModelId && svk.Version != svkModel.Version) {
					var item = new ToolStripMenuItem(svk.model) { Image = _dropDownItemIcon };
					RootMenuItem.DropDownItems.Add(item);
					_dropDownItems.Add(item);
					// The handler captures the view model, solenoid and entry from this particular
					// opening.
					item.Click += (o, args) => {
						using (
							ActionManager.Transaction transaction =
								editViewModel.System.ActionManager.CreateTransaction()) {
							// Suspend, set and resume are recorded inside one transaction and
							// committed together.
							editViewModel.System.RecordSuspendCalculationsAction();
							editViewModel.System.RecordSetPropertyAction(svkModel, "Version", svk.Version, null);
							editViewModel.System.RecordResumeCalculationsAction();
							transaction.Commit();
						}
					};
				}
			}
		}

		/// <summary>
		/// When called from the finalizer with false, managed objects are left untouched and only
		/// the disposed flag is set.
		/// </summary>
		private void Dispose(bool dispossing) {
			if (IsDisposed)
				return;

			IsDisposed = true;
			if (dispossing) {
				RootMenuItem.OwnerChanged -= OnRootMenuItemOwnerChanged;
				if (_owner != null)
					_owner.Opening -= OnContextMenuStripOpening;
				foreach (ToolStripMenuItem menuItem in _dropDownItems) {
					menuItem.Dispose();
				}
			}
		}

		~SolenoidMenuItemPresenter() {
			Dispose(false);
		}
	}
}
