/*
 * Works out how much controller memory a read or write operation needs or frees by walking the
 * checked file rows of the GridData tree (root node, then item nodes, then file nodes) and summing
 * cluster-rounded sizes. Write-side totals come out positive and delete-side totals negative. Each
 * calculation fetches a support pattern from the hardware info provider with GetSupportInfo(1UL,
 * 26300UL) and branches on it, while iCount picks both the checkbox column and the drive number.
 * The Dtl variants first read the controller file list through GetPLCFileListEx and pass it, with
 * the program-memory list, into RequestCapacityDiffOnlineFile. m_CallTreeSize and m_SourceinfoSize
 * are kept on the control between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using AdvancedDataGridView;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;


namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class RWTabPage : UserControl
    {
        /// <summary>
        /// プログラムメモリのエリアデータのサイズ情報を計算用に取得する
        /// </summary>
        /// <param name="DriveNo">ドライブ№</param>
        /// <param name="plcFileList">エリアデータ情報コンテナ</param>
        /// <returns>エリアデータ情報</returns>
        private ReadPLCFileTreeViewData GetPLCFileListEx(int DriveNo, Dictionary<int, ReadPLCFileTreeViewData> plcFileList)
        {
            // The container is created empty and returned on every path; the only field this
            // method ever changes itself is FileList, which it forces to null.
            ReadPLCFileTreeViewData fileListOnDataMemory = new ReadPLCFileTreeViewData();

            // A fresh ServiceProvider is built on each call and hands back the IHWInfoProvider
            // through its out parameter; the same three steps recur in every calculation below.
            ServiceProvider ServiceProvider = new ServiceProvider();
            IHWInfoProvider pHWInfoProvider;

            ServiceProvider.ProvideService(out pHWInfoProvider);

            // The pattern for this fixed pair of arguments is what every method here compares
            // against 1, 4 or 5 to choose how sizes are taken.
            int nRetPattern = pHWInfoProvider.GetSupportInfo(1UL, 26300UL);
            // When the support pattern is 1 and the drive is not 2 or 4, no list is read and
            // FileList is returned as null.
            if ((1 == nRetPattern) && (2 != DriveNo) && (4 != DriveNo))
            {
                fileListOnDataMemory.FileList = null;
                return fileListOnDataMemory;
            }

            // A nonzero return from GetPLCFileList means the read failed; FileList is then set to
            // null so callers see no files.
            if (0 != m_pcReadWriteCtrl.GetPLCFileList(DriveNo, ref fileListOnDataMemory, plcFileList))
            {
                fileListOnDataMemory.FileList = null;
            }

            // On success the container holds whatever GetPLCFileList filled in through the ref
            // parameter; plcFileList is handed straight to that call unchanged.
            return fileListOnDataMemory;
        }
        /// <summary>
        /// 容量計算
        /// </summary>
        private long CalcRequestCapacityDtl(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, long lClusterSize)
        {
            // Returns the bytes needed to write the checked rows in the column and for the drive
            // chosen by iCount, either handling the call-tree case itself or handing off to the
            // seven-argument overload below; for example iCount 1 gives cell 2 and drive 4, and
            // iCount 5 gives cell 3 and drive 2.
            int nTargetCell = 0;
            // sizeCall holds the combined call-tree and source-info size, which is then passed
            // through two adjustment calls in turn.
            long sizeCall;
            long result = 0;
            ServiceProvider ServiceProvider = new ServiceProvider();
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider.ProvideService(out pHWInfoProvider);
            // RetPattern is only used by the overload call at the end of this method.
            var RetPattern = pHWInfoProvider.GetSupportInfo(1UL, 26300UL);
            bool isCalcSetting = true;
            // isCalcSetting must start true because the helper can only clear it; when it is
            // cleared (iCount 4 to 7 without both m_bArea and m_bReady) the method returns 0
            // before any controller read.
            nTargetCell = GetTagetCellForCapacityDtl(iCount, ref isCalcSetting);
            if (false == isCalcSetting)
            {
                return 0;
            }

            // The drive is taken from the same iCount ranges as the cell, so the two always agree.
            int iDriveNo = GetDriveNoForCapacityDtl(iCount);

            // The data-memory list is read for the drive worked out from iCount.
            ReadPLCFileTreeViewData fileListOnDataMemory = GetPLCFileListEx(iDriveNo, plcFileList);
            // For the program tab with iCount 1, or for iCount 5, only the first checked row with
            // image 5, 16 or 36 counts, and the result is the size of the call tree plus source
            // info.
            if ((((int)TabMode == (int)tabMode.PROGRAM) && (1 == iCount)) || (5 == iCount))
            {
                // Only rows two levels below the root are file rows with checkbox cells; the loops
                // never look at the item rows themselves.
                for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
                {
                    for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        // Value is tested for null first because unboxing a null Value to bool
                        // would throw.
                        if (null != this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value
                         && (bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)
                        {
                            if ((5 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                             || (16 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                             || (36 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex))
                            {
                                // Both sizes are kept across calls; zero means not yet calculated,
                                // so a real size of zero is calculated again each time.
                                if (0 == m_CallTreeSize)
                                {
                                    m_CallTreeSize = CalcCallTreeDataSize(iDriveNo, lClusterSize);
                                }
                                if (0 == m_SourceinfoSize)
                                {
                                    m_SourceinfoSize = CalcSourceInfoDataSize(iDriveNo, lClusterSize);
                                }
                                sizeCall = this.m_CallTreeSize + this.m_SourceinfoSize;
                                // The two resource strings are the file names passed with types 29
                                // and 30 in the calls below.
                                string stRes_Call = m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_ONLINEFILE_INFO_0050);
                                string stRes_CallOnline = m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_ONLINEFILE_INFO_0051);
                                // The second call takes the result of the first as its input size,
                                // so the final figure is the type-29 adjustment followed by the
                                // type-30 adjustment.
                                sizeCall = RequestCapacityDiffOnlineFile(iDriveNo, 29, stRes_Call, sizeCall, FileListOnPrgMemory, fileListOnDataMemory.FileList, plcFileList, lClusterSize, false);
                                sizeCall = RequestCapacityDiffOnlineFile(iDriveNo, 30, stRes_CallOnline, sizeCall, FileListOnPrgMemory, fileListOnDataMemory.FileList, plcFileList, lClusterSize, false);
                                // Returning here means no later checked row, of any image, is
                                // looked at in this case.
                                result = sizeCall;
                                return result;
                            }
                        }
                    }
                }

                // result is still 0 when no checked row carries image 5, 16 or 36.
                return result;
            }

            // Every other case, including iCount 1 on a tab other than PROGRAM, goes to the
            // per-row overload with the data-memory list already read above.
            return CalcRequestCapacityDtl(FileListOnPrgMemory, iCount, nTargetCell, RetPattern, iDriveNo, fileListOnDataMemory, lClusterSize);
        }
        private int GetTagetCellForCapacityDtl(int iCount, ref bool isCalc)
        {
            // isCalc is only ever set to false here and never back to true; for example iCount 8
            // gives cell 0 and leaves isCalc as the caller set it.
            int nTargetCell = 0;
            // iCount 4 to 7 uses cell 3, and nothing is calculated unless both m_bArea and
            // m_bReady are set; iCount 0 to 3 uses cell 2, and any other value gives cell 0.
            if ((4 <= iCount) && (7 >= iCount))
            {
                if ((false == this.m_bArea) || (false == this.m_bReady))
                {
                    isCalc = false;
                }
                // Cell 3 is still returned when isCalc was cleared; the caller then ignores it and
                // returns 0.
                nTargetCell = 3;
            }
            else if ((0 <= iCount) && (3 >= iCount))
            {
                nTargetCell = 2;
            }

            return nTargetCell;
        }
        private int GetDriveNoForCapacityDtl(int iCount)
        {
            // iCount 2 gives drive 4 and, through GetTagetCellForCapacityDtl, cell 2; iCount 6
            // gives drive 2 and cell 3.
            int iDriveNo = 0;
            // iCount 4 to 7 maps to drive 2, 0 to 3 to drive 4, and anything else to drive 0.
            if ((4 <= iCount) && (7 >= iCount))
            {
                iDriveNo = 2;
            }
            else if ((0 <= iCount) && (3 >= iCount))
            {
                iDriveNo = 4;
            }

            return iDriveNo;
        }
        private long CalcRequestCapacityDtl(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, int nTargetCell, int iRetPattern, int iDriveNo, ReadPLCFileTreeViewData fileListOnDataMemory, long lClusterSize)
        {
            // iRequestCapacity is overwritten for each counted row, and RequestCapacityTotal is
            // the running sum that is returned.
            long iRequestCapacity = 0;
            long RequestCapacityTotal = 0;

            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    if (null != this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value
                     && (bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)
                    {
                        // Image 21 counts only for iCount 3 or 7; images 5, 16 and 36 do not count
                        // for iCount 2, 3, 6 or 7; image 58 never counts; every other image counts
                        // only for iCount 2 or 6.
                        if (21 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                        {
                            // For example image 21 with iCount 2 is skipped, while with iCount 3
                            // it goes on to the size step.
                            if ((3 != iCount) && (7 != iCount))
                            {
                                continue;
                            }
                        }
                        else if ((5 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                              || (16 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                              || (36 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex))
                        {
                            if ((3 == iCount)
                             || (7 == iCount)
                             || (2 == iCount)
                             || (6 == iCount))
                            {
                                continue;
                            }
                        }
                        else if (58 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                        {
                            continue;
                        }
                        else
                        {
                            // For example an image 7 row counts with iCount 2 or 6 and is skipped
                            // with iCount 3.
                            if ((2 != iCount)
                             && (6 != iCount))
                            {
                                continue;
                            }
                        }

                        // A row whose column 8 shows the PLCDATAOPERATION_0029 text is counted
                        // only when the support pattern is 1 and ParentDialog.m_bCalc_size is set;
                        // its size then comes from GetFileSize instead of the cell.
                        if (((1 == iRetPattern) && (ParentDialog.m_bCalc_size))
                         || (m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_PLCDATAOPERATION_0029) != (string)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[8].Value))
                        {
                            // These two values are filled only on the GetFileSize branch; the cell
                            // branch uses its own locals.
                            ulong ulFileSize = 0;
                            ulong ulFileOtherSize = 0;
                            // The text test is repeated because a row can pass the check above
                            // through the pattern-1 and m_bCalc_size condition alone, and such a
                            // row must take its size by position from GetFileSize(i, j).
                            if (m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_PLCDATAOPERATION_0029) != (string)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[8].Value)
                            {
                                ulong ulTempFileSize = 0;
                                ulong ulOtherSize = 0;
                                // Only the first out value is taken as the row's size; the other
                                // size is not used on this path.
                                GetCellValue(this.GridData.Nodes[0].Nodes[i].Nodes[j], out ulTempFileSize, out ulOtherSize);
                                // The ulong is cast to long in the default unchecked context, so a
                                // size above long.MaxValue would come out negative.
                                iRequestCapacity = (long)ulTempFileSize;
                            }
                            else
                            {
                                GetFileSize(i, j, out ulFileSize, out ulFileOtherSize);
                                iRequestCapacity = (long)ulFileSize;
                            }

                            // iCount + 1 is passed as the first argument, for example 3 for iCount
                            // 2; unlike the delete paths, no cluster size is passed to this
                            // rounding.
                            iRequestCapacity = this.RequestCapacityClasterSizeDtl(iCount + 1, iRequestCapacity);

                            // Image 7 is counted twice when the support pattern is not 1; for
                            // example 512 becomes 1024.
                            if ((7 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                                && (1 != iRetPattern))
                            {
                                iRequestCapacity += iRequestCapacity;
                            }

                            // The rounded size is then adjusted against the copy already on the
                            // controller, with a null tree-view dictionary passed.
                            iRequestCapacity = this.RequestCapacityDiffOnlineFile(iDriveNo,
                                                                                  this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex,
                                                                                  (string)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[1].Value,
                                                                                  iRequestCapacity,
                                                                                  FileListOnPrgMemory,
                                                                                  fileListOnDataMemory.FileList,
                                                                                  null,
                                                                                  lClusterSize,
                                                                                  false);
                            // A row skipped by any continue above adds nothing to the total.
                            RequestCapacityTotal += iRequestCapacity;
                        }
                    }
                }
            }

            // An empty tree or a tree with no checked rows returns 0.
            return RequestCapacityTotal;
        }
        /// <summary>
        /// プログラムの削除容量の計算
        /// </summary>
        private long CalcDeleteCapacityForProgramMemory(long lClusterSize, bool bStepCalcMode = false)
        {
            // Sums negative sizes for checked programs on drive 4 under item rows with image 4 or
            // 15; bStepCalcMode, false by default, makes each file count its raw target size only.
            ServiceProvider ServiceProvider = new ServiceProvider();
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider.ProvideService(out pHWInfoProvider);
            var RetPattern = pHWInfoProvider.GetSupportInfo(1UL, 26300UL);

            // lResult is reset for each checked file, so a file whose target size is 0 passes 0 to
            // the cluster rounding.
            long lResult = 0;
            long RequestCapacityTotal = 0;
            // One list is reused for every item, and it is cleared before each fill so that files
            // of earlier items are not counted again.
            List<PcReadWriteItemData> fileData = new List<PcReadWriteItemData>();
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                // Only items with image index 4 or 15 are looked at, and inside them only checked
                // files on drive 4.
                if ((4 == this.GridData.Nodes[0].Nodes[i].ImageIndex) ||
                    (15 == this.GridData.Nodes[0].Nodes[i].ImageIndex))
                {
                    fileData.Clear();
                    // CreateFileTreeInfo fills fileData from FileTreeList for this one item; the
                    // two false flags are passed as they stand.
                    this.CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[i], fileData, false, false);

                    for (int j = 0; j < fileData.Count; ++j)
                    {
                        if ((true == fileData[j].Cheked)
                          && (4 == fileData[j].DriveNo))
                        {
                            ulong ulTargetTotalSize = 0;
                            lResult = 0;
                            if (1 == RetPattern)
                            {
                                // Under pattern 1 the size comes from the StepSize already held in
                                // the item data, with no controller call.
                                ulTargetTotalSize = fileData[j].StepSize;
                            }
                            else
                            {
                                // With support patterns other than 1, the size is read from the
                                // controller through CallMethodInvoke on drive 4 instead of from
                                // StepSize.
                                PLCDataOperationCommonCtrl.ProgramSizeContainer blockSize = (PLCDataOperationCommonCtrl.ProgramSizeContainer)CallMethodInvoke(new Func<int, string, int, PLCDataOperationCommonCtrl.ProgramSizeContainer>(m_pcReadWriteCtrl.ReadBinaryFromProgramOnlineEx), new object[] { fileData[j].Kind, fileData[j].FileName, 4 });
                                ulTargetTotalSize = blockSize.ulFileSize;
                            }

                            if (0 < ulTargetTotalSize)
                            {
                                // In step calculation mode the raw target size is used, without
                                // the ROM usage or the FileSize value.
                                if (true == bStepCalcMode)
                                {
                                    lResult = (long)ulTargetTotalSize;
                                }
                                else
                                {
                                    if (1 == RetPattern)
                                    {
                                        lResult = (long)fileData[j].FileSize;
                                    }
                                    else
                                    {
                                        // Here the argument order is kind, drive 4, file name,
                                        // matching GetRunProgramStepSizeEx rather than the read
                                        // call above.
                                        ulong StepSizeRomMem = (ulong)CallMethodInvoke(new Func<int, int, string, ulong>(m_pcReadWriteCtrl.GetRunProgramStepSizeEx), new object[] { fileData[j].Kind, 4, fileData[j].FileName });

                                        //さらに、x4倍にして、サイズ加算。
                                        StepSizeRomMem *= 4;
                                        //ターゲットサイズ + Rom使用領域サイズ
                                        ulTargetTotalSize += StepSizeRomMem;
                                        // For example a target size of 1000 with a ROM step size
                                        // of 100 gives 1000 + 400 = 1400.
                                        lResult = (long)ulTargetTotalSize;
                                    }
                                }

                                // Program deletion frees space, so the size goes in negative; a
                                // zero target size leaves lResult at zero.
                                lResult = 0 - lResult;
                            }
                            // Every checked drive-4 file adds its rounded result, with 0 passed as
                            // the first argument to RequestCapacityClasterSize as in the other
                            // program-memory delete paths.
                            RequestCapacityTotal += this.RequestCapacityClasterSize(0, lResult, lClusterSize);
                        }
                    }
                }
            }

            // Items with other image indexes add nothing, so no matching item gives 0.
            return RequestCapacityTotal;
        }
        /// <summary>
        /// プログラムメモリの削除容量の計算
        /// </summary>
        private long CalcDeleteCapacityForProgramMemoryM2G(long lClusterSize, List<ReadPLCFileData> fileListOnPrgMemory)
        {
            // bCalcSourceInfo can only be cleared by the unchecked-child scan, and bPrgMemCounted
            // makes the type 7 and 8 sum happen at most once in the whole call.
            bool bCalcSourceInfo = true;
            bool bPrgMemCounted = false;
            // lFileCapacity is declared once, outside the item loop, and gathers the rounded sizes
            // of the checked children of an image-6 item before being negated.
            long lFileCapacity = 0;
            long RequestCapacityTotal = 0;
            List<PcReadWriteItemData> fileData = new List<PcReadWriteItemData>();
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                // Image-6 items are sized from the controller's program-memory list by file type;
                // every other item is sized from its own file tree.
                if (6 == this.GridData.Nodes[0].Nodes[i].ImageIndex)
                {
                    for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        // Cell 2 is cast without a null check, so every child of an image-6 item
                        // is expected to hold a bool there.
                        if (!(bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[2].Value)
                        {
                            continue;
                        }

                        int iImageIndex = this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex;
                        // Image indexes 7 and 8 each take in program-memory files of both type 7
                        // and type 8, so checking either one counts both.
                        if ((8 == iImageIndex) || (7 == iImageIndex))
                        {
                            if (true == bPrgMemCounted)
                            {
                                continue;
                            }
                            // The flag is set before the sum, so a second checked row with image 7
                            // or 8 is skipped at the check above.
                            bPrgMemCounted = true;
                            for (int k = 0; k < fileListOnPrgMemory.Count; k++)
                            {
                                if ((7 == fileListOnPrgMemory[k].usFileType) || (8 == fileListOnPrgMemory[k].usFileType))
                                {
                                    lFileCapacity += this.RequestCapacityClasterSize(0, fileListOnPrgMemory[k].lFileSize, lClusterSize);
                                }
                            }
                        }
                        else
                        {
                            // For any other image the image index is compared with usFileType
                            // directly, so every program-memory file of that type is summed.
                            for (int k = 0; k < fileListOnPrgMemory.Count; k++)
                            {
                                if (iImageIndex == fileListOnPrgMemory[k].usFileType)
                                {
                                    lFileCapacity += this.RequestCapacityClasterSize(0, fileListOnPrgMemory[k].lFileSize, lClusterSize);
                                }
                            }
                        }
                    }
                    // The total for this item is negated, then rounded to the cluster size again
                    // before it is added.
                    lFileCapacity = 0 - lFileCapacity;
                    RequestCapacityTotal += this.RequestCapacityClasterSize(0, lFileCapacity, lClusterSize);
                }
                else
                {
                    // The shared list is cleared for each item for the same reason as in
                    // CalcDeleteCapacityForProgramMemory.
                    fileData.Clear();
                    this.CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[i], fileData, false, false);
                    for (int k = 0; k < fileData.Count; k++)
                    {
                        // Only checked files on drive 0 count here, while
                        // CalcDeleteCapacityForProgramMemory looks at drive 4.
                        if ((true == fileData[k].Cheked) && (0 == fileData[k].DriveNo))
                        {
                            // The size starts from the file's own FileSize and replaces whatever
                            // the variable held before.
                            lFileCapacity = (long)fileData[k].FileSize;
                            // For image index 12, when any child is checked, the sizes of
                            // program-memory files of type 73, 74 or 75 are added once to the
                            // file's own size; the break stops more children from adding them
                            // again.
                            if (12 == this.GridData.Nodes[0].Nodes[i].ImageIndex)
                            {
                                for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                                {
                                    if ((bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[2].Value)
                                    {
                                        for (int m = 0; m < fileListOnPrgMemory.Count; m++)
                                        {
                                            if ((73 == fileListOnPrgMemory[m].usFileType)
                                             || (74 == fileListOnPrgMemory[m].usFileType)
                                             || (75 == fileListOnPrgMemory[m].usFileType))
                                            {
                                                lFileCapacity += this.RequestCapacityClasterSize(0, fileListOnPrgMemory[m].lFileSize, lClusterSize);
                                            }
                                        }
                                        break;
                                    }
                                }
                            }
                            // For example a FileSize of 3000 becomes -3000 and is then passed to
                            // RequestCapacityClasterSize with the cluster size.
                            lFileCapacity = 0 - lFileCapacity;
                            RequestCapacityTotal += this.RequestCapacityClasterSize(0, lFileCapacity, lClusterSize);
                        }
                    }

                    // An unchecked child whose image is in this set keeps SourceInfo in use, so
                    // its size is not freed.
                    for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                    {
                        // As above, cell 2 is cast without a null check.
                        if (!(bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[2].Value)
                        {
                            int iImageIndex = this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex;
                            if ((13 == iImageIndex) || (16 == iImageIndex) || (36 == iImageIndex) ||
                                (5 == iImageIndex) || (46 == iImageIndex) || (43 == iImageIndex) ||
                                (49 == iImageIndex) || (50 == iImageIndex) || (48 == iImageIndex) ||
                                (21 == iImageIndex) || (23 == iImageIndex) ||
                                (((9 == iImageIndex) || (41 == iImageIndex)) && IsUsingCipSafetyUnitOnConnectedSystem()))
                            {
                                // Once cleared, the flag stays false for the rest of the call.
                                bCalcSourceInfo = false;
                            }
                        }
                    }
                }
            }

            // SourceInfo of type 29 is freed only when no such unchecked child was found; every
            // matching entry is subtracted.
            if (true == bCalcSourceInfo)
            {
                long sizeTmp = 0;
                for (int k = 0; k < fileListOnPrgMemory.Count; k++)
                {
                    // The == on strings compares ordinally and with case, unlike the "UNIT" match
                    // elsewhere, which upper-cases first.
                    if (("SourceInfo" == fileListOnPrgMemory[k].szFileName) &&
                        (29 == fileListOnPrgMemory[k].usFileType))
                    {
                        sizeTmp += this.RequestCapacityClasterSize(0, fileListOnPrgMemory[k].lFileSize, lClusterSize);
                    }
                }
                // Every matching entry is subtracted here, while CalcDeleteCapacity stops at the
                // first match.
                RequestCapacityTotal -= sizeTmp;
            }

            return RequestCapacityTotal;
        }
        /// <summary>
        /// 削除容量の計算
        /// </summary>
        private long CalcDeleteCapacity(int iCount, long lClusterSize, List<ReadPLCFileData> FileListOnDataMemory)
        {
            // Sums negative sizes of checked data-memory rows for iCount 1, 2 or 3, passing
            // ordinary rows to the per-row overload and some images to their own helpers, then for
            // iCount 3 also frees SourceInfo.
            int nTargetCell = 0;
            long RequestCapacityTotal = 0;

            // bCalcM2gSetting is cleared when an unchecked row carries one of the listed images.
            bool bCalcM2gSetting = true;
            ServiceProvider ServiceProvider = new ServiceProvider();
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider.ProvideService(out pHWInfoProvider);
            var RetPattern = pHWInfoProvider.GetSupportInfo(1UL, 26300UL);

            bool isCalcSetting = true;
            // iCount values other than 1, 2 and 3 give cell 0 and still go on to the row walk.
            nTargetCell = GetTagetCellForDeleteCapacity(iCount, ref isCalcSetting);
            if (false == isCalcSetting)
            {
                return 0;
            }

            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    // Rows with a null target cell are neither counted nor able to clear
                    // bCalcM2gSetting.
                    if (null != this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)
                    {
                        int iImageIndex = this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex;
                        if ((bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)
                        {
                            // With support pattern 4 or 5 and iCount 3, rows whose data goes to a
                            // drive other than iCount + 1 are skipped.
                            if (((4 == RetPattern) || (5 == RetPattern))
                             && (3 == iCount)
                             && (GetCorrectDriveStoredDmemForM2g(iImageIndex) != (iCount + 1)))
                            {
                                continue;
                            }

                            // Image 34 is skipped only for iCount 3; because this branch comes
                            // first, it reaches the per-row overload for iCount 2 as well, where
                            // every other plain image stops.
                            if (34 == iImageIndex)
                            {
                                if (3 == iCount)
                                {
                                    continue;
                                }
                            }
                            else if ((61 == iImageIndex) || (65 == iImageIndex))
                            {
                                // The helper takes the running total and returns the new one, with
                                // isGenericPara true only for image 65; the continue keeps the row
                                // out of the per-row overload.
                                if (2 == iCount) continue;
                                bool isGenericPara = (65 == iImageIndex);
                                RequestCapacityTotal = CalcDeleteCapacityOfSlaveUnitParameter(iCount + 1, RequestCapacityTotal, lClusterSize, isGenericPara);
                                continue;
                            }
                            else if (72 == iImageIndex)
                            {
                                if (2 == iCount) continue;
                                // The same pattern is used for image 72: the helper updates the
                                // running total and the row is not sized again below.
                                RequestCapacityTotal = CalcDeleteCapacityOfCalculationProfile(iCount + 1, RequestCapacityTotal, lClusterSize);
                                continue;
                            }
                            else if (2 == iCount)
                            {
                                // For iCount 2, only images 34, 61, 65 and 72 can add anything.
                                continue;
                            }

                            // ファイルサイズ計算
                            RequestCapacityTotal = CalcDeleteCapacity(iCount,
                                                                      RetPattern,
                                                                      i,
                                                                      j,
                                                                      RequestCapacityTotal,
                                                                      lClusterSize,
                                                                      FileListOnDataMemory);
                        }
                        else if ((13 == iImageIndex) || (16 == iImageIndex) || (36 == iImageIndex) ||
                                 (5 == iImageIndex) || (46 == iImageIndex) || (43 == iImageIndex) ||
                                 (49 == iImageIndex) || (50 == iImageIndex) || (48 == iImageIndex) ||
                                 (21 == iImageIndex) || (23 == iImageIndex) ||
                                 (((9 == iImageIndex) || (41 == iImageIndex)) && IsUsingCipSafetyUnitOnConnectedSystem()))
                        {
                            // This branch is only reached for rows whose target cell is present
                            // but unchecked.
                            bCalcM2gSetting = false;
                        }
                    }
                }
            }

            // SourceInfo is freed only for iCount 3; the first match of name and type 29 is
            // counted and the loop stops there.
            if (3 == iCount)
            {
                if (true == bCalcM2gSetting)
                {
                    long sizeTmp = 0;
                    for (int i = 0; i < FileListOnDataMemory.Count; i++)
                    {
                        if (("SourceInfo" == FileListOnDataMemory[i].szFileName) &&
                            (29 == FileListOnDataMemory[i].usFileType))
                        {
                            // The rounded size is assigned, not added, and the break stops at the
                            // first match.
                            sizeTmp = this.RequestCapacityClasterSize(0, FileListOnDataMemory[i].lFileSize, lClusterSize);
                            break;
                        }
                    }
                    // With no matching entry sizeTmp stays 0 and the total is unchanged.
                    RequestCapacityTotal -= sizeTmp;
                }
            }

            return RequestCapacityTotal;
        }
        private int GetTagetCellForDeleteCapacity(int iCount, ref bool isCalc)
        {
            // Unlike GetTagetCellForCapacityDtl, iCount 1 gives cell 3 here; for example iCount 0
            // gives cell 0 and leaves isCalc as the caller set it.
            int nTargetCell = 0;
            // iCount 1 uses cell 3 and needs both m_bArea and m_bReady; iCount 2 and 3 use cell 2;
            // any other value gives cell 0.
            if (1 == iCount)
            {
                if ((false == this.m_bArea) || (false == this.m_bReady))
                {
                    isCalc = false;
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
        private long CalcDeleteCapacity(int iCount,
                                        int iRetPattern,
                                        int nItemCount,
                                        int Nodes,
                                        long RequestCapacityTotal,
                                        long ClusterSize,
                                        List<ReadPLCFileData> FileListOnDataMemory)
        {
            // nItemCount is the item row and Nodes the file row under it; a row whose column 8
            // shows the PLCDATAOPERATION_0029 text adds nothing and the total passes through
            // unchanged.
            if (m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_PLCDATAOPERATION_0029) != (string)this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].Cells[8].Value)
            {
                ulong ulTempFileSize = 0;
                ulong ulOtherSize = 0;
                // GetCellValue supplies both sizes; the other size is looked at only in the
                // program-image branch below.
                GetCellValue(this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes], out ulTempFileSize, out ulOtherSize);
                long iRequestCapacity = (long)ulTempFileSize;

                // For iCount 3 and program-type images, when the cell holds no "other" size, the
                // row is matched by position: the Nodes-th entry of the file tree list built for
                // this item supplies ulFileOtherSize from the online read, and that replaces the
                // cell size.
                if ((3 == iCount)
                   && ((5 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                       (16 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                       (36 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                       (48 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                       (49 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                       (50 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex)))
                {
                    // When ulOtherSize is nonzero, the cell's file size is kept as it is.
                    if (0 == ulOtherSize)
                    {
                        List<PcReadWriteItemData> fileData = new List<PcReadWriteItemData>();
                        fileData.Clear();
                        this.CreateFileTreeInfo(this.FileTreeList, this.GridData.Nodes[0].Nodes[nItemCount], fileData, false, false);
                        for (int i = 0; i < fileData.Count; ++i)
                        {
                            // If the built list has fewer than Nodes + 1 entries, no entry matches
                            // and the cell size stays.
                            if (Nodes == i)
                            {
                                // The online read uses kind, file name and drive 4, and only its
                                // ulFileOtherSize is taken.
                                iRequestCapacity = (long)((PLCDataOperationCommonCtrl.ProgramSizeContainer)CallMethodInvoke(new Func<int, string, int, PLCDataOperationCommonCtrl.ProgramSizeContainer>(m_pcReadWriteCtrl.ReadBinaryFromProgramOnlineEx), new object[] { fileData[i].Kind, fileData[i].FileName, 4 })).ulFileOtherSize;
                                break;
                            }
                        }
                    }
                }

                // The size is rounded with iCount + 1 and the cluster size before the
                // image-specific multipliers below are applied.
                iRequestCapacity = this.RequestCapacityClasterSize(iCount + 1, iRequestCapacity, ClusterSize);

                // For image 41 under a support pattern other than 1, the cell size is replaced by
                // the sum of the two "UNIT" entries found below.
                if ((41 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex)
                    && (1 != iRetPattern))
                {
                    Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData Safety_Program = null;
                    Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData Safety_data = null;

                    // List.Find returns the first matching entry, or null when none matches.
                    Safety_Program = FileListOnDataMemory.Find(delegate(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData fileData)
                    {
                        if (("UNIT" == fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture))
                           && (iCount + 1 == fileData.lDriveType)
                           && 9 == fileData.usFileType)
                            return true;
                        else
                            return false;
                    });
                    Safety_data = FileListOnDataMemory.Find(delegate(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.ReadPLCFileData fileData)
                    {
                        if (("UNIT" == fileData.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture))
                          && (iCount + 1 == fileData.lDriveType)
                          && 41 == fileData.usFileType)
                            return true;
                        else
                            return false;
                    });

                    // Both lookups match the name "UNIT" case-insensitively through the current
                    // culture, on drive iCount + 1, with file types 9 and 41, and the
                    // cluster-rounded sizes of the two are added.
                    iRequestCapacity = this.RequestCapacityClasterSize(iCount + 1, Safety_Program.lFileSize, ClusterSize);
                    iRequestCapacity += this.RequestCapacityClasterSize(iCount + 1, Safety_data.lFileSize, ClusterSize);
                }
                // For image index 7 or 40, when the support pattern is not 1, the rounded size is
                // counted twice, or three times for a safety project; for example 1024 becomes
                // 2048, or 3072 with a safety project.
                if ((7 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex) ||
                    (40 == this.GridData.Nodes[0].Nodes[nItemCount].Nodes[Nodes].ImageIndex))
                {
                    if (1 != iRetPattern)
                    {
                        // The multiplier defaults to 2 and becomes 3 when IsSafetyProject returns
                        // true.
                        int iSafetyProjectCount = 2;
                        if (true == m_pcReadWriteCtrl.IsSafetyProject())
                        {
                            iSafetyProjectCount = 3;
                        }
                        iRequestCapacity *= iSafetyProjectCount;
                    }
                }

                // Deletion frees space, so the size is added as a negative amount.
                RequestCapacityTotal += 0 - iRequestCapacity;
            }

            return RequestCapacityTotal;
        }
        /// <summary>
        /// 削除容量の計算
        /// </summary>
        private long CalcDeleteCapacityDtl(List<ReadPLCFileData> FileListOnPrgMemory, int iCount, Dictionary<int, ReadPLCFileTreeViewData> plcFileList, long lClusterSize)
        {
            // Mirrors the write-side Dtl walk with negative sizes, choosing the cell and drive
            // inline with the same ranges as the two helpers; iCount 4 to 7 without both m_bArea
            // and m_bReady returns 0 at once.
            int nTargetCell = 0;
            long iRequestCapacity = 0;
            long RequestCapacityTotal = 0;
            // IsST starts true, and only the first pass can clear it.
            bool IsST = true;
            ServiceProvider ServiceProvider = new ServiceProvider();
            IHWInfoProvider pHWInfoProvider;
            ServiceProvider.ProvideService(out pHWInfoProvider);
            var RetPattern = pHWInfoProvider.GetSupportInfo(1UL, 26300UL);

            if ((4 <= iCount) && (7 >= iCount))
            {
                if ((false == this.m_bArea) || (false == this.m_bReady))
                {
                    return 0;
                }
                nTargetCell = 3;
            }
            else if ((0 <= iCount) && (3 >= iCount))
            {
                nTargetCell = 2;
            }

            int iDriveNo = 0;
            // The drive mapping matches GetDriveNoForCapacityDtl: 4 to 7 gives drive 2, 0 to 3
            // gives drive 4, and anything else gives drive 0.
            if ((4 <= iCount) && (7 >= iCount))
            {
                iDriveNo = 2;
            }
            else if ((0 <= iCount) && (3 >= iCount))
            {
                iDriveNo = 4;
            }

            // The data-memory list is read on every call, but it is only used in the call-tree
            // branch below.
            ReadPLCFileTreeViewData fileListOnDataMemory = GetPLCFileListEx(iDriveNo, plcFileList);
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    if (this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value != null)
                    {
                        if ((5 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                         || (16 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                         || (36 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex))
                        {
                            // IsST stays true only if every row with image 5, 16 or 36 and a value
                            // in the target cell is checked; only then is the call-tree file (29)
                            // counted as freed.
                            if ((null == this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value) || (!((bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)))
                            {
                                IsST = false;
                            }
                        }
                    }
                }
            }

            // The second pass does the counting and uses the same image and iCount filter as the
            // write side.
            for (int i = 0; i < this.GridData.Nodes[0].Nodes.Count; i++)
            {
                for (int j = 0; j < this.GridData.Nodes[0].Nodes[i].Nodes.Count; j++)
                {
                    if (null != this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value
                     && (bool)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[nTargetCell].Value)
                    {
                        // Unlike the write-side overload there is no image 58 branch here, so
                        // image 58 rows count for iCount 2 or 6 like any other image.
                        if (21 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                        {
                            if ((3 != iCount) && (7 != iCount))
                            {
                                continue;
                            }
                        }
                        else if ((5 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                              || (16 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                              || (36 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex))
                        {
                            if ((3 == iCount)
                             || (7 == iCount)
                             || (2 == iCount)
                             || (6 == iCount))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if ((2 != iCount)
                             && (6 != iCount))
                            {
                                continue;
                            }
                        }

                        // Rows showing the PLCDATAOPERATION_0029 text are always skipped here,
                        // with no exception for pattern 1.
                        if (m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_PLCDATAOPERATION_0029) != (string)this.GridData.Nodes[0].Nodes[i].Nodes[j].Cells[8].Value)
                        {
                            ulong ulTempFileSize = 0;
                            ulong ulOtherSize = 0;
                            GetCellValue(this.GridData.Nodes[0].Nodes[i].Nodes[j], out ulTempFileSize, out ulOtherSize);
                            iRequestCapacity = (long)ulTempFileSize;

                            // For images 5, 16 and 36 with iCount 1 or 5, the method returns at
                            // once with the call-tree result alone, or 0 when IsST is false, and
                            // drops whatever total had built up.
                            if (((5 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                             || (16 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                             || (36 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex))
                             && (0 != iCount)
                             && (4 != iCount))
                            {
                                // Since iCount 2, 3, 6 and 7 were filtered out for these images,
                                // this branch is reached with iCount 1 or 5, or with a value
                                // outside 0 to 7, which goes on to normal counting.
                                if ((1 == iCount) || (5 == iCount))
                                {
                                    iRequestCapacity = 0;
                                    if (true == IsST)
                                    {
                                        string stRes_Call = m_pcReadWriteCtrl.GetString(GXW3StringTable.ST_STRID_ONLINEFILE_INFO_0050);
                                        // The adjustment starts from a size of 0 with file type 29
                                        // and the first resource name.
                                        iRequestCapacity = this.RequestCapacityDiffOnlineFile(iDriveNo, 29, stRes_Call, iRequestCapacity, FileListOnPrgMemory, fileListOnDataMemory.FileList, plcFileList, lClusterSize, false);
                                        IsST = false;
                                    }

                                    return iRequestCapacity;
                                }
                            }

                            // The cell size is rounded with iCount + 1 and no cluster size, as on
                            // the write side.
                            iRequestCapacity = this.RequestCapacityClasterSizeDtl(iCount + 1, iRequestCapacity);

                            // As on the write side, image 7 is counted twice when the support
                            // pattern is not 1.
                            if ((7 == this.GridData.Nodes[0].Nodes[i].Nodes[j].ImageIndex)
                             && (1 != RetPattern))
                            {
                                iRequestCapacity += iRequestCapacity;
                            }

                            // Deletion frees space, so each rounded size is added as a negative
                            // amount.
                            RequestCapacityTotal += 0 - iRequestCapacity;
                        }
                    }
                }
            }

            // With no checked rows that pass the filter, the method returns 0.
            return RequestCapacityTotal;
        }
    
    }
}
