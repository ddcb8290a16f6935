/*
 * Prepares and applies ladder monitor data for each displayed ladder block. Monitorable cells are
 * collected per block and sorted row by row, then column by column, and their current device words
 * are backed up. The sorted list is the index space that AddArgsCommandDictinary,
 * SetMCViewCellMonitorValue and GetMcArgumentViewCellIndexBeforeIndex walk, so their positional
 * rules depend on that ordering. Incoming monitor values are then written into single-cell
 * contacts, with edge and inversion handling, and into command and argument cells as an operator
 * result evaluated by the platform adapter. Shared state is m_platformAdapter for variable and
 * operator queries and m_gridPosConverter, which is locked while blocks are enumerated.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mileria.GXW3.Domain.Managed.Grid;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
    using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;
    using SelfDataType = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;

    public partial class LadderViewModel
    {
        /// <summary>
        /// Builds, per block, a list of (position, cell, words) entries. A monitor cell with device
        /// data keeps a copy of its words, except edge-type contacts (renderer key in
        /// ContactChangeAfterBitTable), which take the last snapshot's words or a zeroed array of
        /// the device data's word count. A monitor cell without data gets one zero word only when
        /// its variable resolves to buffer link memory. Function block cells get two zero words and
        /// command cells one. Blocks that end with no entries are left out of the result.
        /// </summary>
        private Dictionary<Id, List<Tuple<GridPos, ViewCell, ushort[]>>> CreateMonitorBackup(Dictionary<Id, List<Tuple<GridPos, ViewCell>>> targets)
        {
            var result = new Dictionary<Id, List<Tuple<GridPos, ViewCell, ushort[]>>>();

            foreach (var t in targets)
            {
                var buffer = new List<Tuple<GridPos, ViewCell, ushort[]>>();

                foreach (var v in t.Value)
                {
                    if (v.Item2 is IMonitorViewCell)
                    {
                        var cell = v.Item2 as IMonitorViewCell;

                        if (cell.MonitorValue.DeviceData == null)
                        {
                            bool isBuffType = false;
                            // Only block variables are converted to their user string and tested;
                            // for any other variable isBuffType stays false and the cell gets no
                            // backup entry.
                            if (cell.MonitorValue.Variable is BlockVariable)
                            {
                                var literal = this.m_platformAdapter.VariableToUserString(cell.MonitorValue.Variable, false);
                                isBuffType = m_platformAdapter.IsBufferLinkMemory(literal);
                            }
                            if (isBuffType)
                            {
                                buffer.Add(new Tuple<GridPos, ViewCell, ushort[]>(v.Item1, v.Item2, new ushort[1]));
                            }
                        }
                        else
                        {
                            ushort[] backupData;
                            // Edge contacts store the snapshot instead of the live data because
                            // SetSingleCellMonValue overwrites their DeviceData with the derived
                            // edge result, not the raw bit.
                            if (cell is SingleCellElementViewCell && LadderViewModel.ContactChangeAfterBitTable.ContainsKey((cell as SingleCellElementViewCell).RendererKey))
                            {
                                var snapshotData = cell.MonitorValue.Snapshots.LastOrDefault();
                                // With no snapshot yet, the backup is all zeros, sized to the
                                // current data's word count so its length matches the non-edge
                                // case.
                                backupData = snapshotData == null ? new ushort[cell.MonitorValue.DeviceData.AsBits().Words.Count()] : snapshotData.AsBits().Words;
                            }
                            else
                            {
                                backupData = new ushort[cell.MonitorValue.DeviceData.AsBits().Words.Count()];
                                cell.MonitorValue.DeviceData.AsBits().Words.CopyTo(backupData, 0);
                            }
                            buffer.Add(new Tuple<GridPos, ViewCell, ushort[]>(v.Item1, v.Item2, backupData));
                        }
                    }
                    else
                    {
                        if (v.Item2 is FunctionBlockViewCell)
                        {
                            buffer.Add(new Tuple<GridPos, ViewCell, ushort[]>(v.Item1, v.Item2, new ushort[2]));
                        }
                        if (v.Item2 is CommandViewCell)
                        {
                            buffer.Add(new Tuple<GridPos, ViewCell, ushort[]>(v.Item1, v.Item2, new ushort[1]));
                        }
                    }
                }
                if (buffer.Count() != 0)
                {
                    result.Add(t.Key, buffer);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only for a Label whose label info reports Constant persistence; a non-label
        /// variable, or any exception thrown by the label lookup, gives false.
        /// </summary>
        private bool IsConstLabel(Variable variable)
        {
            bool ret = false;
            if (variable is Label)
            {
                try
                {
                    LabelInfo info = m_platformAdapter.GetLabelInfo(variable as Label);
                    if (info.Persistence == Persistence.Constant)
                    {
                        ret = true;
                    }
                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        private Dictionary<Id, List<Tuple<GridPos, ViewCell>>> GetViewLadderBlockMonitorCellDictionary()
        {
            Dictionary<Id, List<Tuple<GridPos, ViewCell>>> targets = new Dictionary<Id, List<Tuple<GridPos, ViewCell>>>();
            // The converter stays locked for the whole enumeration and filtering, so code that
            // locks the same object cannot change the block dictionary part-way through.
            lock (m_gridPosConverter)
            {
                foreach (KeyValuePair<Id, FlatGrid> v in m_gridPosConverter.GetViewLadderBlockDictionary())
                {
                    List<Tuple<GridPos, ViewCell>> sorted = this.GetSortedMonitorCellList(v.Value.Cells);
                    if (sorted.Count != 0)
                    {
                        targets.Add(v.Key, sorted);
                    }
                }
            }
            return targets;
        }

        /// <summary>
        /// Keeps only the five monitor-related cell kinds and orders them row-major. For example,
        /// cells at (row 2, col 0), (1, 5) and (1, 3) come out as (1, 3), (1, 5), (2, 0). A null
        /// dictionary is treated as a programming error.
        /// </summary>
        private List<Tuple<GridPos, ViewCell>> GetSortedMonitorCellList(Dictionary<GridPos, Cell> cells)
        {
            if (cells == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            List<Tuple<GridPos, ViewCell>> ret = new List<Tuple<GridPos, ViewCell>>();
            foreach (KeyValuePair<GridPos, Cell> v in cells)
            {
                if (v.Value is IMonitorViewCell || v.Value is FunctionBlockViewCell || v.Value is CommandViewCell || v.Value is McNestNoViewCell || v.Value is McNameViewCell)
                {
                    ret.Add(Tuple.Create(v.Key, v.Value as ViewCell));
                }
            }

            try
            {
                // Row difference decides first; the column difference is used only when the rows
                // are equal.
                ret.Sort((x, y) =>
                {
                    int n = x.Item1.Row - y.Item1.Row;
                    if (n == 0)
                    {
                        n = x.Item1.Col - y.Item1.Col;
                    }
                    return n;
                });
            }
            catch
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            return ret;
        }

        /// <summary>
        /// When the entry at index is a command cell, registers it with an empty list and then
        /// examines the next ArgumentCount entries. Each entry that is an argument cell is
        /// appended; an entry of another kind still uses up one slot. Returns false without changes
        /// when the entry is not a command. Dictionary.Add throws if the same command is registered
        /// twice.
        /// </summary>
        private bool AddArgsCommandDictinary(Dictionary<CommandViewCell, List<ArgumentViewCell>> argsCmdDictionary, List<Tuple<GridPos, ViewCell>> sortedCellList, int index)
        {
            if (argsCmdDictionary == null || sortedCellList == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            CommandViewCell cmd = sortedCellList[index].Item2 as CommandViewCell;
            if (cmd == null)
            {
                return false;
            }

            argsCmdDictionary.Add(cmd, new List<ArgumentViewCell>());

            for (int n = 0; n < cmd.ArgumentCount; ++n)
            {
                if (argsCmdDictionary.ContainsKey(cmd))
                {
                    // Stops early near the end of the list: with ArgumentCount 3, index 4 and 6
                    // entries, only entry 5 is examined before 4 + 1 + 1 reaches 6.
                    if (index + n + 1 >= sortedCellList.Count)
                    {
                        break;
                    }

                    ViewCell tmp = sortedCellList[index + n + 1].Item2;
                    if (tmp is ArgumentViewCell)
                    {
                        argsCmdDictionary[cmd].Add(tmp as ArgumentViewCell);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For a nest-number or name cell, assigns it the MonitorValue of the argument two places
        /// after the nearest preceding "MC" command. A missing MC command, or a target that is not
        /// an argument cell, raises the programming-error exception. Any other cell kind returns
        /// false.
        /// </summary>
        private bool SetMCViewCellMonitorValue(List<Tuple<GridPos, ViewCell>> sortedCellList, int index)
        {
            if (sortedCellList == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            int targetIndex = -1;
            if (sortedCellList[index].Item2 is McNestNoViewCell)
            {
                targetIndex = GetMcArgumentViewCellIndexBeforeIndex(sortedCellList, index);
                if (-1 == targetIndex)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                else if (!(sortedCellList[targetIndex].Item2 is ArgumentViewCell))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                var nextViewCell1 = sortedCellList[index].Item2 as McNestNoViewCell;
                var nextViewCell2 = sortedCellList[targetIndex].Item2 as ArgumentViewCell;
                nextViewCell1.MonitorValue = nextViewCell2.MonitorValue;
                return true;
            }
            else if (sortedCellList[index].Item2 is McNameViewCell)
            {
                targetIndex = GetMcArgumentViewCellIndexBeforeIndex(sortedCellList, index);
                if (-1 == targetIndex)
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                else if (!(sortedCellList[targetIndex].Item2 is ArgumentViewCell))
                {
                    throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                }
                var nextViewCell1 = sortedCellList[index].Item2 as McNameViewCell;
                var nextViewCell2 = sortedCellList[targetIndex].Item2 as ArgumentViewCell;
                nextViewCell1.MonitorValue = nextViewCell2.MonitorValue;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Scans backwards from index - 1 to 0 and stops at the first command named "MC". That
        /// command's second following entry is returned: an MC at index 3 gives 5. With no MC
        /// command the result is -1.
        /// </summary>
        private int GetMcArgumentViewCellIndexBeforeIndex(List<Tuple<GridPos, ViewCell>> sortedCellList, int index)
        {
            int ret = -1;
            for (int n = index - 1; 0 <= n; --n)
            {
                if (sortedCellList[n].Item2 is CommandViewCell && "MC" == (sortedCellList[n].Item2 as CommandViewCell).CommandName)
                {
                    ret = n + 2;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Derives the stored bit in one of three ways. Edge contacts first append the raw bit as a
        /// snapshot, then store the edge result from GetContactUpDownMonValue. The LDI renderer key
        /// stores the inverted bit. All other contacts store the bit unchanged. The result always
        /// replaces DeviceData with a new BitDeviceValue.
        /// </summary>
        private void SetSingleCellMonValue(Tuple<Id, GridPos, ViewCell> viewCellTpl, bool monValue)
        {
            if (viewCellTpl == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            SingleCellElementViewCell cell = viewCellTpl.Item3 as SingleCellElementViewCell;
            bool savedValue = false;

            if (LadderViewModel.ContactChangeAfterBitTable.ContainsKey(cell.RendererKey))
            {
                cell.MonitorValue.Snapshots.Add(new BitDeviceValue(monValue));

                savedValue = this.GetContactUpDownMonValue(viewCellTpl, monValue, LadderViewModel.ContactChangeAfterBitTable[cell.RendererKey]);
            }
            else if (LadderViewCellCommon.ViewCellKey.LDICellKey == cell.RendererKey)
            {
                if (false == monValue)
                {
                    savedValue = true;
                }
                else
                {
                    savedValue = false;
                }
            }
            else
            {
                savedValue = monValue;
            }

            cell.MonitorValue.DeviceData = new BitDeviceValue(savedValue);
        }

        /// <summary>
        /// The intermediate value is true only when the converter reports a change for this cell
        /// and nowValue equals bitFlag.Item1. Item2 then selects plain or negated output. Example:
        /// with flag (true, true), a change to true gives true, and no change gives false. With
        /// flag (false, false), a change to false gives false and every other case gives true.
        /// </summary>
        private bool GetContactUpDownMonValue(Tuple<Id, GridPos, ViewCell> tpl, bool nowValue, Tuple<bool, bool> bitFlag)
        {
            if (tpl == null)
            {
                throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            bool retValue = false;
            if (!this.CheckUpdate(tpl, nowValue))
            {
                retValue = false;
            }
            else
            {
                if (bitFlag.Item1 == nowValue)
                {
                    retValue = true;
                }
            }

            if (true == bitFlag.Item2)
            {
                return retValue;
            }
            else
            {
                return !retValue;
            }
        }
       
        private bool CheckUpdate(Tuple<Id, GridPos, ViewCell> tpl, bool nowValue)
        {
            return m_gridPosConverter.HasMonitorValueDiff(tpl, nowValue);
        }

        /// <summary>
        /// Inverts the command-to-arguments map. An argument cell listed under several commands
        /// keeps the first command encountered and ignores the rest.
        /// </summary>
        private Dictionary<ArgumentViewCell, CommandViewCell> CreateArgumentViewsToCommandViewMap(Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews)
        {
            Dictionary<ArgumentViewCell, CommandViewCell> argsToCmds = new Dictionary<ArgumentViewCell, CommandViewCell>();

            foreach (KeyValuePair<CommandViewCell, List<ArgumentViewCell>> v in commandViewToArgsViews)
            {
                foreach (ArgumentViewCell argCell in v.Value)
                {
                    if (!argsToCmds.ContainsKey(argCell))
                    {
                        argsToCmds.Add(argCell, v.Key);
                    }
                }
            }

            return argsToCmds;
        }

        /// <summary>
        /// Only monitor values that have a registered cell are handled. Single-cell elements with
        /// null device data are skipped and keep their previous value. Argument cells cause their
        /// owning command's operator to be evaluated again.
        /// </summary>
        private void SetupMonitorValues(Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews, List<MonitorValue> monitorIfList, Dictionary<MonitorValue, Tuple<Id, GridPos, ViewCell>> monValViewCellDictionary)
        {
            foreach (var monitorValue in monitorIfList.Where(e => monValViewCellDictionary.ContainsKey(e)))
            {
                var targetCell = monValViewCellDictionary[monitorValue].Item3;
                if (targetCell is SingleCellElementViewCell)
                {
                    if (monitorValue.DeviceData != null)
                    {
                        this.SetSingleCellMonValue(monValViewCellDictionary[monitorValue], monitorValue.DeviceData.AsBit().Data);
                    }
                }
                else if (targetCell is ArgumentViewCell)
                {
                    this.SetOperatorResult(targetCell as ArgumentViewCell, commandViewToArgsViews);
                }
            }
        }

        /// <summary>
        /// Looks up the argument's command, gets the operator string from the platform adapter, and
        /// gathers each argument's variable type and device data, using the sub monitor value when
        /// the argument has one. The adapter evaluates the operator, and its result is written to
        /// the command cell and to every argument cell of that command.
        /// </summary>
        private void SetOperatorResult(ArgumentViewCell argViewCell, Dictionary<CommandViewCell, List<ArgumentViewCell>> commandViewToArgsViews)
        {
            // The reverse map is rebuilt on every call, so the cost grows with the total number of
            // arguments each time a single argument is evaluated.
            Dictionary<ArgumentViewCell, CommandViewCell> argumentViewsToCommandViews = this.CreateArgumentViewsToCommandViewMap(commandViewToArgsViews);

            if (!argumentViewsToCommandViews.ContainsKey(argViewCell))
            {
                return;
            }

            CommandViewCell commandViewCell = argumentViewsToCommandViews[argViewCell];
            if (!commandViewToArgsViews.ContainsKey(commandViewCell))
            {
                return;
            }

            List<ArgumentViewCell> argsViewCell = commandViewToArgsViews[commandViewCell];

            string args = this.m_platformAdapter.GetOperaterString(commandViewCell.Element.Operator, commandViewCell.Element.Args);

            List<Tuple<VariableType, IDeviceValue>> variant = new List<Tuple<VariableType, IDeviceValue>>();

            bool hasNullData = false;
            foreach (ArgumentViewCell avc in argsViewCell)
            {
                if (avc.HasSubMonitorValue)
                {

                    // A null value is replaced by a zero word before the null check, but if the
                    // check then ends the loop, the collected list is not evaluated.
                    variant.Add(new Tuple<VariableType, IDeviceValue>(avc.MonitorValueSub.ArgumentVariableType, avc.MonitorValueSub.DeviceData == null ? new WordDeviceValue(0) : avc.MonitorValueSub.DeviceData));

                    if (avc.MonitorValueSub.DeviceData == null)
                    {
                        hasNullData = true;
                        break;
                    }
                }
                else
                {
                    variant.Add(new Tuple<VariableType, IDeviceValue>(avc.MonitorValue.ArgumentVariableType, avc.MonitorValue.DeviceData == null ? new WordDeviceValue(0) : avc.MonitorValue.DeviceData));

                    // For the main monitor value, a missing value does not block evaluation when
                    // the operator string is "MC"; the zero word stands in for it. Sub monitor
                    // values have no such exception.
                    if (avc.MonitorValue.DeviceData == null && args != "MC")
                    {
                        hasNullData = true;
                        break;
                    }
                }
            }

            bool isMeetCondition = false;
            // When any required value is missing, the operator is not executed and the result
            // stays false.
            if (!hasNullData)
            {
                isMeetCondition = this.m_platformAdapter.ExecuteSequenceOperator(args, variant);
            }

            commandViewCell.OperatorResult = isMeetCondition;

            foreach (ArgumentViewCell avc in argsViewCell)
            {
                avc.OperatorResult = isMeetCondition;
            }

        }
    }
}
