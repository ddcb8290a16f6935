// The block reads and deletes of ILadderStorage that no piece of the ladder storage holds, written
// from their callers: the ladder editor (089) reads its rows a page at a time with
// GetBlockItemsList, the converter front end (123) and the storage's own renumbering read every
// block with GetAllBlockItemList, the statement tree and the NOP jump handling read the statement
// and NOP blocks. All read the block table in position order through the pieces' select cache.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class LadderStorage
    {
        /// <summary>
        /// Number of label ids searched by one query of GetBlocksInUseTheLabelId.
        /// </summary>
        private const int SearchTraceabilityIdSize = 500;

        /// <summary>
        /// The renumber position before any renumbering: RenumberPosition resets it to 0.
        /// </summary>
        private const double DefaultRenumberPos = -1.0;

        /// <summary>
        /// The where clause of the rows shown, over the block table's own columns.
        /// </summary>
        private string CreateWhereCondition(bool isStatementVisible, Tuple<bool, double, double> treeStatementScope)
        {
            return CreateWhereCondition(isStatementVisible, treeStatementScope, string.Empty, false);
        }

        /// <summary>
        /// The blocks of the table matching the condition (with its "?" values), as LadderBlocks.
        /// </summary>
        private List<LadderBlock> SelectLadderBlockList(string condition, params object[] values)
        {
            BlockStorage.TableDef def = new BlockStorage.TableDef(m_tableDef.TableName);
            def.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
            def.Cols.AddRange(m_tableDef.Cols);
            string query = string.Join(",", def.Cols.ConvertAll(c => c.ColName)) + " from " + m_tableDef.TableName + condition;
            List<Tuple<string, object>> bindItems = values.Select(v => Tuple.Create(v is string ? "TEXT" : "INTEGER", v)).ToList();
            return ConvertBlockToLadderStorageList(SelectRaw(def, query, bindItems) as List<BlockStorage.Block.BlockItems>);
        }

        /// <summary>
        /// Runs a read under the storage's lock, reporting failures as the pieces do.
        /// </summary>
        private T Read<T>(Func<T> read)
        {
            lock (this)
            {
                try
                {
                    return read();
                }
                catch (LadderStorageException)
                {
                    throw;
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        public List<LadderBlock> GetBlockItemsList(int index, int count, SearchDirection direction, bool isStatementVisible, Tuple<bool, double, double> treeStatementScope)
        {
            return Read(() =>
            {
                Tuple<int, int> range = AdjustmentLoadCondition(index, count, direction);
                return SelectLadderBlockList(CreateWhereCondition(isStatementVisible, treeStatementScope) + " order by pos limit ? offset ?", range.Item2, range.Item1);
            });
        }

        public List<LadderBlock> GetAllBlockItemList(int index, int count)
        {
            return Read(() => SelectLadderBlockList(" order by pos limit ? offset ?", count, index));
        }

        public List<LadderBlock> GetConvTargetBlockItemList(int index, int count)
        {
            return Read(() => SelectLadderBlockList(" where " + ConvTargetColumn + "=? order by pos limit ? offset ?", ConvTargetColTargetVal, count, index));
        }

        public List<LadderBlock> GetSectionStatementBlockItemsList()
        {
            return Read(() => SelectLadderBlockList(" where blocktype=? order by pos", (int)BlockType.SEC_STATEMENT));
        }

        /// <summary>
        /// The section statements in program order: each is the first block of its section.
        /// </summary>
        public List<LadderBlock> GetFirstSectionStatementBlockItemsList()
        {
            return GetSectionStatementBlockItemsList();
        }

        public List<LadderBlock> GetStatementBlockItemsList()
        {
            return Read(() => SelectLadderBlockList(" where blocktype in (?, ?) order by pos", (int)BlockType.STATEMENT, (int)BlockType.SEC_STATEMENT));
        }

        public List<LadderBlock> GetAllNopBlockItemsList()
        {
            return Read(() => SelectLadderBlockList(" where blocktype=? order by pos", (int)BlockType.NOP));
        }

        /// <summary>
        /// The ids the delete trigger recorded since the deleted blocks were last cleared.
        /// </summary>
        public List<Id> GetDeletedBlockIdList()
        {
            return Read(() =>
            {
                BlockStorage.TableDef def = new BlockStorage.TableDef(m_deletedBlockTableDef.TableName);
                def.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
                var rows = SelectRaw(def, "id from " + m_deletedBlockTableDef.TableName) as List<BlockStorage.Block.BlockItems>;
                return rows.Select(r => (Id)r.GetItemValue(NopTmpId)).ToList();
            });
        }

        public int GetEndBlockCount()
        {
            return Read(() => m_ladderBlockData.Values.Count(d => d.m_blockType == (int)BlockType.END));
        }

        /// <summary>
        /// The position the view cache holds for the block; 0 when it holds none.
        /// </summary>
        public double GetLadderPosFromCash(Id blockId)
        {
            return Read(() =>
            {
                LadderBlockData data = m_ladderBlockData.Values.FirstOrDefault(d => d.m_id.Equals(blockId));
                return null == data ? 0 : data.m_pos;
            });
        }

        /// <summary>
        /// Deletes every statement and section statement block.
        /// </summary>
        public void DeleteAllStatementBlock()
        {
            lock (this)
            {
                try
                {
                    DeleteLadderBlockAllStatementBlock();
                    Delete(m_tableDef, " where blocktype in (" + ((int)BlockType.STATEMENT).ToString(CultureInfo.InvariantCulture)
                        + ", " + ((int)BlockType.SEC_STATEMENT).ToString(CultureInfo.InvariantCulture) + ")");
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// The stored text and row count of a block; both are left as given when it is not stored.
        /// </summary>
        private void GetBlockDataInfo(Id blockId, ref string data, ref int rowSize)
        {
            LadderBlock block = GetLadderBlock(blockId);
            if (null != block)
            {
                data = block.Data;
                rowSize = block.RowSize;
            }
        }
    }
}
