/*
 * Edits a unit's service switches, its security password and its login account in a two-column
 * tree grid, and stores them as a binary file through the base dialog's handler. Initialize reads
 * the file and parses it into m_BinaryData. It then asks for the security password in a separate
 * authentication dialog, and only after that fills the grid through SetDataToForm. While the user
 * edits, grid events mask password cells, limit input length, show guidance for the selected row
 * and restore a cell's default on Delete. OK copies the grid into m_OriginalData, gives it to the
 * data-manage controller, validates it with Check and, only if every check passes, writes the
 * controller's binary data with a header and an end mark. Every grid position comes from the
 * RowIdx and ColIdx enums, so the layout and all handlers depend on the order of their members.
 */
namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.ServiceAccountSetting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Drawing;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Members such as m_handler, m_stringTable, AppName, m_ShowMessageFlag, GetResourceName and
    /// OnInitDialog are used here without being declared in this class, so they are inherited from
    /// ServiceAccountSettingBaseDialog or its bases.
    /// </summary>
    public class ServiceAccountSettingDialog : ServiceAccountSettingBaseDialog
    {
        #region const

        /// <summary>
        /// Column indexes of the grid. MAX becomes Cols.Count, so any new column must be declared
        /// before MAX.
        /// </summary>
        private enum ColIdx : int
        {
            Item = 0,
            Setting,
            MAX,
        }

        /// <summary>
        /// Pixel widths of the two columns, 380 in total. ExtendLastCol in the designer stretches
        /// the Setting column to fill the rest of the grid.
        /// </summary>
        private enum ColWidth : int
        {
            Item = 210,
            Setting = 170,
        }

        /// <summary>
        /// Common header values that GetServiceOriginalData writes into the service block's
        /// ST_ORIGINAL_COMMON. Common_Password and Common_Account do the same for their blocks, and
        /// all three use the same Property value.
        /// </summary>
        private struct Common_Service
        {
            public const int OffsetAddr = 8;
            public const System.UInt16 BlockCode = 45140;
            public const System.UInt16 Property = 257;
        }

        private struct Common_Password
        {
            public const int OffsetAddr = 20;
            public const System.UInt16 BlockCode = 45141;
            public const System.UInt16 Property = 257;
        }

        private struct Common_Account
        {
            public const int OffsetAddr = 48;
            public const System.UInt16 BlockCode = 45142;
            public const System.UInt16 Property = 257;
        }

        /// <summary>
        /// Used both by the in-cell editor for password rows and by FlexGrid_OwnerDrawCell when it
        /// paints those rows.
        /// </summary>
        private const char m_PasswordChar = '*';

        /// <summary>
        /// Regular is used for ordinary item captions. Special is bold italic and marks the group
        /// roots and the row selected last.
        /// </summary>
        private enum FGFontStyle : int
        {
            Regular = 0,
            Special,
        }

        /// <summary>
        /// Lower bounds for the range checks. SecurityPassword also serves as the unit of the byte
        /// arithmetic in the Read methods: 8/2 = 4 offset bytes, 8/4 = 2 block-code or property
        /// bytes, and 8*4 = 32 hash bytes. Changing it therefore shifts the parsed file layout as
        /// well.
        /// </summary>
        private struct MinLength
        {
            public const int SecurityPassword = 8;
            public const int AccountLoginName = 1;
            public const int AccountPassword = 8;
        }

        /// <summary>
        /// Upper bounds used both by the editor's MaxLength and by the range checks.
        /// AccountLoginName*2 = 24 and SecurityPassword*4 = 64 are also the byte counts ReadAccount
        /// copies for the login name and the password.
        /// </summary>
        private struct MaxLength
        {
            public const int SecurityPassword = 16;
            public const int AccountLoginName = 12;
            public const int AccountPassword = 32;
        }

        /// <summary>
        /// Tree depths passed to SetFGNodeLevel. The rows use Level_Root through Level_3, and
        /// FGShowTree expands every level through Level_4.
        /// </summary>
        private enum NodeLevel : int
        {
            Level_Root = 0,
            Level_1,
            Level_2,
            Level_3,
            Level_4,
        }

        /// <summary>
        /// One member per grid row, in display order, cast to a row index everywhere. Header is row
        /// 0, and MAX (21) becomes Rows.Count, matching the designer's count. Inserting a member
        /// moves every later row, so the style ranges, the editing flags and every switch case must
        /// be kept in step.
        /// </summary>
        private enum RowIdx : int
        {
            Header = 0,

            SERVSETTING,
            SERVSETTING_SERVSETTING,
            SERVSETTING_SERVSETTING_TELNET,
            SERVSETTING_SERVSETTING_FTP,
            SERVSETTING_SERVSETTING_WDB,
            SERVSETTING_SERVSETTING_DHCP,
            SERVSETTING_SERVSETTING_COMMUFUNC,
            SERVSETTING_SERVSETTING_MEMCARDACC,
            SERVSETTING_SERVSETTING_MEMCARDSCRIPT,
            SERVSETTING_SECUPASSSETTING,
            SERVSETTING_SECUPASSSETTING_PASSSETTING,
            SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS,
            SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS,
            SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS,

            ACCOUNTSETTING,
            ACCOUNTSETTING_LOGINNAME,
            ACCOUNTSETTING_PASSSETTING,
            ACCOUNTSETTING_PASSSETTING_NOWPASS,
            ACCOUNTSETTING_PASSSETTING_NEWPASS,
            ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS,

            MAX,
        }

        /// <summary>
        /// Byte positions of the three blocks inside the file after its header is trimmed. The
        /// service block is 4+2+2+8 = 16 bytes, so Password starts at 16. The password block is
        /// 4+2+2+32 = 40 bytes, so Account starts at 16+40 = 56.
        /// </summary>
        private struct StartByteNo
        {
            public const int Service = 0;
            public const int Password = 16;
            public const int Account = 56;
        }

        /// <summary>
        /// Names under which DefineCellStyle registers the custom grid styles; the style getters
        /// look them up again by these names.
        /// </summary>
        private struct StyleName
        {
            public const string EnabledItem = "EnabledItem";
            public const string DisabledItem = "DisabledItem";
            public const string ComboBoxItem = "ComboBoxItem";
        }

        #endregion

        #region Winform controls

        protected Label Title_SettingItem;
        private Button Cancelbutton;
        protected Button OKButton;
        protected Button CheckButton;
        protected Button DefaultButton;

        /// <summary>
        /// Read-only multi-line box whose text SetGuidanceView replaces whenever the selected row
        /// changes.
        /// </summary>
        protected TextBox GuidanceView;
        protected Label Title_Guidance;


        private System.Windows.Forms.TableLayoutPanel TableLayoutPanelFlexGridErea;
        private C1.Win.C1FlexGrid.C1FlexGrid FlexGrid;
        private System.Windows.Forms.Panel PL_BUTTON;

        #endregion

        #region member variable

        /// <summary>
        /// Created once in the constructor and used for the dialog's whole life.
        /// m_DataManageController receives the parsed binary data and the edited values, and is
        /// later asked for the original and binary forms.
        /// </summary>
        private HFController m_HFController;
        private HashController m_HashController;
        private SecurityDataController m_SecurityDataController;
        private DataManageController m_DataManageController;
        private CheckerController m_CheckerController;
        /// <summary>
        /// Values that the Default button loads. bUsage makes SetDataToForm take OriginalData
        /// instead of the file data. When a file was read, Initialize puts the stored security
        /// password hash into OriginalData.
        /// </summary>
        private struct ST_DEFAULTVALUE
        {
            public bool bUsage;
            public ST_ORIGINAL OriginalData;
            /// <summary>
            /// Clears the flag and gives OriginalData a freshly initialized instance. Because it is
            /// called on the field itself, the field is reset in place.
            /// </summary>
            public void Initialize()
            {
                this.bUsage = false;
                this.OriginalData = new ST_ORIGINAL();
                this.OriginalData.Initialize();
            }
        }

        private ST_DEFAULTVALUE m_DefalutValue;
        /// <summary>
        /// Editable values. SetDataToForm fills them from the defaults or the controller;
        /// GetOriginalData and CheckService overwrite them from the grid.
        /// </summary>
        private ST_ORIGINAL m_OriginalData;
        /// <summary>
        /// Parsed file contents. haveData becomes true only after all three blocks are read, and
        /// most checks branch on it to choose between the stored credentials and the literal
        /// "password" fallback.
        /// </summary>
        private ST_BINARY m_BinaryData;

        /// <summary>
        /// Localized enabled/disabled captions. GetSwitchValue and GetSwitchFlags convert between
        /// these strings and SWITCHFLAGS.
        /// </summary>
        private string m_Enabled;
        private string m_Disabled;
        /// <summary>
        /// File bytes after the header is trimmed. ReadService, ReadPassword and ReadAccount index
        /// into it directly using absolute offsets.
        /// </summary>
        private byte[] m_Binary;
        private string m_UnitName;
        private string m_StartIOString;

        #endregion

        #region dispose

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's component container only on an explicit Dispose (disposing
        /// true), then always lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// Lays out the form top to bottom: item title, a one-cell table panel holding the grid,
        /// guidance title, read-only guidance box, and a panel with the four buttons. Cancelbutton
        /// carries DialogResult.Cancel and is also the form's CancelButton, so Esc goes through the
        /// same closing path. The grid's SelChange, SetupEditor, OwnerDrawCell and KeyUp events and
        /// the form's FormClosing are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Title_SettingItem = new System.Windows.Forms.Label();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.CheckButton = new System.Windows.Forms.Button();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.GuidanceView = new System.Windows.Forms.TextBox();
            this.Title_Guidance = new System.Windows.Forms.Label();
            this.TableLayoutPanelFlexGridErea = new System.Windows.Forms.TableLayoutPanel();
            this.FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.PL_BUTTON = new System.Windows.Forms.Panel();
            this.TableLayoutPanelFlexGridErea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.PL_BUTTON.SuspendLayout();
            this.SuspendLayout();
            // 
            // Title_SettingItem
            // 
            this.Title_SettingItem.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.Title_SettingItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.Title_SettingItem.ForeColor = System.Drawing.SystemColors.Window;
            this.Title_SettingItem.Location = new System.Drawing.Point(0, 0);
            this.Title_SettingItem.Name = "Title_SettingItem";
            this.Title_SettingItem.Size = new System.Drawing.Size(425, 19);
            this.Title_SettingItem.TabIndex = 0;
            this.Title_SettingItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancelbutton.Location = new System.Drawing.Point(319, 39);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(98, 25);
            this.Cancelbutton.TabIndex = 8;
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(198, 39);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(112, 25);
            this.OKButton.TabIndex = 7;
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CheckButton
            // 
            this.CheckButton.Location = new System.Drawing.Point(71, 2);
            this.CheckButton.Name = "CheckButton";
            this.CheckButton.Size = new System.Drawing.Size(117, 25);
            this.CheckButton.TabIndex = 5;
            this.CheckButton.UseVisualStyleBackColor = true;
            this.CheckButton.Click += new System.EventHandler(this.CheckButton_Click);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Location = new System.Drawing.Point(198, 2);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(219, 25);
            this.DefaultButton.TabIndex = 6;
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // GuidanceView
            // 
            this.GuidanceView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.GuidanceView.Cursor = System.Windows.Forms.Cursors.Default;
            this.GuidanceView.Location = new System.Drawing.Point(0, 429);
            this.GuidanceView.Multiline = true;
            this.GuidanceView.Name = "GuidanceView";
            this.GuidanceView.ReadOnly = true;
            this.GuidanceView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GuidanceView.Size = new System.Drawing.Size(425, 103);
            this.GuidanceView.TabIndex = 4;
            this.GuidanceView.TabStop = false;
            // 
            // Title_Guidance
            // 
            this.Title_Guidance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Title_Guidance.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.Title_Guidance.ForeColor = System.Drawing.SystemColors.Window;
            this.Title_Guidance.Location = new System.Drawing.Point(0, 410);
            this.Title_Guidance.Name = "Title_Guidance";
            this.Title_Guidance.Size = new System.Drawing.Size(425, 19);
            this.Title_Guidance.TabIndex = 3;
            this.Title_Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableLayoutPanelFlexGridErea
            // 
            this.TableLayoutPanelFlexGridErea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TableLayoutPanelFlexGridErea.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelFlexGridErea.ColumnCount = 1;
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelFlexGridErea.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelFlexGridErea.Controls.Add(this.FlexGrid, 0, 0);
            this.TableLayoutPanelFlexGridErea.Location = new System.Drawing.Point(0, 19);
            this.TableLayoutPanelFlexGridErea.Margin = new System.Windows.Forms.Padding(0);
            this.TableLayoutPanelFlexGridErea.Name = "TableLayoutPanelFlexGridErea";
            this.TableLayoutPanelFlexGridErea.RowCount = 1;
            this.TableLayoutPanelFlexGridErea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelFlexGridErea.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.TableLayoutPanelFlexGridErea.Size = new System.Drawing.Size(425, 390);
            this.TableLayoutPanelFlexGridErea.TabIndex = 1;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FlexGrid.ClipboardCopyMode = C1.Win.C1FlexGrid.ClipboardCopyModeEnum.DataAndAllHeaders;
            this.FlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 21;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(417, 382);
            this.FlexGrid.TabIndex = 2;
            this.FlexGrid.SelChange += new System.EventHandler(this.FlexGrid_SelChange);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_SetupEditor);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.FlexGrid_OwnerDrawCell);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            // 
            // PL_BUTTON
            // 
            this.PL_BUTTON.Controls.Add(this.Cancelbutton);
            this.PL_BUTTON.Controls.Add(this.DefaultButton);
            this.PL_BUTTON.Controls.Add(this.OKButton);
            this.PL_BUTTON.Controls.Add(this.CheckButton);
            this.PL_BUTTON.Location = new System.Drawing.Point(4, 538);
            this.PL_BUTTON.Name = "PL_BUTTON";
            this.PL_BUTTON.Size = new System.Drawing.Size(421, 70);
            this.PL_BUTTON.TabIndex = 10;
            // 
            // ServiceAccountSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancelbutton;
            this.ClientSize = new System.Drawing.Size(425, 618);
            this.Controls.Add(this.PL_BUTTON);
            this.Controls.Add(this.TableLayoutPanelFlexGridErea);
            this.Controls.Add(this.Title_SettingItem);
            this.Controls.Add(this.GuidanceView);
            this.Controls.Add(this.Title_Guidance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceAccountSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.TableLayoutPanelFlexGridErea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.PL_BUTTON.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region public property

        /// <summary>
        /// Initialize overwrites this with the handler's unit name, so a value set before
        /// Initialize does not survive it.
        /// </summary>
        public string UnitName
        {
            get
            {
                return m_UnitName;
            }
            set
            {
                m_UnitName = value;
            }
        }
        /// <summary>
        /// Also overwritten in Initialize from the handler. It is shown with UnitName in the
        /// authentication dialog and in the caption.
        /// </summary>
        public string StartIOString
        {
            get
            {
                return m_StartIOString;
            }
            set
            {
                m_StartIOString = value;
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// m_BackColor and m_OldRowIdx are read while InitializeDialog builds the grid, in
        /// DefineCellStyle and SetStyleFixedNew, so they are assigned before it. The string table
        /// is created before InitializeDialog so the captions can be resolved.
        /// </summary>
        public ServiceAccountSettingDialog()
        {
            this.m_BackColor = Color.FromArgb(214, 232, 255);
            // Starts on a root row, so the first SetStyleFixedNew call has no earlier row to
            // switch back to Regular.
            this.m_OldRowIdx = RowIdx.ACCOUNTSETTING;

            InitializeComponent();

            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<ServiceAccountSettingDialog>(this);

            AppName = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            // The grid is built before any controller exists; none of the grid setup methods use
            // the controllers.
            InitializeDialog();

            m_HFController = new HFController();
            m_HashController = new HashController();
            m_SecurityDataController = new SecurityDataController();
            m_DataManageController = new DataManageController();
            // The data-manage controller is the only one that needs an explicit Initialize call
            // before use.
            m_DataManageController.Initialize();
            m_CheckerController = new CheckerController();

            // Defaults start empty with bUsage false; Initialize may later fill in the stored
            // password hash.
            this.m_DefalutValue = new ST_DEFAULTVALUE();
            this.m_DefalutValue.Initialize();

            this.m_OriginalData = new ST_ORIGINAL();
            this.m_OriginalData.Initialize();
            this.m_BinaryData = new ST_BINARY();
            this.m_BinaryData.Initialize();

            // Read from the same resources as the combo list, so a value picked from the drop-down
            // compares equal to m_Enabled in GetSwitchFlags.
            this.m_Enabled = GetResourceName(GXW3StringID.IDS_TABLE_ENABLED);
            this.m_Disabled = GetResourceName(GXW3StringID.IDS_TABLE_DISABLED);

            this.CancelButton = this.Cancelbutton;
        }

        #endregion

        #region Dialog Init/Check/Show/Data

        /// <summary>
        /// Background colour of the DisabledItem style, which marks heading cells and the Item
        /// column.
        /// </summary>
        private System.Drawing.Color m_BackColor;
        /// <summary>
        /// Row whose fixed cell currently shows the Special font. SetStyleFixedNew reads and
        /// updates it.
        /// </summary>
        private RowIdx m_OldRowIdx;

        /// <summary>
        /// Called from the constructor and again from DefaultButton_Click. Each call resets
        /// captions, styles, default cell values, focus and tree expansion, and runs OnInitDialog.
        /// </summary>
        private void InitializeDialog()
        {
            InitializeForm();
            InitializeFG();
            OnInitDialog();
        }


        /// <summary>
        /// Only sets texts from resources; the layout comes from InitializeComponent.
        /// </summary>
        private void InitializeForm()
        {
            this.Text = GetResourceName(GXW3StringID.IDS_DIALOG_CAPTION);
            this.Title_SettingItem.Text = GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_ITEM_TITLE);
            this.Title_Guidance.Text = GetResourceName(GXW3StringID.IDS_DIALOG_INSTRUCTION_TITLE);

            this.CheckButton.Text = GetResourceName(GXW3StringID.IDS_DIALOG_CHECK);
            this.DefaultButton.Text = GetResourceName(GXW3StringID.IDS_DIALOG_DEFAULT);
            this.OKButton.Text = GetResourceName(GXW3StringID.IDS_DIALOG_OK);
            this.Cancelbutton.Text = GetResourceName(GXW3StringID.IDS_DIALOG_CANCEL);
        }

        /// <summary>
        /// The frame must come first, because the header and list methods index rows and columns
        /// and look up styles that InitializeFGFrame creates.
        /// </summary>
        private void InitializeFG()
        {
            InitializeFGFrame();
            InitializeFGHeader();
            InitializeFGList();
        }

        /// <summary>
        /// Sets 2 columns and 21 rows from the enums, freezes the Item column and draws the tree in
        /// column 0. OwnerDraw is switched on here so that FlexGrid_OwnerDrawCell can mask password
        /// cells.
        /// </summary>
        private void InitializeFGFrame()
        {
            this.FlexGrid.Cols.Count = (int)ColIdx.MAX;
            this.FlexGrid.Cols.Frozen = 1;
            this.FlexGrid.Cols[(int)ColIdx.Item].Width = (int)ColWidth.Item;
            this.FlexGrid.Cols[(int)ColIdx.Setting].Width = (int)ColWidth.Setting;
            this.FlexGrid.Rows.Count = (int)RowIdx.MAX;
            this.FlexGrid.Tree.Column = 0;

            DefineCellStyle();

            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
        }

        /// <summary>
        /// Registers three named styles. The combo style's ComboList turns every Setting cell it is
        /// applied to into a drop-down with the two captions.
        /// </summary>
        private void DefineCellStyle()
        {
            this.FlexGrid.Styles.Add(StyleName.EnabledItem);
            this.FlexGrid.Styles[StyleName.EnabledItem].BackColor = Color.White;
            this.FlexGrid.Styles[StyleName.EnabledItem].TextAlign = TextAlignEnum.LeftCenter;

            this.FlexGrid.Styles.Add(StyleName.DisabledItem);
            this.FlexGrid.Styles[StyleName.DisabledItem].BackColor = m_BackColor;
            this.FlexGrid.Styles[StyleName.DisabledItem].TextAlign = TextAlignEnum.LeftCenter;

            this.FlexGrid.Styles.Add(StyleName.ComboBoxItem);
            this.FlexGrid.Styles[StyleName.ComboBoxItem].BackColor = Color.White;
            this.FlexGrid.Styles[StyleName.ComboBoxItem].TextAlign = TextAlignEnum.LeftCenter;
            this.FlexGrid.Styles[StyleName.ComboBoxItem].ComboList = GetFGEnabledDisabledComboBoxList();
        }

        /// <summary>
        /// Builds the pipe-separated list that a C1FlexGrid ComboList expects, for example the
        /// enabled text, "|", then the disabled text, which gives a two-entry drop-down.
        /// </summary>
        private string GetFGEnabledDisabledComboBoxList()
        {
            string enabledDisabledList = string.Empty;
            enabledDisabledList = GetResourceName(GXW3StringID.IDS_TABLE_ENABLED);
            enabledDisabledList = enabledDisabledList + "|" + GetResourceName(GXW3StringID.IDS_TABLE_DISABLED);
            return enabledDisabledList;
        }

        /// <summary>
        /// The column Name is set to the localized title because FlexGrid_SetupEditor and
        /// FlexGrid_OwnerDrawCell recognize the Setting column by comparing against this name.
        /// </summary>
        private void InitializeFGHeader()
        {
            SetFGCaption(RowIdx.Header, ColIdx.Item, GXW3StringID.IDS_DIALOG_ITEM_TITLE);
            this.FlexGrid.Cols[(int)ColIdx.Item].Name = GetResourceName(GXW3StringID.IDS_DIALOG_ITEM_TITLE);
            this.FlexGrid.Cols[(int)ColIdx.Item].TextAlignFixed = TextAlignEnum.CenterCenter;
            SetFGCaption(RowIdx.Header, ColIdx.Setting, GXW3StringID.IDS_DIALOG_SETTING_TITLE);
            this.FlexGrid.Cols[(int)ColIdx.Setting].Name = GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_TITLE);
            this.FlexGrid.Cols[(int)ColIdx.Setting].TextAlignFixed = TextAlignEnum.CenterCenter;
        }

        /// <summary>
        /// Gives each row its caption, tree level and font in enum order, with the two roots in the
        /// Special font. Then it applies backgrounds, combo styles, default values and editing
        /// flags, puts the cursor on the first root's Setting cell and expands the tree.
        /// </summary>
        private void InitializeFGList()
        {
            SetFGCaption(RowIdx.SERVSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_SERVICE_SETTING);
            SetFGNodeLevel(RowIdx.SERVSETTING, NodeLevel.Level_Root, true);
            SetFontStyle(RowIdx.SERVSETTING, FGFontStyle.Special);
            // Guidance text and highlight start on the first root row, matching the focus set at
            // the end of this method.
            SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT);
            SetStyleFixedNew(RowIdx.SERVSETTING);

            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING, NodeLevel.Level_1, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_TELNET, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_TELNET);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_TELNET, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_TELNET, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_FTP, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_FTP);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_FTP, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_FTP, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_WDB, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_WDB);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_WDB, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_WDB, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_DHCP, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_DHCP);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_DHCP, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_DHCP, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_COMMUFUNC);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_MEMCARDACC);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SERVICESETTING_MEMCARDSCRIPT);
            SetFGNodeLevel(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, FGFontStyle.Regular);

            SetFGCaption(RowIdx.SERVSETTING_SECUPASSSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SECURITYPASSWORD);
            SetFGNodeLevel(RowIdx.SERVSETTING_SECUPASSSETTING, NodeLevel.Level_1, true);
            SetFontStyle(RowIdx.SERVSETTING_SECUPASSSETTING, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SECUPASSSETTING_PASSSETTING);
            SetFGNodeLevel(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SECUPASSSETTING_PASSSETTING_NOWPASS);
            SetFGNodeLevel(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, NodeLevel.Level_3, true);
            SetFontStyle(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SECUPASSSETTING_PASSSETTING_NEWPASS);
            SetFGNodeLevel(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, NodeLevel.Level_3, true);
            SetFontStyle(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, FGFontStyle.Regular);
            SetFGCaption(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS);
            SetFGNodeLevel(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, NodeLevel.Level_3, true);
            SetFontStyle(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, FGFontStyle.Regular);

            SetFGCaption(RowIdx.ACCOUNTSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING, NodeLevel.Level_Root, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING, FGFontStyle.Special);
            SetFGCaption(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_ACCOUNTSETTING_LOGINNAME);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING_LOGINNAME, NodeLevel.Level_1, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING_LOGINNAME, FGFontStyle.Regular);
            SetFGCaption(RowIdx.ACCOUNTSETTING_PASSSETTING, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_ACCOUNTSETTING_PASSSETTING);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING_PASSSETTING, NodeLevel.Level_1, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING_PASSSETTING, FGFontStyle.Regular);
            SetFGCaption(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_ACCOUNTSETTING_PASSSETTING_NOWPASS);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, FGFontStyle.Regular);
            SetFGCaption(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_ACCOUNTSETTING_PASSSETTING_NEWPASS);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, FGFontStyle.Regular);
            SetFGCaption(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Item, GXW3StringID.IDS_DIALOG_SETTITEM_ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS);
            SetFGNodeLevel(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, NodeLevel.Level_2, true);
            SetFontStyle(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, FGFontStyle.Regular);

            // Styles are applied before the default values are written and before editing is
            // restricted; each step addresses fixed rows from RowIdx.
            SetFGBackColor();
            SetFGStyleComboBox();
            SetFGDefaultValue();
            SetFGRowAllowEditing();
            SetFGFocus(RowIdx.SERVSETTING, ColIdx.Setting);
            FGShowTree();
        }

        /// <summary>
        /// Writes a localized caption into a cell; the header row and the Item column use it.
        /// </summary>
        private void SetFGCaption(RowIdx rowIdx, ColIdx colIdx, GXW3StringID stringID)
        {
            SetFGValue(rowIdx, colIdx, GetResourceName(stringID));
        }

        /// <summary>
        /// Rows must be nodes for Tree.Show to collapse or expand them by level.
        /// </summary>
        private void SetFGNodeLevel(RowIdx rowIdx, NodeLevel nodeLevel, bool isNode)
        {
            this.FlexGrid.Rows[(int)rowIdx].IsNode = isNode;
            this.FlexGrid.Rows[(int)rowIdx].Node.Level = (int)nodeLevel;
        }

        /// <summary>
        /// The Setting column gets the white style as a column style. SetFGStyleBackColorLB then
        /// gives the Item column and the heading cells of the Setting column the light style, so
        /// those cells look different from editable values.
        /// </summary>
        private void SetFGBackColor()
        {
            SetFGStyleBackColorWT();
            SetFGStyleBackColorLB();
        }

        private void SetFGStyleBackColorWT()
        {
            this.FlexGrid.Cols[(int)ColIdx.Setting].Style = GetBackColorWTCellStyle();
        }

        private CellStyle GetBackColorWTCellStyle()
        {
            return this.FlexGrid.Styles[StyleName.EnabledItem];
        }

        /// <summary>
        /// Heading cells in the Setting column are rows 1–2 (service root and service group), 10–11
        /// (security password headings), 15 (account root) and 17 (account password heading).
        /// </summary>
        private void SetFGStyleBackColorLB()
        {
            this.FlexGrid.Cols[(int)ColIdx.Item].Style = GetBackColorLBCellStyle();

            C1.Win.C1FlexGrid.CellRange cellStyle = FlexGrid.GetCellRange((int)RowIdx.SERVSETTING, (int)ColIdx.Setting, (int)RowIdx.SERVSETTING_SERVSETTING, (int)ColIdx.Setting);
            cellStyle.Style = GetBackColorLBCellStyle();
            cellStyle = FlexGrid.GetCellRange((int)RowIdx.SERVSETTING_SECUPASSSETTING, (int)ColIdx.Setting, (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING, (int)ColIdx.Setting);
            cellStyle.Style = GetBackColorLBCellStyle();
            cellStyle = FlexGrid.GetCellRange((int)RowIdx.ACCOUNTSETTING, (int)ColIdx.Setting);
            cellStyle.Style = GetBackColorLBCellStyle();
            cellStyle = FlexGrid.GetCellRange((int)RowIdx.ACCOUNTSETTING_PASSSETTING, (int)ColIdx.Setting);
            cellStyle.Style = GetBackColorLBCellStyle();
        }

        private CellStyle GetBackColorLBCellStyle()
        {
            return this.FlexGrid.Styles[StyleName.DisabledItem];
        }

        /// <summary>
        /// Rows 3 to 9, the seven service switches, become enabled/disabled drop-downs.
        /// </summary>
        private void SetFGStyleComboBox()
        {
            C1.Win.C1FlexGrid.CellRange cellStyle = FlexGrid.GetCellRange((int)RowIdx.SERVSETTING_SERVSETTING_TELNET, (int)ColIdx.Setting, (int)RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, (int)ColIdx.Setting);
            cellStyle.Style = GetComboBoxEnabledDisabledCellStyle();
        }

        private CellStyle GetComboBoxEnabledDisabledCellStyle()
        {
            return this.FlexGrid.Styles[StyleName.ComboBoxItem];
        }

        /// <summary>
        /// Text inputs first, then the switch drop-downs. RestoreDefaultCell repeats these same
        /// values for a single cell.
        /// </summary>
        private void SetFGDefaultValue()
        {
            SetFGInputTextBoxDefaultValue();
            SetFGComboBoxDefaultValue();
        }

        /// <summary>
        /// Password cells start empty. The login name starts as "target", the same value
        /// RestoreDefaultCell writes on Delete.
        /// </summary>
        private void SetFGInputTextBoxDefaultValue()
        {
            SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, ColIdx.Setting, string.Empty);
            SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting, string.Empty);
            SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting, string.Empty);
            SetFGValue(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting, "target");
            SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, ColIdx.Setting, string.Empty);
            SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting, string.Empty);
            SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting, string.Empty);
        }

        /// <summary>
        /// All seven switches default to the enabled caption; SetDataToForm may overwrite them with
        /// loaded values.
        /// </summary>
        private void SetFGComboBoxDefaultValue()
        {
            string enabledValue = GetResourceName(GXW3StringID.IDS_TABLE_ENABLED);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_TELNET, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_FTP, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_WDB, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_DHCP, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting, enabledValue);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Setting, enabledValue);
        }

        /// <summary>
        /// Only leaf rows that hold a value are editable. Group and heading rows are locked, so
        /// their Setting cells cannot be edited.
        /// </summary>
        private void SetFGRowAllowEditing()
        {
            SetFGRowAllowEditing(RowIdx.SERVSETTING, false);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING, false);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_TELNET, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_FTP, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_WDB, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_DHCP, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SECUPASSSETTING, false);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING, false);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, true);
            SetFGRowAllowEditing(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, true);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING, false);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING_LOGINNAME, true);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING_PASSSETTING, false);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, true);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, true);
            SetFGRowAllowEditing(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, true);
        }

        private void SetFGRowAllowEditing(RowIdx rowIdx, bool allowEditing)
        {
            this.FlexGrid.Rows[(int)rowIdx].AllowEditing = allowEditing;
        }

        /// <summary>
        /// The check methods call this to move the cursor to the cell whose validation failed.
        /// </summary>
        private void SetFGFocus(RowIdx rowIdx, ColIdx colIdx)
        {
            this.FlexGrid.Row = (int)rowIdx;
            this.FlexGrid.Col = (int)colIdx;
        }

        /// <summary>
        /// Tree.Show(level) expands nodes through that level, so calling it for every level leaves
        /// the whole tree open.
        /// </summary>
        private void FGShowTree()
        {
            this.FlexGrid.Tree.Show((int)NodeLevel.Level_Root);
            this.FlexGrid.Tree.Show((int)NodeLevel.Level_1);
            this.FlexGrid.Tree.Show((int)NodeLevel.Level_2);
            this.FlexGrid.Tree.Show((int)NodeLevel.Level_3);
            this.FlexGrid.Tree.Show((int)NodeLevel.Level_4);
        }

        /// <summary>
        /// Message boxes carry AppName as their caption. The shorter overload below makes the first
        /// button the default.
        /// </summary>
        private DialogResult ShowMessage(GXW3StringID stringID, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            string message = GetResourceName(stringID);
            return MessageBox.Show(message, AppName, buttons, icon, defaultButton);
        }

        private DialogResult ShowMessage(GXW3StringID stringID, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(stringID, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Text is looked up from resources each time; FlexGrid_SelChange calls this for every
        /// selectable row.
        /// </summary>
        private void SetGuidanceView(GXW3StringID stringID)
        {
            this.GuidanceView.Text = GetResourceName(stringID);
        }

        /// <summary>
        /// Shows rowIdx's fixed cell in the Special font and switches the previous row back to
        /// Regular, except root rows, which keep Special permanently. Example: select SERVSETTING,
        /// then TELNET, and SERVSETTING stays bold italic; move on to FTP and TELNET returns to
        /// Regular.
        /// </summary>
        private void SetStyleFixedNew(RowIdx rowIdx)
        {
            if (this.FlexGrid.Rows[(int)m_OldRowIdx].Node.Level != (int)NodeLevel.Level_Root)
            {
                SetFontStyle(m_OldRowIdx, FGFontStyle.Regular);
            }
            SetFontStyle(rowIdx, FGFontStyle.Special);
            this.m_OldRowIdx = rowIdx;
        }

        /// <summary>
        /// Any FGFontStyle value other than the two listed leaves the row unchanged.
        /// </summary>
        private void SetFontStyle(RowIdx rowIdx, FGFontStyle fontStyle)
        {
            if (fontStyle == FGFontStyle.Regular)
            {
                SetFontStyleRegular(rowIdx);
            }
            else if (FGFontStyle.Special == fontStyle)
            {
                SetFontStyleSpecial(rowIdx);
            }
        }

        /// <summary>
        /// Builds a new Font from DefaultFont on each call rather than reusing a shared one.
        /// </summary>
        private void SetFontStyleRegular(RowIdx rowIdx)
        {
            this.FlexGrid.Rows[(int)rowIdx].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
        }

        private void SetFontStyleSpecial(RowIdx rowIdx)
        {
            this.FlexGrid.Rows[(int)rowIdx].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// Casts the cell object to string. Every value this class writes is a string; a cell that
        /// was never written gives null.
        /// </summary>
        private string GetFGValue(RowIdx rowIdx, ColIdx colIdx)
        {
            string value = string.Empty;
            value = (string)this.FlexGrid[(int)rowIdx, (int)colIdx];
            return value;
        }

        private void SetFGValue(RowIdx rowIdx, ColIdx colIdx, string value)
        {
            this.FlexGrid[(int)rowIdx, (int)colIdx] = value;
        }

        /// <summary>
        /// ENABLED maps to the enabled caption; any other flag value maps to the disabled caption.
        /// </summary>
        private string GetSwitchValue(SWITCHFLAGS switchFlag)
        {
            string value = m_Enabled;
            if (switchFlag != SWITCHFLAGS.ENABLED)
            {
                value = m_Disabled;
            }
            return value;
        }

        /// <summary>
        /// Only an exact match with m_Enabled yields ENABLED. Empty text, null or any other text
        /// counts as DISABLED.
        /// </summary>
        private SWITCHFLAGS GetSwitchFlags(RowIdx rowIdx, ColIdx colIdx)
        {
            SWITCHFLAGS switchFlags = SWITCHFLAGS.ENABLED;
            string kind = GetFGValue(rowIdx, colIdx);
            if (m_Enabled.Equals(kind) == false)
            {
                switchFlags = SWITCHFLAGS.DISABLED;
            }
            return switchFlags;
        }

        /// <summary>
        /// Sets up the text editor when editing starts in the Setting column. Security password
        /// rows are limited to 16 characters and masked, account password rows to 32 and masked,
        /// and the login name to 12 and shown as typed. The column is recognized by comparing its
        /// Name with the title set in InitializeFGHeader.
        /// </summary>
        private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            if ((int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS == e.Row ||
                (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS == e.Row ||
                (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS == e.Row)
            {
                if (GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_TITLE) == this.FlexGrid.Cols[e.Col].Name)
                {
                    TextBox textbox = this.FlexGrid.Editor as TextBox;
                    if (textbox != null)
                    {
                        textbox.Multiline = false;
                        textbox.MaxLength = MaxLength.SecurityPassword;
                        textbox.PasswordChar = m_PasswordChar;
                    }
                }
            }
            if ((int)RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS == e.Row ||
                (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS == e.Row ||
                (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS == e.Row)
            {
                if (GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_TITLE) == this.FlexGrid.Cols[e.Col].Name)
                {
                    TextBox textbox = this.FlexGrid.Editor as TextBox;
                    if (textbox != null)
                    {
                        textbox.Multiline = false;
                        textbox.MaxLength = MaxLength.AccountPassword;
                        textbox.PasswordChar = m_PasswordChar;
                    }
                }
            }
            if ((int)RowIdx.ACCOUNTSETTING_LOGINNAME == e.Row)
            {
                if (GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_TITLE) == this.FlexGrid.Cols[e.Col].Name)
                {
                    TextBox textbox = this.FlexGrid.Editor as TextBox;
                    if (textbox != null)
                    {
                        textbox.Multiline = false;
                        textbox.MaxLength = MaxLength.AccountLoginName;
                        // Clearing PasswordChar keeps the login name readable even if the same
                        // editor instance was last set up for a password row.
                        textbox.PasswordChar = (char)0;
                    }
                }
            }
        }

        /// <summary>
        /// Painting one mask character per real character, so an 8-character password is drawn as
        /// "********" while the cell value stays plain text. DrawCell is called for every cell,
        /// masked or not, so normal drawing continues.
        /// </summary>
        private void FlexGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (((int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS == e.Row ||
                (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS == e.Row ||
                (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS == e.Row) ||
                ((int)RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS == e.Row ||
                (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS == e.Row ||
                (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS == e.Row))
            {
                if (GetResourceName(GXW3StringID.IDS_DIALOG_SETTING_TITLE) == this.FlexGrid.Cols[e.Col].Name)
                {
                    e.Text = new string(m_PasswordChar, e.Text.Length);
                }
            }
            e.DrawCell();
        }

        /// <summary>
        /// Uses RowSel to pick the guidance text and the highlighted row; each row has its own
        /// comment string. Rows not listed, such as the header, change nothing.
        /// </summary>
        private void FlexGrid_SelChange(object sender, EventArgs e)
        {
            switch (this.FlexGrid.RowSel)
            {
                case (int)RowIdx.SERVSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT);
                        SetStyleFixedNew(RowIdx.SERVSETTING);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT1);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_TELNET:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT2);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_TELNET);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_FTP:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT3);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_FTP);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_WDB:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT4);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_WDB);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_DHCP:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT5);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_DHCP);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT6);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT7);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SERVICE_SETTING_COMMENT8);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SECURITY_PASSWORD_SETTING_COMMENT);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SECUPASSSETTING);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SECURITY_PASSWORD_SETTING_COMMENT1);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SECURITY_PASSWORD_SETTING_COMMENT2);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SECURITY_PASSWORD_SETTING_COMMENT3);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_SECURITY_PASSWORD_SETTING_COMMENT4);
                        SetStyleFixedNew(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_LOGINNAME:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT1);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING_LOGINNAME);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT2);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING_PASSSETTING);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT3);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT4);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS:
                    {
                        SetGuidanceView(GXW3StringID.IDS_DIALOG_ACCOUNT_SETTING_COMMENT5);
                        SetStyleFixedNew(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS);
                        break;
                    }
            }
        }

        /// <summary>
        /// Acts on key release. Only Delete is handled; every other key is ignored.
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                RestoreDefaultCell();
            }
        }

        /// <summary>
        /// Restores the same defaults that SetFGDefaultValue sets: enabled for switches, empty for
        /// password rows, "target" for the login name. Heading rows are not listed, so Delete
        /// leaves them untouched.
        /// </summary>
        private void RestoreDefaultCell()
        {
            string enabledValue = GetResourceName(GXW3StringID.IDS_TABLE_ENABLED);
            switch (this.FlexGrid.RowSel)
            {
                case (int)RowIdx.SERVSETTING_SERVSETTING_TELNET:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_TELNET, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_FTP:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_FTP, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_WDB:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_WDB, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_DHCP:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_DHCP, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Setting, enabledValue);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
                case (int)RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS:
                    {
                        SetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_LOGINNAME:
                    {
                        SetFGValue(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting, "target");
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS:
                    {
                        SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS:
                    {
                        SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
                case (int)RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS:
                    {
                        SetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting, string.Empty);
                        break;
                    }
            }
        }

        #endregion

        #region Dialog Interface Virtual

        /// <summary>
        /// Runs base initialization, then the file read, an optional hand-off to the controller,
        /// and then the security password prompt. A failure at any step, or any result other than
        /// OK from the prompt, returns false before the grid is filled. Only after authentication
        /// are the caption extended and the file data shown.
        /// </summary>
        public override bool Initialize()
        {
            bool r;
            r = base.Initialize();
            if (!r)
            {
                return false;
            }

            r = Read();
            if (false == r)
            {
                return false;
            }

            // With file data, the controller receives the parsed binary form, and the default set
            // carries the stored security password hash instead of an empty list.
            if (m_BinaryData.haveData)
            {
                m_DataManageController.SaveBinaryData(m_BinaryData);
                m_DefalutValue.OriginalData.stPassword.listPassword = m_BinaryData.stPassword.listPasswordSetting;
            }

            // The prompt is given a 32-byte hash (MinLength.SecurityPassword * 4): the stored one,
            // or, when no file data exists, the hash of the literal "password".
            List<byte> hashB = new System.Collections.Generic.List<byte>();
            if (m_BinaryData.haveData)
            {
                hashB.AddRange(m_BinaryData.stPassword.listPasswordSetting);
            }
            else
            {
                hashB = m_HashController.GetHashValue("password", MinLength.SecurityPassword * 4);
            }
            PasswordAuthenticationDialog f = new PasswordAuthenticationDialog();
            f.Initialize(hashB);
            // Unit name and start I/O string come from the handler and go to both the prompt and
            // the caption.
            m_UnitName = m_handler.ReturnUnitName();
            m_StartIOString = m_handler.ReturnStartIOString();
            f.SetUnitInformation(m_StartIOString, m_UnitName);

            DialogResult dr = f.ShowDialog();
            if (DialogResult.OK != dr)
            {
                return false;
            }

            // OnInitDialog runs a second time here; the first call came from InitializeDialog in
            // the constructor.
            OnInitDialog();
            // Appends the unit as "(startIO:unitName)" after the existing caption text.
            this.Text = this.Text + "(" + m_StartIOString + ":" + m_UnitName + ")";
            SetDataToForm();

            return true;
        }

        /// <summary>
        /// Runs the same validation as OK but writes nothing; success shows a completion message.
        /// </summary>
        private void CheckButton_Click(object sender, EventArgs e)
        {
            bool r;
            r = Check();
            if (false == r)
            {
                return;
            }

            ShowMessage(GXW3StringID.IDS_DIALOG_CHECKMODIFY_COMPLETION, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Stops at the first group that fails, in the order service, security, account. Only one
        /// message is shown, and focus lands on the first bad cell.
        /// </summary>
        private bool Check()
        {
            bool r = true;

            r = CheckService();
            if (false == r)
            {
                return false;
            }

            r = CheckSecurity();
            if (false == r)
            {
                return false;
            }

            r = CheckAccount();
            if (false == r)
            {
                return false;
            }

            return r;
        }

        /// <summary>
        /// Reads the two memory-card switches into m_OriginalData and rejects script run enabled
        /// while card access is disabled; every other combination passes. This writes
        /// m_OriginalData even when called from CheckButton.
        /// </summary>
        private bool CheckService()
        {
            bool r = true;
            m_OriginalData.stService.iMemoryCardAccess = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting);
            m_OriginalData.stService.iMemoryCardScriptRun = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Setting);
            if (SWITCHFLAGS.DISABLED == m_OriginalData.stService.iMemoryCardAccess)
            {
                if (SWITCHFLAGS.ENABLED == m_OriginalData.stService.iMemoryCardScriptRun)
                {
                    r = false;
                    ShowMessage(GXW3StringID.IDS_DIALOG_MEMCARDACCESS_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    SetFGFocus(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting);
                    return r;
                }
            }
            return r;
        }

        /// <summary>
        /// Returns success at once when all three security fields are empty, leaving the password
        /// as it is. Otherwise the current password must match, the new one must be 8–16 characters
        /// and pass IsHalfCharNumberWithSymbol, and the confirmation must equal it. Each failure
        /// shows its own message and focuses the relevant row.
        /// </summary>
        private bool CheckSecurity()
        {
            bool r = true;

            byte[] setPassword = m_BinaryData.stPassword.listPasswordSetting;
            string nowPassword = GetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, ColIdx.Setting);
            string newPassword = GetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
            string newConfirmPassword = GetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting);
            if (string.IsNullOrEmpty(nowPassword) && string.IsNullOrEmpty(newPassword) && string.IsNullOrEmpty(newConfirmPassword))
            {
                return r;
            }

            if (m_BinaryData.haveData)
            {
                // The entry is hashed to the same 32-byte length as the stored hash and compared
                // byte-wise through the checker.
                List<byte> tempNowPasswordL = m_HashController.GetHashValue(nowPassword, MinLength.SecurityPassword * 4);
                r = m_CheckerController.Compare(setPassword, tempNowPasswordL);
            }
            else
            {
                // Without file data, the only accepted current password is the literal "password",
                // compared as text.
                r = m_CheckerController.Compare("password", nowPassword);
            }

            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_NEW_PASSWORD_COMMENT1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NOWPASS, ColIdx.Setting);
                return r;
            }

            // Range 8 to 16 characters, the same limits the editor's MaxLength and the minimum
            // allow.
            r = m_CheckerController.IsRange(newPassword, MinLength.SecurityPassword, MaxLength.SecurityPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_PASSWORD_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            r = m_CheckerController.IsHalfCharNumberWithSymbol(newPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_INPUT_HANKAKUFULLSIZE_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            r = m_CheckerController.Compare(newPassword, newConfirmPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_CONFIRMATION_NEWPASSWORD_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A confirmation mismatch puts focus on the new-password row, not on the
                // confirmation row.
                SetFGFocus(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            return r;
        }

        /// <summary>
        /// Checks the login name first, on every call: 1–12 characters and IsHalfCharNumber. The
        /// password part runs only if at least one of the three account password fields is filled.
        /// It then needs a matching current password, a new one of 8–32 characters that passes
        /// IsHalfCharNumberWithSymbolEx, and an equal confirmation.
        /// </summary>
        private bool CheckAccount()
        {
            bool r = true;

            string loginName = GetFGValue(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting);
            string nowLoginPassword = GetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, ColIdx.Setting);
            string newLoginPassword = GetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
            string newConfirmLoginPassword = GetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWCONFIRMPASS, ColIdx.Setting);

            r = m_CheckerController.IsRange(loginName, MinLength.AccountLoginName, MaxLength.AccountLoginName);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_LOGINPASSWORD_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting);
                return r;
            }

            r =  m_CheckerController.IsHalfCharNumber(loginName);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_INPUT_HANKAKUFULLSIZE_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting);
                return r;
            }

            // Reached only after the login name passed, so an invalid name blocks saving even when
            // no password was typed.
            if (string.IsNullOrEmpty(nowLoginPassword) && string.IsNullOrEmpty(newLoginPassword) && string.IsNullOrEmpty(newConfirmLoginPassword))
            {
                return r;
            }
            if (m_BinaryData.haveData)
            {
                // The stored account password is decrypted and compared as text, whereas the
                // security password is compared as a hash.
                byte[] accountPassword = m_BinaryData.stAccount.listPassword;
                List<byte> accountPasswordL = new List<byte>();
                accountPasswordL.AddRange(accountPassword);
                string decryptAccountPassword = m_SecurityDataController.DecryptAccount(accountPasswordL);
                r = m_CheckerController.Compare(decryptAccountPassword, nowLoginPassword);
            }
            else
            {
                r = m_CheckerController.Compare("password", nowLoginPassword);
            }

            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_NEW_LOGINPASSWORD_COMMENT1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_PASSSETTING_NOWPASS, ColIdx.Setting);
                return r;
            }

            // Range 8 to 32 characters, matching MaxLength.AccountPassword used by the editor.
            r = m_CheckerController.IsRange(newLoginPassword, MinLength.AccountPassword, MaxLength.AccountPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_LOGINPASSWORD_COMMENT1, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            r = m_CheckerController.IsHalfCharNumberWithSymbolEx(newLoginPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_INPUT_HANKAKUFULLSIZE_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            r = m_CheckerController.Compare(newLoginPassword, newConfirmLoginPassword);
            if (false == r)
            {
                ShowMessage(GXW3StringID.IDS_DIALOG_CONFIRMATION_COMMENT, MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFGFocus(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
                return r;
            }

            return r;
        }

        /// <summary>
        /// Asks first, with No as the default button. On Yes, the grid is rebuilt to its initial
        /// state and bUsage is set, so SetDataToForm loads m_DefalutValue.OriginalData instead of
        /// the file data. Nothing in this class clears bUsage afterwards.
        /// </summary>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            string message = m_stringTable.GetString(GXW3StringID.IDS_S3000023);
            DialogResult dr = MessageBox.Show(message, AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != dr)
            {
                return;
            }

            // Rebuilding also clears any typed passwords and resets focus and highlight to the
            // first root row.
            InitializeDialog();

            this.m_DefalutValue.bUsage = true;
            SetDataToForm();
        }

        /// <summary>
        /// GetOriginalData and SaveOriginalData run before Check, so the controller receives the
        /// grid values even when validation then stops the write. Write reads its data back from
        /// the controller through GetBinaryData, and this call is where the edited values reach the
        /// controller.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            GetOriginalData();
            m_DataManageController.SaveOriginalData(m_OriginalData);

            bool r;
            r = Check();
            if (false == r)
            {
                return;
            }

            r = Write();
            if (false == r)
            {
                return;
            }

            ShowMessage(GXW3StringID.IDS_DIALOG_COMPLETE_MODIFY_MESSAGE, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Cleared before DialogResult is set, so the resulting close passes OnFormClosing
            // without the confirmation prompt.
            this.m_ShowMessageFlag = false;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Close raises FormClosing, which may ask for confirmation and cancel.
        /// </summary>
        private void Cancelbutton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// While m_ShowMessageFlag is set, closing needs confirmation; any answer other than Yes
        /// (No is the default) cancels the close. A successful OK clears the flag, so that path
        /// closes silently.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.m_ShowMessageFlag)
            {
                string message = m_stringTable.GetString(GXW3StringID.IDS_DIALOG_MESSAGE1);
                DialogResult dr = MessageBox.Show(message, AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                if (DialogResult.Yes != dr)
                {
                    e.Cancel = true;
                    return;
                }

                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// A failed ReadFile returns false and aborts Initialize. An empty file, or one left empty
        /// after TrimHeaderData, returns true with haveData still false, so later code uses
        /// defaults and the "password" fallback. Otherwise all three blocks are parsed; the trimmed
        /// data must hold at least 152 bytes (16+40+96) or the indexing throws.
        /// </summary>
        private bool Read()
        {
            byte[] fileValues = new byte[0];
            int getSize = 0;
            bool r;
            r = m_handler.ReadFile(ref fileValues, ref getSize);
            if (false == r)
            {
                return false;
            }
            if (getSize == 0)
            {
                return true;
            }
            List<byte> fileValuesList = new List<byte>();
            fileValuesList.AddRange(fileValues);
            // Removes the file header; the block offsets in StartByteNo count from the first byte
            // after it.
            fileValuesList = m_HFController.TrimHeaderData(fileValuesList);
            if (fileValuesList.Count == 0)
            {
                return true;
            }
            // The allocated array is replaced by the result of ToArray, so m_Binary ends up
            // exactly as long as the trimmed data.
            m_Binary = new byte[fileValuesList.Count];
            m_Binary = fileValuesList.ToArray();
            ReadService();
            ReadPassword();
            ReadAccount();

            // Set only after all three blocks are parsed, so a parse exception leaves it false.
            this.m_BinaryData.haveData = true;
            return true;
        }

        /// <summary>
        /// Reads the service block starting at byte 0: offset at bytes 0–3, block code at 4–5 and
        /// property at 6–7, each passed through ChangeEndian, then 8 setting bytes at 8–15 copied
        /// unchanged.
        /// </summary>
        private void ReadService()
        {
            int copyTo = 0;
            int readFrom = StartByteNo.Service;
            for (; copyTo < MinLength.SecurityPassword / 2; copyTo++, readFrom++)
            {
                m_BinaryData.stService.stCommon.byOffsetAddr[copyTo] = m_Binary[readFrom];
            }
            // Only the header fields pass through ChangeEndian; the setting bytes that follow are
            // stored as read.
            m_BinaryData.stService.stCommon.byOffsetAddr = m_DataManageController.ChangeEndian(m_BinaryData.stService.stCommon.byOffsetAddr);
            for (copyTo = 0, readFrom = MinLength.SecurityPassword / 2; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stService.stCommon.byBlockCode[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stService.stCommon.byBlockCode = m_DataManageController.ChangeEndian(m_BinaryData.stService.stCommon.byBlockCode);
            for (copyTo = 0, readFrom = MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stService.stCommon.byProperty[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stService.stCommon.byProperty = m_DataManageController.ChangeEndian(m_BinaryData.stService.stCommon.byProperty);
            for (copyTo = 0, readFrom = MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4 + MinLength.SecurityPassword / 4; copyTo < MinLength.SecurityPassword; copyTo++, readFrom++)
            {
                m_BinaryData.stService.listServiceSetting[copyTo] = m_Binary[readFrom];
            }
        }

        /// <summary>
        /// Reads the password block with the same header layout at bytes 16–23, followed by 32 hash
        /// bytes at 24–55 that are not passed through ChangeEndian.
        /// </summary>
        private void ReadPassword()
        {
            int copyTo = 0;
            int readFrom = StartByteNo.Password;
            for (; copyTo < MinLength.SecurityPassword / 2; copyTo++, readFrom++)
            {
                m_BinaryData.stPassword.stCommon.byOffsetAddr[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stPassword.stCommon.byOffsetAddr = m_DataManageController.ChangeEndian(m_BinaryData.stPassword.stCommon.byOffsetAddr);
            for (copyTo = 0, readFrom = StartByteNo.Password + MinLength.SecurityPassword / 2; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stPassword.stCommon.byBlockCode[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stPassword.stCommon.byBlockCode = m_DataManageController.ChangeEndian(m_BinaryData.stPassword.stCommon.byBlockCode);
            for (copyTo = 0, readFrom = StartByteNo.Password + MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stPassword.stCommon.byProperty[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stPassword.stCommon.byProperty = m_DataManageController.ChangeEndian(m_BinaryData.stPassword.stCommon.byProperty);
            // The start is 16+4+2+2 = 24, and 8*4 = 32 bytes are copied, ending just before the
            // account block at 56.
            for (copyTo = 0, readFrom = StartByteNo.Password + MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4 + MinLength.SecurityPassword / 4; copyTo < MinLength.SecurityPassword * 4; copyTo++, readFrom++)
            {
                m_BinaryData.stPassword.listPasswordSetting[copyTo] = m_Binary[readFrom];
            }
        }

        /// <summary>
        /// Reads the account block: header at bytes 56–63, a 24-byte login name at 64–87 and a
        /// 64-byte encrypted password at 88–151. Only the header fields pass through ChangeEndian.
        /// </summary>
        private void ReadAccount()
        {
            int copyTo = 0;
            int readFrom = StartByteNo.Account;
            for (; copyTo < MinLength.SecurityPassword / 2; copyTo++, readFrom++)
            {
                m_BinaryData.stAccount.stCommon.byOffsetAddr[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stAccount.stCommon.byOffsetAddr = m_DataManageController.ChangeEndian(m_BinaryData.stAccount.stCommon.byOffsetAddr);
            for (copyTo = 0, readFrom = StartByteNo.Account + MinLength.SecurityPassword / 2; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stAccount.stCommon.byBlockCode[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stAccount.stCommon.byBlockCode = m_DataManageController.ChangeEndian(m_BinaryData.stAccount.stCommon.byBlockCode);
            for (copyTo = 0, readFrom = StartByteNo.Account + MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4; copyTo < MinLength.SecurityPassword / 4; copyTo++, readFrom++)
            {
                m_BinaryData.stAccount.stCommon.byProperty[copyTo] = m_Binary[readFrom];
            }
            m_BinaryData.stAccount.stCommon.byProperty = m_DataManageController.ChangeEndian(m_BinaryData.stAccount.stCommon.byProperty);
            for (copyTo = 0, readFrom = StartByteNo.Account + MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4 + MinLength.SecurityPassword / 4; copyTo < MaxLength.AccountLoginName * 2; copyTo++, readFrom++)
            {
                m_BinaryData.stAccount.listLoginName[copyTo] = m_Binary[readFrom];
            }
            // The start is 56+8+24 = 88. The byte count comes from MaxLength.SecurityPassword*4 =
            // 64, not from AccountPassword.
            for (copyTo = 0, readFrom = StartByteNo.Account + MinLength.SecurityPassword / 2 + MinLength.SecurityPassword / 4 + MinLength.SecurityPassword / 4 + MaxLength.AccountLoginName * 2; copyTo < MaxLength.SecurityPassword * 4; copyTo++, readFrom++)
            {
                m_BinaryData.stAccount.listPassword[copyTo] = m_Binary[readFrom];
            }
        }

        /// <summary>
        /// Defaults take priority over file data; with neither, the grid keeps what
        /// InitializeFGList wrote. Only the switches and the login name reach the grid, so password
        /// cells stay empty and no stored credential is shown.
        /// </summary>
        private void SetDataToForm()
        {
            bool exist = false;
            if (m_DefalutValue.bUsage)
            {
                m_OriginalData = m_DefalutValue.OriginalData;
                exist = true;
            }
            else if (m_BinaryData.haveData)
            {
                // Takes the values back from the controller, which was given the parsed binary
                // data in Initialize.
                m_OriginalData = m_DataManageController.GetOriginalData();
                exist = true;
            }
            if (exist)
            {
                SetServiceDataToForm();
                SetAccountDataToForm();
            }
        }

        /// <summary>
        /// Each switch flag is shown as the enabled or disabled caption; any flag other than
        /// ENABLED appears as disabled.
        /// </summary>
        private void SetServiceDataToForm()
        {
            string kind;
            kind = GetSwitchValue(m_OriginalData.stService.iTelnet);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_TELNET, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iFTP);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_FTP, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iWDB);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_WDB, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iDHCP);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_DHCP, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iMelsecCommunicationFunction);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iMemoryCardAccess);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting, kind);
            kind = GetSwitchValue(m_OriginalData.stService.iMemoryCardScriptRun);
            SetFGValue(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Setting, kind);
        }

        private void SetAccountDataToForm()
        {
            string kind;
            kind = m_OriginalData.stAccount.szLoginName;
            SetFGValue(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting, kind);
        }

        /// <summary>
        /// Rebuilds m_OriginalData from the grid; each block also receives its fixed common header
        /// values.
        /// </summary>
        private void GetOriginalData()
        {
            GetServiceOriginalData();
            GetPasswordOriginalData();
            GetAccountOriginalData();
        }

        /// <summary>
        /// Block header values come from Common_Service, and the seven switches are read back
        /// through GetSwitchFlags, so any text other than the enabled caption becomes DISABLED.
        /// </summary>
        private void GetServiceOriginalData()
        {
            ST_ORIGINAL_COMMON stCommon;
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            stCommon.iOffsetAddr = Common_Service.OffsetAddr;
            stCommon.iBlockCode = Common_Service.BlockCode;
            stCommon.iProperty = Common_Service.Property;
            m_OriginalData.stService.stCommon = stCommon;
            m_OriginalData.stService.iTelnet = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_TELNET, ColIdx.Setting);
            m_OriginalData.stService.iFTP = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_FTP, ColIdx.Setting);
            m_OriginalData.stService.iWDB = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_WDB, ColIdx.Setting);
            m_OriginalData.stService.iDHCP = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_DHCP, ColIdx.Setting);
            m_OriginalData.stService.iMelsecCommunicationFunction = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_COMMUFUNC, ColIdx.Setting);
            m_OriginalData.stService.iMemoryCardAccess = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_MEMCARDACC, ColIdx.Setting);
            m_OriginalData.stService.iMemoryCardScriptRun = GetSwitchFlags(RowIdx.SERVSETTING_SERVSETTING_MEMCARDSCRIPT, ColIdx.Setting);
        }

        /// <summary>
        /// An empty new password keeps the current one. With file data, the stored hash list is
        /// reused and szPassword stays empty. Without it, szPassword becomes "password" and the
        /// list is set to null. A non-empty entry is stored as text, and the list keeps whatever
        /// value it had.
        /// </summary>
        private void GetPasswordOriginalData()
        {
            ST_ORIGINAL_COMMON stCommon;
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            stCommon.iOffsetAddr = Common_Password.OffsetAddr;
            stCommon.iBlockCode = Common_Password.BlockCode;
            stCommon.iProperty = Common_Password.Property;
            m_OriginalData.stPassword.stCommon = stCommon;
            string password;
            password = GetFGValue(RowIdx.SERVSETTING_SECUPASSSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
            if (string.IsNullOrEmpty(password))
            {
                if (false == m_BinaryData.haveData)
                {
                    password = "password";
                    m_OriginalData.stPassword.listPassword = null;
                }
                else
                {
                    m_OriginalData.stPassword.listPassword = m_BinaryData.stPassword.listPasswordSetting;
                }
            }
            m_OriginalData.stPassword.szPassword = password;
        }

        /// <summary>
        /// Copies the login name from the grid. An empty new password is replaced by the current
        /// one, decrypted from the file or the "password" fallback, so szPassword holds text in
        /// every branch.
        /// </summary>
        private void GetAccountOriginalData()
        {
            ST_ORIGINAL_COMMON stCommon;
            stCommon = new ST_ORIGINAL_COMMON();
            stCommon.Initialize();
            stCommon.iOffsetAddr = Common_Account.OffsetAddr;
            stCommon.iBlockCode = Common_Account.BlockCode;
            stCommon.iProperty = Common_Account.Property;
            m_OriginalData.stAccount.stCommon = stCommon;
            m_OriginalData.stAccount.szLoginName = GetFGValue(RowIdx.ACCOUNTSETTING_LOGINNAME, ColIdx.Setting);
            string password;
            password = GetFGValue(RowIdx.ACCOUNTSETTING_PASSSETTING_NEWPASS, ColIdx.Setting);
            if (string.IsNullOrEmpty(password))
            {
                if (m_BinaryData.haveData)
                {
                    byte[] accountPassword = m_BinaryData.stAccount.listPassword;
                    List<byte> accountPasswordL = new List<byte>();
                    accountPasswordL.AddRange(accountPassword);
                    password = m_SecurityDataController.DecryptAccount(accountPasswordL);
                }
                else
                {
                    password = "password";
                }
            }
            m_OriginalData.stAccount.szPassword = password;
        }

        /// <summary>
        /// The final byte sequence is the header from GetHeaderData, then the three blocks, then
        /// four 255 bytes. The block data comes from the controller, not from m_BinaryData. The
        /// handler's result is returned as is, and a false result keeps the dialog open.
        /// </summary>
        private bool Write()
        {
            bool r = false;
            byte[] writingData = GetWritingData();
            List<byte> writingL = new List<byte>();
            writingL.AddRange(writingData);
            byte[] endData = GetEnd();
            writingL.AddRange(endData);

            // The header is inserted at the front only after the data and the end mark are
            // assembled.
            writingL.InsertRange(0, m_HFController.GetHeaderData());
            r = m_handler.WriteFile(writingL.ToArray(), writingL.Count());
            return r;
        }


        /// <summary>
        /// End marker of four bytes, each 255, placed after the account block.
        /// </summary>
        private byte[] GetEnd()
        {
            byte[] tempArray = new byte[4];

            tempArray[0] = 255;
            tempArray[1] = 255;
            tempArray[2] = 255;
            tempArray[3] = 255;
            return tempArray;
        }
        /// <summary>
        /// Joins the service, password and account blocks in the order and field sequence that the
        /// Read methods parse.
        /// </summary>
        private byte[] GetWritingData()
        {
            List<byte> writingL = new List<byte>();
            ST_BINARY writingStruct = m_DataManageController.GetBinaryData();


            writingL.AddRange(GetWritingServiceData(writingStruct.stService));

            writingL.AddRange(GetWritingPasswordData(writingStruct.stPassword));

            writingL.AddRange(GetWritingAccountData(writingStruct.stAccount));

            return writingL.ToArray();

        }

        /// <summary>
        /// Offset, block code, property, then settings, the reverse of ReadService. The arrays are
        /// appended as held; no endianness conversion happens here.
        /// </summary>
        private List<byte> GetWritingServiceData(ST_BINARY_SERVICE stService)
        {
            List<byte> writingL = new List<byte>();

            writingL.AddRange(stService.stCommon.byOffsetAddr);
            writingL.AddRange(stService.stCommon.byBlockCode);
            writingL.AddRange(stService.stCommon.byProperty);
            writingL.AddRange(stService.listServiceSetting);

            return writingL;
        }

        /// <summary>
        /// Header fields followed by the password hash bytes, the reverse of ReadPassword.
        /// </summary>
        private List<byte> GetWritingPasswordData(ST_BINARY_PASSWORD stPassword)
        {
            List<byte> writingL = new List<byte>();

            writingL.AddRange(stPassword.stCommon.byOffsetAddr);
            writingL.AddRange(stPassword.stCommon.byBlockCode);
            writingL.AddRange(stPassword.stCommon.byProperty);
            writingL.AddRange(stPassword.listPasswordSetting);

            return writingL;
        }

        /// <summary>
        /// Header fields, then login name bytes, then password bytes, the reverse of ReadAccount.
        /// </summary>
        private List<byte> GetWritingAccountData(ST_BINARY_ACCOUNT stAccount)
        {
            List<byte> writingL = new List<byte>();

            writingL.AddRange(stAccount.stCommon.byOffsetAddr);
            writingL.AddRange(stAccount.stCommon.byBlockCode);
            writingL.AddRange(stAccount.stCommon.byProperty);
            writingL.AddRange(stAccount.listLoginName);
            writingL.AddRange(stAccount.listPassword);

            return writingL;
        }

        #endregion
    }
}
