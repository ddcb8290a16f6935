/*
 * Encrypts and decrypts strings with Rijndael (128-bit block, 256-bit key, CBC mode, PKCS7
 * padding) and carries the ciphertext as Base64 text. Both methods build the same key by hashing
 * the salt followed by the password with SHA-256, and both use the UTF-8 bytes of the salt as the
 * IV. A string encrypted with one salt and password pair therefore decrypts only with that same
 * pair. The result comes back through the ref argument. The return value is false only for null or
 * empty inputs; failures inside the cipher or the Base64 decoding come out as exceptions.
 */
namespace Mileria.GXW3.Utility.Managed
{
  using System;
  using System.IO;
  using System.Linq;
  using System.Security.Cryptography;
  using System.Text;

  /// <summary>
  /// 暗号化／復号化クラス
  /// </summary>
  public class Crypto
  {
    /// <summary>
    /// 文字列を暗号化
    /// </summary>
    /// <param name="plainData">平文文字列</param>
    /// <param name="password">パスワード</param>
    /// <param name="salt">ソルト</param>
    /// <param name="encryptedData">暗号化文字列出力</param>
    /// <returns>処理結果</returns>
    public static bool EncryptData( string plainData, string password, string salt, ref string encryptedData )
    {
      // Every input must be non-null and non-empty; any failed check returns false and leaves
      // encryptedData unchanged.
      if( plainData == null || 0 >= plainData.Length )
      {
        return false;
      }
      if( password == null || 0 >= password.Length )
      {
        return false;
      }
      if( salt == null || 0 >= salt.Length )
      {
        return false;
      }

      byte[] encryptedBytes = null;

      // Rijndael暗号化オブジェクト作成
      using( RijndaelManaged encoder = new RijndaelManaged() )
      {
        encoder.BlockSize = 128;
        // The 256-bit key size matches the 32-byte SHA-256 digest assigned below. The IV must be
        // exactly one 16-byte block, so the salt must encode to 16 UTF-8 bytes; otherwise
        // assigning the IV throws instead of returning false.
        encoder.KeySize = 256;
        encoder.Mode = CipherMode.CBC;
        encoder.Padding = PaddingMode.PKCS7;

        // ハッシュ計算オブジェクト作成
        using( SHA256 ahs = new SHA256CryptoServiceProvider() )
        {
          // 暗号化キー
          encoder.Key = ahs.ComputeHash( UTF8Encoding.UTF8.GetBytes( salt + password ) );

          // 初期化ベクトル
          encoder.IV = UTF8Encoding.UTF8.GetBytes( salt );

          // 暗号化オブジェクト作成
          ICryptoTransform trans = encoder.CreateEncryptor( encoder.Key, encoder.IV );

          // メモリストリーム
          using( MemoryStream outStream = new MemoryStream() )
          {
            // 暗号化ストリーム
            using( CryptoStream cryptoStrm = new CryptoStream( outStream, trans, CryptoStreamMode.Write ) )
            {
              // The writer turns the text into UTF-8 bytes. Disposing it flushes and closes the
              // CryptoStream, which writes the final padded block, so it must close before the
              // buffer is read.
              using( StreamWriter plainStrm = new StreamWriter( cryptoStrm ) )
              {
                plainStrm.Write( plainData );
              }
              // ToArray still works on the closed MemoryStream. The ciphertext is always a
              // multiple of 16 bytes; for example, 5 bytes of text pad to 16.
              encryptedBytes = outStream.ToArray();
            }
          }
        } // ahs
      } // encoder

      // Base64に変換
      encryptedData = Convert.ToBase64String( encryptedBytes );

      return true;
    }

    /// <summary>
    /// 文字列を復号化
    /// </summary>
    /// <param name="encryptedData">暗号化文字列</param>
    /// <param name="password">パスワード</param>
    /// <param name="salt">ソルト</param>
    /// <param name="plainData">復号化文字列出力</param>
    /// <returns>処理結果</returns>
    public static bool DecryptData( string encryptedData, string password, string salt, ref string plainData )
    {
      // The same checks as EncryptData apply. The salt and password must match those used for
      // encryption so the same key and IV are rebuilt.
      if( encryptedData == null || 0 >= encryptedData.Length )
      {
        return false;
      }
      if( password == null || 0 >= password.Length )
      {
        return false;
      }
      if( salt == null || 0 >= salt.Length )
      {
        return false;
      }

      // Rijndael暗号化オブジェクト作成
      using( RijndaelManaged encoder = new RijndaelManaged() )
      {
        encoder.BlockSize = 128;
        encoder.KeySize = 256;
        encoder.Mode = CipherMode.CBC;
        encoder.Padding = PaddingMode.PKCS7;

        // ハッシュ計算オブジェクト作成
        using( SHA256 ahs = new SHA256CryptoServiceProvider() )
        {
          // 暗号化キー
          encoder.Key = ahs.ComputeHash( UTF8Encoding.UTF8.GetBytes( salt + password ) );

          // 初期化ベクトル
          encoder.IV = UTF8Encoding.UTF8.GetBytes( salt );

          // 復号化オブジェクト作成
          ICryptoTransform trans = encoder.CreateDecryptor( encoder.Key, encoder.IV );

          // メモリストリーム
          using( MemoryStream inStream = new MemoryStream( Convert.FromBase64String( encryptedData) ) )
          {
            // 復号化ストリーム
            using( CryptoStream cryptoStrm = new CryptoStream( inStream, trans, CryptoStreamMode.Read ) )
            {
              // Invalid Base64 throws when the stream is created, and a wrong key or salt
              // typically throws during padding removal; neither case returns false.
              using( StreamReader plainStrm = new StreamReader( cryptoStrm ) )
              {
                plainData = plainStrm.ReadToEnd();
              }
            }
          }
        } // ahs
      } // encoder

      return true;
    }
  }
}
