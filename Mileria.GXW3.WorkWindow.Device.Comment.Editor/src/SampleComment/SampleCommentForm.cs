/*
 * Runs a modal dialog that chooses which sample comments to generate: one or more comment
 * languages, plus the own CPU unit comment and/or comments for I/O units that the caller's
 * callback says have one. The caller first calls InitializeForm, which loads captions, the
 * language list and the CPU unit name, then shows the form. Check-box and list events all funnel
 * into RefreshComponent, which enables OK only when a comment source and a language are selected.
 * After the dialog closes with OK, GetDialogValues reads the choices back into a
 * comment-number-to-language map and a refilled unit list.
 */
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor.SampleComment
{
    public class SampleCommentForm : Form
    {
        /// <summary>
        /// CPU unit name reported for the own-CPU entry in GetDialogValues; set in InitializeForm
        /// from the first I/O slot or from the adapter's PLC name.
        /// </summary>
        private string m_cpuUnitName;
        private IDataAdapter m_dataAdapter;
        /// <summary>
        /// Candidate units from the caller: Key is the address text, Value the unit name passed to
        /// HasSampleComment and shown in the second column.
        /// </summary>
        private List<KeyValuePair<string, string>> m_units;
        /// <summary>
        /// Caller-supplied test deciding whether a unit name gets a row in IntelliListView.
        /// </summary>
        private HasSampleCommentDelegate HasSampleComment;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox CommentGroup;
        private System.Windows.Forms.CheckBox IntelliComment;
        private System.Windows.Forms.CheckBox SMSDComment;
        private System.Windows.Forms.ListView IntelliListView;
        private System.Windows.Forms.ColumnHeader XYAddress;
        private System.Windows.Forms.ColumnHeader UnitType;
        private System.Windows.Forms.Label LanguageLabel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.CheckedListBox LanguageListBox;
        private System.Windows.Forms.Label Description;
        private System.Windows.Forms.Label Guidance;
        private System.Windows.Forms.ProgressBar ProgressBar;

        /// <summary>
        /// Candidate languages; InitializeForm removes entries without a fixed title, so the
        /// remaining entries line up index for index with LanguageListBox items.
        /// </summary>
        List<LanguageInfo> m_languages = new List<LanguageInfo>{ new LanguageInfo { Language="ja-JP"},
                                                                 new LanguageInfo { Language="en-US"},
                                                                 new LanguageInfo { Language="zh-CN"},
                                                                 new LanguageInfo { Language="ko-KR"},
                                                                 new LanguageInfo { Language="zh-TW"},
                                                                 new LanguageInfo { Language="de-DE"},
                                                                 new LanguageInfo { Language="it-IT"}};
        public SampleCommentForm()
        {
            InitializeComponent();

            LanguageListBox.ItemCheck += new ItemCheckEventHandler(LanguageListBox_ItemCheck);
            SMSDComment.CheckedChanged += new EventHandler(SampleComment_CheckedChanged);
            IntelliComment.CheckedChanged += new EventHandler(IntelliComment_CheckedChanged);
            // ItemChecked has its own argument type, but it binds to the EventArgs-based handler,
            // so checking a row also re-evaluates the OK button.
            IntelliListView.ItemChecked += new ItemCheckedEventHandler(SampleComment_CheckedChanged);
            IntelliListView.Click += new EventHandler(IntelliListView_Click);
        }

        /// <summary>
        /// Makes a click anywhere on a row toggle its check box, not only a click on the box
        /// itself.
        /// </summary>
        private void IntelliListView_Click(object sender, EventArgs e)
        {
            ListViewHitTestInfo info = (sender as ListView).HitTest((sender as ListView).PointToClient(Cursor.Position));
            // A click on the state image, which is the check box, is already toggled by the
            // ListView, so toggling it here too would undo it.
            if (ListViewHitTestLocations.StateImage != info.Location)
            {
                info.Item.Checked = !info.Item.Checked;
            }
        }

        /// <summary>
        /// Fills the unit list lazily the first time the option is checked; later checks reuse the
        /// rows already built.
        /// </summary>
        private void IntelliComment_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked && IntelliListView.Items.Count == 0)
            {
                UpdateIntelliListView();
            }
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// Builds one row per unit accepted by HasSampleComment, keeping the form disabled and
        /// showing progress while the callback runs for each unit.
        /// </summary>
        private void UpdateIntelliListView()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                Enabled = false;
                Guidance.Visible = false;

                IHWInfoProvider hwInfo;
                ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
                serviceProvider.ProvideService(out hwInfo);
                // The same support-info query is repeated in InitializeForm and GetDialogValues; a
                // result of 1 switches addresses to the two-digit hex form with an " H" suffix.
                int iXYNotation = hwInfo.GetSupportInfo(UInt64.Parse("1", System.Globalization.NumberStyles.HexNumber), UInt64.Parse("5B04", System.Globalization.NumberStyles.HexNumber));

                ProgressBar.Maximum = m_units.Count;
                ProgressBar.Value = 0;
                ProgressBar.Visible = true;
                ProgressBar.Update();
                foreach (KeyValuePair<string, string> unit in m_units)
                {
                    if (HasSampleComment(unit.Value))
                    {
                        ListViewItem item = new ListViewItem();
                        if (1 == iXYNotation)
                        {
                            // Key "1F" gives "1F H" and key "0010" gives "10 H"; keys above FF
                            // keep their extra digits.
                            item.Text = string.Format("{0:X2}", int.Parse(unit.Key, System.Globalization.NumberStyles.HexNumber)) + " H";
                        }
                        else
                        {
                            item.Text = unit.Key;
                        }
                        item.SubItems.Add(unit.Value);
                        item.Checked = false;
                        IntelliListView.Items.Add(item);
                    }
                    ProgressBar.Increment(1);
                    // Lets the progress bar repaint between callback calls while the form stays
                    // disabled.
                    Application.DoEvents();
                }
                ProgressBar.Visible = false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                Enabled = true;
            }
            // With no matching unit the option is unchecked and disabled; unchecking raises
            // CheckedChanged again, which only refreshes OK because the list is no longer
            // requested.
            if (IntelliListView.Items.Count == 0)
            {
                IntelliComment.Checked = false;
                IntelliComment.Enabled = false;
                MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMENT_UTILITY_NO_VALID_INTELLI), m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SampleComment_CheckedChanged(object sender, EventArgs e)
        {
            RefreshComponent(-1, true);
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so GetItemChecked still returns the old
        /// value for e.Index and the new value is passed to RefreshComponent.
        /// </summary>
        private void LanguageListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool isChecked = CheckState.Checked == e.NewValue;
            // When the adapter reports GetEnabled false, only one language may be checked, so
            // every other checked item is cleared; each SetItemChecked raises this handler again
            // for that item with an unchecked value.
            if (isChecked && !m_dataAdapter.GetEnabled())
            {
                for (int index = 0; index < LanguageListBox.Items.Count; index++)
                {
                    if (index != e.Index && LanguageListBox.GetItemChecked(index))
                    {
                        LanguageListBox.SetItemChecked(index, false);
                    }
                }
            }

            RefreshComponent(e.Index, isChecked);
        }

        /// <summary>
        /// Must run before the form is shown. It returns false if the project parameter folder, the
        /// I/O assignment data or its slot list cannot be read, and it does so before any language
        /// or caption is set.
        /// </summary>
        public bool InitializeForm(IDataAdapter dataAdapter, List<KeyValuePair<string, string>> units, HasSampleCommentDelegate callback)
        {
            m_dataAdapter = dataAdapter;
            FontSizeAdjustment.ChangeFontInControl(this, m_dataAdapter.GetFontName());
            HasSampleComment = callback;
            IHWInfoProvider hwInfo;
            ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService(out hwInfo);
            int iXYNotation = hwInfo.GetSupportInfo(UInt64.Parse("1", System.Globalization.NumberStyles.HexNumber), UInt64.Parse("5B04", System.Globalization.NumberStyles.HexNumber));

            if (1 == iXYNotation)
            {
                //load the CPU unit name from parameter.
                using (EntityProvider ep = new EntityProvider())
                {
                    // The CPU unit name comes from the first entry of the slot information list,
                    // index 0, in the project's I/O assignment parameters.
                    IElement element = ep.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder, "Project");
                    if (element == null)
                    {
                        return false;
                    }
                    element = element.FindChild("ParameterIoAssignment");
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMultiCpuInfo parameterInfo = element as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IParameterMultiCpuInfo;
                    if (parameterInfo == null)
                    {
                        return false;
                    }
                    CGCParam_IntermediateParam_SlotInfoList cParamIntermediateParam_SlotInfoList = new CGCParam_IntermediateParam_SlotInfoList();
                    uint uiResult = parameterInfo.GetParameterData(NID.NID_IO_SlotInfoList, cParamIntermediateParam_SlotInfoList);
                    if (uiResult != 0)
                    {
                        return false;
                    }
                    ST_PARAM_SLOTINFO stParams = null;
                    cParamIntermediateParam_SlotInfoList.GetSlotInfoAt(ref stParams, 0);
                    m_cpuUnitName = stParams.szUnitName;
                }
            }
            else
            {
                //get cpu unit name from the data adapter.
                m_cpuUnitName = dataAdapter.GetPlcName();
            }

            string currentLanguage = dataAdapter.GetCurrentCultureName();
            // Iterates over a copy so that entries can be removed from m_languages inside the
            // loop; the item matching the current culture starts checked.
            foreach (LanguageInfo pair in m_languages.ToArray())
            {
                string key = null;
                int cmtNo = 0;
                if (dataAdapter.GetFixedLanguageTitle(pair.Language, ref key, ref cmtNo))
                {
                    pair.Title = key;
                    pair.CmtNo = cmtNo;
                    LanguageListBox.Items.Add(key, pair.Language == currentLanguage);
                }
                else
                {
                    m_languages.Remove(pair);
                }
            }

            m_units = units;
            // With no candidate units, the unit-comment option cannot be used and the guidance
            // text is hidden.
            if (units.Count == 0)
            {
                IntelliComment.Checked = false;
                IntelliComment.Enabled = false;
                Guidance.Visible = false;
            }

            this.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_TITLE);
            this.LanguageLabel.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_LANGUAGE);
            this.CommentGroup.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_COMMENTGROUP);
            if (1 == iXYNotation)
            {
                this.SMSDComment.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_SNP_SMSD);
            }
            else
            {
                this.SMSDComment.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_SMSD);
            }
            this.IntelliComment.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_INTELLI);
            if (1 == iXYNotation)
            {
                this.XYAddress.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_SNP_XYADDRESS);
            }
            else
            {
                this.XYAddress.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_XYADDRESS);
            }
            this.UnitType.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_UNITTYPE);
            this.Description.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_DESCRIPTION);
            this.OK.Text = dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_OK);
            this.Cancel.Text = dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
            this.Guidance.Text = dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_PRINT_TAB_COMMENT_SAMPLE_COMMENT_MESSAGE_GUIDANCE);
            return true;
        }

        /// <summary>
        /// index and isChecked describe a pending language change; the form's own handlers pass -1
        /// when no language is changing, so only the current check states count.
        /// </summary>
        private void RefreshComponent(int index, bool isChecked)
        {
            OK.Enabled = IsIntelliSelected() && IsLanguageSelected(index, isChecked);
        }

        /// <summary>
        /// For example, unchecking item 2 passes (2, false): item 2 is skipped because it is about
        /// to clear, and the result depends on whether any other item is still checked.
        /// </summary>
        private bool IsLanguageSelected(int index, bool isChecked)
        {
            if (0 <= index)
            {
                if (isChecked)
                {
                    return true;
                }
            }
            for (int strIndex = 0; strIndex < LanguageListBox.Items.Count; strIndex++)
            {
                if (strIndex != index && LanguageListBox.GetItemChecked(strIndex))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Also enables the unit list only while its option is checked. A checked own-CPU option is
        /// enough on its own; otherwise at least one checked unit row is required.
        /// </summary>
        private bool IsIntelliSelected()
        {
            IntelliListView.Enabled = IntelliComment.Checked;
            if (SMSDComment.Checked)
            {
                return true;
            }
            if (IntelliComment.Checked)
            {
                foreach (object item in IntelliListView.Items)
                {
                    if ((item as ListViewItem).Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Asks for confirmation, with No as the default button; declining leaves the dialog open
        /// with its current choices.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SAMPLE_COMMENT_MESSAGE), m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Fills languages keyed by comment number, with values such as "en-US" followed by a tab
        /// and the title; Dictionary.Add throws if two checked languages share a comment number.
        /// The caller's units list is cleared and refilled, with the own-CPU entry first.
        /// </summary>
        public void GetDialogValues(out Dictionary<int, string> languages, List<KeyValuePair<string, string>> units)
        {
            IHWInfoProvider hwInfo;
            ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService(out hwInfo);
            int iXYNotation = hwInfo.GetSupportInfo(UInt64.Parse("1", System.Globalization.NumberStyles.HexNumber), UInt64.Parse("5B04", System.Globalization.NumberStyles.HexNumber));

            languages = new Dictionary<int, string>();
            for (int index = 0; index < LanguageListBox.Items.Count; index++)
            {
                if (LanguageListBox.GetItemChecked(index))
                {
                    string value = m_languages[index].Language + "\t" + m_languages[index].Title;
                    languages.Add(m_languages[index].CmtNo, value);
                }
            }

            units.Clear();
            if (SMSDComment.Checked)
            {
                uint uiXNo = 0;
                // The key is the own CPU's XY number in uppercase hex, or null when the adapter
                // cannot supply it.
                string strXYNo = m_dataAdapter.GetOwnCpuXYNo(ref uiXNo) ? uiXNo.ToString("X") : null;
                units.Add(new KeyValuePair<string, string>(strXYNo, m_cpuUnitName));
            }
            if (IntelliComment.Checked)
            {
                foreach (object item in IntelliListView.Items)
                {
                    ListViewItem listItem = item as ListViewItem;
                    if (1 == iXYNotation)
                    {
                        // Turns a displayed "1F H" back into "1F" and then into "001F". The row
                        // text is rewritten for every row, checked or not.
                        listItem.Text = listItem.Text.Substring(0, 2);
                        listItem.Text = string.Format("{0:X4}", int.Parse(listItem.Text, System.Globalization.NumberStyles.HexNumber));
                    }
                    if (listItem.Checked)
                    {
                        units.Add(new KeyValuePair<string, string>(listItem.Text, listItem.SubItems[1].Text));
                    }
                }
            }
        }

        /// <summary>
        /// Releases designer components before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the own-CPU option starts checked and the unit list starts disabled.
        /// The Guidance label covers the lower part of the list until it is hidden, and Cancel
        /// serves as both the Accept and the Cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.CommentGroup = new System.Windows.Forms.GroupBox();
            this.ProgressBar = new System.Windows.Forms.ProgressBar();
            this.Guidance = new System.Windows.Forms.Label();
            this.IntelliComment = new System.Windows.Forms.CheckBox();
            this.SMSDComment = new System.Windows.Forms.CheckBox();
            this.IntelliListView = new System.Windows.Forms.ListView();
            this.XYAddress = new System.Windows.Forms.ColumnHeader();
            this.UnitType = new System.Windows.Forms.ColumnHeader();
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.LanguageListBox = new System.Windows.Forms.CheckedListBox();
            this.Description = new System.Windows.Forms.Label();
            this.CommentGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommentGroup
            // 
            this.CommentGroup.Controls.Add(this.ProgressBar);
            this.CommentGroup.Controls.Add(this.Guidance);
            this.CommentGroup.Controls.Add(this.IntelliComment);
            this.CommentGroup.Controls.Add(this.SMSDComment);
            this.CommentGroup.Controls.Add(this.IntelliListView);
            this.CommentGroup.Location = new System.Drawing.Point(14, 93);
            this.CommentGroup.Name = "CommentGroup";
            this.CommentGroup.Size = new System.Drawing.Size(308, 172);
            this.CommentGroup.TabIndex = 3;
            this.CommentGroup.TabStop = false;
            this.CommentGroup.Text = "CommentGroup";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Location = new System.Drawing.Point(48, 115);
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(215, 24);
            this.ProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar.TabIndex = 4;
            this.ProgressBar.Visible = false;
            // 
            // Guidance
            // 
            this.Guidance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Guidance.Location = new System.Drawing.Point(6, 89);
            this.Guidance.Name = "Guidance";
            this.Guidance.Size = new System.Drawing.Size(296, 77);
            this.Guidance.TabIndex = 3;
            this.Guidance.Text = "Guidance";
            this.Guidance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IntelliComment
            // 
            this.IntelliComment.AutoSize = true;
            this.IntelliComment.Location = new System.Drawing.Point(6, 42);
            this.IntelliComment.Name = "IntelliComment";
            this.IntelliComment.Size = new System.Drawing.Size(100, 16);
            this.IntelliComment.TabIndex = 1;
            this.IntelliComment.Text = "IntelliComment";
            this.IntelliComment.UseVisualStyleBackColor = true;
            // 
            // SMSDComment
            // 
            this.SMSDComment.AutoSize = true;
            this.SMSDComment.Checked = true;
            this.SMSDComment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SMSDComment.Location = new System.Drawing.Point(6, 20);
            this.SMSDComment.Name = "SMSDComment";
            this.SMSDComment.Size = new System.Drawing.Size(103, 16);
            this.SMSDComment.TabIndex = 0;
            this.SMSDComment.Text = "SMSDComment";
            this.SMSDComment.UseVisualStyleBackColor = true;
            // 
            // IntelliListView
            // 
            this.IntelliListView.CheckBoxes = true;
            this.IntelliListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.XYAddress,
            this.UnitType});
            this.IntelliListView.Enabled = false;
            this.IntelliListView.FullRowSelect = true;
            this.IntelliListView.Location = new System.Drawing.Point(6, 64);
            this.IntelliListView.MultiSelect = false;
            this.IntelliListView.Name = "IntelliListView";
            this.IntelliListView.Size = new System.Drawing.Size(296, 102);
            this.IntelliListView.TabIndex = 2;
            this.IntelliListView.UseCompatibleStateImageBehavior = false;
            this.IntelliListView.View = System.Windows.Forms.View.Details;
            // 
            // XYAddress
            // 
            this.XYAddress.Width = 140;
            // 
            // UnitType
            // 
            this.UnitType.Width = 150;
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.Location = new System.Drawing.Point(12, 9);
            this.LanguageLabel.Name = "LanguageLabel";
            this.LanguageLabel.Size = new System.Drawing.Size(80, 12);
            this.LanguageLabel.TabIndex = 1;
            this.LanguageLabel.Text = "LanguageLabel";
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(73, 314);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.TabIndex = 5;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(187, 314);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.TabIndex = 0;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // LanguageListBox
            // 
            this.LanguageListBox.CheckOnClick = true;
            this.LanguageListBox.FormattingEnabled = true;
            this.LanguageListBox.IntegralHeight = false;
            this.LanguageListBox.Location = new System.Drawing.Point(14, 24);
            this.LanguageListBox.Name = "LanguageListBox";
            this.LanguageListBox.Size = new System.Drawing.Size(308, 60);
            this.LanguageListBox.TabIndex = 2;
            // 
            // Description
            // 
            this.Description.Location = new System.Drawing.Point(12, 268);
            this.Description.Name = "Description";
            this.Description.Size = new System.Drawing.Size(310, 45);
            this.Description.TabIndex = 4;
            this.Description.Text = "Description";
            // 
            // SampleCommentForm
            // 
            this.AcceptButton = this.Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(334, 347);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.LanguageListBox);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.LanguageLabel);
            this.Controls.Add(this.CommentGroup);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SampleCommentForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SampleCommentForm";
            this.CommentGroup.ResumeLayout(false);
            this.CommentGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
