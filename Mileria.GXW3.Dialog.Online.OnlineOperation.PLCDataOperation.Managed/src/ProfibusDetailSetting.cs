/*
 * Shows a two-row grid in which the user picks restore options for a unit: whether symbol
 * information is included, and whether the restore runs with or without reset. The constructor
 * queries hardware support info and builds the controls. InitializeOption then fills each row's
 * combo box, limiting its choices by the duplex-project and symbol-support flags, and preloads
 * values read through GetEntityData. The values live in a ProfibusUnitSettingData element under
 * the project's online-operation dialog folder, which is created on demand. OK writes the grid's
 * choices back through SetEntityData, keyed by the element ID; Default only refills the grid from
 * the stored element.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Mileria.GXW3.HardwareInfo.Managed;
using DlgTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types;
using PLCDataTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{

    public class ProfibusDetailSetting : Form
    {
        /// <summary>
        /// restore option grid rows' column index
        /// </summary>
        private enum SelectionDataColumnIndex
        {
            optioncolumn = 0,
            /// <summary>
            /// Index 1 is columnSelection, the combo box column; every combo cell this class reads
            /// or writes is addressed through this value.
            /// </summary>
            confirmcolumn = 1,
            selectioncolumn = 2
        };
        /// <summary>
        /// restore option grid rows' index
        /// </summary>
        private enum GridDataRowIndex
        {
            /// <summary>
            /// Row order follows the two Rows.Add calls in InitializeOption: row 0 holds the reset
            /// choice and row 1 holds symbol info.
            /// </summary>
            resetconfirmrowindex = 0,
            syminforowindex = 1
        };
        /// <summary>
        /// restore option at first row's selected combobox index
        /// </summary>
        private enum ConfirmComboboxIndex
        {
            /// <summary>
            /// These values are the reset combo's ValueMember ids, so a cell's Value is compared
            /// directly against them in btnOk_Click.
            /// </summary>
            withresetcomboindex = 0,
            withoutresetcomboindex = 1
        };
        /// <summary>
        /// restore option at second row's selected combobox index
        /// </summary>
        private enum SelectionDataComboBoxIndex
        {
            /// <summary>
            /// Also used as ValueMember ids; 0 means include and 1 means exclude.
            /// </summary>
            includedcomboindex = 0,
            excludedcomboindex = 1
        };

        /// <summary>
        /// Key passed to Get/SetProfibusDetailData; with 0, GetEntityData first builds a fresh
        /// setting for the unit name.
        /// </summary>
        private ulong m_ulElementID;

        private string m_szUnitName;

        /// <summary>
        /// Set once in the constructor; when true, _supportSymInfo returns false, so the include
        /// choice is never offered.
        /// </summary>
        private bool m_boIsFX5;

        private bool m_boSupportSymInfo;

        /// <summary>
        /// Kept so btnDefault_Click applies the same rule as InitializeOption: without reset is not
        /// allowed in a duplex project.
        /// </summary>
        private bool m_boDuplexProject;

        private IContainer components = null;
        private DataGridViewEx RestoreOptionGrid;
        private Label DetailTableLbl;
        private Button btnCancel;
        private Button btnOk;
        private Button btnDefault;
        private DataGridViewTextBoxColumn columnOption;
        private DataGridViewComboBoxColumn columnSelection;

        public bool _isFX5PBMaster() 
        { 
            return m_boIsFX5; 
        }

        public bool _supportSymInfo()
        {
            // Example: m_boIsFX5=false with m_boSupportSymInfo=true gives true, and any FX5 case
            // gives false.
            return !_isFX5PBMaster() && m_boSupportSymInfo;
        }

        public ProfibusDetailSetting( bool p_boDuplexProject, bool p_boSupportSymInfo, string p_szUnitName, ulong p_ulElemID )
        {
            m_ulElementID = p_ulElemID;
            m_szUnitName = p_szUnitName;
            m_boDuplexProject = p_boDuplexProject;

            IHWInfoProvider t_HwInfoProvider;
            (new ServiceProvider()).ProvideService<IHWInfoProvider>(out t_HwInfoProvider);
            // Only a reply of exactly 1 counts as true.
            m_boIsFX5 = t_HwInfoProvider.GetSupportInfo(1ul, 9700ul) == 1;
            m_boSupportSymInfo = p_boSupportSymInfo;
            // InitializeComponent must run before InitializeOption, which writes into the grid,
            // columns, label and buttons it creates. Both flags above must already be set, because
            // InitializeOption reads them through _supportSymInfo.
            InitializeComponent();
            InitializeOption( p_boDuplexProject );
        }
        // カラムヘッダー、選択肢・初期設定値をセットする
        private void InitializeOption(bool p_boDuplexProject)
        {
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                // カラムヘッダー
                columnOption.HeaderText = stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION);
                columnSelection.HeaderText = stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_SELECTION);
                // ダイアログタイトル
                this.Text = stringTable.GetString(GXW3StringID.IDS_PROFIBUS_RESTORE_DETAIL_SETTING_TITLE);
                // restore option 項目のセット
                RestoreOptionGrid.Rows.Add();
                // Exactly two rows are added and indexed by GridDataRowIndex;
                // AllowUserToAddRows=false keeps the count fixed.
                RestoreOptionGrid.Rows.Add();
                RestoreOptionGrid.Rows[(int)GridDataRowIndex.resetconfirmrowindex].Cells[(int)SelectionDataColumnIndex.optioncolumn].Value
                     = stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_RESETCONFIRM);
                RestoreOptionGrid.Rows[(int)GridDataRowIndex.syminforowindex].Cells[(int)SelectionDataColumnIndex.optioncolumn].Value
                     = stringTable.GetString(GXW3StringID.IDS_RESTORE_OPT_SYMINFO);

                // Choices for the symbol-info row: display text plus the integer id that becomes
                // the cell Value.
                DataTable comboDataSource = new DataTable("SelectionTbl");
                comboDataSource.Columns.Add("SelText", typeof(string));
                comboDataSource.Columns.Add("SelId", typeof(int));
                // An ArgumentException raised while building or binding this table is swallowed,
                // so the row is left without choices and the dialog still opens.
                try
                {
                    // Without symbol support only exclude is listed, so the row offers the single
                    // id 1.
                    if (_supportSymInfo())
                    {
                        comboDataSource.Rows.Add(new object[] {stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_INCLUDE),
					                                                             (int)SelectionDataComboBoxIndex.includedcomboindex});
                    }
                    comboDataSource.Rows.Add(new object[] {stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_EXCLUDE),
					                                                     (int)SelectionDataComboBoxIndex.excludedcomboindex});
                    // selection columnにcomboboxのdata sourceをセットする
                    DataGridViewComboBoxCell SelectionDCell = RestoreOptionGrid.Rows[(int)GridDataRowIndex.syminforowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn]
                                                     as DataGridViewComboBoxCell;
                    // The as-cast gives null if the cell is not a combo cell, and then no choices
                    // are attached.
                    if (SelectionDCell != null)
                    {
                        SelectionDCell.DataSource = comboDataSource;
                        SelectionDCell.DisplayMember = "SelText";
                        SelectionDCell.ValueMember = "SelId";
                    }
                }
                catch (ArgumentException)
                {
                }

                DataTable resetDS = new DataTable("ResetTbl");
                resetDS.Columns.Add("ResetText", typeof(string));
                resetDS.Columns.Add("ResetId", typeof(int));
                try
                {
                    // With reset is always offered; without reset is added only outside a duplex
                    // project, so in a duplex project the list holds only id 0.
                    resetDS.Rows.Add(new object[] {stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_WITHRESET),
						                                         (int)ConfirmComboboxIndex.withresetcomboindex});
                    // duplex projectの場合はquick ylanch disableのため、withoutreset is not displayed.
                    if (!p_boDuplexProject)
                    {
                        resetDS.Rows.Add(new object[] {stringTable.GetString(GXW3StringID.IDS_RESTORE_OPTION_WITHOUTRESET),
						                                             (int)ConfirmComboboxIndex.withoutresetcomboindex});
                    }
                    // selection columnにcomboboxのdata sourceをセットする
                    DataGridViewComboBoxCell resetConfirmationCell = RestoreOptionGrid.Rows[(int)GridDataRowIndex.resetconfirmrowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn]
                                                     as DataGridViewComboBoxCell;
                    if (resetConfirmationCell != null)
                    {
                        resetConfirmationCell.DataSource = resetDS;
                        resetConfirmationCell.DisplayMember = "ResetText";
                        resetConfirmationCell.ValueMember = "ResetId";
                    }
                }
                catch (ArgumentException)
                {
                }

                // entity dataから値を取得してdialog初期値としてセットする
                ProfibusUnitSetting settings;
                // settings is assigned on every return path of GetEntityData, so when it returns
                // false the grid shows a new ProfibusUnitSetting's values. Stored values are
                // clamped to the offered choices: for example, a stored boWithoutReset=true in a
                // duplex project is shown as with reset (id 0).
                bool hasTarget = GetEntityData(out settings);
                // try to set value of "with sym output" in restore options setting
                RestoreOptionGrid.Rows[(int)GridDataRowIndex.syminforowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                    = ( settings.boIncludeSymInfo && _supportSymInfo() ) ? (int)SelectionDataComboBoxIndex.includedcomboindex : (int)SelectionDataComboBoxIndex.excludedcomboindex;

                // duplex projectの場合はquick ylanch disable
                RestoreOptionGrid.Rows[(int)GridDataRowIndex.resetconfirmrowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                    = settings.boWithoutReset && !p_boDuplexProject ? (int)ConfirmComboboxIndex.withoutresetcomboindex : (int)ConfirmComboboxIndex.withresetcomboindex;

                btnCancel.Text = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
                string strButtonName = stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
                // An English OK becomes &OK, making O the mnemonic; any other text gets (&O)
                // appended, so a localized label X becomes X(&O) and Alt+O still works.
                if (strButtonName == "OK")
                {
                    strButtonName = "&" + strButtonName;
                }
                else
                {
                    strButtonName += "(&O)";
                }
                btnOk.Text = strButtonName;
                btnDefault.Text = stringTable.GetString(GXW3StringID.IDS_COMMON_BUTTON_DEFAULT);
                DetailTableLbl.Text = stringTable.GetString(GXW3StringID.IDS_PROFIBUS_DETAIL_TABLELABEL);
            } // end using
        }

        /// <summary>
        /// Reads the stored restore options for m_ulElementID, creating the dialog folder and the
        /// settings element if absent. Returns true when settings came from, or were just written
        /// to, the element. Returns false, with defaults for m_szUnitName, when the folder or
        /// element could not be created.
        /// </summary>
        private bool GetEntityData(out ProfibusUnitSetting settings)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                // This fresh setting is only a starting value; the lookup below still runs and
                // replaces it on every path.
                if (m_ulElementID == 0ul)
                {
                    // try to get settings from test entity
                    // for first time
                    settings = new ProfibusUnitSetting(m_szUnitName);
                }

                // The result is used without a null check, so the project root must contain a
                // functions folder.
                IElement functionsFolder = ((IElement)(provider.FindRoot("Project")))
                                                      .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.
                                                                                         ProjectInfo.Functions.Types.FunctionsFolder);

                IElement olDialogFolder = functionsFolder.FindFirstChild(DlgTypes.OnlineOperationDlgFolder);
                if (olDialogFolder == null)
                {
                    olDialogFolder = provider.CreateElement(DlgTypes.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionsFolder);
                } //end if
                if (olDialogFolder != null)
                {
                    IElement PlcDataOprationFolder = olDialogFolder.FindChild("ProfibusUnitSettingData");
                    if (PlcDataOprationFolder != null)
                    {
                        //fetch with some id in descendant
                        (PlcDataOprationFolder as IProfibusUnitSettingData).GetProfibusDetailData(m_ulElementID, out settings);
                        // On this path settings comes entirely from GetProfibusDetailData.
                        return true;
                    }
                    else
                    {
                        // First use: create the element, seed a new setting from the element's own
                        // Value, and save it under m_ulElementID.
                        IElement PlcDataOprationtList = provider.CreateElement(PLCDataTypes.ProfibusUnitSettingData, "ProfibusUnitSettingData", olDialogFolder);
                        if (PlcDataOprationtList != null)
                        {
                            settings = new ProfibusUnitSetting(m_szUnitName);
                            IProfibusUnitSettingData t = PlcDataOprationtList as IProfibusUnitSettingData;
                            if (t != null)
                            {
                                settings.boIncludeSymInfo = t.Value.boIncludeSymInfo;
                                settings.boWithoutReset = t.Value.boWithoutReset;
                            }
                            // SetEntityData opens its own provider and finds the element by a
                            // descendant type search, not through olDialogFolder.
                            SetEntityData(settings);
                            return true;
                        }
                        else
                        {
                            settings = new ProfibusUnitSetting(m_szUnitName);
                            return false;
                        }
                    }
                }
                else
                {
                    settings = new ProfibusUnitSetting(m_szUnitName);
                    return false;
                }
            } // end using
        }

        /// <summary>
        /// Writes settings under m_ulElementID into the first ProfibusUnitSettingData found under
        /// the project root. If none exists, nothing is written, but the method still returns true.
        /// </summary>
        private bool SetEntityData(ProfibusUnitSetting settings)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement PlcDataOprationt = ((IElement)provider.FindRoot("Project")).FindFirstDescendant(PLCDataTypes.ProfibusUnitSettingData);
                if (PlcDataOprationt != null)
                {
                    (PlcDataOprationt as IProfibusUnitSettingData).SetProfibusDetailData(m_ulElementID, settings);
                }
            }
            return true;
        }

        /// <summary>
        /// Whenever this handler runs for a combo editor, it selects the first listed item: include
        /// when symbol info is supported, otherwise exclude; with reset for the reset row.
        /// </summary>
        private void RestoreOptionGrid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The cells hold boxed int ids, which unbox directly to the enum types; for example, Value
        /// 0 in row 1 gives boInclude true. The flags are saved as a new setting for m_szUnitName.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                //provide finalized settings to entity
                bool boInclude =
                    (SelectionDataComboBoxIndex)RestoreOptionGrid.Rows[(int)GridDataRowIndex.syminforowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                    == SelectionDataComboBoxIndex.includedcomboindex;
                bool boNotReset =
                    (ConfirmComboboxIndex)RestoreOptionGrid.Rows[(int)GridDataRowIndex.resetconfirmrowindex]
                                                                               .Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                    == ConfirmComboboxIndex.withoutresetcomboindex;
                ProfibusUnitSetting settings = new ProfibusUnitSetting(m_szUnitName);
                settings.boIncludeSymInfo = boInclude;
                settings.boWithoutReset = boNotReset;
                SetEntityData(settings); //setting
            }
            // DialogResult is set before Close so that a caller of ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Refills the grid from the element's own Value rather than the per-ID detail data,
        /// creating the folder and element if missing. Nothing is saved until OK is pressed.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            using (EntityProvider provider = new EntityProvider())
            {
                IElement functionsFolder = ((IElement)(provider.FindRoot("Project")))
                                                                       .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder);
                IElement olDialogFolder = functionsFolder.FindFirstChild(DlgTypes.OnlineOperationDlgFolder);
                if (olDialogFolder == null)
                {
                    olDialogFolder = provider.CreateElement(DlgTypes.OnlineOperationDlgFolder, "OnlineOperationDlgFolder", functionsFolder);
                } //end if
                if (olDialogFolder != null)
                {
                    IElement PlcDataOprationt = olDialogFolder.FindChild("ProfibusUnitSettingData");
                    IProfibusUnitSettingData t = null;
                    if (PlcDataOprationt == null)
                    {
                        IElement PlcDataOprationtList = provider.CreateElement(PLCDataTypes.ProfibusUnitSettingData, "ProfibusUnitSettingData", olDialogFolder);
                        if (PlcDataOprationtList != null)
                        {
                            t = PlcDataOprationtList as IProfibusUnitSettingData;
                        }
                    }
                    else
                    {
                        t = PlcDataOprationt as IProfibusUnitSettingData;
                    }

                    // Uses the same clamping as InitializeOption: include only when symbol info is
                    // supported, and without reset only outside a duplex project.
                    if (t != null)
                    {
                        // set "with sym output" to default value in restore options setting
                        RestoreOptionGrid.Rows[(int)GridDataRowIndex.syminforowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                            = t.Value.boIncludeSymInfo && _supportSymInfo() ? (int)SelectionDataComboBoxIndex.includedcomboindex : (int)SelectionDataComboBoxIndex.excludedcomboindex;
                        //set quick launch to default value
                        RestoreOptionGrid.Rows[(int)GridDataRowIndex.resetconfirmrowindex].Cells[(int)SelectionDataColumnIndex.confirmcolumn].Value
                            = t.Value.boWithoutReset && !m_boDuplexProject ? (int)ConfirmComboboxIndex.withoutresetcomboindex : (int)ConfirmComboboxIndex.withresetcomboindex;
                    }
                }
            }
        }

        private void RestoreOptionGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets Form release the
        /// controls.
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
        /// Builds a two-column grid that enters edit mode when a cell is entered, plus Default, OK
        /// and Cancel buttons wired to their handlers. AcceptButton and CancelButton map Enter to
        /// OK and Esc to Cancel. Header, label, button and title texts set here are replaced by
        /// localized strings in InitializeOption.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.RestoreOptionGrid = new DataGridViewEx();
            this.columnOption = new DataGridViewTextBoxColumn();
            this.columnSelection = new DataGridViewComboBoxColumn();
            this.DetailTableLbl = new Label();
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.btnDefault = new Button();
            ((ISupportInitialize)(this.RestoreOptionGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // RestoreOptionGrid
            // 
            this.RestoreOptionGrid.AllowUserToAddRows = false;
            this.RestoreOptionGrid.AllowUserToDeleteRows = false;
            this.RestoreOptionGrid.AllowUserToResizeRows = false;
            this.RestoreOptionGrid.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.RestoreOptionGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.RestoreOptionGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RestoreOptionGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.columnOption,
            this.columnSelection});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.AppWorkspace;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.AppWorkspace;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.RestoreOptionGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.RestoreOptionGrid.GridColor = Color.Black;
            this.RestoreOptionGrid.Location = new Point(12, 29);
            this.RestoreOptionGrid.Name = "RestoreOptionGrid";
            this.RestoreOptionGrid.Size = new Size(608, 68);
            this.RestoreOptionGrid.TabIndex = 0;
            this.RestoreOptionGrid.TabStop = true;
            this.RestoreOptionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.RestoreOptionGrid.RowHeadersVisible = false;
            this.RestoreOptionGrid.CellContentClick += new DataGridViewCellEventHandler(this.RestoreOptionGrid_CellContentClick);
            // 
            // columnOption
            // 
            this.columnOption.HeaderText = "Option";
            this.columnOption.MinimumWidth = 200;
            this.columnOption.Name = "Option";
            this.columnOption.ReadOnly = true;
            this.columnOption.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.columnOption.Width = 430;
            // 
            // columnSelection
            // 
            this.columnSelection.HeaderText = "Selection";
            this.columnSelection.MinimumWidth = 100;
            this.columnSelection.Name = "Reset";
            this.columnSelection.Width = 175;
            // 
            // DetailTableLbl
            // 
            this.DetailTableLbl.AutoSize = true;
            this.DetailTableLbl.Location = new Point(12, 9);
            this.DetailTableLbl.Name = "DetailTableLbl";
            this.DetailTableLbl.Size = new Size(116, 13);
            this.DetailTableLbl.Text = "Project Restore Setting";
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(464, 178);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(545, 178);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new Point(12, 178);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new Size(75, 23);
            this.btnDefault.TabIndex = 1;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new EventHandler(this.btnDefault_Click);
            // 
            // ProfibusDetailSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.AcceptButton = this.btnOk;
            this.ClientSize = new Size(632, 215);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.DetailTableLbl);
            this.Controls.Add(this.RestoreOptionGrid);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramDetailSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PROFIBUS Module Detail Setting";
            ((ISupportInitialize)(this.RestoreOptionGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
