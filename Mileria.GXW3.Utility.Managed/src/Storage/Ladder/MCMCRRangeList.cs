/*
 * Keeps one kind of McMcr range list in an ILadderStorage, converting between MCMCRRange objects
 * and McMcrRangeRecord rows. Each instance is bound to one McMcrMngKind and forwards every read,
 * write and delete to the storage with that kind, caching nothing itself. On write, a null start
 * or end position becomes a placeholder tuple (a new GuidId, grid position (-1, -1) and value 0),
 * and a null name or nest becomes an empty string. On read, a third tuple item equal to 0 or an
 * empty string turns back into null. Variables are stored as id strings and restored through a
 * pair of translators built on the same context.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Base;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.ProjectInfo;
using Mileria.GXW3.Domain.Managed.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.DevicePanel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Ladder.CircuitModel;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.Translator.Lang;


namespace Mileria.GXW3.Utility.Managed.Storage.Ladder
{
    /// <summary>
    /// グリッド安全範囲リスト
    /// </summary>
    public class MCMCRRangeList
    {
        /// <summary>変数から識別文字を取得してくれるトランスレータ</summary>
        private VariableToIdStringTranslator v2is;
        /// <summary>識別文字から変数を取得してくれるトランスレータ</summary>
        private IdStringToVariableTranslator is2v;
         /// <summary>ラダーストレージ</summary>
        protected ILadderStorage m_LdStorage;

        /// <summary>リスト種別</summary>
        public McMcrMngKind m_listType;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="listType">リスト種別</param>
        /// <param name="context">変数解決テーブル</param>
        /// <param name="ldStorage">ラダーストレージ</param>
        public MCMCRRangeList(McMcrMngKind listType, TranslatorContext context, ILadderStorage ldStorage)
        {
            // Both translators use the same context so that an id string written by v2is can be
            // turned back into its variable by is2v.
            is2v = new IdStringToVariableTranslator(context);
            v2is = new VariableToIdStringTranslator(context);
            m_listType = listType;
            m_LdStorage = ldStorage;
        }

        /// <summary>
        /// Calc実行前にリストをクリアする。
        /// </summary>
        public void Clear()
        {
            // Removes only the records of this list's kind; lists of other kinds stay as they are.
            m_LdStorage.ClearMcMcrRecords(m_listType);
        }
        /// <summary>
        /// 安全範囲をリストに追加する
        /// </summary>
        /// <param name="range">追加する安全範囲</param>
        public void Add(MCMCRRange range)
        {


            // A new record is made for each call and filled by ConvRangeToRecord before it is
            // inserted.
            McMcrRangeRecord record = new McMcrRangeRecord();

            this.ConvRangeToRecord(range, record);

            
            m_LdStorage.InsertMcMcrRange(m_listType, record);
        }

        /// <summary>
        /// 指定した間違いブロックIDで指定したmcmcr設置区文のみ削除
        /// </summary>
        /// <param name="blockId">間違いブロックID</param>
        public void DeleteByStartPos(Id blockId)
        {
            m_LdStorage.DeleteByStartPos(m_listType, blockId);
        }

        /// <summary>
        /// 指定した間違いブロックIDで指定したmcmcr設置区文のみ削除
        /// </summary>
        /// <param name="blockId">間違いブロックID</param>
        public void DeleteByStartPos(Id blockId, GridPos modelPos)
        {
            // Narrows the delete of the one-argument overload to a given grid position within the
            // block.
            m_LdStorage.DeleteByStartPos(m_listType, blockId, modelPos);
        }

        /// <summary>
        /// 指定した間違いブロックで指定したmcmcr設置解除区間によるmcmcrのみ
        /// 削除</summary>
        /// <param name="blockId">間違いブロックID</param>
        public void DeleteByEndtPos(Id blockId)
        {
            // Forwards to the storage's DeleteByEndPos and differs from the overload below only in
            // that no grid position is given.
            m_LdStorage.DeleteByEndPos(m_listType, blockId);
        }


        /// <summary>
        /// 指定した間違いブロックで指定したmcmcr設置解除区間によるmcmcrのみ
        /// 削除</summary>
        /// <param name="blockId">間違いブロックID</param>
        public void DeleteByEndPos(Id blockId, GridPos modelPos)
        {
            m_LdStorage.DeleteByEndPos(m_listType, blockId, modelPos);
        }


        /// <summary>設定されている安全範囲リストを取得する</summary>
        /// <returns>設定されている安全範囲リスト</returns>
        public List<MCMCRRange> GetList()
        {
            List<MCMCRRange> range = new List<MCMCRRange>();

            // Reads the storage afresh on every call and returns new MCMCRRange objects, so
            // editing them changes nothing stored until Update is called.
            List<McMcrRangeRecord> records = m_LdStorage.GetMcMcrRange(m_listType);

            foreach (McMcrRangeRecord record in records)
            {
                MCMCRRange rangetmp = new MCMCRRange();
                this.ConvRecordToRange(record, rangetmp);
                range.Add(rangetmp);
            }
           
            return range;
        }

        /// <summary>
        /// 指定した安全範囲で更新
        /// </summary>
        /// <param name="range">更新する安全範囲</param>
        public void Update(MCMCRRange range)
        {
             McMcrRangeRecord record = new McMcrRangeRecord();

            // The record takes range.RecordId, so a range obtained from GetList keeps the id of
            // the record it came from.
            this.ConvRangeToRecord(range, record);

            m_LdStorage.UpdateMcMcrRange(m_listType,record);
        }


        public List<MCMCRRange> GetListByBlockID(Id blockId)
        {
            List<MCMCRRange> retVal = new List<MCMCRRange>();

            // Uses the same conversion as GetList but only for the records the storage returns for
            // this block id.
            foreach (McMcrRangeRecord record in m_LdStorage.GetMcMcrRange(m_listType, blockId))
            {
                MCMCRRange rangetmp = new MCMCRRange();
                this.ConvRecordToRange(record, rangetmp);
                retVal.Add(rangetmp);
            }

            return retVal;
        }

         /// <summary>
        /// 他のリストの内容をこのリストにコピーする
        /// </summary>
        /// <param name="srcListType">コピー元のリスト種別</param>
        public void Copy(McMcrMngKind srcListType)
        {
            // Clearing first makes the copy replace this list's contents rather than add to them.
            m_LdStorage.ClearMcMcrRecords(m_listType);

            foreach (McMcrRangeRecord record in m_LdStorage.GetMcMcrRange(srcListType))
            {
                // Records are inserted as they were read, with no conversion through MCMCRRange.
                m_LdStorage.InsertMcMcrRange(m_listType,record);
            }


        }

        /// <summary>
        /// Range構造体をRecordに変換
        /// </summary>
        /// <param name="range"></param>
        /// <param name="record"></param>
        private void ConvRangeToRecord(MCMCRRange range, McMcrRangeRecord record)
        {
            record.RecordId = range.RecordId;

            // A null position is stored as a placeholder with third item 0, which
            // ConvRecordToRange reads back as null.
            if (range.StartPos == null)
            {
                Id nullId = new GuidId();
                record.StartPos = Tuple.Create<Id, GridPos, Double>(nullId, new GridPos(-1, -1), 0);
            }
            else
            {
                record.StartPos = range.StartPos;
            }

            if (range.EndPos == null)
            {
                Id nullId = new GuidId();
                record.EndPos = Tuple.Create<Id, GridPos, Double>(nullId, new GridPos(-1, -1), 0);
            }
            else
            {
                record.EndPos = range.EndPos;
            }

            // A Name that is neither null nor a CircuitElementVariableArg is not assigned, so
            // record.Name keeps whatever the new record holds.
            if (range.Name == null)
            {
                record.Name = "";
            }
            else if (range.Name is CircuitElementVariableArg)
            {
                CircuitElementVariableArg variable = range.Name as CircuitElementVariableArg;
                // Stores the variable as its id string; ConvRecordToRange turns it back with is2v.
                record.Name = v2is.Translate(variable.Variable);
            }

            if (range.Nest == null)
            {
                record.Nest = "";
            }
            else if (range.Nest is CircuitElementVariableArg)
            {
                CircuitElementVariableArg variable = range.Nest as CircuitElementVariableArg;
                record.Nest = v2is.Translate(variable.Variable);
            }
           
        }

        /// <summary>
        /// Record構造体をRangeに変換
        /// </summary>
        /// <param name="record"></param>
        /// <param name="range"></param>
        private void ConvRecordToRange(McMcrRangeRecord record, MCMCRRange range)
        {



            range.RecordId = record.RecordId;


            // Only the third item is checked: any stored position whose value is exactly 0, the
            // placeholder or a real one, is returned as null.
            if (record.StartPos.Item3.CompareTo(0) == 0)
            {
                range.StartPos = null;
            }
            else
            {
                range.StartPos = record.StartPos;
            }


            if (record.EndPos.Item3.CompareTo(0) == 0)
            {
                range.EndPos = null;
            }
            else
            {
                range.EndPos = record.EndPos;
            }



            // An empty string, as written for a null Name, gives back null; any other string is
            // translated to a variable and wrapped again.
            if ("" == record.Name)
            {
                range.Name = null;
            }
            else
            {
                range.Name = new CircuitElementVariableArg(is2v.Translate(record.Name));
            }


            // Same rule as Name: an empty Nest gives null, otherwise the translated variable is
            // wrapped in a new CircuitElementVariableArg.
            if ("" == record.Nest)
            {
                range.Nest = null;
            }
            else
            {
                range.Nest = new CircuitElementVariableArg(is2v.Translate(record.Nest));
            }

          
        }


    }
}
