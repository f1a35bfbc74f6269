/*
 * String extension that hashes the string's UTF-8 bytes with MD5 and returns the 16-byte digest as
 * 32 lowercase hex characters, two per byte.
 */
using System.Security.Cryptography;
using System.Text;

namespace Library
{
    public static class UI_MD5
    {
        public static string GetMD5(this string str)
        {
            using MD5 md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                sb.Append(hash[i].ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
