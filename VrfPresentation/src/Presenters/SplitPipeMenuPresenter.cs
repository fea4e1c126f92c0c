using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf.Presentation.ViewModels.Mounting;
using SystemPart = Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;

namespace Vrf.Presentation.Presenters
{
    /// <summary>
    /// Represents the presenter for the split pipe menu.
    /// </summary>
    public sealed class SplitPipeMenuPresenter : IDisposable
    {
        private ContextMenuStrip _owner;
        private bool _isDisposed;

        private readonly Func<IEnumerable<SystemPart>> _systemPartsProvider;
        private readonly Func<Point2D> _locationProvider;
        private readonly Func<PipeViewModel> _pipeProvider;
        private readonly ToolStripMenuItem _rootItem;
        private readonly ToolStripMenuItem _moveDownstream;
        private readonly ToolStripMenuItem _moveUpstream;
        private readonly List<MenuItemPresenter> _presenters = new List<MenuItemPresenter>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SplitPipeMenuPresenter"/> class, placed in the
        /// specified root menu item.
        /// </summary>
        /// <param name="systemPartsProvider">
        /// A function that provides available system parts with that to split the pipe.
        /// </param>
        /// <param name="locationProvider">
        /// A function that provides the current location to place the split connector.
        /// </param>
        /// <param name="pipeProvider">
        /// A function that provides the pipe to split.
        /// </param>
        /// <param name="rootItem">
        /// The item that provides the access to the pipe splitting options.
        /// </param>
        /// <param name="icon">
        /// Provides an icon for the root item if it is set to; <c>null</c> otherwise.
        /// The default is <c>null</c>.
        /// </param>
        /// <exception cref="System.ArgumentNullException">
        /// Any of <paramref name="systemPartsProvider"/>, <paramref name="locationProvider"/>, <paramref name="pipeProvider"/>, or
        /// <paramref name="rootItem"/> is <c>null</c>.
        /// </exception>
        public SplitPipeMenuPresenter(Func<IEnumerable<SystemPart>> systemPartsProvider, Func<Point2D> locationProvider,
                                      Func<PipeViewModel> pipeProvider, ToolStripMenuItem rootItem, Image icon = null)
        {
            if (systemPartsProvider == null)
            {
                throw new ArgumentNullException("systemPartsProvider");
            }

            if (locationProvider == null)
            {
                throw new ArgumentNullException("locationProvider");
            }

            if (pipeProvider == null)
            {
                throw new ArgumentNullException("pipeProvider");
            }

            if (rootItem == null)
            {
                throw new ArgumentNullException("rootItem");
            }

            _systemPartsProvider = systemPartsProvider;
            _locationProvider = locationProvider;
            _pipeProvider = pipeProvider;
            _rootItem = rootItem;

            _moveUpstream = new ToolStripMenuItem(LanriDor.TSApplication.Instance.translateString(1562));
            _moveDownstream = new ToolStripMenuItem(LanriDor.TSApplication.Instance.translateString(1563));

            var upDownMenu = new EnhancedContextMenuStrip();

            upDownMenu.Items.Add(_moveUpstream);
            upDownMenu.Items.Add(_moveDownstream);

            // The root drop-down always holds the upstream and downstream items in that order.
            // Only their own drop-downs are replaced.
            MenuItem.DropDown = upDownMenu;
            MenuItem.Text = RootText;
            MenuItem.Image = icon;
            MenuItem.OwnerChanged += RootMenuItemOnOwnerChanged;
        }

        /// <summary>
        /// Gets or sets text to display in the menu item.
        /// </summary>
        public string RootText
        {
            // Only this class reads the text, and it is re-applied on every opening.
            private get; set;
        }

        private ToolStripMenuItem MenuItem
        {
            get { return _rootItem; }
        }

        /// <summary>
        /// Releases all resources used by this <see cref="SplitPipeMenuPresenter"/>.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// The Opening handler follows whichever ContextMenuStrip currently owns the root item. It
        /// is detached from the previous owner so a former menu no longer triggers rebuilds.
        /// </summary>
        private void RootMenuItemOnOwnerChanged(object sender, EventArgs eventArgs)
        {
            // An unchanged owner already has the handler attached, and attaching again would
            // rebuild twice per opening.
            if (_owner == MenuItem.Owner)
            {
                return;
            }

            if (_owner != null)
            {
                _owner.Opening -= ContextMenuStripOpening;
            }

            // An owner that is not a ContextMenuStrip leaves _owner null, so the submenus are not
            // rebuilt until the item moves to one.
            _owner = MenuItem.Owner as ContextMenuStrip;
            if (_owner != null)
            {
                _owner.Opening += ContextMenuStripOpening;
            }
        }

        private void ContextMenuStripOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every opening rebuilds both submenus, so the drop-downs from the previous opening
            // are released first. The two fixed items stay and receive new drop-downs further
            // down.
            _moveUpstream.DropDown.Dispose();
            _moveDownstream.DropDown.Dispose();
            _rootItem.Text = RootText;

            foreach (var m in _presenters)
            {
                m.Dispose();
            }

            var allParts = _systemPartsProvider();
            // A null parts list disables the item but keeps it visible, while a null pipe hides
            // it.
            if (allParts == null)
            {
                MenuItem.Enabled = false; // Operation is not possible (i.e. there are no parts).
                return;
            }

            var pipeViewModel = _pipeProvider();
            if (pipeViewModel == null)
            {
                MenuItem.Visible = false; // The pipe isn't applicable.
                return;
            }

            // A previous opening may have hidden the item, so it is shown again here.
            MenuItem.Visible = true;

            // The pipe and the point are read once per opening, and every click handler uses these
            // values even if the pointer has moved since.
            var worldPoint = _locationProvider();

            // Copying the parts enumerates the provider only once for both the check and the loop.
            // An empty list leaves the item disabled with emptied submenus.
            var systemParts = new List<SystemPart>(allParts);
            var anyActiveParts = systemParts.Any();
            MenuItem.Text = RootText;
            MenuItem.Enabled = anyActiveParts;
            if (anyActiveParts)
            {
                var upstreamMenu = new EnhancedContextMenuStrip();
                var downstreamMenu = new EnhancedContextMenuStrip();

                // Set up items.
                foreach (var sPart in systemParts)
                {
                    var systemViewModel = sPart.SystemViewModel;

                    //
                    // Upstream.
                    //
                    var upstreamItem = new ToolStripMenuItem(sPart.Name);

                    upstreamItem.Click += (menu, args) =>
                    {
                        bool doIt = true;
                        // Wiring is checked on the active system part when the item is clicked,
                        // not when the menu opens. Choosing Cancel leaves the pipe unsplit.
                        if (systemViewModel.ActiveSystemPart.ViewModels.OfType<GroupWireViewModel>().Any() ||
                            systemViewModel.ActiveSystemPart.ViewModels.OfType<ControlWireViewModel>().Any())
                        {
                            doIt = LanriDor.TSApplication.Instance.translator.translateDialog(1566,6,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK;
                        }
                        if (doIt)
                        {
                            // The last argument is true for the upstream entry and false for the
                            // downstream one.
                            systemViewModel.RecordSplitPipeByConnectorAction(pipeViewModel, worldPoint, sPart,true);
                        }
                    };

                    upstreamMenu.Items.Add(upstreamItem);

                    //
                    // Downstream.
                    //
                    var downstreamItem = new ToolStripMenuItem(sPart.Name);

                    downstreamItem.Click += (menu, args) =>
                    {
                        bool doIt = true;
                        if (systemViewModel.ActiveSystemPart.ViewModels.OfType<GroupWireViewModel>().Any() ||
                            systemViewModel.ActiveSystemPart.ViewModels.OfType<ControlWireViewModel>().Any())
                        {
                            doIt = LanriDor.TSApplication.Instance.translator.translateDialog(1566,6,MessageBoxButtons.OKCancel,MessageBoxIcon.Warning) == DialogResult.OK;
                        }
                        if (doIt)
                        {
                            systemViewModel.RecordSplitPipeByConnectorAction(pipeViewModel, worldPoint, sPart,false);
                        }
                    };

                    downstreamMenu.Items.Add(downstreamItem);
                }

                _moveUpstream.DropDown = upstreamMenu;
                _moveDownstream.DropDown = downstreamMenu;

                // Items were set, so enable this item.
                MenuItem.Enabled = _moveDownstream.HasDropDownItems && _moveUpstream.HasDropDownItems;
            }
        }

        private void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }

            // Detaching events touches managed objects, so it happens only on an explicit Dispose,
            // never from the finalizer. Repeated calls do nothing.
            if (disposing)
            {
                MenuItem.OwnerChanged -= RootMenuItemOnOwnerChanged;
                if (_owner != null)
                {
                    _owner.Opening -= ContextMenuStripOpening;
                }

                foreach (var p in _presenters)
                {
                    p.Dispose();
                }

                _isDisposed = true;
            }
        }

        ~SplitPipeMenuPresenter()
        {
            Dispose(false);
        }
    }
}
