/*
 * Estimates, in bytes, the capacity that the checked rows of the GridData tree need, or free, for
 * a calculation type passed as iCount. Each entry point walks the group nodes under the first root
 * node and their file rows. It picks rows by a checkbox column and takes sizes from cell values or
 * from m_pcReadWriteCtrl. It passes those sizes through RequestCapacityClasterSize or its Dtl
 * variant before summing them. The pattern read from IHWInfoProvider decides which extras join the
 * total. m_bArea and m_bReady gate recalculation, m_CallTreeSize and m_SourceinfoSize cache two
 * sizes between calls, and the delete calculation returns a total that only decreases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using AdvancedDataGridView;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;


using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;


namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class RWTabPage : UserControl
    {
        #region リクエスト容量算出処理(リストM2G用)

        /// <summary>
        /// プログラム記憶部の容量の計算   リスト.M2G等
        /// </summary>
        /// <returns>合計ファイルサイズ</returns>
        private Int64 GetCapacityPrgMemoryFromNoFileListM2G(bool bStepCalcMode = false)
        {
            // Grand total over every group. RequestCapacity below holds only the current row's
            // share and is reset to zero for each checked row, so a row that matches neither
            // branch adds nothing.
            Int64 RequestCapacityTotal = 0;

            Int64 RequestCapacity = 0;
            // Latch: once any counted row reports source info through GetContainSourceInfo, it
            // stays true and later rows are no longer checked. It decides whether the call tree
            // and source info sizes are added after the loop.
            bool containSourceInfo = false;

            // The CPU version is fetched once through CallMethodInvoke, cast to int and reused for
            // every size query in the loop.
            int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
            // One list is reused for all groups and cleared at the top of each pass, so items from
            // a previous group are never matched against the current group's rows.
            List<PcReadWriteItemData> ReadWriteItemData  = new List<PcReadWriteItemData>();

            // Only the children of the first root node are visited. Each child is a group, and its
            // own children are the file rows.
            for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
            {
                ReadWriteItemData.Clear();
                // For image 6 the list is built from two sources, the CPU_SYSTEM parameters and
                // the unit parameters, both appended into the same list.
                if (6 == GridData.Nodes[0].Nodes[ItemCount].ImageIndex)
                {
                    // システムファイルの場合
                    CreateFileTreeInfoParameterCPU_SYSTEM(FileTreeList, GridData.Nodes[0].Nodes[ItemCount], ReadWriteItemData);
                    CreateFileTreeInfoUnitParameter(FileTreeList, GridData.Nodes[0].Nodes[ItemCount], ReadWriteItemData);
                }
                else
                {
                    // Both flags are passed as false. The list receives this group's items, whose
                    // Cheked, DriveNo, FileName, Kind, ElementID and RunStep drive the sizing
                    // below.
                    CreateFileTreeInfo(FileTreeList, GridData.Nodes[0].Nodes[ItemCount], ReadWriteItemData, false, false);
                }

                foreach (PcReadWriteItemData data in ReadWriteItemData)
                {
                    // PC上のデータ
                    if (data.Cheked && 0 == data.DriveNo) // PC上のデータ
                    {
                        // For each checked item with DriveNo 0, every row of the same group is
                        // scanned again, so the work grows as items times rows. Program and named
                        // rows are narrowed to the row matching the item. In the image 6 group,
                        // the item's size is added once for each checked row not marked with the
                        // SID_13XX_18 text.
                        for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                        {
                            TreeGridNode node = GridData.Nodes[0].Nodes[ItemCount];
                            // Column 2 is the checkbox used here. A null value counts as
                            // unchecked, and a non-null value is cast straight to bool.
                            if (node.Nodes[iFileCount].Cells[2].Value != null && (bool)node.Nodes[iFileCount].Cells[2].Value)
                            {
                                UInt64 cpudatasz = 0;
                                UInt64 programsz = 0;
                                UInt64 macrosz = 0;
                                UInt64 RunStep = 0;
                                UInt64 commentsz = 0;
                                RequestCapacity = 0;

                                // Program groups are images 4 and 15. A row counts only if its
                                // column 1 name and its image index equal the item's FileName and
                                // Kind, so each item is sized only against its own row.
                                if (4 == GridData.Nodes[0].Nodes[ItemCount].ImageIndex || 15 == GridData.Nodes[0].Nodes[ItemCount].ImageIndex)
                                {
                                    // プログラム系
                                    // ファイル種
                                    if (data.FileName != (string)node.Nodes[iFileCount].Cells[1].Value ||
                                        data.Kind != node.Nodes[iFileCount].ImageIndex)
                                        continue;

                                    // PCのSlibFbFileの階層情報確認
                                    if (data.FileName.Equals("SlibFbFile"))
                                    {
                                        List<string> WorkCallCallerTree = new List<string>();
                                        // An SlibFbFile is skipped when GetCallCallerTree returns
                                        // an empty list. A null list does not skip it, and the
                                        // file is then sized normally.
                                        m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)data.Kind, data.ElementID, ref WorkCallCallerTree);
                                        if (WorkCallCallerTree != null && WorkCallCallerTree.Count < 1)
                                        {
                                            continue;
                                        }
                                    }

                                    // This overload returns four sizes, but only cpudatasz and
                                    // programsz are read below; macrosz and commentsz stay unread
                                    // in this branch.
                                    m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(data.ElementID, cpuver, out cpudatasz, out programsz, out macrosz, out commentsz);

                                    if (bStepCalcMode)
                                    {
                                        // M1,M2プロジェクト状態監視画面のステップページの容量バーはフッターのステップ数を使う
                                        RequestCapacity = (Int64)programsz - 18; // コンパイルや構造解析で付加される16バイトヘッダと2バイトの終了コードを普段は見せず、内部計算するようになった
                                        if (0 > RequestCapacity)
                                        {
                                            RequestCapacity = 0;
                                        }
                                    }
                                    else
                                    {
                                        // ステップ画面を開いてない場合に容量バーを調べる場合ここを通る。
                                        RunStep = (UInt64)data.RunStep * 4;

                                        // Outside step mode, the CPU data size and the program
                                        // size plus RunStep*4 each pass separately through
                                        // RequestCapacityClasterSize with index 0 and are then
                                        // summed. For example, RunStep 100 adds 400 bytes to
                                        // programsz before that call.
                                        RequestCapacity =   RequestCapacityClasterSize(0, (Int64)cpudatasz);
                                        RequestCapacity += RequestCapacityClasterSize(0, (Int64)(programsz + RunStep));
                                    }
                                }
                                // プログラム系以外
                                // Other groups match on the file name. The system file group
                                // (image 6) does not, since its entries carry the CPU and system
                                // labels rather than the row names.
                                else if ((6 == GridData.Nodes[0].Nodes[ItemCount].ImageIndex || data.FileName == (string)node.Nodes[iFileCount].Cells[1].Value) &&
                                    m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)node.Nodes[iFileCount].Cells[8].Value)
                                {
                                    // The first size output of GetFileDataSize lands in macrosz
                                    // here, the slot the call in GetMemoryUsedAmount names
                                    // cpuDataSz, and only that value is counted. A row whose
                                    // column 8 equals the SID_13XX_18 text is never sized by this
                                    // branch.
                                    m_pcReadWriteCtrl.GetFileDataSize(data.FileName, data.Kind, data.ElementID, null, cpuver, out macrosz, out programsz, out RunStep);
                                    RequestCapacity = RequestCapacityClasterSize(0, (Int64)macrosz);
                                }
                                // Rows that fit neither branch still add RequestCapacity, which
                                // stays zero unless a branch above set it.
                                RequestCapacityTotal += RequestCapacity;
                                if (false == containSourceInfo)
                                {
                                    // The source info check sees every checked row that gets this
                                    // far, including rows that added zero.
                                    containSourceInfo = GetContainSourceInfo(GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount]);
                                }
                            }
                        }
                    }
                }
            }

            // The call tree and source info sizes are added once for the whole list, with argument
            // 0, and only in the M2G_1 tab mode.
            if (containSourceInfo && (TabMode == tabMode.M2G_1))
            {
                RequestCapacityTotal += (Int64)CalcCallTreeDataSize(0);
                RequestCapacityTotal += (Int64)CalcSourceInfoDataSize(0);
            }

            return RequestCapacityTotal;
        }

        #endregion


        /// <summary> 必要容量の算出 </summary>
        /// <param name="FileListOnPrgMemory"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        private Int64 CalcRequestCapacity(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, bool bStepCalcMode = false)
        {
            int nTargetCell = 0;

            Int64 RequestCapacity = 0;
            bool containSourceInfo = false;

            // These three are filled by GetMemoryUsedAmount through ref. iFileRegisterSize is set
            // only when iCount is 2, so for other types the file register additions at the end add
            // zero.
            int iFileRegisterSize = 0;
            bool blFileRegisterNameHave = false;
            Int64 lSaveFileRegisterRequest = 0;

            IHWInfoProvider objHWInfoProvider;

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out objHWInfoProvider);

            // iRetPattern is read fresh from the hardware info service on each call and steers the
            // branches below and inside GetMemoryUsedAmount: caching and CheckNotCompiled for 1,
            // drive filtering and event history for 4 and 5.
            int iRetPattern = objHWInfoProvider.GetSupportInfo((UInt64)SRMLSubModuleType.MID_REQMEMORY, (ulong)HWInfoType.IID_HWINFO_REQMEMORY_RETPATTERN);

            bool ReCalc = true;

            // GetTagetCell picks the checkbox column. Only iCount 1 can clear ReCalc, and then the
            // whole calculation returns 0 instead of a total.
            nTargetCell = GetTagetCell(iCount, ref ReCalc);

            if (ReCalc == false)
            {
                return 0;
            }

            // Sums the per-row sizes and reports through the ref arguments whether source info was
            // seen and what size the file register row held.
            RequestCapacity = GetMemoryUsedAmount(nTargetCell, FileListOnPrgMemory, iCount, iRetPattern, ref containSourceInfo, ref iFileRegisterSize, ref blFileRegisterNameHave, ref lSaveFileRegisterRequest, bStepCalcMode);

            // イベント履歴の容量を必要容量に加算する
            if ((4 == iRetPattern || 5 == iRetPattern))
            {
                // For patterns 4 and 5, the event history size for index iCount + 1 is added here,
                // whichever rows are checked, whenever CheckCalcEvenWriteSizeForM2g allows it.
                if (this.CheckCalcEvenWriteSizeForM2g(iCount + 1))
                {
                    RequestCapacity += this.RequestCapacityClasterSize(iCount + 1,
                        CalcEventHistorySize(iCount + 1));
                }
            }

            if (containSourceInfo && (TabMode == tabMode.M2G_1))
            {
                // Only types 1 and 3 receive the call tree and source info sizes, and only when a
                // counted row reported source info in M2G_1 mode.
                if (3 == iCount || 1 == iCount)
                {
                    if (1 == iRetPattern)
                    {
                        // For pattern 1 both sizes are cached in fields on first use and reused by
                        // later calls, whatever iCount those calls carry. A computed size of zero
                        // is not kept and is computed again next time.
                        if (this.m_CallTreeSize == 0)
                        {
                            this.m_CallTreeSize = CalcCallTreeDataSize(iCount + 1);
                        }
                        RequestCapacity += this.m_CallTreeSize;
                    }
                    else
                    {
                        // Other patterns compute the size for iCount + 1 again on every call.
                        RequestCapacity += CalcCallTreeDataSize(iCount + 1);
                    }
                    if (1 == iRetPattern)
                    {
                        if (this.m_SourceinfoSize == 0)
                        {
                            this.m_SourceinfoSize = CalcSourceInfoDataSize(iCount + 1);
                        }
                        RequestCapacity += this.m_SourceinfoSize;
                    }
                    else
                    {
                        RequestCapacity += CalcSourceInfoDataSize(iCount + 1);
                    }
                }
            }

            if (3 == iCount) // プログラム記憶領域ならユニット数分を加算
            {
                IMemoryCapacityController objMemoryCapacityController;

                ServiceProvider sp2 = new ServiceProvider();
                sp2.ProvideService(out objMemoryCapacityController);

                int iPattern = 0;
                int iReqUnitCount = 0;

                // Type 3 adds two bytes per unit when the memory capacity controller reports
                // pattern 1; with 5 units that is 10 bytes. Any other pattern adds nothing.
                objMemoryCapacityController.GetDeviceDataFileSize(out iPattern, out iReqUnitCount);
                if (1 == iPattern)
                {
                    RequestCapacity += (iReqUnitCount * 2);
                }
            }

            // FileRegister系のファイルを更新する容量の加算
            if (blFileRegisterNameHave )
            {
                // When the file register row was found, its saved size is swapped for the new size
                // doubled only if that is larger. Saved 300 and size 200 gives 300 - 300 + 400, a
                // net gain of 100. Saved 500 leaves the total unchanged.
                if (lSaveFileRegisterRequest < iFileRegisterSize * 2) // 変更後の方が大きい場合の差分を足す
                {
                    RequestCapacity -= lSaveFileRegisterRequest;
                    RequestCapacity += (iFileRegisterSize * 2);
                }
            }
            else
            {
                // Without a matching row, the doubled size is added in full; it is zero unless
                // iCount was 2.
                RequestCapacity += (iFileRegisterSize * 2);
            }

            return RequestCapacity;
        }

        /// <summary> 容量計算対象とする列を取得する </summary>
        /// <param name="iCount">容量計算タイプ(0:プログラム系, 1:データ系, 2:プログラム系データをコメント込みで全数, 3:プログラム系データをコメント込みで全数を変更時に行数可変なファイルだけユーザが変更後であれば再計算)</param>
        /// <param name="isCalc">再計算した場合、True 直前でセーブしたなら False</param>
        /// <returns>容量計算対象列</returns>
        private int GetTagetCell(int iCount, ref bool isCalc)
        {
            int nTargetCell = 0;
            // Type 1 reads column 3 and is skipped unless both m_bArea and m_bReady are true.
            // Types 0, 2 and 3 read column 2, and any other value returns column 0.
            if (1 == iCount)
            {
                if (false == m_bArea || false == m_bReady)
                {
                    isCalc = false; // セーブ後で行に追加・変更がないならFalse
                }
                nTargetCell = 3;
            }
            else if (3 == iCount)
            {
                nTargetCell = 2;
            }
            else if (2 == iCount)
            {
            nTargetCell = 2;
            }
            else if (0 == iCount)
            {
                nTargetCell = 2;
            }
            return nTargetCell;
        }

        /// <summary> 容量計算 </summary>
        /// <param name="nTargetCell">読出しを行うセル</param>
        /// <param name="FileListOnPrgMemory"></param>
        /// <param name="iCount">呼び出し元と容量計算タイプ(0:プログラム系, 1:データ系, 2:プログラム系データをコメント込みで全数), 3:プログラム系データをコメント込みで全数を変更時に行数可変なファイルだけユーザが変更後であれば再計算</param>
        /// <param name="iRetPattern">システム構成</param>
        /// <param name="containSourceInfo">コールツリー情報が含まれているかどうか</param>
        /// <param name="iFileRegisterSize"></param>
        /// <param name="blFileRegisterNameHave"></param>
        /// <param name="lSaveFileRegisterRequest"></param>
        /// <param name="bStepCalcMode"> ステップページ表示状態| プログラム記憶領域再表示画面用か trueは再表示</param>
        private Int64 GetMemoryUsedAmount(int nTargetCell, List<ReadPLCFileData> FileListOnPrgMemory, int iCount, int iRetPattern, ref bool containSourceInfo, ref int iFileRegisterSize, ref bool blFileRegisterNameHave, ref Int64 lSaveFileRegisterRequest, bool bStepCalcMode = false)
        {
            // RequestCapacity is the current row's size. RequestCapacityTotal, the return value,
            // sums every row that reaches the end of the loop body, plus the sizes the switch
            // cases add themselves.
            Int64 RequestCapacity = 0;
            Int64 RequestCapacityTotal = 0;

            bool blFileRegisterExist = false;
            string strFileRegisterName = "";
            int iFileRegisterDriveNo = 0;

            // Only type 2 asks the memory capacity controller for the file register's drive,
            // existence, size and name. For other types these stay at 0, false, 0 and empty, so no
            // row can match the file register check further down.
            if (2 == iCount) // 容量算出タイプが組込データ用の場合
            {
                IMemoryCapacityController objMemoryCapacityController;

                ServiceProvider sp = new ServiceProvider();
                sp.ProvideService(out objMemoryCapacityController);

                objMemoryCapacityController.GetFileRegisterSize(out iFileRegisterDriveNo, out blFileRegisterExist, out iFileRegisterSize, out strFileRegisterName);
            }

            if (1 == iRetPattern)
            {
                // For pattern 1, CheckNotCompiled runs once before any row is read.
                this.CheckNotCompiled();
            }

            // Visits every file row of every group under the first root node. A row is taken only
            // when its cell in nTargetCell holds true.
            for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
            {
                for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                {
                    TreeGridNode iFileNode = GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount];

                    // 行の親データが存在する
                    if (null != iFileNode)
                    {
                        if (4 == iRetPattern || 5 == iRetPattern)
                        {
                            // 統合のみ
                            if (3 == iCount)
                            {
                                // Patterns 4 and 5 with type 3 count only rows whose image maps
                                // through GetCorrectDriveStoredDmemForM2g to drive number 4, which
                                // is iCount + 1.
                                int nDriveNo = this.GetCorrectDriveStoredDmemForM2g(iFileNode.ImageIndex);
                                if (iCount + 1 != nDriveNo)
                                {
                                    continue; // 今計算対象のドライブでないなら容量は算出しない
                                }
                            }
                        }

                        DataGridViewCell cell = iFileNode.Cells[nTargetCell];
                        if (null != cell)
                        {
                            // A null cell value counts as unchecked.
                            if (cell.Value != null && (bool)cell.Value == true)
                            {
                                // コメントファイル
                                if (34 == iFileNode.ImageIndex)
                                {
                                    // Image 34 rows are dropped for type 3. For every other type
                                    // they go straight to sizing and skip the image filters below.
                                    if (3 == iCount)
                                    {
                                        continue;
                                    }
                                }
                                else if (iCount == 0)
                                {
                                    // Type 0 keeps only images 5, 16, 36, 48, 49 and 50, and every
                                    // other image is skipped.
                                    if (iFileNode.ImageIndex != 5
                                        && iFileNode.ImageIndex != 16
                                        && iFileNode.ImageIndex != 36
                                        && iFileNode.ImageIndex != 48
                                        && iFileNode.ImageIndex != 49
                                        && iFileNode.ImageIndex != 50)
                                    {
                                        continue;
                                    }

                                    // PCのSlibFbFileの階層情報確認
                                    if (16 == iFileNode.ImageIndex && "SlibFbFile" == (string)iFileNode.Cells[1].Value)
                                    {
                                        // A type 0 SlibFbFile row is skipped when its caller tree,
                                        // looked up by the element ID in column 9, is empty. An ID
                                        // that does not parse is looked up as 0.
                                        List<string> WorkCallCallerTree = new List<string>();
                                        ulong wk_ele_id = 0;
                                        UInt64.TryParse((string)iFileNode.Cells[9].Value, out wk_ele_id);
                                        m_pcReadWriteCtrl.GetCallCallerTree(true, 16, wk_ele_id, ref WorkCallCallerTree);
                                        if (WorkCallCallerTree != null && WorkCallCallerTree.Count < 1)
                                        {
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    // Types other than 0 reach this switch, except image 34 rows.
                                    // Some cases add their own size and move to the next row
                                    // without the common sizing below.
                                    switch (iFileNode.ImageIndex)
                                    {
                                        // Images 61 and 65 are skipped for type 2. Otherwise their
                                        // size comes from GetMemoryUsedAmountOfSlaveUnitParameter,
                                        // with the IO configuration flag set only for 65.
                                        case 61:
                                        case 65:
                                            if (2 == iCount)
                                            {
                                                continue;
                                            }
                                            // スレーブユニットのパラメータを追加
                                            bool bIOConfig = false;
                                            if (65 == iFileNode.ImageIndex)
                                                bIOConfig = true;
                                            RequestCapacity = this.GetMemoryUsedAmountOfSlaveUnitParameter(iCount + 1, bIOConfig);
                                            RequestCapacityTotal += RequestCapacity;
                                            continue;
                                        // Image 72 follows the same rule, using
                                        // GetMemoryUsedAmountOfCalculationProfile.
                                        case 72:
                                            if (2 == iCount)
                                            {
                                                continue;
                                            }
                                            RequestCapacity = this.GetMemoryUsedAmountOfCalculationProfile(iCount + 1);
                                            RequestCapacityTotal += RequestCapacity;
                                            continue;
                                        default:
                                            // Other images fall through to the common sizing,
                                            // except an SlibFbFile whose caller tree is empty.
                                            if (16 == iFileNode.ImageIndex && "SlibFbFile" == (string)iFileNode.Cells[1].Value)
                                            {
                                                // PCのSlibFbFileの階層情報確認
                                                List<string> WorkCallCallerTree = new List<string>();
                                                ulong wk_ele_id = 0;
                                                UInt64.TryParse((string)iFileNode.Cells[9].Value, out wk_ele_id);
                                                m_pcReadWriteCtrl.GetCallCallerTree(true, 16, wk_ele_id, ref WorkCallCallerTree);
                                                if (WorkCallCallerTree != null && WorkCallCallerTree.Count < 1)
                                                {
                                                    continue;
                                                }
                                            }
                                            break;
                                    }
                                    // Type 2 never reaches the common sizing for images other than
                                    // 34, so for type 2 only image 34 rows are counted.
                                    if (2 == iCount)
                                    {
                                        continue;
                                    }
                                }

                                // An SlibFbFile row marked with the SID_13XX_18 text in column 8
                                // first has the parent dialog's FBDetail initialised for its
                                // group. Its sizes are then recomputed and written back to the
                                // group row before the row is sized.
                                if (16 == iFileNode.ImageIndex && "SlibFbFile" == (string)iFileNode.Cells[1].Value &&
                                    m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) == (string)iFileNode.Cells[8].Value)
                                {
                                    ProgramDetailSetting stProgDetail = ParentDialog.FBDetail;

                                    //=============================================
                                    // SlibFbFile のドキュメント構成をセット
                                    CallMethodInvoke(
                                    new Func<TreeGridNode, MemoryCapacityCommonCtrl, int, int, bool>(
                                        stProgDetail.Initialize),
                                    new object[] {
                                    GridData.Nodes[0].Nodes[ItemCount],
                                    m_pcReadWriteCtrl,
                                    GetCurrentMode,
                                    16 });
                                    //=============================================

                                    ulong cpuDataSz = 0;            //SRC
                                    ulong programSz = 0;            //PGM
                                    ulong macrosz = 0;              //M,D
                                    ulong ulElement_ID = 0;
                                    // The element ID is read from column 9 as text, and a value
                                    // that does not parse leaves it 0.
                                    UInt64.TryParse((string)iFileNode.Cells[9].Value, out ulElement_ID);

                                    int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);

                                    // This overload of GetFileDataSize takes the detail settings.
                                    // SetCellValue stores the three sizes on the group row, not on
                                    // the file row.
                                    m_pcReadWriteCtrl.GetFileDataSize((string)iFileNode.Cells[1].Value, iFileNode.ImageIndex, ulElement_ID, stProgDetail, cpuver, out cpuDataSz, out programSz, out macrosz);
                                    SetCellValue(GridData.Nodes[0].Nodes[ItemCount], cpuDataSz, programSz, macrosz, false);
                                }

                                UInt64 cpudatasz = 0;
                                UInt64 programsz = 0;
                                // A row is sized when its column 8 differs from the SID_13XX_18
                                // text, or when pattern 1 is active and the parent dialog's
                                // m_bCalc_size is set. Otherwise it adds nothing but still feeds
                                // the source info check.
                                if ((1 == iRetPattern && ParentDialog.m_bCalc_size  == true) || // 計算する場合
                                m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)iFileNode.Cells[8].Value)
                                {
                                    UInt64 SlibFbFileSize = 0;
                                    // Unmarked rows take their sizes from the grid cells. Marked
                                    // rows under pattern 1 take the SlibFbFile size from
                                    // GetFileSize, whose second output also replaces programsz.
                                    if (m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)iFileNode.Cells[8].Value)
                                    {
                                    GetCellValue(iFileNode, out cpudatasz, out programsz);
                                    RequestCapacity = (Int64)cpudatasz;
                                    }
                                    else
                                    {
                                        GetFileSize(ItemCount, iFileCount, out SlibFbFileSize, out programsz);
                                        RequestCapacity = (Int64)SlibFbFileSize;
                                    }

                                    if (3 == iCount)
                                    {
                                        // For type 3 and any pattern but 1, program images are
                                        // measured again. If the column 9 element ID parses, the
                                        // Hitsize from ReadBinaryFromProgramMidCode replaces the
                                        // cell size; if it does not parse, the cell size stays.
                                        if ((GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 16
                                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 36
                                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 48
                                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 49
                                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 50)
                                            && (1 != iRetPattern))
                                        {
                                            ulong RunStep = 0;
                                            ulong Hitsize = 0;
                                            ulong ulElement_ID = 0;
                                            if (UInt64.TryParse((string)iFileNode.Cells[9].Value, out ulElement_ID))
                                            {
                                                // プログラム系の場合、step数から総バイト容量を計算する
                                                int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
                                                m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(ulElement_ID, cpuver, out RunStep, out Hitsize);
                                                RequestCapacity = (Int64)Hitsize;
                                            }
                                        }
                                    }
                                    else if (0 == iCount)
                                    {
                                        // Type 0 counts the program size instead of the CPU data
                                        // size. In step mode a nonzero size is turned into code
                                        // length, so 1018 bytes gives (1018 - 18) / 2 = 500.
                                        if (iFileNode.ImageIndex == 5
                                            || iFileNode.ImageIndex == 16
                                            || iFileNode.ImageIndex == 36
                                            || iFileNode.ImageIndex == 48
                                            || iFileNode.ImageIndex == 49
                                            || iFileNode.ImageIndex == 50){
                                            if (bStepCalcMode && programsz != 0) {
                                                programsz = (programsz - 18) / 2; // 新プログラム記憶部はコード長
                                            }
                                            RequestCapacity = (Int64)programsz;
                                        }
                                    }

                                    // Every kept size passes through RequestCapacityClasterSize
                                    // with index iCount + 1 before the adjustments below.
                                    RequestCapacity = RequestCapacityClasterSize(iCount + 1, RequestCapacity);

                                    // For image 41 the row size is discarded and replaced by the
                                    // sum of two separately passed sizes. Both are read for the
                                    // name UNIT with element 0, one with kind 9 and one with kind
                                    // 41, and only the first output of each call is kept.
                                    if (41 == iFileNode.ImageIndex)
                                    {
                                        ulong tmp1 = 0;
                                        ulong joystick_data0 = 0;
                                        ulong joystick_data1 = 0;

                                        int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer), new object[0]);
                                        m_pcReadWriteCtrl.GetFileDataSize("UNIT", 9, 0, null, cpuver, out joystick_data0, out tmp1, out tmp1);
                                        m_pcReadWriteCtrl.GetFileDataSize("UNIT", 41, 0, null, cpuver, out joystick_data1, out tmp1, out tmp1);

                                        RequestCapacity = RequestCapacityClasterSize(iCount + 1, (Int64)joystick_data0) +
                                            RequestCapacityClasterSize(iCount + 1, (Int64)joystick_data1);
                                    }
                                    // Images 7 and 39 are multiplied for any pattern but 1: by 2,
                                    // or by 3 in a safety project, so 1000 becomes 2000 or 3000.
                                    if (7 == iFileNode.ImageIndex || 39 == iFileNode.ImageIndex)
                                    {
                                        if (1 != iRetPattern)
                                        {
                                            int nMulti = 2;
                                            if (m_pcReadWriteCtrl.IsSafetyProject())
                                            {
                                                nMulti = 3;
                                            }

                                            RequestCapacity = RequestCapacity * nMulti;
                                            bool bChkEvtSz = false;

                                            // Event history is then added to that row. For
                                            // patterns 4 and 5 this happens only with type 1; for
                                            // the remaining patterns it happens with every type.
                                            if (4 == iRetPattern || 5 == iRetPattern)
                                            {
                                                if (1 == iCount)
                                                {
                                                    bChkEvtSz = true;
                                                }
                                            }
                                            else
                                            {
                                                bChkEvtSz = true;
                                            }

                                            if (true == bChkEvtSz)
                                            {
                                                RequestCapacity += this.RequestCapacityClasterSize(iCount + 1,
                                                this.CalcEventHistorySize(iCount + 1));
                                            }
                                        }
                                    }

                                    // ファイルレジスタの容量を保存する
                                    if (blFileRegisterExist && 2 == iFileRegisterDriveNo &&
                                        string.Compare(strFileRegisterName, (string)iFileNode.Cells[1].Value, true, GXW3CultureInfo.CurrentCulture) == 0)
                                    {
                                        // The file register row is remembered when it lives on
                                        // drive 2 and its column 1 name equals
                                        // strFileRegisterName, ignoring case. Its final size is
                                        // saved for CalcRequestCapacity to swap out, and a later
                                        // match overwrites an earlier one.
                                        blFileRegisterNameHave = true;
                                        lSaveFileRegisterRequest = RequestCapacity;
                                    }

                                    // Only rows sized above reach this add. The switch cases that
                                    // continued earlier have already added their own share.
                                    RequestCapacityTotal += RequestCapacity;
                                }
                                //--------------------------------------------------
                                //----- ソース情報がコメント込みプログラムに含まれているかどうか
                                if (false == containSourceInfo)
                                {
                                    // Runs for every checked row not skipped by a continue,
                                    // whether or not the row was sized above.
                                    containSourceInfo = GetContainSourceInfo(iFileNode);
                                }
                            }
                        }
                    }
                }
            }
            return RequestCapacityTotal;
        }

        /// <summary>
        /// Reads the file list of drive DriveNo from the controller. The returned object is always
        /// created. Its FileList is null under pattern 1, where no query is made, or when
        /// GetPLCFileList returns a nonzero code.
        /// </summary>
        private ReadPLCFileTreeViewData GetPLCFileListEx(int DriveNo)
        {
            ReadPLCFileTreeViewData FileListOnDataMemory = new ReadPLCFileTreeViewData();

            IHWInfoProvider objHWInfoProvider;

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out objHWInfoProvider);

            int iRetPattern = objHWInfoProvider.GetSupportInfo((UInt64)SRMLSubModuleType.MID_REQMEMORY, (ulong)HWInfoType.IID_HWINFO_REQMEMORY_RETPATTERN);

            if (1 == iRetPattern)
            {
                FileListOnDataMemory.FileList = null;
                return FileListOnDataMemory;
            }

            // ファイルリストの取得
            UInt32 nRet = this.m_pcReadWriteCtrl.GetPLCFileList(DriveNo, ref FileListOnDataMemory);
            if (nRet != 0)
            {
                FileListOnDataMemory.FileList = null;
            }

            return FileListOnDataMemory;
        }

        /// <summary> 必要容量の算出(容量詳細用) </summary>
        /// <param name="FileListOnPrgMemory"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        private Int64 CalcRequestCapacityDtl(List<ReadPLCFileData> FileListOnPrgMemory, int iCount)
        {
            int nTargetCell = 0;

            Int64 RequestCapacity = 0;

            IHWInfoProvider objHWInfoProvider;
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out objHWInfoProvider);
            int iRetPattern = objHWInfoProvider.GetSupportInfo((UInt64)SRMLSubModuleType.MID_REQMEMORY, (ulong)HWInfoType.IID_HWINFO_REQMEMORY_RETPATTERN);

            bool ReCalc = true;

            // Detail types 4 to 7 read column 3 and stop here with 0 when m_bArea or m_bReady is
            // false. Types 0 to 3 and 8 to 10 read column 2.
            nTargetCell = GetTagetCellForCapacityDtl(iCount, ref ReCalc);

            if (ReCalc == false)
            {
                return 0;
            }

            // Types 4 to 7 map to drive 2, types 0 to 3 to drive 4, and all others to 0.
            int nDriveNo = GetDriveNoForCapacityDtl(iCount);


            // Stays null and is handed as is to the six-argument overload.
            ReadPLCFileTreeViewData FileListOnDataMemory = null;

            // The && binds first, so this branch runs for type 1 in tab mode 0, or for type 5 in
            // any mode.
            if (0 == TabMode && 1 == iCount || 5 == iCount)
            {
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null && (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                        {
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 16
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 36)
                            {
                                // The first checked row with image 5, 16 or 36 ends the search.
                                // The call tree and source info sizes for the drive are returned
                                // once, not per row, and with no such row the result is 0.
                                Int64 RequestCapacity1 = this.CalcCallTreeDataSize(nDriveNo);
                                Int64 RequestCapacity2 = this.CalcSourceInfoDataSize(nDriveNo);
                                RequestCapacity = RequestCapacity1 + RequestCapacity2;
                                return RequestCapacity;
                            }
                        }
                    }
                }
                return RequestCapacity;
            }
            else if (9 == iCount || 10 == iCount)
            {
                // Types 9 and 10 sum sizes stored as text in the grid for checked rows with image
                // 5 or 13: column 12 for type 9 and column 13 for type 10.
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null && (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                        {
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 13)
                            {
                                if (9 == iCount)
                                {
                                    long wk_Hitsize;
                                    // long.TryParse leaves 0 for text that does not parse, so such
                                    // a row adds nothing.
                                    long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[12].Value, out wk_Hitsize);
                                    RequestCapacity += wk_Hitsize;
                                }
                                if (10 == iCount)
                                {
                                    long wk_Comsize;
                                    long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[13].Value, out wk_Comsize);
                                    RequestCapacity += wk_Comsize;
                                }
                            }
                        }
                    }
                }
                return RequestCapacity;
            }

            // All remaining types are sized row by row with the target column, pattern and drive
            // found above.
            return this.CalcRequestCapacityDtl(FileListOnPrgMemory, iCount, nTargetCell, iRetPattern, nDriveNo, FileListOnDataMemory);
        }

        /// <summary>
        /// Sums sizes already stored as text in the grid for rows checked in column 2, with images
        /// and column chosen by type. Unlike CalcRequestCapacityDtl, it has no recalculation gate
        /// and no cluster sizing call.
        /// </summary>
        private Int64 CalcRequestCapacityDtlEX(List<ReadPLCFileData> FileListOnPrgMemory, int iCount)
        {
            int nTargetCell = 2;

            Int64 RequestCapacity = 0;

            // Types 0 and 1 match images 5 and 13 and read column 12 or column 13, as types 9 and
            // 10 do in CalcRequestCapacityDtl.
            if (0 == iCount || 1 == iCount)
            {
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null && (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                        {
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 13)
                            {
                                if (0 == iCount)
                                {
                                    long wk_Hitsize;
                                    long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[12].Value, out wk_Hitsize);
                                    RequestCapacity += wk_Hitsize;
                                }
                                if (1 == iCount)
                                {
                                    long wk_Comsize;
                                    long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[13].Value, out wk_Comsize);
                                    RequestCapacity += wk_Comsize;
                                }
                            }
                        }
                    }
                }
            }
            else if (2 == iCount)
            {
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null &&
                            (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                        {
                            // Type 2 sums column 12 of images 48 and 43.
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 48 ||
                                GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 43)
                            {
                                long wk_Hitsize;
                                long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[12].Value, out wk_Hitsize);
                                RequestCapacity += wk_Hitsize;
                            }
                        }
                    }
                }
            }
            else if (3 == iCount)
            {
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null &&
                            (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value &&
                            46 == GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex)
                        {
                            long wk_Hitsize;
                            long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[12].Value, out wk_Hitsize);
                            RequestCapacity += wk_Hitsize;
                            // break leaves only the inner loop, so at most one image 46 row per
                            // group is added, and later groups are still scanned.
                            break;
                        }
                    }
                }
            }
            else if (4 == iCount)
            {
                for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
                {
                    for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                    {
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null &&
                            (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                        {
                            // Type 4 sums column 11 of images 5, 16, 36, 48, 49 and 50. Any type
                            // not handled above returns 0.
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 16
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 36
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 48
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 49
                                || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 50)
                            {
                                long wk_Hitsize;
                                long.TryParse((string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[11].Value, out wk_Hitsize);
                                RequestCapacity += wk_Hitsize;
                            }
                        }
                    }
                }
            }

            return RequestCapacity;
        }

        private int GetTagetCellForCapacityDtl(int iCount, ref bool isCalc)
        {
            int nTargetCell = 0;
            // Types 4 to 7 read column 3 and clear isCalc unless both m_bArea and m_bReady are
            // true. Types 0 to 3 and 8 to 10 read column 2, and anything else gets column 0.
            if (4 <= iCount && 7 >= iCount)
            {
                if (false == m_bArea || false == m_bReady)
                {
                    isCalc = false; // セーブ後で行に追加・変更がないならFalse
                }
                nTargetCell = 3;
            }
            else if (0 <= iCount && 3 >= iCount)
            {
                nTargetCell = 2;
            }
            else if (8 <= iCount && 10 >= iCount)
            {
                nTargetCell = 2;
            }
            return nTargetCell;
        }

        private int GetDriveNoForCapacityDtl(int iCount)
        {
            // Uses the same ranges as GetTagetCellForCapacityDtl. Types 8 to 10 and any value
            // outside 0 to 7 fall to drive 0.
            int nDriveNo = 0;
            if (4 <= iCount && 7 >= iCount)
            {
                nDriveNo = 2;
            }
            else if (0 <= iCount && 3 >= iCount)
            {
                nDriveNo = 4;
            }
            return nDriveNo;
        }

        /// <summary> 容量詳細計算 </summary>
        /// <param name="nTargetCell">読出しを行うセル</param>
        /// <param name="FileListOnPrgMemory"></param>
        /// <param name="iCount"></param>
        /// <returns></returns>
        private Int64 CalcRequestCapacityDtl(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, int nTargetCell, int iRetPattern, int iDriveNo, ReadPLCFileTreeViewData fileListOnDataMemory)
        {
            // RequestCapacity holds one row's size, and RequestCapacityTotal is the sum that is
            // returned.
            Int64 RequestCapacity = 0;
            Int64 RequestCapacityTotal = 0;

            for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
            {
                for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                {
                    if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null && (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                    {
                        // Image 21 counts only for types 3 and 7.
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 21)
                        {
                            if (3 != iCount // プログラム記憶部
                                && 7 != iCount)
                            {
                                continue;
                            }
                        }
                        else if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 5
                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 16
                            || GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 36)
                        {
                            // Images 5, 16 and 36 are skipped for types 2, 3, 6 and 7 and counted
                            // for all others.
                            if (3 == iCount // プログラム記憶部
                                || 7 == iCount
                                || 2 == iCount)
                            {
                                continue;
                            }

                            if (6 == iCount)
                            {
                                continue;
                            }

                        }
                        else if (2 != iCount && 6 != iCount)
                        {
                            // Every other image counts only for types 2 and 6.
                            continue;
                        }

                        // Same sizing gate as in GetMemoryUsedAmount: a row whose column 8 differs
                        // from the SID_13XX_18 text, or any row when pattern 1 and m_bCalc_size
                        // are both set.
                        if (1 == iRetPattern && ParentDialog.m_bCalc_size == true || // 計算する場合
                        m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[8].Value)
                        {
                            UInt64 cpudatasz = 0;
                            // Unmarked rows use the CPU data size from the cells, and marked ones
                            // use the SlibFbFile size from GetFileSize.
                            if (m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[8].Value)
                            {
                            UInt64 programsz = 0;
                            GetCellValue(GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount], out cpudatasz, out programsz);
                            RequestCapacity = (Int64)cpudatasz;
                            }
                            else
                            {
                                UInt64 SlibFbFileSize = 0;
                                GetFileSize(ItemCount, iFileCount, out SlibFbFileSize, out cpudatasz);
                                RequestCapacity = (Int64)SlibFbFileSize;
                            }

                            // Uses the detail variant RequestCapacityClasterSizeDtl with index
                            // iCount + 1.
                            RequestCapacity = RequestCapacityClasterSizeDtl(iCount + 1, RequestCapacity);

                            // Image 7 is doubled for any pattern but 1. It only gets here for
                            // types 2 and 6, and unlike GetMemoryUsedAmount there is no tripling
                            // and no event history.
                            if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 7) 
                            {
                                if (1 != iRetPattern)
                                {
                                    RequestCapacity = RequestCapacity * 2;
                                }
                            }

                            RequestCapacityTotal += RequestCapacity;
                        }
                    }
                }
            }
            return RequestCapacityTotal;
        }
        #region 消去容量計算

        /// <summary>
        /// 消去容量の計算
        /// </summary>
        /// <returns>消去するサイズ(全体用)</returns>
        /// <remarks>
        /// この関数では他の計算のように、必要スペースを返すわけではなく、
        /// 必要容量が減少することを見込んだ(負の)数値を返す。
        /// </remarks>
        private Int64 CalcDeleteCapacity(int iCount)
        {
            int nTargetCell = 0;

            // Running total handed to the per-row overload and returned by it, so it only
            // decreases as rows are processed.
            Int64 RequestCapacity = 0;

            IHWInfoProvider objHWInfoProvider;

            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService(out objHWInfoProvider);

            int iRetPattern = objHWInfoProvider.GetSupportInfo((UInt64)SRMLSubModuleType.MID_REQMEMORY, (ulong)HWInfoType.IID_HWINFO_REQMEMORY_RETPATTERN);

            bool ReCalc = true;

            // Type 1 reads column 3 and returns 0 when m_bArea or m_bReady is false. Types 2 and 3
            // read column 2, and other types read column 0.
            nTargetCell = GetTagetCellForDeleteCapacity(iCount, ref ReCalc);
            if (ReCalc == false)
            {
                return 0;
            }

            for (int ItemCount = 0; ItemCount < GridData.Nodes[0].Nodes.Count; ItemCount++)
            {
                for (int iFileCount = 0; iFileCount < GridData.Nodes[0].Nodes[ItemCount].Nodes.Count; iFileCount++)
                {
                    if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value != null
                        && (bool)GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].Cells[nTargetCell].Value)
                    {
                        // Image 34 rows are left out for type 3, while for type 2 only image 34
                        // rows are counted.
                        if (GridData.Nodes[0].Nodes[ItemCount].Nodes[iFileCount].ImageIndex == 34)
                        {
                            if (3 == iCount) // コンパイル
                            {
                                continue;
                            }
                        }
                        else if (2 == iCount) // ファイルディレクトリ容量
                        {
                            continue;
                        }

                        // The overload subtracts the row's size from the running total and returns
                        // the new total, so the result is zero or negative.
                        RequestCapacity = CalcDeleteCapacity(iCount, iRetPattern, ItemCount, iFileCount, RequestCapacity);
                    }
                }
            }
            return RequestCapacity;
        }

        /// <summary>
        /// <param name="iCount">容量計算タイプ(0:プログラム系, 1:データ系, 2:プログラム系データをコメント込みで全数, 3:プログラム系データをコメント込みで全数を変更時に行数可変なファイルだけユーザが変更後であれば再計算)</param>
        /// <param name="isCalc">再計算した場合、True 直前でセーブしたなら False</param>
        /// <returns>容量計算対象列</returns>
        /// </summary>
        private int GetTagetCellForDeleteCapacity(int iCount, ref bool isCalc)
        {
            int nTargetCell = 0;
            if (1 == iCount)
            {
                // Same rule as GetTagetCell, except that type 0 is not listed and falls to column
                // 0.
                if (false == m_bArea || false == m_bReady)
                {
                    isCalc = false; // セーブ後で行に追加・変更がないならFalse
                }
                nTargetCell = 3;
            }
            else if (3 == iCount)
            {
                nTargetCell = 2;
            }
            else if (2 == iCount)
            {
                nTargetCell = 2;
            }
            return nTargetCell;
        }

        /// <summary>
        /// <param name="iCount">容量計算タイプ(0:プログラム系, 1:データ系, 2:プログラム系データをコメント込みで全数, 3:プログラム系データをコメント込みで全数を変更時に行数可変なファイルだけユーザが変更後であれば再計算)</param>
        /// <param name="iRetPattern"></param>
        /// <param name="nItemCount"></param>
        /// <param name="iFileCount"></param>
        /// <param name="RequestCapacityTotal"></param>
        /// <returns></returns>
        /// </summary>
        private Int64 CalcDeleteCapacity(int iCount, int iRetPattern, int nItemCount, int
iFileCount, Int64 RequestCapacityTotal)
        {
            // Rows marked with the SID_13XX_18 text in column 8 are left out, and the total is
            // returned unchanged.
            if (m_pcReadWriteCtrl.GetString(GXW3StringID.SID_13XX_18) != (string)GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount].Cells[8].Value)
            {
                UInt64 cpudatasz = 0;
                UInt64 programsz = 0;

                GetCellValue(GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount], out cpudatasz, out programsz);
                Int64 RequestCapacity = (Int64)cpudatasz;
                if (3 == iCount)
                {
                    if (GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount].ImageIndex == 5
                                || GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount].ImageIndex == 16
                                || GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount].ImageIndex == 36)
                    {
                        // For type 3 and images 5, 16 and 36, only the part of the CPU data size
                        // beyond the program size is removed; 1500 and 1000 give 500.
                        RequestCapacity = (Int64)(cpudatasz - programsz);
                    }
                }

                // The row's size passes through RequestCapacityClasterSize with index iCount + 1,
                // as in the request calculation.
                RequestCapacity = RequestCapacityClasterSize(iCount + 1, RequestCapacity);

                // Image 7 is doubled when the pattern is not 1, as in the detail overload.
                if (GridData.Nodes[0].Nodes[nItemCount].Nodes[iFileCount].ImageIndex == 7)
                {
                    if (1 != iRetPattern)
                    {
                        RequestCapacity = RequestCapacity * 2;
                    }
                }

                // Example: a running total of -200 and a row size of 300 after the sizing call
                // returns -500.
                RequestCapacityTotal -= RequestCapacity;
            }
            return RequestCapacityTotal;
        }
        #endregion
    }
}
