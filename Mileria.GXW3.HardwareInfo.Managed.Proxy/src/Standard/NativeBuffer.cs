using System;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// This wrapper wraps a pointer to a native block
    /// </summary>
    unsafe class NativeBuffer : IDisposable
    {
    private unsafe Mileria.GXW3.Standard.Detail.NativeBlockHeader* _ptr;
        /// <summary>
        /// Default constructor
        /// </summary>
        public NativeBuffer()
        {
            // Starts null so releasing a buffer that never received a block does nothing.
            _ptr = (Mileria.GXW3.Standard.Detail.NativeBlockHeader*)0;
        }

    /// <summary>
    /// Takes over a native service object: any block held before is released, and a new header
    /// keeps the object's handle in its field at offset 4. A null object leaves the buffer empty.
    /// </summary>
    public unsafe void Assign(IntPtr impl)
    {
        ReleaseNativeObject();
        if (impl == IntPtr.Zero)
        {
            return;
        }
        _ptr = (Mileria.GXW3.Standard.Detail.NativeBlockHeader*)Module1.@new(8);
        _ptr->_count = Module1.AttachNativeService(impl);
    }

    /// <summary>
    /// True when no native object is held.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsEmpty()
    {
        return _ptr == null || _ptr->_count == 0;
    }

    /// <summary>
    /// The handle of the native object held; 0 when empty.
    /// </summary>
    public unsafe uint Handle
    {
        get { return _ptr == null ? 0u : _ptr->_count; }
    }

    /// <summary>
    /// Method to release the native object
    /// </summary>
    private void Release()
    {
        ReleaseNativeObject();
    }

    /// <summary>
    /// The enforced release method
        /// </summary>
    private unsafe void ReleaseNativeObject()
    {
        Mileria.GXW3.Standard.Detail.NativeBlockHeader* localPtr = _ptr;
        if (localPtr != null)
        {
            // Reads the 32-bit field at byte offset 4 of the header; a nonzero value is handed to
            // Module1.xp before the header itself is freed.
            uint n1 = (uint)*((Int32*)((long)localPtr + 1 * 4));
            if (n1 != 0)
                Module1.xp(n1);

            // The header is freed with size 8, covering the field at offset 4 read above.
            Module1.delete(localPtr, 8);
        }
        // Resetting the pointer makes any later release call skip the block, so a second Dispose
        // frees nothing twice.
        _ptr = (Mileria.GXW3.Standard.Detail.NativeBlockHeader*)0;
        // Keeps this wrapper reachable until the native block has been released.
        GC.KeepAlive(this);
    }

        /// <summary>
        /// The virtual Dispose method as required by .NET guidelines.
        /// </summary>
        /// <param name="disposing">Specify whether call is coming from dispose or finalize.</param>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Dispose call
            ReleaseNativeObject();
                return;
            }
            else
            {
                // Clean up the non-managed part if the wrapper is finalized.
                ReleaseNativeObject();
            }
        }

        #region IDisposable Members

        /// <summary>
        /// IDisposable Implementation
        /// </summary>
    public void Dispose()
        {
            Dispose(true);
            // Remove this instance from the finalization queue
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
