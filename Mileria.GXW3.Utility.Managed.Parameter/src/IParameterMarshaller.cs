/*
 * Declares the bridge between managed intermediate parameters and their native counterparts.
 * CreateIntermediateParam builds a managed object from a class id, and Transfer_IntermediateParam
 * copies data between that object and a native interface pointer.
 */
#region インクルード
using System;
using System.Runtime.InteropServices;
#endregion

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// パラメータのマネージコードからネイティブコード/ネイティブコードからマネージコードへの変換処理を
    /// 定義するインターフェースです.
    /// </summary>
    public interface IParameterMarshaller
    {
        /// <summary>
        /// Marked unsafe because it takes a raw native pointer. The bDirect flag picks the copy
        /// direction, and both the flag and the result cross interop as one-byte bools.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe bool Transfer_IntermediateParam(
            [MarshalAs(UnmanagedType.U1)] bool bDirect, 
            Mileria.GXW3.Utility.Native.Parameter.IGCParam_IntermediateParam* lpNativeIntParamIF,
            IGCParam_IntermediateParam lpManagedIntParamIF);
        
        /// <summary>
        /// Returns the base interface type, so callers cast the result to the specific interface
        /// that matches the id.
        /// </summary>
        IGCParam_IntermediateParam CreateIntermediateParam(UInt32 intermediateClassId);
    }
}
