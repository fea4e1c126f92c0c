/*
 * Builds a tree node for one indoor unit whose children are controller nodes derived from the
 * unit's settings. GetControllerNodes is a lazy iterator that reads the unit at enumeration time.
 * It yields, in order, main controllers, sub controllers, the remote sensor, the T10 item and the
 * interface adaptor, each only when its setting is present. Clone builds a new node from the same
 * data and re-adds children generated from it. Like the other overview nodes, it cannot be
 * removed, has no context menu, is not saved and accepts no drops.
 */
using System.Collections.Generic;
using ValnoVo;

namespace LanriDor.Classes.ProjectOverviewNodes
{
    public sealed class IndoorNode : TCCNode
    {
        public IndoorNode(IndoorNodeData indoorNodeData)
            : base(indoorNodeData) { }

        public IndoorNode() { }

        public IndoorNodeData ccData
        {
            get { return (IndoorNodeData)base.ccData; }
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

        public void SetImageIndex(int imageIndex)
        {
            ccData.SetImageIndex(imageIndex);
            // Sets both indices so the node looks the same whether or not it is selected.
            ImageIndex = SelectedImageIndex = imageIndex;
        }

        public override object Clone()
        {
            var cloneNode = new IndoorNode(ccData);
            // The children are regenerated from the unit's current settings, not copied from this
            // node's existing children.
            foreach (ControllerNode node in cloneNode.GetControllerNodes())
            {
                cloneNode.addChild(node);
            }
            return cloneNode;
        }

        public override bool canDrop(TCCNode pTo)
        {
            return false;
        }

        public static IndoorNode CreateInstance(string modelName, TIndoor indoor, TSystem system, int imageIndex)
        {
            return new IndoorNode(new IndoorNodeData(modelName, indoor, system, imageIndex));
        }

        public IEnumerable<ControllerNode> GetControllerNodes()
        {
            TIndoor indoor = ccData.IndoorUnit;
            // A value of 0 or less means no main controller; positive values are ids passed to
            // GetControllerById.
            if (indoor.mainController > 0)
            {
                List<TSystem.TRemoteGroup> mainControllersList = TSystem
                    .GetControllerById(TSApplication.Instance, ccData.System, indoor, indoor.mainController, true, true);
                foreach (TSystem.TRemoteGroup rg in mainControllersList)
                {
                    yield return ControllerNode.CreateInstance(rg.type, string.Format("{0} ({1})", rg.type, rg.model));
                }
            }
            if (indoor.subController > 0)
            {
                // The main controller lookup always passes true, true; the sub lookup passes the
                // computed receiver flag and false.
                List<TSystem.TRemoteGroup> subControllersList = TSystem
                    .GetControllerById(TSApplication.Instance, ccData.System, indoor, indoor.subController, IsIncludingReceiversForSub(indoor), false);
                foreach (TSystem.TRemoteGroup rg in subControllersList)
                {
                    yield return ControllerNode.CreateInstance(rg.type, string.Format("{0} ({1})", rg.type, rg.model));
                }
            }
            if (indoor.RemoteSensor)
            {
                Vrf.Core.RCRemoteSensor sensor = Vrf.Core.RCUtils.GetRemoteSensorModelById(indoor.RemoteSensorModel);
                // A sensor model id that yields no model is skipped without adding a node.
                if (sensor != null)
                {
                    string name = TSApplication.Instance.translator.getString(sensor.NameTranslationId);
                    yield return ControllerNode.CreateInstance(name, string.Format("{0} ({1})", name, sensor.ModelName));
                }
            }
            if (indoor.T10)
            {
                string name = TSApplication.Instance.translator.getString(212);
                yield return ControllerNode.CreateInstance(name, string.Format("{0} ({1})", name, CompanyRelatedConstants.CZ_T10));
            }
            if (indoor.InterfaceAdaptorForFSM)
            {
                string name = TSApplication.Instance.txt.InterfaceAdaptor;
                yield return ControllerNode.CreateInstance(name, string.Format("{0} ({1})", name, CompanyRelatedConstants.InterfaceAdaptorForFSMAsRemoteControl));
            }
        }

        /// <summary>
        /// True only when main is neither 10 nor 11 and either sub is 10 or 11, or sub is 3 without
        /// specialisedWirelessSub and main is not a plain 3. Examples: main 1, sub 10 gives true;
        /// main 10 gives false whatever sub is; main 3 without specialisedWirelessMain, sub 3 gives
        /// false; main 1, sub 3 without specialisedWirelessSub gives true.
        /// </summary>
        private static bool IsIncludingReceiversForSub(TIndoor indoor)
        {
            //special case to receve signal from both RC for BS and from wired main RC
            return indoor.mainController != 10 && indoor.mainController != 11 &&
                   (indoor.subController == 10 || indoor.subController == 11 ||
                    (indoor.subController == 3 && !indoor.specialisedWirelessSub && (indoor.mainController != 3 || indoor.specialisedWirelessMain)));
        }
    }
}
