/*
 * Implements the step-jump dialog: it reads a step number from an editable combo box, accepts it
 * only if it parses as a long in the range 0 to MaxStepNo, and keeps a most-recent-first history
 * of at most MaxCompletion entered strings per POU in DialogRestoreData. The constructor loads
 * that history, OK validates and reorders it, and both OK and Cancel write it back before closing.
 * A successful OK stores the number in m_stepNo and sets IsJump; JumpExec then passes m_stepNo to
 * the platform adapter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    internal partial class LadderJumpForm : CircuitEditBase
    {
        #region Class-fields

        /// <summary>COMBOBOXの上限</summary>
        private const int MaxCompletion = 10;
        /// <summary>ステップ番号の上限</summary>
        private const int MaxStepNo = 9999999;

        /// <summary>
        /// Kept so that JumpExec and the Shown handler can reach the adapter, body and POU IDs and
        /// the initial text.
        /// </summary>
        private JumpDialogParam JumpParam;
        /// <summary>
        /// Set only by a successful OK; it stays at the default 0 otherwise.
        /// </summary>
        private long m_stepNo;

        // ステップ番号履歴
        private ArrayList m_stepNoData = new ArrayList();

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="param">ジャンプダイアログで使用するパラメータ</param>
        internal LadderJumpForm(JumpDialogParam param)
            : base(param)
        {
            // Must come first, because the lines below assign text and buttons to the controls it
            // creates.
            InitializeComponent();

            // Must exist before InitializeSettingResource and CheckInputStepNo, which both read
            // strings through it.
            m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
            InitializeSettingResource();

            // Enter runs the OK handler and Escape runs the Cancel handler.
            this.AcceptButton = m_button_Ok;
            this.CancelButton = m_button_Cancel;
            this.JumpParam = param;
            this.SetLocation(param.LadderProgramRectangle, param.LadderCellRectangle);
            this.ImeMode = ImeMode.Off;

            // The history is loaded for this POU, so each POU keeps its own list.
            SetStepNoHistory(m_param.DialogRestoreData.JumpStepNoHistoryListGet(param.PouID));
        }

        #endregion

        #region Events

        #region Button Click Events
        /// <summary>
        /// ジャンプ処理
        /// </summary>
        internal void JumpExec()
        {
            // The cast to int cannot overflow, because CheckInputStepNo caps the value at 9999999.
            this.JumpParam.PlatformAdapter.JumpToStep(this.JumpParam.BodyID, this.JumpParam.PouID, (int)this.m_stepNo);
        }

        /// <summary>
        /// 「OK」ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void m_button_Ok_Click(object sender, EventArgs e)
        {
            // Receives the parsed step number, not a length.
            long len = 0;
            if (CheckInputStepNo(out len))
            {
                string strTmp = m_comboBox_StepNo.Text;
                // Matching is by exact string, so two texts for the same number both stay in the
                // list.
                if (!m_stepNoData.Contains(strTmp))
                {
                    m_stepNoData.Insert(0, strTmp);
                    // Example: with 10 entries, adding "300" makes 11, and RemoveRange(10, 1)
                    // drops the oldest entry.
                    if (MaxCompletion < m_stepNoData.Count)
                    {
                        m_stepNoData.RemoveRange(MaxCompletion, m_stepNoData.Count - MaxCompletion);
                    }

                    // The combo box is refilled from the list so that its dropdown order matches
                    // the history.
                    m_comboBox_StepNo.Items.Clear();
                    m_comboBox_StepNo.Items.AddRange(m_stepNoData.ToArray());
                }
                else
                {
                    // An entry that is already present moves to the front, so the count does not
                    // change.
                    m_stepNoData.Remove(strTmp);
                    m_stepNoData.Insert(0, strTmp);

                    m_comboBox_StepNo.Items.Clear();
                    m_comboBox_StepNo.Items.AddRange(m_stepNoData.ToArray());
                }
                this.m_stepNo = len;
                // The history is saved before closing so that the next dialog opened for this POU
                // shows it.
                m_param.DialogRestoreData.JumpStepNoHistoryListSet(m_param.PouID, GetStepNoHistory());

                m_result.IsJump = true;
                m_result.Result = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// 「Cancel」ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void m_button_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel also writes the history back; this is the list as loaded, cut to at most 10
            // entries.
            m_param.DialogRestoreData.JumpStepNoHistoryListSet(m_param.PouID, GetStepNoHistory());
            m_result.Result = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// フォーム表示時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント</param>
        private void LadderJumpForm_Shown(object sender, EventArgs e)
        {
            // 表示する文字列をセットする
            m_comboBox_StepNo.Text = this.JumpParam.DisplayString;
            // 初期の入力フォーカスをセットする
            m_comboBox_StepNo.Focus();
            // 初期のセレクションレンジをセットする
            m_comboBox_StepNo.SelectionLength = 0;
            // The caret goes to the end with nothing selected, so typing adds to the preset text
            // instead of replacing it.
            m_comboBox_StepNo.SelectionStart = m_comboBox_StepNo.Text.Length;
        }

        #endregion

        #endregion

        #region PrivateMethod

        /// <summary>
        /// 画面固有のリソースを初期化する
        /// </summary>
        private void InitializeSettingResource()
        {
            // フォーム
            this.Text = m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_2005000);
            // Resource strings replace the designer's default texts for the label and both
            // buttons.
            m_label_StepNo.Text = m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_2005001);
            m_button_Ok.Text = m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_2005002);
            m_button_Cancel.Text = m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_2005003);
        }

        #region Method - GetSetStepNoHistory

        /// <summary>
        ///STEPNO履歴(m_stepNoData)から文字列リストを取得する<br/>
        ///STEPNO履歴(m_stepNoData)はArrayListになっているので、<br/>
        ///その場合は、これを使って取得するようにしてください
        /// </summary>
        /// <returns> ステップNo履歴</returns>
        private List<string> GetStepNoHistory()
        {
            // Copies the items into a typed list; the foreach casts each item to string.
            List<string> historyList = new List<string>();
            foreach (string item in m_stepNoData)
            {
                historyList.Add(item);
            }
            return historyList;
        }

        /// <summary>
        /// 文字列リストをSTEPNO履歴(m_stepNoData)にセットする<br/>
        /// STEPNO履歴(m_stepNoData)はArrayListになっているので、<br/>
        /// その場合は、これを使ってセットするようにしてください
        /// </summary>
        /// <param name="items">stringリスト</param>
        private void SetStepNoHistory(List<string> items)
        {
            m_comboBox_StepNo.Items.Clear();
            foreach (string item in items)
            {
                m_comboBox_StepNo.Items.Add(item);
                m_stepNoData.Add(item);

                // Loading stops once 10 entries are held, so a longer stored list is cut to its
                // first 10.
                if (MaxCompletion <= m_stepNoData.Count)
                {
                    break;
                }
            }
        }

        #endregion

        #region Method - CheckInputStepNo

        /// <summary>
        /// 入力されたステップ番号チェック
        /// </summary>
        /// <param name="stepNo">変換後ステップ番号</param>
        /// <returns>チェック結果</returns>
        private bool CheckInputStepNo(out long stepNo)
        {
            bool result = false;
            // Empty, non-numeric or out-of-range long text fails here and shows the same message
            // as a negative number. With the default integer style, surrounding spaces and a
            // leading sign are accepted.
            if (long.TryParse(this.m_comboBox_StepNo.Text, out stepNo))
            {
                // Example: "-1" parses, fails this test and leaves the result false.
                if (0 > stepNo)
                {
                    MessageBox.Show(
                        m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000131),
                        m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1
                        );
                }
                else if (MaxStepNo < stepNo)
                {
                    MessageBox.Show(
                        m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000132),
                        m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000001),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1
                        );
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                MessageBox.Show(
                    m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000131),
                    m_resourceController.GetString(GXW3StringID.Id_PROGRAM_LADDER_1000001),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1
                    );
            }

            // A false result makes the OK handler do nothing, so the dialog stays open for
            // correction.
            return result;
        }
        #endregion

        #endregion
    }
}
