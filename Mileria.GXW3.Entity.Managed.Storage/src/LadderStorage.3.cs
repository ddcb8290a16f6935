/*
 * Removes a section statement and the blocks after it, up to the next section or END, along with
 * the MC, MCR and MCI range records, nop temp records, and IST rows and elements tied to those
 * blocks. It also reads ladder blocks from the block table. Each read builds query text that
 * begins at the column list and passes it to SelectRaw with a temporary TableDef describing the
 * same columns. ConvertBlockToLadderStorageList then turns each returned row into a LadderBlock. A
 * display row maps to a block id by summing row sizes over blocks that pass IsMatchWhereCondition,
 * either live over m_ladderBlockData or over a filtered copy kept in m_ladderBlockDataComparison.
 * CreateWhereCondition writes the same type and position rules as query text, and the block
 * readers and row lookups lock on the instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml.Serialization;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using static Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage;
using static Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

//! @namespace Mileria.GXW3.Entity.Managed.Storage
namespace Mileria.GXW3.Entity.Managed.Storage
{
    //! ラダーストレージ機能を提供するクラスです。
    public partial class LadderStorage : ILadderStorage, IDisposable
    {
        /**
        * @brief ラダームダルからのインターフェース用
        *          指定したIDよりSectionとStatement群の削除
        * @param[in] blockId  SectionのID
        */
        public void DeleteSectionStatementBlockItems(string blockId)
        {
            // Parses the string id with a fresh translator context, and the resulting Id seeds the
            // walk that collects the section and the blocks following it.
            Id sectionId = new StringToIdTranslator(new EntityTranslatorContext()).Translate(blockId);
            // The list starts with the section itself, so the section row is deleted along with
            // each block after it, up to the next section statement or END.
            List<Id> statementBlockOfSectionId = GetSectionStatementBlockItems(sectionId);

            // MCR and MC ranges are read once, before any deletion, and merged into one list. The
            // checks below test each target against this snapshot, not against records removed by
            // earlier iterations.
            List<McMcrRangeRecord> mcMcrRandeRecords = GetMcMcrRange(McMcrMngKind.Mcr);
            List<McMcrRangeRecord> mcMcrRandeRecords2 = GetMcMcrRange(McMcrMngKind.Mc);
            mcMcrRandeRecords.AddRange(mcMcrRandeRecords2);
            // Also a snapshot taken before deletion; membership in it decides whether a nop temp
            // record is removed for a target.
            List<LadderBlock> ladderBlock = GetStatementBlockItemsList();
            foreach (Id targetId in statementBlockOfSectionId)
            {
                string data = "";
                int rowsize = 0;
                // The block's data text is read before DeleteBlock removes the row, because the
                // IST references parsed from it at the end of this iteration are needed after the
                // row is gone.
                GetBlockDataInfo(targetId, ref data, ref rowsize);

                // Statementに対応した、データを消す
                DeleteBlock(targetId);

                // A range ending at this block loses its end point, so MC records ending here are
                // deleted and the MCR ranges returned for the block are re-pointed.
                if (mcMcrRandeRecords.Exists(p => p.EndPos.Item1.Equals(targetId)))
                {
                    DeleteByEndPos(McMcrMngKind.Mc, targetId);

                    // MC-MCR区間内にSectionがある場合
                    foreach (McMcrRangeRecord neList in GetMcMcrRange(McMcrMngKind.Mcr, targetId))
                    {
                        // Only MCR ranges whose end is some other block are adjusted. Their end is
                        // copied from the first MCI record sharing the same start block, and
                        // ranges with no such MCI record keep their end.
                        if (targetId != neList.EndPos.Item1)
                        {
                            List<McMcrRangeRecord> KouSaveDatas = GetMcMcrRange(McMcrMngKind.Mci, neList.StartPos.Item1);
                            if (0 < KouSaveDatas.Count())
                            {
                                McMcrRangeRecord keikekankei = KouSaveDatas[0];
                                neList.EndPos = keikekankei.EndPos;
                                UpdateMcMcrRange(McMcrMngKind.Mcr, neList);
                            }
                        }
                    }
                }

                // A range starting at this block cannot keep its start, so its MCI and MCR records
                // keyed by that start are removed outright.
                if (mcMcrRandeRecords.Exists(p => p.StartPos.Item1.Equals(targetId)))
                {
                    DeleteByStartPos(McMcrMngKind.Mci, targetId);
                    DeleteByStartPos(McMcrMngKind.Mcr, targetId);
                }

                if (ladderBlock.Exists(p => p.Id.Equals(targetId)))
                {
                    DeleteNopTempRecordByBlockId(targetId);
                }

                string[] np = null;
                // Each piece after the first begins just after a .I+ST marker. For data
                // A.I+STx:y.I+STz:w the split gives A, x:y and z:w, so the loop visits x:y and z:w
                // and reads the ids x and z.
                np = data.Split(new string[] { ".I+ST" }, System.StringSplitOptions.None);
                if ((null != np) && (1 < np.Count()))
                {
                    int i = 0;
                    int iEnd = np.Count();
                    for (i = 1; i < iEnd; ++i)
                    {
                        int idx = np[i].IndexOf(":");
                        string num = "";
                        // The id runs up to the first colon; a piece with no colon (IndexOf
                        // returns -1) or one starting with a colon (IndexOf returns 0) is skipped.
                        if (0 < idx)
                        {
                            num = np[i].Substring(0, idx);

                            GuidId gd = null;
                            try
                            {
                                gd = new GuidId(num);
                            }
                            catch
                            {
                                // A piece whose text does not parse as a GuidId stops the scan of
                                // this block's remaining pieces, while the outer loop still goes
                                // on to the next target block.
                                break;
                            }

                            // Removes the IST table row keyed by the parsed id first; the matching
                            // element in the project tree is removed below.
                            Delete(IstStorage.GetIstTableDef(), gd);

                            EntityProvider eP = new EntityProvider();
                            if (null != eP)
                            {
                                // Looks up this storage's element via ElementID and lists its
                                // IstBlock children; if either lookup yields nothing, only the
                                // tree step is skipped, since the table row is already deleted.
                                IElement sElement = eP.FindElement(ElementID);
                                IElement[] s1Element = null;
                                if (null != sElement)
                                    s1Element = sElement.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IstBlock);
                                if (null != s1Element && 0 < s1Element.Count())
                                {
                                    foreach (IElement iElem in s1Element)
                                    {
                                        string na = iElem.Name;
                                        // Children are matched by their full name, the marker
                                        // followed by the id text, for example .I+ST followed by
                                        // x; only the first child with that name is deleted.
                                        string ch = ".I+ST" + num;
                                        if (0 == na.CompareTo(ch))
                                        {
                                            IElement del = (IElement)iElem;
                                            eP.DeleteElement(ref del);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /**
        * @brief Sectionから次のSection迄の間のStatement群を取得する
        * @param[in] sectionId SectionのIDベース
        * @return SectionとStatementのIDのリストを返却
        */
        private List<Id> GetSectionStatementBlockItems(Id sectionId)
        {
            var statementBlockOfSectionId = new List<Id>();
            GetLadderBlock(sectionId);
            statementBlockOfSectionId.Add(sectionId);
            // Walks forward with GetNextBlockId from the section; the END block and the next
            // section statement end the walk and are not included. For example, SEC_STATEMENT,
            // STATEMENT, CIRCUIT, SEC_STATEMENT yields the first three ids.
            var LadderBlock = GetLadderBlock(m_orderedBlockStorage.GetNextBlockId(m_tableDef, sectionId, ""));
            while (((int)BlockType.END != LadderBlock.BlockType) &&
                   ((int)BlockType.SEC_STATEMENT != LadderBlock.BlockType))
            {
                statementBlockOfSectionId.Add(LadderBlock.Id);
                LadderBlock = GetLadderBlock(m_orderedBlockStorage.GetNextBlockId(m_tableDef, LadderBlock.Id, ""));
            }
            return statementBlockOfSectionId;
        }

        /**
        * @brief 取得可能なSectionIdを、一行ずつリストアップしする
        * @return 取得可能なSectionIdを、一行ずつリストアップ
        */
        public List<string> GetSectionStatementIdList()
        {
            List<string> returnList = new List<string>();

            // The strings keep the order returned by GetSectionStatementBlockItemsList, one per
            // section statement.
            List<LadderBlock> sectionStatementList = GetSectionStatementBlockItemsList();

            foreach (LadderBlock item in sectionStatementList)
            {
                returnList.Add(GetStringId(item.Id));
            }

            return returnList;
        }


        /**
        * @brief 取得可能なIdを、Stringフォーマットで取得する
        * @param[in] blockId blockId
        * @return 取得可能なString idを返却
        */
        public string GetStringId(Id blockId)
        {

            // A null id yields the string 0 rather than null, so callers always get text back.
            string returnStr = "0";

            if (null != blockId)
            {
                returnStr = new IdToStringTranslator(m_TranslatorContext).Translate(blockId);
            }

            return returnStr;
        }

        /**
        * @brief Endブロックデータを取得する
        * @return Endブロックデータ1行を返却
        */
        public LadderBlock GetEndBlockItem()
        {
            lock (this)
            {
                try
                {
                    List<BlockItems> blockItemsList = null;

                    // The select list starts with NopTmpId followed by every column of m_tableDef,
                    // and tmpTableDef below lists the same columns in the same order so the two
                    // describe one row shape.
                    List<string> columnList = new List<string>();
                    columnList.Add(NopTmpId);
                    foreach (TableDef.ItemDef col in m_tableDef.Cols)
                    {
                        columnList.Add(col.ColName);
                    }
                    string columns = string.Join(",", columnList.ToArray());

                    // The query text begins at the column list and filters on the END block type.
                    string str = columns + " from " + m_tableDef.TableName + " where blocktype=" + Convert.ToInt32(BlockType.END);
                    TableDef tmpTableDef = tmpTableDef = new TableDef(m_tableDef.TableName, new TableDef.ItemDef[] { });
                    tmpTableDef.Cols.Add(new TableDef.ItemDef(NopTmpId, "ID", false, false));
                    tmpTableDef.Cols.AddRange(m_tableDef.Cols);

                    blockItemsList = SelectRaw(tmpTableDef, str) as List<BlockItems>;
                    List<LadderBlock> ldResult = ConvertBlockToLadderStorageList(blockItemsList);
                    // A missing END row is treated as an error: a LadderStorageException with its
                    // default code is thrown and passed through by the first catch. With several
                    // END rows only the first is returned.
                    if (ldResult.Count == 0)
                    {
                        throw new LadderStorageException();
                    }
                    return ldResult[0];
                }
                catch (LadderStorageException e)
                {
                    throw e;
                }
                catch (OutOfMemoryException)
                {
                    // Out-of-memory gets its own code, and every other failure, such as a failed
                    // cast during conversion, becomes UnexpectedException.
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }


        /**
        * @brief ラダーブロックデータを取得する
        * @param[in] blockId ブロックIdを指定
        * @return ラダーブロックデータ1行を返却
        */
        public LadderBlock GetLadderBlock(Id blockId)
        {
            lock (this)
            {
                try
                {
                    List<BlockItems> blockItemsList = null;
                    List<string> columnList = new List<string>();
                    columnList.Add(NopTmpId);
                    foreach (TableDef.ItemDef col in m_tableDef.Cols)
                    {
                        columnList.Add(col.ColName);
                    }
                    
                    IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);
                    string columns = string.Join(",", columnList.ToArray());
                    // The id is translated to its string form and placed in quotes in the where
                    // clause, so the lookup is by exact id text.
                    string str = columns + " from " + m_tableDef.TableName + " where id='" + translator.Translate(blockId) + "'";
                    TableDef tmpTableDef = tmpTableDef = new TableDef(m_tableDef.TableName, new TableDef.ItemDef[] { });
                    tmpTableDef.Cols.Add(new TableDef.ItemDef(NopTmpId, "ID", false, false));
                    tmpTableDef.Cols.AddRange(m_tableDef.Cols);
                    blockItemsList = SelectRaw(tmpTableDef, str) as List<BlockItems>;
                    List<LadderBlock> ldResult = ConvertBlockToLadderStorageList(blockItemsList);
                    // Unlike GetEndBlockItem, a missing row is not an error here and null is
                    // returned instead.
                    if (ldResult.Count != 0)
                    {
                        return ldResult[0];
                    }
                    return null;
                }
                catch (LadderStorageException e)
                {
                    throw e;
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /**
         * @brief ブロックデータをラダーブロックデータに変換する
         * @param[in] blockItemsList ブロックデータ
         * @return ラダーブロックデータを返却
         */
        internal List<LadderBlock> ConvertBlockToLadderStorageList(List<BlockItems> blockItemsList)
        {
            try
            {
                List<LadderBlock> ladderList = new List<LadderBlock>();

                // A null list gives an empty result rather than an error.
                if (blockItemsList != null)
                {
                    foreach (BlockItems item in blockItemsList)
                    {
                        LadderBlock data = new LadderBlock();
                        // Each cast assumes the column's stored type; a mismatch throws and is
                        // reported as UnexpectedException by the catch below.
                        data.Id = (Id)item.GetItemValue(LadderBlock.IdColumn);
                        data.Pos = (double)item.GetItemValue(LadderBlock.PosColumn);
                        data.BlockType = (int)item.GetItemValue(LadderBlock.BlockTypeColumn);
                        data.Data = (string)item.GetItemValue(LadderBlock.DataColumn);
                        data.RowSize = (int)item.GetItemValue(LadderBlock.RowSizeColumn);
                        // Translated and ConvTarget are stored as integers, and any nonzero value
                        // maps to true, so 1 or 2 gives true and 0 gives false.
                        data.Translated = (int)item.GetItemValue(LadderBlock.TranslatedColumn) != 0 ? true : false;
                        data.ConvTarget = (int)item.GetItemValue(LadderStorage.ConvTargetColumn) != 0 ? true : false;
                        ladderList.Add(data);
                    }
                }
                return ladderList;
            }
            catch (OutOfMemoryException)
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /**
        * @brief 変換済みStatementIdを含むブロックデータをラダーブロックデータに変換する
        * @param[in] blockItemsList ブロックデータ
        * @param[in] transedIds 変換済みStatementId一覧
        * @param[in] mixInUndefinedLabel 未定義ラベルを含めるか
        * @return ラダーブロックデータを返却
        */
        internal List<LadderBlock> ConvertBlockToLadderStorageList(List<BlockItems> blockItemsList, List<string> transedIds, bool mixInUndefinedLabel)
        {
            try
            {
                List<LadderBlock> ladderList = new List<LadderBlock>();

                if (blockItemsList != null)
                {
                    string data = "";
                    int j = 0;
                    bool f = false;
                    foreach (BlockItems item in blockItemsList)
                    {
                        j = 0;
                        data = (string)item.GetItemValue(LadderBlock.DataColumn);    // Dataを取得
                        f = false;
                        // A row is kept when its data contains any converted id followed by a
                        // colon, so id S1 matches data holding S1:; the search stops at the first
                        // hit.
                        for (j = 0; j < transedIds.Count; j++) // 変換済み一覧を参照する
                        {
                            if (0 <= data.IndexOf(string.Format("{0}:", transedIds[j])))    // 文字列で変換済みStatementIdを検索
                            {
                                f = true;
                                break;
                            }
                        }
                        // Rows without a converted id can still be kept when mixInUndefinedLabel
                        // is set and the data contains the ul{n= marker.
                        if (mixInUndefinedLabel)
                        {
                            if (!f)    // 変換済みStatementIdを含まないものは未定義ラベルを検索
                            {
                                if (0 <= data.IndexOf("ul{n="))
                                {
                                    f = true;
                                }
                            }
                        }
                        if (f) // 見つかった情報を詰め込み（DataBaseで一式取得した結果を引用する）
                        {
                            // Fields are mapped exactly as in the single-argument overload,
                            // including the nonzero-to-true rule for the two flags.
                            LadderBlock ladder = new LadderBlock();
                            ladder.Id = (Id)item.GetItemValue(LadderBlock.IdColumn);
                            ladder.Pos = (double)item.GetItemValue(LadderBlock.PosColumn);
                            ladder.BlockType = (int)item.GetItemValue(LadderBlock.BlockTypeColumn);
                            ladder.Data = (string)item.GetItemValue(LadderBlock.DataColumn);
                            ladder.RowSize = (int)item.GetItemValue(LadderBlock.RowSizeColumn);
                            ladder.Translated = (int)item.GetItemValue(LadderBlock.TranslatedColumn) != 0 ? true : false;
                            ladder.ConvTarget = (int)item.GetItemValue(LadderStorage.ConvTargetColumn) != 0 ? true : false;
                            ladderList.Add(ladder);
                        }
                    }
                }
                return ladderList;
            }
            catch (OutOfMemoryException)
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
            }
            catch
            {
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /**
        * @brief 取得方向に合わせて読み込み開始位置と行数を調整する
        * @param[in] index 開始位置
        * @param[in] count 指定した行
        * @param[in] direction 検索方向
        * @return 調整後の開始位置と行数を返却
        */
        private Tuple<int, int> AdjustmentLoadCondition(int index, int count, SearchDirection direction)
        {
            //指定した行数が0未満の場合
            if (0 > count)
            {
                // A negative count is rejected with IllegalArgument before any direction handling;
                // zero passes through.
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.IllegalArgument };
            }

            //指定した行数が取得方向が前の場合に指定した行数を 取得方向に移動した位置になるように計算する
            if (SearchDirection.Backward == direction)
            {
                // Searching backward (toward the top, the editor's UP) moves the start back by
                // count rows and reads up to the given index; for example index 10 and count 4
                // gives start 7 and count 4, covering rows 7 through 10.
                int val = index - count;
                // When the move would pass row 0, reading starts at row 0 and the count shrinks to
                // the rows that exist. For example, index 2 and count 5 give start 0 and count 3,
                // covering rows 0 through 2.
                if (val < 0)
                {
                    count = index + 1;
                    index = 0;
                }
                else
                {
                    // Otherwise the count is kept and only the start moves; index 4 and count 4
                    // give start 1, covering rows 1 through 4.
                    index = val + 1;
                }
            }

            // Forward searches return index and count unchanged.
            return Tuple.Create(index, count);

        }

        /**
        * @brief 指定した行を含むラダーブロックのIDを取得する
        * @param[in] row 指定した行
        * @param[in] isStatementVisible Statement表示情報
        * @param[in] treeStatementScope treeStatement範囲
        * @return ラダーブロックのIDを返却
        */
        public Id GetLadderBlockId(int row, bool isStatementVisible, Tuple<bool, double, double> treeStatementScope)
        {
            lock (this)
            {
                try
                {
                    int totalRowSize = 0;
                    Id nextStatementItem = null;

                    // Visits blocks in the order of m_ladderBlockData's values and counts only
                    // those passing IsMatchWhereCondition, so filtered-out blocks take up no rows.
                    foreach (LadderBlockData ladderBlock in m_ladderBlockData.Values)
                    {
                        if (IsMatchWhereCondition(ladderBlock, isStatementVisible, treeStatementScope))
                        {
                            totalRowSize += ladderBlock.m_rowSize;
                            // Each matching block covers the rows from the previous total up to
                            // the new total minus one. With row sizes 3, 2 and 4, rows 0 to 2 map
                            // to the first block, rows 3 and 4 to the second, and rows 5 to 8 to
                            // the third.
                            if (row <= totalRowSize - 1)
                            {
                                nextStatementItem = ladderBlock.m_id;
                                break;
                            }
                        }

                    }

                    // The result is null when row is at or past the total of all matching row
                    // sizes, for example row 9 in the case above.
                    return nextStatementItem;
                }
                catch (LadderStorageException e)
                {
                    throw e;
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }
        
        /**
        * @brief 指定した行を含むラダーブロックのIDを取得する
        *        高速化のためにテーブルを作る
        * @param[in] row 指定した行
        * @return ラダーブロックのIDを返却
        */
        public Id GetLadderBlockIdComparison(int row)
        {
            // The comparison table is built on first use and kept until
            // DeleteLadderBlockDataComparison clears it, so later changes to the block data are
            // not seen until then; this check is made inside the lock.
            lock (this)
            {
                if (null == m_ladderBlockDataComparison)
                {
                    // The table is built before the try block, so an exception raised while
                    // building is not mapped to a LadderStorageException code.
                    CreateLadderBlockDataComparison();
                }

                try
                {
                    int totalRowSize = 0;
                    Id nextStatementItem = null;

                    // No visibility filter is applied here because the table was filtered when
                    // built, as if statements were visible and no tree scope were set; the row
                    // arithmetic matches GetLadderBlockId.
                    foreach (LadderBlockData ladderBlock in m_ladderBlockDataComparison.Values)
                    {
                        totalRowSize += ladderBlock.m_rowSize;
                        if (row <= totalRowSize - 1)
                        {
                            nextStatementItem = ladderBlock.m_id; 
                            break;
                        }
                    }

                    return nextStatementItem;
                }
                catch (LadderStorageException e)
                {
                    throw e;
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /**
        * @brief テーブルを作る
        */
        public void CreateLadderBlockDataComparison()
        {
            // When m_ladderBlockData is null nothing is built and m_ladderBlockDataComparison
            // keeps its previous value.
            if(null != m_ladderBlockData)
            {
                m_ladderBlockDataComparison = new SortedList<double, LadderBlockData>();

                SortedList<double, LadderBlockData> ladderBlockDataSub = new SortedList<double, LadderBlockData>();

                foreach (LadderBlockData ladderBlock in m_ladderBlockData.Values)
                {
                    // Each entry is a fresh LadderBlockData holding only block type, id, position
                    // and row size, so the table shares no objects with m_ladderBlockData.
                    LadderBlockData cpLadderBlockData = new LadderBlockData();
                    cpLadderBlockData.m_blockType = ladderBlock.m_blockType;
                    cpLadderBlockData.m_id = ladderBlock.m_id;
                    cpLadderBlockData.m_pos = ladderBlock.m_pos;
                    cpLadderBlockData.m_rowSize = ladderBlock.m_rowSize;

                    // Keyed by position, so the copies end up in ascending pos order;
                    // SortedList.Add throws ArgumentException if two blocks share a position.
                    ladderBlockDataSub.Add(cpLadderBlockData.m_pos,cpLadderBlockData);
                }

                var LdBlockData = from blockData in ladderBlockDataSub.Values select blockData;
                // With statements visible and Item1 false, circuits, FBs, FUNs, END, statements
                // and section statements all pass, and no position range is applied.
                Tuple<bool, double, double> treeStatementScope = Tuple.Create(false, 0.0, 0.0);

                foreach (LadderBlockData ladderBlock in LdBlockData)
                {
                    if (IsMatchWhereCondition(ladderBlock, true, treeStatementScope))
                    {
                        m_ladderBlockDataComparison.Add(ladderBlock.m_pos,ladderBlock);
                    }
                }
            }
        }

        /**
        * @brief テーブルを消す
        */
        public void DeleteLadderBlockDataComparison()
        {
            // Clearing the field makes the next GetLadderBlockIdComparison rebuild the table from
            // current block data; unlike the readers, this method takes no lock.
            m_ladderBlockDataComparison = null;
        }

        /**
        * @brief ラダーブロックが表示条件に一致するかを判定する
        * @param[in] data 元データ
        * @param[in] isStatementVisible Statement表示情報
        * @param[in] treeStatementScope treeStatement範囲
        * @return 一致する場合trueを返却
        */
        private bool IsMatchWhereCondition(LadderBlockData data, bool isStatementVisible, Tuple<bool, double, double> treeStatementScope)
        {
            bool isMatch = false;
            // Circuit, FB, FUN and END blocks are always matched; statements and section
            // statements are matched only when statements are visible, and section statements
            // alone when a tree scope is active.
            if ((int)BlockType.CIRCUIT == data.m_blockType ||
                (int)BlockType.FB == data.m_blockType ||
                (int)BlockType.FUN == data.m_blockType ||
                (int)BlockType.END == data.m_blockType)
            {
                // 常に表示
                isMatch = true;
            }
            else if (isStatementVisible)
            {
                if ((int)BlockType.STATEMENT == data.m_blockType || (int)BlockType.SEC_STATEMENT == data.m_blockType)
                {
                    isMatch = true;
                }
            }
            else if ((null != treeStatementScope) && (treeStatementScope.Item1) && ((int)BlockType.SEC_STATEMENT == data.m_blockType))
            {
                isMatch = true;
            }

            // A block rejected by type is returned at once, and the range test below can only
            // narrow a type match.
            if (!isMatch)
            {
                return isMatch;
            }

            //---------------------
            // TreeでStatementを指定＋範囲指定する
            //---------------------
            if ((null != treeStatementScope) && (treeStatementScope.Item1))
            {
                // The range is inclusive at both ends. With scope (true, 10, 20), a circuit at pos
                // 20 matches and one at 25 does not, mirroring the pos conditions
                // CreateWhereCondition adds to query text.
                if ((treeStatementScope.Item2 <= data.m_pos)
                        && (data.m_pos <= treeStatementScope.Item3))
                {
                    isMatch = true;
                }
                else
                {
                    isMatch = false;
                }
            }
            return isMatch;
        }


        /**
        * @brief 取得条件のwhere句を作成する
        * @param[in] isStatementVisible ステートメントが非表示の時の動作です
        * @param[in] treeStatementScope ツリーステートメント情報です
        * @param[in] tableName テーブル名
        * @param[in] isConvTargetOnly 再変換対象フラグ
        * @return where句を返却
        */
        private string CreateWhereCondition(bool isStatementVisible, Tuple<bool, double, double> treeStatementScope, string tableName, bool isConvTargetOnly)
        {
            //---------------------
            // SectionとStatement以外は〔つねに取得する〕
            // Statementは、表示非表示の設定により処理を切り替える
            // さらに、treeでの開始StatementIDの検索でもあるので、元々の表示可能かを調査するものをあわせる（treeStatement用の検索時のみ）
            // treeBlock=trueで生成したtreeはSectionとStatementより生成されないので考慮する。
            //---------------------

            // 処理結果の決定
            string statement = " where " + tableName + "blocktype in (" +
                                Convert.ToInt32(BlockType.CIRCUIT) + ", " +
                                Convert.ToInt32(BlockType.FB) + ", " +
                                Convert.ToInt32(BlockType.FUN)+", "+
                                Convert.ToInt32(BlockType.END);
            // tableName is placed directly before each column name, so a caller passes either an
            // empty string or a prefix that already ends in its separator. The in-list opened
            // above stays open here so statement types can be appended before it is closed.
            if (isStatementVisible)
            {
                // Statement一覧表示
                statement += ", " + Convert.ToInt32(BlockType.STATEMENT) + ", " + Convert.ToInt32(BlockType.SEC_STATEMENT);
            }
            else if ((null != treeStatementScope) && (treeStatementScope.Item1))
            {
                // メモリ上のtreeがあるが、stetement一覧非表示状況なので、Sectionだけ表示可能なlistの形とする
                statement += ", " + Convert.ToInt32(BlockType.SEC_STATEMENT);
            }
            statement += ")";


            //---------------------
            // TreeでStatementを指定＋範囲指定する
            //---------------------
            if ((null != treeStatementScope) && (treeStatementScope.Item1))
            {
                // IDで読み取る開始点がわかっているため＋読み取る行数がわかっているためパフォーマンスの向上になる。
                statement += " and " +
                   " ( " + tableName + "pos >= " + treeStatementScope.Item2.ToString("G25", NumberFormat.DefaultInfo) +
                " and " + tableName + "pos <= " + treeStatementScope.Item3.ToString("G25", NumberFormat.DefaultInfo) + ")";
            }

            //---------------------
            // 再変換対象出力時しか処理しない
            //---------------------
            if (isConvTargetOnly)
            {
                //---------------------
                // 再変換対象だけ処理する
                //---------------------
                statement += " and ( " + tableName + "ConvTarget=" + Convert.ToInt32(true) + " )";
            }

            // G25 asks for up to 25 significant digits, more than a double carries, so the written
            // pos bounds keep the full value. Convert.ToInt32(true) is 1, so only rows flagged for
            // reconversion remain. With an empty prefix, hidden statements, no scope and no
            // reconversion filter, the result is just the blocktype in-list of the four
            // always-shown types.
            return statement;
        }

        /**
        * @brief 一覧に並んだブロックの１行目の高さを取得する
        * @param[in] index 指定した行
        * @return 取得可能な１行目高さを返却
        */
        private double GetLadderBlockPosByIndex(int index)
        {
            try
            {
                var ladderBlockData = m_ladderBlockData.Values;
                var pagedLadderBlockData = from blockData in ladderBlockData select blockData;
                // Skips index entries in m_ladderBlockData's order and takes one. An index past
                // the end leaves pos as NaN, while a negative index skips nothing and gives the
                // first block's pos.
                pagedLadderBlockData = pagedLadderBlockData.Skip(index);
                pagedLadderBlockData = pagedLadderBlockData.Take(1);
                double pos = double.NaN;
                foreach (LadderBlockData item in pagedLadderBlockData)
                {
                    pos = item.m_pos;
                    break;
                }
                return pos;
            }
            catch
            {
                // Any failure, including a null m_ladderBlockData, is reported as
                // UnexpectedException.
                throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
            }
        }

        /**
        * @brief Statementブロック一覧を取得する
        * @return ブロックIdのリストを返却
        */
        public Id[] GetStatementBlockIDs()
        {
            // No ordering clause is added, so the ids come back in whatever order SelectRaw
            // returns.
            return GetStatementBlockIDs(string.Empty);
        }

        /**
        * @brief Statementの一覧を位置順に取得する
        * @return ブロックIdのリストを返却
        */
        public Id[] GetOrderedStatementxBlockIds()
        {
            // The added text is appended right after the closing parenthesis of the where clause,
            // so it must begin with a space as this one does.
            return GetStatementBlockIDs(" order by pos");
        }

        /**
        * @brief Statementブロック一覧を取得する
        * @param[in] addingcondition 追加条件
        * @return ブロックIdのリストを返却
        */
        private Id[] GetStatementBlockIDs(string addingcondition)
        {
            lock (this)
            {
                try
                {
                    List<Id> idss = null;

                    idss = new List<Id>();
                    TableDef tmpTableDef = new TableDef(m_tableDef.TableName, new TableDef.ItemDef[] { });
                    tmpTableDef.Cols.Add(new TableDef.ItemDef(NopTmpId, "ID", false, false));
                    tmpTableDef.Cols.AddRange(m_tableDef.Cols);

                    // Both statement and section statement rows are returned. Only the id column
                    // is selected while tmpTableDef still describes NopTmpId and all columns, and
                    // the loop reads the first item of each row as an IdBlockItem.
                    string str = "id from " + m_tableDef.TableName
                                + " where (blocktype=" + Convert.ToInt32(BlockType.STATEMENT) + " or blocktype=" + Convert.ToInt32(BlockType.SEC_STATEMENT) + ")";

                    str += addingcondition;

                    List<BlockItems> staLst = SelectRaw(tmpTableDef, str) as List<BlockItems>;
                    foreach (BlockItems staItem in staLst)
                    {
                        var idItem = staItem.Items[0] as IdBlockItem;
                        idss.Add(idItem.Value);
                    }
                    // An empty result gives an empty array.
                    return idss.ToArray();
                }
                catch (OutOfMemoryException)
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.OutOfMemory };
                }
                catch
                {
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }

        /**
        * @brief ラダーブロックの種類を取得する
        * @param[in] blockId ブロックIdを指定
        * @return ラダーブロックの種類を返却
        */
        public int GetLadderBlockType(Id blockId)
        {
            lock (this)
            {
                try
                {
                    TableDef tmpTableDef = new TableDef(m_tableDef.TableName, new TableDef.ItemDef[] { });
                    tmpTableDef.Cols.Add(new TableDef.ItemDef(BlockTypeColumn, "INTEGER", false, false));
                    IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);
                    // Selects only the block type from the LadderBlocks table, named directly in
                    // the text, with a one-column TableDef to match.
                    string str = BlockTypeColumn + " from LadderBlocks where id='" + translator.Translate(blockId) + "'";
                    List<BlockItems> staLst = SelectRaw(tmpTableDef, str) as List<BlockItems>;
                    // Stays 0 when no row has the id; if several rows match, the last one's
                    // converted type wins.
                    int blockType = 0;
                    foreach (BlockItems item in staLst)
                    {
                        // The stored value goes through ConvertBlockTypeStorageToModel, so the
                        // result is the model-side type rather than the raw column value.
                        blockType = ConvertBlockTypeStorageToModel((int)item.GetItemValue(LadderBlock.BlockTypeColumn));
                    }
                    return blockType;
                }
                catch
                {
                    // This single catch maps every failure, including a LadderStorageException
                    // raised inside the try, to UnexpectedException.
                    throw new LadderStorageException() { Code = LadderStorageException.ErrorCode.UnexpectedException };
                }
            }
        }
    }
}
