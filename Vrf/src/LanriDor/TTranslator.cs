/*
 * Loads translated strings from resource data into two case-insensitive tables, one for the UI and
 * one for printing, and serves them with placeholder substitution. The constructor fills both
 * tables once through LoadTranslations: the UI table from a passed-in stream or from the UI
 * folder, and the print table from both the Print and the SpecTexts folders. Lookups by number
 * build a key such as String12 or Print_String12 and turn the two characters backslash-n into a
 * real line break. Every translateDialog overload ends in one method that fills #PARAM1# to
 * #PARAM5# and shows a MessageBox.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.IO;

namespace LanriDor
{
	public sealed class TTranslator
	{
		private const string DefaultLanguage = "English";

		private readonly string _selectedLanguage;
		private readonly string _uiPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\Translations\UI\");
		private readonly string _printPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\Translations\Print\");
		private readonly string _specTextsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Resources\Translations\SpecTexts\");

		/// <summary>
		/// Keys match case-insensitively under the current culture, so String12 and string12 find
		/// the same entry.
		/// </summary>
		private readonly Dictionary<string, string> _uiTranslationStrings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
		private readonly Dictionary<string, string> _printTranslationStrings = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);

		public TTranslator(string lang, Stream inputLanguageFileStream)
		{
			_selectedLanguage = lang;

			string langPath;
			string defLangPath;

			langPath = string.Format("{0}{1}.resx", _uiPath, _selectedLanguage);
			defLangPath = string.Format("{0}{1}.resx", _uiPath, DefaultLanguage);
			// Only the UI table can come from the stream; the print table is always read from
			// disk.
			LoadTranslations(langPath, defLangPath, inputLanguageFileStream, _uiTranslationStrings);

			langPath = string.Format("{0}{1}.resx", _printPath, _selectedLanguage);
			defLangPath = string.Format("{0}{1}.resx", _printPath, DefaultLanguage);
			LoadTranslations(langPath, defLangPath, null, _printTranslationStrings);

			langPath = string.Format("{0}{1}.resx", _specTextsPath, _selectedLanguage);
			defLangPath = string.Format("{0}{1}.resx", _specTextsPath, DefaultLanguage);
			// SpecTexts entries go into the same print table as the Print file, and
			// FillTranslationObject uses Add, so a key present in both default files makes the
			// constructor throw ArgumentException.
			LoadTranslations(langPath, defLangPath, null, _printTranslationStrings);
		}

		/// <summary>
		/// Get Print String from the resource file.
		/// </summary>
		public string GetPrintString(string key)
		{
			// A missing key leaves printString null, so this overload returns null rather than an
			// empty string, and it does not convert backslash-n.
			string printString;
			_printTranslationStrings.TryGetValue(key, out printString);
			return printString;
		}

		public string GetPrintString(int stringId)
		{
			// For example, stringId 5 looks up Print_String5; a missing key yields an empty
			// string.
			string stringName = string.Format("Print_String{0}", stringId);

			string printString;
			if (!_printTranslationStrings.TryGetValue(stringName, out printString))
			{
				return string.Empty;
			}

			return printString.Replace("\\n", "\n");
		}

		/// <summary>
		/// Get UI String from resource file.
		/// </summary>
		/// <param name="stringId">ID of string.</param>
		/// <param name="parameters">Parameters to insert into string. 
		/// Parameters should be given in order - first parameter is "#PARAM0#", 
		/// second is "#PARAM1#", third is "#PARAM2#" and so on.</param>
		/// <returns>Translated string.</returns>
		public string getString(int stringId, params string[] parameters)
		{
			string stringName = string.Format("String{0}", stringId);

			string uiString;

			if (!_uiTranslationStrings.TryGetValue(stringName, out uiString))
			{
				uiString = string.Empty;
			}
			else
			{
				uiString = uiString.Replace("\\n", "\n");
			}

			// Placeholders here count from zero (#PARAM0# first), unlike PrepareMessage, which
			// starts at #PARAM1#. For example, the template "Load #PARAM0# of #PARAM1#" with "3"
			// and "5" gives "Load 3 of 5"; an empty template stays empty.
			for (int i = 0; i < parameters.Length; i++)
			{
				string param = string.Format("#PARAM{0}#", i);
				uiString = uiString.Replace(param, parameters[i]);
			}

			return uiString;
		}

		public string getString(int stringId)
		{
			string stringName = "String" + stringId;

			string uiString;

			if (!_uiTranslationStrings.TryGetValue(stringName, out uiString))
			{
				return string.Empty;
			}

			return uiString.Replace("\\n", "\n");
		}

		/// <summary>
		/// Get UI String from resource file by its key name.
		/// </summary>
		public string getString(string stringName)
		{
			string uiString;

			if (!_uiTranslationStrings.TryGetValue(stringName, out uiString))
			{
				return string.Empty;
			}

			return uiString.Replace("\\n", "\n");
		}

		public DialogResult translateDialog(string stringMessage, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1)
		{
			// Each shorter overload passes string.Empty for the unused parameters, so
			// PrepareMessage strips those placeholders from the text.
			return translateDialog(stringMessage, stringNoTitle, buttons, icon, param1, string.Empty, string.Empty, string.Empty, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return translateDialog(stringNo, stringNoTitle, buttons, icon, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1)
		{
			return translateDialog(stringNo, stringNoTitle, buttons, icon, param1, string.Empty, string.Empty, string.Empty, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1, string param2)
		{
			return translateDialog(stringNo, stringNoTitle, buttons, icon, param1, param2, string.Empty, string.Empty, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1, string param2, string param3)
		{
			return translateDialog(stringNo, stringNoTitle, buttons, icon, param1, param2, param3, string.Empty, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1, string param2, string param3, string param4)
		{
			return translateDialog(stringNo, stringNoTitle, buttons, icon, param1, param2, param3, param4, string.Empty);
		}

		public DialogResult translateDialog(int stringNo, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1, string param2, string param3, string param4, string param5)
		{
			// An unknown message number gives an empty message, while the title is still looked up
			// by stringNoTitle.
			string stringMessage = getString(stringNo);
			return translateDialog(stringMessage, stringNoTitle, buttons, icon, param1, param2, param3, param4, param5);
		}

		public DialogResult translateDialog(string stringMessage, int stringNoTitle, MessageBoxButtons buttons, MessageBoxIcon icon, string param1, string param2, string param3, string param4, string param5)
		{
			stringMessage = PrepareMessage(stringMessage, param1, param2, param3, param4, param5);

			return MessageBox.Show(stringMessage, getString(stringNoTitle), buttons, icon);
		}

		private string PrepareMessage(string stringTemplate, string param1, string param2, string param3, string param4, string param5)
		{
			// The replacements run from 1 to 5 on the running text, so a param1 value containing
			// #PARAM2# is itself replaced by param2 in the next step.
			stringTemplate = stringTemplate.Replace("#PARAM1#", param1);
			stringTemplate = stringTemplate.Replace("#PARAM2#", param2);
			stringTemplate = stringTemplate.Replace("#PARAM3#", param3);
			stringTemplate = stringTemplate.Replace("#PARAM4#", param4);
			stringTemplate = stringTemplate.Replace("#PARAM5#", param5);

			return stringTemplate;
		}

		private void LoadTranslations(string langPath, string defaultLangPath, Stream languageStream, IDictionary<string, string> translations)
		{
			// A readable stream takes priority: only the stream is loaded, read by ResourceSet as
			// compiled binary resources, and neither file path is tried.
			if (languageStream != null && languageStream.CanRead)
			{
				var resourceSet = new ResourceSet(languageStream);
				FillTranslationObject(resourceSet, translations);
			}
			else
				if (File.Exists(defaultLangPath))
				{
					var defaultLangReader = new ResXResourceReader(defaultLangPath);
					FillTranslationObject(defaultLangReader, translations);

					// The selected language only overrides keys that the default file already has;
					// selecting English, in any letter case, skips this second read.
					if (!string.Equals(DefaultLanguage, _selectedLanguage, StringComparison.OrdinalIgnoreCase) && File.Exists(langPath))
					{
						var currentLangReader = new ResXResourceReader(langPath);
						OverrideTranslationObject(currentLangReader, translations);
					}
				}
		}

		private static void FillTranslationObject(IResourceReader inputResourceReader, IDictionary<string, string> translationStrings)
		{
			if (inputResourceReader != null)
			{
				foreach (DictionaryEntry de in inputResourceReader)
				{
					// Non-string values are stored as their ToString text, and a key that is
					// already in the table makes Add throw ArgumentException.
					translationStrings.Add(de.Key.ToString(), de.Value.ToString());
				}

				inputResourceReader.Close();
			}
		}

		private static void FillTranslationObject(ResourceSet inputResourceSet, IDictionary<string, string> translationStrings)
		{
			if (inputResourceSet == null)
			{
				return;
			}

			var resourceEnum = inputResourceSet.GetEnumerator();
			while (resourceEnum.MoveNext())
			{
				translationStrings.Add(resourceEnum.Key.ToString(), resourceEnum.Value.ToString());
			}

			// Closing the set also closes the reader it wraps, and with it the stream given to the
			// constructor.
			inputResourceSet.Close();
		}

		private static void OverrideTranslationObject(IResourceReader inputResourceReader, IDictionary<string, string> translationStrings)
		{
			if (inputResourceReader != null)
			{
				IEnumerable<KeyValuePair<string, string>> entries = inputResourceReader
					.Cast<DictionaryEntry>()
					.Select(entry => new KeyValuePair<string, string>(entry.Key.ToString(), entry.Value.ToString()));

				// Keys absent from the default table are dropped, so a key that only the selected
				// language defines is never available.
				IEnumerable<KeyValuePair<string, string>> results = entries
					.Where(entry => translationStrings.ContainsKey(entry.Key));

				foreach (KeyValuePair<string, string> entry in results)
				{
					translationStrings[entry.Key] = entry.Value;
				}

				inputResourceReader.Close();
			}
		}
	}
}
