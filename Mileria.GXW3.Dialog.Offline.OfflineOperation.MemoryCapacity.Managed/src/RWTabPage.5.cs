/*
 * Works out how much space data will take on a drive and builds the list of files checked in a
 * read/write tree, as part of a partial user control class. The two cluster helpers pick a cluster
 * size for a drive from a hardware support value and the project's PC type string, then round a
 * byte count up to a whole number of clusters. The call-tree and source-info size helpers get a
 * file size from the read/write controller and pass it through that rounding; the event-history
 * helper reads two bytes of CPU parameter data instead. CreateFileTreeInformation walks the
 * children of the tree's first root node and hands each one to a builder for its category. Every
 * builder appends PcReadWriteItemData entries to one shared list, so later builders see the
 * earlier entries and can reorder them. Which entries are added depends on the checkbox cells, the
 * current TabMode and the drive numbers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using AdvancedDataGridView;
using Mileria.GXW3.Controller.Library.Managed;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    /// <summary>
    /// RWTabPageクラス
    /// </summary>
    /// <remarks></remarks>
    public partial class RWTabPage : UserControl
    {
        #region 大容量対応Method
        /// <summary>
        /// RequestCapacityClasterSize クラスタ最小単位取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="RequestCapacity">ファイルサイズ			</param>
        /// <returns>クラスタ倍数補正後のファイルサイズ</returns>
        /// <remarks></remarks>
        private long RequestCapacityClasterSizeHosei(int iDriveNo, long RequestCapacity)
        {
            // Cluster size in bytes for the drive, set by the branches below; it stays 0 for any
            // drive number that no branch handles.
            long lClusterSize = 0;

            //機器詳細設定情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            // A new service provider is created and asked for the hardware info provider on every
            // call, so nothing is cached between calls.
            service.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);

            int ibindable;
            // The support value read for key 31300 chooses between the two buffer-area sizes
            // below. A value of 1 also forces the cluster size to 1 at the end of the method.
            ibindable = hwInfoProvider.GetSupportInfo(1, 31300);

            // バッファ領域、デバイスメモリ領域
            if (2 == iDriveNo)
            {
                // IQ対応
                if (1 == ibindable)
                {
                    lClusterSize = 1024;    // ソフトのサイズ(1024byte)
                }
                else
                {
                    lClusterSize = 32 * 1024;   // ファイルシステムのサイズ
                }
            }
                // プログラムメモリ プロジェクトに設定されたPC形式によるクラスタ
            else if (4 == iDriveNo)
            {
                // For drive 4 the cluster size comes from the project's PC type string, through
                // PCTypeToClusterSize. The entity provider is disposed as soon as that string has
                // been read.
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    var root = entityProvider.FindRoot("Project") as Mileria.GXW3.Entity.Managed.Framework.IElement;
                    var objProject = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                    lClusterSize = PCTypeToClusterSize(objProject.PCTypeString);
                }
            }
                // メモリカード
            else if (3 == iDriveNo)
            {
                // Drive 3 uses a fixed 512-byte cluster in this method, whatever the support
                // value.
                lClusterSize = 512;
            }
                // 内蔵フラッシュ
            else if (iDriveNo == 0)
            {
                lClusterSize = 4;
            }

            // IQ対応
            if (1 == ibindable)
            {
                // This replaces the result of whichever drive branch ran. With support value 1,
                // any nonzero request comes back unchanged and a zero request returns 1.
                lClusterSize = 1;
            }

            // ファイルサイズが0の場合はクラスタの最低限サイズを返す
            if (RequestCapacity == 0)
            {
                // Unlike RequestCapacityClasterSize, a zero request returns one whole cluster
                // rather than 0. For example, drive 3 with a support value other than 1 returns
                // 512.
                return lClusterSize;
            }

            // クラスタの倍数に補正
            if (RequestCapacity % lClusterSize != 0)
            {
                // Integer division truncates, so adding one cluster rounds up. For example, 1000
                // bytes on drive 3 gives (1000 / 512 + 1) * 512 = 2 * 512 = 1024. A request that
                // is already a multiple, such as 1024, skips this branch and is returned as is.
                RequestCapacity = (RequestCapacity / lClusterSize + 1) * lClusterSize;
            }

            return RequestCapacity;
        }
        #endregion

        #region メモリ上存在しないファイルサイズ取得処理の追加
        /// <summary>
        /// RequestCapacityClasterSize クラスタ最小単位取得
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="RequestCapacity">ファイルサイズ			</param>
        /// <returns>クラスタ倍数補正後のファイルサイズ</returns>
        /// <remarks></remarks>
        private long RequestCapacityClasterSize(int iDriveNo, long RequestCapacity)
        {
            // Same cluster selection as RequestCapacityClasterSizeHosei, with two additions:
            // support values 4 and 5 give fixed 4096-byte clusters, and drives 5 and 6 are
            // handled.
            long lClusterSize = 0;

            //機器詳細設定情報取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            service.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);


            int ibindable;
            // Same support key 31300 as the other overload. Here the value is also compared with 4
            // and 5 in the drive 4, 3 and 0 branches.
            ibindable = hwInfoProvider.GetSupportInfo(1, 31300);

            // バッファ領域、デバイスメモリ領域
            if (2 == iDriveNo)
            {
                // IQ対応
                if (1 == ibindable)
                {
                    lClusterSize = 1024;    // ソフトのサイズ(1024byte)
                }
                else
                {
                    lClusterSize = 32 * 1024;   // ファイルシステムのサイズ
                }
            }
                // プログラムメモリ プロジェクトに設定されたPC形式によるクラスタ
            else if (4 == iDriveNo)
            {
                // Support value 4 or 5 gives drive 4 a fixed 4096-byte cluster and skips the
                // project lookup entirely.
                if (4 == ibindable || 5 == ibindable)
                {
                    //シミュレータの場合 4096
                    lClusterSize = 4 * 1024;   // ファイルシステムのサイズ
                }
                else
                {
                    using (EntityProvider entityProvider = new EntityProvider())
                    {
                        var root = entityProvider.FindRoot("Project") as Mileria.GXW3.Entity.Managed.Framework.IElement;
                        var objProject = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                        // Same PC-type-based cluster as in the other overload.
                        lClusterSize = PCTypeToClusterSize(objProject.PCTypeString);
                    }
                }
            }
                // メモリカード
            else if (3 == iDriveNo)
            {
                // On drive 3 the 512-byte cluster applies only when the support value is neither 4
                // nor 5.
                if (4 == ibindable || 5 == ibindable)
                {
                    //シミュレータの場合 4096
                    lClusterSize = 4 * 1024;   // ファイルシステムのサイズ
                }
                else
                {
                    lClusterSize = 512;
                }
            }
                // 内蔵フラッシュ
            else if (iDriveNo == 0)
            {
                if (4 == ibindable || 5 == ibindable)
                {
                    //シミュレータの場合 4096
                    lClusterSize = 4 * 1024;   // ファイルシステムのサイズ
                }
                else
                {
                    // Starting value for drive 0 when the support value is neither 4 nor 5. It is
                    // raised to 128 below unless the PC type matches one of the nine listed names
                    // exactly (case-sensitive Equals) or contains "EN" or "NC".
                    lClusterSize = 4;

                    using (EntityProvider entityProvider = new EntityProvider())
                    {
                        var root = entityProvider.FindRoot("Project") as Mileria.GXW3.Entity.Managed.Framework.IElement;
                        var objProject = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                        // R*、L*H、*EN*、*NC*以外の場合は128
                        if (false == objProject.PCTypeString.Equals("R04") &&
                             false == objProject.PCTypeString.Equals("R08") &&
                             false == objProject.PCTypeString.Equals("R16") &&
                             false == objProject.PCTypeString.Equals("R32") &&
                             false == objProject.PCTypeString.Equals("R120") &&
                             false == objProject.PCTypeString.Equals("L04H") &&
                             false == objProject.PCTypeString.Equals("L08H") &&
                             false == objProject.PCTypeString.Equals("L16H") &&
                             false == objProject.PCTypeString.Equals("L32H") &&
                             -1 == objProject.PCTypeString.IndexOf("EN") &&
                             -1 == objProject.PCTypeString.IndexOf("NC"))
                        {
                            // Examples: "L02" matches no listed name and contains neither
                            // substring, so it gets 128. "R08" keeps 4. "R04EN" contains "EN", so
                            // it also keeps 4.
                            lClusterSize = 128;
                        }
                    }
                }
            }
            else if (5 == iDriveNo || 6 == iDriveNo)
            {
                // 埋め込みUSBメモリ
                lClusterSize = 512;
            }
            // IQ対応
            if (1 == ibindable)
            {
                // As in the other overload, support value 1 overrides every drive branch with a
                // 1-byte cluster, so the request is returned unchanged.
                lClusterSize = 1;
            }

            // クラスタの倍数に補正
            if (RequestCapacity % lClusterSize != 0)
            {
                // There is no special case for zero here: 0 % size is 0, so a zero request returns
                // 0. Callers that need at least one cluster raise the value first, as
                // CalcCallTreeDataSize does. Example: 5000 bytes on drive 0 with a 128-byte
                // cluster gives (5000 / 128 + 1) * 128 = 40 * 128 = 5120.
                RequestCapacity = (RequestCapacity / lClusterSize + 1) * lClusterSize;
            }

            return RequestCapacity;
        }

        #region 詳細データ容量補正処理
        /// <summary>
        /// RequestCapacityClasterSize クラスタ最小単位取得(詳細)
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <param name="RequestCapacity">ファイルサイズ</param>
        /// <returns>クラスタ倍数補正後のファイルサイズ</returns>
        /// <remarks></remarks>
        private long RequestCapacityClasterSizeDtl(int iDriveNo, long RequestCapacity)
        {
            return RequestCapacity;
        }
        #endregion
        #region コールツリーと配線情報のデータサイズ計算
        /// <summary>
        /// コールツリーデータの計算値算出処理
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <returns></returns>
        /// <remarks>2.25 遅延対策</remarks>
        private long CalcCallTreeDataSize(int iDriveNo)
        {
            // Size in bytes returned to the caller. It is either the raw file size or that size
            // rounded to whole clusters.
            long ReturnSize = 0;
            ulong FileSize;
            ulong HardCapaSize;
            ulong SoftCapaSize;
            // 機器設定情報の取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            service.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);


            int ibindable;
            // This method checks support key 26300, not 31300. RequestCapacityClasterSize does its
            // own 31300 lookup, so the two checks are independent.
            ibindable = hwInfoProvider.GetSupportInfo(1, 26300);

            // contain elements of project type within project   
            Mileria.GXW3.Entity.Managed.Framework.IElement[] containers;
            // Finds every project folder element under the Project root. The Id of the first one
            // is passed to the size query below.
            containers = ((Mileria.GXW3.Entity.Managed.Framework.IElement)new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProjectFolder);
            // The CPU version comes from invoking GetCpuVer through CallMethodInvoke, and the
            // result is cast back to int for GetFileDataSize.
            int iCpuVer = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
            // Asks the read/write controller for the stored size of the call-tree data, using the
            // name "CallTreeInfo" and code 30. CalcSourceInfoDataSize makes the same call with
            // "SourceInfo" and 29.
            m_pcReadWriteCtrl.GetFileDataSize("CallTreeInfo", 30, containers[0].Id, null,
                iCpuVer, out FileSize, out HardCapaSize, out SoftCapaSize);
            // The raw size is returned unchanged, even when it is 0, if support key 26300 reports
            // 1.
            ReturnSize = (long)FileSize;
            // 大容量対応クラスタ最小単位補正
            if (1 != ibindable)
            {
                if (0 == ReturnSize)
                {
                    // Example: FileSize 0 on drive 3, with a 31300 support value other than 1, 4
                    // or 5, becomes 1 here and then 512 after rounding.
                    ReturnSize = 1;
                }
                // 残容量計算のために常に1byte以上の容量が設定されるように補正
                ReturnSize = RequestCapacityClasterSize(iDriveNo, ReturnSize);
            }
            return ReturnSize;
        }

        /// <summary>
        /// 配線情報データの計算値算出処理
        /// </summary>
        /// <param name="iDriveNo"></param>
        /// <returns></returns>
        /// <remarks>2.25 遅延対策</remarks>
        private long CalcSourceInfoDataSize(int iDriveNo)
        {
            long ReturnSize = 0;
            ulong FileSize;
            ulong HardCapaSize;
            ulong SoftCapaSize;

            // 機器設定情報の取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            service.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);


            int ibindable;
            ibindable = hwInfoProvider.GetSupportInfo(1, 26300);

            // contain elements of project type within project   
            Mileria.GXW3.Entity.Managed.Framework.IElement[] containers;
            containers = ((Mileria.GXW3.Entity.Managed.Framework.IElement)new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProjectFolder);
            // Same CPU version lookup as for call-tree data.
            int iCpuVer = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
            m_pcReadWriteCtrl.GetFileDataSize("SourceInfo", 29, containers[0].Id, null,
                iCpuVer, out FileSize, out HardCapaSize, out SoftCapaSize);

            // Unlike CalcCallTreeDataSize, a zero size is passed to the rounding as it is, and a
            // zero request stays 0 there.
            if (1 == ibindable)
            {
                ReturnSize = (long)FileSize;
            }
            else
            {
                // クラスタ最小単位補正
                ReturnSize = RequestCapacityClasterSize(iDriveNo, (long)FileSize);
            }
            return ReturnSize;
        }

        /// <summary>
        /// CalcEventHistorySizeメソッド
        /// </summary>
        /// <param name="iDriveNo">ドライブ番号</param>
        /// <returns></returns>
        private long CalcEventHistorySize(int iDriveNo)
        {
            // Stays 0 when the drive stored in the parameter data differs from iDriveNo.
            long lEventHistorySize = 0;

            // GetPLCData_CPU fills this list. The branches below read indexes up to 0x11 or 0xb
            // from it.
            List<Byte> stPcReadData = new List<Byte>();

            ST_PARAM_CPU_INFO stCpuInfo;

            using (EntityProvider entityProvider = new EntityProvider())
            {
                var objProject = (IProject)((Mileria.GXW3.Entity.Managed.Framework.IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                // CPU info is built from the project's PC type and execution mode and tells
                // GetPLCData_CPU which parameter data to return.
                stCpuInfo = new ST_PARAM_CPU_INFO(objProject.PCType, objProject.ExecMode);
            }

            Mileria.GXW3.ServiceBus.Managed.ServiceProvider service = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat.IPLCFormatController aPLCFormatProvider = null;
            service.ProvideService(out aPLCFormatProvider);

            // The CPU series picks the parameter ID and the byte offsets. Both branches do the
            // same arithmetic at different positions.
            if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries())
            {
                aPLCFormatProvider.GetPLCData_CPU(stCpuInfo, (ushort)0x3507, stPcReadData);
                // デバイスメモリを格納するドライブ番号と、指定されたドライブ番号が同一であるか判断する
                if (iDriveNo == (stPcReadData[0xe] & 0x0f))
                {
                    // Only the low four bits of the drive byte are compared with iDriveNo. The
                    // size is a 16-bit value (high byte shifted left by 8, plus the low byte)
                    // counted in units of 1024 bytes. Example: byte 0x11 = 0x01 and byte 0x10 =
                    // 0x20 give 0x0120 = 288, and 288 * 1024 = 294912 bytes.
                    lEventHistorySize += (stPcReadData[0x11] << 8);
                    lEventHistorySize += (stPcReadData[0x10]);
                    lEventHistorySize = lEventHistorySize * 1024;
                }
            }
            else
            {
                // For other series, ID 0x3504 is read. The drive is in byte 0x8, and the size is
                // in byte 0xb (high) and 0xa (low), with the same ×1024 scaling.
                aPLCFormatProvider.GetPLCData_CPU(stCpuInfo, (ushort)0x3504, stPcReadData);
                // デバイスメモリを格納するドライブ番号と、指定されたドライブ番号が同一であるか判断する
                if (iDriveNo == (stPcReadData[0x8] & 0x0f))
                {
                    lEventHistorySize += (stPcReadData[0xb] << 8);
                    lEventHistorySize += (stPcReadData[0xa]);
                    lEventHistorySize = lEventHistorySize * 1024;
                }
            }
            return lEventHistorySize;
        }
        #endregion

        #region 指定したツリー上のチェックボックスがONになっているファイル情報のリストを作成
        /// <summary>
        /// 指定したツリー上のチェックボックスがONになっているファイル情報のリストを作成
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="treeGridView">Advancedプラスツリー</param>
        /// <param name="bVeifySeq">bVeifySeq</param>
        /// <returns>指定したツリー上のチェックボックスがONになっているファイル情報のリスト</returns>
        protected PcReadWriteItemDataList CreateFileTreeInformation(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridView treeGridView, bool bVeifySeq = false)
        {
            // Wrapper returned to the caller. Its ItemDataList is assigned only after every
            // top-level node has been processed without a failure.
            PcReadWriteItemDataList ItemDataList = new PcReadWriteItemDataList();

            // One list shared by every builder below, filled in tree order. Builders that reorder
            // it scan the whole list, including entries added for earlier nodes.
            List<PcReadWriteItemData> stPcWriteItemDataList = new List<PcReadWriteItemData>();

            // 基本情報
            for (int i = 0; i < treeGridView.Nodes[0].Nodes.Count; i++)
            {
                // Only the direct children of the first root node are visited, and each child's
                // image index selects the builder.
                TreeGridNode items = treeGridView.Nodes[0].Nodes[i];
                // Image index 6 runs the parameter builders in a fixed order. This means the
                // CPU/common reordering finishes before any unit parameter entry is appended for
                // this node.
                if (6 == items.ImageIndex)
                {
                    // CPU／共通パラメータ
                    CreateFileTreeInfoParameterCPU_SYSTEM(FileTreeList, items, stPcWriteItemDataList);
                    // ユニットパラメータ
                    CreateFileTreeInfoUnitParameter(FileTreeList, items, stPcWriteItemDataList);
                    // ユニットEXパラメータ
                    CreateFileTreeInfoUnitEXParameter(FileTreeList, items, stPcWriteItemDataList);
                    // シンプルモーション
                    CreateFileTreeInfoSimpleMotion(FileTreeList, items, stPcWriteItemDataList);
                    // モーションユニット
                    CreateFileTreeInfoMotionUnit(FileTreeList, items, stPcWriteItemDataList);
                    // メモリカードパラメータ
                    CreateFileTreeInfoMemoryCardParameter(FileTreeList, items, stPcWriteItemDataList);
                    // リモートパスワード
                    CreateFileTreeInfoRemotePassword(FileTreeList, items, stPcWriteItemDataList);
                }
                // ラベル
                else if (12 == items.ImageIndex || 42 == items.ImageIndex || 45 == items.ImageIndex)
                {
                    // A false result abandons the whole build. The wrapper is returned without the
                    // collected list assigned, so entries already gathered are not returned.
                    if (false == CreateFileTreeInfoGlobalLabel(FileTreeList, items, stPcWriteItemDataList))
                        return ItemDataList;
                }
                else
                {
                    // All other nodes go to CreateFileTreeInfo, passing bVeifySeq and a fixed
                    // true. A false result ends the build in the same way as for labels.
                    if (false == CreateFileTreeInfo(FileTreeList, items, stPcWriteItemDataList, bVeifySeq, true))
                        return ItemDataList;
                }
            }
            ItemDataList.ItemDataList = stPcWriteItemDataList;
            return ItemDataList;
        }
        #endregion
        #region CPU／共通（基本）／共通（詳細）
        /// <summary>
        /// CPU／共通（基本）／共通（詳細）
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoParameterCPU_SYSTEM(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            // 機器詳細設定情報取得
            int iSupportInfo = m_pcReadWriteCtrl.GetSupportInfo(1, 31300);

            // cpu基本、共有詳細
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                // Child nodes with image index 7, 39 or 40 are checked against every FileTreeList
                // entry of the four CPU/system parameter kinds. One checked node can therefore add
                // several entries.
                if (Items.Nodes[j].ImageIndex == 7 ||
                    Items.Nodes[j].ImageIndex == 39 ||
                    Items.Nodes[j].ImageIndex == 40)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if (TreeItemKind.CPUParameter == FileTreeList[rwindex].Kind ||
                            TreeItemKind.SystemParameter == FileTreeList[rwindex].Kind ||
                            TreeItemKind.SafetyCpuParameter == FileTreeList[rwindex].Kind ||
                            TreeItemKind.SafetySystemParameter == FileTreeList[rwindex].Kind)
                        {
                            // Both CPU kinds share the CPU display name, and both system kinds
                            // share the system display name.
                            string ReadFileName = "";
                            // 名称「CPU」
                            if (TreeItemKind.CPUParameter == FileTreeList[rwindex].Kind ||
                                TreeItemKind.SafetyCpuParameter == FileTreeList[rwindex].Kind)
                            {
                                ReadFileName = this.m_pcReadWriteCtrl.GetString(GXW3StringID.NameOrFileName_Label_CpuName);
                            }
                                // 名称「システム」
                            else if (TreeItemKind.SystemParameter == FileTreeList[rwindex].Kind ||
                                TreeItemKind.SafetySystemParameter == FileTreeList[rwindex].Kind)
                            {
                                ReadFileName = this.m_pcReadWriteCtrl.GetString(GXW3StringID.NameOrFileName_Label_SystemName);
                            }

                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;
                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;
                            // Cells 2 and 3 are the two checkbox columns. A null cell counts as
                            // unchecked.
                            if (Items.Nodes[j].Cells[2].Value != null)
                                bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null)
                                bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;



                            // An unchecked node adds nothing. In Write and any mode not listed
                            // below, a checked node adds every matching kind without any drive
                            // test.
                            if (bCheckRead || bCheckWrite)
                            {
                                // In these modes an entry is kept only when its drive agrees with
                                // the checked column. A check in cell 2 needs drive 4 on both the
                                // node and the entry, or drive 0 on both when support value 31300
                                // is 4 or 5. A check in cell 3 needs drive 2 on both. When both
                                // cells are checked, both tests must pass.
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    // チェックされた列のドライブと一致しない場合は対象外
                                    if (bCheckRead && !((4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo) ||
                                        ((4 == iSupportInfo || 5 == iSupportInfo) && 0 == GetDriveNo(Items.Nodes[j]) && 0 == FileTreeList[rwindex].DriveNo)))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }
                                // bRead is set to true for every entry that reaches
                                // CreateFileData.
                                bRead = true;
                                // The drive comes from the node; the IDs, kind and time come from
                                // the FileTreeList entry; the size comes from GetFileSize of the
                                // node.
                                PcReadWriteItemData stFileData = CreateFileData(bRead, ReadFileName,
                                    GetDriveNo(Items.Nodes[j])
                                    , FileTreeList[rwindex].ElementID
                                    , FileTreeList[rwindex].DetailDataID
                                    , (int)FileTreeList[rwindex].Kind
                                    , FileTreeList[rwindex].time
                                    , 0
                                    , GetFileSize(Items.Nodes[j])
                                    , 0
                                    );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }


            // 共通(基本)を共通(詳細)の後に行うための並べ替え
            int nExbasicIndex = -1;

            // Scans the whole shared list and remembers the latest index of kind 40. At the first
            // kind 8 it swaps the two entries and stops; for example, kinds [7, 40, 8] become [7,
            // 8, 40]. If no kind 40 comes before the first kind 8, the list is left as it is.
            for (int forIndex = 0; forIndex < stPcWriteItemDataList.Count(); forIndex++)
            {
                if (40 == stPcWriteItemDataList[forIndex].Kind)
                {
                    nExbasicIndex = forIndex;
                }
                else if (8 == stPcWriteItemDataList[forIndex].Kind)
                {
                    if (-1 == nExbasicIndex)
                        break;
                    var temp = stPcWriteItemDataList[nExbasicIndex];
                    stPcWriteItemDataList[nExbasicIndex] = stPcWriteItemDataList[forIndex];
                    stPcWriteItemDataList[forIndex] = temp;
                    break;
                }
            }

            // CPUを共通(基本)より前にする
            int cpu = -1;
            // After the scan, each index points to the last entry of its kind. If the kind 7 entry
            // comes after the kind 8 entry, the two are swapped; for example, [8, 40, 7] becomes
            // [7, 40, 8].
            int nodeData = -1;
            for (int forIndex = 0; forIndex < stPcWriteItemDataList.Count(); forIndex++)
            {
                if (7 == stPcWriteItemDataList[forIndex].Kind)
                {
                    cpu = forIndex;
                }
                else if (8 == stPcWriteItemDataList[forIndex].Kind)
                {
                    nodeData = forIndex;
                }
            }

            if (-1 != cpu && -1 != nodeData)
            {
                PcReadWriteItemData temp = stPcWriteItemDataList[cpu];
                PcReadWriteItemData temp2 = stPcWriteItemDataList[nodeData];

                // When the kind 7 entry already comes first, nothing is moved.
                if (cpu > nodeData)
                {
                    stPcWriteItemDataList[cpu] = temp2;
                    stPcWriteItemDataList[nodeData] = temp;
                }
            }


        }
        #endregion
        #region ユニットパラメータ
        /// <summary>
        /// ユニットパラメータ
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoUnitParameter(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            // 機器詳細設定情報取得
            int iSupportInfo = m_pcReadWriteCtrl.GetSupportInfo(1, 31300);

            // ユニットパラメータ
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                // Same per-node matching as the CPU/system builder, here for image indexes 9 and
                // 41 against the unit and safety unit parameter kinds. All of them share one
                // display name.
                if (Items.Nodes[j].ImageIndex == 9 || Items.Nodes[j].ImageIndex == 41)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if (TreeItemKind.UnitParameter == FileTreeList[rwindex].Kind ||
                            TreeItemKind.SafetyUnitParameter == FileTreeList[rwindex].Kind)
                        {
                            string ReadFileName = m_pcReadWriteCtrl.GetString(GXW3StringID.NameOrFileName_Label_UnitParameter);

                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;

                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;


                            // A null checkbox cell counts as unchecked, as in the CPU/system
                            // builder.
                            if (Items.Nodes[j].Cells[2].Value != null) bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null) bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;

                            if (bCheckRead || bCheckWrite)
                            {
                                // Same drive filtering in the read-like modes as the CPU/system
                                // builder, including the drive 0 case for support values 4 and 5.
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    // チェックされた列のドライブと一致しない場合は対象外
                                    if (bCheckRead && !((4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo) ||
                                        ((4 == iSupportInfo || 5 == iSupportInfo) && 0 == GetDriveNo(Items.Nodes[j]) && 0 == FileTreeList[rwindex].DriveNo)))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }
                                bRead = true;

                                PcReadWriteItemData stFileData = CreateFileData(bRead, ReadFileName,
                                        GetDriveNo(Items.Nodes[j])
                                        , FileTreeList[rwindex].ElementID
                                        , FileTreeList[rwindex].DetailDataID
                                        , (int)FileTreeList[rwindex].Kind
                                        , FileTreeList[rwindex].time
                                        , 0
                                        , GetFileSize(Items.Nodes[j])
                                        , 0
                                        );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }



            // ユニットパラメータの並べ替え
            int nBasicIndex = -1;

            // Moves the first kind 9 entry ahead of the latest kind 41 seen before it; for
            // example, [41, 9] becomes [9, 41]. The method returns after the first swap. A kind 9
            // with no earlier kind 41 ends the scan without changes.
            for (int forIndex = 0; forIndex < stPcWriteItemDataList.Count(); forIndex++)
            {
                if (41 == stPcWriteItemDataList[forIndex].Kind)
                {
                    nBasicIndex = forIndex;
                }
                else if (9 == stPcWriteItemDataList[forIndex].Kind)
                {
                    if (-1 == nBasicIndex)
                        break;
                    PcReadWriteItemData temp = stPcWriteItemDataList[nBasicIndex];
                    stPcWriteItemDataList[nBasicIndex] = stPcWriteItemDataList[forIndex];
                    stPcWriteItemDataList[forIndex] = temp;
                    return;
                }
            }
        }
        #endregion
        #region ユニットEXパラメータ
        /// <summary>
        /// ユニットEXパラメータ
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoUnitEXParameter(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            // 機器詳細設定情報取得
            int iSupportInfo = m_pcReadWriteCtrl.GetSupportInfo(1, 31300);

            // ユニットEXパラメータ
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                // Nodes with image index 10 or 38 are paired with unit data entries through a
                // three-character unit number.
                if (Items.Nodes[j].ImageIndex == 10 || Items.Nodes[j].ImageIndex == 38)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if ((TreeItemKind.UnitData == FileTreeList[rwindex].Kind) ||
                            (TreeItemKind.UnitDataQ == FileTreeList[rwindex].Kind))
                        {
                            string ReadFileName = "";

                            // 表示名からユニット番号を取得
                            string strDriveNo = ((string)Items.Nodes[j].Cells[1].Value).Substring(((string)Items.Nodes[j].Cells[1].Value).IndexOf(":") + 1, 3);

                            // strDriveNo holds the three characters after the first ':' in cell 1,
                            // so "AB:012x" gives "012"; with no ':' it takes the first three
                            // characters. The entry's number is the first three characters of
                            // FileName in Write and MemCardWrite modes or for drive 1, and
                            // characters 3 to 5 otherwise.
                            if (tabMode.Write == TabMode || tabMode.MemCardWrite == TabMode)
                                ReadFileName = FileTreeList[rwindex].FileName.Substring(0, 3);
                            else if (1 == FileTreeList[rwindex].DriveNo)
                                ReadFileName = FileTreeList[rwindex].FileName.Substring(0, 3);
                            else
                                ReadFileName = FileTreeList[rwindex].FileName.Substring(3, 3);

                            // Entries for any other unit number are skipped, so each node adds
                            // only its own unit's data.
                            if (strDriveNo != ReadFileName)
                            {
                                continue;
                            }


                            // ファイル名は"UEX***"とする
                            if (-1 != FileTreeList[rwindex].FileName.IndexOf("UEX"))
                            {
                                ReadFileName = FileTreeList[rwindex].FileName;
                            }
                            else
                            {
                                // Example: FileName "012ABC" becomes "UEX01201". A FileName that
                                // already contains "UEX" is kept as it is.
                                ReadFileName = "UEX" + FileTreeList[rwindex].FileName.Substring(0, 3) + "01";
                            }

                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;
                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;
                            // Cell 4 is a third checkbox column that only this builder reads.
                            bool bCheckMemory = false;

                            if (Items.Nodes[j].Cells[2].Value != null) bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null) bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;
                            if (Items.Nodes[j].Cells[4].Value != null) bCheckMemory = (bool)Items.Nodes[j].Cells[4].Value;
                            // A check in any of the three cells makes the entry a candidate.
                            if ((bCheckRead) || (bCheckWrite) || (bCheckMemory))
                            {
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    // チェックされた列のドライブと一致しない場合は対象外
                                    if (bCheckRead && !((4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo) ||
                                        ((4 == iSupportInfo || 5 == iSupportInfo) && 0 == GetDriveNo(Items.Nodes[j]) && 0 == FileTreeList[rwindex].DriveNo)))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                    // A check in cell 4 needs drive 1 on both the node and the
                                    // entry. Like the other two tests, it applies only in the
                                    // read-like modes.
                                    if (bCheckMemory && !(1 == GetDriveNo(Items.Nodes[j]) && 1 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }
                                bRead = true;

                                PcReadWriteItemData stFileData = CreateFileData(bRead, ReadFileName,
                                        GetDriveNo(Items.Nodes[j])
                                        , FileTreeList[rwindex].ElementID
                                        , FileTreeList[rwindex].DetailDataID
                                        , (int)FileTreeList[rwindex].Kind
                                        , FileTreeList[rwindex].time
                                        , 0
                                        , GetFileSize(Items.Nodes[j])
                                        , 0
                                        );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region SimpleMotionEx
        /// <summary>
        /// SimpleMotionEx
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoSimpleMotion(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            // 機器詳細設定情報取得
            int iSupportInfo = m_pcReadWriteCtrl.GetSupportInfo(1, 31300);

            // Nodes with image index 53 are paired with SimpleMotionEx entries whose FileName
            // appears anywhere in the node's cell 1 text.
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                if (Items.Nodes[j].ImageIndex == 53)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if (TreeItemKind.SimpleMotionEx == FileTreeList[rwindex].Kind &&
                            -1 != ((string)Items.Nodes[j].Cells[1].Value).IndexOf(FileTreeList[rwindex].FileName))
                        {
                            string ReadFileName = FileTreeList[rwindex].FileName;

                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;
                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;
                            if (Items.Nodes[j].Cells[2].Value != null) bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null) bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;

                            if (bCheckRead || bCheckWrite)
                            {
                                // Set before the drive filter. A skipped entry only continues the
                                // loop, so setting it early has no effect on skipped entries.
                                bRead = true;
                                // Verify is not in this list. In Verify mode every checked
                                // matching entry is added without a drive test, unlike the other
                                // builders.
                                if (tabMode.Read == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    // チェックされた列のドライブと一致しない場合は対象外
                                    if (bCheckRead && !((4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo) ||
                                        ((4 == iSupportInfo || 5 == iSupportInfo) && 0 == GetDriveNo(Items.Nodes[j]) && 0 == FileTreeList[rwindex].DriveNo)))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }



                                // The name is always rebuilt from the first three characters, so
                                // "123XYZ" becomes "UEX12301". Unlike the unit EX builder, this
                                // happens even when FileName already contains "UEX".
                                ReadFileName = "UEX" + (FileTreeList[rwindex].FileName.Substring(0, 3) + "01");

                                // 想定ファイルサイズは1を設定
                                PcReadWriteItemData stFileData = CreateFileData(bRead, ReadFileName
                                        , GetDriveNo(Items.Nodes[j])
                                        , FileTreeList[rwindex].ElementID
                                        , FileTreeList[rwindex].DetailDataID
                                        , (int)FileTreeList[rwindex].Kind
                                        , FileTreeList[rwindex].time
                                        , 0
                                        , 1
                                        , 0
                                        );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }

        }
        #endregion
        #region メモリカードパラメータ
        /// <summary>
        /// メモリカードパラメータ
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoMemoryCardParameter(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                // Nodes with image index 11 are paired with MemoryCardParameter entries, all under
                // the fixed name "MEMCARD".
                if (11 == Items.Nodes[j].ImageIndex)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if (TreeItemKind.MemoryCardParameter == FileTreeList[rwindex].Kind)
                        {
                            string ReadFileName = "MEMCARD";

                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;
                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;
                            if (Items.Nodes[j].Cells[2].Value != null) bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null) bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;
                            if (bCheckRead || bCheckWrite)
                            {
                                // Here a check in cell 2 accepts drive 4 only. The drive 0 case
                                // that the CPU/system builder allows for support values 4 and 5 is
                                // not included.
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    // チェックされた列のドライブと一致しない場合は対象外
                                    if (bCheckRead && !(4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }
                                bRead = true;

                                PcReadWriteItemData stFileData = CreateFileData(bRead, ReadFileName,
                                        GetDriveNo(Items.Nodes[j])
                                        , FileTreeList[rwindex].ElementID
                                        , FileTreeList[rwindex].DetailDataID
                                        , (int)FileTreeList[rwindex].Kind
                                        , FileTreeList[rwindex].time
                                        , 0
                                        , GetFileSize(Items.Nodes[j])
                                        , 0
                                        );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region IQ対応
        /// <summary>
        /// リモートパスワード
        /// </summary>
        /// <param name="FileTreeList">データの種類情報リスト</param>
        /// <param name="Items">ドライブのノード</param>
        /// <param name="stPcWriteItemDataList">ファイル情報のリスト</param>
        private void CreateFileTreeInfoRemotePassword(List<FileTreeItemData> FileTreeList, AdvancedDataGridView.TreeGridNode Items, List<Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemData> stPcWriteItemDataList)
        {
            for (int j = 0; j < Items.Nodes.Count; j++)
            {
                // Nodes with image index 24 are paired with RemotePassword entries, using the same
                // drive 4 and drive 2 rules as the memory card builder.
                if (Items.Nodes[j].ImageIndex == 24)
                {
                    for (int rwindex = 0; rwindex < FileTreeList.Count(); rwindex++)
                    {
                        if (TreeItemKind.RemotePassword == FileTreeList[rwindex].Kind)
                        {
                            // [x] 読み出し/検証/削除領域	true
                            bool bRead = false;
                            // [ ]
                            bool bCheckRead = false;
                            bool bCheckWrite = false;

                            if (Items.Nodes[j].Cells[2].Value != null) bCheckRead = (bool)Items.Nodes[j].Cells[2].Value;
                            if (Items.Nodes[j].Cells[3].Value != null) bCheckWrite = (bool)Items.Nodes[j].Cells[3].Value;

                            if (bCheckRead || bCheckWrite)
                            {
                                if (tabMode.Read == TabMode || tabMode.Verify == TabMode || tabMode.MemCardRead == TabMode || tabMode.Delete == TabMode || tabMode.UserRead == TabMode)
                                {
                                    if (bCheckRead && !(4 == GetDriveNo(Items.Nodes[j]) && 4 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                    if (bCheckWrite && !(2 == GetDriveNo(Items.Nodes[j]) && 2 == FileTreeList[rwindex].DriveNo))
                                    {
                                        continue;
                                    }
                                }
                                bRead = true;

                                // Every remote password entry gets the fixed file name "00000001",
                                // whatever the FileTreeList entry's FileName is.
                                PcReadWriteItemData stFileData = CreateFileData(bRead, "00000001",
                                        GetDriveNo(Items.Nodes[j])
                                        , FileTreeList[rwindex].ElementID
                                        , FileTreeList[rwindex].DetailDataID
                                        , (int)FileTreeList[rwindex].Kind 
                                        , FileTreeList[rwindex].time 
                                        , 0
                                        , GetFileSize(Items.Nodes[j])
                                        , 0
                                        );
                                stPcWriteItemDataList.Add(stFileData);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

    }
}
