/*
 * A plain X/Y pair of floats with no logic of its own.
 */
namespace CommonCalculationsCore.SavedDataRetrieving
{
    public class ValuePairs
    {
        public float X { get; set; }
        public float Y { get; set; }
    }
}
