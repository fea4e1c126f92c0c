using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Vrf.Dxf.Tables
{
    /// <summary>
    /// A table of the TABLES section (LAYER, LTYPE, STYLE, BLOCK_RECORD, ...) with its records.
    /// The table name stands in group 2 right after TABLE, so it is no member.
    /// </summary>
    [DxfItem("TABLE"), SubclassMarker("AcDbSymbolTable")]
    public sealed class DxfTable : DxfItem, IDxfNamedItem, IEnumerable<DxfTableRecord>
    {
        private readonly List<DxfTableRecord> _records = new List<DxfTableRecord>();

        public string Name { get; set; }

        [DxfMember(70), DefaultValue((short)0)]
        public short MaxNumberOfEntries { get; set; }

        public int Count
        {
            get { return _records.Count; }
        }

        public void Add(DxfTableRecord record)
        {
            _records.Add(record);
        }

        public IEnumerator<DxfTableRecord> GetEnumerator()
        {
            return _records.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
