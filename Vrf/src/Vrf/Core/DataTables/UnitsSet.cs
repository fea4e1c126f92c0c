/*
 * Holds a collection of unit names that are compared as an unordered multiset. This lets the set
 * act as an equality or hash key whatever order the names come in.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vrf.Core.DataTables
{
    internal sealed class UnitsSet : IEquatable<UnitsSet>
    {
        public UnitsSet()
        {
            UnitNames = new List<string>();
        }
        public UnitsSet(IEnumerable<string> unitNames)
        {
            UnitNames = unitNames;
        }
        public IEnumerable<string> UnitNames { get; set; }
        public bool Contains(string model)
        {
            return UnitNames.Contains(model);
        }

        public bool Equals(UnitsSet unitsKey)
        {
            if (unitsKey == null)
            {
                return false;
            }
            // Sorting both sides makes order irrelevant but keeps duplicates, so {a, a} is not
            // equal to {a}.
            return UnitNames.OrderBy(m => m).SequenceEqual(unitsKey.UnitNames.OrderBy(m => m));
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as UnitsSet);
        }

        public override int GetHashCode()
        {
            int hash = 0;
            // Adding up the hash of each name gives the same result in any order, matching Equals.
            // Null names add 0, and unchecked lets the sum wrap on overflow instead of throwing.
            foreach (string name in UnitNames)
            {
                unchecked
                {
                    hash += name == null ? 0 : name.GetHashCode();
                }
            }
            return hash;
        }
    }
}
