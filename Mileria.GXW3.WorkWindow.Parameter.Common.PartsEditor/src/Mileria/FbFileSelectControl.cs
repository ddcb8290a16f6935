/*
 * Shows a grid editor for a list of function block file slots, with one grid row per slot, and
 * lets the user change them by typing, pasting, deleting, cutting, or picking files in a dialog
 * opened from each row's cell button. Most members go through the item controller, which exists
 * only after InitializeControl has run. All reads and writes of slot values go through that
 * controller's ItemInfo, keyed by grid row number: row 1 holds the first slot. Change paths
 * generally write values first, then redraw with UpdateForm, then report to the host through the
 * event transfer object. They usually send RegistOperationData for undo and UpdateTreeStatus for
 * the tree. Grid redraws are batched with a nesting counter, so only the outermost begin/end pair
 * actually freezes and repaints the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria
{
    namespace GXW3
    {
        namespace WorkWindow
        {
            namespace Parameter
            {
                namespace Common
                {
                    namespace PartsEditor
                    {
                        /// <summary>Parts editor for function block file selection.</summary>
                        public class FbFileSelectControl : System.Windows.Forms.UserControl, IPartsEditorControl
                        {
                            /// <summary>Print document</summary>
                            /// <param name="stDispPatternInfo">display mode</param>
                            /// <param name="ParentControl">parent control</param>
                            /// <returns>Print document. May be null</returns>
                            public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl )
                            {
                                // No print document is offered for the link editor. The ref flag
                                // is cleared so the caller knows no sub print document follows,
                                // and null is returned.
                                stDispPatternInfo.bGetSubPrintDocument = false;
                                return null;
                            }

                            /// <summary>Print document</summary>
                            /// <param name="stDispPatternInfo">display mode</param>
                            /// <param name="ParentControl">parent control</param>
                            /// <returns>Print document. May be null</returns>
                            public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument( ref ST_DISP_PATTERNINFO stDispPatternInfo, System.Windows.Forms.Control ParentControl )
                            {
                                // The sub editor offers no print document either. The flag in the
                                // caller's pattern info is cleared before returning null.
                                stDispPatternInfo.bGetSubPrintDocument = false;
                                return null;
                            }

                            /// <summary>The window ID</summary>
                            private ulong m_llElementID;

                            /// <summary>The child element name</summary>
                            private string m_szChildElementName;

                            /// <summary>Group ID</summary>
                            private ushort m_wGroupID;

                            /// <summary>Category ID</summary>
                            private ushort m_wCategoryID;

                            /// <summary>Item controller</summary>
                            private FbFileSelectItemController m_ItemController;

                            /// <summary>Event transfer class instance</summary>
                            protected EventTransfer m_EventTransferInstance;

                            /// <summary>Whether it is an initial update</summary>
                            protected bool m_bInitialUpdate;

                            /// <summary>Update suspend count</summary>
                            protected int m_iSuspendCount;

                            /// <summary>Grid control</summary>
                            protected Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx FlexGrid;

                            /// <summary>Declare to use during Copy and Paste processing of FlexGrid</summary>
                            private System.String[] m_stringArray = new System.String[ 3 ];

                            /// <summary>constructor</summary>
                            /// <param name="EventTransferInstance">Event transfer class instance</param>
                            public FbFileSelectControl( EventTransfer EventTransferInstance )
                            {
                                m_EventTransferInstance = EventTransferInstance;
                                // The identity fields start empty and the item controller starts
                                // as null. InitializeControl fills them, so it must be called
                                // before any member that reaches m_ItemController.
                                m_llElementID = 0;
                                m_szChildElementName = "";
                                m_wGroupID = 0;
                                m_wCategoryID = 0;
                                m_ItemController = null;
                                // InitializeResource only fills m_stringArray and does not touch
                                // the grid. The grid itself is created in InitializeComponent, so
                                // any code that uses FlexGrid must run after that designer call.
                                InitializeResource();
                                InitializeComponent();
                            }

                            /// <summary>Initialize parts editor</summary>
                            /// <param name="llElementID">element ID of the parameter window</param>
                            /// <param name="szChildElementName">Child element name</param>
                            /// <param name="wGroupID">group ID</param>
                            /// <param name="wCategoryID">category ID</param>
                            /// <returns>success or failure</returns>
                            public bool InitializeControl( ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID )
                            {
                                // Start update
                                FlexGrid_BeginUpdate();
                                // Suppress unnecessary events by setting flag during initial updates
                                m_bInitialUpdate = true;
                                // The try/finally makes the early false returns still clear
                                // m_bInitialUpdate and close the update batch. Without it, a
                                // failed initialization would leave the grid frozen and selection
                                // handling suppressed.
                                try
                                {
                                    m_llElementID = llElementID;
                                    m_szChildElementName = szChildElementName;
                                    m_wGroupID = wGroupID;
                                    m_wCategoryID = wCategoryID;
                                    // A new controller is created on every call. Calling
                                    // InitializeControl again replaces the previous controller and
                                    // the item data it held.
                                    m_ItemController = new FbFileSelectItemController( m_EventTransferInstance );
                                    // A failure in controller initialization, or in
                                    // BuildItemInfoArray below, returns false before BuildForm
                                    // runs. The grid then has only its header row.
                                    if ( !m_ItemController.Initialize( llElementID, szChildElementName ) ) { return ( false ); }
                                    // Build item information
                                    if ( !m_ItemController.BuildItemInfoArray() ) { return ( false ); }
                                    // Additional settings for form
                                    BuildForm();
                                    // Form update
                                    UpdateForm();
                                    // Column 0 holds the 1-based slot numbers and is sized to its
                                    // content only after the rows exist. Column 2 is stretched by
                                    // the ExtendLastCol setting made in BuildForm.
                                    FlexGrid.AutoSizeCol( 0 );
                                }
                                finally
                                {
                                    // Clear initial update flag
                                    m_bInitialUpdate = false;
                                    // Restart update
                                    FlexGrid_EndUpdate();
                                }
                                return ( true );
                            }

                            /// <summary>Initialize the resource for use in the form.</summary>
                            private void InitializeResource()
                            {
                                // Only indexes 0 and 2 are filled. They become the captions of
                                // grid columns 0 and 2 in BuildForm, and nothing here supplies a
                                // caption for column 1.
                                m_stringArray[ 0 ] = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_GXPR_PROTORESOURCENO );  // No
                                m_stringArray[ 2 ] = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_GXPR_LADDERPROG_RESOURCE_NAME );  // Ladder resource name
                            }

                            /// <summary>Restore default value</summary>
                            /// <param name="operation">EditOperation</param>
                            /// <returns>success or failure</returns>
                            public bool RestoreDefaultValue( ref OperationData operation )
                            {
                                // Restore default value
                                m_ItemController.RestoreDefaultValue( ref operation );
                                // Tagging the operation with this control lets the host route undo
                                // and redo of the restored defaults back to RestoreEditOperation
                                // on this same control.
                                operation.EditorControl = this;
                                // Form update
                                UpdateForm();
                                return ( true );
                            }

                            /// <summary>Reflect editing amount</summary>
                            /// <returns>success or failure</returns>
                            public bool ApplyEditValue()
                            {
                                // When the controller rejects the apply, false is returned at once
                                // and the grid is not redrawn, so it keeps showing the values it
                                // had.
                                if ( !m_ItemController.ApplyEditValue() ) { return ( false ); }
                                // Form update
                                UpdateForm();
                                return ( true );
                            }

                            /// <summary>Input permission check</summary>
                            /// <param name="bCheckOnly">check only</param>
                            /// <param name="Checker">Checker accessor</param>
                            /// <returns>check result</returns>
                            public bool CheckEditValue( bool bCheckOnly, CheckerAccessor Checker )
                            {
                                bool bResult = true;
                                // Both branches refresh the form. Only the registering branch
                                // reports OnChangedEndEdit to the host.
                                if ( bCheckOnly )
                                {
                                    // In check-only mode the Checker accessor is handed to the
                                    // controller. The registering branch below does not use it.
                                    bResult = m_ItemController.CheckEditValue( Checker );
                                    // Form update
                                    UpdateForm();
                                }
                                else
                                {
                                    // OnChangedEndEdit is fired after the redraw whether
                                    // CheckAndRegistEditValue reported success or not. The result
                                    // is only passed back to the caller.
                                    bResult = m_ItemController.CheckAndRegistEditValue();
                                    // Form update
                                    UpdateForm();
                                    // Fire event OnChangedEndEdit
                                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.OnChangedEndEdit, 0 );
                                }
                                return ( bResult );
                            }

                            /// <summary>Variable registration</summary>
                            /// <param name="Checker">Checker accessor</param>
                            /// <returns>success or failure</returns>
                            public bool RegistEditValue( CheckerAccessor Checker )
                            {
                                // Register editing variable
                                return ( m_ItemController.RegistNodeEdittingValue() );
                            }

                            /// <summary>Whether the input value is the default value</summary>
                            /// <param name="bSubWnd">try set mode/sub window display mode</param>
                            /// <returns>input value is the default value</returns>
                            public bool IsDefaultValue( bool bSubWnd = false )
                            {
                                // bSubWnd is not read. The answer comes entirely from the
                                // controller, so the display mode has no effect here.
                                return ( m_ItemController.IsDefaultValue() );
                            }

                            /// <summary>Whether the input value is changed</summary>
                            /// <returns>with / without input value is changed</returns>
                            public bool IsModified()
                            {
                                return ( m_ItemController.IsModified() );
                            }

                            /// <summary>Move the cursor to the specified position</summary>
                            /// <param name="args">Parameter window event argument</param>
                            public void ActiveParameter( ParamEventArgs args )
                            {
                                // Both event indexes are shifted by one before selecting. An event
                                // row value of 0 therefore selects grid row 1, the first row below
                                // the single fixed header row.
                                FlexGrid.Select( ( int )args.dwParam2 + 1, ( int )args.dwParam3 + 1 );
                                FlexGrid.Focus();
                                // For a jump between elements, the value is checked through the
                                // parameterless CheckEditValue overload, redrawn, and the host is
                                // told editing ended. Other jump types only move the cursor.
                                if ( args.JumpType == ParamEventArgs.JumpTypes.JumpCheck )       // Jump between elements
                                {
                                    m_ItemController.CheckEditValue();
                                    // Form update
                                    UpdateForm();
                                    // Fire event OnChangedEndEdit
                                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.OnChangedEndEdit, 0 );
                                }
                                // Every call, jump check or not, ends by telling the host which
                                // category this editor belongs to, using the category ID saved by
                                // InitializeControl.
                                m_EventTransferInstance.FireEvent<ushort>( m_llElementID, EventType.SetCategory, m_wCategoryID );
                            }

                            /// <summary>Data status confirmation</summary>
                            /// <param name="bSubWnd">try set mode/sub window display mode</param>
                            /// <returns>Data status</returns>
                            public ushort CheckDataStatus( bool bSubWnd = false )
                            {
                                return ( m_ItemController.CheckDataStatus() );
                            }

                            /// <summary>Node ID check</summary>
                            /// <param name="dwNodeID">node ID to be checked</param>
                            /// <returns>Match/ mismatch</returns>
                            public bool IsIncludeNodeID( uint dwNodeID )
                            {
                                return ( m_ItemController.IsIncludeNodeID( dwNodeID ) );
                            }

                            /// <summary>Sub window display - Position specification changed</summary>
                            /// <param name="ParentControl">Parent control</param>
                            public void ShowSubWindow( Control ParentControl )
                            {
                            }

                            /// <summary>Reflect editing amount</summary>
                            /// <param name="operation">EditOperation</param>
                            public void RestoreEditOperation( OperationData operation )
                            {
                                // Each recorded edit holds both its earlier and later text.
                                // GetPasteString with the undo flag picks the earlier text on undo
                                // and the later text on redo, and the result is written back by
                                // row number.
                                foreach ( EdittingData Edit in operation )
                                {
                                    // Reflect the editing value using undo and redo flags
                                    m_ItemController.ItemInfo.SetValueString( Edit.Row, Edit.GetPasteString( operation.IsUndo ) );
                                }
                                // Form update
                                UpdateForm();
                                // select cell
                                if ( 0 < operation.Count )
                                {
                                    EdittingData Edit = operation[ operation.Count - 1 ];

                                    // The cursor goes to the row and column of the last entry in
                                    // the operation, and the grid takes focus so keyboard editing
                                    // can continue from there.
                                    FlexGrid.Select( operation[ operation.Count - 1 ].Row, operation[ operation.Count - 1 ].Col );
                                    FlexGrid.Focus();
                                }
                                // Fire event UpdateTreeStatus
                                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, 0 );
                            }

                            /// <summary>Implement Copy by right click menu</summary>
                            /// <returns>Determining result copy possible / impossible</returns>
                            public bool CanCopy()
                            {
                                // Copy, cut and paste are offered only while the grid control
                                // itself has focus. The host's right-click menu can use these
                                // checks to enable or disable its entries.
                                return ( FlexGrid.Focused );
                            }

                            /// <summary>Implement Copy by right click menu</summary>
                            public void Copy()
                            {
                                if ( !CanCopy() ) { return; }
                                // Item Copy
                                string szString = "";
                                // Cells are joined with a tab between columns, and each row,
                                // including the last, ends with a carriage return. For example,
                                // selecting rows 1 to 2 of column 2 holding A and B yields A, CR,
                                // B, CR.
                                CellRange Range = FlexGrid.Selection;
                                for ( int i = Range.r1; i <= Range.r2; i++ )
                                {
                                    for ( int j = Range.c1; j <= Range.c2; j++ )
                                    {
                                        // Each piece of text comes from the controller's clip
                                        // string for that row and column, not from the grid's
                                        // displayed cell value.
                                        szString += m_ItemController.ItemInfo.GetClipString( i, j );
                                        if ( Range.c2 != j ) { szString += "\t"; }
                                    }
                                    szString += "\r";
                                }
                                // Clipboard operation
                                try
                                {
                                    // A busy or unavailable clipboard raises ExternalException,
                                    // which is caught and ignored. In that case Copy ends without
                                    // any message or change.
                                    Clipboard.SetDataObject( szString );
                                }
                                catch ( System.Runtime.InteropServices.ExternalException )
                                {
                                }
                            }

                            /// <summary>Implement Cut by right-click menu</summary>
                            /// <returns>Determination Result Cut Available / Unavailable</returns>
                            public bool CanCut()
                            {
                                return ( FlexGrid.Focused );
                            }

                            /// <summary>Implement Cut by right-click menu</summary>
                            public void Cut()
                            {
                                if ( !CanCut() ) { return; }
                                // Cut is Copy followed by resetting the selected rows to their
                                // defaults, and that reset records its own undo entry. If Copy
                                // could not reach the clipboard, the values are still reset.
                                Copy();
                                RestoreDefaultCellRange();
                            }

                            /// <summary>Implement Paste with right click menu</summary>
                            /// <returns>Judgement result paste possible / impossible</returns>
                            public bool CanPaste()
                            {
                                return ( FlexGrid.Focused );
                            }

                            /// <summary>Implement Paste with right click menu</summary>
                            public void Paste()
                            {
                                if ( !CanPaste() ) { return; }
                                // Texts data acquisition
                                string szString = string.Empty;
                                try
                                {
                                    // The project's own clipboard wrapper is used here. An empty
                                    // or non-text clipboard ends the paste with no change and no
                                    // undo entry.
                                    if ( !Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText() ) { return; }
                                    szString = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
                                }
                                catch ( System.Runtime.InteropServices.ExternalException )
                                {
                                    // A clipboard access failure ends the paste silently, with no
                                    // message shown and no value changed.
                                    return;
                                }
                                // Remove line feeds
                                szString = szString.Replace( "\n", "" );
                                // Object generation and paste execution
                                OperationData operation = new OperationData();
                                // Stripping the line feeds above turns CR LF line endings into the
                                // bare carriage return row separator that Copy produces. The
                                // operation is tagged with this control so undo returns here.
                                operation.EditorControl = this;
                                List<PasteData> PasteDataList = new List<PasteData>();
                                // The points hold the column in X and the row in Y, taken from the
                                // selection's first and last corners. CalcPasteRange fills
                                // PasteDataList from the text and this rectangle, giving each
                                // entry a Row and a PasteString.
                                System.Drawing.Point stStartPoint = new System.Drawing.Point( FlexGrid.Selection.c1, FlexGrid.Selection.r1 );
                                System.Drawing.Point stEndPoint = new System.Drawing.Point( FlexGrid.Selection.c2, FlexGrid.Selection.r2 );
                                CommonFunction.CalcPasteRange( szString, stStartPoint, stEndPoint, ref PasteDataList );
                                // Rows are written and checked one by one. Only entries that both
                                // passed the check and changed a value end up in the operation.
                                SelectRange_Paste( ref PasteDataList, ref operation );
                                // Process depending on whether data is pasted
                                if ( 0 < operation.Count )
                                {
                                    // Form update
                                    UpdateForm();
                                    // Fire event RegistOperationData
                                    m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                                    // Fire event UpdateTreeStatus
                                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, 0 );
                                }
                            }

                            /// <summary>Select Range config data storage process</summary>
                            /// <param name="PasteDataList">paste data list</param>
                            /// <param name="operation">EditOperation</param>
                            private void SelectRange_Paste( ref List<PasteData> PasteDataList, ref OperationData operation )
                            {
                                // bMessage gathers rejections, so the user sees a single message
                                // after the loop no matter how many rows failed the check.
                                bool bMessage = false;
                                foreach ( PasteData Data in PasteDataList )
                                {
                                    // The first entry whose row lies outside the data rows stops
                                    // the whole loop. Entries after it are dropped, and rows
                                    // already pasted stay pasted.
                                    if ( !CheckAllowPaste( Data ) ) { break; }
                                    // Backup of input string
                                    EdittingData editData = m_ItemController.ItemInfo.SetValueString( Data.Row, Data.PasteString );
                                    // Check input string
                                    if ( !m_ItemController.CheckPasteString( Data.Row, Data.PasteString ) )
                                    {
                                        // Restore previous value
                                        editData = m_ItemController.ItemInfo.SetValueString( Data.Row, editData.BeforeString );
                                        // The rejected row is put back to its previous text and
                                        // left out of the undo record, while the loop goes on with
                                        // the remaining rows.
                                        bMessage = true;
                                    }
                                    else
                                    {
                                        // Store edit data
                                        PasteValueString( editData, ref operation );
                                    }
                                }
                                if ( bMessage )
                                {
                                    // Display error message
                                    string szCaption = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_GXPR_ERRORBOX_ERROR_TEXT );
                                    // The message uses the error caption but an information icon
                                    // and a single OK button. Values that passed the check stay
                                    // applied either way.
                                    System.Windows.Forms.MessageBox.Show( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STRID_GXPR_USERM_PASTE_OVER ), szCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information );
                                }
                            }

                            /// <summary>Check pasteable area</summary>
                            /// <param name="PasteData">paste data</param>
                            /// <returns>check result</returns>
                            private bool CheckAllowPaste( PasteData PasteData )
                            {
                                bool bResult = true;
                                // Valid rows run from Rows.Fixed up to Rows.Count minus one. With
                                // one fixed row and five rows in total, rows 1 to 4 pass and rows
                                // 0 and 5 fail; columns are not checked.
                                if ( ( PasteData.Row >= FlexGrid.Rows.Count ) || ( FlexGrid.Rows.Fixed > PasteData.Row ) )
                                {
                                    bResult = false;
                                }
                                return ( bResult );
                            }

                            /// <summary>Reflect editing amount</summary>
                            /// <param name="EditData">paste data</param>
                            /// <param name="operation">EditOperation</param>
                            private void PasteValueString( EdittingData EditData, ref OperationData operation )
                            {
                                // If the input string has been changed
                                if ( EditData.IsEditting() )
                                {
                                    // Store in EditOperation
                                    operation.AddData( EditData );
                                }
                            }

                            /// <summary>Set timing data allocation to the form</summary>
                            /// <param name="binary">timing data</param>
                            /// <param name="dwBinarySize">size of timing data</param>
                            public void SetBinaryData( ref byte[] binary, uint dwBinarySize )
                            {
                            }

                            /// <summary>Process form update request event</summary>
                            /// <param name="args">event data</param>
                            public void UpdateWindow( ParamEventArgs args )
                            {
                                // Only a request with iParam1 equal to 1 redraws the grid. Any
                                // other value is ignored and the grid keeps its current contents.
                                if ( args.iParam1 == 1 )
                                {
                                    UpdateForm();
                                }
                            }

                            /// <summary>Editing process start event processing</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_StartEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
                            {
                                // Process for fixed cell
                                if ( IsFixedCell( e.Col, e.Row ) ) { return; }
                                // Check for editable column
                                if ( !CheckAllowItem( e ) )
                                {
                                    // Cancelling the start keeps columns that ItemInfo reports as
                                    // read-only out of the editor entirely, before any editor is
                                    // shown.
                                    e.Cancel = true;
                                    return;
                                }
                                // Suppress context menu display
                                if ( !( null == FlexGrid.Editor ) )
                                {
                                    // An empty ContextMenu replaces the editor's built-in text
                                    // menu, so a right click inside a cell being edited shows no
                                    // menu of its own.
                                    FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
                                }
                                // Move down with the Enter key
                                FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                            }

                            /// <summary>Whether the passed cell number is a fixed cell</summary>
                            /// <param name="iCol">column number</param>
                            /// <param name="iRow">row number</param>
                            /// <returns>True: With fixed part / False: Without fixed part</returns>
                            private bool IsFixedCell( int iCol, int iRow )
                            {
                                // With two fixed columns and one fixed header row set in
                                // BuildForm, only column 2 of rows 1 and above counts as a
                                // non-fixed cell.
                                return ( ( iCol < FlexGrid.Cols.Fixed ) || ( iRow < FlexGrid.Rows.Fixed ) );
                            }

                            /// <summary>Check whether the column is editable</summary>
                            /// <param name="e">event data</param>
                            /// <returns>Judgment Result True: Editable/False: Read only</returns>
                            private bool CheckAllowItem( C1.Win.C1FlexGrid.RowColEventArgs e )
                            {
                                bool bResult = true;
                                // The decision depends on the column only. The row in the event
                                // data is not consulted.
                                if ( m_ItemController.ItemInfo.IsReadOnlyCol( e.Col ) )
                                {
                                    bResult = false;
                                }
                                return ( bResult );
                            }

                            /// <summary>Editing end event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_ValidateEdit( object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e )
                            {
                                // A hidden control skips this handler entirely, so nothing here
                                // writes, checks or records the edited text in that state.
                                if ( !this.Visible ) { return; }
                                // Process for fixed cell
                                if ( IsFixedCell( e.Col, e.Row ) ) { return; }
                                // Backup of input string
                                string szString = FlexGrid.Editor.Text;
                                // The editor text is written to ItemInfo before checking, so the
                                // returned EdittingData carries the previous text.
                                // CheckInputString then receives the row's UserData, the item ID
                                // stored in BuildForm, and the text by reference.
                                EdittingData editData = m_ItemController.ItemInfo.SetValueString( e.Row, szString );
                                // Check input string
                                if ( !m_ItemController.CheckInputString( ( UInt32 )FlexGrid.Rows[ e.Row ].UserData, ref szString ) )
                                {
                                    // Restore previous value
                                    editData = m_ItemController.ItemInfo.SetValueString( e.Row, editData.BeforeString );
                                    // Keep the cursor on the cell with the Enter key
                                    FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.None;
                                    // Returning here leaves no undo entry. KeyActionEnterEx stays
                                    // None until the next StartEdit resets it to MoveDown, so
                                    // Enter keeps the cursor on the rejected cell.
                                    return;
                                }
                                // Register edit operation
                                if ( editData.IsEditting() )
                                {
                                    // Only the undo record is sent here. The redraw and
                                    // UpdateTreeStatus come from AfterEdit.
                                    OperationData operation = new OperationData();
                                    // This is reached only when the text actually changed.
                                    // Committing the same value again adds nothing to the host's
                                    // undo list.
                                    operation.EditorControl = this;
                                    operation.AddData( editData );
                                    // Fire event RegistOperationData
                                    m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                                }
                            }

                            /// <summary>FlexGrid editing temporary suppression</summary>
                            protected void FlexGrid_BeginUpdate()
                            {
                                // m_iSuspendCount counts nested begin calls, and only a call made
                                // at zero or below freezes the grid. Trace: InitializeControl
                                // begins (1), BuildForm begins (2) and ends (1), UpdateForm does
                                // the same, and InitializeControl's finally ends at 0 with one
                                // repaint.
                                if ( 0 >= m_iSuspendCount )
                                {
                                    FlexGrid.BeginUpdate();
                                    m_iSuspendCount = 1;
                                }
                                else
                                {
                                    m_iSuspendCount++;
                                }
                            }

                            /// <summary>FlexGrid edit restart</summary>
                            protected void FlexGrid_EndUpdate()
                            {
                                // Inner end calls only decrement the count. A call made when the
                                // count is one or lower resets it to 0 and lets the grid repaint.
                                if ( 1 < m_iSuspendCount )
                                {
                                    m_iSuspendCount--;
                                    return;
                                }
                                m_iSuspendCount = 0;
                                FlexGrid.EndUpdate();
                            }

                            /// <summary>After-edit event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_AfterEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
                            {
                                // Process for fixed cell
                                if ( ( e.Col < FlexGrid.Cols.Fixed ) || ( e.Row < FlexGrid.Rows.Fixed ) ) { return; }
                                // Form update
                                UpdateForm();
                                // Fire event UpdateTreeStatus
                                m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, 0 );
                            }

                            /// <summary>Edit invalidation event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_LeaveEdit( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
                            {
                                // Leaving the editor runs the same redraw and UpdateTreeStatus
                                // notification as a completed edit.
                                FlexGrid_AfterEdit( sender, e );
                            }

                            /// <summary>Before selection change event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_BeforeSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // Check the selected range is valid
                                if ( !FlexGrid_CheckCallValidity( e ) ) { return; }
                                // Return column color to original color
                                if ( 0 < e.OldRange.TopRow )
                                {
                                    // The 0 < TopRow test excludes the header row. Only the fixed
                                    // cells of the previously selected top row, the slot number
                                    // and safety cells, have their font reset to regular.
                                    FlexGrid.Rows[ e.OldRange.TopRow ].StyleFixedNew.Font = new System.Drawing.Font( System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Regular );
                                }
                            }
                            /// <summary>Select the cell change event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_AfterSelChange( object sender, C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // Check the selected range is valid
                                if ( !FlexGrid_CheckCallValidity( e ) || m_bInitialUpdate ) { return; }
                                // Change column color
                                if ( 0 < e.NewRange.TopRow )
                                {
                                    // The bold italic font marks the fixed cells of the newly
                                    // selected top row. This step and the guidance event are
                                    // skipped while m_bInitialUpdate is set during
                                    // InitializeControl.
                                    FlexGrid.Rows[ e.NewRange.TopRow ].StyleFixedNew.Font = new System.Drawing.Font( System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic );
                                }
                                // Guidance is sent only for a single-row selection. GetDescription
                                // is called without any row or column argument.
                                if ( !FlexGrid_CheckDoCellEvent( e ) ) { return; }
                                m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription() );
                            }

                            /// <summary>Judgment of callability of event when selection row is changed (Column check)</summary>
                            /// <param name="e">event data</param>
                            /// <returns>Determination result true: Possible/False: Impossible</returns>
                            private bool FlexGrid_CheckCallValidity( C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // Column selection determination processing
                                if ( !FlexGrid_CheckCallValidityCol( e ) ) { return ( false ); }
                                // Line selection determination processing
                                if ( !FlexGrid_CheckCallValidityRow( e ) ) { return ( false ); }
                                // The new range must pass both the column test and the row test.
                                // The old range is not checked here, and BeforeSelChange applies
                                // its own 0 < TopRow test to it.
                                return ( true );
                            }
                            /// <summary>Judgment of the availability of events when the column selection is changed (Column check)</summary>
                            /// <param name="e">event data</param>
                            /// <returns>Determination result true: Possible/False: Impossible</returns>
                            private bool FlexGrid_CheckCallValidityCol( C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // Column selection determination processing
                                if ( 0 <= e.NewRange.LeftCol && e.NewRange.LeftCol < FlexGrid.Cols.Count ) { return ( true ); }
                                // The column test passes when the new range's left column lies
                                // between 0 and Cols.Count minus one. With the three columns from
                                // BuildForm, left columns 0 to 2 pass.
                                return ( false );
                            }

                            /// <summary>Judgment of the availability of events when the column selection is changed (Line check)</summary>
                            /// <param name="e">event data</param>
                            /// <returns>Determination result true: Possible/False: Impossible</returns>
                            private bool FlexGrid_CheckCallValidityRow( C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // Line selection determination processing
                                if ( 0 <= e.NewRange.TopRow && e.NewRange.TopRow < FlexGrid.Rows.Count ) { return ( true ); }
                                // The row test passes when the new top row lies between 0 and
                                // Rows.Count minus one. With the header plus four slot rows, top
                                // rows 0 to 4 pass and a negative index fails.
                                return ( false );
                            }

                            /// <summary>Decide whether or not to issue an event when a selection row is changed</summary>
                            /// <param name="e">event data</param>
                            /// <returns>Determination result true: Publish/False: No publish</returns>
                            private bool FlexGrid_CheckDoCellEvent( C1.Win.C1FlexGrid.RangeEventArgs e )
                            {
                                // If it is line selection
                                if ( e.NewRange.TopRow != e.NewRange.BottomRow ) { return ( false ); }
                                // A range spanning several rows suppresses the guidance event. A
                                // range covering several columns of a single row still lets it
                                // fire.
                                return ( true );
                            }

                            /// <summary>KEY_UP event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
                            {
                                // Character deletion process
                                if ( Keys.Delete == e.KeyCode )
                                {
                                    // Delete resets the selected rows to their defaults when the
                                    // key is released. KeyDown has already marked the key handled,
                                    // so the grid performs no deletion of its own.
                                    RestoreDefaultCellRange();
                                }
                                // APPS process of (popup menu display request)
                                if ( Keys.Apps == e.KeyCode )
                                {
                                    // Get the screen coordinates of the control
                                    System.Drawing.Rectangle rect = FlexGrid.GetCellRect( FlexGrid.Row, FlexGrid.Col, true );
                                    // The menu point is the bottom-left corner of the current
                                    // cell, converted from grid client coordinates to screen
                                    // coordinates, so the host menu opens just under that cell.
                                    rect = FlexGrid.RectangleToScreen( rect );
                                    System.Drawing.Point stPoint = new System.Drawing.Point( rect.Left, rect.Bottom );
                                    // Event delivery
                                    m_EventTransferInstance.FireEvent<System.Drawing.Point>( m_llElementID, EventType.ShowContextMenu, stPoint );
                                }
                            }

                            /// <summary>KEY_DOWN event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
                            {
                                // Processing for invalid deletion key
                                if ( Keys.Delete == e.KeyCode )
                                {
                                    // Marking Delete handled stops the grid from processing the
                                    // key itself. The actual reset happens in FlexGrid_KeyUp.
                                    e.Handled = true;
                                }
                            }

                            /// <summary>MOUSE_UP event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e )
                            {
                                // Processing when the right button is pressed
                                if ( System.Windows.Forms.MouseButtons.Right == e.Button )
                                {
                                    // Get the coordinate position of the mouse cursor
                                    C1.Win.C1FlexGrid.HitTestInfo info = FlexGrid.HitTest( e.X, e.Y );
                                    // Retrieval of cell position
                                    if ( 0 < info.Row )
                                    {
                                        // Right clicks on the header row, or wherever the hit test
                                        // gives a row of 0 or below, raise no menu. Otherwise the
                                        // click point itself is sent in screen coordinates.
                                        System.Drawing.Point stPoint = FlexGrid.PointToScreen( new System.Drawing.Point( e.X, e.Y ) );
                                        // Event delivery
                                        m_EventTransferInstance.FireEvent<System.Drawing.Point>( m_llElementID, EventType.ShowContextMenu, stPoint );
                                    }
                                }
                            }

                            /// <summary>CELLBTN_CLICK event processing</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_CellButtonClick( object sender, C1.Win.C1FlexGrid.RowColEventArgs e )
                            {
                                // Process for fixed cell
                                if ( IsFixedCell( e.Col, e.Row ) ) { return; }
                                // Fb file Selection Dialog Display
                                List<string> stAddFbFileList = new List<string>();
                                // The dialog gets a new list built from all slot values returned
                                // by GetValueString without arguments. ItemInfo is unchanged until
                                // AddFileList writes the values back.
                                List<string> stFbFileList = new List<string>( m_ItemController.ItemInfo.GetValueString() );
                                // e.Row tells the dialog which slot's button was clicked. Only an
                                // OK result leads to any change, and the files to add come back
                                // through the ref list.
                                if ( System.Windows.Forms.DialogResult.OK == m_ItemController.ShowWindow( e.Row, stFbFileList, ref stAddFbFileList ) )
                                {
                                    // Reflection of additional files
                                    AddFileList( e.Row, e.Col, ref stFbFileList, stAddFbFileList );
                                }
                            }

                            /// <summary>Focus acquisition event handling</summary>
                            /// <param name="sender">source</param>
                            /// <param name="e">event data</param>
                            private void FlexGrid_GotFocus( object sender, System.EventArgs e )
                            {
                                // Focusing the grid refreshes the host guidance with the same
                                // description used on single-row selection changes.
                                m_EventTransferInstance.FireEvent<string>( m_llElementID, EventType.UpdateGuidance, m_ItemController.ItemInfo.GetDescription() );
                            }
                            /*************************************************************************************
                            *  Local function
                            *************************************************************************************/
                            /// <summary>Form plot</summary>
                            private void BuildForm()
                            {
                                // Start update
                                FlexGrid_BeginUpdate();
                                // BuildForm opens its own update batch, which nests inside
                                // InitializeControl's batch, so the grid repaints only once at the
                                // outer end.
                                try
                                {
                                    // Delete context menu associated with parts editor control
                                    this.ContextMenu = new  System.Windows.Forms.ContextMenu();
                                    // Empty menus replace any inherited context menus on the
                                    // control and the grid. The popup is requested from the host
                                    // via ShowContextMenu instead.
                                    System.Windows.Forms.Control Control = ( System.Windows.Forms.Control )FlexGrid;
                                    Control.ContextMenu = new System.Windows.Forms.ContextMenu();
                                    // Row setting
                                    FlexGrid.Rows.Count = 1;
                                    // Resetting to only the header row drops any slot rows from an
                                    // earlier build before the new rows are added.
                                    FlexGrid.Rows.Fixed = 1;
                                    // Column setting
                                    FlexGrid.Cols.Count = 3;
                                    // Fixed setting for Column Col
                                    FlexGrid.Cols.Fixed = 2;
                                    // Column merge settings
                                    C1.Win.C1FlexGrid.CellRange Range = FlexGrid.GetCellRange( 0, 1, 0, 1 );
                                    // Header cell row 0, column 1 is added as a single-cell merged
                                    // range with centred text, over the safety column.
                                    Range.StyleNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                    FlexGrid.MergedRanges.Add( Range );
                                    // Align the title part
                                    FlexGrid.Cols[ 0 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                    FlexGrid.Cols[ 2 ].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                    // Title description
                                    FlexGrid.Cols[ 0 ].Caption = m_stringArray[ 0 ];
                                    // Column 1 gets no caption here because only indexes 0 and 2
                                    // of m_stringArray are filled by InitializeResource.
                                    FlexGrid.Cols[ 2 ].Caption = m_stringArray[ 2 ];
                                    // Table drawing
                                    // Initial update. Create a cell.
                                    int iRow = 0;
                                    // One row is made per slot, up to FbFlieMaxNum. Row r holds
                                    // list entry r minus one, which is why UpdateForm, paste and
                                    // AddFileList all address slots by row number.
                                    for ( int i = 0; i < ( int )m_ItemController.ItemInfo.FbFlieMaxNum; i++ )
                                    {
                                        // ++iRow inserts each new row at index 1, 2, 3 and so on,
                                        // right after the header. Column 0 then gets the 1-based
                                        // slot number, so the third pass writes 3 into row 3.
                                        C1.Win.C1FlexGrid.Row NewRow = FlexGrid.AddItem( m_ItemController.ItemInfo.ItemName, ( ++iRow ) );
                                        // Set indicating no.
                                        FlexGrid[ iRow, 0 ] = ( i + 1 ).ToString();
                                        // Set ID
                                        NewRow.UserData = m_ItemController.ItemInfo.ItemID;
                                        // Set header color
                                        NewRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                                        // The fixed cells of each slot row get borders in the
                                        // control background colour, so the number and safety
                                        // cells blend into the surrounding area.
                                        NewRow.StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                                        NewRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                                        // Cell settings
                                        BuildFlexGridRow( iRow );
                                    }
                                    // Editing prohibition
                                    FlexGrid.Cols[ 0 ].AllowEditing = false;
                                    // Columns 0 and 1 cannot be edited, which leaves column 2, the
                                    // file names, as the only editable column. The safety column
                                    // also cannot be resized.
                                    FlexGrid.Cols[ 1 ].AllowEditing = false;
                                    FlexGrid.Cols[ 1 ].AllowResizing = false;

                                    // Set width
                                    FlexGrid.Cols[ 0 ].Width = 50;
                                    // Column 2 gets no fixed width because ExtendLastCol, set
                                    // below, stretches it to fill the rest of the grid.
                                    FlexGrid.Cols[ 1 ].Width = 15;
                                    // Set the Col 1 Safe column invisible
                                    FlexGrid.Cols[ 1 ].Visible = false;
                                    // Make Col 1 Safe column visible in safety modes
                                    if ( EntityAccessor.IsSafetyProjectMode() )
                                    {
                                        // The safety column is shown only in safety project mode.
                                        // UpdateForm still colours it row by row whether or not it
                                        // is visible.
                                        FlexGrid.Cols[ 1 ].Visible = true;
                                    }
                                    // Extend the last column
                                    FlexGrid.ExtendLastCol = true;
                                }
                                finally
                                {
                                    FlexGrid_EndUpdate();
                                }
                            }

                            /// <summary>Plotting of FlexGrid lines</summary>
                            /// <param name="iRow">row number</param>
                            private void BuildFlexGridRow( int iRow )
                            {
                                // Create and set No header
                                C1.Win.C1FlexGrid.CellStyle style = FlexGrid.Styles.Add( "" );
                                // Each cell gets its own freshly added style rather than a shared
                                // one. This lets SetCellStyle recolour one row's safety cell
                                // without affecting any other row.
                                style.ComboList = "";
                                style.DataType = typeof( string );
                                style.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                style.BackColor = ColorDefine.BackColor_Control;
                                FlexGrid.SetCellStyle( iRow, 0, style );
                                // Create and set Safe Column
                                C1.Win.C1FlexGrid.CellStyle styleSafe = FlexGrid.Styles.Add( "" );
                                styleSafe.ComboList = "";
                                styleSafe.DataType = typeof( string );
                                styleSafe.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                                styleSafe.BackColor = ColorDefine.BackColor_Control;
                                FlexGrid.SetCellStyle( iRow, 1, styleSafe );
                                // Set item display style
                                C1.Win.C1FlexGrid.CellStyle ItemStyle = FlexGrid.Styles.Add( "" );
                                // The pipe-prefixed ellipsis list keeps the cell typeable and adds
                                // an ellipsis button. Clicking it raises CellButtonClick, which
                                // opens the file selection dialog.
                                ItemStyle.ComboList = "|...";
                                ItemStyle.DataType = typeof( string );
                                ItemStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                FlexGrid.SetCellStyle( iRow, 2, ItemStyle );
                            }

                            /// <summary>Form update</summary>
                            private void UpdateForm()
                            {
                                // Start update
                                FlexGrid_BeginUpdate();
                                try
                                {
                                    // Every row except header row 0 is refreshed from ItemInfo.
                                    // Column 2 gets the slot's value string, and column 1 gets a
                                    // colour decided from that same string.
                                    foreach ( C1.Win.C1FlexGrid.Row Row in FlexGrid.Rows )
                                    {
                                        if ( 0 != Row.Index )
                                        {
                                            string szStringValue = "";
                                            m_ItemController.ItemInfo.GetValueString( Row.Index, ref szStringValue );
                                            FlexGrid[ Row.Index, 2 ] = szStringValue;

                                            // Cell background color
                                            ushort wCellType = ( ushort )( CellType.Readonly );

                                            // A row whose value IsSafetyProgramMode accepts,
                                            // called with true as its second argument, gets the
                                            // safety colour. Any other row gets the read-only
                                            // colour.
                                            if ( Mileria.GXW3.WorkWindow.Parameter.Common.EntityAccessor.IsSafetyProgramMode( szStringValue, true ) )
                                            {
                                                wCellType = ( ushort )CellType.SafetyMark;
                                            }

                                            // The colour change goes to column 1 only. Column 2
                                            // keeps the style it was given in BuildFlexGridRow.
                                            SetCellStyle( Row.Index, 1, wCellType );
                                        }
                                    }
                                }
                                finally
                                {
                                    FlexGrid_EndUpdate();
                                }
                                return;
                            }

                            /// <summary>Cell attribute setting</summary>
                            /// <param name="iRow">row number</param>
                            /// <param name="iCol">column number</param>
                            /// <param name="wCellType">cell type</param>
                            private void SetCellStyle( int iRow, int iCol, ushort wCellType )
                            {
                                C1.Win.C1FlexGrid.CellStyle style = FlexGrid.GetCellStyle( iRow, iCol );
                                // A cell with no style of its own is left untouched. Rows built by
                                // BuildFlexGridRow have a style in columns 0 to 2.
                                if ( null == style ) { return; }
                                // Each known cell type sets a foreground and background colour
                                // pair on the cell's own style. For example, SafetyMark gives
                                // default-coloured text on the safety background.
                                switch ( wCellType )
                                {
                                    // Parameter color (normal state, unset)
                                    case ( ushort )CellType.Normal:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Black;
                                            style.BackColor = ColorDefine.BackColor_Default;
                                        }
                                        break;
                                    // Default color
                                    case ( ushort )CellType.Default:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Default;
                                            style.BackColor = ColorDefine.BackColor_Default;
                                        }
                                        break;
                                    // change color
                                    case ( ushort )CellType.Mask:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Black;
                                            style.BackColor = ColorDefine.BackColor_Mask;
                                        }
                                        break;
                                    // Protection impossible color
                                    case ( ushort )CellType.Readonly:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Black;
                                            style.BackColor = ColorDefine.BackColor_Control;
                                        }
                                        break;
                                    // Error color
                                    case ( ushort )CellType.Error:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Error;
                                            style.BackColor = ColorDefine.BackColor_Error;
                                        }
                                        break;
                                    // Safety color
                                    case ( ushort )CellType.SafetyMark:
                                        {
                                            style.ForeColor = ColorDefine.ForeColor_Default;
                                            style.BackColor = ColorDefine.BackColor_Safety;
                                        }
                                        break;
                                    default:
                                        {
                                        }
                                        // An unknown cell type returns before the style is written
                                        // back, leaving the cell exactly as it was.
                                        return;
                                }
                                // Hold color settings in cell style
                                FlexGrid.SetCellStyle( iRow, iCol, style );
                            }

                            /// <summary>Input value default restore</summary>
                            private void RestoreDefaultCellRange()
                            {
                                // Generation of operation history
                                OperationData operation = new OperationData();
                                operation.EditorControl = this;
                                // Every row in the selection is reset in column 2, whatever
                                // columns were selected. Only rows whose value actually changed
                                // join the single undo entry.
                                CellRange Range = FlexGrid.Selection;
                                for ( int i = Range.r1; i <= Range.r2; i++ )
                                {
                                    EdittingData Edit = m_ItemController.ItemInfo.RestoreDefaultValue( i, 2 );
                                    if ( Edit.IsEditting() ) { operation.AddData( Edit ); }
                                }
                                // If data has been deleted
                                if ( 0 < operation.Count )
                                {
                                    // Form update
                                    UpdateForm();
                                    // Fire event RegistOperationData
                                    m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                                    // Fire event UpdateTreeStatus
                                    m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, 0 );
                                }
                            }

                            /// <summary>Additional processing of the file name item</summary>
                            /// <param name="iRow">Row</param>
                            /// <param name="iCol">Column</param>
                            /// <param name="stFbFileList">FB file selection list</param>
                            /// <param name="stAddFbFileList">Additional FB file list</param>
                            private void AddFileList( int iRow, int iCol, ref List<string> stFbFileList, List<string> stAddFbFileList )
                            {
                                // Add FB file selection list element
                                if ( 0 != stAddFbFileList.Count )
                                {
                                    // The list index is the row minus one, so the added names go
                                    // in at the clicked slot and push later entries down. Each
                                    // insert drops the last entry, keeping the length fixed:
                                    // A,B,C,D with X added at row 2 becomes A,X,B,C.
                                    int iSetRow = iRow - 1;
                                    foreach ( string szFileName in stAddFbFileList )
                                    {
                                        stFbFileList.Insert( iSetRow, szFileName );
                                        iSetRow++;
                                        stFbFileList.RemoveAt( stFbFileList.Count - 1 );
                                    }
                                    // Generation of operation history
                                    OperationData operation = new OperationData();
                                    operation.EditorControl = this;
                                    int iNo = 0;
                                    // Every slot is rewritten from the shifted list, with slot
                                    // numbers starting at 1. Only rows whose text changed are
                                    // recorded, so a single undo reverses the whole shift.
                                    foreach ( string szFileName in stFbFileList )
                                    {
                                        // update form
                                        EdittingData Edit = m_ItemController.ItemInfo.SetValueString( ( ++iNo ), szFileName );
                                        if ( Edit.IsEditting() ) { operation.AddData( Edit ); }
                                    }
                                    // When there is an update
                                    if ( 0 < operation.Count )
                                    {
                                        // Form update
                                        UpdateForm();
                                        // Fire event RegistOperationData
                                        m_EventTransferInstance.FireEvent<OperationData>( m_llElementID, EventType.RegistOperationData, operation );
                                        // Fire event UpdateTreeStatus
                                        m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.UpdateTreeStatus, 0 );
                                    }
                                }
                            }

                            /// <summary>Release all used resources.</summary>
                            protected override void Dispose( bool disposing )
                            {
                                // components is the designer container, disposed only on an
                                // explicit dispose. The grid is in Controls and is disposed by
                                // base.Dispose along with the other child controls.
                                if ( disposing && ( components != null ) )
                                {
                                    components.Dispose();
                                }
                                base.Dispose( disposing );
                            }
                            #region Component Designer generated code

                            /// <summary>Required designer variable.</summary>
                            private System.ComponentModel.IContainer components = null;

                            /// <summary>
                            /// Required method for Designer support - do not modify
                            /// the contents of this method with the code editor.
                            /// </summary>
                            private void InitializeComponent()
                            { 
                                this.SuspendLayout();
                                // 
                                // FbFileSelectControl
                                // 
                                this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
                                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                                this.AutoScroll = true;
                                this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                                this.Name = "FbFileSelectControl";
                                this.Size = new System.Drawing.Size( 584, 445 );
                                this.ResumeLayout( false );
                                FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
                                ( ( System.ComponentModel.ISupportInitialize )( FlexGrid ) ).BeginInit();
                                // 
                                // FlexGrid
                                // 
                                FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
                                FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
                                FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
                                FlexGrid.AutoClipboard = true;
                                FlexGrid.AutoGenerateColumns = false;
                                FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
                                FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
                                FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
                                FlexGrid.EditOptions = C1.Win.C1FlexGrid.EditFlags.MultiCheck | C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.UseMnemonic | C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys | C1.Win.C1FlexGrid.EditFlags.EditOnRequest;
                                FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
                                FlexGrid.Location = new System.Drawing.Point( 4, 4 );
                                FlexGrid.Name = "FlexGrid";
                                FlexGrid.Rows.Count = 1;
                                FlexGrid.Rows.DefaultSize = 2;
                                FlexGrid.Rows.Fixed = 1;
                                FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ScrollByRowColumn;
                                FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
                                FlexGrid.Size = new System.Drawing.Size( 576, 289 );
                                FlexGrid.TabIndex = 2;
                                FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_BeforeSelChange );
                                FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler( this.FlexGrid_AfterSelChange );
                                FlexGrid.GotFocus += new System.EventHandler( this.FlexGrid_GotFocus );
                                FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_StartEdit );
                                FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_AfterEdit );
                                FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_LeaveEdit );
                                FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler( this.FlexGrid_CellButtonClick );
                                FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler( this.FlexGrid_ValidateEdit );
                                FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler( this.FlexGrid_KeyUp );
                                FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler( this.FlexGrid_KeyDown );
                                FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler( this.FlexGrid_MouseUp );
                                FlexGrid.AutoResize = true;

                                this.Controls.Add( FlexGrid );
                                ( ( System.ComponentModel.ISupportInitialize )( FlexGrid ) ).EndInit();
                                this.ResumeLayout( true );
                            }
                            #endregion
                        }
                    }
                }
            }
        }
    }
}
