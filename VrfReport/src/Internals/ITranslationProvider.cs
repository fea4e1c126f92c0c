/*
 * Abstracts the lookup of a translated string for a given key.
 */
namespace Vrf.Report.Internals
{
    public interface ITranslationProvider
    {
        string Translate(string key);
    }
}
