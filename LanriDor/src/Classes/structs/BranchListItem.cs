
/*
 * Plain data holder with a count, code, model and two flags.
 */
namespace LanriDor.Classes.structs
{
    internal class BranchListItem
    {
        public int count;
        public string code;
        public string model;
        public bool outdoor;
        public bool isHeader;
    }
}
