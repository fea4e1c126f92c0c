/*
 * Provides the principle-view version of the longest/shortest check. Besides validating the
 * spread, it flags the pipes on the longest and shortest indoor-to-first-branch paths when the
 * limit is exceeded, using properties on each PipeViewModel. GetPipePathFromIndoor lazily walks
 * each path toward the outdoor side.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Principle;

namespace Vrf.Presentation.Restrictions
{
    using Principle = Vrf.Presentation.ViewModels.Principle;

    public class PrincipleViewModelRestrictions : SystemViewModelBaseRestrictions
    {
        public PrincipleViewModelRestrictions(SystemViewModel inputSystem) :
            base(inputSystem)
        {
        }

        protected override void LongestShortestFromFirstBranchUpdater(Restriction restrictionSet)
        {
            // Flags from an earlier run are cleared first, so only the current result stays
            // marked.
            foreach (var pipeViewModel in _systemViewModel.ViewModels.OfType<PipeViewModel>())
            {
                pipeViewModel.IsInLongPathToOutdoor = false;
                pipeViewModel.IsInShortPathToOutdoor = false;
            }

            restrictionSet.SetTitle(312);

            float limitDistance = _systemViewModel.Model.GetParam<float>(SystemModelDataParams.LongestShortestDiff);

            IPipeSplitterViewModel firstBranch;
            IIndoorViewModel indoorWithLongestPath;
            float longestFrom1stBranch;
            IIndoorViewModel indoorWithShortestPath;
            float shortestFrom1stBranch;
            GetLongestShortestIDUTo1stBranch(out firstBranch,
                                             out indoorWithLongestPath, out longestFrom1stBranch,
                                             out indoorWithShortestPath, out shortestFrom1stBranch);

            var distance = longestFrom1stBranch - shortestFrom1stBranch;

            // Paths are marked only when the spread is over the limit; each walk stops at the
            // first branch found by the shared search.
            if (distance > limitDistance)
            {
                var pathA = GetPipePathFromIndoor(indoorWithShortestPath, firstBranch);
                var pathB = GetPipePathFromIndoor(indoorWithLongestPath, firstBranch);

                // Enumerating the sequence runs the walk, and each pipe is flagged as it is
                // yielded.
                foreach (var pipeViewModel in pathA)
                {
                    (pipeViewModel as PipeViewModel).IsInShortPathToOutdoor = true;
                }
                foreach (var pipeViewModel in pathB)
                {
                    (pipeViewModel as PipeViewModel).IsInLongPathToOutdoor = true;
                }
            }

            ValidateRestrictionSet(restrictionSet, distance, limitDistance, 703);
        }

        /// <summary>
        /// Yields the indoor's first pipe, then the first outdoor-side pipe of each next item in
        /// turn. It stops when a pipe has no outdoor-side item or when the item reached is the
        /// given splitter, so pipes beyond the splitter are not yielded.
        /// </summary>
        private IEnumerable<IPipeViewModel> GetPipePathFromIndoor(IIndoorViewModel indoor, IPipeSplitterViewModel item)
        {
            // A null indoor or splitter yields nothing, which is the case when the search found no
            // first branch or no reachable indoor.
            if (indoor == null || item == null)
                yield break;
            var pipeViewModel = (from p in indoor.GetCommunications<IPipeViewModel>() select p).FirstOrDefault();
            if (pipeViewModel == null)
                yield break;

            while (true)
            {
                yield return pipeViewModel;
                var nextItem = pipeViewModel.GetOutdoorSideItem();
                if (nextItem == null)
                    break;
                // The next pipe is fetched before the splitter test, but the loop ends without
                // yielding it.
                pipeViewModel = (from p in (nextItem as Principle.ItemViewModel).GetOutdoorSideCommunications<Principle.PipeViewModel>() select p).FirstOrDefault();
                if (nextItem == item)
                    break;
            }
        }
    }
}
