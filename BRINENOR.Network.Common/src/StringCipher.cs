/*
 * Decodes a string by subtracting a key from each character, with the key growing by 1789 per
 * position.
 */
namespace BRINENOR.Network.Common
{
    internal class StringCipher
    {
        public static string Decipher(string encoded, int key)
        {
            char[] chs = encoded.ToCharArray();
            for (int i = 0; i < chs.Length; i++)
            {
                // The char cast wraps differences modulo 65536, so negative results roll over.
                chs[i] = (char)(chs[i] - key);
                key += 1789;
            }
            return new string(chs);
        }
    }
}
