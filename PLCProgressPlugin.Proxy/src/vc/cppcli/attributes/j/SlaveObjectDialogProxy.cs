/*
 * Declares an assembly-level attribute that takes a name but stores nothing, once in each of two
 * namespaces, and the disposal logic of a dialog proxy that holds a native dialog manager.
 * Dispose() runs the core Dispose(true), which does managed cleanup and then releases the native
 * object, and then stops finalization. A call with false only runs bpn.
 */
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace vc.cppcli.attributes.j
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : global::System.Attribute
    {
        /// <summary>
        /// The name argument is discarded, and AllowMultiple lets the attribute appear several
        /// times on one assembly.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) { }
    }
}

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    /// <summary>
    /// スレーブオブジェクト編集ダイアログプロキシ クラス
    /// </summary>
    public partial class SlaveObjectDialogProxy : ISlaveObjectDialog, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialogProviderProxy
    {
        /// <summary>
        /// スレーブオブジェクト編集ダイアログプロバイダのネイティブクラス
        /// </summary>
        private readonly Mileria.GXW3.Standard.ParameterDialogManager m_native;

        /// <summary>
        /// Dispose処理（Managed部）
        /// </summary>
        private void DisposeManaged()
        {
        }

        /// <summary>
        /// Disposeのコア部
        /// </summary>
        /// <param name="disposing">Dispose処理の種類判定（Dispose(true)：明示的に呼ばれたDispose、Dispose(false)：ファイナライザにより呼び出されたDispose）</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            try
            {
                if (disposing)
                    DisposeManaged();//Dispose()から呼ばれた
                else
                    bpn();
            }
            finally
            {
                // Because this is in the finally block, the native manager is disposed even if
                // managed cleanup throws, and the false path never touches it.
                if (disposing)
                    ((global::System.IDisposable)m_native).Dispose();
            }
        }

        /// <summary>
        /// IDisposable::Disposeの実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This runs only after Dispose(true), so the garbage collector does not finalize an
            // object whose native part is already released.
            global::System.GC.SuppressFinalize(this);
        }
    }
}

namespace vc.cppcli.attributes.c
{
    [global::System.AttributeUsage(global::System.AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : global::System.Attribute
    {
        /// <summary>
        /// Like the attribute above, the name is ignored here.
        /// </summary>
        public CppInlineNamespaceAttribute(string name) { }
    }
}
