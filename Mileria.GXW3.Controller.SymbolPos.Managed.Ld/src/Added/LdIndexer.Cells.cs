// Missing from the first commit: the ladder indexer's cell indexing (contact/coil cells, command
// cells and the variables wired to an FB/function box) and its label-database refresh, written
// from their callers in LdIndexer.cs and in the style of the neighbouring CreateIndexing* methods.
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Symbols;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    public partial class LdIndexer
    {
        /// <summary>Refreshes the label rows and rebuilds the label database for the body's POU (the
        /// next block script is translated against that POU's labels); forgets the cached names.</summary>
        private void UpdateLabelDataCache(ILdBody ldBody)
        {
            // The global rows are read again once after an initial generate or a clear.
            LabelRowCaches.Update(ldBody, this.m_UpdateGlbRowDataCache);
            this.m_UpdateGlbRowDataCache = false;
            EntityAdapterFactory adapterFactory = new EntityAdapterFactory();
            Id headerId = adapterFactory.GetHeaderId(ldBody.Id);
            this.m_labelDatabase = new EntityLabelDatabase(headerId, adapterFactory, "Project");
            this.m_variableNameCache.Clear();
            this.m_PouId = ldBody.Parent.Id;
        }

        /// <summary>Queues a symbol handle; a handle that was made is remembered under its grid
        /// position (its index in the request) for the data-flow relations.</summary>
        private void AddCellSymbol(ref SymbolRequest request, IntPtr handle, GridPos relationPos, Dictionary<GridPos, int> relationMap)
        {
            if (handle == IntPtr.Zero)
            {
                this.DisposeSymbol(handle);
                return;
            }
            if (relationPos != null && relationMap != null && !relationMap.ContainsKey(relationPos))
            {
                relationMap.Add(relationPos, request.AddList.Count);
            }
            request.AddList.Add(handle);
        }

        /// <summary>Contact/coil cell: the variable it reads (contact) or writes (coil).</summary>
        private void CreateIndexingSingleElementell(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                                    SingleCellElementCell cell, GridPos modelPos,
                                                    EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement,
                                                    LadderBlockGrid grid, GridPos relationPos, Dictionary<GridPos, int> FBFUNRelationMap)
        {
            if (cell.Element.Args.Count == 0 || !(cell.Element.Args[0] is CircuitElementVariableArg) || cell.Variable == null)
            {
                return;
            }
            List<IntPtr> indiciesList = new List<IntPtr>();
            int usedType = cell.Element.IsCoil ? 2 : 1;
            IntPtr handle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault, cell.Variable, modelPos, usedType,
                                                        labelDataBase, storagePos, ref indiciesList, "");
            this.AddCellSymbol(ref request, handle, relationPos, FBFUNRelationMap ?? this.m_relationMap);
            foreach (IntPtr idx in indiciesList)
            {
                this.AddCellSymbol(ref request, idx, null, null);
            }
        }

        private void CreateIndexingCommandCell(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                               CommandCell cell, GridPos modelPos,
                                               EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, LadderBlockGrid grid)
        {
            Dictionary<GridPos, List<GridPos>> gridPosDictionary = null;
            bool bIsNoArgument = false;
            this.CreateIndexingCommandCell(ref request, ldBody, blockId, cell, modelPos, labelDataBase, storagePos, milElement, grid,
                                           ref gridPosDictionary, ref bIsNoArgument, modelPos, null);
        }

        /// <summary>Command cell: the instruction, then each argument variable; an argument's use
        /// (read 1 / write 2) comes from the instruction's argument spec.</summary>
        private void CreateIndexingCommandCell(ref SymbolRequest request, ILdBody ldBody, Id blockId,
                                               CommandCell cell, GridPos modelPos,
                                               EntityLabelDatabase labelDataBase, string storagePos, List<MilElement> milElement, LadderBlockGrid grid,
                                               ref Dictionary<GridPos, List<GridPos>> gridPosDictionary, ref bool bIsNoArgument,
                                               GridPos relationPos, Dictionary<GridPos, int> FBFUNRelationMap)
        {
            string instruction = cell.CommandName.ToUpperInvariant();
            this.CreateIndexingNoArg(ref request, ldBody, blockId, instruction, modelPos, labelDataBase, storagePos);

            bIsNoArgument = cell.ArgumentCount == 0;
            Dictionary<GridPos, int> relationMap = FBFUNRelationMap ?? this.m_relationMap;
            for (int i = 0; i < cell.ArgumentCount; i++)
            {
                CircuitElementVariableArg arg = cell.Element.Args[i] as CircuitElementVariableArg;
                if (arg == null || arg.Variable == null)
                {
                    continue;
                }
                // Arguments stand in the cells right of the command cell.
                GridPos argPos = new GridPos(modelPos.Col + i + 1, modelPos.Row);
                int usedType = this.GetInstructionArgType(instruction, cell.ArgumentCount, i);
                List<IntPtr> indiciesList = new List<IntPtr>();
                string addInfo = "," + LadderSearchDefine.SearchTargetMap[LadderSearchDefine.TargetKey.ARGS]
                    + "," + LadderSearchDefine.StartIndex_str + i.ToString();
                IntPtr handle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault, arg.Variable, argPos, usedType,
                                                            labelDataBase, storagePos, ref indiciesList, addInfo);
                this.AddCellSymbol(ref request, handle, relationPos == null ? null : new GridPos(relationPos.Col + i + 1, relationPos.Row), relationMap);
                foreach (IntPtr idx in indiciesList)
                {
                    this.AddCellSymbol(ref request, idx, null, null);
                }
            }
        }

        /// <summary>FB/function box: queues the box's own symbol, then indexes the variables and
        /// circuit cells wired to its inputs (read) and outputs (written), and their relations.</summary>
        private void CreateIndexingFBFunction(ref SymbolRequest request, ILdBody ldBody, Id blockId, PouCompositeGrid circuit,
                                              EntityLabelDatabase labelDataBase, IntPtr pouSymbol, string storagePos,
                                              List<MilElement> milElement, bool bCreateRelations)
        {
            this.AddCellSymbol(ref request, pouSymbol, null, null);

            Dictionary<GridPos, int> fbFunRelationMap = new Dictionary<GridPos, int>();
            Dictionary<GridPos, List<GridPos>> gridPosDictionary = new Dictionary<GridPos, List<GridPos>>();
            GridDim dim = circuit.Dimension;
            for (int row = 0; row < dim.RowSize; row++)
            {
                for (int col = 0; col < dim.ColSize; col++)
                {
                    // The box itself (its name and pin columns) and the pointer cell are indexed by
                    // the callers; only the argument grids left and right of the box are read here.
                    if ((col == 0 && row == 0) || (circuit.Geometry.InNameCol <= col && col <= circuit.Geometry.OutNameCol))
                    {
                        continue;
                    }
                    GridPos pos = new GridPos(col, row);
                    LadderCellBase cell = circuit.GetCell(pos, false);
                    if (cell is VariableCell)
                    {
                        Variable variable = ((VariableCell)cell).Variable;
                        if (variable == null)
                        {
                            continue;
                        }
                        int usedType = (col > circuit.Geometry.OutNameCol) ? 2 : 1;
                        List<IntPtr> indiciesList = new List<IntPtr>();
                        IntPtr handle = this.CreateIndexingVariable(ldBody.Id, blockId, RangeDefault, variable, pos, usedType,
                                                                    labelDataBase, storagePos, ref indiciesList, "");
                        this.AddCellSymbol(ref request, handle, pos, fbFunRelationMap);
                        foreach (IntPtr idx in indiciesList)
                        {
                            this.AddCellSymbol(ref request, idx, null, null);
                        }
                    }
                    else if (cell is Cell)
                    {
                        bool bIsNoArgument = false;
                        this.CreateIndexingCell(ref request, ldBody, blockId, (Cell)cell, pos, labelDataBase, storagePos, milElement, circuit,
                                                ref gridPosDictionary, ref bIsNoArgument, pos, fbFunRelationMap);
                    }
                }
            }

            if (bCreateRelations)
            {
                this.CreateDataFlowRelationsForFBFUN(ref request, gridPosDictionary, fbFunRelationMap);
            }
        }
    }
}
