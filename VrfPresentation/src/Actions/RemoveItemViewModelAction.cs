/*
 * Removes an item view model as an undoable action, saving its communication endpoints before
 * disconnecting them so that undo can reattach them.
 */
using System.Linq;
using Vrf.Presentation.ViewModels;

namespace Vrf.Presentation.Actions
{
    internal sealed class RemoveItemViewModelAction : RemoveViewModelAction
    {
        private System.Collections.Generic.List<IEndPoint<CommunicationViewModelBase, ItemViewModelBase>> _connections;

        public RemoveItemViewModelAction(SystemViewModelBase systemModel, IViewModelContainer viewModelContainer, ItemViewModelBase itemViewModel) : base(systemModel, viewModelContainer, itemViewModel)
        {
        }

        protected override void InternalDo()
        {
            // ToList captures the endpoints now, before DisconnectAll runs, so undo has them to
            // reattach.
            _connections = ElementViewModel.GetEndPoints<CommunicationViewModelBase>().ToList();
            ElementViewModel.DisconnectAll();
            base.InternalDo();
        }

        protected override void InternalUndo()
        {
            // Base undo runs before reconnecting, the reverse of the order in InternalDo.
            base.InternalUndo();
            ElementViewModel.ConnectAll(_connections);
        }

        /// <summary>
        /// Hides the base property to expose the item type; the cast throws if the element is not
        /// an ItemViewModelBase.
        /// </summary>
        private new ItemViewModelBase ElementViewModel => (ItemViewModelBase)base.ElementViewModel;
    }
}
