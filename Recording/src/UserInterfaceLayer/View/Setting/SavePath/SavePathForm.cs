/*
 * Shows a modal dialog that edits one SavePathSetting in place: the maximum number of saved files,
 * what to do when that maximum is reached, and whether the save path is set through a simple or a
 * detailed child control. The constructor hands the same model to both child controls and adds
 * them to one panel. The Load handler fills in the texts and values, then clears every edited
 * flag. Control events push each change straight into the model and then refresh the display from
 * it, so the model, not the controls, holds the current values. OK checks the detailed path length
 * before closing with DialogResult.OK, and any other close asks for confirmation when something
 * was edited.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Globalization;

using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.Common;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.Properties;

namespace Recording.UserInterfaceLayer.View.Setting.SavePath
{
    /// <summary>
    /// 録画後の保存先設定ダイアログ
    /// </summary>
    internal class SavePathForm : Form
    {
        #region 定数宣言

        /// <summary>
        /// 変更済みフラグのデフォルト値
        /// </summary>
        private const bool EditedDefault = false;

        #endregion 定数宣言

        #region メンバ変数

        /// <summary>変更済みフラグ</summary>
        private bool edited;

        /// <summary>簡易設定コントロール</summary>
        private readonly SavePathSimpleControl ctlSimpleSetting;

        /// <summary>詳細設定コントロール</summary>
        private readonly SavePathDetailControl ctlDetailSetting;

        #endregion メンバ変数

        #region コンストラクタ

        /// <summary>
        ///	基底クラスを呼び出し、指定したモデルデータを使用してクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="model">モデルデータ（録画後の保存先設定）</param>
        public SavePathForm(SavePathSetting model)
        {
            // InitializeComponent must run first because it creates saveSettingPanel, which the
            // two child controls are added to below.
            InitializeComponent();
            this.Model = model;
            // Both child controls receive the same model instance, so edits made in either one
            // land in the object the caller passed in and reads back through Model.
            this.ctlSimpleSetting = new SavePathSimpleControl(model);
            this.ctlDetailSetting = new SavePathDetailControl(model);
            // The two controls share saveSettingPanel; ChangeSaveSettingContorl later shows
            // exactly one of them according to Model.SettingType.
            this.saveSettingPanel.Controls.Add(this.ctlSimpleSetting);
            this.saveSettingPanel.Controls.Add(this.ctlDetailSetting);
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// モデルデータ（録画後の保存先設定）
        /// </summary>
        public SavePathSetting Model { get; private set; }

        #endregion プロパティ

        #region イベントハンドラ

        /// <summary>
        /// フォームのロードを処理します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SavePathForm_Load(object sender, EventArgs e)
        {
            this.InitializeView();
            FontSizeAdjustHelper.AdjustFont(this);
        }

        #endregion イベントハンドラ

        #region 画面操作

        /// <summary>
        /// 画面表示
        /// </summary>
        private void InitializeView()
        {
            this.LoadResources();
            this.RefreshDisplay();
            // The flags are cleared after the refresh because setting radio buttons and text
            // during RefreshDisplay can raise change handlers; without this the dialog could open
            // already marked as edited and prompt on a plain cancel.
            this.edited = false;
            this.ctlSimpleSetting.Edited = false;
            this.ctlDetailSetting.Edited = false;
        }

        /// <summary>
        /// リソース文字列読み込み
        /// </summary>
        private void LoadResources()
        {
            // フォーム
            this.Text = UIResources.UI_00170000;
            
            // [録画後の保存先]
            this.saveActionSettingSeparatorLabel.Text = UIResources.UI_00170001;

            // [保存可能なファイルの最大数]
            this.saveFileMaximumNumberLabel.Text = UIResources.UI_00170002;
            
            // [最大数に達した場合]
            this.saveFileMaxActionLabel.Text = UIResources.UI_00170003;

            // [古いファイルを削除して上書きする]
            this.saveFileMaxActionSaveRadioButton.Text = UIResources.UI_00170004;
            
            // [新しいファイルを保存しない]
            this.saveFileMaxActionNotSaveRadioButton.Text = UIResources.UI_00170005;
            
            // [保存先]
            this.savePathSeparatorLabel.Text = UIResources.UI_00170006;
            
            // [保存先の設定]
            this.setTypeLabel.Text = UIResources.UI_00170007;

            // [簡易設定]
            this.simpleSettingRadioButton.Text = UIResources.UI_00170008;

            // [詳細設定]
            this.detailSettingRadioButton.Text = UIResources.UI_00170009;
            
            // [初期値に戻す]
            this.restoreDefaultButton.Text = UIResources.UI_00000022;
            
            // [OK]
            this.okButton.Text = UIResources.UI_00000001;
            
            // [キャンセル]
            this.cancelButton.Text = UIResources.UI_00000002;

            // 簡易設定コントロール、詳細設定コントロールのリソース読み込み
            this.ctlSimpleSetting.LoadResources();
            this.ctlDetailSetting.LoadResources();
        }

        /// <summary>
        /// 表示更新
        /// </summary>
        private void RefreshDisplay()
        {
            // 保存可能なファイルの最大数テキストボックス
            this.saveFileMaximumNumberTextBox.Text = this.Model.ActionData.SaveFileMaximumNumber.ToString(CultureInfo.InvariantCulture);
            
            // ラジオボタン
            this.RefreshActionRadioButtonDisplay();
            // Refreshing the set-type radio buttons also switches which child control is visible.
            this.RefreshSetTypeRadioButtonDisplay();

            // 簡易設定コントロール、詳細設定コントロールの表示更新
            this.ctlSimpleSetting.RefreshDisplay();
            // Each child control refreshes itself from the shared model, so they stay in step
            // after a type switch or a restore.
            this.ctlDetailSetting.RefreshDisplay();
        }

        /// <summary>
        /// 「最大数に達した場合」ラジオボタンの表示更新
        /// </summary>
        private void RefreshActionRadioButtonDisplay()
        {
            // Any action other than Save, including NotSave, selects the not-save radio button.
            if (this.Model.ActionData.Action == SavePathActionSetting.SavePathLimitAction.Save)
            {
                this.saveFileMaxActionSaveRadioButton.Checked = true;
                this.saveFileMaxActionNotSaveRadioButton.Checked = false;
            }
            else
            {
                this.saveFileMaxActionSaveRadioButton.Checked = false;
                this.saveFileMaxActionNotSaveRadioButton.Checked = true;
            }
        }

        /// <summary>
        /// 「保存先の設定」ラジオボタンの表示更新
        /// </summary>
        private void RefreshSetTypeRadioButtonDisplay()
        {
            // Any setting type other than Simple selects the detail radio button.
            if (this.Model.SettingType == SavePathSetting.SavePathSettingType.Simple)
            {
                this.simpleSettingRadioButton.Checked = true;
                this.detailSettingRadioButton.Checked = false;
            }
            else
            {
                this.simpleSettingRadioButton.Checked = false;
                this.detailSettingRadioButton.Checked = true;
            }
            
            // 簡易設定/詳細設定コントロールの切替
            this.ChangeSaveSettingContorl();
        }

        /// <summary>
        /// 簡易設定/詳細設定コントロールの切替
        /// </summary>
        private void ChangeSaveSettingContorl()
        {
            // Visibility is decided from the model rather than from the radio buttons, and this is
            // the only place in the form that changes it.
            if (this.Model.SettingType == SavePathSetting.SavePathSettingType.Simple)
            {
                // 簡易設定選択時は簡易設定表示、詳細設定非表示
                this.ctlSimpleSetting.Visible = true;
                this.ctlDetailSetting.Visible = false;
            }
            else
            {
                // 詳細設定選択時は詳細設定表示、簡易設定非表示
                this.ctlSimpleSetting.Visible = false;
                this.ctlDetailSetting.Visible = true;
            }
        }

        #endregion 画面操作

        #region 保存可能なファイルの最大数テキストボックスイベントハンドラ

        /// <summary>
        /// 変更予定テキスト取得イベントハンドラ
        /// キー入力にて、テキスト変更可否判断処理を行う。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SaveFileMaximumNumberTextBox_TextChanging(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // NextText is the text as it would be after this keystroke; four or more characters
            // are rejected, matching the designer's MaxLength of 3, so the largest value that can
            // be typed is 999.
            if (e.NextText.Length > 3)
            {
                // 入力制限
                e.Cancel = true;
                return;
            }

            // 半角数字以外は入力不可
            if (!Regex.IsMatch(e.KeyChar.ToString(CultureInfo.InvariantCulture), "[0-9]"))
            {
                // 入力制限
                e.Cancel = true;
                return;
            }

            // The edited flag is raised only for an accepted keystroke, so rejected keys never
            // trigger the unsaved-changes prompt.
            this.edited = true;
        }

        /// <summary>
        /// フォーカスが外れる直前の入力値チェック処理
        /// 半角数字以外の場合と最大値を超える場合、最小値を下回る場合、
        /// 文字変更在/無は、モデルに通知する。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SaveFileMaximumNumberTextBox_Validating(object sender, CancelEventArgs e)
        {
            ushort chageValue;
            // TryParse rejects empty text and anything that does not fit a ushort; the model's
            // ChangeSaveFileMaximumNumber then decides whether the parsed number is allowed and
            // returns false to refuse it. For example, an empty box fails here and falls through
            // to the error path.
            if (ushort.TryParse(this.saveFileMaximumNumberTextBox.Text, out chageValue)
                && this.Model.ActionData.ChangeSaveFileMaximumNumber(chageValue))
            {
                // 入力チェックが通った場合、モデルの値で表示を更新して処理終了。
                this.saveFileMaximumNumberTextBox.Text = this.Model.ActionData.SaveFileMaximumNumber.ToString(CultureInfo.InvariantCulture);
                // Writing back the model's value shows whatever the model stored, for example 7
                // for the text 007 if the model keeps the parsed number.
                return;
            }
            
            // 入力チェックに通らなかった場合、テキストを戻し、エラーメッセージを表示する。
            this.saveFileMaximumNumberTextBox.Text = this.Model.ActionData.SaveFileMaximumNumber.ToString(CultureInfo.InvariantCulture);
            // The range shown in the message is fixed at 1 to 999 here and is not read from the
            // model.
            string text = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00000002, 1, 999);
            MessageHelper.ShowInformationMessage(this, text);
            // Cancelling validation keeps focus in the text box, so the user cannot move on until
            // a valid number is entered.
            e.Cancel = true;
        }

        #endregion 保存可能なファイルの最大数テキストボックスイベントハンドラ

        #region 「保存先の設定」ラジオボタンイベントハンドラ

        /// <summary>
        /// 「保存先の設定」ラジオボタン変更イベント通知
        /// ラジオボタンの状態を見て簡易設定/詳細設定の切替処理を行う
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SetTypeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only simpleSettingRadioButton is wired to this handler; because both buttons sit in
            // settingTypePanel, choosing detail unchecks simple and still raises the event. The
            // early return skips events where the screen already matches the model, such as those
            // raised by RefreshDisplay.
            if (this.simpleSettingRadioButton.Checked && this.Model.SettingType == SavePathSetting.SavePathSettingType.Simple)
            {
                // 簡易設定ラジオボタン選択時で、かつ、モデルの種別が簡易設定ならば、なにもせずに処理終了
                return;
            }

            // From here the event is a real switch, so it counts as an edit, and switching back
            // later counts as one too.
            this.edited = true;
            
            // モデルに設定更新通知
            if (this.simpleSettingRadioButton.Checked)
            {
                this.Model.ChangeSettingType(SavePathSetting.SavePathSettingType.Simple);
            }
            else
            {
                this.Model.ChangeSettingType(SavePathSetting.SavePathSettingType.Detail);
            }
            
            // 画面表示更新
            this.RefreshDisplay();
        }

        #endregion 「保存先の設定」ラジオボタンイベントハンドラ
        #region 「最大数に達した場合」ラジオボタンイベントハンドラ

        /// <summary>
        /// 「最大数に達した場合」ラジオボタン変更イベント通知
        /// ラジオボタンの状態を見て古いファイルを削除して上書き/新しいファイルを保存しないへの切替処理を行う
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SaveFileMaxActiontRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Only the Save radio button is wired; picking NotSave unchecks it inside
            // actionSettingPanel and so raises this event. A matching model value means the screen
            // already agrees with the model, as after a refresh.
            if (this.saveFileMaxActionSaveRadioButton.Checked && this.Model.ActionData.Action == SavePathActionSetting.SavePathLimitAction.Save)
            {
                // 「古いファイルを削除して上書き」ラジオボタン選択時で、
                // かつ、モデルの種別が「古いファイルを削除して上書き」の場合、
                // なにもせずに処理終了
                return;
            }

            this.edited = true;
            
            // Unlike the set-type handler, no display refresh follows, because no other control on
            // this form shows the action.
            if (this.saveFileMaxActionSaveRadioButton.Checked)
            {
                // 「古いファイルを削除して上書き」ラジオボタン選択
                this.Model.ActionData.ChangeAction(SavePathActionSetting.SavePathLimitAction.Save);
            }
            else
            {
                // 「新しいファイルを保存しない」ラジオボタン選択
                this.Model.ActionData.ChangeAction(SavePathActionSetting.SavePathLimitAction.NotSave);
            }
        }

        #endregion 「最大数に達した場合」ラジオボタンイベントハンドラ

        #region フォームイベントハンドラ

        /// <summary>
        /// OKボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Path length is checked only in detail mode; a simple-mode setting closes without any
            // check.
            if (this.Model.SettingType == SavePathSetting.SavePathSettingType.Detail)
            {
                // 詳細設定ならフルパスの文字数チェック実施
                SavePathDetailData.SavePathLengthCheckResult checkResult = this.Model.DetailData.CheckSavePathLength(this.ctlDetailSetting.Edited);
                // The detail control's edited flag is passed to the model's length check, and the
                // returned result chooses what happens next.
                switch (checkResult)
                {
                    case SavePathDetailData.SavePathLengthCheckResult.Success:
                        break;
                    case SavePathDetailData.SavePathLengthCheckResult.MaxLengthOverError:
                        // NG:エラー メッセージを表示
                        string text = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00170003, 64);
                        MessageHelper.ShowInformationMessage(this, text);
                        // Returning leaves the dialog open with DialogResult unset, so the user
                        // can correct the path.
                        return;
                    case SavePathDetailData.SavePathLengthCheckResult.MaxLengthOverPossibiliyWarning:
                        // NG:超過可能性あり 警告メッセージ表示
                        string warningText = string.Format(CultureInfo.InvariantCulture, UIMessages.MW_00170007, 64, 54);
                        // The warning message takes 64 and 54 as format arguments; Yes accepts the
                        // warning and continues to close, while No keeps the dialog open.
                        DialogResult dialogResult = MessageHelper.ShowWarningMessage(this, warningText, MessageHelper.ConfirmMessageButtons.YesNo);
                        switch (dialogResult)
                        {
                            case DialogResult.Yes:
                                break;
                            case DialogResult.No:
                                // 警告表示でいいえを押下された場合、何もしないで終了
                                return;
                        }
                        // Any other dialog answer, and any check result not listed above, also
                        // falls through to closing with OK.
                        break;
                }
            }
            
            // DialogResult is set before Close so that SavePathForm_FormClosing sees OK and skips
            // the discard prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 初期値に戻すボタン押下イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void RestoreDefaultButton_Click(object sender, EventArgs e)
        {
            // 初期値に戻す前に、確認ダイアログを表示する
            DialogResult confirmDialogResult = MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000001, MessageHelper.ConfirmMessageButtons.YesNo);
            // Only an explicit No aborts; every other answer goes ahead with the restore.
            if (confirmDialogResult == DialogResult.No)
            {
                return;
            }

            // 初期値に戻す。
            this.Model.RestoreDefault();
            // RefreshDisplay pulls every value, including the child controls' contents, back from
            // the restored model.
            this.RefreshDisplay();
            // The flag is set after the refresh so that restoring defaults always counts as an
            // edit, and a later cancel asks for confirmation.
            this.edited = true;
        }

        /// <summary>
        /// フォームクローズ前
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void SavePathForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than through OK reaches this check, such as the Cancel button (whose
            // DialogResult is Cancel) or the title bar's close box. The prompt appears only when
            // this form or either child control reports an edit, and answering No cancels the
            // close.
            if (DialogResult.OK != this.DialogResult)
            {
                // OKで閉じられていない場合
                if (this.edited || ctlSimpleSetting.Edited || ctlDetailSetting.Edited)
                {
                    // 画面の項目を変更している場合、キャンセル時は確認ダイアログを出す
                    if (DialogResult.No == MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000000, MessageHelper.ConfirmMessageButtons.YesNo))
                    {
                        // キャンセルの場合、閉じないようにする
                        e.Cancel = true;
                    }
                }
            }
        }

        #endregion フォームイベントハンドラ

        #region 資源破棄

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this.ctlSimpleSetting.Dispose();
                this.ctlDetailSetting.Dispose();
            }
            
            // The base call runs in every case and also disposes the controls still held in the
            // Controls collection.
            base.Dispose(disposing);
        }

        #endregion 資源破棄

        #region Windows フォーム デザイナで生成されたコード
        
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.saveSettingPanel = new System.Windows.Forms.Panel();
            this.saveFileMaxActionNotSaveRadioButton = new System.Windows.Forms.RadioButton();
            this.saveFileMaxActionSaveRadioButton = new System.Windows.Forms.RadioButton();
            this.saveFileMaximumNumberLabel = new System.Windows.Forms.Label();
            this.saveFileMaxActionLabel = new System.Windows.Forms.Label();
            this.detailSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.simpleSettingRadioButton = new System.Windows.Forms.RadioButton();
            this.setTypeLabel = new System.Windows.Forms.Label();
            this.restoreDefaultButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.actionSettingPanel = new System.Windows.Forms.Panel();
            this.settingTypePanel = new System.Windows.Forms.Panel();
            this.saveFileMaximumNumberTextBox = new Recording.UserInterfaceLayer.Common.CustomTextBox();
            this.saveActionSettingSeparatorLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.savePathSeparatorLabel = new Recording.UserInterfaceLayer.Common.HorizontalSeparatorLabel();
            this.actionSettingPanel.SuspendLayout();
            this.settingTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveSettingPanel
            // 
            this.saveSettingPanel.Location = new System.Drawing.Point(5, 221);
            this.saveSettingPanel.Name = "saveSettingPanel";
            this.saveSettingPanel.Size = new System.Drawing.Size(690, 440);
            this.saveSettingPanel.TabIndex = 13;
            this.saveSettingPanel.TabStop = true;
            // 
            // saveFileMaxActionNotSaveRadioButton
            // 
            this.saveFileMaxActionNotSaveRadioButton.AutoSize = true;
            this.saveFileMaxActionNotSaveRadioButton.Location = new System.Drawing.Point(30, 40);
            this.saveFileMaxActionNotSaveRadioButton.Name = "saveFileMaxActionNotSaveRadioButton";
            this.saveFileMaxActionNotSaveRadioButton.Size = new System.Drawing.Size(41, 16);
            this.saveFileMaxActionNotSaveRadioButton.TabIndex = 7;
            this.saveFileMaxActionNotSaveRadioButton.TabStop = true;
            this.saveFileMaxActionNotSaveRadioButton.Text = "xxx";
            this.saveFileMaxActionNotSaveRadioButton.UseVisualStyleBackColor = true;
            // 
            // saveFileMaxActionSaveRadioButton
            // 
            this.saveFileMaxActionSaveRadioButton.AutoSize = true;
            this.saveFileMaxActionSaveRadioButton.Location = new System.Drawing.Point(30, 10);
            this.saveFileMaxActionSaveRadioButton.Name = "saveFileMaxActionSaveRadioButton";
            this.saveFileMaxActionSaveRadioButton.Size = new System.Drawing.Size(41, 16);
            this.saveFileMaxActionSaveRadioButton.TabIndex = 6;
            this.saveFileMaxActionSaveRadioButton.TabStop = true;
            this.saveFileMaxActionSaveRadioButton.Text = "xxx";
            this.saveFileMaxActionSaveRadioButton.UseVisualStyleBackColor = true;
            this.saveFileMaxActionSaveRadioButton.CheckedChanged += new System.EventHandler(this.SaveFileMaxActiontRadioButton_CheckedChanged);
            // 
            // saveFileMaximumNumberLabel
            // 
            this.saveFileMaximumNumberLabel.AutoSize = true;
            this.saveFileMaximumNumberLabel.Location = new System.Drawing.Point(35, 32);
            this.saveFileMaximumNumberLabel.Name = "saveFileMaximumNumberLabel";
            this.saveFileMaximumNumberLabel.Size = new System.Drawing.Size(23, 12);
            this.saveFileMaximumNumberLabel.TabIndex = 2;
            this.saveFileMaximumNumberLabel.Text = "xxx";
            // 
            // saveFileMaxActionLabel
            // 
            this.saveFileMaxActionLabel.AutoSize = true;
            this.saveFileMaxActionLabel.Location = new System.Drawing.Point(35, 58);
            this.saveFileMaxActionLabel.Name = "saveFileMaxActionLabel";
            this.saveFileMaxActionLabel.Size = new System.Drawing.Size(23, 12);
            this.saveFileMaxActionLabel.TabIndex = 4;
            this.saveFileMaxActionLabel.Text = "xxx";
            // 
            // detailSettingRadioButton
            // 
            this.detailSettingRadioButton.AutoSize = true;
            this.detailSettingRadioButton.Location = new System.Drawing.Point(240, 10);
            this.detailSettingRadioButton.Name = "detailSettingRadioButton";
            this.detailSettingRadioButton.Size = new System.Drawing.Size(41, 16);
            this.detailSettingRadioButton.TabIndex = 12;
            this.detailSettingRadioButton.TabStop = true;
            this.detailSettingRadioButton.Text = "xxx";
            this.detailSettingRadioButton.UseVisualStyleBackColor = true;
            // 
            // simpleSettingRadioButton
            // 
            this.simpleSettingRadioButton.AutoSize = true;
            this.simpleSettingRadioButton.Location = new System.Drawing.Point(30, 10);
            this.simpleSettingRadioButton.Name = "simpleSettingRadioButton";
            this.simpleSettingRadioButton.Size = new System.Drawing.Size(41, 16);
            this.simpleSettingRadioButton.TabIndex = 11;
            this.simpleSettingRadioButton.TabStop = true;
            this.simpleSettingRadioButton.Text = "xxx";
            this.simpleSettingRadioButton.UseVisualStyleBackColor = true;
            this.simpleSettingRadioButton.CheckedChanged += new System.EventHandler(this.SetTypeRadioButton_CheckedChanged);
            // 
            // setTypeLabel
            // 
            this.setTypeLabel.AutoSize = true;
            this.setTypeLabel.Location = new System.Drawing.Point(35, 171);
            this.setTypeLabel.Name = "setTypeLabel";
            this.setTypeLabel.Size = new System.Drawing.Size(23, 12);
            this.setTypeLabel.TabIndex = 9;
            this.setTypeLabel.Text = "xxx";
            // 
            // restoreDefaultButton
            // 
            this.restoreDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.restoreDefaultButton.Location = new System.Drawing.Point(12, 668);
            this.restoreDefaultButton.Name = "restoreDefaultButton";
            this.restoreDefaultButton.Size = new System.Drawing.Size(190, 23);
            this.restoreDefaultButton.TabIndex = 14;
            this.restoreDefaultButton.Text = "XXX";
            this.restoreDefaultButton.UseVisualStyleBackColor = true;
            this.restoreDefaultButton.Click += new System.EventHandler(this.RestoreDefaultButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(592, 668);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "XXX";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(486, 668);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 15;
            this.okButton.Text = "XXX";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // actionSettingPanel
            // 
            this.actionSettingPanel.Controls.Add(this.saveFileMaxActionNotSaveRadioButton);
            this.actionSettingPanel.Controls.Add(this.saveFileMaxActionSaveRadioButton);
            this.actionSettingPanel.Location = new System.Drawing.Point(35, 73);
            this.actionSettingPanel.Name = "actionSettingPanel";
            this.actionSettingPanel.Size = new System.Drawing.Size(400, 70);
            this.actionSettingPanel.TabIndex = 5;
            // 
            // settingTypePanel
            // 
            this.settingTypePanel.Controls.Add(this.detailSettingRadioButton);
            this.settingTypePanel.Controls.Add(this.simpleSettingRadioButton);
            this.settingTypePanel.Location = new System.Drawing.Point(35, 186);
            this.settingTypePanel.Name = "settingTypePanel";
            this.settingTypePanel.Size = new System.Drawing.Size(400, 29);
            this.settingTypePanel.TabIndex = 10;
            // 
            // saveFileMaximumNumberTextBox
            // 
            this.saveFileMaximumNumberTextBox.Location = new System.Drawing.Point(275, 32);
            this.saveFileMaximumNumberTextBox.MaxLength = 3;
            this.saveFileMaximumNumberTextBox.Name = "saveFileMaximumNumberTextBox";
            this.saveFileMaximumNumberTextBox.Size = new System.Drawing.Size(77, 19);
            this.saveFileMaximumNumberTextBox.TabIndex = 3;
            this.saveFileMaximumNumberTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.saveFileMaximumNumberTextBox.TextChanging += new Recording.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.SaveFileMaximumNumberTextBox_TextChanging);
            this.saveFileMaximumNumberTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.SaveFileMaximumNumberTextBox_Validating);
            // 
            // saveActionSettingSeparatorLabel
            // 
            this.saveActionSettingSeparatorLabel.Location = new System.Drawing.Point(15, 15);
            this.saveActionSettingSeparatorLabel.Name = "saveActionSettingSeparatorLabel";
            this.saveActionSettingSeparatorLabel.Size = new System.Drawing.Size(674, 16);
            this.saveActionSettingSeparatorLabel.TabIndex = 102;
            this.saveActionSettingSeparatorLabel.TabStop = false;
            this.saveActionSettingSeparatorLabel.Text = "xxx";
            // 
            // savePathSeparatorLabel
            // 
            this.savePathSeparatorLabel.Location = new System.Drawing.Point(15, 147);
            this.savePathSeparatorLabel.Name = "savePathSeparatorLabel";
            this.savePathSeparatorLabel.Size = new System.Drawing.Size(674, 16);
            this.savePathSeparatorLabel.TabIndex = 103;
            this.savePathSeparatorLabel.TabStop = false;
            this.savePathSeparatorLabel.Text = "xxx";
            // 
            // SavePathForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(704, 705);
            this.Controls.Add(this.savePathSeparatorLabel);
            this.Controls.Add(this.saveActionSettingSeparatorLabel);
            this.Controls.Add(this.saveFileMaximumNumberTextBox);
            this.Controls.Add(this.settingTypePanel);
            this.Controls.Add(this.actionSettingPanel);
            this.Controls.Add(this.saveFileMaximumNumberLabel);
            this.Controls.Add(this.setTypeLabel);
            this.Controls.Add(this.saveFileMaxActionLabel);
            this.Controls.Add(this.restoreDefaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveSettingPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SavePathForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "xxx";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SavePathForm_FormClosing);
            this.Load += new System.EventHandler(this.SavePathForm_Load);
            this.actionSettingPanel.ResumeLayout(false);
            this.actionSettingPanel.PerformLayout();
            this.settingTypePanel.ResumeLayout(false);
            this.settingTypePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region コントロール宣言

        /// <summary>
        /// 画面上で使用するコントロールの宣言を行う領域を表します。このフィールドは必須です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// saveSettingPanel holds both child controls at once; only their Visible flags decide
        /// which one is shown.
        /// </summary>
        private System.Windows.Forms.Panel saveSettingPanel;
        private System.Windows.Forms.RadioButton detailSettingRadioButton;
        private System.Windows.Forms.RadioButton simpleSettingRadioButton;
        private System.Windows.Forms.Label setTypeLabel;
        private System.Windows.Forms.Label saveFileMaxActionLabel;
        /// <summary>
        /// CustomTextBox raises TextChanging with the prospective text and the typed key, which is
        /// where typing into this box is filtered.
        /// </summary>
        private Common.CustomTextBox saveFileMaximumNumberTextBox;
        private System.Windows.Forms.Label saveFileMaximumNumberLabel;
        private System.Windows.Forms.Button restoreDefaultButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.RadioButton saveFileMaxActionNotSaveRadioButton;
        /// <summary>
        /// Only this button and simpleSettingRadioButton have CheckedChanged handlers; their
        /// partner buttons take effect through the automatic unchecking within their shared panel.
        /// </summary>
        private System.Windows.Forms.RadioButton saveFileMaxActionSaveRadioButton;
        private Common.HorizontalSeparatorLabel saveActionSettingSeparatorLabel;
        private Common.HorizontalSeparatorLabel savePathSeparatorLabel;
        private System.Windows.Forms.Panel actionSettingPanel;
        private System.Windows.Forms.Panel settingTypePanel;

        #endregion コントロール宣言
    }
}
