/*
 * Combines two single values with an indexed list of settings. The single values are a
 * communication start wait time and a first-communication flag, each with its own getter and
 * setter. The list of CPU communication settings is filled with AddSimpleCPUComm and read by size
 * and index or copied whole.
 */
namespace Mileria.GXW3.Utility.Managed.Parameter
{
    #region インクルード
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    #endregion

    /// <summary>
    /// シンプルCPU間通信パラメータ-中間パラメータ.
    /// </summary>
    public interface IGCParam_IntermediateParam_SimpleCPUCommunication :
        IGCParam_IntermediateParam
    {
        //---------パラメータ設定処理---------//
        UInt32 SetCommStartWaitTime(UInt32 dwCommStartWaitTime);

        UInt32 GetCommStartWaitTime(ref UInt32 dwCommStartWaitTime);

        UInt32 AddSimpleCPUComm(ST_PARAM_SIM_CPU_COMM_SETTING stSimpleCPUCommSetting);

        UInt32 GetSimpleCPUCommListSize(ref UInt32 dwListSize);

        UInt32 GetSimpleCPUCommListAt(ref ST_PARAM_SIM_CPU_COMM_SETTING lpstSimpleCPUCommSetting, UInt32 dwIndex);

        void CopyList(ref List<ST_PARAM_SIM_CPU_COMM_SETTING> SimpleCPUCommList);

        /// <summary>
        /// CalcGroupNo takes no arguments and returns nothing, so it can only work on the entries
        /// already added.
        /// </summary>
        void CalcGroupNo();

        UInt32 GetMaxGroupNo();

        /// <summary>
        /// MarshalAs U1 makes the bool cross interop as a single byte; the getter below receives
        /// the flag through ref.
        /// </summary>
        UInt32 SetFirstCommSetting([MarshalAs(UnmanagedType.U1)] bool bFirstCommSetting);

        UInt32 GetFirstCommSetting(ref bool bFirstCommSetting);
    }
}
