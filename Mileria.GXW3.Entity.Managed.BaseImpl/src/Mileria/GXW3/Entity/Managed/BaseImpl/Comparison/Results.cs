// The comparison result elements (257's Comparison interfaces; no part held their classes): a
// result keeps its labels, keys and ids as the element's values, a list result its rows (column
// key to text) in memory.
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.Comparison;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.Comparison
{
    /// <summary>One result of a comparison: an element of the result tree.</summary>
    public class BaseResult : Framework.Element, IBaseResult
    {
        public string Title { get { return GetValue("Title", ""); } set { SetValue("Title", value); } }
        public string SrcLabel { get { return GetValue("SrcLabel", ""); } set { SetValue("SrcLabel", value); } }
        public string SrcPrjLabel { get { return GetValue("SrcPrjLabel", ""); } set { SetValue("SrcPrjLabel", value); } }
        public string SrcDataLabel { get { return GetValue("SrcDataLabel", ""); } set { SetValue("SrcDataLabel", value); } }
        public string DestLabel { get { return GetValue("DestLabel", ""); } set { SetValue("DestLabel", value); } }
        public string DestPrjLabel { get { return GetValue("DestPrjLabel", ""); } set { SetValue("DestPrjLabel", value); } }
        public string DestDataLabel { get { return GetValue("DestDataLabel", ""); } set { SetValue("DestDataLabel", value); } }
        public string DetailSettingId { get { return GetValue("DetailSettingId", ""); } set { SetValue("DetailSettingId", value); } }
        public string ComparerKey { get { return GetValue("ComparerKey", ""); } set { SetValue("ComparerKey", value); } }
        public string ControlCreatorKey { get { return GetValue("ControlCreatorKey", ""); } set { SetValue("ControlCreatorKey", value); } }
        public string StatusLabel { get { return GetValue("StatusLabel", ""); } set { SetValue("StatusLabel", value); } }
        public int CompareResult { get { return GetValue("CompareResult", 0); } set { SetValue("CompareResult", value); } }
        public bool Visible { get { return GetValue("Visible", true); } set { SetValue("Visible", value); } }
        public string ReportFolderPath { get { return GetValue("ReportFolderPath", ""); } set { SetValue("ReportFolderPath", value); } }
        public ulong SrcId { get { return GetValue("SrcElementId", 0ul); } set { SetValue("SrcElementId", value); } }
        public ulong DestId { get { return GetValue("DestElementId", 0ul); } set { SetValue("DestElementId", value); } }
        public uint VerifyType { get { return GetValue("VerifyType", 0u); } set { SetValue("VerifyType", value); } }
        public string HierarchyLabel { get { return GetValue("HierarchyLabel", ""); } set { SetValue("HierarchyLabel", value); } }
        public string SrcHeader { get { return GetValue("SrcHeader", ""); } set { SetValue("SrcHeader", value); } }
        public string SrcPrjHeader { get { return GetValue("SrcPrjHeader", ""); } set { SetValue("SrcPrjHeader", value); } }
        public string SrcDataHeader { get { return GetValue("SrcDataHeader", ""); } set { SetValue("SrcDataHeader", value); } }
        public string DestHeader { get { return GetValue("DestHeader", ""); } set { SetValue("DestHeader", value); } }
        public string DestPrjHeader { get { return GetValue("DestPrjHeader", ""); } set { SetValue("DestPrjHeader", value); } }
        public string DestDataHeader { get { return GetValue("DestDataHeader", ""); } set { SetValue("DestDataHeader", value); } }
        public string StatusHeader { get { return GetValue("StatusHeader", ""); } set { SetValue("StatusHeader", value); } }
        public string HierarchyHeader { get { return GetValue("HierarchyHeader", ""); } set { SetValue("HierarchyHeader", value); } }
    }

    /// <summary>A result whose page is a list: its rows, one dictionary of column texts a row.</summary>
    public class SummaryResult : BaseResult, IListResult, ISummaryResult, IListType
    {
        List<Dictionary<string, string>> Rows
        {
            get
            {
                var rows = GetValue<List<Dictionary<string, string>>>("ResultList", null);
                if (rows == null)
                {
                    rows = new List<Dictionary<string, string>>();
                    SetValue("ResultList", rows);
                }
                return rows;
            }
        }

        public IListType ResultList { get { return this; } }
        public List<Tuple<string, string>> HeaderList { get { return GetValue<List<Tuple<string, string>>>("HeaderList", null); } set { SetValue("HeaderList", value); } }
        public string SrcCustomHeader { get { return GetValue("SrcCustomHeader", ""); } set { SetValue("SrcCustomHeader", value); } }
        public string DstCustomHeader { get { return GetValue("DstCustomHeader", ""); } set { SetValue("DstCustomHeader", value); } }

        public void SetResultList(List<Dictionary<string, string>> list)
        {
            SetValue("ResultList", new List<Dictionary<string, string>>(list));
        }

        public int GetCount() { return Rows.Count; }
        public Dictionary<string, string> At(int i) { return Rows[i]; }
        // A row number no row has (the -1 of a search that found none) changes nothing.
        public void RemoveAt(int i) { if (i >= 0 && i < Rows.Count) Rows.RemoveAt(i); }
        public void RemoveKeyAt(int i, string key) { if (i >= 0 && i < Rows.Count) Rows[i].Remove(key); }
        public void ItemClear() { Rows.Clear(); }

        /// <summary>Writes a cell; a row number one past the end adds the row.</summary>
        public void SetItem(int listNum, string key, string v)
        {
            var rows = Rows;
            if (listNum < 0) return;
            while (rows.Count <= listNum) rows.Add(new Dictionary<string, string>());
            rows[listNum][key] = v;
        }

        public int FindIndex(int i, Predicate<Dictionary<string, string>> f) { return Rows.FindIndex(i, f); }
        public int FindLastIndex(int i, Predicate<Dictionary<string, string>> f) { return Rows.FindLastIndex(i, f); }

        /// <summary>The first row whose id columns (hexadecimal text) hold all the given ids; -1 if none.</summary>
        public int FindResultElementId(List<Tuple<string, ulong>> keies)
        {
            return Rows.FindIndex(row => keies.TrueForAll(k =>
            {
                string s;
                ulong v;
                return row.TryGetValue(k.Item1, out s) && ulong.TryParse(s, System.Globalization.NumberStyles.HexNumber, null, out v) && v == k.Item2;
            }));
        }

        /// <summary>The first row whose cells hold all the given texts; -1 if none.</summary>
        public int FindFirstResult(List<Tuple<string, string>> keies)
        {
            return Rows.FindIndex(row => keies.TrueForAll(k =>
            {
                string s;
                return row.TryGetValue(k.Item1, out s) && s == k.Item2;
            }));
        }
    }

    /// <summary>A program, FB or function file's summary: its POUs side by side.</summary>
    public class ProgramFbFunFileSummaryResult : SummaryResult
    {
    }
}
