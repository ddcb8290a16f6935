/*
 * A user control that holds the TagFB editor's filter box and four buttons, and passes user
 * actions to a FormViewAccessor that its constructor creates. A click or an Enter key press on a
 * button calls the matching Proc method on the accessor. Enter in the filter box trims the text
 * and sends it on as the filter. InitializeEditor gives the accessor to the main controller as its
 * Editor and then initializes the accessor. The buttons start disabled and are switched by the
 * internal setters. Resize moves the apply button and reports the remaining grid area to the
 * accessor.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    using Exception = System.Exception;
    /// <summary>
    /// フォームビューコントロール
    /// </summary>
    public partial class FormViewControl : UserControl
    {
        #region フィールド ///////////////////////////////////////////////////////////////
        /// <summary>
        /// TagFBフォームビューアクセサ
        /// </summary>
        FormViewAccessor m_formViewAccessor;

        /// <summary>
        /// フィルタテキストボックスの最大長さ
        /// </summary>
        private const int FILTER_TEXTBOX_MAX_LENGTH = 1024;

        #endregion // フィールド

        #region 画面イベント処理 ///////////////////////////////////////////////////////////////
        /// <summary>
        /// MAX_TAG_FB追加ボタンクリック処理
        /// </summary>
        /// <param name="sender">MAX_TAG_FB追加ボタン</param>
        /// <param name="e">イベント引数</param>
        private void maxTagFBButton_Click(object sender, EventArgs e)
        {
            // A disabled button raises no Click event, so SetMaxTagFBButtonEnable decides whether
            // this call can happen.
            m_formViewAccessor.ProcMaxTagFBButtonClick();
        }

        /// <summary>
        /// MAX_TAG_FB追加ボタンキーダウン処理
        /// </summary>
        /// <param name="sender">MAX_TAG_FB追加ボタン</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void maxTagFBButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the focused button reuses the click handler; the sender passed is this
            // control, not the button, and the handler ignores it.
            if (Keys.Return == e.KeyCode)
            {   // リターンキーが押された場合
                maxTagFBButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// チェックボタンクリック処理
        /// </summary>
        /// <param name="sender">チェックボタン</param>
        /// <param name="e">イベント引数</param>
        private void checkButton_Click(object sender, EventArgs e)
        {
            // Reached by a click or by Enter through checkButton_KeyDown.
            m_formViewAccessor.ProcCheckButtonClick();
        }

        /// <summary>
        /// チェックボタンキーダウン処理
        /// </summary>
        /// <param name="sender">チェックボタン</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void checkButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {   // リターンキーが押された場合
                checkButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 適用ボタンクリック処理
        /// </summary>
        /// <param name="sender">適用ボタン</param>
        /// <param name="e">イベント引数</param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Reached by a click or by Enter through applyButton_KeyDown.
            m_formViewAccessor.ProcApplyButtonClick();
        }

        /// <summary>
        /// 適用ボタンキーダウン処理
        /// </summary>
        /// <param name="sender">適用ボタン</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void applyButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {   // リターンキーが押された場合
                applyButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// フィルタテキストボックスキーダウン
        /// </summary>
        /// <param name="sender">フィルタ文字列入力テキストボックス</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void filterTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {   // リターンキーが押された場合
                // The trimmed text is written back to the box, so the box shows exactly the string
                // that is used as the filter.
                string text = TagFbControlUtilities.TrimControlData(filterTextBox.Text);
                filterTextBox.Text = text;
                // Only Enter applies a filter; typing alone sends nothing to the accessor.
                m_formViewAccessor.ProcFilterTextBoxKeyDown(text);
            }
        }

        /// <summary>
        /// フィルタテキストボックスプレビューキーダウンイベント
        /// </summary>
        /// <param name="sender">フィルタテキストボックス</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void filterTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // フィルタボックスにCtrl+TABが入力された場合、入力キーとして扱う
            if ((Keys.Tab == e.KeyCode) && (Keys.Control == (e.Modifiers & Keys.Control)))
            {
                // Only the Control bit is tested, so Ctrl+Shift+Tab also matches. Marking the key
                // as an input key stops WinForms from using it for focus navigation, so it reaches
                // KeyDown.
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// 性能設定ボタンクリック処理
        /// </summary>
        /// <param name="sender">性能設定ボタン</param>
        /// <param name="e">イベント引数</param>
        private void applicationSettingButton_Click(object sender, EventArgs e)
        {
            // Reached by a click or by Enter through applicationSettingButton_KeyDown.
            m_formViewAccessor.ProcApplicationSettingButtonClick();
        }

        /// <summary>
        /// 性能設定ボタンキーダウン処理
        /// </summary>
        /// <param name="sender">性能設定ボタン</param>
        /// <param name="e">キーダウンイベント引数</param>
        private void applicationSettingButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {   // リターンキーが押された場合
                applicationSettingButton_Click(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// TagFBエディタサイズ変更処理
        /// </summary>
        /// <param name="sender">TagFBエディタ</param>
        /// <param name="e">イベント引数</param>
        private void FormViewControl_Resize(object sender, EventArgs e)
        {
            // The accessor is created in the constructor after InitializeComponent, so any Resize
            // raised before that returns here.
            if (m_formViewAccessor == null)
            {   // アクセサが未生成の場合
                return;
            }

            try
            {
                // Layout is suspended while the button moves, and the finally block always resumes
                // it, even if ResizeGridControl throws.
                SuspendLayout();

                AdjustFormScrollbars(false);

                // ボタンの位置合わせ
                int bottomHeight = applyButton.Height + 5 + 5;
                // bottomHeight is the button height plus two 5-pixel margins. With the designer
                // sizes (100x25 button, 640x256 control): bottomHeight = 35, X = 640 - 120 = 520,
                // and because 65 < 256, Y = 256 - 30 = 226; the grid then gets 640 x 221. At
                // height 60, 65 < 60 fails, so Y = 35 and the grid gets height 25.
                applyButton.Location = new Point(
                    Size.Width - (applyButton.Width + 20),
                    ((bottomHeight + 30) < Size.Height) ?
                        Size.Height - (applyButton.Height + 5) :
                        bottomHeight);

                //グリッドの大きさ変更通知
                m_formViewAccessor.ResizeGridControl(Size.Width, Size.Height - bottomHeight);
            }
            finally
            {
                // Always runs, pairing with the SuspendLayout above.
                ResumeLayout();
            }
        }

        /// <summary>
        /// フィルタテキストボックスがフォーカスを持っているかどうかを取得（メニューの制御で利用）
        /// </summary>
        internal bool IsFilterTextBoxFocus { get { return filterTextBox.Focused; } }

        #endregion // 画面イベント処理

        #region 公開メソッド ///////////////////////////////////////////////////////////////

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormViewControl()
        {
            // TagFBエディタコントロールの初期化
            InitializeComponent();

            // TagFBフォームビューアクセサの生成
            m_formViewAccessor = new FormViewAccessor(this);

            // フィルタテキストボックスの最大文字数の設定
            filterTextBox.MaxLength = FILTER_TEXTBOX_MAX_LENGTH;

            // ヘルプテキストの設定
            filterTextBox.HelpText = TagFbStringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S7_FDE_20028);

            // 文字列テキストの初期化
            filterTextBox.InputText = string.Empty;

            // ボタン文字列の設定
            maxTagFBButton.Text = TagFbStringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S3_TAGFB_10001);
            checkButton.Text = TagFbStringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S3_TAGFB_10002);
            applyButton.Text = TagFbStringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S3_TAGFB_10003);
            applicationSettingButton.Text = TagFbStringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.S3_TAGFB_10005);

            // ボタンを使用不可にする
            SetMaxTagFBButtonEnable(false);
            // All four buttons stay disabled until something calls the internal Set...Enable
            // setters.
            SetCheckButtonEnable(false);
            SetApplyButtonEnable(false);
            SetApplicationSettingButtonEnable(false);
        }

        /// <summary>
        /// TagFBエディタを終了します。
        /// </summary>
        public void FinalizeEditor()
        {
            try
            {
                // Disposes the accessor created in the constructor; if that throws, the failure is
                // ignored.
                m_formViewAccessor.Dispose();
            }
            catch (Exception)
            {
                // 終了処理は処理失敗でもアプリケーション終了には支障がないため例外を握りつぶして続行する。
            }
        }

        /// <summary>
        /// TagFBエディタを初期化します。
        /// </summary>
        /// <param name="mainController">TagFBメインコントローラインターフェース</param>
        /// <returns>成否</returns>
        public bool InitializeEditor(ITagFbMainController mainController)
        {
            try
            {
                // Editor is assigned before the accessor is initialized, so if Initialize throws,
                // the controller still holds the accessor while this method returns false.
                mainController.Editor = m_formViewAccessor;

                m_formViewAccessor.Initialize(mainController);

                return true;
            }
            catch (Exception)
            {
                // Any exception, including the NullReferenceException from a null mainController,
                // is reported only as false.
                return false;
            }
        }

        /// <summary>
        /// フィルタテキストボックスの切り取り処理
        /// </summary>
        /// <returns>成否</returns>
        internal bool CutFilterText()
        {
            // The helper's success flag is returned unchanged; CopyFilterText and DeleteFilterText
            // do the same.
            return TagFbControlUtilities.CutTextBox(filterTextBox);
        }

        /// <summary>
        /// フィルタテキストボックスのコピー処理
        /// </summary>
        /// <returns>成否</returns>
        internal bool CopyFilterText()
        {
            return TagFbControlUtilities.CopyTextBox(filterTextBox);
        }

        /// <summary>
        /// フィルタテキストボックスの貼り付け処理
        /// </summary>
        /// <returns>成否</returns>
        internal bool PasteFilterText()
        {
            // A null result means the clipboard could not be read, so nothing is inserted.
            string text = TagFbClipboardControl.GetData(TagFbClipboardControl.ControlType.TextBox);
            if (null == text)
            {   // クリップボードのデータ取得に失敗した場合
                return false;
            }
            // The inserted text is limited by the same 1024 limit as MaxLength. True is returned
            // once clipboard text was read, whatever AddTextBox reports.
            TagFbControlUtilities.AddTextBox(filterTextBox, text, FILTER_TEXTBOX_MAX_LENGTH);
            return true;
        }

        /// <summary>
        /// フィルタテキストボックスの削除処理
        /// </summary>
        /// <returns>成否</returns>
        internal bool DeleteFilterText()
        {
            return TagFbControlUtilities.DeleteTextBox(filterTextBox);
        }

        /// <summary>
        /// フィルタ文字列を全て選択状態にする
        /// </summary>
        internal void SelectAllFilterText()
        {
            // Selects the filter box text only; focus is not changed.
            filterTextBox.SelectAll();
        }   

        /// <summary>
        /// MAX_TAG_FB追加ボタン設定処理
        /// </summary>
        /// <param name="status">Trueなら有効、Falseなら無効</param>
        internal void SetMaxTagFBButtonEnable(bool status)
        {
            // Changes only Enabled; the button's visibility is not touched.
            maxTagFBButton.Enabled = status;
        }

        /// <summary>
        /// チェックボタン設定処理
        /// </summary>
        /// <param name="status">Trueなら有効、Falseなら無効</param>
        internal void SetCheckButtonEnable(bool status)
        {
            checkButton.Enabled = status;
        }

        /// <summary>
        /// 適用ボタン設定処理
        /// </summary>
        /// <param name="status">Trueなら有効、Falseなら無効</param>
        internal void SetApplyButtonEnable(bool status)
        {
            applyButton.Enabled = status;
        }

        /// <summary>
        /// 性能設定ボタン設定処理
        /// </summary>
        /// <param name="status">Trueなら有効、Falseなら無効</param>
        internal void SetApplicationSettingButtonEnable(bool status)
        {
            applicationSettingButton.Enabled = status;
        }

        /// <summary>
        /// 性能設定ボタンを非表示にする
        /// </summary>
        public void HideApplicationSettingButton()
        {
            // Hide sets Visible to false. The Set...Enable setters change only Enabled, so the
            // button stays hidden after later enable calls.
            this.applicationSettingButton.Hide();
        }

        #endregion

    }
}
