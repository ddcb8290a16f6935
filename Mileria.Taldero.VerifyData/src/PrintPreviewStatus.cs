/*
 * Keeps five on/off flags for print preview image work so that several threads can read and set
 * them. Initialize turns preview on and everything else off; UnInitialize clears all five.
 */
namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// PrintPreviewの画像取得する場合の状態
    /// </summary>
    internal class PrintPreviewStatus
    {
        /// <summary>
        /// プロパティ[キャンセル待ち状態]
        /// </summary>
        bool waitingCancel;
        internal bool WaitingCancel
        {
            // Each accessor locks on this object, so a single read or write is not interleaved
            // with another thread's access to the same flag.
            get { lock (this) { return waitingCancel; } }
            set { lock (this) { waitingCancel = value; } }
        }

        /// <summary>
        /// プロパティ[印刷状態]
        /// </summary>
        bool isPrinting;
        internal bool IsPrinting
        {
            get { lock (this) { return isPrinting; } }
            set { lock (this) { isPrinting = value; } }
        }

        /// <summary>
        /// プロパティ[ジャンプ画像作成状態]
        /// </summary>
        bool isPreparingPreviewJump;
        internal bool IsPreparingPreviewJump
        {
            get { lock (this) { return isPreparingPreviewJump; } }
            set { lock (this) { isPreparingPreviewJump = value; } }
        }

        /// <summary>
        /// プロパティ[中断プレビュー状態]
        /// </summary>
        bool isInterruptedPreview;
        internal bool IsInterruptedPreview
        {
            get { lock (this) { return isInterruptedPreview; } }
            set { lock (this) { isInterruptedPreview = value; } }
        }

        /// <summary>
        /// プロパティ[印刷プレビュー状態]
        /// </summary>
        bool isPrintPreview;
        internal bool IsPrintPreview
        {
            get { lock (this) { return isPrintPreview; } }
            set { lock (this) { isPrintPreview = value; } }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal PrintPreviewStatus()
        {
        }

        /// <summary>
        /// 状態を初期化する。
        /// </summary>
        internal void Initialize()
        {
            // The five assignments take five separate locks, one after another. Another thread may
            // therefore see some flags already reset and others not yet.
            this.WaitingCancel = false;
            this.IsPrinting = false;
            this.IsPreparingPreviewJump = false;
            this.IsPrintPreview = true;
            this.IsInterruptedPreview = false;
        }

        /// <summary>
        /// 状態を初期化する。
        /// </summary>
        internal void UnInitialize ()
        {
            // This sets every flag off, including IsPrintPreview.
            this.WaitingCancel = false;
            this.IsPrinting = false;
            this.IsPreparingPreviewJump = false;
            this.IsPrintPreview = false;
            this.IsInterruptedPreview = false;
        }
    }
}
