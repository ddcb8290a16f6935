/*
 * Backs the individual device designation screen. DeviceIndividualDesignationViewModel wraps a
 * DeviceIndividualDesignationSetting, turning each model item into a row view model that shares
 * one InputModeContainer and the list of program choices, and it keeps one empty row at the end
 * while the list can still grow. Row changes come back through Item_PropertyChanged, which adds a
 * filled-in empty row to the model and recalculates sizes through DeviceMappingInfo. ClearItems,
 * RemoveItems and AcceptChanges change the model and then rebuild every row. A paste edits a Clone
 * and hands it to the caller to swap in, while the static helpers supply messages and clipboard
 * copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceIndividualDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation
{
    /// <summary>対象機器の選択肢: the CPU (global devices), one program (its local devices) or nothing.</summary>
    internal class DeviceKindItemViewModel
    {
        /// <summary>
        /// Program number 0 stands for the CPU's global devices, as opposed to one program's local
        /// devices.
        /// </summary>
        public const ushort GlobalProgramNo = 0;

        public DeviceKindItemViewModel(ushort programNo, string text, ItemStatusFlags style)
        {
            this.ProgramNo = programNo;
            this.Text = text;
            this.Style = style;
        }

        public ushort ProgramNo { get; private set; }

        public string Text { get; private set; }

        /// <summary>Shown red when the program is not converted or cannot be collected.</summary>
        public ItemStatusFlags Style { get; private set; }

        /// <summary>
        /// The empty choice is the one whose program number equals the item's EmptyItemProgramNo.
        /// </summary>
        public bool IsEmpty() => this.ProgramNo == DeviceIndividualDesignationItem.EmptyItemProgramNo;

        /// <summary>The empty choice, the CPU and every target program of the project.</summary>
        public static List<DeviceKindItemViewModel> CreateList(bool isSafetyCycleTime)
        {
            // The order is fixed: the empty choice first, the CPU second, then the target programs
            // in ProgramFileInfos order.
            var list = new List<DeviceKindItemViewModel>
            {
                new DeviceKindItemViewModel(DeviceIndividualDesignationItem.EmptyItemProgramNo, string.Empty, ItemStatusFlags.None),
                new DeviceKindItemViewModel(GlobalProgramNo, UIResources.UI_00000036, ItemStatusFlags.None),
            };
            var entityData = EntityDataHolder.Instance.EntityData;
            foreach (var program in entityData.ProgramInfoList.ProgramFileInfos.Where(file => entityData.IsTargetProgram(file.ProgramNumber)))
            {
                // Programs that are not converted are still offered, but marked red.
                var style = entityData.IsProgramConverted(program.ProgramNumber) ? ItemStatusFlags.None : ItemStatusFlags.ForeColorRedByUnconvertedOrNoTarget;
                list.Add(new DeviceKindItemViewModel(program.ProgramNumber, program.Name, style));
            }
            return list;
        }
    }

    /// <summary>入力モード: whether a row is given by its end device or by its number of points (shared by all rows).</summary>
    internal class InputModeContainer : INotifyPropertyChanged
    {
        /// <summary>
        /// Every row starts in end-device mode until the mode is changed.
        /// </summary>
        private InputModeKind inputMode = InputModeKind.EndDevice;

        public event PropertyChangedEventHandler PropertyChanged;

        public InputModeKind InputMode
        {
            get { return this.inputMode; }
            set
            {
                // Notifying only on a real change keeps every listener from reacting to an
                // unchanged value.
                if (this.inputMode != value)
                {
                    this.inputMode = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.InputMode)));
                }
            }
        }
    }

    /// <summary>
    /// 機器個別指定画面のビューモデル: the rows of the individual designation (one view model per
    /// model item plus an empty row to type into), the total size and the input mode.
    /// </summary>
    internal class DeviceIndividualDesignationViewModel : INotifyPropertyChanged, IDisposable
    {
        private readonly bool isSafetyCycleTime;
        /// <summary>
        /// One container is shared by all rows, so one mode change reaches every row at once.
        /// </summary>
        private readonly InputModeContainer inputModeContainer = new InputModeContainer();
        private DeviceIndividualDesignationSetting model;
        private string sizeText = string.Empty;
        private ItemStatusFlags totalSizeTextStyle;
        private bool safetyCycleTimeWarning;

        public DeviceIndividualDesignationViewModel(bool isSafetyCycleTime)
        {
            this.isSafetyCycleTime = isSafetyCycleTime;
            this.DeviceKindItemList = DeviceKindItemViewModel.CreateList(isSafetyCycleTime);
            this.SettingItemList = new BindingList<DeviceIndividualDesignationItemViewModel>();
            // The container's change is raised again as this view model's own InputMode change, so
            // bindings on the view model see it too.
            this.inputModeContainer.PropertyChanged += (s, e) => this.OnPropertyChanged(nameof(this.InputMode));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public List<DeviceKindItemViewModel> DeviceKindItemList { get; private set; }

        public BindingList<DeviceIndividualDesignationItemViewModel> SettingItemList { get; private set; }

        public InputModeKind InputMode
        {
            get { return this.inputModeContainer.InputMode; }
            set { this.inputModeContainer.InputMode = value; }
        }

        /// <summary>The setting shown; setting it builds a row for each item and one empty row.</summary>
        public DeviceIndividualDesignationSetting Model
        {
            get { return this.model; }
            set
            {
                this.model = value;
                // Every assignment rebuilds the rows, even when the same setting object is
                // assigned again.
                this.Rebuild();
            }
        }

        public string SizeText
        {
            get { return this.sizeText; }
            private set { if (this.sizeText != value) { this.sizeText = value; this.OnPropertyChanged(nameof(this.SizeText)); } }
        }

        public ItemStatusFlags TotalSizeTextStyle
        {
            get { return this.totalSizeTextStyle; }
            private set { if (this.totalSizeTextStyle != value) { this.totalSizeTextStyle = value; this.OnPropertyChanged(nameof(this.TotalSizeTextStyle)); } }
        }

        /// <summary>Some rows are not collected in the safety cycle.</summary>
        public bool SafetyCycleTimeWarning
        {
            get { return this.safetyCycleTimeWarning; }
            private set { if (this.safetyCycleTimeWarning != value) { this.safetyCycleTimeWarning = value; this.OnPropertyChanged(nameof(this.SafetyCycleTimeWarning)); } }
        }

        private void Rebuild()
        {
            // The old rows are unhooked and disposed before the list is cleared, so rows that are
            // no longer shown cannot call Item_PropertyChanged.
            foreach (var item in this.SettingItemList)
            {
                item.PropertyChanged -= this.Item_PropertyChanged;
                item.Dispose();
            }
            // List notifications stay off while the list is cleared and refilled; ResetBindings
            // then makes the grid read the whole list once.
            this.SettingItemList.RaiseListChangedEvents = false;
            this.SettingItemList.Clear();
            if (this.model != null)
            {
                foreach (var item in this.model.SettingItemList.Items)
                {
                    this.AddRow(item);
                }
                // The trailing empty row is added only while CanAdd allows it, so a full list
                // shows no empty row.
                if (this.model.SettingItemList.CanAdd())
                {
                    // This item is not in the model yet; it joins the model only once the user
                    // fills it in (see Item_PropertyChanged).
                    this.AddRow(new DeviceIndividualDesignationItem());
                }
            }
            this.SettingItemList.RaiseListChangedEvents = true;
            this.SettingItemList.ResetBindings();
            this.RefreshTotal();
        }

        private void AddRow(DeviceIndividualDesignationItem item)
        {
            var row = new DeviceIndividualDesignationItemViewModel(this.inputModeContainer, item, this.DeviceKindItemList, this.isSafetyCycleTime);
            row.PropertyChanged += this.Item_PropertyChanged;
            this.SettingItemList.Add(row);
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // typing into the empty last row adds it to the setting and opens a new empty row
            var row = (DeviceIndividualDesignationItemViewModel)sender;
            // The checks run left to right and stop at the first false: the row is filled, the
            // model does not yet hold its item, Add accepts it, and there is still room. Example:
            // if the list was one short of full, the typed row is added, CanAdd then returns
            // false, and no new empty row appears.
            if (!row.IsEmpty() && !this.model.SettingItemList.Items.Contains(row.Model) && this.model.SettingItemList.Add(row.Model) && this.model.SettingItemList.CanAdd())
            {
                this.AddRow(new DeviceIndividualDesignationItem());
            }
            // The total is recalculated on every row change, including changes to rows that stay
            // empty.
            this.RefreshTotal();
        }

        /// <summary>Recomputes the sizes of the rows and the total.</summary>
        private void RefreshTotal()
        {
            if (this.model == null)
            {
                this.SizeText = string.Empty;
                return;
            }
            // One call computes the model's total and each item's size; the rows then read their
            // own sizes back with RefreshSize.
            DeviceMappingInfo.Instance.CalculateSizeForDeviceIndividual(this.model, DeviceMappingInfo.CalculationTarget.Total | DeviceMappingInfo.CalculationTarget.Individual, this.isSafetyCycleTime);
            foreach (var row in this.SettingItemList)
            {
                row.RefreshSize();
            }
            // The total is converted from bytes to words and written with invariant digits.
            this.SizeText = DeviceMappingInfo.ConvertByteIntoWord(this.model.SettingItemList.TotalSize).ToString(CultureInfo.InvariantCulture);
            this.TotalSizeTextStyle = this.model.ContainsUnconvertedOrNoTargetProgram(this.isSafetyCycleTime) ? ItemStatusFlags.ForeColorRedByUnconvertedOrNoTarget : ItemStatusFlags.None;
            // The warning is raised only in safety cycle mode and only when the setting contains a
            // standard device.
            this.SafetyCycleTimeWarning = this.isSafetyCycleTime && this.model.ContainsStanderdDevice();
        }

        /// <summary>A copy of the view model on a copy of the setting (edits are made on the copy and swapped in).</summary>
        public DeviceIndividualDesignationViewModel Clone()
        {
            // The copy gets a cloned setting, so edits made on it leave this view model's setting
            // untouched until the copy is swapped in.
            return new DeviceIndividualDesignationViewModel(this.isSafetyCycleTime)
            {
                InputMode = this.InputMode,
                Model = (DeviceIndividualDesignationSetting)this.model.Clone(),
            };
        }

        /// <summary>Clears the given cells (row, property); true when something was cleared.</summary>
        public bool ClearItems(List<Tuple<int, string>> cells)
        {
            bool cleared = false;
            // Cells whose row index is at or past the row count are skipped.
            foreach (var cell in cells.Where(cell => cell.Item1 < this.SettingItemList.Count))
            {
                // The non-short-circuit |= calls Clear on every cell and keeps the result true
                // once any cell was cleared.
                cleared |= this.SettingItemList[cell.Item1].Clear(cell.Item2);
            }
            // This runs even when nothing was cleared, so the rows are always rebuilt.
            this.RemoveEmptyItems();
            return cleared;
        }

        /// <summary>Deletes the given rows.</summary>
        public void RemoveItems(int[] indices)
        {
            // Indices at or past the model's item count, such as the trailing empty row, are
            // skipped. Removal runs from the highest index down so earlier removals do not shift
            // later ones; e.g. removing 1 and 3 removes 3 first, then 1.
            foreach (var index in indices.Where(index => index < this.model.SettingItemList.Items.Count).OrderByDescending(index => index))
            {
                this.model.SettingItemList.RemoveAt(index);
            }
            this.Rebuild();
        }

        private void RemoveEmptyItems()
        {
            // The loop walks a snapshot from back to front, so each RemoveAt index still matches
            // the model's list after the items above it are gone.
            var items = this.model.SettingItemList.Items.ToList();
            for (int index = items.Count - 1; index >= 0; index--)
            {
                if (items[index].ProgramNo == DeviceIndividualDesignationItem.EmptyItemProgramNo)
                {
                    this.model.SettingItemList.RemoveAt(index);
                }
            }
            this.Rebuild();
        }

        /// <summary>Checks every row before OK (each row marks its own errors).</summary>
        public bool ValidateForAcceptChanges()
        {
            bool valid = true;
            // Empty rows are not checked; &= does not short-circuit, so every filled row is
            // validated and marks its errors even after one fails.
            foreach (var row in this.SettingItemList.Where(row => !row.IsEmpty()))
            {
                valid &= row.ValidateForAcceptChanges();
            }
            return valid;
        }

        /// <summary>Keeps only the rows that are filled in.</summary>
        public void AcceptChanges()
        {
            // Only the item removal is needed here, because the edits were made on the model
            // directly.
            this.RemoveEmptyItems();
        }

        private void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            // This does the same unhooking as Rebuild and also drops this view model's own
            // subscribers.
            foreach (var item in this.SettingItemList)
            {
                item.PropertyChanged -= this.Item_PropertyChanged;
                item.Dispose();
            }
            this.PropertyChanged = null;
        }
    }

    /// <summary>Messages of the row checks (the error ids carry their message numbers).</summary>
    internal static class DeviceIndividualDesignationErrorIdExtensions
    {
        private static string Message(int id, object[] args)
        {
            // An id of zero or less means there is no error, so the message is empty.
            if (id <= 0)
            {
                return string.Empty;
            }
            // The resource key is "MI_00" followed by the id padded to six digits, e.g. id 123
            // gives "MI_00000123"; a missing resource gives an empty string.
            var text = UIMessages.ResourceManager.GetString("MI_00" + id.ToString("000000", CultureInfo.InvariantCulture), UIMessages.Culture) ?? string.Empty;
            // Without arguments the text is returned unformatted, so any braces in it are left as
            // they are.
            return args == null || args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        public static string ToUIMessage(this DeviceIndividualDesignationItem.ValidateProgramNoErrorId errorId) => Message((int)errorId, null);

        public static string ToUIMessage(this DeviceIndividualDesignationItem.ValidatePointErrorId errorId) => Message((int)errorId, null);

        /// <summary>The message of a point check, with the largest number of points that can be given.</summary>
        public static string ToUIMessage(this DeviceIndividualDesignationItem.ValidatePointErrorId errorId, uint inputtableMaxPoint) => Message((int)errorId, new object[] { inputtableMaxPoint });

        public static string ToUIMessage(this DeviceIndividualDesignationItem.ValidateStartEndDeviceErrorId errorId, string[] args) => Message((int)errorId, args);
    }

    /// <summary>Copies the selected cells of a grid to the clipboard as tab-separated text.</summary>
    internal static class DataGridViewCopyHelper
    {
        public static void CopyAsync(DataGridView grid)
        {
            // GetClipboardContent returns null when nothing is selected, and then nothing is
            // copied.
            var content = grid.GetClipboardContent();
            if (content != null)
            {
                // BeginInvoke runs the clipboard write after the current message is handled, and
                // passing true keeps the data on the clipboard after the application exits.
                grid.BeginInvoke(new Action(() => Clipboard.SetDataObject(content, true)));
            }
        }
    }

    /// <summary>Pastes tab-separated text from the clipboard into the rows from the current cell on.</summary>
    internal static class DeviceIndividualDesignationPasteHelper
    {
        /// <summary>True when a cell was changed; the edit is made on a copy that is then swapped in.</summary>
        public static bool Paste(DeviceIndividualDesignationViewModel viewModel, DataGridView grid, Action<DeviceIndividualDesignationViewModel> changeViewModel)
        {
            // Nothing happens without text on the clipboard or without a current cell to paste
            // into.
            if (!Clipboard.ContainsText() || grid.CurrentCell == null)
            {
                return false;
            }
            // Line ends are normalised and trailing newlines dropped, so text copied with a final
            // line break gives no extra empty line; e.g. "a\tb\r\nc\r\n" gives the lines "a\tb"
            // and "c".
            var lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            // All cells are written to the copy, so the view model on screen stays untouched
            // unless something changes.
            var copy = viewModel.Clone();
            int startRow = grid.CurrentCell.RowIndex, startColumn = grid.CurrentCell.ColumnIndex;
            bool changed = false;
            for (int r = 0; r < lines.Length; r++)
            {
                var values = lines[r].Split('\t');
                // Values to the right of the grid's last column are dropped.
                for (int c = 0; c < values.Length && startColumn + c < grid.ColumnCount; c++)
                {
                    int rowIndex = startRow + r;
                    // Rows past the copy's current row count are skipped; break leaves only this
                    // line's loop, and every later line lies past the end as well.
                    if (rowIndex >= copy.SettingItemList.Count)
                    {
                        break;
                    }
                    var row = copy.SettingItemList[rowIndex];
                    var property = grid.Columns[startColumn + c].DataPropertyName;
                    // The target property is found by the column's DataPropertyName; only writable
                    // string properties take a value, and other columns are left unchanged.
                    var info = typeof(DeviceIndividualDesignationItemViewModel).GetProperty(property);
                    if (info != null && info.CanWrite && info.PropertyType == typeof(string))
                    {
                        info.SetValue(row, values[c]);
                        changed = true;
                    }
                }
            }
            if (changed)
            {
                // The caller receives the copy only when at least one cell was written.
                changeViewModel(copy);
            }
            return changed;
        }
    }
}
