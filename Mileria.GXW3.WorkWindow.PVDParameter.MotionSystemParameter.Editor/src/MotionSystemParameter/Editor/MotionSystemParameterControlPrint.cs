/*
 * Turns the motion-system editor into a print source made up of several parts. GetPrintDocument
 * returns one outer PrintDocument whose handlers call, through reflection, the protected On*
 * methods of an inner document taken from the editor control. When an inner document runs out of
 * pages, the outer PrintPage handler asks the editor for the next detail document of the same
 * group, or moves the group enumerator on to the next group that has display items, so all parts
 * come out as one print job. The header text, sub-item names and options set along the way are
 * read by OnRequestOriginalHeader when the print service asks for the page header.
 */
using System;
using System.Collections;          // IEnumerator
using System.Drawing;              // Font
using System.Drawing.Printing;     // PrintDocument,PrintEventHandler,PageEventHandler,QueryPageSettingsEventHandler
using System.Collections.Generic;  // List,Dictionary
using System.Windows.Forms;        // Control
using System.Reflection;           // MethodInfo,BindingFlags
using Mileria.GXW3.WorkWindow.PVDParameter.Common;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Editor
{
    /// <summary>
    /// コントロールクラス
    /// </summary>
    public class MotionSystemParameterControlPrint : MotionSystemParameterControl
    {
        /// <summary>
        /// Index of the next detail document in the current group; it is reset to 0 for each new
        /// GetPrintDocument call and for each new group, and it advances only when no sub document
        /// was returned.
        /// </summary>
        private int m_iDetailItemIndex = 0;

        /// <summary>
        /// パーツエディタの名前変更する
        /// </summary>
        /// <param name="stPartsEditorInfo">パーツエディタ情報</param>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Makes the base load the print version of the parts editor in place of the
            // interactive one.
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.PVDParameter.Common.PVDPartsEditor.PVDSimpleParameterControlPrint";
        }

        /// <summary>
        /// PrintDoumentを取得する
        /// </summary>
        /// <param name="gxw3PrintDocument">印刷用ドキュメント</param>
        /// <returns>印刷用PrintDoument</returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // Cleared so that a second print starts again from the first detail document.
            m_iDetailItemIndex = 0;

            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();

            if (gxw3PrintDocument != null)
            {
                // The handler is removed before it is added, so calling GetPrintDocument again on
                // the same print document does not register the header handler twice.
                gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }
            if (gxw3PrintDocument != null)
            {
                gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;
            ushort wGroupID = 0;

            Type type = typeof(System.Drawing.Printing.PrintDocument);
            // OnBeginPrint, OnEndPrint, OnPrintPage and OnQueryPageSettings are protected on
            // PrintDocument, so reflection is the only way to raise an inner document's events
            // from the outer one.
            miOnBeginPrint = type.GetMethod("OnBeginPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            miOnEndPrint = type.GetMethod("OnEndPrint", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintEventArgs) }, null);
            miOnPrintPage = type.GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.PrintPageEventArgs) }, null);
            miOnQueryPageSettings = type.GetMethod("OnQueryPageSettings", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod, null, new Type[] { typeof(System.Drawing.Printing.QueryPageSettingsEventArgs) }, null);
            // A placeholder that the outer BeginPrint replaces with the real event args; those
            // args are reused to begin and end each later inner document.
            System.Drawing.Printing.PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();

            IEnumerator enumerator = null;
            PrintDocument pdActive = null;
            PrintDocument pdMain = new System.Drawing.Printing.PrintDocument();

            if (gxw3PrintDocument == null)
            {
                // Without a print document, an outer document with no handlers is returned, so
                // printing it produces nothing from this editor.
                return pdMain;
            }

            // The enumerator is captured by the handlers below and keeps its position for the
            // whole print job.
            enumerator = ((IEnumerable)m_stGroupArray).GetEnumerator();

            ushort wBeforGroupID = 0;
            // 未選択は省く
            bool searchFlg = false;
            // Stops at the first group whose ID is not 0, since 0 counts as not selected; the
            // enumerator is left on that group.
            while (enumerator.MoveNext())
            {
                ST_PARAMETER_GROUP stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;

                if (wBeforGroupID != stParameterGroup.wGroupID)
                {
                    searchFlg = true;
                    break;
                }
            }

            PrintDocument pdSettings = (PrintDocument)gxw3PrintDocument;
            // Printable data width: page width minus both margins minus twice the printable-area X
            // offset; for example 850 - 100 - 100 - 2 * 12 = 626, in the page settings' units.
            int iDataPartWidth = pdSettings.DefaultPageSettings.Bounds.Width - pdSettings.DefaultPageSettings.Margins.Left - pdSettings.DefaultPageSettings.Margins.Right - ((int)pdSettings.DefaultPageSettings.PrintableArea.X) * 2;

            // When no selected group exists, pdActive stays null and every outer handler does
            // nothing.
            if (searchFlg == true)
            {
                ST_PARAMETER_GROUP stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                wGroupID = stParameterGroup.wGroupID;
                DisplayParameterDataForPrint(stParameterGroup.strDeclName);

                // ヘッダ表示用
                this.strOriginalHedder = PVDStringResource.Instance.GetString((GXW3StringID)83204);

                // 幅指定
                IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;
                // The data columns are fitted to the printable width before the first inner
                // document is built.
                IF.SetDataPartColsWidth(0, iDataPartWidth);

                int iCommentItemIndex = 0;
                // True as the first PrintDocument argument gives the group's opening document,
                // using a throwaway comment index.
                stDispPatternInfo.bGetSubPrintDocument = false;
                pdActive = IF.PrintDocument(true, ref iCommentItemIndex, ref stDispPatternInfo);
            }

            // 印刷ドキュメントのイベントを登録する
            pdMain.BeginPrint += delegate(Object sender, PrintEventArgs e)
            {
                // Each outer event is passed to the current inner document only while one exists.
                if (pdActive != null)
                {
                    miOnBeginPrint.Invoke(pdActive, new Object[] { e });
                }
                // Stored so that later inner documents can be begun and ended with the same args,
                // and so their Cancel can be read back.
                eLastPrintEventArgs = e;
            };
            pdMain.EndPrint += delegate(Object sender, PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnEndPrint.Invoke(pdActive, new Object[] { e });
                }
            };
            // Runs for each outer page: it prints one page of the inner document and, when that
            // document is used up, switches to the next one in the same call.
            pdMain.PrintPage += delegate(Object sender, PrintPageEventArgs e)
            {
                Font font = Control.DefaultFont;

                // Options are cleared on every page and filled again only when a new detail
                // document starts; sub-item names are cleared only when an inner document ends.
                stDispPatternInfo.szOptionList.Clear();
                stDispPatternInfo.szSubItemNameList.Clear();

                szOptionList.Clear();

                if (pdActive != null)
                {
                    miOnPrintPage.Invoke(pdActive, new Object[] { e });

                    // A cancel raised by the inner page is copied into the shared args, so the
                    // EndPrint and BeginPrint calls below see it.
                    eLastPrintEventArgs.Cancel = e.Cancel;

                    // Switching happens only when the inner document asks for no more pages and
                    // nothing was cancelled.
                    if (e.Cancel == false && e.HasMorePages == false)
                    {
                        szSubItemNameList.Clear();
                        // The finished inner document is ended with the shared args, and any
                        // cancel it raises is passed back to the outer page.
                        miOnEndPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
                        e.Cancel = eLastPrintEventArgs.Cancel;
                        pdActive = null;

                        if (eLastPrintEventArgs.Cancel == false)
                        {
                            // The enumerator still sits on the group being printed, because it
                            // moves only in the group search below.
                            ST_PARAMETER_GROUP stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;

                            if (wGroupID == stParameterGroup.wGroupID)
                            {
                                IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;

                                stDispPatternInfo.wGroupID = stParameterGroup.wGroupID;

                                // False asks for the next detail document; m_iDetailItemIndex says
                                // which one, and stDispPatternInfo reports whether a sub document
                                // was returned.
                                pdActive = IF.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);

                                // With no sub document, the next call moves to the next detail
                                // item and starts its display pattern at index 0 of 1.
                                if (stDispPatternInfo.bGetSubPrintDocument == false)
                                {
                                    m_iDetailItemIndex = m_iDetailItemIndex + 1;
                                    stDispPatternInfo.iCurrentDispIndex = 0;
                                    stDispPatternInfo.iDispPatternCount = 1;
                                }

                                if (pdActive != null)
                                {
                                    // ヘッダ表示用
                                    this.strOriginalHedder = stParameterGroup.strCategoryLabel;

                                    // The sub-item names and options of the new detail document
                                    // are copied into the fields read by the header handler.
                                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                    {
                                        foreach (string strSubItem in stDispPatternInfo.szSubItemNameList)
                                        {
                                            szSubItemNameList.Add(strSubItem);
                                        }
                                    }
                                    if (0 < stDispPatternInfo.szOptionList.Count)
                                    {
                                        foreach (string strOption in stDispPatternInfo.szOptionList)
                                        {
                                            szOptionList.Add(strOption);
                                        }
                                    }

                                    // The outer job goes on to another page, which the new inner
                                    // document prints after its BeginPrint has run.
                                    e.HasMorePages = true;
                                    miOnBeginPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                }
                                else
                                {
                                    // Once the group has no more detail documents and no remainder
                                    // is flagged, the search looks for the next group to print.
                                    if (stDispPatternInfo.bRemainder == false)
                                    {
                                        ushort wTempGroupID = wGroupID;
                                        while (enumerator.MoveNext())
                                        {
                                            stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;

                                            // Skips entries that repeat the current group ID, and
                                            // also repeats of a group just found to have no
                                            // display items.
                                            if (wGroupID != stParameterGroup.wGroupID)
                                            {
                                                if (wTempGroupID != stParameterGroup.wGroupID)
                                                {
                                                    wTempGroupID = stParameterGroup.wGroupID;

                                                    // タブが存在するかチェック
                                                    if (IsExistDispItem(wTempGroupID) == true)
                                                    {
                                                        stDispPatternInfo.bGetSubPrintDocument = false;
                                                        stDispPatternInfo.wGroupID = stParameterGroup.wGroupID;
                                                        e.HasMorePages = true;
                                                        wGroupID = stParameterGroup.wGroupID;

                                                        // ヘッダ表示用
                                                        this.strOriginalHedder = stParameterGroup.strCategoryLabel;

                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Runs only when a new group was found in this call; with a
                                    // remainder flagged and no new group found, it does not run.
                                    if (e.HasMorePages == true)
                                    {
                                        // 印刷を続ける場合
                                        DisplayParameterDataForPrint(string.Empty);

                                        IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;
                                        IF.SetDataPartColsWidth(0, iDataPartWidth);

                                        int iCommentItemIndex = 0;
                                        // The new group's detail documents are counted again from
                                        // 0.
                                        m_iDetailItemIndex = 0;
                                        pdActive = IF.PrintDocument(true, ref iCommentItemIndex, ref stDispPatternInfo);
                                        if (pdActive != null)
                                        {
                                            miOnBeginPrint.Invoke(pdActive, new Object[] { eLastPrintEventArgs });
                                            e.Cancel = eLastPrintEventArgs.Cancel;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            };
            pdMain.QueryPageSettings += delegate(Object sender, QueryPageSettingsEventArgs e)
            {
                if (pdActive != null)
                {
                    // Page settings for each outer page come from the current inner document.
                    miOnQueryPageSettings.Invoke(pdActive, new Object[] { e });
                }
            };
            // All handlers share pdActive, the enumerator, wGroupID and stDispPatternInfo, so the
            // returned document keeps all of its print state in them.
            return pdMain;
        }

        /// <summary>
        /// 印刷時のヘッダ設定呼び出し元
        /// </summary>
        /// <param name="sender">イベント呼び出し元</param>
        /// <param name="e">情報が入っているイベント引数</param>
        private void OnRequestOriginalHeader(Object sender, RequestOriginalHeaderEventArgs e)
        {
            // The category header comes first. Each sub-item adds two more spaces of indent, and
            // every option uses the deepest indent: sub-items ["A","B"] and option ["X"] give "
            // A", "    B", "    X".
            e.szOriginalHeader.Add(strOriginalHedder);
            string szTabIndent = "";
            if (0 < szSubItemNameList.Count)
            {
                foreach (string strSubItem in szSubItemNameList)
                {
                    szTabIndent += "  ";
                    e.szOriginalHeader.Add(szTabIndent + strSubItem);
                }
            }
            if (0 < szOptionList.Count)
            {
                foreach (string strOption in szOptionList)
                {
                    e.szOriginalHeader.Add(szTabIndent + strOption);
                }
            }
        }

        /// <summary>
        /// 印刷時ヘッダ用の文字列
        /// </summary>
        private string strOriginalHedder = "";
        /// <summary>
        /// Filled by the PrintPage handler when a detail document starts, and read by
        /// OnRequestOriginalHeader.
        /// </summary>
        private List<string> szSubItemNameList = new List<string>();
        private List<string> szOptionList = new List<string>();

        /// <summary>コンストラクタ</summary>
        public MotionSystemParameterControlPrint()
            : base(PVDEventTransfer.InstanceForPrint)
        {
        }

        /// <summary>
        /// 保持しているパラメータから印刷用の描画情報を作成する。
        /// </summary>
        /// <param name="szDeclName">宣言名</param>
        /// <returns>True：成功</returns>
        protected bool DisplayParameterDataForPrint(string szDeclName)
        {
            IPVDBaseEditorControl IF = (IPVDBaseEditorControl)m_BaseEditorCtrl;
            // Puts the inner editor in print mode before the display group is switched.
            IF.SetPrintFlg(true);

            // 描画情報切替。
            IF.SwitchingShowGroup(szDeclName, m_stActiveGroup.wGroupID, true, false, false);

            // Always true; nothing from the inner calls is checked.
            return true;
        }
    }
}
