using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Vrf.Core;

namespace LanriDor {
    /// <summary>
    /// The length and height restriction sets of a system, as the restrictions tab shows them:
    /// "RestrictionSet1" to "RestrictionSet12". A set whose check the system does not have stays
    /// without updater, and so disabled.
    /// </summary>
    public class TRestrictions : INotifyPropertyChanged {
        protected readonly SystemModel _systemModel;
        private readonly Dictionary<string, Restriction> _restrictionSets = new Dictionary<string, Restriction>();
        private bool _heightRestrictionsEnabled;

        public TRestrictions(SystemModel systemModel) {
            _systemModel = systemModel;
            for (int i = 1; i <= 12; i++) {
                _restrictionSets.Add("RestrictionSet" + i, new Restriction());
            }
            _restrictionSets["RestrictionSet1"].AttachUpdater(MaxTubingLengthUpdater);
            _restrictionSets["RestrictionSet7"].AttachUpdater(IndoorToIndoorRestriction);
            _restrictionSets["RestrictionSet9"].AttachUpdater(IndoorToOutdoorUpdater);
            _restrictionSets["RestrictionSet10"].AttachUpdater(LongestShortestFromFirstBranchUpdater);
            // The sets follow the system's calculations.
            _systemModel.CalculationsPerformed += (sender, e) => Update();
        }

        public IDictionary<string, Restriction> RestrictionSets {
            get { return _restrictionSets; }
        }

        /// <summary>
        /// True while any of the height sets (7 to 9) is in use.
        /// </summary>
        public bool HeightRestrictionsEnabled {
            get { return _heightRestrictionsEnabled; }
            private set {
                if (_heightRestrictionsEnabled != value) {
                    _heightRestrictionsEnabled = value;
                    OnPropertyChanged("HeightRestrictionsEnabled");
                }
            }
        }

        protected TSystem LegacySystem {
            get { return _systemModel.LegacyModel; }
        }

        /// <summary>
        /// Runs every enabled set's check again.
        /// </summary>
        public void Update() {
            // The FS Multi sets have their limits on FS Multi systems only, which a system becomes
            // by its outdoor units.
            _restrictionSets["RestrictionSet3"].AttachUpdater(_systemModel.IsFsm() ? FsmFrom1stBranchToFarthestIndoor : (Action<Restriction>)null);
            _restrictionSets["RestrictionSet6"].AttachUpdater(_systemModel.IsFsm456() ? TotalSubTubingLengthUpdater : (Action<Restriction>)null);
            foreach (Restriction restrictionSet in _restrictionSets.Values) {
                restrictionSet.Update();
            }
            HeightRestrictionsEnabled = _restrictionSets["RestrictionSet7"].Enabled || _restrictionSets["RestrictionSet8"].Enabled
                                        || _restrictionSets["RestrictionSet9"].Enabled;
        }

        /// <summary>
        /// Actual length from the outdoor units to the farthest indoor unit.
        /// </summary>
        protected virtual void MaxTubingLengthUpdater(Restriction restrictionSet) {
            float limit = _systemModel.GetParam<float>(SystemModelDataParams.MaxPipeLength);
            ValidateRestrictionSet(restrictionSet, LegacySystem.getL1RealLength(true), limit, null);
        }

        protected virtual void FsmFrom1stBranchToFarthestIndoor(Restriction restrictionSet) {
            restrictionSet.SetTitle(789);
            float longestFrom1stBranch, shortestFrom1stBranch;
            LegacySystem.getDifferenceLongestShortestIDUToFirstBranch(out longestFrom1stBranch, out shortestFrom1stBranch);
            float limit = _systemModel.GetParam<float>(SystemModelDataParams.FromFirstBranchToFarthestIU);
            ValidateRestrictionSet(restrictionSet, longestFrom1stBranch, limit, 790);
        }

        protected virtual void TotalSubTubingLengthUpdater(Restriction restrictionSet) {
            float limit = _systemModel.GetParam<float>(SystemModelDataParams.TotalSubPipeLength);
            ValidateRestrictionSet(restrictionSet, LegacySystem.GetTotalPiping() - LegacySystem.getMainRiserLength(), limit, null);
        }

        private void IndoorToIndoorRestriction(Restriction restrictionSet) {
            if (SystemModelExtensions.IsGhp(_systemModel) && !_systemModel.ThreePipe) {
                IndoorToIndoorGhp2PipeUpdater(restrictionSet);
            } else {
                IndoorToIndoorUpdater(restrictionSet);
            }
        }

        /// <summary>
        /// The height between the highest and the lowest indoor unit; the limit comes from the
        /// view that knows it.
        /// </summary>
        protected virtual void IndoorToIndoorUpdater(Restriction restrictionSet) {
            restrictionSet.SetTitle(314);
            SetUpdates(restrictionSet, Color.Green, string.Format("{0:0.0#}", LegacySystem.getMaxIDUHeightDiff()), string.Empty, false);
        }

        protected virtual void IndoorToIndoorGhp2PipeUpdater(Restriction restrictionSet) {
            IndoorToIndoorUpdater(restrictionSet);
        }

        /// <summary>
        /// Indoor units above and below the outdoor units, each against its own limit.
        /// </summary>
        protected virtual void IndoorToOutdoorUpdater(Restriction restrictionSet) {
            restrictionSet.SetTitle(316);
            float above = LegacySystem.getWorstCaseAboveOU();
            float below = LegacySystem.getWorstCaseBelowOU();
            float allowedAbove = _systemModel.GetParam<float>(SystemModelDataParams.MaxIndoorAboveOutdoor);
            float allowedBelow = _systemModel.GetParam<float>(SystemModelDataParams.MaxIndoorBelowOutdoor);
            bool isValid = above <= allowedAbove && below <= allowedBelow;
            SetUpdates(restrictionSet, isValid ? Color.Green : Color.Red, string.Format("{0:0.0#}/{1:0.0#}", above, -below),
                       string.Format("(+{0}m / -{1}m)", allowedAbove, allowedBelow), true);
        }

        /// <summary>
        /// The spread between the farthest and the closest indoor unit from the first branch.
        /// </summary>
        protected virtual void LongestShortestFromFirstBranchUpdater(Restriction restrictionSet) {
            restrictionSet.SetTitle(312);
            float longestFrom1stBranch, shortestFrom1stBranch;
            float distance = LegacySystem.getDifferenceLongestShortestIDUToFirstBranch(out longestFrom1stBranch, out shortestFrom1stBranch);
            SetUpdates(restrictionSet, Color.Green, string.Format("{0:0.0#}", distance), string.Empty, false);
        }

        /// <summary>
        /// Shows the value against its limit, red when it is over. The measurement message, when
        /// given, becomes the set's title once the limit is passed.
        /// </summary>
        protected void ValidateRestrictionSet(Restriction restrictionSet, float realValue, float limitValue, int? measurementMessageId) {
            bool isValid = realValue <= limitValue;
            if (!isValid && measurementMessageId.HasValue) {
                restrictionSet.SetTitle(measurementMessageId.Value);
            }
            SetUpdates(restrictionSet, isValid ? Color.Green : Color.Red, string.Format("{0:0.0#}", realValue), string.Format("{0:0.0#}", limitValue), true);
        }

        protected void SetUpdates(Restriction restrictionSet, Color realValueColor, string realValueText, string restrictionValueText, bool hasLimit) {
            restrictionSet.RealValueText = realValueText;
            restrictionSet.RealValueColor = realValueColor;
            restrictionSet.RestrictionValueText = restrictionValueText;
            restrictionSet.HasLimit = hasLimit;
            restrictionSet.NotifyPropertyChanged("RestrictionTranslation");
            restrictionSet.NotifyPropertyChanged("RealValueText");
            restrictionSet.NotifyPropertyChanged("RealValueColor");
            restrictionSet.NotifyPropertyChanged("RestrictionValueText");
            restrictionSet.NotifyPropertyChanged("HasLimit");
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName) {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
