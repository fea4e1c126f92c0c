/*
 * Picks larger pipe sizes from the size table in TSData. isPipeSizeAvailable excludes a few
 * diameters per unit system. getNextDiameterUp uses it to find the next larger single diameter.
 * getNextSizeUp applies GHP-M rules to the pipe's upsizing flags, upsizes each flagged diameter,
 * and looks up the table row whose diameters match.
 */
using LanriDor;
namespace LanriDor
{
    class TPipeUpsizing
    {
        /// <summary>
        /// Matching uses exact float equality, so a diameter is excluded only when it equals one of
        /// these constants after the float cast; every other value counts as available.
        /// </summary>
        public static bool isPipeSizeAvailable(float diameter, bool usingImperial)
        {

            bool ret = true;

            if (usingImperial)
            {
                if (diameter == (float)25.4 ||
                    diameter == (float)31.75 ||
                    diameter == (float)38.1)
                {
                    ret = false;
                }
            }
            else
            {
                if (diameter == (float)34.93)
                {
                    ret = false;
                }
            }

            return ret;

        }
        public static float getNextDiameterUp(TSData talvatoData, float currentDiameter, bool usingImperial)
        {

            // -1 marks that no candidate has been found yet; the first qualifying value replaces
            // it, and later ones replace it only if smaller.
            float nextDiameter = -1;
            // Every row is scanned whatever its ps_3pipes flag, and only the liquid and suction
            // columns are candidates, even when the caller is upsizing a discharge diameter.
            for (int i = 0; i < talvatoData.pipeSizes.Count; i++)
            {

                TSPipeSize tmpPipeSize = (TSPipeSize)talvatoData.pipeSizes[i];
                if (isPipeSizeAvailable(tmpPipeSize.liquid, usingImperial))
                {
                    if (tmpPipeSize.liquid > currentDiameter)
                    {
                        if (nextDiameter == -1 || tmpPipeSize.liquid < nextDiameter)
                        {
                            nextDiameter = tmpPipeSize.liquid;
                        }
                    }
                }

                if (isPipeSizeAvailable(tmpPipeSize.suction, usingImperial))
                {
                    if (tmpPipeSize.suction > currentDiameter)
                    {
                        if (nextDiameter == -1 || tmpPipeSize.suction < nextDiameter)
                        {
                            nextDiameter = tmpPipeSize.suction;
                        }
                    }
                }
            }

            // With no larger available value the diameter stays as passed in. Example: with
            // candidates 12.7, 19.05 and 22.22 and a current 15.88, the result is 19.05.
            if (nextDiameter == -1)
            {
                return currentDiameter;
            }
            else
            {
                // 41.28 is the max size so don't let it go beyond that
                if (nextDiameter > (float)41.28)
                {
                    nextDiameter = (float)41.28;
                }
                return nextDiameter;
            }
        }

        /// <summary>
        /// Returns the table ID of the next size up, or -1 for IDs -1 and 0. When GHP_M is true it
        /// also rewrites liquidUpsized and suctionDischargeUpsized on tmpPipe, and any flag cleared
        /// there also skips the upsizing steps below.
        /// </summary>
        public static int getNextSizeUp(TSData talvatoData,
                                              int currentPipeSizeID,
                                              bool _3way,
                                              TPipe tmpPipe,
                                              bool usingImperial,
                                              bool GHP_M,
                                              bool Ghp,
                                              int OUCount,
                                              double capacity)
        {

            int nextPipeSizeIDUp = -1;

            if ((currentPipeSizeID == -1) || (currentPipeSizeID == 0))
            {
                return nextPipeSizeIDUp;
            }

            TSPipeSize currentPipation = talvatoData.getPipeSizeFromID(currentPipeSizeID, _3way);

            float suctionDiameter = currentPipation.suction;
            float dischargeDiameter = currentPipation.discharge;
            float liquidDiameter = currentPipation.liquid;

            // these provisions only apply to Ghp-M UpSizing
            if (GHP_M)
            {
                // For 3-way, liquid upsizing is always turned off. Suction/discharge upsizing
                // survives only when the suction is 28.58 and capacity is at least 36.5.
                if (_3way)// For GHP-M 3 way
                {
                    tmpPipe.liquidUpsized = false;
                    if (tmpPipe.suctionDischargeUpsized)
                    {
                        if (suctionDiameter == (float)28.58)
                        {
                            if (capacity < (float)36.5)
                            {
                                tmpPipe.suctionDischargeUpsized = false;
                            }
                        }
                        else
                        {
                            tmpPipe.suctionDischargeUpsized = false;
                        }
                    }
                }
                else //Ghp-M 2 way
                {

                    // For 2-way, a 15.88 suction is never upsized, and a 9.52 liquid loses its
                    // upsizing only when OUCount is 1 and capacity is below 16.1.
                    if (tmpPipe.suctionDischargeUpsized)  //2way doesn't have Discharge size
                    {
                        if (suctionDiameter == (float)15.88)
                        {
                            tmpPipe.suctionDischargeUpsized = false;
                        }
                    }

                    if (tmpPipe.liquidUpsized)
                    {
                        if (liquidDiameter == (float)9.52)
                        {
                            if (OUCount == 1)
                            {
                                if (capacity < (float)16.1)
                                {
                                    tmpPipe.liquidUpsized = false;
                                }
                            }
                        }
                    }
                }
            }

            float newSuctionDiameter = suctionDiameter;
            float newDischargeDiameter = dischargeDiameter;
            if (tmpPipe.suctionDischargeUpsized)
            {
                newSuctionDiameter = getNextDiameterUp(talvatoData, suctionDiameter, usingImperial);
                // Discharge keeps its current diameter for GHP_M or Ghp. Otherwise it moves to the
                // next value, which getNextDiameterUp takes from the liquid and suction columns.
                if ((GHP_M == true) || (Ghp == true))
                {
                    //No upsizing for Discharge size. 
                    // Dischage of Ghp-M is same as Talvato Sa pipe
                }
                else
                {
                    newDischargeDiameter = getNextDiameterUp(talvatoData, dischargeDiameter, usingImperial);
                }
            }

            float newLiquidDiameter = liquidDiameter;
            if (tmpPipe.liquidUpsized)
            {
                newLiquidDiameter = getNextDiameterUp(talvatoData, liquidDiameter, usingImperial);
            }


            // The first row with the same ps_3pipes flag whose diameters equal the new ones wins.
            // 2-way rows are matched on suction and liquid only, so the discharge value is ignored
            // there.
            for (int i = 0; i < talvatoData.pipeSizes.Count; i++)
            {

                TSPipeSize tmpPipation = (TSPipeSize)talvatoData.pipeSizes[i];

                if (tmpPipation.ps_3pipes == _3way)
                {
                    if (_3way)
                    {
                        if ((tmpPipation.suction == newSuctionDiameter) &&
                            (tmpPipation.liquid == newLiquidDiameter) &&
                            (tmpPipation.discharge == newDischargeDiameter))
                        {
                            nextPipeSizeIDUp = tmpPipation.ID;
                            break;
                        }
                    }
                    else
                    {
                        if ((tmpPipation.suction == newSuctionDiameter) &&
                            (tmpPipation.liquid == newLiquidDiameter))
                        {
                            nextPipeSizeIDUp = tmpPipation.ID;
                            break;
                        }
                    }
                }
            }

            // A failed lookup returns the caller's own ID, unlike the -1 returned for IDs -1 and
            // 0, so the size stays unchanged.
            if (nextPipeSizeIDUp == -1)
            {

                // Something went wrong, keep the current pipe size as is
                nextPipeSizeIDUp = currentPipeSizeID;


            }

            return nextPipeSizeIDUp;




        }
    }
}
