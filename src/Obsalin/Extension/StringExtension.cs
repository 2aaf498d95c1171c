using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Obsalin.Extension
{
    public static class StringExtension
    {
        public static string Left(this string s, int n) => s.Substring(0, Math.Min(Math.Max(n, 0), s.Length));

        public static string Right(this string s, int n) => s.Substring(s.Length - Math.Min(Math.Max(n, 0), s.Length));

        /// <summary>
        /// The text between a match of start and the next match of end, both regular expressions;
        /// empty where either is missing.
        /// </summary>
        public static string GetBetween(this string s, string start, string end)
        {
            var m = Regex.Match(s, $"(?:{start})(.*?)(?:{end})");
            return m.Success ? m.Groups[1].Value : "";
        }

        public static string[] Split(this string s, string separator, StringSplitOptions options) => s.Split(new[] { separator }, options);

        public static string EncryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(s), true));
        }

        public static string DecryptRSA(this string s, string key)
        {
            using (var rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(s), true));
        }

        /// <summary>
        /// The RSA key kept in the user's key store under a container named from key; "" names the
        /// plug-in's default one.
        /// </summary>
        private static RSACryptoServiceProvider Rsa(string key) => new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" + key });
    }
}
