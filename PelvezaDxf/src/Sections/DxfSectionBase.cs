/*
 * Base of the sections: keeps the name a section is found by, refuses a null name, and leaves
 * storage, count and item order to the subclass.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vrf.Dxf.Sections
{
    public abstract class DxfSectionBase<T> : IDxfSection, IEnumerable<T> where T : class
    {
        private readonly string _name;

        protected DxfSectionBase(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name");
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public abstract int Count { get; }

        public abstract void Add(T item);

        public abstract IEnumerator<T> GetEnumerator();

        /// <summary>
        /// The non-generic enumerator that IDxfSection requires returns the typed one, so both walk
        /// the same items.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
