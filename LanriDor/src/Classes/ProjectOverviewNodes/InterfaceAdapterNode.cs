/*
 * Wraps one interface adaptor model in a fixed tree node: it cannot be removed, has no context
 * menu, is not saved and accepts no drops. CreateInstance builds its data from the adaptor, and
 * Clone creates a new node around the same data object.
 */
using Vrf.Core;

namespace LanriDor.Classes.ProjectOverviewNodes
{
    public sealed class InterfaceAdapterNode : ValnoVo.TCCNode
    {
        public InterfaceAdapterNode(InterfaceAdapterNodeData adapterNodeData)
            : base(adapterNodeData) { }

        public InterfaceAdapterNode() { }

        public InterfaceAdapterNodeData ccData
        {
            get { return (InterfaceAdapterNodeData)base.ccData; }
        }

        public override bool CanRemove
        {
            get { return false; }
        }

        public override bool HasContextMenu
        {
            get { return false; }
        }

        public override bool NeedToSave
        {
            get { return false; }
        }

        public override object Clone()
        {
            return new InterfaceAdapterNode(ccData);
        }

        public override bool canDrop(ValnoVo.TCCNode pTo)
        {
            return false;
        }

        public static InterfaceAdapterNode CreateInstance(InterfaceAdaptorModel adapter)
        {
            return new InterfaceAdapterNode(new InterfaceAdapterNodeData(adapter));
        }
    }
}
