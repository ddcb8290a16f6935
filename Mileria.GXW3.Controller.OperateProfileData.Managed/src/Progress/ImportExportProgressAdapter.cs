/*
 * Runs an ImportExportProgressForm as a modal dialog on its own STA background thread, so the
 * calling thread keeps working and pushes updates into it. Show starts that thread, whose Run
 * creates the form, copies the cached base-class fields into it and calls ShowDialog, while Show
 * blocks on a ManualResetEvent until the form's first Activated event releases it. Each property
 * setter first stores its value in the inherited volatile field and then, once the form has a
 * window handle, marshals the assignment onto the dialog thread with Invoke. Close drives the bar
 * to Maximum and closes the form, which ends ShowDialog, disposes the form and lets the thread
 * finish. The setters and methods catch and discard any exception.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed.Progress
{
    /// <summary>
    /// インポート・エクスポート用プログレスバーアダプタ
    /// </summary>
    public class ImportExportProgressAdapter : ImportExportProgressAdapterBase
    {
        #region メンバ変数
        /// <summary>
        /// プログレスバーダイアログ
        /// </summary>
        private ImportExportProgressForm m_form;

        /// <summary>
        /// 有効・無効
        /// </summary>
        protected bool m_Enable;
        #endregion

        #region プロパティ
        /// <summary>
        /// キャンセルボタンの表示・非表示の設定・取得を行います。
        /// </summary>
        /// <value>キャンセルボタンの表示・非表示</value>
        public override bool VisibleCancelButton
        {
            // Only the setter is overridden; reads go to the base getter, which returns the cached
            // field.
            set
            {
                try
                {
                    // Cached first so that Run can apply the value when the form is created after
                    // this call.
                    m_VisibleCancel = value;

                    // Before Show the form is null, and after the form is closed and disposed
                    // IsHandleCreated is false, so in both cases only the field is updated and
                    // Invoke, which needs a handle, is not reached.
                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        // Invoke is synchronous: the caller waits until the dialog thread runs the
                        // delegate, and the delegate reads the field at that moment, so the newest
                        // cached value is applied.
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            m_form.VisibleCancelButton = m_VisibleCancel;
                        }));
                    }
                }
                catch (Exception e)
                {

                }
            }
        }
        /// <summary>
        /// タイトルの設定・取得を行います。
        /// </summary>
        /// <value>タイトル</value>
        public override string Title
        {
            set
            {
                try
                {
                    // Cached for Run, then forwarded with the same handle check as the other
                    // setters.
                    m_title = value;

                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            m_form.Title = m_title;
                        }));
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// プログレスバーの開始値の設定・取得を行います。
        /// </summary>
        /// <remarks>デフォルトは0です。</remarks>
        /// <value>プログレスバーの開始値</value>
        public override int Minimum
        {
            set
            {
                try
                {
                    // Stored for Run and forwarded live; the form is updated only once its handle
                    // exists.
                    m_minimum = value;

                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            m_form.Minimum = m_minimum;
                        }));
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// プログレスバーの終了値の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーの終了値</value>
        public override int Maximum
        {
            set
            {
                try
                {
                    // Same cache-then-forward pattern; Minimum and Maximum are sent in separate
                    // Invoke calls, so the form sees them one at a time.
                    m_maximum = value;

                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            m_form.Maximum = m_maximum;
                        }));
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// プログレスバーの現在値の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーの現在値</value>
        public override int Value
        {
            set
            {
                try
                {
                    m_value = value;

                    // Called from the worker for every progress step, so each step costs one
                    // synchronous round trip to the dialog thread.
                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            // Update repaints the form at once instead of waiting for a later
                            // paint message, and Sleep(0) lets other ready threads run before
                            // control returns to the caller.
                            m_form.Value = m_value;
                            m_form.Update();
                            Thread.Sleep(0);
                        }));
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// プログレスバーのプロセス名の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーのプロセス名</value>
        public override string ProcessName
        {
            set
            {
                try
                {
                    // Same cache-then-forward pattern as the other setters.
                    m_processName = value;

                    if (m_form != null && m_form.IsHandleCreated == true)
                    {
                        m_form.Invoke(new MethodInvoker(delegate()
                        {
                            m_form.ProcessName = m_processName;
                        }));
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// 有効・無効の設定・取得を行います。
        /// </summary>
        /// <value>有効・無効</value>
        public virtual bool Enable
        {
            // Returns the stored flag, whether or not it ever reached the form.
            get { return m_Enable; }
            set
            {
                // The form receives the value only when it is already shown; m_Enable is written
                // afterwards and Run does not copy it into the form.
                SetEnable(value);

                m_Enable = value;
            }
        }
        #endregion
        #region コンストラクタ
        #endregion
        #region メソッド
        /// <summary>
        /// プログレスバーを表示する。
        /// ※但し、複数回コールされた場合は２回目以降はなにも行われない
        /// </summary>
        public override void Show()
        {
            // Runs on the caller's thread and returns only after the dialog has been activated.
            try
            {
                // showed is set only after the dialog has activated, so a repeat call after that
                // returns here at once; it is never reset, so after Close this adapter cannot show
                // a dialog again.
                if (showed == true)
                {
                    return;
                }
                // スレッド同期用イベント生成
                m_manualResetEvent = new ManualResetEvent(false);
                // プログレスバー表示用スレッドの生成
                m_thread = new Thread(Run);
                // Uses the runtime type name, so a subclass instance names the thread after
                // itself.
                m_thread.Name = this.GetType().ToString();
                // バックグラウンドスレッドとして配置
                m_thread.IsBackground = true;
                // STAスレッドを設定
                m_thread.SetApartmentState(ApartmentState.STA);
                // スレッド開始
                m_thread.Start();
                // プログレスバーの表示待ち
                m_manualResetEvent.WaitOne();
                // プログレスバー表示済み
                showed = true;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 有効・無効を設定します。
        /// </summary>
        /// <param name="enable">有効・無効</param>
        protected void SetEnable(bool enable)
        {
            try
            {
                // Requires both a completed Show and a live handle; otherwise the call does
                // nothing.
                if (showed == true && m_form != null && m_form.IsHandleCreated == true)
                {
                    m_form.Invoke(new MethodInvoker(delegate()
                    {
                        m_form.SetEnable(enable);
                    }));
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// プログレスバーを非表示にする
        /// </summary>
        public void Hide()
        {
            try
            {
                // Only hides the window on the dialog thread; the thread and the form stay alive
                // and later setters still reach it.
                if (showed == true && m_form != null && m_form.IsHandleCreated == true)
                {
                    m_form.Invoke(new MethodInvoker(delegate()
                    {
                        m_form.Hide();
                    }));
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// プログレスバーを閉じる
        /// </summary>
        public override void Close()
        {
            try
            {
                if (showed == true && m_form != null && m_form.IsHandleCreated == true)
                {
                    m_form.Invoke(new MethodInvoker(delegate()
                    {
                        // Fills the bar to its maximum and repaints it before closing, so the
                        // dialog ends showing a full bar even if the last Value set was lower.
                        m_form.Value = m_form.Maximum;
                        m_form.Update();
                        Thread.Sleep(0);
                    }));

                    // Closing the form ends ShowDialog in Run, whose using block then disposes it;
                    // after that IsHandleCreated is false, so later setters only update fields.
                    m_form.Invoke(new MethodInvoker(m_form.Close));
                }
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// プログレスバーを実行するスレッドのメイン処理
        /// </summary>
        private void Run()
        {
            // Runs on the dialog thread started by Show; it owns the form for the form's whole
            // lifetime.
            try
            {
                // プログレスバーを生成
                using (var form = m_form = new ImportExportProgressForm())
                {
                    // Activatedイベントのハンドラを登録
                    m_form.Activated += new EventHandler(FormActivated);
                    // クローズボタン押下時ハンドラ登録
                    m_form.DialogResultEvent += new EventHandler<DialogResultEventArgs>(OnClose);

                    // プロパティのうち、スレッドセーフ
                    m_form.Title = m_title;                             // タイトル
                    // These copies apply every value that was set before the form existed; values
                    // set afterwards arrive through the Invoke calls in the setters.
                    m_form.VisibleCancelButton = m_VisibleCancel;       // キャンセルボタンの表示・非表示
                    m_form.Minimum = m_minimum;                         // 開始値
                    m_form.Maximum = m_maximum;                         // 終了値
                    m_form.Value = m_value;                             // 現在値
                    m_form.ProcessName = m_processName;                 // プロセス名
                    // Centers the dialog on the screen rather than on an owner, since ShowDialog
                    // is called without one.
                    m_form.StartPosition = FormStartPosition.CenterScreen;

                    // プログレスバーを表示する
                    m_form.ShowDialog();
                }
            }
            catch (Exception e)
            {

            }
        }
        #endregion
        #region イベントハンドラ
        /// <summary>
        /// Activatedイベント
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void FormActivated(object sender, EventArgs e)
        {
            // Activated fires every time the dialog regains focus, so the handler removes itself
            // to signal Show only once; removal works because a new EventHandler for the same
            // target and method compares equal.
            try
            {
                // 待ち受けるのは一度のきりなので登録解除
                m_form.Activated -= new EventHandler(FormActivated);

                // イベントを通知する
                m_manualResetEvent.Set();
            }
            catch (Exception se)
            {

            }
        }
        #endregion
    }

}
