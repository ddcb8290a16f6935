/*
 * Part of the ladder editor control. It exposes the FB instance name and monitoring state, both of
 * which raise Changed when set. It decides whether scan-time measurement may start and computes
 * the initial step range or SFC action data for it. It also rules on temporary NOP edits, builds
 * cell tooltips, and saves and restores the cursor and scroll position in the ladder body element.
 * Almost everything goes through the shared grid model, its PlatformAdapter, and the splitter's
 * active pane, which is used as the current LDEditorGridControl. SavePos writes the position that
 * a later MovePos reads back.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Microsoft.VisualC.MFC;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Resource.Common;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using System.Text;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Project.Managed;
using System.IO;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.PartsSelection.Managed;
using Syncfusion.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
/// <summary>
/// エディタ共通コントロール
/// </summary>
public partial class LDEditorControl : System.Windows.Forms.UserControl, ICommandTarget 
{
    #region プロパティー

    /// <summary>
    /// モードコンボボックス用の文字列一覧
    /// </summary>
    protected StringCollection StringCollection
    {
        // Returns the backing collection itself, so callers that change it change the combo box
        // source.
        get
        {
            return m_modeSelectionComboStringCollection;
        }
    }//StringCollection get

    /// <summary>
    /// 編集グリッドのモデルインスタンス
    /// </summary>
    protected LDEditorGridModel GridModel
    {
        get
        {
            return m_editorGridmodel;
        }
    }//GridModel get

    private System.Collections.Generic.List<string> ExceptInstAfterList { get; set; }
    private System.Collections.Generic.List<string> ExceptInstBeforeList { get; set; }

    /// <summary>
    /// FB名
    /// </summary>
    public string FbInstanceName
    {
        // The name is only reported while monitoring is on; when Monitoring is Off this returns an
        // empty string, but the stored name is kept and reappears once monitoring resumes.
        get
        {
            if (this.Monitoring != Monitoring.Off)
            {
                return _fbInstanceName;
            }
            else
            {
                return string.Empty;
            }
        }
        // Only a different value triggers work. The field is updated first, then Changed is
        // raised, then the name is pushed to the adapter. If Changed throws, the exception is
        // swallowed and the adapter copy is left at its previous value.
        set
        {
            if (value != _fbInstanceName)
            {
                _fbInstanceName = value;
                try
                {
                    this.Changed(this, new EventArgs());
                    m_editorGridmodel.PlatformAdapter.m_szFbInstanceNameString = _fbInstanceName;
                }
                catch (System.Exception)
                {
                    // Do nothing
                }
            }
        }
    }

    /// <summary>
    /// モニタリングフラグ
    /// </summary>
    public Monitoring Monitoring
    {
        // Plain read of the backing field; the setter below has the side effects.
        get
        {
            return this._monitoring;
        }
        // Unlike FbInstanceName, every assignment raises Changed, even when the value is the same.
        // Exceptions from handlers are swallowed.
        set
        {
            this._monitoring = value;
            try
            {
                this.Changed(this, new EventArgs());
            }
            catch (System.Exception)
            {
                // Do nothing
            }
        }
    }

    /// <summary>
    /// 選択行数、ブロック数
    /// </summary>
    /// <returns></returns>
    public string GetSelectedBlocksString()
    {
        // One selected line or none gives an empty string. Otherwise the resource template,
        // prefixed with a space, is filled with the line count and then the block count. For
        // example, 3 lines and 2 blocks passes "3" and "2" as arguments 0 and 1.
        if (1 >= m_iSelectedLines)
        {
            return string.Empty;
        }
        else
        {
            return string.Format(" " + Singleton<ResourceControllerFactory>.Instance.Create().GetString((GXW3StringID)1000202),
                                    m_iSelectedLines.ToString(), m_iSelectedBlocks.ToString());
        }
    }

    /// <summary>
    /// 現在のMC/MCR情報
    /// </summary>
    private McMcrInfoForTitle CurrentMcMcr
    {
        // Lazy initialization: the first read initializes the held instance from the
        // PlatformAdapter, and later reads return the same initialized object.
        get
        {
            if (!_currentMcMcr.Inilized)
            {
                _currentMcMcr.Inilize(m_editorGridmodel.PlatformAdapter);
            }
            return _currentMcMcr;
        }
    }

    #endregion

    #region 定数

    #endregion

    #region メンバー変数

    #endregion

    #region ローカル変数

    #endregion

    #region 内部クラス

    #endregion

    #region データーモデル

    #endregion

    #region 定義

    /// <summary>
    /// システムシミュレーション中か
    /// </summary>
    /// <returns></returns>
    private bool IsSystemSimulation()
    {
        // A new service provider resolves the simulation controller. If no controller is provided,
        // the answer is false rather than an error.
        Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
        ISimulationController simuCtrl = null;
        provider.ProvideService<ISimulationController>(out simuCtrl);
        if (null == simuCtrl)
        {
            return false;
        }
        bool isSimulation = false;
        int tmp = 0;
        // Only the boolean is used; the second out value is discarded.
        simuCtrl.IsSystemSimulation(out isSimulation, out tmp);

        return isSimulation;
    }

    /// <summary>
    /// スキャンタイムを起動してよい条件か
    /// </summary>
    /// <returns></returns>
    public bool IsScanTimeEnabledDisplay()
    {
        // Starts false and becomes true only at the end of a chain of checks. These are: the
        // support-info flag is not 1, the project is not M2G series, and the body's POU sits under
        // a program file, directly or through nested user folders. Both the POU and that file must
        // be compiled, and offline monitoring must be off. The view must be PRG or SFC, the active
        // pane must be a ladder grid, the function mode must not be 640, the POU must be neither
        // FB nor FUN, and the program name must be non-empty.
        bool bResult = false;
        IHWInfoProvider iHWInfoProvider;
        Mileria.GXW3.ServiceBus.Managed.ServiceProvider oProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
        oProvider.ProvideService<IHWInfoProvider>(out iHWInfoProvider);

        // When this returns 1, every other check is skipped and the method returns false.
        int scanBufChkFlg = iHWInfoProvider.GetSupportInfo(1ul, 2500ul);
        if (1 != scanBufChkFlg)
        {
            //IQ-Fモード固定のH/Wによりスキャンタイムが非表示かを判定
            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                IProject projectRoot = ((IElement)provider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;

                // M2G series projects never get scan-time display here; the early return yields
                // false.
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == projectRoot.PCSeries)
                {
                    return bResult;
                }
            }

            // The POU is found through the parent of the ladder body that this editor shows.
            ulong parentBodyId = ((Mileria.GXW3.Entity.Managed.Framework.IElement)m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId)).Parent.Id;

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou pou = m_editorGridmodel.PlatformAdapter.GetPouElement(parentBodyId);
            if (null != pou)
            {
                IProgramFile rootPrgFile = null;
                if (((Mileria.GXW3.Entity.Managed.Framework.IElement)pou).Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile)
                {
                    rootPrgFile = ((Mileria.GXW3.Entity.Managed.Framework.IElement)pou).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;
                }
                else if (((Mileria.GXW3.Entity.Managed.Framework.IElement)pou).Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder)
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder prgUserFolder = ((Mileria.GXW3.Entity.Managed.Framework.IElement)pou).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder;
                    // Climbs through nested user folders. For File > FolderA > FolderB > POU, it
                    // starts at FolderB, climbs to FolderA, and stops because FolderA's parent is
                    // the File. That parent is used only if it is a program file.
                    while (((Mileria.GXW3.Entity.Managed.Framework.IElement)prgUserFolder).Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder)
                    {
                        prgUserFolder = ((Mileria.GXW3.Entity.Managed.Framework.IElement)prgUserFolder).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder;
                    }

                    if (((Mileria.GXW3.Entity.Managed.Framework.IElement)prgUserFolder).Parent is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile)
                    {
                        rootPrgFile = ((Mileria.GXW3.Entity.Managed.Framework.IElement)prgUserFolder).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile;
                    }
                }

                // ラダー編集エディタ/SFCアクション編集/SFCトランジション編集の場合
                if (null != rootPrgFile && pou.CompiledFlag && rootPrgFile.CompiledFlag
                    && !IsOfflineMonitoring())
                {
                    // The active pane is cast again below, so a non-grid pane quietly leaves the
                    // result false.
                    if (IsPrgPou() || IsSFC())
                    {
                        LDEditorGridControl currentEditor = m_splitterControl.ActivePane as LDEditorGridControl;
                        if (null != currentEditor)
                        {
                            LadderViewModel viewModel = m_editorGridmodel.GetLadderViewModel(currentEditor.LDEditorGridControlID);
                            string progName = m_editorGridmodel.PlatformAdapter.GetProgramNameByBodyId(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);
                            int functionMode = m_editorGridmodel.PlatformAdapter.GetFunctionMode();
                            // Mode 640, FB or FUN POUs, and a body with no program name all keep
                            // the result false.
                            if ((640 != functionMode) && !(pou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou) && !(pou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou) && !(string.Empty == progName))
                            {
                                bResult = true;
                            }
                        }
                    }
                }
            }
        }

        return bResult;
    }

    /// <summary>
    /// 現在の選択範囲に対して、初期表示用のスキャンタイム計測データを取得します。
    /// </summary>
    /// <param name="viewModel"></param>
    /// <param name="editorGrid"></param>
    /// <param name="viewCell"></param>
    /// <returns></returns>
    private ST_SCANTIME_MEASUREMENT_DISPLAY_DATA GetInitScanTimeMeasurement(LadderViewModel viewModel, LDEditorGridControl editorGrid, ViewCell viewCell)
    {
        // File and POU names are always filled. The dialog type depends on the function mode and
        // the kind of POU. Start and end step numbers are computed only for types 1 and 2; type 0
        // returns with them at their defaults.
        ST_SCANTIME_MEASUREMENT_DISPLAY_DATA stData = new ST_SCANTIME_MEASUREMENT_DISPLAY_DATA();

        ulong parentPouId = m_editorGridmodel.PlatformAdapter.GetParentPouId(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);

        // The grid row is converted to a model row by subtracting ROW_OFFSET. This ID is used only
        // for the last-block test below.
        Mileria.GXW3.Domain.Managed.Lang.Id ladderBlockId = viewModel.GetLadderBlockID((editorGrid).CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);

        stData.szFileName = m_editorGridmodel.PlatformAdapter.GetProgramNameByBodyId(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);
        stData.szPouName = m_editorGridmodel.PlatformAdapter.GetParentPouName(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);

        ulong ldParentPouId = ((Mileria.GXW3.Entity.Managed.Framework.IElement)m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId)).Parent.Id;
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou ldBodyParentPou = m_editorGridmodel.PlatformAdapter.GetPouElement(ldParentPouId);

        int functionMode = m_editorGridmodel.PlatformAdapter.GetFunctionMode();
        // Mode 384 selects dialog type 2, and the block name is the parent PRG POU's block number
        // padded to three digits, a colon, and its name. For example, block 7 named MAIN gives
        // "007:MAIN".
        if (384 == functionMode)
        {
            stData.iDialogType = 2;

            int blockNo = (((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou).BlockNo;
            stData.szBlockName = blockNo.ToString("D3") + ":" + ((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Parent.Name;
        }
        else if (!(ldBodyParentPou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou)
                    && !(ldBodyParentPou is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou)
                    && (640 != functionMode))
        {
            // PRGの場合
            stData.iDialogType = 1;
        }
        else
        {
            // PRG以外の場合
            stData.iDialogType = 0;
            // FB/FUN POUs and mode 640 end here, so no step range is calculated.
            return stData;
        }
        int startBlockStepSize = 0;
        int endBlockStepSize = 0;

        // A single selection means at most one range, and the active range is exactly one cell
        // wide and one cell high.
        bool isSingleSelect = (2 > editorGrid.Selections.Ranges.Count) && (1 == editorGrid.Selections.Ranges.ActiveRange.Width) && (1 == editorGrid.Selections.Ranges.ActiveRange.Height);
        GridRangeInfo range = new GridRangeInfo();
        bool isOnlyOneRangeCommentRow = false;
        if (1 == editorGrid.Selections.Count)
        {
            range = editorGrid.Selections.Ranges[0];
            // True when the only range is a cell range that does not extend right of the
            // step-number column.
            isOnlyOneRangeCommentRow = (!(COL_STEPNO_CELL < range.Right) && (GridRangeInfoType.Cells == range.RangeType));
        }
        // Any count other than one, including zero, counts as multiple selections.
        bool isMutipleSelections = ((1 == editorGrid.Selections.Count) ? false : true);
        bool isLastBlock = false;

        // Load the selected rows and one row past them (grid row Top is model row Top - 1, after
        // the header row; Bottom - Top + 2 rows), so the blocks at both edges of the range are in
        // the model before their IDs are looked up. For example, grid rows 10 to 12 load 4 rows
        // starting at model row 9.
        viewModel.LoadLadderBlock(range.Top - 1, range.Bottom - range.Top + 2, GridModelCommon.Direction.DOWN, false, false);

        // The last-block test applies only to a one-row active range of cells or rows. It is set
        // when the block under the cursor is the END block or the model reports it as the last
        // block.
        if (1 == editorGrid.Selections.Ranges.ActiveRange.Height)
        {
            if ((GridRangeInfoType.Cells == range.RangeType)
                || (GridRangeInfoType.Rows == range.RangeType))
            {
                if (((viewModel.LadderModel.GetLadderBlock(ladderBlockId) as EndBlockGrid) is EndBlockGrid)
                    || (viewModel.LadderModel.CheckLastBlock(ladderBlockId)))
                {
                    isLastBlock = true;
                }
            }
        }

        // 開始、終了ステップ同士が同ファンクションであるか
        Mileria.GXW3.Domain.Managed.Lang.Id startId = viewModel.GetLadderBlockID(range.Top - LadderEditorDefine.ROW_OFFSET);
        Mileria.GXW3.Domain.Managed.Lang.Id endId = viewModel.GetLadderBlockID(range.Bottom - LadderEditorDefine.ROW_OFFSET);
        Mileria.GXW3.Domain.Managed.Lang.Id startMyDummyBlockId = m_editorGridmodel.PlatformAdapter.GetNextCircuitBlockId(startId, m_editorGridmodel.LdBodyId);
        Mileria.GXW3.Domain.Managed.Lang.Id endMyDummyBlockId = m_editorGridmodel.PlatformAdapter.GetNextCircuitBlockId(endId, m_editorGridmodel.LdBodyId);

        // Both edges are statement rows that lead to the same next circuit block, so the selection
        // covers no circuit of its own.
        bool isSameFuncRange =
            (viewModel.LadderModel.GetLadderBlock(startId) as StatementGrid) is StatementGrid &&
            (viewModel.LadderModel.GetLadderBlock(endId) as StatementGrid) is StatementGrid
            && startMyDummyBlockId == endMyDummyBlockId;

        // In any of these cases the whole body is measured. The start is 0, and the end is the
        // step of the block on the grid's last row minus ScanTimeCorrectionValueBlockEnd. If that
        // row has no block, the end stays 0.
        if (isSingleSelect || isOnlyOneRangeCommentRow || isMutipleSelections || isLastBlock || isSameFuncRange)
        {
            startBlockStepSize = 0;

            Mileria.GXW3.Domain.Managed.Lang.Id endStepBlockId = viewModel.GetLadderBlockID(editorGrid.RowCount - LadderEditorDefine.ROW_OFFSET);
            if (null != endStepBlockId)
            {
                endBlockStepSize = m_editorGridmodel.PlatformAdapter.GetStepNo(parentPouId, endStepBlockId) - ScanTimeCorrectionValueBlockEnd;
            }

            stData.iStartStepNo = startBlockStepSize;
            stData.iEndStepNo = endBlockStepSize;
        }
        else
        {
            // Searchにはブロック末尾ダミーは使用不可
            Mileria.GXW3.Domain.Managed.Lang.Id startBlockByRange = viewModel.GetLadderBlockID(range.Top - LadderEditorDefine.ROW_OFFSET);
            // 同じ選択の場合の対策
            if ((null != startBlockByRange) && (viewModel.LadderModel.GetLadderBlock(startBlockByRange) as StatementGrid) is StatementGrid)
            {
                // A statement row at the top is moved forward to the circuit block it precedes, so
                // the start step belongs to a real circuit.
                startBlockByRange = m_editorGridmodel.PlatformAdapter.GetNextCircuitBlockId(startBlockByRange, m_editorGridmodel.LdBodyId);
            }
            // No block at the top of the range gives start step 0.
            startBlockStepSize = null == startBlockByRange ? 0 : m_editorGridmodel.PlatformAdapter.GetStartBlockStepSize(parentPouId, startBlockByRange);

            Mileria.GXW3.Domain.Managed.Lang.Id nextEndRangeId = viewModel.GetLadderBlockID(range.Bottom - LadderEditorDefine.ROW_OFFSET);
            // The end is taken from the circuit block that follows the bottom row, not from the
            // bottom row itself.
            Mileria.GXW3.Domain.Managed.Lang.Id endBlockByRange = m_editorGridmodel.PlatformAdapter.GetNextCircuitBlockId(nextEndRangeId, m_editorGridmodel.LdBodyId);
            if (null != endBlockByRange)
            {
                // A whole-table selection measures up to the grid's last row, whatever the bottom
                // row is.
                if (GridRangeInfoType.Table == range.RangeType)
                {
                    Mileria.GXW3.Domain.Managed.Lang.Id lastRowId = viewModel.GetLadderBlockID(editorGrid.RowCount - LadderEditorDefine.ROW_OFFSET);
                    endBlockStepSize = m_editorGridmodel.PlatformAdapter.GetStepNo(parentPouId, lastRowId) - ScanTimeCorrectionValueBlockEnd;
                }
                else
                {
                    endBlockStepSize = m_editorGridmodel.PlatformAdapter.GetStepNo(parentPouId, endBlockByRange) - ScanTimeCorrectionValueBlockEnd;
                }
            }
            else
            {
                // With no following circuit block, the bottom row's own block is used, corrected
                // by the zoom-end value instead of the block-end value. If the bottom row has no
                // block either, the end is 0.
                endBlockStepSize = null == nextEndRangeId ? 0 : m_editorGridmodel.PlatformAdapter.GetStepNo(parentPouId, nextEndRangeId) - ScanTimeCorrectionValueZoomEnd;
            }

            stData.iStartStepNo = startBlockStepSize;
            stData.iEndStepNo = endBlockStepSize;
        }

        return stData;
    }

    /// <summary>
    /// 選択したアクション名とアクションスキャンタイム計測データを取得します。
    /// </summary>
    /// <param name="viewModel"></param>
    /// <param name="editorGrid"></param>
    /// <param name="viewCell"></param>
    /// <returns></returns>
    private ST_SCANTIME_MEASUREMENT_ZOOM_DATA GetInitScanTimeMeasurementZoomData(LadderViewModel viewModel, LDEditorGridControl editorGrid, ViewCell viewCell)
    {
        // Fills the action name from the body name and the POU element ID from the body's parent.
        // It then uses the SFC zoom-position service to find the action object ID and target step
        // number, through one of two paths chosen by the action/transition window option.
        ST_SCANTIME_MEASUREMENT_ZOOM_DATA stData = new ST_SCANTIME_MEASUREMENT_ZOOM_DATA();

        Mileria.GXW3.Controller.SymbolPos.Managed.Sfc.IZoomPositionReference zoom = null;
        Mileria.GXW3.ServiceBus.Managed.ServiceProvider provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
        provider.ProvideService<Mileria.GXW3.Controller.SymbolPos.Managed.Sfc.IZoomPositionReference>(out zoom);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);

        Mileria.GXW3.Domain.Managed.Lang.Id ladderBlockId = viewModel.GetLadderBlockID((editorGrid).CurrentCell.RowIndex - LadderEditorDefine.ROW_OFFSET);

        ulong parentPouId = m_editorGridmodel.PlatformAdapter.GetParentPouId(((Mileria.GXW3.Entity.Managed.Framework.IElement)viewModel.LadderModel.LDBody).Id);

        stData.szActionName = ((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Name;
        stData.ullPouId = ((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Parent.ElemId;
        // 親POUの先頭のSFCボディのIDを使う。
        ulong sfcBodyId = ((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Parent.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SfcBody)[0].Id;
        // In the one-window layout, the action object comes from the condition-device controller's
        // current SFC action. The step number is looked up only if that ID was obtained; otherwise
        // it keeps its default.
        if (StringID.IDS_OPT_CHILD_PROJECT_SFC_EDITOR_ONEWINDOW == m_editorGridmodel.PlatformAdapter.SfcOptionAccessor.SfcActionTransitionWindowViewType)
        {
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ICondDeviceTestController currentCellInfo = m_editorGridmodel.PlatformAdapter.InitializeCondDevControl();
            if (currentCellInfo.GetCurrentSfcActionObjectId(out stData.iActionObjectId))
            {

                zoom.GetStepDeviceFromActionLocalId(sfcBodyId, stData.iActionObjectId, ref stData.iTargetSfcStepNo);
            }
        }
        else
        {
            // In the other layout, the step device is found by action name and converted to a
            // number by GetStepNo. The action object ID is then looked up from that device and the
            // name.
            string stepDevice = zoom.GetStepDevice(sfcBodyId, stData.szActionName);

            stData.iTargetSfcStepNo = GetStepNo(((Mileria.GXW3.Entity.Managed.Framework.IElement)ldBody).Parent as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou,
                                                                            stepDevice);
            zoom.GetActionObjectLocalId(sfcBodyId, stepDevice, stData.szActionName, ref stData.iActionObjectId);
        }
        return stData;
    }

    /// <summary>
    /// Returns the device number that the analyzer parses from the string, or -1 when the string is
    /// not a device or the analyzer throws. The analyzer is disposed after the call in either case.
    /// </summary>
    public int GetStepNo(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou prgPou
                                        , string stepDevice)
    {
        int stepNo = -1;

        using (CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy())
        {
            // ステップデバイスでない、もしくは失敗の場合は-1を返す
            try
            {
                if (deviceAnalyzer.IsDeviceString(stepDevice))
                {
                    // The analyzer's number is narrowed to int by a plain cast.
                    stepNo = (int)deviceAnalyzer.GetDeviceNo(stepDevice);
                }
                else
                {
                    stepNo = -1;
                }
            }
            catch
            {
                stepNo = -1;
            }
        }

        return stepNo;
    }

    /// <summary>
    /// 一時的にNOP追加/NOP削除することが可能か否か。
    /// </summary>
    /// <returns></returns>
    public bool IsEditNopTemporary()
    {
        // LD/SFCのエディターでないなら無効
        if (!(m_splitterControl.ActivePane is LDEditorGridControl))
        {
            return false;
        }
        // 安全POUなら無効
        if (m_editorGridmodel.PlatformAdapter.IsSafetyPou())
        {
            return false;
        }
        // SFCアクション編集画面ならば無効
        if (m_editorGridmodel.PlatformAdapter.IsSFCActionMode())
        {
            return false;
        }
        // SFCトランジション編集画面ならば無効
        if (m_editorGridmodel.PlatformAdapter.IsSFCTransitionMode())
        {
            return false;
        }
        // 行選択され、編集可能モードであれば有効
        return (m_splitterControl.ActivePane as LDEditorGridControl).IsSelectedRows()
             && IsEditeMode();
    }

    #endregion

    #region コンストラクタ/デストラクタ

    #endregion

    #region データーベースの更新

    #endregion

    #region IFrame3rdPartyControl インターフェース

    #endregion

    #region メソッド

    /// <summary>
    /// エディタを購読/購読停止
    /// </summary>
    /// <param name="bActive"></param>
    public void ActivateEditor(bool bActive)
    {
        // The active flag is recorded before the adapter check, so it always tracks the call. Only
        // showing or hiding the FB property window depends on an adapter being present.
        IsActiveWindow = bActive;
        if (m_editorGridmodel.PlatformAdapter == null) //2017.9.9  [17VS42_No.2232]
            return;
        ShowFBPropertyWindow(bActive);
    }

    /// <summary>
    /// タブスイッチ用のプリロード
    /// </summary>
    public static void Preload()
    {
        // Builds a throwaway grid and reads one property so grid construction runs once before the
        // first editor tab is switched to. The value read is discarded.
        GridControl preLoadGrid = new GridControl();
        int dummy = preLoadGrid.RowCount;
        // This is a static setting, so it applies to every ScrollControl in the process, not just
        // editors.
        ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
    }

    /// <summary>
    /// 見えていない範囲を強制的に作る
    /// </summary>
    public void HiddenFrameUpdate()
    {
        // The rebuild is posted to the UI message queue, and BeginInvoke needs a created handle.
        // The flag is cleared right after posting, so repeated calls before the rebuild runs do
        // not queue it twice. Without a handle, the flag stays set for a later call.
        if (m_rebuildWithHidden && this.IsHandleCreated)
        {
            this.BeginInvoke(new MethodInvoker(RebuildViews));
            m_rebuildWithHidden = false;
        }
    }

    /// <summary>
    /// ツールヒントが表示される直前に呼ばれる処理です。
    /// ツールヒントの表示を変更したい場合は、ここで行います。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal virtual void OnActivateToolTip(object sender, GridActivateToolTipEventArgs e)
    {
        // Only ladder editor grids get custom tips; other senders keep the default behavior.
        if (!(sender is LDEditorGridControl))
        {
            return;
        }
        LDEditorGridControl grid = (LDEditorGridControl)sender;
        // 前回とマウス位置が変化がなければ、新たに表示させない
        if (lastMousePos == Cursor.Position)
        {
            // If the mouse has not moved since the last generated tip, that tip is not shown
            // again.
            e.Cancel = true;
            return;
        }

        // A tip is built only when the cell has no text of its own. Its width is the column width,
        // or the total width of a covered range; for example, a cell merged over columns 3 to 5
        // uses the sum of those three widths.
        if (GridUtil.IsEmpty(e.Style.CellTipText))
        {
            int width = grid.ColWidths[e.ColIndex];
            GridRangeInfo ranch = null;
            grid.CoveredRanges.Find(e.RowIndex, e.ColIndex, out ranch);
            if (null != ranch)
                width = grid.ColWidths.GetTotal(ranch.Left, ranch.Right);
            // Only ViewCell values get a generated tip, and only then is the mouse position
            // remembered. Other cells leave the previous position in place.
            if (e.Style.CellValue is ViewCell)
            {
                // JITTOKUMONO_01
                e.Style.CellTipText = CreateToolHint.GetToolHint((ViewCell)e.Style.CellValue, m_editorGridmodel.ToolHint, m_editorGridmodel.FontColor, m_editorGridmodel.Option.MonitorOption.MonValueDispMode, m_editorGridmodel.Option.ShowDeviceCommmentNum, width);

                // 前回のマウス位置を記憶
                lastMousePos = Cursor.Position;
            }
        }




    }

    /// <summary>
    /// I/ST連携で制御する信号の情報をグリッドから削除
    /// </summary>
    public void ClearISTFocusInfo()
    {
        (m_splitterControl.ActivePane as LDEditorGridControl).ClearIstFocus();
    }

    /// <summary>
    /// I/ST連携で色を付けられたセルの情報をクリア
    /// </summary>
    private void ClearErrorBackColorPos()
    {
        // Resets the jump highlight to its default color and the error highlight position to row
        // 0, column 0.
        m_editorGridmodel.FontColor.JumpCellBackColor = JumpInfoTransrator.DefalutJumpColor;
        m_editorGridmodel.FontColor.Error_BackColor_Row = 0;
        m_editorGridmodel.FontColor.Error_BackColor_Col = 0;
    }

    /// <summary>
    /// 表示pouがprgpouならtrue
    /// </summary>
    /// <returns></returns>
    public bool IsPrgPou()
    {
        // Returns false when the active pane is not a ladder grid, so callers need not check the
        // pane type first.
        if (!(this.m_splitterControl.ActivePane is LDEditorGridControl))
        {
            return false;
        }

        return (m_splitterControl.ActivePane as LDEditorGridControl).IsPrgPou();
    }

    /// <summary>
    /// スナップショットをインポートする
    /// </summary>
    public void OnFileImport()
    {
        (this.m_splitterControl.ActivePane as LDEditorGridControl).OnFileImport();
    }

    /// <summary>
    /// スナップショットをエクスポートする
    /// </summary>
    public void OnFileExport()
    {
        (this.m_splitterControl.ActivePane as LDEditorGridControl).OnFileExport();
    }

    /// <summary>
    /// OpenIF強制上書き保存
    /// </summary>
    /// <param name="exportFile"></param>
    /// <returns></returns>
    public bool HtmlExportForOpenIF(string exportFile)
    {
        // Returns false without exporting when the active pane is not a ladder grid.
        if (!(this.m_splitterControl.ActivePane is LDEditorGridControl)) { return false; }

        return (m_splitterControl.ActivePane as LDEditorGridControl).HtmlExportForOpenIF(exportFile);
    }

    // 20200424 USE_CAV_S M2モニタ対応 MovePos,SavePos
    /// <summary>
    /// 前回のビューをNewウィンドウに反映する
    /// </summary>
    /// <returns>
    /// true:表示位置復帰処理に成功
    /// false:表示位置を復帰しなかった
    /// </returns>
    public virtual bool MovePos()
    {
        // Reads the cursor row and column and the top row that SavePos stored on the ladder body.
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);

        int cursorRow = ldBody.GetCursorRow();
        int cursorCol = ldBody.GetCursorCol();
        int topRow = ldBody.GetTopRow();

        // Restores only when the top row and cursor row are below the title row and the column is
        // right of the bookmark column; otherwise it returns false and the view is left alone.
        if(ROW_TITLECELL < topRow //B ラングのボディは7行目(タイトル欄の次の行)
            && ROW_TITLECELL < cursorRow //B ラングのボディは7行目(タイトル欄の次の行)
            && COL_BOOKMARKCELL < cursorCol)
        {
            // If the grid could not move exactly to the stored cell, the view scrolls to wherever
            // the current cell ended up.
            m_editorGridControl.CurrentCell.MoveTo(cursorRow, cursorCol);
            if (cursorRow == m_editorGridControl.CurrentCell.RowIndex && cursorCol == m_editorGridControl.CurrentCell.ColIndex) 
            {
                // If the grid did not accept the stored top row as given, the current row is put
                // at the top instead.
                m_editorGridControl.TopRowIndex = topRow;
                if (topRow != m_editorGridControl.TopRowIndex) 
                {
                    m_editorGridControl.TopRowIndex = m_editorGridControl.CurrentCell.RowIndex;
                }
            } 
            else 
            {
                m_editorGridControl.TopRowIndex = m_editorGridControl.CurrentCell.RowIndex;
            }
            // True means a restore was attempted, even if the grid adjusted the final position.
            return true;
        }
        return false;
    }

    /// <summary>
    /// //前回のビュー情報を保持する
    /// </summary>
    public virtual void SavePos()
    {
        // Writes the current cell and first visible row to the ladder body. MovePos later reads
        // these same three values back.
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_editorGridmodel.PlatformAdapter.GetLdBodyElement(m_editorGridmodel.LdBodyId);
        ldBody.SetCursorRow(m_editorGridControl.CurrentCell.RowIndex);
        ldBody.SetCursorCol(m_editorGridControl.CurrentCell.ColIndex);
        ldBody.SetTopRow(m_editorGridControl.TopRowIndex);
    }

    // 20200424 USE_CAV_E
    #endregion
    /// <summary>
    /// 印刷画面の起動状態を設定
    /// </summary>
    /// <param name="bIsPrint"> 印刷画面の起動状態 </param>
    public void SetIsPrint(bool bIsPrint)
    {
        // Passes the print-screen state through to the grid model.
        m_editorGridmodel.SetIsPrint(bIsPrint);
    }

}//LDEditorControl class

}
