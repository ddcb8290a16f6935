using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Mileria.GXW3.Utility.Native.PVD;

namespace Mileria.GXW3.Utility.Managed.PVD
{
    /// <summary>
    /// ネイティブC++側とのブリッジクラス
    /// </summary>
    public class ParameterDialogBridge : IDisposable
    {

        #region メンバ
        /// <summary>
        /// ネイティブのポインタ
        /// </summary>
        public unsafe IParameterDialogBridgeNative* m_NativePointer = null;

        /// <summary>
        /// テンプレートごとのカスタマイズ値を取得します。
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool GetValueToFunc(Dictionary<int, int> DicRowColMap, ref Dictionary<int, string> DicValueMap);

        /// <summary>
        /// テンプレートごとのカスタマイズ値を取得します。
        /// </summary>
        public GetValueToFunc m_FuncGetValue;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public unsafe ParameterDialogBridge()
        {
            // Both stay null until SetNative and SetFuncGetValue are called.
            m_NativePointer = null;
            m_FuncGetValue = null;

        }

        /// <summary>
        /// デストラクタ処理
        /// </summary>
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// 値取得関数を設定します。
        /// </summary>
        unsafe public void SetFuncGetValue(GetValueToFunc Func)
        {
            m_FuncGetValue = Func;
        }

        /// <summary>
        /// Reads the values of the cells given as row to column through the function that
        /// SetFuncGetValue set; false when none is set or it fails.
        /// </summary>
        public bool GetValue(Dictionary<int, int> DicRowColMap, ref Dictionary<int, string> DicValueMap)
        {
            if (null == m_FuncGetValue)
            {
                return false;
            }
            return m_FuncGetValue(DicRowColMap, ref DicValueMap);
        }

        /// <summary>
        /// ネイティブのポインタを設定します。
        /// </summary>
        unsafe public void SetNative(IParameterDialogBridgeNative* lpNative)
        {
            // The pointer is stored as given, with no null check.
            m_NativePointer = lpNative;
        }

        /// <summary>
        /// 由来のある破棄
        /// </summary>
        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the public Dispose passes true. A finalizer call would pass false and skip
            // cleanup, since other managed objects may already be collected by then.
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        /// <summary>
        /// 由来がない破棄
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // No finalizer is declared here, so this only stops a finalizer in a derived type from
            // running after explicit disposal.
            GC.SuppressFinalize(this);
        }


    }
}
