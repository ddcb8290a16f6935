/*
 * Builds the continue-paste dialog for the ladder editor. At construction it localizes its
 * controls and takes cell or block copy data from the clipboard. It then validates that data and
 * decides whether the paste unit is cell or block, which sets the choices in the direction combo
 * box. InitializeGridHeader clears the grid and writes the column headers, and InitializeGrid then
 * walks the held clipboard data, rejects content that cannot be continue-pasted, and hands each
 * cell to CreateGridRecord. The AddGridItem methods each write one row at a given index, locking
 * the increment cell of some rows and recording their indices in shared lists.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.Data.Cell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using DeviceEntity = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.ContinuePasteInformation.DeviceEntity;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    internal partial class ContinuePasteForm : Form
    {
        #region フィールド

        private const String WrapPreString = "Wrap";
        private const Int32 gridRightMargin = 28;
        private const Int32 gridBottomMargin = 196;
        private StringTable m_ResMng = Singleton<ResourceControllerFactory>.Instance.Create();
        private CommonControl m_commonControl;
        private DialogParamBase m_param;
        private LDGridCellSelector m_GridCellSelector;
        private Int64 m_BatchNumber;
        private IDataObject m_ClipData;
        private ContinuePasteInformation m_ViewData;
        /// <summary>
        /// Entities keyed by string, created empty with the form so later lookups never see a null
        /// dictionary.
        /// </summary>
        private Dictionary<String, DeviceEntity> m_RootEntitys = new Dictionary<String, DeviceEntity>();
        protected Int32 m_iPasteBlockNum;
        /// <summary>
        /// Background for the child-variable rows, so they stand apart from the grey rows of plain
        /// and compound entries.
        /// </summary>
        private Color LightPurpleColor = Color.FromArgb(227, 234, 255);
        private ToolStripMenuItem m_copyMenuItem;
        private ToolStripMenuItem m_pasteMenuItem;
        /// <summary>
        /// Grid row indices whose name contains no decimal digit, filled by AddGridItem and
        /// AddGridItemForChildVariable and then checked to decide whether the increment cell stays
        /// editable.
        /// </summary>
        private List<Int32> m_NoNumberLabelNameList;
        private List<Int32> m_DotsConstHexNumList;
        /// <summary>
        /// Grid row indices whose increment count was forced to zero because the label editor is
        /// protected.
        /// </summary>
        private List<Int32> m_ReadOnlyGlobalLabelList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label continueNumLabel;
        private CheckBox labelViewCommentChk;
        private OnlyNumbersTextBox m_ContinueNum;
        private System.Windows.Forms.Label unitLabel;
        private Button openBatchWindowBtn;
        private System.Windows.Forms.Label supp1Label;
        private System.Windows.Forms.Label supp2Label;
        private ComboBox directionCbox;
        private CheckBox labelEditorOpenChk;
        private CheckBox labelAddToLastRowChk;
        private Button executeBtn;
        private Button cancelBtn;
        private DataGridViewTextBoxColumn dataType;
        private DataGridViewTextBoxColumn copyFrom;
        private DataGridViewTextBoxColumn comment;
        private DataGridViewTextBoxColumn allowCol;
        private DataGridViewTextBoxColumn incPreview;
        private DataGridViewTextBoxColumn incNum;
        protected C1.Win.C1FlexGrid.C1FlexGrid m_grid;
        protected ContextMenuStrip m_contextMenu;
        private ComboBox incrementPositionSettingCbox;
        private System.Windows.Forms.Label incrementPosition;
        private System.Windows.Forms.Label pasteDirection;
        #endregion フィールド

        #region 初期化

        /// <summary>
        ///
        /// </summary>
        /// <param name="param"></param>
        /// <param name="rowSelCtrl"></param>
        internal ContinuePasteForm(DialogParamBase param, LDGridCellSelector rowSelCtrl)
        {
            // Must run first: every control the following lines set text on is created here.
            InitializeComponent();
            m_param = param;
            m_GridCellSelector = rowSelCtrl;
            m_commonControl = new CommonControl(param);
            m_ViewData = new ContinuePasteInformation();
            m_NoNumberLabelNameList = new List<Int32>();
            m_DotsConstHexNumList = new List<Int32>();
            m_ReadOnlyGlobalLabelList = new List<Int32>();
            // Starts as Unknown so the type is only known after GetUnitType below has inspected
            // the clipboard.
            Unit = UnitType.Unknown;
            DeviceList = new List<DeviceEntity>();
            // Dispatch table from the runtime type of a copied cell to the method that reads its
            // data, so a cell type missing here has no reader.
            GetCellDataMethods = new Dictionary<Type, GetCellData>()
            {
                { typeof(BlankCellCopyPasteCell),     new GetCellData(GetCellForBlank) },
                { typeof(HLineCellCopyPasteCell),     new GetCellData(GetCellForHLine) },
                { typeof(SingleCellCopyPasteCell),    new GetCellData(GetCellForSingle) },
                { typeof(NoArgCellCopyPasteCell),     new GetCellData(GetCellForNoArg) },
                { typeof(CommandCellCopyPasteCell),   new GetCellData(GetCellForCommand) },
                { typeof(PointerCellCopyPasteCell),   new GetCellData(GetCellForPointer) },
                { typeof(VariableCellCopyPasteCell),  new GetCellData(GetCellForVariable) },
                { typeof(WrapCellCopyPasteCell),      new GetCellData(GetCellForWrap) },
                { typeof(NoteCellCopyPasteCell),      new GetCellData(GetCellForNote) },
                { typeof(PIStatementCellCopyPasteCell),new GetCellData(GetCellForPIState) },
                { typeof(IstCellCopyPasteCell),        new GetCellData(GetCellForIst) }
            };
            // Device symbols listed as denied for this dialog; the list is fixed at construction.
            DenyDeviceSymbol = new List<DeviceSymbol>() {   DeviceSymbol.F, DeviceSymbol.L, DeviceSymbol.SB, DeviceSymbol.SM, DeviceSymbol.SPB, DeviceSymbol.CTH, DeviceSymbol.CTRH};

            //----------------------------------------------------
            // Set Language
            //----------------------------------------------------
            this.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000056);
            descriptionLabel.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000057);
            continueNumLabel.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000058);
            labelViewCommentChk.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000108);
            unitLabel.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000059);
            openBatchWindowBtn.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000060);
            supp1Label.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000076);
            supp2Label.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000077);
            executeBtn.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000080);
            cancelBtn.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000081);
            labelEditorOpenChk.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000082);
            incrementPosition.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000110);
            // The three increment-position choices are added in this order, so their combo indices
            // are 0, 1 and 2 in this sequence.
            incrementPositionSettingCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000111));
            incrementPositionSettingCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000112));
            incrementPositionSettingCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000113));
            pasteDirection.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000117);
            labelAddToLastRowChk.Text = m_ResMng.GetString(GXW3StringID.GXW3_00000118);

            // Clipboard access failures are swallowed here, leaving m_ClipData as it was, so
            // ValidateRun below decides what happens with missing data.
            try
            {
                if (Clipboard.GetDataObject().GetDataPresent(typeof(CopyPasteCells).ToString()))
                {
                    // The retrieved object is held in m_ClipData, and the rest of the form reads
                    // from it rather than from the clipboard again.
                    m_ClipData = new DataObject(typeof(CopyPasteCells).ToString(), Clipboard.GetData(typeof(CopyPasteCells).ToString()));
                }

                // Checked after the cell format, so when both formats are present the block data
                // replaces the cell data.
                if (Clipboard.GetDataObject().GetDataPresent(typeof(CopyPasteBlocks).ToString()))
                {
                    m_ClipData = new DataObject(typeof(CopyPasteBlocks).ToString(), Clipboard.GetData(typeof(CopyPasteBlocks).ToString()));
                }
            }
            catch
            {
            }

            // Validation, unit detection, combo setup and restoring previous values share one
            // handler, so any non-application failure in them surfaces as the same system error.
            try
            {
                // クリップボード上の判定
                ValidateRun(m_ClipData);

                // 判定結果からタイプを判定
                Unit = GetUnitType(m_ClipData);

                // コンボボックスの初期化
                switch (Unit)
                {
                    // Block data offers only one paste direction.
                    case UnitType.Block:
                        directionCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000074));
                        directionCbox.SelectedIndex = 0;
                        break;
                    // Cell data offers two directions; index 0 is selected by default, as for
                    // blocks.
                    case UnitType.Cell:
                        directionCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000074));
                        directionCbox.Items.Add(m_ResMng.GetString(GXW3StringID.GXW3_00000075));
                        directionCbox.SelectedIndex = 0;
                        break;
                    // Any other unit type means the clipboard holds no usable copy data, and
                    // construction fails.
                    default:
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_IMAGE);
                }

                //------------------------
                // ダイアログの初期化処理
                //------------------------
                // 前回値を戻す
                RestoreDialogData();

                //フォント設定
                FontSizeAdjustment.ChangeFontInControl(this, m_ResMng.GetFontName());
            }
            catch (LDApplicationException)
            {
                // Application errors keep their own code and reach the caller unchanged.
                throw;
            }
            catch (System.Exception)
            {
                // スロー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        #endregion 初期化

        #region "コントロールのイベント処理"

        /// <summary>
        /// Gridの初期化（ヘッダだけ）
        /// </summary>
        private void InitializeGridHeader()
        {
            // Any failure while building the header is reported as a programming error rather than
            // passed on.
            try
            {

                // 行クリア
                m_grid.Rows.Count = m_grid.Rows.Fixed;

                // 列定義
                m_grid.Cols.Count = System.Enum.GetNames(typeof(Column)).Length;

                // ヘッダのセット
                // データ型
                m_grid[0, (int)Column.Type] = m_ResMng.GetString(GXW3StringID.GXW3_00000061);

                // コピー元
                m_grid[0, (int)Column.FromValue] = m_ResMng.GetString(GXW3StringID.GXW3_00000062);

                // コメント
                m_grid[0, (int)Column.Comment] = m_ResMng.GetString(GXW3StringID.GXW3_00000109);

                // ダミー
                m_grid[0, (int)Column.Separator] = String.Empty;

                // インクリメント対象
                m_grid[0, (int)Column.IncrementNum] = m_ResMng.GetString(GXW3StringID.GXW3_00000078);

                // インクリメント後
                m_grid[0, (int)Column.IncrementedValue] = m_ResMng.GetString(GXW3StringID.GXW3_00000079);

                // コメント列は折り返して表示
                m_grid.Cols[(int)Column.Comment].StyleNew.WordWrap = true;
            }
            catch
            {
                // Header labels are written to row 0, which assumes at least one fixed row.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        /// <summary>
        /// クリップボードのデータからグリッドの行を作成する
        /// </summary>
        private void InitializeGrid()
        {
            // Application errors raised for rejected content are rethrown as they are; everything
            // else becomes a programming error.
            try
            {
                // Cleared first so that calling this again does not add entries on top of those
                // from an earlier build.
                DeviceList.Clear();
                switch (Unit)
                {
                    case UnitType.Block:
                        // Reads from the data held at construction, not from the current
                        // clipboard.
                        Object objData = m_ClipData.GetData(typeof(CopyPasteBlocks).ToString());

                        //保存データ内にFBブロックがある時は定義無しFBデータの警告
                        if (((CopyPasteBlocks)objData).CopyPasteBlockList.Count != 0)
                        {
                            // One function block copied without its definition is enough to abort
                            // with the no-FB-data confirmation before any row is made.
                            foreach (CopyPasteBlock item in ((CopyPasteBlocks)objData).CopyPasteBlockList)
                            {
                                if (item is CopyPasteFBBlock && !(((CopyPasteFBBlock)item).BDefine))
                                {
                                    throw new LDApplicationException(LDApplicationException.ErrorCode.COMFIRM_CONTINUEPASTE_NO_FBDATA);
                                }
                            }
                        }
                        // RepeatBlockCells passes each cell to CreateGridRecord together with the
                        // comment list stored in the copied data, and its result becomes
                        // CellCount.
                        CellCount = RepeatBlockCells((CopyPasteBlocks)objData,
                                                     (CopyPasteCell cell) => CreateGridRecord(cell, ((CopyPasteBlocks)objData).CommentList));
                        break;
                    case UnitType.Cell:
                        Object objCells = m_ClipData.GetData(typeof(CopyPasteCells).ToString());

                        //セルアイテムに【端子配線】が含まれている場合はコンティニューペーストできないため
                        if (objCells is CopyPasteCells)
                        {
                            // Each element is one line of cells; a single terminal-wiring cell
                            // anywhere in any line aborts the whole paste.
                            foreach (CopyPasteCell[] lineCopyPasteCell in (objCells as CopyPasteCells).LadderViewCellList)
                            {
                                foreach (CopyPasteCell copyPasteCell in lineCopyPasteCell)
                                {
                                    if (copyPasteCell is IstCellCopyPasteCell)
                                    {
                                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_ISTCELL);
                                    }
                                }
                            }
                        }

                        // Same flow as the block case, using the comment list carried by the
                        // copied cells.
                        CellCount = RepeatCells((CopyPasteCells)objCells,
                                                (CopyPasteCell cell) => CreateGridRecord(cell, ((CopyPasteCells)objCells).CommentList));
                        break;
                    default:
                        throw new LDApplicationException(LDApplicationException.ErrorCode.CANT_CONTINUEPASTE_INVALID_IMAGE);
                }
            }
            catch (LDApplicationException)
            {
                throw;
            }
            catch (System.Exception)
            {
                // スロー
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }
        /// <summary>
        /// グリッドにセットする
        /// </summary>
        private void AddGridItem(DeviceEntity entity, int index, Boolean isVisible, Boolean isSafetyProject, Boolean isProtectedLabelEditor, String szComment)
        {
            //ラベルエディターが保護モードならインクリメントは出来ないようにする
            if (isProtectedLabelEditor)
            {
                // Zeroed before the row is written, so a protected row shows an increment of 0.
                entity.IncrementNum = 0;
                m_ReadOnlyGlobalLabelList.Add(index); //インクリメント数格納された行
            }

            // The value order must match the Column enum order from the first non-fixed column:
            // type caption, source value, comment, separator text, incremented value and increment
            // count.
            m_grid.AddItem(new object[]{
                GetCaption( entity.DeviceType,isSafetyProject),
                entity.Value,
                szComment,
                m_ResMng.GetString(GXW3StringID.GXW3_00000096),
                entity.IncrementedValue, 
                entity.IncrementNum }, index, m_grid.Cols.Fixed);

            // Finds the first digit character, whose parsed value is left in dummy, then searches
            // for it. TryParse sets dummy to 0 on each failed character, so for a name with no
            // digit such as "Lbl", dummy ends as 0, "0" is not found and at is -1. For "Label12",
            // dummy is 1 and at is 5. An empty name leaves dummy at -1 and at at -1.
            long dummy = -1;
            char last = entity.Value.FirstOrDefault(e => Int64.TryParse(e.ToString(), out dummy));
            int at = entity.Value.LastIndexOf(dummy.ToString());

            //番号なしラベル名(stringTable用にStringID.GXW3_00000075)が来たLineのIndexを格納
            if (at == -1)
            {
                // A name without a number has nothing to increment in it.
                m_NoNumberLabelNameList.Add(index);
            }

            // 色を変更
            m_grid.Rows[index].StyleNew.BackColor = Color.Gainsboro;
            // The row is still added when hidden, so row indices stay aligned with the caller's
            // index numbering.
            m_grid.Rows[index].Visible = isVisible;

            // Column[5]を固定にするかデフォルト値
            var incRange = m_grid.GetCellRange(index, (int)Column.IncrementNum);
            //ラベルエディターが保護モードならインクリメントは出来ないようにする
            //番号なしラベル名(stringTable用にStringID.GXW3_00000075)が来た場合
            if (((m_NoNumberLabelNameList.Contains(index) && m_LabelIncrementTypeSetting != Controller.Common.ContinuePasteInformation.IncrementType.EndWithUnderlineNumber) || (isProtectedLabelEditor)))
            {
                // Hiding the cell's display and blocking editing keeps a count from being typed
                // where it cannot apply.
                incRange.StyleNew.BackColor = Color.Gainsboro;
                incRange.StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.None;
                m_grid.Rows[index].AllowEditing = false;
            }
            else
            {
                // A white increment cell on a grey row marks the one cell that can be edited.
                incRange.StyleNew.BackColor = Color.White;
            }

            // Resized after each added row so the word-wrapped comment column gets the height it
            // needs.
            m_grid.AutoSizeRows();
        }

        /// <summary>
        /// コンパウンドバリアブルの行をグリッドにセットする
        /// </summary>
        private void AddGridItemForCompoundVariable(DeviceEntity entity, int index, Boolean isVisible, Boolean isSafetyProject, String szComment)
        {
            // Same column layout as AddGridItem, but this row has no digit check and no protection
            // handling.
            m_grid.AddItem(new object[]{
                GetCaption( entity.DeviceType,isSafetyProject),
                entity.Value,
                szComment,
                m_ResMng.GetString(GXW3StringID.GXW3_00000096),
                entity.IncrementedValue, 
                entity.IncrementNum }, index, m_grid.Cols.Fixed);

            // 色を変更
            m_grid.Rows[index].StyleNew.BackColor = Color.Gainsboro;
            // Increment display is always hidden and editing always blocked here, unlike the child
            // rows added by AddGridItemForChildVariable.
            m_grid.Rows[index].Visible = isVisible;

            //編集と表示
            m_grid.GetCellRange(index, (int)Column.IncrementNum).StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.None;
            m_grid.Rows[index].AllowEditing = false;

            m_grid.AutoSizeRows();
        }

        /// <summary>
        /// 子の行をグリッドにセットする
        /// </summary>
        private DeviceEntity AddGridItemForChildVariable(Mileria.GXW3.Domain.Managed.Lang.Id cellId, List<Tuple<int, bool>> incrementNumList, DeviceEntity parentEntity,
            DeviceEntity entity, Variable var, string varName, int index, Boolean isVisible, Boolean isSafetyProject, Boolean isProtectedLabelEditor, Dictionary<String, String> commentList)
        {
            // Each tuple pairs an increment count with a taken flag. The first untaken count goes
            // to this child and is marked taken at the end of this block, so successive children
            // consume the list in order. For example, [(1,false),(2,false)] gives 1 to the first
            // call and 2 to the second.
            if (incrementNumList.Count != 0)
            {
                var tmpIncrementTuple = incrementNumList.FirstOrDefault(e => e.Item2 == false);
                entity.IncrementNum = tmpIncrementTuple.Item1;
                var tmpIndex = incrementNumList.IndexOf(tmpIncrementTuple);

                //ラベルエディターが保護モードならインクリメントは出来ないようにする
                if (isProtectedLabelEditor)
                {
                    entity.IncrementNum = 0;
                    // The parent's compoundVariableIncrementNum is indexed like incrementNumList,
                    // so the same position is zeroed there too.
                    parentEntity.compoundVariableIncrementNum[tmpIndex] = 0;
                    m_ReadOnlyGlobalLabelList.Add(index); //インクリメント数格納された行
                }

                // Stored after the protection check, so a protected child records 0 as its taken
                // count.
                incrementNumList[tmpIndex] = Tuple.Create(entity.IncrementNum, true);
            }

            // Same digit search as in AddGridItem: at is -1 only when varName contains no decimal
            // digit. Names of devices (AbstractDevice) are never listed as number-less.
            long dummy = -1;
            char last = varName.FirstOrDefault(e => Int64.TryParse(e.ToString(), out dummy));
            int at = varName.LastIndexOf(dummy.ToString());

            //番号なしラベル名(stringTable用にStringID.GXW3_00000075)が来たLineのIndexを格納
            if (at == -1 && !(var is AbstractDevice))
            {
                m_NoNumberLabelNameList.Add(index);
            }

            String szComment = "";
            // A comment carried in the copied data wins, and the project is queried only when the
            // name is absent from that list.
            if (!commentList.TryGetValue(varName, out szComment))
            {
                if (var is Mileria.GXW3.Domain.Managed.Lang.Label)
                {
                    // 割付デバイスのコメントを参照するかどうかのオプション判定 UL対応
                    if (m_param.PlatformAdapter.LadderOptionAccessor.ReferAssignedDeviceComment)
                    {
                        // With the assigned-device comment option on, a label shows the comment of
                        // the device it is assigned to instead of its own label comment.
                        Mileria.GXW3.Domain.Managed.Lang.Id labelId = ((DefinedLabel)(var as Mileria.GXW3.Domain.Managed.Lang.Label)).Id;
                        szComment = m_param.PlatformAdapter.GetLabelCommentAssingedDevice(m_param.PlatformAdapter.GetElementID(), labelId).Item1;
                    }
                    else
                    {
                        szComment = m_param.PlatformAdapter.GetLabelInfo(var).Comment;
                    }
                }
                else if (var is Device)
                {
                    // For a device, the comment is looked up by its name.
                    szComment = m_param.PlatformAdapter.GetDeviceComment(m_param.PlatformAdapter.GetElementID(), varName).Item1;
                }
                else
                {
                    szComment = "";
                }
            }
            
            // Same column order as in AddGridItem, using the comment resolved above.
            m_grid.AddItem(new object[]{
                GetCaption( entity.DeviceType,isSafetyProject),
                entity.Value,
                szComment,
                m_ResMng.GetString(GXW3StringID.GXW3_00000096),
                entity.IncrementedValue, 
                entity.IncrementNum }, index, m_grid.Cols.Fixed);
            // 色を変更
            m_grid.Rows[index].StyleNew.BackColor = LightPurpleColor;
            // As in AddGridItem, the row is added even when hidden so its index stays valid.
            m_grid.Rows[index].Visible = isVisible;

            // Column[5]を固定にするかデフォルト値
            var incRange = m_grid.GetCellRange(index, (int)Column.IncrementNum);
            //ラベルエディターが保護モードならインクリメントは出来ないようにする
            //番号なしラベル名(stringTable用にStringID.GXW3_00000075)が来た場合
            if (((m_NoNumberLabelNameList.Contains(index) && m_LabelIncrementTypeSetting != Controller.Common.ContinuePasteInformation.IncrementType.EndWithUnderlineNumber) || (isProtectedLabelEditor)))
            {
                incRange.StyleNew.BackColor = Color.Gainsboro;
                incRange.StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.None;
                m_grid.Rows[index].AllowEditing = false;
            }
            else
            {
                incRange.StyleNew.BackColor = Color.White;
            }

            m_grid.AutoSizeRows();
            // Returns the same entity it was given, now carrying the increment count taken from
            // the list.
            return entity;
        }

        #endregion "コントロールのイベント処理"
    }
}
