/*
 * A modal settings dialog for one recording setting. A tree of root nodes on the left picks which
 * of five overlapping editor panels is shown, and a summary area shows total data size,
 * collection-time extension and buffer size. All panels edit the shared RecordingSetting passed to
 * the constructor, and UpdateDataSize, SetDescription and SetEdited let them push changes back.
 * Selecting a tree node raises AfterSelect, which swaps the visible panel and focuses a default
 * control. Each validation helper first selects a node and then focuses a specific control, so the
 * later focus wins. OK runs the checks in a fixed order and closes only when all pass; Cancel asks
 * for confirmation if anything was edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Setting;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.BusinessLogicLayer.ModelData.Setting.ProgramDesignation;
using Recording.BusinessLogicLayer.ModelData.Setting.SavePath;
using Recording.InterfaceData;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Setting.MainPanel;

namespace Recording.UserInterfaceLayer.View.Setting
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    internal class MainForm : Form
    {
        //--------------------------------------------------------------------------------
        // public メンバ
        //--------------------------------------------------------------------------------

        /// <summary>
        /// 記録設定を取得する
        /// </summary>
        public RecordingSetting RecordingSetting { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recordingSetting">記録設定</param>
        /// <param name="loadMessageType">ロード時のメッセージ種別</param>
        public MainForm(RecordingSetting recordingSetting, LoadMessageType loadMessageType)
        {
            // Builds the controls first, because every later step writes to them.
            InitializeComponent();

            // Assigned before InitializeView, because the title and the tree read SettingNo and
            // CameraReceiveTargetSetting from it.
            this.RecordingSetting = recordingSetting;
            // Kept until Shown, where it decides which startup message appears.
            this.loadMessageType = loadMessageType;

            // Fills texts, the title, the panels and the tree. Tree nodes come last because
            // selecting one shows a panel.
            this.InitializeView();
        }

        /// <summary>
        /// 記録設定説明欄に、文字列をセットする
        /// </summary>
        /// <param name="description">説明</param>
        public void SetDescription(string description)
        {
            // The description box is read-only, so text reaches it only through this call.
            this.descriptionTextBox.Text = description;
        }

        /// <summary>
        /// 再ロードが必要か否かを設定する
        /// </summary>
        /// <param name="edited">編集されたか否か</param>
        public void SetEdited(bool edited)
        {
            // Only FormClosing reads this flag, and only when the dialog is being cancelled.
            this.edited = edited;
        }

        /// <summary>
        /// データサイズとバッファサイズの表示を更新する
        /// </summary>
        public void UpdateDataSize()
        {
            // Recomputes all three summary boxes and their colouring from the current
            // RecordingSetting.
            this.UpdateDataSizeControls();
        }

        //--------------------------------------------------------------------------------
        // private メンバ
        //--------------------------------------------------------------------------------

        #region データ定義

        /// <summary>
        /// ロード時のメッセージ
        /// </summary>
        private readonly LoadMessageType loadMessageType;

        /// <summary>
        /// 設定の編集の有無、再ロードのフラグ
        /// </summary>
        private bool edited;

        /// <summary>
        /// 表示されているパネルの種類
        /// </summary>
        private PanelType currentPanelType;

        /// <summary>
        /// ツリービュー：ルートノード（保存データ収集対象ラベル）
        /// </summary>
        private TreeNode saveTargetRootNode;

        /// <summary>
        /// ツリービュー：ルートノード（記録データ収集期間）
        /// </summary>
        private TreeNode savePeriodRootNode;

        /// <summary>
        /// ツリービュー：ルートノード（記録トリガ条件設定）
        /// </summary>
        private TreeNode saveTriggerRootNode;

        /// <summary>
        /// ツリービュー：ルートノード（ファイル保存先設定）
        /// </summary>
        private TreeNode fileSavePathRootNode;

        /// <summary>
        /// ツリービュー：ルートノード（カメラ記録対象）
        /// </summary>
        private TreeNode CameraReceiveTargetRootNode;

        #endregion

        #region フォームメンバ

        /// <summary>
        /// Owns the imageList and toolTip created with it, and Dispose releases them through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button cancelButton;
        private Button okButton;
        private Button defaultButton;

        private ImageList imageList;

        /// <summary>
        /// Left half holds the tree and right half holds splitContainer2; Panel1 keeps a fixed
        /// width of at least 200.
        /// </summary>
        private SplitContainer splitContainer1;
        private TreeView treeView;
        private Label treeViewBlockLabel;
        /// <summary>
        /// Top half holds the five editor panels, which share one location; bottom half holds the
        /// description and the size summary.
        /// </summary>
        private SplitContainer splitContainer2;
        private Label CollectTimeExtensionUnitLabel;
        private TextBox CollectTimeExtensionTextBox;
        private Label CollectTimeExtensionLabel;
        private Label dataSizeUnitLabel;
        private TextBox dataSizeTextBox;
        private Label dataSizeLabel;
        private TextBox descriptionTextBox;
        private Label descriptionBlockLabel;
        private Label savePathBlockLabel;
        /// <summary>
        /// The five panels below start hidden, and HidePanel plus one Show method keep exactly one
        /// visible at a time.
        /// </summary>
        private SavePeriodPanel savePeriodPanel;
        private SaveTargetPanel saveTargetPanel;
        private SaveTriggerPanel saveTriggerPanel;
        private FileSavePathPanel fileSavePathPanel;
        private CameraReceiveTargetPanel CameraReceiveTargetPanel;
        private Label bufferSizeUnitLabel;
        private TextBox bufferSizeTextBox;
        private Label bufferSizeLabel;
        private Label sizeVariableNoteLabel;
        /// <summary>
        /// Carries the hover texts for the two information icons and the warning icon.
        /// </summary>
        private ToolTip toolTip;
        private PictureBox warningPictureBox;
        private PictureBox bufferSizeInformationBox;
        private PictureBox CollectTimeExtensionInformationBox;


        /// <summary>
        /// Each value is an index into imageList, which SetResurces fills with exactly one image.
        /// </summary>
        private enum ImageType
        {
            /// <summary>
            /// Matches the position of the only image added in SetResurces.
            /// </summary>
            RecordingFolder = 0,
        }

        #endregion

        /// <summary>
        /// ロード時のメッセージ種別
        /// </summary>
        public enum LoadMessageType
        {
            /// <summary>
            /// メッセージなし
            /// </summary>
            None,

            /// <summary>
            /// ユニットブロックバージョン警告メッセージ
            /// </summary>
            BlockVersionWarning,

            /// <summary>
            /// リセットブロックが存在している際の警告メッセージ
            /// </summary>
            AlreadyExistsResetBlockWarning,
        }

        /// <summary>
        /// 記録設定個別設定パネルの表示の種類（記録設定個別設定では、１パネルだけ表示されている）
        /// </summary>
        private enum PanelType
        {
            /// <summary>
            /// Default value of currentPanelType, so the first node selection always shows its
            /// panel.
            /// </summary>
            None,

            SavePeriod,

            SaveTarget,

            SaveTrigger,

            FileSavePath,

            CameraReceiveTarget
        }

        /// <summary>
        /// 記録設定個別設定パネルを指しているノードの種類
        /// </summary>
        private enum TreeNodeType
        {
            /// <summary>
            /// Member names are stored in TreeNode.Name and parsed back with Enum.Parse, so a
            /// node's Name must match a member exactly.
            /// </summary>
            SavePeriodRoot,

            SaveTargetRoot,

            SaveTriggerRoot,

            FileSavePathRoot,

            CameraReceiveTargetRoot
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeView()
        {
            // Fills imageList before SetTreeNodes uses image index 0.
            this.SetResurces();
            this.SetMainFormText();

            this.InitializePanel();

            this.SetTreeNodes();
        }

        /// <summary>
        /// 文字リソース設定
        /// </summary>
        private void SetResurces()
        {
            // The designer leaves every text as a placeholder; all visible strings come from
            // resources here.
            this.treeViewBlockLabel.Text = UIResources.UI_00020000;  // 設定項目一覧
            this.savePathBlockLabel.Text = UIResources.UI_00030000;  // 必須項目
            this.descriptionBlockLabel.Text = UIResources.UI_00050000;  // 説明

            this.dataSizeLabel.Text = UIResources.UI_00000029;  // 常時記録エリアの合計サイズ
            this.dataSizeUnitLabel.Text = UIResources.UI_00000024;  // ワード

            this.CollectTimeExtensionLabel.Text = UIResources.UI_00000045;  // データ採取周期拡張時間
            this.toolTip.SetToolTip(this.CollectTimeExtensionInformationBox, UIResources.UI_00000042);
            this.CollectTimeExtensionUnitLabel.Text = UIResources.UI_00000027;  // ナノ秒

            this.bufferSizeLabel.Text = UIResources.UI_00000015;  // 記録バッファに設定
            this.toolTip.SetToolTip(this.bufferSizeInformationBox, UIResources.UI_00000016);
            this.bufferSizeUnitLabel.Text = UIResources.UI_00000026;  // M B

            this.defaultButton.Text = UIResources.UI_00000022;  // システム初期値に戻す
            this.sizeVariableNoteLabel.Text = UIResources.UI_00000014;  // ※欄内の表示が赤色の場合はデータ採取周期拡張時間内にこの設定に必要なデータサイズが収まらない可能性があります

            this.okButton.Text = UIResources.UI_00000001;  // OK
            this.cancelButton.Text = UIResources.UI_00000002;  // キャンセル

            this.toolTip.SetToolTip(this.warningPictureBox, UIResources.UI_00000039);  // データ採取周期拡張時間を超える可能性があります

            // Clearing first keeps the single folder icon at index 0, matching
            // ImageType.RecordingFolder.
            this.imageList.Images.Clear();
            this.imageList.Images.Add("RecordingFolder", Icons.RecordingFolder);
        }

        /// <summary>
        /// メインフォームタイトルを設定
        /// </summary>
        private void SetMainFormText()
        {
            // Reads the shared entity data to build a title naming the master unit and the setting
            // number.
            var entityData = EntityDataHolder.Instance.EntityData;

            // Four upper-case hex digits with leading zeros, e.g. an IONumber of 0x3E0 becomes
            // "03E0".
            var ioNumber = string.Format(CultureInfo.InvariantCulture, "{0:X4}", entityData.MasterRecorderUnit.IONumber);

            // Stays empty if no unit shares the master's IONumber, and the title is then built
            // with an empty name.
            var unitName = string.Empty;

            // ユニット情報リスト : 同じIO番地のマスタのユニット名を取得
            for (int i = 0; i < entityData.UnitInfoList.UnitInfos.Count; i++)
            {
                UnitInfo unitInfo = entityData.UnitInfoList.UnitInfos[i];
                // The first matching unit wins, and later duplicates are ignored.
                if (unitInfo.IONumber == entityData.MasterRecorderUnit.IONumber)
                {
                    unitName = unitInfo.UnitName;
                    break;
                }
            }

            // The resource format receives, in order, the hex IO number, the unit name and the
            // setting number.
            Text = string.Format(CultureInfo.InvariantCulture, UIResources.UI_00010000, ioNumber, unitName, this.RecordingSetting.SettingNo);
        }

        /// <summary>
        /// 記録設定個別設定パネルの初期化
        /// </summary>
        private void InitializePanel()
        {
            // Every panel is initialized once here, before any tree selection calls its ShowPanel.
            this.savePeriodPanel.Initialize();
            this.saveTargetPanel.Initialize();
            this.saveTriggerPanel.Initialize();
            this.fileSavePathPanel.Initialize();
            this.CameraReceiveTargetPanel.Initialize();
        }

        /// <summary>
        /// ツリービューの設定
        /// </summary>
        private void SetTreeNodes()
        {
            // All roots use the same image for both normal and selected state.
            var imageIndex = (int)ImageType.RecordingFolder;

            // Clearing makes the method rebuild the tree from scratch rather than append to it.
            this.treeView.Nodes.Clear();

            // ルートノードの追加（収集期間）
            this.savePeriodRootNode = new TreeNode(UIResources.UI_00020010, imageIndex, imageIndex)
            {
                Name = System.Enum.GetName(typeof(TreeNodeType), TreeNodeType.SavePeriodRoot),
            };

            // ルートノードの追加（収集対象ラベル）
            this.saveTargetRootNode = new TreeNode(UIResources.UI_00020020, imageIndex, imageIndex)
            {
                Name = System.Enum.GetName(typeof(TreeNodeType), TreeNodeType.SaveTargetRoot),
            };

            // ルートノードの追加（記録トリガ条件）
            this.saveTriggerRootNode = new TreeNode(UIResources.UI_00020030, imageIndex, imageIndex)
            {
                Name = System.Enum.GetName(typeof(TreeNodeType), TreeNodeType.SaveTriggerRoot),
            };

            // ルートノードの追加（ファイル保存先設定）
            this.fileSavePathRootNode = new TreeNode(UIResources.UI_00020040, imageIndex, imageIndex)
            {
                Name = System.Enum.GetName(typeof(TreeNodeType), TreeNodeType.FileSavePathRoot),
            };

            // These four roots are always present, at indexes 0 to 3. PageTransition relies on
            // index 2 being the trigger root.
            this.treeView.Nodes.AddRange(new TreeNode[] {
                this.savePeriodRootNode,
                this.saveTargetRootNode,
                this.saveTriggerRootNode,
                this.fileSavePathRootNode,
            });

            // ルートノードの追加（カメラ記録対象）RecordingSetting.CameraReceiveTargetSetting.CameraUnitInfoListで記録対象かどうかを判定する。
            if (this.RecordingSetting.CameraReceiveTargetSetting.CameraUnitInfoList.Count > 0)
            {
                // Created only when at least one camera unit is listed, so this field stays null
                // otherwise and PageTransition checks for that.
                this.CameraReceiveTargetRootNode = new TreeNode(UIResources.UI_00020050, imageIndex, imageIndex)
                {
                    Name = System.Enum.GetName(typeof(TreeNodeType), TreeNodeType.CameraReceiveTargetRoot),
                };

                // Becomes index 4 in the root collection, the position PageTransition reads.
                this.treeView.Nodes.AddRange(new TreeNode[] {
                this.CameraReceiveTargetRootNode,
            });
            }

            // Root nodes have no children here, so expanding has no visible effect at present.
            this.treeView.ExpandAll();
            // This initial selection goes through AfterSelect, which maps it to the
            // collection-period panel.
            this.treeView.SelectedNode = this.savePeriodRootNode;
        }

        /// <summary>
        /// 収集期間パネル表示
        /// </summary>
        private void ShowSavePeriodPanel()
        {
            // Hiding all panels first keeps exactly one panel visible, since all of them sit at
            // the same spot.
            this.HidePanel();
            this.savePeriodPanel.Visible = true;
            // Visible is set before ShowPanel so the panel fills its controls while already shown.
            this.savePeriodPanel.ShowPanel();
            // Recorded so AfterSelect skips reloading a panel that is already on screen, and
            // DefaultButton_Click knows which one to refresh.
            this.currentPanelType = PanelType.SavePeriod;
        }

        /// <summary>
        /// 収集対象ラベルパネル表示
        /// </summary>
        private void ShowSaveTargetPanel()
        {
            this.HidePanel();
            this.saveTargetPanel.Visible = true;
            this.saveTargetPanel.ShowPanel();
            this.currentPanelType = PanelType.SaveTarget;
        }

        /// <summary>
        /// 記録トリガ条件パネル表示
        /// </summary>
        private void ShowSaveTriggerPanel()
        {
            this.HidePanel();
            this.saveTriggerPanel.Visible = true;
            this.saveTriggerPanel.ShowPanel();
            this.currentPanelType = PanelType.SaveTrigger;
        }

        /// <summary>
        /// ファイル保存先設定パネル表示
        /// </summary>
        private void ShowSavePathPanel()
        {
            this.HidePanel();
            this.fileSavePathPanel.Visible = true;
            this.fileSavePathPanel.ShowPanel();
            this.currentPanelType = PanelType.FileSavePath;
        }

        /// <summary>
        /// 非表示
        /// </summary>
        private void HidePanel()
        {
            // Includes the camera panel even when its tree node was never created.
            this.savePeriodPanel.Visible = false;
            this.saveTargetPanel.Visible = false;
            this.saveTriggerPanel.Visible = false;
            this.fileSavePathPanel.Visible = false;
            this.CameraReceiveTargetPanel.Visible = false;
        }

        /// <summary>
        /// カメラ記録対象パネル表示
        /// </summary>
        private void ShowCameraReceiveTargetPanel()
        {
            this.HidePanel();
            this.CameraReceiveTargetPanel.Visible = true;
            this.CameraReceiveTargetPanel.ShowPanel();
            this.currentPanelType = PanelType.CameraReceiveTarget;
        }

        /// <summary>
        /// コントロールを選択する
        /// </summary>
        /// <param name="treeNodeType">ツリービューのノードの種類</param>
        private void SelectControl(TreeNodeType treeNodeType)
        {
            // Gives each panel a default control to focus, always with 0 as the second argument.
            switch (treeNodeType)
            {
                case TreeNodeType.SavePeriodRoot:
                    this.savePeriodPanel.SelectControl(MainPanelBase.MainPanelControlID.SavePeriodRecordingType, 0);
                    break;

                case TreeNodeType.SaveTargetRoot:
                    this.saveTargetPanel.SelectControl(MainPanelBase.MainPanelControlID.SaveTargetDeviceLabelCollectFromUsedDeviceLabel, 0);
                    break;

                case TreeNodeType.SaveTriggerRoot:
                    this.saveTriggerPanel.SelectControl(MainPanelBase.MainPanelControlID.SaveTriggerGridDeviceColumn, 0);
                    break;

                case TreeNodeType.FileSavePathRoot:
                    this.fileSavePathPanel.SelectControl(MainPanelBase.MainPanelControlID.FileSavePathSaveDestinationComboBox, 0);
                    break;

                case TreeNodeType.CameraReceiveTargetRoot:
                    this.CameraReceiveTargetPanel.SelectControl(MainPanelBase.MainPanelControlID.CameraTargetUnitColumn, 0);
                    break;
            }
        }

        /// <summary>
        /// 範囲外デバイスメッセージ作成
        /// </summary>
        /// <returns>警告メッセージ</returns>
        private static string MakeInvalidRangeMessage(List<int> savePeriodErrorDeviceIndexList, List<int> saveTriggerErrorDeviceIndexList)
        {
            // Counts every message line added so far, including the collection-period one, so the
            // trigger-row limit covers both.
            var errorCount = 0;    // 見つけたインデックスの数
            var messages = new List<string>();

            // 収集対象設定の中に見つけたインデックスがあれば、範囲外デバイスメッセージを追加
            if (0 < savePeriodErrorDeviceIndexList.Count)
            {
                // One line stands for all out-of-range rows in the collection-period grid, however
                // many there are.
                messages.Add(UIMessages.MW_00010003);
                errorCount++;
            }

            // 記録トリガ中に見つけたインデックスがあれば、警告メッセージを追加
            for (var index = 0; index < saveTriggerErrorDeviceIndexList.Count; index++)
            {
                // インデックスが5個になったら、警告メッセージに"…"を足して終了する
                if (5 <= errorCount)
                {
                    // Example: with a period error and seven trigger rows, lines for rows 1 to 4
                    // bring the count to 5, and this line replaces the rest.
                    messages.Add(UIMessages.MW_00010005);    // 他のデバイスも設定範囲外です。…
                    break;
                }

                // Indexes are zero-based, so +1 gives the row number the user sees.
                messages.Add(string.Format(CultureInfo.InvariantCulture, UIMessages.MW_00010004, saveTriggerErrorDeviceIndexList[index] + 1));    // {未記録行番号}行目のデバイスが設定可能なデータサイズの範囲外です。
                errorCount++;
            }

            // メッセージを作成する
            return string.Join(Environment.NewLine, messages);
        }

        /// <summary>
        /// 記録設定のチェック : 収集期間の設定
        /// </summary>
        /// <returns>記録設定に問題がない場合はtrue</returns>
        private bool CheckSavePeriodSetting()
        {
            // 収集期間（条件指定で記録）の設定がない場合
            if ((SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger == this.RecordingSetting.SavePeriodSetting.RecordingType) &&
                (!this.RecordingSetting.SavePeriodSetting.RecordingTriggerData.IsSet()))
            {
                // Selecting the node first lets AfterSelect show the panel. The next call then
                // overrides the default focus with the trigger grid's device column.
                this.treeView.SelectedNode = this.savePeriodRootNode;
                this.savePeriodPanel.SelectControl(MainPanelBase.MainPanelControlID.SavePeriodTriggerDataGridDeviceColumn, 0);
                // Returning false after the message keeps the dialog open on the faulty panel.
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00010001);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 記録設定のチェック : 収集対象設定と記録トリガ条件設定の範囲外デバイスがあるか
        /// </summary>
        /// <returns>範囲外デバイスがない場合はtrue</returns>
        private bool CheckInvalidRangeDevice()
        {
            // Stays empty unless the period uses RecordingTrigger, so that grid only counts in
            // that mode.
            var savePeriodErrorDeviceIndexList = new List<int>();
            if (SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger == this.RecordingSetting.SavePeriodSetting.RecordingType)
            {
                // 収集対象設定グリッドの範囲外デバイスのインデックスリストを収集
                savePeriodErrorDeviceIndexList = this.RecordingSetting.SavePeriodSetting.RecordingTriggerData.GetIndexListOfDeviceNoOutOfValidRange();
            }

            // 記録トリガ条件設定グリッドの範囲外デバイスのインデックスリストを収集
            var saveTriggerErrorDeviceIndexList = this.RecordingSetting.SaveTriggerSetting.GetIndexListOfDeviceNoOutOfValidRange();
            // どちらかに範囲外が置けば
            if ((0 < savePeriodErrorDeviceIndexList.Count) || (0 < saveTriggerErrorDeviceIndexList.Count))
            {
                // 収集対象設定に範囲外デバイスがある場合は、収集期間パネルに移動
                if (0 < savePeriodErrorDeviceIndexList.Count)
                {
                    // Collection-period errors take precedence, and focus goes to the first bad
                    // row of that grid.
                    this.treeView.SelectedNode = this.savePeriodRootNode;
                    this.savePeriodPanel.SelectControl(MainPanelBase.MainPanelControlID.SavePeriodTriggerDataGridDeviceColumn, savePeriodErrorDeviceIndexList[0]);
                }
                else
                {
                    // Reached only when the trigger list has errors, so index 0 exists.
                    this.treeView.SelectedNode = this.saveTriggerRootNode;
                    this.saveTriggerPanel.SelectControl(MainPanelBase.MainPanelControlID.SaveTriggerGridDeviceColumn, saveTriggerErrorDeviceIndexList[0]);
                }

                // 範囲外メッセージ作成
                var message = MakeInvalidRangeMessage(savePeriodErrorDeviceIndexList, saveTriggerErrorDeviceIndexList);
                // The joined per-row lines are embedded into one information message.
                MessageHelper.ShowInformationMessage(this, string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00010002, message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 記録設定のチェック : ファイルサーバ保存先の設定
        /// </summary>
        /// <returns>ファイルサーバ保存先の設定をしていない場合はfalse</returns>
        private bool CheckSavePathSetting()
        {
            // ファイル保存先設定で、ファイルサーバが選ばれていた場合
            if ((SavePathSetting.SaveDestinationType.FileServer == this.RecordingSetting.FileSavePathSetting.SavePathSetting.SaveDestination) &&
                (string.IsNullOrEmpty(this.RecordingSetting.FileSavePathSetting.SavePathSetting.FileServerSetting.HostName)))
            {
                // Fails when the file-server destination is chosen but the host name is null or
                // empty.
                this.treeView.SelectedNode = this.fileSavePathRootNode;
                this.fileSavePathPanel.SelectControl(MainPanelBase.MainPanelControlID.FileSavePathSaveDestinationButton, 0);
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00010006);
                return false;
            }

            return true;
        }


        /// <summary>
        /// 記録設定のチェック : カメラ記録設定
        /// </summary>
        /// <returns>カメラ記録設定に問題がない場合はtrue</returns>
        private bool CheckCameraSetting()
        {
            //記録設定のトリガ条件を見て、入力値を取得する
            uint targetCollectTime_ns = 0;
            // Only two recording types set a time; any other type leaves 0 in this variable.
            switch (this.RecordingSetting.SavePeriodSetting.RecordingType)
            {
                case SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger:
                    // For SaveTrigger, the window is the sum of the before and after times.
                    targetCollectTime_ns = this.RecordingSetting.SavePeriodSetting.SaveTriggerData.BeforeSaveTime
                                + this.RecordingSetting.SavePeriodSetting.SaveTriggerData.AfterSaveTime;
                    break;
                case SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger:
                    targetCollectTime_ns = this.RecordingSetting.SavePeriodSetting.RecordingTriggerData.AfterStartTime;
                    break;
            }

            // The buffer use is recomputed from the chosen time before the check reads it.
            this.RecordingSetting.CameraReceiveTargetSetting.CalcUseBufferValue((int)targetCollectTime_ns);
            // Item1 is the result kind; Item2 names the camera area where the problem lies.
            var cameraCheck = this.RecordingSetting.CheckCameraSetting();
            var dlgResult = true;

            if (cameraCheck.Item1 == RecordingSetting.CameraCheckResult.MasterError)
            {
                dlgResult = false;
                var masterInfo = EntityDataHolder.Instance.EntityData.MasterRecorderUnit;
                // The slot is shown one lower than stored, and the IO number as four hex digits.
                var messageStr = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02030003, UIResources.UI_00220016, (masterInfo.SlotNumber - 1).ToString(CultureInfo.InvariantCulture), masterInfo.IONumber.ToString("X4", CultureInfo.InvariantCulture));
                MessageHelper.ShowInformationMessage(this, messageStr);
            }
            else if (cameraCheck.Item1 == RecordingSetting.CameraCheckResult.DuplicateIpAddress)
            {
                dlgResult = false;
                var ipAddresStr = this.RecordingSetting.GetDuplicateIpAddress();
                // The leading newline puts the first duplicate address on its own line, below the
                // message text.
                var messageStr = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02030005, UIResources.UI_00220016, Environment.NewLine + string.Join(Environment.NewLine, ipAddresStr));
                MessageHelper.ShowInformationMessage(this, messageStr);
            }
            else if (cameraCheck.Item1 == RecordingSetting.CameraCheckResult.OverUnitBuffer)
            {
                // Navigates to the camera panel before asking, so the user sees the setting in
                // question.
                this.PageTransition(RecordingSetting.TargetCameraSetting.CameraReceiveTarget);

                // Answering Yes accepts the overrun and the check passes; No keeps the dialog
                // open.
                if (MessageHelper.ShowWarningMessage(this, UIMessages.MW_02030001, MessageHelper.ConfirmMessageButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
            }

            // Only the two hard errors set this flag; they navigate to the area named in Item2
            // after their message.
            if (dlgResult == false)
            {
                this.PageTransition(cameraCheck.Item2);
                return false;
            }


            return true;
        }

        /// <summary>
        /// 記録設定のチェック : 収集対象が指定ラベルである場合にラベルが追加されていない場合、警告を表示する
        /// </summary>
        /// <returns>表示していい場合はtrue</returns>
        private bool ShowWarningIfNoDeviceLabelInManualCollection()
        {
            // 収集対象が指定ラベルであり、収集方法が手動で、注目ラベルリストがない場合に警告
            if ((this.RecordingSetting.SaveTargetSetting.IsCollectUsedDeviceLabel) &&
                (ProgramDesignationSetting.AutoEnabledType.Manual == this.RecordingSetting.SaveTargetSetting.ProgramDesignationSetting.IsAutoEnabled) &&
                (!this.RecordingSetting.SaveTargetSetting.IsCollectDeviceLabelInManualCollection))
            {
                // Yes means the user accepts collecting without listed labels.
                if (DialogResult.Yes == MessageHelper.ShowWarningMessage(this, UIMessages.MW_00010007, MessageHelper.ConfirmMessageButtons.YesNo))
                {
                    return true;
                }

                // 収集対象ラベルパネルの、注目ラベルリストのあるタブに移動
                this.treeView.SelectedNode = this.saveTargetRootNode;
                // The second argument is 2 here, where most calls pass 0.
                this.saveTargetPanel.SelectControl(MainPanelBase.MainPanelControlID.DeviceLabelListInSaveTargetDeviceLabel, 2);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 記録指器の警告メッセージ : SFC記録設定
        /// </summary>
        /// <returns>OKの場合はtrue</returns>
        private bool ShowInformaitonSfcSettingError()
        {
            // The SFC rule lives in SaveTargetSetting; this method only navigates and reports.
            if (!this.RecordingSetting.SaveTargetSetting.CheckSfcSetting())
            {
                // SFC収集対象欄に移動する
                this.treeView.SelectedNode = this.saveTargetRootNode;
                this.saveTargetPanel.SelectControl(MainPanelBase.MainPanelControlID.SfcDeviceCollectCheckBox, 0);
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00010011);
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユニットに記録バッファがないときの警告メッセージ（記録バッファ面積が0の場合）
        /// </summary>
        private void ShowWarningIfNoBufferArea()
        {
            // Never blocks closing; it only informs. Both lookups use SettingNo as an array index.
            var masterUnit = EntityDataHolder.Instance.EntityData.MasterRecorderUnit;
            // The master may be either recorder kind, and both expose UnitParam.
            var unitParam = (masterUnit as RecorderUnitInfo)?.UnitParam ?? (masterUnit as CameraRecorderUnitInfo)?.UnitParam;

            // When both buffers are zero, one combined message replaces the two single ones below.
            if (unitParam.RecordingBufferForLoging[this.RecordingSetting.SettingNo] == 0 && EntityDataHolder.Instance.EntityData.ModelInfo.DataCollectBufferAreaSize[this.RecordingSetting.SettingNo] == 0)
            {
                var ioNumber = string.Format(CultureInfo.InvariantCulture, "{0:X4}", masterUnit.IONumber);
                var message = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00010008, this.RecordingSetting.SettingNo, ioNumber, masterUnit.UnitName);
                MessageHelper.ShowInformationMessage(this, message);
            }
            else if (EntityDataHolder.Instance.EntityData.ModelInfo.DataCollectBufferAreaSize[this.RecordingSetting.SettingNo] == 0)
            {
                // Only the model's collection area is zero here.
                var message = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00010009, this.RecordingSetting.SettingNo);
                MessageHelper.ShowInformationMessage(this, message);
            }
            else if (unitParam.RecordingBufferForLoging[this.RecordingSetting.SettingNo] == 0)
            {
                // Only the unit's recording buffer for this setting is zero here.
                var ioNumber = string.Format(CultureInfo.InvariantCulture, "{0:X4}", masterUnit.IONumber);
                var message = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_00010010, ioNumber, masterUnit.UnitName, this.RecordingSetting.SettingNo);
                MessageHelper.ShowInformationMessage(this, message);
            }
        }

        /// <summary>
        /// 各画面個別のフォントサイズ調整
        /// </summary>
        private void AdjustFontIndividual()
        {
            // Applies panel-specific adjustments after the form-wide FontSizeAdjustHelper pass in
            // MainForm_Load.
            this.savePeriodPanel.AdjustFontIndividual();
            this.saveTargetPanel.AdjustFontIndividual();
            this.saveTriggerPanel.AdjustFontIndividual();
            this.fileSavePathPanel.AdjustFontIndividual();
        }

        /// <summary>
        /// データサイズ表示の更新
        /// </summary>
        private void UpdateDataSizeControls()
        {
            // 合計データサイズ
            this.dataSizeTextBox.Text = string.Format(CultureInfo.InvariantCulture, "{0}", DeviceMappingInfo.ConvertByteIntoWord(this.RecordingSetting.TotalSize));
            // データ採取周期拡張時間
            this.CollectTimeExtensionTextBox.Text = GetTimeDisplayString(this.RecordingSetting.CollectTimeExtensionExtension);
            // 記録設定に設定（MB）
            this.bufferSizeTextBox.Text = string.Format(CultureInfo.InvariantCulture, "{0}", Math.Ceiling(this.RecordingSetting.TotalSize / 1024.0 / 1024.0));

            // Read-only boxes keep the control background; only the text colour signals a problem.
            this.dataSizeTextBox.BackColor = SystemColors.Control;
            this.CollectTimeExtensionTextBox.BackColor = SystemColors.Control;
            this.bufferSizeTextBox.BackColor = SystemColors.Control;

            var saveTargetSetting = this.RecordingSetting.SaveTargetSetting;
            // Starts from the individual-device check, then ORs in further checks below.
            var hasProblem = saveTargetSetting.DeviceIndividualDesignationSetting.ContainsUnconvertedOrNoTargetProgram(saveTargetSetting.IsSafetyCycleTime);

            // Label-based collection adds a check that depends on whether programs are picked
            // automatically or manually.
            if (saveTargetSetting.IsCollectUsedDeviceLabel)
            {
                if (ProgramDesignationSetting.AutoEnabledType.Auto == saveTargetSetting.ProgramDesignationSetting.IsAutoEnabled)
                {
                    // Auto mode flags unconverted programs or a unit total size that is marked
                    // incorrect.
                    hasProblem |= saveTargetSetting.ProgramDesignationSetting.Unconverted(saveTargetSetting.IsSafetyCycleTime) || saveTargetSetting.UnitDesignationSetting.HasIncorrectTotalSize;
                }
                else
                {
                    // Manual mode checks the size of the label list instead.
                    hasProblem |= saveTargetSetting.DeviceLabelListDesignationSetting.IsCollectSizeIncorrect(saveTargetSetting.IsSafetyCycleTime);
                }
            }

            // Red text on all three boxes plus the warning icon is the cue that the note label
            // explains.
            if (hasProblem == true)
            {
                this.dataSizeTextBox.ForeColor = Color.Red;
                this.CollectTimeExtensionTextBox.ForeColor = Color.Red;
                this.bufferSizeTextBox.ForeColor = Color.Red;
                this.warningPictureBox.Visible = true;
            }
            else
            {
                this.dataSizeTextBox.ForeColor = Color.Black;
                this.CollectTimeExtensionTextBox.ForeColor = Color.Black;
                this.bufferSizeTextBox.ForeColor = Color.Black;
                this.warningPictureBox.Visible = false;
            }
        }

        /// <summary>
        /// 時間表示文字列を取得する
        /// </summary>
        /// <param name="timeInNanoSecond">ナノ秒</param>
        /// <returns>表示文字列</returns>
        private static string GetTimeDisplayString(long timeInNanoSecond)
        {
            // Adding 999 before integer division rounds up to a whole thousand, e.g. 1,234,001
            // becomes 1235.
            var timeInMicroSecond = (timeInNanoSecond + (1000 - 1)) / 1000;        // 小数点第三位で繰り上げ
            // 1235 divided by 1000 shows as "1.235", always with three decimals and a period
            // separator.
            return string.Format(CultureInfo.InvariantCulture, "{0:f3}", (double)timeInMicroSecond / 1000);
        }

        /// <summary>
        /// カメラ設定で、メッセージ作成
        /// </summary>
        /// <param name="targetCameraSetting">記録対象カメラ</param>
        /// <returns>処理結果</returns>
        private static string GetCameraMessageFormatString(RecordingSetting.TargetCameraSetting targetCameraSetting)
        {
            var message = new StringBuilder();

            // The value is a flag set, so the combination of both flags is tested before each
            // single one.
            if (targetCameraSetting == (RecordingSetting.TargetCameraSetting.CameraReceiveTarget | RecordingSetting.TargetCameraSetting.CameraEventTrigger))
            {
                message.Append(UIResources.UI_00220016);
                message.Append(Environment.NewLine);
                message.Append(UIResources.UI_00220017);
            }
            else if (targetCameraSetting == RecordingSetting.TargetCameraSetting.CameraReceiveTarget)
            {
                message.Append(UIResources.UI_00220016);
            }
            else if (targetCameraSetting == RecordingSetting.TargetCameraSetting.CameraEventTrigger)
            {
                message.Append(UIResources.UI_00220017);
            }

            // Any other value, including None, gives an empty string.
            return message.ToString();
        }

        /// <summary>
        /// ページ遷移
        /// </summary>
        /// <param name="targetCameraSetting">遷移先</param>
        private void PageTransition(RecordingSetting.TargetCameraSetting targetCameraSetting)
        {
            // None means there is nothing to point at, so the current view is kept.
            if (targetCameraSetting == RecordingSetting.TargetCameraSetting.None)
            {
                return;
            }

            // Stay null unless a matching, existing node is found, and then nothing changes.
            var nowSelectedNode = (TreeNode)null;
            var transitionTargetPanel = (MainPanelBase)null;
            var transitionTargetPanelCid = MainPanelBase.MainPanelControlID.SavePeriodRecordingType;

            // The receive-target bit wins even when the event-trigger bit is also set.
            if ((targetCameraSetting & RecordingSetting.TargetCameraSetting.CameraReceiveTarget) != 0)
            {
                if (this.CameraReceiveTargetRootNode != null)
                {
                    // Index 4 is the camera root, added last by SetTreeNodes and present only when
                    // that field is non-null.
                    nowSelectedNode = this.treeView.Nodes[4];
                    transitionTargetPanel = this.CameraReceiveTargetPanel;
                    transitionTargetPanelCid = MainPanelBase.MainPanelControlID.CameraTargetUnitColumn;
                }
            }
            else if (targetCameraSetting == RecordingSetting.TargetCameraSetting.CameraEventTrigger)
            {
                if (this.saveTriggerRootNode != null)
                {
                    // Index 2 is the trigger root in the fixed order of SetTreeNodes.
                    nowSelectedNode = this.treeView.Nodes[2];
                    transitionTargetPanel = this.saveTriggerPanel;
                    transitionTargetPanelCid = MainPanelBase.MainPanelControlID.CameraEventTriggerSettingButton;
                }
            }

            if ((nowSelectedNode != null) && (transitionTargetPanel != null))
            {
                // Selecting raises AfterSelect, so the explicit focus call must follow it to win.
                this.treeView.SelectedNode = nowSelectedNode;
                transitionTargetPanel.SelectControl(transitionTargetPanelCid, 0);
            }
        }

        #region イベント処理

        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Fills the summary boxes before the first paint.
            this.UpdateDataSizeControls();

            // フォントサイズ調整
            FontSizeAdjustHelper.AdjustFont(this);

            // 各画面個別のフォントサイズ調整
            AdjustFontIndividual();
        }

        /// <summary>
        /// 表示後
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // バージョン不一致の警告メッセージ
            if ((this.loadMessageType == LoadMessageType.BlockVersionWarning) && (MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000003, MessageHelper.ConfirmMessageButtons.YesNo) == DialogResult.No))
            {
                // Declining closes immediately with Cancel, and the other startup messages are
                // skipped.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // 記録設定ブロックが存在している場合の警告メッセージ
            if (this.loadMessageType == LoadMessageType.AlreadyExistsResetBlockWarning)
            {
                // 記録設定を有効にした状態でシーケンサにアクセスしようとすると、リセットブロックは削除され記録は継続されないことをユーザに提示する
                MessageHelper.ShowInformationMessage(this, UIMessages.MI_00000010);
            }

            // Item1 picks the message; Item2 names the camera area to open afterwards.
            var cameraInitCheck = this.RecordingSetting.CheckCameraInit();
            var errorMessageKey = string.Empty;

            // Despite its name, the variable holds the final message text, not a key.
            switch (cameraInitCheck.Item1)
            {
                case RecordingSetting.CameraInitCheckResult.UnknownUnitParameter:
                    errorMessageKey = UIMessages.MI_02030009;
                    break;
                case RecordingSetting.CameraInitCheckResult.UnknownUnitParamExVersion:
                    errorMessageKey = UIMessages.MI_02030008;
                    break;
                case RecordingSetting.CameraInitCheckResult.CameraNothing:
                    errorMessageKey = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02050002, UIResources.UI_00220018);
                    break;
                case RecordingSetting.CameraInitCheckResult.CameraMismatch:
                    var messageStr = GetCameraMessageFormatString(cameraInitCheck.Item2);
                    errorMessageKey = string.Format(CultureInfo.InvariantCulture, UIMessages.MI_02030000, messageStr);
                    break;
                default:
                    // Empty text means no dialog is shown.
                    errorMessageKey = "";
                    break;
            }

            if (string.IsNullOrEmpty(errorMessageKey) == false)
            {
                MessageHelper.ShowInformationMessage(this, errorMessageKey);
            }

            // Runs even when no message was shown; PageTransition itself ignores None.
            this.PageTransition(cameraInitCheck.Item2);
        }

        #pragma warning disable SA1313
        /// <summary>
        /// フォームが閉じる時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // キャンセルの場合
            if ((this.DialogResult == DialogResult.Cancel) && this.edited)
            {
                // Applies to any close with DialogResult Cancel, including the Cancel button and
                // Esc through the form's CancelButton.
                if (MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000000, MessageHelper.ConfirmMessageButtons.YesNo) == DialogResult.No)
                {
                    // Cancelling the event keeps the form open with its edits.
                    e.Cancel = true;
                    return;
                }
            }
        }
        #pragma warning restore SA1313

        /// <summary>
        /// ツリービュー上でマウスがクリックされた時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Makes a right-click select the node too, so it switches panels through
                // AfterSelect like a left-click.
                this.treeView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// ツリービュー上で選択が変更された時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Node names come from Enum.GetName in SetTreeNodes, so parsing always finds a member.
            var treeNodeType = (TreeNodeType)Enum.Parse(typeof(TreeNodeType), e.Node.Name);
            switch (treeNodeType)
            {
                case TreeNodeType.SavePeriodRoot:
                    // 収集期間のパネルが表示されていない場合は表示する
                    if (this.currentPanelType != PanelType.SavePeriod)
                    {
                        this.ShowSavePeriodPanel();
                    }

                    break;

                case TreeNodeType.SaveTargetRoot:
                    // 収集対象ラベルのパネルが表示されていない場合は表示する
                    if (this.currentPanelType != PanelType.SaveTarget)
                    {
                        this.ShowSaveTargetPanel();
                    }

                    break;

                case TreeNodeType.SaveTriggerRoot:
                    // 記録トリガ条件のパネルが表示されていない場合は表示する
                    if (this.currentPanelType != PanelType.SaveTrigger)
                    {
                        this.ShowSaveTriggerPanel();
                    }

                    break;

                case TreeNodeType.FileSavePathRoot:
                    // ファイル保存先設定のパネルが表示されていない場合は表示する
                    if (this.currentPanelType != PanelType.FileSavePath)
                    {
                        this.ShowSavePathPanel();
                    }

                    break;

                case TreeNodeType.CameraReceiveTargetRoot:
                    // カメラ記録対象のパネルが表示されていない場合は表示する
                    if (this.currentPanelType != PanelType.CameraReceiveTarget)
                    {
                        this.ShowCameraReceiveTargetPanel();
                    }

                    break;
            }

            // 選択しているパネルにコントロールを選択させる
            this.SelectControl(treeNodeType);
            // Returns keyboard focus to the tree after the panel has chosen its control.
            this.treeView.Select();
        }

        /// <summary>
        /// システム初期値に戻すを押下した時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            if (MessageHelper.ShowWarningMessage(this, UIMessages.MW_00000001, MessageHelper.ConfirmMessageButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            // Resets the shared setting in place, so every panel reads the defaults on its next
            // ShowPanel.
            this.RecordingSetting.RestoreDefault();

            // 設定をリロードさせる
            this.SetEdited(true);

            // 合計サイズを更新する
            // ここで更新しているのは、DeviceMappingInfoに記録設定がセットされているので、タイミングがあっていれば不要なだけであり、害はないため
            DeviceMappingInfo.Instance.CalculateTotalSizeAndCollectTimeExtension(this.RecordingSetting);

            // Runs after the recalculation above, so the summary boxes show the restored totals.
            this.UpdateDataSize();

            // Only the visible panel is reloaded now; the others reload when next selected through
            // AfterSelect.
            switch (this.currentPanelType)
            {
                case PanelType.SavePeriod:
                    this.savePeriodPanel.ShowPanel();
                    break;

                case PanelType.SaveTarget:
                    this.saveTargetPanel.ShowPanel();
                    break;

                case PanelType.SaveTrigger:
                    this.saveTriggerPanel.ShowPanel();
                    break;

                case PanelType.FileSavePath:
                    this.fileSavePathPanel.ShowPanel();
                    break;

                case PanelType.CameraReceiveTarget:
                    this.CameraReceiveTargetPanel.ShowPanel();
                    break;
            }

            // 選択しているパネルにコントロールを選択させる
            var treeNodeType = (TreeNodeType)System.Enum.Parse(typeof(TreeNodeType), treeView.SelectedNode.Name);
            // Reapplies the default focus, because reloading the panel may have changed its
            // controls.
            this.SelectControl(treeNodeType);
        }

        /// <summary>
        /// ＯＫを押下した時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // Checks run in this order and stop at the first failure; each failing check has
            // already navigated and shown its message.
            if (!this.CheckSavePeriodSetting())
            {
                return;
            }

            if (!this.ShowWarningIfNoDeviceLabelInManualCollection())
            {
                return;
            }

            if (!this.ShowInformaitonSfcSettingError())
            {
                return;
            }

            if (!this.CheckInvalidRangeDevice())
            {
                return;
            }

            if (!this.CheckSavePathSetting())
            {
                return;
            }

            if (!this.CheckCameraSetting())
            {
                return;
            }

            // Informational only; the dialog closes whatever it reports.
            this.ShowWarningIfNoBufferArea();

            // Setting OK before closing makes FormClosing skip its cancel confirmation.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルを押下した時
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // FormClosing may still stop this close if edits exist and the user declines.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container disposes the ImageList and ToolTip registered with it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView = new System.Windows.Forms.TreeView();
            this.treeViewBlockLabel = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.CameraReceiveTargetPanel = new CameraReceiveTargetPanel();
            this.fileSavePathPanel = new FileSavePathPanel();
            this.saveTriggerPanel = new SaveTriggerPanel();
            this.saveTargetPanel = new SaveTargetPanel();
            this.savePeriodPanel = new SavePeriodPanel();
            this.savePathBlockLabel = new System.Windows.Forms.Label();
            this.bufferSizeInformationBox = new System.Windows.Forms.PictureBox();
            this.CollectTimeExtensionInformationBox = new System.Windows.Forms.PictureBox();
            this.warningPictureBox = new System.Windows.Forms.PictureBox();
            this.bufferSizeUnitLabel = new System.Windows.Forms.Label();
            this.bufferSizeTextBox = new System.Windows.Forms.TextBox();
            this.bufferSizeLabel = new System.Windows.Forms.Label();
            this.CollectTimeExtensionUnitLabel = new System.Windows.Forms.Label();
            this.CollectTimeExtensionTextBox = new System.Windows.Forms.TextBox();
            this.CollectTimeExtensionLabel = new System.Windows.Forms.Label();
            this.dataSizeUnitLabel = new System.Windows.Forms.Label();
            this.dataSizeTextBox = new System.Windows.Forms.TextBox();
            this.dataSizeLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.descriptionBlockLabel = new System.Windows.Forms.Label();
            this.sizeVariableNoteLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bufferSizeInformationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollectTimeExtensionInformationBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // cancelButton
            //
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(790, 620);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 23);
            this.cancelButton.TabIndex = 26;
            this.cancelButton.Text = "XXX";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            //
            // okButton
            //
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(685, 620);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 23);
            this.okButton.TabIndex = 25;
            this.okButton.Text = "XXX";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            //
            // defaultButton
            //
            this.defaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.defaultButton.Location = new System.Drawing.Point(10, 620);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(189, 23);
            this.defaultButton.TabIndex = 23;
            this.defaultButton.Text = "XXX";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            //
            // imageList
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // splitContainer1
            //
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.treeView);
            this.splitContainer1.Panel1.Controls.Add(this.treeViewBlockLabel);
            this.splitContainer1.Panel1MinSize = 200;
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(899, 610);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            //
            // treeView
            //
            this.treeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView.HideSelection = false;
            this.treeView.ImageIndex = 0;
            this.treeView.ImageList = this.imageList;
            this.treeView.Location = new System.Drawing.Point(1, 22);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageIndex = 0;
            this.treeView.Size = new System.Drawing.Size(198, 587);
            this.treeView.TabIndex = 3;
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
            this.treeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TreeView_NodeMouseClick);
            //
            // treeViewBlockLabel
            //
            this.treeViewBlockLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewBlockLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.treeViewBlockLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.treeViewBlockLabel.Location = new System.Drawing.Point(1, 1);
            this.treeViewBlockLabel.Name = "treeViewBlockLabel";
            this.treeViewBlockLabel.Size = new System.Drawing.Size(198, 20);
            this.treeViewBlockLabel.TabIndex = 2;
            this.treeViewBlockLabel.Text = "XXX";
            this.treeViewBlockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // splitContainer2
            //
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // splitContainer2.Panel1
            //
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel1.Controls.Add(this.CameraReceiveTargetPanel);
            this.splitContainer2.Panel1.Controls.Add(this.fileSavePathPanel);
            this.splitContainer2.Panel1.Controls.Add(this.saveTriggerPanel);
            this.splitContainer2.Panel1.Controls.Add(this.saveTargetPanel);
            this.splitContainer2.Panel1.Controls.Add(this.savePeriodPanel);
            this.splitContainer2.Panel1.Controls.Add(this.savePathBlockLabel);
            //
            // splitContainer2.Panel2
            //
            this.splitContainer2.Panel2.Controls.Add(this.bufferSizeInformationBox);
            this.splitContainer2.Panel2.Controls.Add(this.CollectTimeExtensionInformationBox);
            this.splitContainer2.Panel2.Controls.Add(this.warningPictureBox);
            this.splitContainer2.Panel2.Controls.Add(this.bufferSizeUnitLabel);
            this.splitContainer2.Panel2.Controls.Add(this.bufferSizeTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.bufferSizeLabel);
            this.splitContainer2.Panel2.Controls.Add(this.CollectTimeExtensionUnitLabel);
            this.splitContainer2.Panel2.Controls.Add(this.CollectTimeExtensionTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.CollectTimeExtensionLabel);
            this.splitContainer2.Panel2.Controls.Add(this.dataSizeUnitLabel);
            this.splitContainer2.Panel2.Controls.Add(this.dataSizeTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.dataSizeLabel);
            this.splitContainer2.Panel2.Controls.Add(this.descriptionTextBox);
            this.splitContainer2.Panel2.Controls.Add(this.descriptionBlockLabel);
            this.splitContainer2.Panel2MinSize = 156;
            this.splitContainer2.Size = new System.Drawing.Size(695, 610);
            this.splitContainer2.SplitterDistance = 422;
            this.splitContainer2.TabIndex = 1;
            this.splitContainer2.TabStop = false;
            //
            // CameraReceiveTargetPanel
            //
            this.CameraReceiveTargetPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CameraReceiveTargetPanel.Location = new System.Drawing.Point(1, 22);
            this.CameraReceiveTargetPanel.Name = "CameraReceiveTargetPanel";
            this.CameraReceiveTargetPanel.Size = new System.Drawing.Size(694, 400);
            this.CameraReceiveTargetPanel.TabIndex = 11;
            this.CameraReceiveTargetPanel.Visible = false;
            //
            // fileSavePathPanel
            //
            this.fileSavePathPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fileSavePathPanel.Location = new System.Drawing.Point(1, 22);
            this.fileSavePathPanel.Name = "fileSavePathPanel";
            this.fileSavePathPanel.Size = new System.Drawing.Size(694, 400);
            this.fileSavePathPanel.TabIndex = 7;
            this.fileSavePathPanel.Visible = false;
            //
            // saveTriggerPanel
            //
            this.saveTriggerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.saveTriggerPanel.Location = new System.Drawing.Point(1, 22);
            this.saveTriggerPanel.Name = "saveTriggerPanel";
            this.saveTriggerPanel.Size = new System.Drawing.Size(694, 400);
            this.saveTriggerPanel.TabIndex = 10;
            this.saveTriggerPanel.Visible = false;
            //
            // saveTargetPanel
            //
            this.saveTargetPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.saveTargetPanel.Location = new System.Drawing.Point(1, 22);
            this.saveTargetPanel.Name = "saveTargetPanel";
            this.saveTargetPanel.Size = new System.Drawing.Size(694, 400);
            this.saveTargetPanel.TabIndex = 9;
            this.saveTargetPanel.Visible = false;
            //
            // savePeriodPanel
            //
            this.savePeriodPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.savePeriodPanel.Location = new System.Drawing.Point(1, 22);
            this.savePeriodPanel.Name = "savePeriodPanel";
            this.savePeriodPanel.Size = new System.Drawing.Size(694, 400);
            this.savePeriodPanel.TabIndex = 8;
            this.savePeriodPanel.Visible = false;
            //
            // savePathBlockLabel
            //
            this.savePathBlockLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.savePathBlockLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.savePathBlockLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.savePathBlockLabel.Location = new System.Drawing.Point(1, 1);
            this.savePathBlockLabel.Name = "savePathBlockLabel";
            this.savePathBlockLabel.Size = new System.Drawing.Size(694, 20);
            this.savePathBlockLabel.TabIndex = 4;
            this.savePathBlockLabel.Text = "XXX";
            this.savePathBlockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // bufferSizeInformationBox
            //
            this.bufferSizeInformationBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bufferSizeInformationBox.Image = Resources.Information;
            this.bufferSizeInformationBox.Location = new System.Drawing.Point(513, 155);
            this.bufferSizeInformationBox.Margin = new System.Windows.Forms.Padding(0);
            this.bufferSizeInformationBox.Name = "bufferSizeInformationBox";
            this.bufferSizeInformationBox.Size = new System.Drawing.Size(16, 16);
            this.bufferSizeInformationBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bufferSizeInformationBox.TabIndex = 30;
            this.bufferSizeInformationBox.TabStop = false;
            //
            // CollectTimeExtensionInformationBox
            //
            this.CollectTimeExtensionInformationBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CollectTimeExtensionInformationBox.Image = Resources.Information;
            this.CollectTimeExtensionInformationBox.Location = new System.Drawing.Point(513, 130);
            this.CollectTimeExtensionInformationBox.Margin = new System.Windows.Forms.Padding(0);
            this.CollectTimeExtensionInformationBox.Name = "CollectTimeExtensionInformationBox";
            this.CollectTimeExtensionInformationBox.Size = new System.Drawing.Size(16, 16);
            this.CollectTimeExtensionInformationBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CollectTimeExtensionInformationBox.TabIndex = 29;
            this.CollectTimeExtensionInformationBox.TabStop = false;
            //
            // warningPictureBox
            //
            this.warningPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.warningPictureBox.Image = Resources.Warning;
            this.warningPictureBox.Location = new System.Drawing.Point(185, 152);
            this.warningPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.warningPictureBox.Name = "warningPictureBox";
            this.warningPictureBox.Size = new System.Drawing.Size(16, 16);
            this.warningPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.warningPictureBox.TabIndex = 24;
            this.warningPictureBox.TabStop = false;
            //
            // bufferSizeUnitLabel
            //
            this.bufferSizeUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bufferSizeUnitLabel.AutoSize = true;
            this.bufferSizeUnitLabel.Location = new System.Drawing.Point(639, 158);
            this.bufferSizeUnitLabel.Name = "bufferSizeUnitLabel";
            this.bufferSizeUnitLabel.Size = new System.Drawing.Size(34, 15);
            this.bufferSizeUnitLabel.TabIndex = 21;
            this.bufferSizeUnitLabel.Text = "XXX";
            this.bufferSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // bufferSizeTextBox
            //
            this.bufferSizeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bufferSizeTextBox.Location = new System.Drawing.Point(534, 154);
            this.bufferSizeTextBox.Name = "bufferSizeTextBox";
            this.bufferSizeTextBox.ReadOnly = true;
            this.bufferSizeTextBox.Size = new System.Drawing.Size(100, 22);
            this.bufferSizeTextBox.TabIndex = 20;
            this.bufferSizeTextBox.TabStop = false;
            this.bufferSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // bufferSizeLabel
            //
            this.bufferSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bufferSizeLabel.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bufferSizeLabel.Location = new System.Drawing.Point(260, 158);
            this.bufferSizeLabel.Name = "bufferSizeLabel";
            this.bufferSizeLabel.Size = new System.Drawing.Size(250, 12);
            this.bufferSizeLabel.TabIndex = 19;
            this.bufferSizeLabel.Text = "XXX";
            this.bufferSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // CollectTimeExtensionUnitLabel
            //
            this.CollectTimeExtensionUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CollectTimeExtensionUnitLabel.AutoSize = true;
            this.CollectTimeExtensionUnitLabel.Location = new System.Drawing.Point(639, 133);
            this.CollectTimeExtensionUnitLabel.Name = "CollectTimeExtensionUnitLabel";
            this.CollectTimeExtensionUnitLabel.Size = new System.Drawing.Size(34, 15);
            this.CollectTimeExtensionUnitLabel.TabIndex = 18;
            this.CollectTimeExtensionUnitLabel.Text = "XXX";
            this.CollectTimeExtensionUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // CollectTimeExtensionTextBox
            //
            this.CollectTimeExtensionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CollectTimeExtensionTextBox.Location = new System.Drawing.Point(534, 129);
            this.CollectTimeExtensionTextBox.Name = "CollectTimeExtensionTextBox";
            this.CollectTimeExtensionTextBox.ReadOnly = true;
            this.CollectTimeExtensionTextBox.Size = new System.Drawing.Size(100, 22);
            this.CollectTimeExtensionTextBox.TabIndex = 17;
            this.CollectTimeExtensionTextBox.TabStop = false;
            this.CollectTimeExtensionTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // CollectTimeExtensionLabel
            //
            this.CollectTimeExtensionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CollectTimeExtensionLabel.Location = new System.Drawing.Point(260, 133);
            this.CollectTimeExtensionLabel.Name = "CollectTimeExtensionLabel";
            this.CollectTimeExtensionLabel.Size = new System.Drawing.Size(250, 15);
            this.CollectTimeExtensionLabel.TabIndex = 16;
            this.CollectTimeExtensionLabel.Text = "XXX";
            this.CollectTimeExtensionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // dataSizeUnitLabel
            //
            this.dataSizeUnitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSizeUnitLabel.Location = new System.Drawing.Point(122, 152);
            this.dataSizeUnitLabel.Name = "dataSizeUnitLabel";
            this.dataSizeUnitLabel.Size = new System.Drawing.Size(70, 15);
            this.dataSizeUnitLabel.TabIndex = 15;
            this.dataSizeUnitLabel.Text = "XXX";
            this.dataSizeUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // dataSizeTextBox
            //
            this.dataSizeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSizeTextBox.Location = new System.Drawing.Point(17, 151);
            this.dataSizeTextBox.Name = "dataSizeTextBox";
            this.dataSizeTextBox.ReadOnly = true;
            this.dataSizeTextBox.Size = new System.Drawing.Size(100, 22);
            this.dataSizeTextBox.TabIndex = 14;
            this.dataSizeTextBox.TabStop = false;
            this.dataSizeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // dataSizeLabel
            //
            this.dataSizeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dataSizeLabel.AutoSize = true;
            this.dataSizeLabel.Location = new System.Drawing.Point(7, 133);
            this.dataSizeLabel.Name = "dataSizeLabel";
            this.dataSizeLabel.Size = new System.Drawing.Size(34, 15);
            this.dataSizeLabel.TabIndex = 13;
            this.dataSizeLabel.Text = "XXX";
            this.dataSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // descriptionTextBox
            //
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Location = new System.Drawing.Point(1, 22);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionTextBox.Size = new System.Drawing.Size(694, 102);
            this.descriptionTextBox.TabIndex = 12;
            this.descriptionTextBox.TabStop = false;
            //
            // descriptionBlockLabel
            //
            this.descriptionBlockLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionBlockLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.descriptionBlockLabel.ForeColor = System.Drawing.SystemColors.Window;
            this.descriptionBlockLabel.Location = new System.Drawing.Point(1, 1);
            this.descriptionBlockLabel.Name = "descriptionBlockLabel";
            this.descriptionBlockLabel.Size = new System.Drawing.Size(694, 20);
            this.descriptionBlockLabel.TabIndex = 11;
            this.descriptionBlockLabel.Text = "XXX";
            this.descriptionBlockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // sizeVariableNoteLabel
            //
            this.sizeVariableNoteLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.sizeVariableNoteLabel.AutoSize = true;
            this.sizeVariableNoteLabel.Location = new System.Drawing.Point(211, 625);
            this.sizeVariableNoteLabel.Name = "sizeVariableNoteLabel";
            this.sizeVariableNoteLabel.Size = new System.Drawing.Size(34, 15);
            this.sizeVariableNoteLabel.TabIndex = 24;
            this.sizeVariableNoteLabel.Text = "XXX";
            //
            // toolTip
            //
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 100;
            this.toolTip.ReshowDelay = 100;
            //
            // MainForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(901, 651);
            this.Controls.Add(this.sizeVariableNoteLabel);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.defaultButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "XXX";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bufferSizeInformationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CollectTimeExtensionInformationBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
