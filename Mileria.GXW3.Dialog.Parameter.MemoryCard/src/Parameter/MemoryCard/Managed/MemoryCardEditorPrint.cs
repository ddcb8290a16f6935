/*
 * Adds printing to the memory card editor by building one outer PrintDocument that chains the
 * PrintDocuments produced by the base editor control, one parameter group and detail item at a
 * time. GetPrintDocument finds the protected OnBeginPrint, OnEndPrint, OnPrintPage and
 * OnQueryPageSettings methods of PrintDocument by reflection, and the outer handlers invoke them
 * on whichever inner document is active. The handlers share the group enumerator, the active
 * document, the pattern info and the detail index as captured state. OnRequestOriginalHeader feeds
 * the current category, sub item and option lines to the common print module.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Print.Managed;


namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    /// <summary>
    /// メモリカード設定　印刷機能付
    /// </summary>
    public class MemoryCardEditorPrint : MemoryCardEditor
    {
        #region private変数

        /// <summary>
        /// Index of the next detail item to request within the current group; reset to 0 per print
        /// run and per new group, and passed by ref so the control can move it.
        /// </summary>
        private int m_iDetailItemIndex;
        protected IPrintDocument m_gxw3PrintDocument;
        /// <summary>
        /// Header state read by OnRequestOriginalHeader: the category label of the group being
        /// printed, plus, in the two lists below, the sub item names and options of the active
        /// inner document.
        /// </summary>
        private string strOriginalHedder = "";
        private List<string> szSubItemNameList= new List<string>();
        private List<string> szOptionList = new List<string>();

        #endregion  //private変数


        #region Public メソッド

        /// <summary>
        /// 印刷用のPrintDocumentを返す
        /// </summary>
        /// <param name="gxw3PrintDocument">GXW3共通PrintDocument</param>
        /// <returns>印刷用 PrintDocumen</returns>
        public PrintDocument GetPrintDocument(IPrintDocument gxw3PrintDocument)
        {
            // The pattern info is a local captured by the handlers below, so changes made during
            // one page are still there on the next.
            m_iDetailItemIndex = 0;
            ST_DISP_PATTERNINFO stDispPatternInfo = new ST_DISP_PATTERNINFO();
            stDispPatternInfo.Clear();

            m_gxw3PrintDocument = gxw3PrintDocument;
            if (null != m_gxw3PrintDocument)
            {
                // Stays subscribed for the whole print run and is removed in the EndPrint handler;
                // a new delegate for the same method and target removes it.
                m_gxw3PrintDocument.RequestOriginalHeader += new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }

            // OnBeginPrint / OnEndPrint / OnPrintPage / OnQueryPageSettings をプロテクト解除して使えるようにする
            MethodInfo miOnBeginPrint   = null;
            // These methods are protected on PrintDocument; invoking them on an inner document
            // raises its events, so its own handlers run with the outer event args.
            MethodInfo miOnEndPrint     = null;
            MethodInfo miOnPrintPage    = null;
            MethodInfo miOnQueryPageSettings = null;

            ushort lastGroupId = 0;


            // PrintDocument型に対して処理を行う
            Type type = typeof(PrintDocument);

            // 各メソッドのインスタンスを取得する
            miOnBeginPrint = type.GetMethod(
                "OnBeginPrint",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(PrintEventArgs) },
                null);

            miOnEndPrint = type.GetMethod(
                "OnEndPrint",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(PrintEventArgs) },
                null);

            miOnPrintPage = type.GetMethod(
                "OnPrintPage",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(PrintPageEventArgs) },
                null);

            miOnQueryPageSettings = type.GetMethod(
                "OnQueryPageSettings",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod,
                null,
                new Type[] { typeof(QueryPageSettingsEventArgs) },
                null);

            // Args of the last outer BeginPrint, reused to begin and end every inner document;
            // their Cancel carries cancellation between inner and outer documents.
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();

            IEnumerator  enumerator = null;
            // The inner document currently forwarded to; null means there is nothing to forward.
            PrintDocument pdActive = null;

            PrintDocument pd = new PrintDocument();


            // 印刷対象のデータがあるかチェック
            IEnumerable eStGroupArray = m_stGroupArray;
            // Finds the first group with something to display and leaves the enumerator on it for
            // the handlers. Only a change of wGroupID is tested, starting from 0: for IDs 0, 3, 3,
            // 5 the ID 0 is never tested, 3 is tested once and 5 only if 3 has nothing to display.
            enumerator = eStGroupArray.GetEnumerator();
            ushort lastCategory = 0;
            bool isPrintableItemExist = false;
            while (enumerator.MoveNext())
            {
                ST_PARAMETER_GROUP item = (ST_PARAMETER_GROUP)enumerator.Current;
                if (lastCategory != item.wGroupID)
                {
                    lastCategory = item.wGroupID;
                    if (IsExistDispItem(lastCategory))
                    {
                        isPrintableItemExist = true;
                        break;
                    }
                }
            }

            if (isPrintableItemExist)
            {
                ST_PARAMETER_GROUP item = (ST_PARAMETER_GROUP)enumerator.Current;
                lastGroupId = item.wGroupID;
                DisplayParameterData(lastGroupId);

                strOriginalHedder = item.strCategoryLabel;

                IBaseEditorControl ctrl = (IBaseEditorControl)m_BaseEditorCtrl;
                int index = 0;
                stDispPatternInfo.bGetSubPrintDocument = false;
                // The first document of a group is requested with true and a fresh index of 0;
                // later ones in PrintPage pass false and m_iDetailItemIndex.
                pdActive = ctrl.PrintDocument(
                    true, 
                    ref index,
                    ref stDispPatternInfo);
            }

            // If no group had items, pdActive stays null, every handler forwards nothing and the
            // outer document ends after one page.
            pd.BeginPrint += delegate(object sender, PrintEventArgs e) 
            {
                // active印刷対象のOnBeginPrintを呼ぶ
                // PrintDocumentに渡されるのは、ローカル変数(スタックメモリ)になるため、
                // 本体のpdActivePDが無効になった後も、こちらからアクセスできる事があるため、先頭に置く
                if (pdActive != null)
                {
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                }

                // 最後に呼ばれたEventArgsを後の処理用に保持しておく
                eLastPrintEventArgs = e;
            };

            // Ends the inner document still active, then removes the header handler.
            pd.EndPrint += delegate(object sender, PrintEventArgs e)
            {
                if (pdActive != null)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                }

                if (null != m_gxw3PrintDocument)
                {
                    m_gxw3PrintDocument.RequestOriginalHeader -= new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
                }
            };

            pd.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                // 過去の印刷情報をクリアしておく
                stDispPatternInfo.szOptionList.Clear();
                // Emptied before each page so entries from an earlier page are not copied into the
                // header lists below.
                stDispPatternInfo.szSubItemNameList.Clear();

                if (pdActive != null)
                {
                    // pdActive の残りを印刷
                    miOnPrintPage.Invoke(pdActive, new object[] { e });

                    // The inner page's cancel is copied so the EndPrint and BeginPrint calls below
                    // see it; a successor is looked for only when the inner document printed its
                    // last page without cancel, otherwise the next outer page continues it.
                    eLastPrintEventArgs.Cancel = e.Cancel;

                    // 印刷キャンセルでなく、余りない
                    if (!e.Cancel && !e.HasMorePages)
                    {
                        szSubItemNameList.Clear();
                        szOptionList.Clear();
                        // 最終印刷ページまで行った場合、ここで
                        // active分の PrintDocument で実施した
                        // OnEndPrint的なものを実行する
                        // ここで実施しないと、QueryPageSettings内で実施する
                        // サブアイテムに対応出来ない
                        miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                        // The inner EndPrint can cancel the outer job as well.
                        e.Cancel = eLastPrintEventArgs.Cancel;

                        pdActive = null;

                        //印刷キャンセルでない
                        if (!eLastPrintEventArgs.Cancel)
                        {
                            ST_PARAMETER_GROUP stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                            //最終印刷カテゴリでなければ、次の印刷始める　最終印刷カテゴリだと次のカテゴリがないので
                            if (lastGroupId == stParameterGroup.wGroupID)
                            {
                                IBaseEditorControl ctrl = (IBaseEditorControl)m_BaseEditorCtrl;
                                stDispPatternInfo.wGroupID = stParameterGroup.wGroupID;
                                // Asks the control for the next document of the same group,
                                // starting from m_iDetailItemIndex.
                                pdActive = ctrl.PrintDocument(
                                    false,
                                    ref m_iDetailItemIndex,
                                    ref stDispPatternInfo);
                                //サブアイテムがない場合 
                                if (!stDispPatternInfo.bGetSubPrintDocument)
                                {
                                    // Without a sub document the index moves one past whatever the
                                    // call left, e.g. from 2 to 3, and the display pattern is
                                    // reset to a single one.
                                    m_iDetailItemIndex = m_iDetailItemIndex + 1;
                                    //実質、発生表示情報は使用しない
                                    stDispPatternInfo.iCurrentDispIndex = 0;
                                    stDispPatternInfo.iDispPatternCount = 1;
                                }
                                if (pdActive != null)
                                {

                                    strOriginalHedder = stParameterGroup.strCategoryLabel;
                                    // The header lists were cleared when the previous document
                                    // ended, so they now hold only this document's sub item names
                                    // and options.
                                    if (0 < stDispPatternInfo.szSubItemNameList.Count)
                                    {
                                        foreach (string strSubItemName in stDispPatternInfo.szSubItemNameList)
                                        {
                                            szSubItemNameList.Add(strSubItemName);
                                        }
                                    }
                                    if (0 < stDispPatternInfo.szOptionList.Count)
                                    {
                                        foreach (string strOptionList in stDispPatternInfo.szOptionList)
                                        {
                                            szOptionList.Add(strOptionList);
                                        }
                                    }
                                    // The new document starts on the next outer page, after that
                                    // page's QueryPageSettings has been forwarded to it.
                                    e.HasMorePages = true;
                                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                }
                                else
                                {
                                    // With no further document in this group and bRemainder false,
                                    // the enumerator moves to the next group whose ID differs from
                                    // the current and the last tested one and has something to
                                    // display.
                                    if (!stDispPatternInfo.bRemainder)
                                    {
                                        ushort prevGroupId = lastGroupId;
                                        while (enumerator.MoveNext())
                                        {
                                            stParameterGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                                            if ((lastGroupId != stParameterGroup.wGroupID) &&
                                                (prevGroupId != stParameterGroup.wGroupID))
                                            {
                                                prevGroupId = stParameterGroup.wGroupID;
                                                if (IsExistDispItem(prevGroupId))
                                                {
                                                    stDispPatternInfo.bGetSubPrintDocument = false;
                                                    stDispPatternInfo.wGroupID = stParameterGroup.wGroupID;
                                                    e.HasMorePages = true;
                                                    lastGroupId = stParameterGroup.wGroupID;
                                                    strOriginalHedder = stParameterGroup.strCategoryLabel;
                                                    break;
                                                }
                                            }
                                        }
                                        // HasMorePages was false on entry here, so it is true only
                                        // if the loop found a group; otherwise printing ends on
                                        // this page.
                                        if (e.HasMorePages)
                                        {
                                            m_iDetailItemIndex = 0;
                                            DisplayParameterData(lastGroupId);
                                            ctrl = (IBaseEditorControl)m_BaseEditorCtrl;
                                            int index = 0;
                                            // A new group starts like the first one: data
                                            // displayed, then true with index 0.
                                            pdActive = ctrl.PrintDocument(
                                                true,
                                                ref index,
                                                ref stDispPatternInfo);
                                            miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                            e.Cancel = eLastPrintEventArgs.Cancel;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            };

            // QueryPageSettings runs before each PrintPage, so the active inner document sets the
            // settings of the page it is about to print.
            pd.QueryPageSettings += delegate(object sender, QueryPageSettingsEventArgs e)
            {
                if (pdActive != null)
                {
                    // active分の QueryPageSettings の QueryPageSettingsEventArgs を引き継ぎ
                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                } //if (pdActive != null)

            };
            return pd;
        }

        #endregion

        private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
        {
            // The category label comes first, then each sub item name indented two more spaces
            // than the one before, then every option at the deepest indent: sub items A and B with
            // option X give label, "  A", "    B", "    X"; with no sub items options get no
            // indent.
            e.szOriginalHeader.Add(strOriginalHedder);
            string sublevel = "";
            if (0 < szSubItemNameList.Count)
            {
                foreach (string strSubItemName in szSubItemNameList)
                {
                    sublevel += "  ";
                    e.szOriginalHeader.Add(sublevel + strSubItemName);
                }
            }
            if (0 < szOptionList.Count)
            {
                foreach (string strOptionList in szOptionList)
                {
                    e.szOriginalHeader.Add(sublevel + strOptionList);
                } 
            }
        }

        /// <summary>
        /// 各Editor固有情報を印刷用Editorの固有情報に書き換える
        /// </summary>
        /// <param name="stPartsEditorInfo">family:code情報</param>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Overwrites any incoming class name with the fully qualified name of the print
            // variant of the simple parameter control.
            stPartsEditorInfo.szClassName =
                "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";
        }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransferインスタンス</param>
        public MemoryCardEditorPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {

        }

        #endregion

    }
}
