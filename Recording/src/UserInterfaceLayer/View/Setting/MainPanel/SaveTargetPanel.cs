/*
 * Shows and edits the save-target part of the recording settings, which every member reads through
 * the SaveTargetSetting property from MainForm.RecordingSetting. The base-panel overrides tag each
 * control with a MainPanelControlID and fill maps keyed by those tags with model-change functions,
 * description texts and focus targets. RefreshPanel copies the model into the controls and derives
 * enabled states, colours and converted sizes. Event handlers write a change into the model,
 * recompute totals through DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension,
 * then redraw. Dialogs edit clones, which are written back only on OK, and a SafetyCycleTime
 * collect type can clear SFC device collection and raise an information message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SFC;
using Recording.BusinessLogicLayer.ModelData.Setting.UnitDesignation;
using Recording.CallbackIF;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.CustomControls;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Setting.CollectionTargetList;
using Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation;
using Recording.Utility.Holder;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// 保存指定のパネルクラス
    /// </summary>
    internal class SaveTargetPanel : MainPanelBase
    {
        #region インナークラス
        /// <summary>
        /// 手動回収タイプのデータグリッドビュー用の列のインデックス
        /// </summary>
        public enum ManualCollectTypeDataGridViewColumnIndex
        {
            /// <summary>
            /// Type列
            /// </summary>
            TypeColumn = 0,

            /// <summary>
            /// サイズ列
            /// </summary>
            SizeColumn = 1,

            /// <summary>
            /// 詳細列
            /// </summary>
            DetailColumn = 2,
        }

        /// <summary>
        /// 手動回収タイプのデータグリッドビュー用の行のインデックス
        /// </summary>
        private enum ManualCollectTypeDataGridViewRowIndex
        {
            /// <summary>
            /// デバイスラベルリスト行
            /// </summary>
            DeviceLabelListRow = 0,
        }
        #endregion

        #region 変数
        /// <summary>
        /// 手動回収タイプのデータグリッドビューのセルクリックの遅延処理
        /// </summary>
        private readonly DelayedUIProcessing<DataGridViewCellEventArgs> delayedProcessing;

        /// <summary>
        /// 手動回収タイプのデータグリッドビューの子フォーム表示中ならtrue
        /// </summary>
        private bool manualCollectTypeDataGridViewChildFormShowing;
        #endregion

        #region 定数
        /// <summary>
        /// 手動回収タイプのデータグリッドビューの列と文字列の対応
        /// </summary>
        private static readonly Dictionary<ManualCollectTypeDataGridViewRowIndex, string> TypeColumnStringMapOfManualCollectTypeDataGridView =
            new Dictionary<ManualCollectTypeDataGridViewRowIndex, string>
            {
                { ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow , UIResources.UI_00080035 },
            };

        /// <summary>
        /// 収集タイプのコンボボックスリスト
        /// </summary>
        private static readonly List<Tuple<ushort, string>> CollectTypeComboBoxList =
            new List<Tuple<ushort, string>>
            {
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Scan , UIResources.UI_00080014),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Trigger , UIResources.UI_00080015),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Time , UIResources.UI_00080016),
            };

        /// <summary>
        /// 収集タイプのコンボボックスリスト（セーフティプロジェクト用）
        /// </summary>
        private static readonly List<Tuple<ushort, string>> CollectTypeComboBoxListForSafetyProject =
            new List<Tuple<ushort, string>>
            {
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Scan , UIResources.UI_00080014),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Trigger , UIResources.UI_00080015),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.Time , UIResources.UI_00080016),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime , UIResources.UI_00080028),
            };

        /// <summary>
        /// 収集間隔の単位のコンボボックスリスト
        /// </summary>
        private static readonly List<Tuple<ushort, string>> TimeIntervalUnitComboBoxList =
            new List<Tuple<ushort, string>>
            {
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetTimeIntervalUnit.Hour , UIResources.UI_00000100),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetTimeIntervalUnit.Millisecond , UIResources.UI_00000101),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetTimeIntervalUnit.Second , UIResources.UI_00000102),
                Tuple.Create<ushort, string>((ushort)SaveTargetSetting.SaveTargetTimeIntervalUnit.Minute , UIResources.UI_00000103),
            };
        #endregion

        #region プロパティ
        /// <summary>
        /// 保存指定の取得
        /// </summary>
        SaveTargetSetting SaveTargetSetting
        {
            get
            {
                // The setting is looked up through MainForm on every access rather than stored in
                // a field, so each read sees whatever RecordingSetting MainForm currently holds.
                return MainForm.RecordingSetting.SaveTargetSetting;
            }
        }
        #endregion

        #region 生成
        /// <summary>
        /// 保存指定のパネル
        /// </summary>
        public SaveTargetPanel()
        {
            // The designer code creates every control field. Every override and handler below
            // dereferences those fields, so this call has to come first in the constructor.
            InitializeComponent();

            // Clicks on grid cells are routed through delayedProcessing so that the modal dialog
            // opens after the click event has finished, not inside it.
            delayedProcessing = new DelayedUIProcessing<DataGridViewCellEventArgs>(this);
        }

        #endregion

        #region public
        #endregion

        #region private
        /// <summary>
        /// UI項目の初期化を行う
        /// </summary>
        protected override void InitializePanelControl()
        {
            // The steps run in order: captions first, then the grid rows that later steps index
            // into, then the combo box item lists.
            LoadResources();

            // The grid gets one row per entry in
            // TypeColumnStringMapOfManualCollectTypeDataGridView, which is one row today, and its
            // Type and Detail cells are filled here.
            InitializeGrid();

            // The collect-type item list is chosen by project type, and the interval-unit list is
            // fixed.
            InitializeComboBoxItem();
        }

        /// <summary>
        /// 表示文字列を設定する
        /// </summary>
        private void LoadResources()
        {
            //端末ラベル回収設定グループ
            deviceLabelCollectGroupLabel.Text = UIResources.UI_00080000;
            // The designer leaves placeholder captions on the captioned controls, and this method
            // replaces them with resource strings. A captioned control added to the panel needs a
            // line here, or it keeps the placeholder.
            deviceLabelCollectTargetListButton.Text = UIResources.UI_00080011;

            //サイクル間隔グループ
            cycleIntervalGroupLabel.Text = UIResources.UI_00080012;
            // These two labels sit in the cycle-interval group beside collectTypeComboBox and
            // timeIntervalTextBox.
            collectTypeLabel.Text = UIResources.UI_00080013;
            timeIntervalLabel.Text = UIResources.UI_00080017;

            //端末ラベル回収設定
            enableToCollectFromUsedDeviceLabelCheckBox.Text = UIResources.UI_00080029;

            //自動回収設定
            autoCollectRadioButton.Text = UIResources.UI_00080030;
            // The size label and unit label use the same two resources as the
            // individual-collection section further down, so both sections read alike.
            autoCollectSizeLabel.Text = UIResources.UI_00080027;
            autoCollectSizeUnitLabel.Text = UIResources.UI_00000025;
            autoCollectFromParameterCheckBox.Text = UIResources.UI_00080031;
            // The SFC checkbox caption comes from its own resource, and its enabled and checked
            // state is set in RefreshPanel.
            sfcDeviceCollectCheckBox.Text = UIResources.UI_00080039;

            //手動回収設定
            manualCollectRadioButton.Text = UIResources.UI_00080037;
            // The three header texts follow the column order fixed by
            // ManualCollectTypeDataGridViewColumnIndex: Type, Size, Detail.
            typeColumn.HeaderText = UIResources.UI_00080032;
            sizeColumn.HeaderText = UIResources.UI_00080036;
            detailColumn.HeaderText = UIResources.UI_00080038;
            // The tooltip text is formatted with invariant culture, embedding one resource string
            // in another's format slot.
            string autoCollectWarning = string.Format(CultureInfo.InvariantCulture, UIResources.UI_00000040, UIResources.UI_00080026);
            // The tooltip is attached once here. RefreshPanel shows or hides only the picture box,
            // so the text stays the same while the icon comes and goes.
            toolTip.SetToolTip(autoCollectWarningPictureBox, autoCollectWarning);

            //手動回収・デバイス個別回収
            deviceManualCollectLabel.Text = UIResources.UI_00080034;
            // The individual-collection button opens DeviceIndividualDesignationForm through
            // DeviceIndividualButton_Click.
            deviceManualCollectButton.Text = UIResources.UI_00080025;
            deviceIndividualCollectSizeLabel.Text = UIResources.UI_00080027;
            deviceManualCollectSizeUnitLabel.Text = UIResources.UI_00000025;
            // This warning tooltip is set as a plain resource string, unlike the formatted
            // auto-collect warning above.
            toolTip.SetToolTip(deviceIndividualWarningPictureBox, UIResources.UI_00130023);
        }

        /// <summary>
        /// データグリッドビューを初期化
        /// </summary>
        private void InitializeGrid()
        {
            //取得IDの指定リストからグリッド件数を決める（手動回収タイプ）
            manualCollectTypeDataGridView.RowCount = TypeColumnStringMapOfManualCollectTypeDataGridView.Count();

            //ちらつくのでダブルバッファ
            manualCollectTypeDataGridView.DoubleBuffered = true;

            // Row 0 is assumed to exist. RowCount is set from the map just above, so the map must
            // never be empty.
            manualCollectTypeDataGridView.CurrentCell = manualCollectTypeDataGridView.Rows[0]
                .Cells[(int)ManualCollectTypeDataGridViewColumnIndex.DetailColumn];

            // The row index is cast to ManualCollectTypeDataGridViewRowIndex and used as a
            // dictionary key. The map's keys must therefore run from 0 to Count-1 with no gaps, or
            // the lookup throws KeyNotFoundException.
            for (int row = 0; row < manualCollectTypeDataGridView.Rows.Count; row++)
            {
                DataGridViewRow dataGridViewRow = manualCollectTypeDataGridView.Rows[row];

                //Type列の文字を指定
                dataGridViewRow.Cells[(int)ManualCollectTypeDataGridViewColumnIndex.TypeColumn].Value =
                    TypeColumnStringMapOfManualCollectTypeDataGridView[
                        (ManualCollectTypeDataGridViewRowIndex)row];

                //処理列の文字を指定
                dataGridViewRow.Cells[(int)ManualCollectTypeDataGridViewColumnIndex.DetailColumn].Value = UIResources.UI_00080033;
            }
        }

        /// <summary>
        /// コンボボックスのデータを作成する
        /// </summary>
        private void InitializeComboBoxItem()
        {
            //収集タイプ：セーフティプロジェクトコンソールの場合
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                // Safety projects get a fourth item, SafetyCycleTime, so only in a safety project
                // can that collect type be picked from this box.
                SetComboBoxItem(collectTypeComboBox, CollectTypeComboBoxListForSafetyProject);
            }
            else
            {
                // Non-safety projects are offered only Scan, Trigger and Time.
                SetComboBoxItem(collectTypeComboBox, CollectTypeComboBoxList);
            }

            //単位
            SetComboBoxItem(timeIntervalUnitComboBox, TimeIntervalUnitComboBoxList);
        }

        /// <summary>
        /// UIにControlIDを設定する
        /// </summary>
        protected override void SetControlID()
        {
            //収集タイプ
            collectTypeComboBox.Tag = MainPanelControlID.SaveTargetCollectType;
            //収集タイプが時間なら必要
            timeIntervalTextBox.Tag = MainPanelControlID.SaveTargetTimeInterval;
            //収集タイプが時間なら必要
            timeIntervalUnitComboBox.Tag = MainPanelControlID.SaveTargetTimeIntervalUnit;

            //使用端末ラベル
            enableToCollectFromUsedDeviceLabelCheckBox.Tag = MainPanelControlID.SaveTargetDeviceLabelCollectFromUsedDeviceLabel;

            //自動回収設定
            autoCollectRadioButton.Tag = MainPanelControlID.SaveTargetDeviceLabelAutoCollect;
            // These tags are the keys that SetControlModelDataMethod, SetControlDescription and
            // SetControlForSelectControl cast back to MainPanelControlID. Changing one here
            // changes which map entry the control reaches.
            autoCollectFromParameterCheckBox.Tag = MainPanelControlID.SaveTargetDeviceLabelCollectFromParameter;
            // sfcDeviceCollectCheckBox has a Tag but no map entry; its handler writes to
            // SfcSetting directly.
            sfcDeviceCollectCheckBox.Tag = MainPanelControlID.SfcDeviceCollectCheckBox;

            //手動回収設定
            manualCollectRadioButton.Tag = MainPanelControlID.SaveTargetDeviceLabelManualCollect;
            // The row Tag is the key used by SetControlDescription and SetControlForSelectControl,
            // so this method must run before both.
            manualCollectTypeDataGridView.Rows[(int)ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow].Tag = MainPanelControlID.DeviceLabelListInSaveTargetDeviceLabel;
            // The buttons are tagged for descriptions and Enter handling only. They have no entry
            // in controlToModelDataFuncMap, because their Click handlers open dialogs and apply
            // the result themselves.
            deviceManualCollectButton.Tag = MainPanelControlID.SaveTargetDeviceLabelDeviceIndividual;
            // The collection-target-list button is tagged the same way, with no model-change
            // entry.
            deviceLabelCollectTargetListButton.Tag = MainPanelControlID.SaveTargetDeviceLabelCollectTargetList;
        }

        /// <summary>
        /// 画面の変更処理を設定する
        /// (Validatingイベントで実行する処理)
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            //選択時に処理を行いたいのでValidatingは作成せず、SelectionChangingで実装

            //収集タイプ
            controlToModelDataFuncMap.Add(
                (MainPanelControlID)collectTypeComboBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null,
                    SaveTargetSetting.ChangeCollectType));

            // 収集タイプが時間の時だけ有効な項目

            controlToModelDataFuncMap.Add(
                (MainPanelControlID)timeIntervalTextBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(SaveTargetSetting.ValidateProhibitTimeInterval,
                    SaveTargetSetting.ChangeTimeInterval));
            // Only the interval text box registers a validator (ValidateProhibitTimeInterval). The
            // unit combo, like the other combos and checkboxes, registers null for Item1 and only
            // a change function for Item2.
            controlToModelDataFuncMap.Add(
                (MainPanelControlID)timeIntervalUnitComboBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null,
                    SaveTargetSetting.ChangeTimeIntervalUnit));

            //自動回収設定
            controlToModelDataFuncMap.Add(
                (MainPanelControlID)autoCollectRadioButton.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null,
                    SaveTargetSetting.ChangeAutoCollect));

            // manualCollectRadioButton gets no entry of its own. Selecting it unchecks
            // autoCollectRadioButton, whose entry ChangeAutoCollect then records the switch.
            controlToModelDataFuncMap.Add(
                (MainPanelControlID)autoCollectFromParameterCheckBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null,
                    SaveTargetSetting.ChangeAutoCollectFromParameter));

            //使用端末ラベル
            controlToModelDataFuncMap.Add(
                (MainPanelControlID)enableToCollectFromUsedDeviceLabelCheckBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null,
                    SaveTargetSetting.ChangeIsCollectUsedDeviceLabel));
        }

        /// <summary>
        /// UIの説明文を設定する
        /// </summary>
        protected override void SetControlDescription()
        {
            //収集タイプ
            if (EntityDataHolder.Instance.EntityData.IsSafetyProject)
            {
                // The description follows the same IsSafetyProject test as InitializeComboBoxItem,
                // so the help text matches the item list actually shown.
                controlDescriptionMap.Add((MainPanelControlID)collectTypeComboBox.Tag, UIResources.UI_00050211);
            }
            else
            {
                controlDescriptionMap.Add((MainPanelControlID)collectTypeComboBox.Tag, UIResources.UI_00050208);
            }
            // The interval text box and unit combo have their own texts, even though RefreshPanel
            // disables both unless the collect type is Time.
            controlDescriptionMap.Add((MainPanelControlID)timeIntervalTextBox.Tag, UIResources.UI_00050209);
            controlDescriptionMap.Add((MainPanelControlID)timeIntervalUnitComboBox.Tag, UIResources.UI_00050210);

            //使用端末ラベル
            controlDescriptionMap.Add((MainPanelControlID)enableToCollectFromUsedDeviceLabelCheckBox.Tag, UIResources.UI_00050214);

            //自動回収設定
            controlDescriptionMap.Add((MainPanelControlID)autoCollectRadioButton.Tag, UIResources.UI_00050204);
            // Both auto-collect checkboxes have descriptions, though only the parameter checkbox
            // also has a model-change entry.
            controlDescriptionMap.Add((MainPanelControlID)autoCollectFromParameterCheckBox.Tag, UIResources.UI_00050215);
            controlDescriptionMap.Add((MainPanelControlID)sfcDeviceCollectCheckBox.Tag, UIResources.UI_00050216);
            
            //手動回収設定
            controlDescriptionMap.Add((MainPanelControlID)manualCollectRadioButton.Tag, UIResources.UI_00050212);

            //手動回収設定　デバイスラベルリスト設定
            var deviceLabelCollectRow = manualCollectTypeDataGridView.Rows[
                (int)ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow];
            // The row's Tag is unboxed to MainPanelControlID. If the Tag were still null, the
            // unboxing would throw NullReferenceException.
            controlDescriptionMap.Add((MainPanelControlID)deviceLabelCollectRow.Tag, UIResources.UI_00050213);

            //手動回収設定　デバイス個別回収
            controlDescriptionMap.Add((MainPanelControlID)deviceManualCollectButton.Tag, UIResources.UI_00050206);

            //端末ラベル回収対象リスト
            controlDescriptionMap.Add((MainPanelControlID)deviceLabelCollectTargetListButton.Tag, UIResources.UI_00050207);
        }

        /// <summary>
        /// UIに最初にフォーカスを当てるコントロールを設定する
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            //使用端末ラベル回収有効
            controlForSetForcusMap.Add((MainPanelControlID)enableToCollectFromUsedDeviceLabelCheckBox.Tag, enableToCollectFromUsedDeviceLabelCheckBox);

            //収集タイプ
            controlForSetForcusMap.Add((MainPanelControlID)collectTypeComboBox.Tag, collectTypeComboBox);

            //回収タイプ：端末ラベル回収設定：デバイスラベルリスト
            var deviceLabelCollectRow = manualCollectTypeDataGridView.Rows[
                (int)ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow];
            // A DataGridViewRow is stored beside the Control entries, so the map's value type has
            // to accept both. Only these four tags can be looked up as focus targets, and the
            // radio buttons, interval controls and buttons are not among them.
            controlForSetForcusMap.Add((MainPanelControlID)deviceLabelCollectRow.Tag, deviceLabelCollectRow);

            //自動回収設定：SFCデバイス回収
            controlForSetForcusMap.Add((MainPanelControlID)sfcDeviceCollectCheckBox.Tag, sfcDeviceCollectCheckBox);
        }

        /// <summary>
        /// 子パネルのリストを設定する
        /// </summary>
        protected override void SetChildPanelList()
        {
            //子パネルはもう使っていないので、
            //本来実装する必要は無い
        }

        #region UIの表示
        /// <summary>
        /// パネルの表示内容を設定値に合わせて更新する
        /// </summary>
        protected override void RefreshPanel()
        {
            // sfcSetting is captured once. Every later read in this method goes through the same
            // object, for both the size addition and the checkbox state.
            SfcSetting sfcSetting = SaveTargetSetting.SfcSetting;
            // Data sizes are refreshed before any totals are read below, so that the displayed
            // numbers match the current model.
            MainForm.UpdateDataSize();

            //ここにControlとModelDataの連携を記載する
            bool isCollectUsedDeviceLabel = SaveTargetSetting.IsCollectUsedDeviceLabel;
            // The enable checkbox gates everything in the device-label section. With it off, both
            // radio buttons are disabled, and autoCollectEnabled and manualCollectEnabled below
            // are both false.
            enableToCollectFromUsedDeviceLabelCheckBox.Checked = isCollectUsedDeviceLabel;
            autoCollectRadioButton.Enabled = isCollectUsedDeviceLabel;
            manualCollectRadioButton.Enabled = isCollectUsedDeviceLabel;

            //自動回収設定
            bool isAutoEnabled =
                ConvertIsAutoEnabledBool(SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled);
            // TabStop follows Checked, so tabbing reaches only the selected radio button of the
            // pair.
            autoCollectRadioButton.Checked = isAutoEnabled;
            autoCollectRadioButton.TabStop = isAutoEnabled;
            manualCollectRadioButton.Checked = !isAutoEnabled;
            manualCollectRadioButton.TabStop = !isAutoEnabled;

            // The program and unit settings are read once here. isCollectUnitFromParameter decides
            // whether the unit total joins the auto size.
            ProgramDesignationSetting posSetting = SaveTargetSetting.ProgramDesignationSetting;
            UnitDesignationSetting unitSetting = SaveTargetSetting.UnitDesignationSetting;
            bool isCollectUnitFromParameter =
                ConvertIsAutoEnabledBool(SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled);
            // autoCollectSize is a long, and the byte totals are summed as long before conversion
            // to words.
            long autoCollectSize;

            //自動回収設定：自動回収容量
            if (isCollectUnitFromParameter)
            {
                // For example, a program total of 1000 bytes plus a unit total of 200 bytes gives
                // 1200 bytes, and 1300 bytes with a 100-byte SFC size added. ConvertByteIntoWord
                // then converts that figure for display.
                autoCollectSize = posSetting.ProgramInfoList.TotalSize + unitSetting.UnitInfoList.TotalSize;
            }
            else
            {
                // Without parameter-based unit collection, only the program total counts. For
                // example, a 1000-byte program total shows as the word value of 1000, or of 1100
                // when a 100-byte SFC size is added below.
                autoCollectSize = posSetting.ProgramInfoList.TotalSize;
            }
            //自動回収設定：SFCデバイス回収容量を加算
            if (sfcSetting.SfcDeviceCollectEnabled)
            {
                // The SFC size is added in both branches whenever SFC collection is enabled, so it
                // counts even when units are not collected from parameters.
                autoCollectSize += sfcSetting.Size;
            }
            // The word count is formatted with invariant culture, so no group separators or locale
            // digits appear.
            autoCollectSizeTextBox.Text = String.Format(CultureInfo.InvariantCulture, "{0}",
                DeviceMappingInfo.ConvertByteIntoWord(autoCollectSize));

            //自動回収設定：自動回収容量の文字の色
            bool containsUnconvertedOrHasIncorrectTotalSize =
                posSetting.Unconverted(SaveTargetSetting.IsSafetyCycleTime) ||
                SaveTargetSetting.UnitDesignationSetting.HasIncorrectTotalSize;

            // The bitwise & on two bools gives the same result as && here.
            bool autoCollectEnabled = isCollectUsedDeviceLabel & isAutoEnabled;

            // Red text and the warning icon appear only while auto collection is in effect. With
            // auto collection disabled, an invalid total still shows in black.
            autoCollectSizeTextBox.ForeColor = autoCollectEnabled && containsUnconvertedOrHasIncorrectTotalSize ?
                                                   Color.Red :
                                                   Color.Black;
            // The read-only box gets a fixed Control background, and its look changes only through
            // ForeColor and Enabled.
            autoCollectSizeTextBox.BackColor = SystemColors.Control;

            //自動回収設定：自動回収容量警告アイコン
            autoCollectWarningPictureBox.Visible = autoCollectEnabled && containsUnconvertedOrHasIncorrectTotalSize;

            //自動回収設定（パラメータから収集）
            autoCollectFromParameterCheckBox.Enabled = autoCollectEnabled;
            // The label, size box and unit label share the enabled state of the auto mode, so the
            // whole row greys out together.
            autoCollectSizeLabel.Enabled = autoCollectEnabled;
            autoCollectSizeTextBox.Enabled = autoCollectEnabled;
            autoCollectSizeUnitLabel.Enabled = autoCollectEnabled;
            // SFC collection cannot be toggled under SafetyCycleTime, matching the reset made when
            // that type is entered.
            sfcDeviceCollectCheckBox.Enabled = 
                autoCollectEnabled && SaveTargetSetting.CollectType != SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime;
            // The checked states are written last. The CheckedChanged handlers may then fire
            // during refresh, so they must be able to tolerate reentry.
            autoCollectFromParameterCheckBox.Checked = isCollectUnitFromParameter;
            // Writing Checked can raise SfcDeviceCollectCheckBox_CheckedChanged, which sets the
            // edited flag and calls ShowPanel when the value actually changes.
            sfcDeviceCollectCheckBox.Checked = sfcSetting.SfcDeviceCollectEnabled;

            //手動回収設定
            bool manualCollectEnabled = isCollectUsedDeviceLabel && !isAutoEnabled;
            // The grid's TabStop, Enabled and header visual styles all follow
            // manualCollectEnabled. With EnableHeadersVisualStyles false, WinForms applies the
            // custom header colours set below instead of the system theme.
            manualCollectTypeDataGridView.TabStop = manualCollectEnabled;
            manualCollectTypeDataGridView.Enabled = manualCollectEnabled;
            manualCollectTypeDataGridView.EnableHeadersVisualStyles = manualCollectEnabled;
            if (manualCollectEnabled)
            {
                // In the enabled branch the header and cell colours are reset to system window
                // colours, undoing the greyed values a previous disabled refresh left behind.
                manualCollectTypeDataGridView.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.WindowText;
                manualCollectTypeDataGridView.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Window;
                manualCollectTypeDataGridView.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            }
            else
            {
                //セルの部分をグレーアウトし、Enterキー、Tabキーも押せなくする
                manualCollectTypeDataGridView.ColumnHeadersDefaultCellStyle.ForeColor =
                    SystemColors.GrayText;
                // The header background uses the control colour so that the disabled header blends
                // with the panel.
                manualCollectTypeDataGridView.ColumnHeadersDefaultCellStyle.BackColor =
                    SystemColors.Control;
                manualCollectTypeDataGridView.DefaultCellStyle.ForeColor =
                    SystemColors.GrayText;

                // The current cell is parked on the Detail column of row 0 so that a disabled grid
                // shows no stray selection. This assumes the grid always has at least one row.
                manualCollectTypeDataGridView.CurrentCell = manualCollectTypeDataGridView.Rows[0]
                    .Cells[(int)ManualCollectTypeDataGridViewColumnIndex.DetailColumn];
            }
            // The loop pushes manualCollectEnabled into each Detail button cell, and
            // ManualCollectTypeDataGridView_CellContentClick checks that flag before opening a
            // dialog.
            for (int row = 0; row < manualCollectTypeDataGridView.Rows.Count; row++)
            {
                CustomDataGridViewButtonCell cell =
                    manualCollectTypeDataGridView.Rows[row].Cells[(int)ManualCollectTypeDataGridViewColumnIndex.DetailColumn] as
                    CustomDataGridViewButtonCell;
                // Cells of any other type are skipped rather than cast, so a column swap does not
                // throw during refresh.
                if (cell == null)
                {
                    // Skipping a cell leaves its Enabled state as it was.
                    continue;
                }
                cell.Enabled = manualCollectEnabled;
            }

            // デバイスラベルリスト設定
            var device368InManual = manualCollectTypeDataGridView.Rows[
                (int)ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow].Cells[
                (int)ManualCollectTypeDataGridViewColumnIndex.SizeColumn];

            // The size cell shows the device label list total converted from bytes to words, the
            // same conversion used for the auto and individual sizes.
            device368InManual.Value = DeviceMappingInfo.ConvertByteIntoWord(
                SaveTargetSetting.DeviceLabelListDesignationSetting.TotalSize);
            // The size check takes IsSafetyCycleTime, so the same list can be flagged in one
            // collect type and not in another.
            bool collectSizeIncorrect =
                SaveTargetSetting.DeviceLabelListDesignationSetting.IsCollectSizeIncorrect(SaveTargetSetting.IsSafetyCycleTime);
            // Gray overrides red, so an incorrect list size is highlighted only while manual
            // collection is active.
            device368InManual.Style.ForeColor = manualCollectEnabled ?
                                                    (collectSizeIncorrect ?
                                                         Color.Red :
                                                         Color.Black) :
                                                    SystemColors.GrayText;

            // An explicit repaint is needed because style and Enabled changes on cells alone may
            // not redraw the grid.
            manualCollectTypeDataGridView.Invalidate();

            //デバイス個別回収
            DeviceIndividualDesignationSetting deviceSetting = SaveTargetSetting.DeviceIndividualDesignationSetting;
            // The individual-collection size is shown whatever the used-device-label or
            // auto/manual state, since nothing in this section depends on them.
            deviceManualCollectSizeTextBox.Text = String.Format(CultureInfo.InvariantCulture, "{0}", DeviceMappingInfo.ConvertByteIntoWord(deviceSetting.SettingItemList.TotalSize));
            // Red text and the warning icon below both come from
            // ContainsUnconvertedOrNoTargetProgram with the current IsSafetyCycleTime, so the two
            // always agree.
            deviceManualCollectSizeTextBox.ForeColor =
                deviceSetting.ContainsUnconvertedOrNoTargetProgram(SaveTargetSetting.IsSafetyCycleTime) ? Color.Red : Color.Black;
            // The background is fixed to the control colour, as for autoCollectSizeTextBox.
            deviceManualCollectSizeTextBox.BackColor = SystemColors.Control;

            //デバイス個別回収の警告アイコン
            deviceIndividualWarningPictureBox.Visible = deviceSetting.ContainsUnconvertedOrNoTargetProgram(SaveTargetSetting.IsSafetyCycleTime);

            //収集タイプコンボボックス
            collectTypeComboBox.SelectedValue = (ushort)SaveTargetSetting.CollectType;

            //収集間隔
            timeIntervalTextBox.Text = SaveTargetSetting.TimeIntervalConverted.ToString(culture);
            // The unit is selected by its ushort value, which matches the Tuple values built in
            // TimeIntervalUnitComboBoxList.
            timeIntervalUnitComboBox.SelectedValue = (ushort)SaveTargetSetting.TimeIntervalUnit;
            //収集タイプが時間の場合のみ使用可
            bool isTimeCollectType = ((SaveTargetSetting.SaveTargetCollectType)collectTypeComboBox.SelectedValue == SaveTargetSetting.SaveTargetCollectType.Time);
            // isTimeCollectType is read back from the combo's SelectedValue just written. With
            // Time selected, the label, text box and unit combo are enabled, and with Scan,
            // Trigger or SafetyCycleTime all three are disabled.
            timeIntervalLabel.Enabled = isTimeCollectType;
            timeIntervalTextBox.Enabled = isTimeCollectType;
            timeIntervalUnitComboBox.Enabled = isTimeCollectType;
        }
        #endregion

        /// <summary>
        /// イベントハンドラを設定
        /// </summary>
        /// <param name="add">trueなら登録</param>
        protected override void SetControlEventHandler(bool add)
        {
            // Every subscription in this branch has a matching removal in the else branch. Calling
            // with true twice without a false call in between would run each handler twice per
            // event.
            if (add)
            {
                // DataGridView
                manualCollectTypeDataGridView.Enter += DataGridViewRow_Enter;
                // The grid's Enter and CurrentCellChanged go to row-based handlers rather than
                // Control_Enter, since the grid's tagged item is a row, not the grid.
                manualCollectTypeDataGridView.CurrentCellChanged += this.DataGridViewRow_CurrentCellChanged;
                // The grid raises CellContentClick into the delay helper. The real handler is
                // attached to the helper's EventCalled, and both must be removed together in the
                // else branch.
                manualCollectTypeDataGridView.CellContentClick += delayedProcessing.CallEventLater;
                // EventCalled delivers the deferred click to
                // ManualCollectTypeDataGridView_CellContentClick, the only place the device label
                // list dialog is opened.
                delayedProcessing.EventCalled += ManualCollectTypeDataGridView_CellContentClick;

                //使用端末に記録されているデバイスラベルの中から回収する
                enableToCollectFromUsedDeviceLabelCheckBox.Enter += Control_Enter;
                // This checkbox has its own CheckedChanged handler so that the safety-cycle check
                // can run after the shared checkbox write.
                enableToCollectFromUsedDeviceLabelCheckBox.CheckedChanged += EnableToCollectFromUsedDeviceLabelCheckBox_CheckedChanged;

                // RadioButton
                autoCollectRadioButton.Enter += Control_Enter;
                manualCollectRadioButton.Enter += Control_Enter;
                // Only the auto radio button gets CheckedChanged. The two share settingTypePanel,
                // so checking manual unchecks auto, and this one handler runs for both directions.
                autoCollectRadioButton.CheckedChanged += AutoCollectRadioButton_CheckedChanged;

                // 自動回収設定：パラメータから取得
                autoCollectFromParameterCheckBox.Enter += Control_Enter;
                // This handler compares the unit auto state before and after the shared write, to
                // decide whether the safety-cycle message is needed.
                autoCollectFromParameterCheckBox.CheckedChanged +=AutoCollectFromParameterCheckBox_CheckedChanged;

                //自動回収設定：SFCデバイス回収
                sfcDeviceCollectCheckBox.Enter += Control_Enter;
                // The SFC checkbox handler validates through CheckSfcSetting and may roll the
                // change back.
                sfcDeviceCollectCheckBox.CheckedChanged += SfcDeviceCollectCheckBox_CheckedChanged;

                // Button
                deviceManualCollectButton.Enter += Control_Enter;
                // The individual-collection button opens its dialog directly on Click, with no
                // deferral and no re-entry flag.
                deviceManualCollectButton.Click += DeviceIndividualButton_Click;

                // ComboBox
                //  収集タイプ
                collectTypeComboBox.Enter += Control_Enter;
                // The collect type is written on SelectionChanging rather than on Validating, so
                // the safety-cycle message and recalculation happen as soon as an item is picked.
                collectTypeComboBox.SelectionChanging += CollectTypeComboBox_SelectionChanging;

                //  収集間隔
                timeIntervalTextBox.Enter += Control_Enter;
                // TextChanging and TextValidating are the shared base handlers. Together with the
                // ValidateProhibitTimeInterval and ChangeTimeInterval entry, they check and store
                // the interval text.
                timeIntervalTextBox.TextChanging += this.TextBox_TextChanging;
                timeIntervalTextBox.TextValidating += this.NumericTextBox_TextValidating;

                //  単位
                timeIntervalUnitComboBox.Enter += Control_Enter;
                // The unit combo's handler writes through the shared handler and then returns
                // focus to the interval text box.
                timeIntervalUnitComboBox.SelectionChanging += TimeIntervalUnitComboBox_SelectionChanging;

                // 端末ラベル回収対象リスト
                deviceLabelCollectTargetListButton.Enter += Control_Enter;
                // The target list button opens a modal dialog and does not redraw the panel
                // afterwards.
                deviceLabelCollectTargetListButton.Click += DeviceLabelCollectTargetListButton_Click;
            }
            else
            {
                // DataGridView
                manualCollectTypeDataGridView.Enter -= DataGridViewRow_Enter;
                manualCollectTypeDataGridView.CurrentCellChanged -= this.DataGridViewRow_CurrentCellChanged;
                manualCollectTypeDataGridView.CellContentClick -= delayedProcessing.CallEventLater;
                // The helper's EventCalled is unsubscribed too, so a click queued before removal
                // does not reach the handler once handlers are off.
                delayedProcessing.EventCalled -= ManualCollectTypeDataGridView_CellContentClick;

                //使用端末に記録されているデバイスラベルの中から回収する
                enableToCollectFromUsedDeviceLabelCheckBox.Enter -= Control_Enter;
                enableToCollectFromUsedDeviceLabelCheckBox.CheckedChanged -= EnableToCollectFromUsedDeviceLabelCheckBox_CheckedChanged;

                // RadioButton
                autoCollectRadioButton.Enter -= Control_Enter;
                manualCollectRadioButton.Enter -= Control_Enter;
                autoCollectRadioButton.CheckedChanged -= AutoCollectRadioButton_CheckedChanged;

                // 自動回収設定
                autoCollectFromParameterCheckBox.Enter -= Control_Enter;
                autoCollectFromParameterCheckBox.CheckedChanged -= AutoCollectFromParameterCheckBox_CheckedChanged;

                //自動回収設定：SFCデバイス回収
                sfcDeviceCollectCheckBox.Enter -= Control_Enter;
                // Removal mirrors the add branch one for one. A handler left subscribed would also
                // fire while RefreshPanel writes checked states.
                sfcDeviceCollectCheckBox.CheckedChanged-= SfcDeviceCollectCheckBox_CheckedChanged;

                // Button
                deviceManualCollectButton.Enter -= Control_Enter;
                deviceManualCollectButton.Click -= DeviceIndividualButton_Click;

                // ComboBox
                //  収集タイプ
                collectTypeComboBox.Enter -= Control_Enter;
                collectTypeComboBox.SelectionChanging -= CollectTypeComboBox_SelectionChanging;

                //  収集間隔
                timeIntervalTextBox.Enter -= Control_Enter;
                timeIntervalTextBox.TextChanging -= this.TextBox_TextChanging;
                timeIntervalTextBox.TextValidating -= this.NumericTextBox_TextValidating;

                timeIntervalUnitComboBox.Enter -= Control_Enter;
                // The unit combo's handlers are removed here like the collect type's, even though
                // this branch has no ComboBox heading for it.
                timeIntervalUnitComboBox.SelectionChanging -= TimeIntervalUnitComboBox_SelectionChanging;

                // 端末ラベル回収対象リスト
                deviceLabelCollectTargetListButton.Enter -= Control_Enter;
                // Each Click removal is paired with its Enter removal, as in the add branch.
                deviceLabelCollectTargetListButton.Click -= DeviceLabelCollectTargetListButton_Click;
            }
        }

        /// <summary>
        /// ResourceDesignerで指定したサイズに自動的に調整しない場合に必要
        /// 調整した後で呼び出す
        /// </summary>
        protected override void AdjustFont()
        {
        }

        #region イベントハンドラ
        /// <summary>
        /// 手動回収タイプのデータグリッドビューのセルがクリックされた時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        private void ManualCollectTypeDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a header click, and clicks outside the Detail column carry no
            // action.
            if (e.RowIndex < 0 || e.ColumnIndex != (int)ManualCollectTypeDataGridViewColumnIndex.DetailColumn)
            {
                return;
            }

            // The cast assumes every Detail column cell is a CustomDataGridViewButtonCell;
            // RefreshPanel tolerates other cell types, but this handler would throw on one.
            if (!((CustomDataGridViewButtonCell)manualCollectTypeDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex]).Enabled)
            {
                // A disabled button cell still raises CellContentClick, so the Enabled flag set in
                // RefreshPanel is checked here.
                return;
            }

            // This guards against re-entry while the modal child form is open, for example when
            // queued clicks are released through delayedProcessing.
            if (manualCollectTypeDataGridViewChildFormShowing)
            {
                return;
            }

            // The finally block resets the flag even if the dialog or the recalculation throws, so
            // the next click is not blocked forever.
            try
            {
                manualCollectTypeDataGridViewChildFormShowing = true;

                // result starts as None, so a row with no dialog falls through without
                // recalculating.
                DialogResult result = DialogResult.None;
                if (e.RowIndex == (int)ManualCollectTypeDataGridViewRowIndex.DeviceLabelListRow)
                {
                    // Only the device label list row has a dialog. Its result decides whether
                    // totals are recomputed.
                    result = ShowDeviceLabelListDesignationForm();
                }

                // Only OK triggers recalculation. Cancel or a failed callback leaves the model and
                // totals untouched.
                if (DialogResult.OK == result)
                {
                    // Totals are recomputed from the whole RecordingSetting before
                    // AfterChangeModelData redraws, so the new size cell reflects the edited list.
                    DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
                    AfterChangeModelData();
                }
            }
            finally
            {
                manualCollectTypeDataGridViewChildFormShowing = false;
            }
        }

        /// <summary>
        /// デバイス個別回収ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void DeviceIndividualButton_Click(object sender, EventArgs e)
        {
            // The dialog edits a clone and writes it back through
            // ChangeDeviceIndividualDesignationsetting only on OK.
            DialogResult result = ShowDeviceInidividualDesignationForm();

            if (DialogResult.OK == result)
            {
                // The same recalculation and redraw as the grid path follow an OK result.
                DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
                AfterChangeModelData();
            }
        }

        /// <summary>
        /// 端末ラベル回収対象リストボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void DeviceLabelCollectTargetListButton_Click(object sender, EventArgs e)
        {
            // The dialog receives a new CollectionTargetListSetting built over the shared
            // RecordingSetting, and its result is discarded, with no recalculation or redraw after
            // it closes.
            using (CollectionTargetListForm form = new CollectionTargetListForm(new CollectionTargetListSetting(MainForm.RecordingSetting)))
            {
                // The panel is passed as owner here, whereas ShowDeviceInidividualDesignationForm
                // calls ShowDialog with no owner.
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// 使用端末ラベル回収有効状態が変更された時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">System.EventArgs</param>
        private void EnableToCollectFromUsedDeviceLabelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The previous flag is read before the shared write so that the off-to-on edge can be
            // detected.
            bool prevCollectUsedDeviceLabel = SaveTargetSetting.IsCollectUsedDeviceLabel;

            // The shared base handler writes the new checked state into the model through the map
            // entry ChangeIsCollectUsedDeviceLabel.
            CheckBox_CheckedChanged(sender, e);

            bool collectUsedDeviceLabel = SaveTargetSetting.IsCollectUsedDeviceLabel;

            // procIfBySafetyCycleTime stays false when collection is turned off, so no message
            // follows that direction.
            bool procIfBySafetyCycleTime = false;

            // The safety-cycle check runs only on the false-to-true edge. Turning collection off
            // never resets SFC and never shows the message.
            if (!prevCollectUsedDeviceLabel && collectUsedDeviceLabel)
            {
                // ProcIfSaftyCycleTime may clear the SFC flag in auto mode and returns whether the
                // message applies.
                procIfBySafetyCycleTime = ProcIfSaftyCycleTime();
            }

            // Recalculation comes after ProcIfSaftyCycleTime so that an SFC flag it has cleared is
            // left out of the totals.
            DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
            AfterChangeModelData();

            // The message is shown after AfterChangeModelData so that the panel already reflects
            // the cleared SFC state when the dialog appears.
            if (procIfBySafetyCycleTime)
            {
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00080000);
            }
        }

        /// <summary>
        /// 自動回収ラジオボタンのチェック状態が変更された時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">System.EventArgs</param>
        private void AutoCollectRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // This runs on both Auto-to-Manual and Manual-to-Auto, and the safety check below runs
            // every time, not only on one edge. For example, switching to Manual under
            // SafetyCycleTime with a standard device in the label list returns true and shows the
            // message, but leaves SFC unchanged.
            RadioButton_CheckedChanged(sender, e);

            //安全時間設定の場合の回収容量計算方式
            bool procIfBySafetyCycleTime = ProcIfSaftyCycleTime();

            // Totals are recomputed after the safety check, so an SFC flag it cleared is left out
            // of the auto size.
            DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
            AfterChangeModelData();

            if (procIfBySafetyCycleTime)
            {
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00080000);
            }
        }

        /// <summary>
        /// パラメータから回収するチェックボックスの状態が変更された時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">System.EventArgs</param>
        private void AutoCollectFromParameterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The previous state is captured before CheckBox_CheckedChanged writes the new value,
            // so that the message fires only on the Manual-to-Auto edge.
            UnitDesignationSetting.AutoEnabledType prevAutoEnabled =
                SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled;

            // The shared handler writes the new unit auto state through
            // ChangeAutoCollectFromParameter.
            CheckBox_CheckedChanged(sender, e);

            // The recalculation and redraw happen before the message decision, so the panel
            // already shows the new size when the message appears.
            DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
            AfterChangeModelData();

            // The state is read again after the write. If the write was rejected, afterAutoEnabled
            // equals prevAutoEnabled and no message follows.
            UnitDesignationSetting.AutoEnabledType afterAutoEnabled =
                SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled;

            //ユニット回収が有効になり、収集タイプが安全サイクルタイムの場合
            bool showMesage = !ConvertIsAutoEnabledBool(prevAutoEnabled) &
                              ConvertIsAutoEnabledBool(afterAutoEnabled) & SaveTargetSetting.IsSafetyCycleTime;

            // The message needs three conditions together: unit collection was off, is now on, and
            // the collect type is SafetyCycleTime. This path shows the message but does not clear
            // the SFC flag.
            if (showMesage)
            {
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00080000);
            }
        }

        /// <summary>
        /// SFCデバイス回収チェックボックスの状態が変更された時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void SfcDeviceCollectCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            // Only CheckBox senders are handled. Anything else returns before SetEdited, so the
            // form is not marked dirty.
            if (checkBox == null)
            {
                return;
            }

            // The form is marked edited before validation, so a change that is later rolled back
            // still leaves the edited flag set.
            MainForm.SetEdited(true);

            SfcSetting sfcSetting = SaveTargetSetting.SfcSetting;
            // oldChecked is the model's value, not the checkbox's, and it is used to restore the
            // model if the check fails.
            bool oldChecked = sfcSetting.SfcDeviceCollectEnabled;
            // The change is applied first and rolled back if CheckSfcSetting rejects it, so that
            // the validation runs against the proposed state.
            sfcSetting.ChangeSfcDeviceCollectEnabled(checkBox.Checked);

            // CheckSfcSetting is evaluated with the new value already in the model.
            if (!sfcSetting.CheckSfcSetting())
            {
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00080001);
                // After a rollback the totals are not recomputed, because the model is back to the
                // state they were computed for.
                sfcSetting.ChangeSfcDeviceCollectEnabled(oldChecked);
            }
            else
            {
                // Totals are recomputed only for an accepted change, so the SFC size enters or
                // leaves the auto total.
                DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
            }

            //他の項目も表示しなおす必要がある
            ShowPanel();
        }

        /// <summary>
        /// TimeIntervalUnitComboBoxの選択が変わる直前に呼ばれる
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CustomComboBoxSelectionChangingEventArgs</param>
        private void TimeIntervalUnitComboBox_SelectionChanging(object sender,
            CustomComboBoxSelectionChangingEventArgs e)
        {
            // The shared handler writes the new unit through ChangeTimeIntervalUnit before focus
            // moves.
            ComboBox_SelectionChanging(sender, e);
            // Focus moves back to the interval text box after a unit change so that the number can
            // be edited again straight away.
            timeIntervalTextBox.Select();
        }

        /// <summary>
        /// CollectTypeComboBoxの選択が変わる直前に呼ばれる
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CustomComboBoxSelectionChangingEventArgs</param>
        private void CollectTypeComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Only a CustomComboBox sender is handled, because the Tag lookup and SelectedValue
            // below need that type.
            CustomComboBox comboBox = sender as CustomComboBox;
            if (comboBox == null)
            {
                return;
            }

            // The type before the change is captured from the model so that both helpers below can
            // tell which way the selection moved.
            SaveTargetSetting.SaveTargetCollectType beforeCollectType =
                MainForm.RecordingSetting.SaveTargetSetting.CollectType;

            // コンボボックス毎のイベントから書き込み処理を呼び出す
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> func;
            // A combo box whose Tag has no entry in the map is ignored silently, and the panel is
            // not refreshed.
            if (!controlToModelDataFuncMap.TryGetValue((MainPanelControlID)comboBox.Tag, out func))
            {
                return;
            }

            // errorId and args are declared only to satisfy the out parameters.
            MainPanelModelDataUtility.ModelDataErrorId errorId;
            string[] args;
            // Item2 is ChangeCollectType, registered in SetControlModelDataMethod. The error
            // outputs are discarded, so this handler cannot see a rejected change except as
            // beforeCollectType equal to afterCollectType.
            func.Item2(comboBox.SelectedValue, out errorId, out args);

            // The type after the change is read back from the model rather than from the combo, so
            // a rejected change gives equal before and after values and both helpers do nothing.
            SaveTargetSetting.SaveTargetCollectType afterCollectType =
                MainForm.RecordingSetting.SaveTargetSetting.CollectType;

            // The message check runs before the size recalculation so that any SFC reset it makes
            // is included in the new totals.
            ShowMessageIfNecesally(beforeCollectType, afterCollectType);

            // CalculateTotalSizeIfNecesally sees the same before and after values, and the SFC
            // flag as ShowMessageIfNecesally left it.
            CalculateTotalSizeIfNecesally(beforeCollectType, afterCollectType);

            // The redraw runs whether or not totals were recomputed, so the time-interval controls
            // follow the new collect type.
            AfterChangeModelData();
        }
        #endregion イベントハンドラ

        #region 子画面の表示
        /// <summary>
        /// 端末ラベルリスト指定ダイアログを表示する
        /// </summary>
        private DialogResult ShowDeviceLabelListDesignationForm()
        {
            // The dialog edits a clone, so Cancel or a failed platform call discards its changes
            // and the live setting is replaced only on success and OK.
            DeviceLabelListDesignationSetting clone = SaveTargetSetting.DeviceLabelListDesignationSetting.Clone() as DeviceLabelListDesignationSetting;
            // The info object carries the current IsSafetyCycleTime flag together with the clone
            // into the platform call.
            DeviceLabelListDesignationInfo collectInfo =
                new DeviceLabelListDesignationInfo(SaveTargetSetting.IsSafetyCycleTime, clone);

            // The platform callback comes from a static holder, so this dialog path depends on an
            // IPlatformCallback having been registered.
            IPlatformCallback platformCallback = StaticInstanceHolder<IPlatformCallback>.Instance;
            bool success;
            DialogResult result;
            Recording.InterfaceData.DeviceLabelListDesignationSetting setting;
            // The info object is published through StaticInstanceHolder only for the duration of
            // the call. Disposing it at the end of the using block ends that scope.
            using (new StaticInstanceHolder<DeviceLabelListDesignationInfo>(collectInfo))
            {
                // MainForm is passed as owner, and SettingNo is cast to uint for the platform
                // interface.
                success = platformCallback.ShowDeviceLabelListDesignationForm(
                    MainForm, (uint)SaveTargetSetting.SettingNo, out result, out setting);
            }

            // Both the success flag and OK are required. When success is false, result is returned
            // as the callback set it, and the caller still recalculates if that value is OK.
            if (success && DialogResult.OK == result)
            {
                // The returned interface-level setting is copied into the clone, then the clone is
                // handed to the model.
                clone.ChangeSetting(setting);

                MainPanelModelDataUtility.ModelDataErrorId errorId;
                string[] args;
                // Any error reported by the model change is discarded. The caller still
                // recalculates and redraws on OK.
                SaveTargetSetting.ChangeDeviceLabelListDesignationSetting(clone, out errorId, out args);
            }

            // The dialog result is returned whatever the success flag was.
            return result;
        }

        /// <summary>
        /// デバイス個別設定ダイアログを表示する
        /// </summary>
        private DialogResult ShowDeviceInidividualDesignationForm()
        {
            Cursor oldCursor = Cursor;
            // The wait cursor covers the form's construction. The Shown handler restores the
            // cursor once the dialog is visible, not after it closes.
            Cursor = Cursors.WaitCursor;
            DeviceIndividualDesignationSetting clone =
                SaveTargetSetting.DeviceIndividualDesignationSetting.Clone() as DeviceIndividualDesignationSetting;
            // The form gets the clone and the safety-cycle flag. The using block disposes it after
            // ShowDialog returns.
            using (DeviceIndividualDesignationForm form = new DeviceIndividualDesignationForm(clone, SaveTargetSetting.IsSafetyCycleTime))
            {
                EventHandler restoreCursor = (sender, e) => { Cursor = oldCursor; };
                form.Shown += restoreCursor;

                // ShowDialog is called with no owner argument, unlike the collection target list
                // dialog.
                DialogResult result = form.ShowDialog();
                // The handler is detached before the form is disposed. If the dialog never raises
                // Shown, the wait cursor stays set.
                form.Shown -= restoreCursor;
                if (DialogResult.OK == result)
                {
                    MainPanelModelDataUtility.ModelDataErrorId errorId;
                    string[] args;
                    // form.Model is applied rather than the clone, so the form may have replaced
                    // the object it was given.
                    SaveTargetSetting.ChangeDeviceIndividualDesignationsetting(form.Model, out errorId, out  args);
                }

                // Returning inside using still disposes the form before control reaches the
                // caller.
                return result;
            }
        }

        /// <summary>
        /// 自動回収設定をbool型に変換する
        /// </summary>
        /// <param name="enabled">自動回収設定</param>
        /// <returns>自動回収設定がtrueならtrue</returns>
        private static bool ConvertIsAutoEnabledBool(
            ProgramDesignationSetting.AutoEnabledType enabled)
        {
            // The comparison is made on the underlying ushort values, so any value other than Auto
            // maps to false.
            return (ushort)enabled == (ushort)ProgramDesignationSetting.AutoEnabledType.Auto;
        }

        /// <summary>
        /// ユニット設定を有効にするか
        /// </summary>
        /// <param name="enabled">ユニット設定を有効にするか</param>
        /// <returns>有効にするかにtrueならtrue</returns>
        private static bool ConvertIsAutoEnabledBool(
            UnitDesignationSetting.AutoEnabledType enabled)
        {
            // This overload mirrors the program one for UnitDesignationSetting.AutoEnabledType,
            // and the compiler picks it by the argument's enum type.
            return (ushort)enabled == (ushort)UnitDesignationSetting.AutoEnabledType.Auto;
        }
        #endregion 子画面の表示

        /// <summary>
        /// 計算に必要であれば回収容量を計算する
        /// </summary>
        /// <param name="beforeCollectType">変更前の収集タイプ</param>
        /// <param name="afterCollectType">変更後の収集タイプ</param>
        private void CalculateTotalSizeIfNecesally(
            SaveTargetSetting.SaveTargetCollectType beforeCollectType,
            SaveTargetSetting.SaveTargetCollectType afterCollectType)
        {
            //安全時間設定の場合の回収容量計算方式
            bool beforeSafetyCycleTime = (beforeCollectType == SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime);
            // Worked case: Time to SafetyCycleTime gives false and true, which differ, so the six
            // conditions are checked. SafetyCycleTime to SafetyCycleTime, or Scan to Trigger,
            // gives equal values and skips them.
            bool afterSafetyCycleTime = (afterCollectType == SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime);
            // Totals are recomputed only when the change crosses the SafetyCycleTime boundary in
            // either direction. Moving between StopReady, Event and Time leaves the sizes as they
            // are.
            if (beforeSafetyCycleTime != afterSafetyCycleTime)
            {
                //標準端末
                bool procIfStandard =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    ((ushort)MainForm.RecordingSetting.SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == (ushort)ProgramDesignationSetting.AutoEnabledType.Auto) &&
                    EntityDataHolder.Instance.EntityData.ContainsStanderdProgram();

                //ユニット
                bool procIfUnit =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    ((ushort)SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled == (ushort)ProgramDesignationSetting.AutoEnabledType.Auto) &&
                    (((ushort)SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled == (ushort)UnitDesignationSetting.AutoEnabledType.Auto) ||
                      SaveTargetSetting.SfcSetting.SfcDeviceCollectEnabled);

                //標準端末ラベルリスト
                bool procIfOstStand =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                    SaveTargetSetting.DeviceLabelListDesignationSetting.DeviceBinaryInfoList.ContainsStandardDevice();

                //カスタム端末＋ユニット
                bool procIfCustomParam =
                                      EntityDataHolder.Instance.EntityData.ContainsStanderdProgram() &&
                                      SaveTargetSetting.IsCollectUsedDeviceLabel &&
                                      (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                                      SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsGlobalAndUnitLabels();

                //カスタム端末＋本体ローカルラベル
                bool procIfCustomLabel =
                                      SaveTargetSetting.IsCollectUsedDeviceLabel &&
                                      (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                                      SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsLocalLabelInStanderdProgram();

                //デバイス個別回収
                bool procIfIndividual = MainForm.RecordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting.ContainsStanderdDevice();

                // If none of the six conditions holds, the totals are left as they are, even
                // though the collect type crossed the SafetyCycleTime boundary.
                if (procIfStandard || procIfUnit || procIfIndividual || procIfOstStand || procIfCustomParam || procIfCustomLabel)
                {
                    // The same full recalculation as the other handlers runs, over the whole
                    // RecordingSetting.
                    DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(MainForm.RecordingSetting);
                }
            }
        }

        /// <summary>
        /// 条件により暗黙に設定が変わる場合のメッセージ
        /// </summary>
        /// <param name="beforeCollectType">変更前の収集タイプ</param>
        /// <param name="afterCollectType">変更後の収集タイプ</param>
        private void ShowMessageIfNecesally(
            SaveTargetSetting.SaveTargetCollectType beforeCollectType,
            SaveTargetSetting.SaveTargetCollectType afterCollectType)
        {
            //SCT設定の場合に通知
            bool beforeSafetyCycleTime =
                                        beforeCollectType != SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime;
            // Unlike its namesake in CalculateTotalSizeIfNecesally, beforeSafetyCycleTime here is
            // true when the old type was not SafetyCycleTime. For example, Scan to SafetyCycleTime
            // gives true and true and enters the block, while SafetyCycleTime to Time gives false.
            bool afterSafetyCycleTime =
                                       afterCollectType == SaveTargetSetting.SaveTargetCollectType.SafetyCycleTime;
            // A reselection of SafetyCycleTime while already in SafetyCycleTime skips this block,
            // so the message is shown once per entry into that type.
            if (beforeSafetyCycleTime && afterSafetyCycleTime)
            {
                //標準端末
                bool procIfStandard =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    ((ushort)MainForm.RecordingSetting.SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled
                     == (ushort)ProgramDesignationSetting.AutoEnabledType.Auto) &&
                    EntityDataHolder.Instance.EntityData.ContainsStanderdProgram();

                //ユニット
                bool procIfUnit =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    ((ushort)SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled ==
                     (ushort)ProgramDesignationSetting.AutoEnabledType.Auto) &&
                    (((ushort)SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled ==
                      (ushort)UnitDesignationSetting.AutoEnabledType.Auto) ||
                      SaveTargetSetting.SfcSetting.SfcDeviceCollectEnabled);

                //標準端末ラベルリスト設定
                bool procIfSupportList =
                    SaveTargetSetting.IsCollectUsedDeviceLabel &&
                    (ProgramDesignationSetting.AutoEnabledType.Manual ==
                     SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                    SaveTargetSetting.DeviceLabelListDesignationSetting.DeviceBinaryInfoList.ContainsStandardDevice();

                //カスタム端末＋ユニット
                bool procIfCustomParam =
                                      EntityDataHolder.Instance.EntityData.ContainsStanderdProgram() &&
                                      SaveTargetSetting.IsCollectUsedDeviceLabel &&
                                      (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                                      SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsGlobalAndUnitLabels();

                //カスタム端末＋本体ローカルラベル
                bool procIfCustomLabel =
                                      SaveTargetSetting.IsCollectUsedDeviceLabel &&
                                      (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                                      SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsLocalLabelInStanderdProgram();

                //デバイス個別回収
                bool procIfIndividual = MainForm.RecordingSetting.SaveTargetSetting.DeviceIndividualDesignationSetting.ContainsStanderdDevice();

                // The six conditions repeat those in CalculateTotalSizeIfNecesally and
                // ProcIfSaftyCycleTime; a change to one list has to be carried into the other two,
                // or the message and the recalculation will disagree.
                if (procIfStandard || procIfUnit || procIfIndividual || procIfSupportList || procIfCustomParam || procIfCustomLabel)
                {
                    //自動回収の場合はSFCデバイス回収を無効にする
                    if (SaveTargetSetting.IsCollectUsedDeviceLabel &&
                        ((ushort)SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled ==
                     (ushort)ProgramDesignationSetting.AutoEnabledType.Auto))
                    {
                        // Only the SFC flag is changed here. The caller then runs
                        // CalculateTotalSizeIfNecesally, which sees the flag already cleared when
                        // it evaluates its unit condition.
                        SaveTargetSetting.SfcSetting.ChangeSfcDeviceCollectEnabled(false);
                    }

                    // The message appears whether or not the SFC flag was cleared, so manual mode
                    // with a matching label list also shows it.
                    MessageHelper.ShowInformationMessage(this, UIMessages.MI_00080000);
                }
            }
        }

        /// <summary>
        /// 安全時間の設定の都合上無効設定になる場合
        /// </summary>
        /// <returns>無効設定になる場合</returns>
        private bool ProcIfSaftyCycleTime()
        {
            // The flag stays false unless one of the checks below sets it.
            bool procIfBySafetyCycleTime = false;

            // This returns true only while the collect type is SafetyCycleTime, and only when some
            // standard-program or unit content would be affected by that type.
            if (SaveTargetSetting.IsSafetyCycleTime)
            {
                // This method does not test IsCollectUsedDeviceLabel. The enable checkbox handler
                // calls it only on the off-to-on edge, while the auto radio handler calls it on
                // every change.
                if ((ushort)SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled ==
                    (ushort)ProgramDesignationSetting.AutoEnabledType.Auto)
                {
                    // In auto mode any one of three conditions is enough: a standard program
                    // exists, units are collected automatically, or SFC collection is on.
                    if (EntityDataHolder.Instance.EntityData.ContainsStanderdProgram() ||
                        ((ushort)SaveTargetSetting.UnitDesignationSetting.IsAutoEnabled ==
                         (ushort)UnitDesignationSetting.AutoEnabledType.Auto) ||
                        SaveTargetSetting.SfcSetting.SfcDeviceCollectEnabled
                        )
                    {
                        procIfBySafetyCycleTime = true; //標準端末は自動回収が直接効くのでtrue
                    }
                }

                // Auto and Manual are tested separately rather than with else, so a value that is
                // neither leaves the result false.
                if (ProgramDesignationSetting.AutoEnabledType.Manual == SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled)
                {
                    // In manual mode it is enough that the label list holds a standard device,
                    // holds global and unit labels while a standard program exists, or holds local
                    // labels in a standard program.
                    if (SaveTargetSetting.DeviceLabelListDesignationSetting.DeviceBinaryInfoList.ContainsStandardDevice() ||
                        (EntityDataHolder.Instance.EntityData.ContainsStanderdProgram() &&
                         SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsGlobalAndUnitLabels()) ||
                        SaveTargetSetting.DeviceLabelListDesignationSetting.ContainsLocalLabelInStanderdProgram())
                    {
                        procIfBySafetyCycleTime = true; //手動回収設定だが標準端末ラベルを選択している場合はtrue
                    }
                }
            }

            // The SFC flag is cleared only in auto mode. In manual mode the method reports true
            // but leaves the SFC setting unchanged.
            if (procIfBySafetyCycleTime)
            {
                // Auto mode is checked again at this point, so a true result from the manual
                // branch never touches the SFC flag.
                if ((ushort)SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled ==
                         (ushort)ProgramDesignationSetting.AutoEnabledType.Auto)
                {
                    //自動回収の場合はSFCデバイス回収を無効にする
                    SaveTargetSetting.SfcSetting.ChangeSfcDeviceCollectEnabled(false);
                }
            }

            // Callers use the result to decide whether to show MI_00080000, after their own
            // recalculation and redraw.
            return procIfBySafetyCycleTime;
        }
        #endregion private

        #region デザイナ
        /// <summary>
        /// components owns toolTip, which is created with it, so Dispose releases the tooltip
        /// through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomComboBox collectTypeComboBox;
        private Label collectTypeLabel;
        private CustomComboBox timeIntervalUnitComboBox;
        private Label timeIntervalLabel;
        private Button deviceLabelCollectTargetListButton;
        /// <summary>
        /// The manual-collect grid has a single row, with Type and Size as read-only text columns
        /// and Detail as a button column.
        /// </summary>
        private CustomDataGridView manualCollectTypeDataGridView;
        private CustomTextBox timeIntervalTextBox;
        private HorizontalSeparatorLabel deviceLabelCollectGroupLabel;
        private HorizontalSeparatorLabel cycleIntervalGroupLabel;
        private Label autoCollectSizeUnitLabel;
        /// <summary>
        /// This read-only text box is filled only by RefreshPanel and is never a tab stop.
        /// </summary>
        private TextBox autoCollectSizeTextBox;
        private PictureBox autoCollectWarningPictureBox;
        private ToolTip toolTip;
        private Label autoCollectSizeLabel;
        private CheckBox enableToCollectFromUsedDeviceLabelCheckBox;
        private RadioButton autoCollectRadioButton;
        private RadioButton manualCollectRadioButton;
        private CheckBox autoCollectFromParameterCheckBox;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        /// <summary>
        /// The Detail column's cells are cast to CustomDataGridViewButtonCell in RefreshPanel and
        /// in the click handler.
        /// </summary>
        private CustomDataGridViewButtonColumn detailColumn;
        private TextBox deviceManualCollectSizeTextBox;
        private Label deviceManualCollectSizeUnitLabel;
        private Label deviceIndividualCollectSizeLabel;
        /// <summary>
        /// This flow panel lines up the individual-collection label and its button inside the group
        /// box.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        private Label deviceManualCollectLabel;
        private Button deviceManualCollectButton;
        private PictureBox deviceIndividualWarningPictureBox;
        private GroupBox deviceManualCollectionSettingGroupBox;
        /// <summary>
        /// Placing the two radio buttons in one panel makes them a single exclusive group.
        /// </summary>
        private Panel settingTypePanel;
        /// <summary>
        /// The SFC checkbox is placed directly on the panel under the parameter checkbox, not
        /// inside settingTypePanel.
        /// </summary>
        private CheckBox sfcDeviceCollectCheckBox;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // Only the container is disposed here, and base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the panel's controls whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールを生成して配置する
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeadersCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle typeColumnCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sizeColumnCellStyle = new DataGridViewCellStyle();
            cycleIntervalGroupLabel = new HorizontalSeparatorLabel();
            deviceLabelCollectGroupLabel = new HorizontalSeparatorLabel();
            timeIntervalTextBox = new CustomTextBox();
            deviceLabelCollectTargetListButton = new Button();
            manualCollectTypeDataGridView = new CustomDataGridView();
            typeColumn = new DataGridViewTextBoxColumn();
            sizeColumn = new DataGridViewTextBoxColumn();
            detailColumn = new CustomDataGridViewButtonColumn();
            collectTypeComboBox = new CustomComboBox();
            collectTypeLabel = new Label();
            timeIntervalUnitComboBox = new CustomComboBox();
            timeIntervalLabel = new Label();
            autoCollectSizeUnitLabel = new Label();
            autoCollectSizeTextBox = new TextBox();
            autoCollectWarningPictureBox = new PictureBox();
            toolTip = new ToolTip(components);
            autoCollectSizeLabel = new Label();
            enableToCollectFromUsedDeviceLabelCheckBox = new CheckBox();
            autoCollectRadioButton = new RadioButton();
            manualCollectRadioButton = new RadioButton();
            autoCollectFromParameterCheckBox = new CheckBox();
            deviceManualCollectSizeTextBox = new TextBox();
            deviceManualCollectSizeUnitLabel = new Label();
            deviceIndividualCollectSizeLabel = new Label();
            flowLayoutPanel1 = new FlowLayoutPanel();
            deviceManualCollectLabel = new Label();
            deviceManualCollectButton = new Button();
            deviceIndividualWarningPictureBox = new PictureBox();
            deviceManualCollectionSettingGroupBox = new GroupBox();
            settingTypePanel = new Panel();
            sfcDeviceCollectCheckBox = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(manualCollectTypeDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(autoCollectWarningPictureBox)).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(deviceIndividualWarningPictureBox)).BeginInit();
            deviceManualCollectionSettingGroupBox.SuspendLayout();
            settingTypePanel.SuspendLayout();
            SuspendLayout();
            //
            // cycleIntervalGroupLabel
            //
            cycleIntervalGroupLabel.Location = new Point(10, 341);
            cycleIntervalGroupLabel.Name = "cycleIntervalGroupLabel";
            cycleIntervalGroupLabel.Size = new Size(670, 16);
            cycleIntervalGroupLabel.TabIndex = 15;
            cycleIntervalGroupLabel.TabStop = false;
            cycleIntervalGroupLabel.Text = "XXX";
            //
            // deviceLabelCollectGroupLabel
            //
            deviceLabelCollectGroupLabel.Location = new Point(10, 10);
            deviceLabelCollectGroupLabel.Name = "deviceLabelCollectGroupLabel";
            deviceLabelCollectGroupLabel.Size = new Size(670, 16);
            deviceLabelCollectGroupLabel.TabIndex = 14;
            deviceLabelCollectGroupLabel.TabStop = false;
            deviceLabelCollectGroupLabel.Text = "XXX";
            //
            // timeIntervalTextBox
            //
            timeIntervalTextBox.Location = new Point(500, 362);
            timeIntervalTextBox.MaxLength = 5;
            timeIntervalTextBox.Name = "timeIntervalTextBox";
            timeIntervalTextBox.Size = new Size(80, 19);
            timeIntervalTextBox.TabIndex = 11;
            timeIntervalTextBox.TextAlign = HorizontalAlignment.Right;
            //
            // deviceLabelCollectTargetListButton
            //
            deviceLabelCollectTargetListButton.Location = new Point(30, 305);
            deviceLabelCollectTargetListButton.Name = "deviceLabelCollectTargetListButton";
            deviceLabelCollectTargetListButton.Size = new Size(202, 23);
            deviceLabelCollectTargetListButton.TabIndex = 8;
            deviceLabelCollectTargetListButton.Text = "XXX";
            deviceLabelCollectTargetListButton.UseVisualStyleBackColor = true;
            //
            // manualCollectTypeDataGridView
            //
            manualCollectTypeDataGridView.AllowUserToAddRows = false;
            manualCollectTypeDataGridView.AllowUserToDeleteRows = false;
            manualCollectTypeDataGridView.AllowUserToResizeColumns = false;
            manualCollectTypeDataGridView.AllowUserToResizeRows = false;
            manualCollectTypeDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            columnHeadersCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersCellStyle.BackColor = SystemColors.Control;
            columnHeadersCellStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            columnHeadersCellStyle.ForeColor = SystemColors.WindowText;
            columnHeadersCellStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersCellStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersCellStyle.WrapMode = DataGridViewTriState.False;
            manualCollectTypeDataGridView.ColumnHeadersDefaultCellStyle = columnHeadersCellStyle;
            manualCollectTypeDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            manualCollectTypeDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                typeColumn,
                sizeColumn,
                detailColumn});
            manualCollectTypeDataGridView.DoubleBuffered = false;
            manualCollectTypeDataGridView.Location = new Point(82, 159);
            manualCollectTypeDataGridView.MultiSelect = false;
            manualCollectTypeDataGridView.Name = "manualCollectTypeDataGridView";
            manualCollectTypeDataGridView.RowHeadersVisible = false;
            manualCollectTypeDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            manualCollectTypeDataGridView.RowTemplate.Height = 21;
            manualCollectTypeDataGridView.ScrollBars = ScrollBars.None;
            manualCollectTypeDataGridView.Size = new Size(422, 46);
            manualCollectTypeDataGridView.StandardTab = true;
            manualCollectTypeDataGridView.TabIndex = 6;
            //
            // typeColumn
            //
            typeColumnCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            typeColumnCellStyle.BackColor = Color.LightGray;
            typeColumn.DefaultCellStyle = typeColumnCellStyle;
            typeColumn.HeaderText = "XXX";
            typeColumn.Name = "typeColumn";
            typeColumn.ReadOnly = true;
            typeColumn.Resizable = DataGridViewTriState.False;
            typeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            typeColumn.Width = 220;
            //
            // sizeColumn
            //
            sizeColumnCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            sizeColumnCellStyle.BackColor = Color.LightGray;
            sizeColumn.DefaultCellStyle = sizeColumnCellStyle;
            sizeColumn.HeaderText = "XXX";
            sizeColumn.MaxInputLength = 2;
            sizeColumn.Name = "sizeColumn";
            sizeColumn.ReadOnly = true;
            sizeColumn.Resizable = DataGridViewTriState.False;
            sizeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            sizeColumn.Width = 130;
            //
            // detailColumn
            //
            detailColumn.HeaderText = "XXX";
            detailColumn.Name = "detailColumn";
            detailColumn.Resizable = DataGridViewTriState.False;
            detailColumn.Width = 70;
            //
            // collectTypeComboBox
            //
            collectTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            collectTypeComboBox.FormattingEnabled = true;
            collectTypeComboBox.Location = new Point(140, 362);
            collectTypeComboBox.Name = "collectTypeComboBox";
            collectTypeComboBox.Size = new Size(130, 20);
            collectTypeComboBox.TabIndex = 10;
            //
            // collectTypeLabel
            //
            collectTypeLabel.Location = new Point(30, 366);
            collectTypeLabel.Name = "collectTypeLabel";
            collectTypeLabel.Size = new Size(100, 16);
            collectTypeLabel.TabIndex = 9;
            collectTypeLabel.Text = "XXX";
            collectTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // timeIntervalUnitComboBox
            //
            timeIntervalUnitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            timeIntervalUnitComboBox.FormattingEnabled = true;
            timeIntervalUnitComboBox.Location = new Point(585, 361);
            timeIntervalUnitComboBox.Name = "timeIntervalUnitComboBox";
            timeIntervalUnitComboBox.Size = new Size(90, 20);
            timeIntervalUnitComboBox.TabIndex = 13;
            //
            // timeIntervalLabel
            //
            timeIntervalLabel.Location = new Point(390, 366);
            timeIntervalLabel.Name = "timeIntervalLabel";
            timeIntervalLabel.Size = new Size(100, 16);
            timeIntervalLabel.TabIndex = 11;
            timeIntervalLabel.Text = "XXX";
            timeIntervalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // autoCollectSizeUnitLabel
            //
            autoCollectSizeUnitLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            autoCollectSizeUnitLabel.Location = new Point(281, 121);
            autoCollectSizeUnitLabel.Name = "autoCollectSizeUnitLabel";
            autoCollectSizeUnitLabel.Size = new Size(70, 16);
            autoCollectSizeUnitLabel.TabIndex = 26;
            autoCollectSizeUnitLabel.Text = "XXX";
            autoCollectSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // autoCollectSizeTextBox
            //
            autoCollectSizeTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            autoCollectSizeTextBox.Location = new Point(176, 120);
            autoCollectSizeTextBox.Name = "autoCollectSizeTextBox";
            autoCollectSizeTextBox.ReadOnly = true;
            autoCollectSizeTextBox.Size = new Size(100, 19);
            autoCollectSizeTextBox.TabIndex = 5;
            autoCollectSizeTextBox.TabStop = false;
            autoCollectSizeTextBox.TextAlign = HorizontalAlignment.Right;
            //
            // autoCollectWarningPictureBox
            //
            autoCollectWarningPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            autoCollectWarningPictureBox.Image = Resources.Warning;
            autoCollectWarningPictureBox.Location = new Point(327, 120);
            autoCollectWarningPictureBox.Margin = new Padding(0);
            autoCollectWarningPictureBox.Name = "autoCollectWarningPictureBox";
            autoCollectWarningPictureBox.Size = new Size(16, 16);
            autoCollectWarningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            autoCollectWarningPictureBox.TabIndex = 31;
            autoCollectWarningPictureBox.TabStop = false;
            //
            // toolTip
            //
            toolTip.AutoPopDelay = 30000;
            toolTip.InitialDelay = 100;
            toolTip.ReshowDelay = 100;
            //
            // autoCollectSizeLabel
            //
            autoCollectSizeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            autoCollectSizeLabel.Location = new Point(88, 121);
            autoCollectSizeLabel.Name = "autoCollectSizeLabel";
            autoCollectSizeLabel.Size = new Size(82, 16);
            autoCollectSizeLabel.TabIndex = 34;
            autoCollectSizeLabel.Text = "XXX";
            autoCollectSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // enableToCollectFromUsedDeviceLabelCheckBox
            //
            enableToCollectFromUsedDeviceLabelCheckBox.AutoSize = true;
            enableToCollectFromUsedDeviceLabelCheckBox.Location = new Point(32, 34);
            enableToCollectFromUsedDeviceLabelCheckBox.Name = "enableToCollectFromUsedDeviceLabelCheckBox";
            enableToCollectFromUsedDeviceLabelCheckBox.Size = new Size(45, 16);
            enableToCollectFromUsedDeviceLabelCheckBox.TabIndex = 0;
            enableToCollectFromUsedDeviceLabelCheckBox.Text = "XXX";
            enableToCollectFromUsedDeviceLabelCheckBox.UseVisualStyleBackColor = true;
            //
            // autoCollectRadioButton
            //
            autoCollectRadioButton.AutoSize = true;
            autoCollectRadioButton.Location = new Point(17, 6);
            autoCollectRadioButton.Name = "autoCollectRadioButton";
            autoCollectRadioButton.Size = new Size(44, 16);
            autoCollectRadioButton.TabIndex = 1;
            autoCollectRadioButton.TabStop = true;
            autoCollectRadioButton.Text = "XXX";
            autoCollectRadioButton.UseVisualStyleBackColor = true;
            //
            // manualCollectRadioButton
            //
            manualCollectRadioButton.AutoSize = true;
            manualCollectRadioButton.Location = new Point(17, 89);
            manualCollectRadioButton.Name = "manualCollectRadioButton";
            manualCollectRadioButton.Size = new Size(44, 16);
            manualCollectRadioButton.TabIndex = 2;
            manualCollectRadioButton.TabStop = true;
            manualCollectRadioButton.Text = "XXX";
            manualCollectRadioButton.UseVisualStyleBackColor = true;
            //
            // autoCollectFromParameterCheckBox
            //
            autoCollectFromParameterCheckBox.AutoSize = true;
            autoCollectFromParameterCheckBox.Location = new Point(72, 78);
            autoCollectFromParameterCheckBox.Name = "autoCollectFromParameterCheckBox";
            autoCollectFromParameterCheckBox.Size = new Size(45, 16);
            autoCollectFromParameterCheckBox.TabIndex = 3;
            autoCollectFromParameterCheckBox.Text = "XXX";
            autoCollectFromParameterCheckBox.UseVisualStyleBackColor = true;
            //
            // deviceManualCollectSizeTextBox
            //
            deviceManualCollectSizeTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            deviceManualCollectSizeTextBox.Location = new Point(148, 48);
            deviceManualCollectSizeTextBox.Name = "deviceManualCollectSizeTextBox";
            deviceManualCollectSizeTextBox.ReadOnly = true;
            deviceManualCollectSizeTextBox.Size = new Size(100, 19);
            deviceManualCollectSizeTextBox.TabIndex = 7;
            deviceManualCollectSizeTextBox.TabStop = false;
            deviceManualCollectSizeTextBox.TextAlign = HorizontalAlignment.Right;
            //
            // deviceManualCollectSizeUnitLabel
            //
            deviceManualCollectSizeUnitLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            deviceManualCollectSizeUnitLabel.Location = new Point(253, 49);
            deviceManualCollectSizeUnitLabel.Name = "deviceManualCollectSizeUnitLabel";
            deviceManualCollectSizeUnitLabel.Size = new Size(70, 16);
            deviceManualCollectSizeUnitLabel.TabIndex = 30;
            deviceManualCollectSizeUnitLabel.Text = "XXX";
            deviceManualCollectSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // deviceIndividualCollectSizeLabel
            //
            deviceIndividualCollectSizeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            deviceIndividualCollectSizeLabel.Location = new Point(60, 49);
            deviceIndividualCollectSizeLabel.Name = "deviceIndividualCollectSizeLabel";
            deviceIndividualCollectSizeLabel.Size = new Size(82, 16);
            deviceIndividualCollectSizeLabel.TabIndex = 33;
            deviceIndividualCollectSizeLabel.Text = "XXX";
            deviceIndividualCollectSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // flowLayoutPanel1
            //
            flowLayoutPanel1.Controls.Add(deviceManualCollectLabel);
            flowLayoutPanel1.Controls.Add(deviceManualCollectButton);
            flowLayoutPanel1.Location = new Point(7, 11);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(357, 29);
            flowLayoutPanel1.TabIndex = 6;
            //
            // deviceManualCollectLabel
            //
            deviceManualCollectLabel.Anchor = AnchorStyles.Left;
            deviceManualCollectLabel.AutoSize = true;
            deviceManualCollectLabel.Location = new Point(3, 8);
            deviceManualCollectLabel.Name = "deviceManualCollectLabel";
            deviceManualCollectLabel.Size = new Size(26, 12);
            deviceManualCollectLabel.TabIndex = 37;
            deviceManualCollectLabel.Text = "XXX";
            deviceManualCollectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // deviceManualCollectButton
            //
            deviceManualCollectButton.Anchor = AnchorStyles.Left;
            deviceManualCollectButton.Location = new Point(35, 3);
            deviceManualCollectButton.Name = "deviceManualCollectButton";
            deviceManualCollectButton.Size = new Size(92, 23);
            deviceManualCollectButton.TabIndex = 2;
            deviceManualCollectButton.Text = "XXX";
            deviceManualCollectButton.UseVisualStyleBackColor = true;
            //
            // deviceIndividualWarningPictureBox
            //
            deviceIndividualWarningPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            deviceIndividualWarningPictureBox.Image = Resources.Warning;
            deviceIndividualWarningPictureBox.Location = new Point(305, 49);
            deviceIndividualWarningPictureBox.Margin = new Padding(0);
            deviceIndividualWarningPictureBox.Name = "deviceIndividualWarningPictureBox";
            deviceIndividualWarningPictureBox.Size = new Size(16, 16);
            deviceIndividualWarningPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            deviceIndividualWarningPictureBox.TabIndex = 36;
            deviceIndividualWarningPictureBox.TabStop = false;
            //
            // deviceManualCollectionSettingGroupBox
            //
            deviceManualCollectionSettingGroupBox.Controls.Add(deviceIndividualWarningPictureBox);
            deviceManualCollectionSettingGroupBox.Controls.Add(flowLayoutPanel1);
            deviceManualCollectionSettingGroupBox.Controls.Add(deviceIndividualCollectSizeLabel);
            deviceManualCollectionSettingGroupBox.Controls.Add(deviceManualCollectSizeUnitLabel);
            deviceManualCollectionSettingGroupBox.Controls.Add(deviceManualCollectSizeTextBox);
            deviceManualCollectionSettingGroupBox.Location = new Point(22, 213);
            deviceManualCollectionSettingGroupBox.Name = "deviceManualCollectionSettingGroupBox";
            deviceManualCollectionSettingGroupBox.Size = new Size(370, 78);
            deviceManualCollectionSettingGroupBox.TabIndex = 7;
            deviceManualCollectionSettingGroupBox.TabStop = false;
            //
            // settingTypePanel
            //
            settingTypePanel.Controls.Add(autoCollectRadioButton);
            settingTypePanel.Controls.Add(manualCollectRadioButton);
            settingTypePanel.Location = new Point(35, 50);
            settingTypePanel.Name = "settingTypePanel";
            settingTypePanel.Size = new Size(500, 110);
            settingTypePanel.TabIndex = 1;
            //
            // sfcDeviceCollectCheckBox
            //
            sfcDeviceCollectCheckBox.AutoSize = true;
            sfcDeviceCollectCheckBox.Location = new Point(72, 98);
            sfcDeviceCollectCheckBox.Name = "sfcDeviceCollectCheckBox";
            sfcDeviceCollectCheckBox.Size = new Size(45, 16);
            sfcDeviceCollectCheckBox.TabIndex = 4;
            sfcDeviceCollectCheckBox.Text = "XXX";
            sfcDeviceCollectCheckBox.UseVisualStyleBackColor = true;
            //
            // SaveTargetPanel
            //
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(deviceManualCollectionSettingGroupBox);
            Controls.Add(autoCollectFromParameterCheckBox);
            Controls.Add(sfcDeviceCollectCheckBox);
            Controls.Add(enableToCollectFromUsedDeviceLabelCheckBox);
            Controls.Add(autoCollectSizeLabel);
            Controls.Add(autoCollectWarningPictureBox);
            Controls.Add(autoCollectSizeUnitLabel);
            Controls.Add(autoCollectSizeTextBox);
            Controls.Add(cycleIntervalGroupLabel);
            Controls.Add(deviceLabelCollectGroupLabel);
            Controls.Add(timeIntervalTextBox);
            Controls.Add(deviceLabelCollectTargetListButton);
            Controls.Add(manualCollectTypeDataGridView);
            Controls.Add(collectTypeComboBox);
            Controls.Add(collectTypeLabel);
            Controls.Add(timeIntervalUnitComboBox);
            Controls.Add(timeIntervalLabel);
            Controls.Add(settingTypePanel);
            Name = "SaveTargetPanel";
            Size = new Size(698, 400);
            ((System.ComponentModel.ISupportInitialize)(manualCollectTypeDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(autoCollectWarningPictureBox)).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(deviceIndividualWarningPictureBox)).EndInit();
            deviceManualCollectionSettingGroupBox.ResumeLayout(false);
            deviceManualCollectionSettingGroupBox.PerformLayout();
            settingTypePanel.ResumeLayout(false);
            settingTypePanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion デザイナ
    }
}
