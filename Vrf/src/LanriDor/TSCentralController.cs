/*
 * Holds one central controller catalogue entry, translates its type name from
 * CCTypeTranslationStringId on every read, and finds an entry by Id in the application's loaded
 * catalogue.
 */
namespace LanriDor {
    using System.Diagnostics;
    using System.Linq;
    using Vrf.Core;

    [DebuggerDisplay("{Model}")]
    public class TSCentralController {
        public int Id;

        public string Model;

        public int CCTypeId;

        public int CCTypeTranslationStringId;

        public int Order;

        public int CCImageIndex;

        public string DxfImage;

        public bool IsFormer;
        public bool IsDefault;
        public bool IsDefaultOnLegacyLoad;

        public string CCTypeName {
            get {
                return TSApplication.Instance.translateString(this.CCTypeTranslationStringId);
            }
        }

        public static TSCentralController GetInstanceById(int id) {
            // First throws InvalidOperationException when no controller has the id, unlike the
            // FirstOrDefault lookups elsewhere, which return null.
            return TSApplication.Instance.TALVATOData.CentralControllers.First(cc => cc.Id == id);
        }
    }
}
