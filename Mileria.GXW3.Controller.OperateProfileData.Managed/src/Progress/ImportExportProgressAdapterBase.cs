/*
 * Holds the progress settings in volatile fields behind virtual properties that only read and
 * write them, with empty Show and Close, so this base on its own displays nothing and a subclass
 * supplies the real dialog. Because the fields are volatile, a value written on a caller's thread
 * is visible to a dialog thread that reads it later. OnClose relays a dialog's result to
 * subscribers of DialogResultEvent, carrying it in DialogResultEventArgs.
 */
using System;
using System.Threading;

namespace Mileria.GXW3.Controller.OperateProfileData.Managed.Progress
{
    /// <summary>
    /// インポート・エクスポート用プログレスバーアダプタ基底クラス
    /// </summary>
    public class ImportExportProgressAdapterBase
    {
        #region メンバ変数
        /// <summary>
        /// プログレスバー表示済み
        /// </summary>
        protected bool showed = false;
        /// <summary>
        /// 同期用プリミティブ
        /// </summary>
        protected ManualResetEvent m_manualResetEvent;
        /// <summary>
        /// プログレスバー表示用スレッド
        /// </summary>
        protected Thread m_thread;
        /// <summary>
        /// 開始値
        /// </summary>
        protected volatile int m_minimum = 0;
        /// <summary>
        /// 終了値
        /// </summary>
        protected volatile int m_maximum;
        /// <summary>
        /// 現在値
        /// </summary>
        protected volatile int m_value = 0;
        #endregion

        #region プロパティ
        /// <summary>
        /// キャンセルボタンの表示・非表示の設定・取得を行います。
        /// </summary>
        /// <value>キャンセルボタンの表示・非表示</value>
        public virtual bool VisibleCancelButton
        {
            // Defaults to true through the field initializer further down.
            get { return m_VisibleCancel; }
            set { m_VisibleCancel = value; }
        }
        /// <summary>
        /// タイトルの設定・取得を行います。
        /// </summary>
        /// <value>タイトル</value>
        public virtual string Title
        {
            // Starts as string.Empty, so a dialog shown before any title is set shows an empty
            // title.
            get { return m_title; }
            set { m_title = value; }
        }
        /// <summary>
        /// プログレスバーの開始値の設定・取得を行います。
        /// </summary>
        /// <remarks>デフォルトは0です。</remarks>
        /// <value>プログレスバーの開始値</value>
        public virtual int Minimum
        {
            // Defaults to 0 through the field initializer.
            get { return m_minimum; }
            set { m_minimum = value; }
        }
        /// <summary>
        /// プログレスバーの終了値の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーの終了値</value>
        public virtual int Maximum
        {
            // Has no initializer, so it stays 0 until set; with Minimum also 0 the bar range is
            // empty.
            get { return m_maximum; }
            set { m_maximum = value; }
        }
        /// <summary>
        /// プログレスバーの現在値の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーの現在値</value>
        public virtual int Value
        {
            // Plain read of the volatile field; subclasses override only the setter and keep this
            // getter.
            get { return m_value; }
            set { m_value = value; }
        }
        /// <summary>
        /// プログレスバーのプロセス名の設定・取得を行います。
        /// </summary>
        /// <value>プログレスバーのプロセス名</value>
        public virtual string ProcessName
        {
            // Starts as string.Empty like the title.
            get { return m_processName; }
            set { m_processName = value; }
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
        /// プロセス名
        /// </summary>
        protected volatile string m_processName = string.Empty;
        #endregion
        #region コンストラクタ
        #endregion
        #region メソッド
        /// <summary>
        /// プログレスバーを表示する。
        /// ※但し、複数回コールされた場合は２回目以降はなにも行われない
        /// </summary>
        public virtual void Show()
        {
        }

        /// <summary>
        /// プログレスバーを閉じる
        /// </summary>
        public virtual void Close()
        {
        }
        #endregion
        #region イベント
        /// <summary>ダイアログリザルトイベント</summary>
        public event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate { };
        #endregion
        #region イベントハンドラ
        /// <summary>
        /// DialogResultイベント ハンドラ登録、ハンドラ登録解除処理
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="result">ダイアログリザルト</param>
        public void OnClose(object sender, DialogResultEventArgs result)
        {
            // ハンドラをDialogResultイベントで登録した分だけ起動する
            DialogResultEvent(sender, result);
            // Unsubscribes OnClose from this same event; handlers added by other callers stay
            // registered and receive any later result too, and the empty delegate the event starts
            // with keeps the call above from meeting null.
            DialogResultEvent -= OnClose;
        }
        #endregion
    }

    /// <summary>
    /// ダイアログリザルトイベントの引数クラス
    /// </summary>
    public class DialogResultEventArgs : EventArgs
    {
        #region メンバ関数
        /// <summary>ダイアログリザルト値</summary>
        public System.Windows.Forms.DialogResult DialogResult { get; set; }
        /// <summary>引数付きのコンストラクタ</summary>
        /// <param name="ret">ダイアログリザルト値</param>
        public DialogResultEventArgs(System.Windows.Forms.DialogResult ret)
        {
            // Stores the result given by the dialog so handlers can read it from the arguments.
            DialogResult = ret;
        }
        #endregion
    }
}
