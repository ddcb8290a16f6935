/*
 * Checks the base-setting and I/O-assignment grids of a parameter editing screen. On a failure it
 * shows a message box and moves the grid selection to the faulty cell. In some cases it rewrites
 * grid cells or project parameter values after the user agrees. CheckBaseSettingMain and
 * CheckIOSettingMain each call a fixed chain of smaller checks and return at the first one that
 * fails, so later checks may assume the earlier ones passed. Most checks read C1FlexGridEx cells
 * by fixed row and column numbers; others read base and slot lists from the
 * IOAssignmentEditorControl, profile lists, or services obtained through ServiceProvider and
 * EntityProvider. IOAssignCheck builds a slot buffer with MakeCheckBuffer, fills blank slots with
 * SetEmptySlotSetting, then tests range, 16-point alignment, overlap and total points; the two
 * rows it outputs feed SetAutoDefaultHeadXY when the user accepts renumbering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Diagnostics;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// The class holds only constants, static methods and two static series fields, so nothing is
    /// kept between calls. Each check works on the grid, editor and lists passed to it and creates
    /// its service objects per call. Checks return either bool or one of the numeric codes below.
    /// Some codes share a value: SUCCESS_PAUSE and ERROR_MONITOR_START are both 256. A code is
    /// therefore only meaningful together with the method that produced it.
    /// </summary>
    static class IOAssignmentChecker
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int SUCCESS = 0;

        /// <summary>
        /// X/Y点数范围越界
        /// </summary>
        public const int ERROR_XY_RANGE_OVER = 1;

        /// <summary>
        /// 连续16点や２槽位单元间隙的连续点数
        /// </summary>
        public const int ERROR_XY_BIND_OVER = 2;

        /// <summary>
        /// 指定されたXY端の号码重复
        /// </summary>
        public const int ERROR_XY_DUPLICATION = 3;

        /// <summary>
        /// I/O点数总数超出范围
        /// </summary>
        public const int ERROR_IOPOINT_TOTAL_OVER = 4;

        /// <summary>
        /// 入力槽位保留被设定了的
        /// </summary>
        public const int ERROR_RESERVE_SETTING = 5;

        /// <summary>
        /// 无I/O分配
        /// </summary>
        public const int ERROR_IOPOINT_NONE = 6;

        /// <summary>
        /// 多CPU数量287入力验证错误
        /// </summary>
        public const int ERROR_MULTICPU_NUM = 7;

        /// <summary>
        /// CPU位置错误
        /// </summary>
        public const int ERROR_CPU_POSITION = 8;

        /// <summary>
        /// 组件型号不一致
        /// </summary>
        public const int ERROR_IOASSIGNMENT_CONFIRM = 9;

        /// <summary>
        /// 自身CPU不存在
        /// </summary>
        public const int ERROR_OWNCPU_NOTHING = 10;

        /// <summary>
        /// 多CPU系统的X/Y入力检查错误
        /// </summary>
        public const int ERROR_MULTICPU_XY = 11;

        /// <summary>
        /// 基础型紧凑型时基础没有被设置
        /// </summary>
        public const int ERROR_BASEMODE_UNMATCH = 12;

        /// <summary>
        /// 两槽位占用单元跨接槽位XY编号
        /// </summary>
        public const int ERROR_2SLOT_EMPTY_XY = 13;

        /// <summary>
        /// 帮主CPU出错
        /// </summary>
        public const int ERROR_MASTER_CPU_NONE = 14;

        /// <summary>
        /// XY号未指定
        /// </summary>
        public const int ERROR_XY_NONE = 15;

        /// <summary>
        /// I/O分配组件配对错误
        /// </summary>
        public const int ERROR_IOASSIGNMENT_PAIR_CHECK_ERROR = 16;

        /// <summary>
        /// 与基础始终伴随CPU的机型不正确
        /// </summary>
        public const int ERROR_CPU_MISS_MATCH = 17;

        /// <summary>
        /// 设置的接合申请无法进行
        /// </summary>
        public const int ERROR_DISABLEGROUPINGSETTING = 18;
        /// <summary>
        /// 禁用单元的错误
        /// </summary>
        public const int ERROR_IOASSIGNMENT_DISABLED_UNIT_ON_MULTI_CPU_ERROR = 19;

        /// <summary>
        /// 同一机型的CPU数量超出上限
        /// </summary>
        public const int ERROR_IOASSIGNMENT_CPU_UNIT_OVER_MAX_COUNT = 20;

        /// <summary>
        /// 中断（用户已确认修正）
        /// </summary>
        public const int SUCCESS_PAUSE = 256;

        /// <summary>
        /// 不可能变更为双重化设定
        /// </summary>
        public const int ERROR_CANT_MOVE_TO_SLOTSETTING = 33;

        /// <summary>
        /// 断开的结合設定在当模式下削除
        /// </summary>
        public const int SUCCESS_DELETEGROUPINGSETTING = 257;

        /// <summary>
        /// Returned by CheckMultiCpuSetError when multi-CPU setting is not allowed, a main-slot
        /// unit sits in a CPU-slot row, and the open CPU has no built-in I/O point function.
        /// CheckIOSettingMain chooses its own message text for this code.
        /// </summary>
        public const int ERROR_MULTICPU_SET = 32;

        /// <summary>
        /// 扩展单元在扩展基座上
        /// </summary>
        public const int ERROR_EXUNIT_ON_EXBASE = 258;

        /// <summary>
        /// SIL2单元不能安装在系列统一基座上
        /// </summary>
        public const int ERROR_SIL2UNIT_BASE_EMPTY = 272;

        /// <summary>
        /// 可以共存MELSECNET/H单元
        /// </summary>
        public const int ERROR_COEXISTENCE_MNETHUNIT = 273;

        /// <summary>
        /// 实时单元不能安装在Q系列单元槽位上
        /// </summary>
        public const int ERROR_M2G_PROJECT_UNSUPPORTED = 274;

        /// <summary>
        /// Q系列单元不能安装在实时CPU槽位上
        /// </summary>
        public const int ERROR_M2G_SLOT_MULTICPU_UNSUPPORTED = 275;

        /// <summary>
        /// Q系列CPU槽位不能安装MELSECNET / H单元
        /// </summary>
        public const int ERROR_M2G_SLOT_Q_UNSUPPORTED = 276;

        /// <summary>
        /// 远程头机型
        /// </summary>
        private const string RemoteHead = "RJ72GF15-T2";

        /// <summary>
        /// 最大IO点数(每个CPU)
        /// </summary>
        public const uint IO_MAX = 0x1000;

        /// <summary>
        /// 监控開始直前，cannot start monitoring because...(httas3990)
        /// </summary>
        public const int ERROR_MONITOR_START = 0x100;

        /// <summary>
        /// 智能更新失败
        /// </summary>
        public const int ERROR_INTELLIDATA_UPDATE = 0x200;

        /// <summary>
        /// 需组合于扩展电源模块
        /// </summary>
        public const int PROFILE_EXTENSIONCOMBINATION_NEED = 0;

        /// <summary>
        /// 可组合于扩展电源模块
        /// </summary>
        public const int PROFILE_EXTENSIONCOMBINATION_OPTION = 1;

        /// <summary>
        /// 扩展模块安装位置: 安装在扩展电源模块的右侧
        /// </summary>
        public const int PROFILE_EXTENSIONPOSITION_ADJACENT = 0;

        /// <summary>
        /// 扩展模块安装位置: 分离安装的电源模块的右侧
        /// </summary>
        public const int PROFILE_EXTENSIONPOSITION_LEAVE = 1;

        /// <summary>
        /// 对RPCPU冗余即用设置的变更
        /// </summary>
        public const uint CHANGEPC_FOR_RCPU = 1;

        /// <summary>
        /// 对RPCPU的冗余设置的变更
        /// </summary>
        public const uint CHANGEPC_FOR_RPCPU_REDUNDANT = 2;

        /// <summary>
        /// 在SIL2 CPU的冗余设置中的变更
        /// </summary>
        public const uint CHANGEPC_FOR_SIL2CPU_REDUNDANT = 3;

        /// <summary>
        /// 为RPCPU/RQ设置的变更
        /// </summary>
        public const uint CHANGEPC_FOR_RPCPU_RQ = 4;

        /// <summary>
        /// 管理使用单元的状态
        /// </summary>
        public const uint CHANGEPC_FOR_RQ_UNSUPPORTED = 5;

        /// <summary>
        /// 管理使用单元的状态
        /// </summary>
        public const uint CHANGEPC_FOR_Q_UNSUPPORTED = 6;

        /// <summary>
        /// 表示此次环境不能使用冗余电源单元
        /// </summary>
        public const uint CHANGEPC_FOR_REDUNDANTPOWER_UNSUPPORTED = 7;

        /// <summary>
        /// 编号表示该环境不能使用高温规格
        /// </summary>
        public const uint CHANGEPC_FOR_HIGHTEMPERATURE_UNSUPPORTED = 8;

        /// <summary>
        /// 每4点（1字）
        /// </summary>
        public const int POINT_16 = 16;

        /// <summary>
        /// 基础设置画面的检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="ParameterGrid">参数检查基础设置画面的Grid</param>
        /// <param name="stProfileInfo">Profile信息</param>
        /// <param name="bShowMessage">错误信息是否显示</param>
        /// <param name="llElementID">元素ID</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseSettingMain(
                IOAssignmentEditorControl iIOEditor,
                ref C1FlexGridEx ParameterGrid,
                ref List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                bool bShowMessage,
                ulong llElementID
            )
        {
            // Checks run in a fixed order and stop at the first failure. Each one selects the grid
            // column that holds the fault.
            uint uiErrorRow = 1;
            // uiErrorRow starts at 1, and each check below writes it only when it reports a
            // failure. A check that fails without setting a row, such as one whose parameter-data
            // connection failed, therefore leaves row 1 to be selected afterwards.
            if (!CheckBaseSlotNum(ref ParameterGrid, ref uiErrorRow))
            {
                // bShowMessage only controls the message box. On failure the offending cell is
                // still selected and focused, and false is returned whether or not a message was
                // shown.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62000), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // Column 2 holds the cell that CheckBaseSlotNum found empty in a row whose other
                // cells are filled, so the user lands on the cell that must be filled in.
                ParameterGrid.Select((int)uiErrorRow, 2);
                ParameterGrid.Focus();
                // Returning here means no later check in the chain sees a row that has a name,
                // power or slot entry but an empty column 2.
                return false;
            }

            // The same message variable is passed to the series check here and to the main-base
            // check further down, because both build their own text from parameter-data flags and
            // the open CPU name.
            string szErrorMessage = "";
            // This check reads a flag for every base row from row 2 on. It fails on flag 5, flag 6
            // or any value it does not list. For flags 1, 2, 3 and 7 it returns true at once, so
            // CheckUsableExBaseUnit further down can report them with its own texts.
            if (!CheckBaseUnitAndCPUSeries(ref ParameterGrid, iIOEditor, llElementID, ref uiErrorRow, ref szErrorMessage))
            {
                if (bShowMessage)
                {
                    // The text comes from the check itself; for flags 5 and 6 it names the open
                    // CPU.
                    MessageBox.Show(szErrorMessage, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //基础选定了禁止系统的情况下，检查是否错误的单体电源单位
            if (!CheckBaseUnit(ref ParameterGrid, ref uiErrorRow))
            {
                // CheckBaseUnit can report the row after the one it was examining, when two
                // neighbouring base rows belong to different name families. The selected row is
                // then the later one of the pair.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62160), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                // Column 1 holds the base model name, which is what the name-based base checks
                // point at.
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //选中行中检查了能否连续的内容
            if (!CheckBaseEmptyUnit(ref ParameterGrid, ref uiErrorRow))
            {
                // CheckBaseEmptyUnit needs the filled base rows to start at row 1 and run without
                // gaps. It reports the first filled row when row 1 is empty, or otherwise the last
                // filled row before a gap.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62001), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //基础単元指定时，各系统不能连续
            if (!CheckSeriesByBaseAndUnit(iIOEditor, ref ParameterGrid, ref uiErrorRow))
            {
                // The series check compares the profile series of each mounted unit with the
                // series implied by the name of the base it sits on. Its reported row is that base
                // number plus 1.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62246), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //选定电源単元和基础単元的错误检查
            if (!CheckBaseUnitAndPowerUnit(ref ParameterGrid, ref uiErrorRow))
            {
                // Power errors select column 3, the cell from which CheckBaseUnitAndPowerUnit
                // split the main and extra power names.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62002), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 3);
                ParameterGrid.Focus();
                return false;
            }

            //选定网络単元和基础単元的错误检查
            if (!CheckBaseUnitAndCableUnit(ref ParameterGrid, ref uiErrorRow))
            {
                // Column 4 is selected because the check compares the first letter of the column-4
                // text with the text in column 1, and the column-4 value is the one that does not
                // fit.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62004), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 4);
                ParameterGrid.Focus();
                return false;
            }

            // ST_THREESTATE_BASE_INFO.szDefaultSelectBaseInfo が使用できないベースが選択されていないかをチェック
            if (!CheckUsableMainBaseUnit(ParameterGrid, iIOEditor, llElementID, ref uiErrorRow, ref szErrorMessage))
            {
                // This check examines only the main base in row 1, and row 1 is also the default
                // here, so row 1 is selected whatever the cause of the failure.
                if (bShowMessage)
                {
                    MessageBox.Show(szErrorMessage, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //前后系统単元的错误检查
            uint uiUnusableExBaseFlag = 0;
            // The out flag lets the message below be chosen by reason. CheckUsableExBaseUnit also
            // rewrites flag 2 in the redundant RnPCPU case and clears flags 5 and 6, which the
            // series check above already handled.
            if (!CheckUsableExBaseUnit(ref ParameterGrid, iIOEditor, ref uiErrorRow, llElementID, out uiUnusableExBaseFlag))
            {
                if (bShowMessage)
                {
                    // A text is built only for the flags listed in the switch, and only when
                    // bShowMessage is true.
                    string szErrorCodeMsg = "";
                    // Only the flags listed here get a message. Other non-zero flags fail without
                    // one.
                    switch (uiUnusableExBaseFlag)
                    {
                        // Flag 1 names the open CPU together with its execution mode, as supplied
                        // by GetOpenCPUNameWithExecMode.
                        case 1:
                            szErrorCodeMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69020), iIOEditor.GetOpenCPUNameWithExecMode());
                            break;
                        // Flag 2 can come from the parameter data, or from CheckUsableExBaseUnit
                        // itself when extension base 1 is not a redundant extension base under a
                        // redundant RnPCPU project.
                        case 2:
                            szErrorCodeMsg = StringResource.Instance.GetString(GXW3StringID.SID_69022);
                            break;
                        // Flags 3 and 7 name the open CPU without its execution mode.
                        case 3:
                            szErrorCodeMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69021), iIOEditor.GetOpenCpuName());
                            break;
                        // Flag 4 is what CheckUsableExBaseUnit makes of a flag 2 found on a base
                        // other than extension base 1 in the redundant RnPCPU case.
                        case 4:
                            szErrorCodeMsg = StringResource.Instance.GetString(GXW3StringID.SID_69024);
                            break;
                        case 7:
                            szErrorCodeMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69036), iIOEditor.GetOpenCpuName());
                            break;
                    }

                    // An empty text means no message box, for example when the service connection
                    // failed and the flag stayed 0. The cell is still selected below.
                    if (!string.IsNullOrEmpty(szErrorCodeMsg))
                    {
                        MessageBox.Show(szErrorCodeMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            //共存单元的错误检查
            if (!CheckCoexistenceExBaseUnit(iIOEditor, ref uiErrorRow))
            {
                // This check runs last, after every single-base rule has passed, and looks at the
                // combination of extension bases from base index 2 onward.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_69023), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                ParameterGrid.Select((int)uiErrorRow, 1);
                ParameterGrid.Focus();
                return false;
            }

            // Reaching this point means every base-screen rule in the chain held for the current
            // grid.
            return true;
        }

        /// <summary>
        /// 派生系统备份的检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="ParameterGrid">参数检查基础设置画面的Grid</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckHighTemperatureCPUBase(
                IOAssignmentEditorControl iIOEditor,
                ref C1FlexGridEx ParameterGrid
            )
        {
            // The base list is read from the editor's stored base data, not from the grid. The
            // grid is used only to select a cell when the check fails.
            List<ST_PARAM_BASEINFO> ltbaseInfo = new List<ST_PARAM_BASEINFO>();
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref ltbaseInfo);

            //基础没有选择的情况下返回
            if (ltbaseInfo.Count <= 0)
            {
                // With no base defined there is no main base to judge, so no CPU restriction
                // applies.
                return true;
            }

            // The slot list is read here but is consulted only when the open CPU itself is not an
            // RnEN CPU.
            List<ST_PARAM_SLOTINFO> ltslotInfo = new List<ST_PARAM_SLOTINFO>();
            iIOEditor.GetIOSlotInfoData().GetParameterAllData(ref ltslotInfo);

            IParameterData paramdata;
            // IParameterData comes from a ServiceProvider created for this call. It answers both
            // whether a base code is a high-temperature main base and whether a name is an RnEN
            // CPU.
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IParameterData>(out paramdata);

            // strErrMsg stays empty unless one of the conditions below picks a text, and it is
            // shown only when bErr is set.
            string strErrMsg = "";
            //主基础选择到了高温主基础的情况下
            if (paramdata.IsHighTemperatureMainBase(ltbaseInfo[0].dwBaseCode))
            {
                // Only entry 0 of the base list, taken here as the main base, decides whether the
                // CPU restrictions apply at all.
                bool bErr = false;
                // The open CPU is tested before any slot, so an RnEN open CPU fails without the
                // slot list being looked at.
                string strOpenCPUName = iIOEditor.GetOpenCpuName();

                //实时系的CPU被选择
                if (paramdata.IsRnENCPU(strOpenCPUName))
                {
                    bErr = true;
                    strErrMsg = StringResource.Instance.GetString(GXW3StringID.SID_62261);
                }
                // 未指定CPU机型、或指定CPU不是问题产品时，检查后续装载单元
                else if (ltslotInfo.Count > 1)
                {
                    // The slot scan runs only when there is more than one slot entry; with one
                    // entry or none, no slot is tested.
                    foreach (var slotInfo in ltslotInfo)
                    {
                        // Any RnEN CPU among the slots is rejected on a high-temperature main
                        // base.
                        if (slotInfo.dwUnitCode != 0 && paramdata.IsRnENCPU(slotInfo.szUnitName))
                        {
                            // A slot whose unit code is 0 is not tested for RnEN, so an empty slot
                            // cannot cause this failure.
                            bErr = true;
                            strErrMsg = StringResource.Instance.GetString(GXW3StringID.SID_62261);
                            break;
                        }
                        // 无I/O分配内置功能的情况下锁定启用高温规格
                        else if (SystemParameterStatic.GetIOPointBuiltInFunction(iIOEditor.GetOpenCpuName(), iIOEditor) > 0)
                        {
                            // This branch depends on the open CPU, not on the slot. When the open
                            // CPU has a built-in I/O point function, the check fails at the first
                            // slot that did not already fail as an RnEN CPU.
                            bErr = true;
                            strErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69032), strOpenCPUName);
                            break;
                        }
                    }
                }

                // Unlike most checks here, this method has no bShowMessage parameter, so the
                // message is always shown on failure.
                if (bErr)
                {
                    MessageBox.Show(strErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Row 1, column 1 is selected only when that cell holds a value. The grid is
                    // not focused on this path.
                    if (ParameterGrid[1, 1] != null)
                    {
                        ParameterGrid.Select(1, 1);
                    }
                    return false;
                }
            }

            // A main base that is not high-temperature passes without any CPU test.
            return true;
        }

        /// <summary>
        /// 基础设置画面的检查(硬件)
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseSlotNum(ref C1FlexGridEx ParameterGrid, ref uint uiErrorRow)
        {
            // Per row, the check collects the name in column 1, the texts in columns 3 and 4, and
            // the column-2 text that must be present when any of the others is.
            string strTmp = "";
            string strUnitName = "";
            string strBase = "";
            string strSlot = "";
            // Row 0 is the header, so the scan starts at row 1, the main base row, and covers
            // every later row.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // All texts are reset for each row, so a null cell reads as empty instead of
                // keeping the previous row's text.
                strTmp = "";
                strUnitName = "";
                strBase = "";
                strSlot = "";

                // Each cell is tested for null before ToString, so an empty cell is read as an
                // empty string.
                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitName = ParameterGrid[iRow, 1].ToString();
                }
                if (ParameterGrid[iRow, 3] != null)
                {
                    strBase = ParameterGrid[iRow, 3].ToString();
                }
                if (ParameterGrid[iRow, 4] != null)
                {
                    strSlot = ParameterGrid[iRow, 4].ToString();
                }

                // A row that has a unit, power or slot entry must also have the base cell in
                // column 2.
                if (!string.IsNullOrEmpty(strUnitName) || !string.IsNullOrEmpty(strBase) || !string.IsNullOrEmpty(strSlot))
                {
                    if (ParameterGrid[iRow, 2] != null)
                    {
                        strTmp = ParameterGrid[iRow, 2].ToString();
                    }

                    // Example: a row with text in column 1 and a null column 2 stops the scan at
                    // that row. A row that is empty in columns 1, 3 and 4 is not checked at all.
                    if (string.IsNullOrEmpty(strTmp))
                    {
                        uiErrorRow = (uint)iRow;
                        return false;
                    }
                }
            }

            // Every used row has its column-2 value.
            return true;
        }

        /// <summary>
        /// 基础设置画面的检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseUnitMountPosition(
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref C1FlexGridEx ParameterGrid,
                        ref uint uiErrorRow
            )
        {
            // The layout matches the other base checks: column 2 marks a used base row, and column
            // 1 holds the base model name, which is judged against the profile list.
            string szCellUnitName = "";
            string szBackCellUnitName = "";
            string szBase = "";

            // Scanning from row 1 makes row 1 the main base row and every later row an extension
            // base row.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                szCellUnitName = "";
                szBackCellUnitName = "";
                szBase = "";

                // Rows with no column-2 value are skipped, together with whatever name they hold.
                if (ParameterGrid[iRow, 2] != null)
                {
                    szBase = ParameterGrid[iRow, 2].ToString();
                }

                // The name is read only for rows marked as used; for other rows it stays empty.
                if (!string.IsNullOrEmpty(szBase))
                {
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        szCellUnitName = ParameterGrid[iRow, 1].ToString();
                    }

                    //基础第一行（基）
                    if (1 == iRow)
                    {
                        // Row 1 must be a basic base according to
                        // SystemParameterStatic.IsBasicBaseUnit. An empty name in a used row 1 is
                        // passed to that test as well.
                        if (!SystemParameterStatic.IsBasicBaseUnit(stProfileList, szCellUnitName))
                        {
                            uiErrorRow = (uint)iRow;
                            return false;
                        }
                    }
                    else
                    {
                        //基础行（伸・Q）
                        if (SystemParameterStatic.IsQnExtensionBaseUnit(stProfileList, szCellUnitName))
                        {
                            // For later rows only a Q-extension base is tested, and it is compared
                            // with the name in the row directly above.
                            if (ParameterGrid[iRow - 1, 1] != null)
                            {
                                szBackCellUnitName = ParameterGrid[iRow - 1, 1].ToString();
                            }

                            // Both names must be present, so a Q-extension base below an empty row
                            // passes.
                            if (!string.IsNullOrEmpty(szCellUnitName) && !string.IsNullOrEmpty(szBackCellUnitName))
                            {
                                // A Q-extension base fails when the row above holds a basic base
                                // or an extension base, as judged by the profile helpers.
                                if (SystemParameterStatic.IsBasicBaseUnit(stProfileList, szBackCellUnitName) || SystemParameterStatic.IsExtensionBaseUnit(stProfileList, szBackCellUnitName))
                                {
                                    uiErrorRow = (uint)iRow;
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            // Rows that are not Q-extension bases, and a row 1 that is a basic base, never cause a
            // failure here.
            return true;
        }

        /// <summary>
        /// 基础和单元的互相检查(硬件)
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseUnitAndCableUnit(ref C1FlexGridEx ParameterGrid, ref uint uiErrorRow)
        {
            // strCableName receives the column-1 text and strBase the column-4 text; the first
            // letters of the two are compared below.
            string strCableName = "";
            string strBase = "";
            string strTmp = "";

            // Scanning starts at row 1, the main base row, and covers every grid row.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strCableName = "";
                strBase = "";
                strTmp = "";

                if (ParameterGrid[iRow, 2] != null)
                {
                    strTmp = ParameterGrid[iRow, 2].ToString();
                }

                // Only rows whose column 2 has text are checked.
                if (!string.IsNullOrEmpty(strTmp))
                {
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        strCableName = ParameterGrid[iRow, 1].ToString();

                        // The column-4 value is read only when column 1 is non-null, so a null
                        // model cell skips the row.
                        if (ParameterGrid[iRow, 4] != null)
                        {
                            strBase = ParameterGrid[iRow, 4].ToString();
                            // Both texts are non-empty past this test, so taking their first
                            // character below cannot run out of range.
                            if (!string.IsNullOrEmpty(strCableName) && !string.IsNullOrEmpty(strBase))
                            {
                                //远程网络单元的情况下
                                if (strCableName.IndexOf("RQ") >= 0)
                                {
                                    // A column-1 text containing RQ anywhere needs a column-4 text
                                    // that starts with Q. This branch is tested before the R rule
                                    // because such names can also start with R.
                                    if ("Q" != strBase.Substring(0, 1))
                                    {
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }
                                else
                                {
                                    //对于RCPU・更串型基础网络単元
                                    if ("R" == strCableName.Substring(0, 1) && "R" != strBase.Substring(0, 1))
                                    {
                                        // A column-1 text that starts with R and does not contain
                                        // RQ needs a column-4 text that starts with R.
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }

                                    //环型网络（相生）単元情况在Q串行基础上
                                    if ("Q" == strCableName.Substring(0, 1) && "Q" != strBase.Substring(0, 1))
                                    {
                                        // A column-1 text that starts with Q needs a column-4 text
                                        // starting with Q. Texts starting with any other letter
                                        // are not checked.
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Every filled row's first letters matched their family rule.
            return true;
        }

        /// <summary>
        /// 选定単元和基础指定单元的错误检查(硬件)
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseUnitAndPowerUnit(ref C1FlexGridEx ParameterGrid, ref uint uiErrorRow)
        {
            // Base model names are compared as exact, case-sensitive strings against four fixed
            // groups, and each group has its own allowed power names.
            string strUnitName = "";
            string strMainPowerUnit = "";
            string strExPowerUnit = "";
            string strTmp = "";

            // Scanning starts at row 1, so the main base row is included.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // A row is checked when its column-2 cell is non-null. Unlike several other
                // checks, a non-null but empty column-2 value still counts.
                if (ParameterGrid[iRow, 2] != null)
                {
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        // The name and both power names are set on every checked row, either from
                        // the cells or to empty, so nothing carries over from the previous row.
                        strUnitName = ParameterGrid[iRow, 1].ToString();
                    }
                    else
                    {
                        strUnitName = "";
                    }

                    if (ParameterGrid[iRow, 3] != null)
                    {
                        // SplitPowerName splits the column-3 text into a main and an extra power
                        // name, and either part may come back empty.
                        SystemParameterStatic.SplitPowerName(ParameterGrid[iRow, 3].ToString(), ref strMainPowerUnit, ref strExPowerUnit);
                    }
                    else
                    {
                        strMainPowerUnit = "";
                        strExPowerUnit = "";
                    }

                    // A row with no base name, or with no power name at all, passes.
                    if (!string.IsNullOrEmpty(strUnitName))
                    {
                        if (!string.IsNullOrEmpty(strMainPowerUnit) || !string.IsNullOrEmpty(strExPowerUnit))
                        {
                            //选定了R后系统及以下REXBASE的时候，基础的电源单元只有R系列的情况
                            //R3□B、R5□B、R6□B、R12□B时基础的电源单元只有R系列
                            if ("R33B" == strUnitName || "R35B" == strUnitName || "R38B" == strUnitName || "R310B-HT" == strUnitName || "R312B" == strUnitName || "R65B" == strUnitName || "R68B" == strUnitName || "R610B-HT" == strUnitName || "R612B" == strUnitName)
                            {
                                // R2□P、R6□P、R▲RP系列之外选择了电源单元、额外电源单元存在
                                if (!string.IsNullOrEmpty(strMainPowerUnit))
                                {
                                    // For the first base group the main power must be one of the
                                    // nine names listed; any other main power fails the row.
                                    if (
                                        ("R61P" != strMainPowerUnit && "R62P" != strMainPowerUnit && "R63P" != strMainPowerUnit && "R63RP" != strMainPowerUnit && "R64P" != strMainPowerUnit
                                        && "R65P" != strMainPowerUnit && "R64RP" != strMainPowerUnit && "R69P" != strMainPowerUnit && "R69RP" != strMainPowerUnit))
                                    {
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }

                                // The first group takes no extra power, so any extra power name
                                // fails the row even when the main power is allowed.
                                if (!string.IsNullOrEmpty(strExPowerUnit))
                                {
                                    uiErrorRow = (uint)iRow;
                                    return false;
                                }
                            }

                            //R3□RB、R6□RBR12□B之外的基础指定的情况下，电源单元只有R系列
                            if ("R38RB-HT" == strUnitName || "R310RB" == strUnitName || 
                                "R68RB-HT" == strUnitName || "R610RB" == strUnitName || 
                                "R68WRB" == strUnitName || "R66WRB-HT" == strUnitName)
                            {
                                // The second base group accepts only power names that
                                // IsRedundantPowerName knows, for the main power and for the extra
                                // power alike.
                                if (!string.IsNullOrEmpty(strMainPowerUnit))
                                {
                                    if (!IsRedundantPowerName(strMainPowerUnit))
                                    {
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }

                                // Unlike the first group, an extra power is allowed here, as long
                                // as it is also a redundant power name.
                                if (!string.IsNullOrEmpty(strExPowerUnit))
                                {
                                    if (!IsRedundantPowerName(strExPowerUnit))
                                    {
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }
                            }

                            // RQ6□B、Q6□B、Q3B基础指定的情况下，电源单元只有Q系列
                            if ("RQ65B" == strUnitName || "RQ68B" == strUnitName || 
                                "RQ612B" == strUnitName || "Q63B" == strUnitName || 
                                "Q65B" == strUnitName || "Q68B" == strUnitName || 
                                 "Q612B" == strUnitName || "Q65BL" == strUnitName || 
                                 "Q68BL" == strUnitName )
                            {
                                // The third base group accepts eight main power names and no extra
                                // power.
                                if (!string.IsNullOrEmpty(strMainPowerUnit))
                                {
                                    if ("Q61P-A1" != strMainPowerUnit && "Q61P-A2" != strMainPowerUnit && 
                                        "Q61P" != strMainPowerUnit && "Q62P" != strMainPowerUnit && 
                                        "Q63P" != strMainPowerUnit && "Q64P" != strMainPowerUnit &&
                                        "Q64PN" != strMainPowerUnit && "Q61P-D" != strMainPowerUnit)
                                    {
                                        uiErrorRow = (uint)iRow;
                                        return false;
                                    }
                                }

                                // 额外电源单元存在
                                if (!string.IsNullOrEmpty(strExPowerUnit))
                                {
                                    // An extra power name fails the third group even when its main
                                    // power is one of the allowed eight.
                                    uiErrorRow = (uint)iRow;
                                    return false;
                                }
                            }

                            //大阪机型更串行的情况下Q55B
                            if ("Q52B" == strUnitName ||
                                "Q55B" == strUnitName ||
                                "Q55BL" == strUnitName ||
                                "Q55BLS" == strUnitName ||
                                "Q55BLS-D" == strUnitName)
                            {
                                // The fourth base group takes no separate power at all, so any
                                // main or extra power name fails the row.
                                if (!string.IsNullOrEmpty(strMainPowerUnit))
                                {
                                    uiErrorRow = (uint)iRow;
                                    return false;
                                }

                                // 额外电源单元存在
                                if (!string.IsNullOrEmpty(strExPowerUnit))
                                {
                                    uiErrorRow = (uint)iRow;
                                    return false;
                                }
                            }
                        }

                    }
                }
            }

            // The four name groups share no name, so at most one group applies to a row, and a
            // base in none of them is not limited by this check.
            return true;
        }

        /// <summary>
        /// 基础单元单体电源单元的错误检查(硬件)
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseUnit(ref C1FlexGridEx ParameterGrid, ref uint uiErrorRow)
        {
            // strUnitName holds the column-1 base model of the row being checked.
            string strUnitName = ""; //选定单元

            // Row 1, the main base, must be one of the seven listed names, and every later row
            // must not be one of them.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // Only rows whose column-2 cell is non-null are checked, and their name is set or
                // cleared on each of them.
                if (ParameterGrid[iRow, 2] != null)
                {
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        strUnitName = ParameterGrid[iRow, 1].ToString();
                    }
                    else
                    {
                        strUnitName = "";
                    }

                    // An empty name skips both the position test and the family test for that row.
                    if (!string.IsNullOrEmpty(strUnitName))
                    {
                        //基础行（緊凑型）
                        if (1 == iRow)
                        {
                            //除了R3、R3E、R3EN串行以外的单元
                            if ("R33B" != strUnitName && "R35B" != strUnitName && "R38B" != strUnitName
                                && "R38RB-HT" != strUnitName  && "R310B-HT" != strUnitName && "R310RB" != strUnitName && "R312B" != strUnitName)
                            {
                                // Example: a non-empty name in row 1 that is not one of the seven
                                // listed names fails at row 1.
                                uiErrorRow = (uint)iRow;
                                return false;
                            }
                        }
                        else
                        {
                            //基础行（緊凑型除外）
                            //指定了R3、R3E、R3EN串行的基础的情况下
                            if ("R33B" == strUnitName || "R35B" == strUnitName || "R38B" == strUnitName 
                                || "R38RB-HT" == strUnitName || "R310B-HT" == strUnitName || "R310RB" == strUnitName || "R312B" == strUnitName)
                            {
                                // The seven names that row 1 requires are rejected in every later
                                // row, so they can appear only as the main base.
                                uiErrorRow = (uint)iRow;
                                return false;
                            }
                        }

                        //可以允许的基础行和处理
                        string strBackCellUnitName = "";
                        // The next base row must be in the same family. RQ must be followed by Q,
                        // an R name by R, and a Q name by Q. The next row is reported.
                        if (iRow < (ParameterGrid.Rows.Count - 1))
                        {
                            // The last grid row has no next row, so its family is not compared.
                            if (ParameterGrid[iRow + 1, 1] != null)
                            {
                                strBackCellUnitName = ParameterGrid[iRow + 1, 1].ToString();
                            }
                            else
                            {
                                strBackCellUnitName = "";
                            }

                            // An empty next row is not compared. A gap is left to
                            // CheckBaseEmptyUnit, which runs after this check in the chain.
                            if (!string.IsNullOrEmpty(strBackCellUnitName))
                            {
                                //对于远程网络单元
                                if (strUnitName.IndexOf("RQ") == 0)
                                {
                                    // Names starting with RQ are tested first because they also
                                    // start with R and would otherwise fall under the R rule.
                                    if (strBackCellUnitName.IndexOf("Q") != 0)
                                    {
                                        uiErrorRow = (uint)(iRow + 1);
                                        return false;
                                    }
                                }
                                else
                                {
                                    //對於RCPU・更串形的基礎網絡单元
                                    if (strUnitName.IndexOf("R") == 0)
                                    {
                                        // An R name that does not start with RQ must be followed
                                        // by a name starting with R.
                                        if (strBackCellUnitName.IndexOf("R") != 0)
                                        {
                                            uiErrorRow = (uint)(iRow + 1);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // 環形網絡（相生）单元情况在Q串行基础上
                                        if (strUnitName.IndexOf("Q") == 0)
                                        {
                                            // A Q name must be followed by another Q name. Names
                                            // starting with other letters have no rule for the
                                            // next row.
                                            if (strBackCellUnitName.IndexOf("Q") != 0)
                                            {
                                                uiErrorRow = (uint)(iRow + 1);
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }

            // Every used base row is in an allowed position, and its next base, if any, is in the
            // same family.
            return true;
        }

        /// <summary>
        /// 选定空行中是否有空行
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckBaseEmptyUnit(ref C1FlexGridEx ParameterGrid, ref uint uiErrorRow)
        {
            // iTmpRow holds the last filled row seen so far; 0 means none has been seen yet.
            int iTmpRow = 0;
            //检查亦不可能追加
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // Filled base rows must start at row 1 and run without gaps. The row before a gap
                // is reported.
                if (ParameterGrid[iRow, 2] != null && "" != ParameterGrid[iRow, 2].ToString())
                {
                    // A cell whose text is empty counts as unfilled, the same as a null cell.
                    if (iTmpRow == 0)
                    {
                        //全空白在開头的时候
                        if (1 < iRow)
                        {
                            // Example: row 1 empty and row 2 filled fails at row 2.
                            uiErrorRow = (uint)iRow;
                            return false;
                        }
                    }
                    else
                    {
                        // Example: filled rows 1, 2 and 4 give a difference of 2 at row 4, so row
                        // 2 is reported.
                        if (1 < (iRow - iTmpRow))
                        {
                            uiErrorRow = (uint)iTmpRow;
                            return false;
                        }
                    }
                    // Each filled row becomes the reference for the next gap test.
                    iTmpRow = iRow;
                }
            }
            // An all-empty grid passes, since no filled row is ever found.
            return true;
        }

        /// <summary>
        /// 基础变更时的自身CPU位置及槽位数检查
        /// </summary>
        /// <param name="wDispAfterGroupID">变更后表示画面ID</param>
        /// <param name="lpcBaseDataBefore">变更前基础数据</param>
        /// <param name="lpcBaseDataNow">当前基础数据</param>
        /// <param name="uiErrorCode">Error code</param>
        /// <param name="bShowMessage">显示消息</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckUnmountUnit(
                        ushort wDispAfterGroupID,
                        ref IOAssignmentBaseData lpcBaseDataBefore,
                        ref IOAssignmentBaseData lpcBaseDataNow,
                        ref uint uiErrorCode,
                        bool bShowMessage,
                        ref C1FlexGridEx ParameterGrid)
        {
            // The method compares base data before and after a base change. First it checks that
            // the own CPU still fits in the main base. Then, unless the new screen is group 2, it
            // checks that the base count and every base's slot count are unchanged.
            List<ST_PARAM_BASEINFO> stBaseBefore = new List<ST_PARAM_BASEINFO>();
            List<ST_PARAM_BASEINFO> stBaseNow = new List<ST_PARAM_BASEINFO>();
            List<ST_PARAM_SLOTINFO> stSlot = new List<ST_PARAM_SLOTINFO>();
            int iIndex = 0;

            // uiErrorCode is reset so that it ends as SUCCESS, ERROR_OWNCPU_NOTHING or
            // ERROR_IOASSIGNMENT_CONFIRM.
            uiErrorCode = SUCCESS;
            // The slot list is taken from the new base data, which is where the own CPU must still
            // fit.
            lpcBaseDataNow.GetSlotList(ref stSlot);
            // With no slots there is no own CPU to place and nothing to reconfirm.
            if (stSlot.Count == 0)
            {
                return true;
            }

            // 自身CPU的槽位是否在主基础的槽位数以内
            for (iIndex = 0; iIndex < stSlot.Count; iIndex++)
            {
                // The first slot flagged as own CPU stops the search, so a second flagged slot is
                // not considered.
                if (stSlot[iIndex].bOwnCpu)
                {
                    break;
                }
            }

            // With no row flagged as own CPU, the first slot is used.
            if (iIndex == stSlot.Count)
            {
                iIndex = 0;
            }

            // The last slot of the own CPU is its first slot plus its occupation minus 1. Slot 0
            // with 2 slots ends at slot 1.
            uint uiOwnCpuLastSlot = stSlot[iIndex].dwSlotNo + stSlot[iIndex].dwOccupationSlotNum - 1;
            // The new base list is read here, and the loop below runs over GetSize entries of it.
            lpcBaseDataNow.GetParameterAllData(ref stBaseNow);
            for (int iBase = 0; iBase < lpcBaseDataNow.GetSize(); iBase++)
            {
                // The main base, base 0, must still have at least as many slots as the own CPU
                // reaches.
                if (stBaseNow[iBase].dwBaseNo == 0 && stBaseNow[iBase].dwSlotNum < uiOwnCpuLastSlot)
                {
                    // Example: an own CPU at slot 3 that occupies 2 slots ends at slot 4, so a
                    // main base with 3 slots fails and one with 4 passes.
                    uiErrorCode = ERROR_OWNCPU_NOTHING;
                    break;
                }
            }

            // When the CPU position fails, the count and slot comparisons are not run.
            if (ERROR_OWNCPU_NOTHING == uiErrorCode)
            {
                // Here bShowMessage also controls the cell selection; without messages the grid is
                // not touched.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62181), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select(1, 2);
                    ParameterGrid.Focus();
                }
                return false;
            }

            // Group 2 needs only the CPU position check, so the count and size comparisons are
            // skipped.
            if (2 == wDispAfterGroupID)
            {
                return true;
            }

            // 基础数量的比较
            if (uiErrorCode == SUCCESS && lpcBaseDataBefore.GetSize() != lpcBaseDataNow.GetSize())
            {
                // A change in the number of bases alone is enough to require the I/O assignment to
                // be confirmed again.
                uiErrorCode = ERROR_IOASSIGNMENT_CONFIRM;
            }

            // 各基础槽位数的比较
            if (uiErrorCode == SUCCESS)
            {
                // Both lists are read only when the counts match, so the loop compares bases with
                // the same index on each side.
                lpcBaseDataBefore.GetParameterAllData(ref stBaseBefore);
                lpcBaseDataNow.GetParameterAllData(ref stBaseNow);
                // This compares the slot count of each base before and after. Any difference needs
                // the I/O assignment to be confirmed again.
                for (iIndex = 0; iIndex < lpcBaseDataNow.GetSize(); iIndex++)
                {
                    // Example: base 1 going from 5 to 8 slots gives ERROR_IOASSIGNMENT_CONFIRM
                    // even if nothing is mounted on it.
                    if (stBaseBefore[iIndex].dwSlotNum != stBaseNow[iIndex].dwSlotNum)
                    {
                        uiErrorCode = ERROR_IOASSIGNMENT_CONFIRM;
                        break;
                    }
                }
            }

            if (ERROR_IOASSIGNMENT_CONFIRM == uiErrorCode)
            {
                if (bShowMessage)
                {
                    // The reconfirmation message does not move the grid selection.
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62177), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
                return false;
            }

            // The base count and every slot count are unchanged, and the own CPU still fits.
            return true;
        }

        /// <summary>
        /// SIL2单元在无基础设置时的搭载检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool IOAssignCheckSIL2Unit(IOAssignmentEditorControl iIOEditor, C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stErrorInfo)
        {
            // One ServiceProvider supplies both the hardware-info service for the support query
            // and the parameter-data service for the unit lookup.
            ServiceProvider serviceProvider = new ServiceProvider();
            IHWInfoProvider iHwProvider;
            serviceProvider.ProvideService<IHWInfoProvider>(out iHwProvider);

            // The query is made with fixed arguments, and its result alone decides whether the
            // rest of the check runs.
            int iSupport = iHwProvider.GetSupportInfo(1UL, 10801UL);
            // The check runs only when the hardware support query returns 1.
            if (1 != iSupport)
            {
                return true;
            }

            // The parameter-data service is obtained only after the support query has enabled the
            // check.
            IParameterData paramdata;
            serviceProvider.ProvideService<IParameterData>(out paramdata);

            // The base list comes from the editor's stored data, not from the grid.
            List<ST_PARAM_BASEINFO> ltbaseInfo = new List<ST_PARAM_BASEINFO>();
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref ltbaseInfo);

            // 有基础设置的情况下不检查
            if (ltbaseInfo.Count != 0)
            {
                return true;
            }

            // strUnitName is not reset for each row, so a row whose name cell is null is looked up
            // again under the previous row's name.
            string strUnitName = "";
            // Rows before 3 are headers and are not searched for SIL2 units.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitName = ParameterGrid[iRow, 1].ToString();
                }

                // A new profile struct is created for each row before GetUnitInfoFromProfile fills
                // it.
                ST_UNIT_NAME stProfile = new ST_UNIT_NAME();
                iIOEditor.GetUnitInfoFromProfile(strUnitName, ref stProfile);

                // Any result other than -1 from GetSIL2UnitIdentifyInfo is taken as a SIL2 unit,
                // and the scan stops at that row.
                if (-1 != paramdata.GetSIL2UnitIdentifyInfo(stProfile.uiCode))
                {
                    // Only the row and column go into stErrorInfo. CheckIOSettingMain selects them
                    // and supplies its own fixed text.
                    stErrorInfo.uiRow = (uint)iRow;
                    stErrorInfo.uiCol = 1;
                    return false;
                }
            }

            // No base is set and no row holds a SIL2 unit, or the support query did not enable the
            // check.
            return true;
        }

        /// <summary>
        /// 扩展基础单元是否可以使用的检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <param name="llElementID">元素ID</param>
        /// <param name="uiUnusableExBaseFlag">不可使用的原因</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckUsableExBaseUnit(ref C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ref uint uiErrorRow, ulong llElementID, out uint uiUnusableExBaseFlag)
        {
            // The out flag is set first, so every return path leaves it defined, including the
            // failed connection below.
            uiUnusableExBaseFlag = 0;
            // ParameterDataAccessor must be connected to the element given by llElementID before
            // any flag can be read.
            ParameterDataAccessor aParameterDataAccessor = new ParameterDataAccessor();
            // A failed connection returns false with flag 0, and CheckBaseSettingMain then selects
            // the row without showing a message.
            if (!aParameterDataAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            // ltbaseInfo comes from the editor's stored base data and is indexed below by grid row
            // minus 1.
            List<ST_PARAM_BASEINFO> ltbaseInfo = new List<ST_PARAM_BASEINFO>();
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref ltbaseInfo);

            IParameterData paramdata;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IParameterData>(out paramdata);

            ST_PARAM_CPU_INFO stCpuInfo = null;
            // The project's PC type and execution mode are read once through an EntityProvider
            // that the using block disposes.
            using (EntityProvider anEntityProvider = new EntityProvider())
            {
                IElement aRoot = anEntityProvider.FindRoot("Project") as IElement;
                IProject aProject = aRoot.FindFirstDescendant(Project.Types.Project) as IProject;
                stCpuInfo = new ST_PARAM_CPU_INFO(aProject.PCType, aProject.ExecMode);
            }

            // The scan starts at row 2, so the main base in row 1 is left to
            // CheckUsableMainBaseUnit.
            for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // Only rows with text in column 2 are treated as base rows; other rows are skipped
                // without reading a flag.
                if (ParameterGrid[iRow, 2] != null && !string.IsNullOrEmpty(ParameterGrid[iRow, 2].ToString()))
                {
                    // The name is reset for each row, so a null name cell is looked up as an empty
                    // name.
                    string strUnitName = "";
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        strUnitName = ParameterGrid[iRow, 1].ToString();
                    }

                    // A failed flag lookup fails the check without any message.
                    if (!aParameterDataAccessor.GetUnusableExBaseFlag(strUnitName, out uiUnusableExBaseFlag))
                    {
                        return false;
                    }

                    // 冗余模式的RnPCPU的情况下，扩展基础1只能使用冗余扩展基础
                    if (ST_PARAM_CPU_INFO.ExecMode.Redundant.Equals(stCpuInfo.iExecMode) && paramdata.IsRnPCPU((uint)stCpuInfo.iCpuType))
                    {
                        // ltbaseInfo is indexed by grid row minus 1, because grid row 1 holds base
                        // 0.
                        if (1 == ltbaseInfo[iRow - 1].dwBaseNo)
                        {
                            // Flag 2 is produced only when the lookup returned 0, the base code is
                            // not a redundant extension base, and the row names a base.
                            if (uiUnusableExBaseFlag == 0 && !paramdata.IsRedundantExBase(ltbaseInfo[iRow - 1].dwBaseCode) && !string.IsNullOrEmpty(strUnitName))
                            {
                                // In redundant mode with an RnPCPU, extension base 1 must be a
                                // redundant extension base. Flag 2 reports one that is not.
                                uiUnusableExBaseFlag = 2;
                            }
                        }
                        else if (2 == uiUnusableExBaseFlag)
                        {
                            // On bases other than extension base 1, a flag 2 from the lookup
                            // becomes 4, which CheckBaseSettingMain maps to its own text.
                            uiUnusableExBaseFlag = 4;
                        }
                    }

                    // 5、6在其他检查中处理
                    if (5 == uiUnusableExBaseFlag || 6 == uiUnusableExBaseFlag)
                    {
                        uiUnusableExBaseFlag = 0;
                    }

                    // Example: extension base 2 in row 3 with flag 3 returns false with row 3 and
                    // flag 3, and the caller shows the flag-3 text naming the open CPU.
                    if (uiUnusableExBaseFlag != 0)
                    {
                        uiErrorRow = (uint)iRow;
                        return false;
                    }
                }
            }

            // No base row from row 2 on carried a flag that is reported here.
            return true;
        }

        /// <summary>
        /// 冗余扩展基础和其他扩展基础的共存检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="uiErrorRow">Error row</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckCoexistenceExBaseUnit(IOAssignmentEditorControl iIOEditor, ref uint uiErrorRow)
        {
            // The base list is read from the editor's stored data rather than from the grid.
            List<ST_PARAM_BASEINFO> ltbaseInfo = new List<ST_PARAM_BASEINFO>();
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref ltbaseInfo);

            IParameterData paramdata;
            ServiceProvider serviceProvider = new ServiceProvider();
            // IParameterData decides from each base code whether that base is a redundant
            // extension base.
            serviceProvider.ProvideService<IParameterData>(out paramdata);

            // 从扩展基础2开始检查
            int iLastIndex = ltbaseInfo.Count - 1;
            // Checking begins at extension base 2, index 2. With fewer than three bases there is
            // nothing to mix.
            if (iLastIndex < 2)
            {
                return true;
            }

            // Both flags build up over the whole scan, so a mix is found between any two bases
            // from index 2 on, not only neighbouring ones.
            bool bRedundantExBase = false;
            bool bOtherExBase = false;
            for (int iIndex = 2; iIndex <= iLastIndex; iIndex++)
            {
                // Entries with no base name are skipped and count as neither kind.
                if (!string.IsNullOrEmpty(ltbaseInfo[iIndex].szBaseName))
                {
                    if (paramdata.IsRedundantExBase(ltbaseInfo[iIndex].dwBaseCode))
                    {
                        bRedundantExBase = true;
                    }
                    else
                    {
                        bOtherExBase = true;
                    }

                    // Redundant and other extension bases may not both appear from base 2 onward.
                    // The first row that creates the mix is reported.
                    if (bRedundantExBase && bOtherExBase)
                    {
                        // Example: index 2 redundant, index 3 without a name and index 4 not
                        // redundant fails with 4.
                        uiErrorRow = (uint)iIndex;
                        return false;
                    }
                }
            }

            // From index 2 on, all named bases are of one kind.
            return true;
        }

        /// <summary>
        /// 检查I/O设置画面
        /// </summary>
        /// <param name="wDispGroupID">表示画面ID</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiEmptySlotNum">空白点数指定值</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="stProfileInfo">Profile信息</param>
        /// <param name="uiErrorCode">Error code</param>
        /// <param name="bShowMessage">显示消息</param>
        /// <param name="bCanSetMultiCpu">表示是否可以设置多CPU。表示可以</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckIOSettingMain(ushort wDispGroupID,
                                            IOAssignmentViewSettingDialog lpIViewDialog,
                                            ref C1FlexGridEx ParameterGrid,
                                            uint uiEmptySlotNum,
                                            IOAssignmentEditorControl iIOEditor,
                                            List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                                            ref uint uiErrorCode,
                                            bool bShowMessage,
                                            bool bCanSetMultiCpu)
        {
            // strBuffer holds the hex text of a suggested XY head, and strIOPoint the hex text of
            // the per-CPU maximum used in the total-over message.
            string strBuffer = "";
            string strErrMsg = "";
            string strIOPoint = "";
            // One error struct is shared by every check below. Each check fills the row and column
            // it reports, and some also fill the message text.
            ST_ERROR_INFO stError = new ST_ERROR_INFO();

            // The maximum is shown as hex in the total-points message, for example 1000 for
            // 0x1000.
            strIOPoint = SystemParameterStatic.GetIOMax().ToString("X");

            // The CPU count limit is checked first, and when it fails its message text is already
            // in stError.
            if (!IOAssignCheckCpuUnitMaxCount(iIOEditor, ParameterGrid, ref stError))
            {
                if (bShowMessage)
                {
                    MessageBox.Show(stError.szErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }

                // The code is set even without a message, so a silent caller still learns which
                // check failed.
                uiErrorCode = ERROR_IOASSIGNMENT_CPU_UNIT_OVER_MAX_COUNT;
                return false;
            }

            // On a multi-CPU XY mismatch, answering Yes resets the CPU XY numbers and returns
            // SUCCESS_PAUSE. The method still returns false so the caller checks again.
            uiErrorCode = IOMultiCpuXYCheck(iIOEditor, ref ParameterGrid, ref stError);
            if (uiErrorCode != SUCCESS)
            {
                if (bShowMessage)
                {
                    // With No, uiErrorCode stays ERROR_MULTICPU_XY. Either answer selects the XY
                    // cell that broke the CPU numbering.
                    DialogResult dlgresult = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62194), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    if (DialogResult.Yes == dlgresult)
                    {
                        // ResetMultiCpuXYNo does the reset through an IOSlotGridController built
                        // for the editor.
                        ResetMultiCpuXYNo(iIOEditor, ref ParameterGrid);
                        uiErrorCode = SUCCESS_PAUSE;
                    }

                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }

                // Without messages nothing is reset, and ERROR_MULTICPU_XY is returned.
                return false;
            }

            // When bCanSetMultiCpu is true, this check returns SUCCESS without reading the grid.
            uiErrorCode = CheckMultiCpuSetError(ref ParameterGrid, iIOEditor, ref stError, bCanSetMultiCpu);
            if (uiErrorCode != SUCCESS)
            {
                if (bShowMessage)
                {
                    string szerrmsg = string.Empty;
                    // CheckMultiCpuSetError returns only these two codes besides SUCCESS, so one
                    // of the two texts is always chosen.
                    switch (uiErrorCode)
                    {
                        case ERROR_MULTICPU_SET:
                            szerrmsg = StringResource.Instance.GetString(GXW3StringID.SID_69100);
                            break;
                        case ERROR_M2G_SLOT_MULTICPU_UNSUPPORTED:
                            szerrmsg = StringResource.Instance.GetString(GXW3StringID.SID_69034);
                            break;
                        default :break;
                    }
                    MessageBox.Show(szerrmsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();

                }

                return false;
            }

            // 是否使用单元的检查，留有一个空槽位、且入力点进入0的情况下全部单元使用
            uiErrorCode = IOAssignCheckUnsupportedCPU(ParameterGrid, iIOEditor, ref stError);
            // IOAssignCheckUnsupportedCPU fails when the open CPU has no built-in I/O point
            // function but some row names a unit that has one.
            if (uiErrorCode != 0)
            {
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_69033), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                return false;
            }

            // 使用M2GCPU的情况下，以Q系列单元的使用开始的检查。
            uiErrorCode = IOAssignCheckQSeriesUnit(ParameterGrid, iIOEditor, stProfileList, ref stError);
            // This check scans only when the open CPU has a built-in I/O point function, the
            // opposite case to the previous check. For a given open CPU at most one of the two can
            // fail.
            if (uiErrorCode != 0)
            {
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_69035), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }

                return false;
            }

            //I/O设置画面check confirm
            bool bIsExistMain = false;
            // The base data decides how far IOAssignCheck compares rows: up to the last unit, or
            // up to the end of the slot range.
            List<ST_PARAM_BASEINFO> stBase = new List<ST_PARAM_BASEINFO>();
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref stBase);

            // A base counts as present only if some base has at least one slot. This choice sets
            // where IOAssignCheck stops.
            if (0 < stBase.Count)
            {
                // One base with a non-zero slot count is enough, and the loop stops there.
                foreach (ST_PARAM_BASEINFO pInfo in stBase)
                {
                    if (0 < pInfo.dwSlotNum)
                    {
                        bIsExistMain = true;
                        break;
                    }
                }
            }

            // Both rows are filled by IOAssignCheck and reused by SetAutoDefaultHeadXY if the user
            // accepts renumbering below.
            int iCPUEndRow = 0;
            int iEndUnitLine = 0;
            // bIsExistMain is passed as the bSlotNumSetting argument.
            uiErrorCode = IOAssignCheck(ref ParameterGrid, ref stError, uiEmptySlotNum, bIsExistMain, iIOEditor, ref iCPUEndRow, ref iEndUnitLine);

            // Without messages, any error code returns at once, so no auto-correction prompt can
            // change the grid.
            if ((uiErrorCode != 0) && (bShowMessage == false))
            {
                return false;
            }

            // Every code IOAssignCheck can return has a case here, and three of them can change
            // the grid after a Yes answer.
            switch (uiErrorCode)
            {
                case ERROR_XY_RANGE_OVER:
                    // uiVal holds the suggested maximum head from IOAssignCheck. It is shown as at
                    // least four hex digits, so 4080 appears as 0FF0.
                    strBuffer = Convert.ToString((Int64)(stError.uiVal), 16).PadLeft(4, '0');
                    // Answering Yes writes the suggested maximum head into the cell and turns the
                    // result into SUCCESS_PAUSE.
                    if (DialogResult.Yes == MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62006), strBuffer.ToUpper(GXW3CultureInfo.CurrentCulture), strBuffer.ToUpper(GXW3CultureInfo.CurrentCulture)), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                    {
                        // The cell gets the upper-case hex text and the code becomes
                        // SUCCESS_PAUSE. That code is not 0, so false is still returned below and
                        // the caller checks again.
                        ParameterGrid[(int)stError.uiRow, (int)stError.uiCol] = strBuffer.ToUpper(GXW3CultureInfo.CurrentCulture);    // 支持小写字母
                        uiErrorCode = SUCCESS_PAUSE;
                    }
                    // The XY cell is selected whether or not the user accepted the suggestion.
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                    break;

                case ERROR_XY_BIND_OVER:
                    // The suggested head is the entered value rounded up to the next 16-point
                    // boundary by GetMarume.
                    strBuffer = Convert.ToString((Int64)GetMarume(stError.uiMax, stError.uiMin, stError.uiVal, POINT_16), 16).PadLeft(4, '0');
                    // Example: an entered head of 0x0125 gives the suggestion 0x0130, the next
                    // multiple of 16.
                    if (DialogResult.Yes == MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62007), strBuffer.ToUpper(GXW3CultureInfo.CurrentCulture)), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                    {
                        // As in the range case, accepting writes the suggestion into the cell and
                        // sets SUCCESS_PAUSE.
                        ParameterGrid[(int)stError.uiRow, (int)stError.uiCol] = strBuffer.ToUpper(GXW3CultureInfo.CurrentCulture);   // 支持小写字母
                        uiErrorCode = SUCCESS_PAUSE;
                    }
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                    break;

                case ERROR_XY_DUPLICATION:
                    // Only group 2 offers to renumber every head automatically. Other groups just
                    // report the duplicate.
                    if (2 == wDispGroupID)
                    {
                        // Yes renumbers every head from row 3 to the last unit and then breaks
                        // before the selection. The code stays ERROR_XY_DUPLICATION, so false is
                        // still returned.
                        if (DialogResult.Yes == MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62008), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1))
                        {
                            // iCPUEndRow and iEndUnitLine are the outputs of the IOAssignCheck
                            // call above.
                            SetAutoDefaultHeadXY(ref ParameterGrid, iCPUEndRow, iEndUnitLine, uiEmptySlotNum);
                            break;
                        }
                    }
                    else
                    {
                        // Groups other than 2 only report the duplicate. A No answer in group 2
                        // also reaches the selection below.
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62180), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                    break;

                case ERROR_IOPOINT_TOTAL_OVER:
                    // The total-over cell is in column 3, the point count of the row where the
                    // running total first passed the maximum.
                    MessageBox.Show(String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62009), strIOPoint.ToUpper(GXW3CultureInfo.CurrentCulture)), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                    break;

                case ERROR_XY_NONE:
                    // ERROR_XY_NONE points at the XY cell of a named row whose XY head is blank.
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62220), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                    break;
            }

            // Any non-zero code, including SUCCESS_PAUSE, ends the chain here.
            if (uiErrorCode != 0)
            {
                return false;
            }

            // The CPU position is checked only after the XY layout has passed.
            uiErrorCode = IOAssignCheckCPUSlot(ref ParameterGrid, ref stError);
            // Without messages a failure returns at once, and no cell is selected.
            if ((uiErrorCode != 0) && (bShowMessage == false))
            {
                return false;
            }

            if (uiErrorCode != 0)
            {
                // The reported row holds a CPU model placed in a numbered slot above a CPU-slot
                // row.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62012), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                ParameterGrid.Focus();
                return false;
            }

            //2槽位の占有単元末尾のXY号码の跨接
            uiErrorCode = IO2SlotOverEmptySlotXYCheck(ref ParameterGrid, iIOEditor, ref stError);
            // As with the CPU slot check, a failure without messages returns before any selection.
            if ((uiErrorCode != 0) && (bShowMessage == false))
            {
                return false;
            }
            if (uiErrorCode != 0)
            {
                // The reported row is the one above the multi-slot unit, whose head plus points
                // did not reach that unit's head.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62197), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                ParameterGrid.Focus();
                return false;
            }

            //主CPU指定错误检查
            uiErrorCode = IOMasterCpuCheck(ref ParameterGrid, iIOEditor, ref stError);
            // The master CPU check runs only when the editor has master CPU setting enabled;
            // otherwise it returns SUCCESS.
            if ((uiErrorCode != 0) && (bShowMessage == false))
            {
                return false;
            }

            if (uiErrorCode != 0)
            {
                // The reported cell is the master CPU cell in column 5.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62219), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                ParameterGrid.Focus();
                return false;
            }

            // 选定单元派生系统・其他派生系统的错误检查
            if (!IOAssignCheckPairUnit(lpIViewDialog, ParameterGrid, stProfileList, ref stError))
            {
                // The pair checks build their own message text, and it is shown as it is.
                if (bShowMessage)
                {
                    MessageBox.Show(stError.szErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }

                // The pair checks return bool, so a fixed code is set here for the caller.
                uiErrorCode = ERROR_IOASSIGNMENT_PAIR_CHECK_ERROR;
                return false;
            }

            // 有无高温规格的对应差异强制覆盖
            if (!IOAssignCheckMountedExUnitOnExBase(lpIViewDialog, ParameterGrid, ref stError))
            {
                // This check is skipped in auto base mode. Otherwise it rejects units that
                // IsExtUnitOfMultiSlotCpu accepts once a base row has appeared in the grid.
                if (bShowMessage)
                {
                    MessageBox.Show(stError.szErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                uiErrorCode = ERROR_EXUNIT_ON_EXBASE;
                return false;
            }

            // 搭载了禁用單元時
            if (!IOAssignCheckDisabledUnitOnMultiCpu(lpIViewDialog, ParameterGrid, stProfileList, ref stError))
            {
                // This check counts CPU rows and fails when there is more than one CPU and a
                // single-CPU-only unit is mounted.
                if (bShowMessage)
                {
                    MessageBox.Show(stError.szErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                uiErrorCode = ERROR_IOASSIGNMENT_DISABLED_UNIT_ON_MULTI_CPU_ERROR;
                return false;
            }

            // SIL2单元在系列统一基础上不能挂载
            if (!IOAssignCheckSIL2Unit(iIOEditor, ParameterGrid, ref stError))
            {
                // The SIL2 check returns only a row and column, so the text is chosen here.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62310), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                uiErrorCode = ERROR_SIL2UNIT_BASE_EMPTY;
                return false;
            }

            // 可以共存MELSECNET/H单元
            if (!IOAssignCheckCoexistenceUnit(ParameterGrid, ref stError))
            {
                // The coexistence check also gives only a row and column: the master CPU cell of
                // the later unit of the pair.
                if (bShowMessage)
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_69015), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                uiErrorCode = ERROR_COEXISTENCE_MNETHUNIT;
                return false;
            }

            // CC-IE Nexus单元搭载数量检查
            if(!CheckNetworkUnitMaxCount(ParameterGrid, ref stError))
            {
                // The network count check prepares its own message from the limit settings.
                if(bShowMessage)
                {
                    MessageBox.Show(stError.szErrMsg, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select((int)stError.uiRow, (int)stError.uiCol);
                    ParameterGrid.Focus();
                }
                // No code is assigned on this path, so uiErrorCode still holds the SUCCESS left by
                // the master CPU check, and callers must go by the false return.
                return false;
            }

            // Every check passed and uiErrorCode is SUCCESS.
            return true;
        }

        /// <summary>
        /// 在I/O的设置中，各槽位单元小计自动名占设置
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <param name="iCPUEndRow">CPU槽位最后一行の行</param>
        /// <param name="iEndUnitLine">跳过空槽位的最后一个单位行</param>
        /// <param name="uiEmptySlotNum">空槽位点数</param>
        public static void SetAutoDefaultHeadXY(
            ref C1FlexGridEx ParameterGrid,
            int iCPUEndRow,
            int iEndUnitLine,
            uint uiEmptySlotNum)
        {
            // uiXY is the head of the previous counted row and uiDefault its point count; their
            // sum gives the next head.
            uint uiXY = 0;
            uint uiDefault = 0;

            // Heads are recomputed from row 3 through the last unit row, packing units one after
            // another.
            for (int iRow = 3; iRow <= iEndUnitLine; iRow++)
            {
                // Group rows are skipped and do not move the running head.
                if (ParameterGrid.Rows[iRow].IsNode)
                {
                    continue;
                }

                // uiWork is the head computed for this row, uiCellIONum its point count, and bPass
                // marks a blank row whose XY cell is cleared.
                uint uiWork = 0;        //小计
                uint uiCellIONum = 0;   //x/y点数
                bool bPass = false;     //跳过标志

                string strUnitName = "";
                string strIONum = "";
                string strXYNo = "";

                // Column 1 holds the model name, and column 0 the slot text that tells CPU rows
                // apart.
                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitName = ParameterGrid[iRow, 1].ToString();
                }

                string strSlotNo_StringData = "";
                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNo_StringData = ParameterGrid[iRow, 0].ToString();
                }

                // CPU rows keep their fixed heads and are not renumbered, unless the unit has a
                // built-in zero-occupation slot.
                if ((SystemParameterStatic.CPU_SLOT == strSlotNo_StringData) && (false == SystemParameterStatic.IsBuiltInOccupationSlotUnit(strUnitName)))
                {
                        //跳过主CPU并自动指定
                        continue;
                }

                //跳过跨越主CPU和自动指定的头部
                if (false == ((iCPUEndRow <= iRow) || (false == string.IsNullOrEmpty(strUnitName))))
                {
                    // Before iCPUEndRow, rows without a name are skipped; from iCPUEndRow on,
                    // every row is renumbered.
                    continue;
                }

                //ボックス系グリッド情報
                if (ParameterGrid[iRow, 3] != null)
                {
                    // Column 3 holds the point count and column 4 the XY head.
                    strIONum = ParameterGrid[iRow, 3].ToString();
                }

                if (ParameterGrid[iRow, 4] != null)
                {
                    strXYNo = ParameterGrid[iRow, 4].ToString();
                }

                // A fully blank row takes up the empty-slot size, but its XY cell is cleared
                // instead of written.
                if (string.IsNullOrEmpty(strUnitName) && string.IsNullOrEmpty(strIONum) && string.IsNullOrEmpty(strXYNo))
                {
                    // Example: a blank row with an empty-slot size of 16 takes 16 points.
                    uiCellIONum = uiEmptySlotNum;
                    bPass = true;
                }
                else if (string.IsNullOrEmpty(strIONum))
                {
                    // A unit with a blank point count is assumed to use 16 points.
                    uiCellIONum = 16;
                }
                else
                {
                    // The point text goes through the empty-slot combo conversion, as in the other
                    // point reads in this class.
                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, strIONum, ref uiCellIONum);
                }

                //前单元总和
                uiWork = uiXY + uiDefault;

                // This stops before writing a head whose range would pass the per-CPU maximum.
                // Rows already written keep their new values.
                if (uiWork + uiCellIONum > SystemParameterStatic.GetIOMax())
                {
                    // Example: with a maximum of 0x1000, a head of 0x0FF0 with 32 points reaches
                    // 0x1010 and stops here.
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62311), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    ParameterGrid.Select(iRow, 4);
                    ParameterGrid.Focus();
                    return;
                }

                if (false == bPass)
                {
                    // The head is turned into hex text and passed to GetHexStringData with width 4
                    // before being written.
                    string strHex = Convert.ToString((Int64)uiWork, 16);
                    ParameterGrid[iRow, 4] = SystemParameterStatic.GetHexStringData(strHex, 4);
                }
                else
                {
                    // A blank row gets an empty XY cell, while the running head still moves past
                    // it.
                    ParameterGrid[iRow, 4] = "";
                }

                // Example: a unit at 0x0000 with 32 points, then a blank row with an empty-slot
                // size of 16, gives the next unit 0x0030.
                uiDefault = uiCellIONum;
                uiXY = uiWork;
            }
        } //SetAutoDefaultHeadXY

        /// <summary>
        /// 多CPU使用本数的检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <returns>成功：SUCCESS 失败：ERROR_MULTICPU_NUM</returns>
        public static uint IOMultiCpuCheck(ref C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stError)
        {
            // Counts CPU-slot rows downward from row 3 and reports the first row that makes the
            // count reach 4.
            uint uiCpuNum = 0;
            string strSlotNo = "";

            // Rows before 3 are header rows.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strSlotNo = "";
                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNo = ParameterGrid[iRow, 0].ToString();
                }

                // A row counts when its column-0 text equals the CPU-slot text, whatever name it
                // holds.
                if (SystemParameterStatic.CPU_SLOT == strSlotNo)
                {
                   uiCpuNum++;
                    // The fourth CPU-slot row is rejected, so at most three CPU rows are allowed
                    // here.
                    if (4 <= uiCpuNum)
                    {
                        // Column 1 of the fourth CPU row is reported.
                        stError.uiCol = 1;
                        stError.uiRow = (uint)iRow;
                        return ERROR_MULTICPU_NUM;
                    }
                }        
            }

            // The grid has three CPU rows or fewer.
            return SUCCESS;
        }

        /// <summary>
        /// With bCanSetMultiCpu false, the method looks from row 3 for the first row whose name is
        /// a main-slot unit and whose slot text is the CPU slot, and reports column 1 of that row.
        /// With true it returns SUCCESS at once.
        /// </summary>
        public static uint CheckMultiCpuSetError(ref C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ref ST_ERROR_INFO stError, bool bCanSetMultiCpu)
        {
            // 不能设置多CPU的情况下
            if (!bCanSetMultiCpu)
            {
                string strSlotNo = "";
                for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
                {
                    // GetUnitName cuts off the CPU marker text after the model, so IsMainSlotUnit
                    // sees the model name alone.
                    string szUnitName = GetUnitName(iRow, ParameterGrid);
                    if (!string.IsNullOrEmpty(szUnitName) && SystemParameterStatic.IsMainSlotUnit(szUnitName))
                    {
                        strSlotNo = "";
                        if (ParameterGrid[iRow, 0] != null)
                        {
                            strSlotNo = ParameterGrid[iRow, 0].ToString();
                        }

                        // A main-slot unit in a numbered slot is not reported here;
                        // IOAssignCheckCPUSlot handles that case.
                        if (SystemParameterStatic.CPU_SLOT == strSlotNo)
                        {
                            stError.uiCol = 1;
                            stError.uiRow = (uint)iRow;

                            // If the open CPU has a built-in I/O point function, a separate
                            // message is used for the same multi-CPU restriction.
                            if (0 < SystemParameterStatic.GetIOPointBuiltInFunction(iIOEditor.GetOpenCpuName(), iIOEditor))
                            {
                                return ERROR_M2G_SLOT_MULTICPU_UNSUPPORTED;
                            }
                            else
                            {
                                return ERROR_MULTICPU_SET;
                            }

                        }
                    }
                }
            }

            // No main-slot unit was found in a CPU row, or multi-CPU setting is allowed.
            return SUCCESS;
        }

        /// <summary>
        /// 要使用多CPU的情况下的XY指定的错误检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <returns>成功：SUCCESS 失败：ERROR_MULTICPU_XY</returns>
        public static uint IOMultiCpuXYCheck(IOAssignmentEditorControl iIOEditor, ref C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stError)
        {
            // uiCpuNo counts CPU rows in grid order, and CheckXy holds the parsed head of the
            // current row.
            uint uiCpuNo = 0;   //CPU个数
            int CheckXy = 0;       //指定XY号码
            string strSlotNo = "";
            string strXy = "";

            // The scan starts at row 3, the first row after the headers.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strSlotNo = "";
                strXy = "";
                CheckXy = 0;

                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNo = ParameterGrid[iRow, 0].ToString();
                }

                //CPU检查
                if (SystemParameterStatic.CPU_SLOT == strSlotNo)
                {
                    // A CPU row with an empty name also counts, so empty CPU rows keep their place
                    // in the numbering.
                    string szUnitName = "";
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        szUnitName = ParameterGrid[iRow, 1].ToString();
                    }
                    // A CPU row holding a name that is not a main-slot unit is neither counted nor
                    // checked.
                    if (("" == szUnitName) || SystemParameterStatic.IsMainSlotUnit(szUnitName))
                    { 
                        uiCpuNo++;
                        // Column 4 holds the XY head text of the CPU row.
                        if (ParameterGrid[iRow, 4] != null)
                        {
                            strXy = ParameterGrid[iRow, 4].ToString();
                        }

                        //XY号的输入检查
                        if (!string.IsNullOrEmpty(strXy))
                        {
                            // A value that does not parse as hex is not checked here. Only a
                            // parsed value that differs from the expected one is reported.
                            if (int.TryParse(strXy, System.Globalization.NumberStyles.HexNumber, null, out CheckXy))
                            {
                                // Each CPU row's XY head must equal 0x3E00 plus 16 times its CPU
                                // count, counting rows with an empty name too: CPU 1 expects 3E10,
                                // CPU 2 expects 3E20, CPU 3 expects 3E30.
                                if (((0x3E00 + (16 * uiCpuNo)) != CheckXy))
                                {
                                    // The XY cell of the first mismatching CPU row is reported.
                                    stError.uiCol = 4;
                                    stError.uiRow = (uint)iRow;
                                    return ERROR_MULTICPU_XY;
                                }
                            }
                        }
                    }
                }
            }

            // Every CPU row that has a head has the head its position requires.
            return SUCCESS;
        }

        /// <summary>
        /// Delegates to a new IOSlotGridController built for the editor. CheckIOSettingMain calls
        /// this after the user accepts the XY correction and then reports SUCCESS_PAUSE.
        /// </summary>
        public static void ResetMultiCpuXYNo(IOAssignmentEditorControl iIOEditor, ref C1FlexGridEx ParameterGrid)
        {
            IOSlotGridController ctrl = new IOSlotGridController(iIOEditor);
            ctrl.ResetMultiCpuXYNo();
        }

        /// <summary>
        /// 2槽位占有单元之后的槽位的X/Y编号的跨接检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <returns>成功：SUCCESS 失败：ERROR_2SLOT_EMPTY_XY</returns>
        public static uint IO2SlotOverEmptySlotXYCheck(ref C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ref ST_ERROR_INFO stError)
        {
            // Each unit occupying two or more slots has its head compared with the end of the row
            // just above it.
            string strUnitName = "";
            string strCurrentXY = "";
            string strBeforeXY = "";
            string strBeforeIONum = "";

            // One profile struct is reused, and each named row overwrites it through
            // GetUnitInfoFromProfile.
            ST_UNIT_NAME stProfile = new ST_UNIT_NAME();

            // Starting at row 3 keeps iRow - 1 at row 2 or later, inside the grid.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strUnitName = "";
                strCurrentXY = "";
                strBeforeXY = "";
                strBeforeIONum = "";

                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitName = ParameterGrid[iRow, 1].ToString();
                }

                if (!string.IsNullOrEmpty(strUnitName))
                {
                    // The profile is looked up only for rows that have a name.
                    iIOEditor.GetUnitInfoFromProfile(strUnitName, ref stProfile);

                    // Only units occupying two or more slots are checked, and CPU-kind units (kind
                    // 9) are excluded.
                    if ((stProfile.uiOccupationSlotNum >= 2) && (stProfile.uiUnitKind != 9))
                    {
                        if (ParameterGrid[iRow, 4] != null)
                        {
                            strCurrentXY = ParameterGrid[iRow, 4].ToString();
                        }

                        if (!string.IsNullOrEmpty(strCurrentXY))
                        {
                            // The row above must also have a head; otherwise there is nothing to
                            // compare.
                            if (ParameterGrid[iRow - 1, 4] != null)
                            {
                                strBeforeXY = ParameterGrid[iRow - 1, 4].ToString();
                            }

                            if (!string.IsNullOrEmpty(strBeforeXY))
                            {
                                if (ParameterGrid[iRow - 1, 3] != null)
                                {
                                    strBeforeIONum = ParameterGrid[iRow - 1, 3].ToString();
                                }

                                    // A blank point count in the row above skips the comparison.
                                    if (!string.IsNullOrEmpty(strBeforeIONum))
                                    {
                                        uint uiEmptyNum = 0;
                                        // The text is converted with the empty-slot combo
                                        // conversion, as the point cells are elsewhere.
                                        SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, strBeforeIONum, ref uiEmptyNum);
                                        int iCell = 0;
                                        int iBefore = 0;

                                        // A failed hex parse leaves 0, so a non-hex text is
                                        // compared as head 0.
                                        int.TryParse(strBeforeXY, System.Globalization.NumberStyles.HexNumber, null, out iBefore);
                                        int.TryParse(strCurrentXY, System.Globalization.NumberStyles.HexNumber, null, out iCell);

                                        // The unit's head must equal the row above's head plus
                                        // that row's points. For example 0x0040 plus 16 points
                                        // requires 0x0050. The row above is the one reported.
                                        if (iCell != (iBefore + uiEmptyNum))
                                        {
                                            stError.uiCol = 4;
                                            stError.uiRow = (uint)(iRow - 1);
                                            return ERROR_2SLOT_EMPTY_XY;
                                        }
                                    }
                                

                            }
                        }
                    }
                }
            }

            // Every multi-slot unit starts where the row above ends, or there was nothing to
            // compare.
            return SUCCESS;
        }

        /// <summary>
        /// 检查主CPU指定
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="stError">Error information</param>
        /// <returns>成功：SUCCESS 失败：ERROR_MASTER_CPU_NONE</returns>
        public static uint IOMasterCpuCheck(ref C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ref ST_ERROR_INFO stError)
        {
            // CPU numbers start at 1. After the first loop, uiNowCpuNo is one more than the number
            // of CPU rows that name a main-slot unit.
            uint uiNowCpuNo = 1;
            string strSlotNo = "";

            // Without master CPU setting in the editor, nothing is checked.
            if (!iIOEditor.isMasterCpuSetting())
            {
                return SUCCESS;
            }
            // masterList collects the numbers of CPUs whose column-2 cell holds the own-CPU
            // reserve text.
            List<uint> masterList = new List<uint>();

            string strCPUType = "";
            // Reserve value 1 is the text that marks a CPU row as set to the own CPU. Such CPUs
            // cannot be chosen as master.
            SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_UnitResearve, 1u, ref strCPUType);

            // 收集可见范围内CPU机型设置为本机CPU的CPU槽位号
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // Column 0 is read fresh for each row.
                strSlotNo = "";
                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNo = ParameterGrid[iRow, 0].ToString();
                }

                if (ParameterGrid[iRow, 1] != null)
                {
                    // Only CPU rows whose name is a main-slot unit are numbered.
                    if (SystemParameterStatic.CPU_SLOT == strSlotNo && SystemParameterStatic.IsMainSlotUnit(ParameterGrid[iRow, 1].ToString()))
                    {
                        if (ParameterGrid[iRow, 2] != null && strCPUType == ParameterGrid[iRow, 2].ToString())
                        {
                            // CPU numbers count from 1 in grid order, counting only CPU rows that
                            // name a main-slot unit.
                            masterList.Add(uiNowCpuNo);
                        }
                        uiNowCpuNo++;
                    }
                }
            }

            // 遍历主CPU指定槽位
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strSlotNo = "";
                uint uiMasterCpu = 0;

                // Column 5 holds the master CPU text of each row.
                if (ParameterGrid[iRow, 5] != null)
                {
                    strSlotNo = ParameterGrid[iRow, 5].ToString();
                }

                // Rows with an empty master CPU cell are not checked.
                if (!string.IsNullOrEmpty(strSlotNo))
                {
                    // 将文本转换为数值再比较
                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, strSlotNo, ref uiMasterCpu);

                    // 主CPU的槽位已被CPU机型为本机的CPU槽位占用、或主HCPU指定CPU槽位已存在的情况下
                    if (uiNowCpuNo < uiMasterCpu + 1 || masterList.Contains(uiMasterCpu))
                    {
                        // Example: two CPU rows leave uiNowCpuNo at 3. A master value of 3 fails
                        // because 3 is less than 4, while 2 passes unless CPU 2 is in masterList.
                        stError.uiRow = (uint)iRow;
                        stError.uiCol = 5;
                        return ERROR_MASTER_CPU_NONE;
                    }
                }
            }

            // Every master CPU value is in range and none names a CPU set to the own-CPU reserve
            // text.
            return SUCCESS;
        }

        /// <summary>
        /// 做成检查用的buffer
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <param name="checkBuffer">Check buffer</param>
        public static void MakeCheckBuffer(ref C1FlexGridEx ParameterGrid, ref List<ST_PARAM_SLOTINFO> checkBuffer)
        {
            // bEmptyRow turns true as soon as any cell from column 1 on has text, so a row where
            // it stays false is all blank.
            bool bEmptyRow = false;
            string strTmp = "";

            // Every grid row adds one entry, header and group rows included.
            for (int iRow = 0; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // A new struct per row starts with default values, which remain for every field
                // whose cell is not read.
                ST_PARAM_SLOTINFO stInfo = new ST_PARAM_SLOTINFO();

                // The first three grid rows are header rows. Placeholders keep buffer indexes
                // equal to grid row numbers.
                if (3 > iRow)
                {
                    checkBuffer.Add(stInfo);
                    continue;
                }

                if (ParameterGrid.Rows[iRow].IsNode)
                {
                    // Group rows get dwSlotNo MaxValue, so later checks skip them.
                    stInfo.dwSlotNo = uint.MaxValue;
                    checkBuffer.Add(stInfo);
                    continue;
                }

                bEmptyRow = false;
                // Column 0 is never copied into the struct, so dwSlotNo keeps its default except
                // on group rows; later code uses that MaxValue to tell those rows apart.
                for (int iCol = 1; iCol < ParameterGrid.Cols.Count; iCol++)
                {
                    if (ParameterGrid[iRow, iCol] != null)
                    {
                        // The CPU-slot test runs again for each non-null cell of the row and sets
                        // the same kind each time.
                        if (ParameterGrid[iRow, 0] != null)
                        {
                            strTmp = ParameterGrid.GetData(iRow, 0).ToString();
                            if (SystemParameterStatic.CPU_SLOT == strTmp)
                            {
                                // dwUnitKind 9 marks a CPU-slot row. The check loops use it to
                                // tell CPU rows apart.
                                stInfo.dwUnitKind = 9;
                            }
                        }

                        // The cell text read here is what the column switch below stores.
                        strTmp = ParameterGrid.GetData(iRow, iCol).ToString();

                        //把全空白行记下
                        if (false == string.IsNullOrEmpty(strTmp))
                        {
                            bEmptyRow = true;
                        }

                        // Columns 1 to 5 have cases; columns from 6 on only count toward the
                        // blank-row test.
                        switch (iCol)
                        {
                            case 1:
                                stInfo.szUnitName = strTmp;
                                break;

                            // A point cell that is empty but not null is also marked blank.
                            case 3:

                                if (string.IsNullOrEmpty(strTmp))
                                {
                                    // MaxValue means "blank" for points, XY and reserve, which
                                    // keeps a blank cell separate from an entered 0.
                                    stInfo.dwIONum = uint.MaxValue;
                                }
                                else
                                {
                                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_EmptySlotNum, strTmp, ref stInfo.dwIONum);
                                }
                                break;

                            // The reserve text is converted even when it is empty.
                            case 2:
                                SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_UnitResearve, strTmp, ref stInfo.dwUnitReserve);
                                break;

                            case 4:
                                // An empty XY text is marked blank, the same as a null cell.
                                if (string.IsNullOrEmpty(strTmp))
                                {
                                    stInfo.dwXYNo = uint.MaxValue;
                                }
                                else
                                {
                                    // If the hex parse fails, TryParse leaves the XY at 0 rather
                                    // than MaxValue.
                                    uint.TryParse(strTmp, System.Globalization.NumberStyles.HexNumber, null, out stInfo.dwXYNo);
                                }
                                break;

                            // The master CPU text goes through the master CPU combo conversion.
                            case 5:
                                SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, strTmp, ref stInfo.dwMasterCpu);
                                break;
                        }
                    }
                    else
                    {
                        // A null cell marks reserve, points and XY as blank; a null name or master
                        // CPU cell keeps its default.
                        switch (iCol)
                        {
                            case 2:
                                stInfo.dwUnitReserve = uint.MaxValue;
                                break;

                            case 3:
                                stInfo.dwIONum = uint.MaxValue;
                                break;

                            case 4:
                                stInfo.dwXYNo = uint.MaxValue;
                                break;

                            default:
                                break;
                        }
                    }
                }

                //全空白行的情况下
                if (false == bEmptyRow)
                {
                    // A row with every cell empty is marked 15 as a blank slot, so
                    // SetEmptySlotSetting can fill it.
                    stInfo.dwUnitKind = 15;
                }

                // For a row with no text at all, kind 15 replaces any CPU kind 9 set above, so an
                // all-blank CPU row is stored as kind 15.
                checkBuffer.Add(stInfo);

            }
        }

        /// <summary>
        /// 执行IO设置画面的检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <param name="uiEmptySlotNum">表示空槽位点数的定义和变数</param>
        /// <param name="bSlotNumSetting">插槽数的整体</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="iCPUEndRow">CPU最后一行的行</param>
        /// <param name="iEndUnitLine">跳过空槽位的最后一个单元行</param>
        /// <returns>成功：SUCCESS △搜索错误：上面的定义</returns>
        public static uint IOAssignCheck(
            ref C1FlexGridEx ParameterGrid,
            ref ST_ERROR_INFO stError,
            uint uiEmptySlotNum,
            bool bSlotNumSetting,
            IOAssignmentEditorControl iIOEditor,
            ref int iCPUEndRow,
            ref int iEndUnitLine)
        {
            // uiIOPoint_max is the per-CPU maximum from GetIOMax, and uiIO the running total of
            // points.
            uint uiIOPoint_max = 0; //总点数的最大
            uint uiIO = 0;          //总计点数
            uint uiXY = 0;          //前单元的小
            uint uiBefXY = 0;       //开始X/Y端
            uint uiCurrXY = 0;      //到达XY点
            uint uiCurrEndXY = 0;   //比较对象的结束XY号
            uint uiDefault = 0;     //缺省自动设置的XY端
            uint uiTmpXY = 0;       //临时输入的值，值的上限和下限的变更处理比较

            // The maximum is read once and used by both the range test and the total test.
            uiIOPoint_max = SystemParameterStatic.GetIOMax();
            uiIO = 0;

            string strSlotNo = "";
            // The CPU scan starts at row 2 and moves through each CPU block in one step.
            int iRow = 2;

            //■跳过CPU单元
            while (iRow < ParameterGrid.Rows.Count)
            {
                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNo = ParameterGrid.GetData(iRow, 0).ToString();
                    // Rows whose column 0 is not the CPU-slot text move the scan on by one row.
                    if (SystemParameterStatic.CPU_SLOT == strSlotNo)
                    {
                        int iChildSlot = 1;
                        if (ParameterGrid[iRow, 1] != null)
                        {
                            strSlotNo = ParameterGrid.GetData(iRow, 1).ToString();
                            if (!string.IsNullOrEmpty(strSlotNo))
                            {
                                // A CPU occupying several slots spans several rows. Example: a CPU
                                // at row 3 occupying 2 slots moves iRow to 5 and sets iCPUEndRow
                                // to 4.
                                iChildSlot = (int)iIOEditor.GetOccupationSlotNum(strSlotNo);
                                if (0 >= iChildSlot)
                                {
                                    // A non-positive occupation is treated as 1, so the scan
                                    // always moves on.
                                    iChildSlot = 1;
                                }
                            }
                        }

                        iRow += iChildSlot;
                        // iCPUEndRow ends as the last row of the last CPU block; with no CPU row
                        // it keeps the caller's value.
                        iCPUEndRow = iRow - 1;
                    }
                    //CPU行不存在的情况下
                    else
                    {
                        iRow++;
                    }
                }
                else
                {
                    iRow++;
                }
            }

            // The buffer is indexed by grid row, because MakeCheckBuffer adds one entry per row.
            List<ST_PARAM_SLOTINFO> checkBuffer = new List<ST_PARAM_SLOTINFO>();

            //■做成检查用的buffer
            MakeCheckBuffer(ref ParameterGrid, ref checkBuffer);

            //■查询最末尾
            int iStartRow = 0;          //搜索用的索引
            // iEndRow starts at the last buffer index and is narrowed below.
            int iEndRow = checkBuffer.Count - 1;        //需要检查的索引

            //在単元的存在区域寻找
            iStartRow = ParameterGrid.Rows.Count - 1;
            // This scans upward from the bottom for the last row with an XY head. Non-CPU rows
            // count, and so do CPU rows whose unit has a built-in zero-occupation slot.
            while (iStartRow >= 3)
            {
                //非空槽位以外单元的有无判定
                if (ParameterGrid[iStartRow, 4] != null)
                { 
                    // Column 0 and the name are read only after the column-4 cell has been found
                    // non-null.
                    string strUnitName = "";
                    string strSlotType = "";
                    strSlotType = ParameterGrid.GetData(iStartRow, 0).ToString();
                    strUnitName = GetUnitName(iStartRow, ParameterGrid);
                    // A row counts only when its XY text is non-empty.
                    if (false == string.IsNullOrEmpty(ParameterGrid.GetData(iStartRow, 4).ToString()))
                    { 
                        // CPU槽位 || 指定了占用槽位为0的单元
                        if (SystemParameterStatic.CPU_SLOT != strSlotType || SystemParameterStatic.IsBuiltInOccupationSlotUnit(strUnitName))
                        {
                            //単元存在
                            iEndUnitLine = iStartRow;
                            // If no row from the bottom up to row 3 qualifies, iEndUnitLine keeps
                            // the value it came in with.
                            break;
                        }
                    }
                }

                iStartRow--;
            }

            // Without a base slot count the check stops at the last unit. With one, it stops just
            // before the first row whose slot cell is empty.
            if (false == bSlotNumSetting)
            {
                // Without slot counts, rows past the last unit are left out of the overlap
                // comparison.
                iEndRow = iEndUnitLine;
            }
            else
            {
                //単元存在
                for (iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
                {
                    // Only a non-null but empty column-0 cell ends the range; null cells do not.
                    if (ParameterGrid[iRow, 0] != null && string.IsNullOrEmpty(ParameterGrid.GetData(iRow, 0).ToString()))
                    {
                        // If no such row exists, iEndRow stays at the last buffer index.
                        iEndRow = iRow - 1;
                        break;
                    }
                }
            }

            //■在空槽位单位上自动设置
            SetEmptySlotSetting(ref checkBuffer, uiEmptySlotNum, iEndRow, iCPUEndRow);

            //■在设置错误检查
            for (int iIndex = 3; iIndex < checkBuffer.Count; iIndex++)
            {
                //CPU槽位并且点数是空白或0的情况下，跳过错误检查
                if (9 == checkBuffer[iIndex].dwUnitKind && (uint.MaxValue == checkBuffer[iIndex].dwIONum || 0 == checkBuffer[iIndex].dwIONum))
                {
                    // Such CPU rows have no points to place, so the range, alignment, overlap and
                    // total checks all skip them.
                    continue;
                }

                //CPU槽位以后的行，或者指定了单元的行进行检查
                if (iCPUEndRow <= iIndex || false == string.IsNullOrEmpty(checkBuffer[iIndex].szUnitName))
                {
                    //XY编号未指定的情况下错误
                    if (false == string.IsNullOrEmpty(checkBuffer[iIndex].szUnitName) && uint.MaxValue == checkBuffer[iIndex].dwXYNo)
                    {
                        // For a missing head the limits are zeroed, since only the row and column
                        // matter to the caller.
                        stError.uiMin = 0;
                        stError.uiMax = 0;
                        stError.uiVal = 0;
                        stError.uiCol = 4;
                        stError.uiRow = (uint)iIndex;
                        return ERROR_XY_NONE;   //■输入范围检查・停止检查
                    }

                    // Rows with a head are tested for range, alignment and overlap; rows without
                    // one go straight to the total.
                    if (uint.MaxValue != checkBuffer[iIndex].dwXYNo)
                    {
                        //X/Y端決定
                        uiXY = checkBuffer[iIndex].dwXYNo;
                        // A blank point count is taken as 0 here and raised to 1 below.
                        if (uint.MaxValue != checkBuffer[iIndex].dwIONum)
                        {
                            uiDefault = checkBuffer[iIndex].dwIONum;
                        }
                        else
                        {
                            uiDefault = 0;  //0点または全空白时，为了存储16点而进行的合成。
                        }

                        //如果最后一个点与缺省值相同，则为0点
                        if (0 == uiDefault)
                        {
                            // Zero or blank points are treated as 1 point for the range check, so
                            // the head itself must still be below the maximum.
                            uiDefault = 1;
                        }

                        //Setting area check (number of points)
                        if ((uiXY + uiDefault - 1) > (uiIOPoint_max - 1))
                        {
                            // I/O allocation number of selection 1 the point for vacancy within the specified range on vacancy processed to be able to escape,a special procedure was required
                            if (iEndUnitLine < iIndex && ((ushort)15 == checkBuffer[iIndex].dwUnitKind))
                            {
                                //■Add/At insert, the definition of the empty slot of point on fill
                                continue;
                            }

                            // The suggestion is the maximum minus the points, capped at 4080
                            // below. Example: maximum 0x1000, head 0x0FF8 and 16 points end at
                            // 0x1007, past 0x0FFF, so the suggestion is 0x0FF0.
                            if (1 != uiDefault)
                            {
                                stError.uiMax = uiIOPoint_max - uiDefault;    //Maximum value
                            }
                            else
                            {
                                // Zero or blank points were raised to 1, so the suggestion is the
                                // maximum minus 1 before the cap.
                                stError.uiMax = uiIOPoint_max - 1;
                            }
                            //Max value of limit
                            if (4080 < stError.uiMax)
                            {
                                // 4080 is 0x0FF0, the highest multiple of 16 below 0x1000.
                                stError.uiMax = 4080;
                            }

                            // uiVal carries the suggested head, which CheckIOSettingMain offers to
                            // write into the cell.
                            stError.uiVal = stError.uiMax;

                            stError.uiCol = 4;
                            stError.uiRow = (uint)iIndex;
                            return ERROR_XY_RANGE_OVER;   //■输入范围检查・停止检查
                        }

                        //X/Y端決定
                        if ((uiXY % POINT_16) > 0)
                        {
                            // The range test comes first, so a misaligned head beyond the range
                            // reports the range error. Example: 0x0018 fails here, and uiVal keeps
                            // 0x0018 for rounding.
                            stError.uiMin = 0x0000;
                            stError.uiMax = uiIOPoint_max;
                            stError.uiVal = uiXY;

                            stError.uiCol = 4;
                            stError.uiRow = (uint)iIndex;
                            return ERROR_XY_BIND_OVER;  //■入力範囲チェック・停止チェック
                        }

                        //指定器件号的重叠检查
                        for (int iIndex2 = iIndex + 1; iIndex2 <= iEndRow; iIndex2++)
                        {
                            // 保存先の格納位置
                            if ((uint.MaxValue != checkBuffer[iIndex].dwSlotNo)
                                && (uint.MaxValue != checkBuffer[iIndex2].dwSlotNo)
                                && (uint.MaxValue != checkBuffer[iIndex].dwXYNo)
                                && (uint.MaxValue != checkBuffer[iIndex2].dwXYNo)
                                && checkBuffer[iIndex].dwIONum != 0
                                && checkBuffer[iIndex2].dwIONum != 0)
                            {
                                // Only later rows up to iEndRow are compared. Rows with 0 points,
                                // a blank head, or a slot number of MaxValue are left out.
                                if (uint.MaxValue != checkBuffer[iIndex].dwIONum)
                                {
                                    // The end XY of the current row is inclusive. Head 0x0020 with
                                    // 32 points ends at 0x003F.
                                    uiBefXY = uiXY + checkBuffer[iIndex].dwIONum - 1;      //比较对象结束XY号
                                }
                                else
                                {
                                    // A blank point count makes the current row's range its head
                                    // alone.
                                    uiBefXY = uiXY;  //比较对像结束XY号
                                }

                                // uiCurrXY is the head of the later row being compared.
                                uiCurrXY = checkBuffer[iIndex2].dwXYNo;                     //基准开始XY号
                                uint uiIOPoint = 0;                      //用于比较对像IO点数

                                if (uint.MaxValue != checkBuffer[iIndex2].dwIONum)
                                {
                                    uiIOPoint = checkBuffer[iIndex2].dwIONum;
                                }
                                else
                                {
                                    uiIOPoint = 0;  //0点または全空白时，为了存储16点而进行的合成。
                                }

                                // A later row with a blank count is treated as occupying only its
                                // head.
                                if (uiIOPoint > 0)
                                {
                                    uiCurrEndXY = uiCurrXY + uiIOPoint - 1;
                                }
                                else
                                {
                                    uiCurrEndXY = uiCurrXY;
                                }

                                //XY結合检查
                                if (((uiXY <= uiCurrXY) && (uiBefXY >= uiCurrXY)) || ((uiXY <= uiCurrEndXY) && (uiBefXY >= uiCurrEndXY)) || ((uiCurrXY <= uiTmpXY) && (uiCurrEndXY >= uiXY)) || ((uiCurrXY <= uiBefXY) && (uiCurrEndXY >= uiBefXY)))
                                {
                                    // Example: row A spanning 0x0000 to 0x001F and a later row
                                    // starting at 0x0010 overlap, because 0x0010 lies inside A.
                                    // The row reported is A's.
                                    stError.uiCol = 4;
                                    stError.uiRow = (uint)iIndex;
                                    return ERROR_XY_DUPLICATION;  //■重复检查·中止检查
                                }
                            }
                        }
                    }

                    // The total counts only rows that have an explicit or filled-in point count. A
                    // blank count adds nothing.
                    if (uint.MaxValue != checkBuffer[iIndex].dwIONum)
                    {
                        // 等待
                        uiIO += checkBuffer[iIndex].dwIONum;       //总计点数

                        // 总点数最大检查
                        if (uiIO > uiIOPoint_max)
                        {
                            // Example: with a maximum of 0x1000, rows of 0x800, 0x800 and 0x10
                            // points fail on the third row.
                            stError.uiMax = uiIOPoint_max;        //最大值
                            stError.uiCol = 3;
                            stError.uiRow = (uint)iIndex;
                            return ERROR_IOPOINT_TOTAL_OVER;    //■共计点数的最大值检査下停止检査
                        }
                    }
                }
            }

            // Every row passed. The empty slots filled in the buffer are not written back to the
            // grid.
            return SUCCESS;
        }

        /// <summary>
        /// 检查CPU槽位
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <returns>成功：SUCCESS 失败：ERROR_CPU_POSITION</returns>
        public static uint IOAssignCheckCPUSlot(ref C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stError)
        {
            // For each row from 3 whose name is a main-slot unit but whose slot text is not the
            // CPU slot, the method looks for any later CPU-slot row.
            int iRow = 0;
            int iTmp = 0;
            string strSlotNoCell = "";
            string strUnitNameCell = "";
            string strSlotNoTmp = "";

            // The outer scan covers every row after the headers.
            for (iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strSlotNoCell = "";
                strUnitNameCell = "";
                strSlotNoTmp = "";

                if (ParameterGrid[iRow, 0] != null)
                {
                    strSlotNoCell = ParameterGrid[iRow, 0].ToString();
                }

                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitNameCell = ParameterGrid[iRow, 1].ToString();
                }

                // Names that are not main-slot units are blanked, so only CPU-type models go on to
                // the position test.
                if (!SystemParameterStatic.IsMainSlotUnit(strUnitNameCell))
                {
                    strUnitNameCell = "";
                }

                // A CPU unit placed in a non-CPU slot is allowed only if no CPU slot row follows
                // it.
                if ((SystemParameterStatic.CPU_SLOT != strSlotNoCell) && (!string.IsNullOrEmpty(strUnitNameCell)))
                {
                    //从空槽位以外下一单元开始寻找，确认设置的CPU单元。
                    for (iTmp = iRow + 1; iTmp < ParameterGrid.Rows.Count; iTmp++)
                    {
                        // strSlotNoTmp is not reset inside the inner loop, so a null column-0 cell
                        // keeps the previous row's text.
                        if (ParameterGrid[iTmp, 0] != null)
                        {
                            strSlotNoTmp = ParameterGrid[iTmp, 0].ToString();
                        }

                        //包含CPU単元错误信息
                        if (SystemParameterStatic.CPU_SLOT == strSlotNoTmp)
                        {
                            // Example: a CPU model in a numbered slot at row 5 with a CPU-slot row
                            // at row 7 reports row 5, column 1.
                            stError.uiCol = 1;
                            stError.uiRow = (uint)iRow;
                            return ERROR_CPU_POSITION;
                        }
                    }//for
                }
            }//for (iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)

            // No CPU model sits above a CPU-slot row.
            return SUCCESS;
        }

        /// <summary>
        /// Returns false for the first pair of rows, from row 3 on, where both units pass
        /// IsNETHUnitKind, CanCoexistenceUnit rejects them, and their master CPU values are equal.
        /// The later row's master CPU cell is reported.
        /// </summary>
        public static bool IOAssignCheckCoexistenceUnit(C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stError)
        {
            int iRow = 0;
            int iTmpRow = 0;
            string strUnitNameCell = "";
            string strUnitNameTmp = "";
            uint uiMasterCpuCell = 0;
            string strMasterCpuCell = "";
            uint uiMasterCpuTmp = 0;
            string strMasterCpuTmp = "";

            // A ServiceProvider created per call supplies IParameterData.
            ServiceProvider srvProvider = new ServiceProvider();
            IParameterData iParameterData;
            srvProvider.ProvideService<IParameterData>(out iParameterData);

            // The outer row is the first unit of each pair.
            for (iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strUnitNameCell = GetUnitName(iRow, ParameterGrid);

                if (!iParameterData.IsNETHUnitKind(strUnitNameCell))
                {
                    continue;
                }

                // The master CPU text is reset for each outer row, so a null cell reads as empty.
                strMasterCpuCell = "";
                if (ParameterGrid[iRow, 5] != null)
                {
                    strMasterCpuCell = ParameterGrid[iRow, 5].ToString();
                }
                // The converted number is compared with the second unit's value.
                SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, strMasterCpuCell, ref uiMasterCpuCell);

                // The inner scan starts at the same row, so a unit is also compared with itself
                // and with every later MELSECNET/H unit.
                for (iTmpRow = iRow; iTmpRow < ParameterGrid.Rows.Count; iTmpRow++)
                {
                    strUnitNameTmp = GetUnitName(iTmpRow, ParameterGrid);

                    if (!iParameterData.IsNETHUnitKind(strUnitNameTmp))
                    {
                        continue;
                    }

                    // Units that may coexist are skipped without reading their master CPU.
                    if (iParameterData.CanCoexistenceUnit(strUnitNameCell, strUnitNameTmp))
                    {
                        continue;
                    }

                    strMasterCpuTmp = "";
                    if (ParameterGrid[iTmpRow, 5] != null)
                    {
                        strMasterCpuTmp = ParameterGrid[iTmpRow, 5].ToString();
                    }
                    // uiMasterCpuTmp is passed by ref to the conversion for each compared row.
                    SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, strMasterCpuTmp, ref uiMasterCpuTmp);
                    
                    // 有相同主CPU的情况下
                    if (uiMasterCpuCell == uiMasterCpuTmp)
                    {
                        // Because the inner scan includes the row itself, a unit that
                        // CanCoexistenceUnit rejects against itself fails on its own row.
                        stError.uiCol = 5;
                        stError.uiRow = (uint)iTmpRow;
                        return false;
                    }
                }

            }

            // Every pair that may not coexist has different master CPUs.
            return true;
        }

        /// <summary>
        /// 左寄附き返却（基数点以下は切捨て）
        /// </summary>
        /// <param name="uiMax">Maximum value of X/Y端設定</param>
        /// <param name="uiMin">X/Y端定義Minimum value of</param>
        /// <param name="uiVal">Input value</param>
        /// <param name="uiTani">€位点数</param>
        /// <returns>成功：€差分MAX含內AChange処理後的値</returns>
        private static uint GetMarume(uint uiMax, uint uiMin, uint uiVal, uint uiTani)
        {
            // uiFlag records whether the value lay between two steps and must move up by one step.
            uint uiFlag = 0;

            // A zero unit would divide by zero and reversed limits would underflow, so the input
            // is returned unchanged.
            if ((0 == uiTani) || (uiMax < uiMin))
            {
                // For a zero unit or a maximum below the minimum, the input is returned unchanged.
                return uiVal;
            }

            //插入最大最小值的输值60，10，63的场合，在64点单位中
            //63不能含入，后面变成60，所以uiMax使用是和4的倍数不同（7的倍数）
            uiMax = ((uiMax - uiMin) / uiTani * uiTani) + uiMin;

            // Values at or outside the limits are clamped: anything above min returns the adjusted
            // max, anything else returns min.
            if (uiVal <= uiMin || uiMax <= uiVal)
            {
                // Example: min 0, max 0x1000 and unit 16 keep uiMax at 0x1000. An input of 0x1000
                // or more returns 0x1000, and an input of 0 returns 0.
                if (uiVal > uiMin)
                {
                    return uiMax;
                }
                else
                {
                    return uiMin;
                }
            }

            // Values between the limits are rounded up to the next step from min. With min 0 and
            // unit 16, 0x18 becomes 0x20 and 0x20 stays 0x20.
            if (0 != ((uiVal - uiMin) % uiTani))
            {
                // Steps are counted from uiMin. Example: min 4, unit 16 and value 0x15 give 0x14
                // plus one step, 0x24.
                uiFlag = 1;
            }
            // Integer division drops the remainder, giving the step at or below the value.
            uiVal = ((uiVal - uiMin) / uiTani * uiTani) + uiMin;

            if (1 == uiFlag)
            {
                // The adjusted maximum lies on a step counted from min, so moving up one step
                // never passes it.
                uiVal = uiVal + uiTani;
            }
            return uiVal;
        }

        /// <summary>
        /// 设置单位行滞后的验证以设置前的空插槽单位XY编号
        /// </summary>
        /// <param name="checkBuffer">Check list数据</param>
        /// <param name="uiEmptySlotNum">空槽位点数</param>
        /// <param name="iEndLine">设置终止行</param>
        /// <param name="iCpuEndRow">CPU槽位行</param>
        public static void SetEmptySlotSetting(ref List<ST_PARAM_SLOTINFO> checkBuffer, uint uiEmptySlotNum, int iEndLine, int iCpuEndRow)
        {
            // uiXY and uiIO are the head and points of the last placed row; their sum is the head
            // given to the next empty slot.
            int iRow = 0;
            uint uiXY = 0;
            uint uiIO = 0;
            uint uiWork = 0;


            // Only rows 3 to iEndLine are touched, so blank rows after that stay blank in the
            // buffer.
            for (iRow = 3; iRow <= iEndLine; iRow++)
            {
                // Group rows and rows dropped earlier carry MaxValue and are skipped.
                if (uint.MaxValue == checkBuffer[iRow].dwSlotNo)
                {
                    continue;
                }

                // A fully blank row with no XY and no points is an empty slot to be filled in.
                // With an empty-slot size of 0 it is dropped by marking the slot number MaxValue.
                if (15 == checkBuffer[iRow].dwUnitKind && uint.MaxValue == checkBuffer[iRow].dwXYNo && uint.MaxValue == checkBuffer[iRow].dwIONum)
                {
                    //空插槽点数确认
                    if (0 == uiEmptySlotNum)
                    {
                        // MaxValue keeps the row out of IOAssignCheck's overlap comparison.
                        checkBuffer[iRow].dwSlotNo = uint.MaxValue;
                    }
                    else
                    {
                        //空插槽的情况之前强制指定空插槽点数的最小值
                        if (iCpuEndRow < iRow)
                        {
                            // Blank rows up to iCpuEndRow are left blank, and only later ones are
                            // filled.
                            checkBuffer[iRow].dwIONum = uiEmptySlotNum;

                            //X/Y端決定
                            uiWork = uiXY + uiIO;
                            // Example: a previous head of 0x0020 with 32 points gives this empty
                            // slot head 0x0040, with the empty-slot size as its points.
                            checkBuffer[iRow].dwXYNo = uiWork;


                            // The filled slot becomes the base for the next one.
                            uiXY = checkBuffer[iRow].dwXYNo;
                            uiIO = checkBuffer[iRow].dwIONum;
                        }
                    }//if (0 == uiEmptySlotNum)
                }
                else
                {
                    // Plain CPU rows do not move the running head. Only non-CPU rows, and CPU
                    // units with a built-in zero-occupation slot, do.
                    if (9 != checkBuffer[iRow].dwUnitKind || SystemParameterStatic.IsBuiltInOccupationSlotUnit(checkBuffer[iRow].szUnitName))
                    {

                        // A head with no point count is advanced by the empty-slot size, so the
                        // next filled slot follows it.
                        if ((uint.MaxValue != checkBuffer[iRow].dwXYNo) && (uint.MaxValue == checkBuffer[iRow].dwIONum))
                        {
                            //X/Y端決定
                            uiXY = checkBuffer[iRow].dwXYNo;
                            // Example: a head of 0x0100 with blank points makes the next empty
                            // slot start at 0x0100 plus the empty-slot size.
                            uiIO = uiEmptySlotNum;
                        }
                        else if ((uint.MaxValue == checkBuffer[iRow].dwXYNo) && (uint.MaxValue != checkBuffer[iRow].dwIONum))
                        {
                            //这种情况下在设置错误，中断处理
                            return;
                        }
                        else
                        {
                            // A row with both a head and points sets the running head directly.
                            uiXY = checkBuffer[iRow].dwXYNo;
                            uiIO = checkBuffer[iRow].dwIONum;
                        }
                    }//if (9 != checkBuffer[iRow].dwUnitKind)
                }

            }//for (iRow = 3; iRow <= iEndLine; iRow++)

        }

        /// <summary>
        /// 确认基础模式和基础设置
        /// </summary>
        /// <param name="lpIBasedata">基础数据</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="bShowMessage">是否表示查询</param>
        /// <returns>成功：SUCCESS 失败：ERROR_BASEMODE_UNMATCH 基础模式和未设置基础</returns>
        public static uint CheckBaseModeAndBaseSetting(ref IOAssignmentBaseData lpIBasedata, ref IOAssignmentViewSettingDialog lpIViewDialog, bool bShowMessage)
        {
            // Without base data or dialog there is nothing to compare, so SUCCESS is returned.
            if (null == lpIBasedata)
            {
                return SUCCESS;
            }

            if (null == lpIViewDialog)
            {
                return SUCCESS;
            }

            // When bases are set the base mode must not be auto, and with no bases it must be
            // auto.
            if (0 < lpIBasedata.GetSize())
            {
                // 有基础设置的情况下，基础模式的紧凑型错误
                if (lpIViewDialog.isBaseModeAuto())
                {
                    // The message is optional, and the code is returned either way.
                    if (bShowMessage)
                    {
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62195), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    return ERROR_BASEMODE_UNMATCH;
                }
            }
            else
            {
                //无基础的情况下，基础模式是紧凑型以外的错误
                if (!lpIViewDialog.isBaseModeAuto())
                {
                    // With no bases, any mode other than auto is rejected with a separate text.
                    if (bShowMessage)
                    {
                        MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62196), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    return ERROR_BASEMODE_UNMATCH;
                }
            }

            // The base count and the base mode agree.
            return SUCCESS;
        }

        /// <summary>
        /// 执行更改基础I/O设定卸下检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool CheckIOSettingUnmountUnit(IOAssignmentEditorControl iIOEditor)
        {
            // 基础未設定的情況下、CPU数可能存在的点数的违规不会执行。
            List<ST_PARAM_BASEINFO> stBase = new List<ST_PARAM_BASEINFO>();
            // The base list is the editor's stored data, not the grid.
            iIOEditor.GetIOBaseInfoData().GetParameterAllData(ref stBase);

            // Without bases there is no slot limit to compare against.
            if (stBase.Count <= 0)
            {
                return true;
            }

            // Example: bases of 8 and 5 slots give 13 slots in total.
            uint uiTotoalBaseSlotCount = 0;
            foreach (ST_PARAM_BASEINFO pInfo in stBase)
            {
                uiTotoalBaseSlotCount += pInfo.dwSlotNum;
            }

            // 在变更后的I/O设置中，查找最大的槽位值
            uint uiIOSetLastSlotNo = 0;
            // The slot data comes from the editor, and only named slots count.
            List<ST_PARAM_SLOTINFO> stSlot = new List<ST_PARAM_SLOTINFO>();
            iIOEditor.GetIOSlotInfoData().GetParameterAllData(ref stSlot);
            // Null or empty names are ignored, so empty slots beyond the bases do not cause a
            // failure.
            foreach (ST_PARAM_SLOTINFO sInfo in stSlot)
            {
                // This compares the highest slot number in use with the total slots on all bases.
                if ((uiIOSetLastSlotNo < sInfo.dwSlotNo) && (sInfo.szUnitName != null) && (0 < sInfo.szUnitName.Length))
                {
                    uiIOSetLastSlotNo = sInfo.dwSlotNo;
                }
            }

            // 基础的槽位比I/O设置的槽位少的情况下
            if (uiTotoalBaseSlotCount < uiIOSetLastSlotNo)
            {
                // Example: 13 slots in total and a named unit at slot 14 fails, while slot 13
                // passes. The message is always shown and no cell is selected.
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_62222), SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 搜索空槽位
        /// </summary>
        /// <param name="stSlotInfo">Slot information</param>
        /// <returns>对于空槽位：TRUE 除此以外：FALSE</returns>
        public static bool IsEmptySlot(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // A slot must first have kind 15 and unit code 0; the name test then decides.
            if (false == IsEmptyOrBlankSlot(stSlotInfo))
            {
                return false;
            }

            // The string overload below makes the final decision.
            return IsEmptySlot(stSlotInfo.szUnitName);
        }

        /// <summary>
        /// 搜索空白槽位
        /// </summary>
        /// <param name="stSlotInfo">Slot information</param>
        /// <returns>对于空槽位：TRUE 除此以外：FALSE</returns>
        public static bool IsBlankSlot(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // The precondition is the same as for IsEmptySlot; it is followed by the exact-empty
            // name test.
            if (false == IsEmptyOrBlankSlot(stSlotInfo))
            {
                return false;
            }

            return IsBlankSlot(stSlotInfo.szUnitName);
        }

        /// <summary>
        /// 对于空槽位或空白槽位
        /// </summary>
        /// <param name="stSlotInfo">Slot information</param>
        /// <returns>对于空白槽位或空白槽位：TRUE 除此以外：FALSE</returns>
        public static bool IsEmptyOrBlankSlot(ST_PARAM_SLOTINFO stSlotInfo)
        {
            // Kind 15 is the blank-slot kind that MakeCheckBuffer also uses.
            if (15 != stSlotInfo.dwUnitKind)
            {
                return false;
            }

            // A non-zero unit code rules the slot out even with kind 15.
            if (0 != stSlotInfo.dwUnitCode)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 空白槽位搜索
        /// </summary>
        /// <param name="szUnitName">Unit機種名文字列</param>
        /// <returns>对于空槽位：TRUE 除此以外：FALSE</returns>
        public static bool IsEmptySlot(string szUnitName)
        {
            //空插槽的定义中含有"无单位"
            if (0 <= szUnitName.IndexOf(StringResource.Instance.GetString(GXW3StringID.SID_62157)))
            {
                // The result depends only on whether IndexOf finds the resource text in the name:
                // found gives false and not found gives true.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 搜索空白槽位
        /// </summary>
        /// <param name="szUnitName">Unit機種名文字列</param>
        /// <returns>对于空槽位：TRUE 除此以外：FALSE</returns>
        public static bool IsBlankSlot(string szUnitName)
        {
            // Only the exact empty string counts, so a name made of spaces is not blank.
            if ("" != szUnitName)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 基础和单元系列的错误检查
        /// </summary>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="dwErrorRow">Error row</param>
        /// <returns>成功：真 失败：假</returns>
        static bool CheckSeriesByBaseAndUnit(IOAssignmentEditorControl iIOEditor, ref C1FlexGridEx ParameterGrid, ref uint dwErrorRow)
        {
            //由基础選擇
            List<ST_PARAM_BASEINFO> ltbaseInfo = new List<ST_PARAM_BASEINFO>();
            // The base list is built from the grid, numbering each named row as its row minus 1,
            // so row 1 is base 0.
            for (int iRow = 1; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                string strUnitName = "";
                if (ParameterGrid[iRow, 1] != null)
                {
                    strUnitName = ParameterGrid[iRow, 1].ToString();
                }

                // Rows without a name are left out, so the list can skip base numbers.
                if (!string.IsNullOrEmpty(strUnitName))
                {
                    ST_PARAM_BASEINFO st = new ST_PARAM_BASEINFO();
                    st.dwBaseNo = (uint)(iRow - 1);
                    st.szBaseName = strUnitName;
                    ltbaseInfo.Add(st);
                }
            }

            // With no named base there is nothing to compare.
            if (ltbaseInfo.Count == 0)
            {
                return true;
            }

            // The slots come from the editor's stored data, while the bases come from the grid.
            List<ST_PARAM_SLOTINFO> ltslotInfo = new List<ST_PARAM_SLOTINFO>();
            iIOEditor.GetIOSlotInfoData().GetParameterAllData(ref ltslotInfo);

            // bRetVal turns false on the first mismatch, which ends the scan.
            bool bRetVal = true;
            // 数据获得网格的槽位信息，搜索后续装载单元
            foreach (var SlotInfo in ltslotInfo)
            {
                // Only slots with dwCpuNo of 0 or less are compared with their base series.
                if (0 >= SlotInfo.dwCpuNo)
                {
                    // A slot matches a profile only when both the numeric unit code and the type
                    // name agree. If the code fails to parse it is 0.
                    int index = iIOEditor.ProfileList.FindIndex((ST_PARAM_PROFILE_UNIT_INFO stProf) =>
                    {
                        // A profile code text that does not parse gives 0, so that entry can only
                        // match a slot whose code is 0.
                        uint unitCode;
                        uint.TryParse(stProf.szUnitCode, out unitCode);
                        return SlotInfo.dwUnitCode == unitCode && SlotInfo.szUnitName == stProf.szTypeName;
                    });

                    // Slots without a matching profile entry are skipped.
                    if (-1 != index)
                    {
                        int iCpuSeriese = iIOEditor.ProfileList[index].iSeries;
                        // Only R and Q series units are compared; units of other series pass.
                        if (PROFILE_SERIES_R == iCpuSeriese || PROFILE_SERIES_Q == iCpuSeriese)
                        {
                            // 对照槽位对象基础，确认基础和单元系列具体单位搜索是否存在
                            foreach (var BaseInfo in ltbaseInfo)
                            {
                                // Each slot is compared with the base whose number matches its own
                                // base number.
                                if (SlotInfo.dwBaseNo == BaseInfo.dwBaseNo)
                                {
                                    //主基础以外，0基础没有设定
                                    if (0 == SlotInfo.dwBaseNo || false == string.IsNullOrEmpty(BaseInfo.szBaseName))
                                    {
                                        // Example: an R-series unit on base 0 passes, because base
                                        // 0 always counts as R.
                                        int iBaseSeries = PROFILE_SERIES_R;
                                        // The main base (0) always counts as R series. Other bases
                                        // count as Q when the name contains Q.
                                        if (0 != SlotInfo.dwBaseNo && (0 <= BaseInfo.szBaseName.IndexOf("Q")))
                                        {
                                            iBaseSeries = PROFILE_SERIES_Q;
                                        }

                                        // Example: an R-series unit on base 2 whose grid row 3
                                        // holds a name containing Q reports row 3.
                                        if (iCpuSeriese != iBaseSeries)
                                        {
                                            // dwBaseNo + 1 turns the base number back into its
                                            // grid row.
                                            dwErrorRow = BaseInfo.dwBaseNo + 1;
                                            bRetVal = false;
                                        }
                                        // The base loop stops at the matching base, whether it
                                        // failed or not.
                                        break;
                                    }
                                }//if (SlotInfo.dwBaseNo == BaseInfo.dwBaseNo)
                            }//foreach (var BaseInfo in ltbaseInfo)
                            if (false == bRetVal)
                            {
                                break;
                            }
                        }
                    }//if (-1 != index)
                }
            }//foreach (var SlotInfo in ltslotInfo)
            // True when every R or Q unit sits on a base of its own series.
            return bRetVal;

        }

        /// <summary>
        /// 选定单元派生系统・其他派生系统的错误检查
        /// </summary>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        public static bool IOAssignCheckPairUnit(
                        IOAssignmentViewSettingDialog lpIViewDialog, 
                        C1FlexGridEx ParameterGrid, 
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        { 
            // An assignment exists only when grid rows from 3 on exist, so the row loop below
            // always runs and sets bRetVal before it is returned.
            bool bRetVal = false;
            // A grid with nothing filled from row 3 on passes.
            if (!IsExistIOAssignment(ParameterGrid))
            {
                // I/O 分配Not IN the case(first Start up 时)to be the same as
                // グループ化は可能
                return true;
            }

            // In pattern 1 the first slot row must hold the same model as the CPU row.
            if (1 == SystemParameterForm.m_iPattern)
            {
                // 选定模式I/O分配 CPU机型仅BCD CPU
                // 最初CPU名你和第一槽位名的型号名确认
                string strUnitName1 = "";
                // GetUnitName strips the marker from the row-2 name, while row 3 is read as it
                // stands with GetCellString. Row 3 must therefore match the bare model name.
                string strUnitName2 = "";

                strUnitName1 = GetUnitName(2, ParameterGrid);
                strUnitName2 = GetCellString(3, 1, ParameterGrid);
                if (strUnitName1 != strUnitName2)
                {
	                // The message includes the CPU model name from row 2.
	                stErrorInfo.szErrMsg = String.Format( StringResource.Instance.GetString(GXW3StringID.SID_62270), strUnitName1 );
	                stErrorInfo.uiRow = 3;
	                stErrorInfo.uiCol = 1;
	                return false;
                }
            }

	        // R/RQ更串行或选定条件机种R/RQ更串行时
            if( 1 != SystemParameterForm.m_iPattern && 2 != SystemParameterForm.m_iPattern)
	        {
                //选择远程系基础时、多CPU数为2台时，第3行开始数据
                for (int iRowNo = 2; iRowNo < ERROR_OWNCPU_NOTHING; iRowNo++)
                {
		            // The loop bound is the constant ERROR_OWNCPU_NOTHING, whose value 10 makes
		            // the scan cover rows 2 to 9.
		            string strUnitName = string.Empty;
		            strUnitName = GetUnitName( iRowNo, ParameterGrid );
                    // Names are upper-cased before the search, so lower-case entries are found
                    // too.
                    strUnitName = strUnitName.ToUpper(GXW3CultureInfo.CurrentCulture);
		            if( -1 != strUnitName.IndexOf( RemoteHead ) )
		            {
			            stErrorInfo.szErrMsg = StringResource.Instance.GetString(GXW3StringID.SID_62271);
			            stErrorInfo.uiRow = (uint)iRowNo;
			            stErrorInfo.uiCol = 1;
			            return false;
		            }
	            }
	        }

            //check each line
            for(int iRowNo = 2; iRowNo < ParameterGrid.Rows.Count; iRowNo++)
            {
                // For each row, the parent-to-child check runs first and then the child-to-parent
                // check.
                bRetVal = IOAssignCheckPairUnit_Slot( iRowNo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo );
                if( false == bRetVal )
                {
                    break;
                }
            }
     
            // The first failing row stops the loop, and its error details stay in stErrorInfo.
            return bRetVal;        
        }

        /// <summary>
        /// The child-side check runs only when the row passes as a parent, so a unit that is both a
        /// parent and a child gets both tests.
        /// </summary>
        static bool IOAssignCheckPairUnit_Slot(
                        int iRowNo,
                        IOAssignmentViewSettingDialog lpIViewDialog,
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        { 
            // 父构造子系列存在验证
            if( !IOAssignCheckPairUnit_FindParentChild( iRowNo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo ) )
            {
                    return false;
            }
    
            // 构造子父系列存在验证
            return IOAssignCheckPairUnit_FindChildParent( iRowNo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo );
        }
       
        /// <summary>
        /// 选定単元子系统系列存在验证（父系结构验证）
        /// </summary>
        /// <param name="iParentRowNo">子配备检查行No：0关</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        static bool IOAssignCheckPairUnit_FindParentChild(
                        int iParentRowNo,
                        IOAssignmentViewSettingDialog lpIViewDialog,
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        {
            // 与arrange父系列和子系列的Unit，子系列的存在核对
            string szParentUnitName = GetUnitName(iParentRowNo, ParameterGrid);
            // The CPU marker is cut from the name before the profile lookup.
            ST_PARAM_PROFILE_UNIT_INFO stParentProfileInfo = GetProfileInfoByUnitName(szParentUnitName, stProfileList);
            // Rows whose name is not in the profile list are not pair units and pass.
            if (stParentProfileInfo == null)
            {
                // 枠有单元以外，排除
                return true;
            }

            // 枠有单元型号，没有子系列的情况下退出（例：RJ71UC96）
            if (0 >= stParentProfileInfo.szExtParentModuleTypeArray.Count)
            {
                // A unit whose list of child types is empty needs no child.
                return true;
            }

            // Check if the unit mounts onto an extension block
            HWInfoAccessor aHWInfoAccessor = new HWInfoAccessor();
            // HWInfoAccessor is connected before asking whether this parent's child must sit next
            // to it.
            aHWInfoAccessor.ConnectHWInfo();
            if (aHWInfoAccessor.IsChildMustMountNextToParentUnit_Parent(szParentUnitName))
            {
                // Such parents go to the adjacent-child check and skip the counting below.
                return IOAssignCheckPairUnit_FindParentChild_ForChildMustMountNextToParentUnit_Parent(
                    iParentRowNo, stParentProfileInfo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo);
            }

            // Profile taken子系列的序列化列表有、或者与unit概要情况相同
            int iPairUnitRowNo = 0;
            // Counting covers the whole main base, not just the neighbouring row, for parents that
            // do not require an adjacent child.
            uint uiPairUnitCount = CountOfMountedPairUnit(ParameterGrid, stProfileList, stParentProfileInfo, iParentRowNo, true, ref iPairUnitRowNo);

            // 2个以上搭载的情况下
            if (1 < uiPairUnitCount)
            {
                // 构造父“%s”指定了多个“%s”或“基础扩展单位（重复）”
                // 子系统为2个以上时错误
                string szParentSlotNameString = GetSlotNameString(iParentRowNo, ParameterGrid);

                // The slot label and type name fill the message, and the parent's row is reported.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69011), szParentSlotNameString, stParentProfileInfo.szTypeName);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // 可组合于扩展电源模块的情况下
            if (PROFILE_EXTENSIONCOMBINATION_OPTION == stParentProfileInfo.iExtCombinationCondition)
            {
                // An optional combination ends here: more than one child has already been
                // rejected, and having none is allowed.
                return true;
            }

            // 配对对象未设置时
            if (0 == uiPairUnitCount)
            {
                // 外部电源模块
                string szParentSlotNameString = GetSlotNameString(iParentRowNo, ParameterGrid);

                // A required child that is missing from the main base and the CPU rows reports the
                // parent.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69010), szParentSlotNameString, stParentProfileInfo.szTypeName);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // Exactly one child was found for a required combination.
            return true;

        }

        /// <summary>
        /// 选定幼机系列的存在确认（父系统 机体法贴扩展单元）
        /// </summary>
        /// <param name="iParentRowNo">子配备检查行No：0关</param>
        /// <param name="stParentProfileInfo">父配备轮廓信息</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        static bool IOAssignCheckPairUnit_FindParentChild_ForChildMustMountNextToParentUnit_Parent(
                        int iParentRowNo,
                        ST_PARAM_PROFILE_UNIT_INFO stParentProfileInfo,
                        IOAssignmentViewSettingDialog lpIViewDialog,
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        { 
            // Confirm on the next line
            int iNextRow = iParentRowNo + 1;
            // A required child must sit in the very next row. A base row or empty slot there means
            // the base has ended.
            if (IsExtBaseOrEmptySlot(GetCellString(iNextRow, 0, ParameterGrid)))
            {
                // The message text depends on the base mode and on where the parent sits.
                stErrorInfo.szErrMsg = IOAssignCheckPairUnit_GetPairUnitBaseEndErrMsg(iParentRowNo, lpIViewDialog, ParameterGrid);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // No unit name settings,
            ST_PARAM_PROFILE_UNIT_INFO stNextRowProfileInfo = GetProfileInfoByUnitName(GetCellString(iNextRow, 1, ParameterGrid), stProfileList);
            // A next row whose name is not in the profile list cannot be the child.
            if (stNextRowProfileInfo == null)
            {
                // 次の行にU该单元型号，除此之外不可能（未设置）的方式错误
                string szParentSlotNameString = GetSlotNameString(iParentRowNo, ParameterGrid);
                string szNextSlotNameString = GetSlotNameString(iNextRow, ParameterGrid);
                // The message names the parent slot, its type, and the next slot.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62248), szParentSlotNameString, stParentProfileInfo.szTypeName, szNextSlotNameString);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // 在下一行Unit type找不到子系统则错误
            if (false == stParentProfileInfo.szExtParentModuleTypeArray.Contains(stNextRowProfileInfo.szExtChildModuleType))
            {
                // 与配置对方的机型有差异，不能指定。
                string szParentSlotNameString = GetSlotNameString(iParentRowNo, ParameterGrid);
                string szNextSlotNameString = GetSlotNameString(iNextRow, ParameterGrid);
                // The same message is used when the next row is a profiled unit of a child type
                // the parent does not list.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62248), szParentSlotNameString, stParentProfileInfo.szTypeName, szNextSlotNameString);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // 判断子配对数，搭载多个子时录错误吧
            int iChildRow = 0;
            // The adjacent child is counted again together with every other match on the main base
            // and CPU rows, so a second child elsewhere also fails.
            uint uiPairUnitCount = CountOfMountedPairUnit(ParameterGrid, stProfileList, stParentProfileInfo, iParentRowNo, true, ref iChildRow);
            if (1 < uiPairUnitCount)
            {
                // 不能搭载多个
                string szParentSlotNameString = GetSlotNameString(iParentRowNo, ParameterGrid);
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69011), szParentSlotNameString, stParentProfileInfo.szTypeName);
                stErrorInfo.uiRow = (uint)iParentRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }
            // The next row holds a matching child, and there is no other.
            return true;
        }

        /// <summary>
        /// 选定与子系统相关的搭载条件验证（子系存在验证）
        /// </summary>
        /// <param name="iChildRowNo">子配备检查行No： 0off </param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        static bool IOAssignCheckPairUnit_FindChildParent(
                        int iChildRowNo,
                        IOAssignmentViewSettingDialog lpIViewDialog,
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        {
            // The name and profile are looked up the same way as on the parent side.
            string szChildUnitName = GetUnitName(iChildRowNo, ParameterGrid);
            ST_PARAM_PROFILE_UNIT_INFO stChildProfileInfo = GetProfileInfoByUnitName(szChildUnitName, stProfileList);
            if (stChildProfileInfo == null)
            {
                return true;
            }
    
            // 枠有单元型号的情况下，没有与父母的相应型号系列的情况下出局（Q6□B或Q3B）
            if (string.IsNullOrEmpty(stChildProfileInfo.szExtChildModuleType))
            {
                // A unit without a child type is not a child and passes.
                return true;
            }

            // 体强制附加是否存在验证支援
            HWInfoAccessor aHWInfoAccessor = new HWInfoAccessor();
            // A child that must be adjacent is checked against the row above it.
            aHWInfoAccessor.ConnectHWInfo();
            if (aHWInfoAccessor.IsChildMustMountNextToParentUnit_Child(szChildUnitName))
            {
                return IOAssignCheckPairUnit_FindChildParent_ForChildMustMountNextToParentUnit_Child(
                    iChildRowNo, stChildProfileInfo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo);
            }
                
            // 枠有单元型号有連結（对应列接头的连接）再的telegram的情况下
            if (PROFILE_EXTENSIONPOSITION_LEAVE == stChildProfileInfo.iExtModulePosition)
            {
                // iParentRow receives the parent's row only when exactly one parent is found.
                int iParentRow = 0;
                // Detached children search the whole main base for exactly one parent whose master
                // CPU matches.
                uint uiPairUnitCount = CountOfMountedPairUnit(ParameterGrid, stProfileList, stChildProfileInfo, iChildRowNo, false, ref iParentRow);
                // 通过搭载，配对器件，在配对条件的情况下配对对象为0
                if (0 == uiPairUnitCount)
                {
                    // With no parent on the main base or CPU rows, the child's row is reported.
                    string szChildSlotNameString = GetSlotNameString(iChildRowNo, ParameterGrid);
                    stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69010), szChildSlotNameString, stChildProfileInfo.szTypeName);
                    stErrorInfo.uiRow = (uint)iChildRowNo;
                    stErrorInfo.uiCol = 1;
                    return false;
                }
                // 禁止配对对象有两个以上的时候
                if (1 < uiPairUnitCount)
                {
                    // 无法枠有单元“%s”的“%s”来连接多个
                    string szChildSlotNameString = GetSlotNameString(iChildRowNo, ParameterGrid);
                    // More than one possible parent also fails, at the child's row.
                    stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69011), szChildSlotNameString, stChildProfileInfo.szTypeName);
                    stErrorInfo.uiRow = (uint)iChildRowNo;
                    stErrorInfo.uiCol = 1;
                    return false;
                }

                // master cpu取得，取得子主CPU
                int iParentMasterCPU = GetMasterCpu(iChildRowNo, ParameterGrid);
                // GetCpuNoFromRow returns 0 for the first CPU row, which lines up with the 0-based
                // master CPU value. The message adds 1 for display.
                int iChildMasterCPU = GetCpuNoFromRow(iParentRow, ParameterGrid);
                // The parent's row is turned into a 0-based CPU number and compared with the value
                // read from the child row's master CPU cell. Example: a master CPU value of 1
                // matches a parent in the second CPU row.
                if(iParentMasterCPU != iChildMasterCPU)
                {
                    // “%s”的“两”的主CPU不一致。
                    string szChildSlotNameString = GetSlotNameString(iChildRowNo, ParameterGrid);

                    // The message shows the parent row's CPU number plus 1.
                    stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62251), szChildSlotNameString, stChildProfileInfo.szTypeName, (iChildMasterCPU + 1).ToString());
                    stErrorInfo.uiRow = (uint)iChildRowNo;
                    stErrorInfo.uiCol = 5;
                    return false;
                }
            }
            else
            { 
                // 前行父系单元子专用的（枠有单元是单体的情况下）
                return IOAssignCheckPairUnit_FindChildParent_ForChildMustMountNextToParentUnit_Child(
                            iChildRowNo, stChildProfileInfo, lpIViewDialog, ParameterGrid, stProfileList, ref stErrorInfo );
            }

            // The detached child has exactly one parent, and its master CPU matches.
            return true;
        }

        /// <summary>
        /// 选定与子系统相关的搭载条件验证（子系统机体强制附加的情况下）
        /// </summary>
        /// <param name="iChildRowNo">子配备检查行No：0off </param>
        /// <param name="stChildProfileInfo">子配备轮廓信息</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        static bool IOAssignCheckPairUnit_FindChildParent_ForChildMustMountNextToParentUnit_Child(
                        int iChildRowNo,
                        ST_PARAM_PROFILE_UNIT_INFO stChildProfileInfo,
                        IOAssignmentViewSettingDialog lpIViewDialog,
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ref ST_ERROR_INFO stErrorInfo)
        { 
            // 在链接行上
            int iParentRow = iChildRowNo - 1;
            // An adjacent child needs its parent directly above it.
            if (IsExtBaseOrEmptySlot(GetCellString(iParentRow, 0, ParameterGrid)))
            {
                // 父母不存在
                stErrorInfo.szErrMsg = IOAssignCheckPairUnit_GetPairUnitBaseEndErrMsg(iChildRowNo, lpIViewDialog, ParameterGrid);
                // The message names the child unit and slot, or is empty when the child's own row
                // is a base or empty-slot row.
                stErrorInfo.uiRow = (uint)iChildRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // 这个条件不能设置在整个情况下
            ST_PARAM_PROFILE_UNIT_INFO stParentRowProfileInfo = GetProfileInfoByUnitName(GetUnitName(iParentRow, ParameterGrid), stProfileList);
            // The two CPU numbers are compared only after the row above has passed the type test.
            int iParentMasterCPU;
            int iChildMasterCPU;
            // A row above whose name is not in the profile list cannot be the parent.
            if (stParentRowProfileInfo == null)
            {
                // 不能在父系统的行指定其他单元
                string szChildUnitName = GetSlotNameString(iChildRowNo, ParameterGrid);
                string szParentSlotNameString = GetSlotNameString(iParentRow, ParameterGrid);

                // The message names the child slot, the child type, and the slot above.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62250), szChildUnitName, stChildProfileInfo.szTypeName, szParentSlotNameString );
                stErrorInfo.uiRow = (uint)iChildRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // 父系结构不存在的情况下
            if (false == stParentRowProfileInfo.szExtParentModuleTypeArray.Contains(stChildProfileInfo.szExtChildModuleType))
            {
                // 不能指定与父系统相应的其他机种
                string szChildSlotNameString = GetSlotNameString(iChildRowNo, ParameterGrid);
                string szParentSlotNameString = GetSlotNameString(iParentRow, ParameterGrid);
                // A profiled unit above that does not list the child's type fails with the same
                // text.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62250), szChildSlotNameString, stChildProfileInfo.szTypeName, szParentSlotNameString );
                stErrorInfo.uiRow = (uint)iChildRowNo;
                stErrorInfo.uiCol = 1;
                return false;
            }

            // master cpu取得，取得双主机 CPU
            iParentMasterCPU = GetMasterCpu(iChildRowNo, ParameterGrid);
            // GetCpuNoFromRow gives -1 when the row above is not a CPU-slot row.
            iChildMasterCPU = GetCpuNoFromRow(iParentRow, ParameterGrid);
            if (iParentMasterCPU != iChildMasterCPU)
            {
                // “%s”的“两”的主CPU不一致。
                string szChildSlotNameString = GetSlotNameString(iChildRowNo, ParameterGrid);
                // The child's master CPU cell in column 5 is reported.
                stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_62251), szChildSlotNameString, stChildProfileInfo.szTypeName, (iChildMasterCPU + 1).ToString());
                stErrorInfo.uiRow = (uint)iChildRowNo;
                stErrorInfo.uiCol = 5;
                return false;
            }

            // The unit above is a matching parent with the same CPU.
            return true;
        }

        /// <summary>
        /// 计算搭载数量
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stSrcProfileInfo">计算源单元信息</param>
        /// <param name="srcRowNo">测试源单位行编号</param>
        /// <param name="argParent">子机器查询嘉宾为父机器的false</param>
        /// <param name="pairUnitRowNo">要搭载的的1个时，找到的单位行编号</param>
        /// <returns>搭载数量</returns>
        static uint CountOfMountedPairUnit(
                        C1FlexGridEx ParameterGrid,
                        List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList,
                        ST_PARAM_PROFILE_UNIT_INFO stSrcProfileInfo,
                        int srcRowNo,
                        bool argParent,
                        ref int pairUnitRowNo)
        {
            // uiCount counts matches, and iTmpRowNo keeps the row of the last match.
            uint uiCount = 0;
            int iTmpRowNo = 0;
            // Rows from 2 on are scanned, CPU rows included.
            for(int iRowNo = 2; iRowNo < ParameterGrid.Rows.Count; iRowNo++)
            { 
                // 与计算源单元行相同的情况下，跳过计算源
                if(srcRowNo == iRowNo ) continue;
    
                // 确认单位行
                string szSlotName = GetCellString(iRowNo, 0, ParameterGrid);
                // 确认是否为基地阻断等检出单位
                if( IsExtBaseOrEmptySlot( szSlotName ) )
                {
                    // 跳过扩展基础・空槽位
                    continue;
                }
    
                // 作为对象。获取序列化列表和unit概要，和确认单元类型的乘法
                int iCheckTelegram = 0;
                // Non-CPU rows take their base number from the row's slot user data; CPU rows keep
                // 0.
                if( SystemParameterStatic.CPU_SLOT != szSlotName )
                {
                    // Rows on an extension base are skipped, so pairs are counted only on the main
                    // base and in CPU rows.
                    iCheckTelegram = SystemParameterStatic.GetBaseNoFromStringData( GetSlotNoValue(iRowNo, ParameterGrid) );
                }
                // Only rows on base 0 and CPU rows are counted.
                if( 0 != iCheckTelegram )
                {
                    // 跳过main base以外的基础telegram
                    continue;
                }
    
    
     	        // 获取序列化列表和unit概要
                string szRowUnitName = GetUnitName(iRowNo, ParameterGrid);
                // Rows whose name is not in the profile list are not counted.
                ST_PARAM_PROFILE_UNIT_INFO stProfileInfo = GetProfileInfoByUnitName(szRowUnitName, stProfileList);
                if( stProfileInfo == null )
                {
                    // 枠有单元进一步信息无法获得应
                    continue;
                }

                bool bMountEnable = false;
     	        // unit halves乘法
                if (argParent)  // 嘉宾父
                {
                    // When the source is the parent, a row matches if the source lists the row's
                    // child type. When the source is the child, a row matches if it lists the
                    // source's child type.
                    bMountEnable = stSrcProfileInfo.szExtParentModuleTypeArray.Contains(stProfileInfo.szExtChildModuleType);
                }
                else    // 子嘉宾
                {
                    bMountEnable = stProfileInfo.szExtParentModuleTypeArray.Contains(stSrcProfileInfo.szExtChildModuleType);

                }

                if (bMountEnable)
                {
                    // 配对对象发现！ 増加
                    uiCount++;
                    // With several matches the last one's row is kept, but it is not handed back.
                    iTmpRowNo = iRowNo;
                }
            }
            // The pair row is reported only when exactly one match is found. Otherwise the
            // caller's value is left alone.
            if( 1 == uiCount )
            {
                pairUnitRowNo = iTmpRowNo;
            }
    
            // Example: two matching rows give 2 and leave pairUnitRowNo as it was passed in.
            return uiCount;
        }

        /// <summary>
        /// 高温规格分机体扩展单位有无相对应检查是否强制覆盖
        /// </summary>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        static bool IOAssignCheckMountedExUnitOnExBase(
                        IOAssignmentViewSettingDialog lpIViewDialog, 
                        C1FlexGridEx ParameterGrid,
                        ref ST_ERROR_INFO stErrorInfo)
        {
            // In auto base mode there is no base row to pass, so the check succeeds.
            if (lpIViewDialog.isBaseModeAuto())
            { 
                // 还有自动申报只有脱机的时候，只有高温规格的分机体单枪能搭上，所以没有运行强制
                return true;
            }

            // HWInfoAccessor answers whether a unit is an extension unit of a multi-slot CPU.
            HWInfoAccessor aHWInfoAccessor = new HWInfoAccessor();
            aHWInfoAccessor.ConnectHWInfo();
            // 发现扩展单元比还有基础，编号错误
            string szSlotName = "";
            // bFoundUnit turns true at the first base row and stays true, so every named unit
            // after it is tested.
            bool bFoundUnit = false;
            for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                // Column 0 tells base rows and empty slots apart from unit rows.
                szSlotName = GetCellString(iRow, 0, ParameterGrid);
                if (IsExtBaseOrEmptySlot(szSlotName))
                {
                    // 当基础行和空槽位行的情况下
                    if (0 < szSlotName.Length)
                    {
                        // 基础
                        bFoundUnit = true;
                    }
                    // A blank column 0 is skipped without setting the flag.
                    continue;
                }

                if (bFoundUnit)
                {
                    // 能搭在选择基础以后
                    // 多CPU使用的高温规格CPU多CPU和使用时部分CPU，使用错误。
                    string szCheckUnitName = GetUnitName(iRow, ParameterGrid);
                    // Rows without a name after a base row are skipped.
                    if (0 >= szCheckUnitName.Length)
                    {
                        continue;
                    }

                    // 选择不能单独使用的单位
                    if (aHWInfoAccessor.IsExtUnitOfMultiSlotCpu(szCheckUnitName))
                    {
                        // “%s”は「选择基础单独使用不能」的扩展单位。
                        // 基础选定时的telegram
                        stErrorInfo.szErrMsg = IOAssignCheckPairUnit_GetPairUnitBaseEndErrMsg(iRow, lpIViewDialog, ParameterGrid);
                        // The message is built by the same helper that the pair checks use.
                        stErrorInfo.uiRow = (uint)iRow;
                        stErrorInfo.uiCol = 1;
                        return false;
                    }
                }
            }

            // No such extension unit appears after a base row.
            return true;
        }

        /// <summary>
        /// arrange行的槽位名表示文本取得
        /// </summary>
        /// <param name="iRowNo">行No</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>表示文本</returns>
        static string GetSlotNameString(int iRowNo, C1FlexGridEx ParameterGrid)
        {
            // Row 2 gets a fixed label from the resource table.
            if (2 == iRowNo)
            {
                return StringResource.Instance.GetString(GXW3StringID.SID_62252);
            }

            string szSlotName = GetCellString(iRowNo, 0, ParameterGrid);
	        // Base rows and empty slots have no label.
	        if( IsExtBaseOrEmptySlot( szSlotName ) )
	        {
		        return "";
	        }

            int iTelegram = 0;
	        // Non-CPU rows take their slot number from the row's slot user data.
	        if( SystemParameterStatic.CPU_SLOT != szSlotName)
	        {
                iTelegram =  SystemParameterStatic.GetBaseSlotNoFromStringData( GetSlotNoValue(iRowNo, ParameterGrid) );
	        }
            else
            {
                // CPU rows get their number from their distance to row 3, so the first CPU row is
                // 0.
                iTelegram =  iRowNo - 3;
            }

	        // Example: the first CPU row, row 3, is labelled with 0 and row 4 with 1, each put
	        // into the label format.
	        return string.Format(StringResource.Instance.GetString(GXW3StringID.SID_62253), iTelegram.ToString());

        }

        /// <summary>
        /// 搭载单元无法指定的情况下的错误信息合成
        /// </summary>
        /// <param name="iRowNo">Row number</param>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <returns>Error信息</returns>
        static string IOAssignCheckPairUnit_GetPairUnitBaseEndErrMsg(int iRowNo, IOAssignmentViewSettingDialog lpIViewDialog, C1FlexGridEx ParameterGrid)
        {
            // Rows outside the grid give an empty message.
            if ((ParameterGrid.Rows.Count <= iRowNo) || (0 > iRowNo) )
	        {
		        return "";
	        }

	        // 除基础行以外不搭载的单位的话，除外
	        string szSlotName = GetCellString(iRowNo, 0, ParameterGrid);
	        // Base and empty-slot rows also give an empty message.
	        if( IsExtBaseOrEmptySlot(szSlotName) )
	        {
		        return "";
	        }

	        string szUnitName = GetUnitName(iRowNo, ParameterGrid);
            string szSlotNameString = GetSlotNameString(iRowNo, ParameterGrid);
	        string szErrMsg = "";
	        string szBaseStr = "";
    
    
	        // I/O分配时的强制攻击, 1槽布局选定的情况下
	        if( lpIViewDialog.isBaseModeAuto() /*I/OAllocation 模式是 1 slot index*/)
	        {
		        // In auto base mode the text names the unit and its slot.
		        szErrMsg = String.Format( StringResource.Instance.GetString(GXW3StringID.SID_62256), szUnitName, szSlotNameString );
	        }
	        else
	        {
		        //CompactFormat combobox以外
		        int iCheckTelegram= 0;
		        // CPU rows keep base number 0.
		        if( SystemParameterStatic.CPU_SLOT != szSlotName )
		        {
			        iCheckTelegram = SystemParameterStatic.GetBaseNoFromStringData( GetSlotNoValue(iRowNo, ParameterGrid) );
		        }
    
		        // Base 0 uses the main-base text; other bases put their number into a separate
		        // text.
		        if( 0 == iCheckTelegram )
		        {
                    szBaseStr = String.Format( StringResource.Instance.GetString(GXW3StringID.SID_62254) );
		        }
		        else
		        {
			        szBaseStr = String.Format( StringResource.Instance.GetString(GXW3StringID.SID_62255), iCheckTelegram.ToString() );
		        }
    
		        // The unit, the base text and the slot label fill the message.
		        szErrMsg = String.Format( StringResource.Instance.GetString(GXW3StringID.SID_62249), szUnitName, szBaseStr, szSlotNameString  );
	        }
	        return szErrMsg;
        }

        /// <summary>
        /// 搭载单元类型获取
        /// </summary>
        /// <param name="szUnitName">单元类型字符串</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <returns>故殖内的搭载单元类型（无法取得：NULL时为NULL）</returns>
        static ST_PARAM_PROFILE_UNIT_INFO GetProfileInfoByUnitName(string szUnitName, List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList)
        {
            // An empty or null name returns null at once.
            if (string.IsNullOrEmpty(szUnitName))
            {
                return null;
            }

            // Matching is an exact, case-sensitive comparison with szTypeName, and the first match
            // is returned.
            for(int i = 0; i < stProfileList.Count; i++)
            {
                if(szUnitName == stProfileList[i].szTypeName)
                {
                    return stProfileList[i];
                }
            }
    
            // null means the name is not in the list; callers treat such rows as not being pair
            // units.
            return null;    //无法获取不包括的时
        }

        /// <summary>
        /// 扩展基础或空槽位
        /// </summary>
        static bool IsExtBaseOrEmptySlot(string szSlotName)
        {
            // The slot text is compared with seven resource texts, and any match marks a base or
            // empty-slot row.
            if (StringResource.Instance.GetString(GXW3StringID.SID_62045) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62046) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62047) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62048) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62049) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62050) == szSlotName
                || StringResource.Instance.GetString(GXW3StringID.SID_62051) == szSlotName)
                {
		        //在表示的情况下除外
		        return true;
	        }

	        //空数传通过在空白情况除外

	        if( string.IsNullOrEmpty(szSlotName) )
	        {
		        // A null or empty slot text is treated the same way.
		        return true;
	        }

	        // Any other text, such as the CPU-slot text or a slot number, marks a unit row.
	        return false;
        }

        /// <summary>
        /// 包括在行的CPU No,获取
        /// 获取排气端口的情况下，-1返回
        /// </summary>
        /// <param name="iRowNo">行No</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>获取结果 the CPU No对指定进行+1做成返含</returns>
        public static int GetCpuNoFromRow(int iRowNo, C1FlexGridEx ParameterGrid)
        {
            // -1 is returned unchanged for non-CPU rows.
            int iCPUNo = -1;		//获取结果

	        //行槽位种取出
            string szSlotType = GetCellString(iRowNo, 0, ParameterGrid);
	        //排气口跳过
	        if( SystemParameterStatic.CPU_SLOT != szSlotType )
	        {
		        // Only CPU rows have a CPU number.
		        return iCPUNo;
	        }
    
	        //获取CPU槽位行数
	        for(int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
	        {
		        // Counting stops at the requested row, so the result is its 0-based position among
		        // CPU rows with a main-slot unit.
		        if( iRowNo < iRow )	break;
                szSlotType = GetCellString(iRow, 0, ParameterGrid);
	            // Example: CPU rows 3, 4 and 5, all with main-slot names, give 0, 1 and 2.
	            if( (SystemParameterStatic.CPU_SLOT == szSlotType) && (SystemParameterStatic.IsMainSlotUnit(GetCellString(iRow, 1, ParameterGrid))) )
		        {
			        iCPUNo++;
		        }
	        }
	        // A CPU row whose own name is not a main-slot unit gets the same number as the CPU row
	        // before it.
	        return iCPUNo;
        }

        /// <summary>
        /// 网格数据列的指定行取得
        /// </summary>
        /// <param name="iRowNo">行No</param>
        /// <param name="iColNo">数据列No</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>取得数据</returns>
        public static string GetCellString(int iRowNo, int iColNo, C1FlexGridEx ParameterGrid)
        {
            string szRetVal = "";
            // A row or column outside the grid returns an empty string without reading the grid.
            if ((ParameterGrid.Rows.Count <= iRowNo) || (iRowNo < 0)
                || (ParameterGrid.Cols.Count <= iColNo) || (iColNo < 0))
            {
                return szRetVal;
            }

            // A null cell also gives an empty string.
            if (ParameterGrid[iRowNo, iColNo] != null)
            {
                szRetVal = ParameterGrid[iRowNo, iColNo].ToString();
            }

            return szRetVal;
        }

        /// <summary>
        /// 指定行的机种名文本获取
        /// </summary>
        /// <param name="iRowNo">行No</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>机型名行的表示文本</returns>
        public static string GetUnitName(int iRowNo, C1FlexGridEx ParameterGrid)
        {
            // The column-1 text is read as it stands first.
            string szUnitName = GetCellString(iRowNo, 1, ParameterGrid);

            //CPU以及带有单元的机型名表示的情况，import需要枠有单元机型名除外
            //考虑
            string strCPUCheck = StringResource.Instance.GetString(GXW3StringID.SID_62058);
    
            // IndexOf finds the first occurrence of the marker text.
            int iTmpPos = szUnitName.IndexOf(strCPUCheck);
    
                // A marker at position 0 is not cut, because only a marker after the model name is
                // removed.
                if (0 < iTmpPos)
                {
                    // Example: a name with the marker at position 8 keeps only its first 8
                    // characters.
                    szUnitName = szUnitName.Substring(0, iTmpPos);
                }
            

            return szUnitName;
        }

        /// <summary>
        /// 指定行的主CPU获取
        /// </summary>
        /// <param name="iRowNo">行No</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>执行文件行的主CPU</returns>
        public static int GetMasterCpu(int iRowNo, C1FlexGridEx ParameterGrid)
        {
            // An empty master CPU cell gives 0 without any conversion.
            int iRetValue = 0;
            string szMasterCpu = GetCellString(iRowNo, 5, ParameterGrid);
            if (!string.IsNullOrEmpty(szMasterCpu))
            {
                uint uiMcpu = 0;
                // Non-empty text goes through the master CPU combo conversion, and the result is
                // cast to int.
                SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, szMasterCpu, ref uiMcpu);
                iRetValue = (int)uiMcpu;
            }
            return iRetValue;
        }

        /// <summary>
        /// 前期化以外的I/O指派设置的存在验证
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>以外I/O指派设置幾か有：true之外的前機前最初： false</returns>
        public static bool IsExistIOAssignment(C1FlexGridEx ParameterGrid)
        {
            // The scan stops at the first row from 3 on that has any of the checked cells filled.
            bool bIsExistIOAssignmentCell = false;
	        for(int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
	        {
		        bIsExistIOAssignmentCell = IsExistIOAssignmentRow( iRow, ParameterGrid );
		        if( bIsExistIOAssignmentCell )	break;
	        }
	        // false for a grid with no rows after the headers, or with all of them empty.
	        return bIsExistIOAssignmentCell;
        }

        /// <summary>
        /// 期间然后设定前，设置有无验证
        /// 修改判断项目时，将判断项目补充到IOAssignCheck()引数中
        /// </summary>
        /// <param name="iRowNo">网格行NO</param>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <returns>真以下一个项目内之际：也是假</returns>
        public static bool IsExistIOAssignmentRow(int iRowNo, C1FlexGridEx ParameterGrid)
        {
            // Column 6 is read along with columns 1 to 5; column 0, the slot text, is not.
            string szItem_UNITPARAM = GetCellString(iRowNo, 6, ParameterGrid);

            // Any single non-empty cell is enough.
            if (!string.IsNullOrEmpty(GetCellString(iRowNo, 1, ParameterGrid)) 
                || !string.IsNullOrEmpty(GetCellString(iRowNo, 2, ParameterGrid)) 
                || !string.IsNullOrEmpty(GetCellString(iRowNo, 3, ParameterGrid)) 
                || !string.IsNullOrEmpty(GetCellString(iRowNo, 4, ParameterGrid))
                || !string.IsNullOrEmpty(GetCellString(iRowNo, 5, ParameterGrid))
                || !string.IsNullOrEmpty(szItem_UNITPARAM)
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 在多CPU系统上搭载的禁用单元检查
        /// </summary>
        /// <param name="lpIViewDialog">Scheren指定值</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stProfileList">Unit information list</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>禁用单元独占方式返回：TRUE 枠有单元数因为两个以上返回：FALSE</returns>
        static bool IOAssignCheckDisabledUnitOnMultiCpu(IOAssignmentViewSettingDialog lpIViewDialog, C1FlexGridEx ParameterGrid, List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, ref ST_ERROR_INFO stErrorInfo)
        {    
            // The assert fires only in debug builds.
            Debug.Assert(stProfileList != null);

            // szRowUnitNameCell and iCell keep the first single-CPU-only unit and its row.
            string szRowUnitNameCell = "";
            int iCell = 0;
            int iMasterUnitNum = 0;
            HWInfoAccessor aHWInfoAccessor = new HWInfoAccessor();
            aHWInfoAccessor.ConnectHWInfo();
	        // The scan starts at row 2 and covers every row.
	        for(int iCnt= 2;iCnt < ParameterGrid.Rows.Count;iCnt++)
	        {
                string szSlotName = GetCellString(iCnt, 0, ParameterGrid);
                string szUnitName = GetUnitName(iCnt, ParameterGrid);
                // Only CPU rows with a main-slot unit count as CPUs.
                if (SystemParameterStatic.CPU_SLOT == szSlotName && SystemParameterStatic.IsMainSlotUnit(szUnitName))
                {
                    iMasterUnitNum++;
                }

                // 检查是否搭载了一个在多CPU环境下只能不使用
                if (string.IsNullOrEmpty(szRowUnitNameCell) && aHWInfoAccessor.IsOnlySingleCpuSystem(szUnitName))
                {
                    // Once one single-CPU-only unit is recorded, later ones are not.
                    szRowUnitNameCell = szUnitName;
                    iCell = iCnt;
                }
	        }

            // The error is raised only when more than one CPU is present and a single-CPU-only
            // unit is mounted. The first such unit is reported.
            bool bRetVal = (1 >= iMasterUnitNum) || string.IsNullOrEmpty(szRowUnitNameCell);
            if (!bRetVal)
            {
                // The message names the first such unit.
                stErrorInfo.szErrMsg = string.Format(StringResource.Instance.GetString(GXW3StringID.SID_69012), szRowUnitNameCell);
                stErrorInfo.uiRow = (uint)iCell;
                stErrorInfo.uiCol = 1;
            }

            // true with at most one CPU, or with no single-CPU-only unit.
            return bRetVal;
        }

        /// <summary>
        /// Returns true for three fixed power names. CheckBaseUnitAndPowerUnit uses it for its
        /// second base group, for both the main and the extra power.
        /// </summary>
        static bool IsRedundantPowerName(string szPowerName)
        {
            if ("R63RP" == szPowerName
                || "R64RP" == szPowerName
                || "R69RP" == szPowerName
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the link direct device setting. When it is 0 and one of the listed network models
        /// has the own CPU as master, it offers to set the value to 1. A failed read, a non-zero
        /// value, or no matching unit returns without a message.
        /// </summary>
        internal static void CheckCCIENexus(IOAssignmentEditorControl iIOEditor, bool bShowMessage)
        {
            // When the read fails the method returns before this starting value is used.
            uint dwLinkDirectDevice = uint.MaxValue;
            if (!GetLinkDirectDeviceSettingValue(ref dwLinkDirectDevice))
            {
                // 获取失败，不提示
                return;
            }

            // Only a setting of 0 triggers the prompt. Answering Yes writes 1.
            if (0 == dwLinkDirectDevice)
            {
                // CC-IE Nexus 单元
                List<string> CCIEList = new List<string>
                {
                    "RJ71GN11-T2", // CCIE Control(5port)、RJ71GN11-T2
                    "RD78G4",
                    "RD78G8",
                    "RD78G16",
                    "RD78G32",
                    "RD78G64",
                    "RD78GHV",
                    "RD78GHW",
                    "RD78G4(S)",
                    "RD78G8(S)",
                    "RD78G16(S)",
                    "RJ71GN11-EIP(T+E)",     
                    "LD78G4(S)",
                    "LD78G16(S)",
                    "RJ71GN11-SX",
                };

                // The slot data comes from the editor.
                List<ST_PARAM_SLOTINFO> slotInfoList = new List<ST_PARAM_SLOTINFO>();
                iIOEditor.GetIOSlotInfoData().GetParameterAllData(ref slotInfoList);

                // 获取本机CPU序号，后续用于判断是否搭载在本机CPU上
                uint hostCPUNo = 0;
                foreach (var slotInfo in slotInfoList)
                {
                    // The first CPU slot flagged as own CPU gives the host number; without one the
                    // number stays 0.
                    if (0x9 == slotInfo.dwUnitKind && true == slotInfo.bOwnCpu)
                    {
                        // cpuNo 即使不是本机CPU，也不影响判断结果
                        hostCPUNo = slotInfo.dwCpuNo;
                        break;
                    }
                }

                // Only non-CPU slots with a listed model name are considered.
                foreach (var slotInfo in slotInfoList)
                {
                    // dwMasterCpu counts from 0 while dwCpuNo counts from 1, hence the +1 when
                    // comparing.
                    if (0x9 != slotInfo.dwUnitKind && CCIEList.Contains(slotInfo.szUnitName) && (hostCPUNo == slotInfo.dwMasterCpu + 1))
                    {
                        // The first matching unit ends the method, whether or not a message was
                        // shown.
                        if (bShowMessage)
                        {
                            // A unit whose PC series is 6 gets the other text.
                            string strExtra = StringResource.Instance.GetString(GXW3StringID.SID_69014);
                            // QCPU时
                            if (6 == slotInfo.dwUnitPCSeries)
                            {
                                strExtra = StringResource.Instance.GetString(GXW3StringID.SID_69029);
                            }
                            
                            // The default button is No, so pressing Enter leaves the setting
                            // unchanged.
                            var dlgresult = MessageBox.Show(strExtra, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            // Only a Yes answer writes the value 1.
                            if (DialogResult.Yes == dlgresult)
                            {
                                // 设置为直通设备
                                SetLinkDirectDeviceSettingValue(1u);
                            }
                        }
                        return;
                    }
                }
            }
            else
            {
                // A non-zero setting ends the method without looking at the slots.
                return;
            }
            return;
        }

        /// <summary>
        /// 记录单元设置扶栏(welcome/bienvenue）
        /// 强制设定受理历史成果连接器并记录单元存在的情况下
        /// 或者在巴克语器件标签数据和事件历史保存连接器记录单元存在的情况下强制设置器件信息的情况下显示指导信息
        /// </summary>
        /// <param name="iIOEditor">Editor</param>
        /// <param name="bShowMessage">是否展示信息的标志</param>
        internal static void CheckRecorderUnit(IOAssignmentEditorControl iIOEditor, bool bShowMessage)
        {
            // 期间，分配实时机型M2GSeries的情况GRF关系
            using (EntityProvider anEntityProvider = new EntityProvider())
            {
                // The project is looked up under "Project". If it is missing, the series stays R
                // and the check goes on.
                IProject aProject = anEntityProvider.FindFirstElement(Project.Types.Project, "Project") as IProject;
                int PCSeries = Project.PcSeries.RSeries;
                if (aProject != null)
                {
                    // RCPU串或双机种串单元（有可能）满足条件
                    PCSeries = aProject.PCSeries;
                }

                // M2G-series projects are not checked.
                if (Project.PcSeries.M2GSeries == PCSeries)
                {
                    return;
                }
            }

            // 读取设备标签数据
            uint dwLabelDataDevice = uint.MaxValue;
            // A failed read leaves the flag false, and the method goes on to the next setting.
            bool bLabelDataDevice = false;
            // Values other than 0 or 1 end the check without any message. A failed read leaves the
            // flag false.
            if (GetDeviceLabelSettingValue(ref dwLabelDataDevice))
            {
                // Only 0 marks the setting as one to change to 1 below.
                if (0 == dwLabelDataDevice)
                {
                    bLabelDataDevice = true;
                }
                else if (1 == dwLabelDataDevice)
                {
                    bLabelDataDevice = false;
                }
                else
                {
                    return;
                }
            }

            // 读取事件历史保存连接器
            uint dwOpsSave = uint.MaxValue;
            // The event history setting is read the same way, from PcRasSettings.
            bool bOpsSave = false;
            if (GetSaveDeviceLabelOpsSettingValue(ref dwOpsSave))
            {
                if (0 == dwOpsSave)
                {
                    bOpsSave = true;
                }
                else if (1 == dwOpsSave)
                {
                    bOpsSave = false;
                }
                else
                {
                    return;
                }
            }

            // Nothing happens unless at least one of the settings is 0.
            if (bLabelDataDevice || bOpsSave)
            {
                // 保存历史数据记录仪单元
                List<string> RSCList = new List<string>
                {
                    "RD81RC96",
                    "RD81RC96-CA"
                };

                // 获取本机CPU序号，后续用于判断是否搭载在本机CPU上
                List<ST_PARAM_SLOTINFO> slotInfoList = new List<ST_PARAM_SLOTINFO>();
                // The host CPU number is found the same way as in CheckCCIENexus.
                iIOEditor.GetIOSlotInfoData().GetParameterAllData(ref slotInfoList);

                uint hostCPUNo = 0;
                foreach (var slotInfo in slotInfoList)
                {
                    if (0x9 == slotInfo.dwUnitKind && true == slotInfo.bOwnCpu)
                    {
                        hostCPUNo = slotInfo.dwCpuNo;
                        break;
                    }
                }

                foreach (var slotInfo in slotInfoList)
                {
                    // dwMasterCpu counts from 0 and dwCpuNo from 1, so 1 is added before
                    // comparing.
                    if (0x9 != slotInfo.dwUnitKind && RSCList.Contains(slotInfo.szUnitName) && (hostCPUNo == slotInfo.dwMasterCpu + 1))
                    {
                        // Both settings are written only inside this branch, so without messages
                        // nothing changes.
                        if (bShowMessage)
                        {
                            string MessageString = string.Empty;
                            if (bLabelDataDevice)
                            {
                                MessageString += StringResource.Instance.GetString(GXW3StringID.SID_69018);
                                SetDeviceLabelSettingValue(1u);
                            }

                            if (bOpsSave)
                            {
                                MessageString += StringResource.Instance.GetString(GXW3StringID.SID_69019);
                                SetSaveDeviceLabelOpsSettingValue(1u);
                            }

                            // The base text is followed by one or both extra texts, with the
                            // label-data text first.
                            MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.SID_69017) + MessageString, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        // The first matching unit ends the method.
                        return;
                    }
                }
            }
            else
            {
                return;
            }

            return;
        }

        /// <summary>
        /// Reads the row's column-0 user data through SystemParameterStatic.GetUserDataValue and
        /// returns string.Empty for null or empty.
        /// </summary>
        private static string GetSlotNoValue(int row, C1FlexGridEx ParameterGrid)
        {
            string szValue = SystemParameterStatic.GetUserDataValue(row, 0, ParameterGrid);
            
            if (string.IsNullOrEmpty(szValue))
            {
                return string.Empty;
            }

            return szValue;
        }

        /// <summary>
        /// Finds the own-CPU parameter element under Project, then its DeviceSettings child, and
        /// reads the link direct device value as an unsigned integer. A missing element, an invalid
        /// node or a failed read returns false.
        /// </summary>
        private static bool GetLinkDirectDeviceSettingValue(ref uint dwLinkDirectDevice)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                // A child that is not an IParameterCpuInfo counts as missing.
                IParameterCpuInfo adNodeCPUInfo = element.FindChild("DeviceSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // The node must pass IsNodeValidity before its value is read.
                if (!adNodeCPUInfo.IsNodeValidity(NID.LinkDirectDevice))
                {
                    return false;
                }
                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();

                // The value is read into an intermediate parameter object and then taken out with
                // GetUInteger.
                uint paramerr = adNodeCPUInfo.GetParameterData(NID.LinkDirectDevice, adInfoItemUInteger);
                if (ParamErr.Success != paramerr)
                {
                    return false;
                }

                if (ParamErr.Success != adInfoItemUInteger.GetUInteger(ref dwLinkDirectDevice))
                {
                    return false;
                }
            }

            // true only after both reads succeed.
            return true;
        }


        /// <summary>
        /// Finds the same node as GetLinkDirectDeviceSettingValue and writes one unsigned value to
        /// it.
        /// </summary>
        private static bool SetLinkDirectDeviceSettingValue(uint dwLinkDirectDevice)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                IParameterCpuInfo adNodeCPUInfo = element.FindChild("DeviceSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // The set is wrapped between operation 0 and operation 1 on the element. If an
                // early step fails, the closing call is not made.
                bool operateSuccess = EntityAccessor.OperateElement(0u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }

                // The value is first packed into an intermediate parameter object.
                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();
                var paramErr = adInfoItemUInteger.SetUInteger(dwLinkDirectDevice);
                if (ParamErr.Success != paramErr)
                {
                    return false;
                }

                // SetParameterData writes the node; a non-success code returns before the closing
                // operation.
                uint err = adNodeCPUInfo.SetParameterData(NID.LinkDirectDevice, adInfoItemUInteger);
                if (ParamErr.Success != err)
                {
                    return false;
                }

                // true only when the closing OperateElement call also succeeds.
                operateSuccess = EntityAccessor.OperateElement(1u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the same lookup as the link direct reader, for the device label data collection
        /// node under DeviceSettings.
        /// </summary>
        private static bool GetDeviceLabelSettingValue(ref uint dwLabelDataDevice)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                IParameterCpuInfo adNodeCPUInfo = element.FindChild("DeviceSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // Node validity is checked before reading.
                if (!adNodeCPUInfo.IsNodeValidity(NID.PCDev_DeviceLabel_DataCollect))
                {
                    return false;
                }
                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();

                uint paramerr = adNodeCPUInfo.GetParameterData(NID.PCDev_DeviceLabel_DataCollect, adInfoItemUInteger);
                if (ParamErr.Success != paramerr)
                {
                    return false;
                }

                if (ParamErr.Success != adInfoItemUInteger.GetUInteger(ref dwLabelDataDevice))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the device label data collection node with the same open, set and close sequence
        /// as the link direct writer.
        /// </summary>
        private static bool SetDeviceLabelSettingValue(uint dwDeviceLabelData)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                IParameterCpuInfo adNodeCPUInfo = element.FindChild("DeviceSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // Operation 0 is called before the value is set, and operation 1 after it.
                bool operateSuccess = EntityAccessor.OperateElement(0u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }

                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();
                var paramErr = adInfoItemUInteger.SetUInteger(dwDeviceLabelData);
                if (ParamErr.Success != paramErr)
                {
                    return false;
                }

                uint err = adNodeCPUInfo.SetParameterData(NID.PCDev_DeviceLabel_DataCollect, adInfoItemUInteger);
                if (ParamErr.Success != err)
                {
                    return false;
                }

                operateSuccess = EntityAccessor.OperateElement(1u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the event history save node from the PcRasSettings child instead of
        /// DeviceSettings.
        /// </summary>
        private static bool GetSaveDeviceLabelOpsSettingValue(ref uint dwLabelDataDevice)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                IParameterCpuInfo adNodeCPUInfo = element.FindChild("PcRasSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // Node validity is checked before reading, as in the other readers.
                if (!adNodeCPUInfo.IsNodeValidity(NID.PCRas_EventHistory_Save_DevLabel_Ops))
                {
                    return false;
                }
                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();

                uint paramerr = adNodeCPUInfo.GetParameterData(NID.PCRas_EventHistory_Save_DevLabel_Ops, adInfoItemUInteger);
                if (ParamErr.Success != paramerr)
                {
                    return false;
                }

                if (ParamErr.Success != adInfoItemUInteger.GetUInteger(ref dwLabelDataDevice))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes the PcRasSettings event history node with the same open, set and close sequence.
        /// </summary>
        private static bool SetSaveDeviceLabelOpsSettingValue(uint dwOpsSave)
        {
            using (EntityProvider aPrjEntityProvider = new EntityProvider())
            {
                IElement element = aPrjEntityProvider.FindFirstElement(Project.Types.ParameterOwnCpuInfo, "Project");
                if (element == null)
                {
                    return false;
                }

                IParameterCpuInfo adNodeCPUInfo = element.FindChild("PcRasSettings") as IParameterCpuInfo;

                if (adNodeCPUInfo == null)
                {
                    return false;
                }

                // A failed opening operation returns before anything is written.
                bool operateSuccess = EntityAccessor.OperateElement(0u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }

                CGCParam_IntermediateParam_UInteger adInfoItemUInteger = new CGCParam_IntermediateParam_UInteger();
                var paramErr = adInfoItemUInteger.SetUInteger(dwOpsSave);
                if (ParamErr.Success != paramErr)
                {
                    return false;
                }

                uint err = adNodeCPUInfo.SetParameterData(NID.PCRas_EventHistory_Save_DevLabel_Ops, adInfoItemUInteger);
                if (ParamErr.Success != err)
                {
                    return false;
                }

                operateSuccess = EntityAccessor.OperateElement(1u, adNodeCPUInfo.ElemId, "", false);
                if (!operateSuccess)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 检查CC-IE Nexus单元的搭载数量 个
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>没问题：true，错误的情况：false</returns>
        private static bool CheckNetworkUnitMaxCount(C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stErrorInfo)
        {
            // Calls the worker overload and turns the kind names and the limit it returns into a
            // message.
            List<string> szErrMsgUnitKindList = new List<string>();
            ushort wMaxCount = 0;
            uint uiRow = 0;
            if (!CheckNetworkUnitMaxCount(ParameterGrid, ref szErrMsgUnitKindList, ref wMaxCount, ref uiRow))
            {
                // Only one or two kind names have message formats; with any other count, szErrMsg
                // keeps its previous value.
                switch (szErrMsgUnitKindList.Count)
                {
                    case 1:
                        stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69025), szErrMsgUnitKindList[0], wMaxCount);
                        break;
                    case 2:
                        stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69026), szErrMsgUnitKindList[0], szErrMsgUnitKindList[1], wMaxCount);
                        break;
                }
                // The row of the first unit beyond the limit is reported, at column 1.
                stErrorInfo.uiRow = (uint)uiRow;
                stErrorInfo.uiCol = 1;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查网络单元的搭载数量 个
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <param name="szErrMsgUnitKindList">提示错误的机型名单</param>
        /// <param name="wMaxCount">Maximum mountable quantity</param>
        /// <param name="uiRow">错误单元行号</param>
        /// <returns>falseの时，即把szErrMsgUnitKindList ，wMaxCount设置提示用的机种名，误行型机种上限数，设置多少行数</returns>
        private static bool CheckNetworkUnitMaxCount(C1FlexGridEx ParameterGrid, ref List<string> szErrMsgUnitKindList, ref ushort wMaxCount, ref uint uiRow)
        {
            // 获取网络单元搭载数量设置
            List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT> stNetUnitSetMaxCountList = new List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT>();
            // Without limit settings nothing is counted, and the check passes.
            if(!GetNetUnitSetMaxCount(ref stNetUnitSetMaxCountList))
            {
                // 获取失败时，退出
                return true;
            }

            // CPU种类有关支援状况，将本机CPU配置的插槽作为检验对象，做成检验用缓冲器
            List<ST_PARAM_SLOTINFO> stSlotInfoList = new List<ST_PARAM_SLOTINFO>();
            // The buffer keeps one entry per grid row, so an entry's index is its row.
            MakeCheckBufferForNetworkUnitMaxCount(ParameterGrid, ref stSlotInfoList);

            // uiOwnCPUNo is 0-based, like dwMasterCpu.
            uint uiOwnCPUNo = GetOwnCPUNo(stSlotInfoList);

            //行和利用单位ID取得，检查对象数计数器up
            Dictionary<string, List<uint>> dicOpeNetUnitInfoList = new Dictionary<string, List<uint>>();
            // There are two maps from kind to rows: one for units whose master is the own CPU, and
            // one for all units.
            Dictionary<string, List<uint>> dicAllNetUnitInfoList = new Dictionary<string, List<uint>>();
            for(int i = 0; i < stSlotInfoList.Count; i++)
            {
                ST_PARAM_SLOTINFO stSlotInfo = stSlotInfoList[i];
                // Header, group, blank-slot and all-blank rows carry MaxValue and are skipped.
                if(uint.MaxValue == stSlotInfo.dwSlotNo) continue;

                ulong ulParameterInfoID = 0;
                // Rows without row user data giving an element ID are skipped.
                if(!GetCreatedElementId(ParameterGrid, i, out ulParameterInfoID)) continue;

                List<ulong> ulParameterIDList = new List<ulong>();
                // A failed lookup of the parameter ID list skips the row.
                if(!EntityAccessor.GetParameterInfoIDList(ulParameterInfoID, ref ulParameterIDList)) continue;

                foreach (var ulPrmInfoID in ulParameterIDList)
                {
                    // Each parameter ID of the row is classified by its unit kind.
                    string szUnitKind = EntityAccessor.GetUnitKindForCheckNetworkUnitMaxCount(ulPrmInfoID);
                    if (CheckSkipUnitCount(szUnitKind, stNetUnitSetMaxCountList, ulPrmInfoID)) continue;

                    // Units on the own CPU are counted both for own-CPU scope (scope 0) and for
                    // system-wide scope.
                    if(uiOwnCPUNo == stSlotInfo.dwMasterCpu)
                    {
                        if (!dicOpeNetUnitInfoList.ContainsKey(szUnitKind))
                        {
                            dicOpeNetUnitInfoList[szUnitKind] = new List<uint>();
                        }
                        // A row is added once per matching parameter ID, so it can appear more
                        // than once for one kind.
                        dicOpeNetUnitInfoList[szUnitKind].Add((uint)i);
                    }

                    if (!dicAllNetUnitInfoList.ContainsKey(szUnitKind))
                    {
                        dicAllNetUnitInfoList[szUnitKind] = new List<uint>();
                    }
                    dicAllNetUnitInfoList[szUnitKind].Add((uint)i);
                }
            }

            foreach(var stNetUnitSetMaxCount in stNetUnitSetMaxCountList)
            {
                // Each limit entry can cover several kinds, and their rows are added together.
                List<uint> uiNetUnitInfoList = new List<uint>();
                foreach (var szUnitKind in stNetUnitSetMaxCount.szUnitKindList)
                {
                    List<uint> list = new List<uint>();
                    // Scope 0 counts only units whose master CPU is the own CPU. Any other scope
                    // counts units on every CPU.
                    if(stNetUnitSetMaxCount.dwCheckScope == 0)
                    {
                        if(dicOpeNetUnitInfoList.ContainsKey(szUnitKind))
                        {
                            list = dicOpeNetUnitInfoList[szUnitKind];
                        }
                    }
                    else
                    {
                        if (dicAllNetUnitInfoList.ContainsKey(szUnitKind))
                        {
                            list = dicAllNetUnitInfoList[szUnitKind];
                        }
                    }
                    // The rows of every kind in the entry are added to one list, which is then
                    // compared with the entry's limit.
                    uiNetUnitInfoList.AddRange(list);
                }

                // 超过可搭载数的情况下
                if(stNetUnitSetMaxCount.wMaxCount < uiNetUnitInfoList.Count)
                {
                    // The kinds named in the message come from the limit entry, not from the rows.
                    szErrMsgUnitKindList.Clear();
                    szErrMsgUnitKindList.AddRange(stNetUnitSetMaxCount.szErrMsgUnitKindList);
                    wMaxCount = stNetUnitSetMaxCount.wMaxCount;
                    // Example: a limit of 2 with rows 12, 5 and 8 sorts to 5, 8, 12 and reports
                    // row 12.
                    uiNetUnitInfoList.Sort();
                    // After sorting, index wMaxCount is the first row beyond the limit. With a
                    // limit of 2, the third unit's row is reported.
                    uiRow = uiNetUnitInfoList[stNetUnitSetMaxCount.wMaxCount];
                    // The first limit entry that is exceeded ends the scan.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 获取网络单元搭载数量设置
        /// </summary>
        /// <param name="stNetUnitSetMaxCountList">Network Unit搭载数量设置    </param>
        /// <returns>成功：TRUE 失败：FALSE</returns>
        private static bool GetNetUnitSetMaxCount(ref List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT> stNetUnitSetMaxCountList)
        {
            // IParameterData is obtained from a new ServiceProvider, and the list is replaced by
            // the service's out value.
            IParameterData iParameterData;
            ServiceProvider srvProvider = new ServiceProvider();
            srvProvider.ProvideService<IParameterData>(out iParameterData);

            return iParameterData.GetNetUnitSetMaxCount(out stNetUnitSetMaxCountList);
        }

        /// <summary>
        /// 做成网络单元搭载数量检查用的buffer
        /// </summary>
        /// <param name="ParameterGrid">Check list数据</param>
        /// <param name="stSlotInfoList">做成的Check用buffer列表</param>
        private static void MakeCheckBufferForNetworkUnitMaxCount(C1FlexGridEx ParameterGrid, ref List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // 表示I/O设置画面的グリッドbuffer都带来check用buffer
            bool bEmptyRow = true;
            // szValue holds the text of the cell being read.
            string szValue = string.Empty;
            // The first CPU row is numbered 2 here. GetOwnCPUNo later turns that into 1, and the
            // result is compared with dwMasterCpu.
            uint uiCPUNo = 1;
            for (int iRow = 0; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                ST_PARAM_SLOTINFO stInfo;
   
               //头CPU行以前跳过
                if (3 > iRow)
                {
                    // Header rows add MaxValue placeholders, so indexes match grid rows.
                    stInfo = new ST_PARAM_SLOTINFO();
                    stInfo.dwSlotNo = uint.MaxValue;
                    stSlotInfoList.Add(stInfo);
                    continue;
                }
    
                //组行判断
                if (ParameterGrid.Rows[iRow].IsNode)
                {
                    stInfo = new ST_PARAM_SLOTINFO();
                    stInfo.dwSlotNo = uint.MaxValue;
                    stSlotInfoList.Add(stInfo);
                    continue;
                }

                // 空槽位行跳过
                if (null == ParameterGrid[iRow, 0])
                {
                    // A null column 0 also gives a placeholder.
                    stInfo = new ST_PARAM_SLOTINFO();
                    stInfo.dwSlotNo = uint.MaxValue;
                    stSlotInfoList.Add(stInfo);
                    continue;
                }

                //插槽数有关验证
                szValue = ParameterGrid.GetData(iRow, 0).ToString();
                // IsNullOrWhiteSpace also treats a slot text made of spaces as empty.
                if (string.IsNullOrWhiteSpace(szValue))
                {
                    stInfo = new ST_PARAM_SLOTINFO();
                    stInfo.dwSlotNo = uint.MaxValue;
                    stSlotInfoList.Add(stInfo);
                    continue;
                }

                // A fresh struct is used for each real row.
                stInfo = new ST_PARAM_SLOTINFO();

                //机殖槽位信息设置（CPU单位错误信息的输入）
                if (SystemParameterStatic.CPU_SLOT == szValue)
                {
                    // CPU rows are numbered in grid order and keep dwSlotNo at its default.
                    stInfo.dwUnitKind = 9;
                    // The increment comes before the assignment, so the first CPU row gets 2.
                    uiCPUNo++;
                    stInfo.dwCpuNo = uiCPUNo;
                }
                //那在其他情况下，保存先的槽位的号错误信息的设置
                else
                {
                    // Other rows take their slot number from the column-0 text.
                    stInfo.dwSlotNo = (uint)SystemParameterStatic.GetSlotNoFromStringData(szValue);
                }

                bEmptyRow = true;
                // Every column from 1 on counts toward the blank test, but only columns 1 and 5
                // are stored.
                for (int iCol = 1; iCol < ParameterGrid.Cols.Count; iCol++)
                {
                    if (null != ParameterGrid[iRow, iCol])
                    {
                        szValue = ParameterGrid.GetData(iRow, iCol).ToString();

                        //全空白以外的情况下
                        if (false == string.IsNullOrEmpty(szValue))
                        {
                            bEmptyRow = false;
                        }

                        switch (iCol)
                        {
                            //机种名
                            case 1:
                                stInfo.szUnitName = szValue;
                                // Only a CPU row whose name IsOwnCpuName accepts is flagged as own
                                // CPU.
                                if (9 == stInfo.dwUnitKind && true == SystemParameterStatic.IsOwnCpuName(szValue))
                                {
                                    stInfo.bOwnCpu = true;
                                }
                                break;

                            //master cpu
                            case 5:
                                // The master CPU text is converted into dwMasterCpu.
                                SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, szValue, ref stInfo.dwMasterCpu);
                                break;

                            default:
                                break;
                        }
                    }
                }
    
                //全空白行的情况下，即做错误信息
                if (bEmptyRow)
                {
                    // All-blank rows are replaced by a placeholder so the list index stays equal
                    // to the grid row.
                    stInfo = new ST_PARAM_SLOTINFO();
                    stInfo.dwSlotNo = uint.MaxValue;
                    stSlotInfoList.Add(stInfo);
                }
                else
                {
                    stSlotInfoList.Add(stInfo);
                }
            }//for iRow
        }

        /// <summary>
        /// 从check用的slot information列表中取得本机CPU的CPU No
        /// </summary>
        /// <param name="stSlotInfoList">Check用的buffer列表</param>
        /// <returns>本机CPU的CPU No（未找到：0）</returns>
        static uint GetOwnCPUNo(List<ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // 0 is returned both when no own CPU is flagged and when the own CPU's number is 1 or
            // 0.
            uint uiOwnCPUNo = 0;

            foreach (var stSlotInfo in stSlotInfoList)
            {
                if(stSlotInfo.bOwnCpu)
                {
                    //CPU No是1起始所以将取得值-1做返回
                    uiOwnCPUNo = (0 == stSlotInfo.dwCpuNo) ? 0 : stSlotInfo.dwCpuNo - 1;
                    // Example: an own CPU numbered 3 gives 2.
                    break;
                }
            }

            return uiOwnCPUNo;
        }

        /// <summary>
        /// Decides whether one parameter element is left out of the counts; the answer starts as
        /// skip.
        /// </summary>
        static bool CheckSkipUnitCount(
                            string szUnitKind,
                            List<ST_PARAM_NETUNIT_CREATE_MAX_COUNT> stNetUnitSetMaxCountList,
                            ulong ulParameterInfoID)
        {
            // 跳过，而不是（默认）
            bool bSkip = true;

            // A blank kind or a zero element ID is never counted.
            if (string.IsNullOrWhiteSpace(szUnitKind) || (ulParameterInfoID == 0))
            {
                return bSkip;
            }

            // Only the first limit entry that lists this kind decides, and later entries are not
            // consulted.
            foreach (var stNetUnitSetMaxCount in stNetUnitSetMaxCountList)
            {
                if (stNetUnitSetMaxCount.szUnitKindList.Contains(szUnitKind))
                {
                    // With NoAssign, every unit of this kind counts and no setting is read.
                    if(NID.NoAssign == stNetUnitSetMaxCount.dwNodeID)
                    {
                        bSkip = false;
                        break;
                    }

                    uint uiEditingValue = 0;
                    // The element's setting is read at the entry's node ID.
                    if (!EntityAccessor.GetEditingValue_UInteger(ulParameterInfoID, string.Empty, stNetUnitSetMaxCount.dwNodeID, ref uiEditingValue))
                    {
                        //取得失败做为不跳过
                        bSkip = false;
                        break;
                    }

                    // A unit whose setting equals the check value is skipped, that is, not
                    // counted. Any other value, or a failed read, is counted.
                    if (stNetUnitSetMaxCount.dwCheckValue == uiEditingValue)
                    {
                        break;
                    }

                    bSkip = false;
                    break;
                }
            }

            // true when the kind appears in no limit entry.
            return bSkip;
        }

        /// <summary>
        /// Reads CreatedElementId from the row's IOSlotRowStructUserData. A row past the grid, or
        /// one without that user data, returns false with ID 0.
        /// </summary>
        static bool GetCreatedElementId(C1FlexGridEx ParameterGrid, int iRowIndex, out ulong ulCreatedElementId)
        {
            ulCreatedElementId = 0;

            if (iRowIndex >= ParameterGrid.Rows.Count)
            {
                return false;
            }

            // The as cast gives null for any other kind of user data.
            IOSlotRowStructUserData rowStruct = ParameterGrid.Rows[iRowIndex].UserData as IOSlotRowStructUserData;
            if (null == rowStruct)
            {
                return false;
            }
            ulCreatedElementId = rowStruct.CreatedElementId;
            return true;
        }

        /// <summary>
        /// 检查I/O设置画面中的CPU单元的槽位最大数
        /// </summary>
        /// <param name="iIOEditor"  >IO指定編集エディタ</param>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stErrorInfo">Error information</param>
        /// <returns>返回：TRUE 超过上限：FALSE</returns>
        private static bool IOAssignCheckCpuUnitMaxCount(IOAssignmentEditorControl iIOEditor, C1FlexGridEx ParameterGrid, ref ST_ERROR_INFO stErrorInfo)
        {
            // IHWInfoProvider supplies the maximum count for each CPU model.
            IHWInfoProvider iHwProvider;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out iHwProvider);

            // CPU搭载最大枚数获取
            var cpuCountDic = iHwProvider.GetListOfMountableCpuCount();

            // 存储单元搭载数的字典
            var aryMountedNum = new Dictionary<string, int>();
            // 是CPU的情况下的接头
            for (int i = 2; i <= 9; i++)
            {
                // Rows 2 to 9 are counted, and later rows are not.
                string unitname = GetUnitName(i, ParameterGrid);
                ST_UNIT_NAME profile;
                profile = new ST_UNIT_NAME();
                // A new profile struct is filled for each row.
                iIOEditor.GetUnitInfoFromProfile(unitname, ref profile);
                // 为CPU单位
                if (9 == profile.uiUnitKind || SystemParameterStatic.IsGeneralCPUByName(unitname))
                {
                    // 记录当前行是第几次搭载
                    if (!aryMountedNum.ContainsKey(unitname))
                    {
                        // The count is the number of times this model has appeared up to and
                        // including this row.
                        aryMountedNum.Add(unitname, 1);
                    }
                    else
                    {
                        aryMountedNum[unitname]++;
                    }

                    // If it is exceeded, an error will occur.
                    if (cpuCountDic.ContainsKey(unitname) && (cpuCountDic[unitname] < aryMountedNum[unitname]))
                    {
                        // Example: a limit of 2 for a model present in rows 2, 3 and 4 fails at
                        // row 4. Models missing from the limit list are never limited.
                        stErrorInfo.szErrMsg = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69027), unitname, cpuCountDic[unitname].ToString());
                        stErrorInfo.uiRow = (uint)i;
                        stErrorInfo.uiCol = 1;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 基础和选择单元的错误检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="uiErrorRow">故行行</param>
        /// <returns>成功：FALSE：行和机种系错误</returns>
        static bool CheckBaseUnitAndCPUSeries(ref C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ulong llElementID, ref uint uiErrorRow, ref string szErrorMessage)
        {
            // The flag is declared outside the loop, so a row without a base cell reuses the last
            // flag read.
            uint uiUnusableExBaseFlag = 0;
            ParameterDataAccessor aParameterDataAccessor = new ParameterDataAccessor();
            // A failed connection returns false without setting a row or a message.
            if (!aParameterDataAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            string szUnitName = "";
            string szSlotNo = "";
            // Starting at row 2 leaves out the main base in row 1.
            for (int iRow = 2; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                szUnitName = "";
                szSlotNo = "";
                // Column-2 text marks a row as a base row here.
                if (ParameterGrid[iRow, 2] != null)
                {
                    szSlotNo = ParameterGrid[iRow, 2].ToString();
                }

                if (!string.IsNullOrEmpty(szSlotNo))
                {
                    if (ParameterGrid[iRow, 1] != null)
                    {
                        szUnitName = ParameterGrid[iRow, 1].ToString();
                    }

                    // A failed flag lookup fails the check without a row or message.
                    if (!aParameterDataAccessor.GetUnusableExBaseFlag(szUnitName, out uiUnusableExBaseFlag))
                    {
                        return false;
                    }
                }
                
                // The switch runs for every row, so a flag from an earlier base row carries into
                // rows with an empty base cell.
                switch (uiUnusableExBaseFlag)
                {
                    case 0:
                        break;

                    // 该情况下，正确的基础指定了一度
                    case 5:
                        // Flags 5 and 6 are reported only here, because CheckUsableExBaseUnit
                        // turns them into 0.
                        szErrorMessage = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69030), iIOEditor.GetOpenCpuName());
                        uiErrorRow = (uint)iRow;
                        return false;

                    // 这种情况下CPU正确的基础已经被指定过
                    case 6:
                        // Flag 6 uses its own text, also naming the open CPU.
                        szErrorMessage = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69031), iIOEditor.GetOpenCpuName());
                        uiErrorRow = (uint)iRow;
                        return false;

                    // uiUnusableExBaseFlag == 1, 2 , 3  uiUnusableExBaseFlag == 7 不检查
                    case 1:
                    case 2:
                    case 3:
                    case 7:
                        // Flags 1, 2, 3 and 7 end this check as passed. CheckUsableExBaseUnit
                        // reports them later.
                        return true;

                    default:
                        // Any flag not listed fails with the row set but no message text.
                        uiErrorRow = (uint)iRow;
                        return false;
                }
            }

            // Every row had flag 0.
            return true;
        }

        /// <summary>
        /// 使用M2GCPU单体时不能使用的是错误检查
        /// </summary>
        /// <param name="ParameterGrid">Check list单元数据</param>
        /// <param name="stError">Error information</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <returns> SUCCESS：ERROR_M2G_PROJECT_UNSUPPORTED </returns>
        static uint IOAssignCheckUnsupportedCPU(C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ref ST_ERROR_INFO stError)
        {
            //没有I / O分配内置功能
            if (0 < SystemParameterStatic.GetIOPointBuiltInFunction(iIOEditor.GetOpenCpuName(), iIOEditor))
            {
                // An open CPU with the built-in function passes at once.
                return SUCCESS;
            }

            // Every row from 3 is checked by name.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                string strUnitName = GetUnitName(iRow, ParameterGrid);

                if (!string.IsNullOrEmpty(strUnitName))
                {
                    //是选择模式的CPU，产品运行CPU是CPU但不支持M2G使用。
                    if (0 < SystemParameterStatic.GetIOPointBuiltInFunction(strUnitName, iIOEditor))
                    {
                        // Example: row 5 naming a unit with a built-in I/O point function fails at
                        // row 5, column 1.
                        stError.uiCol = 1;
                        stError.uiRow = (uint)iRow;
                        return ERROR_M2G_PROJECT_UNSUPPORTED;
                    }
                }
            }

            return SUCCESS;
        }

        /// <summary>
        /// 在使用M2GCPU的情况下，Q系列单位使用开始的检查
        /// </summary>
        /// <param name="ParameterGrid">Check list単元データ</param>
        /// <param name="stError">Error information</param>
        /// <param name="iIOEditor">IO指定編集エディタ</param>
        /// <returns> SUCCESS：ERROR_M2G_SLOT_Q_UNSUPPORTED </returns>
        static uint IOAssignCheckQSeriesUnit(C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, List<ST_PARAM_PROFILE_UNIT_INFO> stProfileList, ref ST_ERROR_INFO stError)
        {
            //插槽不指定内置功能
            if (SystemParameterStatic.GetIOPointBuiltInFunction(iIOEditor.GetOpenCpuName(), iIOEditor) == 0)
            {
                // An open CPU without the built-in function passes at once.
                return SUCCESS;
            }

            //全单位的血检查
            string strUnitName = "";
            // Every row from 3 is checked.
            for (int iRow = 3; iRow < ParameterGrid.Rows.Count; iRow++)
            {
                strUnitName = "";

                strUnitName = GetUnitName(iRow, ParameterGrid);
                if (false == string.IsNullOrEmpty(strUnitName))
                {
                    //作为CPU槽位选定单元进行了检查
                    if (SystemParameterStatic.IsMainSlotUnit(strUnitName))
                    {
                        //插槽信息
                        ST_PARAM_PROFILE_UNIT_INFO stProfile = GetProfileInfoByUnitName(strUnitName, stProfileList);
                        // Units missing from the profile list are not flagged.
                        if (stProfile != null)
                        {
                            // Only a main-slot unit of Q series fails.
                            if (PROFILE_SERIES_Q == stProfile.iSeries)
                            {
                                stError.uiCol = 1;
                                stError.uiRow = (uint)iRow;
                                return ERROR_M2G_SLOT_Q_UNSUPPORTED;
                            }
                        }
                    }
                }
            }

            return SUCCESS;
        }

        /// <summary>
        /// 确认选定基础和选成的基础一致
        /// </summary>
        /// <param name="ParameterGrid">Check list数据グ</param>
        /// <returns>基础槽位有单元存在搭载单元的基础有错误（TRUE可以FALSE NG）</returns>
        public static bool CheckUsableMainBaseUnit(C1FlexGridEx ParameterGrid, IOAssignmentEditorControl iIOEditor, ulong llElementID, ref uint uiErrorRow, ref string szErrorMessage)
        {
            // Reads the flag for the main base name in row 1 and accepts flags 0 and 8.
            uint uiUnusableMainBaseFlag = 0;
            ParameterDataAccessor anParameterDataAccessor = new ParameterDataAccessor();
            // A failed connection returns false without a message, and the caller selects row 1.
            if (!anParameterDataAccessor.ConnectParameterData(llElementID))
            {
                return false;
            }

            string szMainBaseUnitName = "";
            // 基础第一行
            int iRow = 1;
            // A null cell gives an empty name, which is still passed to the lookup.
            if (ParameterGrid[iRow, 1] != null)
            {
                szMainBaseUnitName = ParameterGrid[iRow, 1].ToString();
            }

            if (!anParameterDataAccessor.GetUnusableMainBaseFlag(szMainBaseUnitName, out uiUnusableMainBaseFlag))
            {
                return false;
            }

            // Flags 0 and 8 accept the main base. Flag 7 has its own message, and any other value
            // fails without a message.
            switch (uiUnusableMainBaseFlag)
            {
                case 7:
                    // Flag 7 uses the same text that CheckBaseSettingMain shows for flag 7 on
                    // extension bases.
                    szErrorMessage = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_69036), iIOEditor.GetOpenCpuName());
                    uiErrorRow = (uint)iRow;
                    return false;

                case 8:
                    return true;

                case 0:
                    return true;

                default:
                    uiErrorRow = (uint)iRow;
                    return false;
            }
        }

        /// <summary>
        /// Returns 0 when the group at xyNo may be joined. Otherwise it returns the code from the
        /// forward check, or, if that passed, the code from the backward check.
        /// </summary>
        public static int CanEditGroupSetting(uint xyNo, IOAssignmentRedundantGroupData redundantGroupData)
        {
            // 校验是否可以连接进行接合
            int check = CheckGroupingNextXYNo(xyNo, redundantGroupData);
            if (check != 0)
            {
                return check;
            }

            // 枠有单元指定槽位终端的编号值存在搭载单元槽位是否存在
            return CheckGroupingPrevXYNo(xyNo, redundantGroupData);
        }

        /// <summary>
        /// Looks up the group at xyNo and the group before it. A missing group gives ERROR_XY_NONE,
        /// and having no previous group allows joining.
        /// </summary>
        static int CheckGroupingPrevXYNo(uint xyNo, IOAssignmentRedundantGroupData redundantGroupData)
        {
            RedundantGroupInfo groupInfo = redundantGroupData.GetParameterData(xyNo);
            if (groupInfo == null)
            {
                return ERROR_XY_NONE;
            }

            // 那个搭建槽位是否存在 首先获取搭载槽位
            RedundantGroupInfo prevGroupInfo = redundantGroupData.GetPrevParameterData(xyNo);
            if (null == prevGroupInfo)
            {
                // 前方不存在搭载槽位 直接返回可以进行接合确认
                return 0;
            }

            // The comparison itself is made by the overload below.
            return CheckGroupingPrevXYNo(groupInfo, prevGroupInfo);
        }


        /// <summary>
        /// Refuses joining when the previous group is already paired with this group's head.
        /// </summary>
        static int CheckGroupingPrevXYNo(RedundantGroupInfo groupInfo, RedundantGroupInfo prevGroupInfo)
        {
            int ers = 0;

            // 如果前方存在搭载槽位且序析构不为空 正确的值在当前槽位枠有单元串联设置内的
            if (prevGroupInfo.PairXYNo != uint.MaxValue
                && prevGroupInfo.PairXYNo == groupInfo.XYNo)
            {
                // 无法申请接合
                ers = ERROR_DISABLEGROUPINGSETTING;
            }

            return ers;
        }


        /// <summary>
        /// Looks up the group at xyNo and the group after it before comparing them.
        /// </summary>
        static int CheckGroupingNextXYNo(uint xyNo, IOAssignmentRedundantGroupData redundantGroupData)
        {
            RedundantGroupInfo groupInfo = redundantGroupData.GetParameterData(xyNo);
            if (groupInfo == null)
            {
                // A missing group at xyNo gives ERROR_XY_NONE.
                return ERROR_XY_NONE;
            }

            RedundantGroupInfo nextGroupInfo = redundantGroupData.GetNextParameterData(xyNo);
            // The last group has no successor, so it can never be joined.
            if (null == nextGroupInfo)
            {
                // 无后续槽位 返回无法接合
                return ERROR_DISABLEGROUPINGSETTING;
            }

            return CheckGroupingNextXYNo(groupInfo, nextGroupInfo);
        }


        /// <summary>
        /// Starts from refusal and allows joining only when all three conditions hold.
        /// </summary>
        static int CheckGroupingNextXYNo(RedundantGroupInfo groupInfo, RedundantGroupInfo nextGroupInfo)
        {
            // Example: a group at 0x0040 with dwIONum 2 must be followed by a group at 0x0060.
            int ers = ERROR_DISABLEGROUPINGSETTING;
            // The next group must start right after this one, here taken as dwIONum × 16. It must
            // also have the same unit name and not belong to another unit group.
            if (((groupInfo.XYNo + (groupInfo.SlotInfo.dwIONum * 16)) == nextGroupInfo.XYNo)
                    && groupInfo.SlotInfo.szUnitName.Equals(nextGroupInfo.SlotInfo.szUnitName)
                    && (false == nextGroupInfo.IsOtherUnitGroup(groupInfo.XYNo))
                    )
            {
                ers = 0;
            }

            return ers;
        }

        /// <summary>
        /// Series number compared with the profile iSeries by CheckSeriesByBaseAndUnit and
        /// IOAssignCheckQSeriesUnit. It is not const, and the code only reads it.
        /// </summary>
        static int PROFILE_SERIES_R = 121;

        /// <summary>
        /// Series number used for Q-series units and for bases whose name contains Q.
        /// </summary>
        static int PROFILE_SERIES_Q = 122;
    }
}
