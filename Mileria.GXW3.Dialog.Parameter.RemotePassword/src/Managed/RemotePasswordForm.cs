/*
 * Lets the user edit a parameter element's remote password settings: one password plus up to eight
 * unit rows in a FlexGrid, each with a unit name, a number and a detail button. Initialize
 * connects an EntityAccessor to the element's RemotePasswordSettings child. It reads a header and
 * eight unit records from consecutive node IDs into m_HeaderInfo and m_UnitInfoArray, decodes the
 * password and fills the grid. Grid events keep m_UnitInfoArray, combo lists and cell styles in
 * step. Setting completion validates the grid, copies it back and writes everything inside one
 * OperateElement edit. When the constructor's support query returns 1, a code-built FXV grid and
 * button replace the designer ones, and the grid methods switch to FXV twins with their own
 * numbering rules.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Dialog.Project.Managed.SecurityDlg;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed
{
	/// <summary>
	/// Remote password Setting form class.
	/// </summary>
	public partial class RemotePasswordForm : Form
	{
		// Display kind Max value
		private static readonly int maxIoNoValue = 0x0FE0;
		// System connection port array count
		private static readonly int SystemConnectionPortArryCount = 4;
		// Data Count Max
		private static readonly int DataCountMax = 8;
		// Port Max Array count
		private static readonly uint PortMaxArryCount = 12;

		/// <summary>
		/// List item define
		/// </summary>
		private enum GRID_TYPE
		{
			/// <summary>Row No column</summary>
			colNo = 0,
			/// <summary>Unit name column</summary>
			colName = 1,
			/// <summary>I/O No.column</summary>
			colIoNo = 2,
			/// <summary>Detail column</summary>
			colDetail = 3
		}

		/// <summary>
		/// Grid Width define
		/// </summary>
		private enum GridWidth
		{
			/// <summary>Unit name column</summary>
			ColName = 270,
			/// <summary>I/O No.column</summary>
			ColIoNo = 71,
			/// <summary>Detail column</summary>
			ColDetail = 62,
		}

		/// <summary>
		/// Grid Width FXV define
		/// </summary>
		private enum GridWidthFXV
		{
			/// <summary>Unit name column</summary>
			ColName = 270,
			/// <summary>I/O No.column</summary>
			ColIoNo = 150,
			/// <summary>Detail column</summary>
			ColDetail = 62,
		}

		/// <summary>
		/// Remote password header info struct
		/// </summary>
		private struct ST_REMOTEPASSWORD_HEADER_INFO
		{
			/// <summary>Remote password setting area size</summary>
			public uint areaSize;

			/// <summary>Remote password header setting 1 (Speccial setting)</summary>
			public uint detailSetting;

			/// <summary>Password string</summary>
			public List<uint> password;

			/// <summary>Unit count</summary>
			public uint unitCount;
		}

		/// <summary>
		/// Unit Identifier define
		/// </summary>
		private enum UnitIdentifier
		{
			/// <summary>RJ71GN11_T2</summary>
			RJ71GN11_T2 = 1,
			/// <summary>TSN_Plus</summary>
			TSN_Plus = 2,
		}

		/// <summary>
		/// Unit I/O No. define
		/// </summary>
		private enum UnitIoNo
		{
			/// <summary>Io Min</summary>
			IoMinEthernet = 0,

			/// <summary>Io Max</summary>
			IoMaxEthernet = 0x1FFF,

			/// <summary>Io CPU</summary>
			IoCpu = 0x3FF0,
		}

		/// <summary>
		/// Unit Kind define
		/// </summary>
		private enum UnitType
		{
			/// <summary>UnitCpu</summary>
			UnitCpu = 0,

			/// <summary>UnitEthernet</summary>
			UnitEthernet = 1,

			/// <summary>UnitC24</summary>
			UnitC24 = 2,

			/// <summary>UnitIENextG</summary>
			UnitIENextG = 3,

			/// <summary>UnitTSNPlus</summary>
			UnitTSNPlus = 4,

			/// <summary>UnitUnSupport</summary>
			UnitUnSupport = 90,

			/// <summary>UnitNon</summary>
			UnitNon = 0xFF,
		}

		/// <summary>
		/// Unit sequence define
		/// </summary>
		private enum nodeIdSeq
		{
			/// <summary> nodeIdAreaSize</summary>
			nodeIdAreaSize = 14001,
			/// <summary> nodeIdRemotePassword_UnitCount</summary>
			nodeIdUnitCount = 14011,
			/// <summary> nodeIdRemotePassword_UnitInfo</summary>
			nodeIdRemotePassword_UnitInfo = 14012,
			/// <summary> nodeIdRemotePassword_UnitName</summary>
			nodeIdRemotePassword_UnitName = 14026,
			/// <summary> nodeIdPasswordString</summary>
			nodeIdPasswordString = 14132,
		}

		/// <summary>
		/// IO No column
		/// </summary>
		private readonly static int IoCol = 2;

		/// <summary>
		/// Grid Use resource
		/// </summary>
		private StringTable m_stringTable;

		/// <summary>
		/// Parameter Info Entity Accecessor
		/// </summary>
		private EntityAccessor m_remotePasswordEntityAccessor;
		/// <summary>
		/// ID of the RemotePasswordSettings child element, taken in Initialize. SetParameterData
		/// passes it to EntityAccessor.OperateElement to open, commit or end the edit that
		/// surrounds every write.
		/// </summary>
		private UInt64 m_elementID;
		/// <summary>
		/// Combo list strings for the unit-name cells, applied per cell by SetGridComboList and
		/// SetDataClear. The FULL pair goes on the CPU row, or on every row when no CPU is chosen.
		/// The CPUSelected pair goes on the other rows once a CPU row exists. The _AddUnSupport
		/// variants replace them when the row's unit was loaded as unsupported. All of them start
		/// as a single space.
		/// </summary>
		private string m_comboBoxDataFULL = " ";
		private string m_comboBoxDataCPUSelected = " ";
		/// <summary>
		/// Unit names that count as a CPU module. A grid row whose name text equals one of them
		/// becomes the CPU row that the grid fill and AfterEdit hand to SetGridComboList.
		/// </summary>
		private List<string> m_cpuDataList = new List<string>();
		private string m_comboBoxDataFULL_AddUnSupport = " ";
		private string m_comboBoxDataCPUSelected_AddUnSupport = " ";

		/// <summary> Single col data</summary>
		private readonly static int GridColsCount = 3;

		/// <summary> Grid row default size</summary>
		private readonly static int GridRowDefaultSize = 20;

		/// <summary>
		/// Port count written for a unit with ports in the FXV layout; the normal layout uses
		/// PortMaxArryCount (12). GetUnitInfo also compares against it: in the FXV layout, a unit
		/// with 9 ports and a non-zero number takes its name from the unit identifier.
		/// </summary>
		private static readonly uint PortMaxArryCountFXV = 9;

		/// <summary>
		/// Header values read from node IDs 14001 to 14011 and written back to the same IDs.
		/// password holds eight 32-bit words. A zero first word is treated as no password by
		/// DecodingPasswordCode and by the grid fill.
		/// </summary>
		private ST_REMOTEPASSWORD_HEADER_INFO m_HeaderInfo;
		/// <summary>
		/// One entry per grid row, at index row minus one, always eight entries after loading.
		/// Scalar fields are changed by copying an entry, editing the copy and storing it back. The
		/// connection lists inside paramInfo are zeroed in place through the entry.
		/// </summary>
		private List<DetailRemotePasswordForm.ST_UNIT_PRAM> m_UnitInfoArray;
		/// <summary>
		/// Lookup tables between unit combo IDs and display names, used by ConvertUnitIdToUnitName
		/// and ConvertUnitNameToUnitId. A string missing from a table passes through unchanged, so
		/// an unmapped ID is shown as the raw ID.
		/// </summary>
		private Dictionary<string, string> m_UnitIdToNameMap = new Dictionary<string, string>();
		private Dictionary<string, string> m_UnitNameToIdMap = new Dictionary<string, string>();
		/// <summary>
		/// True when a unit row is set or a password has been entered. Setting completion skips all
		/// validation when it is false, and Clear uses it to decide whether clearing counts as a
		/// change.
		/// </summary>
		private bool m_settingFlag = false;
		/// <summary>
		/// m_oldPassword is the password currently in force in this dialog, either decoded on load
		/// or last accepted; m_newPassword is the one that gets encoded on write.
		/// buttonPassword_Click leaves them equal after each dialog, and Clear and Cancel empty
		/// both.
		/// </summary>
		private string m_oldPassword = "";
		private string m_newPassword = "";
		/// <summary>
		/// Key strings read as hex, two characters per byte, by CreatePasswordCode and
		/// DecodingPasswordCode. Y supplies the byte each password byte is XORed with. Z supplies
		/// the byte subtracted when encoding and added back when decoding.
		/// </summary>
		private string m_passDataKeyY = "";
		private string m_passDataKeyZ = "";
		/// <summary>
		/// Catalogue of selectable units. CheckNetworkCpu looks an entry up by szUnitName to get
		/// its dwUnitKind and dwConnectionCount, and GridUnitTypeData looks one up by kind to get
		/// its name.
		/// </summary>
		private List<ST_REMOTE_PASSWORD_INFO> m_remotePasswordInfo = new List<ST_REMOTE_PASSWORD_INFO>();
		/// <summary>
		/// Set when a unit name, number, detail setting or password actually changes, or when Clear
		/// wipes a non-empty setup. Cancel asks for confirmation only when it is true.
		/// </summary>
		private bool m_updateSetting = false;

		/// <summary>
		/// Unit combo IDs, compared with the combo ID read from storage or turned into display
		/// names through m_UnitIdToNameMap. UnitNameIDUnSupport sets the unit's bUnSupport flag,
		/// which blocks the detail dialog and selects the _AddUnSupport combo lists.
		/// </summary>
		private static readonly string UnitNameIDCCNextG = "100060004";
		private static readonly string UnitNameIDEthernet = "100060002";
		private static readonly string UnitNameIDUnSupport = "100060005";
		/// <summary>
		/// Set once in the constructor from the hardware support query. When it is 1, every path
		/// uses the FXV layout: the second grid, intelligent module numbers instead of hex I/O
		/// numbers, and 9 ports per unit. Any other value keeps the designer grid and its rules.
		/// </summary>
		private int m_functionPattern = 0;
		/// <summary>
		/// Pixels the form, group box and panel grow by in the FXV layout, and the distance the
		/// buttons and legend labels move right. It equals the extra width of the FXV number
		/// column: 150 minus 71 is 79.
		/// </summary>
		private static readonly int Offset_IntelliNoColWidth_FXV = 79;
		/// <summary>
		/// Extra pixel added to the group box height in the FXV layout.
		/// </summary>
		private static readonly int Offset_HideScrollBar_FXV = 1;

		private static readonly string UnitNameIDTSNPlus = "100060006";

		/// <summary>
		/// Range of intelligent module numbers the FXV grid accepts: 1 to 16, or 1 to 8 when the
		/// support query in CheckGridIntiliNoSettingFXV returns 1. The CPU value of 0 matches the
		/// number the FXV write path stores for a CPU unit.
		/// </summary>
		private enum IntiliUnitNoFXV
		{
			IntiliNoMin = 1,
			IntiliNoMax = 16,
			IntiliNoMax_FX5UJ = 8,
			IntiliNoCpu = 0
		}

		/// <summary>
		/// Grid and completion button built in code for the FXV layout. They are created only when
		/// m_functionPattern is 1, so every use is behind that test.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid mainGridFXV;
		private Button buttonSettingCompletionFXV;

		/// <summary>
		/// Constructor.
		/// </summary>
		public RemotePasswordForm()
		{
			InitializeComponent();

			C1FlexGridEx.UpdateEditOptions(this.mainGrid);

			// The support query runs right after the designer controls exist. The FXV controls it
			// may create must be ready before Initialize moves them into the group box.
			IHWInfoProvider hwInfoProvider;
			ServiceProvider sp = new ServiceProvider();
			sp.ProvideService(out hwInfoProvider);
			m_functionPattern = hwInfoProvider.GetSupportInfo(
								1, 0x2eae);
			// The FXV grid copies the designer grid's settings and size and is wired to the FXV
			// event handlers. It and its button stay hidden until InitializeMainGridFXV swaps them
			// in for mainGrid and buttonSettingCompletion.
			if (m_functionPattern == 1)
			{
				this.mainGridFXV = new C1.Win.C1FlexGrid.C1FlexGrid();
				this.mainGridFXV.AllowDragging = AllowDraggingEnum.None;
				this.mainGridFXV.AllowSorting = AllowSortingEnum.None;
				this.mainGridFXV.AutoGenerateColumns = false;
				this.mainGridFXV.ColumnInfo = "1,1,0,0,0,90,Columns:";
				this.mainGridFXV.Dock = DockStyle.Fill;
				this.mainGridFXV.Location = mainGrid.Location;
				this.mainGridFXV.Size = mainGrid.Size;
				this.mainGridFXV.Margin = new Padding(10);
				this.mainGridFXV.Name = "ParameterGridFXV";
				this.mainGridFXV.Rows.Count = 9;
				this.mainGridFXV.Rows.DefaultSize = 18;
				this.mainGridFXV.CellButtonClick += new RowColEventHandler(this.mainGridFXV_CellButtonClick);
				this.mainGridFXV.BeforeEdit += new RowColEventHandler(this.mainGridFXV_BeforeEdit);
				this.mainGridFXV.AfterEdit += new RowColEventHandler(this.mainGridFXV_AfterEdit);
				this.mainGridFXV.KeyPressEdit += new KeyPressEditEventHandler(this.OnKeyDownChkFXV);
				this.mainGridFXV.KeyDown += new KeyEventHandler(this.mainGridFXV_KeyDown);
				this.mainGridFXV.StartEdit += new RowColEventHandler(this.mainGridFXV_StartEdit);
				this.mainGridFXV.TabIndex = 5;
				this.mainGridFXV.ExtendLastCol = true;
				this.mainGridFXV.KeyDownEdit += new KeyEditEventHandler(this.mainGrid_KeyDownEdit);
				this.mainGridFXV.MouseDoubleClick += new MouseEventHandler(this.mainGridFXV_MouseDoubleClick);

				// Add Setting completion button
				this.buttonSettingCompletionFXV = new Button();
				this.buttonSettingCompletionFXV.Name = "buttonSettingCompletionFXV";
				this.buttonSettingCompletionFXV.TabIndex = 3;
				this.buttonSettingCompletionFXV.UseVisualStyleBackColor = true;
				this.buttonSettingCompletionFXV.Click += new System.EventHandler(this.buttonSettingCompletionFXV_Click);

				this.mainGridFXV.Visible = false;
				this.buttonSettingCompletionFXV.Visible = false;
				// Widening the form and group box by 79 pixels and moving the buttons and legend
				// labels right by the same amount makes room for the wider FXV number column.
				ClientSize = new System.Drawing.Size(ClientSize.Width + Offset_IntelliNoColWidth_FXV, ClientSize.Height);
				groupBoxActiveModuleSettings.Size = new System.Drawing.Size(
					groupBoxActiveModuleSettings.Width + Offset_IntelliNoColWidth_FXV, groupBoxActiveModuleSettings.Height + Offset_HideScrollBar_FXV);
				buttonClear.Location = new System.Drawing.Point(buttonClear.Location.X + Offset_IntelliNoColWidth_FXV, buttonClear.Location.Y);
				buttonSettingCompletionFXV.Location = new System.Drawing.Point(buttonSettingCompletion.Location.X + Offset_IntelliNoColWidth_FXV, buttonSettingCompletion.Location.Y);
				buttonSettingCompletionFXV.Size = new System.Drawing.Size(buttonSettingCompletion.Size.Width, buttonSettingCompletion.Size.Height);
				buttonCancel.Location = new System.Drawing.Point(buttonCancel.Location.X + Offset_IntelliNoColWidth_FXV, buttonCancel.Location.Y);
				
				// panel1 also grows 47 pixels taller in the FXV layout. This is the room
				// SetResourceDataFXV relies on when it gives label3 a fixed 65-pixel-high box for
				// the longer caution text.
				panel1.Size = new System.Drawing.Size(panel1.Size.Width + Offset_IntelliNoColWidth_FXV, panel1.Size.Height + 47);
				labelNecessarySetting.Location = new System.Drawing.Point(labelNecessarySetting.Location.X + Offset_IntelliNoColWidth_FXV, labelNecessarySetting.Location.Y);
				labelAlreadySet.Location = new System.Drawing.Point(labelAlreadySet.Location.X + Offset_IntelliNoColWidth_FXV, labelAlreadySet.Location.Y);
				label5.Location = new System.Drawing.Point(label5.Location.X + Offset_IntelliNoColWidth_FXV, label5.Location.Y);
				labelNoSetting.Location = new System.Drawing.Point(labelNoSetting.Location.X + Offset_IntelliNoColWidth_FXV, labelNoSetting.Location.Y);
				label7.Location = new System.Drawing.Point(label7.Location.X + Offset_IntelliNoColWidth_FXV, label7.Location.Y);

				C1FlexGridEx.UpdateEditOptions(this.mainGridFXV);
			}

			// The string table, entity accessor, header and unit list are created here, and
			// Initialize depends on all four. The font adjustment runs last, over the controls the
			// form holds at that point.
			m_stringTable = StringTable.CreateStringTable(this);
			m_remotePasswordEntityAccessor = new EntityAccessor();
			m_HeaderInfo = new ST_REMOTEPASSWORD_HEADER_INFO();
			m_UnitInfoArray = new List<DetailRemotePasswordForm.ST_UNIT_PRAM>();

			FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());
		}

		/// <summary>
		///  Initialize
		/// </summary>
		/// <param name="dataElementID">Data element ID</param>
		/// <returns>True:Success done / False:Failed to complete</returns>
		public bool Initialize(UInt64 dataElementID)
		{
			// The element is looked up only for the ID of its RemotePasswordSettings child. The
			// values themselves are read through m_remotePasswordEntityAccessor, which
			// ConnectEntity attaches to the same child by name.
			IElement element = new EntityProvider().FindElement(dataElementID);
			element = element.FindChild("RemotePasswordSettings");

			m_elementID = element.Id;

			if (!m_remotePasswordEntityAccessor.ConnectEntity(dataElementID, "RemotePasswordSettings"))
			{
				return false;
			}

			// The grid has to be built before the data is loaded. The grid fill writes into rows
			// and applies styles such as CellButtonBlue and IoNoCell_Mask, and those styles exist
			// only after the initialise step has added them.
			if (m_functionPattern == 1)
			{
				InitializeMainGridFXV();
			}
			else {
				InitializeMainGrid();
			}

			// A failed read of any node stops Initialize with false. By then the grid has been
			// built and blank rows are shown, but nothing has been written.
			if (m_functionPattern == 1)
			{
				if (!GetRemotePasswordSettingData())
				{
					return false;
				}
				SetParameterDataToGridSettingsFXV();

			} else {
				if (!GetRemotePasswordSettingData())
				{
					return false;
				}
				SetParameterDataToGridSettings();
			}

			return(true);
		}

		/// <summary>
		/// Main grid Initialize
		/// </summary>
		private void InitializeMainGrid()
		{
			// The grid gets eight data rows under one fixed header row, and four columns: number,
			// unit name, I/O No. and detail. These match DataCountMax and GRID_TYPE, and every
			// loop below indexes rows 1 to 8.
			FormBorderStyle = FormBorderStyle.FixedSingle;
			mainGrid.AllowResizing = AllowResizingEnum.None;

			// Grid header and frozen column settings
			mainGrid.Rows.Count = DataCountMax + 1;
			mainGrid.Cols.Count = GridColsCount + 1;

			// Set style definitions 
			mainGrid.Styles.Add("TextCenter");
			mainGrid.Styles["TextCenter"].TextAlign = TextAlignEnum.CenterCenter;

			// Set grid custom style
			SetGridCustomStyle();

			// ComboBox -- Unit Name
			string comboBoxData;
			// This sets one combo list for the whole unit-name column. SetGridComboList later
			// gives individual cells their own lists through StyleNew, and those override it.
			comboBoxData = GetUnitComboBoxDataGettings();
			mainGrid.Cols[(int)GRID_TYPE.colName].ComboList = comboBoxData;
			mainGrid.Rows.DefaultSize = GridRowDefaultSize;

			// Set data template 
			SetCellbuttonStyle();

			// Resource Setting
			SetResourceData();

			// Set initial line data
			for (int index = 1; index < mainGrid.Rows.Count; index++)
			{
				// Every data row starts blank, with its number cell in IoNoCell style and its
				// detail button masked. The grid fill then overwrites the rows that hold data.
				SetInitGridRow(index);
			}

			mainGrid.ShowButtons = ShowButtonsEnum.Always;
		}

		/// <summary>
		/// Main grid  Initialize FXV object
		/// </summary>
		private void InitializeMainGridFXV()
		{
			// The designer grid and completion button are taken out of their containers and the
			// FXV pair put in their place, so only one set is visible and receives events.
			this.mainGrid.Visible = false;
			this.groupBoxActiveModuleSettings.Controls.Remove(this.mainGrid);
			this.buttonSettingCompletion.Visible = false;
			this.Controls.Remove(this.buttonSettingCompletion);
			this.mainGridFXV.Visible = true;
			this.groupBoxActiveModuleSettings.Controls.Add(this.mainGridFXV);
			this.buttonSettingCompletionFXV.Visible = true;
			this.Controls.Add(this.buttonSettingCompletionFXV);

			FormBorderStyle = FormBorderStyle.FixedSingle;
			this.mainGridFXV.AllowResizing = AllowResizingEnum.None;

			// Grid header and frozen column settings
			this.mainGridFXV.Rows.Count = DataCountMax + 1;
			this.mainGridFXV.Cols.Count = GridColsCount + 1;

			// Set style definitions 
			this.mainGridFXV.Styles.Add("TextCenter");
			this.mainGridFXV.Styles["TextCenter"].TextAlign = TextAlignEnum.CenterCenter;

			// Set grid custom style
			SetGridCustomStyleFXV();

			// ComboBox -- Unit Name
			string comboBoxData;
			comboBoxData = GetUnitComboBoxDataGettings();
			this.mainGridFXV.Cols[(int)GRID_TYPE.colName].ComboList = comboBoxData;
			this.mainGridFXV.Rows.DefaultSize = GridRowDefaultSize;

			// Set data template 
			SetCellbuttonStyleFXV();

			// Resource Setting
			SetResourceDataFXV();

			// Set initial line data
			for (int index = 1; index < this.mainGridFXV.Rows.Count; index++)
			{
				SetInitGridRowFXV(index);
			}

			this.mainGridFXV.ShowButtons = ShowButtonsEnum.Always;
		}

		/// <summary>
		/// Set initial line data
		/// </summary>
		/// <param name="index"></param>
		private void SetInitGridRow(int index)
		{
			// Set  No. frozen column CenterAlign style 
			mainGrid.SetCellStyle(index, (int)GRID_TYPE.colNo, "CenterAlign");
			// The row number 1 to 8 shown in column 0 is also the unit's position in
			// m_UnitInfoArray plus one.
			mainGrid[index, (int)GRID_TYPE.colNo] = index; // No col  line No

			// Set the cell as unable to enter
			CellRange range = mainGrid.GetCellRange(index, IoCol);
			// The style applied here is replaced once a unit is known: SetCellEnable gives the
			// number cell IoNoCell or IoNoCell_Mask depending on the unit.
			range.Style = mainGrid.Styles["IoNoCell"];

			// Display Colum TextCenter       
			range = mainGrid.GetCellRange(index, (int)GRID_TYPE.colNo);
			range.Style = mainGrid.Styles["TextCenter"];

			range = this.mainGrid.GetCellRange(index, (int)GRID_TYPE.colDetail);
			range.Style = this.mainGrid.Styles["CellButton_Mask"];

			// clear all cell
			mainGrid[index, (int)GRID_TYPE.colName] = "";
			mainGrid[index, (int)GRID_TYPE.colIoNo] = "";
		}

		private void SetInitGridRowFXV(int index)
		{
			// Set  No. frozen column CenterAlign style 
			this.mainGridFXV.SetCellStyle(index, (int)GRID_TYPE.colNo, "CenterAlign");
			this.mainGridFXV[index, (int)GRID_TYPE.colNo] = index; // No col  line No

			// Set the cell as unable to enter
			CellRange range = this.mainGridFXV.GetCellRange(index, IoCol);
			range.Style = this.mainGridFXV.Styles["IoNoCell"];

			// Display Colum TextCenter       
			range = this.mainGridFXV.GetCellRange(index, (int)GRID_TYPE.colNo);
			range.Style = this.mainGridFXV.Styles["TextCenter"];

			range = this.mainGridFXV.GetCellRange(index, (int)GRID_TYPE.colDetail);
			range.Style = this.mainGridFXV.Styles["CellButton_Mask"];

			// clear all cell
			this.mainGridFXV[index, (int)GRID_TYPE.colName] = "";
			this.mainGridFXV[index, (int)GRID_TYPE.colIoNo] = "";

			// A second support query decides how many unit-name cells stay editable. When it
			// returns 1, only row 1 stays editable; otherwise rows 1 to 3 do. Later rows get the
			// grey UnitNameCell_Mask style, and mainGridFXV_StartEdit refuses to edit grey cells.
			IHWInfoProvider hwInfoProvider;
			ServiceProvider sp = new ServiceProvider();
			sp.ProvideService(out hwInfoProvider);
			int intiliNoEnable = hwInfoProvider.GetSupportInfo(
								(uint)1, (uint)0x2eaf);
			if (intiliNoEnable == 1)
			{
				range = this.mainGridFXV.GetCellRange(index, (int)GRID_TYPE.colName);
				if(1 < index)
				{
					range.Style = this.mainGridFXV.Styles["UnitNameCell_Mask"];
				}
			}
			else {
				range = this.mainGridFXV.GetCellRange(index, (int)GRID_TYPE.colName);
				if (3 < index)
				{
					range.Style = this.mainGridFXV.Styles["UnitNameCell_Mask"];
				}
			}
		}

		/// <summary>
		/// Grid data template
		/// </summary>
		private void SetCellbuttonStyle()
		{
			// Set data template CellButton_Mask
			mainGrid.Styles.Add("CellButton_Mask");
			// The red CellButton_Mask marks a detail button whose unit has no connection set.
			// CellButtonBlue marks one that AfterCellButtonClick found to have connections. Both
			// have a light grey back colour, which is what the BeforeEdit handlers test to block a
			// cell, so any new locked style must keep it.
			mainGrid.Styles["CellButton_Mask"].DataType = typeof(string);
			mainGrid.Styles["CellButton_Mask"].ComboList = "...";
			mainGrid.Styles["CellButton_Mask"].ForeColor = System.Drawing.Color.Red;
			mainGrid.Styles["CellButton_Mask"].BackColor = System.Drawing.Color.LightGray;

			// Set data template CellButton
			mainGrid.Styles.Add("CellButtonBlue");
			mainGrid.Styles["CellButtonBlue"].DataType = typeof(string);
			mainGrid.Styles["CellButtonBlue"].ComboList = "...";
			mainGrid.Styles["CellButtonBlue"].ForeColor = System.Drawing.Color.Blue;
			mainGrid.Styles["CellButtonBlue"].BackColor = System.Drawing.Color.LightGray;

			// Set data template 
			mainGrid.Styles.Add("IoNoCell");
			mainGrid.Styles["IoNoCell"].DataType = typeof(string);
			mainGrid.Styles["IoNoCell"].TextAlign = TextAlignEnum.LeftCenter;

			// Set data 
			mainGrid.Styles.Add("IoNoCell_Mask");
			mainGrid.Styles["IoNoCell_Mask"].DataType = typeof(string);
			mainGrid.Styles["IoNoCell_Mask"].TextAlign = TextAlignEnum.LeftCenter;
			mainGrid.Styles["IoNoCell_Mask"].BackColor = System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Grid data template
		/// </summary>
		private void SetCellbuttonStyleFXV()
		{
			// Set data template CellButton_Mask
			this.mainGridFXV.Styles.Add("CellButton_Mask");
			this.mainGridFXV.Styles["CellButton_Mask"].DataType = typeof(string);
			this.mainGridFXV.Styles["CellButton_Mask"].ComboList = "...";
			this.mainGridFXV.Styles["CellButton_Mask"].ForeColor = System.Drawing.Color.Red;
			this.mainGridFXV.Styles["CellButton_Mask"].BackColor = System.Drawing.Color.LightGray;

			// Set data template CellButton
			this.mainGridFXV.Styles.Add("CellButtonBlue");
			this.mainGridFXV.Styles["CellButtonBlue"].DataType = typeof(string);
			this.mainGridFXV.Styles["CellButtonBlue"].ComboList = "...";
			this.mainGridFXV.Styles["CellButtonBlue"].ForeColor = System.Drawing.Color.Blue;
			this.mainGridFXV.Styles["CellButtonBlue"].BackColor = System.Drawing.Color.LightGray;

			// Set data template 
			this.mainGridFXV.Styles.Add("IoNoCell");
			this.mainGridFXV.Styles["IoNoCell"].DataType = typeof(string);
			this.mainGridFXV.Styles["IoNoCell"].TextAlign = TextAlignEnum.LeftCenter;

			// Set data 
			this.mainGridFXV.Styles.Add("IoNoCell_Mask");
			this.mainGridFXV.Styles["IoNoCell_Mask"].DataType = typeof(string);
			this.mainGridFXV.Styles["IoNoCell_Mask"].TextAlign = TextAlignEnum.LeftCenter;
			this.mainGridFXV.Styles["IoNoCell_Mask"].BackColor = System.Drawing.Color.LightGray;

			// Set data 
			this.mainGridFXV.Styles.Add("UnitNameCell_Mask");
			// Grey style that locks the extra unit-name rows in the FXV grid. It shares the light
			// grey back colour that mainGridFXV_StartEdit tests.
			this.mainGridFXV.Styles["UnitNameCell_Mask"].DataType = typeof(string);
			this.mainGridFXV.Styles["UnitNameCell_Mask"].TextAlign = TextAlignEnum.LeftCenter;
			this.mainGridFXV.Styles["UnitNameCell_Mask"].BackColor = System.Drawing.Color.LightGray;
		}

		/// <summary>
		/// Resource Setting
		/// </summary>
		private void SetResourceData()
		{
			this.Text = m_stringTable.GetString(GXW3StringID.IDS_REMOTEPASSWORD);
			buttonClear.Text = m_stringTable.GetString(GXW3StringID.IDS_CLEAR);
			buttonSettingCompletion.Text = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETION);
			buttonCancel.Text = m_stringTable.GetString(GXW3StringID.IDS_CANCEL);
			buttonPassword.Text = m_stringTable.GetString(GXW3StringID.IDS_SETTINGPASSWORD);
			label1.Text = m_stringTable.GetString(GXW3StringID.IDS_CAUTION);
			label1.Font = new System.Drawing.Font("", this.Font.Size, System.Drawing.FontStyle.Underline);
			label3.Text = m_stringTable.GetString(GXW3StringID.IDS_CAUTION_MAIN);
			labelNecessarySetting.Text = m_stringTable.GetString(GXW3StringID.IDS_NECESSARYSETTING);
			labelAlreadySet.Text = m_stringTable.GetString(GXW3StringID.IDS_ALREADYSETTING);
			label5.Text = m_stringTable.GetString(GXW3StringID.IDS_MARK);
			labelNoSetting.Text = m_stringTable.GetString(GXW3StringID.IDS_NOSETTING);
			label7.Text = m_stringTable.GetString(GXW3StringID.IDS_MARK2);

			// Set grid data
			mainGrid.Cols[(int)GRID_TYPE.colNo].Caption = m_stringTable.GetString(GXW3StringID.IDS_NO);
			mainGrid.Cols[(int)GRID_TYPE.colName].Caption = m_stringTable.GetString(GXW3StringID.IDS_UNITNAME);
			mainGrid.Cols[(int)GRID_TYPE.colIoNo].Caption = m_stringTable.GetString(GXW3StringID.IDS_IONO);
			mainGrid.Cols[(int)GRID_TYPE.colDetail].Caption = m_stringTable.GetString(GXW3StringID.IDS_DETAIL);
			// Column widths come from GridWidth. The detail column also stretches to the grid edge
			// because ExtendLastCol is set.
			mainGrid.Cols[(int)GRID_TYPE.colName].Width = (int)GridWidth.ColName;
			mainGrid.Cols[(int)GRID_TYPE.colIoNo].Width = (int)GridWidth.ColIoNo;
			mainGrid.Cols[(int)GRID_TYPE.colDetail].Width = (int)GridWidth.ColDetail;
		}

		/// <summary>
		/// Resource Setting
		/// </summary>
		private void SetResourceDataFXV()
		{
			this.Text = m_stringTable.GetString(GXW3StringID.IDS_REMOTEPASSWORD);
			buttonClear.Text = m_stringTable.GetString(GXW3StringID.IDS_CLEAR);
			buttonSettingCompletionFXV.Text = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETION);
			buttonCancel.Text = m_stringTable.GetString(GXW3StringID.IDS_CANCEL);
			buttonPassword.Text = m_stringTable.GetString(GXW3StringID.IDS_SETTINGPASSWORD);
			label1.Text = m_stringTable.GetString(GXW3StringID.IDS_CAUTION);
			// The FXV caution heading uses a fixed 8-point underlined font. label3 loses AutoSize
			// and gets a box 65 pixels high and as wide as panel1 minus 8, so the longer FXV
			// caution text wraps inside the panel enlarged in the constructor.
			label1.Font = new System.Drawing.Font("", 8, System.Drawing.FontStyle.Underline);
			label3.AutoSize = false;
			label3.Size = new System.Drawing.Size(panel1.Size.Width - 8, 65);
			label3.Text = m_stringTable.GetString(GXW3StringID.IDS_CAUTION_MAIN_FXV);
			labelNecessarySetting.Text = m_stringTable.GetString(GXW3StringID.IDS_NECESSARYSETTING);
			labelAlreadySet.Text = m_stringTable.GetString(GXW3StringID.IDS_ALREADYSETTING);
			label5.Text = m_stringTable.GetString(GXW3StringID.IDS_MARK);
			labelNoSetting.Text = m_stringTable.GetString(GXW3StringID.IDS_NOSETTING);
			label7.Text = m_stringTable.GetString(GXW3StringID.IDS_MARK2);

			// Set grid data
			this.mainGridFXV.Cols[(int)GRID_TYPE.colNo].Caption = m_stringTable.GetString(GXW3StringID.IDS_NO);
			this.mainGridFXV.Cols[(int)GRID_TYPE.colName].Caption = m_stringTable.GetString(GXW3StringID.IDS_UNITNAME);
			// In the FXV grid the number column carries the intelligent module number caption and
			// is 150 pixels wide instead of 71.
			this.mainGridFXV.Cols[(int)GRID_TYPE.colIoNo].Caption = m_stringTable.GetString(GXW3StringID.IDS_INTELLI_MODULENO);
			this.mainGridFXV.Cols[(int)GRID_TYPE.colDetail].Caption = m_stringTable.GetString(GXW3StringID.IDS_DETAIL);
			this.mainGridFXV.Cols[(int)GRID_TYPE.colName].Width = (int)GridWidthFXV.ColName;
			this.mainGridFXV.Cols[(int)GRID_TYPE.colIoNo].Width = (int)GridWidthFXV.ColIoNo;
			this.mainGridFXV.Cols[(int)GRID_TYPE.colDetail].Width = (int)GridWidthFXV.ColDetail;
		}

		/// <summary>
		/// Set grid custom style
		/// </summary>
		private void SetGridCustomStyle()
		{
			// Set frozen row text align Center
			CellRange cr = mainGrid.GetCellRange(0, (int)GRID_TYPE.colNo);
			// Centres the four header captions in fixed row 0. The data rows get their own styles
			// in the row-initialise methods.
			cr.Style = mainGrid.Styles["TextCenter"];

			cr = mainGrid.GetCellRange(0, (int)GRID_TYPE.colName);
			cr.Style = mainGrid.Styles["TextCenter"];

			cr = mainGrid.GetCellRange(0, (int)GRID_TYPE.colIoNo);
			cr.Style = mainGrid.Styles["TextCenter"];

			cr = mainGrid.GetCellRange(0, (int)GRID_TYPE.colDetail);
			cr.Style = mainGrid.Styles["TextCenter"];
		}

		/// <summary>
		/// Set grid custom style FXV
		/// </summary>
		private void SetGridCustomStyleFXV()
		{
			// Set frozen row text align Center
			CellRange cr = this.mainGridFXV.GetCellRange(0, (int)GRID_TYPE.colNo);
			cr.Style = this.mainGridFXV.Styles["TextCenter"];

			cr = this.mainGridFXV.GetCellRange(0, (int)GRID_TYPE.colName);
			cr.Style = this.mainGridFXV.Styles["TextCenter"];

			cr = this.mainGridFXV.GetCellRange(0, (int)GRID_TYPE.colIoNo);
			cr.Style = this.mainGridFXV.Styles["TextCenter"];

			cr = this.mainGridFXV.GetCellRange(0, (int)GRID_TYPE.colDetail);
			cr.Style = this.mainGridFXV.Styles["TextCenter"];
		}

		/// <summary>
		/// Get Remote password Setting data
		/// </summary>
		/// <returns></returns>
		private bool GetRemotePasswordSettingData()
		{
			// Get HeaderInfo
			UInt32 nodeId = 0;

			// The header is read first, then eight units starting at node 14012. GetUnitInfo
			// leaves nodeId on the last ID of a unit, and the increment in the loop steps to the
			// first ID of the next. Unit 1 covers 14012 to 14026, unit 2 starts at 14027, and unit
			// 8 ends at 14131.
			if (!GetHeaderInfo(ref nodeId))
			{
				return false;
			}
			nodeId = (uint)nodeIdSeq.nodeIdRemotePassword_UnitInfo;
			// Get UnitInfo
			for (int i = 0; i < DataCountMax; i++)
			{
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = new DetailRemotePasswordForm.ST_UNIT_PRAM();
				if (!GetUnitInfo(ref nodeId, ref unitInfo))
				{
					return false;
				}
				// All eight units are read whatever unit count the header holds. The grid fill
				// then treats rows at or past that count as empty.
				m_UnitInfoArray.Add(unitInfo);
				nodeId++;
			}

			// Decoding password code
			DecodingPasswordCode();

			return true;
		}

		/// <summary>
		/// Get Remote password Setting data
		/// </summary>
		/// <returns></returns>
		private bool GetHeaderInfo(ref UInt32 nodeId)
		{
			// The read order defines the header layout: 14001 area size, 14002 detail setting,
			// 14003 to 14010 the eight password words, 14011 unit count. A fresh list keeps a
			// second load from appending to old words. Any non-zero status from the accessor ends
			// the load with false.
			m_HeaderInfo.password = new List<uint>();

			nodeId = (uint)nodeIdSeq.nodeIdAreaSize;
			// Parameter Information - Remote password Setting area size
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																	nodeId, ref m_HeaderInfo.areaSize))
			{
				return false;
			}

			nodeId++;
			// Remote password header setting 1 (Speccial setting)
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																	nodeId, ref m_HeaderInfo.detailSetting))
			{
				return false;
			}

			// Password string
			for (int i = 0; i < DataCountMax; i++)
			{
				nodeId++;
				UInt32 password = 0;
				if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																		nodeId, ref password))
				{
					return false;
				}
				m_HeaderInfo.password.Add(password);
			}


			// After the eighth password word nodeId stands at 14010, so this increment reaches
			// 14011, the unit count.
			nodeId++;
			// Unit count
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																	nodeId, ref m_HeaderInfo.unitCount))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Get Entry info data
		/// </summary>
		/// <returns></returns>
		private bool GetUnitInfo(ref UInt32 nodeId, ref DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo)
		{
			// Port Count
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
															nodeId, ref unitInfo.portCount))
			{
				return false;
			}

			// For unit 1, the port count was just read from 14012 and the I/O number comes from
			// 14013.
			nodeId++;
			// I/O No
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
															nodeId, ref unitInfo.paramIoNo))
			{
				return false;
			}

			// Parameter information Detail
			// Param connection No
			unitInfo.paramInfo.paramConnectionNo = new List<uint>(DataCountMax);
			// Eight connection numbers follow, at 14014 to 14021 for unit 1. AfterCellButtonClick,
			// CheckDetaileSelection and SetCommonDataClear treat these values plus the first two
			// system connections as the unit's connection state.
			for (int i = 0; i < DataCountMax; i++)
			{
				nodeId++;
				uint connectionNo = 0;
				if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																	nodeId, ref connectionNo))
				{
					return false;
				}
				unitInfo.paramInfo.paramConnectionNo.Add(connectionNo);
			}

			// System connection port 1 - 4
			unitInfo.paramInfo.SystemConnection = new List<uint>(SystemConnectionPortArryCount);
			// Only two system connection values are read, each followed by an ID that is stepped
			// over. For unit 1 they come from 14022 and 14024, and nodeId ends on 14025, where the
			// unit identifier is read. SetUnitInfo writes to exactly the same IDs.
			for (int i = 0; i < (SystemConnectionPortArryCount - 2); i++)
			{
				nodeId++;
				uint systemConnection = 0;
				if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
																nodeId, ref systemConnection))
				{
					return false;
				}
				unitInfo.paramInfo.SystemConnection.Add(systemConnection);
				nodeId++;
			}

			// The identifier is read from the current ID without advancing. nodeId moves on to the
			// combo ID string afterwards, so the caller's layout stays aligned on both branches.
			uint startUnitIdentifierNodeId = nodeId;
			uint unitIdentifier = 0;
			string unitComboId = String.Empty;
			// Unit Identifier
			if (0u != m_remotePasswordEntityAccessor.GetEditingValue_UInteger(
															startUnitIdentifierNodeId, ref unitIdentifier))
			{
				return false;
			}

			// In the FXV layout the stored combo ID string, at 14026 for unit 1, is always read.
			// For a unit with 9 ports and a non-zero number, GetResourceIdFromUnitIdentifierFXV
			// may then replace it from the identifier.
			if (m_functionPattern == 1)
			{
				// Set startup value
				unitInfo.unitIdentifierStartup = unitIdentifier;

				// Unit combo ID(String)
				nodeId++;
				if (0u != m_remotePasswordEntityAccessor.GetEditingValue_String(
															nodeId, ref unitComboId))
				{
					return false;
				}

				// Example: port count 9 with module number 3 lets the identifier decide the unit
				// name. Port count 0, or number 0 (the CPU), keeps the stored string.
				if ((PortMaxArryCountFXV == unitInfo.portCount) && (unitInfo.paramIoNo != 0))
				{
					// Get Unit combo ID(String) from Unit Identifier
					GetResourceIdFromUnitIdentifierFXV(unitIdentifier, ref unitComboId);
				}

				if (unitComboId == UnitNameIDUnSupport)
				{
					unitInfo.bUnSupport = true;
				}
				else
				{
					unitInfo.bUnSupport = false;
				}
			}
			else
			{
				// Get Unit combo ID(String) from Unit Identifier
				switch (unitIdentifier)
				{
					// In the normal layout identifiers 1 and 2 map directly to the
					// UnitNameIDCCNextG and UnitNameIDTSNPlus combo IDs. Other values go through
					// GetResourceIdFromUnitIdentifier, and the stored combo string is read only
					// when that leaves the ID empty.
					case 1:
						unitComboId = UnitNameIDCCNextG;
						break;
					case 2:
						unitComboId = UnitNameIDTSNPlus;
						break;
					default:
						GetResourceIdFromUnitIdentifier(unitIdentifier, ref unitComboId);
						break;
				}

				// Set startup value
				unitInfo.unitIdentifierStartup = unitIdentifier;

				if (unitComboId == UnitNameIDUnSupport)
				{
					unitInfo.bUnSupport = true;
				}
				else
				{
					unitInfo.bUnSupport = false;
				}

				// nodeId always moves to the combo string ID, even when the string is not read, so
				// the caller's next unit starts at the right ID.
				nodeId++;
				if (unitComboId == String.Empty)
				{
					// Unit combo ID(String)
					if (0u != m_remotePasswordEntityAccessor.GetEditingValue_String(
																nodeId, ref unitComboId))
					{
						return false;
					}
				}
			}

			// From here on paramUnit holds a display name. The grid, CheckNetworkCpu and
			// GridUnitTypeData all compare display names, never combo IDs.
			unitInfo.paramUnit = ConvertUnitIdToUnitName(unitComboId); // unit name

			return(true);
		}

		// Grid and device connection relationship travels and register it in grid, and set frozen column for combo box combo information 
		// Set Data from Paramter data to Grid
		/// <summary>
		/// Set gird data from Paramter data
		/// </summary>
		private void SetParameterDataToGridSettings()
		{
			// For each stored unit this derives a unit kind from the port count and I/O number,
			// fills in a missing name from that kind, then writes the name, I/O number and detail
			// state into the grid. Finally it sets up the combo lists and the password button
			// colour.
			Int32 cpuSelectColRow;
			Boolean cpuSelect;

			for (int i = 0; i < DataCountMax; i++)
			{
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[i];

				Int32 chkIoNo = 0;
				chkIoNo = System.Convert.ToInt32(m_UnitInfoArray[i].paramIoNo);
				Int32 portCount = 0;
				portCount = System.Convert.ToInt32(m_UnitInfoArray[i].portCount);
				Int32 unitKind = (int)UnitType.UnitNon;

				if (i < m_HeaderInfo.unitCount)
				{
					// Examples: port count 0 with I/O 0x0040 gives UnitC24. Port count 12 with I/O
					// 0x3FF0 gives UnitCpu. Port count 12 with I/O 0x0040 gives UnitIENextG,
					// UnitUnSupport or UnitTSNPlus when the name matches, otherwise UnitEthernet.
					// Port count 0 with I/O above 0x1FFF stays UnitNon.
					if (portCount == 0)
					{
						if ((chkIoNo >= (int)UnitIoNo.IoMinEthernet) &&
							(chkIoNo <= (int)UnitIoNo.IoMaxEthernet))
						{
							unitKind = (int)UnitType.UnitC24;
						}
					}
					else if (chkIoNo == (int)UnitIoNo.IoCpu)
					{
						unitKind = (int)UnitType.UnitCpu;
					}
					else if ((chkIoNo >= (int)UnitIoNo.IoMinEthernet) && (chkIoNo <= (int)UnitIoNo.IoMaxEthernet))
					{
						// check Unit name
						if (ConvertUnitIdToUnitName(UnitNameIDCCNextG) == m_UnitInfoArray[i].paramUnit)
						{
							unitKind = (int)UnitType.UnitIENextG;
						}
						else if (ConvertUnitIdToUnitName(UnitNameIDUnSupport) == m_UnitInfoArray[i].paramUnit)
						{
							unitKind = (int)UnitType.UnitUnSupport;
						}
						else if (ConvertUnitIdToUnitName(UnitNameIDTSNPlus) == m_UnitInfoArray[i].paramUnit)
						{
							unitKind = (int)UnitType.UnitTSNPlus;
						}
						else
						{
							unitKind = (int)UnitType.UnitEthernet;
						}
					}
				}

				// 'No setting' state, do a default display (in case of 'No setting', blank is displayed)
				if (m_HeaderInfo.password[0] > 0)
				{
					// A name is filled in only when a password is stored, the row is within the
					// unit count and no name was read. It takes the first catalogue entry of the
					// derived kind. With no password, every row keeps the name it was read with,
					// blank included.
					if (String.IsNullOrEmpty(m_UnitInfoArray[i].paramUnit) && (i < m_HeaderInfo.unitCount))
					{
						switch (unitKind)
						{
							case (int)UnitType.UnitCpu:
								unitInfo.paramUnit = GridUnitTypeData(0);
								break;
							case (int)UnitType.UnitEthernet:
								unitInfo.paramUnit = GridUnitTypeData(1);
								break;
							case (int)UnitType.UnitC24:
								unitInfo.paramUnit = GridUnitTypeData(2);
								break;
							case (int)UnitType.UnitIENextG:
								unitInfo.paramUnit = GridUnitTypeData(3);
								break;
							case (int)UnitType.UnitUnSupport:
								unitInfo.paramUnit = GridUnitTypeData(90);
								break;
							case (int)UnitType.UnitTSNPlus:
								unitInfo.paramUnit = GridUnitTypeData(4);
								break;
							default:
								unitInfo.paramUnit = "";
								break;
						}
						m_UnitInfoArray[i] = unitInfo;
					}
				}

				// Since it is necessary to change the contents of combo by the unit name it should be before IO No setting(The order here and that of before setting changes)
				mainGrid[i + 1, (int)GRID_TYPE.colName] = m_UnitInfoArray[i].paramUnit;
				// The detail button turns blue when the unit's connection numbers and first two
				// system connections sum above zero; otherwise it keeps the red mask from row
				// initialisation.
				AfterCellButtonClick(i, (int)GRID_TYPE.colDetail);

				// Check unit valid status
				if (unitKind == (int)UnitType.UnitNon)
				{
					// A UnitNon row with a non-zero I/O number keeps the text already in its cell,
					// which row initialisation left blank.
					if (m_UnitInfoArray[i].paramIoNo == 0)
					{
						// 'No setting' state, default display (if NO SETTING, it is displayed by a blank)
						mainGrid[i + 1, (int)GRID_TYPE.colIoNo] = "";
					}

					// Set the cell as unable to enter
					SetCellEnable(i + 1, false);
				}
				else if (unitKind == (int)UnitType.UnitCpu)
				{
					// CPU have no IoNo
					// Set the cell as unable to enter
					SetCellEnable(i + 1, false);

					// A CPU row has no I/O number to enter, but it still counts as a setting, so
					// completion runs the full validation.
					SetSettingFlag(true);
				}
				else
				{
					// The I/O number is shown as upper-case hex padded to four digits, so 0x40
					// becomes "0040". CheckGridIoNoSetting and SetGridDataToParameterDataSettings
					// parse that text back as hex.
					string convIoHex = System.Convert.ToString((long)m_UnitInfoArray[i].paramIoNo, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
					mainGrid[i + 1, (int)GRID_TYPE.colIoNo] = convIoHex.PadLeft(4, '0');

					// Set the cell as able to enter
					SetSettingFlag(true);
				}

				// If one of CPU module, Network module, CC-Link IE, TSN or unsupported unit is set, it should be displayed to "setting completion"
				if ((unitKind == (int)UnitType.UnitCpu) ||
					(unitKind == (int)UnitType.UnitEthernet) ||
					(unitKind == (int)UnitType.UnitIENextG) ||
					(unitKind == (int)UnitType.UnitTSNPlus) ||
					(unitKind == (int)UnitType.UnitUnSupport))
				{
					// Units of these kinds are marked as set in the detail column. C24 rows are
					// left out, so their detail cell shows no completion text.
					mainGrid[i + 1, (int)GRID_TYPE.colDetail] = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETED);
				}
			}

			// Select CPU module and if there is one, do not display others in combo list
			cpuSelect = false;
			// This scans all rows for a name in m_cpuDataList. With several matches the last row
			// wins here, while the FXV version stops at the first. cpuSelectColRow stays 0 when no
			// CPU is found.
			cpuSelectColRow = 0;
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				foreach (string strData in m_cpuDataList)
				{
					if (strData == mainGrid[i, (int)GRID_TYPE.colName].ToString())
					{
						cpuSelect = true;
						cpuSelectColRow = i;
					}
				}
			}

			for (int i = 1; i < DataCountMax + 1; i++)
			{
				// Each row's combo list is chosen from the CPU row found above and the row's own
				// bUnSupport flag.
				SetGridComboList(i, cpuSelect, cpuSelectColRow, m_UnitInfoArray[i-1].bUnSupport);
			}

			// A blue password button shows that DecodingPasswordCode recovered a password from the
			// stored data.
			if (String.IsNullOrEmpty(m_newPassword) == false)
			{
				buttonPassword.ForeColor = System.Drawing.Color.Blue;
			}
		}

		/// <summary>
		/// Set gird data from Paramter data FXV object
		/// </summary>
		private void SetParameterDataToGridSettingsFXV()
		{
			// This is the FXV grid fill. Units are classified by module number instead of I/O
			// address, and neither UnitC24 nor UnitTSNPlus is ever produced.
			Int32 cpuSelectColRow;
			Boolean cpuSelect;

			for (int i = 0; i < DataCountMax; i++)
			{
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[i];

				Int32 chkIoNo = 0;
				chkIoNo = System.Convert.ToInt32(m_UnitInfoArray[i].paramIoNo);
				Int32 portCount = 0;
				portCount = System.Convert.ToInt32(m_UnitInfoArray[i].portCount);
				Int32 unitKind = (int)UnitType.UnitNon;

				if (i < m_HeaderInfo.unitCount)
				{
					// Examples: port count 9 with number 0 is the CPU. Numbers 1 to 16 give
					// UnitIENextG or UnitUnSupport by name, otherwise UnitEthernet. Port count 0,
					// or a number above 16, leaves the row UnitNon. The narrower limit of 8 is
					// applied only at completion.
					if (portCount != 0)
					{
						if (chkIoNo == 0)
						{
							unitKind = (int)UnitType.UnitCpu;
						}
						else if ((chkIoNo >= (int)IntiliUnitNoFXV.IntiliNoMin) && (chkIoNo <= (int)IntiliUnitNoFXV.IntiliNoMax))
						{
							// check Unit name
							if (ConvertUnitIdToUnitName(UnitNameIDCCNextG) == m_UnitInfoArray[i].paramUnit)
							{
								unitKind = (int)UnitType.UnitIENextG;
							}
							else if (ConvertUnitIdToUnitName(UnitNameIDUnSupport) == m_UnitInfoArray[i].paramUnit)
							{
								unitKind = (int)UnitType.UnitUnSupport;
							}
							else
							{
								unitKind = (int)UnitType.UnitEthernet;
							}
						}
					}
				}

				// 'No setting' state, do a default display (in case of 'No setting', blank is displayed)
				if (m_HeaderInfo.password[0] > 0)
				{
					if (String.IsNullOrEmpty(m_UnitInfoArray[i].paramUnit) && (i < m_HeaderInfo.unitCount))
					{
						switch (unitKind)
						{
							case (int)UnitType.UnitCpu:
								unitInfo.paramUnit = GridUnitTypeData(0);
								break;
							case (int)UnitType.UnitIENextG:
								unitInfo.paramUnit = GridUnitTypeData(3);
								break;
							case (int)UnitType.UnitUnSupport:
								unitInfo.paramUnit = GridUnitTypeData(90);
								break;
							default:
								unitInfo.paramUnit = "";
								break;
						}
						m_UnitInfoArray[i] = unitInfo;
					}
				}

				// Since it is necessary to change the contents of combo by the unit name it should be before IO No setting(The order here and that of before setting changes)
				this.mainGridFXV[i + 1, (int)GRID_TYPE.colName] = m_UnitInfoArray[i].paramUnit;
				AfterCellButtonClickFXV(i, (int)GRID_TYPE.colDetail);

				// Check unit valid status
				if (unitKind == (int)UnitType.UnitNon)
				{
					if (m_UnitInfoArray[i].paramIoNo == 0)
					{
						// 'No setting' state, default display (if NO SETTING, it is displayed by a blank)
						this.mainGridFXV[i + 1, (int)GRID_TYPE.colIoNo] = "";
					}

					// Set the cell as unable to enter
					SetCellEnableFXV(i + 1, false);
				}
				else if (unitKind == (int)UnitType.UnitCpu)
				{
					// CPU have no IoNo
					// Set the cell as unable to enter
					SetCellEnableFXV(i + 1, false);

					SetSettingFlag(true);
				}
				else
				{
					string convIoHex = System.Convert.ToString((long)m_UnitInfoArray[i].paramIoNo, 16).ToUpper(GXW3CultureInfo.CurrentCulture);
					// FXV numbers are shown as at least two upper-case hex digits, so 16 becomes
					// "10" and 5 becomes "05". CheckGridIntiliNoSettingFXV parses them back as
					// hex.
					this.mainGridFXV[i + 1, (int)GRID_TYPE.colIoNo] = convIoHex.PadLeft(2, '0');

					// Set the cell as able to enter
					SetSettingFlag(true);
				}

				// If one of CPU module, CC-Link IE or unsupported unit is set, it should be displayed to "setting completion"
				if ((unitKind == (int)UnitType.UnitCpu) ||
					(unitKind == (int)UnitType.UnitIENextG) ||
					(unitKind == (int)UnitType.UnitUnSupport))
				{
					// In the FXV grid only the CPU, UnitIENextG and unsupported kinds get the
					// completion text; UnitEthernet rows do not.
					this.mainGridFXV[i + 1, (int)GRID_TYPE.colDetail] = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETED);
				}
			}

			// Select CPU module and if there is one, do not display others in combo list
			cpuSelect = false;
			cpuSelectColRow = 0;
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				foreach (string strData in m_cpuDataList)
				{
					if (strData == this.mainGridFXV[i, (int)GRID_TYPE.colName].ToString())
					{
						cpuSelect = true;
						cpuSelectColRow = i;
						// The FXV scan stops at the first CPU row, so with two CPU names the
						// earlier row is treated as the CPU row.
						break;
					}
				}
				if (cpuSelect == true)
				{
					break;
				}
			}

			for (int i = 1; i < DataCountMax + 1; i++)
			{
				SetGridComboListFXV(i, cpuSelect, cpuSelectColRow, m_UnitInfoArray[i-1].bUnSupport);
			}

			if (String.IsNullOrEmpty(m_newPassword) == false)
			{
				buttonPassword.ForeColor = System.Drawing.Color.Blue;
			}
		}

		/// <summary>
		/// Get unit type data
		/// </summary>
		/// <returns>Unit name string</returns>
		private string GridUnitTypeData(Int32 unitType)
		{
			// Returns the name of the first catalogue entry whose kind matches, or an empty string
			// when none does. The grid fill then shows the row blank.
			foreach (ST_REMOTE_PASSWORD_INFO strData in m_remotePasswordInfo)
			{
				if (strData.dwUnitKind == (UInt32)unitType)
				{
					return(strData.szUnitName);
				}
			}
			// If do not get CPU module name, default is space string
			return("");
		}

		/// <summary>
		/// Set Data from Grid to Paramter data
		/// Grid UI Information is conbert to each detail information for lookup table
		/// </summary>
		private void SetGridDataToParameterDataSettings()
		{

			// Grid UI Information is conbert to each detail information for lookup table
			for(Int32 i = 0; i < DataCountMax; i++)
			{
				// This rebuilds port count and I/O number for every unit from the grid. A blank or
				// unknown name makes CheckNetworkCpu return UnitCpu with a connection count of 0.
				// That lands in the first branch, which zeroes both values.
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[i];
				unitInfo.paramUnit = this.mainGrid[i + 1, (int)GRID_TYPE.colName].ToString();

				Int32 connectionCnt = 0;
				// Check CPU or Network
				Int32 carrentSelect = CheckNetworkCpu(unitInfo.paramUnit, ref connectionCnt);
				// A unit with no catalogue connections that is not UnitC24, UnitIENextG,
				// UnitTSNPlus or UnitUnSupport is stored as not set: I/O 0 and 0 ports.
				if ((carrentSelect != (int)UnitType.UnitC24) &&
					(carrentSelect != (int)UnitType.UnitIENextG) &&
					(carrentSelect != (int)UnitType.UnitTSNPlus) &&
					(carrentSelect != (int)UnitType.UnitUnSupport) &&
					(connectionCnt == 0))
				{
					// 'No setting' state, default display (if NO SETTING, it is displayed by a blank)
					unitInfo.paramIoNo = 0;
					unitInfo.portCount = 0;

				}
				else if ((carrentSelect == (int)UnitType.UnitC24) && (connectionCnt == 0))
				{
					// C24 is only IoNo
					uint.TryParse(this.mainGrid[i + 1, IoCol].ToString(), System.Globalization.NumberStyles.HexNumber, null, out unitInfo.paramIoNo);
					// C24 dosenot have Port
					unitInfo.portCount = 0;
				}
				else
				{
					if (carrentSelect == (int)UnitType.UnitCpu)
					{
						// A CPU is always stored with I/O 0x3FF0 and 12 ports, exactly the pair
						// the grid fill recognises as a CPU on the next load. Other units keep
						// their hex I/O number and also get 12 ports.
						unitInfo.paramIoNo = (uint)UnitIoNo.IoCpu; // 'CPU module'
						unitInfo.portCount = PortMaxArryCount;
					}
					else
					{
						uint.TryParse(this.mainGrid[i + 1, IoCol].ToString(), System.Globalization.NumberStyles.HexNumber, null, out unitInfo.paramIoNo); // I/O No (except CPU module)
						unitInfo.portCount = PortMaxArryCount;
					}
				}
				m_UnitInfoArray[i] = unitInfo;
			}
		}

		/// <summary>
		/// Set Data  from UI to IPC
		/// </summary>
		private bool SetParameterData()
		{
			// Start editing
			if (!EntityAccessor.OperateElement(0, m_elementID, "", false))
			{
				return(false);
			}

			// Every write happens between OperateElement with 0 and with 1. The existing comments
			// call these the start and the end of editing. A failure before the start returns
			// false without writing anything.
			if (!SetRemotePasswordSettingData())
			{
				// When a write fails part way, the open edit is ended with OperateElement 2
				// instead of 1, and false keeps the form open.
				EntityAccessor.OperateElement(2, m_elementID, "", false);
				return(false);
			}

			// RemotePassword program file setting is complete (terminate editing)
			if (!EntityAccessor.OperateElement(1, m_elementID, "", false))
			{
				return(false);
			}

			return(true);
		}

		/// <summary>
		/// Set Data from Grid to Paramter data
		/// Grid UI Information is conbert to each detail information for lookup table
		/// </summary>
		private void SetGridDataToParameterDataSettingsFXV()
		{

			// Grid UI Information is conbert to each detail information for lookup table
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[i];
				// FXV counterpart: there is no C24 branch, so any unit that is not UnitIENextG or
				// UnitUnSupport and has no catalogue connections is stored with number 0 and 0
				// ports.
				unitInfo.paramUnit = this.mainGridFXV[i + 1, (int)GRID_TYPE.colName].ToString();

				Int32 connectionCnt = 0;
				// Check CPU or Network
				Int32 carrentSelect = CheckNetworkCpu(unitInfo.paramUnit, ref connectionCnt);
				if ((carrentSelect != (int)UnitType.UnitIENextG) &&
					(carrentSelect != (int)UnitType.UnitUnSupport) &&
					(connectionCnt == 0))
				{
					// 'No setting' state, default display (if NO SETTING, it is displayed by a blank)
					unitInfo.paramIoNo = 0;
					unitInfo.portCount = 0;
				}
				else
				{
					if (carrentSelect == (int)UnitType.UnitCpu)
					{
						// In the FXV layout a CPU is stored as number 0 with 9 ports, which the
						// FXV grid fill reads back as UnitCpu.
						unitInfo.paramIoNo = 0;
						unitInfo.portCount = PortMaxArryCountFXV;
					}
					else
					{
						uint.TryParse(this.mainGridFXV[i + 1, IoCol].ToString(), System.Globalization.NumberStyles.HexNumber, null, out unitInfo.paramIoNo); // I/O No (except CPU module)
						unitInfo.portCount = PortMaxArryCountFXV;
					}
				}
				m_UnitInfoArray[i] = unitInfo;
			}
		}

		/// <summary>
		/// Set remote password setting data
		/// </summary>
		/// <returns></returns>
		private bool SetRemotePasswordSettingData()
		{
			// New password
			if (false == String.IsNullOrEmpty(m_newPassword))
			{
				CreatePasswordCode(m_newPassword);
			}

			// Set HeaderInfo
			UInt32 nodeId = 0;

			// The header is written to the same IDs it was read from; SetHeaderInfo leaves nodeId
			// on 14011.
			if (!SetHeaderInfo(ref nodeId))
			{
				return(false);
			}

			// Set UnitInfo
			nodeId = (uint)nodeIdSeq.nodeIdRemotePassword_UnitInfo;
			// Units go back to the IDs they were read from, 15 IDs each starting at 14012. The
			// increment here steps past the last ID that SetUnitInfo used.
			for (int i = 0; i < DataCountMax; i++)
			{
				if (!SetUnitInfo(m_UnitInfoArray[i], ref nodeId))
				{
					return(false);
				}
				nodeId++;
			}

			return(true);
		}

		/// <summary>
		/// Set remote password setting header data
		/// </summary>
		/// <returns></returns>
		private bool SetHeaderInfo(ref UInt32 nodeId)
		{
			// Parameter Information - Remote password Setting area size
			nodeId = (uint)nodeIdSeq.nodeIdAreaSize;
			// The area size starts at 68. It adds 28 for each unit with ports (22 in the FXV
			// layout) and 4 for each unit without, then halves the total with integer division.
			// Example: one unit with ports and seven without in the normal layout gives (68 + 28 +
			// 28) / 2 = 62. In the FXV layout the same units give 59.
			uint orgAreaSize = 68;
			foreach (DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo in m_UnitInfoArray)
			{
				if (unitInfo.portCount != 0)
				{
					if (m_functionPattern == 1)
					{
						orgAreaSize += 44/2;
					}
					else {
						orgAreaSize += 56/2;
					}
				}
				else
				{
					orgAreaSize += 8/2;
				}
			}
			// The port counts used here are the ones SetGridDataToParameterDataSettings stored.
			// SetUnitInfo recomputes the count it writes per unit from the catalogue, so the two
			// are separate calculations.
			m_HeaderInfo.areaSize = (uint)orgAreaSize / 2;
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref m_HeaderInfo.areaSize))
			{
				return false;
			}

			// Default settings
			nodeId++;
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref m_HeaderInfo.detailSetting))
			{
				return false;
			}

			// Password string
			m_HeaderInfo.password = new List<uint>();

			// The password list is rebuilt from m_newPassword. It holds eight encoded words, or
			// eight zeros when the password is empty, so indexes 0 to 7 exist for the loop below.
			CreatePasswordCode(m_newPassword);
			for (int i = 0; i < DataCountMax; i++)
			{
				nodeId++;
				UInt32 password = m_HeaderInfo.password[i];
				if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																			nodeId, ref password))
				{
					return false;
				}
			}

			// Unit count
			nodeId++;
			// The unit count written is the value CheckGridBlankLine last counted, or 0 after
			// Clear, or the loaded value when completion skipped validation.
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref m_HeaderInfo.unitCount))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Set remote password unit data
		/// </summary>
		/// <param name="unitInfo">Unit parameter struct</param>
		/// <returns></returns>
		private bool SetUnitInfo(DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo, ref UInt32 nodeId)
		{
			Int32 connectionCnt = 0;
			Int32 currentSelect = CheckNetworkCpu(unitInfo.paramUnit, ref connectionCnt);

			// The port count written is recomputed from the catalogue entry for the current name,
			// not taken from the stored value. Units with connections, except UnitC24, get 9 or 12
			// ports, and so do UnitIENextG, UnitTSNPlus and unsupported units. Everything else,
			// blank rows included, gets 0.
			unitInfo.portCount = 0;
			if (((connectionCnt != 0) && (currentSelect != (int)UnitType.UnitC24))
				|| (currentSelect == (int)UnitType.UnitIENextG
					|| currentSelect == (int)UnitType.UnitTSNPlus
					|| currentSelect == (int)UnitType.UnitUnSupport))
			{

				if (m_functionPattern == 1)
				{
					unitInfo.portCount = PortMaxArryCountFXV; // during device setting
				}
				else {
					unitInfo.portCount = PortMaxArryCount; // during device setting
				}
			}

			// Port Count
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref unitInfo.portCount))
			{
				return false;
			}

			nodeId++;
			// I/O No
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref unitInfo.paramIoNo))
			{
				return false;
			}

			// Param connection No
			for (int i = 0; i < DataCountMax; i++)
			{
				nodeId++;
				// The eight connection numbers are written in the same order they were read, at
				// 14014 to 14021 for unit 1.
				uint connectionNo = unitInfo.paramInfo.paramConnectionNo[i];
				if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref connectionNo))
				{
					return false;
				}
			}

			// System connection port 1 - 4
			for (int i = 0; i < (UInt32)(SystemConnectionPortArryCount - 2); i++)
			{
				nodeId++;
				uint portId = unitInfo.paramInfo.SystemConnection[i];
				if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		nodeId, ref portId))
				{
					return false;
				}
				nodeId++;
			}

			// Unit Identifier
			uint startUnitIdentifierNodeId = nodeId;
			// The identifier starts as the value read at load, and GetUnitIdentifierFromUnitName
			// may then replace it from the current name. It is written at the ID the system
			// connection loop ends on, 14025 for unit 1.
			uint unitIdentifier = 0;

			// User is normal mode, set Startup value. Because startup can not get **SdSysInfo.bin** information of control SD card
			unitIdentifier = unitInfo.unitIdentifierStartup;

			// Get Unit Identifier from Unit combo ID(String) for IPC
			GetUnitIdentifierFromUnitName(unitInfo.paramUnit, ref unitIdentifier);

			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_UInteger(
																		startUnitIdentifierNodeId, ref unitIdentifier))
			{
				return false;
			}

			nodeId++;
			// Unit combo ID(String)
			string tempStr = "";

			// The combo ID string goes to the next ID, 14026 for unit 1. It is the name converted
			// back through m_UnitNameToIdMap, or the name itself when the map has no entry.
			if (m_functionPattern == 1)
			{
				tempStr = ConvertUnitNameToUnitId(unitInfo.paramUnit);
			}
			else
			{
				// In the normal layout a UnitNameIDCCNextG name is stored under the
				// UnitNameIDEthernet combo ID. On load, identifier 1 maps back to
				// UnitNameIDCCNextG before the stored string is consulted.
				if (ConvertUnitIdToUnitName(UnitNameIDCCNextG) == unitInfo.paramUnit)
				{
					tempStr = UnitNameIDEthernet;
				}
				else
				{
					tempStr = ConvertUnitNameToUnitId(unitInfo.paramUnit);
				}
			}
			if (0u != m_remotePasswordEntityAccessor.SetEditingValue_String(
																		nodeId, ref tempStr))
			{
				return false;
			}

			return true;
		}

		// GRID event

		/// <summary>
		/// Event triggered before cell value is edited.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Unit name is lckoing during no setting after only arbitrary processing 
			if (e.Col != (Int32)GRID_TYPE.colName && e.Col != (Int32)GRID_TYPE.colNo)
			{
				// The number and detail cells of a row with no unit name cannot be edited; the
				// name and row-number columns are exempt from this check.
				if (String.IsNullOrEmpty(this.mainGrid[e.Row, (Int32)GRID_TYPE.colName].ToString()))
				{
					e.Cancel = true;
					return;
				}
			}

			// Block the I/O No. cell which is masked
			if ((e.Row > 0) && (e.Col == IoCol))
			{
				// A locked cell is recognised only by its light grey back colour, which both
				// IoNoCell_Mask and CellButton_Mask set. SetCommonDataClear gives the number cell
				// CellButton_Mask, so the number of a row whose unit just changed is blocked as
				// well.
				if (this.mainGrid.GetCellRange(e.Row, e.Col).Style.BackColor == System.Drawing.Color.LightGray)
				{
					e.Cancel = true;
					return;
				}
			}

			// Allow detaile edit event
			// If Unit value is 1 or there is a setting in line, edit is permited
			Int32 connectionCnt = 0;
			if ((e.Col == (Int32)GRID_TYPE.colDetail) && (!String.IsNullOrEmpty(this.mainGrid[e.Row, (Int32)GRID_TYPE.colName].ToString())))
			{
				Int32 currentSelect = CheckNetworkCpu(this.mainGrid[e.Row, (Int32)GRID_TYPE.colName].ToString(), ref connectionCnt);
				// A detail cell cannot be edited when its unit has no catalogue connections,
				// unless the kind is UnitIENextG or UnitTSNPlus. The FXV version makes that
				// exception only for UnitIENextG.
				if ((connectionCnt == 0) && (currentSelect != (Int32)UnitType.UnitIENextG) && (currentSelect != (Int32)UnitType.UnitTSNPlus))
				{
					// No device connection-> no parameter and no detailed display screen
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Event triggered before cell value is edited.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGridFXV_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Unit name is lckoing during no setting after only arbitrary processing 
			if (e.Col != (Int32)GRID_TYPE.colName && e.Col != (Int32)GRID_TYPE.colNo)
			{
				// FXV counterpart of mainGrid_BeforeEdit; the same three checks run against
				// mainGridFXV.
				if (String.IsNullOrEmpty(this.mainGridFXV[e.Row, (Int32)GRID_TYPE.colName].ToString()))
				{
					e.Cancel = true;
					return;
				}
			}

			// Block the I/O No. cell which is masked
			if ((e.Row > 0) && (e.Col == IoCol))
			{
				if (this.mainGridFXV.GetCellRange(e.Row, e.Col).Style.BackColor == System.Drawing.Color.LightGray)
				{
					e.Cancel = true;
					return;
				}
			}

			// Allow detaile edit event
			// If Unit value is 1 or there is a setting in line, edit is permited
			Int32 connectionCnt = 0;
			if ((e.Col == (Int32)GRID_TYPE.colDetail) && (!String.IsNullOrEmpty(this.mainGridFXV[e.Row, (Int32)GRID_TYPE.colName].ToString())))
			{
				Int32 currentSelect = CheckNetworkCpu(this.mainGridFXV[e.Row, (Int32)GRID_TYPE.colName].ToString(), ref connectionCnt);
				// Unlike the normal grid, UnitTSNPlus gets no exception here, because the FXV
				// layout has no such kind.
				if ((connectionCnt == 0) && (currentSelect != (Int32)UnitType.UnitIENextG))
				{
					// No device connection-> no parameter and no detailed display screen
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Event triggered after cell value is edited.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Edit data settings
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[e.Row-1];

			// When Unit name is edited
			if (e.Col == (Int32)GRID_TYPE.colName)
			{
				// cpuSelectRow stays 0, meaning no row, when the name was cleared, because the CPU
				// scan below runs only for a non-empty name.
				Int32 cpuSelectRow = 0;

				// Set the device update flag
				if (unitInfo.paramUnit != this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString())
				{
					// The unit in m_UnitInfoArray still holds the previous name here, so any
					// difference marks the dialog as changed.
					m_updateSetting = true;
				}

				// When Unit name is blank, it is deemed that there is no setting, clear each setting
				if (String.IsNullOrEmpty(this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString()))
				{
					// Grid initialization
					SetCommonDataClear(e.Row);
				}
				else
				{
					// Whenever a name is set, all eight rows are rescanned for a CPU and their
					// combo lists rebuilt. Choosing a CPU on one row therefore restricts every
					// other row at once.
					bool cpuSelect = false;
					for (int i = 1; i < DataCountMax + 1; i++)
					{
						foreach (string strData in m_cpuDataList)
						{
							if (strData == this.mainGrid[i, (int)GRID_TYPE.colName].ToString())
							{
								cpuSelect = true;
								cpuSelectRow = i;
							}
						}
					}

					for (int i = 1; i < DataCountMax + 1; i++)
					{
						SetGridComboList(i, cpuSelect, cpuSelectRow, m_UnitInfoArray[i-1].bUnSupport);
					}
				}

				// Clear each setting until the item was edited when unit is changed
				if (!String.IsNullOrEmpty(m_UnitInfoArray[e.Row-1].paramUnit))
				{
					// A row that already had a unit loses its number cell text, connections, port
					// count and I/O number when the name changes. A row that had no unit simply
					// takes the new name.
					if (this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString() != m_UnitInfoArray[e.Row-1].paramUnit)
					{
						// Since in case of changing unit once select, you need to clear each setting
						SetCommonDataClear(e.Row);

						unitInfo.paramUnit = this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString();
						m_UnitInfoArray[e.Row - 1] = unitInfo;
					}
				}
				else
				{
					unitInfo.paramUnit = this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString();
					m_UnitInfoArray[e.Row - 1] = unitInfo;
				}

				// When change from CPU to other Unit (other Unit is blank)
				if ((this.mainGrid[e.Row, e.Col].ToString().Trim().Length == 0) ||
					(cpuSelectRow == e.Row))
				{
					// Set the cell as unable to enter
					SetCellEnable(e.Row, false);
				}
				else
				{
					// Set the cell as able to enter
					SetCellEnable(e.Row, true);
				}

				// If Unit is CPU, Ethernet, CC-Link IE, TSN or unsupported, it should be displayed by detailed "setting completion"
				Int32 connectionCnt = 0;
				// The completion text is written only when the kind calls for it. A row changed to
				// another kind keeps the empty detail text left by SetCommonDataClear.
				Int32 carrentSelect = CheckNetworkCpu(this.mainGrid[e.Row, e.Col].ToString(), ref connectionCnt);
				if ((cpuSelectRow == e.Row) || (carrentSelect == (int)UnitType.UnitEthernet)
											|| (carrentSelect == (int)UnitType.UnitIENextG)
											|| (carrentSelect == (int)UnitType.UnitTSNPlus)
											|| (carrentSelect == (int)UnitType.UnitUnSupport))
				{
					this.mainGrid[e.Row, (int)GRID_TYPE.colDetail] = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETED);
				}

			}

			// # When IO No is edited #
			if (e.Col == IoCol)
			{
				if (!String.IsNullOrEmpty(this.mainGrid[e.Row, IoCol].ToString()))
				{
					// The text is parsed with base 16; OnKeyDownChk keeps typed input to hex
					// digits. A changed value marks the dialog as changed but is not stored in
					// m_UnitInfoArray until completion.
					UInt32 ioNoDecimal = System.Convert.ToUInt32(this.mainGrid[e.Row, IoCol].ToString(), 0x10);
					// Set the device update flag
					if (unitInfo.paramIoNo != ioNoDecimal)
					{
						m_updateSetting = true;
					}

					// Adding 0 to the front of value input value when inputting 0-F
					string strZero = this.mainGrid[e.Row, (int)GRID_TYPE.colIoNo].ToString();
					strZero = strZero.TrimEnd();
					// Example: "2A" becomes "002A". Only text of four characters or fewer is
					// padded.
					if (!String.IsNullOrEmpty(strZero) && (strZero.Length <= 4))
					{
						this.mainGrid[e.Row, IoCol] = strZero.PadLeft(4, '0').ToUpper(GXW3CultureInfo.CurrentCulture);
					}
				}
			}


			// The setting flag is recomputed after every edit: it becomes true as soon as any row
			// has a non-empty name.
			SetSettingFlag(false);
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				if (String.IsNullOrEmpty(this.mainGrid[i, (int)GRID_TYPE.colName].ToString()) == false)
				{
					// If there is at least one line and unit settings exist, enable setting completion button
					SetSettingFlag(true);
					break;
				}
			}
		}

		/// <summary>
		/// Event triggered after cell value is edited.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGridFXV_AfterEdit(object sender, RowColEventArgs e)
		{
			// Edit data settings
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[e.Row - 1];

			// When Unit name is edited
			if (e.Col == (Int32)GRID_TYPE.colName)
			{
				// FXV counterpart of mainGrid_AfterEdit, using the FXV style, clear and combo
				// methods.
				Int32 cpuSelectRow = 0;

				// Set the device update flag
				if (unitInfo.paramUnit != this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString())
				{
					m_updateSetting = true;
				}

				// When Unit name is blank, it is deemed that there is no setting, clear each setting
				if (String.IsNullOrEmpty(this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString()))
				{
					// Grid initialization
					SetCommonDataClearFXV(e.Row);
				}
				else
				{
					// As in the normal grid, all rows are rescanned here, and the last CPU row
					// found becomes cpuSelectRow.
					bool cpuSelect = false;
					for (int i = 1; i < DataCountMax + 1; i++)
					{
						foreach (string strData in m_cpuDataList)
						{
							if (strData == this.mainGridFXV[i, (int)GRID_TYPE.colName].ToString())
							{
								cpuSelect = true;
								cpuSelectRow = i;
							}
						}
					}

					for (int i = 1; i < DataCountMax + 1; i++)
					{
						SetGridComboListFXV(i, cpuSelect, cpuSelectRow, m_UnitInfoArray[i-1].bUnSupport);
					}
				}

				// Clear each setting until the item was edited when unit is changed
				if (!String.IsNullOrEmpty(m_UnitInfoArray[e.Row - 1].paramUnit))
				{
					if (this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString() != m_UnitInfoArray[e.Row - 1].paramUnit)
					{
						// Since in case of changing unit once select, you need to clear each setting
						SetCommonDataClearFXV(e.Row);

						unitInfo.paramUnit = this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString();
						m_UnitInfoArray[e.Row - 1] = unitInfo;
					}
				}
				else
				{
					unitInfo.paramUnit = this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString();
					m_UnitInfoArray[e.Row - 1] = unitInfo;
				}

				// When change from CPU to other Unit (other Unit is blank)
				if ((this.mainGridFXV[e.Row, e.Col].ToString().Trim().Length == 0) ||
					(cpuSelectRow == e.Row))
				{
					// Set the cell as unable to enter
					SetCellEnableFXV(e.Row, false);
				}
				else
				{
					// Set the cell as able to enter
					SetCellEnableFXV(e.Row, true);
				}

				// If Unit is CPU, CC-Link IE or unsupported, it should be displayed by detailed "setting completion"
				Int32 connectionCnt = 0;
				// In the FXV grid the completion text is written only for the CPU row, UnitIENextG
				// and unsupported units.
				Int32 carrentSelect = CheckNetworkCpu(this.mainGridFXV[e.Row, e.Col].ToString(), ref connectionCnt);
				if ((cpuSelectRow == e.Row) || (carrentSelect == (int)UnitType.UnitIENextG)
											|| (carrentSelect == (int)UnitType.UnitUnSupport))
				{
					this.mainGridFXV[e.Row, (int)GRID_TYPE.colDetail] = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETED);
				}

			}

			// # When IO No is edited #
			if (e.Col == IoCol)
			{
				if (!String.IsNullOrEmpty(this.mainGridFXV[e.Row, IoCol].ToString()))
				{
					UInt32 ioNoDecimal = System.Convert.ToUInt32(this.mainGridFXV[e.Row, IoCol].ToString(), 0x10);
					// Set the device update flag
					if (unitInfo.paramIoNo != ioNoDecimal)
					{
						m_updateSetting = true;
					}

					// Adding 0 to the front of value input value when inputting 0-F
					string strZero = this.mainGridFXV[e.Row, (int)GRID_TYPE.colIoNo].ToString();
					strZero = strZero.TrimEnd();
					// FXV module numbers are padded to two digits, so "5" becomes "05". Only text
					// of one or two characters is padded.
					if (!String.IsNullOrEmpty(strZero) && (strZero.Length <= 2))
					{
						this.mainGridFXV[e.Row, IoCol] = strZero.PadLeft(2, '0').ToUpper(GXW3CultureInfo.CurrentCulture);
					}
				}
			}


			SetSettingFlag(false);
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				if (String.IsNullOrEmpty(this.mainGridFXV[i, (int)GRID_TYPE.colName].ToString()) == false)
				{
					// If there is at least one line and unit settings exist, enable setting completion button
					SetSettingFlag(true);
					break;
				}
			}
		}

		/// <summary>
		/// Event may be occurs'KeyDown' event when Mouse clicked.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// Edit is not allowed when Cell value has been blocked
			// Release the colName conditions when key 'Delete' is pushed
			if (Keys.Delete == e.KeyData)
			{
				if (this.mainGrid.Col == (int)GRID_TYPE.colName)
				{
					// Delete on a unit name writes a single space rather than an empty string,
					// then runs AfterEdit directly so the row is reset as after a user edit.
					// SetCellEnable's Trim test and CheckGridBlankLine both treat the space as
					// blank.
					this.mainGrid[this.mainGrid.Row, this.mainGrid.Col] = " ";
					RowColEventArgs ra = new RowColEventArgs(this.mainGrid.Row, this.mainGrid.Col);
					mainGrid_AfterEdit(sender, ra);
				}
				else if (this.mainGrid.Col == IoCol)
				{
					// On the number column Delete only empties the cell. No AfterEdit runs, so
					// m_updateSetting is not set by this key.
					this.mainGrid[this.mainGrid.Row, this.mainGrid.Col] = "";
				}
			}
		}

		/// <summary>
		/// Event may be occurs'KeyDown' event when Mouse clicked.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGridFXV_KeyDown(object sender, KeyEventArgs e)
		{
			// Edit is not allowed when Cell value has been blocked
			// Release the colName conditions when key 'Delete' is pushed
			if (Keys.Delete == e.KeyData)
			{
				if (this.mainGridFXV.Col == (int)GRID_TYPE.colName)
				{
					// FXV counterpart: Delete writes a single space into the unit name and runs
					// mainGridFXV_AfterEdit, or empties the number cell.
					this.mainGridFXV[this.mainGridFXV.Row, this.mainGridFXV.Col] = " ";
					RowColEventArgs ra = new RowColEventArgs(this.mainGridFXV.Row, this.mainGridFXV.Col);
					mainGridFXV_AfterEdit(sender, ra);
				}
				else if (this.mainGridFXV.Col == IoCol)
				{
					this.mainGridFXV[this.mainGridFXV.Row, this.mainGridFXV.Col] = "";
				}
			}
		}

		/// <summary>
		/// Event may be occurs'DoubleClick' event when Mouse clicked.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGrid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}

			// Double-clicking a data row's detail cell acts like its cell button. Header rows and
			// other columns are ignored, unsupported units show a message instead, and an empty
			// detail cell does nothing.
			HitTestInfo hit_info = this.mainGrid.HitTest(e.X, e.Y);
			int row = hit_info.Row;
			int col = hit_info.Column;

			if (row < this.mainGrid.Rows.Fixed)
			{
				// frozen row 
				return;
			}

			if ((int)GRID_TYPE.colDetail != col)
			{
				// Change the behavior when row is not frozen
				return;
			}

			// If unit is [99:Unsupported], can do nothing.
			int connectionCnt = 0;
			Int32 currentSelect = CheckNetworkCpu(this.mainGrid[row, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
			if (currentSelect == (int)UnitType.UnitUnSupport)
			{
				// 	"Not supported".Detailed settings can not be performed.
				this.ShowErrorMessage(m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_1));
				return;
			}

			// The procedure at the time of mouse press on a detailed cell button
			object val = this.mainGrid[row, col];
			// The detail dialog opens only when the detail cell holds text, that is after
			// completion text has been written for the row.
			if ((val != null) && (!String.IsNullOrEmpty(val.ToString())))
			{
				RowColEventArgs ra = new RowColEventArgs(row, col);
				this.mainGrid_CellButtonClick(sender, ra);
			}
		}

		/// <summary>
		/// Event may be occurs'DoubleClick' event when Mouse clicked.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGridFXV_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Left != e.Button)
			{
				return;
			}

			HitTestInfo hit_info = this.mainGridFXV.HitTest(e.X, e.Y);
			int row = hit_info.Row;
			int col = hit_info.Column;

			if (row < this.mainGridFXV.Rows.Fixed)
			{
				// frozen row 
				return;
			}

			if ((int)GRID_TYPE.colDetail != col)
			{
				// Change the behavior when row is not frozen
				return;
			}

			// If unit is [99:Unsupported], can do nothing.
			int connectionCnt = 0;
			// FXV counterpart: the same hit test and unsupported check, forwarding to
			// mainGridFXV_CellButtonClick.
			Int32 currentSelect = CheckNetworkCpu(this.mainGridFXV[row, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
			if (currentSelect == (int)UnitType.UnitUnSupport)
			{
				// 	"Not supported".Detailed settings can not be performed.
				this.ShowErrorMessage(m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_1));
				return;
			}

			// The procedure at the time of mouse press on a detailed cell button
			object val = this.mainGridFXV[row, col];
			if ((val != null) && (!String.IsNullOrEmpty(val.ToString())))
			{
				RowColEventArgs ra = new RowColEventArgs(row, col);
				this.mainGridFXV_CellButtonClick(sender, ra);
			}
		}

		/// <summary>
		/// Event may be occurs'CellButtonClick' event when Mouse clicked blue button.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGrid_CellButtonClick(object sender, RowColEventArgs e)
		{
			Int32 connectionCnt = 0;
			// Kind and connection count come from the catalogue entry for the trimmed name. An
			// unmatched name returns UnitCpu with a count of 0.
			Int32 currentSelect = CheckNetworkCpu(this.mainGrid[e.Row, (int)GRID_TYPE.colName].ToString().Trim(), ref connectionCnt);
			// If unit is [99:Unsupported], can do nothing.
			if (currentSelect == (int)UnitType.UnitUnSupport)
			{
				// 	"Not supported".Detailed settings can not be performed.
				this.ShowErrorMessage(m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_1));
				return;
			}

			using (DetailRemotePasswordForm DetailRemotePasswordAgent = new DetailRemotePasswordForm())
			{
				DetailRemotePasswordAgent.StartPosition = FormStartPosition.CenterParent;
				// The detail dialog gets the row's unit data together with the catalogue
				// connection count and kind. It is shown modally, centred on this form.
				DetailRemotePasswordAgent.SetParameter(m_UnitInfoArray[e.Row - 1], connectionCnt, currentSelect);
				DialogResult result = DetailRemotePasswordAgent.ShowDialog(this);

				// When Cancel button is pressed
				if (DialogResult.Cancel == result)
				{
					return;
				}

				// Set the device update flag
				m_updateSetting = true;

				//Detailed setting screen closed -> Acquisition of detailed setting information for each unit
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[e.Row - 1];
				// On OK the dialog's values are copied into the row's unit, and the detail button
				// colour is refreshed below. Cancel leaves both the data and m_updateSetting
				// untouched.
				DetailRemotePasswordAgent.GetParameter(ref unitInfo);
				m_UnitInfoArray[e.Row - 1] = unitInfo;

			}

			AfterCellButtonClick((e.Row-1), e.Col);
		}

		/// <summary>
		/// Event may be occurs'CellButtonClick' event when Mouse clicked blue button.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void mainGridFXV_CellButtonClick(object sender, RowColEventArgs e)
		{
			Int32 connectionCnt = 0;
			Int32 currentSelect = CheckNetworkCpu(this.mainGridFXV[e.Row, (int)GRID_TYPE.colName].ToString().Trim(), ref connectionCnt);
			// If unit is [99:Unsupported], can do nothing.
			if (currentSelect == (int)UnitType.UnitUnSupport)
			{
				// 	"Not supported".Detailed settings can not be performed.
				this.ShowErrorMessage(m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_1));
				return;
			}

			using (DetailRemotePasswordForm DetailRemotePasswordAgent = new DetailRemotePasswordForm())
			{
				DetailRemotePasswordAgent.StartPosition = FormStartPosition.CenterParent;
				// FXV counterpart: it uses SetParameterFXV and GetParameterFXV on the same detail
				// form.
				DetailRemotePasswordAgent.SetParameterFXV(m_UnitInfoArray[e.Row - 1], connectionCnt, currentSelect);
				DialogResult result = DetailRemotePasswordAgent.ShowDialog(this);

				// When Cancel button is pressed
				if (DialogResult.Cancel == result)
				{
					return;
				}

				// Set the device update flag
				m_updateSetting = true;

				//Detailed setting screen closed -> Acquisition of detailed setting information for each unit
				DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[e.Row - 1];
				DetailRemotePasswordAgent.GetParameterFXV(ref unitInfo);
				m_UnitInfoArray[e.Row - 1] = unitInfo;

			}

			AfterCellButtonClickFXV((e.Row - 1), e.Col);
		}

		/// <summary>
		/// Event when Mouse clicked blue button.
		/// </summary>
		/// <param name="rowIndex">Row number</param>
		/// <param name="colIndex">Column number</param>
		private void AfterCellButtonClick(Int32 rowIndex, Int32 colIndex)
		{
			// rowIndex is zero-based and the grid row is rowIndex plus one. Example: connection
			// numbers summing to 3, with both system connections 0, give 3, so the button turns
			// blue. This method never turns a blue button back to red; SetCellEnable sets the red
			// mask first.
			UInt32 connectCount = 0;
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				connectCount += m_UnitInfoArray[rowIndex].paramInfo.paramConnectionNo[i];
			}
			for (Int32 i = 0; i < 2; i++)
			{
				connectCount += m_UnitInfoArray[rowIndex].paramInfo.SystemConnection[i];
			}

			if (connectCount > 0)
			{
				CellRange range = this.mainGrid.GetCellRange(rowIndex + 1, colIndex);
				range.Style = this.mainGrid.Styles["CellButtonBlue"];
			}
		}

		/// <summary>
		/// Event when Mouse clicked blue button.
		/// </summary>
		/// <param name="rowIndex">Row number</param>
		/// <param name="colIndex">Column number</param>
		private void AfterCellButtonClickFXV(Int32 rowIndex, Int32 colIndex)
		{
			// FXV counterpart: the same sum, restyling the detail cell in mainGridFXV.
			UInt32 connectCount = 0;
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				connectCount += m_UnitInfoArray[rowIndex].paramInfo.paramConnectionNo[i];
			}
			for (Int32 i = 0; i < 2; i++)
			{
				connectCount += m_UnitInfoArray[rowIndex].paramInfo.SystemConnection[i];
			}

			if (connectCount > 0)
			{
				CellRange range = this.mainGridFXV.GetCellRange(rowIndex + 1, colIndex);
				range.Style = this.mainGridFXV.Styles["CellButtonBlue"];
			}
		}

		/// <summary>
		/// Set row is cell which either a non-edit state cell or an edit state cell according to the unti value.
		/// </summary>
		/// <param name="row">Cell row</param>
		/// <param name="enable">Enable flag。 true:Edit, false:Illegible(non-edit)</param>
		private void SetCellEnable(Int32 row, Boolean enable)
		{
			// Row numbers below 1 or above the row count return early. Both branches give the
			// detail cell the red mask and then let AfterCellButtonClick turn it blue; only the
			// number cell's style differs.
			if (1 > row || this.mainGrid.Rows.Count < row)
			{
				return;
			}

			if (enable) // When you want to enter a value
			{
				CellRange range = this.mainGrid.GetCellRange(row, IoCol);
				range.Style = this.mainGrid.Styles["IoNoCell"];

				CellRange cellButton = this.mainGrid.GetCellRange(row, (int)GRID_TYPE.colDetail);
				cellButton.Style = this.mainGrid.Styles["CellButton_Mask"];
			}
			else// Set the cell as unable to enter
			{
				CellRange range = this.mainGrid.GetCellRange(row, IoCol);
				range.Style = this.mainGrid.Styles["IoNoCell_Mask"];

				CellRange cellButton = this.mainGrid.GetCellRange(row, (int)GRID_TYPE.colDetail);
				cellButton.Style = this.mainGrid.Styles["CellButton_Mask"];
			}

			AfterCellButtonClick(row - 1, (int)GRID_TYPE.colDetail);
		}

		/// <summary>
		/// Set row is cell which either a non-edit state cell or an edit state cell according to the unti value FXV object.
		/// </summary>
		/// <param name="row">Cell row</param>
		/// <param name="enable">Enable flag。 true:Edit, false:Illegible(non-edit)</param>
		private void SetCellEnableFXV(Int32 row, Boolean enable)
		{
			// FXV counterpart of SetCellEnable, with the same row check and styles on mainGridFXV.
			if (1 > row || this.mainGridFXV.Rows.Count < row)
			{
				return;
			}

			if (enable) // When you want to enter a value
			{
				CellRange range = this.mainGridFXV.GetCellRange(row, IoCol);
				range.Style = this.mainGridFXV.Styles["IoNoCell"];

				CellRange cellButton = this.mainGridFXV.GetCellRange(row, (int)GRID_TYPE.colDetail);
				cellButton.Style = this.mainGridFXV.Styles["CellButton_Mask"];
			}
			else// Set the cell as unable to enter
			{
				CellRange range = this.mainGridFXV.GetCellRange(row, IoCol);
				range.Style = this.mainGridFXV.Styles["IoNoCell_Mask"];

				CellRange cellButton = this.mainGridFXV.GetCellRange(row, (int)GRID_TYPE.colDetail);
				cellButton.Style = this.mainGridFXV.Styles["CellButton_Mask"];
			}

			AfterCellButtonClickFXV(row - 1, (int)GRID_TYPE.colDetail);
		}

		/// <summary>
		/// Event may be occurs when the ESC button is pressed with focused on form.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void RemotePasswordForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// With KeyPreview set in InitializeComponent, the form sees Esc before its controls
			// do, so Esc behaves exactly like Cancel, confirmation included.
			if (e.KeyChar == (char)Keys.Escape) // Esc button pressed
			{
				// When the ESC key is pressed, it is implemented in Cancel button.
				this.buttonCancel_Click(sender, e);
			}
		}

		/// <summary>
		/// Event triggered when 'Clear' button is pressed.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void buttonClear_Click(object sender, EventArgs e)
		{
			// Is it available to ClearAll
			string mssage = m_stringTable.GetString(GXW3StringID.IDS_EDIT_CLEAR_CHECK);
			// Clear asks first and then resets only the dialog's state. Nothing is written until
			// setting completion succeeds.
			DialogResult dialogResult = this.ShowConfirmMessage(mssage);

			// When pressing 'No'
			if (DialogResult.No == dialogResult)
			{
				return;
			}

			m_oldPassword = "";
			m_newPassword = "";

			// Set password button color
			this.buttonPassword.ForeColor = System.Drawing.Color.Red;


			// Setting Unit	
			for (int dataCount = 1; dataCount < DataCountMax + 1; dataCount++)
			{

				// Every row is cleared with the method for the active layout: name, number, detail
				// text, connections and combo list.
				if (m_functionPattern == 1)
				{
					// ClearAll
					SetDataClearFXV(dataCount);

				}
				else {
					// ClearAll
					SetDataClear(dataCount);
				}
			}

			// Initialize
			m_HeaderInfo.unitCount = 0;
			// An empty password list is left behind. SetHeaderInfo builds a new one before
			// anything is written.
			m_HeaderInfo.password = new List<uint>();

			// Clearing counts as a change only when something was set, so a later Cancel asks
			// before discarding.
			if (this.m_settingFlag == true)
			{
				// Settings have been changed
				this.m_updateSetting = true;
			}
			this.m_settingFlag = false;
		}

		/// <summary>
		/// Event triggered when 'setting complete' button is pressed.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void buttonSettingCompletion_Click(object sender, EventArgs e)
		{
			// If you do not Setting Unit, close the setting change(Setting not performed)
			if (m_settingFlag == false)
			{
				// If Unit is not set, and if parameter passwords are empty, close the setting change(Setting is not executed)
				if (String.IsNullOrEmpty(m_oldPassword) && String.IsNullOrEmpty(m_newPassword))
				{
					// With no unit and no password, completion writes the current unit data
					// without validation and closes. If a password was given but no unit is set,
					// an error is shown and nothing is written.
					SetParameterData();
					Close();
				}
				else
				{
					// If password is entered and you do not set Unit, indicate an error(Setting not performed)
					string messageValue = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETION_PASSWORD);
					ShowErrorMessage(messageValue);
				}
				return;
			}

			// When Unit has been selected, but IO No is not filled, an error is displayed.
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				// Validation runs in a fixed order: I/O numbers present, password present, no gaps
				// between rows, then per-row detail and number checks. Each failure shows a
				// message and keeps the form open.
				string strUnitName = this.mainGrid[i, (int)GRID_TYPE.colName].ToString().Trim();
				string strIoNO = this.mainGrid[i, IoCol].ToString().Trim();
				if ((!String.IsNullOrEmpty(strUnitName)) && (String.IsNullOrEmpty(strIoNO)))
				{
					int connectionCnt = 0;
					// An unmatched name reads as UnitCpu, which needs no I/O number, so only names
					// found in the catalogue as other kinds fail here.
					Int32 currentSelect = CheckNetworkCpu(this.mainGrid[i, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
					if (UnitType.UnitCpu != (UnitType)currentSelect)
					{
						string mssage = m_stringTable.GetString(GXW3StringID.IDS_ERRCELL_IONOSETTING_MSG);
						ShowErrorMessage(mssage);
						this.mainGrid.Select(i, IoCol);
						return;
					}
				}
			}

			// Verify the register password value (leave blank)
			if (String.IsNullOrEmpty(m_newPassword))
			{
				// Prompt a message 
				string strMessage = m_stringTable.GetString(GXW3StringID.IDS_MSG_INPUT_PASSWORD);
				// Once any unit is set, a password is required, and the focus moves to the
				// password button.
				ShowErrorMessage(strMessage);
				this.buttonPassword.Select();
				return;
			}

			// Check arragement of grid
			if (!CheckGridBlankLine())
			{
				return;
			}

			// If a cell of grid has invalid Unit ,it's unable to set the parameter.
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				// The detail check and then the number check run for each row, and the first
				// failure stops completion. A check returns false even after the user accepts a
				// corrected value, so completion has to be pressed again.
				if (!CheckDetaileSelection(i))
				{
					return;
				}
				if (!CheckGridIoNoSetting(i))
				{
					return;
				}
			}

			// Get from Grid UI value
			SetGridDataToParameterDataSettings();

			// Set Data to IPC
			if (!SetParameterData())
			{
				// The grid is copied into m_UnitInfoArray before writing. On a failed write the
				// form stays open with that data.
				return;
			}

			// Close form
			Close();
		}

		/// <summary>
		/// Event triggered when 'setting complete' button is pressed.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void buttonSettingCompletionFXV_Click(object sender, EventArgs e)
		{
			// If you do not Setting Unit, close the setting change(Setting not performed)
			if (m_settingFlag == false)
			{
				// If Unit is not set, and if parameter passwords are empty, close the setting change(Setting is not executed)
				if (String.IsNullOrEmpty(m_oldPassword) && String.IsNullOrEmpty(m_newPassword))
				{
					// FXV counterpart of the early exit when no unit is set.
					SetParameterData();
					Close();
				}
				else
				{
					// If password is entered and you do not set Unit, indicate an error(Setting not performed)
					string messageValue = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETION_PASSWORD);
					ShowErrorMessage(messageValue);
				}
				return;
			}

			// When Unit has been selected, but IO No is not filled, an error is displayed.
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				string strUnitName = this.mainGridFXV[i, (int)GRID_TYPE.colName].ToString().Trim();
				// In the FXV grid the colIoNo column holds the intelligent module number. Its
				// error message is the one for module numbers.
				string strIoNO = this.mainGridFXV[i, (int)GRID_TYPE.colIoNo].ToString().Trim();
				if ((!String.IsNullOrEmpty(strUnitName)) && (String.IsNullOrEmpty(strIoNO)))
				{
					int connectionCnt = 0;
					Int32 currentSelect = CheckNetworkCpu(this.mainGridFXV[i, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
					if ((UnitType.UnitCpu != (UnitType)currentSelect))
					{
						string mssage = m_stringTable.GetString(GXW3StringID.IDS_INTELLI_ERRCELL_IONOSETTING_MSG);
						ShowErrorMessage(mssage);
						this.mainGridFXV.Select(i, IoCol);
						return;
					}
				}
			}

			// Verify the register password value (leave blank)
			if (String.IsNullOrEmpty(m_newPassword))
			{
				// Prompt a message 
				string strMessage = m_stringTable.GetString(GXW3StringID.IDS_MSG_INPUT_PASSWORD);
				ShowErrorMessage(strMessage);
				this.buttonPassword.Select();
				return;
			}

			// Check arragement of grid
			if (!CheckGridBlankLine())
			{
				return;
			}

			// If a cell of grid has invalid Unit ,it's unable to set the parameter.
			for (int i = 1; i < DataCountMax + 1; i++)
			{
				if (!CheckDetaileSelectionFXV(i))
				{
					return;
				}
				// The FXV number check replaces the hex checks: the number must be within 1 to 16
				// (or 1 to 8) and not repeat, and there is no multiple-of-0x10 rule.
				if (!CheckGridIntiliNoSettingFXV(i))
				{
					return;
				}
			}

			// Get from Grid UI value
			SetGridDataToParameterDataSettingsFXV();

			// Set Data to IPC
			if (!SetParameterData())
			{
				return;
			}

			// Close form
			Close();
		}

		/// <summary>
		/// Event triggered when cancel button is pressed.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// In case of setting change
			if (m_updateSetting == true)
			{
				// Discard the change setting
				string mssage = m_stringTable.GetString(GXW3StringID.IDS_DISCACHNANGE_CHECK);
				// Cancel asks only when m_updateSetting is set. Discarding clears every row and
				// both passwords in memory before closing, and SetParameterData is never called on
				// this path.
				DialogResult dialogResult = this.ShowConfirmMessage(mssage);

				// When pressing 'No'
				if (DialogResult.No == dialogResult)
				{
					return;
				}

				// Discard the change setting
				for (int i = 1; i < DataCountMax + 1; i++)
				{
					if (m_functionPattern == 1)
					{
						// ClearAll
						SetDataClearFXV(i);

					}
					else
					{
						// ClearAll
						SetDataClear(i);
					}
				}

				m_newPassword = "";
				m_oldPassword = "";
				Close();
			}
			else
			{
				// Not setting change - > Close setting without confirmation
				Close();
			}
		}

		/// <summary>
		/// Event triggered when password setting button is pressed.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void buttonPassword_Click(object sender, EventArgs e)
		{
			// Is Dialog's controller
			DialogProvider dp = new DialogProvider();

			// Parameter textbox is blank and confirmation button has been pressed
			if (String.IsNullOrEmpty(m_oldPassword))
			{
				// Start password registration dialog 
				IPasswordCreateDlg passwordCreateAgent = dp.ProvideDialog<IPasswordCreateDlg>("SecurityDlg", "IPasswordCreateDlg");
				// With no password yet, the create dialog is shown; otherwise the change dialog is
				// shown, seeded with the current password. Both dialogs are disposed through
				// IDisposable after their result is read.
				passwordCreateAgent.DoModal();

				// Get setting password
				m_newPassword = passwordCreateAgent.GetPasswordString();

				// The new password is compared with the previous one to decide whether the setup
				// has changed, and then becomes the current one.
				if (m_oldPassword != m_newPassword)
				{
					// Settings have been changed
					m_updateSetting = true;
				}

				m_oldPassword = m_newPassword;

				((IDisposable)passwordCreateAgent).Dispose();
				passwordCreateAgent = null;
			}
			else
			{
				// When a password is set
				// Start password change dialog
				IPasswordChangeDlg passwordChangeAgent = dp.ProvideDialog<IPasswordChangeDlg>("SecurityDlg", "IPasswordChangeDlg");
				// The change dialog is seeded with m_oldPassword.
				passwordChangeAgent.SetCurrentPasswordString(m_oldPassword);
				passwordChangeAgent.DoModal();

				// Get setting password
				m_newPassword = passwordChangeAgent.GetNewPasswordString();

				// Do not change in case of revert to default password
				if (String.IsNullOrEmpty(m_newPassword))
				{
					// An empty result from the change dialog keeps the old password, so this path
					// cannot remove a password; removing it takes Clear.
					m_newPassword = m_oldPassword;
				}

				if (m_oldPassword != m_newPassword)
				{
					// Settings have been changed
					m_updateSetting = true;
				}

				m_oldPassword = m_newPassword;

				((IDisposable)passwordChangeAgent).Dispose();
				passwordChangeAgent = null;
			}

			// A non-empty password sets the setting flag, so completion runs the full validation.
			// The button is blue with a password and red without one.
			if (!String.IsNullOrEmpty(m_newPassword))
			{
				// When the password is setted, set the password button color to blue
				this.buttonPassword.ForeColor = System.Drawing.Color.Blue;

				// When Revert to default becomes the "blank password", it's the case when ,it may become a non-setting state, so determine the setting completion condition
				this.m_settingFlag = true;
			}
			else
			{
				// When the password is not set, set the password button color to red
				this.buttonPassword.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Error message display.
		/// </summary>
		/// <param name="errorMessage">Error message</param>
		private void ShowErrorMessage(string errorMessage)
		{
			// Errors use the common application name as caption and an OK button with the
			// information icon.
			string caption = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
			MessageBox.Show(errorMessage, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Confirmation purpose message display.
		/// </summary>
		/// <param name="mssage">Message</param>
		/// <returns>Operate dialog</returns>
		private DialogResult ShowConfirmMessage(string mssage)
		{
			string caption = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
			// Confirmation uses Yes and No buttons with Yes preselected. Callers treat any answer
			// other than No as Yes.
			DialogResult dialogResult = MessageBox.Show(mssage, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			return(dialogResult);
		}

		/// <summary>
		/// Input control of IO No.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void OnKeyDownChk(object sender, KeyPressEditEventArgs e)
		{
			// In the number column, only hex digits and Backspace are kept, while the cell text is
			// at most four characters long. A typed hex digit also sets the editor's MaxLength to
			// 4. Typed characters in every other column are discarded.
			if (IoCol == this.mainGrid.Col)
			{
				// Limit to 4 characters
				if (this.mainGrid.GetData(e.Row, IoCol).ToString().Length <= 4)
				{
					// Allow 0-9, a-f, A-F, delete key input
					if (((e.KeyChar >= '0') && (e.KeyChar <= '9'))    // 0 ~ 9 alnum
						|| ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) // a ~ f alnum
						|| ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) // A ~ F alnum
						|| (e.KeyChar == (char)Keys.Back))  		  // Delete key
					{
						// OK
					}
					else
					{
						// ng
						e.Handled = true;
					}

					// Length limit of 4 at the time of input 0-9,a-f,A-F
					if ((e.KeyChar >= '0' && e.KeyChar <= '9')
						|| (e.KeyChar >= 'a' && e.KeyChar <= 'f')
						|| (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
					{
						// Restrictions on the maximum number of input characters to 4 digits
						((TextBox)this.mainGrid.Editor).MaxLength = 4;
					}
				}
			}
			else
			{
				// Characters can not enter
				e.Handled = true;
			}
		}

		/// <summary>
		/// Input control of IO No.
		/// </summary>
		/// <param name="sender">Event sender object</param>
		/// <param name="e">Event parameter</param>
		private void OnKeyDownChkFXV(object sender, KeyPressEditEventArgs e)
		{
			// FXV counterpart: the same hex filter on the module number, with a limit of two
			// characters.
			if (IoCol == this.mainGridFXV.Col)
			{
				// Limit to 2 characters
				if (this.mainGridFXV.GetData(e.Row, IoCol).ToString().Length <= 2)
				{
					// Allow 0-9, a-f, A-F, delete key input
					if (((e.KeyChar >= '0') && (e.KeyChar <= '9'))    // 0 ~ 9 alnum
						|| ((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) // a ~ f alnum
						|| ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')) // A ~ F alnum
						|| (e.KeyChar == (char)Keys.Back))  		  // Delete key
					{
						// OK
					}
					else
					{
						// ng
						e.Handled = true;
					}

					// Length limit of 2 at the time of input 0-9,a-f,A-F
					if ((e.KeyChar >= '0' && e.KeyChar <= '9')
						|| (e.KeyChar >= 'a' && e.KeyChar <= 'f')
						|| (e.KeyChar >= 'A' && e.KeyChar <= 'F'))
					{
						// Restrictions on the maximum number of input characters to 2 digits
						((TextBox)this.mainGridFXV.Editor).MaxLength = 2;
					}
				}
			}
			else
			{
				// Characters can not enter
				e.Handled = true;
			}
		}

		private void mainGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// The editor gets a new, empty context menu each time editing starts, so
			// right-clicking in the editor offers no commands.
			this.mainGrid.Editor.ContextMenu = new ContextMenu();
		}

		private void mainGridFXV_StartEdit(object sender, RowColEventArgs e)
		{
			this.mainGridFXV.Editor.ContextMenu = new ContextMenu();

			// The FXV grid also refuses to start editing a unit name whose cell has the grey
			// UnitNameCell_Mask set by SetInitGridRowFXV.
			if ((e.Row > 0) && (e.Col == (int)GRID_TYPE.colName))
			{
				if (this.mainGridFXV.GetCellRange(e.Row, e.Col).Style != null)
				{
					if (this.mainGridFXV.GetCellRange(e.Row, e.Col).Style.BackColor == System.Drawing.Color.LightGray)
					{
						e.Cancel = true;
						return;
					}
				}
			}
		}

		private void mainGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
		{
			// Ineffective Alt + Enter
			if ((Keys.Return == e.KeyCode) && e.Alt)
			{
				// Alt+Enter inside the cell editor is marked handled, so the editor never receives
				// it.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Check arragement of grid
		/// </summary>
		/// <returns>True:OK False:NG</returns>
		private bool CheckGridBlankLine()
		{
			// Check grid empty line
			string strMessage;
			// Units must fill rows from row 1 with no gaps. Example: names on rows 1 and 3 with
			// row 2 blank: row 3 raises unitLine to 2 while blankLine is 1, so the arrangement
			// message is shown. With all eight rows blank, the no-setting message is shown
			// instead. A single-space name counts as blank.
			int unitLine = 0;
			int blankLine = 0;
			bool blankUnitFlag = false;

			// Device count 
			for (int dataCount = 1; dataCount < DataCountMax + 1; dataCount++)
			{
				if (m_functionPattern == 1)
				{
					if ((String.IsNullOrEmpty(mainGridFXV[dataCount, (int)GRID_TYPE.colName].ToString())) ||
						(" " == mainGridFXV[dataCount, (int)GRID_TYPE.colName].ToString()))
					{
						if (1 == dataCount)
						{
							blankUnitFlag = true;
						}
						// Blank line
						blankLine++;
					}
					else
					{
						unitLine++;
						// A blank row 1 sets the flag at once; any later named row after a blank
						// one sets it through this test.
						if ((unitLine > 1) && (blankLine > 0))
						{
							// No blank line allowed between lines
							blankUnitFlag = true;
						}
					}
				}
				else
				{
					if ((String.IsNullOrEmpty(mainGrid[dataCount, (int)GRID_TYPE.colName].ToString())) ||
						(" " == mainGrid[dataCount, (int)GRID_TYPE.colName].ToString()))
					{
						if (1 == dataCount)
						{
							blankUnitFlag = true;
						}
						// Blank line
						blankLine++;
					}
					else
					{
						unitLine++;
						if ((unitLine > 1) && (blankLine > 0))
						{
							// No blank line allowed between lines
							blankUnitFlag = true;
						}
					}
				}
			}
			// Record the presence of modules during setting
			m_HeaderInfo.unitCount = (uint)unitLine;

			// The unit count is stored in the header even when the check fails, and SetHeaderInfo
			// writes it at the next successful completion.
			if (blankUnitFlag == true)
			{
				//Interrupted in the middle and blank line exists, or all blank line
				if (DataCountMax == blankLine)
				{
					// All blank line(Setting is not executed)
					strMessage = m_stringTable.GetString(GXW3StringID.IDS_SETTINGCOMPLETION_PASSWORD);
				}
				else
				{
					strMessage = m_stringTable.GetString(GXW3StringID.IDS_GRID_ARRANGEMENT_MSG);
				}
				// Error display
				ShowErrorMessage(strMessage);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Check detaile selection
		/// </summary>
		/// <returns>True:OK False:NG</returns>
		private bool CheckDetaileSelection(int index)
		{
			// A named row needs at least one connection set in the detail dialog when its unit has
			// catalogue connections or is UnitIENextG, UnitTSNPlus or unsupported. The sum covers
			// the eight connection numbers and the first two system connections. Unsupported units
			// get their own message, since their detail dialog cannot be opened.
			string strMssage;
			int connectionCnt = 0;

			// When Unit is selected
			if (String.IsNullOrEmpty(mainGrid[index, (int)GRID_TYPE.colName].ToString()) == false)
			{
				Int32 currentSelect = CheckNetworkCpu(mainGrid[index, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
				if ((0 < connectionCnt) || (UnitType.UnitIENextG == (UnitType)currentSelect) || (UnitType.UnitTSNPlus == (UnitType)currentSelect)
					|| (UnitType.UnitUnSupport == (UnitType)currentSelect))
				{
					UInt32 unitPortCount = 0;
					for (Int32 j = 0; j < DataCountMax; j++)
					{
						// Set the value of device connection
						unitPortCount += (UInt32)m_UnitInfoArray[index - 1].paramInfo.paramConnectionNo[j];
					}
					for (Int32 j = 0; j < 2; j++)
					{
						// Host station UI Set the value of device connection
						unitPortCount += (UInt32)m_UnitInfoArray[index - 1].paramInfo.SystemConnection[j];
					}

					// The focus moves to the row's detail cell so the user can open the detail
					// dialog straight away.
					if (unitPortCount == 0)
					{
						// Unable to settings
						if (UnitType.UnitUnSupport != (UnitType)currentSelect)
						{
							strMssage = m_stringTable.GetString(GXW3StringID.IDS_GRID_UNITSELECT_MSG);
						}
						else
						{
							strMssage = m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_2);
						}
						ShowErrorMessage(strMssage);
						this.mainGrid.Select(index, (int)GRID_TYPE.colDetail);

						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Check detaile selectionFXV
		/// </summary>
		/// <returns>True:OK False:NG</returns>
		private bool CheckDetaileSelectionFXV(int index)
		{
			// FXV counterpart of CheckDetaileSelection; UnitTSNPlus is not part of the test.
			string strMssage;
			int connectionCnt = 0;

			// When Unit is selected
			if (String.IsNullOrEmpty(this.mainGridFXV[index, (int)GRID_TYPE.colName].ToString()) == false)
			{
				Int32 currentSelect = CheckNetworkCpu(this.mainGridFXV[index, (int)GRID_TYPE.colName].ToString(), ref connectionCnt);
				if ((0 < connectionCnt) || (UnitType.UnitIENextG == (UnitType)currentSelect)
					|| (UnitType.UnitUnSupport == (UnitType)currentSelect))
				{
					UInt32 unitPortCount = 0;
					for (Int32 j = 0; j < DataCountMax; j++)
					{
						// Set the value of device connection
						unitPortCount += (UInt32)m_UnitInfoArray[index - 1].paramInfo.paramConnectionNo[j];
					}
					for (Int32 j = 0; j < 2; j++)
					{
						// Host station UI Set the value of device connection
						unitPortCount += (UInt32)m_UnitInfoArray[index - 1].paramInfo.SystemConnection[j];
					}

					if (unitPortCount == 0)
					{
						// Unable to settings
						if (UnitType.UnitUnSupport != (UnitType)currentSelect)
						{
							strMssage = m_stringTable.GetString(GXW3StringID.IDS_GRID_UNITSELECT_MSG);
						}
						else
						{
							strMssage = m_stringTable.GetString(GXW3StringID.IDS_UNIT_UNSUPPORT_2);
						}
						ShowErrorMessage(strMssage);
						this.mainGridFXV.Select(index, (int)GRID_TYPE.colDetail);

						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Check IoNo Setting
		/// </summary>
		/// <returns>True:OK False:NG</returns>
		private bool CheckGridIoNoSetting(int index)
		{
			DialogResult dialogResult;
			string strMssage, messageValue;

			// Check IoNo
			if (String.IsNullOrEmpty(this.mainGrid[index, IoCol].ToString()) == false)
			{
				// I/O numbers above 0x0FE0 are refused, except 0x3FF0. Accepting the prompt writes
				// "0FE0" into the cell, but false is still returned.
				Int32 intIoHex = System.Convert.ToInt32(this.mainGrid[index, IoCol].ToString(), 0x10);
				// Check whether the value of IoNo exceeds the range of setting (Range "0" to "0FE0")
				if ((intIoHex > maxIoNoValue) && (intIoHex != 0x3ff0))
				{
					// Value is NG -> Maximum value
					messageValue = m_stringTable.GetString(GXW3StringID.IDS_ERRCELL_IONONETERROR_MSG);
					dialogResult = ShowConfirmMessage(messageValue);
					if (DialogResult.No == dialogResult)
					{
						return false;
					}
					else
					{
						this.mainGrid[index, IoCol] = maxIoNoValue.ToString("X4");
						return false;
					}
				}
			}

			// Check IoNo
			if (String.IsNullOrEmpty(this.mainGrid[index, IoCol].ToString()) == false)
			{
				// The I/O number must be a multiple of 0x10. Example: 0x0025 leaves remainder 5;
				// adding 0x10 gives 0x35, and 0x35 / 0x10 * 0x10 gives 0x30. The prompt therefore
				// offers "0030", the next multiple up, and writes it if accepted.
				int ioNo = System.Convert.ToInt32(this.mainGrid[index, IoCol].ToString(), 0x10);
				// Check whether it is a multiple of 0x0010
				if (ioNo % 0x0010 > 0)
				{
					ioNo += 0x0010;
					int rc;
					rc = ioNo / 0X0010;
					rc = rc * 0X0010;
					// To relate IO number to 10 hex notation
					strMssage = m_stringTable.GetString(GXW3StringID.IDS_ERRCELL_IONOSETTING_MSG2) + rc.ToString("X4");
					messageValue = strMssage + m_stringTable.GetString(GXW3StringID.IDS_ERRCELL_IONOSETTING_MSG3);

					dialogResult = ShowConfirmMessage(messageValue);
					if (DialogResult.No == dialogResult)
					{
						return false;
					}
					else
					{
						this.mainGrid[index, IoCol] = rc.ToString("X4");
						return false;
					}
				}
			}


			// Check IoNo, Same No exists
			int connectCount = 0;
			// Duplicates are found by comparing cell text. "0040" on two rows is rejected, and
			// blank rows are skipped.
			if (String.IsNullOrEmpty(this.mainGrid[index, IoCol].ToString()) == false)
			{
				for (Int32 i = 1; i < DataCountMax + 1; i++)
				{
					if (index != i
						&& (String.IsNullOrEmpty(this.mainGrid[i, IoCol].ToString().Trim()) == false)
						&& (this.mainGrid[index, IoCol].ToString() == this.mainGrid[i, IoCol].ToString()))
					{
						connectCount++;
					}
				}
				if (connectCount > 0)
				{
					// Error display
					strMssage = m_stringTable.GetString(GXW3StringID.IDS_ERROR_SAMENUMBER_MSG);
					ShowErrorMessage(strMssage);
					this.mainGrid.Select(index, IoCol);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Check IoNo SettingFXV
		/// </summary>
		/// <returns>True:OK False:NG</returns>
		private bool CheckGridIntiliNoSettingFXV(int index)
		{
			DialogResult dialogResult;
			string strMssage, messageValue;

			// A separate support query decides the upper limit. When it returns 1, the maximum
			// drops from 16 to 8; the minimum stays 1.
			IHWInfoProvider hwInfoProvider;
			ServiceProvider sp = new ServiceProvider();
			sp.ProvideService(out hwInfoProvider);
			int intiliNoEnable = hwInfoProvider.GetSupportInfo(
								(uint)1, (uint)0x29CC);

			int intelliNoMax = (Int32)IntiliUnitNoFXV.IntiliNoMax;
			int intelliNoMin = (Int32)IntiliUnitNoFXV.IntiliNoMin;

			// Check IoNo
			if (String.IsNullOrEmpty(this.mainGridFXV[index, IoCol].ToString()) == false)
			{
				// The cell text is parsed as hex, the same way the grid fill writes it. Example:
				// "11" is 17, which is above 16, so accepting the prompt writes "10" (16). With
				// the lower limit, "09" is 9 and is refused in the same way.
				Int32 intIoHex = System.Convert.ToInt32(this.mainGridFXV[index, IoCol].ToString(), 0x10);
				// Intelli_No Settings change FX5UJ = 8
				if (1 == intiliNoEnable)
				{
					intelliNoMax = (Int32)IntiliUnitNoFXV.IntiliNoMax_FX5UJ;
				}

				// Check whether the value of IoNo exceeds the range of setting (Range "1" to "16")
				if ((intIoHex > intelliNoMax) || (intIoHex < intelliNoMin))
				{
					// Value is NG -> Maximum value
					messageValue = string.Format(m_stringTable.GetString(GXW3StringID.IDS_ERRCELL_INTELLUNIT_INTILINONO_MSG5), intelliNoMin, intelliNoMax);
					dialogResult = ShowConfirmMessage(messageValue);
					if (DialogResult.No == dialogResult)
					{
						return false;
					}
					else
					{
						this.mainGridFXV[index, IoCol] = intelliNoMax.ToString("X2");
						return false;
					}
				}
			}

			// Check IoNo, Same No exists
			int connectCount = 0;
			// Module numbers must not repeat. As in the I/O check, rows are compared by cell text.
			if (String.IsNullOrEmpty(this.mainGridFXV[index, IoCol].ToString()) == false)
			{
				for (Int32 i = 1; i < DataCountMax + 1; i++)
				{
					if (index != i
						&& (String.IsNullOrEmpty(this.mainGridFXV[i, IoCol].ToString().Trim()) == false)
						&& (this.mainGridFXV[index, IoCol].ToString() == this.mainGridFXV[i, IoCol].ToString()))
					{
						connectCount++;
					}
				}
				if (connectCount > 0)
				{
					// Error display
					strMssage = m_stringTable.GetString(GXW3StringID.IDS_INTELLI_ERROR_SAMENUMBER_MSG);
					ShowErrorMessage(strMssage);
					this.mainGridFXV.Select(index, IoCol);
					return false;
				}
			}
			return true;
		}


		/// <summary>
		/// CPU or Ethernet, and Get device count
		/// </summary>
		/// <param name="cellValue">Cell value</param>
		/// <param name="connectionCnt">Set CPUConnectionCount</param>
		/// <returns>Unit kind (0 : CPU or not found, 1 : Ethernet, ...)</returns>
		private int CheckNetworkCpu(string cellValue, ref int connectionCnt)
		{
			// Defaults to UnitCpu and leaves connectionCnt as passed when no catalogue entry has
			// exactly this name. Every caller passes 0, so a blank or unknown name reads as a CPU
			// with no connections.
			int carrentSelect = (int)UnitType.UnitCpu;

			foreach (ST_REMOTE_PASSWORD_INFO strData in m_remotePasswordInfo)
			{
				if (strData.szUnitName == cellValue)
				{
					connectionCnt = (int)strData.dwConnectionCount;
					carrentSelect = (int)strData.dwUnitKind;
					break;
				}
			}

			return(carrentSelect);
		}

		/// <summary>
		/// Set whether edit or no edit
		/// </summary>
		/// <param name="editFlag"></param>
		private void SetSettingFlag(bool editFlag)
		{
			m_settingFlag = editFlag;
		}

		/// <summary>
		/// Fully initialize Cell value and Combo value
		/// </summary>
		private void SetDataClear(int rowIndex)
		{
			// Clear Detail Information
			int index = rowIndex - 1;

			// Full row reset used by Clear and Cancel. It empties the name, number and detail
			// text, zeroes connections, port count and I/O number, and gives the row the full
			// combo list back. The _AddUnSupport variant is used when the unit was loaded as
			// unsupported.
			this.mainGrid[rowIndex, (int)GRID_TYPE.colName] = "";

			SetCommonDataClear(rowIndex);
			
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[index];
			unitInfo.paramUnit = "";
			m_UnitInfoArray[index] = unitInfo;
			this.mainGrid[rowIndex, (int)GRID_TYPE.colDetail] = "";
			// bUnSupport is not reset here, so a row loaded as unsupported keeps its extended
			// combo list after clearing.
			if (m_UnitInfoArray[index].bUnSupport == false)
			{
				this.mainGrid.GetCellRange(rowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
			}
			else {
				this.mainGrid.GetCellRange(rowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
			}
		}

		private void SetDataClearFXV(int rowIndex)
		{
			// Clear Detail Information
			int index = rowIndex - 1;

			// FXV counterpart of SetDataClear, resetting the row in mainGridFXV.
			this.mainGridFXV[rowIndex, (int)GRID_TYPE.colName] = "";

			SetCommonDataClearFXV(rowIndex);
			
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[index];
			unitInfo.paramUnit = "";
			m_UnitInfoArray[index] = unitInfo;
			this.mainGridFXV[rowIndex, (int)GRID_TYPE.colDetail] = "";
			if (m_UnitInfoArray[index].bUnSupport == false)
			{
				this.mainGridFXV.GetCellRange(rowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
			}
			else {
				this.mainGridFXV.GetCellRange(rowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
			}
		}

		/// <summary>
		/// Set grid line cell clear
		/// </summary>
		private void SetCommonDataClear(int rowIndex)
		{
			// Partial row reset used when a unit changes. The number cell is emptied and masked,
			// the detail button masked, connections zeroed in place, and port count and I/O number
			// zeroed. The name and the combo list are left for the caller.
			int index = rowIndex - 1;
			// Set grid line cell clear
			this.mainGrid[rowIndex, IoCol] = "";
			// Common Unit disable
			CellRange range = this.mainGrid.GetCellRange(rowIndex, IoCol);
			range.Style = this.mainGrid.Styles["CellButton_Mask"];
			range = this.mainGrid.GetCellRange(rowIndex, (int)GRID_TYPE.colDetail);
			range.Style = this.mainGrid.Styles["CellButton_Mask"];
			
			// Set Parameter information Detail setting
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				// Param connection No clear
				m_UnitInfoArray[index].paramInfo.paramConnectionNo[i] = 0;
			}
			// Only the first two system connections are cleared here, the two that the checks add
			// up. The FXV version clears every entry in the list.
			for (Int32 i = 0; i < 2; i++)
			{
				// System connection port 1 - 4 clear
				m_UnitInfoArray[index].paramInfo.SystemConnection[i] = 0;
			}

			// Port Count clear
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[index];
			// The copy is stored back after each field change, so the port count and I/O number
			// both reach m_UnitInfoArray.
			unitInfo.portCount = 0;
			m_UnitInfoArray[index] = unitInfo;
			// I/O No clear
			unitInfo.paramIoNo = 0;
			m_UnitInfoArray[index] = unitInfo;
			this.mainGrid[rowIndex, (int)GRID_TYPE.colDetail] = "";
		}

		/// <summary>
		/// Set grid line cell clear FXV object
		/// </summary>
		private void SetCommonDataClearFXV(int rowIndex)
		{
			int index = rowIndex - 1;
			// Set grid line cell clear
			this.mainGridFXV[rowIndex, IoCol] = "";
			// Common Unit disable
			CellRange range = this.mainGridFXV.GetCellRange(rowIndex, IoCol);
			range.Style = this.mainGridFXV.Styles["CellButton_Mask"];
			range = this.mainGridFXV.GetCellRange(rowIndex, (int)GRID_TYPE.colDetail);
			range.Style = this.mainGridFXV.Styles["CellButton_Mask"];
			
			// Set Parameter information Detail setting
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				// Param connection No clear
				m_UnitInfoArray[index].paramInfo.paramConnectionNo[i] = 0;
			}
			// The FXV version clears every system connection entry, however many the list holds.
			for (Int32 i = 0; i < m_UnitInfoArray[index].paramInfo.SystemConnection.Count; i++)
			{
				// System connection port 1 - 4 clear
				m_UnitInfoArray[index].paramInfo.SystemConnection[i] = 0;
			}

			// Port Count clear
			DetailRemotePasswordForm.ST_UNIT_PRAM unitInfo = m_UnitInfoArray[index];
			unitInfo.portCount = 0;
			m_UnitInfoArray[index] = unitInfo;
			// I/O No clear
			unitInfo.paramIoNo = 0;
			m_UnitInfoArray[index] = unitInfo;
			this.mainGridFXV[rowIndex, (int)GRID_TYPE.colDetail] = "";
		}

		/// <summary>
		/// Create password array (4 bytes * 8 units)
		/// </summary>
		/// <param name="newPassword"></param>
		private void CreatePasswordCode(string newPassword)
		{
			// Encodes the password into eight 32-bit words appended to m_HeaderInfo.password. Each
			// character's low byte is taken, the bytes are padded with zeros or cut at 32, and
			// each byte is XORed with its Y key byte and then reduced by its Z key byte, modulo
			// 256.
			byte[] inputData = new byte[32];
			StringBuilder ba = new StringBuilder();
			byte[] targeData = new byte[32];
			byte[] targeData2 = new byte[32];

			// Pad with null up to 256 bits
			if (newPassword.Length > 0)
			{
				// Characters beyond the 32nd are dropped, and shorter passwords are padded with
				// zero bytes, so the buffer always holds 32 bytes.
				for (Int32 i = 0; i < 32; i++)
				{
					if (i < newPassword.Length)
					{
						inputData[i] = (byte)newPassword[i];
					}
					else
					{
						// Set Zero if there is no character to set
						inputData[i] = 0x00;
					}
				}

				// Password calculation
				Int32 chkCount = 0;
				// Key strings are read as hex pairs, with byte n taken from characters 2n and 2n+1
				// of each key.
				for (Int32 i = 0; i < (m_passDataKeyY.Length) - 1; i += 2)
				{
					targeData[chkCount] = (byte)(System.Convert.ToUInt32(m_passDataKeyY.Substring(i, 2), 0x10));
					targeData2[chkCount] = (byte)(System.Convert.ToUInt32(m_passDataKeyZ.Substring(i, 2), 0x10));
					chkCount++;
				}

				// Encoded bytes are written as hex in pair-swapped order: byte 1, byte 0, byte 3,
				// byte 2 and so on. The halves of each 8-digit group are then swapped below, so
				// word k holds bytes 4k to 4k+3 read little-endian. Example: encoded bytes 41 42
				// 43 44 give "42414443", which becomes "44434241", that is 0x44434241.
				for (Int32 i = 0; i < 32; i += 2)
				{
					// (input data EOR key data) - data for subtraction

					// continuing the process -> Changing upper and lower
					inputData[i+1] = (byte)(inputData[i+1] ^ targeData[i+1]);
					inputData[i+1] = (byte)(inputData[i+1] - targeData2[i+1]);
					ba.Append(System.Convert.ToString(inputData[i+1], 0x10).PadLeft(2, '0'));

					inputData[i] = (byte)(inputData[i] ^ targeData[i]);
					inputData[i] = (byte)(inputData[i] - targeData2[i]);
					ba.Append(System.Convert.ToString(inputData[i], 0x10).PadLeft(2, '0'));
				}

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				string tmpString = "";
				// Each word takes digits 4 to 7 and then 0 to 3 of its 8-digit group; the next
				// seven words repeat this at offsets 8, 16 and so on up to 56.
				tmpString = ba.ToString().Substring(4, 4);
				tmpString += ba.ToString().Substring(0, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(12, 4);
				tmpString += ba.ToString().Substring(8, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(20, 4);
				tmpString += ba.ToString().Substring(16, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(28, 4);
				tmpString += ba.ToString().Substring(24, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(36, 4);
				tmpString += ba.ToString().Substring(32, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(44, 4);
				tmpString += ba.ToString().Substring(40, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(52, 4);
				tmpString += ba.ToString().Substring(48, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));

				// Lower 16 bits and Upper 16 bits are replaced, and hexadecimal is converted to integer
				tmpString = ba.ToString().Substring(60, 4);
				tmpString += ba.ToString().Substring(56, 4);
				m_HeaderInfo.password.Add(System.Convert.ToUInt32(tmpString, 0x10));
			}
			else
			{
				// Set blank if it is <= 0 (Output default value)
				for (Int32 i = 0; i < DataCountMax; i++)
				{
					// An empty password produces eight zero words, which DecodingPasswordCode and
					// the grid fill treat as no password.
					m_HeaderInfo.password.Add(0);
				}
			}

		}

		/// <summary>
		/// Decding password array (4 bytes * 8 units)
		/// </summary>
		private void DecodingPasswordCode()
		{
			// Reverses CreatePasswordCode. Each word is printed as 8 hex digits and its bytes
			// reversed, so 0x44434241 becomes 41 42 43 44. Then the Z key byte is added back and
			// the Y key byte XORed back. The result is read as ASCII, trailing zero bytes are
			// trimmed, and it becomes both the old and the new password.
			byte[] outputData = new byte[32];
			StringBuilder ba = new StringBuilder();
			byte[] targeData = new byte[32];
			byte[] targeData2 = new byte[32];

			string tempPass = "";

			// Convert headerinfo.password from Integer hexadecimal to 32 digit string
			for (Int32 i = 0; i < DataCountMax; i++)
			{
				// ToString ("X8") - Formatting to hexadecimal 8 digits
				ba.Append(m_HeaderInfo.password[i].ToString("X8"));
			}

			// String 32 digits, replace upper and lower-level 16 digits, convert a string character into a byte array
			string tmpString = "";
			// The four byte pairs of each 8-digit group are taken in reverse order, from digits 6,
			// 4, 2 and 0, which undoes the little-endian packing.
			for (Int32 i = 0; i < ba.Length - 1; i += 8)
			{
				tmpString = "";
				// Replace upper and lower-level 16 digits
				tmpString = ba.ToString().Substring(i + 6, 2);
				tmpString += ba.ToString().Substring(i + 4, 2);
				tmpString += ba.ToString().Substring(i + 2, 2);
				tmpString += ba.ToString().Substring(i, 2);
				tempPass += tmpString;
			}

			// Convert a string character into a byte array
			Int32 chkCount = 0;
			// 64 hex digits become 32 bytes, one per pair.
			for (Int32 i = 0; i < ba.Length - 1; i += 2)
			{
				outputData[chkCount] = (byte)(System.Convert.ToUInt32(tempPass.Substring(i, 2), 0x10));
				chkCount++;
			}

			// ba initialization
			ba = new StringBuilder();

			// Setting completion
			if (m_HeaderInfo.password[0] > 0)
			{
				Int32 chkCount2 = 0;
				for (Int32 i = 0; i < (m_passDataKeyY.Length) - 1; i += 2)
				{
					targeData[chkCount2] = (byte)(System.Convert.ToUInt32(m_passDataKeyY.Substring(i, 2), 0x10));
					targeData2[chkCount2] = (byte)(System.Convert.ToUInt32(m_passDataKeyZ.Substring(i, 2), 0x10));
					chkCount2++;
				}

				// Each step reverses the encoding: adding the Z byte undoes the subtraction, and
				// XORing with the Y byte again undoes the XOR.
				for (Int32 i = 0; i < 32; i++)
				{
					// Decryption

					// Subtraction corresponding to obtained passord code (+ addition)
					outputData[i] = (byte)(outputData[i] + targeData2[i]);
					// EOR conduct an operation
					outputData[i] = (byte)(outputData[i] ^ targeData[i]);
				}
				// Nothing is decoded when the first word is zero, and then both passwords keep
				// their initial empty values.
				m_oldPassword = Encoding.ASCII.GetString(outputData).TrimEnd('\0');
				m_newPassword = m_oldPassword;
			}

		}

		/// <summary>
		/// Returns the display name for a combo ID, or the input unchanged when the map has no
		/// entry for it.
		/// </summary>
		private string ConvertUnitIdToUnitName(string targetStringData)
		{
			if (m_UnitIdToNameMap.ContainsKey(targetStringData))
			{
				return m_UnitIdToNameMap[targetStringData];
			}
			else
			{
				return targetStringData;
			}
		}

		/// <summary>
		/// Returns the combo ID for a display name, or the name itself when the map has no entry
		/// for it.
		/// </summary>
		private string ConvertUnitNameToUnitId(string unitName)
		{
			if (m_UnitNameToIdMap.ContainsKey(unitName))
			{
				return m_UnitNameToIdMap[unitName];
			}
			else
			{
				return unitName;
			}
		}


		/// <summary>
		/// When CPU module is selected, do not display other than CPU
		/// </summary>
		private void SetGridComboList(int iRowIndex, bool bSelectCpu, int iCpuSelectRow, bool bUnSupport)
		{
			// Example: with a CPU on row 2, row 2 keeps the full list and rows 1 and 3 to 8 get
			// the CPU-selected list; with no CPU every row gets the full list. A row whose unit
			// was loaded as unsupported gets the _AddUnSupport string of the same choice. StyleNew
			// gives each cell its own style, so the column-wide list no longer applies to it.
			if (bSelectCpu)
			{
				if (iRowIndex != iCpuSelectRow)
				{
					if (bUnSupport == false)
					{
						this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataCPUSelected;
					}
					else {
						this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataCPUSelected_AddUnSupport;
					}
				}
				else
				{
					if (bUnSupport == false)
					{
						this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
					}
					else {
						this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
					}
				}
			}
			else
			{
				if (bUnSupport == false)
				{
					this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
				}
				else {
					this.mainGrid.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
				}
			}
		}

		/// <summary>
		/// When CPU module is selected, do not display other than CPU FXV object
		/// </summary>
		private void SetGridComboListFXV(int iRowIndex, bool bSelectCpu, int iCpuSelectRow, bool bUnSupport)
		{
			// FXV counterpart of SetGridComboList, applying the same four lists to mainGridFXV
			// cells.
			if (bSelectCpu)
			{
				if (iRowIndex != iCpuSelectRow)
				{
					if (bUnSupport == false)
					{
						this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataCPUSelected;
					}
					else {
						this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataCPUSelected_AddUnSupport;
					}
				}
				else
				{
					if (bUnSupport == false)
					{
						this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
					}
					else
					{
						this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
					}
				}
			}
			else
			{
				if (bUnSupport == false)
				{
					this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL;
				}
				else {
					this.mainGridFXV.GetCellRange(iRowIndex, (int)GRID_TYPE.colName).StyleNew.ComboList = m_comboBoxDataFULL_AddUnSupport;
				}
			}
		}

#region Windows Form
private System.ComponentModel.IContainer components = null;
private System.Windows.Forms.GroupBox groupBoxActiveModuleSettings;
private System.Windows.Forms.Button buttonClear;
private System.Windows.Forms.Button buttonSettingCompletion;
private System.Windows.Forms.Button buttonCancel;
private System.Windows.Forms.Label label7;
private System.Windows.Forms.Label labelAlreadySet;
private System.Windows.Forms.Label label5;
private System.Windows.Forms.Label labelNoSetting;
private System.Windows.Forms.Label labelNecessarySetting;
private System.Windows.Forms.Button buttonPassword;
private System.Windows.Forms.Panel panel1;
private System.Windows.Forms.Label label3;
private System.Windows.Forms.Label label1;
		/// <summary>
		/// Designer grid, used whenever m_functionPattern is not 1. In the FXV layout it is hidden
		/// and removed from the group box, and only mainGridFXV receives events.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid mainGrid;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container when it exists, then lets the base form dispose its
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the normal layout: a 561 by 435 client area, the grid docked inside the group box
		/// with nine rows, and the grid events wired to the non-FXV handlers. KeyPreview is set so
		/// the form's KeyPress handler sees Esc. In the FXV layout the constructor later resizes
		/// and moves these controls.
		/// </summary>
		private void InitializeComponent()
{
			this.groupBoxActiveModuleSettings = new System.Windows.Forms.GroupBox();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonSettingCompletion = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.labelAlreadySet = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.labelNoSetting = new System.Windows.Forms.Label();
			this.labelNecessarySetting = new System.Windows.Forms.Label();
			this.buttonPassword = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.mainGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.KeyPreview = true;
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RemotePasswordForm_KeyPress);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.groupBoxActiveModuleSettings.Controls.Add(this.mainGrid);
			this.groupBoxActiveModuleSettings.Location = new System.Drawing.Point(13, 54);
			this.groupBoxActiveModuleSettings.Name = "groupBoxActiveModuleSettings";
			this.groupBoxActiveModuleSettings.Size = new System.Drawing.Size(535, 204);
			this.groupBoxActiveModuleSettings.TabIndex = 1;
			this.groupBoxActiveModuleSettings.TabStop = false;
			this.buttonClear.Location = new System.Drawing.Point(304, 396);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 26);
			this.buttonClear.TabIndex = 2;
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			this.buttonSettingCompletion.Location = new System.Drawing.Point(389, 396);
			this.buttonSettingCompletion.Name = "buttonSettingCompletion";
			this.buttonSettingCompletion.Size = new System.Drawing.Size(75, 26);
			this.buttonSettingCompletion.TabIndex = 3;
			this.buttonSettingCompletion.UseVisualStyleBackColor = true;
			this.buttonSettingCompletion.Click += new System.EventHandler(this.buttonSettingCompletion_Click);
			this.buttonCancel.Location = new System.Drawing.Point(473, 396);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 26);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(538, 370);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(9, 12);
			this.label7.TabIndex = 10;
			this.labelAlreadySet.AutoSize = true;
			this.labelAlreadySet.ForeColor = System.Drawing.Color.Blue;
			this.labelAlreadySet.Location = new System.Drawing.Point(454, 370);
			this.labelAlreadySet.Name = "labelAlreadySet";
			this.labelAlreadySet.Size = new System.Drawing.Size(52, 12);
			this.labelAlreadySet.TabIndex = 9;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(433, 370);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(11, 14);
			this.label5.TabIndex = 8;
			this.labelNoSetting.AutoSize = true;
			this.labelNoSetting.ForeColor = System.Drawing.Color.Red;
			this.labelNoSetting.Location = new System.Drawing.Point(315, 370);
			this.labelNoSetting.Name = "labelNoSetting";
			this.labelNoSetting.Size = new System.Drawing.Size(41, 14);
			this.labelNoSetting.TabIndex = 7;
			this.labelNecessarySetting.AutoSize = false;
			this.labelNecessarySetting.Location = new System.Drawing.Point(160, 370);
			this.labelNecessarySetting.Name = "labelNecessarySetting";
			this.labelNecessarySetting.Size = new System.Drawing.Size(150, 20);
			this.labelNecessarySetting.TabIndex = 6;
			this.labelNecessarySetting.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.buttonPassword.ForeColor = System.Drawing.Color.Red;
			this.buttonPassword.Location = new System.Drawing.Point(13, 22);
			this.buttonPassword.Name = "buttonPassword";
			this.buttonPassword.Size = new System.Drawing.Size(104, 28);
			this.buttonPassword.TabIndex = 11;
			this.buttonPassword.UseVisualStyleBackColor = true;
			this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(13, 266);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(535, 53);
			this.panel1.TabIndex = 14;
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 12);
			this.label1.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(501, 12);
			this.label3.TabIndex = 1;
			// 
			// mainGrid
			// 
			this.mainGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.mainGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.mainGrid.AutoGenerateColumns = false;
			this.mainGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
			this.mainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainGrid.Location = new System.Drawing.Point(18, 18);
			this.mainGrid.Margin = new System.Windows.Forms.Padding(10);
			this.mainGrid.Name = "ParameterGrid";
			this.mainGrid.Rows.Count = 9;
			this.mainGrid.Rows.DefaultSize = 18;
			this.mainGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_CellButtonClick);
			this.mainGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_BeforeEdit);
			this.mainGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_AfterEdit);
			this.mainGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.OnKeyDownChk);
			this.mainGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainGrid_KeyDown);
			this.mainGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.mainGrid_StartEdit);
			this.mainGrid.Size = new System.Drawing.Size(471, 200);
			this.mainGrid.TabIndex = 5;
			this.mainGrid.ExtendLastCol = true;
			this.mainGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.mainGrid_KeyDownEdit);
			this.mainGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.mainGrid_MouseDoubleClick);
			// 
			// RemotePasswordForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(561, 435);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonPassword);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.labelAlreadySet);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.labelNoSetting);
			this.Controls.Add(this.labelNecessarySetting);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonSettingCompletion);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.groupBoxActiveModuleSettings);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemotePasswordForm";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
