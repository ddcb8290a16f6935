namespace Mileria.SOLNORIA.Protocol.EIP
{
    partial class MILALIAModuleBaseEdit
    {
        #region Fields

        private static readonly int ROW_OUT_RANGE = -1;
        private static readonly int ROW_POSITION_AWAY = -2;
        private static readonly int COLUMNHEADER_RANGE = -3;
        private static readonly int HEADER_MARGIN = 2;
        private static readonly int PEN_THICK = 4;
        private static readonly System.Drawing.Color UNDERLINE_COLOR = System.Drawing.Color.Blue;
        public static readonly System.Drawing.Color MAKE_TRANSPARENT_COLOR = System.Drawing.Color.FromArgb(255, 0, 255);
        private static readonly string CLIPBOARD_FORMAT_MODULESTATION_LIST = "MILALIA_ModuleStationList";
        private static readonly string CLIPBOARD_FORMAT_MODULECONNECTION_LIST = "MILALIA_ModuleConnectionList";

        private int m_iDragDropCurrentIndex = ROW_POSITION_AWAY;
        private int m_iRowMoveFromIndex = ROW_POSITION_AWAY;

        private bool m_bModuleSave = false;

        private MILALIAConnectionListDataCtrl m_cConnectionListDataCtrl = null;

        private MILALIAUnitCatalog m_cMILALIAUnitCatalog;

        private System.Windows.Forms.SplitContainer m_cOutputWindowSplitContainer;
        private System.Windows.Forms.SplitContainer m_cUnitCatalogSplitContainer;
        private System.Windows.Forms.Panel m_PanelTop;
        private System.Windows.Forms.Panel m_PanelLeft;
        private System.Windows.Forms.Button m_MoveDownButton;
        private System.Windows.Forms.Button m_MoveUpButton;
        private System.Windows.Forms.ComboBox m_ComboBoxChassis;
        private System.Windows.Forms.Label m_LabelSlotNo;
        private System.Windows.Forms.Label m_LabelChassisType;
        private System.Windows.Forms.MenuStrip m_MenuStrip;
        private System.Windows.Forms.Label m_LabelTextSlot;
        private System.Windows.Forms.BindingSource m_cStationDataBindingSource;
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip m_toolTip;

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Module;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Edit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_View;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Tool;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Help;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_DestructionExit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_SaveExit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Check;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_SystemCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_DestructionExit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_SaveExit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_All;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_Delete;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Window;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_UnitView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_Output;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenu_Profile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_DelProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolMenuItem_Help;

        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_Copy;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_Paste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_All;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_MoveUp;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_MoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenu_Check;
        private System.Windows.Forms.ToolStripMenuItem m_ContextMenuItem_SystemCheck;

        #endregion Fields 
    }
}
