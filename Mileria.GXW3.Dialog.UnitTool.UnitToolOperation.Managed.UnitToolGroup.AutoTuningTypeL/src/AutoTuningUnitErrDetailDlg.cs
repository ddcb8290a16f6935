/*
 * Shows a read-only dialog with an error code, its description and its remedy. The constructor
 * sets the font and localized captions. The caller stores the error with SetShowErrorDetail before
 * showing the dialog, and the Load handler then copies the stored values into the text boxes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.AutoTuningTypeL
{
    /// <summary>
    /// 自動チューニングユニットのエラー詳細ダイアログ
    /// </summary>
    public partial class AutoTuningUnitErrDetailDlg : Form
    {
        private int m_errCode;
        private string m_description;
        private string m_solution;

        /// <summary>ストリングテーブルライブラリ</summary>
        protected StringTable      m_stringTable;             // ストリングテーブル

        /// <summary>
        /// Constructor
        /// </summary>
        public AutoTuningUnitErrDetailDlg()
        {
            m_stringTable = StringTable.CreateStringTable( this );

            //フォント情報を設定する
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            //フォント情報を設定する
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                // For Korean and Traditional Chinese cultures the form font is replaced by an
                // 8-point font with the same name and style.
                int fontsize = 8;
                this.Font = new System.Drawing.Font(this.Font.Name, fontsize, this.Font.Style, System.Drawing.GraphicsUnit.Point,
                this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }


            // Runs after the font changes so the child controls, which set no font of their own,
            // inherit the adjusted form font.
            InitializeComponent();

            m_errCodeTextBox.ReadOnly = true;           // ReadOnly属性を設定する
            m_descriptionTextBox.ReadOnly = true;       // ReadOnly属性を設定する
            m_solutionTextBox.ReadOnly = true;          // ReadOnly属性を設定する

            Text = m_stringTable.GetString(GXW3StringID.STRID_DPPRMAUTO_UNIT_ERR_DLG_TITLE);
            m_errCodeLabel.Text = m_stringTable.GetString(GXW3StringID.STRID_DPPRMAUTO_UNIT_ERR_DLG_LABEL1);
            m_contentLabel.Text = m_stringTable.GetString(GXW3StringID.STRID_DPPRMAUTO_UNIT_ERR_DLG_LABEL2);
            m_disposalLabel.Text = m_stringTable.GetString(GXW3StringID.STRID_DPPRMAUTO_UNIT_ERR_DLG_LABEL3);
            m_closeButton.Text = m_stringTable.GetString(GXW3StringID.STRID_DPPRMAUTO_UNIT_ERR_DLG_CLOSE);

            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>
        /// エラー詳細設定
        /// </summary>
        /// <param name="errCode"></param>
        /// <param name="description"></param>
        /// <param name="solution"></param>
        public void SetShowErrorDetail(int errCode, string description, string solution)
        {
            // Both strings must be non-null, since Replace is called on them. Bare "\n" becomes
            // "\r\n" so the multiline boxes break lines, but an existing "\r\n" becomes "\r\r\n".
            m_errCode = errCode;
            m_description = description.Replace("\n", "\r\n");
            m_solution = solution.Replace("\n", "\r\n");
        }

        #region ダイアログ処理メソッド

        /// <summary>
        /// ダイアログ処理
        /// </summary>
        private bool OnInitDialog()
        {
            //エラーコード
            m_errCodeTextBox.Text = string.Format("{0:X4}", m_errCode);

            //説明
            m_descriptionTextBox.Text = m_description;

            //対処
            m_solutionTextBox.Text = m_solution;

            IntelliTextRenderCtrl.ChgTextRender(Controls);

            return true;
        }
        #endregion

        /// <summary>
        /// The button is also the form's CancelButton with DialogResult Cancel, so closing here or
        /// with Esc returns Cancel.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // キャンセルボタンが押されたとき、ダイアログを閉じる
            Close();
        }

        /// <summary>
        /// Load fires once, on first show, so details set after that are not displayed.
        /// </summary>
        private void AutoTuningUnitErrDetailDlg_Load(object sender, EventArgs e)
        {
            OnInitDialog();
        }
    }
}
