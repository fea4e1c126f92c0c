using System;

namespace Vrf.Report.Internals {
    /// <summary>
    /// Text counterpart of the localized sources; the value comes from the text table, keyed by the
    /// localization id and the enum name.
    /// </summary>
    public class VrfLocalizedText : VrfLocalizedSourceBase {
        private string _id; // имя перечесления

        /// <param name="id"> имя перечесления</param>
        public VrfLocalizedText(VrfLocalization localization, string id) : base(localization) {
            // A null id is kept as null.
            _id = id?.Replace(' ', '_'); //для совместимости старых версий, в таком случае в enum используется нижний подчерк.
        }

        protected override string GetLocalizedValue() {
            return VrfLocalizationManager.GetLocalizedText(LocalizationId, _id);
        }
    }
}
