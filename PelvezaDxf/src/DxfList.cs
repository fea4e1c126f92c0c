using System.Collections.Generic;

namespace Vrf.Dxf
{
    /// <summary>
    /// A list of values read from or written to repeated DXF groups.
    /// </summary>
    public class DxfList<T> : List<T>
    {
        public DxfList()
        {
        }

        public DxfList(int capacity)
            : base(capacity)
        {
        }
    }
}
