// The members of DeviceMemory whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class DeviceMemory
    {
        /// <summary>
        /// Appends the stored ranges to the caller's list without clearing it first. The key
        /// includes iLineWords, so a width of 16 uses "DeviceRangesWithinDb|16" and each width
        /// keeps its own list.
        /// </summary>
        public virtual void GetDeviceRangesWithinDb(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceInitRange> stDeviceRangeList, int iLineWords)
        {
            string key = "DeviceRangesWithinDb|" + iLineWords;
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceInitRange>())) stDeviceRangeList.Add(v);
        }

        /// <summary>
        /// Appends to the caller's list. When nothing is stored, the list is left as it was.
        /// </summary>
        public virtual void GetDevicesWithinDb(global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet> deviceList)
        {
            string key = "DevicesWithinDb";
            foreach (var v in GetValue(key, new global::System.Collections.Generic.List<global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet>())) deviceList.Add(v);
        }

        public virtual ushort GetZoomScale()
        {
            string key = "ZoomScale";
            // An unset zoom reads as 0 here.
            var result = GetValue(key, default(ushort));
            return result;
        }

        public virtual bool SetZoomScale(ushort usZoomScale)
        {
            string key = "ZoomScale";
            // Passes on SetValue's result, unlike the void setters below.
            bool ok0 = SetValue(key, usZoomScale);
            return ok0;
        }

        public virtual bool GetDevMemRangeRWHistory()
        {
            string key = "DevMemRangeRWHistory";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetDeviceCommentName(int paneNo)
        {
            string key = "DeviceCommentName|" + paneNo;
            // Pane keys use "|" as a separator, so pane 1 reads "DeviceCommentName|1". An unset
            // pane yields an empty string.
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetDeviceInitialValueName(int paneNo)
        {
            string key = "DeviceInitialValueName|" + paneNo;
            var result = GetValue(key, "");
            return result;
        }

        public virtual global::System.Collections.Generic.List<string> GetDeviceNameHistory(int paneNo)
        {
            string key = "DeviceNameHistory|" + paneNo;
            // Returns a copy, so the caller's edits do not reach the stored list.
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData GetDisplayType(int paneNo)
        {
            string key = "DisplayType|" + paneNo;
            // An unset pane yields the default value of DisplayTypeData.
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData));
            return result;
        }

        public virtual bool GetFilterVisible(int iPaneNo)
        {
            string key = "FilterVisible|" + iPaneNo;
            // Each pane keeps its own flag, and an unset pane reads as false.
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual string GetProgramFileName()
        {
            string key = "ProgramFileName";
            var result = GetValue(key, "");
            return result;
        }

        public virtual bool GetSelectedGlobal()
        {
            string key = "SelectedGlobal";
            var result = GetValue(key, default(bool));
            return result;
        }

        public virtual void SetDevMemRangeRWHistory(bool bDevMemRangeRWHistory)
        {
            string key = "DevMemRangeRWHistory";
            // This setter returns nothing, so the caller cannot see whether the store succeeded.
            SetValue(key, bDevMemRangeRWHistory);
        }

        public virtual void SetDeviceCommentName(int paneNo, string deviceCommentName)
        {
            string key = "DeviceCommentName|" + paneNo;
            SetValue(key, deviceCommentName);
        }

        public virtual void SetDeviceInitialValueName(int paneNo, string deviceInitialValueName)
        {
            string key = "DeviceInitialValueName|" + paneNo;
            SetValue(key, deviceInitialValueName);
        }

        public virtual void SetDeviceNameHistory(int paneNo, global::System.Collections.Generic.List<string> deviceNameHistory)
        {
            string key = "DeviceNameHistory|" + paneNo;
            // A null history is stored as null. Otherwise a copy is stored, so the caller keeps
            // ownership of its list.
            SetValue(key, deviceNameHistory == null ? null : new global::System.Collections.Generic.List<string>(deviceNameHistory));
        }

        public virtual void SetDisplayType(int paneNo, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData displayType)
        {
            string key = "DisplayType|" + paneNo;
            SetValue(key, displayType);
        }

        public virtual void SetExpDeviceSet(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet firstDeviceSet, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet lastDeviceSet)
        {
            string key = "ExpDeviceSet";
            // The first device is stored under "ExpDeviceSet#0" and the last under
            // "ExpDeviceSet#1".
            bool ok0 = SetValue(key + "#0", firstDeviceSet);
            bool ok1 = SetValue(key + "#1", lastDeviceSet);
        }

        public virtual void SetExportSettingDeviceOnly(bool exportSettingDeviceOnly)
        {
            string key = "ExportSettingDeviceOnly";
            SetValue(key, exportSettingDeviceOnly);
        }

        public virtual void SetFilterVisible(int iPaneNo, bool bIsVisible)
        {
            string key = "FilterVisible|" + iPaneNo;
            SetValue(key, bIsVisible);
        }

        public virtual void SetProgramFileName(string ProgramFileName)
        {
            string key = "ProgramFileName";
            SetValue(key, ProgramFileName);
        }

        public virtual void SetSelectedGlobal(bool bSelectedGlobal)
        {
            string key = "SelectedGlobal";
            SetValue(key, bSelectedGlobal);
        }

    }
}
