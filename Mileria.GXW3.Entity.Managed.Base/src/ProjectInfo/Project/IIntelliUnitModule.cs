/*
 * Declares the contract for a parameter object, extending IParameterInfo. It covers a named
 * database, and lists of IntelliUnitData and IntelliRangeData selected by an IntelliUnitDataKey.
 * It also covers parameter block counts and usage, synchronisation status, and unit and profile
 * version queries. Boolean results carry MarshalAs U1, so they cross into unmanaged code as one
 * byte. List results come back through ref parameters that the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    public interface IIntelliUnitModule:IParameterInfo
    {
        int OpenDatabase();
        int CloseDatabase();
        int SetDbName(string szSetDbName);
        string GetDbName();
        string GetDbPath();
        /// <summary>
        /// Both setters take a byte mode alongside the list. The list is passed by reference value,
        /// so the caller keeps the same instance and sees any change made to its contents.
        /// </summary>
        int SetSelectData(List<IntelliUnitData> stIntelliUnitDataList, Byte ucMode);
        int SetSelectRangeData(List<IntelliRangeData> stIntelliRangeDataList, Byte ucMode);
        /// <summary>
        /// Unlike the getters below, this one takes the key first and the ref list second. The ref
        /// lets the implementation replace the caller's list, so the caller's variable must be
        /// definitely assigned before the call.
        /// </summary>
        int GetSelectDataByMethodType(IntelliUnitDataKey stIntelliDataKey, String szMethodType, ref List<IntelliUnitData> stIntelliUnitDataList);
        int GetSelectData(ref List<IntelliUnitData> stIntelliUnitDataList, IntelliUnitDataKey stIntelliDataKey);
        int GetSelectRangeData(ref List<IntelliRangeData> stIntelliRangeDataList, IntelliUnitDataKey stIntelliDataKey);
        int GetSelectUnDefaultData(ref List<IntelliUnitData> stIntelliRangeDataList, IntelliUnitDataKey stIntelliDataKey);
        int GetSelectOutOfRangeData(ref List<IntelliUnitData> stIntelliRangeDataList, IntelliUnitDataKey stIntelliDataKey);
        int DeleteSelectData(IntelliUnitDataKey stIntelliDataKey);
        int DeleteBlankData(String szTableName);
        int DeleteSelectRangeData(IntelliUnitDataKey stIntelliDataKey);
        /// <summary>
        /// U1 marshals the result as a one-byte boolean instead of the default four-byte BOOL when
        /// the interface is used from unmanaged code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool IsExistTable(String szTableName);
        int InitUnitDataTable(String szProfileXMLPath);
        int SetProfileXMLName(String strSetProfileXMLName);
        int GetParamBlockCount(String szMethodType, ref UInt32 ulParamBlockCount);
        /// <summary>
        /// Both counts come back through ref UInt32, so they can't be negative. ToCpu and FromCpu
        /// are reported separately in one call.
        /// </summary>
        int GetAutoRefParamBlockCount(ref UInt32 ulToCpuParamBlockCount, ref UInt32 ulFromCpuParamBlockCount);
        int SetParamBlockUsingInfo(String szMethodType, [MarshalAs(UnmanagedType.U1)] Boolean bUsing);
        int GetParamBlockUsingInfo(String szMethodType, ref Boolean bUsing);
        UInt32 GetParameterType();
        int SetParameterType(UInt32 dwParameterType);
        UInt64 GetParamentElementId();
        void FireEvent_UpdateOtherParameterView([MarshalAs(UnmanagedType.U1)] Boolean bRedraw);
        [return: MarshalAs(UnmanagedType.U1)] bool IsHavingEnhanceParameter();
        [return: MarshalAs(UnmanagedType.U1)] bool GetSynchroSettingStatus();
        void SetSynchroSettingStatus([MarshalAs(UnmanagedType.U1)] Boolean bEnable);
        [return: MarshalAs(UnmanagedType.U1)] bool SetIndexingData();
        int SetDefaultDataOnSynchoChanged([MarshalAs(UnmanagedType.U1)] Boolean bSyncEnable);
        UInt32 GetTotalSlotNo();
        String GetFixedLabelingData(String szTableName, String szLabelName);
        void UpdateModifiedDate();
        /// <summary>
        /// Takes a list of STINTELLIUNITCOMMIFDATA and a string-to-string dictionary, so label keys
        /// can't repeat. The bool result is marshaled as one byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool UpdateDatabaseToProfile(List<STINTELLIUNITCOMMIFDATA> stIntelliUnitVector,  Dictionary<string, string> strPartLabelVector);
        /// <summary>
        /// GetUnitVersion returns nothing. GetProfileVersion returns a one-byte boolean alongside
        /// the same three ref outputs, so only the profile query can report success separately from
        /// its outputs.
        /// </summary>
        void GetUnitVersion(ref UInt64 ullVersion, ref UInt32 dwFileVersion, ref Byte ucVersionType);
        [return: MarshalAs(UnmanagedType.U1)] bool GetProfileVersion(ref UInt64 ullVersion, ref UInt32 dwFileVersion, ref Byte ucVersionType);
        String GetSafetyProtocolVersion();
        List<String> GetMethodTypeListForBasicParamter();
        List<String> GetMethodTypeListForExtendParamter();
    }
}
