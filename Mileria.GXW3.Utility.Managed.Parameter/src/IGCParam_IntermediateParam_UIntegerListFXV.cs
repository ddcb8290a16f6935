/*
 * Declares an indexed list of UInt32 values. Unlike the plain list, SetAtData can overwrite the
 * value at an existing index.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_UIntegerListFXV : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(UInt32 dwData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref UInt32 dwData);
        UInt32 SetAtData(UInt32 dwIndex, UInt32 dwData);
        #endregion
    }
}
