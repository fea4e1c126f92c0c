/*
 * Picks a fill brush for a number from a cycle of five colours, and a black or white text brush
 * that stands out against a given fill. Each call returns a new brush.
 */
using System;
using System.Drawing;

namespace LanriDor
{
    public static class TSNetColours
    {
        public static SolidBrush getBrush(int SNetNumber)
        {
            int theSNetColor;

            // The remainder after dividing by 5 picks the colour, so 7 gives 2, which is red. A
            // negative number gives a negative remainder and falls through to the blue at the end.
            Math.DivRem(SNetNumber, 5, out theSNetColor);

            if (theSNetColor == 0)
            {
                return new SolidBrush(Color.Purple);
            }
            else if (theSNetColor == 1)
            {
                return new SolidBrush(Color.Blue);
            }
            else if (theSNetColor == 2)
            {
                return new SolidBrush(Color.Red);
            }
            else if (theSNetColor == 3)
            {
                return new SolidBrush(Color.Green);
            }
            else if (theSNetColor == 4)
            {
                return new SolidBrush(Color.Yellow);
            }

            return new SolidBrush(Color.Blue);
        }

        // decides whether the Background colour is dark or light
        // returns white or black colours appropriately!
        public static Brush getForeColor(SolidBrush Background)
        {
            int threshold = 105;

            // Brightness uses the luma weights 0.299, 0.587 and 0.114. Text is black when 255
            // minus the brightness is under 105, that is, when brightness is above 150. Yellow
            // scores 226 and gets black; blue scores 29 and gets white.
            int BGDelta = Convert.ToInt32((Background.Color.R * 0.299) + (Background.Color.G * 0.587) + (Background.Color.B * 0.114));
			return (new SolidBrush(((255 - BGDelta) < threshold) ? Color.Black : Color.White));
        }
    }
}
