/*
 * Supplies the PLC data operation dialogs with data read through service-provider controllers:
 * memory-card file lists filtered and renamed for display, call-tree and source comparisons per
 * drive slot, memory-card status bits read over a temporary communication channel, and file and
 * program-memory sizes. It also maps navigator error codes to messages, decides whether messages
 * appear at all, and builds or trims tree-item lists for safety parameters, SFC checks and
 * RUN-time writes. Shared fields steer the results: m_CalledFromOpenIF silences every ShowMessage
 * overload, m_RecLogProjectReadFlag changes file naming and hides the completion message,
 * m_LabelInitialDataList is built on the first size query and reused, and WorkDeviceNo99 and
 * WorkDeviceNo107 hold work-device words read from the PLC. Most methods create a ServiceProvider
 * per call and fall back to a fixed failure code or default value when the requested controller is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;

using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCDataOperationCommon共通クラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        #region メモリーカードリスト読込み（PLCDataOperationMemoryReadDlg）
        /// <summary>
        /// 指定PLC上のメモリーカードにあるファイルのファイルリスト取得
        /// </summary>
        /// <param name="szUserDataFolderPass">ファイル検索条件</param>
        /// <param name="FileTreeData">ファイルリストを取得してくる領域</param>
        /// <returns>エラーコード</returns>
        public virtual uint GetMemCardFileList(string szUserDataFolderPass, ref ReadPLCFileTreeViewData FileTreeData)
        {
            // The result starts as failure (1). A missing controller returns 1 without touching
            // FileTreeData. A successful controller call returns 0 and then filters and renames
            // the list.
            uint uiRet = 1;

            ServiceProvider serviceProvider = new ServiceProvider();
            if (null == serviceProvider)
            {
                return 1;
            }

            IPLCDataOperationMemCardReadController PCtrl = null;

            // 管理クラスのサービスプロバイダを取得する
            serviceProvider.ProvideService<IPLCDataOperationMemCardReadController>(out PCtrl);
            // The memory-card read controller comes from the service provider. When none is
            // registered, the method returns 1 and FileTreeData stays exactly as the caller passed
            // it.
            if (null == PCtrl)
            {
                return 1;
            }

            // GlobalLabel FileDialog 対象ファイル=All
            if (szUserDataFolderPass == GetString(GXW3StringID.STRID_GLOBALLABEL_ALL_FILE))
            {
                // The localized "all files" label is not a real search condition, so it is
                // replaced by an empty condition before the controller is asked. Any other text is
                // passed through unchanged.
                szUserDataFolderPass = "";
            }

            // 指定PLC上のメモリーカードにあるファイルの一覧を取得
            uiRet = PCtrl.GetMemCardFileList(szUserDataFolderPass, ref FileTreeData);
            if (0 == uiRet)
            {
                // Queried once before the loop because only system start-program entries depend on
                // it. A result of 4 or 5 picks the second system label; any other value picks the
                // alternative one.
                int drvno = GetSupportInfo((ulong)SuppInfo.HWRev_SupTime, (ulong)HwSupportTime.SupportOnlineData_RedundantCPU);

                // Over-long names are dropped before the renaming loop, so the display labels
                // written below are never measured against MEMCARD_FILENAME_MAX.
                FileTreeData.FileList.RemoveAll(Data => Data.szFileName.Length > MEMCARD_FILENAME_MAX);

                // ファイル名の置き換え
                for (int iloop = 0; iloop < FileTreeData.FileList.Count; iloop++)
                {
                    // The branches form one else-if chain checked in order, and the first matching
                    // type wins. Each removal inside the loop is followed by iloop-- so the
                    // element shifted into the freed index is examined on the next pass. For
                    // example, removing index 2 of five entries moves the old index 3 to index 2,
                    // and that entry is checked next.
                    if ((int)SysFileKind.SCR == FileTreeData.FileList[iloop].usFileType)
                    {
                        if (drvno == 4 || drvno == 5)
                        {
                            FileTreeData.FileList[iloop].szFileName = GetString(GXW3StringID.STRID_GLOBALLABEL_SYSTEM_LABEL2);
                        }
                        else
                        {
                            FileTreeData.FileList[iloop].szFileName = GetString(GXW3StringID.STRID_GLOBALLABEL_SYSTEM_LABEL_BE);  //システム用スタートプログラム
                        }
                    }
                    else if (((int)SysFileKind.PRM == FileTreeData.FileList[iloop].usFileType) || ((int)SysFileKind.SommonComment == FileTreeData.FileList[iloop].usFileType))
                    {
                        FileTreeData.FileList.RemoveAt(iloop);
                        iloop--;
                        continue;
                    }
                    else if ((int)SysFileKind.LibraryProject == FileTreeData.FileList[iloop].usFileType)         // ライブラリプロジェクト表示
                    {
                        // Keeps only the last character of the card file name and appends it to
                        // the localized library-project title. For example, a name ending in 2
                        // becomes the title followed by 2.
                        FileTreeData.FileList[iloop].szFileName = GetString(GXW3StringID.STRID_SYSTEMLIBRARY_LIBRARY_PROJECT) 
                            + FileTreeData.FileList[iloop].szFileName.Substring(FileTreeData.FileList[iloop].szFileName.Length - 1, 1);
                    }
                    else if (m_RecLogProjectReadFlag)   // 受信ログの場合
                    {
                        // This branch sits before the safety and system-parameter checks. So while
                        // m_RecLogProjectReadFlag is set, every entry not caught above stops here.
                        // Only the two receive-log kinds are renamed, and safety or
                        // system-parameter files stay in the list under their card names.
                        if ((int)SysFileKind.RecLogCommon == FileTreeData.FileList[iloop].usFileType)
                        {
                            FileTreeData.FileList[iloop].szFileName = GetString(GXW3StringID.STRID_RECLOG_SYSTEM_LABEL_COMMON);
                        }
                        else if ((int)SysFileKind.RecLogCpu == FileTreeData.FileList[iloop].usFileType)
                        {
                            FileTreeData.FileList[iloop].szFileName = GetString(GXW3StringID.STRID_RECLOG_SYSTEM_LABEL_CPU);
                        }
                    }
                    // 安全ファイルを非表示
                    else if (IsSafetyFile(FileTreeData.FileList[iloop].usFileType))
                    {
                        // Safety files are removed only in the normal path, when the receive-log
                        // flag is clear. IsSafetyFile decides by the file type number alone.
                        FileTreeData.FileList.RemoveAt(iloop);
                        iloop--;
                        continue;
                    }
                    else if ((int)SysFileKind.SystemParameter == FileTreeData.FileList[iloop].usFileType)
                    {
                        // System parameter entries are removed the same way, with the index
                        // stepped back so no entry is skipped.
                        FileTreeData.FileList.RemoveAt(iloop);
                        iloop--;
                        continue;
                    }

                }
            }

            // A non-zero code from the controller is returned as-is, and the list is then neither
            // filtered by length nor renamed.
            return uiRet;
        }

        #endregion
        #region ツリー表示されているデータの参照～変更判定処理（Onlineダイアログ共通）

        /// <summary>
        /// 入出力設定の変更を参照
        /// </summary>
        /// <param name="iMode">0:通常, 1:ラベル初期値書込み</param>
        /// <returns>実行結果</returns>
        public uint ReadCabFiles(int iMode)
        {
            using (var traceIO = GXTrace<TracePLCDialong>.TraceIO(() => "ReadCabFiles()"))
            {
                // uiRet is captured by the lambda given to SetResult rather than copied. The trace
                // therefore sees the value assigned later in the method, not the initial 1.
                uint uiRet = 1;
                traceIO.SetResult(() => uiRet);

                // 冗長モード登録有無
                int drvno = GetSupportInfo((ulong)SuppInfo.HWRev_SupTime, (ulong)HwSupportTime.SupportOnlineData_RedundantCPU);
                // Drive slot 4 is the default; slot 0 is used when the redundant-support query
                // returns 4 or 5. The same index selects both the controller read and the
                // m_bSourceDataSame entry, so that array must hold at least five entries.
                int iDrivNo = 4;

                if (drvno == 4 || drvno == 5)
                {
                    iDrivNo = 0;
                }

                // Call-tree loading must succeed before source information is read. On failure,
                // the entry is set to false without asking the controller.
                uiRet = ReadCallTreeInfo(iDrivNo);

                if (0 == uiRet)
                {
                    // Stores whatever ReadSourceInfo returns, which is false when no read
                    // controller is registered.
                    m_bSourceDataSame[iDrivNo] = ReadSourceInfo(iDrivNo);
                }
                else
                {
                    m_bSourceDataSame[iDrivNo] = false;
                }

                // PLCに登録しようとしているデータにラベル情報（グローバルラベル＆プロジェクトローカルラベル）が登録している
                // かどうかを返してくる。早くても×CPUでも同一パラメータでないと書き込めないことになる

                if (0 == iMode)
                {
                    // In mode 0 the entry is forced true only when the project has no labels
                    // (m_bIsExistLabel false); with labels, the value read above stands. Any other
                    // mode, such as 1 for label initial-value writing, always forces true.
                    if (false == m_bIsExistLabel)
                    {
                        m_bSourceDataSame[iDrivNo] = true;
                    }
                }
                else
                {
                    m_bSourceDataSame[iDrivNo] = true;
                }

                // The returned code reflects only ReadCallTreeInfo. The source comparison and the
                // mode override change m_bSourceDataSame, not the code.
                return uiRet;
            }
        }
        #endregion
        #region コールツリー情報読込み（コールツリーのオブジェクトを作成すると同時に情報を参照する）
        /// <summary>
        /// コールツリー情報読込み
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <returns>実行結果</returns>
        public uint ReadCallTreeInfo(int iDriveNo = 4)
        {
            // Returns 1 when the service provider yields no read controller. Otherwise it returns
            // the controller's own code for the given drive number, which defaults to 4.
            uint uiRet = 1;

            ServiceProvider sp = new ServiceProvider();
            IPLCDataOperationReadController pri = null;
            sp.ProvideService<IPLCDataOperationReadController>(out pri);
            if (null != pri)
            {
                uiRet = pri.ReadCallTreeInfo(iDriveNo);
            }
            return uiRet;
        }
        #endregion
        #region 入出力設定参照 → 変更判定
        /// <summary>
        /// 入出力設定の参照と → 変更判定
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <returns>true:変更あり、false:変更なし</returns>
        public bool ReadSourceInfo(int iDriveNo = 4)
        {
            // Defaults to false when no read controller is registered, so a missing service reads
            // the same as "no change".
            bool IsCabHasChange = false;

            ServiceProvider sp = new ServiceProvider();
            IPLCDataOperationReadController pri = null;
            sp.ProvideService<IPLCDataOperationReadController>(out pri);
            if (null != pri)
            {
                IsCabHasChange = pri.ReadSourceInfo(iDriveNo);
            }
            return IsCabHasChange;
        }
        #endregion
        #region PLCからメモリカードに関するデータ取得
        /// <summary>
        /// メモリカード取付状態読込み
        /// </summary>
        /// <param name="bReady">メモリカード読込許可</param>
        /// <param name="bProtect">メモリカード書込禁止</param>
        /// <param name="bArea">ファイルコメント表示許可</param>
        /// <param name="bUsing">メモリーカード使用状態</param>
        /// <returns>エラーコード</returns>
        //INTSEL-501 休止画面を表示させた後に、[ファイルの読込み]を実施するとPCの画面が止まる(NT1)
        public int CheckMemCardInstall(out bool bReady, out bool bProtect, out bool bArea, out bool bUsing)
        {
            // All four flags start false and stay false whenever the work-device read fails or the
            // channel cannot be created. Callers must check the returned code before trusting
            // them.
            int iRet = 0;
            bReady = false;
            bProtect = false;
            bArea = false;
            bUsing = false;
            bool IsRetryChanfileConnection = true;//保存チャネル取得チャネルが取得できない間はリトライする

            IDNaviServerLiteProxy dnaviServer = null;
            IDNaviLiteProxy dNavi = null;

            int iTraceCnt = 0;
            // The first channel stays fixed at 50. The second starts at 50 and is raised by
            // iTraceCnt until a pair that does not yet exist is found.
            int iPc_Channel1 = 50;
            int iPc_Channel2 = 50;

            using (PlatformProviderProxy platformProvider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy communicationService = platformProvider.GetCommunicationService();
                dnaviServer = communicationService.GetDNaviServer();

                //保存チャネルが交換できないときはリトライする
                while (IsRetryChanfileConnection)
                {
                    // Probes channel pairs upward. If 50/50 and 50/51 already exist and 50/52 does
                    // not, the loop ends with iTraceCnt at 2, and pair 50/52 is created below. The
                    // loop exits only when IsExistDNavi returns false.
                    IsRetryChanfileConnection = communicationService.IsExistDNavi(iPc_Channel1, (iPc_Channel2 + iTraceCnt));
                    if (IsRetryChanfileConnection)
                    {
                        iTraceCnt++;
                    }
                }

                // The same offset pair is used for CreateDNavi and the final DeleteDNavi, so the
                // channel this call opened is the one it releases.
                dNavi = communicationService.CreateDNavi(iPc_Channel1, iPc_Channel2 + iTraceCnt);
                // When either the navigator or the navigator server proxy is missing, the method
                // returns 1 at once, before the read, release and delete steps.
                if (dNavi == null || dnaviServer == null)
                {
                    iRet = 1;
                    return iRet;
                }

                IDNavi_PcCommOperationLiteProxy pcCommOperation = dNavi.GetDNavi_PcCommOperationProxy();
                ushort[] pusArrData = new ushort[1];
                pusArrData[0] = 0;
                int iReadSize = 1;

                // Reads a single word (iReadSize 1) into pusArrData. All four flags come from bits
                // of that one word.
                iRet = pcCommOperation.WorkDeviceRead(83, 0, ref iReadSize, ref pusArrData);
                if (iRet == 0)
                {
                    // Bit 15 sets bArea, bit 14 bReady, bit 13 bProtect and bit 12 bUsing; lower
                    // bits are ignored. For example, a word of 0x5000 has bits 14 and 12 set, so
                    // bReady and bUsing become true and the other two stay false.
                    ushort usWorkDataSM = pusArrData[0];
                    if (1 == ((usWorkDataSM >> 14) & 1))
                    {
                        bReady = true;
                    }
                    else
                    {
                        bReady = false;
                    }
                    if (1 == ((usWorkDataSM >> 13) & 1))
                    {
                        bProtect = true;
                    }
                    else
                    {
                        bProtect = false;
                    }
                    if (1 == ((usWorkDataSM >> 15) & 1))
                    {
                        bArea = true;
                    }
                    else
                    {
                        bArea = false;
                    }
                    if (1 == ((usWorkDataSM >> 12) & 1))
                    {
                        bUsing = true;
                    }
                    else
                    {
                        bUsing = false;
                    }
                }
                else
                {
                    // On a failed read, the navigator's composite reason code replaces the read
                    // result, so the caller receives that reason code instead of the raw return
                    // value.
                    uint uiReasonCode = 0;
                    dNavi.GetLastCompositeErrorCode(ref uiReasonCode);
                    iRet = (int)uiReasonCode;
                }

                // The operation proxy is released and the channel deleted on both the success and
                // failure paths of the read.
                pcCommOperation.ReleasePCCommOperation();

                communicationService.DeleteDNavi(iPc_Channel1, iPc_Channel2 + iTraceCnt);
            }
            return iRet;
        }
        #endregion

        /// <summary>
        /// ファイル容量、プログラムメモリ容量を取得する際ファイルデータサイズバージョン取得
        /// </summary>
        /// <returns></returns>
        public int GetFileDataSizeVer()
        {
            // WorkDeviceNo99 must contain the operation-mode slot. A list with fewer than
            // OperationMode + 1 entries, including an empty one, yields Ver0 without consulting
            // the PLC's program allocation.
            if (WorkDeviceNo99.Count < (int)WorkAreaIndex99.OperationMode + 1)
            {
                return (int)FileDataSizeVer.Ver0;
            }

            ProgramAllocation prgalloc = ProgramAllocation.Part2;

            bool bProgramAllocation3Part = IsProgramAllocation3PartOnPLC();
            // True only when the operation-mode word has the MultipleCpu bit set, the Standard bit
            // clear, and CheckCpuSupportRunWriteSafety reports no support.
            bool bisSafetyVer7 = ((WorkDeviceNo99[(int)WorkAreaIndex99.OperationMode] & (int)OperationModeFormatType.MultipleCpu) != 0)
                                  && ((WorkDeviceNo99[(int)WorkAreaIndex99.OperationMode] & (int)OperationModeFormatType.Standard) == 0)
                                    && !CheckCpuSupportRunWriteSafety();

            // There are three outcomes. No three-part allocation gives Part2; three-part
            // allocation with the flag above gives Part3ExceptSafety; three-part allocation
            // otherwise gives Part3. The integer of the chosen ProgramAllocation member is
            // returned, while the early exit returns a FileDataSizeVer member, so both enums share
            // one integer result.
            if (!bProgramAllocation3Part)
            {
                prgalloc = ProgramAllocation.Part2;
            }
            else if (bProgramAllocation3Part && bisSafetyVer7 != false)
            {
                prgalloc = ProgramAllocation.Part3ExceptSafety;
            }
            else
            {
                prgalloc = ProgramAllocation.Part3;
            }

            return (int)prgalloc;
        }

        #region ファイル容量、プログラムメモリ容量取得
        /// <summary>    
        /// ファイル容量、プログラムメモリ容量取得    
        /// </summary>    
        /// <param name="szFileName">ファイル名(プロジェクトファイルなら　$PLC_PRJ$|$USER_PRJ$　を指定)</param>
        /// <param name="Kind">ファイル種類</param>
        /// <param name="lFileSize">ファイル容量(取得結果data)</param>
        /// <param name="lProgramMemorySize">プログラムメモリ容量(取得結果data)</param>
        /// <returns>true:取得成功 / false:取得失敗</returns>
        public bool GetFileDataSize(string szFileName, int Kind, ulong ElementID, ProgramDetailSetting DetailSetting, out ulong lFileSize, out ulong lProgramMemorySize, out ulong lRunStep)
        {
            // All outputs are zeroed first, so every early return of false reports a file size,
            // program memory size and run step count of 0.
            bool bRet = false;
            lFileSize = 0;
            lProgramMemorySize = 0;
            lRunStep = 0;

            //------------------------------------
            // ラベル初期値データ存在確認
            //------------------------------------
            if (null == m_LabelInitialDataList)
            {
                // The label initial-data list is built only while the field is null. Later calls
                // reuse the cached list and pass it by reference into every size query.
                m_LabelInitialDataList = new List<ulong>();
                GetLabelInitExist(ref m_LabelInitialDataList);
            }
            //------------------------------------

            ServiceProvider ServiceProvider1 = new ServiceProvider();
            if (null == ServiceProvider1)
            {
                return false;
            }

            IPLCDataOperationWriteController lpIPLCDataOperationWriteController = null;

            ServiceProvider1.ProvideService<IPLCDataOperationWriteController>(out lpIPLCDataOperationWriteController);

            if (null == lpIPLCDataOperationWriteController)
            {
                return false;
            }

            // System monitor kinds are sized locally by GetFileDataSizeActual; every other kind
            // goes to the write controller. Each query calls GetFileDataSizeVer again, so the
            // version follows the current WorkDeviceNo99 contents.
            if ((int)SysFileKind.SystemMonitor == Kind || (int)SysFileKind.SystemMonitorData == Kind)
            {
                bRet = GetFileDataSizeActual(Kind, szFileName, ElementID, ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize, out lProgramMemorySize);
            }
            else
            {
                bRet = lpIPLCDataOperationWriteController.GetFileDataSize(Kind, szFileName, ElementID, 
                    ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize, out lProgramMemorySize);
                //---------- ここから 1210011 対応：//SD//-ST- ----------------------------------------------
                // ST  : ST本体の分を足す
                // FBD : FBD本体部分の分を足す
                if ((int)SysFileKind.StProgram == Kind)
                {
                    // ST, SFC and FB kinds add the size of companion sources to the file size. For
                    // example, an ST program of 1000 plus its source of 200 reports 1200. Each
                    // extra query overwrites bRet and lProgramMemorySize, so both reflect the last
                    // query made, and extra queries pass element ID 0.
                    ulong lFileSize2 = 0;
                    bRet = lpIPLCDataOperationWriteController.GetFileDataSize((int)SysFileKind.StSourceProgram, szFileName, 0,
                        ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize2, out lProgramMemorySize);
                    lFileSize = lFileSize + lFileSize2;
                }
                // SFC(習得)
                if ((int)SysFileKind.Sfc == Kind)
                {
                    ulong lFileSize2 = 0;
                    bRet = lpIPLCDataOperationWriteController.GetFileDataSize((int)SysFileKind.SfcAction, szFileName, 0,
                        ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize2, out lProgramMemorySize);
                    lFileSize = lFileSize + lFileSize2;
                    // SFC adds two companions in turn, SfcAction and then StSourceProgram.
                    // lFileSize2 is reused for each and added after each call.
                    bRet = lpIPLCDataOperationWriteController.GetFileDataSize((int)SysFileKind.StSourceProgram, szFileName, 0,
                        ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize2, out lProgramMemorySize);
                    lFileSize = lFileSize + lFileSize2;
                }
                if ((int)SysFileKind.Fb == Kind)
                {
                    ulong lFileSize2 = 0;
                    bRet = lpIPLCDataOperationWriteController.GetFileDataSize((int)SysFileKind.FbFbdsource, szFileName, 0,
                        ref m_LabelInitialDataList, GetFileDataSizeVer(), out lFileSize2, out lProgramMemorySize);
                    lFileSize = lFileSize + lFileSize2;
                }
                //---------- ここまで 1210011 対応：//SD//-ED ----------------------------------------------

                // プログラムスキャンタイム最適化
                if ((int)SysFileKind.Prg == Kind ||           // ラダー
                    (int)SysFileKind.St == Kind ||            // ST
                    (int)SysFileKind.SfcProgram == Kind ||    // SFC
                    (int)SysFileKind.FbdProgram == Kind ||    // FBD
                    (int)SysFileKind.Com == Kind ||           // Com
                    (int)SysFileKind.Fun == Kind)             // FUN
                {
                    // Run steps are set only for the listed program kinds and only when a
                    // DetailSetting is supplied; otherwise lRunStep stays 0. A project reporting
                    // 25 steps yields 100.
                    if (null != DetailSetting)
                    {
                        lRunStep = DetailSetting.GetRunStepProject(szFileName);
                        // ステップラダー(X10命令)１命令分は、4ステップで算出
                        lRunStep = lRunStep * 4;
                    }
                }
            }
            return bRet;
        }
        #endregion
        #region エラーメッセージ表示
        /// <summary>
        ///  エラーメッセージ表示
        /// </summary>
        /// <param name="uiErrorCode">ナビゲーターのエラーコード</param>
        /// <returns>エラーコード</returns>
        public uint ShowNaviErrorMessage(uint uiErrorCode, IntPtr Handle)
        {
            // Returns 0 from every branch that shows a fixed message or is suppressed. Only the
            // fallback branch can return the controller's non-zero lookup code.
            uint uiRet = 0;

            // The code is recorded before the suppression check, so calls from OpenIF still keep
            // the error even though nothing is shown.
            SetErrorCodeOpenIF(uiErrorCode);
            // OpenIFから呼ばれているときはメッセージを表示しない
            if (m_CalledFromOpenIF == true)
            {
                return uiRet;
            }

            // PLCのROMを使用しているか、PLCの電圧不足か、リボルビング保存ビットが正常に保存できていないため書き込みできません。
            if ((49664 == (uiErrorCode & 0xFFFF)) ||                                                                    //49664 ブートプロジェクト対象ファイルにリボルビングファイルが設定されていいる
                (49665 == (uiErrorCode & 0xFFFF)) ||                                                                    //49665 ブートプロジェクト対象ファイルにブート保存対象外ファイルが設定されていいる
                (49666 == (uiErrorCode & 0xFFFF)) ||                                                                    //49666 ブートプロジェクト対象ファイルにユーザ設定以外のファイルが設定されていいる
                (49669 == (uiErrorCode & 0xFFFF)) ||                                                                    //49669 ブートプロジェクトが未登録

                (16752 == (uiErrorCode & 0xFFFF)) ||  // ROM指定(BootOperation)書き込みで、書きこんでいるときにError
                (16753 == (uiErrorCode & 0xFFFF)) ||  // ROM指定(BootOperation)書き込みで、コンソールUSBで、マルチCPUだったときにError
                (33809 == (uiErrorCode & 0xFFFF)) ||  // PLC標準ROM/メモリ(RomFileOpt)書き込みで、表示器に応用プログラム登録有のError
                (57856 == (uiErrorCode & 0xFFFF)) ||    // PLC標準ROM/メモリ(RomFileOpt)書き込みで、表示器に応用プログラム登録有のError
                (57857 == (uiErrorCode & 0xFFFF)) ||    // PLC標準ROM/メモリ(RomFileOpt)書き込みで、バッテリ低レベルのError
                (57858 == (uiErrorCode & 0xFFFF)) ||    // PLC標準ROM/メモリ(RomFileOpt)書き込みで、メモリカード未挿入のError
                (57861 == (uiErrorCode & 0xFFFF)) ||    // PLC標準ROM/メモリ(RomFileOpt)書き込みで、メモリカード未使用のError
                (51216 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、異常な応用プログラムサイズのError
                (51217 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、目的のアイテムが見つからないError  
                (51218 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、対応していないドライブタイプのError 
                (51219 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、FrCtrl,オプションボードなどのエラー（フラッシュ未熟異常）     
                (51220 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、IOEのエラー            
                (51221 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、IEによる書き込み処理の失敗エラー  
                (51222 == (uiErrorCode & 0xFFFF)) ||  // 応用プログラムロードで、ProtectコントロールONだったときのエラー
                (30736 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、バッテリ低レベルのError
                (30737 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、ライトプロテクトスイッチオン状態のError
                (30738 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、ファイルが多すぎる場合のError
                (30739 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、指定したファイル名が多重登録されている
                (30740 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、ファイルサイズ情報エラー
                (30741 == (uiErrorCode & 0xFFFF)) ||    // メモリカード上のROMへの書込みで、未定義の応用プログラム種別エラー
                (30742 == (uiErrorCode & 0xFFFF)))      // メモリカード上のROMへの書込みで、CPUの未対応ファイル種別エラー
            {
                // This group compares only the low 16 bits of the error code. A code whose low
                // word matches any listed value shows the boot-project message whatever its upper
                // bits are. The later branches compare the full 32-bit value.
                ShowMessage(GXW3StringID.STRID_PLC_DATA_OPE_BOOT_PROJECT_ERROR);
            }
            // ROM運用設定を変更するには、メモリへ書き込む必要があります。
            else if (16856 == uiErrorCode)
            {
                ShowMessage(GXW3StringID.STRID_WriteObjectProtectROM_NOTYSESSEN);
            }
            //ROM(シリアルフラッシュ)記録中にに電源遮断しました
            else if (17449007 == uiErrorCode)
            {
                ShowMessage(GXW3StringID.STRID_SERIALFLASH_PWROFF);
            }
            // MELSEC iQ-F CPU電源内蔵入出力シリーズにて、コントロールデータまたはユーザーデータのファイルサイズが大きいため変換不可
            else if (25174115 == uiErrorCode)
            {
                ShowMessage(GXW3StringID.STRID_PLC_DATA_OPE_NOT_CHANGE);
            }
            // スプレッドシートを使用するデータがあるため変換不可
            else if (25174021 == uiErrorCode)
            {
                ShowMessage(GXW3StringID.STRID_CHANGE_PLC_TYPE_FORMAT_NOTSUPPORT_SPREAD_SHEET);
            }
            // CPUのエラー（その他）はCPUエラーのメッセージにする
            else if (14 == uiErrorCode)
            {
                IHWInfoProvider lpHWInfoProvider;

                // Error 14 picks its message by the redundant-support query. A result of 1 shows
                // the alternative text; any other value shows the standard one.
                new ServiceProvider().ProvideService<IHWInfoProvider>(out lpHWInfoProvider);
                int traceiDrvNo = lpHWInfoProvider.GetSupportInfo((ulong)SuppInfo.HWRev_SupTime, (ulong)HwSupportTime.SupportOnlineData_RedundantCPU);
                if (1 == traceiDrvNo)
                {
                    ShowMessage(GXW3StringID.STRID_DEVERROR14_RD_MSG);
                }
                else
                {
                    ShowMessage(GXW3StringID.STRID_DEVERROR14_MSG);
                }
            }
            // 「MELSEC IQシリーズCPU」以外に対しPLC RUN中書込み(デバイスとラベルを伴う)を行おうとした場合
            else if (17449075 == uiErrorCode)
            {
                // 「MELSEC IQシリーズCPU」以外に対しPLC RUN中書込みを行おうとした場合
                ShowMessageRunWriteBatchErrorDetail();
            }
            else
            {
                // Unlisted codes ask the write controller for a navigator message. Non-empty text
                // is shown, owned by the window wrapped from Handle. Empty text lets the
                // controller show its own message. A failed lookup or a missing controller shows
                // nothing.
                ServiceProvider ServiceProvider1 = new ServiceProvider();
                IPLCDataOperationWriteController lpIPLCDataOperationWriteController = null;

                ServiceProvider1.ProvideService<IPLCDataOperationWriteController>(out lpIPLCDataOperationWriteController);
                if (null != lpIPLCDataOperationWriteController)
                {
                    string sNaviErrMsg;
                    uiRet = lpIPLCDataOperationWriteController.GetNaviErrorMessage(uiErrorCode, out sNaviErrMsg);
                    if (0 == uiRet)
                    {
                        if ("" != sNaviErrMsg)
                        {
                            MainframeWrapper ownerHandle = new MainframeWrapper(Handle);
                            ShowMessage(sNaviErrMsg, ownerHandle);
                        }
                        else
                        {
                            lpIPLCDataOperationWriteController.ShowNaviErrorMessage(uiErrorCode);
                        }
                    }
                }
            }
            return uiRet;
        }
        #endregion

        /// <summary>
        /// デバイスメモリラベルメモリの合計が4Mバイト以上かどうかをチェックする
        /// GXWで読み出せる「デバイス＆ラベルメモリの手段はユーザーメモリバックアップ）」
        /// </summary>
        /// <param name="bCheck">4Mバイト以上ならtrue / 将来、メモリサイズが大きくなる可能性があるので</param>
        /// <returns>実行結果</returns>
        public uint CheckDeviceLabelMemoryRange(out bool bCheck)
        {
            uint uiRet = 0;
            // With these defaults, a missing write controller reports success (0) and leaves
            // bCheck true.
            bCheck = true;      // 4Mバイト以上

            ServiceProvider ServiceProvider1 = new ServiceProvider();
            IPLCDataOperationWriteController lpIPLCDataOperationWriteController = null;

            ServiceProvider1.ProvideService<IPLCDataOperationWriteController>(out lpIPLCDataOperationWriteController);

            if (null != lpIPLCDataOperationWriteController)
            {
                uiRet = lpIPLCDataOperationWriteController.CheckDeviceLabelMemoryRange(out bCheck);
            }

            return uiRet;
        }
        #region デバイスメモリラベルメモリの合計が4Mバイト以上かどうかをチェックする
        /// <summary>
        /// デバイスメモリラベルメモリの合計が4Mバイト以上かどうかをチェックする
        /// GXWで読み出せる「デバイス＆ラベルメモリの手段はユーザーメモリバックアップ）」
        /// </summary>
        /// <param name="bCheck">4Mバイト以上ならtrue / 将来、メモリサイズが大きくなる可能性があるので</param>
        /// <param name="ulParamNotExist">足りなかった分のメモリーサイズ</param>
        /// <returns>実行結果</returns>
        public uint CheckDeviceLabelMemoryRange(out bool bCheck, out ulong ulParamNotExist)
        {
            uint uiRet = 0;
            // As in the single-output overload, a missing controller yields 0, bCheck true and
            // ulParamNotExist 0.
            bCheck = true;      // 4Mバイト以上
            ulParamNotExist = 0;

            ServiceProvider ServiceProvider1 = new ServiceProvider();
            IPLCDataOperationWriteController lpIPLCDataOperationWriteController = null;

            ServiceProvider1.ProvideService<IPLCDataOperationWriteController>(out lpIPLCDataOperationWriteController);

            if (null != lpIPLCDataOperationWriteController)
            {
                uiRet = lpIPLCDataOperationWriteController.CheckDeviceLabelMemoryRange(out bCheck, out ulParamNotExist);
            }

            return uiRet;
        }
        #endregion

        #region プロフィール関連
        /// <summary>
        /// プロジェクト上のプロファイルファイル一覧取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="fileListCalcProfile">ファイル一覧</param>
        /// <returns>実行結果</returns>
        public uint GetFileCalcProfileTreeViewDataList(int iDriveNo, ref ReadPLCFileTreeViewData fileListCalcProfile)
        {
            // Starts as failure, so a null list handle returns the PcOpe_Fail value cast to uint.
            PLCOpeResult iRet = PLCOpeResult.PcOpe_Fail;
            using (CPLCDataList CplcDataListHandle = CPLCDataList.CreateCPLCDataList())
            {
                if( CplcDataListHandle != null )
                { 
                    // Fills fileListCalcProfile.FileList in place for the given drive, using the
                    // fixed $MELPRJ$ calc_profile_ path pattern. Any other result code is passed
                    // back unchanged.
                    iRet = CplcDataListHandle.GetPcFileListCalcProfile(iDriveNo, ref fileListCalcProfile.FileList, @"$MELPRJ$\calc_profile_\");
                    // 対象ファイル無しはOKとする
                    if (PLCOpeResult.Navigator_No_Target == iRet)
                    {
                        iRet = PLCOpeResult.PcOpe_Success;
                    }
                }
            }
            // The PLCOpeResult value itself is the returned code. Callers must compare it with
            // PcOpe_Success converted to uint, not assume that success is 0.
            return (uint)iRet;

        }
        #endregion

        #region 外部データ管理情報読込みによるエラーメッセージ
        /// <summary>
        /// 言語対応
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>id に対応する文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // Delegates to the shared PLCDataOperationMessage instance, so strings and shown
            // messages come from the same source.
            return PLCDataOperationMessage.Instance.GetString(id);
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        /// <param name="id"></param>
        /// <param name="owner"></param>
        public void ShowMessage(GXW3StringID id, IWin32Window owner = null)
        {
            // OpenIOから呼ばれているときはメッセージを表示しない
            if (m_CalledFromOpenIF == true)
            {
                return;
            }

            // 完了メッセージの場合
            if ((int)GXW3StringID.STRID_TITLE_FILE_SEND_COMPLETE_MSG == (int)id)
            {
                // 受信ログからの呼び出し
                if (m_RecLogProjectReadFlag == true)
                {
                    // The completion message is never shown during receive-log reads.
                    return;
                }

                // Otherwise the completion message appears only when the Common option
                // ShowOnlineCompleteMessage is on, as a modal CompleteDlg. The owner argument is
                // not used for this dialog.
                if (true == GetOptionDataBoolValue("ShowOnlineCompleteMessage"))
                {
                    using (CompleteDlg dlg = new CompleteDlg())
                    {
                        dlg.ShowDialog();
                    }
                }
            }
            else
            {
                // Every other id is passed to the shared message instance together with owner,
                // which may be null.
                PLCDataOperationMessage.Instance.ShowMessage(id, owner);
            }
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        /// <param name="messageStr">エラーメッセージ(ナビゲーター文字)</param>
        public void ShowMessage(string messageStr)
        {
            // OpenIOから呼ばれているときはメッセージを表示しない
            if (m_CalledFromOpenIF == true)
            {
                return;
            }

            // Same suppression rule as the other overloads; the text is shown without an owner
            // window.
            PLCDataOperationMessage.Instance.ShowMessage(messageStr, null);
        }

        /// <summary>
        /// エラー情報表示
        /// </summary>
        /// <param name="messageStr">エラーメッセージ(ナビゲーター文字)</param>
        /// <param name="owner">親ウィンドウハンドル</param>
        public void ShowMessage(string messageStr, IWin32Window owner)
        {
            // OpenIOから呼ばれているときはメッセージを表示しない
            if (m_CalledFromOpenIF == true)
            {
                return;
            }

            // Used for navigator text already resolved by the write controller, so no string-table
            // lookup happens here.
            PLCDataOperationMessage.Instance.ShowMessage(messageStr, owner);
        }


        #endregion

#region ファイル初期化
        /// <summary>
        /// ファイル初期化
        /// </summary>
        public void InitializeFileDependInfo()
        {
            // Forwards directly to the controller held in m_lpiPlcDataOperationWriteController,
            // which must already be assigned before this is called.
            m_lpiPlcDataOperationWriteController.InitializeFileDependInfo();
        }
#endregion

#region オプションのブール値情報取得
        /// <summary>
        /// オプションのブール値情報取得
        /// </summary>
        /// <param name="szKey">オプション項目</param>
        /// <returns>ブール値(true:ON / false:OFF)</returns>
        internal static bool GetOptionDataBoolValue(string szKey)
        {
            using (var traceIO = GXTrace<TracePLCDialong>.TraceIO(() => String.Format("GetOptionDataBoolValue({0})", szKey)))
            {
                // Walks from the Project root to its first OptionFolder descendant, then to that
                // folder's Common child, then reads the value stored under szKey. When any step is
                // missing, the result stays false.
                bool ret = false;
                traceIO.SetResult(() => ret);

                // The EntityProvider is disposed when the lookup finishes, whatever path it takes.
                using (EntityProvider Entity = new EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IRoot s_pParent = Entity.FindRoot("Project");

                    if (null != s_pParent)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOptionFolder pOptionFolder = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOptionFolder)((Mileria.GXW3.Entity.Managed.Framework.IElement)s_pParent)
                            .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder);

                        if (null != pOptionFolder)
                        {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption iOptionFolder = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.IOption)((Mileria.GXW3.Entity.Managed.Framework.IElement)pOptionFolder).FindChild("Common");

                            if (null != iOptionFolder)
                            {
                                ret = iOptionFolder[szKey];
                            }

                        }
                    }
                }

                return ret;
            }
        }
#endregion

        //---------- ここから 1210014 対応 200715 ----------------------------------------------
        #region 共通プロジェクト属性の判定

        /// <summary>
        /// 共通プロジェクト属性の判定
        /// </summary>
        /// <returns>属性が存在するかどうかの判定</returns>
        public bool IsSafetyProject()
        {
            // Only the first Project-type node found is examined.
            var nodes = ((Mileria.GXW3.Entity.Managed.Framework.IElement)new EntityProvider().FindRoot("Project")).FindDescendants(
                           Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            if (null != nodes
                && null != nodes[0]
                && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project == nodes[0].Type)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject cproj = nodes[0] as IProject;
                // dwMode == (dwMode & ProjectMode) is true only when every bit of the Safety flag
                // is set in the project mode; other mode bits do not affect the result.
                uint dwMode = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ProjectMode.Safety;

                if (dwMode == (dwMode & cproj.ProjectMode))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // No Project node, or a first node of another type, yields false.
            return false;
        }



        /// <summary>
        /// 安全CPU パラメータをツリー追加
        /// </summary>
        /// <param name="list">対象ファイルリスト格納バッファ</param>
        /// <returns></returns>
        bool AddSafetyCPUParameter(Mileria.GXW3.Entity.Managed.Framework.IElement[] ElementList, System.Collections.Generic.List<FileTreeItemData> list)
        {
            IHWInfoProvider lpHWInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out lpHWInfoProvider);
            int drvno = lpHWInfoProvider.GetSupportInfo((ulong)SuppInfo.HWRev_SupTime, (ulong)HwSupportTime.SupportOnlineData_RedundantCPU);
            
            // エレメントなしならすなおに対象無しでよいはず
            if (null == ElementList)
            {
                // A null element array means there is nothing to add, so the method returns false.
                return false;
            }

            // フォルダのForeach
            foreach (Mileria.GXW3.Entity.Managed.Framework.IElement Folder in ElementList)
            {
                 // フォルダ種類を判定し、アイコンと名前を編集
                TreeItemKind folderkind = TreeItemKind.ProjectFolder;
                // Folders are matched by the exact name ParameterCpuFolder. The first match is
                // added as a SafetyCpuParameter item and the search stops, so at most one item is
                // appended.
                if ("ParameterCpuFolder" == Folder.Name)
                {
                    folderkind = TreeItemKind.SafetyCpuParameter;
                    // 安全局、非安全系（1はじまり）グラウドに配置などにかかわらず、安全ツリーに入っていれば同じ扱い
                    AddFileTreeItem(Folder, folderkind, list);
                    break;
                }
            }

            // Returns true once the array has been scanned, even when no folder matched and the
            // list is unchanged.
            return true;
        }

        #endregion

        /// <summary>
        /// ツリービュー対象のモデル(モジュール)を1つ追加
        /// </summary>
        /// <param name="Element">モデルエレメント</param>
        /// <param name="Kind">モデルエレメント種類</param>
        /// <param name="list">対象ファイルリスト格納バッファ</param>
        /// <returns>追加可否</returns>
        bool AddFileTreeItem(Mileria.GXW3.Entity.Managed.Framework.IElement Element, TreeItemKind Kind, System.Collections.Generic.List<FileTreeItemData> list)
        {
            IHWInfoProvider lpHWInfoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out lpHWInfoProvider);
            int drvno = lpHWInfoProvider.GetSupportInfo((ulong)SuppInfo.HWRev_SupTime, (ulong)HwSupportTime.SupportOnlineData_RedundantCPU);
            if (null == Element)
            {
                // A null element adds nothing and returns false.
                return false;
            }
            string name = Element.Name;
            // The element is cast to IProjectData to read its title. The new item gets the
            // element's name, id and title, and its modification time converted to local time.
            string title = ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)Element).Title;

            // 名前を設定し新規ノード作成
            list.Add(new FileTreeItemData(
                false, Kind,
                name, Element.Id, 0,
                4, title, 
                0, Element.ModifiedDate.ToLocalTime(), true, false));  // fileupdatetime //INTSEL-242 //INTSEL-231 工程解析フォルダを書き込みチェック可能とする。 追加
            // True whenever an item has been appended.
            return true;
        }

        //---------- ここまで 1210014 対応 200715 ----------------------------------------------

        //---------- ここから 1210006 対応 200715 ----------------------------------------------
        #region エレメント判定
        /// <summary>
        /// グローバルラベルかどうかのElement判定
        /// </summary>
        /// <param name="Element">判定対象Element</param>
        /// <param name="Kind">一致すべき"種類"</param>
        /// <returns>true = グローバル一致 false =　グローバル不一致</returns>
        internal bool CheckGlobalLabelElement(IElement Element, TreeItemKind Kind)
        {
            // Each of the three checks needs Kind and Element.Type to name the same label variety.
            // A GlobalLabel kind against a SafetyGlobalLabel element, or any other kind, leaves
            // the result false.
            bool retCheck = false;

            if (Kind == TreeItemKind.GlobalLabel &&
                Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)
            {
                retCheck = true;
            }

            if (Kind == TreeItemKind.SafetyGlobalLabel &&
                Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyGlobalLabel)
            {
                retCheck = true;
            }

            if (Kind == TreeItemKind.SafetyCommonGlobalLabel &&
                Element.Type == Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SafetyCommonGlobalLabel)
            {
                retCheck = true;
            }

            return retCheck;
        }

        #endregion
        //---------- ここまで 1210006 対応 200715 ----------------------------------------------

        /// <summary>
        /// SFC対象判定
        /// </summary>
        private bool ContainsSfcElement(IElement[] eles)
        {

            if (null == eles)
            {
                return false;//空なら、SFCなし
            }

            // Counts elements that are POUs with SFC as their language; elements that are not IPou
            // are ignored. Any count above zero means SFC is present.
            int count = eles.Count(e =>
                {
                    IPou pou = e as IPou;
                    if ((null != pou) &&
                        (POU_LANG_TYPE.SFC == pou.LangType))
                    {
                        return true;
                    }
                    return false;
                }
            );

            if (0 >= count)
            {
                return false;   // SFCなし
            }

            return true;
        }

        /// <summary>
        /// PLCにてSFCプログラムのRUN書込み防止   ret  : true書込みあり  false: 書込みなし
        /// </summary>
        /// <param name="pcWriteInfoList"></param>
        /// <returns></returns>
        protected bool CheckSFCPrg(PcReadWriteItemDataList pcWriteInfoList)
        {
            using (var traceIO = GXTrace<TracePLCDialong>.TraceIO(() => "PLCDataOpeCommonCtrl.CheckSFCPrg()"))
            {
                // Starts true and turns false at the first checked Program item whose element has
                // an SFC program POU among its descendants. A null item list, or no such item,
                // leaves it true.
                bool retCheck = true;

                if (null != pcWriteInfoList.ItemDataList)
                {
                    using (EntityProvider entity = new EntityProvider())
                    {
                        foreach (PcReadWriteItemData item in pcWriteInfoList.ItemDataList)
                        {
                            if (item.Cheked &&
                              (int)TreeItemKind.Program == item.Kind)
                            {
                                // IElement を作れるか？
                                var elem = entity.FindElement(item.ElementID);
                                // Items whose element ID no longer resolves are skipped rather
                                // than treated as SFC.
                                if (null != elem)
                                {
                                    var elems = elem.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.PrgPou);
                                    if (ContainsSfcElement(elems))
                                    {
                                        retCheck = false;
                                        // Scanning stops at the first SFC find; later items are
                                        // not examined.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                return retCheck;
            }
        }

        /// <summary>
        /// RUN中書込み可能ファイルのみ抽出
        /// </summary>
        /// <param name="stPcReadWriteItemDataList">転送対象ファイルリスト</param>
        /// <param name="bRunWriteAllFile">RUN中書込みすべてのファイル機能実行有無</param>
        private void PLCRunWriteListConv(ref PcReadWriteItemDataList stPcReadWriteItemDataList, bool bRunWriteAllFile)
        {
            using (var traceIO = GXTrace<TracePLCDialong>.TraceIO(() => "PLCDataOpeCommonCtrl.PLCRunWriteListConv()"))
            {
                if (stPcReadWriteItemDataList.ItemDataList != null)
                {
                    // Items to drop are gathered first and removed after the loop. Removing from
                    // ItemDataList while iterating it with foreach would throw
                    // InvalidOperationException.
                    List<PcReadWriteItemData> delItemDataList = new List<PcReadWriteItemData>();
                    
                    // CPUがRUN中の書込み対象や安全CPUかどうかを、毎回PLCから情報を読む必要はないので一時的に登録しておく
                    // システムプロテクト設定異常時のRUN中書込み対象プログラム最適化のためのWDNo107読出部もここに入れるように INTSEL-186
                    m_lpiPlcDataOperationWriteController.GetWorkDevice107FromPLC(ref WorkDeviceNo107);

                    // WorkDeviceNo107 is refreshed from the PLC once per call, before any item is
                    // judged.
                    foreach (PcReadWriteItemData item in stPcReadWriteItemDataList.ItemDataList)
                    {
                        if (item.Cheked)
                        {
                            // Checked parameter items are always removed, whatever
                            // bRunWriteAllFile says. Unchecked items are never removed by any rule
                            // in this loop.
                            if ((int)TreeItemKind.ParameterIO == item.Kind
                              || (int)TreeItemKind.ParameterCPU == item.Kind
                              || (int)TreeItemKind.ParameterModuleFolder == item.Kind)
                            {
                                delItemDataList.Add(item);
                                continue;
                            }
                        }

                        // 「RUN中書き込み可能な全てのファイルを書込む」機能が無効なときはファイルの絞り込みを実行
                        if (!bRunWriteAllFile)
                        {
                            // Narrowing applies only when the PLC's symbolic-info presence matches
                            // the write format. Mode 0 narrows when the PLC has symbolic info; any
                            // other mode narrows when the PLC lacks it.
                            bool bPLCPrgFormat = (0 == m_SymbolicInfoWriteMode);
                            if (IsExistSymbolicInfoOnPLC() == bPLCPrgFormat)
                            {
                                if (item.Cheked)
                                {
                                    // Under that condition, checked structure, global and local
                                    // label items and FB items are dropped.
                                    if ((int)TreeItemKind.StructLabel == item.Kind
                                      || (int)TreeItemKind.GlobalLabel == item.Kind
                                      || (int)TreeItemKind.LocalLabel == item.Kind
                                      || (int)TreeItemKind.Fb == item.Kind)
                                    {
                                        delItemDataList.Add(item);
                                        continue;
                                    }
                                }
                                //----------
                                // [安全CPU]
                                // ＨＤＤ上で　アイテムIDのidx を、RUN中書込みしない時だけ該当するようにしておく
                                //----------
                                if (item.Cheked && IsRunWriteSafetyFileNonProgram(item.Kind, true))
                                {
                                    // Checked safety non-program files are dropped when
                                    // IsRunWriteSafetyFileNonProgram reports them for a RUN write.
                                    delItemDataList.Add(item);
                                    continue;
                                }
                            }
                        }
                    }

                    foreach (PcReadWriteItemData delItemData in delItemDataList)
                    {
                        // List.Remove drops the first equal entry, so each gathered item is
                        // removed once from the caller's list, which is changed in place.
                        stPcReadWriteItemDataList.ItemDataList.Remove(delItemData);
                    }
                }
            }
        }
    }
}
