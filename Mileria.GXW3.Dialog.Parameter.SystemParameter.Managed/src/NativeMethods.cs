/*
 * Static wrappers that each run one operation of SystemParameterDialogImpl and retry it once on
 * one particular failure. Each public method calls a matching Execute method inside try; when that
 * throws, the exception's HResult is read through reflection with non-public binding flags, and
 * only if it equals -532462766 is the Execute method called a second time. When the HResult read
 * there differs, the method returns its initial value, false or 0, and an exception thrown by the
 * retry is not caught. Most Execute methods create their own SystemParameterDialogImpl in a using
 * block, while the two that take an instance by ref use the caller's.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// ComVisible(false) keeps the class out of COM; SuppressUnmanagedCodeSecurity lifts the
    /// unmanaged-code permission stack walk for unmanaged calls made from it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    class NativeMethods
    {
        /// <summary>
        /// Private, so the class is reached only through its static methods.
        /// </summary>
        private NativeMethods()
        {
        }

        /// <summary>
        /// The ref arguments go into the retry holding whatever the failed first attempt left in
        /// them, not the caller's original values.
        /// </summary>
        public static bool ShowNewUnitDialog(Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bShowDlg, bool bCpuSlot, ref ulong createdElementId, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO stSlotInfo, ref bool bShowSIL2Message)
        {
            bool bRet = false;
            try
            {
                bRet = ExecuteShowNewUnitDialog(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bShowDlg, bCpuSlot, ref createdElementId, ref stSlotInfo, ref bShowSIL2Message);
            }
            catch (System.Exception e)
            {
                // Reads HResult by reflection with NonPublic and Instance flags and casts the
                // value to Int32.
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                // Only this one HResult leads to a retry, and only to one.
                if (-532462766 == hr)
                {
                    bRet = ExecuteShowNewUnitDialog(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bShowDlg, bCpuSlot, ref createdElementId, ref stSlotInfo, ref bShowSIL2Message);
                }
            }
            return bRet;
        }

        private static bool ExecuteShowNewUnitDialog(Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bShowDlg, bool bCpuSlot, ref ulong createdElementId, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO stSlotInfo, ref bool bShowSIL2Message)
        {
            bool bRet = false;
            // The dialog object lives only for this call and is disposed on return or on
            // exception, so a retry gets a new one.
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                bRet = systemParameterDialog.ShowNewUnitDialog(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bShowDlg, bCpuSlot, ref createdElementId, ref stSlotInfo, ref bShowSIL2Message);
            }

            return bRet;
        }

        /// <summary>
        /// Uses the caller's dialog object rather than a new one and does not dispose it; the retry
        /// reuses the same instance.
        /// </summary>
        public static int GetProfileUnitInfo(ref SystemParameterDialogImpl systemParameterDialogImpl, string szUnitName, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO stProfileUnitInfo)
        {
            int iRet = 0;
            try
            {
                iRet = ExecuteGetProfileUnitInfo(ref systemParameterDialogImpl, szUnitName, ref stProfileUnitInfo);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteGetProfileUnitInfo(ref systemParameterDialogImpl, szUnitName, ref stProfileUnitInfo);
                }
            }
            return iRet;
        }

        private static int ExecuteGetProfileUnitInfo(ref SystemParameterDialogImpl systemParameterDialogImpl, string szUnitName, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO stProfileUnitInfo)
        {
            return systemParameterDialogImpl.GetProfileUnitInfo(szUnitName, ref stProfileUnitInfo);
        }

        /// <summary>
        /// Looks the unit up by code through GetProfileUnitInfo on a new dialog object, the same
        /// method the name-based wrapper calls with a unit name.
        /// </summary>
        public static int GetProfileUnitInfoByCode(string szCode, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO stProfileUnitInfo)
        {
            int iRet = 0;
            try
            {
                iRet = ExecuteGetProfileUnitInfoByCode(szCode, ref stProfileUnitInfo);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteGetProfileUnitInfoByCode(szCode, ref stProfileUnitInfo);
                }
            }
            return iRet;
        }

        private static int ExecuteGetProfileUnitInfoByCode(string szCode, ref Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO stProfileUnitInfo)
        {
            int iRet = 0;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                iRet = systemParameterDialog.GetProfileUnitInfo(szCode, ref stProfileUnitInfo);
            }

            return iRet;
        }

        /// <summary>
        /// stCpuUnitInfoList is passed by ref, so the impl can replace the caller's list, and a
        /// retry starts from what the first attempt left; the other arguments pass through
        /// unchanged.
        /// </summary>
        public static bool UpdateIntelliData(Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bIsCalledByCancel, SortedDictionary<int, SortedDictionary<ulong, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO>> parameterElements, SortedDictionary<int, ulong> slotNoElementIdMap, ref List<Mileria.GXW3.Utility.Managed.Parameter.ST_CPUUNIT_INFO> stCpuUnitInfoList)
        {
            bool bRet = false;
            try
            {
                bRet = ExecuteUpdateIntelliData(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bIsCalledByCancel, parameterElements, slotNoElementIdMap, ref stCpuUnitInfoList);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    bRet = ExecuteUpdateIntelliData(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bIsCalledByCancel, parameterElements, slotNoElementIdMap, ref stCpuUnitInfoList);
                }
            }
            return bRet;
        }

        /// <summary>
        /// Public like its wrapper, so callers can also reach it directly, without the retry.
        /// </summary>
        public static ulong ExecuteGetRelationElementId(int iTotalSlotNo)
        {
            ulong relationElementId = 0;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                relationElementId = systemParameterDialog.GetRelationElementId(iTotalSlotNo);
            }

            return relationElementId;
        }

        /// <summary>
        /// Returns 0 when the lookup fails with any other HResult.
        /// </summary>
        public static ulong GetRelationElementId(int iTotalSlotNo)
        {
            ulong relationElementId = 0;
            try
            {
                relationElementId = ExecuteGetRelationElementId(iTotalSlotNo);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    relationElementId = ExecuteGetRelationElementId(iTotalSlotNo);
                }
            }
            return relationElementId;
        }

        private static bool ExecuteUpdateIntelliData(Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_BaseInfoList cBaseInfoList, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList, uint uiEmptySlotNum, bool bIsCalledByCancel, SortedDictionary<int, SortedDictionary<ulong, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO>> parameterElements, SortedDictionary<int, ulong> slotNoElementIdMap, ref List<Mileria.GXW3.Utility.Managed.Parameter.ST_CPUUNIT_INFO> stCpuUnitInfoList)
        {
            bool bRet = false;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                bRet = systemParameterDialog.UpdateIntelliData(cBaseInfoList, cSotInfoList, uiEmptySlotNum, bIsCalledByCancel, parameterElements, slotNoElementIdMap, ref stCpuUnitInfoList);
            }

            return bRet;
        }

        /// <summary>
        /// Uses the caller's instance, as GetProfileUnitInfo does, and returns 0 on a failure that
        /// is not retried.
        /// </summary>
        public static int GetProfileUnitInfoList(ref SystemParameterDialogImpl systemParameterDialogImpl, string szCategoryID, int iSeries, ref List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO> stProfileUnitInfoList)
        {
            int iRet = 0;
            try
            {
                iRet = ExecuteGetProfileUnitInfoList(ref systemParameterDialogImpl, szCategoryID, iSeries, ref stProfileUnitInfoList);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteGetProfileUnitInfoList(ref systemParameterDialogImpl, szCategoryID, iSeries, ref stProfileUnitInfoList);
                }
            }
            return iRet;
        }

        private static int ExecuteGetProfileUnitInfoList(ref SystemParameterDialogImpl systemParameterDialogImpl, string szCategoryID, int iSeries, ref List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_PROFILE_UNIT_INFO> stProfileUnitInfoList)
        {
            return systemParameterDialogImpl.GetProfileUnitInfoList(szCategoryID, iSeries, ref stProfileUnitInfoList);
        }

        /// <summary>
        /// szFilePathName is ref here but out in the impl call, so a call that returns normally
        /// replaces it; a call that throws before assigning it leaves the caller's value.
        /// </summary>
        public static int ShowProjectOpenDialog(ref string szFilePathName)
        {
            int iRet = 0;
            try
            {
                iRet = ExecuteShowProjectOpenDialog(ref szFilePathName);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteShowProjectOpenDialog(ref szFilePathName);
                }
            }
            return iRet;
        }

        private static int ExecuteShowProjectOpenDialog(ref string szFilePathName)
        {
            int iRet = 0;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                iRet = systemParameterDialog.ShowProjectOpenDialog(out szFilePathName);
            }

            return iRet;
        }

        /// <summary>
        /// Set to an empty list first so the out parameter is assigned even on the path where the
        /// exception is not retried.
        /// </summary>
        public static int DoDiversionSystemParameter(string szFilePathName, out List<int> ProfileNonUnitCode)
        {
            int iRet = 0;
            ProfileNonUnitCode = new List<int>();
            
            try
            {
                iRet = ExecuteDoDiversionSystemParameter(szFilePathName, out ProfileNonUnitCode);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteDoDiversionSystemParameter(szFilePathName, out ProfileNonUnitCode);
                }
            }
            return iRet;
        }

        private static int ExecuteDoDiversionSystemParameter(string szFilePathName, out List<int> ProfileNonUnitCode)
        {
            int iRet = 0;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                iRet = systemParameterDialog.DoDiversionSystemParameter(szFilePathName, out ProfileNonUnitCode);
            }

            return iRet;
        }

        /// <summary>
        /// Returns nothing, so a failure with another HResult gives the caller no result to check.
        /// </summary>
        public static void DoCorrectUnitParameter()
        {
            try
            {
                ExecuteCorrectUnitParameter();
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    ExecuteCorrectUnitParameter();
                }
            }
        }

        private static void ExecuteCorrectUnitParameter()
        {
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                systemParameterDialog.DoCorrectUnitParameter();
            }
        }

        /// <summary>
        /// lpuiStationKind is written only by the impl; a failed call returns 0 and leaves the
        /// value the impl last gave it, if any.
        /// </summary>
        public static int GetNetworkUnitStationKind(uint uiSlotNo, ref uint lpuiStationKind)
        {
            int iRet = 0;
            try
            {
                iRet = ExecuteGetNetworkUnitStationKind(uiSlotNo, ref lpuiStationKind);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    iRet = ExecuteGetNetworkUnitStationKind(uiSlotNo, ref lpuiStationKind);
                }
            }
            return iRet;
        }

        private static int ExecuteGetNetworkUnitStationKind(uint uiSlotNo, ref uint lpuiStationKind)
        {
            int iRet = 0;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                iRet = systemParameterDialog.GetNetworkUnitStationKind(uiSlotNo, ref lpuiStationKind);
            }

            return iRet;
        }

        /// <summary>
        /// uiMultiCpuNo and cSotInfoList go straight to a new dialog object's check, whose result
        /// is returned; false on a failure that is not retried.
        /// </summary>
        public static bool CheckDeleteUnitParameter(uint uiMultiCpuNo, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList)
        {
            bool bRet = false;
            try
            {
                bRet = ExecuteCheckDeleteUnitParameter(uiMultiCpuNo, cSotInfoList);
            }
            catch (System.Exception e)
            {
                Int32 hr = (Int32)e.GetType().GetProperty("HResult", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(e, null);
                if (-532462766 == hr)
                {
                    bRet = ExecuteCheckDeleteUnitParameter(uiMultiCpuNo, cSotInfoList);
                }
            }
            return bRet;
        }

        private static bool ExecuteCheckDeleteUnitParameter(uint uiMultiCpuNo, Mileria.GXW3.Utility.Managed.Parameter.IGCParam_IntermediateParam_SlotInfoList cSotInfoList)
        {
            bool bRet = false;
            using (SystemParameterDialogImpl systemParameterDialog = new SystemParameterDialogImpl())
            {
                bRet = systemParameterDialog.CheckDeleteUnitParameter(uiMultiCpuNo, cSotInfoList);
            }

            return bRet;
        }

    }
}
