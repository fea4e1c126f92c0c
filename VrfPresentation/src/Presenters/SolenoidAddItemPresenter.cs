/*
 * Builds a context-menu entry that offers to attach an increasing pipe to a selected four-slot
 * solenoid. The new pipe leads either to a new solenoid element (called hrbox here) or to a
 * header, in both the principle and the mounting diagrams. The constructor watches the root item's
 * OwnerChanged event and hooks the Opening event of the ContextMenuStrip that owns it. Each
 * opening rebuilds the drop-down from the selected object and the SVK provider. A click runs one
 * of two static methods, each of which records add and connect actions inside one transaction on
 * the element's system. Dispose unhooks both events and disposes the items this presenter created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf.Actions;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor;
using SystemViewModel_Principle = Vrf.Presentation.ViewModels.Principle.SystemViewModel;
using SystemViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using SolenoidViewModel_Principle = Vrf.Presentation.ViewModels.Principle.SolenoidViewModel;
using SolenoidViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.SolenoidViewModel;
using PipeViewModel_Principle = Vrf.Presentation.ViewModels.Principle.PipeViewModel;
using PipeViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.PipeViewModel;
using CommunicationPointViewModel_Principle = Vrf.Presentation.ViewModels.Principle.CommunicationPointViewModel;
using CommunicationPointViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.CommunicationPointViewModel;

namespace Vrf.Presentation.Presenters
{
    /// <summary>
    /// The presenter owns only the drop-down items it creates. The root item and its owning strip
    /// are only subscribed to and are never disposed here.
    /// </summary>
    public sealed class SolenoidAddItemPresenter : IDisposable
    {
        private readonly ToolStripMenuItem _rootMenuItem;
        private readonly Func<IEnumerable<TSSVK>> _svkProvider;
        private readonly Func<object> _selectedObjectProvider;
        /// <summary>
        /// Mirrors the items added to the root's drop-down, so they can be disposed on the next
        /// opening and in Dispose. Clearing DropDownItems only detaches them.
        /// </summary>
        private readonly List<ToolStripMenuItem> _dropDownItems = new List<ToolStripMenuItem>();
        private readonly Image _dropDownItemIcon;
        /// <summary>
        /// Remembers which ContextMenuStrip currently carries the Opening handler, so that handler
        /// can be removed when the root item moves or the presenter is disposed.
        /// </summary>
        private ContextMenuStrip _owner;

        public SolenoidAddItemPresenter(Func<object> selectedObjectProvider, Func<IEnumerable<TSSVK>> svkProvider, ToolStripMenuItem rootMenuItem, Image icon = null, Image dropDownItemIcon = null)
        {
            // Only the SVK provider and the root item are checked here. selectedObjectProvider is
            // stored as given and called on every menu opening.
            if (svkProvider == null)
                throw new ArgumentNullException("svkProvider");
            if (rootMenuItem == null)
                throw new ArgumentNullException("rootMenuItem");

            _selectedObjectProvider = selectedObjectProvider;
            _svkProvider = svkProvider;
            _rootMenuItem = rootMenuItem;
            _dropDownItemIcon = dropDownItemIcon;
            RootMenuItem.Image = icon;
            // Hooking OwnerChanged lets the presenter be created before the item sits in a menu.
            // The Opening hook is attached once an owner appears.
            RootMenuItem.OwnerChanged += OnRootMenuItemOwnerChanged;
        }

        public string RootMenuItemText
        {
            get { return _rootMenuItem.Text; }
            set { _rootMenuItem.Text = value; }
        }

        public bool IsDisposed { get; private set; }

        public ToolStripMenuItem RootMenuItem { get { return _rootMenuItem; } }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void OnRootMenuItemOwnerChanged(object sender, EventArgs e)
        {
            // A repeated notification for the same owner is ignored, so the Opening handler is
            // never attached twice.
            if (_owner == RootMenuItem.Owner)
                return;

            if (_owner != null)
                _owner.Opening -= OnContextMenuStripOpening;

            // An owner that is not a ContextMenuStrip yields null here, which leaves no Opening
            // handler attached.
            _owner = RootMenuItem.Owner as ContextMenuStrip;

            if (_owner != null)
                _owner.Opening += OnContextMenuStripOpening;
        }

        private void OnContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            // Items are rebuilt on every opening. The previous ones are detached, disposed and
            // forgotten before the current selection is examined.
            RootMenuItem.DropDownItems.Clear();
            foreach (var item in _dropDownItems)
                item.Dispose();
            _dropDownItems.Clear();

            var viewModel = _selectedObjectProvider() as SystemElementViewModel;

            // When the selection fails validation, the whole root entry is hidden rather than
            // shown empty.
            if (!ValidateItemForIncrease(viewModel))
            {
                RootMenuItem.Visible = false;
                return;
            }

            RootMenuItem.Visible = true;
            // Only SVK types with exactly four indoor connections are offered, in ascending Order.
            // Each one is then compared against the selected solenoid's model.
            foreach (var item in _svkProvider().Where(svk => svk.IndoorConnections == 4).OrderBy(svk => svk.Order))
            {
                // A principle solenoid view model supplies its Model directly; any other view
                // model is cast as a mounting solenoid view model. Validation has already required
                // a SolenoidModel.
                var model = viewModel is SolenoidViewModel_Principle
                    ? (viewModel as SolenoidViewModel_Principle).Model
                    : (viewModel as SolenoidViewModel_Mouting).Model;


                // Each SVK whose lessThanKW equals the selected solenoid's adds one pair of items,
                // so several equal matches produce several pairs.
                if (item.lessThanKW == model.DataObject.lessThanKW)
                {
                    // The SVK model name passed to the constructor is replaced two lines below by
                    // a caption from TSApplication's translateString.
                    var helperboxHeaderItem = new ToolStripMenuItem(item.model);
                    helperboxHeaderItem.Image = _dropDownItemIcon;
                    helperboxHeaderItem.Text = TSApplication.Instance.translateString(74);
                    RootMenuItem.DropDownItems.Add(helperboxHeaderItem);
                    _dropDownItems.Add(helperboxHeaderItem);

                    // This item's click runs IncreasHRBoxWithHRBox and the next item's click runs
                    // IncreaseHRBoxWithHeader. Both lambdas capture the view model read during
                    // this opening.
                    helperboxHeaderItem.Click += (o, args) => { IncreasHRBoxWithHRBox(viewModel); };


                    var helperboxHRBoxItem = new ToolStripMenuItem(item.model);
                    helperboxHRBoxItem.Image = _dropDownItemIcon;
                    helperboxHRBoxItem.Text = TSApplication.Instance.translateString(653);
                    RootMenuItem.DropDownItems.Add(helperboxHRBoxItem);
                    _dropDownItems.Add(helperboxHRBoxItem);
                    helperboxHRBoxItem.Click += (o, args) => { IncreaseHRBoxWithHeader(viewModel); };
                }
            }
        }

        /// <summary>
        /// Records several steps in one transaction: a new hrbox solenoid placed right of the
        /// selected solenoid, an increasing pipe from the solenoid's last slot to the hrbox, and
        /// the two connections. Calculations are suspended first. The resume and save actions are
        /// recorded only after both diagram branches, and the transaction is committed at the very
        /// end.
        /// </summary>
        static void IncreasHRBoxWithHRBox(SystemElementViewModel viewModel)
        {
            using (var transaction = viewModel.System.ActionManager.CreateTransaction())
            {
                viewModel.System.RecordSuspendCalculationsAction();
                // The principle and mounting cases are two independent if checks. A system of
                // neither type records only the suspend, resume and save actions.
                if (viewModel.System is SystemViewModel_Principle)
                {
                    var systemViewModel = (SystemViewModel_Principle)viewModel.System;
                    var solenoidViewModel = (SolenoidViewModel_Principle)viewModel;

                    // add hrbox
                    var hrboxViewModel = new SolenoidViewModel_Principle(3)
                    {
                        Location = solenoidViewModel.Location.Add(systemViewModel.MinorGridStep * 10, 0)
                    };
                    // Principle placement is measured in grid steps. The hrbox sits ten minor
                    // steps to the right, so a step of 8 gives an x offset of 80.
                    systemViewModel.RecordAddViewModelAction(hrboxViewModel);

                    // add increase pipe
                    var pipeViewModel = new PipeViewModel_Principle();
                    pipeViewModel.IsIncreasingPipe = true;
                    // The pipe starts at the solenoid's last slot, (SlotsQty - 1) grid steps to
                    // the right. With the four slots that validation requires and a step of 8,
                    // that is 3 * 8 = 24.
                    pipeViewModel.AddPointFirst(new CommunicationPointViewModel_Principle(solenoidViewModel.Location.Add((solenoidViewModel.DataObject.SlotsQty - 1) * systemViewModel.MinorGridStep, 0)));

                    pipeViewModel.AddPointLast(new CommunicationPointViewModel_Principle(hrboxViewModel.Location));
                    systemViewModel.RecordAddViewModelAction(pipeViewModel);

                    // connect pipes with solenoid
                    systemViewModel.RecordConnectAction(solenoidViewModel, pipeViewModel.EndPoint1);
                    // EndPoint1 is joined to the solenoid and EndPoint2 to the hrbox, in the same
                    // order the two points were added.
                    systemViewModel.RecordConnectAction(hrboxViewModel, pipeViewModel.EndPoint2);

                    // The length from the DefaultIncreasingPipeLengthToValveBox parameter is
                    // written directly onto the legacy model after the pipe has been recorded.
                    pipeViewModel.Model.LegacyModel.pipeLength = ExtraData.GetParam<float>(SimpleDataParams.DefaultIncreasingPipeLengthToValveBox);
                }

                if (viewModel.System is SystemViewModel_Mouting)
                {
                    // The length is read before anything else because the mounting layout also
                    // uses it to space the hrbox away from the solenoid.
                    float length = ExtraData.GetParam<float>(SimpleDataParams.DefaultIncreasingPipeLengthToValveBox);
                    var systemViewModel = (SystemViewModel_Mouting)viewModel.System;
                    var solenoidViewModel = (SolenoidViewModel_Mouting)viewModel;

                    // add hrbox
                    var hrboxViewModel = new SolenoidViewModel_Mouting(3)
                    {
                        Location = solenoidViewModel.Location.Add(((solenoidViewModel.DataObject.SlotsQty -1) * solenoidViewModel.SlotWidth / 100d) / systemViewModel.ActiveSystemPart.Scale + length / systemViewModel.ActiveSystemPart.Scale, 0)
                    };

                    // Offsets are converted to diagram units: slot widths are divided by 100, then
                    // the result and the length are divided by the active part's Scale. For 4
                    // slots, SlotWidth 50, length 3 and Scale 2, the hrbox lands (3*50/100)/2 +
                    // 3/2 = 2.25 to the right. Elements are added to ActiveSystemPart.
                    systemViewModel.RecordAddViewModelAction(systemViewModel.ActiveSystemPart, hrboxViewModel);

                    // add increase pipe
                    var pipeViewModel = new PipeViewModel_Mouting();
                    pipeViewModel.IsIncreasingPipe = true;
                    // The pipe's first point sits at the last slot: the same scaled offset without
                    // the length term, which is 0.75 in the example above.
                    pipeViewModel.AddPointFirst(new CommunicationPointViewModel_Mouting(systemViewModel, solenoidViewModel.Location.Add((solenoidViewModel.DataObject.SlotsQty - 1) * solenoidViewModel.SlotWidth / 100d / systemViewModel.ActiveSystemPart.Scale)));

                    var ep2 = new CommunicationPointViewModel_Mouting(systemViewModel, hrboxViewModel.Location);
                    pipeViewModel.AddPointLast(ep2);
                    systemViewModel.RecordAddViewModelAction(systemViewModel.ActiveSystemPart, pipeViewModel);

                    // connect pipes with solenoid
                    systemViewModel.RecordConnectAction(solenoidViewModel, pipeViewModel.EndPoint1);
                    systemViewModel.RecordConnectAction(hrboxViewModel, pipeViewModel.EndPoint2);

                    pipeViewModel.Model.LegacyModel.pipeLength = ExtraData.GetParam<float>(SimpleDataParams.DefaultIncreasingPipeLengthToValveBox);
                }
                // Resume and save follow both branches, closing the suspend recorded at the top of
                // the transaction.
                viewModel.System.RecordResumeCalculationsAction();
                viewModel.System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Same sequence as IncreasHRBoxWithHRBox, but the far end is a header: a HeaderViewModel
        /// in the principle view and an increasing PipeBranchViewModel in the mounting view. The
        /// pipe length comes from DefaultIncreasingPipeLengthToHeader. In the principle view the pipe start uses
        /// IndoorConnectionsCount rather than SlotsQty.
        /// </summary>
        static void IncreaseHRBoxWithHeader(SystemElementViewModel viewModel)
        {
            using (var transaction = viewModel.System.ActionManager.CreateTransaction())
            {
                viewModel.System.RecordSuspendCalculationsAction();
                if (viewModel.System is SystemViewModel_Principle)
                {
                    var systemViewModel = (SystemViewModel_Principle)viewModel.System;
                    var solenoidViewModel = (SolenoidViewModel_Principle)viewModel;

                    // add header
                    var headerViewModel = new Vrf.Presentation.ViewModels.Principle.HeaderViewModel()
                    {
                        Location = solenoidViewModel.Location.Add(systemViewModel.MinorGridStep * 10, 0)
                    };
                    // The principle header is placed ten minor grid steps to the right, just like
                    // the hrbox.
                    systemViewModel.RecordAddViewModelAction(headerViewModel);

                    // add increase pipe
                    var pipeViewModel = new PipeViewModel_Principle();
                    pipeViewModel.IsIncreasingPipe = true;

                    // ep1
                    pipeViewModel.AddPointLast(new CommunicationPointViewModel_Principle(solenoidViewModel.Location.Add((solenoidViewModel.IndoorConnectionsCount - 1) * systemViewModel.MinorGridStep, 0)));

                    // ep2
                    pipeViewModel.AddPointLast(new CommunicationPointViewModel_Principle(headerViewModel.Location));

                    // Both points were appended in order, solenoid point first and header point
                    // second. The connect calls below pair EndPoint1 with the solenoid and
                    // EndPoint2 with the header.
                    systemViewModel.RecordAddViewModelAction(pipeViewModel);

                    // connect pipes with solenoid
                    systemViewModel.RecordConnectAction(solenoidViewModel, pipeViewModel.EndPoint1);
                    systemViewModel.RecordConnectAction(headerViewModel, pipeViewModel.EndPoint2);

                    pipeViewModel.Model.LegacyModel.pipeLength = ExtraData.GetParam<float>(SimpleDataParams.DefaultIncreasingPipeLengthToHeader);
                }

                if (viewModel.System is SystemViewModel_Mouting)
                {
                    float length = ExtraData.GetParam<float>(SimpleDataParams.DefaultIncreasingPipeLengthToHeader);
                    var systemViewModel = (SystemViewModel_Mouting)viewModel.System;
                    var solenoidViewModel = (SolenoidViewModel_Mouting)viewModel;

                    // add header
                    var headerViewModel = new Vrf.Presentation.ViewModels.Mounting.PipeBranchViewModel(isIncreasing: true)
                    {
                        Location = solenoidViewModel.Location.Add((solenoidViewModel.DataObject.SlotsQty - 1) * solenoidViewModel.SlotWidth / 100d / systemViewModel.ActiveSystemPart.Scale + length / systemViewModel.ActiveSystemPart.Scale, 0)
                    };

                    // The mounting header is placed with the same scaled offset formula as the
                    // mounting hrbox, with the length taken from the header parameter instead.
                    systemViewModel.RecordAddViewModelAction(systemViewModel.ActiveSystemPart, headerViewModel);

                    // add increase pipe
                    var pipeViewModel = new PipeViewModel_Mouting();
                    pipeViewModel.IsIncreasingPipe = true;

                    // ep1
                    pipeViewModel.AddPointFirst(new CommunicationPointViewModel_Mouting(systemViewModel, solenoidViewModel.Location.Add((solenoidViewModel.DataObject.SlotsQty - 1) * solenoidViewModel.SlotWidth / 100d / systemViewModel.ActiveSystemPart.Scale, 0)));

                    // ep2
                    var ep2 = new CommunicationPointViewModel_Mouting(systemViewModel, headerViewModel.Location);
                    pipeViewModel.AddPointLast(ep2);


                    systemViewModel.RecordAddViewModelAction(systemViewModel.ActiveSystemPart, pipeViewModel);

                    // connect pipes with solenoid
                    systemViewModel.RecordConnectAction(solenoidViewModel, pipeViewModel.EndPoint1);
                    systemViewModel.RecordConnectAction(headerViewModel, pipeViewModel.EndPoint2);

                    // The length read at the start of this branch is reused here rather than read
                    // again.
                    pipeViewModel.Model.LegacyModel.pipeLength = length;
                }


                viewModel.System.RecordResumeCalculationsAction();
                viewModel.System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Accepts only a non-null element whose Model is a SolenoidModel with exactly four slots
        /// and no connected increasing pipe. Any other selection hides the menu entry.
        /// </summary>
        private bool ValidateItemForIncrease(SystemElementViewModel viewModel)
        {
            if (viewModel == null)
                return false;
            var model = viewModel.Model as SolenoidModel;
            if (model == null)
                return false;
            if (model.DataObject.SlotsQty != 4)
                return false;
            // dont show incrased pipe in already increased components
            if (model.GetConnections<PipeModel>().Any(p => p.Communication.IsIncreasingPipe))
                return false;
            return true;
        }

        /// <summary>
        /// Unhooks OwnerChanged and Opening and disposes the created drop-down items, but only on
        /// an explicit Dispose. The finalizer path only sets IsDisposed.
        /// </summary>
        private void Dispose(bool dispossing)
        {
            // Second and later calls return at once.
            if (IsDisposed)
                return;

            IsDisposed = true;
            if (dispossing)
            {
                RootMenuItem.OwnerChanged -= OnRootMenuItemOwnerChanged;
                if (_owner != null)
                    _owner.Opening -= OnContextMenuStripOpening;
                foreach (var menuItem in _dropDownItems)
                    menuItem.Dispose();
            }
        }

        ~SolenoidAddItemPresenter()
        {
            Dispose(false);
        }
    }
}
