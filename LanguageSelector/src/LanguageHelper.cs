/*
 * Lists every LocalizationLanguage value in declared order, leaving out Undefined.
 */
using System;
using System.Collections.Generic;

namespace LanguageSelector
{
    public static class LanguageHelper
    {
        public static List<LocalizationLanguage> GetLanguages()
        {
            var result = new List<LocalizationLanguage>();
            foreach (LocalizationLanguage language in Enum.GetValues(typeof(LocalizationLanguage)))
            {
                // Undefined is dropped because it is only a zero placeholder and FileHelper
                // rejects it.
                if (language != LocalizationLanguage.Undefined)
                {
                    result.Add(language);
                }
            }

            return result;
        }
    }
}
