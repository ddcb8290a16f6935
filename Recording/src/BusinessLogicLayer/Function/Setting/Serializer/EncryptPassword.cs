/*
 * Turns a password into Base64 text by AES encryption in CBC mode with PKCS7 padding, and turns
 * that text back into the password. Both directions build a new AES instance from the same
 * constant key and IV, so DeEncrypt can only read text that Encrypt produced with the same
 * constants. Null or empty input gives an empty string in both directions.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Recording.BusinessLogicLayer.Function.Setting.Serializer
{
    internal static class EncryptPassword
    {
        /// <summary>
        /// The UTF-8 bytes of these strings become the IV and the key, so they must encode to 16
        /// and 32 bytes to match BlockSize and KeyLength; any other length makes AesManaged throw
        /// when it is built.
        /// </summary>
        private const string AesIV = @"REPLACE_WITH_16B";
        private const string AesKey = @"REPLACE_WITH_YOUR_32_BYTE_AESKEY";

        private const int KeyLength = 256;
        private const int BlockSize = 128;

        /// <summary>暗号化</summary>
        internal static string Encrypt(string passwordString)
        {
            if (string.IsNullOrEmpty(passwordString))
            {
                return string.Empty;
            }

            using (var aes = CreateAesManaged())
            {
                var bytes = Encoding.UTF8.GetBytes(passwordString);

                var value = aes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length);

                return Convert.ToBase64String(value);
            }
        }

        /// <summary>複合化</summary>
        internal static string DeEncrypt(string passwordString)
        {
            if (string.IsNullOrEmpty(passwordString))
            {
                return string.Empty;
            }

            using (var aes = CreateAesManaged())
            {
                // Text that is not valid Base64, or that does not decrypt to valid PKCS7 padding,
                // throws instead of returning a value.
                var bytes = Convert.FromBase64String(passwordString);

                var value = aes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length);

                return Encoding.UTF8.GetString(value);
            }
        }

        private static AesManaged CreateAesManaged()
        {
            return new AesManaged()
                   {
                       KeySize = KeyLength,
                       BlockSize = BlockSize,
                       Mode = CipherMode.CBC,
                       IV = Encoding.UTF8.GetBytes(AesIV),
                       Key = Encoding.UTF8.GetBytes(AesKey),
                       Padding = PaddingMode.PKCS7
                   };
        }
    }
}
