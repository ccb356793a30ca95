using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace game
{
    /// <summary>
    /// AES-256-CBC with PKCS7 padding for local save files. The key is the SHA-256 of the secret;
    /// each encryption writes a fresh random 16-byte IV ahead of the cipher text.
    /// </summary>
    public static class AES
    {
        static Aes Make(string sekret)
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(sekret));
            return aes;
        }

        /// <summary>
        /// Encrypts src from its position to its end into dst. Returns the number of plain bytes.
        /// </summary>
        public static int Encrypt(Stream src, Stream dst, string sekret)
        {
            var plain = new MemoryStream();
            src.CopyTo(plain);
            if (plain.Length == 0)
                return 0;
            using (var aes = Make(sekret))
            {
                aes.GenerateIV();
                dst.Write(aes.IV, 0, aes.IV.Length);
                byte[] cipher = aes.EncryptCbc(plain.GetBuffer().AsSpan(0, (int)plain.Length), aes.IV);
                dst.Write(cipher, 0, cipher.Length);
            }
            return (int)plain.Length;
        }

        /// <summary>
        /// Decrypts src from its position to its end into dst. Returns the number of plain bytes;
        /// a wrong secret or damaged data throws CryptographicException.
        /// </summary>
        public static int Decrypt(Stream src, Stream dst, string sekret)
        {
            var all = new MemoryStream();
            src.CopyTo(all);
            byte[] buf = all.GetBuffer();
            int len = (int)all.Length;
            if (len < 16)
                throw new CryptographicException("Encrypted data too short");
            using (var aes = Make(sekret))
            {
                byte[] plain = aes.DecryptCbc(buf.AsSpan(16, len - 16), buf.AsSpan(0, 16));
                dst.Write(plain, 0, plain.Length);
                return plain.Length;
            }
        }
    }
}
