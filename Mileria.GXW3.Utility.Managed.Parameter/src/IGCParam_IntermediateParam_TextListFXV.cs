/*
 * Declares an indexed list of strings. Unlike the plain string list, SetAtData can overwrite an
 * existing item at a given index.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_TextListFXV : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(String strData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref String strData);
        UInt32 SetAtData(UInt32 dwIndex, String strData);
        #endregion
    }
}
