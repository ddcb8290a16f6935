/*
 * Shows and edits the save-trigger settings from MainForm.RecordingSetting.SaveTriggerSetting. The
 * panel holds a five-column grid with one row per trigger entry, a checkbox for the CPU stop error
 * flag, and a button that opens a dialog for camera event triggers. The column tags set in
 * SetControlID are the keys that SetControlModelDataMethod binds to the model's change methods.
 * The key-down and validating handlers find those methods through the current column's tag, so the
 * tags and the map keys must stay in step. RefreshPanel copies the model into every cell and
 * decides, row by row, which cells can be edited. An accepted edit marks the form as edited, and a
 * rejected edit puts the model's value back into the cell.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.View.CustomControls;
using Recording.UserInterfaceLayer.View.Setting.CameraEventTrigger;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// Overrides the MainPanelBase hooks that supply control IDs, model mappings, descriptions,
    /// focus targets and event wiring. The coupling warning is suppressed for the whole class.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class SaveTriggerPanel : MainPanelBase
    {
        /// <summary>
        /// Cell indexes used wherever a cell is read by position. The order must match the order of
        /// the columns in the AddRange call in InitializeComponent, because cells are reached by
        /// casting these values to int.
        /// </summary>
        private enum SaveTriggerColumnIndex
        {
            /// <summary>
            /// The explicit 0 anchors the sequence, so TriggerType is 1, Timeout is 2, Unit is 3
            /// and TriggerComment is 4.
            /// </summary>
            TriggerDevice = 0,
            TriggerType,
            Timeout,
            Unit,
            TriggerComment
        }

        #region コントロールサイズ

        /// <summary>
        /// カラムヘッダーの高さ(1行)
        /// </summary>
        private const int ColumnHeaderHeightOneLine = 22;

        /// <summary>
        /// カラムヘッダーの高さ(2行)
        /// </summary>
        private const int ColumnHeaderHeightTwoLine = 44;

        #endregion

        #region PLCトリガー保存画面

        /// <summary>
        /// トリガーデバイス未設定時の表示値
        /// </summary>
        public const string TriggerDeviceDefault = "";

        /// <summary>
        /// トリガー条件リスト
        /// </summary>
        private readonly List<Tuple<ushort, string>> TriggerTypeComboBoxList = new List<Tuple<ushort, string>>
        {
            Tuple.Create((ushort)MainPanelModelDataUtility.SavePeriodTriggerType.Fall,
                UIResources.UI_00070004),
            Tuple.Create((ushort)MainPanelModelDataUtility.SavePeriodTriggerType.Raise,
                UIResources.UI_00070005),
            Tuple.Create((ushort)MainPanelModelDataUtility.SavePeriodTriggerType.Timeout,
                UIResources.UI_00070006)
        };

        /// <summary>
        /// 単位リスト
        /// </summary>
        private readonly List<Tuple<ushort, string>> UnitComboBoxList = new List<Tuple<ushort, string>>
        {
            Tuple.Create((ushort)SaveTriggerData.TimeoutTimeUnit.Second, UIResources.UI_00000102),
            Tuple.Create((ushort)SaveTriggerData.TimeoutTimeUnit.Minute, UIResources.UI_00000103),
            Tuple.Create((ushort)SaveTriggerData.TimeoutTimeUnit.Hour, UIResources.UI_00000100)
        };

        #endregion

        #region コントロール

        private IContainer components;
        /// <summary>
        /// The grid's row count comes from SaveTriggerSetting.TriggerData. Row i always shows
        /// TriggerData[i].
        /// </summary>
        private CustomDataGridView SaveTriggerDataGridView;
        private HorizontalSeparatorLabel SaveTriggerLabel;
        private CheckBox CPUStopErrorCheckBox;
        private CustomDataGridViewFilterableTextBoxColumn SaveDeviceColumn;
        private DataGridViewComboBoxColumn SaveTriggerTypeColumn;
        private CustomDataGridViewFilterableTextBoxColumn TimeoutColumn;
        private DataGridViewComboBoxColumn UnitColumn;
        private DataGridViewTextBoxColumn SaveCommentColumn;
        /// <summary>
        /// The Click handler is attached once in InitializeComponent, not in
        /// SetControlEventHandler, so it stays attached when the other handlers are removed.
        /// </summary>
        private Button CameraEventTriggerSettingButton;
        /// <summary>
        /// This box is read-only and skipped by Tab. It shows the camera event trigger state that
        /// RefreshCameraEventTriggerDisp writes.
        /// </summary>
        private TextBox CameraEventTriggerStatusTextBox;

        #endregion

        #region プロパティ

        /// <summary>
        /// Setting.SaveTriggerSetting への参照取得プロパティ
        /// </summary>
        private SaveTriggerSetting SaveTriggerSetting => MainForm.RecordingSetting.SaveTriggerSetting;

        #endregion

        /// <summary>
        /// インスタンスを初期化します
        /// </summary>
        public SaveTriggerPanel()
        {
            // Only builds and lays out the controls. Nothing here reads the settings model, so the
            // grid has no rows until InitializeGrid runs.
            InitializeComponent();
        }

        /// <summary>
        /// 「メインパネル」パネル画面の初期化処理
        /// </summary>
        protected override void InitializePanelControl()
        {
            // LoadResources replaces the designer's placeholder texts. InitializeGrid creates one
            // row per TriggerData entry, which RefreshPanel relies on when it indexes TriggerData
            // by row. InitializeComboBoxItem fills the two drop-down columns that RefreshPanel
            // later sets by value.
            LoadResources();
            InitializeGrid();
            InitializeComboBoxItem();
        }

        /// <summary>
        /// リソースから文字列をロードします
        /// </summary>
        private void LoadResources()
        {
            SaveTriggerLabel.Text = UIResources.UI_00070000;
            // Text for the corner cell above the row numbers.
            SaveTriggerDataGridView.TopLeftHeaderCell.Value = UIResources.UI_00000012;
            SaveDeviceColumn.HeaderText = UIResources.UI_00070001;
            SaveTriggerTypeColumn.HeaderText = UIResources.UI_00070002;
            TimeoutColumn.HeaderText = UIResources.UI_00070007;
            UnitColumn.HeaderText = UIResources.UI_00070008;
            SaveCommentColumn.HeaderText = UIResources.UI_00070003;
            CPUStopErrorCheckBox.Text = UIResources.UI_00070009;
            CameraEventTriggerSettingButton.Text = UIResources.UI_00070013;
            // The status box starts with the unset-device display value until
            // RefreshCameraEventTriggerDisp replaces it or hides the box.
            CameraEventTriggerStatusTextBox.Text = TriggerDeviceDefault;
        }

        /// <summary>
        /// 有効指定
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void EnableDataGridView(int rowIndex, int columnIndex)
        {
            // Makes one cell editable again. Color.Empty clears the cell's own back color, so the
            // cell falls back to the inherited column or grid style.
            SaveTriggerDataGridView.Rows[rowIndex].Cells[columnIndex].ReadOnly = false;
            SaveTriggerDataGridView.Rows[rowIndex].Cells[columnIndex].Style.BackColor = Color.Empty;
        }

        /// <summary>
        /// 無効指定
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void DisableDataGridView(int rowIndex, int columnIndex)
        {
            // Makes one cell read-only and paints it light gray, so the user can see it is locked.
            // EnableDataGridView undoes both settings.
            SaveTriggerDataGridView.Rows[rowIndex].Cells[columnIndex].ReadOnly = true;
            SaveTriggerDataGridView.Rows[rowIndex].Cells[columnIndex].Style.BackColor = Color.LightGray;
        }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        private void InitializeGrid()
        {
            // Sets the row count from the model. For example, four trigger entries give four rows
            // with the headers "1" to "4", formatted with the base class culture.
            SaveTriggerDataGridView.RowCount = SaveTriggerSetting.TriggerData.Count;
            //行ヘッダー
            for (var i = 0; i < SaveTriggerDataGridView.Rows.Count; i++)
            {
                SaveTriggerDataGridView.Rows[i].HeaderCell.Value = (i + 1).ToString(culture);
            }
            //カラムサイズ
            if (EntityDataHolder.Instance.EntityData.Culture == "en-US")
            {
                // With en-US, the header uses the two-line height of 44 so that the wrapped header
                // text (WrapMode True in the header style) fits. Every other culture falls through
                // to the one-line height of 22.
                SaveTriggerDataGridView.ColumnHeadersHeight = ColumnHeaderHeightTwoLine;
                return;
            }
            SaveTriggerDataGridView.ColumnHeadersHeight = ColumnHeaderHeightOneLine;
        }

        /// <summary>
        /// コンボボックス要素初期化
        /// </summary>
        private void InitializeComboBoxItem()
        {
            // The trigger type column is found by its enum index, which resolves to
            // SaveTriggerTypeColumn given the AddRange order. Both lists hold (ushort value,
            // display text) pairs, which is why RefreshPanel writes cell values as ushort.
            SetGridComboBoxColumnItem(SaveTriggerDataGridView.Columns[(int)SaveTriggerColumnIndex.TriggerType] as DataGridViewComboBoxColumn, TriggerTypeComboBoxList);
            SetGridComboBoxColumnItem(UnitColumn, UnitComboBoxList);
        }

        /// <summary>
        /// 「メインパネル」パネル上のコントロールに ControlIDを設定します
        /// </summary>
        protected override void SetControlID()
        {
            //グリッド
            SaveDeviceColumn.Tag = MainPanelControlID.SaveTriggerGridDeviceColumn;
            // Each Tag holds the MainPanelControlID that the handlers cast back from
            // Columns[...].Tag to find their change method. These IDs must equal the keys added in
            // SetControlModelDataMethod, SetControlDescription and SetControlForSelectControl.
            SaveTriggerTypeColumn.Tag = MainPanelControlID.SaveTriggerGridTypeColumn;
            TimeoutColumn.Tag = MainPanelControlID.SaveTriggerGridTimeoutColumn;
            UnitColumn.Tag = MainPanelControlID.SaveTriggerGridUnitColumn;
            SaveCommentColumn.Tag = MainPanelControlID.SaveTriggerGridCommentColumn;

            // The checkbox and the button get IDs too. The button only has a description entry and
            // no model method, because the dialog applies its own changes.
            CPUStopErrorCheckBox.Tag = MainPanelControlID.SaveTriggerCPUStopError;
            CameraEventTriggerSettingButton.Tag = MainPanelControlID.CameraEventTriggerSettingButton;
        }

        /// <summary>
        /// 「メインパネル」パネル上のコントロールと SaveTriggerSetting のメソッドとのマッピングを登録します
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            //グリッド
            controlToModelDataFuncMapForArray.Add(MainPanelControlID.SaveTriggerGridTypeColumn,
                                                  Tuple.Create<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, SaveTriggerSetting.ChangeTriggerType));
            // Grid columns use the array form of the map, whose change function takes the row
            // index first, as in Item2(rowIndex, value, out errorId, out edited). No text
            // validator is given for any column.
            controlToModelDataFuncMapForArray.Add(MainPanelControlID.SaveTriggerGridTimeoutColumn,
                                                  Tuple.Create<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, SaveTriggerSetting.ChangeTimeout));
            controlToModelDataFuncMapForArray.Add(MainPanelControlID.SaveTriggerGridUnitColumn,
                                                  Tuple.Create<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, SaveTriggerSetting.ChangeUnit));
            controlToModelDataFuncMapForArray.Add(MainPanelControlID.SaveTriggerGridCommentColumn,
                                                  Tuple.Create<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, SaveTriggerSetting.ChangeTriggerComment));
            controlToModelDataFuncMapForArray.Add(MainPanelControlID.SaveTriggerGridDeviceColumn,
                                                  Tuple.Create<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, SaveTriggerSetting.ChangeDesignatedDevice));
            // The checkbox is a single value with no row, so it goes into the plain map, whose
            // change function takes no row index.
            controlToModelDataFuncMap.Add(MainPanelControlID.SaveTriggerCPUStopError,
                                                  Tuple.Create<ValidateTextChangingFunc, ChangeParameterFunc>(null, SaveTriggerSetting.ChangeCPUStopError));
        }

        /// <summary>
        /// 「メインパネル」パネル上のコントロールに 説明文字列内のトークンを置換するためのテキストを紐づけます
        /// </summary>
        protected override void SetControlDescription()
        {
            // The device column description depends on whether the project is a safety project.
            // Exactly one of the two texts is added under that key.
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridDeviceColumn, UIResources.UI_00050305);
            }
            else
            {
                controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridDeviceColumn, UIResources.UI_00050302);
            }

            controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridTypeColumn, UIResources.UI_00050303);
            controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridTimeoutColumn, UIResources.UI_00050306);
            controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridUnitColumn, UIResources.UI_00050307);
            controlDescriptionMap.Add(MainPanelControlID.SaveTriggerGridCommentColumn, UIResources.UI_00050304);
            controlDescriptionMap.Add(MainPanelControlID.SaveTriggerCPUStopError, UIResources.UI_00050308);
            controlDescriptionMap.Add(MainPanelControlID.CameraEventTriggerSettingButton, UIResources.UI_00050006);
        }

        /// <summary>
        /// 「メインパネル」パネル上のコントロールに フォーカス設定対象のコントロールを紐づけます
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            // Only the device column is registered as a focus target. The other IDs have no entry
            // in this map.
            controlForSetForcusMap.Add(MainPanelControlID.SaveTriggerGridDeviceColumn, SaveDeviceColumn);
        }

        /// <summary>
        /// 選択子画面と紐づける子画面の生成を行ったのち、子画面と選択子画面のマッピングテーブルを作成します。
        /// </summary>
        protected override void SetChildPanelList()
        {
            //本画面は派生画面を持たないため何もしない
        }

        /// <summary>
        /// パネル画面（現在表示しているパネルの内容をリフレッシュする際にコール）
        /// </summary>
        protected override void RefreshPanel()
        {
            // Each pass rewrites every cell of row i from TriggerData[i] and sets which cells can
            // be edited. This relies on the row count set in InitializeGrid.
            for (var i = 0; i < SaveTriggerDataGridView.Rows.Count; i++)
            {
                var row = SaveTriggerDataGridView.Rows[i];
                var item = SaveTriggerSetting.TriggerData[i];
                (SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerType] as DataGridViewComboBoxCell).Value = (ushort)item.TriggerType;
                DataGridViewCell timeout = row.Cells[(int)SaveTriggerColumnIndex.Timeout];
                // TimeoutTimeConverted is the timeout expressed in the row's own unit. The unit
                // cell below is set from TimeoutTimeUnitValue, so the two always come from the
                // same model entry.
                timeout.Value = item.TimeoutTimeConverted;
                DataGridViewComboBoxCell tempComboBox = row.Cells[(int)SaveTriggerColumnIndex.Unit] as DataGridViewComboBoxCell;
                tempComboBox.Value = (ushort)item.TimeoutTimeUnitValue;
                SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerComment].Value =
                    item.TriggerComment;
                // A set entry shows its device text and unlocks the trigger type and comment. An
                // unset entry shows TriggerDeviceDefault and locks both. The device cell is never
                // locked, so a device can be typed into any row.
                if (item.IsSet())
                {
                    SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerDevice].Value =
                        item.DesignatedDevice.ToString();
                    if (!item.DesignatedDevice.DeviceNoIsWithinValidRange())
                    {
                        // デバイス番号は内部範囲を超えていたらエラー色とする
                        SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerDevice].Style.ForeColor =
                            Color.Red;
                    }
                    else
                    {
                        // Color.Empty removes the red from an earlier refresh once the device
                        // number is back in range.
                        SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerDevice].Style.ForeColor =
                            Color.Empty;
                    }
                    EnableDataGridView(i, (int)SaveTriggerColumnIndex.TriggerType);
                    EnableDataGridView(i, (int)SaveTriggerColumnIndex.TriggerComment);
                }
                else
                {
                    SaveTriggerDataGridView.Rows[i].Cells[(int)SaveTriggerColumnIndex.TriggerDevice].Value =
                    TriggerDeviceDefault;
                    DisableDataGridView(i, (int)SaveTriggerColumnIndex.TriggerType);
                    DisableDataGridView(i, (int)SaveTriggerColumnIndex.TriggerComment);
                }
                // The timeout and unit are editable only for a set entry whose type is Timeout.
                // For example, a set row with the Fall type, or any unset row, gets both cells
                // grayed out whatever values they hold.
                if (item.IsSet() &&
                    item.TriggerType == MainPanelModelDataUtility.SavePeriodTriggerType.Timeout)
                {
                    EnableDataGridView(timeout.RowIndex, timeout.ColumnIndex);
                    EnableDataGridView(tempComboBox.RowIndex, tempComboBox.ColumnIndex);
                }
                else
                {
                    DisableDataGridView(timeout.RowIndex, timeout.ColumnIndex);
                    DisableDataGridView(tempComboBox.RowIndex, tempComboBox.ColumnIndex);
                }
            }
            // If a cell is open for editing, this reloads its editor from the values just written,
            // so the editor does not keep showing stale text.
            SaveTriggerDataGridView.RefreshEdit();
            CPUStopErrorCheckBox.Checked = SaveTriggerSetting.CPUStopErrorSave;
            // The checkbox and the camera status are refreshed after the grid, from the same
            // SaveTriggerSetting instance.
            RefreshCameraEventTriggerDisp(SaveTriggerSetting.CameraEventTriggerSetting);
        }

        /// <summary>
        /// パネル上のイベントハンドラ登録・解除をします
        /// </summary>
        /// <param name="add">trueは追加。falseは解放。</param>
        protected override void SetControlEventHandler(bool add)
        {
            // Adding and removing use matching handler lists. Removal works with new delegate
            // instances because delegates compare equal by target and method.
            if (add)
            {
                //グリッド
                SaveTriggerDataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(SaveTriggerDataGridView_CellValidating);
                SaveTriggerDataGridView.Enter += new EventHandler(DataGridViewColumn_Enter);
                SaveTriggerDataGridView.CurrentCellChanged += new EventHandler(DataGridViewColumn_CurrentCellChanged);
                SaveTriggerDataGridView.KeyDown += new KeyEventHandler(SaveTriggerDataGridView_KeyDown);

                CPUStopErrorCheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
                CPUStopErrorCheckBox.Enter += new EventHandler(Control_Enter);
                CameraEventTriggerSettingButton.Enter += new EventHandler(Control_Enter);
            }
            else
            {
                //グリッド
                SaveTriggerDataGridView.CellValidating -= new DataGridViewCellValidatingEventHandler(SaveTriggerDataGridView_CellValidating);
                SaveTriggerDataGridView.Enter -= new EventHandler(DataGridViewColumn_Enter);
                SaveTriggerDataGridView.CurrentCellChanged -= new EventHandler(DataGridViewColumn_CurrentCellChanged);
                SaveTriggerDataGridView.KeyDown -= new KeyEventHandler(SaveTriggerDataGridView_KeyDown);

                CPUStopErrorCheckBox.CheckedChanged -= new EventHandler(CheckBox_CheckedChanged);
                CPUStopErrorCheckBox.Enter -= new EventHandler(Control_Enter);
                CameraEventTriggerSettingButton.Enter -= new EventHandler(Control_Enter);
            }
        }

        /// <summary>
        /// フォントサイズの調整を行います
        /// </summary>
        protected override void AdjustFont()
        {
            // Applies font size 8 to the trigger type column through the base helper.
            ChangeDataGridVieBandFontSize(SaveTriggerTypeColumn, 8);
        }

        /// <summary>
        /// カメラ受信トリガー設定の表示反映を行います
        /// </summary>
        private void RefreshCameraEventTriggerDisp(CameraEventTriggerSetting cameraEventTriggerSetting)
        {
            // An empty list for editing hides both the button and the status box. Otherwise the
            // box shows one of two texts, chosen by IsSet.
            if (cameraEventTriggerSetting.CameraEventTriggerDataListForEdit.Any())
            {
                if (cameraEventTriggerSetting.IsSet)
                {
                    CameraEventTriggerStatusTextBox.Text = UIResources.UI_00070014;
                    return;
                }
                CameraEventTriggerStatusTextBox.Text = UIResources.UI_00070015;
                return;
            }
            CameraEventTriggerSettingButton.Visible = false;
            CameraEventTriggerStatusTextBox.Visible = false;
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SaveTriggerDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Sends Timeout and Unit columns to their own Delete handling. Every other column goes
            // to the shared DataGridView_KeyDown in the base class.
            var dataGridView = sender as DataGridView;
            if (dataGridView != SaveTriggerDataGridView)
            {
                return;
            }
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (columnIndex == (int)SaveTriggerColumnIndex.Timeout)
            {
                SaveTriggerDataGridViewTimeout_KeyDown(dataGridView, e);
                return;
            }
            if (columnIndex == (int)SaveTriggerColumnIndex.Unit)
            {
                SaveTriggerDataGridViewUnit_KeyDown(dataGridView, e);
                return;
            }
            DataGridView_KeyDown(sender, e);
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="dataGridView">対象コントロール</param>
        /// <param name="e">イベント引数</param>
        private void SaveTriggerDataGridViewTimeout_KeyDown(DataGridView dataGridView, KeyEventArgs e)
        {
            // The method is also reachable without a selected cell, so it returns early when there
            // is none.
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var cellEdit = dataGridView.CurrentCell;
            // The base class check on the row and column position runs before any cell is used by
            // index.
            if (!CheckGridCellPosition(dataGridView, cellEdit.RowIndex, cellEdit.ColumnIndex))
            {
                return;
            }
            if (cellEdit.ColumnIndex != (int)SaveTriggerColumnIndex.Timeout)
            {
                return;
            }
            // Only the Delete key acts. A locked (grayed) timeout cell is left alone.
            if (Keys.Delete == e.KeyCode)
            {
                if (cellEdit.ReadOnly)
                {
                    return;
                }
                var tempSaveTrigger = SaveTriggerSetting.TriggerData[cellEdit.RowIndex];
                // Delete resets the timeout to the first element of the row's TimeoutRange. For
                // example, if that element is 1 and the cell already shows 1, nothing is called
                // and the form is not marked as edited.
                var timeout = tempSaveTrigger.TimeoutRange.Item1;
                if (timeout == tempSaveTrigger.TimeoutTimeConverted)
                {
                    return;
                }
                // The value goes to the change function as invariant-culture text, the same form
                // as typed input.
                var formattedString = timeout.ToString(CultureInfo.InvariantCulture);
                cellEdit.Value = formattedString;

                Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray> tempValue;
                // The column's Tag selects the entry registered for SaveTriggerGridTimeoutColumn
                // in SetControlModelDataMethod.
                controlToModelDataFuncMapForArray.TryGetValue((MainPanelControlID)dataGridView.Columns[(int)cellEdit.ColumnIndex].Tag, out tempValue);

                MainPanelModelDataUtility.ModelDataErrorId newErrorId;
                string[] edited;
                // On success only the edited flag is set, and the cell keeps the value written
                // above. On failure the cell is reloaded from the model's current timeout.
                if (tempValue.Item2(cellEdit.RowIndex, formattedString, out newErrorId, out edited))
                {
                    MainForm.SetEdited(true);
                    return;
                }
                cellEdit.Value = tempSaveTrigger.TimeoutTimeConverted;
            }
        }

        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="dataGridView">対象コントロール</param>
        /// <param name="e">イベント引数</param>
        private void SaveTriggerDataGridViewUnit_KeyDown(DataGridView dataGridView, KeyEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var cellEdit = dataGridView.CurrentCell;
            if (!CheckGridCellPosition(dataGridView, cellEdit.RowIndex, cellEdit.ColumnIndex))
            {
                return;
            }
            if (cellEdit.ColumnIndex != (int)SaveTriggerColumnIndex.Unit)
            {
                return;
            }
            if (Keys.Delete == e.KeyCode)
            {
                if (cellEdit.ReadOnly)
                {
                    return;
                }
                var tempSaveTrigger = SaveTriggerSetting.TriggerData[cellEdit.RowIndex];
                // Delete on the unit cell resets it to seconds. Nothing happens if the row already
                // uses seconds.
                var timeoutTimeUnitValue = SaveTriggerData.TimeoutTimeUnit.Second;
                if (timeoutTimeUnitValue == tempSaveTrigger.TimeoutTimeUnitValue)
                {
                    return;
                }
                cellEdit.Value = (ushort)timeoutTimeUnitValue;

                Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray> tempValue;
                controlToModelDataFuncMapForArray.TryGetValue((MainPanelControlID)dataGridView.Columns[(int)cellEdit.ColumnIndex].Tag, out tempValue);

                MainPanelModelDataUtility.ModelDataErrorId newErrorId;
                string[] edited;

                // On success, both the unit and the timeout cells are rewritten from the model
                // entry, because a unit change can change the converted timeout shown next to it.
                if (tempValue.Item2(cellEdit.RowIndex, (ushort)timeoutTimeUnitValue, out newErrorId, out edited))
                {
                    var strTimeout = dataGridView.Rows[cellEdit.RowIndex].Cells[(int)SaveTriggerColumnIndex.Timeout];
                    cellEdit.Value = (ushort)tempSaveTrigger.TimeoutTimeUnitValue;
                    strTimeout.Value = tempSaveTrigger.TimeoutTimeConverted;
                    MainForm.SetEdited(true);
                    return;
                }
                // On rejection the drop-down returns to the unit still held by the model.
                cellEdit.Value = (ushort)tempSaveTrigger.TimeoutTimeUnitValue;
            }
        }

        /// <summary>
        /// パネル上のコントロールCellValidatingイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void SaveTriggerDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            if (dataGridView != SaveTriggerDataGridView)
            {
                return;
            }

            // Only the Unit column gets its own validation here. Every other column, including
            // Timeout, uses the base DataGridView_CellValidating.
            var columnIndex = (SaveTriggerColumnIndex)e.ColumnIndex;
            if (columnIndex == SaveTriggerColumnIndex.Unit)
            {
                SaveTriggerDataGridViewUnit_CellValidating(dataGridView, e);
                return;
            }
            DataGridView_CellValidating(sender, e);
        }

        /// <summary>
        /// パネル上のコントロールCellValidatingイベント
        /// </summary>
        /// <param name="dataGridView">対象コントロール</param>
        /// <param name="e">イベント引数</param>
        private void SaveTriggerDataGridViewUnit_CellValidating(DataGridView dataGridView, DataGridViewCellValidatingEventArgs e)
        {
            // Leaving a cell the user did not change ends here, with no model call.
            if (!dataGridView.IsCurrentCellDirty)
            {
                return;
            }
            if (!CheckGridCellPosition(dataGridView, e.RowIndex, e.ColumnIndex))
            {
                return;
            }
            var cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            var formattedValue = e.FormattedValue;
            object newValue;
            // GetDataGridViewEditedValue turns the displayed text into the drop-down's underlying
            // value. That value is cast to ushort below to compare it with the model's unit.
            GetDataGridViewEditedValue(cell, formattedValue, out newValue);

            var tempSaveTrigger = SaveTriggerSetting.TriggerData[e.RowIndex];
            // Picking the unit the model already has makes no model call and does not mark the
            // form as edited.
            if ((ushort)newValue == (ushort)tempSaveTrigger.TimeoutTimeUnitValue)
            {
                return;
            }

            Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray> tempValue;
            controlToModelDataFuncMapForArray.TryGetValue((MainPanelControlID)dataGridView.Columns[(int)e.ColumnIndex].Tag, out tempValue);

            MainPanelModelDataUtility.ModelDataErrorId newErrorId;
            string[] edited;
            // The change function gets the new unit value for this row. The timeout cell is
            // fetched so it can be refreshed together with the unit.
            var result = tempValue.Item2(e.RowIndex, newValue, out newErrorId, out edited);
            var strTimeout = dataGridView.Rows[e.RowIndex].Cells[(int)SaveTriggerColumnIndex.Timeout];
            if (result)
            {
                cell.Value = (ushort)tempSaveTrigger.TimeoutTimeUnitValue;
                strTimeout.Value = tempSaveTrigger.TimeoutTimeConverted;
                MainForm.SetEdited(true);
                return;
            }
            // A rejected unit is replaced by the model's current unit. The step below also pushes
            // that value into an open editor.
            cell.Value = (ushort)tempSaveTrigger.TimeoutTimeUnitValue;
            // After a rejected change the open editor is reloaded from the cell and committed so
            // the restored unit replaces what the user picked.
            if (dataGridView.IsCurrentCellInEditMode)
            {
                dataGridView.RefreshEdit();
                dataGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// カメラ受信トリガー設定画面を表示します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void CameraEventTriggerSettingButton_Click(object sender, EventArgs e)
        {
            // The dialog edits a clone, so Cancel or closing the dialog leaves the stored camera
            // trigger setting unchanged.
            var cameraEventTriggerSetting = (CameraEventTriggerSetting)SaveTriggerSetting.CameraEventTriggerSetting.Clone();
            // The dialog also receives the target states from the camera receive target setting,
            // along with the copied setting.
            var targetStateList = MainForm.RecordingSetting.CameraReceiveTargetSetting.GetTargetStateList();
            using (var form = new CameraEventTriggerForm(cameraEventTriggerSetting, targetStateList))
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // On OK, the dialog's model is applied to both SaveTriggerSetting and
                // CameraReceiveTargetSetting so they hold the same camera trigger data. The status
                // display is then refreshed and the form is marked as edited.
                var updatedSetting = form.Model;
                SaveTriggerSetting.ChangeCameraEventTriggerSetting(updatedSetting);
                MainForm.RecordingSetting.CameraReceiveTargetSetting.ChangeCameraEventTriggerSetting(updatedSetting);

                RefreshCameraEventTriggerDisp(SaveTriggerSetting.CameraEventTriggerSetting);
                MainForm.SetEdited(true);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, if one exists, before the base class disposes the
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを生成・配置します
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            var dataGridViewCellStyle4 = new DataGridViewCellStyle();
            var dataGridViewCellStyle5 = new DataGridViewCellStyle();
            var dataGridViewCellStyle6 = new DataGridViewCellStyle();
            var dataGridViewCellStyle7 = new DataGridViewCellStyle();
            SaveTriggerDataGridView = new CustomDataGridView();
            SaveDeviceColumn = new CustomDataGridViewFilterableTextBoxColumn();
            SaveTriggerTypeColumn = new DataGridViewComboBoxColumn();
            TimeoutColumn = new CustomDataGridViewFilterableTextBoxColumn();
            UnitColumn = new DataGridViewComboBoxColumn();
            SaveCommentColumn = new DataGridViewTextBoxColumn();
            SaveTriggerLabel = new HorizontalSeparatorLabel();
            CPUStopErrorCheckBox = new CheckBox();
            CameraEventTriggerSettingButton = new Button();
            CameraEventTriggerStatusTextBox = new TextBox();
            ((ISupportInitialize)SaveTriggerDataGridView).BeginInit();
            SuspendLayout();
            //
            // SaveTriggerDataGridView
            //
            SaveTriggerDataGridView.AllowUserToAddRows = false;
            SaveTriggerDataGridView.AllowUserToDeleteRows = false;
            SaveTriggerDataGridView.AllowUserToResizeColumns = false;
            SaveTriggerDataGridView.AllowUserToResizeRows = false;
            SaveTriggerDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            SaveTriggerDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 128);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            SaveTriggerDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            SaveTriggerDataGridView.ColumnHeadersHeight = 22;
            SaveTriggerDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            SaveTriggerDataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                SaveDeviceColumn,
                SaveTriggerTypeColumn,
                TimeoutColumn,
                UnitColumn,
                SaveCommentColumn
            });
            SaveTriggerDataGridView.DoubleBuffered = false;
            SaveTriggerDataGridView.Location = new Point(30, 35);
            SaveTriggerDataGridView.MultiSelect = false;
            SaveTriggerDataGridView.Name = "SaveTriggerDataGridView";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            SaveTriggerDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            SaveTriggerDataGridView.RowHeadersWidth = 60;
            SaveTriggerDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SaveTriggerDataGridView.RowTemplate.Height = 21;
            SaveTriggerDataGridView.ScrollBars = ScrollBars.Vertical;
            SaveTriggerDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            SaveTriggerDataGridView.Size = new Size(655, 233);
            SaveTriggerDataGridView.StandardTab = true;
            SaveTriggerDataGridView.TabIndex = 1;
            //
            // SaveDeviceColumn
            //
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            SaveDeviceColumn.DefaultCellStyle = dataGridViewCellStyle3;
            SaveDeviceColumn.Filter.Pattern = "[a-zA-Z0-9\\.]+";
            SaveDeviceColumn.HeaderText = "Device";
            SaveDeviceColumn.MaxInputLength = 16;
            SaveDeviceColumn.Name = "SaveDeviceColumn";
            SaveDeviceColumn.Resizable = DataGridViewTriState.False;
            SaveDeviceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            SaveDeviceColumn.Width = 80;
            //
            // SaveTriggerTypeColumn
            //
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            SaveTriggerTypeColumn.DefaultCellStyle = dataGridViewCellStyle4;
            SaveTriggerTypeColumn.FlatStyle = FlatStyle.Flat;
            SaveTriggerTypeColumn.HeaderText = "TriggerType";
            SaveTriggerTypeColumn.Name = "SaveTriggerTypeColumn";
            SaveTriggerTypeColumn.Resizable = DataGridViewTriState.False;
            //
            // TimeoutColumn
            //
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            TimeoutColumn.DefaultCellStyle = dataGridViewCellStyle5;
            TimeoutColumn.Filter.Pattern = "[0-9]+";
            TimeoutColumn.HeaderText = "Timeout";
            TimeoutColumn.MaxInputLength = 5;
            TimeoutColumn.Name = "TimeoutColumn";
            TimeoutColumn.Resizable = DataGridViewTriState.False;
            TimeoutColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            TimeoutColumn.Width = 110;
            //
            // UnitColumn
            //
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            UnitColumn.DefaultCellStyle = dataGridViewCellStyle6;
            UnitColumn.FlatStyle = FlatStyle.Flat;
            UnitColumn.HeaderText = "Unit";
            UnitColumn.Name = "UnitColumn";
            UnitColumn.Resizable = DataGridViewTriState.False;
            UnitColumn.Width = 90;
            //
            // SaveCommentColumn
            //
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            SaveCommentColumn.DefaultCellStyle = dataGridViewCellStyle7;
            SaveCommentColumn.HeaderText = "Comment";
            SaveCommentColumn.MaxInputLength = 64;
            SaveCommentColumn.Name = "SaveCommentColumn";
            SaveCommentColumn.Resizable = DataGridViewTriState.False;
            SaveCommentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            SaveCommentColumn.Width = 190;
            //
            // SaveTriggerLabel
            //
            SaveTriggerLabel.Location = new Point(10, 10);
            SaveTriggerLabel.Name = "SaveTriggerLabel";
            SaveTriggerLabel.Size = new Size(675, 16);
            SaveTriggerLabel.TabIndex = 25;
            SaveTriggerLabel.TabStop = false;
            SaveTriggerLabel.Text = "SaveTriggerLabel";
            //
            // CPUStopErrorCheckBox
            //
            CPUStopErrorCheckBox.AutoSize = true;
            CPUStopErrorCheckBox.Location = new Point(30, 290);
            CPUStopErrorCheckBox.Name = "CPUStopErrorCheckBox";
            CPUStopErrorCheckBox.Size = new Size(147, 16);
            CPUStopErrorCheckBox.TabIndex = 2;
            CPUStopErrorCheckBox.Text = "CPUStopErrorCheckBox";
            CPUStopErrorCheckBox.UseVisualStyleBackColor = true;
            //
            // CameraEventTriggerSettingButton
            //
            CameraEventTriggerSettingButton.Location = new Point(30, 312);
            CameraEventTriggerSettingButton.Name = "CameraEventTriggerSettingButton";
            CameraEventTriggerSettingButton.Size = new Size(203, 22);
            CameraEventTriggerSettingButton.TabIndex = 3;
            CameraEventTriggerSettingButton.Text = "CameraEventTriggerSetting";
            CameraEventTriggerSettingButton.UseVisualStyleBackColor = true;
            CameraEventTriggerSettingButton.Click += new EventHandler(CameraEventTriggerSettingButton_Click);
            //
            // CameraEventTriggerStatusTextBox
            //
            CameraEventTriggerStatusTextBox.Location = new Point(254, 314);
            CameraEventTriggerStatusTextBox.Name = "CameraEventTriggerStatusTextBox";
            CameraEventTriggerStatusTextBox.ReadOnly = true;
            CameraEventTriggerStatusTextBox.Size = new Size(100, 19);
            CameraEventTriggerStatusTextBox.TabIndex = 4;
            CameraEventTriggerStatusTextBox.TabStop = false;
            CameraEventTriggerStatusTextBox.TextAlign = HorizontalAlignment.Center;
            //
            // SaveTriggerPanel
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(CameraEventTriggerStatusTextBox);
            Controls.Add(CameraEventTriggerSettingButton);
            Controls.Add(CPUStopErrorCheckBox);
            Controls.Add(SaveTriggerLabel);
            Controls.Add(SaveTriggerDataGridView);
            Name = "SaveTriggerPanel";
            Size = new Size(698, 400);
            ((ISupportInitialize)SaveTriggerDataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
