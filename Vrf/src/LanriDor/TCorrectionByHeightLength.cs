/*
 * Computes pipe length and elevation capacity percentages for heating and cooling, both for a
 * whole outdoor system and for single indoor units. Each public method returns 100 unless the
 * system reports lengthOrHeightChanged, and otherwise resolves the system type string through the
 * stored TSData. GHP goes to TGHPCorrectionFactors. On the outdoor side, types 4, 5, 5N, Mini and
 * Mini_H average per-indoor linear factors, while the large types evaluate once with the longest
 * equivalent length and the largest elevation span. Outdoor results are capped at 100 and indoor
 * results are not.
 */
using System;
using LanguageSelector;
using LanriDor;

namespace LanriDor
{
    public class TCorrectionByHeightLength
    {
        /// <summary>
        /// Passed to getSystemType on every call, so each public method resolves the type string
        /// from the same data.
        /// </summary>
        private TSData talvatoData;
        /// <summary>
        /// Equivalent length multiplier for Mini systems when the manual upsize rule holds;
        /// otherwise 1 is used.
        /// </summary>
        private float _correctionCoefficientForMini = 0.4f;

        /// <summary>
        /// The TSData is stored as given and used only for system type lookups.
        /// </summary>
        public TCorrectionByHeightLength(TSData sd)
        {
            talvatoData = sd;
        }

        /// <summary>
        /// A non-GHP type missing from both type lists below leaves the result at 100.
        /// </summary>
        public float outdoorHeatingByLengthAndElavation(TSystem system, TDesignConditions designConditions)
        {
            float result = 100.0F;
            // Without length or height changes the factor stays 100 and no system type lookup
            // happens.
            if (system.lengthOrHeightChanged)
            {
                string systemType = system.getSystemType(talvatoData);
                if (systemType == "GHP")
                {
                    // The GHP fit uses the L1 equivalent length and the largest outdoor height
                    // difference rather than per-indoor values, and it can exceed 100 before the
                    // cap below.
                    result = TGHPCorrectionFactors.heatingByLengthHeight(system.getL1EquivalentLength(true), system.getMaxOUHeightDiff());
                }
                else
                {
                    float idu_count = 0.0f;
                    float total_idu_correction = 0.0f;
                    // Small systems average the per-indoor factors; with no indoor units the
                    // result stays 100.
                    if (systemType == "Mini" || systemType == "Mini_H" || systemType == "4" || systemType == "5" || systemType == "5N")
                    {
                        for (int idu = 0; idu < system.DrawingObjects.Count; ++idu)
                        {
                            // Drawing objects other than indoor units are skipped and do not count
                            // toward the average.
                            if (system.DrawingObjects[idu] is TIndoor)
                            {
                                switch (systemType)
                                {
                                    case "4":
                                    case "5":
                                    case "5N":
                                        // The 5N heating formula ignores elevation, e.g. 50 m
                                        // gives 100.625 - 6.25 = 94.375.
                                        total_idu_correction += getIndividualIDUHeatingCorrectionByLengthHeight5N(system.getEquivalentLengthToIDU((TIndoor)system.DrawingObjects[idu]), ((TIndoor)system.DrawingObjects[idu]).elevation);
                                        break;
                                    case "Mini":
                                    case "Mini_H":
                                        TIndoor indoor = (TIndoor)(system.DrawingObjects[idu]);
                                        // The factor is 0.4 only when the manual upsize rule
                                        // holds, otherwise 1, and it is handed to the system's
                                        // Mini length method.
                                        var lengthCorrectionFactor = system.IsMiniSystemRuleForManualUpsizeSatisfied() ? _correctionCoefficientForMini : 1.0f;
                                        var equivalentLength = system.getEquivalentLengthToIDUIncludingCorrectionFactorForMini((TIndoor)system.DrawingObjects[idu], lengthCorrectionFactor);
                                        total_idu_correction += getIndividualIDUHeatingCorrectionByLengthHeightMini(equivalentLength, indoor.elevation);
                                        break;
                                    default:
                                        break;
                                }

                                // Every indoor unit in this branch is counted, and each of the
                                // five types has a case above.
                                idu_count += 1.0f;
                            }
                        }
                        // Plain average, e.g. two 5N indoor units at 50 m and 10 m give (94.375 +
                        // 99.375) / 2 = 96.875.
                        if (idu_count > 0.0f)
                            result = total_idu_correction / idu_count;
                    }


                    // Large systems use the worst case: longest equivalent length and the largest
                    // elevation gap against the outdoor units.
                    if (systemType == "6" || systemType == "6H" || systemType == "6_1" || systemType == "6H_1" || systemType == "5_MF2" || systemType == "5_MF2_HighCOP")
                    {
                        // Sentinel starting values are replaced by the first indoor unit found.
                        float maxEquivalentLength = float.MinValue;
                        float maxIndoorElevation = float.MinValue;
                        float minIndoorElevation = float.MaxValue;
                        for (int idu = 0; idu < system.DrawingObjects.Count; idu++)
                        {
                            if (system.DrawingObjects[idu] is TIndoor)
                            {
                                TIndoor indoor = (system.DrawingObjects[idu] as TIndoor);
                                maxEquivalentLength = Math.Max(maxEquivalentLength, system.getEquivalentLengthToIDU(indoor));
                                minIndoorElevation = Math.Min(minIndoorElevation, indoor.elevation);
                                maxIndoorElevation = Math.Max(maxIndoorElevation, indoor.elevation);
                            }

                        }
                        // Highest indoor is measured against the lowest outdoor and lowest indoor
                        // against the highest outdoor, so the larger span of either direction is
                        // used.
                        maxIndoorElevation = Math.Abs(maxIndoorElevation - system.getLowestOU());
                        // Example: indoor units at 3 and 8 with outdoor units at 0 and 5 give |8 -
                        // 0| = 8 and |3 - 5| = 2, so 8 is used.
                        minIndoorElevation = Math.Abs(minIndoorElevation - system.getHighestOU());
                        // The large-system heating formula ignores the elevation argument, so only
                        // the longest length matters, e.g. 80 m gives 100.4 - 5.12 = 95.28.
                        result = getIndividualIDUHeatingCorrectionByLengthHeight6(maxEquivalentLength, Math.Max(minIndoorElevation, maxIndoorElevation));
                    }                    
                }

                // Factors are capped at 100 so short pipe runs never add capacity.
                if (result > 100)
                    result = 100;
            }
            return result;
        }

        /// <summary>
        /// Mirrors the heating method, including the 100 default when nothing changed and the cap
        /// at 100. Every non-GHP branch uses the 5N cooling formula, which also falls with
        /// elevation.
        /// </summary>
        public float outdoorCoolingByLengthAndElevation(TSystem system, TDesignConditions designConditions)
        {
            float result = 100.0F;
            if (system.lengthOrHeightChanged == true)
            {
                string systemType = system.getSystemType(talvatoData);
                if (systemType == "GHP")
                {
                    result = TGHPCorrectionFactors.coolingByLengthHeight(system.getL1EquivalentLength(true), system.getMaxOUHeightDiff());
                }
                else 
                {
                    // Cooling averages over indoor units like heating, but Mini lengths go through
                    // the shared helper.
                    if (systemType == "5N" || systemType == "5" || systemType == "4" || systemType == "Mini" || systemType == "Mini_H")  
                    {
                        float idu_count = 0.0F;
                        float total_idu_correction = 0.0F;
                        for (int idu = 0; idu < system.DrawingObjects.Count; ++idu)
                        {
                            if (system.DrawingObjects[idu] is TIndoor)
                            {
                                // The helper resolves the type again and applies the Mini length
                                // factor only for Mini and Mini_H; the other small types get the
                                // plain equivalent length.
                                var equivalenLengthToIdu = CalculateEquivalentLengthToIDUBasedOnSystemType(system, (TIndoor)system.DrawingObjects[idu]);
                                total_idu_correction += getIndividualIDUCoolingCorrectionByLengthHeight5N(equivalenLengthToIdu, ((TIndoor)(system.DrawingObjects[idu])).elevation);
                                idu_count += 1.0F;
                            }
                        }
                        if (idu_count > 0.0F)
                            result = ((float)((total_idu_correction / idu_count)));
                    }

                    // Same worst-case gathering as heating, with the elevation span computed the
                    // same way.
                    if (systemType == "6" || systemType == "6H" || systemType == "6_1" || systemType == "6H_1" || systemType == "5_MF2" || systemType == "5_MF2_HighCOP")
                    {
                        float maxEquivalentLength = float.MinValue;
                        float maxIndoorElevation = float.MinValue;
                        float minIndoorElevation = float.MaxValue;
                        for (int idu = 0; idu < system.DrawingObjects.Count; idu++)
                        {
                            if (system.DrawingObjects[idu] is TIndoor)
                            {
                                TIndoor indoor = (system.DrawingObjects[idu] as TIndoor);
                                maxEquivalentLength = Math.Max(maxEquivalentLength, system.getEquivalentLengthToIDU(indoor));
                                minIndoorElevation = Math.Min(minIndoorElevation, indoor.elevation);
                                maxIndoorElevation = Math.Max(maxIndoorElevation, indoor.elevation);
                            }

                        }
                        maxIndoorElevation = Math.Abs(maxIndoorElevation - system.getLowestOU());
                        minIndoorElevation = Math.Abs(minIndoorElevation - system.getHighestOU());
                        // Large systems reuse the 5N cooling formula; only heating has a separate
                        // large-system formula.
                        result = getIndividualIDUCoolingCorrectionByLengthHeight5N(maxEquivalentLength, Math.Max(minIndoorElevation, maxIndoorElevation));

                    }
                }
                // The cap also covers GHP, whose cooling fit gives about 100.8 at zero length and
                // height.
                if (result > 100)
                    result = 100;
            }
            return result;
        }

        /// <summary>
        /// Mini types get their length through the Mini method, with factor 0.4 when the upsize
        /// rule holds and 1 otherwise; all other types use the system's ordinary equivalent length.
        /// </summary>
        private float CalculateEquivalentLengthToIDUBasedOnSystemType(TSystem system, TIndoor indoor)
        {
            var equivalentLength = 0.0f;
            var systemType = system.getSystemType(talvatoData);
            if (systemType == "Mini" || systemType == "Mini_H")
            {
                var lengthCorrectionFactor = system.IsMiniSystemRuleForManualUpsizeSatisfied() ? _correctionCoefficientForMini : 1.0f;
                equivalentLength = system.getEquivalentLengthToIDUIncludingCorrectionFactorForMini(indoor, lengthCorrectionFactor);
            }
            else
            {
                equivalentLength = system.getEquivalentLengthToIDU(indoor);
            }
         
            return equivalentLength;
        }

        /// <summary>
        /// Unlike the outdoor methods, the indoor ones return the raw formula without capping, so
        /// short lengths can give more than 100, e.g. 0 m on the default branch gives 100.625.
        /// </summary>
        public float indoorHeatingByLengthAndElevation(TSystem system, float equivalentLength, float elevation)
        {
            if (!system.lengthOrHeightChanged) return 100;

            var systemType = system.getSystemType(talvatoData);

            switch (systemType)
            {
                case "GHP":
                    return TGHPCorrectionFactors.heatingByLengthHeight(equivalentLength, elevation);
                case "6":
                case "6_1":
                case "6H":
                case "6H_1":
                case "5_MF2":
                case "5_MF2_HighCOP":
                case "Mini":
                case "Mini_H":
                    // Mini systems use the large-system heating formula here, unlike the outdoor
                    // average which uses the Mini formula, although both have the same
                    // coefficients.
                    return getIndividualIDUHeatingCorrectionByLengthHeight6(equivalentLength, elevation);
                default:
                    // The default covers 4, 5, 5N and any unlisted type string.
                    return getIndividualIDUHeatingCorrectionByLengthHeight5N(equivalentLength, elevation);
            }
        }

        /// <summary>
        /// Every non-GHP type, large or small, uses the 5N cooling formula with the given length
        /// and elevation, and the result is not capped.
        /// </summary>
        public float indoorCoolingByLengthAndElevation(TSystem system, float equivalentLength, float elevation)
        {
            if (!system.lengthOrHeightChanged) return 100;

            var systemType = system.getSystemType(talvatoData);
            if (systemType == "GHP") return TGHPCorrectionFactors.coolingByLengthHeight(equivalentLength, elevation);

            return getIndividualIDUCoolingCorrectionByLengthHeight5N(equivalentLength, elevation);
        }

        private float getIndividualIDUHeatingCorrectionByLengthHeightMini(float equivalentLength, float elevation)
        {
            // Elevation is ignored for heating, e.g. 50 m gives 97.2.
            return 1.0f * (100.4f - 0.064f * equivalentLength);
        }

        /// <summary>
        /// Crosses 100 at 5 m of equivalent length and falls 0.125 per metre; elevation is not
        /// used.
        /// </summary>
        private float getIndividualIDUHeatingCorrectionByLengthHeight5N(float equivalentLength, float elevation)
        {
            float result = 1.000f * (100.625f - 0.125f * equivalentLength);
            return result;
        }

        /// <summary>
        /// Crosses 100 at 6.25 m and falls 0.064 per metre; elevation is not used.
        /// </summary>
        private float getIndividualIDUHeatingCorrectionByLengthHeight6(float equivalentLength, float elevation)
        {
            float result = 1.000f * (100.4f - 0.064f * equivalentLength);
            return result;
        }

        private float getIndividualIDUCoolingCorrectionByLengthHeight5N(float equivalentLength, float elevation)
        {
            // Cooling falls with both length and elevation, e.g. 50 m and 10 m gives about 92.1.
            float result = 1.0000f * (100.96429f - 0.014285714f * elevation - 0.175f * equivalentLength);
            return result;
        }
    }
}
