/*
 * Handles the default-value and check buttons of the intelligent-parameter grid editor, and keeps
 * cell colours and condition results in line with the stored parameter data. The default path asks
 * for confirmation first. It then resets every grid cell to its default, or clears position and
 * cyclic rows, and records all of it as one undo operation. After that it re-evaluates dependent
 * conditions, recolours the grid, writes range data back through the project data interface and,
 * when the AutoRefresh sheet is open, chooses and writes a refresh type. Cell colouring picks one
 * of four named styles created by CreateCellStyle. The active group's editor type decides both
 * row- or column-based handling and how a grid position maps to a channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
	public partial class IntelliParameterControl : Mileria.GXW3.WorkWindow.Parameter.Common.EditorControl
	{
        /// <summary>
        /// デフォルト値設定ボタン押下時の動作定義
        /// </summary>
        protected override void OnDefaultButton()
        {
            // Button2 is the default, so the prompt starts on No and pressing Enter leaves the
            // parameters untouched; only an explicit Yes continues to the reset.
            DialogResult result = System.Windows.Forms.MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.SID_INT_16), m_ResourceManager.GetString(GXW3StringID.SID_APP_PROGRAM), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != result)
            {
                return;
            }

            // パラメータ項目の値設定と影響のある項目の再評価
            try
            {
                // Runs before any value is reset, so the update-effect information it clears is
                // gone before the new defaults are applied.
                m_ProjectDataAccessIF.DeleteUpdateEffectItemInfoListAll();
                
                // The grid values are reset first because the condition, style, range and colour
                // steps below all read these new values; moving this call later would evaluate
                // stale data.
                this.SetDefaultValueForAll();
                // Position data re-checks range conditions across all items; every other editor
                // type only re-evaluates items affected by cells of the active group.
                if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA)
                {
                    // 現在アクティブな行/列に影響を受ける行/列について再評価
                    ResetAllRangeCondition();
                }
                else
                {
                    // 現在選択されている列全ての制限値チェック
                    ResetActiveGroupAllCondition();
                }

                // グリッドの状態を再設定する
                ResetGridState();

                // 範囲情報の更新(デフォルト値へのクリア)
	            List<IntelliParameterItemData> itemDataArray = m_ParameterData.GetIntelliParameterItemDataArray();
                // The full item list is handed to the project data interface so the stored range
                // information follows the reset values.
                m_ProjectDataAccessIF.ResetRangeData(itemDataArray);

                // Units, group colours and tree status are refreshed only after the range data is
                // written, so they reflect the reset items.
                ResetAllEngUnit();
                UpDateAllParameterGroupColor();
                base.UpdateParameterTreeStatus();

                // [AutoRefresh]シート更新
                if (this.IsOpenedAutoRefreshUI())
                {
                    m_ProjectDataAccessIF.GetUnitName();

                    // ファームのサポート情報を取得
                    Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                    Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider IFHWInfoProvider;
                    // ProvideService fills the hardware-info interface through the out parameter,
                    // and it is used at once to read the support code.
                    provider.ProvideService(out IFHWInfoProvider);
                    // The support code read here steers the refresh type below: 1 pre-sets type 2,
                    // 2 selects device mode with type 0, and any other value chooses between
                    // unit-label and RD-device mode.
                    int nSupportInfo = IFHWInfoProvider.GetSupportInfo(1, 11600);

                    // With code 1 the type is set to 2 before the else branch reads the previous
                    // type, so that branch sees 2: choosing unit labels then switches to 1 and
                    // marks the project unsaved, while RD-device mode keeps 2 and leaves the flag
                    // alone.
                    if (1 == nSupportInfo)
                    {
	                    m_ParameterData.GetAutoRefreshUIData().SetRefreshType(2);
                    }

                    // Passed to UpdateItemDataOnUnitLabelMode and still empty at that call.
                    string outWord = "";
                    if (2 == nSupportInfo)
                    {
                        // デバイスモード設定
                        m_ParameterData.UpdateItemDataOnDeviceMode(true);
                        // Device mode always ends with refresh type 0 and, unlike the other two
                        // modes, never sets the unsaved flag.
                        m_ParameterData.GetAutoRefreshUIData().SetRefreshType(0);
                    }
                    else
                    {
                        // ユニットラベルが使用可能かチェック
                        int nPreRefreshType = m_ParameterData.GetAutoRefreshUIData().GetRefreshType();
                        // When unit labels can be used the items switch to unit-label mode with
                        // refresh type 1; otherwise they fall back to RD-device mode with type 2.
                        if (m_CommandHandlerForAutoRef.m_ProjectDataAccessIF.CheckUseUnitLabel())
                        {
                            m_ParameterData.UpdateItemDataOnUnitLabelMode(true, outWord);
                            m_ParameterData.GetAutoRefreshUIData().SetRefreshType(1);
                            // The project is flagged unsaved only when the refresh type actually
                            // changes, e.g. a previous type 2 becoming 1; selecting the same type
                            // again leaves the flag as it was.
                            if (1 != nPreRefreshType)
                            {
                                ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)m_ProjectDataAccessIF.GetProjectIF()).UnsavedStateFlag = true;
                            }
                        }
                        else
                        {
                            m_ParameterData.UpdateItemDataOnRdDeviceMode(true);
                            m_ParameterData.GetAutoRefreshUIData().SetRefreshType(2);
                            if (2 != nPreRefreshType)
                            {
                                ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProjectData)m_ProjectDataAccessIF.GetProjectIF()).UnsavedStateFlag = true;
                            }
                        }
                    }
                    // The refresh type is written before the item data, then the extension form is
                    // reloaded with the current unit-label state and unit name so it matches what
                    // was just stored.
                    m_ProjectDataAccessIF.WriteAutoRefreshTypeData();
                    m_ProjectDataAccessIF.WriteItemDataForAutoRef();
                    m_ExtendMenuForAutoRef.ReloadExtendSettingFormForAutoRef(m_ProjectDataAccessIF.CheckUseUnitLabel(), m_ProjectDataAccessIF.GetUnitName());
                    // The view and undo/redo list are refreshed only on the AutoRefresh path,
                    // after the new data is written, so they show the stored refresh type.
                    this.UpdateParameterView();

                    this.UpdateUndoRedoList();
                }
                // 画面の汚れを消す
                this.Update();   // Colorを確実に反映させる

                // 最終更新日を現在時刻に更新
                m_ProjectDataAccessIF.UpdateModifiedDate();
                // Other parameter views are notified after the modified date is stamped; an
                // exception in any earlier step skips everything after it, including this event,
                // and no message is shown.
                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(true);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// チェックボタン押下時の動作定義
        /// </summary>
        protected override void OnCheckButton()
        {
            // Any exception from CheckAll is caught here, so the button handler returns without
            // showing anything.
            try
            {
                CheckAll();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Registers the four named styles that UpdateCellStyle and UpdateCellStyleForAutoRef apply
        /// by name, so it has to run before either of them colours a cell.
        /// </summary>
        private void CreateCellStyle()
        {
            C1.Win.C1FlexGrid.CellStyle cellStyle = null;

            // Unchanged default values get the default fore and back colours.
            cellStyle = ParameterGrid.Styles.Add(ColClearBlue);
            cellStyle.ForeColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Default;
            cellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Default;
            // The font is rebuilt as Regular from the style's current font name and size, dropping
            // any bold or italic; ColClearBlack skips this step and keeps its starting font.
            cellStyle.Font = new System.Drawing.Font(cellStyle.Font.Name, cellStyle.Font.Size, System.Drawing.FontStyle.Regular);
            
            // Changed values that pass every check show black text on the default background.
            cellStyle = ParameterGrid.Styles.Add(ColClearBlack);
            cellStyle.ForeColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Black;
            cellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Default;

            // Cells that fail a check use the error fore and back colours.
            cellStyle = ParameterGrid.Styles.Add(ColRedRegular);
            cellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Error;
            cellStyle.ForeColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Error;
            cellStyle.Font = new System.Drawing.Font(cellStyle.Font.Name, cellStyle.Font.Size, System.Drawing.FontStyle.Regular);

            // Read-only cells use the read-only text colour on the mask background.
            cellStyle = ParameterGrid.Styles.Add(ColGrayRegular);
            cellStyle.ForeColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_ReadOnly;
            cellStyle.BackColor = Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Mask;
            cellStyle.Font = new System.Drawing.Font(cellStyle.Font.Name, cellStyle.Font.Size, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// 指定されたデータの入力規則に基づいて、対象セルのスタイル設定を実行
        /// </summary>
        /// <param name="itemData">対象データ</param>
        /// <param name="row">行位置</param>
        /// <param name="col">列位置</param>
        /// <param name="channel">指定範囲インデックス</param>
        /// <param name="value">現在設定されている値</param>
        /// <returns>なし</returns>
        private void UpdateCellStyle(IntelliParameterItemData itemData, int row, int col, int channel, string value)
        {
            // 規則内かどうか
            bool isDefaultValue = false;
            // The flags feed the final choice: an error gives red; otherwise a default value gives
            // blue and any other value gives black.
            bool isInRange = false;
            bool isError = false;

            // A null item leaves the cell's current style untouched.
            if (null == itemData)
            {
                return;
            }

            // 読み取り専用
            if (itemData.IsReadOnly((ushort)channel))
            {
                // Read-only is checked before every other rule, so such a cell is gray even when
                // its value is out of range.
                ParameterGrid.SetCellStyle(row, col, ColGrayRegular);
                return;
            }
            //スタイル未設定のガイダンス種別
            if (itemData.IsRefGuidance(channel))
            {
                // Reference-guidance items keep whatever style they already have.
                return;
            }

            // AutoRefresh.csv の項目は別のスタイル更新
            if (this.IsOpenedAutoRefreshUI() && (false == IsUsingUnitLabelMode()))
            {
                // AutoRefresh items use device-based checks instead of range checks, but only
                // while unit-label mode is off; with unit labels the normal range path below runs.
                this.UpdateCellStyleForAutoRef(itemData, row, col, channel, value);
                return;
            }

            // 規則内かどうか
            string errorInfo = "";
            // Range check for this channel's value; a false result sends the cell straight to the
            // error style without the cross-item check.
            isInRange = m_ParameterChecker.IsRange(channel, value, itemData, ref errorInfo);

            // Items flagged for interrupt-device checking also fail when the channel's device is
            // duplicated, even if the value itself lies within range.
            if (SpecialCheckPatternKind.InterruptDeviceCheck == itemData.GetSpecialCheckPattern())
            {
                if (CheckInputDuplicatedInterruptDevice(itemData, channel))
                {
                    isInRange = false;
                }
            }

            // 範囲外
            if (!isInRange)
            {
                isError = true;
            }
            // 範囲内
            else
            {
                List<IntelliParameterItemData> updateItemDataArray = new List<IntelliParameterItemData>();
                List<ST_INTELLIPARAM_CHECK> stCheckArray = new List<ST_INTELLIPARAM_CHECK>();
                // For an in-range value the multi-item check runs with index -1 and an empty
                // value; if any returned entry carries this item's label name, the cell counts as
                // an error even though its own range passed.
                m_ParameterChecker.CheckMultipleIntelliParameter(itemData, -1, string.Empty, ref updateItemDataArray, ref stCheckArray);
                foreach (var iteminfo in stCheckArray)
                {
                    if (iteminfo.szLabelName == itemData.GetLabelName())
                    {
                        isError = true;
                        break;
                    }
                }
            }
            // Computed for every non-null, editable cell, but only consulted when no error was
            // found.
            isDefaultValue = itemData.IsDefaultValueString((ushort)channel, value);

            if (!isError)
            {
                // 規則内=変更なし
                if (isDefaultValue)
                {
                    ParameterGrid.SetCellStyle(row, col, ColClearBlue);
                }
                // 規則内=変更点
                else
                {
                    ParameterGrid.SetCellStyle(row, col, ColClearBlack);
                }
            }
            else
            {
                ParameterGrid.SetCellStyle(row, col, ColRedRegular);
            }
        }

        /// <summary>
        /// Colours an AutoRefresh cell in a fixed order: read-only first, then duplicated device
        /// names, then the device check, then the shared cross-item check, and finally default
        /// versus changed.
        /// </summary>
        private void UpdateCellStyleForAutoRef(IntelliParameterItemData itemData, int row, int col, int channel, string value)
        {
            if (null == itemData)
            {
                return;
            }

            // 読み取り専用
            if (itemData.IsReadOnly((ushort)channel))
            {
                ParameterGrid.SetCellStyle(row, col, ColGrayRegular);
                return;
            }

            // Grid column 1 maps to index 0, so column 4 checks index 3; the duplicate-name check
            // uses this column-derived index rather than the channel argument.
            int start = 1;
            itemData.GetParameterKey(col - start);
            if (m_CommandHandlerForAutoRef.ExecCheckDuplicatedDeviceName(itemData, (ushort)(col - start)))
            {
                ParameterGrid.SetCellStyle(row, col, ColRedRegular);
                return;
            }

            // Compがある場合はリフレッシュ区分は１以下に設定（0はダミーデバイスになるので、ビルドエラーとなるが考慮しない）のでチェックしない。
            string outWord = "";
            // Empty values and refresh-group kind items skip the device check; any result other
            // than NoError from ExecDeviceCheck paints the cell red.
            if (("" != value) && (!InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(itemData)))
            {
                if (IntelliModuleDeviceManager.ErrorCodeAtDeviceCheckForAutoRef.NoError != m_CommandHandlerForAutoRef.ExecDeviceCheck(value, ref outWord))
                {
                    ParameterGrid.SetCellStyle(row, col, ColRedRegular);
                    return;
                }
            }
            List<IntelliParameterItemData> updateItemDataArray = new List<IntelliParameterItemData>();
            List<ST_INTELLIPARAM_CHECK> stCheckArray = new List<ST_INTELLIPARAM_CHECK>();
            // Same cross-item check as in UpdateCellStyle: a returned entry with this item's label
            // name makes the cell red.
            m_ParameterChecker.CheckMultipleIntelliParameter(itemData, -1, string.Empty, ref updateItemDataArray, ref stCheckArray);
            foreach (var iteminfo in stCheckArray)
            {
                if (iteminfo.szLabelName == itemData.GetLabelName())
                {
                    ParameterGrid.SetCellStyle(row, col, ColRedRegular);
                    return;
                }
            }

            // Reached only when every earlier check passed.
            if (itemData.IsDefaultValueString((ushort)channel, value))
            {
                ParameterGrid.SetCellStyle(row, col, ColClearBlue);     // 規則内=変更なし
            }
            else
            {
                ParameterGrid.SetCellStyle(row, col, ColClearBlack);    // 規則内=変更点
            }
        }

        /// <summary>
        /// 指定されたインテリパラメータデータ、範囲情報をもとにエラーメッセージボックスを表示する
        /// </summary>
        /// <param name="itemData">パラメータデータ</param>
        /// <param name="channel">規則にあう範囲を探す範囲インデックス</param>
        /// <returns>なし</returns>
        private void ShowRangeErrorMessage(IntelliParameterItemData itemData, int channel)
        {
            // A null item shows no message at all.
            if (null == itemData)
            {
                return;
            }

            // ユーザーがつけた固有の範囲を取得する
            List<ST_RANGE> rangeValueArray = new List<ST_RANGE>();
            // The item's own ranges decide whether a range list appears; the listed ranges come
            // from stRangeArray, which also includes reference ranges.
            itemData.GetRangeValue((ushort)channel, ref rangeValueArray);

            // 参照範囲を含めた範囲を取得する
            List<ST_RANGE> stRangeArray = new List<ST_RANGE>();
            m_ParameterChecker.IncludeReferenceRange(itemData.GetPartLabel(), channel, rangeValueArray, ref stRangeArray);

            // 単位を得る
            string strEngUnit = "";
            itemData.GetEngUnit((ushort)channel, ref strEngUnit);

            // 基礎単位取得
            int minInc = 0;
	        // Each bound is converted through ChangeMinIncString with this minInc before it is
	        // formatted.
	        itemData.GetMinInc((ushort)channel, ref minInc);

            string strRange = "";
            if (rangeValueArray != null && 0 < rangeValueArray.Count)
            {
                // [対象の範囲]表示文字列生成
                strRange = m_ResourceManager.GetString(GXW3StringID.SID_INT_19);
                foreach (ST_RANGE stRange in stRangeArray)
                {
                    // A line break goes before each range once the text is non-empty, so with an
                    // empty heading the first range starts without one and later ranges still get
                    // one.
                    if (!string.IsNullOrEmpty(strRange))
                    {
                        strRange += "\n";
                    }
                    string strMinRange = "";
                    ChangeMinIncString(minInc, stRange.uMinRange.Get().ToString(), ref strMinRange);
                    string strMaxRange = "";
                    ChangeMinIncString(minInc, stRange.uMaxRange.Get().ToString(), ref strMaxRange);
                    // Each line is the SID_INT_12 format filled with the converted min and max,
                    // with the unit string appended directly after it.
                    strRange += string.Format(m_ResourceManager.GetString(GXW3StringID.SID_INT_12), strMinRange, strMaxRange);
                    strRange += strEngUnit;
                }
            }
            // With no item-specific ranges strRange stays empty and only the SID_INT_20 text is
            // shown.
            MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.SID_INT_20) + strRange, m_ResourceManager.GetString(GXW3StringID.SID_APP_PROGRAM), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// ファームエラー発生時にメッセージを表示する
        /// </summary>
        private void ShowDeviceErrorMessage(GXW3StringID msgId,  List <string> errTitleList = null)
        {
            // The title list is optional; with null only the message text and its trailing line
            // break are shown.
            string errMessage = m_ResourceManager.GetString(msgId);
            errMessage += "\n";

            // Repeated titles are dropped while the first-seen order is kept.
            List<string> errTitleListOverlap = new List<string>();
            if (errTitleList != null)
            {
                foreach (string titleString in errTitleList)
                {
                    if (!errTitleListOverlap.Contains(titleString))
                    {
                        errTitleListOverlap.Add(titleString);
                    }
                }
                
                // cnt is tested after each title is appended, so up to eleven titles appear; on
                // the eleventh, '...' is added and the loop stops, even when no further titles
                // remain.
                int cnt = 0;
                foreach (string titleString in errTitleListOverlap)
                {
                    errMessage += "\n" + titleString;
                    if (10 <= cnt)    // 10行表示
                    {
                        errMessage += "\n" +"...";
                        break;
                    }
                    cnt++;
                }
            }
            MessageBox.Show(errMessage, m_ResourceManager.GetString(GXW3StringID.SID_APP_PROGRAM), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 規則外の値と入れた時の値を規則内に変更する
        /// すべて
        /// </summary>
        public void SetDefaultValueForAll()
        {
            // 再取得
            m_ProjectDataAccessIF.UpdateEntityDatabase();

            // All cell changes from this reset are collected into a single undo operation tied to
            // this editor and the active group.
            Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operation = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();
            operation.EditorControl = this;
            operation.EditGroup = m_stActiveGroup.wGroupID;    //ルール項目対応

            // 表上のすべての項目に規則内の値を入れる
            int iRowCount = ParameterGrid.Rows.Count;
            int iColCount = ParameterGrid.Cols.Count;
            // Rows start at 1 while columns start after the fixed columns.
            for (int iRow = 1; iRow < iRowCount; ++iRow)     // 表示行数分ループする
            {
                for (int iCol = ParameterGrid.Cols.Fixed; iCol < iColCount; ++iCol)     // 表示列数分ループする
                {
                    // Row-oriented editors (position, unit setting, cyclic) take the channel from
                    // the row, others from the column; each channel spans m_iAddRange + 1 rows or
                    // columns, e.g. with one fixed row and m_iAddRange 2, row 7 gives (7 - 1) / 3
                    // = 2.
                    int channel = 0;

                    // PositionData, UnitParam, CyclicDataを操作する場合
                    if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA
                        || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_UNIT_SETTING
                        || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA)
                    {
                        // 行の位置から範囲を求める
                        channel = (iRow - ParameterGrid.Rows.Fixed) / (m_iAddRange + 1);
                    }
                    else
                    {
                        // 列の位置から範囲を求める
                        channel = (iCol - ParameterGrid.Cols.Fixed) / (m_iAddRange + 1);
                    }

                    // A cell with no matching item is skipped, and the remaining cells are still
                    // processed.
                    uint itemID = this.CreateItemIDForActiveCell(iCol, iRow);
                    IntelliParameterItemData itemData = new IntelliParameterItemData();
                    if (!m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, itemID))
                    {
                        continue;
                    }

                    // UNDO/REDO情報取得
                    string beforeString = "";
                    // Before and after values are read from this item for the same channel, and
                    // only differing pairs become undo entries.
                    itemData.GetParameterData(channel, ref beforeString);
                    if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA)
                    {
                        // 現在アクティブな位置決めデータ編集の時に、選択している行のデータを削除する
                        DeleteDBData(iCol, iRow);
                        // Position and cyclic rows are cleared in both the database and the grid
                        // instead of being given a default value.
                        DeleteGridData(iCol, iRow, channel);
                    }
                    else if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA)
                    {
                        // 現在アクティブなサイクリック伝送条件の時に、選択している行のデータを削除する
                        DeleteDBData(iCol, iRow);
                        DeleteGridData(iCol, iRow, channel);
                    }
                    else
                    {
                        // 指定した座標の値を規則内の値に設定する
                        SetDefaultValue(iCol, iRow, channel);
                    }

                    // UNDO/REDO情報
                    string afterString = "";
                    itemData.GetParameterData(channel, ref afterString);
                    if (beforeString != afterString)
                    {
                        Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edittingData = new Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData();
                        edittingData.Row = iRow;
                        edittingData.Col = iCol;
                        edittingData.BeforeString = beforeString;
                        edittingData.AfterString = afterString;
                        operation.AddData(edittingData);
                    }
                }
            }
            // The operation is added only when at least one cell changed, so a reset that changes
            // nothing leaves the undo history as it was.
            if (0 < operation.Count)
            {
                m_UndoInfoCtrl.AddOperationData(operation);
            }

            // Special tool settings are reset after the grid loop.
            m_ToolControl.SetDefaultValueForSpecialToolSetting();
        }

        /// <summary>
        /// パラメータの値を規則内のものに変更する
        /// アクティブセルだけ
        /// </summary>
        /// <param name="iCol">列位置</param>
        /// <param name="iRow">行位置</param>
        /// <param name="channel">範囲</param>
        public string SetDefaultValue(int iCol, int iRow, int channel, bool setReadOnlyRefreshNo = true)
        {
            // ユーザーデータからアイテムデータを取得
            object userData = ParameterGrid.GetUserData(iRow, iCol);
            // Cells without item data return an empty string and change nothing.
            if (!(userData is IntelliParameterItemData))
            {
                return "";
            }
            IntelliParameterItemData itemData = (IntelliParameterItemData)userData;

            // デフォルト値を得る(位置決めデータ、サイクリックデータの場合は空文字"")
            string defaultValue = "";
            UVALUE uDefaultValue = new UVALUE();
            // Position and cyclic data keep the empty default, so for them any non-empty value is
            // replaced by an empty string.
            if ((m_stActiveGroup.dwEditorType != IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA)
                && (m_stActiveGroup.dwEditorType != IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA))
            {
                itemData.GetDefaultValue((ushort)channel, ref uDefaultValue);
                // A null default leaves the empty string in place.
                if (uDefaultValue != null)
                {
                    defaultValue = uDefaultValue.Getstring();
                }
            }

            string parameterValue = "";
            itemData.GetParameterData((ushort)channel, ref parameterValue);

            // The AutoRefresh refresh-group number becomes read-only for this channel unless the
            // caller passes false; this happens before the empty-value check, so it applies even
            // when nothing is written.
            if (("AutoRefresh" == itemData.GetPartLabel())
                && ("_RefreshGroupNo" == itemData.GetLabelName()))
            {
                if (setReadOnlyRefreshNo)
                {
                    itemData.SetAccessAuthority((int)(ushort)channel, AccessAuthority.Access_Read);
                }
            }
            // 値が空の場合
            if (string.IsNullOrEmpty(parameterValue))
            {
                // An empty current value is left as it is: only the modified date is stamped, and
                // the empty string is returned instead of the default.
                m_ProjectDataAccessIF.UpdateModifiedDate();
                return "";
            }
            // 変更があった場合
            if (parameterValue != defaultValue)
            {
                // Only a differing value is stored and written back by part label, label name and
                // channel; the default is returned whether or not a write happened.
                itemData.SetParameterData((ushort)channel, defaultValue);
                m_ProjectDataAccessIF.WriteItemData(itemData.GetPartLabel(), itemData.GetLabelName(), (ushort)channel);
                m_ProjectDataAccessIF.UpdateModifiedDate();                
            }
            return defaultValue;
        }
        /// <summary>
        /// グリッドの状態(背景カラー)をリセットする
        /// </summary>
        public void ResetGridState()
        {
            // The same three row-oriented editor types as in SetDefaultValueForAll use the row
            // variant.
            if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA
                || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_UNIT_SETTING
                || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA)
            {
                ResetGridStateRow();
            }
            else
            {
                ResetGridStateCol();
            }
        }
        /// <summary>
        /// グリッドの状態(背景カラー)をリセットする
        /// </summary>
        public void ResetGridStateCol()
        {
            if (this.IsOpenedAutoRefreshUI())
            {
                // When the AutoRefresh sheet is open, the occupied-point display is refreshed
                // before the cells are recoloured.
                m_ExtendMenuForAutoRef.UpdateOccupiedPointsCtl(m_CommandHandlerForAutoRef.ExecGetOcupiedPoint(true));
            }
            int iRowCount = ParameterGrid.Rows.Count;
            int iColCount = ParameterGrid.Cols.Count;
            for (int iRow = 1; iRow < iRowCount; ++iRow)     // 表示行数分ループする
            {
                for (int iCol = ParameterGrid.Cols.Fixed; iCol < iColCount; ++iCol)     // 表示列数分ループする
                {
                    // Column-based channel, e.g. with two fixed columns and m_iAddRange 0, column
                    // 5 gives (5 - 2) / 1 = 3.
                    int channel = (iCol - ParameterGrid.Cols.Fixed) / (m_iAddRange + 1);

                    // ユーザーデータからアイテムデータを取得
                    object userData = ParameterGrid.GetUserData(iRow, iCol);
                    if (!(userData is IntelliParameterItemData))
                    {
                        continue;
                    }
                    IntelliParameterItemData itemData = (IntelliParameterItemData)userData;

                    // 現在のパラメータの値を得る
                    string strParameterValue = "";
                    itemData.GetParameterData((ushort)channel, ref strParameterValue);

                    // スタイルを更新する
                    this.UpdateCellStyle(itemData, iRow, iCol, channel, strParameterValue);
                }
            }
        }
        /// <summary>
        /// 制限値・選択可能値を全アイテムにおいてチェックする
        /// </summary>
        private void ResetAllCondition()
        {
            // 影響項目をチェックするリスト
            List<IntelliParameterItemData> checkItemList = new List<IntelliParameterItemData>();
            // リストに登録する制限値の項目も全てチェックする
            foreach (IntelliParameterItemData itemdata in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                // Items without effect items are skipped, and only row-oriented editor types are
                // re-evaluated, once per channel.
                List<IntelliParameterItemData> effectItemList = itemdata.GetEffectItemList();
                if (effectItemList == null || 0 == effectItemList.Count)
                {
                    continue;
                }

                if (itemdata.dwEditorTypeID == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA
                    || itemdata.dwEditorTypeID == IntelliParameterEditorType.EDIT_TYPE_UNIT_SETTING
                    || itemdata.dwEditorTypeID == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA)
                {
                    // 制限値がある項目ならば初期化する
                    for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                    {
                        // The list is rebuilt for every channel and keeps only effect items that
                        // have Other_Condition data.
                        checkItemList.Clear();
                        foreach (IntelliParameterItemData checkItemData in effectItemList)
                        {
                            List<IntelliParameterConditionData> conditionDataList = checkItemData.GetConditionData((uint)ConditionRowIndicator.Other_Condition);
                            if (conditionDataList == null)
                            {
                                continue;
                            }
                            checkItemList.Add(checkItemData);
                        }


                        // 再評価
                        UpdateEffectItems(channel, itemdata, checkItemList);
                    }
                }
            }
        }
        /// <summary>
        /// 制限値・選択可能値を全アイテムにおいてチェックする
        /// </summary>
        private void ResetAllRangeCondition()
        {
            // Position and cyclic groups run the per-item condition pass; every other type, unit
            // setting included, runs the unit-parameter pass.
            if ((m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA)
                || (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA))
            {
                ResetAllConditionforPositionData();
                return;
            }

            ResetAllRangeConditionforUnitParam();
        }

        /// <summary>
        /// 位置決めデータ、サイクリックデータ以外の表示項目について範囲条件をチェックする
        /// </summary>
        private void ResetAllRangeConditionforUnitParam()
        {
            // ソート後にuParameterTypeを取得する
            m_ProjectDataAccessIF.GetParameterType();

            // チェックする条件の種類
            ConditionRowIndicator[] indicatorArray = new ConditionRowIndicator[]
            {
                ConditionRowIndicator.Ref_AlarmSensitivity,
                ConditionRowIndicator.Ref_Range,
                ConditionRowIndicator.Ref_GrossWeightCondition,
                ConditionRowIndicator.Ref_RefRange,
                ConditionRowIndicator.Other_Condition
            };

            // 範囲条件のチェック
            foreach (IntelliParameterItemData itemdata in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                // 非表示アイテムは見ない
                if (false == itemdata.GetDisplayFlag())
                {
                    // Hidden items are skipped, as are position and cyclic items just below.
                    continue;
                }
                // 位置決めデータ、サイクリックデータは除外
                if (itemdata.dwEditorTypeID == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA ||
                    itemdata.dwEditorTypeID == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA )
                {
                    continue;
                }

                // The indicators run in the array's order for each item, and every condition is
                // applied to every channel and every watched item.
                foreach (ConditionRowIndicator indicator in indicatorArray)
                {
                    List<IntelliParameterConditionData> conditionDataList = itemdata.GetConditionData((uint)indicator);
                    if (conditionDataList == null)
                    {
                        continue;
                    }
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        List<IntelliParameterItemData> checkItemDataList = conditionData.GetWatchItemData();
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            for (int itemNo = 0; itemNo < checkItemDataList.Count; ++itemNo)
                            {
                                // A SystemException from one SetConditionResult call is caught, so
                                // the remaining channel and item combinations are still evaluated.
                                try
                                {
                                    SetConditionResult(channel, checkItemDataList[itemNo], itemdata, (uint)indicator);
                                }
                                catch (SystemException)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-applies five condition kinds to items of the active editor type, with one
        /// SetNewCondition call per condition and channel.
        /// </summary>
        private void ResetAllConditionforPositionData()
        {
            List<IntelliParameterConditionData> conditionDataList = null;
            // The keys are list references, and the dictionary is cleared before every call, so no
            // entries carry over from one call to the next.
            Dictionary<List<string>, List<ConditionItem>> conditionItemDictionary = new Dictionary<List<string>, List<ConditionItem>>();
            foreach (IntelliParameterItemData itemdata in m_ParameterData.GetIntelliParameterItemDataArray())
            {
                // Items of other editor types are left alone.
                if (itemdata.dwEditorTypeID != m_stActiveGroup.dwEditorType)
                {
                    continue;
                }

                // Alarm-sensitivity conditions are applied without a catch in this method, so an
                // exception there reaches the caller; the other four kinds catch SystemException
                // per call.
                conditionDataList = itemdata.GetConditionData((uint)ConditionRowIndicator.Ref_AlarmSensitivity);
                if (conditionDataList != null)
                {
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            conditionItemDictionary.Clear();
                            // The channel is passed both as the source index and as the channel
                            // argument.
                            SetNewCondition(channel, (uint)ConditionRowIndicator.Ref_AlarmSensitivity, channel, itemdata, conditionData, conditionItemDictionary);
                        }
                    }
                }

                conditionDataList = itemdata.GetConditionData((uint)ConditionRowIndicator.Ref_Range);
                if (conditionDataList != null)
                {
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            try
                            {
                                conditionItemDictionary.Clear();
                                SetNewCondition(channel, (uint)ConditionRowIndicator.Ref_Range, channel, itemdata, conditionData, conditionItemDictionary);
                            }
                            catch (SystemException)
                            {
                            }
                        }
                    }
                }

                conditionDataList = itemdata.GetConditionData((uint)ConditionRowIndicator.Ref_GrossWeightCondition);
                if (conditionDataList != null)
                {
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            try
                            {
                                conditionItemDictionary.Clear();
                                SetNewCondition(channel, (uint)ConditionRowIndicator.Ref_GrossWeightCondition, channel, itemdata, conditionData, conditionItemDictionary);
                            }
                            catch (SystemException)
                            {
                            }
                        }
                    }
                }

                conditionDataList = itemdata.GetConditionData((uint)ConditionRowIndicator.Ref_RefRange);
                if (conditionDataList != null)
                {
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            try
                            {
                                conditionItemDictionary.Clear();
                                SetNewCondition(channel, (uint)ConditionRowIndicator.Ref_RefRange, channel, itemdata, conditionData, conditionItemDictionary);
                            }
                            catch (SystemException)
                            {
                            }
                        }
                    }
                }

                conditionDataList = itemdata.GetConditionData((uint)ConditionRowIndicator.Other_Condition);
                if (conditionDataList != null)
                {
                    foreach (IntelliParameterConditionData conditionData in conditionDataList)
                    {
                        for (int channel = 0; channel < itemdata.GetChannelDataCount(); ++channel)
                        {
                            try
                            {
                                conditionItemDictionary.Clear();
                                SetNewCondition(channel, (uint)ConditionRowIndicator.Other_Condition, channel, itemdata, conditionData, conditionItemDictionary);
                            }
                            catch (SystemException)
                            {
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// アクティブなグループの制限値・選択可能値をすべて見直す
        /// </summary>
        private void ResetActiveGroupAllCondition()
        {
            // The same three row-oriented editor types as elsewhere use the row variant.
            if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA
                    || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_UNIT_SETTING
                    || m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA)
            {
                ResetActiveGroupAllConditionRow();
            }
            else
            {
                ResetActiveGroupAllConditionCol();
            }
        }
        /// <summary>
        /// アクティブなグループの制限値・選択可能値をすべて見直す
        /// </summary>
        private void ResetActiveGroupAllConditionCol()
        {
            // While the AutoRefresh sheet is open, the column pass does nothing.
            if (this.IsOpenedAutoRefreshUI())
            {
                return;
            }
            int iRowCount = ParameterGrid.Rows.Count;
            int iColCount = ParameterGrid.Cols.Count;
            // 各セルで
            for (int iRow = 1; iRow < iRowCount; ++iRow)     // 表示行数分ループする
            {
                for (int iCol = ParameterGrid.Cols.Fixed; iCol < iColCount; ++iCol)     // 表示列数分ループする
                {
                    // The channel comes from CreateChannelNoForActiveCell rather than from the
                    // column formula used in ResetGridStateCol.
                    int channel = CreateChannelNoForActiveCell(iCol, iRow);

                    // ユーザーデータからアイテムデータを取得
                    object userData = ParameterGrid.GetUserData(iRow, iCol);
                    if (userData is IntelliParameterItemData)
                    {
                        IntelliParameterItemData itemData = (IntelliParameterItemData)userData;

                        // 影響項目をチェックするリスト
                        List<IntelliParameterItemData> checkItemList = itemData.GetEffectItemList();
                        // 影響項目がなければ抜け
                        if (checkItemList == null || checkItemList.Count == 0)
                        {
                            continue;
                        }

                        // 再評価
                        UpdateEffectItems(channel, itemData, checkItemList);
                    }
                }
            }
        }
        /// <summary>
        /// アクティブなグループの制限値・選択可能値をすべて見直す
        /// </summary>
        private void ResetActiveGroupAllConditionRow()
        {
            int iRowCount = ParameterGrid.Rows.Count;
            int iColCount = ParameterGrid.Cols.Count;
            // 各列で
            for (int iCol = ParameterGrid.Cols.Fixed; iCol < iColCount; ++iCol)     // 表示列数分ループする
            {
                // A fresh dictionary per column records which parameter strings have already
                // triggered an evaluation in that column.
                System.Collections.Generic.Dictionary<string, int> applyColSet = new System.Collections.Generic.Dictionary<string, int>();
                int emptyKeyRow = -1;

                for (int iRow = 1; iRow < iRowCount; ++iRow) 
                {
                    int channel = CreateChannelNoForActiveCell(iCol, iRow);

                    // ユーザーデータからアイテムデータを取得
                    object userData = ParameterGrid.GetUserData(iRow, iCol);
                    if (userData is IntelliParameterItemData)
                    {
                        IntelliParameterItemData itemData = (IntelliParameterItemData)userData;

                        // 影響項目をチェックするリスト
                        List<IntelliParameterItemData> checkItemList = itemData.GetEffectItemList();
                        // 影響項目がなければ抜け
                        if (checkItemList == null || checkItemList.Count == 0)
                        {
                            continue;
                        }

                        // 再評価
                        if (m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_POSITION_DATA ||
                            m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_UNIT_SETTING ||
                            m_stActiveGroup.dwEditorType == IntelliParameterEditorType.EDIT_TYPE_CYCLIC_DATA )
                        {
                            string result = "";
                            itemData.GetParameterData(channel, ref result);

                            // A value seen for the first time in the column is evaluated here; a
                            // non-empty value is then evaluated again below, and an empty value
                            // gets another evaluation while emptyKeyRow is -1.
                            if (!applyColSet.ContainsKey(result))
                            {
                                // 再評価
                                UpdateEffectItems(channel, itemData, checkItemList);
                                applyColSet.Add(result, channel);
                            }

                            // 対象の行が空でなければ再評価
                            if (!string.IsNullOrEmpty(result))
                            {
                                UpdateEffectItems(channel, itemData, checkItemList);
                            }
                            else
                            {
                                if (-1 == emptyKeyRow)
                                {
                                    // 再評価
                                    UpdateEffectItems(channel, itemData, checkItemList);
                                }
                                continue;
                            }

                        }
                        else
                        { 
                            // 再評価
                            UpdateEffectItems(channel, itemData, checkItemList);
                        }
                    }
                }
            }
        }
    
    }
}
