/*
 * Answers queries against a ladder block store and maintains its auxiliary tables. Label, element
 * and function searches build a column list from m_tableDef with an ID column first. They append a
 * FROM clause and a WHERE clause of LIKE patterns on the data column, run it through
 * m_orderedBlockStorage.SelectRaw and turn the rows into LadderBlock lists with
 * ConvertBlockToLadderStorageList; the InMemory variants instead scan GetAllBlockItemList with
 * substring tests. GetNewPosition picks a fractional position between two neighbouring blocks and
 * falls back to RenumberPosition when the gap is used up. Fold block ids and deleted block ids
 * live in separate tables, the latter filled by a delete trigger defined here.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILadderStorage;
using static Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock;
using static Mileria.GXW3.Entity.Managed.Storage.LadderStorageException;

namespace Mileria.GXW3.Entity.Managed.Storage
{
   /// <summary>
   /// IBlockStorageを利用したラダー格納クラス
   /// </summary>
   public partial class LadderStorage : ILadderStorage, IDisposable
   {
      /// <summary>
      /// Returns the zero-based first and last display rows of blockID in the comparison data:
      /// start is the total m_rowSize of earlier blocks that pass IsMatchWhereCondition, and end is
      /// start plus the block's own row count minus one.
      /// </summary>
      public System.Tuple<int, int> GetBlockRowRangeComparison(Id blockID, Boolean isStatementVisible, Tuple<Boolean, double, double> treeStatementScope)
      {
         lock (this)
         {
            try
            {
               // If several values share the id, the loop below keeps the last one seen; if none
               // does, pos and size stay 0, so end becomes start - 1.
               var dr = m_ladderBlockDataComparison.Values.Where(blockData => blockData.m_id.Equals(blockID));

               double pos = 0;
               int size = 0;
               foreach (var row in dr)
               {
                  pos = row.m_pos;
                  size = row.m_rowSize;
               }

               // Earlier means a smaller m_pos, not an earlier place in the dictionary, so the
               // enumeration order of Values does not change the sum.
               var dataRow = m_ladderBlockDataComparison.Values.Where(blockData => blockData.m_pos < pos);

               int rowSize = 0;

               Tuple<bool, double, double> scope = new Tuple<bool, double, double>(false, 0, 0);

               foreach (var row in dataRow)
               {
                  // Only rows that IsMatchWhereCondition accepts with visibility true and a
                  // (false, 0, 0) scope count toward the offset.
                  if (IsMatchWhereCondition(row, true, scope))
                  {
                     rowSize += row.m_rowSize;
                  }
               }
               // Example: earlier matching blocks of 3 and 4 rows and a target block of 2 rows
               // give start 7 and end 8.
               int start = rowSize;
               int end = start + size - 1;
               return System.Tuple.Create(start, end);
            }
            catch (OutOfMemoryException)
            {
               // Out-of-memory keeps its own code; every other failure, including a
               // LadderStorageException raised by a callee, becomes UnexpectedException.
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.OutOfMemory
               };
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
         }
      }

      /// <summary>
      /// Builds a block-type filter from BlockSelectionType flags, such as " ( blocktype=a or
      /// blocktype=b )". ALL gives an empty string, so no filter is applied.
      /// </summary>
      private string SetConditionForGetBlockId(int totalBlockType)
      {
         string condition = string.Empty;
         // The int is cast to the flags enum so each BlockSelectionType bit can be tested and
         // cleared below.
         Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockSelectionType selectBlockType =
            (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockSelectionType)totalBlockType;

         if (BlockSelectionType.ALL == selectBlockType)
         {
            condition = string.Empty;
         }
         else
         {
            condition = " (";

            // block type CIRCUIT
            if ((((int)selectBlockType) & (int)(BlockSelectionType.CIRCUIT)) != 0)
            {
               // ToTarget is applied to the column name and the BlockType is written as its
               // integer value, so each term compares the column with a number.
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.CIRCUIT).ToString();
               // The check is against the flags still left, not the original value, so " or" is
               // added only while another flag remains; e.g. CIRCUIT|FB gives " ( X=c or X=f )",
               // with X the target column text and c, f the BlockType numbers.
               if (BlockSelectionType.CIRCUIT != selectBlockType)
               {
                  condition += " or";
               }
               // Clearing the handled flag lets the equality check of the last remaining type
               // succeed, which is what drops its trailing " or".
               selectBlockType = selectBlockType & (~Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.BlockSelectionType.CIRCUIT);
            }

            // block type STATEMENT
            if ((((int)selectBlockType) & (int)(BlockSelectionType.STATEMENT)) != 0)
            {
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.STATEMENT).ToString();
               if (BlockSelectionType.STATEMENT != selectBlockType)
               {
                  condition += " or";
               }
               selectBlockType = selectBlockType & (~BlockSelectionType.STATEMENT);
            }

            // block type SEC_STATEMENT
            if ((((int)selectBlockType) & (int)(BlockSelectionType.SEC_STATEMENT)) != 0)
            {
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.SEC_STATEMENT).ToString();
               if (BlockSelectionType.SEC_STATEMENT != selectBlockType)
               {
                  condition += " or";
               }
               selectBlockType = selectBlockType & (~BlockSelectionType.SEC_STATEMENT);
            }

            // block type NOP
            if ((((int)selectBlockType) & (int)(BlockSelectionType.NOP)) != 0)
            {
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.NOP).ToString();
               if (BlockSelectionType.NOP != selectBlockType)
               {
                  condition += " or";
               }
               selectBlockType = selectBlockType & (~BlockSelectionType.NOP);
            }

            // block type FB
            if ((((int)selectBlockType) & (int)(BlockSelectionType.FB)) != 0)
            {
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.FB).ToString();
               if (BlockSelectionType.FB != selectBlockType)
               {
                  condition += " or";
               }
               selectBlockType = selectBlockType & (~BlockSelectionType.FB);
            }

            // block type END
            if ((((int)selectBlockType) & (int)(BlockSelectionType.END)) != 0)
            {
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.END).ToString();
               if (BlockSelectionType.END != selectBlockType)
               {
                  condition += " or";
               }
               selectBlockType = selectBlockType & (~BlockSelectionType.END);
            }

            // block type FUN
            if ((((int)selectBlockType) & (int)(BlockSelectionType.FUN)) != 0)
            {
               // FUN is checked last and never adds " or". If only flags outside
               // this list remain after an earlier term, the condition ends in a dangling " or".
               condition += " " + OrderedBlockStorage.ToTarget(LadderStorage.BlockTypeColumn) + "=" + Convert.ToInt32(BlockType.FUN).ToString();
               selectBlockType = selectBlockType & (~BlockSelectionType.FUN);
            }

            // Closes the " (" opened above; if no listed flag is set and the value is not ALL, the
            // result is " ( )".
            condition += " )";
         }

         return condition;
      }

      public List<LadderBlock> GetBlocksInUseTheLabelId(HashSet<LabelId> labelIds, Boolean mixInUndefinedLabel)
      {
         lock (this)
         {
            if (labelIds == null || labelIds.Count <= 0)
            {
               return new List<LadderBlock>();
            }

            // Each LabelId is converted to its string form with a translator over
            // m_TranslatorContext.
            IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);

            List<string> transedIds = new List<string>();
            foreach (var labelId in labelIds)
            {
               transedIds.Add(translator.Translate(labelId));
            }

            HashSet<LadderBlock> ladderBlocks = new HashSet<LadderBlock>();

            // A TableDef is built from m_tableDef and an ID column named by NopTmpId is inserted
            // at its front; columnList joins the names in that same order.
            BlockStorage.TableDef columns = new BlockStorage.TableDef(m_tableDef);
            columns.Cols.Insert(0, new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
            // No WHERE clause is added here, so every row is read; the translated ids and the flag
            // are handed to the three-argument ConvertBlockToLadderStorageList instead.
            var columnList = string.Join(",", columns.Cols.ConvertAll(e => e.ColName)) + " FROM " + columns.TableName;

            foreach (var ladderBlock in ConvertBlockToLadderStorageList(m_orderedBlockStorage.SelectRaw(
               columns,
               columnList), transedIds, mixInUndefinedLabel))
            {
               // Results pass through a HashSet, so blocks equal under LadderBlock's equality are
               // returned once, in the set's order rather than storage order.
               ladderBlocks.Add(ladderBlock);
            }

            return ladderBlocks.ToList();
         }
      }

      public List<LadderBlock> GetBlocksInUseTheLabelTraceabilityId(HashSet<LabelTraceabilityId> labelTraceabilityIds, Boolean mixInUndefinedLabel)
      {
         lock (this)
         {
            if (labelTraceabilityIds == null || labelTraceabilityIds.Count <= 0)
            {
               return new List<LadderBlock>();
            }

            IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);

            List<string> transedIds = new List<string>();
            foreach (var labelId in labelTraceabilityIds)
            {
               transedIds.Add(translator.Translate(labelId));
            }

            // Delegates to the private string overload, which filters in SQL rather than reading
            // the whole table; it runs while this lock is held.
            return GetBlocksInUseTheLabelId(transedIds, mixInUndefinedLabel);
         }
      }

      /// <summary>
      /// Runs one query per batch of SearchTraceabilityIdSize translated ids and merges all batches
      /// into one set. Example: with a batch size of 100, 250 ids give queries for ids 0–99,
      /// 100–199 and 200–249. Empty input runs no query and returns an empty list.
      /// </summary>
      private List<LadderBlock> GetBlocksInUseTheLabelId(List<string> transedIds, Boolean mixInUndefinedLabel)
      {
         HashSet<LadderBlock> ladderBlocks = new HashSet<LadderBlock>();

         //.NETフレームワークの仕様でListもしくは配列のサイズは0x7FEFFFFF以下なので、
         //SearchTraceabilityIdSizeずつに分けてラベルIDを検索する
         for (int iTransedIds = 0; iTransedIds < transedIds.Count; iTransedIds += SearchTraceabilityIdSize)
         {
            List<string> conditions = new List<string>();
            for (int iPartialTransedIdsIndex = iTransedIds;
                 iPartialTransedIdsIndex < transedIds.Count && iPartialTransedIdsIndex < iTransedIds + SearchTraceabilityIdSize;
                 iPartialTransedIdsIndex++)
            {
               // Each id matches data containing the id followed by a colon; single quotes are
               // doubled to keep the SQL literal closed, and a null id becomes an empty string,
               // giving the pattern '%:%'.
               conditions.Add(string.Format("data LIKE '%{0}:%' ",
                                 (transedIds[iPartialTransedIdsIndex] ?? string.Empty).Replace("'", "''")));
            }
            if (mixInUndefinedLabel)
            {
               // The undefined-label term is added to every batch; blocks returned by more than
               // one batch are absorbed by the set.
               conditions.Add(" data LIKE '%ul{n=%' ");
            }

            BlockStorage.TableDef columns = new BlockStorage.TableDef(m_tableDef);
            columns.Cols.Insert(0, new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
            // All terms of a batch are joined with OR, so a row matching any one id in the batch
            // is returned.
            var columnList = string.Join(",", columns.Cols.ConvertAll(e => e.ColName)) + string.Format(" FROM " + columns.TableName + " WHERE {0}", string.Join(" OR ", conditions));

            foreach (var ladderBlock in ConvertBlockToLadderStorageList(m_orderedBlockStorage.SelectRaw(
               columns,
               columnList)))
            {
               ladderBlocks.Add(ladderBlock);
            }
         }

         return ladderBlocks.ToList();
      }

      public List<LadderBlock> GetBlocksInUseTheLabelIdInMemory(HashSet<LabelId> labelIds, Boolean mixInUndefinedLabel)
      {
         // Translates ids the same way as the SQL path but filters blocks in memory, and takes no
         // lock.
         IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);

         List<string> transedIds = new List<string>();
         foreach (var labelId in labelIds)
         {
            transedIds.Add(translator.Translate(labelId));
         }

         List<LadderBlock> ladderBlocks = GetBlocksInUseTheLabelIdInMemory(transedIds, mixInUndefinedLabel);

         return ladderBlocks;
      }

      public List<LadderBlock> GetBlocksInUseTheLabelTraceabilityIdInMemory(HashSet<LabelTraceabilityId> labelTraceabilityIds, Boolean mixInUndefinedLabel, Boolean onlyLabelId)
      {
         if (labelTraceabilityIds == null || labelTraceabilityIds.Count <= 0)
         {
            return new List<LadderBlock>();
         }

         // The onlyLabelId flag selects between prefix matching on all rows and whole-id matching.
         IdToStringTranslator translator = new IdToStringTranslator(m_TranslatorContext);

         List<string> transedIds = new List<string>();
         foreach (var labelId in labelTraceabilityIds)
         {
            transedIds.Add(translator.Translate(labelId));
         }

         // ラベルIDトレーサビリティID　→　ラベルIDのみ
         if (onlyLabelId)
         {
            // 全ラベルタグ配置行情報を抽出する
            return GetBlocksInUseTheLabelIdAllRowsInMemory(transedIds, mixInUndefinedLabel);
         }
         else
         {
            List<LadderBlock> ladderBlocks = GetBlocksInUseTheLabelIdInMemory(transedIds, mixInUndefinedLabel);

            return ladderBlocks;
         }
      }

      /// <summary>
      /// Matches on the id up to and including its last '/', so every id sharing that prefix
      /// counts: for "a/b/c" the test is Contains("a/b/"). An id with no '/' gives an empty prefix,
      /// which any Data contains.
      /// </summary>
      private List<LadderBlock> GetBlocksInUseTheLabelIdAllRowsInMemory(List<string> transedIds, Boolean mixInUndefinedLabel)
      {
         // Reads blocks from index 0 up to the current count of m_ladderBlockData via
         // GetAllBlockItemList.
         int iRange = this.m_ladderBlockData.Count;
         return GetAllBlockItemList(0, iRange)
                              .Where(ladderblock =>
                              {
                                 // Undefined-label blocks are included on request: Data holding
                                 // "ul{n=", or holding ":fbcs{" without any ":_lid/". These are
                                 // the same two tests IsUsedUndefinedLabel runs in SQL.
                                 return
                                       ((mixInUndefinedLabel && ladderblock.Data.Contains("ul{n=")) ||
                                       (mixInUndefinedLabel && ladderblock.Data.Contains(":fbcs{") && !ladderblock.Data.Contains(":_lid/")) ||
                                       transedIds.Where(id => ladderblock.Data.Contains(id.Substring(0, id.LastIndexOf("/") + 1))).Any());
                              })
                              .ToList();
      }

      /// <summary>
      /// Same filter as the all-rows variant, except an id matches only when the whole id is
      /// followed by ':' in Data, mirroring the SQL pattern of the string overload.
      /// </summary>
      private List<LadderBlock> GetBlocksInUseTheLabelIdInMemory(List<string> transedIds, Boolean mixInUndefinedLabel)
      {
         int iRange = this.m_ladderBlockData.Count;
         return GetAllBlockItemList(0, iRange)
                              .Where(ladderblock =>
                              {
                                 return
                                       ((mixInUndefinedLabel && ladderblock.Data.Contains("ul{n=")) ||
                                       (mixInUndefinedLabel && ladderblock.Data.Contains(":fbcs{") && !ladderblock.Data.Contains(":_lid/")) ||
                                       transedIds.Where(id => ladderblock.Data.Contains(id + ":")).Any());
                              })
                              .ToList();
      }

      public List<LadderBlock> GetBlocksInUseTheElementId(HashSet<UInt64> elementIds)
      {
         lock (this)
         {
            if (elementIds == null || elementIds.Count <= 0)
            {
               return new List<LadderBlock>();
            }

            List<string> conditions = new List<string>();
            foreach (var elementId in elementIds)
            {
               // Each element id yields two patterns, "l{id=_lid/<n>/" and ":_lid/<n>/"; the
               // doubled brace in the format string produces a single '{'. Example: 42 gives data
               // LIKE '%l{id=_lid/42/%' OR data LIKE '%:_lid/42/%'.
               conditions.Add(string.Format("data LIKE '%{0}%' ",
                  string.Format("l{{id=_lid/{0}/", elementId.ToString())
               ));
               conditions.Add(string.Format("data LIKE '%{0}%'",
                  string.Format(":_lid/{0}/", elementId.ToString())
               ));
            }

            BlockStorage.TableDef columns = new BlockStorage.TableDef(m_tableDef);
            columns.Cols.Insert(0, new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
            // All element ids go into a single query, unlike the batched label search.
            var columnList = string.Join(",", columns.Cols.ConvertAll(e => e.ColName)) + string.Format(" FROM " + columns.TableName + " WHERE {0}", string.Join(" OR ", conditions));

            return ConvertBlockToLadderStorageList(m_orderedBlockStorage.SelectRaw(
               columns,
               columnList
               ));
         }
      }

      public List<LadderBlock> GetBlocksInUseFunctionName(String functionName)
      {
         lock (this)
         {
            if (string.IsNullOrEmpty(functionName))
            {
               return new List<LadderBlock>();
            }

            //_ -> $_ に変換 $を前の'\'に変換したいがunknown escape sequence "\$" となるので $を$のまま定義した。
            String repName = functionName;
            // Prefixing '_' with '$' and declaring ESCAPE '$' makes '_' match literally instead of
            // as the LIKE single-character wildcard; e.g. MY_FUNC becomes data LIKE '%:MY$_FUNC:%'
            // ESCAPE '$'.
            repName = repName.Replace("_", "$_");
            // Quotes are doubled after the underscore step; the two replacements touch different
            // characters, so their order does not matter.
            repName = repName.Replace("'", "''");

            string conditions = string.Format("data LIKE '%:{0}:%'", repName);
            conditions += " ESCAPE '$' ";

            BlockStorage.TableDef columns = new BlockStorage.TableDef(m_tableDef);
            columns.Cols.Insert(0, new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
            // Joining a one-element array leaves the single condition unchanged.
            var columnList = string.Join(",", columns.Cols.ConvertAll(e => e.ColName)) + string.Format(" FROM " + columns.TableName + " WHERE {0}",
               string.Join(" OR ", new string[] { conditions })
               );

            return ConvertBlockToLadderStorageList(m_orderedBlockStorage.SelectRaw(
               columns,
               columnList
               ));
         }
      }

      public double GetRenumberPos()
      {
         // m_renumberPos is plain state read and written by these three accessors; ResetNumberPos
         // puts it back to DefaultRenumberPos.
         return m_renumberPos;
      }

      public void ResetNumberPos()
      {
         m_renumberPos = DefaultRenumberPos;
      }

      public void SetNumberPos(double pos)
      {
         m_renumberPos = pos;
      }

      /// <summary>
      /// 無所属のラベルが使われているかチェックする
      /// </summary>
      /// <returns>true:無所属のラベルが使われている</returns>
      public bool IsUsedUndefinedLabel()
      {
         bool returnFlag = false;

         BlockStorage.TableDef columns = new BlockStorage.TableDef(m_tableDef);
         columns.Cols.Insert(0, new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));
         // LIMIT 1 stops the query at the first matching row, since only existence matters.
         var columnList = string.Join(",", columns.Cols.ConvertAll(e => e.ColName)) +
            " FROM " + columns.TableName +
            " WHERE (data LIKE '%ul{n=%') OR (data LIKE '%:fbcs{%' AND data NOT LIKE '%:_lid/%') LIMIT 1";
         List<LadderBlock> ladderBlocks = ConvertBlockToLadderStorageList(m_orderedBlockStorage.SelectRaw(columns, columnList));

         // A null result from the conversion is treated the same as no match.
         if (ladderBlocks != null && 0 < ladderBlocks.Count)
         {
            returnFlag = true;
         }
         return returnFlag;
      }

      //----------------- Begin 再配置周り --------------------

      private double GetNewPosition(Id blockID, out Boolean renumberPosition, int posIncr, int iContinueCount, bool bFirstInContinuePaste, bool bSectionStatementPaste)
      {
         // Computes a position for a block placed at blockID's index, between the previous block's
         // position and the current one's, floored to six decimals. When the gap is too small,
         // RenumberPosition is called and renumberPosition is set to true.
         try
         {
            renumberPosition = false;

            int index = 0;
            int size = 0;

            index = GetBlockIndex(blockID);
            size = GetBlockCount("");

            // With an empty store only index 0 is accepted; otherwise the index must name an
            // existing block.
            if (index != 0 && index >= size)
               throw new LadderStorageException { Code = LadderStorageException.ErrorCode.IllegalArgument };

            double prevPos = 0;
            // With an empty store the gap runs from 0 to twice m_maxPosition; at index 0 with
            // blocks present, prevPos stays 0.
            double nextPos = m_maxPosition * 2;

            int prevIndex = index - 1;

            if (size != 0)
            {
               if (index > 0)
               {
                  prevPos = GetLadderBlockPosByIndex(prevIndex);
               }
               nextPos = GetLadderBlockPosByIndex(index);
            }

            double insertPos = 0.0d;
            // Example with prevPos 2048 and nextPos 4096: a section paste with posIncr 4 gives
            // 2048 + 2048 / 4 = 2560, counted up from the previous block.
            if (bSectionStatementPaste && 0 < posIncr)
            {
               //全体貼り付け時の挿入位置にはなしに他の文が挿入されることはない。
               //全体貼り付け時の位置増加は1.0ではない。
               insertPos = prevPos + (nextPos - prevPos) / posIncr;
            }
            else if (0 >= posIncr)
            {
               // A non-positive posIncr takes the midpoint, 3072 in the example, and avoids
               // dividing by zero or a negative step.
               insertPos = (prevPos + nextPos) / 2.0d;
            }
            else if (1 < iContinueCount)
            {
               if (bFirstInContinuePaste)
               {
                  // The first block of a continuous paste leaves room for all of them: with 3
                  // blocks and posIncr 2, startIncr = 2048 / (3 * 1 + 1) = 512 and insertPos =
                  // 4096 - 512 * 3 = 2560.
                  double startIncr = (nextPos - prevPos) / (iContinueCount * (posIncr - 1) + 1);
                  insertPos = nextPos - (startIncr * ((iContinueCount - 1) * (posIncr - 1) + 1));
               }
               else
               {
                  // Later blocks of a continuous paste, like single inserts below, sit 1/posIncr
                  // of the gap below nextPos: posIncr 2 gives 4096 - 1024 = 3072.
                  insertPos = nextPos - (nextPos - prevPos) / posIncr;
               }
            }
            else
            {
               insertPos = nextPos - (nextPos - prevPos) / posIncr;
            }

            // ポジション計算
            int decRound = 6; //小数点6桁までにしかならない！
            double keta = System.Math.Pow(10, decRound);
            // Flooring to six decimals turns 2560.12345678 into 2560.123456; inserfPosKeta is that
            // smallest step, 0.000001.
            insertPos = System.Math.Floor(insertPos * keta) / keta;

            double inserfPosKeta = 1 / keta;

            // The integer parts of prevPos, insertPos and nextPos are compared; sharing one with a
            // neighbour forces renumbering. Example: prevPos 5, nextPos 6 and insertPos 5.5 all
            // truncate so that 5 equals 5.
            var _nextPos = System.Math.Truncate(prevPos); //小数点以下切り捨て
            var _insertPos = System.Math.Truncate(insertPos); //小数点以下切り捨て
            var _prevPos = System.Math.Truncate(nextPos); //小数点以下切り捨て

            bool isRenumber = false;

            // 処理対象ポジションの整数部分が前後のポジションと同一の場合、リナンバーポジションへ
            if (_nextPos == _insertPos || _insertPos == _prevPos)
            {
               isRenumber = true;
            }

            // リナンバーは (nextPos - insertPos) <= (1/10の6乗) または (prevPos - insertPos) >= 0
            if ((nextPos - insertPos) <= inserfPosKeta ||
               (prevPos - insertPos) >= 0)
            {
               renumberPosition = true;
               double addValue = m_addValue;
               RenumberPosition(nextPos, addValue);
               // RenumberPosition receives nextPos and m_addValue; the returned slot is the
               // midpoint of 2048 * index and 2048 * (index + 1) in integer arithmetic, e.g. index
               // 3 gives (8192 + 6144) / 2 = 7168.
               insertPos = (2048 * (index + 1) + 2048 * index) / 2;
            }
            else if (isRenumber == true)
            {
               renumberPosition = true;
               double addValue = m_addValue;
               RenumberPosition(nextPos, addValue);
               // Same renumber step as above, reached when only the integer-part check fired.
               insertPos = (2048 * (index + 1) + 2048 * index) / 2;
            }

            return insertPos;
         }
         catch (LadderStorageException lse)
         {
            // LadderStorageExceptions, such as the IllegalArgument above, are rethrown here so the
            // final catch does not turn them into UnexpectedException.
            throw lse;
         }
         catch (OutOfMemoryException)
         {
            throw new LadderStorageException
            {
               Code = LadderStorageException.ErrorCode.OutOfMemory
            };
         }
         catch
         {
            throw new LadderStorageException
            {
               Code = LadderStorageException.ErrorCode.UnexpectedException
            };
         }
      }

      //----------------- End 再配置周り --------------------

      //----------------- Begin 折りたたみ周り --------------------

      public void InsertFoldBlock(Id foldBlockId)
      {
         lock (this)
         {
            try
            {
               // The flag stays set only while Insert runs and is cleared in finally even when it
               // throws; every failure, out-of-memory included, is reported as
               // UnexpectedException.
               m_DisalbeOnStraogeAfterEvent = true;

               Insert(m_foldCellTable, new BlockStorage.Block(foldBlockId), true);
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
            finally
            {
               m_DisalbeOnStraogeAfterEvent = false;
            }
         }
      }

      public void DeleteFoldBlock(Id unfoldBlockId)
      {
         lock (this)
         {
            try
            {
               m_DisalbeOnStraogeAfterEvent = true;

               // Removes the row keyed by unfoldBlockId from m_foldCellTable with the same flag
               // handling as InsertFoldBlock.
               Delete(m_foldCellTable, unfoldBlockId);
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
            finally
            {
               m_DisalbeOnStraogeAfterEvent = false;
            }
         }
      }

      public Id[] GetAllFoldBlock()
      {
         lock (this)
         {
            List<Id> retlist = null;
            try
            {
               retlist = new List<Id>();

               // The definition gets only an ID column and the raw query selects only id, so each
               // returned row's first item carries the block id.
               BlockStorage.TableDef blockTableDef = new BlockStorage.TableDef(m_foldBlockTable);
               blockTableDef.Cols.Add(new BlockStorage.TableDef.ItemDef(NopTmpId, "ID"));

               string column = "id" +
                               " from " +
                               m_foldBlockTable;

               foreach (BlockStorage.Block.BlockItems foldItemId in (SelectRaw(blockTableDef, column) as List<BlockStorage.Block.BlockItems>))
               {
                  // The cast uses as; if SelectRaw's result or an item is of another type, the
                  // exception that follows is reported as UnexpectedException.
                  var foldBlockId = foldItemId.Items.First() as BlockStorage.Block.IdBlockItem;
                  retlist.Add(foldBlockId.Value);
               }

               return retlist.ToArray();
            }
            catch (OutOfMemoryException)
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.OutOfMemory
               };
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
         }
      }
      //----------------- End 折りたたみ周り --------------------

      /// <summary>
      /// ラダーブロックは削除時に削除されたブロックを記録する必要があるため、
      /// トリガを作成する。
      /// </summary>
      private void InitializeTriggerDef()
      {
         // With one element in blockTypes, String.Join returns just that number and never uses the
         // separator, so the condition reads "OLD.blocktype <> " followed by the AllBlock value.
         int[] blockTypes = new int[] { (int)BlockType.AllBlock };

         // The trigger fires before each deleted row of m_tableDef that passes this condition and
         // copies the row's id into m_deletedBlockTableDef, which the ClearDeletedBlocks methods
         // empty.
         String condition = "OLD.blocktype <> "
                            + String.Join<int>("OLD.blocktype <> AND ", blockTypes);

         // 記録用テーブルに登録するアクション
         var actions = new List<String>
         {
            " INSERT INTO "
            + m_deletedBlockTableDef.TableName
            + "(id) VALUES(OLD.id);"
         };

         // トリガ作成
         this.m_LadderBlockDeleteTriggerDef = new BlockStorage.TriggerDef(
            m_LadderBlockDeleteTriggerName,
            BlockStorage.TriggerDef.TriggerType.Delete,
            BlockStorage.TriggerDef.TriggerTiming.Before,
            BlockStorage.TriggerDef.FireInterval.ForEachRow,
            this.m_tableDef,
            condition,
            actions
         );
      }

      public void ClearDeletedBlocks()
      {
         // Takes the instance lock and maps out-of-memory and all other failures to
         // LadderStorageException codes, like the query methods.
         lock (this)
         {
            try
            {
               // 記録されたブロックIDをクリアする
               DeleteAll(m_deletedBlockTableDef);
            }
            catch (OutOfMemoryException)
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.OutOfMemory
               };
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
         }
      }

      public void ClearDeletedBlocksWithoutAfterChange()
      {
         // Delegates directly; the lock is taken inside ClearDeletedBlocksForPLCRead.
         ClearDeletedBlocksForPLCRead();
      }

      public void ClearDeletedBlocksForPLCRead()
      {
         // Same as ClearDeletedBlocks except that the table is cleared through DeleteAllForPLCRead
         // instead of DeleteAll.
         lock (this)
         {
            try
            {
               // 記録されたブロックIDをクリアする
               DeleteAllForPLCRead(m_deletedBlockTableDef);
            }
            catch (OutOfMemoryException)
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.OutOfMemory
               };
            }
            catch
            {
               throw new LadderStorageException
               {
                  Code = LadderStorageException.ErrorCode.UnexpectedException
               };
            }
         }
      }
   }
}
