/*
 * Groups indoor units under a named division and reports the lowest and highest nominal cooling
 * and heating figures among them. Units live in an untyped ArrayList, and both IndoorUnits and
 * GetMinMaxNominals cast every element to TSOIndoor, so any other object added makes enumeration
 * throw.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace LanriDor {
    public class TSIndoorDivision {

        public int id;

        public TSIndoorGroup group;

        public string divisionName;

        public ArrayList indoorUnits;

        public int series;

        public string BitFlg;

        public bool split;

        /// <summary>
        /// The division's units were sold with the obsolete wireless controllers.
        /// </summary>
        public bool oldController;

        public TSIndoorDivision() {
            indoorUnits = new ArrayList();
        }

        /// <summary>
        /// Lazily casts on each enumeration, so later additions to indoorUnits are seen.
        /// </summary>
        public IEnumerable<TSOIndoor> IndoorUnits {
            get { return indoorUnits.Cast<TSOIndoor>(); }
        }

        public override string ToString() {
            return divisionName;
        }

        // calculates cooling minimum and maximum and heating minimum and maximum
        public void GetMinMaxNominals(out float minColling, out float maxCooling, out float minHeating, out float maxHeating) {
            // Opposite extremes let the first unit set all four values; with no units the outputs
            // stay at float.MaxValue and float.MinValue, leaving each minimum above its maximum.
            minColling = float.MaxValue;
            maxCooling = float.MinValue;
            minHeating = float.MaxValue;
            maxHeating = float.MinValue;

            foreach (TSOIndoor indoor in indoorUnits.Cast<TSOIndoor>()) {
                if (indoor.nominalCooling50High < minColling) {
                    minColling = indoor.nominalCooling50High;
                }

                if (indoor.nominalCooling50High > maxCooling) {
                    maxCooling = indoor.nominalCooling50High;
                }

                if (indoor.nominalHeating50High < minHeating) {
                    minHeating = indoor.nominalHeating50High;
                }

                if (indoor.nominalHeating50High > maxHeating) {
                    maxHeating = indoor.nominalHeating50High;
                }
            }
        }
    }
}
