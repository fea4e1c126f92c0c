/*
 * Builds a fixed project-overview tree node for one controller. CreateInstance looks up the
 * controller's translated name in a static table to pick an image index and wraps the name and
 * description in a ControllerNodeData. The node cannot be removed, has no context menu, is never
 * saved and accepts no drops.
 */
using System.Collections.Generic;
using ValnoVo;

namespace LanriDor.Classes.ProjectOverviewNodes
{
    public sealed class ControllerNode : TCCNode
    {
        /// <summary>
        /// Built once, when the class is first used, from translations current at that moment. The
        /// initializer calls Add, so any two keys that translate to the same text would make type
        /// initialisation throw.
        /// </summary>
        private static readonly Dictionary<string, int> _controllerImages = new Dictionary<string, int>
            {
                {TSApplication.Instance.translateString( 208 ), 30},
                {TSApplication.Instance.translateString( 209 ), 31},
                {TSApplication.Instance.translateString( 786 ), 31},
                {TSApplication.Instance.translateString( 787 ), 31},
                {TSApplication.Instance.translateString( 788 ), 31},
                {TSApplication.Instance.translateString( 210 ), 29},
                {TSApplication.Instance.txt.SeriPara, 32},
                {TSApplication.Instance.translator.getString( 1805 ), 28},
                {TSApplication.Instance.translator.getString( 1802 ), 34},
                {TSApplication.Instance.translator.getString( 212 ), 27},
                {TSApplication.Instance.txt.InterfaceAdaptor, 33}
            };

        public ControllerNode(ControllerNodeData controllerNodeData)
            : base(controllerNodeData) { }

        public ControllerNode() { }

        public ControllerNodeData ccData
        {
            // Casts the base data, so it is valid only when the node was built with a
            // ControllerNodeData.
            get { return (ControllerNodeData)base.ccData; }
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

        public override bool canDrop(TCCNode pTo)
        {
            return false;
        }

        public static ControllerNode CreateInstance(string name, string description)
        {
            int index;
            // An unknown name leaves index at its default, 0, so the node gets image index 0
            // without any error.
            _controllerImages.TryGetValue(name, out index);
            return new ControllerNode(new ControllerNodeData(name, description, index));
        }
    }
}
