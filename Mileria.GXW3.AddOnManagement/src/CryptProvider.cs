/*
 * Agrees a shared key with one peer by elliptic-curve Diffie-Hellman and uses it to AES-encrypt
 * and decrypt byte arrays. The constructor makes a fresh key pair and keeps its exported public
 * key for sending to the peer. Initialize takes the peer's public key blob, derives the common key
 * and discards the key pair. Encrypt and Decrypt use the derived key, so Initialize has to run
 * first.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;

namespace Mileria.GXW3
{
  public class CryptProvider : IDisposable
  {
    bool m_disposed = false;

    byte[] m_publicKey;
    public byte[] PublicKey { get { return this.m_publicKey; } }

    byte[] m_commonKey;

    ECDiffieHellmanCng m_ecdh;
    public const int BlockSize = 16;

    public CryptProvider()
    {
      m_ecdh = new ECDiffieHellmanCng();
      // Hashing the shared secret with SHA-256 gives 32 bytes, so the AES key is 256 bits.
      m_ecdh.KeyDerivationFunction = ECDiffieHellmanKeyDerivationFunction.Hash;
      m_ecdh.HashAlgorithm = CngAlgorithm.Sha256;

      this.m_publicKey = m_ecdh.PublicKey.ToByteArray();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      if (!m_disposed)
      {
        if (disposing)
        {
          if (m_ecdh != null)
          {
            m_ecdh.Dispose();
            m_ecdh = null;
          }
        }

        m_disposed = true;
      }
    }

    ~CryptProvider()
    {
      Dispose(false);
    }


    public void Initialize(byte[] clientPublicKey)
    {
      CngKey cngkeyClientPublicKey = CngKey.Import(clientPublicKey, CngKeyBlobFormat.EccPublicBlob);
      m_commonKey = m_ecdh.DeriveKeyMaterial(cngkeyClientPublicKey);

      // Recycle
      m_ecdh.Dispose();
      // m_ecdh is null after this, so Initialize can run only once per instance. PublicKey stays
      // usable because it was exported in the constructor.
      m_ecdh = null;
    }

    public void Encrypt(byte[] plain, out byte[] chiper, out byte[] iv)
    {
      using (var aes = new AesCryptoServiceProvider())
      {
        aes.Key = m_commonKey;
        // Each call gets a new random IV from the fresh AES instance, and the IV has to travel
        // with the cipher text for Decrypt.
        iv = aes.IV;

        using (var ms = new MemoryStream())
        {
          using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
          {
            cs.Write(plain, 0, plain.Length);
            // Closing flushes the final padded block into the stream, so the array is read only
            // after it.
            cs.Close();
            chiper = ms.ToArray();
          }
        }
      }
    }


    public void Decrypt(byte[] chiper, byte[] iv, out byte[] plain)
    {
      using (var aes = new AesCryptoServiceProvider())
      {
        aes.Key = m_commonKey;
        aes.IV = iv;

        using (var ms = new MemoryStream())
        {
          using (var cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
          {
            cs.Write(chiper, 0, chiper.Length);
            // Closing processes the last block and strips the padding before plain is taken.
            cs.Close();
            plain = ms.ToArray();
          }
        }
      }
    }

  }
}
