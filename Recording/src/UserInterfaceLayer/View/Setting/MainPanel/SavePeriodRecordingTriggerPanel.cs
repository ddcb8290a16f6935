/*
 * Shows and edits the recording-trigger part of the save-period settings, reading and writing the
 * model at MainForm.RecordingSetting.SavePeriodSetting.RecordingTriggerData. The overrides set up
 * the controls, tag each control with a MainPanelControlID, and use those IDs as keys when
 * registering the model change methods, validators, help texts and focus targets in maps inherited
 * from MainPanelBase. The tags are unboxed in those later registrations, so SetControlID has to
 * run before them. RefreshPanel copies model values into the grid, text boxes and combo boxes. It
 * also switches the timing picture and the last three legends depending on whether wait-save is
 * on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Recording.UserInterfaceLayer.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// 保存期間_録画トリガーパネルクラス
    /// </summary>
    internal partial class SavePeriodRecordingTriggerPanel : MainPanelBase
    {
        #region 定数定義
        /// 録画トリガー対象装置が未設定の場合のID取得値
        public const string TriggerDeviceDefault = "";

        /// <summary>
        /// 開始後時間の単位コンボボックス項目
        /// </summary>
        private static readonly List<Tuple<ushort, string>> AfterStartTimeUnitComboBoxList = new List<Tuple<ushort, string>>()
        {
            Tuple.Create<ushort, string>(0, UIResources.UI_00000101),
            Tuple.Create<ushort, string>(1, UIResources.UI_00000102),
            Tuple.Create<ushort, string>(2, UIResources.UI_00000103),
        };

        /// <summary>
        /// 待ち時間の単位コンボボックス項目
        /// </summary>
        private static readonly List<Tuple<ushort, string>> WaitTimeUnitComboBoxList = new List<Tuple<ushort, string>>()
        {
            Tuple.Create<ushort, string>(0, UIResources.UI_00000101),
            Tuple.Create<ushort, string>(1, UIResources.UI_00000102),
            Tuple.Create<ushort, string>(2, UIResources.UI_00000103),
        };

        /// <summary>
        /// トリガ種別コンボボックス項目
        /// </summary>
        private static readonly List<Tuple<ushort, string>> TriggerTypeComboBoxList = new List<Tuple<ushort, string>>()
        {
            Tuple.Create<ushort, string>(0, UIResources.UI_00060013),
            Tuple.Create<ushort, string>(1, UIResources.UI_00060014),
        };
        #endregion

        #region 構造体定義
        /// <summary>
        /// 録画トリガパネルのDataGridViewの列IDのList
        /// </summary>
        enum RecordingTriggerGridColumn
        {
            /// <summary>
            /// The enum values are used as column indexes. They match only because the designer
            /// adds columnSavePeriodDevice first and columnTriggerType second in Columns.AddRange,
            /// so reordering those columns means renumbering this enum.
            /// </summary>
            SavePeriodDevice = 0,        /// 録画対象装置
            /// <summary>
            /// Index 1 is cast to DataGridViewComboBoxColumn and DataGridViewComboBoxCell elsewhere
            /// in this class, so the column at this position has to stay a combo box column.
            /// </summary>
            TriggerType      = 1,        /// トリガ種別
        };
        #endregion

        #region プロパティ定義
        /// <summary>
        /// 録画トリガー情報の取得
        /// </summary>
        private SavePeriodRecordingTriggerData RecordingTriggerData
        {
            // Each access walks the chain from MainForm again instead of keeping a copy, so the
            // panel always works on whatever setting object is current.
            get { return MainForm.RecordingSetting.SavePeriodSetting.RecordingTriggerData; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SavePeriodRecordingTriggerPanel()
        {
            // Builds the controls with the "XXX" placeholder captions. The real texts, grid rows
            // and combo items come later from InitializePanelControl.
            InitializeComponent();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// パネル内コントロールの初期化
        /// </summary>
        protected override void InitializePanelControl()
        {
            // Header texts and labels are filled in first. Legends 4 to 6 are left out here
            // because RefreshPanel chooses their image and text from the wait-save flag.
            LoadResources();
            // Row count has to be set before the combo items are attached and before RefreshPanel
            // reads any cells.
            InitializeGrid();
            // The item lists have to be in place before RefreshPanel assigns SelectedValue and
            // cell values. Otherwise those ushort values would match no item.
            InitializeComboBoxItem();
        }

        /// <summary>
        /// リソース文字列の読み込み
        /// </summary>
        private void LoadResources()
        {
            // Every caption comes from UIResources, which replaces the placeholders set by the
            // designer.
            recordingTriggerLabel.Text = UIResources.UI_00060010;
            columnSavePeriodDevice.HeaderText = UIResources.UI_00060011;
            columnTriggerType.HeaderText = UIResources.UI_00060012;
            afterStartTimeLabel.Text = UIResources.UI_00060015;
            waitSaveCheckBox.Text = UIResources.UI_00060016;
            waitTimeLabel.Text = UIResources.UI_00060017;
            legendLabel.Text = UIResources.UI_00060021;
            // Legends 1 to 3 show the same text in both wait-save modes, so they are set only once
            // here.
            legend1Label.Text = UIResources.UI_00060026;
            legend2Label.Text = UIResources.UI_00060029;
            legend3Label.Text = UIResources.UI_00060030;
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitializeGrid()
        {
            // Creates one grid row per TriggerData entry. RefreshPanel loops up to this RowCount
            // and indexes TriggerData with the same row number, so the count has to stay equal to
            // TriggerData.Count.
            recordingTriggerDataGridView.RowCount = RecordingTriggerData.TriggerData.Count;
            // The designer's header style is TopCenter. These two lines override it per header
            // cell so the captions sit vertically centred.
            recordingTriggerDataGridView.Columns[(int)RecordingTriggerGridColumn.SavePeriodDevice].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            recordingTriggerDataGridView.Columns[(int)RecordingTriggerGridColumn.TriggerType].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// コンボボックス項目の初期化
        /// </summary>
        private void InitializeComboBoxItem()
        {
            // Both unit combo boxes take the same three (ushort, text) pairs with keys 0, 1 and 2.
            // RefreshPanel selects items using those ushort keys.
            SetComboBoxItem(afterStartTimeComboBox, AfterStartTimeUnitComboBoxList);
            SetComboBoxItem(waitTimeComboBox, WaitTimeUnitComboBoxList);
            // The trigger type column gets the two entries keyed 0 and 1. Every cell's Value must
            // then be one of these ushort keys.
            SetGridComboBoxColumnItem(recordingTriggerDataGridView.Columns[(int)RecordingTriggerGridColumn.TriggerType] as DataGridViewComboBoxColumn, TriggerTypeComboBoxList);
        }
        #endregion

        #region コントロール設定
        /// <summary>
        /// コントロールIDの設定
        /// </summary>
        protected override void SetControlID()
        {
            // These Tag values are the keys for every map filled by the overrides below, and for
            // the lookups the base class makes from a control back to its model method.
            afterStartTimeTextBox.Tag = MainPanelControlID.SavePeriodAfterStartTime;
            afterStartTimeComboBox.Tag = MainPanelControlID.SavePeriodAfterStartTimeUnit;
            waitSaveCheckBox.Tag = MainPanelControlID.SavePeriodWaitSaveFlag;
            waitTimeTextBox.Tag = MainPanelControlID.SavePeriodWaitTime;
            waitTimeComboBox.Tag = MainPanelControlID.SavePeriodWaitTimeUnit;
            // The two grid columns are tagged as columns, not as the grid. This gives device and
            // trigger type separate IDs inside the single DataGridView.
            columnSavePeriodDevice.Tag = MainPanelControlID.SavePeriodTriggerDataGridDeviceColumn;
            columnTriggerType.Tag = MainPanelControlID.SavePeriodTriggerDataTriggerGridTypeColumn;
        }

        /// <summary>
        /// コントロールとモデルデータ変更メソッドの対応付け
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            // Each entry pairs a text validator with a change method. Only the two numeric text
            // boxes have validators here: static checks on SavePeriodRecordingTriggerData for
            // values that are not allowed.
            controlToModelDataFuncMap.Add((MainPanelControlID)afterStartTimeTextBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(SavePeriodRecordingTriggerData.ValidateProhibitAfterStartTime, RecordingTriggerData.ChangeAfterStartTime));
            // The combo boxes and the check box pass null as the validator, since they take no
            // typed text.
            controlToModelDataFuncMap.Add((MainPanelControlID)afterStartTimeComboBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null, RecordingTriggerData.ChangeAfterStartTimeUnit));
            controlToModelDataFuncMap.Add((MainPanelControlID)waitSaveCheckBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null, RecordingTriggerData.ChangeWaitSaveFlag));
            controlToModelDataFuncMap.Add((MainPanelControlID)waitTimeTextBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(SavePeriodRecordingTriggerData.ValidateProhibitWaitTime, RecordingTriggerData.ChangeWaitTime));
            controlToModelDataFuncMap.Add((MainPanelControlID)waitTimeComboBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null, RecordingTriggerData.ChangeWaitTimeUnit));
            // The grid columns go into the array variant of the map. Their delegate types are the
            // ForArray ones, which suits one model entry per grid row.
            controlToModelDataFuncMapForArray.Add((MainPanelControlID)columnTriggerType.Tag,
                new Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, RecordingTriggerData.ChangeTriggerType));
            controlToModelDataFuncMapForArray.Add((MainPanelControlID)columnSavePeriodDevice.Tag,
                new Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>(null, RecordingTriggerData.ChangeDesignatedDevice));
        }

        /// <summary>
        /// コントロールの説明文の設定
        /// </summary>
        protected override void SetControlDescription()
        {
            // Each control ID gets its help text. The device column's text is chosen below.
            controlDescriptionMap.Add((MainPanelControlID)afterStartTimeTextBox.Tag, UIResources.UI_00050107);
            controlDescriptionMap.Add((MainPanelControlID)afterStartTimeComboBox.Tag, UIResources.UI_00050111);
            controlDescriptionMap.Add((MainPanelControlID)waitSaveCheckBox.Tag, UIResources.UI_00050108);
            controlDescriptionMap.Add((MainPanelControlID)waitTimeTextBox.Tag, UIResources.UI_00050109);
            controlDescriptionMap.Add((MainPanelControlID)waitTimeComboBox.Tag, UIResources.UI_00050112);
            // Safety projects get a different description for the device column. Every other
            // control uses the same text in both cases.
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                controlDescriptionMap.Add((MainPanelControlID)columnSavePeriodDevice.Tag, UIResources.UI_00050113);
            }
            else
            {
                controlDescriptionMap.Add((MainPanelControlID)columnSavePeriodDevice.Tag, UIResources.UI_00050105);
            }
            controlDescriptionMap.Add((MainPanelControlID)columnTriggerType.Tag, UIResources.UI_00050106);
        }

        /// <summary>
        /// フォーカス設定対象コントロールの設定
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            // Only the device column is registered as a focus target, keyed by its column ID.
            controlForSetForcusMap.Add((MainPanelControlID)columnSavePeriodDevice.Tag, columnSavePeriodDevice);
        }

        /// <summary>
        /// 子パネルリストの設定
        /// </summary>
        protected override void SetChildPanelList()
        {
        }
        #endregion

        #region 表示更新
        /// <summary>
        /// パネル表示の更新
        /// </summary>
        protected override void RefreshPanel()
        {
            // Holds the wait-save flag once so the label, text box and unit combo are all enabled
            // or disabled together.
            bool waitSaveEnabled;
            for (int rowIndex = 0; rowIndex < recordingTriggerDataGridView.RowCount; rowIndex++)
            {
                // Row i shows TriggerData[i]. This is why the row count set in InitializeGrid must
                // match the list length.
                SavePeriodTriggerData triggerData = RecordingTriggerData.TriggerData[rowIndex];
                DataGridViewCell deviceCell = recordingTriggerDataGridView.Rows[rowIndex].Cells[(int)RecordingTriggerGridColumn.SavePeriodDevice];
                DataGridViewComboBoxCell triggerTypeCell = recordingTriggerDataGridView.Rows[rowIndex].Cells[(int)RecordingTriggerGridColumn.TriggerType] as DataGridViewComboBoxCell;

                // The trigger type is cast to ushort so the cell value has the same type as the
                // keys in TriggerTypeComboBoxList.
                triggerTypeCell.Value = (ushort)triggerData.TriggerType;
                // When the entry has a device, the device is shown and the trigger type can be
                // edited. When it does not, the device cell is blank and the trigger type is
                // locked and greyed.
                if (triggerData.IsSet())
                {
                    // Cell styles stay on the cell between refreshes. This is why each branch
                    // below sets the colours again instead of only changing them when something is
                    // wrong.
                    deviceCell.Value = triggerData.DesignatedDevice.ToString();
                    // A device number outside the valid range is still shown, but in red, so the
                    // user can spot it and correct it.
                    if (!triggerData.DesignatedDevice.DeviceNoIsWithinValidRange())
                    {
                        deviceCell.Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        // Color.Empty clears the red left over from an earlier refresh and returns
                        // the cell to the inherited style.
                        deviceCell.Style.ForeColor = Color.Empty;
                    }
                    triggerTypeCell.ReadOnly = false;
                    triggerTypeCell.Style.BackColor = Color.Empty;
                }
                else
                {
                    // An unset entry shows an empty device cell, not the device's ToString output.
                    deviceCell.Value = "";
                    // Locks the trigger type for a row with no device. Its value is still written
                    // above, so the cell keeps showing the stored type, greyed out.
                    triggerTypeCell.ReadOnly = true;
                    triggerTypeCell.Style.BackColor = Color.LightGray;
                }
            }
            // Pushes the new cell values into a cell that is being edited right now, so an open
            // editor does not keep showing an old value.
            recordingTriggerDataGridView.RefreshEdit();

            // The model returns the time already converted to its selected unit. It is formatted
            // with the panel's culture, and the unit is selected by its ushort key.
            afterStartTimeTextBox.Text = RecordingTriggerData.AfterStartTimeConverted.ToString(culture);
            afterStartTimeComboBox.SelectedValue = (ushort)RecordingTriggerData.AfterStartTimeUnit;
            waitSaveCheckBox.Checked = RecordingTriggerData.WaitSaveFlag;

            // The wait-time controls stay filled in even when disabled, so the stored time and
            // unit remain visible while wait-save is off.
            waitSaveEnabled = RecordingTriggerData.WaitSaveFlag;
            waitTimeLabel.Enabled = waitSaveEnabled;
            waitTimeTextBox.Enabled = waitSaveEnabled;
            waitTimeTextBox.Text = RecordingTriggerData.WaitTimeConverted.ToString(culture);
            waitTimeComboBox.Enabled = waitSaveEnabled;
            waitTimeComboBox.SelectedValue = (ushort)RecordingTriggerData.WaitTimeUnit;

            // Without wait-save, the picture shows the no-auto-save timeline and legends 4 to 6
            // are file-save trigger, save start and T1.
            if (!RecordingTriggerData.WaitSaveFlag)
            {
                recordingTypePictureBox.Image = Resources.RecordingTriggerNotAutoSave;
                legend4PictureBox.Image = Resources.FileSaveTrigger;
                legend4Label.Text = UIResources.UI_00060022;
                legend5PictureBox.Image = Resources.SaveStart;
                legend5Label.Text = UIResources.UI_00060031;
                legend6PictureBox.Image = Resources.T1;
                legend6Label.Text = UIResources.UI_00060027;
                // Returns early so the auto-save images and texts below are applied only when
                // wait-save is on.
                return;
            }

            // With wait-save on, each legend shifts up one slot: legend 4 becomes save start,
            // legend 5 becomes T1, and legend 6 shows T2.
            recordingTypePictureBox.Image = Resources.RecordingTriggerAutoSave;
            legend4PictureBox.Image = Resources.SaveStart;
            legend4Label.Text = UIResources.UI_00060031;
            legend5PictureBox.Image = Resources.T1;
            legend5Label.Text = UIResources.UI_00060027;
            legend6PictureBox.Image = Resources.T2;
            legend6Label.Text = UIResources.UI_00060028;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// イベントハンドラの登録・解除
        /// </summary>
        /// <param name="add">true:登録 false:解除</param>
        protected override void SetControlEventHandler(bool add)
        {
            // Called with true to attach and false to detach. Both lists name the same control,
            // event and handler pairs, so they must be edited together, or a handler can be
            // attached twice or left attached.
            if (add)
            {
                recordingTriggerDataGridView.CellValidating += DataGridView_CellValidating;
                recordingTriggerDataGridView.Enter += DataGridViewColumn_Enter;
                recordingTriggerDataGridView.CurrentCellChanged += DataGridViewColumn_CurrentCellChanged;
                recordingTriggerDataGridView.KeyDown += DataGridView_KeyDown;
                afterStartTimeTextBox.Enter += Control_Enter;
                afterStartTimeTextBox.TextChanging += TextBox_TextChanging;
                afterStartTimeTextBox.TextValidating += NumericTextBox_TextValidating;
                afterStartTimeComboBox.Enter += Control_Enter;
                afterStartTimeComboBox.SelectionChanging += AfterStartTimeComboBox_SelectionChanging;
                waitSaveCheckBox.CheckedChanged += CheckBox_CheckedChanged;
                waitSaveCheckBox.Enter += Control_Enter;
                waitTimeTextBox.Enter += Control_Enter;
                waitTimeTextBox.TextChanging += TextBox_TextChanging;
                waitTimeTextBox.TextValidating += NumericTextBox_TextValidating;
                waitTimeComboBox.Enter += Control_Enter;
                waitTimeComboBox.SelectionChanging += WaitTimeComboBox_SelectionChanging;
                // Returns so that attaching never reaches the detach statements below.
                return;
            }

            // Mirrors the add block one line at a time.
            recordingTriggerDataGridView.CellValidating -= DataGridView_CellValidating;
            recordingTriggerDataGridView.Enter -= DataGridViewColumn_Enter;
            recordingTriggerDataGridView.CurrentCellChanged -= DataGridViewColumn_CurrentCellChanged;
            recordingTriggerDataGridView.KeyDown -= DataGridView_KeyDown;
            afterStartTimeTextBox.Enter -= Control_Enter;
            afterStartTimeTextBox.TextChanging -= TextBox_TextChanging;
            afterStartTimeTextBox.TextValidating -= NumericTextBox_TextValidating;
            afterStartTimeComboBox.Enter -= Control_Enter;
            afterStartTimeComboBox.SelectionChanging -= AfterStartTimeComboBox_SelectionChanging;
            waitSaveCheckBox.CheckedChanged -= CheckBox_CheckedChanged;
            waitSaveCheckBox.Enter -= Control_Enter;
            waitTimeTextBox.Enter -= Control_Enter;
            waitTimeTextBox.TextChanging -= TextBox_TextChanging;
            waitTimeTextBox.TextValidating -= NumericTextBox_TextValidating;
            waitTimeComboBox.Enter -= Control_Enter;
            waitTimeComboBox.SelectionChanging -= WaitTimeComboBox_SelectionChanging;
        }

        /// <summary>
        /// フォントサイズの調整
        /// </summary>
        protected override void AdjustFont()
        {
            // Only the trigger type column is reduced to size 8. The device column keeps the
            // grid's font.
            ChangeDataGridVieBandFontSize(columnTriggerType, 8);
        }

        /// <summary>
        /// 開始後時間単位コンボボックスの選択変更
        /// </summary>
        private void AfterStartTimeComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Runs the shared selection handling first, then moves focus to the text box whose
            // unit this combo sets.
            ComboBox_SelectionChanging(sender, e);
            // Returning focus to the paired text box lets the user go on typing the value right
            // after picking its unit.
            afterStartTimeTextBox.Select();
        }

        /// <summary>
        /// 待ち時間単位コンボボックスの選択変更
        /// </summary>
        private void WaitTimeComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            ComboBox_SelectionChanging(sender, e);
            waitTimeTextBox.Select();
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        // ▼↓2018/07/31 メモリ解放 Dispose追加

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization, and only when the designer created one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base class gets its own Dispose call in every case, including when components is
            // null.
            base.Dispose(disposing);
        }

        #endregion
        // ▲↑2018/07/31 メモリ解放 Dispose追加
    }
}
