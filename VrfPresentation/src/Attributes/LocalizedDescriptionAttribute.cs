using System.ComponentModel;

namespace Vrf.Presentation.Attributes
{
    using LanriDor;

    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        /// <summary>
        /// Translation happens in the constructor, so a later language switch does not change the
        /// description.
        /// </summary>
        public LocalizedDescriptionAttribute(int descriptionId) : base(TSApplication.Instance.translateString(descriptionId)) {
        }

        /// <summary>
        /// A description named by a text key; a key with no text shows as itself.
        /// </summary>
        public LocalizedDescriptionAttribute(string descriptionKey) : base(TSApplication.Instance.translator.GetPrintString(descriptionKey) ?? descriptionKey) {
        }

        public override string Description { get { return base.Description; } }
    }
}
