/*
 * Declares an intermediate parameter holding a list of strings. Items are added with AddData,
 * counted with GetListSize and read by index into a ref string.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_StringList : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(String strData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref String strData);
        #endregion
    }
}
