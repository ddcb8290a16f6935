/*
 * Edits a list of device ranges for one block at a time in a C1FlexGrid, and keeps running totals
 * of bit points, word points and file register rows for each block. SetData stores the caller's
 * data, builds the device lookup tables, lays out the grid and seeds the rows of the opening
 * block. Each grid row's UserData maps a block index to that row's GlobalDevEdittingDataEx, so
 * switching blocks with the combo box keeps earlier edits. Typing, pasting, clearing and
 * reflecting all go through the setters of GlobalDevEdittingDataEx, and UpdateDevice then
 * subtracts a row's old counts and adds its new ones into m_EditData. CheckData must pass before
 * another block is shown or OK closes the dialog, and GetData afterwards reads back every block
 * that was visited.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Runtime.InteropServices;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// GXW3ï¿½Oï¿½ï¿½ï¿½[ï¿½oï¿½ï¿½ï¿½ï¿½ï¿½Éƒ_ï¿½Cï¿½Aï¿½ï¿½ï¿½Oï¿½ï¿½ï¿½tï¿½Hï¿½[ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½X
    /// </summary>
    public class GlobalDevRangeDialog : GuidanceDialog
    {
        /// <summary>
        /// ï¿½Oï¿½ï¿½ï¿½[ï¿½oï¿½ï¿½ï¿½Dï¿½Åƒï¿½ï¿½ï¿½ï¿½Wï¿½ÌˆÊ’uï¿½ÆƒTï¿½Cï¿½Yï¿½Ì’è‹`
        /// </summary>
        private static class GlobalDevColType 
        {
            /// <summary>ï¿½Ôï¿½</summary>
            public const int No = 0;
            /// <summary>ï¿½fï¿½oï¿½Cï¿½X</summary>
            public const int DevName = 1;
            /// <summary>ï¿½_</summary>
            public const int DevPoint = 2;
            /// <summary>ï¿½Jï¿½nï¿½Ôï¿½</summary>
            public const int DevBegin = 3;
            /// <summary>ï¿½ÅIï¿½Ôï¿½</summary>
            public const int DevLast = 4;
            /// <summary>ï¿½Å‘ï¿½</summary>
            public const int Max = 5;
        };

        /// <summary>
        /// ï¿½Oï¿½ï¿½ï¿½[ï¿½oï¿½ï¿½ï¿½Dï¿½Åƒï¿½ï¿½ï¿½ï¿½Wï¿½ÌˆÊ’uï¿½ÆƒTï¿½Cï¿½Yï¿½Ì’è‹`
        /// </summary>
        private static class GlobalDevRow
        {
            /// <summary>ï¿½^ï¿½Cï¿½gï¿½ï¿½ï¿½sï¿½Ôï¿½</summary>
            public const int Title = 0;
            /// <summary>ï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½sï¿½Ôï¿½</summary>
            public const int Data = 1;
            /// <summary>ï¿½Sï¿½sï¿½Ôï¿½</summary>
            public const int All = -1;
        };

        /// <summary>
        /// Fixed rows and columns of the grid
        /// </summary>
        private static class GlobalDevFixType
        {
            /// <summary>ï¿½Åƒï¿½</summary> 
            public const int Row = 1;
            /// <summary>ï¿½Î‚Å‚ï¿½</summary>
            public const int Col = 1;
        };

        /// <summary>Input mode (true: points and start number, false: start and end number)</summary>
        private bool m_DevInputType;
        /// <summary>Colors per cell type</summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        /// <summary>Guidance text per column</summary>
        private Dictionary<int, string> m_DescriptionMap;
        /// <summary>Selected block index</summary>
        private int m_BlockNoIndex;
        /// <summary>Nesting count of grid updates</summary>
        protected int m_iSuspendCount;
        /// <summary>
        /// Devices by name, built by InitialDeviceList from the SetData range list plus one
        /// default-constructed device. It feeds the device column's combo list, and each row reads
        /// it through a shared reference when SetDeviceName looks up a name.
        /// </summary>
        private Dictionary<string, AttributeDevice> m_DevNameList;
        /// <summary>
        /// Devices by code, built together with m_DevNameList. Every row's Device, DeviceName and
        /// IsFileRegister read it, and btnReflectDevice_Click walks its values to fill rows.
        /// </summary>
        private Dictionary<uint, AttributeDevice> m_DevCodeList;
        /// <summary>
        /// Per-block totals and file name, keyed by block index. SetData adds the opening block,
        /// and comboBlockNo_SelectedIndexChanged adds each further block the first time it is
        /// shown. GetData returns exactly the blocks present here.
        /// </summary>
        private Dictionary<int, GlobalDevInternalData> m_EditData;
        /// <summary>
        /// Caller's data from SetData, keyed by block index. It is only read, to seed rows and file
        /// names, so every block index that can be selected in the combo box needs an entry.
        /// </summary>
        private Dictionary<int, GlobalDevPassEdittingData> m_GlobalDevEdittingData;

        /// <summary>
        /// Row 0 holds the titles and column 0 the row numbers. Each data row's UserData is a
        /// dictionary from block index to that row's record, so one grid row holds the edits of
        /// every block visited.
        /// </summary>
        protected C1FlexGridEx FlexGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btnReflectDevice;
        private System.Windows.Forms.Label lblBlockNo;
        private System.Windows.Forms.Label lblDeviceTotal;
        private System.Windows.Forms.ComboBox comboBlockNo;
        private System.Windows.Forms.Label lblDeviceTotalValue;
        private System.Windows.Forms.GroupBox groupFileSetting;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.TextBox textFileName;

        /// <summary>Maximum number of devices per block</summary>
        public ushort MaxDeviceSize { get; set; }
        /// <summary>Maximum number of blocks</summary>
        public ushort MaxBlockSize { get; set; }
        /// <summary>Maximum length of the file name</summary>
        public ushort MaxFileNameSize { get; set; }
        /// <summary>Guidance texts</summary>
        public List<string> Description { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public GlobalDevRangeDialog(ushort maxDeviceSize, ushort maxBlockSize, ushort maxFileNameSize, List<string> description)
        {
            // Created before the controls so that the focus and selection handlers, which call
            // TryGetValue on it, find an empty map rather than null until InitialString fills it.
            m_DescriptionMap = new Dictionary<int, string>();
            MaxDeviceSize = maxDeviceSize;
            MaxBlockSize = maxBlockSize;
            MaxFileNameSize = maxFileNameSize;
            Description = description;
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(FlexGrid);
            // The dialog starts in start/end mode, where start and last numbers are typed and
            // points are derived; true would select points/start mode, where points and start
            // number are typed and the last number is derived.
            ChangeDevInputType(false);
        }

        /// <summary>
        /// Sets up the colors per cell type
        /// </summary>
        private void InitialCellStyle()
        {
            // Colors per CellType, read by SetCellStyleObject. CreateCellStyle calls this first
            // because the styles it builds copy their colors from here, and a type missing from
            // the map keeps the style's existing colors.
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                { CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default) },
                { CellType.Disable, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default) },
                { CellType.Mask, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask) },
                { CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error) },
                { CellType.Readonly, new CellStyleDef(ColorDefine.ForeColor_Black, DevColor.BackColor_ReadOnly) },
            };
        }

        /// <summary>
        /// Sets the display strings
        /// </summary>
        private void InitialString()
        {
            // Each text replaces a designer placeholder set in InitializeComponent. This runs from
            // BuildForm, so during SetData and after the grid has its final size.
            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_TITLE);
            btnReflectDevice.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_REFLECTDEVICE);
            lblBlockNo.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_BLOCKNO);
            lblDeviceTotal.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_DEVICETOTAL);
            lblFileName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_FILENAME);
            groupFileSetting.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_FILESETTING);
            lblDeviceTotalValue.Text = "";
            textFileName.Text = "";

            string blockPrefix = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_BLOCKNOPREFIX);
            // Combo index i stands for block index i and is shown as number i + 1. For
            // MaxBlockSize 3 the items end in 1, 2 and 3, and SelectedIndex 0 to 2 matches
            // m_BlockNoIndex directly.
            for (int blockNo = 1; blockNo <= MaxBlockSize; blockNo++)
            {
                comboBlockNo.Items.Add(string.Concat(blockPrefix, blockNo.ToString()));
            }

            // Description must hold at least ten entries, because positions 6 to 9 are read.
            // Column 0 gets no entry, so its guidance lookups come back null. Dictionary.Add
            // throws on an existing key, so this method, and with it SetData, can run once per
            // dialog.
            m_DescriptionMap.Add(GlobalDevColType.DevName, Description[6]);
            m_DescriptionMap.Add(GlobalDevColType.DevPoint, Description[7]);
            m_DescriptionMap.Add(GlobalDevColType.DevBegin, Description[8]);
            m_DescriptionMap.Add(GlobalDevColType.DevLast, Description[9]);

            // OK, Cancel and the context menu items are not declared in this class and come from
            // GuidanceDialog. The two common button ids are cast to GXW3StringID before the
            // lookup.
            OK.Text = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            Cut.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_CUT);
            Copy.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_COPY);
            Paste.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_PASTE);
            Setting.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_SETTING);
            Start_End.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_STARTEND);
            Points_Start.Text = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_MENU_POINTSSTART);

            // Written after BuildForm numbered every row in column 0, so the title row's 0 is
            // replaced by the column title.
            FlexGrid[GlobalDevRow.Title, GlobalDevColType.No] = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_COL_NO);
            FlexGrid[GlobalDevRow.Title, GlobalDevColType.DevName] = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_COL_DEVICE);
            FlexGrid[GlobalDevRow.Title, GlobalDevColType.DevPoint] = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_COL_POINT);
            FlexGrid[GlobalDevRow.Title, GlobalDevColType.DevBegin] = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_COL_START);
            FlexGrid[GlobalDevRow.Title, GlobalDevColType.DevLast] = StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_COL_END);
        }

        /// <summary>
        /// Builds the device lookup tables
        /// </summary>
        private void InitialDeviceList(List<AttributeDevicePassData> rangeData, out Dictionary<string, AttributeDevice> devNameList, out Dictionary<uint, AttributeDevice> devCodeList)
        {
            // Fresh tables on each call. A default-constructed device goes in first, so a row that
            // still carries that device's code resolves through Device and DeviceName, and its
            // name becomes the first combo entry.
            devNameList = new Dictionary<string, AttributeDevice>();
            devCodeList = new Dictionary<uint, AttributeDevice>();

            AttributeDevice device = new AttributeDevice();
            devNameList.Add(device.Name, device);
            devCodeList.Add(device.Code, device);

            // Add throws ArgumentException on a name or code already present, so the range list
            // must not repeat either one, nor reuse those of the default device.
            foreach (AttributeDevicePassData passData in rangeData)
            {
                device = new AttributeDevice(passData);
                devNameList.Add(device.Name, device);
                devCodeList.Add(device.Code, device);
            }
        }

        /// <summary>
        /// Sets the data to edit
        /// </summary>
        public bool SetData(int blockNoIndex, List<AttributeDevicePassData> DeviceRangeData, Dictionary<int, GlobalDevPassEdittingData> globalDevEditData)
        {
            // The caller's dictionary is kept by reference and used to seed rows here and on later
            // block switches.
            m_BlockNoIndex = blockNoIndex;
            m_GlobalDevEdittingData = globalDevEditData;

            // Any totals from an earlier call are dropped; with capacity MaxBlockSize the map can
            // hold every block without growing.
            if (m_EditData != null)
            {
                m_EditData.Clear();
            }
            m_EditData = new Dictionary<int, GlobalDevInternalData>(MaxBlockSize);

            // Only the opening block gets its totals entry now. Its file name comes from the
            // caller, and its bit, word and file register totals start at zero and are filled by
            // CreateData.
            GlobalDevInternalData internalData = new GlobalDevInternalData();
            internalData.FileName = m_GlobalDevEdittingData[m_BlockNoIndex].FileName;
            m_EditData.Add(m_BlockNoIndex, internalData);

            // The lookup tables are built before the size check, so they exist even when false is
            // returned.
            InitialDeviceList(DeviceRangeData, out m_DevNameList, out m_DevCodeList);

            // The grid has MaxDeviceSize data rows, so a longer list is refused before anything is
            // built. With MaxDeviceSize 32, a block of 33 entries returns false and leaves the
            // grid unbuilt.
            if (m_GlobalDevEdittingData[m_BlockNoIndex].GlobalDevEditList.Count > MaxDeviceSize)
            {
                return false;
            }

            // Order matters: BuildForm sizes the grid and builds the styles, CreateData needs
            // those rows to attach UserData and adds each row into the totals, and UpdateForm then
            // shows those totals.
            BuildForm();
            UpdateGuidance(m_DescriptionMap[GlobalDevColType.DevName]);
            CreateData(true);
            UpdateForm();
            // Set last, because this raises SelectedIndexChanged; that handler returns at once
            // since the index already equals m_BlockNoIndex. An index outside the combo items
            // throws ArgumentOutOfRangeException.
            comboBlockNo.SelectedIndex = m_BlockNoIndex;
            return true;
        }

        /// <summary>
        /// Creates the combo list of device names
        /// </summary>
        public string CreateDeviceNameItems()
        {
            // Builds the grid combo list by putting a leading space before the names and a '|'
            // before each name, in the dictionary's enumeration order. Devices named A and B give
            // " |A|B".
            string items = "";
            foreach (AttributeDevice device in m_DevNameList.Values)
            {
                items = items + "|" + device.Name;
            }
            return " " + items;
        }

        /// <summary>
        /// Creates the row data of the selected block
        /// </summary>
        private void CreateData(bool isInit)
        {
            // One pass over the MaxDeviceSize data rows; row = index + 1 because row 0 is the
            // title row.
            for (int index = 0; index < MaxDeviceSize; index++)
            {
                int row = index + GlobalDevRow.Data;
                // Only the first call attaches a new block dictionary to each row. Block switches
                // pass false, so rows keep the data of blocks already visited.
                if (isInit)
                {
                    FlexGrid.Rows[row].UserData = new Dictionary<int, GlobalDevEdittingDataEx>(MaxBlockSize);
                }

                GlobalDevEdittingDataEx data = GetFlexGridEdittingData(row, m_BlockNoIndex);
                // A row is seeded only the first time a block is shown, from the caller's entry at
                // the same position or, past the end of that list, as an empty record. Totals are
                // added only here, so returning to a block does not count its rows twice.
                if (data == null)
                {
                    if (m_GlobalDevEdittingData[m_BlockNoIndex].GlobalDevEditList.Count > index)
                    {
                        data = new GlobalDevEdittingDataEx(m_GlobalDevEdittingData[m_BlockNoIndex].GlobalDevEditList[index]);
                    }
                    else
                    {
                        data = new GlobalDevEdittingDataEx();
                    }
                    // Binds the dialog's lookup tables before any Device lookup. UpdateDevice with
                    // a null previous state then adds the row's counts to the block totals.
                    data.Initial(m_DevNameList, m_DevCodeList);
                    SetFlexGridEdittingData(row, m_BlockNoIndex, data);
                    UpdateDevice(null, GetFlexGridEdittingData(row, m_BlockNoIndex));
                }
                // GlobalDevRow.All (-1) is passed as the column. It matches no column in
                // DispGridData, so every value goes into grid cells rather than an open editor.
                data.DispGridData(FlexGrid, row, GlobalDevRow.All, m_DevInputType);
            }
        }

        /// <summary>
        /// Updates the totals after a device change
        /// </summary>
        private void UpdateDevice(GlobalDevEdittingDataEx beforeDevice, GlobalDevEdittingDataEx afterDevice)
        {
            // Applies the change from one row state to another to the current block's totals.
            // Callers take a copy before editing so that both states are at hand.
            if (afterDevice == null)
            {
                return;
            }
            UpdateBitAndWordCount(beforeDevice, afterDevice);
            UpdateFileRegisterCount(beforeDevice, afterDevice);
        }

        /// <summary>
        /// Updates the bit and word totals
        /// </summary>
        private void UpdateBitAndWordCount(GlobalDevEdittingDataEx beforeDevice, GlobalDevEdittingDataEx afterDevice)
        {
            uint bitCount = 0;
            uint wordCount = 0;

            // No previous state means a row is being counted for the first time, so its counts are
            // added and nothing is subtracted.
            if (beforeDevice == null)
            {
                afterDevice.GetBitAndWordCount(out bitCount, out wordCount);
                m_EditData[m_BlockNoIndex].BitTotal += bitCount;
                m_EditData[m_BlockNoIndex].WordTotal += wordCount;
                return;
            }

            // Subtract the old counts, then add the new ones. A row going from 16 bits and 0 words
            // to 0 bits and 10 words lowers BitTotal by 16 and raises WordTotal by 10.
            beforeDevice.GetBitAndWordCount(out bitCount, out wordCount);
            m_EditData[m_BlockNoIndex].BitTotal -= bitCount;
            m_EditData[m_BlockNoIndex].WordTotal -= wordCount;

            afterDevice.GetBitAndWordCount(out bitCount, out wordCount);
            m_EditData[m_BlockNoIndex].BitTotal += bitCount;
            m_EditData[m_BlockNoIndex].WordTotal += wordCount;
        }

        /// <summary>
        /// Updates the number of file registers
        /// </summary>
        private void UpdateFileRegisterCount(GlobalDevEdittingDataEx beforeDevice, GlobalDevEdittingDataEx afterDevice)
        {
            // FileRegisterCount counts rows whose device is a file register. It changes only when
            // a row enters or leaves that state, so editing a file register row's numbers leaves
            // it unchanged. UpdateForm enables the file name box while the count is above zero.
            if (beforeDevice == null)
            {
                if (afterDevice.IsFileRegister)
                {
                    m_EditData[m_BlockNoIndex].FileRegisterCount++;
                }
            }
            else if (beforeDevice.IsFileRegister && !afterDevice.IsFileRegister)
            {
                m_EditData[m_BlockNoIndex].FileRegisterCount--;
            }
            else if (!beforeDevice.IsFileRegister && afterDevice.IsFileRegister)
            {
                m_EditData[m_BlockNoIndex].FileRegisterCount++;
            }
        }

        /// <summary>
        /// Gets the edited data
        /// </summary>
        public void GetData(out Dictionary<int, GlobalDevPassEdittingData> globalDevEdittingData)
        {
            // A fresh dictionary on each call. Block indexes never put into m_EditData are left
            // out, and each entry carries the block's total size, its file name and the row
            // objects that have a device code.
            globalDevEdittingData = new Dictionary<int, GlobalDevPassEdittingData>();
            for (int blockNoIndex = 0; blockNoIndex < MaxBlockSize; blockNoIndex++)
            {
                GlobalDevInternalData internalData;
                if (m_EditData.TryGetValue(blockNoIndex, out internalData))
                {
                    GlobalDevPassEdittingData passData = new GlobalDevPassEdittingData();
                    passData.GlobalDevSize = internalData.GetTotalSize();
                    passData.FileName = internalData.FileName;
                    passData.GlobalDevEditList = ReadGridData(blockNoIndex);
                    globalDevEdittingData.Add(blockNoIndex, passData);
                }
            }
        }

        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // The title row and the number column are handled by the grid itself, and rows without
            // UserData have no record to edit.
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            if (FlexGrid.Rows[e.Row].UserData == null)
            {
                return;
            }
            // Cancelling here blocks editing of the column the current mode derives: the points
            // column in start/end mode, the last number column in points/start mode.
            if (!CanInputCell(e.Col))
            {
                e.Cancel = true;
                return;
            }
            // An empty ContextMenu on the editor replaces its standard right-click menu.
            if (FlexGrid.Editor != null)
            {
                FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
            }
        }

        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // While the dialog is not visible, the editor text is accepted without running the
            // setters or touching the totals.
            if (!Visible)
            {
                return;
            }

            // The copy keeps the old state for UpdateDevice, since the setters change the row in
            // place even when they fail.
            GlobalDevEdittingDataEx data = GetFlexGridEdittingData(e.Row, m_BlockNoIndex);
            if (data != null)
            {
                GlobalDevEdittingDataEx beforeData = new GlobalDevEdittingDataEx(data);
                // EditDataUpdate receives the raw editor text. On success it redisplays the row,
                // which may put a value adjusted by RevisionUnit into the editor, updates the
                // totals, and the edit then completes normally.
                if (!EditDataUpdate(data, e.Row, e.Col, FlexGrid.Editor.Text))
                {
                    // A device name that is not accepted leaves the row's device in place, so the
                    // totals follow the row's current state.
                    if (GlobalDevColType.DevName == e.Col)
                    {
                        // The message is built from a copy so the row keeps its previous device
                        // code; the copy only carries the typed name for DispError's text.
                        GlobalDevEdittingDataEx errorData = new GlobalDevEdittingDataEx(data);
                        errorData.DeviceName = FlexGrid.Editor.Text;
                        DispError(errorData);
                        // Resets the device combo editor to its first entry.
                        FlexGrid.ComboBoxEditor.SelectedIndex = 0;

                        UpdateDevice(beforeData, data);
                    }
                    else
                    {
                        DispError(data);
                        // The rejected text is wiped from the editor, which stays open.
                        FlexGrid.Editor.Text = "";
                        UpdateDevice(beforeData, data);
                    }
                    // Cancelling keeps the cell in edit mode and stops the grid from storing the
                    // editor text in the cell.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the error message of the data
        /// </summary>
        private void DispError(GlobalDevEdittingDataEx data)
        {
            // Picks one message by priority. A zero-range status in either field comes first, then
            // the single-field codes GreaterThan, OutofRange and OutofRangePoint, and last an
            // overlap found by CheckOverlap.
            string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
            string message = "";

            if (data.ErrorStatus == GlobalDevEdittingDataEx.ErrorCode.ZeroRange || data.CombinationErrorStatus == GlobalDevEdittingDataEx.ErrorCode.ZeroRange)
            {
                message = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_ZERORANGE), data.DeviceName);
            }
            else if (data.ErrorStatus == GlobalDevEdittingDataEx.ErrorCode.GreaterThan)
            {
                // Both range messages show the device's own first and last numbers, in the
                // device's Format, not the values that were typed.
                message = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_ERR_GREATERTHAN), data.Device.StartNo.ToString(data.Device.Format), data.Device.LastNo.ToString(data.Device.Format));
            }
            else if (data.ErrorStatus == GlobalDevEdittingDataEx.ErrorCode.OutofRange)
            {
                message = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_ERR_OUTOFRANGE), data.Device.StartNo.ToString(data.Device.Format), data.Device.LastNo.ToString(data.Device.Format));
            }
            else if (data.ErrorStatus == GlobalDevEdittingDataEx.ErrorCode.OutofRangePoint)
            {
                // A Unit of 0 is shown as 1, so the message never reports a zero step. With Unit 0
                // and Point 512, the texts are "1" and "512".
                uint unit = (data.Device.Unit != 0) ? data.Device.Unit : 1u;
                message = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_ERR_POINTRANGE), unit.ToString(), data.Device.Point.ToString());
            }
            else if (data.CombinationErrorStatus == GlobalDevEdittingDataEx.ErrorCode.OverlapInTheRange)
            {
                message = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_ERR_OVERLAP), data.DeviceName);
            }
            MessageBox.Show(message, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each finished edit repaints the file name box, the total and every row's styles, so the
        /// header reflects the edit at once.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            UpdateForm();
        }

        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // LeaveEdit reuses the AfterEdit refresh, so leaving the editor also refreshes the
            // form.
            FlexGrid_AfterEdit(sender, e);
        }

        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Bell, backspace and carriage return pass through, so the editor can still delete
            // text and confirm.
            if (IsControlKey(e))
            {
                return;
            }
            // The device column uses the combo list, so its keys are not filtered.
            if (GlobalDevColType.DevName == e.Col)
            {
                return;
            }
            if (GlobalDevColType.DevPoint == e.Col)
            {
                // Setting Handled drops the key. The points column takes decimal digits alone,
                // because IsNumberKey never accepts letters for it.
                if (!IsNumberKey(sender, e))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if (GlobalDevColType.DevBegin == e.Col || GlobalDevColType.DevLast == e.Col)
            {
                // Begin and last numbers also accept hex letters when the row's device radix is
                // not 10.
                if (!IsNumberKey(sender, e))
                {
                    e.Handled = true;
                }
            }
        }

        private bool IsControlKey(KeyPressEditEventArgs e)
        {
            if ('\a' == e.KeyChar || '\b' == e.KeyChar || '\r' == e.KeyChar)
            {
                return true;
            }
            return false;
        }

        private bool IsNumberKey(object sender, KeyPressEditEventArgs e)
        {
            // Digits pass for every column. Letters a to f, in either case, pass for the begin and
            // last columns when the current row's device radix is not 10. For a radix-16 device,
            // 'B' is accepted as a begin number but refused as points.
            if ('0' <= e.KeyChar && '9' >= e.KeyChar)
            {
                return true;
            }

            // Reads the record of the grid's current row, which exists because StartEdit lets
            // editing begin only on rows with UserData.
            GlobalDevEdittingDataEx data = GetFlexGridEdittingData(FlexGrid.Row, m_BlockNoIndex);
            if (10 != data.Device.Radix && GlobalDevColType.DevPoint != e.Col)
            {
                if (('a' <= e.KeyChar && e.KeyChar <= 'f') || ('A' <= e.KeyChar && e.KeyChar <= 'F'))
                {
                    return true;
                }
            }
            return false;
        }

        private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed inside the editor.
            if (Keys.Return == e.KeyCode && e.Alt)
            {
                e.Handled = true;
            }
        }

        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the selected editable cells through the row records on key up, so
            // totals and styles follow. FlexGrid_KeyDown has already marked the key as handled.
            if (Keys.Delete == e.KeyCode)
            {
                ExecuteClear(false);
                return;
            }
            if (Keys.Apps == e.KeyCode)
            {
                // The Apps key opens the context menu under the first selected cell, converted
                // from grid coordinates to screen coordinates.
                Rectangle cellRect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
                Rectangle screenRect = FlexGrid.RectangleToScreen(cellRect);
                contextMenuStrip1.Show(screenRect.Left, screenRect.Bottom);
            }
        }

        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled on key down keeps the grid from acting on it, which leaves
            // the clearing to ExecuteClear on key up.
            if (Keys.Delete == e.KeyCode)
            {
                e.Handled = true;
            }
        }

        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // A right click opens the context menu at the pointer, converted from grid coordinates
            // to screen coordinates.
            if (MouseButtons.Right == e.Button)
            {
                Point screenPoint = FlexGrid.PointToScreen(new Point(e.X, e.Y));
                contextMenuStrip1.Show(screenPoint);
            }
        }

        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Row 0 is the title row and is skipped; the previous row's header font goes back to
            // regular.
            if (0 < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (0 < e.OldRange.TopRow)
            {
                // Bold italic marks the header of the newly selected top row.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            string guidance = "";
            // TryGetValue sets guidance to null for a column without an entry, such as column 0,
            // and that null is passed on to UpdateGuidance.
            m_DescriptionMap.TryGetValue(FlexGrid.Col, out guidance);
            UpdateGuidance(guidance);
        }

        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            string guidance = "";
            // Focus entering the grid shows the guidance of the current column, using the same
            // lookup as after a selection change.
            m_DescriptionMap.TryGetValue(FlexGrid.Col, out guidance);
            UpdateGuidance(guidance);
        }

        /// <summary>
        /// Suspends the drawing of the grid
        /// </summary>
        protected void FlexGrid_BeginUpdate()
        {
            // A nested suspend counter: the first call suspends drawing and later calls only
            // count. comboBlockNo_SelectedIndexChanged takes the count to 1 and its UpdateForm to
            // 2; UpdateForm's end call drops it to 1, and the handler's end call resumes drawing
            // once.
            if (0 >= m_iSuspendCount)
            {
                FlexGrid.BeginUpdate();
                m_iSuspendCount = 1;
                return;
            }
            m_iSuspendCount++;
        }

        /// <summary>
        /// Resumes the drawing of the grid
        /// </summary>
        protected void FlexGrid_EndUpdate()
        {
            // Above 1, the call only unwinds one level. At 1 or below, the counter resets to 0 and
            // drawing resumes, so an extra end call cannot drive the count negative.
            if (1 < m_iSuspendCount)
            {
                m_iSuspendCount--;
                return;
            }
            m_iSuspendCount = 0;
            FlexGrid.EndUpdate();
        }

        private GlobalDevEdittingDataEx GetFlexGridEdittingData(int row, int blockNoIndex)
        {
            // Returns null for rows without a block dictionary, such as the title row or rows
            // CreateData has not set up, and for blocks the row has no record for.
            Dictionary<int, GlobalDevEdittingDataEx> rowData = FlexGrid.Rows[row].UserData as Dictionary<int, GlobalDevEdittingDataEx>;
            if (rowData == null)
            {
                return null;
            }
            if (rowData.ContainsKey(blockNoIndex))
            {
                return rowData[blockNoIndex];
            }
            return null;
        }

        private void SetFlexGridEdittingData(int row, int blockNoIndex, GlobalDevEdittingDataEx editData)
        {
            // Without a block dictionary the call does nothing, so the title row never stores
            // data; otherwise the block's record is replaced or added.
            Dictionary<int, GlobalDevEdittingDataEx> rowData = FlexGrid.Rows[row].UserData as Dictionary<int, GlobalDevEdittingDataEx>;
            if (rowData == null)
            {
                return;
            }
            if (rowData.ContainsKey(blockNoIndex))
            {
                rowData[blockNoIndex] = editData;
                return;
            }
            rowData.Add(blockNoIndex, editData);
        }

        private void comboBlockNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The suspend is taken before the try and released in finally, so every early return
            // below still ends it.
            FlexGrid_BeginUpdate();
            try
            {
                // This also catches the event raised when the selection is set back below, so that
                // reset does not rerun the checks.
                if (comboBlockNo.SelectedIndex == m_BlockNoIndex)
                {
                    return;
                }
                // The block being left must pass CheckData. Otherwise the combo returns to it, and
                // the error has already been shown.
                if (!CheckData())
                {
                    comboBlockNo.SelectedIndex = m_BlockNoIndex;
                    return;
                }

                m_BlockNoIndex = comboBlockNo.SelectedIndex;
                // The first visit to a block creates its totals entry with the caller's file name.
                // CreateData(false) then seeds its rows and adds their counts.
                if (!m_EditData.ContainsKey(m_BlockNoIndex))
                {
                    GlobalDevInternalData internalData = new GlobalDevInternalData();
                    internalData.FileName = m_GlobalDevEdittingData[m_BlockNoIndex].FileName;
                    m_EditData.Add(m_BlockNoIndex, internalData);
                }
                CreateData(false);
                UpdateForm();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private void textFileName_GotFocus(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Checks length, then forbidden characters. On either failure the stored name stays as it
        /// was, focus returns to the box, and the next UpdateForm writes the stored name back into
        /// the box.
        /// </summary>
        private void textFileName_Validated(object sender, EventArgs e)
        {
            string fileName = textFileName.Text;
            if (!CheckStringLength(fileName))
            {
                return;
            }
            if (!CheckProhibitionChar(fileName))
            {
                return;
            }
            m_EditData[m_BlockNoIndex].FileName = textFileName.Text;
        }

        private bool CheckStringLength(string inputStr)
        {
            // A name exactly MaxFileNameSize long passes. With MaxFileNameSize 8, eight characters
            // are accepted and nine are rejected.
            if (MaxFileNameSize < inputStr.Length)
            {
                string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_FILENAME_ERR_LENGTH), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textFileName.Focus();
                return false;
            }
            return true;
        }

        private bool CheckProhibitionChar(string inputStr)
        {
            // The set includes the space and the backslash. IndexOfAny returns -1 when none of
            // them occurs, so any nonnegative index rejects the name.
            char[] prohibitionChars = "\"'%&'*+,./:;<=>?@[\\]^{|}~ ".ToCharArray();
            if (0 <= inputStr.IndexOfAny(prohibitionChars))
            {
                string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_FILENAME_ERR_PROHIBITEDCHAR), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textFileName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the grid layout
        /// </summary>
        private void BuildForm()
        {
            // Limits the text box length and sets an empty form context menu. The grid then gets
            // one title row plus MaxDeviceSize data rows, one fixed row and one fixed column,
            // replacing the designer's two fixed rows.
            textFileName.MaxLength = MaxFileNameSize;
            this.ContextMenu = new System.Windows.Forms.ContextMenu();

            FlexGrid.Rows.Count = MaxDeviceSize + 1;
            FlexGrid.Rows.Fixed = GlobalDevFixType.Row;
            FlexGrid.Cols.Count = GlobalDevColType.Max;
            FlexGrid.Cols.Fixed = GlobalDevFixType.Col;

            // The styles must exist before column 0 is given its style by name just below.
            CreateCellStyle();

            // Style names join the column number text and the CellType name, so column 0's normal
            // style is "0Normal".
            FlexGrid.Cols[GlobalDevColType.No].Style = FlexGrid.Styles[GlobalDevColType.No.ToString() + CellType.Normal.ToString()];
            for (int row = 0; row < FlexGrid.Rows.Count; row++)
            {
                // Column 0 shows each row's index, so data row n is numbered n. The title row's 0
                // is overwritten by InitialString, which runs next.
                FlexGrid[row, GlobalDevColType.No] = row;
            }
            FlexGrid.Rows[GlobalDevRow.Title].TextAlign = TextAlignEnum.CenterTop;

            InitialString();
        }

        /// <summary>
        /// Creates the cell styles of the grid
        /// </summary>
        private void CreateCellStyle()
        {
            CellStyle cellStyle = null;
            string styleName = "";

            // InitialCellStyle runs first because SetCellStyleObject reads the color map it
            // creates.
            InitialCellStyle();
            string deviceNameItems = CreateDeviceNameItems();

            styleName = GlobalDevColType.No.ToString() + CellType.Normal.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.RightTop;
            cellStyle.BackColor = ColorDefine.BackColor_Control;
            cellStyle.Border.Color = ColorDefine.BackColor_Control;

            // Both device column styles carry the device combo list, so the column keeps its
            // drop-down while it is shown as an error.
            styleName = GlobalDevColType.DevName.ToString() + CellType.Normal.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.ComboList = deviceNameItems;
            cellStyle.TextAlign = TextAlignEnum.CenterTop;
            SetCellStyleObject(CellType.Normal, ref cellStyle);

            // Only the points column gets styles of its own; SetCellStyle maps the begin and last
            // columns to these same "2" styles. No read-only style exists for the device column,
            // which CanInputCell never makes read-only.
            styleName = GlobalDevColType.DevPoint.ToString() + CellType.Normal.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.RightTop;
            SetCellStyleObject(CellType.Normal, ref cellStyle);

            styleName = GlobalDevColType.DevName.ToString() + CellType.Error.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.ComboList = deviceNameItems;
            cellStyle.TextAlign = TextAlignEnum.CenterTop;
            SetCellStyleObject(CellType.Error, ref cellStyle);

            styleName = GlobalDevColType.DevPoint.ToString() + CellType.Error.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.RightTop;
            SetCellStyleObject(CellType.Error, ref cellStyle);

            styleName = GlobalDevColType.DevPoint.ToString() + CellType.Readonly.ToString();
            cellStyle = FlexGrid.Styles.Add(styleName);
            cellStyle.DataType = typeof(string);
            cellStyle.TextAlign = TextAlignEnum.RightTop;
            SetCellStyleObject(CellType.Readonly, ref cellStyle);
        }

        /// <summary>
        /// Refreshes the display
        /// </summary>
        private void UpdateForm()
        {
            FlexGrid_BeginUpdate();
            try
            {
                // The file name box is enabled while the block has at least one file register row.
                // When it has none, the stored name is erased here, so the name is dropped as soon
                // as the block has no file register rows.
                textFileName.Enabled = 0u < m_EditData[m_BlockNoIndex].FileRegisterCount;
                if (!textFileName.Enabled)
                {
                    m_EditData[m_BlockNoIndex].FileName = "";
                }
                textFileName.Text = m_EditData[m_BlockNoIndex].FileName;

                // GetTotalSize counts words, and dividing by 1024 gives the figure shown with the
                // K word unit, with one decimal: 2048 words show as 2.0.
                double totalSize = m_EditData[m_BlockNoIndex].GetTotalSize() / 1024d;
                totalSize = CommonFunction.Ceiling(totalSize, 1);
                lblDeviceTotalValue.Text = totalSize.ToString("F1", NumberFormat.DefaultInfo) + StringResource.Instance.GetString(GXW3StringID.IDS_DEVRANGE_UNIT_KWORD);

                // Every data row is restyled, because a mode switch changes which column is
                // read-only and CheckData may have set error states.
                foreach (Row row in FlexGrid.Rows)
                {
                    if (row.Index != GlobalDevRow.Title)
                    {
                        UpdateFlexGridCell(row.Index);
                    }
                }

                // The editable columns per mode match CanInputCell: points/start leaves the last
                // number derived, and start/end leaves the points derived. The return inside the
                // try still runs the finally.
                if (m_DevInputType)
                {
                    FlexGrid.Cols[GlobalDevColType.DevPoint].AllowEditing = true;
                    FlexGrid.Cols[GlobalDevColType.DevBegin].AllowEditing = true;
                    FlexGrid.Cols[GlobalDevColType.DevLast].AllowEditing = false;
                    return;
                }
                FlexGrid.Cols[GlobalDevColType.DevPoint].AllowEditing = false;
                FlexGrid.Cols[GlobalDevColType.DevBegin].AllowEditing = true;
                FlexGrid.Cols[GlobalDevColType.DevLast].AllowEditing = true;
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private void UpdateFlexGridCell(int iRow)
        {
            UpdateFlexGridCell(iRow, GlobalDevColType.DevName);
            UpdateFlexGridCell(iRow, GlobalDevColType.DevPoint);
            UpdateFlexGridCell(iRow, GlobalDevColType.DevBegin);
            UpdateFlexGridCell(iRow, GlobalDevColType.DevLast);
        }

        private void UpdateFlexGridCell(int iRow, int iCol)
        {
            // The style is chosen in order: read-only for the derived column, then Error for the
            // whole row when its combination status is set. That status stays until a later
            // CheckData run, or a device name change, resets it.
            ushort cellType = (ushort)CellType.Normal;
            if (!CanInputCell(iCol))
            {
                cellType = (ushort)CellType.Readonly;
            }

            GlobalDevEdittingDataEx data = GetFlexGridEdittingData(iRow, m_BlockNoIndex);
            if (data != null && data.CombinationErrorStatus != GlobalDevEdittingDataEx.ErrorCode.Nothing)
            {
                cellType = (ushort)CellType.Error;
            }
            SetCellStyle(iRow, iCol, cellType);
        }

        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            string styleName = "";
            // Columns 2 to 4 share the points column's styles, so read-only column 4 becomes
            // "2Readonly". Column 1 uses its own styles and gets Normal or Error.
            if (iCol >= GlobalDevColType.DevPoint && iCol <= GlobalDevColType.DevLast)
            {
                styleName = GlobalDevColType.DevPoint.ToString();
            }
            else
            {
                styleName = iCol.ToString();
            }
            styleName += ((CellType)wCellType).ToString();

            CellStyle cellStyle = FlexGrid.Styles[styleName];
            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef styleDef;
            // Types missing from m_CellStyleDef leave the style's colors as they are.
            if (m_CellStyleDef.TryGetValue(cellType, out styleDef))
            {
                cellStyle.ForeColor = styleDef.ForeColor;
                cellStyle.BackColor = styleDef.BackColor;
            }
        }

        private void ChangeDevInputType(bool bType)
        {
            // Only the flag and the menu check marks change here, so callers follow with
            // UpdateForm to restyle and switch editable columns.
            m_DevInputType = bType;
            Start_End.Checked = !bType;
            Points_Start.Checked = bType;
        }

        private void GlobalDevRangeDialog_Shown(object sender, EventArgs e)
        {
            // Selects the first data row's device column, so typing can start without a click.
            FlexGrid.Select(GlobalDevRow.Data, GlobalDevColType.DevName);
            FlexGrid.Focus();
        }

        private void btnReflectDevice_Click(object sender, EventArgs e)
        {
            string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
            // Button2 is the default, so Enter answers No and the grid is left untouched.
            DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_CONFIRMREFLECT), msgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (System.Windows.Forms.DialogResult.Yes != result)
            {
                return;
            }

            FlexGrid_BeginUpdate();
            try
            {
                // Every editable cell of the block is cleared first. Devices are then written from
                // the first data row down, in the order m_DevCodeList enumerates them.
                ExecuteClear(true);
                int row = GlobalDevRow.Data;
                foreach (AttributeDevice device in m_DevCodeList.Values)
                {
                    // The row advances only when a device was written, so skipped devices leave no
                    // gaps.
                    if (ReflectDevice(row, device))
                    {
                        row++;
                    }
                }
                UpdateForm();
            }
            finally
            {
                FlexGrid_EndUpdate();
            }
        }

        private bool ReflectDevice(int row, AttributeDevice device)
        {
            GlobalDevEdittingDataEx data = GetFlexGridEdittingData(row, m_BlockNoIndex);
            // Snapshot for UpdateDevice, taken before the setters change the row.
            GlobalDevEdittingDataEx beforeData = new GlobalDevEdittingDataEx(data);

            // Devices with a blank name, without the reflect flag or with zero points are skipped,
            // and the row stays free for the next device.
            if (string.IsNullOrEmpty(device.Name.Trim()) || !device.IsReflectDevice || device.Point == 0u)
            {
                return false;
            }

            // The setters' results are not checked; the row is stored and counted with whatever
            // values they accepted. The begin number goes first, so the points or last number are
            // derived from it, in the device's own number format.
            data.SetDeviceName(device.Name, false);
            data.SetBeginNo(device.StartNo.ToString(device.Format), m_DevInputType, false);
            if (m_DevInputType)
            {
                data.SetPoint(device.Point.ToString(), false);
            }
            else
            {
                data.SetLastNo(device.LastNo.ToString(device.Format), false);
            }

            SetFlexGridEdittingData(row, m_BlockNoIndex, data);
            data.DispGridData(FlexGrid, row, GlobalDevRow.All, m_DevInputType);
            UpdateDevice(beforeData, data);
            return true;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after the current block passes CheckData; other
            // visited blocks were checked when they were left.
            if (CheckData())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Checks the data of the selected block
        /// </summary>
        private bool CheckData()
        {
            List<int> dataIndexList;
            int errorRow = 0;
            // Collects the rows with a device, in row order, along with their grid row numbers so
            // an error can be located.
            List<GlobalDevEdittingDataEx> dataList = ReadGridData(m_BlockNoIndex, out dataIndexList);

            if (!CheckData(dataList, dataIndexList, out errorRow))
            {
                // errorRow is a grid row, and IndexOf maps it back to the list. With devices on
                // rows 1, 3 and 4 and row 3 failing, IndexOf(3) is 1, and dataList[1] is that
                // row's record.
                DispError(dataList[dataIndexList.IndexOf(errorRow)]);
                // UpdateForm paints the rows whose combination status the checks set, and then the
                // failing row's device cell is selected.
                UpdateForm();
                FlexGrid.Select(errorRow, GlobalDevColType.DevName);
                return false;
            }

            // A block with file register rows needs a file name.
            if (textFileName.Enabled && string.IsNullOrEmpty(textFileName.Text))
            {
                string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_FILENAME_ERR_EMPTY), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                textFileName.Focus();
                return false;
            }

            // The block total, in words as GetTotalSize counts them, may not exceed 1048576. In
            // UpdateForm's display, 1048576 / 1024 gives 1024.
            if (1048576UL < m_EditData[m_BlockNoIndex].GetTotalSize())
            {
                string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_TOTALSIZEOVER), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }

        private bool CheckData(List<GlobalDevEdittingDataEx> dataList, List<int> dataIndexList, out int idx)
        {
            bool result = true;
            // idx stays -1 until the first failure. Rows come in ascending order, so idx ends as
            // the topmost failing row.
            idx = -1;

            // Every row is checked even after a failure, so each row's combination status is set
            // for the error styling. An empty list returns true.
            for (int i = 0; i < dataList.Count; i++)
            {
                // Checks run in order: a begin number and points must be present, then CheckRange
                // tests the range against the device, and only a row passing both is compared with
                // the others.
                if (!dataList[i].CheckEmpty())
                {
                    result = false;
                    if (0 > idx)
                    {
                        idx = dataIndexList[i];
                    }
                }
                else if (!dataList[i].CheckRange())
                {
                    result = false;
                    if (0 > idx)
                    {
                        idx = dataIndexList[i];
                    }
                }
                else
                {
                    // Each passing row is compared with every other row and stops at its first
                    // overlap. Rows covering 0 to 99 and 50 to 149 of one device both fail when
                    // both pass the earlier checks, and idx is the first of the two.
                    for (int j = 0; j < dataList.Count; j++)
                    {
                        if (i != j && !dataList[i].CheckOverlap(dataList[j]))
                        {
                            result = false;
                            if (0 > idx)
                            {
                                idx = dataIndexList[i];
                            }
                            break;
                        }
                    }
                }
            }
            return result;
        }

        private List<GlobalDevEdittingDataEx> ReadGridData(int blockNoIndex, out List<int> dataIndexList)
        {
            List<GlobalDevEdittingDataEx> dataList = new List<GlobalDevEdittingDataEx>();
            dataIndexList = new List<int>();
            for (int row = GlobalDevRow.Data; row < FlexGrid.Rows.Count; row++)
            {
                GlobalDevEdittingDataEx data = GetFlexGridEdittingData(row, blockNoIndex);
                // Rows without a record or with DeviceCode 0 are left out of the checks and the
                // output.
                if (data != null && data.DeviceCode != 0u)
                {
                    dataList.Add(data);
                    dataIndexList.Add(row);
                }
            }
            return dataList;
        }

        private List<GlobalDevEdittingData> ReadGridData(int blockNoIndex)
        {
            List<GlobalDevEdittingData> dataList = new List<GlobalDevEdittingData>();
            for (int row = GlobalDevRow.Data; row < FlexGrid.Rows.Count; row++)
            {
                // Adds the row objects themselves, typed as the base class, so GetData hands the
                // caller the records the grid rows hold.
                GlobalDevEdittingData data = GetFlexGridEdittingData(row, blockNoIndex);
                if (data != null && data.DeviceCode != 0u)
                {
                    dataList.Add(data);
                }
            }
            return dataList;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
        }

        private void Cut_Click(object sender, EventArgs e)
        {
            // The grid copies the selection to the clipboard first; ExecuteClear then empties
            // those cells through the row records.
            FlexGrid.Copy();
            ExecuteClear(false);
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            // Copy and paste act only while the grid has focus.
            if (FlexGrid.Focused)
            {
                FlexGrid.Copy();
            }
        }

        /// <summary>
        /// Clears the selected cells or all cells
        /// </summary>
        private void ExecuteClear(bool isAll = false)
        {
            int topRow, bottomRow, leftCol;
            int rightCol = 0;

            // Uses the selection bounds, or, for a full clear, every data row from the device
            // column to the last column.
            if (!isAll)
            {
                CellRange selection = FlexGrid.Selection;
                topRow = selection.r1;
                bottomRow = selection.r2;
                leftCol = selection.c1;
                rightCol = selection.c2;
            }
            else
            {
                topRow = GlobalDevRow.Data;
                bottomRow = FlexGrid.Rows.Count - 1;
                leftCol = GlobalDevColType.DevName;
                rightCol = FlexGrid.Cols.Count - 1;
            }

            for (int row = topRow; row <= bottomRow; row++)
            {
                GlobalDevEdittingDataEx data = GetFlexGridEdittingData(row, m_BlockNoIndex);
                if (data != null)
                {
                    for (int col = leftCol; col <= rightCol; col++)
                    {
                        // Derived columns are skipped. Column 0 passes this test, but
                        // SetValueString has no case for it and returns false, so nothing changes.
                        // Each cleared cell goes through EditDataUpdate, which redisplays it and
                        // adjusts the totals.
                        if (CanInputCell(col))
                        {
                            EditDataUpdate(data, row, col, "");
                        }
                    }
                }
            }
            UpdateForm();
        }

        private void Paste_Click(object sender, EventArgs e)
        {
            if (FlexGrid.Focused)
            {
                // The paste text is laid over the grid from the current selection and applied row
                // by row, and then the whole form is refreshed once.
                List<PasteRowData> pasteDataList = GetPasteData();
                ExecutPaste(pasteDataList);
                UpdateForm();
            }
        }

        private void ExecutPaste(List<PasteRowData> pasteDataList)
        {
            int errorCounter = 0;

            foreach (PasteRowData rowData in pasteDataList)
            {
                // Rows are walked in list order, and the loop stops at the first row past the
                // grid's end.
                if (FlexGrid.Rows.Count <= rowData.Row)
                {
                    break;
                }

                foreach (PasteColData colData in rowData.ColDataList)
                {
                    // A column is marked for paste when it exists in the grid, is not fixed, and
                    // is editable in the current mode.
                    if (FlexGrid.Cols.Count > colData.Col && !IsFixedCell(rowData.Row, colData.Col) && CanPasteData(rowData.Row, colData))
                    {
                        colData.AllowPaste = true;
                    }
                }

                if (rowData.IsAllowPaste)
                {
                    PasteRowData checkRowData = rowData;
                    // Snapshot of the row before the paste, so UpdateDevice can subtract its old
                    // counts.
                    GlobalDevEdittingDataEx beforeData = new GlobalDevEdittingDataEx(GetFlexGridEdittingData(rowData.Row, m_BlockNoIndex));
                    GlobalDevEdittingDataEx afterData;
                    if (CheckPasteString(rowData.Row, ref checkRowData, out afterData, ref errorCounter))
                    {
                        // The checked copy replaces the row's record, and only the columns that
                        // took a value are redisplayed.
                        SetFlexGridEdittingData(rowData.Row, m_BlockNoIndex, afterData);
                        foreach (PasteColData colData in rowData.ColDataList)
                        {
                            if (colData.AllowPaste)
                            {
                                afterData.DispGridData(FlexGrid, rowData.Row, colData.Col, m_DevInputType);
                            }
                        }
                        // Totals are updated only when the row was stored.
                        UpdateDevice(beforeData, afterData);
                    }
                }
            }

            // One message covers all rejected values of the paste, shown after every row has been
            // tried.
            if (0 < errorCounter)
            {
                string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_ERR_PASTE), msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private bool CheckPasteString(int row, ref PasteRowData pasteRowData, out GlobalDevEdittingDataEx data, ref int errorCounter)
        {
            data = null;
            // Values are applied to a copy, so a row whose paste fails keeps its record untouched.
            GlobalDevEdittingDataEx currentData = GetFlexGridEdittingData(row, m_BlockNoIndex);
            if (currentData == null)
            {
                return false;
            }
            data = new GlobalDevEdittingDataEx(currentData);

            PasteColData retryColData = null;
            // Columns are applied in list order. A failure clears that column's paste flag and
            // counts one error.
            foreach (PasteColData colData in pasteRowData.ColDataList)
            {
                if (colData.AllowPaste)
                {
                    if (!SetValueString(ref data, colData.Col, colData.PasteString, true))
                    {
                        errorCounter = errorCounter + 1;
                        colData.AllowPaste = false;
                        // The first non-device column that fails is remembered and retried once,
                        // after the next column succeeds. In start/end mode, pasting begin 100 and
                        // last 200 into a row whose last number is 50: the begin fails
                        // CheckBeginNoCompare, last 200 is stored, the retried begin is compared
                        // against the new last number and passes, and the error count goes back
                        // down.
                        if (GlobalDevColType.DevName != colData.Col && retryColData == null)
                        {
                            retryColData = colData;
                        }
                    }
                    else if (retryColData != null && SetValueString(ref data, retryColData.Col, retryColData.PasteString, true))
                    {
                        retryColData.AllowPaste = true;
                        retryColData = null;
                        errorCounter = errorCounter - 1;
                    }
                }
            }
            // The result comes from the row's IsAllowPaste, after failed columns have been
            // unmarked.
            return pasteRowData.IsAllowPaste;
        }

        private bool SetValueString(ref GlobalDevEdittingDataEx data, int iCol, string szInputString, bool isPaste = false)
        {
            bool result = false;
            // Dispatches by column. The begin number also gets the current mode, which decides
            // whether points or the last number follow it. Any other column returns false.
            switch (iCol)
            {
                case GlobalDevColType.DevName:
                    result = data.SetDeviceName(szInputString, isPaste);
                    break;
                case GlobalDevColType.DevPoint:
                    result = data.SetPoint(szInputString, isPaste);
                    break;
                case GlobalDevColType.DevBegin:
                    result = data.SetBeginNo(szInputString, m_DevInputType, isPaste);
                    break;
                case GlobalDevColType.DevLast:
                    result = data.SetLastNo(szInputString, isPaste);
                    break;
            }
            return result;
        }

        private bool EditDataUpdate(GlobalDevEdittingDataEx data, int row, int col, string str)
        {
            // On success, only the edited column is redisplayed (into the open editor when that
            // column is being edited), and the totals move from the snapshot to the new state. On
            // failure neither happens here; FlexGrid_ValidateEdit updates the totals itself.
            GlobalDevEdittingDataEx beforeData = new GlobalDevEdittingDataEx(data);
            bool result = SetValueString(ref data, col, str, false);
            if (result)
            {
                data.DispGridData(FlexGrid, row, col, m_DevInputType);
                UpdateDevice(beforeData, data);
            }
            return result;
        }

        private List<PasteRowData> GetPasteData()
        {
            List<PasteRowData> pasteDataList = new List<PasteRowData>();
            string pasteText = string.Empty;
            try
            {
                // Missing text or an ExternalException from the clipboard gives an empty list, so
                // the paste does nothing.
                if (!ClipBoard.ContainsText())
                {
                    return pasteDataList;
                }
                pasteText = ClipBoard.GetText();
            }
            catch (ExternalException)
            {
                return pasteDataList;
            }

            // The points hold the column as X and the row as Y for CalcPasteRange.
            Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(pasteText, startPoint, endPoint, ref pasteDataList);
            return pasteDataList;
        }

        private bool CanPasteData(int row, PasteColData pasteData)
        {
            bool result = true;
            // Same rule as for typing: the derived column of the current mode refuses pasted
            // values, and the row is not consulted.
            if (!CanInputCell(pasteData.Col))
            {
                result = false;
            }
            return result;
        }

        private bool IsFixedCell(int row, int col)
        {
            bool result = false;
            // With one fixed row and one fixed column, only row 0 and column 0 count as fixed.
            if (col < FlexGrid.Cols.Fixed || row < FlexGrid.Rows.Fixed)
            {
                result = true;
            }
            return result;
        }

        private bool CanInputCell(int col)
        {
            // Maps the mode to its derived, read-only column: false (start/end) gives the points
            // column, true (points/start) the last number column. Every other column, the device
            // column included, can be typed in.
            Dictionary<bool, int> readOnlyCol = new Dictionary<bool, int>();
            readOnlyCol.Add(false, GlobalDevColType.DevPoint);
            readOnlyCol.Add(true, GlobalDevColType.DevLast);

            bool result = true;
            if (readOnlyCol[m_DevInputType] == col)
            {
                result = false;
            }
            return result;
        }

        private void Start_End_Click(object sender, EventArgs e)
        {
            // Each menu item switches the mode and then refreshes styles and editable columns
            // through UpdateForm.
            ChangeDevInputType(false);
            UpdateForm();
        }

        private void Points_Start_Click(object sender, EventArgs e)
        {
            ChangeDevInputType(true);
            UpdateForm();
        }

        /// <summary>
        /// Creates the header controls and the grid and wires every event handler; splitContainer
        /// and contextMenuStrip1 are not declared in this class and come from GuidanceDialog. Row
        /// counts, fixed rows and placeholder texts set here are replaced by BuildForm and
        /// InitialString, and MinimumSize takes the final size so the dialog cannot be made
        /// smaller.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReflectDevice = new System.Windows.Forms.Button();
            this.lblBlockNo = new System.Windows.Forms.Label();
            this.lblDeviceTotal = new System.Windows.Forms.Label();
            this.comboBlockNo = new System.Windows.Forms.ComboBox();
            this.lblDeviceTotalValue = new System.Windows.Forms.Label();
            this.groupFileSetting = new System.Windows.Forms.GroupBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.textFileName = new System.Windows.Forms.TextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.groupFileSetting.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.UseMnemonic | EditFlags.ExitOnLeftRightKeys | EditFlags.EditOnRequest;
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 15);
            this.FlexGrid.TabIndex = 11;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = TreeStyleFlags.Complete;
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyDownEdit += new KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseUp);
            // 
            // OK / Cancel
            // 
            this.OK.Click += new System.EventHandler(this.OK_Click);
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // btnReflectDevice
            // 
            this.btnReflectDevice.Location = new System.Drawing.Point(5, 5);
            this.btnReflectDevice.Size = new System.Drawing.Size(280, 28);
            this.btnReflectDevice.Name = "reflectDeviceSetting";
            this.btnReflectDevice.Text = "Reflect Device Setting";
            this.btnReflectDevice.TabIndex = 3;
            this.btnReflectDevice.Click += new System.EventHandler(this.btnReflectDevice_Click);
            // 
            // lblBlockNo
            // 
            this.lblBlockNo.Location = new System.Drawing.Point(5, 45);
            this.lblBlockNo.AutoSize = true;
            this.lblBlockNo.Name = "lblBlockNo";
            this.lblBlockNo.Text = "Tracking Block No.";
            this.lblBlockNo.TabIndex = 4;
            // 
            // comboBlockNo
            // 
            this.comboBlockNo.Location = new System.Drawing.Point(160, 40);
            this.comboBlockNo.Size = new System.Drawing.Size(124, 28);
            this.comboBlockNo.FormattingEnabled = true;
            this.comboBlockNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBlockNo.Name = "comboBlockNo";
            this.comboBlockNo.TabIndex = 5;
            this.comboBlockNo.SelectedIndexChanged += new System.EventHandler(this.comboBlockNo_SelectedIndexChanged);
            // 
            // lblDeviceTotal
            // 
            this.lblDeviceTotal.Location = new System.Drawing.Point(5, 70);
            this.lblDeviceTotal.AutoSize = true;
            this.lblDeviceTotal.Name = "lblDeviceTotal";
            this.lblDeviceTotal.Text = "Total Global Device Point";
            this.lblDeviceTotal.TabIndex = 6;
            // 
            // lblDeviceTotalValue
            // 
            this.lblDeviceTotalValue.Location = new System.Drawing.Point(153, 70);
            this.lblDeviceTotalValue.Size = new System.Drawing.Size(130, 20);
            this.lblDeviceTotalValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblDeviceTotalValue.Name = "lblDeviceTotalValue";
            this.lblDeviceTotalValue.Text = "xxxxxxx KWord";
            this.lblDeviceTotalValue.TabIndex = 7;
            // 
            // lblFileName
            // 
            this.lblFileName.Location = new System.Drawing.Point(5, 23);
            this.lblFileName.AutoSize = true;
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Text = "File Name";
            this.lblFileName.TabIndex = 9;
            // 
            // textFileName
            // 
            this.textFileName.Location = new System.Drawing.Point(90, 20);
            this.textFileName.Size = new System.Drawing.Size(125, 20);
            this.textFileName.Name = "textFileName";
            this.textFileName.Text = "xxxxxxxxxxxxxxxxxxxxxx";
            this.textFileName.MaxLength = 256;
            this.textFileName.TabIndex = 10;
            this.textFileName.GotFocus += new System.EventHandler(this.textFileName_GotFocus);
            this.textFileName.Validated += new System.EventHandler(this.textFileName_Validated);
            // 
            // groupFileSetting
            // 
            this.groupFileSetting.Location = new System.Drawing.Point(300, 45);
            this.groupFileSetting.Size = new System.Drawing.Size(250, 47);
            this.groupFileSetting.Name = "groupFileSetting";
            this.groupFileSetting.Text = "File Register File Setting";
            this.groupFileSetting.Controls.Add(this.lblFileName);
            this.groupFileSetting.Controls.Add(this.textFileName);
            this.groupFileSetting.TabIndex = 8;
            // 
            // panelHeader
            // 
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Size = new System.Drawing.Size(600, 300);
            this.groupFileSetting.Name = "panelHeader";
            this.panelHeader.Controls.Add(this.btnReflectDevice);
            this.panelHeader.Controls.Add(this.lblBlockNo);
            this.panelHeader.Controls.Add(this.comboBlockNo);
            this.panelHeader.Controls.Add(this.lblDeviceTotal);
            this.panelHeader.Controls.Add(this.lblDeviceTotalValue);
            this.panelHeader.Controls.Add(this.groupFileSetting);
            this.panelHeader.TabIndex = 2;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel.Controls.Add(this.panelHeader, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.FlexGrid, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(772, 217);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // context menu
            // 
            this.Cut.Click += new System.EventHandler(this.Cut_Click);
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            this.Paste.Click += new System.EventHandler(this.Paste_Click);
            this.Start_End.Click += new System.EventHandler(this.Start_End_Click);
            this.Points_Start.Click += new System.EventHandler(this.Points_Start_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.tableLayoutPanel);
            this.splitContainer.Size = new System.Drawing.Size(460, 240);
            this.splitContainer.SplitterDistance = 240;
            // 
            // GlobalDevRangeDialog
            // 
            this.ClientSize = new System.Drawing.Size(600, 550);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.Name = "GlobalDevRangeDialog";
            this.Shown += new System.EventHandler(this.GlobalDevRangeDialog_Shown);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupFileSetting.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.MinimumSize = this.Size;
            this.CancelButton = this.Cancel;
        }

        #region ï¿½\ï¿½ï¿½Ê‚Éï¿½ï¿½ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½X

        /// <summary>
        /// ï¿½Oï¿½ï¿½ï¿½[ï¿½oï¿½ï¿½ï¿½fï¿½oï¿½Cï¿½Xï¿½Gï¿½fï¿½Bï¿½bï¿½gï¿½fï¿½[ï¿½^
        /// </summary>
        public class GlobalDevInternalData 
        {
            /// <summary>
            /// ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½Wï¿½Xï¿½^ï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½iï¿½Kï¿½wï¿½ï¿½eï¿½Ç—ï¿½ï¿½@ï¿½\)
            /// </summary>
            public uint FileRegisterCount { get; set; }
            /// <summary>
            /// ï¿½rï¿½bï¿½gï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½iï¿½Kï¿½wï¿½ï¿½eï¿½Ç—ï¿½ï¿½@ï¿½\)
            /// </summary>
            public ulong BitTotal { get; set; }
            /// <summary>
            /// ï¿½ï¿½ï¿½[ï¿½hï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½iï¿½Kï¿½wï¿½ï¿½eï¿½Ç—ï¿½ï¿½@ï¿½\)
            /// </summary>
            public ulong WordTotal { get; set; }
            /// <summary>
            /// ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½Wï¿½Xï¿½^ï¿½Ì—pï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½
            /// </summary>
            public string FileName { get; set; }
            /// <summary>
            /// ï¿½pï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½ï¿½
            /// </summary>
            public GlobalDevInternalData()
            {
                //ï¿½ï¿½ï¿½ì¬ï¿½Ì‰ï¿½ï¿½Zï¿½ï¿½ï¿½ï¿½ï¿½sï¿½ï¿½
                FileRegisterCount = 0;
                // Totals start at zero and the name starts empty; UpdateBitAndWordCount and
                // UpdateFileRegisterCount then add row counts into these and subtract them.
                BitTotal = 0;
                WordTotal = 0;
                FileName = "";
            }

            /// <summary>
            /// ï¿½Síƒ‚ï¿½ï¿½ï¿½Tï¿½Cï¿½Ç—pï¿½Tï¿½Cï¿½Yï¿½ï¿½ï¿½æ“¾
            /// </summary>
            /// <remarks>ï¿½_ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½: ï¿½Ô‚ï¿½ï¿½lï¿½ÌP?</remarks>
            public ulong GetTotalSize()
            {
                // Words plus the bit total turned into 16-bit words: BitTotal / 16.0 goes through
                // CommonFunction.Ceiling with 0, so WordTotal 100 and BitTotal 20 give 100 plus
                // whatever that step makes of 1.25.
                return WordTotal + (ulong)Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(BitTotal / 16.0, 0);
            }
        };

        /// <summary>
        /// ï¿½Oï¿½ï¿½ï¿½[ï¿½oï¿½ï¿½ï¿½fï¿½oï¿½Cï¿½Xï¿½Óƒbï¿½Zï¿½[ï¿½Wï¿½\ï¿½ï¿½
        /// </summary>
        public class GlobalDevEdittingDataEx : GlobalDevEdittingData
        {
            #region ï¿½Qï¿½lï¿½fï¿½[ï¿½^

            /// <summary>
            /// Lookup tables shared by reference with the dialog. Initial or the copy constructor
            /// sets them, and Device, DeviceName and IsFileRegister cannot work until they are set.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, AttributeDevice> m_DeviceNameList;
            private System.Collections.Generic.Dictionary<uint, AttributeDevice> m_DeviceCodeList;
            
            #endregion
            #region ï¿½fï¿½[ï¿½^

                /// <summary>
                /// ï¿½ï¿½ï¿½rï¿½bï¿½g
                /// </summary>
                private bool isInputBeginNo;

            #endregion
            #region ï¿½ï¿½ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½X

                /// <summary>
                /// ï¿½oï¿½^-ï¿½Gï¿½ï¿½ï¿½[ID
                /// </summary>
                public enum ErrorCode
                {
                    /// <summary>ï¿½Gï¿½ï¿½ï¿½[ï¿½È‚ï¿½</summary>
                    Nothing,
                    /// <summary>ï¿½ÍˆÍŠO</summary>
                    OutofRange,
                    /// <summary>ï¿½Jï¿½nï¿½Ç‚İ‰ï¿½ï¿½Xï¿½ï¿½ï¿½Lï¿½ï¿½ï¿½ï¿½È‚ï¿½ï¿½ï¿½ï¿½ï¿½</summary>
                    GreaterThan,
                    /// <summary>ï¿½dï¿½ï¿½ï¿½ï¿½ÍˆÍŠOï¿½ï¿½ï¿½Gï¿½ï¿½ï¿½[</summary>
                    OverlapInTheRange,
                    /// <summary>ï¿½Ç‚İï¿½ï¿½İ‰ï¿½ï¿½ï¿½ï¿½È‚ï¿½</summary>
                    ZeroRange,
                    /// <summary>ï¿½ï¿½ï¿½Í‰Â”\ï¿½Åiï¿½È‰ï¿½ï¿½j</summary>
                    OutofRangePoint,
                };

                /// <summary>
                /// ï¿½Gï¿½Rï¿½[ï¿½hï¿½È‚ï¿½
                /// </summary>
                private ErrorCode errorCode;

                /// <summary>
                /// ï¿½ï¿½ï¿½ÍˆÍ‚Æ•ÏXï¿½É‚ï¿½ï¿½ï¿½Gï¿½ï¿½ï¿½[
                /// </summary>
                private ErrorCode combinationErrorCode;

            #endregion
            #region ï¿½ï¿½ï¿½ï¿½ï¿½Jï¿½ï¿½ï¿½ï¿½ï¿½\ï¿½bï¿½h

            /// <summary>
            /// ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½\ï¿½bï¿½h 
            /// </summary>
            public void Initial(System.Collections.Generic.Dictionary<string, AttributeDevice> devNameList, System.Collections.Generic.Dictionary<uint, AttributeDevice> devCodeList)
            {
                // Stores references, not copies, so every row of a dialog reads the same tables.
                m_DeviceNameList = devNameList;
                m_DeviceCodeList = devCodeList;
            }

            /// <summary>
            /// ï¿½pï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^
            /// </summary>
            public GlobalDevEdittingDataEx()
            {
                // Same rule as the copy constructor from base data below.
                if (DeviceCode > 0 && DevPoint > 0) isInputBeginNo = true;
            }
            /// <summary>
            /// ï¿½Rï¿½sï¿½[ï¿½pï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^
            /// </summary>
            public GlobalDevEdittingDataEx(GlobalDevEdittingData src)
                :base(src)
            {
                // isInputBeginNo is not part of the base data, so a record with a device code and
                // points is taken to have a begin number, which makes LastNo compute from the
                // begin number and points.
                if (DeviceCode > 0 && DevPoint > 0) isInputBeginNo = true;
            }
            /// <summary>
            /// ï¿½Rï¿½sï¿½[ï¿½pï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^
            /// </summary>
            public GlobalDevEdittingDataEx(GlobalDevEdittingDataEx src)
                : base(src as GlobalDevEdittingData)
            {
                // Copies the lookups, the begin flag and both error codes, so a snapshot matches
                // the row exactly; DevPoint and DispDevPointForCalc are set again from the source.
                m_DeviceNameList = src.m_DeviceNameList;
                m_DeviceCodeList = src.m_DeviceCodeList;
                isInputBeginNo = src.isInputBeginNo;
                errorCode = src.errorCode;
                combinationErrorCode = src.combinationErrorCode;
                DevPoint = src.DevPoint;
                DispDevPointForCalc = src.DispDevPointForCalc;
            }
            /// <summary>
            /// ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½ï¿½
            /// </summary>
            public AttributeDevice Device
            {
                // Throws KeyNotFoundException for a code that is not in the table.
                get { return m_DeviceCodeList[DeviceCode]; }
            }

            /// <summary>
            /// ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½\ï¿½Nï¿½ï¿½ï¿½X
            /// </summary>
            public string DeviceName
            {
                get { return m_DeviceCodeList[DeviceCode].Name; }
                // The setter changes the code only, leaving the numbers as they are, and throws
                // for an unknown name; SetDeviceName checks the name first.
                set { DeviceCode = m_DeviceNameList[value].Code; }
            }

            /// <summary>
            /// ï¿½ÅIï¿½Ô’n
            /// </summary>
            public uint LastNo
            {
                get
                {
                    // With a begin number, the last number comes from CalcLastNo(begin, points),
                    // and a result above uint.MaxValue falls back to DevPoint. Without a begin
                    // number, DevPoint itself holds the last number typed in start/end mode and is
                    // returned as is.
                    if (isInputBeginNo == true && DevPoint > 0)
                    {
                        ulong tmpLastNo = Device.CalcLastNo(this.DevBeginNo, this.DevPoint);
                        if (((ulong)uint.MaxValue) < tmpLastNo)
                        {
                            return DevPoint;
                        }
                        else
                        {
                            return (uint)tmpLastNo;
                        }
                    }
                    return DevPoint;
                }
            }

            /// <summary>
            /// ï¿½_
            /// </summary>
            public ErrorCode ErrorStatus
            {
                // The outcome of the latest setter call; each setter resets it to Nothing first.
                get {return errorCode; }
            }

            /// <summary>
            /// ï¿½ï¿½ï¿½Í‚ï¿½Zï¿½ï¿½ï¿½ï¿½
            /// </summary>
            public ErrorCode CombinationErrorStatus
            {
                // Set by CheckRange, CheckOverlap and CheckEmpty, and reset when the device
                // changes; UpdateFlexGridCell paints the row as an error while it is not Nothing.
                get { return combinationErrorCode; }
            }

            /// <summary>
            /// ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½Wï¿½Xï¿½^
            /// </summary>
            public bool IsFileRegister
            {
                get { return m_DeviceCodeList[DeviceCode].IsFileRegister; }
            }

            /// <summary>
            /// ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½ï¿½ï¿½ï¿½Ìİ’ï¿½
            /// </summary>
            /// <param name="val">ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½ï¿½ï¿½</param>
            public bool SetDeviceName(string str, bool isPaste = false)
            {
                // Trims the name first. An unknown name returns false with errorCode still
                // Nothing, and the record is unchanged.
                bool result = true;
                errorCode = ErrorCode.Nothing;
                str = str.Trim();

                if (m_DeviceNameList.ContainsKey(str) == false)
                {
                    return false;
                }
                //ï¿½fï¿½oï¿½Cï¿½Xï¿½Ì‚ï¿½ï¿½
                AttributeDevice newDevice = m_DeviceNameList[str];

                //ï¿½fï¿½oï¿½Cï¿½Xï¿½ï¿½ï¿½ÏX
                if (str != DeviceName)
                {
                    //ï¿½ì¬ï¿½ï¿½ï¿½Ìƒfï¿½oï¿½Cï¿½Xï¿½É‚ï¿½"0"ï¿½ğ“ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Æ‚ï¿½ï¿½Í 
                    //ï¿½ï¿½ï¿½rï¿½bï¿½gï¿½ÌƒGï¿½ï¿½ï¿½[ï¿½ğ³‚µ‚ï¿½ï¿½Oï¿½ï¿½ï¿½tï¿½Hï¿½[ï¿½Gï¿½fï¿½Bï¿½gï¿½Å“ï¿½ï¿½É‚ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½×‚ï¿½ï¿½È‚ï¿½ï¿½ï¿½ï¿½Ä“ï¿½ï¿½ï¿½Ï‚İ‚Æ‚ï¿½ï¿½ï¿½ï¿½Ä‚ï¿½ï¿½é‚½ï¿½ï¿½
                    SetPoint(string.Empty, false);
                    // Together with the SetPoint call above, a new device empties the points and
                    // the begin number (DevPoint 0, isInputBeginNo false) before any check. A
                    // rejected new name therefore still leaves the row without numbers, and after
                    // this clearing only the ZeroRange check below can fail.
                    SetBeginNo(string.Empty, true, false);
                    errorCode = ErrorCode.Nothing;
                    combinationErrorCode = ErrorCode.Nothing;
                }

                //ï¿½ï¿½ï¿½ï¿½ï¿½fï¿½oï¿½Cï¿½Xï¿½Ì”ÍˆÍ‚ï¿½ï¿½ï¿½ï¿½eï¿½ï¿½ï¿½ğ’´‚ï¿½ï¿½ÄAï¿½ï¿½ß‚é‘‹Åƒpï¿½ï¿½ï¿½[ï¿½^ï¿½Gï¿½fï¿½Bï¿½bï¿½gï¿½ï¿½ï¿½Ë‚ï¿½ï¿½Ä‚ï¿½ï¿½é‚©
                if (isInputBeginNo == true && DevBeginNo < newDevice.StartNo)
                {
                    errorCode = ErrorCode.OutofRange;
                    result = false;
                }
                //ï¿½ç‚­ï¿½ï¿½ï¿½Èƒfï¿½oï¿½Cï¿½Xï¿½É•ÏXï¿½ï¿½ï¿½ï¿½ï¿½Æ‚ï¿½ï¿½ÍAï¿½Û‚ÊƒGï¿½ï¿½ï¿½[ï¿½É‚È‚é‚½ï¿½ß‚ï¿½ï¿½ï¿½ï¿½İ–ï¿½ï¿½ï¿½
                else if (newDevice.Point == 0)
                {
                    errorCode = ErrorCode.ZeroRange;
                    result = false;
                }
                //ï¿½Vï¿½ï¿½ï¿½ï¿½ï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“_ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½È‚ï¿½ï¿½ï¿½ï¿½ï¿½
                else if (DevPoint > newDevice.Point)
                {
                    errorCode = ErrorCode.OutofRangePoint;
                    result = false;
                }
                //ï¿½ï¿½xï¿½nï¿½_ï¿½ÅÅIï¿½Ô’nï¿½Å‚Íƒfï¿½oï¿½Cï¿½Xï¿½Ì‘å‚«ï¿½ï¿½ï¿½Ìİ’ï¿½â‚ß‚Äï¿½
                else if (DevBeginNo > newDevice.Point - 1)
                {
                    errorCode = ErrorCode.OutofRange;
                    result = false;
                }
                //ï¿½ÅIï¿½Ô’nï¿½Å‚Íƒfï¿½oï¿½Cï¿½Xï¿½Ì‘å‚«ï¿½ï¿½ï¿½Ìİ’ï¿½â‚ß‚ï¿½
                else if (LastNo > newDevice.Point - 1)
                {
                    errorCode = ErrorCode.OutofRange;
                    result = false;
                }
                else
                {
                    // Only a name that passes every check changes the code.
                    DeviceName = str;
                    errorCode = ErrorCode.Nothing;
                    result = true;
                }
                return result;
            }

            /// <summary>
            /// ï¿½_ï¿½Ìİ’ï¿½
            /// </summary>
            /// <param name="val">ï¿½_ï¿½ï¿½</param>
            public bool SetPoint(string str, bool isPaste = false)
            {
                bool result = true;
                uint tmp = 0;
                errorCode = ErrorCode.Nothing;

                //ï¿½_ï¿½Ìİ’ï¿½
                if (uint.TryParse(str, out tmp))
                {
                    //ï¿½İ’lï¿½ÍˆÍƒ`???ï¿½bï¿½N
                    if (tmp < 1)
                    {//ï¿½ÍˆÍŠOï¿½ÌêŒ
                        // Zero points are refused; the text is parsed as a plain decimal number.
                        errorCode = ErrorCode.OutofRangePoint;
                        result = false;
                    }

                    //ï¿½Lï¿½ï¿½???Ì”{ï¿½ï¿½ï¿½Tï¿½Jï¿½ï¿½???bï¿½Ä‚ï¿½ÈŠKï¿½ÅŒJï¿½è•Ô‚ï¿½
                    if (result == true && RevisionUnit(GlobalDevColType.DevPoint, ref tmp) == false)
                    {
                        // RevisionUnit rounds the points up to a multiple of the device Unit and
                        // reports the change: with Unit 16, 20 becomes 32 and 32 stays. It fails
                        // only when the rounding overflows uint.
                        errorCode = ErrorCode.OutofRangePoint;
                        result = false;
                    }

                    //ï¿½ÅIï¿½Ô’nï¿½ï¿½ï¿½Lï¿½Ö‚Ríœ–â‚¢‡‚ï¿½ï¿½ï¿½ï¿½ÉAï¿½ï¿½ï¿½ï¿½ï¿½Å‚ï¿½ï¿½ï¿½ÍˆÍ‚ğ’´‚ï¿½ï¿½Ä‚ï¿½ï¿½È‚ï¿½ï¿½ï¿½ï¿½mï¿½Fï¿½ï¿½ï¿½ï¿½
                    ulong tmpLastNo = 0;
                    // With a begin number, the last number these points would give is computed;
                    // without one, tmpLastNo stays 0.
                    if (result == true && isInputBeginNo == true)
                    {
                        tmpLastNo = Device.CalcLastNo(DevBeginNo, tmp);
                    }
                    // A last number beyond uint range is refused.
                    if (((ulong)uint.MaxValue) < tmpLastNo)
                    {
                        errorCode = ErrorCode.OutofRangePoint;
                        result = false;
                    }

                    // Points must not exceed the device's Point, and the computed last number must
                    // stay below it.
                    if (result == true)
                    {
                        //ï¿½İ’lï¿½ÍˆÍ‚ï¿½ï¿½ï¿½
                        if (tmp > Device.Point || tmpLastNo >= Device.Point)
                        {
                            errorCode = ErrorCode.OutofRangePoint;
                            result = false;
                        }
                    }

                    //ï¿½İ’è³ï¿½ï¿½
                    if (result == true)
                    {
                        // DevPoint and DispDevPointForCalc, which GetBitAndWordCount counts from,
                        // change together.
                        DevPoint = tmp;

                        DispDevPointForCalc = DevPoint;

                        errorCode = ErrorCode.Nothing;
                        result = true;
                    }
                }
                else
                {
                    // For unparsable text, typing clears the points, and a paste clears them only
                    // for an empty string; any non-empty text fails. Typing "abc" empties the
                    // value and reports an error, pasting "abc" keeps it and reports an error, and
                    // an empty string clears it with success.
                    if (isPaste == false || string.IsNullOrEmpty(str) == true)
                    {
                        DevPoint = 0;

                        DispDevPointForCalc = DevPoint;
                    }
                    //ï¿½ï¿½ï¿½ÍƒGï¿½ï¿½ï¿½[ï¿½Åiï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½í•¶ï¿½ï¿½ï¿½ÌêŒï¿½Í•ÏXï¿½È‚ï¿½ï¿½j
                    if (string.IsNullOrEmpty(str) == false)
                    {
                        errorCode = ErrorCode.OutofRangePoint;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½Jï¿½nï¿½Ôï¿½ï¿½Ìİ’ï¿½
            /// </summary>
            /// <param name="str">ï¿½Jï¿½nï¿½Ôï¿½</param>
            /// <param name="canEditPoint">ï¿½_ï¿½ÌƒIï¿½vï¿½V????ï¿½</param>
            /// <param name="isPaste">ï¿½\ï¿½ï¿½ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½È‚ï¿½</param>
            public bool SetBeginNo(string str, bool canEditPoint, bool isPaste = false)
            {
                bool result = true;
                errorCode = ErrorCode.Nothing;

                //ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Íï¿½ï¿½ï¿½ï¿½ÒƒGï¿½fï¿½Bï¿½bï¿½gï¿½{???bï¿½Nï¿½Xï¿½Ì•ÏX
                if(Array.Exists(str.ToCharArray(), ch => Char.IsControl(ch)) == true)
                {
                    // Text with control characters is refused before parsing.
                    errorCode = ErrorCode.OutofRange;
                    return false;
                }

                // Parsed with the device's NumberStyle, so the begin number is read in the
                // device's radix. RevisionUnit then rounds it up to a multiple of Unit: a value of
                // 19 with Unit 16 becomes 32.
                uint tmp = 0;
                //ï¿½Jï¿½nï¿½Ôï¿½ï¿½ÌİŠ^ï¿½n
                if (uint.TryParse(str, Device.NumberStyle, null, out tmp))
                {
                    //ï¿½Iï¿½vï¿½V????ï¿½ï¿½ï¿½ÉˆÍ‚Ü‚ï¿½Ü•â³‚ï¿½ï¿½ï¿½×ï¿½ï¿½ï¿½
                    if (RevisionUnit(GlobalDevColType.DevBegin, ref tmp) == false)
                    {
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }

                    //ï¿½ï¿½ï¿½Í”ÍˆÍ”ï¿½?ï¿½?ï¿½bï¿½N
                    if (result == true)
                    {
                        // In start/end mode, a begin number above the current last number fails
                        // with GreaterThan; CheckBeginNoRange then tests the range.
                        result = CheckBeginNoCompare(tmp, canEditPoint);
                    }

                    //ï¿½ï¿½ï¿½Í”ÍˆÍƒ`???ï¿½bï¿½N
                    if (result == true)
                    {
                        result = CheckBeginNoRange(tmp, canEditPoint);
                    }

                    //ï¿½İ’è³ï¿½ï¿½ï¿½
                    if (result == true)
                    {
                        //ï¿½_ï¿½Ìİ’ï¿½ï¿½×‚Xï¿½Pï¿½Iï¿½ï¿½ï¿½ÍŠJï¿½nï¿½Ç‚İ‰ï¿½
                        uint preNo = DevBeginNo;
                        // The old begin number and flag are kept, so the last number can stay
                        // fixed in start/end mode.
                        bool preIsInputBeginNo = isInputBeginNo;

                        DevBeginNo = tmp;
                        isInputBeginNo = true;

                        //ï¿½_ï¿½ï¿½ï¿½ÅIï¿½ï¿½ï¿½Ç‚İ‚Ìê‡ï¿½ÍŠJï¿½nï¿½Ç‚İ‰ï¿½ï¿½ï¿½ï¿½ß‚ï¿½ï¿½Ä“_ï¿½ï¿½ï¿½ï¿½ï¿½Xï¿½V
                        if(canEditPoint == false && DevPoint > 0)
                        {
                            if(preIsInputBeginNo == true)
                            {
                                // With an earlier begin number, the points change by the begin's
                                // shift, so begin + points stays the same: begin 10 with 90 points
                                // moved to begin 20 gives 80 points. The uint subtraction may
                                // wrap, and the addition wraps back.
                                DevPoint = DevPoint + (preNo - tmp);

                                DispDevPointForCalc = DevPoint;
                            }
                            else
                            {
                                // Without an earlier begin number, DevPoint held the last number
                                // and DevBeginNo is 0 after a clear, so this turns it into a
                                // count: last 99 with begin 10 gives 99 + (0 - 10) + 1 = 90.
                                DevPoint = DevPoint + (preNo - tmp) + 1;

                                DispDevPointForCalc = DevPoint;
                            }
                        }
                    }
                }
                else
                {
                    if (isPaste == false || string.IsNullOrEmpty(str) == true)
                    {
                        //ï¿½Jï¿½nï¿½Ôï¿½ï¿½Ìİ’ï¿½ÍƒNï¿½ï¿½ï¿½A
                        uint lastNo = LastNo;
                        // LastNo is read while isInputBeginNo is still set, because its value
                        // depends on that flag.
                        DevBeginNo = 0;
                        isInputBeginNo = false;

                        //ï¿½ï¿½ï¿½Íï¿½xï¿½nï¿½_=ÅIï¿½ï¿½ï¿½È‚Ì‚Å“_ï¿½ï¿½ï¿½ï¿½ï¿½xï¿½ï¿½ï¿½ï¿½ï¿½İ’ï¿½
                        if (canEditPoint == false)
                        {
                            // In start/end mode the last number moves into DevPoint, matching
                            // LastNo's rule for rows without a begin number. DispDevPointForCalc
                            // is zeroed, and GetBitAndWordCount counts from that field.
                            DevPoint = lastNo;

                            DispDevPointForCalc = 0;
                        }
                    }
                    //ï¿½ï¿½ï¿½ÍƒGï¿½ï¿½ï¿½[ï¿½Åiï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½íƒ‚ï¿½[ï¿½hï¿½ï¿½ï¿½Ìêï¿½Í•ÏXï¿½È‚ï¿½ï¿½j
                    if (string.IsNullOrEmpty(str) == false)
                    {
                        // Unparsable text is treated as in SetPoint, with OutofRange as the code.
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½ÍˆÍƒ`???ï¿½bï¿½N
            /// </summary>
            /// <param name="val"></param>
            /// <param name="canEditPoint"></param>
            /// <returns></returns>
            private bool CheckBeginNoRange(uint val, bool canEditPoint)
            {
                // IsOutofRange returns true when the value lies in the device's range; with points
                // present, the derived end is tested as well.
                bool result = IsOutofRange(val);
                if (result == true)
                {
                    if (DevPoint > 0)
                    {
                        if (canEditPoint == true)
                        {
                            // Points/start mode: the last number from this begin number and the
                            // points must fit in uint and also lie in range.
                            ulong tmp = Device.CalcLastNo(val, DevPoint);
                            if (((ulong)uint.MaxValue) < tmp)
                            {
                                errorCode = ErrorCode.OutofRange;
                                result = false;
                            }

                            if (result == true)
                            {
                                result = IsOutofRange((uint)tmp);
                            }
                        }
                        else
                        {
                            // Start/end mode: the points from this begin number to the current
                            // last number must fit in uint and must not exceed the device's Point.
                            ulong tmp = Device.CalcPoint(val, LastNo);
                            if (((ulong)uint.MaxValue) < tmp)
                            {
                                errorCode = ErrorCode.OutofRange;
                                result = false;
                            }

                            if (result == true)
                            {
                                if (Device.Point < (uint)tmp)
                                {
                                    errorCode = ErrorCode.OutofRange;
                                    result = false;
                                }
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½ï¿½ï¿½Í”ÍˆÍ”ï¿½?ï¿½?ï¿½bï¿½N
            /// </summary>
            /// <param name="val"></param>
            /// <param name="canEditPoint"></param>
            /// <returns></returns>
            private bool CheckBeginNoCompare(uint val, bool canEditPoint)
            {
                // Applies only in start/end mode with points present: last 99 and begin 100 give
                // GreaterThan.
                bool result = true;
                if (canEditPoint == false && DevPoint > 0)
                {
                    uint lastNo = LastNo;
                    if (val > lastNo)
                    {
                        errorCode = ErrorCode.GreaterThan;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½ÅIï¿½Ô’n?Ý’ï¿½
            /// </summary>
            /// <param name="val">ï¿½ÅIï¿½Ô’n?fï¿½[ï¿½^</param>
            public bool SetLastNo(string str, bool isPaste = false)
            {
                bool result = true;
                errorCode = ErrorCode.Nothing;

                //ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½Íï¿½ï¿½ï¿½ï¿½ÒƒGï¿½fï¿½Bï¿½bï¿½gï¿½{???bï¿½Nï¿½Xï¿½Ì•ÏX
                if (Array.Exists(str.ToCharArray(), ch => Char.IsControl(ch)) == true)
                {
                    // Same control character rule as SetBeginNo.
                    errorCode = ErrorCode.OutofRange;
                    return false;
                }

                uint tmp = 0;

                //ï¿½ÅIï¿½Ô’n?
                if (uint.TryParse(str, Device.NumberStyle,null, out tmp))
                {
                    ulong tmpPoint = 0;

                    //ï¿½Iï¿½vï¿½V????ï¿½ï¿½ï¿½ÉˆÍ‚Ü‚ï¿½Ü•â³‚ï¿½ï¿½ï¿½×ï¿½ï¿½ï¿½
                    if(RevisionUnit(GlobalDevColType.DevLast, ref tmp) == false)
                    {
                        // For the last number, RevisionUnit wants one below a multiple of Unit:
                        // with Unit 16, 20 becomes 31 and 31 stays; with Unit 1 every value
                        // passes.
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }

                    //ï¿½ï¿½ï¿½Í”ÍˆÍ”ï¿½?ï¿½?ï¿½bï¿½N
                    if (result == true)
                    {
                        // A last number below the begin number fails with GreaterThan.
                        result = CheckLastNoCompare(tmp);
                    }

                    if (isInputBeginNo == true && result == true)
                    {
                        // With a begin number, the stored value is the point count from CalcPoint.
                        // Without one, the last number itself goes into DevPoint, which is the
                        // form LastNo reads back.
                        tmpPoint = Device.CalcPoint(DevBeginNo, tmp);
                    }
                    else
                    {
                        tmpPoint = tmp;
                    }

                    //ï¿½İ’lï¿½ÍˆÍƒ`???ï¿½bï¿½N
                    if (((ulong)uint.MaxValue) < tmpPoint)
                    {
                        // An overflowing count is reported only if nothing failed before, so an
                        // earlier error code stays.
                        if (result == true)
                        {
                            errorCode = ErrorCode.OutofRange;
                            result = false;
                        }
                    }

                    if (result == true)
                    {
                        // The last number must lie in the device's range.
                        result = IsOutofRange(tmp);
                    }

                    //ï¿½İ’è³ï¿½ï¿½
                    if (result == true)
                    {
                        DevPoint = (uint)tmpPoint;

                        DispDevPointForCalc = DevPoint;
                    }
                }
                else
                {
                    // Unparsable text is treated as in SetPoint, with OutofRange as the code.
                    if (isPaste == false || string.IsNullOrEmpty(str) == true)
                    {
                        //ï¿½ÅIï¿½Ô’n?ÍƒNï¿½ï¿½ï¿½A
                        DevPoint = 0;

                        DispDevPointForCalc = DevPoint;
                    }
                    //ï¿½ï¿½ï¿½ÍƒGï¿½ï¿½ï¿½[ï¿½Åiï¿½Lï¿½ï¿½ï¿½ï¿½ï¿½ï¿½ï¿½í•¶ï¿½ï¿½ï¿½ÌêŒï¿½Í•ÏXï¿½È‚ï¿½ï¿½j
                    if (string.IsNullOrEmpty(str) == false)
                    {
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½ÍˆÍƒ`???ï¿½bï¿½N
            /// </summary>
            /// <param name="val"></param>
            /// <returns></returns>
            private bool CheckLastNoCompare(uint val)
            {
                bool result = true;
                if (isInputBeginNo == true && DevBeginNo > val)
                {
                    errorCode = ErrorCode.GreaterThan;
                    result = false;
                }
                return result;
            }

            /// <summary>
            /// ï¿½ÍˆÍŠO`???ï¿½bï¿½N
            /// </summary>
            /// <param name="val">ï¿½ÅIï¿½Ô’nï¿½Ü‚ï¿½ï¿½ÍŠJï¿½nï¿½Ôï¿½</param>
            /// <returns>ï¿½ÍˆÍŠOï¿½È‚ç–³ï¿½Gï¿½ï¿½ï¿½[ï¿½Bï¿½ÍˆÍŠOï¿½È‚ï¿½{ï¿½È‚ï¿½</returns>
            private bool IsOutofRange(uint val)
            {
                // Returns true when val passes. For a nonzero device code, a zero Point gives
                // ZeroRange before the range test, and StartNo to LastNo is inclusive: with 0 and
                // 1023, 1023 passes and 1024 fails. With DeviceCode 0, only the upper bound of
                // that code's device is checked.
                bool result = true;
                if (DeviceCode != 0)
                {
                    //ï¿½çˆšï¿½É•ÏXï¿½ï¿½ï¿½ï¿½ï¿½ê‡ï¿½ÍAï¿½Û‚ÊƒGï¿½ï¿½ï¿½[ï¿½É‚È‚ï¿½Ì‚Å”ÍˆÍ”ï¿½?ï¿½?ï¿½bï¿½Nï¿½Oï¿½ÉƒGï¿½ï¿½ï¿½[
                    if (Device.Point == 0)
                    {
                        errorCode = ErrorCode.ZeroRange;
                        result = false;
                    }
                    else if (val < Device.StartNo || val > Device.LastNo)
                    {
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }
                }
                else
                {
                    if (val > Device.LastNo)
                    {
                        errorCode = ErrorCode.OutofRange;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½Iï¿½vï¿½V????ï¿½ï¿½ï¿½ÉˆÍ‚Ü‚ï¿½Ü•â³‚ï¿½ï¿½ï¿½×ï¿½ï¿½ï¿½
            /// </summary>
            /// <param name="colType"></param>
            /// <param name="val"></param>
            /// <returns></returns>
            private bool RevisionUnit(int colType, ref uint val)
            {
                bool result = true;
                // A record without a device code is not adjusted.
                if (DeviceCode != 0)
                {
                    uint targetVal = 0;
                    uint subVal = 0;
                    string targetName = "";
                    String notifyFormat = "";
                    // For each column, targetVal is the remainder val % Unit must have, and subVal
                    // is taken off the rounded value. Points and begin numbers must be multiples
                    // of Unit, and last numbers one below a multiple. An unknown column returns
                    // false.
                    switch (colType)
                    {
                        //ï¿½_
                        case GlobalDevColType.DevPoint:
                            targetVal = 0;
                            subVal = 0;
                            notifyFormat = "G";
                            targetName = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_REVISEPOINT);
                            break;
                        //ï¿½Jï¿½nï¿½Ôï¿½
                        case GlobalDevColType.DevBegin:
                            targetVal = 0;
                            subVal = 0;
                            notifyFormat = Device.Format;
                            targetName = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_REVISEBEGINNO);
                            break;
                        //ï¿½ÅIï¿½Ô’n
                        case GlobalDevColType.DevLast:
                            targetVal = (uint)(Device.Unit - 1);
                            subVal = 1;
                            notifyFormat = Device.Format;
                            targetName = StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_REVISELASTNO);
                            break;
                        default:
                            return false;
                    }

                    //ï¿½Iï¿½vï¿½V????ï¿½ï¿½ï¿½É‡ï¿½ï¿½ï¿½È‚ï¿½ï¿½ê‡ï¿½Jï¿½ï¿½ï¿½Aï¿½bï¿½ï¿½ï¿½È‚ï¿½
                    if (targetVal != (val % Device.Unit))
                    {
                        try
                        {
                            // Rounds up to the next value with the wanted remainder: (val / Unit)
                            // * Unit + Unit - subVal. The checked context makes an overflow throw
                            // before val is assigned, so val keeps its value and false is returned
                            // without a message.
                            val = checked((val / Device.Unit) * Device.Unit + Device.Unit - subVal);

                            //ï¿½ï¿½ï¿½[ï¿½Uï¿½ÉŒxï¿½ï¿½
                            string msgTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_MSGBOX_ATTENTION);
                            // The message names the device, the column and the Unit, and shows the
                            // adjusted value as decimal for points and in the device's Format
                            // otherwise.
                            String closeMessage = String.Format(StringResource.Instance.GetString(GXW3StringID.IDS_GLOBALDEVRANGEDIALOG_REVISEDVALUE), Device.Name, targetName, Device.Unit.ToString(), val.ToString(notifyFormat));
                            MessageBox.Show(closeMessage, msgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        //ï¿½Åiï¿½İ–ï¿½ï¿½ï¿½ï¿½Ä‚Íï¿½ï¿½Ì“İ’lï¿½ÅÅIï¿½Ô’nï¿½Ü‚ï¿½Ü‚Èj
                        catch (OverflowException)
                        {
                            result = false;
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½rï¿½bï¿½gï¿½fï¿½oï¿½Cï¿½Xï¿½^ï¿½ï¿½ï¿½[ï¿½hï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½æ“¾
            /// </summary>
            /// <param name="bitCount">ï¿½rï¿½bï¿½gï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½ï¿½Ô‚ï¿½</param>
            /// <param name="wordCount">ï¿½ï¿½ï¿½[ï¿½hï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½ï¿½Ô‚ï¿½</param>
            public void GetBitAndWordCount(out uint bitCount, out uint wordCount)
            {
                bitCount = 0;
                wordCount = 0;

                // Both counts stay 0 without a device code, and both come from
                // DispDevPointForCalc. LotPoint 1 counts each point as one bit. Otherwise each
                // point takes LotPoint / 16 words, and HaveBitDevice adds two bits per point:
                // LotPoint 32 with 10 points gives 20 words, plus 20 bits with HaveBitDevice.
                if (DeviceCode != 0)
                {
                    //ï¿½tï¿½@ï¿½Cï¿½ï¿½ï¿½ï¿½ï¿½Wï¿½Xï¿½^ï¿½ÍŒÂ”ï¿½1
                    if (Device.LotPoint == 1)
                    {
                        //ï¿½{ï¿½ï¿½ï¿½Ì‚ï¿½ï¿½ï¿½17ï¿½È‰ï¿½ï¿½È‚ç”’ï¿½[ï¿½vï¿½ï¿½ï¿½ï¿½Ê‚ÌŒvï¿½Zï¿½Ì‚ÖIï¿½ï¿½
                        bitCount = DispDevPointForCalc;
                    }
                    else
                    {
                        //ï¿½ï¿½ï¿½[ï¿½hï¿½fï¿½oï¿½Cï¿½Xï¿½Ì“oï¿½^ï¿½_ï¿½ï¿½ï¿½{ï¿½ÅŒvï¿½Z
                        uint bitCalcPoint = (uint)(Device.LotPoint / 16);
                        wordCount = DispDevPointForCalc * bitCalcPoint;

                        if (Device.HaveBitDevice == true)
                        {
                            bitCount += DispDevPointForCalc * 2;
                        }
                    }
                }
            }

            /// <summary>
            /// ï¿½Gï¿½fï¿½Bï¿½bï¿½gï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½Äï¿½ï¿½[ï¿½Gï¿½ï¿½ï¿½gï¿½Aeï¿½fï¿½[ï¿½^ï¿½ï¿½ï¿½Î‚ï¿½ï¿½Íƒ}ï¿½Xï¿½Nï¿½ï¿½ï¿½[ï¿½hï¿½p
            /// </summary>
            /// <param name="grid">ï¿½tï¿½Hï¿½[ï¿½ï¿½</param>
            /// <param name="row">ï¿½ï¿½</param>
            /// <param name="col">ï¿½ï¿½</param>
            /// <param name="canEditPoint">ï¿½_ï¿½ï¿½ï¿½Gï¿½fï¿½Bï¿½bï¿½gï¿½Éİ’è‰ï¿½</param>
            /// <returns>ï¿½`ï¿½Fï¿½bï¿½NYes</returns>
            public bool DispGridData(C1.Win.C1FlexGrid.C1FlexGrid grid, int row, int col, bool canEditPoint)
            {
                // Writes the device name, then each number column. A value goes into the open
                // editor instead of the grid cell when col names that column, so a value adjusted
                // by a setter replaces the typed text.
                bool result = true;
                grid[row, GlobalDevColType.DevName] = DeviceName;

                // Points are shown in points/start mode, or in start/end mode once a begin number
                // exists, since without one DevPoint holds a last number.
                if (DevPoint > 0 && (canEditPoint == true || (canEditPoint == false && isInputBeginNo == true)))
                {
                    //ï¿½ï¿½ï¿½ÍƒGï¿½fï¿½Bï¿½^cellï¿½Éİ’è‚·ï¿½ï¿½
                    if (grid.Editor != null && GlobalDevColType.DevPoint == col)
                    {
                        grid.Editor.Text = DevPoint.ToString();
                    }
                    //ï¿½Oï¿½ï¿½ï¿½bï¿½hcellï¿½Éİ’è‚·ï¿½ï¿½
                    else
                    {
                        grid[row, GlobalDevColType.DevPoint] = DevPoint.ToString();
                    }
                }
                else
                {
                    grid[row, GlobalDevColType.DevPoint] = "";
                }

                // The begin number is shown, in the device's Format, once one has been set.
                if (isInputBeginNo == true)
                {
                    //ï¿½ï¿½ï¿½ÍƒGï¿½fï¿½Bï¿½^cellï¿½Éİ’è‚·ï¿½ï¿½
                    if (grid.Editor != null && GlobalDevColType.DevBegin == col)
                    {
                        grid.Editor.Text = DevBeginNo.ToString(Device.Format);
                    }
                    //ï¿½Oï¿½ï¿½ï¿½bï¿½hcellï¿½Éİ’è‚·ï¿½ï¿½
                    else
                    {
                        grid[row, GlobalDevColType.DevBegin] = DevBeginNo.ToString(Device.Format);
                    }
                }
                else
                {
                    grid[row, GlobalDevColType.DevBegin] = "";
                }

                // The last number is shown when it can be derived: from begin and points in
                // points/start mode, or from any nonzero DevPoint in start/end mode, where LastNo
                // falls back to DevPoint.
                if ((canEditPoint == true && DevPoint > 0 && isInputBeginNo == true) || (canEditPoint == false && DevPoint > 0))
                {
                    //ï¿½ï¿½ï¿½ÍƒGï¿½fï¿½Bï¿½^cellï¿½Éİ’è‚·ï¿½ï¿½
                    if (grid.Editor != null && GlobalDevColType.DevLast == col)
                    {
                        grid.Editor.Text = LastNo.ToString(Device.Format);
                    }
                    //ï¿½Oï¿½ï¿½ï¿½bï¿½hcellï¿½Éİ’è‚·ï¿½ï¿½
                    else
                    {
                        grid[row, GlobalDevColType.DevLast] = LastNo.ToString(Device.Format);
                    }
                }
                else
                {
                    grid[row, GlobalDevColType.DevLast] = "";
                }
                // Returns true on every path.
                return result;
            }

            /// <summary>
            /// ï¿½Àsï¿½ï¿½tï¿½ï¿½ï¿½Oï¿½ï¿½vï¿½ï¿½ï¿½tï¿½ï¿½
            /// </summary>
            /// <returns></returns>
            public bool CheckRange()
            {
                // ï¿½_ï¿½ÅIï¿½ï¿½ï¿½Ì‚ï¿½ï¿½ßæ‚¸ï¿½ÍˆÍƒ`ï¿½Fï¿½bï¿½N
                errorCode = ErrorCode.Nothing;
                // Tested as in points/start mode whatever the dialog's mode, so the begin number
                // and the last number from begin and points must both lie in the device's range.
                // The outcome is copied to combinationErrorCode for the error styling.
                bool result = CheckBeginNoRange(DevBeginNo, true);
                combinationErrorCode = errorCode;
                return result;
            }

            /// <summary>
            /// ï¿½Åİ‚ï¿½`ï¿½Fï¿½bï¿½N
            /// </summary>
            /// <param name="obj"></param>
            public bool CheckOverlap(GlobalDevEdittingDataEx obj)
            {
                // Two records are compared only when both have a device, points and a begin
                // number, and they share the device code.
                bool result = true;
                combinationErrorCode = ErrorCode.Nothing;

                //ï¿½ï¿½xï¿½Gï¿½ï¿½ï¿½[ï¿½Åˆï¿½ï¿½³‚ï¿½Ä‚é‚½ï¿½ßƒ`ï¿½Fï¿½bï¿½Ü‚Å‚ï¿½ï¿½Cï¿½Kï¿½v?ï¿½ï¿½ï¿½ï¿½ï¿½ÍƒLï¿½ï¿½ï¿½ï¿½ï¿½Zï¿½ï¿½
                if (DeviceCode > 0 && DevPoint > 0 && isInputBeginNo == true &&
                    obj.DeviceCode > 0 && obj.DevPoint > 0 && obj.isInputBeginNo == true &&
                    DeviceCode == obj.DeviceCode)
                {
                    // ï¿½iBegin<=Obj.Begin<=End ï¿½j|| ï¿½iBegin<=Obj.End<=End ï¿½j||ï¿½iObj.Begin < Begin && End < Obj.Endï¿½j
                    if ((((DevBeginNo <= obj.DevBeginNo) && (obj.DevBeginNo <= LastNo)) ||
                        ((DevBeginNo <= obj.LastNo) && (obj.LastNo <= LastNo)) ||
                        ((obj.DevBeginNo < DevBeginNo) && (LastNo < obj.LastNo))))
                    {
                        // Inclusive ranges overlap when the other record's begin or last number
                        // lies inside this range, or when the other range encloses this one: 0 to
                        // 99 and 99 to 150 overlap on 99, while 0 to 99 and 100 to 150 do not.
                        combinationErrorCode = ErrorCode.OverlapInTheRange;
                        result = false;
                    }
                }
                return result;
            }

            /// <summary>
            /// ï¿½ï¿½ï¿½Íƒfï¿½[ï¿½^ï¿½ÌƒGï¿½ï¿½ï¿½[ï¿½ï¿½?ï¿½ï¿½ï¿½ï¿½ï¿½tï¿½Hï¿½[ï¿½ï¿½ï¿½fï¿½[ï¿½^ï¿½Å‚ÍˆÍˆÈŠOï¿½Ìê‡ï¿½ÌƒGï¿½ï¿½ï¿½[?ï¿½ï¿½ï¿½bï¿½Zï¿½[ï¿½Wï¿½Ì—Dï¿½?ï¿½ï¿½×ï¿½ï¿½ï¿½
            /// ï¿½Æ‚è‚ ï¿½ï¿½Ã‚Í‰Ÿ‚ï¿½ï¿½ï¿½ï¿½Æ‚ï¿½ï¿½ï¿½ ï¿½ÍˆÍŠOï¿½Ç‚İ‚Í‰È‚ï¿½ï¿½l
            /// </summary>
            /// <returns></returns>
            public bool CheckEmpty()
            {
                // A record passes with a begin number and nonzero points. A failure sets
                // OutofRange in both fields, so DispError shows the device's range message.
                // Success leaves both codes as they were, for CheckRange to set next.
                bool result = true;
                if (isInputBeginNo == false)
                {
                    errorCode = ErrorCode.OutofRange;
                    combinationErrorCode = errorCode;
                    result = false;
                }
                else if (DevPoint == 0)
                {
                    errorCode = ErrorCode.OutofRange;
                    combinationErrorCode = errorCode;
                    result = false;
                }
                return result;
            }
            #endregion

        };

        
        /// <summary>
        /// ï¿½ï¿½ï¿½ï¿½ï¿½Nï¿½ï¿½ï¿½X
        /// </summary>
        public class CellStyleDef
        {
            private System.Drawing.Color foreColor;
            private System.Drawing.Color backColor;

            /// <summary>
            /// ï¿½pï¿½Rï¿½ï¿½ï¿½Xï¿½gï¿½ï¿½ï¿½Nï¿½^
            /// </summary>
            public CellStyleDef(System.Drawing.Color frColor, System.Drawing.Color bkColor)
            {
                // Colors are fixed at construction and read-only afterwards.
                foreColor = frColor;
                backColor = bkColor;
            }
            /// <summary>
            /// ï¿½pï¿½Oï¿½ï¿½ï¿½Fï¿½Ìæ“¾
            /// </summary>
            public System.Drawing.Color ForeColor
            {
                get { return foreColor; }
            }
            /// <summary>
            /// ï¿½wï¿½iï¿½Fï¿½Ìæ“¾
            /// </summary>
            public System.Drawing.Color BackColor
            {
                get { return backColor; }
            }
        }

        #endregion
    }
}
