/*
 * Modal dialog that asks for a column width between 1 and a caller-given maximum. The constructor
 * stores the current width and the limit. Shown puts the current width in the text box with all of
 * it selected. OK parses and range-checks the input and closes only when the value is valid. The
 * caller then reads width, which stays at the initial value if the dialog was cancelled.
 */
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 列幅を入力するダイアログです。
    /// </summary>
    internal partial class ColumnHeaderForm : Form
    {
        #region フィールド

        /// <summary>
        /// Holds the caller's width until OK accepts a new value. It is also the value restored
        /// after an out-of-range entry.
        /// </summary>
        private int m_width;
        /// <summary>
        /// Inclusive upper bound for the entered width. It is also inserted into the error message.
        /// </summary>
        private int m_maxWidth;
        #endregion
        #region コンストラクタ

        /// <summary>
        /// The fields are set before InitializeComponent because ColumnHeaderForm_Shown reads
        /// m_width later.
        /// </summary>
        internal ColumnHeaderForm(int iWidth, int iMaxWidth)
        {
            m_width = iWidth;
            m_maxWidth = iMaxWidth;
            InitializeComponent();
            InitializeSettingResource();
            // Enter runs the OK handler and Esc the Cancel handler.
            AcceptButton = m_button_Ok;
            CancelButton = m_button_Cancel;
            // Turns the IME off so the text box takes direct digit input.
            ImeMode = System.Windows.Forms.ImeMode.Off;

        }
        #endregion
        #region プロパティ

        /// <summary>
        /// 入力された列幅を設定または取得します。
        /// </summary>
        internal int width
        {
            // After OK this returns the validated input. The setter stores any value without a
            // range check.
            get
            {
                return m_width;
            }
            set
            {
                m_width = value;
            }
        }
        #endregion
        #region イベント ハンドラ

        private void m_button_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty, non-numeric or out-of-int text makes int.Parse throw. The empty catch
                // swallows it, so the dialog stays open and shows no message.
                int num = int.Parse(m_textBox.Text);
                // The accepted range is 1 to m_maxWidth inclusive. With a maximum of 100, 0 and
                // 101 show the message and 100 is accepted.
                if (num < 1 || m_maxWidth < num)
                {
                    MessageBox.Show(string.Format(Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor2050004), m_maxWidth.ToString())
                        , Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.Common1000001)
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Asterisk);
                    // Restores the last accepted width and selects all of it, so the next entry
                    // replaces it.
                    m_textBox.Text = m_width.ToString();
                    m_textBox.Focus();
                    m_textBox.SelectionLength = m_textBox.Text.Length;
                    m_textBox.SelectionStart = 0;
                    return;
                }
                m_width = num;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch { }
        }
        
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The text is filled on Shown rather than in the constructor, because Focus only takes
        /// effect once the form is visible.
        /// </summary>
        private void ColumnHeaderForm_Shown(object sender, EventArgs e)
        {
            m_textBox.Text = m_width.ToString();
            m_textBox.Focus();
            m_textBox.SelectionLength = m_textBox.Text.Length;
            m_textBox.SelectionStart = 0;
        }

        #region InitializeSettingResource

        /// <summary>
        /// リソース文字列に設定します。
        /// </summary>
        private void InitializeSettingResource()
        {
            // Overwrites the Designer's default texts with resource strings.
            Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor2050001);

            m_label_Width.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor2050002);
            m_caution.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.LadderEditor2050003);

            m_button_Ok.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.Common2000001);
            m_button_Cancel.Text = Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.Common2000002);

        }
        #endregion

        #endregion
    }
}
