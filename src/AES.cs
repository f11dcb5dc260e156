/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding, giving and taking
 * Base64 text. Both public methods build their cipher through CreateCipher from the same six key
 * inputs, so decryption gives the text back only when every one of them matches what was used to
 * encrypt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SELRITO.MimeBex.AES
{
    public class AES
    {
        public static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            using (ICryptoTransform encryptor = CreateCipher(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize).CreateEncryptor())
            {
                // TransformFinalBlock handles the whole input in one call and adds PKCS7 padding,
                // so the result is a whole number of cipher blocks.
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainTextBytes, 0, plainTextBytes.Length));
            }
        }

        public static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            using (ICryptoTransform decryptor = CreateCipher(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize).CreateDecryptor())
            {
                // A wrong key or input can make the padding check throw CryptographicException
                // instead of returning text.
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherTextBytes, 0, cipherTextBytes.Length));
            }
        }

        private static RijndaelManaged CreateCipher(string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, Encoding.ASCII.GetBytes(saltValue), hashAlgorithm, passwordIterations);
            RijndaelManaged symmetricKey = new RijndaelManaged();
            symmetricKey.Mode = CipherMode.CBC;
            symmetricKey.Padding = PaddingMode.PKCS7;
            // keySize is in bits: 128 takes 16 bytes from the password-derived stream.
            symmetricKey.Key = password.GetBytes(keySize / 8);
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            // The ASCII vector is cut or zero-padded to the block size; with the default 128-bit
            // block, "Vektor" (6 bytes) becomes 16 bytes ending in ten zeros.
            Array.Resize(ref initVectorBytes, symmetricKey.BlockSize / 8);
            symmetricKey.IV = initVectorBytes;
            return symmetricKey;
        }
    }
}
