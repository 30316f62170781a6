using System;
using System.Security.Cryptography;

namespace Bridelor.Core
{
    /// <summary>
    /// Password hashing for the user management: PBKDF2 with a random salt, stored as
    /// "salt:hash" in Base64.
    /// </summary>
    public static class UserManagementHelper
    {
        private const int SaltSize = 16;
        private const int HashSize = 32;
        private const int Iterations = 10000;

        public static string CreateSaltedHash(string password)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, SaltSize, Iterations))
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(HashSize));
        }

        /// <summary>
        /// True when the password gives the hash stored with the salt.
        /// </summary>
        internal static bool VerifySaltedHash(string password, string saltedHash)
        {
            string[] parts = saltedHash.Split(':');
            if (parts.Length != 2 || password == null)
                return false;

            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[0]), Iterations))
                return Convert.ToBase64String(pbkdf2.GetBytes(HashSize)) == parts[1];
        }
    }
}
