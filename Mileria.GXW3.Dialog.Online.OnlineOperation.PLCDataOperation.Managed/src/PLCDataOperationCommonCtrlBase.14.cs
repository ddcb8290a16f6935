/*
 * Answers questions about the current project and drives a few online exchanges for the PLC data
 * operation dialog. The predicates fetch elements from the "Project" or "User" entity root and
 * return true at the first qualifying match. The qualifying element can be a mounted network unit
 * of a given kind, a CPU setting flag, or a nonzero list entry. The function-bit checks mask
 * single bits of the shared WorkDeviceNo99 words. When a bit is clear and a matching project
 * setting exists, they collect message IDs, show one combined message and set error code 50.
 * WorkDeviceRead and the run-write error display probe for a free DNavi slot starting at 50,
 * create the DNavi, call it, then release the connection and delete the slot.
 */
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Online.GXTrace;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    /// <summary>
    /// PLCデータ操作ダイアログ　共通部クラス
    /// </summary>
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        #region 判定メソッド

        /// <summary>
        /// PIDパラメータ設定が存在するか判断します
        /// </summary>
        /// <returns>true・・あり、false・・なし</returns>
        protected bool IsIncludePIDSetting_FXV()
        {
            // Every CPU parameter element under the project root is fetched, but only the one
            // named CpuOtherSettings is read further; others are skipped by the name test below.
            EntityProvider entity = new EntityProvider();
            IElement[] ModuleElems = entity.FindRoot("Project")
                .FindDescendants(Project.Types.ParameterCpuInfo);

            // A null search result means the project has no CPU parameter elements, which counts
            // as no PID setting.
            if (ModuleElems == null)
            {
                return false;
            }

            foreach (IElement ModuleElem in ModuleElems)
            {
                IParameterCpuInfo param = ModuleElem as IParameterCpuInfo;
                if (param != null && "CpuOtherSettings" == param.Name)
                {
                    CGCParam_IntermediateParam_BoolListFXV IntermediatePara = new CGCParam_IntermediateParam_BoolListFXV();
                    // A failed read of the PID validity list ends the whole search with false,
                    // even if later elements could still match.
                    uint uiResult = param.GetParameterData(NID.CpuPID_PIDValidity, IntermediatePara);
                    if (ParamErr.Success != uiResult)
                    {
                        return false;
                    }

                    uint uiSize = 0;
                    // If the list size cannot be read, the entries cannot be walked, so the answer
                    // is false rather than a guess.
                    if (ParamErr.Success != IntermediatePara.GetListSize(ref uiSize))
                    {
                        return false; // 取得失敗
                    }
                    // Indices run from 1 through uiSize inclusive, and the status of GetAtData is
                    // not checked, so a failed read leaves bIndexData false and the loop moves on;
                    // for example, entries read as false then true return true at id 2.
                    for (uint id = 1; id <= uiSize; ++id)
                    {
                        bool bIndexData = false;
                        IntermediatePara.GetAtData(id, ref bIndexData);
                        if (bIndexData)
                        {
                            return true; // 1つでも有効が見つかったら抜ける
                        }
                    }
                }
            }

            // Reached when no CpuOtherSettings element exists or none of its PID validity entries
            // reads true.
            return false;
        }

        /// <summary>
        /// CC-IEFユニットが搭載されているか
        /// </summary>
        /// <returns>true・・あり、false・・なし</returns>
        private bool IsIncludeCCIEFUnit_L()
        {
            // The using block disposes the provider on every exit, including the early returns
            // from inside the loop.
            using (EntityProvider entity = new EntityProvider())
            {
                IElement[] ModuleElems = entity.FindRoot("Project").FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);

                if (ModuleElems == null)
                {
                    return false;
                }

                foreach (IElement ModuleElem in ModuleElems)
                {
                    IParameterInfo param = ModuleElem as IParameterInfo;
                    // Only elements that cast to IParameterInfo and report themselves as mounted
                    // in the system are compared; unmounted units are ignored.
                    if (param != null && param.GetSystemMounting())
                    {
                        // The kind string is compared exactly with a fixed literal, and the first
                        // mounted element that matches makes the method return true.
                        string strModuleKind = param.GetModuleKindStr();

                        // LJ71GF11　判定
                        if ("LJ71GF11" == strModuleKind)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Ethernetポートを使用したユニットが搭載されているか
        /// </summary>
        /// <returns>true・・あり、false・・なし</returns>
        private bool IsIncludeEthernetUnit_L()
        {
            // Same scan as IsIncludeCCIEFUnit_L over the network unit elements, differing only in
            // the module kind literal it compares against.
            using (EntityProvider entity = new EntityProvider())
            {
                IElement[] ModuleElems = entity.FindRoot("Project").FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);

                if (ModuleElems == null)
                {
                    return false;
                }

                foreach (IElement ModuleElem in ModuleElems)
                {
                    IParameterInfo param = ModuleElem as IParameterInfo;
                    if (param != null && param.GetSystemMounting())
                    {
                        string strModuleKind = param.GetModuleKindStr();

                        // LJ71E71判定
                        if ("LJ71E71" == strModuleKind)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// CPUファンクションビットチェック(CPUパラメータ)
        /// </summary>
        private bool CheckCpuFunctionBit_CPUParam(List<GXW3StringID> FactorResID)
        {
            // The hardware info service comes from m_objServiceProvider, and the support value
            // returned here decides whether the bit test below applies at all.
            IHWInfoProvider HwInfoProvider;
            m_objServiceProvider.ProvideService(out HwInfoProvider);
            int iSupportInfo = HwInfoProvider.GetSupportInfo(1, 26300);
            const int PLC_FL_EC1    = 0x4000;   // CPUファンクションビットチェック情報(定義内容が異なるので注意)

            //  [16]	デバイスファイルとファイル名称の互換性を持つモジュール  0：未対応 1：対応
            // 0x4000   1                                                       1：未対応 0：対応
            if ((3 == iSupportInfo) && (0 == (WorkDeviceNo99[4] & PLC_FL_EC1) && IsIncludeRoutingSettingParam()))
            {
                // Added only when the support value equals 3, bit 0x4000 of WorkDeviceNo99[4] is
                // clear, and routing setting parameters exist; because && short-circuits,
                // IsIncludeRoutingSettingParam runs only after the first two tests pass.
                FactorResID.Add(GXW3StringID.IDS_COMMON_MSG_5_0_CONNECT_3);
            }

            // The caller's list is appended to, not cleared, so a list that already holds an entry
            // on entry yields false even when this check adds nothing.
            return (0 == FactorResID.Count);
        }

        /// <summary>
        /// CPUファンクションビットチェック(メモリカードパラメータ)
        /// ※メモリカードパラメータの「ユーザーファイル」のチェック
        /// </summary>
        private bool CheckCpuFunctionBit_MemoryCardParameter()
        {
            // Unlike the CPU parameter check, the factor list is local here, so the result depends
            // only on the tests in this method.
            List<GXW3StringID> FactorResID = new List<GXW3StringID>();
            IHWInfoProvider HwInfoProvider;
            m_objServiceProvider.ProvideService(out HwInfoProvider);
            // The support value picks which bit is tested: 3 uses bit 0x80 of WorkDeviceNo99[7],
            // and any other value uses bit 0x40 of WorkDeviceNo99[2].
            int iSupportInfo = HwInfoProvider.GetSupportInfo(1, 26300);
            const int PLC_FL_M01    = 0x40;     // CPUファンクションビットチェック情報(定義内容が異なるので注意)

            // Ｆ:2容量上限マップの[27]	ユーザーファイル機能  1：対応、0：未対応
            // 0x40                                               1：未対応、0：対応
            if ((0x00 == (WorkDeviceNo99[2] & PLC_FL_M01)) && IsIncludeMemCardParamNGNSlaveSetting() && iSupportInfo != 3)
            {
                // This branch requires the support value to differ from 3 and the next requires it
                // to equal 3, so at most one entry is ever added.
                FactorResID.Add(GXW3StringID.IDS_GCW3_APPLICATIONMESSAGE_5_1_LOWERLIMIT);
            }

            // N:1容量上限マップの[15]	ユーザーファイル機能  1：対応、0：未対応
            // 0x80                                               1：未対応、0：対応
            if ((iSupportInfo == 3) && (0x00 == (WorkDeviceNo99[7] & 0x80)) && IsIncludeMemCardParamNGNSlaveSetting())
            {
                FactorResID.Add(GXW3StringID.IDS_GCW3_APPLICATIONMESSAGE_5_1_LOWERLIMIT);
            }

            if (0 < FactorResID.Count)
            {
                // The message is the selection header followed by each factor string joined with
                // no separator.
                string strMessage = GetString(GXW3StringID.IDS_GCW3_APPLICATIONMESSAGE_5_1_SELECTION);

                foreach (GXW3StringID factor in FactorResID)
                {
                    strMessage += GetString(factor);
                }

                ShowMessage(strMessage);
                // Error code 50 is recorded after the message is shown, and the caller receives
                // false.
                SetErrorCodeOpenIF(50);    /* [CPUﾌｧﾝｸｼｮﾝﾋﾞｯﾄ　ﾁｪｯｸｴﾗｰ] */
                return false;
            }

            return true;
        }

        /// <summary>
        /// SFC設定「プログラム使用可否」がチェックされているか（FXV専用）
        /// </summary>
        /// <returns>true・・設定有効、false・・設定無効</returns>
        protected bool IsIncludeSFCSetting_FXV()
        {
            // Same search as the PID check, but the setting read is a single Boolean rather than a
            // list.
            EntityProvider entity = new EntityProvider();
            IElement[] ModuleElems = entity.FindRoot("Project")
                                            .FindDescendants(Project.Types.ParameterCpuInfo);

            if (ModuleElems == null)
            {
                return false;
            }

            foreach (IElement ModuleElem in ModuleElems)
            {
                IParameterCpuInfo param = ModuleElem as IParameterCpuInfo;
                if (param != null && "CpuOtherSettings" == param.Name)
                {
                    CGCParam_IntermediateParam_Bool IntermediatePara = new CGCParam_IntermediateParam_Bool();
                    // A failed read of the program availability setting ends the search with
                    // false.
                    uint uiResult = param.GetParameterData(NID.SFCSetting_ProgramAvailability, IntermediatePara);
                    if (ParamErr.Success != uiResult)
                    {
                        return false;
                    }

                    bool val = false;
                    // The status of GetCondition is not checked, so a failed read leaves val false
                    // and the loop continues with the next element.
                    IntermediatePara.GetCondition(ref val);
                    if (val)
                    {
                        return true; // 設定有効
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// SFC設定「ブロック停止時の動作要求出力指定」がチェックされているか（FXV専用）
        /// </summary>
        /// <returns>true・・設定有効、false・・設定無効</returns>
        protected bool IsIncludeSFCBlockStop_FXV()
        {
            // Same pattern as IsIncludeSFCSetting_FXV, reading the block stop output mode flag
            // instead of program availability.
            EntityProvider entity = new EntityProvider();
            IElement[] ModuleElems = entity.FindRoot("Project")
                                            .FindDescendants(Project.Types.ParameterCpuInfo);

            if (ModuleElems == null)
            {
                return false;
            }

            foreach (IElement ModuleElem in ModuleElems)
            {
                IParameterCpuInfo param = ModuleElem as IParameterCpuInfo;
                if (param != null && "CpuOtherSettings" == param.Name)
                {
                    CGCParam_IntermediateParam_Bool IntermediatePara = new CGCParam_IntermediateParam_Bool();
                    uint uiResult = param.GetParameterData(NID.SFCSetting_BlockStopOutputMode, IntermediatePara);
                    if (ParamErr.Success != uiResult)
                    {
                        return false;
                    }

                    bool val = false;
                    IntermediatePara.GetCondition(ref val);
                    if (val)
                    {
                        return true; // 設定有効
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// リンクトランスファを使用したユニットが搭載されているか
        /// </summary>
        /// <returns>true・・あり、false・・なし</returns>
        private bool IsIncludeRJ71BR11UnitSetting()
        {
            // The provider is disposed when the using block exits, including the early return when
            // a matching unit is found.
            using (EntityProvider entity = new EntityProvider())
            {
                IElement[] ModuleElems = entity.FindRoot("Project").FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);

                if (ModuleElems == null)
                {
                    return false;
                }

                // 親局ユニット以外も含めてループしてしまうが、親局か子局かの区別は不要
                foreach (IElement ModuleElem in ModuleElems)
                {
                    // Any mounted network unit is checked, master or slave; only its module kind
                    // decides the result.
                    IParameterInfo param = ModuleElem as IParameterInfo;
                    if (param != null && param.GetSystemMounting())
                    {
                        string strModuleKind = param.GetModuleKindStr();

                        // RJ71BR11判定
                        if ("RJ71BR11" == strModuleKind)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// メインウィンドウラッパクラス(IWin32Window interface)
        /// </summary>
        public class MainframeWrapper : IWin32Window, IDisposable
        {
            /// <summary>
            /// Holds the handle passed to the constructor unchanged, and nothing in this wrapper
            /// releases it.
            /// </summary>
            IntPtr _hwnd;

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="handle">ウィンドウハンドル</param>
            public MainframeWrapper(IntPtr handle)
            {
                // No validation is done, so a zero handle is stored and returned as is.
                _hwnd = handle;
            }

            /// <summary>
            /// ハンドル取得
            /// </summary>
            public IntPtr Handle
            {
                get
                {
                    return _hwnd;
                }
            }

            #region IDisposable の実装

            /// <summary>
            /// このクラスで保持しているウィンドウハンドルを破棄します。
            /// </summary>
            public void Dispose()
            {
                // Runs the shared cleanup with disposing true, then suppresses finalization so the
                // finalizer does not repeat it.
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// デストラクタ
            /// </summary>
            ~MainframeWrapper()
            {
                // Finalizer path passes false; because the Dispose(bool) body is empty, both paths
                // do nothing unless a derived class overrides it.
                Dispose(false);
            }

            /// <summary>
            /// ウィンドウハンドルの破棄処理を行います。
            /// </summary>
            /// <param name="disposing"></param>
            protected virtual void Dispose(bool disposing)
            {
            }

            #endregion
        }        
        
        /// <summary>
        /// アプリケーションエラーコードが表示対象の場合、失敗メッセージとエラーコードを表示する
        /// </summary>
        public virtual void ShowAppMessage(ulong ulLastAppErrorCode, GXW3StringID FailMessageId, IWin32Window owner = null)
        {
            //「0x ＊＊＊＊＊＊＊＊」(エラー内容)        
            if ((ulong)PLCDataOperationCommonCtrlBase.ErrorCode.PLCERR_NO_MESSAGE != ulLastAppErrorCode)
            {
                // Shown only when the code differs from PLCERR_NO_MESSAGE (1). The text is the
                // failure message, a blank line, the cause label, and the code as 16 uppercase hex
                // digits, so 0x1A becomes 000000000000001A.
                string strMessage = GetString(FailMessageId) + "\n\n" + GetString(GXW3StringID.IDS_MESSAGE_CAUSE_OF_FAILURE) + string.Format("{0:X16}", ulLastAppErrorCode);
                // The owner passed to the dialog is a wrapper around m_Handle; the owner parameter
                // of this method is not used in its body.
                MainframeWrapper MF = new MainframeWrapper(m_Handle);
                PLCDataOperationMessage.Instance.ShowMessage(strMessage, MF);
            }
        }

        /// <summary>
        /// 実装層のアプリケーションエラーコードを取得
        /// </summary>
        /// <returns>実装層のアプリケーションエラーコード</returns>
        public virtual ulong GetLastAppErrorCode()
        {
            // The trace scope records the call name on entry, and the result callback set below
            // supplies the value to report.
            using (GXTraceIO trace = GXTrace<TracePLCDialong>.TraceIO(
                ()
                    =>
                {
                    return string.Format("GetLastAppErrorCode()");

                }))
            {
                // The result lambda captures the variable ret itself, not its value at this point,
                // so later assignments are what it reads.
                ulong ret = 0;
                trace.SetResult(() =>
                {
                    return ret.ToString();

                });

                // A fresh ServiceProvider resolves the write controller, and its last application
                // error code is returned unchanged.
                ServiceProvider serviceProvider = new ServiceProvider();
                IPLCDataOperationWriteController objWrite = null;
                serviceProvider.ProvideService(out objWrite);

                ret = objWrite.GetLastAppErrorCode();
                return ret;
            }
        }

        /// <summary>
        /// PLC読み出し/PLC読み出し(全てリード)ダイアログで、ダイアログ表示時に「対象選択画面」を表示するか否かの処理
        /// </summary>
        /// <param name="bNewRead">対象選択画面の表示可否</param>
        public virtual bool SetPLCReadNewRead(bool bNewRead)
        {
            // Stays false only when the PLC data operation element cannot be found under the user
            // root.
            bool bret = false;

            EntityProvider entity = new EntityProvider();
            // The flag is stored in the "User" entity tree rather than the project tree, so it
            // follows the user instead of the project.
            IOnlineOperationPLCDataOperation opeop = entity.FindRoot("User").FindFirstDescendant(Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation) as IOnlineOperationPLCDataOperation;
            
            if (null != opeop)
            {
                opeop.SetPLCReadNewRead(bNewRead);          //ダイアログでの入力値をユーザー情報として保持
                bret = true;
            }

            return bret;
        }

        /// <summary>
        /// マルチパートCPU SafetyProtocolバージョン2があるかどうか
        /// </summary>
        /// <returns>あればTrueを返す</returns>
        private bool IsIncludeSafetyProtocolVer2()
        {
            // 安全PJのみ
            if (IsSafetyProject() == false)
            {
                // Non-safety projects return false at once, without searching any units.
                return false;
            }
            EntityProvider entity = new EntityProvider();
            IElement[] ModuleElems = entity.FindRoot("Project")
                                            .FindDescendants(Project.Types.ParameterMELSECNETUnitInfo);

            if (ModuleElems == null)
            {
                return false;
            }

            foreach (IElement ModuleElem in ModuleElems)
            {
                IParameterInfo param = ModuleElem as IParameterInfo;
                if (param != null && param.GetSystemMounting())
                {
                    // Units are matched here by unit name from GetUnitName, not by the module kind
                    // string used in the other unit scans.
                    string moduleKind = param.GetUnitName();
                    if ("RJ71GF11-T2" == moduleKind)
                    {
                        CGCParam_IntermediateParam_UInteger Intermediate = new CGCParam_IntermediateParam_UInteger();

                        //安全通信機能設定
                        uint status = param.GetParameterData(NID.MNET_SafetyCommunicationAvailability, Intermediate);
                        // The availability value must read successfully and be nonzero before the
                        // safety communication settings are read.
                        if (ParamErr.Success == status)
                        {
                            uint selectID = 0;
                            status = Intermediate.GetUInteger(ref selectID);
                            if (ParamErr.Success == status && selectID != 0)    //有効 
                            {
                                CGCParam_IntermediateParam_SafetyCommunicationSetting
                                Intermediate2 = new CGCParam_IntermediateParam_SafetyCommunicationSetting();

                                //安全通信設定
                                status = param.GetParameterData(NID.MNET_SafetyCommunication_Setting, Intermediate2);
                                // A failed read of the setting list skips this unit, and the
                                // search continues with the next element.
                                if (ParamErr.Success == status)
                                {
                                    uint safetyListSize = 0;
                                    status = Intermediate2.GetListSize(ref safetyListSize);
                                    if (ParamErr.Success == status)
                                    {
                                        ST_PARAM_SAFETYCOMMUNICATION_SETTING setting = new ST_PARAM_SAFETYCOMMUNICATION_SETTING();
                                        // Indices run from 0 to size minus 1, and one setting
                                        // struct is reused for each read; entries whose read fails
                                        // are skipped.
                                        for (uint id = 0; id < safetyListSize; ++id)
                                        {
                                            status = Intermediate2.GetAtData(id, ref setting);
                                            if (ParamErr.Success == status)
                                            {
                                                // One entry with protocol version 2 in any matching
                                                // unit is enough to return true.
                                                if (2 == setting.ucSafetyProtocolVer)
                                                {
                                                    return true;	// 安全プロトコルVer2は1箇所でもあればOK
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

            return false;
        }

        #region ドライブ番号取得

        /// <summary>
        /// iFileTypeに対応するドライブ番号(実行メモリ以外)を取得
        /// </summary>
        /// <param name="iFileType">ファイルID</param>
        /// <returns>ドライブ番号</returns>
        /// <remarks>
        /// ファイルID	→定義名	→値	→ドライブ番号	→ファイル名
        /// 0	→MODULE_FTYPE_PROGRAM	→0x00	→0	→プログラム
        /// 10　→MODULE_FTYPE_MONIT_OUTPUT_CONFIGURE　→0x0A　→4　→モニタ出力条件
        /// 37　→MODULE_FTYPE_BOOT_IMAGE　→0x25　→4　→フォーマットメモリ
        /// 53　→MODULE_FTYPE_BOOT_OPTION_IMAGE　→0x35　→4　→フォーマットオプションメモリ
        /// 55　→MODULE_FTYPE_BOOT_SETTING　→0x37　→4　→ブート設定情報
        /// 59　→MODULE_FTYPE_USER_IMAGE　→0x3B　→4　→ユーザーイメージ
        /// 38　→MODULE_FTYPE_USER_DESIGNATED_INFORMATION　→0x26　→4　→ユーザー指定情報
        /// 70　→MODULE_FTYPE_REMOTE_PASS　→0x46　→4　→リモートパスワード
        /// 69　→MODULE_FTYPE_REMOTE_BASIC_INFORMATION　→0x45　→4　→リモートパスワード通信制限情報
        /// 62　→MODULE_FTYPE_MODULE_FB_DEFINE　→0x3E　→4　→モジュールFB定義ファイル
        /// 61　→MODULE_FTYPE_FB_DEFINE　→0x3D　→4　→FB定義ファイル
        /// 21　→MODULE_FTYPE_SCRAMBLED_OTHER_PROGRAMS　→0x15　→4　→暗号化ユーザーファイル
        /// 23　→MODULE_FTYPE_SETTING_INFOMATION_COMPATIBLE_WITH_LOCK　→0x17　→4　→セキュリティ関連実体ファイル
        /// 18　→MODULE_FTYPE_LABEL　→0x12　→4　→ラベル
        /// 34　→MODULE_FTYPE_FACT_STATUS　→0x22　→4　→稼動データ
        /// 54　→MODULE_FTYPE_FILE_TRANSFER_SETTING　→0x36　→4　→ユーザーファイル送信設定ファイル
        /// 11　→MODULE_FTYPE_REMOTE_BASIC_INFORMATION　→0x0B　→4　→リモートパスワード通信制限情報(リモートパスワードが設定されていない場合）
        /// 67　→MODULE_FTYPE_EXPANSION_COMMON_INFOMATION　→0x43　→4　→拡張共通情報ファイル
        /// 72　→MODULE_FTYPE_EXPANSION_SETTING_INFOMATION　→0x48　→4　→拡張設定ファイル
        /// 32　→MODULE_FTYPE_EXPANSION_LOCAL　→0x20　→4　→拡張ローカルファイル
        /// </remarks>
        public int GetDriveNoForM2G(int iFileType)
        {
            // デフォルト値
            int iDriveNo = 0;

            // Only the listed file types map to drive 4; every other value, including 0 for
            // programs, keeps the default 0. For example, 37 gives 4, while 0 and 99 both give 0.
            switch (iFileType)
            {
                case 10:    // モニタ出力条件ファイル
                case 37:    // フォーマットメモリファイル
                case 53:    // フォーマットオプションメモリファイル
                case 55:    // ブート設定ファイル
                case 59:    // ユーザーイメージ
                case 38:    // ユーザー指定情報
                case 70:    // リモートパスワード
                case 69:    // リモートパスワード通信制限情報
                case 62:    // モジュールFB定義ファイル
                case 61:    // FB定義ファイル
                case 21:    // 暗号化ユーザーファイル
                case 23:    // セキュリティ関連実体ファイル
                case 18:    // ラベルファイル
                case 34:    // 稼動データファイル
                case 54:    // ユーザーファイル送信設定ファイル
                case 11:    // リモートパスワード通信制限情報(リモートパスワードが設定されていない場合）
                case 67:    // 拡張共通情報ファイル
                case 72:    // 拡張設定ファイル
                case 32:    // 拡張ローカルファイル
                    {
                        // All listed cases fall through to this single block, so they share drive
                        // 4.
                        iDriveNo = 4;
                        break;
                    }
            }

            return iDriveNo;
        }

        #endregion

        /// <summary>
        /// モジュールFB定義ファイル用のFB格納予約領域 160k超過フラグ取得
        /// </summary>
        internal bool GetFbReservedAreaExceed()
        {
            // Looks up the first dialog info element under the project root; the flag lives on
            // that element.
            IElement idialogInfo = new EntityProvider()
                                                .FindRoot("Project")
                                                .FindFirstDescendant(
                                                    Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);

            if (idialogInfo != null)
            {
                return (idialogInfo as IOnlineOperationDlgInfo).GetFbReservedAreaExceed();
            }
            else
            {
                // A missing dialog info element is raised as an exception instead of being treated
                // as false.
                throw new Gxw3ApplicationException();
            }
        }

        /// <summary>
        /// モジュールFB定義ファイル用のFB格納予約領域 160k超過フラグ設定
        /// </summary>
        internal void SetFbReservedAreaExceed(bool bFlg)
        {
            // Mirrors the getter: the same lookup, and the same exception when the element is
            // absent.
            IElement idialogInfo = new EntityProvider()
                                                .FindRoot("Project")
                                                .FindFirstDescendant(Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.OnlineOperationDlgInfo);

            if (idialogInfo != null)
            {
                (idialogInfo as IOnlineOperationDlgInfo).SetFbReservedAreaExceed(bFlg);
            }
            else
            {
                throw new Gxw3ApplicationException();
            }
        }

        #region 稼動中書込みエラー情報ダイアログ表示

        /// <summary>
        /// 稼動中書込みエラー情報ダイアログ表示
        /// </summary>
        /// <remarks>ここではNaviServerLiteが1つしか無い前提で処理しているが、
        /// 複数ある時は表示したいNvgateIDの接続先を見つけて、そこで処理する必要あり</remarks>
        private void ShowMessageRunWriteBatchErrorDetail()
        {
            // fError is reused as the "slot already exists" result of the probe loop, and starts
            // true so the loop runs at least once.
            bool fError = true;
            IDNaviServerLiteProxy DNaviServerLite = null;
            IDNaviLiteProxy DNaviLite = null;					// 上位アプリで用意する
            int daiban = 0;										// 台番
            // The minimum and maximum both start at 50, and only the maximum is raised by daiban.
            // The probe tries (50,50), then (50,51), and so on until a pair is free; if the first
            // two exist, (50,52) is used.
            int iPutMin = 50;									// 台番最小値
            int iPutMax = 50;									// 台番最大値
            int iErrorRecodeCount = 0;
            // A five-element array is passed by reference, so the detail call may replace it with
            // an array of another length.
            string[] strErrorRecodeInfo = new string[5];

            // 【干渉】エラー詳細表示 対応
            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy communicationSrvProxy = provider.GetCommunicationService();
                DNaviServerLite = communicationSrvProxy.GetDNaviServer();

                while (fError == true)
                {
                    fError = communicationSrvProxy.IsExistDNavi(iPutMin, iPutMax + daiban);
                    if (fError == true)
                    {
                        daiban++;
                    }
                }

                DNaviLite = communicationSrvProxy.CreateDNavi(iPutMin, iPutMax + daiban);
                // If either the server or the new DNavi is null, the method returns without
                // showing anything.
                if (DNaviLite == null || DNaviServerLite == null)
                {
                    return;
                }

                IDNavi_PcCommOperationLiteProxy DNaviCommXDLite = DNaviLite.GetDNavi_PcCommOperationProxy();


                // エラー詳細情報取得
                DNaviCommXDLite.GetRunWriteBatchErrorDetail(ref iErrorRecodeCount, ref strErrorRecodeInfo);



                // プロキシ可能な接続を半開放する
                DNaviCommXDLite.ReleasePCCommOperation();

                // The slot is deleted with the same pair chosen by the probe loop, so it must
                // match the pair used in CreateDNavi.
                communicationSrvProxy.DeleteDNavi(iPutMin, iPutMax + daiban);
            }

            // Each detail record is appended on its own line after the base message; with a count
            // of 0 nothing is shown.
            if (0 < iErrorRecodeCount)
            {
                // エラー詳細情報表示
                string strDetailCodeInfo = "";

                for (int i = 0; i < iErrorRecodeCount; i++)
                {
                    strDetailCodeInfo += "\n";
                    strDetailCodeInfo += strErrorRecodeInfo[i];
                }

                // The message ID comes from StringID and is cast to GXW3StringID so GetString can
                // resolve it.
                string strErrMsg = GetString((GXW3StringID)StringID.IDS_COMMON_MSG_RUNWRITEBATCH_M2G_ERROR);
                strErrMsg += strDetailCodeInfo;
                ShowMessage(strErrMsg);
            }
        }

        #endregion

        /// <summary>
        /// CPUファンクションビットチェック(M2G)
        /// </summary>
        private bool CheckCpuFunctionBitM2G(IPLCDataOperationWriteController PCReadWriteCtrl)
        {
            // Builds its factor list locally, so the result reflects only the two bit tests below.
            List<GXW3StringID> FactorResID = new List<GXW3StringID>();
            const int PLC_FL_N03    = 0x10;     // CPUファンクションビットチェック情報(定義内容が異なるので注意)
            const int PLC_FLS_E012  = 0x800;    // CPUファンクションビットチェック情報(定義内容が異なるので注意)

            // 0x10 N：1容量上限マップの[5]	レコーダ機能 1：対応、0：未対応
            if ((0x00 == (WorkDeviceNo99[7] & PLC_FL_N03)) && IsIncludeRecorderUnit())
            {
                // Added when bit 0x10 of WorkDeviceNo99[7] is clear and the project includes a
                // recorder unit.
                FactorResID.Add(GXW3StringID.IDS_GCW3_LOADMESSAGE_3_3_LOWERLIMIT);
            }

            // 0x800 E：[1]容量上限マップの[11]	CIP Safety投入IO機能  1：対応、0：未対応
            if (0x00 == (WorkDeviceNo99[2] & PLC_FLS_E012) &&
                IsIncludeCipSafetyUnit())
            {
                // Added when bit 0x800 of WorkDeviceNo99[2] is clear and a CIP Safety unit is
                // included; the unit check runs only if the bit test passes.
                FactorResID.Add(GXW3StringID.PLC_MSG_210_ERR_WRITEBATCH_CIPSAFETYBIT);
            }

            if (0 < FactorResID.Count)
            {
                string strMessage = GetString(GXW3StringID.IDS_GCW3_APPLICATIONMESSAGE_5_1_SELECTION);

                foreach (GXW3StringID factor in FactorResID)
                {
                    strMessage += GetString(factor);
                }

                ShowMessage(strMessage);
                // Unlike the memory card check, the method does not return here; the final
                // expression below yields false whenever any factor was added.
                SetErrorCodeOpenIF(50);    /** [CPUﾌｧﾝｸｼｮﾝﾋﾞｯﾄ　ﾁｪｯｸｴﾗｰ] */
            }

            return (0 == FactorResID.Count);
        }

        #region WorkDeviceRead

        /// <summary>
        /// Naviを使用した指定装置データの読出し
        /// </summary>
        /// <returns></returns>
        public virtual bool WorkDeviceRead(int iInfomationNumber, int iDeviceNumber, ref ushort[] WorkDeviceData)
        {
            // Uses the same slot probe as ShowMessageRunWriteBatchErrorDetail, raising the maximum
            // from 50 until IsExistDNavi reports a free pair.
            bool fError = true;

            IDNaviServerLiteProxy DNaviServerLite = null;
            IDNaviLiteProxy DNaviLite = null;					// 上位アプリで用意する
            int daiban = 0;										// 台番
            int iPutMin = 50;									// 台番最小値
            int iPutMax = 50;									// 台番最大値
            int iRdCnt = 0;

            using (PlatformProviderProxy provider = new PlatformProviderProxy())
            {
                ICommunicationServiceProxy communicationSrvProxy = provider.GetCommunicationService();
                DNaviServerLite = communicationSrvProxy.GetDNaviServer();

                while (fError == true)
                {
                    fError = communicationSrvProxy.IsExistDNavi(iPutMin, iPutMax + daiban);
                    if (fError == true)
                    {
                        daiban++;
                    }
                }

                DNaviLite = communicationSrvProxy.CreateDNavi(iPutMin, iPutMax + daiban);
                if (DNaviLite == null || DNaviServerLite == null)
                {
                    // [H上位との通信でエラーが発生しました。]
                    return false;
                }

                IDNavi_PcCommOperationLiteProxy DNaviCommlite = null;
                // プロキシを確保する(接続する)
                DNaviCommlite = DNaviLite.GetDNavi_PcCommOperationProxy();

                // Two-call pattern: the first call reports the word count in iRdCnt, the array is
                // then allocated to that size, and the second call fills it. For example, a count
                // of 8 allocates 8 ushorts before the second read.
                if (DNaviCommlite.WorkDeviceRead(iInfomationNumber, iDeviceNumber, ref iRdCnt, ref WorkDeviceData) == 0)
                {
                    WorkDeviceData = new ushort[iRdCnt];

                    if (DNaviCommlite.WorkDeviceRead(iInfomationNumber, iDeviceNumber, ref iRdCnt, ref WorkDeviceData) != 0)
                    {
                        uint uiResult = 0;

                        // A nonzero result from the second read shows the Navi error message and
                        // returns false.
                        DNaviLite.ShowNaviErrorMessage(ref uiResult);
                        return false;
                    }
                }
                else
                {
                    uint uiResult = 0;

                    // A nonzero result from the first call is handled the same way: the Navi error
                    // is shown and false is returned.
                    DNaviLite.ShowNaviErrorMessage(ref uiResult);
                    return false;
                }

                // プロキシ可能な接続を半開放する
                DNaviCommlite.ReleasePCCommOperation();

                communicationSrvProxy.DeleteDNavi(iPutMin, iPutMax + daiban);
            }

            // True only after both reads return 0, the connection is released, and the slot is
            // deleted.
            return true;
        }

        #endregion

        /// <summary>
        /// PLC汎用パラメータの設定があるかどうか
        /// </summary>
        /// <returns>あればTrueを返す</returns>
        private bool IsIncludeGeneral_Purpose_Parameter()
        {
            IElement[] ParameterFolderElems;

            using (EntityProvider entity = new EntityProvider())
            {
                // The provider is disposed right after the search, and the returned elements are
                // used afterwards.
                ParameterFolderElems = entity.FindRoot("Project")
                                             .FindDescendants(Project.Types.ParameterFolder);
            }

            if (ParameterFolderElems == null)
            {
                return false;
            }

            foreach (IElement Elem in ParameterFolderElems)
            {
                IParameterFolder ParameterFolder = Elem as IParameterFolder;

                // Only the folder named ParameterCpuFolder is searched for CpuOtherSettings; other
                // parameter folders are ignored.
                if (ParameterFolder != null &&
                    ParameterFolder.Name == "ParameterCpuFolder")
                {
                    IElement[] ParamCpuElems = ParameterFolder.FindDescendants(Project.Types.ParameterInfo);

                    if (ParamCpuElems == null)
                    {
                        // If the CPU folder has no parameter info descendants, false is returned
                        // at once without checking any other folder.
                        return false;
                    }

                    foreach (IElement ParamCpuElem in ParamCpuElems)
                    {
                        IParameterInfo Param = ParamCpuElem as IParameterInfo;
                        if (Param != null && Param.Name == "CpuOtherSettings")
                        {
                            CGCParam_IntermediateParam_UIntegerList Intermediate
                                = new CGCParam_IntermediateParam_UIntegerList();
                            uint uiExists = Param.GetParameterData(NID.CpuUserDefinedSetting, Intermediate);

                            if (ParamErr.Success != uiExists)
                            {
                                return false;
                            }

                            uint uiSize = 0;
                            // The status of GetListSize is not checked, so a failed read leaves
                            // uiSize at 0 and the loop is skipped.
                            Intermediate.GetListSize(ref uiSize);

                            for (uint uiLoop = 0; uiLoop < uiSize; uiLoop++)
                            {
                                uint uival = 0;
                                Intermediate.GetAtData(uiLoop, ref uival);

                                // Any nonzero entry means user-defined data exists; for example,
                                // entries 0, 0, 5 return true at the third.
                                if (uival != 0)
                                {
                                    return true; //有データ存在
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 安全PJ時ユニットがバージョン1対応か確認
        /// </summary>
        /// <returns>
        /// true  : バージョン1 ユニット
        /// false : その他
        /// </returns>
        protected bool IsSupportSafetyProtocolVersion()
        {
            using (EntityProvider entity = new EntityProvider())
            {
                // Each module folder is checked through its first IntelliUnitModule child only.
                IElement[] idModuleFolder = entity.FindRoot("Project").FindDescendants(Project.Types.IntelliUnitModuleFolder);

                if (idModuleFolder == null)
                {
                    return false;
                }

                foreach (IElement IModuleFolder in idModuleFolder)
                {
                    IElement igModule = IModuleFolder.FindFirstChild(Project.Types.IntelliUnitModule);

                    if (igModule != null)
                    {
                        string strProtocolVer = ((IIntelliUnitModule)igModule).GetSafetyProtocolVersion();

                        // True when the module is mounted and its protocol version string is
                        // non-empty; the content of the string is not examined.
                        if (((IIntelliUnitModule)igModule).GetSystemMounting() && (!string.IsNullOrEmpty(strProtocolVer)))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #region 2010.03.08 P1対応_パラメータ処理実装改善

        /// <summary>比較による重/改順列挙型</summary>
        private enum DuplexFuncBitSupport : byte
        {
            /// <summary>双方対応</summary>
            BothSupport = 0,
            /// <summary>上位対応/下位未対応</summary>
            OnlyHostNoSupport,
            /// <summary>上位未対応/下位対応</summary>
            OnlyOtherNoSupport,
            /// <summary>双方未対応</summary>
            NeitherSupport,
        }
        #endregion

        /// <summary>エラーコード</summary>
        private enum ErrorCode : int
        {
            /// <summary>メッセージ表示なし</summary>
            PLCERR_NO_MESSAGE = 1,
        }

        /// <summary>
        /// 子局ユニットパラメータ有無取得デリゲート
        /// </summary>
        public delegate bool GetExistSlaveUnitParamDelegate(bool bSafety, ushort usDriveNo = 4);

        /// <summary>
        /// 稼動中書込み注意確認デリゲート
        /// </summary>
        public delegate bool RunWriteAttentionDelegate(bool bDataMemoryWrite, bool bRunWriteSafetyDispMessage, bool bSameLabelRunWrite, bool bRunWriteAllFile, bool duplexFlg, IRedundantController redundantCtrl, ref bool bBootOn, ref bool bLocalRemoteStop, ref PcReadWriteItemDataList stPcReadWriteItemDataList, out bool bCheckContinue);

        /// <summary>
        /// 子局ユニットパラメータ有無設定デリゲート
        /// </summary>
        public delegate void SetExistSlaveUnitParamDelegate(bool bExist, bool bSafety, ushort usDriveNo = 4);
    }
}
