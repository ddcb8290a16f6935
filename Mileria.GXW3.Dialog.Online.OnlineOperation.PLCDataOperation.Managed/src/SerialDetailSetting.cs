/*
 * A modal WinForms dialog shows, for one unit, whether flash ROM or buffer memory is chosen as the
 * target memory, using a pair of radio buttons. Initialize must run before the form is shown. It
 * stores the unit name and mode, and in any mode other than MODE_INFORMATION it loads the current
 * SerialDetailData through GetEntityData and checks the matching radio button. In MODE_INFORMATION
 * the choice controls are hidden and nothing is loaded. On OK, CheckInputDataChange compares the
 * chosen index with the loaded value. Only a different choice is written back with SetEntityData
 * and flagged as unsaved before the form closes.
 */
using System;
using System.Text;

using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class SerialDetailSetting : Form
    {
        /// <summary>
        /// Unit name shown in the title and written into the SerialDetailData built on OK.
        /// </summary>
        private String m_stUnitName;
        private UInt64 m_elemID;
        /// <summary>
        /// Mode passed to Initialize. MODE_INFORMATION (0) makes the dialog view-only; any other
        /// value allows editing.
        /// </summary>
        private int m_nMode;
        /// <summary>
        /// Setting loaded in Initialize outside view-only mode. Its lRadiobuttonSelectedValue is
        /// the baseline that CheckInputDataChange compares against. It stays unset in view-only
        /// mode.
        /// </summary>
        private SerialDetailData m_SerialDtlData;

        /// <summary>参照のみのモード</summary>
        private const int MODE_INFORMATION = 0;

        /// <summary>
        /// String-table IDs for the captions. Designer texts such as "label1" and "radioButton1"
        /// are replaced in Initialize.
        /// </summary>
        private const GXW3StringID IDS_TITLE = (GXW3StringID)2000733;
        private const GXW3StringID IDS_TARGET_MEMORY_INFORMATION = (GXW3StringID)2000730;
        private const GXW3StringID IDS_CHOOSE_TARGET_MEMORY = (GXW3StringID)2000734;
        private const GXW3StringID IDS_EXPLAIN_FLASH_ROM = (GXW3StringID)2000736;
        private const GXW3StringID IDS_EXPLAIN_BUFFER_MEMORY = (GXW3StringID)2000738;
        private const GXW3StringID IDS_WARNING_READ_FROM_BUFFER_MEMORY = (GXW3StringID)2000739;
        private const GXW3StringID IDS_FLASH_ROM = (GXW3StringID)2000735;
        private const GXW3StringID IDS_BUFFER_MEMORY = (GXW3StringID)2000737;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label Label_ChoseTargetMemory;
        private System.Windows.Forms.RadioButton FlashRom_radioButton;
        private System.Windows.Forms.RadioButton BuffMem_radioButton;
        private System.Windows.Forms.Label label_ExplainFlashRom;
        private System.Windows.Forms.Label label_ExplainBuffMem;
        private System.Windows.Forms.Label label_WaringAboutReadFromBuffMern;

        /// <summary>ラジオボタンのCheckedインデックス</summary>
        private enum RadioBoxCheckedIndex
        {
            /// <summary>FlashROMへ書込む</summary>
            FlashRom = 0,
            /// <summary>バッファメモリへ書込む</summary>
            BuffMemory,
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SerialDetailSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// [Function Name]     : Initialize
        /// [Function outline]  : Initialize the parameter
        /// [Argument ]         : 
        ///               szUnitName : szUnitName
        ///               elemID     : elemID 
        ///               nMode      : nMode
        /// [Return Value]   : bool(if failed to initializing, then return false)
        /// [Change History] : 2007/7/06 First Edition
        /// </summary>
        public Boolean Initialize(String szUnitName, UInt64 elemID, int nMode)
        {
            this.m_stUnitName = szUnitName;
            this.m_elemID = elemID;
            this.m_nMode = nMode;

            using (StringTable stringTbl = StringTable.CreateStringTable(this))
            {
                // The title is the localized caption, then a space, then the unit name.
                this.Text = stringTbl.GetString(IDS_TITLE) + " " + szUnitName;

                // View-only path: only the heading label is set and every choice control is
                // hidden, so m_SerialDtlData is never loaded here.
                if (m_nMode == MODE_INFORMATION)
                {
                    //参照のみ
                    this.Label_ChoseTargetMemory.Text = stringTbl.GetString(IDS_TARGET_MEMORY_INFORMATION);
                    this.FlashRom_radioButton.Hide();
                    this.BuffMem_radioButton.Hide();
                    this.label_ExplainBuffMem.Hide();
                    this.label_ExplainFlashRom.Hide();
                    this.label_WaringAboutReadFromBuffMern.Hide();
                }
                else
                {
                    //設定変更可能
                    GetEntityData(out m_SerialDtlData);

                    // Editing path: the heading, both radio buttons, their explanations and the
                    // buffer-memory warning are all localized here.
                    this.Label_ChoseTargetMemory.Text = stringTbl.GetString(IDS_CHOOSE_TARGET_MEMORY);
                    this.label_ExplainFlashRom.Text = stringTbl.GetString(IDS_EXPLAIN_FLASH_ROM);
                    this.label_ExplainBuffMem.Text = stringTbl.GetString(IDS_EXPLAIN_BUFFER_MEMORY);
                    this.label_WaringAboutReadFromBuffMern.Text = stringTbl.GetString(IDS_WARNING_READ_FROM_BUFFER_MEMORY);
                    this.FlashRom_radioButton.Text = stringTbl.GetString(IDS_FLASH_ROM);
                    this.BuffMem_radioButton.Text = stringTbl.GetString(IDS_BUFFER_MEMORY);

                    // A stored value of 1 (BuffMemory) checks the buffer radio. A value of 0 or
                    // any other value checks flash ROM, so flash is the default.
                    if (m_SerialDtlData.lRadiobuttonSelectedValue == (int)RadioBoxCheckedIndex.BuffMemory)
                    {
                        BuffMem_radioButton.Checked = true;
                    }
                    else
                    {
                        FlashRom_radioButton.Checked = true;
                    }
                }

                // フォントとサイズ適用
                PLCDataOperationMessage.Instance.ChangeFontInControl(this);

                // メッセージの取得と設定
                this.button_OK.Text = stringTbl.GetString(GXW3StringID.IDS_COMMON_OK);
                this.button_Cancel.Text = stringTbl.GetString(GXW3StringID.IDS_COMMON_CANCEL);

                // Focus starts on Cancel. OK is still the AcceptButton, so Enter triggers OK.
                this.ActiveControl = this.button_Cancel;
            
            }
            // Returns true on every path.
            return true;
        }

        /// <summary>
        /// [Funcion Name]      : button_OK_Click
        /// [Function Outline]  : Apply button Click
        /// [Argument]          : 
        ///               sender :sender object
        ///               e      :EventArgs
        /// [Return Value]      :
        /// [Change History]    : 2007/7/06 First Edition
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // View-only mode closes without comparing or saving. This early return keeps
            // CheckInputDataChange from reading m_SerialDtlData, which is never loaded in this
            // mode.
            if (m_nMode == MODE_INFORMATION)
            {
                //参照のみ
                this.Close();
                return;
            }

            if (CheckInputDataChange())
            {
                // Turns the radio pair into an enum index: flash checked gives 0, and anything
                // else gives 1.
                long lRadioButtonResult = (int)RadioBoxCheckedIndex.FlashRom;

                if (this.FlashRom_radioButton.Checked == true)
                {
                    lRadioButtonResult = (int)RadioBoxCheckedIndex.FlashRom;
                }
                else
                {
                    lRadioButtonResult = (int)RadioBoxCheckedIndex.BuffMemory;
                }

                // The new SerialDetailData carries the unit name together with the chosen index.
                SerialDetailData item = new SerialDetailData(m_stUnitName, (int)lRadioButtonResult);

                this.SetEntityData(item);

                // Marks the project as having unsaved changes, and only when something was
                // written.
                SetUnsavedStateFlag();
            }

            // The form closes whether or not the choice changed.
            this.Close();
        }

        /// <summary>
        /// [Funcion Name]      : button_Cancel_Click
        /// [Function Outline]  : Cancel button Click
        /// [Argument]          : 
        ///               sender :sender object
        ///               e      :EventArgs
        /// [Return Value]      :
        /// [Change History]    : 2007/7/06 First Edition
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel writes nothing, so the entity data stay as they were loaded.
            this.Close();
        }

        /// <summary>
        /// [Funcion Name]      : SerialSttngDlg_FormClosing
        /// [Function Outline]  : FormClosing event
        /// [Argument]          : 
        ///               sender :sender object
        ///               e      :EventArgs
        /// [Return Value]      :
        /// [Change History]    : 2007/7/06 First Edition
        /// </summary>
        void SerialSttngDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether from OK, Cancel or Esc. It disposes the components
            // container and the form through the override below.
            Dispose(true);
        }

        /// <summary>
        /// [Function Name]     : CheckInputDataChange
        /// [Function outline]  : Check whether the selected target memory has changed
        /// [Argument ]         : None
        /// [Return Value]      : Boolean(if entity data are same, then return false)
        /// [Change History]    : 2007/07/06 First Edition
        /// </summary>
        private Boolean CheckInputDataChange()
        {
            // Uses the same radio-to-index mapping as button_OK_Click, so the comparison and the
            // saved value agree.
            long lRadioButtonResult = (int)RadioBoxCheckedIndex.FlashRom;

            if (this.FlashRom_radioButton.Checked == true)
            {
                lRadioButtonResult = (int)RadioBoxCheckedIndex.FlashRom;
            }
            else
            {
                lRadioButtonResult = (int)RadioBoxCheckedIndex.BuffMemory;
            }

            // Equal indices mean no change; for example, a loaded 1 with buffer still checked
            // returns false. A loaded value other than 0 or 1, such as 5, shows flash checked and
            // gives 0 != 5. The method then returns true, and OK writes 0.
            if (this.m_SerialDtlData.lRadiobuttonSelectedValue == lRadioButtonResult)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; base.Dispose runs in
            // every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. OK is the AcceptButton, and Cancel is the CancelButton with
        /// DialogResult.Cancel. FormClosing is wired to SerialSttngDlg_FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.Label_ChoseTargetMemory = new System.Windows.Forms.Label();
            this.FlashRom_radioButton = new System.Windows.Forms.RadioButton();
            this.BuffMem_radioButton = new System.Windows.Forms.RadioButton();
            this.label_ExplainFlashRom = new System.Windows.Forms.Label();
            this.label_ExplainBuffMem = new System.Windows.Forms.Label();
            this.label_WaringAboutReadFromBuffMern = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(333, 276);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(110, 27);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "button1";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(449, 276);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(98, 27);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "button2";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // Label_ChoseTargetMemory
            // 
            this.Label_ChoseTargetMemory.AutoSize = true;
            this.Label_ChoseTargetMemory.Location = new System.Drawing.Point(12, 8);
            this.Label_ChoseTargetMemory.Name = "Label_ChoseTargetMemory";
            this.Label_ChoseTargetMemory.Size = new System.Drawing.Size(35, 12);
            this.Label_ChoseTargetMemory.TabIndex = 7;
            this.Label_ChoseTargetMemory.Text = "label1";
            // 
            // FlashRom_radioButton
            // 
            this.FlashRom_radioButton.AutoSize = true;
            this.FlashRom_radioButton.Location = new System.Drawing.Point(14, 37);
            this.FlashRom_radioButton.Name = "FlashRom_radioButton";
            this.FlashRom_radioButton.Size = new System.Drawing.Size(88, 16);
            this.FlashRom_radioButton.TabIndex = 8;
            this.FlashRom_radioButton.TabStop = true;
            this.FlashRom_radioButton.Text = "radioButton1";
            this.FlashRom_radioButton.UseVisualStyleBackColor = true;
            // 
            // BuffMem_radioButton
            // 
            this.BuffMem_radioButton.AutoSize = true;
            this.BuffMem_radioButton.Location = new System.Drawing.Point(14, 96);
            this.BuffMem_radioButton.Name = "BuffMem_radioButton";
            this.BuffMem_radioButton.Size = new System.Drawing.Size(88, 16);
            this.BuffMem_radioButton.TabIndex = 9;
            this.BuffMem_radioButton.TabStop = true;
            this.BuffMem_radioButton.Text = "radioButton2";
            this.BuffMem_radioButton.UseVisualStyleBackColor = true;
            // 
            // label_ExplainFlashRom
            // 
            this.label_ExplainFlashRom.AutoSize = true;
            this.label_ExplainFlashRom.Location = new System.Drawing.Point(31, 65);
            this.label_ExplainFlashRom.Name = "label_ExplainFlashRom";
            this.label_ExplainFlashRom.Size = new System.Drawing.Size(35, 12);
            this.label_ExplainFlashRom.TabIndex = 10;
            this.label_ExplainFlashRom.Text = "label1";
            // 
            // label_ExplainBuffMem
            // 
            this.label_ExplainBuffMem.AutoSize = true;
            this.label_ExplainBuffMem.Location = new System.Drawing.Point(33, 119);
            this.label_ExplainBuffMem.Name = "label_ExplainBuffMem";
            this.label_ExplainBuffMem.Size = new System.Drawing.Size(35, 12);
            this.label_ExplainBuffMem.TabIndex = 11;
            this.label_ExplainBuffMem.Text = "label2";
            // 
            // label_WaringAboutReadFromBuffMern
            // 
            this.label_WaringAboutReadFromBuffMern.AutoSize = true;
            this.label_WaringAboutReadFromBuffMern.Location = new System.Drawing.Point(13, 168);
            this.label_WaringAboutReadFromBuffMern.Name = "label_WaringAboutReadFromBuffMern";
            this.label_WaringAboutReadFromBuffMern.Size = new System.Drawing.Size(35, 12);
            this.label_WaringAboutReadFromBuffMern.TabIndex = 12;
            this.label_WaringAboutReadFromBuffMern.Text = "label3";
            // 
            // SerialDetailSetting
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(557, 315);
            this.Controls.Add(this.label_WaringAboutReadFromBuffMern);
            this.Controls.Add(this.label_ExplainBuffMem);
            this.Controls.Add(this.label_ExplainFlashRom);
            this.Controls.Add(this.BuffMem_radioButton);
            this.Controls.Add(this.FlashRom_radioButton);
            this.Controls.Add(this.Label_ChoseTargetMemory);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerialSttngDlg_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
