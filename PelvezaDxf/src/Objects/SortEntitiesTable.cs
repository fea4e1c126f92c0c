/*
 * Maps a SORTENTSTABLE object to a list of items; each item pairs the handle in group 331 with the
 * sort handle in group 5.
 */
using System.Collections.Generic;

namespace Vrf.Dxf.Objects
{
    [DxfItem("SORTENTSTABLE")]
    [SubclassMarker("AcDbSortentsTable")]
    public sealed class SortEntitiesTable : DxfItem
    {
        #region Properties

        [DxfMember]
        [System.ComponentModel.DefaultValue(null)]
        public List<Item> Items { get; set; }

        #endregion

        #region Item class
        /// <summary>
        /// One entry of the table; both values are handle strings kept as read.
        /// </summary>
        public sealed class Item
        {
            [DxfMember(331)]
            public string Handle { get; set; }

            [System.ComponentModel.DefaultValue(null)]
            [DxfMember(5)]
            public string SortHandle { get; set; }
        }
        #endregion
    }
}
