/*
 * Raises EventCalled on the UI thread of the given control. When CallEventLater is called from
 * that UI thread, it returns before the handlers run. A call from another thread instead blocks
 * until the handlers have finished on the UI thread.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Recording.UserInterfaceLayer.Helper
{
    /// <summary>
    /// UIのイベントを委譲し、処理を遅延させる
    /// </summary>
    /// <typeparam name="TEventArgs">委譲先へ渡すパラメータ型</typeparam>
    /// <remarks>
    /// operation要求/停止指示等が重なった際に、画面の状態がおかしくなる場合があるため、
    /// ユーザの操作時間を考量し、状態がおかしくなりそうな箇所はUIのイベントから処理する。
    /// </remarks>
    internal class DelayedUIProcessing<TEventArgs> where TEventArgs : EventArgs
    {
        /// <summary>
        /// Used only to test InvokeRequired and to marshal calls onto its thread.
        /// </summary>
        private readonly Control control;

        private event EventHandler<TEventArgs> IntermediateEventCalled;
        public event EventHandler<TEventArgs> EventCalled;

        /// <summary>
        /// DelayedUIProcessingのデフォルトコンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public DelayedUIProcessing(Control control)
        {
            this.control = control;
            this.IntermediateEventCalled += this.CallEventLater;
        }

        /// <summary>
        /// <see cref="EventCalled" />を起動
        /// </summary>
        /// <param name="sender"><see cref="EventHandler&lt;TEventArgs&gt;" /></param>
        /// <param name="e"><see cref="EventHandler&lt;TEventArgs&gt;" /></param>
        public void CallEventLater(object sender, TEventArgs e)
        {
            if (this.control.InvokeRequired)
            {
                // Control.Invoke runs CallEvent synchronously on the UI thread, so this caller
                // waits for every EventCalled handler.
                this.control.Invoke((Action<object, TEventArgs>)this.CallEvent, sender, e);
                return;
            }

            // The delegate's BeginInvoke runs CallEventLater again on a thread-pool thread. There
            // InvokeRequired is true, so the event reaches the UI thread through the branch above,
            // after this UI call has already returned.
            this.IntermediateEventCalled.BeginInvoke(sender, e, null, null);
        }

        private void CallEvent(object sender, TEventArgs e)
        {
            if (this.EventCalled != null)
            {
                this.EventCalled(sender, e);
            }
        }
    }
}
