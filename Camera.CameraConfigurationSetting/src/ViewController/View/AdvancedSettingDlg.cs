/*
 * Edits one camera's settings in a tree-shaped C1FlexGrid backed by IModelFacade. Edits go to the
 * model through ParamChangedRequest, and cells are redrawn when the model raises DataChanged. The
 * constructor builds m_uiDataList (names, guidance, value-to-text tables) and subscribes to that
 * event; Load builds the rows, tags each value cell with a UserDataTemplate, snapshots the setting
 * and asks the model to notify, which fills the cells. m_editFlag records changes, so a user close
 * without OK can ask first and roll back to the snapshot. Type and Model share one cell whose
 * three choices the GetTypeModel overloads translate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Properties;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.ViewController.Utility;
using Camera.CameraConfigurationSetting.ViewController.ViewData;

namespace Camera.CameraConfigurationSetting.ViewController.View
{
    /// <summary>
    /// 詳細設定ダイアログ
    /// </summary>
    internal class AdvancedSettingDlg : Form
    {
        #region メッセージ関連の定数（定数の宣言は、static、constの順に記述）

        /// <summary>
        /// Tooltip timings in milliseconds, applied to m_toolTip in the constructor. The tooltip is
        /// used only to show the full text of the comment cells (see
        /// AdvancedSettingGrid_MouseEnterCell).
        /// </summary>
        private const int AutoPopDelayTime = 5000;              // 自動ポップアップタイマー
        private const int InitialDelayTime = 500;               // 表示開始までの時間
        private const int ReshowDelayTime = 100;                // 連続するツールチップの間隔

        #endregion メッセージ関連の定数（定数の宣言は、static、constの順に記述）

        #region メンバー変数

        /// <summary>
        /// Modelレイヤのインスタンス
        /// </summary>
        private readonly IModelFacade m_facade;

        /// <summary>
        /// Set to true whenever this dialog pushes a change into the model or a sub-dialog reports
        /// one. FormClosing reads it to decide whether to ask before rolling back, and
        /// okButton_Click clears it just before closing.
        /// </summary>
        private bool m_editFlag;        // 編集フラグ
        /// <summary>
        /// The camera number passed in by the caller. It appears in the title text and selects the
        /// notification target in Load; the constructor maps it to m_settingId.
        /// </summary>
        private readonly int m_cameraNo;
        /// <summary>
        /// The setting ID passed to every facade call in this dialog. It is fixed in the
        /// constructor from the camera number.
        /// </summary>
        private readonly SettingID m_settingId;
        /// <summary>
        /// One entry per parameter ID: a display name, guidance text and, for UIDataWithValues
        /// entries, a value-to-text table. InitGrid, GridCellHandller, UpdateGuidance and
        /// okButton_Click all look entries up by IDName, so an ID missing here gets no row caption,
        /// no guidance and no display name in error messages.
        /// </summary>
        private readonly List<UIData> m_uiDataList;
        /// <summary>
        /// One UserDataTemplate per grid value cell, filled by InitGrid. facade_DataChanged
        /// searches it to find the cell for each changed parameter, so it is empty, and
        /// notifications update no cells, until Load has run InitGrid.
        /// </summary>
        private readonly List<UserDataTemplate> m_userDataList;
        /// <summary>
        /// The IP address text as normalized by ParamValidateString. advancedSettingGrid_AfterEdit
        /// writes it back into the cell after a successful edit.
        /// </summary>
        private string m_ipAddr;
        /// <summary>
        /// One-shot bypass for the character filter. KeyDownEdit sets it on an allowed Ctrl+C,
        /// Ctrl+V or Ctrl+X, and the next KeyPressEdit clears it and skips its checks for that
        /// keystroke.
        /// </summary>
        private bool m_shortcutKeyFlag;
        private readonly ToolTip m_toolTip;

        #endregion

        #region デザイナー変数

        private System.ComponentModel.IContainer components;
        private Button networkCameraSearchButton;
        private Button defaultButotn;
        private Button okButton;
        private Button cancelButton;
        private GroupBox advancedSettingGroupbox;
        private Label descriptionTitleLabel;
        private TextBox descriptionBodyTextBox;
        private Button communicationTestButton;
        /// <summary>
        /// The designer fixes the row count at 21. InitGrid addresses rows by index and fills 20
        /// rows after the fixed rows, so with one fixed row every row is used and adding a
        /// parameter row also needs that count raised.
        /// </summary>
        private AdvancedSettingGrid advancedSettingGrid;
        private Button cameraAccessButton;
        /// <summary>
        /// Shows the SimpleMode parameter: checked for 1, unchecked for 0. It has no grid row;
        /// InitUIData only supplies its text and guidance.
        /// </summary>
        private CheckBox simpleModeCheckBox;

        #endregion

        #region プロパティ

        /// <summary>
        /// DefaultValueの色
        /// </summary>
        private readonly Color DefaultValueCellForeColor = Color.Blue;

        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="facade">Modelレイヤのインスタンス</param>
        /// <param name="cameraNo">カメラ番号</param>
        public AdvancedSettingDlg(IModelFacade facade, int cameraNo)
        {
            // Checked before InitializeComponent and before any other use, because every later
            // step, including the DataChanged subscription, goes through the facade.
            if (facade == null)
            {
                throw new ArgumentNullException("facade");
            }

            // Must come first: the ChgTextRender call and every handler below rely on the designer
            // controls existing.
            InitializeComponent();

            m_facade = facade;
            m_editFlag = false;
            m_cameraNo = cameraNo;

            // Camera numbers 1 to 4 select Camera1 to Camera4. Any other number falls back to
            // Camera1, while m_cameraNo keeps the number as passed.
            switch (cameraNo)
            {
                case 1:
                    m_settingId = SettingID.Camera1;
                    break;
                case 2:
                    m_settingId = SettingID.Camera2;
                    break;
                case 3:
                    m_settingId = SettingID.Camera3;
                    break;
                case 4:
                    m_settingId = SettingID.Camera4;
                    break;
                default:
                    m_settingId = SettingID.Camera1;
                    break;
            }

            m_uiDataList = new List<UIData>();
            m_userDataList = new List<UserDataTemplate>();
            m_shortcutKeyFlag = false;

            // ShowAlways is false, so the tooltip is shown only while this form is the active
            // window.
            m_toolTip = new ToolTip();
            m_toolTip.AutoPopDelay = AutoPopDelayTime;
            m_toolTip.InitialDelay = InitialDelayTime;
            m_toolTip.ReshowDelay = ReshowDelayTime;
            m_toolTip.ShowAlways = false;

            // Given the designer-created control collection, which is why it runs after
            // InitializeComponent.
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // Runs in the constructor rather than in Load because Load reads the list for the
            // checkbox text and InitGrid reads it for captions.
            InitUIData();

            // Subscribed for the dialog's whole life and removed again in FormClosing. Until Load
            // has built the grid, m_userDataList is empty, so a notification here can only change
            // the SimpleMode checkbox.
            m_facade.DataChanged += new EventHandler<DataChangedArgs>(facade_DataChanged);
        }

        #endregion

        #region 初期化処理
        /// <summary>
        /// UI表示対象のDataを作成します。
        /// </summary>
        private void InitUIData()
        {
            // Each entry pairs a parameter ID name with two resource texts, which the rest of the
            // class reads back as DisplayName and Guidance. This first entry is for SimpleMode,
            // which has no grid row; only the checkbox uses it.
            UIData uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode),
                    Resources.UI_02015062,
                    Resources.UI_02015061);

            // The list order does not matter for display: InitGrid decides the row order from its
            // own ID arrays and looks entries up by ID name.
            m_uiDataList.Add(uiData);

            // The Type table has the keys 0, 1 and 2. These are combined Type/Model values, not
            // raw Type values: the second GetTypeModel overload maps Type 1 with Model 1 to key 2.
            string typeIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type);
            Dictionary<int, string> typeDisplayValueDic = new Dictionary<int, string>();
            typeDisplayValueDic.Add(0, Resources.UI_02015010);
            typeDisplayValueDic.Add(1, Resources.UI_02015011);
            typeDisplayValueDic.Add(2, Resources.UI_02015012);
            UIDataWithValues uiDataWithValues1 = new UIDataWithValues(typeIdName, Resources.UI_02015009, Resources.UI_02015046, typeDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues1);

            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress),
                    Resources.UI_02000008,
                    Resources.UI_02015048);
            m_uiDataList.Add(uiData);

            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo),
                    Resources.UI_02000009,
                    Resources.UI_02015051);
            m_uiDataList.Add(uiData);

            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment),
                    Resources.UI_02000010,
                    Resources.UI_02015047);
            m_uiDataList.Add(uiData);

            // Resolution keys 0 to 4. GridCellHandller builds this cell's DataMap with
            // CreateDataForResolution from these texts and the parameter's SelectableTable, so
            // only part of the table may be offered.
            string resolutionIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution);
            Dictionary<int, string> resolutionDisplayValueDic = new Dictionary<int, string>();
            resolutionDisplayValueDic.Add(0, Resources.UI_02000021);
            resolutionDisplayValueDic.Add(1, Resources.UI_02000022);
            resolutionDisplayValueDic.Add(2, Resources.UI_02000023);
            resolutionDisplayValueDic.Add(3, Resources.UI_02000024);
            resolutionDisplayValueDic.Add(4, Resources.UI_02000038);
            UIDataWithValues uiDataWithValues2 = new UIDataWithValues(resolutionIdName, Resources.UI_02015013, Resources.UI_02015053, resolutionDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues2);

            // For frame rate the keys are the stored parameter values themselves (10 up to 200),
            // not list positions. A cell holding 60 therefore shows the text stored under key 60.
            string frameRateIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate);
            Dictionary<int, string> frameRateDisplayValueDic = new Dictionary<int, string>();
            frameRateDisplayValueDic.Add(10, Resources.UI_02000011);
            frameRateDisplayValueDic.Add(15, Resources.UI_02000012);
            frameRateDisplayValueDic.Add(25, Resources.UI_02000013);
            frameRateDisplayValueDic.Add(30, Resources.UI_02000014);
            frameRateDisplayValueDic.Add(50, Resources.UI_02000015);
            frameRateDisplayValueDic.Add(60, Resources.UI_02000016);
            frameRateDisplayValueDic.Add(100, Resources.UI_02000017);
            frameRateDisplayValueDic.Add(120, Resources.UI_02000018);
            frameRateDisplayValueDic.Add(180, Resources.UI_02000019);
            frameRateDisplayValueDic.Add(200, Resources.UI_02000020);
            UIDataWithValues uiDataWithValues3 = new UIDataWithValues(frameRateIdName, Resources.UI_02015014, Resources.UI_02015054, frameRateDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues3);

            // Codec keys 0 and 1. When the codec is 1, BlankCellProc blanks the MaxBitRate cell,
            // and a change of this cell always goes through a confirmation in ProcOnCodecChange or
            // in KeyUp.
            string codecIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec);
            Dictionary<int, string> codecDisplayValueDic = new Dictionary<int, string>();
            codecDisplayValueDic.Add(0, Resources.UI_02015016);
            codecDisplayValueDic.Add(1, Resources.UI_02015017);
            UIDataWithValues uiDataWithValues4 = new UIDataWithValues(codecIdName, Resources.UI_02015015, Resources.UI_02015052, codecDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues4);

            // Rotation keys are the angle values 0, 90, 180 and 270, so the stored value is the
            // angle itself.
            string rotationAngleIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle);
            Dictionary<int, string> rotationAngleDisplayValueDic = new Dictionary<int, string>();
            rotationAngleDisplayValueDic.Add(0, Resources.UI_02015019);
            rotationAngleDisplayValueDic.Add(90, Resources.UI_02015020);
            rotationAngleDisplayValueDic.Add(180, Resources.UI_02015021);
            rotationAngleDisplayValueDic.Add(270, Resources.UI_02015022);
            UIDataWithValues uiDataWithValues5 = new UIDataWithValues(rotationAngleIdName, Resources.UI_02015018, Resources.UI_02015055, rotationAngleDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues5);

            // UserID and Password below are plain string entries; their input rules live in
            // ParamValidateString, KeyPressEdit, KeyDownEdit and ChangeEdit.
            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID),
                    Resources.UI_02015023,
                    Resources.UI_02015049);
            m_uiDataList.Add(uiData);

            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password),
                    Resources.UI_02015024,
                    Resources.UI_02015050);
            m_uiDataList.Add(uiData);

            // Only one choice, key 0, is defined for the delivery method.
            string deliveryMethodIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.DeliveryMethod);
            Dictionary<int, string> deliveryMethodDisplayValueDic = new Dictionary<int, string>();
            deliveryMethodDisplayValueDic.Add(0, Resources.UI_02015027);
            UIDataWithValues uiDataWithValues6 = new UIDataWithValues(deliveryMethodIdName, Resources.UI_02015026, Resources.UI_02015056, deliveryMethodDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues6);

            // Quality keys 0 to 2. defaultButotn_Click refills this same table with the same three
            // entries after restoring defaults.
            string qualityIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality);
            Dictionary<int, string> qualityDisplayValueDic = new Dictionary<int, string>();
            qualityDisplayValueDic.Add(0, Resources.UI_02015032);
            qualityDisplayValueDic.Add(1, Resources.UI_02015033);
            qualityDisplayValueDic.Add(2, Resources.UI_02015034);
            UIDataWithValues uiDataWithValues7 = new UIDataWithValues(qualityIdName, Resources.UI_02015031, Resources.UI_02015057, qualityDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues7);

            // MaxBitRateEnable is a two-value choice, 0 or 1. MaxBitRate itself is the free
            // numeric entry that follows.
            string maxBitRateEnableIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable);
            Dictionary<int, string> maxBitRateEnableDisplayValueDic = new Dictionary<int, string>();
            maxBitRateEnableDisplayValueDic.Add(0, Resources.UI_02015039);
            maxBitRateEnableDisplayValueDic.Add(1, Resources.UI_02015040);
            UIDataWithValues uiDataWithValues8 = new UIDataWithValues(maxBitRateEnableIdName, Resources.UI_02015038, Resources.UI_02015058, maxBitRateEnableDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues8);

            // MaxBitRate has no value table; its cell is typed as string in InitGrid and accepts
            // digits only in KeyPressEdit.
            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate),
                    Resources.UI_02015041,
                    Resources.UI_02015059);
            m_uiDataList.Add(uiData);

            string ptzModeIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode);
            Dictionary<int, string> ptzModeDisplayValueDic = new Dictionary<int, string>();
            ptzModeDisplayValueDic.Add(0, Resources.UI_02015043);
            ptzModeDisplayValueDic.Add(1, Resources.UI_02015044);
            ptzModeDisplayValueDic.Add(2, Resources.UI_02015045);
            UIDataWithValues uiDataWithValues9 = new UIDataWithValues(ptzModeIdName, Resources.UI_02015042, Resources.UI_02015060, ptzModeDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues9);

            // Event notification keys 0 and 1. CreateComTestArgs offers only key 1 to the
            // communication test, and only for Type 0.
            string eventNoticeIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
            Dictionary<int, string> eventNoticeDisplayValueDic = new Dictionary<int, string>();
            eventNoticeDisplayValueDic.Add(0, Resources.UI_02015065);
            eventNoticeDisplayValueDic.Add(1, Resources.UI_02015068);
            UIDataWithValues uiDataWithValues10 = new UIDataWithValues(eventNoticeIdName, Resources.UI_02015067, Resources.UI_02015072, eventNoticeDisplayValueDic);
            m_uiDataList.Add(uiDataWithValues10);

            // EventComment follows the same 32-character and BMP checks as Comment in
            // ParamValidateString.
            uiData = new UIData(
                    IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment),
                    Resources.UI_02015070,
                    Resources.UI_02015073);
            m_uiDataList.Add(uiData);
        }
        #endregion


        #region 画面UI処理
        /// <summary>
        /// UI初期化処理
        /// </summary>
        private void InitGrid()
        {
            #region グリッドを初期化する

            // Rows are written by index, starting at the first non-fixed row and in a fixed order.
            // Each value cell gets its own named CellStyle plus a UserDataTemplate in UserData,
            // which every grid handler reads to find the parameter behind a cell. Category rows
            // instead carry a plain string in UserData, which GridEnterEventProc shows as their
            // description.
            C1FlexGrid grid = advancedSettingGrid;

            // Running row index, advanced after each category row and after each block of
            // parameter rows.
            int rowCount = grid.Rows.Fixed;

            // 列の設定
            grid.Cols.Count = Enum.GetNames(typeof(AdvancedSettingGrid_Column)).Length;

            // スクロールバーを表示
            grid.ScrollBars = ScrollBars.Both;

            // 最後の列を残りの幅まで広げる
            grid.ExtendLastCol = true;

            // Column 0 holds the tree with the item captions; column 1 holds the editable values.
            grid.Cols[(int)AdvancedSettingGrid_Column.Items].Caption = Resources.UI_02015006;
            grid.Cols[(int)AdvancedSettingGrid_Column.Values].Caption = Resources.UI_02015007;

            // ヘッダ文字列は中央寄せ
            grid.Cols[(int)AdvancedSettingGrid_Column.Items].TextAlignFixed = TextAlignEnum.CenterCenter;
            grid.Cols[(int)AdvancedSettingGrid_Column.Values].TextAlignFixed = TextAlignEnum.CenterCenter;

            // ツリーを表示する列番号
            grid.Tree.Column = (int)AdvancedSettingGrid_Column.Items;

            // ツリースタイルを、SingleLineにする
            grid.Tree.Style = TreeStyleFlags.SimpleLeaf
                                    | TreeStyleFlags.Lines
                                    | TreeStyleFlags.Symbols;

            // The Items column has a fixed width, set once at the end by auto-sizing plus a
            // margin.
            grid.Cols[(int)AdvancedSettingGrid_Column.Items].AllowResizing = false;

            // First category row. It has no UserDataTemplate, so the value handlers ignore it; its
            // bold style and background are set on both the scrollable and the fixed part of the
            // row.
            grid.Rows[rowCount].Caption = Resources.UI_02015008;
            grid.Rows[rowCount].IsNode = true;
            grid.Rows[rowCount].Node.Level = (int)AdvancedSettingGrid_NodeLevel.Category;
            CellStyle cellStyle = grid.Rows[rowCount].StyleNew;
            CellStyle fixedStyle = grid.Rows[rowCount].StyleFixedNew;

            // 背景色変変更
            cellStyle.BackColor = GridTemplate.ItemBackColor;
            fixedStyle.BackColor = GridTemplate.ItemBackColor;

            // フォント変更
            cellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            fixedStyle.Font = new Font(grid.Font, FontStyle.Bold);

            // Column 1 is the Values column. The string stored here is the text GridEnterEventProc
            // puts into the description box when this row is selected.
            CellRange category1CellRange = grid.GetCellRange(rowCount, 1);
            category1CellRange.UserData = Resources.UI_02015074;
            rowCount++;

            // Rows appear in this order under the first category. Changing the order here changes
            // only the layout, because every handler looks cells up by ID name.
            string[] idNameList = { IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID),
                                    IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password)};

            // Rows are addressed as rowCount + i, so when an ID has no UIData entry the `continue`
            // leaves that row empty instead of shifting the following parameters up.
            for (int i = 0; i < idNameList.Length; i++)
            {
                string idName = idNameList[i];
                var uidata = m_uiDataList.FirstOrDefault(d => d.IDName == idName);
                if (uidata == null)
                {
                    continue;
                }
                grid.Rows[rowCount + i].Caption = uidata.DisplayName;
                grid.Rows[rowCount + i].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                grid.Rows[rowCount + i].IsNode = true;
                grid.Rows[rowCount + i].Node.Level = (int)AdvancedSettingGrid_NodeLevel.ChildOrCategory;
                // Each parameter gets its own named style, so later changes to one cell's DataMap,
                // Editor or ForeColor through targetCell.Style do not leak into other cells.
                CellStyle style = grid.Styles.Add(idName);
                Type dataType = this.GetParamDataType(idName);
                // Format "0" shows numbers as whole integers with no separators.
                style.Format = "0";
                // The TCP port is stored as an int in the model but typed as string in the grid.
                // That lets BlankCellProc put an empty string in the cell for 0 and lets AfterEdit
                // write the value back as text.
                if (idName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo))
                {
                    style.DataType = typeof(string);
                }
                else
                {
                    style.DataType = dataType;
                }
                style.TextAlign = TextAlignEnum.LeftCenter;
                style.Trimming = StringTrimming.EllipsisCharacter;

                // The IP address editor is set here and recreated on every edit by
                // advancedSettingGrid_StartEdit.
                if (idName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
                {
                    style.Editor = new IPAddressControl(1u, BaseNumber.Decimal);
                }

                grid.SetCellStyle(rowCount + i, (int)AdvancedSettingGrid_Column.Values, style);

                CellRange paramCellRange = grid.GetCellRange(rowCount + i, (int)AdvancedSettingGrid_Column.Values);
                // The Type cell gets the camera-type template, which also carries the Model ID
                // name, because this one cell shows the combined Type/Model value.
                if (idName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
                {
                    string modelIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model);
                    UserDataTemplateForCameraType userDataTypeCameraType = new UserDataTemplateForCameraType(idName, modelIdName, dataType, paramCellRange);
                    paramCellRange.UserData = userDataTypeCameraType;
                    m_userDataList.Add(userDataTypeCameraType);
                }
                else
                {
                    UserDataTemplate userDataTypeCameraType = new UserDataTemplate(idName, dataType, paramCellRange);
                    paramCellRange.UserData = userDataTypeCameraType;
                    m_userDataList.Add(userDataTypeCameraType);
                }
            }
            // Advances past every slot in the block, including slots left empty by skipped IDs.
            rowCount += idNameList.Length;

            // Second category row, built like the first.
            grid.Rows[rowCount].Caption = Resources.UI_02015025;
            grid.Rows[rowCount].IsNode = true;
            grid.Rows[rowCount].Node.Level = (int)AdvancedSettingGrid_NodeLevel.Category;
            cellStyle = grid.Rows[rowCount].StyleNew;
            fixedStyle = grid.Rows[rowCount].StyleFixedNew;

            // 背景色変変更
            cellStyle.BackColor = GridTemplate.ItemBackColor;
            fixedStyle.BackColor = GridTemplate.ItemBackColor;

            // フォント変更
            cellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            fixedStyle.Font = new Font(grid.Font, FontStyle.Bold);

            CellRange category2CellRange = grid.GetCellRange(rowCount, 1);
            category2CellRange.UserData = Resources.UI_02015075;
            rowCount++;

            // A sub-category row at level ChildOrCategory. The four advanced items below it are
            // placed one level deeper, at Child.
            grid.Rows[rowCount].Caption = Resources.UI_02015078;
            grid.Rows[rowCount].IsNode = true;
            grid.Rows[rowCount].Node.Level = (int)AdvancedSettingGrid_NodeLevel.ChildOrCategory;
            cellStyle = grid.Rows[rowCount].StyleNew;
            fixedStyle = grid.Rows[rowCount].StyleFixedNew;

            // 背景色変変更
            cellStyle.BackColor = GridTemplate.ItemBackColor;
            fixedStyle.BackColor = GridTemplate.ItemBackColor;

            // フォント変更
            cellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            fixedStyle.Font = new Font(grid.Font, FontStyle.Bold);

            CellRange category3CellRange = grid.GetCellRange(rowCount, 1);
            category3CellRange.UserData = Resources.UI_02015076;
            rowCount++;

            // These four IDs are the same ones BlankCellProc blanks when Type is 0 and SimpleMode
            // is 1.
            idNameList = new string[]{ IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle),
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality),
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable),
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate)};

            for (int i = 0; i < idNameList.Length; i++)
            {
                string idName = idNameList[i];
                var uidata = m_uiDataList.FirstOrDefault(d => d.IDName == idName);
                if ( uidata == null)
                {
                    continue;
                }
                grid.Rows[rowCount + i].Caption = uidata.DisplayName;
                grid.Rows[rowCount + i].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                grid.Rows[rowCount + i].IsNode = true;
                // Level Child puts these rows under the sub-category row above.
                grid.Rows[rowCount + i].Node.Level = (int)AdvancedSettingGrid_NodeLevel.Child;
                CellStyle style = grid.Styles.Add(idName);
                Type dataType = this.GetParamDataType(idName);
                style.Format = "0";
                // MaxBitRate is typed as string in the grid for the same reason as the TCP port:
                // it can show as blank, and AfterEdit writes it back as text.
                if (idName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate))
                {
                    style.DataType = typeof(string);
                }
                else
                {
                    style.DataType = dataType;
                }
                style.TextAlign = TextAlignEnum.LeftCenter;
                style.Trimming = StringTrimming.EllipsisCharacter;

                grid.SetCellStyle(rowCount + i, (int)AdvancedSettingGrid_Column.Values, style);

                CellRange paramCellRange = grid.GetCellRange(rowCount + i, (int)AdvancedSettingGrid_Column.Values);
                UserDataTemplate userDataTypeCameraType = new UserDataTemplate(idName, dataType, paramCellRange);
                paramCellRange.UserData = userDataTypeCameraType;
                m_userDataList.Add(userDataTypeCameraType);
            }
            rowCount += idNameList.Length;

            {
                string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode);
                var uidata = m_uiDataList.FirstOrDefault(d => d.IDName == idName);

                if (uidata != null)
                {
                    grid.Rows[rowCount].Caption = uidata.DisplayName;
                    grid.Rows[rowCount].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                    grid.Rows[rowCount].IsNode = true;
                    grid.Rows[rowCount].Node.Level = (int)AdvancedSettingGrid_NodeLevel.ChildOrCategory;
                    CellStyle style = grid.Styles.Add(idName);
                    Type dataType = this.GetParamDataType(idName);
                    style.Format = "0";
                    style.DataType = dataType;
                    style.TextAlign = TextAlignEnum.LeftCenter;
                    style.Trimming = StringTrimming.EllipsisCharacter;

                    grid.SetCellStyle(rowCount, (int)AdvancedSettingGrid_Column.Values, style);

                    CellRange paramCellRange = grid.GetCellRange(rowCount, (int)AdvancedSettingGrid_Column.Values);
                    UserDataTemplate userDataTypeCameraType = new UserDataTemplate(idName, dataType, paramCellRange);
                    paramCellRange.UserData = userDataTypeCameraType;
                    m_userDataList.Add(userDataTypeCameraType);
                }
            }
            // The row is consumed even when the PTZ UIData entry is missing, keeping the event
            // rows at fixed positions.
            rowCount++;

            // Event category row, at level ChildOrCategory like the sub-category.
            grid.Rows[rowCount].Caption = Resources.UI_02015063;
            grid.Rows[rowCount].IsNode = true;
            grid.Rows[rowCount].Node.Level = (int)AdvancedSettingGrid_NodeLevel.ChildOrCategory;
            cellStyle = grid.Rows[rowCount].StyleNew;
            fixedStyle = grid.Rows[rowCount].StyleFixedNew;

            // 背景色変変更
            cellStyle.BackColor = GridTemplate.ItemBackColor;
            fixedStyle.BackColor = GridTemplate.ItemBackColor;

            // フォント変更
            cellStyle.Font = new Font(grid.Font, FontStyle.Bold);
            fixedStyle.Font = new Font(grid.Font, FontStyle.Bold);

            CellRange category4CellRange = grid.GetCellRange(rowCount, 1);
            category4CellRange.UserData = Resources.UI_02015077;
            rowCount++;

            // Event rows sit at level Child, under the event category row.
            idNameList = new string[]{ IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification),
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment)};
            for (int i = 0; i < idNameList.Length; i++)
            {
                string idName = idNameList[i];
                var uidata = m_uiDataList.FirstOrDefault(d => d.IDName == idName);
                if (uidata == null)
                {
                    continue;
                }
                grid.Rows[rowCount + i].Caption = uidata.DisplayName;
                grid.Rows[rowCount + i].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
                grid.Rows[rowCount + i].IsNode = true;
                grid.Rows[rowCount + i].Node.Level = (int)AdvancedSettingGrid_NodeLevel.Child;
                CellStyle style = grid.Styles.Add(idName);
                Type dataType = this.GetParamDataType(idName);
                style.Format = "0";
                style.DataType = dataType;
                style.TextAlign = TextAlignEnum.LeftCenter;
                style.Trimming = StringTrimming.EllipsisCharacter;
                grid.SetCellStyle(rowCount + i, (int)AdvancedSettingGrid_Column.Values, style);

                CellRange paramCellRange = grid.GetCellRange(rowCount + i, (int)AdvancedSettingGrid_Column.Values);
                UserDataTemplate userDataTypeCameraType = new UserDataTemplate(idName, dataType, paramCellRange);
                paramCellRange.UserData = userDataTypeCameraType;
                m_userDataList.Add(userDataTypeCameraType);
            }

            // The Items column is widened by 45 pixels after auto-sizing. Because ExtendLastCol is
            // set, the Values column takes whatever width remains.
            ViewUtil.AutoResizeColsForSingleLineHeader(grid);
            grid.Cols[(int)AdvancedSettingGrid_Column.Items].Width += 45;

            #endregion

            // オーナードローで描画する
            grid.DrawMode = DrawModeEnum.OwnerDraw;
        }
        #endregion

        #region GridCellハンドラー
        /// <summary>
        /// GridCellのデータ反映とCellStyleを設定。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="targetCell">設定対象のGridCell</param>
        /// <param name="targetParam">設定する値</param>
        private void GridCellHandller<T>(CellRange targetCell, ParamBase<T> targetParam)
        {
            // Called from facade_DataChanged for each changed parameter that has a cell. It writes
            // the value first, then editability, blanking, error state and colour, and rebuilds
            // the choice list last. BlankCellProc must follow the value write so that its empty
            // strings win. Cells without a UserDataTemplate are left alone.
            UserDataTemplate userData = targetCell.UserData as UserDataTemplate;
            if (userData == null)
            {
                return;
            }
            // The Type cell shows the combined value, not the raw Type. For example, Type 1 with
            // Model 1 is written as 2.
            if (targetParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
            {
                // The cast goes through object because T is generic; for the Type parameter T is
                // int, so the cast succeeds.
                ParamBase<int> typeParam = (object)targetParam as ParamBase<int>;
                ParamBase<int> modelParam = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model));

                int target;
                GetTypeModel(typeParam.CurrentValue, modelParam.CurrentValue, out target);
                targetCell.Data = target;
            }
            else
            {
                targetCell.Data = targetParam.CurrentValue;
            }

            // 編集可否を設定する
            GridTemplate.ChangeCanEdit(targetCell, targetParam.Enabled);


            // 空白処理
            ParamBase<int> param = (object)targetParam as ParamBase<int>;
            // For string parameters the cast gives null and BlankCellProc returns at once, so only
            // int cells can be blanked here.
            BlankCellProc(param, targetCell);

            // エラー状態あり
            GridTemplate.ChangeIsError(targetCell, targetParam.IsError);

            // デフォルト値かどうか
            T currentValue = targetParam.CurrentValue;
            // Blue marks a value equal to its default only while the cell is editable; disabled
            // cells keep the normal colour even at their default.
            if (currentValue.Equals(targetParam.DefaultValue) && targetParam.Enabled)
            {
                // デフォルト値かつ編集可能の場合
                targetCell.Style.ForeColor = DefaultValueCellForeColor;
            }
            else
            {
                // 上記以外
                targetCell.Style.ForeColor = GridTemplate.NormalForeColor;
            }

            // Only entries created as UIDataWithValues have a value table; plain text and number
            // cells stop here and keep their current editor.
            UIDataWithValues uidata = m_uiDataList.FirstOrDefault(p => p.IDName == targetParam.IDName)
                                        as UIDataWithValues;
            if (uidata == null)
            {
                return;
            }

            // The DataMap is rebuilt only for SelectableRangeParam parameters, so the choices
            // follow the model's current selectable table on every notification.
            if ((object)targetParam is SelectableRangeParam)
            {
                SelectableRangeParam selectableParam = (object)targetParam as SelectableRangeParam;

                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
                {
                    // Type offers the fixed combined keys {0, 1, 2} instead of the parameter's
                    // selectable table, matching what the second GetTypeModel overload produces.
                    HashSet<int> targetValues = new HashSet<int>() { 0, 1, 2 };

                    SortedList<int, string> dataMap = ViewUtil.CreateDataMap(uidata.DisplayValues, targetValues);
                    targetCell.Style.DataMap = dataMap;
                }
                else if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution))
                {
                    // Resolution uses its own builder, which returns a Dictionary rather than the
                    // SortedList used for the other choice cells.
                    Dictionary<int, string> dataMap = ViewUtil.CreateDataForResolution(uidata.DisplayValues, selectableParam.SelectableTable);
                    targetCell.Style.DataMap = dataMap;
                }
                else
                {
                    // Other choice cells show only the keys that are both in the UIData table and
                    // in the model's SelectableTable. For example, frame rates missing from the
                    // table are not offered.
                    SortedList<int, string> dataMap = ViewUtil.CreateDataMap(uidata.DisplayValues, selectableParam.SelectableTable);
                    targetCell.Style.DataMap = dataMap;
                }
                return;
            }
        }

        /// <summary>
        /// Replaces the shown value with an empty string in three cases. MaxBitRate and the TCP
        /// port at 0 are blanked. MaxBitRate is blanked whenever the codec is 1. The four advanced
        /// items are blanked while Type is 0 and SimpleMode is 1. Only the displayed cell data
        /// changes; the model keeps its values.
        /// </summary>
        private void BlankCellProc(ParamBase<int> targetParam, CellRange targetCell)
        {
            if (targetParam == null)
            {
                return;
            }

            string[] defaultBlankCellIdName = { IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate),
                                                IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo)};

            // Zero in these two numeric fields is shown as an empty cell rather than as "0".
            if (defaultBlankCellIdName.Contains(targetParam.IDName))
            {
                if(targetParam.CurrentValue.Equals(0))
                {
                    targetCell.Data = string.Empty;
                }
            }

            string maxBitRateIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate);
            string codecIdName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec);
            // The codec is read fresh from the model on each call, so the MaxBitRate cell follows
            // it only when MaxBitRate itself is notified.
            int codecValue = m_facade.GetParam<int>(m_settingId, codecIdName).CurrentValue;

            if (targetParam.IDName == maxBitRateIdName && codecValue == 1)
            {
                targetCell.Data = string.Empty;
            }

            string[] noAccessCaseIdName = { IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle),
                                            IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality),
                                            IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable),
                                            IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate)};
            ParamBase<int> typeParam = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            ParamBase<int> simpleModeParam = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode));
            // Uses SetData with coercion off, so the empty string is stored even in cells whose
            // style type is int.
            if (noAccessCaseIdName.Contains(targetParam.IDName) && typeParam.CurrentValue == 0 && simpleModeParam.CurrentValue == 1)
            {
                advancedSettingGrid.SetData(targetCell, string.Empty, false);
            }
        }

        /// <summary>
        /// IdName別のデータ型
        /// </summary>
        /// <param name="idName"></param>
        /// <returns></returns>
        private Type GetParamDataType(string idName)
        {
            // The type returned here becomes both the cell style's data type and
            // UserDataTemplate.DataType, which advancedSettingGrid_ValidateEdit uses to choose the
            // int or string path. Any ID in neither list is treated as int.
            List<string> intTypeIdNameList = new List<string>();
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.RotationAngle));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.DeliveryMethod));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRateEnable));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.PTZMode));
            intTypeIdNameList.Add(IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification));

            List<string> stringTypeIdNameList = new List<string> { IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress),
                                                                   IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment),
                                                                   IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID),
                                                                   IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password),
                                                                   IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment)};

            if (intTypeIdNameList.Contains(idName))
            {
                return typeof(int);
            }
            else if (stringTypeIdNameList.Contains(idName))
            {
                return typeof(string);
            }
            else
            {
                return typeof(int);
            }
        }

        /// <summary>
        /// Splits a combined cell value into Type and Model: 0 gives (0, 0), 1 gives (1, 0) and 2
        /// gives (1, 1). Any other value yields (0, 0) and returns false.
        /// </summary>
        private bool GetTypeModel(int target, out int type, out int model)
        {
            switch (target)
            {
                case 0:
                    type = 0;
                    model = 0;
                    break;
                case 1:
                    type = 1;
                    model = 0;
                    break;
                case 2:
                    type = 1;
                    model = 1;
                    break;
                default:
                    type = 0;
                    model = 0;
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Inverse of the overload above: (0, 0) gives 0, (1, 0) gives 1 and (1, 1) gives 2. Other
        /// pairs, such as Type 0 with Model 1, yield 0 and return false.
        /// </summary>
        private bool GetTypeModel(int type, int model, out int target)
        {
            if (type == 0 && model == 0)
            {
                target = 0;
            }
            else if (type == 1 && model == 0)
            {
                target = 1;
            }
            else if (type == 1 && model == 1)
            {
                target = 2;
            }
            else
            {
                target = 0;
                return false;
            }

            return true;
        }


        /// <summary>
        /// ValidateEditから呼ばれるメソッド
        /// </summary>
        /// <param name="cellRange"></param>
        /// <param name="userData"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private ErrorID ParamValidateInt(CellRange cellRange, UserDataTemplate userData, ParamBase<int> param, out string errMsg)
        {
            // Turns the editor text into an int, asks the model to accept it, and reports
            // OutOfRangeError with a message on any failure. It sets m_editFlag only when the
            // model's value actually differs afterwards.
            errMsg = string.Empty;
            IDictionary dataMap = cellRange.Style.DataMap;
            Control editor = advancedSettingGrid.Editor;
            int currentValue = param.CurrentValue;

            int inputValue;
            // Choice cells are matched by display text against the DataMap. Text that matches no
            // entry leaves inputValue at the current value, so the request just resends it.
            if (dataMap != null)
            {
                inputValue = currentValue;
                foreach (DictionaryEntry item in dataMap)
                {
                    if ((string)item.Value == editor.Text)
                    {
                        inputValue = (int)item.Key;
                        break;
                    }
                }
            }
            else
            {
                // 入力可能な文字を制限する。
                if ((string.IsNullOrEmpty(editor.Text) == false) && (!Regex.IsMatch(editor.Text, @"^[0-9]+$")))
                {
                    errMsg = Resources.MI_02000006;
                    return ErrorID.OutOfRangeError;
                }

                // A long digit string such as "99999999999" passes the regex but overflows int, so
                // TryParse fails and the range message is shown.
                if (!int.TryParse(editor.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out inputValue))
                {
                    errMsg = GetIntParamErrorMessage(param);
                    return ErrorID.OutOfRangeError;
                }
            }

            // The model does the range check. A rejected value produces the range text built by
            // GetIntParamErrorMessage.
            ErrorID inputError = m_facade.ParamChangedRequest(m_settingId, userData.IDName, inputValue);

            // 設定保存失敗
            if (inputError != ErrorID.NoError)
            {
                errMsg = GetIntParamErrorMessage(param);
                return ErrorID.OutOfRangeError;
            }

            // Compared against the model's stored value after the request, not against the typed
            // input, so m_editFlag is set only by a real change.
            int changedValue = m_facade.GetParam<int>(m_settingId, userData.IDName).CurrentValue;

            // 変更有りの場合
            if (currentValue != changedValue)
            {
                m_editFlag = true;
            }

            return ErrorID.NoError;
        }

        /// <summary>
        /// ValidateEditから文字列を入力するセルで呼ばれるメソッド
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private ErrorID ParamValidateString(UserDataTemplate userData, ParamBase<string> param, out string errMsg)
        {
            // Validates a string cell and, if it passes, sends it to the model. The IP address
            // gets a format check, Comment and EventComment a BMP and 32-character check, and
            // UserID and Password a login-character and 32-character check. Empty UserID or
            // Password passes the character check.
            Control editor = advancedSettingGrid.Editor;
            errMsg = string.Empty;
            string currentValue = param.CurrentValue;

            string inputValue;

            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
            {
                // After parsing, each octet is -1 when it is empty. All four empty is accepted as
                // a cleared address; a mix of filled and empty octets is rejected with the range
                // message.
                IPAddress ip = IPAddress.Parse(editor.Text, BaseNumber.Decimal);
                inputValue = ip.ToString();

                if (ip.Octet1 != -1 ||
                    ip.Octet2 != -1 ||
                    ip.Octet3 != -1 ||
                    ip.Octet4 != -1)
                {
                    if (ip.Octet1 == -1 ||
                        ip.Octet2 == -1 ||
                        ip.Octet3 == -1 ||
                        ip.Octet4 == -1)
                    {
                        errMsg = string.Format(CultureInfo.InvariantCulture, Resources.MI_02000001,
                        RangeCheckUtility.DefaultMinIpAddress, RangeCheckUtility.DefaultMaxIpAddress);
                        return ErrorID.OutOfRangeError;
                    }
                }
                // Saved before the model request so that AfterEdit can write the normalized form
                // back into the cell.
                m_ipAddr = ip.ToString();
            }
            else
            {
                inputValue = editor.Text;

                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment) ||
                    userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment))
                {
                    if (ViewUtil.CheckBMPInput(inputValue, inputValue.Length))
                    {
                        errMsg = Resources.MI_02000006;
                        return ErrorID.OutOfRangeError;
                    }
                    // The same 32-character limit is also enforced while typing, by MaxLength in
                    // SetupEditor and by truncation in ChangeEdit.
                    if (inputValue.Length > 32)
                    {
                        errMsg = Resources.MI_02015000;
                        return ErrorID.OutOfRangeError;
                    }
                }

                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID))
                {
                    if (ViewUtil.CheckLoginRelatedInput(inputValue, true, inputValue.Length) == false
                        && string.IsNullOrEmpty(inputValue) == false)
                    {
                        errMsg = Resources.MI_02000006;
                        return ErrorID.OutOfRangeError;
                    }

                    if (inputValue.Length > 32)
                    {
                        errMsg = Resources.MI_02015000;
                        return ErrorID.OutOfRangeError;
                    }
                }

                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password))
                {
                    if (ViewUtil.CheckLoginRelatedInput(inputValue, true, inputValue.Length) == false
                        && string.IsNullOrEmpty(inputValue) == false)
                    {
                        errMsg = Resources.MI_02000006;
                        return ErrorID.OutOfRangeError;
                    }

                    if (inputValue.Length > 32)
                    {
                        errMsg = Resources.MI_02015000;
                        return ErrorID.OutOfRangeError;
                    }
                }
            }

            // Every string passing the checks above still has to be accepted by the model. A
            // rejected IP address gets the address range message; every other string gets the
            // generic message.
            ErrorID inputError = m_facade.ParamChangedRequest(m_settingId, userData.IDName, inputValue);

            // 設定保存失敗
            if (inputError != ErrorID.NoError)
            {
                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
                {
                    errMsg = string.Format(CultureInfo.InvariantCulture, Resources.MI_02000001,
                        RangeCheckUtility.DefaultMinIpAddress, RangeCheckUtility.DefaultMaxIpAddress);
                }
                else
                {
                    errMsg = Resources.MI_02015000;
                }
                return ErrorID.OutOfRangeError;
            }

            string changedValue = m_facade.GetParam<string>(m_settingId, userData.IDName).CurrentValue;

            // 変更有りの場合
            if (currentValue.Equals(changedValue, StringComparison.Ordinal) == false)
            {
                m_editFlag = true;
            }

            return ErrorID.NoError;
        }

        /// <summary>
        /// グリッドのエンターイベントの処理
        /// </summary>
        /// <param name="grid">グリッド</param>
        /// <param name="userData">ユーザデータ</param>
        private void GridEnterEventProc(C1FlexGrid grid, UserDataTemplate userData)
        {
            // Clears the highlight set on a previous row and on the checkbox, then fills the
            // description box, then marks the current row header bold italic. The order keeps only
            // one item highlighted at a time.
            AdvancedSettingGrid.InitSelectStyle(grid);
            simpleModeCheckBox.Font = new Font(simpleModeCheckBox.Font, FontStyle.Regular);

            if (userData != null)
            {
                UpdateGuidance(userData.IDName);
            }
            else
            {
                // 説明文だけ膨大なIODataのため、UserDataにパラメータを突っ込まず、説明文を動的に読み込む
                string displayString = grid.GetCellRange(grid.Row, grid.Col).UserData as string;
                if (displayString != null)
                {
                    descriptionBodyTextBox.Text = displayString;
                }
                else
                {
                    descriptionBodyTextBox.Text = "";
                }
            }
            grid.Rows[grid.Row].StyleFixedNew.Font = new Font(grid.Font, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// An ID with no UIData entry leaves the description box as it was.
        /// </summary>
        private void UpdateGuidance(string idName)
        {
            string guidance = string.Empty;
            // 説明テキスト
            if (!m_uiDataList.Any(p => p.IDName == idName))
            {
                return;
            }
            guidance = m_uiDataList.First(p => p.IDName == idName).Guidance;
            descriptionBodyTextBox.Text = guidance;
        }

        /// <summary>
        /// Builds, for each of three parameter IDs, the values and texts the communication test
        /// dialog may offer, based on the current Type and Model. Type 0 gets all five resolutions,
        /// nine frame rates up to 180, and event-notification key 1. Other types get resolutions 1
        /// and 4, frame rates from {10, 30, 60, 120} plus 200 for Model 0, and an empty
        /// event-notification table.
        /// </summary>
        private Dictionary<string, Dictionary<int, string>> CreateComTestArgs()
        {
            Dictionary<string, Dictionary<int, string>> comTestArgs =
                new Dictionary<string, Dictionary<int, string>>();

            string idName;
            ParamBase<int> cameraType = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            ParamBase<int> cameraModel = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model));

            // 画質
            idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Resolution);
            Dictionary<int, string> resolutionTargetTable = new Dictionary<int, string>();
            if (cameraType.CurrentValue == 0)
            {
                resolutionTargetTable.Add(0, Resources.UI_02000021);
                resolutionTargetTable.Add(1, Resources.UI_02000022);
                resolutionTargetTable.Add(2, Resources.UI_02000023);
                resolutionTargetTable.Add(3, Resources.UI_02000024);
                resolutionTargetTable.Add(4, Resources.UI_02000038);
            }
            else
            {
                resolutionTargetTable.Add(1, Resources.UI_02000022);
                resolutionTargetTable.Add(4, Resources.UI_02000038);
            }
            comTestArgs.Add(idName, resolutionTargetTable);

            // フレームレート
            idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.FrameRate);
            Dictionary<int, string> frameRateTargetTable = new Dictionary<int, string>();
            if (cameraType.CurrentValue == 0)
            {
                frameRateTargetTable.Add(10, Resources.UI_02000011);
                frameRateTargetTable.Add(15, Resources.UI_02000012);
                frameRateTargetTable.Add(25, Resources.UI_02000013);
                frameRateTargetTable.Add(30, Resources.UI_02000014);
                frameRateTargetTable.Add(50, Resources.UI_02000015);
                frameRateTargetTable.Add(60, Resources.UI_02000016);
                frameRateTargetTable.Add(100, Resources.UI_02000017);
                frameRateTargetTable.Add(120, Resources.UI_02000018);
                frameRateTargetTable.Add(180, Resources.UI_02000019);
            }
            else if (cameraModel.CurrentValue == 0)
                {
                    frameRateTargetTable.Add(10, Resources.UI_02000011);
                    frameRateTargetTable.Add(30, Resources.UI_02000014);
                    frameRateTargetTable.Add(60, Resources.UI_02000016);
                    frameRateTargetTable.Add(120, Resources.UI_02000018);
                    frameRateTargetTable.Add(200, Resources.UI_02000020);
                }
            else
            {
                frameRateTargetTable.Add(10, Resources.UI_02000011);
                frameRateTargetTable.Add(30, Resources.UI_02000014);
                frameRateTargetTable.Add(60, Resources.UI_02000016);
                frameRateTargetTable.Add(120, Resources.UI_02000018);
            }
            comTestArgs.Add(idName, frameRateTargetTable);

            // 通知（背景画像通知）
            idName = IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventNotification);
            Dictionary<int, string> eventNotificationTargetTable = new Dictionary<int, string>();
            if (cameraType.CurrentValue == 0)
            {
                eventNotificationTargetTable.Add(1, Resources.UI_02015068);
            }
            comTestArgs.Add(idName, eventNotificationTargetTable);

            return comTestArgs;
        }

        /// <summary>
        /// Int型のエラーメッセージを取得する
        /// </summary>
        /// <param name="param">メッセージ表示対象のパラメータ</param>
        /// <returns>Int型のエラーメッセージの文字列</returns>
        private string GetIntParamErrorMessage(ParamBase<int> param)
        {
            // Non-range parameters get a generic message. Range parameters get the lower and upper
            // limits inserted into the format text. For the TCP port, an extra resource text
            // follows the upper limit inside the same placeholder.
            string errMsg;
            NumericRangeParam numericRangeTable = param as NumericRangeParam;
            if (numericRangeTable == null)
            {
                errMsg = Resources.MI_02015000;
            }
            else if (param.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo))
            {
                errMsg = string.Format(CultureInfo.InvariantCulture, Resources.MI_02000001,
                     numericRangeTable.LowerLimit.ToString(CultureInfo.InvariantCulture),
                     numericRangeTable.UpperLimit.ToString(CultureInfo.InvariantCulture) + Resources.MI_02015007);
            }
            else
            {
                errMsg = string.Format(CultureInfo.InvariantCulture, Resources.MI_02000001,
                      numericRangeTable.LowerLimit.ToString(CultureInfo.InvariantCulture),
                      numericRangeTable.UpperLimit.ToString(CultureInfo.InvariantCulture));
            }
            return errMsg;

        }

        /// <summary>
        /// Handles a codec selection by itself instead of going through ParamValidateInt, because a
        /// change needs a yes/no confirmation. Selecting the same text returns at once. On No the
        /// editor text is put back to the current value's text; on Yes the new value is sent and
        /// m_editFlag set.
        /// </summary>
        private void ProcOnCodecChange(C1FlexGrid grid, CellRange cellRange, ParamBase<int> param)
        {
            int beforeChangevalue = param.CurrentValue;
            int targetValue = beforeChangevalue;

            IDictionary dataMap = cellRange.Style.DataMap;

            foreach (DictionaryEntry item in dataMap)
            {
                if ((string)item.Value == grid.Editor.Text)
                {
                    targetValue = (int)item.Key;
                    break;
                }
            }
            if (targetValue == beforeChangevalue)
            {
                // 変化なし
                return;
            }

            DialogResult result = ViewUtil.ShowYesNoMessage(this, Resources.MW_02015008);
            if (result == DialogResult.No)
            {
               
                // The IDictionary indexer looks up by key, so this gives the display text of the
                // value in force before the edit.
                grid.Editor.Text = dataMap[beforeChangevalue].ToString();
            }
            else
            {
                m_facade.ParamChangedRequest(m_settingId, param.IDName, targetValue);
                m_editFlag = true;
            }
        }

        /// <summary>
        /// チェックボックスのIDボタンとOKボタンが押下された可能性のある判定
        /// </summary>
        /// <param name="targetButton">チェックボックスのIDボタンとOKボタン</param>
        /// <returns>処理前のチェック結果(true:ボタンが押される可能性有り/false:ボタンが押される可能性無し)</returns>
        private bool CheckEditStatus(Button targetButton)
        {
            // Editor変数にアクセスすると、まれに落ちるのでその対応
            if (advancedSettingGrid.Editor != null)
            {
                // Finishes any open grid edit first. If ValidateEdit cancels it, FinishEditing
                // returns false and the button's action is dropped, so a sub-dialog never opens
                // with an invalid edit pending.
                C1FlexGrid grid = advancedSettingGrid;
                if ((grid != null) && (!grid.FinishEditing(false)))
                {
                    return false;
                }
            }


            // Moving focus can itself trigger validation or a dialog. If focus did not land on the
            // button, the click is treated as not made.
            targetButton.Focus();
            // クリック解釈の可能性がある
            if (ActiveControl != targetButton)
            {
                return false;
            }
            return true;
        }


        private void ProcOnSimpleModeChanged(ParamBase<int> simpleMode)
        {
            // The handler is detached while the checkbox is set from the model's value, so this
            // change does not ask for confirmation or write the value back. Values other than 0
            // and 1 leave the check state unchanged.
            simpleModeCheckBox.CheckedChanged -= new EventHandler(simpleModeCheckBox_CheckedChanged);

            if (simpleMode.CurrentValue == 1)
            {
                simpleModeCheckBox.Checked = true;
            }
            else if (simpleMode.CurrentValue == 0)
            {
                simpleModeCheckBox.Checked = false;
            }
            simpleModeCheckBox.CheckedChanged += new EventHandler(simpleModeCheckBox_CheckedChanged);
            // The checkbox is enabled or disabled following the parameter's Enabled flag on every
            // notification.
            simpleModeCheckBox.Enabled = simpleMode.Enabled;
        }

        private void InitSimpleModeCheckBox()
        {
            // For a camera not yet registered (Enable is not 1) of Type 0, SimpleMode is set to 1.
            // Load calls this after the snapshot, so a cancelled dialog rolls this change back
            // too.
            ParamBase<int> paramEnable = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable));
            ParamBase<int> paramType = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            if (paramEnable.CurrentValue == 1) // 登録済みの場合は何もしない
                {
                    return;
            }
            if (paramType.CurrentValue == 0) // タイプが0のカメラの場合
                {
                    m_facade.ParamChangedRequest(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode), 1);
            }
        }

        /// <summary>
        /// Resets every parameter of this camera and then sets SimpleMode to 1. The order matters:
        /// the reset would otherwise replace SimpleMode with its default.
        /// </summary>
        private void DefaultProc()
        {
            // 一般項目の初期化
            m_facade.ParamDefault(m_settingId);

            // シンプルモードをONにする
            m_facade.ParamChangedRequest(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode), 1);
        }
        #endregion

        #region Eventハンドラ
        /// <summary>
        /// Load時のイベントハンドラ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void AdvancedSettingDlg_Load(object sender, EventArgs e)
        {
            // 画面上の文言を設定する
            Text = string.Format(
                                 CultureInfo.InvariantCulture,
                                 Resources.UI_02015000,
                                 m_cameraNo.ToString(CultureInfo.InvariantCulture));

            // All control texts come from resources here rather than from the designer.
            networkCameraSearchButton.Text = Resources.UI_02015001;

            string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode);
            // The checkbox text comes from the SimpleMode UIData entry; without that entry it
            // keeps its designer text.
            var uidata = m_uiDataList.FirstOrDefault(item => item.IDName == idName);

            if (uidata != null)
            {
                simpleModeCheckBox.Text = uidata.DisplayName;
            }
            advancedSettingGroupbox.Text = Resources.UI_02015002;
            communicationTestButton.Text = Resources.UI_02015003;
            cameraAccessButton.Text = Resources.UI_02015004;
            descriptionTitleLabel.Text = Resources.UI_02000004;
            descriptionBodyTextBox.Text = string.Empty;
            defaultButotn.Text = Resources.UI_02015005;
            okButton.Text = Resources.UI_02000000;
            cancelButton.Text = Resources.UI_02000001;
            ShowIcon = false;
            MinimizeBox = false;
            MaximizeBox = false;
            // Esc closes the dialog through the Cancel button. StartEdit removes this while the IP
            // address is being edited, and LeaveEdit and AfterEdit restore it.
            CancelButton = cancelButton;

            // グリッド初期化
            InitGrid();

            // 設定値を退避する
            m_facade.DataSnapShotRequest(m_settingId);

            // The order is fixed. The grid must exist before notifications arrive, and the
            // snapshot must come before InitSimpleModeCheckBox so that a rollback also undoes its
            // change. Notification is requested last so the handler fills a finished grid.
            InitSimpleModeCheckBox();

            // 通知対象設定を指示
            switch (m_cameraNo)
            {
                // Requests DataChanged notification for this camera's setting. Numbers outside 1
                // to 4 match no case, so no request is made for them.
                case 1:
                    m_facade.OnDataChange(SettingID.Camera1);
                    break;
                case 2:
                    m_facade.OnDataChange(SettingID.Camera2);
                    break;
                case 3:
                    m_facade.OnDataChange(SettingID.Camera3);
                    break;
                case 4:
                    m_facade.OnDataChange(SettingID.Camera4);
                    break;
            }
        }

        /// <summary>
        /// 値を根から通知するハンドラ
        /// </summary>
        /// <param name="sender">Modelレイヤのインスタンス</param>
        /// <param name="e">Modelレイヤで取得したデータ</param>
        private void facade_DataChanged(object sender, DataChangedArgs e)
        {
            // Int parameters are handled first, then strings. SimpleMode updates only the
            // checkbox; every parameter with a cell is redrawn by GridCellHandller.
            foreach (var intParam in e.IntergerParamList)
            {
                if (intParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode))
                {
                    ProcOnSimpleModeChanged(intParam);
                }
                var userData = m_userDataList.FirstOrDefault(d => d.IDName == intParam.IDName);
                if (userData != null)
                {
                    CellRange intTargetCell = userData.TargetCellRange;
                    GridCellHandller<int>(intTargetCell, intParam);
                   
                    // Type 0 enables the network camera search and Type 1 disables it. Any other
                    // value leaves the button as it was.
                    if (intParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
                    {
                        if (intParam.CurrentValue == 0)
                        {
                            networkCameraSearchButton.Enabled = true;
                        }
                        if (intParam.CurrentValue == 1)
                        {
                            networkCameraSearchButton.Enabled = false;
                        }
                    }
                }
            }

            foreach (var stringParam in e.StringParamList)
            {
                var userData = m_userDataList.FirstOrDefault(d => d.IDName == stringParam.IDName);
                if (userData != null)
                {
                    CellRange intTargetCell = userData.TargetCellRange;
                    GridCellHandller<string>(intTargetCell, stringParam);

                  
                    // The camera access button is refreshed only when the IP address is notified.
                    // It is disabled for Type 1 and when the address equals its default, and
                    // enabled otherwise.
                    if( stringParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
                    {
                        int typeData = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type)).CurrentValue;

                        if (typeData == 1)
                        {
                            cameraAccessButton.Enabled = false;
                        }
                        else
                        {
                            if (stringParam.CurrentValue.Equals(stringParam.DefaultValue, StringComparison.Ordinal))
                            {
                                cameraAccessButton.Enabled = false;
                            }
                            else
                            {
                                cameraAccessButton.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        private void networkCameraSearchButton_Click(object sender, EventArgs e)
        {
            // Each button handler first settles any open grid edit through CheckEditStatus.
            if (!CheckEditStatus(networkCameraSearchButton))
            {
                return;
            }

            using (NetworkCameraSearchDlg dialog = new NetworkCameraSearchDlg(m_facade, m_cameraNo, m_settingId))
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                // Only an OK result from the search dialog counts as an edit; that dialog is given
                // the facade and may change this camera's values.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    m_editFlag = true;
                }
            }
        }

        private void communicationTestButton_Click(object sender, EventArgs e)
        {
            if (!CheckEditStatus(communicationTestButton))
            {
                return;
            }

            Dictionary<string, Dictionary<int, string>> comTestArgs = CreateComTestArgs();

            using (CommunicationTestDlg dialog = new CommunicationTestDlg(m_facade, m_settingId, comTestArgs))
            {
                dialog.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = dialog.ShowDialog();
                // The communication test dialog reports applied changes with Yes rather than OK.
                if (result == DialogResult.Yes)
                {
                    m_editFlag = true;
                }
            }
        }

        private void cameraAccessButton_Click(object sender, EventArgs e)
        {
            if (!CheckEditStatus(cameraAccessButton))
            {
                return;
            }

            string ipAddressId = m_facade.GetParam<string>(
                                       m_settingId,
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
                                           AdvancedSettingParam.IPAddress)).CurrentValue;

            int port = m_facade.GetParam<int>(
                                       m_settingId,
                                       IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting,
                                           AdvancedSettingParam.TCPPortNo)).CurrentValue;

            // All whitespace is removed from the stored address before the URL is built from it
            // and the TCP port. For example, port 80 gives a URL ending in ":80/". Process.Start
            // opens it with the system's default handler.
            ipAddressId = Regex.Replace(ipAddressId, @"\s", "");
            System.Diagnostics.Process.Start("http://" + ipAddressId + ":" + port.ToString(CultureInfo.InvariantCulture) + "/");
        }

        private void defaultButotn_Click(object sender, System.EventArgs e)
        {
            if (!CheckEditStatus(defaultButotn))
            {
                return;
            }

            // 確認メッセージダイアログを表示する
            DialogResult result = ViewUtil.ShowYesNoMessage(this, Resources.MW_02015003);
            
            // YESならばデフォルト処理
            if (result == DialogResult.Yes)
            {
                // DefaultProc()をコール
                DefaultProc();

                // After the reset, the Quality display table is refilled with the same three
                // entries InitUIData creates.
                var uiData = m_uiDataList.FirstOrDefault(p => p.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.Quality)) 
                                                    as UIDataWithValues;
                uiData.DisplayValues.Clear();
                uiData.DisplayValues.Add(0, Resources.UI_02015032);
                uiData.DisplayValues.Add(1, Resources.UI_02015033);
                uiData.DisplayValues.Add(2, Resources.UI_02015034);
                m_editFlag = true;

            }
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // A null result means the model accepted the setting. Otherwise only the first
            // CheckResult is reported, and every error case returns with the dialog left open.
            ReadOnlyCollection<CheckResult> checkResult = m_facade.ParamEndSetting(m_settingId);

            if (checkResult != null)
            {
                // 入力値エラーチェック
                CheckResult error = checkResult.FirstOrDefault();

                List<string> errorParamIdList = new List<string>();

                foreach (var errorParamId in error.ErrorParamList)
                {
                    // Error parameter IDs are shown by their display names, joined with a
                    // separator taken from the resources.
                    string displayName = m_uiDataList.FirstOrDefault(p => p.IDName == errorParamId).DisplayName;
                    errorParamIdList.Add(displayName);
                }
                string result = string.Join(Resources.UI_02000027, errorParamIdList);

                // 入力値エラーメッセージの表示
                switch (error.ErrorID)
                {
                    case ErrorID.NotEnteredError:
                        ViewUtil.ShowErrorMessage(this,
                             string.Format(CultureInfo.CurrentCulture, Resources.MI_02000000, result));
                        return;
                    case ErrorID.OutOfRangeError:
                        ViewUtil.ShowErrorMessage(this,
                             string.Format(CultureInfo.CurrentCulture, Resources.MI_02015002, result));
                        return;

                    // カメラ設定エラー関係
                    case ErrorID.CameraConfigurationError:
                        {
                            ViewUtil.ShowErrorMessage(this,
                                 Resources.MI_02015004);
                            return;
                        }

                    // 品質反映エラー
                    case ErrorID.CameraConfigurationErrorForQuality:
                        {
                            ViewUtil.ShowErrorMessage(this,
                                 Resources.MI_02015009);
                            return;
                        }

                    // マルチキャスト反映エラー
                    case ErrorID.CameraConfigurationErrorForMaster:
                        {
                            // This error ends the handler without showing a message, and the
                            // dialog stays open.
                            return;
                        }

                    default:
                        return;
                }
            }

            ParamBase<int> cameraType = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            ParamBase<int> tcType = m_facade.GetParam<int>(SettingID.TimerSync, IdNameUtility.GetIDName(UnitSettingCategory.TimerSync, UnitSettingParam.TimerSyncMethod));

            // Type 1 together with timer sync method 1 asks first. Yes switches the timer sync
            // method to 0 before continuing, No aborts the OK, and any other result continues
            // unchanged.
            if (cameraType.CurrentValue == 1 && tcType.CurrentValue == 1)
            {
                DialogResult result = ViewUtil.ShowYesNoMessage(this, Resources.MW_02015006);
                if (result == DialogResult.Yes)
                {
                    m_facade.ParamChangedRequest(tcType.SettingID, tcType.IDName, 0);
                }
                else if (result == DialogResult.No)
                {
                    return;
                }
            }

            // Enable = 1 marks the camera as registered; InitSimpleModeCheckBox checks this value
            // the next time the dialog opens.
            m_facade.ParamChangedRequest(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable), 1);

            // Setting DialogResult to OK before Close makes FormClosing skip its prompt and its
            // rollback.
            DialogResult = DialogResult.OK;

            // 編集フラグ
            m_editFlag = false;

            Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel only closes. FormClosing then asks about unsaved edits and rolls back,
            // because Close reports UserClosing and DialogResult is not OK.
            Close();
        }

        private void AdvancedSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // アクティブコントロールが子コントロール使用中はデータの取得と値チェックが完了していないため処理が動いてしまう
            Control activeControl = ActiveControl;
            // An in-grid editor is a child of the grid, so an active control whose parent is the
            // grid means an edit is still open. It is ended before the close logic below runs.
            if (activeControl != null)
            {
                C1FlexGrid grid = activeControl.Parent as C1FlexGrid;

                // アクティブコントロールが子コントロール使用中ならセルの値は確定させる
                if (grid != null)
                {
                    grid.FinishEditing(true);
                }
            }

            // 画面のバツボタン処理判定
            if ((CloseReason.UserClosing == e.CloseReason) && (DialogResult != DialogResult.OK))
            {
                // The question is asked only when something was edited. Answering No cancels the
                // close and keeps the dialog open.
                if ((m_editFlag == true) && (DialogResult.No == ViewUtil.ShowYesNoMessage(this, Resources.MW_02000002)))
                {
                    //閉じないように処理
                    e.Cancel = true;
                    return;
                }

                // Any other user close ends as Cancel, and the model is restored from the snapshot
                // taken in Load.
                DialogResult = DialogResult.Cancel;

                // 初期値に戻す
                m_facade.ParamRollBack(m_settingId);
            }

            // The DataChanged subscription is removed on every close that is not cancelled,
            // including the OK path.
            m_facade.DataChanged -= facade_DataChanged;
        }

        private void advancedSettingGrid_StartEdit(object sender, RowColEventArgs e)
        {
            C1FlexGrid grid = advancedSettingGrid;
            // A fresh IP address editor is set up for each edit of that cell. CancelButton is
            // cleared so that Esc goes to the editor instead of closing the dialog.
            if ((grid.GetCellRange(e.Row, e.Col).UserData as UserDataTemplate).IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
            {
                CellStyle style = grid.GetCellStyle(e.Row, e.Col);
                style.Editor = new IPAddressControl(1u, BaseNumber.Decimal);
                grid.SetCellStyle(e.Row, e.Col, style);

                CancelButton = null;
            }
        }

        private void AdvancedSettingGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            CancelButton = cancelButton;
        }

        private void advancedSettingGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Runs before an edit is committed. Type, Codec, other ints and strings each take
            // their own path. Setting e.Cancel keeps the editor open with the text restored. Cells
            // without a template and parameters the model does not know are let through unchecked.
            C1FlexGrid grid = advancedSettingGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            // 入力値チェック
            ErrorID inputErrorCode = ErrorID.NoError;
            string errMsg = string.Empty;

            if (userData.DataType == typeof(int))
            {
                ParamBase<int> targetParam = m_facade.GetParam<int>(m_settingId, userData.IDName);
                if (targetParam == null)
                {
                    return;
                }

                // The Type cell edits two parameters at once. For example, going from key 0 to key
                // 2 changes Type 0 to 1, after a confirmation, and Model 0 to 1. Going from 1 to 2
                // changes only Model, so no question is asked.
                if (targetParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
                {
                    int beforeChangeType = targetParam.CurrentValue;
                    int beforeChangeModel = m_facade.GetParam<int>(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model)).CurrentValue;
                    int target;
                    GetTypeModel(beforeChangeType, beforeChangeModel, out target);

                    int targetValue = target;
                    IDictionary dataMap = cellRange.Style.DataMap;
                    foreach (DictionaryEntry item in dataMap)
                    {
                        if ((string)item.Value == grid.Editor.Text)
                        {
                            targetValue = (int)item.Key;
                            break;
                        }
                    }

                    int afterChangeType;
                    int afterChangeModel;
                    GetTypeModel(targetValue, out afterChangeType, out afterChangeModel);
                    // The old choice's text is read before the no-change check, so it can be put
                    // back into the editor if the user answers No.
                    string changeValueType = dataMap[target].ToString();

                    if (targetValue == target)
                    {
                        return;
                    }
                    if (afterChangeType != beforeChangeType && DialogResult.No == ViewUtil.ShowYesNoMessage(this, Resources.MW_02015005))
                    {
                        grid.Editor.Text = changeValueType;
                        return;
                    }
                    if (afterChangeType != beforeChangeType)
                    {
                        // Cell.Editor.Text 更新可否
                        m_facade.ParamChangedRequest(m_settingId, targetParam.IDName, afterChangeType);
                        // Switching back to Type 0 also turns SimpleMode on, as
                        // InitSimpleModeCheckBox does for unregistered Type 0 cameras.
                        if (afterChangeType == 0)
                        {
                            m_facade.ParamChangedRequest(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode), 1);
                        }
                        m_editFlag = true;
                    }
                    if (afterChangeModel != beforeChangeModel)
                    {
                        // Cell.Editor.Text 更新可否
                        m_facade.ParamChangedRequest(m_settingId, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Model), afterChangeModel);
                        m_editFlag = true;
                    }

                }
                else if (targetParam.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec))
                {
                    ProcOnCodecChange(grid, cellRange, targetParam);
                }
                else
                {
                    inputErrorCode = ParamValidateInt(cellRange, userData, targetParam, out errMsg);
                }
            }
            else if (userData.DataType == typeof(string))
            {
                ParamBase<string> targetParam = m_facade.GetParam<string>(m_settingId, userData.IDName);
                if (targetParam == null)
                {
                    return;
                }

                inputErrorCode = ParamValidateString(userData, targetParam, out errMsg);
            }

            // 入力値エラー
            if (inputErrorCode != ErrorID.NoError &&
                inputErrorCode == ErrorID.OutOfRangeError)
            {
                // エラーメッセージ表示する
                ViewUtil.ShowErrorMessage(this, errMsg);

                // 設定値の復帰する
                grid.Editor.Text = grid[e.Row, e.Col].ToString();

                // Cancelling leaves the editor open, showing the value the cell held before the
                // edit.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// グリッドのエディット終了イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void advancedSettingGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            C1FlexGrid grid = advancedSettingGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            // 変更が無い場合は、それぞれ反映されないので、再度行う
            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress))
            {
                // The IP address is written back in the normalized form saved by
                // ParamValidateString.
                grid[e.Row, e.Col] = m_ipAddr;
            }

            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo))
            {
                // The port and the bit rate are written as text in the current culture, matching
                // the string type InitGrid gave these cells.
                grid[e.Row, e.Col] = m_facade.GetParam<int>(m_settingId, userData.IDName).CurrentValue.ToString(CultureInfo.CurrentCulture);
            }

            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate))
            {
                grid[e.Row, e.Col] = m_facade.GetParam<int>(m_settingId, userData.IDName).CurrentValue.ToString(CultureInfo.CurrentCulture);
            }

            // Restores Esc as the Cancel button after the StartEdit override.
            CancelButton = cancelButton;
        }

        private void advancedSettingGrid_EnterCell(object sender, EventArgs e)
        {
            // Both handlers route to GridEnterEventProc. EnterCell covers moving between cells,
            // and Enter covers focus returning to the grid without a cell change.
            C1FlexGrid grid = advancedSettingGrid;
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;
            GridEnterEventProc(grid, userData);
        }

        private void advancedSettingGrid_Enter(object sender, EventArgs e)
        {
            C1FlexGrid grid = advancedSettingGrid;
            UserDataTemplate userData = grid.GetCellRange(grid.Row, grid.Col).UserData as UserDataTemplate;
            GridEnterEventProc(grid, userData);
        }

        /// <summary>
        /// グリッドのセットアップエディターイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void advancedSettingGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            C1FlexGrid grid = (C1FlexGrid)advancedSettingGrid;
            CellRange cellRange = grid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            // Only TextBox editors are adjusted. The Password cell is masked and limited to 32
            // characters. Comment, UserID and EventComment are limited to 32 characters without a
            // mask. Every other text cell has the mask cleared, so a mask set earlier on this
            // editor does not stay.
            TextBox textBox = grid.Editor as TextBox;
            if (textBox != null)
            {
                if(userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password))
                {
                    textBox.MaxLength = 32;  // パスワードだけ32文字まで
                    textBox.PasswordChar = '*';
                    return;
                }

                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment) ||
                    userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID) ||
                    userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment))
                {
                    textBox.MaxLength = 32;  // コメント、ユーザIDは32文字まで
                    textBox.PasswordChar = '\0';
                    return;
                }

                textBox.PasswordChar = '\0';
            }
        }

        /// <summary>
        /// グリッドのドローセルイニベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void advancedSettingGrid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // カレントセルの情報
            CellRange cellRange = advancedSettingGrid.GetCellRange(e.Row, e.Col);
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            if (userData == null)
            {
                return;
            }

            //***************パスワードのとき文字を*に変更
            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password))
            {
                // Only the drawn text is replaced, one asterisk per character, so an 8-character
                // password shows 8 asterisks while the cell data stays unchanged.
                e.Text = new string('*', e.Text.Length);
            }
        }

        private void advancedSettingGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // The cell is taken from the grid selection, not from the event's row and column.
            CellRange cellRange = advancedSettingGrid.Selection;
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            // ショートカットキーはキー入力判定無視
            if (m_shortcutKeyFlag == true)
            {
                // Ctrl+C, Ctrl+V and Ctrl+X arrive here as control characters, which the filters
                // below would reject. The flag set in KeyDownEdit lets that one keystroke through.
                m_shortcutKeyFlag = false;
                return;
            }

            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate))
            {
                //数字0～9
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    // バックスペースキーの場合は処理する
                    if (e.KeyChar != '\b')
                    {
                        // Port and bit rate accept only the digits 0 to 9 and backspace.
                        e.Handled = true;
                    }
                }
            }

            // 入力可能文字の制限
            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password))
            {
                if (!ViewUtil.CheckLoginRelatedInput(e.KeyChar.ToString(), true, 0))
                {
                    // バックスペースキーの場合は処理する
                    if (e.KeyChar != '\b')
                    {
                        // For UserID and Password, each typed character is checked on its own, and
                        // characters the login check rejects are dropped; backspace always passes.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// グリッドのキーダウンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void advancedSettingGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            CellRange cellRange = advancedSettingGrid.Selection;
            // The listed text cells allow copy, paste and cut through the one-shot flag. Password
            // allows only paste; copy and cut are swallowed and the clipboard is emptied.
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;
            // コメント等はコピー、ペースト、カットOK
            if(userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.AdvancedSetting, AdvancedSettingParam.MaxBitRate) ||
                userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment))
            {
                if(((e.Control && e.KeyCode == Keys.C) ||
                    (e.Control && e.KeyCode == Keys.V) ||
                    (e.Control && e.KeyCode == Keys.X)))
                {
                    m_shortcutKeyFlag = true;
                }
            }
            else if(userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password))
            {
                // パスワードの場合は、ペーストのみ可
                if(((e.Control && e.KeyCode == Keys.V)))
                {
                    m_shortcutKeyFlag = true;
                }
                if (((e.Control && e.KeyCode == Keys.C) ||
                    (e.Control && e.KeyCode == Keys.X)))
                {
                    // コピーとカットはなし
                    e.Handled = true;
                    // クリップボードを空にする
                    Clipboard.Clear();
                }
            }
        }

        private void advancedSettingGrid_ChangeEdit(object sender, EventArgs e)
        {
            C1FlexGrid grid = advancedSettingGrid;
            CellRange cellRange = grid.Selection;
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;
            // Truncation catches text that arrives past the limits, for example a pasted
            // 40-character string keeps only its first 32. Password is included here although
            // ParamValidateString also checks it.
            if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment) 
                || userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID) 
                || userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password)
                || userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment))
            {
                // 最大文字数以上になったら、文字数をトリムする
                if (grid.Editor.Text.Length > 32)
                {
                    grid.Editor.Text = grid.Editor.Text.Substring(0, 32);
                }
            }
        }

        private void advancedSettingGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // 現在編集中のセルの情報を取得
            CellRange cellRange = advancedSettingGrid.Selection;
            UserDataTemplate userData = cellRange.UserData as UserDataTemplate;

            // Deleteキーが押された場合、その項目をデフォルトにする
            if (e.KeyCode == Keys.Delete)
            {
                if (userData == null)
                {
                    return;
                }

                if (!userData.CanEdit)
                {
                    return;
                }

                // Both typed lookups are made, and the code treats whichever one is not null as
                // the parameter's type.
                ParamBase<int> targetParam = m_facade.GetParam<int>(m_settingId, userData.IDName);
                ParamBase<string> targetParamStr = m_facade.GetParam<string>(m_settingId, userData.IDName);
                if (targetParam != null)
                {
                    // デフォルト値だったら処理しない
                    if (targetParam.CurrentValue == targetParam.DefaultValue)
                    {
                        return;
                    }
                }
                else if (targetParamStr != null)
                {
                    // For strings, == compares values, not references.
                    if (targetParamStr.CurrentValue == targetParamStr.DefaultValue)
                    {
                        return;
                    }
                }

                // Deleting on the Type cell resets this camera's whole setting through
                // DefaultProc, not just Type, after the same confirmation used for Type changes.
                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type))
                {
                    ParamBase<int> targetParamInt = m_facade.GetParam<int>(m_settingId, userData.IDName);
                    if (targetParamInt.CurrentValue == targetParamInt.DefaultValue)
                    {
                        return;
                    }
                    if (ViewUtil.ShowYesNoMessage(this, Resources.MW_02015005) == DialogResult.No)
                    {
                        return;
                    }
                    DefaultProc();
                    m_editFlag = true;
                    return;
                }

                // Resetting the codec asks the same question as choosing a new codec in
                // ProcOnCodecChange.
                if (userData.IDName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Codec))
                {
                    if (ViewUtil.ShowYesNoMessage(this, Resources.MW_02015008) == DialogResult.No)
                    {
                        return;
                    }
                }

                m_facade.ParamDefault(m_settingId, userData.IDName);
                m_editFlag = true;
            }
        }

        protected virtual void AdvancedSettingGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;
            if (grid == null)
            {
                return;
            }
            // Leaving a cell clears the tooltip, so text shown for a comment cell does not stay
            // over other cells.
            m_toolTip.SetToolTip(grid, "");
        }

        protected virtual void AdvancedSettingGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            C1FlexGrid grid = sender as C1FlexGrid;

            if (grid == null)
            {
                return;
            }

            // Tooltips are shown only for Comment and EventComment, whose displayed text may be
            // cut off with an ellipsis by the trimming set in InitGrid. An empty or
            // whitespace-only value clears the tooltip instead.
            UserDataTemplate userData = grid.GetUserData(e.Row, e.Col) as UserDataTemplate;
            if (userData == null)
            {
                return;
            }

            if (userData.IDName != IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment) &&
                userData.IDName != IdNameUtility.GetIDName(AdvancedSettingCategory.EventSetting, AdvancedSettingParam.EventComment))
            {
                return;
            }

            string message = grid.GetDataDisplay(e.Row, e.Col);

            if (!string.IsNullOrWhiteSpace(message))
            {
                m_toolTip.SetToolTip(grid, message);
            }
            else
            {
                m_toolTip.SetToolTip(grid, "");
            }
        }

        private void simpleModeCheckBox_Enter(object sender, EventArgs e)
        {
            // Mirrors GridEnterEventProc for the checkbox: the grid highlight is cleared, the
            // checkbox is shown bold italic, and the description box shows SimpleMode's guidance.
            AdvancedSettingGrid.InitSelectStyle(advancedSettingGrid);
            simpleModeCheckBox.Font = new Font(simpleModeCheckBox.Font, FontStyle.Bold | FontStyle.Italic);

            String idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode);
            // 説明テキスト
            UpdateGuidance(idName);
           
        }


        private void simpleModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking asks for confirmation; unchecking is applied at once. On No the check
            // is undone with the handler detached, so undoing it does not run this handler again.
            CheckBox targetCheckBox = sender as CheckBox;
            if (targetCheckBox == null)
            {
                return;
            }
            if (targetCheckBox.Checked == true && DialogResult.No == ViewUtil.ShowYesNoMessage(this, Resources.MW_02015010))
            {
                // Checkedイベントをいったんはずす
                simpleModeCheckBox.CheckedChanged -= new EventHandler(simpleModeCheckBox_CheckedChanged);
                targetCheckBox.Checked = false;
                simpleModeCheckBox.CheckedChanged += new EventHandler(simpleModeCheckBox_CheckedChanged);
                return;
            }
            string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.SimpleMode);
            int value;
            if (targetCheckBox.Checked == true)
            {
                value = 1;
            }
            else
            {
                value = 0;
            }
            // The model's DataChanged reply reaches ProcOnSimpleModeChanged, which sets the
            // checkbox with this handler detached, so no loop follows.
            m_facade.ParamChangedRequest(m_settingId, idName, value);
            m_editFlag = true;

        }
        #endregion

        #region 破棄処理
        /// <summary>
        /// 破棄
        /// </summary>
        /// <param name="disposing">Dispose処理の判定</param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip is created in the constructor rather than added to components, so it is
            // disposed separately.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_toolTip != null)
                {
                    m_toolTip.Dispose();
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region デザイナー生成コード
        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSettingDlg));
            this.networkCameraSearchButton = new Button();
            this.defaultButotn = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.advancedSettingGroupbox = new GroupBox();
            this.cameraAccessButton = new Button();
            this.advancedSettingGrid = new AdvancedSettingGrid();
            this.communicationTestButton = new Button();
            this.descriptionTitleLabel = new Label();
            this.descriptionBodyTextBox = new TextBox();
            this.simpleModeCheckBox = new CheckBox();
            this.advancedSettingGroupbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advancedSettingGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // networkCameraSearchButton
            // 
            this.networkCameraSearchButton.Location = new Point(12, 12);
            this.networkCameraSearchButton.Name = "networkCameraSearchButton";
            this.networkCameraSearchButton.Size = new Size(200, 25);
            this.networkCameraSearchButton.TabIndex = 0;
            this.networkCameraSearchButton.UseVisualStyleBackColor = true;
            this.networkCameraSearchButton.Click += new EventHandler(this.networkCameraSearchButton_Click);
            // 
            // defaultButotn
            // 
            this.defaultButotn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.defaultButotn.Location = new Point(12, 642);
            this.defaultButotn.Margin = new Padding(3, 10, 3, 3);
            this.defaultButotn.Name = "defaultButotn";
            this.defaultButotn.Size = new Size(220, 25);
            this.defaultButotn.TabIndex = 4;
            this.defaultButotn.UseVisualStyleBackColor = true;
            this.defaultButotn.Click += new EventHandler(this.defaultButotn_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(447, 642);
            this.okButton.Margin = new Padding(3, 10, 3, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.TabIndex = 5;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.Location = new Point(528, 642);
            this.cancelButton.Margin = new Padding(3, 10, 3, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 25);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // advancedSettingGroupbox
            // 
            this.advancedSettingGroupbox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.advancedSettingGroupbox.Controls.Add(this.cameraAccessButton);
            this.advancedSettingGroupbox.Controls.Add(this.advancedSettingGrid);
            this.advancedSettingGroupbox.Controls.Add(this.communicationTestButton);
            this.advancedSettingGroupbox.Location = new Point(12, 63);
            this.advancedSettingGroupbox.Name = "advancedSettingGroupbox";
            this.advancedSettingGroupbox.Size = new Size(590, 440);
            this.advancedSettingGroupbox.TabIndex = 2;
            this.advancedSettingGroupbox.TabStop = false;
            // 
            // cameraAccessButton
            // 
            this.cameraAccessButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.cameraAccessButton.Location = new Point(174, 407);
            this.cameraAccessButton.Name = "cameraAccessButton";
            this.cameraAccessButton.Size = new Size(160, 25);
            this.cameraAccessButton.TabIndex = 3;
            this.cameraAccessButton.UseVisualStyleBackColor = true;
            this.cameraAccessButton.Click += new EventHandler(this.cameraAccessButton_Click);
            // 
            // advancedSettingGrid
            // 
            this.advancedSettingGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.advancedSettingGrid.BackColor = Color.White;
            this.advancedSettingGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.advancedSettingGrid.Font = new Font("MS UI Gothic", 9F);
            this.advancedSettingGrid.Location = new Point(7, 18);
            this.advancedSettingGrid.Name = "advancedSettingGrid";
            this.advancedSettingGrid.Rows.Count = 21;
            this.advancedSettingGrid.Rows.DefaultSize = 18;
            this.advancedSettingGrid.ScrollBars = ScrollBars.None;
            this.advancedSettingGrid.Size = new Size(577, 382);
            this.advancedSettingGrid.StyleInfo = resources.GetString("advancedSettingGrid.StyleInfo");
            this.advancedSettingGrid.TabIndex = 1;
            this.advancedSettingGrid.MouseEnterCell += new RowColEventHandler(this.AdvancedSettingGrid_MouseEnterCell);
            this.advancedSettingGrid.MouseLeaveCell += new RowColEventHandler(this.AdvancedSettingGrid_MouseLeaveCell);
            this.advancedSettingGrid.EnterCell += new EventHandler(this.advancedSettingGrid_EnterCell);
            this.advancedSettingGrid.StartEdit += new RowColEventHandler(this.advancedSettingGrid_StartEdit);
            this.advancedSettingGrid.AfterEdit += new RowColEventHandler(this.advancedSettingGrid_AfterEdit);
            this.advancedSettingGrid.LeaveEdit += new RowColEventHandler(this.AdvancedSettingGrid_LeaveEdit);
            this.advancedSettingGrid.SetupEditor += new RowColEventHandler(this.advancedSettingGrid_SetupEditor);
            this.advancedSettingGrid.ValidateEdit += new ValidateEditEventHandler(this.advancedSettingGrid_ValidateEdit);
            this.advancedSettingGrid.ChangeEdit += new EventHandler(this.advancedSettingGrid_ChangeEdit);
            this.advancedSettingGrid.KeyDownEdit += new KeyEditEventHandler(this.advancedSettingGrid_KeyDownEdit);
            this.advancedSettingGrid.KeyPressEdit += new KeyPressEditEventHandler(this.advancedSettingGrid_KeyPressEdit);
            this.advancedSettingGrid.OwnerDrawCell += new OwnerDrawCellEventHandler(this.advancedSettingGrid_OwnerDrawCell);
            this.advancedSettingGrid.Enter += new EventHandler(this.advancedSettingGrid_Enter);
            this.advancedSettingGrid.KeyUp += new KeyEventHandler(this.advancedSettingGrid_KeyUp);
            // 
            // communicationTestButton
            // 
            this.communicationTestButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.communicationTestButton.Cursor = Cursors.Default;
            this.communicationTestButton.Location = new Point(8, 407);
            this.communicationTestButton.Name = "communicationTestButton";
            this.communicationTestButton.Size = new Size(160, 25);
            this.communicationTestButton.TabIndex = 2;
            this.communicationTestButton.UseVisualStyleBackColor = true;
            this.communicationTestButton.Click += new EventHandler(this.communicationTestButton_Click);
            // 
            // descriptionTitleLabel
            // 
            this.descriptionTitleLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionTitleLabel.BackColor = SystemColors.Highlight;
            this.descriptionTitleLabel.ForeColor = SystemColors.Window;
            this.descriptionTitleLabel.Location = new Point(12, 506);
            this.descriptionTitleLabel.Name = "descriptionTitleLabel";
            this.descriptionTitleLabel.Size = new Size(590, 20);
            this.descriptionTitleLabel.TabIndex = 2;
            this.descriptionTitleLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // descriptionBodyTextBox
            // 
            this.descriptionBodyTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionBodyTextBox.BackColor = SystemColors.Control;
            this.descriptionBodyTextBox.Location = new Point(12, 529);
            this.descriptionBodyTextBox.Margin = new Padding(3, 3, 3, 0);
            this.descriptionBodyTextBox.Multiline = true;
            this.descriptionBodyTextBox.Name = "descriptionBodyTextBox";
            this.descriptionBodyTextBox.ReadOnly = true;
            this.descriptionBodyTextBox.ScrollBars = ScrollBars.Vertical;
            this.descriptionBodyTextBox.Size = new Size(590, 102);
            this.descriptionBodyTextBox.TabIndex = 3;
            this.descriptionBodyTextBox.TabStop = false;
            // 
            // simpleModeCheckBox
            // 
            this.simpleModeCheckBox.AutoSize = true;
            this.simpleModeCheckBox.Location = new Point(12, 43);
            this.simpleModeCheckBox.Name = "simpleModeCheckBox";
            this.simpleModeCheckBox.Size = new Size(15, 14);
            this.simpleModeCheckBox.TabIndex = 1;
            this.simpleModeCheckBox.UseVisualStyleBackColor = true;
            this.simpleModeCheckBox.CheckedChanged += new EventHandler(this.simpleModeCheckBox_CheckedChanged);
            this.simpleModeCheckBox.Enter += new EventHandler(this.simpleModeCheckBox_Enter);
            // 
            // AdvancedSettingDlg
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(614, 675);
            this.Controls.Add(this.simpleModeCheckBox);
            this.Controls.Add(this.descriptionBodyTextBox);
            this.Controls.Add(this.descriptionTitleLabel);
            this.Controls.Add(this.advancedSettingGroupbox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.defaultButotn);
            this.Controls.Add(this.networkCameraSearchButton);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "AdvancedSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.AdvancedSettingDlg_FormClosing);
            this.Load += new EventHandler(this.AdvancedSettingDlg_Load);
            this.advancedSettingGroupbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advancedSettingGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// 詳細設定グリッド項目列の定義
        /// </summary>
        private enum AdvancedSettingGrid_Column
        {
            /// <summary>項目テキスト列</summary>
            Items = 0,

            /// <summary>値設定テキスト列</summary>
            Values = 1,
        }

        /// <summary>
        /// 詳細設定Nodeの階層レベル定義
        /// </summary>
        private enum AdvancedSettingGrid_NodeLevel
        {
            /// <summary>カテゴリ</summary>
            Category = 0,

            /// <summary>子項目またはサブカテゴリ</summary>
            ChildOrCategory = 1,

            /// <summary>
            /// Level of the rows under the sub-category row and under the event category row.
            /// </summary>
            Child = 2
        }

        /// <summary>
        /// Its three values 0, 1 and 2 line up with the combined Type/Model keys that the second
        /// GetTypeModel overload produces.
        /// </summary>
        private enum ViewCameraType
        {
            ONVIF = 0,
            FAC1020 = 1,
            FAC1000 = 2
        }
    }
}
