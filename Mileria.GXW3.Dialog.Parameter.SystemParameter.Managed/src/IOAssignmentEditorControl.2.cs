/*
 * Edits the I/O assignment settings as part of a parameter editor control. It finds unit details
 * in the loaded profile list, turns grid rows into slot records, and maps slot records back to
 * grid rows. It reads mounting status from the controller and rebuilds the view, and it guards
 * tree-node changes and redraws. State is shared through ParameterGrid, m_SlotData,
 * m_ViewSettingDlg and the flags m_bUnSetDisp, m_bDispCheck, m_wDispGroupID and
 * m_wDispAfterGroupID. Handlers raise these flags before calling DisplayParameterData and lower
 * them afterwards, so the order of those calls matters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.Action.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// IOエリア割当設定
    /// </summary>
    public partial class IOAssignmentEditorControl : EditorControl
    {

        #region ユーティリティ
        
        /// <summary>
        /// PCプロファイルから情報を取得します。STUnitInfo形式で返します
        /// </summary>
        /// <param name="iProfilePcSeries">プロファイルのPCシリーズ</param>
        /// <param name="uiUnitCode">ユニットコード</param>
        /// <param name="uiEXUnitCode">ユニット拡張コード</param>
        /// <param name="stUnitName">取得したユニット情報</param>
        /// <returns>一致するユニットが見つかった場合true</returns>
        public bool GetUnitInfoFromProfile( int iProfilePcSeries, uint uiUnitCode, uint uiEXUnitCode, ref ST_UNIT_NAME stUnitName )
        {
            // Starts as a default struct, so when no profile entry matches, the conversion below
            // copies zeros and a null type name into stUnitName.
            ST_PARAM_PROFILE_UNIT_INFO stInfo = new ST_PARAM_PROFILE_UNIT_INFO();

            uint uiProfileUnitCode = 0;
            uint uiProfileUnitExCode = 0;

            bool bResult = false;

            // The codes are cleared first because the TryParse calls below are skipped when the
            // matched entry's code strings are empty, which leaves these fields at zero.
            stUnitName.uiCode = (uint)0;
            stUnitName.uiExCode = (uint)0;
            stUnitName.szName = "";

            foreach ( ST_PARAM_PROFILE_UNIT_INFO st in m_stProfileList)
            {

                // Reset for each entry so that an empty code string does not inherit the previous
                // entry's parsed value.
                uiProfileUnitCode = 0;
                uiProfileUnitExCode = 0;

                if ( st.iSeries == iProfilePcSeries )
                {
                    if ( !string.IsNullOrEmpty( st.szUnitCode ) )
                    {
                        // A failed TryParse leaves the out value at 0, so an unparsable code
                        // behaves like code 0 in the comparison below.
                        uint.TryParse(st.szUnitCode, out uiProfileUnitCode);
                    }
                    if ( !string.IsNullOrEmpty( st.szUnitExCode ) )
                    {
                        uint.TryParse(st.szUnitExCode, out uiProfileUnitExCode );
                    }

                    // The first entry of the requested series whose code and extension code both
                    // match wins. For example, a request for code 0 and extension 0 matches an
                    // entry whose code strings are both empty.
                    if(( uiUnitCode == uiProfileUnitCode) && (uiEXUnitCode == uiProfileUnitExCode))
                    {
                        stInfo = st;
                        bResult = true;
                        break;
                    }
                }
            }

            // 変換してStUnitInfo形式に格納
            stUnitName.szName = stInfo.szTypeName;
            // The profile's point counts are copied straight across. On a miss they are all 0
            // because stInfo is still the default struct.
            stUnitName.uiOccupationSlotNum =  (uint)stInfo.iOccupancySlotPoint;
            // The module type packs two values: bits 4–7 give the unit kind and bits 0–3 the
            // detail kind. For example, 0x23 gives unit kind 2 and detail kind 3; bits above 7 are
            // dropped.
            stUnitName.uiUnitKind = (uint)((stInfo.iModuleType & 0xF0) >> 4);
            stUnitName.uiDetailKind = (uint)(stInfo.iModuleType & 0x0F);
            stUnitName.uiIONum = (uint)stInfo.iUnitPoint;
            if ( !string.IsNullOrEmpty( stInfo.szUnitCode ) )
            {
                uint.TryParse(stInfo.szUnitCode, out stUnitName.uiCode);
            }
            if ( !string.IsNullOrEmpty( stInfo.szUnitExCode ) )
            {
                uint.TryParse(stInfo.szUnitExCode, out stUnitName.uiExCode);
            }

            // The series conversions run only when a type name was found. On a miss, uiPCSeries
            // and uiCodePCSeries keep whatever the caller passed in.
            if ( !string.IsNullOrEmpty( stUnitName.szName ) )
            {
                stUnitName.uiPCSeries = SystemParameterStatic.ConvertProfilePCSeriesToParamPCSeries((uint)stInfo.iSeries );
                stUnitName.uiCodePCSeries = SystemParameterStatic.ConvertProfilePCSeriesToCodePCSeries((uint)stInfo.iSeries );
            }

            stUnitName.uiOccupationUnitNum = (uint)stInfo.iOccupancyUnitPoint;
            stUnitName.uiIOPointBuiltInFunction = (uint)stInfo.iIOPointBuiltInFunction;

            // False means no match, yet stUnitName has still been overwritten with the
            // default-entry values above.
            return bResult;
        }
        #endregion
        /// <summary>
        /// スロット情報一時バッファ変換処理
        /// </summary>
        /// <param name="iRowCount">処理中の行インデックス</param>
        /// <param name="iSlotCount">スロット番号</param>
        /// <param name="checkedBuffer">スロット情報バッファ</param>
        /// <param name="stSlotInfo">スロット情報</param>
        private void SetSlotDataSub(int iRowCount, int iSlotCount,
            ref List<ST_PARAM_SLOTINFO> checkedBuffer,
            ref ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Column 0 holds the displayed slot number text; a null cell is treated like an empty
            // string.
            string szSlotNoValue = "";
            if (ParameterGrid.GetData(iRowCount, 0) != null)
            {
                szSlotNoValue = ParameterGrid.GetData(iRowCount, 0).ToString();
            }

            // For the CPU slot row, base, base slot and slot are parsed from the row's slot label.
            // The slot number is stored one-based, hence the +1.
            if (SystemParameterStatic.CPU_SLOT == szSlotNoValue)
            {
                stSlotInfo.dwBaseNo = (uint)SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(iRowCount));
                stSlotInfo.dwBaseSlotNo = (uint)SystemParameterStatic.GetBaseSlotNoFromStringData(GetSlotNoValue(iRowCount));
                stSlotInfo.dwSlotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue(iRowCount));
                stSlotInfo.dwSlotNo = stSlotInfo.dwSlotNo + 1;
            }
            else
            {
                // An empty slot cell gives base 0, and both slot fields fall back to iSlotCount
                // without the +1 applied to parsed values.
                if (string.IsNullOrEmpty(szSlotNoValue))
                {
                    stSlotInfo.dwBaseNo = 0;
                }
                else
                {
                    stSlotInfo.dwBaseNo = (uint)SystemParameterStatic.GetBaseNoFromStringData(GetSlotNoValue(iRowCount));
                }

                if (string.IsNullOrEmpty(szSlotNoValue))
                {
                    stSlotInfo.dwBaseSlotNo = (uint)iSlotCount;
                }
                else
                {
                    stSlotInfo.dwBaseSlotNo = (uint)SystemParameterStatic.GetBaseSlotNoFromStringData(GetSlotNoValue(iRowCount));
                }

                if (string.IsNullOrEmpty(szSlotNoValue))
                {
                    stSlotInfo.dwSlotNo = (uint)iSlotCount;
                }
                else
                {
                    stSlotInfo.dwSlotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(GetSlotNoValue(iRowCount));
                    stSlotInfo.dwSlotNo = stSlotInfo.dwSlotNo + 1;
                }
            }
            // checkedBuffer is indexed by the same row index as the grid, so it needs at least
            // iRowCount+1 entries.
            stSlotInfo.szUnitName = checkedBuffer[iRowCount].szUnitName;
            stSlotInfo.dwUnitReserve = checkedBuffer[iRowCount].dwUnitReserve;

            // Column 3 holds the I/O point text. A null or empty cell stores SETTING_NONE;
            // otherwise the text is converted through the slot-number combo table.
            if (ParameterGrid.GetData(iRowCount, 3) != null)
            {
                szSlotNoValue = ParameterGrid.GetData(iRowCount, 3).ToString();
                if (string.IsNullOrEmpty(szSlotNoValue))
                {
                    stSlotInfo.dwIONum = IOAssignmentEditorControl.SETTING_NONE;
                }
                else
                {
                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_SlotNum, szSlotNoValue, ref stSlotInfo.dwIONum);
                }
            }
            else
            {
                stSlotInfo.dwIONum = IOAssignmentEditorControl.SETTING_NONE;
            }

            // The XY number and master CPU are not shown in the grid, so they are carried over
            // unchanged from the buffer entry.
            stSlotInfo.dwXYNo = checkedBuffer[iRowCount].dwXYNo;
            stSlotInfo.dwMasterCpu = checkedBuffer[iRowCount].dwMasterCpu;
        }

        /// <summary>
        /// グリッドに存在するかどうか
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <returns>該当する行番号</returns>
        private int GetSlotNoFromGrid(ST_PARAM_SLOTINFO stSlotInfo)
        {
            string szSlotName = "";
            int iSlotRow = 0;

            // Slot number 0 maps straight to row 2, the first row the searches below examine.
            if (0 == stSlotInfo.dwSlotNo)
            {
                return 2;
            }

            // Rebuilds the label the grid shows, turning the one-based dwSlotNo back into the
            // displayed number. For example, dwSlotNo 4, base 1 and base slot 2 give "3(1-2)", or
            // "3(*-3)" in auto base mode.
            if ((m_ViewSettingDlg.isBaseModeAuto()))
            {
                szSlotName = string.Format("{0}(*-{1})", stSlotInfo.dwSlotNo - 1, stSlotInfo.dwSlotNo - 1);
            }
            else
            {
                szSlotName = string.Format("{0}({1}-{2})", stSlotInfo.dwSlotNo - 1, stSlotInfo.dwBaseNo, stSlotInfo.dwBaseSlotNo);
            }

            // The first pass requires an exact match against each row's slot label.
            for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                if (null != this.GetSlotNoValue(iRow) && this.GetSlotNoValue(iRow) == szSlotName)
                {
                    return iRow;
                }
            }

            // For any unit kind other than 9, a second pass accepts rows whose column-0 text
            // contains "(base-slot)" at a position after the first character.
            if (9u != stSlotInfo.dwUnitKind)
            {

                szSlotName = "(" + stSlotInfo.dwBaseNo + "-" + stSlotInfo.dwBaseSlotNo + ")";

                for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
                {
                    if (null != ParameterGrid.GetData(iRow,0))
                    {
                        string szValue = ParameterGrid.GetData(iRow, 0).ToString();
                        if (0 < szValue.IndexOf(szSlotName))
                        {
                            return iRow;
                        }
                    }
                }
            }
            // 0 means not found; it can't be confused with a match because both searches start at
            // row 2.
            return iSlotRow;

        }

        /// <summary>
        /// Fxvのグリッドに存在するかどうか
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <returns>該当する行番号</returns>
        private int GetSlotNoFromGrid_Fxv(ST_PARAM_SLOTINFO stSlotInfo)
        {
            string szSlotName = "";
            int iSlotRow = 0;

            // Base 0 with base slot 0 maps directly to row 2.
            if ((stSlotInfo.dwBaseSlotNo == 0) && (stSlotInfo.dwBaseNo == 0))
            {
                return 2;
            }

            // Base 1 rows are labelled "ADP" plus the base slot number, for example "ADP2". All
            // other bases use the bare base slot number.
            if (1 == stSlotInfo.dwBaseNo)
            {
                szSlotName = string.Format("ADP{0}", stSlotInfo.dwBaseSlotNo);
            }
            else
            {
                szSlotName = string.Format("{0}", stSlotInfo.dwBaseSlotNo);
            }

            // Compares the raw column-0 text rather than GetSlotNoValue.
            for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                if (null != ParameterGrid.GetData(iRow, 0) && ParameterGrid.GetData(iRow, 0).ToString() == szSlotName)
                {
                    return iRow;
                }
            }

            // The fallback builds the same label but accepts it anywhere after the first character
            // of column 0, for unit kinds other than 9.
            if (9u != stSlotInfo.dwUnitKind)
            {

                if (1 == stSlotInfo.dwBaseNo)
                {
                    szSlotName = string.Format("ADP{0}", stSlotInfo.dwBaseSlotNo);
                }
                else
                {
                    szSlotName = string.Format("{0}", stSlotInfo.dwBaseSlotNo);
                }

                for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
                {
                    if (null != ParameterGrid.GetData(iRow,0))
                    {
                        string szValue = ParameterGrid.GetData(iRow,0).ToString();
                        if (0 < szValue.IndexOf(szSlotName))
                        {
                            return iRow;
                        }
                    }
                }
            }
            return iSlotRow;

        }

        /// <summary>
        /// スロット名からの一致検索
        /// </summary>
        /// <param name="stSlotInfo">スロット情報</param>
        /// <returns>一致した行番号+1、見つからない場合0</returns>
        private int GetSlotNoFromSlotNoList(ST_PARAM_SLOTINFO stSlotInfo)
        {
            string szSlotName = "";
            int iSlotRow = 0;

            // The label format comes from the string table, unlike the literal formats in
            // GetSlotNoFromGrid, with the one-based slot number shown as dwSlotNo - 1.
            if ((m_ViewSettingDlg.isBaseModeAuto()))
            {
                szSlotName = string.Format(StringResource.Instance.GetString(GXW3StringID.PARAM_STR_GRID_SLOTNO_COMBO_NO_AND_VARIABLE_NAME), stSlotInfo.dwSlotNo - 1, stSlotInfo.dwSlotNo - 1);
            }
            else
            {
                szSlotName = string.Format(StringResource.Instance.GetString(GXW3StringID.PARAM_STR_GRID_SLOTNO_COMBO_NO_BASENO_SLOTNO),
                     stSlotInfo.dwSlotNo - 1, stSlotInfo.dwBaseNo, stSlotInfo.dwBaseSlotNo);
            }

            // Unlike the grid searches, this one starts at row 0. The result is row + 1, so a
            // match at row 5 returns 6 and 0 means none.
            for (int iRow = 0; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                if (szSlotName == this.GetSlotNoValue(iRow))
                {
                    iSlotRow = iRow + 1;
                    break;
                }
            }

            return iSlotRow;
        }

	/// <summary>
	/// 概要 :読出しボタンが押された時の処理を行う
	/// </summary>
	private void PCReadButton_Click(object sender, EventArgs e)
	{
        OnPCReadButton();
	}

    /// <summary>
    /// 概要: 読出しボタンが押された時の処理を行う
    /// </summary>
    protected virtual void OnPCReadButton()
    {

        // 読出し確認を行う
        DialogResult rst = MessageBox.Show(
            StringResource.Instance.GetString(GXW3StringID.PARAM_STR_MOUNTING_CONFIRM),
            SystemParameterStatic.GXW3_TITLE,
            MessageBoxButtons.YesNo,
            MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1);
        // Any answer other than Yes abandons the read before any data is touched.
        if (DialogResult.Yes != rst)
        {
            return;
        }

        // ユーザ許可があったので読出しを行う
        if (0 != m_ItemController.LoadSystemMonitorData(ref this.m_SystemParameterDialogImpl, m_szOpenCpuName))
        {
            // A nonzero load result aborts before the slot data or the display are changed.
            return;
        }

        // ロードしたものに見合わせて取外し状態を設定する
        List<ST_PARAM_SLOTINFO> checkedBuffer = new List<ST_PARAM_SLOTINFO>();
        // Works on a copy of every slot entry after the load.
        m_SlotData.GetParameterAllData(ref checkedBuffer);

        foreach (ST_PARAM_SLOTINFO st in checkedBuffer)
        {
            // A unit occupying more than one slot is expanded by GetFullUnitSlotInfo. Each covered
            // slot is written back by base and slot number, so every occupied slot carries the
            // loaded state.
            if (st.dwOccupationSlotNum > 1)
            {
                List<ST_PARAM_SLOTINFO> stChecked = new List<ST_PARAM_SLOTINFO>();
                GetFullUnitSlotInfo(st, ref stChecked);
                foreach (ST_PARAM_SLOTINFO stState in stChecked)
                {
                    m_SlotData.SetParameterData((int)stState.dwBaseNo, (int)stState.dwSlotNo, stState);
                }
            }
        }

        // 設定モード
        int iBaseCount = m_BaseData.GetSize();
        // Any loaded base data switches the view settings out of auto base mode.
        if (0 < iBaseCount)
        {
            m_ViewSettingDlg.SetBaseMode(false);
        }
        // The multi-CPU editor is reset to defaults only when SystemParameterForm.m_iPattern is
        // neither 1 nor 2.
        if (SystemParameterForm.m_iPattern != 2 && SystemParameterForm.m_iPattern != 1)
        {
            this.m_lpMultiCpuEditor.RestoreDefault();
        }

        // 冗長グループ情報のクリア
        m_RedundantGroupData.Clear();

        // 画面更新
        this.m_bUnSetDisp = true;
        // With m_bUnSetDisp raised, redraws triggered during the rebuild skip the leave-check in
        // DisplayParameterData. The order is: reset CPU info, unmount all modules, then recreate
        // the units.
        this.m_ItemController.ResetCpuInfo();
        this.UnmountAllMudules();
        CreateUnit(false);
        this.m_bUnSetDisp = false;

        // Undo history is cleared because it describes the state before the read; m_bUpdateData
        // marks the data as changed.
        this.m_UndoInfoCtrl.ClearAllData();
        this.m_bUpdateData = true;

        // 読出しが完了しました。設定CPUにダウンロードする必要があります。メッセージ，Notification
        string szMsg = this.GetCompMesseageReadMountingStatus();
        // The text depends on GetCompMesseageReadMountingStatus, which may replace the default
        // notice.
        MessageBox.Show(szMsg,
            SystemParameterStatic.GXW3_TITLE,
            MessageBoxButtons.OK,
            MessageBoxIcon.Information,
            MessageBoxDefaultButton.Button1);

		// 読み出した場合はベースを表示状態にして通知を送る
       m_usBaseStatus = 1;

        // スロット情報が全て初期状態で無ければ通知を送る
        if(!m_SlotData.IsDefaultData())
        {
            // The base status is always set after a read, but the slot status only when the slot
            // data differs from its defaults.
            m_usSlotStatus = 1;
        }

        UpdateAfterCellChange();

        return;
    }

    /// <summary>
    /// 全モジュールを未取付状態にします
    /// </summary>
    public void UnmountAllMudules()
    {
        // The provider is disposed when the using block ends, so the elements must not be kept
        // beyond it.
        using (Mileria.GXW3.Entity.Managed.EntityProvider eProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
        {
            // Collects every ParameterInfo element beneath the first ParameterUnitFolder.
            IList<IElement> iList = eProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterUnitFolder).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo);

            foreach ( IElement iElement in iList )
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo m_UnitTemp = iElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterInfo;

                // ユニット種別が装着できるタイプで、かつ装着されているモジュールを未取付に設定する
                if (m_UnitTemp.GetOccupationSlotCount() != 0 && m_UnitTemp.GetSystemMounting()==true)
                {
                    // Only units that occupy at least one slot and are currently mounted are
                    // changed; all others are left as they are.
                    m_UnitTemp.SetSystemMounting(false);
                }
            }
        }
    }

	/// <summary>
	/// 概要 :表示形式設定ボタンが押されたとき表示形式設定ダイアログを表示する
	/// </summary>
	private void ViewSettingButton_Click(object sender, System.EventArgs e)
	{
		// 滞留しているデータをバッファへ出力しておく
		m_bNotSlotClear = true;
		// m_bNotSlotClear is raised only around this flush, so the display data is pushed to the
		// controller before the dialog can change the view.
		SetDisplayParameterDataToController();
		m_bNotSlotClear = false;

		// The dialog is initialized from this control each time before it is shown.
		m_ViewSettingDlg.Initialize(this);
		DialogResult   rst = this.m_ViewSettingDlg.ShowDialog();

		// キャンセルが押された場合
		if (DialogResult.Cancel == rst )
		{
			// On Cancel the grid is not redrawn.
			return;
		}

		// 表示を更新する
		m_bDispCheck = false;
		// m_bDispCheck is lowered and m_bUnSetDisp raised so the redraw skips the leave-check.
		// Both are restored afterwards.
		m_bUnSetDisp = true;
		UpdateView();
		base.UpdateParameterTreeStatus();
		m_bDispCheck = true;
		m_bUnSetDisp = false;
	}

	/// <summary>
	/// 概要 :再表示を行う
	/// </summary>
	private void UpdateView()
	{
		// スロットの面実装グループ以外を表示中は再表示を行わない
		if ( 2 != m_wDispGroupID )
		{
			// Redraws only while group 2 is displayed; for every other group the grid is left as
			// it is.
			return;
		}
		DisplayParameterData(m_stActiveGroup.wGroupID);
	}

	/// <summary>
	/// 概要 :スロットの↑ボタン押下時の処理を行う
	/// </summary>
	protected virtual void UpButton_Click(object sender, System.EventArgs e)
	{
		MoveMultiCpuSelfNo( true );
	}

	/// <summary>
	/// 概要 :スロットの↓ボタン押下時の処理を行う
	/// </summary>
	protected virtual void DownButton_Click(object sender, System.EventArgs e)
	{
		MoveMultiCpuSelfNo( false );
	}

	/// <summary>
	/// 概要 :システム構成のメモリ割り当てを行うためのコンボで
	/// 　　　 別の項目が選択された際に、入力された値が正しいかを調べる
	/// </summary>
    protected virtual void ComboSystemConfig_SelectedValueChanged(object sender, System.EventArgs e)
	{
		ValidateParameterSystemConfig_Fxv();
	}

	/// <summary>
	/// 概要 ：↑↓ボタンをクリック、または↑↓キーが押された時の、スロットの移動処理
	/// 引数 : true:mode_up
	///        false:mode_down
	/// </summary>
	private void MoveMultiCpuSelfNo( bool bUpDown )
	{
		int iRow = 0;
		int iColumn = 0;

		// The move starts from the currently selected grid cell.
		this.GetSelectPosition(ref iRow, ref iColumn);

		try
		{
			IOSlotCpuMoveBehavior iMove = new IOSlotCpuMoveBehavior(this);

			// If the move behavior rejects the direction for this row, nothing changes and nothing
			// is flushed.
			if(!iMove.CheckCanMove(bUpDown,iRow))
            {
                return;
            }

			// iRow is passed by reference and may be changed by the move.
			iMove.MoveMultiCpuRows(bUpDown, ref iRow);

			// バッファへ出力しておく
			SetDisplayParameterDataToController();

			return;
		}
		catch(System.Exception)
		{
			// Any exception ends the move silently, skipping the flush to the controller.
			return;
		}
	}


	/// <summary>
	/// リザーブ列のマスク設定を行う
	/// </summary>
	internal void MaskCpuReserveCols()
	{
		CellRange cell;
		CellStyle cellStyle = null;
		string SlotNoValue = "";
		string CpuNameValue = "";

		// Scans from row 3 onward; only CPU slot rows receive a style.
		for( int iRowCount = 3; iRowCount < ParameterGrid.Rows.Count; iRowCount++ )
		{
			if(ParameterGrid.GetData(iRowCount, 0) != null)
			{
				SlotNoValue = ParameterGrid.GetData(iRowCount, 0).ToString();

				// Column 1 holds the CPU name; a null cell gives a null name, which falls to the
				// default colour.
				CpuNameValue = (ParameterGrid.GetData( iRowCount, 1 )==null)
					? null
					: ParameterGrid.GetData( iRowCount, 1 ).ToString();

				// 自CPUの場合
				if (SystemParameterStatic.CPU_SLOT == SlotNoValue)
				{
					//自CPU名称判定
					if (CpuNameValue != null && SystemParameterStatic.IsOwnCpuName(CpuNameValue))
					{
						// マスク色の設定
						cellStyle = ParameterGrid.Styles.Add("ReserveMask");
						// A row for the own CPU shows its reserve column in gray; other CPU rows
						// use the default foreground colour.
						cellStyle.ForeColor = Color.Gray;
					}
					else
					{
						// 標準色の設定
						cellStyle = ParameterGrid.Styles.Add("ReserveDefault");
						cellStyle.ForeColor = ColorDefine.ForeColor_Default;
					}

					// Only column 2 of the row is restyled.
					cell = ParameterGrid.GetCellRange(iRowCount, 2);
					cell.Style = cellStyle;

				}
			}
		}
		return;

	}


    /// <summary>
    /// CreateGroupInfo
    /// </summary>
    /// <param name="llElementID">要素ID</param>
    /// <returns>グループ情報を取得できた場合true</returns>
    private bool CreateGroupInfo(ulong llElementID)
    {
        ParameterDataAccessor param = new ParameterDataAccessor();

        // If the connection fails, the method returns before m_stGroupArray is cleared, so the old
        // groups remain.
        if ( !param.ConnectParameterData( llElementID ) )
        {
            return false;
        }

        // From here on, a failed unit-name lookup leaves m_stGroupArray empty.
        m_stGroupArray.Clear();

        string szUnitName;
        if (!EntityAccessor.GetUnitName(llElementID, out szUnitName))
        {
            return false;
        }

        // Fills m_stGroupArray with this unit's "IOAssignment" groups.
        return param.GetGroupInfo(szUnitName, "IOAssignment", ref m_stGroupArray);
    }

    /// <summary>
    /// ツリービューのカスタマイズを行います
    /// </summary>
    private void CustomizeParamTreeView()
    {
        // Scrolling is turned off while the first node is selected and brought into view, then
        // turned back on. Nodes[0] requires the tree to have at least one node.
        TreeView_Parameter.Scrollable = false;
        TreeView_Parameter.HideSelection = false;
        TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[0];
        TreeView_Parameter.Nodes[0].EnsureVisible();
        TreeView_Parameter.Scrollable = true;
    }


    /// <summary>
    /// 選択するノードを指定します
    /// </summary>
    /// <param name="nodeNo">ノード番号</param>
    public void SelectTreeNode(int nodeNo)
    {
        // nodeNo must be a valid top-level index; otherwise the Nodes indexer throws.
        TreeView_Parameter.SelectedNode = TreeView_Parameter.Nodes[nodeNo];
        TreeView_Parameter.Nodes[nodeNo].EnsureVisible();
        
    }


    /// <summary>
    /// Chooses the completion message shown after a mounting-status read.
    /// </summary>
    private string GetCompMesseageReadMountingStatus()
    {
        // The default notice is used unless the check below finds a flagged unit.
        string szMsg = StringResource.Instance.GetString(GXW3StringID.PARAM_STR_NOTICE_MOUNTING_STATUS);
        using (Mileria.GXW3.Entity.Managed.EntityProvider eProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject theProject = eProvider.FindRoot("Project").FindFirstDescendant(
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
            // Units are examined only when the project's ExecMode is 2.
            if (theProject.ExecMode == 2)
            {
                List<ST_PARAM_SLOTINFO> ParamList = new List<ST_PARAM_SLOTINFO>();
                m_SlotData.GetParameterAllData(ref ParamList);
                IHWInfoProvider prov;
                new ServiceProvider().ProvideService(out prov);
                foreach (ST_PARAM_SLOTINFO st in ParamList)
                {
                    // The first unit code that the hardware info provider flags switches to the
                    // alternate message and stops the scan.
                    if (prov.IsChangeUnitReadMountingSystem(st.dwUnitCode))
                    {
                        szMsg = StringResource.Instance.GetString(GXW3StringID.PARAM_STR_NOTICE_MESSEAGE);
                        break;
                    }
                }
            }
        }
        return szMsg;
    }


	/// <summary>
	/// ツリーが選択される前に発生する
	/// </summary>
	public override void ParameterTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
	{
		// Filled in by CheckDisplayParameterData; the result codes tested below choose the
		// follow-up action.
		uint dwResult = 0;
		// まずグループ以外が選択されていないかチェックする
		if( e.Node.Text == StringResource.Instance.GetString( GXW3StringID.PARAM_STR_TREE_IOASSIGNMENT_REDUNDANT_SETTING ) )
		{
			// Selecting the redundant-setting node records group 2 as the target before the check,
			// so the check can see where the selection is heading.
			m_wDispAfterGroupID	= 2;
		}
		else
		{
			m_wDispAfterGroupID = 0;
		}

		//選択不可ならば、処理中止。
		bool bResult = CheckDisplayParameterData( ref dwResult );
		if( bResult && 257 == dwResult )
		{
			// 冗長ペア設定グループを離れた場合はグリッドの行を削除する
			DeleteGridDataForRedundantGroupSetting();
		}
		// 空行と増設された後のダブルクリック時は処理をスルーする
		if( 3 == dwResult || 272 == dwResult )
		{
			// These codes force the change to be accepted. Lowering m_bDispCheck makes the next
			// DisplayParameterData call skip its own check once.
			bResult = true;
			m_bDispCheck = false;
		}

		if( false == bResult )
		{
			// On rejection the target group is reset and the tree keeps its current node.
			m_wDispAfterGroupID = 0;
			e.Cancel = true;
			return;
		}

        // Leaving group 1 for group 2 rebuilds the user slot info before the new group is shown.
        if (m_wDispGroupID == 1
            && m_wDispAfterGroupID == 2)
        {
            CreateUpdateUserDataSlotInfo();
        }
	}

    /// <summary>
    /// ParameterTreeViewAfterSelect
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント引数</param>
    public override void ParameterTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
        // The base handler performs the display; the grouping check runs afterwards and only for
        // group 4.
        base.ParameterTreeView_AfterSelect(sender, e);

        if (m_wDispGroupID == 4)
        {
            CheckGroupingUnit();
        }
        m_wDispAfterGroupID = 0; // 遷移後チェック用変数を初期化

    }


    /// <summary>
    /// オーバーライド
    /// </summary>
    /// <param name="wGroupID">表示するグループID</param>
    /// <returns>表示できた場合true</returns>
    protected override bool DisplayParameterData(ushort wGroupID )
    {
        // 負荷対策
        this.ParameterGrid.BeginUpdate();

        // try/finally pairs EndUpdate with BeginUpdate even on the early return false.
        try
        {

            uint dwResult = 0;
            List<ST_PARAMETER_GROUP> groupinfo = new List<ST_PARAMETER_GROUP>();

            // Only the first group whose ID matches is drawn; further entries are not examined.
            GetGroupInfo(ref groupinfo);

            foreach(ST_PARAMETER_GROUP st in groupinfo)
            {
                // 該当グループを取得
                if (wGroupID == st.wGroupID)
                {
                    // ユーザ設定削除の状態設定を行わない場合。
                    if ( m_bUnSetDisp )
                    {
                        // 表示処理を行う
                        this.DisplayParameterData(st, false);
                    }
                    else
                    {
                        // The leave-check runs only while m_bDispCheck is true. Callers lower it
                        // to skip the check for one redraw.
                        if ( m_bDispCheck )
                        {
                            // 表示させてよいかチェックする
                            if ( !CheckDisplayParameterData( ref dwResult ) )
                            {
                                // Returning false leaves the current display in place; the finally
                                // block still ends the grid update.
                                return false;
                            }
                            if ( 257 == dwResult )
                            {
                                // 冗長設定グループを離れた場合はグリッドの行を削除する
                                DeleteGridDataForRedundantGroupSetting();
                            }
                        }
                        // Re-armed so that a skipped check applies to a single redraw only.
                        m_bDispCheck = true;
                        // 表示処理を行う
                        this.DisplayParameterData(st, true);
                    }
                    break;
                }
            }
        }
        finally
        {
            this.ParameterGrid.EndUpdate();
        }

        // Returns true even when no group matched wGroupID.
        return true;

    }


    /// <summary>
    /// ツリーノード上でマウスクリックした時の処理（異常処理目的）
    /// </summary>
    protected override void ParameterTreeView_NodeMouseClick(
        object sender,
        System.Windows.Forms.TreeNodeMouseClickEventArgs e)
    {

        // なにもしないようにします

    }


    /// <summary>
    /// ツリービュー上でのキー押下（異常処理目的）
    /// </summary>
    protected override void ParameterTreeView_KeyDown(object sender, KeyEventArgs e)
    {

        // なにもしないようにします

    }


    /// <summary>
    /// Marks Escape as an input key so it reaches the control's KeyDown handler instead of being
    /// handled as a dialog key.
    /// </summary>
    private void IOAssignment_Guidance_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            // Escキー押下時にキーイベントを発生させない
            e.IsInputKey = true;
        }
    }

    private void IOAssignment_Guidance_KeyDown(object sender, KeyEventArgs e)
    {
        // Marked handled so the Escape press produces no further processing or sound.
        if (e.KeyCode == System.Windows.Forms.Keys.Escape)
        {
            // Escキー押下時の音を鳴らさない
            e.Handled = true;
        }
    }
    }
}
