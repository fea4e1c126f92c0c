using System.Collections.Generic;

namespace Vrf.Dxf.Sections
{
    /// <summary>
    /// A section whose items are found by name (HEADER, TABLES, BLOCKS); a name occurs once.
    /// </summary>
    public sealed class NamedItemsSection<T> : DxfSectionBase<T> where T : class, IDxfNamedItem
    {
        private readonly DxfKeyedCollection<T> _items = new DxfKeyedCollection<T>();

        public NamedItemsSection(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The item with the given name, or null when there is none.
        /// </summary>
        public T this[string name]
        {
            get { return _items.Contains(name) ? _items[name] : null; }
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override void Add(T item)
        {
            _items.Add(item);
        }

        public override IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
