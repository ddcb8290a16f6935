/*
 * Edits one element of a simple device-communication packet in a modal dialog. SetData decodes the
 * element into the controls, the OK handler validates them, and GetData encodes the controls back
 * into the element passed by ref. SetData must run before the dialog is shown, because it creates
 * the SimpleDevCommFunction helper that name validation calls and stores the packet length that
 * the size check adds to. The data-unit setting picks the stored layout: a unit of exactly 1
 * writes a type 0x20 element, and any other unit writes a type 0x21 element that also stores the
 * unit. Choosing a data length rebuilds the order list, so code that fills the controls sets the
 * length before the order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Modal dialog whose OK button carries DialogResult.OK. The click handler resets DialogResult
    /// to None when a check fails, so the dialog closes with OK only after the checks in
    /// button_OK_Click have all passed.
    /// </summary>
    public class ElementLengthDialog : PrtclSettingChildDialogShortcutsMenu
    {
        /// <summary>
        /// Result codes read by CheckElementName, CheckDataLength and CheckLastElement.
        /// CheckElementName compares the UInt32 from SimpleDevCommFunction.CheckElementName against
        /// these members cast to UInt32, so the numeric positions matter: Succeed is 0 and Empty
        /// and PacketSizeOver must keep their places for the message lookup to match.
        /// </summary>
        private enum ErrorValue
        {
            /// <summary> エラーなし </summary>
            Succeed,
            /// <summary> 要素名が空文字 </summary>
            Empty,
            /// <summary> パケットサイズ超過 </summary>
            PacketSizeOver,
            /// <summary> 範囲(From-To)設定エラー </summary>
            RangeOrderErr,
        }

        /// <summary> 汎用通信共通機能 </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunction;
        /// <summary> パケットの長さ </summary>
        private uint m_dwPacketLength;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementLengthDialog()
        {
            // The controls must exist before InitializeControlString assigns their texts and fills
            // their lists.
            InitializeComponent();

            // 文字列の設定
            InitializeControlString();
        }

        /// <summary>
        /// 各コントローラの文字列を設定
        /// </summary>
        private void InitializeControlString()
        {
            // ウィンドウ名の設定
            this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Title);

            // OKボタン
            button_OK.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_OK);
            // キャンセルボタン
            button_Cancel.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Cancel);

            label_ElementName.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_ElementName);
            label_CodeType.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_CodeType);
            label_DataLength.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_DataLength);
            label_OrderData.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_OrderData);
            label_FirstElement.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_FirstElement);
            label_LastElement.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_LastElement);
            
            // The custom range and count labels get their text here, but
            // UpdateDataUnitCustomDisplayStatus decides later whether they are visible.
            label_DataUnit.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_DataUnit);
            label_DataUnitCustomRange.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_DataUnitCustomRange);
            label_DataUnitCustomCount.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_DataUnitCustomCount);

            // 値Codeコンボボックス
            comboBox_CodeType.DataSource = new BindingSource(new Dictionary<object, string>
                                                                {
                {(Byte)(SimpleDevCommFunction.ELEMENT_CODE_TYPE.BINARY), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Hexadecimal)},                                                                  
                                                                    {(Byte)(SimpleDevCommFunction.ELEMENT_CODE_TYPE.BCD),Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_BCD)},
                {(Byte)(SimpleDevCommFunction.ELEMENT_CODE_TYPE.ASCII),Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Decimal)},                                                                  
                                                                }, null);
            // The keys are boxed Byte values, so SelectedValue reads back as a Byte. That is why
            // every write to SelectedValue in this class casts to Byte first.
            comboBox_CodeType.ValueMember = "Key";
            comboBox_CodeType.DisplayMember = "Value";

            // Adds one Byte item for each length from LENGTH_BYTE through LENGTH_FOURBYTES.
            // Because the items are Byte, later SelectedItem assignments cast to Byte so they
            // match an item.
            for (byte nlength = (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE; nlength <= (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_FOURBYTES; ++nlength)
            {
                // 要素のデータ長コンボボックス
                comboBox_DataLength.Items.Add(nlength);
            }
            // Selecting the first length raises comboBox_DataLength_SelectedIndexChanged. That
            // handler reads the order box before it has a data source, and any failure there is
            // swallowed by its try block.
            comboBox_DataLength.SelectedIndex = 0;

            // Builds the order list for the one-byte length selected above. This leaves only
            // HIGHT_B and disables the box, whatever the change handler did during the previous
            // line.
            UpdataOrderDataCombox((Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE);

            // Binds the data-unit list with its change handler detached. The custom-box visibility
            // is therefore not settled until SetData runs.
            InitDataUnitComboBox();

            // The From and To range lists both hold ELEMENT_1 through ELEMENT_32 as Byte items.
            // CheckLastElement later requires that From not exceed To.
            for (byte nlength = (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_1; nlength <= (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_32; ++nlength)
            {
                // 対象要素の範囲(From)コンボボックス
                comboBox_FirstElement.Items.Add(nlength);
            }
            comboBox_FirstElement.SelectedIndex = 0;

            for (byte nlength = (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_1; nlength <= (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_32; ++nlength)
            {
                // 対象要素の範囲(To)コンボボックス
                comboBox_LastElement.Items.Add(nlength);
            }
            // Both range boxes start on their first item, so an untouched range runs from
            // ELEMENT_1 to ELEMENT_1.
            comboBox_LastElement.SelectedIndex = 0;
        }

        /// <summary>
        /// データを設定する
        /// </summary>
        /// <param name="stElement">要素情報</param>
        /// <param name="dwPacketLength">パケットの長さ</param>
        /// <param name="bytePacketType">パケットタイプ</param>
        /// <param name="wElementNo">要素番号</param>
        /// <param name="llElementID">位置番号</param>
        public void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt32 dwPacketLength, Byte bytePacketType, UInt16 wElementNo, UInt64 llElementID)
        {
            // A new helper is created on each call from the element ID and kept for
            // CheckElementName. The field is assigned only here, so the OK handler relies on
            // SetData having been called first.
            m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);

            // The stored frame type decides how the controls are filled. LENGTH and any
            // unrecognised type get defaults named from wElementNo, while 0x20 and 0x21 decode
            // byteDataArray through their layout structs.
            switch (stElement.byteFrameType)
            {
                case (Byte)(SimpleDevCommFunction.ELEMENT_TYPE.LENGTH):
                    SetDataDefault(wElementNo);
                    break;

                case (Byte)SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X20:
                    SetData20(stElement);
                    break;

                case (Byte)SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X21:
                    SetData21(stElement);
                    break;

                default:
                    SetDataDefault(wElementNo);
                    break;
            }

            // Kept for CheckDataLength, which adds the selected element length to this value
            // before comparing against the cap.
            m_dwPacketLength = dwPacketLength;

            String strTitle = "";
            // The packet type picks the text inserted into the title format; an unknown type
            // inserts an empty string. This replaces the unformatted title set by
            // InitializeControlString.
            switch ((SimpleDevCommFunction.ELEMENT_PACKET_TYPE)bytePacketType)
            {
                case SimpleDevCommFunction.ELEMENT_PACKET_TYPE.RESPONSE :
                    strTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_SimpleSettingTypeD_40HEX_Data_response);
                    break;

                case SimpleDevCommFunction.ELEMENT_PACKET_TYPE.REQUEST :
                    strTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_SimpleSettingTypeD_40HEX_Data_request);
                    break;

                default:
                    break;
            }
            this.Text = string.Format(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Title), strTitle);

            // Called explicitly because the Set helpers may leave the data-unit selection
            // unchanged, in which case no change event fires. The constructor also bound that list
            // with its handler detached.
            UpdateDataUnitCustomDisplayStatus();
        }

        /// <summary>
        /// データを取得する
        /// </summary>
        /// <param name="stElement">要素情報</param>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            stElement.szElementName = textBox_ElementName.Text;
            
            // The frame type is recomputed from the current data unit, not taken from what SetData
            // loaded. Changing the unit can therefore switch an element between the 0x20 and 0x21
            // layouts, and byteDataArray is then rebuilt from scratch.
            stElement.byteFrameType = GetFrameType();
            
            switch (stElement.byteFrameType)
            { 
                case (Byte)SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X20:
                    GetData20(ref stElement);
                    break;

                case (Byte)SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X21:
                    GetData21(ref stElement);
                    break;

                default:
                    GetData20(ref stElement);
                    break;
            }
        }

        /// <summary>
        /// データ長のコンボボックスの値変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void comboBox_DataLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any conversion or binding exception here is swallowed, leaving the order list in
            // whatever state the rebuild reached.
            try
            {
                // The new length and the current order are both read before the rebuild, because
                // the rebuild replaces the order box's data source and with it the selection.
                Byte byteDataLength = Convert.ToByte(comboBox_DataLength.SelectedItem);
                Byte byteOldDataOrder = Convert.ToByte(comboBox_OrderData.SelectedValue);

                UpdataOrderDataCombox(byteDataLength);

                // The previous order is restored only if the new length's list offers it;
                // otherwise the rebuilt list's own initial selection stands. For example, going
                // from 4 bytes with MIDDLE_HIGHT_B to 2 bytes drops that order, while HIGHT_B
                // survives any switch.
                if (IsIncludeInOrderDataComboxList(byteDataLength, byteOldDataOrder))
                {
                    comboBox_OrderData.SelectedValue = byteOldDataOrder;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and stop at the first failure, so only one message
            // is shown per click. The name, length and custom-unit checks move focus to their
            // control; the range check does not.
            Boolean bReturn = true;

            bReturn = CheckElementName();

            if (bReturn)
            {
                bReturn = CheckDataLength();
            }

            if (bReturn)
            {
                bReturn = CheckDataUnitCustom();
            }
            
            if (bReturn)
            {
                bReturn = CheckLastElement();
            }

            // 入力された設定値が不正な場合はダイアログを閉じない
            if (!bReturn)
            {
                // button_OK carries DialogResult.OK, so the form would close once this handler
                // returns. Setting None keeps it open for correction.
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// データ増減単位のコンボボックスの値変更イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void comboBox_DataUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 増減ユーザ設定入力欄の表示有無を切り替える
            UpdateDataUnitCustomDisplayStatus();
        }

        /// <summary>
        /// Replaces the order list with the choices valid for byteDataLength. One byte offers only
        /// HIGHT_B and disables the box; two or three bytes add LOW_B; four bytes also add
        /// MIDDLE_HIGHT_B. Any other length leaves the list as it was.
        /// IsIncludeInOrderDataComboxList must offer the same sets.
        /// </summary>
        private void UpdataOrderDataCombox(Byte byteDataLength = (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE)
        {
            switch (byteDataLength)
            {
            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE :
                comboBox_OrderData.DataSource = null;
                comboBox_OrderData.DataSource = new BindingSource(new Dictionary<object, string>
                                                                {
                                        {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Leftmost)},                                                                  
                }, null);
                comboBox_OrderData.ValueMember = "Key";
                comboBox_OrderData.DisplayMember = "Value";
                // With a single choice the box is disabled, but GetData20 and GetData21 still read
                // HIGHT_B from its SelectedValue.
                comboBox_OrderData.Enabled = false;
                break;

            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_TWOBYTES:
            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_THREEBYTES:
                comboBox_OrderData.DataSource = null;
                comboBox_OrderData.DataSource = new BindingSource(new Dictionary<object, string>
                                                                {
                {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Leftmost)},                                                                  
                    {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.LOW_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_reversedOrder)},
                                        }, null);
                comboBox_OrderData.ValueMember = "Key";
                comboBox_OrderData.DisplayMember = "Value";
                comboBox_OrderData.Enabled = true;
                break;

            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_FOURBYTES:
                comboBox_OrderData.DataSource = null;
                comboBox_OrderData.DataSource = new BindingSource(new Dictionary<object, string>
                                                                {
                {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Leftmost)},                                                                  
                    {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.LOW_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_reversedOrder)},
                    {(Byte)(SimpleDevCommFunction.ELEMENT_ORDER_TYPE.MIDDLE_HIGHT_B), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Officialorder)},
                                        }, null);
                comboBox_OrderData.ValueMember = "Key";
                comboBox_OrderData.DisplayMember = "Value";
                comboBox_OrderData.Enabled = true;
                break;
            }
        }

        /// <summary>
        /// 要素名をチェックする
        /// </summary>
        /// <returns>チェック結果(正常:true エラー:false)</returns>
        private Boolean CheckElementName()
        {
            Boolean bResult = true;
            String strElementName = textBox_ElementName.Text;

            // Validation of the name text lives in SimpleDevCommFunction, and its numeric result
            // is read against ErrorValue, where 0 means success.
            UInt32 dwErrorCode = m_SimpleDevCommFunction.CheckElementName( strElementName );
        
            if (dwErrorCode != (UInt32)(ErrorValue.Succeed))
            {
                String strErrorTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_00);
                String strErrorContens = String.Empty;

                switch (dwErrorCode)
                {
                    // Only Empty and PacketSizeOver have message texts. Any other nonzero code
                    // still fails the check and shows the dialog with an empty message body.
                    case (UInt32)ErrorValue.Empty:
                        strErrorContens = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_03);
                        break;
                    case (UInt32)ErrorValue.PacketSizeOver:
                        strErrorContens = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_09);
                        break;
                    default :
                        break;
                }

                MessageBox.Show(strErrorContens, strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_ElementName.Focus();
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// データ長をチェックする
        /// </summary>
        /// <returns>チェック結果(正常:true エラー:false)</returns>
        private Boolean CheckDataLength()
        {
            ErrorValue errorResult = ErrorValue.Succeed;
            Boolean bResult = true;

            Byte byteDataLength = Convert.ToByte(comboBox_DataLength.SelectedItem);

            // The stored packet length plus the chosen element length may not exceed 4096. For
            // example, with 4093 stored, a 3-byte element gives 4096 and passes, while a 4-byte
            // element gives 4097 and fails.
            if (4096u < (m_dwPacketLength + byteDataLength))
            {
                errorResult = ErrorValue.PacketSizeOver;
            }

            if (errorResult != ErrorValue.Succeed)
            {
                String strErrorTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_00);

                // エラーメッセージ
                MessageBox.Show(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_08), strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                comboBox_DataLength.Focus();
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// 最終要素をチェックする
        /// </summary>
        /// <returns>チェック結果(正常:true エラー:false)</returns>
        private Boolean CheckLastElement()
        {
            ErrorValue errorResult = ErrorValue.Succeed;
            Boolean bResult = true;
            
            // If either selection cannot be converted, the exception is swallowed and the check
            // passes, because bResult is still true.
            try
            {
                // Equal bounds pass, so a range of 5 to 5 is accepted, while 5 to 3 sets
                // RangeOrderErr.
                UInt16 usFirstElement = Convert.ToUInt16(comboBox_FirstElement.SelectedItem);
                UInt16 usLastElement  = Convert.ToUInt16(comboBox_LastElement.SelectedItem);

                // 範囲(From)、範囲(To)
                if (usFirstElement > usLastElement)
                {
                    errorResult = ErrorValue.RangeOrderErr;
                }

                if (errorResult != ErrorValue.Succeed)
                {
                    String strErrorTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_00);

                    // エラーメッセージ
                    MessageBox.Show(string.Format(Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_30), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Data)), strErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    bResult = false;
                }
            }
            catch
            {
            }

            return bResult;
        }

        /// <summary>
        /// 要素のデータ順組み合わせコンボボックスのリストに
        /// 値が含まれているかをチェックする
        /// </summary>
        /// <param name="ucDataLength">要素のデータ長</param>
        /// <param name="ucOrderData">要素のデータ順</param>
        /// <returns>含まれているかどうか(true:含まれている false:含まれていない) 
        /// </returns>
        private Boolean IsIncludeInOrderDataComboxList(Byte ucDataLength  ,Byte ucOrderData)
        {
            // Mirrors the option sets built by UpdataOrderDataCombox, so the data-length handler
            // never selects an order the new list lacks. Lengths outside the known cases return
            // false.
            Boolean bResult = false;

            switch(ucDataLength)
            {
            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE :
                if ((ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B))
                {
                    bResult = true;
                }
                break;

            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_TWOBYTES:
            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_THREEBYTES:
                if ((ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B) ||
                    (ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.LOW_B))
                {
                    bResult = true;
                }
                break;

            case (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_FOURBYTES:
                if ( (ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B) ||
                     (ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.MIDDLE_HIGHT_B) ||
                     (ucOrderData == (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.LOW_B))
                {
                    bResult = true;
                }
                break;
            }

            return bResult;
        }

        /// <summary>
        /// データ増減単位初期化
        /// </summary>
        private void InitDataUnitComboBox()
        {
            // The handler is detached while the data source is assigned, so binding the list does
            // not call UpdateDataUnitCustomDisplayStatus before ValueMember is set. It is
            // reattached at the end.
            comboBox_DataUnit.SelectedIndexChanged -= new System.EventHandler(this.comboBox_DataUnit_SelectedIndexChanged);

            // The enum values, not this list order, drive the custom split.
            // UpdateDataUnitCustomDisplayStatus and SetDataUnit treat values up to BCD, and ASCII,
            // as fixed units and every other value as custom.
            comboBox_DataUnit.DataSource = new BindingSource(new Dictionary<object, string>
                                                                {
                {(Byte)(SimpleDevCommFunction.DATA_UNIT_TYPE.Dec), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_DecimalD)},
                {(Byte)(SimpleDevCommFunction.DATA_UNIT_TYPE.Hex), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_0ENDimal)},                                                                  
                {(Byte)(SimpleDevCommFunction.DATA_UNIT_TYPE.BCD), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Decimal)},
                {(Byte)(SimpleDevCommFunction.DATA_UNIT_TYPE.ASCII), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_ASCIICharacter)},                                                                  
                {(Byte)(SimpleDevCommFunction.DATA_UNIT_TYPE.CUSTOM), Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Change)},
                                                                }, null);
            comboBox_DataUnit.ValueMember = "Key";
            comboBox_DataUnit.DisplayMember = "Value";

            comboBox_DataUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataUnit_SelectedIndexChanged);
        }

        /// <summary>
        /// 値増減単位コンボボックスの値取得
        /// </summary>
        /// <returns>値増減単位</returns>
        private Byte GetDataUnitCombo()
        {
            // Dec is returned when converting SelectedValue throws.
            Byte byteValue = (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.Dec;

            try
            {
                byteValue = Convert.ToByte(comboBox_DataUnit.SelectedValue);
            }
            catch
            {
            }

            return byteValue;
        }

        /// <summary> 値増減単位設定値:増減幅ユーザ指定 </summary>
        private const Byte DATA_UNIT_CUSTOM = (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.CUSTOM;

        /// <summary>
        /// 値増減単位値取得
        /// </summary>
        /// <returns>値増減単位値</returns>
        private Byte GetDataUnit()
        {
            // Returns the combo's value for a fixed unit, or the number typed in the custom box
            // when CUSTOM is selected. Byte.TryParse sets the result to 0 when the text is not a
            // whole number from 0 to 255, so such text yields 0. For example, CUSTOM with "12"
            // gives 12.
            Byte byteVal = GetDataUnitCombo();

            // カスタム指定の場合は、増減幅ユーザ設定を値増減単位値とする
            if (DATA_UNIT_CUSTOM == byteVal)
            {
                Byte.TryParse(textBox_DataUnitCustom.Text, out byteVal);
            }

            return byteVal;
        }

        /// <summary>
        /// 増減幅ユーザ設定の表示状態の更新
        /// </summary>
        private void UpdateDataUnitCustomDisplayStatus()
        {
            // The custom box and its labels are shown only when the selected value is above BCD
            // and not ASCII. Hiding the box also disables it, and CheckDataUnitCustom relies on
            // that to skip validation.
            Byte byteVal = GetDataUnitCombo();

            // カスタム以外はユーザ指定入力欄非表示
            if (byteVal <= (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.BCD ||
                byteVal == (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.ASCII)
            {
                textBox_DataUnitCustom.Enabled = false;
                textBox_DataUnitCustom.Visible = false;
                label_DataUnitCustomRange.Visible = false;
                label_DataUnitCustomCount.Visible = false;
            }
            else
            {
                textBox_DataUnitCustom.Enabled = true;
                textBox_DataUnitCustom.Visible = true;
                label_DataUnitCustomRange.Visible = true;
                label_DataUnitCustomCount.Visible = true;
            }
        }

        /// <summary>
        /// 増減幅ユーザ設定チェック
        /// </summary>
        /// <returns>true:切り替え可能 false：切り替え不可能</returns>
        private bool CheckDataUnitCustom()
        {
            // A disabled box means a fixed unit is selected, so there is nothing to validate.
            if (!textBox_DataUnitCustom.Enabled)
            {
                return true;
            }

            // The NumericTextBox checks its text against 128 and 1 and records the failure kind in
            // ErrorValue. OutOfRange and Empty get message texts; any other kind shows an empty
            // message but still blocks OK.
            if (!textBox_DataUnitCustom.CheckValue(128, 1))
            {
                string strErrContent = string.Empty;

                switch (textBox_DataUnitCustom.ErrorValue)
                {
                    case NumericTextBox.ErrorType.OutOfRange:
                        strErrContent = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_06);
                        break;

                    case NumericTextBox.ErrorType.Empty:
                        strErrContent = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_03);
                        break;
                }

                string strErrTitle = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_Msg_00);

                MessageBox.Show(strErrContent, strErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBox_DataUnitCustom.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面表示にパケット項目をセットする
        /// </summary>
        /// <param name="wElementNo">要素番号</param>
        private void SetDataDefault(UInt16 wElementNo)
        {
            // The default name is the ElementLength_Data string followed by the element number;
            // element number 3 yields that text with "3" appended.
            textBox_ElementName.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(GXW3StringID._SID_Parameter_Common_PartsEditor_ElementLength_Data) + wElementNo.ToString();
            comboBox_CodeType.SelectedValue = (Byte)SimpleDevCommFunction.ELEMENT_CODE_TYPE.ASCII;
            // The length is set before the order because a length change rebuilds the order list
            // and would discard an order chosen earlier.
            comboBox_DataLength.SelectedItem = (Byte)SimpleDevCommFunction.PACKET_DATA_LENGTH.LENGTH_BYTE;
            comboBox_OrderData.SelectedValue = (Byte)SimpleDevCommFunction.ELEMENT_ORDER_TYPE.HIGHT_B;
            SetDataUnitDefault();
            comboBox_FirstElement.SelectedItem = (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_1;
            comboBox_LastElement.SelectedItem = (Byte)SimpleDevCommFunction.ELEMENT_RANGE.ELEMENT_1;
        }

        /// <summary>
        /// 画面表示にパケット項目をセットする
        /// </summary>
        /// <param name="stElement">パケット要素</param>
        private void SetData20(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 stPacketElement20 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20();
            // Decodes a copy of byteDataArray, since ToArray creates a new array, into the fields
            // of the 0x20 layout.
            stPacketElement20.SetByteDataList(stElement.byteDataArray.ToArray());

            textBox_ElementName.Text = stElement.szElementName;
            comboBox_CodeType.SelectedValue = stPacketElement20.ucCodeType;
            // The length is set before the order for the same reason as in SetDataDefault: the
            // length change rebuilds the order list.
            comboBox_DataLength.SelectedItem = stPacketElement20.ucDataLength;
            comboBox_OrderData.SelectedValue = stPacketElement20.ucDataOrder;
            // The 0x20 layout stores no data unit, so the unit is reset to Dec, matching
            // GetFrameType, which produces 0x20 only for a unit of 1.
            SetDataUnitDefault();
            comboBox_FirstElement.SelectedItem = stPacketElement20.ucCalculationRangeStart;
            comboBox_LastElement.SelectedItem = stPacketElement20.ucCalculationRangeEnd;
        }

        /// <summary>
        /// 画面表示にパケット項目をセットする
        /// </summary>
        /// <param name="stElement">パケット要素</param>
        private void SetData21(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 stPacketElement21 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21();
            // Decodes a copy of byteDataArray into the 0x21 layout, which, unlike 0x20, carries
            // ucDataUnit.
            stPacketElement21.SetByteDataList(stElement.byteDataArray.ToArray());

            textBox_ElementName.Text = stElement.szElementName;
            comboBox_CodeType.SelectedValue = stPacketElement21.ucCodeType;
            comboBox_DataLength.SelectedItem = stPacketElement21.ucDataLength;
            comboBox_OrderData.SelectedValue = stPacketElement21.ucDataOrder;
            // SetDataUnit maps the stored unit either to a fixed entry or to CUSTOM with the
            // number placed in the text box.
            SetDataUnit(stPacketElement21.ucDataUnit);
            comboBox_FirstElement.SelectedItem = stPacketElement21.ucCalculationRangeStart;
            comboBox_LastElement.SelectedItem = stPacketElement21.ucCalculationRangeEnd;
        }

        /// <summary>
        /// 値増減単位の初期値を設定する
        /// </summary>
        private void SetDataUnitDefault()
        {
            comboBox_DataUnit.SelectedValue = (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.Dec;
            // The custom box is filled with the numeric value of Dec as text, so it holds a number
            // even while hidden.
            textBox_DataUnitCustom.Text = ((Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.Dec).ToString();
        }

        /// <summary>
        /// 画面表示に値増減単位を設定する
        /// </summary>
        /// <param name="ucDataUnit">値増減単位</param>
        private void SetDataUnit(byte ucDataUnit)
        {
            // Uses the same split as UpdateDataUnitCustomDisplayStatus. Values up to BCD, and
            // ASCII, select that entry directly; any other value selects CUSTOM and is written
            // into the box. For example, a stored 16 that is above BCD and not ASCII shows as
            // CUSTOM with "16".
            if (ucDataUnit <= (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.BCD ||
                ucDataUnit == (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.ASCII)
            {
                comboBox_DataUnit.SelectedValue = ucDataUnit;
                textBox_DataUnitCustom.Text = ((Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.Dec).ToString();
            }
            else
            {
                comboBox_DataUnit.SelectedValue = (Byte)SimpleDevCommFunction.DATA_UNIT_TYPE.CUSTOM;
                textBox_DataUnitCustom.Text = ucDataUnit.ToString();
            }
        }

        /// <summary>
        /// 要素種別の取得
        /// </summary>
        /// <returns>要素種別</returns>
        private Byte GetFrameType()
        {
            // A unit of exactly 1 selects 0x20 and any other value selects 0x21. For example,
            // CUSTOM with "1" yields 0x20 and the unit is not stored, while "2" yields 0x21 with
            // ucDataUnit 2.
            return (Byte)(1 == GetDataUnit() ? SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X20 : SimpleDevCommFunction.ELEMENT_TYPE.TYPE_0X21);
        }

        /// <summary>
        /// 画面より項目を取得する
        /// </summary>
        /// <param name="stElement">パケット要素</param>
        private void GetData20(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Builds a fresh 0x20 layout from the controls and replaces byteDataArray with its
            // bytes. No unit field is written, since a 0x20 element implies a unit of 1.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20 stPacketElement20 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x20();
            stPacketElement20.ucCodeType = Convert.ToByte(comboBox_CodeType.SelectedValue);
            stPacketElement20.ucDataLength = Convert.ToByte(comboBox_DataLength.SelectedItem);
            stPacketElement20.ucDataOrder = Convert.ToByte(comboBox_OrderData.SelectedValue);
            stPacketElement20.ucCalculationRangeStart = Convert.ToByte(comboBox_FirstElement.SelectedItem);
            stPacketElement20.ucCalculationRangeEnd = Convert.ToByte(comboBox_LastElement.SelectedItem);

            stElement.byteDataArray = stPacketElement20.GetByteDataList().ToList();
        }

        /// <summary>
        /// 画面より項目を取得する
        /// </summary>
        /// <param name="stElement">パケット要素</param>
        private void GetData21(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Same as GetData20 plus ucDataUnit from GetDataUnit, which is the typed custom number
            // when CUSTOM is selected.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21 stPacketElement21 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x21();
            stPacketElement21.ucCodeType = Convert.ToByte(comboBox_CodeType.SelectedValue);
            stPacketElement21.ucDataLength = Convert.ToByte(comboBox_DataLength.SelectedItem);
            stPacketElement21.ucDataOrder = Convert.ToByte(comboBox_OrderData.SelectedValue);
            stPacketElement21.ucDataUnit = GetDataUnit();
            stPacketElement21.ucCalculationRangeStart = Convert.ToByte(comboBox_FirstElement.SelectedItem);
            stPacketElement21.ucCalculationRangeEnd = Convert.ToByte(comboBox_LastElement.SelectedItem);

            stElement.byteDataArray = stPacketElement21.GetByteDataList().ToList();
        }

        #region  デザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal, the BindingSources bound to the code-type and order boxes
            // are disposed and detached. The designer components are then disposed, and base
            // disposal runs in every case.
            if (disposing)
            {
                BindingSource bdSource_comboBox_CodeType = comboBox_CodeType.DataSource as BindingSource;
                if (bdSource_comboBox_CodeType != null)
                {
                    bdSource_comboBox_CodeType.Dispose();
                    bdSource_comboBox_CodeType = null;
                    comboBox_CodeType.DataSource = null;
                }

                BindingSource bdSource_comboBox_OrderData = comboBox_OrderData.DataSource as BindingSource;
                if (bdSource_comboBox_OrderData != null)
                {
                    bdSource_comboBox_OrderData.Dispose();
                    bdSource_comboBox_OrderData = null;
                    comboBox_OrderData.DataSource = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ElementName = new System.Windows.Forms.Label();
            this.label_CodeType = new System.Windows.Forms.Label();
            this.label_DataLength = new System.Windows.Forms.Label();
            this.label_OrderData = new System.Windows.Forms.Label();
            this.label_FirstElement = new System.Windows.Forms.Label();
            this.label_LastElement = new System.Windows.Forms.Label();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            this.comboBox_CodeType = new System.Windows.Forms.ComboBox();
            this.comboBox_DataLength = new System.Windows.Forms.ComboBox();
            this.comboBox_OrderData = new System.Windows.Forms.ComboBox();
            this.comboBox_FirstElement = new System.Windows.Forms.ComboBox();
            this.comboBox_LastElement = new System.Windows.Forms.ComboBox();
            this.label_DataUnit = new System.Windows.Forms.Label();
            this.comboBox_DataUnit = new System.Windows.Forms.ComboBox();
            this.textBox_DataUnitCustom = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
            this.label_DataUnitCustomRange = new System.Windows.Forms.Label();
            this.label_DataUnitCustomCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // button_OK
            //
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(300, 233);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 23);
            this.button_OK.TabIndex = 18;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            //
            // button_Cancel
            //
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(395, 233);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.button_Cancel.TabIndex = 19;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_ElementName
            //
            this.label_ElementName.Location = new System.Drawing.Point(20, 30);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(130, 20);
            this.label_ElementName.TabIndex = 1;
            this.label_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_CodeType
            //
            this.label_CodeType.Location = new System.Drawing.Point(20, 56);
            this.label_CodeType.Name = "label_CodeType";
            this.label_CodeType.Size = new System.Drawing.Size(130, 20);
            this.label_CodeType.TabIndex = 3;
            this.label_CodeType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_DataLength
            //
            this.label_DataLength.Location = new System.Drawing.Point(20, 83);
            this.label_DataLength.Name = "label_DataLength";
            this.label_DataLength.Size = new System.Drawing.Size(130, 20);
            this.label_DataLength.TabIndex = 5;
            this.label_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_OrderData
            //
            this.label_OrderData.Location = new System.Drawing.Point(20, 110);
            this.label_OrderData.Name = "label_OrderData";
            this.label_OrderData.Size = new System.Drawing.Size(130, 20);
            this.label_OrderData.TabIndex = 7;
            this.label_OrderData.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_FirstElement
            //
            this.label_FirstElement.Location = new System.Drawing.Point(20, 165);
            this.label_FirstElement.Name = "label_FirstElement";
            this.label_FirstElement.Size = new System.Drawing.Size(130, 20);
            this.label_FirstElement.TabIndex = 14;
            this.label_FirstElement.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_LastElement
            //
            this.label_LastElement.Location = new System.Drawing.Point(20, 193);
            this.label_LastElement.Name = "label_LastElement";
            this.label_LastElement.Size = new System.Drawing.Size(130, 20);
            this.label_LastElement.TabIndex = 16;
            this.label_LastElement.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // textBox_ElementName
            //
            this.textBox_ElementName.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ElementName.Location = new System.Drawing.Point(160, 26);
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(300, 19);
            this.textBox_ElementName.TabIndex = 2;
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBox_ElementName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            //
            // comboBox_CodeType
            //
            this.comboBox_CodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CodeType.FormattingEnabled = true;
            this.comboBox_CodeType.Location = new System.Drawing.Point(160, 52);
            this.comboBox_CodeType.Name = "comboBox_CodeType";
            this.comboBox_CodeType.Size = new System.Drawing.Size(200, 20);
            this.comboBox_CodeType.TabIndex = 4;
            this.comboBox_CodeType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // comboBox_DataLength
            //
            this.comboBox_DataLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataLength.FormattingEnabled = true;
            this.comboBox_DataLength.Location = new System.Drawing.Point(160, 79);
            this.comboBox_DataLength.Name = "comboBox_DataLength";
            this.comboBox_DataLength.Size = new System.Drawing.Size(200, 20);
            this.comboBox_DataLength.TabIndex = 6;
            this.comboBox_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBox_DataLength.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataLength_SelectedIndexChanged);
            //
            // comboBox_OrderData
            //
            this.comboBox_OrderData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_OrderData.FormattingEnabled = true;
            this.comboBox_OrderData.Location = new System.Drawing.Point(160, 106);
            this.comboBox_OrderData.Name = "comboBox_OrderData";
            this.comboBox_OrderData.Size = new System.Drawing.Size(300, 20);
            this.comboBox_OrderData.TabIndex = 8;
            this.comboBox_OrderData.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // comboBox_FirstElement
            //
            this.comboBox_FirstElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_FirstElement.FormattingEnabled = true;
            this.comboBox_FirstElement.Location = new System.Drawing.Point(160, 161);
            this.comboBox_FirstElement.Name = "comboBox_FirstElement";
            this.comboBox_FirstElement.Size = new System.Drawing.Size(200, 20);
            this.comboBox_FirstElement.TabIndex = 15;
            this.comboBox_FirstElement.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // comboBox_LastElement
            //
            this.comboBox_LastElement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_LastElement.FormattingEnabled = true;
            this.comboBox_LastElement.Location = new System.Drawing.Point(160, 188);
            this.comboBox_LastElement.Name = "comboBox_LastElement";
            this.comboBox_LastElement.Size = new System.Drawing.Size(200, 20);
            this.comboBox_LastElement.TabIndex = 17;
            this.comboBox_LastElement.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            //
            // label_DataUnit
            //
            this.label_DataUnit.Location = new System.Drawing.Point(20, 137);
            this.label_DataUnit.Name = "label_DataUnit";
            this.label_DataUnit.Size = new System.Drawing.Size(130, 20);
            this.label_DataUnit.TabIndex = 9;
            //
            // comboBox_DataUnit
            //
            this.comboBox_DataUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DataUnit.FormattingEnabled = true;
            this.comboBox_DataUnit.Location = new System.Drawing.Point(160, 133);
            this.comboBox_DataUnit.Name = "comboBox_DataUnit";
            this.comboBox_DataUnit.Size = new System.Drawing.Size(150, 21);
            this.comboBox_DataUnit.TabIndex = 10;
            this.comboBox_DataUnit.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataUnit_SelectedIndexChanged);
            //
            // label_DataUnitCustomCount
            //
            this.label_DataUnitCustomCount.Location = new System.Drawing.Point(320, 137);
            this.label_DataUnitCustomCount.Name = "label_DataUnitCustomCount";
            this.label_DataUnitCustomCount.Size = new System.Drawing.Size(20, 20);
            this.label_DataUnitCustomCount.TabIndex = 11;
            //
            // textBox_DataUnitCustom
            //
            this.textBox_DataUnitCustom.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataUnitCustom.Location = new System.Drawing.Point(350, 133);
            this.textBox_DataUnitCustom.MaxLength = 3;
            this.textBox_DataUnitCustom.Name = "textBox_DataUnitCustom";
            this.textBox_DataUnitCustom.Size = new System.Drawing.Size(30, 20);
            this.textBox_DataUnitCustom.TabIndex = 12;
            this.textBox_DataUnitCustom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            //
            // label_DataUnitCustomRange
            //
            this.label_DataUnitCustomRange.Location = new System.Drawing.Point(390, 137);
            this.label_DataUnitCustomRange.Name = "label_DataUnitCustomRange";
            this.label_DataUnitCustomRange.Size = new System.Drawing.Size(150, 20);
            this.label_DataUnitCustomRange.TabIndex = 13;
            //
            // ElementLengthDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(545, 273);
            this.Controls.Add(this.label_DataUnitCustomRange);
            this.Controls.Add(this.textBox_DataUnitCustom);
            this.Controls.Add(this.label_DataUnitCustomCount);
            this.Controls.Add(this.comboBox_DataUnit);
            this.Controls.Add(this.label_DataUnit);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_ElementName);
            this.Controls.Add(this.label_CodeType);
            this.Controls.Add(this.label_DataLength);
            this.Controls.Add(this.label_OrderData);
            this.Controls.Add(this.label_FirstElement);
            this.Controls.Add(this.label_LastElement);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.comboBox_CodeType);
            this.Controls.Add(this.comboBox_DataLength);
            this.Controls.Add(this.comboBox_OrderData);
            this.Controls.Add(this.comboBox_FirstElement);
            this.Controls.Add(this.comboBox_LastElement);
            this.AcceptButton = this.button_OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementLengthDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 画面部品定義

        /// <summary> 必要なデザイナ変数です。 </summary>
        private System.ComponentModel.IContainer components;
        /// <summary> Ｏｋボタン </summary>
        private Button button_OK;
        /// <summary> キャンセルボタン </summary>
        private Button button_Cancel;
        /// <summary> 画面の要素（名称）の文字列ラベル </summary>
        private Label label_ElementName;
        /// <summary> 値Codeの文字列ラベル </summary>
        private Label label_CodeType;
        /// <summary> 要素のデータ長の文字列ラベル </summary>
        private Label label_DataLength;
        /// <summary> 要素のデータ順組み合わせの文字列ラベル </summary>
        private Label label_OrderData;
        /// <summary> 対象要素の範囲-(From)位置差異の文字列ラベル </summary>
        private Label label_FirstElement;
        /// <summary> 対象要素の範囲-(To)位置差異の文字列ラベル </summary>
        private Label label_LastElement;
        /// <summary> 画面の要素（名称）の入力ボックス </summary>
        private TextBox textBox_ElementName;
        /// <summary> 値Codeのコンボボックス </summary>
        private ComboBox comboBox_CodeType;
        /// <summary> 要素のデータ長のコンボボックス </summary>
        private ComboBox comboBox_DataLength;
        /// <summary> 要素のデータ順組み合わせのコンボボックス </summary>
        private ComboBox comboBox_OrderData;
        /// <summary> 対象要素の範囲-(From)位置差異のコンボボックス </summary>
        private ComboBox comboBox_FirstElement;
        /// <summary> 対象要素の範囲-(To)位置差異的コンボボックス </summary>
        private ComboBox comboBox_LastElement;
        /// <summary> 値増減単位の文字列ラベル </summary>
        private System.Windows.Forms.Label label_DataUnit;
        /// <summary> 値増減単位のコンボボックス </summary>
        private System.Windows.Forms.ComboBox comboBox_DataUnit;
        /// <summary> 増減幅ユーザ指定の数値入力テキストボックス </summary>
        private NumericTextBox textBox_DataUnitCustom;
        /// <summary> 設定可能範囲の文字列ラベル </summary>
        private Label label_DataUnitCustomRange;
        /// <summary> 設定可能個数の文字列ラベル </summary>
        private Label label_DataUnitCustomCount;
        
        #endregion
    }
}
