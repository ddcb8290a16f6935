/*
 * Builds one PrintDocument that prints, in array order, the editor pages of each parameter group
 * whose ID has displayable items, as a single job. The outer document does not draw anything
 * itself: its BeginPrint, PrintPage, EndPrint and QueryPageSettings handlers forward each event to
 * an inner document from the editor control, by invoking PrintDocument's protected On* methods
 * through reflection. When an inner document has no more pages, PrintPage asks the control for the
 * next detail document of the same group, or moves the shared group enumerator on to the next
 * group and loads its editor. Header text is kept in fields that paging updates and
 * OnRequestOriginalHeader reads. If CheckIOAssignment_Info has cleared m_bEnablePrintData, a skip
 * message is posted and no document is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Printing;
using System.Reflection;

using Mileria.GXW3.Controller.Print.Managed;

using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// Editor variant that chains the editor control's per-group print documents into one job and
    /// supplies header text for them.
    /// </summary>
    public class SynchroEditorPrint : SynchroEditor
    {
        /// <summary>
        /// Category label of the group now printing; OnRequestOriginalHeader returns it as the
        /// first header line.
        /// </summary>
        private string strOriginalHeadder;
        /// <summary>
        /// Sub-item names and radio button options taken from the pattern info when a further
        /// document of the same group starts. They are cleared when an inner document finishes, so
        /// they apply only to that document.
        /// </summary>
        private List<string> szSubItemNameList = new List<string>();
        private List<string> szOptionList = new List<string>();
        /// <summary>
        /// Index of the next detail document within the current group, passed by ref to
        /// PrintDocument(false, ...). It is reset to 0 for each new group.
        /// </summary>
        private int m_iDetailItemIndex;
        /// <summary>Print object interface provided by the print control layer</summary>
        protected IPrintDocument m_gxw3PrintDocument;

        public SynchroEditorPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {
        }

        /// <summary>Get the object for the printer</summary>
        /// <param name="gxw3PrintDocument">Print object interface provided by the print control layer</param>
        /// <returns>Print object</returns>
        public PrintDocument GetPrintDocument(Controller.Print.Managed.IPrintDocument gxw3PrintDocument)
        {
            // Reset so the first detail request after the first group's opening document starts at
            // index 0.
            m_iDetailItemIndex = 0;
            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();
            m_gxw3PrintDocument = gxw3PrintDocument;

            if (m_gxw3PrintDocument != null)
            {
                // The header handler stays subscribed for the whole job and is removed in the
                // EndPrint handler.
                m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            // Get event methods
            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;
            ushort wGroupID = 0;

            Type ty = typeof(PrintDocument);

            // These On* methods are protected, so reflection is the only way to raise them on
            // another instance. Invoking them on pdActive runs the inner document's own handlers
            // as if it were being printed directly.
            miOnBeginPrint = ty.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null,
                new Type[] { typeof(PrintEventArgs) }, null);

            miOnEndPrint = ty.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null,
                new Type[] { typeof(PrintEventArgs) }, null);

            miOnPrintPage = ty.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null,
                new Type[] { typeof(PrintPageEventArgs) }, null);

            miOnQueryPageSettings = ty.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null,
                new Type[] { typeof(QueryPageSettingsEventArgs) }, null);

            // The last value returned by miOnPrintPage
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();

            // Variables that will be used in the lambda
            IEnumerator enumerator = null;
            // Inner document that events are forwarded to; while it is null, every handler
            // forwards nothing.
            PrintDocument pdActive = null;
            

            PrintDocument pdDoc = new PrintDocument();

            // The enumerator is created once and captured by the PrintPage handler, so scanning
            // resumes later from the group reached here.
            IEnumerable stParamGroupArray = m_stGroupArray;

            enumerator = stParamGroupArray.GetEnumerator();
            ushort wCategoryID = 0;
            bool bExistDispItem = false;
            while (enumerator.MoveNext())
            {
                ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                
                // Runs of groups with the same ID are tested once. Because wCategoryID starts at
                // 0, the test runs only when an ID differs from both 0 and the previous ID.
                if (wCategoryID != stParamGroup.wGroupID)
                {
                    wCategoryID = stParamGroup.wGroupID;

                    if (IsExistDispItem(wCategoryID))
                    {
                        bExistDispItem = true;
                        // Breaking leaves the enumerator on the chosen group, which is read again
                        // just below and later in PrintPage.
                        break;
                    }
                }
            }

            // If no group qualifies, pdActive stays null and the returned document forwards
            // nothing.
            if (bExistDispItem)
            {
                ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                wGroupID = stParamGroup.wGroupID;

                try
                {
                    // Load the editor page that should be printed 
                    DisplayParameterData(wGroupID);
                }
                catch
                {
                    // On failure the outer document is disposed before the exception propagates,
                    // so the caller gets no document.
                    pdDoc.Dispose();
                    pdDoc = null;
                    throw; // Re-throw
                }

                strOriginalHeadder = stParamGroup.strCategoryLabel;

                // Before starting to print
                IBaseEditorControl ctrl = (IBaseEditorControl)(object)m_BaseEditorCtrl;
                // The opening request passes true with a local index of 0, which leaves
                // m_iDetailItemIndex at 0 for the follow-up requests made with false.
                int iDetailItemIndex = 0;
                stDispPatternInfo.bGetSubPrintDocument = false;
                pdActive = ctrl.PrintDocument(true, ref iDetailItemIndex, ref stDispPatternInfo);
            }
            
            // During printing
            pdDoc.BeginPrint += ((sender, e) =>
            {
                if (m_bEnablePrintData)
                {
                    if (pdActive != null)
                    {
                        miOnBeginPrint.Invoke(pdActive, new object[] { e });
                    }
                    // The outer BeginPrint args are kept and reused for every later inner
                    // BeginPrint and EndPrint call. This is how a Cancel set by any inner document
                    // is read back and applied to the outer page events.
                    eLastPrintEventArgs = e;
                }
                else
                {
                    // With printing disabled, the job is cancelled, the skip reason is passed to
                    // the print layer, and the inner document is released.
                    SkipPrintMessageInfo skipPrintMessageInfo = null;
                    skipPrintMessageInfo = new SkipPrintMessageInfo();
                    skipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.EVENT_TYPE_PRINT_SKIPINFO__IO_NOTASSIGN;
                    gxw3PrintDocument.SkipPrintMessageInfo = skipPrintMessageInfo;
                    e.Cancel = true;
                    eLastPrintEventArgs = e;
                    if (pdActive != null)
                    {
                        pdActive.Dispose();
                    }
                    pdActive = null;
                }
            });
            
            pdDoc.EndPrint += ((sender, e) =>
            {
                if (pdActive != null)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                }
                
                // Ending
                if (m_gxw3PrintDocument != null)
                {
                    // Unsubscribed here so a later GetPrintDocument call does not leave a second
                    // handler on the same print object.
                    m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
                }
            }); 


            pdDoc.PrintPage += ((sender, e) =>
        {
            // The header's options and sub-item names are cleared only when an inner document
            // ends, so they stay in the header for every page of that document.
            stDispPatternInfo.szOptionList.Clear();
            stDispPatternInfo.szSubItemNameList.Clear();

            if (pdActive != null)
            {
                miOnPrintPage.Invoke(pdActive, new object[] { e });

                // Copy the inner page's cancel state into the shared args so the next inner
                // BeginPrint or EndPrint call sees it.
                eLastPrintEventArgs.Cancel = e.Cancel;

                // The inner document has printed its last page without cancelling, so it is ended
                // and the next document is looked up.
                if (e.Cancel == false && e.HasMorePages == false)
                {
                    szSubItemNameList.Clear();
                    szOptionList.Clear();

                    // End of the page
                    miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    
                    // A cancel raised by the inner EndPrint also cancels the outer page.
                    e.Cancel = eLastPrintEventArgs.Cancel;
                    // From here until a new document is found, e.HasMorePages is still false. If
                    // nothing further is found, the outer job ends after this page.
                    pdActive = null;

                    if (eLastPrintEventArgs.Cancel == false)
                    {
                        // The enumerator has not moved since this group was chosen, so Current is
                        // still the group being printed.
                        ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                        
                        // Confirm if the editor to be printed in the subsequent pages is for displaying information 
                        if (wGroupID == stParamGroup.wGroupID)
                        {
                            IBaseEditorControl ctrl = (IBaseEditorControl)(object)m_BaseEditorCtrl;
                            stDispPatternInfo.wGroupID = stParamGroup.wGroupID;
                            // Ask the control for the next detail document of the same group,
                            // using the member index, which it may update by ref.
                            pdActive = ctrl.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);
                            // When the control reports no sub document, the next request moves to
                            // the following detail item and the pattern counters restart. For
                            // example, index 2 becomes 3, with pattern 0 of 1.
                            if (stDispPatternInfo.bGetSubPrintDocument == false)
                            {
                                m_iDetailItemIndex = m_iDetailItemIndex + 1;
                                stDispPatternInfo.iCurrentDispIndex = 0;
                                stDispPatternInfo.iDispPatternCount = 1;
                            }


                            if (pdActive != null)
                            {
                                strOriginalHeadder = stParamGroup.strCategoryLabel;
                                // Also, append the subtitle of the group
                                if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                {
                                    foreach (string szElement in stDispPatternInfo.szSubItemNameList)
                                    {
                                        szSubItemNameList.Add(szElement);
                                    }
                                }
                                // For radio buttons 
                                if (0 < stDispPatternInfo.szOptionList.Count)
                                {
                                    foreach (string szElement in stDispPatternInfo.szOptionList)
                                    {
                                        szOptionList.Add(szElement);
                                    }
                                }
                                // Another page is requested and the new inner document begins with
                                // the shared args, so its first page prints in the next PrintPage
                                // call.
                                e.HasMorePages = true;
                                miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });

                                e.Cancel = eLastPrintEventArgs.Cancel;
                                // Continue printing the remainder of the current group
                                return;
                            }
                            else
                            {
                                // No document and no remainder means this group is finished. If
                                // bRemainder is true, neither branch runs, HasMorePages stays
                                // false and the job ends.
                                if (stDispPatternInfo.bRemainder == false)
                                {
                                    // wGroupIDRemSkip holds the last ID tested, so each run of
                                    // equal IDs after the current group is checked only once.
                                    ushort wGroupIDRemSkip = wGroupID;
                                    bool bExistDispItemNext = false;
                                    // Proceed to the next group
                                    while (enumerator.MoveNext())
                                    {
                                        stParamGroup = (ST_PARAMETER_GROUP)enumerator.Current;

                                        if (wGroupID != stParamGroup.wGroupID &&
                                            wGroupIDRemSkip != stParamGroup.wGroupID)
                                        {
                                            wGroupIDRemSkip = stParamGroup.wGroupID;

                                            if (IsExistDispItem(wGroupIDRemSkip))
                                            {
                                                // The next group starts with a fresh opening
                                                // document, so the sub-document flag is reset before
                                                // the request below.
                                                stDispPatternInfo.bGetSubPrintDocument = false;
                                                bExistDispItemNext = true;
                                                stDispPatternInfo.wGroupID = stParamGroup.wGroupID;
                                                // HasMorePages is set as soon as a group is found,
                                                // even before its document is requested.
                                                e.HasMorePages = true;
                                                wGroupID = stParamGroup.wGroupID;
                                                strOriginalHeadder = stParamGroup.strCategoryLabel;
                                                break;
                                            }
                                        }
                                    }

                                    if (bExistDispItemNext == true)
                                    {
                                        // Load the editor used for the next group into memory, in order to print 
                                        DisplayParameterData(wGroupID);
                                        // The detail index restarts for the new group, and the
                                        // opening request again uses true with a local index.
                                        m_iDetailItemIndex = 0;
                                        ctrl = (IBaseEditorControl)(object)m_BaseEditorCtrl;
                                        int iDetailItemIndexRet = 0;
                                        pdActive = ctrl.PrintDocument(true, ref iDetailItemIndexRet, ref stDispPatternInfo);

                                        if (pdActive != null)
                                        {
                                            // Begin the new group's document with the shared args
                                            // and carry its cancel state to the outer page.
                                            miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                            e.Cancel = eLastPrintEventArgs.Cancel;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

        });

            // Page settings for each outer page come from whichever inner document is active at
            // that point.
            pdDoc.QueryPageSettings += ((sender, e) =>
            {
                if (pdActive != null)
                {
                   miOnQueryPageSettings.Invoke(pdActive, new object[] { e });   
                }
            }); 
            
            // Printing disabled by CheckIOAssignment_Info: the skip reason is passed to the print
            // layer, both documents are disposed, and null is returned instead of a document.
            if (m_bEnablePrintData == false)
            {
                SkipPrintMessageInfo skipPrintMessageInfo = null;
                skipPrintMessageInfo = new SkipPrintMessageInfo();
                skipPrintMessageInfo.enumEventType = PRINT_EVENT_TYPE.EVENT_TYPE_PRINT_SKIPINFO__IO_NOTASSIGN;
                gxw3PrintDocument.SkipPrintMessageInfo = skipPrintMessageInfo;

                if (pdActive != null)
                {
                    pdActive.Dispose();
                    pdActive = null;
                }
                pdDoc.Dispose();
                pdDoc = null;
                return null;
            }

            return pdDoc;
        }

        /// <summary>
        /// Handle the event for acquiring the text for headers
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // The header is built from the label, then each sub-item name indented two spaces more
            // than the one before, then every option at the deepest indent. For example, sub-items
            // A and B with option X give "label", "  A", "    B", "    X".
            e.szOriginalHeader.Add(strOriginalHeadder);

            string szIndentSpace = "";
            if (0 < szSubItemNameList.Count)
            {
                foreach (string szElement in szSubItemNameList)
	            {
                    szIndentSpace += "  ";
                    e.szOriginalHeader.Add(szIndentSpace + szElement);
	            }
            }

            if (0 < szOptionList.Count)
            {
                foreach (string szElement in szOptionList)
	            {
                    e.szOriginalHeader.Add(szIndentSpace + szElement);
	            }
            }
        }

        /// <summary>Class name of the parameter editor for the printer</summary>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Swaps in the print variant of the parts editor, so documents come from that control
            // class.
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";

        }

        /// <summary>Judge whether printing is possible in the parameter dialog</summary>
        /// <param name="stSlotInfoList">I/O configuration slot information list</param>
        /// <returns>
        /// true  : Information has been set
        /// false : No information has been set</returns>
        protected override bool CheckIOAssignment_Info(List<Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_SLOTINFO> stSlotInfoList)
        {
            // The result is stored so that GetPrintDocument and the BeginPrint handler can cancel
            // printing.
            m_bEnablePrintData = _CheckIOAssignment_Info(stSlotInfoList, false);
            

            return m_bEnablePrintData;
        }

        /// <summary>
        /// Starts as true, so printing is allowed until CheckIOAssignment_Info reports otherwise.
        /// </summary>
        private bool m_bEnablePrintData = true;

    }
}
