/*
 * Works out a system's additional refrigerant charge and the refrigerant density for a room. The
 * charge path first groups pipe length by liquid diameter, then multiplies each group by the
 * system's per-diameter rate. Grouping either sums every pipe or, for split systems, deducts a
 * chargeless length from the largest diameters first. It then adds a per-outdoor-unit offset and a
 * fixed system adjustment and clamps the result at zero. CalcLimitDensity divides a refrigerant
 * total by the volume of the given room.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Vrf.Core;

namespace LanriDor
{
    public static class TRefCalc
	{
        /// <summary>
        /// Calcul total additional refrigerant via the additional refrigerant per system and per pipe diameter for
        /// the supplied input system
        /// </summary>
        /// <param name="system">The system we want to calculate the total additional refrigerant for</param>
        /// <param name="systemType">The type of the system (e.g. VRF or AHU)</param>
        /// <param name="sd">The Talvato Data class</param>
        /// <returns>the total additional reqfrigerant in kg</returns>
        public static float CalcRefForAllPipeDiameters(TSystem system, string systemType, TSData sd)
        {
            // A null system yields 0; the outdoor-unit correction still runs when the per-diameter
            // rate table is missing.
            float totalAdditionalRef = 0;
            if (!ReferenceEquals(system, null))
            {
                var diameterLengthTable = system.splitSystem ? GetSplitDiameters(system) :GetDiameters(system);
                var additionalChargePerPipeDInDictionary = system.GetParam<Dictionary<float, float>>(TSystemDataParams.AdditionalChargePerPipeDiameter);
                if (additionalChargePerPipeDInDictionary != null)
                {
                    foreach (TPipeDiameter pipeData in diameterLengthTable.Cast<TPipeDiameter>())
                    {
                        float addRefASpecificPipeD;
                        // Diameters are matched by exact float equality, and one absent from the
                        // table adds nothing. Example: length 30 at rate 0.05 adds 1.5.
                        if (additionalChargePerPipeDInDictionary.TryGetValue(pipeData.Diameter, out addRefASpecificPipeD))
                            totalAdditionalRef += pipeData.Length*addRefASpecificPipeD;
                    }
                }
                totalAdditionalRef = CorrectTotalAdditionalRefrigerant(system, totalAdditionalRef);
            }
            return totalAdditionalRef;
        }

        #region Private Methods

        /// <summary>
        /// Adds the charge for the OUs plus adjustments if there are any
        /// </summary>
        /// <param name="system"></param>
        /// <param name="totalAdditionalRefrigerant"></param>
        /// <returns>the corrected total additional refrigerant</returns>
        private static float CorrectTotalAdditionalRefrigerant(TSystem system, float totalAdditionalRefrigerant)
        {
            // add charge for OU
            for (int k = 0; k < system.OutdoorUnits.Count; k++)
            {
                // Each outdoor unit adds the offset looked up for its model.
                totalAdditionalRefrigerant += TSApplication.Instance.TALVATOData.GetAdditionalChargeOffsetForOU(((TOutdoor)system.OutdoorUnits[k]).Model);
            }

            // Adds the system-level adjustment; the clamp below turns any negative sum into 0.
            totalAdditionalRefrigerant += system.GetParam<float>(TSystemDataParams.AdditionalRefrigerantChanrge);
            
            if (totalAdditionalRefrigerant < 0)
            {
                // Make sure additional charge isn't negative
                totalAdditionalRefrigerant = 0;
            }
            return totalAdditionalRefrigerant;
        }
        private static ArrayList GetDiameters(TSystem system)
        {
            var diameterLengthTable = new ArrayList();
            for (int j = 0; j < system.Pipes.Count; j++)
            {
                TPipe pipe = (TPipe)system.Pipes[j];
                // Each pipe's size is resolved with its own three-way flag; pipes whose size isn't
                // found are skipped.
                TSPipeSize pipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, system.isPipe3Way(pipe));
                if (pipeSize != null)
                {
                    TPipeDiameter pData = new TPipeDiameter();
                    pData.Length = pipe.pipeLength;
                    pData.Diameter = pipeSize.liquid;
                    bool dataExists = false;
                    int l;
                    // Linear merge by liquid diameter: pipes of length 10 and 5 with the same
                    // liquid diameter give one entry of length 15.
                    for (l = 0; l < diameterLengthTable.Count; l++)
                    {
                        TPipeDiameter tempPD = (TPipeDiameter)diameterLengthTable[l];
                        if (tempPD.Diameter == pData.Diameter)
                        {
                            tempPD.Length += pData.Length;
                            dataExists = true;
                            diameterLengthTable[l] = tempPD;
                            break;
                        }
                    }
                    if (!dataExists)
                        diameterLengthTable.Add(pData);
                }
            }
            return diameterLengthTable;
        }

        private static ArrayList GetSplitDiameters(TSystem system)
        {
            Func<TSPipeSize, float> orderingFunc = size => size.liquid;
            var distinctSortedPipeSizesForSystem =
                GetPipeSizesForSystem(system).ToList().Distinct().OrderByDescending(orderingFunc);
            var chargeless =system.GetParam<float>(TSystemDataParams.ChargelessTubingLengthForAdditionalCharge);
            var diameterLengthTable = new ArrayList();
            foreach (var pipeSize in distinctSortedPipeSizesForSystem)
            {
                var totalPipeLengthForCurrenPipeSize = system.GetTotalPipeLengthForPipeDiameter(pipeSize, system,
                    TSApplication.Instance.TALVATOData);
                // Example: with an allowance of 20 and lengths 15, 10, 8 in that order, 15 is
                // fully covered (5 left), 10 contributes 5, and 8 contributes 8 because the
                // allowance is then negative. Fully covered sizes get no entry.
                if (chargeless <= 0)
                    diameterLengthTable.Add(new TPipeDiameter {Diameter = pipeSize.liquid, Length = totalPipeLengthForCurrenPipeSize});
                else if (chargeless - totalPipeLengthForCurrenPipeSize < 0)
                    diameterLengthTable.Add(new TPipeDiameter { Diameter = pipeSize.liquid,
                        Length = Math.Abs(chargeless - totalPipeLengthForCurrenPipeSize)});
                chargeless -= totalPipeLengthForCurrenPipeSize;
            }
            return diameterLengthTable;
        }

        private static IEnumerable<TSPipeSize> GetPipeSizesForSystem(TSystem system)
        {
            List<TSPipeSize> retVal = new List<TSPipeSize>();
            for (int j = 0; j < system.Pipes.Count; j++)
            {
                TPipe pipe = (TPipe) system.Pipes[j];
                TSPipeSize size =
                    TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, system.threePipe);
                if (!ReferenceEquals(size, null))
                    retVal.Add(size);
            }
            return retVal;
        }

        #endregion

        public static float CalcLimitDensity(float additionalRefrigerant, float OUrefrigerant, TRoom smallestRoom)
        {
            float roomVolume = 0;
            float totalRefrigerant = 0;
            float limitDensity = 0;
            // No room gives 0.
            if (smallestRoom != null)
            {
                roomVolume = smallestRoom.Height * 
                    (smallestRoom.Length * smallestRoom.Width);
                totalRefrigerant = additionalRefrigerant + OUrefrigerant;
                // A zero-volume room gives 0 instead of dividing by zero. Example: 2.5 x 4 x 5
                // gives a volume of 50, and a total of 10 gives 0.2.
                if (roomVolume == 0)
                    limitDensity = 0;
                else
                    limitDensity = totalRefrigerant / roomVolume;
                return limitDensity;
            }

            return 0;
        }
    }
}
