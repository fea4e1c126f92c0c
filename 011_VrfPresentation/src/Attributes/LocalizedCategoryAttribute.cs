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
    }
}
