using System.Collections.Generic;

namespace Vrf.Dxf.Sections
{
    /// <summary>
    /// A section whose items keep the order of the file (ENTITIES, OBJECTS).
    /// </summary>
    public sealed class DxfSection<T> : DxfSectionBase<T> where T : class
    {
        private readonly List<T> _items = new List<T>();

        public DxfSection(string name)
            : base(name)
        {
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
