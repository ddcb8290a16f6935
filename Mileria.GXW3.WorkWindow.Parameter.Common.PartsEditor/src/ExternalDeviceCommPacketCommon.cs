/*
 * Holds packet element and packet type records for the external device communication pattern
 * editor, plus a combo box cell and editing control for a DataGridView.
 * ExternalDeviceCommPacketElement pairs a frame-type byte with an element name and raw data bytes,
 * and answers length questions by switching on the frame type. For frame type 0x51 it loads the
 * data bytes into ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 and lets that struct decide.
 * ExternalDeviceCommPacketType is a plain pair of a packet-type byte and a flag with a copy
 * constructor. DataGridViewComboBoxCellProtocolNameEx makes the grid host
 * DataGridViewComboBoxEditingControlEx, which changes how arrow, Home and End keys are shared
 * between the text and the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 外部機器通信パケット種別・要素比較用 クラス
    /// </summary>
    internal class ExternalDeviceCommPacketElement
    {
        /// <summary>
        /// 共通.ﾊﾟｹｯﾄ要素種別
        /// </summary>
        public byte byteFrameType;
        /// <summary>
        /// 要素名
        /// </summary>
        public string szElementName;
        /// <summary>
        /// データリスト
        /// </summary>
        public List<byte> byteDataArray;

        /// <summary>
        /// 通信パケットタイプ コンストラクタ
        /// </summary>
        public ExternalDeviceCommPacketElement()
        {
            // A new element starts with an empty name, no data bytes and frame type 0. Type 0
            // falls into the default branch of every check below, so a fresh element is neither
            // variable-length nor a length element.
            this.szElementName = "";
            this.byteDataArray = new List<byte>();
            this.byteFrameType = new byte();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">          「ExternalDeviceCommPacketElement」ｸﾗｽ</param>
        public ExternalDeviceCommPacketElement(ExternalDeviceCommPacketElement src)
        {
            this.byteFrameType = src.byteFrameType;
            this.szElementName = src.szElementName;
            // The data list is copied, so later edits to this element's bytes do not change the
            // source element; the name and frame type are taken as they are.
            this.byteDataArray = new List<byte>(src.byteDataArray);
        }

        /// <summary>
        /// 未入力可能かチェック
        /// </summary>
        /// <returns>      未入力可能かの結果
        ///                ST_PARAM_SIM_DEV_COMM_PATTERN_ITEM構造体のbOmit</returns>
        public bool IsElementVariableLength()
        {
            // Frame types 0x49 and 0x59 always return true, 0x51 depends on its decoded data, 0x60
            // on its first two bytes, and any other type returns false.
            bool result = false;

            // フレーム種別によって処理を分ける
            switch (this.byteFrameType)
            {
                // データフレームエレメント
                case 0x49:
                    result = true;
                    break;

                // 終了フレームエレメント
                case 0x51:
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 elem = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                    // If the bytes cannot be loaded into the helper struct, the result stays
                    // false.
                    if (!elem.SetByteDataList(this.byteDataArray.ToArray()))
                    {
                        break;
                    }

                    result = elem.IsElementVariableLength();
                    break;

                // CRCエレメント
                case 0x59:
                    result = true;
                    break;

                // 外部発生エレメント
                case 0x60:

                    // 0000はなくてOK
                    if (0 == (this.byteDataArray[0] + this.byteDataArray[1]))
                    {
                        // Both bytes are promoted to int before adding, so the sum is 0 only when
                        // both bytes are 0; e.g. 00 00 gives true, 00 01 gives false. This case
                        // reads indexes 0 and 1, so such an element needs at least two data bytes.
                        result = true;
                    }
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 要素が可変長で、その長さが他要素から決められない or マスタ持ちかどうか
        /// </summary>
        /// <returns>要素が可変長で、その長さが他要素から決められない or マスタ持ちか</returns>
        public bool IsElementVariableLengthDeterminedByItself()
        {
            // Only frame type 0x51 can return true, by delegating to the helper struct; 0x59,
            // every other type and a failed data load all return false.
            bool result = false;

            // フレーム種別によって処理を分ける
            switch (this.byteFrameType)
            {
                // 終了フレームエレメント
                case 0x51:
                    ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 elem = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
                    if (!elem.SetByteDataList(this.byteDataArray.ToArray()))
                    {
                        break;
                    }

                    result = elem.IsElementVariableLengthDeterminedByItself();
                    break;

                // CRCエレメント
                case 0x59:
                    result = false;
                    break;

                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 長さエレメントか判断
        /// </summary>
        /// <returns>長さエレメントか</returns>
        public bool IsLengthElement()
        {
            bool result = false;

            // Frame types 0x20 and 0x21 are the only ones counted as length elements.
            switch (this.byteFrameType)
            {
                // 長さエレメント
                case 0x20:
                case 0x21:
                    result = true;
                    break;

                default:
                    break;
            }

            return result;
        }
    }

    /// <summary>
    /// 外部機器通信パケットタイプ比較用 クラス
    /// </summary>
    internal class ExternalDeviceCommPacketType
    {
        /// <summary>
        /// 共通.ﾊﾟｹｯﾄ種別
        /// </summary>
        public byte bytePacketType;
        /// <summary>
        /// 未入力可能フラグ
        /// </summary>
        public bool bFlg;

        /// <summary>
        /// 通信パケットタイプ コンストラクタ
        /// </summary>
        public ExternalDeviceCommPacketType()
        {
            this.bytePacketType = new byte();
            this.bFlg = new bool();
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">          通信パケットタイプクラス</param>
        public ExternalDeviceCommPacketType(ExternalDeviceCommPacketType src)
        {
            this.bytePacketType = src.bytePacketType;
            this.bFlg = src.bFlg;
        }
    }

    /// <summary>
    /// DataGridViewComboBoxCell Class
    /// </summary>
    public class DataGridViewComboBoxCellProtocolNameEx : DataGridViewComboBoxCell
    {
        /// <summary>
        /// InitializeEditingControl
        /// </summary>
        /// <param name="rowIndex">rowIndex</param>
        /// <param name="initialFormattedValue">initialFormattedValue</param>
        /// <param name="dataGridViewCellStyle">dataGridViewCellStyle</param>
        public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewComboBoxEditingControl comboBoxCell = DataGridView.EditingControl as DataGridViewComboBoxEditingControl;
        }

        /// <summary>
        /// EditingControl の真の UI 型をフレームワークに伝えるために使用されます。
        /// </summary>
        public override Type EditType
        {
            get
            {
                // Returning this type makes the DataGridView create
                // DataGridViewComboBoxEditingControlEx when a cell of this class enters edit mode,
                // so the key handling below applies to it.
                return typeof(DataGridViewComboBoxEditingControlEx);
            }
        }
    }

    /// <summary>
    /// DataGridViewComboBoxEditingControl Class
    /// </summary>
    public class DataGridViewComboBoxEditingControlEx : DataGridViewComboBoxEditingControl
    {
        /// <summary>
        /// KeyStroke受け取り
        /// </summary>
        /// <param name="keyData">keyData</param>
        /// <param name="dataGridViewWantsInputKey">dataGridViewWantsInputKey</param>
        /// <returns>ExecuteResult</returns>
        public override bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Returning false hands the key to the grid, which moves to the neighbouring cell;
            // returning true keeps it in the editing control. Left and Right move the caret inside
            // the text until it reaches the start or end. E.g. with text "AB" and the caret at 2,
            // Right leaves the cell while Left stays in it. Home and End always stay in the
            // control.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                    if (this.SelectionStart == 0)
                    {
                        return false;
                    }
                    return true;

                case Keys.Right:
                    if (this.Text.Length == this.SelectionStart)
                    {
                        return false;
                    }
                    return true;

                case Keys.End:
                case Keys.Home:
                    return true;
            }

            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    break;

                default:
                    // Up and Down leave an open drop-down list as it is; every other key closes it
                    // before the key is passed to ProcessDialogKey, whose result is returned.
                    this.DroppedDown = false;
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
