/*
 * Maps a text key to its translated string through a single Translate call.
 */
namespace Vrf.Report.Internals
{
    public interface ITranslationProvider
    {
        string Translate(string key);
    }
}
