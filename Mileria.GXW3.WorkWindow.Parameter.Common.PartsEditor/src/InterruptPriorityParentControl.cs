/*
 * Hosts an interrupt priority editor as two stacked panes, with a fixed-scan priority control on
 * top and a from-unit priority control below, plus a combo box that chooses between the two
 * entries of its list for the from-unit settings. Most editor calls are passed on to an item
 * controller and the two child controls, and their results are combined with and, or, or a
 * maximum. The combo selection is held by the item controller and copied into the combo by
 * UpdateForm, which raises a suppression flag so that setting it from code records no undo data.
 * InitializeControl creates that controller, so it must run before any call that uses it. Undo
 * records come from the combo handler or from RestoreDefaultValue, and RestoreEditOperation sends
 * them back to the right pane. A print subclass swaps in print variants of both children and hands
 * out one print document per pane, one call at a time.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.ServiceBus;
using System.Drawing.Printing;
using System.ComponentModel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// プライオリティ親コントロールクラス
	/// </summary>
	/// <remarks>
	/// プライオリティ子コントロールクラスのインスタンスを管理します。
	/// </remarks>
	public class InterruptPriorityParentControl : UserControl, IPartsEditorControl
    {
        #region メンバ変数

        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementID = 0;

        /// <summary>
        /// 呼び出し元から渡された子部品をエレメント化した後の子部品名
        /// </summary>
        private string m_szChildElementName;

        /// <summary>
        /// グループID
        /// </summary>
        private UInt16 m_wGroupID = 0;

        /// <summary>
        /// カテゴリID
        /// </summary>
        private UInt16 m_wCategoryID = 0;

        /// <summary>
        /// イベント抑止
        /// </summary>
        private bool m_EventSuppression = false;

        /// <summary>
        /// Holds the parent's own setting, the from-unit combo index, where 0 is the first combo
        /// entry and 1 the second. It stays null until InitializeControl runs, so methods that read
        /// it fail before then.
        /// </summary>
        private InterruptPriorityParentItemController m_ItemController;

        #endregion メンバ変数

        #region protectedメンバ変数
        /// <summary>
        /// イベント授受クラス
        /// </summary>
        protected EventTransfer m_EventTransferInstance;
        #endregion protectedメンバ変数

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"><see cref="EventTransfer"/>クラスのオブジェクト</param>
        public InterruptPriorityParentControl(EventTransfer EventTransferInstance)
        {
            // Fields are reset before the designer layout is built so that the child factories
            // below see a fresh parent.
            m_EventTransferInstance = EventTransferInstance;
            m_ItemController = null;
            m_llElementID = 0;
            m_szChildElementName = "";
            m_wGroupID = 0;
            m_wCategoryID = 0;
            InitializeComponent();

            // The combo binds only after InitializeComponent has created it, which is why this
            // call comes second.
            InitializeControlString();

            // Virtual factory called from the base constructor, so a subclass override runs before
            // the subclass constructor body; the print subclass uses this to put print variants in
            // both panes.
            FixedScanControl = CreateFixedScanControl(EventTransferInstance, this);

            FixedScanControl.Dock = DockStyle.Fill;
            // Tab order runs fixed-scan pane 1, combo 2, from-unit pane 3, auto-allocation button
            // 4, matching the designer TabIndex values.
            FixedScanControl.TabIndex = 1;

            UpperContainer.Panel2.Controls.Add(FixedScanControl);

            FromUnitControl = CreateFromUnitControl(EventTransferInstance, this);

            FromUnitControl.Dock = DockStyle.Fill;
            FromUnitControl.TabIndex = 3;

            LowerContainer.Panel2.Controls.Add(FromUnitControl);

            // Moves focus forward from the auto-allocation button, counting only tab stops,
            // searching nested controls and wrapping, so the editor opens with focus on the
            // control after the button in tab order rather than on the button itself.
            this.SelectNextControl(
                this.btnAutoAllocation_FixedScan,
                true, true, true, true);
        }

        //HACK:ここから本製品把握対象外コード
        protected virtual InterruptPriorityControl CreateFromUnitControl(
            EventTransfer EventTransferInstance, InterruptPriorityParentControl parent)
        {
            return new InterruptPriorityControl(EventTransferInstance, parent);
        }
        protected virtual InterruptPriorityFixedScanControl CreateFixedScanControl(
            EventTransfer EventTransferInstance, InterruptPriorityParentControl parent)
        {
            return new InterruptPriorityFixedScanControl(EventTransferInstance, parent);
        }
        //HACK:ここまで

        private void InitializeControlString()
        {
            // ValueMember and DisplayMember are set before DataSource, so the binding uses them as
            // soon as the list is attached: each entry shows its localized text and carries its
            // dictionary key as the value.
            cmbPInterruptPriority_FromUnit.ValueMember = "Key";
            cmbPInterruptPriority_FromUnit.DisplayMember = "Value";

            labelTitle_FixedScan.Text = StringResource.Instance.GetString(GXW3StringID.PARAM_SIM_INTERRUPT_PRIORITY_FIXED_SCAN_SETTING);
            btnAutoAllocation_FixedScan.Text = StringResource.Instance.GetString(GXW3StringID.PARAM_SIM_INTERRUPT_PRIORITY_FIXED_SCAN_AUTO_ALLOC_BUTTON);
            labelTitle_Unit.Text = StringResource.Instance.GetString(GXW3StringID.PARAM_SIM_INTERRUPT_PRIORITY_FROM_UNIT_SETTING);
            // The combo has exactly two entries, key 0 for the available text and key 1 for the
            // unavailable text. The rest of the class treats SelectedIndex 0 as from-unit enabled
            // and 1 as disabled.
            cmbPInterruptPriority_FromUnit.DataSource = new BindingSource(new Dictionary<uint, string>()
            {
                { 0, StringResource.Instance.GetString(GXW3StringID.PARAM_SIM_INTERRUPT_PRIORITY_FROM_UNIT_AVAILABLE) },
                { 1, StringResource.Instance.GetString(GXW3StringID.PARAM_SIM_INTERRUPT_PRIORITY_FROM_UNIT_INAVAILABLE) },
            }, null);
        }
        #endregion

        #region IPartsEditorControl メンバ

        //******************************************************************
        /// <summary>
        /// リンクエディタ印刷用ドキュメント返却処理
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument 返却用印刷ドキュメント</returns>
        /// <remarks></remarks>
        //******************************************************************
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The editing control produces no print pages; it clears the sub-document flag so that
            // a caller looping on that flag stops after this call.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }


        //******************************************************************
        /// <summary>
        /// 副部品パーツエディタ印刷用ドキュメント返却処理
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument 返却用印刷ドキュメント</returns>
        /// <remarks></remarks>
        //******************************************************************
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Same as the link editor case: no sub-editor document, and the flag is cleared to end
            // the caller's loop.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        //******************************************************************
        /// <summary>
        /// コントロールを初期化処理
        /// </summary>
        /// <remarks>
        /// 子コントロールを初期設定する
        /// </remarks>
        //******************************************************************
        public bool InitializeControl(UInt64 llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // Ids are stored first because later events, such as ItemChanged, are fired with the
            // stored element id.
            m_llElementID = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID = wGroupID;
            m_wCategoryID = wCategoryID;

            m_ItemController = new InterruptPriorityParentItemController(m_EventTransferInstance);

            // Controller, fixed-scan pane and from-unit pane are initialized in that order, and
            // the first failure returns false. The combo handler is attached only after all three
            // succeed.
            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }

            if (!FixedScanControl.InitializeControl(llElementID, szChildElementName, wGroupID, wCategoryID))
            {
                return false;
            }

            if (!FromUnitControl.InitializeControl(llElementID, szChildElementName, wGroupID, wCategoryID))
            {
                return false;
            }

            // The handler is attached here and not in the designer, so no SelectedIndexChanged
            // work happens while the combo is still being bound.
            cmbPInterruptPriority_FromUnit.SelectedIndexChanged += new EventHandler(cmbPInterruptPriority_FromUnit_SelectIndexChanged);

            this.ContextMenu = new ContextMenu();

            // Copies the controller's index into the combo and enables or disables the from-unit
            // pane to match.
            UpdateForm();

            return true;
        }

        /// <summary>
        /// フォーム情報を更新する
        /// </summary>
        private void UpdateForm()
        {
            // While the flag is set, the combo handler returns at once, so moving the selection
            // here fires no ItemChanged event and records no undo entry.
            m_EventSuppression = true;

            try
            {
                cmbPInterruptPriority_FromUnit.SelectedIndex = m_ItemController.EnabledFromUnitIndex;
            }
            finally
            {
                // The flag is cleared in finally so that a failed assignment does not leave the
                // combo handler muted for good. The pane state is then taken from what the combo
                // actually shows; for example, index 1 calls UpdateEnabledFromUnit(false).
                m_EventSuppression = false;

                FromUnitControl.UpdateEnabledFromUnit(
                    cmbPInterruptPriority_FromUnit.SelectedIndex == 0);
            }
        }

        //******************************************************************
        /// <summary>
        /// デフォルト値復元処理
        /// </summary>
        /// <param name="operationData">操作履歴</param>
        /// <returns>復元処理結果</returns>
        /// <remarks>
        /// デフォルト値を復元した旨を教える
        /// </remarks>
        //******************************************************************
        public bool RestoreDefaultValue(ref OperationData operationData)
        {
            // The outer record names this control as its editor. Each part's changes are nested as
            // the LinkOperationData of one EdittingData, which RestoreEditOperation later opens
            // one list at a time.
            operationData.EditorControl = this;

            OperationData o1 = new OperationData();
            // The controller is restored first and the form refreshed right after, so the
            // from-unit pane's enabled state matches the default combo index before that pane
            // restores its own values.
            m_ItemController.RestoreDefaultValue(ref o1, this);

            if (0 < o1.Count)
            {
                EdittingData editData1 = new EdittingData();
                editData1.LinkOperationData = o1;
                operationData.Add(editData1);
                UpdateForm();
            }

            OperationData o2 = new OperationData();
            FixedScanControl.RestoreDefaultValue(ref o2);

            // Parts with nothing to restore add no entry. For example, if only the fixed-scan pane
            // had changes, operationData ends up with one entry and the method returns true.
            if (0 < o2.Count)
            {
                EdittingData editData2 = new EdittingData();
                editData2.LinkOperationData = o2;
                operationData.Add(editData2);
            }

            OperationData o3 = new OperationData();
            FromUnitControl.RestoreDefaultValue(ref o3);

            if (0 < o3.Count)
            {
                EdittingData editData3 = new EdittingData();
                editData3.LinkOperationData = o3;
                operationData.Add(editData3);
            }

            return 0 < operationData.Count;
        }

        //******************************************************************
        /// <summary>
        /// 編集値更新処理（OKボタン押下時）
        /// </summary>
        /// <remarks>
        /// 編集結果を部品内のデータメンバに反映する
        /// </remarks>
        //******************************************************************
        public bool ApplyEditValue()
        {
            // Applies in order, controller, fixed-scan, from-unit, and stops at the first false,
            // so later parts are left unapplied.
            return m_ItemController.ApplyEditValue()
                && FixedScanControl.ApplyEditValue()
                && FromUnitControl.ApplyEditValue();
        }

        //******************************************************************
        /// <summary>
        /// 編集値チェック処理
        /// </summary>
        /// <param name="bCheckOnly">入力チェックのみ行うかどうか</param>
        /// <param name="Checker">入力チェッカー アクセサ</param>
        /// <returns>入力値チェック結果</returns>
        /// <remarks>
        /// 編集値の整合性をチェックし正しくない場合はメッセージを表示する
        /// </remarks>
        //******************************************************************
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            bool ret = true;

            try
            {
                // In check-only mode the controller validates against the checker; otherwise it
                // validates and registers in one step.
                ret = bCheckOnly
                    ? m_ItemController.CheckEditValue(Checker)
                    : m_ItemController.CheckAndRegistEditValue();

                // The fixed-scan pane is always checked, even after the controller fails, so its
                // error focus can still be set.
                if (!FixedScanControl.CheckEditValue(bCheckOnly, Checker))
                {
                    FixedScanControl.Focus();
                    ret = false;
                }

                // The from-unit pane is validated only while the combo index is 0 (enabled). When
                // both panes fail, focus ends on the from-unit pane because it is focused last.
                if (m_ItemController.EnabledFromUnitIndex == 0
                    && !FromUnitControl.CheckEditValue(bCheckOnly, Checker))
                {
                    FromUnitControl.Focus();
                    ret = false;
                }
            }
            finally
            {
                // A full check, not check-only, always fires ItemChanged, even when a part fails
                // or an exception leaves the try block.
                if (!bCheckOnly)
                {
                    m_EventTransferInstance.FireEvent(m_llElementID,
                        EventType.ItemChanged, EventParam.None);
                }
            }

            return ret;
        }

        //******************************************************************
        /// <summary>
        /// グローバル変数に登録する
        /// </summary>
        /// <remarks>
        /// 現在の設定値をグローバル変数に登録する
        /// </remarks>
        //******************************************************************
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registration goes controller, fixed-scan, from-unit, and stops at the first failure.
            if (!m_ItemController.RegistEditValue())
            {
                return false;
            }

            if (!FixedScanControl.RegistEditValue(Checker))
            {
                return false;
            }

            // With the from-unit setting at index 1 (disabled), the from-unit pane is first reset
            // to defaults and its undo record thrown away, so what gets registered for it is its
            // default values, not leftover edits.
            if (1 == m_ItemController.EnabledFromUnitIndex)
            {
                OperationData o3 = new OperationData();
                FromUnitControl.RestoreDefaultValue(ref o3);
            }

            if (!FromUnitControl.RegistEditValue(Checker))
            {
                return false;
            }

            return true;
        }

        //******************************************************************
        /// <summary>
        /// 編集中のデータを取得する
        /// </summary>
        /// <returns>編集中のデータ</returns>
        /// <remarks>
        /// エディタで編集中のデータを取得する
        /// </remarks>
        //******************************************************************
        public bool IsModified()
        {
            // Short-circuit or: the first part that reports a change ends the check.
            return m_ItemController.IsModified()
                   || FixedScanControl.IsModified()
                   || FromUnitControl.IsModified();
        }

        //******************************************************************
        /// <summary>
        /// 自分自身がデフォルト値かどうかを調べる
        /// </summary>
        /// <param name="bSubWnd">副部品かどうか [false:親部品 true:副部品]</param>
        /// <returns>[false:デフォルト([復元]ボタンをdisable)  true:非デフォルト([復元]ボタンをenable)]</returns>
        /// <remarks>
        /// 全子コントロールのデフォルト判定結果を返却する
        /// </remarks>
        //******************************************************************
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // Default only when every part is default; the first part that is not ends the check.
            return m_ItemController.IsDefaultValue()
                   && FixedScanControl.IsDefaultValue(bSubWnd)
                   && FromUnitControl.IsDefaultValue(bSubWnd);
        }

        //******************************************************************
        /// <summary>
        /// 有効化
        /// </summary>
        /// <param name="args">イベント引数</param>
        /// <remarks>
        /// 該当子コントロールを呼出す
        /// </remarks>
        //******************************************************************
        public void ActiveParameter(ParamEventArgs args)
        {
            // A third event parameter of 2 goes to the from-unit pane; any other value goes to the
            // fixed-scan pane.
            if (2 == args.dwParam3)
            {
                FromUnitControl.ActiveParameter(args);
            }
            else
            {
                FixedScanControl.ActiveParameter(args);
            }
        }

        //******************************************************************
        /// <summary>
        /// データの状態をチェックする
        /// </summary>
        /// <param name="bSubWnd">副部品かどうか [false:親部品 true:副部品]</param>
        /// <returns>[0：デフォルト値かつデフォルト値エラーではない、1：デフォルト値だがデフォルト値エラーである、2：デフォルト値ではない]</returns>
        /// <remarks>
        /// 全子コントロールのデータの状態をチェック結果を返却する
        /// </remarks>
        //******************************************************************
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Each part returns 0, 1 or 2, and the highest wins. For example, fixed-scan 0,
            // from-unit 1 and controller 2 give 2.
            ushort wCheckResult0 = FixedScanControl.CheckDataStatus(bSubWnd);
            ushort wCheckResult1 = FromUnitControl.CheckDataStatus(bSubWnd);

            ushort wAllCheckResult = wCheckResult0 > wCheckResult1 ? wCheckResult0 : wCheckResult1;

            ushort wItemControllerCheckResult = m_ItemController.CheckDataStatus();

            return wItemControllerCheckResult > wAllCheckResult ? wItemControllerCheckResult : wAllCheckResult;
        }

        //******************************************************************
        /// <summary>
        /// 指定したNodeIDが当ウィンドウに含まれるかを判定する
        /// </summary>
        /// <param name="dwNodeID">NodeID</param>
        /// <returns>true: dwNodeIDを含む   false: dwNodeIDを含まない</returns>
        /// <remarks>
        /// 子供の判定結果の or を返す
        /// </remarks>
        //******************************************************************
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Only the two panes are asked; the controller takes no part in node lookup.
            return FixedScanControl.IsIncludeNodeID(dwNodeID)
                || FromUnitControl.IsIncludeNodeID(dwNodeID);
        }

        //******************************************************************
        /// <summary>
        /// 記憶したデータを展開する
        /// </summary>
        /// <param name="operationData">操作履歴</param>
        /// <remarks>
        /// Undo/Redo時に記憶したデータをコントロールに展開する
        /// </remarks>
        //******************************************************************
        public void RestoreEditOperation(OperationData operationData)
        {
            if (null == operationData || 0 >= operationData.Count)
            {
                return;
            }

            // Holds the control restored last; it receives focus after the loop.
            Control restoreControl = null;

            foreach (EdittingData editData in operationData)
            {
                if (null != editData.LinkOperationData)
                {
                    // An entry with an empty nested list is the parent's own combo record built by
                    // the combo handler, so the whole outer list goes to the parent restore path
                    // and the loop ends. Non-empty nested lists are the per-part records from
                    // RestoreDefaultValue, and each is restored in turn. Entries with no nested
                    // list are skipped.
                    if (editData.LinkOperationData.Count == 0)
                    {
                        restoreControl = PerformRestoreEditOperation(operationData);
                        break;
                    }
                    else
                    {
                        restoreControl = PerformRestoreEditOperation(editData.LinkOperationData);
                    }
                }
            }

            // One ItemChanged is fired for the whole undo or redo, and only when some part was
            // restored.
            if (null != restoreControl)
            {
                restoreControl.Focus();
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.ItemChanged, EventParam.None);
            }
        }

        //******************************************************************
        /// <summary>
        /// 記憶したデータを展開する
        /// </summary>
        /// <param name="operationData">操作履歴</param>
        /// <remarks>
        /// Undo/Redo時に記憶したデータをコントロールに展開する
        /// </remarks>
        //******************************************************************
        private Control PerformRestoreEditOperation(OperationData operationData)
        {
            if (null == operationData || 0 >= operationData.Count)
            {
                return null;
            }

            // The target is decided by the first entry's nested editor control. The combo handler
            // gives this control there, which selects the parent branch.
            Control dataControl = operationData[0].LinkOperationData.EditorControl;
            Control restoreControl = null;

            if (dataControl is InterruptPriorityParentControl)
            {
                foreach (EdittingData editData in operationData)
                {
                    int nFormatData = 0;

                    // Each entry's paste string for the undo or redo direction is parsed as the
                    // combo index. The handler stores the old and new index as text, so undoing a
                    // change from 0 to 1 yields 0. Strings that fail to parse are skipped.
                    if (int.TryParse(editData.GetPasteString(operationData.IsUndo), out nFormatData))
                    {
                        m_ItemController.EnabledFromUnitIndex = nFormatData;
                        restoreControl = dataControl;
                    }
                }

                // Runs even if no entry parsed, which re-syncs the combo and the from-unit pane
                // with the controller.
                UpdateForm();
            }
            else if (dataControl is InterruptPriorityFixedScanControl)
            {
                (dataControl as InterruptPriorityFixedScanControl).RestoreEditOperation(operationData);
                restoreControl = dataControl;
            }
            else if (dataControl is InterruptPriorityControl)
            {
                (dataControl as InterruptPriorityControl).RestoreEditOperation(operationData);
                restoreControl = dataControl;
            }

            return restoreControl;
        }

        //******************************************************************
        /// <summary>
        /// 副部品を表示する
        /// </summary>
        /// <param name="ParentControl">親コントロール</param>
        /// <remarks>
        /// 子コントロールの副部品を表示する
        /// </remarks>
        //******************************************************************
        public void ShowSubWindow(Control ParentControl)
        {
            // Both panes are asked in turn to show their sub-windows under the given parent.
            FixedScanControl.ShowSubWindow(ParentControl);
            FromUnitControl.ShowSubWindow(ParentControl);
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // Clipboard actions go only to the focused pane, and the fixed-scan pane is checked
            // first. With neither pane focused, for example focus on the combo, nothing happens.
            if (FixedScanControl.IsFocused())
            {
                FixedScanControl.Copy();
            }
            else if (FromUnitControl.IsFocused())
            {
                FromUnitControl.Copy();
            }
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            if (FixedScanControl.IsFocused())
            {
                FixedScanControl.Cut();
            }
            else if (FromUnitControl.IsFocused())
            {
                FromUnitControl.Cut();
            }
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            if (FixedScanControl.IsFocused())
            {
                FixedScanControl.Paste();
            }
            else if (FromUnitControl.IsFocused())
            {
                FromUnitControl.Paste();
            }
        }

        /// <summary>
        /// バイナリデータのセット
        /// </summary>
        /// <param name="binary">バイナリ</param>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
            // The array goes by reference to the fixed-scan pane first, so the from-unit pane gets
            // whatever array reference the first call leaves behind.
            FixedScanControl.SetBinaryData(ref binary, dwBinarySize);
            FromUnitControl.SetBinaryData(ref binary, dwBinarySize);
        }

        /// <summary>
        /// 部品情報を更新する
        /// </summary>
        /// <param name="args">更新情報</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            FixedScanControl.UpdateWindow(args);
            FromUnitControl.UpdateWindow(args);

            // The children update first, then the combo and pane state are re-read from the
            // controller.
            UpdateForm();
        }

        #endregion

        #region イベント

        private void btnAutoAllocation_FixedScan_Click(object sender, EventArgs e)
        {
            string szMessage = StringResource.Instance.GetString(GXW3StringID.PARAM_CONFIRM_AUTO_ALLOC_PRIORITY);
            string szTitle = StringResource.Instance.GetString(GXW3StringID.COMMON_MESSAGE_TITLE_CONFIRM);
            // No is the default button, so pressing Enter on the prompt does not start
            // auto-allocation.
            if (DialogResult.Yes == MessageBox.Show(szMessage,
                szTitle, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                FixedScanControl.AutoAllocation();
            }
        }

        private void cmbPInterruptPriority_FromUnit_SelectIndexChanged(object sender, EventArgs e)
        {
            // Set by UpdateForm, so selections made from code are ignored here and only user
            // changes are recorded.
            if (m_EventSuppression)
            {
                return;
            }

            // The old index is read before it is overwritten, so the undo record can hold both
            // values.
            int oldSelectedIndex = m_ItemController.EnabledFromUnitIndex;
            m_ItemController.EnabledFromUnitIndex = cmbPInterruptPriority_FromUnit.SelectedIndex;
            FromUnitControl.UpdateEnabledFromUnit(
                cmbPInterruptPriority_FromUnit.SelectedIndex == 0);

            // ItemChanged is fired before the undo record is registered.
            m_EventTransferInstance.FireEvent(
                m_llElementID, EventType.ItemChanged, EventParam.None);

            OperationData parentOperationData = new OperationData();
            parentOperationData.EditorControl = this;
            // 親データ(自分自身)の登録
            EdittingData parentEdittingData = new EdittingData();
            parentEdittingData.BeforeString = oldSelectedIndex.ToString();
            parentEdittingData.AfterString = cmbPInterruptPriority_FromUnit.SelectedIndex.ToString();
            // The nested list is left empty on purpose: RestoreEditOperation reads an empty nested
            // list as this parent's own combo record, and its editor control sends the restore to
            // the parent branch.
            parentEdittingData.LinkOperationData = new OperationData();
            parentEdittingData.LinkOperationData.EditorControl = this;
            parentOperationData.AddData(parentEdittingData);

            m_EventTransferInstance.FireEvent(
                m_llElementID, EventType.RegistOperationData, parentOperationData);
        }
        #endregion

        #region Disposeメソッドのオーバーライド

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both handlers are detached before the children are disposed. Removing with a new
                // delegate works because delegates compare by target and method.
                cmbPInterruptPriority_FromUnit.SelectedIndexChanged -= new EventHandler(cmbPInterruptPriority_FromUnit_SelectIndexChanged);
                btnAutoAllocation_FixedScan.Click -= new EventHandler(btnAutoAllocation_FixedScan_Click);

                if (null != FixedScanControl)
                {
                    FixedScanControl.Dispose();
                    // Fields are nulled after disposal so that a repeated Dispose does not dispose
                    // the children again.
                    FixedScanControl = null;
                }

                if (null != FromUnitControl)
                {
                    FromUnitControl.Dispose();
                    FromUnitControl = null;
                }

                if (null != components)
                {
                    components.Dispose();
                }
            }

            // The base class then disposes the rest of the control tree and handle.
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// The outer split divides the control into upper and lower halves (300 of 600 px). Each
        /// half is an inner split whose top panel is fixed at 45 px and holds a title plus a
        /// top-right control (button or combo); each child pane is docked into the inner split's
        /// second panel in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            SplitContainer = new System.Windows.Forms.SplitContainer();
            UpperContainer = new System.Windows.Forms.SplitContainer();
            btnAutoAllocation_FixedScan = new System.Windows.Forms.Button();
            labelTitle_FixedScan = new System.Windows.Forms.Label();
            LowerContainer = new System.Windows.Forms.SplitContainer();
            cmbPInterruptPriority_FromUnit = new System.Windows.Forms.ComboBox();
            labelTitle_Unit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(SplitContainer)).BeginInit();
            SplitContainer.Panel1.SuspendLayout();
            SplitContainer.Panel2.SuspendLayout();
            SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(UpperContainer)).BeginInit();
            UpperContainer.Panel1.SuspendLayout();
            UpperContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(LowerContainer)).BeginInit();
            LowerContainer.Panel1.SuspendLayout();
            LowerContainer.SuspendLayout();
            SuspendLayout();
            // SplitContainer
            SplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            SplitContainer.Location = new System.Drawing.Point(0, 0);
            SplitContainer.Name = "SplitContainer";
            SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // SplitContainer.Panel1
            SplitContainer.Panel1.Controls.Add(UpperContainer);
            SplitContainer.Panel1MinSize = 45;
            // SplitContainer.Panel2
            SplitContainer.Panel2.Controls.Add(LowerContainer);
            SplitContainer.Size = new System.Drawing.Size(600, 600);
            SplitContainer.SplitterDistance = SplitContainer.Size.Height / 2;
            SplitContainer.TabStop = false;
            // UpperContainer
            UpperContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            UpperContainer.IsSplitterFixed = true;
            UpperContainer.Location = new System.Drawing.Point(0, 0);
            UpperContainer.Name = "UpperContainer";
            UpperContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            UpperContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            //-----------------------------------------------------------------------
            // UpperContainer.Panel1
            //-----------------------------------------------------------------------
            UpperContainer.Panel1.Controls.Add(btnAutoAllocation_FixedScan);
            UpperContainer.Panel1.Controls.Add(labelTitle_FixedScan);
            UpperContainer.Size = new System.Drawing.Size(600, 300);
            UpperContainer.SplitterDistance = 45;
            // btnAutoAllocation_FixedScan
            btnAutoAllocation_FixedScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnAutoAllocation_FixedScan.Location = new System.Drawing.Point(400, 2);
            btnAutoAllocation_FixedScan.Name = "btnAutoAllocation_FixedScan";
            btnAutoAllocation_FixedScan.Size = new System.Drawing.Size(180, 26);
            btnAutoAllocation_FixedScan.TabIndex = 4;
            btnAutoAllocation_FixedScan.UseVisualStyleBackColor = true;
            btnAutoAllocation_FixedScan.Click += new System.EventHandler(btnAutoAllocation_FixedScan_Click);
            // labelTitle_FixedScan
            labelTitle_FixedScan.AutoSize = true;
            labelTitle_FixedScan.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            labelTitle_FixedScan.Location = new System.Drawing.Point(4, 4);
            labelTitle_FixedScan.Name = "labelTitle_FixedScan";
            labelTitle_FixedScan.Size = new System.Drawing.Size(108, 12);
            //-----------------------------------------------------------------------
            // LowerContainer
            //-----------------------------------------------------------------------
            LowerContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            LowerContainer.IsSplitterFixed = true;
            LowerContainer.Location = new System.Drawing.Point(0, 0);
            LowerContainer.Name = "LowerContainer";
            LowerContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            LowerContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            // LowerContainer.Panel1
            LowerContainer.Panel1.Controls.Add(cmbPInterruptPriority_FromUnit);
            LowerContainer.Panel1.Controls.Add(labelTitle_Unit);
            LowerContainer.Size = new System.Drawing.Size(600, 300);
            LowerContainer.SplitterDistance = 45;
            // cmbPInterruptPriority_FromUnit
            cmbPInterruptPriority_FromUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            cmbPInterruptPriority_FromUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPInterruptPriority_FromUnit.FormattingEnabled = true;
            cmbPInterruptPriority_FromUnit.Location = new System.Drawing.Point(400, 2);
            cmbPInterruptPriority_FromUnit.Name = "cmbPInterruptPriority_FromUnit";
            cmbPInterruptPriority_FromUnit.Size = new System.Drawing.Size(180, 26);
            cmbPInterruptPriority_FromUnit.TabIndex = 2;
            // labelTitle_Unit
            labelTitle_Unit.AutoSize = true;
            labelTitle_Unit.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            labelTitle_Unit.Location = new System.Drawing.Point(4, 4);
            labelTitle_Unit.Name = "labelTitle_Unit";
            labelTitle_Unit.Size = new System.Drawing.Size(138, 12);
            //-----------------------------------------------------------------------
            // PriorityControl
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(SplitContainer);
            Name = "PriorityControl";
            Size = new System.Drawing.Size(600, 600);
            SplitContainer.Panel1.ResumeLayout(false);
            SplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(SplitContainer)).EndInit();
            SplitContainer.ResumeLayout(false);
            UpperContainer.Panel1.ResumeLayout(false);
            UpperContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(UpperContainer)).EndInit();
            UpperContainer.ResumeLayout(false);
            LowerContainer.Panel1.ResumeLayout(false);
            LowerContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(LowerContainer)).EndInit();
            LowerContainer.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The fields marked protected let the print subclass read the titles, the combo text and
        /// both panes.
        /// </summary>
        private System.Windows.Forms.SplitContainer SplitContainer;
        /* SplitContainer.Panel1 */
        private System.Windows.Forms.SplitContainer UpperContainer;
        /* SplitContainer.Panel2 */
        private System.Windows.Forms.SplitContainer LowerContainer;
        /* UpperContainer.Panel1 */
        protected System.Windows.Forms.Label labelTitle_FixedScan;
        /* LowerContainer.Panel1 */
        protected System.Windows.Forms.Label labelTitle_Unit;
        /* UpperContainer.Panel1 */
        private System.Windows.Forms.Button btnAutoAllocation_FixedScan;
        /* LowerContainer.Panel1 */
        protected System.Windows.Forms.ComboBox cmbPInterruptPriority_FromUnit;
        /* UpperContainer.Panel2 */
        protected InterruptPriorityFixedScanControl FixedScanControl;
        /* LowerContainer.Panel2 */
        protected InterruptPriorityControl FromUnitControl;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;
    }

    //======================================================================
    public class InterruptPriorityParentControlPrint : InterruptPriorityParentControl
    {
        /// <summary>
        /// Adds nothing to construction. The base constructor calls the overridden factories, so
        /// both panes are print variants from the start.
        /// </summary>
        public InterruptPriorityParentControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        //HACK:ここから本製品把握対象外コード
        protected override InterruptPriorityFixedScanControl CreateFixedScanControl(
            EventTransfer EventTransferInstance, InterruptPriorityParentControl parent)
        {
            return new InterruptPriorityFixedScanControlPrint(EventTransferInstance, parent);
        }
        protected override InterruptPriorityControl CreateFromUnitControl(
            EventTransfer EventTransferInstance, InterruptPriorityParentControl parent)
        {
            return new InterruptPriorityControlPrint(EventTransferInstance, parent);
        }
        //HACK:ここまで

        #region パブリックメソッド

        //******************************************************************
        /// <summary>
        /// リンクエディタ印刷用ドキュメント返却処理
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument 返却用印刷ドキュメント</returns>
        /// <remarks></remarks>
        //******************************************************************
        public override PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Successive calls with the same struct step through the two panes. The first call
            // (flag false) sets the flag, one pattern and index 0, and returns the fixed-scan
            // document. The next call (flag true, index 0) clears the flag, moves to index 1 and
            // returns the from-unit document. Any later call clears the flag and returns null.
            if (!stDispPatternInfo.bGetSubPrintDocument)
            {
                stDispPatternInfo.bGetSubPrintDocument = true;
                stDispPatternInfo.iDispPatternCount = 1; // 表示パターン数設定

                stDispPatternInfo.iCurrentDispIndex = 0;
                return GetInterruptPriorityFixedScanPrintDocument(ref stDispPatternInfo);
            }

            if (stDispPatternInfo.iCurrentDispIndex == 0)
            {
                stDispPatternInfo.bGetSubPrintDocument = false;
                stDispPatternInfo.iCurrentDispIndex = 1;
                return GetInterruptPriorityPrintDocument(ref stDispPatternInfo);
            }

            stDispPatternInfo.bGetSubPrintDocument = false; // 副部品印刷用ドキュメント返却判定初期化
            return null;
        }
        #endregion


        #region プライベートメソッド


        //******************************************************************
        /// <summary>
        /// リンクエディタ印刷用ドキュメント返却処理
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <returns>PrintDocument 返却用印刷ドキュメント</returns>
        /// <remarks></remarks>
        //******************************************************************
        private PrintDocument GetInterruptPriorityPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Appends a header line holding the from-unit title and the current combo text, such
            // as "  [title entry]", before the from-unit pane builds its document from the same
            // struct.
            string szGroup = "  [" + labelTitle_Unit.Text + " " + cmbPInterruptPriority_FromUnit.Text + "]";
            stDispPatternInfo.szOptionList.Add(szGroup);
            return FromUnitControl.GetLinkEditorPrintDocument(ref stDispPatternInfo, this);
        }    

        //******************************************************************
        /// <summary>
        /// リンクエディタ印刷用ドキュメント返却処理
        /// </summary>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <returns>PrintDocument 返却用印刷ドキュメント</returns>
        /// <remarks></remarks>
        //******************************************************************
        private PrintDocument GetInterruptPriorityFixedScanPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // The fixed-scan header carries only the title, since that pane has no combo beside
            // it.
            string szGroup = "  [" + labelTitle_FixedScan.Text + "]";
            stDispPatternInfo.szOptionList.Add(szGroup);
            return FixedScanControl.GetLinkEditorPrintDocument(ref stDispPatternInfo, this);
        }
        #endregion
    }
}
