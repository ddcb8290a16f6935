using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;

// The controller the PLC data operation controllers talk to, in this process: its files per drive
// (name and size), its operation status and remote commands, and whether it runs from its boot
// files. The write and read controllers share it, so what is written reads back.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation
{
    public static class SimulatedPlc
    {
        /// <summary>Return codes: success; a file the controller does not hold.</summary>
        public const uint Ok = 0;
        public const uint ErrFileNotFound = 1;

        /// <summary>One file on a drive of the controller.</summary>
        public class File
        {
            public ushort Kind;
            public long Size;
            public DateTime Written;
        }

        private static readonly object s_lock = new object();
        private static readonly Dictionary<int, Dictionary<string, File>> s_drives = new Dictionary<int, Dictionary<string, File>>();

        /// <summary>The model name the controller answers with.</summary>
        public static string CpuName = "R04CPU";
        /// <summary>The operation status (0 RUN, 1 STOP, 2 PAUSE) a remote command last set.</summary>
        public static int OperationStatus = 1;
        public static bool BootRun;

        /// <summary>The drive's files (a copy), by name.</summary>
        public static Dictionary<string, File> Files(int drive)
        {
            lock (s_lock)
            {
                Dictionary<string, File> files;
                return s_drives.TryGetValue(drive, out files) ? new Dictionary<string, File>(files, StringComparer.OrdinalIgnoreCase) : new Dictionary<string, File>(StringComparer.OrdinalIgnoreCase);
            }
        }

        public static void Write(int drive, string name, ushort kind, long size)
        {
            lock (s_lock)
            {
                Dictionary<string, File> files;
                if (!s_drives.TryGetValue(drive, out files))
                {
                    s_drives[drive] = files = new Dictionary<string, File>(StringComparer.OrdinalIgnoreCase);
                }
                files[name] = new File { Kind = kind, Size = size, Written = DateTime.Now };
            }
        }

        public static bool Delete(int drive, string name)
        {
            lock (s_lock)
            {
                Dictionary<string, File> files;
                return s_drives.TryGetValue(drive, out files) && files.Remove(name);
            }
        }

        /// <summary>Empties every drive (a new controller).</summary>
        public static void Clear()
        {
            lock (s_lock)
            {
                s_drives.Clear();
            }
        }

        /// <summary>The read or write selection the dialog stored on the user root's PLC data operation element; null without one.</summary>
        public static PcReadWriteItemDataList Selection(bool write)
        {
            IElement[] elems = new EntityProvider().FindRoot("User")?.FindDescendants(Types.OnlineOperationPLCDataOperation);
            IOnlineOperationPLCDataOperation operation = (elems != null && elems.Length > 0) ? elems[0] as IOnlineOperationPLCDataOperation : null;
            if (operation == null)
            {
                return null;
            }
            PcReadWriteItemDataList list;
            if (write)
            {
                operation.GetPlcWriteInformation(out list);
            }
            else
            {
                operation.GetPlcReadInformation(out list);
            }
            return list;
        }
    }
}
