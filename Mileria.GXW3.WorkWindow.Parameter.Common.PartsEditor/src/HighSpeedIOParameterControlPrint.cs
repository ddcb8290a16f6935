/*
 * Provides the print variant of the high-speed I/O parameter parts editor. It swaps in an item
 * controller that builds print-style items. Its PrintDocument override has two modes: it either
 * sizes the grid and returns the grid's own print document, or walks the items from a start index
 * and returns the first linked-editor print document found in the current group. The caller passes
 * the start index and the pattern structure by ref on every call, and bRemainder tells it whether
 * another call can yield more.
 */
using System;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 入出力パラメーター設定（印刷）用パーツエディットコントローラ
    /// </summary>
    public class HighSpeedIOParameterControlPrint : HighSpeedIOParameterControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public HighSpeedIOParameterControlPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// パーツエディットのアイテムコントローラを作成する。
        /// </summary>
        protected override void CreateItemContoller()
        {
            // The override makes the base control use the print controller below, so every item is
            // created through CreateItemInfoPrint.
            m_ItemController = new ParameterHighSpeedIOItemControllerPrint( m_EventTransferInstance );
        }

       
        /// <summary>
        /// 印刷オブジェクト取得
        /// </summary>
        /// <param name="bGetBasePrintDocument">印刷オブジェクト取得フラグ  true:印刷オブジェクト取得を取得、false:印刷オブジェクトの編集情報を取得</param>
        /// <param name="iSearchDetailStartIndex">検索開始の項目番号</param>
        /// <param name="stDispPatternInfo">印刷編成用構造体</param>
        /// <returns>印刷オブジェクト</returns>
        public override System.Drawing.Printing.PrintDocument PrintDocument( bool bGetBasePrintDocument, ref int iSearchDetailStartIndex, ref ST_DISP_PATTERNINFO stDispPatternInfo )
        {
            // The output fields are reset on each call, and bRemainder starts true so that only
            // the exhausted and group-change paths below clear it.
            stDispPatternInfo.bRemainder = true;
            stDispPatternInfo.szSubItemNameList.Clear();
            stDispPatternInfo.szItemName = "";
            stDispPatternInfo.szOptionList.Clear();

            // In this mode the grid's print document is returned after sizing, and
            // iSearchDetailStartIndex is left untouched.
            if ( bGetBasePrintDocument )
            {
                //印刷オブジェクトの編集が完了しているかを判断する。
                InitializeFlexGridState( ref FlexGrid );


                return FlexGrid.PrintParameters.PrintDocument;
            }
            else
            {
                // A start index at or past the item count means nothing is left, so the index goes
                // back to 0 and the next pass starts from the first item.
                if ( iSearchDetailStartIndex >= m_ItemController.Count )
                {
                    stDispPatternInfo.bRemainder = false;
                    iSearchDetailStartIndex = 0;
                }
                else
                {
                    // Starting at -1 makes Cnt equal the zero-based position of itemInfo after the
                    // increment; items before the start index are skipped.
                    Int32 Cnt = -1;
                    foreach ( ParameterChannelItemInfo itemInfo in m_ItemController )
                    {
                        Cnt++;
                        if ( iSearchDetailStartIndex <= Cnt )
                        {
                            // A change of group ends the scan, for example with wGroupID 2 when
                            // the item at the start index is in group 3, so bRemainder becomes
                            // false and null is returned.
                            if ( stDispPatternInfo.wGroupID != itemInfo.GroupID )
                            {
                                //グループが切り替わったらループを抜ける
                                stDispPatternInfo.bRemainder = false;
                                break;
                            }

                            // The index is left pointing at the item being examined, so when a
                            // document is returned it points at that item and not past it.
                            iSearchDetailStartIndex = Cnt;
                            if ( itemInfo.ItemValid )
                            {
                                stDispPatternInfo.szItemName = itemInfo.ItemName;
                                // The item may fill further fields of stDispPatternInfo; when it
                                // returns null, scanning continues with the next item.
                                System.Drawing.Printing.PrintDocument pd = itemInfo.GetLinkEditorPrintDocument( ref stDispPatternInfo, this );
                                if ( null != pd )
                                {
                                    return pd;
                                }
                            }
                        }

                    }
                    // After a full scan Cnt is Count-1, so bRemainder is cleared; for example,
                    // with Count 5 and start index 2 and no printable items, Cnt ends at 4 and
                    // 4+1>=5.
                    if ( Cnt + 1 >= m_ItemController.Count )
                    {
                        stDispPatternInfo.bRemainder = false;
                    }

                }
            }
            // A null return means this call produced no document; bRemainder tells the caller
            // whether to keep asking.
            return null;
        }

        /// <summary>
        /// 印刷オブジェクトに関連付けられたFlexGridCellprint を初期化する
        /// </summary>
        protected void InitializeFlexGridState( ref C1FlexGridEx flexGrid )
        {
            // FitToPage scales the grid to the page, and the auto-sizing that follows sizes the
            // cells to their content before printing.
            flexGrid.PrintParameters.PrintGridFlags = C1.Win.C1FlexGrid.PrintGridFlags.FitToPage;
            flexGrid.AutoSizeCols();
            flexGrid.AutoSizeRows();
            flexGrid.Select( 0, 0 );

            // The footer is emptied so the printed grid carries no footer text.
            flexGrid.PrintParameters.Footer = "";
        }

    }

    /// <summary>
    /// 入出力パラメーター設定（印刷）用アイテムコントローラクラス
    /// </summary>
	public class ParameterHighSpeedIOItemControllerPrint : ParameterHighSpeedIOItemController
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance"></param>
        public ParameterHighSpeedIOItemControllerPrint( EventTransfer EventTransferInstance )
            : base(EventTransferInstance)
		{
		}

		/// <summary>
		/// 入出力パラメーター設定（印刷）アイテムインスタンスを作成する。
		/// </summary>
		/// <param name="stWndInfo"></param>
		/// <param name="llElementID"></param>
		/// <param name="ContainerCtrl"></param>
		/// <returns></returns>
       protected override ParameterChannelItemInfo CreateItemInfo(Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, 
           System.Windows.Forms.Control ContainerCtrl)
       {
           // The print-specific factory is used in place of the base item creation.
           return ParameterChannelItemInfo.CreateItemInfoPrint(stWndInfo, llElementID, ContainerCtrl, m_EventTransferInstance);
       }
	}
}
