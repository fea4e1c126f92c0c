/*
 * Lets the report translate keys with the application's translator, captured once at construction
 * and queried for print strings.
 */
using Vrf.Report.Internals;
using LanriDor;

namespace VrfPrint.providers
{
    public class VrfTranslationProvider : ITranslationProvider
    {
        private readonly TTranslator _translator;

        public VrfTranslationProvider()
        {
            _translator = TSApplication.Instance.translator;
        }

        public string Translate(string key)
        {
            return _translator.GetPrintString(key);
        }
    }
}
