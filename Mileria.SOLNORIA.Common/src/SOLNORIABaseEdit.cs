/*
 * Serves as the base Windows Forms dialog for editing configuration data held by a core control
 * and a settings data control; subclasses fill in protocol work through the virtual *ForProtocol
 * hooks. The constructor caches both controls and wires the Load, Shown and FormClosing handlers.
 * Initialize creates the output window before the protocol hook, and Terminate releases it after
 * the protocol cleanup. A save or discard action records an exit type and calls Close; OnClosing
 * turns that type and the dirty flag into a check, export and save sequence, and cancels the close
 * on any failure. Protected helpers read the station list's selection as a rectangular string
 * table for clipboard copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// Base編集ダイアログ
    /// </summary>
    public class SOLNORIABaseEdit : Form
    {
        /// <summary>
        /// Only OnSaveExit sets SAVE in this class; every other way of closing, including the
        /// form's own close box, reaches OnClosing as DESTRUCTION unless a subclass sets eExitType
        /// first.
        /// </summary>
        protected enum SOLNORIAExitType
        {
            SAVE = 0,
            DESTRUCTION,
        }
        /// <summary>
        /// Starts as DESTRUCTION and is put back to DESTRUCTION in OnClosing's finally block, so
        /// one cancelled save attempt does not carry over to the next close.
        /// </summary>
        private SOLNORIAExitType m_eExitType = SOLNORIAExitType.DESTRUCTION;

        /// <summary>
        /// Tells OnClosing what to run: NOTCHECK_NOTSAVE closes at once, ALLCHECK_SAVE runs the
        /// full check, the notify file export and the save, and UNCHANGEDCHECK_NOTSAVE runs only
        /// UnChangedCheckSystemConfig.
        /// </summary>
        protected enum SOLNORIAExitCheckType
        {
            NOTCHECK_NOTSAVE = 0,
            ALLCHECK_SAVE,
            UNCHANGEDCHECK_NOTSAVE,
        }

        #region プロパティ

        /// <summary>
        /// Read-only; it is assigned only by the protected constructor.
        /// </summary>
        public SOLNORIACoreCtrl cCoreCtrl
        {
            get
            {
                return m_cCoreCtrl;
            }
        }
        /// <summary>
        /// GetExitCheckType reads bIsDirty from this object on every close, so a null value there
        /// throws, is caught, and makes OnClosing cancel the close and show MSGID_00010004.
        /// </summary>
        public SOLNORIAConfigurationSettingDataCtrl cConfigrationSettingDataCtrl
        {
            get
            {
                return m_cConfigrationSettingDataCtrl;
            }
            set
            {
                m_cConfigrationSettingDataCtrl = value;
            }
        }
        /// <summary>
        /// Initialize creates this window and Terminate terminates and disposes whatever instance
        /// the field holds at that moment.
        /// </summary>
        public SOLNORIAOutputWindow cOutputWindow
        {
            get
            {
                return m_cOutputWindow;
            }
            set
            {
                m_cOutputWindow = value;
            }
        }
        /// <summary>
        /// The selection helpers below all read this list; if it is unset, the resulting exception
        /// is caught and they return SYSTEM_ERROR.
        /// </summary>
        public SOLNORIAStationList cStationList
        {
            get
            {
                return m_cStationList;
            }
            set
            {
                m_cStationList = value;
            }
        }
        /// <summary>
        /// Only stored and returned here; nothing in this class reads it.
        /// </summary>
        public SOLNORIAFigureView cFigureView
        {
            get
            {
                return m_cFigureView;
            }
            set
            {
                m_cFigureView = value;
            }
        }
        /// <summary>
        /// Protected so a subclass can choose the exit type itself before calling Close, instead of
        /// going through OnSaveExit or OnDestructionExit.
        /// </summary>
        protected SOLNORIAExitType eExitType
        {
            get
            {
                return m_eExitType;
            }
            set
            {
                m_eExitType = value;
            }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// Coreコントロール
        /// </summary>
        private SOLNORIACoreCtrl m_cCoreCtrl;
        /// <summary>
        /// ネットワーク定義データコントロール
        /// </summary>
        private SOLNORIAConfigurationSettingDataCtrl m_cConfigrationSettingDataCtrl;
        /// <summary>
        /// 出力ウィンドウ
        /// </summary>
        private SOLNORIAOutputWindow m_cOutputWindow;
        /// <summary>
        /// ステーションリスト
        /// </summary>
        private SOLNORIAStationList m_cStationList;
        /// <summary>
        /// 図表領域
        /// </summary>
        private SOLNORIAFigureView m_cFigureView;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 隠しコンストラクタ
        /// 本クラスはデザイナを使用する関係で本コンストラクタを隠蔽
        /// </summary>
        private SOLNORIABaseEdit()
        {
        }

        /// <summary>
        /// Base編集ダイアログ初期化
        /// </summary>
        /// <param name="in_cCoreCtrl">Coreコントロール</param>
        /// <param name="in_cConfigrationSettingDataCtrl">ネットワーク定義データコントロール</param>
        protected SOLNORIABaseEdit(SOLNORIACoreCtrl in_cCoreCtrl, SOLNORIAConfigurationSettingDataCtrl in_cConfigrationSettingDataCtrl)
        {
            // キャッシュコピー
            m_cCoreCtrl = in_cCoreCtrl;
            // Both controls are cached before InitializeComponent runs, so they are in place
            // before the event handlers it wires can fire.
            m_cConfigrationSettingDataCtrl = in_cConfigrationSettingDataCtrl;

            // フォームコンポーネント初期化
            InitializeComponent();
        }

        /// <summary>
        /// Base編集ダイアログ 初期化
        /// Showメソッドの直前にコールする。
        /// </summary>
        /// <returns>戻り値</returns>
        public uint Initialize()
        {
            // 戻り値をリセットしておく
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // Must run before the dialog is shown, because the closing logic uses m_cOutputWindow
            // without a null check.
            try
            {
                // 出力ウィンドウ
                m_cOutputWindow = new SOLNORIAOutputWindow();
                // Passes JumpStationList as a callback, so the output window's jumps reach
                // whichever override the subclass supplies; the base version returns
                // NOT_IMPLEMENTED.
                uiRet = m_cOutputWindow.Initialize(this.JumpStationList, this.cCoreCtrl);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }

                // プロトコル固有初期化
                uiRet = this.InitializeForProtocol();
                // The base hook returns NOT_IMPLEMENTED, so a subclass that does not override it
                // makes Initialize fail. The output window created above stays assigned, and only
                // Terminate disposes it.
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return uiRet;
                }
            }
            catch
            {
                // Any exception, from the output window or from the hook, is reported as
                // SYSTEM_ERROR.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Base編集ダイアログ プロトコル固有初期化
        /// 継承先でオーバーライドして、プロトコル固有な初期化を行う。
        /// OutputWindowの初期化処理はInitializeで行われるので、継承先で行う必要はない。
        /// （行うとメモリリークする為）
        /// </summary>
        /// <returns>戻り値</returns>
        protected virtual uint InitializeForProtocol()
        {
            // Overrides must return SUCCESS for Initialize to succeed. They must not create the
            // output window again.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// Base編集ダイアログ 終了処理
        /// </summary>
        public void Terminate()
        {
            // Protocol cleanup runs first, while m_cOutputWindow is still assigned and usable by
            // the override.
            this.TerminateForProtocol();

            // The null check lets Terminate run after a failed Initialize or a second time without
            // error.
            if (this.m_cOutputWindow != null)
            {
                this.m_cOutputWindow.Terminate();
                this.m_cOutputWindow.Dispose();
                this.m_cOutputWindow = null;
            }
        }

        /// <summary>
        /// Base編集ダイアログ プロトコル固有終了処理
        /// 継承先でオーバーライドして、プロトコル固有な後処理を行う。
        /// </summary>
        protected virtual void TerminateForProtocol()
        {
            // Default does nothing, so subclasses with no protocol cleanup need not override it.
            return;
        }

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // An exception from the load hook sets DialogResult to Abort and closes. OnClosing
            // then sees Abort, shows MSGID_00010004, and lets the close go ahead without any save
            // checks.
            try
            {
                this.OnLoadForProtocol();
            }
            catch
            {
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
        }

        /// <summary>
        /// ロード時 プロトコル固有処理
        /// 継承先でオーバーライドして、プロトコル固有な処理を行う。
        /// </summary>
        protected virtual void OnLoadForProtocol()
        {
            // Default does nothing.
            return;
        }

        /// <summary>
        /// 表示時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnShown(object sender, EventArgs e)
        {
            // 一度、最前面ウィンドウに表示して、
            // 画面を前面に移動する。
            this.TopMost = true;
            // Setting TopMost and clearing it again raises the window above others without leaving
            // it pinned on top.
            this.TopMost = false;
            this.Activate();

            // Runs after the window is raised and activated, so the override sees the dialog in
            // the foreground.
            this.OnShownForProtocol();
        }

        /// <summary>
        /// 表示時 プロトコル固有処理
        /// 継承先でオーバーライドして、プロトコル固有な処理を行う。
        /// </summary>
        protected virtual void OnShownForProtocol()
        {
            return;
        }

        /// <summary>
        /// ユーザ操作による終了処理（保存）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void OnSaveExit(object sender, EventArgs e)
        {
            // Close raises FormClosing, and OnClosing reads the SAVE value set here to choose the
            // check-and-save path.
            try
            {
                // 終了種別：保存
                m_eExitType = SOLNORIAExitType.SAVE;
                // 自ダイアログ終了
                this.Close();
            }
            catch
            {
                // If Close throws, the type is returned to DESTRUCTION so a later close is not
                // treated as a save.
                m_eExitType = SOLNORIAExitType.DESTRUCTION;
                // メッセージ表示
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// ユーザ操作による終了処理（破棄）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void OnDestructionExit(object sender, EventArgs e)
        {
            // Same flow as OnSaveExit but with DESTRUCTION, which makes OnClosing ask the user
            // about unsaved changes.
            try
            {
                // 終了種別：破棄
                m_eExitType = SOLNORIAExitType.DESTRUCTION;
                // 自ダイアログ終了
                this.Close();
            }
            catch
            {
                // Keeps the exit type at DESTRUCTION when Close throws, then reports
                // MSGID_00010004.
                m_eExitType = SOLNORIAExitType.DESTRUCTION;
                // メッセージ表示
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// 終了チェック内容
        /// </summary>
        /// <param name="eExitCheckType">終了チェック内容</param>
        /// <returns>戻り値</returns>
        private uint GetExitCheckType(out SOLNORIAExitCheckType eExitCheckType)
        {
            // 戻り値をリセットしておく
            eExitCheckType = SOLNORIAExitCheckType.NOTCHECK_NOTSAVE;

            // Examples of the decision: DESTRUCTION with changes, user answers Yes, gives
            // ALLCHECK_SAVE; the same with No gives NOTCHECK_NOTSAVE; Cancel returns CANCEL. SAVE
            // with changes gives ALLCHECK_SAVE, SAVE without changes gives UNCHANGEDCHECK_NOTSAVE.
            // DESTRUCTION without changes gives NOTCHECK_NOTSAVE.
            try
            {
                // 変更有無
                bool bIsDirty = m_cConfigrationSettingDataCtrl.bIsDirty;

                // 終了種別の判定
                if (SOLNORIAExitType.DESTRUCTION == m_eExitType)
                {
                    // 破棄終了

                    // 変更ありの場合
                    if (bIsDirty)
                    {
                        // 保存確認
                        DialogResult eDialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010002);
                        // Only Yes, No and Cancel are handled; any other result from
                        // MSGID_00010002 is reported as SYSTEM_ERROR, and OnClosing then cancels
                        // the close.
                        if (DialogResult.Yes == eDialogResult)
                        {
                            // チェックして保存
                            eExitCheckType = SOLNORIAExitCheckType.ALLCHECK_SAVE;
                        }
                        else if (DialogResult.No == eDialogResult)
                        {
                            // チェックなし、保存なし
                            eExitCheckType = SOLNORIAExitCheckType.NOTCHECK_NOTSAVE;
                        }
                        else if (DialogResult.Cancel == eDialogResult)
                        {
                            // 終了中断
                            return SOLNORIAReturnCode.CANCEL;
                        }
                        else
                        {
                            // ここには到達しない
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                    else
                    {
                        // 変更なし：チェックなし、保存なし
                        eExitCheckType = SOLNORIAExitCheckType.NOTCHECK_NOTSAVE;
                    }
                }
                else if (SOLNORIAExitType.SAVE == m_eExitType)
                {
                    // 保存終了
                    if (bIsDirty)
                    {
                        // 変更あり
                        eExitCheckType = SOLNORIAExitCheckType.ALLCHECK_SAVE;
                    }
                    else
                    {
                        // 変更なし
                        eExitCheckType = SOLNORIAExitCheckType.UNCHANGEDCHECK_NOTSAVE;
                    }
                }
                else
                {
                    // ここには到達しない
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                // This also catches a null settings data control; eExitCheckType is left at
                // NOTCHECK_NOTSAVE, but OnClosing stops on the return code before reading it.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Runs the core's unchanged-data check. With no output entries it returns SUCCESS without
        /// asking; with entries it shows them and asks MSGID_00080004, where Yes gives SUCCESS, No
        /// gives CANCEL and any other answer gives SYSTEM_ERROR. The error and warning counts are
        /// filled but not used here.
        /// </summary>
        private uint UnChangedCheckSystemConfig()
        {
            try
            {
                // 出力ウィンドウデータ型の初期化
                List<SOLNORIAOutputWindowData> cSOLNORIAOutputWindowDataList = new List<SOLNORIAOutputWindowData>();

                // These counts only receive the core's out values; the decision below depends on
                // the entry count alone.
                int iErrorLineCount = 0;
                int iWarningLineCount = 0;
                // 変更なし時のチェック
                uint uiRet = this.cCoreCtrl.UnChangedCheckSystemConfig(ref cSOLNORIAOutputWindowDataList, out iErrorLineCount, out iWarningLineCount);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // 出力ウィンドウに情報が出力されていれば、表示
                if (0 < cSOLNORIAOutputWindowDataList.Count)
                {
                    // Lets the subclass bring its output window into view first; the return value
                    // is not checked here.
                    this.ShowWindowAfterCheck();

                    // All three filter buttons are switched on so every entry returned by the
                    // check is shown.
                    m_cOutputWindow.bErrorButtonChecked = true;
                    m_cOutputWindow.bWarningButtonChecked = true;
                    m_cOutputWindow.bInformationButtonChecked = true;

                    uiRet = m_cOutputWindow.ShowOutputData(cSOLNORIAOutputWindowDataList, false, true);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // 確認メッセージ表示
                    DialogResult eExportOutputDescideDialogResult = DialogResult.None;
                    // The application name is passed as the message argument.
                    eExportOutputDescideDialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080004, cCoreCtrl.GetApplicationName());

                    // Only Yes lets the close proceed; No returns CANCEL, and OnClosing turns that
                    // into e.Cancel without an error message.
                    if (DialogResult.Yes != eExportOutputDescideDialogResult)
                    {
                        if (DialogResult.No != eExportOutputDescideDialogResult)
                        {
                            // ここには到達しない
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }

                        return SOLNORIAReturnCode.CANCEL;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>
        /// フォーム終了時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void OnClosing(object sender, FormClosingEventArgs e)
        {
            // With no event args the method returns before its try block, so the finally reset of
            // m_eExitType is skipped in this case.
            if (null == e)
            {
                return;
            }

            // 戻り値をリセットしておく
            uint uiRet = SOLNORIAReturnCode.SUCCESS;

            // チェック内容
            SOLNORIAExitCheckType eExitCheckType = SOLNORIAExitCheckType.NOTCHECK_NOTSAVE;

            // Whatever branch is taken, including the early returns and the catch, the finally
            // block resets m_eExitType to DESTRUCTION.
            try
            {
                // ダイアログの戻り値が中断
                if (DialogResult.Abort == this.DialogResult)
                {
                    // Abort comes from OnLoad's failure path; the close is not cancelled, so the
                    // dialog ends without checks or saving.
                    SOLNORIAMessageViewer.Show(m_cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // 終了チェック内容取得
                uiRet = GetExitCheckType(out eExitCheckType);
                // CANCEL means the user chose Cancel on the unsaved-changes prompt, so the close
                // is silently stopped.
                if (SOLNORIAReturnCode.CANCEL == uiRet)
                {
                    // 終了中断
                    e.Cancel = true;
                    return;
                }
                else if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    // 異常
                    e.Cancel = true;
                    SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }

                // チェックして保存
                if (SOLNORIAExitCheckType.ALLCHECK_SAVE == eExitCheckType)
                {
                    // 出力ウィンドウデータ型の初期化
                    List<SOLNORIAOutputWindowData> cSOLNORIAOutputWindowDataList = new List<SOLNORIAOutputWindowData>();
                    // Filled by CheckSystemConfigAdditionalInfo and passed on unchanged to
                    // ExportNotifyFile further down.
                    IMNCCheckSystemConfigAddtionalInfo cSOLNORIACheckSystemConfigAddtionalInfo = null;
                    int iErrorCount = 0;
                    int iWarningCount = 0;
                    int iInformationCount = 0;
                    // チェック実施：出力データ・付加情報・エラー件数・警告件数・情報件数
                    uiRet = cCoreCtrl.CheckSystemConfigAdditionalInfo(ref cSOLNORIAOutputWindowDataList, out cSOLNORIACheckSystemConfigAddtionalInfo, out iErrorCount, out iWarningCount, out iInformationCount);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        // 終了中断
                        e.Cancel = true;
                        // メッセージボックス表示
                        SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // 出力ウィンドウに情報が出力されていれば、ボタンの状態を設定
                    if (0 < cSOLNORIAOutputWindowDataList.Count)
                    {
                        this.ShowWindowAfterCheck();
                        m_cOutputWindow.bErrorButtonChecked = true;
                        m_cOutputWindow.bWarningButtonChecked = true;
                        m_cOutputWindow.bInformationButtonChecked = true;
                    }

                    {
                        // 出力ウィンドウ表示
                        uiRet = m_cOutputWindow.ShowOutputData(cSOLNORIAOutputWindowDataList, false, true);
                    }
                    // A display failure cancels the close before any export or save takes place.
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        // 終了中断
                        e.Cancel = true;
                        // メッセージボックス表示
                        SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // エラー件数または警告件数が0より大きい場合にメッセージボックス表示
                    if (0 < iErrorCount || 0 < iWarningCount)
                    {
                        // The limit is only compared with the error count; the warning count never
                        // selects the over-limit message.
                        int iDisplayMaxCount = cCoreCtrl.OutputShowLimitCount();
                        // メッセージボックスの戻り値
                        DialogResult eExportOutputDescideDialogResult = DialogResult.None;
                        if (iDisplayMaxCount < iErrorCount)
                        {
                            // 件数超過時
                            eExportOutputDescideDialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080001, iDisplayMaxCount);
                        }
                        else if (0 < iErrorCount && iErrorCount <= iDisplayMaxCount)
                        {
                            // エラー時
                            eExportOutputDescideDialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080002, cCoreCtrl.GetApplicationName());
                        }
                        else
                        {
                            // 警告時
                            eExportOutputDescideDialogResult = SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00080004, cCoreCtrl.GetApplicationName());
                        }

                        // Only Yes continues to the export and save. No and OK both cancel the
                        // close quietly; any other answer also cancels, after showing
                        // MSGID_00010004.
                        if (DialogResult.Yes != eExportOutputDescideDialogResult)
                        {
                            if (DialogResult.No != eExportOutputDescideDialogResult && DialogResult.OK != eExportOutputDescideDialogResult)
                            {
                                // ここには到達しない
                                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                            }
                            // 終了中断
                            e.Cancel = true;
                            return;
                        }
                    }

                    // 通知ファイル出力
                    uiRet = cCoreCtrl.ExportNotifyFile(cSOLNORIACheckSystemConfigAddtionalInfo);
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        // 終了中断
                        e.Cancel = true;
                        // メッセージボックス表示
                        SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }

                    // 保存  
                    uiRet = cCoreCtrl.Save();
                    if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        // 終了中断
                        e.Cancel = true;
                        // 保存失敗
                        SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        // 通知ファイル削除
                        cCoreCtrl.DeleteNotifyFile();
                        return;
                    }
                }
                // 変更なし時のチェック（保存なし）
                else if (SOLNORIAExitCheckType.UNCHANGEDCHECK_NOTSAVE == eExitCheckType)
                {
                    // Reached when saving was requested but nothing changed; no save is done, and
                    // only a CANCEL or failure result stops the close.
                    uiRet = UnChangedCheckSystemConfig();
                    if (SOLNORIAReturnCode.CANCEL == uiRet)
                    {
                        // 終了中断
                        e.Cancel = true;
                        return;
                    }
                    else if (SOLNORIAReturnCode.SUCCESS != uiRet)
                    {
                        // 異常
                        e.Cancel = true;

                        // メッセージボックス表示
                        SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                }
                else if (SOLNORIAExitCheckType.NOTCHECK_NOTSAVE == eExitCheckType)
                {
                    // チェックなし、保存なしで終了
                    return;
                }
                else
                {
                    // ここには到達しない
                    SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);

                    // 終了中断
                    e.Cancel = true;
                }

            }
            catch
            {
                // 終了中断
                e.Cancel = true;

                // Any exception in the closing sequence cancels the close, so the dialog stays
                // open with the user's edits.
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
            finally
            {
                // 終了種別を初期状態に戻す
                m_eExitType = SOLNORIAExitType.DESTRUCTION;
            }
        }

        /// <summary>
        /// 機能一覧へのショートカット
        /// </summary>
        /// <param name="objJump">ジャンプ先情報</param>
        /// <returns>戻り値</returns>
        public virtual uint JumpStationList(object objJump)
        {
            // Handed to the output window as its jump callback in Initialize. The base version
            // does nothing and returns NOT_IMPLEMENTED.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// チェック後に出力ウィンドウを表示する際の処理。
        /// 継承先でオーバーライドする。
        /// </summary>
        /// <returns>戻り値</returns>
        public virtual uint ShowWindowAfterCheck()
        {
            // Called before the output window is filled after a check; the return code is ignored
            // by both callers.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }

        /// <summary>
        /// 取得対象コントロールからアクティブなコントロールを再帰的に取得
        /// </summary>
        /// <param name="cTarget">取得対象コントロール</param>
        /// <param name="cActiveControl">アクティブなコントロール</param>
        /// <returns>戻り値</returns>
        protected uint GetRealActiveControl(Control cTarget, out Control cActiveControl)
        {
            // Follows ContainerControl.ActiveControl downward until it reaches a control that is
            // not a container. Example: Form, then a UserControl, then a TextBox gives the
            // TextBox. A container with no active control ends the recursion with a null result
            // and SUCCESS.
            cActiveControl = null;

            try
            {
                if (null == cTarget)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // 対象コントロールがコンテナではなくなるまで再帰処理。
                if (!(cTarget is ContainerControl))
                {
                    cActiveControl = cTarget;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A non-success result from any deeper level becomes SYSTEM_ERROR here and clears
                // the output.
                uint uiRet = GetRealActiveControl(((ContainerControl)cTarget).ActiveControl, out cActiveControl);
                if (SOLNORIAReturnCode.SUCCESS != uiRet)
                {
                    cActiveControl = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                cActiveControl = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;

            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ステーションリスト選択内容
        /// </summary>
        /// <param name="dataTable">対象ステーションリスト選択内容</param>
        /// <returns>戻り値</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:パブリック メソッドの引数の検証", MessageId = "0")]
        protected uint GetDataTable(out List<List<string>> dataTable)
        {
            // Set to null first so that every failure path hands back null rather than a partial
            // table.
            dataTable = null;

            try
            {
                // Builds rows of FormattedValue strings over the bounding box of the selection,
                // row by row. Unselected cells inside the box are included as well.
                dataTable = new List<List<string>>();

                int iColumnMinIndex = 0;
                int iRowMinIndex = 0;
                int iColumnMaxIndex = 0;
                int iRowMaxIndex = 0;

                // The bounding box comes from GetSelectedCellsRange; with no selection its minimum
                // exceeds its maximum, so the loops below add nothing.
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedCellsRange(out iColumnMinIndex, out iRowMinIndex, out iColumnMaxIndex, out iRowMaxIndex))
                {
                    dataTable = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Example: a selection spanning columns 1 to 2 and rows 3 to 4 gives two rows of
                // two strings each, taken as [1,3],[2,3] then [1,4],[2,4].
                for (int i = iRowMinIndex; iRowMaxIndex >= i; i++)
                {
                    List<string> rowData = new List<string>();
                    for (int j = iColumnMinIndex; iColumnMaxIndex >= j; j++)
                    {
                        // The station list is indexed column first, then row. A null
                        // FormattedValue throws here, which the catch turns into a null table and
                        // SYSTEM_ERROR.
                        rowData.Add(cStationList[j, i].FormattedValue.ToString());
                    }
                    dataTable.Add(rowData);
                }
            }
            catch
            {
                dataTable = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ステーションリストの最大選択範囲情報
        /// </summary>
        /// <returns>戻り値</returns>
        protected uint GetSelectedCellsRange(out int iMinColumnIndex, out int iMinRowIndex, out int iMaxColumnIndex, out int iMaxRowIndex)
        {
            iMinColumnIndex = 0;
            iMinRowIndex = 0;
            iMaxColumnIndex = 0;
            iMaxRowIndex = 0;

            try
            {
                // The minimums start at the last index and the maximums at 0, and each selected
                // cell then widens the range. Example: with 5 columns, 10 rows and no selection,
                // the result is min column 4 and max column 0, an empty range.
                iMinColumnIndex = cStationList.Columns.Count - 1;
                iMinRowIndex = cStationList.Rows.Count - 1;

                // The order of the selected cells does not matter, since each one only updates the
                // minimums and maximums.
                foreach (DataGridViewCell vCell in cStationList.SelectedCells.Cast<DataGridViewCell>())
                {
                    if (iMinColumnIndex > vCell.ColumnIndex)
                    {
                        iMinColumnIndex = vCell.ColumnIndex;
                    }
                    if (iMaxColumnIndex < vCell.ColumnIndex)
                    {
                        iMaxColumnIndex = vCell.ColumnIndex;
                    }
                    if (iMinRowIndex > vCell.RowIndex)
                    {
                        iMinRowIndex = vCell.RowIndex;
                    }
                    if (iMaxRowIndex < vCell.RowIndex)
                    {
                        iMaxRowIndex = vCell.RowIndex;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ステーションリスト選択範囲が異常範囲判定
        /// </summary>
        /// <param name="bIsAbnormal">異常範囲判定結果</param>
        /// <returns>戻り値</returns>
        protected uint IsAbnormalRangeSelect(out bool bIsAbnormal)
        {
            // Starts as abnormal, so every early return and every exception reports an unusable
            // selection.
            bIsAbnormal = true;

            try
            {
                int iSelectedCellsCount = cStationList.SelectedCells.Count;
                // An empty selection counts as abnormal, though the return code is still SUCCESS.
                if (0 == iSelectedCellsCount)
                {
                    bIsAbnormal = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // A single selected cell is always a valid rectangle, so it skips the range check.
                if (1 == iSelectedCellsCount)
                {
                }
                else
                {
                    int iMinColumnIndex = 0;
                    int iMinRowIndex = 0;
                    int iMaxColumnIndex = 0;
                    int iMaxRowIndex = 0;
                    if (SOLNORIAReturnCode.SUCCESS != GetSelectedCellsRange(out iMinColumnIndex, out iMinRowIndex, out iMaxColumnIndex, out iMaxRowIndex))
                    {
                        bIsAbnormal = true;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // The selection is valid only if it fills its bounding box. Example: cells
                    // (0,0), (1,0) and (0,1) give a 2 by 2 box of 4 cells against 3 selected, so
                    // the selection is abnormal.
                    if (((iMaxRowIndex - iMinRowIndex + 1) * (iMaxColumnIndex - iMinColumnIndex + 1) != iSelectedCellsCount))
                    {
                        bIsAbnormal = true;
                        return SOLNORIAReturnCode.SUCCESS;
                    }
                }
            }
            catch
            {
                bIsAbnormal = true;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            bIsAbnormal = false;
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// クリップボードにコピー
        /// </summary>
        /// <returns>戻り値</returns>
        protected uint CopyText()
        {
            // Copies the bounding box from GetDataTable as it stands; IsAbnormalRangeSelect is not
            // called here.
            try
            {
                List<List<string>> dataTable = null;
                //クリップボードに格納するデータ内容を取得
                if (SOLNORIAReturnCode.SUCCESS != GetDataTable(out dataTable))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                //クリップボードに格納
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.SetClipbordText(dataTable))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// ステーションリスト全選択
        /// </summary>
        protected void OnAllSelectStationList()
        {
            try
            {
                //行選択モードにして全選択
                cStationList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                cStationList.SelectAll();
            }
            catch
            {
                // Any failure is reported with MSGID_00010004 rather than returned to the caller.
                SOLNORIAMessageViewer.Show(this.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004);
                return;
            }
            return;
        }

        #endregion
        
        #region IDisposable メンバ

            /// <summary>
            /// Dispose
            /// </summary>
            /// <param name="in_bDisposing">true:Dispose false:デストラクタ処理</param>
            protected override void Dispose(bool in_bDisposing)
            {
                // Only the designer container is disposed here; the output window is released by
                // Terminate instead.
                if (in_bDisposing)
                {
                    // コンポーネント破棄
                    if (null != components)
                    {
                        components.Dispose();
                    }
                }

                // Always passed on so that the Form base class releases its own resources.
                base.Dispose(in_bDisposing);
            }

            #endregion

        #region フォームデザイナにて生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Icon = Properties.Resources.NETPARAM;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "SOLNORIABaseEdit";

            this.FormClosing += new FormClosingEventHandler(this.OnClosing);
            this.Load += new EventHandler(this.OnLoad);
            this.Shown += new EventHandler(this.OnShown);

            this.ResumeLayout(false);
        }

        #endregion
    }
}
