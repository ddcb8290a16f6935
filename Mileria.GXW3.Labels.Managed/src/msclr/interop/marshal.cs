/*
 * Provides scoped conversions of managed strings to unmanaged memory: each handle allocates a copy
 * when constructed, writes the raw address into the caller's pointer, and releases the copy on
 * Dispose. marshal_context keeps such objects in a list and disposes them together. A written
 * pointer stays valid only until its owning handle is disposed, so the handle must outlive every
 * native use of that pointer.
 */
namespace msclr.interop
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    internal class context_node_base
    {
        /// <summary>
        /// A static field, so one value is shared by every subclass; it starts true.
        /// </summary>
        public static bool _Needs_Context = true;

        public context_node_base()
        {
        }
    }

    internal unsafe class UnmanagedBuffer : context_node_base, IDisposable
    {
        private sbyte* _ptr;

        private void Release()
        {
            // Hands the stored address to Module1.bgy, and GC.KeepAlive keeps this object
            // reachable until that call returns.
            global::Module1.bgy((void*) this._ptr);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal unsafe class UnicodeStringHandle : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public UnicodeStringHandle(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni allocates a null-terminated UTF-16 copy, or returns IntPtr.Zero
            // for a null string; in that case the caller's pointer becomes null and Release skips
            // FreeHGlobal.
            this._ip = Marshal.StringToHGlobalUni(_from_object);
            *_to_object = (char*) this._ip.ToPointer();
        }

        private void Release()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        private void CleanUp()
        {
            // Disposes entries in insertion order and skips any that are not IDisposable; Clear
            // then drops every entry, so a later Dispose walks an empty list.
            foreach (object node in this._clean_up_list)
            {
                IDisposable disposable = node as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            this._clean_up_list.Clear();
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Called with false, this leaves the list untouched.
            if (disposing)
            {
                this.CleanUp();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal unsafe class BstrHandle : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public BstrHandle(char** _to_object, string from)
        {
            // StringToBSTR allocates a length-prefixed BSTR copy; the address written to the
            // caller points at its first character, which is the same address FreeBSTR receives in
            // Release.
            this._ip = Marshal.StringToBSTR(from);
            *_to_object = (char*) this._ip.ToPointer();
        }

        private void Release()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeBSTR(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Release();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
