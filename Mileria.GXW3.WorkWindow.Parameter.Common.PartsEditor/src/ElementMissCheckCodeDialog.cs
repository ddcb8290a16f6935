/*
 * Edits one error-check-code element of a communication packet in a modal dialog. SetData splits
 * the element's byte list into fields with a layout struct chosen by method type (0x30 and 0x31
 * share one, 0x34 has its own), falling back to defaults if decoding fails, and loads the fields
 * into the combos. The method type decides whether the code type, length, order and complement
 * combos are shown or replaced by read-only "-" text boxes. The selected data length decides which
 * data order choices exist. The OK handler checks the name, the packet size and the calculation
 * range, and keeps the dialog open on failure. GetData encodes the controls back into the element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 構成要素設定-誤りチェックコード
    /// </summary>
    public partial class ElementMissCheckCodeDialog : PrtclSettingChildDialogShortcutsMenu
    {
        /// <summary>
        /// SimpleDevComm関数制御クラス
        /// </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunction;

        /// <summary>
        /// パケット長
        /// </summary>
        private UInt32 m_dwPacketLength;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ElementMissCheckCodeDialog()
        {
            // InitializeComponent must run first, because it creates the controls and attaches the
            // SelectedIndexChanged handlers that the combo setup below already triggers.
            InitializeComponent();

            // Fills every combo before the display pass below, since the Update methods read the
            // selected method type and data length.
            InitializeControlString();

            // Chooses, for the initial method type, which control of each combo and "-" text box
            // pair is shown; later selection changes redo this through the handlers.
            UpdateComponentDisplayStatus();
        }

        /// <summary>
        /// コントロールの文字列初期化
        /// </summary>
        private void InitializeControlString()
        {
            // SetData replaces this title with the same resource formatted with the packet type
            // text.
            Text = StringResource.Instance.GetString(GXW3StringID.ID_85865); // 構成要素設定-誤りチェックコード
            button_OK.Text = StringResource.Instance.GetString(GXW3StringID.ID_85812); // OK
            button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.ID_85813); // キャンセル
            label_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.ID_85810); // 構成要素名(&N)
            label_MethodType.Text = StringResource.Instance.GetString(GXW3StringID.ID_85866); // 処理方式(&M)
            label_CodeType.Text = StringResource.Instance.GetString(GXW3StringID.ID_85867); // コード種別(&T)
            label_DataLength.Text = StringResource.Instance.GetString(GXW3StringID.ID_85868); // データ長(&L)
            label_DataOrder.Text = StringResource.Instance.GetString(GXW3StringID.ID_85869); // データ順(&O)
            label_Complement.Text = StringResource.Instance.GetString(GXW3StringID.ID_85870); // 補数計算(&C)
            label_CalculationRangeStart.Text = StringResource.Instance.GetString(GXW3StringID.ID_85871); // 算出範囲(開始)(&S)
            label_CalculationRangeEnd.Text = StringResource.Instance.GetString(GXW3StringID.ID_85872); // 算出範囲(終了)(&E)

            // コンボ初期化
            InitializeMethodTypeComboDataSource();
            InitializeCodeTypeComboDataSource();
            // The length list has to exist before the order list, because the order choices are
            // built from the selected length; selecting its first item already raises
            // comboBox_DataLength_SelectedIndexChanged.
            InitializeDataLengthComboDataSource();
            // Builds the order list for the length 1 now selected, which gives only the "-" entry.
            InitializeDataOrderComboDataSource();
            InitializeComplementComboDataSource();
            InitializeCalculationRangeStartComboDataSource();
            InitializeCalculationRangeEndComboDataSource();
        }

        /// <summary>
        /// [処理方式]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeMethodTypeComboDataSource()
        {
            // Keys are boxed bytes so that byte assignments to SelectedValue and Convert.ToByte in
            // GetMethodType match them; these three method types are the only ones SetData and
            // GetData treat specially.
            Dictionary<object, string> dataSource = new Dictionary<object, string>
            {
                { (byte)SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30, StringResource.Instance.GetString(GXW3StringID.ID_85873) },
                { (byte)SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x31, StringResource.Instance.GetString(GXW3StringID.ID_85874) },
                { (byte)SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34, StringResource.Instance.GetString(GXW3StringID.ID_85875) },
            };

            InitializeComboDataSource(ref this.comboBox_MethodType, dataSource);
        }

        /// <summary>
        /// [コード種別]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeCodeTypeComboDataSource()
        {
            // The key is the value stored in ucCodeType and the value is the shown text;
            // SetDataDefault and GetCodeType's fallback both use key 2.
            Dictionary<object, string> dataSource = new Dictionary<object, string>
            {
                { (byte)0,        StringResource.Instance.GetString(GXW3StringID.ID_85876) }, // Binary
                { (byte)1,         StringResource.Instance.GetString(GXW3StringID.ID_85877) }, // ASCII
                { (byte)2,           StringResource.Instance.GetString(GXW3StringID.ID_85878) }, // BCDinASCII
            };

            InitializeComboDataSource(ref this.comboBox_CodeType, dataSource);
        }

        /// <summary>
        /// [データ長]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeDataLengthComboDataSource()
        {
            // Offers lengths 1 through 4 as byte items; the order choices and CheckDataLength both
            // depend on the chosen item.
            InitializeComboDataSource(ref this.comboBox_DataLength, (byte)1, (byte)4);
        }

        /// <summary>
        /// [データ順]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeDataOrderComboDataSource()
        {
            Dictionary<object, string> dataSource = new Dictionary<object, string>();

            // GetDataLength returns 0 while the length combo is disabled (method type 0x34); 0
            // matches no case below and leaves the list empty.
            byte dataLength = GetDataLength();

            switch (dataLength)
            {
                // Length 1 has only the "-" entry, and UpdateDataOrderDisplayStatus disables the
                // combo for it.
                case 1:
                    // なし
                    dataSource.Add((byte)0, StringResource.Instance.GetString(GXW3StringID.ID_85879)); // -
                    break;
                // Lengths 2 and 3 add the 16-bit swap with key 1.
                case 2:
                case 3:
                    // なし/上下反転(16ビット)
                    dataSource.Add((byte)0, StringResource.Instance.GetString(GXW3StringID.ID_85879)); // -
                    dataSource.Add((byte)1, StringResource.Instance.GetString(GXW3StringID.ID_85880)); // 上下反転(16ビット)
                    break;
                // Only length 4 also offers the 32-bit swap with key 2, so switching from 4 to 2
                // removes that entry.
                case 4:
                    // なし/上下反転(16ビット)/上下反転(32ビット)
                    dataSource.Add((byte)0, StringResource.Instance.GetString(GXW3StringID.ID_85879)); // -
                    dataSource.Add((byte)1, StringResource.Instance.GetString(GXW3StringID.ID_85880)); // 上下反転(16ビット)
                    dataSource.Add((byte)2, StringResource.Instance.GetString(GXW3StringID.ID_85881)); // 上下反転(32ビット)
                    break;
            }

            // A new BindingSource replaces the previous list;
            // comboBox_DataLength_SelectedIndexChanged then restores the earlier choice if it
            // still exists.
            InitializeComboDataSource(ref this.comboBox_DataOrder, dataSource);
        }

        /// <summary>
        /// [補数計算]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeComplementComboDataSource()
        {
            // Key 0 means no complement; keys 1 and 2 are stored as-is in ucComplement.
            Dictionary<object, string> dataSource = new Dictionary<object, string>
            {
                { (byte)0,        StringResource.Instance.GetString(GXW3StringID.ID_85882) }, // なし
                { (byte)1,           StringResource.Instance.GetString(GXW3StringID.ID_85883) }, // 1の補数
                { (byte)2,           StringResource.Instance.GetString(GXW3StringID.ID_85884) }, // 2の補数
            };

            InitializeComboDataSource(ref this.comboBox_Complement, dataSource);
        }

        /// <summary>
        /// [算出範囲(開始)]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeCalculationRangeStartComboDataSource()
        {
            // Start and end both offer 1 through 31 as byte items; CheckCalculationRange only
            // requires that start not exceed end.
            InitializeComboDataSource(ref this.comboBox_CalculationRangeStart, (byte)1, (byte)31);
        }

        /// <summary>
        /// [算出範囲(終了)]コンボボックスのデータソース初期化
        /// </summary>
        private void InitializeCalculationRangeEndComboDataSource()
        {
            InitializeComboDataSource(ref this.comboBox_CalculationRangeEnd, (byte)1, (byte)31);
        }

        /// <summary>
        /// 表示データの設定
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        /// <param name="dwPacketLength">パケット長</param>
        /// <param name="bytePacketType">伝文種別 (0x00:PLCから要求データ送信、0x01:PLCへデータ送信し応答待ち)</param>
        /// <param name="wElementNo">構成要素番号</param>
        /// <param name="llElementID">構成要素ID</param>
        public void SetData(
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement,
            UInt32 dwPacketLength,
            byte bytePacketType,
            UInt16 wElementNo,
            UInt64 llElementID)
        {
            // CheckElementName goes through this instance, so SetData must run before the user can
            // press OK.
            m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);

            byte methodType = stElement.byteFrameType;

            // 0x30 and 0x31 share one byte layout and 0x34 has another; any other frame type gets
            // default display data.
            switch (methodType)
            {
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30:
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x31:
                    SetData3031(stElement, wElementNo);
                    break;
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34:
                    SetData34(stElement, wElementNo);
                    break;
                default:
                    SetDataDefault(wElementNo);
                    break;
            }

            // Stored for CheckDataLength, which adds this element's data length to it.
            m_dwPacketLength = dwPacketLength;

            // An unrecognized packet type leaves this empty, so the title is formatted with an
            // empty argument.
            string packetType = "";
            switch (bytePacketType)
            {
                case 0: // PLCから要求データ送信
                    packetType = StringResource.Instance.GetString(GXW3StringID.ID_85084);
                    break;
                case 1: // PLCへデータ送信し応答待ち
                    packetType = StringResource.Instance.GetString(GXW3StringID.ID_85085);
                    break;
            }

            // Replaces the title set in InitializeControlString with the resource formatted with
            // the packet type text.
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.ID_85865), packetType);  // 構成要素設定-誤りチェックコード
        }

        /// <summary>
        /// 表示データの取得
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Name and method type are always written, but byteDataArray is replaced only for the
            // three handled method types; for any other value the caller's bytes stay unchanged.
            stElement.szElementName = textBox_ElementName.Text;

            stElement.byteFrameType = GetMethodType();

            byte methodType = stElement.byteFrameType;
            switch (methodType)
            {
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30:
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x31:
                    GetData3031(ref stElement);
                    break;
                case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34:
                    GetData34(ref stElement);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// コンボボックス[処理方式]で選択したときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_MethodType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Length is updated before order: UpdateDataOrderDisplayStatus reads GetDataLength,
            // which returns 0 while the length combo is disabled, so when leaving 0x34 the length
            // combo has to be re-enabled first.
            UpdateCodeTypeDisplayStatus();
            UpdateDataLengthDisplayStatus();
            UpdateDataOrderDisplayStatus();
            UpdateComplementDisplayStatus();
        }

        /// <summary>
        /// コンボボックス[データ長]で選択したときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_DataLength_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order combo's items are key/value pairs from the bound dictionary; KeyValuePair
            // compares by key and text, so a pair taken from the old list equals the same pair in
            // the rebuilt one.
            object lastSelectedItem = comboBox_DataOrder.SelectedItem;
            
            InitializeDataOrderComboDataSource();

            // Example: length 4 with key 1 selected, changed to 2, keeps key 1; changed to 1, only
            // key 0 remains, so the first entry chosen by the rebuild stays selected.
            if (lastSelectedItem != null && comboBox_DataOrder.Items.Contains(lastSelectedItem))
            {
                comboBox_DataOrder.SelectedItem = lastSelectedItem;
            }

            // 選択できなくなったものは、コンボで最初に設定された値でコンボを表示される

            UpdateDataOrderDisplayStatus();
        }

        /// <summary>
        /// ボタン[OK]をクリックしたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so each click shows at most
            // one message.
            bool result = true;

            result = CheckElementName();

            if (result)
            {
                result = CheckDataLength();
            }
            
            if (result)
            {
                result = CheckCalculationRange();
            }

            // button_OK has DialogResult.OK from the designer, so the form would close after this
            // handler unless the result is reset here.
            if (result == false)
            {
                DialogResult = System.Windows.Forms.DialogResult.None; // チェックエラー時はOKボタンからもダイアログ戻りをさせない
            }
        }

        /// <summary>
        /// 表示データ初期設定
        /// </summary>
        private void SetDataDefault(UInt16 wElementNo)
        {
            // The default name is the resource prefix followed by the element number; element 3
            // gives the prefix followed by "3".
            textBox_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.ID_85863) + wElementNo.ToString(); // 構成要素

            // The method type is set first so its handler fixes the display state, and the length
            // before the order so the order list is rebuilt for length 1 before key 0 is chosen.
            comboBox_MethodType.SelectedValue = (byte)SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30;
            comboBox_CodeType.SelectedValue = (byte)2;
            // SelectedItem and SelectedValue receive byte values because the items and keys are
            // boxed bytes, and a boxed int would not equal them.
            comboBox_DataLength.SelectedItem = (byte)1;
            comboBox_DataOrder.SelectedValue = (byte)0;
            comboBox_Complement.SelectedValue = (byte)0;
            comboBox_CalculationRangeStart.SelectedItem = (byte)1;
            comboBox_CalculationRangeEnd.SelectedItem = (byte)1;
        }

        /// <summary>
        /// 表示データ設定(0x30,0x31)
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        /// <param name="wElementNo">構成要素番号</param>
        private void SetData3031(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt16 wElementNo)
        {
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stData = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();

            // Decodes the raw byte list into the 0x30/0x31 fields; if decoding fails, everything,
            // including the name, falls back to the defaults instead of the stored values.
            if (!stData.SetByteDataList(stElement.byteDataArray.ToArray()))
            {
                SetDataDefault(wElementNo);
                return;
            }

            textBox_ElementName.Text = stElement.szElementName;

            comboBox_MethodType.SelectedValue = stElement.byteFrameType;
            comboBox_CodeType.SelectedValue = stData.ucCodeType;
            // Length must be applied before order, because selecting it rebuilds the order list;
            // an order of 2 exists only once length 4 is selected.
            comboBox_DataLength.SelectedItem = stData.ucDataLength;
            comboBox_DataOrder.SelectedValue = stData.ucDataOrder;
            comboBox_Complement.SelectedValue = stData.ucComplement;
            comboBox_CalculationRangeStart.SelectedItem = stData.ucCalculationRangeStart;
            comboBox_CalculationRangeEnd.SelectedItem = stData.ucCalculationRangeEnd;
        }

        /// <summary>
        /// 表示データ設定(0x34)
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        /// <param name="wElementNo">構成要素番号</param>
        private void SetData34(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, UInt16 wElementNo)
        {
            // 0x34 data holds only the calculation range; the code type, length, order and
            // complement combos keep their previous selections and stay hidden behind the "-" text
            // boxes.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 stData = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();

            if (!stData.SetByteDataList(stElement.byteDataArray.ToArray()))
            {
                SetDataDefault(wElementNo);
                return;
            }

            textBox_ElementName.Text = stElement.szElementName;

            comboBox_MethodType.SelectedValue = stElement.byteFrameType;
            comboBox_CalculationRangeStart.SelectedItem = stData.ucCalculationRangeStart;
            comboBox_CalculationRangeEnd.SelectedItem = stData.ucCalculationRangeEnd;
        }

        /// <summary>
        /// 最小値～最大値でコンボボックスのデータソース初期化
        /// </summary>
        /// <param name="target">ターゲットコンボボックス</param>
        /// <param name="minValue">コンボ値の最小値</param>
        /// <param name="maxValue">コンボ値の最大値</param>
        private void InitializeComboDataSource(ref ComboBox target, byte minValue, byte maxValue)
        {
            // Adds minValue through maxValue inclusive as boxed bytes; 1 and 4 give four items.
            for (byte count = minValue; count <= maxValue; count++)
            {
                target.Items.Add(count);
            }

            // Selecting index 0 picks minValue and raises SelectedIndexChanged, which for the
            // length combo rebuilds the order list.
            target.SelectedIndex = 0;
        }

        /// <summary>
        /// 辞書型でコンボボックスのデータソース初期化
        /// </summary>
        /// <param name="target">ターゲットコンボボックス</param>
        /// <param name="dataSource">データソース</param>
        private void InitializeComboDataSource(ref ComboBox target, Dictionary<object, string> dataSource)
        {
            // Each bound item is a KeyValuePair of the dictionary; with ValueMember "Key"
            // SelectedValue returns the stored byte, and with DisplayMember "Value" the resource
            // text is shown.
            target.ValueMember = "Key";
            target.DisplayMember = "Value";
            target.DataSource = new BindingSource(dataSource, null);
        }

        /// <summary>
        /// 構成要素のコード種別、データ長、データ順、補数計算の表示状態更新
        /// </summary>
        private void UpdateComponentDisplayStatus()
        {
            // Called once from the constructor; the method type handler repeats the same four
            // updates on every selection change.
            UpdateCodeTypeDisplayStatus();
            UpdateDataLengthDisplayStatus();
            UpdateDataOrderDisplayStatus();
            UpdateComplementDisplayStatus();
        }

		/// <summary>
		/// ハイフン代替テキストボックスのVisible状態を取得
		/// </summary>
		/// <returns>Visible状態</returns>
		private bool GetHyphenTextBoxVisiable()
		{
			bool visible = false;

			byte methodType = GetMethodType();

			// Only method type 0x34 shows the "-" placeholder text boxes; 0x30, 0x31 and any other
			// value show the combos.
			switch (methodType)
			{
				case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30:
				case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x31:
					visible = false;
					break;
				case SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34:
					visible = true;
					break;
				default:
					visible = false;
					break;
			}

			return visible;
		}

        /// <summary>
        /// コード種別の表示状態更新
        /// </summary>
        private void UpdateCodeTypeDisplayStatus()
        {
            bool enabled = true;
            bool visible = true;

			bool hyphenVisible = GetHyphenTextBoxVisiable();

            if (hyphenVisible)
            {
                enabled = false;
                visible = false;
            }
            else
            {
                enabled = true;
                visible = true;
            }

            // Each "-" text box sits at the same location as its combo in the designer, so exactly
            // one of the pair is visible at a time.
            comboBox_CodeType.Enabled = enabled;
            comboBox_CodeType.Visible = visible;
			textBox_CodeType.Visible = hyphenVisible;
        }

        /// <summary>
        /// データ長の表示状態更新
        /// </summary>
        private void UpdateDataLengthDisplayStatus()
        {
            bool enabled = true;
            bool visible = true;

			bool hyphenVisible = GetHyphenTextBoxVisiable();

			if (hyphenVisible)
            {
                enabled = false;
                visible = false;
            }
            else
            {
                enabled = true;
                visible = true;
            }

            // Disabling the length combo for 0x34 also makes GetDataLength return 0 until it is
            // enabled again.
            comboBox_DataLength.Enabled = enabled;
            comboBox_DataLength.Visible = visible;
			textBox_DataLength.Visible = hyphenVisible;
        }

        /// <summary>
        /// データ順の表示状態更新
        /// </summary>
        private void UpdateDataOrderDisplayStatus()
        {
            bool enabled = true;
            bool visible = true;

			bool hyphenVisible = GetHyphenTextBoxVisiable();

			if (hyphenVisible)
			{
				enabled = false;
				visible = false;
			}
			else
			{
				// Read only on the combo branch; length 1 disables the order combo because its
				// list holds just "-", while 2 to 4 and any other value leave it enabled.
				byte dataLength = GetDataLength();

				switch (dataLength)
				{
					case 1:
						enabled = false;
						break;
					case 2:
					case 3:
					case 4:
						enabled = true;
						break;
					default:
						enabled = true;
						break;
				}

				visible = true;
			}

            comboBox_DataOrder.Enabled = enabled;
            comboBox_DataOrder.Visible = visible;
			textBox_DataOrder.Visible = hyphenVisible;
        }

        /// <summary>
        /// 補数計算の表示状態更新
        /// </summary>
        private void UpdateComplementDisplayStatus()
        {
            bool enabled = true;
            bool visible = true;

			bool hyphenVisible = GetHyphenTextBoxVisiable();

			if (hyphenVisible)
			{
				enabled = false;
				visible = false;
			}
			else
			{
				enabled = true;
				visible = true;
			}

            // Complement depends only on the method type, not on the data length.
            comboBox_Complement.Enabled = enabled;
            comboBox_Complement.Visible = visible;
			textBox_Complement.Visible = hyphenVisible;
        }

        /// <summary>
        /// 処理方式取得
        /// </summary>
        /// <returns>処理方式</returns>
        private byte GetMethodType()
        {
			// The fallback applies only when the conversion throws; Convert.ToByte turns a null
			// SelectedValue into 0, not into this default.
			byte methodType = SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30;

            try
            {
                methodType = Convert.ToByte(comboBox_MethodType.SelectedValue);
            }
            catch
            {
            }

            return methodType;
        }

        /// <summary>
        /// コード種別取得
        /// </summary>
        /// <returns>コード種別</returns>
        private byte GetCodeType()
        {
			// Fallback 2 is the same code type that SetDataDefault selects.
			byte codeType = 2;

            try
            {
                codeType = Convert.ToByte(comboBox_CodeType.SelectedValue);
            }
            catch
            {
            }

            return codeType;
        }

        /// <summary>
        /// データ長取得
        /// </summary>
        /// <returns>データ長</returns>
        private byte GetDataLength()
        {
            // A disabled length combo reports 0; InitializeDataOrderComboDataSource,
            // UpdateDataOrderDisplayStatus and GetData3031 all receive that 0.
            if (!comboBox_DataLength.Enabled)
            {
                return 0;
            }

            byte dataLength = 1;

            try
            {
                dataLength = Convert.ToByte(comboBox_DataLength.SelectedItem);
            }
            catch
            {
            }

            return dataLength;
        }

        /// <summary>
        /// データ順取得
        /// </summary>
        /// <returns>データ順</returns>
        private byte GetDataOrder()
        {
            // The default 0 is the key of the "-" entry in every order list.
            byte dataOrder = 0;

            try
            {
                dataOrder = Convert.ToByte(comboBox_DataOrder.SelectedValue);
            }
            catch
            {
            }

            return dataOrder;
        }

        /// <summary>
        /// 補数計算取得
        /// </summary>
        /// <returns>補数計算</returns>
        private byte GetComplement()
        {
            byte complement = 0;

            try
            {
                complement = Convert.ToByte(comboBox_Complement.SelectedValue);
            }
            catch
            {
            }

            return complement;
        }

        /// <summary>
        /// 算出範囲(開始)取得
        /// </summary>
        /// <returns>算出範囲(開始)</returns>
        private byte GetCalculationRangeStart()
        {
            // The range combos hold byte items, so SelectedItem converts directly; 1 is the lowest
            // value offered.
            byte calculationRangeStart = 1;

            try
            {
                calculationRangeStart = Convert.ToByte(comboBox_CalculationRangeStart.SelectedItem);
            }
            catch
            {
            }

            return calculationRangeStart;
        }

        /// <summary>
        /// 算出範囲(終了)取得
        /// </summary>
        /// <returns>算出範囲(終了)</returns>
        private byte GetCalculationRangeEnd()
        {
            byte calculationRangeEnd = 1;

            try
            {
                calculationRangeEnd = Convert.ToByte(comboBox_CalculationRangeEnd.SelectedItem);
            }
            catch
            {
            }

            return calculationRangeEnd;
        }

        /// <summary>
        /// 表示データ取得(0x30,0x31)
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        private void GetData3031(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Every field is read from the current controls and encoded back into the element's
            // byte list, replacing its previous contents.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31 stData = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x30_0x31();

            stData.ucCodeType = GetCodeType();
            stData.ucDataLength = GetDataLength();
            stData.ucDataOrder = GetDataOrder();
            stData.ucComplement = GetComplement();
            stData.ucCalculationRangeStart = GetCalculationRangeStart();
            stData.ucCalculationRangeEnd = GetCalculationRangeEnd();

            stElement.byteDataArray = stData.GetByteDataList().ToList();
        }

        /// <summary>
        /// 表示データ取得(0x34)
        /// </summary>
        /// <param name="stElement">簡易設定伝文構成要素構造体</param>
        private void GetData34(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // For 0x34 only the range is encoded; the other combos are not read.
            ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34 stData = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34();

            stData.ucCalculationRangeStart = GetCalculationRangeStart();
            stData.ucCalculationRangeEnd = GetCalculationRangeEnd();

            stElement.byteDataArray = stData.GetByteDataList().ToList();
        }

        /// <summary>
        /// 構成要素名チェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckElementName()
        {
            bool result = true;

            string elementName = textBox_ElementName.Text;

            // 0 means valid; codes 1 and 2 select the empty-name and duplicate-name messages, and
            // any other non-zero code still fails, with an empty message text.
            uint retCode = m_SimpleDevCommFunction.CheckElementName(elementName);
            if (retCode != 0)
            {
                string caption = StringResource.Instance.GetString(GXW3StringID.ID_10000);
                string message = string.Empty;
                switch (retCode)
                {
                    case 1: // エレメント名空白エラー
                        message = StringResource.Instance.GetString(GXW3StringID.ID_32702); // 名前が指定されていません。
                        break;
                    case 2: // 要素名重複エラー
                        message = StringResource.Instance.GetString(GXW3StringID.ID_85860);
                        break;
                }
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Focus returns to the name box so the user can correct it while the dialog stays
                // open.
                this.textBox_ElementName.Focus();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// データ長チェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckDataLength()
        {
            ErrorValue checkResult = ErrorValue.Succeed;

            bool result = true;

            // チェック
            byte dataLengthForPacketLengthCheck = GetDataLengthForPacketLengthCheck();

            // Fails when the packet length plus this element's length exceeds 4096: 4094 + 2 =
            // 4096 passes, 4095 + 2 = 4097 fails.
            if (4096u < (m_dwPacketLength + dataLengthForPacketLengthCheck))
            {
                // パケットサイズ超過エラー
                checkResult = ErrorValue.PacketSizeOver;
            }

            // エラー
            if (checkResult != ErrorValue.Succeed)
            {
                string caption = StringResource.Instance.GetString(GXW3StringID.ID_10000);

                // 伝文データとして最大バイト数を超えました。
                // プロトコル設定を見直してください。
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_85104), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Focus moves to the length combo, the control the user would change to shorten
                // the packet.
                this.comboBox_DataLength.Focus();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 算出範囲チェック
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckCalculationRange()
        {
            ErrorValue checkResult = ErrorValue.Succeed;

            bool result = true;

            // An exception thrown inside this block is caught and leaves result true, so the check
            // then passes.
            try
            {
                // チェック
                byte calculationRangeStart = GetCalculationRangeStart();
                byte calculationRangeEnd = GetCalculationRangeEnd();

                // Equal start and end pass; only start greater than end fails, for example start 5
                // with end 3.
                if (calculationRangeStart > calculationRangeEnd)
                {
                    // 算出範囲逆転エラー
                    checkResult = ErrorValue.RangeOrderErr;
                }

                // エラー
                if (checkResult != ErrorValue.Succeed)
                {
                    // The message is formatted with the same resource used as the default name
                    // prefix; no control gets focus here.
                    string caption = StringResource.Instance.GetString(GXW3StringID.ID_10000);

                    // {0}の算出範囲が不正です。
                    MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.ID_85861), StringResource.Instance.GetString(GXW3StringID.ID_85863)), caption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                    result = false;
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// パケット長算出用データ長取得
        /// </summary>
        /// <returns>パケット長算出用データ長</returns>
        private byte GetDataLengthForPacketLengthCheck()
        {
            byte dataLength = GetDataLength();

            // For 0x34 the length combo is disabled and GetDataLength gives 0, so a fixed 2 is
            // counted instead; for 0x30 and 0x31 the selected 1 to 4 is used.
            if (GetMethodType() == SimpleDevCommParameter.PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x34)
            {
                dataLength = 2;
            }

            return dataLength;
        }

        /// <summary>
        /// チェック結果
        /// </summary>
        private enum ErrorValue : int
        {
            /// <summary>
            /// Result codes local to CheckDataLength and CheckCalculationRange, each of which turns
            /// any non-Succeed value into a message and a false return.
            /// </summary>
            Succeed = 0,
            Empty = 1,
            PacketSizeOver = 2,
            RangeOrderErr = 3,
        }
    }
}
