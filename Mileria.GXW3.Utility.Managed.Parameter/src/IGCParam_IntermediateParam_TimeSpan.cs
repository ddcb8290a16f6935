/*
 * Declares an intermediate parameter wrapping one Double time span, read through ref and written
 * by value.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_TimeSpan : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetTimeSpan(ref Double dTimeSpan);
        UInt32 SetTimeSpan(Double dTimeSpan);

        #endregion
    }
}
