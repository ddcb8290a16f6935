/*
 * Edits two built-in refresh area settings, the end-type area (ID 101) and the interrupt-45 area
 * (ID 102), each held in a MultiRefreshItemController field. A controller is created only when a
 * method first needs it: a temporary MultiRefreshControl is initialized against the project's
 * ParameterOwnCpuInfo element with "CpuOtherSettings" and 9, and only its ItemController is kept.
 * The parent MultiCpuEditor is obtained through a GetParent event on the EventTransfer or by
 * walking up the control tree. It supplies the CPU count, send data counts and
 * periodic-communication flag used by RestoreDefaultValue, CheckEditValue and ShowSubWindow.
 * m_Modified is raised only by RestoreDefaultValue or the Modified setter and is read back by
 * IsModified.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// メモリ配置チェック領域 編集画面	
	/// </summary>
	public partial class MemConfCheckControl : UserControl, IPartsEditorControl
	{
		#region ● private 変数の定義
        // 組込みリフレッシュ領域 終了系領域の値の設定
        MultiRefreshItemController m_EndRefreshController = null;
        // 組込みリフレッシュ領域 割込み45用の領域の値の設定
        MultiRefreshItemController m_I45RefreshController = null;

		// 編集有無
		bool m_Modified = false;

		#endregion
		#region ● 定数定義
        /// <summary>エラーコード</summary>
        const int Param_M_MultiCpuRef_SingleMininum = 0x0001203A;
        /// <summary>組込みリフレッシュ領域 終了系領域のID</summary>
        const ushort MultiRefreshEndID = 101;
        /// <summary>組込みリフレッシュ領域 割込み45用の領域のID</summary>
        const ushort MultiRefreshI45ID = 102;

        /// <summary>
        /// CPU定周期通信領域サイズ設定：CPU1：クリアコードAD97
        /// </summary>
        private const int NID_MCpu_ComAreaSizeSetting_No1 = 0x00003330; // 13104
        /// <summary>
        /// CPU定周期通信領域サイズ設定：CPU2：クリアコードAD9B
        /// </summary>
        private const int NID_MCpu_ComAreaSizeSetting_No2 = 0x00003331; // 13105
        /// <summary>
        /// CPU定周期通信領域サイズ設定：CPU3：クリアコードAD9F
        /// </summary>
        private const int NID_MCpu_ComAreaSizeSetting_No3 = 0x00003332; // 13106
        /// <summary>
        /// CPU定周期通信領域サイズ設定：CPU4：クリアコードADA3
        /// </summary>
        private const int NID_MCpu_ComAreaSizeSetting_No4 = 0x00003333; // 13107

        /// <summary>システムパラメータエディタ</summary>
        private MultiCpuEditor m_multiEditor = null;

        /// <summary>シーケンサCPU選択</summary>
        private const int NID_MCpu_CpuPeriodicComUse_Validity = 13201;
		#endregion

        /// <summary>
        /// Passed in by the constructor and reused for the GetParent request, for every temporary
        /// MultiRefreshControl and for the dialog, so it must be set before any of those methods
        /// run.
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;

        #region コンストラクタ
        /// <summary>
        /// Only stores the transfer and builds the label; both refresh controllers and the parent
        /// editor stay null until a later method creates or finds them.
        /// </summary>
        public MemConfCheckControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            //コントロール初期化
            InitializeComponent();
        }
        #endregion

        #region IPartsEditorControl メンバ
        #region プロパティ

        /// <summary>
        /// 要素のID
        /// </summary>
        public ulong ElementID { get; set; }

        /// <summary>
        /// 子要素へのエクスプローラーバー上の挿入位置の指定
        /// </summary>
        public string ChildElementName { get; set; }

        /// <summary>
        /// 組込みリフレッシュ領域 終了系領域の値の設定
        /// </summary>
        public MultiRefreshItemController EndRefreshController
        {
            // A controller assigned here is used as is; RestoreDefaultValue, CheckEditValue and
            // IsDefaultValue build their own only while this field is null.
            set { m_EndRefreshController = value; }
            get { return m_EndRefreshController; }
        }

        /// <summary>
        /// 組込みリフレッシュ領域 割込み45用の領域の値の設定
        /// </summary>
        public MultiRefreshItemController I45RefreshController
        {
            // Same rule as the end-type area: a non-null value stops the methods below from
            // creating a replacement.
            set { m_I45RefreshController = value; }
            get { return m_I45RefreshController; }
        }

        /// <summary>
        /// 編集有無
        /// </summary>
        public bool Modified
        {
            // Lets the owner clear the flag after output; RestoreDefaultValue sets it to true only
            // when an area actually held a non-default value.
            set { m_Modified = value; }
            get { return m_Modified; }
        }

        #endregion
        #region メソッド
        #region 印刷用
        /// <summary>
        /// 一覧リンク印刷用のPrintDocumentを取得します
        /// </summary>
        /// <param name="ParentControl">リンク印刷されるエディタの親コントロール</param>
        /// <returns>印刷用のPrintDocument</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
            // Clearing the flag and returning null means this control supplies no link print
            // document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 設定値一覧リンク印刷用のPrintDocumentを取得します
        /// </summary>
        /// <param name="ParentControl">リンク印刷されるエディタの親コントロール</param>
        /// <returns>印刷用のPrintDocument</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl)
        {
			// 設定値一覧の印刷機能は廃止
			stDispPatternInfo.bGetSubPrintDocument = false;
			return null;
        }
        #endregion

		#region 初期化系
		/// <summary>
		/// エディタの各コントロールを初期化します
		/// </summary>
		/// <param name="llElementID">詳細設定ダイアログが表示するパラメタの要素ID</param>
		/// <param name="strChildElementName">詳細設定ダイアログ展開時のExbarで展開される子要素の表示名の部分的識別子</param>
		/// <returns>true: OK false: NG</returns>
		public bool InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
		{
			// Only the element ID and child name are stored; group and category IDs are ignored
			// and no refresh controller is created here, so the call always returns true.
			ElementID = llElementID;
			ChildElementName = szChildElementName;

			return true;
		}

		/// <summary>
		/// 指定要素のデフォルト値を適用します
		/// </summary>
		/// <param name="operation">要素の編集操作情報(今は使わないのでnull)</param>
		/// <returns>true: OK false: NG</returns>
		public bool RestoreDefaultValue(ref OperationData operation)
		{
            // プロジェクト要素を取得
            ulong ProjectID = new EntityProvider().FindRoot("Project").FindFirstDescendant(ProjectInfo.Project.Types.ParameterOwnCpuInfo).Id;

            // The parent editor is requested once; the event result is cast with "as", so it stays
            // null when the handler supplies something else, and then no data record is added
            // below.
            if (m_multiEditor == null)
            {
                ParamEventArgs e = new ParamEventArgs();
                m_EventTransferInstance.FireEvent(ElementID, EventType.GetParent, e);
                m_multiEditor = e.Object as MultiCpuEditor;
            }

            // The host MultiRefreshControl is disposed when the using block ends; only its
            // ItemController survives in the field.
            if (m_EndRefreshController == null)
            {
                // 設定値リフレッシュの設定オブジェクトを作る
                using (MultiRefreshControl ctl = new MultiRefreshControl(m_EventTransferInstance))
                {
                    // Project element, "CpuOtherSettings", 9 and area ID 101 select the end-type
                    // area; the interrupt-45 block below differs only by ID 102.
                    ctl.InitializeControl(ProjectID, "CpuOtherSettings", 9, MultiRefreshEndID);
                    m_EndRefreshController = ctl.ItemController;

                    if (m_multiEditor != null)
                    {
                        // The record count given to the item info is the multi-CPU count from the
                        // parent's I/O assignment.
                        m_EndRefreshController.ItemInfo.AddDataRecord(m_multiEditor.GetIOAssignmentInfo().GetMultiCpuNum());
                    }
                }
            }

            // コントロールがデフォルト値を保持しているか調べます
            if (!m_EndRefreshController.IsDefaultValue())
            {
                // デフォルト値に戻す
                m_EndRefreshController.RestoreDefaultValue();
                // After the reset, the total list is rebuilt with one zero per CPU, e.g. CpuCount
                // 4 gives [0, 0, 0, 0]; the long cast only widens the comparison.
                m_EndRefreshController.ItemInfo.EditValueListTotal.Clear();
                for (int i = 0; i < (long)(m_EndRefreshController.ItemInfo.CpuCount); i++)
                {
                    m_EndRefreshController.ItemInfo.EditValueListTotal.Add(0);
                }

                // 編集があったので通知
                m_Modified = true;			// xmlの再出力判定用フラグ
            }

            // Same create-then-reset sequence as the end-type area, applied to the interrupt-45
            // area.
            if (m_I45RefreshController == null)
            {
                // 設定値リフレッシュの設定オブジェクトを作る
                using (MultiRefreshControl ctl = new MultiRefreshControl(m_EventTransferInstance))
                {
                    ctl.InitializeControl(ProjectID, "CpuOtherSettings", 9, MultiRefreshI45ID);
                    m_I45RefreshController = ctl.ItemController;

                    if (m_multiEditor != null)
                    {
                        m_I45RefreshController.ItemInfo.AddDataRecord(m_multiEditor.GetIOAssignmentInfo().GetMultiCpuNum());
                    }
                }
            }

            // コントロールがデフォルト値を保持しているか調べます
            if (!m_I45RefreshController.IsDefaultValue())
            {
                // デフォルト値に戻す
                m_I45RefreshController.RestoreDefaultValue();
                m_I45RefreshController.ItemInfo.EditValueListTotal.Clear();
                for (int i = 0; i < (long)(m_I45RefreshController.ItemInfo.CpuCount); i++)
                {
                    m_I45RefreshController.ItemInfo.EditValueListTotal.Add(0);
                }

                // 編集があったので通知
                m_Modified = true;			// xmlの再出力判定用フラグ
            }
			// Always true; m_Modified tells whether either area actually changed.
			return true;
		}
		#endregion

		#region 保存系
		/// <summary>
		/// このコントロールが保持している値をmicroDetailに反映します
		/// </summary>
		/// <returns>true: OK false: NG</returns>
		/// <remarks>保存前のベリチェックで、エラーならmicroDetailに反映されていない。</remarks>
		public bool ApplyEditValue()
		{
			// 大項目設定値コントロールに編集値を登録します
			if (m_EndRefreshController != null)
			{
				// ※ true を返したらエディタのmicroDetailに反映された。
				if (!m_EndRefreshController.RegistEditValue())
				{
					// Stops at the first failure, so the interrupt-45 area is not registered when
					// the end-type area fails; a null controller is treated as nothing to
					// register.
					return false;
				}
			}
			// 大項目設定値コントロールに編集値を登録します
			if (m_I45RefreshController != null)
			{
				// ※ true を返したらエディタのmicroDetailに反映された。
				if (!m_I45RefreshController.RegistEditValue())
				{
					return false;
				}
			}
			// Reached when every loaded controller registered its value, including the case where
			// neither has been created.
			return true;
		}
		#endregion

        #region チェック系
        /// <summary>
        /// Validates only the interrupt-45 area, comparing each CPU's size with that CPU's send
        /// data count and the periodic-communication setting; bCheckOnly does not change the flow.
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // リフレッシュの設定オブジェクトを作る
            if (this.I45RefreshController == null)
            {
                // プロジェクト要素を取得
                ulong ProjectID = new EntityProvider().FindRoot("Project").FindFirstDescendant(ProjectInfo.Project.Types.ParameterOwnCpuInfo).Id;
                // Unlike RestoreDefaultValue, no data record is added here, so the list holds only
                // what the controller loads itself.
                using (MultiRefreshControl ctl = new MultiRefreshControl(m_EventTransferInstance))
                {
                    ctl.InitializeControl(ProjectID, "CpuOtherSettings", 9, MultiRefreshI45ID);
                    m_I45RefreshController = ctl.ItemController;
                }
            }

            if (m_multiEditor == null)
            {
                // Fetched only if no earlier call or ShowSubWindow has already stored a parent
                // editor.
                ParamEventArgs e = new ParamEventArgs();
                m_EventTransferInstance.FireEvent(ElementID, EventType.GetParent, e);
                m_multiEditor = e.Object as MultiCpuEditor;
            }

            // Without the area values or the parent editor there is nothing to compare against, so
            // the check passes.
            if (m_I45RefreshController == null || m_multiEditor == null)
            {
                return true;
            }

            // 割込み45用の領域を取得
            List<ulong> I45Values = m_I45RefreshController.ItemInfo.EditValueListTotal;

            // SEND側の必要メモリを取得
            uint[] dwCommSendCount = m_multiEditor.GetSendDataCount();

            // CPU定周期通信の使用有無を取得
            bool periodic = m_multiEditor.GetPeriodicComUse();

            // チェックする項目のノードIDリスト
            uint[] nodeId = { NID_MCpu_ComAreaSizeSetting_No1, NID_MCpu_ComAreaSizeSetting_No2,
                              NID_MCpu_ComAreaSizeSetting_No3, NID_MCpu_ComAreaSizeSetting_No4 };

            // 割込み45用の領域を取得した配置数の数だけCHECK
            for (int intCount = 0; intCount < I45Values.Count && intCount < dwCommSendCount.Length; intCount++)
            {
                // 割込み45用の領域のサイズが、配置数で判定した必要サイズより大きいときにニンチは出す
                if (I45Values[intCount] > dwCommSendCount[intCount] * 1024)
                {
                    // 検査結果情報構造体
                    CheckResultsParam checkResults = new CheckResultsParam();
                    // 検査結果情報
                    ST_PARAM_CHECKRESULT c_stReslutInfo = new ST_PARAM_CHECKRESULT();
                    // The node ID is picked by CPU index, so index 0 reports against the CPU1 size
                    // setting and index 3 against CPU4.
                    c_stReslutInfo.dwChkNodeID = (uint)nodeId[intCount];    // ノードID
                    c_stReslutInfo.iErrorCode = Param_M_MultiCpuRef_SingleMininum;  // エラーコード
                    string message = StringResource.Instance.GetString(GXW3StringID.MC_CheckMemConfig);

                    // The size is shown rounded up to whole 1024 units, e.g. a value of 3000
                    // against a send count of 2 (limit 2048) fails and reports (3000 + 1023) /
                    // 1024 = 3.
                    message = string.Format(message, (int)((I45Values[intCount] + 1023) / 1024));
                    c_stReslutInfo.szErrMessage = message;
                    checkResults.AddResultInfo(c_stReslutInfo);

                    // 検査結果をCheckerに渡します
                    Checker.AppendResultData(checkResults);
                    // Returns at the first failing CPU, so one call appends at most one result and
                    // later CPUs are not checked.
                    return false;
                }

                // シーケンサCPU選択が"使用しない"状態でCPU定周期通信領域割付け設定が"使用する"
                if (!periodic && I45Values[intCount] > 0)
                {
                    // 検査結果情報構造体
                    CheckResultsParam checkResults = new CheckResultsParam();
                    // 検査結果情報
                    ST_PARAM_CHECKRESULT c_stReslutInfo = new ST_PARAM_CHECKRESULT();
                    // When periodic communication is off, any non-zero size on any CPU fails and
                    // is reported against the CPU selection setting rather than a per-CPU size
                    // node, with the same error code.
                    c_stReslutInfo.dwChkNodeID = (uint)NID_MCpu_CpuPeriodicComUse_Validity;    // ノードID
                    c_stReslutInfo.iErrorCode = Param_M_MultiCpuRef_SingleMininum;  // エラーコード
                    string message = StringResource.Instance.GetString(GXW3StringID.MC_CheckRefMem);
                    c_stReslutInfo.szErrMessage = message;
                    checkResults.AddResultInfo(c_stReslutInfo);

                    // 検査結果をCheckerに渡します
                    Checker.AppendResultData(checkResults);
                    return false;
                }
            }

            // True when every compared CPU passed, or when either list is empty so the loop never
            // ran.
            return true;
        }

        /// <summary>
        /// コントロールの値をDB登録向けに変換します
        /// </summary>
        /// <param name="Checker">Mock向けの通信に際して利用するChecker</param>
        /// <returns>true: OK false: NG</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
			// Always succeeds with no work; values reach the editor through ApplyEditValue
			// instead.
			return true;
        }
        #endregion

        /// <summary>
		/// コントロールが保持するデータをチェックし、デフォルト値の場合はtrueを返します。
		/// </summary>
		/// <param name="bSubWnd">Dialogかどうか</param>
		/// <returns>true: すべてデフォルト値false: デフォルト値以外が含まれている</returns>
		public bool IsDefaultValue(bool bSubWnd = false)
		{
            // Controllers already loaded are checked first and a non-default value ends the test
            // at once; bSubWnd has no effect.
            if (m_EndRefreshController != null)
            {
                // 組込みリフレッシュ領域 終了系領域の値の設定を保持しているか調べます
                if (!m_EndRefreshController.IsDefaultValue())
                {
                    // デフォルト値以外を保持しているのでここで終了
                    return false;
                }
            }

            if (m_I45RefreshController != null)
            {
                // 組込みリフレッシュ領域 割込み45用の領域の値の設定を保持しているか調べます
                if (!m_I45RefreshController.IsDefaultValue())
                {
                    // デフォルト値以外を保持しているのでここで終了
                    return false;
                }
            }

            // プロジェクト要素を取得
            ulong ProjectID = new EntityProvider().FindRoot("Project").FindFirstDescendant(ProjectInfo.Project.Types.ParameterOwnCpuInfo).Id;

            // For an area not yet loaded, a temporary controller is built only to read its stored
            // value; it is discarded, so the field stays null and the next call rebuilds it.
            if (m_EndRefreshController == null)
            {
                // 設定値リフレッシュの設定オブジェクトを作る
                using (MultiRefreshControl ctl = new MultiRefreshControl(m_EventTransferInstance))
                {
                    ctl.InitializeControl(ProjectID, "CpuOtherSettings", 9, MultiRefreshEndID);
                    if (!ctl.ItemController.IsDefaultValue())
                    {
                        return false;
                    }
                }
            }

            // Same temporary read for the interrupt-45 area, again without caching the controller.
            if (m_I45RefreshController == null)
            {
                // 設定値リフレッシュの設定オブジェクトを作る
                using (MultiRefreshControl ctl = new MultiRefreshControl(m_EventTransferInstance))
                {
                    ctl.InitializeControl(ProjectID, "CpuOtherSettings", 9, MultiRefreshI45ID);
                    if (!ctl.ItemController.IsDefaultValue())
                    {
                        return false;
                    }
                }
            }

			// 取得した設定値がすべてデフォルト値であると判定します
			return true;
		}
		#endregion

		/// <summary>
		/// エディタ上に表示されている値が編集されているかどうかを返します
		/// </summary>
		/// <returns>true: 編集されていたので falseならされていなかった</returns>
		public bool IsModified()
		{
			// Reflects only RestoreDefaultValue and the Modified setter.
			return m_Modified;
		}

		public void ActiveParameter(ParamEventArgs args)
		{
		}

		/// <summary>
		/// Always reports status 0, and IsIncludeNodeID below always answers false, so no node ID
		/// is matched to this control.
		/// </summary>
		public ushort CheckDataStatus(bool bSubWnd = false)
		{
			return 0;
		}

		public bool IsIncludeNodeID(uint dwNodeID)
		{
			return false;
		}

		public void RestoreEditOperation(OperationData operation)
		{

		}

		public void Copy()
		{

		}

		public void Cut()
		{

		}

		public void Paste()
		{

		}

		public void ShowSubWindow(System.Windows.Forms.Control ParentControl)
		{
            // The dialog shares the event transfer and is disposed as soon as the modal call
            // returns.
            using (MemConfCheckDialog dialog = new MemConfCheckDialog(m_EventTransferInstance))
            {
                // ダイアログが親ウインドウを中央にするために設定します
                dialog.StartPosition = FormStartPosition.CenterParent;

                // Overwrites any parent editor stored earlier, including with null, and
                // CheckEditValue uses whatever is stored here.
                m_multiEditor = GetParentControlMulti(ParentControl) as MultiCpuEditor;

                // 親エディタの値を子画面へ引き渡します
                if (m_multiEditor != null)
                {
                    // All parent values are handed to the dialog before it is shown; with no
                    // parent editor the dialog opens with none of them set.
                    dialog.SetPeriodicComUse(m_multiEditor.GetPeriodicComUse());
                    dialog.SetSendDataCount(m_multiEditor.GetSendDataCount());
                    if (m_multiEditor.GetIOAssignmentInfo() != null)
                    {
                        dialog.SetOwnCpuNum(m_multiEditor.GetIOAssignmentInfo().GetOwnCpuNo());
                        dialog.SetCpuCount(m_multiEditor.GetIOAssignmentInfo().GetMultiCpuNum());

                        IOAssignmentSlotData ioData = m_multiEditor.GetIOAssignmentInfo().GetIOSlotInfoData();
                        List<ST_PARAM_SLOTINFO> ioAssignmentInfo = new List<ST_PARAM_SLOTINFO>();
                        ioData.GetParameterAllData(ref ioAssignmentInfo);

                        // Four slots, one per CPU, default to empty strings so CPUs without a
                        // matching record still get a name.
                        string[] unitName = new string[4] { "", "", "", "" };
                        if (ioAssignmentInfo != null)
                        {
                            // Records are scanned in order and each record of unit kind 9 fills
                            // the next CPU slot until four are filled, e.g. kinds [9, 3, 9] give
                            // names to CPU1 and CPU2 only.
                            for (int dwCpuNo = 0, dwRecNo = 0; dwRecNo < ioAssignmentInfo.Count && dwCpuNo < 4; dwRecNo++)
                            {
                                // マルチCPUのCPUユニット
                                if (9u == ioAssignmentInfo[dwRecNo].dwUnitKind)
                                {
                                    unitName[dwCpuNo] = ioAssignmentInfo[dwRecNo].szUnitName;
                                    dwCpuNo++;
                                }
                            }
                        }
                        dialog.SetUnitName(unitName);
                    }
                }
                // Shown modally with this control as owner; nothing is read back from the dialog
                // afterwards.
                dialog.ShowDialog(this);
            }
		}

        /// <summary>
        /// Object取得を行います
        /// </summary>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        private Control GetParentControlMulti(System.Windows.Forms.Control ParentControl)
        {
            // The walk starts at ParentControl's parent, so a MultiCpuEditor passed in directly is
            // not matched; reaching the top of the tree returns null.
            Control oParent = ParentControl;
            while (oParent != null) 
            {
                oParent = oParent.Parent;
                if (oParent is MultiCpuEditor) 
                {
                    break;
                }
            }
            return oParent;
        }

		/// <summary>
		/// The binary data and size are ignored, as is the argument of UpdateWindow below.
		/// </summary>
		public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
		{
		}

        public void UpdateWindow(ParamEventArgs args)
        {
        }
        #endregion
    }
}
