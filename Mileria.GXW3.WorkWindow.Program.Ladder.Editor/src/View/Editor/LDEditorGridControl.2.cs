using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;



using LDEditorErrorMessage = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDEditorErrorMessage;

using DomainGridPos = Mileria.GXW3.Domain.Managed.Grid.GridPos;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Diagnostics.CodeAnalysis;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Domain.Managed;

#if LADDER_TEST
using Mileria.GXW3.Controller.RealTimeMonitor.Managed.LadderTest;
using Mileria.GXW3.Entity.Managed.Framework;
#endif // LADDER_TEST

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor {
    /// <summary>
    /// LDEditorGridControl
    /// </summary>
	public partial class LDEditorGridControl : GridControl, IGridControlAccesor {

        #region member 

        private Point m_lastMousePos = new Point(int.MinValue, int.MinValue);

        protected readonly int ROW_OUT_OF_RANGE = -1;

        #endregion

        #region セル選択範囲

        /// <summary>
        /// 選択範囲。ドラッグ選択に相当。
        /// </summary>
        private GridRangeInfo m_SelectedRange = new GridRangeInfo();

        /// <summary>
        /// クリック選択等選択範囲リスト
        /// </summary>
        private GridRangeInfoList m_SelectedRangeList = new GridRangeInfoList();

        #endregion //選択範囲

        #region member 

        /// <summary>
        /// IST再利用リスト
        /// </summary>
        private List<LDIstEditorControl> m_RecycleIstList = new List<LDIstEditorControl>();

        /// <summary>
        /// 命令文として使用するセルのカラム
        /// </summary>
        private readonly int COL_GRID_PISTATEMENTCELL = 4;

        /// <summary>
        /// ブックマークセルのカラム
        /// </summary>
        protected readonly int COL_BOOKMARKCELL = 1;

        /// <summary>
        /// ポインタ命令文CELLコントロールのカラム
        /// </summary>
        protected readonly int COL_GRID_POINTER_STATEMENT_CELL = 2;

        #endregion //member

        #region 

        /// <summary>
        /// 現在カーソルのあるセル列
        /// </summary>
        private int m_mouseHoverCol = -1;

        /// <summary>
        /// 現在カーソルのあるセル行
        /// </summary>
        private int m_mouseHoverRow = -1;

        /// <summary>
        /// 下線を引かれたIST末尾位置
        /// </summary>
        private HashSet<DomainGridPos> m_DrawDragIconQuery = new HashSet<DomainGridPos>();

        /// <summary>
        /// 下線を引かれたIST末尾位置とIST始点位置の組み
        /// </summary>
        private HashSet<Tuple<DomainGridPos, DomainGridPos>> m_DrawLineQuery = new HashSet<Tuple<DomainGridPos, DomainGridPos>>();

        /// <summary>
        /// ドラッグ中IST
        /// </summary>
        private List<ulong> m_IstEditingList = new List<ulong>();

        private readonly int m_IntervalTime = 200;

        /// <summary>
        /// プログラム種別：照会○ 変更○
        /// </summary>
        private readonly List<uint> ProgramTypeList = new List<uint>() {Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.InitialProgram,
                                                                              Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ScanProgram,
                                                                              Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.FixedScanProgram,
                                                                              Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.EventProgram,
                                                                              Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.StandbyProgram,
                                                                              Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.NoExecutionType};

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LDEditorGridControl() {

            InitializeComponent();

            ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            //デフォルト
            m_stateComandBase = null;

            SetDialogContext();

            //メニュー表示テキスト設定
            SetContextMenuText();

            SetIstContextMenuText();

            // IME設定を無効にします
            this.ImeMode = ImeMode.Disable;

            //コンテキストメニューイベント
            SetContextMenuEvent();

            // DragDrop 用PlugIn登録
            this.RegisterDataObjectConsumer(new DetamineDataObject());

            m_bEditorFinish = false;

            // GridControlクリップボードEXPORT　Format設定
            SetExportFormats();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gridModel"></param>
        public LDEditorGridControl(GridModel gridModel)
            : base(gridModel) {

            InitializeComponent();

            ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            //デフォルト
            m_stateComandBase = null;

            SetDialogContext();

            //メニュー表示テキスト設定
            SetContextMenuText();
            //IST用
            SetIstContextMenuText();

            // IME設定を無効にします
            this.ImeMode = ImeMode.Disable;

            CreateContextMenuTable();

            //コンテキストメニューイベント
            SetContextMenuEvent();

            // DragDrop 用PlugIn登録
            this.RegisterDataObjectConsumer(new DetamineDataObject());

            m_bEditorFinish = false;

            // GridControlクリップボードEXPORT　Format設定
            SetExportFormats();
        }

        /// <summary>
        /// DialogContext初期化
        /// </summary>
        public void SetDialogContext() {

            try {
                DialogContext = new DialogContext();
                this.DialogContext.KeyDownEvent += new Dialog.Forms.CircuitEditBase.KeyDownEventHandler(KeyDowmDialog);
                this.DialogContext.MoveCurrectCellEvent += new Dialog.Forms.CircuitEditBase.MoveCurrectCellEventHandler(MoveDialog);
                this.DialogContext.ChangeDialogEvent = new Dialog.Forms.CircuitEditBase.ChangeDialogEventHandler(ChangeDialog);
                this.DialogContext.ChangeContinueEvent = new Dialog.Forms.CircuitEditBase.ChangeContinueEventHandler(ChangeContinue);
                this.DialogContext.GetContinueButtonEvent = new Dialog.DialogContext.GetContinueButtonEventHandler(GetContinueButton);
                this.DialogContext.MoveCellEvent = new Dialog.DialogContext.MoveCellEventHandler(MoveCell);
                this.DialogContext.EditInlineSTEvent = new Dialog.DialogContext.EditInlineSTEventHandler(EditInlineST);
                this.DialogControl = _CreateInstance_DialogControl(DialogContext);

                CreateContextMenuTable();

            } catch (OutOfMemoryException oe) {
                LDEditorErrorMessage.ShowErrorMessage(oe);
            }
        }

        #region コンストラクタ関連メソッド

        /// <summary>
        /// コンテキストメニュー項目テーブル生成
        /// </summary>
        private void CreateContextMenuTable() {
            m_contextMenuDictionary = new Dictionary<Common.LadderEditorDefine.Cotext_Menu_Type, ToolStripItem>();

            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Copy, this.m_copyMenuItem);           //コピー
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Cut, this.m_cutMenuItem);           //切り取り
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Cut, this.m_toolStripSeparator8);  //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Paste, this.m_pasteMenuItem);          //貼り付け
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Undo, this.m_undoMenuItem);           //元に戻す
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Redo, this.m_redoMenuItem);           //やり直し
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Continue_Paste, this.m_contpasteMenuItem);     //αブロック貼付け(END続けて貼り付け)
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Insert_Paste, this.m_insertpasteMenuItem);   //αブロック貼付III(END挿入して貼り付け)
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Convert, this.m_toolStripSeparator9);  //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Convert, this.m_LDConvertMenuItem);         //変換
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Edit, this.m_toolStripSeparator1);  //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Edit, this.m_editMenuItem);           //編集
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Search, this.m_searchRootMenuItem);     //検索
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Show, this.m_showMenuItem);           //表示
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Online, this.m_toolStripSeparator6);  //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Online, this.m_MonOnlineMenuItem);       //オンライン
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Debug, this.m_MonDebugMenuItem);        //デバッグ
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_Watch, this.m_toolStripSeparator7);  //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Watch, this.m_registerWatchMenuItem);   //監視登録
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.BatchRegisterWatch, this.m_BatchRegisterWatchMenuItem);   //一括記憶登録(記憶デバイス編集)
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_CrossRef, this.m_toolStripSeparator11); //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.CrossRef, this.m_crossRefMenuItem);     //相互参照
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.DevList, this.m_usedDevListMenuItem);   //使用デバイスリスト表示
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.DataFlow, this.m_dataFlowAnalysisMenuItem);  //データフロー解析
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.RegistBookMark, this.m_RegistBookMarkMenuItem);    //ブックマーク登録
                                                                                                                        //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_FBProperty, this.m_toolStripSeparator18);  //スプリッター 
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.FBProperty, this.m_FBPropertyMenuItem);     //プロパティ
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.SetAllDevReplace, this.m_allDevReplaceMenuItem);   //デバイスの置換
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_CommandHelp, this.m_toolStripSeparator10);   //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.CommandHelp, this.m_CommandHelpMenuItem);    //マニュアルヘルプ
                                                                                                                        //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.Spliter_On_FileImportExport, this.m_toolStripSeparator17);   //スプリッター
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.File_Import, this.m_LDInstructionImport);   //IMPORT
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.File_Export, this.m_LDInstructionExport);   //EXPORT
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.RealTimeMonitor, this.m_RealTimeMonitorMenuItem); //リアルタイムモニタ
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.WaveMonitor, this.m_WaveMonitorMenuItem);       //波形モニタ
            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.ImageClip, this.m_ImageClipMenuItem);  //イメージクリップ

            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.ColumnWidthSetting, this.m_ColumnWidthSetting);  //列幅設定

            //---------------------------------------------------------------------
            m_contextMenuDictionary.Add(Common.LadderEditorDefine.Cotext_Menu_Type.OffMonFind, this.m_OffMonFindMenuItem);  //オフラインモニタの検索
        }
        #endregion

        #endregion
	}
}
