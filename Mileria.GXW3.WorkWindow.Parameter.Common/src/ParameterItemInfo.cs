/*
 * Holds the base parameter-item object behind one parameter window row, and a factory that builds
 * the matching subclass for each item type. Two static tables pair each ParameterItemType with a
 * class name and end with a zero-type sentinel entry; the print table lists the same types but
 * names ...Print classes for several link-style entries. CreateItemInfo and CreateItemInfoPrint
 * pick a table, take the first entry matching the item type, and get an instance from
 * InstanceServer. They then set the window info, set the container, connect the entity accessor
 * and initialize the item, in that order, and return null if any step fails. Each instance keeps
 * its own copy of the window structure info, which most properties read, plus editing flags and
 * row-control and total lists. Most virtual methods are neutral defaults, while the boolean
 * setting helpers read and write through the entity accessor keyed by SetNodeID.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using System.Collections.Generic;
using System.Drawing.Printing;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Generic Class(Abstract Template Class) for ParameterSettingItem.
    /// </summary>
    public class ParameterItemInfo: IParameterItemInfo
    {
        /// <summary>
        /// Item information class table.
        /// </summary>
        private static ST_ITEMINFO_CLASS[] m_stItemInfoClassTable = new ST_ITEMINFO_CLASS[]{
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_STRING,                       "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfo"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_INTEGER,                      "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoInteger"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_UINTEGER,                     "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoUInteger"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DOUBLE,                       "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDouble"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TIMESPAN,                     "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoTimeSpan"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TEXT,                         "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoString"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_USERPASSWORD,                 "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoFTPPassword"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_USERREGISTPASSWORD,           "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoFTPRegistPassword"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOBOOL,                    "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboBool"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOINT,                     "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboUInt"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBO_INT,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboInt"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOSTRING,                  "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboString"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DEVICE,                       "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDevice"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_LINK,                         "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoLink"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IPADDRESS,                    "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIPAdress"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_MULTILINK,                    "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoMultiLink"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TOTAL,                        "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoTotal"),

            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_OPENLINK,                     "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoOpenLink"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_SERVICELINK,                  "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLink"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IOBASELIST,                   "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIOBaseList"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IOSLOTLIST,                   "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIOSlotList"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_MONITORBASELIST,              "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoOpenLink"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DATE,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TIME,                         "Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DATETIME,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_LINK_TRANSFER,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoLinkTransfer"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CONFIRM_LINK,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoConfirmLink"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_BASELIST_MINI_SERVICELINK,	"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLink"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_BASELIST_MINI_OPENLINK,		"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLink"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CUSTOM_TEXT,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfo"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_PASSWORD,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCommonPassword"),
            new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_REGISTPASSWORD,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCommonRegistPassword"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOINTSYNC,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboUIntSync"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_RADIO_BASE_LIST,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLink"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_UINTEGER_MULT_RANGE,			"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoUIntegerMultRange"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CCIE_TRANSIENT_COMMU,			"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCCIETransientCommu"),
			new ST_ITEMINFO_CLASS(0x0000, "")};


		/// <summary>
		/// For printing.
		/// </summary>
		private static ST_ITEMINFO_CLASS[] m_stItemInfoClassTablePrint = new ST_ITEMINFO_CLASS[]{
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_STRING,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfo"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_INTEGER,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoInteger"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_UINTEGER,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoUInteger"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DOUBLE,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDouble"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TIMESPAN,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoTimeSpan"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TEXT,								"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoString"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_USERPASSWORD,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoFTPPassword"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_USERREGISTPASSWORD,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoFTPRegistPassword"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOBOOL,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboBool"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOINT,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboUInt"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBO_INT,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboInt"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOSTRING,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboString"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DEVICE,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDevice"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_LINK,								"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IPADDRESS,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIPAdress"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_MULTILINK,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoMultiLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TOTAL,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoTotal"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_OPENLINK,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoOpenLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_SERVICELINK,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IOBASELIST,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIOBaseList"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_IOSLOTLIST,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoIOSlotList"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_MONITORBASELIST,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoOpenLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DATE,								"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_TIME,								"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_DATETIME,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoDate"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_LINK_TRANSFER,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoLinkTransferPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CONFIRM_LINK,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoConfirmLink"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_BASELIST_MINI_SERVICELINK,		"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_BASELIST_MINI_OPENLINK,			"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CUSTOM_TEXT,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfo"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_PASSWORD,							"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCommonPassword"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_REGISTPASSWORD,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCommonRegistPassword"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_COMBOINTSYNC,						"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoComboUIntSync"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_RADIO_BASE_LIST,					"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoServiceLinkPrint"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_UINTEGER_MULT_RANGE,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoUIntegerMultRange"),
			new ST_ITEMINFO_CLASS(ParameterItemType.PARAM_WND_ELEMENT_CCIE_TRANSIENT_COMMU,				"Mileria.GXW3.WorkWindow.Parameter.Common.ParameterItemInfoCCIETransientCommu"),
			new ST_ITEMINFO_CLASS(0x0000, "")};

        /// <summary>
        /// Entity accessor.
        /// </summary>
        protected EntityAccessor m_EntityAccessor;

        /// <summary>
        /// Editor container.
        /// </summary>
        protected Control m_EditorContainer;

        /// <summary>
        /// Window structure info.
        /// </summary>
        protected ST_PARAM_WNDINFO_SIMPLE_ITEM m_stWndStructInfo;

        /// <summary>
        /// Row-control entries that map a selected value to the item IDs to enable or disable; null
        /// means the item has none, as after construction or ClearItemInfo.
        /// </summary>
        private List<ST_PARAM_WNDINFO_ROWCTRL> m_stRowCtrlInfo;
        /// <summary>
        /// Total-row info; the constructor and SetTotalInfo always assign a list, so TotalInfo is
        /// never null.
        /// </summary>
        private List<ST_PARAM_WNDINFO_TOTALINFO> m_stTotalInfo;
        /// <summary>
        /// Set by editing code and cleared by ApplyEditValue; IsModified reports it by default.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// Grid column and row where the item is shown; -1 means no position has been assigned yet.
        /// </summary>
        private int m_iDispCol;
        private int m_iDispRow;
        private bool m_bValid;
        /// <summary>
        /// Text the user typed that failed validation; GetClipString returns it while ItemValid is
        /// false.
        /// </summary>
        private string m_szInvalidValue;
        private bool m_bItemError;
        /// <summary>
        /// Tracks whether a password was changed; nothing in this class reads it, so its meaning is
        /// up to the password subclasses.
        /// </summary>
        private bool m_bPwdChanged;

        /// <summary>
        /// EventTransfer instance.
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="EventTransferInstance">EventTransfer instance.</param>
		public ParameterItemInfo(EventTransfer EventTransferInstance)
        {
            // Kept for subclasses; the factory passes the same instance both here and to
            // InstanceServer.Create.
            m_EventTransferInstance = EventTransferInstance;

            // Null rather than an empty list, so GetCtrlItemIDListForItem can tell "no row
            // control" apart and return false at once.
            m_stRowCtrlInfo = null;
            m_bModified = false;
            m_iDispCol = -1;
            m_iDispRow = -1;
            m_bValid = true;
			m_bItemError = false;
			m_szInvalidValue = "";
			m_bPwdChanged = false;
            // Starts as an empty list so that TotalInfo callers can iterate without a null check
            // before SetTotalInfo is called.
            m_stTotalInfo = new List<ST_PARAM_WNDINFO_TOTALINFO>();
        }

        /// <summary>
        /// Initialize the EntityAccessor.
        /// </summary>
        /// <param name="llElementID">Element ID</param>
        public bool InitializeEntityAccessor(ulong llElementID)
        {
            // STRING items never get an accessor, so m_EntityAccessor stays null for them and this
            // returns true. The accessor helpers at the end of the class dereference it, so they
            // apply only to other item types. ItemType comes from the window info, so
            // SetWndStructInfo must run first.
            if (ItemType != (ushort)ParameterItemType.PARAM_WND_ELEMENT_STRING)
            {
                // A new accessor is created on each call, replacing any earlier one;
                // ConnectEntity's result becomes this method's result, and the factory discards
                // the item when it is false.
                m_EntityAccessor = new EntityAccessor();
                return m_EntityAccessor.ConnectEntity(llElementID, ElementName);
            }
            return true;
        }

        /// <summary>
        /// 伏鞘悶秘方柴
        /// </summary>
        /// <param name="stWndInfo">秘方柴</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo)
        {
            // Builds a new struct from the argument, so later writes through ReadOnly change this
            // item's copy and not the object the caller passed in.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_SIMPLE_ITEM(stWndInfo);
        }

        /// <summary>
        /// 伏鞘悶秘隔揃栖熈
        /// </summary>
        /// <param name="stRowCtrlInfo">秘隔揃栖熈</param>
        public void SetRowCtrlInfo(List<ST_PARAM_WNDINFO_ROWCTRL> stRowCtrlInfo)
        {
            // The List constructor copies the entries into a new list, so later adds or removes on
            // the caller's list are not seen here; a null argument throws ArgumentNullException.
            m_stRowCtrlInfo = new List<ST_PARAM_WNDINFO_ROWCTRL>(stRowCtrlInfo);
        }

        /// <summary>
        /// Get the row control info.
        /// </summary>
        /// <returns>null=NotExists/ɌescɈstRowCtrlInfo</returns>
        public List<ST_PARAM_WNDINFO_ROWCTRL> GetRowCtrlInfo()
        {
            // Returns the stored list itself, not a copy, and null when no row control info has
            // been set or after ClearItemInfo.
            return m_stRowCtrlInfo;
        }

        /// <summary>
        /// 伏鞘悶秘匯喘揃栖熈
        /// </summary>
        /// <param name="Container">秘匯喘揃栖熈</param>
        public void SetContainer(Control Container)
        {
            // The reference is stored as given; nothing here checks it for null.
            m_EditorContainer = Container;
        }

        /// <summary>
        /// 伏鞘悶秘覗融揃栖熈
        /// </summary>
        /// <param name="stTotalInfo">秘覗融揃栖熈</param>
        public void SetTotalInfo(List<ST_PARAM_WNDINFO_TOTALINFO> stTotalInfo)
        {
            // Copies the entries into a new list, replacing the one the constructor made; a null
            // argument throws ArgumentNullException.
            m_stTotalInfo = new List<ST_PARAM_WNDINFO_TOTALINFO>(stTotalInfo);
        }

        /// <summary>
        /// Group ID
        /// </summary>
        public ushort GroupID
        {
            get { return m_stWndStructInfo.wGroupID; }
        }

        /// <summary>
        /// Category ID.
        /// </summary>
        public ushort CategoryID
        {
            get { return m_stWndStructInfo.wCategoryID; }
        }

        /// <summary>
        /// Item ID.
        /// </summary>
        public uint ItemID
        {
            get { return m_stWndStructInfo.dwItemID; }
        }

        /// <summary>
        /// Item name.
        /// </summary>
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }

        /// <summary>
        /// Item read only.
        /// </summary>
        public bool ReadOnly
        {
            get { return m_stWndStructInfo.bReadOnly; }
            // The setter is the only way the window info changes after SetWndStructInfo, apart
            // from ClearItemInfo.
            set { m_stWndStructInfo.bReadOnly = value; }
        }

        /// <summary>
        /// Editor type.
        /// </summary>
        public uint EditorType
        {
            get { return m_stWndStructInfo.dwEditorType; }
        }

        /// <summary>
        /// Item type.
        /// </summary>
        public ushort ItemType
        {
            // This value drives both the factory lookup against the class tables and the STRING
            // check in InitializeEntityAccessor.
            get { return m_stWndStructInfo.wItemType; }
        }

        /// <summary>
        /// Item level.
        /// </summary>
        public ushort ItemLevel
        {
            get { return m_stWndStructInfo.wItemLevel; }
        }

        /// <summary>
        /// Element name.
        /// </summary>
        public string ElementName
        {
            // Passed with the element ID to ConnectEntity when the accessor is set up.
            get { return m_stWndStructInfo.szElementName; }
        }

        /// <summary>
        /// NodeID.
        /// </summary>
        public uint NodeID
        {
            // The node whose default RegistSetting restores when the boolean setting is written as
            // false.
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get { return m_stWndStructInfo.szDescription; }
        }

        /// <summary>
        /// Set NodeID.
        /// </summary>
        public uint SetNodeID
        {
            // A zero value means the item has no boolean setting node; IsValidSetting tests it,
            // and the accessor helpers then skip all access.
            get { return m_stWndStructInfo.dwSetNodeID; }
        }

        /// <summary>
        /// Reinitialize.
        /// </summary>
        public bool Reinitialize
        {
            get { return m_stWndStructInfo.bReinitialize; }
        }


        /// <summary>
        /// Default value.
        /// </summary>
        public string DefaultValue
        {
            get { return m_stWndStructInfo.szDefaultValue; }
        }

        /// <summary>
        /// set default value.
        /// </summary>
        public bool SetDefaultValue
        {
            get { return m_stWndStructInfo.bSetDefaultValue; }
        }

        /// <summary>
        /// Unit string.
        /// </summary>
        public string UnitStr
        {
            get { return m_stWndStructInfo.szItemUnitStr; }
        }

        /// <summary>
        /// Unit.
        /// </summary>
        public double Unit
        {
            get { return m_stWndStructInfo.dbItemUnit; }
        }

        /// <summary>
        /// Decimal place.
        /// </summary>
        public ushort DecPlace
        {
            get { return m_stWndStructInfo.wItemDecPlace; }
        }

        /// <summary>
        /// The details of combo setting.
        /// </summary>
        public List<ST_PARAM_WNDINFO_COMBO> ComboInfo
        {
            get { return m_stWndStructInfo.stItemComboInfo; }
        }

        /// <summary>
        /// Hide setting.
        /// </summary>
        public bool Hide
        {
            get { return m_stWndStructInfo.bHide; }
        }

        /// <summary>
        /// Display method.
        /// </summary>
        public ushort Display
        {
            get { return m_stWndStructInfo.wDisplay; }
        }

        /// <summary>
        /// Display col.
        /// </summary>
        public int DispCol
        {
            // Starts at -1 from the constructor; ClearItemInfo does not reset it.
            get { return m_iDispCol; }
            set { m_iDispCol = value; }
        }

        /// <summary>
        /// Display row.
        /// </summary>
        public int DispRow
        {
            get { return m_iDispRow; }
            set { m_iDispRow = value; }
        }

        /// <summary>
        /// Plain flag with no side effects; ApplyEditValue clears it, and the base IsModified
        /// returns it.
        /// </summary>
        public bool Modified
        {
            get { return m_bModified; }
            set { m_bModified = value; }
        }

        /// <summary>
        /// Starts true, and ClearItemInfo sets it true again; while false, GetClipString may return
        /// InvalidValue.
        /// </summary>
        public bool ItemValid
        {
            get { return m_bValid; }
            set { m_bValid = value; }
        }

		/// <summary>
		/// Starts as an empty string; GetClipString ignores it when it is empty, even while the
		/// item is invalid.
		/// </summary>
		public string InvalidValue
		{
			get { return m_szInvalidValue; }
			set { m_szInvalidValue = value; }
		}

        /// <summary>
        /// When true, CheckDataStatus returns 2 whatever the value; ApplyEditValue clears it.
        /// </summary>
        public bool ItemError
        {
            get { return m_bItemError; }
            set { m_bItemError = value; }
        }

        /// <summary>
        /// Returns the live list, so callers that change it change this item's totals directly.
        /// </summary>
        public List<ST_PARAM_WNDINFO_TOTALINFO> TotalInfo
        {
            get { return m_stTotalInfo; }
        }

        /// <summary>
        /// password change flag.
        /// </summary>
        public bool PwdChanged
        {
            // Plain flag with no side effects; it starts false.
            get { return m_bPwdChanged; }
            set { m_bPwdChanged = value; }
        }

		// 蹌準炎
		#region Method
        /// <summary>
        /// Initializes the item.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool InitializeItem()
        {
            // The factory returns null when this returns false, so an override can veto creation
            // of the item.
            return true;
        }

        /// <summary>
        /// Terminates the item.
        /// </summary>
        public virtual void TerminateItem()
        {
        }

        /// <summary>
        /// Gets the value string.
        /// </summary>
        /// <param name="szString">string of value </param>
        public virtual void GetValueString(ref string szString)
        {
        }

        /// <summary>
        /// Sets the value string.
        /// </summary>
        /// <param name="szString">value of value </param>
        /// <returns>EdittignData</returns>
        public virtual EdittingData SetValueString(string szString)
        {
            // The default returns an empty EdittingData, meaning there is nothing to record for
            // undo or redo.
            return new EdittingData();
        }

        /// <summary>
        /// Gets the value select I d.
        /// </summary>
        /// <param name="dwSelectID">variable to get selectID</param>
        public virtual void GetValueSelectID(ref uint dwSelectID)
        {
        }

        /// <summary>
        /// Registers the edit value.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool RegistEditValue()
        {
            return true;
        }

        /// <summary>
        /// editting value to register
        /// </summary>
        /// <param name="szEditValue">editting value</param>
        /// <returns></returns>
        public virtual bool RegistEditValue(string szEditValue)
        {
            return true;
        }

        /// <summary>
        /// Restores the default value.
        /// </summary>
        /// <returns>EdittingDataRestores default value</returns>
        public virtual EdittingData RestoreDefaultValue()
        {
            return new EdittingData();
        }

        /// <summary>
        /// Determines whether is default value.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool IsDefaultValue()
        {
            return true;
        }

        /// <summary>
        /// Determines whether numeric item.
        /// </summary>
        /// <returns>true if numericitem; otherwise, false. </returns>
        public virtual bool IsNumericItem()
        {
            return false;
        }

        /// <summary>
        /// Determines whether decimal item.
        /// </summary>
        /// <returns>true if item is decimal; otherwise, false. </returns>
        public virtual bool IsDecimalItem()
        {
            return false;
        }

        /// <summary>
        /// Determines whether signed item.
        /// </summary>
        /// <returns>true if it is signed item; otherwise, false. </returns>
        public virtual bool IsSignedItem()
        {
            return false;
        }

        /// <summary>
        /// Tries the parse.
        /// </summary>
        /// <param name="szString">string value</param>
        /// <param name="szReviceString">string value</param>
        /// <param name="bMessage">Message OK/NG</param>
        /// <returns>エラ〖</returns>
        public virtual uint TryParse(string szString, ref string szReviceString, bool bMessage = false)
        {
            // The default accepts any string, leaves szReviceString untouched and shows no
            // message.
            return (uint)CheckResult.NOERROR;
        }

        /// <summary>
        /// Shows the link editor.
        /// </summary>
        /// <param name="ParentControl">Control Object</param>
        public virtual void ShowLinkEditor(Control ParentControl)
        {
        }

        /// <summary>
        /// Applys the edit value.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool ApplyEditValue()
        {
            // Applying clears both the modified flag and the error flag, so CheckDataStatus can no
            // longer return 2 until ItemError is set again.
            Modified = false;
            ItemError = false;
            return true;
        }

        /// <summary>
        /// Check the editing value.
        /// </summary>
        /// <param name="bCheckOnly">for popup enable/disable</param>
        /// <returns>bool true=NoError/false=Error</returns>
        public virtual bool CheckEditValue(bool bCheckOnly)
        {
            // The default reports no error whether or not bCheckOnly is set.
            return true;
        }

        /// <summary>
        /// Determines whether is modified.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool IsModified()
        {
            // Overrides can compare actual values instead; the base relies on the Modified flag
            // alone.
            return Modified;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <returns>string descriptiong text</returns>
        public virtual string GetDescription()
        {
            // Returns the description from the window info as it is; subclasses may build richer
            // text.
            return Description;
        }

        /// <summary>
        ///  slave 抄報訣
        /// </summary>
        /// <returns>0:佚竃 1:免価歳匯 2:伏扮寂</returns>
        public virtual ushort CheckDataStatus()
        {
            // An error outranks everything else: an item that is both in error and non-default
            // returns 2, not 1.
            if (ItemError)
            {
                return 2;
            }

            // The base IsDefaultValue always returns true, so the base class alone yields only 0
            // or 2; 1 needs an override.
            if (!IsDefaultValue())
            {
                return 1;
            }

            // 0 means no error and the value equals the default.
            return 0;
        }

        public virtual void ActiveParameter(ParamEventArgs args)
        {
        }

        public virtual bool IsIncludeNodeID(uint dwNodeID)
        {
            // The default claims no node, so an item is treated as unrelated to any node ID unless
            // a subclass says otherwise.
            return false;
        }

        /// <summary>
        /// 倦箭
        /// </summary>
        /// <param name="OperationData">Undo/Redo卦指セ</param>
        public virtual void RestoreEditOperation(OperationData OperationData)
        {
        }

        /// <summary>
        /// 鹿らしな佩喇
        /// </summary>
        /// <returns>強繍坩消 強繍坩消しにちち鎮圻栖 蛍議</returns>
        public virtual string GetClipString()
        {
            // Both conditions must hold. For example, ItemValid false with InvalidValue "12x"
            // returns "12x", but ItemValid false with InvalidValue "" falls through to "", and so
            // does a valid item with any text.
            if (!ItemValid && "" != InvalidValue)
            {
                // 強繍坩消しにちち鎮圻栖
                return InvalidValue;
            }
            return "";
        }

        public virtual void SetCheckerAccessor(CheckerAccessor Checker)
        {
        }

        public virtual void ShowReviseMessage()
        {
        }

        /// <summary>
        /// 勣愆IP貧秤譜崔議SetEditBaseNumㄩ壅IPAddrostringㆠ議屎鹹峇
        /// </summary>
        /// <param name="BaseNum">SetEditBaseNum</param>
        public virtual void SetIPAddrBaseNum(BaseNumber BaseNum)
        {
        }

        /// <summary>
        /// 勣愆進崔棋IP貧秤譜峙
        /// </summary>
        /// <returns></returns>
        public virtual BaseNumber GetIPAddrBaseNum()
        {
            // Decimal is the default base reported for items that have no IP address editor.
            return BaseNumber.Decimal;
        }

        /// <summary>
        /// PostRegistAndCheck
        /// </summary>
        /// <returns>true:撹孔 false:払移</returns>
        public virtual bool PostRegistAndCheck()
        {
            // The default reports success, leaving nothing to register or check after the edit.
            return true;
        }

        /// <summary>
        /// Compare whether two controls are the same from inside.
        /// </summary>
        /// <param name="LinkEditorCtrl">Control object</param>
        /// <returns>true if equal; otherwise, false.</returns>
        public virtual bool EqualsControl(Control LinkEditorCtrl)
        {
            // The default never matches a control, so no link editor is treated as belonging to
            // this item.
            return false;
        }

        /// <summary>
        /// Sets the binary data.
        /// </summary>
        /// <param name="binary">許秘</param>
        /// <param name="dwBinarySize">許秘隙</param>
        public virtual void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// item Re smart.
        /// </summary>
        /// <returns>bool true=Success/false=Failure</returns>
        public virtual bool ReInitializeItem()
        {
            // Unlike the factory, which calls InitializeItem, nothing here resets state; the
            // default simply reports success.
            return true;
        }

        /// <summary>
        /// Clear the item info.
        /// </summary>
        public virtual void ClearItemInfo()
        {
            // 秘方柴
            m_stWndStructInfo.Clear();

            // 秘隔揃栖熈
            m_stRowCtrlInfo = null;

            // 才嬬柴念嫗嶄超云
            m_bValid = true;
        }

        /// <summary>
        /// Gets the link editor print document.
        /// </summary>
        /// <param name="stDispPatternInfo">The st disp pattern info.</param>
        /// <param name="ParentControl">The parent control.</param>
        /// <returns>null:寔秤人嶄慧倖繍績 others:寔秤人嶄慧倖繍績</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The flag is cleared before returning null, so callers see both no document and no
            // request for a sub-document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// An empty hook for subclasses to adjust the parts editor info passed by reference; the
        /// base leaves it unchanged.
        /// </summary>
        protected virtual void ChangeToPartsEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
        }
        #endregion

	    #region static Function(的寂)
		/// <summary>
		/// Creates the item information for printing.
		/// </summary>
		/// <param name="stWndInfo">The st WND info.</param>
		/// <param name="llElementID">The ll element ID.</param>
		/// <param name="ContainerCtrl">The container CTRL.</param>
		/// <param name="EventTransferInstance">The event transfer instance.</param>
		/// <returns>The item information print.</returns>
        public static ParameterItemInfo CreateItemInfoPrint(ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance)
        {
            // Same steps as CreateItemInfo but with the print table, so for example a LINK item
            // resolves to the ParameterItemInfoLinkPrint entry instead of ParameterItemInfoLink.
            return _CreateItemInfo(ref m_stItemInfoClassTablePrint, stWndInfo, llElementID, ContainerCtrl, EventTransferInstance);
        }

		/// <summary>
		/// Creates the item information print.
		/// </summary>
		/// <param name="stWndInfo">The st WND info.</param>
		/// <param name="llElementID">The ll element ID.</param>
		/// <param name="ContainerCtrl">The container CTRL.</param>
		/// <param name="EventTransferInstance">The event transfer instance.</param>
		/// <returns>The item information print.</returns>
		private static ParameterItemInfo _CreateItemInfo(ref ST_ITEMINFO_CLASS[] stItemInfoClassTable, ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance)
        {
            // Stays null when no table entry matches, and in that case the method returns null
            // without calling any setup step.
            ParameterItemInfo PrintItemInfo = null;
            Assembly assem;
            // The executing assembly is handed to InstanceServer.Create together with the matched
            // entry.
            assem = System.Reflection.Assembly.GetExecutingAssembly();

            // The scan stops at the sentinel entry whose type is 0x0000, so every table must end
            // with one or the loop runs past the end and throws. An item type missing from the
            // table reaches the sentinel and leaves the result null.
            for(int i = 0; stItemInfoClassTable[i].wItemType != 0x0000; i++)
            {
                // The first match wins. Several types share one class name, such as DATE, TIME and
                // DATETIME, so each of those builds the same item class.
                if (stWndInfo.wItemType == stItemInfoClassTable[i].wItemType)
                {
                    // The whole entry goes to Create along with the assembly and the event
                    // transfer instance; the result is cast to the base type.
                    PrintItemInfo = Singleton<InstanceServer>.Instance.Create<ParameterItemInfo>(stItemInfoClassTable[i], assem, EventTransferInstance);
                    break;
                }
            }

			if(PrintItemInfo != null)
			{
				// The window info must be set before the accessor step, because
				// InitializeEntityAccessor reads ItemType and ElementName from it.
				PrintItemInfo.SetWndStructInfo(stWndInfo);
				PrintItemInfo.SetContainer(ContainerCtrl);

                // A failed entity connection drops the half-built item and returns null, so
                // callers must treat null as "could not create".
                if(!PrintItemInfo.InitializeEntityAccessor(llElementID))
                {
                    return null;
                }

				// Runs last, so an override of InitializeItem can already use the window info, the
				// container and the accessor.
				if(!PrintItemInfo.InitializeItem())
                {
                    return null;
                }
			}
			return PrintItemInfo;
        }

		/// <summary>
		/// Creates the item information.
		/// </summary>
		/// <param name="stWndInfo">The st WND info.</param>
		/// <param name="llElementID">The ll element ID.</param>
		/// <param name="ContainerCtrl">The container CTRL.</param>
		/// <param name="EventTransferInstance">The event transfer instance.</param>
		/// <returns>ParameterItemInfo.</returns>
		public static ParameterItemInfo CreateItemInfo(ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl, EventTransfer EventTransferInstance)
        {
            // Uses the normal table, so link-style items resolve to their non-print classes.
            return _CreateItemInfo(ref m_stItemInfoClassTable, stWndInfo, llElementID, ContainerCtrl, EventTransferInstance);
        }
        #endregion

        /// <summary>
        /// Gets the control item ID list for item.
        /// </summary>
        /// <param name="dwValidItemIDList">For EditControl only/false=Visible</param>
        /// <param name="dwInvalidItemIDList">For EditControl only/false=Invisible</param>
        /// <returns>行裁符ItemID昆萩秘銚false=静行裁符</returns>
        public bool GetCtrlItemIDListForItem(
            ref List<uint> dwValidItemIDList, ref List<uint> dwInvalidItemIDList, ref List<string> szInvalidItemValueList)
        {
            // No row control info means no enable or disable lists; the ref arguments are left
            // untouched.
            if (m_stRowCtrlInfo == null)
            {
                return false;
            }

            uint dwSelectID = 0;
            // The base GetValueSelectID leaves dwSelectID at 0, so without an override only
            // entries whose select ID is 0 can match.
            GetValueSelectID(ref dwSelectID);
            for (int i = 0; i < m_stRowCtrlInfo.Count; i++)
            {
                // An entry must match both the selected ID and the combo ID type. For example,
                // with selection 3, an entry {select 3, combo} matches, while {select 3, other
                // type} is skipped.
                if (dwSelectID == m_stRowCtrlInfo[i].dwSelectItemID &&
                    m_stRowCtrlInfo[i].wIDType == (ushort)RowCtrl.CTRL_ITEMIDTYPE_COMBO)
                {
                    // The ref arguments receive the entry's own list objects, not copies, so a
                    // caller that edits them edits the stored row control info.
                    dwValidItemIDList = m_stRowCtrlInfo[i].dwValidItemIDList;
                    dwInvalidItemIDList = m_stRowCtrlInfo[i].dwInvalidItemIDList;
                    szInvalidItemValueList = m_stRowCtrlInfo[i].szInvalidItemValueList;

                    return true;
                }
            }

            // Reached when no entry matches the selection; the ref arguments keep whatever the
            // caller passed in.
            return false;
        }

        /// <summary>
        /// Check set data ok.
        /// </summary>
        /// <returns>true=Success/false=Failure</returns>
        public bool IsValidSetting()
        {
            // SetNodeID 0 marks an item with no linked boolean setting; any other value, including
            // very large ones, counts as valid.
            if (SetNodeID == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// EntityAccess function.
        /// </summary>
        /// <returns>true=Success/false=Failure</returns>
        protected bool GetEntitySettingValue()
        {
            // Starts true so that an item with no setting node reports true without touching the
            // accessor.
            bool bData = true;
            if (IsValidSetting())
            {
                // A failed read gives false rather than the starting true; on success bData holds
                // the value read. For example, SetNodeID 0 gives true, and a nonzero node whose
                // read fails gives false.
                if (m_EntityAccessor.GetEditingValue_Boolean(SetNodeID, ref bData) != (uint)AccesserRerutnCode.SUCCESS)
                {
                    bData = false;
                }
            }

            return bData;
        }

        /// <summary>
        /// EntityAccess function.
        /// </summary>
        /// <returns>true=Success/false=Failure</returns>
        protected bool RegistSetting(bool bSetData)
        {
            // Starts true, so an item with no setting node reports success and nothing is written.
            bool bRet = true;

            if (IsValidSetting())
            {
                // bSetData is passed by ref, so the check below reads it as it stands after this
                // call.
                if (m_EntityAccessor.SetEditingValue_Boolean(SetNodeID, ref bSetData) != (uint)AccesserRerutnCode.SUCCESS)
                {
                    bRet = false;
                }

                // Only after a successful write of false is the default of the item's own NodeID
                // restored; writing true, or a failed write, skips the restore. A failed restore
                // also makes the result false.
                if (bRet && !bSetData && m_EntityAccessor.RestoreDefaultNode(NodeID) != (uint)AccesserRerutnCode.SUCCESS)
                {
                    bRet = false;
                }
            }

            // True only when every attempted accessor step returned SUCCESS.
            return bRet;
        }
    }
}
