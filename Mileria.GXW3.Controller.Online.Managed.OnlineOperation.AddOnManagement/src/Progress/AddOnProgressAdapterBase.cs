/*
 * Holds the progress settings shared between the caller's thread and the dialog thread, along with
 * the events that callers subscribe to. The virtual properties here only store values in volatile
 * fields, and Show and Close do nothing, so an instance of this class records values without
 * displaying anything. AddOnProgressAdapter overrides these members to drive a real dialog. Both
 * events start with an empty delegate, so they can be raised without a null check.
 */
using System;
using System.Threading;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress
{
    /// <summary>
    /// AddOnProgressAdapter のインターフェース
    /// イベント発生のためにコンストラクタをクラスでもつ
    /// </summary>
    public class AddOnProgressAdapterBase
    {
        /// <summary>
        /// プログレスバーが開いているかどうか
        /// </summary>
        protected bool showed;

        /// <summary>
        /// プログレスバーのシンクロ用
        /// </summary>
        protected ManualResetEvent m_manualResetEvent;

        /// <summary>
        /// キャンセルボタンの表示・非表示
        /// </summary>
        public virtual bool VisibleCancelButton
        {
            get
            {
                return m_VisibleCancel;
            }

            set
            {
                m_VisibleCancel = value;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public virtual string Title
        {
            get
            {
                return m_title;
            }

            set
            {
                m_title = value;
            }
        }

        /// <summary>
        /// スレッド
        /// </summary>
        protected Thread m_thread;

        /// <summary>
        /// 最小値
        /// </summary>
        protected volatile int m_minimum;

        /// <summary>
        /// 最大値
        /// </summary>
        protected volatile int m_maximum;

        /// <summary>
        /// 現在値
        /// </summary>
        protected volatile int m_value;

        /// <summary>
        /// 最小値
        /// </summary>
        public virtual int Minimum
        {
            get
            {
                // The backing fields are volatile, so a value written on the caller's thread is
                // seen by the dialog thread without a lock.
                return m_minimum;
            }

            set
            {
                // Minimum, Maximum and Value are not checked against each other here; any int is
                // stored as given.
                m_minimum = value;
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public virtual int Maximum
        {
            get
            {
                return m_maximum;
            }

            set
            {
                m_maximum = value;
            }
        }
        /// <summary>
        /// 現在値
        /// </summary>
        public virtual int Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// 処理名
        /// </summary>
        public virtual string ProcessName
        {
            get
            {
                return m_processName;
            }

            set
            {
                m_processName = value;
            }
        }

        /// <summary>
        /// プロセス名
        /// </summary>
        public virtual string ExecuteName
        {
            get
            {
                return m_executeName;
            }

            set
            {
                m_executeName = value;
            }
        }

        /// <summary>
        /// Cancelボタンが押せるかどうか
        /// </summary>
        public virtual bool EnabledCancelButton
        {
            get
            {
                return m_EnabledCancel;
            }

            set
            {
                m_EnabledCancel = value;
            }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        protected volatile string m_title = string.Empty;

        /// <summary>
        /// キャンセルボタンの表示・非表示
        /// </summary>
        protected volatile bool m_VisibleCancel = true;

        /// <summary>
        /// 処理名
        /// </summary>
        protected volatile string m_processName = string.Empty;

        /// <summary>
        /// プロセス名
        /// </summary>
        protected volatile string m_executeName = string.Empty;

        /// <summary>
        /// Cancelボタンが押せるかどうか
        /// </summary>
        protected volatile bool m_EnabledCancel = true;

        /// <summary>
        /// DialogResultEvent通知時の処理
        /// （何もしない匿名メソッド）
        /// </summary>
        public event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate(object sender, DialogResultEventArgs result) { };

        /// <summary>
        /// CancelEvent通知時の処理
        /// （何もしない匿名メソッド）
        /// </summary>
        public event EventHandler<EventArgs> CancelEvent = delegate(object sender, EventArgs result) { };

        /// <summary>
        /// 開く
        /// </summary>
        public virtual void Show()
        {
            // なにもしない
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public virtual void Close()
        {
            // なにもしない
        }

        /// <summary>
        /// 閉じるイベント
        /// </summary>
        public void OnClose(object sender, DialogResultEventArgs result)
        {
            // Passes the dialog's result on to this object's subscribers before unsubscribing.
            DialogResultEvent(sender, result);
            // Removes OnClose and OnCancel from this object's own events; removing a handler that
            // was never added leaves the event unchanged.
            DialogResultEvent -= new EventHandler<DialogResultEventArgs>(OnClose);
            CancelEvent -= new EventHandler<EventArgs>(OnCancel);
        }

        /// <summary>
        /// キャンセルイベント
        /// </summary>
        public void OnCancel(object sender, EventArgs result)
        {
            // Unlike OnClose, this removes no handler, so a cancel can be reported any number of
            // times while the dialog stays open.
            CancelEvent(sender, result);
        }
    }
}
