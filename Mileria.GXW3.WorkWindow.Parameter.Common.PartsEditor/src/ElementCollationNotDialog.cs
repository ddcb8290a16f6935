/*
 * Edits a frame-type 0x60 element, which carries only a name and a data length and is not compared
 * against received data. SetData builds the name-checking helper, fills the fields either with
 * defaults or from the element's stored bytes, records the current packet length and puts the send
 * or receive list name into the title. Pressing OK validates the name and then the length against
 * both the 0–4096 range and the 4096-byte packet total, keeping the dialog open on failure. After
 * the dialog closes with OK, GetData encodes the length through the 0x60 structure into the
 * element's byte list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Stands apart from ElementBaseDialog and repeats its name check, error display and control
    /// setup with its own controls.
    /// </summary>
    public class ElementCollationNotDialog : PrtclSettingChildDialogShortcutsMenu
    {
        /// <summary>
        /// Result of the data-length check; every value except Succeed picks a message in
        /// DisplayError.
        /// </summary>
        private enum ErrorValue
        {
            Succeed,

            Empty,
            DataLengthOverRange,
            PacketSizeOver
        }

        /// <summary>
        /// 简易交信接口类
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommFunction m_SimpleDevCommFunction;

        #region 成员变数
        /// <summary>
        /// 钮OK
        /// </summary>
        private System.Windows.Forms.Button button_OK;

        /// <summary>
        /// 钮Cancel
        /// </summary>
        private System.Windows.Forms.Button button_Cancel;

        /// <summary>
        /// Label构成要素名
        /// </summary>
        private System.Windows.Forms.Label label_ElementName;

        /// <summary>
        /// 元件数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Label数据长度
        /// </summary>
        private System.Windows.Forms.Label label_DataLength;

        /// <summary>
        /// Label设定范围
        /// </summary>
        private System.Windows.Forms.Label label_SettingRange;


        /// <summary>
        /// Text构成要素名
        /// </summary>
        private System.Windows.Forms.TextBox textBox_ElementName;

        /// <summary>
        /// 数据值Text
        /// </summary>
        private NumericTextBox textBox_DataLength;


        /// <summary>
        /// 当前报文长度
        /// </summary>
        private uint m_dwPacketLength;
        #endregion 成员变数

        #region 建构函式
        /// <summary> 
        /// Constructor of ElementCollationNotDialog
        /// </summary>
        public ElementCollationNotDialog()
        {
            // The controls must exist before InitializeControlString sets their texts.
            InitializeComponent();

            // 句法元件欲设视窗添加显示文字列的初期化处理
            InitializeControlString();
        }
        #endregion 建构函式

        #region 私用函式
        /// <summary>
        /// 句法元件欲设视窗添加显示文字列的初期化处理
        /// </summary>
        private void InitializeControlString()
        {
            //「OK」钮
            this.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_COLLATE_NOT_DIALOG_TITLE);
            // The title assigned just above is the raw template; SetData later replaces it with
            // the packet list name filled in.
            this.button_OK.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_OK_BUTTON);

            //「Cancel」钮
            this.button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_CANCEL_BUTTON);

            //句法元件姓字Label
            this.label_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_NAME_LABEL);

            //数据长度Label
            this.label_DataLength.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_COLLATE_NOT_DATALENGTH_LABEL);

            //设定范围Label
            this.label_SettingRange.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_COLLATE_NOT_SETTINGRANGE_LABEL);
        }

        /// <summary>
        /// 已选择的句法元件栏位情报变更处理
        /// </summary>
        /// <param name="stElement">构成要素资料</param>
        /// <param name="bytePacketType">报文种类</param>
        public void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, uint dwPacketLength, byte bytePacketType, ushort wElementNo, ulong llElementID)
        {
            // Must run before OK can be pressed, because CheckElementName calls this helper
            // without a null test.
            this.m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);

            switch (stElement.byteFrameType)
            {
                case 0x00:

                    // Frame type 0x00 marks an element that has no type yet, so the fields get a
                    // default name and length 0.
                    this.SetCollationNotData(true, stElement, wElementNo);
                    break;

                case 0x60:

                    // An existing 0x60 element is decoded so its stored name and length are shown.
                    this.SetCollationNotData(false, stElement, wElementNo);
                    break;

                default:
                    // Any other frame type is treated as new, so its data is not decoded as 0x60
                    // data.
                    this.SetCollationNotData(true, stElement, wElementNo);
                    break;
            }

            //当前报文长度
            this.m_dwPacketLength = dwPacketLength;

            //取得报文名(送信/受信)
            String szPacketName = "";
            // Type 0 selects the send list name and 1 the receive list name; any other value
            // leaves the name empty in the title.
            switch (bytePacketType)
            {
                case 0:

                    szPacketName = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_PACKET_SET_SEND_LIST);

                    break;

                case 1:

                    szPacketName = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_PACKET_SET_RECEIVE_LIST);
                    break;
            }

            //设定视窗之抬头
            this.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_COLLATE_NOT_DIALOG_TITLE), szPacketName);
            
        }

        /// <summary>
        /// 取得构成要素的详细信息并传给之前的界面
        /// </summary>
        /// <param name="stElement">构成要素资料</param>
        public void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            //构成要素名
            stElement.szElementName = this.textBox_ElementName.Text;
            
            //构成要素类型
            stElement.byteFrameType = 0x60;

            //数据值
            try
            {
                // The length is packed through the 0x60 structure so the byte layout matches what
                // SetCollationNotData decodes.
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 stElement0x60 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60();
                // If the text does not convert to a ushort, the exception is swallowed and
                // byteDataArray keeps its previous contents while the name and frame type are
                // still written.
                stElement0x60.wDataLength = Convert.ToUInt16(this.textBox_DataLength.Text);
                stElement.byteDataArray = stElement0x60.GetByteDataList().ToList<byte>();
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 确定本窗体的输入情报也储存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // The checks run in order and the second runs only if the first passes, so at most one
            // message appears and focus lands on the first bad field.
            bool bRet = true;

            //构成要素名栏位检查
            bRet = this.CheckElementName();

            if (bRet)
            {
                //数据长度栏位检查
                bRet = this.CheckDataLength();
            }

            // button_OK has DialogResult.OK, so resetting it to None is what keeps the form open.
            if (!bRet)
            {
                //纯检查发生错误时, 不要close本窗体
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }
        #endregion 私用函式

        #region 功能函式
        /// <summary>
        /// 每样输入内容初始值或变更
        /// </summary>
        /// <param name="bInitialize">是否初始化</param>
        private void SetCollationNotData(bool bInitialize,
                                         Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement,
                                         ushort wElementNo)
        {
            //如果是初始化时
            if (bInitialize)
            {
                // 构成要素名称
                this.textBox_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME) + wElementNo.ToString();
                // 数据长度
                this.textBox_DataLength.Text = 0.ToString();
            }
            else
            {
                //如果取得详细信息成功
                ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60 stElement0x60 = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x60();
                // If the stored bytes cannot be decoded, the fields fall back to the same defaults
                // that a new element gets.
                if (stElement0x60.SetByteDataList(stElement.byteDataArray.ToArray()))
                {
                    // 构成要素名称
                    this.textBox_ElementName.Text = stElement.szElementName;
                    // 数据长度
                    this.textBox_DataLength.Text = stElement0x60.wDataLength.ToString();
                }
                else
                {
                    // 构成要素名称
                    this.textBox_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME) + wElementNo.ToString();
                    // 数据长度
                    this.textBox_DataLength.Text = 0.ToString();
                }
            }


        }


        /// <summary>
        /// 构成要素名称栏位检查
        /// </summary>
        private bool CheckElementName()
        {
            bool bRet = true;
            string szName = this.textBox_ElementName.Text;
            // The helper decides whether the name is empty or already used by another element; the
            // ID given in SetData identifies the element being edited.
            uint ret = this.m_SimpleDevCommFunction.CheckElementName(szName);
            if (ret != (uint)PartsEditorRetCode.Succeed)
            {
                //错误讯息标题
                String szTitle = StringResource.Instance.GetString(GXW3StringID.WD_MSG_COMMON_SIMPLE_ERROR_TITLE);
                string szMsg = string.Empty;
                // Codes other than the two listed leave szMsg empty, so an empty message box is
                // still shown and the check fails.
                switch (ret)
                {
                    case (uint)PartsEditorRetCode.ElemtIsEmpty:
                        {
                            //构成要素名称忘记输入错误讯息
                            szMsg = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME_EMPTY);
                            break;
                        }

                    case (uint)PartsEditorRetCode.ElemtIsConflict:
                        {
                            //构成要素名称重复错误讯息
                            szMsg = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME_CONFLICT);
                            break;
                        }
                }
                System.Windows.Forms.MessageBox.Show(szMsg,
                                              szTitle,
                                              System.Windows.Forms.MessageBoxButtons.OK,
                                              System.Windows.Forms.MessageBoxIcon.Asterisk);

                // Focus returns to the name box so the user can correct it after the message
                // closes.
                this.textBox_ElementName.Focus();
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 数据长度栏位检查
        /// </summary>
        private bool CheckDataLength()
        {
            ErrorValue bRet = ErrorValue.Succeed;

            //未输入错误
            if (string.IsNullOrWhiteSpace(this.textBox_DataLength.Text))
            {
                // Blank or whitespace-only text is reported as empty and skips the numeric checks.
                bRet = ErrorValue.Empty;
            }

            // Stays 0 whenever parsing is skipped or fails; it is used in the packet total only
            // after Succeed.
            ushort wTemp = 0;
            //数据长度合格为止
            if (bRet == ErrorValue.Succeed)
            {
                // The box allows at most 4 characters, but TryParse also rejects negative or
                // non-numeric text, which is reported as out of range.
                if (ushort.TryParse(this.textBox_DataLength.Text, out wTemp))
                {
                    // For example, 4096 passes and 5000 fails, matching the 0–4096 range shown in
                    // the message.
                    if (4096 < wTemp)
                    {
                        bRet = ErrorValue.DataLengthOverRange;
                    }
                }
                else
                {
                    //数值超过ushort.MaxValue错误
                    bRet = ErrorValue.DataLengthOverRange;
                }
            }

            //构成要素大小超出范围错误
            if ((bRet == ErrorValue.Succeed) &&
                (4096u < this.m_dwPacketLength + wTemp))
            {
                // The total limit applies even when the length alone is valid; with a packet
                // length of 4000, entering 100 gives 4100 and fails, while 96 gives 4096 and
                // passes.
                bRet = ErrorValue.PacketSizeOver;
            }

            if (bRet != ErrorValue.Succeed)
            {
                // 检查结果显示
                this.DisplayError(bRet);

                // Focus moves to the length box so the wrong value can be edited right away.
                this.textBox_DataLength.Focus();
                return false;
            }

            return true;
        }


        /// <summary>
        /// 错误讯息表示
        /// </summary>
        /// <param name="errorValue">错误值</param>
        private void DisplayError(ErrorValue errorValue)
        {
            //错误讯息标题
            String szTitle = StringResource.Instance.GetString(GXW3StringID.WD_MSG_COMMON_SIMPLE_ERROR_TITLE);

            string szMsg = "";

            switch (errorValue)
            {
                //数值未入力错误讯息
                case ErrorValue.Empty:

                    // Uses the same empty-text string ID as the name check.
                    szMsg = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME_EMPTY);
                    break;

                //构成要素大小超过4096bite错误讯息
                case ErrorValue.PacketSizeOver:
                    szMsg = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_PACKETBITEOVER);
                    break;

                //数据长度超出范围错误讯息
                case ErrorValue.DataLengthOverRange:
                    // The bounds 0 and 4096 are inserted into the message template and match the
                    // limit tested in CheckDataLength.
                    szMsg = String.Format(
                        StringResource.Instance.GetString(
                        GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_COLLATONOT_DATA_LENGTH_RANGE),
                        ((ushort)0).ToString(),
                        ((ushort)4096).ToString());
                    break;
            }

            // Shown with the same title, button and icon as the name-check messages.
            System.Windows.Forms.MessageBox.Show(szMsg,
                                          szTitle,
                                          System.Windows.Forms.MessageBoxButtons.OK,
                                          System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        #endregion 功能函式

        #region 元件表示器使用的代码
        /// <summary>
        /// 清除使用中的所有资源。
        /// </summary>
        /// <param name="disposing">destroy管理resource之情况true、除此以外为false</param>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container; base.Dispose always runs
            // afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion 元件表示器使用的代码

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_ElementName = new System.Windows.Forms.Label();
            this.label_DataLength = new System.Windows.Forms.Label();
            this.label_SettingRange = new System.Windows.Forms.Label();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            //
            //textBox_DataLength
            //
            this.textBox_DataLength = new NumericTextBox();

            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(300, 135);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 23);
            this.button_OK.TabIndex = 6;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(395, 135);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 23);
            this.button_Cancel.TabIndex = 7;
            this.button_Cancel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_ElementName
            // 
            this.label_ElementName.Location = new System.Drawing.Point(15, 26);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(100, 20);
            this.label_ElementName.TabIndex = 1;
            this.label_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_DataLength
            // 
            this.label_DataLength.Location = new System.Drawing.Point(15, 60);
            this.label_DataLength.Name = "label_DataLength";
            this.label_DataLength.Size = new System.Drawing.Size(100, 20);
            this.label_DataLength.TabIndex = 3;
            this.label_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_ElementName
            // 
            this.textBox_ElementName.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ElementName.Location = new System.Drawing.Point(129, 26);
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(363, 20);
            this.textBox_ElementName.TabIndex = 2;
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.KeyDown += new KeyEventHandler(this.OnKeyDown);
            this.textBox_ElementName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // textBox_DataLength
            // 
            this.textBox_DataLength.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_DataLength.Location = new System.Drawing.Point(129, 60);
            this.textBox_DataLength.Name = "textBox_DataLength";
            this.textBox_DataLength.Size = new System.Drawing.Size(200, 20);
            this.textBox_DataLength.TabIndex = 4;
            this.textBox_DataLength.MaxLength = 4;
            this.textBox_DataLength.KeyDown += new KeyEventHandler(this.OnKeyDown);
            this.textBox_DataLength.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // label_SettingRange
            // 
            this.label_SettingRange.Location = new System.Drawing.Point(350, 65);
            this.label_SettingRange.Name = "label_SettingRange";
            this.label_SettingRange.Size = new System.Drawing.Size(140, 40);
            this.label_SettingRange.TabIndex = 5;
            this.label_SettingRange.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // ElementCollationNotDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(525, 175);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_ElementName);
            this.Controls.Add(this.label_DataLength);
            this.Controls.Add(this.label_SettingRange);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.textBox_DataLength);
            this.AcceptButton = this.button_OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementCollationNotDialog";
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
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
