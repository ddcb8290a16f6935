/*
 * A WinForms user control for editing the detail part of a SavePathSetting: a date-time block, a
 * trigger-comment flag, a format text, a numeric-data grid and a string-data grid, with the
 * model's Example shown read-only at the bottom. The owner builds it with the model, calls
 * LoadResources once so the combo items and the grid binding exist, and then calls RefreshDisplay
 * to copy the model into the controls. Each user edit is passed to a Change method on the model,
 * and the result enum it returns decides whether an information message is shown and the control
 * is reset from the model. After most edits the format and example boxes are re-read from the
 * model, and Edited is set true.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.View.Helper;
#endregion Using

namespace Recording.UserInterfaceLayer.View.Setting.SavePath
{
    internal class SavePathDetailControl : UserControl
    {
        #region private member
        private const bool EditedDefault = false;
        /// <summary>
        /// Choices for the numeric-display combo column, in dropdown order. LoadResources binds it
        /// by the property names "Display" and "Value", so each cell's value is a
        /// NumericDisplayType and not the shown text.
        /// </summary>
        private readonly List<NumericDisplay> numericDisplayList = new List<NumericDisplay>
        {
            new NumericDisplay(
                SavePathNumericData.NumericDisplayType.Decimal,
                Properties.UIResources.UI_00170025),
            new NumericDisplay(
                SavePathNumericData.NumericDisplayType.Hexadecimal,
                Properties.UIResources.UI_00170026),
        };
        #endregion private member

        #region Designer member
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label dataLabel;
        private System.Windows.Forms.Label formatLabel;
        private Recording.UserInterfaceLayer.Common.CustomComboBox dateTypeComboBox;
        private System.Windows.Forms.Label dateTypeLabel;
        private System.Windows.Forms.Label dateFormatLabel;
        private Recording.UserInterfaceLayer.Common.CustomTextBox pathExampleTextBox;
        private System.Windows.Forms.CheckBox dateTimeCheckBox;
        private Recording.UserInterfaceLayer.Common.CustomDataGridView dataGridView;
        private System.Windows.Forms.Label pathExampleLabel;
        private Recording.UserInterfaceLayer.Common.CustomTextBox dateFormatTextBox;
        private Recording.UserInterfaceLayer.Common.CustomTextBox formatTextBox;
        private System.Windows.Forms.Panel gridSeparatorPanel;
        private System.Windows.Forms.CheckBox triggerCommentCheckBox;
        private System.Windows.Forms.Label stringDataLabel;
        private Recording.UserInterfaceLayer.Common.CustomDataGridView stringDataGridView;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNumData;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDevice;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvNumDisp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDegit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sdgvCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdgvStringData;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdgvDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdgvDataTypeDisp;
        private System.Windows.Forms.DataGridViewTextBoxColumn sdgvStringNum;
        #endregion Designer member

        #region public member
        /// <summary>
        /// Set once by the constructor. Every handler reads and writes the setting through this
        /// reference, and the controls only mirror it, so the model is the source of truth after
        /// each change.
        /// </summary>
        public SavePathSetting Model { get; private set; }
        /// <summary>
        /// Handlers set this to true on user edits, including edits the model later rejects.
        /// Nothing in this control sets it back to false; the owner reads it and resets it.
        /// </summary>
        public bool Edited { get; set; }
        #endregion public member

        #region AddDetailInfo
        /// <summary>
        /// Only builds the controls and stores the model. No model values are shown until
        /// LoadResources and then RefreshDisplay are called.
        /// </summary>
        public SavePathDetailControl(SavePathSetting model)
        {
            InitializeComponent();

            this.Model = model;
        }
        #endregion AddDetailInfo

        #region Public Method
        /// <summary>
        /// Fills every label, header and the date-type combo from UIResources, replacing the "xxx"
        /// placeholders set by the designer, and binds the numeric-display column. Call it before
        /// RefreshDisplay: that method selects a combo index and writes NumericDisplayType values
        /// into combo cells, and both need the items added here.
        /// </summary>
        public void LoadResources()
        {
            //フォルダ例
            this.pathExampleLabel.Text = Properties.UIResources.UI_00170012;
            //日時状態
            this.dateTimeCheckBox.Text = Properties.UIResources.UI_00170013;
            this.dateTypeLabel.Text = Properties.UIResources.UI_00170014;
            // Items.Add appends, so each call adds these two entries again. Their order must
            // follow the SavePathDateTimeType values, because RefreshDisplay uses the enum as
            // SelectedIndex and DateTypeComboBox_SelectionChanging casts the index back to the
            // enum.
            this.dateTypeComboBox.Items.Add(Properties.UIResources.UI_00170015);
            this.dateTypeComboBox.Items.Add(Properties.UIResources.UI_00170016);
            this.dateFormatLabel.Text = Properties.UIResources.UI_00170017;
            //状態
            this.dataLabel.Text = Properties.UIResources.UI_00170018;
            //フォーマット
            this.formatLabel.Text = Properties.UIResources.UI_00170028;
            // トリガコメント
            this.triggerCommentCheckBox.Text = Properties.UIResources.UI_00170030;
            //文字表示
            this.stringDataLabel.Text = Properties.UIResources.UI_00170031;
            //状態
            this.dgvCheck.HeaderText = Properties.UIResources.UI_00170019;
            this.dgvNumData.HeaderText = Properties.UIResources.UI_00170020;
            this.dgvDevice.HeaderText = Properties.UIResources.UI_00170023;
            this.dgvNumDisp.HeaderText = Properties.UIResources.UI_00170024;
            this.dgvDegit.HeaderText = Properties.UIResources.UI_00170027;
            // This fetches the same column object as dgvNumDisp by looking up its name. With
            // ValueMember "Value", a cell holds a NumericDisplayType while the cell shows the
            // Display text, so RefreshDataGridViewRowValue can store the model's enum directly.
            DataGridViewComboBoxColumn comboBoxColumn = this.dataGridView.Columns[this.dgvNumDisp.Name] as DataGridViewComboBoxColumn;
            comboBoxColumn.DisplayMember = "Display";
            comboBoxColumn.ValueMember = "Value";
            comboBoxColumn.DataSource = this.numericDisplayList;
            //状態
            this.sdgvCheck.HeaderText = Properties.UIResources.UI_00170019;
            this.sdgvStringData.HeaderText = Properties.UIResources.UI_00170032;
            this.sdgvDevice.HeaderText = Properties.UIResources.UI_00170023;
            this.sdgvDataTypeDisp.HeaderText = Properties.UIResources.UI_00170033;
            this.sdgvStringNum.HeaderText = Properties.UIResources.UI_00170034;
        }

        /// <summary>
        /// Copies the whole model into the controls and rebuilds both grids from scratch. It can be
        /// called again after the model changes elsewhere.
        /// </summary>
        public void RefreshDisplay()
        {
            // 日時状態
            this.dateTimeCheckBox.Checked = this.Model.DetailData.DateTimeData.Enabled;
            // The enabled state of the date controls is set from the check state just applied, so
            // the date type and format fields are greyed out while the date time is off.
            this.RefreshDateTimeEnabled(this.dateTimeCheckBox.Checked);
            this.dateTypeComboBox.SelectedIndex = (int)this.Model.DetailData.DateTimeData.TimeType;
            this.dateFormatTextBox.Text = this.Model.DetailData.DateTimeData.DateTimeFormat;
            // トリガコメント
            this.triggerCommentCheckBox.CheckedChanged -= this.TriggerCommentCheckBox_CheckedChanged;
            // The handler is detached for this assignment, so loading the model value neither
            // calls ChangeTriggerComment nor marks the control as edited.
            this.triggerCommentCheckBox.Checked = this.Model.DetailData.TriggerComment;
            this.triggerCommentCheckBox.CheckedChanged += this.TriggerCommentCheckBox_CheckedChanged;

            // フォーマット
            this.formatTextBox.Text = this.Model.DetailData.Format;
            //フォルダ例
            this.pathExampleTextBox.Text = this.Model.Example;

            //数値状態
            this.RefreshDataGridViewItems();
            //文字列状態
            this.RefreshStringDataGridViewItems();
        }
        #endregion Public Method

        #region Private Method
        /// <summary>
        /// 日時有効状態更新
        /// </summary>
        private void RefreshDateTimeEnabled(bool enabled)
        {
            // Disabling the date type and format controls does not change the model's values; they
            // stay and show again when the box is re-checked.
            this.dateTypeLabel.Enabled = enabled;
            this.dateTypeComboBox.Enabled = enabled;
            this.dateFormatLabel.Enabled = enabled;
            this.dateFormatTextBox.Enabled = enabled;
        }

        /// <summary>
        /// 数値状態更新（Check状態）
        /// </summary>
        private void RefeshDataGridViewEnabled(bool enabled, int index)
        {
            // Called for each row after its values are written, so the display-type and digit
            // cells follow the row's Enabled flag.
            if (enabled)
            {
                this.EnabledDataGridView(index);
            }
            else
            {
                this.DisableDataGridView(index);
            }
        }

        /// <summary>
        /// 有効
        /// </summary>
        /// <param name="index"></param>
        private void EnabledDataGridView(int index)
        {
            // Only the display-type and digit cells change. The name and device columns are always
            // read-only and grey by their column style.
            this.dataGridView.Rows[index].Cells[this.dgvNumDisp.Index].ReadOnly = false;
            this.dataGridView.Rows[index].Cells[this.dgvDegit.Index].ReadOnly = false;
            this.dataGridView.Rows[index].Cells[this.dgvNumDisp.Index].Style.BackColor = System.Drawing.Color.White;
            this.dataGridView.Rows[index].Cells[this.dgvDegit.Index].Style.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// 無効
        /// </summary>
        /// <param name="index"></param>
        private void DisableDataGridView(int index)
        {
            this.dataGridView.Rows[index].Cells[this.dgvNumDisp.Index].ReadOnly = true;
            this.dataGridView.Rows[index].Cells[this.dgvDegit.Index].ReadOnly = true;
            this.dataGridView.Rows[index].Cells[this.dgvNumDisp.Index].Style.BackColor = System.Drawing.Color.LightGray;
            this.dataGridView.Rows[index].Cells[this.dgvDegit.Index].Style.BackColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// DataGridView一覧更新
        /// </summary>
        private void RefreshDataGridViewItems()
        {
            // The CellValueChanged handler stays attached during this rebuild. It ignores these
            // writes because it acts only while the current cell is dirty. Row i is added for item
            // i of NumericData, and the handlers rely on that when they index the list with
            // e.RowIndex.
            this.dataGridView.Rows.Clear();
            foreach (var numericModel in this.Model.DetailData.NumericData)
            {
                var index = this.dataGridView.Rows.Add();
                // The Tag holds the model item, so RefreshDataGridViewRowValue can redraw a row
                // from its index alone.
                this.dataGridView.Rows[index].Tag = numericModel;
                this.RefreshDataGridViewRowValue(index);
            }
        }

        /// <summary>
        /// DataGridView一覧更新
        /// </summary>
        private void RefreshStringDataGridViewItems()
        {
            // Here the handler is detached while rows are cleared and filled, and attached again
            // at the end. Row i still maps to StringData item i.
            this.stringDataGridView.CellValueChanged -= this.StringDataGridView_CellValueChanged;
            this.stringDataGridView.Rows.Clear();
            foreach (var stringModel in this.Model.DetailData.StringData)
            {
                var index = this.stringDataGridView.Rows.Add();
                this.stringDataGridView.Rows[index].Tag = stringModel;
                this.RefreshStringDataGridViewRowValue(index);
            }
            this.stringDataGridView.CellValueChanged += this.StringDataGridView_CellValueChanged;
        }

        /// <summary>
        /// 行の表示を更新
        /// </summary>
        /// <param name="index"></param>
        private void RefreshDataGridViewRowValue(int index)
        {
            // The values passed to SetValues must follow the column order given to
            // Columns.AddRange: check, name, device, display, digit. Otherwise values land in the
            // wrong cells or fail to match the combo items.
            SavePathNumericData numericData = this.dataGridView.Rows[index].Tag as SavePathNumericData;
            this.dataGridView.Rows[index].SetValues(
                numericData.Enabled,
                numericData.Name,
                numericData.Device,
                numericData.NumericDisplay,
                numericData.Degit
                );
            // Redrawing a row also resets the read-only state and colours, so after a rejected
            // check change the cells match the model again.
            this.RefeshDataGridViewEnabled(numericData.Enabled, index);
        }

        /// <summary>
        /// 行の表示を更新
        /// </summary>
        /// <param name="index"></param>
        private void RefreshStringDataGridViewRowValue(int index)
        {
            // Same row layout as the numeric grid, except the data-type column always shows the
            // same resource text and only the string-number cell follows Enabled.
            var setting = this.stringDataGridView.Rows[index];
            var stringData = setting.Tag as SavePathStringData;
            setting.SetValues(
                stringData.Enabled,
                stringData.Name,
                stringData.Device,
                Properties.UIResources.UI_00170035,
                stringData.StringNum
                );
            // Only the string-number cell can be edited; the other columns are read-only by their
            // column definition.
            var cell = setting.Cells[this.sdgvStringNum.Index];
            if (stringData.Enabled)
            {
                ChangeEnabledDataGridViewCell(cell, true);
            }
            else
            {
                ChangeEnabledDataGridViewCell(cell, false);
            }
        }

        /// <summary>
        /// 無効時は背景色をグレーにする
        /// </summary>
        private static void ChangeEnabledDataGridViewCell(DataGridViewCell targetCell, bool enabled)
        {
            // Read-only plus a grey background marks a disabled cell. White is set explicitly so a
            // re-enabled cell does not keep the grey.
            if (enabled)
            {
                targetCell.ReadOnly = false;
                targetCell.Style.BackColor = System.Drawing.Color.White;
            }
            else
            {
                targetCell.ReadOnly = true;
                targetCell.Style.BackColor = System.Drawing.Color.LightGray;
            }
        }

        /// <summary>
        /// 桁数を変更する
        /// </summary>
        /// <param name="degit"></param>
        /// <param name="index"></param>
        private bool ChangeDegit(string degit, int index)
        {
            // Returns true only when the model accepted the new digit count. On false, a message
            // has already been shown and CellValidating cancels the edit.
            ushort degitValue;
            // Parsing fails for empty text or a value above 65535. The KeyPress filter blocks
            // other characters, but pasted text can still reach this point. This parse uses the
            // current culture, unlike ChangeStringNum.
            if (!ushort.TryParse(degit, out degitValue))
            {
                string message;
                // The message arguments depend on the row's current display type: 2 and 10 for
                // Decimal, 2 and 8 otherwise. These are the same pairs used below for the model's
                // DecRangeError and HexRangeError.
                if (SavePathNumericData.NumericDisplayType.Decimal == this.Model.DetailData.NumericData[index].NumericDisplay)
                {
                    message = string.Format(
                        CultureInfo.InvariantCulture,
                        Recording.Properties.UIMessages.MI_00000002,
                        2,
                        10);

                }
                else
                {
                    message = string.Format(
                        CultureInfo.InvariantCulture,
                        Recording.Properties.UIMessages.MI_00000002,
                        2,
                        8);
                }
                MessageHelper.ShowInformationMessage(this, message);
                return false;
            }
            // The parsed value goes to the model, which checks it against the row's display type
            // and reports the outcome. For example, "5" parses to 5 and then succeeds or fails on
            // the model's rules.
            SavePathNumericData.ChangeDegitResult changeDegitResult =
                this.Model.DetailData.NumericData[index].ChangeDegit(degitValue);
            if (SavePathNumericData.ChangeDegitResult.Success == changeDegitResult)
            {
                //正常終了
                return true;
            }

            string informationMessage;
            if (SavePathNumericData.ChangeDegitResult.DecRangeError == changeDegitResult)
            {
                informationMessage = string.Format(
                   CultureInfo.InvariantCulture,
                   Recording.Properties.UIMessages.MI_00000002,
                   2,
                   10);
            }
            else if (SavePathNumericData.ChangeDegitResult.HexRangeError == changeDegitResult)
            {
                informationMessage = string.Format(
                   CultureInfo.InvariantCulture,
                   Recording.Properties.UIMessages.MI_00000002,
                   2,
                   8);
            }
            else
            {
                // Any other failure result, such as one the model adds later, gets the MI_00170003
                // message with 64, the same one used elsewhere for an overlong save path.
                informationMessage = string.Format(
                       CultureInfo.InvariantCulture,
                       Recording.Properties.UIMessages.MI_00170003,
                       64);
            }

            MessageHelper.ShowInformationMessage(this, informationMessage);
            return false;
        }

        /// <summary>
        /// 文字列番号を変更する
        /// </summary>
        /// <param name="stringNumStr">文字列番号</param>
        /// <param name="index">インデックス</param>
        /// <returns>変更結果</returns>
        private SavePathStringData.ChangeStringNumResult ChangeStringNum(string stringNumStr, int index)
        {
            // Parse failure is reported as RangeError, so the caller shows the same message for
            // text that will not parse as for a number the model rejects.
            ushort stringNum;
            if (!ushort.TryParse(stringNumStr, NumberStyles.Integer, CultureInfo.InvariantCulture, out stringNum))
            {
                return SavePathStringData.ChangeStringNumResult.RangeError;
            }
            // On success the model item holds the new number. CellValueChanged then only redraws
            // the row.
            return this.Model.DetailData.StringData[index].ChangeStringNum(stringNum);
        }
        #endregion Private Method

        #region Control Event
        #region 日時設定
        #region Check変更
        /// <summary>
        /// Runs for user clicks and also when Checked is set in code, including the reset below,
        /// which runs this handler again with the model's current value.
        /// </summary>
        private void DateTimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.Edited = true;
            //日時フォーマットに変更
            var resultChangeFormat = this.Model.DetailData.DateTimeData.ChangeEnabled(this.dateTimeCheckBox.Checked);
            if (SavePathDetailData.ChangeFormatResult.Success != resultChangeFormat)
            {
                // FormatLengthOver gets MI_00170006 with 34, the same 34-character cap
                // FormatTextBox_TextChanging applies. Any other failure gets the save-path-length
                // message with 64.
                if (SavePathDetailData.ChangeFormatResult.FormatLengthOver == resultChangeFormat)
                {
                    var message = string.Format(
                                   CultureInfo.InvariantCulture,
                                   Recording.Properties.UIMessages.MI_00170006,
                                   34);
                    MessageHelper.ShowInformationMessage(this, message);
                    // Puts the box back to the model's state. Setting Checked here runs this
                    // handler again.
                    this.dateTimeCheckBox.Checked = this.Model.DetailData.DateTimeData.Enabled;
                }
                else
                {
                    var message = string.Format(
                                   CultureInfo.InvariantCulture,
                                   Recording.Properties.UIMessages.MI_00170003,
                                   64);
                    MessageHelper.ShowInformationMessage(this, message);
                    this.dateTimeCheckBox.Checked = this.Model.DetailData.DateTimeData.Enabled;
                }
            }

            // These three steps run on success and on failure, so the format, example and enabled
            // state always reflect the model afterwards.
            this.formatTextBox.Text = this.Model.DetailData.Format;
            this.pathExampleTextBox.Text = this.Model.Example;
            this.RefreshDateTimeEnabled(this.dateTimeCheckBox.Checked);
        }

        #endregion Check変更
        #region 年月日変更
        private void DateTypeComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            this.Edited = true;

            // The selected index is cast to SavePathDateTimeType, so it depends on the item order
            // set in LoadResources. The example box is not refreshed here.
            this.Model.DetailData.DateTimeData.ChangeTimeType((SavePathDateTimeData.SavePathDateTimeType)this.dateTypeComboBox.SelectedIndex);
        }
        #endregion 年月日変更

        #region 日時書式(TextChanging)
        /// <summary>
        /// 変更中
        /// </summary>
        private void DateTimeFormatTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Proposed text over 24 characters is refused, matching the box's MaxLength of 24.
            // Cancelling leaves the box text unchanged.
            if (24 < e.NextText.Length)
            {
                e.Cancel = true;
                return;
            }

            //文字列チェック
            if (!SavePathDateTimeData.CheckStringDateTimeFormat(e.NextText))
            {
                // Text containing characters that SavePathDateTimeData.CheckStringDateTimeFormat
                // rejects is refused before it reaches the box or the model.
                e.Cancel = true;
                return;
            }

            // Edited is set only for text that passed both checks.
            this.Edited = true;
        }
        #endregion 日時書式

        #region 日時書式(TextChanged)
        /// <summary>
        /// 変更後
        /// </summary>
        private void DateTimeFormatTextBox_TextChanged(object sender, EventArgs e)
        {
            // The comparison skips the model call when the box already holds the model's value, as
            // after RefreshDisplay or after Validated restores the text.
            if (this.dateFormatTextBox.Text != this.Model.DetailData.DateTimeData.DateTimeFormat)
            {
                this.Edited = true;
                // On failure the model is not updated from this text, so the box and the model can
                // differ while typing. The example is cleared rather than left showing a path for
                // the old format.
                if (SavePathDateTimeData.ChangeDateTimeFormatResult.Success != this.Model.DetailData.DateTimeData.ChangeDateTimeFormat(this.dateFormatTextBox.Text))
                {
                    this.pathExampleTextBox.Text = string.Empty;
                    return;
                }
            }
            // Reached when the text equals the model's value or was accepted, so the example is
            // always recomputed by the model.
            this.pathExampleTextBox.Text = this.Model.Example;
        }
        #endregion 日時書式

        #region 日時書式(Validated)
        /// <summary>
        /// 日時書式フォーカスアウト
        /// </summary>
        private void DateTimeFormatTextBox_Validated(object sender, EventArgs e)
        {
            // Submits the text again on leaving the box. Only this step turns a failure into a
            // message, because TextChanged only clears the example.
            SavePathDateTimeData.ChangeDateTimeFormatResult changeDateTimeFormatResult = this.Model.DetailData.DateTimeData.ChangeDateTimeFormat(this.dateFormatTextBox.Text);
            // For each of the three handled failures, the box gets the model's DateTimeFormat back
            // and focus returns to it. Setting the text runs TextChanged, which then finds the box
            // equal to the model.
            if (SavePathDateTimeData.ChangeDateTimeFormatResult.SavePathLengthOver == changeDateTimeFormatResult)
            {
                var message = string.Format(
                CultureInfo.InvariantCulture,
                Recording.Properties.UIMessages.MI_00170003,
                64);
                MessageHelper.ShowInformationMessage(this, message);
                this.dateFormatTextBox.Text = this.Model.DetailData.DateTimeData.DateTimeFormat;
                this.dateFormatTextBox.Focus();
            }
            else if (SavePathDateTimeData.ChangeDateTimeFormatResult.StringIsEmpty == changeDateTimeFormatResult)
            {
                var message = string.Format(
                            CultureInfo.InvariantCulture,
                            Recording.Properties.UIMessages.MI_00000005,
                            Recording.Properties.UIResources.UI_00170029);
                MessageHelper.ShowInformationMessage(this, message);
                this.dateFormatTextBox.Text = this.Model.DetailData.DateTimeData.DateTimeFormat;
                this.dateFormatTextBox.Focus();
            }
            else if (SavePathDateTimeData.ChangeDateTimeFormatResult.NotIncludeDateTime == changeDateTimeFormatResult)
            {
                // NotIncludeDateTime shows MI_00170004 with no arguments. Results not listed here,
                // including Success, fall through to the example refresh.
                MessageHelper.ShowInformationMessage(
                    this,
                    Recording.Properties.UIMessages.MI_00170004);
                this.dateFormatTextBox.Text = this.Model.DetailData.DateTimeData.DateTimeFormat;
                this.dateFormatTextBox.Focus();
            }

            this.pathExampleTextBox.Text = this.Model.Example;
        }
        #endregion 日時書式
        #endregion 日時状態

        #region フォーマット(TextChanging)
        /// <summary>
        /// 変更中
        /// </summary>
        private void FormatTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Format text is capped at 34 characters here, although the box's MaxLength is 100.
            // Longer proposed text is refused.
            if (34 < e.NextText.Length)
            {
                e.Cancel = true;
                return;
            }

            //文字列チェック
            if (!SavePathDetailData.CheckStringFormat(e.NextText))
            {
                // Characters that SavePathDetailData.CheckStringFormat rejects never reach the
                // box.
                e.Cancel = true;
                return;
            }

            this.Edited = true;
        }
        #endregion フォーマット(TextChanging)

        #region フォーマット(TextChanged)
        /// <summary>
        /// 変更後
        /// </summary>
        private void FormatTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the date-format box: ChangeFormat is called only when the text
            // differs from the model, and a failure only clears the example until Validated
            // reports it.
            if (this.formatTextBox.Text != this.Model.DetailData.Format)
            {
                this.Edited = true;
                if (SavePathDetailData.ChangeFormatResult.Success != this.Model.DetailData.ChangeFormat(this.formatTextBox.Text))
                {
                    this.pathExampleTextBox.Text = string.Empty;
                    return;
                }
            }
            this.pathExampleTextBox.Text = this.Model.Example;
        }
        #endregion フォーマット(TextChanged)

        #region フォーマット(Validated)
        /// <summary>
        /// フォーマットフォーカスアウト
        /// </summary>
        private void FormatTextBox_Validated(object sender, EventArgs e)
        {
            // Only the failure cases listed in the switch show a message and reset the box. Every
            // other result leaves the text as typed.
            string message = string.Empty;
            // ChangeFormat is called again on leaving the box, even if TextChanged already applied
            // the same text.
            switch (this.Model.DetailData.ChangeFormat(this.formatTextBox.Text))
            {
                case SavePathDetailData.ChangeFormatResult.ReservedWordError:
                    //利用できない記号の場合
                    message = Recording.Properties.UIMessages.MI_00170005;
                    break;
                // Each CheckOn...Nothing case formats MI_00170000 with the token passed five
                // times. <DATETIME> and <TCOMMENT> go with the date time and trigger comment,
                // <DATA1> and <DATA2> with the numeric-data cases, and <DATA3> and <DATA4> with
                // the string-data cases.
                case SavePathDetailData.ChangeFormatResult.DateTimeCheckOnFormatNothig:
                    //フォーマットにDateTimeの記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<DATETIME>",
                                "<DATETIME>",
                                "<DATETIME>",
                                "<DATETIME>",
                                "<DATETIME>");
                    break;
                case SavePathDetailData.ChangeFormatResult.TriggerCommentCheckOnFormatNothing:
                    //フォーマットにTriggerCommentの記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<TCOMMENT>",
                                "<TCOMMENT>",
                                "<TCOMMENT>",
                                "<TCOMMENT>",
                                "<TCOMMENT>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData1CheckOnFormatNothig:
                    //フォーマットにDate1の記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<DATA1>",
                                "<DATA1>",
                                "<DATA1>",
                                "<DATA1>",
                                "<DATA1>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData2CheckOnFormatNothig:
                    //フォーマットにDate2の記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<DATA2>",
                                "<DATA2>",
                                "<DATA2>",
                                "<DATA2>",
                                "<DATA2>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData3CheckOnFormatNothing:
                    //フォーマットにString3の記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<DATA3>",
                                "<DATA3>",
                                "<DATA3>",
                                "<DATA3>",
                                "<DATA3>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData4CheckOnFormatNothing:
                    //フォーマットにString4の記載が無い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170000,
                                "<DATA4>",
                                "<DATA4>",
                                "<DATA4>",
                                "<DATA4>",
                                "<DATA4>");
                    break;
                // Each CheckOff...Exist case uses MI_00170001 with the same token passed four
                // times.
                case SavePathDetailData.ChangeFormatResult.DateTimeCheckOffFormatExist:
                    //フォーマットにDateTimeが無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<DATETIME>",
                                "<DATETIME>",
                                "<DATETIME>",
                                "<DATETIME>");
                    break;
                case SavePathDetailData.ChangeFormatResult.TriggerCommentCheckOffFormatExist:
                    //フォーマットにTriggerCommentが無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<TCOMMENT>",
                                "<TCOMMENT>",
                                "<TCOMMENT>",
                                "<TCOMMENT>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData1CheckOffFormatExist:
                    //フォーマットにNum1が無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<DATA1>",
                                "<DATA1>",
                                "<DATA1>",
                                "<DATA1>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData2CheckOffFormatExist:
                    //フォーマットにNum2が無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<DATA2>",
                                "<DATA2>",
                                "<DATA2>",
                                "<DATA2>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData3CheckOffFormatExist:
                    //フォーマットにString3が無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<DATA3>",
                                "<DATA3>",
                                "<DATA3>",
                                "<DATA3>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData4CheckOffFormatExist:
                    //フォーマットにString4が無効の状態で記載されている場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170001,
                                "<DATA4>",
                                "<DATA4>",
                                "<DATA4>",
                                "<DATA4>");
                    break;
                // Each Duplicate case uses MI_00170002 with the token passed once.
                case SavePathDetailData.ChangeFormatResult.DateTimeDuplicate:
                    //フォーマットにDateTimeが２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<DATETIME>");
                    break;
                case SavePathDetailData.ChangeFormatResult.TriggerCommentDuplicate:
                    //フォーマットにTriggerCommentが２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<TCOMMENT>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData1Duplicate:
                    //フォーマットにNum1が２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<DATA1>");
                    break;
                case SavePathDetailData.ChangeFormatResult.NumData2Duplicate:
                    //フォーマットにNum2が２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<DATA2>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData3Duplicate:
                    //フォーマットにString3が２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<DATA3>");
                    break;
                case SavePathDetailData.ChangeFormatResult.StringData4Duplicate:
                    //フォーマットにString4が２つ以上の記載がある場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170002,
                                "<DATA4>");
                    break;
                case SavePathDetailData.ChangeFormatResult.SavePathLengthOver:
                    //パスが長い場合
                    message = string.Format(
                                CultureInfo.InvariantCulture,
                                Recording.Properties.UIMessages.MI_00170003,
                                64);
                    break;
                // These results return without a message or reset, so the box keeps the typed text
                // whether or not the model took it.
                case SavePathDetailData.ChangeFormatResult.NotArrowCharacterUse:
                case SavePathDetailData.ChangeFormatResult.FormatLengthOver:
                case SavePathDetailData.ChangeFormatResult.Success:
                default:
                    return;
            }

            // After a reported failure the box is refilled from the model's Format, which runs
            // TextChanged; the example is refreshed and focus is returned to the box.
            MessageHelper.ShowInformationMessage(this, message);
            this.formatTextBox.Text = this.Model.DetailData.Format;
            this.pathExampleTextBox.Text = this.Model.Example;
            this.formatTextBox.Focus();
        }
        #endregion フォーマット(Validated)

        #region 数値データ
        #region 数値データ(DataGridViewCheckBoxCurrentCellDirtyStateChanged)
        /// <summary>
        /// A checkbox cell normally commits only when the user leaves it. Committing as soon as it
        /// turns dirty makes CellValueChanged fire on the click itself.
        /// </summary>
        private void DataGridVie_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (this.dataGridView.IsCurrentCellDirty)
            {
                // CurrentCellAddress.X is the column index. Only the check column is committed
                // early; the combo and digit cells commit on leaving the cell.
                if (this.dgvCheck.Index == this.dataGridView.CurrentCellAddress.X)
                {
                    //CheckBoxClum
                    this.dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
        }
        #endregion 数値データ(DataGridViewCheckBoxCurrentCellDirtyStateChanged)

        #region 数値データ(CellValueChanged)
        /// <summary>
        /// 値変更
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Reacting only while the current cell is dirty separates user edits from the row
            // rewrites done by RefreshDataGridViewRowValue and RefreshDataGridViewItems.
            if (this.dataGridView.IsCurrentCellDirty)
            {
                //状態
                if (this.dgvCheck.Index == e.ColumnIndex)
                {
                    // Edited is set before the model call, so it is true even when the model
                    // rejects the change.
                    this.Edited = true;
                    var value = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // The row index is used directly as the NumericData index, which relies on the
                    // rows being built in list order. The value is a bool because the column is a
                    // checkbox column.
                    var resultChangeFormat = this.Model.DetailData.NumericData[e.RowIndex].ChangeEnabled((bool)value);
                    if (SavePathDetailData.ChangeFormatResult.Success != resultChangeFormat)
                    {
                        // FormatLengthOver gets MI_00170006 with 34. Any other failure gets
                        // MI_00170003 with 64. In both cases the edit is ended before the row is
                        // redrawn.
                        if (SavePathDetailData.ChangeFormatResult.FormatLengthOver == resultChangeFormat)
                        {
                            var message = string.Format(
                                           CultureInfo.InvariantCulture,
                                           Recording.Properties.UIMessages.MI_00170006,
                                           34);
                            MessageHelper.ShowInformationMessage(this, message);
                            this.dataGridView.EndEdit();
                        }
                        else
                        {
                            var message = string.Format(
                                           CultureInfo.InvariantCulture,
                                           Recording.Properties.UIMessages.MI_00170003,
                                           64);
                            MessageHelper.ShowInformationMessage(this, message);
                            this.dataGridView.EndEdit();
                        }
                    }
                    // Redrawing from the model resets the checkbox to the model's value after a
                    // rejection and updates which cells are editable. The format is re-read
                    // because ChangeEnabled reports a format result.
                    this.RefreshDataGridViewRowValue(e.RowIndex);
                    this.formatTextBox.Text = this.Model.DetailData.Format;
                    this.pathExampleTextBox.Text = this.Model.Example;
                }
                else if (this.dgvNumDisp.Index == e.ColumnIndex)
                {//数値表示
                    this.Edited = true;
                    var value = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // The cast works because the combo column's ValueMember maps each item to its
                    // NumericDisplayType. The result of ChangeNumericDisplay is not checked, and
                    // the row is simply redrawn from the model.
                    this.Model.DetailData.NumericData[e.RowIndex].ChangeNumericDisplay((SavePathNumericData.NumericDisplayType)value);
                    this.RefreshDataGridViewRowValue(e.RowIndex);
                    this.pathExampleTextBox.Text = this.Model.Example;
                }
                else if (this.dgvDegit.Index == e.ColumnIndex)
                {//桁数
                    // The model was already updated in CellValidating through ChangeDegit, so this
                    // only redraws the row and the example.
                    this.RefreshDataGridViewRowValue(e.RowIndex);
                    this.pathExampleTextBox.Text = this.Model.Example;
                }
            }
        }
        #endregion 数値データ(CellValueChanged)

        #region 数値データ(CellValidating)
        /// <summary>
        /// セル出力検証イベント
        /// </summary>
        private void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // New-row and not-dirty cells are skipped, so moving through the digit column without
            // typing does not call the model.
            DataGridView senderGrid = (DataGridView)sender;
            if (e.RowIndex == senderGrid.NewRowIndex || !senderGrid.IsCurrentCellDirty)
            {
                return;
            }
            if (this.dgvDegit.Index == e.ColumnIndex)
            {
                this.Edited = true;
                // FormattedValue is the text the user typed, before it is stored in the cell.
                if (!this.ChangeDegit(e.FormattedValue.ToString(), e.RowIndex))
                {
                    // Cancel keeps focus in the cell, and CancelEdit puts back the cell's previous
                    // value, so a rejected digit count never reaches CellValueChanged.
                    e.Cancel = true;
                    senderGrid.CancelEdit();
                }
            }
        }
        #endregion 数値データ(CellValidating)

        #region 数値データ(EditingControlShowing)
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Combo cells use a different editing control, so the cast gives null for them. In
            // this grid, the digit column is the only editable text column.
            DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
            if (tb != null)
            {
                DataGridView dataGridView = (DataGridView)sender;
                if (this.dgvDegit.Index == dataGridView.CurrentCell.OwningColumn.Index)
                {
                    // The editing control is reused between edits. Removing the handler before
                    // adding it keeps it attached once, so a key is not filtered several times.
                    tb.KeyPress -= new KeyPressEventHandler(this.DataGridViewDegit_KeyPress);
                    tb.KeyPress += new KeyPressEventHandler(this.DataGridViewDegit_KeyPress);
                }
            }
        }

        /// <summary>
        /// セルの文字入力制限
        /// </summary>
        private void DataGridViewDegit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlキーが押されているかどうかを調べる
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl+C等の場合は無視
                return;
            }
            // Only digits and backspace get through; any other key is dropped by setting Handled.
            // Keys typed with Ctrl held pass through earlier, so Ctrl+C and Ctrl+V still work.
            if (!Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), "[0-9]") && '\b' != e.KeyChar)
            {
                e.Handled = true;
            }
        }
        #endregion 数値データ(EditingControlShowing)
        #endregion 数値データ

        #region トリガコメント
        /// <summary>
        /// 変更後
        /// </summary>
        private void TriggerCommentCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Returns unless the event came from the trigger-comment box itself.
            if (sender != this.triggerCommentCheckBox)
            {
                return;
            }
            this.Edited = true;
            // The model decides whether the trigger comment can be switched and reports the
            // outcome as a format-change result.
            var resultChangeFormat = this.Model.DetailData.ChangeTriggerComment(this.triggerCommentCheckBox.Checked);
            // Only FormatLengthOver shows a message (MI_00170006 with 34). Other failures reset
            // the box without a message.
            if (SavePathDetailData.ChangeFormatResult.Success != resultChangeFormat &&
                SavePathDetailData.ChangeFormatResult.FormatLengthOver == resultChangeFormat)
            {
                var message = string.Format(
                               CultureInfo.InvariantCulture,
                               Recording.Properties.UIMessages.MI_00170006,
                               34);
                MessageHelper.ShowInformationMessage(this, message);
            }
            if (SavePathDetailData.ChangeFormatResult.Success != resultChangeFormat)
            {
                // The handler is detached for the reset so that setting Checked does not call
                // ChangeTriggerComment again or recurse.
                this.triggerCommentCheckBox.CheckedChanged -= this.TriggerCommentCheckBox_CheckedChanged;
                this.triggerCommentCheckBox.Checked = this.Model.DetailData.TriggerComment;
                this.triggerCommentCheckBox.CheckedChanged += this.TriggerCommentCheckBox_CheckedChanged;
            }
            // Runs in every case, so the format and example follow the model after both accepted
            // and refused changes.
            this.formatTextBox.Text = this.Model.DetailData.Format;
            this.pathExampleTextBox.Text = this.Model.Example;
        }
        #endregion トリガコメント

        #region 文字列データ
        #region 文字列データ(DataGridViewCheckBoxCurrentCellDirtyStateChanged)
        private void StringDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Same early commit as the numeric grid, using the current cell's column index, so a
            // click on the check column reaches CellValueChanged at once.
            if (this.stringDataGridView.IsCurrentCellDirty &&
                this.sdgvCheck.Index == this.stringDataGridView.CurrentCell.ColumnIndex)
            {
                //CheckBoxClum
                this.stringDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion 文字列データ(DataGridViewCheckBoxCurrentCellDirtyStateChanged)

        #region 文字列データ(CellValueChanged)
        /// <summary>
        /// 値変更
        /// </summary>
        private void StringDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The dirty guard works as in the numeric grid and ignores the row rewrites done by
            // RefreshStringDataGridViewRowValue.
            if (this.stringDataGridView.IsCurrentCellDirty)
            {
                if (this.sdgvCheck.Index == e.ColumnIndex)
                {
                    this.Edited = true;
                    // The row index is used directly as the StringData index.
                    var checkValue = (bool)this.stringDataGridView[e.ColumnIndex, e.RowIndex].Value;
                    var resultChangeFormat = this.Model.DetailData.StringData[e.RowIndex].ChangeEnabled(checkValue);
                    // Only FormatLengthOver shows a message here. Any non-success result still
                    // ends the edit, and the redraw below puts the checkbox back to the model's
                    // value.
                    if (SavePathDetailData.ChangeFormatResult.FormatLengthOver == resultChangeFormat)
                    {
                        var message = string.Format(
                                       CultureInfo.InvariantCulture,
                                       Recording.Properties.UIMessages.MI_00170006,
                                       34);
                        MessageHelper.ShowInformationMessage(this, message);
                    }

                    if (SavePathDetailData.ChangeFormatResult.Success != resultChangeFormat)
                    {
                        this.stringDataGridView.EndEdit();
                    }
                    // Redrawing also switches the string-number cell between editable and grey,
                    // and the format is re-read because enabling can change it.
                    this.RefreshStringDataGridViewRowValue(e.RowIndex);
                    this.formatTextBox.Text = this.Model.DetailData.Format;
                    this.pathExampleTextBox.Text = this.Model.Example;
                }
                else if (this.sdgvStringNum.Index == e.ColumnIndex)
                {//文字列番号
                    // The number was already applied in CellValidating, so this only redraws the
                    // row and the example.
                    this.RefreshStringDataGridViewRowValue(e.RowIndex);
                    this.pathExampleTextBox.Text = this.Model.Example;
                }
            }
        }
        #endregion 文字列データ(CellValueChanged)

        #region 文字列データ(CellValidating)
        /// <summary>
        /// セル出力検証イベント
        /// </summary>
        private void StringDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Unlike the numeric grid, there is no new-row check here; the grid does not allow
            // adding rows, so the dirty check is the only filter.
            if (this.stringDataGridView.IsCurrentCellDirty)
            {
                if (this.sdgvStringNum.Index == e.ColumnIndex)
                {
                    this.Edited = true;
                    // Text that will not parse and numbers the model refuses both come back as
                    // RangeError, which is shown as MI_00000002 with the arguments 1 and 16.
                    var stringNumResult = this.ChangeStringNum(e.FormattedValue.ToString(), e.RowIndex);
                    if (SavePathStringData.ChangeStringNumResult.RangeError == stringNumResult)
                    {
                        var message = string.Format(
                                       CultureInfo.InvariantCulture,
                                       Properties.UIMessages.MI_00000002,
                                       1,
                                       16);
                        MessageHelper.ShowInformationMessage(this, message);
                    }
                    // Any non-success result cancels, including results without a message.
                    // CancelEdit then puts back the cell's previous value.
                    if (SavePathStringData.ChangeStringNumResult.Success != stringNumResult)
                    {
                        e.Cancel = true;
                        this.stringDataGridView.CancelEdit();
                    }
                }
            }
        }
        #endregion 文字列データ(CellValidating)

        #region 文字列データ(EditingControlShowing)
        private void StringDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // As in the numeric grid, the KeyPress filter is added only for the string-number
            // column, and is removed before it is added so it is attached once.
            DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
            if (tb != null)
            {
                if (this.sdgvStringNum.Index == this.stringDataGridView.CurrentCell.ColumnIndex)
                {
                    tb.KeyPress -= new KeyPressEventHandler(this.StringDataGridViewStringNum_KeyPress);
                    tb.KeyPress += new KeyPressEventHandler(this.StringDataGridViewStringNum_KeyPress);
                }
            }
        }

        /// <summary>
        /// セルの文字入力制限
        /// </summary>
        private void StringDataGridViewStringNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrlキーが押されているかどうかを調べる
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                // Ctrl+C等の場合は無視
                return;
            }
            // Backspace is always allowed. Other keys pass only if
            // SavePathStringData.ValidateProhibitStringNum returns true for that single character.
            // Pasted text is checked later by ChangeStringNum.
            if ('\b' == e.KeyChar)
            {
                return;
            }
            if (!SavePathStringData.ValidateProhibitStringNum(e.KeyChar.ToString(CultureInfo.InvariantCulture)))
            {
                e.Handled = true;
                return;
            }
        }
        #endregion 文字列データ(EditingControlShowing)
        #endregion 文字列データ
        #endregion Control Event

        #region Designer
        /// <summary>
        /// Child controls in Controls are disposed by base.Dispose; components is disposed only
        /// when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, sets the column order that SetValues in both row-refresh methods
        /// depends on, and wires all event handlers. It sets MaxInputLength 2 on the digit and
        /// string-number columns and MaxLength 24 on the date-format box. BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout group the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataLabel = new System.Windows.Forms.Label();
            this.formatLabel = new System.Windows.Forms.Label();
            this.dateTypeComboBox = new Recording.UserInterfaceLayer.Common.CustomComboBox();
            this.dateTypeLabel = new System.Windows.Forms.Label();
            this.dateFormatLabel = new System.Windows.Forms.Label();
            this.pathExampleTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.dateTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.dataGridView = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.dgvCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvNumData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvNumDisp = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvDegit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathExampleLabel = new System.Windows.Forms.Label();
            this.gridSeparatorPanel = new System.Windows.Forms.Panel();
            this.formatTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.dateFormatTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.triggerCommentCheckBox = new System.Windows.Forms.CheckBox();
            this.stringDataLabel = new System.Windows.Forms.Label();
            this.stringDataGridView = new Recording.UserInterfaceLayer.Common.CustomDataGridView();
            this.sdgvCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sdgvStringData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sdgvDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sdgvDataTypeDisp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sdgvStringNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stringDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLabel
            // 
            this.dataLabel.AutoSize = true;
            this.dataLabel.Location = new System.Drawing.Point(60, 119);
            this.dataLabel.Name = "dataLabel";
            this.dataLabel.Size = new System.Drawing.Size(23, 12);
            this.dataLabel.TabIndex = 7;
            this.dataLabel.Text = "xxx";
            // 
            // formatLabel
            // 
            this.formatLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formatLabel.AutoSize = true;
            this.formatLabel.Location = new System.Drawing.Point(30, 333);
            this.formatLabel.Name = "formatLabel";
            this.formatLabel.Size = new System.Drawing.Size(23, 12);
            this.formatLabel.TabIndex = 11;
            this.formatLabel.Text = "xxx";
            // 
            // dateTypeComboBox
            // 
            this.dateTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateTypeComboBox.FormattingEnabled = true;
            this.dateTypeComboBox.Location = new System.Drawing.Point(406, 27);
            this.dateTypeComboBox.Name = "dateTypeComboBox";
            this.dateTypeComboBox.Size = new System.Drawing.Size(259, 20);
            this.dateTypeComboBox.TabIndex = 3;
            this.dateTypeComboBox.SelectionChanging += new Recording.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.DateTypeComboBox_SelectionChanging);
            // 
            // dateTypeLabel
            // 
            this.dateTypeLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.dateTypeLabel.Location = new System.Drawing.Point(222, 29);
            this.dateTypeLabel.Name = "dateTypeLabel";
            this.dateTypeLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateTypeLabel.Size = new System.Drawing.Size(178, 17);
            this.dateTypeLabel.TabIndex = 2;
            this.dateTypeLabel.Text = "xxx";
            this.dateTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dateFormatLabel
            // 
            this.dateFormatLabel.Location = new System.Drawing.Point(224, 55);
            this.dateFormatLabel.Name = "dateFormatLabel";
            this.dateFormatLabel.Size = new System.Drawing.Size(176, 17);
            this.dateFormatLabel.TabIndex = 4;
            this.dateFormatLabel.Text = "xxx";
            this.dateFormatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pathExampleTextBox
            // 
            this.pathExampleTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathExampleTextBox.Location = new System.Drawing.Point(45, 405);
            this.pathExampleTextBox.Name = "pathExampleTextBox";
            this.pathExampleTextBox.ReadOnly = true;
            this.pathExampleTextBox.Size = new System.Drawing.Size(620, 19);
            this.pathExampleTextBox.TabIndex = 14;
            this.pathExampleTextBox.TabStop = false;
            // 
            // dateTimeCheckBox
            // 
            this.dateTimeCheckBox.AutoSize = true;
            this.dateTimeCheckBox.Location = new System.Drawing.Point(60, 10);
            this.dateTimeCheckBox.Name = "dateTimeCheckBox";
            this.dateTimeCheckBox.Size = new System.Drawing.Size(42, 16);
            this.dateTimeCheckBox.TabIndex = 1;
            this.dateTimeCheckBox.Text = "xxx";
            this.dateTimeCheckBox.UseVisualStyleBackColor = true;
            this.dateTimeCheckBox.CheckedChanged += new System.EventHandler(this.DateTimeCheckBox_CheckedChanged);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheck,
            this.dgvNumData,
            this.dgvDevice,
            this.dgvNumDisp,
            this.dgvDegit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.DoubleBuffered = false;
            this.dataGridView.Location = new System.Drawing.Point(75, 135);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 21;
            this.dataGridView.Size = new System.Drawing.Size(590, 80);
            this.dataGridView.StandardTab = true;
            this.dataGridView.TabIndex = 8;
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DataGridView_CellValidating);
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellValueChanged);
            this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridVie_CurrentCellDirtyStateChanged);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DataGridView_EditingControlShowing);
            // 
            // dgvCheck
            // 
            this.dgvCheck.Frozen = true;
            this.dgvCheck.HeaderText = "xxx";
            this.dgvCheck.Name = "dgvCheck";
            this.dgvCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCheck.Width = 70;
            // 
            // dgvNumData
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.dgvNumData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvNumData.Frozen = true;
            this.dgvNumData.HeaderText = "xxx";
            this.dgvNumData.Name = "dgvNumData";
            this.dgvNumData.ReadOnly = true;
            this.dgvNumData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNumData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvNumData.Width = 90;
            // 
            // dgvDevice
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
            this.dgvDevice.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvDevice.Frozen = true;
            this.dgvDevice.HeaderText = "xxx";
            this.dgvDevice.Name = "dgvDevice";
            this.dgvDevice.ReadOnly = true;
            this.dgvDevice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvNumDisp
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvNumDisp.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvNumDisp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.dgvNumDisp.HeaderText = "xxx";
            this.dgvNumDisp.Name = "dgvNumDisp";
            this.dgvNumDisp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNumDisp.Width = 150;
            // 
            // dgvDegit
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dgvDegit.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvDegit.HeaderText = "xxx";
            this.dgvDegit.MaxInputLength = 2;
            this.dgvDegit.Name = "dgvDegit";
            this.dgvDegit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDegit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvDegit.Width = 175;
            // 
            // pathExampleLabel
            // 
            this.pathExampleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathExampleLabel.AutoSize = true;
            this.pathExampleLabel.Location = new System.Drawing.Point(30, 389);
            this.pathExampleLabel.Name = "pathExampleLabel";
            this.pathExampleLabel.Size = new System.Drawing.Size(23, 12);
            this.pathExampleLabel.TabIndex = 13;
            this.pathExampleLabel.Text = "xxx";
            // 
            // gridSeparatorPanel
            // 
            this.gridSeparatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSeparatorPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSeparatorPanel.Location = new System.Drawing.Point(15, 380);
            this.gridSeparatorPanel.Name = "gridSeparatorPanel";
            this.gridSeparatorPanel.Size = new System.Drawing.Size(675, 1);
            this.gridSeparatorPanel.TabIndex = 100;
            // 
            // formatTextBox
            // 
            this.formatTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.formatTextBox.Location = new System.Drawing.Point(45, 349);
            this.formatTextBox.MaxLength = 100;
            this.formatTextBox.Name = "formatTextBox";
            this.formatTextBox.Size = new System.Drawing.Size(620, 19);
            this.formatTextBox.TabIndex = 12;
            this.formatTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.FormatTextBox_TextChanging);
            this.formatTextBox.TextChanged += new System.EventHandler(this.FormatTextBox_TextChanged);
            this.formatTextBox.Validated += new System.EventHandler(this.FormatTextBox_Validated);
            // 
            // dateFormatTextBox
            // 
            this.dateFormatTextBox.Location = new System.Drawing.Point(406, 53);
            this.dateFormatTextBox.MaxLength = 24;
            this.dateFormatTextBox.Name = "dateFormatTextBox";
            this.dateFormatTextBox.Size = new System.Drawing.Size(259, 19);
            this.dateFormatTextBox.TabIndex = 5;
            this.dateFormatTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.DateTimeFormatTextBox_TextChanging);
            this.dateFormatTextBox.TextChanged += new System.EventHandler(this.DateTimeFormatTextBox_TextChanged);
            this.dateFormatTextBox.Validated += new System.EventHandler(this.DateTimeFormatTextBox_Validated);
            // 
            // triggerCommentCheckBox
            // 
            this.triggerCommentCheckBox.AutoSize = true;
            this.triggerCommentCheckBox.Location = new System.Drawing.Point(60, 88);
            this.triggerCommentCheckBox.Name = "triggerCommentCheckBox";
            this.triggerCommentCheckBox.Size = new System.Drawing.Size(42, 16);
            this.triggerCommentCheckBox.TabIndex = 6;
            this.triggerCommentCheckBox.Text = "xxx";
            this.triggerCommentCheckBox.UseVisualStyleBackColor = true;
            this.triggerCommentCheckBox.CheckedChanged += new System.EventHandler(this.TriggerCommentCheckBox_CheckedChanged);
            // 
            // stringDataLabel
            // 
            this.stringDataLabel.AutoSize = true;
            this.stringDataLabel.Location = new System.Drawing.Point(60, 226);
            this.stringDataLabel.Name = "stringDataLabel";
            this.stringDataLabel.Size = new System.Drawing.Size(23, 12);
            this.stringDataLabel.TabIndex = 9;
            this.stringDataLabel.Text = "xxx";
            // 
            // stringDataGridView
            // 
            this.stringDataGridView.AllowUserToAddRows = false;
            this.stringDataGridView.AllowUserToDeleteRows = false;
            this.stringDataGridView.AllowUserToResizeColumns = false;
            this.stringDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.stringDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.stringDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stringDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sdgvCheck,
            this.sdgvStringData,
            this.sdgvDevice,
            this.sdgvDataTypeDisp,
            this.sdgvStringNum});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.stringDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            this.stringDataGridView.DoubleBuffered = false;
            this.stringDataGridView.Location = new System.Drawing.Point(75, 241);
            this.stringDataGridView.MultiSelect = false;
            this.stringDataGridView.Name = "stringDataGridView";
            this.stringDataGridView.RowHeadersVisible = false;
            this.stringDataGridView.RowTemplate.Height = 21;
            this.stringDataGridView.Size = new System.Drawing.Size(590, 80);
            this.stringDataGridView.StandardTab = true;
            this.stringDataGridView.TabIndex = 10;
            this.stringDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.StringDataGridView_CellValidating);
            this.stringDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.StringDataGridView_CellValueChanged);
            this.stringDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.StringDataGridView_CurrentCellDirtyStateChanged);
            this.stringDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.StringDataGridView_EditingControlShowing);
            // 
            // sdgvCheck
            // 
            this.sdgvCheck.Frozen = true;
            this.sdgvCheck.HeaderText = "Check";
            this.sdgvCheck.Name = "sdgvCheck";
            this.sdgvCheck.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sdgvCheck.Width = 70;
            // 
            // sdgvStringData
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.LightGray;
            this.sdgvStringData.DefaultCellStyle = dataGridViewCellStyle9;
            this.sdgvStringData.Frozen = true;
            this.sdgvStringData.HeaderText = "StringData";
            this.sdgvStringData.Name = "sdgvStringData";
            this.sdgvStringData.ReadOnly = true;
            this.sdgvStringData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sdgvStringData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sdgvStringData.Width = 90;
            // 
            // sdgvDevice
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.LightGray;
            this.sdgvDevice.DefaultCellStyle = dataGridViewCellStyle10;
            this.sdgvDevice.Frozen = true;
            this.sdgvDevice.HeaderText = "Device";
            this.sdgvDevice.Name = "sdgvDevice";
            this.sdgvDevice.ReadOnly = true;
            this.sdgvDevice.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sdgvDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // sdgvDataTypeDisp
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.LightGray;
            this.sdgvDataTypeDisp.DefaultCellStyle = dataGridViewCellStyle11;
            this.sdgvDataTypeDisp.Frozen = true;
            this.sdgvDataTypeDisp.HeaderText = "DataType";
            this.sdgvDataTypeDisp.Name = "sdgvDataTypeDisp";
            this.sdgvDataTypeDisp.ReadOnly = true;
            this.sdgvDataTypeDisp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sdgvDataTypeDisp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sdgvDataTypeDisp.Width = 150;
            // 
            // sdgvStringNum
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sdgvStringNum.DefaultCellStyle = dataGridViewCellStyle12;
            this.sdgvStringNum.HeaderText = "StringNum";
            this.sdgvStringNum.MaxInputLength = 2;
            this.sdgvStringNum.Name = "sdgvStringNum";
            this.sdgvStringNum.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sdgvStringNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sdgvStringNum.Width = 175;
            // 
            // SavePathDetailControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.stringDataGridView);
            this.Controls.Add(this.stringDataLabel);
            this.Controls.Add(this.triggerCommentCheckBox);
            this.Controls.Add(this.gridSeparatorPanel);
            this.Controls.Add(this.formatTextBox);
            this.Controls.Add(this.dateFormatTextBox);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.dataLabel);
            this.Controls.Add(this.formatLabel);
            this.Controls.Add(this.dateTypeComboBox);
            this.Controls.Add(this.dateTypeLabel);
            this.Controls.Add(this.dateFormatLabel);
            this.Controls.Add(this.pathExampleTextBox);
            this.Controls.Add(this.pathExampleLabel);
            this.Controls.Add(this.dateTimeCheckBox);
            this.Name = "SavePathDetailControl";
            this.Size = new System.Drawing.Size(690, 440);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stringDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Designer

        #region NumericDisplay
        /// <summary>
        /// 数値表示の選択肢
        /// </summary>
        private class NumericDisplay
        {
            /// <summary>
            /// Read through reflection by the combo column, which LoadResources binds by the names
            /// "Display" and "Value"; renaming these properties would break that binding without
            /// any compile error.
            /// </summary>
            public SavePathNumericData.NumericDisplayType Value { get; private set; }
            public string Display { get; private set; }

            /// <summary>
            /// Both values are fixed at construction; the list built in the field initializer is
            /// never changed afterwards.
            /// </summary>
            public NumericDisplay(SavePathNumericData.NumericDisplayType value, string display)
            {
                this.Value = value;
                this.Display = display;
            }
        }
        #endregion NumericDisplay
    }
}
