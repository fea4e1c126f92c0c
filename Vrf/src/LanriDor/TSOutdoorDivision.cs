/*
 * Describes one outdoor product range: its catalogue settings, its outdoor units, charge limits
 * and unit combinations, and links to a parent and a child range. Units are kept in an untyped
 * ArrayList, and EnumerateOutdoorUnits casts them when they are read. Combinations are added
 * through addOUCombination and read through OutdoorCombinations. Ranges sort by OrdinalNumber,
 * then by id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace LanriDor {
    /// <summary>
    /// A product range of outdoor units with the pipe tables, branch type and limits it uses.
    /// </summary>
    public class TSOutdoorDivision : IComparable {
        public int id;
        public string DivisionName;
        public string systemType;
        public int maxOU;
        public bool _3way;
        public int branchTypeID;
        public int oud_PipeSizeTableNum;
        public int oud_PipeSizeTableNumMain;
        public bool IsFSMulti;
        public int ChildDivisionID;
        public int OrdinalNumber;
        public bool IsSplit;
        public bool IsGasVRF;
        public bool isElectricVRF;
        public bool IsHighCopDivision;
        public int EquivalentDivisonCOP;

        /// <summary>
        /// Anything can be added here, but EnumerateOutdoorUnits casts each item to TSOutdoor. A
        /// non-TSOutdoor item throws InvalidCastException when enumeration reaches it.
        /// </summary>
        public ArrayList outdoorUnits = new ArrayList();
        /// <summary>
        /// Each entry pairs an outdoor unit count with its limit. Duplicates are not checked, so
        /// adding the same count twice keeps both entries.
        /// </summary>
        public List<TSChargeLimit> chargeLimits = new List<TSChargeLimit>();
        private readonly List<TSOUCombination> _ouCombinations = new List<TSOUCombination>();

        /// <summary>
        /// SetChildDivision and SetParentDivision each set only one side. Linking two ranges takes
        /// both calls, one on each range.
        /// </summary>
        public TSOutdoorDivision ChildDivision { get; private set; }
        public TSOutdoorDivision ParentDivision { get; private set; }

        public bool HasParentDivison {
            get { return ParentDivision != null; }
        }

        public bool HasCombinations {
            get { return _ouCombinations.Count > 0; }
        }

        /// <summary>
        /// Returns the private list itself, not a copy. An addOUCombination call made while this is
        /// being enumerated makes the enumeration throw.
        /// </summary>
        public IEnumerable<TSOUCombination> OutdoorCombinations {
            get { return _ouCombinations; }
        }

        public IEnumerable<TSOutdoor> EnumerateOutdoorUnits() {
            return outdoorUnits.Cast<TSOutdoor>();
        }

        public void SetChildDivision(TSOutdoorDivision division) {
            ChildDivision = division;
        }

        public void SetParentDivision(TSOutdoorDivision division) {
            ParentDivision = division;
        }

        public void AddOUChargeLimit(int ouCount, int limit) {
            chargeLimits.Add(new TSChargeLimit { OUCount = ouCount, Limit = limit });
        }

        public void addOUCombination(TSOUCombination combination) {
            _ouCombinations.Add(combination);
        }

        /// <summary>
        /// Orders by ordinal number, then by ID.
        /// </summary>
        public int CompareTo(object obj) {
            TSOutdoorDivision other = (TSOutdoorDivision)obj;
            int result = OrdinalNumber.CompareTo(other.OrdinalNumber);
            // Example: two ranges with OrdinalNumber 1 and ids 7 and 3 tie on OrdinalNumber, so
            // the range with id 3 sorts first.
            return result != 0 ? result : id.CompareTo(other.id);
        }

        public override string ToString() {
            return DivisionName;
        }
    }
}
