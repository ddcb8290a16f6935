/*
 * Builds one outer PrintDocument that prints the high-speed I/O settings group by group, by
 * relaying its print events to inner documents obtained from the base channel editor control.
 * GetSubEditorPrintDocument adds a heading chosen by item ID to the pattern info. It loads the
 * first parameter group, gets that group's inner document, and hooks handlers on a new
 * PrintDocument that call the inner document's protected handlers through reflection. When an
 * inner document reports no more pages, PrintPage ends it and SetSubDoNotCancelBotton picks the
 * next detail item of the same group or the next group with a different ID. The enumerator,
 * wGroupID, pdActive and the pattern info are locals captured by the handler closures, so they
 * persist across pages of one print job.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 名　　称：高速I O関連設定
    /// </summary>
    public class ParamHighSpeedIODialogEditorControlPrint : ParamHighSpeedIODialogEditorControl
    {
        #region フィールド

        /// <summary>
        /// Detail index passed by ref for every non-first inner document of the current group; it
        /// is reset to 0 on each new document build and each new group, and incremented when the
        /// base control reports no sub document.
        /// </summary>
        Int32 m_iDetailItemIndex = 0;

        /// <summary>
        /// 型[UInt16] カウンタ入力（4Bottom）グループＩＤ
        /// </summary>
        private const UInt16 GroupIDCountOccInput = 4;

		/// <summary>
		/// 方法名：开始打印
		/// </summary>
        private const String MethodNameOnBeginPrint = "OnBeginPrint";

		/// <summary>
		/// 方法名；印刷終了
		/// </summary>
        private const String MethodNameOnEndPrint = "OnEndPrint";

		/// <summary>
		/// 方法名；印刷中実行中の文書ページが印刷された後に
		/// </summary>
        private const String MethodNameOnPrintPage = "OnPrintPage";

		/// <summary>
		/// 方法名；印刷ページの設定を設定する標準値が必要なときに、  PrintDocument.PrintPage イベントが発生する前に
		/// </summary>
        private const String MethodNameOnQueryPageSettings = "OnQueryPageSettings";

        /// <summary>
        /// Print Font
        /// </summary>
        private const Int32 PrintFontSize = 20;

        /// <summary>
        /// 型[Int32] Current Disp Index
        /// </summary>
        private const Int32 CurrentDispIndexDef = 0;
        /// <summary>
        /// 型[Int32] DispPatternCount
        /// </summary>
        private const Int32 DispPatternCountDef = 1;

        /// <summary>
        /// 插补脉冲捕捉の一応目Idx
        /// </summary>
        private const Int32 No1HearIdx=0;

        /// <summary>
        /// Index 0 is where each group heading is inserted, and 0 is also the lower bound of the
        /// count check, so the sub-item list is copied only when it is non-empty.
        /// </summary>
        private const Int32 SubItemNameBoundaryValue = 0;
        /// <summary>
        /// Lower bound for the option count check, so options are copied only when at least one
        /// exists.
        /// </summary>
        private const Int32 OptionBoundaryValue = 0;
        /// <summary>
        /// Category label of the group currently printing, used as the heading that is put into the
        /// sub-item name list.
        /// </summary>
        private String strOriginalHedder = "";

        /// <summary>
        /// サブ項目名リスト
        /// </summary>
        private List<String> szSubItemNameList = new List<String>();

        /// <summary>
        /// オプションリスト
        /// </summary>
        private List<String> szOptionList = new List<String>();
		#endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ParamHighSpeedIODialogEditorControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {

        }
        #endregion

        #region パブリックメソッド
        /// <summary>
		/// 印刷オブジェクトを得る
        /// </summary>
        /// <returns>印刷オブジェクト</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref  ST_DISP_PATTERNINFO stDispPatternInfoIn,
            Control ParentControl)
        {
            // Reset so a second document built by the same instance starts again from the first
            // detail item.
            m_iDetailItemIndex = 0;
            ST_DISP_PATTERNINFO stDispPatternInfo = stDispPatternInfoIn;
            // Cleared before the first group is requested; the base control's PrintDocument call
            // may set it, and later steps read it to decide whether to advance m_iDetailItemIndex.
            stDispPatternInfo.bGetSubPrintDocument = false;

			//汎用割込みパルスキャッチ
            if (ItemIDGenInterPulseCatch == this.ItemId)
            {
			    // Exactly one heading is added for the six recognised item IDs; any other item ID
			    // adds no heading before the group label.
			    stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning5));
                
            }
			//高速カウンタ
            else if (ItemIDHighSpeedCounter == this.ItemId)
            {
                stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning2));
                
            }
			//パルス幅計測
            else if (ItemIDIPulseWidthMeas == this.ItemId)
            {
                stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning3));
            }
			//位置決め処理
            else if (ItemIDPositioning == this.ItemId)
            {
                stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning4));
            }
			//パルス出力幅計測
			else if (ItemIDOPulseWidthMeas == ItemId)
			{
				stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning39));
			}
			//CPU PID
			else if (ItemIDCPUPIDSetting == this.ItemId)
			{
				stDispPatternInfo.szSubItemNameList.Add(StringResource.Instance.GetString(GXW3StringID.StrBaseYellowWarning21));
			}
			
            // Handles to PrintDocument's non-public instance handlers, each looked up with its
            // exact event-args type; invoking them on an inner document raises that document's own
            // events.
            MethodInfo miOnBeginPrint = null;
            MethodInfo miOnEndPrint = null;
            MethodInfo miOnPrintPage = null;
            MethodInfo miOnQueryPageSettings = null;
            UInt16 wGroupID = 0;

            Type t = typeof(PrintDocument);
            miOnBeginPrint
                = t.GetMethod(MethodNameOnBeginPrint, BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs), }, null);
            miOnEndPrint
                = t.GetMethod(MethodNameOnEndPrint, BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintEventArgs), }, null);
            miOnPrintPage
                = t.GetMethod(MethodNameOnPrintPage, BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.InvokeMethod, null, new Type[] { typeof(PrintPageEventArgs), }, null);
            miOnQueryPageSettings
                = t.GetMethod(MethodNameOnQueryPageSettings, BindingFlags.Instance | BindingFlags.NonPublic |
                BindingFlags.InvokeMethod, null, new Type[] { typeof(QueryPageSettingsEventArgs), }, null);

            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            System.Collections.IEnumerator enumerator = null;
            PrintDocument pdActive = null;
            // The returned document has no content of its own; every page it prints comes from
            // whichever inner document pdActive holds.
            PrintDocument bk = new PrintDocument();

			//イニシャライズ->GroupID=4 を削除する
            if (ItemIDHighSpeedCounter == m_iItemID)
            {
                // For the high-speed counter every group with ID 4 is removed from m_stGroupArray
                // itself, so the removal also affects later use of that array, not only this print
                // job.
                m_stGroupArray.RemoveAll(delegate(ST_PARAMETER_GROUP stParamGrp)
                { return (GroupIDCountOccInput == stParamGrp.wGroupID); });
            }
            //１個目を取る
            System.Collections.IEnumerable enumerableGroup = m_stGroupArray;
            // The enumerator is captured by the handlers and advanced later only inside
            // SetSubDoNotCancelBotton. If the array is empty, pdActive stays null and every
            // handler forwards nothing.
            enumerator = enumerableGroup.GetEnumerator();
            if (enumerator.MoveNext())
            {
                ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)enumerator.Current;

                wGroupID = stGroup.wGroupID;
                // The group's data is loaded before the base editor is asked for its document.
                DisplayParameterData(wGroupID);
                strOriginalHedder = stGroup.strCategoryLabel;
                stDispPatternInfo.szSubItemNameList.Add(strOriginalHedder);
                IBaseChannelEditorControl IBaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
                Int32 idx=No1HearIdx;
                stDispPatternInfo.bGetSubPrintDocument = false;
                // 印刷オブジェクトを得る
                pdActive = IBaseEditorCtrl.PrintDocument(true, ref idx, ref stDispPatternInfo);
            }

            bk.BeginPrint += delegate(Object sender, PrintEventArgs e)
            {
                // pdActive is null-checked here, like the other handlers, so BeginPrint
                // does nothing when no inner document is active.
                if (null != pdActive)
                {
                    miOnBeginPrint.Invoke(pdActive, new object[] { e });
                }
                // The outer BeginPrint args are kept so that later inner EndPrint and BeginPrint
                // calls share one Cancel flag with the outer job.
                eLastPrintEventArgs = e;
            };

            bk.EndPrint += delegate(Object sender, PrintEventArgs e)
            {
                if (null != pdActive)
                {
                    miOnEndPrint.Invoke(pdActive, new object[] { e });
                }
            };

            bk.PrintPage += delegate(Object sender, PrintPageEventArgs e)
            {
                // Options are rebuilt for each page, because SetSubDoNotCancelBotton refills the
                // list only when it switches documents.
                szOptionList.Clear();
                if (null != pdActive)
                {
                    miOnPrintPage.Invoke(pdActive, new object[] { e });
                    // A cancel from the inner page is stored in the shared args so that the
                    // EndPrint call below sees it.
                    eLastPrintEventArgs.Cancel = e.Cancel;
                    //if印刷が持つもう一つページかとかの确认
                    if (false == e.Cancel)
                    {
                        // The inner document has finished: it is ended with the stored args, its
                        // cancel is carried onto the outer page, and the next document is looked
                        // up.
                        if (false == e.HasMorePages)
                        {
                            szSubItemNameList.Clear();
                            miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                            e.Cancel = eLastPrintEventArgs.Cancel;
                            pdActive = null;
                            if (false == eLastPrintEventArgs.Cancel)
                            {
                                // e is passed by ref so that setting HasMorePages to true keeps
                                // the outer job printing; if no next document is found,
                                // HasMorePages stays false and the outer job ends after this page.
                                SetSubDoNotCancelBotton(enumerator, ref wGroupID, ref stDispPatternInfo, ref pdActive, ref e, miOnBeginPrint, eLastPrintEventArgs);
                            }
                        }
                    }
                }
            };

            // Page settings are asked of the active inner document, so each group can use its own
            // settings.
            bk.QueryPageSettings += delegate(Object sender, QueryPageSettingsEventArgs e)
            {
                if (null != pdActive)
                {
                    miOnQueryPageSettings.Invoke(pdActive, new object[] { e });
                }
            };
            return bk;
        }
        #endregion

        #region プロテクトメソッド

        /// <summary>
        /// 印刷用ベースエディタのクラス名に変更する
        /// </summary>
        /// <param name="stPartsEditorInfo">パーツエディタ情報</param>
        protected override void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Appends a suffix so the print variant of the base editor class is chosen, e.g. a
            // class name "X" becomes "XPrint".
            stPartsEditorInfo.szClassName += "Print";
        }
        #endregion

        #region プライベートメソッド

		/// <summary>
		/// SubDoNotCancelボタンの設定
        /// </summary>

        private void SetSubDoNotCancelBotton(System.Collections.IEnumerator enumerator, ref UInt16 wGroupID,
            ref ST_DISP_PATTERNINFO stDispPatternInfo, ref PrintDocument pdActive, ref PrintPageEventArgs e,
            MethodInfo miOnBeginPrint, PrintEventArgs eLastPrintEventArgs)
        {
            // Current is the group last reached by MoveNext; wGroupID is set to that group's ID
            // whenever the enumerator moves, so this check normally matches.
            ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)enumerator.Current;
            if (wGroupID == stGroup.wGroupID)
            {
                IBaseChannelEditorControl IBaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
                stDispPatternInfo.wGroupID = stGroup.wGroupID;
                // Asks for the next detail document of the same group, using the shared detail
                // index.
                pdActive = IBaseEditorCtrl.PrintDocument(false, ref m_iDetailItemIndex, ref stDispPatternInfo);
                if (!stDispPatternInfo.bGetSubPrintDocument)
                {
                    // When the base control reports no sub document, the next call moves to the
                    // next detail item, and the display pattern is reset to index 0 of a count of
                    // 1.
                    m_iDetailItemIndex++;	// ノートブックタブ印刷結果の取得フラグ 
                    stDispPatternInfo.iCurrentDispIndex = CurrentDispIndexDef;
                    stDispPatternInfo.iDispPatternCount = DispPatternCountDef;
                }
                //if印刷オブジェクトを得る
                if (null != pdActive)
                {
                    strOriginalHedder = stGroup.strCategoryLabel;
                    // The group label goes at position 0, ahead of any sub-item names the base
                    // control added, and then the whole list is copied into the instance field.
                    stDispPatternInfo.szSubItemNameList.Insert(SubItemNameBoundaryValue, strOriginalHedder);

                    if (SubItemNameBoundaryValue < stDispPatternInfo.szSubItemNameList.Count)
                    {
                        foreach (String strSubItemName in stDispPatternInfo.szSubItemNameList)
                        {
                            szSubItemNameList.Add(strSubItemName);
                        }
                    }
                    if (OptionBoundaryValue < stDispPatternInfo.szOptionList.Count)
                    {
                        foreach (String szOption in stDispPatternInfo.szOptionList)
                        {
                            szOptionList.Add(szOption);
                        }
                    }

                    // Another inner document exists, so the outer job asks for another page and
                    // the new document is started with the shared args.
                    e.HasMorePages = true;
                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                    // A cancel raised in the new document's BeginPrint is carried onto the outer
                    // page.
                    e.Cancel = eLastPrintEventArgs.Cancel;
                }
                else
                {
                    // No remainder means the group is finished. The loop skips entries with the
                    // same ID; e.g. for entries with IDs 1, 1, 2 and wGroupID 1, it passes the
                    // second 1 and stops at 2.
                    if (false == stDispPatternInfo.bRemainder)
                    {
                        while (enumerator.MoveNext())
                        {
                            stGroup = (ST_PARAMETER_GROUP)enumerator.Current;
                            if (wGroupID != stGroup.wGroupID)
                            {
                                stDispPatternInfo.bGetSubPrintDocument = false;
                                stDispPatternInfo.wGroupID = stGroup.wGroupID;
                                e.HasMorePages = true;
                                wGroupID = stGroup.wGroupID;
                                strOriginalHedder = stGroup.strCategoryLabel;
                                stDispPatternInfo.szSubItemNameList.Add(stGroup.strCategoryLabel);
                                break;
                            }
                        }
                        // HasMorePages was false on entry, so it is true here only if the loop
                        // found a group with a different ID.
                        if (e.HasMorePages)
                        {
                            DisplayParameterData(wGroupID);
                            IBaseEditorCtrl = (IBaseChannelEditorControl)m_BaseEditorCtrl;
                            Int32 idx = No1HearIdx;
                            m_iDetailItemIndex = 0;
                            // Same first-document request as for the first group: data loaded,
                            // detail index reset, local index 0 and the true flag.
                            pdActive = IBaseEditorCtrl.PrintDocument(true, ref idx, ref stDispPatternInfo);
                            if (null != pdActive)
                            {
                                miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                                e.Cancel = eLastPrintEventArgs.Cancel;
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
