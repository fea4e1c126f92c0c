/*
 * Writes a small INI-style language settings file into a deployment folder. ChangeLanguageConfig
 * maps a LocalizationLanguage value to its two-letter code, fills the [LANGUAGE] section template
 * with the enum name, that code and a country ID, and passes the text to WriteFile. WriteFile
 * creates or overwrites language.ini in that folder. An unmapped language raises an exception
 * before any file is touched.
 */
using System;
using System.IO;
using System.Configuration.Install;

namespace LanguageSelector
{
    public class FileHelper
    {
        /// <summary>
        /// Placeholders: {0} is the line break, {1} the enum name, {2} the two-letter code, {3} the
        /// country ID.
        /// </summary>
        private const string fileContent = "[LANGUAGE]{0}LANGUAGE={1}{0}LOCALIZATION={2}{0}COUNTRYID={3}";
        private const string LanguageConfigFileName = "language.ini";

        /// <summary>
        /// countryID defaults to 0 and is written unchanged, with no range check.
        /// </summary>
        public static void ChangeLanguageConfig(string deploymentLocation, LocalizationLanguage selectedLanguage, int countryID = 0)
        {
            var locCode = string.Empty;
            switch (selectedLanguage)
            {
                case LocalizationLanguage.Bulgarian:
                    locCode = "bg";
                    break;
                case LocalizationLanguage.Croatian:
                    locCode = "hr";
                    break;
                case LocalizationLanguage.Czech:
                    locCode = "cs";
                    break;
                case LocalizationLanguage.Dutch:
                    locCode = "nl";
                    break;
                case LocalizationLanguage.English:
                    locCode = "en";
                    break;
                case LocalizationLanguage.French:
                    locCode = "fr";
                    break;
                case LocalizationLanguage.German:
                    locCode = "de";
                    break;
                case LocalizationLanguage.Greek:
                    locCode = "el";
                    break;
                case LocalizationLanguage.Hungarian:
                    locCode = "hu";
                    break;
                case LocalizationLanguage.Italian:
                    locCode = "it";
                    break;
                case LocalizationLanguage.Polish:
                    locCode = "pl";
                    break;
                case LocalizationLanguage.Portuguese:
                    locCode = "pt";
                    break;
                case LocalizationLanguage.Russian:
                    locCode = "ru";
                    break;
                case LocalizationLanguage.Spanish:
                    locCode = "es";
                    break;
                case LocalizationLanguage.Turkish:
                    locCode = "tr";
                    break;
                case LocalizationLanguage.Estonian:
                    locCode = "et";
                    break;
                case LocalizationLanguage.Finnish:
                    locCode = "fi";
                    break;
                case LocalizationLanguage.Lithuanian:
                    locCode = "lt";
                    break;
                case LocalizationLanguage.Latvian:
                    locCode = "lv";
                    break;
                case LocalizationLanguage.Danish:
                    locCode = "da";
                    break;
                case LocalizationLanguage.Norwegian:
                    locCode = "no";
                    break;
                case LocalizationLanguage.Swedish:
                    locCode = "sv";
                    break;
                case LocalizationLanguage.Serbian:
                    locCode = "sr";
                    break;
                // Reached for Undefined and for any integer cast to the enum that has no named
                // member, so such input never produces a file.
                default:
                    throw new InstallException(string.Format("Incorrect language selected: {0}", selectedLanguage));
            }

            // Example: German with countryID 0 yields four lines: "[LANGUAGE]", "LANGUAGE=German",
            // "LOCALIZATION=de", "COUNTRYID=0"; the enum name comes from its ToString form.
            var resultFileContent = string.Format(fileContent, Environment.NewLine, selectedLanguage, locCode, countryID);

            WriteFile(deploymentLocation, resultFileContent);
        }

        private static void WriteFile(string deploymentLocation, string resultFileContent)
        {
            // FileMode.Create truncates an existing language.ini or makes a new one; the folder
            // itself must already exist or the constructor throws.
            using (var fs = new FileStream(Path.Combine(deploymentLocation, LanguageConfigFileName), FileMode.Create, FileAccess.Write))
            {
                using (TextWriter tw = new StreamWriter(fs))
                {
                    tw.Write(resultFileContent);
                    tw.Close();
                }
            }
        }
    }
}
