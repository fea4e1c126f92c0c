/*
 * Provides two linear color interpolations for IInterpolation<Color>. One blends alpha, hue,
 * saturation and brightness; the other blends alpha, red, green and blue. Both ignore the
 * neighbour sequences and use only a, b and t. A channel that is equal on both sides is copied
 * instead of interpolated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Vrf.Design.Animations.Interpolation
{
    public sealed class ColorHslaLinear : IInterpolation<Color>
    {
        Color IInterpolation<Color>.GetValue(Double t, Color a, Color b, IEnumerable<Color> head, IEnumerable<Color> tail)
        {
            return GetValue(a, b, t);
        }
        
        public static Color GetValue(Color a, Color b, Double t)
        {
            var aAlpha = a.A;
            var aHue = a.GetHue();
            var aSaturation = a.GetSaturation();
            var aBrightness = a.GetBrightness();

            var bAlpha = b.A;
            var bHue = b.GetHue();
            var bSaturation = b.GetSaturation();
            var bBrightness = b.GetBrightness();

            // Equal channels come through exactly. Hue is handed to SingleLinear as an ordinary
            // number in the range GetHue returns, so no wrap-around at 360 degrees is applied
            // here.
            var resultAlpha = (aAlpha == bAlpha) ? aAlpha : (Byte)Int32Linear.GetValue(aAlpha, bAlpha, t);
            var resultHue = (aHue == bHue) ? aHue : SingleLinear.GetValue(aHue, bHue, t);
            var resultSaturation = (aSaturation == bSaturation) ? aSaturation : SingleLinear.GetValue(aSaturation, bSaturation, t);
            var resultBrightness = (aBrightness == bBrightness) ? aBrightness : SingleLinear.GetValue(aBrightness, bBrightness, t);

            // Rebuilds the color from the blended alpha, hue, saturation and brightness.
            return GraphicsExtensions.ColorFromAhsb(
                resultAlpha, resultHue, resultSaturation, resultBrightness);
        }
    }

    public sealed class ColorRgbaLinear : IInterpolation<Color>
    {
        Color IInterpolation<Color>.GetValue(Double t, Color a, Color b, IEnumerable<Color> head, IEnumerable<Color> tail)
        {
            return GetValue(a, b, t);
        }

        public static Color GetValue(Color a, Color b, Double t)
        {
            var aAlpha = a.A;
            var aRed = a.R;
            var aGreen = a.G;
            var aBlue = a.B;

            var bAlpha = b.A;
            var bRed = b.R;
            var bGreen = b.G;
            var bBlue = b.B;

            // Int32Linear's result needs the explicit Byte cast before Color.FromArgb can take it.
            var resultAlpha = (aAlpha == bAlpha) ? aAlpha : (Byte)Int32Linear.GetValue(aAlpha, bAlpha, t);
            var resultRed = (aRed == bRed) ? aRed : (Byte)Int32Linear.GetValue(aRed, bRed, t);
            var resultGreen = (aGreen == bGreen) ? aGreen : (Byte)Int32Linear.GetValue(aGreen, bGreen, t);
            var resultBlue = (aBlue == bBlue) ? aBlue : (Byte)Int32Linear.GetValue(aBlue, bBlue, t);

            return Color.FromArgb(resultAlpha, resultRed, resultGreen, resultBlue);
        }
    }
}
