/*
 * Shows a modal list of the add-ons whose check result is flagged inconsistent and asks the user
 * whether to go on with the write or read named in the message. Initialize must run before the
 * form is shown, because Load binds the list it creates and uses the string table it loads. Load
 * then builds the rows from the model. The version button opens a second dialog on the same model.
 * The Yes button saves the checkbox state into the model before the form closes with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    public partial class InconsistentFunctionListDlg : Form
    {
        /// <summary>
        /// Localized text source, created in Initialize and also used later by SetColHeader during
        /// Load.
        /// </summary>
        private StringTable m_stringTable = null;
        private ConsistencyCheckModel m_ConsistencyCheckModel = null;
        /// <summary>
        /// Bound to the grid as its DataSource, so rows added or cleared here show up in the grid
        /// without rebinding.
        /// </summary>
        private BindingList<AddOnInconsistentFunctionRow> m_InconsistentFuncList = null;
        /// <summary>
        /// Set only at the end of Load, so the button handlers do nothing if they fire before the
        /// grid is filled.
        /// </summary>
        private bool m_FinishedLoad;

        /// <summary>
        /// 不整合AddOn一覧設定ダイアログクラス
        /// </summary>
        public InconsistentFunctionListDlg()
        {
            InitializeComponent();
        }

        #region Public Method

        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        internal void Initialize(ConsistencyCheckModel consistencyCheckModel)
        {
            m_ConsistencyCheckModel = consistencyCheckModel;
            m_InconsistentFuncList = new BindingList<AddOnInconsistentFunctionRow>();

            // Loaded before SetDialogResource, which reads every label, font and title from this
            // table.
            m_stringTable = StringTable.CreateStringTable(this);

            SetDialogResource();
        }

        #endregion

        #region Private Method

        /// <summary>
        /// ダイアログのリソース設定を行う
        /// </summary>
        private void SetDialogResource()
        {
            // -----文言設定

            // 1.ダイアログの文言設定が必要であるかを判定する
            if (m_ConsistencyCheckModel == null)
            {
                // With no model the control texts, font and title stay at their designer values,
                // which are empty.
                return;
            }

            //コントロールフォント設定
            string fontName = m_stringTable.GetString((GXW3StringID)GXW3StringID.IDS_COMMON_FONT_NAME);
            // The size text is parsed with the current culture, and a value that does not parse
            // throws here.
            float fontSize = float.Parse(m_stringTable.GetString(GXW3StringID.IDS_COMMON_FONT_SIZE_NORMAL));
            Font fon = new Font(fontName, fontSize);
            
            this.Font = fon;
            //メッセージ
            string message = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_MESSAGE);
            string operationType = "";
            string typeText="";
            ConsistencyCheckDialogDefine.CommunicationType ct = m_ConsistencyCheckModel.GetCommunicationType();
            switch (ct)
            {
                case ConsistencyCheckDialogDefine.CommunicationType.Write:
                    typeText = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_DIALOG_TYPE_WRITE);
                    // The message takes the unit name as {0} and the operation word as {1}.
                    operationType = string.Format(message, m_ConsistencyCheckModel.GetUnitName(), typeText);
                    break;
                case ConsistencyCheckDialogDefine.CommunicationType.Read:
                    typeText = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_DIALOG_TYPE_READ);
                    operationType = string.Format(message, m_ConsistencyCheckModel.GetUnitName(), typeText);
                    break;
                default:
                    // Any type other than Read gets the write wording, so an unknown type reads as
                    // a write.
                    typeText = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_DIALOG_TYPE_WRITE);
                    operationType = string.Format(message, m_ConsistencyCheckModel.GetUnitName(), typeText);
                    break;
            }
            m_dialogTextLabel.Text = operationType;
            //バージョン情報ボタン
            m_versionInfoButton.Text = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_VERSIONINFOBUTTON);

            //メッセージチェックボックス
            m_messageCheckBox.Text = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_MASSAGECHECKBOX);
            //YESボタン
            m_yesButton.Text = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_YESBUTTON);
            //NOボタン
            m_noButton.Text = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_NOBUTTON);
            
            // タイトル
            string title = "";
            switch (ct)
            {
                case ConsistencyCheckDialogDefine.CommunicationType.Write :
                    title = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_TITLE_WRITE);
                    break;
                case ConsistencyCheckDialogDefine.CommunicationType.Read:
                    title = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_TITLE_READ);
                    break;
                default:
                    title = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_TITLE_WRITE);
                    break;
            }
            string productName = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_DIALOG_TITLE_PRODUCTNAME);
            // With the format "{0}" the title is copied unchanged.
            this.Text = string.Format("{0}", title);
        }
        /// <summary>
        /// テーブル列ビュー設定
        /// </summary>
        private void SetColHeader()
        {
            // Column 0 is the first column the grid builds from the bound row type, so this needs
            // DataSource to be set first, as Load does.
            m_dataGridView.Columns[0].HeaderText = m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_COLUMN_ADDONNAME);
            // The width comes from the string table as text, so a non-numeric entry throws a
            // FormatException.
            m_dataGridView.Columns[0].Width = int.Parse(m_stringTable.GetString(GXW3StringID.IDS_COMS_CONSISTENCYCHECK_STATE050_DIALOG_COLUMN_ADDONNAME_WIDTH));
                m_dataGridView.Columns[0].ReadOnly = true;
            // ヘッダセルの中央寄せ設定
            m_dataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;


        }
        /// <summary>
        /// 不整合ファンクション一覧の配列要素クリア
        /// </summary>
        private void RemoveInconsistentFuncList()
        {
            m_InconsistentFuncList.Clear();
        }
        private void ShowInconsistentFuncListRows()
        {
            if (m_ConsistencyCheckModel == null)
            {
                return;
            }
            // Clearing first keeps repeated calls from adding the same rows twice.
            RemoveInconsistentFuncList();
        
            // Only results whose InconsistentFlag is set get a row, and the model builds each row.
            // Example: three results with one flagged give a one-row grid.
            foreach (ConsistencyCheckResultData parentRow in m_ConsistencyCheckModel.GetConsistencyCheckResultData() )
            {
                if (parentRow.InconsistentFlag)
                {
                    AddOnInconsistentFunctionRow addRow = m_ConsistencyCheckModel.GetInconsistentFunctionListRowData(parentRow);
                    m_InconsistentFuncList.Add(addRow);
                }
            }
         }

        #endregion
        
        /// <summary>
        /// 画面、文言初期設定
        /// </summary>
        private void InconsistentFunctionListDlg_Load(object sender, EventArgs e)
        {
            // Binding comes before SetColHeader, which needs the generated column, and before the
            // rows are added.
            m_dataGridView.DataSource = m_InconsistentFuncList;
            SetColHeader();
            ShowInconsistentFuncListRows();
            m_FinishedLoad = true;
        }

        private void InconsistentFunctionListDlg_FormClosing(object sender, FormClosingEventArgs e)
        {

            this.Dispose();
        }
        /// <summary>
        /// 格納データからAddOnバージョン情報ダイアログへ切替
        /// </summary>
        private void m_versionInfoButton_Click(object sender, EventArgs e)
        {
            if (!m_FinishedLoad)
            {
                return;
            }

            if (m_ConsistencyCheckModel == null)
            {
                return;
            }

            // Shown modally on the same model, and the using block disposes it once it closes.
            using (VersionInfoDlg dlg = new VersionInfoDlg())
            {
                
                dlg.Initialize(m_ConsistencyCheckModel);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// The designer sets this button's DialogResult to OK and makes it the AcceptButton, so the
        /// form closes with OK after this handler runs, also when Enter is pressed.
        /// </summary>
        private void m_yesButton_Click(object sender, EventArgs e)
        {
            if (!m_FinishedLoad)
            {
                return;
            }
            if (m_ConsistencyCheckModel == null)
            {
                return;
            }
            // The checkbox state is stored only on Yes. No and Escape close with Cancel and leave
            // the model unchanged.
            if (m_messageCheckBox.Checked)
            {
                m_ConsistencyCheckModel.SetNotShowCheckBoxState(true);
    
            }
            else
            {
                m_ConsistencyCheckModel.SetNotShowCheckBoxState(false);
            }
        }
    }
}
