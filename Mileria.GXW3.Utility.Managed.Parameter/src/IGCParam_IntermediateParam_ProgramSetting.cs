/*
 * Declares an intermediate parameter holding a list of program setting records. Items are added
 * with AddData, counted with GetListSize and read by index with GetAtData.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    #endregion

    public interface IGCParam_IntermediateParam_ProgramSetting : IGCParam_IntermediateParam
    {
        #region パブリック関数
        UInt32 AddData(ST_PARAM_PROGRAMSETTING stData);
        UInt32 GetListSize(ref UInt32 dwListSize);
        UInt32 GetAtData(UInt32 dwIndex, ref ST_PARAM_PROGRAMSETTING stData);
        #endregion
    }
}
