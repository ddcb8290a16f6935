/*
 * Carries NUL-separated text messages between two processes through a pair of named memory-mapped
 * files, each guarded by a named global mutex. This side creates its own receive mapping, named
 * from the pairing key and m_recv.Name, and opens the partner's mapping for sending, polling until
 * the partner has created it. Each mapping holds one message at a time: a 2-byte length followed
 * by the payload, where a length of zero means the slot is empty. Posting waits for the slot to be
 * emptied, and receiving waits for it to be filled and then clears it. While waiting, both return
 * false once the partner process, identified by m_sendProcessId, is no longer running. Payloads
 * can optionally be AES-encrypted with a key agreed through CryptProvider.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;
using System.Security.Cryptography;
using System.Diagnostics;


namespace Mileria.GXW3.AddOnManagement
{
    public class ProxyChannel : IDisposable
    {
      bool m_disposed = false;

      /// <summary>
      /// Size of each mapping. The 2-byte length header plus the payload must fit in it, so a
      /// payload can be at most 4094 bytes.
      /// </summary>
      private readonly long Capacity = 4096;
      /// <summary>
      /// Milliseconds used both as the mutex wait timeout and as the sleep between polls.
      /// </summary>
      private readonly int WaitTime = 100;

      /// <summary>
      /// m_recv is the mapping this side creates and reads from. m_send is the partner's mapping
      /// that this side opens and writes to.
      /// </summary>
      protected MessageChannel m_recv = new MessageChannel();
      protected MessageChannel m_send = new MessageChannel();

      protected string m_pairingKey;
      protected int m_sendProcessId;
      protected string m_sendProcessName;

      protected CryptProvider m_cryptProvider = new CryptProvider();
      protected bool m_crypt;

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
            m_send.Dispose();
            m_recv.Dispose();

            m_cryptProvider.Dispose();
          }

          m_disposed = true;
        }
      }

      ~ProxyChannel()
      {
        Dispose(false);
      }

      /// <summary>
      /// The partner's CreateYourMMF polls for these exact names, so it cannot finish until this
      /// has run. MemoryMappedFile.CreateNew throws if a mapping of that name already exists, and
      /// this then returns false.
      /// </summary>
      protected bool CreateMyMMF()
      {
        bool ret = true;
        try
        {
          string mmfName = m_pairingKey + "_" + m_recv.Name + "_mmf";
          m_recv.File = MemoryMappedFile.CreateNew(mmfName, Capacity);
          m_recv.Accessor = m_recv.File.CreateViewAccessor();

          // The Global\ prefix places the mutex in the machine-wide kernel namespace.
          string mutexName = @"Global\" + m_pairingKey + "_" + m_recv.Name + "_mtx";
          m_recv.Mutex = new Mutex(false, mutexName);
        }
        catch
        {
          ret = false;
        }
        return ret;
      }

      /// <summary>
      /// Polls every WaitTime ms until the partner has created first its mutex and then its
      /// mapping. Each loop is skipped once its field is set, so later calls from PostMessage
      /// return at once. Any exception other than the two "not yet created" ones ends the wait and
      /// yields false.
      /// </summary>
      protected bool CreateYourMMF()
      {
        bool ret = true;
        try
        {
          while (m_send.Mutex == null)
          {
            try
            {
              string mutexName = @"Global\" + m_pairingKey + "_" + m_send.Name + "_mtx";
              m_send.Mutex = Mutex.OpenExisting(mutexName);
            }
            catch(WaitHandleCannotBeOpenedException)
            {
              Thread.Sleep(WaitTime);
            }
          }//m_send.Mutex is not null 

          while (m_send.File == null)
          {
            try
            {
              string mmfName = m_pairingKey + "_" + m_send.Name + "_mmf";
              m_send.File = MemoryMappedFile.OpenExisting(mmfName);
              m_send.Accessor = m_send.File.CreateViewAccessor();
            }
            catch (System.IO.FileNotFoundException)
            {
              Thread.Sleep(WaitTime);
            }
          }//m_send.File is not null (clear m_send.Accessor is not null)
        }
        catch
        {
          ret = false;
        }

        return ret;
      }


      /// <summary>
      /// Succeeds only if the partner replies exactly the fields "Done" and "True", since
      /// true.ToString() is "True".
      /// </summary>
      protected virtual bool SendMessage(bool crypt, params Object[] message)
      {
        // The request is written to the partner's slot, then this side blocks on its own slot for
        // the reply, so the partner has to answer every request sent this way.
        bool ret = PostMessage(crypt, message);
        if (!ret)
        {
          return ret;
        }

        string[] response;
        {
          ret = RecieveMessage(crypt, out response);
        }
        if (!ret)
        {
          return ret;
        }
        if (response.Length != 2)
        {
          return false;
        }
        if (response[0] != "Done")
        {
          return false;
        }
        if (response[1] != true.ToString())
        {
          return false;
        }
        return true;
      }


      protected virtual bool PostMessage(bool crypt, params object[] message)
      {
        // Fields are joined with NUL, which no path can contain, so a path with a comma arrives
        // as one field. UTF-16 uses 2 bytes per char.
        string str = string.Join("\0", message);
        byte[] buf = Encoding.Unicode.GetBytes(str);

        if (crypt)
        {
          byte[] cipher;
          byte[] iv;
          byte[] plain = buf;

          m_cryptProvider.Encrypt(plain, out cipher, out iv);
          // Example: the fields "A" and "B" become "A\0B", which is 6 bytes in UTF-16. AES padding
          // fills them out to one 16-byte block, and the 16-byte IV is put in front, giving a
          // 32-byte payload.
          buf = iv.Concat(cipher).ToArray();
        }

        return PostMessage(buf);
      }

      // byte[] message
      //   0 -  1 (2byte)length of message
      //   2 - 17 (16byte) iv vector
      //  18 -    (variable length) cipher message
      //
      protected virtual bool PostMessage(byte[] message)
      {
        // Opens the partner's mutex and mapping on first use, waiting for the partner to create
        // them.
        bool ret = CreateYourMMF();
        if (!ret)
        {
          return ret;
        }

        {
          bool restart = false;
          while (true)
          {
            // Reached when the mutex was not obtained within WaitTime, or when the slot still held
            // an unread message. In both cases this waits and then retries only while the partner
            // process is still running.
            if (restart || !m_send.Mutex.WaitOne(WaitTime))
            {
              restart = false;
              Thread.Sleep(WaitTime);
              if (IsAliveSendProcess())
              {
                continue;
              }
              return false;
            }
            try
            {
              ushort dataLength = m_send.Accessor.ReadUInt16(0);
              // A nonzero length means the partner has not yet read the previous message. The
              // continue still runs the finally block, so the mutex is released before waiting.
              if (dataLength != 0)
              {
                restart = true;
                continue;
              }
              long offSet = 0;
              // The length goes first, at offset 0, and the payload follows at offset 2.
              m_send.Accessor.Write(offSet, (ushort)message.Length);
              offSet += sizeof(UInt16);
              m_send.Accessor.WriteArray<byte>(offSet, message, 0, message.Length);
              offSet += message.Length;
              break;
            }
            catch
            {
              ret = false;
              break;
            }
            finally
            {
              // Runs on every path out of the try, including continue and break.
              m_send.Mutex.ReleaseMutex();
            }
          }
        }

        return ret;
      }

      protected virtual bool RecieveMessage(bool crypt, out string[] message)
      {
        message = null;
        byte[] rawMessage;
        if (!RecieveMessage(out rawMessage))
        {
          return false;
        }
        if (crypt)
        {
          // The first BlockSize (16) bytes are the IV that PostMessage put in front, and the rest
          // is the cipher text.
          byte[] iv = rawMessage.Take(CryptProvider.BlockSize).ToArray();
          byte[] cipher = rawMessage.Skip(CryptProvider.BlockSize).ToArray();
          byte[] plain;
          m_cryptProvider.Decrypt(cipher, iv, out plain);
          rawMessage = plain;
        }

        string str = Encoding.Unicode.GetString(rawMessage);
        // Splitting on NUL reverses the join in PostMessage. "A\0B" yields two fields, and an
        // empty payload yields one empty field.
        message = str.Split(new char[] { '\0' });

        return true;
      }

      protected virtual bool RecieveMessage(out byte[] message)
      {
        bool ret = true;
        bool restart = false;
        message = null;
        while (true)
        {
          if (restart || !m_recv.Mutex.WaitOne(WaitTime))
          {
            restart = false;
            Thread.Sleep(WaitTime);
            if (IsAliveSendProcess())
            {
              continue;
            }
            return false;
          }
          try
          {
            int offSet = 0;
            UInt16 len = m_recv.Accessor.ReadUInt16(offSet);
            offSet += sizeof(UInt16);
            // Zero means the partner has not written anything yet, so this releases the mutex,
            // sleeps and checks again.
            if (len == 0)
            {
              restart = true;
              continue;
            }
            message = new byte[len];
            m_recv.Accessor.ReadArray<byte>(offSet, message, 0, len);
            offSet += len;
            // Resetting the length to zero marks the slot empty, which is what lets the partner's
            // PostMessage write the next message.
            m_recv.Accessor.Write(0, (UInt16)0);
            break;
          }
          catch
          {
            ret = false;
            break;
          }
          finally
          {
            m_recv.Mutex.ReleaseMutex();
          }
        }
        return ret;
      }

      /// <summary>
      /// Process.GetProcessById throws when no process with that id is running. The exception is
      /// caught and reported as false.
      /// </summary>
      protected bool IsAliveSendProcess()
      {
        bool isSendProcessAlive = true;
        try
        {
          Process p = Process.GetProcessById(m_sendProcessId);
          isSendProcessAlive = (p.Id == m_sendProcessId);
        }
        catch
        {
          isSendProcessAlive = false;
        }

        return isSendProcessAlive;
      }
    }
}
