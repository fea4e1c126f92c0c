using System;
using System.Drawing;

namespace Vrf.Dxf
{
    /// <summary>
    /// Colors of the AutoCAD Color Index (ACI), the numbers held by group 62. Number 7 is drawn
    /// black, as on a light background; 255 is white.
    /// </summary>
    public static class DxfColor
    {
        public const short ByBlock = 0;
        public const short ByLayer = 256;

        /// <summary>The standard colors.</summary>
        public enum ACI : short
        {
            red = 1,
            yellow = 2,
            green = 3,
            cyan = 4,
            blue = 5,
            magenta = 6,
            white = 7
        }

        private static readonly Color[] Palette = CreatePalette();

        /// <summary>
        /// A negative number (a layer turned off) gives the color of its absolute value; a number
        /// out of 1..255 gives the color of 7.
        /// </summary>
        public static Color FromACI(short colorNumber)
        {
            int index = Math.Abs((int)colorNumber);
            return Palette[index >= 1 && index <= 255 ? index : 7];
        }

        /// <summary>
        /// The number of the nearest palette color (by RGB distance, the lowest number on a tie).
        /// </summary>
        public static short ToACI(Color color)
        {
            short nearest = 1;
            int nearestDistance = int.MaxValue;
            for (short index = 1; index <= 255; index++)
            {
                Color entry = Palette[index];
                int dr = entry.R - color.R, dg = entry.G - color.G, db = entry.B - color.B;
                int distance = dr * dr + dg * dg + db * db;
                if (distance < nearestDistance)
                {
                    nearest = index;
                    nearestDistance = distance;
                }
            }
            return nearest;
        }

        /// <summary>
        /// 1..9 are fixed; 10..249 run through the hues in steps of 15 degrees, ten shades each
        /// (full and pale at the values 255, 204, 153, 127 and 76); 250..255 are grays.
        /// </summary>
        private static Color[] CreatePalette()
        {
            var palette = new Color[256];
            int[] fixedColors = { 0x000000, 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0x000000, 0x808080, 0xC0C0C0 };
            for (int i = 0; i < fixedColors.Length; i++)
                palette[i] = Color.FromArgb(255, Color.FromArgb(fixedColors[i]));

            int[] values = { 255, 204, 153, 127, 76 };
            for (int i = 10; i < 250; i++)
            {
                int hue = (i / 10 - 1) * 15;
                int max = values[i % 10 / 2];
                int min = i % 2 == 0 ? 0 : max / 2;
                double f = hue % 60 / 60.0;
                int rising = (int)(min + (max - min) * f);
                int falling = (int)(max - (max - min) * f);
                switch (hue / 60)
                {
                    case 0: palette[i] = Color.FromArgb(max, rising, min); break;
                    case 1: palette[i] = Color.FromArgb(falling, max, min); break;
                    case 2: palette[i] = Color.FromArgb(min, max, rising); break;
                    case 3: palette[i] = Color.FromArgb(min, falling, max); break;
                    case 4: palette[i] = Color.FromArgb(rising, min, max); break;
                    default: palette[i] = Color.FromArgb(max, min, falling); break;
                }
            }

            int[] grays = { 51, 80, 105, 130, 190, 255 };
            for (int i = 0; i < grays.Length; i++)
                palette[250 + i] = Color.FromArgb(grays[i], grays[i], grays[i]);
            return palette;
        }
    }
}
