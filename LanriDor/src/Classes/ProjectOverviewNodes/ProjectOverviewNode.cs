/*
 * Two tree-node types for the project overview tree. IndoorNodeData holds an indoor unit, its
 * system and an image index that can be changed later. Its description is rebuilt on each read
 * from the unit's cooling capacity at its current fan speed. CommunicationAdapterNode wraps
 * TCCData_CA_Auto, can always be removed, and accepts a drop only onto AMY, intelligent-controller
 * or emergency-shutdown nodes. It gets two link children, numbered 1 and 2, when built by
 * CreateInstance and when a template is dragged.
 */
using System;
using System.Windows.Forms;
using ValnoVo;

namespace LanriDor.Classes.ProjectOverviewNodes
{
	public sealed class IndoorNodeData : TCCData
	{
		public IndoorNodeData(string name, TIndoor indoorUnit, TSystem system, int imageIndex)
			: base(name, eCCType.Indoor, false)
		{
			canBeRoot = true;

			IndoorUnit = indoorUnit;
			System = system;

			_imageIndex = imageIndex;
		}

		public TIndoor IndoorUnit
		{
			get;
			private set;
		}

		public TSystem System
		{
			get;
			private set;
		}

		private int _imageIndex;

		public override int IMAGE_INDEX
		{
			get
			{
				return _imageIndex;
            }
		}

		public override string DESCRIPTION
		{
			get
			{
				// Capacity depends on the current fan speed and system, so it is recomputed on
				// every read; for example, 3.456 is shown as 3.5.
				double capacity = TSApplication.Instance.TALVATOData.GetCoolingWithFanSpeed(IndoorUnit, IndoorUnit.FanSpeed, System);

				return string.Format("{0} ({1} {2} {3})",
					IndoorUnit.UnitName, Math.Round(capacity, 1), TSApplication.Instance.translator.getString(929), IndoorUnit.IndoorDataObject.division.divisionName);
			}
		}

		public void SetImageIndex(int imageIndex)
		{
			this._imageIndex = imageIndex;
		}
	}

    public sealed class CommunicationAdapterNode : TCCNode
    {
        public CommunicationAdapterNode(TCCData_CA_Auto communicationAdaptorNodeData)
            : base(communicationAdaptorNodeData)
        {
        }

        public CommunicationAdapterNode()
        {
        }

        #region ICanBeRemoved Members
        public TCCData_CA_Auto ccData
        {
            get
            {
                return (TCCData_CA_Auto)base.ccData;
            }
        }
        public override bool CanRemove
        {
            get
            {
                return true;
            }
        }
        #endregion

        public override bool canDrop(TCCNode pTo)
        {
            return ((pTo != null) &&
                (pTo.ccData.CCType == TCCData.eCCType.AMY ||
                pTo.ccData.CCType == TCCData.eCCType.INTELLIGENT_CONTROLLER ||
                pTo.ccData.CCType == TCCData.eCCType.EMERGENCY_SHUTDOWN));
        }

        public static CommunicationAdapterNode CreateInstance()
        {
            var communicationAdaptorNode = new CommunicationAdapterNode(new TCCData_CA_Auto("C.A", false));
            communicationAdaptorNode.Expand();

            AddLinksToCommunicationAddapter(communicationAdaptorNode);

            return communicationAdaptorNode;
        }

        public override void handleDragTo(TCCNode destinationNode, TreeView treeView)
        {
            // This is a utility function used on drag and drop
            TCCNode clone = (TCCNode)Clone();

            // A template stays in place and only its copy, which gets its own two links, is added;
            // any other node is removed, so the drag moves it instead of copying it.
            if (ccData.isTemplate)
            {
                AddLinksToCommunicationAddapter(clone);
            }
            else
            {
                Remove();
            }

            destinationNode.addChild(clone);
            clone.EnsureVisible();
            clone.Expand();

            // The project is marked changed after every drop, whether it copied or moved the node.
            TfrmMain.Current.SetProjectChangedState();
        }

        private static void AddLinksToCommunicationAddapter(TCCNode communicationAdapterToAdd)
        {
            TCCNode link1 = new TCCNode(TCCData.newSpecialisedTCCData(TCCData.eCCType.LINK));
            TCCNode link2 = new TCCNode(TCCData.newSpecialisedTCCData(TCCData.eCCType.LINK));

            // The casts below rely on newSpecialisedTCCData returning a TCCData_Link for LINK; any
            // other type throws InvalidCastException.
            communicationAdapterToAdd.addChild(link1);
            communicationAdapterToAdd.addChild(link2);

            ((TCCData_Link)link1.ccData).linkNo = 1;
            ((TCCData_Link)link2.ccData).linkNo = 2;
        }
    }
}
