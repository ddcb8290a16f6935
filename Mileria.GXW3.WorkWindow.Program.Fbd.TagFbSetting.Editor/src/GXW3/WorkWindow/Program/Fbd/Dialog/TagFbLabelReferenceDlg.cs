using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor;
namespace Mileria.GXW3.WorkWindow.Program.Fbd.Dialog
{
    // The common string IDs (Resource.Common), not this part's own Fbd.StringID.
    using StringID = Mileria.GXW3.Resource.Common.StringID;
    /// <summary>
    /// TagFbLabelReferenceDialog
    /// </summary>
    public partial class TagFbLabelReferenceDlg : System.Windows.Forms.Form
    {

        /// <summary>
        /// Kept for ShowDialog and for the warning boxes, which can appear before this form is ever
        /// shown.
        /// </summary>
        private System.Windows.Forms.IWin32Window owner = null!;
        private System.ComponentModel.IContainer components = null!;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid = null!;
        private System.Windows.Forms.Button buttonOK = null!;
        private System.Windows.Forms.Button buttonCancel = null!;
        private System.Windows.Forms.Label? captionLabel;

        #region FlexGrid Related

        /// <summary>
        /// Column ID of ColumnCollection
        /// </summary>
        private enum FlexGridColumnId
        {
            /// <summary>Label Name</summary>
            LabelName = 1,
            /// <summary>Data Type</summary>
            DataType = 2,
            /// <summary>Comment</summary>
            Comment = 3,
        }

        #endregion

        #region error code

        /// <summary>
        /// Error code of the grid data setting
        /// </summary>
        private enum ErrorCode
        {
            /// <summary>No Error</summary>
            None,
            /// <summary>There is no Global Label</summary>
            NoElement,
            /// <summary>There is no label which is corresponding is variable types</summary>
            NoLabel,
        }

        #endregion

        #region Constructer / Destructer

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="win">IWin32Window</param>
        public TagFbLabelReferenceDlg(System.Windows.Forms.IWin32Window win)
        {
            // InitializeComponent is not called here. Intialize must run before ShowDialog or the
            // Get methods, or the grid and buttons are still null.
            owner = win;
        }

        #endregion

        #region [OriginalEvent] Event providing function

        /// <summary>
        /// Get a selected Instance name. 
        /// </summary>
        /// <returns>Insutance name</returns>
        public string GetInstanceName()
        {
            // Returns null when RowSel points at row 0, which holds no label, or at a cell without
            // a string.
            return c1FlexGrid.GetData(c1FlexGrid.RowSel, (int)FlexGridColumnId.LabelName) as string;
        }

        /// <summary>
        /// Get a selected Comment. 
        /// </summary>
        /// <returns>Comment</returns>
        public string GetComment()
        {
            return c1FlexGrid.GetData(c1FlexGrid.RowSel, (int)FlexGridColumnId.Comment) as string;
        }

        /// <summary>
        /// Intializes this instance.
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <param name="errDialogResult">Err dialog result</param>
        /// <returns>true:success / false:fail</returns>
        public bool Intialize(string dataType, out System.Windows.Forms.DialogResult errDialogResult)
        {
            bool ret = false;
            ErrorCode errorCode = ErrorCode.None;

            // Stays None on success. On failure it carries the Yes/No answer from the warning box,
            // so the caller can tell the two failures from a user choice.
            errDialogResult = System.Windows.Forms.DialogResult.None;

            // Setting Dialog
            InitializeComponent();

            // Getting a value of GridData
            errorCode = SettingGridData(dataType);

            // Initialization of Resources of string
            if (errorCode == ErrorCode.None)
            {
                // Captions are applied only when the grid has at least one matching row.
                InitializeSettingResource();
                ret = true;
            }
            else
            {
                // The warning is parented to the owner because this form is not visible yet.
                errDialogResult = ShowErrorMessage(errorCode, dataType);
            }

            // Font processing
            FontSizeAdjustment.ChangeFontInControl(this, Singleton<TagFbStringResource>.Instance.GetFontName());

            return ret;
        }

        #endregion

        #region Event process

        /// <summary>
        /// Handles the Click event of the buttonOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            OKResult();
        }

        /// <summary>
        /// Handles the Double_Click event of the FlexGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void Double_Click(object sender, EventArgs e)
        {
            // if double clicked a selected row , ok. 
            if (0 < c1FlexGrid.MouseRow)
            {
                // MouseRow is 0 on the first row, which carries no label, and negative outside the
                // rows. Neither confirms the dialog.
                OKResult();
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the fg control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyPressEventArgs"/> instance containing the event data.</param>
        private void fg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter confirms from inside the grid. Handled keeps the grid from also acting on the
            // key.
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                OKResult();
            }
        }

        /// <summary>
        /// Shows the dialog with its owner.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            // Always parents the dialog to the window given to the constructor.
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Process is OK.
        /// </summary>
        private void OKResult()
        {
            // Assigning DialogResult closes the modal form. Cancel closes through
            // buttonCancel.DialogResult instead.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region Misc functions

        /// <summary>
        /// Settings the grid data.
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <returns>Error code</returns>
        private ErrorCode SettingGridData(string dataType)
        {
            // Get GlobalLabel of TagFB
            IGlobalLabel? tagFbGlobalLabel = FindTagFBGlobalLabelElement();
            // Without an instrumentation global label the grid is left untouched.
            if (tagFbGlobalLabel == null)
            {
                return ErrorCode.NoElement;
            }

            // RowData 
            List<IRowData> rowData = new List<IRowData>();
            tagFbGlobalLabel.GetRowData(rowData);
            if (rowData.Count == 0)
            {
                // An empty label list also reports NoLabel, the same as when no type matches.
                return ErrorCode.NoLabel;
            }

            // ColumnData
            List<IColumnData> columnData = new List<IColumnData>();

            // columnData is read below by position as 0 = name, 1 = type, 2 = comment, so keep
            // this order. The comment ID is shifted by GetVisibleCommentNo; for example, a result
            // of 2 selects comment + 2.
            List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>()
            {
                COLUMNID_LIST.COLUMNID_LABELNAME, 
                COLUMNID_LIST.COLUMNID_DATATYPE, 
                (COLUMNID_LIST)((int)COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo())
            };

            // Data to display is set to grid data
            int rowNo = 0;
            // Row 0 holds no label data, so label rows start at 1 and FlexGridColumnId starts at 1
            // because column 0 is hidden.
            c1FlexGrid.Rows.Count = rowNo + 1;  // Set a row where a null is 1st
            c1FlexGrid.Rows[rowNo].TextAlign = TextAlignEnum.CenterCenter;
            rowNo++;

            foreach (IRowData row in rowData)
            {
                columnData.Clear();
                // The list is refilled for every row, so it must be cleared first.
                row.GetColumnDataByColumnID(columnIdList, columnData);

                // Check a type
                if (columnData[1].ColumnStringValue.Equals(dataType, StringComparison.OrdinalIgnoreCase))
                {
                    // Grow the grid first, then fill the new last row. After this, rowNo always
                    // equals Rows.Count - 1.
                    c1FlexGrid.Rows.Count++;
                    c1FlexGrid.SetData(rowNo, (int)FlexGridColumnId.LabelName, columnData[0].ColumnStringValue);
                    c1FlexGrid.SetData(rowNo, (int)FlexGridColumnId.DataType, columnData[1].ColumnStringValue);
                    c1FlexGrid.SetData(rowNo, (int)FlexGridColumnId.Comment, columnData[2].ColumnStringValue);
                    c1FlexGrid.Rows[rowNo].TextAlign = TextAlignEnum.LeftCenter;
                    rowNo++;
                }
            }

            // Label with a same type does not exist.
            if (1 == c1FlexGrid.Rows.Count)
            {
                return ErrorCode.NoLabel;
            }

            return ErrorCode.None;
        }

        /// <summary>
        /// Find Tagfb GlobalLabel Element
        /// </summary>
        /// <returns>GlobalLabel corresponding to Tag FB</returns>
        private IGlobalLabel? FindTagFBGlobalLabelElement()
        {
            IGlobalLabel? globalLabel = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Takes the first global label with the Instrumentation flag set and ignores any
                // later ones.
                globalLabel = (entityProvider
                            .FindRoot("Project")
                            .FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabelFolder)
                            .FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalLabel)
                            .FirstOrDefault(element => (((IGlobalLabel)element).GetFunctionMode() & FunctionMode.Instrumentation) != 0)) as IGlobalLabel;
            }

            return globalLabel;
        }

        /// <summary>
        /// Intializes the setting resource.
        /// </summary>
        private void InitializeSettingResource()
        {
            // Window layout(string). 
            this.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.InstanceSelection);                // Window caption
            buttonOK.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.Ok);                            // OK button
            buttonCancel.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.Cancel);                    // cancel button
            captionLabel.Text = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.SelectInstance);            // caption inside window
            this.c1FlexGrid.Cols[(int)FlexGridColumnId.LabelName].Caption = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.InstanceName);
            this.c1FlexGrid.Cols[(int)FlexGridColumnId.DataType].Caption = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.DataType);
            this.c1FlexGrid.Cols[(int)FlexGridColumnId.Comment].Caption = Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.Comment);
        }

        /// <summary>
        /// Shows error messages.
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <param name="dataType">Data type</param>
        /// <returns>Dialog result</returns>
        private System.Windows.Forms.DialogResult ShowErrorMessage(ErrorCode errorCode, string dataType)
        {
            // Any other code returns None without showing a message.
            System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.None;

            // Display a message
            switch (errorCode)
            {
                case ErrorCode.NoElement:
                    // There is no GlobalLabel where TagFb can be displayed. 
                    result = System.Windows.Forms.MessageBox.Show(this.owner,
                                            Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.TagProperNotExist),
                                            Singleton<TagFbStringResource>.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Warning);
                    break;
                case ErrorCode.NoLabel:
                    // There is no Label where TagFb can be displayed (TagFbLabel with a variable type). 
                    string errString = string.Format(Singleton<TagFbStringResource>.Instance.GetString(GXW3StringID.TagTypeIsNotExist),
                                                   dataType);

                    // message, title, two buttons, warning
                    result = System.Windows.Forms.MessageBox.Show(this.owner,
                                            errString,                                                          
                                            Singleton<TagFbStringResource>.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                            System.Windows.Forms.MessageBoxButtons.YesNo,
                                            System.Windows.Forms.MessageBoxIcon.Warning);
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Getting a value of Jump Information, which is necessary to jump from a Work Window of TagFbSetting.
        /// </summary>
        /// <returns>Jump Information</returns>
        public string GetJumpInfoOpenTagFbSettingWindow()
        {
            // Empty when the project root or the TagFbSetting element is missing.
            string jumpInfo = string.Empty;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot projectRoot = entityProvider.FindRoot("Project");
                if (projectRoot == null)
                {
                    return jumpInfo;
                }
                ITagFbSetting tagFbSetting = (projectRoot.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting.Types.TagFbSetting) as ITagFbSetting);
                if (tagFbSetting == null)
                {
                    return jumpInfo;
                }

                // Setting jumpInfo ("ID=(element ID of the TagFbSetting)")
                jumpInfo = "ID=" + tagFbSetting.ElemId.ToString();
            }
            return jumpInfo;
        }

        #endregion

        #region Dispose Pattern

        /// <summary>
        /// Protected Dispose Pattern
        /// </summary>
        /// <param name="disposing">Disposing object</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Init function
        /// </summary>
        private void InitializeComponent()
        {
            this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            captionLabel = new System.Windows.Forms.Label();
            this.components = new System.ComponentModel.Container();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
            this.SuspendLayout();
            // captionLabel
            //
            this.captionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.captionLabel.AutoSize = true;
            this.captionLabel.Location = new System.Drawing.Point(20, 18);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Size = new System.Drawing.Size(350, 24);
            // c1FlexGrid
            //
            this.c1FlexGrid.ColumnInfo = "4,1,0,0,0,90,Columns:1{Width:130;}\t2{Width:130;}\t3{Width:100;}\t";
            this.c1FlexGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.c1FlexGrid.Location = new System.Drawing.Point(20, 41);
            this.c1FlexGrid.Name = "c1FlexGrid";
            this.c1FlexGrid.Rows.DefaultSize = 18;
            this.c1FlexGrid.Size = new System.Drawing.Size(460, 210);
            this.c1FlexGrid.TabIndex = 1;

            this.c1FlexGrid.AllowEditing        = false;
            this.c1FlexGrid.ExtendLastCol       = true;
            this.c1FlexGrid.SelectionMode       = SelectionModeEnum.Row;
            this.c1FlexGrid.FocusRect           = FocusRectEnum.None;
            this.c1FlexGrid.Cols[0].Visible     = false;
            this.c1FlexGrid.ShowSortPosition    = ShowSortPositionEnum.None;
            this.c1FlexGrid.AllowSorting        = AllowSortingEnum.None;
            
            this.c1FlexGrid.DoubleClick += new System.EventHandler(this.Double_Click);
            this.c1FlexGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fg_KeyPress);

            this.c1FlexGrid.ShowCellLabels = true;
            this.c1FlexGrid.Styles.Normal.Border.Color = System.Drawing.Color.Black;
            this.c1FlexGrid.Styles.EmptyArea.BackColor = System.Drawing.Color.DarkGray;
            this.c1FlexGrid.Styles.EmptyArea.Border.Style = BorderStyleEnum.None;
            this.c1FlexGrid.AllowDragging = AllowDraggingEnum.None;

            // buttonOK
            //
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(320, 270);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            // buttonCancel
            //
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(405, 270);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // TagFbLabelReferenceDlg
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));

            //
            this.ClientSize = new System.Drawing.Size(500, 310);
            this.MinimumSize = this.Size;
            this.Controls.Add(this.c1FlexGrid);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.captionLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TagFbLabelReferenceDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
