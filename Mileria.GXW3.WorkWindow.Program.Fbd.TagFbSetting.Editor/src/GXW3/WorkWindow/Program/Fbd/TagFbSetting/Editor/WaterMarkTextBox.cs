/*
 * A text box that shows a hint text in its own color while it is unfocused and no input is saved,
 * and shows the saved input otherwise. The saved input is kept apart from Text: OnEnter puts it
 * back into Text, OnLeave copies Text into it, and UpdateText chooses what to show. Every property
 * setter reruns UpdateText, so a change appears at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// ウォーターマーク付きのTextBoxクラスです
    /// </summary>
    public class WaterMarkTextBox : TextBox
    {
        /// <summary>
        /// 未入力時に表示されるテキスト
        /// </summary>
        private string m_helpText;

        /// <summary>
        /// 未入力時に表示されるテキストの色
        /// </summary>
        private Color m_helpColor;

        /// <summary>
        /// 入力時に使用するテキスト
        /// </summary>
        private string m_inputText;

        /// <summary>
        /// 入力時に使用するテキストの色
        /// </summary>
        private Color m_inputColor;

        /// <summary>
        /// 必要なデザイナー変数です
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 未入力時に表示するテキスト
        /// </summary>
        public string HelpText
        {
            get { return this.m_helpText; }
            set
            {
                this.m_helpText = value;
                // Setting any of the four properties while focused rewrites Text from the saved
                // input. Text typed since focus was entered is lost, because it is only saved on
                // leave.
                this.UpdateText(this.Focused);
            }
        }

        /// <summary>
        /// 未入力時に表示するテキストの色
        /// </summary>
        public Color HelpColor
        {
            get { return this.m_helpColor; }
            set
            {
                this.m_helpColor = value;
                this.UpdateText(this.Focused);
            }
        }

        /// <summary>
        /// 入力時に使用するテキスト
        /// </summary>
        public string InputText
        {
            // While the hint is showing, Text holds HelpText, so the entered value should be read
            // here rather than from Text. While focused, this still returns the value saved at the
            // last leave.
            get { return this.m_inputText; }
            set
            {
                this.m_inputText = value;
                this.UpdateText(this.Focused);
            }
        }

        /// <summary>
        /// 入力時に使用するテキストの色
        /// </summary>
        public Color InputColor
        {
            get { return this.m_inputColor; }
            set
            {
                this.m_inputColor = value;
                this.UpdateText(this.Focused);
            }
        }

        /// <summary>
        /// WaterMarkTextBoxクラスのコンストラクタです
        /// </summary>
        public WaterMarkTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initialize()は各コントロールの初期化処理を行います。
        /// </summary>
        internal virtual void Initialize()
        {
        }

        /// <summary>
        /// コントロールの作成時の処理をおこないます
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Applies the first display when the control is created, so the hint appears from the
            // start if InputText is empty.
            UpdateText(this.Focused);
        }

        /// <summary>　
        /// コントロールがフォーカスを取得したときの処理をおこないます
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // On focus, the hint is replaced by the saved input in InputColor, so the user edits
            // the real value.
            this.Text = m_inputText;
            this.UpdateText(true);
        }

        /// <summary>　
        /// コントロールがフォーカスを失ったときの処理をおこないます
        /// </summary>
        /// <param name="e">イベント情報</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Text must be saved before UpdateText runs. In the reverse order, UpdateText would
            // overwrite the edits with the old input or the hint, and that would then be saved. A
            // box left empty shows the hint.
            this.m_inputText = this.Text;
            this.UpdateText(false);
        }

        /// <summary>
        /// ウォーターマークの更新をおこないます
        /// </summary>
        /// <param name="focused">フォーカスを持っているか</param>
        private void UpdateText(bool focused)
        {
            // For example, an unfocused box with a null or empty InputText shows HelpText, while
            // an unfocused box holding "abc", or any focused box, shows InputText.
            if (!focused && string.IsNullOrEmpty(m_inputText))
            {
                this.Text = this.HelpText;
                this.ForeColor = this.HelpColor;
            }
            else
            {
                this.Text = this.InputText;
                this.ForeColor = this.InputColor;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化を行います
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
