// The members of LabelBase whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class LabelBase
    {
        /// <summary>
        /// Reads the stored "Arguments" dictionary, or starts from an empty one when nothing is
        /// stored, and copies it into a new dictionary. It then sets szKey and writes the whole
        /// dictionary back. An existing key is overwritten rather than duplicated. A null szKey
        /// makes the dictionary indexer throw ArgumentNullException before anything is written.
        /// </summary>
        public virtual void AddArguments(string szKey, string szValue)
        {
            var args = new global::System.Collections.Generic.Dictionary<string, string>(GetValue("Arguments", new global::System.Collections.Generic.Dictionary<string, string>()));
            args[szKey] = szValue;
            SetValue("Arguments", args);
        }

        /// <summary>
        /// Each given row is matched to a stored row by RowID, and only its RowNo is copied over.
        /// Given rows with no stored match are skipped silently. Store runs once, after the loop,
        /// so every renumbered row goes back together.
        /// </summary>
        public virtual void ChangeAutoSpaceLineNo(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData)
        {
            // The rows keep the row numbers the editor gave them.
            var rows = Rows;
            foreach (var given in lplstRowData)
            {
                // Find returns the first row with this RowID. If two stored rows shared an id,
                // only the first would be renumbered.
                var row = rows.Find(r => r.RowID == given.RowID);
                if (row != null) row.RowNo = given.RowNo;
            }
            Store(rows);
        }

        /// <summary>
        /// The count and the state list live under two keys built from one base name: "RowCount#0"
        /// and "RowCount#1". The count is overwritten, and is 0 when nothing is stored. The states
        /// are appended to lstsState without clearing it first.
        /// </summary>
        public virtual void CheckRowCount(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ROW_STATE> lstsState, ref int lpRowCount)
        {
            string key = "RowCount";
            lpRowCount = GetValue(key + "#0", default(int));
            foreach (var v in GetValue(key + "#1", new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ROW_STATE>())) lstsState.Add(v);
        }

        /// <summary>
        /// True only when GetRow finds a row with this id. No column or other content of the row is
        /// examined.
        /// </summary>
        public virtual bool ConsistencyCheck(int rowId)
        {
            return GetRow(rowId) != null;
        }

        /// <summary>
        /// Builds a new RelationData tied to this label through its Id. It is returned to the
        /// caller without being written through SetValue or Store.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRelationData CreateRelationData()
        {
            return new RelationData { LabelID = Id };
        }

        /// <summary>
        /// Writes an empty row list only when nothing is stored under RowsKey. Calling it again on
        /// an existing table leaves its rows untouched.
        /// </summary>
        public virtual void CreateTable()
        {
            if (GetValue<object>(RowsKey, null) == null) Store(new global::System.Collections.Generic.List<RowData>());
        }

        /// <summary>
        /// Deleting the label here only means removing all its rows through DeleteAllRows.
        /// </summary>
        public virtual void Delete()
        {
            DeleteAllRows();
        }

        /// <summary>
        /// Writes null under "AdditionalData". This clears every row's entries, including entry 0,
        /// which IsUnit and GetAdditionalData treat as the table's own.
        /// </summary>
        public virtual void DeleteAdditionalData()
        {
            SetValue("AdditionalData", null);
        }

        /// <summary>
        /// Removes the listed row ids from the additional data and writes the remainder back. Ids
        /// that are not present are ignored, because Dictionary.Remove just returns false. Listing
        /// 0 also removes the table's own entry.
        /// </summary>
        public virtual void DeleteAdditionalData(global::System.Collections.Generic.List<int> lstRowID)
        {
            var data = Additional();
            foreach (var id in lstRowID) data.Remove(id);
            SetValue("AdditionalData", data);
        }

        public virtual void DeleteFbInstance(ulong HeaderId)
        {
            // The key carries the header id: HeaderId 12 gives "FbInstance|12". Writing null under
            // it clears only that header's instance.
            string key = "FbInstance|" + HeaderId;
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        public virtual void DeleteRelatedData(int lRowID)
        {
            // The key carries the row id: row 5 gives "RelatedData|5". Only that row's related
            // data is cleared.
            string key = "RelatedData|" + lRowID;
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        public virtual void DeleteUnitLabel(global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string> szMapAdditionalData)
        {
            // The unit's label data is the table's own additional data when it is that unit's.
            var data = Additional();
            global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string> own;
            // Entry 0 is removed only when every pair in szMapAdditionalData is found in it with
            // an equal value. Extra keys in entry 0 do not block the removal. An empty
            // szMapAdditionalData passes the All test, so entry 0 is then removed whenever it
            // exists.
            if (data.TryGetValue(0, out own) && global::System.Linq.Enumerable.All(szMapAdditionalData, kv => { string v; return own.TryGetValue(kv.Key, out v) && v == kv.Value; }))
            {
                data.Remove(0);
                SetValue("AdditionalData", data);
            }
        }

        public virtual void EventAutoFire()
        {
            // The stand-in raises each change's signal as it is stored: no events are held.
        }

        public virtual void EventHold()
        {
            // The stand-in raises each change's signal as it is stored: no events are held.
        }

        public virtual bool ExtendViewPinState
        {
            // The getter's bool is marshalled as a one-byte value (U1) for interop callers. An
            // unset value reads as false.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] get { return GetValue("ExtendViewPinState", default(bool)); }
            set { SetValue("ExtendViewPinState", value); }
        }

        /// <summary>
        /// Looks up only entry 0, the table's own additional data. It returns the requested ids
        /// found there. Ids that are absent are left out instead of mapped to null. When entry 0
        /// does not exist, the result is an empty dictionary, never null.
        /// </summary>
        public virtual global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string> GetAdditionalData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID> lstAdditionalId)
        {
            global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string> own;
            var result = new global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string>();
            if (!Additional().TryGetValue(0, out own)) return result;
            foreach (var id in lstAdditionalId)
            {
                string v;
                // A duplicated id in lstAdditionalId just writes the same value again.
                if (own.TryGetValue(id, out v)) result[id] = v;
            }
            return result;
        }

        /// <summary>
        /// The out list is always a new, non-null list, empty when nothing is stored. The return
        /// value tells "nothing stored" apart from "stored but empty".
        /// </summary>
        public virtual bool GetAllAliasLabelIds(out global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>> aliases)
        {
            string key = "AllAliasLabelIds";
            aliases = new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>>(GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Computed from the rows, not read from a stored value. Each array row contributes its
        /// list of (ArrayNo, ArrayStartNo, ArrayCount) tuples, keyed by RowID. Returns false when
        /// no row is an array, and the map is then empty but not null.
        /// </summary>
        public virtual bool GetArrayInfo(out global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.Tuple<int, long, long>>> arrayInfoMap)
        {
            arrayInfoMap = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<global::System.Tuple<int, long, long>>>();
            foreach (var r in Rows)
            {
                if (!r.IsArray()) continue;
                var arrays = new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IArrayData>();
                r.GetArrayInfo(arrays);
                // ArrayNo is cast to int for the tuple. A later row with the same RowID would
                // replace an earlier row's entry in the map.
                arrayInfoMap[r.RowID] = arrays.ConvertAll(a => global::System.Tuple.Create((int)a.ArrayNo, a.ArrayStartNo, a.ArrayCount));
            }
            return arrayInfoMap.Count > 0;
        }

        /// <summary>
        /// Appends the stored column definitions to lplstColumn without clearing it. Nothing is
        /// added when none are stored.
        /// </summary>
        public virtual void GetColumnDefine(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine> lplstColumn)
        {
            string key = "ColumnDefine";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine>())) lplstColumn.Add(v);
        }

        /// <summary>
        /// Reads the same "ColumnProperty" key that SetColumnProperty writes, and appends the
        /// values to the caller's list.
        /// </summary>
        public virtual void GetColumnProperty(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine> lplstColumn)
        {
            string key = "ColumnProperty";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine>())) lplstColumn.Add(v);
        }

        public virtual void GetElementwiseComment(int lRowID, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST columnId, string szArrayOffset, int bitPosition, global::System.Collections.Generic.Dictionary<global::System.Tuple<string, int>, string> dictComment)
        {
            // The key joins all five arguments with "|". For example, row 5, bit 3 and offset text
            // "x" give "ElementwiseComment|5|<columnId name>|x|3". Each argument combination has
            // its own stored dictionary.
            string key = "ElementwiseComment|" + lRowID + "|" + columnId + "|" + szArrayOffset + "|" + bitPosition;
            // Dictionary.Add throws ArgumentException if dictComment already holds one of the
            // stored keys. The caller should pass a dictionary without those keys.
            foreach (var v in GetValue(key, new global::System.Collections.Generic.Dictionary<global::System.Tuple<string, int>, string>())) dictComment.Add(v.Key, v.Value);
        }

        public virtual void GetElementwiseComment(int lRowID, global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int, int, string, string>> lstComment)
        {
            // Uses only the row id, so "ElementwiseComment|5" is a separate key from the five-part
            // keys of the other overload. The two overloads never see each other's data.
            string key = "ElementwiseComment|" + lRowID;
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int, int, string, string>>())) lstComment.Add(v);
        }

        /// <summary>
        /// Appends the stored row numbers to lstRowNo, which is not cleared first.
        /// </summary>
        public virtual void GetFirstRowNoForContinuousEmpty(global::System.Collections.Generic.List<int> lstRowNo)
        {
            string key = "FirstRowNoForContinuousEmpty";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<int>())) lstRowNo.Add(v);
        }

        /// <summary>
        /// The out dictionary is a new copy of what is stored under "#0", empty when absent. Names
        /// stored under "#1" are added into the caller's LabelNames set, where the HashSet drops
        /// duplicates. The return value reflects "#0" only.
        /// </summary>
        public virtual bool GetGlobalIDsWithSelectedNames(global::System.Collections.Generic.HashSet<string> LabelNames, out global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::System.Tuple<ulong, int>>> GlobalSameNameIds)
        {
            string key = "GlobalIDsWithSelectedNames";
            GlobalSameNameIds = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::System.Tuple<ulong, int>>>(GetValue(key + "#0", new global::System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.List<global::System.Tuple<ulong, int>>>()));
            foreach (var v in GetValue(key + "#1", new global::System.Collections.Generic.HashSet<string>())) LabelNames.Add(v);
            return GetValue<object>(key + "#0", null) != null;
        }

        /// <summary>
        /// The ref list is replaced by a new list, so the caller's original list object is neither
        /// read nor modified.
        /// </summary>
        public virtual bool GetGlobalLabelRecords(ref global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>> records)
        {
            string key = "GlobalLabelRecords";
            records = new global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>>(GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>>()));
            return GetValue<object>(key, null) != null;
        }

        public virtual global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<ulong>> GetLabelIDUsedFb(string fbAfName, string fbBfName)
        {
            // Both names go into the key: "A" and "B" give "LabelIDUsedFb|A|B". The result is a
            // new dictionary, empty when nothing is stored.
            string key = "LabelIDUsedFb|" + fbAfName + "|" + fbBfName;
            var result = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<ulong>>(GetValue(key, new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<ulong>>()));
            return result;
        }

        /// <summary>
        /// Records come from "LabelRecords#0" and replace the ref list. Stored ids from
        /// "LabelRecords#1" are appended into targets. Only "#0" decides the return value.
        /// </summary>
        public virtual bool GetLabelRecords(global::System.Collections.Generic.List<ulong> targets, ref global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>> records)
        {
            string key = "LabelRecords";
            records = new global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>>(GetValue(key + "#0", new global::System.Collections.Generic.List<global::System.Tuple<string, ulong, int>>()));
            foreach (var v in GetValue(key + "#1", new global::System.Collections.Generic.List<ulong>())) targets.Add(v);
            return GetValue<object>(key + "#0", null) != null;
        }

        public virtual bool GetLabelRecords(int iCmtNo, out global::System.Collections.Generic.List<global::System.Tuple<int, int, string, int>> records)
        {
            // Comment number 7 gives "LabelRecords|7". This is a separate key from the "#0" and
            // "#1" keys of the other overload.
            string key = "LabelRecords|" + iCmtNo;
            records = new global::System.Collections.Generic.List<global::System.Tuple<int, int, string, int>>(GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<int, int, string, int>>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Both ref values are overwritten, offset from "MaxBROffset|n#0" and capacity from
        /// "MaxBROffset|n#1". Each reads 0 when unset, whatever the caller passed in.
        /// </summary>
        public virtual void GetMaxBROffset(int lBRNumber, ref long iMaxBROffset, ref long iAllocCapacity)
        {
            string key = "MaxBROffset|" + lBRNumber;
            iMaxBROffset = GetValue(key + "#0", default(long));
            iAllocCapacity = GetValue(key + "#1", default(long));
        }

        /// <summary>
        /// Returns 0 when no maximum is stored. No value is derived from the rows.
        /// </summary>
        public virtual int GetMaximumRowSize()
        {
            string key = "MaximumRowSize";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// Returns 0 when no minimum is stored. It is not checked against GetMaximumRowSize.
        /// </summary>
        public virtual int GetMinimumRowSize()
        {
            string key = "MinimumRowSize";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// Same pattern as GetAllAliasLabelIds: the out list is always a new list, and true means a
        /// value exists under "RelatedSources".
        /// </summary>
        public virtual bool GetRelatedSources(out global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>> sourceLabelRows)
        {
            string key = "RelatedSources";
            sourceLabelRows = new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>>(GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int>>()));
            return GetValue<object>(key, null) != null;
        }

        /// <summary>
        /// Despite lstState being a parameter, it is filled from "RowByState#0", and rows are
        /// appended from "RowByState#1". Neither list is cleared first.
        /// </summary>
        public virtual void GetRowByState(global::System.Collections.Generic.List<int> lstState, global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData)
        {
            string key = "RowByState";
            foreach (var v in GetValue(key + "#0", new global::System.Collections.Generic.List<int>())) lstState.Add(v);
            foreach (var v in GetValue(key + "#1", new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData>())) lplstRowData.Add(v);
        }

        /// <summary>
        /// Appends the stored rows to lplstRowData. The current rows are not filtered here.
        /// </summary>
        public virtual void GetRowDataByGroupStructureDataAndFunctionBlock(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData)
        {
            string key = "RowDataByGroupStructureDataAndFunctionBlock";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData>())) lplstRowData.Add(v);
        }

        /// <summary>
        /// Paired with SetSortColumnID through the key "SortColumnID". It reads 0 when never set.
        /// </summary>
        public virtual int GetSortColumnID()
        {
            string key = "SortColumnID";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// Paired with SetSortDirection. It reads 0 when never set.
        /// </summary>
        public virtual int GetSortDirection()
        {
            string key = "SortDirection";
            var result = GetValue(key, default(int));
            return result;
        }

        public virtual void GetStructTypeRows(ulong StructID, bool IsGlobal, global::System.Collections.Generic.List<global::System.Tuple<ulong, int>> lstValues)
        {
            // The bool appears in the key as "True" or "False": StructID 42, global gives
            // "StructTypeRows|42|True".
            string key = "StructTypeRows|" + StructID + "|" + IsGlobal;
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::System.Tuple<ulong, int>>())) lstValues.Add(v);
        }

        public virtual void GetUncompiledRows(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData)
        {
            // Adds rows only while CompiledFlag is false. Once compiled, the caller's list is left
            // untouched.
            if (!CompiledFlag) GetRowData(lplstRowData);
        }

        /// <summary>
        /// Returns 0 when no percentage is stored. SetViewFontPercentage does not limit the range.
        /// </summary>
        public virtual int GetViewFontPercentage()
        {
            string key = "ViewFontPercentage";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// Reads a stored flag. It is not computed from GetAllAliasLabelIds.
        /// </summary>
        public virtual bool HasAlias()
        {
            string key = "Alias";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// The table-wide flag under "ElementwiseData" is stored apart from the per-row flags. The
        /// two are not derived from each other.
        /// </summary>
        public virtual bool HasElementwiseData()
        {
            string key = "ElementwiseData";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool HasElementwiseData(int lRowID)
        {
            // Row 5 gives "ElementwiseData|5", and false when unset.
            string key = "ElementwiseData|" + lRowID;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void HoldingEventFire()
        {
            // No events were held (see EventHold): nothing to fire.
        }

        public virtual void HoldingEventFire(bool isSkip)
        {
            // No events were held (see EventHold): nothing to fire.
        }

        public virtual void HoldingEventFireForImportLabel(bool bImportCreate)
        {
            // No events were held (see EventHold): nothing to fire.
        }

        /// <summary>
        /// True only when the row exists and its device column text is non-empty. A missing row
        /// counts as unassigned.
        /// </summary>
        public virtual bool IsAssigned(int lRowId)
        {
            var r = GetRow(lRowId);
            return r != null && r.GetStringValue(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MELSEC_DEVICE).Length > 0;
        }

        public virtual bool IsCheckWriteProtection()
        {
            string key = "CheckWriteProtection";
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// The signed id goes into the key as written: -1 gives "PublishableClass|-1".
        /// </summary>
        public virtual bool IsPublishableClass(sbyte ClassId)
        {
            string key = "PublishableClass|" + ClassId;
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool IsPublishableDataType(short TypeId, bool bIsArray)
        {
            // Type 3, not an array, gives "PublishableDataType|3|False". An array type needs its
            // own stored flag.
            string key = "PublishableDataType|" + TypeId + "|" + bIsArray;
            var result = GetValue(key, default(bool));
            return result;
        }

        /// <summary>
        /// A table is a unit exactly when entry 0 exists in its additional data.
        /// UpdateAdditionalData(map) creates that entry, and DeleteUnitLabel or
        /// DeleteAdditionalData can remove it.
        /// </summary>
        public virtual bool IsUnit()
        {
            return Additional().ContainsKey(0);
        }

        /// <summary>
        /// The rows are kept in _savePoints under the given name, not written through SetValue.
        /// Reusing a name replaces the earlier save point. The method always returns true.
        /// </summary>
        public virtual bool MakeSavePoint(string savePtName)
        {
            _savePoints[savePtName] = Rows;
            return true;
        }

        /// <summary>
        /// Counts own rows with no same-id row in the other table or with differing columns, plus
        /// the other table's rows whose id is absent here. Example: own ids {1,2,3}, other {2,3,4},
        /// row 3's columns differ, giving 3 (rows 1, 3 and 4).
        /// </summary>
        public virtual int QuickDiff(ulong dstId)
        {
            // The number of rows that differ from the other label table's (by row id and columns).
            var node = global::Mileria.GXW3.Entity.Native.Database.Get(dstId);
            var other = node == null ? null : global::Mileria.GXW3.Entity.Native.Database.GetValue(node, RowsKey) as global::System.Collections.Generic.List<RowData>;
            var mine = Rows;
            // When dstId has no element or no row list under RowsKey, every own row counts as
            // different.
            if (other == null) return mine.Count;
            int diff = 0;
            foreach (var r in mine)
            {
                var o = other.Find(x => x.RowID == r.RowID);
                if (o == null || !SameColumns(r, o)) diff++;
            }
            foreach (var o in other) if (!mine.Exists(r => r.RowID == o.RowID)) diff++;
            return diff;
        }

        public virtual void ReleaseMemory()
        {
            // The rows are read from the element each time: there is no cache to drop.
        }

        /// <summary>
        /// Returns false when no save point has that name.
        /// </summary>
        public virtual bool ReleaseSavePoint(string savePtName)
        {
            return _savePoints.Remove(savePtName);
        }

        public virtual void RemoveRowCacheForConvert()
        {
            // The rows are read from the element each time: there is no cache to drop.
        }

        public virtual void RemoveSeeRowIDByLabelNameCache()
        {
            // The rows are read from the element each time: there is no cache to drop.
        }

        /// <summary>
        /// An unknown name returns false and changes nothing. A known save point is removed before
        /// its rows are stored, so it can be rolled back only once. The result is Store's.
        /// </summary>
        public virtual bool RollbackSavePoint(string savePtName)
        {
            global::System.Collections.Generic.List<RowData> rows;
            if (!_savePoints.TryGetValue(savePtName, out rows)) return false;
            _savePoints.Remove(savePtName);
            return Store(rows);
        }

        public virtual void SetArgsElementNameTypeToUndefineLabel()
        {
        }

        /// <summary>
        /// A null list writes null and clears the stored properties. Otherwise a copy is stored, so
        /// later changes to the caller's list do not reach it.
        /// </summary>
        public virtual void SetColumnProperty(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine> lplstColumn)
        {
            string key = "ColumnProperty";
            SetValue(key, lplstColumn == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnDefine>(lplstColumn));
        }

        /// <summary>
        /// Stored as given, with no check that the id names an existing column.
        /// </summary>
        public virtual void SetSortColumnID(int newVal)
        {
            string key = "SortColumnID";
            SetValue(key, newVal);
        }

        public virtual void SetSortDirection(int newVal)
        {
            string key = "SortDirection";
            SetValue(key, newVal);
        }

        public virtual void SetViewFontPercentage(int newVal)
        {
            string key = "ViewFontPercentage";
            SetValue(key, newVal);
        }

        /// <summary>
        /// Only checks that every listed row id exists in the current rows. Nothing is written. An
        /// empty list returns true, because TrueForAll holds on no items.
        /// </summary>
        public virtual bool SystemLabelVerUp1to2(global::System.Collections.Generic.List<int> lstRowId)
        {
            // The rows already have the one layout this table keeps; the ones named must exist.
            var rows = Rows;
            return lstRowId.TrueForAll(id => rows.Exists(r => r.RowID == id));
        }

        /// <summary>
        /// Replaces entry 0, the table's own additional data, with a copy of the map rather than
        /// merging into it. Keys missing from the new map are dropped.
        /// </summary>
        public virtual void UpdateAdditionalData(global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string> szMapAdditionalData)
        {
            var data = Additional();
            data[0] = new global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string>(szMapAdditionalData);
            SetValue("AdditionalData", data);
        }

        /// <summary>
        /// Each given row's entry is replaced with a copy. Rows not in the map keep their current
        /// entries.
        /// </summary>
        public virtual void UpdateAdditionalData(global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string>> lpmapAdditionalData)
        {
            var data = Additional();
            foreach (var row in lpmapAdditionalData) data[row.Key] = new global::System.Collections.Generic.Dictionary<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.AddtionalID, string>(row.Value);
            SetValue("AdditionalData", data);
        }

        /// <summary>
        /// A null list clears the stored data. Otherwise a copy is stored.
        /// </summary>
        public virtual void UpdateDeviceAssignData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDeviceAssign> lplstDeviceAssignData)
        {
            string key = "DeviceAssignData";
            SetValue(key, lplstDeviceAssignData == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IDeviceAssign>(lplstDeviceAssignData));
        }

        /// <summary>
        /// Writes the whole list under the bare key "ElementwiseCommentList", separate from the
        /// "#0" to "#5" keys of the six-part overload.
        /// </summary>
        public virtual void UpdateElementwiseCommentList(global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int, int, string, string>> lstComment)
        {
            string key = "ElementwiseCommentList";
            SetValue(key, lstComment == null ? null : new global::System.Collections.Generic.List<global::System.Tuple<ulong, int, int, int, string, string>>(lstComment));
        }

        /// <summary>
        /// All six parts are written, each under its own "#n" key, before the results are combined.
        /// A failed write does not stop the ones after it. True only when all six succeed.
        /// </summary>
        public virtual bool UpdateElementwiseCommentList(ulong labelId, int lRowID, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST columnId, string szArrayOffSet, int szBitPos, string szComment)
        {
            string key = "ElementwiseCommentList";
            bool ok0 = SetValue(key + "#0", labelId);
            bool ok1 = SetValue(key + "#1", lRowID);
            bool ok2 = SetValue(key + "#2", columnId);
            bool ok3 = SetValue(key + "#3", szArrayOffSet);
            bool ok4 = SetValue(key + "#4", szBitPos);
            bool ok5 = SetValue(key + "#5", szComment);
            return ok0 && ok1 && ok2 && ok3 && ok4 && ok5;
        }

        public virtual void UpdateRelationData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRelationData> lplstRelationData)
        {
            string key = "RelationData";
            SetValue(key, lplstRelationData == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRelationData>(lplstRelationData));
        }

        /// <summary>
        /// The two maps go under "#0" and "#1", and each is copied or cleared on its own when null.
        /// </summary>
        public virtual void UpdateRelationDataTables(global::System.Collections.Generic.Dictionary<string, ulong> fbMap, global::System.Collections.Generic.Dictionary<string, ulong> sdtMap)
        {
            string key = "RelationDataTables";
            bool ok0 = SetValue(key + "#0", fbMap == null ? null : new global::System.Collections.Generic.Dictionary<string, ulong>(fbMap));
            bool ok1 = SetValue(key + "#1", sdtMap == null ? null : new global::System.Collections.Generic.Dictionary<string, ulong>(sdtMap));
        }

        /// <summary>
        /// Always returns true without writing anything.
        /// </summary>
        public virtual bool UpdateRowDataCache()
        {
            string key = "RowDataCache";
            return true;
        }

        /// <summary>
        /// A null list clears the stored column data. Otherwise a copy is stored.
        /// </summary>
        public virtual void UpdateSystemLabelColumnData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnData> lplstColumnData)
        {
            string key = "SystemLabelColumnData";
            SetValue(key, lplstColumnData == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnData>(lplstColumnData));
        }

        /// <summary>
        /// The four values are written one by one under "UnitElementID#0" to "#3". Earlier writes
        /// stay in place even if a later one fails.
        /// </summary>
        public virtual void UpdateUnitElementID(string szUnitName, ulong eOldUnitElementId, ulong eNewUnitElementId, string szVersion)
        {
            string key = "UnitElementID";
            bool ok0 = SetValue(key + "#0", szUnitName);
            bool ok1 = SetValue(key + "#1", eOldUnitElementId);
            bool ok2 = SetValue(key + "#2", eNewUnitElementId);
            bool ok3 = SetValue(key + "#3", szVersion);
        }
    }
}
