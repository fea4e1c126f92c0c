using System.ComponentModel;

namespace Vrf.Presentation.Attributes
{
    using LanriDor;

    public sealed class LocalizedCategoryAttribute : CategoryAttribute {

        /// <summary>
        /// The caption is resolved once, when the attribute is built, in the language active at
        /// that moment.
        /// </summary>
        public LocalizedCategoryAttribute(int categoryId)
            : base(TSApplication.Instance.translateString(categoryId))
        {
        }               

        /// <summary>
        /// A category named by a text key; a key with no text shows as itself.
        /// </summary>
        public LocalizedCategoryAttribute(string categoryKey)
            : base(TSApplication.Instance.translator.GetPrintString(categoryKey) ?? categoryKey)
        {
        }
    }
}
