/*
 * Extends PrintDocument with three notifications: progress, a request for the original
 * repeated-header text, and cancel. Each is raised through a virtual On... method that calls the
 * handlers only when at least one is attached and silently discards any exception they throw. The
 * class also carries a Document reference and a SkipPrintMessageInfo, which the constructor
 * creates so it is not null by default.
 */
using System;
using System.Drawing.Printing;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Print.Managed
{
    /// <summary>
    /// 印刷中止通知
    /// </summary>
    public delegate void CancelEventHandler();

    /// <summary>
    /// プログレスバー作成進捗状況通知デリゲート
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">プログレスバー作成進捗状況イベント引数</param>
    public delegate void UpdateProgressBarSetPosEventHandler(object sender, UpdateProgressBarSetPosEventArgs e);

    /// <summary>
    /// 印刷のための周期的な見出しのオリジナル情報取得デリゲート
    /// </summary>
    /// <param name="sender">イベントソース</param>
    /// <param name="e">印刷のための周期的な見出しのオリジナル情報取得イベント引数</param>
    public delegate void RequestOriginalHeaderEventHandler(object sender, RequestOriginalHeaderEventArgs e);

    //==========================================================================
    /// <summary>
    /// 印刷時のGDIオブジェクト作成用インターフェースクラス
    /// </summary>
    //==========================================================================
    public class IPrintDocument : PrintDocument
    {
        /// <summary>
        /// プログレスバー作成進捗状況通知イベント
        /// </summary>
        public event UpdateProgressBarSetPosEventHandler UpdateProgressBarSetPos;

        /// <summary>
        /// Raised by OnRequestOriginalHeader; a handler may fill the list it is given or put a new
        /// list on the arguments.
        /// </summary>
        public event RequestOriginalHeaderEventHandler RequestOriginalHeader;

        /// <summary>
        /// プリンタオブジェクト参照情報データ
        /// </summary>
        public PrintDocument Document
        {
            // The constructor leaves this null; it must be assigned before anything relies on it.
            get;
            set;
        }


        /// <summary>
        /// 中止ボタンが押されたときのイベント通知
        /// </summary>
        public event CancelEventHandler Cancel;

        /// <summary>
        /// Starts as a new instance whose enumEventType is NO_MESSAGE (the enum's zero value) and
        /// whose ui64EventPrintLimitNo is 0.
        /// </summary>
        public SkipPrintMessageInfo SkipPrintMessageInfo
        {
            get;
            set;
        }

        //======================================================================
        /// <summary>
        /// 初期化
        /// </summary>
        //======================================================================
        public IPrintDocument()
        {
            Document = null;

            // 印刷メッセージ表示種別固定情報初期化
            SkipPrintMessageInfo = new SkipPrintMessageInfo();
        }

        //======================================================================
        /// <summary>
        /// プログレスバー作成進捗状況を通知します
        /// </summary>
        //======================================================================
        public virtual void OnUpdateProgressBarSetPos(int lNowVolume, int lMaxVolume)
        {
            try
            {
                if (this.UpdateProgressBarSetPos != null)
                {
                    // A fresh argument object is built per call, so the default values of 1 are
                    // always replaced by the caller's numbers.
                    UpdateProgressBarSetPosEventArgs e = new UpdateProgressBarSetPosEventArgs();
                    e.lNowVolume = lNowVolume;
                    e.lMaxVolume = lMaxVolume;
                    // Any exception from a handler is caught below and dropped, so a failing
                    // progress display cannot stop the print.
                    this.UpdateProgressBarSetPos(this, e);
                }
            }
            catch { ;}
        }

        //======================================================================
        /// <summary>
        /// 印刷のための周期的な見出しのオリジナル情報を取得します
        /// </summary>
        //======================================================================
        public virtual void OnRequestOriginalHeader(ref List<String> szOriginalHeader)
        {
            try
            {
                if (this.RequestOriginalHeader != null)
                {
                    RequestOriginalHeaderEventArgs e = new RequestOriginalHeaderEventArgs();
                    // The caller's own list is passed, so a handler can add entries to it in place
                    // or assign a different list.
                    e.szOriginalHeader = szOriginalHeader;
                    this.RequestOriginalHeader(this, e);
                    // Writes back whichever list the handler left, for example a new one. Without
                    // handlers the caller's list stays unchanged. If a handler throws, this line
                    // is skipped, but changes made in place remain.
                    szOriginalHeader = e.szOriginalHeader;
                }
            }
            catch { ;}
        }

        //======================================================================
        /// <summary>
        /// 中止ボタンが押されたときのイベントを通知します
        /// </summary>
        //======================================================================
        public virtual void OnCancel()
        {
            try
            {
                if (this.Cancel != null)
                {
                    // Handlers receive no sender or arguments, and any exception they throw is
                    // swallowed.
                    this.Cancel();
                }
            }
            catch { ;}
        }

    }
}
