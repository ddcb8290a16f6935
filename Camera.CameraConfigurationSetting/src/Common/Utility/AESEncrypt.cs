/*
 * Encrypts a string to Base64 text with AES-256 in CBC mode and PKCS7 padding, and decrypts it
 * back, using a key and IV held as constants in the class. Encrypt encodes the text as UTF-8,
 * encrypts it and Base64-encodes the result. DeEncrypt undoes those steps in reverse order. Each
 * call builds its own AesManaged and disposes it, so calls share no state, and both methods return
 * an empty string for null or empty input.
 */
using System.Security.Cryptography;
using System.Text;

namespace Camera.CameraConfigurationSetting.Common.Utility
{
   

    internal static class AESEncrypt
    {
        private const string AesIV = "IV_PLACEHOLDER16";

        private const string AesKey = "KEY_PLACEHOLDER_0123456789ABCDEF";

        private const int KeySize = 256;

        private const int BlockSize = 128;

        private const CipherMode CMode = CipherMode.CBC;

        private const PaddingMode PMode = PaddingMode.PKCS7;

        private const System.Base64FormattingOptions Base64FormattingOpt = System.Base64FormattingOptions.None;

        internal static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            using (var aesObj = new AesManaged())
            {
                aesObj.KeySize = KeySize;
                aesObj.BlockSize = BlockSize;
                aesObj.Mode = CipherMode.CBC;
                // The IV must encode to 16 bytes and the key to 32 bytes, to match BlockSize and
                // KeySize; the setters throw on any other length.
                aesObj.IV = Encoding.UTF8.GetBytes(AesIV);
                aesObj.Key = Encoding.UTF8.GetBytes(AesKey);
                aesObj.Padding = PaddingMode.PKCS7;
                var buffer = Encoding.UTF8.GetBytes(text);
                return System.Convert.ToBase64String(
                    aesObj
                        .CreateEncryptor()
                        .TransformFinalBlock(
                            buffer
                            , 0
                            , buffer.Length
                        )
                    , System.Base64FormattingOptions.None
                    );
            }
        }

        internal static string DeEncrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            using (var aesObj = new AesManaged())
            {
                aesObj.KeySize = KeySize;
                aesObj.BlockSize = BlockSize;
                aesObj.Mode = CipherMode.CBC;
                aesObj.IV = Encoding.UTF8.GetBytes(AesIV);
                aesObj.Key = Encoding.UTF8.GetBytes(AesKey);
                aesObj.Padding = PaddingMode.PKCS7;
                try
                {
                    var encrypted = System.Convert.FromBase64String(text);
                    var decrypted = aesObj.CreateDecryptor().TransformFinalBlock(encrypted, 0, encrypted.Length);
                    return Encoding.UTF8.GetString(decrypted);
                }
                catch (System.FormatException)
                {
                    // Only malformed Base64 gives an empty string here; errors raised by the
                    // decryptor itself, such as bad padding, reach the caller.
                    return "";
                }
            }

        }
    }
}
