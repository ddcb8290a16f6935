/*
 * A WinForms settings panel lets the user pick the save-period recording type from a two-entry
 * combo box, and shows the trigger sub-panel that matches the choice. Through its overrides the
 * base class gets the control's ID (stored in the combo's Tag), a map from that ID to the model's
 * change function, a focus map, and the two child panels. RefreshPanel copies the model's
 * recording type into the combo and toggles which child panel is visible. A selection change first
 * goes through the base combo handler and then rewrites the description text for the newly
 * selected type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Tuple_UInt16_String = System.Tuple<System.UInt16, System.String>;
using Recording.UserInterfaceLayer.Common;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// Represent period panel in setting panel.
    /// </summary>
    internal class SavePeriodPanel : MainPanelBase
    {
        #region Static members
        /// <summary>
        /// Each entry pairs a recording type, stored as UInt16, with its display text. RefreshPanel
        /// also assigns SelectedValue as a ushort, so the value types on both sides agree.
        /// </summary>
        private static readonly List<Tuple_UInt16_String> RecordingTypeComboBoxList = new List<Tuple_UInt16_String>()
        {
            new Tuple_UInt16_String((UInt16)SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger
                                  , Properties.UIResources.UI_00060002),
            new Tuple_UInt16_String((UInt16)SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger
                                  , Properties.UIResources.UI_00060003),
        };
        #endregion

        #region Fields
        private IContainer                      components;
        private Label                           recordingTypeLabel;
        private CustomComboBox                  recordingTypeComboBox;
        private SavePeriodRecordingTriggerPanel savePeriodRecordingTriggerPanel;
        private SavePeriodSaveTriggerPanel      savePeriodSaveTriggerPanel;
        private HorizontalSeparatorLabel        periodTypeSeparatorLabel;
        #endregion

        #region Indexer
        /// <summary>
        /// Read through MainForm on every access, so the panel always works on whatever setting
        /// object MainForm currently holds instead of a cached copy.
        /// </summary>
        private SavePeriodSetting SavePeriodData
        {
            get { return MainForm.RecordingSetting.SavePeriodSetting; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public SavePeriodPanel()
        {
            InitializeComponent();

            return;
        }
        #endregion

        #region Method

        #region Setup
        /// <summary>
        /// Initialize panel UI.
        /// </summary>
        protected override void InitializePanelControl()
        {
            // Fixed label texts are set first, then the combo box is filled from the static type
            // list.
            this.LoadResources();
            InitializeComboBoxItem();

            return;
        }

        /// <summary>
        /// Load resource.
        /// </summary>
        private void LoadResources()
        {
            periodTypeSeparatorLabel.Text = Properties.UIResources.UI_00060000;
            recordingTypeLabel.Text       = Properties.UIResources.UI_00060001;
            return;
        }

        /// <summary>
        /// Initialize combo box items.
        /// </summary>
        private void InitializeComboBoxItem()
        {
            SetComboBoxItem(recordingTypeComboBox, RecordingTypeComboBoxList);
            return;
        }

        /// <summary>
        /// Set control ID.
        /// </summary>
        protected override void SetControlID()
        {
            // The Tag holds the panel-level control ID. The map, focus and event code below cast
            // it back to MainPanelControlID, so it must be set before they run.
            recordingTypeComboBox.Tag = MainPanelControlID.SavePeriodRecordingType;
            return;
        }

        /// <summary>
        /// Set control and interface data's conversion method to map.
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            // The key is unboxed from Tag, which throws if SetControlID has not set it yet. Only a
            // change function is registered, with no text validator (null), because the combo box
            // accepts no free text.
            controlToModelDataFuncMap.Add((MainPanelControlID)recordingTypeComboBox.Tag
                                        , new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null, this.SavePeriodData.ChangeRecordingType));

            return;
        }

        /// <summary>
        /// Set control's description message ID.
        /// </summary>
        protected override void SetControlDescription()
        {
            // Nothing is registered here; the recording type's description depends on the current
            // selection and is chosen in UpdateDescription instead.
            return;
        }

        /// <summary>
        /// Setup control which focus.
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            this.controlForSetForcusMap.Add((MainPanelControlID)recordingTypeComboBox.Tag, recordingTypeComboBox);
            return;
        }

        /// <summary>
        /// Setup child panel list.
        /// </summary>
        protected override void SetChildPanelList()
        {
            // Both trigger panels are registered whichever is currently visible; RefreshPanel
            // decides visibility.
            childPanelList.Add(savePeriodSaveTriggerPanel);
            childPanelList.Add(savePeriodRecordingTriggerPanel);
            return;
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Refresh panel.
        /// </summary>
        protected override void RefreshPanel()
        {
            // The model value goes into the combo first, and visibility is then derived from the
            // combo's SelectedValue, so the shown panel always matches what the combo displays.
            recordingTypeComboBox.SelectedValue = (ushort)this.SavePeriodData.RecordingType;

            // Both child panels sit at the same location (6, 60), so exactly one is shown: for
            // SaveTrigger the save-trigger panel is visible and the recording-trigger panel
            // hidden, and the reverse for RecordingTrigger.
            savePeriodSaveTriggerPanel.Visible      = (SavePeriodSetting.SavePeriodDataRecordingType)recordingTypeComboBox.SelectedValue == SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger;
            savePeriodRecordingTriggerPanel.Visible = (SavePeriodSetting.SavePeriodDataRecordingType)recordingTypeComboBox.SelectedValue == SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger;

            return;
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Setting event handler.
        /// </summary>
        /// <param name="add">Add or remove.</param>
        protected override void SetControlEventHandler(Boolean add)
        {
            // Detaching with newly created delegates works because delegate equality compares
            // target and method, so add and remove calls must stay paired.
            if (add == true)
            {
                recordingTypeComboBox.Enter += new EventHandler(Control_Enter);
                recordingTypeComboBox.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.RecordingTypeComboBox_SelectionChanging);
            }
            else
            {
                recordingTypeComboBox.Enter -= new EventHandler(Control_Enter);
                recordingTypeComboBox.SelectionChanging -= new CustomComboBox.SelectionChangingEventHandler(this.RecordingTypeComboBox_SelectionChanging);
            }

            return;
        }
        #endregion

        /// <summary>
        /// Adjust font.
        /// </summary>
        protected override void AdjustFont()
        {
            // No font changes are made for this panel.
            return;
        }

        /// <summary>
        /// Update description.
        /// </summary>
        /// <param name="controlID">Control ID.</param>
        protected override void UpdateDescription(MainPanelControlID controlID)
        {
            // For the recording type control, the description follows the currently selected type
            // and the method returns without calling the base version; every other ID falls
            // through to the base handling.
            switch (controlID)
            {
                case MainPanelControlID.SavePeriodRecordingType:
                    switch ((SavePeriodSetting.SavePeriodDataRecordingType)recordingTypeComboBox.SelectedValue)
                    {
                        case SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger:
                            MainForm.SetDescription(Properties.UIResources.UI_00050101);
                            break;
                        case SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger:
                            MainForm.SetDescription(Properties.UIResources.UI_00050102);
                            break;
                        default:
                            break;
                    }
                    return;
                default:
                    break;
            }

            base.UpdateDescription(controlID);

            return;
        }
        #endregion

        #region Private event handler
        /// <summary>
        /// ComboBox SelectionChanging event handler.
        /// </summary>
        /// <param name="sender">Event source object.</param>
        /// <param name="e">Event parameter.</param>
        private void RecordingTypeComboBox_SelectionChanging(Object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The base handler runs first, then the description is refreshed using the ID in the
            // sender's Tag, so the text shown matches the selection that is changing.
            base.ComboBox_SelectionChanging(sender, e);
            Control control = (Control)sender;
            UpdateDescription((MainPanelControlID)control.Tag);
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。 
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合は true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, before the
            // base class disposes the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.recordingTypeComboBox        = new Recording.UserInterfaceLayer.Common.CustomComboBox();
            this.recordingTypeLabel           = new System.Windows.Forms.Label();
            this.savePeriodSaveTriggerPanel   = new SavePeriodSaveTriggerPanel();
            this.savePeriodRecordingTriggerPanel = new SavePeriodRecordingTriggerPanel();
            this.periodTypeSeparatorLabel     = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.SuspendLayout();
            // 
            // recordingTypeComboBox
            // 
            this.recordingTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recordingTypeComboBox.FormattingEnabled = true;
            this.recordingTypeComboBox.Location = new System.Drawing.Point(39, 38);
            this.recordingTypeComboBox.Name = "recordingTypeComboBox";
            this.recordingTypeComboBox.TabIndex = 3;
            this.recordingTypeComboBox.Size = new System.Drawing.Size(290, 23);
            // 
            // recordingTypeLabel
            // 
            this.recordingTypeLabel.Location = new System.Drawing.Point(19, 21);
            this.recordingTypeLabel.Name = "recordingTypeLabel";
            this.recordingTypeLabel.Size = new System.Drawing.Size(200, 16);
            this.recordingTypeLabel.TabIndex = 2;
            this.recordingTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recordingTypeLabel.Text = "XXX";
            // 
            // savePeriodSaveTriggerPanel
            // 
            this.savePeriodSaveTriggerPanel.AutoSize = true;
            this.savePeriodSaveTriggerPanel.Location = new System.Drawing.Point(6, 60);
            this.savePeriodSaveTriggerPanel.Name = "savePeriodSaveTriggerPanel";
            this.savePeriodSaveTriggerPanel.Size = new System.Drawing.Size(705, 330);
            this.savePeriodSaveTriggerPanel.TabIndex = 5;
            this.savePeriodSaveTriggerPanel.Visible = false;
            // 
            // savePeriodRecordingTriggerPanel
            // 
            this.savePeriodRecordingTriggerPanel.AutoSize = true;
            this.savePeriodRecordingTriggerPanel.Location = new System.Drawing.Point(6, 60);
            this.savePeriodRecordingTriggerPanel.Name = "savePeriodRecordingTriggerPanel";
            this.savePeriodRecordingTriggerPanel.Size = new System.Drawing.Size(693, 330);
            this.savePeriodRecordingTriggerPanel.TabIndex = 4;
            this.savePeriodRecordingTriggerPanel.Visible = false;
            // 
            // periodTypeSeparatorLabel
            // 
            this.periodTypeSeparatorLabel.Location = new System.Drawing.Point(10, 2);
            this.periodTypeSeparatorLabel.Name = "periodTypeSeparatorLabel";
            this.periodTypeSeparatorLabel.Size = new System.Drawing.Size(670, 16);
            this.periodTypeSeparatorLabel.TabIndex = 0;
            this.periodTypeSeparatorLabel.TabStop = false;
            this.periodTypeSeparatorLabel.Text = "XXX";
            // 
            // SavePeriodPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.periodTypeSeparatorLabel);
            this.Controls.Add(this.savePeriodRecordingTriggerPanel);
            this.Controls.Add(this.recordingTypeComboBox);
            this.Controls.Add(this.recordingTypeLabel);
            this.Controls.Add(this.savePeriodSaveTriggerPanel);
            this.Name = "SavePeriodPanel";
            this.Size = new System.Drawing.Size(698, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
