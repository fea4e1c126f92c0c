/*
 * Reads a language settings file of KEY=VALUE lines and uses a second such file to update the
 * language configuration. LoadLanguage fills Language, Culture, IsLocalized and CountryID from
 * this helper's file, so it must run before those properties hold anything. IsUpToDate compares
 * the two files' write times. UpdateLanguage reloads the other helper and passes its language and
 * country to FileHelper.ChangeLanguageConfig for this file's directory.
 */
using LanguageSelector;
using System;
using System.IO;
using System.Text;

namespace LanriDor.Classes
{
    public class LoadLanguageHelper
    {
        public FileInfo FileInfo { get; private set; }
        public string Language { get; private set; }
        public string Culture { get; private set; }
        public int CountryID { get; private set; }
        public bool IsLocalized { get; private set; }

        public LoadLanguageHelper(string filePath)
        {
            FileInfo = new FileInfo(filePath);
        }

        public void LoadLanguage()
        {
            if (FileInfo.Exists)
            {
                var lines = File.ReadAllLines(FileInfo.FullName, Encoding.Default);
                for (var i = lines.GetLowerBound(0); i <= lines.GetUpperBound(0); i++)
                {
                    var line = lines[i];
                    // Only the first '=' splits the line, so "LANGUAGE=a=b" gives the value "a=b".
                    // Lines without '=' and unknown keys are skipped, and keys must match case
                    // exactly.
                    var splitterIndex = line.IndexOf("=");
                    if (splitterIndex != -1)
                    {
                        var key = line.Substring(0, splitterIndex);
                        var value = line.Substring(splitterIndex + 1, line.Length - splitterIndex - 1);
                        if (key == "LANGUAGE")
                        {
                            Language = value;
                        }
                        else if (key == "LOCALIZATION")
                        {
                            Culture = value;
                            IsLocalized = true;
                        }
                        else if (key == "COUNTRYID")
                        {
                            // A value that is not an integer makes Convert.ToInt32 throw, and the
                            // exception leaves LoadLanguage.
                            CountryID = Convert.ToInt32(value);
                        }
                    }
                }
            }
        }

        internal bool IsUpToDate(LoadLanguageHelper startupLanguage)
        {
            // True when this file was written later than startupLanguage's file.
            return FileInfo.LastWriteTime > startupLanguage.FileInfo.LastWriteTime;
        }

        internal void UpdateLanguage(LoadLanguageHelper startupLanguage)
        {
            startupLanguage.LoadLanguage();
            // The parse ignores case. A null or unmatched Language throws before the config is
            // changed.
            var localizationLanguage = (LocalizationLanguage)Enum.Parse(typeof(LocalizationLanguage), startupLanguage.Language, true);
            FileHelper.ChangeLanguageConfig(FileInfo.DirectoryName, localizationLanguage, startupLanguage.CountryID);
        }
    }
}
