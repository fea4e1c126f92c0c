/*
 * Holds a LAYER table record with its flags; a new record starts with color 7 and the Continuous
 * line type, so a layer added by DxfDocument.GetOrAddLayerByName gets these values.
 */
using System;
using System.ComponentModel;

namespace Vrf.Dxf.Tables
{
    [DxfItem("LAYER"), SubclassMarker("AcDbLayerTableRecord")]
    public sealed class LayerRecord : DxfTableRecord
    {
        public LayerRecord()
        {
            ColorNumber = 7;
            LinetypeName = "Continuous";
        }

        [DxfMember(2)]
        public string LayerName { get; set; }

        /// <summary>
        /// Layer flags (group 70).
        /// </summary>
        [DxfMember(70), DefaultValue(LayerStates.None)]
        public LayerStates State { get; set; }

        /// <summary>
        /// Color number; negative when the layer is off.
        /// </summary>
        [DxfMember(62)]
        public short ColorNumber { get; set; }

        [DxfMember(6)]
        public string LinetypeName { get; set; }

        [DxfMember(390), DefaultValue(null)]
        public string PlotStyleNameObject { get; set; }
    }

    /// <summary>
    /// Flags of group 70 combine, e.g. 5 is Frozen (1) plus Locked (4).
    /// </summary>
    [Flags]
    public enum LayerStates : short
    {
        None = 0,
        Frozen = 1,
        FrozenInNewViewports = 2,
        Locked = 4
    }
}
