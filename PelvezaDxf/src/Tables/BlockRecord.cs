/*
 * Reads a BLOCK_RECORD table record: the block's name from group 2 and a hard pointer from group
 * 340.
 */
using System.ComponentModel;

namespace Vrf.Dxf.Tables
{
    [DxfItem("BLOCK_RECORD"), SubclassMarker("AcDbBlockTableRecord")]
    public sealed class BlockRecord : DxfTableRecord
    {
        [DxfMember(2)]
        public string BlockName { get; set; }

        [DxfMember(340), DefaultValue(null)]
        public HardPointerHandle PointerToLayout { get; set; }
    }
}
