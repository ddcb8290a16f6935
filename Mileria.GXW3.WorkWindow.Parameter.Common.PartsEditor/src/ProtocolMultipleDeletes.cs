/*
 * Lets the user pick an inclusive range of protocol numbers for deletion and returns it once
 * confirmed. The caller constructs the dialog, assigns ProtocolNoList to fill both combo boxes,
 * shows it, and after an OK result reads the range with GetStartEndProtocolNo. Pressing OK runs
 * CheckProtocolNo and then a Yes/No confirmation, and the dialog closes with OK only when both
 * pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プロトコル複数削除
    /// </summary>
    public partial class ProtocolMultipleDeletes : PrtclSettingChildDialogShortcutsMenu
    {
        /// <summary>
        /// シンプルプロトコル設定共通機能のインスタンス
        /// </summary>
        private SimpleDevCommFunction m_SimpleDevCommFunctionData;

        #region プロパティ

        /// <summary>
        /// 現在作成中のプロトコル番号所属リスト
        /// </summary>
        public List<int> ProtocolNoList
        {
            get { return m_ProtocolNoList; }
            set
            {
                // The setter stores the caller's list reference, so the sort in SetProtocolNo
                // reorders the caller's own list as well.
                m_ProtocolNoList = value;
                // Must run after the constructor, because it fills controls created by
                // InitializeComponent. The list must hold at least one number, since selecting
                // index 0 in an empty combo box throws.
                SetProtocolNo();
            }
        }

        /// <summary>
        /// 現在作成中のプロトコル番号所属リスト
        /// </summary>
        private List<int> m_ProtocolNoList = new List<int>();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProtocolMultipleDeletes(UInt64 lElementID)
        {
            // [ComSpIfにてて登録した要素IDからインスタンスを作成する処理を実施]
            m_SimpleDevCommFunctionData = new SimpleDevCommFunction(lElementID);

            InitializeComponent();
            // Placeholder texts such as "label1" and "Form1" set by the designer are overwritten
            // here, so this call must follow InitializeComponent.
            InitializeResource();
        }
        #region Internal Method

        /// <summary>
        /// 開始プロトコルと終了プロトコルの取得
        /// </summary>
        public Tuple<int, int> GetStartEndProtocolNo()
        {
            // 選択した開始プロトコルと終了プロトコルを返す
            return new Tuple<int, int>((int)StartProtocolComboBox.SelectedItem, (int)EndProtocolComboBox.SelectedItem);
        }
        #endregion
        #region Private Method

        /// <summary>
        /// リソースから文字列を取得して指定したコントロールに設定する
        /// </summary>
        private void InitializeResource()
        {
            //ダイアログタイトル
            Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_85127);
            // OKボタン
            OK.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_10019);
            // キャンセルボタン
            Cancel.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_10015);
            //プロトコル選択
            groupBox1.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_85128);
            //プロトコル番号
            ProtocolNo.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_85093);
            //ハイフン
            hyphen.Text = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_85099);
        }

        /// <summary>
        /// プロトコル番号を設定する
        /// </summary>
        private void SetProtocolNo()
        {
            // プロトコル番号リストのソート
            m_ProtocolNoList.Sort();

            //開始プロトコルコンボボックスと終了プロトコルコンボボックスにセットする
            foreach (int ProtocolNo in m_ProtocolNoList)
            {
                // Items are appended to whatever the boxes already hold, so assigning
                // ProtocolNoList a second time adds each number again.
                StartProtocolComboBox.Items.Add(ProtocolNo);
                EndProtocolComboBox.Items.Add(ProtocolNo);
            }

            //開始プロトコルコンボボックスの最初の値を選択する
            StartProtocolComboBox.SelectedIndex = 0;
            //終了プロトコルコンボボックスの最初の値を選択する
            EndProtocolComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// OKボタンのクリックイベントハンドラ
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // 入力チェック処理
            if (CheckProtocolNo() == false)
            {
                // Resetting to None keeps the dialog open when Enter or OK is pressed with an
                // invalid range, so the user can correct it.
                DialogResult = DialogResult.None;
                return;
            }

            // 実行確認メッセージ
            String caption = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_10000);
            String message = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_85130);
            // Button2 makes No the default answer, so pressing Enter at the prompt cancels rather
            // than deletes.
            if (DialogResult.No == MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
            {
                // キャンセル
                DialogResult = DialogResult.None;
                return;
            }
            // Only this path yields OK, so the caller can use the result to decide whether to read
            // the selected range.
            DialogResult = DialogResult.OK;
            
            Close();
        }

        /// <summary>
        /// プロトコル番号の入力チェック
        /// </summary>
        private bool CheckProtocolNo()
        {
            // 開始プロトコルから確認
            int iStartNo = (int)StartProtocolComboBox.SelectedItem;
            // 終了番号が開始番号より小さい場合
            if (iStartNo > (int)EndProtocolComboBox.SelectedItem)
            {
                // Focus moves to the start box, the value the message asks the user to lower.
                StartProtocolComboBox.Focus();

                // プロトコル削除時の入力チェック中止コメント
                String caption = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ID_10000);
                // The error text comes from the shared function instance built from the element ID
                // given to the constructor.
                MessageBox.Show(m_SimpleDevCommFunctionData.GetErrorMessage((uint)SimpleDevCommFunction.ErrorCheckMode.ERROR_NUM_START_END_REVERSE, "")
                    , caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // For example, start 5 and end 3 gives 5 > 3, so the check fails; equal values
                // such as 4 and 4 pass and select a single protocol.
                return false;
            }
            return true;
        }
        #endregion
    }
}
