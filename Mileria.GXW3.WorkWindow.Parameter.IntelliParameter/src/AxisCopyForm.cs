/*
 * Dialog that lets the user pick one source axis, any number of destination axes and which
 * parameter kind to copy. The caller must call SetParameter before showing it, because that sets
 * the axis count and sizes the saved-check array. Load builds one destination checkbox per axis in
 * groupBox2, resizes the form to fit, fills the source combo and selects axis 1. That selection
 * disables the matching destination box, so the source axis is never offered as a destination.
 * buttonOK carries DialogResult.OK, and buttonOK_Click records in m_canCloseByOk whether
 * validation passed. FormClosing cancels the OK close when it did not, and after a real close the
 * caller reads the choices through GetParameter.
 */
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// 軸コピーダイアログ class
    /// </summary>
    public partial class AxisCopyForm : Form
    {
        /// <summary>
        /// 軸数の最大値
        /// </summary>
        readonly int m_maxAxisCount = 16;

        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private StringTable m_resourceManager;

        /// <summary>
        /// 軸数
        /// </summary>
        private int m_axisCount;

        /// <summary>
        /// 軸選択CheckBox(デザイナで配置したものに追加)
        /// 
        /// addの場合配置から始まるし見にくいので変数を分離する
        /// </summary>
        List<CheckBox> m_checkAxisList = new List<CheckBox>();

        /// <summary>
        /// 軸チェック状態
        /// </summary>
        private bool[] m_checkAxisState;

        /// <summary>
        /// ダイアログタイトル文字列
        /// </summary>
        private string m_dialogTitle;

        /// <summary>
        ///  ボタンでCloseを行ったかをチェックする
        /// </summary>
        private bool m_canCloseByOk;

        /// <summary>
        /// コピー先の軸番.
        /// </summary>
        private List<int> m_axisList = new List<int>();

        /// <summary>
        /// チェック直前に選択だった軸番
        /// </summary>
        private int m_prevSelectedAxis;

        /// <summary>
        /// アクセラレータキー文字列.
        /// </summary>
        private List<string> m_AcceleratorText = new List<string>() { 
            "1", "2", "3", "4", "5", "6", "7", "8", "9",
            "A", "B", "C", "D", "E", "F", "G"
            };

        /// <summary>
        /// 今ダイアログを開けているパラメータの製品種別
        /// </summary>
        private Parameter_Type m_OwnParameterType;

        /// <summary>
        /// CheckBoxのX方向移動量
        /// </summary>
        readonly int m_TargertCheckBoxX = 81;
        /// <summary>
        /// CheckBoxのY方向移動量
        /// </summary>
        readonly int m_TargertCheckBoxY = 32;

        /// <summary>
        /// 軸コピーダイアログのコンストラクタ
        /// </summary>
        public AxisCopyForm()
        {
            // Designer controls must exist before InitialString writes their texts.
            InitializeComponent();

            // 各種テキストの設定
            InitialString();

            // Needed before the constructor's font change and by every later message box and title
            // lookup.
            m_resourceManager = StringTable.CreateStringTable(this);

            // チェックボックスの保持領域をクリア
            m_checkAxisList.Clear();
            // Runs before Load, so the checkboxes that Load creates are not part of this font
            // pass.
            FontSizeAdjustment.ChangeFontInControl(this, m_resourceManager.GetFontName());
        }

        /// <summary>
        /// 各種テキストの設定する。
        /// </summary>
        private void InitialString()
        {
            // ボタンテキスト
            this.buttonOK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_OKBUTTON);
            // Labels use the shared StringResource instance, while titles and messages use this
            // form's own string table.
            this.buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_CANCELBUTTON);

            // メッセージ
            this.groupBox2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_COPYDEST);
            this.groupBox1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_COPYSOURCE);
            this.label2.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_COPYTARGETDATA);
            this.label1.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_COPYTARGETAXIS);
            this.checkExpandParameter.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_MODEXTENDEDPARAM); 
            this.checkParameter.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_MODPARAM); 
        }

        /// <summary>
        /// ダイアログのロード処理.
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// EventArgs
        /// </param>
        private void AxisForm_Load(object sender, EventArgs e)
        {
            // チェックボックスの保持領域をクリア
            m_checkAxisList.Clear();
            // チェックボックスを動的に追加して初期化
            CreateAxisCheckBox();
            // コンボボックスに軸名を設定
            InitDialogText();
            // チェックボックスを軸数分有効にする.
            InitCheckBoxStatus();
                       
            // コピー対象データを設定
            if (Parameter_Type.UnitParameter == m_OwnParameterType)
            {
                // For the unit parameter type only the module parameter option is usable, and it
                // starts checked.
                this.checkParameter.Checked = true;
                this.checkParameter.Enabled = true;
                this.checkExpandParameter.Checked = false;
                this.checkExpandParameter.Enabled = false;
            }
            else
            {
                // For any other parameter type only the extended parameter option is usable.
                this.checkParameter.Checked = false;
                this.checkParameter.Enabled = false;
                this.checkExpandParameter.Checked = true;
                this.checkExpandParameter.Enabled = true;
            }

            // キーボードによる操作のためにアクティブコントロールを明確化しておく
            this.ActiveControl = comboAxisList;
        }

        /// <summary>
        /// コンボボックスと他のGUIにテキストを読み込んで設定する.
        /// </summary>
        private void InitDialogText()
        {
            // タイトル部
            this.Text = m_resourceManager.GetString(GXW3StringID.IDS_GXW3_PRM_COPYDLGTITLE);
            // The caller's title from SetParameter is appended after a space, for example the base
            // title followed by " " and a module name.
            this.Text = this.Text + " " + m_dialogTitle;

            // 軸数分のアイテムで更新する.
            comboAxisList.Items.Clear();
            // Items are added in axis order, so combo index i stands for axis i+1 and lines up
            // with checkbox index i.
            for (int i = 1; i <= m_axisCount; ++i)
            {
                string axisString = m_resourceManager.GetString(GXW3StringID.IDS_GXW3_PRM_AXIS);
                // For i = 3 the item reads as the localized axis word followed by "3".
                comboAxisList.Items.Add(axisString + i.ToString());
            }
        }

        /// <summary>
        /// チェックボックスを軸数分有効にする.
        /// </summary>
        private void InitCheckBoxStatus()
        {
            // Marks every created axis as checked and enabled, so by default all axes except the
            // source are destinations.
            for (int i = 0; i < m_axisCount; ++i)
            {
                CheckBox checkbox = m_checkAxisList[i];
                if (i < m_axisCount)
                {
                    m_checkAxisState[i] = true;

                    checkbox.Checked = true;
                    checkbox.Enabled = true;
                    checkbox.Visible = true;
                }
                else
                {
                    m_checkAxisState[i] = false;

                    checkbox.Checked = false;
                    checkbox.Enabled = false;
                }
            }

            // チェックしたCheckBoxのインデックスを初期化
            m_prevSelectedAxis = -1;

            // Setting the index raises SelectedIndexChanged. Because m_prevSelectedAxis was just
            // reset to -1, UpdateCheckBoxStatus(0) runs fully and disables the axis 1 box.
            comboAxisList.SelectedIndex = 0;
        }

        /// <summary>
        /// CheckBoxの状態を更新する.
        /// </summary>
        /// <param name="selectedAxisNo">
        /// コピー先の軸
        /// </param>
        private void UpdateCheckBoxStatus(int selectedAxisNo)
        {
            // 同じインデックスでインデックス番号が変化しない場合はここで終了
            if (m_prevSelectedAxis == selectedAxisNo)
            {
                // Selecting the same source again must not re-save the disabled, unchecked box
                // over its stored state.
                return;
            }

            // Example: the source moves from 0 to 2. Box 0 is re-enabled and gets its saved check
            // back. Box 2 saves its current check and is then disabled and unchecked. All other
            // boxes save their check and stay enabled.
            for (int i = 0; i < m_axisCount; ++i)
            {
                CheckBox checkbox = m_checkAxisList[i];

                if (i == m_prevSelectedAxis)
                {
                    // １つ前選択した部分のチェックを表示する
                    checkbox.Enabled = true;
                    // The previous source box is the only one whose saved state is restored rather
                    // than overwritten, because its current unchecked value is forced, not the
                    // user's.
                    checkbox.Checked = m_checkAxisState[i];
                }
                else if (i == selectedAxisNo)
                {
                    // CheckBoxの状態を保存してから状態を設定し直す
                    m_checkAxisState[i] = checkbox.Checked;
                    // Disabling and unchecking keeps the source axis out of the destination list
                    // built in buttonOK_Click.
                    checkbox.Enabled = false;
                    checkbox.Checked = false;
                }
                else
                {
                    // CheckBoxの状態を保存してから状態を設定し直す
                    m_checkAxisState[i] = checkbox.Checked;
                    checkbox.Enabled = true;
                }
            }

            // Remembers which box to restore on the next source change.
            m_prevSelectedAxis = selectedAxisNo;
        }

        /// <summary>
        /// コピー元の軸名の選択が変更されたらCheckBoxの状態を更新する.
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// EventArgs
        /// </param>
        private void comboAxisList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // コピー先を設定する
            UpdateCheckBoxStatus(comboAxisList.SelectedIndex);
        }

        /// <summary>
        /// OKボタンクリック時のダイアログの動きを制御する.
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// EventArgs
        /// </param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reset on every click, so any early return below leaves it false and FormClosing
            // blocks the OK close.
            m_canCloseByOk = false;

            // 両方未チェック時はエラー表示ここで帰る
            if (!checkExpandParameter.Checked && !checkParameter.Checked)
            {
                // At least one data kind must be chosen before destinations are checked.
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_NOSELECT_COPYDATA);               
                return;
            }
                
            // コピー先軸リストを作る.
            m_axisList.Clear();
            // Only indexes below m_axisCount are read, which matches the boxes CreateAxisCheckBox
            // made for this dialog.
            for (int i = 0; i < m_axisCount; ++i)
            {
                if (m_checkAxisList[i].Checked)
                {
                    // Stores zero-based axis indexes; for example, checked boxes for axes 2 and 4
                    // give {1, 3}.
                    m_axisList.Add(i);
                }
            }

            // 未選択はエラー表示ここで帰る
            if (m_axisList.Count == 0)
            {
                // Possible when the user unchecks every enabled destination, since the source box
                // is always unchecked.
                ShowErrorMessage(GXW3StringID.IDS_GXW3_PRM_NAMECHECKALL);
                return;
            }

            // 確認ダイアログを表示する.
            DialogResult result = ShowConfirmMessage(GXW3StringID.IDS_GXW3_PRM_COPYAXISPARAMQUESTION);
            // A YesNo box returns only Yes or No, so anything but No goes on to allow the close.
            if (DialogResult.No == result)
            {
                return;
            }

            // ここまできたらダイアログを閉じてＯＫ
            m_canCloseByOk = true;

        }
        /// <summary>
        /// メッセージボックスにエラーメッセージを表示する.
        /// </summary>
        /// <param name="stringId">
        /// 出力した文字列を表すID
        /// </param>
        private void ShowErrorMessage(GXW3StringID stringId)
        {
            string title = m_resourceManager.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // Message boxes here are informational only and never change the form state.
            MessageBox.Show(m_resourceManager.GetString(stringId), title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// メッセージボックスに確認メッセージを表示する.
        /// </summary>
        /// <param name="stringId">
        /// 出力した文字列を表すID
        /// </param>
        /// <returns>
        /// ダイアログ結果
        /// </returns>
        private DialogResult ShowConfirmMessage(GXW3StringID stringId)
        {
            string title = m_resourceManager.GetString(GXW3StringID.IDS_COMMON_APPNAME);
            // Yes is the default button, so Enter in the confirmation accepts the copy.
            DialogResult result = MessageBox.Show(
                m_resourceManager.GetString(stringId),
                title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
     
            return result;
        }

        /// <summary>
        /// 呼び出し先からパラメータを設定する.
        /// </summary>
        /// <param name="channelCount">
        /// 軸数.
        /// </param>
        /// <param name="dialogTitle">
        /// ダイアログタイトル文字列.
        /// </param>
        /// <param name="type">
        /// 自分のTypeかどうかをチェック。
        /// </param>

        public void SetParameter(int channelCount, string dialogTitle, Parameter_Type type)
        {
            // Read by Load to decide how many checkboxes and combo items to create.
            m_axisCount = channelCount;
            m_dialogTitle = dialogTitle;
            this.m_OwnParameterType = type;


            // Sized to channelCount, which also becomes m_axisCount, so the checkbox-state loops
            // stay in range only if SetParameter runs before Load.
            m_checkAxisState = new bool[channelCount];
        }

        /// <summary>
        /// ダイアログ結果を返す
        /// </summary>
        /// <param name="sourceAxis">コピー元の軸番</param>
        /// <param name="axisList">コピー先の軸番</param>
        /// <param name="checkList">一般パラメータorエキスパートパラメータのチェック結果</param>
        public void GetParameter(ref int sourceAxis, ref List<int> axisList, ref List<bool> checkList)
        {
            // Zero-based index of the source axis, matching the indexes in the destination list.
            sourceAxis = this.comboAxisList.SelectedIndex;
            // The caller receives the dialog's own list object rather than a copy.
            axisList = m_axisList;

            // Fixed order: index 0 is the module parameter option and index 1 is the extended
            // parameter option.
            checkList = new List<bool>();            
            checkList.Add(this.checkParameter.Checked);
            checkList.Add(this.checkExpandParameter.Checked);
        }

        /// <summary>
        /// ダイアログを閉じるときのイベント
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// FormClosingEventArgs
        /// </param>
        private void AxisCopyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OKで閉じようとしたが閉じる条件を満たしていない場合はCancelする
            if (DialogResult.OK == this.DialogResult && !m_canCloseByOk)
            {
                // An OK close that has not passed validation is cancelled, so the dialog stays
                // open after an error message or a No answer.
                e.Cancel = true;
            }

            if (!e.Cancel)
            {
                // The dynamic checkboxes are disposed only when the close really goes ahead,
                // walking from the last one created to the first.
                for (int i = m_axisCount - 1; 0 <= i; --i)
                {
                    m_checkAxisList[i].Dispose();
                }
            }
        }

        #region パラメータコピーダイアログチェックボックス動的生成

        /// <summary>
        /// パラメータコピーダイアログチェックボックス動的生成
        /// </summary>
        private void CreateAxisCheckBox()
        {
            // Layout is suspended while all checkboxes are added and the form is resized, then
            // resumed once at the end.
            SuspendLayout();

            // パラメータコピー 軸数チェックボックスの生成
            for (int i = 0; i < m_axisCount; ++i)
            {
                CheckBox newCheckBox = new CheckBox();
                // Names run from "CheckBox1" upward, one number above the index.
                newCheckBox.Name = "CheckBox" + ((i + 1).ToString());
                newCheckBox.Size = new System.Drawing.Size(60, 16);
                newCheckBox.AutoSize = true;
                // The tab order inside groupBox2 follows axis order.
                newCheckBox.TabIndex = i;
                // Only the first m_maxAxisCount axes get a mnemonic, which is also the length of
                // m_AcceleratorText. Index 9 (axis 10) gets "(&A)" and index 15 (axis 16) gets
                // "(&G)".
                if (m_maxAxisCount > i)
                {
                    newCheckBox.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_AXIS) + (i + 1).ToString() + "(&" + m_AcceleratorText[i] + ")";
                }
                else
                {

                    // Axis 17 and beyond get a plain label with no mnemonic.
                    newCheckBox.Text = StringResource.Instance.GetString(GXW3StringID.IDS_GXW3_PRM_AXIS) + (i + 1).ToString();
                }
                
                int baseLocationX = 25;
                int baseLocationY = 30;

                // Four boxes per row: for i = 5, X = 25 + 1 × 81 = 106 and Y = 30 + 1 × 32 = 62,
                // which is the second box of the second row.
                baseLocationX += (i % 4) * m_TargertCheckBoxX;
                baseLocationY += (i / 4) * m_TargertCheckBoxY;

                newCheckBox.Location = new System.Drawing.Point(baseLocationX, baseLocationY);
                newCheckBox.UseVisualStyleBackColor = true;

                // チェックボックスを覚えておく
                m_checkAxisList.Add(newCheckBox);
                // Boxes go into the destination group, whose height ResizeAndRelocationDialogItem
                // grows to fit the rows.
                this.groupBox2.Controls.Add(newCheckBox);
            }

            // ボタン位置を変更する
            ResizeAndRelocationDialogItem();

            ResumeLayout(false);
        }

        /// <summary>
        /// コピーダイアログの大きさとボタン位置を設定する。
        /// </summary>
        private void ResizeAndRelocationDialogItem()
        {
            // コピー先グループボックスの初期高さ
            const int firstGroupBoxHeight = 65;
            // ダイアログ本体の初期高さ
            const int firstHeight = 317;
            // 追加チェックボックスのY方向オフセットとなる数値
            const int addHeight = 32;

            // Starts from fixed base sizes and positions each time, so the growth below is applied
            // to a known baseline rather than to earlier results.
            this.Height = firstHeight;
            groupBox2.Height = firstGroupBoxHeight;
            
            // 選択ボタン
            this.buttonOK.Top = 241;
            this.buttonCancel.Top = 241;

            // 1行チェックボックスが増えるパターン
            const int checkBoxFirstLine = 4;
            // Counts rows of four boxes, rounding up. With 8 axes: height 2 and remainder 0 give 2
            // rows. With 5 axes: height 1 and remainder 1 give 2 rows.
            int height = m_axisCount / checkBoxFirstLine;
            int offsetLine = m_axisCount % checkBoxFirstLine;
            int newLine = offsetLine == 0 ? height : height + 1;
            
            // The base layout already holds one row, so only the extra rows add height. For 8 axes
            // that is 1 row, or 32 pixels, so the form becomes 349 high, the group 97 high and the
            // buttons sit at 273.
            --newLine; // もはや文字通り余計な1行を抜く。
            int mergeHeight = addHeight * newLine;

            // 作成ダイアログの大きさとボタン位置を変更する
            this.Height += mergeHeight;
            // The group and both buttons move by the same amount, so the buttons stay just below
            // the grown group.
            groupBox2.Height += mergeHeight;
            buttonOK.Top += mergeHeight;
            buttonCancel.Top += mergeHeight;
        }

        #endregion パラメータコピーダイアログチェックボックス動的生成

        
    }
}
