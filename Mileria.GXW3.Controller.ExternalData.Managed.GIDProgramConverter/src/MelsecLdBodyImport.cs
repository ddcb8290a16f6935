/*
 * Converts the block grids of a Melsec ladder body into LD networks of positioned boxes, and
 * builds a layout record (addData) that lists each block's grid cells. The constructor picks a
 * platform adapter from the element's root name. Row-size tracking is turned on only when option
 * bit 2 is set and the body's parent POU is LD. Import sets allBlocks and the grid converter, then
 * walks each block: it rebuilds the view model, dispatches on block type to fill boxes and
 * addDataBlocks, and moves currentRow on by the block's row count. The helpers share state through
 * fields (block, cell, position, rowType, localId, currentRow), so each helper expects the current
 * block and cell to be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Globalization;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public partial class MelsecLdBodyImport : LdFbdBodyImport
    {
        #region 内部定義
        /// <summary>
        /// Height of one grid cell in box coordinates; each box covers exactly one cell, and a
        /// network's height is a multiple of this value.
        /// </summary>
        const int ContactHeight = 8;
        /// <summary>
        /// Width of one grid cell in box coordinates, used for a box's left and right edges.
        /// </summary>
        const int ContactWidth = 15;


        /// <summary>
        /// The constructor fixes the entity element, the adapter and the translator. The body is
        /// looked up as an IBody only when option has bit value 2 set; without that bit,
        /// rowSizeList stays null and no row sizes are recorded.
        /// </summary>
        public MelsecLdBodyImport(ulong bodyId, AbstractLabelDatabase ldb, ProgressLogger logger, uint option)
        {
            IBody ldBody = null;
            // The logger is stored in a static field on CommonImportExport, so every importer that
            // reads it shares the last one set.
            CommonImportExport.progressLogger = logger;

            ElementID = bodyId;
            //
            using (EntityProvider em = new EntityProvider())
            {
                // The root name alone picks the adapter: "Project" gives the project adapter, and
                // any other root gives the comparison adapter.
                String RootName = em.FindElement(bodyId).RootName;

                // entitytypeで切り替え
                if (RootName == "Project")
                {
                    // prj
                    _platformAdapter = new GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter(bodyId, ldb);
                }
                else
                {
                    // cmp
                    _platformAdapter = new GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapterComparison(bodyId, ldb);
                }


                // Only this bit makes the body lookup happen, and that lookup is what lets
                // rowSizeList be created below.
                if (2u == (option & 2u))
                {
                    ldBody = em.FindElement(bodyId) as IBody;
                }
            }

            _op2us = new CircuitElementOperatorToUserStringTranslator();
            //
            addData.Normalized = false; // default (無くてもよい)
            // RllLd専用制御
            IPou parentPou = null;
            if (null != ldBody)
            {
                parentPou = ((IElement)ldBody).Parent as IPou;
            }
            // Row sizes are tracked only for bodies whose parent POU uses the LD language; for
            // every other body, AddRowSizeList and UpdateRowSize do nothing.
            if (null != parentPou && POU_LANG_TYPE.LD == parentPou.LangType)
            {
                rowSizeList = new List<LdRowSize>();
            }
        }
        
        #endregion 内部定義

        #region 公開メソッド(mldのIdからインポート)

        /// <summary>
        /// The call order matters. allBlocks and _gridPosConverter must be set before
        /// ImportNetworks, and ImportAddData reads the addDataBlocks that ImportNetworks filled.
        /// The return value comes from ImportBodyProperties alone.
        /// </summary>
        public bool Import(MelsecLdBody ldBody)
        {
            allBlocks = ldBody.LadderBlocks;

            // The converter is bound to this body id. Its view column widths set how many columns
            // are read for every block, and its row counts set how far currentRow moves.
            _gridPosConverter = new GridPosConverterSerialization(ldBody.BodyId, _platformAdapter);

            ImportNetworks(ldBody.NetworkList); //network



            //addDataをXMLに変換する
            ImportAddData(ldBody.AddData);

            return ImportBodyProperties(ldBody.BodyProperties, -1);
        }
        #endregion

        #region extended body  tags

        /// <summary>
        /// Stamps the stored modified date into bodyProp and sets executeOrder only for
        /// non-negative orders; it always returns true.
        /// </summary>
        private bool ImportBodyProperties(bodyProperties bodyProp, int bodyExecuteOrder)
        {
            bool ret = true;
           
            // set body modified date
            using (EntityProvider em = new EntityProvider())
            {
                // The body is looked up again by the id fixed in the constructor, and its date is
                // read while the provider is still open.
                IElement myBody = em.FindElement(this.ElementID);
                // The modified time is round-tripped through a local-time string with an explicit
                // offset, so the value written carries second precision and the local offset
                // rather than the stored fractional value.
                bodyProp.modificationDateTime = Convert.ToDateTime( myBody.ModifiedDate.ToLocalTime().ToString("yyyy-MM-ddTHH:mm:sszzz", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                bodyProp.modificationDateTimeSpecified = true;
                // A negative order means "not given", so executeOrder stays unspecified; Import
                // always passes -1.
                if (0 <= bodyExecuteOrder)
                {
                    bodyProp.executeOrder = bodyExecuteOrder;
                    bodyProp.executeOrderSpecified = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Fills the body-level layout record from the converter and the block entries collected
        /// during network import; it always returns true.
        /// </summary>
        private bool ImportAddData(bodyMLD2 addData)
        {
            // The column width table always ends with an empty column, so it is dropped from the
            // reported count; an empty table would wrap this unsigned value around.
            addData.cols = (ulong)_gridPosConverter.ViewColsWidth.Length - 1;//最後には必ず空白のカラムができるので、取り除く

            // Blocks appear in the order they were walked. NOP blocks and block types without a
            // branch in ImportLdNetworkBody add no entry, so this array can be shorter than the
            // number of blocks.
            addData.ladderBlocks = addDataBlocks.ToArray();

            return true;
        }
        #endregion extended body tags

        #region 実装メソッド
        /// <summary>
        /// Creates one network per block. The block field is set first because every step and
        /// helper reads it. A network is added to networkList only when all of its steps succeed.
        /// </summary>
        private bool ImportNetworks(IList<LdFbdNetwork> networkList)
        {
            bool ret = true;
            foreach (LadderBlockGrid blockGrid in allBlocks)
            {
                LdFbdNetwork network = new LdFbdNetwork();
                // From here on, every helper works on this block through the shared field.
                block = blockGrid;

                // The steps run in a fixed order and stop at the first failure, but the loop still
                // walks every remaining block without adding networks for them.
                if (ret && continueImport) ret = ImportNetworkType(network);
                if (ret && continueImport) ret = ImportNetworkLabel(network);
                if (ret && continueImport) ret = ImportNetworkTitle(network);
                if (ret && continueImport) ret = ImportNetworkHeight(network);
                if (ret && continueImport) ret = ImportNetworkBody(network);
                if (ret && continueImport) networkList.Add(network);
            }
            return ret;
        }

        protected override bool ImportNetworkType(LdFbdNetwork network)
        {
            bool ret = true;
            // Every network is typed LD, whatever kind of block it came from.
            network.NetType = NetworkType.LD;
            return ret;
        }

        /// <summary>
        /// Networks get no label here, and this step always succeeds.
        /// </summary>
        protected override bool ImportNetworkLabel(LdFbdNetwork network)
        {
            return true;
        }

        /// <summary>
        /// Networks get no title here, and this step always succeeds.
        /// </summary>
        protected override bool ImportNetworkTitle(LdFbdNetwork network)
        {
            return true;
        }

        protected override bool ImportNetworkHeight(LdFbdNetwork network)
        {
            bool ret = true;
            // Network height is the block's row count times the contact height, e.g. 3 rows give
            // 24.
            network.Height = block.Dimension.RowSize * ContactHeight;
            return ret;
        }

        /// <summary>
        /// The boxes for the block go straight into the network's own body list.
        /// </summary>
        protected override bool ImportNetworkBody(LdFbdNetwork network)
        {
            return ImportLdNetworkBody(network.NetworkBody);
        }

        /// <summary>
        /// Dispatches on the block's runtime type and always returns true. The row advance at the
        /// end runs for every block, NOP blocks included, so their rows still count toward later
        /// pos values.
        /// </summary>
        protected override bool ImportLdNetworkBody(IList<LdFbdElement> networkBody)
        {
            bool ret = true;

            // The view model is rebuilt per block, so every cell lookup below reads only the
            // current block.
            InitalizeViewModel();


            if (block is CircuitBlockGrid)
            {
                ImportCircuitBlockGrid(networkBody);
            }
            else if (block is FunctionBlockCompositeGrid)
            {
                ImportFunctionBlockCompositeGrid(networkBody);
            }
            else if (block is FunctionCompositeGrid)
            {
                ImportFunctionCompositeGrid(networkBody);
            }
            else if (block is StatementGrid)
            {
                ImportStatementGrid(networkBody);
            }
            else if (block is NopBlockGrid)
            {
                //NopBlockGridの場合は、addDataには何も出力されず
                //LdFbdBoxのIdもインクリメントしない
            }
            else if (block is EndBlockGrid)
            {
                ImportEndBlockGrid(networkBody);
            }


            //次のネットワーク用に行数を加算

            IncrementCurrentRow();

            return ret;
        }

        /// <summary>
        /// The translation list is cleared before the cell dictionary is built, so lookups never
        /// see cells from the previous block.
        /// </summary>
        protected virtual void InitalizeViewModel()
        {
            _gridPosConverter.ClearTransList();
            _gridPosConverter.CreateViewModelDictionary(block);
        }

        /// <summary>
        /// Moves currentRow past the current block. For example, currentRow 10 and a block of 3
        /// rows give the next block a pos of 13.
        /// </summary>
        protected virtual void IncrementCurrentRow()
        {
            // The row count is read before currentRow moves, and the same count is kept for the
            // later row-size update.
            int rowCount = _gridPosConverter.GetLadderBlockRowCount(block.Id);
            currentRow += (ulong)rowCount;

            // rowsizeリスト追加
            AddRowSizeList(block.Id, rowCount);
        }

        /// <summary>
        /// pos is the block's first row within the whole body. Each grid row becomes one flat-grid
        /// entry in Items.
        /// </summary>
        private void ImportCircuitBlockGrid(IList<LdFbdElement> networkBody)
        {
            bodyMLD2CB blockCB = new bodyMLD2CB();
            blockCB.pos = currentRow;
            blockCB.translated = block.Translated;
            List<object> gridCells = new List<object>();
            ImportFlatGridCells(networkBody, gridCells);
            blockCB.Items = gridCells.ToArray();
            //
            addDataBlocks.Add(blockCB);
        }


        /// <summary>
        /// A statement block is written as a single cell entry at its starting row.
        /// </summary>
        protected virtual void ImportStatementGrid(IList<LdFbdElement> networkBody)
        {
            bodyMLD2ST blockST = new bodyMLD2ST();
            blockST.pos = currentRow;
            blockST.translated = block.Translated;

            // The PouCell flag that ImportBox reports is not needed for a statement block.
            bool unused = false;

            // A statement block holds a single cell, always read from column 2 of row 0.
            position = new GridPos(2, 0);//2列目のみ
            // position and cell are set as shared fields before ImportBox, because ImportBox and
            // the helpers it calls read them.
            cell = _gridPosConverter.GetViewCell(block, position);

            // No importable-cell check runs before this call, unlike in the grid loops. A null
            // result from ImportBox is passed on to CreateCell.
            LdFbdBox box = ImportBox(networkBody, ref unused);
            blockST.Items = (new object[] { addData.CreateCell(position, cell, box) });
            //
            addDataBlocks.Add(blockST);
        }

        /// <summary>
        /// Writes a function block block as up to three parts: an optional PI statement row (pig),
        /// the call row (fbg) and the argument rows (ag). Each helper checks again whether a PI
        /// statement exists, so the row offsets stay consistent.
        /// </summary>
        private void ImportFunctionBlockCompositeGrid(IList<LdFbdElement> networkBody)
        {
            bodyMLD2Fbcs blockFBCS = new bodyMLD2Fbcs();
            blockFBCS.pos = currentRow;
            blockFBCS.translated = block.Translated;

            //---->PIStatement
            bodyMLD2FG PIGrid;
            // A block with a PI statement puts it in row 0 as a note row, which shifts the
            // function rows below down by one.
            if ((((PouCompositeGrid)block).Pointer != null) && (((PouCompositeGrid)block).Pointer.PIStatement != null))
            {
                // The PI grid is always marked as a note row; ImportPouCompositeGridPIStatement
                // does not change the row type.
                PIGrid = new bodyMLD2FG() { rowType = Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter.rowType.note };
                ImportPouCompositeGridPIStatement(networkBody, PIGrid);
                blockFBCS.pig = PIGrid;
            }
            //<----

            bodyMLD2FG blockFG = new bodyMLD2FG();
            ImportPouCompositeGridCells(networkBody, blockFG);
            // ImportPouCompositeGridCells has just set rowType, and it is note only if a
            // NoteViewCell sits in the call row.
            blockFG.rowType = this.rowType;
            blockFBCS.fbg = blockFG;

            List<object> argGrids = new List<object>();
            ImportPouCompositeArgGridCells(networkBody, argGrids);
            blockFBCS.ag = argGrids.ToArray();
            //
            addDataBlocks.Add(blockFBCS);
        }

        /// <summary>
        /// Has the same layout as the function block case, except that the call row is stored under
        /// fung.
        /// </summary>
        private void ImportFunctionCompositeGrid(IList<LdFbdElement> networkBody)
        {
            bodyMLD2Funcs blockFUNCS = new bodyMLD2Funcs();
            blockFUNCS.pos = currentRow;
            blockFUNCS.translated = block.Translated;

            //---->PIStatement
            bodyMLD2FG PIGrid;
            if ((((PouCompositeGrid)block).Pointer != null) && (((PouCompositeGrid)block).Pointer.PIStatement != null))
            {
                PIGrid = new bodyMLD2FG() { rowType = Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter.rowType.note };
                ImportPouCompositeGridPIStatement(networkBody, PIGrid);
                blockFUNCS.pig = PIGrid;
            }
            //<----

            bodyMLD2FG blockFG = new bodyMLD2FG();
            ImportPouCompositeGridCells(networkBody, blockFG);
            blockFG.rowType = this.rowType;
            blockFUNCS.fung = blockFG;

            List<object> argGrids = new List<object>();
            ImportPouCompositeArgGridCells(networkBody, argGrids);
            blockFUNCS.ag = argGrids.ToArray();
            //
            addDataBlocks.Add(blockFUNCS);
        }

        /// <summary>
        /// An END block is written in the same flat-row form as a circuit block.
        /// </summary>
        private void ImportEndBlockGrid(IList<LdFbdElement> networkBody)
        {
            bodyMLD2End blockEnd = new bodyMLD2End();
            blockEnd.pos = currentRow;
            blockEnd.translated = block.Translated;
            List<object> gridCells = new List<object>();
            ImportFlatGridCells(networkBody, gridCells);
            blockEnd.Items = gridCells.ToArray();
            //
            addDataBlocks.Add(blockEnd);
        }

        /// <summary>
        /// Rows come from the converter's row count for this block. Columns come from
        /// ViewColsWidth, including its trailing empty column. rowType is reset for each row, so a
        /// note in one row does not mark the next.
        /// </summary>
        protected virtual void ImportFlatGridCells(IList<LdFbdElement> networkBody, List<object> flatGrid)
        {
            // Each grid row becomes one flat-grid entry; the row is marked as a note if any of its
            // cells is a note or PI statement cell.
            for (int row = 0; row < _gridPosConverter.GetLadderBlockRowCount(block.Id); row++)
            {
                this.rowType = rowType.normal; //init
                List<object> rowCells = new List<object>();
                for (int col = 0; col < _gridPosConverter.ViewColsWidth.Length; col++)
                {
                    // The shared position and cell fields are updated before CheckCanCellImport
                    // and ImportBox read them.
                    position = new GridPos(col, row);
                    cell = _gridPosConverter.GetViewCell(block, position);

                    if ((cell is NoteViewCell) || (cell is PIStatementViewCell))
                    {
                        this.rowType = rowType.note;
                    }

                    LdFbdBox box = null;

                    // A box is made only for importable cell types; for other cells, CreateCell
                    // receives a null box.
                    if (CheckCanCellImport())
                    {
                        bool unused = false;
                        box = ImportBox(networkBody, ref unused);
                    }

                    object cellData = addData.CreateCell(position, cell, box);
                    // Cells that yield no layout data are left out here, so rows can have fewer
                    // entries than there are columns.
                    if (cellData != null)
                    {
                        rowCells.Add(cellData);
                    }
                }

                // A row whose cells all yield no data still adds an entry with an empty cell
                // array, so the number of entries matches the row count.
                flatGrid.Add(new bodyMLD2FG() { fg = rowCells.ToArray(), rowType = this.rowType });

            }
        }

        /// <summary>
        /// Reads row 0 only, where a PI statement sits.
        /// </summary>
        protected virtual void ImportPouCompositeGridPIStatement(IList<LdFbdElement> networkBody, bodyMLD2FG flatGrid)
        {
            int row = 0;
            List<object> rowCells = new List<object>();
            for (int col = 0; col < _gridPosConverter.ViewColsWidth.Length; col++)
            {
                position = new GridPos(col, row);
                cell = _gridPosConverter.GetViewCell(block, position);

                LdFbdBox box = null;

                if (CheckCanCellImport())
                {
                    bool unused = false;
                    box = ImportBox(networkBody, ref unused);
                }

                object cellData = addData.CreateCell(position, cell, box);
                // Null cell data is kept here, so this row always has one entry per column.
                rowCells.Add(cellData);

            }
            //
            flatGrid.fg = rowCells.ToArray();
        }


        /// <summary>
        /// Reads the single call row. For each cell it may also add function or function block data
        /// that ties the cell to the composite grid and its box.
        /// </summary>
        protected virtual void ImportPouCompositeGridCells(IList<LdFbdElement> networkBody, bodyMLD2FG flatGrid)
        {
            bool bPouCellImported = false;

            // The function row follows the PI statement row when one exists, otherwise it is row
            // 0.
            int startRow = 0;
            if ((((PouCompositeGrid)block).Pointer != null) && (((PouCompositeGrid)block).Pointer.PIStatement != null))
            {
                startRow = 1;
            }

            // Here only a NoteViewCell turns the row into a note row; a PIStatementViewCell does
            // not, unlike in ImportFlatGridCells.
            this.rowType = rowType.normal;//init

            List<object> rowCells = new List<object>();
            for (int col = 0; col < _gridPosConverter.ViewColsWidth.Length; col++)
            {
                position = new GridPos(col, startRow);
                cell = _gridPosConverter.GetViewCell(block, position);

                if (cell is NoteViewCell)
                {
                    this.rowType = rowType.note;
                }


                // A call box can cover several cells; after its first cell has made a box, the
                // rest of its cells are skipped so only one box is created.
                if (bPouCellImported && cell.ModelCell is PouCell)
                {
                    // Cells skipped here add no entry to rowCells, so the call row can have fewer
                    // entries than there are columns.
                    continue;
                }

                //---->簡略化
                LdFbdBox box = null;
                if (CheckCanCellImport())
                {
                    // The flag is passed by reference; ImportBox sets it to true once it has
                    // imported pins from a PouCell, and that makes the skip above take effect.
                    box = ImportBox(networkBody, ref bPouCellImported);
                }
                object cellData = addData.CreateCell(position, cell, box);

                //bug257対応
                if (cellData is bodyMLD2CBFunctionBlockCell)
                {
                    addData.AddFunctionBlockCellAddData(cellData as bodyMLD2CBFunctionBlockCell, cell, block as PouCompositeGrid, box);
                }
                else if (cellData is bodyMLD2CBFunctionCell)
                {
                    addData.AddFunctionCellAddData(cellData as bodyMLD2CBFunctionCell, cell, block as PouCompositeGrid, box);            
                }
                //<----

                rowCells.Add(cellData);

            }
            //
            flatGrid.fg = rowCells.ToArray();
        }

        /// <summary>
        /// Adds one argument-grid entry for each row from startRow up to the block's row count. A
        /// block with only 1 row (or only 2 with a PI statement) adds none.
        /// </summary>
        protected virtual void ImportPouCompositeArgGridCells(IList<LdFbdElement> networkBody, List<object> argGrids)
        {
            // Argument rows start after the function row, at 1, or at 2 when a PI statement row
            // comes first.
            int startRow = 1;
            if ((((PouCompositeGrid)block).Pointer != null) && (((PouCompositeGrid)block).Pointer.PIStatement != null))
            {
                startRow = 2;
            }
            for (int row = startRow; row < _gridPosConverter.GetLadderBlockRowCount(block.Id); row++)
            {
                this.rowType = rowType.normal;//init
                List<object> rowCells = new List<object>();
                for (int col = 0; col < _gridPosConverter.ViewColsWidth.Length; col++)
                {
                    position = new GridPos(col, row);
                    cell = _gridPosConverter.GetViewCell(block, position);

                    if (cell is NoteViewCell)
                    {
                        this.rowType = rowType.note;
                    }

                    LdFbdBox box = null;
                    if (CheckCanCellImport())
                    {
                        bool unused = false;
                        box = ImportBox(networkBody, ref unused);                        
                    }
                    object cellData = addData.CreateCell(position, cell, box);
                    // Null cell data is kept, so each argument row has one entry per column.
                    rowCells.Add(cellData);

                }
                // The stored row is the row index within the block, which counts the function row
                // and any PI row.
                argGrids.Add(new bodyMLD2AG()
                {
                    row = (ulong)row,
                    rowType = this.rowType,
                    ag = rowCells.ToArray()
                });

            }
        }

        //--------------
        protected bool CheckCanCellImport()
        {
            // Lookup is by the cell's exact runtime type, so a subclass of a listed type is not
            // importable unless it is listed itself.
            bool ret = false;
            if (cell != null)
            {
                // Cell types missing from the table count as not importable, the same as those
                // mapped to false.
                _importableCells.TryGetValue(cell.GetType(), out ret);
            }

            return ret;
        }

        /// <summary>
        /// Builds a box for the shared cell at the shared position. ImportBoxType decides whether a
        /// box exists at all. If it returns false, nothing is added, localId does not change and
        /// null is returned. Otherwise the box type picks pin import, Melsec argument import or
        /// signal configuration.
        /// </summary>
        protected LdFbdBox ImportBox(IList<LdFbdElement> networkBody, ref bool bPouCellImported)
        {
            // Box bounds come from the grid cell, e.g. column 2, row 1 gives Left 30, Top 8, Right
            // 45, Bottom 16.
            MelsecLdBox box = new MelsecLdBox()
            {
                Left = (position.Col * ContactWidth),
                Top = (position.Row * ContactHeight),
                Right = (position.Col * ContactWidth) + ContactWidth,
                Bottom = (position.Row * ContactHeight) + ContactHeight
            };

            // The type must be known before any other import step, because each later branch
            // depends on box.Type.
            if (ImportBoxType(box))
            {
                // Local ids are given only to boxes whose type was recognised, so ids stay dense
                // across the whole body.
                box.LocalId = localId++;
                // Name, caption and note annotation are filled before pins or arguments, and
                // before the box is added to the network body.
                ImportFunFbName(box);
                ImportBoxCaption(box);
                ImportNoteAnnotation(box);

                if (box.Type == BoxType.F || box.Type == BoxType.FB)
                {
                    // Only a PouCell gives pins, and the flag it sets tells
                    // ImportPouCompositeGridCells to skip the remaining cells of the same call.
                    if (cell.ModelCell is PouCell)
                    {
                        ImportFunFbPins(box);
                        bPouCellImported = true;
                    }
                    else if (box.Type == BoxType.F &&
                        (cell.ModelCell is CommandCell || cell.ModelCell is SingleCellElementCell))
                    {
                        // Command cells and single-cell element cells of type F carry their
                        // operands as Melsec arguments instead of pins.
                        ImportMelsecFunArgs(box);
                    }
                }
                else
                {
                    ImportBoxSignalConfiguration(box);
                }

                // The main box is added before its variable box, and the variable box gets the
                // next id.
                networkBody.Add(box);

                // Only a function built from a single-cell element gets an extra in-out variable
                // box.
                if (box.Type == BoxType.F && cell.ModelCell is SingleCellElementCell)
                {
                    ImportAssociatedBoxes(box, networkBody);
                }

                return box;
            }

            return null;
        }

        /// <summary>
        /// The variable box gets the same bounds as the function box, so both lie on the same grid
        /// cell. The condition is checked here again, so the method adds nothing for other boxes.
        /// </summary>
        private void ImportAssociatedBoxes(MelsecLdBox box, IList<LdFbdElement> networkBody)
        {
            if(box.Type == BoxType.F && cell.ModelCell is SingleCellElementCell)
            {
                LdFbdBox varBox = new LdFbdBox()
                {
                    Left = (position.Col * ContactWidth),
                    Top = (position.Row * ContactHeight),
                    Right = (position.Col * ContactWidth) + ContactWidth,
                    Bottom = (position.Row * ContactHeight) + ContactHeight
                };

                // The variable box takes the next id after the function box; for example, function
                // box 5 gives variable box 6.
                varBox.LocalId = localId++;
                
                // The function box points to the in-out variable box through its id, so both must
                // stay in the same network body.
                box.RefVariableId = varBox.LocalId;

                varBox.Type = BoxType.VarInOut;
                ImportBoxCaption(varBox);
                networkBody.Add(varBox);
            }
        }

        /// <summary>
        /// Returns true only for input-type arguments (I). Every other listed type, and any type
        /// not listed, gives false.
        /// </summary>
        private bool IsArgSpecInput(MilArgSpec arg)
        {
            bool ret = false;
            switch(arg.ArgType)
            {
                case MilArgType.I:
                    ret = true;
                    break;
                case MilArgType.S:
                case MilArgType.D:
                case MilArgType.W:
                case MilArgType.SD:
                case MilArgType.SW:
                case MilArgType.P:
                case MilArgType.Label:
                case MilArgType.Deci:
                case MilArgType.Hex:
                case MilArgType.Float:
                case MilArgType.String:
                case MilArgType.EString:
                    ret = false;
                    break;
            }
            return ret;
        }

        #endregion 実装メソッド

        #region　一致しているメソッド

        /// <summary>
        /// Finds the body by ElementID, then its child by the storage key of the ist cell. It
        /// returns that block's program source, or an empty string when the body or child is not
        /// found or the child is not an ist block.
        /// </summary>
        public string GetIstProgram(IstCell ist)
        {
            IElement body = null;
            using (EntityProvider em = new EntityProvider())
            {
                body = em.FindElement(ElementID);
            }
            if (null != body)
            {
                IIstBlock ist_block = body.FindChild(ist.Ist.Storage) as IIstBlock;
                if (null != ist_block)
                {
                    return ist_block.ProgramSource;
                }
            }

            return string.Empty;
        }
        #endregion

        #region 仮想メソッド
        /// <summary>
        // コメント欄のインポート
        /// </summary>
        /// <param name="box"></param>
        /// <returns></returns>
        protected virtual bool ImportNoteAnnotation(LdFbdBox box)
        {
            bool ret = true;

            return ret;
        }
        #endregion

        #region Rowsize更新

        /// <summary>
        /// Entries are added in block order, each with the row count that IncrementCurrentRow read
        /// for that block.
        /// </summary>
        private void AddRowSizeList(Id blockId, int rowCount)
        {
            // The list exists only for RllLd bodies, so for other bodies nothing is recorded.
            if (null != rowSizeList)
            {
                rowSizeList.Add(new LdRowSize(blockId, rowCount));
            }
        }

        /// <summary>
        /// Writes back a row size for each block whose size in rowsizeDb differs from the size
        /// found on import. It returns false if the body is missing, cannot be opened or has no
        /// storage, or if a block is missing from rowsizeDb.
        /// </summary>
        public bool UpdateRowSize(Dictionary<Id, int> rowsizeDb)
        {
            // When row sizes are not tracked or no table is given, nothing is written and the
            // method returns true.
            bool ret = true;
            if (null != rowSizeList && null != rowsizeDb)
            {

                ILdBody body;
                bool _NoBodyOpen = false;
                using (EntityProvider em = new EntityProvider())
                {
                    body = em.FindElement(ElementID) as ILdBody;
                }
                if (null != body)
                {
                    // Only a body that is not connected is opened here; if opening throws, ret
                    // becomes false and the storage is never fetched.
                    if (!body.IsConnected())
                    {
                        try
                        {
                            body.Open();
                            // The body is closed afterwards only when this method opened it, so a
                            // body that was already open stays open.
                            _NoBodyOpen = true;
                        }
                        catch
                        {
                            ret = false;
                        }
                    }


                }
                else
                {
                    ret = false;
                }
                ILadderStorage storage = null;
                if (ret)
                {
                    // Storage is fetched only when the body was found and is open; a null storage
                    // also makes the result false.
                    storage = body.GetLadderStorage();
                }
                if (null != storage)
                {

                    try
                    {
                        // The row updates and the commit run inside one event transaction on the
                        // storage.
                        storage.BeginEventTransaction();

                        foreach (LdRowSize rowInfo in rowSizeList)
                        {
                            int rowSize;
                            if (rowsizeDb.TryGetValue(rowInfo.blockId, out rowSize))
                            {
                                // Only sizes that differ are written; for example, a table value
                                // of 4 and an import count of 5 write 5 for that block.
                                if (rowSize != rowInfo.rowsize)
                                {
                                      storage.UpdateRowSize(rowInfo.blockId, rowInfo.rowsize);
                                }
                            }
                            else
                            {
                                ret = false;
                                // A block missing from rowsizeDb stops the loop, but updates made
                                // so far are still committed below.
                                break;
                            }
                        }

                        body.Commit();

                    }
                    catch
                    {
                        ret = false;
                    }
                    finally
                    {
                        // The event transaction is always ended and a body opened here is always
                        // closed, even when commit throws.
                        storage.EndEventTransaction();

                        if(_NoBodyOpen)
                        {
                            body.Close();
                        }


                    }

                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Id of the body entity, fixed in the constructor and used each time the body is looked up
        /// again.
        /// </summary>
        protected ulong ElementID;

        /// <summary>
        /// Blocks of the body being imported, set by Import and walked once by ImportNetworks.
        /// </summary>
        protected IEnumerable<LadderBlockGrid> allBlocks;

        /// <summary>
        /// The block currently being converted; every grid helper reads it.
        /// </summary>
        protected LadderBlockGrid block;

        /// <summary>
        /// Body-level layout record; it builds the cell entries and at the end receives the column
        /// count and block list.
        /// </summary>
        protected bodyMLD2 addData = new bodyMLD2();
        //
        protected List<object> addDataBlocks = new List<object>();

        // input current row.
        protected ulong currentRow;
        //
        protected ViewCell cell;

        /// <summary>
        /// Grid position of the current cell, shared with ImportBox and the box bounds it computes.
        /// </summary>
        protected GridPos position;
        // normal of note
        protected rowType rowType;
        //
        private PlatformAdapter _platformAdapter;
        //
        private CircuitElementOperatorToUserStringTranslator _op2us;
        //
        //
        protected GridPosConverterSerialization _gridPosConverter;

        /// <summary>
        /// Maps each view-cell type to whether a box is made for it; types not listed are treated
        /// as not importable.
        /// </summary>
        private System.Collections.Generic.Dictionary<Type, bool> _importableCells =
            new System.Collections.Generic.Dictionary<Type, bool>()
            {
                {typeof(ArgumentViewCell),         true},
                {typeof(BlankViewCell),            false},
                {typeof(CommandViewCell),          true},
                {typeof(DisableEditViewCell),      false},
                {typeof(DstViewCell),              false},
                {typeof(DummyViewCell),            false},
                {typeof(EndViewCell),              false},
                {typeof(FoldViewCell),             false},
                {typeof(FunctionBlockViewCell),    true},
                {typeof(FunctionViewCell),         true},
                {typeof(HiddenViewCell),           false},
                {typeof(HLineViewCell),            false},
                {typeof(IstViewCell),              true},
                {typeof(IconViewCell),             false},
                {typeof(McNameViewCell),           false},
                {typeof(McNestNoViewCell),         false},
                {typeof(NoArgElementViewCell),     true},
                {typeof(NopViewCell),              false},
                {typeof(NoteViewCell),             true},
                {typeof(PIStatementViewCell),      true},
                {typeof(PointerViewCell),          true},
                {typeof(SingleCellElementViewCell),true},
                {typeof(SrcViewCell),              false},
                {typeof(StatementViewCell),        true},
                {typeof(StepNoViewCell),           false},
                {typeof(VariableViewCell),         true}
            };

        #endregion フィールド

        /// <summary>
        /// Checked together with each step's result before every network step and before a network
        /// is added.
        /// </summary>
        private bool continueImport = true;

        /// <summary>
        /// Row counts recorded on import, and null unless the body's parent POU is LD and option
        /// bit 2 was set.
        /// </summary>
        protected List<LdRowSize> rowSizeList;

        /// <summary>
        /// Pairs a block id with the row count it had on import.
        /// </summary>
        protected struct LdRowSize
        {
            /// <summary>
            /// Block whose row count was recorded.
            /// </summary>
            public GXW3.Domain.Managed.Lang.Id blockId;

            /// <summary>
            /// Row count from the grid converter at import, written back when it differs from the
            /// table passed to UpdateRowSize.
            /// </summary>
            public int rowsize;

            public LdRowSize(GXW3.Domain.Managed.Lang.Id id, int size)
            {
                blockId = id;
                rowsize = size;
            }
        }

    }// class MelsecLdBodyImport
}
