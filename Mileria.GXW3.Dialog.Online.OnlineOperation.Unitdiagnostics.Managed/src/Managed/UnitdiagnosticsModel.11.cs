using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.Serialization.Json;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Platform.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel
    {
        /// <summary>
        /// メッセージ表示時の同期変数
        /// </summary>
        static private object m_syncMonitorUpdateObj = new object();

        /// <summary>
        /// This is a static lock object, so it is shared by every UnitdiagnosticsModel instance.
        /// </summary>
        static private object m_syncCPUInfoObj = new object();

        public enum UnitErrorClearType
        {
            //マスタCPUからデバイス指定
            DeviceX0FY0F   = 0,
            DeviceX02Y02,
            //他CPUからCHデバイス指定
            CH2DeviceXY,
            //自CPUからCHデバイス指定
            Axis4XBuff,

            /// <summary>
            /// Count is a sentinel, not a clear type. It must stay last so that it equals the
            /// number of real types.
            /// </summary>
            Count,
        }

        public enum WorkDevice113Index
        {
            /// <summary>
            /// These are fixed positions in the received work data. VersionInfo and
            /// IsFbCallTreeInfo each leave a gap of one index before the next field.
            /// </summary>
            VersionInfo = 0,
            IsFbCallTreeInfo = 2,
            FbCallTreeInfo1 = 4,
        }
        public enum FbCallTreeInfoIndex
        {
            /// <summary>
            /// The CRC64 takes indices 0 to 3, and the program position starts at 4. Entries after
            /// ErrCauseProgPos must not move below 81, or they would overlap the position block.
            /// </summary>
            ErrCauseCrc64       = 0,
            ErrCauseProgPos     = 4,

            /// <summary>
            /// The call count is at 81 and the first call entry starts at 82. Any further entries
            /// follow it.
            /// </summary>
            FbCallInfoCnt   = 81,
            FbCallInfo1     = 82,
        }
        public enum FbCallInfoIndex_Subroutine
        {
            /// <summary>
            /// Within each call entry, the CRC64 takes indices 1 to 4, and the caller position runs
            /// from 5 up to the instance info at 81.
            /// </summary>
            FbTypeInfo      = 0,
            CallerProgCrc64 = 1,
            CallerProgPos   = 5,
            FbInstanceInfo  = 81,
            LabelOffset     = 82,
        }
        public enum FbTypeInfo
        {
            /// <summary>
            /// Program is -1, so SubroutineFb is 0 and MacroFb is 1. This matches the iFbType
            /// values in stFbCallInfo.
            /// </summary>
            Program     = -1,

            SubroutineFb,
            MacroFb,
        }

        public enum FbCallTreeInfoRetrun
        {
            Success                 = 0,
            Fail,
            ConenctionError,
            VersionError,
            NoFbCallTreeInfo,
            ConenctionNotUSBError,
        }

        public enum DuplexCpuConnectionSystem
        {
            Unknown = 0,
            A,
            B,
            /// <summary>
            /// Count is a sentinel for the number of values, not a connection system. The same
            /// holds for Count in the two enums below.
            /// </summary>
            Count,
        }
        public enum DuplexCpuRedundantType
        {
            Unknown = 0,
            Control,
            Standby,
            Count,
        }
        public enum DuplexCpuModeType
        {
            Backup = 0,
            Separate,
            Count,
        }

        private enum PortInfoNo
        {
            /// <summary>
            /// The numbering matters: IsUseingPortNo and GetPortMaxSetNum rely on PortNo_1 to
            /// PortNo_3 being 1 to 3.
            /// </summary>
            Port_Com = 0,
            PortNo_1,
            PortNo_2,
            PortNo_3,
        }

        public enum ProgramPosInfoIndex
        {
            /// <summary>
            /// Indices 0, 2, 5, 7 and 9 are unnamed, so fields such as SfcTransitionNo and StepNo
            /// take two slots each.
            /// </summary>
            IsSpecified  = 1,
            SfcBlockNo   = 3,
            SfcStepNo    = 4,
            SfcTransitionNo = 6,
            StepNo       = 8,
            FBNo         = 10,
            FailName     = 11,
        }

        public struct stProfileJumpInfo
        {
            public string szFileName;
            public int iFileType;
            public int iStepNo;
            public int iIO;
            public int iParamID;
            public int iFBNo;
            public int iParamTargetNoCount;
            public int[] iParamTargetNoList;
            public int iBlockNo;
            public int iSfcStepNo;
            public int iSfcTransitionNo;
            public bool bStepNoFlag;
            public int iProgramParam;
            public int iPOUNo;
            public long lMilValue;
            /// <summary>The element id of the program body to jump to, for a program that is not split by step.</summary>
            public ulong ulJumpBodyProgramElementId;
            /// <summary>
            /// Every field is set to a default. SFC step and transition start at -1, and the target
            /// list is allocated with room for 10 entries.
            /// </summary>
            public stProfileJumpInfo(string szName, int iFT, int iSN, int iIO, int iPID, int iPTN, int[] iPTNL)
            {
                szFileName = "";
                iFileType = 0;
                iStepNo = 0;
                this.iIO = 0;
                iFBNo = 0;
                iParamID = 0;
                iParamTargetNoCount = 0;
                iParamTargetNoList = new int[10];
                iBlockNo = 0;
                // The SFC step and transition numbers start at -1, not 0.
                iSfcStepNo = -1;
                iSfcTransitionNo = -1;
                bStepNoFlag = true;
                iProgramParam = 0;
                iPOUNo = 0;
                lMilValue = 0;
                ulJumpBodyProgramElementId = 0;
            }
        }

        /// <summary>
        /// FB call information.
        /// </summary>
        public struct stFbCallInfo
        {
            /// <summary>
            /// FB type information
            /// (-1-:Program, 0:Subroutine FB, 1:Macro FB)
            /// </summary>
            public int                  iFbType;
            /// <summary>
            /// Crc64 value (64 bits) that caller label is defined
            /// </summary>
            public ulong                ulCrc64;
            /// <summary>
            /// FB call ID
            /// (-1:Program)
            /// </summary>
            public ushort               usFbCallId;
            /// <summary>
            /// Program position information
            /// </summary>
            public stProfileJumpInfo    stProgramPosInfo;
            /// <summary>
            /// FB instance information
            /// </summary>
            public ushort               usFbInstanceInfo;
            /// <summary>
            /// Label offset information
            /// </summary>
            public uint                 uiLabelOffset;
            /// <summary>
            /// FB instance name
            /// </summary>
            public string               szInstanceName;
            /// <summary>
            /// FB original path+file name ( InboxLib::LD/LD01.SFCN )
            /// </summary>
            public string               szInstancePath;
            /// <summary>
            /// Whether it is generation source : true
            /// </summary>
            public bool                 bErrorCauseFlag;
            /// <summary>
            /// Label type when the caller label is defined
            /// </summary>
            public ulong                ulDefinedLabelType;
        }

        /// <summary>
        /// UnitDiagnostics display buffer.
        /// </summary>
        public struct stDispError
        {                                       /// <summary>
            /// issue number
            /// </summary>
            public int                  iNumber;
            /// <summary>
            /// issue occurrence time
            /// </summary>
            public string               szTime;
            /// <summary>
            /// status
            /// </summary>
            public int                  iStatus;
            /// <summary>
            /// issue status text
            /// </summary>
            public string               szStatus;
            /// <summary>
            /// issue code
            /// </summary>
            public int                  iErrorCode;
            /// <summary>
            /// issue summary
            /// </summary>
            public string               szOutline;
            /// <summary>
            /// issue detail
            /// </summary>
            public string               szToolTip;
            /// <summary>
            /// Time zone
            /// </summary>
            public byte                 byTimeZone;
            /// <summary>
            /// Daylight saving time
            /// </summary>
            public bool                 bSummerTimeFlag;
            /// <summary>
            /// Number of detailed information
            /// </summary>
            public int                  iDetailNum;
            /// <summary>
            /// Cause detailed character string
            /// </summary>
            public List<string>         szDetailStringList;
            /// <summary>
            /// Cause detailed data
            /// </summary>
            public List<byte>[]         bDetailDataList;
            /// <summary>
            /// title of the cause detailed
            /// </summary>
            public List<string>         szDetailTitleList;
            /// <summary>
            /// whether it can be jumped
            /// </summary>
            public bool                 bJump;
            /// <summary>
            /// Jump information
            /// </summary>
            public stProfileJumpInfo     stJumpInfo;

        }

        /// <summary>
        /// Buffer that it displays issue detailed information.
        /// </summary>
        public struct stDispErrorDetail
        {
            /// <summary>
            /// issue number
            /// </summary>
            public int                  iNumber;
            /// <summary>
            /// issue detailed
            /// </summary>
            public string               szDetailTitle;
            /// <summary>
            /// issue cause detailed 1st title
            /// </summary>
            public string               szErrorDetail01Title;
            /// <summary>
            /// issue cause detailed 1st
            /// </summary>
            public string               szErrorDetail01;
            /// <summary>
            /// issue cause detailed 2nd title
            /// </summary>
            public string               szErrorDetail02Title;
            /// <summary>
            /// issue cause detailed 2nd
            /// </summary>
            public string               szErrorDetail02;
            /// <summary>
            /// issue cause detailed 3rd title
            /// </summary>
            public string               szErrorDetail03Title;
            /// <summary>
            /// issue cause detailed 3rd
            /// </summary>
            public string               szErrorDetail03;
            /// <summary>
            /// Step number when the issue occurred
            /// </summary>
            public string               szOccurTitle;
            /// <summary>
            /// Step number when the issue occurred
            /// </summary>
            public string               szOccur;
            /// <summary>
            /// countermeasure for the issue
            /// </summary>
            public string               szPerforceTitle;
            /// <summary>
            /// countermeasure for the issue
            /// </summary>
            public string               szPerforce;
        }
        /// <summary>
        /// Buffer that it stores information with battery buckup from CPU.
        /// </summary>
        public struct stErrorInfoInCPU
        {
            /// <summary>
            /// End flag
            /// </summary>
            public UInt16               usEndFlag;

            /// <summary>
            /// Issue code
            /// </summary>
            public UInt16               usErrorNo;

            /// <summary>
            /// Status
            /// </summary>
            public UInt16               usErrorStatus;

            /// <summary>
            /// Time zone flag
            /// </summary>
            public Byte                 bTimeZoneFlag;

            /// <summary>
            /// month（BCD)
            /// </summary>
            public Byte                 bMonth;

            /// <summary>
            /// year lower（BCD)
            /// </summary>
            public Byte                 bYearLow;

            /// <summary>
            /// hour（BCD)
            /// </summary>
            public Byte                 bHour;

            /// <summary>
            /// day（BCD)
            /// </summary>
            public Byte                 bDay;

            /// <summary>
            /// second（BCD)
            /// </summary>
            public Byte                 bSecond;

            /// <summary>
            /// minute（BCD)
            /// </summary>
            public Byte                 bMinutes;

            /// <summary>
            /// fourn digits year upper（BCD)
            /// </summary>
            public Byte                 bYearHigh;

            /// <summary>
            /// day of week（BCD)
            /// </summary>
            public Byte                 bWeek;

            /// <summary>
            /// msec lower（BCD)
            /// </summary>
            public Byte                 bMSecLow;

            /// <summary>
            /// msec upper（BCD)
            /// </summary>
            public Byte                 bMSecHigh;

            /// <summary>
            /// Detailed data size
            /// </summary>
            public UInt16               usDetailSize;

            /// <summary>
            /// start flag
            /// </summary>
            public UInt16               usStartFlag;

            /// <summary>
            /// detailed end flag
            /// </summary>
            public UInt16               usDetailEndFlag;

            /// <summary>
            /// number of detailed information
            /// </summary>
            public UInt16               usDetailNum;

            /// <summary>
            /// the 1st detailed information size
            /// </summary>
            public UInt16               usDetail01Size;

            /// <summary>
            /// the 1st detailed information attribute
            /// </summary>
            public UInt16               usDetail01Property;

            /// <summary>
            /// the 1st detailed data
            /// </summary>
            public List<byte>           bDetail01Data;

            /// <summary>
            /// the 2nd detailed information size
            /// </summary>
            public UInt16               usDetail02Size;

            /// <summary>
            /// the 2nd detailed information attribute
            /// </summary>
            public UInt16               usDetail02Property;

            /// <summary>
            /// the 2nd detailed data
            /// </summary>
            public List<byte>           bDetail02Data;

            /// <summary>
            /// the 3rd detailed information size
            /// </summary>
            public UInt16               usDetail03Size;

            /// <summary>
            /// the 3rd detailed information attribute
            /// </summary>
            public UInt16               usDetail03Property;

            /// <summary>
            /// the 3rd detailed data
            /// </summary>
            public List<byte>           bDetail03Data;

        }

        public struct stNodeMatch
        {
            public int  iIndex;
            public int  iParamNo3;
            public uint uiNodeID;

            public stNodeMatch(int iIx, int iPN3, uint uiNID)
            {
                iIndex = iIx;
                iParamNo3 = iPN3;
                uiNodeID = uiNID;
            }
        }

        protected class ComparerPouElement : IComparer<IElement>
        {
            public enum SortType
            {
                ElmName = 0,
                ExeOrder,
            }

            private SortType m_SortType;

            public ComparerPouElement(SortType type)
            {
                m_SortType  = type;
            }

            /// <summary>
            /// Elements that are not program POUs compare as equal, so their relative order is left
            /// to the sort.
            /// </summary>
            public int Compare(IElement left, IElement right)
            {
                IPrgPou pou1 = left  as IPrgPou;
                IPrgPou pou2 = right as IPrgPou;
                if ((pou1 != null) && (pou2 != null))
                {
                    switch(m_SortType)
                    {
                    case SortType.ElmName:
                        // Names are compared with culture-sensitive string comparison.
                        return ((IElement)pou1).Name.CompareTo(((IElement)pou2).Name);
                    case SortType.ExeOrder:
                        // The order is the raw difference of the execute orders, cast to int. Only
                        // its sign is meant to be used.
                        return (int)(pou1.ProgramExecuteOrder - pou2.ProgramExecuteOrder);
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// [GXW3_UNITDIAGNOSTICS_SUCCESS       :処理成功]
        /// </summary>
        public static readonly uint GXW3_UNITDIAGNOSTICS_SUCCESS = 0;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_NOT_SUPPORT : 表示対象機種以外]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_NOT_SUPPORT = 1;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_NOT_DUPLEX  : 二重化システムではない]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_NOT_DUPLEX = 2;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_ERRINFO_FAIL: エラー情報詳細情報取得失敗]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_ERRINFO_FAIL = 3;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_UNIT_NOT_EQUIP: 選択ユニットが実装されていない]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_UNIT_NOT_EQUIP = 4;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_EXCEPTION   : 実装されていないユニット選択]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_EXCEPTION = 5;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_FAILED      : 失敗]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_FAILED = 6;
        /// <summary>
        /// [GXW3_ERROR_UNITDIAGNOSTICS_JSON_CONVERT: JSON Convert失敗]
        /// </summary>
        public static readonly uint GXW3_ERROR_UNITDIAGNOSTICS_JSON_CONVERT = 7;

        /// <summary>
        /// スロット情報設定（交互に設定情報有無）
        /// </summary>
        /// <param name="usData">[IN]</param>
        /// <param name="bEquip">[I/O]</param>
        /// <returns></returns>
        public void AnalysisUnitEquip(UInt16[] usData, ref bool bEquip)
        {
            UInt16 usTmp = 0;
            // Bit 15 (0x8000) of the slot's word marks the unit as mounted.
            if (((1 == m_iRetSupport) ? m_iSlotNo * 2 : m_iSlotNo) < usData.Length)
            {
                // When m_iRetSupport is 1, each slot takes two words, so slot n is read at index
                // n*2. Otherwise slot n is read at index n.
                if (1 == m_iRetSupport)
                {
                    usTmp = (UInt16)(0x8000 & usData[m_iSlotNo * 2]);
                } else {
                    usTmp = (UInt16)(0x8000 & usData[m_iSlotNo]);
                }
                // bEquip is only ever set to true and never cleared. The caller must pass it in as
                // false for an unmounted slot to read as false.
                if (0 != usTmp)
                {
                    bEquip = true;
                }
            }
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="szMessage"></param>
        /// <returns></returns>
        private bool CommonErrorMessageMainthread(string szMessage)
        {
            bool ret = false;

            // An empty message shows nothing. The method returns false on every path.
            if (0 != szMessage.Length)
            {

                // With a dialog available, the box is shown through Invoke on that dialog's
                // thread. Invoke blocks the calling thread until the user closes the box. Without
                // a dialog, the box is shown on the current thread.
                if (null != m_main)
                {
                    m_main.Invoke( (MethodInvoker)(
                        () =>  {MessageBox.Show( szMessage, UnitdiagnosticsMessage.Instance.GetString( StringID.IDS_ONLINE_UNITDIAGNOSTICS_DEFAULTTITLE ), MessageBoxButtons.OK, MessageBoxIcon.Information );}
                        ));
                    // This return keeps the box from being shown a second time by the call below.
                    return ret;
                }


                MessageBox.Show(szMessage, UnitdiagnosticsMessage.Instance.GetString(StringID.IDS_ONLINE_UNITDIAGNOSTICS_DEFAULTTITLE), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return ret;
        }
        /// <summary>
        /// iQ運動ユニットか否か
        /// </summary>
        /// <returns>true:iQ運動ユニットである</returns>
        public bool IsiQLMotionUnit()
        {
            // Motion units are recognised only by this unit-name prefix. The comparison is
            // case-sensitive and uses the current culture.
            return m_szUnitName.StartsWith("LD78G");
        }
        /// <summary>
        /// [iQ運動ユニット専用]カレントエラー記録解除
        /// </summary>
        /// <returns></returns>
        public bool DeleteCurrentErrorForMotionUnit()
        {
            bool bRet = false;
            int iRet = 0;
            
            // The proxy must be opened before the reads below, and it is released at the end of
            // the method.
            IDNavi_PcHighSpeedOperationLiteProxy iDNaviPchs = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

            //接続中のURAT番号(ビルトインユニット)のデータオープン処理
            //※内部で指定URAT番号のビルトインユニット接続状態を確認する。
            iRet = iDNaviPchs.GetLSBuiltInUnitDataOpen();
            // If the open fails, the method returns before the close and release calls below. The
            // error message is shown here, not at the end.
            if (iRet != 0)
            {
                //DNavi エラーメッセージ表示処理
                ShowNaviErrorMessageMainthread();
                return bRet;
            }

            Int32 objOffset = 0;
            Int32 objLength = 0;
            Byte[] objRcvData = null;

            //アドレス情報格納エリアポインタ(アドレス情報)
            //※設定エラー詳細情報アドレス取得用
            objOffset = 0x16;
            objLength = 0x01;

            // Offsets and lengths are written in 16-bit words and doubled here into bytes for the
            // read call. For example, word offset 0x16 becomes byte offset 44, and one word
            // becomes a 2-byte read.
            objOffset *= 2;
            objLength *= 2;

            //データ取得(ロジック値取得)
            objRcvData = new Byte[objLength];

            //指定したURAT番号(ビルトインユニット)のデータを読み出し(データ部)処理
            iRet = iDNaviPchs.GetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, ref objRcvData);
            // Each read runs only when the previous one returned 0. The first nonzero iRet stops
            // the chain, and that value drives the message shown after cleanup.
            if (iRet == 0)
            {
                //データ編集(ロジック値編集)
                objOffset = (BitConverter.ToInt16(objRcvData, 0) + 44);
                objLength = 0x02;
                
                objOffset *= 2;
                objLength *= 2;
                
                //データ取得(設定エラー詳細情報取得)
                objRcvData = new Byte[objLength];

                //指定したURAT番号(ビルトインユニット)のデータを読み出し(データ部)処理
                iRet = iDNaviPchs.GetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, ref objRcvData);
                if (iRet == 0)
                {
                    //データ編集(設定エラー詳細情報編集)
                    Int32 iErrObjOffset = (BitConverter.ToInt32(objRcvData, 0));
                    
                    //Ⅸエラー解除フラグ
                    objOffset = iErrObjOffset + 2;
                    objLength = 0x01;
                    
                    objOffset *= 2;
                    objLength *= 2;
                    
                    //データ取得(エラー解除フラグ取得)
                    objRcvData = new Byte[objLength];

                    iRet = iDNaviPchs.GetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, ref objRcvData);
                    if (iRet == 0)
                    {
                        //データ編集(エラー解除フラグ編集)
                        Int32 iFlagOffset = (BitConverter.ToInt16(objRcvData, 0) + iErrObjOffset);
                        
                        //M8402エラー解除フラグ
                        objOffset = iFlagOffset + 3;
                        objLength = 0x01;
                        
                        objOffset *= 2;
                        objLength *= 2;
                        
                        //データ取得(実行中のエラー解除指示フラグ取得)
                        objRcvData = new Byte[objLength];

                        iRet = iDNaviPchs.GetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, ref objRcvData);
                        if (iRet == 0)
                        {
                            // The M8402 word, at flag area + 3, is read before M8401, at flag area
                            // + 2. This order leaves objOffset and objLength pointing at M8401 for
                            // the write below.
                            UInt16 usM8402 = BitConverter.ToUInt16(objRcvData, 0);
                            //値編集(実行中のエラー解除指示フラグ編集)
                            objOffset = iFlagOffset + 2;
                            objLength = 0x01;

                            objOffset *= 2;
                            objLength *= 2;

                            //データ取得(エラー解除フラグ取得)
                            objRcvData = new Byte[objLength];

                            iRet = iDNaviPchs.GetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, ref objRcvData);
                            if (iRet == 0)
                            {
                                UInt16 usM8401 = BitConverter.ToUInt16(objRcvData, 0);

                                //M8402のON/OFF情報をM8401bit0に設定
                                usM8401 = (UInt16)(( usM8401 & 0xFFFE ) | ( ~usM8402 & 0x0001 ));

                                //M8401をセットする。
                                iRet = iDNaviPchs.SetLSBuiltInUnitDataRun(m_iStartIoNo, objOffset, objLength, BitConverter.GetBytes(usM8401));
                                if (iRet == 0)
                                {
                                    bRet = true;
                                }
                            }
                        }
                    }
                }
            }

            //接続中のURAT番号(ビルトインユニット)のデータクローズ処理
            iDNaviPchs.GetLSBuiltInUnitDataClose();
            //PC Highspeed Operation Lite接続解除
            iDNaviPchs.ReleasePCHighSpeedOperation();

            // The data close and high-speed link release above run on every path once the open has
            // succeeded, before any message is shown. A failing step therefore still leaves the
            // link released.
            if (iRet != 0)
            {
                //DNavi エラーメッセージ表示処理
                iRet = ShowNaviErrorMessageMainthread();
            }
            // The method returns true only when every read and the final write returned 0.
            return bRet; 
        }

        /// <summary>
        /// [最大設定ポート数の取得]
        /// </summary>
        public int GetPortMaxSetNum()
        {
            // The value is PortNo_3, which is 3, because Port_Com is 0 and the numbered ports
            // follow it.
            return (int)PortInfoNo.PortNo_3;
        }

        /// <summary>
        /// [ビルトインイーサネットポート／Connection設定数の取得]
        /// </summary>
        public int GetProfilePortSetNum()
        {
            return m_iProfilePortSetNum;
        }

        /// <summary>
        /// ビルトインイーサネットポートの設定使用状態取得
        /// </summary>
        public bool IsUseingPortNo(int iPortNo)
        {
            bool bRet = false;
            Int32 iPortInfo = (int)PortInfoNo.PortNo_1;
            
            // Only ports 1 to 3 are checked. Any other number, including 0 for Port_Com, returns
            // false.
            if (iPortNo < (int)PortInfoNo.PortNo_1 ||
                iPortNo > (int)PortInfoNo.PortNo_3)
            {
                //Port1～3以外は対象外
            } else {
                // Port n maps to bit n-1 of m_iPortUseInfo. Port 1 gives mask 1, port 2 gives mask
                // 2, and port 3 gives mask 4.
                iPortInfo = iPortInfo << (iPortNo - 1);
                if (0 != (m_iPortUseInfo & iPortInfo))
                {
                    bRet = true;
                }
            }
            return bRet;
        }


        /// <summary>
        /// CSV出力のタイトルと書式
        /// </summary>
        public struct ST_ESCAPEERROR_CSVFORMAT
        {
            public string szTitle;
            public string szFormat;

            /// <summary>
            /// Both strings are stored as passed, with no checks.
            /// </summary>
            public ST_ESCAPEERROR_CSVFORMAT(string szTitleIn, string szFormatIn)
            {
                szTitle     = szTitleIn;
                szFormat    = szFormatIn;
            }
        }

    }
}
