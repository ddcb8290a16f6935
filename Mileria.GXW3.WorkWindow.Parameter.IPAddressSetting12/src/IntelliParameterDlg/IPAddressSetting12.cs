/*
 * Shows a modal dialog for two network channels, each with a use/not-use choice, an address, a
 * subnet mask and a default gateway, held in a ten-row, two-column C1FlexGrid. The caller first
 * passes key/value lists to Initialize, which fills the grid and builds an output dictionary. The
 * form's Load handler then moves the cursor to a requested row. Cell edits pass through StartEdit,
 * ValidateEdit and AfterEdit, which share one backup string so that a rejected value is replaced
 * by the previous one, and every change recolours the cells through SwitchCellStatus. OK runs
 * CheckEditValue's ordered checks, rebuilds the output dictionary and closes the dialog; the
 * caller then reads the result through GetOutputData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;

using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// Plays the ISpecialToolDialog role: Initialize takes the input dictionary and returns false
    /// on missing data, GetOutputData hands back the result dictionary, and Terminate has an empty
    /// body. The dialog's own buttons decide whether the result is rebuilt before closing.
    /// </summary>
    public class IPAddressSetting12 : Form, ISpecialToolDialog
    {

        /// <summary>
        /// Only FixType.Col is read here; BuildFlexGrid uses it to make column 0, the label column,
        /// the grid's single fixed column.
        /// </summary>
        private static class FixType
        {
            public const int Row = 0;
            public const int Col = 1;
        }

        // 固定数
        private readonly string RowName_TableTop = "1";
        /// <summary>
        /// These are row names a caller may pass as the previously selected row. Initialize keeps
        /// m_szSelectRowName only when it equals one of these six (or RowName_TableTop), and
        /// Form1_Shown maps each of the six to its grid row; any other name ends on channel 1's
        /// header row.
        /// </summary>
        private readonly string RowName_IpAddress_CH1 = "7";
        private readonly string RowName_SubnetMask_CH1 = "8";
        private readonly string RowName_DefaultGateway_CH1 = "9";
        private readonly string RowName_IpAddress_CH2 = "12";
        private readonly string RowName_SubnetMask_CH2 = "13";
        private readonly string RowName_DefaultGateway_CH2 = "14";

        /// <summary>
        /// Width in pixels of column 0, the label column, set in BuildFlexGrid; the value column
        /// fills the rest because ExtendLastCol is on.
        /// </summary>
        private readonly int TypeColumnWidth = 167;

        // 固定数
        private static class RowType
        {
            /// <summary>
            /// Grid row indexes: rows 0 to 4 belong to channel 1 and rows 5 to 9 to channel 2. The
            /// loops in this class rely on IPAddress1 through DefaultGateway1, and the matching
            /// channel 2 rows, being consecutive. Max (10) sizes the per-row arrays and the
            /// row-building loop.
            /// </summary>
            public const int Channel1 = 0;
            public const int ToUseOrNotToUse1 = 1;
            public const int IPAddress1 = 2;
            public const int SubNetMask1 = 3;
            public const int DefaultGateway1 = 4;
            public const int Channel2 = 5;
            public const int ToUseOrNotToUse2 = 6;
            public const int IPAddress2 = 7;
            public const int SubNetMask2 = 8;
            public const int DefaultGateway2 = 9;
            public const int Max = 10;
        }

        /// <summary>
        /// Uses the same numbers as RowType because UpdateGuidance indexes m_stringGuidance
        /// directly with the selected grid row.
        /// </summary>
        private static class GuidanceType
        {
            public const int Channel1 = 0;
            public const int ToUseOrNotToUse1 = 1;
            public const int IPAddress1 = 2;
            public const int SubNetMask1 = 3;
            public const int DefaultGateway1 = 4;
            public const int Channel2 = 5;
            public const int ToUseOrNotToUse2 = 6;
            public const int IPAddress2 = 7;
            public const int SubNetMask2 = 8;
            public const int DefaultGateway2 = 9;
            public const int Max = 10;
        }

        /// <summary>
        /// Column 0 holds the row labels and column 1 the editable values; Max sizes the per-cell
        /// style loop in BuildFlexGridRow.
        /// </summary>
        private static class ColType
        {
            public const int Type = 0;
            public const int Value = 1;
            public const int Max = 2;
        }

        /// <summary>
        /// Codes used in the input and output dictionaries. The grid shows the localized use and
        /// not-use texts instead, and SetValueToDictionary maps those texts back to these codes.
        /// </summary>
        private static class ToUseValue
        {
            public const string ToUse = "0";
            public const string NotToUse = "1";
        }

        /// <summary>
        /// Per-octet upper bound for address and gateway rows of both channels, used by
        /// CheckIpInput through m_ValueRangeMax.
        /// </summary>
        private static class IPRangeMax
        {
            public const int Octet1 = 223;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 254;
        }
        /// <summary>
        /// Per-octet lower bound for address and gateway rows; the last octet must be at least 1.
        /// </summary>
        private static class IPRangeMin
        {
            public const int Octet1 = 0;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 1;
        }
        /// <summary>
        /// Default channel address. The same values appear as literals in CheckIPAddressDuplication
        /// and CheckNetworkAddressDuplication, which substitute them when channel 1's address is
        /// empty, so changing these constants does not change those two checks.
        /// </summary>
        private static class IPDefault
        {
            public const int Octet1 = 192;
            public const int Octet2 = 168;
            public const int Octet3 = 3;
            public const int Octet4 = 3;
            public const string Ch1 = "192.168.3.3";
        }

        /// <summary>
        /// Upper bound for mask rows; together with SubNetRangeMin, a mask's first octet must be at
        /// least 128 and its last at most 252.
        /// </summary>
        private static class SubNetRangeMax
        {
            public const int Octet1 = 255;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 252;
        }
        private static class SubNetRangeMin
        {
            public const int Octet1 = 128;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 0;
        }
        /// <summary>
        /// Default mask; CheckNetworkAddressDuplication repeats it as a literal for an empty
        /// channel 1.
        /// </summary>
        private static class SubNetDefault
        {
            public const int Octet1 = 255;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 0;
            public const string Ch1 = "255.255.255.0";
        }

        /// <summary>
        /// Selects which part of an address GetIPAddressByType returns: the bits under the mask or
        /// the bits outside it.
        /// </summary>
        private static class IPAddressType
        {
            public const int NetWork = 0;
            public const int Host = 1;
        }

        /// <summary>
        /// Each value indexes m_szArrayMsg, which LoadVariableString fills and DispErrMsg reads;
        /// Max (8) sizes that array, so new codes must go before Max.
        /// </summary>
        public enum ErrorValue
        {
            Succeed = 0,
            RangeOverVal = 1,
            IPAddressInvalid = 2,
            SubNetMaskInvalid = 3,
            PasteError = 4,
            NetWorkAddressConflict = 5,
            NoChannelUsed = 6,
            IPAddressConflict = 7,

            Max
        }

        /// <summary>
        /// An immutable foreground/background colour pair. m_CellStyleDef holds one per CellType,
        /// and SetCellStyleObject copies it into a grid cell style.
        /// </summary>
        public class CellStyleDef
        {

            /// <summary>
            /// 前景色
            /// </summary>
            private System.Drawing.Color foreColor;

            /// <summary>
            /// 背景色
            /// </summary>
            private System.Drawing.Color backColor;

            public CellStyleDef(System.Drawing.Color frColor, System.Drawing.Color bkColor)
            {
                foreColor = frColor;
                backColor = bkColor;
            }

            public System.Drawing.Color ForeColor { get { return foreColor; } }
            public System.Drawing.Color BackColor { get { return backColor; } }
        }

        // [-- メンバ変数 --]

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button checkButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Panel BottomPanel;

        /// <summary>
        /// C1FlexGridEx FlexGrid
        /// </summary>
        private C1FlexGridEx FlexGrid;

        /// <summary>
        /// Grid表示用の文言
        /// </summary>
        private string[] m_szArrayGridHeder;

        /// <summary>
        /// ガイダンス領域用の文言
        /// </summary>
        private string[] m_stringGuidance;

        /// <summary>
        /// メッセージ文言
        /// </summary>
        private string[] m_szArrayMsg;

        /// <summary>
        /// 基数
        /// </summary>
        private BaseNumber m_baseNumber;

        /// <summary>
        /// Per-row bounds and defaults, indexed by RowType. InitializeValueRange fills only the six
        /// address rows, so the channel header and use entries stay null.
        /// </summary>
        private IPAddress[] m_ValueRangeMax;
        private IPAddress[] m_ValueRangeMin;
        private IPAddress[] m_ValueDefault;

        /// <summary>
        /// Row最大値
        /// </summary>
        private uint m_RowMaxCount;

        /// <summary>
        /// セルバックアップ値
        /// </summary>
        private string m_szBackUpString;

        /// <summary>
        /// セルのスタイルを保持するDictionary
        /// </summary>
        private Dictionary<Mileria.GXW3.WorkWindow.Parameter.Common.CellType, CellStyleDef> m_CellStyleDef;

        /// <summary>
        /// StringTableクラス
        /// </summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// IN : [1chを使用するかしないか]
        /// </summary>
        private string m_szToUseOrNotToUse1;

        /// <summary>
        /// IN : [チャネル1IPアドレス]
        /// </summary>
        private string m_szIpAddress1;

        /// <summary>
        /// IN : [チャネル1サブネットマスク]
        /// </summary>
        private string m_szSubNetMask1;

        /// <summary>
        /// IN : [チャネル1デフォルトゲートウェイ]
        /// </summary>
        private string m_szDefaultGateway1;

        /// <summary>
        /// IN : [2chを使用するかしないか]
        /// </summary>
        private string m_szToUseOrNotToUse2;

        /// <summary>
        /// IN : [チャネル2IPアドレス]
        /// </summary>
        private string m_szIpAddress2;

        /// <summary>
        /// IN : [チャネル2サブネットマスク]
        /// </summary>
        private string m_szSubNetMask2;

        /// <summary>
        /// IN : [チャネル2デフォルトゲートウェイ]
        /// </summary>
        private string m_szDefaultGateway2;

        /// <summary>
        /// OUT : 画面から取得したパラメータ出力用
        /// </summary>
        private Dictionary<string, List<string>> m_outputDic;

        /// <summary>
        /// IN : 表示リストで前回選択した行名
        /// </summary>
        private string m_szSelectRowName;

        // [-- メンバ変数 --]

        #region "Windows フォーム デザイナで生成されたコード"

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer component container is disposed here; the controls in Controls are
            // disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The OK button has no DialogResult, so closing is left to OK_Click after
        /// validation. The cancel button carries DialogResult.Cancel and is the form's
        /// CancelButton, so it and Esc close the dialog without validation and without rebuilding
        /// the output dictionary. After layout the height grows by 80 pixels, and Form1_Shown is
        /// attached to Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.checkButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.guidanceLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.FlexGrid = new C1FlexGridEx();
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
            this.guidanceLabel.Location = new System.Drawing.Point(10, 202);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new System.Drawing.Size(560, 200);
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
            this.BottomPanel.Location = new System.Drawing.Point(10, 325);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(560, 30);
            this.BottomPanel.TabIndex = 1;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.MultiCheck | EditFlags.CycleOnDoubleClick | EditFlags.UseNumericEditor | EditFlags.ExitOnLeftRightKeys | EditFlags.DelayedCommit | EditFlags.ClearSelectedRange;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnter = KeyActionEnum.None;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(10, 10);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 3;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(560, 184);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            // 
            // IPAddressSetting12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(581, 365);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.FlexGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IPAddressSetting12";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.BottomPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            this.Height += 80;
            this.Load += new System.EventHandler(this.Form1_Shown);
        }

        #endregion

        #region "初期化処理"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IPAddressSetting12()
        {
            // Starts the address fields empty. The use fields and m_szSelectRowName are not set
            // here, so they stay null until Initialize reads them from the input dictionary.
            m_szBackUpString = string.Empty;
            // All parsing and display use decimal octets; the IPAddressControl editors are created
            // with this same base.
            m_baseNumber = BaseNumber.Dec;
            m_RowMaxCount = 10;
            m_szIpAddress1 = string.Empty;
            m_szSubNetMask1 = string.Empty;
            m_szDefaultGateway1 = string.Empty;
            m_szIpAddress2 = string.Empty;
            m_szSubNetMask2 = string.Empty;
            m_szDefaultGateway2 = string.Empty;
            // Every caption, label, message and dictionary key in this dialog comes from this
            // string table.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // The per-row arrays are sized RowType.Max (10) so they can be indexed by grid row
            // directly. The message array is sized ErrorValue.Max (8).
            m_ValueRangeMin = new IPAddress[RowType.Max];
            m_ValueRangeMax = new IPAddress[RowType.Max];
            m_ValueDefault = new IPAddress[RowType.Max];
            m_szArrayGridHeder = new string[RowType.Max];
            m_stringGuidance = new string[RowType.Max];
            m_szArrayMsg = new string[(uint)ErrorValue.Max];
            m_outputDic = new Dictionary<string, List<string>>();

            // InitializeComponent must run first, because InitializeDialog writes control texts
            // and rebuilds the grid it creates.
            InitializeComponent();
            InitializeDialog();
        }

        /// <summary>
        /// ダイアログを初期化します。
        /// </summary>
        private void InitializeDialog()
        {
            // Header and guidance strings must be loaded before BuildFlexGrid, since
            // InitializeFlexGridData copies m_szArrayGridHeder into column 0. The style map and
            // value ranges are not read while the grid is built, but SetCellStyle needs both once
            // Initialize and the edit handlers run.
            InitializeDialogFixString();
            LoadVariableString();
            InitializeCellStyle(); // 順番変更しない
            InitializeValueRange();

            BuildFlexGrid();
        }

        /// <summary>
        /// ダイアログの固定文言を初期化する
        /// </summary>
        private void InitializeDialogFixString()
        {
            // Each string is looked up as IDS_INTELLIPARAM_IPSET plus an IPSetOffset, so all texts
            // of this dialog share one base ID.
            this.Text = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.CAPTION);
            checkButton.Text = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.ST_BTNCHECK);
            defaultButton.Text = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.ST_BTNDEFAULT);
            okButton.Text = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.ST_BTNOK);
            cancelButton.Text = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.ST_BTNCANCEL);

            // Row labels are stored by RowType index. Both channels reuse the same use, address,
            // mask and gateway labels and differ only in their header row.
            m_szArrayGridHeder[RowType.Channel1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_CH1);
            m_szArrayGridHeder[RowType.ToUseOrNotToUse1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_USE);
            m_szArrayGridHeder[RowType.IPAddress1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_IPADDRESS);
            m_szArrayGridHeder[RowType.SubNetMask1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_SUBNETMASK);
            m_szArrayGridHeder[RowType.DefaultGateway1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_DEFAULTGW);

            m_szArrayGridHeder[RowType.Channel2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_CH2);
            m_szArrayGridHeder[RowType.ToUseOrNotToUse2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_USE);
            m_szArrayGridHeder[RowType.IPAddress2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_IPADDRESS);
            m_szArrayGridHeder[RowType.SubNetMask2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_SUBNETMASK);
            m_szArrayGridHeder[RowType.DefaultGateway2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GRID_DEFAULTGW);
        }

        /// <summary>
        /// ダイアログの可変文言を初期化する
        /// </summary>
        private void LoadVariableString()
        {
            // Only the four input rows of each channel get guidance text. The two channel header
            // slots stay null, so selecting a header row gives the guidance label no text.
            m_stringGuidance[(uint)GuidanceType.ToUseOrNotToUse1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_USE);
            m_stringGuidance[(uint)GuidanceType.IPAddress1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_IPADDRESS);
            m_stringGuidance[(uint)GuidanceType.SubNetMask1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_SUBNETMASK);
            m_stringGuidance[(uint)GuidanceType.DefaultGateway1] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_DEFAULTGW);

            m_stringGuidance[(uint)GuidanceType.ToUseOrNotToUse2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_USE2);
            m_stringGuidance[(uint)GuidanceType.IPAddress2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_IPADDRESS2);
            m_stringGuidance[(uint)GuidanceType.SubNetMask2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_SUBNETMASK2);
            m_stringGuidance[(uint)GuidanceType.DefaultGateway2] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.GUIDANCE_DEFAULTGW2);

            // Each message is stored at its ErrorValue index so DispErrMsg can find it by error
            // code alone.
            m_szArrayMsg[(uint)ErrorValue.Succeed] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_OK);
            m_szArrayMsg[(uint)ErrorValue.RangeOverVal] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_INVALID);
            m_szArrayMsg[(uint)ErrorValue.IPAddressInvalid] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_IPADDRESSINVALID);
            m_szArrayMsg[(uint)ErrorValue.SubNetMaskInvalid] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_SUBNETMASKINVALID);
            m_szArrayMsg[(uint)ErrorValue.PasteError] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_PASTEERROR);
            m_szArrayMsg[(uint)ErrorValue.NetWorkAddressConflict] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_NETWORKADDRESSCONFLICT);
            m_szArrayMsg[(uint)ErrorValue.NoChannelUsed] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_NOCHANNELUSED);
            m_szArrayMsg[(uint)ErrorValue.IPAddressConflict] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_IPADDRESSCONFLICT);
        }
        /// <summary>
        /// セルのスタイルを初期化する。
        /// </summary>
        private void InitializeCellStyle()
        {
            // Maps each CellType to its colours. Default marks a cell that still holds its default
            // value, Error a cell that failed a check, and Total the address rows of an unused
            // channel, as applied by SetCellStyle and SwitchCellStatus.
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>();
            m_CellStyleDef.Add(CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default));
            m_CellStyleDef.Add(CellType.Default, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default));
            m_CellStyleDef.Add(CellType.Mask, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask));
            m_CellStyleDef.Add(CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error));
            m_CellStyleDef.Add(CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total));
        }

        /// <summary>
        /// 入力可能な値の範囲を初期化する
        /// </summary>
        private void InitializeValueRange()
        {
            // CH1
            // IPAddress.1
            {
                // Address and gateway rows of both channels share the IPRange bounds, and mask
                // rows the SubNetRange bounds; CheckIpInput compares a typed or pasted value with
                // the entries for its row.
                m_ValueRangeMax[RowType.IPAddress1] = new IPAddress(IPRangeMax.Octet1, IPRangeMax.Octet2, IPRangeMax.Octet3, IPRangeMax.Octet4);
                m_ValueRangeMin[RowType.IPAddress1] = new IPAddress(IPRangeMin.Octet1, IPRangeMin.Octet2, IPRangeMin.Octet3, IPRangeMin.Octet4);
                // Each default has IPAddress.EmptyOctet in all four octets. SetCellStyle compares
                // a cell with it to choose the Default colour, and SetDefaultValue writes its text
                // into the cell.
                m_ValueDefault[RowType.IPAddress1] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }
            // SubNetMask.1
            {
                m_ValueRangeMax[RowType.SubNetMask1] = new IPAddress(SubNetRangeMax.Octet1, SubNetRangeMax.Octet2, SubNetRangeMax.Octet3, SubNetRangeMax.Octet4);
                m_ValueRangeMin[RowType.SubNetMask1] = new IPAddress(SubNetRangeMin.Octet1, SubNetRangeMin.Octet2, SubNetRangeMin.Octet3, SubNetRangeMin.Octet4);
                m_ValueDefault[RowType.SubNetMask1] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }
            // DefaultGateway.1
            {
                m_ValueRangeMax[RowType.DefaultGateway1] = new IPAddress(IPRangeMax.Octet1, IPRangeMax.Octet2, IPRangeMax.Octet3, IPRangeMax.Octet4);
                m_ValueRangeMin[RowType.DefaultGateway1] = new IPAddress(IPRangeMin.Octet1, IPRangeMin.Octet2, IPRangeMin.Octet3, IPRangeMin.Octet4);
                m_ValueDefault[RowType.DefaultGateway1] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }

            // CH2
            // IPAddress.2
            {
                m_ValueRangeMax[RowType.IPAddress2] = new IPAddress(IPRangeMax.Octet1, IPRangeMax.Octet2, IPRangeMax.Octet3, IPRangeMax.Octet4);
                m_ValueRangeMin[RowType.IPAddress2] = new IPAddress(IPRangeMin.Octet1, IPRangeMin.Octet2, IPRangeMin.Octet3, IPRangeMin.Octet4);
                m_ValueDefault[RowType.IPAddress2] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }
            // SubNetMask.2
            {
                m_ValueRangeMax[RowType.SubNetMask2] = new IPAddress(SubNetRangeMax.Octet1, SubNetRangeMax.Octet2, SubNetRangeMax.Octet3, SubNetRangeMax.Octet4);
                m_ValueRangeMin[RowType.SubNetMask2] = new IPAddress(SubNetRangeMin.Octet1, SubNetRangeMin.Octet2, SubNetRangeMin.Octet3, SubNetRangeMin.Octet4);
                m_ValueDefault[RowType.SubNetMask2] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }
            // DefaultGateway.2
            {
                m_ValueRangeMax[RowType.DefaultGateway2] = new IPAddress(IPRangeMax.Octet1, IPRangeMax.Octet2, IPRangeMax.Octet3, IPRangeMax.Octet4);
                m_ValueRangeMin[RowType.DefaultGateway2] = new IPAddress(IPRangeMin.Octet1, IPRangeMin.Octet2, IPRangeMin.Octet3, IPRangeMin.Octet4);
                m_ValueDefault[RowType.DefaultGateway2] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
            }
        }

        /// <summary>
        /// FlexGridを作成する
        /// </summary>
        private void BuildFlexGrid()
        {
            // Empty context menus on the form and the grid leave right-click with no items; copy,
            // cut and paste are handled only by the Ctrl keys in FlexGrid_KeyDown.
            ContextMenu = new System.Windows.Forms.ContextMenu();
            FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();
            // GridからRow/Colを削除
            FlexGrid.Rows.Count = 0;
            // With no fixed rows and one fixed column, column 0 is the only fixed part of the
            // grid, which is what IsFixedCell tests.
            FlexGrid.Rows.Fixed = 0;
            FlexGrid.Cols.Count = 2;
            FlexGrid.Cols.Fixed = FixType.Col;

            // Rowを追加
            for (var iRow = 0; iRow < RowType.Max; iRow++)
            {
                // AddItem appends one row per RowType index, so grid row numbers equal RowType
                // values from here on. Each row's fixed-cell style gets control colours and
                // horizontal borders.
                Row objRow = FlexGrid.AddItem("");
                objRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                objRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                objRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                // Rowの書式設定
                BuildFlexGridRow(iRow);
            }

            // Fills column 0 with the row labels. The value column stays empty until Initialize
            // fills it.
            InitializeFlexGridData();

            // Column1，Row1，Row6セルは編集不可
            FlexGrid.Cols[0].AllowEditing = false;
            // Rows 0 and 5 are the channel header rows (RowType.Channel1 and Channel2). The combo
            // list set below offers the use and not-use texts for the whole value column, and the
            // address rows also carry an IPAddressControl editor in their cell style.
            FlexGrid.Rows[0].AllowEditing = false;
            FlexGrid.Rows[5].AllowEditing = false;

            // 表示設定
            FlexGrid.Cols[0].Width = TypeColumnWidth;

            // 初期選択セルを設定
            FlexGrid.Select(RowType.Channel1, ColType.Value);

            // ComboBoxにりすとを設定
            this.FlexGrid.Cols[1].ComboList = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE) + "|" + m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE);

            // フォント再設定
            this.FlexGrid.Rows[0].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// FlexGridの行を初期化する
        /// </summary>
        /// <param name="iRow">行番号</param>
        private void BuildFlexGridRow(int iRow)
        {
            // Gives every cell of the row its own new style, so a later colour change through
            // SetCellStyle affects only that cell. Column 0 and the header value cells get control
            // colours and string data; the other value cells start with the default background.
            for (var iCol = 0; iCol < ColType.Max; iCol++)
            {
                CellStyle objCellStyle = FlexGrid.Styles.Add("");

                switch (iCol)
                {
                    case ColType.Type:
                        {
                            // 切り替え無し
                            objCellStyle.DataType = typeof(string);
                            objCellStyle.TextAlign = TextAlignEnum.LeftCenter;
                            objCellStyle.BackColor = ColorDefine.BackColor_Control;
                            objCellStyle.Border.Color = ColorDefine.BackColor_Control;
                            break;
                        }

                    case ColType.Value:
                        {
                            if (iRow == RowType.Channel1 ||
                                iRow == RowType.Channel2) // チャネル行
                            {
                                // 切り替え無し
                                objCellStyle.DataType = typeof(string);
                                objCellStyle.TextAlign = TextAlignEnum.LeftCenter;
                                objCellStyle.BackColor = ColorDefine.BackColor_Control;
                                objCellStyle.Border.Color = ColorDefine.BackColor_Control;
                            }
                            else
                            {
                                // 切り替え有り
                                objCellStyle.TextAlign = TextAlignEnum.LeftCenter;
                                objCellStyle.BackColor = ColorDefine.BackColor_Default;
                                objCellStyle.Border.Color = ColorDefine.BackColor_Control;
                            }

                            // Only the six address rows get an IPAddressControl editor. The use
                            // rows keep the column's combo list, and the header rows are not
                            // editable.
                            if (iRow != RowType.Channel1 &&
                                iRow != RowType.Channel2 &&
                                iRow != RowType.ToUseOrNotToUse1 &&
                                iRow != RowType.ToUseOrNotToUse2) // 共通変更だが，IPAddress行のみ
                            {
                                objCellStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                            }
                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
                FlexGrid.SetCellStyle(iRow, iCol, objCellStyle);
            }
        }

        /// <summary>
        /// FlexGridの内容を初期化する
        /// </summary>
        private void InitializeFlexGridData()
        {
            for (var iRow = 0; iRow < RowType.Max; iRow++)
            {
                FlexGrid[iRow, ColType.Type] = m_szArrayGridHeder[iRow];
            }
        }

        #endregion

        #region "ISpecialToolDialog メンバ(変更禁止)"
        /// <summary>
        /// 特別な編集用のDialogを初期化します。
        /// </summary>
        /// <param name="inDictData">Dictionary型値</param>
        /// <returns>true:成功 false:失敗</returns>
        public bool Initialize(Dictionary<string, List<string>> inDictData)
        {
            // 受け取った辞書から値を取得
            if (!AnalysisInputData(inDictData))
            {
                // A missing key or an empty list stops initialization with false before the grid
                // is filled; fields read before the failure keep their new values.
                return false;
            }

            // 入力されたパラメータを表示に反映
            if (string.Equals(m_szToUseOrNotToUse1, ToUseValue.ToUse) || string.IsNullOrEmpty(m_szToUseOrNotToUse1))
            {
                // Channel 1 shows the use text when its input is the ToUse code or empty, and the
                // not-use text for any other value.
                FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE);
            }
            else
            {
                FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE);
            }

            // Channel 2 works the other way round: empty or NotToUse gives not-use, and any other
            // value gives use. With empty inputs, channel 1 therefore starts in use and channel 2
            // unused.
            if (string.Equals(m_szToUseOrNotToUse2, ToUseValue.NotToUse) || string.IsNullOrEmpty(m_szToUseOrNotToUse2))
            {
                FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE);
            }
            else
            {
                FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE);
            }

            // An empty input is replaced by IPAddressControl.EmptyIPAddress before parsing, and
            // the field keeps that replacement. IpConvertString shows an address whose octets are
            // all zero or below as that same empty text, so each address cell holds either
            // normalized text or the empty form.
            if (string.IsNullOrEmpty(m_szIpAddress1))
            {
                m_szIpAddress1 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.IPAddress1, ColType.Value] = IpConvertString(IPAddress.Parse(m_szIpAddress1));

            if (string.IsNullOrEmpty(m_szSubNetMask1))
            {
                m_szSubNetMask1 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.SubNetMask1, ColType.Value] = IpConvertString(IPAddress.Parse(m_szSubNetMask1));

            if (string.IsNullOrEmpty(m_szDefaultGateway1))
            {
                m_szDefaultGateway1 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.DefaultGateway1, ColType.Value] = IpConvertString(IPAddress.Parse(m_szDefaultGateway1));

            if (string.IsNullOrEmpty(m_szIpAddress2))
            {
                m_szIpAddress2 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.IPAddress2, ColType.Value] = IpConvertString(IPAddress.Parse(m_szIpAddress2));

            if (string.IsNullOrEmpty(m_szSubNetMask2))
            {
                m_szSubNetMask2 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.SubNetMask2, ColType.Value] = IpConvertString(IPAddress.Parse(m_szSubNetMask2));

            if (string.IsNullOrEmpty(m_szDefaultGateway2))
            {
                m_szDefaultGateway2 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.DefaultGateway2, ColType.Value] = IpConvertString(IPAddress.Parse(m_szDefaultGateway2));

            // チャネル1のセル色変更
            for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
            {
                // All address cells start in the Default colour. SwitchCellStatus then greys out
                // the rows of an unused channel and recolours the rows of a used one, where
                // SetCellStyle keeps Default for cells that still equal the empty default.
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Default);
            }

            // チャネル2のセル色変更
            for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Default);
            }

            // 初期のセル状態を作る
            SwitchCellStatus();

            // 選択行
            if (string.IsNullOrEmpty(m_szSelectRowName))
            {
                // Any selected row name other than the six address row names falls back to the
                // table top, so once Initialize returns true m_szSelectRowName is never null when
                // Form1_Shown reads it.
                m_szSelectRowName = RowName_TableTop;
            }
            else
            {
                if (!m_szSelectRowName.Equals(RowName_IpAddress_CH1) &&
                    !m_szSelectRowName.Equals(RowName_SubnetMask_CH1) &&
                    !m_szSelectRowName.Equals(RowName_DefaultGateway_CH1) &&
                    !m_szSelectRowName.Equals(RowName_IpAddress_CH2) &&
                    !m_szSelectRowName.Equals(RowName_SubnetMask_CH2) &&
                    !m_szSelectRowName.Equals(RowName_DefaultGateway_CH2))
                {
                    m_szSelectRowName = RowName_TableTop;
                }
            }

            // 出力用辞書を作る
            SetOutputDic();

            // The output dictionary is built from the starting values here, so GetOutputData
            // returns them even if the dialog is closed with Cancel.
            return true;
        }

        /// <summary>
        /// 受け取った値の辞書から各値を取得する。
        /// </summary>
        /// <param name="inputDicData">入力値の辞書</param>
        private bool AnalysisInputData(Dictionary<string, List<string>> inputDicData)
        {
            // Reads the nine required entries in a fixed order into their fields; the first
            // missing key or empty list returns false.
            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_USE1, ref m_szToUseOrNotToUse1))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_IPADDRESS1, ref m_szIpAddress1))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_SUBNETMASK1, ref m_szSubNetMask1))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_DEFAULTGW1, ref m_szDefaultGateway1))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_USE2, ref m_szToUseOrNotToUse2))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_IPADDRESS2, ref m_szIpAddress2))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_SUBNETMASK2, ref m_szSubNetMask2))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_DEFAULTGW2, ref m_szDefaultGateway2))
            {
                return false;
            }

            if (!GetValueFromDictionary(inputDicData, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OPNAME_SELECTROW, ref m_szSelectRowName))
            {
                return false;
            }

            return true;
        }

        private bool GetValueFromDictionary(Dictionary<string, List<string>> inputDicData, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID keyNameId, ref string keyValue)
        {
            // Keys are looked up by the localized text for the given ID, not by the ID itself.
            string keyName = m_stringTable.GetString(keyNameId);
            if (!inputDicData.ContainsKey(keyName))
            {
                return false;
            }

            // リスト構造になっている辞書の中から、[0]を取得して辞書のvalueとしている
            List<string> ListValue = inputDicData[keyName];
            if (ListValue.Count == 0)
            {
                return false;
            }
            // Only the first element of each list is used; any extra elements are ignored, and an
            // empty list counts as a missing key.
            keyValue = ListValue[0];

            return true;
        }

        /// <summary>
        /// FlexGridから値を取得し、Dictionaryの形で返却してもらう。
        /// </summary>
        /// <returns>OKおされたDictionaryの値</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns the dictionary field itself. It reflects the last SetOutputDic call, which
            // happens either in Initialize or after a successful OK.
            return m_outputDic;
        }

        /// <summary>
        /// ダイアログを終了します。
        /// </summary>
        public void Terminate()
        {
        }

        #endregion

        #region "共通メソッド"

        /// <summary>
        /// OK押下時、戻り値用値格納
        /// </summary>
        private void SetOutputDic()
        {
            // Cleared first because SetValueToDictionary uses Add, which throws when a key from
            // the previous build is still present.
            m_outputDic.Clear();

            SetValueToDictionary(RowType.ToUseOrNotToUse1, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_USE1);
            SetValueToDictionary(RowType.ToUseOrNotToUse2, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_USE2);
            SetValueToDictionary(RowType.IPAddress1, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_IPADDRESS1);
            SetValueToDictionary(RowType.SubNetMask1, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_SUBNETMASK1);
            SetValueToDictionary(RowType.DefaultGateway1, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_DEFAULTGW1);
            SetValueToDictionary(RowType.IPAddress2, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_IPADDRESS2);
            SetValueToDictionary(RowType.SubNetMask2, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_SUBNETMASK2);
            SetValueToDictionary(RowType.DefaultGateway2, ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.OUTNAME_DEFAULTGW2);
        }

        /// <summary>
        /// Turns one value cell into a one-element list under the localized output key. A cell that
        /// EmptyParse treats as empty gives an empty string.
        /// </summary>
        private void SetValueToDictionary(int iRow, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID keyNameId)
        {
            List<string> listValue = new List<string>();
            string keyValue = string.Empty;

            // 値を変換して取得
            if (!IPAddress.EmptyParse(FlexGrid[iRow, ColType.Value].ToString(), (uint)BaseNumber.Dec))
            {
                // Any other cell value is taken as its text.
                keyValue = FlexGrid[iRow, ColType.Value].ToString();

                // ToUseの場合以外は空白文字を消す
                if (iRow != RowType.ToUseOrNotToUse1 && iRow != RowType.ToUseOrNotToUse2)
                {
                    // Spaces are removed from address values; the use texts are kept as they are
                    // because they must match the localized strings below.
                    keyValue = keyValue.Replace(" ", "");
                }
            }

            // Dictionaryに格納
            if (string.Equals(keyValue, m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE)))
            {
                // The display texts are turned back into the ToUse and NotToUse codes that
                // Initialize accepts. Example: a channel 2 cell showing the not-use text is stored
                // as the NotToUse code.
                keyValue = ToUseValue.ToUse;
            }
            else if (string.Equals(keyValue, m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE)))
            {
                keyValue = ToUseValue.NotToUse;
            }

            listValue.Add(keyValue);

            string keyName = m_stringTable.GetString(keyNameId);
            // The key is the localized output name, so the caller must look it up with the same
            // string table.
            m_outputDic.Add(keyName, listValue);
        }
        #endregion


        #region "イベントハンドラ"

        /// <summary>
        /// 変更開始の時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // 値が入っていなければ編集不可
            if (null == FlexGrid[e.Row, e.Col] ||
                 IsFixedCell(e.Row, e.Col))
            {
                // A cell with no value (null), or one in the fixed label column, is left alone: no
                // cancel decision is made and no backup is taken.
                return;
            }

            // 現状の状態で編集セルのキャンセルが必要かどうか
            e.Cancel = CheckEditCancel(e);

            // By this point CheckEditCancel has cancelled edits to the address rows of an unused
            // channel. For the address rows, a fresh IPAddressControl editor is put into the cell
            // style each time editing starts.
            if (e.Row != RowType.ToUseOrNotToUse1 &&
                e.Row != RowType.ToUseOrNotToUse2 &&
                e.Col == ColType.Value) // 共通変更だが，IPAddress行のみ
            {
                // UseとNotUseの行は選択行のコンテキンストメニューを使用する
                CellStyle objStyle = FlexGrid.GetCellStyle(e.Row, e.Col);
                objStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                FlexGrid.SetCellStyle(e.Row, e.Col, objStyle);
            }

            // The active editor also gets an empty context menu. The cell's current text is then
            // saved in m_szBackUpString, which FlexGrid_AfterEdit writes back if ValidateEdit
            // rejects the new value.
            if (null != FlexGrid.Editor)
            {
                FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
            }

            // 編集前の値を取得
            m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();
        }

        /// <summary>
        /// 編集終了したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Repeats the AfterEdit work when the editor is left, so the cell again receives
            // m_szBackUpString and the channel colours are refreshed, even if AfterEdit has
            // already run.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// セルを編集チェックするイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            //  Dialogが表示されていない場合は終了
            if (this.Visible == false)
            {
                // While the form is hidden, for example while Initialize fills the grid, edits are
                // not checked and the backup string is not updated.
                return;
            }
            // 値が入っていなければ判定をスキップ
            if (null == FlexGrid[e.Row, e.Col] ||
                IsFixedCell(e.Row, e.Col))
            {
                // For a null or fixed cell, the editor text becomes the backup without any check.
                m_szBackUpString = FlexGrid.Editor.Text;
                return;
            }

            // IP設定文字列とValueRangeを比較して，チェックで異常時には前の値を設定する
            if (e.Row != RowType.ToUseOrNotToUse1 &&
                e.Row != RowType.ToUseOrNotToUse2)
            {
                // For address rows, a non-empty entry must pass CheckIpInput for its row. An
                // accepted value is stored in normalized form and an empty entry as the
                // empty-address text. For the use rows, the editor text is taken as is.
                string szOut = FlexGrid.Editor.Text;

                if (!IPAddress.EmptyParse(szOut, (uint)BaseNumber.Dec))
                {
                    IPAddress flexIP = Parse(szOut);

                    if (CheckIpInput(flexIP, e.Row))
                    {
                        m_szBackUpString = IpConvertString(flexIP);
                    }
                    else
                    {
                        // When the range check fails, a message is shown and the edit is cancelled
                        // and closed. m_szBackUpString still holds the StartEdit value, so
                        // AfterEdit puts the old text back into the cell.
                        DispErrMsg((uint)ErrorValue.RangeOverVal);
                        e.Cancel = true;
                        FlexGrid.FinishEditing(true);
                    }
                }
                else
                {
                    m_szBackUpString = IPAddressControl.EmptyIPAddress;
                }
            }
            else
            {
                // 変更前の値をバックアップする
                m_szBackUpString = FlexGrid.Editor.Text;
            }
        }

        /// <summary>
        /// 変更終了したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Writes the value ValidateEdit settled on, or the StartEdit backup, into the cell,
            // replacing whatever the editor committed. The cell is then coloured Normal, which
            // SetCellStyle turns into Default for a default value. SwitchCellStatus reapplies the
            // channel colours, so changing a use cell greys out or restores all three address rows
            // of that channel at once.
            FlexGrid[e.Row, e.Col] = m_szBackUpString;

            SetCellStyle(e.Row, ColType.Value, (ushort)CellType.Normal);

            // チャネル状態の初期化
            SwitchCellStatus();
        }

        /// <summary>
        /// 行の切り替えが発生する前に発生する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Does nothing when the new range lies outside the grid. Otherwise the previously
            // selected row's fixed-cell font goes back to regular.
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }
            // フォントを戻す
            if (0 <= e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 選択セルが変更された後に発生するイベント
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }
            // フォント変更
            if (0 <= e.NewRange.TopRow)
            {
                 // The newly selected top row's fixed-cell font becomes bold italic, the same look
                 // BuildFlexGrid first gives row 0.
                 this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font =
                     new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // Guidance changes only when a single row is selected; a multi-row selection leaves
            // the previous guidance text in place.
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }

            // ガイダンス表示更新
            UpdateGuidance(e.NewRange.TopRow);
        }

        /// <summary>
        /// 呼び出し条件チェック
        /// </summary>
        /// <param name="e">イベントデータ</param>
        /// <returns>trueの場合呼び出す，falseの場合呼び出さない</returns>
        private bool FlexGrid_CheckCallValidity(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 列の範囲外であれば動作しない
            if (!FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }

            // 行の範囲外であれば動作しない
            if (!FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 呼び出し条件[列]チェック
        /// </summary>
        /// <param name="e">イベントデータ</param>
        /// <returns>trueの場合呼び出す，falseの場合呼び出さない</returns>
        private bool FlexGrid_CheckCallValidityCol(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // True when the new range's left column is a valid column index.
            if ((0 <= e.NewRange.LeftCol) &&
                (e.NewRange.LeftCol < FlexGrid.Cols.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 呼び出し条件[行]チェック
        /// </summary>
        /// <param name="e">イベントデータ</param>
        /// <returns>trueの場合呼び出す，falseの場合呼び出さない</returns>
        private bool FlexGrid_CheckCallValidityRow(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // True when the new range's top row is a valid row index.
            if ((0 <= e.NewRange.TopRow) && (e.NewRange.TopRow < FlexGrid.Rows.Count))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// セル内容を返信するかチェックする 
        /// </summary>
        /// <param name="e">イベントデータ</param>
        /// <returns>trueの場合変更する，falseの場合変更しない</returns>
        private bool FlexGrid_CheckDoCellEvent(C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // A single row means the range's top and bottom rows are equal.
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// カーソル入力が離された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete resets every row of the selected row span with SetDefaultValue, whichever
            // columns are selected. Only the span's first row is tested for rejection: if it is a
            // header row or an address row of an unused channel, nothing is reset; otherwise all
            // rows in the span are reset, and a header row in the span gets an empty value.
            if (Keys.Delete == e.KeyCode)
            {
                C1.Win.C1FlexGrid.CellRange objCellRange = FlexGrid.Selection;

                for (int iRow = 0; iRow < RowType.Max; iRow++)
                {
                    if ((objCellRange.r1 <= iRow) && (iRow <= objCellRange.r2) && !CheckCellAccessRejection(objCellRange.r1))
                    {
                        SetDefaultValue(iRow);
                    }
                }
            }
        }

        /// <summary>
        /// カーソル入力が押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // The keys are compared with the full KeyData, so a combination with an extra modifier
            // such as Shift does not trigger copy, paste or cut.
            if ((Keys.C | Keys.Control) == e.KeyData)
            {
                Copy();
            }
            else if ((Keys.V | Keys.Control) == e.KeyData)
            {
                Paste();
            }
            else if ((Keys.X | Keys.Control) == e.KeyData)
            {
                Cut();
            }
        }

        /// <summary>
        /// OKボタンを押したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OK_Click(object sender, EventArgs e)
        {
            // 異常値をクリア
            for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
            {
                // Every address cell is first set back to Normal, which clears Error colours from
                // an earlier check. SwitchCellStatus then greys out an unused channel again, so
                // the checks start from fresh colours.
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
            }

            // チャネル2のセル色変更
            for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
            }

            // 初期のセル状態を作る
            SwitchCellStatus();

            // Only when every check passes is the output rebuilt and the dialog closed with OK. A
            // failing check has already shown its message and selected the cell, and the dialog
            // stays open.
            if (CheckEditValue())
            {
                SetOutputDic();
                // DialogResultに指定したダイアログ結果を設定して、Formをクローズさせる。
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// チェックボタンを押したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Check_Click(object sender, EventArgs e)
        {
            // 異常値をクリア
            for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
            {
                // Uses the same colour reset and checks as OK_Click, but a pass only shows the
                // success message; the output dictionary is not rebuilt and the dialog stays open.
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
            }

            // チャネル2のセル色変更
            for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
            }

            // 初期のセル状態を作る
            SwitchCellStatus();

            if (CheckEditValue())
            {
                DispErrMsg((uint)ErrorValue.Succeed);
            }
        }

        /// <summary>
        /// 既定値ボタンを押したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Default_Click(object sender, EventArgs e)
        {
            // 確認メッセージを表示
            string szQuestion = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.MSG_EXECOK);
            string szCaption = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
            // The confirmation defaults to its second button (No), so pressing Enter cancels the
            // reset.
            DialogResult dlgResult = MessageBox.Show(szQuestion, szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            if (dlgResult != DialogResult.Yes)
            {
                return;
            }

            // Resets both use rows and all six address rows; the header rows are skipped.
            for (int iRow = 0; iRow < RowType.Max; iRow++)
            {
                if ((iRow != RowType.Channel1) &&
                    (iRow != RowType.Channel2))
                {
                    SetDefaultValue(iRow);
                }
            }
        }
        #endregion

        #region "private Function"

        /// <summary>
        /// [範囲外列・行]の処理
        /// </summary>
        /// <param name="iRow">処理を行う行番号</param>
        /// <param name="iCol">処理を行う列番号</param>
        /// <returns>セルの操作が許可されていない行の場合true</returns>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // With no fixed rows and one fixed column, as set in BuildFlexGrid, this is true only
            // for column 0.
            return ((iCol < FlexGrid.Cols.Fixed) ||
                     (iRow < FlexGrid.Rows.Fixed));
        }

        /// <summary>
        /// セル内容の文字色・背景設定
        /// </summary>
        /// <param name="iRow">処理を行う行</param>
        /// <param name="iCol">処理を行う列</param>
        /// <param name="wCellType">セルタイプ(CellType列挙)</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Applies a CellType's colours to one cell. Header rows are never recoloured, and a
            // cell without a style is skipped.
            if ((iRow == RowType.Channel1) ||
                (iRow == RowType.Channel2))
            {
                return;
            }

            CellStyle objCellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == objCellStyle)
            {
                return;
            }

            // A Normal request becomes Default when the cell holds its default value: the use text
            // for channel 1's use row, the not-use text for channel 2's, and for address rows a
            // value that Compare finds equal to m_ValueDefault. Example: channel 2 set to not-use
            // keeps the Default colour after an edit.
            if (wCellType == (ushort)CellType.Normal)
            {
                if (iRow == RowType.ToUseOrNotToUse1)
                {
                    // チャネル1が既定値(使用)なら未設定セル
                    if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE) == (string)FlexGrid[iRow, ColType.Value])
                    {
                        wCellType = (ushort)CellType.Default;
                    }
                }
                else if (iRow == RowType.ToUseOrNotToUse2)
                {
                    // チャネル2が既定値(未使用)なら未設定セル
                    if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[iRow, ColType.Value])
                    {
                        wCellType = (ushort)CellType.Default;
                    }
                }
                else
                {
                    // The cell text is parsed in the dialog's base and compared with the
                    // all-EmptyOctet default from InitializeValueRange.
                    IPAddress cellIP = Parse(FlexGrid[iRow, iCol].ToString());

                    // 初期値なら未設定セルに設定
                    if (0 == cellIP.Compare(m_ValueDefault[iRow]))
                    {
                        wCellType = (ushort)CellType.Default;
                    }
                }
            }

            // The colours are written into the cell's own style object, which is then set back on
            // the cell.
            SetCellStyleObject((CellType)wCellType, ref objCellStyle);
            FlexGrid.SetCellStyle(iRow, iCol, objCellStyle);
        }

        /// <summary>
        /// セルスタイルを設定する。
        /// </summary>
        /// <param name="cellType"></param>
        /// <param name="cellStyle"></param>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;
            // A CellType that has no entry in m_CellStyleDef leaves the style's colours unchanged.
            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        /// <summary>
        /// 初期値を設定する
        /// </summary>
        /// <param name="iRow">設定値を行</param>
        private void SetDefaultValue(int iRow)
        {
            // Writes one row's default: empty text for a header row, the use text for channel 1's
            // use row, the not-use text for channel 2's, and the empty default address for address
            // rows.
            if ((iRow == RowType.Channel1) ||
                 (iRow == RowType.Channel2))
            {
                FlexGrid[iRow, ColType.Value] = "";
            }
            else if (iRow == RowType.ToUseOrNotToUse1)
            {
                FlexGrid[iRow, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE);
            }
            else if (iRow == RowType.ToUseOrNotToUse2)
            {
                FlexGrid[iRow, ColType.Value] = m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE);
            }
            else
            {
                // m_ValueDefault has entries only for the six address rows, which is why the
                // header and use rows are handled first.
                FlexGrid[iRow, ColType.Value] = m_ValueDefault[iRow].ToString();
            }

            // The cell is coloured Default, and the channel colours are refreshed in case a use
            // row was just reset.
            SetCellStyle(iRow, ColType.Value, (ushort)CellType.Default);

            // チャネル状態の初期化
            SwitchCellStatus();
        }

        /// <summary>
        /// ガイダンス領域の値を変更する
        /// </summary>
        /// <param name="iRow">設定する行</param>
        private void UpdateGuidance(int iRow)
        {
            // iRow must be a grid row index below RowType.Max, because it indexes the guidance
            // array directly.
            guidanceLabel.Text = m_stringGuidance[iRow];
        }

        /// <summary>
        /// エラーメッセージダイアログを出す
        /// </summary>
        /// <param name="errCode">エラー値</param>
        private void DispErrMsg(uint errCode)
        {
            // errCode indexes m_szArrayMsg directly, so it must be an ErrorValue below Max. The
            // caption is the common application name.
            string szMessage = m_szArrayMsg[errCode];
            string szCaption = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            // 正常終了
            if (errCode == (uint)ErrorValue.Succeed)
            {
                MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(szMessage, szCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// IP値を文字列に変換する
        /// </summary>
        /// <param name="ip">IPAddress</param>
        /// <param name="isPad">先頭0埋めの有無</param>
        /// <returns>変換後文字列</returns>
        private string IpConvertString(IPAddress ip, bool isPad = false)
        {
            string ipString;

            // An address whose octets are all zero or below is shown as the control's
            // empty-address text instead of in dotted form.
            if (IsEmptyIPAddress(ip))
            {
                ipString = IPAddressControl.EmptyIPAddress;
            }
            else
            {
                ipString = ip.ToString(m_baseNumber, isPad);
            }

            return ipString;
        }

        /// <summary>
        /// IP設定文字列をIPAddressで返す
        /// </summary>
        /// <param name="szIpString">Ip設定文字列</param>
        /// <returns>IPAddress</returns>
        private IPAddress Parse(string szIpString)
        {
            // Parses in the dialog's base (decimal, set in the constructor); the EmptyParse calls
            // elsewhere pass BaseNumber.Dec explicitly instead.
            return IPAddress.Parse(szIpString, m_baseNumber);
        }

        /// <summary>
        /// ストアドの初期値かどうかを判断する
        /// </summary>
        /// <param name="ip">IpAddress</param>
        /// <returns></returns>
        private bool IsEmptyIPAddress(IPAddress ip)
        {
            // True only when every one of the four octets is zero or negative; a single positive
            // octet makes the address non-empty.
            bool isEmpty = false;

            // デフォルト値かどうかを確認
            if ((0 >= ip.Octet1) && (0 >= ip.Octet2) && (0 >= ip.Octet3) && (0 >= ip.Octet4))
            {
                isEmpty = true;
            }

            return isEmpty;
        }

        /// <summary>
        /// IP値を指定の種別毎に返す
        /// </summary>
        /// <param name="uiAddress">チェック対象</param>
        /// <param name="uiSubNetMask">マスク値</param>
        /// <param name="iType">種別</param>
        /// <returns>対象値</returns>
        private uint GetIPAddressByType(uint uiAddress, uint uiSubNetMask, int iType)
        {
            uint uiValue = 0;

            // NetWork keeps the address bits under the mask, and Host keeps the bits outside it.
            // Example: address 0xC0A8010A with mask 0xFFFFFF00 gives network 0xC0A80100 and host
            // 0x0000000A. Any other type leaves the mask value at 0, so the result is 0.
            switch (iType)
            {
                case IPAddressType.NetWork:
                    uiValue = uiSubNetMask;
                    break;
                case IPAddressType.Host:
                    uiValue = ~uiSubNetMask;
                    break;
            }

            // The result is always a subset of the address bits.
            return uiAddress & uiValue;
        }

        #endregion

        #region "クリップボード"
        /// <summary>
        /// 選択している範囲をコピー
        /// </summary>
        private void Copy()
        {
            // コピー可能かチェック
            // FlexGridに焦点が当たっているか
            if (!CanCopy())
            {
                // Copying needs the grid to have input focus.
                return;
            }

            string clipString = string.Empty;

            C1.Win.C1FlexGrid.CellRange cellRange = FlexGrid.Selection;

            for (int iRow = cellRange.r1; iRow <= cellRange.r2; iRow++)
            {
                for (int iCol = cellRange.c1; iCol <= cellRange.c2; iCol++)
                {
                    // Cells are joined with tabs within a row, and every row, the last one
                    // included, ends with a carriage return. Example: a two-by-two selection
                    // holding a, b, c, d becomes a, tab, b, CR, c, tab, d, CR. A null cell adds
                    // nothing.
                    clipString += FlexGrid[iRow, iCol];
                    if (cellRange.c2 != iCol)
                    {
                        clipString += "\t";
                    }
                }
                clipString += "\r";
            }

            // The clipboard receives plain text only.
            Mileria.GXW3.Standard.Managed.ClipBoard.SetDataObject(clipString);
        }

        /// <summary>
        /// 選択している範囲をコピーできるか判定
        /// </summary>
        /// <returns>コピー可能ならtrue コピー不可ならfalse</returns>
        private bool CanCopy()
        {
            // FlexGridに焦点があたっているか
            return (FlexGrid.Focused);
        }


        /// <summary>
        /// 選択している範囲に貼り付け
        /// </summary>
        private void Paste()
        {
            // 貼り付け可能かチェック(セル状態等)
            // FlexGridに焦点が当たっているか
            if (!CanPaste())
            {
                return;
            }
            // Clipboardに文字列があり、貼り付け可能か
            if (!Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
            {
                // Pasting needs focus, a selection whose first row accepts input (CanPaste), and
                // text on the clipboard.
                return;
            }

            // Clipboardから文字列を取得して改行\nを削除する
            string clipString = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();

            // FlexGridの\nは\rになっているはずなので\nを削除する。
            clipString = clipString.Replace("\n", string.Empty);
            // PasteDataの行に対して、クリップボードのテキスト行数、範囲外チェック
            List<PasteData> pasteDataList = new List<PasteData>();

            // 貼り付け先の始点
            Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            // 貼り付け先の終点
            Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);

            // Line feeds were removed so that CR LF line ends become the single CR that Copy
            // writes. CalcPasteRange then fills pasteDataList with PasteData items (row, column,
            // text) for the selection, whose start and end points hold the column as X and the row
            // as Y.
            Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.CalcPasteRange(clipString, startPoint, endPoint, ref pasteDataList);

            // 貼り付け先の選択範囲
            PasteSelectRange(ref pasteDataList);

            // 貼り付けた後セル状態を整える
            SwitchCellStatus();
        }

        /// <summary>
        /// 選択している範囲に貼り付けできるか判定
        /// </summary>
        /// <returns>貼り付け可能ならtrue 貼り付け不可ならfalse</returns>
        private bool CanPaste()
        {
            // Rejected when the selection's first row is a header row or an address row of an
            // unused channel.
            if (CheckCellAccessRejection(FlexGrid.Selection.r1))
            {
                return false;
            }

            // FlexGridに焦点があたっているか
            return (FlexGrid.Focused);
        }

        /// <summary>
        /// 選択している範囲を切り取り
        /// </summary>
        private void Cut()
        {
            // Cut needs the same first-row test and focus as paste. It copies the selection, then
            // resets every row in the selected row span to its default, whichever columns were
            // selected.
            if (!CanCut())
            {
                return;
            }

            // コピーしてから範囲の値を初期化
            Copy();

            for (int iRow = 0; iRow < RowType.Max; iRow++)
            {
                if ((FlexGrid.Selection.r1 <= iRow) && (iRow <= FlexGrid.Selection.r2))
                {
                    SetDefaultValue(iRow);
                }
            }
        }

        /// <summary>
        /// 選択している範囲を切り取りできるか判定
        /// </summary>
        /// <returns>切り取り可能ならtrue 切り取り不可ならfalse</returns>
        private bool CanCut()
        {
            if (CheckCellAccessRejection(FlexGrid.Selection.r1))
            {
                return false;
            }

            // FlexGridに焦点があたっているか
            return (FlexGrid.Focused);
        }

        /// <summary>
        /// 貼り付け先選択範囲に貼り付け
        /// </summary>
        /// <param name="pasteDataList">貼り付け用データ</param>
        private void PasteSelectRange(ref List<PasteData> pasteDataList)
        {
            bool isError = false;

            // Items are handled in list order. A failing value is skipped and remembered, and one
            // PasteError message is shown at the end however many values failed.
            foreach (PasteData pasteData in pasteDataList)
            {
                // 行数の検証
                if (!IsValidRow(pasteData))
                {
                    // The first item whose row lies past the grid's last row ends the loop, so the
                    // items after it are not pasted.
                    break;
                }

                // 戻り値
                bool validValue = true;

                // 値のみ貼り付け対象
                if (ColType.Value == pasteData.Col)
                {
                    // Only value-column items are pasted. Pieces that land in the label column or
                    // on a header row are ignored and are not counted as errors.
                    switch (pasteData.Row)
                    {
                        // ToUseOrNotToUse
                        case RowType.ToUseOrNotToUse1:
                        case RowType.ToUseOrNotToUse2:
                            {
                                validValue = PasteToUseOrNotToUse(pasteData, pasteData.Row);
                                break;
                            }
                        // IPAddress
                        case RowType.IPAddress1:
                        case RowType.IPAddress2:
                            {
                                validValue = PasteIPAddress(pasteData, pasteData.Row);
                                break;
                            }
                        // SubNetMask
                        case RowType.SubNetMask1:
                        case RowType.SubNetMask2:
                            {
                                validValue = PasteIPAddress(pasteData, pasteData.Row);
                                break;
                            }
                        // DefaultGateway
                        case RowType.DefaultGateway1:
                        case RowType.DefaultGateway2:
                            {
                                validValue = PasteIPAddress(pasteData, pasteData.Row);
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }

                // 結果判定
                if (!validValue)
                {
                    isError = true;
                }
            }

            if (isError)
            {
                DispErrMsg((uint)ErrorValue.PasteError);
            }
        }

        /// <summary>
        /// 行数の検証
        /// </summary>
        /// <param name="pasteData">貼り付け用データ</param>
        /// <returns>有効ならtrue 無効ならfalse</returns>
        private bool IsValidRow(PasteData pasteData)
        {
            // 貼り付ける行が範囲外なら貼り付けない テーブルの行数よりも大きい
            if (FlexGrid.Rows.Count <= pasteData.Row)
            {
                // Pasting row-wise from the selection start can run past row 9; such items are
                // refused.
                return false;
            }

            return true;
        }

        /// <summary>
        /// IPAddressを貼り付ける
        /// </summary>
        /// <param name="PasteData">貼り付け用データ</param>
        /// <param name="iRow">貼り付け行</param>
        /// <returns>精査ok:true ng:false</returns>
        private bool PasteIPAddress(PasteData PasteData, int iRow)
        {
            string szDefault = IPAddressControl.EmptyIPAddress;

            // Empty text, or text that EmptyParse treats as empty, clears the cell to the
            // empty-address text. Any other text must pass CheckIpInput for its row.
            if (!string.IsNullOrEmpty(PasteData.PasteString) &&
                !IPAddress.EmptyParse(PasteData.PasteString, (uint)BaseNumber.Dec))
            {
                IPAddress pasteIP = Parse(PasteData.PasteString);

                if (!CheckIpInput(pasteIP, iRow))
                {
                    // On a failed range check the cell keeps its old value and the item counts as
                    // a paste error.
                    return false;
                }
                else
                {
                    szDefault = IpConvertString(pasteIP);
                }
            }

            // The value is written in the form IpConvertString gives, then coloured Normal, or
            // Default when it equals the default.
            FlexGrid[iRow, ColType.Value] = szDefault;

            // 表示更新
            SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
            return true;
        }

        /// <summary>
        /// USE/Not USEを貼り付ける
        /// </summary>
        /// <param name="PasteData">貼り付け用データ</param>
        /// <param name="iRow">貼り付け行</param>
        /// <returns>精査ok:true ng:false</returns>
        private bool PasteToUseOrNotToUse(PasteData PasteData, int iRow)
        {
            bool validValue = false;

            // Only the exact use or not-use display text is accepted. Anything else leaves the
            // cell unchanged and counts as a paste error.
            if (!string.IsNullOrEmpty(PasteData.PasteString) &&
                (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE) == PasteData.PasteString ||
                 m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == PasteData.PasteString))
            {
                FlexGrid[iRow, ColType.Value] = PasteData.PasteString;
                // 表示更新
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
                validValue = true;
            }

            return validValue;
        }

        #endregion

        #region "共通検査"

        /// <summary>
        /// チャネル状態の初期化
        /// </summary>
        private void SwitchCellStatus()
        {
            // チャネル1切り替え
            if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value])
            {
                // チャネル1未使用選択なら未使用セル
                for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
                {
                    // Recolours each channel's three address rows according to its use cell; the
                    // not-use text gives all three the Total colour. This runs after every edit,
                    // paste and reset, and before the checks.
                    SetCellStyle(iRow, ColType.Value, (ushort)CellType.Total);
                }
            }
            else if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE) == (string)FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value])
            {
                // チャネル1が使用状態のとき色がエラーじゃない場合にのみ色設定
                for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
                {
                    // 色がエラーでない場合だけ設定する
                    CellStyle objCellStyle = FlexGrid.GetCellStyle(iRow, ColType.Value);
                    // While a channel is in use, rows that already show the error background keep
                    // it, so an error mark from the last OK or Check stays until that cell is
                    // edited or the checks run again. The other rows go back to Normal or Default.
                    // A use cell holding neither text changes nothing.
                    if (objCellStyle.BackColor != ColorDefine.BackColor_Error)
                    {
                        SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
                    }
                }
            }

            // チャネル2切り替え
            if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value])
            {
                // チャネル2未使用選択の場合未使用セル
                for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
                {
                    SetCellStyle(iRow, ColType.Value, (ushort)CellType.Total);
                }
            }
            else if (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.USE) == (string)FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value])
            {
                // チャネル2が使用状態のとき色がエラーじゃない場合にのみ色設定
                for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
                {
                    // 色がエラーでない場合だけ設定する
                    CellStyle objCellStyle = FlexGrid.GetCellStyle(iRow, ColType.Value);
                    if (objCellStyle.BackColor != ColorDefine.BackColor_Error)
                    {
                        SetCellStyle(iRow, ColType.Value, (ushort)CellType.Normal);
                    }
                }
            }
        }

        /// <summary>
        /// 編集前チェック
        /// </summary>
        /// <param name="e">イベントデータ</param>
        /// <returns>cancelをつけるならtrue つけないならfalse</returns>
        private bool CheckEditCancel(C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // True for an edit in the address rows of a channel whose use cell shows the not-use
            // text; FlexGrid_StartEdit then cancels the edit.
            bool isCancel = false;

            // チャネル1が未使用の場合ここで編集セルキャンセル
            if ((RowType.IPAddress1 <= e.Row) && (e.Row <= RowType.DefaultGateway1) &&
                m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value])
            {
                isCancel = true;
            }
            // チャネル2が未使用の場合ここで編集セルキャンセル
            else if ((RowType.IPAddress2 <= e.Row) && (e.Row <= RowType.DefaultGateway2) &&
                      m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value])
            {
                isCancel = true;
            }

            return isCancel;
        }

        /// <summary>
        /// True for a row that must not take input: the two header rows, and the address rows of a
        /// channel whose use cell shows not-use. The use rows are never rejected. CheckEditValue
        /// also uses this test to skip the checks for an unused channel.
        /// </summary>
        private bool CheckCellAccessRejection(int iRow)
        {
            bool isCancel = false;
            // タイトル行
            if ((iRow == RowType.Channel1) ||
                 (iRow == RowType.Channel2))
            {
                isCancel = true;
            }
            // チャネル1が未使用の場合
            else if ((RowType.IPAddress1 <= iRow) && (iRow <= RowType.DefaultGateway1) &&
                      m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value])
            {
                isCancel = true;
            }
            // チャネル2が未使用の場合
            else if ((RowType.IPAddress2 <= iRow) && (iRow <= RowType.DefaultGateway2) &&
                      m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value])
            {
                isCancel = true;
            }

            return isCancel;
        }

        /// <summary>
        /// 入力値が正しいかを判定
        /// </summary>
        /// <param name="ip">対象IpAddress</param>
        /// <param name="iRow">対象RowType</param>
        /// <returns>精査ok:true ng:false</returns>
        private bool CheckIpInput(IPAddress ip, int iRow)
        {
            bool isResult = false;

            // 最大値のチェック OKならok
            if (ip.CheckOctetValue() && (-1 != ip.Compare(m_ValueRangeMin[iRow])) && (1 != ip.Compare(m_ValueRangeMax[iRow])))
            {
                isResult = true;
            }
            return isResult;
        }
        /// <summary>
        /// 設定値の異常チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckEditValue()
        {
            // 検数順は変更しないこと。片チャネルを設定した際に起きる問題に対応するため。

            // いずれかのチャンネルが使用値かをチェックする
            if (!IsAnyChannelUsed())
            {
                // Checks run in a fixed order and stop at the first failure; each failing check
                // shows its own message and selects its cell. The order is: some channel in use,
                // no half-filled channel, masks, addresses, duplicate address, then shared
                // network.
                return false;
            }

            // 対象値の空白チェック
            if (IsTargetEmpty())
            {
                return false;
            }

            // 4つで1つの数値のためSubNetオブジェクトがあれば、単体の値は0であってもチェックする必要がある
            // また、最大値で想定していない値でも正・未設定として判定し使用する事を許可する。

            // SubNetMaskが妥当なものかを判定
            if (!CheckCellAccessRejection(RowType.SubNetMask1))
            {
                // The checks for a channel run only when its rows accept input, that is, when the
                // channel is in use.
                if (!CheckSubNetMaskValid())
                {
                    return false;
                }
            }

            if (!CheckCellAccessRejection(RowType.SubNetMask2))
            {
                if (!CheckSubNetMaskValid2())
                {
                    return false;
                }
            }

            // 入力値のIPAddress正当性を判定
            if (!CheckCellAccessRejection(RowType.IPAddress1))
            {
                // Address checks come after the mask checks because they split each address with
                // its mask.
                if (!CheckIPAddressValid())
                {
                    return false;
                }
            }

            if (!CheckCellAccessRejection(RowType.IPAddress2))
            {
                if (!CheckIPAddressValid2())
                {
                    return false;
                }
            }

            // チャネルのIPAddress重複判定
            if (!CheckCellAccessRejection(RowType.IPAddress1) && !CheckCellAccessRejection(RowType.IPAddress2))
            {
                // The duplicate-address check runs only when both channels are in use.
                if (!CheckIPAddressDuplication())
                {
                    return false;
                }
            }

            // チャンネルのNetWorkアドレス重複判定
            if (!CheckCellAccessRejection(RowType.SubNetMask1) && !CheckCellAccessRejection(RowType.SubNetMask2))
            {
                // Tests access on the mask rows, which again means both channels must be in use.
                if (!CheckNetworkAddressDuplication())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 対象値の空白チェック
        /// </summary>
        /// <returns>ng:空白が見つかるーtrue ok:空白が見つからないーfalse</returns>
        private bool IsTargetEmpty()
        {
            // Marks each address row as filled or empty, then looks for a half-filled channel that
            // is in use. Channel 1 may be left completely empty, but an address without a mask, or
            // a mask or gateway without an address, is an error. Example: channel 1 with only a
            // gateway entered marks channel 1's address cell.
            int iRow;
            bool isError = false;
            bool[] iCurrent = new bool[RowType.Max];

            // SubnetMask以下が入力済みかをチェックする
            iRow = RowType.IPAddress1;
            for (; iRow <= RowType.DefaultGateway1; iRow++)
            {
                string szValue = FlexGrid[iRow, ColType.Value].ToString();

                // 正常処理 デフォルト値以外ならtrue以外false
                if (!IPAddress.EmptyParse(szValue, (uint)BaseNumber.Dec))
                {
                    // The flags array is indexed by RowType; only the address rows are set.
                    iCurrent[iRow] = true;
                }
                else
                {
                    iCurrent[iRow] = false;
                }
            }

            // SubnetMask以下が入力済みかをチェックする
            iRow = RowType.IPAddress2;
            for (; iRow <= RowType.DefaultGateway2; iRow++)
            {
                string szValue = FlexGrid[iRow, ColType.Value].ToString();

                // 正常処理 デフォルト値以外ならtrue以外false
                if (!IPAddress.EmptyParse(szValue, (uint)BaseNumber.Dec))
                {
                    iCurrent[iRow] = true;
                }
                else
                {
                    iCurrent[iRow] = false;
                }
            }

            // ch1
            if (!CheckCellAccessRejection(RowType.IPAddress1))
            {
                // IPAddressのみが入力済みなら，SubnetMaskが未入力であるかをチェックする
                if (iCurrent[RowType.IPAddress1] && !iCurrent[RowType.SubNetMask1])
                {
                    // An address without a mask marks the mask cell. A gateway is not required.
                    iRow = RowType.SubNetMask1;
                    isError = true;
                }
                // SubnetMask以下のうちひとつでも入力済みなら，IPAddressが入力済みであるかチェックする
                else if (!iCurrent[RowType.IPAddress1] && (iCurrent[RowType.SubNetMask1] || iCurrent[RowType.DefaultGateway1]))
                {
                    iRow = RowType.IPAddress1;
                    isError = true;
                }
            }

            // ch2
            if (!CheckCellAccessRejection(RowType.IPAddress2))
            {
                // IPAddressのみが入力済みなら，SubnetMaskが未入力であるかをチェックする
                if (iCurrent[RowType.IPAddress2] && !iCurrent[RowType.SubNetMask2])
                {
                    iRow = RowType.SubNetMask2;
                    isError = true;
                }
                // IPAddressが入力済みであるかチェックする
                else
                {
                    // For channel 2, an empty address is an error even when its mask and gateway
                    // are also empty, so a used channel 2 always needs an address and a mask.
                    if (!iCurrent[RowType.IPAddress2])
                    {
                        iRow = RowType.IPAddress2;
                        isError = true;
                    }
                }
            }

            if (isError)
            {
                // When both channels fail, iRow holds the channel 2 row, so only that cell is
                // marked and selected. The message shown is the RangeOverVal text.
                SetCellStyle(iRow, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.RangeOverVal);

                FlexGrid.Focus();
                FlexGrid.Select(iRow, ColType.Value, true);
            }

            return isError;
        }


        /// <summary>
        /// SubNetMaskの正当性チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckSubNetMaskValid()
        {
            // A mask is valid when its set bits form one unbroken run from the top bit down.
            // Example: 0xFFFFFF00 passes, because after the first zero (bit 7) no set bit follows;
            // 0xFF00FF00 fails at bit 15, because a zero was already found at bit 23. An all-zero
            // value also passes the scan.
            bool isValid = true;

            uint uiMask = 0x80000000;
            bool isExistZero = false;

            string szValue = FlexGrid[RowType.SubNetMask1, ColType.Value].ToString();

            // セルの値が空の場合はチェックしない
            if (IPAddress.EmptyParse(szValue, (uint)BaseNumber.Dec))
            {
                // Channel 1's mask may be empty, in which case it is not checked.
                return isValid;
            }

            IPAddress flexSubNet = Parse(szValue);
            // The mask is scanned as one 32-bit value, from the top bit down.
            uint uiValue = flexSubNet.ToUInt32();

            // 連続してBitが立っているチェック
            for (int iRow = 0; iRow < 32; iRow++)
            {
                // 0を見つけるまで文字列を見る，目に見つかったら0以外の値が出たらNG
                if (((uiValue & uiMask) == 0) && (!isExistZero))
                {
                    // Only the first zero bit switches the flag; later zero bits change nothing.
                    isExistZero = true; // 0を見つけた
                }
                else if ((uiValue & uiMask) != 0)
                {
                    if (isExistZero)
                    {
                        // A set bit after a zero breaks the run, and the scan stops at once.
                        isValid = false; // 立っているbitが繰り返された
                        break;
                    }
                }

                // The test bit moves down one place on each pass, so 32 passes cover every bit.
                uiMask >>= 1;
            }

            if (!isValid)
            {
                SetCellStyle(RowType.SubNetMask1, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.SubNetMaskInvalid);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.SubNetMask1, ColType.Value, true);
            }
            return isValid;
        }

        /// <summary>
        /// SubNetMask2の正当性チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckSubNetMaskValid2()
        {
            // Uses the same scan as channel 1, except that an empty channel 2 mask already counts
            // as invalid; the scan that follows cannot make it valid again.
            bool isValid = true;

            uint uiMask = 0x80000000;
            bool isExistZero = false;

            string szValue = FlexGrid[RowType.SubNetMask2, ColType.Value].ToString();

            // セルの値が空の場合は異常とする
            if (IPAddress.EmptyParse(szValue, (uint)BaseNumber.Dec))
            {
                isValid = false;
            }

            IPAddress flexSubNet = Parse(szValue);
            uint uiValue = flexSubNet.ToUInt32();

            // 連続してBitが立っているチェック
            for (int iRow = 0; iRow < 32; iRow++)
            {
                // 0を見つけるまで文字列を見る，目に見つかったら0以外の値が出たらNG
                if (((uiValue & uiMask) == 0) && (!isExistZero))
                {
                    isExistZero = true; // 0を見つけた
                }
                else if ((uiValue & uiMask) != 0)
                {
                    if (isExistZero)
                    {
                        isValid = false; // 立っているbitが繰り返された
                        break;
                    }
                }

                uiMask >>= 1;
            }

            if (!isValid)
            {
                SetCellStyle(RowType.SubNetMask2, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.SubNetMaskInvalid);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.SubNetMask2, ColType.Value, true);
            }
            return isValid;
        }

        /// <summary>
        /// IPAddressの正当性チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckIPAddressValid()
        {
            // Splits channel 1's address by its mask. It is rejected when the network part is zero
            // or equal to the mask, or when the host part is zero or has every host bit set.
            // Example: with mask 0xFFFFFF00, address 0xC0A801FF has host part 0xFF, equal to the
            // inverted mask, and fails, while 0xC0A8010A passes.
            bool isValid = true;

            // SubNetMask1 IPAddress1
            uint[] uiValue = new uint[RowType.Max];
            IPAddress flexIP = new IPAddress();

            // 4つで1つの数値のためSliptIPの値が0であってもチェックする必要あり。
            // また、最大値で想定していない値でも正・未設定として判定し使用する事を許可する。

            // ChannelIP1が空欄の場合は判定処理を行わない
            if (IPAddress.EmptyParse(FlexGrid[RowType.IPAddress1, ColType.Value].ToString(), (uint)BaseNumber.Dec))
            {
                // An empty channel 1 address skips this check, just as IsTargetEmpty allows.
                return isValid;
            }

            // IPAddress1 SubNetMask1 DefaultGateway1
            for (int iRow = RowType.IPAddress1; iRow <= RowType.DefaultGateway1; iRow++)
            {
                string szValue = FlexGrid[iRow, ColType.Value].ToString();
                flexIP = Parse(szValue);

                // Values are stored at their RowType index; only the address and mask entries are
                // used below.
                uiValue[iRow] = flexIP.ToUInt32();
            }

            // ネットワークアドレスを取得する
            uint uiNetWorkAddr = GetIPAddressByType(uiValue[RowType.IPAddress1], uiValue[RowType.SubNetMask1], IPAddressType.NetWork);
            // ホスト部を取得する
            uint uiHostHPart = GetIPAddressByType(uiValue[RowType.IPAddress1], uiValue[RowType.SubNetMask1], IPAddressType.Host);

            // A network part equal to the mask means that every masked bit of the address is set.
            if (0 == uiNetWorkAddr || uiValue[RowType.SubNetMask1] == uiNetWorkAddr)
            {
                isValid = false;
            }
            else if (0 == uiHostHPart || ~uiValue[RowType.SubNetMask1] == uiHostHPart)
            {
                isValid = false;
            }

            if (!isValid)
            {
                SetCellStyle(RowType.IPAddress1, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.IPAddressInvalid);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.IPAddress1, ColType.Value, true);
            }
            return isValid;
        }

        /// <summary>
        /// IPAddressの正当性チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckIPAddressValid2()
        {
            // Uses the same test for channel 2, except that an empty address is invalid from the
            // start; the calculation that follows cannot reverse that.
            bool isValid = true;

            // SubNetMask2 IPAddress2
            uint[] uiValue = new uint[RowType.Max];
            IPAddress flexIP = new IPAddress();

            // 4つで1つの数値のためSliptIPの値が0であってもチェックする必要あり。
            // また、最大値で想定していない値でも正・未設定として判定し使用する事を許可する。

            // ChannelIP2が空欄の場合は異常とする
            if (IPAddress.EmptyParse(FlexGrid[RowType.IPAddress2, ColType.Value].ToString(), (uint)BaseNumber.Dec))
            {
                isValid = false;
            }

            // IPAddress2 SubNetMask2 DefaultGateway2
            for (int iRow = RowType.IPAddress2; iRow <= RowType.DefaultGateway2; iRow++)
            {
                string szValue = FlexGrid[iRow, ColType.Value].ToString();
                flexIP = Parse(szValue);

                uiValue[iRow] = flexIP.ToUInt32();
            }

            // ネットワークアドレスを取得する
            uint uiNetWorkAddr = GetIPAddressByType(uiValue[RowType.IPAddress2], uiValue[RowType.SubNetMask2], IPAddressType.NetWork);
            // ホスト部を取得する
            uint uiHostHPart = GetIPAddressByType(uiValue[RowType.IPAddress2], uiValue[RowType.SubNetMask2], IPAddressType.Host);

            if (0 == uiNetWorkAddr || uiValue[RowType.SubNetMask2] == uiNetWorkAddr)
            {
                isValid = false;
            }
            else if (0 == uiHostHPart || ~uiValue[RowType.SubNetMask2] == uiHostHPart)
            {
                isValid = false;
            }

            if (!isValid)
            {
                SetCellStyle(RowType.IPAddress2, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.IPAddressInvalid);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.IPAddress2, ColType.Value, true);
            }
            return isValid;
        }

        /// <summary>
        /// IPAddressの重複チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckIPAddressDuplication()
        {
            // Fails when both address cells hold the same value, compared as stored cell values,
            // which are normally the normalized text.
            bool isValid = true;

            // IPAddress1がIPAddress2と同じならng
            if (object.Equals(FlexGrid[RowType.IPAddress1, ColType.Value], FlexGrid[RowType.IPAddress2, ColType.Value]))
            {
                isValid = false;
            }

            string szValue = FlexGrid[RowType.IPAddress2, ColType.Value].ToString();

            IPAddress flexIP = Parse(szValue);

            // Also fails when channel 1's address is empty and channel 2's octets are 192, 168, 3
            // and 3, the IPDefault values written here as literals.
            if (IPAddress.EmptyParse(FlexGrid[RowType.IPAddress1, ColType.Value].ToString(), (uint)BaseNumber.Dec) &&
                 flexIP.Octet1 == 192 &&
                 flexIP.Octet2 == 168 &&
                 flexIP.Octet3 == 3 &&
                 flexIP.Octet4 == 3)
            {
                // In either case, the channel 1 address cell is marked and selected.
                isValid = false;
            }

            if (!isValid)
            {
                SetCellStyle(RowType.IPAddress1, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.IPAddressConflict);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.IPAddress1, ColType.Value, true);
            }
            return isValid;
        }

        /// <summary>
        /// NetWorkアドレスの重複チェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool CheckNetworkAddressDuplication()
        {
            // Fails when both channels' addresses give the same network under their own masks.
            bool isValid = true;

            string szStrIPAddress1 = "";
            string szStrSubNetMask1 = "";

            if (IPAddress.EmptyParse(FlexGrid[RowType.IPAddress1, ColType.Value].ToString(), (uint)BaseNumber.Dec))
            {
                szStrIPAddress1 = "192.168.3.3";
                szStrSubNetMask1 = "255.255.255.0";
            }
            else
            {
                szStrIPAddress1 = FlexGrid[RowType.IPAddress1, ColType.Value].ToString();
                szStrSubNetMask1 = FlexGrid[RowType.SubNetMask1, ColType.Value].ToString();
            }

            string szStrIPAddress2 = FlexGrid[RowType.IPAddress2, ColType.Value].ToString();
            string szStrSubNetMask2 = FlexGrid[RowType.SubNetMask2, ColType.Value].ToString();

            IPAddress flexIPAddress1 = Parse(szStrIPAddress1);
            IPAddress flexIPAddress2 = Parse(szStrIPAddress2);
            IPAddress flexSubNetMask1 = Parse(szStrSubNetMask1);
            IPAddress flexSubNetMask2 = Parse(szStrSubNetMask2);

            uint uiAddress1 = flexIPAddress1.ToUInt32();
            uint uiAddress2 = flexIPAddress2.ToUInt32();
            uint uiSubNetMask1 = flexSubNetMask1.ToUInt32();
            uint uiSubNetMask2 = flexSubNetMask2.ToUInt32();

            // ネットワークアドレスを取得する
            uint uiNetWorkAddr1 = GetIPAddressByType(uiAddress1, uiSubNetMask1, IPAddressType.NetWork);
            // Each network uses its own channel's mask, so channels with different masks are
            // compared as computed.
            uint uiNetWorkAddr2 = GetIPAddressByType(uiAddress2, uiSubNetMask2, IPAddressType.NetWork);

            // チャネルのネットワークアドレスが等しかったらng
            if (uiNetWorkAddr1 == uiNetWorkAddr2)
            {
                isValid = false;
            }

            if (!isValid)
            {
                // Both address cells are marked, but only channel 1's is selected.
                SetCellStyle(RowType.IPAddress1, ColType.Value, (ushort)CellType.Error);
                SetCellStyle(RowType.IPAddress2, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.NetWorkAddressConflict);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.IPAddress1, ColType.Value, true);
            }
            return isValid;
        }

        #endregion

        #region "例外上書き"

        /// <summary>
        /// チャンネルのチェック
        /// </summary>
        /// <returns>ok:true ng:false</returns>
        private bool IsAnyChannelUsed()
        {
            // Fails only when both use cells show the not-use text.
            bool isResult = true;

            if ((m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse1, ColType.Value]) &&
                (m_stringTable.GetString(ParameterStringID.IDS_INTELLIPARAM_IPSET + (int)IPSetOffset.NOTUSE) == (string)FlexGrid[RowType.ToUseOrNotToUse2, ColType.Value]))
            {
                // Both use cells are then marked in the Error colour, and channel 1's use cell is
                // selected.
                isResult = false;
            }

            if (!isResult)
            {
                SetCellStyle(RowType.ToUseOrNotToUse1, ColType.Value, (ushort)CellType.Error);
                SetCellStyle(RowType.ToUseOrNotToUse2, ColType.Value, (ushort)CellType.Error);
                DispErrMsg((uint)ErrorValue.NoChannelUsed);

                FlexGrid.Focus();
                FlexGrid.Select(RowType.ToUseOrNotToUse1, ColType.Value, true);
            }
            return isResult;
        }

        #endregion

        /// <summary>
        /// フォームを開いたのと同時に動作する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Form1_Shown(object sender, EventArgs e)
        {
            // 選択行の選択
            int intLocationRow = 0;
            // Runs on Load despite its name. It places the current cell on the value column of the
            // row that matches m_szSelectRowName, or on channel 1's header row for any other name.
            // m_szSelectRowName is set only by Initialize, so Initialize must have succeeded
            // before the form loads.
            if (this.m_szSelectRowName.Equals(RowName_IpAddress_CH1))
            {
                intLocationRow = RowType.IPAddress1;
            }
            else if (this.m_szSelectRowName.Equals(RowName_SubnetMask_CH1))
            {
                intLocationRow = RowType.SubNetMask1;
            }
            else if (this.m_szSelectRowName.Equals(RowName_DefaultGateway_CH1))
            {
                intLocationRow = RowType.DefaultGateway1;
            }
            else if (this.m_szSelectRowName.Equals(RowName_IpAddress_CH2))
            {
                intLocationRow = RowType.IPAddress2;
            }
            else if (this.m_szSelectRowName.Equals(RowName_SubnetMask_CH2))
            {
                intLocationRow = RowType.SubNetMask2;
            }
            else if (this.m_szSelectRowName.Equals(RowName_DefaultGateway_CH2))
            {
                intLocationRow = RowType.DefaultGateway2;
            }
            else
            {
                intLocationRow = RowType.Channel1;
            }

            // The row and column values here are grid indexes equal to the RowType and ColType
            // constants.
            FlexGrid.Row = intLocationRow;
            FlexGrid.Col = ColType.Value;
        }
    }
}
