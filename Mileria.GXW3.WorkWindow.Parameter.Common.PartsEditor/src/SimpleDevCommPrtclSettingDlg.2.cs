/*
 * Sets up the dialog for editing simple device communication protocol settings. The constructor
 * creates the shared containers: the error-message maps, the protocol library list and one error
 * set per slot. It also caches localized summary strings and records the starting size or location
 * of the main split container and the four bottom buttons. OnLoad then builds the grid, the
 * library tree and the error list under a progress indicator, and loads protocol data to fill in
 * the totals. It shows a single warning if any totals check fails, and hooks the grid's
 * cell-change handler only after that work is done. The error list is bound to a DataTable with
 * four visible text columns and five hidden integer key columns that set the list's order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Dbg = System.Diagnostics.Debug;
using Sr = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        #region 定数
        //エラー最大数
        private int ERR_MAX = 30;
        //プロトコル名称背景色
        private Color m_ProtocolColor = Color.FromArgb(255, 210, 170);
        //送信設定背景色
        private Color m_SendColor = Color.FromArgb(255, 255, 200);
        //受信設定背景色
        private Color m_ReceiveColor = Color.FromArgb(255, 255, 135);
        #endregion
        #region メンバ変数
        string m_szOldProtocolName = "";
        string m_szOldTrigger = "";

        /// <summary>
        /// Starts at -1, which no grid row index can equal, so the field holds no row until code
        /// sets it to one.
        /// </summary>
        int m_iEditRow = -1;

        //データ格納用ストラクチャ
        ST_DATA_TABLE_ITEM2[] stdtTableSearch = {
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        // Each entry pairs a code with a localized summary label,
                                        // and several codes share one label (0x10, 0x11 and 0x12
                                        // all get the BIT string). A label alone therefore cannot
                                        // tell you which entry it came from; search by code. As a
                                        // field initializer, this array is built and its strings
                                        // fetched before the constructor body runs, on every
                                        // construction of the dialog.
                                        ucCode = 0x10,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BIT)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x11,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BIT)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x12,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BIT)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x13,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BINARY)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x14,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BINARY)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x15,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BINARY)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x16,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x17,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x18,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x20,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_OTHER)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x21,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_OTHER)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x30,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAME)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x31,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAME)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x34,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAME)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x41,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVERSION)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x49,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGIT)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x51,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGN)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x59,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGN)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x60,szString = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_POSITION)
                                    },
                                    new SimpleDevCommPrtclSettingDlg.ST_DATA_TABLE_ITEM2() {
                                        ucCode = 0x63, szString = ""
                                    }
                            };
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SimpleDevCommPrtclSettingDlg()
        {
            // Must stay first: every step below reads sizes and locations of the designer-created
            // controls, such as SplitContainer1_Main, SplitContainer4_Err and the buttons, and
            // those controls are null until this call returns.
            InitializeComponent();
            
            // Starts empty; the dialog fills it with message text keyed by ProtocolSettingErrCode.
            m_ErrMsgMap = new Dictionary<ProtocolSettingErrCode, string>();

            //プロトコルライブラリパラメータデータが格納されているList
            m_LibraryData = new List<Tuple<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>>();

            //コピーしてきたデータの保持先初期化
            m_CopyData.DataType = CopyDataType.NONE;

            // Starts as an empty string instead of null, so string comparisons against it work
            // before any value has been stored.
            m_szOldValue = "";

            // Also keyed by ProtocolSettingErrCode, but each value pairs an int with a string,
            // unlike m_ErrMsgMap, which stores text only.
            m_ErrMsgMapForErrList = new Dictionary<ProtocolSettingErrCode, Tuple<int, string>>();


            // The array gets this many slots, so valid indexes run from 0 to 512 and any index
            // outside that range throws IndexOutOfRangeException.
            int err_code_num = 513;
            m_ProtocolErrInfoList = new HashSet<ErrInfo>[err_code_num];
            for (int i_index_protocol = 0; i_index_protocol < err_code_num; i_index_protocol++)
            {
                // Each slot gets its own empty set, so callers can add to or clear any slot
                // without a null check. Because these are HashSets, adding an ErrInfo that
                // compares equal to one already in the slot stores nothing new.
                m_ProtocolErrInfoList[i_index_protocol] = new HashSet<ErrInfo>();
            }

            // These localized pieces are fetched once per dialog and kept in fields, so building
            // summary text later does not query the string table again. Each field mirrors the
            // name of the ID it is loaded from, which makes the pairing easy to check when adding
            // a new one.
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE       = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE      );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX  = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC  = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR  = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER             = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER            );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE     = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE    );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE        = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE       );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_ERR         = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_ERR        );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_UD           = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_UD          );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_D            = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_D           );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE_NOT        = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE_NOT       );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE            = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE           );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DEVICEM_NON_SETTING    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DEVICEM_NON_SETTING   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END   = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END  );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_VARIABLE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_VARIABLE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_2WORDSWAPPING = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_2WORDSWAPPING);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_4BYTESWAPPING = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_4BYTESWAPPING);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_30    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_30   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_31    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_31   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_34    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_34   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_NONE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_NONE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_1    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_1   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_2    = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_2   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_TO             = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_TO                );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_FROM           = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_FROM              );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATANUM                 = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATANUM                    );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_WORD       = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_WORD          );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DWORD      = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DWORD         );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_SINGLE     = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_SINGLE        );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DOUBLE     = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DOUBLE        );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT                = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT                   );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT_VARIABLE       = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT_VARIABLE          );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_ZERO          = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_ZERO         );
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_SPACE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_SPACE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_NONE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_NONE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SIGN = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SIGN);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_PLUS = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_PLUS);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_ZERO = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_ZERO);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SPACE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SPACE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_NONE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_NONE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_VARIABLE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_VARIABLE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_NONE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_NONE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_COMMA = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_COMMA);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_SPACE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_SPACE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BIT = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BIT);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BYTE = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BYTE);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_WORD = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_WORD);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_DWORD = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_DWORD);
            m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_CUSTOM = Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_CUSTOM);

            // Taken after InitializeComponent, so it equals the designer size. The user can
            // enlarge the dialog but cannot shrink it below its starting layout.
            MinimumSize = new Size(Size.Width, Size.Height);

            // The first size table holds a single entry for the main split container. bSizeFlg
            // true marks that its stored width and height are the values that matter.
            m_ControlSizeList = new List<ST_CONTROL_SIZE_TABLE>();
            ST_CONTROL_SIZE_TABLE a_stWantCheck = new ST_CONTROL_SIZE_TABLE();
			a_stWantCheck.myControl = SplitContainer1_Main;
			a_stWantCheck.mySize = new System.Drawing.Size(SplitContainer1_Main.Width,
																		SplitContainer1_Main.Height);
            // A default Point is (0,0). For this entry the size is recorded, not the location.
            a_stWantCheck.myPoint = new Point(  );
            a_stWantCheck.bSizeFlg = true;
			m_ControlSizeList.Add(a_stWantCheck);

            // Takes the lower panel's current height as its minimum size, so moving the splitter
            // cannot make that panel smaller than it is at construction.
            SplitContainer1_Main.Panel2MinSize = SplitContainer1_Main.Panel2.Size.Height;
            
            // A second table for the controls in the error-list area, kept apart from
            // m_ControlSizeList so the two areas can be handled separately.
            m_ControlSizeListSplitContainer4Err = new List<ST_CONTROL_SIZE_TABLE>();

            // Captured at construction, so it holds the panel's starting width and height for use
            // as a lower bound later.
            m_ControlSizeListSplitContainer4ErrMinimumSize = new Size(SplitContainer4_Err.Panel2.Size.Width,
                                                                      SplitContainer4_Err.Panel2.Size.Height);

            // Each button entry stores its starting location, leaves mySize at the default (0,0)
            // and sets bSizeFlg false. For these entries position, not size, is what is recorded.
            a_stWantCheck = new ST_CONTROL_SIZE_TABLE();
            a_stWantCheck.myControl = button_OK;
            a_stWantCheck.mySize    = new Size();
            a_stWantCheck.myPoint   = new Point(button_OK.Location.X, button_OK.Location.Y);
            a_stWantCheck.bSizeFlg  = false;
            m_ControlSizeListSplitContainer4Err.Add(a_stWantCheck);

            a_stWantCheck = new ST_CONTROL_SIZE_TABLE();
            a_stWantCheck.myControl = button_Cancel;
            a_stWantCheck.mySize    = new Size();
            a_stWantCheck.myPoint   = new Point(button_Cancel.Location.X, button_Cancel.Location.Y);
            a_stWantCheck.bSizeFlg  = false;
            m_ControlSizeListSplitContainer4Err.Add(a_stWantCheck);

            a_stWantCheck = new ST_CONTROL_SIZE_TABLE();
            a_stWantCheck.myControl = button_DeviceBatchSetting;
            a_stWantCheck.mySize    = new Size();
            a_stWantCheck.myPoint   = new Point(button_DeviceBatchSetting.Location.X, button_DeviceBatchSetting.Location.Y);
            a_stWantCheck.bSizeFlg  = false;
            m_ControlSizeListSplitContainer4Err.Add(a_stWantCheck);

            // With this entry the list holds four buttons in a fixed order: OK, Cancel, device
            // batch setting, Check. Anything that reads entries by index depends on that order.
            a_stWantCheck = new ST_CONTROL_SIZE_TABLE();
            a_stWantCheck.myControl = button_Check;
            a_stWantCheck.mySize    = new Size();
            a_stWantCheck.myPoint   = new Point(button_Check.Location.X, button_Check.Location.Y);
            a_stWantCheck.bSizeFlg  = false;
            m_ControlSizeListSplitContainer4Err.Add(a_stWantCheck);
		}
        #endregion

        #region イベント
        /// <summary>
        /// ダイアログ初期表示時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(
            object  sender, 
            EventArgs e
        ) {

			// The Progress object is disposed when the using block ends. The indicator therefore
			// covers only building the grid, the tree and the error list, not the data load and
			// totals checks that follow.
			using(new Mileria.GXW3.Standard.Managed.Progress(Mileria.GXW3.Standard.Managed.EPROGRESSTYPE.ReadingPlcWorkMemory, Sr.Instance.GetString(GXW3StringID.IDS_COMMON_PROGRESS_WAITE_MESSAGE)))
            {
                //■Gridの初期化
                this.CreateGridView();
                //■プロトコルライブラリのツリー生成
                this.CreateTreeView();
                //■エラーリスト
                this.InitializeErrorList();
            }

            // All three totals start at 0 and are filled in by GetProtocolDataForGrid through ref.
            Int32 iTotalProtocolNum = 0, iTotalPacketNum = 0, iTotalDataAreaUseRate = 0;
            // The totals are shown and checked only when the load returns true. On false, none of
            // the three Update calls or the checks run, so the displays keep whatever the grid
            // setup gave them.
            if (GetProtocolDataForGrid(ref iTotalProtocolNum, ref iTotalPacketNum, ref iTotalDataAreaUseRate)) {

                // Each total is pushed to its display before the checks below run, so the values
                // on screen are already current if the warning appears.
                UpdateTotalProtocolNum(iTotalProtocolNum);
                UpdateTotalPacketNum(iTotalPacketNum);
                UpdateTotalDataAreaUseRate(iTotalDataAreaUseRate);

                // The three checks are joined with ||, which stops at the first nonzero result.
                // For example, if CheckTotalProtocolNum returns nonzero, the packet and data-area
                // checks are not called at all. Either way, only one warning is shown.
                if (CheckTotalProtocolNum() != 0 || CheckTotalPacketNum() != 0 || CheckTotalDataAreaUseRate() != 0) {
                    ShowErrMessage(ProtocolSettingErrCode.Open_Warning_MaxOver);
                }
            }

            // Gives the protocol grid keyboard focus when the dialog first appears.
            this.ActiveControl = dataGridViewProtocol;
            // Subscribing here, after the grid has been filled and checked, means cell changes
            // made during loading do not reach OnProtocolCurrentCellChanged. Only changes made
            // after load do.
            dataGridViewProtocol.CurrentCellChanged += new EventHandler(OnProtocolCurrentCellChanged);
   	    }

        /// <summary>
        /// 初期エラーリスト作成
        /// </summary>
        private void InitializeErrorList()
        {
            // Columns 0 to 3 get localized header text, so the code below refers to them by index
            // rather than by name. Adding or reordering columns here would shift every index used
            // further down.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add(Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_ERROR_LIST_IDX), typeof(string));            // 項番
            dataTable.Columns.Add(Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_ERROR_LIST_PROTOCOL), typeof(string));       // プロトコル名称
            dataTable.Columns.Add(Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_ERROR_LIST_PACKET), typeof(string));         // パケット名称
            dataTable.Columns.Add(Sr.Instance.GetString(GXW3StringID.IDS_PARAM_SIMPLE_DEV_COMM_ERROR_LIST_TEXT), typeof(string));           // エラーメッセージ
            // These five integer key columns are named in plain text because the Sort expression
            // below refers to them by name, and the names must match it exactly.
            dataTable.Columns.Add("ProtocolNo_H",typeof(int));          //プロトコル名称(ヘッダ)
            dataTable.Columns.Add("PacketType_H",typeof(int));          //パケット種別(ヘッダ)
            dataTable.Columns.Add("PacketNo_H",typeof(int));            //パケット名称(ヘッダ)
            dataTable.Columns.Add("ElementNo_H",typeof(int));           //要素No(ヘッダ)
            dataTable.Columns.Add("ErrorCode_H",typeof(int));           //エラーコード(ヘッダ)
            // Rows are ordered by protocol, then packet type, then packet, then element. In a
            // DataView sort, ASC applies only to the last column, but ascending is also the
            // default for the other three. Binding the grid to the table shows this DefaultView,
            // so the order holds no matter when rows are added.
            dataTable.DefaultView.Sort = "ProtocolNo_H, PacketType_H, PacketNo_H, ElementNo_H ASC";
            // Binding after all nine columns exist lets the grid generate matching columns, which
            // are indexed 0 to 8 below.
            dataGridViewErrorList.DataSource = dataTable;
            // Tooltips are off, and long text is shown by the wrapping set on each visible column
            // instead.
            dataGridViewErrorList.ShowCellToolTips = false;
            // Columns 0 to 2 are read-only, centered and wrapped. NotSortable keeps a header click
            // from replacing the key-based order set in DefaultView.Sort.
            dataGridViewErrorList.Columns[0].ReadOnly = true;
            dataGridViewErrorList.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewErrorList.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewErrorList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[1].ReadOnly = true;
            dataGridViewErrorList.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewErrorList.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewErrorList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[2].ReadOnly = true;
            dataGridViewErrorList.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewErrorList.Columns[2].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewErrorList.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewErrorList.Columns[3].ReadOnly = true;
            dataGridViewErrorList.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridViewErrorList.Columns[3].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The message column is aligned to the top left, and Fill lets it take whatever width
            // the other visible columns leave, so long messages wrap inside the grid.
            dataGridViewErrorList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewErrorList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Columns 4 to 8 are the integer keys. They stay in the table so the sort can use them
            // but are hidden from the user.
            dataGridViewErrorList.Columns[4].Visible = false;
            dataGridViewErrorList.Columns[5].Visible = false;
            dataGridViewErrorList.Columns[6].Visible = false;
            dataGridViewErrorList.Columns[7].Visible = false;
            dataGridViewErrorList.Columns[8].Visible = false;
        }
        #endregion
    }
}
