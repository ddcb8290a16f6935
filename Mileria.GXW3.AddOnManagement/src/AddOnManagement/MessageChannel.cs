/*
 * Bundles the name, memory-mapped file, view and mutex that make up one direction of a
 * shared-memory channel, and releases them together. Dispose frees the view before the file it was
 * created from, then the mutex. The finalizer path only sets the disposed flag.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

namespace Mileria.GXW3.AddOnManagement
{
    public class MessageChannel : IDisposable
    {
      bool m_disposed = false;

      public string Name { get; set; }
      public MemoryMappedViewAccessor Accessor { get; set; }
      public MemoryMappedFile File { get; set; }
      public Mutex Mutex { get; set; }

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
            DisposeNothrow<MemoryMappedViewAccessor>(Accessor);
            DisposeNothrow<MemoryMappedFile>(File);
            DisposeNothrow<Mutex>(Mutex);
          }

          m_disposed = true;
        }
      }

      ~MessageChannel()
      {
        Dispose(false);
      }

      /// <summary>
      /// Null members are skipped and any exception from Dispose is swallowed, so one failing
      /// handle does not keep the others from being released.
      /// </summary>
      private void DisposeNothrow<T>(T o) where T : class, IDisposable
      {
        if (o != null)
        {
          try
          {
            o.Dispose();
          }
          catch
          {
            // No place(console?) to put a massage.  
          }
        }
      }

    }

}
