// Stand-in for the native (C++/CLI) implementation of the system parameter dialog, which the
// first commit does not hold: the new-unit dialog, the unit profile catalogue, the intelligent
// unit data and the diversion of another project's system parameter live in the native parameter
// engine. This stand-in keeps what the managed dialog hands it in memory and answers from it;
// it holds no unit profiles, so a profile lookup reports NoProfileError.
// It stands in the global namespace: the callers name it from inside
// Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed, where a namespace of the same name
// under Mileria.GXW3.Dialog.Parameter would hide the class.
using System;
using System.Collections.Generic;
using System.IO;
using Mileria.GXW3.Utility.Managed.Parameter;

public class SystemParameterDialogImpl : IDisposable
{
    public const int NotFoundSystemPrmFile = -1;
    public const int NotFoundCpuPrmFile = -2;
    public const int NoProfileError = -3;
    public const int AnalyzeMultiCPURefreshError = -4;
    public const int FixedScanIntervalSettingError = -5;
    public const int SecurityModeError = -6;

    /// <summary>Element IDs of the units by total slot number, as the last UpdateIntelliData handed them.</summary>
    private static readonly SortedDictionary<int, ulong> s_slotNoElementIdMap = new SortedDictionary<int, ulong>();

    public void Dispose()
    {
    }

    /// <summary>No new-unit dialog runs here: no element is created.</summary>
    public bool ShowNewUnitDialog(IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bShowDlg, bool bCpuSlot, ref ulong createdElementId, ref ST_PARAM_SLOTINFO stSlotInfo, ref bool bShowSIL2Message)
    {
        return false;
    }

    public int GetProfileUnitInfo(string szUnitName, ref ST_PARAM_PROFILE_UNIT_INFO stProfileUnitInfo)
    {
        return NoProfileError;
    }

    public int GetProfileUnitInfoList(string szCategoryID, int iSeries, ref List<ST_PARAM_PROFILE_UNIT_INFO> stProfileUnitInfoList)
    {
        return 0;
    }

    public ulong GetRelationElementId(int iTotalSlotNo)
    {
        ulong elementId;
        return s_slotNoElementIdMap.TryGetValue(iTotalSlotNo, out elementId) ? elementId : 0UL;
    }

    public bool UpdateIntelliData(IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bIsCalledByCancel, SortedDictionary<int, SortedDictionary<ulong, ST_PARAM_SLOTINFO>> parameterElements, SortedDictionary<int, ulong> slotNoElementIdMap, ref List<ST_CPUUNIT_INFO> stCpuUnitInfoList)
    {
        s_slotNoElementIdMap.Clear();
        if (slotNoElementIdMap != null)
        {
            foreach (KeyValuePair<int, ulong> pair in slotNoElementIdMap)
            {
                s_slotNoElementIdMap[pair.Key] = pair.Value;
            }
        }
        return true;
    }

    /// <summary>No project selection dialog runs here: reports a cancel (1) with no path.</summary>
    public int ShowProjectOpenDialog(out string szFilePathName)
    {
        szFilePathName = string.Empty;
        return 1;
    }

    /// <summary>The engine reads another project's system parameter; here a missing folder is reported as such.</summary>
    public int DoDiversionSystemParameter(string szFilePathName, out List<int> ProfileNonUnitCode)
    {
        ProfileNonUnitCode = new List<int>();
        return Directory.Exists(szFilePathName) ? 0 : NotFoundSystemPrmFile;
    }

    public void DoCorrectUnitParameter()
    {
    }

    public int GetNetworkUnitStationKind(uint uiSlotNo, ref uint lpuiStationKind)
    {
        return 0;
    }

    public bool CheckDeleteUnitParameter(uint uiMultiCpuNo, IGCParam_IntermediateParam_SlotInfoList cSotInfoList)
    {
        return true;
    }

    public bool CheckCPUTypeAndExecMode()
    {
        return true;
    }
}
