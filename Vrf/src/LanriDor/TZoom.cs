/*
 * Zoom option whose text form joins its description and its multiplier with a spaced dash.
 */
namespace LanriDor
{
    public class TZoom
    {
        public float Zoom;
        public string Description;
        public float Multiplier;

        public override string ToString()
        {
            return Description + " - " + Multiplier.ToString();
        }
    }
}
