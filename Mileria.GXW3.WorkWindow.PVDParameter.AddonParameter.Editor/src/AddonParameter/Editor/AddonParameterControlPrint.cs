/*
 * Builds one wrapper PrintDocument that prints the add-on parameter groups as a single job,
 * forwarding each print event through reflection to whichever document the base editor control
 * currently supplies. GetPrintDocument picks the first group, asks the base editor for that
 * group's document, and wires handlers that let the PrintPage handler swap in the next detail
 * document or the next group once the active one runs out of pages. The header label, sub-item
 * names and options held in fields are read by OnRequestOriginalHeader when the host document
 * builds its page header, so they change whenever a new document starts.
 * DisplayParameterDataForPrint puts the base editor into print mode and switches its shown group
 * before a group's first document is requested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Editor
{
    using Mileria.GXW3.Controller.Print.Managed;
    using Mileria.GXW3.WorkWindow.PVDParameter.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;

    /// <summary>
    /// Print variant of the add-on parameter control; it replaces the base editor with its print
    /// class and chains that editor's per-group print documents into one job.
    /// </summary>
    public class AddonParameterControlPrint : AddonParameterControl
    {
        #region Local Member Functions

        /// <summary>
        /// BaseEditorの切り替え情報にClassNameを設定しているが
        /// 印刷用Editorで対応した場合はここをオーバーロードする
        /// </summary>
        override protected void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Replaces the class name in the editor switch info so that the print variant of the
            // simple parameter editor is loaded instead of the screen one.
            stPartsEditorInfo.szClassName =
                "Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor.PVDSimpleParameterControlPrint";
        }
        #endregion Local Member Functions

        #region ValiableDefines
        /// <summary>
        /// OriginalHeader
        /// </summary>
        private string strOriginalHedder = "";
        /// <summary>
        /// サブアイテム名称リスト
        /// </summary>
        private List<string> szSubItemNameList = new List<string>();
        /// <summary>
        /// オプションリスト
        /// </summary>
        private List<string> szOptionList = new List<string>();
        /// <summary>
        /// 詳細アイテム印刷Index保持用(D39296対応)
        /// </summary>
        private int m_iDetailItemIndex = 0;

        #endregion ValiableDefines

        /// <summary>
        /// Passes the print instance of the event transfer to the base control, so events raised
        /// while printing go through that instance.
        /// </summary>
        public AddonParameterControlPrint() :
            base(PVDEventTransfer.InstanceForPrint)
        {
        }

        /// <summary>
        /// 印刷データの取得
        /// </summary>
        /// <returns></returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // With no host document there are no page settings to measure and no header event to
            // hook, so no wrapper is built.
            if (gxw3PrintDocument == null)
            {
                return null;
            }

            //印刷拡張用PrintDocument
            PrintDocument gxw3PrintDocument4BackEnd;

            // The detail index persists in a field across PrintPage calls, so it is reset here;
            // otherwise a second print job would resume at the previous job's last detail item.
            m_iDetailItemIndex = 0;
            ST_DISP_PATTERNINFO	stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();

            // Removing before adding keeps exactly one subscription even when this method is
            // called more than once on the same host document, so header lines are not added
            // twice.
            gxw3PrintDocument.RequestOriginalHeader -=
                new RequestOriginalHeaderEventHandler(
                    OnRequestOriginalHeader);
            gxw3PrintDocument.RequestOriginalHeader +=
                new RequestOriginalHeaderEventHandler(
                    OnRequestOriginalHeader);
                         
            // These handles reach PrintDocument's protected On* methods, which is how the wrapper
            // raises BeginPrint, EndPrint, PrintPage and QueryPageSettings on the active inner
            // document.
            System.Reflection.MethodInfo miOnBeginPrint = null;
            System.Reflection.MethodInfo miOnEndPrint = null;
            System.Reflection.MethodInfo miOnPrintPage = null;
            System.Reflection.MethodInfo miOnQueryPageSettings = null;
            
            ushort wGroupID = 0;

            Type tp = typeof(PrintDocument);

            // Reflection API
            miOnBeginPrint = tp.GetMethod(
                "OnBeginPrint",
                System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod |
                    System.Reflection.BindingFlags.Instance,
                null,
                new Type[] { typeof(PrintEventArgs) },
                null);

            miOnEndPrint = tp.GetMethod(
                "OnEndPrint",
                System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod |
                    System.Reflection.BindingFlags.Instance,
                null,
                new Type[] { typeof(PrintEventArgs) },
                null);

            miOnPrintPage = tp.GetMethod(
                "OnPrintPage",
                System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod |
                    System.Reflection.BindingFlags.Instance,
                null,
                new Type[] { typeof(PrintPageEventArgs) },
                null);

            miOnQueryPageSettings = tp.GetMethod(
                "OnQueryPageSettings",
                System.Reflection.BindingFlags.NonPublic |
                    System.Reflection.BindingFlags.InvokeMethod |
                    System.Reflection.BindingFlags.Instance,
                null,
                new Type[] { typeof(QueryPageSettingsEventArgs) },
                null);

            // Holds the PrintEventArgs from the wrapper's BeginPrint so that the EndPrint and
            // BeginPrint calls the PrintPage handler makes on inner documents share its Cancel
            // flag.
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            IEnumerator enumerator = null;
            PrintDocument pdActive = null;

            // The wrapper holds no pages itself; its event handlers relay every call to pdActive,
            // which is replaced as each group or detail document finishes.
            using (System.Drawing.Printing.PrintDocument myPrintDocument =
                        new PrintDocument())
            {
                // The enumerator is captured by the PrintPage handler and continues from this
                // position, so groups are visited in array order during printing.
                enumerator = ((IEnumerable)m_stGroupArray).GetEnumerator();
                ushort wBaseGroupID = 0;

                bool bNeedToAddHeader = false;
                while (enumerator.MoveNext())
                {
                    ST_PARAMETER_GROUP stGroup =
                        (ST_PARAMETER_GROUP)enumerator.Current;
                    // Stops at the first group whose ID is not zero, leaving the enumerator on it;
                    // if every entry has ID 0, the header block below is skipped and pdActive
                    // stays null.
                    if (wBaseGroupID != stGroup.wGroupID)
                    {
                        bNeedToAddHeader = true;
                        break;
                    }
                }
                // Usable data width is the page width minus both margins and twice the
                // printable-area offset; for example a width of 827 with margins of 100 and an
                // offset of 12 gives 827 - 100 - 100 - 24 = 603.
                int iDataPartWidth =
                    ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Bounds.Width
                    - ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Margins.Left
                    - ((PrintDocument)gxw3PrintDocument).DefaultPageSettings.Margins.Right
                    - (int)((PrintDocument)gxw3PrintDocument).DefaultPageSettings.PrintableArea.X * 2;

                if (bNeedToAddHeader)
                {
                    // Reads the group the search loop stopped on; wGroupID records it so later
                    // pages can tell whether they are still in the same group.
                    Common.ST_PARAMETER_GROUP stGroup =
                    (ST_PARAMETER_GROUP)enumerator.Current;
                    wGroupID = stGroup.wGroupID;
                    //group
                    DisplayParameterDataForPrint(stGroup.strDeclName);

                    //D28030 印刷テスト／ページ情報指示に【p.1/1 min】があります(approvedパッチまで一緒の不具合)
                    strOriginalHedder = PVDStringResource.Instance.GetString(
                        GXW3StringID.STRID_SCR_INSPECTION_ADDPARAM_CATTITLE);

                    IPVDBaseEditorControl baseEditor =
                        (IPVDBaseEditorControl)m_BaseEditorCtrl;

                    //余白*2を行わないと改ページ後の印刷幅がずれてしまう
                    baseEditor.SetDataPartColsWidth(0, iDataPartWidth);

                    // The first call for a group uses a local index of 0 and true as the first
                    // argument, while later detail documents of the group advance
                    // m_iDetailItemIndex.
                    int iDetailItemIndex = 0;
                    stDispPatternInfo.bGetSubPrintDocument = false;
                    pdActive = baseEditor.PrintDocument(
                        true, ref iDetailItemIndex, ref stDispPatternInfo);
                }

                // Forwards BeginPrint to the active inner document and keeps the event args for
                // the inner documents started later.
                myPrintDocument.BeginPrint +=
                    new PrintEventHandler(
                        (sender, e) =>
                        {
                            if (null != pdActive)
                            {
                                miOnBeginPrint.Invoke(
                                    pdActive, new object[] { e });
                            }
                            eLastPrintEventArgs = e;
                        });

                // Forwards EndPrint to the active document only; documents that already finished
                // received their EndPrint from the PrintPage handler.
                myPrintDocument.EndPrint +=
                    new PrintEventHandler(
                        (sender, e) =>
                        {
                            if (null != pdActive)
                            {
                                miOnEndPrint.Invoke(
                                    pdActive, new object[] { e });
                            }
                        });

                // Prints a page from the active document, and when that document has no pages
                // left, ends it and starts the next detail document of the same group or the first
                // document of the next group that has displayable items.
                myPrintDocument.PrintPage +=
                    new PrintPageEventHandler(
                        (sender, e) =>
                        {
                            Font oFont = Control.DefaultFont;
                            using (Font oFontWork = new Font(oFont.Name, 20, oFont.Style, oFont.Unit))
                            {
                                // Option and sub-item lists are filled anew by each PrintDocument
                                // call below, so they are emptied at the start of every page.
                                stDispPatternInfo.szOptionList.Clear();
                                stDispPatternInfo.szSubItemNameList.Clear();

                                szOptionList.Clear();

                                if (null != pdActive)
                                {
                                    miOnPrintPage.Invoke(
                                        pdActive, new object[] { e });

                                    // Carries a cancel raised by the inner page into the shared
                                    // args, so the EndPrint call below sees it.
                                    eLastPrintEventArgs.Cancel = e.Cancel;

                                    // Switching is done only after the inner document's last page
                                    // has printed, as long as printing was not cancelled.
                                    if ((false == e.Cancel)
                                           && (false == e.HasMorePages))
                                    {
                                        //改ページ準備
                                        szSubItemNameList.Clear();
                                        // Ends the finished document before pdActive is cleared;
                                        // if no successor is found, pdActive stays null and later
                                        // pages do nothing.
                                        miOnEndPrint.Invoke(
                                            pdActive, new object[] { eLastPrintEventArgs });
                                        e.Cancel = eLastPrintEventArgs.Cancel;
                                        pdActive = null;
                                        if (false == eLastPrintEventArgs.Cancel)
                                        {
                                            ST_PARAMETER_GROUP stGroup =
                                                (ST_PARAMETER_GROUP)enumerator.Current;
                                            // Within the same group the base editor is asked for
                                            // the next detail document, using and updating the
                                            // detail index kept in the field.
                                            if (wGroupID == stGroup.wGroupID)
                                            {
                                                IPVDBaseEditorControl baseEditor =
                                                    (IPVDBaseEditorControl)m_BaseEditorCtrl;
                                                stDispPatternInfo.wGroupID = stGroup.wGroupID;

                                                pdActive = baseEditor.PrintDocument(
                                                    false, ref m_iDetailItemIndex, ref stDispPatternInfo);

                                                // When the editor did not return a sub document, the
                                                // next detail item is selected and the display
                                                // pattern is reset to index 0 with a count of 1.
                                                if (false == stDispPatternInfo.bGetSubPrintDocument)
                                                {
                                                    m_iDetailItemIndex++;
                                                    stDispPatternInfo.iCurrentDispIndex = 0;
                                                    stDispPatternInfo.iDispPatternCount = 1;
                                                }

                                                if (pdActive != null)
                                                {
                                                    // The header for a detail page is the group's
                                                    // category label followed by the sub-item names and
                                                    // options the editor reported for it.
                                                    strOriginalHedder = stGroup.strCategoryLabel;
                                                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                                    {
                                                        foreach (string strOption in stDispPatternInfo.szSubItemNameList)
                                                        {
                                                            szSubItemNameList.Add(strOption);
                                                        }
                                                    }
                                                    if (0 < stDispPatternInfo.szOptionList.Count)
                                                    {
                                                        foreach (string strOption in stDispPatternInfo.szOptionList)
                                                        {
                                                            szOptionList.Add(strOption);
                                                        }
                                                    }
                                                    // Requests another page so the print loop calls this
                                                    // handler again, now with the new active document.
                                                    e.HasMorePages = true;
                                                    miOnBeginPrint.Invoke(
                                                        pdActive, new object[] { eLastPrintEventArgs });
                                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                                }
                                                else
                                                {
                                                    // With no document and no remainder left in the
                                                    // current group, the enumerator is moved on to find
                                                    // the next group.
                                                    if (false == stDispPatternInfo.bRemainder)
                                                    {
                                                        ushort wBeforeGroupID = wGroupID;
                                                        // Enumerator entries whose ID equals the current
                                                        // group or the one last checked are skipped, so each
                                                        // distinct group ID is tested once with
                                                        // IsExistDispItem.
                                                        while (enumerator.MoveNext())
                                                        {
                                                            stGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                                                            if ((wGroupID != stGroup.wGroupID) &&
                                                                (wBeforeGroupID != stGroup.wGroupID))
                                                            {
                                                                wBeforeGroupID = stGroup.wGroupID;
                                                                if (true == this.IsExistDispItem(wBeforeGroupID))
                                                                {
                                                                    stDispPatternInfo.bGetSubPrintDocument = false;
                                                                    stDispPatternInfo.wGroupID = stGroup.wGroupID;
                                                                    e.HasMorePages = true;
                                                                    wGroupID = stGroup.wGroupID;
                                                                    strOriginalHedder = stGroup.strCategoryLabel;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                        // HasMorePages was set only when a group with
                                                        // displayable items was found; otherwise the wrapper
                                                        // prints no further pages.
                                                        if (e.HasMorePages)
                                                        {
                                                            // An empty declaration name is passed here, while
                                                            // the first group is shown with its declaration
                                                            // name.
                                                            DisplayParameterDataForPrint("");

                                                            baseEditor =
                                                                (IPVDBaseEditorControl)m_BaseEditorCtrl;

                                                            //D39233ハンガー柄 付属データの印刷、15.5cm以上の指示は2枚目になる対応
                                                            baseEditor.SetDataPartColsWidth(0, iDataPartWidth);

                                                            // A new group starts from detail index 0 with true
                                                            // as the first argument, as the first group does
                                                            // before printing starts.
                                                            int iDetailItemIndex = 0;
                                                            pdActive = baseEditor.PrintDocument(
                                                                true, ref iDetailItemIndex, ref stDispPatternInfo);

                                                            miOnBeginPrint.Invoke(
                                                                pdActive, new object[] { eLastPrintEventArgs });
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

                // Page settings for each page come from the active inner document, so a group can
                // change the page layout.
                myPrintDocument.QueryPageSettings +=
                    new QueryPageSettingsEventHandler(
                        (sender, e) =>
                        {
                            if (null != pdActive)
                            {
                                miOnQueryPageSettings.Invoke(
                                    pdActive, new object[] { e });
                            }
                        });

                // The wrapper assigned here is the object returned to the caller.
                gxw3PrintDocument4BackEnd = myPrintDocument;
            }

            return gxw3PrintDocument4BackEnd;
        }


        /// <summary>
        /// OriginalHeader取得
        /// </summary>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
			// The first header line is the stored header text: the category title for the first
			// group and the category label for later groups.
			e.szOriginalHeader.Add(strOriginalHedder);

			string strResult = "";

            if (0 < szSubItemNameList.Count)
            {
                foreach (string strOption in szSubItemNameList)
                {
					// The indent grows by two spaces per sub-item name, so the first name gets two
					// spaces and the third gets six.
					strResult += "  ";
					e.szOriginalHeader.Add(strResult + strOption );
                }
            }
            // Options reuse the final indent from the sub-item loop; for example, after two
            // sub-item names each option is prefixed with four spaces, and with no sub-items they
            // get none.
            if (0 < szOptionList.Count)
            {
                foreach (string strOption in szOptionList)
                {
                    e.szOriginalHeader.Add(strResult  + strOption );
                }
            }
        }

        //--- <<< 2015/10/14 Change 印刷対応

        /// <summary>
        /// 引数のデータを現在のファイルの内容に置き換えて、各種設定情報を行う。
        /// </summary>
        /// <param name="szDeclName">宣言名</param>
        /// <returns>設定処理正常終了：true/異常終了：false</returns>
        protected bool DisplayParameterDataForPrint(string szDeclName)
        {
            // Sets the print flag before switching groups, so the switch is made with the editor
            // in print mode.
            IPVDBaseEditorControl baseEditor =
                (IPVDBaseEditorControl)m_BaseEditorCtrl;

            baseEditor.SetPrintFlg(true);
            // The group ID comes from m_stActiveGroup, not from the group being printed; only the
            // declaration name is taken from the argument.
            baseEditor.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);
            // Both calls return no status here, so this method returns true in every case.
            return true;
        }

        //--- >>> 2015/10/14 Change 印刷対応        
    }
}
