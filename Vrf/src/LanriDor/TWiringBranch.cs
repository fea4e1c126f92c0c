
/*
 * An image object type that adds no members to TImageObject.
 */
namespace LanriDor
{
    public sealed class TWiringBranch : TImageObject
    {

    }
}
