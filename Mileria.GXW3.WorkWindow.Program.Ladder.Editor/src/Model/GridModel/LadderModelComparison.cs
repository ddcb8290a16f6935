/*
 * Builds and caches grid models of every ladder block of one body for the comparison view, and
 * answers cell, connection, translation and MC/MCR range queries from that cache. The constructor
 * binds the storages to the body's root name, registers storage-change callbacks and builds the
 * MC/MCR range lists. SelectLadderBlocks then translates each block's script into a
 * LadderBlockGrid once and records its storage position. Most queries need the block to have been
 * loaded by SelectLadderBlocks first and throw LDSystemException otherwise. SendUpdateLadderBlock
 * empties every cache so that the next SelectLadderBlocks call reads and translates the blocks
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
	using LadderBlockGridCollection = Dictionary<Id, LadderBlockGrid>;

	class LadderModelComparison : LadderModel
	{
		/// <summary>
		/// Translated grid for each loaded block id. An id is present here only after
		/// SelectLadderBlocks has handled it, and this is what IsLoadedBlock tests.
		/// </summary>
		private Dictionary<Id, LadderBlockGrid> m_ladderBlockDictionary = new Dictionary<Id, LadderBlockGrid>();

		/// <summary>
		/// Storage position of each loaded block. It is filled in the same loop as the grid
		/// dictionary and cleared with it, so every loaded block also has a position here.
		/// </summary>
		private Dictionary<Id, double> m_ladderBlockPosDictionary = new Dictionary<Id, double>();

		/// <summary>
		/// Block ids in storage order from the last SelectLadderBlocks call; null means the blocks
		/// must be read again.
		/// </summary>
		private Id[] m_blockIDs = null;

		/// <summary>
		/// For each block id, the set of view ids that display it; the HashSet keeps one entry per
		/// view.
		/// </summary>
		private Dictionary<Id, HashSet<Id>> m_ladderBlockToViewDictionary = new Dictionary<Id, HashSet<Id>>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="bodyId">BodyId</param>
		/// <param name="platformAdapter"></param>
		/// <param name="firstOpen"></param>
		internal LadderModelComparison(ulong bodyId, PlatformAdapter platformAdapter, bool firstOpen) :
			base(bodyId, platformAdapter, firstOpen)
		{
			m_platformAdapter = platformAdapter;
			LDBody = this.m_platformAdapter.GetBodyElement(bodyId) as ILdBody;
			IMilStorage milStorage = LDBody.GetMilStorage();
			ILadderStorage ladderStorage = this.LDBody.GetLadderStorage();

			// Both storages are switched to this body's root name before the table and the range
			// lists below are built from them.
			milStorage.ChangeTranslatorContextByRoot(this.LDBody.RootName);
			ladderStorage.ChangeTranslatorContextByRoot(this.LDBody.RootName);

			// Later storage changes reach OnUpdateStorage and OnUpdateStorageBlockList through
			// these callbacks.
			this.LDBody.SetCallLadderStorageChange(new LadderStorageChangeCallBack(this.OnUpdateStorage));
			this.LDBody.SetCallLadderStorageChangeBlockList(new LadderStorageChangeCallBack(this.OnUpdateStorageBlockList));
			this.LDBody.CreateTable();
			// Three range lists are kept, one per McMcrMngKind: BOTH, Mc and Mcr. GetMCMCRRange
			// below searches only the BOTH list.
			m_MCMCRRangeList = new MCMCRRangeList(McMcrMngKind.BOTH, m_platformAdapter, this.LDBody.GetLadderStorage());
			m_MCList = new MCMCRRangeList(McMcrMngKind.Mc, m_platformAdapter, this.LDBody.GetLadderStorage());
			m_MCRList = new MCMCRRangeList(McMcrMngKind.Mcr, m_platformAdapter, this.LDBody.GetLadderStorage());
			GetTranslatorContext = new RootSpecifiedEntityTranslatorContext(this.LDBody.RootName);

			m_nopCount = -1;
		}

		/// <summary>
		/// ラダーブロックを読み込み、ブロックIDの一覧を返す
		/// </summary>
		/// <param name="blockIndex"></param>
		/// <param name="blockCount"></param>
		/// <param name="direction"></param>
		/// <param name="isStatementVisible"></param>
		/// <param name="treeStatementScope"></param>
		/// <returns></returns>
		public override Id[] SelectLadderBlocks(int blockIndex, int blockCount, GridModelCommon.Direction direction, bool isStatementVisible, Tuple<bool, double, double> treeStatementScope)
		{
			// After the first call the cached id array is returned as is, whatever the arguments,
			// until SendUpdateLadderBlock sets it back to null.
			if (m_blockIDs != null)
			{
				return m_blockIDs;
			}

			SearchDirection searchDirection = SearchDirection.AfterIndex;
			// Reads every block from index 0 up to the body's full block count, searching forward.
			int count = LDBody.GetBlockCount("");
			List<LadderBlock> blockList = LDBody.GetBlockItemsList(0, count, searchDirection, isStatementVisible, treeStatementScope);
			m_blockIDs = new Id[blockList.Count];
			int index = 0;
			ScriptToGridTranslator translator = new ScriptToGridTranslator(m_platformAdapter.LabelDatabase, m_platformAdapter.FunctionBlockDatabase, m_platformAdapter.FunctionDatabase, GetTranslatorContext);
			foreach (LadderBlock block in blockList)
			{
				Id id = block.Id;
				double pos = block.Pos;
				m_blockIDs[index++] = id;
				// A block already in the dictionary keeps its earlier grid; only new ids are
				// translated.
				if (!IsLoadedBlock(id))
				{
					string data = block.Data;
					// Default grid is an empty, unbroken circuit block, and it is used as is when
					// the block has no script data.
					LadderBlockGrid blockGrid = new CircuitBlockGrid(id, 0) { IsBroken = false };
					try
					{
						if (!string.IsNullOrEmpty(data))
						{
							blockGrid = translator.Translate(id, data, "Project");
						}
					}
					catch (Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.PouDefNotFoundException)
					{
						// When a referenced POU definition is missing, the block becomes a broken
						// circuit grid holding only a pointer cell at (0, 0).
						blockGrid = new CircuitBlockGrid(id, 0) { IsBroken = true };
						blockGrid.SetCell(new GridPos(0, 0), new PointerCell(new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Pointer((Variable)null)));
					}
					// Id, Translated and ConvTarget are copied from the storage block onto
					// whichever grid was chosen above.
					blockGrid.Id = id;
					blockGrid.Translated = block.Translated;
					blockGrid.ConvTarget = block.ConvTarget;
					m_ladderBlockDictionary.Add(id, blockGrid);
				}
				// A position is recorded only the first time an id is seen.
				if (!m_ladderBlockPosDictionary.ContainsKey(id))
				{
					m_ladderBlockPosDictionary.Add(id, pos);
				}
			}
			return m_blockIDs;
		}

		internal override void SetLadderBlockToViewDictionary(Id blockId, Id viewId)
		{
			// Creates the view set for a block on first use; adding a view id that is already
			// present changes nothing.
			if (!m_ladderBlockToViewDictionary.ContainsKey(blockId))
			{
				m_ladderBlockToViewDictionary.Add(blockId, new HashSet<Id>());
			}

			if (!m_ladderBlockToViewDictionary[blockId].Contains(viewId))
			{
				m_ladderBlockToViewDictionary[blockId].Add(viewId);
			}
		}

		/// <summary>
		/// GetLadderlockToViewDictionary
		/// </summary>
		/// <returns>The blockId to corresponding ViewId list.</returns>
		internal override Dictionary<Id, HashSet<Id>> GetLadderlockToViewDictionary()
		{
			return m_ladderBlockToViewDictionary;
		}

		internal override void AdjustJumpBlockForNop(ref Id blockId, ref GridPos modelPos)
		{
			// A loaded block that is not a NOP grid is left as is. An unloaded id or a NOP block
			// is replaced by what GetNextBlockId returns for the NOP block type.
			if (m_ladderBlockDictionary.ContainsKey(blockId) &&
				!(m_ladderBlockDictionary[blockId] is NopBlockGrid))
			{
				return;
			}
			blockId = GetNextBlockId(blockId, GridModelCommon.BlockType.NOP);

			// If the new block has a pointer cell at the same position, the position is kept.
			// Otherwise, including when the new block is not loaded, it is shifted by Diff(1, 0).
			if (m_ladderBlockDictionary.ContainsKey(blockId))
			{
				if (m_ladderBlockDictionary[blockId].GetCell(modelPos, false) is PointerCell)
				{
					return;
				}
			}
			modelPos = modelPos.Diff(1, 0);
		}

		/// <summary>
		/// GetCell
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="modelPos"></param>
		/// <returns></returns>
		internal override LadderCellBase GetCell(Id blockId, GridPos modelPos)
		{
			if (IsLoadedBlock(blockId))
			{
				// For a POU composite grid, position (0, 0) answers with the grid's own
				// PointerCell rather than a cell looked up in the grid.
				if (m_ladderBlockDictionary[blockId] is PouCompositeGrid && modelPos.IsPos(0, 0))
				{
					return ((PouCompositeGrid)(m_ladderBlockDictionary[blockId])).PointerCell;
				}
				else
				{
					LadderCellBase cellBase = m_ladderBlockDictionary[blockId].GetCell(modelPos, false);
					if (cellBase != null)
					{
						return cellBase;
					}

					// Empty positions come back as a new BlankCell, so a loaded block never yields
					// null here.
					return new BlankCell();
				}
			}

			throw new WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
		}

		/// <summary>
		/// IsPouVLineConnected
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="modelPos"></param>
		/// <returns></returns>
		public override bool IsPouVLineConnected(Id blockId, GridPos modelPos)
		{
			// Non-POU blocks are never limited by this check. The dictionary indexer throws
			// KeyNotFoundException if the block is not loaded.
			if (!(m_ladderBlockDictionary[blockId] is PouCompositeGrid))
			{
				return true;
			}

			// Counts the rows the POU occupies. It starts from one row, then adds the taller grid
			// of each input/output pair and the remaining grids of the side modelPos lies on.
			// Example: input rows 2, 1, 3 and output rows 1, 2 give 1 + 2 + 2 = 5. On the input
			// side (Col <= InValueCol) the unpaired 3 is added for 8, so row 8 is connected there
			// and row 9 is not.
			int sumRowSize = 1;
			PouCompositeGrid poucomp = m_ladderBlockDictionary[blockId] as PouCompositeGrid;
			int minCount = Math.Min(poucomp.InGrids.Count, poucomp.OutGrids.Count);
			for (int rowNoSumrowSize = 0; rowNoSumrowSize < minCount; rowNoSumrowSize++)
			{
				sumRowSize += Math.Max(poucomp.InGrids[rowNoSumrowSize].Dimension.RowSize, poucomp.OutGrids[rowNoSumrowSize].Dimension.RowSize);
			}

			if (modelPos.Col <= poucomp.Geometry.InValueCol)
			{
				for (int i = minCount; i < poucomp.InGrids.Count; i++)
				{
					sumRowSize += poucomp.InGrids[i].Dimension.RowSize;
				}
			}
			else
			{
				for (int i = minCount; i < poucomp.OutGrids.Count; i++)
				{
					sumRowSize += poucomp.OutGrids[i].Dimension.RowSize;
				}
			}

			// A row equal to the total still counts as connected; only rows past it return false.
			if (sumRowSize < modelPos.Row)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// IsVLineConnected
		/// </summary>
		/// <param name="blockId"></param>
		/// <param name="modelPos"></param>
		/// <returns></returns>
		public override bool IsVLineConnected(Id blockId, GridPos modelPos)
		{
			if (IsLoadedBlock(blockId))
			{
				// The POU row bound is checked first, so a row below a POU's grids is unconnected
				// whatever the grid's IsConnected reports.
				if (!IsPouVLineConnected(blockId, modelPos))
				{
					return false;
				}
				return m_ladderBlockDictionary[blockId].IsConnected(modelPos);
			}
			throw new WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
		}

		/// <summary>
		/// IsTranslatedBlock
		/// </summary>
		/// <param name="blockId"></param>
		/// <returns></returns>
		public override bool IsTranslatedBlock(Id blockId)
		{
			if (IsLoadedBlock(blockId))
			{
				// This is the Translated flag copied from the storage block when the block was
				// loaded.
				return m_ladderBlockDictionary[blockId].Translated;
			}
			throw new WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
		}

		/// <summary>
		/// IsLoadedBlock
		/// </summary>
		/// <param name="blockId"></param>
		/// <returns></returns>
		internal override bool IsLoadedBlock(Id blockId)
		{
			if (m_ladderBlockDictionary.ContainsKey(blockId))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// GetLadderBlock
		/// </summary>
		/// <param name="blockId"></param>
		/// <returns></returns>
		internal override LadderBlockGrid GetLadderBlock(Id blockId)
		{
			if (IsLoadedBlock(blockId))
			{
				return m_ladderBlockDictionary[blockId];
			}
			// Unlike GetCell and the connection queries, an unloaded block gives null here instead
			// of an exception.
			return null;
		}

        public override MCMCRRange GetMCMCRRange(Id blockId, GridPos modelPos)
        {
            // The new range with a null StartPos marks that nothing has been found yet.
            MCMCRRange ret = new MCMCRRange();
            foreach (MCMCRRange range in m_MCMCRRangeList.GetList())
            {
                // The queried position is the tuple of block id, model position and storage
                // position, so the block must have a stored position or the indexer throws. A
                // range qualifies when IsFastPos holds from its start to that position, and either
                // it has no EndPos or IsFastPos holds from the position to its end.
                if (IsFastPos(range.StartPos, Tuple.Create(blockId, modelPos, m_ladderBlockPosDictionary[blockId])))
                {
                    if(null == range.EndPos ||
                        IsFastPos(Tuple.Create(blockId, modelPos, m_ladderBlockPosDictionary[blockId]),
    						range.EndPos))
                    {
                        // The first qualifying range is taken, and a later one replaces it when
                        // IsFastPos(ret.StartPos, range.StartPos) holds.
                        if(null == ret.StartPos)
                        {
							ret = range;
						}
						else if (IsFastPos(ret.StartPos, range.StartPos))
                        {
							ret = range;
						}
					}
				}
			}

            // Null when no range covers the position.
            if(null == ret.StartPos)
            {
				return null;
			}
            return ret;
        }

        internal override double GetStoragePos(Id blockId)
        {
            // Unknown block ids give 0 rather than an exception.
            double storagePos = 0;
            if (m_ladderBlockPosDictionary.ContainsKey(blockId))
            {
				storagePos = m_ladderBlockPosDictionary[blockId];
			}
            return storagePos;
        }

        public override void SendUpdateLadderBlock()
        {
            // Clears the grids, positions, view sets and cached id array together, so the next
            // SelectLadderBlocks call reloads and re-translates every block.
            if(0 < m_ladderBlockDictionary.Count)
            {
            	m_ladderBlockDictionary.Clear();
			}

            if(0 < m_ladderBlockPosDictionary.Count)
            {
				m_ladderBlockPosDictionary.Clear();
			}

            if (0 < m_ladderBlockToViewDictionary.Count)
            {
                m_ladderBlockToViewDictionary.Clear();
            }

            if (null != m_blockIDs)
            {
                m_blockIDs = null;
            }
        }

        internal override bool IsNopTempraryBlock(Id blockId)
        {
            if (IsLoadedBlock(blockId))
            {
                double blockPos = m_ladderBlockPosDictionary[blockId];
                // Both bounds are exclusive: with a record of StartPos 10 and ModifyPos 20, a
                // block at 15 matches but blocks at 10 or 20 do not. Unloaded blocks give false.
                IEnumerable<NopTemporaryRecord> nopRec = from rec in GetNopTemporaryRecord()
        						   				   		 where (rec.StartPos < blockPos && blockPos < rec.ModifyPos)
        						   				   		 select rec;

                if (0 < nopRec.Count())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
