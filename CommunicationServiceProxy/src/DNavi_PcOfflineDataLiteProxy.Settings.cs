/*
 * Keeps the connection, drive and duplex connection settings in the navigator's Settings
 * dictionary under fixed keys, so they read back as set for as long as that navigator lives. Store
 * and Load each look the navigator up once and lock the dictionary for every access.
 */
using System;
using Mileria.GXW3.Platform.Native;

namespace Mileria.GXW3.Platform.Managed
{
    /// <summary>
    /// The navigator's offline settings: the connection and drive a caller sets read back as set;
    /// before they are set, reading them fails.
    /// </summary>
    public partial class DNavi_PcOfflineDataLiteProxy
    {
        private int Store(string name, object value)
        {
            DataNavigator navi = Navigator;
            if (navi == null) return Fail();
            // The indexer overwrites, so a second Set replaces the first value.
            lock (navi.Settings) navi.Settings[name] = value;
            return 0;
        }

        private int Load<T>(string name, ref T value)
        {
            DataNavigator navi = Navigator;
            object stored;
            if (navi == null) return Fail();
            // The lock covers only the lookup. An unset key goes to Fail and leaves value
            // unchanged.
            lock (navi.Settings) if (!navi.Settings.TryGetValue(name, out stored)) return Fail();
            // The cast runs outside the lock. Each key is only stored with the type its getter
            // asks for, so the cast matches.
            value = (T)stored;
            return 0;
        }

        public virtual int SetConnectionData(ST_CNCTDATA stCnctData)
        {
            return Store("ConnectionData", stCnctData);
        }

        public virtual int GetConnectionData(ref ST_CNCTDATA stCnctData)
        {
            return Load("ConnectionData", ref stCnctData);
        }

        public virtual int SetDriveData(ushort usDriveNo)
        {
            return Store("DriveData", usDriveNo);
        }

        public virtual int GetDriveData(ref ushort usDriveNo)
        {
            return Load("DriveData", ref usDriveNo);
        }

        public virtual int SetConnectionDataForDuplexQCPU(ST_DUPLEX_CNCTDATA bDuplexCDList)
        {
            return Store("DuplexConnectionData", bDuplexCDList);
        }

        public virtual int GetConnectionDataForDuplexQCPU(ref ST_DUPLEX_CNCTDATA bDuplexCDlist)
        {
            return Load("DuplexConnectionData", ref bDuplexCDlist);
        }
    }
}
