/*
 * Shows a dialog that lets the user choose the ZR device range of a file register, either the
 * whole range or a start-to-end span, and stores the choice as FileRegistorItemData through
 * GetEntityData and SetEntityData. Initialize must run first: it stores the operation mode,
 * localizes the texts, fills the controls through DispFileRegistorData and then writes that state
 * back with SaveData. The operation mode (0, 1 or 2) decides how the upper limit m_ulDefMaxZRDevNo
 * is found; in mode 0 it is read from parameter bytes in the CPU data. OK validates the input with
 * InputCheck and saves it, and closing with unsaved changes asks before discarding them.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class FileRegDetailSetting : Form
    {
        /// <summary>
        /// ファイルレジスタタイプ
        /// </summary>
        private enum FileregistorType
        {
            None,
            Prog,
            Common
        }

        /// <summary>
        /// ファイルレジスタ指定タイプ
        /// </summary>
        private enum FileRegistorRangeSelect
        {
            /// <summary>
            /// Stored as uiRangeSelected, so 0 means the whole range and 1 a user-chosen start and
            /// end; DispFileRegistorData treats any nonzero stored value as a selection.
            /// </summary>
            Range_All,
            Range_Select
        }

        /// <summary>
        /// ファイルレジスタ設定パラメータブロック番号
        /// </summary>
        private ushort usFileRegParamBlkNo = 13056;

        /// <summary>
        /// ファイルレジスタ情報（共通）
        /// </summary>
        private ulong ulUseCommonFileRegAllProgram = 2UL;

        /// <summary>
        /// Device count used by GetFileRegistorSettingRange when the parameter's size field is 0 or
        /// the usage value is not ulUseCommonFileRegAllProgram; it yields a highest number of
        /// 32767.
        /// </summary>
        private ulong ulFileRegSizeDefault = 32768UL;

        /// <summary>
        /// Byte offsets into the parameter block read in GetFileRegistorSettingRange: bytes 8 and 9
        /// form the 16-bit usage value and bytes 10 and 11 the size in units of 1024, each with the
        /// low byte first.
        /// </summary>
        private int iUseFileRegPos_LByte = 8;

        private int iUseFileRegPos_HByte = 9;

        private int iFileRegSizePos_LByte = 10;

        private int iFileRegSizePos_HByte = 11;

        /// <summary>
        /// Supplied by the caller through Initialize; only its ChangeFontInControl is called here,
        /// so it must be non-null by then.
        /// </summary>
        public PLCDataOperationCommonCtrl m_pcReadWriteCtrl;

        /// <summary>
        /// Expected to be 0, 1 or 2; it selects how DispFileRegistorData, InputCheck and the range
        /// buttons behave. Any other value fills no text boxes and leaves the limit at its initial
        /// value.
        /// </summary>
        private int m_nOperationMode;

        private string m_szFileName = "";

        /// <summary>
        /// Highest ZR device number allowed; Range_All, the Default button and InputCheck outside
        /// mode 0 all use it. The initial 32768 is used as it is for modes other than 0, 1 and 2,
        /// and in mode 2 a zero limit from the caller turns it into 32767.
        /// </summary>
        private ulong m_ulDefMaxZRDevNo = 32768UL;
        /// <summary>
        /// Snapshot of the stored settings loaded by DispFileRegistorData and adjusted to what the
        /// dialog shows; button_OK_Click restores the text boxes from it after a failed check.
        /// </summary>
        private FileRegistorItemData m_InitFileRegistorData;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.RadioButton radBtn_RangeSelect;
        private System.Windows.Forms.RadioButton radBtn_RangeAll;
        private System.Windows.Forms.Label label_Range;
        private System.Windows.Forms.Label label_ZRDevice;
        private System.Windows.Forms.TextBox textBox_DevStratNo;
        private System.Windows.Forms.TextBox textBox_DevEndNo;
        public FileRegDetailSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called before the dialog is shown and returns true on every path.
        /// ulDefMaxZRDevNo may be 0, in which case modes 0 and 2 work out the limit in this class.
        /// </summary>
        public bool Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl, int nOperationMode, string szFileName, ulong ulDefMaxZRDevNo)
        {
            this.m_pcReadWriteCtrl = cReadWriteCtrl;
            this.m_nOperationMode = nOperationMode;
            this.m_szFileName = szFileName;

            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                this.Text = stringTable.GetString(GXW3StringID.IDS_PLCDATAOPERATIONFILEREGDETAIL_TEXT);
                this.radBtn_RangeAll.Text = stringTable.GetString(GXW3StringID.IDS_RADBTN_RANGEALL);
                this.radBtn_RangeSelect.Text = stringTable.GetString(GXW3StringID.IDS_RADBTN_RANGESELECT);
                this.label_ZRDevice.Text = stringTable.GetString(GXW3StringID.IDS_LABEL_ZRDEVICE);
                this.label_Range.Text = stringTable.GetString(GXW3StringID.IDS_LABEL_RANGE);
                this.button_Default.Text = stringTable.GetString(GXW3StringID.IDS_BUTTON_DEFAULT);
                this.button_Cancel.Text = stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
                this.button_OK.Text = stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_OK);
            }
            // SaveData runs after display so the stored entity takes the values the dialog now
            // shows, such as the forced Range_Select in mode 0; CheckInputDataChange later reads
            // the entity back as its baseline.
            this.DispFileRegistorData(ulDefMaxZRDevNo);
            SaveData();
            m_pcReadWriteCtrl.ChangeFontInControl(this);
            return true;
        }

        /// <summary>
        /// Loads the stored settings into m_InitFileRegistorData, sets the radio buttons from them
        /// and then applies the mode. Changing Checked raises the CheckedChanged handlers, which
        /// enable or disable the text boxes before the mode code sets them again.
        /// </summary>
        private void DispFileRegistorData(ulong ulDefMaxZRDevNo)
        {
            GetEntityData(out this.m_InitFileRegistorData);

            if (0 == this.m_InitFileRegistorData.uiRangeSelected)
            {
                this.radBtn_RangeAll.Checked = true;
                this.radBtn_RangeSelect.Checked = false;
            }
            else
            {
                this.radBtn_RangeAll.Checked = false;
                this.radBtn_RangeSelect.Checked = true;
            }

            // Mode 0 fills both text boxes in GetFileRegistorSettingRange and disables the
            // whole-range choice, so the snapshot is switched to Range_Select to match.
            if (0 == this.m_nOperationMode)
            {
                this.GetFileRegistorSettingRange(ulDefMaxZRDevNo);

                this.radBtn_RangeAll.Enabled = false;
                this.radBtn_RangeAll.Checked = false; // ハイライト、非ハイライトが連動しないのでここでデータ表示のデータを合わせ込む
                this.radBtn_RangeSelect.Checked = true;
                this.textBox_DevStratNo.Enabled = true;
                this.m_InitFileRegistorData.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_Select;
            }
            else if (1 == this.m_nOperationMode) // データメモリ
            {
                // The caller's value is halved and turned into a highest number, for example 65536
                // gives 32767.
                this.m_ulDefMaxZRDevNo = (ulDefMaxZRDevNo / 2) - 1;
                this.radBtn_RangeAll.Enabled = true;
                this.textBox_DevStratNo.Enabled = false;
                this.textBox_DevStratNo.Text = "0";
                this.m_InitFileRegistorData.ulZRDevStartNo = 0;

                // A default entry shows the computed limit as the end; otherwise the stored end is
                // shown as it is.
                if (true == m_InitFileRegistorData.bDefault)
                {
                    this.textBox_DevEndNo.Text = this.m_ulDefMaxZRDevNo.ToString();
                }
                else
                {
                    this.textBox_DevEndNo.Text = this.m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }
            else if (2 == this.m_nOperationMode) // SDメモリ連携メニュー
            {
                // A zero limit from the caller is accepted here: the initial 32768 drops to 32767.
                if (0 != ulDefMaxZRDevNo)
                {
                    this.m_ulDefMaxZRDevNo = (ulDefMaxZRDevNo / 2) - 1;
                }
                else
                {
                    this.m_ulDefMaxZRDevNo -= 1;
                }
                this.radBtn_RangeAll.Enabled = true;
                this.textBox_DevStratNo.Enabled = false;
                this.textBox_DevStratNo.Text = "0";
                this.m_InitFileRegistorData.ulZRDevStartNo = 0;
                if (true == this.m_InitFileRegistorData.bDefault)
                {
                    this.textBox_DevEndNo.Text = this.m_ulDefMaxZRDevNo.ToString();
                }
                else
                {
                    this.textBox_DevEndNo.Text = this.m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }
        }

        /// <summary>
	/// ファイルレジスタ設定を取得するメソッド
	/// </summary>
	internal bool GetFileRegistorSettingRange(ulong ulDefMaxZRDevNo)
        {
            // In mode 0 the limit comes either from the caller, halved and reduced by one, or,
            // when the caller passes 0, from the CPU parameter block. Example: usage value 2 and
            // size field 64 give 64 × 1024 = 65536 devices and a highest number of 65535; any
            // other usage value gives 32768 devices and 32767.
            if (0 == this.m_nOperationMode) // Data FileRegのZRの上限取得
            {
                List<byte> ulListData = new List<byte>();
                ulong ulfsize = 0;
                Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stInfo = null;

                // CPU情報取得
                using (EntityProvider cEntityProvider = new EntityProvider())
                {
                    IProject IProject = (IProject)((IElement)cEntityProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    stInfo = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO(IProject.PCType, IProject.ExecMode);
                }

                if (0 == ulDefMaxZRDevNo)
                {
                    // PLC情報取得
                    Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                    Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController iPLCFormatController = null;
                    ServiceProvider.ProvideService<Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController>(out iPLCFormatController);
                    // Fills ulListData with the bytes of parameter block usFileRegParamBlkNo;
                    // bytes 8 to 11 are then indexed without a length check, so a shorter list
                    // throws ArgumentOutOfRangeException.
                    iPLCFormatController.GetPLCData_CPU(stInfo, this.usFileRegParamBlkNo, ulListData);

                    // Bytes 9 and 8 combine into a value from 0 to 65535; for example 02 at offset
                    // 8 and 00 at offset 9 give 2.
                    ulong ulUseFileRegister = (ulong)(ulListData[this.iUseFileRegPos_HByte] << 8);
                    ulUseFileRegister += (ulong)(ulListData[this.iUseFileRegPos_LByte]);

                    if (this.ulUseCommonFileRegAllProgram == ulUseFileRegister)
                    {
                        ulfsize = (ulong)(ulListData[this.iFileRegSizePos_HByte] << 8);
                        ulfsize += (ulong)(ulListData[this.iFileRegSizePos_LByte]);

                        // A size field of 0 falls back to the default of 32768 devices instead of
                        // giving an empty range.
                        if (ulfsize == 0)
                        {
                            ulfsize = this.ulFileRegSizeDefault;
                        }
                        else
                        {
                            ulfsize *= 1024;
                        }
                    }
                    else
                    {
                        ulfsize = this.ulFileRegSizeDefault;
                    }

                    // ulfsize is 32768 or a nonzero multiple of 1024 at this point, so this branch
                    // is always taken.
                    if (0 < ulfsize)
                    {
                        ulDefMaxZRDevNo = ulfsize - 1;
                    }

                    this.m_ulDefMaxZRDevNo = ulDefMaxZRDevNo;
                }
                else
                {
                    this.m_ulDefMaxZRDevNo = ulDefMaxZRDevNo / 2 - 1;
                }

                // In both cases the start shown is the stored start; only the end differs, taking
                // the computed limit for a default entry.
                if (true == this.m_InitFileRegistorData.bDefault)
                {
                    this.textBox_DevStratNo.Text = this.m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    this.textBox_DevEndNo.Text = this.m_ulDefMaxZRDevNo.ToString();
                }
                else
                {
                    this.textBox_DevStratNo.Text = this.m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    this.textBox_DevEndNo.Text = this.m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }
            else
            {
                // Outside mode 0 the passed limit is compared as given, not halved. A stored end
                // above it resets the boxes to 0 through that limit, and the snapshot's end is
                // lowered to match.
                if (true == this.m_InitFileRegistorData.bDefault)
                {
                    this.textBox_DevStratNo.Text = this.m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    this.textBox_DevEndNo.Text = this.m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
                else if (ulDefMaxZRDevNo < this.m_InitFileRegistorData.ulZRDevEndNo)
                {
                    this.textBox_DevStratNo.Text = "0";
                    this.textBox_DevEndNo.Text = ulDefMaxZRDevNo.ToString();
                    this.m_InitFileRegistorData.ulZRDevEndNo = ulDefMaxZRDevNo;
                }
                else
                {
                    this.textBox_DevStratNo.Text = this.m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    this.textBox_DevEndNo.Text = this.m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the new settings from the controls: the whole range is 0 through
        /// m_ulDefMaxZRDevNo, while a selection must pass InputCheck. On failure the text boxes are
        /// reset and the dialog stays open; the end goes back to the stored end in mode 0 and to
        /// the limit in other modes.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            FileRegistorItemData itemData = new FileRegistorItemData();

            if (true == this.radBtn_RangeAll.Checked)
            {
                itemData.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_All;
                itemData.ulZRDevStartNo = 0;
                itemData.ulZRDevEndNo = this.m_ulDefMaxZRDevNo;
            }
            else
            {
                // 判定　OKボタン押下時にInputCheckを実行
                if (!InputCheck())
                {
                    this.textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    this.textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();

                    if (this.m_nOperationMode == 0)
                    {
                        this.textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                    }
                    else
                    {
                        this.textBox_DevEndNo.Text = m_ulDefMaxZRDevNo.ToString();
                    }

                    return;
                }

                itemData.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_Select;
                ulong.TryParse(this.textBox_DevStratNo.Text, out itemData.ulZRDevStartNo);
                ulong.TryParse(this.textBox_DevEndNo.Text, out itemData.ulZRDevEndNo);

            }

            // bDefault is cleared so the next DispFileRegistorData shows the stored end instead of
            // the computed limit.
            itemData.bDefault = false;
            // 表示しているデフォルト値と現在設定中の照合
            if (true == this.CheckInputDataChange())
            {
                // The comparison runs before SetEntityData, so it checks the controls against the
                // entity as it stood before this save.
                this.SetUnsavedStateFlag();
            }
            // Saving before Close matters because Close raises FormClosing, which runs
            // CheckInputDataChange again and may ask whether to quit.
            this.SetEntityData(itemData);
            this.DialogResult = DialogResult.OK;
            this.Close();
            this.Dispose(true);
        }

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        private bool InputCheck()
        {
            // Returns true only if both boxes hold numbers no greater than the limit and start ≤
            // end. Example with limit 32767: 0 and 40000 fails the range check, while 100 and 50
            // fails the order check. Each failure shows one message box and stops.
            ulong ulDev_S = 0;  // 先頭デバイス
            ulong ulDev__E = 0; // 終了デバイス
            ulong ulMaxNumber = 0;

            if (0 == this.m_nOperationMode)
            {
                ulMaxNumber = this.GetZRDeviceMaxNo(); //ZRデバイスMAX番号
            }
            else
            {
                ulMaxNumber = this.m_ulDefMaxZRDevNo;
            }

            try
            {
                // Parse throws for text that does not parse, such as an empty box or a number
                // too large for ulong, so such input reaches the catch below.
                ulDev_S = ulong.Parse(this.textBox_DevStratNo.Text);
                // 先頭デバイス チェック
                if (ulMaxNumber < ulDev_S)
                {
                    MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_MESSAGEBOX_DEVICE_INPUT_RANGE), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_MESSAGEBOX_DEVICE_INPUT_STRING), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            try
            {
                ulDev__E = ulong.Parse(this.textBox_DevEndNo.Text);
                if (ulMaxNumber < ulDev__E)
                {
                    MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_MESSAGEBOX_DEVICE_INPUT_RANGE), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_MESSAGEBOX_DEVICE_INPUT_STRING), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // 先頭デバイスと終了デバイスの大小チェック
            if (ulDev_S > ulDev__E)
            {
                // Start above end reuses the input-string message, not the range message.
                MessageBox.Show(PLCDataOperationMessage.Instance.GetString(GXW3StringID.IDS_MESSAGEBOX_DEVICE_INPUT_STRING), PLCDataOperationMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        /// <summary>
        /// ZRデバイスのMAX番号を取得する
        /// </summary>
        private ulong GetZRDeviceMaxNo()
        {
            // Reads parameter block 13312 for the project's CPU and takes the four bytes at
            // offsets 28 to 31 as a 32-bit count, lowest byte first, then subtracts one to get a
            // highest number. Example: bytes 00 80 00 00 give 32768 and then 32767. A count of 0
            // stays 0, so only device 0 passes InputCheck.
            ulong ulQueryCode = 0;
            List<byte> ulListData = new List<byte>();

            using (EntityProvider cEntityProvider = new EntityProvider())
            {
                IProject IProject = (IProject)((IElement)cEntityProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

                Mileria.GXW3.ServiceBus.Managed.ServiceProvider ServiceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();

                Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController iPLCFormatController = null;

                ServiceProvider.ProvideService<Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController>(out iPLCFormatController);

                Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stInfo = null;

                stInfo = new Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO(IProject.PCType, IProject.ExecMode);


                iPLCFormatController.GetPLCData_CPU(stInfo, 13312, ulListData);

                ulQueryCode = (ulong)(ulListData[28 + 3] << 24);
                ulQueryCode += (ulong)(ulListData[28 + 2] << 16);
                ulQueryCode += (ulong)(ulListData[28 + 1] << 8);
                ulQueryCode += (ulong)(ulListData[28]);

                if (0 < ulQueryCode)
                {
                    ulQueryCode -= 1; //番号として
                }
            }
            return ulQueryCode;
        }


        /// <summary>
        /// FileRegDetailSettingフォーム破棄時
        /// </summary>
        private void FileRegDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for every close, including OK, Escape and the Cancel button, which closes
            // through its DialogResult because its Click handler is empty. With changes, answering
            // No cancels the close and keeps the dialog open; otherwise the form is disposed.
            if (true == CheckInputDataChange())
            {
                if (PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.IDS_MESSAGEBOX_SELECT_QUITMSG, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    this.Dispose(true);
                }
            }
            else
            {
                this.Dispose(true);
            }
        }

        /// <summary>
        /// デフォルト値と現在設定されている値を照合します
        /// </summary>
        private bool CheckInputDataChange()
        {
            // Compares the range type, start and end shown with the entity read fresh, not with
            // m_InitFileRegistorData, and ignores bDefault. Text that does not parse counts as 0,
            // so an empty end box differs from a stored end of 5 but matches a stored 0.
            bool bDiff = false;
            FileRegistorItemData initdata;
            GetEntityData(out initdata);

            FileRegistorItemData cntdata = new FileRegistorItemData();
            if (true == this.radBtn_RangeAll.Checked)
            {
                cntdata.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_All;
                cntdata.ulZRDevStartNo = 0;
                cntdata.ulZRDevEndNo = this.m_ulDefMaxZRDevNo;
            }
            else
            {
                cntdata.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_Select;
                ulong.TryParse(this.textBox_DevStratNo.Text, out cntdata.ulZRDevStartNo);
                ulong.TryParse(this.textBox_DevEndNo.Text, out cntdata.ulZRDevEndNo);
            }
            if (initdata.uiRangeSelected != cntdata.uiRangeSelected)
            {
                return true;
            }
            if (initdata.ulZRDevStartNo != cntdata.ulZRDevStartNo)
            {
                return true;
            }
            if (initdata.ulZRDevEndNo != cntdata.ulZRDevEndNo)
            {
                return true;
            }
            return bDiff;
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// デフォルトボタン
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e)
        {
            //画面に表示しているデフォルト値を戻す
            this.textBox_DevStratNo.Text = "0";
            // Resets only the text boxes to 0 through the limit; the radio buttons stay as they
            // are.
            this.textBox_DevEndNo.Text = this.m_ulDefMaxZRDevNo.ToString();
        }

        private void radBtn_RangeAll_Checked(Object sender, EventArgs e)
        {
            // CheckedChanged fires on unchecking too, so this runs whenever the whole-range button
            // changes state.
            this.textBox_DevStratNo.Enabled = false;
            this.textBox_DevEndNo.Enabled = false;
        }

        private void radBtn_RangeSelect_Checked(Object sender, EventArgs e)
        {
            // Only mode 0 lets the user edit the start; other modes fix it at 0.
            if (0 == this.m_nOperationMode)
            {
                this.textBox_DevStratNo.Enabled = true;
            }
            this.textBox_DevEndNo.Enabled = true;
        }

        //入力値制限 (数値)
        private void textBox_DevStratNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits and backspace (character code 8); any other key is dropped by
            // marking the event handled.
            if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                if (8 != e.KeyChar)
                { // ← キーによる入力を許可
                    e.Handled = true;
                }
            }
        }

        private void textBox_DevEndNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as for the start box.
            if ('0' > e.KeyChar || '9' < e.KeyChar)
            {
                if (8 != e.KeyChar)
                { // ← キーによる入力を許可
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Copies the controls into m_InitFileRegistorData and stores it, while bDefault keeps the
        /// value last loaded. Initialize calls it after the controls are filled; as a public method
        /// it stores whatever the controls hold at the time it is called.
        /// </summary>
        public void SaveData()
        {
            if (true == this.radBtn_RangeAll.Checked)
            {
                this.m_InitFileRegistorData.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_All;
                this.m_InitFileRegistorData.ulZRDevStartNo = 0;
                this.m_InitFileRegistorData.ulZRDevEndNo = this.m_ulDefMaxZRDevNo;
            }
            else
            {
                this.m_InitFileRegistorData.uiRangeSelected = (uint)FileRegistorRangeSelect.Range_Select;
                ulong.TryParse(this.textBox_DevStratNo.Text, out this.m_InitFileRegistorData.ulZRDevStartNo);
                ulong.TryParse(this.textBox_DevEndNo.Text, out this.m_InitFileRegistorData.ulZRDevEndNo);
            }

            SetEntityData(this.m_InitFileRegistorData);
        }


        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose; button_OK_Click and FormClosing
            // both call Dispose(true).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.button_Default = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.radBtn_RangeAll = new System.Windows.Forms.RadioButton();
            this.radBtn_RangeSelect = new System.Windows.Forms.RadioButton();
            this.label_ZRDevice = new System.Windows.Forms.Label();
            this.label_Range = new System.Windows.Forms.Label();
            this.textBox_DevStratNo = new System.Windows.Forms.TextBox();
            this.textBox_DevEndNo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button_Default
            // 
            this.button_Default.Location = new System.Drawing.Point(13, 75);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(92, 27);
            this.button_Default.TabIndex = 7;
            this.button_Default.UseVisualStyleBackColor = true;
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(272, 75);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(87, 27);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(159, 76);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(92, 26);
            this.button_OK.TabIndex = 8;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // radBtn_RangeAll
            // 
            this.radBtn_RangeAll.AutoSize = true;
            this.radBtn_RangeAll.Location = new System.Drawing.Point(13, 12);
            this.radBtn_RangeAll.Name = "radBtn_RangeAll";
            this.radBtn_RangeAll.Size = new System.Drawing.Size(88, 16);
            this.radBtn_RangeAll.TabIndex = 1;
            this.radBtn_RangeAll.TabStop = false;
            this.radBtn_RangeAll.Text = "radioButton1";
            this.radBtn_RangeAll.UseVisualStyleBackColor = true;
            this.radBtn_RangeAll.CheckedChanged += new System.EventHandler(this.radBtn_RangeAll_Checked);
            // 
            // radBtn_RangeSelect
            // 
            this.radBtn_RangeSelect.AutoSize = true;
            this.radBtn_RangeSelect.Checked = true;
            this.radBtn_RangeSelect.Location = new System.Drawing.Point(13, 34);
            this.radBtn_RangeSelect.Name = "radBtn_RangeSelect";
            this.radBtn_RangeSelect.Size = new System.Drawing.Size(88, 16);
            this.radBtn_RangeSelect.TabIndex = 2;
            this.radBtn_RangeSelect.TabStop = true;
            this.radBtn_RangeSelect.Text = "radioButton2";
            this.radBtn_RangeSelect.UseVisualStyleBackColor = true;
            this.radBtn_RangeSelect.CheckedChanged += new System.EventHandler(this.radBtn_RangeSelect_Checked);
            // 
            // label_ZRDevice
            // 
            this.label_ZRDevice.AutoSize = true;
            this.label_ZRDevice.Location = new System.Drawing.Point(140, 36);
            this.label_ZRDevice.Name = "label_ZRDevice";
            this.label_ZRDevice.Size = new System.Drawing.Size(23, 12);
            this.label_ZRDevice.TabIndex = 3;
            this.label_ZRDevice.Text = "WW";
            // 
            // label_Range
            // 
            this.label_Range.AutoSize = true;
            this.label_Range.Location = new System.Drawing.Point(264, 36);
            this.label_Range.Name = "label_Range";
            this.label_Range.Size = new System.Drawing.Size(14, 12);
            this.label_Range.TabIndex = 5;
            this.label_Range.Text = "W";
            this.label_Range.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_DevStratNo
            // 
            this.textBox_DevStratNo.Location = new System.Drawing.Point(165, 31);
            this.textBox_DevStratNo.Name = "textBox_DevStratNo";
            this.textBox_DevStratNo.Size = new System.Drawing.Size(95, 19);
            this.textBox_DevStratNo.TabIndex = 4;
            this.textBox_DevStratNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DevStratNo_KeyPress);
            // 
            // textBox_DevEndNo
            // 
            this.textBox_DevEndNo.Location = new System.Drawing.Point(280, 31);
            this.textBox_DevEndNo.Name = "textBox_DevEndNo";
            this.textBox_DevEndNo.Size = new System.Drawing.Size(89, 19);
            this.textBox_DevEndNo.TabIndex = 6;
            this.textBox_DevEndNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_DevEndNo_KeyPress);
            // 
            // FileRegDetailSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(386, 112);
            this.Controls.Add(this.label_Range);
            this.Controls.Add(this.label_ZRDevice);
            this.Controls.Add(this.textBox_DevStratNo);
            this.Controls.Add(this.textBox_DevEndNo);
            this.Controls.Add(this.radBtn_RangeSelect);
            this.Controls.Add(this.radBtn_RangeAll);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Default);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileRegDetailSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileRegDetailSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
