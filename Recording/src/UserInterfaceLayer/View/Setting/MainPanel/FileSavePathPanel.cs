/*
 * Shows and edits where recorded data is saved: a destination combo box (SD memory card or file
 * server), a file server setup button, and a read-only save path example with a button that opens
 * a path dialog. RefreshPanel copies the current model into the controls, and each access reads
 * the model through MainForm.RecordingSetting. Dialog edits are made on clones and are only
 * written to the model on OK, followed by AfterChangeModelData. The map-filling methods cast each
 * control's Tag to a MainPanelControlID, so they rely on SetControlID having run before them.
 */
using Recording.BusinessLogicLayer.ModelData.Setting.FileServer;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.UserInterfaceLayer.Common;
using Recording.UserInterfaceLayer.View.Setting.FileServer;
using Recording.UserInterfaceLayer.View.Setting.SavePath;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static Recording.BusinessLogicLayer.ModelData.Setting.SavePath.SavePathSetting;
using static Recording.BusinessLogicLayer.ModelData.Setting.MainPanel.MainPanelModelDataUtility;
using System.Windows.Forms;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// 記録データの保存先画面
    /// </summary>
    internal class FileSavePathPanel : MainPanelBase
    {
        #region メンバー変数

        /// <summary>
        /// Read through MainForm each time, so the panel keeps no copy of the setting object.
        /// </summary>
        private FileSavePathSetting FileSavePathData => MainForm.RecordingSetting.FileSavePathSetting;

        #endregion

        #region 定数

        /// <summary>
        /// 保存先のComboBoxのアイテムリスト
        /// </summary>
        private readonly Tuple<SaveDestinationType, string>[] SaveDestinationComboBoxItemList =
            new Tuple<SaveDestinationType, string>[]
            {
                Tuple.Create(SaveDestinationType.SdMemoryCard, Properties.UIResources.UI_00180004),
                Tuple.Create(SaveDestinationType.FileServer, Properties.UIResources.UI_00180005),
            };

        /// <summary>
        /// 保存先のテキストボックスの値のマップ
        /// </summary>
        private readonly Dictionary<bool, string> SaveDestinationTextBoxMap =
            new Dictionary<bool, string>
            {
                { false, Properties.UIResources.UI_00180008 },
                { true, Properties.UIResources.UI_00180007 }
            };

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FileSavePathPanel()
        {
            // Only builds the controls and layout; resource texts and the combo binding are set
            // later in InitializePanelControl.
            InitializeComponent();
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        protected override void InitializePanelControl()
        {
            // Controls get their texts and data source here rather than in the constructor.
            LoadResources();
        }

        /// <summary>
        /// リソースの読み込み
        /// </summary>
        private void LoadResources()
        {
            savePathSeparatorLabel.Text = Properties.UIResources.UI_00180000;
            saveDestinationLabel.Text = Properties.UIResources.UI_00180003;

            // Binds the two-entry tuple array, so the combo's order matches
            // SaveDestinationComboBoxItemList: index 0 is SdMemoryCard and index 1 is FileServer.
            saveDestinationComboBox.DataSource = SaveDestinationComboBoxItemList;
            // Item1 is the SaveDestinationType, so SelectedValue yields the enum value while Item2
            // supplies the shown text.
            saveDestinationComboBox.ValueMember = "Item1";
            saveDestinationComboBox.DisplayMember = "Item2";
            saveDestinationButton.Text = Properties.UIResources.UI_00180009;
            savePathLabel.Text = Properties.UIResources.UI_00180001;
            savePathButton.Text = Properties.UIResources.UI_00180002;
        }

        #region 画面状態の初期設定処理

        /// <summary>
        /// コントロールのIDの設定
        /// </summary>
        protected override void SetControlID()
        {
            // The Tag IDs are the keys for all the maps filled below, so each control must be
            // tagged before those methods run.
            saveDestinationComboBox.Tag = MainPanelControlID.FileSavePathSaveDestinationComboBox;
            saveDestinationButton.Tag = MainPanelControlID.FileSavePathSaveDestinationButton;
            savePathButton.Tag = MainPanelControlID.SavePathButton;
        }

        /// <summary>
        /// モデルデータに値を設定するメソッド設定
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            // No validation function is given (null); selection changes go straight to the model
            // through the forwarding function.
            controlToModelDataFuncMap.Add((MainPanelControlID)saveDestinationComboBox.Tag,
                new Tuple<ValidateTextChangingFunc, ChangeParameterFunc>(null, ChangeSaveDestinationForChangeParameterFunc));
        }

        /// <summary>
        /// コントロールの説明を表示する文言
        /// </summary>
        protected override void SetControlDescription()
        {
            // Each focusable control gets a description string keyed by its Tag ID.
            controlDescriptionMap.Add((MainPanelControlID)saveDestinationComboBox.Tag, Properties.UIResources.UI_00180006);
            controlDescriptionMap.Add((MainPanelControlID)saveDestinationButton.Tag, Properties.UIResources.UI_00050004);
            controlDescriptionMap.Add((MainPanelControlID)savePathButton.Tag, Properties.UIResources.UI_00050005);
        }

        /// <summary>
        /// コントロールに直接フォーカスを当てられる場合に設定
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            // Same three IDs as the description map, so every described control can also receive
            // focus by ID.
            controlForSetForcusMap.Add((MainPanelControlID)saveDestinationComboBox.Tag, saveDestinationComboBox);
            controlForSetForcusMap.Add((MainPanelControlID)saveDestinationButton.Tag, saveDestinationButton);
            controlForSetForcusMap.Add((MainPanelControlID)savePathButton.Tag, savePathButton);
        }

        /// <summary>
        /// 子Panelをリストに格納
        /// </summary>
        protected override void SetChildPanelList()
        {
        }

        #endregion

        /// <summary>
        /// 画面コントロールの更新処理
        /// </summary>
        protected override void RefreshPanel()
        {
            // Finds the list index whose Item1 equals the model's destination, e.g. FileServer
            // gives index 1. The destination must be one of the two listed types, otherwise First
            // throws InvalidOperationException.
            saveDestinationComboBox.SelectedIndex = SaveDestinationComboBoxItemList.Select((item, index) =>
                new { item.Item1, index }).Where(x => x.Item1 == FileSavePathData.SavePathSetting.SaveDestination).First().index;

            if (SaveDestinationType.FileServer == FileSavePathData.SavePathSetting.SaveDestination)
            {
                saveDestinationTextBox.Visible = true;
                saveDestinationButton.Visible = true;
                // The key is whether HostName is null or empty: an empty host name picks the true
                // entry (UI_00180007), and a set host name picks the false entry (UI_00180008).
                saveDestinationTextBox.Text = SaveDestinationTextBoxMap[string.IsNullOrEmpty(FileSavePathData.SavePathSetting.FileServerSetting.HostName)];
            }
            else
            {
                // With SD memory card as destination, the file server text box and its setup
                // button are hidden.
                saveDestinationTextBox.Visible = false;
                saveDestinationButton.Visible = false;
            }

            // Shows the model's Example string, not an editable path; the text box is read-only.
            savePathTextBox.Text = FileSavePathData.SavePathSetting.Example;
        }

        #region 画面に対するコントロールの設定

        /// <summary>
        /// コントロールのイベントハンドラ設定
        /// </summary>
        protected override void SetControlEventHandler(bool add)
        {
            // The add and remove branches list the same six subscriptions, so detaching with false
            // undoes exactly what true attached.
            if (add)
            {
                savePathButton.Enter += Control_Enter;
                savePathButton.Click += SavePathButton_Click;

                saveDestinationComboBox.Enter += Control_Enter;
                saveDestinationComboBox.SelectionChanging += SaveDestinationComboBox_SelectionChanging;
                saveDestinationButton.Enter += Control_Enter;
                saveDestinationButton.Click += SaveDestinationButton_Click;

            }
            else
            {
                savePathButton.Enter -= Control_Enter;
                savePathButton.Click -= SavePathButton_Click;

                saveDestinationComboBox.Enter -= Control_Enter;
                saveDestinationComboBox.SelectionChanging -= SaveDestinationComboBox_SelectionChanging;
                saveDestinationButton.Enter -= Control_Enter;
                saveDestinationButton.Click -= SaveDestinationButton_Click;
            }
        }

        #endregion

        /// <summary>
        /// フォント調整
        /// </summary>
        protected override void AdjustFont()
        {

        }

        /// <summary>
        /// 保存先をモデルへ設定
        /// </summary>
        private bool ChangeSaveDestinationForChangeParameterFunc(object value, out ModelDataErrorId errorId, out string[] outArgs)
        {
            // Passes the value straight to the model and returns its result, error ID and message
            // arguments unchanged.
            return FileSavePathData.SavePathSetting.ChangeSaveDestinationForChangeParameterFunc(value, out errorId, out outArgs);
        }

        #region コントロールイベントハンドラ

        /// <summary>
        /// 保存先パスボタン押下
        /// </summary>
        private void SavePathButton_Click(object sender, EventArgs e)
        {
            //クローンを生成してフォームへ送る
            using (SavePathForm form =
                new SavePathForm((SavePathSetting)FileSavePathData.SavePathSetting.Clone()))
            {
                // Only OK commits; on any other result the cloned setting is discarded and the
                // model stays as it was.
                if (DialogResult.OK == form.ShowDialog())
                {
                    //設定内容をモデルへ送る
                    FileSavePathData.ChangeSavePathSetting(form.Model);
                    // Runs after the model has been changed, so any follow-up sees the new save
                    // path setting.
                    AfterChangeModelData();
                }
            }
        }

        /// <summary>
        /// 保存先コンボボックス選択状態変更中
        /// </summary>
        private void SaveDestinationComboBox_SelectionChanging(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // The base class handles the selection change first; the record screen is then marked
            // edited.
            ComboBox_SelectionChanging(sender, e);
            MainForm.SetEdited(true);
        }

        /// <summary>
        /// 保存先ボタン押下
        /// </summary>
        private void SaveDestinationButton_Click(object sender, EventArgs e)
        {
            // The same cloned object is later passed to ChangeFileServerSetting on OK, so the
            // dialog's edits must land in this instance.
            FileServerSetting fileServerSetting = FileSavePathData.SavePathSetting.FileServerSetting.Clone();

            using (FileServerForm form = new FileServerForm(fileServerSetting))
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    //記録画面を編集中にする
                    MainForm.SetEdited(true);
                    //設定内容をモデルへ送る
                    FileSavePathData.SavePathSetting.ChangeFileServerSetting(fileServerSetting);
                    AfterChangeModelData();
                }
            }
        }

        #endregion

        #region デザイナ部品

        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private IContainer components;

        private HorizontalSeparatorLabel savePathSeparatorLabel;
        private Button savePathButton;
        private CustomTextBox savePathTextBox;
        private Label savePathLabel;
        private CustomComboBox saveDestinationComboBox;
        /// <summary>
        /// Visible only when the destination is FileServer; it shows whether a host name is set,
        /// not the host name itself.
        /// </summary>
        private TextBox saveDestinationTextBox;
        private Button saveDestinationButton;
        private Label saveDestinationLabel;

        /// <summary>
        /// リソースのクリーンアップ処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントルールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            savePathSeparatorLabel = new HorizontalSeparatorLabel();
            savePathButton = new Button();
            savePathTextBox = new CustomTextBox();
            savePathLabel = new Label();
            saveDestinationComboBox = new CustomComboBox();
            saveDestinationTextBox = new TextBox();
            saveDestinationButton = new Button();
            saveDestinationLabel = new Label();
            this.SuspendLayout();
            //
            // savePathSeparatorLabel
            //
            savePathSeparatorLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            savePathSeparatorLabel.Location = new System.Drawing.Point(10, 10);
            savePathSeparatorLabel.Name = "savePathSeparatorLabel";
            savePathSeparatorLabel.Size = new System.Drawing.Size(670, 16);
            savePathSeparatorLabel.TabIndex = 0;
            savePathSeparatorLabel.TabStop = false;
            savePathSeparatorLabel.Text = "XXX";
            //
            // savePathButton
            //
            savePathButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            savePathButton.Location = new System.Drawing.Point(580, 64);
            savePathButton.Name = "savePathButton";
            savePathButton.Size = new System.Drawing.Size(100, 23);
            savePathButton.TabIndex = 8;
            savePathButton.Text = "XXX";
            savePathButton.UseVisualStyleBackColor = true;
            //
            // savePathTextBox
            //
            savePathTextBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            savePathTextBox.Location = new System.Drawing.Point(150, 66);
            savePathTextBox.Name = "savePathTextBox";
            savePathTextBox.ReadOnly = true;
            savePathTextBox.Size = new System.Drawing.Size(425, 19);
            savePathTextBox.TabIndex = 7;
            savePathTextBox.TabStop = false;
            //
            // savePathLabel
            //
            savePathLabel.AutoSize = true;
            savePathLabel.Location = new System.Drawing.Point(33, 70);
            savePathLabel.Name = "savePathLabel";
            savePathLabel.Size = new System.Drawing.Size(26, 12);
            savePathLabel.TabIndex = 6;
            savePathLabel.Text = "XXX";
            //
            // saveDestinationComboBox
            //
            saveDestinationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            saveDestinationComboBox.FormattingEnabled = true;
            saveDestinationComboBox.Location = new System.Drawing.Point(150, 36);
            saveDestinationComboBox.Name = "saveDestinationComboBox";
            saveDestinationComboBox.Size = new System.Drawing.Size(121, 20);
            saveDestinationComboBox.TabIndex = 3;
            //
            // saveDestinationTextBox
            //
            saveDestinationTextBox.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            saveDestinationTextBox.Location = new System.Drawing.Point(277, 37);
            saveDestinationTextBox.Name = "saveDestinationTextBox";
            saveDestinationTextBox.ReadOnly = true;
            saveDestinationTextBox.Size = new System.Drawing.Size(298, 19);
            saveDestinationTextBox.TabIndex = 4;
            saveDestinationTextBox.TabStop = false;
            //
            // saveDestinationButton
            //
            saveDestinationButton.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
            saveDestinationButton.Location = new System.Drawing.Point(580, 35);
            saveDestinationButton.Name = "saveDestinationButton";
            saveDestinationButton.Size = new System.Drawing.Size(100, 23);
            saveDestinationButton.TabIndex = 5;
            saveDestinationButton.Text = "XXX";
            saveDestinationButton.UseVisualStyleBackColor = true;
            //
            // saveDestinationLabel
            //
            saveDestinationLabel.AutoSize = true;
            saveDestinationLabel.Location = new System.Drawing.Point(33, 40);
            saveDestinationLabel.Name = "saveDestinationLabel";
            saveDestinationLabel.Size = new System.Drawing.Size(26, 12);
            saveDestinationLabel.TabIndex = 2;
            saveDestinationLabel.Text = "XXX";
            //
            // SavePathPanel
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(saveDestinationLabel);
            this.Controls.Add(saveDestinationButton);
            this.Controls.Add(saveDestinationTextBox);
            this.Controls.Add(saveDestinationComboBox);
            this.Controls.Add(savePathButton);
            this.Controls.Add(savePathTextBox);
            this.Controls.Add(savePathLabel);
            this.Controls.Add(savePathSeparatorLabel);
            this.Name = "SavePathPanel";
            this.Size = new System.Drawing.Size(698, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
