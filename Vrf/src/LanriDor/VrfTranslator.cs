/*
 * Translator that fetches print strings by number. Id 7 becomes the key Print_String7 in the
 * inherited translation table, a missing key yields an empty string, and literal backslash-n pairs
 * become line breaks.
 */
using System.IO;

namespace LanriDor
{
    public class VrfTranslator : CalculationObjectsCore.TTranslator
	{
	    public VrfTranslator(string lang, Stream inputLanguageFileStream)
            :base(lang, inputLanguageFileStream)
		{

		}

	    public string GetPrintString(int stringId)
		{
            var key = string.Format("Print_String{0}", stringId);
	        string value;

	        return !translationStrings.TryGetValue(key, out value) ? string.Empty : value.Replace("\\n", "\n");
		}

	}
}
