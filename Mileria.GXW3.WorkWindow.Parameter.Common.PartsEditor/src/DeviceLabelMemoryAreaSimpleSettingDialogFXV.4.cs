/*
 * Refreshes and auto-sizes a dialog that divides memory between the high and low device areas, a
 * label area and a latch label area. UpdateAllView copies the shared data object
 * m_currentDevLabData into the combo boxes, radio buttons and text boxes, then reruns the capacity
 * check and redraws the graph. AutoAdjust snapshots that data and runs a chain of checks, each of
 * which can stop it with a message box. It then has the controller adjust the label and latch
 * label areas whose free space is below a chosen percentage, reports the outcome and, if the data
 * changed, submits it and calls UpdateAllView again. The Create…Message helpers build the texts
 * for these checks and return whether a limit was crossed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// DeviceLabelMemoryAreaSimpleSettingDialog
    /// </summary>
    public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV : Form
    {
        #region メソッド
        /// <summary>
        /// 全表示更新
        /// </summary>
        private void UpdateAllView()
        {
            // The handler is detached while SelectedIndex is set from the data, so this
            // programmatic change does not run OptionBatteryCombo_SelectedIndexChanged and feed
            // the value back into the data during a refresh. It is reattached right after. The
            // same detach, set, reattach pattern is used for every control below.
            this.comboBox_Option_Battery.SelectedIndexChanged
                -= new EventHandler(this.OptionBatteryCombo_SelectedIndexChanged);
            // The stored value is cast straight to a list index, so the combo items must be in the
            // same order as the values. A value outside the item range makes WinForms throw when
            // SelectedIndex is set.
            this.comboBox_Option_Battery.SelectedIndex = (int)this.m_currentDevLabData.OptionBattery.Value;
            this.comboBox_Option_Battery.SelectedIndexChanged
                += new EventHandler(this.OptionBatteryCombo_SelectedIndexChanged);

            // Same pattern as the battery combo: the latch area handler must not fire while the
            // view is only mirroring the data.
            this.comboBox_Latch_LabelArea.SelectedIndexChanged
                -= new EventHandler(this.LatchLabelAreaCombo_SelectedIndexChanged);
            this.comboBox_Latch_LabelArea.SelectedIndex = (int)this.m_currentDevLabData.LatchLabelAreaType.Value;
            this.comboBox_Latch_LabelArea.SelectedIndexChanged
                += new EventHandler(this.LatchLabelAreaCombo_SelectedIndexChanged);

            //設定状況により、ラッチエリア設定可能／不可設定
            if (m_currentDevLabData.OptionBattery.Value == 0)
            {
                // With OptionBattery at 0 the whole battery latch group is disabled and the panel
                // gets the shared mask colour. The used and total labels then show fixed resource
                // strings instead of numbers.
                comboBox_Latch_LabelArea.Enabled = false;
                MaxCapacityBatteryLatchPanel.Enabled = false;
                MaxCapacityBatteryLatchPanel.BackColor = DeviceLabelMemoryAreaCommonFXV.GraphMaskColor;
                label_BatteryLatchUsedArea.Text = StringResource.Instance.
                    GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82386);
                // The total label is built as "/ " followed by two resource strings. In the
                // enabled branch below, the same suffix string follows a number instead.
                BatteryLatchTotalArea.Text = "/ " +
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82386) +
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82387);
                label_BatteryLatchUsedArea.Enabled = false;
                BatteryLatchTotalArea.Enabled = false;
            }
            else
            {
                // Any other OptionBattery value enables the group again and restores a white panel
                // background.
                comboBox_Latch_LabelArea.Enabled = true;
                MaxCapacityBatteryLatchPanel.Enabled = true;
                MaxCapacityBatteryLatchPanel.BackColor = Color.White;
                // The total shown after the slash is the fixed value 63, written before the same
                // unit string used in the disabled branch.
                BatteryLatchTotalArea.Text = "/" + (63).ToString() +
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82387);
                label_BatteryLatchUsedArea.Enabled = true;
                BatteryLatchTotalArea.Enabled = true;
            }

            // ラジオボタンの設定
            this.radioButton_Lo.CheckedChanged -= new EventHandler(this.ChgControlRadioButtonLo_CheckedChanged);
            // ラジオボタンの設定
            this.radioButton_Hi.CheckedChanged -= new EventHandler(this.ChgControlRadioButtonHi_CheckedChanged);
            // Both radio handlers are detached before this point, so setting Checked on both
            // buttons cannot run the handlers. LabelUseDeviceAreaType 0 selects the Lo side and
            // any other value selects Hi.
            if (m_currentDevLabData.LabelUseDeviceAreaType.Value == 0)
            {
                // On the Lo side the label and latch label sizes are formatted into the Lo text
                // boxes. The Hi boxes are cleared and disabled so that only one side ever shows
                // the sizes.
                radioButton_Hi.Checked = false;
                radioButton_Lo.Checked = true;
                // FormatUnit_KW turns the raw LabelAreaSize value into the text shown to the user.
                // The same formatter is used for every size box on this screen.
                this.textBox_LoArea_Label.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
                this.textBox_LoArea_Latch.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);
                this.label_HiArea_Label.Enabled = false;
                this.textBox_HiArea_Label.Text = "";
                this.textBox_HiArea_Label.Enabled = false;
                this.label_HiArea_Latch.Enabled = false;
                this.textBox_HiArea_Latch.Text = "";
                this.textBox_HiArea_Latch.Enabled = false;
                this.label_LoArea_Label.Enabled = true;
                this.textBox_LoArea_Label.Enabled = true;
                this.label_LoArea_Latch.Enabled = true;
                this.textBox_LoArea_Latch.Enabled = true;
            }
            else
            {
                // Mirror of the Lo branch: the sizes go to the Hi boxes, and the Lo boxes are
                // cleared and disabled.
                radioButton_Hi.Checked = true;
                radioButton_Lo.Checked = false;
                this.textBox_HiArea_Label.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value);
                this.textBox_HiArea_Latch.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value);
                this.label_HiArea_Label.Enabled = true;
                this.textBox_HiArea_Label.Enabled = true;
                this.label_HiArea_Latch.Enabled = true;
                this.textBox_HiArea_Latch.Enabled = true;
                this.label_LoArea_Label.Enabled = false;
                this.textBox_LoArea_Label.Text = "";
                this.textBox_LoArea_Label.Enabled = false;
                this.label_LoArea_Latch.Enabled = false;
                this.textBox_LoArea_Latch.Text = "";
                this.textBox_LoArea_Latch.Enabled = false;
            }
            // The handlers are reattached in the reverse order of their removal, only after both
            // buttons hold their final state.
            this.radioButton_Hi.CheckedChanged += new EventHandler(this.ChgControlRadioButtonHi_CheckedChanged);
            this.radioButton_Lo.CheckedChanged += new EventHandler(this.ChgControlRadioButtonLo_CheckedChanged);

            //各デバイス点数
            this.textBox_HiArea_Device.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value);
            // The device area sizes are shown on both sides whatever the label side is, because
            // each side always has its own device area.
            this.textBox_LoArea_Device.Text = m_DevLabAccessor.FormatUnit_KW(m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value);

            CAPACITYCHECK_RESULT enumCheckResult;
            // The capacity check runs on every refresh. When it succeeds, its result enum sets the
            // detail button. When it fails, an error box is shown and the button is left
            // unchanged.
            bool bResult = this.CheckDeviceCapacityEditValue(this.m_DeviceCapacityCheckList, out enumCheckResult, true);

            if (bResult)
            {
                this.UpdateDetailButton(enumCheckResult);
            }
            else
            {
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000);
                MessageBox.Show(
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361),
                    message,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // The graph is redrawn after every field is updated. Support-info disabling runs after
            // all the Enabled values above are set, so nothing in this method overrides the
            // changes it makes.
            this.UpdateGraphView();
            //サポート情報に基づく本ダイアログ上の設定抑止
            this.DisableUnSupportedItemFromSupportInfo();
        }

        /// <summary>
        /// 自動調整
        /// </summary>
        /// 
        private void AutoAdjust()
        {
            //現在の設定状況を退避
            CDeviceLabelMemoryAreaData oldDevLabData = new CDeviceLabelMemoryAreaData();
            // A full copy of the current settings is kept. Near the end, UpdateChangedType
            // compares against this snapshot to decide whether anything needs submitting and
            // redrawing.
            oldDevLabData.SetData(m_currentDevLabData);

            ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO comboInfo;
            // SelectedItem is unboxed to the threshold struct. Its threshold field is a whole
            // percentage, used as dwThreshold / 100 further down.
            comboInfo = ((ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO)this.comboBox_threshold.SelectedItem);

            //閾値
            uint dwThreshold = comboInfo.threshold;
            //1:FXV NORMAL型のパターン　2:FXV RCPU型
            uint dwCpuLoAreaMaxSize = 0;
            // This starting value is replaced in both branches below before it is read.
            ulong ullBatteryLatchAreaMaxSize = 0x0000FC00;

            // For m_iPattern 1 or 2 both limits are fixed at 48 * 1024 = 49152. Any other pattern
            // takes loAreaMaxSize from the selected CPU firmware version entry and multiplies it
            // by 1024; for example, 64 gives 65536.
            if (1 == m_iPattern || 2 == m_iPattern)
            {
                //最大入力可能量  48KW
                dwCpuLoAreaMaxSize = 48 * 1024;
                ullBatteryLatchAreaMaxSize = 48 * 1024;
            }
            else
            {
                // ＣＰＵＦＷバージョンから最大可能容量を取得 
                ST_OPTION_CPUFW_VERSION_COMBOINFO versionInfo;
                versionInfo = ((ST_OPTION_CPUFW_VERSION_COMBOINFO)this.comboBox_CPUFWVersion.SelectedItem);
                dwCpuLoAreaMaxSize = versionInfo.loAreaMaxSize * 1024;
                ullBatteryLatchAreaMaxSize = versionInfo.loAreaMaxSize * 1024;
            }

            // プロジェクト情報が格納されていない場合処理を終了する
            if (!this.m_projectReferenceInfo.CompiledStatus)
            {
                // Auto adjust needs the compiled project's usage data. Without it the user gets an
                // information box and nothing in the settings is changed.
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82350);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return;
            }
            // 0. ラッチ範囲がデバイス点数を超えているかどうかをチェックする
            // 超えているデバイスがあれば指定メッセージを表示して処理終了
            bool bDevicePointCheckHiDeviceDetailList = false;
            // Both lists append to the same szDevExceedMassage, so the message can name high and
            // low devices together. Both calls run even if the first one already found an overrun.
            bool bDevicePointCheckLowDeviceDetailList = false;
            string szDevExceedMassage = "";
            bDevicePointCheckHiDeviceDetailList = 
            this.CreateOverDevicePointMessage(
                this.m_currentDevLabData.HighDeviceDataCollection.DeviceDetailList,
            ref szDevExceedMassage);
            bDevicePointCheckLowDeviceDetailList = 
            this.CreateOverDevicePointMessage(
                this.m_currentDevLabData.LowDeviceDataCollection.DeviceDetailList, 
                ref szDevExceedMassage);

            // If any device has a latch range that reaches past its device points, the names are
            // inserted into the format string and the method stops before any sizes are computed.
            if ((bDevicePointCheckHiDeviceDetailList) || (bDevicePointCheckLowDeviceDetailList))
            {
                string message = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82369), szDevExceedMassage);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 1. 上限値のチェック
            string szUpperLimitMassage;
            string szOverDevicePointTotalMessage;
            ST_AUTO_ADJUST_RESULT_DATA stLabelAutoAdjustResult = new ST_AUTO_ADJUST_RESULT_DATA();
            ST_AUTO_ADJUST_RESULT_DATA stLatchLabelAutoAdjustResult = new ST_AUTO_ADJUST_RESULT_DATA();
            // dwErrorNo receives the controller's return code, where any value other than 0 is
            // treated as a failure.
            uint dwErrorNo;

            // ラベル/ラッチラベル型が「Device」型の場合
            // オートアジャストは実行しないため終了する
            if (m_currentDevLabData.LabelUseDeviceAreaType.Value == 1)
            {
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82363);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            szUpperLimitMassage = "";

            // The upper-limit check uses the maximums chosen above. If any of its three limits is
            // already crossed, the collected lines are shown and the method stops.
            if (this.CreateUpperLimitMessage(dwCpuLoAreaMaxSize, ullBatteryLatchAreaMaxSize, out szUpperLimitMassage))
            {
                string message = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82362), szUpperLimitMassage);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 2. 各デバイス最大点数を超えているかどうかをチェックする
            // 表示用メッセージ作成
            szOverDevicePointTotalMessage = "";
            // Next, each device area is checked against the total device points it has to hold.
            // Any overrun is reported and ends the method.
            if (CreateOverDevicePointTotalMessage(out szOverDevicePointTotalMessage))
            {
                string message = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82364), szOverDevicePointTotalMessage);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 3. 使用領域情報の更新
            // 3.1 使用ラベル情報が取得済みかどうかをチェックする
            //     未取得の場合プロジェクト情報から使用ラベル情報を取得する。
            // 3.2 使用デバイス情報が取得済みかどうかをチェックする
            //     未取得の場合プロジェクト情報から使用デバイス情報を取得する。
            if (!(this.UpdateUsedInfo(m_projectReferenceInfo)))
            {
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361);
                MessageBox.Show(message,
                     StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 4. ラベル自動調整
            //    フリー容量が、現在のラベルエリア容量に閾値を掛けた容量より小さい場合に調整する
            // 5. ラッチラベル自動調整
            //    フリー容量が、現在のラッチラベルエリア容量に閾値を掛けた容量より小さい場合に調整する

            double dwLabelFree = 0;
            double dwLatchLabelFree = 0;

            // The controller computes how much of the label and latch label areas is still free,
            // from the used-label data and the current label items. On failure the error box uses
            // the message text and title in the opposite order from the other boxes in this
            // method.
            if (!m_DevLabController.GetFreeLabelArea(m_projectReferenceInfo.UsedLabelInfo,
                this.m_projectReferenceInfo.UsedLatchLabelInfo,
                this.m_currentDevLabData.LabelDataItemCollection,
                out dwLabelFree,
                out dwLatchLabelFree))
            {
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000);

                MessageBox.Show(
                       StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361),
                       message,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }

            UInt64 dwLabelOldSize = m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value;
            UInt64 dwLatchLabelOldSize = m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
            // The threshold percentage becomes a fraction that is applied to each area size. For
            // example, a threshold of 30 and a LabelAreaSize of 10240 give 0.3 * 10240 = 3072, so
            // 2500 free points would need adjusting and 3500 would not.
            double dwThresholdValue = ((double)dwThreshold) / 100;
            double dbLabelVal = dwLabelOldSize * dwThresholdValue;
            double dbLatchLabelVal = dwLatchLabelOldSize * dwThresholdValue;

            // 自動調整予定容量が、現在の設定値以下かの判定
            if ((dwLabelFree >= dbLabelVal) && (dwLatchLabelFree >= dbLatchLabelVal))
            {
                string strTmp = dwThreshold.ToString();
                strTmp += "%";
                string message = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82351), strTmp);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            // ラベル領域のサイズ変更
            if (1 == m_currentDevLabData.LabelUseDeviceAreaType.Value)
            {
                string message = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82352);
                DialogResult dr = MessageBox.Show(message,
                            StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button2);
                
                // 自動調整により、設定する容量サイズを決定
                if (dr == DialogResult.OK)
                {
                    this.m_DevLabAccessor.SetRecommendValueForUseDeviceAreaSwitched(
                        0, ref m_currentDevLabData);
                    this.m_DevLabAccessor.SetLabelUseDeviceAreaType(0, ref m_currentDevLabData);
                    dwLabelFree = 0;
                    dwLatchLabelFree = 0;
                    if (!this.m_DevLabController.GetFreeLabelArea(this.m_projectReferenceInfo.UsedLabelInfo,
                        this.m_projectReferenceInfo.UsedLatchLabelInfo,
                        this.m_currentDevLabData.LabelDataItemCollection,
                        out dwLabelFree,
                        out dwLatchLabelFree))
                    {
                        string message1 = StringResource.Instance.GetString(
                            Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000);
                        MessageBox.Show(
                               StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361),
                               message1,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
                        return;
                    }
                    dwLabelOldSize = m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value;
                    dwLatchLabelOldSize = m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
                    dbLabelVal = dwLabelOldSize * dwThresholdValue;
                    dbLatchLabelVal = dwLatchLabelOldSize * dwThresholdValue;
                }
                else
                {
                    return;
                }
            }
            // 結果メッセージ
            string szLabelResult = "";
            // szResultOut is written by each adjust call that runs. When both areas are adjusted,
            // the latch call's suggestion replaces the label call's, and only the last one reaches
            // the result message.
            string szLatchLabelResult = "";
            string szResultOut = "";
            // 自動アジャストラベル領域
            // フリー容量 < 自動調整予定ラベルエリア容量
            
            if (dwLabelFree < dbLabelVal)
            {
                // AutoLabelAreaAdjust receives the threshold, the low-area maximum, the project
                // info and the current data, and fills stLabelAutoAdjustResult. A non-zero return
                // stops the method with the results already applied.
                dwErrorNo = m_DevLabController.AutoLabelAreaAdjust(
                    dwThreshold, dwCpuLoAreaMaxSize,
                    this.m_projectReferenceInfo,
                    this.m_currentDevLabData,
                    stLabelAutoAdjustResult);
                if (dwErrorNo != 0)
                {
                    string message = StringResource.Instance.GetString(
                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000);
                    MessageBox.Show(
                           StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361),
                           message,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    return;
                }
                CreateAutoAdjustResultMessage(
                    stLabelAutoAdjustResult, dwThreshold, false,
                    out szLabelResult, out szResultOut);
            }
            else
            {
                string szTmp = dwThreshold.ToString();
                szTmp += "%";
                szLabelResult = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82355), szTmp);
            }

            // 自動アジャストラッチラベル領域
            // フリー容量 < 自動調整予定ラッチラベルエリア容量
            if (dwLatchLabelFree < dbLatchLabelVal)
            {
                // With the battery option set to 1 while the latch label type is still 0, the user
                // is offered a switch of the latch type to 1. Cancelling keeps the type but the
                // adjustment below still runs.
                if (m_currentDevLabData.OptionBattery.Value == 1
                    && m_currentDevLabData.LatchLabelAreaType.Value == 0)
                {
                    string message = StringResource.Instance.GetString(
                       Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82353);
                    DialogResult dr = MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button2);
                    // 自動調整により、設定する容量サイズを決定
                    if (dr == DialogResult.OK)
                    {
                        this.m_DevLabAccessor.SetLatchLabelAreaType(1, ref m_currentDevLabData);
                    }
                }
                // The latch adjustment also receives m_ullStandardLatchAreaCapa, the same standard
                // latch capacity that CreateUpperLimitMessage checks against.
                dwErrorNo = m_DevLabController.AutoLatchLabelAreaAdjust(
                    dwThreshold, dwCpuLoAreaMaxSize,
                    this.m_ullStandardLatchAreaCapa,
                    this.m_projectReferenceInfo,
                    this.m_currentDevLabData,
                    stLatchLabelAutoAdjustResult);
                if (dwErrorNo != 0)
                {
                    string message = StringResource.Instance.GetString(
                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000);
                    MessageBox.Show(
                           StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82361),
                           message,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
                    return;
                }

                CreateAutoAdjustResultMessage(
                    stLatchLabelAutoAdjustResult, dwThreshold, true,
                    out szLatchLabelResult, out szResultOut);
            }
            else
            {
                string szTmp = dwThreshold.ToString();
                szTmp += "%";
                szLatchLabelResult = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82355), szTmp);
            }
            // ６．結果表示と画面更新
            {
                // The three texts fill the result format in the order label result, latch label
                // result, suggested action. The ones not set by an adjust call are either the "no
                // change needed" text or empty.
                string message = string.Format(StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82354), szLabelResult, szLatchLabelResult, szResultOut);
                MessageBox.Show(message,
                    StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_10000),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                //7.設定と画面を最新状態にする
                if (m_currentDevLabData.UpdateChangedType(oldDevLabData))
                {
                    this.m_DevLabAccessor.SubmitAllParamData(this.m_currentDevLabData);

                    UpdateAllView();
                }
            }
        }

        /// <summary>
        /// オートアジャスト結果メッセージの作成
        /// </summary>
        /// <param name="stAutoAdjustResult">オートアジャスト結果</param>
        /// <param name="dwThreshold">閾値の情報</param>
        /// <param name="bLatchFlag">true：ラッチラベル領域　false：ラベル領域</param>
        /// <param name="szAdjustMessage">結果のメッセージ</param>
        /// <param name="szSuggestedActionMessage">メッセージを見ての対応方法のメッセージ</param>
        private void CreateAutoAdjustResultMessage(
            Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.ST_AUTO_ADJUST_RESULT_DATA stAutoAdjustResult,
            uint dwThreshold, bool bLatchFlag, out string szAdjustMessage, out string szSuggestedActionMessage)
        {
            // Both outputs start empty, so a case that sets no suggestion leaves an empty string
            // for the caller's format call.
            szAdjustMessage = "";
            szSuggestedActionMessage = "";

            // There are three outcomes. An increase that exceeded the threshold gives one message
            // and no suggestion. An increase that did not exceed it gives a different message plus
            // a suggestion. No increase gives a third message plus the same suggestion.
            if (stAutoAdjustResult.bIncreaseType == true)
            {
                if (stAutoAdjustResult.bExceedThreshould == true)
                {
                    szAdjustMessage = string.Format(StringResource.Instance.GetString(
                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82356), dwThreshold.ToString() + "%");
                }
                else
                {
                    szAdjustMessage = string.Format(StringResource.Instance.GetString(
                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82357), dwThreshold.ToString() + "%");
                    szSuggestedActionMessage = StringResource.Instance.GetString(
                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82359);

                    // For the latch area only, with OptionBattery 0 and m_iPattern neither 1 nor
                    // 2, the general suggestion is replaced by a different resource string.
                    if (true == bLatchFlag)
                    {
                        // オプション電池なしの場合
                        if (m_currentDevLabData.OptionBattery.Value == 0 && m_iPattern !=1 && m_iPattern !=2)
                        {
                            szSuggestedActionMessage = StringResource.Instance.GetString(
                                Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82360);
                        }
                    }
                }
            }
            else
            {
                szAdjustMessage = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82358);
                szSuggestedActionMessage = StringResource.Instance.GetString(
                    Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82359);

                // Same latch-only replacement as in the increase branch, with the same three
                // conditions.
                if (true == bLatchFlag)
                {
                    // オプション電池なしの場合
                    if (m_currentDevLabData.OptionBattery.Value == 0 && m_iPattern != 1 && m_iPattern != 2)
                    {
                        szSuggestedActionMessage = StringResource.Instance.GetString(
                            Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82360);
                    }
                }
            }
        }

        /// <summary>
        /// 使用ラベル情報・使用デバイス情報の更新
        /// </summary>
        /// <param name="projInfo">プロジェクト情報</param>
        /// <returns>true：成功　false：失敗
        /// 未取得の情報のみプロジェクト情報から取得する
        /// </returns>
        private bool UpdateUsedInfo(CProjectReferenceInfo projInfo)
        {
            // A null project info counts as failure, so AutoAdjust shows its error box instead of
            // throwing here.
            if (projInfo == null)
            {
                return false;
            }

            // If either label usage count is missing, both are reloaded by a single call. Values
            // that are already present are not fetched again.
            if ((!projInfo.UsedLabel.HasValue) || (!projInfo.UsedLatchLabel.HasValue))
            {
                if (!(projInfo.UpdateUsedLabelAndLatchLabelInfo()))
                {
                    return false;
                }
            }
            // The device usage list is fetched only while it is null. An empty list counts as
            // already loaded.
            if (projInfo.UsedDeviceInfoList == null)
            {
                if (!(projInfo.UpdateUsedDeviceInfoList()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Create Upper Limit massage
        /// </summary>
        /// <param name="dwCpuLoAreaMaxSize">Lo area max size</param>
        /// <param name="ullBatteryLatchAreaMaxSize">battery latch max size</param>
        /// <param name="szUpperLimitMassage">upper limit massage</param>
        /// <returns>true or false</returns>
        private bool CreateUpperLimitMessage(uint dwCpuLoAreaMaxSize, ulong ullBatteryLatchAreaMaxSize,
                                                out string szUpperLimitMassage)
        {
            // Each limit that is crossed appends "\n" plus its text, so a non-empty result always
            // starts with a line break. The flag is true if at least one of the three limits is
            // crossed.
            szUpperLimitMassage = "";

            bool bResult = false;
            // Low area limit: low device area, label area and latch label area together must fit
            // in dwCpuLoAreaMaxSize. For example, 32768 + 12288 + 6144 = 51200 exceeds 49152 and
            // adds the first line.
            if (dwCpuLoAreaMaxSize <
                m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value
                + m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value
                + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value)
            {
                szUpperLimitMassage = szUpperLimitMassage + "\n" +
                                       StringResource.Instance.GetString(
                                       Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82346);
                bResult = true;
            }
            // This check applies without a battery or with latch type 0. The latch label area plus
            // the high device latch points must fit in m_ullStandardLatchAreaCapa.
            if (m_currentDevLabData.OptionBattery.Value == 0 || m_currentDevLabData.LatchLabelAreaType.Value == 0)
            {
                if (m_ullStandardLatchAreaCapa <
                       m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value
                       + m_currentDevLabData.HighDeviceDataCollection.TotalLatchDevicePointSize.Value)
                {
                    szUpperLimitMassage = szUpperLimitMassage + "\n" +
                            Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(
                            Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82347);
                    bResult = true;
                }
            }
            // This check applies only with latch type 1. The latch label area plus the low device
            // latch points must fit in the battery latch maximum that the caller passes in.
            if (m_currentDevLabData.LatchLabelAreaType.Value == 1
                   && (ullBatteryLatchAreaMaxSize <
                   m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value
                   + m_currentDevLabData.LowDeviceDataCollection.TotalLatchDevicePointSize.Value))
            {
                szUpperLimitMassage = szUpperLimitMassage + "\n" +
                       StringResource.Instance.GetString(
                       Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82348);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 各デバイスの総数値の判定
        /// </summary>
        /// <param name="szOverDevicePointTotalMessage">totalの値への判定の結果を出した</param>
        /// <returns>true false</returns>
        private bool CreateOverDevicePointTotalMessage(out string szOverDevicePointTotalMessage)
        {
            // Each device area is compared with the total device points it must hold. An overrun
            // adds two lines to the message, first the area size and then the required total.
            szOverDevicePointTotalMessage = "";

            bool bResult = false;

            if (m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value <
                m_currentDevLabData.HighDeviceDataCollection.TotalDevicePointSize.Value)
            {

                // Point counts are divided by 1024.0 before formatting; for example, 10300 gives
                // about 10.06. That value goes through CommonFunction.Ceiling with 1 as its second
                // argument.
                double hiDeviceTotal = (double)(m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value / 1024.0);
                string high = string.Format(StringResource.Instance.GetString(
                   Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82365),
                   CommonFunction.Ceiling(hiDeviceTotal, 1));
                szOverDevicePointTotalMessage = szOverDevicePointTotalMessage + "\n" + high;

                double hiDevice = (double)(m_currentDevLabData.HighDeviceDataCollection.TotalDevicePointSize.Value / 1024.0);
                string highMessage = string.Format(StringResource.Instance.GetString(
                   Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82366),
                   CommonFunction.Ceiling(hiDevice, 1));

                szOverDevicePointTotalMessage = szOverDevicePointTotalMessage + "\n" + highMessage;
                bResult = true;
            }

            // The low device area is checked the same way and adds its own pair of lines, after
            // the high pair if both overrun.
            if (m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value <
                m_currentDevLabData.LowDeviceDataCollection.TotalDevicePointSize.Value)
            {
                double loDeviceTotal = (double)(m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value / 1024.0);
                string low = string.Format(StringResource.Instance.GetString(
                   Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82367),
                   CommonFunction.Ceiling(loDeviceTotal, 1));
                szOverDevicePointTotalMessage = szOverDevicePointTotalMessage + "\n" + low;
                
                double loDevice = (double)(m_currentDevLabData.LowDeviceDataCollection.TotalDevicePointSize.Value / 1024.0);
                string lowMessage = string.Format(StringResource.Instance.GetString(
                   Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82368),
                   CommonFunction.Ceiling(loDevice, 1));
                szOverDevicePointTotalMessage = szOverDevicePointTotalMessage + "\n" + lowMessage;
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// ラッチ範囲がデバイス点数を超えるデバイスの判定
        /// </summary>
        /// <param name="devDataList">デバイスデータリスト</param>
        /// <param name="szOverDevicePointMessage">結果のメッセージ</param>
        /// <returns>true false</returns>
        private bool CreateOverDevicePointMessage(List<CDeviceData> devDataList, ref string szOverDevicePointMessage)
        {
            // The message is passed by ref, so text already added by an earlier call is kept. The
            // separator is placed before a name only if the message already holds something.
            bool bResult = false;

            for (int index = 0; index < devDataList.Count; index++)
            {
                CDeviceData devData = devDataList[index];
                // Every latch range of every device is checked. A device with two ranges that
                // overrun has its name appended twice.
                for (int subIndex = 0; subIndex < devData.LatchDetailList.Value.Count; subIndex++)
                {
                    // A range overruns when its start plus its length passes the device's points.
                    // For example, with DevicePoint 1024, a start of 1000 and a length of 100 give
                    // 1100, which is flagged.
                    if (devData.DevicePoint.Value < devData.LatchDetailList.Value[subIndex].LatchBeginDevicePoint +
                                                     devData.LatchDetailList.Value[subIndex].LatchDevicePoint.Value)
                    {
                        if (szOverDevicePointMessage.Length != 0)
                        {
                            szOverDevicePointMessage = szOverDevicePointMessage + Mileria.GXW3.WorkWindow.Parameter.Common.
                                                        StringResource.Instance.GetString(
                                                        Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_STRING_82345) + " ";
                        }
                        szOverDevicePointMessage = szOverDevicePointMessage + devData.DeviceName;
                        bResult = true;
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Disposes of the components currently used by the System.Windows.Forms.Control.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes of the designer's component container only on an explicit dispose, then
            // lets the Form base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
