/*
 * Serves as the shared base for element-setting dialogs: it holds the element name box with OK and
 * Cancel, plus the state that concrete dialogs need for validation. A caller first passes the
 * element through SetData, which builds the name-checking helper from the element ID and records
 * the current packet length and type. When the dialog closes with OK, GetData writes the name and
 * the subclass's frame type back into the element. Pressing OK runs the virtual CheckData chain
 * and keeps the dialog open if it fails. Helpers read combo and text values with fallbacks, fill
 * and refill data-bound combo boxes while keeping the selection, and show error boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 含第一字节构成要素的设置窗体的基类
    /// </summary>
    public abstract class ElementBaseDialog : PrtclSettingChildDialogShortcutsMenu
    {
        /// <summary>
        /// 简易交信接口类
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleDevCommFunction m_SimpleDevCommFunction;

        /// <summary>
        /// 当前报文长度
        /// </summary>
        private uint m_dwPacketLength;

        /// <summary>
        /// 报文类型
        /// </summary>
        private uint m_bytePacketType;

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 构成要素名
        /// </summary>
        protected System.Windows.Forms.Label label_ElementName = null;

        /// <summary>
        /// 构成要素名输入框
        /// </summary>
        protected System.Windows.Forms.TextBox textBox_ElementName = null;

        /// <summary>
        /// 「OK」按钮
        /// </summary>
        protected System.Windows.Forms.Button button_OK = null;

        /// <summary>
        /// 「Cancel」按钮
        /// </summary>
        protected System.Windows.Forms.Button button_Cancel = null;


        /// <summary>
        /// 根据所选的构成要素番号显示出该构成要素的详细信息。
        /// </summary>
        /// <param name="wElementNo">构成要素番号</param>
        protected abstract void SetDataDefault(ushort wElementNo);

        /// <summary>
        /// 获取帧类型。
        /// </summary>
        /// <returns>帧类型</returns>
        protected abstract byte GetFrameType();

        /// <summary>
        /// Name-checking helper created in SetData; it is null until SetData has run, so
        /// CheckElementName must not be reached before that unless the name box is disabled.
        /// </summary>
        protected SimpleDevCommFunction SimpleDevCommFunction
        {
            get { return this.m_SimpleDevCommFunction; }
        }

        /// <summary>
        /// Packet type recorded by SetData, widened from the byte argument; subclasses read it to
        /// adapt their fields.
        /// </summary>
        protected uint PacketType
        {
            get { return this.m_bytePacketType; }
        }

        #region コンストラクタ
        /// <summary>
        /// Constructor of ElementBaseDialog
        /// </summary>
        public ElementBaseDialog()
        {
            // 初始化构件
            InitializeComponent();

            //添加构成要素设定画面上各控件显示文字列的初始化处理
            InitializeControlString();

            // 绑定右键菜单
            InitializeTextBoxMenu();
        }
        #endregion コンストラクタ

        /// <summary>
        /// 添加构成要素设定画面上各控件显示文字列的初始化处理
        /// </summary>
        private void InitializeControlString()
        {
            //构成要素设定字符标签
            this.label_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_NAME_LABEL);

            //「OK」按钮
            this.button_OK.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_OK_BUTTON);

            //「Cancel」按钮
            this.button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_SET_CANCEL_BUTTON);
        }

        /// <summary>
        /// 绑定右键菜单
        /// </summary>
        private void InitializeTextBoxMenu()
        {
            // Passed by ref only to satisfy BindTextBoxMenu's signature; the method does not
            // reassign the reference.
            BindTextBoxMenu(ref this.textBox_ElementName);
        }

        /// <summary>
        /// 需要构成要素的详细信息更改处理
        /// </summary>
        /// <param name="stElement">构成要素详细信息</param>
        /// <param name="dwPacketLength">当前报文长度</param>
        /// <param name="bytePacketType">当前报文类型</param>
        /// <param name="wElementNo">选中的构成要素序号</param>
        /// <param name="llElementID">构成要素ID</param>
        public virtual void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, uint dwPacketLength, byte bytePacketType, ushort wElementNo, ulong llElementID)
        {
            // A new helper is built on every call, so the name-conflict check always uses the ID
            // of the element being edited now.
            this.m_SimpleDevCommFunction = new SimpleDevCommFunction(llElementID);
            // Kept for CheckPacketSize, which adds a candidate element size to this length.
            this.m_dwPacketLength = dwPacketLength;
            this.m_bytePacketType = bytePacketType;
        }

        /// <summary>
        /// 取得构成要素的详细信息的数据处理
        /// </summary>
        /// <param name="stElement">构成要素详细信息</param>
        public virtual void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
        {
            // Only the fields shared by every element type are written here; overriding subclasses
            // add their own data fields.
            stElement.szElementName = this.textBox_ElementName.Text;
            // The frame type comes from the subclass, so one base GetData serves every element
            // kind.
            stElement.byteFrameType = GetFrameType();
        }

        /// <summary>
        /// 取得ComboBox值处理
        /// </summary>
        /// <param name="target">ComboBox</param>
        /// <param name="byteDefaultValue">默认值</param>
        /// <returns>ComboBox值</returns>
        protected byte GetComboBoxValue(System.Windows.Forms.ComboBox target, byte byteDefaultValue)
        {
            // ComboBox的Items为零时
            if (0 == target.Items.Count)
            {
                // With no items there is nothing selected, so the default is returned without
                // attempting a conversion.
                return byteDefaultValue;
            }

            byte byRet = byteDefaultValue;
            try
            {
                // Any failed conversion, such as a non-numeric value or 300 overflowing a byte, is
                // swallowed and the default set above is kept.
                byRet = Convert.ToByte(target.SelectedValue);
            }
            catch
            {
            }

            // The value comes from SelectedValue, which depends on ValueMember, so the combo must
            // be bound as InitializeComboDataListSource does.
            return byRet;
        }

        /// <summary>
        /// 取得TextBox值处理
        /// </summary>
        /// <param name="target">TextBox</param>
        /// <param name="wDefaultValue">默认值 非数值类型返回默认值</param>
        /// <returns>TextBox值</returns>
        protected ushort GetTextBoxValue(System.Windows.Forms.TextBox target, ushort wDefaultValue)
        {
            ushort wRet = wDefaultValue;

            // TryParse writes 0 to its out value when it fails, so the default must be restored
            // afterwards; "abc", "-1" and "70000" all yield the default.
            if (!ushort.TryParse(target.Text, out wRet))
            {
                wRet = wDefaultValue;
            }

            return wRet;
        }

        /// <summary>
        /// 「OK」确认工程处理
        /// </summary>
        /// <param name="sender">控制器</param>
        /// <param name="e">额外信息</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //校验输入信息
            if (!CheckData())
            {
                //校验没有通过,不关闭设定界面
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        /// <summary>
        /// 校验输入信息
        /// </summary>
        /// <returns>校验结果</returns>
        protected virtual bool CheckData()
        {
            //检查构成要素名
            if (!CheckElementName())
            {
                // The OK click handler sets DialogResult to None on false, which keeps the form
                // open; overrides should call this base check so the name rule still applies.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 构成要素名检查。
        /// </summary>
        /// <returns></returns>
        private bool CheckElementName()
        {
            // A disabled name box is not validated, and the helper is not consulted in that case.
            if (false == this.textBox_ElementName.Enabled)
            {
                return true;
            }

            bool bRet = true;
            string szName = this.textBox_ElementName.Text;
            // The helper reports empty and duplicate names as separate codes, and each of them
            // gets its own message.
            uint ret = this.SimpleDevCommFunction.CheckElementName(szName);
            switch (ret)
            {
                case (uint)PartsEditorRetCode.ElemtIsEmpty:
                    this.ShowErrorMessage(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME_EMPTY);
                    break;
                case (uint)PartsEditorRetCode.ElemtIsConflict:
                    this.ShowErrorMessage(GXW3StringID.WD_MSG_PARAMETER_COMMON_SCD_ELEMENT_NAME_CONFLICT);
                    break;
                case (uint)PartsEditorRetCode.Succeed:
                    // Only success returns true early; any other code falls through, focuses the
                    // name box and returns false, and codes not listed here get no message.
                    return bRet;
            }
            // Focus moves to the name box so the user can correct it right after closing the
            // message.
            this.textBox_ElementName.Focus();
            bRet = false;

            return bRet;
        }

        /// <summary>
        /// 构成要素大小检查
        /// </summary>
        /// <param name="wCurrentPacketSize">构成要素大小 (byte)</param>
        /// <returns>处理结果 true : 构成要素大小有效 , false : 构成要素大小无效</returns>
        protected bool CheckPacketSize(ushort wCurrentPacketSize)
        {
            //整个报文的大小 > 4096
            if ( (m_dwPacketLength + wCurrentPacketSize) > 4096u )
            {
                // The limit applies to the sum; for example, a packet length of 4000 plus 96 gives
                // 4096 and passes, while 4000 plus 97 gives 4097 and fails.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 显示Error消息内容。
        /// </summary>
        /// <param name="szMessage">显示的消息</param>
        protected void ShowErrorMessage(string szMessage)
        {
            // Every error shown by this dialog family uses OK only, the Asterisk icon and the
            // shared error title from the string table.
            System.Windows.Forms.MessageBox.Show(szMessage,
                                          StringResource.Instance.GetString(GXW3StringID.WD_MSG_COMMON_SIMPLE_ERROR_TITLE),
                                          System.Windows.Forms.MessageBoxButtons.OK,
                                          System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        
        /// <summary>
        /// 显示Error消息内容。
        /// </summary>
        /// <param name="stringId">显示的消息ID</param>
        protected void ShowErrorMessage(GXW3StringID stringId)
        {
            // Resolves the ID through the string table and reuses the string overload, so both
            // overloads show the same box.
            this.ShowErrorMessage(StringResource.Instance.GetString(stringId));
        }

        /// <summary>
        /// 为TextBox绑定右键菜单
        /// </summary>
        /// <param name="textBox"></param>
        protected void BindTextBoxMenu(ref TextBox textBox)
        {
            // A null box is ignored, so subclasses can call this for controls they may not have
            // created.
            if (null == textBox)
            {
                // Nothing is bound in this case, so the box gets neither the shared context menu
                // nor the key handler.
                return;
            }

            //设定右键菜单
            textBox.ContextMenuStrip = this.contextMenuStrip1;
            //设定键盘事件
            textBox.KeyDown += new KeyEventHandler(this.OnKeyDown);
        }

        ///<summary>
        ///ComboBox对SelectedIndexChanged事件未解定处理
        ///</summary>
        /// <param name="target">目标ComboBox</param>
        /// <param name="dataSource">新数据来源</param>
        protected void InitializeComboDataListSource(ref ComboBox target, Dictionary<object,string> dataSource, EventHandler selectedIndexChangedHandler = null)
        {
            // The handler is detached while rows are cleared and refilled, so the intermediate
            // selection changes do not run it.
            if (null != selectedIndexChangedHandler)
            {
                target.SelectedIndexChanged -= selectedIndexChangedHandler;
            }
            // An existing DataTable source is reused; only the first call creates the Key and
            // Value columns and sets the value and display members.
            DataTable dt = target.DataSource as DataTable;
            if (null == dt)
            {
                dt = new DataTable();
                dt.Columns.Add("Key", typeof(object));
                dt.Columns.Add("Value", typeof(string));
                target.ValueMember = "Key";
                target.DisplayMember = "Value";
                target.DataSource = dt;
            }
            // Rows are replaced in the dictionary's enumeration order; the Key column holds the
            // value that SelectedValue later returns.
            dt.Rows.Clear();
            foreach (KeyValuePair<object, string> pair in dataSource)
            {
                dt.Rows.Add(new object[] { pair.Key, pair.Value });
            }
            if (null != selectedIndexChangedHandler)
            {
                // The handler is attached again only if it was passed in, which restores the
                // subscription removed above.
                target.SelectedIndexChanged += selectedIndexChangedHandler;
            }
        }

        ///<summary>
        ///ComboBox重新初始化处理
        ///keep selected value first, if missing any items that keep original Top or Last
        ///</summary>
        /// <param name="target">TargetComboBox</param>
        /// <param name="funcInit">ComboBox初始化函数</param>
        protected void ReinitComboBox(ComboBox target, InitComboBoxFunc funcInit, ComboBoxValueStatusAfterReinit eValueStatus = ComboBoxValueStatusAfterReinit.Top, SelectedIndexChangedFunc funcIndexChanged = null)
        {
            if (null == target)
            {
                return;
            }
            if (null == funcInit)
            {
                return;
            }

            // Captured before refilling, because funcInit usually rebuilds the rows and changes
            // SelectedValue.
            object preValue = target.SelectedValue;
            funcInit();
            // If nothing was selected before, the combo is left as funcInit leaves it and no
            // fallback is applied.
            if (null != preValue)
            {
                object newValue = null;
                foreach(object item in target.Items)
                {
                    DataRowView dri = item as DataRowView;
                    // Row[0] is the Key column created by InitializeComboDataListSource, so
                    // matching compares the stored keys, not the display text.
                    if (null != dri && dri.Row[0].Equals(preValue))
                    {
                        newValue = item;
                        break;
                    }
                }
                // The old key is gone after the refill, so the item is chosen by eValueStatus,
                // either the first or the last row.
                if (null == newValue)
                {
                    switch (eValueStatus)
                    {
                        case ComboBoxValueStatusAfterReinit.Top:
                            newValue = target.Items[0];
                            break;
                        case ComboBoxValueStatusAfterReinit.Last:
                            newValue = target.Items[target.Items.Count - 1];
                            break;
                    }
                }
                // Re-selecting the same item raises no SelectedIndexChanged, so the optional
                // callback is called directly to let dependent controls refresh.
                if (newValue == target.SelectedItem)
                {
                    if (null != funcIndexChanged)
                    {
                        funcIndexChanged(target, EventArgs.Empty);
                    }
                }
                else
                {
                    // Assigning a different item raises SelectedIndexChanged through the normal
                    // event path, so the callback is not called here.
                    target.SelectedItem = newValue;
                }
            }
        }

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
            this.label_ElementName = new System.Windows.Forms.Label();
            this.textBox_ElementName = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ElementName
            // 
            this.label_ElementName.Location = new System.Drawing.Point(20, 33);
            this.label_ElementName.Name = "label_ElementName";
            this.label_ElementName.Size = new System.Drawing.Size(100, 20);
            this.label_ElementName.TabIndex = 0;
            this.label_ElementName.Text = "構成要素名(&N)";
            // 
            // textBox_ElementName
            // 
            this.textBox_ElementName.Location = new System.Drawing.Point(160, 33);
            this.textBox_ElementName.MaxLength = 48;
            this.textBox_ElementName.Name = "textBox_ElementName";
            this.textBox_ElementName.Size = new System.Drawing.Size(300, 20);
            this.textBox_ElementName.TabIndex = 1;
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(299, 159);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 25);
            this.button_OK.TabIndex = 2;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(404, 159);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 25);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // ElementBaseDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(509, 199);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.textBox_ElementName);
            this.Controls.Add(this.label_ElementName);
            this.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ElementBaseDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "構成要素設定-";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Tells ReinitComboBox which row to select when the previous value no longer exists after
        /// a refill.
        /// </summary>
        protected enum ComboBoxValueStatusAfterReinit
        {
            Top,
            Last,
        }

        /// <summary>
        /// Callback that rebuilds a combo box's rows, typically by calling
        /// InitializeComboDataListSource.
        /// </summary>
        protected delegate void InitComboBoxFunc();

        /// <summary>
        /// Matches the SelectedIndexChanged handler signature, so an existing handler can be passed
        /// to ReinitComboBox.
        /// </summary>
        protected delegate void SelectedIndexChangedFunc(object sender, EventArgs e);
    }
}
