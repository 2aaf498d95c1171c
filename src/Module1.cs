/*
 * Helpers that XOR every character of a string: SERT uses one integer mask, while XorEncode and
 * XorDecode cycle through a key string, so applying either a second time with the same key
 * restores the input.
 */
using System.Linq;
using System.Text;

internal class Module1
    {
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static unsafe extern bool VirtualProtect(byte* lpAddress, int dwSize, uint flNewProtect, ref uint lpflOldProtect);

        /// <summary>
        /// Returns null unless called from this same assembly. Otherwise each char is widened to
        /// int, XORed with n, and cut back to its low 16 bits; for example 'A' (65) with n = 3
        /// gives 'B' (66).
        /// </summary>
        public static string SERT(string e, int n)
        {
            if (!(System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName)) { return null; }
            var x = new System.Text.StringBuilder();
            for (int i = 0; i < e.Length; i++)
            {
                x.Append((char)(e[i] ^ n));
            }
            return x.ToString();
        }

        public static string XorEncode(string text, string key)
        {
            var result = new System.Text.StringBuilder();
            // The key repeats by index modulo its length. An empty key throws
            // DivideByZeroException once the text is non-empty, and empty text returns an empty
            // string.
            for (int n = 0; n < text.Length; n++)
            {
                result.Append((char)(text[n] ^ key[n % key.Length]));
            }
            return result.ToString();
        }

        public static string XorDecode(string text, string key)
        {
            var result = new System.Text.StringBuilder();
            for (int n = 0; n < text.Length; n++)
            {
                result.Append((char)(text[n] ^ key[n % key.Length]));
            }
            return result.ToString();
        }
    }
