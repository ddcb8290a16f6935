/*
 * Prepares a ladder editor grid for printing and builds the System.Drawing PrintDocument that
 * drives the job. Print-specific model, grid and cell-model instances replace the editor's own,
 * and model open, close and column-width calls go to the ModelManager's print entry points.
 * GetPrintDocument collects header captions, widens the columns and wires an outer PrintDocument
 * whose event handlers forward each step, through reflection, to whichever inner document is
 * active: first the grid printout, then, when IST printing is on, one printout per IST entry. The
 * nested GridPrintDocument scales a virtual page to the grid's width and appends row breaks page
 * by page, asking the parent control to keep block groups together and to stop at the end of a
 * partial range. A cancel from the outer IPrintDocument sets a flag through OnCancel, is forwarded
 * to the grid controls and is checked after every printed page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Schema;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapterPrint;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /*****************
      forms support
     *****************/
    public class LDEditorControlPrint : LDEditorControl
    {
        /// <summary>
        /// Set to true only by OnCancel in this class; GridPrintDocument.OnPrintPage copies it into
        /// ev.Cancel after each page, so a cancel request ends the job at the next page boundary.
        /// </summary>
        protected bool m_bCancel = false;
        /// <summary>印刷時の倍数</summary>
        protected const int dispScalePrint = 100;
        /// <summary>全部</summary>
        protected const int printRangeAll = 1;
        /// <summary>部分</summary>
        protected const int printRangeParts = 2;
        /// <summary>init 値</summary>
        protected const uint printRangeInvalidVal = 0;
        /// <summary>
        /// Outer print document given to GetPrintDocument; it raises the header and cancel events
        /// handled here, supplies the page and printer settings copied onto each inner document,
        /// and receives the SkipPrintMessageInfo when the range start has no block.
        /// </summary>
        protected IPrintDocument m_gxw3PrintDocument;
        /// <summary>印刷幅調整値</summary>
        protected const int COL_ADJUST_VALUE = 2;
        /// <summary>
        /// Raised by OnCancel; every grid control made by _CreateInstance_LDEditorGridControl
        /// subscribes to it, so a cancel from the print document also reaches the grid.
        /// </summary>
        public event Mileria.GXW3.Controller.Print.Managed.CancelEventHandler Cancel;
        /// <summary>
        /// Polled by the nested GridPrintDocument after drawing each page to decide ev.Cancel.
        /// </summary>
        internal bool IsCanceled
        {
            get { return this.m_bCancel; }
        }

        /// <summary>
        /// Caption for the IST printout currently active; set by the PrintPage handler when it
        /// switches to the next IST entry, emptied when the entries run out, and appended last by
        /// OnRequestOriginalHeader.
        /// </summary>
        protected string m_szIstOrgHeader = "";
        /// <summary>
        /// Name of the parent element of the ladder body, captured in GetPrintDocument and
        /// formatted into each IST caption.
        /// </summary>
        protected string m_szPouDataName = "";
        /// <summary>
        /// FB or FUN caption chosen in GetPrintDocument; it stays empty for any other parent type,
        /// and OnRequestOriginalHeader adds it only when non-empty.
        /// </summary>
        protected string m_szFbFunOrgHeader = "";
        /// <summary>
        /// SFC header parts added in GetPrintDocument in this order: an optional block number and
        /// name, a transition or step caption, then the body name; OnRequestOriginalHeader adds all
        /// of them after the FB/FUN caption.
        /// </summary>
        protected List<string> m_listSfcZoomOrgHeader = new List<string>();
        public LDEditorControlPrint()
            : base()
        {

        }

        /// <summary>
        /// Column widths are handed to the view models through the print-specific ModelManager
        /// entry point instead of the editor's normal one.
        /// </summary>
        protected override void SetColsWidth()
        {
            List<int> colWidths = GetColWidth();

            ModelManager.GetModelManager().SetViewColsWidthToViewModelsPrint(colWidths.ToArray());
        }

        /// <summary>
        /// This and the other _ModelManager_ overrides send model open and close requests to the
        /// ModelManager's Print variants, with the same arguments the base control passes in.
        /// </summary>
        protected override void _ModelManager_CloseModel(ulong bodyId, bool commit)
        {
            ModelManager.GetModelManager().CloseModelPrint(bodyId, commit);
        }

        protected override void _ModelManager_CloseModel(ulong bodyId, Domain.Managed.Lang.Id viewId)
        {
            ModelManager.GetModelManager().CloseModelPrint(bodyId, viewId);
        }

        /// <summary>
        /// This and the following _CreateInstance_ overrides supply the Print subclasses of the
        /// model, grid and cell models in place of the editor's own types.
        /// </summary>
        protected override LDEditorGridModel _CreateInstance_LDEditorGridModel()
        {
            return new LDEditorGridModelPrint();
        }

        protected override LDEditorGridControl _CreateInstance_LDEditorGridControl()
        {
            LDEditorGridControlPrint gridControl = null;

            gridControl = new LDEditorGridControlPrint();
            // The new grid is subscribed to Cancel, so OnCancel reaches it; each grid created here
            // adds its own subscription.
            this.Cancel += new Mileria.GXW3.Controller.Print.Managed.CancelEventHandler(gridControl.OnCancel);

            return gridControl;
        }

        internal override LDEditorGridGenericControlCellModel _CreateInstance_LDEditorGridGenericControlCellModel(GridModel grid, LDEditorGridModel model)
        {
            return new LDEditorGridGenericControlCellModelPrint(grid, model);
        }

        internal override LDModeChangeComboCellModel _CreateInstance_LDModeChangeComboCellModel(GridModel grid, LDEditorGridModel model)
        {
            return new LDModeChangeComboCellModelPrint(grid, model);
        }

        internal override LDEditorGridStaticCellModel _CreateInstance_LDEditorGridStaticCellRenderer(GridModel grid, LDEditorGridModel model)
        {
            return new LDEditorGridStaticCellModelPrint(grid, model);
        }

        protected override void _ModelManager_OpenModel(ulong bodyId, Domain.Managed.Lang.Id viewId, PlatformAdapter platformAdapter, bool firstOpen)
        {
            ModelManager.GetModelManager().OpenModelPrint(bodyId, viewId, platformAdapter, firstOpen);
        }

        protected override void SetToolHintToGridStyleInfo(ViewCell cell, GridStyleInfo style, int viewColWidth)
        {
            // has no effect on this control
        }

        /// <summary>
        /// Until PrintBounds has a positive height the base height is used; once OnBeginPrintCustom
        /// or a printed page has set it, the result is twice that height, e.g. a print height of
        /// 1000 gives 2000.
        /// </summary>
        internal override int GetGridControlHeight(LDEditorGridControl gridControl)
        {
            System.Drawing.Rectangle diff;


            diff = gridControl.PrintBounds;


            if (0 >= gridControl.PrintBounds.Height)
            {
                return base.GetGridControlHeight(gridControl);
            }

            return gridControl.PrintBounds.Height * 2;
        }

        /// <summary>
        /// PrintDocumentを取得します
        /// </summary>
        public System.Drawing.Printing.PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // Handlers on any earlier document are removed before the field is replaced, so
            // calling this again with a new document does not leave the control receiving header
            // or cancel events from the old one.
            if (null != m_gxw3PrintDocument)
            {
                m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
                m_gxw3PrintDocument.Cancel -= new Mileria.GXW3.Controller.Print.Managed.CancelEventHandler(this.OnCancel);
            }

            m_gxw3PrintDocument = gxw3PrintDocument;
            if (null != m_gxw3PrintDocument)
            {
                m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
                m_gxw3PrintDocument.Cancel += new Mileria.GXW3.Controller.Print.Managed.CancelEventHandler(this.OnCancel);
            }

            System.Drawing.Printing.PrintDocument pd;

            {
                GridModelRowColSizeIndexer colSizes;

                Type pdType = typeof(System.Drawing.Printing.PrintDocument);


                // The EntityProvider is disposed at the end of this block, once the header
                // captions have been read from the project.
                using (EntityProvider prj = new EntityProvider())
                {
                    List<UInt64> boaBodyIds = new List<UInt64>();

                    // The ladder body is looked up by the grid model's body ID; its parent element
                    // supplies the name and type used for the captions below.
                    IElement bodyElem = prj.FindElement(GridModel.LdBodyId);

                    IElement parent = bodyElem.Parent;
                    m_szPouDataName = parent.Name;
                    ///////////////////////////////////////////////
                    //Prog以外はFBFUNプログラム
                    ///////////////////////////////////////////////
                    if (prj.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou))
                    {
                        // A parent derived from FbPou gets the FB caption, and otherwise one
                        // derived from FunPou gets the FUN caption; any other parent leaves
                        // m_szFbFunOrgHeader empty.
                        m_szFbFunOrgHeader = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.PROGID_FBFUN_OF_ORIGINAL_HEADER);
                    }
                    else if (prj.IsDerived(parent.Type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou))
                    {
                        m_szFbFunOrgHeader = Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.PROGID_FBFUN_OF_ORIGINAL_HEADER_FUN);
                    }

                    ///////////////////////////////////////////////
                    //Sfcキャプション
                    ///////////////////////////////////////////////
                    IProjectData prjData = bodyElem as IProjectData;

                    // SFC captions apply only when the body element is an IProjectData whose
                    // FunctionMode carries an SFC transition or action flag.
                    if (null != prjData)
                    {
                        // Mask of both SFC flags; any nonzero AND with FunctionMode below means
                        // the body is an SFC transition or action.
                        uint sfctexMode = FunctionMode.SfcTransition | FunctionMode.SfcAction;
                        IElement prtElem = prj.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Print.Types.PrintDataSfc);
                        bool bPrintWholeSfc = false;

                        // Whole-SFC printing is read from the first PrintDataSfc element and stays
                        // false when there is none or it is not an IPrintDataSfc.
                        if (null != prtElem)
                        {
                            IPrintDataSfc sfcPrtData = prtElem as IPrintDataSfc;
                            if (null != sfcPrtData)
                            {
                                bPrintWholeSfc = sfcPrtData.Options.bPrintScope;
                            }
                        }

                        //FunctionModeにSfcがあり
                        if (0 != (sfctexMode & prjData.FunctionMode))
                        {
                            IPrgPou prgData = parent as IPrgPou;

                            // The block number prefix is added only for an IPrgPou parent when the
                            // whole SFC is not printed; "D3" pads the number to three digits, so
                            // BlockNo 7 with name "Main" gives "007:Main".
                            if (null != prgData
                             && false == bPrintWholeSfc)
                            {
                                m_listSfcZoomOrgHeader.Add(prgData.BlockNo.ToString("D3") + ":" + prgData.Name);
                            }

                            // When both flags are set, the transition caption is chosen, because
                            // the transition flag is tested first.
                            if ((FunctionMode.SfcTransition & prjData.FunctionMode) != 0)
                            {
                                m_listSfcZoomOrgHeader.Add(Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.PROGID_FBFUN_OF_ORIGINAL_HEADER_SFC_TRANSITION));
                            }
                            else
                            {
                                m_listSfcZoomOrgHeader.Add(Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.PROGID_FBFUN_OF_ORIGINAL_HEADER_SFC_STEP));
                            }

                            m_listSfcZoomOrgHeader.Add(prjData.Name);
                        }
                    }
                }

                // Every column with a positive width, including column 0, is widened by 2 before
                // printing, e.g. 40 becomes 42; columns of width 0 stay hidden.
                colSizes = this.GridControl.ColWidths;
                for (int iCntCol = 0; this.GridControl.ColCount >= iCntCol; iCntCol++)
                {
                    if (0 < colSizes[iCntCol])
                    {
                        colSizes[iCntCol] += 2;
                    }
                }

                // The adjusted widths are written back to the grid, so GetViewGridWidth and
                // InitializeScale later measure the widened total.
                this.GridControl.ColWidths = colSizes;
            }

            // The grid printout is the first inner document; the BeginPrint handler makes it
            // active every time the outer document starts a job.
            GridPrintDocument gridPd = new GridPrintDocument(this.GridControl, this.GridModel, this);
            //2010/11/05 External Watch expand start
            gridPd.GXW3PrintDocument = m_gxw3PrintDocument;
            //2010/11/05 External Watch expand end

            MethodInfo miOnBeginPrint   = typeof(PrintDocument).GetMethod("OnBeginPrint"   , BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            // PrintDocument's On* methods are protected, so these MethodInfo handles, together
            // with miOnBeginPrint, let the outer document's handlers call them on the active inner
            // document.
            MethodInfo miOnEndPrint     = typeof(PrintDocument).GetMethod("OnEndPrint"     , BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            MethodInfo miOnPrintPage    = typeof(PrintDocument).GetMethod("OnPrintPage"    , BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintPageEventArgs) }, null);
            MethodInfo miOnQueryPageSettings = typeof(PrintDocument).GetMethod("OnQueryPageSettings"   , BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.QueryPageSettingsEventArgs) }, null);
            // Shared argument object whose Cancel flag carries a cancel between the outer events
            // and the inner document's begin and end calls; it is replaced at BeginPrint and at
            // each inner document's first QueryPageSettings.
            PrintEventArgs eLastPrintEventArgs  = new PrintEventArgs();
            // Enumerator over the IST entries, created the first time the grid printout finishes
            // with IST printing on, and then kept for the rest of the job.
            IEnumerator pdIST                   = null;
            // Inner document that receives the forwarded events; null once it has been ended and
            // no further IST entry has been taken up.
            PrintDocument pdActive              = null;

            pd = new PrintDocument();

            // False means the next QueryPageSettings must first copy the outer settings to
            // pdActive and call its OnBeginPrint; it is cleared again whenever an IST document
            // becomes active.
            bool bInitialized = false;

            // event definitions
            pd.BeginPrint       += delegate(object sender, System.Drawing.Printing.PrintEventArgs e) 
            { 
                // Only records the active document and arguments here; the inner OnBeginPrint is
                // deferred to the first QueryPageSettings, when page settings are about to be
                // asked for.
                pdActive            = gridPd;
                eLastPrintEventArgs = e; 
            };
            pd.EndPrint         += delegate(object sender, System.Drawing.Printing.PrintEventArgs e) 
            {
                // Ends an inner document that is still active when the outer job stops, such as
                // after a cancel; after a normal finish the PrintPage handler has already ended
                // and disposed it and set pdActive to null.
                if (null != pdActive)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                    eLastPrintEventArgs.Cancel = e.Cancel;
                    pdActive.Dispose();
                    pdActive = null;                    
                }
            };
            pd.PrintPage        += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                // The page is drawn by the active inner document, and its cancel decision is
                // copied to the shared arguments.
                miOnPrintPage.Invoke(pdActive, new object[] { e });
                eLastPrintEventArgs.Cancel = e.Cancel;

                // ISTPrint is read from the print option on each page; the cast assumes the option
                // accessor is a LadderOptionPrint.
                bool bIstPrint = ((GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint).ISTPrint);

                // The inner document has printed its last page without a cancel: it is ended and
                // disposed, and only then is the next IST printout started.
                if (!e.Cancel
                    && !e.HasMorePages)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    e.Cancel = eLastPrintEventArgs.Cancel;
                    pdActive.Dispose();
                    pdActive = null;
                    
                    if (false == e.Cancel)
                    {
                        if (true == bIstPrint)
                        {
                            // GetISTArray is called only once; each entry is a DictionaryEntry
                            // whose Value is an LDIstEditorControlPrint and whose Key is formatted
                            // into the IST caption.
                            if (null == pdIST)
                            {
                                LDEditorGridControlPrint gridctr = GridControl as LDEditorGridControlPrint;
                                if (null != gridctr)
                                {
                                    System.Collections.IEnumerable rIstArray = gridctr.GetISTArray();
                                    pdIST = rIstArray.GetEnumerator();
                                }
                            }

                            // The next IST printout becomes active and bInitialized is cleared so
                            // its OnBeginPrint runs at the next QueryPageSettings; HasMorePages
                            // keeps the outer job running for its pages.
                            if (pdIST.MoveNext())
                            {
                                DictionaryEntry item = (DictionaryEntry)pdIST.Current;
                                LDIstEditorControlPrint cntPrint = item.Value as LDIstEditorControlPrint;
                                PrintDocument pdist = cntPrint.PrintDocument;
                                pdActive = pdist;
                                bInitialized = false;

                                e.HasMorePages = true;
                                m_szIstOrgHeader = string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.PROGID_IST_OF_ORIGINAL_HEADER), m_szPouDataName, item.Key);
                            }
                            else
                            {
                                // With no IST entries left, the caption is emptied and
                                // HasMorePages stays false, so the outer job ends after this page.
                                m_szIstOrgHeader = string.Empty; 
                            }
                        }
                    }
                }
            };
            pd.QueryPageSettings += delegate(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
            {
                // Settings are copied from gxw3PrintDocument once per inner document; the cast
                // requires the object passed to GetPrintDocument to be a PrintDocument.
                if (!bInitialized)
                {
                    bInitialized = true;

                    eLastPrintEventArgs = e;
                    pdActive.DefaultPageSettings = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).DefaultPageSettings;
                    pdActive.DocumentName = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).DocumentName;
                    pdActive.OriginAtMargins = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).OriginAtMargins;
                    pdActive.PrintController = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).PrintController;
                    pdActive.PrinterSettings = ((System.Drawing.Printing.PrintDocument)gxw3PrintDocument).PrinterSettings;

                    // The inner OnBeginPrint runs with the shared arguments, and a cancel it sets
                    // is copied to the outer QueryPageSettings arguments.
                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    e.Cancel = eLastPrintEventArgs.Cancel;
                }

                // Page settings are forwarded to the inner document only when nothing has
                // cancelled so far.
                if (!e.Cancel)
                {
                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                    eLastPrintEventArgs.Cancel = e.Cancel;
                }
            };

            CreateWrapLadderBlockCashe();

            // Toggles any collapsed block at the range start or end before the range is checked
            // and turned into block IDs, so the rows looked up afterwards follow the toggled
            // outline.
            OpenCloseRange();
            // 対象外範囲の印刷が指定されたらFalse FBGPR0183
            if ( IsOutOfPrintRange() ){
                // A partial range whose start has no block records an ERROR_RANGE message on the
                // outer document, and the method returns null instead of a document.
                SkipPrintMessageInfo skipMsginfo = null;
                skipMsginfo = new SkipPrintMessageInfo();

                skipMsginfo.enumEventType = PRINT_EVENT_TYPE.ERROR_RANGE;

                m_gxw3PrintDocument.SkipPrintMessageInfo = skipMsginfo;

                if (pdActive != null)
                {
                    pdActive.Dispose();
                    pdActive = null;
                }
                return null;
            }
            // Converts the range numbers to block IDs and applies the print statement and note
            // visibility; SetPrintRangeRow turns the IDs back into rows when printing begins.
            SetPrintRangeID();
                        
            GridControl.DoChangeZoomScale(dispScalePrint);

            return pd;
        }

        /*****************
          Event Handlers
         *****************/
        #region Event Handlers
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // Header captions are appended in a fixed order: FB/FUN caption, SFC parts, then the
            // current IST caption, each only when present.
            if (0 < m_szFbFunOrgHeader.Length)
            {
                e.szOriginalHeader.Add(m_szFbFunOrgHeader);
            }
            if (null != m_listSfcZoomOrgHeader
             && 0 < m_listSfcZoomOrgHeader.Count)
            {
                e.szOriginalHeader.AddRange(m_listSfcZoomOrgHeader);
            }

            if (0 < m_szIstOrgHeader.Length)
            {
                e.szOriginalHeader.Add(m_szIstOrgHeader);
            }
        }
        /// <summary>
        /// The flag is set before Cancel is raised, so IsCanceled is already true when subscribed
        /// grid controls react.
        /// </summary>
        protected virtual void OnCancel()
        {
            this.m_bCancel = true;
            if (null != Cancel)
            {
                Cancel();
            }
        }
        #endregion Event Handlers

        /// <summary>
        /// Monitor status callbacks are not registered for the print control; 0 is returned without
        /// using callBack.
        /// </summary>
        protected override ulong _SetMonitorStatusCallBack(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            return 0;
        }

        //ADD BEGIN (FBGPR0138)
        public override void FinalizeEditor(bool commit)
        {
            // Print option data is restored on the print grid model before the base finalization
            // runs; a model of any other type skips this step.
            LDEditorGridModelPrint gridPrint = GridModel as LDEditorGridModelPrint;
            if (null != gridPrint)
            {
                gridPrint.RestoreOptionData();
            }

            base.FinalizeEditor(commit);
        }
        //ADD END (FBGPR0138)

        private int GetBlockTopRow(int iRowNo)
        {
            // The grid row is converted to a view row by subtracting ROW_OFFSET; the walk then
            // moves backwards while the preceding block has type 2 or 4 and returns that block's
            // Top plus 1. Example: blocks A (type 1), B (type 2), C (type 4), D; starting in D it
            // steps to C, then B, stops at A and returns B's top. When no block lies at the row,
            // the input row is returned unchanged.
            int iPreviousRowNo = iRowNo - LadderEditorDefine.ROW_OFFSET;
            int iBlockTopRow = iRowNo;           
            bool bPreviousBlock = false;
            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);
            Domain.Managed.Lang.Id blockId = objViewModel.GetLadderBlockID(iPreviousRowNo);            

            if (null == blockId)
            {
                return iBlockTopRow;
            }

            Domain.Managed.Lang.Id previousblockId = blockId;
            do
            {
                bPreviousBlock = false;

                System.Tuple<Domain.Managed.Lang.Id,int> objPreviousBlockIdAndType = objViewModel.LadderModel.GetPreviousBlockIdAndType(previousblockId, GridModelCommon.BlockType.ALL);
                if (null != objPreviousBlockIdAndType)
                {
                    if (2 == objPreviousBlockIdAndType.Item2 || 4 == objPreviousBlockIdAndType.Item2)
                    {
                        previousblockId = objPreviousBlockIdAndType.Item1;
                        bPreviousBlock = true;
                    }
                }
            } while (bPreviousBlock);

            iBlockTopRow = objViewModel.GetLadderBlockRow(previousblockId).Top + 1;
            return iBlockTopRow;
        }

        private int GetBlockBottomRow(int iRowNo)
        {
            int iCurBlockRowNo = iRowNo - LadderEditorDefine.ROW_OFFSET;
            int iBlockBottomRow = iRowNo;            
            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);
            Domain.Managed.Lang.Id blockId = objViewModel.GetLadderBlockID(iCurBlockRowNo);

            if (null == blockId)
            {
                return iBlockBottomRow;
            }

            // A block of any type other than 2 or 4 stands alone, and its own Bottom plus 1 is
            // returned.
            int iBlockType = objViewModel.LadderModel.GetLadderBlockType(blockId);
            if (2 != iBlockType && 4 != iBlockType)
            {
                iBlockBottomRow = objViewModel.GetLadderBlockRow(blockId).Bottom + 1;
                return iBlockBottomRow;
            }

            // From a type 2 or 4 block the walk moves forward to each next block while the block
            // reached has type 2 or 4, so the group ends at the first following block of another
            // type. Example: D (type 2), E (type 4), F (type 1) gives F's bottom; with no next
            // block the last chain block's bottom is used.
            Domain.Managed.Lang.Id curblockId = blockId;
            bool bFoward = false;
            do
            {
                bFoward = false;

                System.Tuple<Domain.Managed.Lang.Id, int> objForwardBlockIdAndType = objViewModel.LadderModel.GetNextBlockIdAndType(curblockId, GridModelCommon.BlockType.ALL);
                if (null != objForwardBlockIdAndType)
                {
                    curblockId = objForwardBlockIdAndType.Item1;
                    if (2 == objForwardBlockIdAndType.Item2 || 4 == objForwardBlockIdAndType.Item2)
                    {
                        bFoward = true;
                    }
                }
            } while (bFoward);

            iBlockBottomRow = objViewModel.GetLadderBlockRow(curblockId).Bottom + 1;
            return iBlockBottomRow;
        }

        private int GetPageBottomRow(int iCurrentBottomRow)
        {
            // Caps a proposed page bottom row. In a partial range it is first clamped to the
            // bottom of the group holding the range end; then, with block printing, a page that
            // would split a group ends just above the group's top.
            int iPageBottomRow = iCurrentBottomRow;
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint; 
            bool bBlockPrint = printOption.BlockPrint;
            int iPrintRange = printOption.PrintRange;

            // 部分印刷の場合には、範囲確認する
            if ( printRangeParts == iPrintRange )
            {
                uint iPrintRangeEndNo = printOption.PrintRangeEndNo;
                int iEndBlockBottomRowNo = GetBlockBottomRow((int)iPrintRangeEndNo);
                // Example: the range end group ends at row 40 while the page could reach row 50,
                // so 40 is returned and block printing is not checked.
                if ( iEndBlockBottomRowNo < iCurrentBottomRow){
                    iPageBottomRow = iEndBlockBottomRowNo;
                    return iPageBottomRow;
                }
            }

            if (bBlockPrint)
            {
                int iBlockTopRow = GetBlockTopRow(iCurrentBottomRow);
                int iBlockBottomRow = GetBlockBottomRow(iCurrentBottomRow);

                // Example: page starting at row 10, proposed bottom 50, group spanning rows 45 to
                // 60 gives 44, so the next page starts at 45. A group that began on or above the
                // page's top row cannot be moved and the page keeps its bottom.
                if (iBlockTopRow != iBlockBottomRow && iBlockBottomRow >= iCurrentBottomRow && GridControl.PrintInfo.m_nPrintTopRow < iBlockTopRow)
                {
                    iPageBottomRow = iBlockTopRow - 1;
                }
            }
            
            return iPageBottomRow;
        }

        /// <summary>
        /// Moves the first page's top row down to the start of a partial range; other ranges, a
        /// start or end of 0, or a start after the end leave the row unchanged.
        /// </summary>
        private int GetPageTopRow(int iCurrentTopRow)
        {
            int iPageTopRow = iCurrentTopRow;
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            int iPrintRange = printOption.PrintRange;

            // 部分印刷以外の場合には、対象範囲外
            if ( printRangeParts != iPrintRange )
            {
                return iPageTopRow;
            }

            // 部分印刷の場合には
            uint iPrintRangeStartNo = printOption.PrintRangeStartNo;
            uint iPrintRangeEndNo = printOption.PrintRangeEndNo;

            // 範囲指定されていなければ対象範囲外
            if ( 0 >= iPrintRangeStartNo || 0 >= iPrintRangeEndNo || iPrintRangeStartNo > iPrintRangeEndNo) 
            {
                return iPageTopRow;
            }

            // 範囲開始行以下は使用しない
            if ( iCurrentTopRow < iPrintRangeStartNo )
            {
                // Example: current top 5 with a range start of 30 gives the top of the block group
                // around row 30, via GetBlockTopRow, so blocks of type 2 or 4 just before the
                // start block are included.
                iPageTopRow = (int)iPrintRangeStartNo;
                iPageTopRow = GetBlockTopRow(iPageTopRow);
            }

            return iPageTopRow;
        }

        /// <summary>
        /// True when the next page would start below the bottom of the group holding the partial
        /// range end; OnPrintPageCustom uses it to mark the current page as the last one.
        /// </summary>
        private bool OverRangeBottomRow(int iNextPageTopRow)
        {
            bool bRet = false;
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            int iPrintRange = printOption.PrintRange;

            // 部分印刷以外の場合には、対象範囲外
            if ( printRangeParts != iPrintRange )
            {
                return bRet;
            }

            // 部分印刷の場合には、範囲確認する
            uint iPrintRangeEndNo = printOption.PrintRangeEndNo;
            int iEndBlockBottomRowNo = GetBlockBottomRow((int)iPrintRangeEndNo);
            if (iNextPageTopRow > iEndBlockBottomRowNo){
                bRet = true;
            }

            return bRet;
        }


        /// <summary>
        /// Only a partial range is checked: the 1-based EditPrintRangeStartNo becomes a 0-based
        /// view row, e.g. 1 gives row 0, and the range is out of bounds when no block lies at that
        /// row.
        /// </summary>
        protected bool IsOutOfPrintRange()
        {
            bool bRet = false;
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            if ( null == printOption ){
                return bRet;
            }
            int iPrintRange = printOption.PrintRange;
            // 部分印刷以外の場合には、対象範囲外
            if ( printRangeParts != iPrintRange )
            {
                return bRet;
            }

            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);
            // 1オリジンから0オリジン
            int iCurStartBlockRowNo = (int)printOption.EditPrintRangeStartNo - 1; 
            Domain.Managed.Lang.Id startBlockId = objViewModel.GetLadderBlockID(iCurStartBlockRowNo);
            if (null == startBlockId)
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// For a partial range, a collapsed block at the start or end row is opened by running the
        /// outline open/close command at the block's top grid row.
        /// </summary>
        protected void OpenCloseRange()
        {
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            if (null == printOption)
            {
                return;
            }
            int iPrintRange = printOption.PrintRange;

            // 部分印刷以外の場合には、対象範囲外
            if (printRangeParts != iPrintRange)
            {
                return;
            }

            // 部分印刷の場合には
            // 1オリジンから0オリジン
            int iCurStartBlockRowNo = (int)printOption.EditPrintRangeStartNo - 1; 
            int iCurEndBlockRowNo = (int)printOption.EditPrintRangeEndNo - 1;

            int iEndRow = 0;
            int iStartRow = 0;
            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);
            Domain.Managed.Lang.Id startBlockId = objViewModel.GetLadderBlockID(iCurStartBlockRowNo);
            if (null != startBlockId)
            {
                iStartRow = objViewModel.GetLadderBlockRow(startBlockId).Top + 1;
                if (GridModel.IsCloseRow(iCurStartBlockRowNo + 1))
                {
                    CommandInfo commandInfo = GridControl.CreateOpenCloseOutLine(iStartRow);
                    GridControl.DoCommand(commandInfo);
                }
            }

            Domain.Managed.Lang.Id endBlockId = objViewModel.GetLadderBlockID(iCurEndBlockRowNo);
            if (null != endBlockId)
            {
                iEndRow = objViewModel.GetLadderBlockRow(endBlockId).Top + 1;
                // The end block is toggled only when its top row differs from the start's, so a
                // range whose start and end share a block does not run the command twice on the
                // same row.
                if (iEndRow != iStartRow && GridModel.IsCloseRow(iCurEndBlockRowNo + 1))
                {
                    CommandInfo commandInfo = GridControl.CreateOpenCloseOutLine(iEndRow);
                    GridControl.DoCommand(commandInfo);
                }
            }
        }

        /// <summary>
        /// The edit range numbers are passed to GetBlockBottomRow as grid rows, and ROW_OFFSET is
        /// subtracted from each returned bottom to find the block ID stored as PrintRangeStartID or
        /// PrintRangeEndID.
        /// </summary>
        protected void SetPrintRangeID()
        {
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            if (null == printOption)
            {
                return;
            }
            int iPrintRange = printOption.PrintRange;

            // 部分印刷以外の場合には、対象範囲外
            if (printRangeParts != iPrintRange)
            {
                return;
            }

            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);

            // 開始ブロックと終了ブロックのGridRowを取得する
            int iStartRow = GetBlockBottomRow((int)printOption.EditPrintRangeStartNo);
            int iEndRow = GetBlockBottomRow((int)printOption.EditPrintRangeEndNo);

            printOption.PrintRangeStartID = objViewModel.GetLadderBlockID(iStartRow - LadderEditorDefine.ROW_OFFSET);
            printOption.PrintRangeEndID = objViewModel.GetLadderBlockID(iEndRow - LadderEditorDefine.ROW_OFFSET);

            // Statement and note visibility are changed on the ladder model only when the print
            // choice differs from the original option.
            if (printOption.OriginalShowStatementOption != printOption.ShowPrintStatementOption)
            {
                objViewModel.LadderModel.SetStatementVisibleForPrint(printOption.ShowPrintStatementOption);
            }
            if (printOption.OriginalShowNoteOption != printOption.ShowPrintNoteOption)
            {
                objViewModel.LadderModel.SetNoteVisibleForPrint(printOption.ShowPrintNoteOption);
            }
        }

        /// <summary>
        /// Runs from OnBeginPrintCustom; it resolves the stored block IDs back to 1-based grid
        /// rows: the start block's Top plus 1 and the end block's Bottom plus 1.
        /// </summary>
        protected void SetPrintRangeRow()
        {
            LadderOptionPrint printOption = GridModel.PlatformAdapter.LadderOptionAccessor as LadderOptionPrint;
            if (null == printOption)
            {
                return;
            }
            int iPrintRange = printOption.PrintRange;

            // 部分印刷以外の場合には、対象範囲外
            if (printRangeParts != iPrintRange)
            {
                return;
            }

            LadderViewModel objViewModel = GridModel.GetLadderViewModel(GridControl.LDEditorGridControlID);
            int iStartRow = 0;
            int iEndRow = 0;
            // 開始ブロックと終了ブロックのGridRowが何処にあるか取得する
            if (null != printOption.PrintRangeStartID)
            {
                iStartRow = objViewModel.GetLadderBlockRow(printOption.PrintRangeStartID).Top + 1;
            }
            else
            {
                // A missing ID maps to one past the last grid row, e.g. RowCount 300 gives 301,
                // which places that end of the range beyond the grid.
                iStartRow = GridControl.RowCount + 1;
            }

            if (null != printOption.PrintRangeEndID)
            {
                iEndRow = objViewModel.GetLadderBlockRow(printOption.PrintRangeEndID).Bottom + 1;
            }
            else
            {
                iEndRow = GridControl.RowCount + 1;
            }

            // 1オリジン
            printOption.PrintRangeStartNo = (uint)iStartRow;

            printOption.PrintRangeEndNo = (uint)iEndRow;
        }

        #region GridPrintDocument class

        /// <summary>
        /// Syncfusion grid print document working on a virtual page scaled to the grid's width.
        /// Column breaks and the first row break are computed at begin; every printed page then
        /// adds the next row break, so the page count grows as printing proceeds.
        /// </summary>
        private class GridPrintDocument : Syncfusion.Windows.Forms.Grid.GridPrintDocument
        {
            private LDEditorGridControl m_grid;
            private LDEditorGridModel m_model;
            private UserControl m_parentCtrl;
            //2010/11/05 External Watch expand start
            /// <summary>印刷ドキュメント</summary>
            protected IPrintDocument m_gxw3PrintDocument;
            internal IPrintDocument GXW3PrintDocument
            {
                set { this.m_gxw3PrintDocument = value; }
            }
            //2010/11/05 External Watch expand end
            /// <summary>印刷倍率</summary>
            private double m_dblScale = 1;

            public GridPrintDocument(LDEditorGridControl grid, LDEditorGridModel model, UserControl parentCtrl)
                : base(grid)
            {
                this.m_grid = grid;
                this.m_model = model;
                this.m_parentCtrl = parentCtrl;
            }
            public GridPrintDocument(LDEditorGridControl grid, LDEditorGridModel model, UserControl parentCtrl, bool printPreview)
                : base(grid, printPreview)
            {
                this.m_grid = grid;
                this.m_model = model;
                this.m_parentCtrl = parentCtrl;
            }

            /// <summary>
            /// BeginPrint Event Procedure
            /// </summary>
            /// <param name="ev"></param>
            protected override void OnBeginPrint(PrintEventArgs ev)
            {
                // The private paperSize field is read directly, so the value stored before the
                // swap, which can be null, is what gets restored after OnBeginPrintCustom.
                System.Reflection.FieldInfo paperSize = base.DefaultPageSettings.GetType().GetField("paperSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                // 倍率設定
                this.InitializeScale();

                // 演算子マークの拡大縮小倍率を変更する
                {
                    // Operator marks are scaled by the inverse of the print scale, e.g. 0.5 for a
                    // scale of 2, to match the shrinking applied when drawing.
                    LDEditorOpitonDataPrint opt = this.m_model.Option as LDEditorOpitonDataPrint;
                    if (null != opt)
                    {
                        opt.ScaleTransform = (float)(1 / this.m_dblScale);
                    }
                }

                Rectangle bounds = base.DefaultPageSettings.Bounds;

                Margins margins = base.DefaultPageSettings.Margins;

                PaperSize bkpapersize = null;
                bkpapersize = paperSize.GetValue(base.DefaultPageSettings) as PaperSize;

                // Paper and margins are temporarily replaced by scaled copies, e.g. scale 2 turns
                // an 850 by 1100 page into 1700 by 2200; CreateVirtualPaperSize changes and
                // returns the PaperSize object it receives.
                PaperSize ddd = this.CreateVirtualPaperSize(base.DefaultPageSettings.PaperSize, this.m_dblScale);
                base.DefaultPageSettings.PaperSize = ddd;
                Margins mmm = this.CreateVirtualMargins(margins, this.m_dblScale);
                base.DefaultPageSettings.Margins = mmm;
                // The parent control is resized to the virtual page height and the full grid width
                // so the grid's view layout covers a whole page while breaks are computed.
                this.ChangeControlSize(ddd);

                this.m_grid.Properties.CenterHorizontal = false;
                this.m_grid.Properties.CenterVertical = false;

                this.OnBeginPrintCustom(ev);

                base.DefaultPageSettings.PaperSize = bkpapersize;
                base.DefaultPageSettings.Margins = margins;
            }

            /// <summary>
            /// Reproduces the base class's page setup through reflection on its private page
            /// counter and page-range fields, but with row breaks driven by the parent control's
            /// range and block rules.
            /// </summary>
            protected void OnBeginPrintCustom(PrintEventArgs ev)
            {
                Type gridPrintDocumentType = typeof(Syncfusion.Windows.Forms.Grid.GridPrintDocument);
                System.Reflection.FieldInfo         m_nCurPage  = gridPrintDocumentType.GetField("m_nCurPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Reflection.FieldInfo         fromPage    = gridPrintDocumentType.GetField("fromPage"  , System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Reflection.FieldInfo         toPage      = gridPrintDocumentType.GetField("toPage"    , System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                // The Syncfusion HelperPageSettings, when set, replace the document's default page
                // settings before any bounds are measured.
                if ( null != GridPrintDocument.HelperPageSettings )
                {
                    base.DefaultPageSettings = GridPrintDocument.HelperPageSettings;
                }
                m_nCurPage.SetValue(this, 0);

                GridProperties gp = this.m_grid.Model.Properties;

                this.m_grid.Model.PushPrintFloatingCells();

                // reset coordinates
                // print information about every page
                this.m_grid.PrintInfo.m_awPageFirstRow = new ArrayList();
                // Each list holds the first row or column of every page plus one entry past the
                // last, so a list of n entries describes n - 1 pages.
                this.m_grid.PrintInfo.m_awPageFirstCol = new ArrayList();

                int iTopRowIndex = this.m_grid.TopRowIndex;
                int iLeftColIndex = this.m_grid.LeftColIndex;
                int iPrintTopRow = iTopRowIndex;
                int iPrintLeftCol = iLeftColIndex;

                this.m_grid.PrintInfo.m_bPrintPaintMsg = false;

                // PrintingMode stays on while layouts are measured; the finally block switches it
                // off even if a step throws.
                this.m_grid.PrintingMode = true;

                try
                {
                    Rectangle gridPrintBounds = base.DefaultPageSettings.Bounds;

                    if ( !base.CustomBounds.IsEmpty )
                    {
                        gridPrintBounds = base.CustomBounds;
                    }

                    // The printable area is the page, or CustomBounds when set, minus the virtual
                    // margins, e.g. 1700 wide with 50 and 50 margins leaves 1600.
                    gridPrintBounds.Width -= base.DefaultPageSettings.Margins.Left + base.DefaultPageSettings.Margins.Right;
                    gridPrintBounds.Height -= base.DefaultPageSettings.Margins.Top + base.DefaultPageSettings.Margins.Bottom;

                    this.m_grid.PrintBounds = gridPrintBounds;

                    Rectangle gridBounds = this.m_grid.GridBounds;

                    GridRangeInfoList selectedRanges = this.m_grid.Model.SelectedRanges;
                    GridRangeInfo activeRange = selectedRanges.ActiveRange;
                    // A selection is treated as a range only when it covers more than one row or
                    // column.
                    bool bActiveRange = activeRange.Width > 1 || activeRange.Height > 1;

                    bool bPrintSelection = this.PrinterSettings.PrintRange == PrintRange.Selection;
                    bool bPrintSomePages = this.PrinterSettings.PrintRange == PrintRange.SomePages;

                    // Without a page range the document prints from page 1 up to int.MaxValue, so
                    // the computed page count is the only limit.
                    fromPage.SetValue(this, bPrintSomePages ? this.PrinterSettings.FromPage : 1);
                    toPage.SetValue(this, bPrintSomePages ? this.PrinterSettings.ToPage : int.MaxValue);

                    // A print-selection request with a single cell selected prints just the
                    // visible area as one page.
                    bool bPrintOnePage = bPrintSelection && !bActiveRange;
                    bool bPrintSelectedRange = bPrintSelection && bActiveRange;

                    if (bPrintOnePage)
                    {
                        // set PrintTopRow and PrintLeftCol which
                        // are set to TopRowIndex and LeftColIndex 
                        // before print-processing
                        this.m_grid.PrintInfo.m_nPrintTopRow = iPrintTopRow;
                        this.m_grid.PrintInfo.m_nPrintLeftCol = iPrintLeftCol;

                        this.m_grid.PrintInfo.m_awPageFirstCol.Add(this.m_grid.PrintInfo.m_nPrintLeftCol);
                        this.m_grid.PrintInfo.m_awPageFirstRow.Add(this.m_grid.PrintInfo.m_nPrintTopRow);

                        this.m_grid.ViewLayout.Reset();

                        // insert last coordinates again
                        // to print the last page
                        int iLastVisibleCol = this.m_grid.ViewLayout.LastVisibleCol;
                        int iLastVisibleRow = this.m_grid.ViewLayout.LastVisibleRow;

                        // A fully visible last row or column means the next boundary is one past
                        // it, so the page list ends just after the visible area.
                        if (!this.m_grid.ViewLayout.HasPartialVisibleCols)
                        {
                            iLastVisibleCol++;
                        }

                        if (!this.m_grid.ViewLayout.HasPartialVisibleRows)
                        {
                            iLastVisibleRow++;
                        }

                        this.m_grid.PrintInfo.m_awPageFirstCol.Add(iLastVisibleCol);
                        this.m_grid.PrintInfo.m_awPageFirstRow.Add(iLastVisibleRow);

                        this.PrinterSettings.ToPage = 1;
                        this.PrinterSettings.MaximumPage = 1;
                    }
                    else
                    {
                        GridRangeInfo rangeActive;

                        if (bPrintSelectedRange)
                        {
                            rangeActive = selectedRanges.ActiveRange;
                        }
                        else
                        {
                            rangeActive = GridRangeInfo.Table();
                        }

                        // Blocks are loaded from the print start row and RowCount is set to the
                        // model's total, so the range expanded below covers all loaded rows.
                        this.m_grid.Model.RowCount = this.GetTotalRowCount(Math.Max(this.m_grid.InternalGetFrozenRows() + 1, rangeActive.Top));

                        // The range is narrowed to exclude frozen rows and columns, since those
                        // are repeated on each page.
                        rangeActive = rangeActive.ExpandRange(this.m_grid.InternalGetFrozenRows() + 1, this.m_grid.InternalGetFrozenCols() + 1, this.m_grid.Model.RowCount, this.m_grid.Model.ColCount);

                        // set PrintTopRow and PrintLeftCol coordinates
                        // from TopRowIndex and LeftColIndex
                        // before print-processing
                        this.m_grid.PrintInfo.m_nPrintTopRow = Math.Max(this.m_grid.InternalGetFrozenRows() + 1, rangeActive.Top);
                        this.m_grid.PrintInfo.m_nPrintLeftCol = Math.Max(this.m_grid.InternalGetFrozenCols() + 1, rangeActive.Left);
                        this.m_grid.PrintInfo.m_awPageFirstCol.Add(this.m_grid.PrintInfo.m_nPrintLeftCol);

                        this.m_grid.PrintInfo.m_nCurrentPageColIndex = 0;
                        this.m_grid.PrintInfo.m_nCurrentPageRowIndex = 0;

                        this.m_grid.ViewLayout.Reset();

                        int iLastVisibleCol;
                        int iSize = 0;
                        bool bDone = false;

                        // Each pass lays out from the current first column: a partially visible
                        // last column starts the next page, unless it is the page's first column,
                        // which is skipped past so the loop always advances. Example: columns 1 to
                        // 8 fit and 9 is cut, so the next page starts at 9.
                        while (!bDone)
                        {
                            iLastVisibleCol = this.m_grid.ViewLayout.LastVisibleCol;
                            bDone = !this.m_grid.ViewLayout.HasPartialVisibleCols;

                            if (bDone || (iLastVisibleCol == this.m_grid.PrintInfo.m_nPrintLeftCol))
                            {
                                iLastVisibleCol++;
                            }

                            if (iLastVisibleCol > rangeActive.Right)
                            {
                                iLastVisibleCol = rangeActive.Right + 1;
                                bDone = true;
                            }

                            iSize++; // PrintIndex
                            // Entries left from an earlier layout pass are overwritten in place;
                            // new boundaries are appended.
                            if (iSize < this.m_grid.PrintInfo.m_awPageFirstCol.Count)
                            {
                                this.m_grid.PrintInfo.m_awPageFirstCol[iSize] = iLastVisibleCol;
                            }
                            else
                            {
                                this.m_grid.PrintInfo.m_awPageFirstCol.Add(iLastVisibleCol);
                            }

                            this.m_grid.PrintInfo.m_nPrintLeftCol = iLastVisibleCol;

                            this.m_grid.ViewLayout.Reset();
                        }

                        // Top row and left column are reset to the range start before the row
                        // pass, since the column loop moved the left column.
                        this.m_grid.PrintInfo.m_nPrintTopRow = Math.Max(this.m_grid.InternalGetFrozenRows() + 1, rangeActive.Top);
                        this.m_grid.PrintInfo.m_nPrintLeftCol = Math.Max(this.m_grid.InternalGetFrozenCols() + 1, rangeActive.Left);
                        this.m_grid.PrintInfo.m_awPageFirstRow.Add(this.m_grid.PrintInfo.m_nPrintTopRow);

                        this.m_grid.ViewLayout.Reset();

                        // 印刷範囲対応
                        LDEditorControlPrint prtCtr = this.m_parentCtrl as LDEditorControlPrint;
                        // Range rows are resolved from the stored block IDs first, so
                        // GetPageTopRow can move the first page to the start of a partial range.
                        prtCtr.SetPrintRangeRow();
                        int i = prtCtr.GetPageTopRow(this.m_grid.PrintInfo.m_nPrintTopRow);
                        this.m_grid.PrintInfo.m_awPageFirstRow[0] = i;
                        this.m_grid.PrintInfo.m_nPrintTopRow = i;
                        // Row
                        iSize = 0;
                        bDone = false;
                        // Row breaks follow the column rule, plus a fallback to the range top when
                        // the layout reports row 0 and a GetPageBottomRow adjustment; bDone is
                        // forced true at the end, so only the first row break is found here and
                        // OnPrintPageCustom adds the rest.
                        while (!bDone)
                        {
                            iLastVisibleCol = this.m_grid.ViewLayout.LastVisibleRow;
                            if (iLastVisibleCol == 0)
                            {
                                iLastVisibleCol = rangeActive.Top;
                            }
                            bDone = !this.m_grid.ViewLayout.HasPartialVisibleRows;

                            if (bDone
                                || (iLastVisibleCol == this.m_grid.PrintInfo.m_nPrintTopRow) )
                            {
                                iLastVisibleCol++;
                            }

                            if (iLastVisibleCol > rangeActive.Bottom)
                            {
                                iLastVisibleCol = rangeActive.Bottom + 1;
                                bDone = true;
                            }
                            // 印刷範囲対応
                            iLastVisibleCol = prtCtr.GetPageBottomRow(iLastVisibleCol - 1) + 1;

                            iSize++; // PrintIndex
                            if (iSize < this.m_grid.PrintInfo.m_awPageFirstRow.Count)
                            {
                                this.m_grid.PrintInfo.m_awPageFirstRow[iSize] = iLastVisibleCol;
                            }
                            else
                            {
                                this.m_grid.PrintInfo.m_awPageFirstRow.Add(iLastVisibleCol);
                            }

                            this.m_grid.PrintInfo.m_nPrintTopRow = iLastVisibleCol;

                            this.m_grid.ViewLayout.Reset();
                            bDone = true;
                        }

                        // Pages known so far are row pages times column pages, e.g. row list [1,
                        // 45] and column list [1, 9, 21] give 1 x 2 = 2.
                        this.PrinterSettings.ToPage = (this.m_grid.PrintInfo.m_awPageFirstRow.Count - 1) * (this.m_grid.PrintInfo.m_awPageFirstCol.Count - 1);
                        this.PrinterSettings.MaximumPage = this.PrinterSettings.ToPage;

                        // In preview, the current page index comes from the row and column
                        // indices, both zero here, so either PageOrder gives page 1; otherwise it
                        // starts one before FromPage, e.g. 0 when all pages are printed.
                        if (base.IsPrintPreview || this.PrintController is PreviewPrintController) // can't use it in definition of GridPrintDocument ctor! must be used here...
                        {
                            if (gp.PageOrder == 0)
                            {
                                int next = this.m_grid.PrintInfo.m_nCurrentPageRowIndex * (this.m_grid.PrintInfo.m_awPageFirstCol.Count - 1) + this.m_grid.PrintInfo.m_nCurrentPageColIndex + 1;
                                m_nCurPage.SetValue(this, next);
                            }
                            else
                            {
                                int next = this.m_grid.PrintInfo.m_nCurrentPageColIndex * (this.m_grid.PrintInfo.m_awPageFirstRow.Count - 1) + this.m_grid.PrintInfo.m_nCurrentPageRowIndex + 1;
                                m_nCurPage.SetValue(this, next);
                            }
                        }
                        else
                        {
                            int next = (int)fromPage.GetValue(this) - 1;
                            m_nCurPage.SetValue(this, next);
                        }
                    }

                    this.m_grid.PrintingMode = false;
                }
                finally
                {
                    this.m_grid.PrintingMode = false;
                }
            }

            /// <summary>
            /// The private marginBounds field of PrintPageEventArgs is replaced via reflection, so
            /// the base drawing sees the virtual printable rectangle; it is restored along with
            /// paper and margins after the page.
            /// </summary>
            protected override void OnPrintPage(PrintPageEventArgs ev)
            {
                System.Reflection.FieldInfo operationsPageSettingsField = ev.PageSettings.GetType().GetField("paperSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                System.Reflection.FieldInfo fMarginBounds = ev.GetType().GetField("marginBounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                Rectangle bounds = ev.PageSettings.Bounds;            
                Margins margins = ev.PageSettings.Margins;
                Rectangle marginBounds = ev.MarginBounds;


                PaperSize bkpapersize = null;
                bkpapersize = operationsPageSettingsField.GetValue(ev.PageSettings) as PaperSize;

                PaperSize ddd = this.CreateVirtualPaperSize(ev.PageSettings.PaperSize, this.m_dblScale);
                ev.PageSettings.PaperSize = ddd;
                Margins mmm = this.CreateVirtualMargins(margins, this.m_dblScale);
                ev.PageSettings.Margins = mmm;

                Rectangle rcNew = new Rectangle(
                        ev.PageSettings.Margins.Left,
                        ev.PageSettings.Margins.Top,
                        ev.PageSettings.Bounds.Width - (ev.PageSettings.Margins.Left + ev.PageSettings.Margins.Right),
                        ev.PageSettings.Bounds.Height - (ev.PageSettings.Margins.Top + ev.PageSettings.Margins.Bottom));

                fMarginBounds.SetValue(ev, rcNew);

                // Drawing is shrunk by the inverse scale, e.g. 0.5 for scale 2, so the virtual
                // page fits the real paper; the transform is undone after the page is drawn.
                ev.Graphics.ScaleTransform((float)(1 / this.m_dblScale), (float)(1 / this.m_dblScale));

                this.OnPrintPageCustom(ev);
                // Cancel is read from the parent control after each page, so a request made during
                // printing stops before the next page.
                ev.Cancel = ((LDEditorControlPrint)this.m_parentCtrl).IsCanceled;

                ev.Graphics.ScaleTransform((float)this.m_dblScale, (float)this.m_dblScale);

                ev.PageSettings.PaperSize = bkpapersize;
                ev.PageSettings.Margins = margins;
                fMarginBounds.SetValue(ev, marginBounds);
            }

            /// <summary>
            /// Prints one row band: the second-to-last entry of m_awPageFirstRow is this page's top
            /// and the last entry is the next page's top; when more pages follow, one more boundary
            /// is appended.
            /// </summary>
            protected void OnPrintPageCustom(PrintPageEventArgs ev)
            {
                bool bIsLast = true;
                try
                {
                    GridRangeInfo range = GridRangeInfo.Table();
                    range = range.ExpandRange(this.m_grid.InternalGetFrozenRows() + 1, this.m_grid.InternalGetFrozenCols() + 1, this.m_grid.Model.RowCount, this.m_grid.Model.ColCount);

                    this.m_grid.PrintingMode = true;

                    this.m_grid.PrintInfo.m_nPrintTopRow = (int)this.m_grid.PrintInfo.m_awPageFirstRow[this.m_grid.PrintInfo.m_awPageFirstRow.Count - 2];

                    int iTopRowCurPage = (int)this.m_grid.PrintInfo.m_awPageFirstRow[this.m_grid.PrintInfo.m_awPageFirstRow.Count - 1];

                    // The page is last when no rows are cut, when the next top lies below the
                    // table, or in a partial range when the next top passes the end group.
                    bIsLast = !this.m_grid.ViewLayout.HasPartialVisibleRows;
                    if (iTopRowCurPage > range.Bottom)
                    {
                        bIsLast = true;
                    }

                    // 印刷範囲対応
                    // 途中で切れるかどうか
                    if (!bIsLast)
                    {
                        LDEditorControlPrint prtCrl = this.m_parentCtrl as LDEditorControlPrint;
                        bIsLast = prtCrl.OverRangeBottomRow(iTopRowCurPage);
                    }

                }
                finally
                {
                    this.m_grid.PrintingMode = false;
                }

                base.OnPrintPage(ev);
                // PrintBounds is set to this page's margin size, which GetGridControlHeight
                // doubles once it is positive.
                this.m_grid.PrintBounds = new Rectangle(0, 0, ev.MarginBounds.Width, ev.MarginBounds.Height);

                if (!bIsLast)
                {
                    try
                    {
                        this.m_grid.PrintingMode = true;

                        ev.HasMorePages = true;
                        this.m_grid.PrintInfo.m_nPrintTopRow = (int)this.m_grid.PrintInfo.m_awPageFirstRow[this.m_grid.PrintInfo.m_awPageFirstRow.Count - 1];

                        // Blocks are loaded again from the next page's top so RowCount covers the
                        // rows that follow before the next break is measured.
                        this.m_grid.Model.RowCount = this.GetTotalRowCount(this.m_grid.PrintInfo.m_nPrintTopRow);

                        GridRangeInfo range = GridRangeInfo.Table();
                        range = range.ExpandRange(this.m_grid.InternalGetFrozenRows() + 1, this.m_grid.InternalGetFrozenCols() + 1, this.m_grid.Model.RowCount, this.m_grid.Model.ColCount);

                        int iLastVisibleRow = this.m_grid.ViewLayout.LastVisibleRow;
                        if (iLastVisibleRow == 0)
                        {
                            iLastVisibleRow = this.m_grid.PrintInfo.m_nPrintTopRow;
                        }

                        // As at begin, a cut row starts the next page unless it is the page's
                        // first row, which is skipped past so printing always advances.
                        if (!this.m_grid.ViewLayout.HasPartialVisibleRows || iLastVisibleRow == this.m_grid.PrintInfo.m_nPrintTopRow)
                        {
                            iLastVisibleRow++;
                        }

                        if (iLastVisibleRow > range.Bottom)
                        {
                            iLastVisibleRow = range.Bottom + 1;
                        }

                        // 印刷範囲対応
                        iLastVisibleRow = ((LDEditorControlPrint)this.m_parentCtrl).GetPageBottomRow(iLastVisibleRow - 1) + 1;

                        this.m_grid.PrintInfo.m_awPageFirstRow.Add(iLastVisibleRow);

                        this.PrinterSettings.ToPage = (this.m_grid.PrintInfo.m_awPageFirstRow.Count - 1) * (this.m_grid.PrintInfo.m_awPageFirstCol.Count - 1);
                        this.PrinterSettings.MaximumPage = this.PrinterSettings.ToPage;
                    }
                    finally
                    {
                        this.m_grid.PrintingMode = false;
                    }
                }
            }

            /// <summary>
            /// Example: grid width 1600 with an 850 page and margins of 25 each gives 1600 / 800 =
            /// 2.0; a printable width of 0 gives an infinite scale rather than an exception.
            /// </summary>
            protected internal void InitializeScale()
            {
                int iWidth = this.GetViewGridWidth();

                int iDefaultPaperWidth = this.DefaultPageSettings.Bounds.Width;
                iDefaultPaperWidth -= this.DefaultPageSettings.Margins.Left;
                iDefaultPaperWidth -= this.DefaultPageSettings.Margins.Right;

                this.m_dblScale = (double)iWidth / (double)iDefaultPaperWidth;
            }

            /// <summary>
            /// Each side is multiplied and truncated into a new Margins, e.g. 25 at scale 1.5 gives
            /// 37; the margins passed in are left unchanged.
            /// </summary>
            protected internal Margins CreateVirtualMargins(Margins targetMargins, double dblScale)
            {
                Margins newMargins = new Margins();

                newMargins.Bottom = (int)(targetMargins.Bottom * dblScale);
                newMargins.Left = (int)(targetMargins.Left * dblScale);
                newMargins.Right = (int)(targetMargins.Right * dblScale);
                newMargins.Top = (int)(targetMargins.Top * dblScale);

                return newMargins;
            }

            /// <summary>
            /// PaperSize's Width and Height setters accept values only when Kind is Custom, so the
            /// private kind field is set first; the object passed in is changed and returned, e.g.
            /// width 850 at scale 2 becomes 1700.
            /// </summary>
            protected internal PaperSize CreateVirtualPaperSize(PaperSize targetPaperSize, double dblScale)
            {
                PaperSize newPaperSize = targetPaperSize;
                System.Reflection.FieldInfo paperSize = typeof(System.Drawing.Printing.PaperSize).GetField("kind", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                paperSize.SetValue(newPaperSize, PaperKind.Custom);
                newPaperSize.Height = (int)(newPaperSize.Height * dblScale);
                newPaperSize.Width = (int)(newPaperSize.Width * dblScale);
                return newPaperSize;
            }

            /// <summary>
            /// Total of all column widths, including the 2 added per visible column in
            /// GetPrintDocument; InitializeScale divides it by the printable paper width.
            /// </summary>
            protected internal int GetViewGridWidth()
            {
                return this.m_grid.ColWidths.GetTotal(0, this.m_grid.ColCount);
            }
            
            /// <summary>
            /// The parent's extra size around the grid, never negative and widened by scroll bar
            /// sizes, is added to the virtual paper height and the grid's total column width; e.g.
            /// a parent 20 taller than the grid keeps that 20 plus the scroll bar height.
            /// </summary>
            private void ChangeControlSize(PaperSize paperSize)
            {
                Size diff;
                diff = new Size();

                diff.Height = this.m_parentCtrl.Height - this.m_grid.Height;
                if (0 > diff.Height)
                {
                    diff.Height = 0;
                }

                diff.Width = this.m_parentCtrl.Width - this.m_grid.Width;
                if (0 > diff.Width)
                {
                    diff.Width = 0;
                }

                diff.Height += SystemInformation.HorizontalScrollBarHeight;
                diff.Width += SystemInformation.VerticalScrollBarWidth;

                this.m_parentCtrl.Height = diff.Height + paperSize.Height;
                this.m_parentCtrl.Width = diff.Width + this.m_grid.ColWidths.GetTotal(0, this.m_grid.ColCount);
            }

            /// <summary>
            /// Sets the grid's top row, asks the parent control for load information and loads
            /// blocks downward from that row minus ROW_OFFSET; the model's resulting total row
            /// count becomes the grid's RowCount.
            /// </summary>
            private int GetTotalRowCount(int iPrintTopRow)
            {
                LadderViewModel objViewModel = this.m_model.GetLadderViewModel(this.m_grid.LDEditorGridControlID);

                this.m_grid.TopRowIndex = iPrintTopRow;

                LDEditorControlPrint prtCtrl = this.m_parentCtrl as LDEditorControlPrint;

                LDLoadBlockManager.GridInfo gridInfo = prtCtrl.CreateLoadGridInfo(this.m_grid);

                objViewModel.LoadLadderBlock(gridInfo.TopRowIndex - LadderEditorDefine.ROW_OFFSET, gridInfo.RowCount, GridModelCommon.Direction.DOWN, false, false);

                int iTotalRowCount = objViewModel.GetTotalRowCount();

                return iTotalRowCount;
            }
        }

        #endregion GridPrintDocument class
    }
}
