/*
 * Relays dialog requests for reading program data, step sizes, folder operations, error text and
 * unit-parameter file lists to controllers that are resolved through a fresh ServiceProvider on
 * every call, so no controller is cached between calls. Several entries check m_bMemCardReadWrite
 * first and switch to a memory-card controller, which works on the folder held by the
 * MemCardOperationDlg in m_PcReadWriteDlg. GetSystemMonitorData opens a temporary DNavi
 * connection, pulls several word arrays of system information, and turns them into "address:name"
 * strings. The CheckSupportUnit and CheckSimpleMotionUnit helpers it uses all search the shared
 * stProfileUnitInfoArray table. ConfigureProfinetEntity finds or creates a settings element in the
 * entity tree and writes a progress flag into it.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

//関数間の素通しが煩雑になるため社内に提示する
//一旦素通しをするだけのクラスを作っておき
//その中から移譲する形式を取ることにする
namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作ダイアログのインスタンスを管理するクラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrl : PLCDataOperationCommonCtrlBase, IPLCDataOperation, Mileria.GXW3.ServiceBus.Managed.Dialog.IDialog, System.IDisposable
    {
        #region ClassLibrary版PLCデータ操作ダイアログ入り口処理(実行用メモリ関連機能の処理)
        /// <summary>
        /// 実行用メモリからプログラム・パラメータを取得し、指定したフォルダに保存する(サイズ取得エントリあり)
        /// </summary>
        /// <param name="iKind">ファイルの種類(0:プログラム,1:パラメータ,2:サンプリングトレースデータ)</param>
        /// <param name="szFileName">格納ファイル名</param>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="lFileSize">プログラムサイズ：ヘッダー部除く(出力)</param>
        /// <param name="lFileOtherSize">プログラムヘッダー部サイズ(出力)</param>
        /// <returns></returns>
        public uint ReadBinaryFromProgramOnline(int iKind, String szFileName, int iDriveNo, out ulong lFileSize, out ulong lFileOtherSize)
        {
            // Starts at GX_NG and zero sizes, so a caller that gets no read controller sees a
            // failure code with both out sizes at 0.
            uint ret = ErrorDefMan.GX_NG;
            lFileSize = 0;
            lFileOtherSize = 0;

            // A new provider is built for each call, and the controller it hands back is used only
            // inside this method.
            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationReadController readController = null;
            provider.ProvideService(out readController);
            // ProvideService may leave the controller null; in that case the method skips the read
            // and returns the GX_NG default.
            if (readController != null)
            {
                // Passes the value of GetFileDataSizeVer() on to the controller; the two out sizes
                // come straight from the controller's result.
                ret = readController.ReadBinaryFromProgramOnline(iKind, szFileName, iDriveNo, GetFileDataSizeVer(), out lFileSize, out lFileOtherSize);
            }

            return ret;
        }

        /// <summary>
        /// 実行用メモリからプログラム・パラメータを取得し、指定したフォルダに保存する(サイズ取得エントリあり)
        /// </summary>
        /// <param name="iKind">ファイルの種類(0:プログラム,1:パラメータ,2:サンプリングトレースデータ)</param>
        /// <param name="szFileName">格納ファイル名</param>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="lFileSize">プログラムサイズ：ヘッダー部除く(出力)</param>
        /// <param name="lFileOtherSize">プログラムヘッダー部サイズ(出力)</param>
        /// <param name="lSrcInfoSize">ヘッダー以降の情報ファイルのサイズ(出力)</param>
        /// <returns></returns>
        public uint ReadBinaryFromProgramOnline(
            int iKind,
            String szFileName,
            int iDriveNo,
            out ulong lFileSize,
            out ulong lFileOtherSize,
            out ulong lSrcInfoSize)
        {
            // Same defaults as the five-argument overload, plus lSrcInfoSize, which is also left
            // at 0 when no controller is found.
            uint ret = ErrorDefMan.GX_NG;
            lFileSize = 0;
            lFileOtherSize = 0;
            lSrcInfoSize = 0;


            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationReadController readController = null;
            provider.ProvideService(out readController);
            if (readController != null)
            {
                // The only difference from the other overload is the extra out size for the
                // information data that follows the header.
                ret = readController.ReadBinaryFromProgramOnline(iKind, szFileName, iDriveNo, GetFileDataSizeVer(), out lFileSize, out lFileOtherSize, out lSrcInfoSize);
            }

            return ret;
        }

        /// <summary>
        /// DebugHelper library test function.
        /// </summary>
        /// <param name="iKind"></param>
        /// <param name="szFileName"></param>
        /// <param name="iDriveNo"></param>
        /// <returns></returns>
        internal ProgramSizeContainer ReadBinaryFromProgramOnlineEx(
            int iKind, 
            String szFileName, 
            int iDriveNo)
        {
            // Locals for the three out sizes; they are passed by out to the six-argument overload
            // below.
            ulong lFileSize = 0;
            ulong lFileOtherSize = 0;
            ulong lSrcInfoSize = 0;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationReadController readController = null;
            provider.ProvideService(out readController);

            // C# evaluates arguments left to right, so the read runs before lFileSize,
            // lFileOtherSize and lSrcInfoSize are read, and the container receives the filled
            // sizes along with the result code.
            return new ProgramSizeContainer(
                ReadBinaryFromProgramOnline(iKind, szFileName, iDriveNo, out lFileSize, out lFileOtherSize, out lSrcInfoSize),
                lFileSize,
                lFileOtherSize,
                lSrcInfoSize);
        }

        /// <summary>
        /// 指定した機能を実行する
        /// </summary>
        /// <returns></returns>
        public bool StartRelatedfunction(int nFunctionNo)
        {
            // The result is false both when no write controller is available and when the
            // controller reports failure.
            bool ret = false;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationWriteController writeController = null;
            provider.ProvideService(out writeController);
            if (writeController == null)
            {
                return false;
            }

            // nFunctionNo is passed through unchanged; its meaning is left to the write
            // controller.
            ret = writeController.StartRelatedfunction(nFunctionNo);

            return ret;
        }

        /// <summary>
        /// 実行用メモリの各プログラムのステップサイズ取得
        /// </summary>
        /// <param name="iKind">プログラムデータの種類(0:実行用,1:参照用(ファイル同期を行わない),2:参照用(ファイル同期を行う) [ワークエリア分])</param>
        /// <param name="nDriveNo">ドライブ番号</param>
        /// <param name="szFileName">プログラム名(ファイル名.拡張子)</param>
        /// <param name="ulStepSize">ステップ数(プログラム１つにつき最大ソースサイズ8000kB分のステップ数)</param>
        /// <returns>戻り値</returns>
        public uint GetRunProgramStepSize(
            int iKind,
            int nDriveNo,
            string szFileName,
            out ulong ulStepSize)
        {
            // NORMAL is only a starting value; every path below replaces it with the controller's
            // result or an error code.
            uint ret = ErrorDefMan.NORMAL;
            ulStepSize = 0;

            // In memory-card mode the request goes to the memory-card controller, and nDriveNo is
            // dropped because that path uses the card data folder instead.
            if (m_bMemCardReadWrite)
            {
                return GetRunProgramStepSizeMC(iKind, szFileName, out ulStepSize);
            }

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationReadController readController = null;
            provider.ProvideService(out readController);

            // A missing read controller yields GX_NG with ulStepSize still 0.
            if (readController == null)
            {
                return ErrorDefMan.GX_NG;
            }
            
            ret = readController.GetRunProgramStepSize(iKind,nDriveNo,szFileName,out ulStepSize);
            
            return ret;
        }
        /// <summary>
        /// Convenience form that returns only the step count and discards the result code. A failed
        /// call and a program with zero steps both give 0, so a caller that needs to tell them
        /// apart must use GetRunProgramStepSize.
        /// </summary>
        public ulong GetRunProgramStepSizeEx(
            int iKind,
            int nDriveNo,
            string szFileName)
        {
            ulong result = 0;
            GetRunProgramStepSize(iKind, nDriveNo, szFileName, out result);
            return result;
        }

        #region ClassLibrary版PLCデータ操作ダイアログ出口処理
        /// <summary>
        /// [メモリカードファイル]実行用メモリの各プログラムのステップサイズ取得
        /// </summary>
        /// <param name="iKind">プログラムデータの種類(0:実行用,1:参照用(ファイル同期を行わない),2:参照用(ファイル同期を行う) [ワークエリア分])</param>
        /// <param name="szFileName">プログラム名(ファイル名.拡張子)</param>
        /// <param name="ulStepSize">ステップ数(プログラム１つにつき最大ソースサイズ8000kB分のステップ数)</param>
        /// <returns>戻り値</returns>
        private uint GetRunProgramStepSizeMC(
            int iKind,
            string szFileName,
            out ulong ulStepSize)
        {
            uint ret = ErrorDefMan.NORMAL;
            ulStepSize = 0;

            // The cast assumes that m_PcReadWriteDlg holds a MemCardOperationDlg whenever
            // memory-card mode is on; its folder path is the source for the step-size lookup.
            MemCardOperationDlg cardDlg = (MemCardOperationDlg)(m_PcReadWriteDlg);
            // An empty folder path returns the fixed code 19 before any controller is requested.
            if ("" == cardDlg.szMemCardDataFolderPass)
            {
                ret = 19;
                return ret;
            }

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationMemCardReadController readController = null;
            provider.ProvideService(out readController);

            if (readController == null)
            {
                return ErrorDefMan.GX_NG;
            }

            // The folder path comes from the dialog, not from the caller, so this result depends
            // on the folder the dialog currently has selected.
            ret = readController.GetRunProgramStepSizeMC(
                iKind,
                cardDlg.szMemCardDataFolderPass,
                szFileName,
                out ulStepSize);

            return ret;
        }
        #endregion

        ///ClassLibrary版PLCデータ操作ダイアログ追加機能(ファイル・フォルダ関連機能処理)

        /// <summary>
        /// フォルダ操作(名称変更・作成・削除)
        /// </summary>
        /// <param name="nDriveNo">ドライブNO</param>
        /// <param name="szTargetFolderPass">フォルダ名(改名前のフォルダ名名)</param>
        /// <param name="szRemoveFolderPass">新フォルダ名</param>
        /// <param name="nOperation">操作内容(名称変更・作成・削除)</param>
        /// <returns>結果(ErrorDef.h参照)</returns>
        public uint FolderOperation(int nDriveNo, string szTargetFolderPass, string szRemoveFolderPass, int nOperation)
        {
            // The controller is requested first, so a missing write controller ends the call with
            // GX_NG before any redundant-controller work starts.
            uint ret = ErrorDefMan.NORMAL;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController == null)
            {
                return ErrorDefMan.GX_NG;
            }

            IRedundantController RedundantController = null;
            // CreateRedundantCtrl fills RedundantController through ref. Any non-NORMAL result is
            // collapsed to GX_NG rather than passed on.
            ret = CreateRedundantCtrl(ref RedundantController);
            if (ret != ErrorDefMan.NORMAL)
            {
                return ErrorDefMan.GX_NG;
            }

            // ユーザフォルダ削除操作フラグ
            int iUserDelFlag = 0;
            // Only iUserDelFlag decides the route below; the other two flags are filled by
            // GetDuplexCpuInfo but not read in this method.
            int iInvalidUserDelFlag = 0;
            int iAsycnWaitFlag = 0;

            // Unlike the failure of CreateRedundantCtrl, an error from this query is returned
            // unchanged to the caller.
            ret = RedundantController.GetDuplexCpuInfo(
                        ref iUserDelFlag,
                        ref iInvalidUserDelFlag,
                        ref iAsycnWaitFlag);

            if (ret != ErrorDefMan.NORMAL)
            {
                return ret;
            }

            // 両系CPU時対応
            if (1 == iUserDelFlag)
            {
                // When the flag is exactly 1, the folder operation goes through the redundant
                // controller; any other value, including 0, uses the plain write controller.
                ret = RedundantController.FolderOperation(nDriveNo, szTargetFolderPass, szRemoveFolderPass, nOperation);
            }
            else
            {
                ret = writeController.FolderOperation(nDriveNo, szTargetFolderPass, szRemoveFolderPass, nOperation);
            }
            return ret;
        }

        /// <summary>
        /// フォルダ削除の進捗状況取得
        /// </summary>
        /// <param name="uiProgress">削除進捗状況</param>
        /// <returns>結果(ErrorDef.h参照)</returns>
        public uint GetProgressForFolderDelete(out uint uiProgress)
        {
            uiProgress = 0;
            // Without a controller the progress stays 0 and the result is GX_NG.
            uint ret = ErrorDefMan.GX_NG;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                ret = writeController.GetProgressForFolderDelete(out uiProgress);
            }
            return ret;
        }
        /// <summary>
        /// フォルダ削除のキャンセル
        /// </summary>
        /// <param name="nDriveNo">ドライブNO</param>
        /// <returns>結果(ErrorDef.h参照)</returns>
        public uint DeleteDirectoryCancel(int nDriveNo)
        {
            // Returns NORMAL when no controller is available, so a cancel request with nothing to
            // talk to still reports success, unlike GetProgressForFolderDelete, which reports
            // GX_NG in that case.
            uint ret = ErrorDefMan.NORMAL;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationUserDataWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                ret = writeController.DeleteDirectoryCancel(nDriveNo);
            }
            return ret;
        }

        /// <summary>
        /// 指定したモジュールの操作対象箇所だけを実行用メモリから取得し、指定したフォルダに保存する(サイズ取得エントリあり)
        /// </summary>
        /// <param name="ElementID">取得するプログラムエレメントのID</param>
        /// <param name="ulPrgSize">プログラムサイズ：ヘッダー部除く(出力)</param>
        /// <param name="ulOtherPrgSize">プログラムヘッダー部サイズ(出力)</param>
        /// <returns></returns>
        public bool ReadBinaryFromProgramMidCode(
            ulong ElementID,
            out ulong ulPrgSize,
            out ulong ulOtherPrgSize)
        {
            // Starts as true, so a missing write controller gives true with both sizes at 0; only
            // the controller can make the result false.
            bool ret = true;
            ulPrgSize = 0;
            ulOtherPrgSize = 0;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                // GetFileDataSizeVer() is forwarded here as well, so the mid-code read and the
                // online read use the same size-format value.
                ret = writeController.ReadBinaryFromProgramMidCode(
                    ElementID,
                    GetFileDataSizeVer(),
                    out ulPrgSize,
                    out ulOtherPrgSize);
            }
            return ret;
        }

        /// <summary>
        /// 指定したモジュールの操作対象箇所だけを実行用メモリから取得し、指定したフォルダに保存する(サイズ取得エントリあり)
        /// </summary>
        /// <param name="ElementID">取得するプログラムエレメントのID</param>
        /// <param name="ulPrgSizeHeader">ヘッダサイズ</param>
        /// <param name="ulPrgSize">プログラムサイズ：ヘッダー部除く(出力)</param>
        /// <param name="ulOtherPrgSize">プログラムヘッダー部サイズ(出力)</param>
        /// <param name="ulSrcInfoSize">ヘッダー以降の情報ファイルのサイズ(出力)</param>
        /// <returns></returns>
        public bool ReadBinaryFromProgramMidCode(
            ulong ElementID,
            out ulong ulPrgSizeHeader,
            out ulong ulPrgSize,
            out ulong ulOtherPrgSize,
            out ulong ulSrcInfoSize)
        {
            // Same true default as the three-size overload; all four out sizes stay 0 when no
            // controller is found.
            bool ret = true;
            ulPrgSizeHeader = 0;
            ulPrgSize = 0;
            ulOtherPrgSize = 0;
            ulSrcInfoSize = 0;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                // This overload also reports a header size and a source-information size, in that
                // order after ElementID and the size-format value.
                ret = writeController.ReadBinaryFromProgramMidCode(
                        ElementID,
                        GetFileDataSizeVer(),
                        out ulPrgSizeHeader,
                        out ulPrgSize,
                        out ulOtherPrgSize,
                        out ulSrcInfoSize);
            }
            return ret;
        }
        #region ClassLibrary版PLCデータ操作ダイアログ出口処理
        /// <summary>
        /// エラー文言の取得
        /// </summary>
        /// <returns>文言</returns>
        public string GetErrorString()
        {
            // In memory-card mode the message comes from the memory-card write controller instead
            // of the normal one.
            if (m_bMemCardReadWrite)
            {
                return GetErrorStringMC();
            }

            // Returns an empty string when no controller is available, which is the same value a
            // caller gets when there is no error text.
            string szErrString = "";

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                szErrString = writeController.GetErrorString();
            }
            return szErrString;
        }

        /// <summary>
        /// [メモリカードファイル]エラー文言の取得
        /// </summary>
        /// <returns>文言</returns>
        private string GetErrorStringMC()
        {
            // Mirrors GetErrorString, but asks IPLCDataOperationMemCardWriteController for the
            // text.
            string szErrString = "";

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationMemCardWriteController writeController = null;
            provider.ProvideService(out writeController);

            if (writeController != null)
            {
                szErrString = writeController.GetErrorString();
            }
            return szErrString;
        }
        #endregion

        #endregion

        /// <summary>
        /// CPUに実装されているユニットの情報（名称と入出力信号）を取得する
        /// </summary>
        /// <param name="szUnitNameList">装着ユニット名と入出力信号</param>
        /// <returns>results</returns>
        public uint GetSystemMonitorData(out List<string> szUnitNameList, out List<string> szUnitNameListQ)
        {
            #region Trace Logging
            // The trace scope wraps the whole method, and disposing it at the end of the using
            // block closes the trace entry on every return path.
            using(var traceScope = Utility.Managed.Online.GXTrace.GXTrace<Utility.Managed.Online.GXTrace.TracePLCDialong>
                .TraceIO(() => "GetSystemMonitorData(...)")) // NOXLATE
            {
                int iRet = 0;
                // The lambda captures iRet itself, so the trace records whatever value iRet holds
                // when the scope ends, including the early return of 1.
                traceScope.SetResult(()=>iRet);
            #endregion
                bool bFind = true;

                // nConNo counts how many connection sub-IDs starting at nConIDSub are already in
                // use.
                int nConNo = 0;

                int nConID = 50;
                int nConIDSub = 50;

                // The CPU series is read once here and later decides whether the extra queries run
                // and how each unit is classified.
                int iCpuSeries = GetCpuSeries();

                // Both lists are created before any failure check, so callers always get non-null,
                // possibly empty lists, even when the method returns an error.
                szUnitNameList = new List<string>();
                szUnitNameListQ = new List<string>();

                IDNaviServerLiteProxy server = null;
                IDNaviLiteProxy natvi = null;

                // IHWInfoProvider
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iHWInfoProvider = null;
                // The hardware-info support value picks between the two query sets and the two
                // parsing schemes below; only the value 1 selects the first scheme.
                ServiceProvider provHWInf = new ServiceProvider();
                provHWInf.ProvideService(out iHWInfoProvider);
                int iSSCSupportSts = iHWInfoProvider.GetSupportInfo(1, 26300);

                using (PlatformProviderProxy proxy = new PlatformProviderProxy())
                {
                    var comService = proxy.GetCommunicationService();

                    server = comService.GetDNaviServer();
                    // Probes sub-IDs 50, 51, 52 and so on until one is free. For example, if 50/50
                    // and 50/51 exist, nConNo ends at 2 and the new connection uses 50/52.
                    while (bFind)
                    {
                        bFind = comService.IsExistDNavi(nConID, nConIDSub + nConNo);
                        if (bFind)
                        {
                            nConNo++;
                        }
                    }

                    // The same ID pair (nConID, nConIDSub + nConNo) is used again for DeleteDNavi
                    // below, so nConNo must not change between here and there.
                    natvi = comService.CreateDNavi(nConID, nConIDSub + nConNo);
                    // Either a failed connection or a missing server returns 1 before any system
                    // information is requested.
                    if (natvi == null || server == null)
                    {

                        iRet = 1;
                        return (uint)iRet;
                    }
                    IDNavi_PcHighSpeedOperationLiteProxy pcHighOperation = null;
                    int iLen = 0;
                    // All system-information queries below go through this high-speed operation
                    // proxy, which is released once the queries are done.
                    pcHighOperation = natvi.GetDNavi_PcHighSpeedOperationProxy();

                    // Each array stays null until its query is sized; only usData is filled in the
                    // hardware-support case, while the other arrays are filled only on the path
                    // that needs them.
                    ushort[] usData = null;
                    ushort[] usData3C = null;
                    ushort[] usData01 = null;
                    ushort[] usData09 = null;
                    ushort[] usData11 = null;

                    ushort nLinkA1 = 0;

                    // Stays -1 unless the query that fills usData09 succeeds, so a unit record can
                    // pass the format check below only on that path.
                    int nFormatType = -1;

                    #region ProjectMerge 2011/03/02 ProFX専対応を取り込み
                    if (1 == iSSCSupportSts)
                    {
                        // Each query runs twice. The first call, with a null array, returns the
                        // byte length in iLen. The array is then allocated as iLen / 2 words and
                        // the call is repeated to fill it; for example, 200 bytes gives a 100-word
                        // buffer.
                        iRet = pcHighOperation.GetSystemInformationData(0x701, ref iLen, ref usData);
                        if (iRet == ErrorDefMan.NORMAL)
                        {
                            usData = new ushort[iLen / 2];
                            iRet = pcHighOperation.GetSystemInformationData(0x701, ref iLen, ref usData);
                        }
                    }
                    else
                    {
                        // Without hardware support, the unit record table is read first, and each
                        // further query runs only if the previous one succeeded, so iRet holds the
                        // first failure.
                        iRet = pcHighOperation.GetSystemInformationData(0x335, ref iLen, ref usData);
                        if (iRet == ErrorDefMan.NORMAL)
                        {
                            usData = new ushort[iLen / 2];
                            iRet = pcHighOperation.GetSystemInformationData(0x335, ref iLen, ref usData);
                            if (iRet == ErrorDefMan.NORMAL)
                            {

                                // Request size.
                                iLen = 0;

                                // This branch sits inside the case where the support value is not
                                // 1, so the second query code of each pair is the one used here.
                                if (1 == iSSCSupportSts)
                                {
                                    iRet = pcHighOperation.GetSystemInformationData(0x333, ref iLen, ref usData3C);
                                }
                                else
                                {
                                    iRet = pcHighOperation.GetSystemInformationData(0x233, ref iLen, ref usData3C);
                                }
                                if (iRet == ErrorDefMan.NORMAL)
                                {
                                    // usData3C receives one word per unit record; its entries
                                    // become the unit addresses printed below.
                                    usData3C = new ushort[iLen / 2];
                                    if (1 == iSSCSupportSts)
                                    {
                                        iRet = pcHighOperation.GetSystemInformationData(0x333, ref iLen, ref usData3C);
                                    }
                                    else
                                    {
                                        iRet = pcHighOperation.GetSystemInformationData(0x233, ref iLen, ref usData3C);
                                    }
                                    if (iRet == ErrorDefMan.NORMAL)
                                    {

                                        // Request size.
                                        iLen = 0;

                                        if (1 == iSSCSupportSts)
                                        {
                                            iRet = pcHighOperation.GetSystemInformationData(0x332, ref iLen, ref usData01);
                                        }
                                        else
                                        {
                                            iRet = pcHighOperation.GetSystemInformationData(0x232, ref iLen, ref usData01);
                                        }
                                        if (iRet == ErrorDefMan.NORMAL)
                                        {
                                            // usData01 holds one unit code per record, and these
                                            // codes are the input to the CheckSupportUnit and
                                            // CheckSimpleMotionUnit lookups.
                                            usData01 = new ushort[iLen / 2];
                                            if (1 == iSSCSupportSts)
                                            {
                                                iRet = pcHighOperation.GetSystemInformationData(0x332, ref iLen, ref usData01);
                                            }
                                            else
                                            {
                                                iRet = pcHighOperation.GetSystemInformationData(0x232, ref iLen, ref usData01);
                                            }
                                            // The two extra queries for usData09 and usData11 run
                                            // only when the CPU is not of the LH series; the LH
                                            // branch below never reads those arrays.
                                            if (iRet == ErrorDefMan.NORMAL
                                                && 1 != iSSCSupportSts
                                                && Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries != iCpuSeries)
                                            {

                                                // Request size.
                                                iLen = 0;

                                                iRet = pcHighOperation.GetSystemInformationData(0x201, ref iLen, ref usData09);
                                                if (iRet == ErrorDefMan.NORMAL)
                                                {
                                                    usData09 = new ushort[iLen / 2];
                                                    iRet = pcHighOperation.GetSystemInformationData(0x201, ref iLen, ref usData09);
                                                    if (iRet == ErrorDefMan.NORMAL)
                                                    {
                                                        // Only the first word of usData09 is used. Its top
                                                        // four bits give the format type; for example,
                                                        // 0x2A10 >> 12 = 2.
                                                        nLinkA1 = usData09[0];
                                                        nFormatType = nLinkA1 >> 0xc;

                                                        // Request size.
                                                        iLen = 0;

                                                        // usData11 is filled only when the format type has
                                                        // been read, and the per-unit format check compares
                                                        // it against that value.
                                                        iRet = pcHighOperation.GetSystemInformationData(0x231, ref iLen, ref usData11);
                                                        if (iRet == ErrorDefMan.NORMAL)
                                                        {
                                                            usData11 = new ushort[iLen / 2];
                                                            iRet = pcHighOperation.GetSystemInformationData(0x231, ref iLen, ref usData11);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    // The proxy is released and the connection deleted before iRet is checked, so
                    // a failed query still cleans up the DNavi connection.
                    pcHighOperation.ReleasePCHighSpeedOperation();

                    comService.DeleteDNavi(nConID, nConIDSub + nConNo);

                    // Any query failure is returned as is, and both lists stay empty.
                    if (iRet != ErrorDefMan.NORMAL)
                    {
                        return (uint)iRet;
                    }

                    #region ProjectMerge 2011/03/02 ProFX専対応を取り込み (#31428)
                    if (1 == iSSCSupportSts)
                    {
                        // In this layout each unit slot spans 4 words, and the code for slot i
                        // sits at word i * 4 + 1.
                        uint SSCHostUnitNum = 4;
                        bool bUnit = false;

                        // Slots 1 to 16 give word indexes 5 to 65; slot 0 is not read.
                        for (uint i = 1; i <= 16; i++)
                        {
                            string szTypeName = "";

                            uint iIndex = (i * SSCHostUnitNum) + 1;
                            // bUnit is passed by ref and the lookup may set it to true; the value
                            // carries over between slots because it is never reset inside the
                            // loop.
                            if (!CheckSupportUnit(usData[iIndex], ref szTypeName, ref bUnit))
                            {
                                continue;
                            }

                            // The slot number is written as two hex digits, so slot 10 gives "0A:"
                            // and slot 16 gives "10:".
                            szUnitNameList.Add(i.ToString("X2") + ":" + szTypeName);
                        }
                    }
                    else
                    {
                        // iPos walks usData record by record, and iIndex counts records so that
                        // the same record can be found in the parallel arrays usData01, usData3C
                        // and usData11.
                        ushort iModelCode = 0;
                        uint iPos = 0;
                        uint iIndex = 0;

                        // Item offset.
                        uint iItemNum = 20;

                        // Each record starts with a word that is both a model code and the count
                        // of words that follow it; the loop stops once iPos reaches the end of
                        // usData.
                        while (iPos < usData.Length)
                        {
                            string szTypeName = "";

                            iModelCode = usData[iPos];

                            // Offset.
                            iPos += iItemNum;

                            if (25 == iModelCode)
                            {
                                iPos -= 4;
                            }

                            // Up to nine words are read, giving at most 18 characters; words that
                            // are 0 are skipped entirely.
                            for (uint k = 0; k < 9; k++)
                            {
                                if (0 != usData[iPos + k])
                                {
                                    // Each word holds two characters, low byte first. Bytes 255
                                    // and 32 are dropped, so 0x4241 gives "AB" and 0x2041 gives
                                    // just "A".
                                    if (255 != (ushort)(255 & usData[iPos + k]) && 32 != (ushort)(255 & usData[iPos + k]))
                                    {
                                        szTypeName += ((char)(255 & usData[iPos + k])).ToString();
                                    }
                                    if (255 != (ushort)((65280 & usData[iPos + k]) >> 8) && 32 != (ushort)((65280 & usData[iPos + k]) >> 8))
                                    {
                                        szTypeName += ((char)((65280 & usData[iPos + k]) >> 8)).ToString();
                                    }
                                }
                            }

                            // Record 0 is skipped because iIndex starts at 0, and so are records
                            // with an empty name; a unit is listed only from the second record on.
                            if (0 < iIndex && !String.IsNullOrEmpty(szTypeName))
                            {
                                if (1 == iSSCSupportSts)
                                {
                                    if (CheckSimpleMotionUnit(usData01[iIndex]))
                                    {
                                        szUnitNameList.Add(usData3C[iIndex].ToString("X2") + ":" + szTypeName);
                                    }
                                }
                                else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries == iCpuSeries)
                                {
                                    // For LH-series CPUs a unit is listed when either the LH unit
                                    // check or the simple-motion check accepts its code; usData11
                                    // is not consulted.
                                    int iUnitSeries = 0;
                                    if (CheckSupportUnitL(usData01[iIndex], out iUnitSeries))
                                    {
                                        ushort usConvAddress = usData3C[iIndex];
                                        // The address word is shifted left by 4 and cut back to 16
                                        // bits. For example, 0x0002 becomes 0x0020 and is printed
                                        // as "0020:"; bits shifted past bit 15 are lost.
                                        usConvAddress = (ushort)(usConvAddress << 4);
                                        szUnitNameList.Add(usConvAddress.ToString("X4") + ":" + szTypeName);
                                    }
                                    else if (CheckSimpleMotionUnit(usData01[iIndex]))
                                    {
                                        ushort usConvAddress = usData3C[iIndex];
                                        usConvAddress = (ushort)(usConvAddress << 4);
                                        szUnitNameList.Add(usConvAddress.ToString("X4") + ":" + szTypeName);
                                    }
                                }
                                else
                                {
                                    // Precedence is ((x >> 8) & 3) + 1, so bits 8 to 9 of usData11
                                    // give 1 to 4. For example, 0x0100 gives 2, which matches a
                                    // format type of 2; records that do not match are dropped.
                                    if (nFormatType == (usData11[iIndex] >> 8 & 3) + 1)
                                    {
                                        int iUnitSeries = 0;
                                        // CheckSupportUnit returns true only with series 121 or
                                        // 122, so every unit it accepts lands in exactly one of
                                        // the two lists.
                                        if (CheckSupportUnit(usData01[iIndex], out iUnitSeries))
                                        {
                                            ushort usConvAddress = usData3C[iIndex];
                                            usConvAddress = (ushort)(usConvAddress << 4);

                                            string szUnitInfo = usConvAddress.ToString("X4") + ":" + szTypeName;
                                            if (121 == iUnitSeries)
            {
                                                szUnitNameList.Add(szUnitInfo);
            }
                                            else if (122 == iUnitSeries)
            {
                                                // Units of series 122 go to szUnitNameListQ, while
                                                // everything else this method collects goes to
                                                // szUnitNameList.
                                                szUnitNameListQ.Add(szUnitInfo);
            }
                                        }
                                        else if (CheckSimpleMotionUnit(usData01[iIndex])
                                                || CheckMotionUnit(usData01[iIndex]))
                                        {
                                            ushort usConvAddress = usData3C[iIndex];
                                            usConvAddress = (ushort)(usConvAddress << 4);
                                            szUnitNameList.Add(usConvAddress.ToString("X4") + ":" + szTypeName);
                                        }
                                    }
                                }
                            }

                            // The offset added before reading the name, and the 25 adjustment just
                            // below, are undone here, which puts iPos back at the record's first
                            // word.
                            iPos -= iItemNum;

                            if (25 == iModelCode)
                            {
                                iPos += 4;
                            }

                            // The next record starts after the length word plus iModelCode words.
                            // For example, a record at 0 with code 30 is followed by one at 31.
                            iPos += (uint)iModelCode;

                            iPos += 1;

                            iIndex += 1;    // Counter +1.
                        }
                    }
                    #endregion
                }

                // Reaching this point means every query succeeded, so this returns NORMAL, even
                // when neither list gained any entry.
                return (uint)iRet;
            }
        }

        #region ProjectMerge 2011/03/02 ProFX専対応を取り込み (#31516)

        /// <summary>
        /// ユニットコードから実装ユニットのシリーズまでを判別する関数
        ///
        /// @param[in]  usDataUnitCode        :入出力信号の値
        /// @param[out] iUnitSeries           :ユニットのシリーズ
        /// @retval     true                  :見つかった
        /// @retval     false                 :見つからなかった
        /// </summary>
        public bool CheckSupportUnit(ushort usDataUnitCode, out int iUnitSeries)
        {
            // On a false return the out series is 0.
            iUnitSeries = 0;
            bool bFind = false;

            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                // The table stores unit codes as decimal strings, so the ushort is compared
                // through its decimal ToString(); for example, 0x6245 is matched as "25157".
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString())
                {
                    if (stProfileUnitInfoArray[i].iSeries == 121)
                    {
                        // A series-121 entry counts only if the code with its low four bits masked
                        // is 0x6240 or 0x6620; for example, 0x6245 passes. Otherwise the search
                        // goes on to later entries with the same code.
                        if (0x6240 != (usDataUnitCode & 0xfff0)
                            && 0x6620 != (usDataUnitCode & 0xfff0))
                        {
                            continue;
                        }

                        bFind = true;

                        //QCPUベース
                        iUnitSeries = 121;
                        break;
                    }
                    else if (stProfileUnitInfoArray[i].iSeries == 122)
                    {
                        // Series-122 entries are accepted with no further check on the code.
                        bFind = true;

                        //QSベース
                        iUnitSeries = 122;
                        break;
                    }
                }
            }

            // Entries of any series other than 121 and 122 are passed over, so only those two
            // series can return true.
            return bFind;
        }

        /// <summary>
        /// LCPU専用 ユニットコードから実装ユニット名+実装ユニットタイプコードまでを判別する関数
        ///
        /// @param[in]  usDataUnitCode        :入出力信号の値
        /// @param[out] iUnitSeries           :ユニットのシリーズ
        /// @retval     true                  :見つかった
        /// @retval     false                 :見つからなかった
        /// </summary>
        public bool CheckSupportUnitL(ushort usDataUnitCode, out int iUnitSeries)
        {
            iUnitSeries = 0;
            bool bFind = false;

            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString())
                {
                    // The mask test uses only the code and not the entry, so a code that fails it
                    // fails for every matching entry; for example, 0x904A & 0xfff0 = 0x9040
                    // passes.
                    if (0x9040 == (usDataUnitCode & 0xfff0)
                        || 0xB040 == (usDataUnitCode & 0xfff0))
                    {
                        bFind = true;

                        // LCPUベース
                        iUnitSeries = 152;
                        // LH matches are reported as series 152, which GetSystemMonitorData does
                        // not read.
                        break;
                    }
                }
            }

            return bFind;
        }
        /// <summary>
        /// ユニットコードから実装ユニット名称までを判別する関数
        ///
        /// @param[in]  usDataUnitCode           :入出力信号の値
        /// @param[out] szUnitName               :装着ユニット名
        /// @param[out] bisSimpleMotion          :ユニットは簡易位置決め機能内蔵かどうか
        /// @retval     true                     :見つかった
        /// @retval     false                    :見つからなかった
        /// </summary>
        public bool CheckSupportUnit(ushort usDataUnitCode, ref string szUnitName, ref bool bisSimpleMotion)
        {
            // Simple motion.
            ushort DEF_DEVICE_CATEGORYID_SIMPLE_MOTION = 0x6700;
            // Pulse I/O positioning function.
            ushort DEF_DEVICE_CATEGORYID_PULSE_IO_POSITIONING = 0x6800;

            bool bFind = false;

            // The search stops at the first entry that matches the code with series 131, whether
            // or not it is accepted.
            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString()
                    && stProfileUnitInfoArray[i].iSeries == 131)    // 拡張ユニット識別値が131
                {
                    // The category is compared as the decimal text of the ushort, so 0x6700 is
                    // compared as "26368". Either that category or one of the two listed unit
                    // codes marks the unit as simple motion.
                    if ((stProfileUnitInfoArray[i].szDeviceCategoryId == DEF_DEVICE_CATEGORYID_SIMPLE_MOTION.ToString())
                            || (DEF_UNIT_CODE_FX5SSCG_40.ToString() == usDataUnitCode.ToString() || DEF_UNIT_CODE_FX5SSCG_80.ToString() == usDataUnitCode.ToString()))
                    {
                        bisSimpleMotion = true;
                        bFind = true;
                    }
                    else if (stProfileUnitInfoArray[i].szDeviceCategoryId == DEF_DEVICE_CATEGORYID_PULSE_IO_POSITIONING.ToString())
                    {
                        // Pulse I/O positioning entries are accepted only for the two listed unit
                        // codes, and bisSimpleMotion is left as the caller passed it.
                        if ((DEF_UNIT_CODE_FX5_20PG_P.ToString() == usDataUnitCode.ToString()
                                     || DEF_UNIT_CODE_FX5_20PG_D.ToString() == usDataUnitCode.ToString()))
                        {
                            bFind = true;
                        }
                    }

                    // A matching entry that fails both tests ends the search at once, without
                    // looking at later entries and without changing szUnitName.
                    if (!bFind)
                    {
                        break;
                    }

                    // szUnitName is written only on success, so on failure the caller keeps its
                    // previous name string.
                    szUnitName = stProfileUnitInfoArray[i].szTypeName;

                    break;
                }
            }

            return bFind;
        }
        /// <summary>
        /// ユニットコードから簡易位置決め機能内蔵ユニット判断
        ///
        /// @param[in]  usDataUnitCode           :入出力信号の値
        /// @retval     true                     :簡易位置決め内蔵ユニット
        /// @retval     false                    :簡易位置決め内蔵ユニット以外
        /// </summary>
        public bool CheckSimpleMotionUnit(ushort usDataUnitCode)
        {
            // Returns true for the first entry with this code whose category is simple motion, or
            // for any matching entry when the code is one of the seven listed unit codes.
            bool bFind = false;

            ushort DEF_DEVICE_CATEGORYID_SIMPLE_MOTION = 0x6700;
            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString())
                {
                    if (!(stProfileUnitInfoArray[i].szDeviceCategoryId == DEF_DEVICE_CATEGORYID_SIMPLE_MOTION.ToString())
                            && !(DEF_UNIT_CODE_FX5SSCG_40.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_FX5SSCG_80.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G4S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G8S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G16S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_LD78G4S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_LD78G16S.ToString() == usDataUnitCode.ToString()))

                    {
                        // The category check differs from entry to entry, so skipping here lets a
                        // later entry with the same code and the simple-motion category still
                        // match.
                        continue;
                    }

                    bFind = true;

                    break;
                }
            }

            return bFind;
        }

        /// <summary>
        /// ユニットコードから簡易位置決め機能内蔵ユニット判断
        ///
        /// @param[in]  usDataUnitCode           :入出力信号の値
        /// @param[out] szUnitName               :装着ユニット名
        /// @retval     true                     :簡易位置決め内蔵ユニット
        /// @retval     false                    :簡易位置決め内蔵ユニット以外
        /// </summary>
        public bool CheckSimpleMotionUnit(ushort usDataUnitCode, ref string szUnitName)
        {
            // Same rule as the one-argument overload; it also copies the type name of the matching
            // entry.
            bool bFind = false;

            ushort DEF_DEVICE_CATEGORYID_SIMPLE_MOTION = 0x6700;
            for (int i = 0; i < stProfileUnitInfoArray.Count; i++)
            {
                if (stProfileUnitInfoArray[i].szUnitCode == usDataUnitCode.ToString())
                {
                    if (!(stProfileUnitInfoArray[i].szDeviceCategoryId == DEF_DEVICE_CATEGORYID_SIMPLE_MOTION.ToString())
                            && !(DEF_UNIT_CODE_FX5SSCG_40.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_FX5SSCG_80.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G4S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G8S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_RD78G16S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_LD78G4S.ToString() == usDataUnitCode.ToString()
                                    || DEF_UNIT_CODE_LD78G16S.ToString() == usDataUnitCode.ToString()))
                    {
                        continue;
                    }

                    bFind = true;

                    // Left unchanged when no entry matches, so callers should check the result
                    // before using szUnitName.
                    szUnitName = stProfileUnitInfoArray[i].szTypeName;

                    break;
                }
            }

            return bFind;
        }

        /// <summary>
        /// 簡易位置決めに使用されるユニットかの判別を行う
        ///
        /// @param[in] szTypeName : ユニット名
        /// @retval    true : 装着モジュールが簡易位置決め機能内蔵ユニット
        /// @retval    false
        /// </summary>
        public bool IsSimpleMotion(string szTypeName)
        {
            // Matches by name text, not by unit code, and szTypeName must not be null because
            // IndexOf is called on it.
            bool bRet = false;

            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider iHWInfoProvider = null;
            ServiceProvider provHWInf = new ServiceProvider();
            provHWInf.ProvideService(out iHWInfoProvider);
            // Same support query as GetSystemMonitorData; only the value 1 selects the first set
            // of name patterns.
            int iSSCSupportSts = iHWInfoProvider.GetSupportInfo(1, 26300);

            if (1 == iSSCSupportSts)
            {
                // With support value 1, a name containing either of the two substrings counts as
                // simple motion.
                if (-1 != szTypeName.IndexOf("40SSC") || -1 != szTypeName.IndexOf("80SSC"))
                {
                    bRet = true;
                }
            }
            else
            {
                // Otherwise the first two tests need only their substring, while the last two also
                // need the "(S)" marker in the same name.
                if (-1 != szTypeName.IndexOf("RD77"))
                {
                    bRet = true;
                }
                else if (-1 != szTypeName.IndexOf("LD77MS"))
                {
                    bRet = true;
                }
                else if (-1 != szTypeName.IndexOf("RD78G") && -1 != szTypeName.IndexOf("(S)"))
                {
                    bRet = true;
                }
                else if (-1 != szTypeName.IndexOf("LD78G") && -1 != szTypeName.IndexOf("(S)"))
                {
                    bRet = true;
                }
            }

            return bRet;
        }
        #endregion

        #region ProjectMerge 2011/06/16 PROFINET対応を取り込み (#33180)
        /// <summary>
        /// PROFINET 編集画面表示用のEntityを作成
        /// </summary>
        /// <param name="showMessage">進行中メッセージを表示する</param>
        /// <returns>
        /// true  : 処理成功
        /// false : 処理失敗
        /// </returns>
        public bool ConfigureProfinetEntity(bool showMessage)
        {
            // The result becomes true only when a settings element is found or created and takes
            // the new value.
            bool ret = false;
            EntityProvider entityProvider = new EntityProvider();

            // userRootElement receives the first functions folder found under the "User" root; the
            // dialog folder is then searched among its direct children.
            IElement userRootElement = ((IElement)entityProvider.FindRoot("User"))
                                           .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.FunctionsFolder);
            IElement functionsFolder = userRootElement.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder);
            // The dialog folder is created under that functions folder when it is absent, so the
            // search below always has a folder to look in.
            if (functionsFolder == null)
            {
                functionsFolder = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", userRootElement);
            }

            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.IProfinetUnitSettingData iSettingData = null;
            // The search covers all descendants of the dialog folder; when several exist, only the
            // first one is updated.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] profinetUnitSettingDataElements = functionsFolder.FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfinetUnitSettingData);
            if (profinetUnitSettingDataElements.Length == 0)
            {
                // A new element is created only when none exists. The as-cast yields null if the
                // created element does not implement the settings interface, and then the method
                // returns false.
                iSettingData = entityProvider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.Types.ProfinetUnitSettingData, "ProfinetProgress", functionsFolder) as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.IProfinetUnitSettingData;
            }
            else
            {
                iSettingData = profinetUnitSettingDataElements[0] as Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.IProfinetUnitSettingData;
            }

            Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.ProfinetUnitSetting settingData = new Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation.ProfinetUnitSetting();
            // showMessage is stored as 1 or 0 in iProgress, and the unit type name is always reset
            // to an empty string.
            settingData.iProgress = showMessage == true ? 1 : 0;
            string tmpUnitTypeName = "";
            settingData.szUnitTypeName = tmpUnitTypeName;

            if (iSettingData != null)
            {
                // The whole setting object replaces the element's previous value.
                iSettingData.Value = settingData;
                ret = true;
            }

            return ret;
        }
        #endregion

        #region ProjectMerge 2011/07/01 拡張ファイルレジスタ対応を取り込み


        /// <summary>
        /// Profibusモジュールのフィルタリング処理
        /// </summary>
        /// <param name="usDriveNo">ドライブNO</param>
        /// <param name="fileUnitParamList">フィルタリング済みのパラメータファイル名リスト</param>
        /// <returns>true : CPU側の通信が成功している / false : CPU側の通信が失敗している</returns>
        public bool FilterProfibusUnitParameter(ushort usDriveNo, ref System.Collections.Generic.IEnumerable<string> fileUnitParamList)
        {
            // Returns false when no read controller is found; fileUnitParamList is then left as
            // the caller passed it.
            bool ret = false;
            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationReadController readController = null;
            provider.ProvideService(out readController);
            // The kind value 59 is fixed in this method, and the controller replaces
            // fileUnitParamList through ref with the filtered file names.
            if (readController != null)
            {
                // フィルタリング済みのファイルリストを取得する
                ret = readController.GetExdUnitParamFileNamesOfKind(
                                                usDriveNo,
                                                59,
                                                ref fileUnitParamList);
            }

            return ret;
        }


        /// <summary>
        /// Profibusモジュールのフィルタリング処理(メモリカード上)
        /// </summary>
        /// <param name="usDriveNo">ドライブNO</param>
        /// <param name="fileUnitParamList">フィルタリング済みのパラメータファイル名リスト</param>
        /// <returns>true : CPU側の通信が成功している / false : CPU側の通信が失敗している</returns>
        public bool MemCardFilterProfibusUnitParameter(ushort usDriveNo, ref System.Collections.Generic.IEnumerable<string> fileUnitParamList, string szMemCardDataFolderPass)
        {
            // Same contract as FilterProfibusUnitParameter, but the lookup reads from the given
            // memory-card folder instead of the drive.
            bool ret = false;

            ServiceProvider provider = new ServiceProvider();
            IPLCDataOperationMemCardReadController readController = null;
            provider.ProvideService(out readController);

            if (readController != null)
            {
                // The target folder must be set on the controller before the file-name query;
                // without it the query would not know which card folder to read.
                readController.SetTargetFolder(szMemCardDataFolderPass);

                // フィルタリング済みのファイルリストを取得する
                ret = readController.GetExdUnitParamFileNamesOfKind(
                                                usDriveNo,
                                                59,
                                                ref fileUnitParamList);
            }

            return ret;
        }
        #endregion
    }
}
