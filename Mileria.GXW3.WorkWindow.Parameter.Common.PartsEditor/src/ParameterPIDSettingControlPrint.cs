/*
 * Print-only variant of the PID setting control. At creation it installs a print-only item
 * controller, and it produces print documents in one of two ways. The first is the grid's own
 * document, prepared for printing. The second is a link-editor document found by walking the item
 * list from a start index the caller keeps. Across repeated calls the caller passes
 * iSearchDetailStartIndex and stDispPatternInfo by ref, and bRemainder reports whether the current
 * group may still have more to print.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 印刷専用のモジュールシート編集コントロール
    /// </summary>
    /// <seealso cref="Mileria.GXW3.WorkWindow.Parameter.Common.ParameterModuleSettingControl"/>
    public class ParameterPIDSettingControlPrint : ParameterPIDSettingControl
    {
        #region 定数

        /// <summary>
        /// Row and column zero: InitializeFlexGridState selects this top-left cell before the grid
        /// is printed.
        /// </summary>
        private const int FlexGridLeftTopColNum = 0;		                // シートグリッドの左上のワーク列
        private const int FlexGridLeftTopRowNum = 0;		                // シートグリッドの左上のワーク行

        #endregion

        #region public メソッド

        /// <summary>
        /// シートグリッドの生成を行う
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラスインスタンス</param>
        public ParameterPIDSettingControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        #endregion

        #region protected メソッド

        /// <summary>
        ///	項目情報クラスを生成する
        /// </summary>
        /// <remarks>
        /// この関数はConstructorで呼び出される。<br/>
        /// </remarks>
        protected override void CreateItemContoller()
        {
            // Because of this override, the print control's items are built by the print-only
            // controller's CreateItemInfo rather than the base one.
            this.m_ItemController = new ParameterPIDSettingItemControllerPrint( this.m_EventTransferInstance );	// 項目情報クラスの生成
        }

        #endregion

        #region オーバーライドした public メソッド

        /// <summary>
        ///	印刷ドキュメントを取得する
        /// </summary>
        /// <param name="bGetBasePrintDocument">ブランクの印刷ドキュメントを取得する場合はtrue。そうでなければfalse</param>
        /// <param name="iSearchDetailStartIndex">印刷できる最大限度の範囲内でシートグリッドの終わり位置</param>
        /// <param name="stDispPatternInfo">印刷対象グループ・連結エディタ印刷の基本構造体</param>
        /// <returns>印刷ドキュメント</returns>
        /// <remarks>
        ///	印刷ドキュメントを取得する<br/>
        /// </remarks>
        public override PrintDocument PrintDocument( bool bGetBasePrintDocument,
                                                     ref int iSearchDetailStartIndex,
                                                     ref ST_DISP_PATTERNINFO stDispPatternInfo )
        {
            PrintDocument PrintDoc = null;

            // Each call starts by assuming more remains and clearing the item name; the branches
            // below clear bRemainder once the walk is finished.
            stDispPatternInfo.bRemainder = true;
            stDispPatternInfo.szItemName = "";

            if ( bGetBasePrintDocument )
            {
                // Blank-document path: the item list is not walked, and the grid is sized and
                // selected before its print document is taken.
                InitializeFlexGridState( ref this.FlexGrid );
                PrintDoc = FlexGrid.PrintParameters.PrintDocument;
            }
            else
            {
                // A start index at or past the end means nothing is left, so there is no
                // remainder, the index is reset to 0 and null is returned.
                if ( iSearchDetailStartIndex >= this.m_ItemController.Count )
                {
                    stDispPatternInfo.bRemainder = false;
                    iSearchDetailStartIndex = 0;
                }
                else
                {
                    // Starts at -1 so that the first increment makes this the zero-based index of
                    // the current item.
                    int iStartPoint = -1;
                    foreach ( ParameterChannelItemInfo iterItemInfo in this.m_ItemController )
                    {
                        iStartPoint++;

                        // Items before the saved start index are skipped.
                        if ( iSearchDetailStartIndex <= iStartPoint )
                        {
                            // The first item from a different group at or after the start index
                            // ends the walk with no remainder.
                            if ( stDispPatternInfo.wGroupID != iterItemInfo.GroupID )
                            {
                                stDispPatternInfo.bRemainder = false;
                                break;
                            }
                            // The caller's index is updated to the item now being examined, so it
                            // points at the item that produced any document returned below.
                            iSearchDetailStartIndex = iStartPoint;

                            if ( iterItemInfo.ItemValid )
                            {
                                stDispPatternInfo.szItemName = iterItemInfo.ItemName;

                                // Only valid items are asked; stDispPatternInfo goes by ref, so
                                // the item's call may change it, and the first non-null document
                                // is returned at once with bRemainder still true.
                                PrintDocument LinkEditorPrintDoc = iterItemInfo.GetLinkEditorPrintDocument( ref stDispPatternInfo, this );	// 連結エディタの印刷ドキュメントを取得
                                if ( LinkEditorPrintDoc != null )
                                {
                                    return LinkEditorPrintDoc;
                                }
                            }
                        }
                    }
                    // If the walk ended on the last item, nothing remains; for example, with Count
                    // 5 a full pass leaves iStartPoint at 4, and 4 + 1 >= 5.
                    if ( ( iStartPoint + 1 ) >= this.m_ItemController.Count )
                    {
                        stDispPatternInfo.bRemainder = false;
                    }
                }
            }
            // Null here unless the blank-document path was taken.
            return PrintDoc;
        }


        #endregion

        #region protected メソッド
        /// <summary>
        ///	シートグリッドの状態を設定する
        /// </summary>
        /// <param name="flexGrid">初期化を行うシートグリッド</param>
		protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
		{
            // Prints at actual size instead of scaling the grid to the page.
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;
			
			long	lLeft= FlexGridLeftTopColNum;
			long	lTop = FlexGridLeftTopRowNum;

            // Columns and rows are fitted to their contents before printing.
            flexGrid.AutoSizeCols();
            flexGrid.AutoSizeRows();
			flexGrid.Select( (int)lTop, (int)lLeft );
			flexGrid.PrintParameters.Footer = "";			//フッターは付けない
        }
        #endregion
    }
}
