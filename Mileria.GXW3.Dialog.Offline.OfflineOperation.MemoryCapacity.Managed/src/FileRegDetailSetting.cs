/*
 * Dialog that edits a file register range, stored as a start and end ZR device number. Initialize
 * must run after construction and before display. It reads the stored settings into
 * m_InitFileRegistorData, fills the controls, and computes m_ulDefMaxZRDevNo according to the
 * operation mode. It then calls SaveData so the stored data matches what is shown. OK validates
 * the input, writes the new range with SetEntityData, and closes the dialog. FormClosing compares
 * the controls with the stored data through CheckInputDataChange and asks for confirmation only
 * when they differ. Mode 0 reads size limits from PLC parameter blocks; mode 1 derives them from
 * the value the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// ファイルレジスタ詳細設定ダイアログ
    /// </summary>
    public partial class FileRegDetailSetting : Form
    {
        /// <summary>
        /// Set by Initialize and used there for the font change, so it must not be null when
        /// Initialize is called.
        /// </summary>
        public MemoryCapacityCommonCtrl m_pcReadWriteCtrl = null;
        /// <summary>
        /// Stays -1 until Initialize; 0 and 1 select the two mode branches, and any other value
        /// skips both in DispFileRegistorData.
        /// </summary>
        private int m_nOperationMode = -1;

        /// <summary>
        /// Baseline settings loaded at start; OK restores the textboxes from it when validation
        /// fails.
        /// </summary>
        private FileRegistorItemData m_InitFileRegistorData = null;

        /// <summary>
        /// Parameter block number passed to GetPLCData_CPU when reading the common file register
        /// setting.
        /// </summary>
        private const UInt16 usFileRegParamBlkNo = 13056;
        /// <summary>
        /// When bytes 8-9 of the block equal this value, the size is read from bytes 10-11; for any
        /// other value the default size is used.
        /// </summary>
        private const UInt64 ulUseCommonFileRegAllProgram = 0x0002;
        /// <summary>
        /// Size used when the block gives 0 or the common setting does not match, i.e. 32768, which
        /// gives a maximum of 32767.
        /// </summary>
        private const UInt64 ulFileRegSizeDefault = 32 * 1024;
        /// <summary>
        /// Byte offsets of two little-endian 16-bit values in the parameter block; the block must
        /// hold at least 12 bytes or indexing throws.
        /// </summary>
        private int iUseFileRegPos_LByte = 8;
        private int iUseFileRegPos_HByte = 9;
        private int iFileRegSizePos_LByte = 10;
        private int iFileRegSizePos_HByte = 11;
        private string m_szFileName = "";
        /// <summary>
        /// Highest ZR number accepted; the 32768 default is replaced in DispFileRegistorData for
        /// modes 0 and 1.
        /// </summary>
        private UInt64 m_ulDefMaxZRDevNo = 32768;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileRegDetailSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ダイアログの初期化を行う
        /// </summary>
        /// <param name="cReadWriteCtrl"></param>
        /// <param name="nOperationMode"></param>
        /// <param name="szFileName"></param>
        /// <param name="ulDefMaxZRDevNo"></param>
        /// <returns></returns>
        public bool Initialize(MemoryCapacityCommonCtrl cReadWriteCtrl, int nOperationMode, string szFileName, UInt64 ulDefMaxZRDevNo)
        {
            // Mode and control must be stored before the display code below, which branches on
            // m_nOperationMode.
            m_pcReadWriteCtrl = cReadWriteCtrl;
            m_nOperationMode = nOperationMode;
            m_szFileName = szFileName;

            using (StringTable cStrTbl = StringTable.CreateStringTable<FileRegDetailSetting>(this))
            {
                this.Text = cStrTbl.GetString(GXW3StringID.IDS_CHANGE_MEM_TITLE);
                radBtn_RangeAll.Text = cStrTbl.GetString(GXW3StringID.IDS_FULL_SCALE);
                radBtn_RangeSelect.Text = cStrTbl.GetString(GXW3StringID.IDS_OUTLINE);
                label_ZRDevice.Text = cStrTbl.GetString(GXW3StringID.IDS_ZR_DEVICE_NO);
                label_Range.Text = cStrTbl.GetString(GXW3StringID.IDS_RANGE);
                button_Default.Text = cStrTbl.GetString(GXW3StringID.IDS_SETTING_INTIAL_VALUE);
                button_Cancel.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
                button_OK.Text = cStrTbl.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);

                // Display comes before SaveData because SaveData reads the controls and
                // m_InitFileRegistorData that this fills.
                DispFileRegistorData(ulDefMaxZRDevNo);
                SaveData();

                // Uses m_pcReadWriteCtrl, so Initialize needs a non-null control argument.
                m_pcReadWriteCtrl.ChangeFontInControl(this);
            }

            // Always returns true; failures surface as exceptions.
            return true;
        }

        /// <summary>
        /// ダイアログに設定されているレジスタ情報を表示する
        /// </summary>
        private void DispFileRegistorData(UInt64 ulDefMaxZRDevNo)
        {
            // The stored settings become the baseline; uiRangeSelected 0 means the whole range and
            // any other value means a selected range.
            GetEntityData(out m_InitFileRegistorData);

            if (m_InitFileRegistorData.uiRangeSelected == 0)
            {
                radBtn_RangeAll.Checked = true;
                radBtn_RangeSelect.Checked = false;
            }
            else
            {
                radBtn_RangeAll.Checked = false;
                radBtn_RangeSelect.Checked = true;
            }

            // Mode 0 allows only a selected range, so Range All is disabled and the baseline is
            // forced to Range_Select.
            if (m_nOperationMode == 0)//ファイル操作所の場合
            {
                GetFileRegistorSettingRange(ulDefMaxZRDevNo);
                radBtn_RangeAll.Enabled = false;
                radBtn_RangeAll.Checked = false;
                radBtn_RangeSelect.Checked = true;
                textBox_DevStratNo.Enabled = true;
                m_InitFileRegistorData.uiRangeSelected = 1;
            }
            else if (m_nOperationMode == 1)
            {
                // Mode 1 halves the caller's value, e.g. 65536 becomes 65536/2-1 = 32767; the
                // start is fixed at 0 and cannot be edited.
                m_ulDefMaxZRDevNo = (ulDefMaxZRDevNo / 2) - 1;
                radBtn_RangeAll.Enabled = true;
                textBox_DevStratNo.Enabled = false;
                textBox_DevStratNo.Text = "0";
                m_InitFileRegistorData.ulZRDevStartNo = 0;
                // bDefault selects the computed maximum as the end; otherwise the stored end is
                // shown.
                if (m_InitFileRegistorData.bDefault)
                {
                    textBox_DevEndNo.Text = m_ulDefMaxZRDevNo.ToString();
                }
                else
                {
                    textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }
        }

        /// <summary>
        /// ファイルレジスタの範囲を取得する
        /// </summary>
        /// <returns></returns>
        internal bool GetFileRegistorSettingRange(UInt64 ulDefMaxZRDevNo)
        {
            // Mode 0 either reads the size from the parameter block (when the caller passed 0) or
            // halves the caller's value.
            if (m_nOperationMode == 0)//ファイル操作所の場合
            {
                List<byte> CommonFileRegParam = new List<byte>();
                UInt64 ulFileRegSizeTmp = 0;
                ST_PARAM_CPU_INFO stCPUInfo = null;
                using (EntityProvider provider = new EntityProvider())
                {
                    //ツリー上の「プロジェクト」のエンティティを取得
                    IProject project = (IProject)((IElement)provider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    stCPUInfo = new ST_PARAM_CPU_INFO(project.PCType, project.ExecMode);
                }
                if (ulDefMaxZRDevNo == 0)
                {
                    ServiceProvider cServiceProvider = new ServiceProvider();
                    IPLCFormatController pcPLCFormatCntl = null;
                    cServiceProvider.ProvideService<IPLCFormatController>(out pcPLCFormatCntl);
                    // Fills CommonFileRegParam with the block's bytes; the values below are read
                    // as low byte plus high byte shifted by 8.
                    pcPLCFormatCntl.GetPLCData_CPU(stCPUInfo, usFileRegParamBlkNo, CommonFileRegParam);
                    UInt64 ulUseCommonFileRegParam = (UInt64)(CommonFileRegParam[iUseFileRegPos_HByte] << 8);
                    ulUseCommonFileRegParam += (UInt64)CommonFileRegParam[iUseFileRegPos_LByte];
                    // Example: bytes 8-9 = 0x02,0x00 give 2, which matches, so bytes 10-11 =
                    // 0x40,0x00 give 64, then 64*1024 = 65536 and the maximum is 65535.
                    if (ulUseCommonFileRegParam == ulUseCommonFileRegAllProgram)
                    {
                        ulFileRegSizeTmp = (UInt64)(CommonFileRegParam[iFileRegSizePos_HByte] << 8);
                        ulFileRegSizeTmp += (UInt64)CommonFileRegParam[iFileRegSizePos_LByte];
                        if (ulFileRegSizeTmp == 0)
                        {
                            ulFileRegSizeTmp = ulFileRegSizeDefault;
                        }
                        else
                        {
                            ulFileRegSizeTmp *= 1024;
                        }
                    }
                    else
                    {
                        ulFileRegSizeTmp = ulFileRegSizeDefault;
                    }

                    if (ulFileRegSizeTmp > 0)
                        ulDefMaxZRDevNo = ulFileRegSizeTmp - 1;

                    // The block path stores size-1 with no halving, unlike the branch below, where
                    // 65536 gives 32767.
                    m_ulDefMaxZRDevNo = ulDefMaxZRDevNo;
                }
                else
                    m_ulDefMaxZRDevNo = (ulDefMaxZRDevNo / 2) - 1;

                // With bDefault the end shows the newly computed maximum; otherwise both stored
                // values are shown unchanged.
                if (m_InitFileRegistorData.bDefault)
                {
                    textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    textBox_DevEndNo.Text = (m_ulDefMaxZRDevNo).ToString();
                }
                else
                {
                    textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
            }
            else
            {
                // In this branch the caller's value is used as the maximum as given, not halved.
                if (m_InitFileRegistorData.bDefault)
                {
                    textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                }
                else
                {
                    // A stored end above the maximum is clamped, e.g. 40000 with maximum 32767
                    // shows 0..32767, and the baseline end is updated to match.
                    if (m_InitFileRegistorData.ulZRDevEndNo > ulDefMaxZRDevNo)
                    {
                        textBox_DevStratNo.Text = 0.ToString();
                        textBox_DevEndNo.Text = ulDefMaxZRDevNo.ToString();
                        m_InitFileRegistorData.ulZRDevEndNo = ulDefMaxZRDevNo;
                    }
                    else
                    {
                        textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                        textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                    }
                }
            }

            // Always returns true.
            return true;
        }

        /// <summary>
        /// OKボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //ダイアログからデータを取得する
            FileRegistorItemData data = new FileRegistorItemData();
            // Range All ignores the textboxes and uses 0 through the current maximum.
            if (radBtn_RangeAll.Checked)
            {
                data.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_All;
                data.ulZRDevStartNo = 0;
                data.ulZRDevEndNo = m_ulDefMaxZRDevNo;
            }
            else
            {
                // On invalid input the boxes are refilled from the baseline; the end falls back to
                // the stored end in mode 0 or to the maximum otherwise, and the dialog stays open.
                if (InputCheck() == false)
                {
                    textBox_DevStratNo.Text = m_InitFileRegistorData.ulZRDevStartNo.ToString();
                    textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                    if (m_nOperationMode == 0)
                    {
                        textBox_DevEndNo.Text = m_InitFileRegistorData.ulZRDevEndNo.ToString();
                    }
                    else
                    {
                        textBox_DevEndNo.Text = m_ulDefMaxZRDevNo.ToString();
                    }
                    return;
                }
                data.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_Select;
                // InputCheck has already parsed both texts successfully, so these parses do not
                // fall back to 0.
                UInt64.TryParse(textBox_DevStratNo.Text, out data.ulZRDevStartNo);
                UInt64.TryParse(textBox_DevEndNo.Text, out data.ulZRDevEndNo);
            }

            // Cleared so that on the next opening the stored end is shown instead of the computed
            // maximum.
            data.bDefault = false;

            //データに変更があるかを調べる
            if (CheckInputDataChange())
            {
                // Must be checked before SetEntityData; after it, stored and displayed data would
                // always match.
                SetUnsavedStateFlag();
            }

            // Written before Close so that FormClosing finds no difference and does not ask for
            // confirmation.
            SetEntityData(data);

            this.DialogResult = DialogResult.OK;
            this.Close();
            this.Dispose(true);
        }

        /// <summary>
        /// 入力されたレジスタ範囲が使用できる範囲かどかを調べる
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            //ZRの最大値を取得する
            UInt64 ulZRDeviceMaxNo = 0;
            UInt64 ulZRDeviceStartNo = 0;
            UInt64 ulZRDeviceEndNo = 0;

            // Mode 0 reads the maximum from another parameter block on every check; other modes
            // use the cached value.
            if (m_nOperationMode == 0)
            {
                ulZRDeviceMaxNo = GetZRDeviceMaxNo();
            }
            else
            {
                ulZRDeviceMaxNo = m_ulDefMaxZRDevNo;
            }

            try
            {
                // Empty text, or digits beyond the UInt64 range, throw and reach the catch below.
                ulZRDeviceStartNo = UInt64.Parse(textBox_DevStratNo.Text);
                // Example: with maximum 32767, a start of 40000 shows the limit error; empty or
                // pasted non-digit text goes to the catch instead.
                if (ulZRDeviceMaxNo < ulZRDeviceStartNo)
                {
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_USE_LIMIT_ERR), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_RANGE_INPUT_ERR), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            try
            {
                // The end is checked the same way and against the same maximum as the start.
                ulZRDeviceEndNo = UInt64.Parse(textBox_DevEndNo.Text);
                if (ulZRDeviceMaxNo < ulZRDeviceEndNo)
                {
                    MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_USE_LIMIT_ERR), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_RANGE_INPUT_ERR), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // Both values are within the limit here; a start after the end, e.g. 100..50, is still
            // rejected.
            if (ulZRDeviceStartNo > ulZRDeviceEndNo)
            {
                MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_RANGE_INPUT_ERR), MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ZRデバイスの最大番号を取得する
        /// </summary>
        /// <returns></returns>
        private UInt64 GetZRDeviceMaxNo()
        {
            // Reads a 32-bit little-endian count from bytes 28-31 of block 13312; the block must
            // hold at least 32 bytes.
            UInt64 ulMaxNo = 0;
            List<byte> listDatas = new List<byte>();

            //実行形態情報を取得する
            using (EntityProvider provider = new EntityProvider())
            {
                //ツリー上の「プロジェクト」のエンティティを取得
                IProject project = (IProject)((IElement)provider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);

                //[サービスバス]サービスプロバイダーを取得する
                ServiceProvider cServiceProvider = new ServiceProvider();
                IPLCFormatController pcPLCFormatCntl = null;
                cServiceProvider.ProvideService<IPLCFormatController>(out pcPLCFormatCntl);

                ST_PARAM_CPU_INFO stCPUInfo = null;
                stCPUInfo = new ST_PARAM_CPU_INFO(project.PCType, project.ExecMode);

                pcPLCFormatCntl.GetPLCData_CPU(stCPUInfo, 13312, listDatas);
                ulMaxNo += (UInt64)(listDatas[31] << 24);
                ulMaxNo += (UInt64)(listDatas[30] << 16);
                ulMaxNo += (UInt64)(listDatas[29] << 8);
                // Example: bytes 0x00,0x80,0x00,0x00 give 32768.
                ulMaxNo += listDatas[28];

                // The count becomes the highest number, here 32767; a count of 0 stays 0 instead
                // of wrapping.
                if (ulMaxNo > 0)
                {
                    ulMaxNo--;
                }
            }

            return ulMaxNo;
        }

        /// <summary>
        /// フォームがとじられる時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileRegDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancel, Escape and the close from OK; it prompts only
            // when the controls differ from the stored data.
            if (CheckInputDataChange())
            {
                //変更有りの場合
                if (DialogResult.No == MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.IDS_MEMORYCASPACITY_USE_CAPACITY_CLOSE, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                {
                    //変更を保存しない場合
                    e.Cancel = true;
                    // Answering No cancels the close, so the dialog stays open with the edits
                    // kept.
                    return;
                }
            }
            this.Dispose(true);
        }

        /// <summary>
        /// データの変更を調べる
        /// </summary>
        /// <returns></returns>
        private bool CheckInputDataChange()
        {
            // Builds the displayed data the same way OK does; text that does not parse becomes 0
            // before the comparison.
            bool bReturn = false;

            FileRegistorItemData data;
            // Compared against the stored data as it is now, not against the baseline object.
            GetEntityData(out data);

            //ダイアログからデータを取得する
            FileRegistorItemData DisplayData = new FileRegistorItemData();
            if (radBtn_RangeAll.Checked)
            {
                DisplayData.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_All;
                DisplayData.ulZRDevStartNo = 0;
                DisplayData.ulZRDevEndNo = m_ulDefMaxZRDevNo;
            }
            else
            {
                DisplayData.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_Select;
                UInt64.TryParse(textBox_DevStratNo.Text, out DisplayData.ulZRDevStartNo);
                UInt64.TryParse(textBox_DevEndNo.Text, out DisplayData.ulZRDevEndNo);
            }

            // Any difference in mode, start or end counts as a change.
            if (data.uiRangeSelected != DisplayData.uiRangeSelected)
                return true;

            if (data.ulZRDevStartNo != DisplayData.ulZRDevStartNo)
                return true;

            if (data.ulZRDevEndNo != DisplayData.ulZRDevEndNo)
                return true;

            return bReturn;
        }

        /// <summary>
        /// キャンセルボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 「最大値を使用」ボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Default_Click(object sender, EventArgs e)
        {
            // Only fills the textboxes; the radio selection and the stored data are unchanged
            // until OK.
            textBox_DevStratNo.Text = 0.ToString();
            textBox_DevEndNo.Text = m_ulDefMaxZRDevNo.ToString();
        }

        /// <summary>
        /// 「全域」ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_RangeAll_Checked(object sender, EventArgs e)
        {
            // CheckedChanged fires on both checking and unchecking, so this also runs when the
            // button loses its check.
            textBox_DevStratNo.Enabled = false;
            textBox_DevEndNo.Enabled = false;
        }

        /// <summary>
        /// 「範囲設定」ラジオボタンのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radBtn_RangeSelect_Checked(object sender, EventArgs e)
        {
            // The start box is editable only in mode 0; in mode 1 the start stays fixed at 0.
            if (m_nOperationMode == 0)
            {
                textBox_DevStratNo.Enabled = true;
            }
            textBox_DevEndNo.Enabled = true;
        }

        /// <summary>
        /// 入力可能文字入力フィルタ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_DevStratNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets only digits and backspace (0x08) through; pasted text is not filtered and is
            // caught later by Parse.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08)
                e.Handled = true;
        }

        /// <summary>
        /// 入力可能文字入力フィルタ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_DevEndNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as for the start box.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 0x08)
                e.Handled = true;
        }

        /// <summary>
        /// 入力されたファイルレジスタの設定を保存する
        /// </summary>
        public void SaveData()
        {
            // Unlike OK, this does no validation; text that does not parse is stored as 0.
            if (radBtn_RangeAll.Checked)
            {
                m_InitFileRegistorData.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_All;
                m_InitFileRegistorData.ulZRDevStartNo = 0;
                m_InitFileRegistorData.ulZRDevEndNo = m_ulDefMaxZRDevNo;
            }
            else
            {
                m_InitFileRegistorData.uiRangeSelected = (UInt32)FileRegistorRangeSelect.Range_Select;
                UInt64.TryParse(textBox_DevStratNo.Text, out m_InitFileRegistorData.ulZRDevStartNo);
                UInt64.TryParse(textBox_DevEndNo.Text, out m_InitFileRegistorData.ulZRDevEndNo);
            }

            // Called at the end of Initialize so that the stored data matches the dialog and
            // CheckInputDataChange reports no change until the user edits something.
            SetEntityData(m_InitFileRegistorData);
        }
    }
}
