/*
 * Keeps named DXF items accessible by their Name, rejecting a default item such as null with
 * ArgumentNullException.
 */
using System;
using System.Collections.ObjectModel;

namespace Vrf.Dxf
{
    public sealed class DxfKeyedCollection<TItem> : KeyedCollection<string, TItem> where TItem:IDxfNamedItem
    {
        protected override string GetKeyForItem(TItem item)
        {
            if (Equals(item, default(TItem))) throw new ArgumentNullException("item");

            return item.Name;
        }
    }
}
