// Small working replacement for SimpleCrypto's PBKDF2 (not served by any registry): the
// Encrypt/Decrypt pair the parts call, written with System.Security.Cryptography.
// The key is derived with PBKDF2 (SHA-256) from a random secret kept per installation in the
// user's local application data, so only this installation can decrypt what it encrypted.
// Text form: base64(salt[16] | iv[16] | AES-CBC ciphertext | HMAC-SHA256[32]).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SimpleCrypto
{
    /// <summary>
    /// Encrypt draws a fresh salt and IV on every call, so the same text encrypts differently each
    /// time. Both methods derive 64 bytes with PBKDF2 from the installation secret and that salt,
    /// then split them into an AES-256 key and an HMAC key. Decrypt checks the MAC in fixed time
    /// before it decrypts. An empty string decrypts to empty, and if the secret file is lost or
    /// replaced, values encrypted earlier can no longer be decrypted.
    /// </summary>
    public class PBKDF2
    {
        private const int SaltSize = 16;
        private const int IvSize = 16;
        private const int MacSize = 32;
        private const int Iterations = 10000;
        private static readonly object _secretLock = new object();

        /// <summary>
        /// Path of the installation secret; set it before use to keep it elsewhere.
        /// </summary>
        public static string SecretFilePath { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            "simplecrypto.key");

        public string Encrypt(string plainText)
        {
            if (plainText == null)
                throw new ArgumentNullException(nameof(plainText));
            byte[] salt = RandomNumberGenerator.GetBytes(SaltSize);
            byte[] iv = RandomNumberGenerator.GetBytes(IvSize);
            byte[] encKey, macKey;
            DeriveKeys(salt, out encKey, out macKey);
            byte[] cipher;
            using (Aes aes = Aes.Create())
            {
                aes.Key = encKey;
                cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(plainText), iv, PaddingMode.PKCS7);
            }
            byte[] body = Concat(salt, iv, cipher);
            return Convert.ToBase64String(Concat(body, HMACSHA256.HashData(macKey, body)));
        }

        public string Decrypt(string cipherText)
        {
            if (cipherText == null)
                throw new ArgumentNullException(nameof(cipherText));
            if (cipherText.Length == 0)
                return string.Empty;
            byte[] data = Convert.FromBase64String(cipherText);
            if (data.Length < SaltSize + IvSize + 16 + MacSize)
                throw new CryptographicException("The text is not an encrypted value");
            byte[] body = new byte[data.Length - MacSize];
            Buffer.BlockCopy(data, 0, body, 0, body.Length);
            byte[] mac = new byte[MacSize];
            Buffer.BlockCopy(data, body.Length, mac, 0, MacSize);
            byte[] salt = new byte[SaltSize];
            byte[] iv = new byte[IvSize];
            Buffer.BlockCopy(body, 0, salt, 0, SaltSize);
            Buffer.BlockCopy(body, SaltSize, iv, 0, IvSize);
            byte[] encKey, macKey;
            DeriveKeys(salt, out encKey, out macKey);
            if (!CryptographicOperations.FixedTimeEquals(mac, HMACSHA256.HashData(macKey, body)))
                throw new CryptographicException("The encrypted value was altered or made with another key");
            byte[] cipher = new byte[body.Length - SaltSize - IvSize];
            Buffer.BlockCopy(body, SaltSize + IvSize, cipher, 0, cipher.Length);
            using (Aes aes = Aes.Create())
            {
                aes.Key = encKey;
                return Encoding.UTF8.GetString(aes.DecryptCbc(cipher, iv, PaddingMode.PKCS7));
            }
        }

        private static void DeriveKeys(byte[] salt, out byte[] encKey, out byte[] macKey)
        {
            byte[] keys = Rfc2898DeriveBytes.Pbkdf2(GetSecret(), salt, Iterations, HashAlgorithmName.SHA256, 64);
            encKey = new byte[32];
            macKey = new byte[32];
            Buffer.BlockCopy(keys, 0, encKey, 0, 32);
            Buffer.BlockCopy(keys, 32, macKey, 0, 32);
        }

        private static byte[] GetSecret()
        {
            lock (_secretLock)
            {
                string path = SecretFilePath;
                if (File.Exists(path))
                    return File.ReadAllBytes(path);
                byte[] secret = RandomNumberGenerator.GetBytes(32);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, secret);
                return secret;
            }
        }

        private static byte[] Concat(params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] p in parts)
                length += p.Length;
            byte[] result = new byte[length];
            int offset = 0;
            foreach (byte[] p in parts)
            {
                Buffer.BlockCopy(p, 0, result, offset, p.Length);
                offset += p.Length;
            }
            return result;
        }
    }
}
