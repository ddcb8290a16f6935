/*
 * Builds one printable document that prints every parameter group of the unit, one after another,
 * by chaining the print documents that the base editor control hands out. GetPrintDocument returns
 * a master PrintDocument whose event handlers forward each event to the current inner document
 * through reflection. When an inner document runs out of pages, SetDoNotCancelBotton gets the next
 * detail item of the same group or moves on to the next group. The fields hold the header text,
 * sub-item names and option names, which OnRequestOriginalHeader reads whenever the GXW3 print
 * side asks for page header lines.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;

using Hashtable = System.Collections.Hashtable;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Print.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.BuiltInUnit.Editor
{
    /// <summary>
    /// 加工パラメータ設定画面(印刷用)
    /// </summary>
    public class BuiltInUnitParameterControlPrint : BuiltInUnitParameterControl
    {
        /// <summary>
        /// オリジナルのページヘッダー
        /// </summary>
        string strOriginalHedder = "";

        /// <summary>
        /// 改名された上位の項目名
        /// </summary>
        List<string> szSubItemNameList = new List<string>();

        /// <summary>
        /// オプション名
        /// </summary>
        List<string> szOptionList = new List<string>();

        /// <summary>
        /// パーツエディタの詳細項目のインデックス
        /// </summary>
        int m_iDetailItemIndex = 0;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuiltInUnitParameterControlPrint()
            : base(EventTransfer.InstanceForPrint)
        {
        
        }

        /// <summary>
        /// 印刷クラス名の作成。
        /// </summary>
        /// <param name="stPartsEditorInfo">パーツエディタ情報</param>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // For example, a class name "Foo" becomes "FooPrint", which selects the print variant
            // of the editor class.
            stPartsEditorInfo.szClassName = stPartsEditorInfo.szClassName + "Print" ;
        }


        /// <summary>
        /// 印刷用プリントドキュメントの取得
        /// </summary>
        /// <param name="gxw3PrintDocument">GXW3印刷</param>
        /// <returns>印刷用プリントドキュメント</returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // Restarts the detail item walk, so each new master document begins at the first
            // detail item.
            m_iDetailItemIndex = 0;

            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();

            if (null != gxw3PrintDocument)
            {
                // Removing a handler that was never added has no effect, so removing before adding
                // leaves exactly one subscription even when this method is called more than once.
                gxw3PrintDocument.RequestOriginalHeader -= OnRequestOriginalHeader;
            }
            if (null != gxw3PrintDocument)
            {
                gxw3PrintDocument.RequestOriginalHeader += OnRequestOriginalHeader;
            }

            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;

            ushort wGroupID = 0;

            // OnBeginPrint, OnEndPrint, OnPrintPage and OnQueryPageSettings are protected on
            // PrintDocument, so they are fetched by reflection; Invoke dispatches virtually, so
            // the inner document's overrides and event handlers run.
            Type ty = typeof(PrintDocument);

            miOnBeginPrint = ty.GetMethod("OnBeginPrint",
                                            BindingFlags.InvokeMethod |
                                            BindingFlags.Instance |
                                            BindingFlags.NonPublic,
                                            null,
                                            new Type[] { typeof(PrintEventArgs) },
                                            null);

            miOnEndPrint = ty.GetMethod("OnEndPrint",
                                            BindingFlags.InvokeMethod |
                                            BindingFlags.Instance |
                                            BindingFlags.NonPublic,
                                            null,
                                            new Type[] { typeof(PrintEventArgs) },
                                            null);

            miOnPrintPage = ty.GetMethod("OnPrintPage",
                                            BindingFlags.InvokeMethod |
                                            BindingFlags.Instance |
                                            BindingFlags.NonPublic,
                                            null,
                                            new Type[] { typeof(PrintPageEventArgs) },
                                            null);

            miOnQueryPageSettings = ty.GetMethod("OnQueryPageSettings",
                                            BindingFlags.InvokeMethod |
                                            BindingFlags.Instance |
                                            BindingFlags.NonPublic,
                                            null,
                                            new Type[] { typeof(QueryPageSettingsEventArgs) },
                                            null);

            // OnBeginPrintで同様に呼び出しても、OnEndPrintで使用する
            // 第1引数eはクリアされているので、直近のものを保存しておく。
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();

            System.Collections.IEnumerator enumerator = null;
            PrintDocument pdActive = null;
            // Only this master document goes back to the caller; the inner documents are driven
            // solely through the four handlers below.
            PrintDocument pdMaster = new PrintDocument();

            // 不揮発性メモリ入出力時、”除外項目データ設定”は除く
            if ("HighSpeedIO" == m_szUnitKind)
            {
                // RemoveAll changes the shared group list in place, so groups 3 and 4 also stay
                // removed for any later use of m_stGroupArray on this control.
                m_stGroupArray.RemoveAll(stParamGrp => 3 == stParamGrp.wGroupID);
                m_stGroupArray.RemoveAll(stParamGrp => 4 == stParamGrp.wGroupID);
            }

            // The handlers capture this enumerator, pdActive, wGroupID and stDispPatternInfo, so
            // they keep their position in the group walk from one print event to the next.
            enumerator = ((System.Collections.IEnumerable)m_stGroupArray).GetEnumerator();
            // １グループ目の初期表示
            if (enumerator.MoveNext())
            {
                // The first group is shown on the editor before its document is requested, and its
                // header is built so that the first page already has it.
                ST_PARAMETER_GROUP stParamGrp = (ST_PARAMETER_GROUP)enumerator.Current;
                wGroupID = stParamGrp.wGroupID;
                DisplayParameterData(wGroupID);
                CreateOriginalHedder(stParamGrp, ref strOriginalHedder);

                IBaseEditorControl editor = (IBaseEditorControl)m_BaseEditorCtrl;
                int iDetailItemIndex = 0;
                stDispPatternInfo.bGetSubPrintDocument = false; // 下位の印刷ドキュメント取得フラグをfalseにする。
                // If the editor returns null here, every handler skips forwarding and the master
                // document prints nothing.
                pdActive = editor.PrintDocument(true, ref iDetailItemIndex, ref stDispPatternInfo);
            }

            pdMaster.BeginPrint += delegate(object sender, PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                }

                // Keeps the args of the master's BeginPrint so later inner documents can be
                // started and ended with a PrintEventArgs, which the PrintPage handler does not
                // have.
                eLastPrintEventArgs = e;
            };

            pdMaster.EndPrint += delegate(object sender, PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                }
            };

            pdMaster.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // These lists are emptied before each page so that, after the inner page is
                // printed, they hold only names reported during that page.
                stDispPatternInfo.szOptionList.Clear();
                stDispPatternInfo.szSubItemNameList.Clear();

                if (pdActive != null)
                {
                    miOnPrintPage.Invoke(pdActive, new object[] { e });
                    // Copies a cancel from the inner page into the saved args, so the later
                    // OnEndPrint and OnBeginPrint calls see it.
                    eLastPrintEventArgs.Cancel = e.Cancel;

                    if (false == e.Cancel)
                    {
                        if (true == e.HasMorePages)
                        {
                            if (0 < stDispPatternInfo.szSubItemNameList.Count) 
                            {
                                if (0 < szSubItemNameList.Count)
                                {   // 2つ目以降のアイテムの際
                                    // Keeps the first sub-item name and replaces the rest; for
                                    // example [A, B, C] with new names [D] becomes [A, D]. With
                                    // one entry, RemoveRange(1, 0) removes nothing.
                                    szSubItemNameList.RemoveRange(1, szSubItemNameList.Count - 1);
                                }
                                    foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
                                {
                                    szSubItemNameList.Add(strSubItemName);
                                }
                            }

                            if (0 < stDispPatternInfo.szOptionList.Count) 
                            {
                                // Option names are replaced as a whole rather than merged.
                                szOptionList.Clear(); // クリアする。
                                foreach (string strSubItemName in stDispPatternInfo.szOptionList)
                                {
                                    szOptionList.Add(strSubItemName);
                                }
                            }
                        }

                        // The inner document is finished, so the header lists are reset before the
                        // next document fills them again.
                        if (false == e.HasMorePages)
                        {
                            szSubItemNameList.Clear(); // クリアする。
                            szOptionList.Clear();
                            // The inner document is ended with the saved BeginPrint args, and its
                            // Cancel is copied to the page so a cancel in OnEndPrint stops the
                            // master job.
                            miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                            e.Cancel = eLastPrintEventArgs.Cancel;
                            // Cleared first so that, if no next document is found, the later
                            // handlers stop forwarding.
                            pdActive = null;

                            // OnEndPrintでCancelされている場合は印刷を終了する。
                            if (false == eLastPrintEventArgs.Cancel)
                            {
                                // Only called when not cancelled; it may set e.HasMorePages to
                                // true and replace pdActive, which lets the master job go on into
                                // the next document.
                                SetDoNotCancelBotton(enumerator, ref wGroupID, ref stDispPatternInfo, ref pdActive, ref e, miOnBeginPrint, eLastPrintEventArgs);
                            }
                        }
                    }
                }
            };

            pdMaster.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                }
            };

            // Nothing is printed yet; the handlers run only when the caller prints this document.
            return pdMaster;
        }

        /// <summary>
        /// キャンセルにならないように抑止する。
        /// </summary>
        /// <param name="enumerator">enumerator</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="stDispPatternInfo">表示パターン情報</param>
        /// <param name="pdActive">印刷ドキュメント</param>
        /// <param name="e">印刷イベント</param>
        /// <param name="miOnBeginPrint">OnBeginPrint</param>
        /// <param name="eLastPrintEventArgs">印刷イベント</param>
        private void SetDoNotCancelBotton(System.Collections.IEnumerator enumerator, ref ushort wGroupID, ref ST_DISP_PATTERNINFO stDispPatternInfo, ref PrintDocument pdActive, ref PrintPageEventArgs e, MethodInfo miOnBeginPrint, PrintEventArgs eLastPrintEventArgs)
        {
            // The enumerator still points at the group whose document just ended.
            ST_PARAMETER_GROUP stParamGrp = (ST_PARAMETER_GROUP)enumerator.Current;
            // Goes on only while the tracked group ID matches the group the enumerator points at.
            if (wGroupID == stParamGrp.wGroupID)
            {
                IBaseEditorControl editor = (IBaseEditorControl)m_BaseEditorCtrl;
                stDispPatternInfo.wGroupID = stParamGrp.wGroupID;
                // Asks for the next document of the same group at the current detail index; the
                // editor may set bGetSubPrintDocument, and then the index is not moved on.
                pdActive = editor.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);
                if (false == stDispPatternInfo.bGetSubPrintDocument)
                {
                    // Moves to the next detail item and resets the display pattern to a single
                    // pattern at index 0.
                    ++m_iDetailItemIndex;
                    stDispPatternInfo.iCurrentDispIndex = 0;
                    stDispPatternInfo.iDispPatternCount = 1;
                }

                if (pdActive != null)
                {
                    // The sub-item and option names of the new document are appended to the lists
                    // that the header handler reads.
                    CreateOriginalHedder(stParamGrp, ref strOriginalHedder);
                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                    {
                        foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
                        {
                            szSubItemNameList.Add(strSubItemName);
                        }
                    }

                    if (0 < stDispPatternInfo.szOptionList.Count) 
                    {
                        foreach (string strSubItemName in stDispPatternInfo.szOptionList)
                        {
                            szOptionList.Add(strSubItemName);
                        }
                    }

                    // Makes the master ask for another page, which is printed by the new inner
                    // document.
                    e.HasMorePages = true;
                    // Starts the new inner document with the saved args; a cancel there is copied
                    // to the page and stops the job.
                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    e.Cancel = eLastPrintEventArgs.Cancel;
                }
                else
                {
                    // When bRemainder is set, no next group is looked for, HasMorePages stays
                    // false and the master job ends.
                    if (false == stDispPatternInfo.bRemainder)
                    {
                        // Skips entries that have the same group ID and stops at the first
                        // different one; if the list runs out, HasMorePages stays false and
                        // printing ends.
                        while (enumerator.MoveNext())
                        {
                            stParamGrp = (ST_PARAMETER_GROUP)enumerator.Current;
                            if (wGroupID != stParamGrp.wGroupID)
                            {
                                // Resets the sub-document flag so the new group's first request
                                // begins at the top level.
                                stDispPatternInfo.bGetSubPrintDocument = false; // 下位の印刷ドキュメント取得フラグをfalseにする。
                                stDispPatternInfo.wGroupID = stParamGrp.wGroupID;
                                e.HasMorePages = true;
                                wGroupID = stParamGrp.wGroupID;
                                CreateOriginalHedder(stParamGrp, ref strOriginalHedder);
                                break;
                            }
                        }

                        if (true == e.HasMorePages)
                        {
                            // The new group is shown on the editor before its first document is
                            // requested, as was done for the first group.
                            DisplayParameterData(wGroupID);
                            editor = (IBaseEditorControl)m_BaseEditorCtrl;
                            // A fresh index of 0 starts the new group at its first detail item,
                            // and m_iDetailItemIndex restarts at 0 for its later items.
                            int iDetailItemIndex = 0;
                            m_iDetailItemIndex = 0;
                            // A null result leaves pdActive null, so the page already promised by
                            // HasMorePages produces nothing more.
                            pdActive = editor.PrintDocument(true, ref iDetailItemIndex, ref stDispPatternInfo);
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

        /// <summary>
        /// オリジナルヘッダー要求イベントハンドラ
        /// </summary>
        /// <param name="sender">e</param>
        /// <param name="e">ヘッダー要求イベントアーグ</param>
        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // The group header always comes first, even when it is empty.
            e.szOriginalHeader.Add(strOriginalHedder);

            string strAddText = "";
            if (0 < szSubItemNameList.Count)
            {
                foreach (string strSubItemName in szSubItemNameList)
                {
                    // The indent grows by two spaces for each sub-item; for example, names [A, B]
                    // give "  A" and then "    B".
                    strAddText = strAddText + "  ";
                    e.szOriginalHeader.Add(strAddText + strSubItemName);
                }
            }

            if (0 < szOptionList.Count) 
            {
                foreach (string strSubItemName in szOptionList)
                {
                    // Each option uses the deepest sub-item indent, or no indent when there are no
                    // sub-item names.
                    e.szOriginalHeader.Add(strAddText + strSubItemName);
                }
            }
        }
    }
}
