using System;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// プリントコントローラインターフェースクラスです
    /// </summary>
    public interface IPrintCtrl : IService, IVersionable, IDisposable
    {
        /// <summary>
        /// 印刷プレビューを行います
        /// </summary>
        /// <param name="printDataArray">印刷データ情報リスト</param>
        /// <param name="wndHandleMainFrame">メインフレームウィンドウハンドル</param>
        /// <param name="wndHandleOwner">印刷対象ウィンドウハンドル</param>
        /// <param name="hDevNames">プリンタ情報メモリハンドル</param>
        /// <param name="hDevMode">プリンタ設定メモリハンドル</param>
        /// <returns></returns>
        bool DoPrintPreview(List<stPrintItemInfo> printDataArray, IntPtr wndHandleMainFrame, IntPtr wndHandleOwner, IntPtr hDevNames, IntPtr hDevMode);

        /// <summary>
        /// 印刷を行います
        /// </summary>
        /// <param name="printDataArray">印刷データ情報リスト</param>
        /// <param name="wndHandleMainFrame">メインフレームウィンドウハンドル</param>
        /// <param name="wndHandleOwner">印刷対象ウィンドウハンドル</param>
        /// <param name="hDevNames">プリンタ情報メモリハンドル</param>
        /// <param name="hDevMode">プリンタ設定メモリハンドル</param>
        /// <returns></returns>
        bool DoPrint(List<stPrintItemInfo> printDataArray, IntPtr wndHandleMainFrame, IntPtr wndHandleOwner, IntPtr hDevNames, IntPtr hDevMode);

        /// <summary>
        /// 印刷中止
        /// </summary>
        /// <returns>正常終了でかつ中止している場合にtrue</returns>
        bool CheckCancel();

        /// <summary>
        /// ページ設定を取得します
        /// </summary>
        /// <param name="dataType">印刷データタイプ</param>
        /// <param name="elementId">印刷要素ID</param>
        /// <param name="headerRowHeight">印刷の周期的な見出しの行の高さ</param>
        /// <param name="headerOffset">印刷の周期的な見出しの個数</param>
        /// <returns>PageSettingsの値</returns>
        System.Drawing.Printing.PageSettings GetPageSettings(UInt32 dataType, UInt64 elementId, ref float headerRowHeight, ref int headerOffset);
    }
}
