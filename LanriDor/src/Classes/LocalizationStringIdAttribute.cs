/*
 * Attribute that tags an element with an integer string id, fixed by its constructor and exposed
 * read-only.
 */
using System;

namespace LanriDor.Classes
{
    public class LocalizationStringIdAttribute : Attribute
    {
        public LocalizationStringIdAttribute(int stringId)
        {
            StringId = stringId;
        }

        public int StringId { get; private set; }
    }
}
