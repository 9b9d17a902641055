/*
 * Checks for a key file, telvitor.r, next to the executable. Check reads its first line and
 * encrypts it with Encrypt, using that same line as the passphrase, then compares the Base64
 * result with a stored constant. Encrypt and Decrypt use Rijndael in CBC mode with a 256-bit key
 * derived from the passphrase and one fixed IV, so equal input always gives equal output and
 * Decrypt reverses Encrypt for the same passphrase.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace FlickFetch
{

    class R
    {

        /// <summary>
        /// Resolved once, when the type is first used, from the executable's folder.
        /// </summary>
        private static readonly string FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "telvitor.r");
        /// <summary>
        /// In bits; 256 / 8 = 32 key bytes are requested, while the block size stays at Rijndael's
        /// default of 128 bits.
        /// </summary>
        private const int keysize = 256;

        /// <summary>
        /// True only if the first line of telvitor.r, encrypted with itself as passphrase, equals
        /// the stored Base64 string; a missing file or any failure gives false.
        /// </summary>
        public static bool Check()
        {
            try
            {
                if (File.Exists(FileName))
                {
                    using (StreamReader streamReader = File.OpenText(FileName))
                    {
                        // An empty file gives null here, which makes Encrypt throw; the inner
                        // catch turns that into a false result.
                        string apikey = streamReader.ReadLine();
                        string v = "EXgf7mG+6aasMusYCs5beezJmv3v6KbHUomSrRf7MjsYPn59V+nrsJYA66f+fsOQ6OsOQhOH6D9qoxVoj0FBXN2rqyXH5zMZgyxvMrdQ1y2CT7lGpYTZxjxVYUvezUS2mDWQ1JtpQTUsGSY4dOY1Fa7XbjruD2XqhwsAM/saME0oBhY66cBbvNZOzJt60rwjpGcrpuNi3tYHYKKU6lmAeQ==";
                        string receivedValue;
                        try
                        {
                            receivedValue = Encrypt(apikey, apikey);
                        }
                        catch
                        {
                            receivedValue = null;
                        }
                        if (receivedValue != null && receivedValue == v)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sixteen bytes, one 128-bit block as CBC needs; being fixed, it keeps Encrypt
        /// deterministic, which the string comparison in Check relies on.
        /// </summary>
        private static readonly byte[] initVectorBytes = Encoding.ASCII.GetBytes("tu89geji340t89u2");

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            // With a null salt the derived key depends on the passphrase alone.
            using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = password.GetBytes(keysize / 8);
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;
                    using (ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
                                // Writes the final, padded block; without it the last block of
                                // ciphertext would be missing from the stream.
                                cryptoStream.FlushFinalBlock();

                                var cipherTextBytes = memoryStream.ToArray();
                                return Convert.ToBase64String(cipherTextBytes);
                            }
                        }
                    }
                }
            }
        }

        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            using (PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null))
            {
                byte[] keyBytes = password.GetBytes(keysize / 8);
                using (RijndaelManaged symmetricKey = new RijndaelManaged())
                {
                    symmetricKey.Mode = CipherMode.CBC;
                    using (ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read))
                            {
                                // The ciphertext is never shorter than the plaintext, because
                                // padding only adds bytes, so this buffer is large enough; the
                                // read count trims it.
                                byte[] plainTextBytes = new byte[cipherTextBytes.Length];
                                int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                return Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
                            }
                        }
                    }
                }
            }
        }
    }
}
