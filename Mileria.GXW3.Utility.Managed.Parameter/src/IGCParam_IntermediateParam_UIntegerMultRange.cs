/*
 * Declares an intermediate parameter wrapping one UInt32 value through its own getter and setter,
 * separate from the plain UInteger interface.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_UIntegerMultRange :
        IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetUIntegerMultRange(ref UInt32 dwValue);
        UInt32 SetUIntegerMultRange(UInt32 dwValue);
        #endregion
    }
}
