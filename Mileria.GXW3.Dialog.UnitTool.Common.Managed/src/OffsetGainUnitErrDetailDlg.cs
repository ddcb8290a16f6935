/*
 * Shows one unit error in a fixed-size dialog with three read-only boxes for the error code, the
 * description and the solution. The constructor loads the string table and uses it for the font
 * and for localized captions. The caller passes the data through SetShowErrorDetail, which only
 * stores it in fields. The Load handler then copies those fields into the text boxes. Because of
 * this, SetShowErrorDetail must be called before the form is shown, and later calls do not refresh
 * an open dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;


namespace Mileria.GXW3.Dialog.UnitTool.Common.Managed
{
    class StringID
    {
    }

    public partial class OffsetGainUnitErrDetailDlg : Form
    {
        /// <summary>
        /// These three fields hold values between SetShowErrorDetail and the Load handler.
        /// </summary>
        private int     m_errCode;                  //!< エラーコード
        private string  m_description;              //!< 説明のテキスト
        private string  m_solution;                 //!< 解決策のテキスト
        protected StringTable m_stringTable;

        /**
         * コンストラクタ
         */
        public OffsetGainUnitErrDetailDlg()
        {
            // 文字列テーブル生成
            m_stringTable = StringTable.CreateStringTable(this);
            // コントロールのフォント変更
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            // 韓国、台湾の場合
            if ("ko-KR" == m_stringTable.GetCulture()
                || "zh-TW" == m_stringTable.GetCulture())
            {
                // フォントサイズを標準から1段階下げて8にする
                int nFontSize = 8;
                // フォーム全体に有効
                this.Font = new System.Drawing.Font(this.Font.Name, nFontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            InitializeComponent();

            // This runs after InitializeComponent so that the controls it walks already exist.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);


            // 初期化
            m_errCodeTextBox.ReadOnly = true;
            m_descriptionTextBox.ReadOnly = true;
            m_solutionTextBox.ReadOnly = true;

            // 文字列テーブルの文字列を適応
            this.Text = m_stringTable.GetString(GXW3StringID.OffsetGainUnitErrDetailDlg_TITLE);
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.OffsetGainUnitErrDetailDlg_ERROR_CODE);
            m_contentLabel.Text = m_stringTable.GetString(GXW3StringID.OffsetGainUnitErrDetailDlg_CONTENT);
            m_disposalLabel.Text = m_stringTable.GetString(GXW3StringID.OffsetGainUnitErrDetailDlg_DISPOSAL);
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.COMMON_MSG_CLOSE);
            // フォームボーダーをFixedDialogに設定
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /**
         * ユニットエラー詳細表示
         * @param[in] errCode      エラーコード
         * @param[in] description  説明のテキスト
         * @param[in] solution     解決策のテキスト
         */
        public void SetShowErrorDetail(int errCode, string description, string solution)
        {

            m_errCode = errCode;
            // Multiline TextBox only breaks lines on CRLF. Text that already has CRLF gains an
            // extra CR, so "a\r\nb" becomes "a\r\r\nb". A null argument throws here.
            m_description = description.Replace("\n", "\r\n");
            m_solution = solution.Replace("\n", "\r\n");
        }

        /**
         * 初期設定
         * @retval BOOL
         */
        private bool OnInitDialog()
        {
            // This gives at least four uppercase hex digits: 255 shows as "00FF" and 74565 as
            // "12345".
            m_errCodeTextBox.Text = String.Format("{0:X4}", m_errCode);

            m_descriptionTextBox.Text = m_description;
            m_solutionTextBox.Text = m_solution;

            return true;
        }

        /**
         * 閉じるボタンを押したとき
         * @param[in] sender  イベントの発生源
         * @param[in] e       イベントに関する処理
         */
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // ダイアログを閉じる
            this.Close();
        }

        private void OffsetGainUnitErrDetailDlg_Load(object sender, EventArgs e)
        {
            // Load fires once before the first display, so the boxes show whatever was stored by
            // then.
            OnInitDialog();
        }
    }
}
