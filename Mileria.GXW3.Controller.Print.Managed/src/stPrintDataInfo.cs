/*
 * Describes one piece of print data: its name, library name, title, print item number and internal
 * data number, plus a list of stPrintDataDetailInfo entries with the detail settings.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 印刷データ情報
    /// </summary>
    public class stPrintDataInfo
    {
        //*************************************************************************
        //* データ
        //*************************************************************************
        /// <summary>
        /// 印刷データ名
        /// </summary>
        public string dataName;

        /// <summary>
        /// ライブラリ名
        /// </summary>
        public string lbraryName;

        /// <summary>
        /// タイトル
        /// </summary>
        public string title;

        /// <summary>
        /// 印刷データ詳細情報リスト
        /// </summary>
        public List<stPrintDataDetailInfo> detailInfoList;

        /// <summary>
        /// 印刷アイテムNo
        /// </summary>
        public UInt32 ulPrintItemNo;

        /// <summary>
        /// 内部データNo
        /// </summary>
        public UInt32 ulDataNo;

        //*************************************************************************
        /// <summary>
        /// 初期化します
        /// </summary>
        //*************************************************************************
        public stPrintDataInfo()
        {
            // The strings start empty instead of null, so code reading them needs no null checks.
            dataName = "";          //空白でNULLストリングを初期化します。
            lbraryName = "";
            title = "";
            // Each instance gets its own new list, so detail entries added to one data entry never
            // show up in another.
            detailInfoList = new List<stPrintDataDetailInfo>();
            detailInfoList.Clear(); //リストをクリアします。
            // Both numbers start at 0 until the creator assigns them.
            ulPrintItemNo = 0;
            ulDataNo = 0;
        }

    }
}
