using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// Memory capacity calculation dialog common control class
    /// </summary>
    public partial class MemoryCapacityCommonCtrl : IMemoryCapacity, IDialog, IDisposable
    {
        #region [Get system monitor data]
        /// <summary>
        /// Get system monitor data
        /// </summary>
        /// <param name="szUnitNameList">Unit name list</param>
        /// <param name="szUnitNameListQ">Unit name list Q</param>
        /// <returns>Processing result</returns>
        public UInt32 GetSystemMonitorData(out List<string> szUnitNameList, out List<string> szUnitNameListQ)
        {
            // Return value
            Int32 iError = 0;
            // Loop flag for the free-channel search; it starts true so the probe loop below runs
            // at least once.
            bool bCheck = true;

            // Offset added to iChannel; after the probe loop it holds the first offset whose
            // channel has no existing DNavi connection.
            Int32 iStationNo = 0;
            // Module I/O value and base channel are used to probe, to create and finally to delete
            // the connection, so the pair plus iStationNo must stay unchanged for the whole method
            // or DeleteDNavi would remove a different channel.
            Int32 iModuleIo = 50;
            Int32 iChannel = 50;

            // Both out lists start empty, so on every early return the caller receives empty,
            // non-null lists rather than null.
            szUnitNameList = new List<string>();
            szUnitNameListQ = new List<string>();

            IDNaviServerLiteProxy iNaviSeverLiteProxy = null;
            IDNaviLiteProxy iNaviServerLite = null;

            // Get hardware information
            IHWInfoProvider iHWInfo;
            // The hardware info provider decides which query set and which decoding path run
            // below: a support value of exactly 1 selects the FX5 path, and any other value
            // selects the other path.
            new ServiceProvider().ProvideService(out iHWInfo);

            // Check if it is FX5 by hardware information
            Int32 iFX5CheckInformation = iHWInfo.GetSupportInfo(
                (UInt64)SupportFunctionFactor.EntryId_Common,
                (UInt64)SupportFunctionCommon.CheckFX5);
            
            // Disposing the platform proxy at the end of this block also covers the early returns
            // inside it.
            using (PlatformProviderProxy pPlatformProvider = new PlatformProviderProxy())
            {
                // Get ICommunicationServiceProxy interface
                ICommunicationServiceProxy iCommunicationServiceProxy = pPlatformProvider.GetCommunicationService();

                // Get IDNaviServerLiteProxy interface
                iNaviSeverLiteProxy = iCommunicationServiceProxy.GetDNaviServer();

                // Probes channels 50, 51, 52 and so on until one has no connection; for example,
                // if 50 and 51 are in use, iStationNo ends at 2 and channel 52 is used.
                while (bCheck)
                {
                    // Check if the DNaviLite connection is exist
                    bCheck = iCommunicationServiceProxy.IsExistDNavi(iModuleIo, iChannel + iStationNo);

                    if (bCheck)
                    {
                        // Only advanced while the probed channel is taken, so the loop stops at
                        // the first free offset.
                        iStationNo++;
                    }
                }

                // Create connection to DNaviLite
                iNaviServerLite = iCommunicationServiceProxy.CreateDNavi(iModuleIo, iChannel + iStationNo);
                // When either proxy is missing the method returns 1 before any query is made, and
                // the out lists stay empty.
                if ((null == iNaviServerLite) || (null == iNaviSeverLiteProxy))
                {
                    iError = 1;
                    return (UInt32)iError;
                }

                IDNavi_PcHighSpeedOperationLiteProxy iDNavi_PcHighSpeedOperationLiteProxy = null;
                Int32 iDataSize = 0;

                // This high-speed operation proxy performs every system information query below
                // and is released once all of them are done.
                iDNavi_PcHighSpeedOperationLiteProxy = iNaviServerLite.GetDNavi_PcHighSpeedOperationProxy();

                // usDataUnitNameArray receives the unit name or all-unit data words, usDataArray1
                // the module IDs and usDataArray2 the type IDs; the last two are read by the same
                // record number during decoding.
                UInt16[] usDataUnitNameArray = null;
                UInt16[] usDataArray1 = null;
                UInt16[] usDataArray2 = null;

                // The FX5 path asks only for unit name information; the module and type ID arrays
                // stay null, and the FX5 decoding below reads nothing else.
                if (1 == iFX5CheckInformation)
                {
                    // Each kind of data is requested twice: the first call, with a null array, is
                    // used to obtain the byte count in iDataSize, and the second fills an array of
                    // iDataSize / 2 words, so 64 bytes give 32 UInt16 elements.
                    iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                        (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNITNAME_INFO,
                                                        ref iDataSize,
                                                        ref usDataUnitNameArray);

                    // A failing size query skips the fill call and leaves iError nonzero, which is
                    // returned after the connection is released.
                    if (0 == iError)
                    {
                        // The byte count is halved because each element is a 16-bit word.
                        usDataUnitNameArray = new UInt16[iDataSize / 2];
                        iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                            (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNITNAME_INFO,
                                                            ref iDataSize,
                                                            ref usDataUnitNameArray);
                    }
                }
                else
                {
                    // DZDEF_ALL_DATA
                    iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                        (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_ALL_DATA,
                                                        ref iDataSize,
                                                        ref usDataUnitNameArray);
                    
                    // Each further query runs only if the previous one returned 0, so the first
                    // failure ends the chain and its code becomes the method's result.
                    if (0 == iError)
                    {
                        // Array Care
                        usDataUnitNameArray = new UInt16[iDataSize / 2];
                        // Get DZDEF_UNIT_ALL_DATA
                        iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                            (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_ALL_DATA,
                                                            ref iDataSize,
                                                            ref usDataUnitNameArray);

                        if (0 == iError)
                        {
                            // iDataSize is reset so the next size query starts from zero rather
                            // than from the byte count of the data just read.
                            iDataSize = 0;
                            if (1 == iFX5CheckInformation)
                            {
                                // DZDEF_UNIT_MODULEID
                                iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                            (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_MODULEID,
                                                                            ref iDataSize,
                                                                            ref usDataArray1);
                            }
                            else
                            {
                                // DZDEF_ML2_UNIT_MODULEID
                                iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                            (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_ML2_UNIT_MODULEID,
                                                                            ref iDataSize,
                                                                            ref usDataArray1);
                            }

                            if (0 == iError)
                            {
                                // Array Care
                                usDataArray1 = new UInt16[iDataSize / 2];
                                if (1 == iFX5CheckInformation)
                                {
                                    // Get DZDEF_UNIT_MODULEID
                                    iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                                (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_MODULEID,
                                                                                ref iDataSize,
                                                                                ref usDataArray1);
                                }
                                else
                                {
                                    // Acquire DZDEF_ML2_UNIT_MODULEID
                                    iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                            (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_ML2_UNIT_MODULEID,
                                                                            ref iDataSize,
                                                                            ref usDataArray1);
                                }

                                // Type IDs are requested only after the module IDs were read,
                                // which keeps usDataArray1 and usDataArray2 filled together.
                                if (0 == iError)
                                {
                                    // Reset again before the type ID size query for the same
                                    // reason as before the module ID query.
                                    iDataSize = 0;
                                    if (1 == iFX5CheckInformation)
                                    {
                                        // DZDEF_UNIT_TYPEID
                                        iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                                    (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_TYPEID,
                                                                                    ref iDataSize,
                                                                                    ref usDataArray2);
                                    }
                                    else
                                    {
                                        // Acquire DZDEF_ML2_UNIT_TYPEID
                                        iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                                    (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_ML2_UNIT_TYPEID,
                                                                                    ref iDataSize,
                                                                                    ref usDataArray2);
                                    }

                                    if (0 == iError)
                                    {
                                        // Array Care
                                        usDataArray2 = new UInt16[iDataSize / 2];
                                        if (1 == iFX5CheckInformation)
                                        {
                                            // Get DZDEF_UNIT_TYPEID
                                            iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                                    (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_UNIT_TYPEID,
                                                                                    ref iDataSize,
                                                                                    ref usDataArray2);
                                        }
                                        else
                                        {
                                            // Get DZDEF_ML2_UNIT_TYPEID
                                            iError = (Int32)iDNavi_PcHighSpeedOperationLiteProxy.GetSystemInformationData(
                                                                                    (UInt16)DZ_SYSTEM_INFO_TYPE.DZDEF_ML2_UNIT_TYPEID,
                                                                                    ref iDataSize,
                                                                                    ref usDataArray2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Release connection to DNaviLite
                iDNavi_PcHighSpeedOperationLiteProxy.ReleasePCHighSpeedOperation();
                // Release and delete run after both successful and failed queries, and they use
                // the same channel offset the probe loop found, so the connection created above is
                // the one removed.
                iCommunicationServiceProxy.DeleteDNavi(iModuleIo, iChannel + iStationNo);

                // Decoding runs only when every query succeeded; on failure the query's code is
                // returned and both lists stay empty.
                if (0 != iError)
                {
                    return (UInt32)iError;
                }

                // list coppy
                if (1 == iFX5CheckInformation)
                {
                    // FX5 acquisition
                    UInt32 uiCount = 4;
                    // FX5 layout: slot i is read at word i * 4 + 1, so slots 1 to 16 map to words
                    // 5, 9, ..., 65, and the name array must hold at least 66 words.
                    for (UInt32 i = 1; i <= 16; ++i)
                    {
                        String szUnitName = "";
                        UInt32 uiIndex = i * uiCount + 1;
                        // The word is looked up as a unit code in the profile; only simple-motion
                        // entries are listed, and their name comes from the profile's type name,
                        // not from the controller data.
                        if (CheckSimpleMotionUnit(usDataUnitNameArray[uiIndex], ref szUnitName))
                        {
                            string szSlotNumber;
                            // The slot number is the loop index as two hex digits, so i = 10 gives
                            // "0A" and an entry such as "0A:" followed by the profile type name.
                            szSlotNumber = i.ToString("X2");
                            szSlotNumber = szSlotNumber + ":" + szUnitName;
                            szUnitNameList.Add(szSlotNumber);
                        }
                    }
                }
                else
                {
                    UInt16 usModuleType = 0; // Main unit type (0x00: Empty, 0x03: Short, 0x04: Long, 0x05: Builder, 0x19: Main unit
                    // iIndexTotal is the word offset of the current record, iIndex counts records,
                    // and iLoopIndex is the offset from a record's first word to its name field
                    // (16 instead of 20 for the main-unit record).
                    UInt32 iIndexTotal = 0;
                    UInt32 iIndex = 0;
                    UInt32 iLoopIndex = 20;

                    // Check if all data has been read (used for boot other than the main unit not available)
                    while (iIndexTotal < usDataUnitNameArray.Length)
                    {
                        // The name is rebuilt from scratch for every record.
                        String szUnitName = "";

                        // The first word of each record selects the name offset here and, further
                        // down, sets the distance to the next record.
                        usModuleType = usDataUnitNameArray[iIndexTotal];
                        if (usModuleType != (UInt16)UNIT_MODULE_INFO_TYPE.ML2_UNIT_MODULE_INFO_MAIN)
                        {
                            // For any record other than the main unit, the name starts 20 words
                            // after the record's first word.
                            iIndexTotal = iIndexTotal + iLoopIndex;
                        }
                        else
                        {
                            // For the main-unit record the name starts 16 words after its first
                            // word.
                            iIndexTotal = iIndexTotal + iLoopIndex - 4;
                        }

                        // The name field is nine words, each holding up to two characters with the
                        // low byte first; the nine words must lie inside the array, or the
                        // indexing throws.
                        for (UInt32 j = 0; j < 9; j++)
                        {
                            // A zero word adds no characters.
                            if (usDataUnitNameArray[iIndexTotal + j] == 0)
                            {
                                continue;
                            }

                            // Low bytes of 0xFF or 0x20 are dropped, so 0x2043 contributes only
                            // "C".
                            if ((((UInt16)(usDataUnitNameArray[iIndexTotal + j] & 0x00ff) == 0x00ff) || (((UInt16)(usDataUnitNameArray[iIndexTotal + j] & 0x00ff)) == 0x0020)) == false)
                            {
                                szUnitName = szUnitName + ((char)(usDataUnitNameArray[iIndexTotal + j] & 0x00ff)).ToString();
                            }
                            // The high byte follows the same rule, so 0x4241 gives "A" then "B",
                            // that is "AB".
                            if ((((UInt16)((usDataUnitNameArray[iIndexTotal + j] & 0xff00) >> 8) == 0xff) || ((UInt16)((usDataUnitNameArray[iIndexTotal + j] & 0xff00) >> 8) == 0x20)) == false)
                            {
                                szUnitName = szUnitName + ((char)((usDataUnitNameArray[iIndexTotal + j] & 0xff00) >> 8)).ToString();
                            }
                        }

                        // The first record (iIndex 0) and records with an empty name produce no
                        // entry, but iIndex still advances below, so the ID arrays stay paired
                        // with record numbers.
                        if ((0 < iIndex) && string.IsNullOrEmpty(szUnitName) == false)
                        {
                            if (1 != iFX5CheckInformation)
                            {
                                // QCPU acquisition
                                // Extended SP function device check
                                Int32 iUnitSeries = 0;
                                // Units accepted by the profile series check go to one of two
                                // lists by series value: 121 into szUnitNameList and 122 into
                                // szUnitNameListQ.
                                if (CheckSupportUnit(usDataArray2[iIndex], out iUnitSeries))
                                {
                                    // Unit number
                                    UInt16 usMId = usDataArray1[iIndex];
                                    // The slot text is the module ID shifted left by four bits and
                                    // printed as four hex digits: module ID 0x0012 gives "0120".
                                    // The cast to UInt16 drops bits above 16, so 0x1234 gives
                                    // "2340".
                                    usMId = (UInt16)(usMId << 4);
                                    string szSlotNumber = usMId.ToString("X4");
                                    szSlotNumber = szSlotNumber + ":" + szUnitName;
                                    if (121 == iUnitSeries)
                                    {
                                        // Add to Q series list
                                        szUnitNameList.Add(szSlotNumber);
                                    }
                                    else if (122 == iUnitSeries)
                                    {
                                        // Add to R series list
                                        szUnitNameListQ.Add(szSlotNumber);
                                    }
                                }
                                else
                                {
                                    // Units the series check rejects are still listed in
                                    // szUnitNameList when they pass the simple motion or motion
                                    // check, using the same slot text format.
                                    if ((CheckSimpleMotionUnit(usDataArray2[iIndex]) == true) ||
                                             (CheckMotionUnit(usDataArray2[iIndex]) == true))
                                    {
                                        // Unit number
                                        UInt16 usMId = usDataArray1[iIndex];
                                        usMId = (UInt16)(usMId << 4);
                                        string szSlotNumber = usMId.ToString("X4");
                                        szSlotNumber = szSlotNumber + ":" + szUnitName;
                                        // Add to Q series list
                                        szUnitNameList.Add(szSlotNumber);
                                    }
                                }
                            }
                            else
                            {
                                // Simple motion check
                                if (CheckSimpleMotionUnit(usDataArray2[iIndex]))
                                {
                                    string szSlotNumber = usDataArray1[iIndex].ToString("X2");
                                    szSlotNumber = szSlotNumber + ":" + szUnitName;
                                    szUnitNameList.Add(szSlotNumber);
                                }
                            }
                        }

                        // Update required index
                        iIndexTotal = iIndexTotal - iLoopIndex;
                        // Together with the subtraction just above, this undoes the name offset
                        // and returns to the record's first word; the next record then starts
                        // usModuleType + 1 words later. Example: a non-main record at word 0 with
                        // value 36 has its name at words 20 to 28 and the next record at 37; a
                        // main record at 37 has its name at 53 to 61.
                        if (usModuleType == (UInt16)UNIT_MODULE_INFO_TYPE.ML2_UNIT_MODULE_INFO_MAIN)
                        {
                            iIndexTotal = iIndexTotal + 4;
                        }
                        iIndexTotal = iIndexTotal + usModuleType + 1; // Unit Ms length is usModuleType
                        // Each pass moves at least one word forward, so the loop ends once the
                        // offset reaches the array length.
                        iIndex++;
                    }
                }
                // Reached only after all queries succeeded, so the value returned here is 0.
                return (UInt32)iError;
            }
        }

        /// <summary>
        /// Check unit series
        /// </summary>
        /// <param name="usDataUnitCode">Data unit code</param>
        /// <param name="iUnitSeries">Unit series</param>
        /// <returns>true-there are unit information</returns>
        public bool CheckSupportUnit(UInt16 usDataUnitCode, out Int32 iUnitSeries)
        {
            // Profile unit codes are stored as decimal strings, so the word is compared through
            // ToString(); 0x6241, for example, is matched against "25153". Matching entries with
            // another series value do not stop the scan.
            iUnitSeries = 0;
            bool bReturnValue = false;
            // Unit discrimination
            for (int j = 0; j < this.stProfileUnitInfoArray.Count; j++)
            {
                // Is the unit information in the profile
                if (this.stProfileUnitInfoArray[j].szUnitCode == usDataUnitCode.ToString())
                {
                    // Q series
                    if (this.stProfileUnitInfoArray[j].iSeries == 121)
                    {
                        // A series 121 entry also needs the code to equal one of two base values
                        // with the low four bits ignored: 0x6241 & 0xFFF0 gives 0x6240 and is
                        // accepted, while 0x6250 is not, and the scan goes on to later profile
                        // entries.
                        if ((0x6240 != (usDataUnitCode & 0xfff0)) && (0x6620 != (usDataUnitCode & 0xfff0)))
                        {
                            continue;
                        }
                        // True if it is its own CPU module or remote I / O installation QCPU
                        bReturnValue = true;
                        iUnitSeries = 121;
                        break;
                    }
                    // R series
                    else if (this.stProfileUnitInfoArray[j].iSeries == 122)
                    {
                        // A series 122 entry is accepted on the code match alone.
                        bReturnValue = true;
                        iUnitSeries = 122;
                        break;
                    }
                }
            }

            // When no entry is accepted, the result is false and iUnitSeries stays 0.
            return bReturnValue;
        }

        /// <summary>
        /// Simple motion unit check
        /// </summary>
        /// <param name = "usDataUnitCode"> Data unit code </ param>
        /// <returns> true-imitation positioning module </ returns>
        public bool CheckSimpleMotionUnit(UInt16 usDataUnitCode)
        {
            bool bReturnValue = false;

            // An entry qualifies only when it matches both the unit code and the simple-motion
            // category, each compared as a decimal string; the first such entry ends the scan.
            UInt16 deviceCategoryId = DEF_DEVICE_CATEGORYID_SIMPLE_MOTION;
            // Unit discrimination
            for (int j = 0; j < this.stProfileUnitInfoArray.Count; j++)
            {
                // Is the unit information in the profile
                if (this.stProfileUnitInfoArray[j].szUnitCode == usDataUnitCode.ToString() &&
                    this.stProfileUnitInfoArray[j].szDeviceCategoryId == deviceCategoryId.ToString())
                {
                    bReturnValue = true;
                    break;
                }
            }

            return bReturnValue;
        }


        /// <summary>
        /// Imitation positioning unit check
        /// </summary>
        /// <param name="usDataUnitCode">Data unit code</param>
        /// <param name="szUnitName">Unit name</param>
        /// <returns>true-imitation positioning module</returns>
        public bool CheckSimpleMotionUnit(UInt16 usDataUnitCode, ref string szUnitName)
        {
            bool bReturnValue = false;

            // Same lookup as the overload above, but it also hands back the profile type name of
            // the matching entry.
            UInt16 deviceCategoryId = DEF_DEVICE_CATEGORYID_SIMPLE_MOTION;
            // Unit discrimination
            for (int j = 0; j < this.stProfileUnitInfoArray.Count; j++)
            {
                // Is the unit information in the profile
                if (this.stProfileUnitInfoArray[j].szUnitCode == usDataUnitCode.ToString() &&
                    this.stProfileUnitInfoArray[j].szDeviceCategoryId == deviceCategoryId.ToString())
                {
                    bReturnValue = true;
                    // szUnitName is changed only on a match, so on false the caller's value is
                    // left as it was; in GetSystemMonitorData it stays empty.
                    szUnitName = this.stProfileUnitInfoArray[j].szTypeName;
                    break;
                }
            }
            return bReturnValue;
        }

        /// <summary>
        /// It is judged whether it is a simple positioning module
        /// </summary>
        /// <param name="szTypeName">Module name</param>
        /// <returns>true-imitation positioning module</returns>
        public bool IsSimpleMotion(string szTypeName)
        {
            bool bCheck = false;

            IHWInfoProvider iHWInfo;
            // The FX5 support value is read from hardware info on every call rather than kept, so
            // the check follows the current hardware information.
            new ServiceProvider().ProvideService<IHWInfoProvider>(out iHWInfo);

            // Check if it is FX5 by hardware information
            Int32 iFX5CheckInformation = iHWInfo.GetSupportInfo(
                (UInt64)SupportFunctionFactor.EntryId_Common,
                (UInt64)SupportFunctionCommon.CheckFX5);

            if (1 == iFX5CheckInformation)
            {
                // IndexOf here is a culture-sensitive substring search, so the text may appear
                // anywhere in the name; a null szTypeName throws.
                if ((-1 != szTypeName.IndexOf("40SSC")) || (-1 != szTypeName.IndexOf("80SSC")))
                {
                    bCheck = true;
                }

            }
            else
            {
                // Any other model matches names that contain "RD77" anywhere.
                if (-1 != szTypeName.IndexOf("RD77"))
                {
                    bCheck = true;
                }
            }
            return bCheck;
        }
        #endregion

        #region [CheckBootRun]

        /// <summary>
        /// Boot execution confirmation
        /// </summary>
        /// <returns>OC or not</returns>
        public bool CheckBootRun()
        {
            // The result is false when the write controller cannot be obtained; otherwise it is
            // whatever the controller reported, even when an error code is also returned.
            bool bResult = false;
            UInt32 uiReturn = 0;
            ServiceProvider sp = new ServiceProvider();

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController iPLCDataOperationWriteController = null;
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out iPLCDataOperationWriteController);
            if (null != iPLCDataOperationWriteController)
            {
                uiReturn = iPLCDataOperationWriteController.CheckBootRun(out bResult);

                if (0 != uiReturn)
                {
                    // Errors are shown as a navigation error owned by the read/write dialog
                    // window, so m_PcReadWriteDlg must already exist when this is called.
                    this.ShowNaviErrorMessage(uiReturn, this.m_PcReadWriteDlg.Handle);
                }
            }

            return bResult;
        }
        #endregion

        #region [Logical memory capacity confirmation]
        /// <summary>
        /// Confirmation of logical memory capacity
        /// </summary>
        /// <param name="bCheck">Result</param>
        /// <returns>Result of processing</returns>
        public UInt32 CheckDeviceLabelMemoryRange(out bool bCheck)
        {
            UInt32 uiError = 0;
            // bCheck defaults to true and the error to 0, so when no write controller is available
            // the check is reported as passed.
            bCheck = true;

            ServiceProvider sp = new ServiceProvider();

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController iPLCDataOperationWriteController = null;
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out iPLCDataOperationWriteController);
            if (null != iPLCDataOperationWriteController)
            {
                // The controller's result and flag are passed on unchanged.
                uiError = iPLCDataOperationWriteController.CheckDeviceLabelMemoryRange(out bCheck);
            }

            return uiError;
        }

        #region [Program backup cache memory check]
        /// <summary>
        /// Program Backup cache memory check
        /// </summary>
        /// <returns>Result of processing</returns>
        public virtual UInt32 CheckBackupProgramCacheMemory()
        {
            // Returns 0 when the write controller is not available; otherwise its result is passed
            // through, and derived classes may replace the check because the method is virtual.
            UInt32 uiError = 0;
            ServiceProvider sp = new ServiceProvider();

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController iPLCDataOperationWriteController = null;
            sp.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationWriteController>(out iPLCDataOperationWriteController);
            if (null != iPLCDataOperationWriteController)
            {
                uiError = iPLCDataOperationWriteController.CheckBackupProgramCacheMemory();
            }
            return uiError;
        }
        #endregion
        #endregion

        #region [Implement IMemoryCapacity]
        /// <summary>
        /// The IMemoryCapacity text, message and font members all forward to the
        /// MemoryCapacityMessage singleton, so their behaviour follows that one instance.
        /// </summary>
        public string GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID id)
        {
            return MemoryCapacityMessage.Instance.GetString(id);
        }

        public void ShowMessage(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID id, IWin32Window owner = null)
        {
            MemoryCapacityMessage.Instance.ShowMessage(id, owner);
        }

        public void ShowMessage(string messageStr)
        {
            // The string overload shows its message without an owner window.
            MemoryCapacityMessage.Instance.ShowMessage(messageStr, null);
        }

        public void ChangeFontInControl(Control topcontrol)
        {
            MemoryCapacityMessage.Instance.ChangeFontInControl(topcontrol);
        }

        /// <summary>
        /// Memory capacity calculation result display dialog display
        /// </summary>
        /// <returns>Dialog creation result</returns>
        public DialogResult ShowMemoryCapacityResultDialog()
        {
            // Get the data from the entity and save it in the memory capacity calculation (because the memory capacity calculation class has a property that matches the entity, substitust it here)
            PcReadWriteItemDataList pPcReadWriteItemDataList = new PcReadWriteItemDataList();
            // The write list is read from the entity and stored back before the dialog opens;
            // GetWriteFileDataList replaces the new empty list with the entity's list when the
            // read succeeds.
            this.GetWriteFileDataList(ref pPcReadWriteItemDataList);
            this.SetWriteFileDataList(pPcReadWriteItemDataList);
            DialogResult rt = DialogResult.Cancel;

            // The dialog receives this control through Initialize and is disposed when the block
            // ends; the result of DoModal is returned.
            using (MemCapCalcDlg pMemCapCalcDlg = new MemCapCalcDlg())
            {
                pMemCapCalcDlg.StartPosition = FormStartPosition.CenterScreen;
                pMemCapCalcDlg.Initialize(this);
                rt = pMemCapCalcDlg.DoModal();
            }

            return rt;
        }
        #endregion

        #region [Memory capacity calculation result display dialog display function]
        /// <summary>
        /// Memory capacity calculation result entity data acquisition
        /// </summary>
        /// <param name="iDispUnit">Display unit</param>
        /// <param name="ulSdMemorySize">SD memory card size</param>
        /// <returns>result
        /// this function doesn't effect environment.</returns>
        internal Boolean GetMemoryCapacityCalcResultEntity(out Int32 iDispUnit, out UInt64 ulSdMemorySize)
        {
            // Any exception, such as a failed entity lookup, is swallowed and reported as false
            // with both outputs at 0; no message is shown, unlike in the write-list accessors.
            Boolean bReturn = false;

            iDispUnit = 0;
            ulSdMemorySize = 0;
            try
            {
                // The first OnlineOperationPLCDataOperation element under the User root holds this
                // data; the same lookup is repeated in each entity accessor below.
                IElement[] iArray = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (iArray != null)
                {
                    (iArray[0] as IOnlineOperationPLCDataOperation).GetMemoryCapacityCalcResultDlgData(out iDispUnit, out ulSdMemorySize);
                    bReturn = true;
                }
                else
                {
                    bReturn = false;
                }
            }
            catch (System.Exception)
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Memory capacity calculation result entity data setting
        /// </summary>
        /// <param name="iDispUnit">Display unit</param>
        /// <param name="ulSdMemorySize">SD memory card size</param>
        internal void SetMemoryCapacityCalcResultEntity(Int32 iDispUnit, UInt64 ulSdMemorySize)
        {
            // There is no try block here, so lookup exceptions reach the caller, and nothing is
            // written when FindDescendants returns null.
            IElement[] iArray = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

            if (iArray != null)
            {
                (iArray[0] as IOnlineOperationPLCDataOperation).SetMemoryCapacityCalcResultDlgData(iDispUnit, ulSdMemorySize);
            }
        }

        /// <summary>
        /// Write list update
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">Write item data list</param>
        /// <returns>result
        /// this function doesn't effect environment.</returns>
        internal Boolean SetWriteFileDataList(PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            Boolean bReturn = false;

            // A null list returns false without showing a message.
            if (null == stPcReadWriteItemDataList)
            {
                return false;
            }

            try
            {
                IElement[] iArray = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (iArray != null)
                {
                    (iArray[0] as IOnlineOperationPLCDataOperation).SetPlcWriteInformation(stPcReadWriteItemDataList);
                    bReturn = true;
                }
                else
                {
                    // A missing entity is turned into an exception so it reaches the catch below
                    // and is shown to the user like any other failure.
                    throw new Gxw3ApplicationException();
                }
            }
            catch (System.Exception ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// Write list acquisition
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">Write item data list</param>
        /// <returns>result
        /// this function doesn't effect environment.</returns>
        internal Boolean GetWriteFileDataList(ref PcReadWriteItemDataList stPcReadWriteItemDataList)
        {
            Boolean bReturn = false;

            // The argument must be non-null even though it is replaced by the entity's list on
            // success; a null argument returns false without a message.
            if (null == stPcReadWriteItemDataList)
            {
                return false;
            }

            try
            {
                IElement[] iArray = new EntityProvider().FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation);

                if (iArray != null)
                {
                    (iArray[0] as IOnlineOperationPLCDataOperation).GetPlcWriteInformation(out stPcReadWriteItemDataList);
                    bReturn = true;
                }
                else
                {
                    // As in SetWriteFileDataList, a missing entity is reported through the message
                    // in the catch block.
                    throw new Gxw3ApplicationException();
                }
            }
            catch (System.Exception ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                bReturn = false;
            }

            return bReturn;
        }
        #endregion

        #region [Memory ratio diagram creation function]
        /// <summary>
        /// Memory ratio diagram data acquisition
        /// </summary>
        /// <param name="bIsOnline">Whether online connection</param>
        /// <param name="list">Capacity target list in memory ratio calculation</param>
        /// <param name="systemFileSizeList">System area capacity list</param>
        /// <returns>Is the acquisition successful</returns>
        internal bool GetMemoryCapacityGridData(bool bIsOnline, ref List<PcReadWriteItemData> list, ref List<Tuple<MemoryIndex, UInt64>> systemFileSizeList)
        {
            // Both lists are cleared first, so a false result leaves list empty, while
            // systemFileSizeList keeps the sizes of any memory areas read before the one that
            // failed.
            list.Clear();
            systemFileSizeList.Clear();

            //! write list
            PcReadWriteItemDataList stPcWriteItemDataList = new PcReadWriteItemDataList();
            if (false == GetWriteFileDataList(ref stPcWriteItemDataList))
            {
                return false;
            }

            // Items in the retrieved list are merged and renamed before the checked ones are
            // picked, so a merged system parameter item appears once with the combined size.
            this.CheckWriteItemDataList(stPcWriteItemDataList);

            // Runs after the merge, so items unchecked by it are left out.
            List<PcReadWriteItemData> itemDatas = stPcWriteItemDataList.ItemDataList.FindAll(e => e.Cheked);

            // In offline mode only the item list is produced and systemFileSizeList stays empty.
            if (bIsOnline)
            {
                // for online mode
                if (false == CheckFileRegisterName(itemDatas))
                {
                    return false;
                }

                // Each memory area's enum value is passed as the drive number, so it must fall
                // within GetSystemFileSizeInfo's range of 0 to 4; the areas are added in this
                // fixed order.
                foreach (MemoryIndex iMemoryIndex in new MemoryIndex[]
                {
                    MemoryIndex.ProgramMemory, MemoryIndex.DeviceMemory, MemoryIndex.DataMemory, MemoryIndex.SDMemoryCard
                })
                {
                    // Programmed area property
                    UInt64 ulSystemMemorySize;
                    if (!GetSystemFileSizeInfo((int)iMemoryIndex, out ulSystemMemorySize))
                    {
                        return false;
                    }
                    systemFileSizeList.Add(new Tuple<MemoryIndex, ulong>(iMemoryIndex, ulSystemMemorySize));
                }

            }

            // list is replaced by the filtered list rather than filled, so the cleared instance
            // passed in is no longer the one the caller holds.
            list = itemDatas;
            return true;
        }

        /// <summary>
        ///  file register name for match check
        /// </summary>
        /// <param name="projectFileList">Memory capacity target file list list</param>
        /// <returns>Is the acquisition successful</returns>
        internal bool CheckFileRegisterName(List<PcReadWriteItemData> projectFileList)
        {
            ReadPLCFileTreeViewData stPLCFileTreeViewData = new ReadPLCFileTreeViewData();
            stPLCFileTreeViewData.FileList = new List<ReadPLCFileData>();

            int iDriveNo = 3;
            // Drive 3, file type 18 is the extended file register
            PcReadWriteItemData itemData = projectFileList.Find(e => ((int)e.DriveNo == iDriveNo) && (e.Kind == 18));
            // Only the first drive 3, kind 18 item is checked; without one there is nothing to
            // verify and the check passes.
            if (null == itemData)
            {
                return true;
            }

            // Combine extended file register name and extension (compare here to get PLC file list)
            String szFileRegisterName = itemData.FileName + this.FileRegisterExtension;
            // The expected name is the item's file name plus FileRegisterExtension, and it must
            // equal a controller file name exactly, since == compares with case sensitivity.
            try
            {
                UInt32 uiError = GetPLCFileList(iDriveNo, ref stPLCFileTreeViewData);

                // A nonzero result from reading the controller's file list fails the check without
                // showing a message here.
                if (0 != uiError)
                {
                    // PLC file read failure displays a message
                    return false;
                }

                // Is the acquired file matched with the project file list? (Match with drive number and file name)
                if (null != stPLCFileTreeViewData.FileList.Find(e => (e.lDriveType == iDriveNo) && (e.szFileName == szFileRegisterName)))
                {
                    return true;
                }

                // When the file is not found on the controller, a message is shown and the check
                // fails.
                this.ShowMessage(GXW3StringID.GXW3_P10762_F2000002_T3000021);
                return false;
            }
            catch (System.Exception ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                return false;
            }
        }

        /// <summary>
        /// Capacity information acquisition
        /// </summary>
        /// <param name="bDispMode">Offline/online classification</param>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulSDMemorySize">SD Memory Memory Size</param>
        /// <param name="ulUseSize">Used size</param>
        /// <param name="ulAfterWriteSize">Write after capacity</param>
        /// <param name="lFreeSize">free space</param>
        /// <returns>processing result</returns>
        internal bool GetDriveCapacityInformation(bool bDispMode, int iDriveNo, UInt64 ulSDMemorySize, out UInt64 ulUseSize, out UInt64 ulAfterWriteSize, out Int64 lFreeSize)
        {
            bool bResult = false;
            UInt64 ulAllSize = 0;
            ulUseSize = 0;
            ulAfterWriteSize = 0;
            lFreeSize = 0;

            // Drive numbers outside 0 to 4 return false with all outputs left at 0.
            if ((0 > iDriveNo) ||
                (4 < iDriveNo))
            {
                return false;
            }

            try
            {
                // GetDriveCapacity provides the total size and reports a used size of 0.
                bResult = GetDriveCapacity(bDispMode, (int)iDriveNo, ulSDMemorySize, out ulAllSize, out ulUseSize);

                if (false == bResult)
                {
                    return bResult;
                }

                // Write after capacity
                bResult = GetAfterWriteSize(iDriveNo, out ulAfterWriteSize);

                if (false == bResult)
                {
                    return bResult;
                }

                // Free space is signed, so an over-large selection gives a negative value: a total
                // of 1000, used 0 and 1200 to write gives -200. The UInt64 values are cast
                // unchecked, so values above Int64.MaxValue wrap.
                lFreeSize = (Int64)ulAllSize - (Int64)ulUseSize - (Int64)ulAfterWriteSize;
            }
            catch (System.Exception ex)
            {
                // On an exception a message is shown and false is returned; the outputs keep
                // whatever was assigned before the failure.
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Drive Capacity Acquisition Function Branch Function
        /// </summary>
        /// <param name="bDispMode">Offline or online</param>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulSDMemorySize">SD Memory Memory Size</param>
        /// <param name="ulAllSize">Total </param>
        /// <param name="ulUseSize">Used capacity</param>
        /// <returns>Processing result</returns>
        private bool GetDriveCapacity(bool bDispMode, int iDriveNo, UInt64 ulSDMemorySize, out UInt64 ulAllSize, out UInt64 ulUseSize)
        {
            ulAllSize = 0;
            ulUseSize = 0;
            bool bResult = false;
            // Offline
            bResult = GetOfflineDriveCapacity(iDriveNo, ulSDMemorySize, out ulAllSize);
            ulUseSize = 0;

            return bResult;
        }

        /// <summary>
        /// Offline area Drive capacity acquisition
        /// </summary>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulSDMemorySize">SD Memory memory size</param>
        /// <param name="ulAllSize">Total </param>
        /// <returns> Processing result </ returns>
        private bool GetOfflineDriveCapacity(int iDriveNo, UInt64 ulSDMemorySize, out UInt64 ulAllSize)
        {
            ulAllSize = 0;

            // Drive 2 takes the SD size passed by the caller and reports success, even when that
            // size is 0.
            if (2 == iDriveNo)
            {
                // Drive 2 is an SD card, so set the memory size of the selected card
                ulAllSize = ulSDMemorySize;

                return true;
            }

            // Other drives use the model type of the first Project element and ask hardware info
            // for that drive's size; a null lookup or a false answer returns false.
            IElement[] iArray = new EntityProvider().FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

            if (iArray == null)
            {
                return false;
            }

            Int32 iPCType = (iArray[0] as IProject).PCType;

            IHWInfoProvider iHWInfo;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out iHWInfo);

            if (false == iHWInfo.GetDriveCapacity(iPCType, iDriveNo, out ulAllSize))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Online area Drive Capacity Acquisition
        /// </summary>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulAllSize">Total </param>
        /// <param name="ulUseSize">Used capacity</param>
        /// <returns>Processing result</returns>
        private bool GetOnlineDriveCapacity(int iDriveNo, out UInt64 ulAllSize, out UInt64 ulUseSize)
        {
            ulAllSize = 0;
            ulUseSize = 0;
            return true;
        }

        /// <summary>
        /// Acquire capacity after writing
        /// </summary>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulAfterWriteSize">Write after capacity</param>
        /// <returns>Processing result</returns>
        private bool GetAfterWriteSize(int iDriveNo, out UInt64 ulAfterWriteSize)
        {
            bool bResult = false;
            ulAfterWriteSize = 0;

            // File selection management information acquisition
            PcReadWriteItemDataList stPcWriteItemDataList = new PcReadWriteItemDataList();
            // The write list is read again from the entity on every call, so the sum reflects the
            // list's current check state.
            bResult = GetWriteFileDataList(ref stPcWriteItemDataList);
            if (false == bResult)
            {
                return bResult;
            }

            // From the list, take out the items selected and belonging to the drive number.
            foreach (PcReadWriteItemData item in stPcWriteItemDataList.ItemDataList.Where(e => e.Cheked && (e.DriveNo == iDriveNo)))
            {
                // Only MemorySize1 of checked items on the drive counts: checked items of 100 and
                // 250 on drive 1 give 350.
                ulAfterWriteSize += item.MemorySize1;
            }

            return true;
        }

        /// <summary>
        /// Write item data list arrangement
        /// </summary>
        /// <param name="stPcWriteItemDataList">Write item data list</param>
        private void CheckWriteItemDataList(PcReadWriteItemDataList stPcWriteItemDataList)
        {
            // Add the sizes of the belonging items to the system parameter item
            foreach (PcReadWriteItemData stSystemParamData in stPcWriteItemDataList.ItemDataList.Where(e => e.Cheked && (7 == e.Kind)))
            {
                // Every other checked kind 7 item on the same drive is folded into this one and
                // unchecked. Because Where reads Cheked lazily, the outer loop then skips the
                // absorbed items, so the first checked kind 7 item on each drive collects them
                // all. Sizes 10, 20 and 30 on drive 0 leave one checked item of 60.
                foreach (PcReadWriteItemData item in stPcWriteItemDataList.ItemDataList.Where(e => e.Cheked &&
                                                                                                  !object.ReferenceEquals(e, stSystemParamData) &&
                                                                                                  (e.DriveNo == stSystemParamData.DriveNo) &&
                                                                                                  (e.Kind == stSystemParamData.Kind)))
                {
                    stSystemParamData.FileSize += item.FileSize;
                    stSystemParamData.MemorySize1 += item.MemorySize1;
                    stSystemParamData.MemorySize2 += item.MemorySize2;
                    item.Cheked = false;
                }
            }

            // Parameter items are shown without a file name
            foreach (PcReadWriteItemData item in stPcWriteItemDataList.ItemDataList.Where(e => e.Cheked))
            {
                // Kinds 7, 8, 9, 11 and DZDEF_AREA_DATA_COUNT get "-" as their file name; the
                // items in the passed list are changed in place.
                if ((7 == item.Kind) || (8 == item.Kind) || (9 == item.Kind) || (11 == item.Kind) || (DZDEF_AREA_DATA_COUNT == item.Kind))
                {
                    item.FileName = "-";
                }
            }
        }

        /// <summary>
        /// System file size acquisition
        /// </summary>
        /// <param name="iDriveNo">drive number</param>
        /// <param name="ulMemorySize">Total size of the system files</param>
        /// <returns>Processing result</returns>
        internal bool GetSystemFileSizeInfo(int iDriveNo, out UInt64 ulMemorySize)
        {
            bool bResult = true;
            ulMemorySize = 0;

            // Uses the same 0 to 4 drive range as GetDriveCapacityInformation.
            if ((0 > iDriveNo) ||
                (4 < iDriveNo))
            {
                return false;
            }

            try
            {
                ReadPLCFileTreeViewData stPLCFileTreeViewData = new ReadPLCFileTreeViewData();
                stPLCFileTreeViewData.FileList = new List<ReadPLCFileData>();
                GetPLCFileList(iDriveNo, ref stPLCFileTreeViewData);

                // Add up the sizes of the system files
                for (int i = 0; i < stPLCFileTreeViewData.FileList.Count; i++)
                {
                    ReadPLCFileData stFileData = stPLCFileTreeViewData.FileList[i];
                    // The name is upper-cased with the current culture before its extension is
                    // taken, and Path.GetExtension keeps the leading dot ("a.xyz" gives ".XYZ"),
                    // so SystemFileExtension must be upper case and include the dot to match.
                    if (SystemFileExtension == Path.GetExtension(stFileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture)))
                    {
                        ulMemorySize += (UInt64)stFileData.lFileSize;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // On an exception a message is shown and false is returned, and ulMemorySize keeps
                // the partial sum.
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// CPU serial number acquisition
        /// </summary>
        /// <param name="szCPUSerialNo">CPU serial number</param>
        /// <returns>Processing result</returns>
        internal bool GetCPUSerialNo(out string szCPUSerialNo)
        {
            bool bResult = false;
            Int32 iErrorCode = 0;
            Int32 iReturn = 0;
            szCPUSerialNo = "";

            try
            {
                ISystemMonitorController iSystemMonitorController;
                new ServiceProvider().ProvideService<ISystemMonitorController>(out iSystemMonitorController);

                // The monitor calls run in this order: Initialize, OpenSystemMonitorDialog,
                // StartMonitor, GetSystemMonitorData, then StopMonitor; each failure returns false
                // at once.
                iReturn = iSystemMonitorController.Initialize(out iErrorCode);
                if (0 != iReturn)
                {
                    iErrorCode = 0;
                    iSystemMonitorController.ShowNaviErrorMessage(out iErrorCode);
                    return false;
                }

                iReturn = iSystemMonitorController.OpenSystemMonitorDialog(out iErrorCode);
                if (0 != iReturn)
                {
                    iErrorCode = 0;
                    iSystemMonitorController.ShowNaviErrorMessage(out iErrorCode);
                    return false;
                }

                // A StartMonitor failure returns false without a navigation error message, unlike
                // the other failing steps.
                bResult = iSystemMonitorController.StartMonitor();
                if (false == bResult)
                {
                    return bResult;
                }

                STSYSMONITORDATA stSysMonitorData = new STSYSMONITORDATA();
                bResult = iSystemMonitorController.GetSystemMonitorData(stSysMonitorData, out iErrorCode);
                if (false == bResult)
                {
                    iErrorCode = 0;
                    iSystemMonitorController.ShowNaviErrorMessage(out iErrorCode);
                    return false;
                }

                // The monitor is stopped only after a successful read.
                iSystemMonitorController.StopMonitor();
                // The serial number is taken from the CPU slot of the first base entry.
                szCPUSerialNo = stSysMonitorData.BaseDetailArray[0].stCpuSlotDetail.szSerialNo;
            }
            catch (System.Exception ex)
            {
                MemoryCapacityMessage.Instance.ShowMessage(ex);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Call tree acquisition
        /// </summary>
        /// <param name="bCheck">Check flag</param>
        /// <param name="usFileType">File type</param>
        /// <param name="ElementID">Element ID</param>
        /// <param name="CallTreeList">Call tree list</param>
        /// <returns>Processing result</returns>
        public bool GetCallCallerTree(bool bCheck, UInt16 usFileType, UInt64 ElementID, ref List<string> CallTreeList)
        {
            // The entity provider is disposed when the block ends.
            using (EntityProvider ep = new EntityProvider())
            {
                // Only file type 16 is examined; other types leave CallTreeList unchanged, and the
                // result is true in every case.
                if (16 == usFileType)
                {
                    IElement element = ep.FindElement(ElementID);
                    // The literal "SlibFbFile" is appended when the element has that name and at
                    // least one FbPou descendant; the list is only added to, so repeated calls add
                    // it again.
                    if ("SlibFbFile" == element.Name)
                    {
                        IElement[] fbPouArray = element.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou);
                        if (0 < fbPouArray.Count())
                        {
                            CallTreeList.Add("SlibFbFile");
                        }
                    }
                }
                return true;
            }
        }
        #endregion
    }
}
