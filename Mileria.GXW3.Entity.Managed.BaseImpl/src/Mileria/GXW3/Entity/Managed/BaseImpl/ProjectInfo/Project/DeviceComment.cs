/*
 * Stores a project's device comments as a list of ten-field rows under one key, and routes every
 * edit through Change. Change copies the current list, applies a transform, writes the result back
 * and, unless an import is open, pushes the old list for undo. Readers rebuild a DeviceSet from
 * each row, filter by code set or comment number, and sort by device code, extension code,
 * extension number, device number and comment number. Undo and Redo swap whole lists between the
 * two stacks and the stored value. Editor settings live under their own keys and never create undo
 * points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The device comments of a project: one text per device and comment number, kept on the
    /// element (as plain rows, so a saved project keeps them), with undo and redo of each change.
    /// </summary>
    public class DeviceComment : ProjectData, IDeviceComment
    {
        /// <summary>
        /// Undo and Redo also write this key directly, bypassing Change.
        /// </summary>
        const string CommentsKey = "Comments";

        /// <summary>
        /// Each entry is a whole earlier row list, not a diff. Change edits only a copy, so a list
        /// pushed here keeps the state it had when pushed.
        /// </summary>
        readonly Stack<List<object[]>> _undo = new Stack<List<object[]>>();
        /// <summary>
        /// Only Undo fills this stack. Any recorded change and BeginImport empty it.
        /// </summary>
        readonly Stack<List<object[]>> _redo = new Stack<List<object[]>>();
        /// <summary>
        /// True between BeginImport and EndImport. While it is set, Change stores edits without
        /// pushing undo points.
        /// </summary>
        bool _importing;

        public DeviceComment() : base() { }

        // A row: device code, extension code, extension number, local flag, number high, number
        // low, bit number, bit width, comment number, text.
        List<object[]> Rows => GetValue(CommentsKey, new List<object[]>());

        /// <summary>
        /// Flattens a device and comment into the row layout. The field order must match the
        /// indexes read by DeviceOf, CmtNoOf, Order, Sorted, and the text reads at index 9.
        /// </summary>
        static object[] Row(DeviceSet d, int cmtNo, string text)
        {
            return new object[] { d.CodeSet.DevCode, d.CodeSet.ExtCode, d.CodeSet.ExtNo, d.CodeSet.IsLocal,
                d.NoSet.DevNoHigh, d.NoSet.DevNoLow, d.NoSet.BitNo, d.BitWidth, cmtNo, text };
        }

        /// <summary>
        /// The casts unbox, so each field must hold exactly byte, byte, uint, bool, uint, uint,
        /// byte and int in that order. A row holding any other type throws InvalidCastException.
        /// </summary>
        static DeviceSet DeviceOf(object[] r)
        {
            return new DeviceSet(new DeviceCodeSet((byte)r[0], (byte)r[1], (uint)r[2], (bool)r[3]),
                new DeviceNoSet((uint)r[4], (uint)r[5], (byte)r[6]), (int)r[7]);
        }

        static int CmtNoOf(object[] r) { return (int)r[8]; }

        /// <summary>
        /// Packs the high device number into the upper 32 bits and the low number into the lower
        /// 32, so sorting by this value orders by high first, then low. For example, high 1 with
        /// low 5 gives 4294967301, which sorts after high 0 with low 4294967295.
        /// </summary>
        static ulong Order(object[] r)
        {
            return ((ulong)(uint)r[4] << 32) | (uint)r[5];
        }

        /// <summary>
        /// The transform gets a copy, so the old list stays intact as the undo point. If the store
        /// fails, the method returns false with no undo entry and no unsaved flag.
        /// </summary>
        bool Change(Func<List<object[]>, List<object[]>> change)
        {
            var before = Rows;
            var after = change(new List<object[]>(before));
            if (!SetValue(CommentsKey, after)) return false;
            // An import records one undo point in BeginImport instead of one per change, so a
            // single Undo reverts the whole import.
            if (!_importing)
            {
                _undo.Push(before);
                // A new change makes the redo states unreachable.
                _redo.Clear();
            }
            // This flag is set even when the transform leaves the rows as they were.
            UnsavedStateFlag = true;
            return true;
        }

        /// <summary>
        /// A row matches when its comment number is equal and the device rebuilt from its fields
        /// equals d.
        /// </summary>
        static bool Same(object[] r, DeviceSet d, int cmtNo)
        {
            return CmtNoOf(r) == cmtNo && DeviceOf(r).Equals(d);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetValue(List<CommentData> commentDataList, string description)
        {
            // All entries go through one Change, so one call is one undo point. Each entry first
            // removes any row for its device and comment number, so each pair has at most one row
            // and later entries win. For example, (D, 1, "A") followed by (D, 1, "") leaves no row
            // for D under number 1.
            return Change(rows =>
            {
                foreach (var c in commentDataList)
                {
                    rows.RemoveAll(r => Same(r, c.Device, c.CmtNo));
                    // An empty text removes the comment.
                    if (!string.IsNullOrEmpty(c.CmtData)) rows.Add(Row(c.Device, c.CmtNo, c.CmtData));
                }
                return rows;
            });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetValue(CommentData commentData)
        {
            // SetValue keeps at most one row per device and comment number, so taking the first
            // match is enough.
            var row = Rows.FirstOrDefault(r => Same(r, commentData.Device, commentData.CmtNo));
            // A missing comment yields an empty text together with a false result.
            commentData.CmtData = row == null ? string.Empty : (string)row[9];
            return row != null;
        }

        IEnumerable<object[]> Sorted(IEnumerable<object[]> rows)
        {
            // IsLocal, bit number and bit width are not sort keys. OrderBy is stable, so rows that
            // tie on these keys keep their stored order.
            return rows.OrderBy(r => (byte)r[0]).ThenBy(r => (byte)r[1]).ThenBy(r => (uint)r[2]).ThenBy(Order).ThenBy(CmtNoOf);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAllValueWithTypeOrder(int iCmtNo, out List<CommentData> commentDataList)
        {
            // The lambda captures this counter and increments it as ToList enumerates, so
            // TypeOrder is 0, 1, 2 in sorted position.
            int order = 0;
            // Only rows under iCmtNo are read. When none exist, the list is empty and the method
            // still returns true.
            commentDataList = Sorted(Rows.Where(r => CmtNoOf(r) == iCmtNo))
                .Select(r => new CommentData(DeviceOf(r), iCmtNo, (string)r[9]) { TypeOrder = order++ }).ToList();
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool DeleteUnusedComments(List<CommentData> usedDeviceList, string description)
        {
            // The set uses DeviceSet's own equality. A device is kept under every comment number
            // once it is listed here, and an empty list removes every comment.
            var used = new HashSet<DeviceSet>(usedDeviceList.Select(c => c.Device));
            // All removals form one undo point.
            return Change(rows => rows.Where(r => used.Contains(DeviceOf(r))).ToList());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRegisterdCommentDeviceTypeList(out List<DeviceCodeSet> stCodeSetList)
        {
            // Returns one entry per code set that has at least one comment, taken from the sorted
            // rows.
            stCodeSetList = Sorted(Rows).Select(r => DeviceOf(r).CodeSet).Distinct().ToList();
            return true;
        }

        /// <summary>
        /// Returns one entry per device that has a comment matching the filters, in Sorted order. A
        /// null codeSet or a null cmtNoList turns that filter off.
        /// </summary>
        List<DeviceSet> Devices(DeviceCodeSet codeSet, List<int> cmtNoList, bool incomplete)
        {
            var rows = Rows.Where(r => (codeSet == null || DeviceOf(r).CodeSet.Equals(codeSet))
                && (cmtNoList == null || cmtNoList.Contains(CmtNoOf(r))));
            // GroupBy keeps keys in first-appearance order, so the device list follows the sort.
            // Because rows were already filtered to cmtNoList, a device with no comment under any
            // requested number never appears, not even as incomplete. For example, with numbers
            // {1, 2}, a device holding only number 1 is kept when incomplete is set.
            return Sorted(rows).GroupBy(DeviceOf)
                // Incomplete: a device lacking a comment under one of the numbers asked for.
                .Where(g => !incomplete || cmtNoList == null || cmtNoList.Any(n => g.All(r => CmtNoOf(r) != n)))
                .Select(g => g.Key).ToList();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRegisterdCommentDeviceCount(DeviceCodeSet codeSet, List<int> cmtNoList, out int count)
        {
            // Counts distinct devices, not rows: a device with comments under two requested
            // numbers counts once.
            count = Devices(codeSet, cmtNoList, false).Count;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRegisterdCommentDeviceIndex(DeviceSet device, List<int> cmtNoList, out int index)
        {
            // The index is taken within the device's own code set only. When the device has no
            // matching comment, the index is -1 and the result is false.
            index = Devices(device.CodeSet, cmtNoList, false).IndexOf(device);
            return index >= 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetRegisterdCommentDeviceList(DeviceCodeSet codeSet, List<int> cmtNoList, [MarshalAs(UnmanagedType.U1)] bool incomplete, int offset, int limit, out List<DeviceNoSet> noSetList)
        {
            // Paging applies after filtering and the incomplete test. With offset 20 and limit 10,
            // positions 20 to 29 are returned. Only the number part of each device is returned.
            noSetList = Devices(codeSet, cmtNoList, incomplete).Skip(offset).Take(limit).Select(d => d.NoSet).ToList();
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAllIncompleteCommentDeviceList(List<int> cmtNoList, out Dictionary<DeviceCodeSet, List<int>> okCmtNoListMap)
        {
            // For each code set, lists in ascending order the distinct requested comment numbers
            // that have at least one comment. Unlike in Devices, cmtNoList must not be null here.
            okCmtNoListMap = Sorted(Rows).Where(r => cmtNoList.Contains(CmtNoOf(r)))
                .GroupBy(r => DeviceOf(r).CodeSet)
                .ToDictionary(g => g.Key, g => g.Select(CmtNoOf).Distinct().OrderBy(n => n).ToList());
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ClearAllValue(DeviceCodeSet codeSet, string description)
        {
            // Removes every row whose code set matches, as one undo point. A call that removes
            // nothing still records an undo point and sets the unsaved flag.
            return Change(rows => rows.Where(r => !DeviceOf(r).CodeSet.Equals(codeSet)).ToList());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ClearAllValue(string description)
        {
            // Replaces the stored list with an empty one, so Undo can bring all comments back.
            return Change(rows => new List<object[]>());
        }

        public virtual void SetTitle(string szTitle)
        {
            Title = szTitle;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetAllRegisterdCommentDeviceList(List<int> cmtNoList, out List<DeviceSet> devices)
        {
            // A null code set means every code set is included.
            devices = Devices(null, cmtNoList, false);
            return true;
        }

        /// <summary>Comments imported up to EndImport make no undo points.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool BeginImport()
        {
            // A nested BeginImport returns false and leaves both stacks untouched.
            if (_importing) return false;
            // This pushes the state before the import, so one Undo discards everything imported.
            _undo.Push(Rows);
            _redo.Clear();
            _importing = true;
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool EndImport()
        {
            // Nothing is pushed at the end, so the imported rows are simply the current value. The
            // result tells whether an import was open.
            bool was = _importing;
            _importing = false;
            return was;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ImportValue(CommentData commentData)
        {
            // Goes through SetValue: inside an import it makes no undo point, outside an import it
            // makes one per call.
            return SetValue(new List<CommentData> { commentData }, string.Empty);
        }

        #region Undo and redo
        public virtual int GetUndoCount() { return _undo.Count; }
        public virtual int GetRedoCount() { return _redo.Count; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Undo(string name)
        {
            // With an empty stack, the method returns false and changes nothing.
            if (_undo.Count == 0) return false;
            // The current list is moved to redo before the earlier list is written back.
            _redo.Push(Rows);
            return SetValue(CommentsKey, _undo.Pop());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Redo(string name)
        {
            // This mirrors Undo, moving the current list to the undo stack.
            if (_redo.Count == 0) return false;
            _undo.Push(Rows);
            return SetValue(CommentsKey, _redo.Pop());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ClearAllUndoRedoPoints()
        {
            // The stored comments stay as they are; only the history is dropped.
            _undo.Clear();
            _redo.Clear();
            return true;
        }
        #endregion

        #region Editor settings
        /// <summary>
        /// Editor settings bypass Change, so they create no undo point and do not set the unsaved
        /// flag. The pane number is appended to the key, so pane 2 uses "DeviceName2".
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetSplitterPosition(int splitterPosition) { return SetValue("SplitterPosition", splitterPosition); }
        public virtual int GetSplitterPosition() { return GetValue("SplitterPosition", 0); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetZoomScale(ushort usZoomScale) { return SetValue("ZoomScale", usZoomScale); }
        /// <summary>
        /// An unset zoom reads as 100.
        /// </summary>
        public virtual ushort GetZoomScale() { return GetValue("ZoomScale", (ushort)100); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetDeviceName(int paneNo, string deviceName) { return SetValue("DeviceName" + paneNo, deviceName); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDeviceName(int paneNo, out string deviceName)
        {
            deviceName = GetValue<string>("DeviceName" + paneNo, null);
            // The result is false when no name was ever stored for the pane.
            return deviceName != null;
        }

        /// <summary>
        /// Stores a copy, so later edits to the caller's list do not reach the stored value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetDeviceNameHistory(int paneNo, List<string> deviceNameHistory) { return SetValue("DeviceNameHistory" + paneNo, new List<string>(deviceNameHistory)); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetDeviceNameHistory(int paneNo, out List<string> deviceNameHistory)
        {
            // Returns a copy, so the caller can edit it freely. An unset pane yields an empty list
            // with a true result.
            deviceNameHistory = new List<string>(GetValue("DeviceNameHistory" + paneNo, new List<string>()));
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetColumnWidthList(int paneNo, List<int> columnWidthList) { return SetValue("ColumnWidthList" + paneNo, new List<int>(columnWidthList)); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetColumnWidthList(int paneNo, out List<int> columnWidthList)
        {
            // A pane whose widths were never saved answers false, so the grid keeps its own widths.
            columnWidthList = new List<int>(GetValue("ColumnWidthList" + paneNo, new List<int>()));
            // The second lookup tests whether anything is stored, so a saved empty list still
            // returns true.
            return GetValue<object>("ColumnWidthList" + paneNo, null) != null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetCommentFilter(int paneNo, CommentFilter commentFilter) { return SetValue("CommentFilter" + paneNo, commentFilter); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetCommentFilter(int paneNo, out CommentFilter commentFilter)
        {
            commentFilter = GetValue<CommentFilter>("CommentFilter" + paneNo, null);
            // The result is false when no filter was stored for the pane.
            return commentFilter != null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool SetShowDetail(int paneNo, [MarshalAs(UnmanagedType.U1)] bool showDetail) { return SetValue("ShowDetail" + paneNo, showDetail); }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool GetShowDetail(int paneNo) { return GetValue("ShowDetail" + paneNo, false); }
        #endregion
    }
}
