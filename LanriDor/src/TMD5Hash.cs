/*
 * Computes MD5 digests of byte arrays and formats bytes as lowercase hex text.
 */
using System.Security.Cryptography;

namespace LanriDor
{
    public class TMD5Hash
    {
        public static byte[] computeMD5(byte[] buffer)
        {
            MD5 mD5 = new MD5CryptoServiceProvider();
            // The result is the 16-byte digest; an empty buffer still yields a digest.
            return mD5.ComputeHash(buffer);
        }

        public static string hashBytesArrayToHexString(byte[] buffer)
        {            
            string HexString = "";            
            foreach (byte b in buffer)
            {
                // "x2" writes two lowercase digits per byte, e.g. 0x0A as "0a", so a 16-byte
                // digest gives 32 characters.
                HexString += b.ToString("x2");
            }            
            return HexString;
        }

    }
}
