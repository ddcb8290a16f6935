/*
 * Base for the settings panels that link WinForms controls to model data through lookup tables
 * keyed by MainPanelControlID. Subclasses fill these tables in the abstract setup steps and store
 * a MainPanelControlID in each control's Tag or in each grid column's or row's Tag. The shared
 * event handlers cast the sender's Tag back to MainPanelControlID, call the matching delegate to
 * validate or change the model, then refresh the panel and mark the main form as edited.
 * Initialize must run before any handler fires, because it sets the culture and fills the tables.
 * Child panels form a tree, and Initialize, ShowPanel, SelectControl and AdjustFontIndividual each
 * recurse through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.Properties;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    ///     Abstraction about MainPanel for setting
    /// </summary>
    internal abstract class MainPanelBase : UserControl
    {
        /// <summary>
        /// Keys for every map in this class; handlers cast a control's or band's Tag to this type.
        /// The values are explicit and are not in declaration order, for example
        /// SavePeriodBeforeSaveTimeUnit = 21 sits between 1 and 2. Because the maps key on the
        /// value, two members given the same number would share one entry.
        /// </summary>
        public enum MainPanelControlID
        {
            // PeriodRecording （定周期レコーディング）
            SavePeriodRecordingType = 0,
            SavePeriodBeforeSaveTime = 1,
            SavePeriodBeforeSaveTimeUnit = 21,
            SavePeriodAfterSaveTime = 2,
            SavePeriodTriggerDataGridDeviceColumn = 3,
            SavePeriodTriggerDataTriggerGridTypeColumn = 4,
            SavePeriodAfterStartTime = 5,
            SavePeriodWaitSaveFlag = 6,
            SavePeriodWaitTime = 7,
            SavePeriodAfterStartTimeUnit = 19,
            SavePeriodWaitTimeUnit = 20,

            // SaveTarget （保存対象）
            SaveTargetCollectType = 8,
            SaveTargetTimeInterval = 9,
            SaveTargetTimeIntervalUnit = 10,
            SaveTargetDeviceLabelCollectFromUsedDeviceLabel = 26,
            SaveTargetDeviceLabelAutoCollect = 12,
            SaveTargetDeviceLabelCollectFromParameter = 13,
            SaveTargetDeviceLabelDeviceIndividual = 14,
            SaveTargetDeviceLabelCollectTargetList = 15,
            SaveTargetDeviceLabelManualCollect = 27,
            DeviceLabelListInSaveTargetDeviceLabel = 28,
            SfcDeviceCollectCheckBox = 33,

            // SaveTrigger （保存トリガ）
            SaveTriggerGridDeviceColumn = 16,
            SaveTriggerGridTypeColumn = 17,
            SaveTriggerGridCommentColumn = 18,
            SaveTriggerGridTimeoutColumn = 29,
            SaveTriggerGridUnitColumn = 30,
            SaveTriggerCPUStopError = 31,
            CameraEventTriggerSettingButton = 32,

            // SaveoutPanel (SavePath)
            SavePathButton = 22,
            FileSavePathSaveDestinationComboBox = 23,
            FileSavePathPathBrowserButton = 24,
            FileSavePathSaveDestinationButton = 25,

            // CameraReceiveTargetGridView (カメラ受信対象のGridView)
            CameraReceiveTargetGridViewDetailButton = 50,
            CameraReceiveTargetGridViewAllSelectButton = 51,
            CameraReceiveTargetGridViewNotSelectButton = 52,
            CameraReceiveTargetGridView = 53,
            CameraTargetUnitColumn = 54
        }

        // ValidationErrorIdからやUIMessageへのMapping
        private static readonly Dictionary<MainPanelModelDataUtility.ModelDataErrorId, Func<string[], string>>
            ErrorIdToUIMessageMap = new Dictionary<MainPanelModelDataUtility.ModelDataErrorId, Func<string[], string>>
            {
                {
                    MainPanelModelDataUtility.ModelDataErrorId.ErrorProhibitedCharacter,
                    args => UIMessages.MI_00070000
                },
                {
                    MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceName,
                    args => UIMessages.MI_00130000
                },
                {
                    MainPanelModelDataUtility.ModelDataErrorId.ErrorDeviceOutOfValidRange,
                    args => UIMessages.MI_00000009
                },
                {
                    MainPanelModelDataUtility.ModelDataErrorId.EmptyCollectionRange,
                    args => UIMessages.MI_00130008
                },
                {
                    MainPanelModelDataUtility.ModelDataErrorId.OutOfCollectionRange,
                    args => string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00130011, args)
                },
                {
                    MainPanelModelDataUtility.ModelDataErrorId.ErrorRange,
                    args => string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00000002, args)
                }
            };

        #region UI Setting Helper Methods

        /// <summary>
        /// Result of the grid edit path: None means the edit was accepted or there was nothing to
        /// do, ErrorModelData means the change delegate rejected it, and ErrorComboboxItemNotExist
        /// means the display text matched no combo row. DataGridView_CellValidating cancels on
        /// anything but None.
        /// </summary>
        public enum SettingUIErrorId
        {
            None = 0,
            ErrorModelData,
            ErrorComboboxItemNotExist
        }

        #endregion
        
        /// <summary>
        ///     Model to UI for change model data parameter delegate
        /// </summary>
        /// <param name="value"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        protected delegate bool ChangeParameterFunc(object value,
            out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs);

        /// <param name="targetIndex"></param>
        /// <param name="value"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        protected delegate bool ChangeParameterFuncForArray(int targetIndex, object value,
            out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs);

        /// <summary>
        ///     Validate and change model data parameter delegate
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected delegate bool ValidateTextChangingFunc(string value);

        /// <summary>
        /// Indexed form of the validation delegate, where targetIndex is the grid row index of the
        /// element being edited.
        /// </summary>
        protected delegate bool ValidateTextChangingFuncForArray(int targetIndex,string value);

        /// <summary>
        /// Only the designer layout runs here; the maps stay empty until Initialize runs the
        /// abstract setup steps.
        /// </summary>
        public MainPanelBase()
        {
            InitializeComponent();
        }

        #region Initialize Method

        /// <summary>
        ///     Initialize control setting
        /// </summary>
        public void Initialize()
        {
            // The culture name comes from the shared entity data; GetCultureInfo throws
            // CultureNotFoundException for an unknown name. The culture is later used to parse
            // numeric text and to format messages.
            this.culture = CultureInfo.GetCultureInfo(EntityDataHolder.Instance.EntityData.Culture);
            // The parent is set up before the loop below, because SetChildPanelList (the last
            // setup step) is what fills childPanelList.
            InitializePanel();

            foreach (var child in this.childPanelList)
            {
                child.Initialize();
            }
        }

        protected void InitializePanel()
        {
            // The order matters: controls are created first, then their Tags are assigned, then
            // the delegate, description and focus maps keyed by those IDs are filled, and the
            // child list comes last.
            InitializePanelControl();
            SetControlID();
            SetControlModelDataMethod();
            SetControlDescription();
            SetControlForSelectControl();
            SetChildPanelList();
        }

        // Dispose Panel
        protected virtual void DisposePanel()
        {
            // Renewed Dictionary
            this.controlToModelDataFuncMap.Clear();
            // Only the lists and maps are emptied; the child panels are not disposed here.
            this.controlToModelDataFuncMapForArray.Clear();
            this.controlDescriptionMap.Clear();
            this.controlForSetForcusMap.Clear();
            this.childPanelList.Clear();

            // Delete EventHandler
            SetControlEventHandler(false);
        }

        #endregion

        /// <summary>
        ///     Display Panel
        /// </summary>
        public virtual void ShowPanel()
        {
            // Handlers are detached while RefreshPanel writes model values into the controls.
            // Otherwise those writes would raise CheckedChanged or similar events and feed the
            // values back into the model. This matters because AfterChangeModelData calls
            // ShowPanel from inside a handler.
            SetControlEventHandler(false);
            RefreshPanel();
            SetControlEventHandler(true);
            foreach (var child in this.childPanelList)
            {
                // Children are refreshed after the parent, each with its own detach, refresh and
                // reattach cycle.
                child.ShowPanel();
            }
        }

        /// <summary>
        ///     Focus Contorl
        /// </summary>
        /// <param name="controlID"></param>
        public bool SelectControl(MainPanelControlID controlID, int selectCellIndex = 0)
        {
            object component;
            // The panel's own focus map is searched first, then each child depth-first, stopping
            // at the first child that finds the ID. Children are called with the default cell
            // index 0.
            if (this.controlForSetForcusMap.TryGetValue(controlID, out component))
            {
                SetControlFocus(component, selectCellIndex);
                return true;
            }

            var bFind = false;
            foreach (var child in this.childPanelList)
            {
                bFind = child.SelectControl(controlID);
                if (bFind)
                {
                    break;
                }
            }
            return bFind;
        }

        /// <summary>
        /// The target is either a Control, which is simply selected, or a grid row or column, which
        /// selects a cell. Any other object is ignored.
        /// </summary>
        private static void SetControlFocus(object target, int selectCellIndex = 0)
        {
            var control = target as Control;
            if (control != null)
            {
                control.Select();
                return;
            }

            if (target is DataGridViewElement)
            {
                SetControlFocusForDataGridView(target, selectCellIndex);
            }
        }

        private static void SetControlFocusForDataGridView(object target, int selectCellIndex = 0)
        {
            var dataGridView = (target as DataGridViewElement).DataGridView;
            dataGridView.Select();

            var rowObject = target as DataGridViewRow;
            if (rowObject != null)
            {
                // The row is matched by Tag, not by reference, so the stored row only needs a Tag
                // equal to a row currently in the grid. Such a row must exist for the next line to
                // have an index.
                var sourceRow =
                    dataGridView.Rows.Cast<DataGridViewRow>().ToList()
                        .Find(row => object.Equals(row.Tag, rowObject.Tag));
                // The indexer takes column first and then row. For a row target, selectCellIndex
                // picks the column: with 2 on the row at index 5, cell (2, 5) becomes current.
                dataGridView.CurrentCell = dataGridView[selectCellIndex, sourceRow.Index];
                return;
            }

            var columnObject = target as DataGridViewColumn;
            if (columnObject != null)
            {
                var sourceColumn =
                    dataGridView.Columns.Cast<DataGridViewColumn>().ToList()
                        .Find(column => object.Equals(column.Tag, columnObject.Tag));
                // For a column target, selectCellIndex picks the row instead: with 3 on the column
                // at index 1, cell (1, 3) becomes current.
                dataGridView.CurrentCell = dataGridView[sourceColumn.Index, selectCellIndex];
            }
        }

        /// <summary>
        ///     Implement Individual Adjust Font
        /// </summary>
        public void AdjustFontIndividual()
        {
            // The parent adjusts its own fonts before recursing into its children.
            AdjustFont();

            foreach (var child in this.childPanelList)
            {
                child.AdjustFontIndividual();
            }
        }

        #region Definitional Event Handler

        /// <summary>
        ///     Event of Control which has EnterEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Control_Enter(object sender, EventArgs e)
        {
            var control = (Control) sender;
            // The Tag must hold a MainPanelControlID; the description updates only if that ID has
            // an entry in controlDescriptionMap.
            var mainPanelControlID = (MainPanelControlID) control.Tag;
            UpdateDescription(mainPanelControlID);
        }

        /// <summary>
        ///     Event of Control which is Change TextBox Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void TextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            var component = (CustomTextBox) sender;
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> tuple;
            // The Tag must be registered in controlToModelDataFuncMap; for a missing key,
            // TryGetValue leaves tuple null.
            this.controlToModelDataFuncMap.TryGetValue((MainPanelControlID) component.Tag, out tuple);
            var item1 = tuple.Item1;
            var nextText = e.NextText;
            // The proposed text, not yet shown in the box, goes to the validation delegate. Unlike
            // the other handlers, this one does not call AfterChangeModelData, so the panel is not
            // refreshed on every keystroke.
            var bFlag = item1.Invoke(nextText);
            if (bFlag)
            {
                MainForm.SetEdited(true);
            }

            // Cancelling keeps the previous text in the box when the delegate rejects the new
            // text.
            e.Cancel = !bFlag;
        }

        /// <summary>
        ///     Event of Control which is Change TextBox Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void NumericTextBox_TextValidating(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            var component = (CustomTextBox) sender;
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> tuple;
            this.controlToModelDataFuncMap.TryGetValue((MainPanelControlID) component.Tag, out tuple);

            // Empty text is treated as 0. Otherwise the text must be plain digits within uint
            // range, or Parse throws.
            var num = 0u;
            // Change Text to Uint
            if (!string.IsNullOrEmpty(component.Text))
            {
                num = uint.Parse(component.Text, this.culture);
            }

            MainPanelModelDataUtility.ModelDataErrorId modelDataErrorId;
            string[] o;
            var bChanged = tuple.Item2.Invoke(num, out modelDataErrorId, out o);
            // Only ErrorRange shows a message and cancels validation, which keeps focus in the
            // box. The delegate's out arguments fill the message placeholders. Other error IDs
            // pass silently.
            if (MainPanelModelDataUtility.ModelDataErrorId.ErrorRange == modelDataErrorId)
            {
                var message = string.Format(this.culture, UIMessages.MI_00000002, o);
                MessageHelper.ShowInformationMessage(this, message);
                e.Cancel = true;
            }

            // The panel is refreshed only when the delegate reports that the model changed,
            // whatever the error outcome above.
            if (bChanged)
            {
                AfterChangeModelData();
            }
        }

        /// <summary>
        ///     Event of Control which is Change CheckBox Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var component = (CheckBox) sender;
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> tuple;
            this.controlToModelDataFuncMap.TryGetValue((MainPanelControlID) component.Tag, out tuple);
            MainPanelModelDataUtility.ModelDataErrorId modelDataErrorId;
            string[] outArgs;
            // The boxed Checked value is passed for both checking and unchecking. Error details
            // are ignored, and only a true result refreshes the panel.
            if (tuple.Item2.Invoke(component.Checked, out modelDataErrorId, out outArgs))
            {
                AfterChangeModelData();
            }
        }

        /// <summary>
        ///     Event of Control which is Change RadioButton Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            var component = (RadioButton) sender;
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> tuple;
            this.controlToModelDataFuncMap.TryGetValue((MainPanelControlID) component.Tag, out tuple);
            MainPanelModelDataUtility.ModelDataErrorId modelDataErrorId;
            string[] outArgs;
            // CheckedChanged fires on both the newly checked button and the one being unchecked,
            // so within a group the delegate receives false for one and true for the other.
            if (tuple.Item2.Invoke(component.Checked, out modelDataErrorId, out outArgs))
            {
                AfterChangeModelData();
            }
        }

        /// <summary>
        ///     Event of Control which is Change ComboBox Parameter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void ComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            var component = (CustomComboBox) sender;
            Tuple<ValidateTextChangingFunc, ChangeParameterFunc> tuple;
            this.controlToModelDataFuncMap.TryGetValue((MainPanelControlID) component.Tag, out tuple);
            // SelectedValue is the "key" column value set up by SetComboBoxItem, a ushort, not the
            // display text. This handler never cancels the selection.
            var selectedValue = component.SelectedValue;
            MainPanelModelDataUtility.ModelDataErrorId modelDataErrorId;
            string[] outArgs;
            if (tuple.Item2.Invoke(selectedValue, out modelDataErrorId, out outArgs))
            {
                AfterChangeModelData();
            }
        }

        #region CustomDataGridView Event Handler

        /// <summary>
        ///     Event of DataGridView Validate Cell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var dataGridView = (DataGridView) sender;

            // Header cells (index -1) and out-of-range positions are skipped.
            if (!CheckGridCellPosition(dataGridView, e.RowIndex, e.ColumnIndex))
            {
                return;
            }

            // Only cells the user has actually edited are pushed to the model.
            if (dataGridView.IsCurrentCellDirty)
            {
                var result = RequestModelDataUpdate(dataGridView, e.RowIndex, e.ColumnIndex, e.FormattedValue);
                // The cancel flag is OR-ed so a cancel set elsewhere is kept. Cancelling keeps the
                // user in the cell.
                e.Cancel = result != SettingUIErrorId.None || e.Cancel;
            }
        }


        /// <summary>
        ///     Request Model Data Updating to UIModel
        /// </summary>
        /// <returns></returns>
        protected SettingUIErrorId RequestModelDataUpdate(DataGridView dataGridView, int rowIndex,
            int columnIndex, object updateValue)
        {
            var result = SettingUIErrorId.None;
            var cell = dataGridView.Rows[rowIndex].Cells[columnIndex];
            // Read-only cells are treated as accepted without contacting the model.
            if (cell.ReadOnly)
            {
                return result;
            }

            object updateObject;
            // Combo display text is converted to its key here; an unknown text stops the update
            // before any delegate runs.
            result = GetDataGridViewEditedValue(cell, updateValue, out updateObject);
            if (result != SettingUIErrorId.None)
            {
                return result;
            }

            // The delegate is looked up by the column's Tag, so one delegate serves a whole column
            // and receives the row index as targetIndex. The column Tag must be registered in
            // controlToModelDataFuncMapForArray.
            Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray> funcs;
            //変更通知
            this.controlToModelDataFuncMapForArray.TryGetValue((MainPanelControlID) dataGridView.Columns[columnIndex].Tag,
                out funcs);
            MainPanelModelDataUtility.ModelDataErrorId errorId;
            string[] outArgs;
            var bFlag = funcs.Item2.Invoke(rowIndex, updateObject, out errorId, out outArgs);
            if (!bFlag)
            {
                Func<string[], string> msgFunc;

                // A message is shown only for error IDs listed in ErrorIdToUIMessageMap; others
                // fail silently. For OutOfCollectionRange, outArgs fill the placeholders of
                // MI_00130011.
                if (ErrorIdToUIMessageMap.TryGetValue(errorId, out msgFunc))
                {
                    MessageHelper.ShowInformationMessage(this, msgFunc(outArgs));
                }

                // Reverts the cell to its value before editing, so the grid does not show a value
                // the model refused.
                dataGridView.CancelEdit();

                result = SettingUIErrorId.ErrorModelData;
            }

            if (bFlag)
            {
                // On success the whole panel is redrawn from the model and marked edited.
                AfterChangeModelData();
            }

            return result;
        }

        /// <summary>
        ///     Get Edited Value related to DataSource Type
        /// </summary>
        /// <param name="gridCell"></param>
        /// <param name="formattedValue"></param>
        /// <param name="editedValue"></param>
        /// <returns></returns>
        protected static SettingUIErrorId GetDataGridViewEditedValue(DataGridViewCell gridCell, object formattedValue,
            out object editedValue)
        {
            editedValue = null;

            var errorId = SettingUIErrorId.None;

            //edited Combobox にする
            if (gridCell is DataGridViewComboBoxCell)
            {
                // The display text is looked up in the cell's DataTable to find its key;
                // formattedValue must not be null here.
                editedValue =
                    GetComboboxValuefromText((gridCell as DataGridViewComboBoxCell).DataSource as DataTable,
                        formattedValue.ToString());
                if (editedValue == null)
                {
                    errorId = SettingUIErrorId.ErrorComboboxItemNotExist;
                }
            }
            else if (gridCell is DataGridViewTextBoxCell)
            {
                // Text cells pass their value through unchanged; the delegate does any parsing.
                // Other cell types yield null with no error.
                editedValue = formattedValue;
            }

            return errorId;
        }

        /// <summary>
        ///     Event of DataGridViewColumnHeaderCell Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DataGridViewColumn_Enter(object sender, EventArgs e)
        {
            var dataGridView = (DataGridView) sender;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var rowIndex = dataGridView.CurrentCell.RowIndex;
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (!CheckGridCellPosition(dataGridView, rowIndex, columnIndex))
            {
                return;
            }

            // true selects the column band, so the description comes from the current column's
            // Tag.
            DataGridViewDescriptionUpdateEventHnadler(true, sender);
        }

        protected void DataGridViewColumn_CurrentCellChanged(object sender, EventArgs e)
        {
            var dataGridView = (DataGridView) sender;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var rowIndex = dataGridView.CurrentCell.RowIndex;
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (!CheckGridCellPosition(dataGridView, rowIndex, columnIndex))
            {
                return;
            }

            DataGridViewDescriptionUpdateEventHnadler(true, sender);
        }

        /// <summary>
        ///     Event of DataGridViewRowHeaderCell Enter
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DataGridViewRow_Enter(object sender, EventArgs e)
        {
            var dataGridView = (DataGridView) sender;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var rowIndex = dataGridView.CurrentCell.RowIndex;
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (!CheckGridCellPosition(dataGridView, rowIndex, columnIndex))
            {
                return;
            }
            // false selects the row band, so for row-keyed grids the description comes from the
            // current row's Tag.
            DataGridViewDescriptionUpdateEventHnadler(false, sender);
        }

        protected void DataGridViewRow_CurrentCellChanged(object sender, EventArgs e)
        {
            var dataGridView = (DataGridView) sender;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var rowIndex = dataGridView.CurrentCell.RowIndex;
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (!CheckGridCellPosition(dataGridView, rowIndex, columnIndex))
            {
                return;
            }
            DataGridViewDescriptionUpdateEventHnadler(false, sender);
        }

        /// <summary>
        /// direction true reads the current cell's column, false its row. Either band's Tag must
        /// hold a MainPanelControlID.
        /// </summary>
        private void DataGridViewDescriptionUpdateEventHnadler(bool direction, object sender)
        {
            var dataGridView = (DataGridView) sender;
            DataGridViewBand band;
            if (direction)
            {
                band = dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex];
            }
            else
            {
                band = dataGridView.Rows[dataGridView.CurrentCell.RowIndex];
            }

            var mainPanelControlID =
                (MainPanelControlID) band.Tag;
            UpdateDescription(mainPanelControlID);
        }

        /// <summary>
        ///     Event of DataGridView KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            var dataGridView = (DataGridView) sender;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            var rowIndex = dataGridView.CurrentCell.RowIndex;
            var columnIndex = dataGridView.CurrentCell.ColumnIndex;
            if (!CheckGridCellPosition(dataGridView, rowIndex, columnIndex))
            {
                return;
            }
            // The Delete key resets the current cell through the same path as a normal edit, so
            // conversion, messages and refresh all apply. The returned result is not used.
            if (Keys.Delete == e.KeyCode)
            {
                var deleteValue = GetDataGridViewCellDeleteValue(dataGridView.Rows[rowIndex].Cells[columnIndex]);
                RequestModelDataUpdate(dataGridView, rowIndex, columnIndex, deleteValue);
            }
        }

        /// <summary>
        ///     Get Delete Setting Value related to DataSource Type
        /// </summary>
        /// <param name="deleteCell"></param>
        /// <returns></returns>
        private object GetDataGridViewCellDeleteValue(DataGridViewCell deleteCell)
        {
            object value = null;

            //edited Cell is comboBox
            if (deleteCell is DataGridViewComboBoxCell)
            {
                // For a combo cell, the reset value is the display text of the first table row,
                // which RequestModelDataUpdate then maps back to its key. Given rows (0,"A") and
                // (1,"B"), Delete yields "A" and the model gets 0. The table must have at least
                // one row.
                value = ((deleteCell as DataGridViewComboBoxCell).DataSource as DataTable).Rows[0]["text"];
            }
            else if (deleteCell is DataGridViewTextBoxCell)
            {
                // Text cells reset to an empty string; cells of other types give null.
                value = string.Empty;
            }

            return value;
        }

        #endregion

        #endregion

        /// <summary>
        ///     Update description on MainForm
        /// </summary>
        /// <param name="controlID"></param>
        protected virtual void UpdateDescription(MainPanelControlID controlID)
        {
            string description;
            // IDs with no description leave the text currently shown on the main form unchanged.
            if (!this.controlDescriptionMap.TryGetValue(controlID, out description))
            {
                return;
            }

            MainForm.SetDescription(description);
        }

        /// <summary>
        ///     Get DataSource ValueMemberinfo from displaytext
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="displayText"></param>
        /// <returns></returns>
        protected static object GetComboboxValuefromText(DataTable dataSource, string displayText)
        {
            // Single quotes are doubled for the DataTable filter syntax, so "it's" becomes the
            // filter text ='it''s'. A null text is searched as empty.
            var escapedText = (displayText ?? string.Empty).Replace("'", "''");
            var sourceRows = dataSource.Select("text ='" + escapedText + "'", string.Empty);

            // Not Find
            if (1 > sourceRows.Length)
            {
                return null;
            }

            // When several rows share the display text, the first row's key is returned.
            return sourceRows[0]["key"];
        }

        /// <summary>
        ///     Refresh Panel & tell the Setting has benn Edited
        /// </summary>
        protected void AfterChangeModelData()
        {
            // ShowPanel re-reads the model, so controls that depend on the changed value update
            // too. The panel must be hosted in a MainForm, or MainForm is null.
            ShowPanel();
            MainForm.SetEdited(true);
        }

        /// <summary>
        ///     Set ComboBoxItem
        /// </summary>
        protected static void SetComboBoxItem(CustomComboBox comboBox, List<Tuple<ushort, string>> comboBoxItemList)
        {
            //Create DataSource for Combobox
            var tableCombo = new DataTable();
            // The column names "key" and "text" are what GetComboboxValuefromText and
            // GetDataGridViewCellDeleteValue query, so they must stay in step. The first item in
            // the list becomes the Delete-key default for grid cells.
            tableCombo.Columns.Add("key", typeof(ushort));
            tableCombo.Columns.Add("text", typeof(string));

            foreach (var cominfo in comboBoxItemList)
            {
                tableCombo.Rows.Add(cominfo.Item1,cominfo.Item2);
            }

            comboBox.DataSource = tableCombo;
            comboBox.ValueMember = "key";
            comboBox.DisplayMember = "text";
        }

        /// <summary>
        ///     Set ComboBoxItem
        /// </summary>
        protected static void SetGridComboBoxColumnItem(DataGridViewComboBoxColumn comboBoxColumn,
            List<Tuple<ushort, string>> comboBoxItemList)
        {
            //Create DataSource for Combobox
            var tableCombo = new DataTable();
            // Cells of this column share this table, which is the DataSource that
            // GetDataGridViewEditedValue and the Delete path read from each combo cell.
            tableCombo.Columns.Add("key", typeof(ushort));
            tableCombo.Columns.Add("text", typeof(string));

            foreach (var cominfo in comboBoxItemList)
            {
                tableCombo.Rows.Add(cominfo.Item1, cominfo.Item2);
            }

            comboBoxColumn.DataSource = tableCombo;
            comboBoxColumn.ValueMember = "key";
            comboBoxColumn.DisplayMember = "text";
        }


        /// <summary>
        ///     Check GridCell Position
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        protected static bool CheckGridCellPosition(DataGridView dataGridView, int rowIndex, int columnIndex)
        {
            // Rejects header positions, where the grid reports index -1, and indices past the
            // current row or column count.
            return rowIndex >= 0 &&
                   rowIndex < dataGridView.Rows.Count
                   &&
                   columnIndex >= 0 &&
                   columnIndex < dataGridView.Columns.Count;
        }

        /// <summary>
        ///     Change DataGridViewBand Font
        /// </summary>
        /// <param name="dataGridViewBand"></param>
        /// <param name="fontSize"></param>
        protected static void ChangeDataGridVieBandFontSize(DataGridViewBand dataGridViewBand, int fontSize)
        {
            // Keeps the grid font's family, style, unit and character set and changes only the
            // size, which is read in the grid font's unit. A new Font is created on each call.
            dataGridViewBand.DefaultCellStyle.Font =
                new Font(dataGridViewBand.DataGridView.Font.Name, fontSize,
                    dataGridViewBand.DataGridView.Font.Style,
                    dataGridViewBand.DataGridView.Font.Unit, dataGridViewBand.DataGridView.Font.GdiCharSet,
                    dataGridViewBand.DataGridView.Font.GdiVerticalFont);
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // DisposePanel runs on both Dispose paths, before base.Dispose, clearing the maps and
            // asking the subclass to unsubscribe its handlers.
            DisposePanel();
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        /// <summary>
        /// AutoScaleMode.None turns off automatic scaling; font sizes are set through AdjustFont
        /// instead.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // MainPanelBase
            // 
            AutoScaleMode = AutoScaleMode.None;
            Name = "MainPanelBase";
            Size = new Size(800, 450);
            ResumeLayout(false);
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Creates and lays out the subclass's controls; it runs first in InitializePanel.
        /// </summary>
        protected abstract void InitializePanelControl();

        /// <summary>
        /// Must put a MainPanelControlID in the Tag of every control, grid column or row that the
        /// shared handlers receive.
        /// </summary>
        protected abstract void SetControlID();

        /// <summary>
        /// Fills controlToModelDataFuncMap and controlToModelDataFuncMapForArray with the delegates
        /// the handlers invoke.
        /// </summary>
        protected abstract void SetControlModelDataMethod();

        protected abstract void SetControlDescription();

        protected abstract void SetControlForSelectControl();

        protected abstract void SetChildPanelList();

        /// <summary>
        /// Copies model values into the controls; ShowPanel calls it only while handlers are
        /// detached.
        /// </summary>
        protected abstract void RefreshPanel();

        /// <summary>
        /// true subscribes and false unsubscribes. The two must mirror each other, because
        /// ShowPanel calls false and then true on every refresh.
        /// </summary>
        protected abstract void SetControlEventHandler(bool add);

        protected abstract void AdjustFont();

        #endregion

        #region Properties

        protected MainForm MainForm
        {
            // null when the panel is not hosted inside a MainForm.
            get { return ParentForm as MainForm; }
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// Designer container; it is disposed only when Dispose is called with disposing true.
        /// </summary>
        private IContainer components;

        // UI ControlとUI Modelの要素を紐付けるためのMapping
        protected List<MainPanelBase> childPanelList = new List<MainPanelBase>();

        /// <summary>
        /// Item1 is the text validation delegate used by TextBox_TextChanging. Item2 is the change
        /// delegate used by the numeric text box, check box, radio button and combo box handlers.
        /// </summary>
        protected Dictionary<MainPanelControlID, Tuple<ValidateTextChangingFunc, ChangeParameterFunc>>
            controlToModelDataFuncMap = new Dictionary<MainPanelControlID, Tuple<ValidateTextChangingFunc,
                ChangeParameterFunc>>();

        //Function with index
        protected Dictionary<MainPanelControlID, Tuple<ValidateTextChangingFuncForArray, ChangeParameterFuncForArray>>
            controlToModelDataFuncMapForArray = new Dictionary<MainPanelControlID, Tuple<ValidateTextChangingFuncForArray,
                ChangeParameterFuncForArray>>();

        //　UI要素と説明文を紐付けるためのMapping
        protected Dictionary<MainPanelControlID, string> controlDescriptionMap =
            new Dictionary<MainPanelControlID, string>();

        // UI要素とFocusを変更する対象を紐付けるためのMapping
        protected Dictionary<MainPanelControlID, object> controlForSetForcusMap =
            new Dictionary<MainPanelControlID, object>();

        // カルチャ
        protected IFormatProvider culture;
        #endregion

    }
}
