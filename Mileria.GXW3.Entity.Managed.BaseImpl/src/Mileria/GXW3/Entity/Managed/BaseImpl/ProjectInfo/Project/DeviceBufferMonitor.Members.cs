// The members of DeviceBufferMonitor whose bodies were native code: each keeps its value on the element in
// the project database (Entity.Native stand-in), under the name its Get/Set pair shares.
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    partial class DeviceBufferMonitor
    {
        /// <summary>
        /// Per-pane values use the key name, '|' and the pane number, so pane 0 reads
        /// "AddressHistory|0" and pane -1 reads "AddressHistory|-1"; no pane range is checked. The
        /// history comes back as a new list, which the caller may change freely.
        /// </summary>
        public virtual global::System.Collections.Generic.List<string> GetAddressHistory(int iPaneNo)
        {
            string key = "AddressHistory|" + iPaneNo;
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        /// <summary>
        /// One window number for the whole object, not one per pane. InitializeOwnEntity stores
        /// null under this key, and SetDeviceBufferMonitorWinNo stores a number; 0 is the fallback.
        /// </summary>
        public virtual int GetDeviceBufferMonitorWinNo()
        {
            string key = "DeviceBufferMonitorWinNo";
            var result = GetValue(key, default(int));
            return result;
        }

        /// <summary>
        /// Radix and SelectDeviceOrBuffer are per-pane uint codes with 0 as the fallback; their
        /// values are not interpreted here.
        /// </summary>
        public virtual uint GetRadix(int iPaneNo)
        {
            string key = "Radix|" + iPaneNo;
            var result = GetValue(key, default(uint));
            return result;
        }

        /// <summary>
        /// An empty string, not null, when no program is stored for the pane.
        /// </summary>
        public virtual string GetReferPrg(int iPaneNo)
        {
            string key = "ReferPrg|" + iPaneNo;
            var result = GetValue(key, "");
            return result;
        }

        public virtual uint GetSelectDeviceOrBuffer(int iPaneNo)
        {
            string key = "SelectDeviceOrBuffer|" + iPaneNo;
            var result = GetValue(key, default(uint));
            return result;
        }

        /// <summary>
        /// Kept apart from the same pane's address history under its own key, and likewise returned
        /// as a copy.
        /// </summary>
        public virtual global::System.Collections.Generic.List<string> GetUnitIOHistory(int iPaneNo)
        {
            string key = "UnitIOHistory|" + iPaneNo;
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        /// <summary>
        /// Shared by all panes; 0 when nothing is stored.
        /// </summary>
        public virtual ushort GetZoomScale()
        {
            string key = "ZoomScale";
            var result = GetValue(key, default(ushort));
            return result;
        }

        public virtual void InitializeOwnEntity()
        {
            // A new window starts from no remembered window number.
            SetValue("DeviceBufferMonitorWinNo", null);
        }

        public virtual void SetAddressHistory(int iPaneNo, global::System.Collections.Generic.List<string> addressHistory)
        {
            string key = "AddressHistory|" + iPaneNo;
            // The list is copied before it is stored, so later edits to the caller's list do not
            // reach the stored history; null stores null. With copies made on both write and read,
            // stored histories are never shared with callers.
            SetValue(key, addressHistory == null ? null : new global::System.Collections.Generic.List<string>(addressHistory));
        }

        /// <summary>
        /// Stores the number under the single DeviceBufferMonitorWinNo key, replacing any earlier
        /// value or the null that InitializeOwnEntity left.
        /// </summary>
        public virtual void SetDeviceBufferMonitorWinNo(int iWinNo)
        {
            string key = "DeviceBufferMonitorWinNo";
            SetValue(key, iWinNo);
        }

        /// <summary>
        /// The pane number is part of the key, so setting pane 1 leaves pane 0's radix untouched.
        /// </summary>
        public virtual void SetRadix(int iPaneNo, uint uiRadix)
        {
            string key = "Radix|" + iPaneNo;
            SetValue(key, uiRadix);
        }

        public virtual void SetReferPrg(int iPaneNo, string referPrg)
        {
            string key = "ReferPrg|" + iPaneNo;
            SetValue(key, referPrg);
        }

        public virtual void SetSelectDeviceOrBuffer(int iPaneNo, uint uiSelectDeviceOrBuffer)
        {
            string key = "SelectDeviceOrBuffer|" + iPaneNo;
            SetValue(key, uiSelectDeviceOrBuffer);
        }

        public virtual void SetUnitIOHistory(int iPaneNo, global::System.Collections.Generic.List<string> unitIOHistory)
        {
            string key = "UnitIOHistory|" + iPaneNo;
            SetValue(key, unitIOHistory == null ? null : new global::System.Collections.Generic.List<string>(unitIOHistory));
        }

        public virtual void SetUpdateModifiedDateOFF()
        {
        }

        public virtual void SetUpdateModifiedDateON()
        {
        }

        /// <summary>
        /// A ushort, so values above 65535 cannot be passed; the value is stored as given.
        /// </summary>
        public virtual void SetZoomScale(ushort usZoomScale)
        {
            string key = "ZoomScale";
            SetValue(key, usZoomScale);
        }

        /// <summary>
        /// DeviceCommentName and DeviceInitialValueName are per-pane strings with an empty string
        /// as the fallback.
        /// </summary>
        public virtual string GetDeviceCommentName(int paneNo)
        {
            string key = "DeviceCommentName|" + paneNo;
            var result = GetValue(key, "");
            return result;
        }

        public virtual string GetDeviceInitialValueName(int paneNo)
        {
            string key = "DeviceInitialValueName|" + paneNo;
            var result = GetValue(key, "");
            return result;
        }

        /// <summary>
        /// Copied on read like the other histories; SetDeviceNameHistory copies on write.
        /// </summary>
        public virtual global::System.Collections.Generic.List<string> GetDeviceNameHistory(int paneNo)
        {
            string key = "DeviceNameHistory|" + paneNo;
            var result = new global::System.Collections.Generic.List<string>(GetValue(key, new global::System.Collections.Generic.List<string>()));
            return result;
        }

        /// <summary>
        /// Falls back to default(DisplayTypeData) for a pane with nothing stored.
        /// </summary>
        public virtual global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData GetDisplayType(int paneNo)
        {
            string key = "DisplayType|" + paneNo;
            var result = GetValue(key, default(global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData));
            return result;
        }

        /// <summary>
        /// A per-pane flag, false when nothing is stored; each pane's flag is independent of the
        /// others.
        /// </summary>
        public virtual bool GetFilterVisible(int iPaneNo)
        {
            string key = "FilterVisible|" + iPaneNo;
            var result = GetValue(key, default(bool));
            return result;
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
            // The same copy-on-write as in SetAddressHistory, so the caller keeps its own list.
            SetValue(key, deviceNameHistory == null ? null : new global::System.Collections.Generic.List<string>(deviceNameHistory));
        }

        public virtual void SetDisplayType(int paneNo, global::Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData displayType)
        {
            string key = "DisplayType|" + paneNo;
            SetValue(key, displayType);
        }

        /// <summary>
        /// Writes "FilterVisible|" plus the pane number, the key GetFilterVisible reads.
        /// </summary>
        public virtual void SetFilterVisible(int iPaneNo, bool bIsVisible)
        {
            string key = "FilterVisible|" + iPaneNo;
            SetValue(key, bIsVisible);
        }
    }
}
