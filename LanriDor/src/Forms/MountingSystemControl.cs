/*
 * Hosts one mounting drawing panel per system part of a system view model, each on its own page of
 * a tab control with no visible tabs, and keeps the selected page, the view model's active system
 * part and the active panel in step. The constructor builds a panel for every existing part. It
 * then subscribes to additions and removals in the parts collection, so pages are inserted at the
 * part's index or torn down. Selecting a tab pushes its part into the view model as the active
 * part. The view model's ActiveSystemPart change calls UpdateActivePanel, which moves the tool and
 * background handlers to the matching panel.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using LanriDor.Components;
using LanriDor.Design;
using LanriDor.Design.Tools;
using INotifyPropertyChanged = System.ComponentModel.INotifyPropertyChanged;

namespace LanriDor.Forms
{
	internal sealed class MountingSystemControl : TfrmSystem
	{
		/// <summary>
		/// Narrows the base view model to SystemViewModel; the explicit cast throws if the base
		/// holds any other type.
		/// </summary>
		private SystemViewModel SystemViewModel { get { return (SystemViewModel) base.SystemViewModel; } }

		private readonly IObjectStorage<IViewModelContainer, VrfDrawing> _drawingStorage;
		private readonly TablessControl _tabControl;
		private MountingPanel _activePanel;
		/// <summary>
		/// Maps each tab page to the panel it contains; the selection handler indexes it directly,
		/// so every shown page must have an entry.
		/// </summary>
		private readonly Dictionary<TabPage, MountingPanel> _mountingPanels;
		/// <summary>
		/// Set while RemoveDrawingPanel runs. A dictionary entry is removed before its page, so a
		/// selection change raised by the page removal would otherwise look up a missing key.
		/// </summary>
		private bool _removingPanels;

		public MountingSystemControl(
			IObjectStorage<IViewModelContainer, VrfDrawing> drawingStorage,
			SystemViewModel systemViewModel)
			: base(systemViewModel)
		{
			_drawingStorage = drawingStorage;
			_mountingPanels = new Dictionary<TabPage, MountingPanel>();

			_tabControl = new TablessControl
			{
				Dock = DockStyle.Fill
			};
			DrawPanel.Controls.Add(_tabControl);

			// Call Control.Handle to make sure the tab control gets fully initialized:
			_ = _tabControl.Handle;

			// Create a panel for each viewmodel:
			for (int i = 0; i < systemViewModel.SystemParts.Count; i++)
			{
				AddDrawingPanel(systemViewModel.SystemParts[i], i);
			}

			_tabControl.SelectedIndexChanged += TabControlOnSelectedIndexChanged;
			// Needs at least one system part; with an empty collection TabPages[0] throws.
			_tabControl.SelectTab(_tabControl.TabPages[0]);

			// Binds _activePanel to the part the view model reports as active, which need not be
			// the first tab.
			UpdateActivePanel();

			NotifyCollectionChanged.Subscribe(SystemViewModel.SystemParts,
											  SystemViewModelOnSystemPartsAdded,
											  NotifyCollectionChangedAction.Add);
			NotifyCollectionChanged.Subscribe(SystemViewModel.SystemParts,
											  SystemViewModelOnSystemPartsRemoved,
											  NotifyCollectionChangedAction.Remove);

			NotifyPropertyChanged.Subscribe(SystemViewModel,
			                                "ActiveSystemPart",
			                                SystemOnActiveSystemPartChanged);
		}

		public override DrawingPanel ActiveDrawingPanel
		{
			get { return _activePanel; }
		}

		/// <summary>
		/// Linear scan over the panels; returns null when no panel shows the given container.
		/// </summary>
		internal DrawingPanel GetDrawingPanel(IViewModelContainer viewModelContainer)
		{
			return _mountingPanels
				.Where(pair => pair.Value.ViewModelContainer == viewModelContainer)
				.Select(pair => pair.Value)
				.FirstOrDefault();
		}

		/// <summary>
		/// Runs once per drawing. It unhooks itself on the first Rendered event, then zooms that
		/// drawing's panel to 100 %, repeating the zoom done in AddDrawingPanel once real rendering
		/// has happened.
		/// </summary>
		private void RenderedForTheFirstTime(object sender, EventArgs args)
		{
			((MountingDrawing) sender).Rendered -= RenderedForTheFirstTime;
			// The cast to object makes this a reference comparison against the sender.
			var renderedPanel = _mountingPanels.Values.FirstOrDefault(p => (object) p.Drawing == sender);
			if (renderedPanel != null)
				renderedPanel.ZoomTo100(false, false);
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);

			if (_activePanel != null)
				_activePanel.Focus();
		}

		private void SystemViewModelOnSystemPartsAdded(object sender, NotifyCollectionChangedEventArgs args)
		{
			// Inserts each new part at its current index in the collection, so tab order follows
			// collection order.
			foreach (SystemViewModel.SystemPart systemPart in args.NewItems)
			{
				AddDrawingPanel(systemPart, SystemViewModel.SystemParts.IndexOf(systemPart));
			}
		}

		private void SystemViewModelOnSystemPartsRemoved(object sender, NotifyCollectionChangedEventArgs args)
		{
			foreach (SystemViewModel.SystemPart systemPart in args.OldItems)
			{
				RemoveDrawingPanel(systemPart);
			}
		}

		private void AddDrawingPanel(SystemViewModel.SystemPart systemPart, int index)
		{
			// Split models get the split panel variant; both variants share the same storage and
			// view model.
			var drawingPanel = SystemViewModel.Model.IsSplit()
				                   ? new SplitMountingPanel(_drawingStorage, SystemViewModel, systemPart) {sa = TSApplication.Instance}
				                   : new MountingPanel(_drawingStorage, SystemViewModel, systemPart) {sa = TSApplication.Instance};
			// Both Name and DefaultFloor feed NameWithFloor, so either change refreshes the tab
			// caption through the same handler.
			NotifyPropertyChanged.Subscribe(systemPart, "Name", SystemPartOnNameChanged);
			NotifyPropertyChanged.Subscribe(systemPart, "DefaultFloor", SystemPartOnNameChanged);
			drawingPanel.Dock = DockStyle.Fill;
			drawingPanel.AutoScrollMargin = new Size(50, 50);
			string name = systemPart.NameWithFloor;
			var tabPage = new TabPage
			{
				Name = name,
				ToolTipText = name,
				Text = name
			};
			tabPage.Controls.Add(drawingPanel);

			// Add to the dictionary before inserting; the selection handler may run on insert and
			// looks the tab up, so an early selection change would throw if this order changed.
			_mountingPanels.Add(tabPage, drawingPanel);
			_tabControl.TabPages.Insert(index, tabPage);

			// Trigger rerendering to make sure the connectors/sockets are located at the correct position:
			drawingPanel.Drawing.SystemPart.Activate();

			// Zooms now and again on the first render via RenderedForTheFirstTime.
			drawingPanel.ZoomTo100(false, false);
			drawingPanel.Drawing.Rendered += RenderedForTheFirstTime;
		}

		private void RemoveDrawingPanel(IViewModelContainer viewModelContainer)
		{
			_removingPanels = true;
			// Walks pages from last to first so removing one does not shift indices still to be
			// visited. Every page whose panel shows the container is torn down, not only the
			// first.
			for (int i = _tabControl.TabCount - 1; i >= 0; i--)
			{
				// Relies on AddDrawingPanel placing the panel as each page's only and first
				// control.
				var drawingPanel =
					(MountingPanel) _tabControl.TabPages[i].Controls[0];

				if (drawingPanel.ViewModelContainer != viewModelContainer) continue;

				NotifyPropertyChanged.Unsubscribe(drawingPanel.Drawing.SystemPart, "Name", SystemPartOnNameChanged);
				NotifyPropertyChanged.Unsubscribe(drawingPanel.Drawing.SystemPart, "DefaultFloor", SystemPartOnNameChanged);

				// Call Deactivate to make sure the model is not included in undo/redo actions
				drawingPanel.Drawing.SystemPart.Deactivate();
				drawingPanel.Dispose();

				_mountingPanels.Remove(_tabControl.TabPages[i]);
				_tabControl.TabPages.Remove(_tabControl.TabPages[i]);
			}
			_removingPanels = false;
		}

		private void TabControlOnSelectedIndexChanged(object sender, EventArgs eventArgs)
		{
			if (_removingPanels) return;

			// SelectedTab is null once no pages remain, and a null key makes the indexer throw;
			// the guard above keeps removal from reaching this.
			var drawingPanel = _mountingPanels[_tabControl.SelectedTab];
			SystemViewModel.SetActiveSystemPart(drawingPanel.Drawing.SystemPart);
		}

		protected override void Dispose(bool disposing)
		{
			// A second Dispose returns here, so subscriptions are not removed and panels not
			// disposed twice.
			if (IsDisposed) return;

			if (disposing)
			{
				NotifyCollectionChanged.Unsubscribe(SystemViewModel.SystemParts, SystemViewModelOnSystemPartsAdded, NotifyCollectionChangedAction.Add);
				NotifyCollectionChanged.Unsubscribe(SystemViewModel.SystemParts, SystemViewModelOnSystemPartsRemoved, NotifyCollectionChangedAction.Remove);
				NotifyPropertyChanged.Unsubscribe(SystemViewModel, "ActiveSystemPart", SystemOnActiveSystemPartChanged);

				// Mirrors the detach at the start of UpdateActivePanel for the panel that
				// currently holds the tool and background handlers.
				if (_activePanel != null)
				{
					_activePanel.Drawing.ToolChanged -= MountingDrawingOnToolChanged;
					NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "BackgroundImageOpacity", UpdateCaptionForOpacityTracker);
					NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "BackgroundImage", UpdateCaptionForOpacityTracker);
					NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "DxfDocument", UpdateCaptionForOpacityTracker);
				}

				// Disposes every registered panel, the active one included; the dictionary itself
				// is not cleared.
				foreach (var drawingPanel in _mountingPanels.Values)
				{
					NotifyPropertyChanged.Unsubscribe(drawingPanel.Drawing.SystemPart, "Name", SystemPartOnNameChanged);
					NotifyPropertyChanged.Unsubscribe(drawingPanel.Drawing.SystemPart, "DefaultFloor", SystemPartOnNameChanged);
					drawingPanel.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void SystemOnActiveSystemPartChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			UpdateActivePanel();
		}

		private void UpdateActivePanel()
		{
			// Detaches the previous panel first so it stops driving tool and opacity updates. Then
			// the panel whose container is the active part has its page selected, receives the
			// handlers, reports its current tool and refreshes the main form's background colour
			// and opacity range. If no panel matches, _activePanel keeps the old panel with its
			// handlers removed, and OnDrawingChanged is still raised.
			if (_activePanel != null)
			{
				_activePanel.Drawing.ToolChanged -= MountingDrawingOnToolChanged;
				NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "BackgroundImageOpacity", UpdateCaptionForOpacityTracker);
				NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "BackgroundImage", UpdateCaptionForOpacityTracker);
				NotifyPropertyChanged.Unsubscribe(_activePanel.Drawing.SystemPart, "DxfDocument", UpdateCaptionForOpacityTracker);
			}
			foreach (var drawingPanel in _mountingPanels)
			{
				if (drawingPanel.Value.ViewModelContainer != SystemViewModel.ActiveSystemPart) continue;

				_tabControl.SelectedTab = drawingPanel.Key;
				_activePanel = drawingPanel.Value;
				_activePanel.Drawing.ToolChanged += MountingDrawingOnToolChanged;
				NotifyPropertyChanged.Subscribe(_activePanel.Drawing.SystemPart, "BackgroundImageOpacity", UpdateCaptionForOpacityTracker);
				NotifyPropertyChanged.Subscribe(_activePanel.Drawing.SystemPart, "BackgroundImage", UpdateCaptionForOpacityTracker);
				NotifyPropertyChanged.Subscribe(_activePanel.Drawing.SystemPart, "DxfDocument", UpdateCaptionForOpacityTracker);
				_activePanel.Focus();
				OnToolChanged(new ToolEventArgs(_activePanel.Drawing.Tool));
				TfrmMain.Current.UpdateBackgroundColorButton(_activePanel.Drawing.SystemPart.BackgroundColor);
				TfrmMain.Current.UpdateOpacityRange();
			}
			TfrmMain.Current.OnDrawingChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Static because it only forwards to the main form, whichever part raised the change.
		/// </summary>
		private static void UpdateCaptionForOpacityTracker(object sender, PropertyChangedEventArgs e)
		{
			TfrmMain.Current.UpdateOpacityRange();
		}

		private void MountingDrawingOnToolChanged(object sender, ToolEventArgs args)
		{
			OnToolChanged(args);
		}

		private void SystemPartOnNameChanged(object sender, PropertyChangedEventArgs args)
		{
			// Recaptions the first page whose panel shows the sender and stops; pages of other
			// parts keep their captions.
			var systemPart = (SystemViewModel.SystemPart) sender;
			foreach (TabPage tabPage in _tabControl.TabPages)
			{
				if (((MountingPanel) tabPage.Controls[0]).ViewModelContainer != systemPart) continue;

				string name = systemPart.NameWithFloor;
				tabPage.Name = name;
				tabPage.ToolTipText = name;
				tabPage.Text = name;
				return;
			}
		}
	}
}
