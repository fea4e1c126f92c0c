using System;
using System.Collections.Generic;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// What the readers and the serializer know about the DXF item classes.
    /// </summary>
    internal interface IDxfItemInfo
    {
        string[] GetSubclasses(string itemName);

        Type GetClass(string subclassMarker);

        string GetName(Type dxfClass);

        IList<DxfClassInfo> GetInheritanceChain(Type dxfClass);

        IDictionary<short, DxfPropertyInfo> GetProperties(Type dxfClass);
    }
}
