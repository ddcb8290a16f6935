/*
 * Collects constants shared across the editor: clipboard and drag-drop format names, grid and zoom
 * settings, bitmap numbers, interface codes, separator characters and reserved ID values.
 */
namespace syroBex.Navigator.Config.Utility
{
    using System.Drawing;

    /// <summary>
    /// Holds only constants and one static readonly color. Being abstract, it cannot be
    /// instantiated directly, so members are read as CommonDef.Name.
    /// </summary>
    public abstract class CommonDef
    {
        /// <summary>
        /// Names of the custom drawing tools, each wrapped in underscores.
        /// </summary>
        public const string TOOL_NAME_TEXTBOX = "_CustomToolTextBox_";
        public const string TOOL_NAME_LINE = "_CustomToolLine_";
        public const string TOOL_NAME_ELLIPSE = "_CustomToolEllipse_";
        public const string TOOL_NAME_RECTANGLE = "_CustomToolRectangle_";
        public const string TOOL_NAME_NETWORKO = "_CustomToolNetworkCableO_";
        public const string TOOL_NAME_SERIALO = "_CustomToolSerialCableO_";
        public const string TOOL_NAME_BUSO = "_CustomToolBusCableO_";

        /// <summary>
        /// Format name strings, several of them written as full type names.
        /// </summary>
        public const string UNIT_CONFIG_NAME = "ELVIVIA Navigator System Config Editor For Native";
        public const string NET_CONFIG_NAME = "Syncfusion.Windows.Forms.Diagram.ClipboardNodeCollection";
        public const string L_UNIT_CONFIG_NAME = "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollectionLUnit";
        public const string L_UNIT_CONFIG_NAME_ASLINK_CUT = "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollection_ASLINK_CUT";

        public const string QNX_UNIT_CONFIG_NAME = "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollectionQnXUnit";
        public const string QNX_UNIT_CONFIG_NAME_ASLINK = "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollectionRUnit_ASLINK_CUT";
        public const string FXV_UNIT_CONFIG_NAME = "syroBex.Navigator.DiagramCommon.SyncfusionWrap.ClipboardNodeCollectionFXVUnit";

        /// <summary>
        /// The grid cell is 8 by 8 pixels.
        /// </summary>
        public const int GRID_WIDTH_PIXCEL = 8;
        public const int GRID_HEIGHT_PIXCEL = 8;

        public static readonly Color GRID_BACKGROUND_COLOR = Color.FromArgb(0xc0, 0xc0, 0xc0);

        /// <summary>
        /// The zoom ratio runs from 0x19 (25) to 150, with a default of 100 and a step of 10.
        /// </summary>
        public const int MIN_ZOOM_RATIO = 0x19;
        public const int MAX_ZOOM_RATIO = 150;
        public const int DEFAULT_ZOOM_RATIO = 100;
        public const int ZOOM_INTERVAL = 10;
        public const int DEFAULT_INFOMATION = 0;
        public const int BMPNO_LINKFILE_NOT_FOUND = 0x3a18;
        public const float BMP_ADJUST_PIXCEL = 0.5f;

        public const float UNIT_LABEL_HEIGHT = 24f;

        public const int MAX_IO_POINT = 0x1000;
        public const int DEFAULT_IO_POINT = 0;
        public const int MULTICPU_IO_POINT = 0x3e00;

        public const int MULTICPU_IO_CALC = 0x10;
        public const int LIMIT_LINKFILE_NAME_LENGTH = 0x20;
        public const int DEFAULT_OBJECT_KIND = -1;
        /// <summary>
        /// 14 is the standard Windows clipboard format number for enhanced metafiles.
        /// </summary>
        public const int CF_ENHMETAFILE = 14;
        public const int NULL_LISTPOINT = 0;
        public const float DEFAULT_BRANCHLINE_LINEWIDTH = 4f;
        public const float DEFAULT_DOUBLELINE_LINEWIDTH = 8f;
        public const float CENTERLINE_LINEWIDTH = 2f;

        /// <summary>
        /// Single-letter interface codes; IF_ROBOT is the exception, as a full word.
        /// </summary>
        public const string IF_ETHERNET = "E";
        public const string IF_SERIAL = "S";
        public const string IF_CCLILNK = "C";
        public const string IF_CCIEFIELD = "F";
        public const string IF_BUS = "B";
        public const string IF_ASLINK = "A";
        public const string IF_ROBOT = "Robot_CPU";

        /// <summary>
        /// ',' separates connection points and '/' separates interface kinds.
        /// </summary>
        public const char CONNECTION_POINT_TOKEN = ',';

        public const char IF_KIND_TOKEN = '/';

        public const int SUBTYPE_NONE = 0;

        /// <summary>
        /// These IDs count down from uint.MaxValue: MaxValue, MaxValue - 1, MaxValue - 2 and
        /// MaxValue - 4.
        /// </summary>
        public const uint SHAREDSC_2SLOT_OCCUPATION_F_ID = uint.MaxValue;
        public const uint SHAREDSC_2SLOT_OCCUPATION_B_ID = uint.MaxValue - 1;
        public const uint SHAREDSC_3SLOT_OCCUPATION_FORE_ID = uint.MaxValue - 2;
        public const uint SHAREDSC_3SLOT_OCCUPATION_BACK_ID = (uint.MaxValue - 2) - 2;
        public const uint PM_IQWC_CC_GETPARAMETERVALUE_EXCLUDE_NONE = 0;
        public const uint PM_IQWC_CC_GETPARAMETERVALUE_EXCLUDE_SCREEN_ALL = 1;
        public const uint PM_IQWC_CC_GETPARAMETERVALUE_EXCLUDE_SCREEN_SP = 2;

        public const int NULL_OBJECTID = 0;
        public const int MSF_CREATE_DRAW_ORDER = -1;
        public const int NETWORK_BASE_CONNECTION_POINT_MARGIN = 3;
        public const string L_UNIT_DRAG_DROP_FORMAT = "ELVIVIA Navigator System Config Editor For LUnitList";
        public const string QNX_UNIT_DRAG_DROP_FORMAT = "ELVIVIA Navigator System Config Editor For QnXUnitList";

        /// <summary>
        /// Upper bounds for category IDs: 0xffff in general and 0x3fff for multi-CPU.
        /// </summary>
        public const int CATEGORYID_MAX = 0xffff;

        /// <summary>
        /// Management CPU numbers run from 1 to 4.
        /// </summary>
        public const int MANAGEMENTCPUNO1 = 1;
        public const int MANAGEMENTCPUNO2 = 2;
        public const int MANAGEMENTCPUNO3 = 3;
        public const int MANAGEMENTCPUNO4 = 4;

        public const int MULTICPU_CATEGORYID_MAX = 0x3fff;
        public const uint DISPLAYUNIT_NOEXIST = 0;
        public const uint DISPLAYUNIT_EXIST = 1;
        public const int LO2CPU_UNIT_DISP_BITMAP_NO = 0x3ab1;
        public const int NODE_COLLECTION_COUNT_ONE = 1;
        public const int NODE_COLLECTION_COUNT_FOUR = 4;
        public const int BUS_CABLE_LENGTH = 6;
        public const int ONE_SLOT_UNIT_DISP_BITMAP_NO = 0x3ab4;
        public const int MM_M_UNIT = 0x3e8;
        public const int EXE_ALLOCATION_MAX = 3;
        public const int LIMIT_ALLOCAT_WORKSPACE = 1;
        public const int GOT_Q_UNIT_DISP_BITMAP_NO = 0x3969;
        public const int NULL_DICTIONARY_FOR_ALLCATION = 1;
        public const int GOT_S_EX_DISP_BITMAP_NO = 0x3ae3;
        public const int GOT_WX_DISP_BITMAP_NO = 0x3ae0;
        public const int GOT_2107W_DISP_BITMAP_NO = 0x3a29;
        public const int CONFIG_DETAIL_INFO_KEY = 0x3e8;
        /// <summary>
        /// '&amp;' separates network kinds within one network interface entry;
        /// QnXUnitInfo.SetConnectionPointPropertyList splits on it.
        /// </summary>
        public const char NETWORK_KIND_TOKEN = '&';
        public const string QNX_FORNAME_TSNPLUSUNIT = "RJ71GN11-EIP(T+E)";
    }
}
