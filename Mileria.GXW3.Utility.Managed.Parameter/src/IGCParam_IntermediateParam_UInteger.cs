/*
 * Declares an intermediate parameter wrapping one UInt32 value, read through ref and written by
 * value.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_UInteger : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetUInteger(ref UInt32 dwValue);
        UInt32 SetUInteger(UInt32 dwValue);
        #endregion
    }

}
