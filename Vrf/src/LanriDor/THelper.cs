/*
 * Converts between red, green and blue byte values and a six-character uppercase hex string, and
 * from that string to a System.Drawing.Color. WriteHexString encodes each channel on its own
 * through ToHexString, which looks up each nibble in the hexDigits table. GetColor goes the other
 * way: it splits the string into two-character pairs and turns each digit back into a number with
 * GetIntFromHex.
 */
using System;

namespace LanriDor
{
    public class THelper
    {
        /// <summary>
        /// Indexed by nibble value 0 to 15, so the output uses uppercase letters, the only letter
        /// form GetIntFromHex accepts.
        /// </summary>
        private static char[] hexDigits = {
         '0', '1', '2', '3', '4', '5', '6', '7',
         '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

        /// <summary>
        /// The result is always six characters in red, green, blue order; for example (255, 128, 0)
        /// gives "FF8000".
        /// </summary>
        public static String WriteHexString(byte aobjColR, byte aobjColG, byte aobjColB)
        {
            string hexString;
            byte[] redBytes = new byte[] {aobjColR};
            string redHex = ToHexString(redBytes);
            hexString = redHex;
            byte[] greenBytes = new byte[] {aobjColG};
            string greenHex = ToHexString(greenBytes);
            hexString = hexString + greenHex;
            byte[] blueBytes = new byte[] { aobjColB };
            string blueHex = ToHexString(blueBytes);
            hexString = hexString + blueHex;
            return hexString;
        }

        private static string ToHexString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                // The high nibble goes first; for 0xAB, 0xAB >> 4 = 10 gives 'A' and 0xAB & 0xF =
                // 11 gives 'B'.
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }
            return new string(chars);
        }

        /// <summary>
        /// The input needs at least six characters, and only the first six are read as RRGGBB; a
        /// shorter string makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public static System.Drawing.Color GetColor(String astrHexString)
        {
            string[] dtsPart = new string[3];
            dtsPart[0] = astrHexString.Substring(0, 2);
            dtsPart[1] = astrHexString.Substring(2, 2);
            dtsPart[2] = astrHexString.Substring(4, 2);
            string R1 = dtsPart[0].Substring(0, 1);
            string R2 = dtsPart[0].Substring(1, 1);
            string G1 = dtsPart[1].Substring(0, 1);
            string G2 = dtsPart[1].Substring(1, 1);
            string B1 = dtsPart[2].Substring(0, 1);
            string B2 = dtsPart[2].Substring(1, 1);

            int R;
            int G;
            int B;

            int _R1 = GetIntFromHex(R1);
            int _R2 = GetIntFromHex(R2);
            int _G1 = GetIntFromHex(G1);
            int _G2 = GetIntFromHex(G2);
            int _B1 = GetIntFromHex(B1);
            int _B2 = GetIntFromHex(B2);

            // For "FF8000", R = 15*16+15 = 255, G = 8*16+0 = 128 and B = 0.
            R = (_R1 * 16) + _R2;
            G = (_G1 * 16) + _G2;
            B = (_B1 * 16) + _B2;

            return System.Drawing.Color.FromArgb(R, G, B);
        }

        private static int GetIntFromHex(String strHex)
        {
            switch (strHex)
            {
                case "A":
                    return 10;
                case "B":
                    return 11;
                case "C":
                    return 12;
                case "D":
                    return 13;
                case "E":
                    return 14;
                case "F":
                    return 15;
                default:
                    // Digits 0 to 9 are parsed as numbers; lowercase a to f or any non-hex
                    // character makes int.Parse throw FormatException.
                    return int.Parse(strHex);
            }
        }
    }
}
