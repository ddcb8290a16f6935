/*
 * Assigns devices in bulk to a range of simple device communication protocols: one device for
 * receive comparison results, and one starting device for the send/receive data variables in the
 * packet elements. Setting ProtocolList fills both protocol-number drop-downs. On OK,
 * CheckDeviceBatch parses and range-checks the typed devices into m_RecDeviceData and
 * m_SendRecDeviceData and their limits. DeviceReflection then dry-runs the assignment with the
 * Check* methods and asks for confirmation when the range must be shortened. Finally the Reflect*
 * and Set* methods write the devices into the protocol objects, walking elements in the same order
 * as the checks, and StartProtocolNo and EndProtocolNo receive the applied range.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

//標準DLL
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class DeviceBatchSettingDialog : PrtclSettingChildDialogShortcutsMenu
    {
        //一括設定の共通処理
        public enum ReflectionProcessing
        {
            /// <summary>
            /// ButtonOK_Click keeps the dialog open only on Suspension. Continue makes
            /// DeviceReflection ask before it applies a shortened range.
            /// </summary>
            Success,     //後続の処理が出来る
            Continue,    //確認メッセージを出したのち、後続の処理が出来る
            Suspension,  //確認メッセージを出して、終了
        }
        /// <summary>
        /// Setting the list stores the reference and refills both combo boxes at once. It has to
        /// happen before OK is pressed, because CheckProtocolNo casts the combo selections to uint.
        /// The same list object is later changed in place by the reflection methods.
        /// </summary>
        public List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ProtocolList{
            set
            {
                m_ProtocolList = value;
                SetProtocolNo();
            }
            get
            {
                return m_ProtocolList;
            }
        }  
        /// <summary>
        /// None of the checks read this. DeviceReflection writes the selected start protocol here
        /// after a successful reflection.
        /// </summary>
        public uint StartProtocolNo
        {
            set { m_StartProtocolNo = value; }
            get { return m_StartProtocolNo; }
        }
        /// <summary>
        /// After reflection this holds the larger of the two reflected end numbers. An empty device
        /// box contributes 0, so the other box's end wins.
        /// </summary>
        public uint EndProtocolNo
        {
            set { m_EndProtocolNo = value; }
            get { return m_EndProtocolNo; }
        }
        private uint m_StartProtocolNo;
        private uint m_EndProtocolNo;
        /// <summary>
        /// Created per dialog from the element ID. It supplies the device parsing, range lookup,
        /// bit-unit checks and numbered error messages that every check uses.
        /// </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunctionData = null;
        //初期値
        private STDEVICECODE_SB m_RecDeviceData;
        /// <summary>
        /// Exclusive upper limit for the receive-result device number, written by the range check.
        /// A number is valid only while it is below this value.
        /// </summary>
        private uint m_CPURecDevicePoint;
        /// <summary>
        /// Start device for send/receive data. It is parsed in CheckDeviceBatch and then advanced
        /// element by element by the Set* methods during reflection.
        /// </summary>
        private STDEVICECODE_SB m_SendRecDeviceData;
        /// <summary>
        /// Exclusive limit for send/receive devices. CheckDeviceOutofRange compares it with the
        /// last point each element would use.
        /// </summary>
        private uint m_CPUSendRecDevicePoint;

        /// <summary>
        /// Starts as an empty list, so iterating it never meets null before the ProtocolList setter
        /// replaces it.
        /// </summary>
        private List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> m_ProtocolList = new List<ST_PARAM_SIM_DEV_COMM_PROTOCOL>();

        public DeviceBatchSettingDialog(UInt64 lElementID)
        {
            // The helper is keyed by the element ID passed in; all device rules and error texts
            // come from it.
            m_SimpleDevCommFunctionData = new SimpleDevCommFunction(lElementID);
            InitializeComponent();
            // Resource strings overwrite the designer's placeholder texts, so this must run after
            // InitializeComponent has created the controls.
            InitializeResource();
        }
        #region プライベートメソッド

        /// <summary>
        /// 表示文字列をリソースから取得する
        /// </summary>
        private void InitializeResource()
        {
            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_TITLE_DEVICE_BATCH_SETTING);
            OK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_BUTTON_DEDICATED_SETTING_OK);
            Cancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_BUTTON_DEDICATED_SETTING_CANCEL);
            groupBox1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_PROTOCOL_LIST);
            ProtcolNo.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_PROTOCOL_NO_TEXT);
            groupBox2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_BATCH_DEVICE);
            Receptionresult.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_RECEPTION_RESULT_TEXT);
            SendReceiveData.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_SEND_RECEIVE_DATA_TEXT);
            // Both device rows share the same specifiable-device text and device-symbol text.
            SpecifiableDevice1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_SPECIFIABLE_DEVICE_TEXT);             
            SpecifiableDevice2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_SPECIFIABLE_DEVICE_TEXT);             
            DeviceSymbol1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_DEVICE_SYMBOL_TEXT);             
            DeviceSymbol2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_DEVICE_SYMBOL_TEXT);             
            hyphen.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SREEN_SETTIG_HYPHEN_TEXT);             
        }
        /// <summary>
        /// 引き渡された通信設定情報のプロトコル№のConboBoxに項目を設定を設定する
        /// </summary>
        private void SetProtocolNo()
        {
            // Protocols without a name are left out of the drop-downs. The range walks in the
            // check and reflect methods still visit every protocol in the list whose number falls
            // in the range.
            List<uint> ProtocolNoList = new List<uint>();
            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL Prtcl in m_ProtocolList)
            {
                if (string.IsNullOrEmpty(Prtcl.szProtocolName)){continue;}
                    ProtocolNoList.Add(Prtcl.wProtocolNo);
            }

            //昇順にソート
            ProtocolNoList.Sort();
            // Both combo boxes get the same sorted numbers as boxed uint items. This is why
            // CheckProtocolNo and the reflection code can cast SelectedItem straight back to uint.
            foreach (uint ProtocolNo in ProtocolNoList)
            {
                StartProtocolComboBox.Items.Add(ProtocolNo);
                EndProtocolComboBox.Items.Add(ProtocolNo);
            }
            // Both selections start at the lowest number. This needs at least one named protocol,
            // because index 0 must exist.
            StartProtocolComboBox.SelectedIndex = 0;
            EndProtocolComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// OK時の処理。一括設定のチェックを行って、設定を反映する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            //一括設定でチェックして各デバイスを取得する
            if (!CheckDeviceBatch())
            {
                // Setting None keeps the dialog open after a failed check so the user can correct
                // the input.
                DialogResult = DialogResult.None;
                return;
            }

            //一括設定で設定可能か確認
            ReflectionProcessing SendReceiveDataResult = ReflectionProcessing.Success;
            ReflectionProcessing ReceivedResult = ReflectionProcessing.Success;
            // Both results start as Success. DeviceReflection replaces a result only for a device
            // box that is filled in, or sets both to Suspension when the user declines.
            DeviceReflection(ref ReceivedResult, ref SendReceiveDataResult);
            // A Continue result gets here only after the user accepted the shortened range, so
            // only Suspension blocks closing.
            if (ReflectionProcessing.Suspension == ReceivedResult || ReflectionProcessing.Suspension == SendReceiveDataResult)
            {
                DialogResult = DialogResult.None;
                return;
            }
            
            // Reached only after reflection has written the devices and the start and end protocol
            // numbers.
            DialogResult = DialogResult.OK ;
            Close();
        }
        /// <summary>
        /// 設定のチェックを行う
        /// </summary>
        /// <returns>エラーの場合はfalse</returns>
        private bool CheckDeviceBatch()
        {
            //プロトコルListに登録されているデバイスを取得する
            m_SimpleDevCommFunctionData.CreateDeviceCodemap();
            //プロトコルNoチェック
            if (!CheckProtocolNo())
            {
                // Checks stop at the first failure. Each failing check shows at most one message
                // and usually focuses the offending control, so one OK press never stacks error
                // boxes.
                return false;
            }
            //どちらのデータもない場合
            if (!CheckDeviceEmpty())
            {
                return false;
            }
            //受信データのデバイスの初期値を取得する
            string szReceptionResultDevice = ReceptionResultDevice.Text;
            // An empty box is skipped and its device fields keep their earlier values.
            // DeviceReflection skips empty boxes too, so those values are never used.
            if(!string.IsNullOrEmpty(szReceptionResultDevice))
            {
                // On success this fills m_RecDeviceData with the parsed device and
                // m_CPURecDevicePoint with its exclusive limit. CheckReceivedData and
                // ReflectReceivedData depend on both.
                if (!CheckDevice(szReceptionResultDevice, ref m_RecDeviceData,ReceptionResultDevice , ref m_CPURecDevicePoint))
                {
                    return false;
                }
            }
            //送受信データのデバイスの初期値を取得する
            string szSendReceiveDevice = SendReceiveDevice.Text;
            if(!string.IsNullOrEmpty(szSendReceiveDevice))
            {
                // The send/receive device gets the same checks, filling m_SendRecDeviceData and
                // m_CPUSendRecDevicePoint for the packet-element walk.
                if (!CheckDevice(szSendReceiveDevice, ref m_SendRecDeviceData, SendReceiveDevice, ref m_CPUSendRecDevicePoint))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// プロトコルNoのチェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckProtocolNo()
        {
            // Both casts rely on the items being the boxed uint values added by SetProtocolNo, and
            // on a selection existing.
            uint wStartProtocolNo = (uint)StartProtocolComboBox.SelectedItem;
            uint wEndProtocolNo = (uint)EndProtocolComboBox.SelectedItem;
            // Equal numbers are allowed and select a single protocol. Only a start above the end
            // is rejected, with message code 6.
            if (wStartProtocolNo > wEndProtocolNo)
            {
                StartProtocolComboBox.Focus();
                //プロトコルNoが不正です。
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(m_SimpleDevCommFunctionData.GetErrorMessage(6, ""),ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// どちらのデータもない場合はエラーを返す
        /// </summary>
        private bool CheckDeviceEmpty()
        {
            string szReceptionResultDevice = ReceptionResultDevice.Text;
            string szSendReceiveDevice = SendReceiveDevice.Text;
            // Only having both boxes empty is an error; either box alone is enough for a batch.
            // The focus goes to the receive-result box.
            if (string.IsNullOrEmpty(szReceptionResultDevice) && string.IsNullOrEmpty(szSendReceiveDevice))
            {
                ReceptionResultDevice.Focus();
                //デバイスを入力してください。
                string szErrMsg = m_SimpleDevCommFunctionData.GetErrorMessage(1, "");
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(szErrMsg, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 受信データのチェックを行う
        /// </summary>
        /// <returns></returns>
        private bool CheckDevice(string szDeviceName,ref STDEVICECODE_SB DeviceData, TextBox DeviceBox, ref uint dwCPUDevPoint)
        {
            //デバイス文字列がSDF2の仕様にあっているかチェックする。
            if (!ChecDeviceName(szDeviceName, ref DeviceData,DeviceBox))
            {
                // Order matters here. The name must parse into DeviceData first, because the
                // bit-unit and range checks read the device code and number it fills in.
                return false;
            }
            //ビットデバイスの場合の文字列の入力異常チェック。
            if (!CheckBitDeviceInput(szDeviceName, ref DeviceData, DeviceBox))
            {
                return false;
            }
            //Gデバイス以外
            if (35 != DeviceData.ucDevCode)
            {
                // Device code 35 uses the separate range check below; every other code uses the
                // generic check against the limit from GetDevRange.
                if (!CheckDeviceRange(szDeviceName, ref DeviceData, DeviceBox, ref dwCPUDevPoint))
                {
                    return false;
                }
            }
            else
            {
                // This path may return false without showing any message; the helper's own return
                // value decides that.
                if (!CheckDevicRange_G(szDeviceName, ref DeviceData, DeviceBox, ref dwCPUDevPoint))
                {
                    // エラーの場合には終了する。
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// デバイス名称が有効になっているかチェックする文字列がSDF2の仕様にあっているかチェックする。
        /// </summary>
        private bool ChecDeviceName(string szDeviceName, ref STDEVICECODE_SB DeviceData, TextBox DeviceBox)
        {
            // SetDeviceString both validates the text and fills DeviceData. Any rejection shows
            // message code 2.
            if (!m_SimpleDevCommFunctionData.SetDeviceString(szDeviceName, ref DeviceData))
            {
                DeviceBox.Focus();
                //デバイスを確認してください。
                string szErrMsg = m_SimpleDevCommFunctionData.GetErrorMessage(2, "");
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(szErrMsg, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 入力されたデバイスの範囲チェックを行う
        /// </summary>
        private bool CheckDeviceRange(string szDeviceName, ref STDEVICECODE_SB DeviceData, TextBox DeviceBox, ref uint dwCPUDevpoint)
        {
            //ビットデバイスの場合の文字列の入力したデバイスがCPUの仕様にあっているかチェックする
            uint wErrorCode = 0;
            // Three conditions share error code 2: the number cannot be read from the text, the
            // device code has no known range, or the number is not below the limit. For example,
            // with a limit of 1024, numbers 0 to 1023 pass and 1024 fails. Because the ||
            // short-circuits, a failed GetDevNo leaves dwCPUDevpoint untouched.
            if (!m_SimpleDevCommFunctionData.GetDevNo(szDeviceName, ref DeviceData.dwDevNo) ||
                !m_SimpleDevCommFunctionData.GetDevRange(DeviceData.ucDevCode, ref dwCPUDevpoint) ||
                dwCPUDevpoint <= DeviceData.dwDevNo
                )
            {
                wErrorCode = 2;
            }
            if (0 != wErrorCode)
            {
                DeviceBox.Focus();
                string szErrMsg = m_SimpleDevCommFunctionData.GetErrorMessage(wErrorCode, "");
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(szErrMsg, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;

            }
            return true;
        }
        /// <summary>
        /// 入力されたデバイスの範囲チェックを行う
        /// </summary>
        private bool CheckDevicRange_G(string szDeviceName, ref STDEVICECODE_SB DeviceData, TextBox DeviceBox, ref uint dwDevMaxPoint)
        {
            // The helper reports in two ways. If it returns false, the check ends at once with no
            // message here. If it returns true with a nonzero code, a message is still shown. The
            // maximum it returns is inclusive; incrementing it gives the same exclusive limit
            // CheckDeviceRange produces, so an inclusive 4095 becomes 4096.
            uint wErrorCode = 0;

            // エラー判定(エラー判定の異常時は状態変数更新あり)
            if (!m_SimpleDevCommFunctionData.CheckGDeviceRange(out wErrorCode, DeviceData, DeviceData, out dwDevMaxPoint))
            {
                // 状態変数更新後のエラーのため、ここでリターン。
                return false;
            }

            // 判定した上限値に+1することを忘れずに。
            dwDevMaxPoint++;
            // The limit is incremented before this test, so the incremented value is written back
            // through ref even when the check then fails.
            if (0 != wErrorCode)
            {
                DeviceBox.Focus();
                string szErrMsg = m_SimpleDevCommFunctionData.GetErrorMessage(wErrorCode, "");
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(szErrMsg, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }
        /// <summary>
        /// ビットデバイスの場合の文字列の入力異常チェックを行う
        /// </summary>
        private bool CheckBitDeviceInput(string szDeviceName, ref STDEVICECODE_SB DeviceData,TextBox DeviceBox)
        {
            //ビットデバイスの場合の文字列の入力異常チェックを行う
            uint wErrorCode = 0;
            // CheckBitDeviceUnit takes the name by ref and may hand it back changed. On error,
            // that changed name goes into the message and is written back into the text box.
            // Unlike the other checks, focus is not moved here.
            wErrorCode = m_SimpleDevCommFunctionData.CheckBitDeviceUnit(ref szDeviceName, ref DeviceData);
            //エラーあり
            if (0 != wErrorCode)
            {
                //正常にも戻していないのでエラーメッセージ表示
                string szErrMsg = m_SimpleDevCommFunctionData.GetErrorMessage(wErrorCode, szDeviceName);
                string ErrorTitle = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
                MessageBox.Show(szErrMsg, ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                DeviceBox.Text = szDeviceName;
                return false;
            }
            return true;
        }
        /// <summary>
        /// 一括設定を行えるかを確認する
        /// </summary>
        /// <param name="ReceivedDataReflectionResult"></param>
        /// <param name="SendReceiveDataReflectionResult"></param>
        private void DeviceReflection(ref ReflectionProcessing ReceivedDataReflectionResult, ref ReflectionProcessing SendReceiveDataReflectionResult)
        {
            // The error title is reused for every box this method can show, including both Yes/No
            // confirmations.
            string Title = StringResource.Instance.GetString(GXW3StringID.IDS_MSGBOX_ERROR);
            string DeviceMatchingMessage = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_MATCHING);
            // The first confirmation comes before any range work. Answering No marks both results
            // as Suspension, which keeps the dialog open.
            if (DialogResult.No == MessageBox.Show(DeviceMatchingMessage, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                ReceivedDataReflectionResult = ReflectionProcessing.Suspension;
                SendReceiveDataReflectionResult = ReflectionProcessing.Suspension;
                return;
            }

            bool ReceptionResultDeviceEmpty = string.IsNullOrEmpty(ReceptionResultDevice.Text);
            bool SendReceiveDeviceEmpty = string.IsNullOrEmpty(SendReceiveDevice.Text);
            //ダイアログに表示するメッセージ
            string DeviceReflectMessage              = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_REFLECTION);
            //デバイスの取得が出来ないときに表示するメッセージ
            string CommSettingReflectSuspensionMesage = StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_REFLECTION_SUSPENSION);

            // An end stays 0 for an empty box, and the Math.Max at the end relies on that.
            uint StartReflectNo1 = 0;
            uint EndReflectNo1 = 0;
            uint StartReflectNo2 = 0;
            uint EndReflectNo2 = 0;
            //受信データの設定
            if (!ReceptionResultDeviceEmpty)
            {
                // Dry run: works out how far the receive-result device can cover the selected
                // range, without writing anything.
                CheckReceivedData(m_ProtocolList, ref ReceivedDataReflectionResult, out StartReflectNo1, out EndReflectNo1);
                // Each part adds its own piece of text. A Suspension appends the section name to
                // the stop message, while Continue and Success both append the start and end
                // numbers to the range message.
                CommSettingReflectSuspensionMesage += ReflectionProcessing.Suspension == ReceivedDataReflectionResult ?
                    StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_RECEIVED_DATA) : "";
                DeviceReflectMessage += ReflectionProcessing.Continue == ReceivedDataReflectionResult ? 
                    string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_REFLECTION_END), StartReflectNo1, EndReflectNo1) : "";
                DeviceReflectMessage += ReflectionProcessing.Success == ReceivedDataReflectionResult ? 
                    string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_REFLECTION_END), StartReflectNo1, EndReflectNo1) : "";
            }
            //送受信データの設定
            if (!SendReceiveDeviceEmpty)
            {
                // The same dry run for the send/receive elements; its range line uses the _END2
                // text.
                CheckSendReceiveData(m_ProtocolList, ref SendReceiveDataReflectionResult, out StartReflectNo2, out EndReflectNo2);
                CommSettingReflectSuspensionMesage += ReflectionProcessing.Suspension == SendReceiveDataReflectionResult ? 
                    StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_SEND_RECEIVE_DATA) : "";
                DeviceReflectMessage += ReflectionProcessing.Continue == SendReceiveDataReflectionResult ? 
                    string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_REFLECTION_END2), StartReflectNo2, EndReflectNo2) : "";
                DeviceReflectMessage += ReflectionProcessing.Success == SendReceiveDataReflectionResult ? 
                    string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PARTSEDITOR_MSGBOX_COMM_SETTING_DEVICE_REFLECTION_END2), StartReflectNo2, EndReflectNo2) : "";
            }
            // Any Suspension stops here with the stop message, before either section is written,
            // so nothing is applied when one part cannot even start.
            if (ReflectionProcessing.Suspension == ReceivedDataReflectionResult ||             
                ReflectionProcessing.Suspension == SendReceiveDataReflectionResult)
            {
                MessageBox.Show(CommSettingReflectSuspensionMesage, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The range message is shown only when at least one part had to be shortened. When
            // both succeed, the text built above is dropped and the batch is applied without a
            // second question.
            if (ReflectionProcessing.Continue == ReceivedDataReflectionResult || 
                ReflectionProcessing.Continue == SendReceiveDataReflectionResult)
            {
                if (DialogResult.No == MessageBox.Show(DeviceReflectMessage, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                {
                    ReceivedDataReflectionResult = ReflectionProcessing.Suspension;
                    SendReceiveDataReflectionResult = ReflectionProcessing.Suspension;
                    return;
                }
            }

            // Writing happens only now, using the end numbers from the dry run. Each writer
            // therefore covers exactly the protocols the matching check accepted.
            if (!ReceptionResultDeviceEmpty)
            {
                ReflectReceivedData(m_ProtocolList, StartReflectNo1, EndReflectNo1);
            }
            if (!SendReceiveDeviceEmpty)
            { 
                ReflectSendReceiveData(m_ProtocolList, StartReflectNo2, EndReflectNo2); 
            }
            // The start is read back from the combo box because both dry runs begin at the
            // selected protocol.
            m_StartProtocolNo = (uint)StartProtocolComboBox.SelectedItem;
            // For example, receive ends at 5 and send/receive is empty (0), giving 5. Ends of 5
            // and 3 also give 5.
            m_EndProtocolNo = Math.Max(EndReflectNo1, EndReflectNo2);
 
        }
        /// <summary>
        /// 受信データの型チェックを行う
        /// </summary>
        /// <param name="ReflectionProtocolList"></param>
        /// <param name="ReflectionResult"></param>       
        private void CheckReceivedData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ReflectionProtocolList, ref ReflectionProcessing ReflectionResult, out uint dwStartReflectNo, out uint dwEndReflectNo)
        {
            string DeviceName = ReceptionResultDevice.Text;
            // Start and end default to the selection. The end is lowered only when the device runs
            // out partway.
            dwStartReflectNo = (uint)StartProtocolComboBox.SelectedItem;
            dwEndReflectNo = (uint)EndProtocolComboBox.SelectedItem;

            uint dwUseDevicePoint = m_RecDeviceData.dwDevNo;
            // Each receive-type protocol takes one point, or 16 points when the device is a bit
            // device.
            uint dwUsePoints = m_RecDeviceData.IsBitDevice() ? 16u : 1u;

            // 最初のプロトコルから すでにチェックで限界デバイス番号に達していまっている。
            // Continueではなく、この時点で不足しているのでSuspension(中断して終了)にする。
            if (m_CPURecDevicePoint <= dwUseDevicePoint + dwUsePoints - 1)
            {
                // Here the very first slot already reaches the limit. For example, a bit device at
                // 1000 with limit 1010 would use up to 1015, so nothing can be applied.
                ReflectionResult = ReflectionProcessing.Suspension;
                // パラメータの反映を行わない
                return;
            }

            // Last protocol number that got a device. It becomes the shortened end when a later
            // protocol does not fit.
            uint dwPreFirstWProtocolNo = 0;
            // プロトコルNoがスタートからエンドの間の時
            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL protocol in ReflectionProtocolList)
            {
                // The range is matched by number across the whole list, and list order decides
                // which protocol gets which device number.
                if (dwStartReflectNo <= protocol.wProtocolNo && dwEndReflectNo >= protocol.wProtocolNo)
                {
                    // 受信データのプロトコルであるとき
                    if (1 == protocol.byteCommunicationType ||
                        2 == protocol.byteCommunicationType)
                    {
                        // 受信データは仕様上の規定プロトコル数が最大なので、それ以上はないはずだが、念のため…
                        if (m_CPURecDevicePoint <= dwUseDevicePoint)
                        {
                            // Only the start of the next slot is compared here. Example: a word
                            // device at 100 with limit 103 gives protocols 1 to 3 the numbers 100,
                            // 101 and 102. At protocol 4 the next number is 103, so the result is
                            // Continue with end 3.
                            ReflectionResult = ReflectionProcessing.Continue;
                            dwEndReflectNo = dwPreFirstWProtocolNo;
                            return;
                        }
                        // まだ入る余地があるとき 得られた減算値で一時代入値を比較して、正しければ設定値と判定
                        dwUseDevicePoint += dwUsePoints;
                        dwPreFirstWProtocolNo = protocol.wProtocolNo;
                    }
                }
            }
            // エラーがなければSuccess(正常)
            ReflectionResult = ReflectionProcessing.Success;
        }
        /// <summary>
        /// 送受信データのチェック
        /// </summary>
        /// <param name="ReflectionProtocolList"></param>
        /// <param name="ReflectionResult"></param>
        private void CheckSendReceiveData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ReflectionProtocolList, ref ReflectionProcessing ReflectionResult, out uint dwStartReflectNo, out uint dwEndReflectNo)
        {
            dwStartReflectNo = (uint)StartProtocolComboBox.SelectedItem;
            dwEndReflectNo = (uint)EndProtocolComboBox.SelectedItem;

            // The walk advances TempSendRecDeviceCode element by element, starting from the parsed
            // send/receive device.
            STDEVICECODE_SB TempSendRecDeviceCode = default(STDEVICECODE_SB);
            TempSendRecDeviceCode = m_SendRecDeviceData;
            uint dwPreFirstWProtocolNo = 0;
            // プロトコルNoがスタートからエンドの間の時
            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL protocol in ReflectionProtocolList)
            {
                if (dwStartReflectNo <= protocol.wProtocolNo && dwEndReflectNo >= protocol.wProtocolNo)
                {
                    // For each protocol, the send packet's elements are checked first, then each
                    // receive packet's elements in order. ReflectSendReceiveData walks in the same
                    // order, so the numbers checked here are the numbers it later assigns.
                    CheckDiscriminationFrameType(protocol.wProtocolNo, protocol.stSendPacket.stElementArray, ref ReflectionResult, ref TempSendRecDeviceCode);
                    // ReflectionResult is set only by elements of the four handled frame types. If
                    // none occur, it keeps the caller's Success and the end stays at the
                    // selection.
                    if (ReflectionProcessing.Success != ReflectionResult)
                    {
                        // A protocol that does not fit is dropped as a whole. The end falls back
                        // to the last protocol that fit completely, even if some of its packets
                        // would have fit.
                        dwEndReflectNo = dwPreFirstWProtocolNo;
                        return;
                    }
                    CheckElementArrayExtraction(protocol.wProtocolNo, protocol.stReceivePacketArray, ref ReflectionResult, ref TempSendRecDeviceCode);
                    if (ReflectionProcessing.Success != ReflectionResult)
                    {
                        dwEndReflectNo = dwPreFirstWProtocolNo;
                        return;
                    }
                    dwPreFirstWProtocolNo = protocol.wProtocolNo;
                }
            }
        }
        /// <summary>
        /// パケットの中のエレメントを取り出す
        /// </summary>
        /// <param name="ReceivePacket"></param>
        private void CheckElementArrayExtraction(uint dwProtocolNo, List<ST_PARAM_SIM_DEV_COMM_PACKET> ReceivePacketList, 
            ref ReflectionProcessing ReflectionResult, ref STDEVICECODE_SB SendRecDeviceData)
        {
            // Stops at the first receive packet whose elements do not fit, leaving the result for
            // the caller to read.
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET ReceivePacket in ReceivePacketList)
            {
                CheckDiscriminationFrameType(dwProtocolNo, ReceivePacket.stElementArray, ref ReflectionResult, ref SendRecDeviceData);
                if (ReflectionProcessing.Success != ReflectionResult)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// パケットの中のエレメントをフレームタイプに応じて取得利用できるかをチェック
        /// </summary>
        private void CheckDiscriminationFrameType(uint dwProtocolNo, List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> ElementArray,
             ref ReflectionProcessing ReflectionResult, ref STDEVICECODE_SB SendRecDeviceData)
        {
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT Element in ElementArray)
            {
                // The list constructor copies the element bytes, so the element itself is not
                // changed during the dry run.
                List<byte> byteList = new List<byte>(Element.byteDataArray);
                switch (Element.byteFrameType)
                {
                    // Only these four frame types use devices. Every other element is skipped and
                    // changes neither the result nor the device number.
                    case 0x41:
                    case 0x49:
                        CheckVariableWithoutConversion(dwProtocolNo, Element.byteFrameType, byteList, ref SendRecDeviceData, ref ReflectionResult);
                        break;
                    case 0x51:
                    case 0x59:
                        CheckVariableWithConversion(dwProtocolNo, Element.byteFrameType, byteList, ref SendRecDeviceData, ref ReflectionResult);
                        break;
                    default:
                        continue;
                }
                // Checking stops at the first element that does not fit, so the device number
                // stays where the last fitting element left it.
                if (ReflectionProcessing.Success != ReflectionResult)
                {
                    return;
                }
            }
        }
        /// <summary>
        /// 変換しない(バイナリ⇔変数)の型が利用可能かをチェック
        /// </summary>
        /// <param name="dwProtocolNo"></param>
        /// <param name="byteFrameType"></param>
        /// <param name="byteDataList"></param>
        /// <param name="SendRecDeviceCode"></param>
        /// <param name="ReflectionResult"></param>
        private void CheckVariableWithoutConversion(uint dwProtocolNo, byte byteFrameType, List<byte> byteDataList,                                                        
                                                    ref STDEVICECODE_SB SendRecDeviceCode, ref ReflectionProcessing ReflectionResult)
        {
            //変換しない(バイナリ⇔変数)の型
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 TempType0x41_0x49 = default(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49);
            uint dwDataLength = 0;
            // The element is rebuilt from its bytes with the current device so the helper can
            // report how many device points it uses. The two frame types use different point
            // getters.
            TempType0x41_0x49.SetByteDataList(byteDataList.ToArray());
            TempType0x41_0x49.stDeviceName = SendRecDeviceCode;
            switch (byteFrameType)
            {
                //変換しない(バイナリ⇔変数)の型 上27バイト
                case 0x41:                    
                    dwDataLength = TempType0x41_0x49.GetUsedPoints_0x41(); 
                    break;
                //変換しない(バイナリ⇔変数)の型 下27バイト
                case 0x49:
                    dwDataLength = TempType0x41_0x49.GetUsedPoints_0x49();
                    break;
            }
            //限界デバイス番号に到達しているか
            if (false == CheckDeviceOutofRange(dwProtocolNo, dwDataLength, SendRecDeviceCode, ref ReflectionResult))
            {
                // A failed range check returns before the advance, leaving the result as
                // CheckDeviceOutofRange set it.
                return;
            }
            byteDataList = TempType0x41_0x49.GetByteDataList().ToList<byte>();
            // Advancing by the element's point count gives the next element its start; for
            // example, 100 plus 4 points gives 104.
            SendRecDeviceCode.dwDevNo = SendRecDeviceCode.dwDevNo + dwDataLength;
            ReflectionResult = ReflectionProcessing.Success;
        }
        /// <summary>
        /// 変換する(バイナリ⇔変数)の型が利用可能かをチェック
        /// </summary>
        /// <param name="dwProtocolNo"></param>
        /// <param name="byteFrameType"></param>
        /// <param name="byteDataList"></param>
        /// <param name="SendRecDeviceCode"></param>
        /// <param name="ReflectionResult"></param>
        private void CheckVariableWithConversion(uint dwProtocolNo, byte byteFrameType, List<byte> byteDataList, 
                                                    ref STDEVICECODE_SB SendRecDeviceCode, ref ReflectionProcessing ReflectionResult)
        {
            //変換する(バイナリ⇔変数)の型
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 TempType0x51_0x59 = default(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59);
            uint dwDataLength = 0;
            TempType0x51_0x59.SetByteDataList(byteDataList.ToArray());
            // Same steps as CheckVariableWithoutConversion, but with the converting layout and its
            // own point getters.
            TempType0x51_0x59.stDeviceName = SendRecDeviceCode;
            switch (byteFrameType)
            {
                //変換する(バイナリ⇔変数)の型 上25バイト
                case 0x51:
                    dwDataLength = TempType0x51_0x59.GetUsedPoints_0x51();
                    break;
                //変換する(バイナリ⇔変数)の型 下25バイト
                case 0x59:
                    dwDataLength = TempType0x51_0x59.GetUsedPoints_0x59();
                    break;
            }
            //限界デバイス番号に到達しているか
            if (false == CheckDeviceOutofRange(dwProtocolNo, dwDataLength, SendRecDeviceCode, ref ReflectionResult))
            {
                return;
            }
            byteDataList = TempType0x51_0x59.GetByteDataList().ToList<byte>();
            SendRecDeviceCode.dwDevNo = SendRecDeviceCode.dwDevNo + dwDataLength;
            // Success is set only after the element fits and the device has been advanced.
            ReflectionResult = ReflectionProcessing.Success;
        }
        /// <summary>
        /// 限界デバイス番号に到達しているかチェックする
        /// </summary>
        /// <param name="dwProtocolNo"></param>
        /// <param name="dwDataLength"></param>
        /// <param name="SendRecDeviceCode"></param>
        /// <param name="ReflectionResult"></param>
        /// <returns></returns>
        private bool CheckDeviceOutofRange(uint dwProtocolNo, uint dwDataLength, STDEVICECODE_SB SendRecDeviceCode, ref ReflectionProcessing ReflectionResult)
        {
            // 限界デバイス番号に達したかのチェック
            if (m_CPUSendRecDevicePoint <= SendRecDeviceCode.dwDevNo + dwDataLength - 1)
            {
                //開始プロトコルの送受信データが限界値を超える場合はエラー
                if ((uint)StartProtocolComboBox.SelectedItem == dwProtocolNo)
                {
                    // The last point an element would use is dwDevNo + dwDataLength - 1, and it
                    // must stay below the limit. With limit 1000, a start of 990 with 10 points
                    // ends at 999 and fits; 11 points would end at 1000 and fail. A failure in the
                    // start protocol means nothing can be applied; a failure in a later protocol
                    // lets the range be shortened instead.
                    ReflectionResult = ReflectionProcessing.Suspension;
                    return false;
                }
                else
                {
                    ReflectionResult = ReflectionProcessing.Continue;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 受信データを反映させる 通信設定編集画面のConboBoxに項目を設定を設定する(デバイス関係)
        /// </summary>
        private void ReflectReceivedData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ReflectionProtocolList, uint dwStartReflectNo, uint dwEndReflectNo)
        {
            //一括設定のデバイスで設定していく
            uint dwUseDevicePoint = m_RecDeviceData.dwDevNo;
            // Steps exactly as CheckReceivedData does, again starting from the parsed device.
            // Given the end number that check produced, no limit test is repeated here.
            uint dwUsePoints = m_RecDeviceData.IsBitDevice() ? 16u : 1u;
            // プロトコルNoがスタートからエンドの間の時
            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL protocol in ReflectionProtocolList)
            {
                if (dwStartReflectNo <= protocol.wProtocolNo && dwEndReflectNo >= protocol.wProtocolNo)
                {
                    // 受信データのプロトコルであるとき
                    if (1 == protocol.byteCommunicationType ||
                        2 == protocol.byteCommunicationType)
                    {
                        // The writes land in the protocol objects held by the list, so the
                        // caller's ProtocolList sees the new devices.
                        protocol.stReceiveComparisonResult.dwDevNo = dwUseDevicePoint;
                        // 拡張デバイス(固定)設定
                        protocol.stReceiveComparisonResult.dwExtNo = m_RecDeviceData.dwExtNo;
                        protocol.stReceiveComparisonResult.ucDevCode = m_RecDeviceData.ucDevCode;
                        protocol.stReceiveComparisonResult.ucExtCode = m_RecDeviceData.ucExtCode;
                        // Same step size as in the check: 1 point per protocol, or 16 for a bit
                        // device.
                        dwUseDevicePoint += dwUsePoints;
                }
            }
            }
            // The parameter is m_ProtocolList itself, passed in by DeviceReflection, so this
            // assignment keeps the field on the updated entries.
            m_ProtocolList = ReflectionProtocolList;
        }
        /// <summary>
        /// 送受信データを反映させる 通信設定編集画面のConboBoxに項目を設定を設定する(デバイス関係)
        /// </summary>
        private void ReflectSendReceiveData(List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> ReflectionProtocolList, uint dwStartReflectNo, uint dwEndReflectNo)
        {
            // プロトコルNoがスタートからエンドの間の時
            foreach (ST_PARAM_SIM_DEV_COMM_PROTOCOL protocol in ReflectionProtocolList)
            {
                // Starts from m_SendRecDeviceData as CheckDeviceBatch left it. Each Set* call
                // advances that field, so the send-then-receive order must match
                // CheckSendReceiveData.
                if (dwStartReflectNo <= protocol.wProtocolNo && dwEndReflectNo >= protocol.wProtocolNo)
                {
                    SetDiscriminationFrameType(protocol.wProtocolNo, protocol.stSendPacket.stElementArray);
                    SetElementArrayExtraction(protocol.wProtocolNo, protocol.stReceivePacketArray);
                }
            }
        }
        /// <summary>
        /// 受信データの中のエレメントを取り出す
        /// </summary>
        /// <param name="ReceivePacketList"></param>
        private void SetElementArrayExtraction(uint dwProtocolNo, List<ST_PARAM_SIM_DEV_COMM_PACKET> ReceivePacketList)
        {
            // Receive packets are handled in list order, continuing the device numbering from the
            // send packet.
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET ReceivePacket in ReceivePacketList)
            {
                SetDiscriminationFrameType(dwProtocolNo, ReceivePacket.stElementArray);
            }
        }
        /// <summary>
        /// 送受信データの中のエレメントをフレームタイプに応じて取得してセットを行う
        /// </summary>
        /// <param name="ElementArray"></param>
        private void SetDiscriminationFrameType(uint dwProtocolNo, List<ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT> ElementArray)
        {
            foreach (ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT Element in ElementArray)
            {
                // The element's bytes are copied into a list, rewritten by the Set* method with
                // the assigned device, and stored back into the element. Other frame types skip
                // that store.
                List<byte> byteList = new List<byte>(Element.byteDataArray);
                switch (Element.byteFrameType)
                {
                    case 0x41:
                    case 0x49:
                        // The field is passed by ref, so the next element starts where this one
                        // ended.
                        SetVariableWithoutConversion(dwProtocolNo, Element.byteFrameType, ref byteList, ref m_SendRecDeviceData);
                        break;
                    case 0x51:
                    case 0x59:
                        SetVariableWithConversion(dwProtocolNo, Element.byteFrameType, ref byteList, ref m_SendRecDeviceData);
                        break;
                    default:
                        continue;
                }
                Element.byteDataArray = byteList;
            }
        }
        /// <summary>
        /// 変換しない(バイナリ⇔変数)の型をセット
        /// </summary>
        private void SetVariableWithoutConversion(uint dwProtocolNo, byte byteFrameType, ref List<byte> byteDataList,
                                                    ref STDEVICECODE_SB SendRecDeviceCode)
        {
            //変換しない(バイナリ⇔変数)の型
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 TempType0x41_0x49 = default(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49);
            uint dwDataLength = 0;
            TempType0x41_0x49.SetByteDataList(byteDataList.ToArray());
            // GetByteDataList below returns the element bytes after stDeviceName was set to the
            // current device, and those bytes replace the element's data.
            TempType0x41_0x49.stDeviceName = SendRecDeviceCode;
            switch (byteFrameType)
            {
                //変換しない(バイナリ⇔変数)の型 上27バイト
                case 0x41:
                    dwDataLength = TempType0x41_0x49.GetUsedPoints_0x41();
                    break;
                //変換しない(バイナリ⇔変数)の型 下27バイト
                case 0x49:
                    dwDataLength = TempType0x41_0x49.GetUsedPoints_0x49();
                    break;
            }
            byteDataList = TempType0x41_0x49.GetByteDataList().ToList<byte>();
            // Advance past the points this element uses; unlike in the dry run, no limit test
            // happens here.
            SendRecDeviceCode.dwDevNo = SendRecDeviceCode.dwDevNo + dwDataLength;
            m_SendRecDeviceData = SendRecDeviceCode;
        }
        /// <summary>
        /// 変換する(バイナリ⇔変数)の型をセット
        /// </summary>
        private void SetVariableWithConversion(uint dwProtocolNo, byte byteFrameType, ref List<byte> byteDataList,
                                                    ref STDEVICECODE_SB SendRecDeviceCode)
        {
            //変換する(バイナリ⇔変数)の型
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 TempType0x51_0x59 = default(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59);
            uint dwDataLength = 0;
            TempType0x51_0x59.SetByteDataList(byteDataList.ToArray());
            // Same as SetVariableWithoutConversion, but with the converting layout and its own
            // point getters.
            TempType0x51_0x59.stDeviceName = SendRecDeviceCode;
            switch (byteFrameType)
            {
                //変換する(バイナリ⇔変数)の型 上25バイト
                case 0x51:
                    dwDataLength = TempType0x51_0x59.GetUsedPoints_0x51();
                    break;
                //変換する(バイナリ⇔変数)の型 下25バイト
                case 0x59:
                    dwDataLength = TempType0x51_0x59.GetUsedPoints_0x59();
                    break;
            }
            byteDataList = TempType0x51_0x59.GetByteDataList().ToList<byte>();
            // Moves the shared send/receive device forward by this element's points for the next
            // element.
            SendRecDeviceCode.dwDevNo = SendRecDeviceCode.dwDevNo + dwDataLength;
            m_SendRecDeviceData = SendRecDeviceCode;
        }

        #endregion

    }
}
