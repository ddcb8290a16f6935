/*
 * A modal dialog that edits one packet element: its name, its code type (ASCII or HEX) and its
 * byte data, which the user types as text. The caller fills the dialog with SetData. SetData picks
 * the display format from the element's frame type and records the packet size and the current
 * code type. After OK, the caller reads the result back with GetData, which converts the text to
 * bytes for the chosen type. While the dialog is open, the TextChanged handler keeps
 * m_dwTotalBytes and the byte label current, and the code-type handler asks before discarding text
 * typed for the other type. On OK, the name is checked through SimpleDevCommFunction and then the
 * value; the dialog stays open if either check fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Text.RegularExpressions;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// エレメント設定ダイアログクラス
    /// </summary>
    public class ElementGeneralDialog : Mileria.GXW3.WorkWindow.Parameter.Common.PrtclSettingChildDialogShortcutsMenu
    {
        #region [Enum]
        /// <summary>
        /// エラー種別
        /// </summary>
        private enum ErrorValue
        {
            /// <summary>
            /// Only Succeed lets CheckSettingValue pass. Every other value is shown through
            /// DisplayError and keeps the dialog open.
            /// </summary>
            Succeed = 0,
            /// <summary>
            /// 未入力エラー
            /// </summary>
            Empty,
            /// <summary>
            /// 不正値エラー
            /// </summary>
            Invalid,
            /// <summary>
            /// エレメントサイズ超過エラー
            /// </summary>
            PacketSizeOver,
        }
        #endregion

        #region [Private Members]

        /// <summary>
        /// 簡易デバイス通信機能のインスタンス
        /// </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunction;

        /// <summary>
        /// 合計バイト数
        /// </summary>
        private uint m_dwTotalBytes;

        /// <summary>
        /// パケットサイズ
        /// </summary>
        private uint m_dwPacketSize;

        /// <summary>
        /// 前回のコード種別
        /// </summary>
        private byte m_prevCodeType;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_ElementName;
        private System.Windows.Forms.Label label_CodeType;
        private System.Windows.Forms.Label label_SettingValue;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        /// <summary>
        /// InitializeComponent limits this box to 48 characters. CheckElementName checks on OK that
        /// the name is neither empty nor already used.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_ElementName;
        /// <summary>
        /// A multiline value box. Its MaxLength is switched between 64 for ASCII and 128 for HEX,
        /// so either way it holds at most 64 bytes.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_SettingValue;
        /// <summary>
        /// The items are bound to a dictionary whose keys are boxed byte frame kinds. SelectedValue
        /// is therefore read with Convert.ToByte and written with a byte.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_CodeType;
        private System.Windows.Forms.Label label_TotalBytes;
        private System.Windows.Forms.Label label_AvailableRange;
        #endregion

        #region [Constructor]
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementGeneralDialog()
        {
            // InitializeComponent must run first, because InitializeControlString sets text on the
            // controls it creates and binds the combo box.
            InitializeComponent();

            // 文字列情報の設定
            InitializeControlString();
        }

        /// <summary>
        /// コントロール文字列の設定
        /// </summary>
        private void InitializeControlString()
        {
            //タイトルバー
            this.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85083);
            //OK
            button_OK.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85061);
            //キャンセル
            button_Cancel.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85062);
            //エレメント名：
            label_ElementName.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85810);
            //コード種別：
            label_CodeType.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85811);
            //設定値：
            label_SettingValue.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85073);

            //0[byte]／【設定値】バイト
            label_TotalBytes.Text = string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85070), (uint)0, StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85068));
            //※設定可能範囲：1～64【バイト】
            label_AvailableRange.Text = string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85076), 1u.ToString(), 64u.ToString(), StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85068));

            //ComboBox 初期化
            comboBox_CodeType.DataSource = new BindingSource(new Dictionary<object, string>() {
                { (byte)COMM_FRAME_KIND.ASCII, StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85074)},
                { (byte)COMM_FRAME_KIND.HEX, StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85075)},
                }, null);
            // These name the KeyValuePair properties of the dictionary entries, so SelectedValue
            // yields the frame kind and the list shows the localized text.
            comboBox_CodeType.ValueMember = "Key";
            comboBox_CodeType.DisplayMember = "Value";

            // The handler is attached only after the data source is bound, so filling the list
            // here does not run the confirmation logic.
            comboBox_CodeType.SelectedIndexChanged += comboBox_CodeType_SelectedIndexChanged;
        }



        #endregion

        #region [Public]

        /// <summary>
        /// 画面に表示する内容をセットする
        /// </summary>
        /// <param name="stElement">エレメント情報</param>
        /// <param name="dwPacketSize">パケットサイズ</param>
        /// <param name="bytePacketType">パケット種別</param>
        /// <param name="wElementNo">エレメント番号</param>
        /// <param name="llElementID">エレメントID</param>
        public void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt32 dwPacketSize, Byte bytePacketType, UInt16 wElementNo, UInt64 llElementID)
        {
            // A new SimpleDevCommFunction is built from the element ID on each SetData call.
            // CheckElementName uses it, so SetData has to run before OK is pressed.
            m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);

            // ANY and unrecognized frame types are shown as a fresh element in HEX, named from
            // wElementNo. Only ASCII and HEX keep the stored name and type.
            switch (stElement.byteFrameType)
            {
                #region [条件なし]
                case (byte)COMM_FRAME_KIND.ANY:
                    // エレメントが空の場合は初期値を設定
                    SetGeneralData(true, stElement, wElementNo);
                    break;
                #endregion

                #region [ASCII, HEX]
                // ASCII
                case (byte)COMM_FRAME_KIND.ASCII:
                // HEX
                case (byte)COMM_FRAME_KIND.HEX:
                    //エレメント情報を設定
                    SetGeneralData(false, stElement, wElementNo);
                    break;
                #endregion

                #region [上記以外]
                default:
                    //初期値を設定
                    SetGeneralData(true, stElement, wElementNo);
                    break;
                #endregion

            }
            // CheckSettingValue adds this to the element's byte count when it checks the 4096
            // limit.
            m_dwPacketSize = dwPacketSize;
            // Recorded after SetGeneralData has chosen the code type, so the change handler
            // compares later user selections against the loaded type.
            m_prevCodeType = Convert.ToByte( comboBox_CodeType.SelectedValue );

            // "ADD"or"再読込"
            string szMsg = string.Empty;
            // Selects the text that goes into the title format. Any other packet type inserts an
            // empty string.
            switch (bytePacketType)
            {
                case (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_SEND://送信パケット
                    szMsg = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85084);
                    break;
                case (byte)ST_PARAM_SIM_DEV_COMM_PACKET_TYPE.PACKET_TYPE_RECEIVE:	//再送信パケット
                    szMsg = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85085);
                    break;
                default:
                    break;
            }

            this.Text = string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85083), szMsg);
        }

        /// <summary>
        /// 画面に設定されている値を返します
        /// </summary>
        /// <param name="stElement">エレメント情報</param>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Writes into the caller's struct. The name and type are always overwritten;
            // byteDataArray is left untouched for a type other than ASCII or HEX.
            stElement.szElementName = textBox_ElementName.Text;
            stElement.byteFrameType = Convert.ToByte( comboBox_CodeType.SelectedValue );
            switch (stElement.byteFrameType)
            {
                case (byte)COMM_FRAME_KIND.ASCII:
                    stElement.byteDataArray = ConvertAsciiStringToByte(textBox_SettingValue.Text);
                    break;
                case (byte)COMM_FRAME_KIND.HEX:
                    stElement.byteDataArray = ConvertHexStringToByte(textBox_SettingValue.Text);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region [Private]

        /// <summary>
        /// 値の変換(B→16進文字列)
        /// </summary>
        /// <param name="byteDataArray">エレメント内のデータ列</param>
        /// <returns>16進文字列</returns>
        private String ConvertByteToHexString(List<byte> byteDataArray)
        {
            // Builds two uppercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0AFF". An empty
            // list gives an empty string.
            string stHexString = "";
            foreach (byte b in byteDataArray.ToArray())
            {
                // "X2"でbyteを16進数文字列に変換する
                stHexString += b.ToString("X2");
            }
            return stHexString;
        }


        /// <summary>
        /// 値の変換(16進文字列→B)
        /// </summary>
        /// <param name="szValue">16進文字列データ</param>
        /// <returns>エレメント内のデータ列</returns>
        private List<byte> ConvertHexStringToByte(String szValue)
        {
            // Each pair of characters becomes one byte, e.g. "0A1B" gives {0x0A, 0x1B}. With an
            // odd length, the integer division ignores the last character.
            int nLen = szValue.Length / 2; //byte配列になるので2で割る
            byte[] bytes = new byte[nLen];
            string buf = "";

            for (int ii = 0; ii < nLen; ii++)
            {
                buf = szValue.Substring(ii * 2, 2);
                // Convert.ToByte with base 16 throws FormatException for a pair that is not hex,
                // so the text is expected to have passed CheckHexString.
                bytes[ii] = Convert.ToByte(buf, 16);
            }

            return bytes.ToList();
        }

        /// <summary>
        /// 値の変換(B→ASCII文字列)
        /// </summary>
        /// <param name="byteDataArray">エレメント内のデータ列</param>
        /// <returns>ASCII文字列</returns>
        private String ConvertByteToAsciiString(List<byte> byteDataArray)
        {
            byte[] bytes = byteDataArray.ToArray();

            // Encoding.ASCII decodes any byte above 0x7F as '?'.
            return Encoding.ASCII.GetString(bytes);
        }

        /// <summary>
        /// 値の変換(ASCII文字列→B)
        /// </summary>
        /// <param name="szValue">ASCII文字列データ</param>
        /// <returns>エレメント内のデータ列</returns>
        private List<byte> ConvertAsciiStringToByte(String szValue)
        {
            // Encoding.ASCII encodes characters outside ASCII as '?'. CheckASCIIString rejects
            // such characters before OK succeeds.
            return Encoding.ASCII.GetBytes(szValue).ToList();
        }

        /// <summary>
        /// 16進文字列チェック
        /// </summary>
        /// <param name="szValue">文字列データ</param>
        /// <returns></returns>
        private ErrorValue CheckHexString(string szValue)
        {
            // 半角16進数（半角数値と"A～F"）かどうか
            if ( !Regex.IsMatch(szValue, @"^[0-9a-fA-F]+$") )
            {
                // The pattern needs at least one character, so an empty string is also Invalid.
                // Lowercase digits pass and are redisplayed in uppercase by
                // ConvertByteToHexString.
                return ErrorValue.Invalid;
            }
            //偶数かどうか
            if (szValue.Length % 2 != 0)
            {
                // An odd count such as "ABC" is rejected because it cannot form whole bytes.
                return ErrorValue.Invalid;
            }
            return ErrorValue.Succeed;
        }

        /// <summary>
        /// ASCIIチェック
        /// </summary>
        /// <param name="szValue">文字列データ</param>
        /// <returns>エラー種別</returns>
        /// <remarks>文字コードは0x00～0x7Fとする。(制御文字とDELは×)</remarks>
        private ErrorValue CheckASCIIString(string szValue)
        {
            ErrorValue value = ErrorValue.Succeed;
            List<Char> nums = szValue.ToList<Char>();
            for (int ii = 0; ii < nums.Count; ii++)
            {
                Char a = nums[ii];
                // Accepted characters are 0x20 through 0x7E. A control code, DEL or anything above
                // 0x7F (such as a full-width character) stops the scan with Invalid. An empty
                // string returns Succeed.
                if (a >= 0x00 && a <= 0x7F)
                {
                    // 制御文字 or DEL
                    if (a >= 0x00 && a <= 0x1F || a == 0x7F)
                    {
                        value = ErrorValue.Invalid;
                        break;
                    }
                }
                else
                {
                    value = ErrorValue.Invalid;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// エラー表示
        /// </summary>
        /// <param name="error">エラー種別</param>
        private void DisplayError(ErrorValue error)
        {
            // ソフト名
            string title = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_10000);
            // Succeed has no case and leaves the message empty; the callers pass only failures.
            string szMsg = "";
            switch (error)
            {
                // 未入力エラー
                case ErrorValue.Empty:
                    szMsg = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_32702);
                    break;
                // 不正値エラー
                case ErrorValue.Invalid:
                    szMsg = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85103);
                    break;
                // エレメントサイズ超過エラー
                case ErrorValue.PacketSizeOver:
                    szMsg = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85104);
                    break;
            }

            MessageBox.Show(szMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 一般設定タブの情報をセット
        /// </summary>
        /// <param name="bInitialize">初期化するかどうか</param>
        /// <param name="stElement">エレメント情報</param>
        /// <param name="wElementNo">エレメント番号</param>
        private void SetGeneralData(bool bInitialize, ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt16 wElementNo)
        {
            // 初期化の場合
            if (bInitialize)
            {
                // エレメント名
                textBox_ElementName.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85803) + wElementNo.ToString();
                // コード種別 ※default:HEX
                comboBox_CodeType.SelectedValue = (byte)COMM_FRAME_KIND.HEX;
                // 設定値
                textBox_SettingValue.Text = ConvertByteToHexString(stElement.byteDataArray);
            }
            else // エレメント情報を設定
            {
                // エレメント名
                textBox_ElementName.Text = stElement.szElementName;
                // コード種別 ※コード種別はコンボボックスのValueに設定
                comboBox_CodeType.SelectedValue = stElement.byteFrameType;

                // ASCII shows the bytes as text limited to 64 characters, and HEX as two digits
                // per byte limited to 128. Any other type locks the code type and the value box
                // and clears the value.
                switch (stElement.byteFrameType)
                {
                    case (byte)COMM_FRAME_KIND.ASCII:
                        // 設定値
                        textBox_SettingValue.Text = ConvertByteToAsciiString(stElement.byteDataArray);
                        // 入力文字数 64文字  文字制限
                        textBox_SettingValue.MaxLength = 64;
                        break;
                    case (byte)COMM_FRAME_KIND.HEX:
                        // 設定値
                        textBox_SettingValue.Text = ConvertByteToHexString(stElement.byteDataArray);
                        // 入力文字数 128文字  文字制限
                        textBox_SettingValue.MaxLength = 128;                        
                        break;
                    default:
                        //有効設定されているコード種別以外は入力不可とする、設定値もクリア
                        comboBox_CodeType.Enabled = false;
                        textBox_SettingValue.ReadOnly = true;
                        textBox_SettingValue.Text = string.Empty;
                        break;

                }

            }
        }

        /// <summary>
        /// エレメント名チェック
        /// </summary>
        /// <returns>成功：true  失敗：false</returns>
        private bool CheckElementName()
        {
            bool bResult = true;

            string szElementName = textBox_ElementName.Text;
            // The helper returns 0 for an acceptable name, 1 for an empty one and 2 for a name
            // already in use. Any non-zero result shows a message and blocks OK.
            UInt32 dwRet = m_SimpleDevCommFunction.CheckElementName(szElementName);
            if (dwRet != 0)
            {
                string title = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_10000);
                string message = string.Empty;

                switch (dwRet)
                {
                    case 1:		//未入力エラー
                        message = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_32702);
                        break;
                    case 2:		//使用済みエレメント名
                        message = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85860);
                        break;
                }
                MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Focus returns to the name box so the user can correct it at once.
                textBox_ElementName.Focus();
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// エレメント設定値の確認
        /// </summary>
        /// <returns>成功：true  失敗：false</returns>
        private bool CheckSettingValue()
        {
            // The checks run in order: empty text, then the format for the current code type, then
            // the total size. Only the first failure is shown.
            bool bResult = true;
            ErrorValue error = ErrorValue.Succeed;

            // 入力文字列が未入力
            if (string.IsNullOrEmpty(textBox_SettingValue.Text))
            {
                error = ErrorValue.Empty;
            }
            // コード種別がHEXの場合
            else if (Convert.ToByte(comboBox_CodeType.SelectedValue) == (byte)COMM_FRAME_KIND.HEX)
            {
                error = CheckHexString(textBox_SettingValue.Text);
            }
            // コード種別がASCIIの場合
            else if (Convert.ToByte(comboBox_CodeType.SelectedValue) == (byte)COMM_FRAME_KIND.ASCII)
            {
                error = CheckASCIIString(textBox_SettingValue.Text);
            }
            else
            {
                //コード種別無効は、settingValueを未入力状態なので発生しない
                bResult = false;
            }

            // The limit covers the element's bytes plus m_dwPacketSize. For example, a packet size
            // of 4000 and 100 typed bytes give 4100 > 4096 and PacketSizeOver, while a sum of
            // exactly 4096 passes.
            if (error == ErrorValue.Succeed && 4096u < (m_dwPacketSize + m_dwTotalBytes))
            {
                error = ErrorValue.PacketSizeOver;
            }

            if (error != ErrorValue.Succeed)
            {
                DisplayError(error);
                textBox_SettingValue.Focus();
                bResult = false;
            }
            
            return bResult;
        }

        #endregion

        #region [Event Processing]

        /// <summary>
        /// OKボタンクリック時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The name is checked first and the value only if the name passes, so at most one
            // message box appears per click.
            bool bResult = CheckElementName();
            if (bResult)
            {
                bResult = CheckSettingValue();
            }
            // 入力チェックに失敗した場合はダイアログを閉じない
            if (!bResult)
            {
                // button_OK carries DialogResult.OK, which would close the modal dialog after this
                // handler. Resetting it to None keeps the dialog open for correction.
                DialogResult = DialogResult.None;
            }
        }

        private void comboBox_CodeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when the selection equals the recorded type. This also absorbs the re-entry
            // caused by restoring the old selection below.
            if (m_prevCodeType == Convert.ToByte(comboBox_CodeType.SelectedValue))
            {
                return;
            }

            // 未入力でない場合
            if (!string.IsNullOrEmpty(textBox_SettingValue.Text))
            {
                string title = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_10000);
                string message = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85105);
                // No is the default button. Yes clears the text typed for the old type; No puts
                // the previous type back and keeps the text.
                if (DialogResult.Yes == MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                {
                    textBox_SettingValue.Text = "";
                }
                else
                {
                    comboBox_CodeType.SelectedValue = m_prevCodeType;
                    return;
                }
            }
            // Recorded only after the change is accepted, so a declined change keeps the old type
            // as the reference.
            m_prevCodeType = Convert.ToByte(comboBox_CodeType.SelectedValue);

            // ASCII選択ならば
            if (Convert.ToByte(comboBox_CodeType.SelectedValue) == (byte)COMM_FRAME_KIND.ASCII)
            {
                textBox_SettingValue.BackColor = ColorDefine.BackColor_Default;
                textBox_SettingValue.ForeColor = ColorDefine.ForeColor_Black;
                // 文字制限はASCII選択ならば64。
                textBox_SettingValue.MaxLength = 64;
            }
            else
            {
                // The HEX branch also clears ReadOnly; the ASCII branch leaves ReadOnly as it is.
                textBox_SettingValue.ReadOnly = false;

                textBox_SettingValue.BackColor = ColorDefine.BackColor_Default;
                textBox_SettingValue.ForeColor = ColorDefine.ForeColor_Black; 
                // 文字制限はHEX、空もしくはHEXならば128。
                textBox_SettingValue.MaxLength = 128;
            }
        }

        private void textBox_SettingValue_TextChanged(object sender, EventArgs e)
        {
            // The byte count is the text length for ASCII, and half of it rounded up for HEX, e.g.
            // 5 hex digits count as 3 bytes. CheckSettingValue uses this value for the size limit.
            m_dwTotalBytes = (uint)textBox_SettingValue.Text.Length;
            if ( (byte)COMM_FRAME_KIND.HEX == Convert.ToByte(comboBox_CodeType.SelectedValue) )
            {
                m_dwTotalBytes = ( m_dwTotalBytes + 1 ) / 2;
            }
            string szTotalByteNum = string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85070), m_dwTotalBytes.ToString(), StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.S_85068));
            label_TotalBytes.Text = szTotalByteNum;
        }
        #endregion

        #region [IDisposable]

        /// <summary>
        /// リソースのクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合は true、破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (comboBox_CodeType != null)
                {
                    // The handler is removed before the data source is cleared, so emptying the
                    // list cannot raise the confirmation prompt during disposal.
                    comboBox_CodeType.SelectedIndexChanged -= comboBox_CodeType_SelectedIndexChanged;
                    BindingSource source = comboBox_CodeType.DataSource as BindingSource;
                    if (source != null)
                    {
                        source.Dispose();
                        source = null;
                        comboBox_CodeType.DataSource = null;
                    }
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ElementName = new System.Windows.Forms.Label();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.label_SettingValue = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            this.textBox_SettingValue = new System.Windows.Forms.TextBox();
            this.comboBox_CodeType = new System.Windows.Forms.ComboBox();
            this.label_TotalBytes = new System.Windows.Forms.Label();
            this.label_AvailableRange = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_ElementName
            // 
            this.label_ElementName.Location = new System.Drawing.Point(21, 25);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(100, 20);
            this.label_ElementName.TabIndex = 1;
            this.label_ElementName.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_CodeType
            // 
            this.label_CodeType.Location = new System.Drawing.Point(21, 53);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(100, 20);
            this.label_CodeType.TabIndex = 3;
            this.label_CodeType.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_SettingValue
            // 
            this.label_SettingValue.Location = new System.Drawing.Point(21, 80);
            this.label_SettingValue.Name = "label_SettingValue";
            this.label_SettingValue.Size = new System.Drawing.Size(100, 20);
            this.label_SettingValue.TabIndex = 5;
            this.label_SettingValue.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(451, 206);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 26);
            this.button_OK.TabIndex = 9;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(532, 206);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 26);
            this.button_Cancel.TabIndex = 10;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_ElementName
            // 
            this.textBox_ElementName.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ElementName.Location = new System.Drawing.Point(139, 22);
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(389, 19);
            this.textBox_ElementName.TabIndex = 2;
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_ElementName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // textBox_SettingValue
            // 
            this.textBox_SettingValue.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_SettingValue.Location = new System.Drawing.Point(139, 76);
            this.textBox_SettingValue.Multiline = true;
            this.textBox_SettingValue.Name = "textBox_SettingValue";
            this.textBox_SettingValue.Size = new System.Drawing.Size(389, 97);
            this.textBox_SettingValue.TabIndex = 6;
            this.textBox_SettingValue.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_SettingValue.TextChanged += new System.EventHandler(this.textBox_SettingValue_TextChanged);
            this.textBox_SettingValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // comboBox_CodeType
            // 
            this.comboBox_CodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CodeType.FormattingEnabled = true;
            this.comboBox_CodeType.Location = new System.Drawing.Point(139, 50);
            this.comboBox_CodeType.MaxDropDownItems = 3;
            this.comboBox_CodeType.Name = "comboBox_CodeType";
            this.comboBox_CodeType.Size = new System.Drawing.Size(175, 20);
            this.comboBox_CodeType.TabIndex = 4;
            this.comboBox_CodeType.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_TotalBytes
            // 
            this.label_TotalBytes.Location = new System.Drawing.Point(531, 80);
            this.label_TotalBytes.Name = "label_TotalBytes";
            this.label_TotalBytes.Size = new System.Drawing.Size(80, 20);
            this.label_TotalBytes.TabIndex = 7;
            this.label_TotalBytes.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_AvailableRange
            // 
            this.label_AvailableRange.Location = new System.Drawing.Point(369, 177);
            this.label_AvailableRange.Name = "label_AvailableRange";
            this.label_AvailableRange.Size = new System.Drawing.Size(200, 20);
            this.label_AvailableRange.TabIndex = 8;
            this.label_AvailableRange.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // ElementGeneralDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(619, 239);
            this.Controls.Add(this.label_AvailableRange);
            this.Controls.Add(this.label_TotalBytes);
            this.Controls.Add(this.comboBox_CodeType);
            this.Controls.Add(this.textBox_SettingValue);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_SettingValue);
            this.Controls.Add(this.label_CodeType);
            this.Controls.Add(this.label_ElementName);
            this.AcceptButton = this.button_OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementGeneralDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
