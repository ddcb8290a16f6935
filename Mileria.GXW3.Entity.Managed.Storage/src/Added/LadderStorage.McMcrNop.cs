// The MC/MCR range records and the NOP temporary records of ILadderStorage, which no piece of the
// ladder storage holds, written from their callers: the ladder editor's range lists (089's
// MCMCRRangeList), 220's MCMCRStorage and the pieces' own section delete and renumbering keep the
// ranges in the McMcrTable the constructors define (one RecordType per list kind); the editor's
// label-jump handling (089's LadderModeler) keeps its NOP groups in the NopTemporaryTable and reads
// them back with the current positions of their three blocks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Entity.Managed.Storage
{
    public partial class LadderStorage
    {
        #region MC/MCR ranges

        /// <summary>
        /// Takes the next RecordId as the table's largest id plus one, counted over all kinds, and
        /// writes it back into range so the caller holds the stored id; mngKind goes only into the
        /// RecordType column. For example, ids 3 and 7 give 8, and an empty table gives 1 through
        /// ifnull. The lock spans both the read of the maximum and the insert, so two inserts made
        /// through here cannot take the same id.
        /// </summary>
        public void InsertMcMcrRange(McMcrMngKind mngKind, McMcrRangeRecord range)
        {
            lock (this)
            {
                try
                {
                    // This one-column definition only describes the shape of the select's result,
                    // which is read back below under the same maxId name.
                    BlockStorage.TableDef def = new BlockStorage.TableDef(m_mcMcrTableDef.TableName, new BlockStorage.TableDef.ItemDef("maxId", "INTEGER"));
                    var rows = SelectRaw(def, "ifnull(max(" + McMcrRecordIdColumn + "), 0) from " + m_mcMcrTableDef.TableName) as List<BlockStorage.Block.BlockItems>;
                    range.RecordId = (int)rows[0].GetItemValue("maxId") + 1;

                    List<BlockStorage.Block.BlockItem> items = new List<BlockStorage.Block.BlockItem>
                    {
                        new BlockStorage.Block.IntegerBlockItem(McMcrRecordIdColumn, range.RecordId),
                        new BlockStorage.Block.IntegerBlockItem(McMcrRecordTypeColumn, (int)mngKind),
                    };
                    // The id and the kind come first, then the ten range columns that
                    // UpdateMcMcrRange also writes; a range whose StartPos or EndPos is null
                    // throws while these items are built, which is still inside the try.
                    items.AddRange(McMcrRangeItems(range));
                    Insert(m_mcMcrTableDef, new BlockStorage.Block.BlockItems(items.ToArray()));
                }
                catch
                {
                    // Every failure here, from the select to the insert, surfaces as the same
                    // UnexpectedException code, and by then the range may already carry its new
                    // RecordId.
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Writes the range's ends, nest and name over the record with its RecordId.
        /// </summary>
        public void UpdateMcMcrRange(McMcrMngKind mngKind, McMcrRangeRecord range)
        {
            lock (this)
            {
                try
                {
                    // Only the ten range columns are rewritten: RecordId and RecordType keep their
                    // stored values, and mngKind is not used. An id with no row matches nothing
                    // and changes nothing; the invariant format keeps the id as plain digits in
                    // the SQL.
                    Update(m_mcMcrTableDef, new BlockStorage.Block.BlockItems(McMcrRangeItems(range).ToArray()),
                        " where " + McMcrRecordIdColumn + "=" + range.RecordId.ToString(CultureInfo.InvariantCulture));
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        public void ClearMcMcrRecords(McMcrMngKind mngKind)
        {
            // Reads every range of the kind and deletes them by id in one statement; ranges of
            // other kinds stay, and a kind with no ranges runs no statement at all.
            DeleteMcMcrRecords(GetMcMcrRange(mngKind));
        }

        public void DeleteByStartPos(McMcrMngKind mngKind, Id blockId, GridPos gridPos)
        {
            // Matches the exact block and grid position: a range starting at column 2, row 5 of
            // block B is deleted for gridPos (2, 5) but not for (2, 6).
            DeleteMcMcrRecords(GetMcMcrRange(mngKind).Where(r => IsAt(r.StartPos, blockId, gridPos)));
        }

        public void DeleteByStartPos(McMcrMngKind mngKind, Id blockId)
        {
            // Without a grid position, every range whose start lies anywhere in the block is
            // deleted.
            DeleteMcMcrRecords(GetMcMcrRange(mngKind).Where(r => IsAt(r.StartPos, blockId, null)));
        }

        public void DeleteByEndPos(McMcrMngKind mngKind, Id blockId, GridPos gridPos)
        {
            // The end-side twin of DeleteByStartPos: the same block and column/row match, tested
            // against EndPos.
            DeleteMcMcrRecords(GetMcMcrRange(mngKind).Where(r => IsAt(r.EndPos, blockId, gridPos)));
        }

        public void DeleteByEndPos(McMcrMngKind mngKind, Id blockId)
        {
            DeleteMcMcrRecords(GetMcMcrRange(mngKind).Where(r => IsAt(r.EndPos, blockId, null)));
        }

        /// <summary>
        /// The ranges of the kind that start or end in the block.
        /// </summary>
        public List<McMcrRangeRecord> GetMcMcrRange(McMcrMngKind mngKind, Id blockId)
        {
            // Each range is tested once, so a range that starts and ends in the block appears
            // once, and the list keeps the start order of the overload below.
            return GetMcMcrRange(mngKind).Where(r => IsAt(r.StartPos, blockId, null) || IsAt(r.EndPos, blockId, null)).ToList();
        }

        /// <summary>
        /// The ranges of the kind in program order of their starts.
        /// </summary>
        public List<McMcrRangeRecord> GetMcMcrRange(McMcrMngKind mngKind)
        {
            return Read(() =>
            {
                BlockStorage.TableDef def = new BlockStorage.TableDef(m_mcMcrTableDef);
                // The column list comes from a copy of the table definition, and the kind is bound
                // to the ? parameter as an INTEGER. Ranges with equal start block indexes fall
                // back to RecordId order.
                string query = string.Join(",", def.Cols.ConvertAll(c => c.ColName)) + " from " + m_mcMcrTableDef.TableName
                    + " where " + McMcrRecordTypeColumn + "=? order by " + McMcrStartBlockIndexColumn + ", " + McMcrRecordIdColumn;
                var rows = SelectRaw(def, query, new List<Tuple<string, object>> { Tuple.Create("INTEGER", (object)(int)mngKind) }) as List<BlockStorage.Block.BlockItems>;
                // Each end is rebuilt as its block Id, a GridPos from column then row, and the
                // REAL block index. Nest and Name come back as stored, so a null saved earlier
                // reads back as an empty string, not null.
                return rows.Select(r => new McMcrRangeRecord
                {
                    RecordId = (int)r.GetItemValue(McMcrRecordIdColumn),
                    StartPos = Tuple.Create((Id)r.GetItemValue(McMcrStartBlockIDColumn),
                        new GridPos((int)r.GetItemValue(McMcrStartGridPosColColumn), (int)r.GetItemValue(McMcrStartGridPosRowColumn)),
                        (double)r.GetItemValue(McMcrStartBlockIndexColumn)),
                    EndPos = Tuple.Create((Id)r.GetItemValue(McMcrEndBlockIDColumn),
                        new GridPos((int)r.GetItemValue(McMcrEndGridPosColColumn), (int)r.GetItemValue(McMcrEndGridPosRowColumn)),
                        (double)r.GetItemValue(McMcrEndBlockIndexColumn)),
                    Nest = (string)r.GetItemValue(McMcrNestColumn),
                    Name = (string)r.GetItemValue(McMcrNameColumn),
                }).ToList();
            });
        }

        /// <summary>
        /// These are the ten columns that insert and update share. Item3 of each end is the block
        /// index that GetMcMcrRange orders by, and a null Nest or Name is stored as an empty
        /// string.
        /// </summary>
        private List<BlockStorage.Block.BlockItem> McMcrRangeItems(McMcrRangeRecord range)
        {
            return new List<BlockStorage.Block.BlockItem>
            {
                new BlockStorage.Block.IdBlockItem(McMcrStartBlockIDColumn, range.StartPos.Item1, m_TranslatorContext),
                new BlockStorage.Block.IntegerBlockItem(McMcrStartGridPosColColumn, range.StartPos.Item2.Col),
                new BlockStorage.Block.IntegerBlockItem(McMcrStartGridPosRowColumn, range.StartPos.Item2.Row),
                new BlockStorage.Block.RealBlockItem(McMcrStartBlockIndexColumn, range.StartPos.Item3),
                new BlockStorage.Block.IdBlockItem(McMcrEndBlockIDColumn, range.EndPos.Item1, m_TranslatorContext),
                new BlockStorage.Block.IntegerBlockItem(McMcrEndGridPosColColumn, range.EndPos.Item2.Col),
                new BlockStorage.Block.IntegerBlockItem(McMcrEndGridPosRowColumn, range.EndPos.Item2.Row),
                new BlockStorage.Block.RealBlockItem(McMcrEndBlockIndexColumn, range.EndPos.Item3),
                new BlockStorage.Block.TextBlockItem(McMcrNestColumn, range.Nest ?? string.Empty),
                new BlockStorage.Block.TextBlockItem(McMcrNameColumn, range.Name ?? string.Empty),
            };
        }

        /// <summary>
        /// Whether a range end lies in the block (and at the grid position, when one is given).
        /// </summary>
        private static bool IsAt(Tuple<Id, GridPos, double> end, Id blockId, GridPos gridPos)
        {
            // A null end, or an end whose block Id is null, is never at any block; block equality
            // goes through Id.Equals.
            return null != end && null != end.Item1 && end.Item1.Equals(blockId)
                && (null == gridPos || (end.Item2.Col == gridPos.Col && end.Item2.Row == gridPos.Row));
        }

        private void DeleteMcMcrRecords(IEnumerable<McMcrRangeRecord> records)
        {
            // The ids are collected before the lock is taken, and an empty set returns at once
            // instead of building an empty in-list. For example, ids 3 and 8 give one delete with
            // in (3,8).
            List<string> ids = records.Select(r => r.RecordId.ToString(CultureInfo.InvariantCulture)).ToList();
            if (0 == ids.Count) return;
            lock (this)
            {
                try
                {
                    DeleteNonEvent(m_mcMcrTableDef, " where " + McMcrRecordIdColumn + " in (" + string.Join(",", ids) + ")");
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        #endregion

        #region NOP temporary records

        public void InsertNopTempRecord(NopTemporaryRecord record)
        {
            lock (this)
            {
                try
                {
                    // GroupID is the table's integer key: the database numbers each new group.
                    Insert(m_nopTmpTableDef, new BlockStorage.Block.BlockItems(NopTempRecordGuids(record)));
                    // The cached list would still lack the new group, so it is dropped and the
                    // next read runs the join again.
                    ResetNopTemporaryTableCache();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        public void UpdateNopTempRecord(NopTemporaryRecord record)
        {
            lock (this)
            {
                try
                {
                    // Only the three GUIDs are rewritten, in the row whose GroupId matches;
                    // GroupId itself never changes here.
                    Update(m_nopTmpTableDef, new BlockStorage.Block.BlockItems(NopTempRecordGuids(record)),
                        " where " + NopTmpGpoupIdColumn + "=" + record.GroupId.ToString(CultureInfo.InvariantCulture));
                    ResetNopTemporaryTableCache();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        public void DeleteNopTempRecordByGroupId(long groupId)
        {
            lock (this)
            {
                try
                {
                    // Deletes by the integer key; a group id with no row deletes nothing, but the
                    // cache is reset all the same.
                    DeleteNonEvent(m_nopTmpTableDef, " where " + NopTmpGpoupIdColumn + "=" + groupId.ToString(CultureInfo.InvariantCulture));
                    ResetNopTemporaryTableCache();
                }
                catch
                {
                    throw new LadderStorageException { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /// <summary>
        /// Deletes the NOP groups that the block starts, modifies or ends.
        /// </summary>
        private void DeleteNopTempRecordByBlockId(Id blockId)
        {
            // The block Id is translated to text so it can be compared, by ordinal string
            // equality, with the three GUID columns.
            string id = new IdToStringTranslator(m_TranslatorContext).Translate(blockId);
            // The match list comes from a fresh read taken before any delete. Each
            // DeleteNopTempRecordByGroupId takes the lock and resets the cache on its own, and a
            // group that names the block twice is deleted once.
            foreach (NopTemporaryRecord record in GetNopTemporaryRecord().Where(r => r.StartGUID == id || r.ModifyGUID == id || r.EndGUID == id).ToList())
            {
                DeleteNopTempRecordByGroupId(record.GroupId);
            }
        }

        /// <summary>
        /// The NOP groups in program order, each with the current positions of its blocks (0 for a
        /// block no longer stored).
        /// </summary>
        public List<NopTemporaryRecord> GetNopTemporaryRecord()
        {
            return Read(() =>
            {
                // The join runs only when the cache is empty. Until an insert, update or delete
                // here resets it, later reads return the same records, positions included.
                if (null == m_nopTempTableCache)
                {
                    BlockStorage.TableDef def = new BlockStorage.TableDef(m_nopTmpTableName,
                        new BlockStorage.TableDef.ItemDef(NopTmpGpoupIdColumn, "INTEGER"),
                        new BlockStorage.TableDef.ItemDef(NopTmpStartGuidColumn, "TEXT"),
                        new BlockStorage.TableDef.ItemDef(NopTmpModifyGuidColumn, "TEXT"),
                        new BlockStorage.TableDef.ItemDef(NopTmpEndGuidColumn, "TEXT"),
                        new BlockStorage.TableDef.ItemDef(NopTmpStartPos, "REAL"),
                        new BlockStorage.TableDef.ItemDef(NopTmpModifyPos, "REAL"),
                        new BlockStorage.TableDef.ItemDef(NopTmpEndPos, "REAL"));
                    // Each GUID column is left-joined to the block table under its own alias, so a
                    // group still reads when a block is gone, with that position then 0 through
                    // ifnull. For example, a deleted end block leaves EndPos 0 while StartPos and
                    // ModifyPos keep their values. Rows are ordered by NopTmpStartPos.
                    string query = string.Join(",", NopTmpGpoupIdSelect, NopTmpStartGuidSelect, NopTmpModifyGuidSelect, NopTmpEndGuidSelect,
                            "ifnull(" + NopTmpStartPos + ", 0)", "ifnull(" + NopTmpModifyPos + ", 0)", "ifnull(" + NopTmpEndPos + ", 0)")
                        + " from " + m_nopTmpTableName
                        + NopTmpJoin(NopTmpStartRecord, NopTmpStartGuidSelect)
                        + NopTmpJoin(NopTmpModifyRecord, NopTmpModifyGuidSelect)
                        + NopTmpJoin(NopTmpEndRecord, NopTmpEndGuidSelect)
                        + " order by " + NopTmpStartPos;
                    var rows = SelectRaw(def, query) as List<BlockStorage.Block.BlockItems>;
                    m_nopTempTableCache = rows.Select(r => new NopTemporaryRecord
                    {
                        GroupId = (int)r.GetItemValue(NopTmpGpoupIdColumn),
                        StartGUID = (string)r.GetItemValue(NopTmpStartGuidColumn),
                        ModifyGUID = (string)r.GetItemValue(NopTmpModifyGuidColumn),
                        EndGUID = (string)r.GetItemValue(NopTmpEndGuidColumn),
                        StartPos = (double)r.GetItemValue(NopTmpStartPos),
                        ModifyPos = (double)r.GetItemValue(NopTmpModifyPos),
                        EndPos = (double)r.GetItemValue(NopTmpEndPos),
                    }).ToList();
                }
                // A new list is built on each call, so callers may add or remove entries without
                // touching the cache.
                return new List<NopTemporaryRecord>(m_nopTempTableCache);
            });
        }

        private string NopTmpJoin(string alias, string guidColumn)
        {
            // Builds " left join <block table> <alias> on <alias>.<id column>=<guid column>"; the
            // left join keeps the NOP row when no block matches.
            return " left join " + m_tableDef.TableName + " " + alias + " on " + alias + "." + NopTmpId + "=" + guidColumn;
        }

        private static BlockStorage.Block.BlockItem[] NopTempRecordGuids(NopTemporaryRecord record)
        {
            // Only the three GUIDs are written. GroupId comes from the database on insert or from
            // the where clause on update, and the positions are derived when the rows are read.
            return new BlockStorage.Block.BlockItem[]
            {
                new BlockStorage.Block.TextBlockItem(NopTmpStartGuidColumn, record.StartGUID),
                new BlockStorage.Block.TextBlockItem(NopTmpModifyGuidColumn, record.ModifyGUID),
                new BlockStorage.Block.TextBlockItem(NopTmpEndGuidColumn, record.EndGUID),
            };
        }

        /// <summary>
        /// Drops the NOP records read so far: the next read takes the positions from the table.
        /// </summary>
        private void ResetNopTemporaryTableCache()
        {
            // Every write to the NOP table here must be followed by this reset, or
            // GetNopTemporaryRecord keeps returning the old rows.
            m_nopTempTableCache = null;
        }

        #endregion
    }
}
