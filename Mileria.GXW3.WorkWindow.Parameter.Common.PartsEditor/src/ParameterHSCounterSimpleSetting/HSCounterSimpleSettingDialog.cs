using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Settings.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ParameterHSCounterSimpleSetting
{
    /// <summary>
    /// 高速データ入力ユニットのシンプル設定ダイアログ
    /// </summary>
    public class HSCounterSimpleSettingDialog : Form
    {
        /// <summary>
        /// Column 0 holds the row titles; UpdateGridInputSignal fixes the columns up to and
        /// including this one, and InterLockInputSignalSelect reads it to build the channel list
        /// for its warning text.
        /// </summary>
        private const int TitleCol = 0;

        private const int TitleRowIndex = 1;

        private const int TitleColIndex = 0;

        /// <summary>
        /// Unit-map entries whose wRowType equals this value are inserted as zero-height rows in
        /// the title column, and their non-title cells are not written at all.
        /// </summary>
        private const int HSCounterRowType = 1;

        private const int GridFixCol = 1;

        private const int SelectRowIndex = 2;

        private const int SelectColIndex = 1;

        private const int RingLengthInvalid = 0;

        private const int RingLengthValid = 1;

        /// <summary>
        /// These three values are compared with comboOperationMode.SelectedIndex, so they match the
        /// order in which CreateComboItem filled that combo from node 14781.
        /// </summary>
        private const int OperationModeNormal = 0;

        private const int OperationModePulse = 1;

        private const int OperationModeRotation = 2;

        /// <summary>
        /// Passed as the last argument to ChgeableStr.Change when a row title is written into the
        /// grid.
        /// </summary>
        private const int DispItem = 0;

        /// <summary>
        /// Second index into labelConfirmationData, selecting the value column (x = 260) rather
        /// than the item-name column.
        /// </summary>
        private const int DispData = 1;

        /// <summary>
        /// Added to the start row taken from DispChannelStartCPU or DispChannelStartUnit to get the
        /// last unit-map row shown; the row test is inclusive, so one more row than this count can
        /// pass it.
        /// </summary>
        private const int CannelCountCPU = 8;

        private const int CannelCountUnit = 2;

        /// <summary>
        /// These two characters are let through unchanged by textUint_KeyPress and textInt_KeyPress
        /// before the digit test runs.
        /// </summary>
        private const char KeyDEL = '\u0007';

        private const char KeyBS = '\u0008';

        /// <summary>
        /// 行表示するかの構造体
        /// </summary>
        private struct CELL_STYLE
        {
            /// <summary>
            /// 行
            /// </summary>
            public int iRow;
            /// <summary>
            /// 列
            /// </summary>
            public int iCol;
            /// <summary>
            /// セルスタイル
            /// </summary>
            public CellStyle cellStyle;
        }

        /// <summary>
        /// 確認情報の構造体
        /// </summary>
        private struct CONFIRMATION_INFO
        {
            /// <summary>
            /// ノードID
            /// </summary>
            public uint dwNodeID;
            /// <summary>
            /// パラメータ親名称ID
            /// </summary>
            public GXW3StringID parentNameID;
            /// <summary>
            /// インデントの有無
            /// </summary>
            public bool bIndent;
        }

        /// <summary>
        /// 確認情報のリスト
        /// </summary>
        private static readonly List<CONFIRMATION_INFO> ConfirmationInfoList = new List<CONFIRMATION_INFO>()
            {
                new CONFIRMATION_INFO { dwNodeID = 14782, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//パルス入力方式のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14781, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//動作モードのアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14790, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//リング長有効のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14791, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//リング長のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14792, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//計測単位時間のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14793, parentNameID = GXW3StringID.eID_NULL, bIndent = false },//1回転当たりのパルス数のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14784, parentNameID = GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelP, bIndent = true },//プリセット入力論理のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14786, parentNameID = GXW3StringID.eID_NULL, bIndent = true },//プリセット値操作切替のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14787, parentNameID = GXW3StringID.eID_NULL, bIndent = true },//プリセット値のアイテムID
                new CONFIRMATION_INFO { dwNodeID = 14789, parentNameID = GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelE, bIndent = true },//入力論理（許可）のアイテムID
            };

        /// <summary>
        /// イメージ情報の構造体
        /// </summary>
        private struct IMAGE_INFO
        {
            /// <summary>
            /// Caption written into one of the three labelPictureInfo labels when this entry is
            /// shown.
            /// </summary>
            public string szInfo;
            /// <summary>
            /// Position given to that label inside groupExplanation, so captions line up beside
            /// parts of the explanation picture.
            /// </summary>
            public Point dispPoint;
        }

        /// <summary>
        /// 説明情報の構造体
        /// </summary>
        private struct EXPLANATION_INFO
        {
            /// <summary>
            /// Picture loaded from the form's resources in CreateExplanation; null clears the
            /// PictureBox in UpdateExplanationInfo.
            /// </summary>
            public Image image;
            public string szSentence;
            public string szImageTitle;
            public IMAGE_INFO[] stImageInfo;
            /// <summary>
            /// 説明情報の初期化
            /// </summary>
            public void Clear()
            {
                // Strings are set to "" rather than null because UpdateExplanationInfo reads
                // szSentence.Length, which would throw on a freshly constructed struct.
                image = null;
                szSentence = "";
                szImageTitle = "";
                // Several explanation entries share one IMAGE_INFO array by reference, so clearing
                // through any one of them would blank the captions of all that share it.
                if (null != stImageInfo)
                {
                    for (int iImageIndex = 0; iImageIndex < stImageInfo.Length; iImageIndex++)
                    {
                        stImageInfo[iImageIndex].szInfo = "";
                        stImageInfo[iImageIndex].dispPoint = new Point(0, 0);
                    }
                }
            }
        }
        /// <summary>
        /// 説明メッセージ2(パルス入力方式選択)
        /// </summary>
        private EXPLANATION_INFO[] m_stExplanationPulseInput = new EXPLANATION_INFO[6];
        /// <summary>
        /// 説明メッセージ3(リング長の有効選択)
        /// </summary>
        private EXPLANATION_INFO[] m_stExplanationRingLength = new EXPLANATION_INFO[2];
        /// <summary>
        /// 説明メッセージ6(プリセット設定選択)
        /// </summary>
        private EXPLANATION_INFO[,] m_stExplanationPreset = new EXPLANATION_INFO[2, 4];
        /// <summary>
        /// 説明メッセージ7(許可信号設定選択)
        /// </summary>
        private EXPLANATION_INFO[] m_stExplanationEnable = new EXPLANATION_INFO[2];
        /// <summary>
        /// 説明メッセージ4(パルスモード)
        /// </summary>
        private EXPLANATION_INFO m_stExplanationPulse;
        /// <summary>
        /// 説明メッセージ5(回転モード)
        /// </summary>
        private EXPLANATION_INFO m_stExplanationRotation;

        /// <summary>
        /// グリッド色（未入力）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_Unselected = System.Drawing.Color.White;
        /// <summary>
        /// グリッド色（入力）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_Selected = System.Drawing.Color.LightBlue;
        /// <summary>
        /// グリッド色（グレー）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_Mask = System.Drawing.Color.Silver;
        /// <summary>
        /// グリッド色（コントロール）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_Control = System.Drawing.Color.FromArgb(214, 232, 255);
        /// <summary>
        /// グリッド色（エラー）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_Error = System.Drawing.Color.Red;
        /// <summary>
        /// グリッド色（エラー文字）
        /// </summary>
        private static readonly System.Drawing.Color GridColor_ErrorFont = System.Drawing.Color.White;
        /// <summary>
        /// Start row in the unit map for each pulse-input-mode index when the dialog is not for an
        /// added unit. For index 1 the rows with iDispRow from 9 to 17 are shown; indices 3 to 5
        /// all start at 27. The six entries match the six entries of m_stExplanationPulseInput.
        /// </summary>
        private static readonly int[] DispChannelStartCPU = new int[] { 0, 9, 18, 27, 27, 27 };
        /// <summary>
        /// Same lookup when m_bAddHighSpeedIO is true; for index 1 the shown iDispRow range is 3 to
        /// 5, since CannelCountUnit is 2 and the end test is inclusive.
        /// </summary>
        private static readonly int[] DispChannelStartUnit = new int[] { 0, 3, 6, 9, 9, 9 };

        /// <summary>
        /// Passed to ChgeableStr.Change for every row title and column caption written into the
        /// grid.
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// Chooses the unit-map request in Initialize, the first argument of both IParameterData
        /// lookups, and which of the two start-row tables UpdateGridInputSignal uses.
        /// </summary>
        private bool m_bAddHighSpeedIO;
        /// <summary>
        /// Owned by the caller; UpdateContorlerSetting clears and refills its SettingInfo, and the
        /// confirmation page reads it back, so the caller sees the last values built even if the
        /// dialog is later cancelled.
        /// </summary>
        private HSCounterSimpleSetting m_simpleSetting;
        /// <summary>
        /// コントロールクラス
        /// </summary>
        private ParameterChannelItemController m_itemController;
        /// <summary>
        /// Last accepted pulse-input-mode index; comboPulseMode_SelectedIndexChanged compares
        /// against it to detect a real change and restores it when the user cancels.
        /// </summary>
        private int m_iPulseInputMode;
        /// <summary>
        /// Last text accepted by LostFocusTextBox for the ring length box; it is written back into
        /// the box when a new entry fails the controller's check.
        /// </summary>
        private string m_szRingReng;
        private string m_szMeasureUnitTime1;
        private string m_szMeasureUnitTime2;
        private string m_szPNumPerRotation;
        private string m_szPresetValue;
        /// <summary>
        /// Explanation group size taken once in CreateCommonItem (840 by 280 from the designer);
        /// buttonDetail_Click restores this size and shifts the buttons and form by its height.
        /// </summary>
        private Size m_DetailOpenSize;
        /// <summary>
        /// IParameterDataクラスのインターフェース
        /// </summary>
        private IParameterData m_IParameterData;
        /// <summary>
        /// ハードウェア情報取得結果
        /// </summary>
        private List<ST_PARAM_WNDINFO_BUILTINUNITARRAY> m_stHSCounterSettingMap;
        /// <summary>
        /// 列制御情報取得結果
        /// </summary>
        private List<ST_PARAM_WNDINFO_COLSETTING> m_stColSettingInfo;
        /// <summary>
        /// 項目情報取得結果
        /// </summary>
        private List<ST_PARAM_WNDINFO_CHANNEL_ITEM> m_stWndInfoArray;

        #region Windows フォーム デザイナによって生成されたコード
        /// <summary>
        /// 必須のデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// パルス入力方式ラベル
        /// </summary>
        private Label labelPulseInput;

        /// <summary>
        /// シンプル設定ページ1（パルス入力方式選択）
        /// </summary>
        private RichTextBox textGridInput;

        private Label labelLegend;

        private Label labelLegendGrid1;

        private Label labelLegendGrid2;

        private Label labelLegendGrid3;

        /// <summary>
        /// The Text of this label and of the B, P and E labels below is the reference string that
        /// every grid scan compares cell text against, so the cell kinds are recognised only if the
        /// grid data uses exactly these captions.
        /// </summary>
        private Label labelLegendInputA;

        private Label labelLegendInputB;

        private Label labelLegendInputP;

        private Label labelLegendInputE;

        private Label labelLegendText1;

        private Label labelLegendText2;

        private Label labelLegendText3;

        private Label labelLegendText4;

        private Label labelLegendText5;

        private Label labelLegendText6;

        private Label labelLegendText7;

        /// <summary>
        /// パルス入力方式
        /// </summary>
        private Label labelPulseMode;

        /// <summary>
        /// パルス入力方式コンボボックス
        /// </summary>
        private ComboBox comboPulseMode;

        /// <summary>
        /// グリッド（パルス入力方式選択）
        /// </summary>
        private C1FlexGrid gridInputSignal;

        /// <summary>
        /// シンプル設定ページ2（動作モード設定）
        /// </summary>
        private Label labelModeSetting;

        /// <summary>
        /// 動作モード
        /// </summary>
        private Label labelOperationMode;

        /// <summary>
        /// 動作モードコンボボックス
        /// </summary>
        private ComboBox comboOperationMode;

        /// <summary>
        /// 動作モード決定方法の表示
        /// </summary>
        private Label labelOperationConst;

        /// <summary>
        /// シンプル設定ページ3（ノーマルモード）
        /// </summary>
        private Label labelNormalSetting;

        private Label labelRingLengtValid;

        /// <summary>
        /// ノーマルモード->リング長有効
        /// </summary>
        private ComboBox comboRingLengtValid;

        private Label labelRingLengt;

        /// <summary>
        /// ノーマルモード->リング長
        /// </summary>
        private TextBox textBoxRingLengt;

        private Label labelRingLengtRange;

        private Label labelPulseSetting;

        private Label labelMeasureUnitTime1;

        /// <summary>
        /// パルスモード->計測単位時間
        /// </summary>
        private TextBox textMeasureUnitTime1;

        private Label labelUnitMeasureUnitTime1;

        /// <summary>
        /// シンプル設定ページ5（回転モード）
        /// </summary>
        private Label labelRotationSetting;

        private Label labelMeasureUnitTime2;

        /// <summary>
        /// 回転モード->計測単位時間
        /// </summary>
        private TextBox textMeasureUnitTime2;

        private Label labelUnitMeasureUnitTime2;

        private Label labelPNumPerRotation;

        /// <summary>
        /// 回転モード->1回転当たりのパルス数
        /// </summary>
        private TextBox textPNumPerRotation;

        private Label labelUnitPNumPerRotation;

        /// <summary>
        /// シンプル設定ページ6（プリセットの設定）
        /// </summary>
        private Label labelPresetSetting;

        private Label labelPresetInputLogic;

        /// <summary>
        /// プリセット設定->プリセット入力論理
        /// </summary>
        private ComboBox comboPresetInputLogic;

        private Label labelPresetCtrlSwitch;

        /// <summary>
        /// プリセット設定->プリセット値操作
        /// </summary>
        private ComboBox comboPresetCtrlSwitch;

        private Label labelPresetValue;

        /// <summary>
        /// プリセット設定->プリセット値
        /// </summary>
        private TextBox textPresetValue;

        private Label labelPresetValueRange;

        /// <summary>
        /// sシンプル設定ページ7（許可信号の設定）
        /// </summary>
        private Label labelEnableSetting;

        private Label labelEnableInputLogic;

        /// <summary>
        /// 許可信号設定->入力論理
        /// </summary>
        private ComboBox comboEnableInputLogic;

        private Label labelConfirmation;

        /// <summary>
        /// Two columns by as many rows as the constructor counted: [0, n] holds item names at x =
        /// 20, [1, n] holds values at x = 260, each row 20 pixels below the last.
        /// </summary>
        private Label[,] labelConfirmationData;

        /// <summary>
        /// シンプル設定ページ1
        /// </summary>
        private GroupBox groupSimpleSetting1;

        /// <summary>
        /// シンプル設定ページ2
        /// </summary>
        private GroupBox groupSimpleSetting2;

        /// <summary>
        /// シンプル設定ページ3
        /// </summary>
        private GroupBox groupSimpleSetting3;

        /// <summary>
        /// シンプル設定ページ4
        /// </summary>
        private GroupBox groupSimpleSetting4;

        /// <summary>
        /// シンプル設定ページ5
        /// </summary>
        private GroupBox groupSimpleSetting5;

        /// <summary>
        /// シンプル設定ページ6
        /// </summary>
        private GroupBox groupSimpleSetting6;

        /// <summary>
        /// シンプル設定ページ7
        /// </summary>
        private GroupBox groupSimpleSetting7;

        private GroupBox groupExplanation;

        private GroupBox groupInputSignal;

        private GroupBox groupConfirmation;

        private Label labelExplanationTitle;

        private TextBox textExplanationInfo;

        private Label labelPictureTitle;

        /// <summary>
        /// Three caption labels created in CreateExplanation; no explanation entry may carry more
        /// than three IMAGE_INFO items, because UpdateExplanationInfo indexes this array with
        /// theirs.
        /// </summary>
        private Label[] labelPictureInfo;

        private PictureBox pictureExplanation;

        private Button buttonDetail;

        private Button buttonBack;

        /// <summary>
        /// Next and Completed sit at the same position (610, 640); the handlers keep only one of
        /// them visible and enabled at a time.
        /// </summary>
        private Button buttonNext;

        private Button buttonCancel;

        private Button buttonCompleted;
        #endregion

        /// <summary>
        /// Stores the arguments and sizes the confirmation label array before the controls exist;
        /// the labels themselves are created later in InitializeSettingConfirmation, so Initialize
        /// must run before the dialog is shown.
        /// </summary>
        public HSCounterSimpleSettingDialog(ulong llElementID, ParameterChannelItemController itemControl, HSCounterSimpleSetting simpleSetting, bool bAddHighSpeedIO)
        {
            m_llElementID = llElementID;
            m_itemController = itemControl;
            m_simpleSetting = simpleSetting;
            m_bAddHighSpeedIO = bAddHighSpeedIO;
            // One row for the pulse-input line plus one per confirmation entry, then one more per
            // entry that has a parent heading. With the ten entries listed and two headings (P and
            // E) this gives 10 + 1 + 2 = 13 rows, the most DisplaySettingConfirmation can fill.
            int iConfirmationDataLineCount = ConfirmationInfoList.Count + 1;
            foreach (CONFIRMATION_INFO itemConfirmationInfo in ConfirmationInfoList)
            {
                if (GXW3StringID.eID_NULL != itemConfirmationInfo.parentNameID)
                {
                    iConfirmationDataLineCount++;
                }
            }
            labelConfirmationData = new Label[2, iConfirmationDataLineCount];
            // The grid has to exist before C1FlexGridEx.UpdateEditOptions can act on it.
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(gridInputSignal);
        }

        /// <summary>
        /// ダイアログコンポーネントの初期化
        /// </summary>
        /// <returns></returns>
        public bool Initialize()
        {
            // ProvideService fills m_IParameterData through its out argument; the lookups below
            // use it directly.
            ServiceProvider sp = new ServiceProvider();
            sp.ProvideService<IParameterData>(out m_IParameterData);
            // The unit-map request differs only by its numeric argument, picked by
            // m_bAddHighSpeedIO; the returned list drives the rows that UpdateGridInputSignal
            // shows.
            if (!m_bAddHighSpeedIO)
            {
                m_stHSCounterSettingMap = m_itemController.GetBuiltInUnitArray(11);
            }
            else
            {
                m_stHSCounterSettingMap = m_itemController.GetBuiltInUnitArray(12);
            }
            //列制御情報
            m_stColSettingInfo = new List<ST_PARAM_WNDINFO_COLSETTING>();
            // Column settings are fetched with the same fixed key string as the channel items
            // below; on failure Initialize stops before any page is built.
            if (!m_IParameterData.GetWndInfo_ColSettingInfo(
                                        m_bAddHighSpeedIO,
                                        "HighSpeedIO12001",
                                        out m_stColSettingInfo))
            {
                return false;
            }
            //項目情報取得
            m_stWndInfoArray = new List<ST_PARAM_WNDINFO_CHANNEL_ITEM>();
            // Channel items are the source for every combo list, default text, item name and item
            // ID used later, so CreateCommonItem and the page initializers after it can only run
            // once this succeeds. CreateCommonItem must come first because CreatePulseInput shows
            // an explanation entry and uses labelPictureInfo, both made in CreateExplanation.
            if (!m_IParameterData.GetWndInfo_ChannelItem(
                                        m_bAddHighSpeedIO,
                                        "HighSpeedIO12001",
                                        out m_stWndInfoArray))
            {
                return false;
            }

            //共通部分の初期化
            CreateCommonItem();
            //シンプル設定ページ1ダイアログのコンポーネントの初期化
            CreatePulseInput();
            //動作モード設定選択ページダイアログのコンポーネントの初期化
            InitializeOperationMode();
            //ノーマルモード設定ダイアログのコンポーネントの初期化
            InitializeNormalMode();
            //パルスモードの設定ダイアログのコンポーネントの初期化
            InitializePulseMode();
            //回転モードの設定ダイアログのコンポーネントの初期化
            InitializeRotationMode();
            //プリセット設定ダイアログのコンポーネントの初期化
            InitializePresetMode();
            //許可信号設定ダイアログのコンポーネントの初期化
            InitializeEnableMode();
            //設定内容確認ページダイアログのコンポーネントの初期化
            InitializeSettingConfirmation();

            // Pages 2 to 7 and the confirmation page are built hidden here; only page 1 starts
            // visible, as set in InitializeComponent.
            return true;
        }

        /// <summary>
        /// 共通部分の初期化
        /// </summary>
        private void CreateCommonItem()
        {
            // Sets the shared header and button captions that no later page changes, except
            // buttonDetail, whose text buttonDetail_Click switches.
            labelExplanationTitle.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_SimpleExplanation);
            //説明情報の初期化
            CreateExplanation();
            //ボタン
            buttonDetail.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_DISP_Detail);
            buttonBack.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_BuCB_Back);
            buttonNext.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_BuCB_Next);
            buttonCancel.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_BuCB_Cancel);
            buttonCompleted.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_BuCB_Completed);
            // Captured after InitializeComponent has sized the group, so it holds the expanded
            // size used by the detail toggle.
            m_DetailOpenSize=groupExplanation.Size;
        }

        /// <summary>
        /// 説明情報の初期化
        /// </summary>
        private void CreateExplanation()
        {
            //イメージ情報
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HSCounterSimpleSettingDialog));
            // Assigning an empty ContextMenu replaces the text box's default right-click menu,
            // leaving an empty menu on right-click.
            textExplanationInfo.ContextMenu = new ContextMenu();

            // The labels are added to groupExplanation over the picture; UpdateExplanationInfo
            // sets their text, position and visibility for each page.
            labelPictureInfo = new Label[3];
            for (int iImageInfoLoop = 0; iImageInfoLoop < labelPictureInfo.Length; iImageInfoLoop++)
            {
                this.labelPictureInfo[iImageInfoLoop] = new Label();
                this.labelPictureInfo[iImageInfoLoop].Name = "labelPictureInfo" + iImageInfoLoop;
                this.labelPictureInfo[iImageInfoLoop].Size = new System.Drawing.Size(225, 30);
                this.labelPictureInfo[iImageInfoLoop].TabStop = false;
                this.labelPictureInfo[iImageInfoLoop].TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                // Bold is OR-ed into the label's current style, so any style it already has is
                // kept.
                this.labelPictureInfo[iImageInfoLoop].Font = new System.Drawing.Font(labelPictureInfo[iImageInfoLoop].Font,
                                                labelPictureInfo[iImageInfoLoop].Font.Style | System.Drawing.FontStyle.Bold);
                this.groupExplanation.Controls.Add(labelPictureInfo[iImageInfoLoop]);
            }
            this.labelPictureTitle.Font = new System.Drawing.Font(labelPictureTitle.Font,
                                                labelPictureTitle.Font.Style | System.Drawing.FontStyle.Bold);

            //説明情報
            //パルス入力方式選択時
            m_stExplanationPulseInput[0].image = (Image)(resources.GetObject("PulseInputMode_1"));
            m_stExplanationPulseInput[0].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_1);
            m_stExplanationPulseInput[0].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_1);
            // Each IMAGE_INFO array is sized to the captions that picture needs: three here, two
            // for modes 4 to 6 and for ring length, three for pulse, rotation, preset and enable
            // pictures.
            m_stExplanationPulseInput[0].stImageInfo = new IMAGE_INFO[3];
            m_stExplanationPulseInput[0].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelA);
            // Only the vertical position differs between captions; x stays 0 so the right-aligned
            // 225-pixel labels end at the same point.
            m_stExplanationPulseInput[0].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 105);
            m_stExplanationPulseInput[0].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountDirection);
            m_stExplanationPulseInput[0].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 163);
            m_stExplanationPulseInput[0].stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationPulseInput[0].stImageInfo[2].dispPoint = new System.Drawing.Point(0, 230);

            m_stExplanationPulseInput[1].image = (Image)(resources.GetObject("PulseInputMode_2"));
            m_stExplanationPulseInput[1].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_2);
            m_stExplanationPulseInput[1].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_2);
            m_stExplanationPulseInput[1].stImageInfo = new IMAGE_INFO[3];
            m_stExplanationPulseInput[1].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelA);
            m_stExplanationPulseInput[1].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 105);
            // A caption can hold two lines: the channel hint, a newline, then the Range_Template
            // string formatted with a second resource string.
            m_stExplanationPulseInput[1].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelB) + "\n" + 
                                                                string.Format(StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_Range_Template), 
                                                                StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountDirection));
            m_stExplanationPulseInput[1].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 163);
            m_stExplanationPulseInput[1].stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationPulseInput[1].stImageInfo[2].dispPoint = new System.Drawing.Point(0, 230);

            m_stExplanationPulseInput[2].image = (Image)(resources.GetObject("PulseInputMode_3"));
            m_stExplanationPulseInput[2].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_3);
            m_stExplanationPulseInput[2].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_3);
            m_stExplanationPulseInput[2].stImageInfo = new IMAGE_INFO[3];
            m_stExplanationPulseInput[2].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelA) + "\n" +
                                                                string.Format(StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_Range_Template),
                                                                StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountUp));
            m_stExplanationPulseInput[2].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 105);
            m_stExplanationPulseInput[2].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelB) + "\n" +
                                                                string.Format(StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_Range_Template),
                                                                StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountDown));
            m_stExplanationPulseInput[2].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 168);
            m_stExplanationPulseInput[2].stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationPulseInput[2].stImageInfo[2].dispPoint = new System.Drawing.Point(0, 230);

            m_stExplanationPulseInput[3].image = (Image)(resources.GetObject("PulseInputMode_4"));
            m_stExplanationPulseInput[3].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_4);
            m_stExplanationPulseInput[3].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_4);
            // Mode index 3 uses two captions; indices 4 and 5 reuse this same array below.
            m_stExplanationPulseInput[3].stImageInfo = new IMAGE_INFO[2];
            m_stExplanationPulseInput[3].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelA);
            m_stExplanationPulseInput[3].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 130);
            m_stExplanationPulseInput[3].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelB);
            m_stExplanationPulseInput[3].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 215);

            m_stExplanationPulseInput[4].image = (Image)(resources.GetObject("PulseInputMode_5"));
            m_stExplanationPulseInput[4].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_5);
            m_stExplanationPulseInput[4].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_5);
            // Shares the array object with entry 3, so entries 3, 4 and 5 show the same captions
            // at the same positions.
            m_stExplanationPulseInput[4].stImageInfo = m_stExplanationPulseInput[3].stImageInfo;

            m_stExplanationPulseInput[5].image = (Image)(resources.GetObject("PulseInputMode_6"));
            m_stExplanationPulseInput[5].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_Sentence_6);
            m_stExplanationPulseInput[5].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PulseInputMode_ImageTitle_6);
            m_stExplanationPulseInput[5].stImageInfo = m_stExplanationPulseInput[3].stImageInfo;

            //リング長の有効
            m_stExplanationRingLength[0].image = (Image)(resources.GetObject("RingLength_1"));
            m_stExplanationRingLength[0].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterRingLen_Sentence_1);
            m_stExplanationRingLength[0].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterRingLen_ImageTitle_1);
            m_stExplanationRingLength[0].stImageInfo = new IMAGE_INFO[2];
            m_stExplanationRingLength[0].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_RingLength);
            m_stExplanationRingLength[0].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 110);
            m_stExplanationRingLength[0].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationRingLength[0].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 215);

            m_stExplanationRingLength[1].image = (Image)(resources.GetObject("RingLength_2"));
            m_stExplanationRingLength[1].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterRingLen_Sentence_2);
            m_stExplanationRingLength[1].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterRingLen_ImageTitle_2);
            // Both ring-length entries share captions and differ only in picture, sentence and
            // title.
            m_stExplanationRingLength[1].stImageInfo = m_stExplanationRingLength[0].stImageInfo;

            //パルスモード選択時
            m_stExplanationPulse.image = (Image)(resources.GetObject("PulseMode"));
            m_stExplanationPulse.szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_SelectedPulseMode);
            m_stExplanationPulse.szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterMode_ImageTitle);
            // Pulse and rotation entries use the same caption texts and positions but separate
            // arrays.
            m_stExplanationPulse.stImageInfo = new IMAGE_INFO[3];
            m_stExplanationPulse.stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_MeasureUnitTime);
            m_stExplanationPulse.stImageInfo[0].dispPoint = new System.Drawing.Point(0, 100);
            m_stExplanationPulse.stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_RingLength);
            m_stExplanationPulse.stImageInfo[1].dispPoint = new System.Drawing.Point(0, 150);
            m_stExplanationPulse.stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationPulse.stImageInfo[2].dispPoint = new System.Drawing.Point(0, 225);

            //回転モード選択時
            m_stExplanationRotation.image = (Image)(resources.GetObject("RotationMode"));
            m_stExplanationRotation.szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_SelectedRotationMode);
            m_stExplanationRotation.szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_HSCounterMode_ImageTitle);
            m_stExplanationRotation.stImageInfo = new IMAGE_INFO[3];
            m_stExplanationRotation.stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_MeasureUnitTime);
            m_stExplanationRotation.stImageInfo[0].dispPoint = new System.Drawing.Point(0, 100);
            m_stExplanationRotation.stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_RingLength);
            m_stExplanationRotation.stImageInfo[1].dispPoint = new System.Drawing.Point(0, 150);
            m_stExplanationRotation.stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationRotation.stImageInfo[2].dispPoint = new System.Drawing.Point(0, 225);

            //プリセット設定選択時
            m_stExplanationPreset[0, 0].image = (Image)(resources.GetObject("PresetInput_1"));
            m_stExplanationPreset[0, 0].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_1);
            m_stExplanationPreset[0, 0].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_1);
            // All eight preset entries, indexed [input logic, control switch], share the captions
            // of [0, 0].
            m_stExplanationPreset[0, 0].stImageInfo = new IMAGE_INFO[3];
            m_stExplanationPreset[0, 0].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelP);
            m_stExplanationPreset[0, 0].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 98);
            m_stExplanationPreset[0, 0].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_RingLength);
            m_stExplanationPreset[0, 0].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 150);
            m_stExplanationPreset[0, 0].stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationPreset[0, 0].stImageInfo[2].dispPoint = new System.Drawing.Point(0, 208);

            m_stExplanationPreset[0, 1].image = (Image)(resources.GetObject("PresetInput_2"));
            m_stExplanationPreset[0, 1].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_2);
            m_stExplanationPreset[0, 1].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_2);
            // The 2 by 4 table is read with the two preset combo indices, so those combos must
            // yield indices below 2 and 4.
            m_stExplanationPreset[0, 1].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[0, 2].image = (Image)(resources.GetObject("PresetInput_3"));
            m_stExplanationPreset[0, 2].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_3);
            m_stExplanationPreset[0, 2].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_3);
            m_stExplanationPreset[0, 2].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[0, 3].image = (Image)(resources.GetObject("PresetInput_4"));
            m_stExplanationPreset[0, 3].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_4);
            m_stExplanationPreset[0, 3].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_4);
            m_stExplanationPreset[0, 3].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[1, 0].image = (Image)(resources.GetObject("PresetInput_5"));
            m_stExplanationPreset[1, 0].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_5);
            m_stExplanationPreset[1, 0].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_5);
            m_stExplanationPreset[1, 0].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[1, 1].image = (Image)(resources.GetObject("PresetInput_6"));
            m_stExplanationPreset[1, 1].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_6);
            m_stExplanationPreset[1, 1].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_6);
            m_stExplanationPreset[1, 1].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[1, 2].image = (Image)(resources.GetObject("PresetInput_7"));
            m_stExplanationPreset[1, 2].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_7);
            m_stExplanationPreset[1, 2].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_7);
            m_stExplanationPreset[1, 2].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            m_stExplanationPreset[1, 3].image = (Image)(resources.GetObject("PresetInput_8"));
            m_stExplanationPreset[1, 3].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_Sentence_8);
            m_stExplanationPreset[1, 3].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PresetInput_ImageTitle_8);
            m_stExplanationPreset[1, 3].stImageInfo = m_stExplanationPreset[0, 0].stImageInfo;

            //許可信号設定選択時
            m_stExplanationEnable[0].image = (Image)(resources.GetObject("EnableInput_1"));
            m_stExplanationEnable[0].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_EnableInputMode_Sentence_1);
            m_stExplanationEnable[0].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_EnableInputMode_ImageTitle_1);
            m_stExplanationEnable[0].stImageInfo = new IMAGE_INFO[3];
            m_stExplanationEnable[0].stImageInfo[0].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelE);
            m_stExplanationEnable[0].stImageInfo[0].dispPoint = new System.Drawing.Point(0, 98);
            m_stExplanationEnable[0].stImageInfo[1].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_RingLength);
            m_stExplanationEnable[0].stImageInfo[1].dispPoint = new System.Drawing.Point(0, 150);
            m_stExplanationEnable[0].stImageInfo[2].szInfo = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_Title_CountValue);
            m_stExplanationEnable[0].stImageInfo[2].dispPoint = new System.Drawing.Point(0, 208);

            m_stExplanationEnable[1].image = (Image)(resources.GetObject("EnableInput_2"));
            m_stExplanationEnable[1].szSentence = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_EnableInputMode_Sentence_2);
            m_stExplanationEnable[1].szImageTitle = StringResource.Instance.GetString(
                                                                GXW3StringID.eID_PARAM_MESSAGE_EnableInputMode_ImageTitle_2);
            // Both enable entries share captions; comboEnableInputLogic's index picks which one is
            // shown.
            m_stExplanationEnable[1].stImageInfo = m_stExplanationEnable[0].stImageInfo;
        }

        /// <summary>
        /// シンプル設定ページ1ダイアログのコンポーネントの初期化
        /// </summary>
        private void CreatePulseInput()
        {
            //タイトル
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PulseInput));

            //シンプル設定ページ1表示項目名称
            labelPulseInput.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_NoSelectedPulseInput);
            // The instruction text is set before ChangeBoldString runs, since that method searches
            // the current text.
            textGridInput.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_SelectPulseInputMode);
            // Every occurrence of the ClickedChar resource string inside the instruction is made
            // bold.
            this.ChangeBoldString(textGridInput, StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_ClickedChar));
            labelLegend.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_LegendInformation);
            labelLegendInputA.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_CAPTION_HighSpeedIO_3_5_2_1);
            labelLegendInputB.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_CAPTION_HighSpeedIO_3_5_2_2);
            labelLegendInputP.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_CAPTION_HighSpeedIO_3_5_2_3);
            labelLegendInputE.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_CAPTION_HighSpeedIO_3_5_2_4);
            labelLegendText1.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_SelectedColor);
            labelLegendText2.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_UnSelectedColor);
            labelLegendText3.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_MaskColor);
            labelLegendText4.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelA);
            labelLegendText5.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelB);
            labelLegendText6.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelP);
            labelLegendText7.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_HintChannelE);

            //名称/コンボボックスの生成
            this.CreateComboItem(14782u, comboPulseMode, labelPulseMode);
            // After CreateComboItem has filled the list from node 14782, the last entry is
            // dropped, so the remaining indices line up with the six-entry explanation and
            // start-row tables.
            comboPulseMode.Items.Remove(comboPulseMode.Items[comboPulseMode.Items.Count - 1]);

            //テーブル
            groupInputSignal.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_Usage);
            groupInputSignal.Font = new System.Drawing.Font(groupInputSignal.Font, groupInputSignal.Font.Style | System.Drawing.FontStyle.Bold);
            // XOR flips the bold bit: if the grid's font is bold, as the group box font just made
            // bold would give it, it becomes regular; otherwise it becomes bold.
            this.gridInputSignal.Font = new System.Drawing.Font(this.gridInputSignal.Font, this.gridInputSignal.Font.Style^System.Drawing.FontStyle.Bold);

            // CreateComboItem selected index 0, so the first grid build and explanation use that
            // mode.
            m_iPulseInputMode = comboPulseMode.SelectedIndex;
            UpdateGridInputSignal();
            UpdateExplanationInfo(m_stExplanationPulseInput[m_iPulseInputMode]);

            //イベント
            gridInputSignal.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridInputSignal_MouseDoubleClick);
            // Handlers are attached after the first fill, so setting SelectedIndex inside
            // CreateComboItem does not run comboPulseMode_SelectedIndexChanged during setup.
            gridInputSignal.LostFocus += new System.EventHandler(this.gridInputSignal_LostFocus);
            comboPulseMode.SelectedIndexChanged += new System.EventHandler(this.comboPulseMode_SelectedIndexChanged);
        }

        /// <summary>
        /// 動作モード設定選択ページダイアログのコンポーネントの初期化
        /// </summary>
        private void InitializeOperationMode()
        {
            //動作モードの設定（シンプル設定ページ2）
            labelModeSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleMode);
            //ラベル/コンボボックスの初期化
            this.CreateComboItem(14781u, comboOperationMode, labelOperationMode);

            //イベント
            comboOperationMode.SelectedIndexChanged += new System.EventHandler(comboOperationMode_SelectedIndexChanged);
        }

        /// <summary>
        /// ノーマルモード設定ダイアログのコンポーネントの初期化
        /// （シンプル設定ページ3）
        /// </summary>
        private void InitializeNormalMode()
        {
            labelNormalSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleNormalMode);
            labelOperationConst.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_ModeConst);
            // Fills the ring-length-valid combo and selects index 0, the same index for which its
            // handler disables the ring length box.
            CreateComboItem(14790u, comboRingLengtValid, labelRingLengtValid);
            // Loads the default ring length text and the unit and range caption.
            CreateTextItem(14791u, textBoxRingLengt, labelRingLengt, labelRingLengtRange);
            // The default becomes the first rollback value for LostFocusTextBox.
            m_szRingReng = textBoxRingLengt.Text;
            //初期化
            textBoxRingLengt.Enabled = false;

            //イベント
            comboRingLengtValid.SelectedIndexChanged += new System.EventHandler(comboRingLengtValid_SelectedIndexChanged);
        }

        /// <summary>
        /// パルスモードの設定ダイアログのコンポーネントの初期化
        /// （シンプル設定ページ4）
        /// </summary>
        private void InitializePulseMode()
        {
            labelPulseSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimplePulseMode);
            CreateTextItem(14792u,
                            textMeasureUnitTime1, labelMeasureUnitTime1, labelUnitMeasureUnitTime1);
            // Rollback value for the page-4 measure-time box, which uses the same node as the
            // page-5 box but its own field.
            m_szMeasureUnitTime1 = textMeasureUnitTime1.Text;
        }

        /// <summary>
        /// 回転モードの設定ダイアログのコンポーネントの初期化
        /// （シンプル設定ページ5）
        /// </summary>
        private void InitializeRotationMode()
        {
            labelRotationSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleRotationMode);
            // Pages 4 and 5 both edit node 14792; UpdateContorlerSetting takes the value from
            // whichever box matches the chosen operation mode.
            CreateTextItem(14792u,
                            textMeasureUnitTime2, labelMeasureUnitTime2, labelUnitMeasureUnitTime2);
            CreateTextItem(14793u,
                            textPNumPerRotation, labelPNumPerRotation, labelUnitPNumPerRotation);
            // Each text box keeps its own rollback copy, so an invalid entry restores that box's
            // own last good value.
            m_szMeasureUnitTime2 = textMeasureUnitTime2.Text;
            m_szPNumPerRotation = textPNumPerRotation.Text;
        }

        /// <summary>
        /// プリセット設定ダイアログのコンポーネントの初期化
        /// （シンプル設定ページ6）
        /// </summary>
        private void InitializePresetMode()
        {
            // Both preset combos start at index 0, which selects explanation entry [0, 0] when the
            // page is first shown.
            this.labelPresetSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimplePresetSetting);
            CreateComboItem(14784u, comboPresetInputLogic, labelPresetInputLogic);
            CreateComboItem(14786u, comboPresetCtrlSwitch, labelPresetCtrlSwitch);
            CreateTextItem(14787u, textPresetValue, labelPresetValue, labelPresetValueRange);
            // Starting rollback value for the preset value box.
            m_szPresetValue = textPresetValue.Text;

            //イベント
            comboPresetInputLogic.SelectedIndexChanged += new System.EventHandler(ChangeImagePreset_SelectedIndexChanged);
            // Both preset combos share one handler because the explanation is looked up by the
            // pair of indices.
            comboPresetCtrlSwitch.SelectedIndexChanged += new System.EventHandler(ChangeImagePreset_SelectedIndexChanged);
        }

        /// <summary>
        /// 許可信号設定ダイアログのコンポーネントの初期化
        /// （シンプル設定ページ7）
        /// </summary>
        private void InitializeEnableMode()
        {
            this.labelEnableSetting.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleEnableSetting);
            // Fills the enable-logic combo and selects index 0.
            CreateComboItem(14789u, comboEnableInputLogic, labelEnableInputLogic);

            //イベント
            comboEnableInputLogic.SelectedIndexChanged += new System.EventHandler(comboEnableInputLogic_SelectedIndexChanged);
        }

        /// <summary>
        /// 設定内容確認ページダイアログのコンポーネントの初期化
        /// </summary>
        private void InitializeSettingConfirmation()
        {
            // The header label is part of the designer layout; the data labels below are created
            // here and added to groupConfirmation.
            labelConfirmation.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_SettingConfirmationHead);

            //ラベルの初期化
            for (int iLoop = 0; iLoop < labelConfirmationData.GetLength(1); iLoop++)
            {
                // Row n sits at y = 20n + 65, so the 13 rows run from 65 to 305 inside the
                // 350-pixel confirmation group.
                labelConfirmationData[0, iLoop] = new Label();
                labelConfirmationData[0, iLoop].Name = "labelSettingConfirmationData0." + iLoop;
                labelConfirmationData[0, iLoop].Location = new System.Drawing.Point(20, iLoop * 20 + 65);
                labelConfirmationData[0, iLoop].Size = new System.Drawing.Size(240, 20);
                labelConfirmationData[0, iLoop].TabStop = false;
                labelConfirmationData[0, iLoop].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                labelConfirmationData[0, iLoop].Font = new System.Drawing.Font(labelConfirmationData[0, iLoop].Font,
                                                labelConfirmationData[0, iLoop].Font.Style | System.Drawing.FontStyle.Bold);
                this.groupConfirmation.Controls.Add(labelConfirmationData[0, iLoop]);

                labelConfirmationData[1, iLoop] = new Label();
                labelConfirmationData[1, iLoop].Name = "labelSettingConfirmationData1." + iLoop;
                // The value column starts where the 240-wide name column ends, at x = 260.
                labelConfirmationData[1, iLoop].Location = new System.Drawing.Point(260, iLoop * 20 + 65);
                labelConfirmationData[1, iLoop].Size = new System.Drawing.Size(300, 20);
                labelConfirmationData[1, iLoop].TabStop = false;
                labelConfirmationData[1, iLoop].TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.groupConfirmation.Controls.Add(labelConfirmationData[1, iLoop]);
            }
        }

        /// <summary>
        /// コンボボックスの選択状態が変更されたときの処理
        /// 動作モードの有効判定
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void comboOperationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With page 2 still visible DisplayForOperationMode only swaps the explanation, so
            // changing the mode here previews it without leaving the page.
            DisplayForOperationMode();
        }

        /// <summary>
        /// パルス入力方式の選択状態が変更されたときの処理
        /// パルス入力方向判定
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void comboPulseMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択された更新のモードと違うか
            if (m_iPulseInputMode != comboPulseMode.SelectedIndex)
            {
                //選択されているかを判定する
                if (this.IsSelectedInputSignal())
                {
                    //CAUTION	選択中のチャンネルは初期化されます。
                    DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PulseInputModeChenged),
                                StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    // Cancel is the default button, so pressing Enter on this warning keeps the
                    // current grid selections.
                    if (DialogResult.Cancel == result)
                    {
                        // Restoring the index raises this handler again, but then
                        // m_iPulseInputMode equals SelectedIndex and the handler returns without
                        // acting.
                        comboPulseMode.SelectedIndex = m_iPulseInputMode;
                        return;
                    }
                }
                // The grid is rebuilt for the new mode, which drops every selection; that is the
                // loss the warning above announces.
                m_iPulseInputMode = comboPulseMode.SelectedIndex;
                UpdateGridInputSignal();
                UpdateExplanationInfo(m_stExplanationPulseInput[m_iPulseInputMode]);
            }
        }

        /// <summary>
        /// リング長有効選択の選択状態が変更されたときの処理
        /// リング長有効判定
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void comboRingLengtValid_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The explanation array has two entries, so the ring-length-valid combo is expected to
            // offer exactly two choices.
            UpdateExplanationInfo(m_stExplanationRingLength[comboRingLengtValid.SelectedIndex]);
            // Index 0 disables the ring length box; any other index enables it, and
            // UpdateContorlerSetting writes ring length only for index 1.
            if (0 == comboRingLengtValid.SelectedIndex)
            {
                textBoxRingLengt.Enabled = false;
            }
            else
            {
                textBoxRingLengt.Enabled = true;
            }
        }

        /// <summary>
        /// 詳細ボタンがクリックされた処理
        /// 説明文の開く、閉じる制御
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonDetail_Click(object sender, EventArgs e)
        {
            //サイズが0の場合は、以前の大きさに戻す
            if (0 == groupExplanation.Size.Height)
            {
                // A zero height means the panel is collapsed; restoring it moves the buttons and
                // the form down by the stored height. With the 280-pixel panel, buttons at y = 360
                // return to 640.
                this.groupExplanation.Size = m_DetailOpenSize;
                this.buttonDetail.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_DISP_Detail);
                // Every button is shifted by the same amount so their positions relative to the
                // panel stay fixed.
                this.buttonDetail.Location = new System.Drawing.Point(buttonDetail.Location.X, buttonDetail.Location.Y + m_DetailOpenSize.Height);
                this.buttonBack.Location = new System.Drawing.Point(buttonBack.Location.X, buttonBack.Location.Y + m_DetailOpenSize.Height);
                this.buttonNext.Location = new System.Drawing.Point(buttonNext.Location.X, buttonNext.Location.Y + m_DetailOpenSize.Height);
                this.buttonCancel.Location = new System.Drawing.Point(buttonCancel.Location.X, buttonCancel.Location.Y + m_DetailOpenSize.Height);
                this.buttonCompleted.Location = new System.Drawing.Point(buttonCompleted.Location.X, buttonCompleted.Location.Y + m_DetailOpenSize.Height);
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height + m_DetailOpenSize.Height);
            }
            else
            {
                //サイズ小さくする
                this.groupExplanation.Size = new System.Drawing.Size(m_DetailOpenSize.Width, 0);
                // Collapsing keeps the width but sets height 0; the button text switches to the
                // Brief resource string while collapsed.
                this.buttonDetail.Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_DISP_Brief);
                this.buttonDetail.Location = new System.Drawing.Point(buttonDetail.Location.X, buttonDetail.Location.Y - m_DetailOpenSize.Height);
                this.buttonBack.Location = new System.Drawing.Point(buttonBack.Location.X, buttonBack.Location.Y - m_DetailOpenSize.Height);
                this.buttonNext.Location = new System.Drawing.Point(buttonNext.Location.X, buttonNext.Location.Y - m_DetailOpenSize.Height);
                this.buttonCancel.Location = new System.Drawing.Point(buttonCancel.Location.X, buttonCancel.Location.Y - m_DetailOpenSize.Height);
                this.buttonCompleted.Location = new System.Drawing.Point(buttonCompleted.Location.X, buttonCompleted.Location.Y - m_DetailOpenSize.Height);
                this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - m_DetailOpenSize.Height);
            }

        }

        /// <summary>
        /// 戻るボタンがクリックされた処理
        /// ページを戻る
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Filled by GetSelectedInputSignalPE only on the branches that need it; elsewhere they
            // stay false.
            bool bSelectedP = false;
            bool bSelectedE = false;

            //パルス入力方式設定ページを表示
            if (this.groupSimpleSetting2.Visible)//動作モード設定=>パルス入力方式設定
            {
                // Going from page 2 back to page 1 resets every later page, so the user is asked
                // first with Cancel as the default.
                DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_BackConfirmationForOperationMode),
                            StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (DialogResult.Cancel == result)
                {
                    return;
                }
                this.groupSimpleSetting2.Visible = false;
                this.groupSimpleSetting2.Enabled = false;
                // DisplayPulseInput re-runs the page initializers, returning combos and text boxes
                // to their defaults while keeping the grid selections.
                this.DisplayPulseInput();
            }
            else if (this.groupSimpleSetting3.Visible)//ノーマルモード=>動作モード設定
            {
                this.groupSimpleSetting3.Visible = false;
                this.groupSimpleSetting3.Enabled = false;
                // Pages 3, 4 and 5 each go back to the operation-mode page, where the mode can be
                // changed again.
                this.DisplayOperationModeSetting();
            }
            else if (this.groupSimpleSetting4.Visible)
            {
                this.groupSimpleSetting4.Visible = false;
                this.groupSimpleSetting4.Enabled = false;
                this.DisplayOperationModeSetting();
            }
            else if (this.groupSimpleSetting5.Visible)
            {
                this.groupSimpleSetting5.Visible = false;
                this.groupSimpleSetting5.Enabled = false;
                this.DisplayOperationModeSetting();
            }
            else if (this.groupSimpleSetting6.Visible)
            {
                this.groupSimpleSetting6.Visible = false;
                this.groupSimpleSetting6.Enabled = false;
                // With page 2 hidden, DisplayForOperationMode reopens the page for the chosen
                // mode.
                this.DisplayForOperationMode();
            }
            else if (this.groupSimpleSetting7.Visible)
            {
                this.groupSimpleSetting7.Visible = false;
                this.groupSimpleSetting7.Enabled = false;
                // Page 7 is entered from page 6 when P is selected, otherwise straight from a mode
                // page, so going back follows the same rule.
                GetSelectedInputSignalPE(ref bSelectedP, ref bSelectedE);
                if (bSelectedP)
                {
                    this.DisplayPresetSetting();
                }
                else
                {
                    this.DisplayForOperationMode();
                }
            }
            else if (this.groupConfirmation.Visible)
            {
                // The confirmation page is reached from the last applicable page, checked in the
                // order E, P, then mode page.
                this.groupConfirmation.Visible = false;
                this.groupConfirmation.Enabled = false;
                GetSelectedInputSignalPE(ref bSelectedP, ref bSelectedE);
                if (bSelectedE)
                {
                    this.DisplayEnableSetting();
                }
                else if (bSelectedP)
                {
                    this.DisplayPresetSetting();
                }
                else
                {
                    DisplayForOperationMode();
                }
                // DisplaySettingConfirmation hid the grid group and swapped Next for Completed;
                // these lines undo that.
                this.groupInputSignal.Visible = true;
                this.groupInputSignal.Enabled = true;
                this.buttonNext.Visible = true;
                this.buttonNext.Enabled = true;
                this.buttonCompleted.Visible = false;
                this.buttonCompleted.Enabled = false;
            }
        }

        /// <summary>
        /// 次へボタンがクリックされた処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            // P and E flags are read once at the start, before any page is hidden, and steer where
            // Next goes.
            bool bSelectedP = false;
            bool bSelectedE = false;
            bool bDisplayConfirmation = false;
            GetSelectedInputSignalPE(ref bSelectedP, ref bSelectedE);

            if (groupSimpleSetting1.Visible)//パルス入力方式設定
            {
                // Leaving page 1 needs at least one selected input cell.
                if (!this.IsSelectedInputSignal())
                {
                    MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_NoSelectedPulseInput),
                            StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    return;
                }
                groupSimpleSetting1.Visible = false;
                groupSimpleSetting1.Enabled = false;
                buttonBack.Visible = true;
                DisplayOperationModeSetting();
                // When P is selected the operation mode is forced to normal and the combo is
                // locked, so pages 4 and 5 are not reached with P selected.
                if (bSelectedP)
                {
                    this.comboOperationMode.SelectedIndex = OperationModeNormal;
                    this.comboOperationMode.Enabled = false;
                }
                else
                {
                    this.comboOperationMode.Enabled = true;
                }
                // Page 2 is still visible here, so this call only refreshes the explanation for
                // the current mode.
                this.DisplayForOperationMode();
                return;
            }
            else if (this.groupSimpleSetting2.Visible == true)//動作モード設定
            {
                // Hiding page 2 first makes DisplayForOperationMode open the page for the chosen
                // mode.
                this.groupSimpleSetting2.Visible = false;
                this.groupSimpleSetting2.Enabled = false;
                this.DisplayForOperationMode();
                return;
            }
            else if (groupSimpleSetting3.Visible == true)//ノーマルモード設定
            {
                this.groupSimpleSetting3.Visible = false;
                this.groupSimpleSetting3.Enabled = false;
                // From the normal-mode page the confirmation comes next only when neither P nor E
                // is selected; otherwise the dispatch below opens preset or enable.
                if (!bSelectedP && !bSelectedE)
                {
                    bDisplayConfirmation = true;
                }
            }
            else if (this.groupSimpleSetting4.Visible == true)//パルスモード設定
            {
                this.groupSimpleSetting4.Visible = false;
                this.groupSimpleSetting4.Enabled = false;
                // Pages 4 and 5 are only reached without P, so only E decides whether the enable
                // page comes next.
                if (!bSelectedE)
                {
                    bDisplayConfirmation = true;
                }
            }
            else  if (this.groupSimpleSetting5.Visible == true)//回転定数設定
            {
                this.groupSimpleSetting5.Visible = false;
                this.groupSimpleSetting5.Enabled = false;
                if (!bSelectedE)
                {
                    bDisplayConfirmation = true;
                }
            }
            else if (this.groupSimpleSetting6.Visible == true)//プリセット設定
            {
                this.groupSimpleSetting6.Visible = false;
                this.groupSimpleSetting6.Enabled = false;
                // Clearing the P flag keeps the dispatch below from reopening the preset page just
                // left.
                bSelectedP = false;
                if (!bSelectedE)
                {
                    bDisplayConfirmation = true;
                }
            }
            else if (this.groupSimpleSetting7.Visible == true)//許可信号設定
            {
                this.groupSimpleSetting7.Visible = false;
                this.groupSimpleSetting7.Enabled = false;
                // The enable page is the last one, so both flags are cleared and the confirmation
                // follows.
                bDisplayConfirmation = true;
                bSelectedP = false;
                bSelectedE = false;
            }

            // Dispatch priority is preset, then enable, then confirmation.
            if (bSelectedP)
            {
                DisplayPresetSetting();
            }
            else if (bSelectedE)
            {
                DisplayEnableSetting();
            }
            else if (bDisplayConfirmation)
            {
                // The setting must be filled before the confirmation page is drawn, since that
                // page reads its values from m_simpleSetting.
                UpdateContorlerSetting();
                DisplaySettingConfirmation();
            }
        }

        /// <summary>
        /// キャンセルボタンがクリックされた処理
        /// シンプル設定処理を中断して終了する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //キャンセルすると入力信号の設定がリセットされます。
            DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_QUERY_RESET_WHEN_EXIT),
                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // OK closes with DialogResult.Cancel; Cancel leaves the dialog open on the current
            // page.
            if (DialogResult.OK == result)
            {
                this.DialogResult = DialogResult.Cancel;
                // The closing handler is detached first so Close does not show a second reset
                // prompt; removing a new delegate for the same method and target removes the
                // attached one.
                this.FormClosing -= new FormClosingEventHandler(this.HSCounterSimpleSettingDialog_FormClosing);
                this.Close();
            }
        }

        /// <summary>
        /// 完了ボタンがクリックされた処理
        /// 各値を反映して終了する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void buttonCompleted_Click(object sender, EventArgs e)
        {
            //OK=>入力信号の設定がリセットされます。
            DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_QUERY_RESET_WHEN_OK),
                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == result)
            {
                // Completed closes with DialogResult.OK after its own confirmation, again without
                // the closing prompt.
                this.DialogResult = DialogResult.OK;
                this.FormClosing -= new FormClosingEventHandler(this.HSCounterSimpleSettingDialog_FormClosing);
                this.Close();
            }
        }

        /// <summary>
        /// ダイアログを閉じる前に実行される処理
        /// ダイアログ途中の中断
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void HSCounterSimpleSettingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //メッセージ：Cancelすると入力信号の設定がリセットされます。   BtnOK / BtnCancel
            DialogResult result = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_QUERY_RESET_WHEN_EXIT),
                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            // Reached for any close not started by Cancel or Completed; choosing Cancel here keeps
            // the form open.
            if (DialogResult.Cancel == result)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// グリッドがダブルクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void gridInputSignal_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The grid stays visible on later pages but can only be changed on page 1; elsewhere
            // the user is told to go back.
            if (!this.groupSimpleSetting1.Visible)
            {
                //CAUTION; 変更するには、戻るを選択してください。
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_ChangeUseInputSignalNotPulseInputMode),
                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_TITLE_CONFIRMATION),
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                return;
            }
            //左クリック以外であれば無視
            if (MouseButtons.Left != e.Button)
            {
                // Only the left button toggles cells.
                return;
            }

            // HitTest returns -1 for row or column when the point is outside the cells.
            HitTestInfo hitTest = this.gridInputSignal.HitTest(e.X, e.Y);

            //グリッドの範囲外にマウスがある場合は無視
            if (-1 == hitTest.Row || -1 == hitTest.Column)
            {
                // Clicks on empty grid area are ignored.
                return;
            }

            //選択したセルの位置をキー、選択指定になっているか非選択表示になっているか
            int iDoubleClickRow = hitTest.Row;
            int iDoubleClickCol = hitTest.Column;

            // The cell text identifies which input kind (A, B, P or E) was clicked for the
            // interlock logic.
            string szDoubleClickCell = this.gridInputSignal[hitTest.Row, hitTest.Column].ToString();

            CellRange doubleClickCellRange = this.gridInputSignal.GetCellRange(iDoubleClickRow, iDoubleClickCol);
            // A cell without an assigned style was never set up as an input cell by
            // UpdateGridInputSignal and is ignored.
            if (null == doubleClickCellRange.Style)
            {
                return;
            }
            else
            {
                // Only white (unselected) and light blue (selected) cells toggle; silver masked
                // cells, title cells and red error cells are left unchanged.
                if (GridColor_Unselected == doubleClickCellRange.Style.BackColor
                    || GridColor_Selected == doubleClickCellRange.Style.BackColor)
                {
                    if (GridColor_Unselected == doubleClickCellRange.Style.BackColor)
                    {
                        // The cell is marked selected before the interlock runs, so the snapshot
                        // and the P/E detection inside it already count this cell.
                        doubleClickCellRange.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                        //他に選択済みのセルは、選択状態に出来るかを判定する
                        if (!this.InterLockInputSignalSelect(iDoubleClickRow, iDoubleClickCol, szDoubleClickCell))
                        {
                            // The interlock restores its snapshot, which includes this cell as
                            // selected, so it has to be cleared here separately after a rejection.
                            doubleClickCellRange.Style = this.gridInputSignal.Styles["SimpleSetting_UnSelected"];
                            return;
                        }
                    }
                    else
                    {
                        // Deselection is cleared first, then the interlock clears the cells that
                        // depend on it.
                        doubleClickCellRange.Style = this.gridInputSignal.Styles["SimpleSetting_UnSelected"];
                        this.InterLockInputSignalUnSelect(iDoubleClickRow, iDoubleClickCol, szDoubleClickCell);
                    }
                }
            }
        }

        /// <summary>
        /// シンプル設定グリッド
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void gridInputSignal_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are marked handled so keyboard navigation does not move the grid cursor;
            // cells change only by double-click.
            if (Keys.Up == e.KeyCode || Keys.Down == e.KeyCode || Keys.Left == e.KeyCode || Keys.Right == e.KeyCode)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// プリセット入力論理、プリセット値操作切替の選択状態が変更されたときの処理
        /// プリセットの設定説明の変更
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void ChangeImagePreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: logic index 1 with switch index 2 shows the PresetInput_7 picture and
            // texts.
            this.UpdateExplanationInfo(m_stExplanationPreset[comboPresetInputLogic.SelectedIndex, comboPresetCtrlSwitch.SelectedIndex]);
        }

        /// <summary>
        /// 許可信号選択の選択状態が変更されたときの処理
        /// 許可信号設定説明の変更
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void comboEnableInputLogic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The enable table has two entries, so the combo is expected to offer two choices.
            this.UpdateExplanationInfo(m_stExplanationEnable[comboEnableInputLogic.SelectedIndex]);
        }

        /// <summary>
        /// テキストボックスのKeyPress時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textUint_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The two let-through control characters keep editing keys working in the digit-only
            // boxes.
            if (KeyDEL == e.KeyChar || KeyBS == e.KeyChar)
            {
                return;
            }
            // Anything outside '0' to '9' is swallowed; the final value is still checked in
            // LostFocusTextBox.
            if (0x30 > e.KeyChar || 0x39 < e.KeyChar)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// テキストボックスのKeyPress時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textInt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyDEL == e.KeyChar || KeyBS == e.KeyChar)
            {
                return;
            }
            if (0x30 > e.KeyChar || 0x39 < e.KeyChar)
            {
                    // The signed box also accepts '+' and '-' at any position; LostFocusTextBox
                    // decides if the result is valid.
                    if ('+' != e.KeyChar && '-' != e.KeyChar)
                    {
                        e.Handled = true;
                    }

            }
        }

        /// <summary>
        /// リング長テキストボックスのLostFocus時処置
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textBoxRingLengt_LostFocus(object sender, EventArgs e)
        {
            // Each LostFocus handler passes its own box, node ID and rollback field, so failures
            // restore the right value.
            this.LostFocusTextBox(textBoxRingLengt, 14791u, ref m_szRingReng);
        }

        /// <summary>
        /// 計測単位時間1テキストボックスのLostFocus時処置
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textMeasureUnitTime1_LostFocus(object sender, EventArgs e)
        {
            this.LostFocusTextBox(textMeasureUnitTime1, 14792u, ref m_szMeasureUnitTime1);
        }

        /// <summary>
        /// 計測単位時間2テキストボックスのLostFocus時処置
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textMeasureUnitTime2_LostFocus(object sender, EventArgs e)
        {
            this.LostFocusTextBox(textMeasureUnitTime2, 14792u, ref m_szMeasureUnitTime2);
        }

        /// <summary>
        /// 1回転あたりのパルス数テキストボックスのLostFocus時処置
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textPNumPerRotation_LostFocus(object sender, EventArgs e)
        {
            this.LostFocusTextBox(textPNumPerRotation, 14793u, ref m_szPNumPerRotation);
        }
        
        /// <summary>
        /// プリセット値テキストボックスのLostFocus時処置
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void textPresetValue_LostFocus(object sender, EventArgs e)
        {
            this.LostFocusTextBox(textPresetValue, 14787u, ref m_szPresetValue);
        }

        /// <summary>
        /// グリッドがLostFocusになったら、選択状態を解除する
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void gridInputSignal_LostFocus(object sender, EventArgs e)
        {
            // Clearing the grid's cursor range on focus loss leaves the colour-based input
            // selection untouched.
            this.gridInputSignal.Select(this.gridInputSignal.GetCellRange(-1, -1), false);
        }

        /// <summary>
        /// コンボボックスの生成
        /// </summary>
        /// <param name="dwNodeID">パラメータノード情報</param>
        /// <param name="settingItem">プロパティ設定内容クラス</param>
        /// <param name="dispItem">設定項目名称</param>
        private void CreateComboItem(uint dwNodeID, ComboBox settingItem, Label dispItem)
        {
            // Clearing first lets the same combo be refilled, as UpdateContorlerSetting does with
            // its scratch combo.
            settingItem.Items.Clear();
            foreach (ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfoItem in m_stWndInfoArray)
            {
                // Only the first item with the node ID is used; with no match the combo stays
                // empty and nothing is selected.
                if (dwNodeID == stWndInfoItem.dwNodeID)
                {
                    //設定項目名称取得
                    if (null != dispItem)
                    {
                        // A null label skips naming, for combos used only to look up item texts.
                        dispItem.Text = stWndInfoItem.szItemName;
                        dispItem.Font = new System.Drawing.Font(dispItem.Font,
                                                        dispItem.Font.Style | System.Drawing.FontStyle.Bold);
                    }

                    //設定内容Combo一覧設定
                    foreach (ST_PARAM_WNDINFO_COMBO stCombo in stWndInfoItem.stItemComboInfo)
                    {
                        settingItem.Items.Add(stCombo.szItemName);
                    }
                    // Index 0 is selected after every fill, which is why re-running the
                    // initializers resets each choice.
                    settingItem.SelectedIndex = 0;
                    break;
                }
            }
        }

        /// <summary>
        /// テキストボックスの生成
        /// </summary>
        /// <param name="dwNodeID">パラメータノード情報</param>
        /// <param name="textBox">入力選択コントロール</param>
        /// <param name="dispItem">設定項目名称</param>
        /// <param name="dispUnitRange">単位と値範囲</param>
        private void CreateTextItem(uint dwNodeID, TextBox textBox, Label dispItem, Label dispUnitRange)
        {
            foreach (ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfoItem in m_stWndInfoArray)
            {
                if (dwNodeID == stWndInfoItem.dwNodeID)
                {
                    // An empty ContextMenu replaces the text box's default right-click menu.
                    textBox.ContextMenu = new System.Windows.Forms.ContextMenu();
                    // The default value overwrites the current text, so this call also resets the
                    // box when pages are rebuilt.
                    textBox.Text = stWndInfoItem.szDefaultValue;
                    dispItem.Text = stWndInfoItem.szItemName;
                    dispItem.Font = new System.Drawing.Font(dispItem.Font,
                                                    dispItem.Font.Style | System.Drawing.FontStyle.Bold);

                    //設定項目名称の設定/単位と値範囲
                    if (0 != stWndInfoItem.szItemUnitStr.Length)
                    {
                        // The unit, if any, comes first followed by a space; the range text is
                        // appended after it.
                        dispUnitRange.Text = stWndInfoItem.szItemUnitStr + " ";
                    }
                    else
                    {
                        dispUnitRange.Text = "";
                    }
                    // Only the last line of the description is used for the range; a description
                    // without line breaks is used whole. For "a\nb" the caption gets "b".
                    string[] szSeparator = stWndInfoItem.szDescription.Split('\n');
                    dispUnitRange.Text += string.Format(StringResource.Instance.GetString(
                                                            GXW3StringID.eID_PARAM_MESSAGE_Range_Template),
                                                                                    szSeparator.Last());
                    break;
                }
            }
        }

        /// <summary>
        /// 項目情報からItem名取得
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>Item情報</returns>
        private string GetWndInfoItemName(uint dwNodeID)
        {
            // Returns "" when no item has the node ID, which leaves that confirmation name blank.
            string szWndInfoItemName = "";
            foreach (ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfoItem in m_stWndInfoArray)
            {
                if (dwNodeID == stWndInfoItem.dwNodeID)
                {
                    szWndInfoItemName = stWndInfoItem.szItemName;
                    break;
                }
            }
            return szWndInfoItemName;
        }

        /// <summary>
        /// LostFocus時の処理
        /// </summary>
        /// <param name="textBox">入力選択コントロール</param>
        /// <param name="dwNodeID">パラメータノード情報</param>
        /// <param name="szRollBackData">テキストボックステキスト</param>
        private void LostFocusTextBox(TextBox textBox, uint dwNodeID, ref string szRollBackData)
        {
            // If no item matches the node ID, 0 is passed as the item ID to CheckInputString.
            uint dwItemID = 0;
            string szChacker = textBox.Text;
            foreach (ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfoItem in m_stWndInfoArray)
            {
                if (dwNodeID == stWndInfoItem.dwNodeID)
                {
                    dwItemID = stWndInfoItem.dwItemID;
                    break;
                }
            }
            // CheckInputString may rewrite the text through its ref argument; that rewritten form
            // is what gets shown and stored.
            if (!m_itemController.CheckInputString(dwItemID, ref szChacker))
            {
                // On rejection the last accepted text is put back and focus returns to the box, so
                // the user cannot leave it with an invalid value by tabbing away.
                textBox.Text = szRollBackData;
                textBox.Focus();
                return;
            }
            else
            {
                // On success the possibly normalised text is both displayed and kept as the new
                // rollback value.
                textBox.Text = szChacker;
                szRollBackData = textBox.Text;
            }
        }

        /// <summary>
        /// 隔離入力信号の更新
        /// </summary>
        private void UpdateGridInputSignal()
        {
            // Row and column where the current unit-map entry is written.
            int iRow = 0;//表示行
            int iCol = 0;//表示列
            string szParam = "";
            string szParallelTitle = "";
            //グリッドのクリア
            this.gridInputSignal.Clear();
            // Rows from 1 upward are removed, keeping the caption row 0; the grid is rebuilt from
            // the unit map each time, which discards earlier selections.
            this.gridInputSignal.Rows.RemoveRange(1, this.gridInputSignal.Rows.Count - 1);
            // An empty ContextMenu stops any right-click menu from appearing over the grid.
            this.gridInputSignal.ContextMenu = new System.Windows.Forms.ContextMenu();
            //置換えを無効化(セルを連結して置き換わるのを防ぐ)
            gridInputSignal.AllowMerging = AllowMergingEnum.RestrictCols;
            //シンプルモードのグリッドコントロール
            gridInputSignal.Cols[TitleCol].Caption = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_ItemName);
            gridInputSignal.Cols[TitleCol].TextAlignFixed = TextAlignEnum.CenterTop;
            //行座標のデフォルト値
            this.gridInputSignal.Rows.DefaultSize = 18;
            //列座標のデフォルト値
            this.gridInputSignal.Cols.DefaultSize = 46;
            //列の初期化
            foreach (ST_PARAM_WNDINFO_COLSETTING stColSetting in m_stColSettingInfo)
            {
                // The first column setting with group ID 4 gives the total column count, title
                // column included. With wParallelCount 5, columns 1 to 4 get captions built from
                // indices 0 to 3.
                if (4 == stColSetting.wGroupID)
                {
                    this.gridInputSignal.Cols.Count = (int)stColSetting.wParallelCount;
                    szParallelTitle = stColSetting.szParallelTitle;
                    break;
                }
            }
            for (int iColIndex = 1; iColIndex < this.gridInputSignal.Cols.Count; iColIndex++)
            {
                // Column captions come from ChgeableStr.Change with the parallel title and a
                // zero-based index, so column 1 uses index 0.
                this.gridInputSignal.Cols[iColIndex].Caption = ChgeableStr.Change(m_llElementID, szParallelTitle, iColIndex - 1);
                this.gridInputSignal.Cols[iColIndex].TextAlignFixed = TextAlignEnum.CenterCenter;
            }
            //入力項目と入力選択の表示
            int dwDispRowStart;
            int dwDispRowEnd;
            // The start row comes from the current pulse-input mode; the end is start plus the
            // channel count, compared inclusively below.
            if (!m_bAddHighSpeedIO)
            {
                dwDispRowStart = DispChannelStartCPU[comboPulseMode.SelectedIndex];
                dwDispRowEnd = dwDispRowStart + CannelCountCPU;
            }
            else
            {
                dwDispRowStart = DispChannelStartUnit[comboPulseMode.SelectedIndex];
                dwDispRowEnd = dwDispRowStart + CannelCountUnit;
            }
            // The map is expected in ascending iDispRow order, since the loop stops at the first
            // entry beyond the end row.
            for (int iRowIndex = 0; iRowIndex < m_stHSCounterSettingMap.Count; iRowIndex++)
            {
                // Entries before the start row are skipped; entries past the end row end the loop.
                if (dwDispRowStart <= m_stHSCounterSettingMap[iRowIndex].iDispRow)
                {
                    if (dwDispRowEnd < m_stHSCounterSettingMap[iRowIndex].iDispRow)
                    {
                        break;
                    }
                    // Grid row is map row plus one minus the start, so with start 9 map row 9
                    // lands in grid row 1 and row 17 in grid row 9.
                    iRow = m_stHSCounterSettingMap[iRowIndex].iDispRow + 1 - dwDispRowStart;
                    iCol = m_stHSCounterSettingMap[iRowIndex].iDispCol;
                    szParam = m_stHSCounterSettingMap[iRowIndex].szValue;
                    // Title-column entries insert a new row; other entries fill cells of a row
                    // inserted earlier.
                    if (TitleCol == iCol)
                    {
                        if (HSCounterRowType == m_stHSCounterSettingMap[iRowIndex].wRowType)
                        {
                            // These rows are inserted but given height 0, so they take a row index
                            // without being seen.
                            this.gridInputSignal.AddItem("", iRow);
                            this.gridInputSignal.Rows[iRow].Height = 0;
                        }
                        else
                        {
                            // Visible row titles pass through ChgeableStr.Change before insertion,
                            // and the inserted row is styled as a fixed control row.
                            szParam = ChgeableStr.Change(m_llElementID, szParam, DispItem);
                            Row insertrow = this.gridInputSignal.AddItem(szParam, iRow);
                            this.gridInputSignal.SetUserData(iRow, iCol, null);
                            insertrow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                            insertrow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                            // Title rows are not editable; cells change only through double-click
                            // styles.
                            this.gridInputSignal.Rows[iRow].AllowEditing = false;
                            CellRange cr;
                            cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                            cr.Style = this.gridInputSignal.Styles["Control"];
                            this.gridInputSignal.AutoSizeRow(iRow);
                            this.gridInputSignal.AutoSizeCol(iCol);
                        }
                    }
                    else if (HSCounterRowType != m_stHSCounterSettingMap[iRowIndex].wRowType)
                    {
                        // Cell text is the input kind that later scans compare with the legend
                        // captions.
                        this.gridInputSignal[iRow, iCol] = szParam;
                        this.gridInputSignal.SetUserData(iRow, iCol, null);
                        CellRange cr;
                        cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                        // An empty cell is masked silver and cannot be toggled; a non-empty one
                        // starts white, unselected.
                        if (0 == szParam.Length)
                        {
                            cr.Style = this.gridInputSignal.Styles["SimpleSetting_Mask"];
                        }
                        else
                        {
                            cr.Style = this.gridInputSignal.Styles["SimpleSetting_Unselected"];
                        }
                    }
                }
            }
            // Fixing the title column keeps row titles in place when the grid scrolls sideways.
            this.gridInputSignal.Cols.Fixed = TitleCol + 1;
        }

        /// <summary>
        ///他に入力済みのセルは、選択状態に出来るかを判定する
        /// </summary>
        /// <param name="iChangeRow">行</param>
        /// <param name="iChangeCol">列</param>
        /// <param name="szInputType">文字</param>
        /// <returns></returns>
        private bool InterLockInputSignalSelect(int iChangeRow, int iChangeCol, string szInputType)
        {
            // Stays true unless a check rejects the selection.
            bool bSetCell = true;
            CellRange cr;
            string szChkItem = "";
            bool bSelectedP = false;
            bool bSelectedE = false;
            // Snapshot of every non-masked cell style from row 2 onward, used to undo all changes
            // this method makes if the user or a check rejects them.
            List<CELL_STYLE> stRoolBackCellList = new List<CELL_STYLE>();
            List<int> dwSetRowList;
            //選択状態を保存
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    // Masked cells never change, so they are left out of the snapshot.
                    if (GridColor_Mask != cr.Style.BackColor)
                    {
                        CELL_STYLE RoolBackCell;
                        RoolBackCell.iRow = iRow;
                        RoolBackCell.iCol = iCol;
                        RoolBackCell.cellStyle = cr.Style;
                        stRoolBackCellList.Add(RoolBackCell);
                    }
                }
            }
            //入力信号の内、入力（P、E）が入力されているか判定する
            this.GetSelectedInputSignalPE(ref bSelectedP, ref bSelectedE);
            // Rows are scanned from 2, the same start used by every other grid scan in this
            // dialog.
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                //変更対象の行は、対象の入力を入力済み表示にして終わる
                if (iChangeRow == iRow)
                {
                    for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                    {
                        cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                        szChkItem = this.gridInputSignal[iRow, iCol].ToString();
                        // On the clicked row, selecting any input also selects the A and B cells,
                        // and selects P or E when that kind is selected anywhere. Example:
                        // clicking A on a row while another row has P selected selects that row's
                        // A, B and P.
                        if (0 == szChkItem.CompareTo(labelLegendInputA.Text))
                        {
                            if (0 == szInputType.CompareTo(labelLegendInputB.Text) ||
                                0 == szInputType.CompareTo(labelLegendInputP.Text) ||
                                0 == szInputType.CompareTo(labelLegendInputE.Text))
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                            }
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputB.Text))
                        {
                            if (0 == szInputType.CompareTo(labelLegendInputA.Text) ||
                                0 == szInputType.CompareTo(labelLegendInputP.Text) ||
                                0 == szInputType.CompareTo(labelLegendInputE.Text))
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                            }
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputP.Text))
                        {
                            // bSelectedP counts the clicked cell too, so clicking P on a row marks
                            // that row's own P cell as selected.
                            if (bSelectedP)
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                            }
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputE.Text))
                        {
                            if (bSelectedE)
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                            }
                        }
                    }
                }
                //変更対象外の行は、A/Bどちらかを入力済みの場合、
                //変更しようとしている入力がPなら、Pを表示する
                //変更しようとしている入力がEなら、Eを表示する
                else if (0 == szInputType.CompareTo(labelLegendInputP.Text) || 0 == szInputType.CompareTo(labelLegendInputE.Text))
                {
                    // When P or E is clicked, every other row that already has A or B selected
                    // also gets its P or E cell selected; rows with neither are left alone.
                    bool bExistItem = false;
                    int iDispCol = 0;
                    for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                    {
                        cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                        szChkItem = this.gridInputSignal[iRow, iCol].ToString();
                        if (0 == szChkItem.CompareTo(labelLegendInputA.Text) ||
                            0 == szChkItem.CompareTo(labelLegendInputB.Text))
                        {
                            if (GridColor_Selected == cr.Style.BackColor)
                            {
                                bExistItem = true;
                            }
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputP.Text))
                        {
                            if (0 == szInputType.CompareTo(labelLegendInputP.Text))
                            {
                                iDispCol = iCol;
                            }
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputE.Text))
                        {
                            if (0 == szInputType.CompareTo(labelLegendInputE.Text))
                            {
                                iDispCol = iCol;
                            }
                        }
                    }
                    // iDispCol stays 0 when the row has no matching P or E cell; column 0 is never
                    // scanned, so 0 means nothing to select.
                    if (bExistItem)
                    {
                        if (0 != iDispCol)
                        {
                            cr = this.gridInputSignal.GetCellRange(iRow, iDispCol);
                            cr.Style = this.gridInputSignal.Styles["SimpleSetting_Selected"];
                        }
                    }
                }
            }
            //行チェック（２行以上の同時選択がないか）
            if (!this.CheckInputSignal(iChangeRow, stRoolBackCellList))
            {
                // The row check has already restored the snapshot and shown its message when it
                // returns false.
                return false;
            }
            //列チェック(1列に2行以上の選択があった場合、ワーニングを表示。選択行を、エラー色にして「はい」だった場合は、表示するを残す)
            dwSetRowList = new List<int>();
            // For each column, rows with a selected cell are gathered; a column used by two or
            // more rows puts all those rows into the conflict list once each.
            for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
            {
                List<int> dwRowList = new List<int>();
                for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
                {
                    cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        dwRowList.Add(iRow);
                    }
                }
                // A single selected row in a column is no conflict.
                if (2 <= dwRowList.Count)
                {
                    foreach (int iRow in dwRowList)
                    {
                        if (!dwSetRowList.Contains(iRow))
                        {
                            dwSetRowList.Add(iRow);
                        }
                    }
                }
            }
            // The clicked row is removed because it keeps its new choice; only the other rows are
            // offered for clearing.
            dwSetRowList.Remove(iChangeRow);
            if (0 < dwSetRowList.Count)
            {
                // Sorting orders the channel numbers shown in the message.
                dwSetRowList.Sort();
                string szDoubleSetting = "";
                for(int iRow=0;iRow< dwSetRowList.Count; iRow++)
                {
                    szChkItem = this.gridInputSignal[dwSetRowList[iRow], TitleCol].ToString();
                    // Only the digits of the row title are kept; a title such as "CH12" yields
                    // "12".
                    string szDispChanel = System.Text.RegularExpressions.Regex.Replace(szChkItem, "[^0-9]", "");
                    if (0 != iRow)
                    {
                        szDoubleSetting += StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_AndTest);
                    }
                    szDoubleSetting += szDispChanel;
                    for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                    {
                        cr = this.gridInputSignal.GetCellRange(dwSetRowList[iRow], iCol);
                        if (GridColor_Selected == cr.Style.BackColor)
                        {
                            // Conflicting rows are painted red while the question is open.
                            cr.Style = this.gridInputSignal.Styles["SimpleSetting_Error"];
                        }
                    }
                }
                //選択変更
                //CONFIRMATION	入力選択が同一チャンネル（入力項目）に複数されています。\nB相は、右に該当する番号の入力のみ使用できます。\n使用を継続しますか？   BtnYES / BtnNO
                string szMessage = string.Format(StringResource.Instance.GetString(
                                        GXW3StringID.eID_PARAM_MESSAGE_QUERY_ContinueUsingSamePulseInput), szDoubleSetting);
                // The custom message box is placed using the dialog's own location.
                HSCounterSimpleSettingMessage dlg = new HSCounterSimpleSettingMessage();
                DialogResult result = dlg.Show(szMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, this.Location);
                // OK keeps the new choice and unselects every red cell in the other rows.
                if (DialogResult.OK == result)
                {
                    foreach (int iRow in dwSetRowList)
                    {
                        for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                        {
                            cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                            if (GridColor_Error == cr.Style.BackColor)
                            {
                                // Red cells become white here, dropping those rows' earlier
                                // selections.
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Unselected"];
                            }
                        }
                    }
                }
                else
                {
                    // Cancel restores every snapshot style, undoing propagation and red marks
                    // alike.
                    foreach (CELL_STYLE itemCell in stRoolBackCellList)
                    {
                        cr = this.gridInputSignal.GetCellRange(itemCell.iRow, itemCell.iCol);
                        cr.Style = itemCell.cellStyle;
                    }
                    // The caller then also clears the clicked cell, which the snapshot still held
                    // as selected.
                    bSetCell = false;
                }
            }
            return bSetCell;
        }

        /// <summary>
        /// 入力信号の選択解除時の連動処理
        /// </summary>
        /// <param name="iChangeRow">行</param>
        /// <param name="iChangeCol">列</param>
        /// <param name="szInputType">文字</param>
        private void InterLockInputSignalUnSelect(int iChangeRow, int iChangeCol, string szInputType)
        {
            //A、Bの場合、同じ行の入力をすべて解除して終了する
            if (0 == szInputType.CompareTo(labelLegendInputA.Text) ||
                0 == szInputType.CompareTo(labelLegendInputB.Text))
            {
                // Deselecting A or B clears every selected cell on that row, including its P and
                // E.
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    CellRange cr = this.gridInputSignal.GetCellRange(iChangeRow, iCol);
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        cr.Style = this.gridInputSignal.Styles["SimpleSetting_Unselected"];
                    }
                }
            }
            else
            {
                //PまたはEを解除したら、全行の該当する入力を解除する
                for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
                {
                    // Deselecting P or E clears that kind on every row, reversing the propagation
                    // done on selection.
                    for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                    {
                        string szChkItem = this.gridInputSignal[iRow, iCol].ToString();
                        CellRange cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                        if (GridColor_Selected == cr.Style.BackColor)
                        {
                            // Only cells whose text matches the deselected kind are cleared.
                            if (0 == szInputType.CompareTo(labelLegendInputP.Text)
                                && 0 == szChkItem.CompareTo(labelLegendInputP.Text))
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Unselected"];
                            }
                            else if (0 == szInputType.CompareTo(labelLegendInputE.Text)
                                    && 0 == szChkItem.CompareTo(labelLegendInputE.Text))
                            {
                                cr.Style = this.gridInputSignal.Styles["SimpleSetting_Unselected"];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 動作モードが選択された時の表示
        /// </summary>
        private void DisplayForOperationMode()
        {
            //ノーマルモードなら、ノーマルモードに遷移する
            if (OperationModeNormal == comboOperationMode.SelectedIndex)
            {
                // The normal-mode explanation depends on the ring-length-valid choice, so it
                // changes with that combo too.
                UpdateExplanationInfo(m_stExplanationRingLength[comboRingLengtValid.SelectedIndex]);
                // While page 2 is visible only the explanation changes; the mode page opens once
                // page 2 is hidden.
                if (!this.groupSimpleSetting2.Visible)
                {
                    this.groupSimpleSetting3.Visible = true;
                    this.groupSimpleSetting3.Enabled = true;
                    this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                            StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_NormalMode));
                }
            }
            else if (OperationModePulse == comboOperationMode.SelectedIndex)//パルスモードなら、パルスモードに遷移する
            {
                // Pulse and rotation modes each have a single explanation entry.
                UpdateExplanationInfo(m_stExplanationPulse);
                if (!this.groupSimpleSetting2.Visible)
                {
                    this.groupSimpleSetting4.Visible = true;
                    this.groupSimpleSetting4.Enabled = true;
                    this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                            StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PulseMode));
                }
            }
            else//回転モードなら、回転モードに遷移する
            {
                UpdateExplanationInfo(m_stExplanationRotation);
                if (!this.groupSimpleSetting2.Visible)
                {
                    this.groupSimpleSetting5.Visible = true;
                    this.groupSimpleSetting5.Enabled = true;
                    this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                            StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_RotationMode));
                }
            }
        }

        /// <summary>
        /// シンプル設定ページ2（動作モードの設定）を表示
        /// </summary>
        private void DisplayOperationModeSetting()
        {
            // Page 2 is shown without touching the other groups; callers hide the page they leave.
            this.groupSimpleSetting2.Visible = true;
            this.groupSimpleSetting2.Enabled = true;
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                    StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_OperationMode));
        }

        /// <summary>
        /// プリセット設定ページを表示する
        /// </summary>
        private void DisplayPresetSetting()
        {
            this.groupSimpleSetting6.Visible = true;
            this.groupSimpleSetting6.Enabled = true;
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PresetSetting));
            // The explanation follows both preset combos, matching
            // ChangeImagePreset_SelectedIndexChanged.
            UpdateExplanationInfo(m_stExplanationPreset[comboPresetInputLogic.SelectedIndex,
                                                            comboPresetCtrlSwitch.SelectedIndex]);
        }

        /// <summary>
        /// 許可設定ページを表示する
        /// </summary>
        private void DisplayEnableSetting()
        {
            this.groupSimpleSetting7.Visible = true;
            this.groupSimpleSetting7.Enabled = true;
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_EnablingSetting));
            // The explanation follows the enable-logic combo, matching its change handler.
            UpdateExplanationInfo(m_stExplanationEnable[comboEnableInputLogic.SelectedIndex]);
        }

        /// <summary>
        /// コントロール設定の更新
        /// </summary>
        private void UpdateContorlerSetting()
        {
            // P and E flags decide which preset and enable nodes are written.
            bool bSelectedP = false;
            bool bSelectedE = false;
            // This combo is never added to the form; it is only refilled through CreateComboItem
            // to read option texts of nodes that have no control in the dialog.
            ComboBox setValue = new ComboBox();
            List<uint> dwSelectedRowList = new List<uint>();
            this.GetSelectedInputSignalPE(ref bSelectedP, ref bSelectedE);
            // Each row with a selected cell adds its number once; numbers start at 1 for grid row
            // 2.
            this.GetSelectedInputSignalRow(ref dwSelectedRowList);

            // SettingInfo is cleared before every fill, so going back and forward again does not
            // duplicate entries.
            m_simpleSetting.SettingInfo.Clear();
            m_simpleSetting.SettingInfo.dwValueIndexList.AddRange(dwSelectedRowList);

            // Node 14780 takes the text of its first option, since CreateComboItem selects index
            // 0.
            CreateComboItem(14780u, setValue, null);
            //入力パルス信号
            HSCounterSimpleSetting.NODE_SETVALUE item;
            // NODE_SETVALUE is reused for each entry; List.Add stores a copy of the struct, so
            // changing it afterwards does not alter earlier entries.
            item.dwNodeID = 14780u;
            item.szSetValue = (string)setValue.SelectedItem;
            // The three common nodes are written in the order 14780, 14781, 14782.
            m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

            //動作モード
            item.dwNodeID = 14781u;
            item.szSetValue = (string)comboOperationMode.SelectedItem;
            m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

            //パルス入力モード
            item.dwNodeID = 14782u;
            item.szSetValue = (string)comboPulseMode.SelectedItem;
            m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

            // Preset nodes are written only when a P cell is selected.
            if (bSelectedP)
            {
                CreateComboItem(14783u, setValue, null);
                // Node 14783 takes the text of its option at index 1, as does node 14788 below.
                setValue.SelectedIndex = 1;
                item.dwNodeID = 14783u;
                item.szSetValue = (string)setValue.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                item.dwNodeID = 14784u;
                item.szSetValue = (string)comboPresetInputLogic.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                item.dwNodeID = 14786u;
                item.szSetValue = (string)comboPresetCtrlSwitch.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                item.dwNodeID = 14787u;
                item.szSetValue = textPresetValue.Text;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);
            }

            // Enable nodes are written only when an E cell is selected.
            if (bSelectedE)
            {
                CreateComboItem(14788u, setValue, null);
                setValue.SelectedIndex = 1;
                item.dwNodeID = 14788u;
                item.szSetValue = (string)setValue.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                item.dwNodeID = 14789u;
                item.szSetValue = (string)comboEnableInputLogic.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);
            }

            // Mode index 0 writes the ring-length-valid choice and, only for ring index 1, the
            // ring length text.
            if (0 == comboOperationMode.SelectedIndex)
            {
                item.dwNodeID = 14790u;
                item.szSetValue = (string)comboRingLengtValid.SelectedItem;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                // Ring length is omitted for any other index, so the confirmation page shows no
                // ring length row then.
                if (1 == comboRingLengtValid.SelectedIndex)
                {
                    item.dwNodeID = 14791u;
                    item.szSetValue = textBoxRingLengt.Text;
                    m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);
                }
            }//パルスモードなら、各設定値を更新する
            else if (1 == comboOperationMode.SelectedIndex)
            {
                item.dwNodeID = 14792u;
                item.szSetValue = textMeasureUnitTime1.Text;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);
            }//回転モードなら、各設定値を更新する
            else
            {
                // Rotation mode writes node 14792 from the page-5 box and node 14793 from the
                // pulses-per-rotation box.
                item.dwNodeID = 14792u;
                item.szSetValue = textMeasureUnitTime2.Text;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);

                item.dwNodeID = 14793u;
                item.szSetValue = textPNumPerRotation.Text;
                m_simpleSetting.SettingInfo.nodeSetValueList.Add(item);
            }
        }

        /// <summary>
        /// 設定内容確認ページの表示
        /// </summary>
        private void DisplaySettingConfirmation()
        {
            // The grid group and the confirmation group share the upper area, so one is hidden
            // while the other shows.
            this.groupInputSignal.Visible = false;
            this.groupInputSignal.Enabled = false;
            this.groupConfirmation.Visible = true;
            this.groupConfirmation.Enabled = true;
            this.buttonNext.Visible = false;
            this.buttonNext.Enabled = false;
            this.buttonCompleted.Visible = true;
            this.buttonCompleted.Enabled = true;
            // Focus moves to Completed so Enter confirms from this page.
            this.buttonCompleted.Focus();
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_SettingConfirmation));

            // A fresh struct has null strings; Clear gives them "" so UpdateExplanationInfo can
            // read their lengths, and the null image and captions blank the explanation.
            EXPLANATION_INFO explanation = new EXPLANATION_INFO();
            explanation.Clear();
            UpdateExplanationInfo(explanation);

            // All label rows are emptied first so lines left from an earlier visit do not remain.
            for (int iColLoop = 0; iColLoop < labelConfirmationData.GetLength(1); iColLoop++)
            {
                labelConfirmationData[0, iColLoop].Text = "";
                labelConfirmationData[1, iColLoop].Text = "";
            }

            //確認用表示
            //グリッド入力
            int iConfirmationLoop = 0;
            // Row 0 always lists the selected channels.
            labelConfirmationData[0, iConfirmationLoop].Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_COL_Caption_PulseInput);
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    CellRange cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    // A row with any selected cell adds its title once.
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        // The first title is prefixed with the Setting_Template text, later ones
                        // with the AndTest text. Two rows titled X and Y give the Setting_Template
                        // text, a space and X, then the AndTest text, a space and Y.
                        if (0 == labelConfirmationData[DispData, iConfirmationLoop].Text.Length)
                        {
                            labelConfirmationData[DispData, iConfirmationLoop].Text += StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_Setting_Template) + " ";
                        }
                        else
                        {
                            labelConfirmationData[DispData, iConfirmationLoop].Text += StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_AndTest) + " ";
                        }
                        // The row title is appended after that prefix.
                        labelConfirmationData[DispData, iConfirmationLoop].Text += this.gridInputSignal[iRow, TitleCol].ToString();
                        // Stopping at the first selected cell keeps each row from being listed
                        // twice.
                        break;
                    }
                }
            }
            // Node rows start at index 1.
            iConfirmationLoop++;

            //コントロール入力
            foreach (CONFIRMATION_INFO itemConfirmationInfo in ConfirmationInfoList)
            {
                // Rows follow the order of ConfirmationInfoList, not the order values were added;
                // nodes absent from that list (14780, 14783, 14788) are never shown, and listed
                // nodes with no value, such as ring length when disabled, produce no row.
                foreach (HSCounterSimpleSetting.NODE_SETVALUE stNodeIDInfo in m_simpleSetting.SettingInfo.nodeSetValueList)
                {
                    if (itemConfirmationInfo.dwNodeID == stNodeIDInfo.dwNodeID)
                    {
                        // A parent heading takes its own row before the item, which is why the
                        // constructor counts one extra row per heading.
                        if (GXW3StringID.eID_NULL != itemConfirmationInfo.parentNameID)
                        {
                            labelConfirmationData[0, iConfirmationLoop].Text = StringResource.Instance.GetString(itemConfirmationInfo.parentNameID);
                            iConfirmationLoop++;
                        }

                        // Indented items get four leading spaces under their heading.
                        if (itemConfirmationInfo.bIndent)
                        {
                            labelConfirmationData[0, iConfirmationLoop].Text = "    " + GetWndInfoItemName(itemConfirmationInfo.dwNodeID);
                        }
                        else
                        {
                            labelConfirmationData[0, iConfirmationLoop].Text = GetWndInfoItemName(itemConfirmationInfo.dwNodeID);
                        }
                        // The value column shows the Setting_Template text, a space and the stored
                        // value.
                        labelConfirmationData[1, iConfirmationLoop].Text = StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_Setting_Template) + " " + stNodeIDInfo.szSetValue;
                        iConfirmationLoop++;
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// パルス入力方式設定ダイアログのコンポーネントの初期化
        /// </summary>
        private void DisplayPulseInput()
        {
            // Handlers are detached before the initializers below attach them again, so each stays
            // attached once and resetting combos to index 0 does not trigger them.
            this.comboOperationMode.SelectedIndexChanged -= new System.EventHandler(comboOperationMode_SelectedIndexChanged);
            this.comboRingLengtValid.SelectedIndexChanged -= new System.EventHandler(comboRingLengtValid_SelectedIndexChanged);
            this.comboPresetInputLogic.SelectedIndexChanged -= new System.EventHandler(ChangeImagePreset_SelectedIndexChanged);
            this.comboPresetCtrlSwitch.SelectedIndexChanged -= new System.EventHandler(ChangeImagePreset_SelectedIndexChanged);
            this.comboEnableInputLogic.SelectedIndexChanged -= new System.EventHandler(comboEnableInputLogic_SelectedIndexChanged);

            // Old confirmation labels are removed and dropped because
            // InitializeSettingConfirmation creates and adds a fresh set.
            for (int Loop = 0; Loop < labelConfirmationData.GetLength(1); Loop++)
            {
                this.groupConfirmation.Controls.Remove(labelConfirmationData[0, Loop]);
                this.groupConfirmation.Controls.Remove(labelConfirmationData[1, Loop]);
                labelConfirmationData[0, Loop] = null;
                labelConfirmationData[1, Loop] = null;
            }

            //タイトル
            this.Text = string.Format(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_HSCounter_SimpleSettingDialogTitle),
                                        StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PulseInput));

            // Page 1 has no Back button.
            this.groupSimpleSetting1.Visible = true;
            this.groupSimpleSetting1.Enabled = true;
            this.buttonBack.Visible = false;

            // The explanation returns to the entry for the pulse-input mode kept from before.
            UpdateExplanationInfo(m_stExplanationPulseInput[m_iPulseInputMode]);

            // Re-running the initializers resets combos, text boxes, rollback copies and the
            // ring-length box state; the grid and pulse-input mode stay as they are because
            // CreatePulseInput is not re-run.
            InitializeOperationMode();
            InitializeNormalMode();
            InitializePulseMode();
            InitializeRotationMode();
            InitializePresetMode();
            InitializeEnableMode();
            InitializeSettingConfirmation();
        }

        /// <summary>
        /// 入力信号は、選択されているか
        /// </summary>
        /// <returns></returns>
        private bool IsSelectedInputSignal()
        {
            // True as soon as any light blue cell is found from row 2 onward.
            bool bSelected = false;

            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    CellRange cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        bSelected = true;
                        // The break ends only the column loop; the row loop keeps going but the
                        // result stays true.
                        break;
                    }
                }
            }

            return bSelected;
        }

        /// <summary>
        ///　入力信号で、P、Eが選択されているか判定する処理　
        /// </summary>
        /// <param name="bSelectedP">Pが選択されているか</param>
        /// <param name="bSelectedE">Eが選択されているか</param>
        private void GetSelectedInputSignalPE(ref bool bSelectedP, ref bool bSelectedE)
        {
            // Flags are reset here, so callers get fresh values regardless of what they passed.
            bSelectedP = false;
            bSelectedE = false;
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    CellRange cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    // Only selected cells count, identified by their text against the P and E
                    // captions.
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        string szChkItem = this.gridInputSignal[iRow, iCol].ToString();
                        if (0 == szChkItem.CompareTo(labelLegendInputP.Text))
                        {
                            bSelectedP = true;
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputE.Text))
                        {
                            bSelectedE = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 入力信号での選択行を取得し設定する処理
        /// </summary>
        /// <param name="dwSelectedRowList">選択されている行</param>
        private void GetSelectedInputSignalRow(ref List<uint> dwSelectedRowList)
        {
            // Appends to the caller's list without clearing it.
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    CellRange cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        // Grid row 2 becomes 1, row 4 becomes 3, so selections on rows 2 and 4
                        // give the list {1, 3}.
                        uint dwSelectedRow = (uint)(iRow - 2 + 1);
                        dwSelectedRowList.Add(dwSelectedRow);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 入力信号でのチェーンデータのチェック
        /// ※チャンネル（行）での "A/B" 相選択／" P/E" 相選択の同時入力エラー
        /// </summary>
        /// <param name="iChangeRow">行</param>
        /// <param name="stRoolBackCellList">セル表示状態</param>
        /// <returns></returns>
        private bool CheckInputSignal(int iChangeRow, List<CELL_STYLE> stRoolBackCellList)
        {
            // Counts selected A, P and E cells across the whole grid; B cells are not counted.
            bool bSetCell = true;
            int iSelectedA = 0;
            int iSelectedP = 0;
            int iSelectedE = 0;
            CellRange cr;
            List<CELL_STYLE> stRoolBackErrorCellList = new List<CELL_STYLE>();

            // Scans the grid after the interlock has propagated the new choice.
            for (int iRow = 2; iRow < this.gridInputSignal.Rows.Count; iRow++)
            {
                for (int iCol = 1; iCol < this.gridInputSignal.Cols.Count; iCol++)
                {
                    cr = this.gridInputSignal.GetCellRange(iRow, iCol);
                    if (GridColor_Selected == cr.Style.BackColor)
                    {
                        string szChkItem = this.gridInputSignal[iRow, iCol].ToString();
                        if (0 == szChkItem.CompareTo(labelLegendInputA.Text))
                        {
                            iSelectedA++;
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputP.Text))
                        {
                            iSelectedP++;
                        }
                        else if (0 == szChkItem.CompareTo(labelLegendInputE.Text))
                        {
                            iSelectedE++;
                        }
                        // Selected cells outside the clicked row are recorded so they can be shown
                        // in red if the check fails.
                        if (iRow != iChangeRow)
                        {
                            CELL_STYLE RoolBackCell;
                            RoolBackCell.iRow = iRow;
                            RoolBackCell.iCol = iCol;
                            RoolBackCell.cellStyle = cr.Style;
                            stRoolBackErrorCellList.Add(RoolBackCell);
                        }
                    }
                }
            }
            // Once any P is selected, the number of selected P cells must equal the number of
            // selected A cells. Example: A on rows 2 and 3 with P only on row 2 gives 2 against 1
            // and is rejected.
            if (0 < iSelectedP && iSelectedA != iSelectedP)
            {
                bSetCell = false;
            }
            // The same count rule holds for E against A.
            if (0 < iSelectedE && iSelectedA != iSelectedE)
            {
                bSetCell = false;
            }

            if (!bSetCell)
            {
                // The other rows' selected cells are painted red while the message is shown.
                foreach (CELL_STYLE RoolBackCell in stRoolBackErrorCellList)
                {
                    cr = this.gridInputSignal.GetCellRange(RoolBackCell.iRow, RoolBackCell.iCol);
                    cr.Style = this.gridInputSignal.Styles["SimpleSetting_Error"];
                }

                // The message offers only OK, so the result does not change what happens next.
                HSCounterSimpleSettingMessage dlg = new HSCounterSimpleSettingMessage();
                DialogResult result = dlg.Show(StringResource.Instance.GetString(GXW3StringID.eID_PARAM_MESSAGE_PCS_PCS_SameChannelInvalid),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information, this.Location);

                // The caller's snapshot is restored, removing the red marks and any propagation
                // made for this click.
                foreach (CELL_STYLE RoolBackCell in stRoolBackCellList)
                {
                    cr = this.gridInputSignal.GetCellRange(RoolBackCell.iRow, RoolBackCell.iCol);
                    cr.Style = RoolBackCell.cellStyle;
                }
            }
            return bSetCell;
        }

        /// <summary>
        /// 説明文を更新する
        /// </summary>
        /// <param name="stExplanationInfo">説明メッセージ</param>
        private void UpdateExplanationInfo(EXPLANATION_INFO stExplanationInfo)
        {
            //センテンス
            this.textExplanationInfo.Text = stExplanationInfo.szSentence;
            // The sentence box is hidden when the sentence is empty, as on the confirmation page.
            if (0 != stExplanationInfo.szSentence.Length)
            {
                this.textExplanationInfo.Visible = true;
            }
            else
            {
                this.textExplanationInfo.Visible = false;
            }

            //説明イメージ
            this.pictureExplanation.Image = stExplanationInfo.image;
            // The picture title is set directly; an empty title leaves the label blank.
            this.labelPictureTitle.Text = stExplanationInfo.szImageTitle;
            // All three caption labels are cleared and hidden first, so captions from a previous
            // entry do not remain.
            for (int iImageInfoLoop = 0; iImageInfoLoop < this.labelPictureInfo.Length; iImageInfoLoop++)
            {
                this.labelPictureInfo[iImageInfoLoop].Text = "";
                this.labelPictureInfo[iImageInfoLoop].Visible = false;
            }
            // Entries without a caption array show no captions.
            if (null != stExplanationInfo.stImageInfo)
            {
                // Captions are shown in array order using the stored positions; the array must not
                // be longer than the three labels.
                for (int iImageInfoLoop = 0; iImageInfoLoop < stExplanationInfo.stImageInfo.Length; iImageInfoLoop++)
                {
                    this.labelPictureInfo[iImageInfoLoop].Text = stExplanationInfo.stImageInfo[iImageInfoLoop].szInfo;
                    this.labelPictureInfo[iImageInfoLoop].Location = stExplanationInfo.stImageInfo[iImageInfoLoop].dispPoint;
                    this.labelPictureInfo[iImageInfoLoop].Visible = true;
                }
            }
        }

        /// <summary>
        /// RichTextBoxの指定された文字列を太字にする
        /// </summary>
        /// <param name="richTextBox">編集するRichTextBox</param>
        /// <param name="szChangeBold">太文字にしたい文字列</param>
        private void ChangeBoldString(RichTextBox richTextBox, string szChangeBold)
        {
            int iStartSerch = 0;
            List<int> BoldIndexList = new List<int>();

            // An empty search string returns early; otherwise IndexOf would keep finding it at the
            // same index and the loop would never end.
            if (0 == szChangeBold.Length)
            {
                return;
            }
            // Collects every non-overlapping match. For text "ab ab" and "ab", the indices 0 and 3
            // are found.
            while (0 <= iStartSerch)
            {
                iStartSerch = richTextBox.Text.IndexOf(szChangeBold, iStartSerch);
                if (0 <= iStartSerch)
                {
                    BoldIndexList.Add(iStartSerch);
                    // Searching restarts after the match, so overlapping matches are not bolded.
                    iStartSerch = iStartSerch + szChangeBold.Length;
                }
            }
            foreach (int iIndex in BoldIndexList)
            {
                richTextBox.Select(iIndex, szChangeBold.Length);
                // Each match takes the box's base font with bold added; Select(0, 0) then clears
                // the selection.
                richTextBox.SelectionFont = new System.Drawing.Font(richTextBox.Font, richTextBox.Font.Style | System.Drawing.FontStyle.Bold);
                richTextBox.Select(0, 0);
            }
        }

        /// <summary>
        /// 使用されているリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "HSCounterSimpleSettingDialog";

            //簡易設定ページ1
            this.labelPulseInput = new Label();
            this.textGridInput = new RichTextBox();
            this.labelLegend = new Label();
            this.labelLegendGrid1 = new Label();
            this.labelLegendGrid2 = new Label();
            this.labelLegendGrid3 = new Label();
            this.labelLegendInputA = new Label();
            this.labelLegendInputB = new Label();
            this.labelLegendInputP = new Label();
            this.labelLegendInputE = new Label();
            this.labelLegendText1 = new Label();
            this.labelLegendText2 = new Label();
            this.labelLegendText3 = new Label();
            this.labelLegendText4 = new Label();
            this.labelLegendText5 = new Label();
            this.labelLegendText6 = new Label();
            this.labelLegendText7 = new Label();
            this.labelPulseMode = new Label();
            this.comboPulseMode = new ComboBox();
            this.gridInputSignal = new C1FlexGrid();

            //簡易設定ページ2
            this.labelModeSetting = new Label();
            this.labelOperationMode = new Label();
            this.comboOperationMode = new ComboBox();
            this.labelOperationConst = new Label();

            //簡易設定ページ3
            this.labelNormalSetting = new Label();
            this.labelRingLengtValid = new Label();
            this.comboRingLengtValid = new ComboBox();
            this.labelRingLengt = new Label();
            this.textBoxRingLengt = new TextBox();
            this.labelRingLengtRange = new Label();

            //簡易設定ページ4
            this.labelPulseSetting = new Label();
            this.labelMeasureUnitTime1 = new Label();
            this.textMeasureUnitTime1 = new TextBox();
            this.labelUnitMeasureUnitTime1 = new Label();

            //簡易設定ページ5
            this.labelRotationSetting = new Label();
            this.labelMeasureUnitTime2 = new Label();
            this.textMeasureUnitTime2 = new TextBox();
            this.labelUnitMeasureUnitTime2 = new Label();
            this.labelPNumPerRotation = new Label();
            this.textPNumPerRotation = new TextBox();
            this.labelUnitPNumPerRotation = new Label();

            //簡易設定ページ6
            this.labelPresetSetting = new Label();
            this.labelPresetInputLogic = new Label();
            this.comboPresetInputLogic = new ComboBox();
            this.labelPresetCtrlSwitch = new Label();
            this.comboPresetCtrlSwitch = new ComboBox();
            this.labelPresetValue = new Label();
            this.textPresetValue = new TextBox();
            this.labelPresetValueRange = new Label();

            //簡易設定ページ7
            this.labelEnableSetting = new Label();
            this.labelEnableInputLogic = new Label();
            this.comboEnableInputLogic = new ComboBox();

            //簡易設定最終ページ
            this.labelConfirmation = new Label();

            //Group
            this.groupSimpleSetting1 = new GroupBox();
            this.groupSimpleSetting2 = new GroupBox();
            this.groupSimpleSetting3 = new GroupBox();
            this.groupSimpleSetting4 = new GroupBox();
            this.groupSimpleSetting5 = new GroupBox();
            this.groupSimpleSetting6 = new GroupBox();
            this.groupSimpleSetting7 = new GroupBox();

            this.groupInputSignal = new GroupBox();
            this.groupConfirmation = new GroupBox();

            this.labelExplanationTitle = new Label();
            this.textExplanationInfo = new TextBox();
            this.labelPictureTitle = new Label();
            this.pictureExplanation = new PictureBox();

            this.groupExplanation = new GroupBox();

            //Button
            this.buttonDetail = new Button();
            this.buttonBack = new Button();
            this.buttonNext = new Button();
            this.buttonCancel = new Button();
            this.buttonCompleted = new Button();

            // 
            // labelPulseInput
            // 
            this.labelPulseInput.Location = new System.Drawing.Point(20, 15);
            this.labelPulseInput.Name = "labelPulseInput";
            this.labelPulseInput.Size = new System.Drawing.Size(580, 15);
            this.labelPulseInput.TabStop = false;
            // 
            // textGridInput
            // 
            this.textGridInput.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textGridInput.Location = new System.Drawing.Point(20, 100);
            this.textGridInput.Name = "textGridInput";
            this.textGridInput.Size = new System.Drawing.Size(580, 50);
            this.textGridInput.TabStop = false;
            this.textGridInput.Multiline = true;
            this.textGridInput.ReadOnly = true;
            // 
            // labelLegend
            // 
            this.labelLegend.Location = new System.Drawing.Point(545, 10);
            this.labelLegend.Name = "labelLegend";
            this.labelLegend.Size = new System.Drawing.Size(100, 20);
            this.labelLegend.TabStop = false;
            this.labelLegend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLegendGrid1
            // 
            this.labelLegendGrid1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendGrid1.Location = new System.Drawing.Point(650, 10);
            this.labelLegendGrid1.Name = "labelLegendGrid1";
            this.labelLegendGrid1.Size = new System.Drawing.Size(46, 20);
            this.labelLegendGrid1.TabStop = false;
            this.labelLegendGrid1.BackColor = GridColor_Unselected;
            // 
            // labelLegendGrid2
            // 
            this.labelLegendGrid2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendGrid2.Location = new System.Drawing.Point(650, 30);
            this.labelLegendGrid2.Name = "labelLegendGrid2";
            this.labelLegendGrid2.Size = new System.Drawing.Size(46, 20);
            this.labelLegendGrid2.TabStop = false;
            this.labelLegendGrid2.BackColor = GridColor_Selected;
            // 
            // labelLegendGrid3
            // 
            this.labelLegendGrid3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendGrid3.Location = new System.Drawing.Point(650, 50);
            this.labelLegendGrid3.Name = "labelLegendGrid3";
            this.labelLegendGrid3.Size = new System.Drawing.Size(46, 20);
            this.labelLegendGrid3.TabStop = false;
            this.labelLegendGrid3.BackColor = GridColor_Mask;
            // 
            // labelLegendInputA
            // 
            this.labelLegendInputA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendInputA.Location = new System.Drawing.Point(650, 70);
            this.labelLegendInputA.Name = "labelLegendGridA";
            this.labelLegendInputA.Size = new System.Drawing.Size(46, 20);
            this.labelLegendInputA.TabStop = false;
            this.labelLegendInputA.BackColor = GridColor_Unselected;
            this.labelLegendInputA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLegendInputB
            // 
            this.labelLegendInputB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendInputB.Location = new System.Drawing.Point(650, 90);
            this.labelLegendInputB.Name = "labelLegendGridB";
            this.labelLegendInputB.Size = new System.Drawing.Size(46, 20);
            this.labelLegendInputB.TabStop = false;
            this.labelLegendInputB.BackColor = GridColor_Unselected;
            this.labelLegendInputB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLegendInputP
            // 
            this.labelLegendInputP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendInputP.Location = new System.Drawing.Point(650, 110);
            this.labelLegendInputP.Name = "labelLegendGridP";
            this.labelLegendInputP.Size = new System.Drawing.Size(46, 20);
            this.labelLegendInputP.TabStop = false;
            this.labelLegendInputP.BackColor = GridColor_Unselected;
            this.labelLegendInputP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLegendInputE
            // 
            this.labelLegendInputE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLegendInputE.Location = new System.Drawing.Point(650, 130);
            this.labelLegendInputE.Name = "labelLegendGridE";
            this.labelLegendInputE.Size = new System.Drawing.Size(46, 20);
            this.labelLegendInputE.TabStop = false;
            this.labelLegendInputE.BackColor = GridColor_Unselected;
            this.labelLegendInputE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLegendText1
            // 
            this.labelLegendText1.Location = new System.Drawing.Point(696, 10);
            this.labelLegendText1.Name = "labelLegendText1";
            this.labelLegendText1.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText1.TabStop = false;
            this.labelLegendText1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText2
            // 
            this.labelLegendText2.Location = new System.Drawing.Point(696, 30);
            this.labelLegendText2.Name = "labelLegendText2";
            this.labelLegendText2.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText2.TabStop = false;
            this.labelLegendText2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText3
            // 
            this.labelLegendText3.Location = new System.Drawing.Point(696, 50);
            this.labelLegendText3.Name = "labelLegendText3";
            this.labelLegendText3.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText3.TabStop = false;
            this.labelLegendText3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText4
            // 
            this.labelLegendText4.Location = new System.Drawing.Point(696, 70);
            this.labelLegendText4.Name = "labelLegendText1";
            this.labelLegendText4.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText4.TabStop = false;
            this.labelLegendText4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText5
            // 
            this.labelLegendText5.Location = new System.Drawing.Point(696, 90);
            this.labelLegendText5.Name = "labelLegendText1";
            this.labelLegendText5.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText5.TabStop = false;
            this.labelLegendText5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText6
            // 
            this.labelLegendText6.Location = new System.Drawing.Point(696, 110);
            this.labelLegendText6.Name = "labelLegendText1";
            this.labelLegendText6.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText6.TabStop = false;
            this.labelLegendText6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLegendText7
            // 
            this.labelLegendText7.Location = new System.Drawing.Point(696, 130);
            this.labelLegendText7.Name = "labelLegendText1";
            this.labelLegendText7.Size = new System.Drawing.Size(140, 20);
            this.labelLegendText7.TabStop = false;
            this.labelLegendText7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPulseMode
            // 
            this.labelPulseMode.Location = new System.Drawing.Point(20, 30);
            this.labelPulseMode.Name = "labelPulseMode";
            this.labelPulseMode.Size = new System.Drawing.Size(200, 20);
            this.labelPulseMode.TabStop = false;
            this.labelPulseMode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboPulseMode
            // 
            this.comboPulseMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPulseMode.FormattingEnabled = true;
            this.comboPulseMode.Name = "comboPulseMode";
            this.comboPulseMode.Location = new System.Drawing.Point(20, 50);
            this.comboPulseMode.Size = new System.Drawing.Size(300, 20);
            this.comboPulseMode.TabIndex = 1;
            
            // 
            // groupSimpleSetting1
            // 
            this.groupSimpleSetting1.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting1.Name = "groupSimpleSetting1";
            this.groupSimpleSetting1.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting1.TabStop = false;
            this.groupSimpleSetting1.Controls.Add(labelPulseInput);
            this.groupSimpleSetting1.Controls.Add(textGridInput);
            this.groupSimpleSetting1.Controls.Add(labelLegend);
            this.groupSimpleSetting1.Controls.Add(labelLegendGrid1);
            this.groupSimpleSetting1.Controls.Add(labelLegendGrid2);
            this.groupSimpleSetting1.Controls.Add(labelLegendGrid3);
            this.groupSimpleSetting1.Controls.Add(labelLegendInputA);
            this.groupSimpleSetting1.Controls.Add(labelLegendInputB);
            this.groupSimpleSetting1.Controls.Add(labelLegendInputP);
            this.groupSimpleSetting1.Controls.Add(labelLegendInputE);
            this.groupSimpleSetting1.Controls.Add(labelLegendText1);
            this.groupSimpleSetting1.Controls.Add(labelLegendText2);
            this.groupSimpleSetting1.Controls.Add(labelLegendText3);
            this.groupSimpleSetting1.Controls.Add(labelLegendText4);
            this.groupSimpleSetting1.Controls.Add(labelLegendText5);
            this.groupSimpleSetting1.Controls.Add(labelLegendText6);
            this.groupSimpleSetting1.Controls.Add(labelLegendText7);
            this.groupSimpleSetting1.Controls.Add(labelPulseMode);
            this.groupSimpleSetting1.Controls.Add(comboPulseMode);
            this.groupSimpleSetting1.PerformLayout();
           
          
            // 
            // gridInputSignal
            // 
            this.gridInputSignal.AllowDragging = AllowDraggingEnum.None;
            this.gridInputSignal.ContextMenuStrip = this.ContextMenuStrip;
            this.gridInputSignal.AllowSorting = AllowSortingEnum.None;
            this.gridInputSignal.AutoGenerateColumns = false;
            this.gridInputSignal.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.gridInputSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInputSignal.DrawMode = DrawModeEnum.OwnerDraw;
            this.gridInputSignal.ExtendLastCol = false;
            this.gridInputSignal.KeyActionEnter = KeyActionEnum.MoveAcross;
            this.gridInputSignal.Name = "gridInputSignal";
            this.gridInputSignal.Rows.Count = 1;
            this.gridInputSignal.ScrollOptions = ScrollFlags.AlwaysVisible;
            this.gridInputSignal.AllowResizing = AllowResizingEnum.None;
            this.gridInputSignal.TabStop = false;
            this.gridInputSignal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridInputSignal_KeyDown);
            // 
            // スタイル: SimpleSetting_Unselected
            // 
            this.gridInputSignal.Styles.Add("SimpleSetting_Unselected");
            this.gridInputSignal.Styles["SimpleSetting_Unselected"].BackColor = GridColor_Unselected;
            this.gridInputSignal.Styles["SimpleSetting_Unselected"].DataType = typeof(string);
            this.gridInputSignal.Styles["SimpleSetting_Unselected"].TextAlign = TextAlignEnum.CenterTop;
            // 
            // スタイル: SimpleSetting_Selected
            // 
            this.gridInputSignal.Styles.Add("SimpleSetting_Selected");
            this.gridInputSignal.Styles["SimpleSetting_Selected"].BackColor = GridColor_Selected;
            this.gridInputSignal.Styles["SimpleSetting_Selected"].DataType = typeof(string);
            this.gridInputSignal.Styles["SimpleSetting_Selected"].TextAlign = TextAlignEnum.CenterTop;
            // 
            // スタイル: SimpleSetting_Mask
            // 
            this.gridInputSignal.Styles.Add("SimpleSetting_Mask");
            this.gridInputSignal.Styles["SimpleSetting_Mask"].BackColor = GridColor_Mask;
            // 
            // スタイル: Control
            // 
            this.gridInputSignal.Styles.Add("Control");
            this.gridInputSignal.Styles["Control"].BackColor = GridColor_Control;
            this.gridInputSignal.Styles["Control"].DataType = typeof(string);
            this.gridInputSignal.Styles["Control"].TextAlign = TextAlignEnum.CenterCenter;
            // 
            // スタイル: SimpleSetting_Error
            // 
            this.gridInputSignal.Styles.Add("SimpleSetting_Error");
            this.gridInputSignal.Styles["SimpleSetting_Error"].BackColor = GridColor_Error;
            this.gridInputSignal.Styles["SimpleSetting_Error"].ForeColor = GridColor_ErrorFont;
            this.gridInputSignal.Styles["SimpleSetting_Error"].DataType = typeof(string);
            this.gridInputSignal.Styles["SimpleSetting_Error"].TextAlign = TextAlignEnum.CenterTop;
            // 
            // groupInputSignal
            // 
            this.groupInputSignal.Location = new System.Drawing.Point(5, 160);
            this.groupInputSignal.Name = "groupGridInputSignal";
            this.groupInputSignal.Size = new System.Drawing.Size(840, 190);
            this.groupInputSignal.TabStop = false;
            this.groupInputSignal.Controls.Add(gridInputSignal);

            // 
            // labelModeSetting
            // 
            this.labelModeSetting.Location = new System.Drawing.Point(20, 15);
            this.labelModeSetting.Name = "labelOperationMode";
            this.labelModeSetting.Size = new System.Drawing.Size(500, 15);
            this.labelModeSetting.TabStop = false;
            // 
            // labelOperationMode
            // 
            this.labelOperationMode.Location = new System.Drawing.Point(20, 30);
            this.labelOperationMode.Name = "labelOperationMode";
            this.labelOperationMode.Size = new System.Drawing.Size(200, 20);
            this.labelOperationMode.TabStop = false;
            this.labelOperationMode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboOperationMode
            // 
            this.comboOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOperationMode.FormattingEnabled = true;
            this.comboOperationMode.Name = "comboOperationMode";
            this.comboOperationMode.Location = new System.Drawing.Point(20, 50);
            this.comboOperationMode.Size = new System.Drawing.Size(300, 20);
            this.comboOperationMode.TabIndex = 2;
            // 
            // labelOperationConst
            // 
            this.labelOperationConst.Location = new System.Drawing.Point(20, 73);
            this.labelOperationConst.Name = "labelOperationConst";
            this.labelOperationConst.Size = new System.Drawing.Size(600, 20);
            this.labelOperationConst.TabStop = false;
            this.labelOperationConst.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // groupSimpleSetting2
            // 
            this.groupSimpleSetting2.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting2.Name = "groupSimpleSetting2";
            this.groupSimpleSetting2.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting2.TabStop = false;
            this.groupSimpleSetting2.Controls.Add(labelModeSetting);
            this.groupSimpleSetting2.Controls.Add(labelOperationMode);
            this.groupSimpleSetting2.Controls.Add(comboOperationMode);
            this.groupSimpleSetting2.Controls.Add(labelOperationConst);
            this.groupSimpleSetting2.PerformLayout();
            this.groupSimpleSetting2.Enabled = false;
            this.groupSimpleSetting2.Visible = false;

            // 
            // labelNormalSetting
            // 
            this.labelNormalSetting.Location = new System.Drawing.Point(20, 15);
            this.labelNormalSetting.Name = "labelNormalSetting";
            this.labelNormalSetting.Size = new System.Drawing.Size(500, 15);
            this.labelNormalSetting.TabStop = false;
            // 
            // labelRingLengtValid
            // 
            this.labelRingLengtValid.Location = new System.Drawing.Point(20, 30);
            this.labelRingLengtValid.Name = "labelRingLengtValid";
            this.labelRingLengtValid.Size = new System.Drawing.Size(300, 20);
            this.labelRingLengtValid.TabStop = false;
            this.labelRingLengtValid.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboRingLengtValid
            // 
            this.comboRingLengtValid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRingLengtValid.FormattingEnabled = true;
            this.comboRingLengtValid.Name = "comboRingLengtValid";
            this.comboRingLengtValid.Location = new System.Drawing.Point(20, 50);
            this.comboRingLengtValid.Size = new System.Drawing.Size(200, 20);
            this.comboRingLengtValid.TabIndex = 3;
            // 
            // labelRingLengt
            // 
            this.labelRingLengt.Location = new System.Drawing.Point(20, 70);
            this.labelRingLengt.Name = "labelRingLengt";
            this.labelRingLengt.Size = new System.Drawing.Size(200, 20);
            this.labelRingLengt.TabStop = false;
            this.labelRingLengt.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textBoxRingLengt
            // 
            this.textBoxRingLengt.Location = new System.Drawing.Point(20, 90);
            this.textBoxRingLengt.Name = "textBoxRingLengt";
            this.textBoxRingLengt.Size = new System.Drawing.Size(150, 20);
            this.textBoxRingLengt.TabIndex = 4;
            this.textBoxRingLengt.KeyPress += new KeyPressEventHandler(textUint_KeyPress);
            this.textBoxRingLengt.LostFocus += new EventHandler(textBoxRingLengt_LostFocus);

            // 
            // labelRingLengtRange
            // 
            this.labelRingLengtRange.Location = new System.Drawing.Point(170, 90);
            this.labelRingLengtRange.Name = "labelRingLengtRange";
            this.labelRingLengtRange.Size = new System.Drawing.Size(200, 20);
            this.labelRingLengtRange.TabStop = false;
            this.labelRingLengtRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSimpleSetting3
            // 
            this.groupSimpleSetting3.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting3.Name = "groupSimpleSetting3";
            this.groupSimpleSetting3.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting3.TabStop = false;
            this.groupSimpleSetting3.Controls.Add(labelNormalSetting);
            this.groupSimpleSetting3.Controls.Add(labelRingLengtValid);
            this.groupSimpleSetting3.Controls.Add(comboRingLengtValid);
            this.groupSimpleSetting3.Controls.Add(labelRingLengt);
            this.groupSimpleSetting3.Controls.Add(textBoxRingLengt);
            this.groupSimpleSetting3.Controls.Add(labelRingLengtRange);
            this.groupSimpleSetting3.PerformLayout();
            this.groupSimpleSetting3.Enabled = false;

            this.groupSimpleSetting3.Visible = false;
            // 
            // labelPulseSetting
            // 
            this.labelPulseSetting.Location = new System.Drawing.Point(20, 15);
            this.labelPulseSetting.Name = "labelPulseSetting";
            this.labelPulseSetting.Size = new System.Drawing.Size(500, 15);
            this.labelPulseSetting.TabStop = false;
            // 
            // labelMeasureUnitTime1
            // 
            this.labelMeasureUnitTime1.Location = new System.Drawing.Point(20, 30);
            this.labelMeasureUnitTime1.Name = "labelMeasureUnitTime1";
            this.labelMeasureUnitTime1.Size = new System.Drawing.Size(300, 20);
            this.labelMeasureUnitTime1.TabStop = false;
            this.labelMeasureUnitTime1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textMeasureUnitTime1
            // 
            this.textMeasureUnitTime1.Location = new System.Drawing.Point(20, 50);
            this.textMeasureUnitTime1.Name = "textMeasureUnitTime1";
            this.textMeasureUnitTime1.Size = new System.Drawing.Size(150, 20);
            this.textMeasureUnitTime1.TabIndex = 5;
            this.textMeasureUnitTime1.KeyPress += new KeyPressEventHandler(textUint_KeyPress);
            this.textMeasureUnitTime1.LostFocus += new EventHandler(textMeasureUnitTime1_LostFocus);
            // 
            // labelUnitMeasureUnitTime1
            // 
            this.labelUnitMeasureUnitTime1.Location = new System.Drawing.Point(170, 50);
            this.labelUnitMeasureUnitTime1.Name = "labelUnitMeasureUnitTime1";
            this.labelUnitMeasureUnitTime1.Size = new System.Drawing.Size(200, 20);
            this.labelUnitMeasureUnitTime1.TabStop = false;
            this.labelUnitMeasureUnitTime1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSimpleSetting4
            // 
            this.groupSimpleSetting4.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting4.Name = "groupSimpleSetting4";
            this.groupSimpleSetting4.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting4.TabStop = false;
            this.groupSimpleSetting4.Controls.Add(labelPulseSetting);
            this.groupSimpleSetting4.Controls.Add(labelMeasureUnitTime1);
            this.groupSimpleSetting4.Controls.Add(textMeasureUnitTime1);
            this.groupSimpleSetting4.Controls.Add(labelUnitMeasureUnitTime1);
            this.groupSimpleSetting4.PerformLayout();
            this.groupSimpleSetting4.Enabled = false;
            this.groupSimpleSetting4.Visible = false;
            // 
            // labelRotationSetting
            // 
            this.labelRotationSetting.Location = new System.Drawing.Point(20, 15);
            this.labelRotationSetting.Name = "labelRotationSetting";
            this.labelRotationSetting.Size = new System.Drawing.Size(500, 15);
            this.labelRotationSetting.TabStop = false;
            // 
            // labelMeasureUnitTime2
            // 
            this.labelMeasureUnitTime2.Location = new System.Drawing.Point(20, 30);
            this.labelMeasureUnitTime2.Name = "labelMeasureUnitTime2";
            this.labelMeasureUnitTime2.Size = new System.Drawing.Size(300, 20);
            this.labelMeasureUnitTime2.TabStop = false;
            this.labelMeasureUnitTime2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textMeasureUnitTime2
            // 
            this.textMeasureUnitTime2.Location = new System.Drawing.Point(20, 50);
            this.textMeasureUnitTime2.Name = "textMeasureUnitTime2";
            this.textMeasureUnitTime2.Size = new System.Drawing.Size(150, 20);
            this.textMeasureUnitTime2.TabIndex = 6;
            this.textMeasureUnitTime2.KeyPress += new KeyPressEventHandler(textUint_KeyPress);
            this.textMeasureUnitTime2.LostFocus += new EventHandler(textMeasureUnitTime2_LostFocus);
            // 
            // labelUnitMeasureUnitTime2
            // 
            this.labelUnitMeasureUnitTime2.Location = new System.Drawing.Point(170, 50);
            this.labelUnitMeasureUnitTime2.Name = "labelUnitMeasureUnitTime2";
            this.labelUnitMeasureUnitTime2.Size = new System.Drawing.Size(200, 20);
            this.labelUnitMeasureUnitTime2.TabStop = false;
            this.labelUnitMeasureUnitTime2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPNumPerRotation
            // 
            this.labelPNumPerRotation.Location = new System.Drawing.Point(20, 70);
            this.labelPNumPerRotation.Name = "labelPNumPerRotation";
            this.labelPNumPerRotation.Size = new System.Drawing.Size(300, 20);
            this.labelPNumPerRotation.TabStop = false;
            this.labelPNumPerRotation.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textPNumPerRotation
            // 
            this.textPNumPerRotation.Location = new System.Drawing.Point(20, 90);
            this.textPNumPerRotation.Name = "textPNumPerRotation";
            this.textPNumPerRotation.Size = new System.Drawing.Size(150, 20);
            this.textPNumPerRotation.TabIndex = 7;
            this.textPNumPerRotation.KeyPress += new KeyPressEventHandler(textUint_KeyPress);
            this.textPNumPerRotation.LostFocus += new EventHandler(textPNumPerRotation_LostFocus);
            // 
            // labelUnitPNumPerRotation
            // 
            this.labelUnitPNumPerRotation.Location = new System.Drawing.Point(170, 90);
            this.labelUnitPNumPerRotation.Name = "labelUnitPNumPerRotation";
            this.labelUnitPNumPerRotation.Size = new System.Drawing.Size(200, 20);
            this.labelUnitPNumPerRotation.TabStop = false;
            this.labelUnitPNumPerRotation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSimpleSetting5
            // 
            this.groupSimpleSetting5.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting5.Name = "groupSimpleSetting5";
            this.groupSimpleSetting5.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting5.TabStop = false;
            this.groupSimpleSetting5.Controls.Add(labelRotationSetting);
            this.groupSimpleSetting5.Controls.Add(labelMeasureUnitTime2);
            this.groupSimpleSetting5.Controls.Add(textMeasureUnitTime2);
            this.groupSimpleSetting5.Controls.Add(labelUnitMeasureUnitTime2);
            this.groupSimpleSetting5.Controls.Add(labelPNumPerRotation);
            this.groupSimpleSetting5.Controls.Add(textPNumPerRotation);
            this.groupSimpleSetting5.Controls.Add(labelUnitPNumPerRotation);
            this.groupSimpleSetting5.PerformLayout();
            this.groupSimpleSetting5.Enabled = false;
            this.groupSimpleSetting5.Visible = false;

            // 
            // labelPresetSetting
            // 
            this.labelPresetSetting.Location = new System.Drawing.Point(20, 15);
            this.labelPresetSetting.Name = "labelPresetSetting";
            this.labelPresetSetting.Size = new System.Drawing.Size(500, 15);
            this.labelPresetSetting.TabStop = false;
            // 
            // labelPresetInputLogic
            // 
            this.labelPresetInputLogic.Location = new System.Drawing.Point(20, 30);
            this.labelPresetInputLogic.Name = "labelPresetInputLogic";
            this.labelPresetInputLogic.Size = new System.Drawing.Size(200, 20);
            this.labelPresetInputLogic.TabStop = false;
            this.labelPresetInputLogic.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboPresetInputLogic
            // 
            this.comboPresetInputLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPresetInputLogic.FormattingEnabled = true;
            this.comboPresetInputLogic.Name = "comboPresetInputLogic";
            this.comboPresetInputLogic.Location = new System.Drawing.Point(20, 50);
            this.comboPresetInputLogic.Size = new System.Drawing.Size(200, 20);
            this.comboPresetInputLogic.TabIndex = 8;
            // 
            // labelPresetCtrlSwitch
            // 
            this.labelPresetCtrlSwitch.Location = new System.Drawing.Point(20, 70);
            this.labelPresetCtrlSwitch.Name = "labelPresetCtrlSwitch";
            this.labelPresetCtrlSwitch.Size = new System.Drawing.Size(200, 20);
            this.labelPresetCtrlSwitch.TabStop = false;
            this.labelPresetCtrlSwitch.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboPresetCtrlSwitch
            // 
            this.comboPresetCtrlSwitch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPresetCtrlSwitch.FormattingEnabled = true;
            this.comboPresetCtrlSwitch.Name = "comboPresetCtrlSwitch";
            this.comboPresetCtrlSwitch.Location = new System.Drawing.Point(20, 90);
            this.comboPresetCtrlSwitch.Size = new System.Drawing.Size(200, 20);
            this.comboPresetCtrlSwitch.TabIndex = 9;
            // 
            // labelPresetValue
            // 
            this.labelPresetValue.Location = new System.Drawing.Point(20, 110);
            this.labelPresetValue.Name = "labelPresetValue";
            this.labelPresetValue.Size = new System.Drawing.Size(200, 20);
            this.labelPresetValue.TabStop = false;
            this.labelPresetValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textPresetValue
            // 
            this.textPresetValue.Location = new System.Drawing.Point(20, 130);
            this.textPresetValue.Name = "textPresetValue";
            this.textPresetValue.Size = new System.Drawing.Size(150, 20);
            this.textPresetValue.TabIndex = 10;
            this.textPresetValue.KeyPress += new KeyPressEventHandler(textInt_KeyPress);
            this.textPresetValue.LostFocus += new EventHandler(textPresetValue_LostFocus);
            // 
            // labelPresetValueRange
            // 
            this.labelPresetValueRange.Location = new System.Drawing.Point(170, 130);
            this.labelPresetValueRange.Name = "labelPresetValueRange";
            this.labelPresetValueRange.Size = new System.Drawing.Size(200, 20);
            this.labelPresetValueRange.TabStop = false;
            this.labelPresetValueRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupSimpleSetting6
            // 
            this.groupSimpleSetting6.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting6.Name = "groupSimpleSetting6";
            this.groupSimpleSetting6.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting6.TabStop = false;
            this.groupSimpleSetting6.Controls.Add(labelPresetSetting);
            this.groupSimpleSetting6.Controls.Add(labelPresetInputLogic);
            this.groupSimpleSetting6.Controls.Add(comboPresetInputLogic);
            this.groupSimpleSetting6.Controls.Add(labelPresetCtrlSwitch);
            this.groupSimpleSetting6.Controls.Add(comboPresetCtrlSwitch);
            this.groupSimpleSetting6.Controls.Add(labelPresetValue);
            this.groupSimpleSetting6.Controls.Add(textPresetValue);
            this.groupSimpleSetting6.Controls.Add(labelPresetValueRange);
            this.groupSimpleSetting6.PerformLayout();
            this.groupSimpleSetting6.Enabled = false;
            this.groupSimpleSetting6.Visible = false;
            // 
            // labelEnableSetting
            // 
            this.labelEnableSetting.Location = new System.Drawing.Point(20, 15);
            this.labelEnableSetting.Name = "labelEnableSetting";
            this.labelEnableSetting.Size = new System.Drawing.Size(500, 15);
            this.labelEnableSetting.TabStop = false;
            // 
            // labelEnableInputLogic
            // 
            this.labelEnableInputLogic.Location = new System.Drawing.Point(20, 30);
            this.labelEnableInputLogic.Name = "labelEnableInputLogic";
            this.labelEnableInputLogic.Size = new System.Drawing.Size(200, 20);
            this.labelEnableInputLogic.TabStop = false;
            this.labelEnableInputLogic.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboEnableInputLogic
            // 
            this.comboEnableInputLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEnableInputLogic.FormattingEnabled = true;
            this.comboEnableInputLogic.Name = "comboEnableInputLogic";
            this.comboEnableInputLogic.Location = new System.Drawing.Point(20, 50);
            this.comboEnableInputLogic.Size = new System.Drawing.Size(200, 20);
            this.comboEnableInputLogic.TabIndex = 11;
            // 
            // groupSimpleSetting7
            // 
            this.groupSimpleSetting7.Location = new System.Drawing.Point(5, 0);
            this.groupSimpleSetting7.Name = "groupSimpleSetting6";
            this.groupSimpleSetting7.Size = new System.Drawing.Size(840, 158);
            this.groupSimpleSetting7.TabStop = false;
            this.groupSimpleSetting7.Controls.Add(labelEnableSetting);
            this.groupSimpleSetting7.Controls.Add(labelEnableInputLogic);
            this.groupSimpleSetting7.Controls.Add(comboEnableInputLogic);
            this.groupSimpleSetting7.PerformLayout();
            this.groupSimpleSetting7.Enabled = false;
            this.groupSimpleSetting7.Visible = false;
            // 
            // labelConfirmation
            // 
            this.labelConfirmation.Location = new System.Drawing.Point(20, 30);
            this.labelConfirmation.Name = "labelConfirmationHead";
            this.labelConfirmation.Size = new System.Drawing.Size(600, 30);
            this.labelConfirmation.TabStop = false;
            // 
            // groupConfirmation
            // 
            this.groupConfirmation.Location = new System.Drawing.Point(5, 0);
            this.groupConfirmation.Name = "groupConfirmation";
            this.groupConfirmation.Size = new System.Drawing.Size(840, 350);
            this.groupConfirmation.Controls.Add(labelConfirmation);
            this.groupConfirmation.TabStop = false;
            this.groupConfirmation.PerformLayout();
            this.groupConfirmation.Enabled = false;
            this.groupConfirmation.Visible = false;

            // 
            // labelExplanationTitle
            // 
            this.labelExplanationTitle.Location = new System.Drawing.Point(0, 0);
            this.labelExplanationTitle.Name = "labelExplanationTitle";
            this.labelExplanationTitle.Size = new System.Drawing.Size(845, 20);
            this.labelExplanationTitle.TabStop = false;
            this.labelExplanationTitle.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.labelExplanationTitle.ForeColor = System.Drawing.SystemColors.Window;
            this.labelExplanationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textExplanationInfo
            // 
            this.textExplanationInfo.Location = new System.Drawing.Point(0, 20);
            this.textExplanationInfo.Name = "textExplanationInfo";
            this.textExplanationInfo.Size = new System.Drawing.Size(840, 60);
            this.textExplanationInfo.ScrollBars = ScrollBars.Vertical;
            this.textExplanationInfo.Multiline = true;
            this.textExplanationInfo.ReadOnly = true;
            this.textExplanationInfo.TabStop = false;

            // 
            // labelPictureTitle
            // 
            this.labelPictureTitle.Location = new System.Drawing.Point(160, 80);
            this.labelPictureTitle.Name = "labelPictureTitle";
            this.labelPictureTitle.Size = new System.Drawing.Size(640, 18);
            this.labelPictureTitle.TabStop = false;
            this.labelPictureTitle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // pictureExplanation
            // 
            this.pictureExplanation.Location = new System.Drawing.Point(230, 98);
            this.pictureExplanation.Name = "pictureExplanation";
            this.pictureExplanation.Size = new System.Drawing.Size(500, 180);
            this.pictureExplanation.TabStop = false;
            this.pictureExplanation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // groupExplanation
            // 
            this.groupExplanation.Location = new System.Drawing.Point(5, 350);
            this.groupExplanation.Name = "groupExplanation";
            this.groupExplanation.Size = new System.Drawing.Size(840, 280);
            this.groupExplanation.TabStop = false;
            this.groupExplanation.Controls.Add(labelExplanationTitle);
            this.groupExplanation.Controls.Add(textExplanationInfo);
            this.groupExplanation.Controls.Add(labelPictureTitle);
            this.groupExplanation.Controls.Add(pictureExplanation);
            this.groupExplanation.PerformLayout();
            // 
            // buttonDetail・詳細ボタン
            // 
            this.buttonDetail.Location = new System.Drawing.Point(20, 640);
            this.buttonDetail.Name = "buttonDetail";
            this.buttonDetail.Size = new System.Drawing.Size(100, 25);
            this.buttonDetail.TabIndex = 12;
            this.buttonDetail.UseVisualStyleBackColor = true;
            this.buttonDetail.Click += new EventHandler(this.buttonDetail_Click);
            // 
            // buttonBack・戻るボタン
            // 
            this.buttonBack.Location = new System.Drawing.Point( 490, 640);
            this.buttonBack.Name = "buttonNext";
            this.buttonBack.Size = new System.Drawing.Size(100, 25);
            this.buttonBack.TabIndex = 13;
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            this.buttonBack.Visible = false;
            // 
            // buttonNext・次へボタン
            // 
            this.buttonNext.Location = new System.Drawing.Point(610, 640);
            this.buttonNext.Name = "buttonBack";
            this.buttonNext.Size = new System.Drawing.Size(100, 25);
            this.buttonNext.TabIndex = 14;
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            //
            // buttonCancel・キャンセルボタン
            // 
            this.buttonCancel.Location = new System.Drawing.Point(730, 640);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 25);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            //
            // buttonCompleted・完了ボタン
            // 
            this.buttonCompleted.Location = new System.Drawing.Point(610, 640);
            this.buttonCompleted.Name = "buttonCompleted";
            this.buttonCompleted.Size = new System.Drawing.Size(100, 25);
            this.buttonCompleted.TabIndex = 15;
            this.buttonCompleted.UseVisualStyleBackColor = true;
            this.buttonCompleted.Click += new EventHandler(this.buttonCompleted_Click);
            this.buttonCompleted.Enabled = false;
            this.buttonCompleted.Visible = false;
            // 
            // HSCounterSimpleSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;

            this.ClientSize = new System.Drawing.Size(850, 677);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;

            this.Controls.Add(groupSimpleSetting1);
            this.Controls.Add(groupSimpleSetting2);
            this.Controls.Add(groupSimpleSetting3);
            this.Controls.Add(groupSimpleSetting4);
            this.Controls.Add(groupSimpleSetting5);
            this.Controls.Add(groupSimpleSetting6);
            this.Controls.Add(groupSimpleSetting7);
            this.Controls.Add(groupInputSignal);
            this.Controls.Add(groupConfirmation);
            this.Controls.Add(groupExplanation);
            this.Controls.Add(buttonDetail);
            this.Controls.Add(buttonBack);
            this.Controls.Add(buttonNext);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonCompleted);
            this.Name = "HSCounterSimpleSettingDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HSCounterSimpleSettingDialog_FormClosing);
        }
        #endregion
    }
}
