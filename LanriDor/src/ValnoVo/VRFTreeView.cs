/*
 * Tallies of network element counts and capacities kept as plain int counters, plus a helper that
 * hands out TreeView instances. statsSummary values can be copied whole with Clone, reduced to a
 * single counter with selectDownwards, or combined field by field with the + operator, so per-part
 * tallies can be summed into totals.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlClient;


namespace ValnoVo
{
    public class Util
    {
        /// <summary>
        /// Builds and returns a new TreeView with no nodes, so the caller gets a separate control
        /// rather than pTV itself.
        /// </summary>
        public static TreeView Clone(TreeView pTV)
        {
            return new TreeView();
        }
    }

    public class statsSummary
    {
        public int numAMYs;
        public int numICs;
        public int numESs;
        public int numCAs;
        public int numCAPMs;
        public int numSCs;
        public int numCHs;
        public int numLONs;
        public int numIUSPs;
        public int numOUSPs;
        public int numSTs;
        public int numOnOffs;
        public int numLinks;
        public int numSystems;
        public int numIUs;
        public int numIUsUncontrolled;
        public int numOUs;
        public int numSmallCCs;
        public int numBigCCs;
        public int smallCCCapacity;
        public int bigCCCapacity;
        public int uncontrolledIUs;



        /// <summary>
        /// All counters start at the int default of zero, which makes a fresh instance the identity
        /// for the + operator.
        /// </summary>
        public statsSummary()
        {
         }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, and because every field is an int the copy shares
        /// nothing with the source; callers must cast the Object result back.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }

        public statsSummary selectDownwards()
        {
            // The new instance has every counter at zero, and only numBigCCs is carried over.
            statsSummary selectedStats = new statsSummary();
            selectedStats.numBigCCs = this.numBigCCs;
            return selectedStats;

        }

        /// <summary>
        /// Sums each of the 22 counters pairwise into a new instance and leaves both operands
        /// unchanged, for example numIUs 3 and 4 give 7. A null operand throws
        /// NullReferenceException, and sums past int.MaxValue wrap in the default unchecked
        /// context.
        /// </summary>
        public static statsSummary operator +(statsSummary p1, statsSummary p2)
        {
             statsSummary sum= new statsSummary();

             sum.numAMYs=p1.numAMYs + p2.numAMYs;
             sum.numICs=p1.numICs + p2.numICs;
             sum.numESs=p1.numESs + p2.numESs;
             sum.numCAs=p1.numCAs + p2.numCAs;
             sum.numCAPMs=p1.numCAPMs + p2.numCAPMs;
             sum.numSCs=p1.numSCs + p2.numSCs;
             sum.numCHs=p1.numCHs + p2.numCHs;
             sum.numLONs=p1.numLONs + p2.numLONs;
             sum.numIUSPs=p1.numIUSPs + p2.numIUSPs;
             sum.numOUSPs=p1.numOUSPs + p2.numOUSPs;
             sum.numSTs=p1.numSTs + p2.numSTs;
             sum.numOnOffs = p1.numOnOffs + p2.numOnOffs;
             sum.numLinks = p1.numLinks + p2.numLinks;
             sum.numSystems = p1.numSystems + p2.numSystems;
             sum.numIUs = p1.numIUs + p2.numIUs;
             sum.numIUsUncontrolled = p1.numIUsUncontrolled + p2.numIUsUncontrolled;
             sum.numOUs = p1.numOUs + p2.numOUs;
             sum.numSmallCCs = p1.numSmallCCs + p2.numSmallCCs;
             sum.numBigCCs = p1.numBigCCs + p2.numBigCCs;
             sum.smallCCCapacity = p1.smallCCCapacity + p2.smallCCCapacity;
             sum.bigCCCapacity = p1.bigCCCapacity + p2.bigCCCapacity;
             sum.uncontrolledIUs = p1.uncontrolledIUs + p2.uncontrolledIUs;

             return sum;

        }

    }
}
