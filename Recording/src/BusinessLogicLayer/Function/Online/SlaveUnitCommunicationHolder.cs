/*
 * Keeps a process-wide table of slave-unit FTP settings keyed by IO number, each with its live
 * connection. Get replaces the table from a settings list. Connect then drops any existing
 * connections and opens one per entry in parallel tasks, waits for all of them, and reports the
 * entries that stayed unconnected. Disconnect disposes connections but keeps the settings, while
 * Release also empties the table. Get, Connect, Disconnect and Release share one lock, which is
 * re-entrant, so Connect and Release can call Disconnect while holding it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Recording.DataAccessLayer.ExternalCommunication;

namespace Recording.BusinessLogicLayer.Function.Online
{
    internal static class SlaveUnitCommunicationHolder
    {
        private static readonly object LockObject = new object();
        /// <summary>
        /// A null Communication marks a unit that is registered but not connected.
        /// </summary>
        private static readonly Dictionary<ushort, SlaveUnitCommunicationInfo> FtpCommunicators = new Dictionary<ushort, SlaveUnitCommunicationInfo>();

        // FTPの結線情報を取得
        public static void Get(List<FTPConnectSetting> ftpSettings)
        {
            lock (LockObject)
            {
                // Disposes the previous connections and clears the table, so only the new list's
                // units remain.
                Release();
                foreach (var setting in ftpSettings)
                {
                    var slaveUnitCommunicationInfo = new SlaveUnitCommunicationInfo
                    {
                        Setting = setting,
                        Communication = null,
                    };
                    // A later setting with the same IONumber overwrites the earlier one.
                    FtpCommunicators[setting.IONumber] = slaveUnitCommunicationInfo;
                }
            }
        }

        private class SlaveUnitCommunicationInfo
        {
            public FTPConnectSetting Setting { get; set; }
            public ICommunication Communication { get; set; }
        }

        // ホルダが子機を保持しているかどうかを取得
        public static bool HasSlaveUnit()
        {
            return FtpCommunicators.Any();
        }

        // 子機にFTPで接続
        public static bool Connect(out List<FTPConnectSetting> abortedSettings)
        {
            {
                lock (LockObject)
                {
                    // With no units registered, Connect succeeds with an empty aborted list.
                    if (!HasSlaveUnit())
                    {
                        abortedSettings = new List<FTPConnectSetting>();
                        return true;
                    }

                    // Existing connections are disposed first so that every unit gets a fresh
                    // connection.
                    Disconnect();

                    // マルチスレッド化して接続する
                    WaitSlaveTaskFinished(
                        StartSlaveTasks(FtpCommunicators.Select(x => x.Value).ToList(),
                            slaveUnitCommunicationInfo =>
                            {
                                return ConnectSlaveUnit(slaveUnitCommunicationInfo);
                            }
                        )
                    );
                    // Once all tasks end, every entry still without a connection is aborted,
                    // whether its connect returned false or threw. For example, three units with
                    // one failure give one setting and a false result.
                    abortedSettings = FtpCommunicators.Where(x => x.Value.Communication == null).Select(x => x.Value.Setting).ToList();
                }
                return abortedSettings.Count == 0;
            }

        }
        /// <summary>
        /// Each task writes only the Communication of its own entry. A connector that fails is
        /// disposed, and the entry stays null.
        /// </summary>
        private static bool ConnectSlaveUnit(SlaveUnitCommunicationInfo slaveUnitCommunicationInfo)
        {
            var ftpCommunication = CommunicationProvider.GetFTPCommunication();
            var response = ftpCommunication.Connect(slaveUnitCommunicationInfo.Setting);
            if (response)
            {
                slaveUnitCommunicationInfo.Communication = ftpCommunication;
            }
            else
            {
                ftpCommunication.Dispose();
            }

            return response;
        }

        /// <summary>
        /// 切断
        /// </summary>
        public static void Disconnect()
        {
            lock (LockObject)
            {
                foreach (var communication in FtpCommunicators)
                {
                    if (communication.Value.Communication == null)
                    {
                        continue;
                    }
                    communication.Value.Communication.Dispose();
                    // Setting it to null lets the queries treat the unit as unconnected and keeps
                    // a second Disconnect from disposing it again.
                    communication.Value.Communication = null;
                }
            }
        }

        /// <summary>
        /// リソースを解放
        /// </summary>
        public static void Release()
        {
            lock (LockObject)
            {
                Disconnect();
                FtpCommunicators.Clear();
            }
        }

        public static ICommunication GetFTPCommunicator(ushort ioNumber)
        {
            SlaveUnitCommunicationInfo slaveUnitCommunicationInfo;
            if (FtpCommunicators.TryGetValue(ioNumber, out slaveUnitCommunicationInfo))
            {
                // Returns null both for an unknown IO number and for a registered unit that is not
                // connected.
                return slaveUnitCommunicationInfo.Communication;
            }

            return null;
        }

        public static List<ushort> GetIONumbers()
        {
            if (HasSlaveUnit())
            {
                // Lists only units whose connection succeeded.
                return FtpCommunicators.Where(x => x.Value.Communication != null).Select(x => x.Key).ToList();
            }

            return new List<ushort>();
        }

        public static bool IsAllSlaveUnitConnected()
        {
            if (!HasSlaveUnit())
            {
                // An empty holder counts as fully connected, which matches Connect returning true
                // for no units.
                return true;
            }

            return FtpCommunicators.All(x => x.Value.Communication != null);
        }

        private static List<Task<bool>> StartSlaveTasks<T>(List<T> slaveUnitoInfos, Func<T, bool> slaveTaskMethod)
        {
            var slaveTasks = new List<Task<bool>>();
            foreach (var slaveUnitInfo in slaveUnitoInfos)
            {
                // Exceptions become false, so tasks do not fault and Task.WaitAll does not throw.
                // A failure shows only as a missing connection.
                var slaveTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        return slaveTaskMethod(slaveUnitInfo);
                    }
                    catch (Exception)
                    {
                        return false;
                    }

                }, System.Threading.CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);

                slaveTasks.Add(slaveTask);
            }

            return slaveTasks;
        }

        private static void WaitSlaveTaskFinished<T>(List<Task<T>> slaveTasks)
        {
            var tasks = slaveTasks.ToArray();
            // Blocks the caller until every task completes, and within Connect this happens while
            // the lock is still held.
            Task.WaitAll(tasks);
        }
    }
}
