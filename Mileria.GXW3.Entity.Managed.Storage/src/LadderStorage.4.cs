/*
 * Answers position-based questions about ladder blocks. It finds the previous or next block that
 * matches a block-type selection mask, a block's index and row range among the blocks before it,
 * the total row count, and a list of stored positions, and it renumbers every position. Most
 * lookups read the block's position from m_orderedBlockStorage and then scan the in-memory
 * m_ladderBlockData cache, while GetNextBlockIdAndType, GetLadderBlockPos and GetTotalRowCount
 * query the table directly through SelectRaw. Public methods serialize on lock(this). Almost every
 * method turns any failure into a LadderStorageException, usually with the UnexpectedException
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Concurrent;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class LadderStorage : ILadderStorage
    {
        #region メンバ関数の定義

        /// <summary>
        /// Returns the id of the nearest block before blockID whose type passes the selection mask.
        /// It returns null when blockID is not in storage or when no earlier block matches.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id GetPreviousBlockId(Mileria.GXW3.Domain.Managed.Lang.Id blockID, int blockSelectionType)
        {
            lock (this)
            {
                try
                {
                    // The stored row is needed only for its position. Neighbours are then found in
                    // the cache by comparing m_pos against that position.
                    Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block currentBlock = m_orderedBlockStorage.GetBlock(m_tableDef, blockID);
                    if (currentBlock == null)
                    {
                        return null;
                    }
                    // Positions are reals, so the comparisons below order blocks by position value
                    // rather than by insertion order.
                    double currentBlockPos = (double)currentBlock.GetItemValue(NopTmpPos);
                    // Sorting descending puts the closest preceding block first, so the first
                    // match found is the nearest one. For example, with positions 2048, 4096 and
                    // 6144 and the current block at 6144, the order checked is 4096 and then 2048.
                    var blockDatas = from blockData in this.m_ladderBlockData.Values
                                     where blockData.m_pos < currentBlockPos
                                     orderby blockData.m_pos descending
                                     select blockData;
                    Mileria.GXW3.Domain.Managed.Lang.Id resultDeviceId = null;
                    // The caller passes the mask as an int, and it is reinterpreted as flags for
                    // IsMatchBlockType.
                    BlockSelectionType blockSelectionTypeEnum = (BlockSelectionType)blockSelectionType;
                    foreach (LadderBlockData blockData in blockDatas)
                    {
                        if (IsMatchBlockType(blockData, blockSelectionTypeEnum))
                        {
                            resultDeviceId = blockData.m_id;
                            break;
                        }
                    }

                    // Stays null if every earlier block fails the mask.
                    return resultDeviceId;
                }
                catch
                {
                    // Every exception in the lookup, including cast failures on the position
                    // value, is replaced by one with the UnexpectedException code, and the
                    // original exception is not attached.
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Like GetPreviousBlockId, but collects every matching earlier block instead of stopping
        /// at the first one. It returns null for an unknown blockID and an empty list when nothing
        /// before the block matches.
        /// </summary>
        public List<Mileria.GXW3.Domain.Managed.Lang.Id> GetPreviousBlockIdList(Mileria.GXW3.Domain.Managed.Lang.Id blockID, int blockSelectionType)
        {
            lock (this)
            {
                try
                {
                    Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block currentBlock = m_orderedBlockStorage.GetBlock(m_tableDef, blockID);
                    if (currentBlock == null)
                    {
                        return null;
                    }
                    double currentBlockPos = (double)currentBlock.GetItemValue(NopTmpPos);
                    // The descending order carries into the result, so index 0 of the returned
                    // list is the nearest preceding match and the last entry is the earliest
                    // block.
                    var blockDatas = from blockData in this.m_ladderBlockData.Values
                                     where blockData.m_pos < currentBlockPos
                                     orderby blockData.m_pos descending
                                     select blockData;
                    // The result is created before the scan, so the no-match case returns an empty
                    // list rather than null.
                    List<Mileria.GXW3.Domain.Managed.Lang.Id> resultDeviceId = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();
                    BlockSelectionType blockSelectionTypeEnum = (BlockSelectionType)blockSelectionType;
                    foreach (LadderBlockData blockData in blockDatas)
                    {
                        if (IsMatchBlockType(blockData, blockSelectionTypeEnum))
                        {
                            resultDeviceId.Add(blockData.m_id);
                        }
                    }

                    return resultDeviceId;
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Tests a cached block against a selection mask. The block matches when its stored type
        /// equals one of seven BlockType values and the BlockSelectionType flag for that same type
        /// is set in the mask. For example, a STATEMENT block checked with the mask CIRCUIT|NOP
        /// gets false.
        /// </summary>
        private bool IsMatchBlockType(LadderBlockData data, BlockSelectionType type)
        {
            // The mask value 0x7F returns true for any block, even one whose stored type equals
            // none of the seven types tested below.
            if ((BlockSelectionType)0x7F == type)
            {
                return true;
            }
            // m_blockType holds the storage BlockType as an int, so each enum is converted to an
            // int before comparing, while the mask is tested with a bitwise AND.
            if (data.m_blockType == Convert.ToInt32(BlockType.CIRCUIT) &&
                (BlockSelectionType.CIRCUIT & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.STATEMENT) &&
                (BlockSelectionType.STATEMENT & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.SEC_STATEMENT) &&
                (BlockSelectionType.SEC_STATEMENT & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.NOP) &&
                (BlockSelectionType.NOP & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.FB) &&
                (BlockSelectionType.FB & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.END) &&
                (BlockSelectionType.END & type) != 0)
            {
                return true;
            }
            if (data.m_blockType == Convert.ToInt32(BlockType.FUN) &&
                (BlockSelectionType.FUN & type) != 0)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Finds the same block as GetPreviousBlockId and also returns its type, expressed as a
        /// BlockSelectionType value rather than a storage BlockType. It returns null only when
        /// blockId is not in storage. When no earlier block matches, it returns a tuple of null and
        /// 0.
        /// </summary>
        public System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, int> GetPreviousBlockIdAndType(Mileria.GXW3.Domain.Managed.Lang.Id blockId, int blockSelectionType)
        {
            lock (this)
            {
                try
                {
                    Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block currentBlock = m_orderedBlockStorage.GetBlock(m_tableDef, blockId);
                    if (currentBlock == null)
                    {
                        return null;
                    }
                    double currentBlockPos = (double)currentBlock.GetItemValue(NopTmpPos);
                    var blockDatas = from blockData in this.m_ladderBlockData.Values
                                     where blockData.m_pos < currentBlockPos
                                     orderby blockData.m_pos descending
                                     select blockData;
                    Mileria.GXW3.Domain.Managed.Lang.Id resultBlockId = null;
                    // Stays 0 when nothing matches, which the caller sees together with a null id.
                    int resultBlockType = 0;
                    BlockSelectionType blockSelectionTypeEnum = (BlockSelectionType)blockSelectionType;
                    foreach (LadderBlockData blockData in blockDatas)
                    {
                        if (IsMatchBlockType(blockData, blockSelectionTypeEnum))
                        {
                            resultBlockId = blockData.m_id;
                            // The conversion throws for an unmapped storage type, and the outer
                            // catch turns that into UnexpectedException.
                            resultBlockType = ConvertBlockTypeStorageToModel(blockData.m_blockType);
                            break;
                        }
                    }
                    return System.Tuple.Create(resultBlockId, resultBlockType);
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Maps a storage BlockType integer to the matching BlockSelectionType flag, returned as an
        /// int. For example, a stored FB becomes the int value of BlockSelectionType.FB.
        /// </summary>
        private int ConvertBlockTypeStorageToModel(int storageBlockType)
        {
            try
            {
                // kBlockTypeNone is only an initial value. Every path either assigns a mapped type
                // or throws, so it is never returned.
                BlockSelectionType blockType = BlockSelectionType.kBlockTypeNone;
                switch ((BlockType)storageBlockType)
                {
                    case BlockType.CIRCUIT:
                        blockType = BlockSelectionType.CIRCUIT;
                        break;
                    case BlockType.STATEMENT:
                        blockType = BlockSelectionType.STATEMENT;
                        break;
                    case BlockType.SEC_STATEMENT:
                        blockType = BlockSelectionType.SEC_STATEMENT;
                        break;
                    case BlockType.NOP:
                        blockType = BlockSelectionType.NOP;
                        break;
                    case BlockType.FB:
                        blockType = BlockSelectionType.FB;
                        break;
                    case BlockType.END:
                        blockType = BlockSelectionType.END;
                        break;
                    case BlockType.FUN:
                        blockType = BlockSelectionType.FUN;
                        break;
                    // An integer outside the seven mapped types is an error, not a silent "none".
                    default:
                        throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
                return (int)blockType;
            }
            catch
            {
                // The exception thrown by the default case is also caught here and replaced by a
                // new one with the same code.
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }

        }
        
        /// <summary>
        /// Returns the id of a block positioned after blockID whose type passes the mask, or null
        /// when blockID is unknown or nothing matches. The candidates are not sorted, so the first
        /// match is taken in the order m_ladderBlockData.Values enumerates. The lock is taken
        /// inside the try, so the conversion to LadderStorageException happens after the lock is
        /// released.
        /// </summary>
        public Mileria.GXW3.Domain.Managed.Lang.Id GetNextBlockId(Mileria.GXW3.Domain.Managed.Lang.Id blockID, int blockSelectionType)
        {
            try
            {
                lock (this)
                {
                    Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block currentBlock = m_orderedBlockStorage.GetBlock(m_tableDef, blockID);
                    if (currentBlock == null)
                    {
                        return null;
                    }
                    double currentBlockPos = (double)currentBlock.GetItemValue(NopTmpPos);
                    // Unlike the previous-block queries, this filter has no orderby clause.
                    var blockDatas = from blockData in this.m_ladderBlockData.Values
                                     where blockData.m_pos > currentBlockPos
                                     select blockData;
                    Mileria.GXW3.Domain.Managed.Lang.Id resultDeviceId = null;
                    BlockSelectionType blockSelectionTypeEnum = (BlockSelectionType)blockSelectionType;
                    foreach (LadderBlockData blockData in blockDatas)
                    {
                        if (IsMatchBlockType(blockData, blockSelectionTypeEnum))
                        {
                            resultDeviceId = blockData.m_id;
                            break;
                        }
                    }

                    return resultDeviceId;
                }
            }
            catch
            {
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Finds the block with the smallest position greater than blockId's position that meets
        /// the selection condition, by querying the table instead of the cache. It returns the
        /// block's id and its type as a BlockSelectionType int. When blockId is unknown or nothing
        /// follows, it returns a tuple of null and 0.
        /// </summary>
        public System.Tuple<Mileria.GXW3.Domain.Managed.Lang.Id, int> GetNextBlockIdAndType(Mileria.GXW3.Domain.Managed.Lang.Id blockId, int blockSelectionType)
        {
            lock (this)
            {
                try
                {
                    // SetConditionForGetBlockId turns the mask into an SQL fragment. An empty
                    // fragment adds no filter, and a non-empty one is joined to the WHERE clause
                    // with " and ".
                    string condition = this.SetConditionForGetBlockId(blockSelectionType);
                    if (!condition.Equals(""))
                    {
                        condition = " and " + condition;
                    }

                    // The filter definition describes the two result columns, the id and the block
                    // type as an integer, that SelectRaw maps into BlockItems.
                    BlockStorage.TableDef filterDef = new BlockStorage.TableDef(m_tableDef.TableName);
                    filterDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID", false, false));
                    filterDef.Cols.Add(new BlockStorage.TableDef.ItemDef( BlockTypeColumn, "INTEGER", false, false));
                    var idTranslator = new IdToStringTranslator(this.m_TranslatorContext);
                    // The self-join binds t1 to the given block and t2 to every later block.
                    // Ascending order with limit 1 keeps only the nearest later block. Single
                    // quotes in the translated id are doubled so it stays a valid SQL string
                    // literal.
                    string selectRawQuery = "t2.id, t2.blocktype from LadderBlocks t1, LadderBlocks t2 " +
                        " where t1.id='" + idTranslator.Translate(blockId).Replace("'", "''") + "' and t1.pos < t2.pos" + condition + " order by t2.pos asc limit 1";
                    var queryResultList = SelectRaw(filterDef, selectRawQuery) as List<BlockStorage.Block.BlockItems>;

                    Mileria.GXW3.Domain.Managed.Lang.Id deviceId = null;
                    int resultBlockType = 0;
                    // With limit 1 there is at most one row, so the loop runs zero times or once.
                    // Zero rows leaves the null and 0 defaults in place.
                    foreach (var item in queryResultList)
                    {
                        deviceId = (Mileria.GXW3.Domain.Managed.Lang.Id)item.GetItemValue(LadderBlock.IdColumn);
                        resultBlockType = this.ConvertBlockTypeStorageToModel((int)item.GetItemValue(LadderBlock.BlockTypeColumn));
                    }

                    return System.Tuple.Create(deviceId, resultBlockType);
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Returns the stored position of each requested id, in the same order as the input list.
        /// Ids that are not found keep the value 0. Null or empty input returns an empty list. For
        /// ids A, B and C where B is absent, the result is [posA, 0, posC].
        /// </summary>
        public List<double> GetLadderBlockPos(List<Mileria.GXW3.Domain.Managed.Lang.Id> blockIds)
        {
            lock (this)
            {
                List<double> resultList = null;
                try
                {
                    // This early return also keeps an empty IN list out of the query below.
                    if (blockIds == null || blockIds.Count == 0)
                    {
                        return new List<double>();
                    }
                    // Pre-filling with zeros lets each result row be written by index, whatever
                    // order the rows come back in, and leaves missing ids at 0.
                    resultList = new List<double>(blockIds.Count);
                    for (int pos = 0; pos < blockIds.Count; ++pos)
                    {
                        resultList.Add(0);
                    }

                    string ids = string.Empty;

                    var idTranslator = new IdToStringTranslator(this.m_TranslatorContext);
                    // Builds a comma-separated list of quoted ids, with embedded quotes doubled.
                    // For example, A and B become 'A','B', after the trailing comma is removed.
                    foreach (var blockInfo in blockIds)
                    {
                        ids += "'";
                        ids += idTranslator.Translate(blockInfo).Replace("'", "''");
                        ids += "',";
                    }
                    // ids always ends with a comma at this point because the list is non-empty, so
                    // the last character is removed.
                    if (!string.IsNullOrEmpty(ids))
                    {
                        ids = ids.Substring(0, ids.Length - 1);
                    }

                    var selectRawQuery = "id , pos from " + m_tableDef.TableName + " where id in(" + ids + ")";
                    BlockStorage.TableDef filterDef = new BlockStorage.TableDef(m_tableDef.TableName);
                    filterDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID", false, false));
                    filterDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpPos, "REAL", false, false));

                    var queryResultList = SelectRaw(filterDef, selectRawQuery) as List<BlockStorage.Block.BlockItems>;
                    foreach (var item in queryResultList)
                    {
                        Mileria.GXW3.Domain.Managed.Lang.Id queryBlockId = (Mileria.GXW3.Domain.Managed.Lang.Id)item.GetItemValue(NopTmpId);
                        // IndexOf returns the first occurrence, so if an id is requested twice,
                        // only its first slot receives the position and the later slot stays 0. A
                        // returned id absent from the list gives -1, and the indexer then throws,
                        // which the catch reports as UnexpectedException.
                        var index = blockIds.IndexOf(queryBlockId);

                        resultList[index] = (double)item.GetItemValue(NopTmpPos);
                    }

                }
                catch (System.OutOfMemoryException)
                {
                    // Running out of memory is reported with its own code, separately from other
                    // failures.
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
                return resultList;
            }
        }

        /// <summary>
        /// Gets the count of block data written in DB table.
        /// </summary>
        /// <param name="condition">search condition</param>
        /// <returns>block count</returns>
        public int GetBlockCount(string condition)
        {
            lock (this)
            {
                try
                {
                    // The condition string is passed straight to the block storage.
                    // RenumberPosition passes string.Empty and uses the result as the count of
                    // every block.
                    return m_orderedBlockStorage.GetBlockCount(m_tableDef, condition);
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Returns the zero-based index of the block, counted as the number of cached blocks with a
        /// smaller position. For example, with positions 2048, 4096 and 6144, the block at 6144 has
        /// index 2. An unknown id leaves block null, and the resulting failure becomes
        /// UnexpectedException.
        /// </summary>
        public int GetBlockIndex(Mileria.GXW3.Domain.Managed.Lang.Id blockID)
        {
            lock (this)
            {
                try
                {
                    var block = m_orderedBlockStorage.GetBlock(m_tableDef, blockID);
                    double blockPos = (double)block.GetItemValue(NopTmpPos);

                    // Counting smaller positions needs no sorting. Blocks that share the same
                    // position are not counted as coming before each other.
                    int blockIndex = (from blockData in this.m_ladderBlockData.Values
                                      where blockData.m_pos < blockPos
                                      select blockData).Count();

                    return blockIndex;
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Like GetBlockIndex, but counts only earlier blocks that IsMatchWhereCondition accepts
        /// for the given statement visibility and tree-statement scope, giving the index among the
        /// blocks that those settings select.
        /// </summary>
        public int GetBlockIndexWithBlockType(Mileria.GXW3.Domain.Managed.Lang.Id blockID, bool isStatementVisible, System.Tuple<bool, double, double> treeStatementScope)
        {
            lock (this)
            {
                try
                {
                    var block = m_orderedBlockStorage.GetBlock(m_tableDef, blockID);
                    double blockPos = (double)block.GetItemValue(NopTmpPos);

                    var blockData = from data in this.m_ladderBlockData.Values
                                      where data.m_pos < blockPos
                                      select data;

                    int resultIndex = 0;
                    foreach (var data in blockData)
                    {
                        // Each earlier block passing the condition adds one, so blocks that fail
                        // it do not shift the index.
                        if (this.IsMatchWhereCondition(data, isStatementVisible, treeStatementScope))
                        {
                            resultIndex = resultIndex + 1;
                        }
                    }

                    return resultIndex;
                }
                catch (LadderStorageException e)
                {
                    // A LadderStorageException raised inside the method passes through with its
                    // own code instead of being turned into UnexpectedException by the general
                    // catch below.
                    throw e;
                }
                catch (System.OutOfMemoryException)
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Renumbers the positions of all blocks and updates the stored MC/MCR ranges.
        /// </summary>
        /// <param name="position"> Block's position.</param>
        /// <param name="addValue"> Not used.</param>
		private void RenumberPosition(double position, double addValue)
        {
            try
            {
                // 再取番処理
                Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, double> returnPos = new Dictionary<Mileria.GXW3.Domain.Managed.Lang.Id, double>();
                // Renumbering begins by loading every block through GetAllBlockItemList, and the
                // new positions follow the order that call returns them in.
                int totalBlockCount = GetBlockCount(string.Empty);

                List<LadderBlock> renumberBlocks = GetAllBlockItemList(0, totalBlockCount);
                // Positions become consecutive multiples of 0x800: the first block gets 2048, the
                // second 4096, the third 6144. This leaves a gap of 2048 between neighbours for
                // positions in between.
                int renumberStep = 0x800;
				int renumberStartPos = 1;
                foreach (LadderBlock renumberBlock in renumberBlocks)
				{
					renumberBlock.Pos = (double)(renumberStartPos * renumberStep);
					renumberStartPos++;
					
					List<Mileria.GXW3.Domain.Managed.Lang.Id> renumberBlockID = new List<Mileria.GXW3.Domain.Managed.Lang.Id>();
					renumberBlockID.Add(renumberBlock.Id);
					// Each block's POS column is written with its own Update call, which takes a
					// one-element id list.
					this.Update(m_tableDef, new BlockStorage.Block.RealBlockItem("POS", renumberBlock.Pos), renumberBlockID);
					
					// The new positions are recorded by id so the MC/MCR ranges below can be
					// remapped. A duplicate id would make Add throw, which ends as
					// UnexpectedException.
					returnPos.Add(renumberBlock.Id, renumberBlock.Pos);
				}
				
				// Every column of the MC/MCR range table is selected, and the filter definition
				// receives the same column definitions, so SelectRaw maps each stored column back
				// by name.
				var mcMcrDefList = new List<string>();
                foreach(var tableDfeItem in m_mcMcrTableDef.Cols)
                {
                    mcMcrDefList.Add(tableDfeItem.ColName);
                }

                var mcMcrFilter = new BlockStorage.TableDef(m_mcMcrTableDef.TableName);
                var translator = new IdToStringTranslator(this.m_TranslatorContext);

                var selectRawQuery = string.Join(",", mcMcrDefList) + " from " + m_mcMcrTableDef.TableName;
                mcMcrFilter.Cols.AddRange(m_mcMcrTableDef.Cols);

                var queryResultList = SelectRaw(mcMcrFilter, selectRawQuery) as List<BlockStorage.Block.BlockItems>;

                List<McMcrRangeRecord> mcMcrRangBlockDataList = new List<McMcrRangeRecord>();
                foreach (var item in queryResultList)
                {
                    var mcmcrItem = new McMcrRangeRecord();

                    Mileria.GXW3.Domain.Managed.Lang.Id startBlockId = (Mileria.GXW3.Domain.Managed.Lang.Id)item.GetItemValue(McMcrStartBlockIDColumn);
                    Mileria.GXW3.Domain.Managed.Grid.GridPos startPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos((int)item.GetItemValue(McMcrStartGridPosColColumn), (int)item.GetItemValue(McMcrStartGridPosRowColumn));
                    double startIndex = (double)item.GetItemValue(McMcrStartBlockIndexColumn);
                    // A start block id that was renumbered takes its new position. An id not in
                    // the map keeps the block index already stored in the record.
                    if (returnPos.ContainsKey(startBlockId))
                    {
                        returnPos.TryGetValue(startBlockId, out startIndex);
                    }

                    Mileria.GXW3.Domain.Managed.Lang.Id endBlockId = (Mileria.GXW3.Domain.Managed.Lang.Id)item.GetItemValue(McMcrEndBlockIDColumn);
                    Mileria.GXW3.Domain.Managed.Grid.GridPos endPos = new Mileria.GXW3.Domain.Managed.Grid.GridPos((int)item.GetItemValue(McMcrEndGridPosColColumn), (int)item.GetItemValue(McMcrEndGridPosRowColumn));
                    double endIndex = (double)item.GetItemValue(McMcrEndBlockIndexColumn);
                    if (returnPos.ContainsKey(endBlockId))
                    {
                        returnPos.TryGetValue(endBlockId, out endIndex);
                    }

                    mcmcrItem.RecordId = (int)item.GetItemValue(McMcrRecordIdColumn);
                    mcmcrItem.StartPos = System.Tuple.Create(startBlockId, startPos, startIndex);
                    mcmcrItem.EndPos = System.Tuple.Create(endBlockId, endPos, endIndex);
                    mcMcrRangBlockDataList.Add(mcmcrItem);
                }

                // Only the start and end block index columns are rewritten, matched by RecordId.
                // The block ids and grid positions read above are left unchanged in the table.
                foreach (var pos in mcMcrRangBlockDataList)
                {
                    var item = new BlockStorage.Block.BlockItems(new BlockStorage.Block.RealBlockItem(McMcrStartBlockIndexColumn, pos.StartPos.Item3), new BlockStorage.Block.RealBlockItem(McMcrEndBlockIndexColumn, pos.EndPos.Item3));
                    var query = " WHERE RecordId = " + pos.RecordId.ToString() + ";";

                    this.Update(m_mcMcrTableDef, item, query);
                }

                // If m_renumberPos still holds DefaultRenumberPos, it is reset to 0.
                if (DefaultRenumberPos.CompareTo(m_renumberPos) == 0)
                {
                    m_renumberPos = 0;
                }

                // A saved m_renumberPos beyond the given position no longer fits the new
                // numbering, so it is cleared as well.
                if (m_renumberPos > position)
                {
                    m_renumberPos = 0;
                }
            }
            catch
            {
                throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /// <summary>
        /// Sums rowsize over the table rows that CreateWhereCondition selects, and returns the
        /// total truncated to an int.
        /// </summary>
        public int GetTotalRowCount(bool isStatementVisible, System.Tuple<bool, double, double> treeStatementScope)
        {
            lock (this)
            {
                try
                {
                    int resultRowCount = 0;
                    // The condition is appended directly after the table name, so it must carry
                    // its own leading space and WHERE keyword, or be empty.
                    string query = this.CreateWhereCondition(isStatementVisible, treeStatementScope);
                    string selectRawQuery = "total(rowsize) from " + m_tableDef.TableName + query;

                    BlockStorage.TableDef filterDef = new BlockStorage.TableDef(m_tableDef.TableName);
                    filterDef.Cols.Add(new BlockStorage.TableDef.ItemDef("totalRowCount", "REAL", false, false));

                    var queryResultList = SelectRaw(filterDef, selectRawQuery) as List<BlockStorage.Block.BlockItems>;
                    // SQLite's total() returns a single real row, 0.0 when no rows qualify. That
                    // explains the REAL column definition and the check for exactly one row. Any
                    // other row count leaves the result at 0.
                    if (1 == queryResultList.Count)
                    {
                        // The first item is cast to RealBlockItem and then read through
                        // ValueBlockItem<double>.Value. The double is truncated toward zero when
                        // converted to an int.
                        resultRowCount = (int)((Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block.ValueBlockItem<double>)(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block.RealBlockItem)queryResultList[0].Items[0]).Value;
                    }

                    return resultRowCount;
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Adds up m_rowSize over every entry of the comparison cache with no filtering. There is
        /// no try block here, so exceptions reach the caller unwrapped.
        /// </summary>
        public int GetTotalRowCountComparison(bool isStatementVisible, System.Tuple<bool, double, double> treeStatementScope)
        {
            lock (this)
            {
                var blockDatas = from blockData in this.m_ladderBlockDataComparison.Values
                                 select blockData;

                int resultRowCount = 0;
                foreach (var data in blockDatas)
                {
                    resultRowCount = resultRowCount + data.m_rowSize;
                }

                return resultRowCount;
            }
        }

        /// <summary>
        /// Returns the first and last row, zero-based and inclusive, that the block occupies among
        /// the blocks selected by the visibility and scope settings. For example, if two earlier
        /// matching blocks have 3 and 2 rows and the block itself has 4, the result is (5, 8).
        /// </summary>
        public System.Tuple<int, int> GetBlockRowRange(Mileria.GXW3.Domain.Managed.Lang.Id blockID, bool isStatementVisible, System.Tuple<bool, double, double> treeStatementScope)
        {
            lock (this)
            {
                try
                {
                    double blockPos = 0;
                    int rowSize = 0;

                    var test = this.m_ladderBlockData.Count();
                    // A linear scan of the cache finds the block's position and row count. If the
                    // id is not found, both stay 0, and the returned end row is one less than the
                    // start row.
                    foreach (var data in this.m_ladderBlockData.Values)
                    {
                        if (data.m_id.Equals(blockID))
                        {
                            blockPos = data.m_pos;
                            rowSize = data.m_rowSize;

                            break;
                        }
                    }

                    // Only blocks before this one contribute rows, and only those that
                    // IsMatchWhereCondition accepts, matching how GetBlockIndexWithBlockType
                    // counts them.
                    var blockDatas = from data in this.m_ladderBlockData.Values
                                     where data.m_pos < blockPos
                                     select data;

                    int startRow = 0;
                    foreach (var data in blockDatas)
                    {
                        if (this.IsMatchWhereCondition(data, isStatementVisible, treeStatementScope))
                        {
                            startRow = startRow + data.m_rowSize;
                        }
                    }

                    // Subtracting 1 makes the end row inclusive, so a one-row block starts and
                    // ends on the same row.
                    int endRow = startRow + rowSize - 1;

                    return System.Tuple.Create(startRow, endRow);
                }
                catch (System.OutOfMemoryException)
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }
        #endregion
    }
}
