/*
 * Builds one System.Drawing PrintDocument that prints a series of inner documents one after
 * another, taken group by group from the editor's parameter groups. GetPrintDocument finds the
 * first group with displayable items, shows it, and asks the base editor control for that group's
 * first document. The handlers it attaches forward BeginPrint, PrintPage, EndPrint and
 * QueryPageSettings to the current inner document by invoking that document's non-public On*
 * methods through reflection. When an inner document prints its last page, PrintPage ends it and
 * fetches the group's next detail document, or moves the shared enumerator on to the next group
 * with displayable items. The header handler reads the category label, sub-item names and options
 * that PrintPage keeps in fields for the current inner document.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Print.Managed;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// Its fields carry state from one page call to the next, so two print jobs started from the
    /// same instance share them.
    /// </summary>
    public class MultiCpuEditorPrint : MultiCpuEditor
    {
        public MultiCpuEditorPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // Do nothing
        }

        /// <summary>
        /// Sub-item names of the current inner document, copied from the control's pattern info
        /// when that document starts and cleared when it ends; each one adds a deeper indent to the
        /// header.
        /// </summary>
        List<string> szSubItemNameList = new List<string>();
        /// <summary>
        /// Options of the current inner document, kept and cleared on the same schedule as the
        /// sub-item names.
        /// </summary>
        List<string> szOptionList = new List<string>();

        /// <summary>
        /// Category label of the group now printing; it becomes the first header line.
        /// </summary>
        string strOriginalHedder;

        /// <summary>
        /// Index of the next detail document of the current group; reset to 0 for each job and each
        /// new group.
        /// </summary>
        int m_iDetailItemIndex;

        protected IPrintDocument m_gxw3PrintDocument;

        /// <summary>
        /// Returns a new document that has not started; the work happens later in its handlers,
        /// which share the locals below through closures, so changes one page call makes to
        /// pdActive, the enumerator, wGroupID and stDispPatternInfo are seen by the next.
        /// </summary>
        public System.Drawing.Printing.PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            m_iDetailItemIndex = 0;

            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();

            m_gxw3PrintDocument = gxw3PrintDocument;

            if (m_gxw3PrintDocument != null)
            {
                // Paired with the removal in the EndPrint handler; removing a new delegate with
                // the same target and method detaches this one.
                m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            // Cache the internal private methods of PrintDocument class.
            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;

            ushort wGroupID = 0;

            // These On* methods are protected on PrintDocument, so they are looked up with
            // NonPublic binding to be called on another instance; each call runs the inner
            // document's handlers with the outer job's event args.
            Type t = typeof(System.Drawing.Printing.PrintDocument);
            miOnBeginPrint = t.GetMethod("OnBeginPrint", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            miOnEndPrint = t.GetMethod("OnEndPrint", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            miOnPrintPage = t.GetMethod("OnPrintPage", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintPageEventArgs) }, null);
            miOnQueryPageSettings = t.GetMethod("OnQueryPageSettings", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.QueryPageSettingsEventArgs) }, null);

            // Replaced by the job's real args in BeginPrint, then reused to begin and end later
            // inner documents from PrintPage, where no PrintEventArgs is at hand.
            System.Drawing.Printing.PrintEventArgs eLastPrintEventArgs = new System.Drawing.Printing.PrintEventArgs();

            IEnumerator m_oEnumerator = null;

            System.Drawing.Printing.PrintDocument pdActive = null;

            System.Drawing.Printing.PrintDocument systemPrintDocument = new System.Drawing.Printing.PrintDocument(); 

            IEnumerable gEnumeratorArray = m_stGroupArray;
            m_oEnumerator = gEnumeratorArray.GetEnumerator();

            ushort wPrevGroupID = 0;
            bool bAvailGroup = false;

            while (m_oEnumerator.MoveNext())
            {
                ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)(m_oEnumerator.Current);

                // Adjacent entries with the same group ID are checked once; the scan stops on the
                // first group for which IsExistDispItem is true.
                if (wPrevGroupID != stGroup.wGroupID)
                {
                    wPrevGroupID = stGroup.wGroupID;

                    if (IsExistDispItem(wPrevGroupID))
                    {
                        bAvailGroup = true;
                        break;
                    }
                }
            }

            // With no such group pdActive stays null, every handler forwards nothing, and the job
            // ends after one page because HasMorePages is never set.
            if (bAvailGroup)
            {
                // The break left the enumerator on the matched entry, so Current is that group.
                ST_PARAMETER_GROUP stFirstGroup = (ST_PARAMETER_GROUP)(m_oEnumerator.Current);
                wGroupID = stFirstGroup.wGroupID;

                // The group is displayed before the control is asked for its document; every later
                // group keeps this order.
                DisplayParameterData(wGroupID);

                strOriginalHedder = stFirstGroup.strCategoryLabel;

                IBaseEditorControl baseEditorCtrl = (IBaseEditorControl)m_BaseEditorCtrl;

                int iDetailItemIndex = 0;

                stDispPatternInfo.bGetSubPrintDocument = false;

                // true asks for a group's first document; detail documents later pass false with
                // m_iDetailItemIndex.
                pdActive = baseEditorCtrl.PrintDocument(true, ref iDetailItemIndex, ref stDispPatternInfo);
            }

            systemPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(delegate(object sender, System.Drawing.Printing.PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                }

                eLastPrintEventArgs = e;
            }
            );

            // Ends whichever inner document is still active, such as one cut short by a cancel,
            // then detaches the header handler.
            systemPrintDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(delegate(object sender, System.Drawing.Printing.PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                }

                if (m_gxw3PrintDocument != null)
                {
                    m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
                }
            }
            );

            systemPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                // The header's options and sub-item names are cleared only when an inner document
                // ends, so they stay in the header for every page of that document.
                stDispPatternInfo.szOptionList.Clear();
                stDispPatternInfo.szSubItemNameList.Clear();

                if (pdActive != null)
                {
                    miOnPrintPage.Invoke(pdActive, new object[] { e });

                    // Carries a cancel from the page into the saved args that the inner EndPrint
                    // and BeginPrint calls below receive.
                    eLastPrintEventArgs.Cancel = e.Cancel;

                    // Printing moves on only after the inner document's uncancelled last page;
                    // otherwise its next page comes on the next call.
                    if ((!e.Cancel) && (!e.HasMorePages))
                    {
                        szSubItemNameList.Clear();
                        szOptionList.Clear();

                        // The inner document is ended here, because the outer job goes on; a
                        // cancel set by its EndPrint is copied back to the page args.
                        miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });

                        e.Cancel = eLastPrintEventArgs.Cancel;

                        // Cleared first so that, when no next document is found, EndPrint does not
                        // end this document a second time.
                        pdActive = null;

                        if (!eLastPrintEventArgs.Cancel)
                        {
                            ST_PARAMETER_GROUP stCurrentGroup = (ST_PARAMETER_GROUP)(m_oEnumerator.Current);

                            if (wGroupID == stCurrentGroup.wGroupID)
                            {
                                IBaseEditorControl baseEditorCtrl = (IBaseEditorControl)m_BaseEditorCtrl;

                                stDispPatternInfo.wGroupID = stCurrentGroup.wGroupID;

                                // The control can change m_iDetailItemIndex and stDispPatternInfo;
                                // a null result leads to the next-group search below.
                                pdActive = baseEditorCtrl.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);

                                // Without a sub document the next call asks for the following
                                // detail item, and the pattern info restarts at display index 0 of
                                // 1; otherwise the index stays for further sub documents of the
                                // same item.
                                if (!stDispPatternInfo.bGetSubPrintDocument)
                                {
                                    m_iDetailItemIndex++;

                                    stDispPatternInfo.iCurrentDispIndex = 0;
                                    stDispPatternInfo.iDispPatternCount = 1;
                                }

                                if (pdActive != null)
                                {
                                    strOriginalHedder = stCurrentGroup.strCategoryLabel;

                                    // Sub-item names and options stay until the inner document
                                    // ends.
                                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                    {
                                        foreach (string szSubItemName in stDispPatternInfo.szSubItemNameList)
                                        {
                                            szSubItemNameList.Add(szSubItemName);
                                        }
                                    }

                                    if (0 < stDispPatternInfo.szOptionList.Count)
                                    {
                                        foreach (string szOption in stDispPatternInfo.szOptionList)
                                        {
                                            szOptionList.Add(szOption);
                                        }
                                    }

                                    // The ended document had left HasMorePages false; setting it
                                    // asks the framework for another page, which the new document
                                    // prints.
                                    e.HasMorePages = true;

                                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });

                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                }
                                else
                                {
                                    // When the control sets bRemainder, no next group is sought
                                    // and HasMorePages stays false, so the job ends here.
                                    if (false == stDispPatternInfo.bRemainder)
                                    {
                                        ushort wPrevGroupID2 = wGroupID;

                                        // Example: with entry IDs 1, 1, 2, 3 and group 2 without
                                        // displayable items, after group 1 ends the loop skips the
                                        // second 1, rejects 2 and stops on 3.
                                        while (m_oEnumerator.MoveNext())
                                        {
                                            stCurrentGroup = (ST_PARAMETER_GROUP)(m_oEnumerator.Current);

                                            if (wGroupID != stCurrentGroup.wGroupID)
                                            {
                                                if (wPrevGroupID2 != stCurrentGroup.wGroupID)
                                                {
                                                    wPrevGroupID2 = stCurrentGroup.wGroupID;

                                                    if (IsExistDispItem(wPrevGroupID2))
                                                    {
                                                        stDispPatternInfo.bGetSubPrintDocument = false;
                                                        stDispPatternInfo.wGroupID = stCurrentGroup.wGroupID;

                                                        e.HasMorePages = true;

                                                        wGroupID = stCurrentGroup.wGroupID;
                                                        strOriginalHedder = stCurrentGroup.strCategoryLabel;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // True only if the loop found a group; running off the end
                                        // of the array leaves it false and ends the job.
                                        if (e.HasMorePages)
                                        {
                                            DisplayParameterData(wGroupID);
                                            m_iDetailItemIndex = 0;

                                            baseEditorCtrl = (IBaseEditorControl)m_BaseEditorCtrl;
                                            int ii = 0;

                                            // A new group starts at detail item 0, and so does
                                            // m_iDetailItemIndex for its detail documents.
                                            pdActive = baseEditorCtrl.PrintDocument(true, ref ii, ref stDispPatternInfo);

                                            if (pdActive != null)
                                            {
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
            }
            );

            systemPrintDocument.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(delegate(object sender, System.Drawing.Printing.QueryPageSettingsEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                }
            }
            );

            // Nothing is printed yet; the caller starts the job, which runs the handlers above.
            return systemPrintDocument;
        }

        /// <summary>
        /// Example: label A, sub-items X and Y, option O give the lines "A", "  X", "    Y", "
        /// O"; options take the last sub-item's indent, or none without sub-items.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            e.szOriginalHeader.Add(strOriginalHedder);

            String szIndent = "";

            if (0 < szSubItemNameList.Count)
            {
                foreach (string szSubItemName in szSubItemNameList)
                {
                    szIndent += "  ";
                    e.szOriginalHeader.Add(szIndent + szSubItemName);
                }
            }

            if (0 < szOptionList.Count)
            {
                foreach (string szOption in szOptionList)
                {
                    e.szOriginalHeader.Add(szIndent + szOption);
                }
            }
        }
        // End of the method OnRequestOriginalHeader

        /// <summary>
        /// This method is used to get print class name(Print area first control class name)
        /// </summary>
        /// <param name="stPartsEditorInfo">PartsEditorInfo</param>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Only the class name in the ref argument is replaced; its other fields keep what the
            // caller set.
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";
        }

    }
}
