/*
 * Edits an IP address, subnet mask and default gateway in a modal dialog whose grid has one row
 * per value, a fixed heading column and an editable value column. Initialize reads the three
 * values from a dictionary keyed by localized names, shows them and builds the output dictionary
 * that GetOutputData returns; OK_Click rebuilds it only after CheckEditValue passes. Typed edits
 * pass through StartEdit, ValidateEdit and AfterEdit, which share m_szBackUpString, so a cell ends
 * up holding either its range-checked new value or its previous text. Paste, cut, Delete and the
 * default button write rows through the same range check or the row default, and SetCellStyle
 * recolors each changed cell.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
#region Class

    /// <summary>
    /// Dialog in ParamEdit IPAddress item
    /// </summary>
    public class IPAddressSetting : System.Windows.Forms.Form, ISpecialToolDialog
    {
        #region Enum

        /// <summary>
        /// Error
        /// </summary>
        public enum ErrorValue : int
        {
            /// <summary>
            /// Each value is an index into m_szArrayMsg, whose length is Max, and DispErrMsg takes
            /// these values cast to UInt32; Check_Click shows Succeed through the same message
            /// routine as the errors.
            /// </summary>
            Succeed = 0,                    // Success.
            RangeOverVal,                   // Input value is out of range. 
            IPAddressInvalid,               // IP address is invalid.
            SubNetMaskInvalid,              // Subnet mask is invalid.
            PasteError,                     // Paste data has error.
            Max,                            // End of item.
        }

        #endregion Enum

        #region Define - Const     定数定義

        /// <summary>
        /// Index of row
        /// </summary>
        private static class RowType
        {
            /// <summary>
            /// Grid row indexes; the same numbers index m_ValueRangeMin, m_ValueRangeMax,
            /// m_ValueDefault, m_szArrayGridHeder and, through UpdateGuidance, m_stringGuidance, so
            /// the row order must match all of those arrays. Max sizes the arrays and sets
            /// m_RowMaxCount.
            /// </summary>
            public const int IPAddress = 0;
            public const int SubNetMask = 1;
            public const int DefaultGateway = 2;
            public const int Max = 3;
        }

        /// <summary>
        /// Index of Column
        /// </summary>
        private static class ColType
        {
            /// <summary>
            /// Column 0 holds the row heading and column 1 the editable address; BuildFlexGrid
            /// creates exactly these two columns with one fixed column, so IsFixedCell treats
            /// column 0 as fixed.
            /// </summary>
            public const int Type = 0;
            public const int Value = 1;
            public const int Max = 2;
        }

        /// <summary>
        /// Index of IPAddress Type
        /// </summary>
        private static class IPAddressType
        {
            /// <summary>
            /// Selects which half of an address GetIPAddressByType keeps: the bits under the mask
            /// for NetWork, the bits outside it for Host.
            /// </summary>
            public const int NetWork = 0;
            public const int Host = 1;
        }

        /// <summary>
        /// Index of Guidance
        /// </summary>
        private static class GuidanceType
        {
            /// <summary>
            /// Indexes m_stringGuidance; UpdateGuidance indexes that array by grid row, so these
            /// values must stay equal to the RowType values.
            /// </summary>
            public const int IPAddress = 0;
            public const int SubNetMask = 1;
            public const int DefaultGateway = 2;
            public const int Max = 3;
        }

        /// <summary>
        /// IP Range Max
        /// </summary>
        private static class IPRangeMax
        {
            /// <summary>
            /// 223.255.255.254
            /// </summary>
            public const int Octet1 = 223;
            /// <summary>
            /// Upper bound checked by CheckIpInput for both the IP address row and the default
            /// gateway row; the bound is inclusive because only a Compare result of 1 rejects a
            /// value.
            /// </summary>
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 254;
        }

        /// <summary>
        /// IP Range Min
        /// </summary>
        private static class IPRangeMin
        {
            /// <summary>
            /// 0.0.0.1
            /// </summary>
            public const int Octet1 = 0;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 1;
        }

        /// <summary>
        /// Subnet Mask Range Max
        /// </summary>
        private static class SubNetRangeMax
        {
            /// <summary>
            /// 255.255.255.252
            /// </summary>
            public const int Octet1 = 255;
            /// <summary>
            /// Subnet mask upper bound used by CheckIpInput; the rule that the one bits must be
            /// contiguous is enforced separately by CheckSubNetMaskValid, so a mask inside this
            /// range can still be rejected there.
            /// </summary>
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 252;
        }

        /// <summary>
        /// Subnet Mask Range Min
        /// </summary>
        private static class SubNetRangeMin
        {
            /// <summary>
            /// 128.0.0.0
            /// </summary>
            public const int Octet1 = 128;
            /// <summary>
            /// Subnet mask lower bound; these range checks run when a value is typed or pasted, not
            /// when CheckEditValue runs.
            /// </summary>
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 0;
        }

        /// <summary>
        /// IP Default
        /// </summary>
        private static class IPDefault
        {
            /// <summary>
            /// 192.168.3.3
            /// </summary>
            public const int Octet1 = 192;
            public const int Octet2 = 168;
            public const int Octet3 = 3;
            public const int Octet4 = 3;
        }

        /// <summary>
        /// Subnet DefaultMask
        /// </summary>
        private static class SubNetDefault
        {
            /// <summary>
            /// 255.255.255.0
            /// </summary>
            public const int Octet1 = 255;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 0;
        }

        /// <summary>
        /// Index of Fix values
        /// </summary>
        private static class FixType
        {
            public const int Row = 0;
            public const int Col = 1;
        }

        #endregion Define - Const

        #region CellStyleDef　- Definition セルスタイル構造体

        /// <summary>
        /// Immutable pair of fore and back colors; InitializeCellStyle maps each CellType to one
        /// pair, and SetCellStyleObject copies both colors onto a grid cell style.
        /// </summary>
        public class CellStyleDef
        {
            public CellStyleDef(System.Drawing.Color frColor, System.Drawing.Color bkColor)
            {
                this.foreColor = frColor;
                this.backColor = bkColor;
            }
  
            public System.Drawing.Color ForeColor { get { return foreColor; } }
            public System.Drawing.Color BackColor { get { return backColor; } }
            
            private System.Drawing.Color foreColor;
            private System.Drawing.Color backColor;
        }

        #endregion // CellStyleDef - Definition

        #region Member Variable    メンバ変数

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Panel BottomPanel;
        /// <summary>
        /// Three rows (RowType) by two columns (ColType), rebuilt from scratch by BuildFlexGrid,
        /// which replaces the row and column counts set by the designer.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;
        /// <summary>
        /// Row headings indexed by RowType, filled from the string table by
        /// InitializeDialogFixString before InitializeFlexGridData copies them into column 0.
        /// </summary>
        private string[] m_szArrayGridHeder;
        /// <summary>
        /// Help text per row, shown in guidanceLabel whenever a single row becomes selected.
        /// </summary>
        private string[] m_stringGuidance;
        private string[] m_szArrayMsg;                  // Message display
        /// <summary>
        /// Passed to every IPAddressControl editor and used by Parse and IpConvertString, so
        /// typing, parsing and display all work in one base; the constructor sets it to decimal and
        /// nothing here changes it.
        /// </summary>
        private BaseNumber m_baseNumber;                // Base number of the parameter value. IntelliParameterDlg itself should not set base.

        /// <summary>
        /// Per-row inclusive bounds and default values, filled by InitializeValueRange;
        /// SetCellStyle also compares each cell against m_ValueDefault to decide whether to color
        /// it as Default.
        /// </summary>
        private IPAddress[] m_ValueRangeMax;
        private IPAddress[] m_ValueRangeMin;
        private IPAddress[] m_ValueDefault;
        /// <summary>
        /// Row count for every per-row loop; it equals RowType.Max, the length of the per-row
        /// arrays, so raising it alone would index past their ends.
        /// </summary>
        private UInt32 m_RowMaxCount = RowType.Max;
        /// <summary>
        /// Value that FlexGrid_AfterEdit writes back into the edited cell: StartEdit stores the
        /// pre-edit text, and ValidateEdit replaces it with the normalized new text only when that
        /// text passes the range check.
        /// </summary>
        private String m_szBackUpString;

        /// <summary>
        /// Colors for each CellType, built by InitializeCellStyle; a type absent from this map
        /// leaves a cell's colors unchanged.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;

        private StringTable m_stringTable;
        /// <summary>
        /// Pixel width given to the heading column in BuildFlexGrid; the value column takes the
        /// remaining width because ExtendLastCol is set.
        /// </summary>
        private readonly int TypeColumnWidth = 167;

        // Parameter
        private String m_szIpAddress;                   // IP address
        /// <summary>
        /// Like m_szIpAddress, filled from the first list entry under its key by AnalysisInputData;
        /// Initialize replaces an empty value with IPAddressControl.EmptyIPAddress before showing
        /// it.
        /// </summary>
        private String m_szSubNetMask;                  // subnet mask
        private String m_szDefaultGateway;              // Default gateway

        // Create a field that will be output in this class is to be used in SetOutputDic.
        Dictionary<string, List<string>> m_outputDic;

        #endregion // Memeber Variable

        #region Libraries 

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Release the resources used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the grid, buttons and label are
            // children of the form and are disposed through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method was the designer as a necessary
        /// Do not modify the editor edits the contents 
        /// This method.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.guidanceLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            this.BottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(360, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 24);
            this.okButton.TabIndex = 4;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(462, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(4, 3);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new System.Drawing.Size(93, 24);
            this.checkButton.TabIndex = 2;
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new System.EventHandler(this.Check_Click);
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(106, 3);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(245, 24);
            this.defaultButton.TabIndex = 3;
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.Default_Click);
            // 
            // guidanceLabel
            // 
            this.guidanceLabel.Location = new System.Drawing.Point(10, 77);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new System.Drawing.Size(560, 170);
            this.guidanceLabel.TabIndex = 6;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.checkButton);
            this.BottomPanel.Controls.Add(this.cancelButton);
            this.BottomPanel.Controls.Add(this.okButton);
            this.BottomPanel.Controls.Add(this.defaultButton);
            this.BottomPanel.Location = new System.Drawing.Point(10, 175);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(560, 30);
            this.BottomPanel.TabIndex = 1;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck)
                        | C1.Win.C1FlexGrid.EditFlags.UseMnemonic)
                        | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys)
                        | C1.Win.C1FlexGrid.EditFlags.DelayedCommit)
                        | C1.Win.C1FlexGrid.EditFlags.EditOnRequest)));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(10, 10);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 3;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 0;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(4));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(560, 59);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            // 
            // IPAddressSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(581, 211);
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.FlexGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Height += 80;
        }

        #endregion // Libraries

        #region Public Method  公開メソッド

        /// <summary>
        /// Allocates every per-row and per-message array before InitializeComponent and
        /// InitializeDialog, because InitializeDialog fills them; the string table must also exist
        /// first, since every caption and message is read from it.
        /// </summary>
        public IPAddressSetting()
        {
            // Everything starts empty; AnalysisInputData overwrites each raw value only when its
            // key is found.
            m_szBackUpString = String.Empty;
            m_baseNumber = BaseNumber.Dec;

            m_szIpAddress = String.Empty;
            m_szSubNetMask = String.Empty;
            m_szDefaultGateway = String.Empty;

            m_stringTable = StringTable.CreateStringTable<IPAddressSetting>(this);

            m_ValueRangeMin = new IPAddress[RowType.Max];
            m_ValueRangeMax = new IPAddress[RowType.Max];
            m_ValueDefault = new IPAddress[RowType.Max];
            m_szArrayGridHeder = new String[RowType.Max];
            m_stringGuidance = new String[RowType.Max];
            m_szArrayMsg = new String[(int)ErrorValue.Max];
            m_outputDic = new Dictionary<string, List<string>>();

            InitializeComponent();

            // Runs after InitializeComponent because it sets text on the designer-created buttons
            // and rebuilds the designer-created grid.
            InitializeDialog();
        }

        /// <summary>
        /// Initialize the dialog
        /// </summary>
        private void InitializeDialog()
        {
            // Order matters: headings and messages are loaded before BuildFlexGrid copies headings
            // into the grid, and the color map and per-row defaults must exist before any later
            // SetCellStyle call, which reads both.
            InitializeDialogFixString();
            LoadVariableString();
            InitializeCellStyle();
            InitializeValueRange();
            BuildFlexGrid();
        }

        /// <summary>
        /// Initialize the fixed character string of a dialog
        /// </summary>
        private void InitializeDialogFixString()
        {
            this.Text = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSDIALOG_TITLE);

            this.checkButton.Text = m_stringTable.GetString(GXW3StringID.IDS_BUTTON_TEXT_CONFIRM);
            this.defaultButton.Text = m_stringTable.GetString(GXW3StringID.IDS_BUTTON_TEXT_DEFAULT);
            this.okButton.Text = m_stringTable.GetString(GXW3StringID.IDS_BUTTON_TEXT_OK);
            this.cancelButton.Text = m_stringTable.GetString(GXW3StringID.IDS_BUTTON_TEXT_CANCEL);

            // Heading text per row, stored at RowType indexes so InitializeFlexGridData can copy
            // it by row number.
            m_szArrayGridHeder[RowType.IPAddress] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSDIALOG_IPADDRESS);
            m_szArrayGridHeder[RowType.SubNetMask] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSDIALOG_SUBNETMASK);
            m_szArrayGridHeder[RowType.DefaultGateway] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSDIALOG_DEFAULTGW);
        }

        /// <summary>
        /// Load of literal strings in the dialog that requires a dynamic changes
        /// </summary>
        private void LoadVariableString()
        {
            m_stringGuidance[GuidanceType.IPAddress] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESS_EXPLANATION);
            m_stringGuidance[GuidanceType.SubNetMask] = m_stringTable.GetString(GXW3StringID.IDS_SUBNETMASK_EXPLANATION);
            m_stringGuidance[GuidanceType.DefaultGateway] = m_stringTable.GetString(GXW3StringID.IDS_DEFAULTGW_EXPLANATION);
            // Each message goes into the slot of its ErrorValue; ErrorValue.Max only sizes the
            // array and has no message.
            m_szArrayMsg[(int)ErrorValue.Succeed] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSMSG_SUCCEED);
            m_szArrayMsg[(int)ErrorValue.RangeOverVal] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSMSG_RANGE_ERROR);
            m_szArrayMsg[(int)ErrorValue.IPAddressInvalid] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSMSG_IPADDRESS);
            m_szArrayMsg[(int)ErrorValue.SubNetMaskInvalid] = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSMSG_SUBNETWORK);
            m_szArrayMsg[(int)ErrorValue.PasteError] = m_stringTable.GetString(GXW3StringID.IDS_PASTE_ERROR);
        }

        /// <summary>
        /// To initialize the display of the color cells Foreground / Background
        /// </summary>
        private void InitializeCellStyle()
        {
            // Five color pairs keyed by CellType; within this dialog only Nomal, Default and Error
            // are ever applied to cells.
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                { CellType.Nomal, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default) },//通常セル
                { CellType.Default, new CellStyleDef( ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default) },//初期値のセル
                { CellType.Mask, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask) },//マスクしているセル
                { CellType.Error, new CellStyleDef( ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error) },//不正値を入力したセル
                { CellType.Total, new CellStyleDef( ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total) },//合計値を表示しているセル
            };
        }

        /// <summary>
        /// Initialize IP address, subnet mask, the minimum value and the maximum value of the default gateway.
        /// </summary>
        private void InitializeValueRange()
        {
            // IP address
            m_ValueRangeMax[RowType.IPAddress] = new IPAddress(
                IPRangeMax.Octet1,
                IPRangeMax.Octet2,
                IPRangeMax.Octet3,
                IPRangeMax.Octet4);

            // Each row gets an inclusive minimum, maximum and default; the IP address and default
            // gateway rows share the IPRange bounds, while the subnet mask row uses the
            // SubNetRange bounds.
            m_ValueRangeMin[RowType.IPAddress] = new IPAddress(
                IPRangeMin.Octet1,
                IPRangeMin.Octet2,
                IPRangeMin.Octet3,
                IPRangeMin.Octet4);

            // Every row's default is built from IPAddress.EmptyOctet in all four octets; the
            // default button, Delete and Cut write this value back, and SetCellStyle colors a cell
            // as Default when its value compares equal to it.
            m_ValueDefault[RowType.IPAddress] = new IPAddress(
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet);

            // Subnet mask
            m_ValueRangeMax[RowType.SubNetMask] = new IPAddress(
                SubNetRangeMax.Octet1,
                SubNetRangeMax.Octet2,
                SubNetRangeMax.Octet3,
                SubNetRangeMax.Octet4);

            m_ValueRangeMin[RowType.SubNetMask] = new IPAddress(
                SubNetRangeMin.Octet1,
                SubNetRangeMin.Octet2,
                SubNetRangeMin.Octet3,
                SubNetRangeMin.Octet4);

            m_ValueDefault[RowType.SubNetMask] = new IPAddress(
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet);

            // Default Gateway
            m_ValueRangeMax[RowType.DefaultGateway] = new IPAddress(
                IPRangeMax.Octet1,
                IPRangeMax.Octet2,
                IPRangeMax.Octet3,
                IPRangeMax.Octet4);

            m_ValueRangeMin[RowType.DefaultGateway] = new IPAddress(
                IPRangeMin.Octet1,
                IPRangeMin.Octet2,
                IPRangeMin.Octet3,
                IPRangeMin.Octet4);

            m_ValueDefault[RowType.DefaultGateway] = new IPAddress(
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet,
                IPAddress.EmptyOctet);
        }

        /// <summary>
        /// Generation of flex grid
        /// </summary>
        private void BuildFlexGrid()
        {
            // Empty context menus on the form and grid replace any built-in menu, so
            // right-clicking offers nothing; StartEdit does the same for each cell editor.
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            // Once cleared
            this.FlexGrid.Rows.Count = 0;
            // Rows are cleared and re-added one by one with AddItem so each row index matches
            // RowType; Cols.Fixed set to 1 makes the heading column fixed, which keeps it out of
            // editing through IsFixedCell.
            this.FlexGrid.Rows.Fixed = 0;
            this.FlexGrid.Cols.Count = 2;
            this.FlexGrid.Cols.Fixed = 1;
            // Make the generation of rows / columns and the cell
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                this.FlexGrid.AddItem("");
                // Each row's fixed-cell style gets the control background and a horizontal border
                // in the same color so the heading column blends into the form.
                this.FlexGrid.Rows[iRow].StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                this.FlexGrid.Rows[iRow].StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                this.FlexGrid.Rows[iRow].StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                BuildFlexGridRow(iRow);
            }
            // Headings are written only after all rows exist, because InitializeFlexGridData
            // indexes rows 0 to m_RowMaxCount - 1.
            InitializeFlexGridData();

            this.FlexGrid.Cols[ColType.Type].AllowEditing = false;
            this.FlexGrid.Cols[ColType.Type].Width = this.TypeColumnWidth;
            // The first value cell starts selected, and its heading is made bold italic here
            // because the selection handlers only restyle headings on later selection changes.
            this.FlexGrid.Select(RowType.IPAddress, 1);

            this.FlexGrid.Rows[RowType.IPAddress].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);//1行目だけ太字にする
        }

        /// <summary>
        /// Make the grid cell row
        /// </summary>
        private void BuildFlexGridRow(int iRow)
        {
            for (int iCol = 0; iCol < ColType.Max; iCol++)
            {
                CellStyle cs = this.FlexGrid.Styles.Add("");
                switch (iCol)
                {
                    // Type
                    case ColType.Type:
                        cs.DataType = typeof(string);
                        cs.TextAlign = TextAlignEnum.LeftCenter;
                        cs.BackColor = ColorDefine.BackColor_Control;
                        cs.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    // Value
                    case ColType.Value:
                        cs.TextAlign = TextAlignEnum.LeftCenter;
                        cs.BackColor = ColorDefine.BackColor_Default;
                        cs.Border.Color = ColorDefine.BackColor_Control;

                        // The value cell's editor is an IPAddressControl in the parameter's base;
                        // StartEdit installs a fresh one at the start of every edit.
                        cs.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                        break;
                }
                this.FlexGrid.SetCellStyle(iRow, iCol, cs);
            }
        }

        /// <summary>
        /// Grid initializes the cell
        /// </summary>
        private void InitializeFlexGridData()
        {
            // Type
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                // Fills column 0 only; Initialize fills the value column.
                this.FlexGrid[iRow, ColType.Type] = m_szArrayGridHeder[iRow];
            }
        }

        /// <summary>
        /// Set the display
        /// </summary>
        public bool Initialize(Dictionary<String, List<String>> inDictData)
        {
            // Returns false without touching the grid when any of the three keys is missing or
            // maps to an empty list, so the value cells keep their blank contents.
            if (false == AnalysisInputData(inDictData))
            {
                return false;
            }

            // Each value is parsed and passed through IpConvertString, which shows an address
            // whose octets are all zero or less as IPAddressControl.EmptyIPAddress, so blank
            // inputs appear as blank cells.
            if (true == String.IsNullOrEmpty(m_szIpAddress))
            {
                m_szIpAddress = IPAddressControl.EmptyIPAddress;
            }
            this.FlexGrid[RowType.IPAddress, ColType.Value] = IpConvertString(((IPAddress.Parse(m_szIpAddress))));

            if (true == String.IsNullOrEmpty(m_szSubNetMask))
            {
                m_szSubNetMask = IPAddressControl.EmptyIPAddress;
            }
            this.FlexGrid[RowType.SubNetMask, ColType.Value] = IpConvertString(((IPAddress.Parse(m_szSubNetMask))));

            if (true == String.IsNullOrEmpty(m_szDefaultGateway))
            {
                m_szDefaultGateway = IPAddressControl.EmptyIPAddress;
            }

            this.FlexGrid[RowType.DefaultGateway, ColType.Value] = IpConvertString(((IPAddress.Parse(m_szDefaultGateway))));
            // Coloring after all values are set lets SetCellStyle mark rows equal to their default
            // as Default instead of Normal.
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Nomal);
            }

            // The output dictionary is built here as well as in OK_Click, so GetOutputData returns
            // the initial values when the dialog closes without OK.
            SetOutputDic();

            return true;
        }

        /// <summary>
        /// Analysis input data It is input in the form of Dictionary.
        /// </summary>
        private bool AnalysisInputData(Dictionary<String, List<String>> inputDicData)
        {
            // Each lookup uses the localized key name from the string table; the first failure
            // stops the rest, so a missing subnet mask key leaves m_szDefaultGateway untouched.
            if (false == GetValueFromDictionary(inputDicData, GXW3StringID.IDS_PARAM_IPADRESS, ref m_szIpAddress))
            {
                return false;
            }

            if (false == GetValueFromDictionary(inputDicData, GXW3StringID.IDS_PARAM_SUBNETMASK, ref m_szSubNetMask))
            {
                return false;
            }

            if (false == GetValueFromDictionary(inputDicData, GXW3StringID.IDS_PARAM_DEFAULTGW, ref m_szDefaultGateway))
            {
                return false;
            }

            return true;
        }

        private bool GetValueFromDictionary(Dictionary<String, List<String>> inputDicData, GXW3StringID keyNameId, ref String keyValue)
        {
            String keyname = m_stringTable.GetString(keyNameId);
            if (false == inputDicData.ContainsKey(keyname))
            {
                return false;
            }

            List<String> valueData = inputDicData[keyname];
            if (0 == valueData.Count)
            {
                return false;
            }
            keyValue = valueData[0];
            return true;
        }

        /// <summary>
        /// Obtaining output information
        /// </summary>
        public Dictionary<String, List<String>> GetOutputData()
        {
            // Returns the live dictionary rather than a copy, so a later SetOutputDic call changes
            // what a caller already holding it sees.
            return m_outputDic;
        }

        public void Terminate()
        {
            // The class is not in use.
        }

        /// <summary>
        /// To generate data output
        /// </summary>
        private void SetOutputDic()
        {
            // Clear is required because SetValueToDictionary uses Dictionary.Add, which throws on
            // a key already present. The output keys use the IDS_PARAM_IP_ADDRESS,
            // IDS_PARAM_SUBNET_MASK and IDS_PARAM_DEFAULT_GATEWAY IDs, which differ from the IDs
            // AnalysisInputData reads.
            m_outputDic.Clear();
            SetValueToDictionary(RowType.IPAddress, GXW3StringID.IDS_PARAM_IP_ADDRESS);
            SetValueToDictionary(RowType.SubNetMask, GXW3StringID.IDS_PARAM_SUBNET_MASK);
            SetValueToDictionary(RowType.DefaultGateway, GXW3StringID.IDS_PARAM_DEFAULT_GATEWAY);
        }

        private void SetValueToDictionary(int iRow, GXW3StringID keyNameId)
        {
            // Each key maps to a one-element list: an empty string for an empty address, otherwise
            // the cell text with every space removed.
            List<string> valueList = new List<string>();

            string valueString = string.Empty;
            if (false == IPAddress.EmptyParse(this.FlexGrid[iRow, ColType.Value].ToString(), 1u))      // An empty address is output as an empty string.
            {
                valueString = this.FlexGrid[iRow, ColType.Value].ToString();
                valueString = valueString.Replace(" ", "");
            }
            valueList.Add(valueString);

            String keyname = m_stringTable.GetString(keyNameId);
            m_outputDic.Add(keyname, valueList);
        }

        #endregion // 公開メソッド

        #region グリッド用　イベント

        /// <summary>
        /// Null and fixed cells return before any editor setup, so they also leave m_szBackUpString
        /// as it was.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (null == this.FlexGrid[e.Row, e.Col])
            {
                return;
            }

            // Fixed cell is skip
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // Value cell
            if (ColType.Value == e.Col)
            {
                CellStyle cs = FlexGrid.GetCellStyle(e.Row, e.Col);
                // A new IPAddressControl is installed for each edit, carrying the current
                // m_baseNumber.
                cs.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                FlexGrid.SetCellStyle(e.Row, e.Col, cs);
            }

            if (null != this.FlexGrid.Editor)
            {
                // Suppress the context menu of the editor
                this.FlexGrid.Editor.ContextMenu = new ContextMenu();
            }


            // Cancelが入った時に元の値に戻す為、編集前の値を控えておく
            m_szBackUpString = ((this.FlexGrid[e.Row, e.Col])).ToString();
        }
        /// <summary>
        /// Leaving the editor runs the same write-back as AfterEdit, so the cell again receives
        /// m_szBackUpString.
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }
        /// <summary>
        /// Decides what AfterEdit will write: on success m_szBackUpString becomes the normalized
        /// new text; on a range failure it keeps the pre-edit text saved by StartEdit, the edit is
        /// cancelled and the range message is shown.
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // ロード時に実行された場合何もしない
            if (false == this.Visible)
            {
                return;
            }

            // Empty cell is skip
            if (null == this.FlexGrid[e.Row, e.Col])
            {
                // For a null or fixed cell the raw editor text becomes the backup without any
                // range check.
                m_szBackUpString = this.FlexGrid.Editor.Text;
                return;
            }

            // Fixed cell is skip
            if (IsFixedCell(e.Row, e.Col))
            {
                m_szBackUpString = this.FlexGrid.Editor.Text;
                return;
            }

            String sEditValue = this.FlexGrid.Editor.Text;
            if (false == IPAddress.EmptyParse(sEditValue, 1u))      // Whether the input is empty
            {
                // Check the input value against the range of the row.
                IPAddress ipaddress = Parse(sEditValue);
                if (CheckIpInput(ipaddress, e.Row))
                {
                    m_szBackUpString = IpConvertString(ipaddress);
                }
                else
                {
                    DispErrMsg((UInt32)ErrorValue.RangeOverVal);
                    e.Cancel = true;
                    // FinishEditing with true discards the editor's text; AfterEdit then writes
                    // the saved pre-edit value back.
                    this.FlexGrid.FinishEditing(true);        // Restore value of edit cell
                }
            }
            else
            {
                // An empty entry is stored as the empty address text, so clearing a cell passes
                // validation in every row.
                m_szBackUpString = IPAddressControl.EmptyIPAddress;
            }
        }

        /// <summary>
        /// Edited afterchecks for validation
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Writes the backup instead of the editor text, so a cell only holds a validated value
            // or its pre-edit value; the style is recomputed so a value equal to the default is
            // colored as Default.
            this.FlexGrid[e.Row, e.Col] = m_szBackUpString;
            SetCellStyle(e.Row, ColType.Value, (ushort)CellType.Nomal);
        }

        /// <summary>
        /// Both selection handlers first check that the new range's top-left cell lies inside the
        /// grid; only then is the previously selected row's heading set back to regular weight.
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (false == FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            // 選択していた行の見出し列の太字を解除
            if (0 <= e.OldRange.TopRow)
            {
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (false == FlexGrid_CheckCallValidity(e))
            {
                return;
            }

            // 選択した行の見出し列を太字にする
            if (0 <= e.NewRange.TopRow)
            {
                // The newly selected row's heading turns bold italic even for a multi-row
                // selection, but the guidance text changes only when a single row is selected.
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
            if (false == FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }
            UpdateGuidance(e.NewRange.TopRow);
        }

        /// <summary>
        /// Check We call the event needed
        /// </summary>
        private bool FlexGrid_CheckCallValidity(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Checks the column first, then the row; both look only at NewRange, even when the
            // caller restyles the old row.
            if (false == FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }

            if (false == FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check that the column is within the grid
        /// </summary>
        private bool FlexGrid_CheckCallValidityCol(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Negative value is out of range.
            if (0 <= e.NewRange.LeftCol)
            {
                // Valid when 0 <= LeftCol < Cols.Count, which with two columns means 0 or 1.
                return e.NewRange.LeftCol < FlexGrid.Cols.Count;
            }

            return false;
        }

        /// <summary>
        /// Check that the row is within the grid
        /// </summary>
        private bool FlexGrid_CheckCallValidityRow(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Negative value is out of range.
            if (0 <= e.NewRange.TopRow)
            {
                // Valid when 0 <= TopRow < Rows.Count, which with three rows means 0 to 2.
                return e.NewRange.TopRow < FlexGrid.Rows.Count;
            }

            return false;
        }

        /// <summary>
        /// Make sure we call the event
        /// </summary>
        private bool FlexGrid_CheckDoCellEvent(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 複数行を選択している時は実行しない
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                // Example: selecting rows 0 through 2 gives TopRow 0 and BottomRow 2, so the
                // guidance text is left unchanged.
                return false;
            }

            return true;
        }

        /// <summary>
        /// To the Delete key was released from the edit clear
        /// </summary>
        private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete of character data cleared
            if (Keys.Delete == e.KeyCode)
            {
                // Runs on key release and resets the value of every row whose index lies between
                // the selection's r1 and r2, whichever columns are selected; the loop bound keeps
                // it within the three grid rows.
                CellRange cr = FlexGrid.Selection;
                for (int iRow = 0; iRow < m_RowMaxCount; iRow++ )
                {
                    if (cr.r1 <= iRow && iRow <= cr.r2)
                    {
                        SetDefaultValue(iRow);
                    }
                }
            }
        }

        /// <summary>
        /// Keyboard input
        /// </summary>
        private void FlexGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl + C
            if ((Keys.C | Keys.Control) == e.KeyData)
            {
                // KeyData must match exactly, so a combination with extra modifiers such as
                // Ctrl+Shift+C does nothing here.
                Copy();
            }
            // Ctrl + V
            else if ((Keys.V | Keys.Control) == e.KeyData)
            {
                Paste();
            }
            // Ctrl + X
            else if ((Keys.X | Keys.Control) == e.KeyData)
            {
                Cut();
            }
        }

        #endregion

        #region OWN Event Handler

        /// <summary>
        /// Notification of value
        /// </summary>
        private void OK_Click(object sender, System.EventArgs e)
        {
            // Every value cell goes back to Normal (or Default) first so colors from an earlier
            // failed check are cleared; when CheckEditValue fails it has already marked, reported
            // and selected the bad cell, and the dialog stays open.
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Nomal);
            }

            if (false == CheckEditValue())
            {
                return;
            }

            // The output is rebuilt from the grid only after all checks pass, so a rejected OK
            // leaves GetOutputData unchanged.
            SetOutputDic();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Value determination
        /// </summary>
        private void Check_Click(object sender, System.EventArgs e)
        {
            // Same checks as OK_Click, but on success it only shows the success message and keeps
            // the dialog open.
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Nomal);
            }

            if (false == CheckEditValue())
            {
                return;
            }

            DispErrMsg((UInt32)ErrorValue.Succeed);
        }

        /// <summary>
        /// Back to the initial state
        /// </summary>
        private void Default_Click(object sender, System.EventArgs e)
        {
            String msg = m_stringTable.GetString(GXW3StringID.IDS_IPADDRESSMSG_DEFAULT);
            String appName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            // No is the default button; only Yes resets all three rows to their defaults, and the
            // change reaches the output only through a later OK.
            DialogResult dlgresult = MessageBox.Show(msg, appName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (dlgresult != DialogResult.Yes)
            {
                return;
            }

            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                SetDefaultValue(iRow);
            }
        }

        #endregion

        #region グリッド共通のメソッド

        /// <summary>
        /// Whether it is a fixed cell
        /// </summary>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // Column 0 is fixed (Cols.Fixed = 1) and no rows are (Rows.Fixed = 0), so only heading
            // cells count as fixed.
            return (iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// Change the style of the cell
        /// </summary>
        private void SetCellStyle(int iRow, int iCol, UInt16 wCellType)
        {
            // Reads the cell's current style, adjusts its colors and sets it back; a cell without
            // a style is left alone.
            CellStyle cs = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cs)
            {
                return;
            }

            // A normal cell holding the default value is treated as the default cell
            if ((ushort)CellType.Nomal == wCellType)
            {
                // Parsing uses m_baseNumber, and a Compare result of 0 means equal to the row
                // default; because Initialize, AfterEdit, paste and OK all request Normal, default
                // values are colored alike everywhere, while Error and Default requests are
                // applied as given.
                IPAddress ipaddress = Parse((this.FlexGrid[iRow, iCol]).ToString());
                if (0 == ipaddress.Compare(m_ValueDefault[iRow]))
                {
                    wCellType = (ushort)CellType.Default;
                }
            }
            SetCellStyleObject((CellType)wCellType, ref cs);
            this.FlexGrid.SetCellStyle(iRow, iCol, cs);
        }

        /// <summary>
        /// Set the color of the cell
        /// </summary>
        /// <param name="cellType">Cell Type</param>
        /// <param name="cellStyle">Cell Style to change</param>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;
            // A CellType missing from m_CellStyleDef leaves the style's colors as they are.
            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        #endregion

        #region Own Mthod

        /// <summary>
        /// value to the initial value of the specified line
        /// </summary>
        private void SetDefaultValue(int iRow)
        {
            // Writes the default's ToString text directly rather than through IpConvertString,
            // then requests Default coloring.
            this.FlexGrid[iRow, ColType.Value] = m_ValueDefault[iRow].ToString();

            // Change the cell style to Default 
            SetCellStyle(iRow, ColType.Value, (ushort)CellType.Default);
        }

        /// <summary>
        /// Guidance display 
        /// </summary>
        private void UpdateGuidance(int iRow)
        {
            // iRow must be a RowType index, since the guidance array follows the row order.
            this.guidanceLabel.Text = m_stringGuidance[iRow];
        }

        /// <summary>
        /// Turn the error message
        /// </summary>
        private void DispErrMsg(UInt32 errCode)
        {
            // errCode indexes m_szArrayMsg directly, so it must be below ErrorValue.Max.
            String errMsg = m_szArrayMsg[errCode];
            String appName = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            MessageBox.Show(errMsg, appName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Convert IpAddress class to string. However, empty output when all octets are 0 or less.
        /// </summary>
        private string IpConvertString(IPAddress ip, bool isPad = false)
        {
            // An address whose octets are all zero or less becomes
            // IPAddressControl.EmptyIPAddress; any other is formatted in m_baseNumber, padded only
            // when isPad is true, and every caller here leaves isPad false.
            String strReturn;
            if (true == IsEmptyIPAddress(ip))
            {
                strReturn = IPAddressControl.EmptyIPAddress;
            }
            else
            {
                // Output in the base number of the parameter.
                strReturn = ip.ToString(m_baseNumber, isPad);
            }

            return strReturn;
        }

        private IPAddress Parse(String szIpString)
        {
            return IPAddress.Parse(szIpString, m_baseNumber);
        }

        /// <summary>
        /// True if all octets are 0 or less
        /// </summary>
        private bool IsEmptyIPAddress(IPAddress ip)
        {
            // The test is zero or less per octet, so negative octet values also count as empty.
            bool ret = false;
            if (0 >= ip.Octet1 && 0 >= ip.Octet2 && 0 >= ip.Octet3 && 0 >= ip.Octet4)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Get the network or host part of the address
        /// </summary>
        /// <param name="uiAddress">IP address</param>
        /// <param name="uiSubNetMask">subnet mask</param>
        /// <param name="iType">IPAddressType</param>
        /// <returns>Network or host address</returns>
        private UInt32 GetIPAddressByType(UInt32 uiAddress, UInt32 uiSubNetMask, int iType)
        {
            UInt32 uiMask = 0;
            switch (iType)
            {
                // Network Address
                case IPAddressType.NetWork:
                    uiMask = (UInt32)uiSubNetMask;
                    break;
                // Host Address
                case IPAddressType.Host:
                    uiMask = (UInt32)~uiSubNetMask;
                    break;
                default:
                    break;
            }
            return uiAddress & uiMask;
        }

        #endregion // Own Method

        #region Own Method(Copy,Paste,Cut)

        /// <summary>
        /// copy of the grid
        /// </summary>
        private void Copy()
        {
            // Copy, paste and cut act only when the grid control itself has focus; Focused is
            // false while a child such as the cell editor holds focus.
            if (false == CanCopy())
            {
                return;
            }

            string strCopy = "";
            C1.Win.C1FlexGrid.CellRange cr = this.FlexGrid.Selection;
            // Cells are joined with tabs and each row ends with \r, the last row included.
            // Example: selecting both columns of one row gives heading, tab, value, \r; a single
            // cell gives its value followed by \r.
            for (int iRow = cr.r1; iRow <= cr.r2; iRow++)
            {
                for (int iCol = cr.c1; iCol <= cr.c2; iCol++)
                {
                    strCopy = strCopy + this.FlexGrid[iRow, iCol];

                    // Do not add a delimiter if only one column of the selected range.
                    if (cr.c2 != iCol)
                    {
                        strCopy += ("\t");
                    }
                }
                strCopy += ("\r");
            }

            ClipBoard.SetDataObject(strCopy);
        }

        private bool CanCopy()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// Pastes the contents of the clipboard to the grid.
        /// </summary>
        private void Paste()
        {
            if (false == CanPaste())
            {
                return;
            }

            if (false == ClipBoard.ContainsText())
            {
                return;
            }

            string clipString = ClipBoard.GetText();
            // Removing LF turns CRLF text into CR-only lines, the same row separator Copy
            // produces.
            clipString = clipString.Replace("\n", String.Empty);

            List<PasteData> pasteDataList = new List<PasteData>();

            // Points are (column, row), so X carries the column and Y the row of the selection
            // corners passed to CommonFunction.CalcPasteRange, which fills pasteDataList.
            System.Drawing.Point start = new System.Drawing.Point(this.FlexGrid.Selection.c1, this.FlexGrid.Selection.r1);
            System.Drawing.Point end = new System.Drawing.Point(this.FlexGrid.Selection.c2, this.FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(clipString, start, end, ref pasteDataList);

            PasteSelectRange(ref pasteDataList);
        }

        private bool CanPaste()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// Cut from the grid
        /// 
        /// Ctrl + X
        /// </summary>
        private void Cut()
        {
            if (false == CanCut())
            {
                return;
            }

            // After copying, every row between Selection.r1 and r2 has its value reset to the
            // default, even when only the heading column was selected.
            Copy();
            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                if (this.FlexGrid.Selection.r1 <= iRow && iRow <= this.FlexGrid.Selection.r2)
                {
                    SetDefaultValue(iRow);
                }
            }
        }

        private bool CanCut()
        {
            return this.FlexGrid.Focused;
        }

        /// <summary>
        /// Paste data in the selected range of the grid.
        /// </summary>
        private void PasteSelectRange(ref List<PasteData> pasteDataList)
        {
            // Entries are handled in list order; the first entry whose row lies past the grid ends
            // the loop, entries outside the value column count as successes, and any invalid value
            // leads to one paste error message after the loop while the valid values stay pasted.
            bool isNonValueExist = false;
            foreach (PasteData pasteData in pasteDataList)
            {
                if (false == IsValidRow(pasteData))
                {
                    break;
                }

                // 個別設定するまでOKにしておく
                bool isOk = true;
                switch (pasteData.Col)
                {
                    case ColType.Value:
                        isOk = PasteIPAddress(pasteData, pasteData.Row);
                        break;
                    default:
                        break;
                }
                // どっかでだめならOKじゃない
                if (!isOk)
                {
                    isNonValueExist = true;
                }
            }

            // 貼り付けの値が不正値だあった場合はメッセージを表示する。正常終了をした場合は表示なし。
            if (isNonValueExist)
            {
                DispErrMsg((UInt32)ErrorValue.PasteError);
            }
        }

        /// <summary>
        /// Check whether the paste range in the grid range.
        /// </summary>
        private bool IsValidRow(PasteData pasteData)
        {
            // Only rows at or beyond Rows.Count are rejected; with three rows, row 3 fails.
            if (this.FlexGrid.Rows.Count <= pasteData.Row)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Paste an IP address into the row.
        /// </summary>
        private bool PasteIPAddress(PasteData PasteData, int iRow)
        {
            // Empty text is pasted as an empty address.
            String text = IPAddressControl.EmptyIPAddress;
            // Null, empty or blank text is pasted as the empty address; any other text must pass
            // CheckIpInput, otherwise the cell keeps its value and false is returned.
            if (!String.IsNullOrEmpty(PasteData.PasteString) && false == IPAddress.EmptyParse(PasteData.PasteString, 1u))      // Whether the pasted text is empty
            {
                IPAddress ipaddress = Parse(PasteData.PasteString);
                if (false == CheckIpInput(ipaddress, iRow))
                {
                    return false;
                }
                text = IpConvertString(ipaddress);
            }

            // SetCellStyle afterwards colors a pasted value equal to the default as Default.
            this.FlexGrid[iRow, ColType.Value] = text;
            SetCellStyle(iRow, ColType.Value, (ushort)CellType.Nomal);

            return true;
        }

        /// <summary>
        /// Accepts an address only when CheckOctetValue passes and it lies within the row's
        /// inclusive bounds: Compare against the minimum must not return -1 and Compare against the
        /// maximum must not return 1. iRow is a RowType index into m_ValueRangeMin and
        /// m_ValueRangeMax.
        /// </summary>
        private bool CheckIpInput(IPAddress ip, int iRow)
        {
            bool bRc = false;
            if (true == ip.CheckOctetValue())
            {
                // Show if setting value of the range
                if ((-1 != ip.Compare(m_ValueRangeMin[iRow])) &&
                    (1 != ip.Compare(m_ValueRangeMax[iRow])))
                {
                    bRc = true;
                }
            }

            return bRc;
        }

        #endregion // Own Method( Copy, Paste, Cut )

        #region Error Check Method

        /// <summary>
        /// Determine whether only some of the addresses are blank
        /// </summary>
        private bool IsTargetEmpty()
        {
            // Returns true for partial input: an IP address without a mask flags the mask row, and
            // a mask or gateway without an IP address flags the IP row. All three empty, or IP
            // address and mask with or without a gateway, pass. Example: only a gateway set marks
            // the IP row as Error and shows the range message.
            bool bRc = false;
            int iErrRow = 0;
            bool[] isSetIp = new bool[RowType.Max];

            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                string szValue = this.FlexGrid[iRow, ColType.Value].ToString();
                if (false == IPAddress.EmptyParse(szValue, 1u))      // whether empty
                {
                    isSetIp[iRow] = true;
                }
                else
                {
                    isSetIp[iRow] = false;
                }
            }

            // IP address without subnet mask
            if (isSetIp[RowType.IPAddress] && !isSetIp[RowType.SubNetMask])
            {
                iErrRow = RowType.SubNetMask;
                bRc = true;
            }
            // Subnet mask or gateway without IP address
            else if (!isSetIp[RowType.IPAddress])
            {
                if (isSetIp[RowType.SubNetMask] || isSetIp[RowType.DefaultGateway])
                {
                    iErrRow = RowType.IPAddress;
                    bRc = true;
                }
            }

            if (bRc)
            {
                // The offending value cell is colored Error, the message shown, then the grid
                // focused and that cell selected so the user lands on it.
                SetCellStyle(iErrRow, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((UInt32)ErrorValue.RangeOverVal);
                this.FlexGrid.Focus();
                this.FlexGrid.Select(iErrRow, ColType.Value, true);
            }

            return bRc;
        }

        /// <summary>
        /// Determine the validity of subnet mask
        /// </summary>
        private bool CheckSubNetMaskValid()
        {
            // Export the default, default to ok.
            bool bRc = true;
            uint uiAddressImag = 0x80000000;
            bool bMarkSet = false;

            string szValue = this.FlexGrid[RowType.SubNetMask, ColType.Value].ToString();
            // An empty subnet mask is not checked.
            if (true == IPAddress.EmptyParse(szValue, 1u))      // whether empty
            {
                return bRc;
            }

            IPAddress ipaddress = Parse(szValue);
            uint uiSubNetMask = ipaddress.ToUInt32();
            // The mask bits must be contiguous
            for (int i = 0; i < 32; i++)
            {
                if (0 == (uiSubNetMask & uiAddressImag) && false == bMarkSet)
                {
                    bMarkSet = true;
                }
                else if (0 != (uiSubNetMask & uiAddressImag))
                {
                    if (true == bMarkSet)
                    {
                        bRc = false;
                        break;
                    }
                }

                uiAddressImag >>= 1;
            }

            if (!bRc)
            {
                SetCellStyle(RowType.SubNetMask, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((UInt32)ErrorValue.SubNetMaskInvalid);
                this.FlexGrid.Focus();
                this.FlexGrid.Select(RowType.SubNetMask, ColType.Value, true);
            }

            return bRc;
        }

        /// <summary>
        /// Those values IP address and subnet match
        /// </summary>
        private bool CheckIPAddressValid()
        {
            // Export the default, default to ok.
            bool bRc = true;
            uint[] uiParameterIP = new uint[RowType.Max];
            IPAddress ipaddress = new IPAddress();

            // An empty IP address returns early; IsTargetEmpty, run first by CheckEditValue,
            // ensures the mask is set whenever the IP address is.
            string szValue = this.FlexGrid[RowType.IPAddress, ColType.Value].ToString();
            // An empty IP address is not checked.
            if (true == IPAddress.EmptyParse(szValue, 1u))      // whether empty
            {
                return bRc;
            }

            for (int iRow = 0; iRow < m_RowMaxCount; iRow++)
            {
                szValue = this.FlexGrid[iRow, ColType.Value].ToString();
                ipaddress = Parse(szValue);
                uiParameterIP[iRow] = ipaddress.ToUInt32();
            }

            // Obtain network address
            UInt32 uiNetWorkAddress = GetIPAddressByType(uiParameterIP[RowType.IPAddress], uiParameterIP[RowType.SubNetMask], IPAddressType.NetWork);
            // Get Host Address
            UInt32 uiHostAddress = GetIPAddressByType(uiParameterIP[RowType.IPAddress], uiParameterIP[RowType.SubNetMask], IPAddressType.Host);

            // The address is invalid if the network address or host address is all-zero or all-one
            if (0 == uiNetWorkAddress || uiParameterIP[RowType.SubNetMask] == uiNetWorkAddress)
            {
                bRc = false;
            }
            else if (0 == uiHostAddress || ~uiParameterIP[RowType.SubNetMask] == uiHostAddress)
            {
                bRc = false;
            }

            if (!bRc)
            {
                SetCellStyle(RowType.IPAddress, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((UInt32)ErrorValue.IPAddressInvalid);
                this.FlexGrid.Focus();
                this.FlexGrid.Select(RowType.IPAddress, ColType.Value, true);
            }

            return bRc;
        }

        /// <summary>
        /// Checks for the items entered in the dialog box is appropriate
        /// </summary>
        private bool CheckEditValue()
        {
            // A、Only some of the addresses are blank
            if (IsTargetEmpty())
            {
                // The checks stop at the first failure, which has already colored, reported and
                // selected its cell; the completeness check runs first so the address check never
                // sees an IP address without a mask.
                return false;
            }

            // B、Invalid subnet mask
            if (false == CheckSubNetMaskValid())
            {
                return false;
            }

            // C、IP address and subnet mask give a valid network and host address
            if (false == CheckIPAddressValid())
            {
                return false;
            }

            return true;
        }

        #endregion
    }

    #endregion // Class
}
