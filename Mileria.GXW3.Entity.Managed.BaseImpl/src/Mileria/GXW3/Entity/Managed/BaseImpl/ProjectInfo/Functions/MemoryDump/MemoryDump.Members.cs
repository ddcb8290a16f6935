// The members of MemoryDump whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Functions.MemoryDump
{
    partial class MemoryDump
    {
        /// <summary>
        /// Writes null under MemoryDumpFileInfo, whether or not a value was stored there before.
        /// </summary>
        public virtual void ClearMemoryDumpFileInfo()
        {
            string key = "MemoryDumpFileInfo";
            bool had = GetValue<object>(key, null) != null;
            SetValue(key, null);
        }

        /// <summary>
        /// Start and count are kept under two names built from the three codes, each written in
        /// decimal: device 12, extension 0, number 3 uses DeviceRange|12|0|3#0 and
        /// DeviceRange|12|0|3#1. Both refs are overwritten, with 0 when nothing is stored. The
        /// result is true only when a start value exists.
        /// </summary>
        public virtual bool GetDeviceRange(byte ucDeviceCode, byte ucExtCode, uint uiExtNo, ref ulong ulStart, ref uint ulCount)
        {
            string key = "DeviceRange|" + ucDeviceCode + "|" + ucExtCode + "|" + uiExtNo;
            ulStart = GetValue(key + "#0", default(ulong));
            ulCount = GetValue(key + "#1", default(uint));
            return GetValue<object>(key + "#0", null) != null;
        }

        /// <summary>
        /// Appends to the caller's list without clearing it, so two calls on one list repeat the
        /// names. A null list throws only when names are stored, because the empty default makes no
        /// Add call.
        /// </summary>
        public virtual void GetFileRegisterNames(global::System.Collections.Generic.List<string> managedValues)
        {
            string key = "FileRegisterNames";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<string>())) managedValues.Add(v);
        }

        /// <summary>
        /// Empty string, not null, when no path has been stored; the other string getters here
        /// answer the same way.
        /// </summary>
        public virtual string GetOpeningMemoryDumpFile()
        {
            string key = "OpeningMemoryDumpFile";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Appends to the caller's list in the same way as GetFileRegisterNames.
        /// </summary>
        public virtual void GetProgramFileNames(global::System.Collections.Generic.List<string> managedValues)
        {
            string key = "ProgramFileNames";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<string>())) managedValues.Add(v);
        }

        public virtual string GetSaveDateTime()
        {
            string key = "SaveDateTime";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetSelectedFileRegisterName()
        {
            string key = "SelectedFileRegisterName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetSelectedProgramFileName()
        {
            string key = "SelectedProgramFileName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetTriggerDeviceName()
        {
            string key = "TriggerDeviceName";
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Zero when no code has been stored; GetTriggerReason behaves the same.
        /// </summary>
        public virtual ushort GetTriggerErrorCode()
        {
            string key = "TriggerErrorCode";
            var result = GetValue(key, default(ushort));
            return result;
        }

        public virtual ushort GetTriggerReason()
        {
            string key = "TriggerReason";
            var result = GetValue(key, default(ushort));
            return result;
        }

        /// <summary>
        /// Stores a new list holding the caller's items, so later edits to the caller's list don't
        /// change what GetFileRegisterNames returns. A null argument writes null.
        /// </summary>
        public virtual void SetFileRegisterNames(global::System.Collections.Generic.List<string> managedValues)
        {
            string key = "FileRegisterNames";
            SetValue(key, managedValues == null ? null : new global::System.Collections.Generic.List<string>(managedValues));
        }

        /// <summary>
        /// Pairs with GetOpeningMemoryDumpFile through the OpeningMemoryDumpFile name.
        /// </summary>
        public virtual void SetOpeningMemoryDumpFile(string szPath)
        {
            string key = "OpeningMemoryDumpFile";
            SetValue(key, szPath);
        }

        /// <summary>
        /// Copies the list as SetFileRegisterNames does, under ProgramFileNames.
        /// </summary>
        public virtual void SetProgramFileNames(global::System.Collections.Generic.List<string> managedValues)
        {
            string key = "ProgramFileNames";
            SetValue(key, managedValues == null ? null : new global::System.Collections.Generic.List<string>(managedValues));
        }

        public virtual void SetSelectedFileRegisterName(string managedValue)
        {
            string key = "SelectedFileRegisterName";
            SetValue(key, managedValue);
        }

        public virtual void SetSelectedProgramFileName(string managedValue)
        {
            string key = "SelectedProgramFileName";
            SetValue(key, managedValue);
        }

        public virtual void SetTriggerDeviceName(string managedValue)
        {
            string key = "TriggerDeviceName";
            SetValue(key, managedValue);
        }

        /// <summary>
        /// Stores under the same name that GetTriggerErrorCode reads.
        /// </summary>
        public virtual void SetTriggerErrorCode(ushort wTriggerErrorCode)
        {
            string key = "TriggerErrorCode";
            SetValue(key, wTriggerErrorCode);
        }

        public virtual void SetTriggerReason(ushort wTriggerReason)
        {
            string key = "TriggerReason";
            SetValue(key, wTriggerReason);
        }
    }
}
