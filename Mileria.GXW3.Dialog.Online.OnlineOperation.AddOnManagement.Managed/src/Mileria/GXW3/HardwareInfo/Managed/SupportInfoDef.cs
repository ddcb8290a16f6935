/*
 * Defines integer codes for two kinds of support information: pattern codes (SI_PATTERN_*) and
 * numbered extended-specification entries (SI_EXSPEC_*, plus SI_LANGSPEC_DOC). There is no logic
 * here, only compile-time constants. Other code compares or passes these numbers. Because C# const
 * values are copied into every place that uses them, changing a number here takes effect only once
 * those callers are rebuilt.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed
{
    /// <summary>
    /// Holds only public const ints, so it is never instantiated and its members are read as
    /// SupportInfoDef.NAME. Each extended-specification value matches the number in its extlist
    /// comment. Top-level entries are multiples of 100. Sub-entries add a small offset to the entry
    /// they belong to, for example 26301 through 26316 under 26300, and 2501 through 2505 under
    /// 2500. Values can repeat across families: SI_EXSPEC_DOC equals SI_PATTERN_1 (both 1), and
    /// SI_LANGSPEC_DOC equals SI_PATTERN_2 (both 2). A bare int therefore does not show which
    /// family it belongs to, and callers must keep that context. Order in the file does not matter,
    /// since 11402 appears after 11410.
    /// </summary>
    class SupportInfoDef
    {
        /// <summary>
        /// "-1=Not defined" or "0=Default" or any integer paterns of 1 <= x <="1000"
        /// </summary>
        public const int SI_PATTERN_DEFAULT = 0;

        /// <summary>
        /// When the extended specification is not there but contents are in the common specification
        /// </summary>
        public const int SI_PATTERN_1 = 1;

        /// <summary>
        /// When there are both extended specification and common specification.
        /// </summary>
        public const int SI_PATTERN_2 = 2;

        /// <summary>
        /// When the extended specification is there but different with the common specification.
        /// </summary>
        public const int SI_PATTERN_3 = 3;

        /// <summary>
        /// When the extended specification is there but different with the common or extended specification.
        /// </summary>
        public const int SI_PATTERN_4 = 4;

        /// <summary>
        /// When there is specification closure of the extended specification and common specification.
        /// </summary>
        public const int SI_PATTERN_5 = 5;

        // extlist001:extended specification 
        public const int SI_EXSPEC_DOC = 1;

        // extlist100 : GXWorks3 extended specifications table (outline)
        public const int SI_EXSPEC_BRIEF_DIR = 100;

        // extlist200 : GXWorks3 extended specifications table (outline)
        public const int SI_EXSPEC_BRIEF = 200;

        // extlist300: System configuration specifications area
        public const int SI_EXSPEC_SYSCONF_DIR = 300;

        // extlist400: System configuration specifications
        public const int SI_EXSPEC_SYSCONF = 400;

        // extlist500: Supported device case clause
        public const int SI_EXSPEC_SYSCONF_DEV = 500;

        // extlist600: Appendix-Appendix product table
        public const int SI_EXSPEC_SYSCONF_ATCH = 600;

        // extlist700: Usable environment conditions
        public const int SI_EXSPEC_ENVIRONMENT = 700;

        // extlist800: Installation specification area 
        public const int SI_EXSPEC_INSTALL_DIR = 800;

        // extlist900: Installation specification
        public const int SI_EXSPEC_INSTALL = 900;

        // extlist1000: Registration / Change / Verification
        public const int SI_EXSPEC_REGISTRY = 1000;

        // extlist1100: Usage specification area (* No corresponding chapter number)
        public const int SI_EXSPEC_SPECIFICATION = 1100;

        // extlist1200: Common specification (overall)
        public const int SI_EXSPEC_PUBLIC_SPEC = 1200;

        // extlist1300: Performance specification
        public const int SI_EXSPEC_PERFORMANCE_SPEC = 1300;

        // extlist1400: Programming specification
        public const int SI_EXSPEC_PROGRAMMING_SPEC = 1400;

        // extlist1500: Outer surface
        public const int SI_EXSPEC_APPEARANCE = 1500;

        // extlist1600: Function specification (* No corresponding chapter number)
        public const int SI_EXSPEC_FUNCTION = 1600;

        // extlist1700: GX Works3 General Specifications Area
        public const int SI_EXSPEC_OVERALLSPEC_DIR = 1700;

        // extlist1800: GX Works3 general specifications
        public const int SI_EXSPEC_OVERALLSPEC = 1800;

        // extlist1900: Function list area
        public const int SI_EXSPEC_FUNCTION_LIST_DIR = 1900;

        // extlist2000: Function list
        public const int SI_EXSPEC_FUNCTION_LIST = 2000;

        // extlist2100: Function priority area
        public const int SI_EXSPEC_FUNC_PRECEDENCE_DIR = 2100;

        // extlist2200: Function priority
        public const int SI_EXSPEC_FUNC_PRECEDENCE = 2200;

        // extlist2300: Commom function
        public const int SI_EXSPEC_FUNC_COMMON = 2300;

        // extlist2400: Integrated simultaneous specifications
        public const int SI_EXSPEC_UNITED_SPEC = 2400;

        // extlist2500: Menu specifications
        public const int SI_EXSPEC_MENU = 2500;

        // extlist2501: Clock setting menu specifications area Clock setting (*No corresponding chapter number)
        public const int SI_EXSPEC_MENU_CLOCK_SETTING = 2501;

        // extlist2502: Duplex operation display menu specification area Duplex operation display (* No corresponding chapter number)
        public const int SI_EXSPEC_MENU_DUPLEX_OPERATION_DISPLAY = 2502;

        // extlist2503: Debug memory dump (top)
        public const int SI_EXSPEC_MENU_DEBUG_MEMORYDUMP_DISPLAY = 2503;

        // extlist2504: Debug offline monitoring (top)
        public const int SI_EXSPEC_MENU_DEBUG_OFFLINEMONITOR_DISPLAY = 2504;

        // extlist2505: FXV menu specification
        public const int SI_EXSPEC_MENU_FXV = 2505;

        // extlist2600: Toolbar specifications
        public const int SI_EXSPEC_TOOLBAR = 2600;

        // extlist2700: Keyboard shortcut specifications
        public const int SI_EXSPEC_SHORTCUT_KEY = 2700;

        // extlist2800: Shortcut menu specifications
        public const int SI_EXSPEC_SHORTCUT_MENU = 2800;

        // extlist2900: Overall display specifications
        public const int SI_EXSPEC_WHOLE_DISPLAY = 2900;

        // extlist3000: Display specifications 
        public const int SI_EXSPEC_DISPLAY_MESSAGE = 3000;

        // extlist3100: Reserved word / blocking word  processing specification area
        public const int SI_EXSPEC_RESERVED_AND_BLOCK_WORD = 3100;

        // extlist3200: Blocking word specification
        public const int SI_EXSPEC_BLOCK_WORD = 3200;

        // extlist3300:  Device name reserved in Windows
        public const int SI_EXSPEC_WINDOWS_RESERVED = 3300;

        // extlist3400: Device name reserved in data type
        public const int SI_EXSPEC_DATATYPE_RESERVED = 3400;

        // extlist3500: Device name reserved in compiled language
        public const int SI_EXSPEC_COMPILE_RESERVED = 3500;

        // extlist3600: Device name reserved in IEC 61131-3
        public const int SI_EXSPEC_IEC_RESERVED = 3600;

        // extlist3700: Common design point
        public const int SI_EXSPEC_COMMON_DESIGN_POINT = 3700;

        // extlist3800: Common user interface
        public const int SI_EXSPEC_DEVMEM_UI = 3800;

        // extlist3900: Detailed function specifications
        public const int SI_EXSPEC_DETAIL_FUNC = 3900;

        // extlist4000: Basic common screen specification area
        public const int SI_EXSPEC_COMMON_VIEW_DIR = 4000;

        // extlist4100: Work window
        public const int SI_EXSPEC_COMMON_WORK_WINDOW = 4100;

        // extlist4200: Status bar
        public const int SI_EXSPEC_COMMON_STATUS_BAR = 4200;

        // extlist4300: Navigation window
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW = 4300;

        // extlist4400: Navigation window (project view settings)
        public const int SI_EXSPEC_COMMON_NAVI_WINDOW_PROJECT_VIEW = 4400;

        // extlist4500: Overview behavior
        public const int SI_EXSPEC_COMMON_OVERVIEW_BEHAVIOR = 4500;

        // extlist4600: Project view shortcut key
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW_SHORTCUT = 4600;

        // extlist4700: Project view
        public const int SI_EXSPEC_COMMON_PROJECT_VIEW = 4700;

        // extlist4800: Overview content
        public const int SI_EXSPEC_COMMON_OVERVIEW_CONTENTS = 4800;

        // extlist4900: Output window
        public const int SI_EXSPEC_COMMON_OUTPUT_WINDOW = 4900;

        // extlist5000: Color / font
        public const int SI_EXSPEC_COMMON_COLOR_FONT = 5000;

        // extlist5100: List of work window colors / fonts
        public const int SI_EXSPEC_COMMON_COLOR_FONT_LIST = 5100;

        // extlist5200: Start / End
        public const int SI_EXSPEC_START_EXIT_DIR = 5200;

        // extlist5300: Start / end specifications
        public const int SI_EXSPEC_START_EXIT = 5300;

        // extlist5400: Project processing
        public const int SI_EXSPEC_PROJ_DIR = 5400;

        // extlist5500: New project
        public const int SI_EXSPEC_PROJ_NEW = 5500;

        // extlist5600: Closing project
        public const int SI_EXSPEC_PROJ_CLOSE = 5600;

        // extlist5700: Saving project 
        public const int SI_EXSPEC_PROJ_OPEN_SAVE = 5700;

        // extlist5800: Link GXW2 / GD1 project
        public const int SI_EXSPEC_PROJ_LINK_GXW2_GD1 = 5800;

        // extlist5900: Delete project
        public const int SI_EXSPEC_PROJ_DELETE = 5900;

        // extlist6000: Verification of project
        public const int SI_EXSPEC_PROJ_VERFIY = 6000;

        // extlist6100: Compress project
        public const int SI_EXSPEC_PROJ_COMPRESS = 6100;

        // extlist6200: Copying project
        public const int SI_EXSPEC_PROJ_COPY = 6200;

        // extlist6300: History function
        public const int SI_EXSPEC_PROJ_HISTORY = 6300;

        // extlist6400: automatic save
        public const int SI_EXSPEC_PROJ_AUTO_SAVE = 6400;

        // extlist6500: History function 2
        public const int SI_EXSPEC_PROJ_USE_HISTORY = 6500;

        // extlist6510: Change project types 
        public const int SI_EXSPEC_PROJ_PC_TYPE_CHANGE = 6510;

        // extlist6600: Original edit process
        public const int SI_EXSPEC_DATA_DIR = 6600;

        // extlist6700: Data operation
        public const int SI_EXSPEC_DATA_OPERATION = 6700;

        // extlist6800: Compilation state history specification
        public const int SI_EXSPEC_DATA_COMPILE_STATUS = 6800;

        // extlist6900: Data list
        public const int SI_EXSPEC_DATA_LIST = 6900;

        // extlist7000: Data copy & paste X
        public const int SI_EXSPEC_DATA_COPY_PASTE_X = 7000;

        // extlist7100: Data copy & paste W
        public const int SI_EXSPEC_DATA_COPY_PASTE_W = 7100;

        // extlist7200: Combining
        public const int SI_EXSPEC_DATA_CONVINE = 7200;

        // extlist7300: Normal connection line edit
        public const int SI_EXSPEC_DATA_NORMAL_CONNECTION = 7300;

        // extlist7400: Display Attribute Dialog
        public const int SI_EXSPEC_DATA_PROPERTY = 7400;

        // extlist7500: Other format conversion
        public const int SI_EXSPEC_OTHER_FORMAT_DIR = 7500;

        // extlist_7600: GXW2 / MXW2 project import
        public const int SI_EXSPEC_OTHER_FORMAT_GXW2_IMPORT = 7600;

        // extlist7700: XML import
        public const int SI_EXSPEC_OTHER_FORMAT_XML_IMPORT = 7700;

        // extlist7800: XML export
        public const int SI_EXSPEC_OTHER_FORMAT_XML_EXPORT = 7800;

        // extlist7900: Library processing area
        public const int SI_EXSPEC_LIBRARY_DIR = 7900;

        // extlist8000: Library window
        public const int SI_EXSPEC_LIBRARY = 8000;

        // extlist8100: New library window
        public const int SI_EXSPEC_LIBRARY_WINDOW = 8100;

        // extlist8200: New data
        public const int SI_EXSPEC_LIBRARY_NEWDATA = 8200;

        // extlist8300: Project release version selection
        public const int SI_EXSPEC_LIBRARY_SELECT = 8300;

        // extlist8400: Compile
        public const int SI_EXSPEC_LIBRARY_COMPILE = 8400;

        // extlist8500: Reload
        public const int SI_EXSPEC_LIBRARY_RELOAD = 8500;

        // extlist8600: Save
        public const int SI_EXSPEC_LIBRARY_SAVE = 8600;

        // extlist8700: Help / version specifications
        public const int SI_EXSPEC_LIBRARY_HELP_VIRSION_VIEW = 8700;

        // extlist8800: Security area
        public const int SI_EXSPEC_SECURITY_DIR = 8800;

        // extlist8900: Security
        public const int SI_EXSPEC_SECURITY = 8900;

        // extlist9000:  Password protection for FX5 projects
        public const int SI_EXSPEC_SECURITY_KEY = 9000;

        // extlist9100: Part protection
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_W = 9100;

        // extlist9200: Component protection (X series)
        public const int SI_EXSPEC_SECURITY_PARTS_PROTECTION_X = 9200;

        // extlist9300: Remote password specification
        public const int SI_EXSPEC_SECURITY_REMOTE_PASSWORD = 9300;

		// extlist9350: Security User Identification Function
		public const int SI_EXSPEC_SECURITY_USER_IDENTIFICATION = 9350;

        // extlist9400: Project components search processing
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH_DIR = 9400;

        // extlist9500: Component search
        public const int SI_EXSPEC_PROJECT_PARTS_SEARCH = 9500;

        // extlist9600: Unit configuration processing
        public const int SI_EXSPEC_UNIT_CONFIGURATION_DIR = 9600;

        // extlist9700: Unit configuration processing specification
        public const int SI_EXSPEC_UNIT_CONFIGURATION = 9700;

        // extlist9800: Unit configuration module / device change processing area
        public const int SI_EXSPEC_UNIT_IO_CHANGE_DIR = 9800;

        // extlist9900: Modules / devices change processing 
        public const int SI_EXSPEC_UNIT_IO_CHANGE = 9900;

        // extlist10000: Verification result view processing area
        public const int SI_EXSPEC_VERIFY_RES_VIEW_DIR = 10000;

        // extlist10100: Verification result view
        public const int SI_EXSPEC_VERIFY_RES_VIEW = 10100;

        // extlist10200: Verification result view (overall)
        public const int SI_EXSPEC_VERIFY_RES_VIEW_PARAM = 10200;

        // extlist10300: Verification result view (detail: item list)
        public const int SI_EXSPEC_VERIFY_RES_VIEW_ITEM_LIST = 10300;

        // extlist10400: Parameter setting specifications area
        public const int SI_EXSPEC_PARAM_DIR = 10400;

        // extlist10500: Parameter setting specifications
        public const int SI_EXSPEC_PARAM_SETTING = 10500;
        
        // extlist_10501: Parameter setting specification (SIL2-compliant controller)
        public const int SI_EXSPEC_PARAM_SETTING_SIL2 = 10501;

        // extlist10600: Parameter settings (multiple settings ... detail) Specifications
        public const int SI_EXSPEC_PARAM_SETTING_DETAIL = 10600;

        // extlist_10601: Parameter setting specification (multiple settings ... detail) (SIL2-compliant controller)
        public const int SI_EXSPEC_PARAM_SETTING_DETAIL_SIL2 = 10601;

        // extlist10700: Component currently being selected
        public const int SI_EXSPEC_PARAM_UNIT_DATA_LIST = 10700;

        // extlist10800: System parameter setting
        public const int SI_EXSPEC_SYSTEM_PARAM = 10800;

        // extlist_10801: System parameter setting (SIL2 compatible parameter)
        public const int SI_EXSPEC_SYSTEM_PARAM_SIL2 = 10801;

        // extlist10900: System common parameter setting
        public const int SI_EXSPEC_SYSTEM_COMMON_PARAM = 10900;

        // extlist10910: I / O allocation setting
        public const int SI_EXSPEC_SYSTEM_IO_ASSIGNMENT_SETTING = 10910;

        // extlist11000: CPU module parameter setting
        public const int SI_EXSPEC_CPU_UNIT_PARAM = 11000;

        // extlist11100: Unit parameter setting specifications (CPU unit)
        public const int SI_EXSPEC_UNIT_PARAM_CPU = 11100;

        // extlist11110: Unit parameter setting specifications (CPU unit : latch)
        public const int SI_EXSPEC_CPU_UNIT_PARAM_LATCH = 11110;

        // extlist11200: Unit parameter setting specifications (CPU unit : detail setting) 
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL = 11200;

        // extlist11201: Unit parameter setting specifications (CPU unit : detail setting : device setting) setting specification
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_DEVICE_SETTING = 11201;

        // extlist11202: Unit parameter setting specifications (CPU unit : detail setting : RAS setting)
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_RAS_SETTING = 11202;

        // extlist11203: Unit parameter setting specifications (CPU unit : detail setting  : Memory card slave setting) 
        public const int SI_EXSPEC_PARAM_UNIT_CPU_DETAIL_MEMORYCARD_SLAVE_SETTING = 11203;

        // extlist11300: Unit parameter setting specifications (network unit)
        public const int SI_EXSPEC_UNIT_PARAM_NET = 11300;

        // extlist11400: Unit parameter setting specifications (CPU unit : detail setting)
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL = 11400;

        // extlist11401: Unit parameter setting specifications (CPU unit : detail setting : Ethernet setting specification)
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_WEB_SVR = 11401;

        // extlist11410: Unit parameter setting specification (CPU unit : detail setting : Ethernet setting specification : simple CPU communication setting specification)
        // Compatible with CPU / FX5UC-DYnMT //
        public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_SIMPLE_PLC_COMMUNICATION = 11410;

		// extlist_11402: Unit parameter setting specification (CPU unit: detail setting: USB setting specification)
		public const int SI_EXSPEC_UNIT_PARAM_NET_DETAIL_USB = 11402;

        // extlist11500: Unit parameter setting specifications (intelligent unit)
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI = 11500;

        // extlist11600: Unit parameter setting specifications (intelligent unit : read again specification)
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI_REFRESH = 11600;

        // extlist11700: Unit parameter setting specifications (intelligent unit : detail setting specification)
        public const int SI_EXSPEC_UNIT_PARAM_INTELLI_DETAIL = 11700;

        // extlist11800: Unit parameter setting specifications unit (profile : detail setting specification )
        public const int SI_EXSPEC_UNIT_PARAM_PROFILE_DETAIL = 11800;

        // extlist11900: Unit parameter setting specifications (profile: sheet processing specification)
        public const int SI_EXSPEC_UNIT_PARAM_PROFILE_SHEET = 11900;

        // extlist11950: Remote password setting on GX Works3
        public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD = 11950;

        // extlist_11951: Remote password setting on GX Works3 (FXV)
        public const int SI_EXSPEC_UNIT_PARAM_REMOTE_PASSWORD_FXV = 11951;

        // extlist11960: Serial Settings Specifications on GX Works3
        public const int SI_EXSPEC_UNIT_PARAM_SERIAL_COMMUNICATION_SETTING = 11960;

        // extlist11970: High-speed I / O setting
        public const int SI_EXSPEC_UNIT_PARAM_HIGH_SPEED_IO_SETTING = 11970;

        // extlist12000: Auto refresh device setting
        public const int SI_EXSPEC_PARAM_AUTO_REFRESH_DEVICE_SETTING = 12000;

        // extlist12100: Profile storage for X64AD Unit
        public const int SI_EXSPEC_PARAM_PROFILE_X64AD = 12100;

        // extlist12200: Symbol parameter (X75P2 profile) 
        public const int SI_EXSPEC_PARAM_PROFILE_X75P2 = 12200;

        // extlist12300: Automatic Device Assignment Specification Area
        public const int SI_EXSPEC_AUTO_ASSIGN_DEV_DIR = 12300;

        // extlist12400: Automatic Device Assignment Specifications
        public const int SI_EXSPEC_AUTO_ASSIGN_DEV = 12400;

        // extlist12500: Label processing specification area
        public const int SI_EXSPEC_LABEL_DIR = 12500;

        // extlist12600: Label viewr 
        public const int SI_EXSPEC_LABEL_VIEW = 12600;

        // extlist12650: Label viewr (Unicode)
        public const int SI_EXSPEC_LABEL_VIEW_UNICODE = 12650;

        // extlist12700: Label Editor
        public const int SI_EXSPEC_LABEL_EDIT = 12700;

        // extlist12750: Label Editor (Unicode)
        public const int SI_EXSPEC_LABEL_EDIT_UNICODE = 12750;

        // extlist12775: Label Editor (Array : Initial value field)
        public const int SI_EXSPEC_LABEL_EDIT_ARRAY_INITIAL_VALUE = 12775;

        // extlist12776: Label Editor (Device memory use specification)
        public const int SI_EXSPEC_LABEL_EDIT_USE_REPOSITORY = 12776;

        // extlist12800: Automatic local label registration
        public const int SI_EXSPEC_LABEL_AUTO_TRAC = 12800;

        // extlist12900: Label aliases
        public const int SI_EXSPEC_LABEL_ALIAS = 12900;

        // extlist13000: Device Initial value of device memory 
        public const int SI_EXSPEC_LABEL_INIT_VALUE = 13000;

        // extlist13100: Import, Export
        public const int SI_EXSPEC_LABEL_IMPORT_EXPORT = 13100;

        // extlist13200: Task Setting (Basic Function) Specification
        public const int SI_EXSPEC_LABEL_TASK_SETTING = 13200;

        // extlist13300: Enable / disable external access function of label
        public const int SI_EXSPEC_LABEL_EXTERNAL_ACCESS = 13300;

        // extlist13350: Label for system usage 
        public const int SI_EXSPEC_LABEL_SYSTEMLABEL = 13350;

        // extlist13400: Label verification
        public const int SI_EXSPEC_LABEL_VERIFY = 13400;

        // extlist13500: LD program specification area
        public const int SI_EXSPEC_LD_DIR = 13500;

        // extlist13600: Undo / Redo
        public const int SI_EXSPEC_LD_UNDO_REDO = 13600;

        // extlist13700: Copy / paste / zoom 
        public const int SI_EXSPEC_LD_COPY_PASTE_ZOOM = 13700;

        // extlist13800: Input assistance (candidate list)
        public const int SI_EXSPEC_LD_CANDIDATE = 13800;

        // extlist14000: Split window
        public const int SI_EXSPEC_LD_SPLIT_WINDOW = 14000;

        // extlist14100: Title bar / tab display area Specification
        public const int SI_EXSPEC_LD_WINDOW_TITLE = 14100;

        // extlist14200: Reference tree
        public const int SI_EXSPEC_LD_REF_TREE = 14200;

        // extlist14300: Label Automatic Local Automatic Registration
        public const int SI_EXSPEC_LD_LABEL_AUTO_REG = 14300;

        // extlist14400: Compile result view 
        public const int SI_EXSPEC_LD_COMPLE_RES_VIEW = 14400;

        // extlist14500: Offline monitoring mode(Specifications)
        public const int SI_EXSPEC_LD_OFFLINE_MONITOR = 14500;

        // extlist14600: Template
        public const int SI_EXSPEC_LD_TEMPLATE = 14600;

        // extlist14700: Text input by entry mode 
        public const int SI_EXSPEC_LD_INPUT_INST_TEXT = 14700;

        // extlist14800: Row / Column insert / delete
        public const int SI_EXSPEC_LD_ROW_COLUM_EDIT = 14800;

        // extlist14900: Plot of connecting line 
        public const int SI_EXSPEC_LD_CIRCUIT_LINE_EDIT = 14900;

        // extlist15000: Drawing circuit symbol 
        public const int SI_EXSPEC_LD_CIRCUIT_SYMBOL_INSERT = 15000;

        // extlist15100: Document editing
        public const int SI_EXSPEC_LD_DOC_EDIT = 15100;

        // extlist15200: Simplified circuit area Specification
        public const int SI_EXSPEC_LD_SIMPLE_EDIT = 15200;

        // extlist15300: Circuit block extended copy and paste 
        public const int SI_EXSPEC_LD_EXPANSION_COPY = 15300;

        // extlist15400: Mouse operation 
        public const int SI_EXSPEC_LD_MOUSE_OPRETION = 15400;

        // extlist15500: Partial ST input / display specification
        public const int SI_EXSPEC_LD_INLINEST = 15500;

        // extlist15600: Change FB instance name
        public const int SI_EXSPEC_LD_FBINSTANCE_NAME_EDIT = 15600;

        // extlist15700: FB property display 
        public const int SI_EXSPEC_LD_FB_PROPERTY = 15700;

        // extlist15800: FB navigation window
        public const int SI_EXSPEC_LD_FB_NAVI = 15800;
        
        // extlist15900: NOP batch input  
        public const int SI_EXSPEC_LD_NOP_BATCH_INSERT = 15900;

        // extlist15910: NOP batch input（Program)
        public const int SI_EXSPEC_LD_NOP_BATCH_INSERT_PROGRAM = 15910;

        // extlist16000: Batch change for changing FB name
        public const int SI_EXSPEC_LD_FB_NAME_CHANGE_AUTO_UPDATE = 16000;

        // extlist16100: Program view operation
        public const int SI_EXSPEC_LD_PROGRAM_VIEW = 16100;

        // extlist16200: In-program instruction key input function
        public const int SI_EXSPEC_LD_STATEMENT_TREE_VIEW = 16200;

        // extlist16300: MC nesting view function 
        public const int SI_EXSPEC_LD_MC_NEST_VIEW = 16300;

        // extlist16400: Label viewing function 
        public const int SI_EXSPEC_LD_LABLE_VIEW_FORMAT = 16400;

        // extlist16500: Program fold function 
        public const int SI_EXSPEC_LD_PROGRAM_FOLD = 16500;

        // extlist16600: Instruction help function
        public const int SI_EXSPEC_LD_INSTRUCTION_HELP = 16600;

        // extlist16700: Circuit block verification result detail view function 
        public const int SI_EXSPEC_LD_VERIFY_RES_DETAIL_VIEW = 16700;

        // extlist16800: Search replacement function
        public const int SI_EXSPEC_LD_SEARCH_REPLACE = 16800;

        // extlist16900: Simple search function 
        public const int SI_EXSPEC_LD_SIMPLE_SEARCH = 16900;

        // extlist17000: Option setting function 
        public const int SI_EXSPEC_LD_OPTION = 17000;

        // extlist17100: Mouse gesture 
        public const int SI_EXSPEC_LD_MOUSE_GESTURE = 17100;

        // extlist17200: Current value list view function
        public const int SI_EXSPEC_LD_PRESENT_VALUE_VIEW = 17200;

        // extlist17300: Instance select function
        public const int SI_EXSPEC_LD_FBINSTANCE_SELECT = 17300;

        // extlist17400: Resistor monitoring function 
        public const int SI_EXSPEC_LD_CIRCUIT_MONITOR_RESISTOR = 17400;

        // extlist17500: Disable circuit operation 
        public const int SI_EXSPEC_LD_CIRCUIT_DISABLE = 17500;

        // extlist17600: Present value change function 
        public const int SI_EXSPEC_LD_PRESENT_VALUE_CANGE = 17600;

        // extlist17700: Forcible input / output resistor monitoring function 
        public const int SI_EXSPEC_LD_FORCED_IO_RESISTOR = 17700;

        // extlist17800: Execution condition function
        public const int SI_EXSPEC_LD_EXECUTE_CONDITION = 17800;

        // extlist17900: TC value change function 
        public const int SI_EXSPEC_LD_TCVALUE_CHANGE = 17900;

        // extlist18000: Power flow view function
        public const int SI_EXSPEC_LD_POWER_FLOW = 18000;

        // extlist18100: Skeleton processing specification area
        public const int SI_EXSPEC_LD_SKELETON = 18100;

        // extlist18200: Compatible program selection / switching function 
        public const int SI_EXSPEC_LD_COMPATIBLE = 18200;

        // extlist18300: Common Editor Features 
        public const int SI_EXSPEC_LD_COMMON = 18300;  

        // extlist18400: ST Program Specification Area
        public const int SI_EXSPEC_ST_DIR = 18400;

        // extlist18500: Editor screen
        public const int SI_EXSPEC_ST_EDITOR = 18500;

        // extlist18600: Program Edit
        public const int SI_EXSPEC_ST_PROGRAM_EDIT = 18600;

        // extlist18700: Window save specification
        public const int SI_EXSPEC_ST_WINDOW_SAVE_SPEC = 18700;

        // extlist18800: Program fold
        public const int SI_EXSPEC_ST_PROGRAM_FOLD = 18800;

        // extlist18900: Status bar
        public const int SI_EXSPEC_ST_STATUS_BAR = 18900;

        // extlist19000: Input Assist
        public const int SI_EXSPEC_ST_INPUT_OPERATION = 19000;

        // extlist19100: Scrolling
        public const int SI_EXSPEC_ST_SCROLL = 19100;

        // extlist19200: Split window
        public const int SI_EXSPEC_ST_SPLIT_WINDOW = 19200;

        // extlist19300: Drag and Drop
        public const int SI_EXSPEC_ST_DRAG_DROP = 19300;

        // extlist19400: Tool tips
        public const int SI_EXSPEC_ST_TOOLTIP = 19400;

        // extlist19500: List of consent candidates
        public const int SI_EXSPEC_ST_CANDIDATE = 19500;

        // extlist19600: Menu
        public const int SI_EXSPEC_ST_MENU = 19600;

        // extlist19700: Program editor
        public const int SI_EXSPEC_ST_EDIT = 19700;

        // extlist19800: Label Reference
        public const int SI_EXSPEC_ST_LABEL_RESISTOR = 19800;

        // extlist19900: Template
        public const int SI_EXSPEC_ST_TEMPLATE = 19900;

        // extlist20000: FB Navigation Window
        public const int SI_EXSPEC_ST_FB_NAVI = 20000;

        // extlist20100: Suffix Settings
        public const int SI_EXSPEC_ST_SUFFIX = 20100;

        // extlist20200: Cross-reference
        public const int SI_EXSPEC_ST_CROSSREFERENCE = 20200;

        // extlist20300: Device usage
        public const int SI_EXSPEC_ST_USEDEVICE_LIST = 20300;

        // extlist20400: Search and replace
        public const int SI_EXSPEC_ST_SEARCH_REPLACE = 20400;

        // extlist20500: Jump
        public const int SI_EXSPEC_ST_JUMP = 20500;

        // extlist20600: Bookmark
        public const int SI_EXSPEC_ST_BOOKMARK = 20600;

        // extlist20700: Auto Compilation
        public const int SI_EXSPEC_ST_AUTO_COMPILE = 20700;

        // extlist20800: Compile
        public const int SI_EXSPEC_ST_COMPILE = 20800;

        // extlist20900: Color / Font
        public const int SI_EXSPEC_ST_COLOR_FONT = 20900;

        // extlist21000: Reference Window
        public const int SI_EXSPEC_ST_REF_WINDOW = 21000;

        // extlist21100: Parts Selection 
        public const int SI_EXSPEC_ST_PARTS_SELECT = 21100;

        // extlist21200: Help
        public const int SI_EXSPEC_ST_HELP = 21200;

        // extlist21300: Compilation results view screen
        public const int SI_EXSPEC_ST_COMPILE_RES_VIEW = 21300;

        // extlist21400: Label Display Format
        public const int SI_EXSPEC_ST_LABEL_VIEW_FORMAT = 21400;

        // extlist21500: Zoom
        public const int SI_EXSPEC_ST_ZOOM = 21500;

        // extlist21600: Verification
        public const int SI_EXSPEC_ST_VERIFY = 21600;

        // extlist21700: Monitor Start / Stop
        public const int SI_EXSPEC_ST_MONITOR_START_STOP = 21700;

        // extlist21800: Monitor display
        public const int SI_EXSPEC_ST_MONITOR_VIEW = 21800;

        // extlist21900: Current value list view function
        public const int SI_EXSPEC_ST_PRESENT_VALUE_VIEW_FORMAT = 21900;

        // extlist22000: Watch Registration
        public const int SI_EXSPEC_ST_WATCH_REG = 22000;

        // extlist22100: Current Value Change
        public const int SI_EXSPEC_ST_PRESENT_VALUE_CHANGE = 22100;

        // extlist22200: Comment block
        public const int SI_EXSPEC_ST_BATCH_COMMENT = 22200;

        // extlist22300: Options
        public const int SI_EXSPEC_ST_OPTION = 22300;

        // extlist22400: Partial ST Input / Display
        public const int SI_EXSPEC_ST_INLINE_ST = 22400;

        // extlist22500: Part selection processing area
        public const int SI_EXSPEC_PARTS_SELECT_DIR = 22500;

        // extlist22600: Part selection window
        public const int SI_EXSPEC_PARTS_SELECT_WINDOW = 22600;

        // extlist22700: Part Classification
        public const int SI_EXSPEC_PARTS_SELECT_CLASSIFY = 22700;

        // extlist22800: Component automatic registration
        public const int SI_EXSPEC_PARTS_SELECT_UNIT_PARTS_AUTO_REG = 22800;

        // extlist22900: Device Comment Processing Area
        public const int SI_EXSPEC_DEVCMNT_DIR = 22900;

        // extlist23000: Device Memory editing screen
        public const int SI_EXSPEC_DEVCMNT_EDITOR = 23000;

        // extlist23100: Unused device comment deletion
        public const int SI_EXSPEC_DEVCMNT_UNUSED_COMMENT_DELETE = 23100;

        // extlist23200: All clear
        public const int SI_EXSPEC_DEVCMNT_ALL_CLEAR = 23200;

        // extlist23300: Edit
        public const int SI_EXSPEC_DEVCMNT_EDIT = 23300;

        // extlist23400: Import and export
        public const int SI_EXSPEC_DEVCMNT_IMPORT_EXPORT = 23400;

        // extlist23500: Comment Together
        public const int SI_EXSPEC_DEVCMNT_MULTI_COMMENT = 23500;

        // extlist23600: Verification result display
        public const int SI_EXSPEC_DEVCMNT_VERIFY_RES = 23600;

        // extlist23700: Device memory processing specification area
        public const int SI_EXSPEC_DEVMEM_DIR = 23700;

        // extlist23800: Device Memory settings 
        public const int SI_EXSPEC_DEVMEM_SETTING = 23800;

        // extlist23900: Device memory cell manipulation function
        public const int SI_EXSPEC_DEVMEM_FILL = 23900;

        // extlist24000: ASCII code input function
        public const int SI_EXSPEC_DEVMEM_INPUT_ASCII = 24000;

        // extlist24100: Search function 
        public const int SI_EXSPEC_DEVMEM_SEARCH_REPLACE = 24100;

        // extlist24200: Excel copy / paste
        public const int SI_EXSPEC_DEVMEM_COPY_PASTE_TO_EXCEL = 24200;

        // extlist24300: Editor setting
        public const int SI_EXSPEC_DEVMEM_EDITOR_SETTING = 24300;

        // extlist24400: Device memory PLC read/write 
        public const int SI_EXSPEC_DEVMEM_PLC_UPLOAD_DOWNLOAD = 24400;

        // extlist24500: Import (CSV, CSV (simple conversion table), PLC parameter)
        public const int SI_EXSPEC_DEVMEM_IMPORT_EXPORT = 24500;

        // extlist24600: Verification result display function
        public const int SI_EXSPEC_DEVMEM_VERIFY_RES = 24600;

        // extlist24700: Usage investigation result display function
        public const int SI_EXSPEC_DEVMEM_VIEW_RES_INVESTIGATION = 24700;

        // extlist24800: Q Bus Device List Function
        public const int SI_EXSPEC_DEVMEM_QXBUS_DEVICE_LIST = 24800;

        // extlist24900: Initial value processing area
        public const int SI_EXSPEC_DEVINIT_VALUE_DIR = 24900;

        // extlist25000: Device initial value 
        public const int SI_EXSPEC_DEVINIT_VALUE = 25000;

        // extlist25100: Search and replace specification area
        public const int SI_EXSPEC_SEARCH_REPLACE_DIR = 25100;

        // extlist25200: Search function 
        public const int SI_EXSPEC_SEARCH_REPLACE = 25200;

        // extlist25300: Batch replace
        public const int SI_EXSPEC_SEARCH_REPLACE_GLOBAL = 25300;

        // extlist25400: Cross reference processing area
        public const int SI_EXSPEC_CROSSREFERENCE_DIR = 25400;

        // extlist25500: Cross-reference function
        public const int SI_EXSPEC_CROSSREFERENCE = 25500;

        // extlist25600: Program compile processing area
        public const int SI_EXSPEC_COMPILE_DIR = 25600;

        // extlist25700: Compilation process
        public const int SI_EXSPEC_COMPILE = 25700;

        // extlist25800: Online compilation processing
        public const int SI_EXSPEC_COMPILE_ONLINE_CHANGE = 25800;

        // extlist25900: Connection settings
        public const int SI_EXSPEC_CONNECT_DIR = 25900;

        // extlist26000: Connection settings
        public const int SI_EXSPEC_CONNECT_SETTING = 26000;

        // extlist26100: List of connectable lines
        public const int SI_EXSPEC_CONNECT_ROUTE_LIST = 26100;

        // extlist26200: Online process area Specification
        public const int SI_EXSPEC_ONLINE_DIR = 26200;

        // extlist26300: PLC read/write 
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD = 26300;

        // extlist_26301: PLC read / write (SDMemory display)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_SDMEMCARD = 26301;

        // extlist26302: PLC read/write (program display)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_PROGRAM = 26302;

        // extlist26303 PLC read/write (network display)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_NETWORK = 26303;

        // extlist26304: PLC read/write (select favorites)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SELECT_FAVORITE = 26304;

        // extlist26305: PLC read / write (display file register)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_FILEREGISTER = 26305;

        // extlist 26306: PLC read/write (display local device)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LOCALDEVICE = 26306;

        // extlist 26307: PLC read/write (display device point)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SD = 26307;

        // extlist 26308: PLC read/write (display device point)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_SM = 26308;

        // extlist 26309: PLC read / write (display device point) 
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_DEVPOINT_Z = 26309;

        // extlist26310: PLC read/write (boot run support)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_SUPPORT_BOOTRUN = 26310;

        // extlist 26311: PLC read/write (display link device)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_LINKDEVICE = 26311;

        // extlist_26312: PLC read/write (confirmation of differences such as target device)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_CPUTYPE_DIFFERENT = 26312;

        // extlist_26313: PLC read / write (confirmation regarding SIL2 unit)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_CHECK_SIL2_UNIT = 26313;

        // extlist_26314: PLC read/write (checking file identification information)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_FILE_IDENTIFICATION_INFO = 26314;

        // extlist_26315: PLC read / write (support for unit parameters)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_UNITPARAMETER = 26315;

        // extlist_26316: PLC read/write (display buffer memory device)
        public const int SI_EXSPEC_ONLINE_PLC_UPLOAD_DOWNLOAD_DISPLAY_BUFDEVICE = 26316;

        // extlist26400 : Delete (automatically delete PLC files and local files)
        public const int SI_EXSPEC_ONLINE_PLC_DATA_DELETE = 26400;

        // extlist26500: Common operation at CPUMEMORY / User Data / Remote Operation
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION = 26500;

        // extlist26510: CPUMEMORY operation screen
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY = 26510;

        // extlist26511: CPUMEMORY operation screen (SDMemory display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_SDMEMORYCARD = 26511;

        // extlist26512: CPUMEMORY operation screen (file register display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_DISPLAY_FILEREGISTER = 26512;

        // extlist26513: CPUMEMORY operation screen (confirmation of enabling / disabling file register)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_NO_SUPPORT_FILEREGISTER = 26513;

        // extlist26514: CPUMEMORY operation screen (memory clear)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_CLEAR = 26514;

        // extlist26515: CPUMEMORY operation screen (supports backup / restore of device data)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_CPUMEMORY_SUPPORT_BACKUPRESTORE = 26515;

        // extlist26520: User data operation screen
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA = 26520;

        // extlist26521: User data manipulation screen (SDMemory display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_SDMEMCARD = 26521;

        // extlist26522: User data operation screen (program display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_DISPLAY_PROGRAM = 26522;

        // extlist26530: Remote operation screen
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE = 26530;

        // extlist26531: Remote operation screen (remote operation display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_PANEL = 26531;

        // extlist26532: Remote operation screen (execution target)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_EXEC_TARGET = 26532;

        // extlist26533: Remote operation screen (op. possible status)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_MOVEMENT_IN_RUN = 26533;

        // extlist26534: Remote operation screen (ENABLE / DISABLE processing)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_ENABLE_PAUSE = 26534;

        // extlist26535: Remote operation screen (remote operation display)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_REMOTE_DISPLAY_FXV = 26535;

        // extlist26570: User data manipulation screen (supports only FX5)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_USERDATA_FXV = 26570;

        // extlist26600: PLC verification
        public const int SI_EXSPEC_ONLINE_PLC_VERIFY = 26600;

        // extlist_26650: Common operation (slave unit setting function)
        public const int SI_EXSPEC_ONLINE_PLC_COMMON_OPERATION_SLAVESETTING_DISPLAY_PANEL = 26650;

        // extlist26700: View message acquisition investigation
        public const int SI_EXSPEC_ONLINE_VIEW_MESSEGE_INVESTIGATION = 26700;

        // extlist26800: Clock setting message acquisition investigation
        public const int SI_EXSPEC_ONLINE_CLOCK_SETTING_MESSEGE_INVESTIGATION = 26800;

        // extlist26900: Data operation: investigating changed points
        public const int SI_EXSPEC_ONLINE_DATA_OPERATION_VIEW_CANGE_POINT = 26900;

        // extlist27000: Monitor function specification area
        public const int SI_EXSPEC_MONITOR_DIR = 27000;

        // extlist27100: Monitor specification
        public const int SI_EXSPEC_MONITOR = 27100;

        // extlist27101: Monitor specification (FXV)
        public const int SI_EXSPEC_MONITOR_FXV = 27101;

        // extlist_27102: Monitor specification (scan time clear)
        public const int SI_EXSPEC_MONITOR_SCAN_TIME_CLEAR = 27102;

        // extlist27110: Online offline mode specification
        public const int SI_EXSPEC_OFFLINE_MONITOR = 27110;

        // extlist27120: Duplex display item specification
        public const int SI_EXSPEC_MONITOR_STATUS_DUPLEX_BUTTON_VISIBLE = 27120;

        // extlist_27121: Duplex display function
        public const int SI_EXSPEC_MONITOR_STATUS_GET_DUAL_SYSTEM_INFO = 27121;

        // extlist27130: Buffer memory monitoring function 
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR = 27130;

        // extlist27131: Buffer memory monitoring function (program display)
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_PROGRAM = 27131;

        // extlist27132: Buffer memory monitoring function（device comment combo）
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_DEVICECOMMENT_COMBO = 27132;

        // extlist27133: Buffer memory monitoring function (acquisition of device comment）
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_GET_DEVICECOMMENT = 27133;

        // extlist27134: Buffer memory monitoring function (event processing for device comment）
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_EVENT_DEVICECOMMENT = 27134;

        // extlist27135: Buffer memory monitoring function (unused message display)
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_UNUSABLE_DEVICE_MESSAGE = 27135;

        // extlist27136: Buffer memory monitoring function (display buffer memory device）
        public const int SI_EXSPEC_MONITOR_BUFFERMONITOR_DISPLAY_BUFDEVICE = 27136;

        // extlist27200: Batch monitoring function investigation
        public const int SI_EXSPEC_BATCH_MON_INVESTIGATION = 27200;

        // extlist27250: Motion monitor execution path
        public const int SI_EXSPEC_MOTION_MONITOR_EXE_PATH = 27250;

        // extlist27300: Watch function specification area
        public const int SI_EXSPEC_WATCH_DIR = 27300;

        // extlist27400: Current value specification
        public const int SI_EXSPEC_WATCH = 27400;

        // extlist_27401: Watch screen （device type display：_DisplayDeviceTypeZ）
        public const int SI_EXSPEC_WATCH_DISPLAY_DEVPOINT_Z = 27401;

        // extlist27402: IntelliWatch specification
        public const int SI_EXSPEC_WATCH_INTELLIWATCH = 27402;

        // extlist27403: IntelliWatch device registration
        public const int SI_EXSPEC_WATCH_INTELLIWATCH_REGISTER = 27403;

        // extlist27500: Diagnostic function specification area
        public const int SI_EXSPEC_DIAGNOSE_DIR = 27500;

        // extlist27600: Diagnostic specifications
        public const int SI_EXSPEC_DIAGNOSE = 27600;

        // extlist_27601: Diagnostic specifications (FXV）
        public const int SI_EXSPEC_DIAGNOSE_FXV = 27601;

        // extlist27610: Ethernet diagnostics
        public const int SI_EXSPEC_DIAGNOSE_ETHERNET = 27610;

        // extlist27611: Ethernet diagnostic (CPU）
        public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_CPU = 27611;

        // extlist27612: Ethernet diagnostic (Module）
        public const int SI_EXSPEC_DIAGNOSE_ETHERNET_DISPLAY_UNIT = 27612;

        // extlist27620: Unit specific diagnosis
        public const int SI_EXSPEC_DIAGNOSE_UNIT = 27620;

        // extlist27621: Unit specific diagnosis (CPU type string）
        public const int SI_EXSPEC_DIAGNOSE_UNIT_CPUTYPE_STRING = 27621;

        // extlist27625: Diagnosis about simple CPU communication
        public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU = 27625;

        // extlist27626: Diagnostic about simple CPU communication (detailed display of connection target）
        public const int SI_EXSPEC_DIAGNOSE_SIMPLE_CPU_COMMUNICATION = 27626;

        // extlist27630: System monitor
        public const int SI_EXSPEC_DIAGNOSE_SYSMON = 27630;

        // extlist27631: System monitor screen has been connected to the display
        public const int SI_EXSPEC_DIAGNOSE_SYSMON_DISPLAY_CPU = 27631;

        // extlist_27632: CC - Link IE Field Configuration
        public const int SI_EXSPEC_DIAGNOSE_CCIEF = 27632;

        // extlist27700: History specification area
        public const int SI_EXSPEC_EVENT_HISTORY_DIR = 27700;

        // extlist27800: History specification
        public const int SI_EXSPEC_EVENT_HISTORY = 27800;

        // extlist_27801: History（diagnostic title display name）
        public const int SI_EXSPEC_EVENT_HISTORY_DISPLAY_DIAGTITLE = 27801;

        // extlist27900: Log function
        public const int SI_EXSPEC_LOG_FUNC = 27900;

        // extlist28000: Log specification
        public const int SI_EXSPEC_LOG = 28000;

        // extlist28100: Tel.(telephone number)dial area
        public const int SI_EXSPEC_TEL_DIR = 28100;

        // extlist28200: Telephone line connection specification
        public const int SI_EXSPEC_TEL = 28200;

        // extlist28300: Settings
        public const int SI_EXSPEC_CONFIG_DIR = 28300;

        // extlist28400 : Print
        public const int SI_EXSPEC_PRINT_DIR = 28400;

        // extlist28500: Common print specifications
        public const int SI_EXSPEC_PRINT_COMMON = 28500;

        // extlist28600: Print preview
        public const int SI_EXSPEC_PRINT_PREVIEW = 28600;

        // extlist28700: Cover print specifications
        public const int SI_EXSPEC_PRINT_COVER = 28700;

        // extlist28800: LD print specifications
        public const int SI_EXSPEC_PRINT_LD = 28800;

        // extlist28900: ST print specifications
        public const int SI_EXSPEC_PRINT_ST = 28900;

        // extlist29000: PLC parameter print specifications
        public const int SI_EXSPEC_PRINT_PLC_PARAM = 29000;

        // extlist_29010：PLC parameter print specifications（built-in unit parameter FXV）
        public const int SI_EXSPEC_PRINT_PLC_BUILT_IN_UNIT_PARAM_FXV = 29010;

        // extlist29100: Network parameter print specifications
        public const int SI_EXSPEC_PRINT_NET_PARAM = 29100;

        //extlist29200: Intelligent unit print specification
        public const int SI_EXSPEC_PRINT_INTELLI_UNIT = 29200;

        // extlist29300: Label print specification
        public const int SI_EXSPEC_PRINT_LABEL = 29300;

        // extlist29400: FB/FUN print specification
        public const int SI_EXSPEC_PRINT_FB_FUN = 29400;

        // extlist29500: SFC print specification
        public const int SI_EXSPEC_PRINT_SFC = 29500;

        // extlist29600: Device Comment Print Specifications
        public const int SI_EXSPEC_PRINT_DEVCMNT = 29600;

        // extlist29700: Device memory print specifications
        public const int SI_EXSPEC_PRINT_DEVMEM = 29700;

        // extlist29800: Device initial value printing specification
        public const int SI_EXSPEC_PRINT_INITDEV = 29800;

        // extlist_29801: Device initial value printing specification (U)
        public const int SI_EXSPEC_PRINT_INITDEV_UDEVICE = 29801;

        // extlist29900: Cross Reference Print Specifications
        public const int SI_EXSPEC_PRINT_CROSSREFRENCE = 29900;

        // extlist30000: Device usage print specifications
        public const int SI_EXSPEC_PRINT_USEDEV_LIST = 30000;

        // extlist30100: TC value print specifications
        public const int SI_EXSPEC_PRINT_TCVALUE = 30100;

        // extlist30200: Program Instruction Note List Print Specification
        public const int SI_EXSPEC_PRINT_STATEMENT_NOTE = 30200;

        // extlist30300: Project list print specification
        public const int SI_EXSPEC_PRINT_PROJECT_LIST = 30300;

        // extlist30400: Product list print specifications
        public const int SI_EXSPEC_PRINT_PRODUCT_LIST = 30400;

        // extlist30500: System print specification
        public const int SI_EXSPEC_PRINT_SYSTEM = 30500;

        // extlist30600: Verification Print Specification
        public const int SI_EXSPEC_PRINT_VERIFY = 30600;

        // extlist30700: Help processing area
        public const int SI_EXSPEC_HELP_DIR = 30700;

        // extlist30800: Help specification
        public const int SI_EXSPEC_HELP = 30800;

        // extlist30900: Tool Specification Area
        public const int SI_EXSPEC_TOOL_DIR = 30900;

        // extlist31000: Tool Option Settings (X); GXW2 compatible settings (X)
        public const int SI_EXSPEC_TOOL_OPTION_SETTING_X = 31000;

        // extlist31100: Tool Option Settings (W); GXW2 compatible settings (W)
        public const int SI_EXSPEC_TOOL_OPTION_SETTING_W = 31100;

        // extlist31200: Memory card read/write tool specification
        public const int SI_EXSPEC_TOOL_MEMCARD_RW = 31200;

        // extlist_31201: Memory card read / write tool specification (display SD memory）
        public const int SI_EXSPEC_TOOL_MEMCARD_RW_DISPLAY_SDMEMCARD = 31201;

        // extlist31300: Memory calculation tool specification
        public const int SI_EXSPEC_TOOL_MEM_CALC = 31300;

        // extlist_31301: Memory calculation tool specification (cut memory 1/4 or more)
        public const int SI_EXSPEC_TOOL_MEM_CALC_DISPLAY_SDMEMCARD = 31301;

        // extlist31302: Memory Calculation Tool Specification [Program List]
        public const int SI_EXSPEC_TOOL_MEM_CALC_PROGRAM = 31302;

        // extlist31400: Program compatibility confirmation tool specification
        public const int SI_EXSPEC_TOOL_PROG_CHECK = 31400;

        // extlist31500: Unit parameter compatibility confirmation function
        public const int SI_EXSPEC_TOOL_PARAM_CHECK = 31500;

        // extlist31600: Unit parameter compatibility confirmation list function
        public const int SI_EXSPEC_TOOL_PARAM_CHECK_LIST = 31600;

        // extlist31700: Parameter clear function
        public const int SI_EXSPEC_TOOL_PARAM_CLEAR = 31700;

        // extlist31800: Parameter default setting function
        public const int SI_EXSPEC_TOOL_PARAM_SET_DEFAULT = 31800;

        // extlist31810: Log configuration tool specification
        public const int SI_EXSPEC_TOOL_LOGGING_CONFIGURATION_TOOL = 31810;

        // extlist31820: Real-time monitoring tool specification
        public const int SI_EXSPEC_TOOL_REALTIME_MONITOR = 31820;

        // extlist_31821: Real-time monitoring tool specification（FXV）
        public const int SI_EXSPEC_TOOL_REALTIME_MONITOR_FXV = 31821;

        // extlist31830: Firmware update tool specification
        public const int SI_EXSPEC_TOOL_FIRMWARE_UPDATE = 31830;

        // extlist_31831: Firmware update tool specification（FXV）
        public const int SI_EXSPEC_TOOL_FIRMWARE_UPDATE_FXV = 31831;

        // extlist31900: Key custom specification area
        public const int SI_EXSPEC_KEY_CUSTOMIZE_DIR = 31900;

        // extlist32000：Key custom specification
        public const int SI_EXSPEC_KEY_CUSTOMIZE = 32000;

        // extlist32100: List of key customization corresponding functions
        public const int SI_EXSPEC_KEY_CUSTOMIZE_SHORTCUT = 32100;

        // extlist32200: SimpleMotion Processing Specification Area
        public const int SI_EXSPEC_SIMPLEMOTION_DIR = 32200;

        // extlist32300: SimpleMotion specifications
        public const int SI_EXSPEC_SIMPLEMOTION = 32300;

        // extlist32400: Extended ID constraint check processing area
        public const int SI_EXSPEC_EX_ID_CONSTRAINT_DIR = 32400;

        // extlist32500: Extended ID constraint violation check process (E ID check)
        public const int SI_EXSPEC_EX_ID_CONSTRAINT = 32500;

        // extlist32600: Extended ID constraint violation check process(E Name check)
        public const int SI_EXSPEC_EX_ID_CONSTRAINT_USER1 = 32600;

        // extlist32700: Collaboration Specification Area with iQ Platform
        public const int SI_EXSPEC_IQ_COOP_DIR = 32700;

        // extlist32800: Navigation Operation Specification
        public const int SI_EXSPEC_IQ_NAVI_OPE = 32800;

        // extlist32900: Collaboration Specification
        public const int SI_EXSPEC_IQ_COOP = 32900;

        // extlist32904: CC-Link unit configuration function on the module configuration screen
        public const int SI_EXSPEC_IQ_CCLINK_UNIT_CONFIG = 32904;

        // extlist32905: Buffer Memory Link Allocation Function
        public const int SI_EXSPEC_IQ_ALLOCATION = 32905;

        // extlist32911: AnyWireASLINK unit configuration function on the module configuration screen
        public const int SI_EXSPEC_IQ_ASLINK_UNIT_CONFIG = 32911;

        // extlist32912: Buffer memory linkage allocation function on RC unit
        public const int SI_EXSPEC_IQ_REMOTE_IO_EXTENSION = 32912;

        // extlist32920: CC-Link IE TSN unit configuration setting function on the module configuration screen.
        public const int SI_EXSPEC_IQ_TSN_UNIT_CONFIG = 32920;

        // extlist32950: FBD / LD suffix setting specification 
        public const int SI_EXSPEC_FBDLD_SUFFIX = 32950;

        // extlist32960: In-line ST
        public const int SI_EXSPEC_FBDLD_INLINE_ST = 32960;

        // extlist32961: In-line ST, supported product version specification
        public const int SI_EXSPEC_FBDLD_INLINE_ST_SUPPORT_VERSION = 32961;

        // extlist33000: Constraint check specification area
        public const int SI_EXSPEC_CONSTRAINT_DIR = 33000;

        // extlist33100: constraint check process
        public const int SI_EXSPEC_CONSTRAINT = 33100;

        // extlist33200 : Difference display function with GXW2 Specification Area
        public const int SI_EXSPEC_DIFFERENCE_GXW2_DIR = 33200;

        // extlist33300: Difference display function with GXW2
        public const int SI_EXSPEC_DIFFERENCE_GXW2 = 33300;

        // extlist33400: Troubleshooting
        public const int SI_EXSPEC_TROUBLESHOOTING_DIR = 33400;

        // extlist33500: Identified bug list
        public const int SI_EXSPEC_TROUBLESHOOTING = 33500;

        // extlist33600: Design considerations
        public const int SI_EXSPEC_CONSIDERATION_DIR = 33600;

        // extlist33700: System design considerations
        public const int SI_EXSPEC_CONSIDERATION = 33700;

        // extlist33800: Other section specification area
        public const int SI_EXSPEC_OTHER_SECTION_DIR = 33800;

        // extlist33900: Other section specification
        public const int SI_EXSPEC_OTHER_SECTION = 33900;

        // extlist34000: Regarding acronyms / footnotes in this specification sheet
        public const int SI_EXSPEC_WORD_DIR = 34000;

        // extlist34100: Regarding acronyms / footnotes in this specification sheet
        public const int SI_EXSPEC_WORD = 34100;

        // extlist34201: Duplex operating screen display
        public const int SI_EXSPEC_DUPLEX_OPERATION_DIALOG_DISPLAY = 34201;

        // extlist34202: Duplex operating screen display（Unable to display）
        public const int SI_EXSPEC_DUPLEX_OPERATION_NO_DUPLEX_MESSAGE = 34202;

        // extlist34300: Debug memory dump
        public const int SI_EXSPEC_MEMORYDUMP = 34300;

        // extlist34400: SFC
        public const int SI_EXSPEC_SFC = 34400;

        // extlist34401: SFC (FXV)
        public const int SI_EXSPEC_SFC_FXV = 34401;

        // extlist34500: Operation guidance window specification
        public const int SI_EXSPEC_GUIDANCE_WINDOW = 34500;

        // extlist34600: Motion module control processing specification area
        public const int SI_EXSPEC_MOTION_CONTROL = 34600;

        // langlist00002: Languages/Labels
        public const int SI_LANGSPEC_DOC = 2;
    }
}
