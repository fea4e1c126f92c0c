/*
 * Resolver for message 1725, order 2, that swaps an indoor unit's data for the first sibling
 * indoor data in the same division whose corrected sensible duty covers the required sensible.
 * CanResolve runs the search and offers the resolver only when a match exists. Resolve runs the
 * search again and records the chosen data inside a transaction, between suspend and resume
 * calculation actions. The search tries each candidate by assigning it straight to the model and
 * refreshing duties, and it restores the original data afterwards.
 */
using System.Linq;
using Vrf.Core;
using LanriDor;

namespace Vrf.Presentation.Resolvers.CalculatedSensibleIsLessThanRequired
{
    public sealed class SelectIndoorAccordingToRequiredSensible : Resolver
    {
        public override int MessageId
        {
            get { return 1725; }
        }

        protected override int Order
        {
            get { return 2; }
        }

        public override void Resolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            var indoorViewModel = (Vrf.Presentation.ViewModels.IIndoorViewModel)viewModel;
            var system = indoorViewModel.System;

            using (var transaction = system.ActionManager.CreateTransaction())
            {
                system.RecordSuspendCalculationsAction();
                var indoorData = SelectIndoorDataByRequiredSensible(indoorViewModel);
                system.RecordSetPropertyAction(indoorViewModel.Model, "Data", indoorData);
                system.RecordResumeCalculationsAction();
                transaction.Commit();
            }
        }

        public override bool CanResolve(Vrf.Presentation.ViewModels.ViewModel viewModel)
        {
            return SelectIndoorDataByRequiredSensible((Vrf.Presentation.ViewModels.IIndoorViewModel)viewModel) != null;
        }

        static TSOIndoor SelectIndoorDataByRequiredSensible(Vrf.Presentation.ViewModels.IIndoorViewModel indoorViewModel)
        {
            var backupData = indoorViewModel.Data;

            var indoor = indoorViewModel.Model;
            var systemElementModel = indoor.SystemModel;
            if (systemElementModel != null)
            {
                // Candidates must have a strictly higher nominalCooling50High than the current
                // data. Non-former units sort first because IsFormer maps to 1. Ties then go by
                // ascending capacity and then by order, so the smallest unit that qualifies wins.
                var indoorDatas =
                    from indoorData in backupData.division.indoorUnits.Cast<TSOIndoor>()
                    where indoorData.nominalCooling50High > backupData.nominalCooling50High
                    orderby (indoorData.IsFormer ? 1 : 0), indoorData.nominalCooling50High, indoorData.order
                    select indoorData;

                try
                {
                    foreach (var indoorData in indoorDatas)
                    {
                        // This is a direct, unrecorded assignment, and the refresh makes
                        // CorrectedSensible reflect the candidate.
                        indoor.Data = indoorData;
                        systemElementModel.RefreshDuties(true);

                        var requiredSensible = indoor.RequiredSensible;
                        // A null RequiredSensible never matches, so the search ends with null and
                        // CanResolve reports false.
                        if (requiredSensible != null && requiredSensible <= indoor.CorrectedSensible)
                        {
                            return indoorData;
                        }
                    }
                }
                finally
                {
                    // This runs on every exit, including the early return, so the model keeps its
                    // original data and duties; only Resolve records the new data as an action.
                    indoor.Data = backupData;
                    systemElementModel.RefreshDuties(true);
                }
            }

            return null;
        }
    }
}
