using System.Collections.Generic;
using LanriDor;

namespace LanriDor.Classes
{
    /// <summary>
    /// Tree node that pairs a main-line pipe section with counts of the units and extension units
    /// found downstream of it.
    /// </summary>
    class UnitExtensionCountersTreeNode
    {
        /// <summary>
        /// Данный участок магистрали
        /// </summary>
        public TPipe ThisLevelPipe { get; set; }

        /// <summary>
        /// Общее количество юнитов после данного участка магистрали
        /// </summary>
        public int CountUnitsDownstream { get; set; }

        /// <summary>
        /// Общее количество юнитов-продолжений после данного участка магистрали
        /// </summary>
        public int CountExtensionUnitsDownstream { get; set; }

        /// <summary>
        /// Указывает, является ли эта магистраль корневой на данном уровне(ближайшая магистраль к фанкойлам после ExtensionUnit)
        /// </summary>
        public bool IsRootLevel { get; set; }

        public List<UnitExtensionCountersTreeNode> ChildExtensionCountersTreeNodes { get; set; }

        public UnitExtensionCountersTreeNode ParentExtensionCountersTreeNode { get; set; }

        /// <summary>
        /// Объект комплектации, на который оказывает влияние данный участок магистрали(объект, к которому прикоснулась эта магистраль)
        /// </summary>
        public TImageObject TerminalObject { get; set; }

        public UnitExtensionCountersTreeNode()
        {
            // Children start as an empty list, so callers can add without a null check; the parent
            // link is left null for the root.
            ChildExtensionCountersTreeNodes = new List<UnitExtensionCountersTreeNode>();
        }

        /// <summary>
        /// True when every downstream unit counted is also an extension unit; two zero counts also
        /// compare equal.
        /// </summary>
        public  bool IsCountersEqual()
        {
            return CountUnitsDownstream == CountExtensionUnitsDownstream;
        }
    }
}
