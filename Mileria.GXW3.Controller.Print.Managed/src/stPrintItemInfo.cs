/*
 * Groups a named print item with its stPrintDataInfo entries; a List of these is what DoPrint and
 * DoPrintPreview in IPrintCtrl take.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 印刷ボックス情報
    /// </summary>
    public class stPrintItemInfo
    {
        //*************************************************************************
        //* データ
        //*************************************************************************
        /// <summary>
        /// 印刷アイテム名
        /// </summary>
        public string itemName;

        /// <summary>
        /// 印刷データ情報リスト
        /// </summary>
        public List<stPrintDataInfo> dataInfoList;

        //*************************************************************************
        /// <summary>
        /// 初期化します
        /// </summary>
        //*************************************************************************
        public stPrintItemInfo()
        {
            // The name starts empty instead of null.
            itemName = "";          //空白で初期化します。
            // Each item owns a separate empty list, so data added to one item never affects
            // another.
            dataInfoList = new List<stPrintDataInfo>();
            dataInfoList.Clear();   //リストをクリアします。
        }

    }
}
