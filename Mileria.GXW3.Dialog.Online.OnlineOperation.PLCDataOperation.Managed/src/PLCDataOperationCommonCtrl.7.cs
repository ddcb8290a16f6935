/*
 * Reads built-in unit information from the connected controller, flags slave units that fail a
 * support check, collects unit names from the controller's system information, marks all
 * compilable project data as uncompiled, and passes a security-read check on to a service.
 * CheckSlaveUnitWarningIO_FXV drives the unit path. It takes system monitor entries, and for each
 * simple-motion entry it calls GetUnitInherentInformation and then GetUnitSupportInformation. Both
 * of those read through GetBuiltInUnitDetailInformation. Its results go into the shared
 * m_SlaveUnitWarningIOList. GetSystemMonitorUnitNameForR works on its own. It opens a
 * communication session, reads each system block with a size call followed by a data call,
 * releases the session, and then walks the name records it fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Converter;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Preprocessor;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.Parameter;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// シーケンサデータ操作ClassクラスIPLCDataOperation
	/// </summary>
	public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation, IDialog, IDisposable
    {

        #region 特別な処理

        

        /// <summary>
        /// Immutable bundle of a result value, a CPU string and an extended code, all set only by
        /// the constructor; ToString joins the three values with commas in that order.
        /// </summary>
        public class NeoWhoAreYouReturn
        {
            public readonly PLCOpeResult ReturnValue;
            public readonly string szCpuStr;
            public readonly UInt32 uiExtCpuCode;

            public NeoWhoAreYouReturn(PLCOpeResult _ReturnValue, string _szCpuStr, UInt32 _uiExtCpuCode)
            {
                ReturnValue = _ReturnValue;
                szCpuStr = _szCpuStr;
                uiExtCpuCode = _uiExtCpuCode;
            }

            public override string ToString()
            {
                return string.Format("{0},{1},{2}", ReturnValue, szCpuStr, uiExtCpuCode);
            }
        }

        /// <summary>
        /// Neo Who Are Youデリゲート 
        /// </summary>
        public delegate uint NeoWhoAreYouDelegate(ref string szCpuStr, int iRmtPassFlag, ref UInt32 uiExtCpuCode);


        /// <summary>
        /// Immutable holder for an error code and three 64-bit sizes; the fields can be set only
        /// through the constructor.
        /// </summary>
        internal class ProgramSizeContainer
        {
            internal readonly UInt64 ulFileSize;
            internal readonly UInt64 ulFileOtherSize;
            internal readonly UInt64 ulSrcInfoSize;
            internal readonly UInt32 uiErrorCode;

            internal ProgramSizeContainer(UInt32 uiErrorCode, UInt64 ulFileSize, UInt64 ulFileOtherSize, UInt64 ulSrcInfoSize)
            {
                this.uiErrorCode = uiErrorCode;
                this.ulFileSize = ulFileSize;
                this.ulFileOtherSize = ulFileOtherSize;
                this.ulSrcInfoSize = ulSrcInfoSize;
            }
        }

        /// <summary>
        /// Keeps the list reference it is given, not a copy, so later changes to that list through
        /// the caller's reference show up here too.
        /// </summary>
        public class MemoryDataContainer
        {
            public readonly List<UInt64[]> listCapacity;
            public readonly UInt32 iReturnCode;

            public MemoryDataContainer(List<UInt64[]> listCapacity, UInt32 returnCode)
            {
                this.listCapacity = listCapacity;
                iReturnCode = returnCode;
            }
        }

        #endregion

        #region 内蔵ユニット関連ユーティリティ処理

        /// <summary>
        /// Returns the status from GetBuiltInUnitDetailInformation unchanged. On any failure, or on
        /// a null or empty buffer, the outputs keep their defaults of 0, 0 and an empty name. On
        /// success, word 2 gives the support bits, word 4 gives the unit code and words 18–26 give
        /// the name, so a non-empty buffer must hold at least 27 words.
        /// </summary>
        public uint GetUnitInherentInformation(uint uiStartIoNo,
                                               out ushort usSupportBit, 
                                               out ushort usUnitCode,
                                               out string szUnitName)
        {
            uint uiResult = 0;
            usSupportBit = 0;
            usUnitCode = 0;
            szUnitName = string.Empty;
            const ushort DEF_BUILD_IN_UNIT_OFFSET = 8704;     // ビルドイン関連情報取得に使用する固定オフセット
            const ushort DEF_GET_UNIT_INFO_OFFSET = DEF_BUILD_IN_UNIT_OFFSET + 16;
            const ushort DEF_GET_UNIT_INFO_SIZE = 1;
            const int DEF_DEVICE_NO_WORK = 9092;
            ushort[] ausUnitInfo = null;            
            // Fills ausUnitInfo by ref using the fixed offsets and work device number declared
            // above; the method only looks at the buffer after this call returns 0.
            uiResult = GetBuiltInUnitDetailInformation(uiStartIoNo, DEF_BUILD_IN_UNIT_OFFSET, DEF_GET_UNIT_INFO_OFFSET, DEF_GET_UNIT_INFO_SIZE, DEF_DEVICE_NO_WORK, 56, ref ausUnitInfo);
            if (uiResult != 0)
            {
                return uiResult;
            }
            if (ausUnitInfo == null || 0 == ausUnitInfo.Count())
            {
                return uiResult;
            }
            usSupportBit = ausUnitInfo[2];
            usUnitCode = ausUnitInfo[4];
            byte[] SwitchedSd = new byte[9 * 2];
            for (int i = 0; i < 9; i++)
            {
                // Each word is unpacked low byte first, then high byte; for example, a word 0x4246
                // gives bytes 0x46, 0x42, which read as "FB".
                SwitchedSd[i * 2] = (byte)(ausUnitInfo[18 + i] & 0x00FF);
                SwitchedSd[i * 2 + 1] = (byte)((ausUnitInfo[18 + i] & 0xFF00) >> 8);
            }
            // Byte 17 is overwritten with an ASCII space, which TrimEnd then strips, so the name
            // holds at most the 17 characters taken from bytes 0–16.
            SwitchedSd[17] = 0x20; // 終端が\0ではない場合の狙い通りでない文字列化を抑止
            szUnitName = System.Text.Encoding.ASCII.GetString(SwitchedSd).TrimEnd();
         
            return uiResult;
        }

        /// <summary>
        /// Reads a 512-word detail block starting 20 words past the base offset. Every word except
        /// index 0 goes into the list. For example, a buffer [a, b, c, d] yields [b, c, d], so list
        /// index 2 is buffer word 3. On failure the status is returned and the list stays empty.
        /// </summary>
        public uint GetUnitSupportInformation(uint uiStartIoNo,
                                              out List<ushort> usSupportBitList)
        {
            uint uiResult = 0;
            usSupportBitList = new List<ushort>();
            const ushort usBufferSize = 512;
            const ushort DEF_BUILD_IN_UNIT_OFFSET = 8704;     // ビルドイン関連情報取得に使用する固定オフセット
            const ushort DEF_GET_UNIT_DETAIL_INFO_OFFSET = DEF_BUILD_IN_UNIT_OFFSET + 20;
            const ushort DEF_GET_UNIT_DETAIL_INFO_SIZE = usBufferSize;
            const int DEF_DEVICE_NO_WORK = 9176;
            ushort[] ausUnitDetailInfo = null;            
            uiResult = GetBuiltInUnitDetailInformation(uiStartIoNo, DEF_BUILD_IN_UNIT_OFFSET, DEF_GET_UNIT_DETAIL_INFO_OFFSET, DEF_GET_UNIT_DETAIL_INFO_SIZE, DEF_DEVICE_NO_WORK, 16, ref ausUnitDetailInfo);
            if (uiResult != 0)
            {
                return uiResult;
            }
            if (ausUnitDetailInfo == null || 0 == ausUnitDetailInfo.Count())
            {
                return uiResult;
            }
            // The list was just created, so this Clear leaves it unchanged; the loop below starts
            // filling it from buffer index 1.
            usSupportBitList.Clear();

            // センドバッファ・レシーブバッファ以後情報を格納する
            for (int i = 0; i < ausUnitDetailInfo.Count(); i++)
            {
                if(0 != i)
                {
                    usSupportBitList.Add(ausUnitDetailInfo[i]);
                }
            }

            return uiResult;
        }

        #endregion

        #region フェーズ4
        /// <summary>
        /// Clears m_SlaveUnitWarningIOList first, so any early return leaves it empty. When monitor
        /// data is obtained, the first entry is a marker: uint.MaxValue for a first check,
        /// uint.MaxValue - 1 for a recheck. It is followed by the head I/O number of each unit that
        /// fails the support test. Units whose inherent or support reads fail are skipped, not
        /// listed.
        /// </summary>
        public void CheckSlaveUnitWarningIO_FXV(bool bRecheck = false)
        {
            uint uiResult = 0;
            m_SlaveUnitWarningIOList.Clear();

            // ①接続機器が「FXVシリーズ」でない場合、スキップする
            IHWInfoProvider HWProvider;
            ServiceProvider Provider = new ServiceProvider();
            Provider.ProvideService<IHWInfoProvider>(out HWProvider);
            int iSupportInfo = HWProvider.GetSupportInfo((uint)ProjectProperty.AddLinkUnit, (uint)SupportInfoKindEnum.FXVSeries);
            // GetSupportInfo returns an int flag; Convert.ToInt32(true) is 1, so any other value
            // ends the check.
            if (Convert.ToInt32(true) != iSupportInfo)
            {
                return;
            }

            // ②割り当て設定にTSNモーションユニットが含まれていない場合、スキップする
            if (!IsIncludeTSNMotionUnitSetting_FXV())
            {
                return;
            }

            // ③システムモニタデータを取得する。

            // ・スレーブユニットの『FX5-20SSC-S』（PNP）が正しく実装されているかを確認する。

            List<string> listMonitorDataRet, listMonitorDataRun;
            uiResult = GetSystemMonitorData(out listMonitorDataRet, out listMonitorDataRun);
            if (0 != uiResult)
            {
                return;
            }

            // The marker goes in only after monitor data has been read, so a caller can tell
            // "check ran, nothing flagged" (marker only) apart from "check skipped" (empty list).
            m_SlaveUnitWarningIOList.Add(!bRecheck ? uint.MaxValue : uint.MaxValue - 1);
            foreach (string stMonitor in listMonitorDataRet)
            {
                if (IsSimpleMotion(stMonitor))
                {
                    // チェック対象IOの開始IO番号を切り出しする
                    string[] strInfo = stMonitor.Split(':');
                    uint uiHeadIONo;
                    // The text before the first ':' is parsed as hexadecimal; for example,
                    // "0120:name" gives 0x120 (288). Entries without a valid hex prefix are
                    // skipped.
                    if (strInfo.Count() == 0 || !uint.TryParse(strInfo[0], System.Globalization.NumberStyles.HexNumber, null, out uiHeadIONo))
                    {
                        continue;
                    }
                    ushort usSupportBit;
                    ushort usUnitCode;
                    string szUnitName;
                    uiResult = GetUnitInherentInformation(uiHeadIONo, out usSupportBit, out usUnitCode, out szUnitName);
                    if (uiResult != 0)
                    {
                        continue;
                    }
                    if (DEF_UNIT_CODE_FX5SSCG_40 == usUnitCode || DEF_UNIT_CODE_FX5SSCG_80 == usUnitCode)
                    {
                        List<ushort> listUnitSupportInfo;
                        uiResult = GetUnitSupportInformation(uiHeadIONo, out listUnitSupportInfo);
                        if (uiResult != 0)
                        {
                            continue;
                        }
                        // Flags the unit when the support list has fewer than 3 words, when bit 15
                        // of the inherent support bits is set, or when bit 0 of list entry 2
                        // (buffer word 3) is clear. Because || short-circuits, index 2 is read
                        // only once the count is at least 3.
                        if ((3 > listUnitSupportInfo.Count)
                        || (usSupportBit & 0x8000) != 0
                        || (listUnitSupportInfo[2] & 0x0001) == 0)
                        {
                            m_SlaveUnitWarningIOList.Add(uiHeadIONo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Case-sensitive substring match anywhere in the type name. A null name throws when
        /// IndexOf is called.
        /// </summary>
        internal bool IsCIPSafetyUnit(string szTypeName)
        {
            bool ret = false;
            if( -1 != szTypeName.IndexOf("RJ71SEIP91-T4"))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Needs at least 8 entries in WorkDeviceNo99 and otherwise returns false; the answer is
        /// bit 1 (value 2) of entry 7.
        /// </summary>
        public bool IsSupportIntelliFWUpdate()
        {
            if(8 > WorkDeviceNo99.Count)
            {
                return false;
            }
            return ((WorkDeviceNo99[7] & 2) != 0);
        }
        #endregion

        #region 実装部
        /// <summary>
        /// Returns 0 with an empty list for LH-series CPUs or FXV-series configurations. It returns
        /// 1 when either session proxy is null, and returns the first failing read's code
        /// otherwise. Each listed entry has the form "IIII:Name", where IIII is the unit's I/O
        /// number shifted left one hex digit.
        /// </summary>
        public uint GetSystemMonitorUnitNameForR(out List<string> szUnitNameList)
        {
            using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(() => string.Format("GetSystemMonitorUnitNameForR(...)"), null))
            {
                int iRet = 0;
                // The lambda captures iRet by reference, so the trace reports whatever value iRet
                // holds when the result is read, not the initial 0.
                GXTraceIO.SetResult(trace, () => iRet);

                int iCount = 0;

                bool bRetry = true;

                int iMaxCount = 50;

                int iTimeOut = 50;

                szUnitNameList = new List<string>();

                IDNaviServerLiteProxy pDNaviServerLiteProxy = null;

                IDNaviLiteProxy pDNaviLiteProxy = null;

                int iCpuSeries = GetCpuSeries();

                if ((int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries == iCpuSeries)
                {
                    return 0;
                }


                IHWInfoProvider HWProvider;
                ServiceProvider Provider = new ServiceProvider();
                Provider.ProvideService<IHWInfoProvider>(out HWProvider);
                int iSupportInfo = HWProvider.GetSupportInfo((uint)ProjectProperty.AddLinkUnit, (uint)SupportInfoKindEnum.FXVSeries);
                if (Convert.ToInt32(true) == iSupportInfo)
                {
                    return 0;
                }


                using (PlatformProviderProxy ppProxy = new PlatformProviderProxy())
                {
                    ICommunicationServiceProxy cpProxy = ppProxy.GetCommunicationService();

                    pDNaviServerLiteProxy = cpProxy.GetDNaviServer();

                    // Each time IsExistDNavi reports true, iCount grows by one, and the next query
                    // uses iMaxCount + iCount. For example, two true results followed by false
                    // leave 52, and that same value is used for CreateDNavi and DeleteDNavi.
                    while (bRetry)
                    {
                        
                        bRetry = cpProxy.IsExistDNavi(iTimeOut, iMaxCount + iCount);
                        if (bRetry)
                        {
                            iCount++;
                        }
                    }

                    pDNaviLiteProxy = cpProxy.CreateDNavi(iTimeOut, iMaxCount + iCount);

                    if (null == pDNaviLiteProxy || null == pDNaviServerLiteProxy)
                    {
                        iRet = 1;
                        return  (uint)iRet;
                    }
                    
                    IDNavi_PcHighSpeedOperationLiteProxy pDNaviProxy = null;
                    Int32 iBufferSize = 0;
                    ushort[] SystemInfomationSD = null;
                    ushort[] IONoList = null;

                    ushort[] usUnitCodeList = null;
                    ushort[] usPortConcentrateSD = null;
                    ushort[] usUninSlotNoList = null;
                    int iCpuType = -1;
                    pDNaviProxy = pDNaviLiteProxy.GetDNavi_PcHighSpeedOperationProxy();

                    // シリアル番号記録から名称取得開始
                    iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_OFFSET_SD_SERIAL_1, ref iBufferSize, ref SystemInfomationSD);

                    if (0 == iRet)
                    {
                        SystemInfomationSD = new ushort[iBufferSize / 2];

                        iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_OFFSET_SD_SERIAL_1, ref iBufferSize, ref SystemInfomationSD);

                        if (0 == iRet)
                        {
                            iBufferSize = 0;
                            iRet = pDNaviProxy.GetSystemInformationData(PCShControl.DEF_REG_OFFSET_SD_IO_NO, ref iBufferSize, ref IONoList);

                            if (0 == iRet)
                            {
                                IONoList = new ushort[iBufferSize / 2];

                                iRet = pDNaviProxy.GetSystemInformationData(PCShControl.DEF_REG_OFFSET_SD_IO_NO, ref iBufferSize, ref IONoList);
                                
                                if(0 ==iRet)
                                {
                                    iBufferSize = 0;
                                    iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_UNIT_CODE_NO_0, ref iBufferSize, ref usUnitCodeList);

                                    if (0 == iRet)
                                    {
                                        usUnitCodeList = new ushort[iBufferSize / 2];
                                        iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_UNIT_CODE_NO_0, ref iBufferSize, ref usUnitCodeList);

                                        if (0 == iRet)
                                        {
                                            iBufferSize = 0;
                                            iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_PORT_CONCENTRATE, ref iBufferSize, ref usPortConcentrateSD);

                                            if (0 == iRet)
                                            {
                                                usPortConcentrateSD = new ushort[iBufferSize / 2];
                                                iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_PORT_CONCENTRATE, ref iBufferSize, ref usPortConcentrateSD);

                                                if (0 == iRet)
                                                {
                                                    // The CPU type is the top 4 bits of the first word;
                                                    // for example, 0x3012 gives 3. The record walk later
                                                    // compares units against this value.
                                                    iCpuType = usPortConcentrateSD[0] >> 12;
                                                    iBufferSize = 0;
                                                    iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_UNIT_COMMUNICATION_IU_NUMBER_0, ref iBufferSize, ref usUninSlotNoList);

                                                    if (0 == iRet)
                                                    {
                                                        usUninSlotNoList = new ushort[iBufferSize / 2];
                                                        iRet = pDNaviProxy.GetSystemInformationData((uint)PCShControl.DEF_REG_SD_UNIT_COMMUNICATION_IU_NUMBER_0, ref iBufferSize, ref usUninSlotNoList);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The high-speed operation is released and the session deleted before the
                    // error check, so this runs whether the reads succeeded or not.
                    pDNaviProxy.ReleasePCHighSpeedOperation();
                    cpProxy.DeleteDNavi(iTimeOut, iMaxCount + iCount);
                    if (0 != iRet)
                    {
                        return (uint)iRet;
                    }

                    // Walks variable-length records. Each record starts with its data size, and
                    // its name begins 20 words later (16 when the size is 25). The next record
                    // starts size + 1 words after the current one. uiUnitNum counts records and
                    // indexes the parallel I/O, unit-code and slot arrays.
                    ushort usLastDataSize = 0;
                    uint uiOffset = 0;
                    uint uiUnitNum = 0;
                    uint uiUnitSizeOffset = 20;
                    while (uiOffset < SystemInfomationSD.Length)
                    {
                        String szName = "";
                        usLastDataSize = SystemInfomationSD[uiOffset];
                        uiOffset += uiUnitSizeOffset;
                        // Records of size 25 place the name 4 words earlier; this is undone at the
                        // bottom of the loop before advancing.
                        if (25 == usLastDataSize)
                        {
                            uiOffset -= 4;
                        }

                        // Each name word gives its low byte, then its high byte. Zero words are
                        // skipped, and bytes 0xFF or 0x20 (space) are dropped; for example, 0x4152
                        // adds "RA".
                        for (uint uiSDIndex = 0; uiSDIndex < PCShControl.DEF_REG_PC_MODULE_INF_NAME_SIZE; uiSDIndex++)
                        {
                            if (0 == SystemInfomationSD[uiOffset + uiSDIndex])
                            {
                                continue;
                            }
                            if (0xFF != (byte)(0x00FF & SystemInfomationSD[uiOffset + uiSDIndex]) && 0x20 != (byte)(0x00FF & SystemInfomationSD[uiOffset + uiSDIndex]))
                            {
                                szName += (((char)(0x00FF & SystemInfomationSD[uiOffset + uiSDIndex])).ToString());
                            }
                            if (0xFF != (byte)((0xFF00 & SystemInfomationSD[uiOffset + uiSDIndex]) >> 8) && 0x20 != (byte)((0xFF00 & SystemInfomationSD[uiOffset + uiSDIndex]) >> 8))
                            {
                                szName += (((char)((0xFF00 & SystemInfomationSD[uiOffset + uiSDIndex]) >> 8)).ToString());
                            }
                        }
                        // Record 0 is never listed. Other records are listed only when they have a
                        // non-empty name, and when bits 8–9 of their slot word equal iCpuType - 1.
                        // For example, with iCpuType 3 the slot word must carry 2 in those bits,
                        // as in 0x0200.
                        if (0 < uiUnitNum && !string.IsNullOrEmpty(szName) && ( iCpuType - 1 ) == ((usUninSlotNoList[uiUnitNum] >>8) & 0x0003 ))
                        {
                            // R系ユニットかどうか
                            if(CheckRSeriaseUnit(usUnitCodeList[uiUnitNum]))
                            {
                                // Shifting the ushort left by 4 and formatting it as 4 hex digits
                                // turns I/O number 0x0012 into "0120". Any bits pushed past 16 are
                                // lost.
                                ushort usOutHex = IONoList[uiUnitNum];
                                usOutHex <<= 4;
                                string szOutNo=usOutHex.ToString("X4");
                              
                                szOutNo += ":" + szName;
                                szUnitNameList.Add(szOutNo);

                            }
                        }
                        // Returns to the record start and advances by size + 1. For example,
                        // offset 0 with size 30 moves to 31; with size 25 it moves to 26.
                        uiOffset -= uiUnitSizeOffset;
                        if (25 == usLastDataSize)
                        {
                            uiOffset += 4;
                        }
                        uiOffset += usLastDataSize;
                        uiOffset++;
                        uiUnitNum++;
                    }

                    return (uint)iRet;
                }
            }
		}
        /// <summary>
        /// Matches the unit code's decimal text against each profile entry's szUnitCode (code
        /// 0x0101 compares as "257"). Returns true at the first match whose series is R; otherwise
        /// it returns false.
        /// </summary>
        private bool CheckRSeriaseUnit(ushort usDataUnitCode)
        {
            bool blRet = false;
            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString()
                    && (int)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.RSeries == stProfileUnitInfoArray[i].iSeries)
                {
                    blRet = true;
                    break;
                }
            }
            return blRet;
        }
        #endregion

        /// <summary>
        /// 全データの未変換状態化
        /// </summary>
        /// <remarks>
        /// 全てのデータに対して未コンパイル状態にする
        /// </remarks>
        public void UncompiledAllData()
        {
            // Looks up every CompilableData descendant of the "Project" root and clears its
            // CompiledFlag, so all of them count as needing compilation. A null lookup result
            // returns without changes.
            IElement[] elements;
            IRoot root;
            root = (IRoot)new EntityProvider().FindRoot("Project");
            elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CompilableData);
            if (elements == null)
                return;
            foreach (IElement element in elements)
            {
                if (element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData tele = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData;
                    if (tele != null)
                    {
                        tele.CompiledFlag = false;
                    }
                }
            }
        }

        /// <summary>
        /// セキュリティ情報読み出し可否判定
        /// </summary>
        /// <param name="uiDriveNo">読み出し対象ドライブ番号</param>
        /// <param name="szMemCardFolderPass">メモリーカードフォルダパス</param>
        /// <param name="bIsOfflineMonitor">OFFLINEモニタ未動作ポート実行可否判定</param>
        /// <param name="bIgnoreSecurityInfoFromProject">プロジェクトのセキュリティ情報を読み出し対象外とするか</param>
        /// <param name="ulMsgFlg">処理失敗詳細</param>
        /// <returns>処理結果</returns>
        public uint CheckSecurityInfoRead(uint uiDriveNo, string szMemCardFolderPass, bool bIsOfflineMonitor, bool bIgnoreSecurityInfoFromProject, ref ulong ulMsgFlg)
        {
            // ulMsgFlg is copied in first, so when no read controller is provided the method
            // returns 0 and the caller's flags come back unchanged. When the controller exists,
            // its out value replaces the flags.
            UInt32 uiRet = 0;
            ulong ulMsgInner = 0;
            
            ServiceProvider pOptionService = new ServiceProvider();
            
            IPLCDataOperationReadController pRead = null;
            
            pOptionService.ProvideService(out pRead);

            ulMsgInner = ulMsgFlg;

            if (null != pRead)
            {
                uiRet = pRead.CheckSecurityInfoRead(uiDriveNo, szMemCardFolderPass, bIsOfflineMonitor, bIgnoreSecurityInfoFromProject, out ulMsgInner);
            }

            ulMsgFlg = ulMsgInner;

            return uiRet;
        }
    }
}
