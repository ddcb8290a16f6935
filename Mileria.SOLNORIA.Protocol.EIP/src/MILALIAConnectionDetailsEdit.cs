/*
 * A Windows Forms user control that shows one connection's parameters as rows of a Name/Value/Unit
 * grid, with a description pane and a defaults button. Initialize builds one row object per
 * ParamType slot, handing some rows to others that read them, and OnLoad adds their grid rows in
 * slot order, so a grid row index equals its ParamType value. Update attaches a connection to
 * every row, hides rows its enable settings exclude, and appends share-parameter rows taken from
 * the device's EDS connection entry. Grid events reach the row object stored in each grid row's
 * Tag, and edits that change data raise ChangeConnectionDetails.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Protocol.EIP.Properties;

#endregion

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// The control does little editing itself: each grid row belongs to a
    /// MILALIAConnectionDetailRow subclass that formats, parses, paints and pastes its own cells,
    /// and this class routes grid events to it and keeps the rows in step with the current
    /// connection.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class MILALIAConnectionDetailsEdit : UserControl
    {
        #region delegates

        #endregion

        #region events

        /// <summary>
        /// Raised with the edited connection after a cell edit reports a change or after defaults
        /// are applied and the grid is refreshed.
        /// </summary>
        public event EventHandler<MILALIAConnectionChangeEventArgs> ChangeConnectionDetails = default;
        #endregion

        #region Static Members

        /// <summary>
        /// Key colour passed to Bitmap.MakeTransparent in OnLoad, so pixels of exactly this RGB
        /// value in the copy and paste menu images become transparent.
        /// </summary>
        public static readonly Color MAKE_TRANSPARENT_COLOR = Color.FromArgb(0xff, 0x00, 0xff);

        #endregion

        #region Members

        #region Variables

        /// <summary>
        /// Core controller handed to message boxes and to the RPI rows; set by Initialize.
        /// </summary>
        private SOLNORIACoreCtrl m_cCoreCtrl = null;
        /// <summary>
        /// Source of the EDS file parser used by GetEDSConnectionEntry.
        /// </summary>
        private MILALIAUnitCatalogDataCtrl m_cUnitCatalogDataCtrl = null;
        /// <summary>
        /// Receives bIsEditedCopyData = true whenever a change is made, and is passed to the
        /// application-type-to-target row.
        /// </summary>
        private MILALIAConnectionListDataCtrl m_cConnectionListDataCtrl = null;
        /// <summary>
        /// Owner window for every message box this control shows.
        /// </summary>
        private IWin32Window m_cMessageOwner = null;

        /// <summary>
        /// Row objects indexed by the integer value of
        /// MILALIAConnectionEnableParamSettings.ParamType; Initialize sizes it to 59 slots, and
        /// Update, OnLoad and the key handlers walk it in index order.
        /// </summary>
        private List<MILALIAConnectionDetailRow> m_cRowList = null;

        /// <summary>
        /// Share-parameter rows keyed by parameter entry number. Update rebuilds it for each
        /// connection, and the same instance is given to the configuration-instance and two
        /// instance-id rows, so it is cleared in place rather than replaced.
        /// </summary>
        private Dictionary<int, MILALIAConnectionDetailRowShareParam> m_cShareParamRowDictionary = null;
        /// <summary>
        /// Connection shown after the last successful Update; used to skip repeated updates and as
        /// the target of the defaults button.
        /// </summary>
        private MILALIAConnectionData m_cCurrentConnectionData = null;

        /// <summary>
        /// Row selected when the selection last changed; the timer tick compares it with the
        /// current selection before refreshing the description.
        /// </summary>
        private MILALIAConnectionDetailRow m_cPrevSelectedRow = null;
        /// <summary>
        /// Row whose description is in the text box, or null; UpdateDescription rewrites the text
        /// only when asked for a different row.
        /// </summary>
        private MILALIAConnectionDetailRow m_cCurrentDescriptionTarget = null;

        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Only creates the designer controls; Initialize must be called before the control loads,
        /// because OnLoad reads the row list that Initialize creates.
        /// </summary>
        public MILALIAConnectionDetailsEdit()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Checks the four dependencies, stores them, and builds every detail row object in the
        /// slot of its ParamType. Returns INVALID_ARGS if any argument is null, SYSTEM_ERROR if
        /// construction throws, otherwise SUCCESS.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public uint Initialize(SOLNORIACoreCtrl cCoreCtrl, MILALIAUnitCatalogDataCtrl cUnitCatalogDataCtrl, MILALIAConnectionListDataCtrl cConnectionListDataCtrl, IWin32Window cMessageOwner)
        {
            try {
                // All four are required: the rows created below and the message boxes shown later
                // use them without further null checks.
                if ((cCoreCtrl is null) || (cUnitCatalogDataCtrl is null) || (cConnectionListDataCtrl is null) || cMessageOwner is null)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                this.m_cCoreCtrl = cCoreCtrl;
                this.m_cUnitCatalogDataCtrl = cUnitCatalogDataCtrl;
                this.m_cConnectionListDataCtrl = cConnectionListDataCtrl;
                this.m_cMessageOwner = cMessageOwner;

                // Created before the rows because three of them receive this dictionary instance
                // in their constructors.
                this.m_cShareParamRowDictionary = new Dictionary<int, MILALIAConnectionDetailRowShareParam>();
                // Filling the list with 59 nulls lets the assignments below use the list indexer
                // by ParamType in any order; indexing an empty list would throw.
                this.m_cRowList = new List<MILALIAConnectionDetailRow>(59);
                this.m_cRowList.AddRange(Enumerable.Repeat<MILALIAConnectionDetailRow>(null, 59));

                // Sorting is turned off so the grid row order stays the ParamType order that
                // ChangeSelectedDetailCell relies on when it scrolls by row index.
                foreach (DataGridViewColumn cDataGridViewColumn in this.m_cConnectionDetailsDataGridView.Columns)
                {
                    cDataGridViewColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                this.m_cConnectionDetailsDataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // ================
                // Connection Name
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_001_CONNECTION_NAME] =
                    new MILALIAConnectionDetailRowConnectionName
                        (this.m_cConnectionDetailsDataGridView);
                // ================
                // Application Type
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_002_APPLICATION_TYPE] =
                    new MILALIAConnectionDetailRowApplicationType
                        (this.m_cConnectionDetailsDataGridView);
                    // A fixed row shows constant name, value, unit and description text instead of
                    // reading the connection data.
                    this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_003_APPLICATION_TYPE] =
                        new MILALIAConnectionDetailRowFixedRow
                            (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_APPLICATION_TYPE,
                            Resources.CONNECTION_DETAIL_VALUE_APPLICATION_TYPE_VALUE_INPUT_ONLY,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_APPLICATION_TYPE_2);
                        // Kept in a local because the O-T data size and O-T instance id rows later
                        // read it.
                        var cApplicationTypeToTarget = new MILALIAConnectionDetailRowApplicationTypeToTarget
                            (this.m_cConnectionDetailsDataGridView, this.m_cConnectionListDataCtrl, this.m_cCoreCtrl, this.m_cMessageOwner);
                        this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_073_APPLICATION_TYPE] =
                            cApplicationTypeToTarget;
                        // Connection number row is shared with two instance id rows created
                        // further down.
                        var cConnectionNo = new MILALIAConnectionDetailRowConnectionNo(m_cConnectionDetailsDataGridView);
                        this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_004_CONNECTION_NO] =
                            cConnectionNo;
                        // The port row is passed to the link address row that follows, which reads
                        // it.
                        var cPort = new MILALIAConnectionDetailRowPort(this.m_cConnectionDetailsDataGridView);
                        this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_066_PORT] = cPort;

                // ================
                // Link Address
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_067_LINK_ADDRESS] =
                    new MILALIAConnectionDetailRowLinkAddress
                        (this.m_cConnectionDetailsDataGridView, cPort);
                // ================
                // Comm Method
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_008_COMMUNICATION_METHOD] =
                    new MILALIAConnectionDetailRowCommunicationMethod
                        (this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_068_COMMUNICATION_METHOD] =
                    new MILALIAConnectionDetailRowFixedRow
                        (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_COMM_METHOD,
                            Resources.CONNECTION_DETAIL_VALUE_COMM_METHOD_MESSAGE,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_3);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_009_COMMUNICATION_METHOD] =
                    new MILALIAConnectionDetailRowFixedRow
                        (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_COMM_METHOD,
                            Resources.CONNECTION_DETAIL_VALUE_COMM_METHOD_INSTANCE,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_2);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_070_COMMUNICATION_METHOD] =
                    new MILALIAConnectionDetailRowFixedRow
                        (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_COMM_METHOD,
                            Resources.CONNECTION_DETAIL_VALUE_COMM_METHOD_TAG,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_COMM_METHOD_4);
                // ================
                // Service
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_060_SERVICE] =
                    new MILALIAConnectionDetailRowService_1
                        (this.m_cConnectionDetailsDataGridView);
                // Kept in a local so the second size row can read the service it depends on.
                var cService_2 = new MILALIAConnectionDetailRowService_2
                    (this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_010_SERVICE] = cService_2;

                // ================
                // Datatype
                // ================
                var cDataType = new MILALIAConnectionDetailRowDatatype
                    (this.m_cConnectionDetailsDataGridView);
                // The data type row is read by both size rows below.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_013_DATATYPE] = cDataType;

                // ================
                // Tag
                // ================
                var cTag = new MILALIAConnectionDetailRowTag
                    (this.m_cConnectionDetailsDataGridView);
                // The tag row is read by the tag size row and the second size row.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_025_TAG] = cTag;
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_059_TAG_SIZE] =
                    new MILALIAConnectionDetailRowTagSize
                        (this.m_cConnectionDetailsDataGridView, cTag);

                // ================
                // Data Size
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_016_DATA_SIZE] =
                    new MILALIAConnectionDetailRowDataSize_1
                        (this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_065_DATA_SIZE] =
                    new MILALIAConnectionDetailRowDataSize_4
                        (this.m_cConnectionDetailsDataGridView);

                // ================
                // Large Forward Open
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_072_LARGE_FOWARD_OPEN] =
                    new MILALIAConnectionDetailRowLargeForwardOpen(this.m_cConnectionDetailsDataGridView);

                // Both size rows take cDataType; the second also reads the service and tag rows
                // created above.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_017_SIZE] =
                    new MILALIAConnectionDetailRowSize_1(this.m_cConnectionDetailsDataGridView, cDataType);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_015_SIZE] =
                    new MILALIAConnectionDetailRowSize_2
                        (this.m_cConnectionDetailsDataGridView, cDataType, cService_2, cTag);
                
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_019_COMMENT] =
                    new MILALIAConnectionDetailRowComment(this.m_cConnectionDetailsDataGridView);
                //--Triger
                var cTriggerType_1 = new MILALIAConnectionDetailRowTriggerType_1
                    (this.m_cConnectionDetailsDataGridView);
                // Trigger type row is held in a local so the inhibit time mode row can read it.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_033_TRIGGER_TYPE] =
                    (cTriggerType_1);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_064_TRIGGER_TYPE] =
                    (new MILALIAConnectionDetailRowTriggerType_3
                        (this.m_cConnectionDetailsDataGridView));

                // ================
                // RPI
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_047_RPI] =
                    new MILALIAConnectionDetailRowRPI_2
                        (this.m_cConnectionDetailsDataGridView, this.m_cCoreCtrl, this.m_cMessageOwner);
                // The inhibit time row below reads this mode row together with cRPI_3.
                var cInhibitTimeMode = new MILALIAConnectionDetailRowInhibitTimeMode
                    (this.m_cConnectionDetailsDataGridView, cTriggerType_1);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_021_INHIBIT_TIME_MODE] =
                    cInhibitTimeMode;
                // cRPI_3 fills the PT_046_OT_RPI slot further down and is also read by the inhibit
                // time row, so one object backs both uses.
                var cRPI_3 = new MILALIAConnectionDetailRowRPI_3
                    (this.m_cConnectionDetailsDataGridView, this.m_cCoreCtrl, this.m_cMessageOwner);
                // Inhibit time depends on the mode row and the O-T RPI row created just above.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_022_INHIBIT_TIME] =
                    new MILALIAConnectionDetailRowInhibitTime
                        (this.m_cConnectionDetailsDataGridView, cInhibitTimeMode, cRPI_3);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_023_TIME_OUT_MULTIPLIER] =
                    new MILALIAConnectionDetailRowTimeOutMultiplier
                        (this.m_cConnectionDetailsDataGridView);

                // ================
                // Configuration
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_024_CONFIGURATION_INSTANCE] =
                    new MILALIAConnectionDetailRowConfigurationInstance
                        (this.m_cConnectionDetailsDataGridView, this.m_cShareParamRowDictionary);
                // ================
                // Target
                // ================
                // OT
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_061_CLASS_ID] =
                    new MILALIAConnectionDetailRowClassID(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_062_INSTANCE_ID] =
                    new MILALIAConnectionDetailRowInstanceID_3(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_063_ATTRIBUTE_ID] =
                    new MILALIAConnectionDetailRowAttributeID(this.m_cConnectionDetailsDataGridView);
                // TO
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_071_INSTANCE_ID] =
                    new MILALIAConnectionDetailRowInstanceID_4
                        (this.m_cConnectionDetailsDataGridView, cConnectionNo);

                // ================
                // Direct
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_078_CATEGORY_OT_INPUT] =
                    new MILALIAConnectionDetailRowCategory
                        (this.m_cConnectionDetailsDataGridView, Resources.CONNECTION_DETAIL_NAME_CATEGORY_OT_INPUT);
                // These two O-T rows read the application type row stored in
                // cApplicationTypeToTarget.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_074_OT_DATA_SIZE] =
                    new MILALIAConnectionDetailRowDataSize_5
                        (this.m_cConnectionDetailsDataGridView, cApplicationTypeToTarget);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_075_OT_INSTANCE_ID] =
                    new MILALIAConnectionDetailRowInstanceID_5
                        (this.m_cConnectionDetailsDataGridView, cConnectionNo, cApplicationTypeToTarget);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_026_CATEGORY_TO] =
                    new MILALIAConnectionDetailRowCategory
                        (this.m_cConnectionDetailsDataGridView, Resources.CONNECTION_DETAIL_NAME_CATEGORY_TO);
                // ================
                // Rack
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_029_TO_CONNECTION_TYPE] =
                    new MILALIAConnectionDetailRowTOConnectionType(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_031_TO_REALTIME_FORMAT] =
                    new MILALIAConnectionDetailRowTORealtimeFormat(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_027_TO_DATA_SIZE] =
                    new MILALIAConnectionDetailRowDataSize_2(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_032_TO_PRIORITY] =
                    new MILALIAConnectionDetailRowPriority_1(this.m_cConnectionDetailsDataGridView);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_034_TO_RPI] =
                    new MILALIAConnectionDetailRowRPI_1
                        (this.m_cConnectionDetailsDataGridView, this.m_cCoreCtrl, this.m_cMessageOwner);
                // The instance id rows for configuration, T-O and O-T receive the share-parameter
                // dictionary that Update fills.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_036_TO_INSTANCE_ID] =
                    new MILALIAConnectionDetailRowInstanceID_1
                        (this.m_cConnectionDetailsDataGridView, this.m_cShareParamRowDictionary);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_037_CATEGORY_OT] =
                    new MILALIAConnectionDetailRowCategory
                        (this.m_cConnectionDetailsDataGridView, Resources.CONNECTION_DETAIL_NAME_CATEGORY_OT);
                    this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_040_OT_CONNECTION_TYPE] =
                        new MILALIAConnectionDetailRowFixedRow
                            (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_OT_CONNECTION_TYPE,
                            Resources.CONNECTION_DETAIL_VALUE_CONNECTION_TYPE_P2P,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_OT_CONNECTION_TYPE_1);
                    this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_043_OT_REALTIME_FORMAT] =
                        new MILALIAConnectionDetailRowOTRealtimeFormat(this.m_cConnectionDetailsDataGridView);
                    this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_069_OT_REALTIME_FORMAT] =
                        new MILALIAConnectionDetailRowFixedRow
                            (this.m_cConnectionDetailsDataGridView,
                            Resources.CONNECTION_DETAIL_NAME_REALTIMEFORMAT,
                            Resources.CONNECTION_DETAIL_VALUE_REALTIMEFORMAT_HEARTBEAT,
                            Resources.CONNECTION_DETAIL_UNIT_NONE,
                            Resources.CONNECTION_DETAIL_DESCRIPTION_REALTIMEFORMAT_4);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_038_OT_DATA_SIZE] =
                    new MILALIAConnectionDetailRowDataSize_3(this.m_cConnectionDetailsDataGridView);
                    var cPriority_2 = new MILALIAConnectionDetailRowPriority_2(m_cConnectionDetailsDataGridView);
                    this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_044_OT_PRIORITY] =
                        cPriority_2;
                // Same RPI object that was passed to the inhibit time row, placed in its own slot
                // here.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_046_OT_RPI] = cRPI_3;
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_048_OT_INSTANCE_ID] =
                    new MILALIAConnectionDetailRowInstanceID_2
                        (this.m_cConnectionDetailsDataGridView, this.m_cShareParamRowDictionary);

                // ================
                // Check
                // ================
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_049_CATEGORY_ID_CHECK] =
                    new MILALIAConnectionDetailRowCategory
                        (this.m_cConnectionDetailsDataGridView, Resources.CONNECTION_DETAIL_NAME_CATEGORY_ID_CHECK_RULE);
                // The check rows are generic: each gets a name, a description, a getter and setter
                // for one boolean flag of the connection data, and a function returning its
                // default. The identity check rows below also read this check mode row.
                var cCheckMode = new MILALIAConnectionDetailRowCheckMode
                    (this.m_cConnectionDetailsDataGridView,
                    Resources.CONNECTION_DETAIL_NAME_CHECK_MODE,
                    Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_MODE_1,
                    cData => cData.bCheckMode,
                    (cData, bValue) => cData.bCheckMode = bValue,
                    MILALIAConnectionDefaultValueManager.GetCheckModeDefault);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_050_CHECK_MODE] = cCheckMode;
                // Vendor code, product code and major and minor revision checks reuse one row
                // class with different flag accessors and defaults, each reading cCheckMode.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_052_CHECK_VENDOR_CODE] =
                    new MILALIAConnectionDetailRowCheckIdentity
                        (this.m_cConnectionDetailsDataGridView,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_VENDOR_CODE,
                        Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_VENDOR_CODE_1,
                        cData => cData.bCheckVendorCode,
                        (cData, bValue) =>
                            cData.bCheckVendorCode = bValue,
                        MILALIAConnectionDefaultValueManager.GetCheckVendorCodeDefault,
                        cCheckMode);
                // The product type check uses its own class but also reads the check mode row.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_053_CHECK_PROD_TYPE] =
                    new MILALIAConnectionDetailRowCheckModeCheckProdType(this.m_cConnectionDetailsDataGridView, cCheckMode);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_054_CHECK_PROD_CODE] =
                    new MILALIAConnectionDetailRowCheckIdentity
                        (this.m_cConnectionDetailsDataGridView,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_PROD_CODE,
                        Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_PROD_CODE_1,
                        cData => cData.bCheckProdCode,
                        (cData, bValue) =>
                            cData.bCheckProdCode = bValue,
                        MILALIAConnectionDefaultValueManager.GetCheckProdCodeDefault,
                        cCheckMode);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_055_CHECK_MAJOR_REVISION] =
                    new MILALIAConnectionDetailRowCheckIdentity
                        (this.m_cConnectionDetailsDataGridView,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_MAJOR_REVISION,
                        Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_MAJOR_REVISION_1,
                        cData => cData.bCheckMajorRevision,
                        (cData, bValue) =>
                            cData.bCheckMajorRevision = bValue,
                        MILALIAConnectionDefaultValueManager.GetCheckMajorRevisionDefault,
                        cCheckMode);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_056_CHECK_MINOR_REVISION] =
                    new MILALIAConnectionDetailRowCheckIdentity
                        (this.m_cConnectionDetailsDataGridView,
                        Resources.CONNECTION_DETAIL_NAME_CHECK_MINOR_REVISION,
                        Resources.CONNECTION_DETAIL_DESCRIPTION_CHECK_MINOR_REVISION_1,
                        cData => cData.bCheckMinorRevision,
                        (cData, bValue) =>
                            cData.bCheckMinorRevision = bValue,
                        MILALIAConnectionDefaultValueManager.GetCheckMinorRevisionDefault,
                        cCheckMode);
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_057_CATEGORY_SHARE_PARAM] =
                    new MILALIAConnectionDetailRowCategory
                        (this.m_cConnectionDetailsDataGridView, Resources.CONNECTION_DETAIL_NAME_CATEGORY_CONFIGURATION_SETTING);
            } catch {
                // Any exception while building rows is reported as SYSTEM_ERROR; fields assigned
                // before the failure keep their new values.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// The body is empty, so calling it has no effect.
        /// </summary>
        public void Terminate()
        {
        }

        /// <summary>
        /// Shows cConnectionData, or clears the grid when it is null. Returns PARSE_ERROR when the
        /// device's EDS file cannot be parsed, SYSTEM_ERROR for other failures, SUCCESS otherwise.
        /// Must run after Initialize, which fills the row list this reads.
        /// </summary>
        public uint Update(MILALIAConnectionData cConnectionData, bool bForceUpdate)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                ConnectionEntry cConnectionEntry = null;
                EDSFileParser cParser = null;
                // Same object and no force flag means nothing to redo. Callers that changed the
                // same object's contents pass bForceUpdate, as the defaults button does.
                if ((this.m_cCurrentConnectionData == cConnectionData) && !bForceUpdate)
                {
                    return SOLNORIAReturnCode.SUCCESS;
                }
                // Update Share parameter
                uiReturn = this.RemoveShareParamFromGrid();
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                // The share rows of the previous connection were removed just above, so
                // AddShareParamToGrid starts from an empty dictionary.
                MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting;
                MILALIAConnectionDetailRow cRow;
                // With no connection the defaults button is disabled and the empty enable setting
                // is used, which the loop below uses for every row's visibility.
                if (cConnectionData == null)
                {
                    this.m_cDefaultButton.Enabled = false;
                    cEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;
                    cConnectionEntry = null;
                }
                else
                {
                    this.m_cDefaultButton.Enabled = true;
                    cEnableParamSetting = cConnectionData.cEnableParamSetting;
                    // A PARSE_ERROR is passed on unchanged so the caller can show a
                    // device-specific message; other failures collapse to SYSTEM_ERROR.
                    uiReturn = this.GetEDSConnectionEntry(cConnectionData, out cConnectionEntry, out cParser);
                    if (SOLNORIAReturnCode.PARSE_ERROR == uiReturn)
                    {
                        return SOLNORIAReturnCode.PARSE_ERROR;
                    }
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // A connection without an entry number yields no entry, so no share rows are
                    // added.
                    if (cConnectionEntry != null)
                    {
                        uiReturn = this.AddShareParamToGrid(cConnectionEntry);
                        if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                        {
                            return SOLNORIAReturnCode.SYSTEM_ERROR;
                        }
                    }
                }

                // Clear Description
                uiReturn = UpdateDescription(null);
                // Clearing the description first resets m_cCurrentDescriptionTarget to null, so
                // the later UpdateDescription call reloads the text even when the same row stays
                // selected and its description depends on the new data.
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Each row is shown or hidden by its index in the enable setting and then attached
                // to the connection, entry and parser; the first failing Attach stops the update
                // with SYSTEM_ERROR.
                for (int i = 0; i < this.m_cRowList.Count; i++)
                {
                    this.m_cRowList[i].cDataGridViewRow.Visible = cEnableParamSetting.IsEnable(i);
                    uiReturn = this.m_cRowList[i].Attach(cConnectionData, cConnectionEntry, cParser);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // The share-parameter category header is visible only when at least one share row
                // was added for this connection.
                this.m_cRowList[(int) MILALIAConnectionEnableParamSettings.ParamType.PT_057_CATEGORY_SHARE_PARAM]
                    .cDataGridViewRow.Visible = this.m_cShareParamRowDictionary.Count != 0;
                // Share rows are not in the enable setting, so they are made visible
                // unconditionally before being attached.
                foreach (var cPair in this.m_cShareParamRowDictionary)
                {
                    cPair.Value.cDataGridViewRow.Visible = true;
                    uiReturn = cPair.Value.Attach(cConnectionData, cConnectionEntry, cParser);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }

                // Without a connection no description is shown; otherwise the selected row is used
                // unless the new visibility hid it.
                if (null == cConnectionData)
                {
                    cRow = null;
                }
                else
                {
                    // Update row information
                    uiReturn = GetSelectionRow(out cRow);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // A selection left on a row that is now hidden shows no description.
                    if ((cRow != null) && !cRow.cDataGridViewRow.Visible)
                    {
                        cRow = null;
                    }
                }

                uiReturn = UpdateDescription(cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Stored only after every step succeeded, so after a failure the next call with
                // the same object is not skipped.
                this.m_cCurrentConnectionData = cConnectionData;
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Moves the grid's current cell to the given column of the row for a ParamType and focuses
        /// the grid. Out-of-range input returns SYSTEM_ERROR; a hidden row returns SUCCESS without
        /// moving anything.
        /// </summary>
        public uint ChangeSelectedDetailCell(MILALIAConnectionEnableParamSettings.ParamType row, int cDetailColumn)
        {
            try {
                // Only the 59 fixed slots are accepted; share-parameter rows cannot be reached
                // through this method.
                if ((int) row < 0 || (int) row >= 59)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // Column index must exist in that row; the grid has three columns, Name, Value and
                // Unit.
                if ((cDetailColumn < 0)
                    || (cDetailColumn >= this.m_cRowList[(int) row].cDataGridViewRow.Cells.Count))
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (this.m_cRowList[(int) row].cDataGridViewRow.Visible)
                {
                    // Scrolls only when the row is off screen, so a visible row does not jump to
                    // the top.
                    if (!this.m_cRowList[(int) row].cDataGridViewRow.Displayed)
                    {
                        // Uses the ParamType value as the grid row index, which holds because
                        // OnLoad added the rows in slot order and share rows come after them.
                        this.m_cConnectionDetailsDataGridView.FirstDisplayedScrollingRowIndex = (int) row;
                    }
                    this.m_cConnectionDetailsDataGridView.CurrentCell =
                        this.m_cRowList[(int) row].cDataGridViewRow.Cells[cDetailColumn];
                    this.m_cConnectionDetailsDataGridView.Focus();
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets the copy and paste menu text and images, then gives every fixed row the context
        /// menu and adds the rows to the grid in slot order. Throws if Initialize has not run,
        /// because m_cRowList is still null.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // The images come from the shared resources; MakeTransparent changes the bitmap object
            // returned here.
            Image cCopyImage = Mileria.SOLNORIA.Common.Properties.Resources.COPY_BMP;
            ((Bitmap) cCopyImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);
            Image cPasteImage = Mileria.SOLNORIA.Common.Properties.Resources.PASTE_BMP;
            ((Bitmap) cPasteImage).MakeTransparent(MAKE_TRANSPARENT_COLOR);
            this.m_cDetailCopyToolStripMenuItem.Text = Resources.CONTEXTSTRIPMENUITEMCOPY;
            this.m_cDetailCopyToolStripMenuItem.Image = cCopyImage;
            this.m_cDetailPasteToolStripMenuItem.Text = Resources.CONTEXTSTRIPMENUITEMPASTE;
            this.m_cDetailPasteToolStripMenuItem.Image = cPasteImage;
            // Rows are collected from m_cRowList in index order, which fixes the grid index of
            // each row to its ParamType value.
            DataGridViewRow[] cRows =
                this.m_cRowList.Select(value => value.cDataGridViewRow).ToArray();
            foreach (DataGridViewRow cRow in cRows)
            {
                cRow.ContextMenuStrip = this.m_cDetailContextMenuStrip;
            }
            // Share-parameter rows are added later by AddShareParamToGrid, so they always follow
            // these rows.
            this.m_cConnectionDetailsDataGridView.Rows.AddRange(cRows);
        }

        /// <summary>
        /// Asks for confirmation, writes the EDS default values into the current connection,
        /// refreshes the grid with a forced Update and raises ChangeConnectionDetails. Failures
        /// after the confirmation show a message.
        /// </summary>
        private void OnClickDefaultButton(object sender, EventArgs e)
        {
            try {
                uint uiReturn;
                // Anything but Yes leaves the connection unchanged.
                DialogResult cResult =
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010008);
                if (DialogResult.Yes != cResult)
                {
                    return;
                }
                this.SuspendLayout();
                // With no connection shown nothing is reset; the button is also disabled in that
                // state by Update.
                if (this.m_cCurrentConnectionData != null)
                {
                    EDSFileParser cParser;
                    ConnectionEntry cConnectionEntry;
                    // The entry is read again here rather than cached, because defaults come from
                    // the EDS connection entry of this connection.
                    uiReturn = this.GetEDSConnectionEntry(this.m_cCurrentConnectionData, out cConnectionEntry, out cParser);
                    // A parse failure names the device through its unit name, vendor code, product
                    // type, product code and major revision.
                    if (SOLNORIAReturnCode.PARSE_ERROR == uiReturn)
                    {
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, MILALIAMessageID.MSGID_00060007,
                            this.m_cCurrentConnectionData.cOwnerStation.cUnitCatalogData.strUnitName,
                            this.m_cCurrentConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.VendCode,
                            this.m_cCurrentConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdType,
                            this.m_cCurrentConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdCode,
                            this.m_cCurrentConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo.MajRev);
                        return;
                    }
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    // The defaults are written into the shown connection object itself.
                    uiReturn = MILALIAConnectionDefaultValueManager.SetDefaultValue(cConnectionEntry,
                        this.m_cCurrentConnectionData);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        // After a failed reset the grid is cleared with a forced null update so it
                        // does not show partly changed data.
                        this.Update(null, true);
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    // The data was changed, so the list controller is marked as edited before the
                    // refresh.
                    this.m_cConnectionListDataCtrl.bIsEditedCopyData = true;
                    MILALIAConnectionData cChangedConnection = this.m_cCurrentConnectionData;
                    // Forced, because the object is the same one already shown and a normal Update
                    // would return at once.
                    uiReturn = this.Update(cChangedConnection, true);
                    if (SOLNORIAReturnCode.PARSE_ERROR == uiReturn)
                    {
                        this.Update(null, true);
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, MILALIAMessageID.MSGID_00060007,
                            cChangedConnection.cOwnerStation.cUnitCatalogData.strUnitName,
                            cChangedConnection.cOwnerStation.cUnitCatalogData.DeviceInfo.VendCode,
                            cChangedConnection.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdType,
                            cChangedConnection.cOwnerStation.cUnitCatalogData.DeviceInfo.ProdCode,
                            cChangedConnection.cOwnerStation.cUnitCatalogData.DeviceInfo.MajRev);
                        return;
                    }
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        this.Update(null, true);
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    // Raised only after the refresh succeeded, with the connection whose values
                    // were replaced.
                    var cArgs = new MILALIAConnectionChangeEventArgs(cChangedConnection);
                    this.ChangeConnectionDetails(this, cArgs);
                }
            } catch {
                this.Update(null, true);
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            } finally {
                this.ResumeLayout();
            }
        }
        #region Descripgion

        /// <summary>
        /// Suppresses plain Enter in the read-only description box; KeyData includes modifiers, so
        /// Shift+Enter and other combinations are not matched.
        /// </summary>
        private void OnDescriptionRichTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try {
                // Eat enter key
                if (Keys.Return == e.KeyData)
                {
                    // SuppressKeyPress stops both the KeyPress and the key reaching the control.
                    e.SuppressKeyPress = true;
                }
            } catch {
            }
        }
        #endregion Description
        #region Detail

        /// <summary>
        /// Passes a changed value to the row that owns it. A row without attached connection data
        /// is ignored; when the row reports a real change, the list controller is marked edited and
        /// ChangeConnectionDetails is raised.
        /// </summary>
        private void OnDetailCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, e.RowIndex, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // A header event (negative row index) yields a null row and is ignored here.
                if (cRow != null && cRow.cCurrentConnectionData != null)
                {
                    bool bChanged = true;
                    uiReturn = cRow.OnCellValueChanged(cDataGridView, e, out bChanged);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    // Rows report through bChanged whether the edit changed the data, so an
                    // unchanged edit raises no event.
                    if (bChanged)
                    {
                        this.m_cConnectionListDataCtrl.bIsEditedCopyData = true;
                        var cArgs = new MILALIAConnectionChangeEventArgs(cRow.cCurrentConnectionData);
                        this.ChangeConnectionDetails(this, cArgs);
                    }
                }
            } catch {
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// Handles grid keys: Ctrl+PageUp and Ctrl+PageDown jump to the first or last visible fixed
        /// row in the current column, Ctrl+C and Ctrl+V copy and paste, and other keys go to the
        /// current row. Exceptions are swallowed.
        /// </summary>
        private void OnDetailKeyDown(object sender, KeyEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                switch (e.KeyData) {
                    // Find walks m_cRowList in slot order, which matches grid order, so the first
                    // visible entry is the topmost visible fixed row.
                    case Keys.PageUp | Keys.Control:
                        this.m_cConnectionDetailsDataGridView.ClearSelection();
                        MILALIAConnectionDetailRow cTopSelectRow =
                            this.m_cRowList.Find(item => item.cDataGridViewRow.Visible);
                        if (cTopSelectRow != null)
                        {
                            this.m_cConnectionDetailsDataGridView.CurrentCell =
                                this.m_cConnectionDetailsDataGridView[this.m_cConnectionDetailsDataGridView.CurrentCell.ColumnIndex,
                                    cTopSelectRow.cDataGridViewRow.Index];
                        }
                        break;

                    // FindLast searches only m_cRowList, so share-parameter rows at the bottom of
                    // the grid are not the target.
                    case Keys.PageDown | Keys.Control:
                        this.m_cConnectionDetailsDataGridView.ClearSelection();
                        MILALIAConnectionDetailRow cBottomSelectRow =
                            this.m_cRowList.FindLast(item => item.cDataGridViewRow.Visible);
                        if (cBottomSelectRow != null)
                        {
                            this.m_cConnectionDetailsDataGridView.CurrentCell =
                                this.m_cConnectionDetailsDataGridView[this.m_cConnectionDetailsDataGridView.CurrentCell.ColumnIndex,
                                    cBottomSelectRow.cDataGridViewRow.Index];
                        }
                        break;

                    // The grid's own clipboard copy is disabled in the designer, so these keys are
                    // the copy and paste path besides the context menu.
                    case Keys.C | Keys.Control:
                        this.OnDetailCopy();
                        break;

                    case Keys.V | Keys.Control:
                        this.OnDetailPaste();
                        break;

                    // Other keys are forwarded to the row under the current cell, only when that
                    // row has connection data attached.
                    default:
                        uiReturn = this.GetRowFromDetailEvent(sender, out cDataGridView, out cRow);
                        if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                        {
                            return;
                        }
                        if (cRow != null && cRow.cCurrentConnectionData != null)
                        {
                            uiReturn = cRow.OnKeyDown(cDataGridView, e);
                        }
                        break;
                }
            } catch {
            }
        }

        #region ContextMenu

        /// <summary>
        /// Context menu entry for the same copy path as Ctrl+C.
        /// </summary>
        private void OnDetailCopyMenuClick(object sender, EventArgs e)
        {
            this.OnDetailCopy();
        }

        /// <summary>
        /// Context menu entry for the same paste path as Ctrl+V.
        /// </summary>
        private void OnDetailPasteMenuClick(object sender, EventArgs e)
        {
            this.OnDetailPaste();
        }

        #region Copy & Paste

        // ---------------------------------------------------------------------
        private void OnDetailCopy()
        {
            // Copies the displayed text of the selected rectangle to the clipboard, skipping
            // hidden rows. A selection that is not a full rectangle of visible cells is refused
            // with a message instead.
            try {
                // Check abnormal range select
                bool bAbnormal = false;
                if (SOLNORIAReturnCode.SUCCESS != this.IsAbnormalRangeSelect(out bAbnormal))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // Empty selections and ragged multi-cell selections are both rejected here; see
                // IsAbnormalRangeSelect.
                if (bAbnormal)
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }
                // Get copy range data
                List<List<string>> cLineList = null;
                // GetDataTable yields one list of strings per visible row in the selection's
                // bounding box.
                if (SOLNORIAReturnCode.SUCCESS != GetDataTable(out cLineList))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // Set clipboard
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.SetClipbordText(cLineList))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
            } catch {
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        // ---------------------------------------------------------------------
        private void OnDetailPaste()
        {
            try {
                // Layout is suspended for the whole paste and resumed in the finally block,
                // including on the early returns.
                this.SuspendLayout();
                // Validate copy mode
                bool bAbnormal = false;
                if (SOLNORIAReturnCode.SUCCESS != this.IsAbnormalRangeSelect(out bAbnormal))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                if (bAbnormal)
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010006);
                    return;
                }
                // Get clipboard
                List<List<string>> cLineList = null;
                if (SOLNORIAReturnCode.SUCCESS != SOLNORIAClipbordTextConverter.GetClipbordText(out cLineList))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // A null list means there is nothing to paste and no message is shown.
                if (cLineList == null)
                {
                    return;
                }
                int iLeft = 0;
                int iTop = 0;
                int iRight = 0;
                int iBottom = 0;
                // Only the top-left corner of the selection is used as the paste origin; the
                // clipboard block decides the size.
                if (SOLNORIAReturnCode.SUCCESS != this.GetSelectedCellsRange(out iLeft, out iTop, out iRight, out iBottom))
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                // One viewer collects messages from every Paste call so they can be shown together
                // afterwards.
                var cMessageViewer = new MILALIAMessageViewer(this.m_cCoreCtrl);
                // iCount walks grid row indices starting at the selection's top row.
                int iCount = iTop;
                int iFirstSelectedCol = iLeft;
                int iLastSelectedCol = iLeft;
                int iLastSelectedRow = iTop;
                int iPastedLastSelectedCol = iLeft;
                int iPastedLastSelectedRow = iTop;
                int iErrorCol = iLeft;
                int iErrorRow = iTop;
                bool bIsRightEdgeCell = false;
                // Row count is read once; the paste adds or removes no rows.
                int iRowCount = this.m_cConnectionDetailsDataGridView.Rows.Count;
                for (int i = 0; i < cLineList.Count; i++) {
                    // 非表示行はスキップする
                    while (iCount < iRowCount && !this.m_cConnectionDetailsDataGridView.Rows[iCount].Visible) {
                        iCount++;
                    }
                    // 貼り付け先の行がなくなったらループ終了
                    if (this.m_cConnectionDetailsDataGridView.Rows.Count <= iCount)
                    {
                        break;
                    }
                    // Every grid row's Tag must hold its MILALIAConnectionDetailRow. The same cast
                    // is used in GetSelectionRow and GetRowFromDetailEvent.
                    var cDetailRow = (MILALIAConnectionDetailRow) m_cConnectionDetailsDataGridView.Rows[iCount].Tag;
                    // Cells go left to right from the origin column; values past the last grid
                    // column are dropped.
                    for (int ii = 0; ii < cLineList[i].Count; ii++)
                    {
                        int iCol = iLeft + ii;
                        if (this.m_cConnectionDetailsDataGridView.Columns.Count <= iCol)
                        {
                            break;
                        }

                        // A failing Paste adds a generic message and the loop carries on with the
                        // next cell.
                        if (SOLNORIAReturnCode.SUCCESS != cDetailRow.Paste(iCol, cLineList[i][ii], cMessageViewer, out bIsRightEdgeCell))
                        {
                            cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010004);
                        }
                        // A row that reports bIsRightEdgeCell ends the whole paste, and that cell
                        // becomes the selection.
                        if (bIsRightEdgeCell)
                        {
                            iErrorCol = iCol;
                            break;
                        }
                        // Keeps the rightmost column written so far for the selection shown
                        // afterwards.
                        iLastSelectedCol = iLastSelectedCol < iCol ? iCol : iLastSelectedCol;
                    }
                    if (bIsRightEdgeCell)
                    {
                        iErrorRow = iCount;
                        break;
                    }
                    // Records the last row that finished pasting, then moves down one row.
                    iPastedLastSelectedRow = iCount;
                    iCount++;
                }
                // Update selection area
                this.m_cConnectionDetailsDataGridView.ClearSelection();
                // On the stopping branch the collected messages are shown and only the stopping
                // cell is selected.
                if (bIsRightEdgeCell) {
                    if (true == cMessageViewer.bMessageIsRegisterd)
                    {
                        cMessageViewer.Show(this.m_cMessageOwner);
                    }
                    this.m_cConnectionDetailsDataGridView.CurrentCell =
                        this.m_cConnectionDetailsDataGridView[iErrorCol, iErrorRow];
                    this.m_cConnectionDetailsDataGridView[iErrorCol, iErrorRow].Selected = true;
                } else {
                    // Otherwise the pasted rectangle is selected from the origin down to the last
                    // pasted row.
                    this.m_cConnectionDetailsDataGridView.CurrentCell =
                        this.m_cConnectionDetailsDataGridView[iFirstSelectedCol, iTop];
                    for (int y = iTop; y <= iPastedLastSelectedRow; y++) {
                        for (int x = iFirstSelectedCol; x <= iLastSelectedCol; x++) {
                            this.m_cConnectionDetailsDataGridView[x, y].Selected = true;
                        }
                    }
                }
            } catch {
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            } finally {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Lets the row under the current cell adjust the editing control the grid is about to
        /// show.
        /// </summary>
        private void OnDetailEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return;
                }
                if (cRow != null)
                {
                    uiReturn = cRow.OnEditingControlShowing(cDataGridView, e);
                }
            } catch {
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            }
        }

        /// <summary>
        /// Forwards the end of an edit to the row at the event's row index; errors are swallowed.
        /// </summary>
        private void OnDetailCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, e.RowIndex, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return;
                }
                if (cRow != null)
                {
                    uiReturn = cRow.OnCellEndEdit(cDataGridView, e);
                }
            } catch {
            }
        }

        /// <summary>
        /// Lets the owning row convert the typed text; messages the row registers are shown after
        /// parsing, and a failed call shows a generic error.
        /// </summary>
        private void OnDetailCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, e.RowIndex, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                    return;
                }
                if (cRow != null)
                {
                    // A fresh viewer per parse, so only messages from this edit are shown.
                    MILALIAMessageViewer cMessageViewer = new MILALIAMessageViewer(this.m_cCoreCtrl);
                    uiReturn = cRow.OnCellParsing(cDataGridView, e, cMessageViewer);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
                        return;
                    }
                    if (true == cMessageViewer.bMessageIsRegisterd)
                    {
                        cMessageViewer.Show(this.m_cMessageOwner);
                    }
                }
            } catch {
                MILALIAMessageViewer.Show(this.m_cCoreCtrl, this.m_cMessageOwner, SOLNORIAMessageID.MSGID_00010004);
            }
        }
        #endregion Copy & Paste
        #endregion ContextMenu
        // ---------------------------------------------------------------------
        private void OnDetailSelectionChanged(object sender, EventArgs e)
        {
            // Restarting the timer on each change makes the description wait until the selection
            // has been still for one interval.
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                // Stop followed by Start resets the countdown of the Windows Forms timer.
                this.m_cDescriptionDelayTimer.Stop();
                this.m_cDescriptionDelayTimer.Start();
                this.m_cPrevSelectedRow = null;
                // The selected row is recorded now so the tick can tell whether the selection is
                // still on that row.
                uiReturn = GetSelectionRow(out this.m_cPrevSelectedRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    this.m_cPrevSelectedRow = null;
                }
            } catch {
            }
        }

        /// <summary>
        /// Runs when the description timer fires; refreshes the description only if the selected
        /// row still equals the one recorded at the last selection change. UpdateDescription also
        /// stops the timer.
        /// </summary>
        private void OnDetailItemTick(object sender, EventArgs e)
        {
            bool bIsSuspend = false;
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetSelectionRow(out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    cRow = null;
                }
                // A multi-row or empty selection gives null on both sides, which clears the
                // description.
                if (this.m_cPrevSelectedRow == cRow)
                {
                    bIsSuspend = true;
                    this.SuspendLayout();
                    uiReturn = this.UpdateDescription(cRow);
                }
            } finally {
                if (true == bIsSuspend)
                {
                    this.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Lets the row at the event's row index format the value shown in its cell; errors are
        /// swallowed.
        /// </summary>
        private void OnDetailCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, e.RowIndex, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return;
                }
                if (cRow != null)
                {
                    uiReturn = cRow.OnCellFormatting(e);
                }
            } catch {
            }
        }

        /// <summary>
        /// Lets the row at the event's row index paint its own cell; errors are swallowed.
        /// </summary>
        private void OnDetailCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                MILALIAConnectionDetailDataGridView cDataGridView;
                MILALIAConnectionDetailRow cRow;
                uiReturn = this.GetRowFromDetailEvent(sender, e.RowIndex, out cDataGridView, out cRow);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return;
                }
                if (cRow != null)
                {
                    uiReturn = cRow.OnCellPainting(cDataGridView, e);
                }
            } catch {
            }
        }

        #region subroutine
        /// <summary>
        /// Sets bIsAbnormal when the selection cannot be copied or pasted as a rectangle. Starts as
        /// abnormal so any early exit leaves it set.
        /// </summary>
        private uint IsAbnormalRangeSelect(out bool bIsAbnormal)
        {
            bIsAbnormal = true;
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                int iCellCount = this.m_cConnectionDetailsDataGridView.SelectedCells.Count;
                // No selected cell is abnormal; a single cell is always accepted.
                if (iCellCount == 0)
                {
                  bIsAbnormal = true;
                }
                else if (iCellCount == 1)
                {
                    bIsAbnormal = false;
                }
                else
                {
                    // For several cells, the visible selected cells are compared with the visible
                    // cells of their bounding box.
                    int iCount = 0;
                    uiReturn = this.GetVisibleSelectedCellCount(out iCount);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        bIsAbnormal = true;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    int iCountByRange = 0;
                    uiReturn = this.GetVisibleSelectedRangeCellCount(out iCountByRange);
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        bIsAbnormal = true;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }

                    // Example: bounding box columns 1 to 2, rows 3 to 5, all visible, gives 6; if
                    // only 5 of those cells are selected, 5 is not 6 and the selection is
                    // abnormal.
                    if (iCountByRange != iCount) {
                        bIsAbnormal = true;
                    } else {
                        bIsAbnormal = false;
                    }
                }
            } catch {
                bIsAbnormal = true;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Counts selected cells whose Visible is true; cells in hidden rows report false and are
        /// left out.
        /// </summary>
        private uint GetVisibleSelectedCellCount(out int iCount)
        {
            iCount = 0;
            try {
                var iTack = 0;
                foreach (DataGridViewCell t in this.m_cConnectionDetailsDataGridView.SelectedCells)
                {
                    if(t.Visible)
                    {
                        iTack++;
                    }
                }
                iCount = iTack;
            } catch {
                iCount = 0;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Counts the cells of the selection's bounding box that lie in visible rows, as width
        /// times the number of visible rows.
        /// </summary>
        private uint GetVisibleSelectedRangeCellCount(out int iCount)
        {
            iCount = 0;
            try {
                int iLeft = 0;
                int iTop = 0;
                int iRigth = 0;
                int iBottom = 0;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedCellsRange(out iLeft, out iTop, out iRigth, out iBottom))
                {
                    iCount = 0;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                int iTack = 0;
                // Example: columns 1 to 2 give width 2; rows 3 to 5 with row 4 hidden give two
                // visible rows, so the count is 4.
                int iWidth = iRigth - iLeft + 1;
                for (int y = iTop; y <= iBottom; y++)
                {
                    if (this.m_cConnectionDetailsDataGridView.Rows[y].Visible)
                    {
                        iTack += iWidth;
                    }
                }
                iCount = iTack;
            } catch {
                iCount = 0;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Returns the bounding box of the selected cells as minimum and maximum column and row
        /// indices; all four are inclusive.
        /// </summary>
        protected uint GetSelectedCellsRange(out int iMinColumnIndex, out int iMinRowIndex, out int iMaxColumnIndex, out int iMaxRowIndex)
        {
            iMinColumnIndex = 0;
            iMinRowIndex = 0;
            iMaxColumnIndex = 0;
            iMaxRowIndex = 0;
            try {
                // Minimums start at the last column and row and maximums at zero, so with no
                // selected cells the result is left and top at the last indices and right and
                // bottom at zero.
                iMinColumnIndex = this.m_cConnectionDetailsDataGridView.Columns.Count - 1;
                iMinRowIndex = this.m_cConnectionDetailsDataGridView.Rows.Count - 1;
                foreach (DataGridViewCell t in this.m_cConnectionDetailsDataGridView.SelectedCells)
                {
                    if (iMinColumnIndex > t.ColumnIndex)
                    {
                        iMinColumnIndex = t.ColumnIndex;
                    }
                    if (iMaxColumnIndex < t.ColumnIndex)
                    {
                        iMaxColumnIndex = t.ColumnIndex;
                    }
                    if (iMinRowIndex > t.RowIndex)
                    {
                        iMinRowIndex = t.RowIndex;
                    }
                    if (iMaxRowIndex < t.RowIndex)
                    {
                        iMaxRowIndex = t.RowIndex;
                    }
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Builds one list per visible row in the selection's bounding box, each holding the
        /// formatted text of columns left to right; hidden rows are skipped entirely.
        /// </summary>
        private uint GetDataTable(out List<List<string>> dataTable)
        {
            dataTable = null;
            try {
                int iLeft = 0;
                int iTop = 0;
                int iRigth = 0;
                int iBottom = 0;
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedCellsRange(out iLeft, out iTop, out iRigth, out iBottom))
                {
                    dataTable = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                dataTable = new List<List<string>>();
                for (int y = iTop; y <= iBottom; y++)
                {
                    // Skipping hidden rows here matches the paste, which also skips hidden rows
                    // when placing lines.
                    if (this.m_cConnectionDetailsDataGridView.Rows[y].Visible)
                    {
                        var line = new List<string>();
                        for (int x = iLeft; x <= iRigth; x++)
                        {
                            // FormattedValue is the text the user sees, so the copy holds display
                            // text rather than the stored cell value.
                            line.Add(this.m_cConnectionDetailsDataGridView[x, y].FormattedValue.ToString());
                        }
                        dataTable.Add(line);
                    }
                }
            } catch {
                dataTable = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Returns the row object when every selected cell is in the same grid row, and null when
        /// nothing is selected or cells span two or more rows.
        /// </summary>
        private uint GetSelectionRow(out MILALIAConnectionDetailRow cSelectionRow)
        {
            cSelectionRow = null;
            try {
                MILALIAConnectionDetailRow cRow = null;
                foreach (DataGridViewCell cCell in this.m_cConnectionDetailsDataGridView.SelectedCells)
                {
                    var cLoopRow = (MILALIAConnectionDetailRow)cCell.OwningRow.Tag;
                    // The first cell sets the candidate; any cell from a different row clears it
                    // and ends the loop.
                    if (cRow == null)
                    {
                        cRow = cLoopRow;
                    }
                    else if (cRow != cLoopRow)
                    {
                        cRow = null;
                        break;
                    }
                }
                cSelectionRow = cRow;
            } catch {
                cSelectionRow = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Casts the sender to the detail grid and reads the row object from the Tag of the given
        /// row. A negative index, as sent for header cells, returns SUCCESS with a null row.
        /// </summary>
        private uint GetRowFromDetailEvent(object sender, int iRowIndex, out MILALIAConnectionDetailDataGridView cDataGridView, out MILALIAConnectionDetailRow cRow)
        {
            cRow = null;
            cDataGridView = null;
            try {
                if (null == sender)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                cDataGridView = (MILALIAConnectionDetailDataGridView) sender;
                // The Tag of every grid row holds its MILALIAConnectionDetailRow, both for fixed
                // rows and share rows.
                if (0 <= iRowIndex)
                {
                    cRow = (MILALIAConnectionDetailRow
) cDataGridView.Rows[iRowIndex].Tag;
                }
            } catch {
                cRow = null;
                cDataGridView = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Same lookup for events without a row index, using the grid's current cell; with no
        /// current cell the row is null and the result is SUCCESS.
        /// </summary>
        private uint GetRowFromDetailEvent(object sender, out MILALIAConnectionDetailDataGridView cDataGridView, out MILALIAConnectionDetailRow cRow)
        {
            cRow = null;
            cDataGridView = null;
            try {
                if (null == sender)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                cDataGridView = (MILALIAConnectionDetailDataGridView) sender;
                // Delegates to the indexed overload with the current cell's row.
                if (cDataGridView.CurrentCell != null)
                {
                    return this.GetRowFromDetailEvent(sender, cDataGridView.CurrentCell.RowIndex, out cDataGridView, out cRow);
                }
            } catch {
                cRow = null;
                cDataGridView = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Looks up the EDS connection entry and parser for a connection. An entry number of 0
        /// returns SUCCESS with both outputs null; a null connection returns INVALID_ARGS.
        /// </summary>
        private uint GetEDSConnectionEntry(MILALIAConnectionData cConnectionData, out ConnectionEntry cConnectionEntry, out EDSFileParser cParser)
        {
            cConnectionEntry = null;
            cParser = null;
            try {
                uint uiReturn = SOLNORIAReturnCode.SUCCESS;
                if (null == cConnectionData)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // Only a non-zero entry number needs the device's EDS file.
                if (0 != cConnectionData.iConnectionEntryNo)
                {
                    uiReturn = this.m_cUnitCatalogDataCtrl.GetEDSFileParser(cConnectionData.cOwnerStation.cUnitCatalogData.DeviceInfo, out cParser);
                    // Parse errors are kept distinct from other failures so callers can show the
                    // device-specific message.
                    if (SOLNORIAReturnCode.PARSE_ERROR == uiReturn)
                    {
                        return SOLNORIAReturnCode.PARSE_ERROR;
                    }
                    if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    // Any parse state other than Normal, or a missing entry, is reported as
                    // SYSTEM_ERROR.
                    ParseState eState = cParser.ConnectionManagerSection.GetConnectionEntry(cConnectionData.iConnectionEntryNo,
                        out cConnectionEntry);
                    if (eState != ParseState.Normal)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    if (cConnectionEntry == null)
                    {
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else
                {
                    cConnectionEntry = null;
                    cParser = null;
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Shows the description of cRow in the text box, or clears it for null. Stops the pending
        /// description timer first, and does nothing else when cRow is already the shown target.
        /// </summary>
        private uint UpdateDescription(MILALIAConnectionDetailRow cRow)
        {
            try {
                this.m_cDescriptionDelayTimer.Stop();
                // A failed GetDescription shows an empty text but still records cRow as the
                // target.
                if (cRow != this.m_cCurrentDescriptionTarget)
                {
                    string strDescription = string.Empty;
                    if (cRow != null)
                    {
                        uint uiReturn = cRow.GetDescription(out strDescription);
                        if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                        {
                            strDescription = string.Empty;
                        }
                    }
                    else
                    {
                        strDescription = string.Empty;
                    }
                    this.m_cCurrentDescriptionTarget = cRow;
                    this.m_cDescriptionRichTextBox.Text = strDescription;
                }
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Removes every share-parameter row from the grid and empties the dictionary; Update calls
        /// this before adding the rows of the next connection.
        /// </summary>
        private uint RemoveShareParamFromGrid()
        {
            try {
                foreach (var cPair in this.m_cShareParamRowDictionary)
                {
                    this.m_cConnectionDetailsDataGridView.Rows.Remove(cPair.Value.cDataGridViewRow);
                }
                // Cleared in place, because the same dictionary object is held by the rows that
                // received it in Initialize.
                this.m_cShareParamRowDictionary.Clear();
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// Adds one share-parameter row per distinct parameter entry referenced by the
        /// configuration, O-T or T-O path of the entry, and appends those rows to the bottom of the
        /// grid.
        /// </summary>
        private uint AddShareParamToGrid(ConnectionEntry cConnectionEntry)
        {
            try {
                if (null == cConnectionEntry)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // Symbol paths carry no instance ids, so no share rows are added and the call
                // succeeds.
                if (cConnectionEntry.Path.IsSymbolAnsi)
                {
                    // EIPv2で非対応だが、SymboleAnsiの場合はスキップしても特段問題ない
                    return SOLNORIAReturnCode.SUCCESS;
                }

                const int c_ConfigPath = 0;
                const int c_OTPath = 1;
                const int c_TOPath = 2;
                // Slots 0, 1 and 2 hold the configuration, O-T and T-O path data in the order
                // GetInstanceId4CnctEntry returns them.
                LogicalData[] cLogicalData = new LogicalData[3];
                cLogicalData[c_ConfigPath] = null;
                cLogicalData[c_OTPath] = null;
                cLogicalData[c_TOPath] = null;
                uint uiReturn =
                    MILALIAConnectionListDataCtrl.GetInstanceId4CnctEntry(cConnectionEntry,
                        out cLogicalData[c_ConfigPath],
                        out cLogicalData[c_OTPath],
                        out cLogicalData[c_TOPath]);
                if (SOLNORIAReturnCode.SUCCESS != uiReturn)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                foreach (LogicalData cData in cLogicalData)
                {
                    // Only share references become rows; two paths that name the same entry number
                    // produce one row.
                    if ((LogicalData.RefParamType.ShareRef == cData.RefType)
                        && !this.m_cShareParamRowDictionary.ContainsKey(cData.ParamEntry.EntryNumber))
                    {
                        this.m_cShareParamRowDictionary.Add(cData.ParamEntry.EntryNumber,
                            new MILALIAConnectionDetailRowShareParam(m_cConnectionDetailsDataGridView, cData.ParamEntry.EntryNumber));
                    }
                }
                // Every row in the dictionary gets the detail context menu before being appended
                // after the fixed rows.
                DataGridViewRow[] cEnableRows =
                    this.m_cShareParamRowDictionary.Select(cPair => cPair.Value.cDataGridViewRow).ToArray();
                foreach (DataGridViewRow cRow in cEnableRows)
                {
                    cRow.ContextMenuStrip = this.m_cDetailContextMenuStrip;
                }
                // Added after the fixed rows, so grid indices of fixed rows still equal their
                // ParamType values.
                this.m_cConnectionDetailsDataGridView.Rows.AddRange(cEnableRows);
            } catch {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion

        #endregion

        #endregion

        #region Variables

        /// <Component Designer generated members>

        private IContainer components = null;

        private GroupBox groupBox1;
        private Button m_cDefaultButton;

        private SplitContainer m_cConnectionDetailsSplitContainer;

        /// <summary>
        /// Detail grid whose row Tags carry the row objects; its events are wired to the handlers
        /// in InitializeComponent.
        /// </summary>
        private MILALIAConnectionDetailDataGridView m_cConnectionDetailsDataGridView;

        private Label m_cDescriptionTitleLabel;
        
        private ContextMenuStrip m_cDetailContextMenuStrip;
        private ToolStripMenuItem m_cDetailCopyToolStripMenuItem;
        private ToolStripMenuItem m_cDetailPasteToolStripMenuItem;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        /// <summary>
        /// Description delay timer; InitializeComponent sets a 500 ms interval and wires its Tick
        /// to OnDetailItemTick.
        /// </summary>
        private Timer m_cDescriptionDelayTimer;

        private RichTextBox m_cDescriptionRichTextBox;
        /// <summary>
        /// The grid's three columns: Name and Unit are read-only with a light background, Value
        /// uses MILALIAParsingTextBoxCell and is the editable column.
        /// </summary>
        private DataGridViewTextBoxColumn NameColumn;
        private DataGridViewTextBoxColumn ValueColumn;
        private DataGridViewTextBoxColumn UnitColumn;

        #endregion



        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer's component container, which holds the context menu and the timer,
        /// then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the split layout with the detail grid above and the description title and
        /// read-only text box below, the defaults button, the copy and paste context menu and the
        /// description timer, and wires the grid, button, menu, timer and Load events to the
        /// handlers of this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MILALIAConnectionDetailsEdit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();

            this.m_cConnectionDetailsSplitContainer = new System.Windows.Forms.SplitContainer();

            this.m_cConnectionDetailsDataGridView = new Mileria.SOLNORIA.Protocol.EIP.MILALIAConnectionDetailDataGridView();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UnitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cDescriptionTitleLabel = new System.Windows.Forms.Label();
            this.m_cDescriptionRichTextBox = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_cDefaultButton = new System.Windows.Forms.Button();
            this.m_cDetailContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cDetailCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cDetailPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cDescriptionDelayTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDetailsSplitContainer)).BeginInit();
            this.m_cConnectionDetailsSplitContainer.Panel1.SuspendLayout();
            this.m_cConnectionDetailsSplitContainer.Panel2.SuspendLayout();
            this.m_cConnectionDetailsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDetailsDataGridView)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.m_cDetailContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cConnectionDetailsSplitContainer
            // 
            resources.ApplyResources(this.m_cConnectionDetailsSplitContainer, "m_cConnectionDetailsSplitContainer");
            this.m_cConnectionDetailsSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_cConnectionDetailsSplitContainer.Name = "m_cConnectionDetailsSplitContainer";
            // 
            // m_cConnectionDetailsSplitContainer.Panel1
            // 
            this.m_cConnectionDetailsSplitContainer.Panel1.Controls.Add(this.m_cConnectionDetailsDataGridView);
            // 
            // m_cConnectionDetailsSplitContainer.Panel2
            // 
            this.m_cConnectionDetailsSplitContainer.Panel2.Controls.Add(this.m_cDescriptionTitleLabel);
            this.m_cConnectionDetailsSplitContainer.Panel2.Controls.Add(this.m_cDescriptionRichTextBox);
            this.m_cConnectionDetailsSplitContainer.TabStop = false;
            // 
            // m_cConnectionDetailsDataGridView
            // 
            this.m_cConnectionDetailsDataGridView.AllowUserToAddRows = false;
            this.m_cConnectionDetailsDataGridView.AllowUserToDeleteRows = false;
            this.m_cConnectionDetailsDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.m_cConnectionDetailsDataGridView, "m_cConnectionDetailsDataGridView");
            this.m_cConnectionDetailsDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.m_cConnectionDetailsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_cConnectionDetailsDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameColumn,
            this.ValueColumn,
            this.UnitColumn});
            this.m_cConnectionDetailsDataGridView.Name = "m_cConnectionDetailsDataGridView";
            this.m_cConnectionDetailsDataGridView.RowHeadersVisible = false;
            this.m_cConnectionDetailsDataGridView.RowTemplate.Height = 21;
            this.m_cConnectionDetailsDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDetailCellEndEdit);
            this.m_cConnectionDetailsDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.OnDetailCellFormatting);
            this.m_cConnectionDetailsDataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.OnDetailCellPainting);
            this.m_cConnectionDetailsDataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.OnDetailCellParsing);
            this.m_cConnectionDetailsDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDetailCellValueChanged);
            this.m_cConnectionDetailsDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.OnDetailEditingControlShowing);
            this.m_cConnectionDetailsDataGridView.SelectionChanged += new System.EventHandler(this.OnDetailSelectionChanged);
            this.m_cConnectionDetailsDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDetailKeyDown);
            // 
            // NameColumn
            // 
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.NameColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ValueColumn
            // 
            resources.ApplyResources(this.ValueColumn, "ValueColumn");
            this.ValueColumn.Name = "ValueColumn";
            this.ValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ValueColumn.CellTemplate = new MILALIAParsingTextBoxCell();
            // 
            // UnitColumn
            // 
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.UnitColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.UnitColumn, "UnitColumn");
            this.UnitColumn.Name = "UnitColumn";
            this.UnitColumn.ReadOnly = true;
            this.UnitColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_cDescriptionTitleLabel
            // 
            resources.ApplyResources(this.m_cDescriptionTitleLabel, "m_cDescriptionTitleLabel");
            this.m_cDescriptionTitleLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_cDescriptionTitleLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_cDescriptionTitleLabel.Name = "m_cDescriptionTitleLabel";
            // 
            // m_cDescriptionRichTextBox
            // 
            resources.ApplyResources(this.m_cDescriptionRichTextBox, "m_cDescriptionRichTextBox");
            this.m_cDescriptionRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_cDescriptionRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_cDescriptionRichTextBox.Name = "m_cDescriptionRichTextBox";
            this.m_cDescriptionRichTextBox.ReadOnly = true;
            this.m_cDescriptionRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDescriptionRichTextBoxKeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_cConnectionDetailsSplitContainer);
            this.groupBox1.Controls.Add(this.m_cDefaultButton);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_cDefaultButton
            // 
            resources.ApplyResources(this.m_cDefaultButton, "m_cDefaultButton");
            this.m_cDefaultButton.Name = "m_cDefaultButton";
            this.m_cDefaultButton.UseVisualStyleBackColor = true;
            this.m_cDefaultButton.Click += new System.EventHandler(this.OnClickDefaultButton);
            // 
            // m_cDetailContextMenuStrip
            // 
            this.m_cDetailContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cDetailCopyToolStripMenuItem,
            this.m_cDetailPasteToolStripMenuItem});
            this.m_cDetailContextMenuStrip.Name = "m_cDetailContextMenuStrip";
            resources.ApplyResources(this.m_cDetailContextMenuStrip, "m_cDetailContextMenuStrip");
            // 
            // m_cDetailCopyToolStripMenuItem
            // 
            this.m_cDetailCopyToolStripMenuItem.Name = "m_cDetailCopyToolStripMenuItem";
            resources.ApplyResources(this.m_cDetailCopyToolStripMenuItem, "m_cDetailCopyToolStripMenuItem");
            this.m_cDetailCopyToolStripMenuItem.Click += new System.EventHandler(this.OnDetailCopyMenuClick);
            // 
            // m_cDetailPasteToolStripMenuItem
            // 
            this.m_cDetailPasteToolStripMenuItem.Name = "m_cDetailPasteToolStripMenuItem";
            resources.ApplyResources(this.m_cDetailPasteToolStripMenuItem, "m_cDetailPasteToolStripMenuItem");
            this.m_cDetailPasteToolStripMenuItem.Click += new System.EventHandler(this.OnDetailPasteMenuClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // m_cDescriptionDelayTimer
            // 
            this.m_cDescriptionDelayTimer.Interval = 500;
            this.m_cDescriptionDelayTimer.Tick += new System.EventHandler(this.OnDetailItemTick);
            // 
            // MILALIAConnectionDetailsEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "MILALIAConnectionDetailsEdit";
            this.Load += new System.EventHandler(this.OnLoad);
            this.m_cConnectionDetailsSplitContainer.Panel1.ResumeLayout(false);
            this.m_cConnectionDetailsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDetailsSplitContainer)).EndInit();
            this.m_cConnectionDetailsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cConnectionDetailsDataGridView)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.m_cDetailContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
