/*
 * Shows an AddOnProgressDlg on its own STA background thread and lets callers on other threads
 * drive it. Each overriding setter first stores the value in the base class field and then, once
 * the dialog has a window handle, passes the change to the dialog's thread with Invoke. Show
 * starts that thread and blocks for at most one second until the dialog first activates. Run
 * copies the stored values onto the new form before calling ShowDialog, so values set before Show
 * still reach the dialog; Close fills the bar to its maximum and closes the form, which ends Run
 * and disposes the form, and errors in the setters, Show, Hide, Close and Run are swallowed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress
{
    /// <summary>
    /// プログレスバーのアダプター
    /// </summary>
    public class AddOnProgressAdapter : AddOnProgressAdapterBase
    {
        /// <summary>
        /// プログレスバー
        /// </summary>
        private AddOnProgressDlg m_form;

        /// <summary>
        /// 操作可否
        /// </summary>
        protected bool m_Enable;

        /// <summary>
        /// キャンセルボタンの表示・非表示
        /// </summary>
        public override bool VisibleCancelButton
        {
            set
            {
                try
                {
                    // The value is stored even when no dialog exists yet, so Run can apply it when
                    // the form is created. Invoke is called only once the handle exists, because
                    // Invoke needs a handle to reach the dialog thread.
                    m_VisibleCancel = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.VisibleCancelButton
                                                                = m_VisibleCancel;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// タイトル
        /// </summary>
        public override string Title
        {
            set
            {
                try
                {
                    // Follows the same store-then-invoke pattern. Invoke blocks the caller until
                    // the dialog thread has applied the title.
                    m_title = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.Title
                                                                = m_title;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public override int Minimum
        {
            set
            {
                try
                {
                    // The delegate reads m_minimum when it runs on the dialog thread. That is
                    // normally the value just stored, unless another thread stored a newer one in
                    // between.
                    m_minimum = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.Minimum
                                                                = m_minimum;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public override int Maximum
        {
            set
            {
                try
                {
                    m_maximum = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.Maximum
                                                                = m_maximum;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 現在値
        /// </summary>
        public override int Value
        {
            set
            {
                try
                {
                    m_value = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.Value
                                                                = m_value;
                                                            // Besides setting the value, the dialog is repainted
                                                            // at once with Update, and Thread.Sleep(0) gives up
                                                            // the rest of the dialog thread's time slice.
                                                            m_form.Update();
                                                            Thread.Sleep(0);
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 処理名
        /// </summary>
        public override string ProcessName
        {
            set
            {
                try
                {
                    m_processName = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.ProcessName
                                                                = m_processName;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// プロセス名
        /// </summary>
        public override string ExecuteName
        {
            set
            {
                try
                {
                    m_executeName = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form.ExecuteName
                                                                = m_executeName;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Cancelボタンが押せるかどうか
        /// </summary>
        public override bool EnabledCancelButton
        {
            set
            {
                try
                {
                    // A value stored here before the form exists is applied by Run together with
                    // the other settings.
                    m_EnabledCancel = value;
                    if (m_form != null && m_form.IsHandleCreated)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                                                        {
                                                            m_form
                                                                .EnabledCancelButton
                                                                = m_EnabledCancel;
                                                        }));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 操作可否
        /// </summary>
        public virtual bool Enable
        {
            get
            {
                return m_Enable;
            }

            set
            {
                // SetEnable runs before m_Enable is stored and acts only while the dialog is
                // shown. A value set earlier is kept only in m_Enable, since Run does not copy it
                // onto the form.
                SetEnable(value);
                m_Enable = value;
            }
        }

        /// <summary>
        /// 開く
        /// </summary>
        public override void Show()
        {
            try
            {
                // While showed is true, a repeated Show does nothing, so a second dialog thread is
                // not started.
                if(true == showed)
                {
                    return;
                }

                // スレッド起動
                m_manualResetEvent = new ManualResetEvent(false);
                // The thread is a background thread, so it does not keep the process alive, and it
                // is STA, as a WinForms dialog needs.
                m_thread = new Thread(Run);
                m_thread.Name = GetType().ToString();
                m_thread.IsBackground = true;
                m_thread.SetApartmentState(ApartmentState.STA);
                m_thread.Start();

                // プログレスバーが開けるまで待つ
                m_manualResetEvent.WaitOne(1000);

                // showed is set even if the one-second wait ran out before the dialog activated;
                // the setters still check IsHandleCreated before calling Invoke.
                showed = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 操作可否を設定して強制描画する
        /// </summary>
        /// <param name="enable">情報</param>
        protected void SetEnable(bool enable)
        {
            try
            {
                if ((true == showed) && (m_form != null) && m_form.IsHandleCreated)
                {
                    m_form.Invoke(new MethodInvoker(delegate()
                    {
                        // The form's own SetEnable runs on the dialog thread because control state
                        // can only be changed there.
                        m_form.SetEnable(enable);
                    }));
                }
            }
            catch
            {
            }
        }

        public void Hide()
        {
            try
            {
                if (true == showed && m_form != null && m_form.IsHandleCreated)
                {
                    // Like the setters, Hide acts only after Show and while the form has a handle;
                    // otherwise the call does nothing.
                    m_form.Invoke(new MethodInvoker(delegate()
                    {
                        m_form.Hide();
                    }));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public override void Close()
        {
            try
            {
                if(true == showed && m_form != null && m_form.IsHandleCreated)
                {
                    m_form.Invoke(new MethodInvoker(delegate()
                                                    {
                                                        // The bar is filled to Maximum and repainted before
                                                        // closing, so the dialog ends showing completion.
                                                        m_form.Value = m_form.Maximum;
                                                        m_form.Update();
                                                        Thread.Sleep(0);
                                                    }));
                    // The second Invoke closes the form, which ends ShowDialog in Run and lets its
                    // using block dispose the form.
                    m_form.Invoke(new MethodInvoker(m_form.Close));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// スレッド処理
        /// </summary>
        private void Run()
        {
            try
            {
                // The new form is stored in m_form for the other members to use, and the using
                // block disposes it when ShowDialog returns.
                using(AddOnProgressDlg form = m_form = new AddOnProgressDlg())
                {
                    // 起動イベント設定
                    m_form.Activated += new EventHandler(FormActivated);

                    // 値に応じて内部処理イベント設定
                    m_form.DialogResultEvent += new EventHandler<DialogResultEventArgs>(OnClose);
                    // The dialog's close and cancel notifications are forwarded to the base
                    // class's OnClose and OnCancel, which raise this adapter's DialogResultEvent
                    // and CancelEvent.
                    m_form.CancelEvent += new EventHandler<EventArgs>(OnCancel);

                    // 値をフォーム上に反映
                    m_form.Title = m_title;
                    // The stored value is set on the form directly because no handle exists yet.
                    m_form.VisibleCancelButton = m_VisibleCancel;
                    m_form.Minimum = m_minimum;
                    m_form.Maximum = m_maximum;
                    m_form.Value = m_value;
                    m_form.ProcessName = m_processName;
                    m_form.ExecuteName = m_executeName;
                    m_form.EnabledCancelButton = m_EnabledCancel;

                    // フォームの開く位置（中央） 
                    m_form.StartPosition = FormStartPosition.CenterScreen;

                    // プログレスバー起動（ここでスレッドを奪われる）
                    m_form.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// プログレスバー起動イベント
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void FormActivated(object sender, EventArgs e)
        {
            // A form can activate many times, so the handler removes itself on first use; a new
            // delegate for the same method and instance matches the one subscribed. Setting the
            // event then releases Show from its wait.
            try
            {
                // 一度だけでいいのでイベント解除
                m_form.Activated -= new EventHandler(FormActivated);

                // 親にプログレスバー起動を通知してシンクロする
                m_manualResetEvent.Set();
            }
            catch
            {
            }
        }
    }
}
