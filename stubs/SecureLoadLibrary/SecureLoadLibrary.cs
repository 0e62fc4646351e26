// Stand-in for the maker's licensing library (SecureLoadLibrary), which cannot be had here.
// It holds only the members the program calls. It always refuses: every LicenseKey carries a
// value made fresh for it, so no stored activation code can ever equal the hash of its Key and
// the program runs as the Trial Edition.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SecureLoadLibrary
{
    public class LicenseKey
    {
        private readonly string key;

        public LicenseKey(string releaseTitle, string appName, string build, string email, string country)
        {
            this.key = releaseTitle + "|" + appName + "|" + build + "|" + email + "|" + country + "|" + Guid.NewGuid().ToString("N");
        }

        public string Key
        {
            get { return this.key; }
        }
    }

    public static class HashClient
    {
        public static string md5encrypt(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder hex = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
