/*
 * Refreshes the memory free-space rows of the parent dialog, first the summary rows and then the
 * detail rows. UpdateMemoryData reads the hardware support value 31300 once and uses it to choose
 * between two layouts. For value 1, program memory is shown in raw units and the detail rows come
 * from UpdateMemoryDataDtl. For any other value, program memory is shown in K and the detail rows
 * come from UpdateMemoryDataDtlEX. Usage is computed only when the file-size menu item is checked
 * and the tab is in Engineering or UserWrite mode. The program-memory helpers walk the ROM program
 * nodes of GridData and add up the code size of each checked drive-4 file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Controller.SyroBex.Managed.SystemLabel;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;

using System.Linq;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class RWTabPage : UserControl
    {
        #region メモリ空き容量表示

        /// <summary>
        /// メモリ空き容量更新
        /// </summary>
        public void UpdateMemoryData()
        {
            // Each refresh starts with these fields at zero and m_bNotCompiled false, before any
            // capacity is read.
            m_SourceinfoSize = 0;
            m_CallTreeSize = 0;

            m_bNotCompiled = false;
            IHWInfoProvider provider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            // modelInfoValue picks the layout for the whole refresh. When it is 1, row 0 holds raw
            // limits of 48000, 64000 or 128000 and the detail goes to UpdateMemoryDataDtl. For any
            // other value, every row is converted to K and the detail goes to
            // UpdateMemoryDataDtlEX.
            int modelInfoValue = provider.GetSupportInfo(0x00000001, 31300);
            bool bmodelInfoValue = false;

            if (1 == modelInfoValue)
            {
                bmodelInfoValue = true;
            }

            string remStr = "";
            string useStr = "";
            long tmpValue = 0;

            Object objMemoryDataEx = null;

            // For the K layout, the device's memory data must be readable first. A null
            // listCapacity shows the navigation error for its return code and ends the refresh
            // before any row is touched.
            if (1 != modelInfoValue)
            {
                //通信スレッド作成
                objMemoryDataEx = CallMethodInvoke(new Func<MemoryCapacityCommonCtrl.MemoryDataContainer>(m_pcReadWriteCtrl.GetMemoryDataEx));

                if (((MemoryCapacityCommonCtrl.MemoryDataContainer)objMemoryDataEx).listCapacity == null)
                {
                    //エラーメッセージ表示
                    m_pcReadWriteCtrl.ShowNaviErrorMessage(((MemoryCapacityCommonCtrl.MemoryDataContainer)objMemoryDataEx).iReturnCode, Handle);
                    return;
                }
            }

            // bCalc comes from the file-size menu check. While it is off, no usage is computed, so
            // tmpValue stays 0 for every row.
            bool bCalc = this.ParentDialog.m_ToolStripMenuItem_FileSize.Checked;
            // FileList holds the files already present in the PLC. The program-memory usage below
            // is reduced by their sizes.
            ReadPLCFileTreeViewData readFileTreeData = (ReadPLCFileTreeViewData)CallMethodInvoke(new Func<int, ReadPLCFileTreeViewData>(GetPLCFileListEx), 0);

            //算出開始
            //割合とバー表示
            ulong[] maxSize = new ulong[6];

            //０－基本命令ﾒﾓﾘ容量を取得
            GetMaxSize(maxSize);

            // There are six summary rows, matching the six maxSize slots that GetMaxSize fills in
            // bytes. Row 5 exists only for safety projects.
            for (int memIncNo=0; memIncNo<6; memIncNo++)
            {
                if ((m_pcReadWriteCtrl.IsSafetyProject() == false) && (5 == memIncNo))
                {
                    continue;
                }

                if (1 == modelInfoValue)
                {
                    // For layout 1, only row 0 gets a new MaxCapacity here. Rows 1 to 5 keep
                    // whatever MaxCapacity they already held, while their usage and remaining text
                    // are still computed from maxSize below.
                    if (memIncNo == 0)
                    {
                        //CPU情報の設定容量取得
                        IElement[] elements = ((IElement)new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting);
                        // Support value 31302 equal to 1 forces the limit to 48000, whatever the
                        // program capacity setting says.
                        int programCapacityInfo = provider.GetSupportInfo(0x00000001, 31302);
                        // There is no break, so if several "ProgramSettings" elements exist, the
                        // last one decides maxSize[0]. If none exists, the value from GetMaxSize
                        // stays.
                        foreach (IElement element in elements)
                        {
                            IParameterCpuProgramSetting param = element as IParameterCpuProgramSetting;
                            if (param == null || param.Name != "ProgramSettings")
                            {
                                continue;
                            }
                            CGCParam_IntermediateParam_UInteger intermediateProgCapacity = new CGCParam_IntermediateParam_UInteger();
                            param.GetParameterData(NID.ProgramSetting_ProgramCapacity, intermediateProgCapacity);

                            uint uiProgCapacity = 0;
                            intermediateProgCapacity.GetUInteger(ref uiProgCapacity);

                            // A ProgramCapacity setting of 1 selects 128000. Any other value,
                            // including 0 when the parameter is not read, selects 64000.
                            if (1 == uiProgCapacity)
                            {
                                maxSize[memIncNo] = 128000;
                            }
                            else
                            {
                                maxSize[memIncNo] = 64000;
                            }

                            if (1 == programCapacityInfo)
                            {
                                maxSize[memIncNo] = 48000;
                            }
                        }

                        // 設定容量情報
                        ParentDialog.selectMemoryCapacityArray[memIncNo].MaxCapacity = ((long)(maxSize[memIncNo]));

                        // 使用/残容量情報
                        ParentDialog.selectMemoryCapacityArray[memIncNo].UsedCapacity = 0;
                    }
                }
                else
                {
                    // 設定容量情報
                    ParentDialog.selectMemoryCapacityArray[memIncNo].MaxCapacity = ((long)(maxSize[memIncNo])) / 1024;
                }

                // tmpValue is assigned only inside this block. Neither condition changes during
                // the loop, so when either one fails, every row is computed with 0 usage.
                if (bCalc)
                {
                    //ダイアログ表示
                    if ((TabMode == tabMode.Engineering) || (TabMode == tabMode.UserWrite))
                    {
                        // Row 0 is program memory. Layout 1 counts it through CalcRequestCapacity
                        // with step mode on. The K layout nets the new code sizes against the
                        // sizes of files already in the PLC.
                        if (memIncNo == 0)
                        {
                            if (1 == modelInfoValue)
                            {
                                tmpValue = CalcRequestCapacity(readFileTreeData.FileList, memIncNo, bmodelInfoValue);
                            }
                            else
                            {
                                tmpValue = CalcRequestCapacityForProgramMemory(readFileTreeData.FileList, bmodelInfoValue);
                            }
                        }
                        else if (memIncNo == 4)
                        {
                            // Row 4 is sized from the local device range list in mode 1. Row 5
                            // below does the same for the safety range list in Safety mode. Both
                            // take the total dot size as their usage.
                            IMemoryCapacityController pcMemoryCapacityController;
                            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IMemoryCapacityController>(out pcMemoryCapacityController);
                            int lDevDotSize = 0;
                            pcMemoryCapacityController.CalcDevDotAll(
                                NID.LocalDev_RangeList,
                                1,
                                out lDevDotSize
                                );
                            tmpValue = lDevDotSize;
                        }
                        else if (memIncNo == 5)
                        {
                            IMemoryCapacityController pcMemoryCapacityController;
                            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IMemoryCapacityController>(out pcMemoryCapacityController);
                            int lDevDotSize = 0;
                            pcMemoryCapacityController.CalcDevDotAll(
                                NID.SafetyLocalDev_RangeList,
                                (uint)IfLocalDevCapacityReqModeEnum.Safety,
                                out lDevDotSize
                                );
                            tmpValue = lDevDotSize;
                        }
                        else
                        {
                            // Rows 1 to 3 are counted per memory kind by CalcRequestCapacity,
                            // using the row number as the kind.
                            tmpValue = CalcRequestCapacity(readFileTreeData.FileList, memIncNo, bmodelInfoValue);
                        }
                    }
                }

                // The cluster-size slot skips 1, so rows 0 to 5 map to slots 0, 2, 3, 4, 5 and 6.
                // UpdateMemoryDataDtl uses the same mapping for its detail rows.
                int index = memIncNo;
                if (0 < memIncNo)
                {
                    index++;
                }

                //ダイアログ表示
                if (1 == modelInfoValue && (memIncNo == 0))
                {
                    // 設定容量情報
                    ParentDialog.selectMemoryCapacityArray[memIncNo].RequestCapacity = ((long)(0));

                    // 使用/残容量情報
                    ParentDialog.selectMemoryCapacityArray[memIncNo].UsedCapacity = tmpValue;
                }
                else
                {
                    // 設定容量情報
                    ParentDialog.selectMemoryCapacityArray[memIncNo].RequestCapacity = ((long)(0));

                    // 使用/残容量情報
                    ParentDialog.selectMemoryCapacityArray[memIncNo].UsedCapacity = (RequestCapacityClasterSize(index, tmpValue) % 1024) == 0 ?
                        RequestCapacityClasterSize(index, tmpValue) / 1024 :
                        RequestCapacityClasterSize(index, tmpValue) / 1024 + 1;
                }

                // maxSize is in bytes for the K rows and in raw units for layout 1 row 0. In both
                // cases tmpValue is compared before any cluster rounding.
                if ((long)maxSize[memIncNo] >= tmpValue)
                {
                    //nSize(残容量)をMaxSizeから引算する
                    if (1 == modelInfoValue && (memIncNo == 0))
                    {
                        // Layout 1 row 0 shows the remainder in raw units with no K conversion.
                        // Its used value is likewise the unrounded tmpValue.
                        remStr = RequestCapacityClasterSize(index, (long)maxSize[memIncNo] - tmpValue).ToString();
                    }
                    else
                    {
                        // When there is room, the remaining K is truncated. When over, it is
                        // rounded up. For example, an excess of 2049 bytes after cluster sizing
                        // gives 2049/1024 = 2 remainder 1, shown as "-3".
                        remStr = (((long)maxSize[memIncNo] - RequestCapacityClasterSize(index, tmpValue)) / 1024).ToString();
                    }
                }
                else
                {
                    if (1 == modelInfoValue && (memIncNo == 0))
                    {
                        remStr = "-" + RequestCapacityClasterSize(index, (tmpValue - (long)maxSize[memIncNo])).ToString();
                    }
                    else
                    {
                        long sizeValue = RequestCapacityClasterSize(index, (tmpValue - (long)maxSize[memIncNo]));
                        if ((sizeValue % 1024) == 0)
                        {
                            remStr = "-" + (sizeValue / 1024).ToString();
                        }
                        else
                        {
                            remStr = "-" + (1 + ((sizeValue) / 1024)).ToString();
                        }
                    }
                }
                // The text shown is "remaining/limit" followed by a unit: PC_REM for layout 1 row
                // 0, PC_K for the other rows.
                if (1 == modelInfoValue && (memIncNo == 0))
                {
                    useStr = ParentDialog.selectMemoryCapacityArray[memIncNo].MaxCapacity.ToString() +
                             m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PC_REM);
                    CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArray[memIncNo].SetUseOpenCapacity), remStr + "/" + useStr);
                }
                else
                {

                    useStr = ParentDialog.selectMemoryCapacityArray[memIncNo].MaxCapacity.ToString() +
                             m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PC_K);

                    CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArray[memIncNo].SetUseOpenCapacity), remStr + "/" + useStr);
                }

                // The text is set first and UpdateView is called after it, both through
                // CallMethodInvoke, so each row redraws with its new value.
                CallMethodInvoke(new Action(ParentDialog.selectMemoryCapacityArray[memIncNo].UpdateView));
            }
            //算出終了

            if (1 == modelInfoValue)
            {
                // The detail pass runs after all six summary rows are filled. UpdateMemoryDataDtl
                // copies row 0 of the summary into its detail row 8.
                UpdateMemoryDataDtl(readFileTreeData.FileList, bCalc);
            }
            else
            {
                UpdateMemoryDataDtlEX(readFileTreeData.FileList);
            }
        }

        /// <summary>
        /// メモリ空き容量詳細表示更新
        /// </summary>
        /// <param name="FileListOnPrgMemory">ファイル情報リスト</param>
        /// <param name="bDispSize">サイズ表示するかどうか</param>
        private void UpdateMemoryDataDtl(List<ReadPLCFileData> FileListOnPrgMemory, bool bDispSize)
        {
            string remStr = "";
            string useStr = "";
            long tmpValue = 0;

            // The detail capacities come from GetMemoryDataExDtl using the current m_bArea and
            // m_bReady flags. Each listCapacity entry is read as [0] = total bytes and [1] = bytes
            // added to the computed usage.
            MemoryCapacityCommonCtrl.MemoryDataContainer objMemoryDataEx = (MemoryCapacityCommonCtrl.MemoryDataContainer)CallMethodInvoke(new Func<bool, bool, MemoryCapacityCommonCtrl.MemoryDataContainer>(m_pcReadWriteCtrl.GetMemoryDataExDtl), m_bArea, m_bReady);

            // If the detail read fails, the error is shown and none of the detail rows are
            // updated.
            if ((objMemoryDataEx).listCapacity == null)
            {
                //エラーメッセージ表示
                m_pcReadWriteCtrl.ShowNaviErrorMessage((objMemoryDataEx).iReturnCode, Handle);
                return;
            }
            List<ulong[]> listCapacity = objMemoryDataEx.listCapacity;

            // These stay 0 when no "DeviceSettings" parameter is found, which makes rows 9 and 10
            // show a zero limit. Only the first match is read, because of the break.
            uint uiCapacity = 0;
            uint uiCapacity2 = 0;

            //CPU情報の設定容量取得
            foreach (IElement element in ((IElement)new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo))
            {
                IParameterInfo param = element as IParameterInfo;
                if (param == null || param.Name != "DeviceSettings") { continue; }
                CGCParam_IntermediateParam_UInteger intermediateProgCapacity = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_Label_Capa, intermediateProgCapacity);
                intermediateProgCapacity.GetUInteger(ref uiCapacity);

                CGCParam_IntermediateParam_UInteger intermediateProgCapacity2 = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_LatchLabel_Capa, intermediateProgCapacity2);
                intermediateProgCapacity2.GetUInteger(ref uiCapacity2);
                break;
            }
            // There are eleven detail rows. Rows 0 to 7 come from the device capacities, row 8
            // mirrors program memory from the summary, and rows 9 and 10 are label and latch-label
            // counts.
            for (int i = 0; i < 11; i++)
            {
                switch (i)
                {
                    //プロ設定からサイズ取得
                    //ラベル
                    //ラッチラベル
                    case 8:
                        // Row 8 reuses summary row 0 as already computed, including its display
                        // text, instead of calculating program memory again.
                        tmpValue = ParentDialog.selectMemoryCapacityArray[0].MaxCapacity;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity = tmpValue;
                        tmpValue = ParentDialog.selectMemoryCapacityArray[0].UsedCapacity;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UsedCapacity = tmpValue;

                        ParentDialog.selectMemoryCapacityArrayDtl[i].RequestCapacity = 0L;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].RequestCapacityByte = 0L;

                        remStr = ParentDialog.selectMemoryCapacityArray[0].UseOpenCapacity;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UseOpenCapacity = remStr;
                        break;
                    case 9:
                        // Label rows are computed even when bDispSize is false. uiCapacity -
                        // tmpValue is evaluated as long, so if usage exceeds the limit, the text
                        // shows a negative number.
                        ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity = uiCapacity;

                        tmpValue = 0;
                        //使用量算出
                        tmpValue = CalcRequestCapacityDtl(FileListOnPrgMemory, i);
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UsedCapacity = tmpValue;
                        remStr = RequestCapacityClasterSize(0, uiCapacity - tmpValue).ToString();

                        useStr = ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity.ToString() +
                             m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UseOpenCapacity = remStr + "/" + useStr;
                        break;
                    case 10:
                        ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity = uiCapacity2;

                        tmpValue = 0;
                        //使用量算出
                        tmpValue = CalcRequestCapacityDtl(FileListOnPrgMemory, i);
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UsedCapacity = tmpValue;
                        remStr = RequestCapacityClasterSize(0, uiCapacity2 - tmpValue).ToString();

                        useStr = ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity.ToString() +
                             m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UseOpenCapacity = remStr + "/" + useStr;
                        break;
                    default:
                        // Rows 0 to 7 need listCapacity to have at least eight entries. The limit
                        // is shown in truncated K.
                        ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity = (long)listCapacity[i][0] / 1024;


                        tmpValue = 0;
                        // Without the size check and an Engineering or UserWrite tab, usage is 0,
                        // and the remainder reflects only listCapacity[i][1].
                        if (bDispSize)
                        {
                            //ダイアログ表示
                            if ((TabMode == tabMode.Engineering) || (TabMode == tabMode.UserWrite))
                            {
                                //使用量算出
                                tmpValue = CalcRequestCapacityDtl(FileListOnPrgMemory, i);
                            }
                        }

                        // UsedCapacity is truncated K, while RequestCapacityByte keeps the exact
                        // byte count.
                        ParentDialog.selectMemoryCapacityArrayDtl[i].RequestCapacity = 0L;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].UsedCapacity = tmpValue / 1024;
                        ParentDialog.selectMemoryCapacityArrayDtl[i].RequestCapacityByte = tmpValue;

                        // This is the same slot shift as in the summary: detail row 0 uses slot 0,
                        // and row i > 0 uses slot i+1.
                        int index = i;
                        if (0 < i)
                        {
                            index++;
                        }

                        //ダイアログ表示
                        if ((long)listCapacity[i][0] >= (long)(listCapacity[i][1] + (ulong)tmpValue))
                        {
                            // Both the free and the over-limit amounts are truncated to K here.
                            // This differs from the summary rows, which round the over-limit
                            // amount up.
                            remStr = (RequestCapacityClasterSizeDtl(index, (long)(listCapacity[i][0] - listCapacity[i][1]) - tmpValue) / 1024).ToString();
                        }
                        else
                        {
                            remStr = "-" + (RequestCapacityClasterSizeDtl(index, (long)(listCapacity[i][1] + (ulong)tmpValue - listCapacity[i][0])) / 1024).ToString();
                        }

                        useStr = ParentDialog.selectMemoryCapacityArrayDtl[i].MaxCapacity.ToString() +
                             m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PC_K);

                        ParentDialog.selectMemoryCapacityArrayDtl[i].UseOpenCapacity = remStr + "/" + useStr;
                        break;
                }
                // Rows are redrawn one at a time, after each row's values are set.
                CallMethodInvoke(new Action(ParentDialog.selectMemoryCapacityArrayDtl[i].UpdateView));
            }
        }

        /// <summary>
        /// Fills the detail rows for layouts other than 1: labels, latch labels, safety and shared
        /// labels for safety projects, and a fixed 32768 K program memory row. Every slot in
        /// selectMemoryCapacityArrayDtlEX may be null and is then skipped.
        /// </summary>
        private void UpdateMemoryDataDtlEX(List<ReadPLCFileData> FileListOnPrgMemory)
        {
            string remStr = "";
            string useStr = "";
            long tmpValue = 0;

            // Capacities 3 and 4 are read only for safety projects. Otherwise they stay 0 and rows
            // 2 and 3 are skipped below.
            uint uiCapacity = 0;
            uint uiCapacity2 = 0;
            uint uiCapacity3 = 0;
            uint uiCapacity4 = 0;

            bool bSafety = m_pcReadWriteCtrl.IsSafetyProject();
            //CPU情報の設定容量取得
            foreach (IElement element in ((IElement)new Mileria.GXW3.Entity.Managed.EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterInfo))
            {
                IParameterInfo param = element as IParameterInfo;
                if (param == null || param.Name != "DeviceSettings") { continue; }
                CGCParam_IntermediateParam_UInteger intermediateProgCapacity = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_Label_Capa, intermediateProgCapacity);
                intermediateProgCapacity.GetUInteger(ref uiCapacity);

                CGCParam_IntermediateParam_UInteger intermediateProgCapacity2 = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_LatchLabel_Capa, intermediateProgCapacity2);
                intermediateProgCapacity2.GetUInteger(ref uiCapacity2);

                // Non-safety projects stop after the label and latch-label capacities of the first
                // "DeviceSettings" element.
                if (false == bSafety)
                {
                    break;
                }

                CGCParam_IntermediateParam_UInteger intermediateProgCapacity3 = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_SafetyLabel_Capa, intermediateProgCapacity3);
                intermediateProgCapacity3.GetUInteger(ref uiCapacity3);

                CGCParam_IntermediateParam_UInteger intermediateProgCapacity4 = new CGCParam_IntermediateParam_UInteger();
                param.GetParameterData(NID.PCDev_SharedLabel_Capa, intermediateProgCapacity4);
                intermediateProgCapacity4.GetUInteger(ref uiCapacity4);
                break;
            }
            // Rows 0 to 3 map one-to-one to the four label capacities. Row 4 is program memory.
            for (int i = 0; i < 5; i++)
            {
                if (ParentDialog.selectMemoryCapacityArrayDtlEX[i] != null)
                {
                    // Rows 2 and 3 are not updated, nor redrawn, for non-safety projects.
                    if ((false == bSafety ) && (2 == i || 3 == i))
                    {
                        continue;
                    }

                    switch (i)
                    {
                        //ラベル
                        //ラッチラベル
                        //安全ラベル
                        //安全リンクラベル
                        case 0:
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity = uiCapacity;

                            tmpValue = 0;
                            //使用量算出
                            tmpValue = CalcRequestCapacityDtlEX(FileListOnPrgMemory, i);
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].UsedCapacity = tmpValue;
                            // Label remainders are plain counts with no cluster rounding. The uint
                            // capacity is promoted to long, so an overrun shows as a negative
                            // number.
                            remStr = ((uiCapacity) - tmpValue).ToString();

                            useStr = ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity.ToString() +
                                    m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                            CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArrayDtlEX[i].SetUseOpenCapacity), remStr + "/" + useStr);
                            break;
                        case 1:
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity = uiCapacity2;

                            tmpValue = 0;
                            //使用量算出
                            tmpValue = CalcRequestCapacityDtlEX(FileListOnPrgMemory, i);
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].UsedCapacity = tmpValue;
                            remStr = ((uiCapacity2) - tmpValue).ToString();

                            useStr = ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity.ToString() +
                                     m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                            CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArrayDtlEX[i].SetUseOpenCapacity), remStr + "/" + useStr);
                            break;
                        case 2:
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity = uiCapacity3;

                            tmpValue = 0;
                            //使用量算出
                            tmpValue = CalcRequestCapacityDtlEX(FileListOnPrgMemory, i);
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].UsedCapacity = tmpValue;
                            remStr = ((uiCapacity3) - tmpValue).ToString();

                            useStr = ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity.ToString() +
                                     m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                            CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArrayDtlEX[i].SetUseOpenCapacity), remStr + "/" + useStr);
                            break;
                        case 3:
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity = uiCapacity4;

                            tmpValue = 0;
                            //使用量算出
                            tmpValue = CalcRequestCapacityDtlEX(FileListOnPrgMemory, i);
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].UsedCapacity = tmpValue;
                            remStr = ((uiCapacity4) - tmpValue).ToString();

                            useStr = ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity.ToString() +
                                     m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PLC_DEVICE);
                            CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArrayDtlEX[i].SetUseOpenCapacity), remStr + "/" + useStr);
                            break;
                        //プログラムメモリ
                        case 4:
                            // Program memory is fixed at 32768 K here. The byte limit below is the
                            // same size, 32768 × 1024 = 33554432.
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity = 32768;

                            tmpValue = 0;
                            //使用量算出
                            tmpValue = CalcRequestCapacityDtlEX(FileListOnPrgMemory, i);

                            // Usage is rounded up to whole K. For example, 1500 bytes gives 1
                            // remainder 476, so it shows as 2.
                            long useProg = tmpValue / 1024;
                            if ((tmpValue % 1024) != 0)
                            {
                                useProg++;
                            }
                            ParentDialog.selectMemoryCapacityArrayDtlEX[i].UsedCapacity = useProg;
                            // The remaining K is truncated. The same 1500 bytes gives (33554432 −
                            // 1500) / 1024 = 32766. An overrun gives a negative value, truncated
                            // toward zero.
                            long remProg = 33554432 - tmpValue;
                            remProg /= 1024;
                            remStr = remProg.ToString();

                            useStr = ParentDialog.selectMemoryCapacityArrayDtlEX[i].MaxCapacity.ToString() +
                                         m_pcReadWriteCtrl.GetString(GXW3StringID.STRSTRID_INDEX_PC_K);

                            CallMethodInvoke(new Func<string, bool>(ParentDialog.selectMemoryCapacityArrayDtlEX[i].SetUseOpenCapacity), remStr + "/" + useStr);
                            break;
                    }
                    CallMethodInvoke(new Action(ParentDialog.selectMemoryCapacityArrayDtlEX[i].UpdateView));
                }
            }
        }

        /// <summary>
        /// 使用容量の算出(プログラムメモリ)
        /// </summary>
        /// <param name="FileListOnPrgMemory">ファイル情報リスト</param>
        /// <param name="bStepCalcMode">ステップ算出モード</param>
        /// <returns> 使用容量 </returns>
        private long CalcRequestCapacityForProgramMemory(
            List<ReadPLCFileData> FileListOnPrgMemory,
            bool bStepCalcMode = false
            )
        {
            IHWInfoProvider provider;
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            // The model value is read again here, because the caller passes only the file list and
            // the step mode. UpdateMemoryData reaches this only when the value is not 1, so it
            // passes step mode false.
            int modelInfoValue = provider.GetSupportInfo(0x00000001, 31300);

            // With a PLC file list, existing file sizes are subtracted from the new sizes. Without
            // one, the whole code size counts, through a separate variant for model values 4 and
            // 5.
            if (FileListOnPrgMemory != null)
            {
                return GetCapacityPrgMemoryFromFileList(FileListOnPrgMemory, bStepCalcMode);
            }
            else
            {
                if ((4 == modelInfoValue) || (5 == modelInfoValue))
                {
                    return GetCapacityPrgMemoryFromNoFileListM2G(bStepCalcMode);
                }
                return GetCapacityPrgMemoryFromNoFileList(bStepCalcMode);
            }
        }

        /// <summary>
        /// プログラムメモリのファイルサイズをファイルリストから算出
        /// </summary>
        /// <param name="FileListOnPrgMemory">ファイル情報リスト</param>
        /// <param name="bStepCalcMode">ステップ算出モード</param>
        /// <returns>プログラムメモリ使用容量</returns>
        private long GetCapacityPrgMemoryFromFileList(
            List<ReadPLCFileData> FileListOnPrgMemory,
            bool bStepCalcMode = false
            )
        {
            // The result is a net byte change. It can be negative when the files to write are
            // smaller than the files they replace in the PLC.
            long sum = 0;
            long minusSize = 0;
            List<PcReadWriteItemData> pcRWItemDataList = new List<PcReadWriteItemData>();

            // Only the direct children of the first grid node are examined, and only those with
            // image index 4 or 15 are counted as ROM programs.
            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
            {
                TreeGridNode rootNode = GridData.Nodes[0].Nodes[i];
                //ROMプログラムか
                if (4 == rootNode.ImageIndex
                 || 15 == rootNode.ImageIndex
                   )
                {
                    // The item list is reused for each root node. It is cleared so items from the
                    // previous node aren't counted twice.
                    pcRWItemDataList.Clear();
                    CreateFileTreeInfo(this.FileTreeList, rootNode, pcRWItemDataList, false, false);
                    long minus = 0;
                    long sumUnit = 0;
                    foreach (PcReadWriteItemData pcRWItemData in pcRWItemDataList)
                    {
                        // Only checked items on drive 4 contribute. Other drives are ignored by
                        // this program-memory total.
                        if (pcRWItemData.Cheked && 4 == pcRWItemData.DriveNo)
                        {
                            // A "SlibFbFile" item whose call tree comes back empty is skipped
                            // entirely, and its existing file size is not subtracted either.
                            if (pcRWItemData.FileName.Equals("SlibFbFile"))
                            {
                                List<string> list = new List<string>();
                                m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)pcRWItemData.Kind, pcRWItemData.ElementID, ref list);
                                if (list != null && list.Count < 1)
                                {
                                    continue;
                                }
                            }

                            // Files are matched to the PLC list by exact name. If there is no
                            // match, nothing is subtracted and the item counts in full.
                            ReadPLCFileData findData = FileListOnPrgMemory.Find(delegate(ReadPLCFileData file){
                                return file.szFileName.Equals(pcRWItemData.FileName) == true;
                            });

                            if(findData != null)
                            {
                                //変換してないサイズ
                                minus += findData.lFileSize;
                            }

                            //中間コードサイズ
                            ulong MCSize = 0;
                            //コードサイズ
                            ulong MMSize = 0;
                            //MMAXの大きさ
                            ulong MMAXSize = 0;
                            //未使用領域の大きさ
                            ulong nFreeSize = 0;

                            ulong step = 0;

                            // The CPU version is fetched through CallMethodInvoke for every item,
                            // then used to read that program's code sizes from its intermediate
                            // code.
                            int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer));
                            m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(pcRWItemData.ElementID, cpuver, out MCSize, out MMSize, out MMAXSize, out nFreeSize);

                            // Step mode counts MMSize less 18, floored at 0. Normal mode adds 4
                            // bytes per run step to MMSize and cluster-sizes the sum using slot 0.
                            // For example, MMSize 1000 with 50 steps sizes 1200 bytes.
                            if (bStepCalcMode)
                            {
                                sum = (long)MMSize - 18;
                                if (0 > sum)
                                {
                                    sum = 0;
                                }
                            }
                            else
                            {
                                step = (ulong)pcRWItemData.RunStep * 4;
                                sum = RequestCapacityClasterSize(0, (long)MMSize + (long)step);
                            }

                            sumUnit += sum;

                        }
                    }

                    // Each root node adds its own new sizes minus the sizes of its matched
                    // existing files. For example, a cluster-sized 1200 against an existing 800
                    // adds the sized value minus 800.
                    minusSize += sumUnit - minus;
                }
            }

            return minusSize;
        }

        /// <summary>
        /// プログラムメモリのファイルサイズをファイルリストがない場合算出(AnyCpu用）
        /// </summary>
        ///<param name="bStepCalcMode">ステップ算出モード</param>
        /// <returns>プログラムメモリ使用容量</returns>
        private long GetCapacityPrgMemoryFromNoFileList(
            bool bStepCalcMode = false
            )
        {
            // This variant has no existing files to subtract, so every counted item adds its full
            // size.
            long sum = 0;
            long minusSize = 0;
            List<PcReadWriteItemData> pcRWItemDataList = new List<PcReadWriteItemData>();

            // The selection is the same as in GetCapacityPrgMemoryFromFileList: image index 4 or
            // 15 under the first grid node, then checked drive-4 items.
            for (int i = 0; i < GridData.Nodes[0].Nodes.Count; i++)
            {
                //ROMプログラムか
                if (4 == GridData.Nodes[0].Nodes[i].ImageIndex
                 || 15 == GridData.Nodes[0].Nodes[i].ImageIndex
                   )
                {
                    pcRWItemDataList.Clear();
                    CreateFileTreeInfo(this.FileTreeList, GridData.Nodes[0].Nodes[i], pcRWItemDataList, false, false);
                    for (int k = 0; k < pcRWItemDataList.Count; k++)
                    {
                        // Only checked items on drive 4 are counted. An empty-call-tree
                        // "SlibFbFile" is still skipped here.
                        if (pcRWItemDataList[k].Cheked && 4 == pcRWItemDataList[k].DriveNo)
                        {
                            if (pcRWItemDataList[k].FileName.Equals("SlibFbFile"))
                            {
                                List<string> list = new List<string>();
                                m_pcReadWriteCtrl.GetCallCallerTree(true, (ushort)pcRWItemDataList[k].Kind, pcRWItemDataList[k].ElementID, ref list);
                                if (list != null && list.Count < 1)
                                {
                                    continue;
                                }
                            }

                            //中間コードサイズ
                            ulong MCSize = 0;
                            //コードサイズ
                            ulong MMSize = 0;
                            //MMAXの大きさ
                            ulong MMAXSize = 0;
                            //未使用領域の大きさ
                            ulong nFreeSize = 0;

                            ulong step = 0;

                            long minus = 0;
                            int cpuver = (int)CallMethodInvoke(new Func<int>(GetCpuVer));
                            m_pcReadWriteCtrl.ReadBinaryFromProgramMidCode(pcRWItemDataList[k].ElementID, cpuver, out MCSize, out MMSize, out MMAXSize, out nFreeSize);

                            if (bStepCalcMode)
                            {
                                sum = (long)MMSize - 18;
                                if (0 > sum)
                                {
                                    sum = 0;
                                }
                            }
                            else
                            {
                                // Unlike the file-list variant, normal mode also counts the
                                // intermediate code size MCSize, cluster-sized on its own before
                                // the code-plus-steps size is added.
                                step = (ulong)pcRWItemDataList[k].RunStep * 4;
                                sum = RequestCapacityClasterSize(0, (long)MCSize);
                                sum += RequestCapacityClasterSize(0, (long)MMSize + (long)step);
                            }

                            sum -= minus;

                            minusSize += sum;
                        }
                    }
                }
            }

            // The total is the sum of every counted item's size, with nothing subtracted.
            return minusSize;
        }
        #endregion

    }
}
