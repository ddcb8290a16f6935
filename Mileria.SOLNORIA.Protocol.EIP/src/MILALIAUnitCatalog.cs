/*
 * Shows a catalog of units as a two-column tree grid (unit name and revision), grouped by vendor
 * and then by product type, with a details pane and a context menu. InitializeForProtocol must run
 * first: it stores the data controller and builds the columns that Update, the width properties
 * and the row handlers depend on. TerminateForProtocol later releases the columns, the grid and
 * the timer. Update fetches the unit list and turns each run of matching vendor and product type
 * codes into category and subcategory nodes, keeping each unit's data in its row Tag. Row changes
 * restart a timer, so the details pane is redrawn only after the cursor settles, while cell
 * formatting builds the same details as a tooltip.
 */
using System;
using System.Security.Permissions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mileria.SOLNORIA.Common;
using Mileria.SOLNORIA.Parser.CIP;
using Mileria.SOLNORIA.Utility;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// This is the class for the EIP UnitCatalog user control.
    /// </summary>
    public class MILALIAUnitCatalog : SOLNORIAUnitCatalog
    {
        /// <summary>Column name to hold unit name information</summary>
        private static readonly string GRID_COLUMN_NAME_UNITNAME        = "unitname";
        /// <summary>Column name to hold revision information</summary>
        private static readonly string GRID_COLUMN_NAME_REVISION        = "revision";
        /// <summary>Column minimum size to hold unit name information</summary>
        private static readonly int GRID_COLUMN_MINSIZE_UNITNAME        = 36;
        /// <summary>Column minimum size to hold revision information</summary>
        private static readonly int GRID_COLUMN_MINSIZE_REVISION        = 24;

        /// <summary>
        /// The catalog type passed to the controller's GetUnitCatalogData on every Update. It is
        /// readonly, so it is fixed at construction.
        /// </summary>
        private readonly MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType m_eUnitCatalogType;
        /// <summary>
        /// The controller supplied to InitializeForProtocol. It is null before that call and after
        /// TerminateForProtocol, so Update, the menu-opening handler and IsPreInstallUnit all need
        /// the control to be initialized first.
        /// </summary>
        private MILALIAUnitCatalogDataCtrl m_cMILALIAUnitCatalogDataCtrl = null;
        /// <summary>Grid column object used to hold unit name information</summary>
        private SOLNORIATreeGridColumn m_cUnitNameColumn = null;
        /// <summary>Grid column object used to hold revision information</summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_cUnitRevisionColumn = null;
        /// <summary>
        /// A bold copy of the grid's default cell font, created once in the constructor and shared
        /// by every vendor and product type node that Update creates.
        /// </summary>
        private Font cCategoryFont = null;
        /// <summary>Used to optimize curson move detection</summary>
        private int m_iTempRowIndex = -1;
        /// <summary>Used to optimize curson move detection</summary>
        private int m_iViewRowIndex = -1;

        /// <summary>Work for update method catalog</summary>
        /// <remarks>[Generic] Replacing 0xFFFFFFFF in UpateMethod</remarks>
        private static readonly UInt32 GENERIC_VENDOR_CODE_FOR_UPDATE_METHOD = 0xFFFFFFFE;
        /// <summary>Work for update method catalog</summary>
        private static readonly UInt32 EMPTY_PRODUCT_TYPE_FOR_UPDATE_METHOD = 0xFFFFFFFE;

        /// <summary>
        /// Category rows use the same colour for normal and selected states, so selecting a vendor
        /// or product type row shows no highlight.
        /// </summary>
        private static readonly Color m_stCategoryBackColor  =  Color.FromArgb(207, 213, 230);
        private static readonly Color m_stCategoryFontColor  =  Color.FromArgb( 16,  43, 150);
        /// <summary>
        /// Applied to the revision cell of unit rows for both normal and selected states, so that
        /// cell keeps window colours when its row is selected.
        /// </summary>
        private static readonly Color m_stUnitBackColor      =  SystemColors.Window;
        private static readonly Color m_stUnitFontColor      =  SystemColors.WindowText;

        /// <summary>Property used to get and set the width for the UnitName Column</summary>
        /// <value>Int value specifying UnitNameColumn width</value>
        [Browsable(false)]
        public int iUnitNameColumnWidth 
        {                
            // Valid only between InitializeForProtocol and TerminateForProtocol, because the
            // column object is null outside that span.
            get { return m_cUnitNameColumn.Width; }
            set { m_cUnitNameColumn.Width = value; }
        }
        /// <summary>Property used to get and set the width for the Revision Column</summary>
        /// <value>Int value specifying Revision Column width</value>
        [Browsable(false)]
        public int iUnitRevisionColumnWidth 
        {                
            // Same lifetime as the unit name column: this column is created in
            // InitializeForProtocol and disposed and nulled in TerminateForProtocol.
            get { return m_cUnitRevisionColumn.Width; }
            set { m_cUnitRevisionColumn.Width = value; }
        }

        /// <summary>Occurs when the delete profile menu item is clicked.</summary>
        /// <remarks>
        /// Tha application will add or remove a profile to/from disk when this event occurs.
        /// To be implemented in the derived class on customer side.
        /// </remarks>
        public event EventHandler<EventArgs> DeleteProfile;

        /// <summary>Non flicker timer</summary>
        private System.Windows.Forms.Timer m_cNonFlickerTimer = null;
        /// <summary>Non flicker timer real interval</summary>
        private static readonly int NON_m_FLICKER_TIMER = 500;

        /// <summary>
        /// Constructor of MILALIAUnitCatalog class.
        /// </summary>
        public MILALIAUnitCatalog()
        {
            // InitializeComponent sets the timer interval to 300. The assignment further down runs
            // afterwards, so the effective interval is NON_m_FLICKER_TIMER (500 ms).
            InitializeComponent();

            // With auto-generation off, only the two columns that InitializeForProtocol adds are
            // shown.
            m_cUnitGrid.AutoGenerateColumns = false;
            m_cUnitGrid.ShowLines = false;
            m_cUnitGrid.ReadOnly = true;

            // Built from the grid's font after InitializeComponent, so category rows differ from
            // unit rows only by weight.
            cCategoryFont                           = new Font(m_cUnitGrid.DefaultCellStyle.Font, FontStyle.Bold);
            m_cNonFlickerTimer.Interval             = NON_m_FLICKER_TIMER;
            this.m_cRichTextBox.Text                = string.Empty;
        }

        /// <summary>
        /// A call with no argument binds to the parameterless constructor, which leaves
        /// m_eUnitCatalogType at the enum's zero value. This overload's default therefore applies
        /// only when a caller passes the argument.
        /// </summary>
        public MILALIAUnitCatalog(MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType eUnitCatalogType = MILALIAUnitCatalogDataCtrl.MILALIAUnitCatalogType.EtherNetIP)
		    :this()
        {
            m_eUnitCatalogType          = eUnitCatalogType;
        }


        /// <summary>
        /// InitializeForProtocol
        /// </summary>
        protected override UInt32 InitializeForProtocol(SOLNORIAUnitCatalogDataCtrl cSOLNORIAUnitCatalogDataCtrl)
        {
            // Every exception, including a failed cast or a column error, is turned into
            // SYSTEM_ERROR instead of propagating to the base class.
            try
            {
                if (null == cSOLNORIAUnitCatalogDataCtrl)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // The explicit cast throws InvalidCastException for any other controller type, and
                // the catch below reports that as SYSTEM_ERROR.
                this.m_cMILALIAUnitCatalogDataCtrl = (MILALIAUnitCatalogDataCtrl)cSOLNORIAUnitCatalogDataCtrl;

                // Columns and rows are cleared first, so a repeated call rebuilds the grid from
                // scratch instead of adding duplicate columns.
                this.m_cUnitGrid.Columns.Clear();
                this.m_cUnitGrid.Rows.Clear();

                this.m_cUnitNameColumn          = new SOLNORIATreeGridColumn();
                this.m_cUnitRevisionColumn      = new DataGridViewTextBoxColumn();

                this.m_cUnitNameColumn.Name     = GRID_COLUMN_NAME_UNITNAME;
                this.m_cUnitRevisionColumn.Name = GRID_COLUMN_NAME_REVISION;

                this.m_cUnitNameColumn.MinimumWidth    = GRID_COLUMN_MINSIZE_UNITNAME;
                this.m_cUnitRevisionColumn.MinimumWidth = GRID_COLUMN_MINSIZE_REVISION;

                // The order in this array fixes the name column at index 0 and the revision column
                // at index 1, which Update relies on when it styles Cells[1].
                this.m_cUnitGrid.Columns.AddRange(new DataGridViewColumn[] { this.m_cUnitNameColumn, this.m_cUnitRevisionColumn });
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }


        /// <summary>
        /// TerminateForProtocol
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // Each resource is released only if it is still non-null and then set to null, so a
            // second call does nothing. Any exception is swallowed.
            try
            {
                this.m_cMILALIAUnitCatalogDataCtrl = null;

                if (null != this.m_cUnitNameColumn)
                {
                    this.m_cUnitNameColumn.Dispose();
                    this.m_cUnitNameColumn = null;
                }
                if (null != m_cUnitRevisionColumn)
                {
                    this.m_cUnitRevisionColumn.Dispose();
                    this.m_cUnitRevisionColumn = null;
                }
                if (null != this.m_cUnitGrid)
                {
                    // After this the grid field is null, and OnTick checks for that before
                    // touching the grid.
                    this.m_cUnitGrid.Dispose();
                    this.m_cUnitGrid = null;
                }
                if (null != this.m_cNonFlickerTimer)
                {
                    this.m_cNonFlickerTimer.Stop();
                    this.m_cNonFlickerTimer.Dispose();
                    this.m_cNonFlickerTimer = null;
                }
            }
            catch
            {
            }
        }


        #region ===== Grid =====

        /// <summary>
        /// Both items are disabled first, so any early return below (lookup failure, no selection,
        /// or a category row with no unit data) leaves the menu with nothing enabled.
        /// </summary>
        private void OnOpeningContextMenu(object sender, CancelEventArgs e)
        {
            this.m_cDeleteProfileMenuItem.Enabled = false;
            this.m_cAddUnitMenuItem.Enabled = false;

            // gets the selected unit.
            MILALIAUnitCatalogData cMILALIAUnitCatalogData;
            // GetSelectedUnit returns SUCCESS with null data when no row is selected or the
            // selected row is a category node, so both checks are needed.
            UInt32 iRet = this.GetSelectedUnit(out cMILALIAUnitCatalogData);
            if (SOLNORIAReturnCode.SUCCESS != iRet)
            {
                return;
            }
            if(null == cMILALIAUnitCatalogData) 
            {
                return;
            }

            // If the unit is not chassis, enable the Add unit menu item.
            if (!cMILALIAUnitCatalogData.bIsChassis)
            {
                this.m_cAddUnitMenuItem.Enabled = true;
            }

            // Determines whether the procduct can be deleted.
            Boolean bIsDeletable, bIsPreInstall;
            // Delete stays disabled unless the controller answers successfully and reports the
            // unit as deletable. The pre-install flag is not used here.
            iRet = this.m_cMILALIAUnitCatalogDataCtrl.IsDeletableUnit(cMILALIAUnitCatalogData, out bIsDeletable, out bIsPreInstall);
            if (SOLNORIAReturnCode.SUCCESS != iRet)
            {
                return;
            }
            if (bIsDeletable)
            {// Modify Menu
                this.m_cDeleteProfileMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// OnDeleteProfileMenuItemClick
        /// </summary>
        private void OnDeleteProfileMenuItemClick(object sender, EventArgs e)
        {
            // send an event
            if (null != this.DeleteProfile)
            {
                // this should be called for all subscribed clients.
                this.DeleteProfile(this, e);
            }
        }

        /// <summary>
        /// CellFormatting
        /// </summary>
        private void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every cell as it is formatted. Only unit rows carry MILALIAUnitCatalogData
            // in their Tag, so vendor and product type rows get no tooltip, and formatting
            // exceptions are ignored.
            try
            {
                // Tag
                MILALIAUnitCatalogData MILALIAUnitCatalogData = this.m_cUnitGrid.Rows[e.RowIndex].Tag as MILALIAUnitCatalogData;
                if (null != MILALIAUnitCatalogData)
                {
                    string strDatail = string.Empty;
                    // The tooltip text is rebuilt on each formatting pass and holds the same
                    // sections as the details pane, as plain text.
                    this.CreateUnitDetails(MILALIAUnitCatalogData, out strDatail);
                    this.m_cUnitGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = strDatail;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// IsDraggable
        /// </summary>
        protected override Boolean IsDraggable(Int32 iItemIndex)
        {
            // The base class rule is checked first. A row also has to be a unit row, because
            // category rows have no catalog data, and the unit's own IsDraggable gets the final
            // say.
            if(!base.IsDraggable(iItemIndex))
            {
                return false;
            }
            MILALIAUnitCatalogData MILALIAUnitCatalogData = this.m_cUnitGrid.Rows[iItemIndex].Tag as MILALIAUnitCatalogData;
            if(null == MILALIAUnitCatalogData)
            {
                return false;
            }
            return MILALIAUnitCatalogData.IsDraggable();
        }

        /// <summary>
        /// Rebuilds the whole tree from the controller's list. The list is grouped in order of
        /// arrival: a new vendor node starts whenever the vendor code differs from the previous
        /// unit's, so a vendor that appears in two separate runs gets two nodes.
        /// </summary>
        public UInt32 Update(DeviceInfo cChassisDeviceInfo = null, bool bIconOverWrite = false)
        {
            try
            {
                // /////////////////////////////////////
                // Update the grid.
                ///////////////////////////////////////
                this.m_cUnitGrid.SuspendLayout();
                // The old nodes are removed before the fetch, so if the fetch fails the method
                // returns SYSTEM_ERROR with an empty grid. The finally block still resumes layout.
                this.m_cUnitGrid.Nodes.Clear();

                List<MILALIAUnitCatalogData> cUnitCatalogDataCollection;
                UInt32 iRet = this.m_cMILALIAUnitCatalogDataCtrl.GetUnitCatalogData(this.m_eUnitCatalogType, cChassisDeviceInfo, out cUnitCatalogDataCollection, bIconOverWrite);
                if (SOLNORIAReturnCode.SUCCESS != iRet)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // UInt32.MaxValue differs from the 0xFFFFFFFE generic code, so the first unit
                // always opens a vendor node unless its vendor code is UInt32.MaxValue itself.
                UInt32 iVendCode = UInt32.MaxValue;
                UInt32 iProdType = UInt32.MaxValue;
                SOLNORIATreeGridNode iCatNode = null;
                SOLNORIATreeGridNode iSubNode = null;
                // Set whenever a vendor node is added, so each new vendor also gets a new product
                // type node even when the product type matches the previous unit. For example,
                // units (vendor 1, type 7), (1, 7), (2, 7) produce vendor 1 with one type-7 node
                // holding two units, then vendor 2 with its own type-7 node.
                Boolean bIsAfterGeneric = false;

                foreach (MILALIAUnitCatalogData unit in cUnitCatalogDataCollection)
                {
                    // Add category
                    if (iVendCode != GetVendorCodeForUpdateMethod(unit.DeviceInfo))
                    {
                        // add vendor node.
                        iCatNode = this.m_cUnitGrid.Nodes.Add(string.Format(SOLNORIACultureInfo.CurrentCulture, Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNITCATALOG_VENDOR_PREFIX, unit.strVendName), null);
                        iCatNode.DefaultCellStyle.Font = cCategoryFont;
                        iCatNode.DefaultCellStyle.BackColor = m_stCategoryBackColor;
                        iCatNode.DefaultCellStyle.SelectionBackColor = m_stCategoryBackColor;
                        iCatNode.DefaultCellStyle.ForeColor = m_stCategoryFontColor;
                        iCatNode.DefaultCellStyle.SelectionForeColor = m_stCategoryFontColor;

                        // All generic units map to the same code, so a run of consecutive generic
                        // units is placed under one vendor node.
                        iVendCode = GetVendorCodeForUpdateMethod(unit.DeviceInfo);
                        bIsAfterGeneric = true;

                    }
                    // Add subcategory
                    if (bIsAfterGeneric || iProdType != GetProductTypeForUpdateMethod(unit.DeviceInfo))
                    {
                        bIsAfterGeneric = false;
                        // add prod type node.
                        iSubNode = iCatNode.Nodes.Add(unit.strProdTypeName, null);
                        iSubNode.DefaultCellStyle.Font = cCategoryFont;
                        iSubNode.DefaultCellStyle.BackColor = m_stCategoryBackColor;
                        iSubNode.DefaultCellStyle.SelectionBackColor = m_stCategoryBackColor;
                        iSubNode.DefaultCellStyle.ForeColor = m_stCategoryFontColor;
                        iSubNode.DefaultCellStyle.SelectionForeColor = m_stCategoryFontColor;

                        iProdType = GetProductTypeForUpdateMethod(unit.DeviceInfo);
                    }

                    // add unit node.
                    SOLNORIATreeGridNode unitNode = iSubNode.Nodes.Add(unit.strUnitName, unit.strRevision);
                    unitNode.Image = unit.IconImage;
                    // The Tag is how CellFormatting, IsDraggable, OnTick and GetSelectedUnit later
                    // recover the unit from its row.
                    unitNode.Tag = unit;

                    // Index 1 is the revision column added second in InitializeForProtocol. Its
                    // selection colours match its normal colours, so only the name cell highlights
                    // on selection.
                    unitNode.Cells[1].Style.BackColor = m_stUnitBackColor;
                    unitNode.Cells[1].Style.SelectionBackColor = m_stUnitBackColor;
                    unitNode.Cells[1].Style.ForeColor = m_stUnitFontColor;
                    unitNode.Cells[1].Style.SelectionForeColor = m_stUnitFontColor;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                this.m_cUnitGrid.ResumeLayout();
            }
            return SOLNORIAReturnCode.SUCCESS;
        }




        /// <summary>
        /// Maps every generic device to GENERIC_VENDOR_CODE_FOR_UPDATE_METHOD and every other
        /// device to its VendCode, which gives Update one key per vendor grouping.
        /// </summary>
        private UInt32 GetVendorCodeForUpdateMethod(DeviceInfo cDeviceInfo)
        {
            UInt32 iRet = GENERIC_VENDOR_CODE_FOR_UPDATE_METHOD;
            if (MILALIAUnitCatalogDataCtrl.IsGeneric(cDeviceInfo))
            {// Generic
                iRet = GENERIC_VENDOR_CODE_FOR_UPDATE_METHOD;
            }
            else
            {
                iRet = cDeviceInfo.VendCode;
            }
            return iRet;
        }

        /// <summary>
        /// A null DeviceInfo yields EMPTY_PRODUCT_TYPE_FOR_UPDATE_METHOD; otherwise the result is
        /// the device's ProdType, which Update compares against the previous unit's value.
        /// </summary>
        private UInt32 GetProductTypeForUpdateMethod(DeviceInfo cDeviceInfo)
        {
            UInt32 iRet = EMPTY_PRODUCT_TYPE_FOR_UPDATE_METHOD;
            if (null == cDeviceInfo)
            {
                iRet = EMPTY_PRODUCT_TYPE_FOR_UPDATE_METHOD;
            }
            else
            {
                iRet = cDeviceInfo.ProdType;
            }
            return iRet;
        }




        /// <summary>
        /// OnRowEnter
        /// </summary>
        private void OnRowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Debounce: each row entry restarts the full interval and records the row. Moving
            // quickly from row 3 to 4 to 5 within 500 ms leaves only row 5 recorded, and OnTick
            // then renders its details once.
            try
            {
                // It usere the timer to prevent flikering when mouse pointer move.
                this.m_cNonFlickerTimer.Stop();
                this.m_cNonFlickerTimer.Start();
                // this method used to updat unit data, so i use temp row index.
                this.m_iTempRowIndex = e.RowIndex;
            }
            catch
            {
            }
        }

        /// <summary>
        /// OnTick
        /// </summary>
        private void OnTick(object sender, EventArgs e)
        {
            // Runs each interval while the timer is active. Details are shown only once the
            // current row equals the row recorded by OnRowEnter; otherwise the timer keeps running
            // and checks again on the next tick.
            try
            {
                // The timer is stopped when the grid has been released or there is no current
                // cell, so it does not keep firing with nothing to show.
                if (null == this.m_cUnitGrid || null == this.m_cUnitGrid.CurrentCell)
                {// unit grid is or current cell is null,
                    this.m_cNonFlickerTimer.Stop();
                    return;
                }
                // get the temp row.
                int iRowIndex = this.m_cUnitGrid.CurrentCell.RowIndex;
                if (this.m_iTempRowIndex == iRowIndex)
                {// there is no cursor move since the last tick.
                    this.m_cNonFlickerTimer.Stop();
                    // m_iViewRowIndex records which row the pane currently shows. Returning to
                    // that same row index stops the timer without redrawing the text.
                    if(this.m_iViewRowIndex != iRowIndex)
                    {
                        // update unit detaitl.
                        MILALIAUnitCatalogData cMILALIAUnitCatalogData = this.m_cUnitGrid.Rows[iRowIndex].Tag as MILALIAUnitCatalogData;
                        // For category rows the Tag is null, and UpdateUnitDetails then just
                        // clears the pane.
                        this.UpdateUnitDetails(cMILALIAUnitCatalogData);
                        // update view row index.
                        this.m_iViewRowIndex = iRowIndex;
                    }
                    return;
                }
                // cursor moved since the last tick, so we don't update unit details view until next event is.
            }
            catch
            {
            }
        }

        /// <summary>
        /// Update unit details view.
        /// </summary>
        /// <param name="cMILALIAUnitCatalogData">Selected unit item.</param>
        private void UpdateUnitDetails(MILALIAUnitCatalogData cMILALIAUnitCatalogData)
        {
            // Builds the details pane by inserting text at the caret. The sections come in a fixed
            // order: vendor, product type, catalog number, revisions, and slot count for chassis
            // units only. A section whose value is null or empty is skipped entirely.
            try
            {
                // hide richtextbox to prevent flicker.
                this.m_cRichTextBox.SuspendLayout();

                // clear current data.
                this.m_cRichTextBox.Text = string.Empty;

                // The text has already been cleared, so null data leaves an empty pane. The
                // finally block still resumes layout after this return.
                if (null == cMILALIAUnitCatalogData)
                {
                    return;
                }

                // Gets the default font setting.
                Font defaultFont = this.m_cRichTextBox.SelectionFont;

                // create bold style font (not disposed: Mono's text box keeps drawing its runs with it).
                Font font = new Font(defaultFont.FontFamily, defaultFont.Size, defaultFont.Style | FontStyle.Bold);
                {
                    /////////////////////////////////////////////////////////
                    // VendName
                    string vendName = cMILALIAUnitCatalogData.strVendName;
                    // Each section sets the bold font and inserts its title. The += then reads the
                    // empty selection left after that insertion and appends the value at the
                    // caret.
                    if (!string.IsNullOrEmpty(vendName))
                    {
                        this.m_cRichTextBox.SelectionFont = font;
                        this.m_cRichTextBox.SelectedText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_VENDNAME + Environment.NewLine;

                        this.m_cRichTextBox.SelectedText += vendName + Environment.NewLine;
                    }

                    /////////////////////////////////////////////////////////
                    // Product type
                    string cProductName = cMILALIAUnitCatalogData.strProdTypeName;
                    if (!string.IsNullOrEmpty(cProductName))
                    {
                        this.m_cRichTextBox.SelectionFont = font;
                        this.m_cRichTextBox.SelectedText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_PRODTYPESTR + Environment.NewLine;

                        this.m_cRichTextBox.SelectedText += cProductName + Environment.NewLine;
                    }

                    /////////////////////////////////////////////////////////
                    // Catalog Number
                    string catalogNumber = cMILALIAUnitCatalogData.strUnitName;
                    if (!string.IsNullOrEmpty(catalogNumber))
                    {
                        this.m_cRichTextBox.SelectionFont = font;
                        this.m_cRichTextBox.SelectedText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_CATALOG_NUMBER + Environment.NewLine;

                        this.m_cRichTextBox.SelectedText += catalogNumber + Environment.NewLine;
                    }

                    /////////////////////////////////////////////////////////
                    // Revision
                    string deviceRevision = cMILALIAUnitCatalogData.strRevision;
                    string fileRevision = cMILALIAUnitCatalogData.strFileRevision;
                    // The revision title appears if either revision exists, and each sub-line only
                    // if its own value does. For example, device revision "1.2" with an empty file
                    // revision gives the title plus one device revision line.
                    if (!string.IsNullOrEmpty(deviceRevision) || !string.IsNullOrEmpty(fileRevision))
                    {
                        this.m_cRichTextBox.SelectionFont = font;
                        this.m_cRichTextBox.SelectedText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_REVISION + Environment.NewLine;
                        if (!string.IsNullOrEmpty(deviceRevision))
                        {
                            this.m_cRichTextBox.SelectedText += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_HEAD_DEVICEREVISION + deviceRevision + Environment.NewLine;
                        }
                        if (!string.IsNullOrEmpty(fileRevision))
                        {
                            this.m_cRichTextBox.SelectedText += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_HEAD_FILEREVISION + fileRevision + Environment.NewLine;
                        }
                    }

                    // Slot count is shown only for chassis units, and only if it is not empty.
                    if (cMILALIAUnitCatalogData.bIsChassis)
                    {
                        /////////////////////////////////////////////////////////
                        // Slot Count
                        string slotCount = cMILALIAUnitCatalogData.strSlotCount;
                        if (!string.IsNullOrEmpty(slotCount))
                        {
                            this.m_cRichTextBox.SelectionFont = font;
                            this.m_cRichTextBox.SelectedText = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_SLOTCOUNT + Environment.NewLine;

                            this.m_cRichTextBox.SelectedText += slotCount + Environment.NewLine;
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every exit path, including the early return for null data.
                this.m_cRichTextBox.ResumeLayout();
            }
        }

        /// <summary>
        /// CreateUnitDetails
        /// </summary>
        /// <param name="cMILALIAUnitCatalogData">Unit item to describe.</param>
        /// <param name="strDatail">Created details text.</param>
        private void CreateUnitDetails(MILALIAUnitCatalogData cMILALIAUnitCatalogData, out string strDatail)
        {
            // Starts empty, so null data, all-empty fields or a swallowed exception all give an
            // empty tooltip.
            strDatail = string.Empty;
            try
            {
                if (null != cMILALIAUnitCatalogData)
                {
                    string vendName = cMILALIAUnitCatalogData.strVendName;
                    if (!string.IsNullOrEmpty(vendName))
                    {
                        // Plain assignment is used because this is the first section. Since the
                        // text starts empty, the result is the same as appending.
                        strDatail = Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_VENDNAME + Environment.NewLine;

                        strDatail += vendName + Environment.NewLine;
                    }

                    string cProductName = cMILALIAUnitCatalogData.strProdTypeName;
                    if (!string.IsNullOrEmpty(cProductName))
                    {
                        strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_PRODTYPESTR + Environment.NewLine;

                        strDatail += cProductName + Environment.NewLine;
                    }

                    string catalogNumber = cMILALIAUnitCatalogData.strUnitName;
                    if (!string.IsNullOrEmpty(catalogNumber))
                    {
                        strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_CATALOG_NUMBER + Environment.NewLine;

                        strDatail += catalogNumber + Environment.NewLine;
                    }

                    string deviceRevision = cMILALIAUnitCatalogData.strRevision;
                    string fileRevision = cMILALIAUnitCatalogData.strFileRevision;
                    // Uses the same rules as the details pane: the header appears if either
                    // revision exists, and each line only if its value does.
                    if (!string.IsNullOrEmpty(deviceRevision) || !string.IsNullOrEmpty(fileRevision))
                    {
                        strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_REVISION + Environment.NewLine;
                        if (!string.IsNullOrEmpty(deviceRevision))
                        {
                            strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_HEAD_DEVICEREVISION + deviceRevision + Environment.NewLine;
                        }
                        if (!string.IsNullOrEmpty(fileRevision))
                        {
                            strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_HEAD_FILEREVISION + fileRevision + Environment.NewLine;
                        }
                    }

                    // As in the pane, slot count is added only for chassis units.
                    if (cMILALIAUnitCatalogData.bIsChassis)
                    {
                        string slotCount = cMILALIAUnitCatalogData.strSlotCount;
                        if (!string.IsNullOrEmpty(slotCount))
                        {
                            strDatail += Mileria.SOLNORIA.Protocol.EIP.Properties.Resources.UNIT_DETAILS_TITLE_SLOTCOUNT + Environment.NewLine;

                            strDatail += slotCount + Environment.NewLine;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion // ===== Grid =====


        #region ===== Misc =====

        /// <summary>
        /// GetSelectedUnit
        /// </summary>
        /// <returns>
        /// SOLNORIAReturnCode.SUCCESS / SOLNORIAReturnCode.SYSTEM_ERROR
        /// </returns>
        public UInt32 GetSelectedUnit(out MILALIAUnitCatalogData cMILALIAUnitCatalogData)
        {
            // The out value is set to null before the try block, so it is null on every failure
            // and whenever nothing is selected.
            cMILALIAUnitCatalogData = null;
            try
            {
                // Only the first selected row is used. A selected category row has no Tag, so the
                // method returns SUCCESS with null, and callers check both values.
                if (0 < this.m_cUnitGrid.SelectedRows.Count)
                {
                    cMILALIAUnitCatalogData = this.m_cUnitGrid.SelectedRows[0].Tag as MILALIAUnitCatalogData;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// IsPreInstallUnit
        /// </summary>
        /// <returns>
        /// true if the unit is a pre-installed one, otherwise false.
        /// </returns>
        public bool IsPreInstallUnit(MILALIAUnitCatalogData cMILALIAUnitCatalogData = null)
        {
            // Returns false when the selection lookup fails or the controller reports failure.
            // Otherwise it returns the controller's pre-install flag and ignores the deletable
            // flag.
            Boolean bRet = false;

            // deletable and preinstall
            Boolean bDeletable = false;
            Boolean bPreInstall = false;
            // With no argument, the currently selected unit is checked instead.
            if (null == cMILALIAUnitCatalogData)
            {
                if (SOLNORIAReturnCode.SUCCESS != GetSelectedUnit(out cMILALIAUnitCatalogData))
                {
                    return false;
                }
            }
            if (SOLNORIAReturnCode.SUCCESS == this.m_cMILALIAUnitCatalogDataCtrl.IsDeletableUnit(cMILALIAUnitCatalogData, out bDeletable, out bPreInstall))
            {// has deletable infomation
                bRet = bPreInstall;
            }
            return bRet;
        }

        /// <summary>
        /// Builds the context menu (Add, separator, Delete) and the timer, and wires the grid's
        /// RowEnter and CellFormatting events, the menu's Opening event and both Click events to
        /// the handlers in this class. Text and layout come from the resource manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MILALIAUnitCatalog));
            this.m_cUnitCatalogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cAddUnitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cToolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_cDeleteProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cNonFlickerTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_cListAndDetailsSplitContainer)).BeginInit();
            this.m_cListAndDetailsSplitContainer.Panel1.SuspendLayout();
            this.m_cListAndDetailsSplitContainer.Panel2.SuspendLayout();
            this.m_cListAndDetailsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cTitleAndGridSplitContainer)).BeginInit();
            this.m_cTitleAndGridSplitContainer.Panel1.SuspendLayout();
            this.m_cTitleAndGridSplitContainer.Panel2.SuspendLayout();
            this.m_cTitleAndGridSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitGrid)).BeginInit();
            this.m_cUnitCatalogContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cListAndDetailsSplitContainer
            // 
            this.m_cListAndDetailsSplitContainer.TabStop = false;
            // 
            // m_cUnitGrid
            // 
            this.m_cUnitGrid.ContextMenuStrip = this.m_cUnitCatalogContextMenuStrip;
            this.m_cUnitGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnRowEnter);
            this.m_cUnitGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.CellFormatting);
            // 
            // m_cUnitCatalogContextMenuStrip
            // 
            this.m_cUnitCatalogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cAddUnitMenuItem,
            this.m_cToolStripSeparator,
            this.m_cDeleteProfileMenuItem});
            this.m_cUnitCatalogContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.m_cUnitCatalogContextMenuStrip, "m_cUnitCatalogContextMenuStrip");
            this.m_cUnitCatalogContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.OnOpeningContextMenu);
            // 
            // m_cAddUnitMenuItem
            // 
            this.m_cAddUnitMenuItem.Name = "m_cAddUnitMenuItem";
            resources.ApplyResources(this.m_cAddUnitMenuItem, "m_cAddUnitMenuItem");
            this.m_cAddUnitMenuItem.Click += new System.EventHandler(this.OnAddUnitMenuItemClick);
            // 
            // m_cToolStripSeparator
            // 
            this.m_cToolStripSeparator.Name = "m_cToolStripSeparator";
            resources.ApplyResources(this.m_cToolStripSeparator, "m_cToolStripSeparator");
            // 
            // m_cDeleteProfileMenuItem
            // 
            this.m_cDeleteProfileMenuItem.Name = "m_cDeleteProfileMenuItem";
            resources.ApplyResources(this.m_cDeleteProfileMenuItem, "m_cDeleteProfileMenuItem");
            this.m_cDeleteProfileMenuItem.Click += new System.EventHandler(this.OnDeleteProfileMenuItemClick);
            // 
            // m_cNonFlickerTimer
            // 
            this.m_cNonFlickerTimer.Interval = 300;
            this.m_cNonFlickerTimer.Tick += new System.EventHandler(this.OnTick);
            // 
            // MILALIAUnitCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MILALIAUnitCatalog";
            this.Controls.SetChildIndex(this.m_cListAndDetailsSplitContainer, 0);
            this.m_cListAndDetailsSplitContainer.Panel1.ResumeLayout(false);
            this.m_cListAndDetailsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cListAndDetailsSplitContainer)).EndInit();
            this.m_cListAndDetailsSplitContainer.ResumeLayout(false);
            this.m_cTitleAndGridSplitContainer.Panel1.ResumeLayout(false);
            this.m_cTitleAndGridSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cTitleAndGridSplitContainer)).EndInit();
            this.m_cTitleAndGridSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitGrid)).EndInit();
            this.m_cUnitCatalogContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion // ===== Misc =====

        /// <summary>
        /// The container that owns the context menu strip and the timer, both created with it in
        /// InitializeComponent.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip m_cUnitCatalogContextMenuStrip;
        private ToolStripSeparator m_cToolStripSeparator;
        private ToolStripMenuItem m_cDeleteProfileMenuItem;
        private ToolStripMenuItem m_cAddUnitMenuItem;

        /// <summary>
        /// This event occurs when the user clicks Add menu item.
        /// </summary>
        public event EventHandler<MILALIAUnitCatalogEventArgs> AddUnitMenuItemClick;


        /// <summary>
        /// A handler method of event AddUnitMenuItemClick.
        /// </summary>
        /// <param name="sender">Ignored</param>
        /// <param name="e">Ignored</param>
        protected void OnAddUnitMenuItemClick(object sender, EventArgs e)
        {
            // Exceptions, including any thrown by subscribers, are swallowed so that a menu click
            // never propagates an error.
            try
            {
                // get current selection
                MILALIAUnitCatalogData cMILALIAUnitCatalogData = null;
                UInt32 ret = this.GetSelectedUnit(out cMILALIAUnitCatalogData);
                // The event is raised only when the selection lookup succeeded, a unit row (not a
                // category row) is selected, and at least one handler is subscribed.
                if ((ret == SOLNORIAReturnCode.SUCCESS) && (cMILALIAUnitCatalogData != null) && (AddUnitMenuItemClick != null))
                {
                    // create event args
                    MILALIAUnitCatalogEventArgs ea = new MILALIAUnitCatalogEventArgs(cMILALIAUnitCatalogData);
                    // fire the event
                    AddUnitMenuItemClick(this, ea);
                }
            }
            catch
            {
            }
        }

    }
}
