/*
 * Pairs a from SVK id with a to SVK id.
 */
namespace LanriDor {
    public class TSSVKContextMenuCombination {
        public int FromSVKId;
        public int ToSVKId;
    }
}
