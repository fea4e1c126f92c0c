/*
 * Holds the restriction checks shared by the principle and mounting views, built on the system
 * view model kept in _systemViewModel. GetLongestShortestIDUTo1stBranch locates the main pipe and
 * uses FindFirstDownstreamSplitter to walk from it toward the indoors until the first splitter. It
 * then measures each indoor's path distance to that pipe to find the nearest and farthest units.
 * Several checks, including those in the derived classes, pass these distances to
 * ValidateRestrictionSet against limits read from the system model.
 */
using System;
using System.Linq;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using LanriDor;

namespace Vrf.Presentation.Restrictions
{
    using Principle = Vrf.Presentation.ViewModels.Principle;
    using Mounting = Vrf.Presentation.ViewModels.Mounting;

    public class SystemViewModelBaseRestrictions : TRestrictions
    {
        /// <summary>
        /// Set in the constructor; the derived classes cast it to their own system type.
        /// </summary>
        protected SystemViewModelBase _systemViewModel;

        public SystemViewModelBaseRestrictions(SystemViewModelBase inputSystem)
            : base(inputSystem.Model)
        {
            _systemViewModel = inputSystem;
        }

        protected override void FsmFrom1stBranchToFarthestIndoor(Restriction restrictionSet)
        {
            restrictionSet.SetTitle(789);

            // Only the farthest distance is checked; it is 0 when no first branch exists.
            float maxDistance = _systemViewModel.Model.GetParam<float>(SystemModelDataParams.FromFirstBranchToFarthestIU);
            IPipeSplitterViewModel firstBranch;
            IIndoorViewModel indoorWithLongestPath;
            float longestFrom1stBranch;
            IIndoorViewModel indoorWithShortestPath;
            float shortestFrom1stBranch;
            GetLongestShortestIDUTo1stBranch(out firstBranch,
                                             out indoorWithLongestPath, out longestFrom1stBranch,
                                             out indoorWithShortestPath, out shortestFrom1stBranch);
            int? measurementMessageId = 790;
            ValidateRestrictionSet(restrictionSet, longestFrom1stBranch, maxDistance, measurementMessageId);
        }

        protected override void IndoorToIndoorGhp2PipeUpdater(Restriction restrictionSet)
        {
            restrictionSet.SetTitle(314);
            float minWithCondensate = 0;
            float minWithoutCondenstae = 0;
            
                // Default limit, which is also used when there are no pipes or at most one indoor;
                // the measured value then stays 0.
                minWithoutCondenstae = _systemViewModel.Model.GetParam<float>(SystemModelDataParams.HeightBetweenIndoors);

            if (_systemViewModel.Model.Pipes.Count > 0 && _systemViewModel.Model.Indoors.Count() > 1)
            {
                IPipeSplitterViewModel firstBranch;
                IIndoorViewModel indoorWithLongestPath;
                float longestFrom1stBranch;
                IIndoorViewModel indoorWithShortestPath;
                float shortestFrom1stBranch;
                GetLongestShortestIDUTo1stBranch(out firstBranch,
                                                 out indoorWithLongestPath, out longestFrom1stBranch,
                                                 out indoorWithShortestPath, out shortestFrom1stBranch);
                float distance = longestFrom1stBranch - shortestFrom1stBranch;
                // Derives a limit from the spread: a distance of 20 gives 35 - 10 = 25.
                float minWithCondensteByEquation = 35 - distance / 2;

                minWithCondensate = _systemViewModel.Model.LegacyModel.getMaxIDUHeightDiff();
                // The equation replaces the model limit only when it is lower and not negative.
                // With a limit of 30, the value 25 is used; with a limit of 15, 15 stays; a
                // distance of 80 gives -5, so the limit stays.
                minWithoutCondenstae = (minWithCondensteByEquation > minWithoutCondenstae
                    || minWithCondensteByEquation < 0)
                                           ? minWithoutCondenstae
                                           : minWithCondensteByEquation;
            }
            ValidateRestrictionSet(restrictionSet, minWithCondensate, minWithoutCondenstae, 332);
        }
        /// <summary>
        /// Returns two IDUs connected the most far away from each other <br></br>
        /// longestFrom1stBranch: the distance of the farthest IDU from 1st branch <br></br>
        /// shortestFrom1stBranch: the distance of the closest IDU to 1st branch
        /// </summary>
        protected void GetLongestShortestIDUTo1stBranch(out IPipeSplitterViewModel firstBranch,
                                                      out IIndoorViewModel indoorWithLongestPath, 
                                                      out float longestFrom1stBranch,
                                                      out IIndoorViewModel indoorWithShortestPath,
                                                      out float shortestFrom1stBranch
                                                    )
            
        {
            IPipeViewModel pipeAboveFirstBranch;
            // The principle view uses SingleOrDefault, which throws if several view models wrap
            // the main pipe; the mounting view takes the first match.
            if (_systemViewModel is Principle.SystemViewModel)
                pipeAboveFirstBranch = _systemViewModel.ViewModels.OfType<Principle.PipeViewModel>().SingleOrDefault(p => p.Model == _systemViewModel.Model.GetMainPipe());
            else
                pipeAboveFirstBranch = _systemViewModel.ViewModels.OfType<Mounting.PipeViewModel>().FirstOrDefault(p => p.Model == _systemViewModel.Model.GetMainPipe());

            // The pipe is passed by ref and comes back as the pipe whose indoor-side item is the
            // first splitter, which is the pipe the distances are measured to.
            firstBranch = FindFirstDownstreamSplitter(ref pipeAboveFirstBranch);

            indoorWithShortestPath = null;
            shortestFrom1stBranch = 0;
            indoorWithLongestPath = null;
            longestFrom1stBranch = 0;
            // Without a first branch, all outputs stay null and 0.
            if (firstBranch != null)
            {
                // Starting at MaxValue lets the first reachable indoor set the minimum.
                shortestFrom1stBranch = float.MaxValue;
                float currentDistanceDelta = 0;
                foreach (var indoorModel in _systemViewModel.IndoorViewModels)
                {
                    if (_systemViewModel.Model.LegacyModel.IsPathFromItemToPipeExist(indoorModel.Model.LegacyModel, pipeAboveFirstBranch.Model.LegacyModel, ref currentDistanceDelta))
                    {
                        // Because the comparisons use <= and >=, ties go to the indoor enumerated
                        // later.
                        if (currentDistanceDelta <= shortestFrom1stBranch)
                        {
                            shortestFrom1stBranch = currentDistanceDelta;
                            indoorWithShortestPath = indoorModel;
                        }
                        if (currentDistanceDelta >= longestFrom1stBranch)
                        {
                            longestFrom1stBranch = currentDistanceDelta;
                            indoorWithLongestPath = indoorModel;
                        }
                    }
                }
                // When no indoor reaches the pipe, shortest is reset from MaxValue to the longest,
                // which is still 0.
                if (indoorWithShortestPath == null)
                {
                    shortestFrom1stBranch = longestFrom1stBranch;
                }
            }
        }

        /// <summary>
        /// Follows pipes toward the indoor side from the given pipe. Returns null when the start is
        /// null, when an indoor-side item is missing, or when an item has no other pipe; in that
        /// last case the ref pipe is left null.
        /// </summary>
        protected IPipeSplitterViewModel FindFirstDownstreamSplitter(ref IPipeViewModel pipeAboveFirstBranch)
        {
            //iDU - - < pipeAboveFirstBranch <- firstBranch < pipe < outdoor
            while (pipeAboveFirstBranch != null)
            {
                IItemViewModel firstBranchAsItem = pipeAboveFirstBranch.GetIndoorSideItem();
                if (firstBranchAsItem is IPipeSplitterViewModel)
                {
                    //if it is 1st branch, exit
                    return firstBranchAsItem as IPipeSplitterViewModel;
                }
                else
                {
                    if (firstBranchAsItem == null)
                        return null;
                    var walkedPipe = pipeAboveFirstBranch;
                    // Steps past the item to its first pipe other than the one just walked, so at
                    // items with several pipes only one branch is followed.
                    pipeAboveFirstBranch = firstBranchAsItem.GetCommunications<IPipeViewModel>().FirstOrDefault(p => p != walkedPipe);
                }
            }
            return null;
        }
    }
}
