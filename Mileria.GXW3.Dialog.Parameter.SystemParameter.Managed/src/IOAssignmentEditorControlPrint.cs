/*
 * Produces a PrintDocument that prints every displayed parameter group in one job, one after
 * another. It does this by driving the print grid's own PrintDocument through its protected
 * OnBeginPrint, OnPrintPage, OnEndPrint and OnQueryPageSettings methods. Those methods are fetched
 * by reflection. A shared enumerator over m_stGroupArray finds the first displayed group before
 * printing starts and keeps finding the next one each time a group runs out of pages.
 * strOriginalHedder holds the current group's label, which the RequestOriginalHeader handler adds
 * to the header. That handler is detached at EndPrint.
 */
using System;
using System.Drawing.Printing; //PrintDocument
using C1.Win.C1FlexGrid;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Print.Managed;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	/// <summary>
	/// I/O割付設定のプレゼンテーション層表示の実装を行う。
	/// このクラスで編集を行ったデータは全てコントローラのI/O割付項目データクラスで保持する
	/// 
	/// 印刷制御をコントローラに移譲したため IOAssignmentEditorControl.cs から印刷関係のメソッドのみ分離
	/// </summary>
	public class IOAssignmentEditorControlPrint : IOAssignmentEditorControl
	{
        /// <summary>
        /// Print document whose RequestOriginalHeader event gets the current group label. It is set
        /// on each GetPrintDocument call.
        /// </summary>
        protected IPrintDocument m_gxw3PrintDocument;
        public PrintDocument GetPrintDocument (IPrintDocument gxw3PrintDocument)
        {
            m_gxw3PrintDocument = gxw3PrintDocument;
            if (m_gxw3PrintDocument != null)
            {
                m_gxw3PrintDocument.RequestOriginalHeader +=
                                new RequestOriginalHeaderEventHandler(OnRequestOriginalHeader);
            }
            // PrintDocumentクラスのprivateメソッドをリフレクションで取得しておく
            System.Reflection.MethodInfo miOnBeginPrint = null;
            System.Reflection.MethodInfo miOnEndPrint = null;
            System.Reflection.MethodInfo miOnPrintPage = null;
            System.Reflection.MethodInfo miOnQueryPageSettings = null;
            // ID of the group now printing. The PrintPage handler captures it and advances it from
            // group to group.
            UInt16 wGroupID = 0;
            System.Type PrintDocumentType = typeof(PrintDocument);
            miOnBeginPrint = PrintDocumentType.GetMethod("OnBeginPrint",
                                                         System.Reflection.BindingFlags.Instance
                                                                            | System.Reflection.BindingFlags.NonPublic
                                                                            | System.Reflection.BindingFlags.InvokeMethod,
                                                         null,
                                                         new Type[] { typeof(PrintEventArgs) },
                                                         null);
            miOnEndPrint = PrintDocumentType.GetMethod("OnEndPrint",
                                                       System.Reflection.BindingFlags.Instance
                                                                          | System.Reflection.BindingFlags.NonPublic
                                                                          | System.Reflection.BindingFlags.InvokeMethod,
                                                       null,
                                                       new Type[] { typeof(PrintEventArgs) },
                                                       null);
            miOnPrintPage = PrintDocumentType.GetMethod("OnPrintPage",
                                                        System.Reflection.BindingFlags.Instance
                                                                           | System.Reflection.BindingFlags.NonPublic
                                                                           | System.Reflection.BindingFlags.InvokeMethod,
                                                        null,
                                                        new Type[] { typeof(PrintPageEventArgs) },
                                                        null);
            miOnQueryPageSettings = PrintDocumentType.GetMethod("OnQueryPageSettings",
                                                                System.Reflection.BindingFlags.Instance
                                                                                   | System.Reflection.BindingFlags.NonPublic
                                                                                   | System.Reflection.BindingFlags.InvokeMethod,
                                                                null,
                                                                new Type[] { typeof(QueryPageSettingsEventArgs) },
                                                                null);
            // 印刷終了時に呼び出すイベントの引数に使うデータを生成
            PrintEventArgs eLastPrintEventArgs = new PrintEventArgs();
            // One enumerator is shared by the first search and the PrintPage handler, so the later
            // search resumes right after the group where the first search stopped.
            System.Collections.IEnumerator Enum = null;

            // The grid's own document that calls are forwarded to. It is null before a group is
            // found and after the last group ends, so the handlers then forward nothing.
            PrintDocument pdActive = null;  // OnBeginPrint～OnEndPrint時にだけ有効になる
            PrintDocument pd = new PrintDocument();
            {
                // 印刷対象のパラメータグループを見つける
                System.Collections.IEnumerable EnumData = m_stGroupArray;
                Enum = EnumData.GetEnumerator();
                // A group starts at the first element whose ID differs from the previous one.
                // Because the tracker starts at 0, elements with group ID 0 never start a group.
                UInt16 wNextGroupID = 0;    // グループの先頭の要素のIDが保存されているとみなす
                Boolean bCatch = false;
                while (Enum.MoveNext())
                {
                    ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)Enum.Current;
                    if (wNextGroupID != stGroup.wGroupID)   // 次のグループの先頭の要素に来たかどうか
                    {
                        // 次のグループの先頭の要素に来たのでID更新
                        wNextGroupID = stGroup.wGroupID;
                        if (base.IsExistDispItem(wNextGroupID))   // 画面表示しているグループだったら
                        {
                            // 印刷対象のグループが見つかったのでbreakでループ回避。
                            bCatch = true;
                            break;
                        }
                    }
                }
                if (bCatch)
                {
                    ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)Enum.Current;
                    // 印刷対象のグループが見つかったので、印刷要求するグループの表示制御を行う
                    wGroupID = stGroup.wGroupID;
                    // Renders the chosen group into the print grid before its PrintDocument is
                    // read, so pdActive prints that group.
                    DisplayParameterData(wGroupID);
                    InitializeFlexGridState(); // DisplayParameterData()の状態初期化
                    strOriginalHedder = stGroup.strCategoryLabel;

                    pdActive = ParameterGridPrint.PrintParameters.PrintDocument;
                }
            }
            #region [PrintDocument Event Handler]
            pd.BeginPrint +=
                new PrintEventHandler((object sender, PrintEventArgs e) => {
                    if (pdActive != null)
                    {
                        // Starts the inner document, and keeps the job's PrintEventArgs so later
                        // OnEndPrint and OnBeginPrint calls reuse it.
                        miOnBeginPrint.Invoke(pdActive, new object[] { e });      // PrintDocument.OnBeginPrint()
                    }
                    // 保存しておきたかったPrintEventArgsを保存
                    // (内容は変わらないので、印刷終了時に利用する)
                    eLastPrintEventArgs = e;
                }
            );
            pd.EndPrint +=
                new PrintEventHandler((object sender, PrintEventArgs e) => {
                    if (pdActive != null)
                    {
                        miOnEndPrint.Invoke(pdActive, new object[] { e });      // PrintDocument.OnEndPrint()
                    }
                    // Detaches the header handler, so the same print document does not collect
                    // labels from later jobs.
                    if (m_gxw3PrintDocument != null)
                    {
                        m_gxw3PrintDocument.RequestOriginalHeader -= OnRequestOriginalHeader;
                    }
                }
            );
            pd.PrintPage +=
                new PrintPageEventHandler((object sender, PrintPageEventArgs e) => {
                    if (pdActive != null)
                    {
                        // After each inner page, the outer page is cancelled if the inner one was.
                        // The inner job is ended only when it has neither a cancel nor more pages.
                        miOnPrintPage.Invoke(pdActive, new object[] { e });   // PrintDocument.OnPrintPage()
                        // こっちで保存した方のPrintEventArgsを印刷終了時に使えるように更新する
                        eLastPrintEventArgs.Cancel = e.Cancel;
                        if (!e.Cancel && !e.HasMorePages)   // キャンセル要求が無くて、印刷すべきページも無かったら
                        {
                            // 「キャンセルする」「印刷の続きの要求あり」のどちらでもなければ
                            // もう印刷する要素はないと解釈して印刷終了処理をする
                            miOnEndPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });
                            e.Cancel = eLastPrintEventArgs.Cancel;
                            // Clearing pdActive here stops the outer EndPrint from ending the same
                            // inner document twice.
                            pdActive = null;    // 印刷終了時にはPrintDocumentの印刷対象は無くなるはず
                            if (!eLastPrintEventArgs.Cancel)    // キャンセル要求無かったら
                            {
                                // キャンセル要求が無いので、残りの表示しているパラメータ群を見て回る
                                UInt16 wfromItrID = wGroupID;
                                // Skips the rest of the finished group and any group not on
                                // screen. For example, with IDs [1,1,2,3,3] and groups 1 and 3
                                // displayed, after group 1 it passes 2 and stops at the first 3.
                                while (Enum.MoveNext())
                                {
                                    ST_PARAMETER_GROUP stGroup = (ST_PARAMETER_GROUP)Enum.Current;
                                    if (wGroupID != stGroup.wGroupID)
                                    {
                                        if (wfromItrID != stGroup.wGroupID)   // 次のグループの先頭の要素に来たかどうか
                                        {
                                            // 次のグループの先頭の要素に来たのでID更新
                                            wfromItrID = stGroup.wGroupID;
                                            if (base.IsExistDispItem(wfromItrID))   // 画面表示しているグループだったら
                                            {
                                                // 印刷対象のグループが見つかったのでbreakでループ回避。
                                                e.HasMorePages = true;  // 印刷続行要求
                                                wGroupID = stGroup.wGroupID;
                                                strOriginalHedder = stGroup.strCategoryLabel;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Re-renders the grid for the next group, switches pdActive to its
                                // document and begins it. Copying Cancel back lets a cancel raised
                                // in OnBeginPrint stop the outer job.
                                if (e.HasMorePages)		//如果更多的存在的页面
                                {
                                    DisplayParameterData(wGroupID);
                                    InitializeFlexGridState();    // DisplayParameterData()の状態初期化
                                    // 印刷対象が変わったのでPrintDocument.OnBeginPrint()を呼ぶ前に
                                    // PrintDocumentの参照変更。
                                    pdActive = ParameterGridPrint.PrintParameters.PrintDocument;
                                    // PrintDocumentの再初期化
                                    miOnBeginPrint.Invoke(pdActive, new object[] { eLastPrintEventArgs });      // PrintDocument.OnBeginPrint()
                                    // 同期印刷用
                                    e.Cancel = eLastPrintEventArgs.Cancel;
                                }
                            }
                        }
                    }
                }
            );
            pd.QueryPageSettings +=
                new QueryPageSettingsEventHandler((object sender, QueryPageSettingsEventArgs e) => {
                    if (pdActive != null)
                    {
                        miOnQueryPageSettings.Invoke(pdActive, new object[] { e });   // PrintDocument.OnQueryPageSetting()
                    }
                }
            );
            #endregion
            return pd;
		}
		private void OnRequestOriginalHeader(object sender, RequestOriginalHeaderEventArgs e)
		{
			// Reads the label when asked, so the header follows whichever group is printing at
			// that moment.
			e.szOriginalHeader.Add( strOriginalHedder );
		}
        /**********************************************************************************
         機能：(リッチプレゼン(フレックスグリッド))印刷処理前の状態に戻す
        **********************************************************************************/
		protected void InitializeFlexGridState()
		{
			// 印刷対象のパラメータを印刷用フレックスグリッドで表示
			ParameterGridPrint.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;
			// Fits the print grid to the page width, sizes the columns, sets an 18-unit default
			// row height and then auto-sizes the rows. It runs after every DisplayParameterData
			// call, before that group is printed.
			ParameterGridPrint.AutoSizeCols();			// カラムサイズの更新
			ParameterGridPrint.Rows.DefaultSize = 18;

			ParameterGridPrint.AutoSizeRows();			// 既定しか使ってないので、行サイズは自動調整

			// 印刷後もフレックスグリッドのフォーカスが当たる位置を、DisplayParameterGridの処理の直前に合わせる
			ParameterGridPrint.Select(0,0);

			// 印刷後のために,フレックスグリッドの下余白に改行が入らないようにする
			ParameterGridPrint.PrintParameters.Footer = "";
		}
        override protected void ChangeToPrintBaseEditorClassName(ref ST_PARTSEDITOR_INFO stPartsEditorInfo)
        {
            // Replaces the parts editor class name with the print variant.
            stPartsEditorInfo.szClassName = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";
        }
        private string strOriginalHedder = "";
        public IOAssignmentEditorControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }
    }
}
