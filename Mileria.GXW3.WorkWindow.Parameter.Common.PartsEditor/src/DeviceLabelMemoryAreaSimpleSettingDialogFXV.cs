/*
 * Builds a modal Windows Forms dialog for the simple setting of the device/label memory area. The
 * constructor reads a support pattern from the hardware-info service and uses it to pick the Lo
 * device latch area and standard latch label area capacities. It then fills the control strings
 * and legend colours and obtains the memory-area controller. SetData must be called next: it
 * stores the caller's element and accessors, registers the element with a
 * DeviceLabelMemoryAccessor, loads the set and default parameters and fills the view.
 * OpenSimpleSettingDialog then shows the form modally and returns the result field. UsedHiCapa and
 * UsedLoCapa sum the edited sizes per area, and the focus handlers fill the explanation box.
 */
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    ///  デバイスラベルの簡易設定ダイアログクラス
    /// </summary>
    public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV : Form
    {
        #region フィールド
        //ラッチエリアの容量
        private ulong m_ullLoAreaCapa = 64512;                       //容量　LOデバイスラッチエリア
        /// <summary>
        /// Both capacity defaults are overwritten in the constructor by the branch on m_iPattern;
        /// the values written here only match the branch taken for patterns other than 1 and 2.
        /// </summary>
        private ulong m_ullStandardLatchAreaCapa = 12288;             //容量　通常　ラッチラベルエリア

        /// <summary>
        /// Element ID stored by SetData and passed to RegistTargetControl; it stays 0 until SetData
        /// runs.
        /// </summary>
        private ulong m_ullElementID; // 対象の要素ID
        /// <summary>
        /// Stored by SetData; nothing else in this class reads it.
        /// </summary>
        private string m_szChildElementName; // 対象のエレメント名
        /// <summary>
        /// Parent control handed to RegistTargetControl together with the element ID and accessors.
        /// </summary>
        private Control m_ParentControl; // 親コントロール
        /// <summary>
        /// Entity accessor received in SetData and forwarded to the DeviceLabelMemoryAccessor
        /// registration.
        /// </summary>
        private EntityAccessor m_EntityAcs;   // アクセッサオブジェクト
        /// <summary>
        /// Stored by SetData alongside the other accessors; no method here calls into it.
        /// </summary>
        private CheckerAccessor m_CheckerAcs; // チェッカーアクセッサ
        /// <summary>
        /// Event transfer object forwarded to RegistTargetControl so the memory accessor can reach
        /// the caller's events.
        /// </summary>
        private EventTransfer m_EventTransferInstance; // イベント伝達オブジェクト

        /// <summary>
        /// Value returned by GetSupportInfo in the constructor; 1 and 2 select smaller capacities,
        /// and any other value keeps the larger Lo area.
        /// </summary>
        private int m_iPattern;             // PC仕様による簡易設定内容切り替え用の記憶情報

        // トロンボーンに情報を引き渡すためのひな形.
        private List<Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM> m_stWndInfoArray;

        /// <summary>
        /// Five device IDs, the same as the first five entries of m_DeviceCapacityCheckList.
        /// </summary>
        private List<uint> m_CapacityCheckList; // 容量チェック用デバイスIDリスト
        /// <summary>
        /// Wider list of 23 device IDs built in the constructor; it starts with the five IDs of
        /// m_CapacityCheckList.
        /// </summary>
        private List<uint> m_DeviceCapacityCheckList; // 容量チェック用デバイスIDリスト(簡易設定対象デバイスリスト)

        /// <summary>
        /// Returned by both OpenSimpleSettingDialog overloads after ShowDialog returns, so it
        /// reports Default unless something sets it while the dialog is open.
        /// </summary>
        private DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult m_SimpleSettingDialogResult
            = SimpleSettingDialogResult.Default;    // ダイアログの結果

        // デバイスラベルメモリエリア用データクラス
        private Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData
            m_originalDevLabData;                   // 初期（編集前）のパラメータ情報
        /// <summary>
        /// Working copy filled from m_originalDevLabData in ReadInitialDisplay; UsedHiCapa and
        /// UsedLoCapa read their sizes from this object, not the original.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData
            m_currentDevLabData;                    // 編集中のパラメータ情報
        /// <summary>
        /// Filled by CollectAllDefaultParamData in ReadInitialDisplay; a failure there makes
        /// ReadInitialDisplay report false.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData
            m_defaultDevLabData;                    // デバイスラベルメモリエリアのデフォルトパラメータ情報

        // プロジェクト参照情報クラス
        private Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CProjectReferenceInfo
               m_projectReferenceInfo;              // プロジェクト参照情報

        // デバイスラベルメモリエリアデータ管理アクセッサ
        private DeviceLabelMemoryAccessor           m_DevLabAccessor;

        // デバイスラベルメモリエリアパラメータコントローラ
        private Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceLabelMemoryAreaController
                                                    m_DevLabController;
        
        // UIカラー
        private Color m_DeviceSettingChangeColor = DeviceLabelMemoryAreaCommonFXV.Color_ChangeStr;    // デバイス変更状態
        /// <summary>
        /// Colours taken from DeviceLabelMemoryAreaCommonFXV when the form object is created,
        /// before the constructor body runs.
        /// </summary>
        private Color m_DeviceSettingErrorColor = DeviceLabelMemoryAreaCommonFXV.Color_ErrorStr;     // デバイスエラー状態
        /// <summary>
        /// Normal-state colour, paired with the change and error colours above.
        /// </summary>
        private Color m_DeviceSettingDefaultColor = DeviceLabelMemoryAreaCommonFXV.Color_NomalStr;    // デバイス初期状態
        // 容量バー（デバイス使用量）上段
        private Color m_DeviceUsedColorTop
            = DeviceLabelMemoryAreaCommonFXV.ColorBg_DeviceAreaCapa;
        // 容量バー（ラベル使用量）上段
        private Color m_LabelUsedColorTop
            = DeviceLabelMemoryAreaCommonFXV.ColorBg_LabelAreaCapa;
        // 容量バー（ラッチラベル使用量）上段
        private Color m_LatchUsedColorTop
            = DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa;

        // 自動調整の空き容量コンボボックスのアイテム
        private ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO[] m_freeAreaThresholdComboInfo = new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO[]
        {
            new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_FREESPACE_COLLECTIVE_SETTING_5PERCENT, threshold = 5 },
            new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_FREESPACE_COLLECTIVE_SETTING_10PERCENT, threshold = 10 },
            new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_FREESPACE_COLLECTIVE_SETTING_20PERCENT, threshold = 20 },
            new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_FREESPACE_COLLECTIVE_SETTING_30PERCENT, threshold = 30 },
            new ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_FREESPACE_COLLECTIVE_SETTING_40PERCENT, threshold = 40 },
        };

        // 目標FWバージョンコンボボックスのアイテム
        private ST_OPTION_CPUFW_VERSION_COMBOINFO[] m_cpuFWComboInfo = new ST_OPTION_CPUFW_VERSION_COMBOINFO[]
        {
            new ST_OPTION_CPUFW_VERSION_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_TARGETFW_COLLECTIVE_SETTING_63KB, loAreaMaxSize = 63, nameID = GXW3StringID.IDS_F_SMP_TARGETFW_63KB },
            new ST_OPTION_CPUFW_VERSION_COMBOINFO() { optionID = StringID.IDS_OPT_CHILD_DISPLAY_TARGETFW_COLLECTIVE_SETTING_48KB, loAreaMaxSize = 48, nameID = GXW3StringID.IDS_F_SMP_TARGETFW_48KB },
        };
        #endregion

        #region コントロール
        /// <summary>
        /// Control fields below are used by InitializeControlString and by the legend colour setup
        /// in the constructor, so they have to exist before those steps run.
        /// </summary>
        private IContainer components;
        private ComboBox comboBox_Option_Battery;
        private ComboBox comboBox_Latch_LabelArea;
        private Button button_DefaultSettings;
        private Button button_OK;
        private Button button_Cancel;
        private Label label_Setting_Contents;
        private Label label_usedArea;
        private Label label_explain;
        private RadioButton radioButton_Lo;
        private Label label_HiArea_Label;
        private Label label_HiArea_Latch;
        private TextBox textBox_HiArea_Label;
        private TextBox textBox_HiArea_Latch;
        private TextBox textBox_LoArea_Label;
        private TextBox textBox_LoArea_Latch;
        private Label label_LoArea_Label;
        private Label label_LoArea_Latch;
        private TextBox textBox_HiArea_Device;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox textBox_LoArea_Device;
        private Label label12;
        private Label label13;
        private Button button_HiArea_DetailSetting;
        private Button button_LoArea_DetailSetting;
        private Label label_HiArea_Item;
        private Label label_LoAreaItem;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label_DeviceItem;
        private Label label_LabelItem;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label_HiArea_UseTerritory_Item;
        private Label label_LoArea_UseTerritory_Item;
        private Label label_StandardLatchAreaName;
        private Label label_BatteryLatchAreaName;
        private Label label_HiDeviceTotal;
        private Label label_LoDeviceTotal;
        private TextBox textBox_Explanation;
        private Label StandardLatchTotalArea;
        private Label BatteryLatchTotalArea;
        private Label label_StandardLatchUsedArea;
        private Label label_BatteryLatchUsedArea;
        private Label HiUsedArea;
        private Label LoUsedArea;
        private RadioButton radioButton_Hi;
        private Panel panel_graph_area;
        private Panel MaxCapacityStandardLatchPanel;
        private Panel MaxCapacityBatteryLatchPanel;
        private Label UsedLatchDeviceHiCapacityBar;
        private Label UsedLatchDeviceLoCapacityBar;
        private Label UsedLatchLabelStandardCapacityBar;
        private Label UsedLatchLabelBatteryCapacityBar;
        private Panel panel_latch_area;
        private Button button_AutoAdjust;
        private Label label_AutoAdjustDescription;
        private Label label_radioButton_Hi;
        private Label label_radioButton_Lo;
        private Label label_explanatoryNote_Label_AreaCapacity;
        private Panel panel_graphLegend_Device;
        private Panel panel_graphLegend_Label;
        private Panel panel_graphLegend_LatchLabel;
        private Label label_explanatoryNote_Device_Area;
        private Label label_explanatoryNote_Label_Area;
        private Label label_explanatoryNote_LatchLabel_Area;
        private Panel panel_graphLegend_HiLatch_LatchArea;
        private Panel panel_graphLegend_LoLatch_LatchArea;
        private Panel panel_graphLegend_LatchLabel_LatchArea;
        private Label label_explanatoryNote_HiLatch_LatchArea;
        private Label label_explanatoryNote_LoLatch_LatchArea;
        private Label label_explanatoryNote_LatchLabel_LatchArea;
        private Label label_DetailSettings_Heading;
        private Button button_UseConfirm;
        private Label label_UseConfirm;
        private Label label_settingLatchlabel;
        private Label label_AutoAdjust_Heading;
        private ComboBox comboBox_CPUFWVersion;
        private Label label_Latch_LabelArea;
        private Label label_Option_Battery;
        private Panel MaxCapacityPanel;
        private Label UsedDeviceCapacityBar;
        private Label UsedLabelCapacityBar;
        private Label UsedLatchCapacityBar;
        private Panel MaxCapacityPanelLo;
        private Label UsedLabelLoCapacityBar;
        private Label UsedLatchLoCapacityBar;
        private Label UsedDeviceLoCapacityBar;
        private ComboBox comboBox_threshold;
        private GroupBox groupBox_AutoAdjustOption;
        private Label label_FWversion;
        private Label label_FreeArea;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceLabelMemoryAreaSimpleSettingDialogFXV()
        {
            // Must run first: InitializeControlString and the legend colour lines below
            // dereference controls that exist only after this call.
            InitializeComponent();

            // PC仕様による簡易設定内容切り替え情報の取得
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            // The hardware-info provider is fetched from the service bus just for this one query;
            // it is not kept in a field.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);
            // The pattern is read before InitializeControlString because the capacity labels there
            // are computed from the capacities this value selects.
            m_iPattern = hwInfoProvider.GetSupportInfo(1UL, 11201UL);

            // ラッチエリアの容量
            if (1 == m_iPattern)
            {
                // Pattern 1: a 49152 Lo area divides by 1024 to 48, so the Lo total label reads
                // "/48" plus the KB unit.
                m_ullLoAreaCapa = 49152;
                // Pattern 1 keeps the same 12288 standard latch area as the default branch, shown
                // as "/12".
                m_ullStandardLatchAreaCapa = 12288;
            }
            else if (2 == m_iPattern)
            {
                // Pattern 2 uses the same 49152 Lo area as pattern 1.
                m_ullLoAreaCapa = 49152;
                // Pattern 2 alone reduces the standard latch label area: 5120 / 1024 gives a "/5"
                // label.
                m_ullStandardLatchAreaCapa = 5120;
            }
            else
            {
                // Any other pattern value gives 64512 / 1024 = 63, shown as "/63".
                m_ullLoAreaCapa = 64512;
                // Same standard latch capacity as pattern 1.
                m_ullStandardLatchAreaCapa = 12288;
            }

            // コントロールの文字列設定
            InitializeControlString();

            // 凡例の色設定
            panel_graphLegend_Device.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_DeviceAreaCapa;
            // Each legend swatch takes the same shared colour as the capacity bar it explains.
            panel_graphLegend_Label.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_LabelAreaCapa;
            // Latch label legend in the upper memory-area graph.
            panel_graphLegend_LatchLabel.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa;
            // Hi and Lo device latch legends get their own colours, separate from the memory-area
            // ones.
            panel_graphLegend_HiLatch_LatchArea.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_HiDeviceLatchAreaCapa;
            // Lo device latch legend colour for the latch area graph.
            panel_graphLegend_LoLatch_LatchArea.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_LoDeviceLatchAreaCapa;
            // Same latch label colour as the upper legend, so both graphs show latch labels alike.
            panel_graphLegend_LatchLabel_LatchArea.BackColor = DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa;

            // 容量チェック用デバイスIDリスト
            m_CapacityCheckList = new List<uint>() { 2209, 2210, 1003, 1004, 2206 };
            // The list holds 23 IDs in a fixed order; the first five repeat m_CapacityCheckList.
            m_DeviceCapacityCheckList = new List<uint>()
            {
                2209, 2210, 1003, 1004, 2206, 2007, 2008, 2002, 2009, 2010, 2004, 2006,
                2014, 2016, 2015, 2018, 2011, 2003, 2020, 2012, 2013, 2030, 2045
            };

            // デバイスラベルメモリエリアパラメータコントローラの取得
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel.IDeviceLabelMemoryAreaController>(out m_DevLabController);

            // The accessor is created here but only connected to an element later, in SetData,
            // through RegistTargetControl.
            m_DevLabAccessor = new DeviceLabelMemoryAccessor();
            // Three separate data objects (original, editing, default) so edits to the current
            // data leave the loaded and default values intact.
            m_originalDevLabData = new Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData();
            // Editing data; it stays empty until ReadInitialDisplay fills it from the original.
            m_currentDevLabData = new Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData();
            // Default data, filled by CollectAllDefaultParamData.
            m_defaultDevLabData = new Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceLabelMemoryAreaData();
            // Needs m_DevLabController, so the controller must be fetched by the service call
            // above before this line.
            m_projectReferenceInfo = new Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CProjectReferenceInfo(m_DevLabController);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Buffer Bitエリア（Hi）容量プロパティ（ラッチエリアで使用した容量を除いた値）
        /// </summary>
        private ulong UsedHiCapa
        {
            // Chooses where the label and latch label sizes are counted from
            // LabelUseDeviceAreaType of the editing data.
            get
            {
                // Starts at 0, but both branches overwrite it.
                ulong Val = 0;
                // Type 0 means labels are counted in the Lo area (see UsedLoCapa), so Hi holds
                // only its own device size.
                if (m_currentDevLabData.LabelUseDeviceAreaType.Value == 0)
                {
                   // Example: Hi device 10000, label 2000, latch label 1000, type 0 gives 10000
                   // here.
                   Val = m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value;
                }
                else
                {
                    // Any non-zero type places both label sizes in Hi: with the numbers above,
                    // 10000 + 2000 + 1000 = 13000.
                    Val = m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value
                        + m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value
                        + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
                }
                // The sizes are read on every access, so the value follows later edits to
                // m_currentDevLabData.
                return Val;
            }
        }

        /// <summary>
        /// Buffer Bitエリア（Lo）容量プロパティ（ラベルメモリエリアで使用した容量を除いた値）
        /// </summary>
        private ulong UsedLoCapa
        {
            // Mirror image of UsedHiCapa: the label sizes go to exactly one of the two areas,
            // never both.
            get 
            {
                // Overwritten by both branches.
                ulong Val = 0;
                // Type 0 puts the label and latch label sizes here, in the Lo area.
                if (m_currentDevLabData.LabelUseDeviceAreaType.Value == 0)
                {
                    // Example: Lo device 20000, label 2000, latch label 1000, type 0 gives 23000.
                    Val = m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value
                        + m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value
                        + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
                }
                else
                {
                    // Any non-zero type leaves Lo with only its device size, 20000 in the example.
                    Val = m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value;
                }
                // UsedHiCapa plus UsedLoCapa always equals both device sizes plus both label
                // sizes, whichever type is set.
                return Val;
            }
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="ullElementID">要素ID</param>
        /// <param name="szChildElementName">コントロール名称（本当はsettingFormで定義した名称の方がよいけど…）</param>
        /// <param name="ParentControl">親コントロール（PartsEditor）</param>
        /// <param name="EntityAcs">エンティティアクセサ</param>
        /// <param name="CheckerAcs">チェッカーアクセッサ</param>
        /// <param name="EventTransferInstance">イベント通知オブジェクト</param>
        /// <param name="stWndInfoArray">簡易設定ダイアログ情報の配列へのアドレス</param>
        /// <returns>true:成功、false:失敗</returns>
        public bool SetData(ulong ullElementID, string szChildElementName, Control ParentControl, EntityAccessor EntityAcs,
            CheckerAccessor CheckerAcs, EventTransfer EventTransferInstance, List<Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM> stWndInfoArray
            )
        {

            // 各情報の蓄積
            m_ullElementID = ullElementID; // 要素ID
            // These values are only kept here; RegistTargetControl below uses some of them.
            m_szChildElementName = szChildElementName;
            // Entity accessor kept for the registration call below.
            m_EntityAcs = EntityAcs;
            // Checker accessor is stored only.
            m_CheckerAcs = CheckerAcs; // チェッカーアクセッサ
            // Must be set before RegistTargetControl, which receives this field.
            m_EventTransferInstance = EventTransferInstance; // イベント通知オブジェクト

            m_ParentControl = ParentControl; // パーツエディタオブジェクト
            // Item-description list searched by SetExplain; focus handlers that fire before this
            // line would iterate a null list.
            m_stWndInfoArray = stWndInfoArray;

            // デバイスラベルメモリエリアデータ管理アクセッサに接続
            if (!m_DevLabAccessor.RegistTargetControl(m_ullElementID, 
                                                       m_EventTransferInstance,
                                                       m_EntityAcs,
                                                       m_ParentControl,
                                                      m_DevLabController))
            {
                // デバイスの設定内容が不正な場合、ダイアログを閉じる
                string caption = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_USER_INTERFACE_ERROR_DLGTITLE);
                // Registration failure shows an error box and returns false without loading any
                // parameter data or filling the view.
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_INVALID_SETDATA_DEVICE),
                    caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The caller has to check this false result itself; this method does not close the
                // form.
                return false;
            }

            // 初期表示の読み込み
            bool bRet = ReadInitialDisplay();

            // 初期表示のセット
            SetInitialDisplay();

            // 戻り値の表示
            return bRet;
        }

        /// <summary>
        /// 簡易設定ダイアログ表示
        /// </summary>
        /// <returns>簡易設定ダイアログResult値</returns>
        public DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult OpenSimpleSettingDialog()
        {
            // ダイアログ表示
            this.ShowDialog();

            // ShowDialog blocks until the form closes, so this returns whatever the result field
            // holds at that moment.
            return this.m_SimpleSettingDialogResult;
        }

        /// <summary>
        /// Same as the overload above, but the dialog is shown as modal to the given owner window.
        /// </summary>
        public DeviceLabelMemoryAreaSimpleSettingDialogFXV.SimpleSettingDialogResult OpenSimpleSettingDialog(
            IWin32Window owner)
        {
            // ダイアログ表示
            this.ShowDialog(owner);

            // Returns the result field after the modal loop ends.
            return this.m_SimpleSettingDialogResult;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// 初期表示のパラメータを読み込みます
        /// </summary>
        /// <returns>bool: 成功/失敗</returns>
        private bool ReadInitialDisplay()
        {
            // パラメータ設定値情報取得
            bool bErr = false;
            // bErr starts false, so after the OR it simply equals the value CollectAllParamData
            // returned.
            bErr |= m_DevLabAccessor.CollectAllParamData(ref m_originalDevLabData);

            // パラメータデフォルト値情報取得
            bool bDefErr = false;
            
            // Same pattern for the defaults: bDefErr is true only when the default collection
            // returned true.
            bDefErr |= m_DevLabAccessor.CollectAllDefaultParamData(ref m_defaultDevLabData);
            // Despite the names, true means success here, so the dialog reports failure if either
            // the set or the default collection returned false.
            if (!bErr || !bDefErr)
            {
                // パラメータ情報が取得できなかった場合、ダイアログを閉じる
                string caption = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_USER_INTERFACE_ERROR_DLGTITLE);
                // On failure an error box is shown and false is returned; the project reference
                // data and the editing copy are then not prepared.
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_INVALID_SETDATA_DEVICE),
                    caption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                // False becomes SetData's return value.
                return false;
            }

            // プロジェクト参照情報に簡易設定対象デバイスリストを登録（初回のみ登録）
            Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceDataCollection DevList =
                new Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel.CDeviceDataCollection();
            //   - ラベルメモリエリアデータ
            DevList.AddDeviceDetailList(m_originalDevLabData.HighDeviceDataCollection.DeviceDetailList);
            // Hi device details go in first, then Lo, into one combined collection for the project
            // reference info.
            DevList.AddDeviceDetailList(m_originalDevLabData.LowDeviceDataCollection.DeviceDetailList);
            // プロジェクト参照情報クラスに取得したデバイス情報リストを登録
            m_projectReferenceInfo.RegistTargetDeviceDataList(DevList);

            // 編集中のパラメータ情報データ生成
            m_currentDevLabData.SetData(m_originalDevLabData);

            // 戻り値の表示
            return (true);
        }

        /// <summary>
        /// 初期表示のセットを行います
        /// </summary>
        private void SetInitialDisplay()
        {
            // 自動調整オプション設定コンボボックスの表示
            UpdateAutoAdjustOptionView();

            // 全情報表示の更新
            UpdateAllView();
        }
        #endregion

        #region ユーザーインターフェイス
        /// <summary>
        /// コントロールの文字列を設定して下さい
        /// </summary>
        private void InitializeControlString()
        {
            // ダイアログのタイトル
            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_D_SMP_CURRENTSTATUSFXV_V2);
            // ボタン類
            button_OK.Text = StringResource.Instance.GetString(GXW3StringID.IDS_BTN_OK);
            // Every visible text is loaded from the string resource, so the dialog follows the
            // active resource language.
            button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.IDS_BTN_CANCEL);

            // Both detail-setting buttons share one caption.
            button_HiArea_DetailSetting.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_OPEN_DETAILSET);
            // Lo area button, same text as the Hi one.
            button_LoArea_DetailSetting.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_OPEN_DETAILSET);
            // Auto-adjust button and its description label.
            button_AutoAdjust.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_AUTOADJUST);
            // Text shown beside the auto-adjust button; focus on the button puts a separate text
            // in the explanation box.
            label_AutoAdjustDescription.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_AUTOADJUST_DISCRIPTION);
            // Current-setting button and its description.
            button_UseConfirm.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_CURRENTSET);
            // Description of the current-setting button.
            label_UseConfirm.Text =  StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_CURRENTSET_DISCRIPTION);
            // Default-settings button caption.
            button_DefaultSettings.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEFAULTSET);

            // 現在の設定の説明(●)
            label_Setting_Contents.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_CURRENTSET);
            // 使用容量の説明（●）
            label_usedArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_USEDCAPACITY);
            // Text for the explanation heading.
            label_explain.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_EXPLAIN);
            // 簡易設定行（上段：デバイス、ラベル、ラッチラベル使用量）
            label_HiArea_Label.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LABEL);
            // The Hi and Lo rows use the same label and latch resource strings.
            label_HiArea_Latch.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LATCH);
            // 簡易設定行（下段：デバイス使用量）
            label_LoArea_Label.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LABEL);
            // Lo row latch caption, identical to the Hi one.
            label_LoArea_Latch.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LATCH);

            // Hi and Lo area headings; the same two strings are used again for the usage-territory
            // labels below.
            label_HiArea_Item.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_HIDEVICE);
            // Lo area heading.
            label_LoAreaItem.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_LODEVICE);

            // Column captions shared by both rows.
            label_LabelItem.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LABEL);
            // Device column caption.
            label_DeviceItem.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_DEVICE);

            // Reuses the Hi and Lo headings for the capacity graph rows.
            label_HiArea_UseTerritory_Item.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_HIDEVICE);
            // Lo row of the capacity graph.
            label_LoArea_UseTerritory_Item.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_LODEVICE);

            // 電池バックアップ時のラッチ先の説明
            label_Option_Battery.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_OPTIONBATTERY);

            // ラッチラベルエリアの場所説明
            label_Latch_LabelArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_TITLE_LATCHLABELAREA);

            // 自動調整オプション
            label_AutoAdjust_Heading.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_OPTIONALADJUST);

            // Option group and its two captions for the free-area and FW version combos.
            groupBox_AutoAdjustOption.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_OPTION);
            // Caption for the free-area threshold combo.
            label_FreeArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_OPTION_EQUAL);
            // Caption for the FW version combo.
            label_FWversion.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_FW);

            // 詳細設定
            label_DetailSettings_Heading.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DETAIL_SET);

            // 文言（マスタ）共通用の凡例行名称
            label_explanatoryNote_Device_Area.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_DEVICE);
            // Legend texts reuse the row captions so graph and table name areas the same way.
            label_explanatoryNote_Label_Area.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LABEL);
            // Latch label legend caption, also used again in the latch area legend below.
            label_explanatoryNote_LatchLabel_Area.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LATCHLABEL);

            // バッファ系列専用の凡例行
            label_explanatoryNote_HiLatch_LatchArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_HILATCHAREA);
            // Lo latch legend caption.
            label_explanatoryNote_LoLatch_LatchArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LOLATCHAREA);

            // ラッチラベル系列専用の凡例行
            label_explanatoryNote_LatchLabel_LatchArea.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LATCHLABEL);

            // 容量バーの項目名
            label_StandardLatchAreaName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_STANDARD);
            // Standard and battery names match the two entries of comboBox_Latch_LabelArea added
            // below.
            label_BatteryLatchAreaName.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_BATTERY);

            // コンボボックスのアイテム
            comboBox_Option_Battery.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_HIDEVICE));
            // Index 0 is Hi and index 1 is Lo; the added order fixes which index means which area.
            comboBox_Option_Battery.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_LODEVICE));
            // Index 0 is standard and index 1 is battery in this combo.
            comboBox_Latch_LabelArea.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_STANDARD));
            // Battery entry at index 1.
            comboBox_Latch_LabelArea.Items.Add(StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICELABELMEMORY_ITEM_BATTERY));

            // 自動調整の空き容量コンボボックスのアイテムを設定する
            foreach (ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO freeAreaThresholdComboInfo in m_freeAreaThresholdComboInfo)
            {
                // The struct itself is added, not a string, so its percent threshold (5, 10, 20,
                // 30 or 40) can be read back from the selected item in array order.
                comboBox_threshold.Items.Add(freeAreaThresholdComboInfo);
            }

            // 目標FWバージョンのアイテムを設定する
            foreach (ST_OPTION_CPUFW_VERSION_COMBOINFO cpuFWComboInfo in m_cpuFWComboInfo)
            {
                // Adds the two FW entries in array order, 63 then 48, matching the quotients 64512
                // / 1024 and 49152 / 1024 used for the Lo total label.
                comboBox_CPUFWVersion.Items.Add(cpuFWComboInfo);
            }

            //
            // デバイスラベルメモリエリア容量
            //
            // LOデバイスラッチエリア容量
            ulong ullVal1 = 0;
            // Integer division of the pattern-selected capacity: 64512 gives 63, 49152 gives 48.
            ullVal1 = m_ullLoAreaCapa / 1024;
            // 上段の％表示コンボの単位表示(絶対値)をモデルのFWバージョンに応じて設定する
            label_LoDeviceTotal.Text = "/" + ullVal1.ToString() + StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICEUSE_KB);
            // 標準仕様ラッチラベルエリア容量
            ulong ullVal2 = 0;
            // 12288 gives 12 and 5120 gives 5; any remainder below 1024 would be dropped.
            ullVal2 = m_ullStandardLatchAreaCapa / 1024;
            // Only the Lo and standard totals are set here; the Hi and battery totals keep
            // whatever text they had.
            StandardLatchTotalArea.Text = "/" + ullVal2.ToString() + StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_DEVICEUSE_KB);
        }

        /// <summary>
        /// 説明欄の更新（全画面共通）
        /// </summary>
        /// <param name="dwItemID">ユーザ定義設定値ID</param>
        public void SetExplain(uint dwItemID)
        {
            // コレクション情報から説明文情報をリストから呼び出し
            foreach (Mileria.GXW3.HardwareInfo.Managed.ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM stItem in m_stWndInfoArray) {
                // Linear search; the first entry with a matching ID wins, and if none matches the
                // explanation text stays as it was.
                if (stItem.dwItemID == dwItemID)
                {
                    // The description is copied straight from the stored list entry.
                    textBox_Explanation.Text = stItem.szDescription;
                    // Returns at once so later entries with the same ID are ignored.
                    return;
                }
            }
        }

        /// <summary>
        /// フォーカス時の説明欄更新
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベントデータ</param>
        private void OptionBatteryCombo_GotFocus(object sender, EventArgs e)
        {
            // The ID is only matched against dwItemID in the stored list; its text comes from that
            // list.
            SetExplain(6101);
        }

        /// <summary>
        /// フォーカス時の説明欄更新
        /// </summary>
        /// <param name="sender">呼出元</param>
        /// <param name="e">イベントデータ</param> 
        private void LatchLabelAreaCombo_GotFocus(object sender, EventArgs e)
        {
            // Same lookup for the latch label area combo with its own item ID.
            SetExplain(6113);
        }

        /// <summary>
        /// Unlike the combo handlers, this one does not use the stored description list.
        /// </summary>
        private void button_AutoAdjust_GotFocus(object sender, EventArgs e)
        {
            // Text comes straight from the string resource, so it shows even when the description
            // list has no matching entry.
            textBox_Explanation.Text = StringResource.Instance.GetString(GXW3StringID.IDS_F_SMP_AUTOADJUST_GOTFOCUSDISCRIPTION);
        }
        #endregion
    }
}
