/*
 * Shows and edits the start device of a simple device communication packet element. SetData
 * creates the SimpleDevCommFunction helper, loads the element's device data and word length, and
 * fills the start box. Every edit of the start box recomputes the read-only end device from the
 * start device and word length. OK validates the start device and keeps the dialog open on any
 * error, and GetData then writes the stored structures back. SetData must run before the dialog is
 * shown and GetData after it, because all handlers use the helper that SetData creates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary> 接続確認と実行系モジュール名設定の簡易デバイス通信の設定ダイアログ </summary>
	public partial class DeviceSettingDialog : PrtclSettingChildDialogShortcutsMenu
	{
		/// <summary>
		/// Word length read in SetData; the end device is derived from it on every start-box
		/// change.
		/// </summary>
		private uint                                                                m_dwWordLength;                 // デバイスワード長
        private SimpleDevCommFunction m_SimpleDevCommFunction;
        /// <summary>
        /// Filled by GetDeviceData in SetData and handed back unchanged to SetDeviceData in
        /// GetData, together with the converted-element structure below.
        /// </summary>
        private ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 m_stElementNotConvert;
        private ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 m_stElementConvert;
        /// <summary>
        /// Overwritten by SetDeviceString on each start-box change and on OK, so GetData writes the
        /// last parsed start device.
        /// </summary>
        private STDEVICECODE_SB                                                     m_stStartDeviceName;
        /// <summary>
        /// Set only in textBox_Start_TextChanged; the OK handler's range check uses whatever value
        /// it last received there.
        /// </summary>
        private STDEVICECODE_SB                                                     m_stEndDeviceName;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceSettingDialog()
		{
			InitializeComponent();
			
			// Must follow InitializeComponent, because the labels and buttons it sets do not exist
			// before then.
			InitializeControlString();
		}

		/// <summary>
		/// 文字列の置き換え
		/// </summary>
		private void InitializeControlString()
		{
			// この画面のタイトル
			this.Text = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_TITLE);

			button_OK.Text               = StringResource.Instance.GetString(GXW3StringID.ID_DLG_OK); 
			button_Cancel.Text           = StringResource.Instance.GetString(GXW3StringID.ID_DLG_CANCEL); 
			groupBox_DataStorageAreaSetting.Text = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_DEV_TYPE); 
			label_DataStorageArea.Text           = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_DEV_STORE_AREA); 
			// Holds the unformatted resource text until SetData replaces it with the formatted
			// word length.
			label_WordLength.Text                = StringResource.Instance.GetString(GXW3StringID.ID_DLG_SIM_DEV_COMM_SETTING_WORD_LENGTH);
			label_UntilSign.Text                 = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_KARA); 			
			label_AvailableDevice.Text           = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_USABLE_DEV); 
			label_AvailableRange.Text            = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_USABLE_INTERVAL); 
            label_DescriptionWordLength.Text    = StringResource.Instance.GetString(GXW3StringID.ID_DLG_DEVICE_SETTING_WORD_LENGTH); 
		}

        /// <summary> 
        /// 要素データを画面に設定
        /// </summary>
        public void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, ulong llElementID)
        {
            //---1.0 デバイスコード情報を取得する ---//
            m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);
            m_SimpleDevCommFunction.CreateDeviceCodemap();

            // I/O番号を取得。
            m_SimpleDevCommFunction.GetIONo();

            // 要素データからデバイスデータを取得。
            m_SimpleDevCommFunction.GetDeviceData(stElement, ref m_stElementNotConvert, ref m_stElementConvert, ref m_stStartDeviceName);

            // データワード長を設定
            m_dwWordLength = m_SimpleDevCommFunction.GetWordLength(stElement.byteFrameType, m_stElementNotConvert, m_stElementConvert);
            // The same resource string serves as the format, with the word length and a unit
            // string as arguments; a length of 4 is shown as 4 followed by the unit text.
            label_WordLength.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.ID_DLG_SIM_DEV_COMM_SETTING_WORD_LENGTH), m_dwWordLength.ToString(), StringResource.Instance.GetString(GXW3StringID.ID_DLG_SIM_DEV_COMM_SETTING_WORD_LENGTH_UNIT));

            // 表示を行うテキストボックスに開始デバイスを表示。
            textBox_Start.Text = m_SimpleDevCommFunction.GetDeviceString(m_stStartDeviceName);
        }

        /// <summary>
        /// 画面で設定したデバイスデータを要素データに設定。
        /// </summary>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Copies both element structures and the current start device into the caller's
            // element by reference.
            m_SimpleDevCommFunction.SetDeviceData(ref stElement, m_stElementNotConvert, m_stElementConvert, m_stStartDeviceName);
        }
        
      
        #region メッセージ処理

        /// <summary>
        /// イベントハンドラ（OKボタン）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Kept separately because CheckBitDeviceUnit can rewrite it by ref, and the error
            // message and the result-5 case use the rewritten text.
            string strBeforCorrectionDevice = textBox_Start.Text;
            uint dwResult = 0;

            // 開始デバイス名のチェック
            if (string.IsNullOrWhiteSpace(textBox_Start.Text))
            {
                // Result codes: 0 passes, 1 means an empty or blank start box, 2 means the text is
                // not a usable device; other codes come from the helper checks.
                dwResult = 1;
            }
            // 使用可能デバイスチェック
            else if (!m_SimpleDevCommFunction.SetDeviceString(textBox_Start.Text, ref m_stStartDeviceName))
            {
                dwResult = 2;
            }
            else
            {
                // 開始デバイスの下位桁は16の倍数かをチェック
                dwResult = m_SimpleDevCommFunction.CheckBitDeviceUnit(ref strBeforCorrectionDevice ,ref m_stStartDeviceName);
                
                // 使用可能範囲内かをチェック
                if (dwResult == 0)
                {
                    // Runs only after the bit-unit check returns 0.
                    dwResult = m_SimpleDevCommFunction.CheckDeviceRange(m_stStartDeviceName, m_stEndDeviceName);
                }
            }

            if (dwResult != 0)
            {
                string strMessage = "";
                string strCaption = StringResource.Instance.GetString(GXW3StringID.ID_PRODUCT_NAME);

                // メッセージを表示
                strMessage = m_SimpleDevCommFunction.GetErrorMessage(dwResult, strBeforCorrectionDevice);
                // When no message text is returned, no box is shown, but the dialog still stays
                // open.
                if(!string.IsNullOrEmpty(strMessage))
                    MessageBox.Show(strMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // 開始デバイスの下位桁を16の倍数に切り上げて表示する場合
                if (5 == dwResult)
                {
                    // Setting the text fires textBox_Start_TextChanged, which recomputes the end
                    // device for the corrected start.
                    textBox_Start.Text = strBeforCorrectionDevice;
                }

                // button_OK has DialogResult.OK, so the form would close unless DialogResult is
                // reset below.
                textBox_Start.Focus();

                // ダイアログを表示状態に戻すため、DialogResult をNoneにする。
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// イベントハンドラ（開始デバイスボックス）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_Start_TextChanged(object sender, EventArgs e)
        {
            // 開始デバイスを取得
            string strStartDev = textBox_Start.Text;

            // 使用可能デバイスチェック
            if (m_SimpleDevCommFunction.SetDeviceString(strStartDev, ref m_stStartDeviceName))
            {
                // 終了デバイスの自動算出
                if (!((m_stStartDeviceName.IsBitDevice()) && (m_stStartDeviceName.dwDevNo % 16 != 0)))
                {
                    // 開始デバイスとワードサイズから終了デバイスを算出
                    m_stEndDeviceName = m_stStartDeviceName;

                    // A local copy, so the bit-device scaling does not alter the stored word
                    // length.
                    uint dwWordLength = m_dwWordLength;
                    if (m_stEndDeviceName.IsBitDevice())
                    {
                        // For a bit device each word is 16 points: length 4 at start number 32
                        // gives an end of 32 + 63 = 95.
                        dwWordLength *= 16;         // 32bitを上限とする設定は無しなので、オーバーフローする可能性を持つ
                    }

                    try
                    {
                        // checked makes a sum past uint.MaxValue throw instead of wrapping, and
                        // the catch clears the end box.
                        m_stEndDeviceName.dwDevNo = checked(m_stEndDeviceName.dwDevNo + (dwWordLength - 1));
                    }
                    catch (System.Exception)
                    {
                        // オーバーフロー上限を超えた場合
                        textBox_End.Text = string.Empty;
                        return;
                    }

                    // 使用可能範囲内かをチェック
                    if (m_SimpleDevCommFunction.CheckDeviceRange(m_stStartDeviceName, m_stEndDeviceName) == 0)
                    {
                        // 終了デバイスを表示
                        textBox_End.Text = m_SimpleDevCommFunction.GetDeviceString(m_stEndDeviceName);
                    }
                    else
                    {
                        textBox_End.Text = string.Empty;
                    }
                }
                else
                {
                    // A bit-device start that is not a multiple of 16 gets no end device.
                    textBox_End.Text = string.Empty;
                }
            }
            else
            {
                // 入力途中の場合は入力内容を大文字で表示
                if (m_SimpleDevCommFunction.IsValidDevice(strStartDev + "0"))
                {
                    // If appending a digit makes the text a valid device, it counts as a partial
                    // entry and is echoed in uppercase in the end box.
                    textBox_End.Text = strStartDev.ToUpperInvariant();
                }
                else
                {
                    // Text that cannot become a device even with a digit appended clears the end
                    // box.
                    textBox_End.Text = string.Empty;
                }
            }
        }
        #endregion
    }
}
