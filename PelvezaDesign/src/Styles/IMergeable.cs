/*
 * Declares merging a source T with this object, returning the merged T.
 */
namespace Vrf.Design.Styles
{
    public interface IMergeable<T>
    {
        T Merge(T source);
    }
}
