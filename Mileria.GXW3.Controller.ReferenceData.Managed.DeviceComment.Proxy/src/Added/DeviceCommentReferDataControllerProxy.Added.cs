/*
 * Keeps the native service address in a registry shared by every holder, and forwards the device
 * comment controller's calls to the comment store, keyed by scope ID and normalized device name.
 * Most members go through Device first. Device checks the holder with IsEmpty and then normalizes
 * the name, so a holder that was never assigned or has been disposed makes the call throw before
 * the store is touched. Reads go through Columns, which prefers the POU's own columns and falls
 * back to the global ones. Single-comment reads take the first entry of the list that answered.
 */
using System;
using System.Collections.Generic;
using CommentEngine = Mileria.GXW3.Controller.ReferenceData.Native.DeviceComment;

// The parts of this mixed assembly the decompiler left out: the holder of the native service
// object (`NativeDeviceCommentReferDataService`) and the controller members, each forwarding to the reference-data engine stand-in.
// POU ID 0 is the global scope; a local lookup falls back to the global comment. A comment's type
// is the scope it stands in (0 global, 1 local); the "all comments" calls with one device give the
// number of comment columns instead. A device name the engine can't read, or a proxy with no native
// service, raises DeviceCommentApplicationException with the engine's code.

namespace Mileria.GXW3.ServiceBus.Managed
{
    internal sealed class NativeDeviceCommentReferDataService : IDisposable
    {
        /// <summary>
        /// Holds the addresses currently held by any instance and is locked on itself. Because a
        /// set keeps each address once, a Dispose by one holder makes IsEmpty true for every other
        /// holder of the same address.
        /// </summary>
        private static readonly HashSet<IntPtr> s_attached = new HashSet<IntPtr>();
        /// <summary>
        /// Holds the assigned native address, or IntPtr.Zero when none is held.
        /// </summary>
        private IntPtr m_impl;

        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get; private set; }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get; private set; }

        /// <summary>
        /// Releases any address already held before taking the new one, so a holder registers at
        /// most one address at a time. Zero is never added to the set, so assigning it leaves the
        /// holder empty.
        /// </summary>
        public void Assign(IntPtr impl)
        {
            Dispose();
            m_impl = impl;
            lock (s_attached)
            {
                if (impl != IntPtr.Zero) s_attached.Add(impl);
            }
        }

        /// <summary>
        /// True when no address is held, or when the held address has been removed from the shared
        /// set by any holder's Dispose.
        /// </summary>
        public bool IsEmpty()
        {
            lock (s_attached)
            {
                return m_impl == IntPtr.Zero || !s_attached.Contains(m_impl);
            }
        }

        /// <summary>
        /// HashSet.Remove returns false for an absent item, so Dispose can run repeatedly, or
        /// before any Assign, without effect beyond zeroing m_impl.
        /// </summary>
        public void Dispose()
        {
            lock (s_attached)
            {
                s_attached.Remove(m_impl);
            }
            m_impl = IntPtr.Zero;
        }
    }
}

namespace Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment
{
    public partial class DeviceCommentReferDataControllerProxy
    {
        private const ulong GlobalScope = 0;
        private const uint TypeGlobal = 0;
        private const uint TypeLocal = 1;

        /// <summary>
        /// The holder starts empty, so every device call throws SystemError until m_lpcNative is
        /// assigned a nonzero address.
        /// </summary>
        public DeviceCommentReferDataControllerProxy()
        {
            m_lpcNative = new Mileria.GXW3.ServiceBus.Managed.NativeDeviceCommentReferDataService();
        }

        /// <summary>
        /// The holder is checked before the name, so an empty holder reports SystemError even when
        /// the name is also unreadable. The normalized name returned here is the key for every
        /// store call.
        /// </summary>
        private string Device(string deviceString)
        {
            if (m_lpcNative.IsEmpty()) throw TranslateCodeToException(CommentEngine.ResultCode.SystemError);
            string device = CommentEngine.DeviceCommentStore.Normalize(deviceString);
            if (device == null) throw TranslateCodeToException(CommentEngine.ResultCode.DeviceNameError);
            return device;
        }

        /// <summary>The device's comment columns seen from the POU (its own, else the global ones) and their scope.</summary>
        private static List<string> Columns(ulong pouID, string device, out uint type)
        {
            // POU 0 skips the local lookup and goes straight to the global columns. A POU whose
            // Get returns null falls back to the global columns the same way.
            List<string> columns = pouID != GlobalScope ? CommentEngine.DeviceCommentStore.Get(pouID, device) : null;
            // The type records which scope answered, not whether its list has entries. For POU 7
            // with no local entry but a global one, type is 0 and the global columns come back.
            type = columns != null ? TypeLocal : TypeGlobal;
            // Never returns null: with neither entry present the caller gets a new empty list, so
            // callers can read Count and FindIndex without a null check.
            return columns ?? CommentEngine.DeviceCommentStore.Get(GlobalScope, device) ?? new List<string>();
        }

        /// <summary>
        /// Writes the entries in list order. An unreadable name throws partway through, leaving the
        /// earlier entries written and their Type set.
        /// </summary>
        public virtual void SetDeviceComment(ulong pouID, List<DeviceCommentData> deviceCommentDataList)
        {
            foreach (DeviceCommentData data in deviceCommentDataList)
            {
                uint type;
                SetDeviceComment(pouID, data.DeviceString, data.DeviceComment, out type);
                data.Type = type;
            }
        }

        public virtual void SetDeviceComment(ulong pouID, string deviceString, string deviceComment, out uint type)
        {
            CommentEngine.DeviceCommentStore.SetColumn(pouID, Device(deviceString), 1, deviceComment);
            // The type follows the POU ID alone, because the write went to that scope. A nonzero
            // POU always yields local.
            type = pouID != GlobalScope ? TypeLocal : TypeGlobal;
        }

        /// <summary>
        /// Fills each entry in place. Authority follows the scope that answered, so an entry that
        /// fell back to the global comment gets the global authority even for a nonzero POU.
        /// </summary>
        public virtual void GetDeviceComment(ulong pouID, List<DeviceCommentData> deviceCommentDataList)
        {
            foreach (DeviceCommentData data in deviceCommentDataList)
            {
                string comment;
                uint type;
                GetDeviceComment(pouID, data.DeviceString, out comment, out type);
                data.DeviceComment = comment;
                data.Type = type;
                data.Authority = type == TypeLocal ? GetLocalAccessAuthority(pouID) : GetGlobalAccessAuthority();
            }
        }

        public virtual void GetDeviceComment(ulong pouID, string deviceString, out string deviceComment, out uint type)
        {
            List<string> columns = Columns(pouID, Device(deviceString), out type);
            // An empty column list yields string.Empty, never null.
            deviceComment = columns.Count > 0 ? columns[0] : string.Empty;
        }

        public virtual void GetGlobalAllDeviceComment(string deviceString, List<string> DeviceCommentList)
        {
            // The list is cleared before Device runs inside AddRange's argument, so a throw leaves
            // the caller's list empty. Local columns are never included here.
            DeviceCommentList.Clear();
            DeviceCommentList.AddRange(CommentEngine.DeviceCommentStore.Get(GlobalScope, Device(deviceString)) ?? new List<string>());
        }

        public virtual void GetDeviceCommentOptiongSize(ulong pouID, string deviceString, out string deviceComment, out uint type)
        {
            // Gives the same result as GetDeviceComment; no size limit is applied.
            GetDeviceComment(pouID, deviceString, out deviceComment, out type);
        }

        public virtual void GetGlobalAllDeviceCommentOptiongSize(string deviceString, List<string> DeviceCommentList)
        {
            // Gives the same result as GetGlobalAllDeviceComment.
            GetGlobalAllDeviceComment(deviceString, DeviceCommentList);
        }

        /// <summary>
        /// Builds two lists parallel to szDeviceStringList: index i holds device i's global and
        /// local columns, each an empty list when absent. For POU 0 every local entry is empty. A
        /// bad name at any index throws, and nothing is returned.
        /// </summary>
        public virtual void GetAllDeviceComment(ulong pouID, List<string> szDeviceStringList, out List<List<string>> szGlobaleDeviceCommentList, out List<List<string>> szLocalDeviceCommentList)
        {
            szGlobaleDeviceCommentList = new List<List<string>>();
            szLocalDeviceCommentList = new List<List<string>>();
            foreach (string deviceString in szDeviceStringList)
            {
                string device = Device(deviceString);
                szGlobaleDeviceCommentList.Add(CommentEngine.DeviceCommentStore.Get(GlobalScope, device) ?? new List<string>());
                szLocalDeviceCommentList.Add((pouID != GlobalScope ? CommentEngine.DeviceCommentStore.Get(pouID, device) : null) ?? new List<string>());
            }
        }

        public virtual void GetAllDeviceComment(ulong pouID, string deviceString, List<string> DeviceCommentList, out uint type)
        {
            uint scope;
            DeviceCommentList.Clear();
            // The scope Columns reports is discarded. As in GetGlobalAllDeviceComment, the list is
            // cleared before the name is checked.
            DeviceCommentList.AddRange(Columns(pouID, Device(deviceString), out scope));
            type = (uint)DeviceCommentList.Count;
        }

        public virtual void SetAllDeviceComment(ulong pouID, List<string> szDeviceStringList, List<List<string>> szGlobaleDeviceCommentList, List<List<string>> szLocalDeviceCommentList)
        {
            // Walks the devices by index. A null comment list, or one shorter than the device
            // list, skips the remaining devices for that scope only.
            for (int i = 0; i < szDeviceStringList.Count; i++)
            {
                string device = Device(szDeviceStringList[i]);
                if (szGlobaleDeviceCommentList != null && i < szGlobaleDeviceCommentList.Count) CommentEngine.DeviceCommentStore.Set(GlobalScope, device, szGlobaleDeviceCommentList[i]);
                // Local writes are skipped for POU 0, because the same key would otherwise
                // overwrite the global entry just written from the global list.
                if (pouID != GlobalScope && szLocalDeviceCommentList != null && i < szLocalDeviceCommentList.Count) CommentEngine.DeviceCommentStore.Set(pouID, device, szLocalDeviceCommentList[i]);
            }
        }

        public virtual void SetAllDeviceComment(ulong pouID, string deviceString, List<string> DeviceCommentList, out uint type)
        {
            // With POU 0 this writes the global entry. The reported type is the number of columns
            // passed in.
            CommentEngine.DeviceCommentStore.Set(pouID, Device(deviceString), DeviceCommentList);
            type = (uint)DeviceCommentList.Count;
        }

        /// <summary>The stand-in project has no access restriction: read and write (0).</summary>
        public virtual uint GetGlobalAccessAuthority()
        {
            return 0;
        }

        /// <summary>
        /// Gives the same value for every POU ID, matching GetGlobalAccessAuthority.
        /// </summary>
        public virtual uint GetLocalAccessAuthority(ulong pouID)
        {
            return 0;
        }

        /// <summary>
        /// The first-column comments containing the filter text (all for an empty filter); scope filter
        /// 1 takes the global ones only, 2 the local ones only, anything else both. The stand-in keeps no
        /// safety comments, so the normal/safety filter selects nothing out.
        /// </summary>
        public virtual void GetDeviceCommentList(ulong PouOrPrgFileId, string szFilterDeviceComment, int iFilterNormalSafety, int iFilterGlobalLocal, out List<DetailDeviceCommentData> deviceCommentDataList)
        {
            // No device name passes through Device here, so the holder is checked directly.
            if (m_lpcNative.IsEmpty()) throw TranslateCodeToException(CommentEngine.ResultCode.SystemError);
            deviceCommentDataList = new List<DetailDeviceCommentData>();
            var scopes = new List<ulong>();
            // Filter 2 drops the global scope. Filter 1, or a POU ID of 0, drops the local one, so
            // POU 0 with filter 2 returns an empty list.
            if (iFilterGlobalLocal != 2) scopes.Add(GlobalScope);
            if (iFilterGlobalLocal != 1 && PouOrPrgFileId != GlobalScope) scopes.Add(PouOrPrgFileId);
            // Each scope is listed separately, so a device with both a global and a local entry
            // appears twice, first as global.
            foreach (ulong scope in scopes)
            {
                foreach (var entry in CommentEngine.DeviceCommentStore.All(scope))
                {
                    // An entry with no columns compares as an empty string, which only an empty
                    // filter lets through.
                    string comment = entry.Value.Count > 0 ? entry.Value[0] : string.Empty;
                    // The match is a case-insensitive substring test: filter "mot" keeps "Motor
                    // start".
                    if (!string.IsNullOrEmpty(szFilterDeviceComment) && comment.IndexOf(szFilterDeviceComment, StringComparison.OrdinalIgnoreCase) < 0) continue;
                    deviceCommentDataList.Add(new DetailDeviceCommentData { DeviceString = entry.Key, DeviceComment = comment, Type = scope == GlobalScope ? TypeGlobal : TypeLocal, bIsLocal = scope != GlobalScope });
                }
            }
        }

        public virtual string GetCmtTitle(int cmtNo, string rootName)
        {
            // Reads the title without checking the holder, unlike SetCmtTitle.
            return CommentEngine.DeviceCommentStore.GetTitle(rootName, cmtNo);
        }

        public virtual string GetCmtTitle(int cmtNo)
        {
            return GetCmtTitle(cmtNo, CommentEngine.DeviceCommentStore.DefaultRoot);
        }

        public virtual bool SetCmtTitle(int cmtNo, string cmtTitle)
        {
            // Fails by returning false rather than throwing. Otherwise the title always goes to
            // the default root and the call returns true.
            if (cmtNo < 1 || m_lpcNative.IsEmpty()) return false;
            CommentEngine.DeviceCommentStore.SetTitle(CommentEngine.DeviceCommentStore.DefaultRoot, cmtNo, cmtTitle);
            return true;
        }

        /// <summary>Where the device's comment seen from the POU stands: Success with its column and name, else ElementNotFound.</summary>
        public virtual int GetDeviceCommentIF(ulong pouID, string deviceString, out ulong commentId, out int cmtNo, out string deviceName)
        {
            commentId = 0;
            cmtNo = 0;
            deviceName = CommentEngine.DeviceCommentStore.Normalize(deviceString);
            // Errors come back as codes rather than exceptions. An unreadable name and an empty
            // holder both give DeviceNameError; deviceName is null in the first case.
            if (deviceName == null || m_lpcNative.IsEmpty()) return ResultCode.DeviceNameError;
            uint type;
            List<string> columns = Columns(pouID, deviceName, out type);
            // Reports the first non-empty column, not necessarily the first column: columns "",
            // "Start" give cmtNo 2.
            int column = columns.FindIndex(c => !string.IsNullOrEmpty(c));
            if (column < 0) return ResultCode.ElementNotFound;
            // commentId names the scope that answered: the POU ID for a local hit, 0 for a global
            // one.
            commentId = type == TypeLocal ? pouID : GlobalScope;
            cmtNo = column + 1;
            return ResultCode.Success;
        }
    }
}
