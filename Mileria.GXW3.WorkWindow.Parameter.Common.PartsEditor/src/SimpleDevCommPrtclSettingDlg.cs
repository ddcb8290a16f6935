/*
 * Declares the constants and instance state of a Windows Forms dialog (a Form subclass) built
 * around a protocol DataGridView, a TreeView, an error-list DataGridView and total labels. Its
 * fields hold several kinds of state: a list of ST_PARAM_SIM_DEV_COMM_PROTOCOL values and a
 * library list that pairs each such value with a bool; a copied packet-grid entry; and values
 * tracked while a protocol name is edited. They also hold totals kept separately for the two
 * sides, error-message maps, an array of HashSet<ErrInfo>, saved control sizes and many summary
 * display strings. No field has an initializer, so every reference starts null, every number zero
 * and every flag false until assigned. The protocol and packet counts are ushort, which caps each
 * at 65535, while the byte totals are uint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ST_PARAM_SIM_DEV_COMM_PROTOCOL = Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SIM_DEV_COMM_PROTOCOL;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SimpleDevCommPrtclSettingDlg : Form
    {
        # region <<<<<<<<<<<<<<<<定数定義>>>>>>>>>>>>>>>>
        /// <summary>
        /// -1 lies below the 0-based index of every DataGridView data row, so it can stand for "no
        /// row being edited" without colliding with a real row index.
        /// </summary>
        private const int EDIT_ROW_INITIAL = -1;
        private const string STRING_CODE = "Code";
        private const string STRING_SETTING = "Setting";

        // プロトコルのインターバル初期値
        private const string DATA_GRID_VIEW_PROTOCOL_COL_INTERVAL_DEFAULT = "100";

        // トリガ制御（要求受信、一定間隔） DataGridViewComboBoxカラム用
        private const int DATA_GRID_VIEW_PROTOCOL_COL_TRIGGER_REQUEST = 0;
        /// <summary>
        /// Paired with the value 0 above, it uses the first two item positions, so the request
        /// choice maps to index 0 and the fixed-interval choice to index 1 in that order;
        /// reordering those combo items would mean changing both values together.
        /// </summary>
        private const int DATA_GRID_VIEW_PROTOCOL_COL_TRIGGER_FIXED_INTERVAL = 1;

        // 受信パケット最大数
        private const int DATA_GRID_VIEW_RECEIVE_PACKET_MAX = 16;

        #endregion
        #region <<<<<<<<<<<<<<<<プロトコル名 設定用の変数>>>>>>>>>>>>>>>

        private bool m_bProtocolNameMouseFlg;

        /// <summary>
        /// 保持リスト
        /// </summary>
        private List<ST_PARAM_SIM_DEV_COMM_PROTOCOL> m_ParamProtocolList;

        /// <summary>
        /// リソース設定値
        /// </summary>
        private int m_iResourceSetting;

        /// <summary>
        /// ライブラリ用のデータリスト
        /// </summary>
        private List<Tuple<bool, ST_PARAM_SIM_DEV_COMM_PROTOCOL>> m_LibraryData;

        /// <summary>
        /// エレメントID
        /// </summary>
        private ulong m_llElementId;

        /// <summary>
        /// パケットグリッドのコピー情報
        /// </summary>
        private ST_COPY_DATA m_CopyData;

        private SimpleDevCommFunction m_Function;

        /// <summary>
        /// The menu strip and its thirteen entries (ten ToolStripMenuItem fields and three
        /// ToolStripSeparator fields) each get their own field, so any single entry can be reached
        /// directly instead of by searching the strip's Items collection.
        /// </summary>
        private ContextMenuStrip m_contextMenu;
        private ToolStripMenuItem m_AddProtocolMenuItem;
        private ToolStripMenuItem m_OpenCommunicationSettingMenuItem;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripMenuItem m_DeleteMenuItem;
        private ToolStripMenuItem m_CopyMenuItem;
        private ToolStripMenuItem m_OverWritePasteMenuItem;
        private ToolStripMenuItem m_NewDataPasteMenuItem;
        private ToolStripMenuItem m_ProtocolMultipleDeletesMenuItem;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripMenuItem m_AllDeviceSettingMenuItem;
        private ToolStripMenuItem m_AddReceivePacketMenuItem;
        private ToolStripMenuItem m_AddElementMenuItem;
        private ToolStripSeparator m_toolStripSeparator3;

        #endregion

        #region <<<<<<<<<<<<<<<<ローカル変数>>>>>>>>>>>>>>>>

        /// <summary>
        /// コミット前のプロトコル名
        /// </summary>
        private string m_szOldValue;

        /// <summary>
        /// チェック結果（プロトコル設定）
        /// </summary>
        private ProtocolSettingErrCode m_iProtocolNameCheckResult;

        /// <summary>
        /// プロトコル名コミット要求
        /// </summary>
        private bool m_NeedCommitProtocolName;

        /// <summary>
        /// Kept as a flat string list next to m_LibraryData, which stores each protocol with a bool
        /// in a Tuple rather than by name.
        /// </summary>
        private List<string> m_ProtocolNameListForLibrary;

        /// <summary>
        /// 編集コントロール
        /// </summary>
        private DataGridViewComboBoxEditingControl m_ComboBoxEditingControl;

        /// <summary>
        /// 自機の有効なプロトコルの総数
        /// </summary>
        private ushort m_usOwnProtocolNum;

        /// <summary>
        /// 他機の有効なプロトコルの総数
        /// </summary>
        private ushort m_usElseProtocolNum;

        /// <summary>
        /// 自機の有効なパケットの総数
        /// </summary>
        private ushort m_usOwnPacketNum;

        /// <summary>
        /// 他機の有効なパケットの総数
        /// </summary>
        private ushort m_usElsePacketNum;

        /// <summary>
        /// 自機のパケットのデータ総バイト数
        /// </summary>
        private uint m_uiOwnPacketDataByteSize;

        /// <summary>
        /// 他機のパケットのデータ総バイト数
        /// </summary>
        private uint m_uiElsePacketDataByteSize;

        /// <summary>
        /// エラーコードに紐づくエラーメッセージリスト
        /// </summary>
        private Dictionary<ProtocolSettingErrCode, string> m_ErrMsgMap;

        /// <summary>
        /// エラーコードに紐づくエラーメッセージIDリスト
        /// （プロトコル設定エラーリスト用）
        /// </summary>
        private Dictionary<ProtocolSettingErrCode, Tuple<int, string>> m_ErrMsgMapForErrList;

        /// <summary>
        /// プロトコルに紐づくエラーリスト（配列のインデックスがプロトコルインデックスに対応）
        /// </summary>
        private HashSet<ErrInfo>[] m_ProtocolErrInfoList;

        /// <summary>
        /// （ＯＫ押下時のチェック完了状態）
        /// </summary>
        private bool m_bValidated;

        /// <summary>
        /// コントロールリストの初期サイズ
        /// </summary>
        private List<ST_CONTROL_SIZE_TABLE> m_ControlSizeList;

        /// <summary>
        /// コントロールリストの初期サイズ（エラーリスト用）
        /// </summary>
        private List<ST_CONTROL_SIZE_TABLE> m_ControlSizeListSplitContainer4Err;

        /// <summary>
        /// 最小サイズ（エラーリスト用）
        /// </summary>
        private Size m_ControlSizeListSplitContainer4ErrMinimumSize;

        private bool m_bControlContextMenu;

        /// <summary>
        /// 右クリックしているか
        /// </summary>
        private bool m_bMouseDownRight;

        /// <summary>
        /// The summary texts from here down are one field per piece, such as brackets, units,
        /// byte-order, digit, sign and delimiter words, instead of a single table. Each is null
        /// until assigned, and C# string concatenation with + treats a null operand as empty, so an
        /// unset piece would silently drop out of a joined summary rather than throw.
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_START;

        /// <summary>
        /// バイト
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE;

        /// <summary>
        /// Pairs with the opening bracket field above; a second bracket pair, BRACKET2_START and
        /// BRACKET2_END, is declared as its own fields further down.
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET_END;

        /// <summary>
        /// -
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_LINE;

        /// <summary>
        /// ASCII-HEX
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_HEX;

        /// <summary>
        /// ASCII-DEC
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_DEC;

        /// <summary>
        /// HEX
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_HEX;

        /// <summary>
        /// ASCII（エラー）
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_ASCII_ERR;

        /// <summary>
        /// DATA_ORDER, its _INVERSE, _BYTE and _ERR variants, and the DATA_SORT_UD and _D pair that
        /// follows are separate strings, so each choice in these groups has its own text.
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_INVERSE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_BYTE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_ORDER_ERR;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_UD;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_SORT_D;

        /// <summary>
        /// なし
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE_NOT;

        /// <summary>
        /// あり
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_CHANGE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DEVICEM_NON_SETTING;

        /// <summary>
        /// ［
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_START;

        /// <summary>
        /// ］
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BRACKET2_END;

        /// <summary>
        /// 可変
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_VARIABLE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_2WORDSWAPPING;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_BYTE_4BYTESWAPPING;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_30;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_31;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_FRAMETYPE_34;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_NONE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_1;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_COMPLEMENT_2;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_TO;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVNOTA_FROM;

        /// <summary>
        /// データ数
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATANUM;

        /// <summary>
        /// ワード
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_WORD;

        /// <summary>
        /// ダブルワード
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DWORD;

        /// <summary>
        /// 単精度浮動小数
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_SINGLE;

        /// <summary>
        /// 倍精度浮動小数
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CONVDATATYPE_DOUBLE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT;

        /// <summary>
        /// 可変／Var
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_NUMDIGIT_VARIABLE;

        /// <summary>
        /// 0／zero
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_ZERO;

        /// <summary>
        /// 空白／Space
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_CHARDIGIT_SPACE;

        /// <summary>
        /// なし
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_NONE;

        /// <summary>
        /// 符号
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SIGN;

        /// <summary>
        /// ＋
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_PLUS;

        /// <summary>
        /// 0／zero
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_ZERO;

        /// <summary>
        /// 空白／Space
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_SIGNCHAR_SPACE;

        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_NONE;

        /// <summary>
        /// 可変
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS_VARIABLE;

        /// <summary>
        /// 桁
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DIGITPOS;

        /// <summary>
        /// なし
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_NONE;

        /// <summary>
        /// ，
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_COMMA;

        /// <summary>
        /// 空白／Space
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DELIMITER_SPACE;

        /// <summary>
        /// bit
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BIT;

        /// <summary>
        /// バイト
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_BYTE;

        /// <summary>
        /// ワード
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_WORD;

        /// <summary>
        /// ダブルワード
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_DWORD;

        /// <summary>
        /// [カスタム]
        /// </summary>
        private string m_szIDS_PARAM_SIMPLE_DEV_COMM_SUMMARY_DATA_UNIT_CUSTOM;

        #endregion

        #region <<<<<<<<<<<<<<<<コントロール>>>>>>>>>>>>>>>>

        /// <summary>
        /// components is the usual Windows Forms IContainer for non-visual components; it and all
        /// the controls below start null, so any use before they are created would throw a
        /// NullReferenceException.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// A DataGridView hosts a DataGridViewComboBoxEditingControl while a combo-box cell is
        /// being edited, which is the type held in m_ComboBoxEditingControl; the trigger index
        /// constants above describe such a combo column.
        /// </summary>
        private DataGridView dataGridViewProtocol;
        private Button button_AddProtocol;
        private Button button_DeviceBatchSetting;
        private Button button_OK;
        private Button button_Cancel;
        /// <summary>
        /// Each total has a caption label and a separate Value label, one pair each for the data
        /// area use rate, the packet count and the protocol count.
        /// </summary>
        private Label LabelTotalDataAreaUseRateValue;
        private Label LabelTotalDataAreaUseRate;
        private Label LabelTotalPacketNumValue;
        private Label LabelTotalPacketNum;
        private Label LabelTotalProtocolNumValue;
        private Label LabelTotalProtocolNum;
        /// <summary>
        /// The four SplitContainer fields are numbered 1 to 4; m_ControlSizeListSplitContainer4Err
        /// and m_ControlSizeListSplitContainer4ErrMinimumSize keep sizes tied by name to
        /// SplitContainer4_Err, apart from the general m_ControlSizeList.
        /// </summary>
        private SplitContainer SplitContainer1_Main;
        private SplitContainer SplitContainer2_Protocol;
        private SplitContainer SplitContainer3_Tree;
        private TreeView treeView1;
        /// <summary>
        /// m_ErrMsgMapForErrList maps each ProtocolSettingErrCode to an int and a string in a
        /// Tuple, while m_ErrMsgMap maps the same key type to a single string, so one error code
        /// can carry a plain message in one map and an int-and-string pair in the other.
        /// </summary>
        private DataGridView dataGridViewErrorList;
        private Button button_TreeViewFolding;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_Expand;
        private SplitContainer SplitContainer4_Err;
        private ToolStripButton toolStripButton_Collapse;
        private Button button_Check;

        #endregion
    }
}
