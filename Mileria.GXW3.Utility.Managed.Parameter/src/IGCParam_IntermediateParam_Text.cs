/*
 * Declares an intermediate parameter wrapping one string, read through ref and written by value.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_Text : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 GetText(ref String strText);
        UInt32 SetText(String strText);
        #endregion
    }
}
