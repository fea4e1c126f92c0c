/*
 * Provides the mounting-view versions of three restriction checks. Each sets a title, reads a
 * measured value from the mounting system or from the shared first-branch search, and compares it
 * with a limit from the system model through ValidateRestrictionSet. IndoorToOutdoorUpdater also
 * builds the measurement and limit texts and colours them by the result.
 */
using System.Drawing;
using Vrf.Presentation.ViewModels;
using Vrf.Core;

namespace Vrf.Presentation.Restrictions
{
    using Mounting = Vrf.Presentation.ViewModels.Mounting;

    public class MountingViewModelRestrictions : SystemViewModelBaseRestrictions
    {
        public MountingViewModelRestrictions(Mounting.SystemViewModel inputSystem)
            :base(inputSystem)
        {
        }

        protected override void LongestShortestFromFirstBranchUpdater(Restriction restrictionSet)
        {
            restrictionSet.SetTitle(312);

            // Limit for the spread between the farthest and nearest indoor unit, measured from the
            // first branch.
            float maxDistance = _systemViewModel.Model.GetParam<float>(SystemModelDataParams.LongestShortestDiff);

            IPipeSplitterViewModel firstBranch;
            IIndoorViewModel indoorWithLongestPath;
            float longestFrom1stBranch;
            IIndoorViewModel indoorWithShortestPath;
            float shortestFrom1stBranch;
            GetLongestShortestIDUTo1stBranch(out firstBranch,
                                             out indoorWithLongestPath, out longestFrom1stBranch,
                                             out indoorWithShortestPath, out shortestFrom1stBranch);

            // Zero when no first branch is found, since the search then leaves both distances at
            // 0.
            var distance = longestFrom1stBranch - shortestFrom1stBranch;
            ValidateRestrictionSet(restrictionSet, distance, maxDistance, 703);

        }


        protected override void IndoorToIndoorUpdater(Restriction restrictionSet)
        {
            restrictionSet.SetTitle(314);
            // The constructor only accepts a Mounting.SystemViewModel, so this cast yields the
            // system that was passed in.
            Mounting.SystemViewModel systemViewModelBase = _systemViewModel as Mounting.SystemViewModel;
            float minWithCondensate = systemViewModelBase.GetMaxIDUHeightDiff();

            float minWithoutCondenstae =
                _systemViewModel.Model.GetParam<float>(SystemModelDataParams.HeightBetweenIndoors);

            ValidateRestrictionSet(restrictionSet, minWithCondensate, minWithoutCondenstae, 332);
        }


        protected override void IndoorToOutdoorUpdater(Restriction restrictionSet)
        {            
            restrictionSet.SetTitle(316);

            Mounting.SystemViewModel systemViewModelBase = _systemViewModel as Mounting.SystemViewModel;
            float desiredPipingAboveOU = systemViewModelBase.GetWorstCaseAboveOU();
            // Negated so that downward height carries a minus sign; a worst case of 45 below gives
            // -45.
            float desiredPipingBelowOU = -systemViewModelBase.GetWorstCaseBelowOU();
            float allowedPipingAboveOU =
                _systemViewModel.Model.GetParam<float>(SystemModelDataParams.MaxIndoorAboveOutdoor);
            float allowedPipingBelowOU =
                _systemViewModel.Model.GetParam<float>(SystemModelDataParams.MaxIndoorBelowOutdoor);

            string maximums = string.Format("(+{0}m / -{1}m)", allowedPipingAboveOU, allowedPipingBelowOU);
            bool isAboveOutdoorValid = !(desiredPipingAboveOU > allowedPipingAboveOU);
            // Valid when the depth below is within the allowance; with an allowance of 40 and a
            // worst case of 45 below, -45 < -40, so the check fails.
            bool isBelowOutdoorValid = !(desiredPipingBelowOU < -allowedPipingBelowOU);

            // The 0.0# format prints one or two decimals, so 12.5 above and 3 below give
            // 12.5/-3.0.
            string measurements = string.Format("{0:0.0#}/{1:0.0#}", desiredPipingAboveOU, desiredPipingBelowOU);

            Color customMeasurementsColor = (!isAboveOutdoorValid || !isBelowOutdoorValid) ? Color.Red : Color.Green;

            // Only one failing side is validated, and the above side takes precedence when both
            // fail; when both pass, ValidateRestrictionSet is not called here.
            if (!isAboveOutdoorValid || !isBelowOutdoorValid)
            {
                if (!isAboveOutdoorValid)
                    ValidateRestrictionSet(restrictionSet, desiredPipingAboveOU, allowedPipingAboveOU, 337);
                else
                    ValidateRestrictionSet(restrictionSet, -desiredPipingBelowOU, allowedPipingBelowOU, 337);
            }

            // Called on every path, so the texts and colour are refreshed even when the check
            // passes.
            SetUpdates(restrictionSet, customMeasurementsColor, measurements, maximums, true);
        }
    }
}
