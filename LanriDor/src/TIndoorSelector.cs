/*
 * Declares TIndoorSelector, an internal class that has no members.
 */
namespace LanriDor
{
    class TIndoorSelector
    { }
}
