using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// The fields of the I/O assignment editor that the first commit uses but does not declare:
    /// the controls its InitializeComponent (IOAssignmentEditorControl.Designer.cs) creates, and
    /// the editor's state, each typed as its uses require.
    /// </summary>
    public partial class IOAssignmentEditorControl
    {
        #region コントロール (created in InitializeComponent)
        private System.ComponentModel.IContainer components = null;
        private C1FlexGridEx ParameterGrid;
        private C1FlexGridEx BaseParameterGrid;
        private C1FlexGridEx SlotParameterGrid;
        private Button DownButton;
        private Button UpButton;
        private Button PCReadButton;
        private Button ViewSettingButton;
        private TextBox IOAssignment_Guidance;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private GroupBox m_UpDownArea;
        private ComboBox m_comboSystemConfig;
        private Label m_labelBaseCaution;
        private Label m_labelBaseMode;
        private Label m_labelSystemConfig;
        private Label m_labelUpDown;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        #endregion

        #region データ
        /// <summary>表示設定ダイアログ</summary>
        private IOAssignmentViewSettingDialog m_ViewSettingDlg;
        private ST_VIEW_SETTING m_stViewSetting;
        /// <summary>タイプ名選択ダイアログ</summary>
        private TypeNameSelectDialog m_TypeNameSelectDlg;
        private IOAssignmentItemController m_ItemController;
        private IOAssignmentSlotData m_SlotData;
        private IOAssignmentBaseData m_BaseData;
        private IOAssignmentBaseData m_BaseDataBefore;
        private IOAssignmentEmptySlotNumData m_EmptySlotNum;
        private IOAssignmentRedundantGroupData m_RedundantGroupData;
        private MultiCpuEditor m_lpMultiCpuEditor;
        private SystemParameterDialogImpl m_SystemParameterDialogImpl;
        private IOSlotGridController m_gridCtrl;

        /// <summary>列/行の定義 (editor kind → item list)</summary>
        private Dictionary<EditorType, List<IOAssignmentItemData>> m_ParamDefineData_Column = new Dictionary<EditorType, List<IOAssignmentItemData>>();
        private Dictionary<EditorType, List<IOAssignmentItemData>> m_ParamDefineData_Row = new Dictionary<EditorType, List<IOAssignmentItemData>>();
        private List<ST_PARAM_PROFILE_UNIT_INFO> m_stProfileList = new List<ST_PARAM_PROFILE_UNIT_INFO>();
        private List<ST_UPDATE_USERDATA_SLOT_INFO> m_UpdateUserDataSlotInfoList = new List<ST_UPDATE_USERDATA_SLOT_INFO>();
        /// <summary>スロット番号 → ユニット名情報</summary>
        private Dictionary<uint, ST_UNIT_NAME> m_UnitAllInfo = new Dictionary<uint, ST_UNIT_NAME>();
        /// <summary>CPU番号 → 行</summary>
        private Dictionary<uint, int> m_CpuInfo = new Dictionary<uint, int>();
        private List<int> m_stRowList = new List<int>();
        private int[] m_iMultiCpuXY;
        private bool[,] m_bGridAllowEditing;

        private ushort m_wDispGroupID;
        private ushort m_wDispBeforeGroupID;
        private ushort m_wDispAfterGroupID;
        private ushort m_usSlotStatus;
        private ushort m_usBaseStatus;
        private ushort m_usEmptySlotNumStatus;
        private ulong m_llDataElementID;
        private uint m_uiMultiCpuNum;
        private int m_iSIPattern;
        private int m_SystemConfigIndex;
        private int m_CreateSystemConfigIndex;
        private int m_Fxv_UnitNumMax;
        private int m_Fxv_AdpNumMax;
        private int m_Fxv_AdpStartRow;
        private int m_Fxv_EditCell_RowMax;
        private string m_szOpenCpuName;
        private string m_szOpenPCTypeName;
        private string m_szDefaultCpuUnitName;
        private string m_szSystemConfigGuidance;
        private bool m_bSynchroSetting;
        private bool m_bUnSetDisp;
        private bool m_bUpDownPushed;
        private bool m_IsValidate;
        private bool m_bUpdateData;
        private bool m_bDispCheck;
        private bool m_bNowChecking;
        private bool m_bNotSlotClear;
        private bool m_bDiversionFlag;
        private bool m_bDisplayDialog;
        private bool m_bShowSIL2Message;
        private bool m_bDefaultPushed;
        private bool m_bUpdateHighSpeedDevInfo;
        #endregion
    }
}
