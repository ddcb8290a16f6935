/*
 * Keeps one DeviceMemoryData per device in a dictionary stored under one key, keyed by a string
 * built from the device's fields. Writers take a copy of the stored dictionary, change it, and
 * hand it to Store, which writes it back and, when asked, pushes the earlier dictionary for undo.
 * Readers return copies of the word lists, so callers never hold stored lists. Undo and Redo swap
 * whole dictionaries between the stacks and the stored value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// The device memory of the element (device initial values, memory dumps): each device's
    /// words kept on the element, with undo and redo of each change that asks for it.
    /// </summary>
    public partial class DeviceMemory
    {
        const string MemoryKey = "Memory";

        readonly Stack<Dictionary<string, DeviceMemoryData>> _undo = new Stack<Dictionary<string, DeviceMemoryData>>();
        readonly Stack<Dictionary<string, DeviceMemoryData>> _redo = new Stack<Dictionary<string, DeviceMemoryData>>();

        /// <summary>
        /// The fields are joined by "|". For example, codes 1, 0 and 0, not local, high 0, low 100
        /// and bit 0 give "1|0|0|False|0|100|0". Bit width is not part of the key, so devices that
        /// differ only in bit width share one entry.
        /// </summary>
        static string KeyOf(DeviceSet d)
        {
            return string.Join("|", d.CodeSet.DevCode, d.CodeSet.ExtCode, d.CodeSet.ExtNo, d.CodeSet.IsLocal, d.NoSet.DevNoHigh, d.NoSet.DevNoLow, d.NoSet.BitNo);
        }

        /// <summary>
        /// Returns a shallow copy, so adding or removing entries does not touch the stored
        /// dictionary until Store.
        /// </summary>
        Dictionary<string, DeviceMemoryData> Memory => new Dictionary<string, DeviceMemoryData>(GetValue(MemoryKey, new Dictionary<string, DeviceMemoryData>()));

        static DeviceMemoryData Copy(DeviceMemoryData d)
        {
            // Gives the entry its own word list. A null word list becomes an empty one.
            return new DeviceMemoryData { Device = d.Device, MemSize = d.MemSize, BitSize = d.BitSize, MemData = new List<ushort>(d.MemData ?? new List<ushort>()) };
        }

        void Store(Dictionary<string, DeviceMemoryData> memory, bool undoable)
        {
            // The prior state must be read before the write, so it can become the undo point.
            var before = Memory;
            // If the store fails, nothing is recorded and the unsaved flag is not set.
            if (!SetValue(MemoryKey, memory)) return;
            // A change that is not undoable still sets the unsaved flag. It also leaves the redo
            // stack as it is.
            if (undoable)
            {
                _undo.Push(before);
                _redo.Clear();
            }
            UnsavedStateFlag = true;
        }

        public virtual void SetValue(List<DeviceMemoryData> memoryDataList, int setValueType, [MarshalAs(UnmanagedType.U1)] bool bUndoRedoEnabled)
        {
            var memory = Memory;
            // Each entry replaces the device's whole stored entry with a copy. When the list names
            // the same device twice, the later entry wins.
            foreach (var d in memoryDataList) memory[KeyOf(d.Device)] = Copy(d);
            Store(memory, bUndoRedoEnabled);
        }

        public virtual void SetValue(Dictionary<ulong, DeviceMemoryData> memoryDataMap, int setValueType, [MarshalAs(UnmanagedType.U1)] bool bUndoRedoEnabled)
        {
            // Only the map's values are used; its ulong keys play no part.
            SetValue(memoryDataMap.Values.ToList(), setValueType, bUndoRedoEnabled);
        }

        /// <summary>Fills the given device's words, sizes and bit size from what is stored.</summary>
        public virtual void GetValue(DeviceMemoryData memoryData)
        {
            DeviceMemoryData d;
            if (!Memory.TryGetValue(KeyOf(memoryData.Device), out d))
            {
                // Memory never written reads as zeros, MemSize words.
                memoryData.MemData = new List<ushort>(new ushort[memoryData.MemSize]);
                return;
            }
            // A found entry overwrites the caller's sizes. The caller's MemSize matters only when
            // the device was never written, where MemSize 4 yields [0, 0, 0, 0].
            memoryData.MemSize = d.MemSize;
            memoryData.BitSize = d.BitSize;
            memoryData.MemData = new List<ushort>(d.MemData);
        }

        public virtual void GetValue(List<DeviceMemoryData> memoryDataList)
        {
            // Appends copies of every stored entry to the caller's list without clearing it.
            memoryDataList.AddRange(Memory.Values.Select(Copy));
        }

        public virtual void ClearAllValue(List<DeviceSet> deviceList)
        {
            // Devices with no stored entry are ignored. The call always makes an undo point and
            // sets the unsaved flag.
            var memory = Memory;
            foreach (var d in deviceList) memory.Remove(KeyOf(d));
            Store(memory, true);
        }

        public virtual int GetUndoCount() { return _undo.Count; }

        public virtual int GetRedoCount() { return _redo.Count; }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Undo(string name)
        {
            // With an empty stack, the method returns false and changes nothing.
            if (_undo.Count == 0) return false;
            // The current dictionary is moved to redo before the earlier one is written back.
            _redo.Push(Memory);
            return SetValue(MemoryKey, _undo.Pop());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Redo(string name)
        {
            // This mirrors Undo, moving the current dictionary to the undo stack.
            if (_redo.Count == 0) return false;
            _undo.Push(Memory);
            return SetValue(MemoryKey, _redo.Pop());
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool ClearAllUndoRedoPoints()
        {
            // Stored memory is left as it is; only the history is dropped.
            _undo.Clear();
            _redo.Clear();
            return true;
        }
    }
}
