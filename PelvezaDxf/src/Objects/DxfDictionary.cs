/*
 * Maps a DICTIONARY object's flags to groups 280 and 281, and its entries to pairs of a name and a
 * handle.
 */
using System.Collections.Generic;

namespace Vrf.Dxf.Objects
{
	[DxfItem("DICTIONARY")]
    [SubclassMarker("AcDbDictionary")]
    public sealed class DxfDictionary : DxfItem
    {
        #region Properties

        [System.ComponentModel.DefaultValue((short)0)]
        [DxfMember(280)]
        public short HardOwned { get; set; }

        [DxfMember(281)]
        public DuplicateRecordsCloning DuplicateRecordCloning { get; set; }

        [System.ComponentModel.DefaultValue(null)]
        [DxfMember]
        public List<DictionaryEntry> Entries { get; set; }

        #endregion

        #region DictionaryEntry class
        /// <summary>
        /// Each entry names one record and refers to it by a soft or a hard handle.
        /// </summary>
        public sealed class DictionaryEntry
        {
            [DxfMember(3)]
            public string Name { get; set; }

            /// <summary>
            /// Prefers the soft handle from group 350 and falls back to the hard handle from group
            /// 360; it is null when neither is set.
            /// </summary>
            public string Handle { get { return SoftHandle ?? HardHandle; } }

            [DxfMember(350)]
            [System.ComponentModel.DefaultValue(null)]
            public string SoftHandle { get; set; }

            [DxfMember(360)]
            [System.ComponentModel.DefaultValue(null)]
            public string HardHandle { get; set; }
        }
        #endregion
    }
}
