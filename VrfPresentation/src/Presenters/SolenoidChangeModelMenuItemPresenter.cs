/*
 * Supplies a context-menu entry listing the solenoid models that the selected solenoid can be
 * switched to. On an owner change the presenter hooks the owning ContextMenuStrip's Opening event.
 * Each opening disposes the previous drop-down items and reads the allowed combinations for the
 * solenoid's current model. It resolves each target through TALVATOData and adds one item per
 * target, ordered by Order. A click records a manual model-change action on the solenoid's system.
 * A static helper that records a model change and the pipe disconnections it implies sits
 * alongside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Vrf.Actions;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor;
using SystemViewModel_Principle = Vrf.Presentation.ViewModels.Principle.SystemViewModel;
using SystemViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
using SolenoidViewModel_Principle = Vrf.Presentation.ViewModels.Principle.SolenoidViewModel;
using PipeViewModel_Mouting = Vrf.Presentation.ViewModels.Mounting.PipeViewModel;
using CommunicationPointViewModel_Principle = Vrf.Presentation.ViewModels.Principle.CommunicationPointViewModel;
using Vrf.Core;

namespace Vrf.Presentation.Presenters
{
    public sealed class SolenoidChangeModelMenuItemPresenter : IDisposable
    {
        private readonly ToolStripMenuItem _rootMenuItem;
        private readonly Func<IEnumerable<TSSVKContextMenuCombination>> _svkCombinationsProvider;
        private readonly Func<object> _selectedObjectProvider;
        private readonly List<ToolStripMenuItem> _dropDownItems = new List<ToolStripMenuItem>();
        private readonly Image _dropDownItemIcon;
        private ContextMenuStrip _owner;

        public SolenoidChangeModelMenuItemPresenter(Func<object> selectedObjectProvider, Func<IEnumerable<TSSVKContextMenuCombination>> svkCombinationsProvider, ToolStripMenuItem rootMenuItem, Image icon = null, Image dropDownItemIcon = null)
        {
            if (svkCombinationsProvider == null)
                throw new ArgumentNullException("svkProvider");
            if (rootMenuItem == null)
                throw new ArgumentNullException("rootMenuItem");

            _selectedObjectProvider = selectedObjectProvider;
            _svkCombinationsProvider = svkCombinationsProvider;
            _rootMenuItem = rootMenuItem;
            _dropDownItemIcon = dropDownItemIcon;
            RootMenuItem.Image = icon;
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
            if (_owner == RootMenuItem.Owner)
                return;

            if (_owner != null)
                _owner.Opening -= OnContextMenuStripOpening;

            _owner = RootMenuItem.Owner as ContextMenuStrip;

            if (_owner != null)
                _owner.Opening += OnContextMenuStripOpening;
        }

        private void OnContextMenuStripOpening(object sender, CancelEventArgs e)
        {
            RootMenuItem.DropDownItems.Clear();
            foreach (var item in _dropDownItems)
                item.Dispose();
            _dropDownItems.Clear();

            var viewModel = _selectedObjectProvider() as SystemElementViewModel;
            // solenoidModel is taken through ISolenoidViewModel, separately from the
            // SystemElementViewModel.Model that validation inspects.
            SolenoidModel solenoidModel = viewModel is ISolenoidViewModel ? (viewModel as ISolenoidViewModel).Model : null;

            // The root starts hidden on every opening and is shown only once at least one target
            // item has been added, so an empty list shows no entry.
            RootMenuItem.Visible = false;
            if (!ValidateItemForIncrease(viewModel))
            {                
                return;
            }            

            // Combinations whose FromSVKId matches the current model's Id are mapped by ToSVKId to
            // SVK data objects, then sorted by Order.
            foreach (var item in _svkCombinationsProvider().Where(comb => comb.FromSVKId == solenoidModel.DataObject.Id).Select(comb => TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId(comb.ToSVKId)).OrderBy(svk => svk.Order))
            {
                // A composite target is skipped when any indoor-side pipe carries a
                // downstreamCapacity above its lessThanKW. For example, a pipe at 20 rules out a
                // target whose lessThanKW is 16.
                if(item.IsComposite && solenoidModel.IndoorSidePipes.Any(p=>p.LegacyModel.downstreamCapacity > item.lessThanKW))
                    continue;
                var itemMenu = new ToolStripMenuItem(item.model);
                itemMenu.Image = _dropDownItemIcon;
                RootMenuItem.DropDownItems.Add(itemMenu);
                _dropDownItems.Add(itemMenu);                
                RootMenuItem.Visible = true;
                // The click captures this opening's view model and target item, and records the
                // change with the target's Id.
                itemMenu.Click += (o, args) => { (viewModel as ItemViewModelBase).System.RecordSolenoidManualChangeModelAction(viewModel as ISolenoidViewModel, item.Id); };
            }
        }

        /// <summary>
        /// Records the ModelId change, then walks the solenoid's non-3-way pipe endpoints against a
        /// budget equal to the new SVK's indoor connections. A pipe costs 2 when its
        /// downstreamCapacity exceeds 16 and 1 otherwise; a pipe that no longer fits is
        /// disconnected, otherwise its cost is deducted. With a budget of 3 and pipes at 20, 10 and
        /// 10, the first two use 2 and 1, and the third finds 0 left and is disconnected.
        /// </summary>
        static void ChangeSolenoidModelMenuAction(SystemElementViewModel viewModel, SolenoidModel solenoidModel, TSSVK svk)
        {
            using (var transaction = viewModel.System.ActionManager.CreateTransaction())
            {
                viewModel.System.RecordSuspendCalculationsAction();
                viewModel.System.RecordSetPropertyAction(solenoidModel, "ModelId", svk.Id, null);

                var disconnectPipes = ((ItemViewModelBase)viewModel).GetEndPoints<CommunicationViewModelBase>().Where(p => p.Communication.Model is PipeModel && !((PipeModel)p.Communication.Model).Is3Way).ToArray();
                int indoorConnectionsCounter = svk.IndoorConnections;
                for (int i = 0; i < disconnectPipes.Length; i++)
                {
                    if (disconnectPipes[i].Communication is PipeViewModel_Mouting)
                    {
                        var pipe = disconnectPipes[i].Communication as PipeViewModel_Mouting;
                        int downstreamCapacity = pipe.Model.LegacyModel.downstreamCapacity > 16 ? 2 : 1;
                        if (indoorConnectionsCounter < downstreamCapacity)
                            viewModel.System.RecordDisconnectAction((ItemViewModelBase)viewModel, disconnectPipes[i]);
                        else
                            indoorConnectionsCounter -= downstreamCapacity;

                        // An increasing pipe gets a disconnect recorded whatever the budget
                        // outcome was.
                        if (pipe.Model.IsIncreasingPipe)
                            viewModel.System.RecordDisconnectAction((ItemViewModelBase)viewModel, disconnectPipes[i]);
                    }

                    if (disconnectPipes[i].Communication is Presentation.ViewModels.Principle.PipeViewModel)
                    {
                        var pipe = disconnectPipes[i].Communication as Presentation.ViewModels.Principle.PipeViewModel;
                        int downstreamCapacity = pipe.Model.LegacyModel.downstreamCapacity > 16 ? 2 : 1;
                        // In the principle view, a pipe above 16 costs only 1 when the solenoid
                        // model's data object has a single indoor connection.
                        if(solenoidModel.DataObject.IndoorConnections==1 && pipe.Model.LegacyModel.downstreamCapacity > 16)
                            downstreamCapacity--;

                        // maxX is the solenoid's x plus 16 per indoor connection. A pipe point
                        // beyond it, such as x 150 against 100 + 3 * 16 = 148, is disconnected
                        // even when budget remains.
                        int maxX = ((SolenoidViewModel_Principle)viewModel).Location.X + solenoidModel.DataObject.IndoorConnections * 16;

                        bool longestPipe = ((CommunicationPointViewModel_Principle)disconnectPipes[i].CommunicationPoint).Location.X > maxX;

                        if (indoorConnectionsCounter < downstreamCapacity || longestPipe)
                            viewModel.System.RecordDisconnectAction(viewModel as ItemViewModelBase, disconnectPipes[i]);
                        else
                            indoorConnectionsCounter -= downstreamCapacity;

                        if (pipe.Model.IsIncreasingPipe)
                            viewModel.System.RecordDisconnectAction((ItemViewModelBase)viewModel, disconnectPipes[i]);
                    }
                }

                viewModel.System.RecordResumeCalculationsAction();
                viewModel.System.RecordSaveCurrentActiveSystemAction();
                transaction.Commit();
            }
        }

        /// <summary>
        /// Accepts a non-null element whose Model is a SolenoidModel with no connected increasing
        /// pipe. There is no slot count check here.
        /// </summary>
        private bool ValidateItemForIncrease(SystemElementViewModel viewModel)
        {
            if (viewModel == null)
                return false;
            var model = viewModel.Model as SolenoidModel;
            if (model == null)
                return false;

            var indoorConnections = model.DataObject.IndoorConnections;
            
            if (model.GetConnections<PipeModel>().Any(p => p.Communication.IsIncreasingPipe))
                return false;
            return true;
        }

        /// <summary>
        /// Event handlers are unhooked and the created items disposed only on an explicit Dispose.
        /// The finalizer only marks the instance as disposed.
        /// </summary>
        private void Dispose(bool dispossing)
        {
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

        ~SolenoidChangeModelMenuItemPresenter()
        {
            Dispose(false);
        }
    }
}
