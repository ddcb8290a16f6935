/*
 * Declares an intermediate parameter holding a list of UInt32 values. Items are added with
 * AddData, counted with GetListSize and read by index.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_UIntegerList : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(UInt32 dwData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref UInt32 dwData);
        #endregion
    }
}
