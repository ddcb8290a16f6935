// The members of IntelliUnitModule whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class IntelliUnitModule
    {
        public virtual int CloseDatabase()
        {
            // Only records the flag, and always returns 0.
            SetValue("DatabaseOpen", false);
            return 0;
        }

        public virtual int DeleteBlankData(string szTableName)
        {
            // The key includes the table name, so each table's blank data is cleared separately.
            string key = "BlankData|" + szTableName;
            bool had = GetValue<object>(key, null) != null;
            // Writing null clears the stored value for this table.
            SetValue(key, null);
            return default(int);
        }

        public virtual int DeleteSelectData(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            var rows = Data();
            // Every row that Same matches against the key is removed, and the result is 0 even
            // when nothing matched.
            rows.RemoveAll(d => Same(d.stDataKey, stIntelliDataKey));
            SetValue("SelectData", rows);
            return 0;
        }

        public virtual int DeleteSelectRangeData(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            var rows = RangeData();
            rows.RemoveAll(d => Same(d.stDataKey, stIntelliDataKey));
            // Writes back the whole remaining range list under "SelectRangeData".
            SetValue("SelectRangeData", rows);
            return 0;
        }

        public virtual void FireEvent_UpdateOtherParameterView(bool bRedraw)
        {
            // A changed value raises the element's Updated signal for the other parameter views.
            SetValue("UpdateOtherParameterView", GetValue("UpdateOtherParameterView", 0) + 1);
        }

        /// <summary>
        /// The return code and the two counts are stored under "#0", "#1" and "#2". Unset values
        /// read as 0.
        /// </summary>
        public virtual int GetAutoRefParamBlockCount(ref uint ulToCpuParamBlockCount, ref uint ulFromCpuParamBlockCount)
        {
            string key = "AutoRefParamBlockCount";
            var result = GetValue(key + "#0", default(int));
            ulToCpuParamBlockCount = GetValue(key + "#1", default(uint));
            ulFromCpuParamBlockCount = GetValue(key + "#2", default(uint));
            return result;
        }

        public virtual string GetDbName()
        {
            string key = "DbName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetDbPath()
        {
            string key = "DbPath";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Both names form the key, so table "T" with label "L" uses "FixedLabelingData|T|L". An
        /// unset entry yields an empty string.
        /// </summary>
        public virtual string GetFixedLabelingData(string szTableName, string szLabelName)
        {
            string key = "FixedLabelingData|" + szTableName + "|" + szLabelName;
            var result = GetValue(key, "");
            return result;
        }

        public virtual global::System.Collections.Generic.List<string> GetMethodTypeListForBasicParamter()
        {
            string key = "MethodTypeListForBasicParamter";
            // Returns a copy, or an empty list when nothing is stored.
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        public virtual global::System.Collections.Generic.List<string> GetMethodTypeListForExtendParamter()
        {
            string key = "MethodTypeListForExtendParamter";
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        public virtual int GetParamBlockCount(string szMethodType, ref uint ulParamBlockCount)
        {
            string key = "ParamBlockCount|" + szMethodType;
            // The return code is read from "#0" and the count from "#1".
            var result = GetValue(key + "#0", default(int));
            ulParamBlockCount = GetValue(key + "#1", default(uint));
            return result;
        }

        public virtual int GetParamBlockUsingInfo(string szMethodType, ref bool bUsing)
        {
            string key = "ParamBlockUsingInfo|" + szMethodType;
            // The return code is read from "#0" and the flag from "#1".
            var result = GetValue(key + "#0", default(int));
            bUsing = GetValue(key + "#1", default(bool));
            return result;
        }

        public virtual ulong GetParamentElementId()
        {
            string key = "ParamentElementId";
            var result = GetValue(key, default(ulong));
            return result;
        }

        public virtual uint GetParameterType()
        {
            string key = "ParameterType";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual bool GetProfileVersion(ref ulong ullVersion, ref uint dwFileVersion, ref byte ucVersionType)
        {
            string key = "ProfileVersion";
            ullVersion = GetValue(key + "#0", default(ulong));
            dwFileVersion = GetValue(key + "#1", default(uint));
            ucVersionType = GetValue(key + "#2", default(byte));
            // The result is true only when a "#0" value is stored. Otherwise the outputs are
            // zeros.
            return GetValue<object>(key + "#0", null) != null;
        }

        public virtual string GetSafetyProtocolVersion()
        {
            string key = "SafetyProtocolVersion";
            var result = GetValue(key, "");
            return result;
        }

        public virtual int GetSelectData(ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData> stIntelliUnitDataList, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            // The caller's list reference is replaced by a new list, not filled. The result is
            // always 0.
            stIntelliUnitDataList = Data().FindAll(d => Same(d.stDataKey, stIntelliDataKey));
            return 0;
        }

        public virtual int GetSelectDataByMethodType(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey, string szMethodType, ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData> stIntelliUnitDataList)
        {
            stIntelliUnitDataList = Data().FindAll(d => Same(d.stDataKey, stIntelliDataKey));
            return 0;
        }

        public virtual int GetSelectOutOfRangeData(ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData> stIntelliRangeDataList, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            // A value outside its key's range: its number read as the range's minimum and maximum are.
            var ranges = RangeData();
            // A row is returned only when some range row with the same key exists and OutOf holds
            // for it. A row whose key has no range is never returned.
            stIntelliRangeDataList = Data().FindAll(d => Same(d.stDataKey, stIntelliDataKey) && ranges.Exists(r => Same(r.stDataKey, d.stDataKey) && OutOf(d.strData, r)));
            return 0;
        }

        public virtual int GetSelectRangeData(ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliRangeData> stIntelliRangeDataList, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            // Returns a new list holding the range rows that Same matches against the key.
            stIntelliRangeDataList = RangeData().FindAll(d => Same(d.stDataKey, stIntelliDataKey));
            return 0;
        }

        public virtual int GetSelectUnDefaultData(ref global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData> stIntelliRangeDataList, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitDataKey stIntelliDataKey)
        {
            // String inequality here is ordinal, so a null value and an empty default count as
            // different.
            stIntelliRangeDataList = Data().FindAll(d => Same(d.stDataKey, stIntelliDataKey) && d.strData != d.strDataDefault);
            return 0;
        }

        public virtual bool GetSynchroSettingStatus()
        {
            string key = "SynchroSettingStatus";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual uint GetTotalSlotNo()
        {
            string key = "TotalSlotNo";
            var result = GetValue(key, default(uint));
            return result;
        }

        public virtual void GetUnitVersion(ref ulong ullVersion, ref uint dwFileVersion, ref byte ucVersionType)
        {
            string key = "UnitVersion";
            // Like GetProfileVersion, but with no test for whether anything is stored: unset parts
            // read as 0.
            ullVersion = GetValue(key + "#0", default(ulong));
            dwFileVersion = GetValue(key + "#1", default(uint));
            ucVersionType = GetValue(key + "#2", default(byte));
        }

        public virtual int InitUnitDataTable(string szProfileXMLPath)
        {
            // The path is stored first, then both row lists are dropped by writing null.
            SetValue("ProfileXMLPath", szProfileXMLPath);
            SetValue("SelectData", null);
            SetValue("SelectRangeData", null);
            return 0;
        }

        public virtual bool IsExistTable(string szTableName)
        {
            string key = "ExistTable|" + szTableName;
            // Each table has its own flag, and an unknown table reads as false.
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual bool IsHavingEnhanceParameter()
        {
            string key = "HavingEnhanceParameter";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual int OpenDatabase()
        {
            // Only records the flag, and always returns 0.
            SetValue("DatabaseOpen", true);
            return 0;
        }

        public virtual int SetDbName(string szSetDbName)
        {
            string key = "DbName";
            bool ok0 = SetValue(key, szSetDbName);
            // The result is 0 whatever SetValue reports.
            return default(int);
        }

        public virtual int SetDefaultDataOnSynchoChanged(bool bSyncEnable)
        {
            string key = "DefaultDataOnSynchoChanged";
            bool ok0 = SetValue(key, bSyncEnable);
            return default(int);
        }

        public virtual bool SetIndexingData()
        {
            string key = "IndexingData";
            return true;
        }

        public virtual int SetParamBlockUsingInfo(string szMethodType, bool bUsing)
        {
            string key = "ParamBlockUsingInfo|" + szMethodType;
            bool ok0 = SetValue(key, bUsing);
            return default(int);
        }

        public virtual int SetParameterType(uint dwParameterType)
        {
            string key = "ParameterType";
            // GetParameterType reads this same key.
            bool ok0 = SetValue(key, dwParameterType);
            return default(int);
        }

        public virtual int SetProfileXMLName(string strSetProfileXMLName)
        {
            string key = "ProfileXMLName";
            bool ok0 = SetValue(key, strSetProfileXMLName);
            return default(int);
        }

        public virtual int SetSelectData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitData> stIntelliUnitDataList, byte ucMode)
        {
            // For each incoming row, any stored row matching its key and label is removed before
            // the new row is appended. This keeps one row per key and label, with later incoming
            // rows winning. For example, two incoming rows with the same key and label leave only
            // the second.
            var rows = Data();
            foreach (var d in stIntelliUnitDataList)
            {
                rows.RemoveAll(x => Same(x.stDataKey, d.stDataKey) && x.stDataKey.strLabel == d.stDataKey.strLabel);
                rows.Add(d);
            }
            // The list is written once after the loop, and the mode is stored separately.
            SetValue("SelectData", rows);
            SetValue("SelectDataMode", ucMode);
            return 0;
        }

        public virtual int SetSelectRangeData(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliRangeData> stIntelliRangeDataList, byte ucMode)
        {
            // Works the same way as SetSelectData, but for the range rows.
            var rows = RangeData();
            foreach (var d in stIntelliRangeDataList)
            {
                rows.RemoveAll(x => Same(x.stDataKey, d.stDataKey) && x.stDataKey.strLabel == d.stDataKey.strLabel);
                rows.Add(d);
            }
            SetValue("SelectRangeData", rows);
            SetValue("SelectRangeDataMode", ucMode);
            return 0;
        }

        public virtual void SetSynchroSettingStatus(bool bEnable)
        {
            string key = "SynchroSettingStatus";
            // GetSynchroSettingStatus reads this same key.
            SetValue(key, bEnable);
        }

        public virtual bool UpdateDatabaseToProfile(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STINTELLIUNITCOMMIFDATA> stIntelliUnitVector, global::System.Collections.Generic.Dictionary<string, string> strPartLabelVector)
        {
            string key = "DatabaseToProfile";
            // Copies are stored under "#0" and "#1", while nulls stay null.
            bool ok0 = SetValue(key + "#0", stIntelliUnitVector == null ? null : new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.STINTELLIUNITCOMMIFDATA>(stIntelliUnitVector));
            bool ok1 = SetValue(key + "#1", strPartLabelVector == null ? null : new global::System.Collections.Generic.Dictionary<string, string>(strPartLabelVector));
            // The result is true only when both writes succeed.
            return ok0 && ok1;
        }

        public virtual void UpdateModifiedDate()
        {
        }
    }
}
