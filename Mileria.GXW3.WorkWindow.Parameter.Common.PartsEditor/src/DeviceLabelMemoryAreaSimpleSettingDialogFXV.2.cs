/*
 * Handles the user-input side of a dialog that edits how memory is split between device, label and
 * latch areas in a high and a low area. Each edit follows the same path. A text box value is
 * parsed and scaled by 1024, then checked against its own node through CheckInputString. Next it
 * goes through a capacity check with CheckDeviceCapacityEditValue, is written into
 * m_currentDevLabData through m_DevLabAccessor, and finally the detail button and graphs are
 * refreshed. Combo boxes and the high/low radio buttons change layout fields the same way and then
 * rerun the capacity check. The Hi and Lo buttons run a final check and close the dialog with a
 * matching result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス/ラベル 容量設定 Simple Setting Dialog
    /// </summary>
    public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV : Form
    {
        #region テキストボックスからフォーカスを受け取ったときのイベント処理

        /// <summary>
        /// 未使用容量＋ラベル/ラッチの割り当て容量しきい値 コンボボックスをクリックしたときの処理
        /// </summary>
        private void FreeAreaThresholdCombo_GotFocus(object sender, EventArgs e)
        {
            // Each handler in this group replaces the text of the shared explanation box when its
            // control gains focus. It uses either a string ID directly or SetExplain with a
            // numeric code, so the box always describes whichever control last received focus.
            textBox_Explanation.Text = StringResource.Instance.GetString(GXW3StringID.ID_82342);
        }

        /// <summary>
        /// CPU-FWバージョン＋ラベル/ラッチの割り当て容量しきい値 コンボボックスをクリックしたときの処理
        /// </summary>
        private void CPUFWVersionCombo_GotFocus(object sender, EventArgs e)
        {
            textBox_Explanation.Text = StringResource.Instance.GetString(GXW3StringID.ID_82343);
        }

        /// <summary>
        /// 用途確定ボタン をクリックしたときの処理
        /// </summary>
        private void button_UseConfirm_GotFocus(object sender, EventArgs e)
        {
            textBox_Explanation.Text = StringResource.Instance.GetString(GXW3StringID.ID_82344);
        }

        /// <summary>
        /// デバイス/ラベルラジオボタン をクリックしたときの処理
        /// </summary>
        private void radioButton_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6103);
        }

        /// <summary>
        /// ラベルテキストボックス をクリックしたときの処理
        /// </summary>
        private void textBox_Label_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6104);
        }

        /// <summary>
        /// ラッチテキストボックス をクリックしたときの処理
        /// </summary>
        private void textBox_Latch_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6105);
        }

        /// <summary>
        /// Hi エリア・デバイステキストボックス をクリックしたときの処理
        /// </summary>
        private void textBox_Hi_Device_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6106);
        }

        /// <summary>
        /// Lo エリア・デバイステキストボックス をクリックしたときの処理
        /// </summary>
        private void textBox_Lo_Device_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6107);
        }

        /// <summary>
        /// ハイエリアボタン をクリックしたときの処理
        /// </summary>
        private void button_HiArea_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6109);
        }

        /// <summary>
        /// ローエリアボタン をクリックしたときの処理
        /// </summary>
        private void button_LoArea_GotFocus(object sender, EventArgs e)
        {
            SetExplain(6111);
        }

        #endregion

        #region イベント通知を受けたときのイベント処理

        /// <summary>
        /// テキストボックスに半角数字・BackSpaceキー以外の入力をさせない
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus forward through tab-stop controls, wrapping at the end. The Leave
            // handler of the box being left then runs and commits the typed value.
            if (e.KeyChar == '\r')
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            // Control characters such as Backspace and Enter pass through, and so do digits. Any
            // other key is swallowed. Text that still reaches the box by other means is caught
            // later, when the Leave handlers parse it.
            if (Char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (Char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// オプション・機能拡張バッテリのドロップダウンリストボックスで選択された項目が変更されたら呼び出される処理
        /// </summary>
        private void OptionBatteryCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ラッチ容量使用時、使わない設定に変更だったら確認画面出す
            if (m_currentDevLabData.OptionBattery.Value != comboBox_Option_Battery.SelectedIndex)
            {
                // The confirmation appears only when the stored setting is 1 and the new index
                // differs from it. It uses OK/Cancel with Cancel as the default button. Changes
                // between other values apply without asking.
                if (1 == m_currentDevLabData.OptionBattery.Value)
                {
                    string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                    DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_33442), strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    if (System.Windows.Forms.DialogResult.Cancel == dr)
                    {
                        // The handler is detached while the index is put back to 1, so the restore
                        // does not run this method again and ask a second time. It is reattached
                        // afterwards.
                        comboBox_Option_Battery.SelectedIndexChanged -= OptionBatteryCombo_SelectedIndexChanged;
                        comboBox_Option_Battery.SelectedIndex = 1;
                        comboBox_Option_Battery.SelectedIndexChanged += OptionBatteryCombo_SelectedIndexChanged;
                        return;
                    }
                }
            }

            // The new index is written into the current data first. The layout branch below reads
            // OptionBattery back from that data rather than from the combo box.
            m_DevLabAccessor.SetOptionBattery((uint)comboBox_Option_Battery.SelectedIndex, ref m_currentDevLabData);

            // When the setting is 0, the latch combo is reset to the stored latch type and locked.
            // The latch graph panel is masked with the shared mask color, and both latch labels
            // are disabled.
            if (0 == m_currentDevLabData.OptionBattery.Value)
            {
                comboBox_Latch_LabelArea.SelectedIndex = (int)m_currentDevLabData.LatchLabelAreaType.Value;
                comboBox_Latch_LabelArea.Enabled = false;
                MaxCapacityBatteryLatchPanel.Enabled = false;
                MaxCapacityBatteryLatchPanel.BackColor = DeviceLabelMemoryAreaCommonFXV.GraphMaskColor;
                // 空き容量＋ラベル/ラッチの割り当て容量しきい値(xx)
                label_BatteryLatchUsedArea.Text = StringResource.Instance.GetString(GXW3StringID.ID_82386);
                BatteryLatchTotalArea.Text = "/ " + StringResource.Instance.GetString(GXW3StringID.ID_82386) + StringResource.Instance.GetString(GXW3StringID.ID_82387);
                label_BatteryLatchUsedArea.Enabled = false;
                BatteryLatchTotalArea.Enabled = false;
            }
            else
            {
                comboBox_Latch_LabelArea.Enabled = true;
                MaxCapacityBatteryLatchPanel.Enabled = true;
                MaxCapacityBatteryLatchPanel.BackColor = Color.White;
                // In the enabled case, the total label shows a fixed 63 followed by the unit
                // string.
                BatteryLatchTotalArea.Text = "/" + 63.ToString() + StringResource.Instance.GetString(GXW3StringID.ID_82387);
                label_BatteryLatchUsedArea.Enabled = true;
                BatteryLatchTotalArea.Enabled = true;
            }


            // コンボ変更時はデバイスエリアのチェックもだし、入力値チェックもだし
            CAPACITYCHECK_RESULT result;
            // This combo handler passes true as the third argument of the capacity check, while
            // the radio and text box handlers pass false. A false return from the check itself
            // means it could not be carried out, so only the error message is shown.
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out result, true))
            {
                UpdateDetailButton(result);
            }
            else
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
            }

            // 最大容量、空き容量グラフ更新
            UpdateLatchAreaGraphView();
        }

        /// <summary>
        /// ラベル/ラッチのドロップダウンリストボックスで選択された項目が変更されたら呼び出される処理
        /// </summary>
        private void LatchLabelAreaCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The latch type is written with no confirmation. The handler then reruns the same
            // capacity check and updates the latch graph, as the battery combo handler does.
            m_DevLabAccessor.SetLatchLabelAreaType((uint)comboBox_Latch_LabelArea.SelectedIndex, ref m_currentDevLabData);

            CAPACITYCHECK_RESULT result;
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out result, true))
            {
                UpdateDetailButton(result);
            }
            else
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
            }

            // 最大容量、空き容量グラフ更新
            UpdateLatchAreaGraphView();
        }

        /// <summary>
        /// ハイエリアのProcess分担ラジオボタンがクリックされたら呼び出される処理
        /// </summary>
        private void ChgControlRadioButtonHi_CheckedChanged(object sender, EventArgs e)
        {
            // 確認ダイアログ表示
            string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
            // The dialog is YesNoCancel with Cancel as the default. Yes applies recommended values
            // and switches the area, No switches the area without recommended values, and Cancel
            // reverts the radio button.
            DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_33441), strCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
            // The handler does not test Checked, so every Checked change made while it is attached
            // runs the whole sequence. This is why code that sets Checked programmatically, here
            // and in the Lo handler, detaches the handler first.
            if (System.Windows.Forms.DialogResult.Cancel == dr)
            {
                radioButton_Hi.CheckedChanged -= ChgControlRadioButtonHi_CheckedChanged;
                radioButton_Hi.Checked = false;
                radioButton_Hi.Refresh();
                radioButton_Hi.CheckedChanged += ChgControlRadioButtonHi_CheckedChanged;
                return;
            }

            // デバイスエリアの推奨値を入れるか
            if (System.Windows.Forms.DialogResult.No != dr)
            {
                // Only a Yes answer gets here with a call to apply recommended values for area 1.
                // Both Yes and No then set the label use area to 1.
                m_DevLabAccessor.SetRecommendValueForUseDeviceAreaSwitched(1, ref m_currentDevLabData);
            }

            // ラベルエリアの使用領域を"HI"に変更
            m_DevLabAccessor.SetLabelUseDeviceAreaType(
                (uint)1, ref m_currentDevLabData);

            // デバイスエリアサイズ表示
            textBox_HiArea_Device.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value);

            // 強制的に編集可能にする -- Loエリアを使用しない
            label_HiArea_Label.Enabled = true;
            // In high mode the high label and latch boxes are enabled and refilled from the
            // current label and latch sizes. The low ones are cleared and disabled, so only one
            // area's pair is editable at a time.
            textBox_HiArea_Label.Enabled = true;
            textBox_HiArea_Label.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
            label_HiArea_Latch.Enabled = true;
            textBox_HiArea_Latch.Enabled = true;
            textBox_HiArea_Latch.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);

            // 強制的に編集不能にする -- Loエリアを使用しない
            label_LoArea_Label.Enabled = false;
            // The low boxes are emptied before being disabled. An emptied box therefore never
            // holds a stale number that a later Leave could parse.
            textBox_LoArea_Label.Text = "";
            textBox_LoArea_Label.Enabled = false;
            label_LoArea_Latch.Enabled = false;
            textBox_LoArea_Latch.Text = "";
            textBox_LoArea_Latch.Enabled = false;

            // Loアサインのラジオボタンからチェックを消す
            radioButton_Lo.CheckedChanged -= ChgControlRadioButtonLo_CheckedChanged;
            // The low radio button is unchecked with its handler detached. Without this, its
            // confirmation dialog and area switch would run in turn.
            radioButton_Lo.Checked = false;
            radioButton_Lo.Refresh();
            radioButton_Lo.CheckedChanged += ChgControlRadioButtonLo_CheckedChanged;

            // 使用容量、空き容量表示、 グラフ更新、用途確定ボタン
            CAPACITYCHECK_RESULT result;
            // The check runs against the device capacity list. A successful call updates the
            // detail button from the result, whether or not the capacity rule passed.
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out result, false))
            {
                UpdateDetailButton(result);
            }
            else
            {
                strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
            }

            // UpdateGraphView is used here, while the combo handlers call
            // UpdateLatchAreaGraphView.
            UpdateGraphView();
        }

        /// <summary>
        /// ローエリアのProcess分担ラジオボタンがクリックされたら呼び出される処理
        /// </summary>
        private void ChgControlRadioButtonLo_CheckedChanged(object sender, EventArgs e)
        {
            // 確認ダイアログ表示
            string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
            // Mirrors the high handler with area code 0. Cancel unchecks the low radio button and
            // reattaches the handler in the same way.
            DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_33441), strCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
            if (System.Windows.Forms.DialogResult.Cancel == dr)
            {
                radioButton_Lo.CheckedChanged -= ChgControlRadioButtonLo_CheckedChanged;
                radioButton_Lo.Checked = false;
                radioButton_Lo.Refresh();
                radioButton_Lo.CheckedChanged += ChgControlRadioButtonLo_CheckedChanged;
                return;
            }

            // デバイスエリアの推奨値を入れるか
            if (System.Windows.Forms.DialogResult.No != dr)
            {
                m_DevLabAccessor.SetRecommendValueForUseDeviceAreaSwitched(0, ref m_currentDevLabData);
            }

            // ラベルエリアの使用領域を"LOW"に変更
            m_DevLabAccessor.SetLabelUseDeviceAreaType(
                (uint)0, ref m_currentDevLabData);

            // デバイスエリアサイズ表示
            textBox_HiArea_Device.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value);
            // Unlike the high handler, both the high and low device text boxes are refreshed here.
            textBox_LoArea_Device.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value);

            // 強制的に編集可能にする -- Loエリアを使用する
            label_LoArea_Label.Enabled = true;
            textBox_LoArea_Label.Enabled = true;
            textBox_LoArea_Label.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
            label_LoArea_Latch.Enabled = true;
            textBox_LoArea_Latch.Enabled = true;
            textBox_LoArea_Latch.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);


            // 強制的に編集不能にする -- Hiエリアを使用しない
            label_HiArea_Label.Enabled = false;
            textBox_HiArea_Label.Text = "";
            textBox_HiArea_Label.Enabled = false;
            label_HiArea_Latch.Enabled = false;
            textBox_HiArea_Latch.Text = "";
            textBox_HiArea_Latch.Enabled = false;

            // Hiアサインのラジオボタンからチェックを消す
            radioButton_Hi.CheckedChanged -= ChgControlRadioButtonHi_CheckedChanged;
            radioButton_Hi.Checked = false;
            radioButton_Hi.Refresh();
            radioButton_Hi.CheckedChanged += ChgControlRadioButtonHi_CheckedChanged;

            // 使用容量、空き容量表示、 グラフ更新、用途確定ボタン
            CAPACITYCHECK_RESULT result;
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out result, false))
            {
                UpdateDetailButton(result);
            }
            else
            {
                strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
            }

            UpdateGraphView();

        }

        /// <summary>
        ///ハイエリアボタンを左クリックしたときに呼び出される処理
        /// </summary>
        private void OnButtonClicked_HiArea(object sender, EventArgs e)
        {
            // 入力値チェックをする。
            CAPACITYCHECK_RESULT result;
            // This final check uses m_CapacityCheckList, not the m_DeviceCapacityCheckList used by
            // the edit handlers. If the check itself cannot run, an error is shown and the dialog
            // stays open.
            if (!CheckDeviceCapacityEditValue(m_CapacityCheckList, out result, false))
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                return;
            }

            if (result.Result)
            {
                // The options are written and the dialog closes with result Hi only if the parent
                // is a SimpleParameterControl. With any other parent a passing check does nothing
                // and the dialog stays open.
                SimpleParameterControl simpleParameterControl = m_ParentControl as SimpleParameterControl;
                if (simpleParameterControl != null)
                {
                    //コントロールへの値設定
                    SetAllOptionData();
                    // 戻り値を更新
                    m_SimpleSettingDialogResult = SimpleSettingDialogResult.Hi;
                    // 戻り値を更新し閉じる
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // When the capacity rule fails, the detail button is refreshed from the result
                // instead of closing, so the user sees why.
                UpdateDetailButton(result);
                return;
            }

        }
        /// <summary>
        ///ローエリアボタンを左クリックしたときに呼び出される処理
        /// </summary>
        private void OnButtonClicked_LoArea(object sender, EventArgs e)
        {
            // 入力値チェックをする。
            CAPACITYCHECK_RESULT result;
            // Same sequence as the high button, differing only in the Lo result it records on
            // close.
            if (!CheckDeviceCapacityEditValue(m_CapacityCheckList, out result, false))
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                return;
            }

            if (result.Result)
            {
                SimpleParameterControl simpleParameterControl = m_ParentControl as SimpleParameterControl;
                if (simpleParameterControl != null)
                {
                    // コントロールへの値設定
                    SetAllOptionData();
                    // 戻り値を更新
                    m_SimpleSettingDialogResult = SimpleSettingDialogResult.Lo;
                    // 戻り値を更新し閉じる
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                UpdateDetailButton(result);
                return;
            }

        }
        /// <summary>
        ///デフォルトに戻すボタンを左クリックしたときに呼び出される処理
        /// </summary>
        private void OnButtonClicked_DefaultSettings(object sender, EventArgs e)
        {
            // 確認ダイアログ表示
            string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
            // Yes/No confirmation with No as the default. Nothing changes unless the user picks
            // Yes.
            DialogResult dr = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_20002), strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (System.Windows.Forms.DialogResult.Yes == dr)
            {
                // The default data is applied onto the current data through the accessor, and then
                // every view is redrawn. The text boxes therefore show the restored sizes at once.
                m_DevLabAccessor.ChangeSettingAllParamData(ref m_defaultDevLabData, ref m_currentDevLabData);
                this.UpdateAllView();
            }
        }

        /// <summary>
        /// 推奨値設定ボタンを左クリックしたときに呼び出される処理
        /// </summary>
        private void OnButtonClicked_AutoAdjust(object sender, System.EventArgs e)
        {
            AutoAdjust();
        }

        /// <summary>
        ///用途確定ボタンを左クリックしたときに呼び出される処理
        /// </summary>
        private void OnButtonClicked_UseConfirm(object sender, EventArgs e)
        {
            // CPUとの通信確認
            if (!UpdateUsedInfo(m_projectReferenceInfo))
            {
                // If usage information cannot be refreshed from the referenced project, an error
                // is shown and the confirmation dialog is not opened.
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                return;
            }

            // 変更されていたら、変更フラグ立てる
            m_currentDevLabData.UpdateChangedType(m_originalDevLabData);

            // 用途確定ダイアログ表示
            using (var freeAreaConfirm = new DeviceLabelMemoryAreaConfirmDialogFXV(ref m_currentDevLabData, ref m_projectReferenceInfo))
            {
                // The parent's window handle decides two things: whether the dialog is positioned
                // by hand, and whether it is shown with an owner.
                IntPtr ptrHandle = m_ParentControl.Handle;
                if (IntPtr.Zero == ptrHandle)
                {
                    int s32Height;
                    int s32Width;
                    s32Height = Screen.GetWorkingArea(freeAreaConfirm).Height;
                    s32Width = Screen.GetWorkingArea(freeAreaConfirm).Width;
                    // When there is no parent handle, the dialog is centred on its working area.
                    // For example, a 1920x1040 working area and a 400x300 dialog give Left 760 and
                    // Top 370.
                    freeAreaConfirm.Left = (s32Width / 2) - (freeAreaConfirm.Width / 2);
                    freeAreaConfirm.Top = (s32Height / 2) - (freeAreaConfirm.Height / 2);
                }
                // StartPosition is set to CenterParent after any manual coordinates have been
                // computed, on both paths.
                freeAreaConfirm.StartPosition = FormStartPosition.CenterParent;

                if (IntPtr.Zero != ptrHandle)
                {
                    // With a parent handle, the form containing the parent becomes the owner.
                    // Otherwise the dialog is shown without an owner. The using block disposes the
                    // dialog after it closes, on either path.
                    freeAreaConfirm.ShowDialog(m_ParentControl.FindForm());
                }
                else
                {
                    freeAreaConfirm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// ハイエリアのラベルのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_HiArea_Label_Leave(object sender, EventArgs e)
        {
            // The Leave handlers ignore the bool each Change method returns. All reverting and
            // refocusing happens inside those methods.
            ChangeLabelAreaSizeFromTextBox(this.textBox_HiArea_Label);
        }

        /// <summary>
        /// ハイエリアのラッチのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_HiArea_Latch_Leave(object sender, EventArgs e)
        {
            ChangeLatchLabelAreaSizeFromTextBox(this.textBox_HiArea_Latch);
        }

        /// <summary>
        /// ローエリアのラベルのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_LoArea_Label_Leave(object sender, EventArgs e)
        {
            ChangeLabelAreaSizeFromTextBox(this.textBox_LoArea_Label);
        }

        /// <summary>
        /// ローエリアのラッチのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_LoArea_Latch_Leave(object sender, EventArgs e)
        {
            ChangeLatchLabelAreaSizeFromTextBox(this.textBox_LoArea_Latch);
        }

        /// <summary>
        /// ハイエリアのデバイスのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_HiArea_Device_Leave(object sender, EventArgs e)
        {
            // Area code 1 selects the high device data and 0 selects the low, matching the branch
            // in ChangeDeviceAreaSizeFromTextBox.
            ChangeDeviceAreaSizeFromTextBox(this.textBox_HiArea_Device, 1);
        }

        /// <summary>
        /// ローエリアのデバイスのテキストボックスからフォーカスが外れたら呼び出される処理
        /// </summary>
        private void textBox_LoArea_Device_Leave(object sender, EventArgs e)
        {
            ChangeDeviceAreaSizeFromTextBox(this.textBox_LoArea_Device, 0);
        }

        #endregion

        #region テキストボックスから文字入力を受け取ったときのイベント処理

        /// <summary>
        /// ハイエリアまたはローエリアのラベルのテキストボックスから文字が入力されたときの処理
        /// </summary>
        private bool ChangeLabelAreaSizeFromTextBox(TextBox textBox_labelArea)
        {
            string szInputString;
            ulong ullInputLabelAreaSize;
            szInputString = textBox_labelArea.Text;
            // An empty or non-numeric entry puts focus back on the box and restores the current
            // label size formatted by the accessor. Nothing is written.
            if (!UInt64.TryParse(szInputString, out ullInputLabelAreaSize))
            {
                textBox_labelArea.Focus();
                textBox_labelArea.Text = (m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value));
                return false;
            }

            // The typed number is scaled by 1024 before comparing it with the stored size. For
            // example, typing 4 is compared against a stored 4096.
            ullInputLabelAreaSize *= 1024;
            
            // Re-entering the current value is a no-op. No check, dialog or graph update runs, and
            // false is returned.
            if (ullInputLabelAreaSize == m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value)
            {
                return false;
            }

            // The unscaled text is passed on. RegistEditValue applies the same factor of 1024
            // before registering it, so the node check and the comparison above use the same
            // value.
            if (!CheckInputString(1003, ref szInputString))
            {
                textBox_labelArea.Focus();
                textBox_labelArea.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
                return false;
            }

            // 容量制約判定
            CAPACITYCHECK_RESULT result;
            // The capacity check runs before the size is written. Its pass/fail flag is then
            // handed to SetLabelAreaSize along with the new size.
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out  result, false))
            {
                m_DevLabAccessor.SetLabelAreaSize(ullInputLabelAreaSize, ref m_currentDevLabData, result.Result);
                
                UpdateDetailButton(result);
                // A failing capacity rule leaves focus in the box so the user can correct it. The
                // detail button has already been updated to show the failure.
                if (!result.Result)
                {
                    textBox_labelArea.Focus();
                }

            }
            else
            {
                // If the capacity check cannot run, an error is shown and the box is restored to
                // the stored size. Nothing is written.
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                textBox_labelArea.Focus();
                textBox_labelArea.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
                return false;
            }


            UpdateGraphView();

            // True is returned whenever the value reached the accessor, even when the capacity
            // rule failed and focus was kept in the box.
            return true;
        }

        /// <summary>
        /// ハイエリアまたはローエリアのラッチのテキストボックスから文字が入力されたときの処理
        /// </summary>
        private bool ChangeLatchLabelAreaSizeFromTextBox(TextBox textBox_latchLabelArea)
        {
            string szInputString;
            ulong ullInputLatchLabelAreaSize;

            // Same sequence as the label method, applied to the latch size: parse, scale by 1024,
            // skip if unchanged, node check, capacity check, write, redraw.
            szInputString = textBox_latchLabelArea.Text;
            if (!UInt64.TryParse(szInputString, out ullInputLatchLabelAreaSize))
            {
                textBox_latchLabelArea.Focus();
                textBox_latchLabelArea.Text = (m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value));
                return false;
            }

            ullInputLatchLabelAreaSize *= 1024;

            if (ullInputLatchLabelAreaSize == m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value)
            {
                return false;
            }

            if (!CheckInputString(1004, ref szInputString))
            {
                textBox_latchLabelArea.Focus();
                textBox_latchLabelArea.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);
                return false;
            }

            // 容量制約判定
            CAPACITYCHECK_RESULT result;
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out  result, false))
            {
                m_DevLabAccessor.SetLatchLabelAreaSize(ullInputLatchLabelAreaSize, ref m_currentDevLabData, result.Result);

                UpdateDetailButton(result);
                if (!result.Result)
                {
                    textBox_latchLabelArea.Focus();
                }

            }
            else
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                textBox_latchLabelArea.Focus();
                textBox_latchLabelArea.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);
                return false;
            }


            UpdateGraphView();

            return true;
        }

        /// <summary>
        /// ハイエリアまたはローエリアのデバイスのテキストボックスから文字が入力されたときの処理
        /// </summary>
        private bool ChangeDeviceAreaSizeFromTextBox(TextBox textBox_deviceArea, uint areaType)
        {
            string szInputString;
            ulong ullInputDeviceAreaSize = 0;
            ulong currentAreaSize = 0;
            uint checkType = 0;


            // Area code 1 picks the high area's stored size and node ID. Any other value falls to
            // the low area, so passing 2 would act on the low area.
            if (1 == areaType) // ハイエリアだったら。
            {
                currentAreaSize = m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value;
                checkType = 2209;
            }
            else
            {
                currentAreaSize = m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value;
                checkType = 2210;
            }

            szInputString = textBox_deviceArea.Text;
            
            if (!UInt64.TryParse(szInputString, out ullInputDeviceAreaSize))
            {
                textBox_deviceArea.Focus();
                textBox_deviceArea.Text = m_DevLabAccessor.FormatUnit_KW(currentAreaSize);
                return false;
            }

            ullInputDeviceAreaSize *= 1024;

            if (ullInputDeviceAreaSize == currentAreaSize)
            {
                return false;
            }

            // The node ID chosen above decides which setting checks the raw text.
            if (!CheckInputString(checkType, ref szInputString))
            {
                textBox_deviceArea.Focus();
                textBox_deviceArea.Text = m_DevLabAccessor.FormatUnit_KW(currentAreaSize);
                return false;
            }


            
            // 容量制約判定
            CAPACITYCHECK_RESULT result;
            // The write goes to the high or low accessor method according to the same area code.
            // Both receive the capacity result flag.
            if (CheckDeviceCapacityEditValue(m_DeviceCapacityCheckList, out  result, false))
            {
                if (1 == areaType)
                {
                    m_DevLabAccessor.SetHiDeviceAreaSize(ullInputDeviceAreaSize, ref m_currentDevLabData, result.Result);
                }
                else
                {
                    m_DevLabAccessor.SetLoDeviceAreaSize(ullInputDeviceAreaSize, ref m_currentDevLabData, result.Result);
                }
                UpdateDetailButton(result);
                if (!result.Result)
                {
                    textBox_deviceArea.Focus();
                }

            }
            else
            {
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_10000);	// 警告
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_82361), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);	// Controllerへアクセスでけん
                textBox_deviceArea.Focus();
                textBox_deviceArea.Text = m_DevLabAccessor.FormatUnit_KW(currentAreaSize);
                return false;
            }

            // Only successful paths redraw the graph. Every early return leaves the graph as it
            // was.
            UpdateGraphView();

            return true;

        }
        #endregion

        #region CheckerAccessorにて入力値チェック
        /// <summary>
        /// 入力値チェック
        /// </summary>
        /// <param name="dwNodeID">チェックを行うNodeのID(コントロールに対応)</param>
        /// <param name="szInputString">入力値</param>
        /// <returns>true ok/false ng</returns>
        public bool CheckInputString(uint dwNodeID, ref String szInputString)
        {
            // Earlier results are cleared first, so IsError below reflects only this check.
            m_CheckerAcs.ClearResults();

            // 編集モード開始
            if (!EntityAccessor.OperateElement(0, m_ullElementID, m_szChildElementName, false))
            {
                // If editing mode cannot be opened, false is returned before any value is
                // registered. No close call is needed on this path.
                return false;
            }

            // チェックする前に、入力値を登録する
            if (!RegistEditValue(dwNodeID, ref szInputString))
            {
                // Once the element has been opened with mode 0, every later path closes it with
                // mode 2 before returning. This includes the path where registering the value
                // fails.
                EntityAccessor.OperateElement(2, m_ullElementID, m_szChildElementName, false);
                return false;
            }

            bool result;

            // The check for this node runs against the value just registered. Its result is kept
            // so the element can be closed before any message is shown.
            result = m_CheckerAcs.CheckSimpleParameterForce(dwNodeID, m_ullElementID, m_szChildElementName);

            EntityAccessor.OperateElement(2, m_ullElementID, m_szChildElementName, false);

            // エラーが出たら
            if (m_CheckerAcs.IsError())
            {
                // Error messages are shown after the element is closed and independently of the
                // returned result.
                m_CheckerAcs.ShowErrorMessage();
            }

            // Callers restore the text box and refocus it when this returns false.
            return result;

            #endregion
        }

        /// <summary>
        /// テキストフィールドの値を登録するメソッド
        /// </summary>
        /// <param name="dwNodeID">登録を行うNodeのID(コントロールに対応)</param>
        /// <param name="szInputString">入力値</param>
        /// <returns>true ok/false ng</returns>
        public bool RegistEditValue(uint dwNodeID, ref String szInputString)
        {
            ulong inputValue = 0;
            uint realValue = 0;
            // Text that does not parse as an unsigned number fails here, before anything is
            // registered.
            if (!UInt64.TryParse(szInputString, out inputValue))
            {
                return false;
            }

            // The parsed value is scaled by 1024 and stored as a uint. For example, 8 registers
            // 8192.
            realValue = (uint)(inputValue * 1024);
            
            // A nonzero status from the entity accessor counts as failure, and CheckInputString
            // then closes the element.
            if (m_EntityAcs.SetEditingValue_UInteger(dwNodeID, ref realValue) != 0)
            {
                return false;
            }

            return true;
        }
    }
}
