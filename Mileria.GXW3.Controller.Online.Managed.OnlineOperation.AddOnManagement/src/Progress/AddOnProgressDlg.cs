/*
 * Shows progress for add-on processing in a fixed-size dialog, with most properties passing
 * straight through to the designer-created controls: title, progress bar range and value, the two
 * text labels and the cancel button. Setting Value moves the bar and also rewrites the percentage
 * label. Pressing Cancel only raises CancelEvent; the dialog neither closes itself nor changes its
 * own state, so listeners decide what cancelling means. When the form closes, its DialogResult is
 * passed on through DialogResultEvent.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement.Progress
{
    /// <summary>
    /// AddOn処理の進捗ダイアログクラス
    /// </summary>
    public partial class AddOnProgressDlg : Form
    {
        /// <summary>
        /// Created once in the constructor for this dialog; SetDialogResource reads the font and
        /// cancel-button strings from it.
        /// </summary>
        private StringTable m_stringTable;
        private bool m_cancel;

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>
        /// CancelButtonの有無
        /// </summary>
        public bool VisibleCancelButton
        {
            get { return m_cancelButton.Visible; }
            set { m_cancelButton.Visible = value; }
        }

        /// <summary>
        /// プログレスバーの最小値
        /// </summary>
        public int Minimum
        {
            get { return m_progressBar.Minimum; }
            set { m_progressBar.Minimum = value; }
        }

        /// <summary>
        /// プログレスバーの最大値
        /// </summary>
        public int Maximum
        {
            get { return m_progressBar.Maximum; }
            set { m_progressBar.Maximum = value; }
        }

        /// <summary>
        /// プログレスバーの進捗値
        /// </summary>
        public int Value
        {
            // Setting the value goes through UpdateProgressRate so the percentage label stays in
            // step with the bar, while reading returns the bar's value directly.
            set { UpdateProgressRate(value); }
            get { return m_progressBar.Value; }
        }

        /// <summary>
        /// 現在処理対象のサブプロセス名
        /// </summary>
        public string ProcessName
        {
            set { m_itemLabel.Text = value; }
            get { return m_itemLabel.Text; }
        }

        /// <summary>
        /// 実行するメイン処理名
        /// </summary>
        public string ExecuteName
        {
            set { m_doingLabel.Text = value; }
            get { return m_doingLabel.Text; }
        }

        /// <summary>
        /// ダイアログ終了時の結果の通知
        /// </summary>
        internal event EventHandler<DialogResultEventArgs> DialogResultEvent = delegate { };

        /// <summary>
        /// Cancelを押したかの通知
        /// </summary>
        internal event EventHandler<EventArgs> CancelEvent = delegate { };

        /// <summary>
        /// Cancelボタンの有効/無効
        /// </summary>
        public bool EnabledCancelButton
        {
            get { return m_cancelButton.Enabled; }
            set { m_cancelButton.Enabled = value; }
        }


        /// <summary>
        /// ウィンドウ生成用のパラメータの取得
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The flag is OR'ed into the base class style so the other styles are kept;
                // CreateParams is read when the window handle is created, so the style applies
                // from the start.
                const int CS_NOCLOSE = 0x200;
                CreateParams val = base.CreateParams;
                //[x]ボタン無効
                //（クリックできないだけでなく、表示も無効状態に変更される）
                val.ClassStyle = val.ClassStyle | CS_NOCLOSE;

                return val;
            }
        }
    
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnProgressDlg()
        {
            // Must run first, because SetDialogResource writes to m_cancelButton, which
            // InitializeComponent creates.
            InitializeComponent();
            m_stringTable = StringTable.CreateStringTable<AddOnProgressDlg>(this);
            SetDialogResource();
        }

        /// <summary>
        /// リソースファイルから表示文字列の設定
        /// </summary>
        public void SetDialogResource()
        {
            String fontName = m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_NAME);
            // Single.Parse uses the current culture and throws if the resource text is not a
            // number, so a bad size string makes the constructor fail.
            Single fontSize = Single.Parse(m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_SIZE));
            Font commonFont = new Font(fontName, fontSize);
            
            // Child controls that do not set their own font inherit this form font.
            this.Font = commonFont;
            m_cancelButton.Text = m_stringTable.GetString(GXW3StringID.IDS_MANAGE_ADDON_CANCEL_BUTTON_LABEL);
        }

        /// <summary>
        /// AddOnProgressDlg上のコントロールの制御のためのメソッド
        /// </summary>
        /// <param name="enable">true:Enable設定
        ///                      false:Disable設定</param>
        public void SetEnable(bool enable)
        {
            // Only direct children are visited, and the cancel button is one of them, so this also
            // overrides whatever EnabledCancelButton set.
            foreach (Control item in this.Controls)
            {
                item.Enabled = enable;
            }
        }

        /// <summary>
        /// ダイアログ終了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddOnProgressDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The events start with empty delegates, so raising them needs no null check even when
            // nobody has subscribed.
            this.DialogResultEvent(sender, new DialogResultEventArgs(this.DialogResult));
        }

        /// <summary>
        /// プログレスバー更新処理
        /// </summary>
        /// <param name="progressValue">現在の処理が、全体に対してどれだけかを示す値</param>
        private void UpdateProgressRate(int progressValue)
        {
            // ProgressBar.Value throws when the value is outside Minimum..Maximum, and that
            // happens before the label is touched.
            m_progressBar.Value = progressValue;

            int rate = 0;

            // Values of zero or less show 0 %, and values at or above Maximum show 100 %. For
            // example, with Maximum 200 and a value of 50, the result is 100*50/200 = 25, shown as
            // "25 %". The percentage is measured from zero, and Minimum is not subtracted.
            if (0 < progressValue)
            {
                rate = 100;

                if (this.Maximum > progressValue)
                {
                    rate = 100 * progressValue / this.Maximum;
                }
            }

            m_progressLabel.Text = rate.ToString() + " %";    
        }

        /// <summary>
        /// Cancelボタン押下時のハンドラ
        /// プログレスバーの更新などは継続で良いので、フラグの制御は外部に委譲する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            // Raises CancelEvent with the dialog as sender, and the dialog does nothing else in
            // response.
            this.CancelEvent(this, new EventArgs());
        }
    }

    /// <summary>
    /// ダイアログ結果のイベント変更用
    /// </summary>
    public class DialogResultEventArgs : EventArgs
    {
        /// <summary>
        /// DialogResultプロパティ
        /// </summary>
        public DialogResult DialogResult { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ret"></param>
        public DialogResultEventArgs(DialogResult ret)
        {
            // Keeps the result the form had when it closed.
            DialogResult = ret;
        }
    }
}
