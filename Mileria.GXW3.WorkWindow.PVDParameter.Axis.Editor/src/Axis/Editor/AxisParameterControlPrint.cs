/*
 * Prints the axis parameter editor. Initialize loads the parameter data and group list and
 * prepares the print-mode parts editors. GetPrintDocument returns a wrapper PrintDocument that
 * chains together the documents produced by the base editor control, one group after another. The
 * wrapper's four print events are forwarded by reflection to whichever inner document is active;
 * when that document runs out of pages, the handlers fetch the next detail document for the same
 * group or move on to the next group that has display items. The header text for the current inner
 * document is kept in instance fields, and OnRequestOriginalHeader passes it to the caller's print
 * document.
 */
namespace Mileria.GXW3.WorkWindow.PVDParameter.Axis.Editor
{
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.WorkWindow.PVDParameter.Common;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Reflection;
    using System.Windows.Forms;

    public class AxisParameterControlPrint : AxisParameterControl
    {
        /// <summary>
        /// Width given to the item-name column; GetPrintDocument subtracts it from the usable page
        /// width to get the width of the data columns.
        /// </summary>
        public const int ItemColWidth = 200;
        /// <summary>
        /// Extra allowance subtracted from the usable page width before the grid columns are sized.
        /// </summary>
        public const int FlexGridMarginRange = 12;

        /// <summary>
        /// Passes the print-specific event transfer instance to the base class instead of the one
        /// used on screen.
        /// </summary>
        public AxisParameterControlPrint()
            : base(PVDEventTransfer.InstanceForPrint)
        {
        }

        /// <summary>
        /// Runs the setup steps in order and returns false at the first one that fails: the entity
        /// accessor, the parameter data accessor, the group info, collecting the data, and
        /// preparing the parts editors. It returns true only when every step succeeds.
        /// </summary>
        public bool Initialize(ulong llDataElementID, ulong llTreeViewID, ulong llTopElementID)
        {
            bool flag = false;

            m_llDataElementID = llDataElementID;
            m_llTreeViewID = llTreeViewID;
            m_llTopElementPrjID = llTopElementID;
            _setInitialValue();
            m_gcEntityAccessor = new PVDEntityAccessorMultiElement();
            m_gcEntityAccessor.Initialize(llDataElementID);

            m_gcParamDataAccessor = new PVDParameterDataAccessor();
            // The label prefix is set before Initialize is called on the accessor, so the accessor
            // has it while it initializes.
            m_gcParamDataAccessor.LabelPrefix = m_szLabelPrefix;
            ReturnCode retcode = m_gcParamDataAccessor.Initialize(llTopElementID, llTreeViewID, m_stSimpleParamCreateData, m_ulPVDAutoSave);
            if (ReturnCode.Succeed != retcode)
            {
                return flag;
            }

            // CreateGroupInfoForPrint returns a numeric code, which is cast to ReturnCode so it
            // can be compared with Succeed like the accessor result.
            retcode = (ReturnCode)CreateGroupInfoForPrint();
            if (ReturnCode.Succeed != retcode)
            {
                return flag;
            }

            // Dataの収集
            flag = DisplayParameterGroup();
            if (!flag)
            {
                return flag;
            }

            // FlexGridのプリペア
            flag = PreparePartsEditors(m_llDataElementID);
            if (!flag)
            {
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// Puts the base editor control into print mode, shows only the given group, and hides the
        /// grid columns that are marked as not printed. It always returns true.
        /// </summary>
        protected bool DisplayParameterDataForPrint(string szDeclName, ushort wGroupID)
        {
            IPVDBaseEditorControl ctrl = m_BaseEditorCtrl as IPVDBaseEditorControl;
            ctrl.SetPrintFlg(true);
            ctrl.SwitchingShowGroup(szDeclName, wGroupID, true, false, false);
            ctrl.HideFlexGridNoPrintCols(szDeclName);
            return true;
        }

        /// <summary>
        /// Swaps the parts editor class name for the print variant of the simple parameter control,
        /// so the editors built in PreparePartsEditors are the print versions.
        /// </summary>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor.PVDSimpleParameterControlPrint";
        }

        /// <summary>
        /// Header state for the inner document being printed. PrintPage updates these fields and
        /// OnRequestOriginalHeader reads them.
        /// </summary>
        string strOriginalHedder = "";
        List<string> szSubItemNameList = new List<string>();
        List<string> szOptionList = new List<string>();
        /// <summary>
        /// Index of the next detail item to request from the editor control. GetPrintDocument
        /// resets it, and PrintPage advances it.
        /// </summary>
        int m_iDetailItemIndex = 0;

        /// <summary>
        /// Builds the wrapper document. If mucPrintDocument is null, an empty PrintDocument with no
        /// handlers is returned. If any exception is thrown during setup, the wrapper is disposed
        /// and null is returned. Exceptions thrown later inside the event handlers are not caught
        /// here.
        /// </summary>
        public PrintDocument GetPrintDocument(Mileria.GXW3.Controller.Print.Managed.IPrintDocument mucPrintDocument, ulong llSubDataId)
        {
            m_iDetailItemIndex = 0;
            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();
            
            // The handler is removed before it is added, so calling this method more than once
            // leaves only one subscription.
            if (null != mucPrintDocument)
            {
                mucPrintDocument.RequestOriginalHeader -= new Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
            }
            if (null != mucPrintDocument)
            {
                mucPrintDocument.RequestOriginalHeader += new Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventHandler(this.OnRequestOriginalHeader);
            }
            MethodInfo methodOnBeginPrint = null;
            MethodInfo methodOnEndPrint = null;
            MethodInfo methodOnPrintPage = null;
            MethodInfo methodOnQueryPageSettings = null;
            ushort currentGroupID = 0;

            // OnBeginPrint, OnEndPrint, OnPrintPage and OnQueryPageSettings are protected on
            // PrintDocument. They are looked up by reflection so the wrapper can raise the inner
            // document's print events directly.
            Type type = typeof(PrintDocument);
            methodOnBeginPrint = type.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { (typeof(PrintEventArgs)) }, null);
            methodOnEndPrint = type.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { (typeof(PrintEventArgs)) }, null);
            methodOnPrintPage = type.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { (typeof(PrintPageEventArgs)) }, null);
            methodOnQueryPageSettings = type.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { (typeof(QueryPageSettingsEventArgs)) }, null);
            // Replaced by the wrapper's own BeginPrint arguments. It is reused later as the
            // argument for the inner documents' OnEndPrint and OnBeginPrint calls, so a Cancel set
            // by any of them is carried across documents.
            PrintEventArgs lastPrintEventArgs = new PrintEventArgs();
            IEnumerator m_pEnum = null;
            PrintDocument ActivePrintDocument = null;

            // The wrapper handed to the printing system. Its handlers capture ActivePrintDocument,
            // m_pEnum, currentGroupID and stDispPatternInfo, and these stay shared across every
            // page of the print run.
            PrintDocument pdPrintDocument = new PrintDocument();
            if (null == mucPrintDocument) return pdPrintDocument;

            try
            {
                IEnumerable gettor = m_stGroupArray as IEnumerable;
                m_pEnum = gettor.GetEnumerator();
                ushort wCurrentGroupID = 0;
                bool bSelected = false;
                // Looks for the group whose ID equals the low 16 bits of llSubDataId.
                // wCurrentGroupID is never changed, so the first test only skips entries with
                // group ID 0. The enumerator is left on the match, and PrintPage later continues
                // from there to the next groups.
                while (m_pEnum.MoveNext())
                {
                    ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)m_pEnum.Current;
                    if (wCurrentGroupID == stParamGroup.wGroupID)
                    {
                        continue;
                    }
                    if ((ushort)llSubDataId != stParamGroup.wGroupID)
                    {
                        continue;
                    }

                    bSelected = true;
                    break;
                }
                
                PrintDocument printDocument = (PrintDocument)mucPrintDocument;
                // PageSettings sizes are in hundredths of an inch. For example, a width of 827
                // with left and right margins of 100, a printable-area X of 25 and the margin
                // allowance of 12 gives 827 - 200 - 50 - 12 = 565, which leaves 565 - 200 = 365
                // for the data columns.
                int pageWidth = printDocument.DefaultPageSettings.Bounds.Width - printDocument.DefaultPageSettings.Margins.Left - printDocument.DefaultPageSettings.Margins.Right - ((int)printDocument.DefaultPageSettings.PrintableArea.X) * 2 - FlexGridMarginRange;
                int iDataPartWidth = pageWidth - ItemColWidth;
                // If no group matched, ActivePrintDocument stays null, every handler skips
                // forwarding, and the wrapper prints no grid content.
                if (bSelected)
                {
                    ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)m_pEnum.Current;
                    currentGroupID = stParamGroup.wGroupID;

                    DisplayParameterDataForPrint(stParamGroup.strDeclName, currentGroupID);
                    SortData();
                    // The first document's header is the simple-mode header text joined with ":"
                    // to the category label. The headers of later documents use the category label
                    // alone.
                    strOriginalHedder = (PVDStringResource.Instance.GetString(GXW3StringID.STRING_ID__GRID_DATA_PRINT__SIMPLE_MODE_HEADER) + ":" + stParamGroup.strCategoryLabel);
                    string strSecondColumnHeader = PVDStringResource.Instance.GetString(GXW3StringID.STRING_ID__GRID_DATA_PRINT__SIMPLE_MODE_HEADER);
                    IPVDBaseEditorControl ctrl = m_BaseEditorCtrl as IPVDBaseEditorControl;
                    ctrl.SetDataPartColsWidth(ItemColWidth, iDataPartWidth);
                    int dmydetailIndex = 0;
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    // The first document for a group is requested with true and a throwaway index.
                    // Later detail documents for the same group are requested with false and
                    // m_iDetailItemIndex.
                    ActivePrintDocument = ctrl.PrintDocument(true, ref dmydetailIndex, ref stDispPatternInfo);

                }

                pdPrintDocument.BeginPrint += new PrintEventHandler(
                        (sender, e) =>
                        {
                            if (null != ActivePrintDocument)
                            {
                                methodOnBeginPrint.Invoke(ActivePrintDocument, new Object[] { e });
                            }
                            // These arguments are stored so that later inner documents can be
                            // begun and ended with the same Cancel state.
                            lastPrintEventArgs = e;
                        }
                    );
                pdPrintDocument.EndPrint += new PrintEventHandler(
                        (sender, e) =>
                        {
                            if (null != ActivePrintDocument)
                            {
                                methodOnEndPrint.Invoke(ActivePrintDocument, new Object[] { e });
                            }
                        }
                    );
                pdPrintDocument.PrintPage += new PrintPageEventHandler(
                        (sender, e) =>
                        {
                            using (Font originalHedderFont = new Font(Control.DefaultFont.Name, 20, Control.DefaultFont.Style, Control.DefaultFont.Unit))
                            {
                                // The option lists are cleared at the start of every page. The
                                // sub-item name list is only cleared when an inner document
                                // finishes, so it stays in the header for all pages of that
                                // document.
                                stDispPatternInfo.szOptionList.Clear();
                                stDispPatternInfo.szSubItemNameList.Clear();
                                szOptionList.Clear();

                                if (null != ActivePrintDocument)
                                {
                                    // print each page
                                    methodOnPrintPage.Invoke(ActivePrintDocument, new Object[] { e });
                                    // The inner document's result decides what happens next. If it
                                    // is cancelled, or still has pages, the wrapper just passes
                                    // that on. If it finished normally, the wrapper ends it and
                                    // looks for the next document.
                                    lastPrintEventArgs.Cancel = e.Cancel;
                                    if (!(e.Cancel)
                                        && !(e.HasMorePages))
                                    {
                                        szSubItemNameList.Clear();
                                        // release previous print document
                                        methodOnEndPrint.Invoke(ActivePrintDocument, new Object[] { lastPrintEventArgs });
                                        e.Cancel = lastPrintEventArgs.Cancel;
                                        ActivePrintDocument = null;
                                        if (!(lastPrintEventArgs.Cancel))
                                        {
                                            // The enumerator still points at the group being
                                            // printed. Until a group change updates
                                            // currentGroupID, this test holds, so the next detail
                                            // document comes from the same group.
                                            ST_PARAMETER_GROUP stParamGroup = (ST_PARAMETER_GROUP)m_pEnum.Current;
                                            if (currentGroupID == stParamGroup.wGroupID)
                                            {
                                                IPVDBaseEditorControl ctrl = m_BaseEditorCtrl as IPVDBaseEditorControl;
                                                stDispPatternInfo.wGroupID = stParamGroup.wGroupID;
                                                ActivePrintDocument = ctrl.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);
                                                // When the control did not hand back a sub document,
                                                // the detail index moves on, and the display-pattern
                                                // position is reset to a single pattern at index 0.
                                                if (!stDispPatternInfo.bGetSubPrintDocument)
                                                {
                                                    m_iDetailItemIndex++;
                                                    stDispPatternInfo.iCurrentDispIndex = 0;
                                                    stDispPatternInfo.iDispPatternCount = 1;
                                                }
                                                if (null != ActivePrintDocument)
                                                {
                                                    strOriginalHedder = stParamGroup.strCategoryLabel;
                                                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                                    {
                                                        foreach (string szSubItemname in stDispPatternInfo.szSubItemNameList)
                                                        {
                                                            szSubItemNameList.Add(szSubItemname);
                                                        }
                                                    }
                                                    if (0 < stDispPatternInfo.szOptionList.Count)
                                                    {
                                                        foreach (string szoption in stDispPatternInfo.szOptionList)
                                                        {
                                                            szOptionList.Add(szoption);
                                                        }
                                                    }
                                                    // Another inner document is ready, so the wrapper
                                                    // reports more pages and begins that document with
                                                    // the shared arguments. Its header becomes the
                                                    // category label together with the sub-item and
                                                    // option names returned in stDispPatternInfo.
                                                    e.HasMorePages = true;
                                                    methodOnBeginPrint.Invoke(ActivePrintDocument, new Object[] { lastPrintEventArgs });
                                                    e.Cancel = lastPrintEventArgs.Cancel;
                                                }
                                                else if (!stDispPatternInfo.bRemainder)
                                                {
                                                    ushort oldGroupId = currentGroupID;
                                                    // Skips entries that repeat the current or the last
                                                    // seen group ID, and groups for which
                                                    // IsExistDispItem reports nothing to display. If the
                                                    // enumerator runs out, HasMorePages stays false and
                                                    // the print run ends.
                                                    while (m_pEnum.MoveNext())
                                                    {
                                                        stParamGroup = (ST_PARAMETER_GROUP)m_pEnum.Current;
                                                        if (currentGroupID == stParamGroup.wGroupID)
                                                        {
                                                            continue;
                                                        }
                                                        else if (oldGroupId == stParamGroup.wGroupID)
                                                        {
                                                            continue;
                                                        }
                                                        else
                                                        {
                                                            oldGroupId = stParamGroup.wGroupID;
                                                            if (!base.IsExistDispItem(oldGroupId))
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        stDispPatternInfo.bGetSubPrintDocument = false;
                                                        stDispPatternInfo.wGroupID = stParamGroup.wGroupID;
                                                        e.HasMorePages = true;
                                                        currentGroupID = stParamGroup.wGroupID;
                                                        strOriginalHedder = stParamGroup.strCategoryLabel;
                                                        break;
                                                    }
                                                    // The next group is set up the same way as the
                                                    // first: it is displayed for print, its columns are
                                                    // sized, its first document is fetched and begun,
                                                    // and any cancel from OnBeginPrint is passed to the
                                                    // wrapper.
                                                    if (e.HasMorePages)
                                                    {
                                                        DisplayParameterDataForPrint(stParamGroup.strDeclName, currentGroupID);
                                                        string strSecondColumnHeader = PVDStringResource.Instance.GetString(GXW3StringID.STRING_ID__GRID_DATA_PRINT__SIMPLE_MODE_HEADER);
                                                        ctrl = m_BaseEditorCtrl as IPVDBaseEditorControl;
                                                        ctrl.SetDataPartColsWidth(ItemColWidth, iDataPartWidth);
                                                        int dmydetailIndex = 0;
                                                        
                                                        ActivePrintDocument = ctrl.PrintDocument(true, ref dmydetailIndex, ref stDispPatternInfo);
                                                        methodOnBeginPrint.Invoke(ActivePrintDocument, new Object[] { lastPrintEventArgs });
                                                        e.Cancel = lastPrintEventArgs.Cancel;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    );
                // Page settings for each page come from the active inner document, if there is
                // one.
                pdPrintDocument.QueryPageSettings += new QueryPageSettingsEventHandler(
                        (sender, e) =>
                        {
                            if (null != ActivePrintDocument)
                            {
                                methodOnQueryPageSettings.Invoke(ActivePrintDocument, new Object[] { e });
                            }
                        }
                    );
            }
            catch
            {
                pdPrintDocument.Dispose();
                pdPrintDocument = null; 
            }

            return pdPrintDocument;
        }

        /// <summary>
        /// Adds the current header, then each sub-item name with a prefix that grows by two spaces
        /// per name. For example, with sub-items a and b the lines are "  a" and "    b". Each
        /// option then gets the last prefix reached, or no prefix when there are no sub-items.
        /// </summary>
        private void OnRequestOriginalHeader(object sender, Mileria.GXW3.Controller.Print.Managed.RequestOriginalHeaderEventArgs e)
        {
            e.szOriginalHeader.Add(strOriginalHedder);
            string szPreSubItemname = "";
            if(0 < szSubItemNameList.Count)
            {
                foreach (string szSubItemname in szSubItemNameList)
                {
                    szPreSubItemname += "  ";
                    e.szOriginalHeader.Add(szPreSubItemname + szSubItemname);
                }
            }
            if (0 < szOptionList.Count)
            {
                foreach (string szoption in szOptionList)
                {
                    e.szOriginalHeader.Add(szPreSubItemname + szoption);
                }
            }
        }
    }
}
