/*
 * Wraps the McMcrRangeRecord rows that an ILadderStorage keeps under one McMcrMngKind, fixed at
 * construction, and presents them as MCMCRRange objects. Every call passes m_listType to the
 * storage, so all reads and writes are addressed by that kind. Add and Update convert a range into
 * a fresh record before handing it over. GetList and GetListByBlockID turn each returned record
 * into a fresh range. The two private converters store absent positions, names and nests as
 * placeholder values, and the reverse conversion turns those back into null. Copy works on records
 * directly and bypasses both converters.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    /// <summary>
    /// McMcrRangeRecord型リストのラッパークラス
    /// </summary>
    public class MCMCRRangeList
    {
        /// <summary>
        /// プラットホームアダプタ
        /// </summary>
        protected PlatformAdapter m_platformAdapter;

        /// <summary>
        /// LADDER IFバックアップリスト
        /// </summary>
        protected ILadderStorage m_LdStorage;

        /// <summary>
        /// 管理リストの種類
        /// </summary>
        public McMcrMngKind m_listType = McMcrMngKind.Undefined;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="listType">管理リストの種類</param>
        public MCMCRRangeList(McMcrMngKind listType, PlatformAdapter platformAdapter, ILadderStorage ldStorage)
        {
            // No argument is checked here. A null storage fails on the first call that uses it,
            // and a null adapter fails only when a Name or Nest has to be converted.
            m_platformAdapter = platformAdapter;
            m_listType = listType;
            m_LdStorage = ldStorage;
        }

        /// <summary>
        /// Clear
        /// </summary>
        public void Clear()
        {
            m_LdStorage.ClearMcMcrRecords(m_listType);
        }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="range"></param>
        public void Add(MCMCRRange range)
        {
            // The range is copied into a new record before insertion, and the caller's range
            // object is not modified.
            McMcrRangeRecord dd = new McMcrRangeRecord();
            ConvRangeToRecord(range, dd);
            m_LdStorage.InsertMcMcrRange(m_listType, dd);
        }

        /// <summary>
        /// DeleteByStartPos
        /// </summary>
        /// <param name="blockId"></param>
        public void DeleteByStartPos(Id blockId)
        {
            m_LdStorage.DeleteByStartPos(m_listType, blockId);
        }

        /// <summary>
        /// DeleteByStartPos
        /// </summary>
        /// <param name="blockId"></param>
        public void DeleteByStartPos(Id blockId, GridPos modelPos)
        {
            m_LdStorage.DeleteByStartPos(m_listType, blockId, modelPos);
        }

        /// <summary>
        /// DeleteByEndPos
        /// </summary>
        /// <param name="blockId"></param>
        public void DeleteByEndtPos(Id blockId)
        {
            m_LdStorage.DeleteByEndPos(m_listType, blockId);
        }

        /// <summary>
        /// DeleteByEndPos
        /// </summary>
        /// <param name="blockId"></param>
        public void DeleteByEndPos(Id blockId, GridPos modelPos)
        {
            m_LdStorage.DeleteByEndPos(m_listType, blockId, modelPos);
        }

        /// <summary>
        /// GetList
        /// </summary>
        public List<MCMCRRange> GetList()
        {
            List<MCMCRRange> list = new List<MCMCRRange>();
            // One new MCMCRRange is built per record, in the order the storage returns them. If
            // the storage returns no records, the result is an empty list rather than null.
            foreach (McMcrRangeRecord rec in m_LdStorage.GetMcMcrRange(m_listType))
            {
                MCMCRRange range = new MCMCRRange();
                ConvRecordToRange(rec, range);
                list.Add(range);
            }
            return list;
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="range"></param>
        public void Update(MCMCRRange range)
        {
            // Built the same way as in Add. The storage is given the record's RecordId, copied
            // from range.RecordId, to identify which entry to update.
            McMcrRangeRecord dd = new McMcrRangeRecord();
            ConvRangeToRecord(range, dd);
            m_LdStorage.UpdateMcMcrRange(m_listType, dd);
        }

        /// <summary>
        /// GetListByBlockID
        /// </summary>
        /// <param name="blockId"></param>
        public List<MCMCRRange> GetListByBlockID(Id blockId)
        {
            List<MCMCRRange> list = new List<MCMCRRange>();
            foreach (McMcrRangeRecord rec in m_LdStorage.GetMcMcrRange(m_listType, blockId))
            {
                MCMCRRange range = new MCMCRRange();
                ConvRecordToRange(rec, range);
                list.Add(range);
            }
            return list;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="srcListType"></param>
        public void Copy(McMcrMngKind srcListType)
        {
            // The target kind is emptied first, so Copy replaces the list rather than merging into
            // it. Source records are inserted unchanged, keeping their RecordId and their Name and
            // Nest strings.
            m_LdStorage.ClearMcMcrRecords(m_listType);
            foreach (McMcrRangeRecord rec in m_LdStorage.GetMcMcrRange(srcListType))
            {
                m_LdStorage.InsertMcMcrRange(m_listType, rec);
            }
        }

        #region Private Method

        /// <summary>
        /// MCMCRRangeからLDBodyStorageのテーブル型へ変換する
        /// </summary>
        /// <param name="range"></param>
        /// <param name="rcd"></param>
        private void ConvRangeToRecord(MCMCRRange range, McMcrRangeRecord rcd)
        {
            rcd.RecordId = range.RecordId;
            // A missing start position is stored as a tuple of a new GuidId, grid position (-1,
            // -1) and 0. Example: StartPos == null is written as (new GuidId, (-1,-1), 0), and
            // ConvRecordToRange sees the 0 and reads it back as null.
            if (range.StartPos == null)
            {
                GuidId nullId = new GuidId();
                rcd.StartPos = Tuple.Create<Id, GridPos, double>(nullId, new GridPos(-1, -1), 0);
            }
            else
            {
                rcd.StartPos = range.StartPos;
            }
            if (range.EndPos == null)
            {
                GuidId nullId = new GuidId();
                rcd.EndPos = Tuple.Create<Id, GridPos, double>(nullId, new GridPos(-1, -1), 0);
            }
            else
            {
                rcd.EndPos = range.EndPos;
            }
            // A null Name becomes the empty string, and a CircuitElementVariableArg becomes the
            // adapter's id string for its variable. Any other argument type leaves rcd.Name as the
            // new record had it.
            if (range.Name == null)
            {
                rcd.Name = "";
            }
            else if (range.Name is CircuitElementVariableArg)
            {
                CircuitElementVariableArg ceva = range.Name as CircuitElementVariableArg;
                rcd.Name = m_platformAdapter.VariableToIdString(ceva.Variable);
            }
            // Nest follows the same three cases as Name.
            if (range.Nest == null)
            {
                rcd.Nest = "";
            }
            else if (range.Nest is CircuitElementVariableArg)
            {
                CircuitElementVariableArg ceva = range.Nest as CircuitElementVariableArg;
                rcd.Nest = m_platformAdapter.VariableToIdString(ceva.Variable);
            }
        }

        /// <summary>
        /// LDBodyStorageのテーブル型からMCMCRRangeへ変換する
        /// </summary>
        /// <param name="rcd"></param>
        /// <param name="range"></param>
        private void ConvRecordToRange(McMcrRangeRecord rcd, MCMCRRange range)
        {
            range.RecordId = rcd.RecordId;
            // Only the third tuple item decides absence. Any stored position whose Item3 compares
            // equal to 0 comes back as null, whatever its Id and grid position.
            if (0 == rcd.StartPos.Item3.CompareTo(0))
            {
                range.StartPos = null;
            }
            else
            {
                range.StartPos = rcd.StartPos;
            }
            if (0 == rcd.EndPos.Item3.CompareTo(0))
            {
                range.EndPos = null;
            }
            else
            {
                range.EndPos = rcd.EndPos;
            }
            // An empty string means no name. Otherwise the id string is turned back into a
            // variable argument with VariableType.Unknown and cast to CircuitElementArg; the cast
            // throws InvalidCastException if the adapter returns a non-null object of another
            // type.
            if ("" == rcd.Name)
            {
                range.Name = null;
            }
            else
            {
                range.Name = (CircuitElementArg)m_platformAdapter.IdStringToVariableArg(rcd.Name, VariableType.Unknown);
            }
            // Nest is restored by the same rule as Name.
            if ("" == rcd.Nest)
            {
                range.Nest = null;
            }
            else
            {
                range.Nest = (CircuitElementArg)m_platformAdapter.IdStringToVariableArg(rcd.Nest, VariableType.Unknown);
            }
            
        }

        #endregion
    }
}
