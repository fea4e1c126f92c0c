/*
 * Finds the next larger pipe-size record for a pipe whose upsize flags are set. getNextSizeUp
 * reads the current record's suction, discharge and liquid diameters, may clear the pipe's flags
 * under GHP_M rules, and steps each flagged diameter up through getNextDiameterUp. It then
 * searches for a record of the same 3-pipe kind with matching diameters. getNextDiameterUp picks
 * the smallest larger liquid or suction diameter that isPipeSizeAvailable accepts, capped at
 * MaxUpsizedDiameter.
 */
namespace LanriDor
{
    internal class TPipeUpsizing
    {
        private const float MaxUpsizedDiameter = 41.28f;

        /// <summary>
        /// Uses exact float equality. Imperial rejects three diameters and metric rejects only
        /// 34.93, so those sizes are never chosen when stepping up.
        /// </summary>
        public static bool isPipeSizeAvailable(float diameter, bool usingImperial)
        {
            bool available = true;
            if (usingImperial)
            {
                if (diameter == 25.4f || diameter == 31.75f || diameter == 38.1f)
                {
                    available = false;
                }
            }
            else if (diameter == 34.93f)
            {
                available = false;
            }
            return available;
        }

        public static float getNextDiameterUp(TSData talvatoData, float currentDiameter, bool usingImperial)
        {
            // -1 means no candidate yet.
            float nextDiameter = -1f;
            foreach (TSPipeSize pipeSize in talvatoData.pipeSizes)
            {
                // Both liquid and suction columns of every record are candidates, whatever the
                // pipe kind. Example: current 15.88 with candidates 19.05 and 22.22 gives 19.05.
                if (isPipeSizeAvailable(pipeSize.liquid, usingImperial) && pipeSize.liquid > currentDiameter
                    && (nextDiameter == -1f || pipeSize.liquid < nextDiameter))
                {
                    nextDiameter = pipeSize.liquid;
                }
                if (isPipeSizeAvailable(pipeSize.suction, usingImperial) && pipeSize.suction > currentDiameter
                    && (nextDiameter == -1f || pipeSize.suction < nextDiameter))
                {
                    nextDiameter = pipeSize.suction;
                }
            }

            // With no larger size, the diameter stays as it is.
            if (nextDiameter == -1f)
            {
                return currentDiameter;
            }
            // Example: the next size 44.45 returns 41.28.
            return nextDiameter > MaxUpsizedDiameter ? MaxUpsizedDiameter : nextDiameter;
        }

        public static int getNextSizeUp(TSData talvatoData, int currentPipeSizeID, bool _3way, TPipe tmpPipe, bool usingImperial, bool GHP_M, bool Ghp, int OUCount, double capacity)
        {
            int resultId = -1;
            // An ID of -1 or 0 returns -1 rather than the ID passed in.
            if (currentPipeSizeID == -1 || currentPipeSizeID == 0)
            {
                return resultId;
            }

            TSPipeSize currentSize = talvatoData.getPipeSizeFromID(currentPipeSizeID, _3way);
            float suction = currentSize.suction;
            float discharge = currentSize.discharge;
            float liquid = currentSize.liquid;

            if (GHP_M)
            {
                if (_3way)
                {
                    tmpPipe.liquidUpsized = false;
                    // These flag resets change the caller's tmpPipe. In 3-way GHP_M, liquid is
                    // never upsized, and suction/discharge stays upsized only when suction is
                    // 28.58 and capacity is at least 36.5.
                    if (tmpPipe.suctionDischargeUpsized && (suction != 28.58f || capacity < 36.5))
                    {
                        tmpPipe.suctionDischargeUpsized = false;
                    }
                }
                else
                {
                    if (tmpPipe.suctionDischargeUpsized && suction == 15.88f)
                    {
                        tmpPipe.suctionDischargeUpsized = false;
                    }
                    if (tmpPipe.liquidUpsized && liquid == 9.52f && OUCount == 1 && capacity < 16.1f)
                    {
                        tmpPipe.liquidUpsized = false;
                    }
                }
            }

            float newSuction = suction;
            float newDischarge = discharge;
            if (tmpPipe.suctionDischargeUpsized)
            {
                newSuction = getNextDiameterUp(talvatoData, suction, usingImperial);
                // For GHP_M or Ghp, discharge keeps its current size.
                if (!GHP_M && !Ghp)
                {
                    newDischarge = getNextDiameterUp(talvatoData, discharge, usingImperial);
                }
            }

            float newLiquid = tmpPipe.liquidUpsized
                ? getNextDiameterUp(talvatoData, liquid, usingImperial)
                : liquid;

            foreach (TSPipeSize pipeSize in talvatoData.pipeSizes)
            {
                if (pipeSize.ps_3pipes != _3way)
                {
                    continue;
                }

                // Discharge is compared only for 3-way records. Because matching uses exact
                // equality, a capped or unlisted diameter finds no record.
                bool matches = pipeSize.suction == newSuction && pipeSize.liquid == newLiquid
                               && (!_3way || pipeSize.discharge == newDischarge);
                if (matches)
                {
                    resultId = pipeSize.ID;
                    break;
                }
            }

            // If no record matches, the current ID is returned, so the pipe stays unchanged.
            if (resultId == -1)
            {
                resultId = currentPipeSizeID;
            }
            return resultId;
        }
    }
}
