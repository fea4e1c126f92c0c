using System;

namespace Vrf.Core
{
    /// <summary>
    ///     Provides the String Id. Typically this is used to store user to
    ///     localized text resource map.
    /// </summary>
    public class LocalizationStringIdAttribute : Attribute
    {
        /// <summary>
        /// Stores the id as given. No range check is made, so -1 or an id with no text can reach
        /// callers.
        /// </summary>
        public LocalizationStringIdAttribute(int stringId)
        {
            StringId = stringId;
        }

        public int StringId { get; private set; }
    }


    /// <summary>
    /// Pairs a text id with fallback text for an item that may have no localized entry.
    /// </summary>
    public class LocalizationWithDefaultStringTextAttribute : LocalizationStringIdAttribute
    {
        public LocalizationWithDefaultStringTextAttribute(int stringId, string defaultText = null) : base(stringId)
        {
            DefaultText = defaultText;
        }

        /// <summary>
        /// An id of -1 marks the item as using DefaultText instead of a looked-up resource.
        /// </summary>
        public bool IsTextDefult
        {
            get { return StringId == -1; }
        }

        /// <summary>
        /// May be null. Nothing here requires text when the id is -1.
        /// </summary>
        public string DefaultText { get; private set; }
    }
}
