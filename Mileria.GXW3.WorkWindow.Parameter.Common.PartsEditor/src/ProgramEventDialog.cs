/*
 * Edits one program's event trigger settings in a two-column tree grid and writes them back into
 * the caller's list when OK passes validation. The constructor loads localized strings, adds grid
 * rows in RowType order, fills them from the list element at m_iIndex, and colours them through
 * CellStyleChange, which locks the rows the chosen trigger does not use. An edit passes StartEdit,
 * ValidateEdit and AfterEdit in turn, and m_szBackUpString carries the text to commit from one to
 * the next. On OK, SetInputDataToStruct reads the grid into a new event record through one filler
 * per trigger kind and replaces the stored event only on success. Cells hold display strings, so
 * choices are recognised by comparing them with the localized texts loaded in InitializeResource.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// プログラムイベント設定ダイアログ
    /// </summary>
    public class ProgramEventDialog : GuidanceDialog
    {
        // プルダウンリストの内容
        private UnitTypeString m_stUnitTypeString;
        /// <summary>
        /// Display texts for the user-cycle unit combo. None holds string.Empty and becomes the
        /// unit row's list in the non-user branch of CellStyleChangeNetComCycleSync.
        /// </summary>
        private NetComCycleSyncSettingUnitString m_stNetComCycleSyncUnitString;
        /// <summary>
        /// Texts of the four cycle modes. SetNetComCycleSync maps the mode cell back to a
        /// NetComCycleMode code by comparing the cell with these.
        /// </summary>
        private NetComCycleSyncSettingString m_stNetComCycleSyncSettingString;
        /// <summary>
        /// Trigger choice texts. InitialData, CellStyleChange and SetInputDataToStruct all match
        /// the trigger cell against them in an if-chain, so if two texts were equal the first
        /// branch would win.
        /// </summary>
        private TriggerTypeString m_stTriggerTypeString;
        /// <summary>
        /// Yes and No texts for both out-clear rows. They are also the keys SetParameterBitDevice
        /// and SetParameterCourseTime use to decide bExecMode.
        /// </summary>
        private OutClearTypeString m_stOutClearTypeString;
        /// <summary>
        /// Per-row default texts. DefaultCheck compares a cell with these to choose the Default or
        /// Normal colour, and SetDefaultValue writes them back when Delete is pressed.
        /// </summary>
        private DefaultDataString m_stDefaultDataString;

        /// <summary>
        /// Indexed by ErrerCode and sized by ErrerCode.Max, so each code, Succeed included, is a
        /// valid index.
        /// </summary>
        private string[] m_szArrayMsg = new string[(int)ErrerCode.Max];
        /// <summary>
        /// Form captions indexed by FormCapType. AppTitle is also the caption of both validation
        /// message boxes.
        /// </summary>
        private string[] m_szArrayFormCap;
        /// <summary>
        /// Texts of the header row, row 0, indexed by ColType.
        /// </summary>
        private string[] m_szArrayGridHeder;
        /// <summary>
        /// Item-column labels indexed by RowType. DispErrMsg and DispErrMsg_ExecutionCycle also
        /// insert them as the item name in range messages.
        /// </summary>
        private string[] m_szArrayGridItem;
        /// <summary>
        /// Text to commit for the cell being edited. StartEdit sets it from the cell, ValidateEdit
        /// replaces it with the editor text (normalised for device rows), and AfterEdit writes it
        /// into the cell.
        /// </summary>
        private string m_szBackUpString;

        // 背景を変更するために必要
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        // 表示設定のセルのタイプ別のデータ
        public class CellStyleDef
        {
            /// <summary>
            /// Fixed colour pair. InitialCellStyle maps each CellType to one of these, and
            /// SetCellStyleObject copies both colours onto a grid style.
            /// </summary>
            public CellStyleDef(Color frColor, Color bkColor)
            {
                this.foreColor = frColor;
                this.backColor = bkColor;
            }
            private Color foreColor;
            public Color ForeColor
            {
                get { return this.foreColor; }
            }
            private Color backColor;
            public Color BackColor
            {
                get { return this.backColor;}
            }

        }
        // 編集した情報を保持
        private int m_iIndex;
        /// <summary>
        /// The caller's list. The element at m_iIndex is read while the grid is built, and its
        /// stEventData is overwritten in OK_Click once validation succeeds. An out-of-range
        /// m_iIndex makes the first list access in InitialData throw while the constructor runs.
        /// </summary>
        private List<ST_PARAM_PROGRAMSETTING> m_stSettingInfoList;
        /// <summary>
        /// Guidance text passed to the base dialog's UpdateGuidance at construction, when the grid
        /// gets focus and after each selection change.
        /// </summary>
        private string m_szDescription;

        // 入力欄の値を有効数字に変換する
        private CDeviceAnalyzerProxy m_deviceAnalyzer;
        // 実行サイクル設定　最小入力単位　変更後の結果保持
        private uint m_dwExecutionCycleMinInput = 0;
        // Windowstructの情報
        private ST_PARAM_WNDINFO_PRGSETTING_ITEM m_stWndStructInfo;

        /// <summary>
        /// Grid row indices equal the RowType constants and column indices equal ColType. BuildForm
        /// gets this by appending rows in RowType order after exactly one header row.
        /// </summary>
        private C1FlexGridEx FlexGrid;
        /// <summary>
        /// Container placed in splitContainer.Panel1 that holds the docked grid.
        /// </summary>
        private System.Windows.Forms.Panel panelFlexGridErea;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stSettingInfoList">プログラム設定情報</param>
        /// <param name="szDescription">説明文</param>
        public ProgramEventDialog(ref List<ST_PARAM_PROGRAMSETTING> stSettingInfoList, int iIndex, string szDescription, ST_PARAM_WNDINFO_PRGSETTING_ITEM stWndStructInfo)
        {
            // Only the index is kept. Each read of the stored event and the final write go through
            // m_stSettingInfoList[m_iIndex], so reads happen against the list as it is at that
            // moment.
            this.m_iIndex = iIndex;
            this.m_stSettingInfoList = stSettingInfoList;
            this.m_szDescription = szDescription;
            // The ns step is the default until the loaded data or a unit change selects ms.
            this.m_dwExecutionCycleMinInput = stWndStructInfo.dwExecutionCycleMinInputns;  // 表示値
            this.m_stWndStructInfo = stWndStructInfo;
            // Used only in ValidateEdit, to normalise typed device text for the interrupt and
            // bit-device rows.
            this.m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            // 使用する文字
            m_stUnitTypeString = new UnitTypeString();
            m_stNetComCycleSyncUnitString = new NetComCycleSyncSettingUnitString();
            m_stNetComCycleSyncSettingString = new NetComCycleSyncSettingString();
            m_stTriggerTypeString = new TriggerTypeString();
            m_stOutClearTypeString = new OutClearTypeString();
            m_stDefaultDataString = new DefaultDataString();

            // The arrays are sized by the Max constants so each constant used as an index is in
            // range. They must exist before InitializeResource fills them.
            m_szArrayFormCap = new string[(int)FormCapType.Max];
            m_szArrayGridHeder = new string[(int)ColType.Max];
            m_szArrayGridItem = new string[(int)RowType.Max];
            m_szArrayMsg = new string[(int)ErrerCode.Max];
            m_szBackUpString = string.Empty;

            // 文字列リソースから文字の初期化
            InitializeResource();

            // フォーム初期化(フレームワーク)
            InitializeComponent();

            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            // The colour dictionary must exist before BuildForm, because BuildForm calls
            // InitialData, then CellStyleChange, then SetCellStyle, which looks up colours in it.
            // The strings must already be loaded too, since BuildForm builds the combo lists from
            // them and fills cells with them.
            InitialCellStyle();
            // 設定テーブルの作成
            BuildForm();

            // Shows the description in the guidance area once the grid is fully built.
            base.UpdateGuidance(m_szDescription);
        
        }

        /// <summary>
        /// コンポーネントの表示セルの初期化
        /// </summary>
        private void InitialCellStyle()
        {
            // One colour pair per CellType. Error uses its own foreground and background so a
            // failed cell stands out until its next edit recolours it.
            m_CellStyleDef = 
                new Dictionary<CellType, CellStyleDef>
                {
                    {CellType.Normal,new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)},
                    {CellType.Default,new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)},
                    {CellType.Mask,new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)},
                    {CellType.Error,new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)},
                    {CellType.Total,new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total)}

                };
        }

        /// <summary>
        /// 初期化（文字列リソースから文字列を読み込み）
        /// </summary>
        private void InitializeResource()
        {
            // 共通部
            m_szArrayFormCap[(int)FormCapType.Title] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_BUTTON_EVENTSETTING);
            // The OK and Cancel captions come from the common StringID set cast to GXW3StringID.
            // The other captions use GXW3StringID values directly through the same StringResource
            // instance.
            m_szArrayFormCap[(int)FormCapType.Ok] = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            m_szArrayFormCap[(int)FormCapType.Cancel] = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            m_szArrayFormCap[(int)FormCapType.AppTitle] = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);

            // Header texts for row 0, written into the grid by InitialString.
            m_szArrayGridHeder[(int)ColType.Item] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_GRID_ITEM);
            m_szArrayGridHeder[(int)ColType.Setting] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_GRID_SETTING);

            // 設定名称部
            m_szArrayGridItem[(int)RowType.TriggerType] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_TRIGGERTYPE);
            m_szArrayGridItem[(int)RowType.Interrupt] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_INTERRUPT);
            m_szArrayGridItem[(int)RowType.BitDevice] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_BIT_DEVICE);
            m_szArrayGridItem[(int)RowType.BitDevicesOutClear] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_BITDEVICE_OUTCLEAR);
            m_szArrayGridItem[(int)RowType.CourseTime] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME);
            // CourseUnit and NetComCycleSyncUnit (below) load the same resource, so both unit rows
            // show the same label.
            m_szArrayGridItem[(int)RowType.CourseUnit] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME_UNIT);
            m_szArrayGridItem[(int)RowType.CourseTimeOutClear] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_OUTCLEAR);
            // The net-cycle row label and the net-cycle trigger choice (loaded further down) use
            // the same resource, so the row label matches its combo entry.
            m_szArrayGridItem[(int)RowType.NetComCycleSync] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC);
            m_szArrayGridItem[(int)RowType.NetComCycleSyncUnit] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME_UNIT);
            m_szArrayGridItem[(int)RowType.ExecutionCycle] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYLETIME);
            // メッセージ部
            m_szArrayMsg[(int)ErrerCode.RangeOverVal] = StringResource.Instance.GetString(GXW3StringID.IDS_ERR_MSG_INPUT) + "({0}:{1}～{2})";
            // The RangeOverVal template above carries three placeholders: item name, then lower
            // and upper bound with unit. The InputNone text is shown without formatting.
            m_szArrayMsg[(int)ErrerCode.InputNone] = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_INPUTEOORO);
            
            // プルダウンリストの内容の初期化
            // ・トリガー種別
            m_stTriggerTypeString.Interrupt = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_INTERRUPT);
            // These four texts are both the trigger combo entries built in BuildFlexGridRow and
            // the keys used to recognise the trigger cell's value.
            m_stTriggerTypeString.Bit = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_BIT_DEVICE);
            m_stTriggerTypeString.CourseTime = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME);
            m_stTriggerTypeString.NetComCycleSync = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC);
            // ・時間単位
            m_stUnitTypeString.ms= StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME_MS);
            // The unit combo offers ms then s. SetParameterCourseTime maps only the s text to
            // UnitType.s.
            m_stUnitTypeString.s = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME_S);
            // ・実行条件出力初期化
            m_stOutClearTypeString.Yes = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_OUTCLEAR_YES);
            m_stOutClearTypeString.No = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_OUTCLEAR_NO);

            // ・ネットワーク内部中継時の周期同期設定単位
            m_stNetComCycleSyncUnitString.None = string.Empty;
            // ns and ms texts for the user-defined cycle unit. InitialNetWorkModeString,
            // ChangeExecutionCycleMinInput and SetNetComCycleSync match cell text against them.
            m_stNetComCycleSyncUnitString.ns = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_UNIT1);
            m_stNetComCycleSyncUnitString.ms = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_UNIT4);

            // ・ネットワーク内部中継時の周期同期設定
            m_stNetComCycleSyncSettingString.BasiSync = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC_VALUE1);
            // LowSync loads VALUE3 and MidSync loads VALUE2. BuildFlexGridRow lists them as basic,
            // mid, low, and the user choice comes last when the hardware allows it.
            m_stNetComCycleSyncSettingString.LowSync = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC_VALUE3);
            m_stNetComCycleSyncSettingString.MidSync = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC_VALUE2);
            m_stNetComCycleSyncSettingString.ExecutionCycle = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYCLESYNC_VALUE4);

            // The defaults are the bit-device trigger, empty inputs, out-clear No and the ms unit.
            // A cell equal to its row's default is coloured Default, and any other value is
            // coloured Normal.
            m_stDefaultDataString.TriggerType = m_stTriggerTypeString.Bit;
            m_stDefaultDataString.Input = string.Empty;
            m_stDefaultDataString.OutClear = m_stOutClearTypeString.No;
            m_stDefaultDataString.Unit = m_stUnitTypeString.ms;

            // Net-cycle defaults are basic sync with the ns unit. NetComCycleNone fills the unit
            // and cycle rows whenever a non-user mode is shown.
            m_stDefaultDataString.NetComCycleSync = m_stNetComCycleSyncSettingString.BasiSync;
            m_stDefaultDataString.NetComCycleSyncUnit = m_stNetComCycleSyncUnitString.ns;
            m_stDefaultDataString.NetComCycleNone = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NONE);
        }

        /// <summary>
        /// 初期文字のセット（ダイアログのみ）
        /// </summary>
        private void InitialString()
        {
            // Runs from BuildForm after the rows have been added, because writing to a row that
            // does not exist would fail.
            this.Text = m_szArrayFormCap[(int)FormCapType.Title];
            this.OK.Text = m_szArrayFormCap[(int)FormCapType.Ok];
            this.Cancel.Text = m_szArrayFormCap[(int)FormCapType.Cancel];

            // リスト部
            FlexGrid[(int)ColType.Item, (int)ColType.Item] = m_szArrayGridHeder[(int)ColType.Item];
            // Row 0 is addressed with ColType.Item, which is 0 and so also the index of the single
            // fixed header row.
            FlexGrid[(int)ColType.Item, (int)ColType.Setting] = m_szArrayGridHeder[(int)ColType.Setting];
            FlexGrid[(int)RowType.TriggerType, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.TriggerType];
            FlexGrid[(int)RowType.Interrupt, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.Interrupt];
            FlexGrid[(int)RowType.BitDevice, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.BitDevice];
            FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.BitDevicesOutClear];
            FlexGrid[(int)RowType.CourseTime, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.CourseTime];
            FlexGrid[(int)RowType.CourseUnit, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.CourseUnit];
            FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.CourseTimeOutClear];
            // The last three rows exist only when bCanExecutionCore is set, because BuildForm
            // stops adding rows at NetComCycleSync otherwise.
            if(m_stWndStructInfo.bCanExecutionCore)
            {
                FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.NetComCycleSync];
                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.NetComCycleSyncUnit];
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Item] = m_szArrayGridItem[(int)RowType.ExecutionCycle];
            }
        }

        /// <summary>
        /// 初期データのセット
        /// </summary>
        /// 
        private void InitialData()
        {
            // 実行条件判定　トリガーの種類は球は、判定に使用するデバイスにより、画面表示が異なる
            // トリガーの種類：割り込み
            if (TriggerType.Interrupt == this.m_stSettingInfoList[m_iIndex].stEventData.wCondExec)
            {
                InitialInterruptModeString();
            }
            // トリガーの種類：一定時間毎 
            else if(TriggerType.CourseTime == this.m_stSettingInfoList[m_iIndex].stEventData.wCondExec)
            {
                InitialCourseTimeModeString();
            }
            // トリガしの種類：ネットワーク内部中継時の周期同期
            else if(TriggerType.NetComCycleSync == this.m_stSettingInfoList[m_iIndex].stEventData.wCondExec)
            {
                InitialNetWorkModeString();
            }
            // トリガーの種類：ビットデバイスON・OFF変化．デバイスON・OFFが不定 bitType以外は全て
            else
            {
                // Any wCondExec other than Interrupt, CourseTime or NetComCycleSync, including an
                // unknown code, is loaded as a bit-device trigger.
                InitialBitDeviceimeModeString();
            }

            // トリガー種類の初期設定によって，各セルの背景色変える
            CellStyleChange((String)FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting]);
        }

        /// <summary>
        /// トリガー種類　ビットデバイスON・OFF変化　文字意初期化
        /// </summary>
        private void InitialBitDeviceimeModeString()
        {
            FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting] = m_stTriggerTypeString.Bit;
            FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting] = m_stDefaultDataString.Input;
            // For this trigger the stored device label goes into the bit-device row, and the
            // interrupt row gets the empty default. Each setting row is written so CellStyleChange
            // can then colour it by comparison with its default.
            FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting] = this.m_stSettingInfoList[m_iIndex].stEventData.szLabelDevice.ToString();
            if (true == this.m_stSettingInfoList[m_iIndex].stEventData.bExecMode)
            {
                FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting] = m_stOutClearTypeString.Yes;
            }
            else
            {
                FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting] = m_stOutClearTypeString.No;
            }

            FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting] = m_stDefaultDataString.Unit;
            FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;

            if (m_stWndStructInfo.bCanExecutionCore)
            {
                FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleSync;
                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
            }
        }

        /// <summary>
        /// トリガー種類　割り込み　文字意初期化
        /// </summary>
        private void InitialInterruptModeString()
        {

            FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting] = m_stTriggerTypeString.Interrupt;
            // For an interrupt trigger the same szLabelDevice field is shown in the interrupt row
            // instead of the bit-device row. SetParameterInterrupt writes that row back into the
            // same field.
            FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting] = this.m_stSettingInfoList[m_iIndex].stEventData.szLabelDevice.ToString();
            FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;

            FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting] = m_stDefaultDataString.Unit;
            FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;
            if (m_stWndStructInfo.bCanExecutionCore)
            {
                FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleSync;
                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
            }
        }

        /// <summary>
        /// トリガー種類　一定時間毎　文字意初期化
        /// </summary>
        private void InitialCourseTimeModeString()
        {

            FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting] = m_stTriggerTypeString.CourseTime;
            FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;
            FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting] = this.m_stSettingInfoList[m_iIndex].stEventData.dbCourseTime.ToString(NumberFormat.DefaultInfo);
            // Only UnitType.s shows the seconds text. Any other stored unit code shows ms.
            if (UnitType.s == this.m_stSettingInfoList[m_iIndex].stEventData.wCourseTimeUnit)
            {
                FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting] = m_stUnitTypeString.s;
            }
            else
            {
                FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting] = m_stUnitTypeString.ms;
            }
            if (true == this.m_stSettingInfoList[m_iIndex].stEventData.bExecMode)
            {
                FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting] = m_stOutClearTypeString.Yes;
            }
            else
            {
                FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting] = m_stOutClearTypeString.No;
            }
            if (m_stWndStructInfo.bCanExecutionCore)
            {
                FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleSync;
                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
            }
        }

        /// <summary>
        /// トリガー種類　ネットワーク内部中継時の周期同期　文字意初期化
        /// </summary>
        private void InitialNetWorkModeString()
        {
            FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting] = m_stTriggerTypeString.NetComCycleSync;
            // Copies the stored device label into the interrupt row, as the interrupt loader does.
            // SetNetComCycleSync does not read it back, and SetInputDataToStruct leaves
            // szLabelDevice at the empty default for this trigger.
            FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting] = this.m_stSettingInfoList[m_iIndex].stEventData.szLabelDevice.ToString();
            FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;

            FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting] = m_stDefaultDataString.Input;
            FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting] = m_stDefaultDataString.Unit;
            FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting] = m_stDefaultDataString.OutClear;

            // Maps the stored mode code to its combo text. The three fixed modes show the none
            // text in both the unit row and the cycle row.
            switch(m_stSettingInfoList[m_iIndex].stEventData.wInternalNetworkCycleMode)
            {
                case (ushort)NetComCycleMode.BasicSync:
                    FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stNetComCycleSyncSettingString.BasiSync;
                    FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    break;
                case (ushort)NetComCycleMode.MedianSync:
                    FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stNetComCycleSyncSettingString.MidSync;
                    FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    break;
                case (ushort)NetComCycleMode.LowLatencySync:
                    FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stNetComCycleSyncSettingString.LowSync;
                    FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                    break;
                case (ushort)NetComCycleMode.UserSync:
                    FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting] = m_stNetComCycleSyncSettingString.ExecutionCycle;
                    // Only unit code NetComCycleUnit.ns is shown as ns. Every other code, None
                    // included, is shown as ms and uses the ms rounding step.
                    if((ushort)NetComCycleUnit.ns == m_stSettingInfoList[m_iIndex].stEventData.wInternalNetworkCycleUnit)
                    {
                        FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stNetComCycleSyncUnitString.ns;
                        // The step must match the stored unit before OK, because
                        // CheckInputExecutionCycle rounds to whichever step is current.
                        m_dwExecutionCycleMinInput = m_stWndStructInfo.dwExecutionCycleMinInputns;  // 表示値
                    }
                    else
                    {
                        FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stNetComCycleSyncUnitString.ms;
                        m_dwExecutionCycleMinInput = m_stWndStructInfo.dwExecutionCycleMinInputms;  // 表示値
                    }
                    // The stored number is shown as is, in whichever unit the row above displays.
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = this.m_stSettingInfoList[m_iIndex].stEventData.dwInternalNetworkCycle.ToString();
                    break;
                // An unknown mode code writes none of the three net-cycle rows, so they keep the
                // content BuildForm created them with.
                default:
                    break;
            }
        }

        #region イベント処理

        /// <summary>
        /// フレックスグリッド編集開始イベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // 固定行（固定列）は編集不可にする
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // 編集中の右クリックメニューを非表示にする
            if (FlexGrid.Editor != null)
            {
                // An empty ContextMenu on the editor hides the default right-click edit menu while
                // typing. The menu is replaced each time an edit starts.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            // データ確定時に文字が正しいか判定してもどすため保存
            m_szBackUpString = (String)FlexGrid[e.Row, e.Col];
        }

        /// <summary>
        /// コンボボックス終了イベント
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor goes through the same write-back path as AfterEdit, so the cell
            // always ends up with m_szBackUpString.
            FlexGrid_AfterEdit(sender, e);

        }

        /// <summary>
        /// 項目編集イベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // The grid can raise ValidateEdit while the dialog is still being built. Work is
            // skipped until the form is visible.
            if (false == Visible) { return; }

            // 設定以外の箇所は編集不可
            if (1 != e.Col) { return; }

            // 直前に設定された値ではなく、「コンボボックス」で選択した物を取得する
            string szTypedData = FlexGrid.Editor.Text;

                // When Editor.Text is null nothing changes here, so AfterEdit writes back the text
                // saved in StartEdit and the edit is dropped.
                if (null != szTypedData)
                {
                    // トリガー変更時
                    if (RowType.TriggerType == e.Row)
                    {
                        // コンボボックスに表示されている項目で背景色を変更 
                        CellStyleChange(szTypedData); 
                    }
                    // デバイス，割り込みの任意バイト数での編集のチェック V6ではVB側のFlexGridで処理していた（制限を外したため難しかったため変更）
                    else if (RowType.Interrupt == e.Row || RowType.BitDevice == e.Row)
                    {
                        try
                        {
                            // The device text is normalised through the analyzer. If it throws a
                            // Gxw3Exception, the raw text is kept and only the empty check at OK
                            // applies.
                            szTypedData = m_deviceAnalyzer.Normalize(szTypedData);
                        }
                        catch (Gxw3Exception) { }
                    }
                    else if (RowType.NetComCycleSync == e.Row)
                    {
                        // Choosing a cycle mode rewrites and recolours the unit and cycle rows
                        // straight away, before AfterEdit commits the mode text itself.
                        ChangeNetComCycleSyncUnitCombBox(szTypedData);  
                    }
                    else if (RowType.NetComCycleSyncUnit == e.Row)
                    {
                       // Choosing ns or ms updates the rounding step used on OK. Any other text
                       // leaves the step unchanged.
                       ChangeExecutionCycleMinInput(szTypedData);
                    }
                    // 編集終了で，例外エラーチェックにはじくため保存
                    m_szBackUpString = szTypedData;
                 }
               
        }

        /// <summary>
        /// 項目編集確定
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // 固定行（固定列）は編集不可にする
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }

            // Putting back the text saved in StartEdit or ValidateEdit undoes any commit the grid
            // made itself.
            FlexGrid[e.Row, e.Col] = m_szBackUpString;

                   // The edited row turns Default when its text equals the row default and Normal
                   // otherwise, and SetCellStyle re-enables editing for both. Example: choosing
                   // the interrupt trigger leaves the trigger cell Normal, because the default
                   // trigger is the bit-device text.
                   SetCellStyle(e.Row, 1, DefaultCheck(e.Row, (String)FlexGrid[e.Row, e.Col]));
        }

        /// <summary>
        /// 選択範囲変更前イベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Only rows below the header get their fixed-cell font reset.
            if (0 < e.OldRange.TopRow)
            { FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular); }
        }

        /// <summary>
        /// 選択範囲変更後イベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // The check uses OldRange, not NewRange, so the highlight is skipped when the previous
            // selection was on the header.
            if (0 < e.OldRange.TopRow)
            { FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Italic | FontStyle.Bold ); }
            // The guidance is refreshed on every selection change, whether or not the highlight
            // above was applied.
            base.UpdateGuidance(m_szDescription);
        }

        /// <summary>
        /// キープレスイベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // 制御キー以外
            if (false == IsControlKey(e))
            {
                // 数値で無ければはじく
                if (false == IsNumberKey(e))
                {
                    // Setting Handled drops the keystroke before it reaches the editor. For
                    // example, a letter typed in the interval row is discarded, while the KeyType
                    // characters pass through IsControlKey.
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// コントロールキー判定
        /// </summary>
        /// <param name="e">引数</param>
        /// <returns>判定結果</returns>
        private bool IsControlKey(KeyPressEditEventArgs e)
        {
            // Returns true only for the three KeyType characters. Every other character, digits
            // included, goes on to IsNumberKey.
            bool bChkResult = true;

            switch (e.KeyChar)
            {
                // 通常文字
                case KeyType.del:
                case KeyType.bs:
                case KeyType.cr:
                    break;

                // 制御キー以外
                default:
                    bChkResult = false;
                    break;
            }
            return bChkResult;
        }

        /// <summary>
        /// 数値キー判定
        /// </summary>
        /// <param name="e">引数</param>
        /// <returns>判定結果</returns>
        private bool IsNumberKey(KeyPressEditEventArgs e)
        {
            // The filter uses the top row of the current selection. Only the interval row and the
            // cycle row are limited to digits, and every other row accepts any character.
            bool bChkResult = false;
            // 現在位置の取得
            CellRange cr = FlexGrid.Selection;
            // 実行サイクルの数値部分のキー
            if ((RowType.ExecutionCycle == cr.r1) ||
                (RowType.CourseTime == cr.r1))
            {
                // Only '0' to '9' pass, so '-' and '.' cannot be typed. This matches the integer
                // parsing these rows get on OK.
                if (('0' <= e.KeyChar) && (e.KeyChar <= '9'))
                {
                    bChkResult = true;
                }
            }
            else
            {
                bChkResult = true;
            }
            return bChkResult;
        }

        
        /// <summary>
        /// キーダウンイベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed while editing.
            if ((Keys.Return == e.KeyCode) && (e.Alt))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// キーアップイベント
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                // Only the selection's row span r1 to r2 matters. Columns are ignored, so a
                // selection on an item-name cell still resets that row's setting.
                CellRange cr = FlexGrid.Selection;
                // Delete resets every editable row in the selected range to its default.
                // Greyed-out rows are skipped because AllowEditing is false on them.
                for (int iRow = (int)RowType.TriggerType; iRow < (int)RowType.Max; iRow++ )
                {
                    // 指定した行以外のデフォルトデータの挿入をここで行う
                    if (((cr.r1 <= iRow) && (iRow <= cr.r2)) && (FlexGrid.Rows[iRow].AllowEditing))
                    {
                     // The span test runs before Rows[iRow] is read, and a selection cannot reach
                     // past the existing rows, so rows BuildForm did not add are never indexed.
                     // SetDefaultValue writes the default text and marks the row Default.
                     SetDefaultValue(iRow);
                    }
                 }
            }
        }

        /// <summary>
        /// フォーカス取得時処理
        /// </summary>
        /// <param name="sender">イベント発行元のオブジェクト</param>
        /// <param name="e">引数</param>
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            base.UpdateGuidance(this.m_szDescription);
        }

        #endregion

        /// <summary>
        /// フォーム構築
        /// </summary>
        private void BuildForm()
        {
            // 各リストは特別な入力以外は編集不可とし、右クリックメニューは非表示とする
            this.ContextMenu = new ContextMenu();
            // The form and the grid both get an empty ContextMenu, so no right-click menu appears
            // outside the cell editor either.
            FlexGrid.ContextMenu = new ContextMenu();

            // ネットワーク内部中継時の周期同期設定分のサイズアップ
            if (m_stWndStructInfo.bCanExecutionCore)
            {
                // Enlarges the client area from the 480x350 set in InitializeComponent to make
                // room for the three extra net-cycle rows.
                this.ClientSize = new System.Drawing.Size(480, 465);
            }

            // 設定一覧はヘッダー行のみから開始
            FlexGrid.Rows.Count = 1;

            // 設定一覧をヘッダー行有りの二次元リスト形式で表示
            FlexGrid.Rows.Fixed = 1;        // 項目一覧・・・・最上位の横行を固定
            // Two columns: column 0 holds the fixed item names and column 1 holds the settings.
            FlexGrid.Cols.Count = ColType.Max;  // 「一覧項目」「パラメーター設定値」
            // Column 0 becomes fixed here, replacing the Cols.Fixed = 0 from InitializeComponent.
            // IsFixedCell relies on this to block edits of the item names.
            FlexGrid.Cols.Fixed = 1;        // 行見出し・・・・最初の縦列を固定

            // 行計見出しの文字位置を中央に表示
            FlexGrid.Rows[ColType.Item].TextAlign = TextAlignEnum.CenterTop;
            // ColType.Item (0) is used as the row index of the header row, whose text is centred.
            FlexGrid.Rows[ColType.Item].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // 各行の設定
            for (int iRow = RowType.TriggerType; iRow < RowType.Max; iRow++)
            {
                //RowType.NetComCycleSync => ネットワーク内部中継時の周期同期設定が可能ハードか否か
                if (!m_stWndStructInfo.bCanExecutionCore && RowType.NetComCycleSync <= iRow)
                {
                    // Without execution core support the loop stops at row 8, so the grid has 8
                    // rows: the header plus rows 1 to 7. This is why InitialString and the
                    // default-mode loaders wrap their writes to rows 8 to 10 in bCanExecutionCore
                    // checks.
                    break;
                }
                // 行の追加
                Row AddRow = FlexGrid.AddItem(string.Empty);
                        // AddItem appends after the existing rows, so with the header as row 0 the
                        // new row's index equals iRow. IsNode makes the row a tree node so that
                        // Node.Level can indent it.
                        AddRow.IsNode = true;
                // 行の各種設定
                {
                        // トリを設定は他のレベルより1階層小さくする
                    TreeNodeLevelSetting(iRow, ref AddRow);
                }
                // スタイルの事前設定
                // 一覧項目列用のスタイル設定
                AddRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                // StyleFixedNew styles this row's fixed item cell. Its horizontal border uses the
                // background colour, which hides row separators in the name column.
                AddRow.StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                AddRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                // 共通設定
                BuildFlexGridRow(iRow);
            }
            // 文字列を初期化
            InitialString();

            // データの初期化
            InitialData();
            
            // 列幅自動調整
            FlexGrid.Cols[ColType.Item].AllowEditing = false;  // 編集不可
            // The item names become read-only. The column is sized after InitialString has written
            // the labels, so its width fits the longest label.
            FlexGrid.AutoSizeCol(ColType.Item);                // 列幅自動調整

            // TriggerType以外のセルストアスタイルの変更をここでやらなくても、設定したデータにより色が変わるので問題ないと思われる

            // 一覧項目選択
            FlexGrid.Select((int)RowType.TriggerType, (int)ColType.Setting); 
            // 実行条件の指定コメント用
            FlexGrid.Rows[(int)RowType.TriggerType].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Italic | FontStyle.Bold);


            // コンポーネントに実行サイクルの指定を行わないのであれば
            if (m_stWndStructInfo.bCanExecutionCore && m_stWndStructInfo.dwExecutionCycleMinInputms == 0 && m_stWndStructInfo.dwExecutionCycleMinInputns == 0)
            {
                // With no minimum step in either unit, BuildFlexGridRow also leaves the
                // user-defined mode out of the cycle combo. The unit and cycle rows are then
                // hidden and moved to the top tree level.
                this.FlexGrid.Rows[(int)RowType.NetComCycleSyncUnit].Node.Level = (int)TureeNodeLevel.Default;
                this.FlexGrid.Rows[(int)RowType.NetComCycleSyncUnit].Visible = false;
                this.FlexGrid.Rows[(int)RowType.ExecutionCycle].Node.Level = (int)TureeNodeLevel.Default;
                this.FlexGrid.Rows[(int)RowType.ExecutionCycle].Visible = false;
            }
        }

        /// <summary>
        /// ツリー表現の階層化
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="AddRow"></param>
        private void TreeNodeLevelSetting(int iRow, ref Row AddRow)
        {
            // Sets the tree levels: the trigger row is 0, the first row of each trigger kind is 1,
            // and its unit and out-clear rows are 2. Each trigger's options therefore appear as
            // children in tree column 0, and unknown rows get level 0.
            switch (iRow)
            {
                case RowType.TriggerType:
                    AddRow.Node.Level = (int)TureeNodeLevel.TriggerType;
                    break;

                    // 割り込みの時に実行
                case RowType.Interrupt:
                    AddRow.Node.Level = (int)TureeNodeLevel.interrupt;
                    break;

                    // ビットデバイスON・OFF変化の時に実行      
                case RowType.BitDevice:
                    AddRow.Node.Level = (int)TureeNodeLevel.BitDevice;
                    break;
                case RowType.BitDevicesOutClear:
                    AddRow.Node.Level = (int)TureeNodeLevel.BitDevicesOutClear;
                    break;

                    // 一定時間毎の時
                case RowType.CourseTime:
                    AddRow.Node.Level = (int)TureeNodeLevel.CourseTime;
                    break;
                case RowType.CourseUnit:
                    AddRow.Node.Level = (int)TureeNodeLevel.Unit;
                    break;
                case RowType.CourseTimeOutClear:
                    AddRow.Node.Level = (int)TureeNodeLevel.CourseTimeOutClear;
                    break;

                    // ネットワーク内部中継時の周期同期
                case RowType.NetComCycleSync:
                    AddRow.Node.Level = (int)TureeNodeLevel.NetComCycleSync;
                    break;

                case RowType.NetComCycleSyncUnit:
                    AddRow.Node.Level = (int)TureeNodeLevel.NetComCycleSyncUnit;
                    break;

                case RowType.ExecutionCycle:
                    AddRow.Node.Level = (int)TureeNodeLevel.ExecutionCycle;
                     break;

                default:
                    AddRow.Node.Level = (int)TureeNodeLevel.Default;
                    break;
            }
        }


        /// <summary>
        /// 共通設定
        /// </summary>
        private void BuildFlexGridRow(int iRow)
        {
            // 一覧項目用スタイル
            CellStyle CellStyleForItem = FlexGrid.Styles.Add(string.Empty);
            // Each row gets a newly added style for its item cell, with background and border in
            // the control colour.
            CellStyleForItem.DataType = typeof(string);
            CellStyleForItem.TextAlign = TextAlignEnum.LeftTop;
            CellStyleForItem.BackColor = ColorDefine.BackColor_Control;
            CellStyleForItem.Border.Color = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, ColType.Item, CellStyleForItem);

            // セル「設定」用スタイル
            CellStyle CellStyleForSetting = FlexGrid.Styles.Add(string.Empty);
            // Each setting cell gets its own style. ComboList holds '|'-separated choices for a
            // drop-down, and an empty ComboList gives a plain text editor.
            switch (iRow)
            {
                case RowType.TriggerType:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    if(m_stWndStructInfo.bCanExecutionCore)
                    {
                        // With execution core support a fourth trigger choice, net-cycle sync, is
                        // offered. The bit-device entry comes first, matching the default trigger.
                        CellStyleForSetting.ComboList = m_stTriggerTypeString.Bit
                                                  + '|' + m_stTriggerTypeString.Interrupt
                                                  + '|' + m_stTriggerTypeString.CourseTime
                                                  + '|' + m_stTriggerTypeString.NetComCycleSync;
                    }
                    else
                    {
                        CellStyleForSetting.ComboList = m_stTriggerTypeString.Bit
                                                  + '|' + m_stTriggerTypeString.Interrupt
                                                  + '|' + m_stTriggerTypeString.CourseTime;
                    }
                    break;

                case RowType.Interrupt:
                case RowType.BitDevice:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    CellStyleForSetting.ComboList = string.Empty;
                    break;

                case RowType.BitDevicesOutClear:
                case RowType.CourseTimeOutClear:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    // No is listed first, matching the default out-clear choice.
                    CellStyleForSetting.ComboList = m_stOutClearTypeString.No 
                                                  + '|' + m_stOutClearTypeString.Yes;
                    break;

                case RowType.CourseTime:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    CellStyleForSetting.ComboList = string.Empty;
                    break;

                case RowType.CourseUnit:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    // ms comes first, matching the default interval unit.
                    CellStyleForSetting.ComboList = m_stUnitTypeString.ms
                                                  + '|' + m_stUnitTypeString.s;
                    break;

                case RowType.NetComCycleSync:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    CellStyleForSetting.ComboList = m_stNetComCycleSyncSettingString.BasiSync
                                                  + '|' + m_stNetComCycleSyncSettingString.MidSync
                                                  + '|' + m_stNetComCycleSyncSettingString.LowSync;
                    // The user-defined cycle choice is added only when the hardware reports a
                    // non-zero minimum step in at least one unit.
                    if(0 != m_stWndStructInfo.dwExecutionCycleMinInputms || 0 != m_stWndStructInfo.dwExecutionCycleMinInputns)
                    {
                        CellStyleForSetting.ComboList += '|' + m_stNetComCycleSyncSettingString.ExecutionCycle;
                    }
                    break;

                case RowType.NetComCycleSyncUnit:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    // ns comes first, matching the unit default. CellStyleChangeNetComCycleSync
                    // and ChangeNetComCycleSyncUnitCombBox later replace this list depending on
                    // the chosen cycle mode.
                    CellStyleForSetting.ComboList = m_stNetComCycleSyncUnitString.ns
                                                  + '|' + m_stNetComCycleSyncUnitString.ms;
                    break;

                case RowType.ExecutionCycle:
                    CellStyleForSetting.DataType = typeof(string);
                    CellStyleForSetting.TextAlign = TextAlignEnum.LeftTop;
                    CellStyleForSetting.ComboList = string.Empty;
                    break;

                default:
                    CellStyleForSetting.DataType = typeof(string);
                    break;
            }
            // Every setting cell starts with the default background. The CellStyleChange call in
            // InitialData then applies the real colours.
            CellStyleForSetting.BackColor = ColorDefine.BackColor_Default;
            FlexGrid.SetCellStyle(iRow, ColType.Setting, CellStyleForSetting);
        }

        /// <summary>
        /// セルの表示スタイルの変更
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">セルタイプ</param>
        void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // セルの表示スタイルをセット
            // 対象のセルスタイルの取得
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);

            // 検知はここで実施しているため，ここで無ければ返す
            if (null == cellStyle)
            {
                // A cell without a style object has nothing to recolour, and its AllowEditing flag
                // is then left unchanged as well.
                return;
            }

            // セルタイプ別の属性をセットしていくメソッド
            SetCellStyleObject((CellType)wCellType, ref cellStyle);
            // スタイルの再登録
            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);

            // 編集可否判定
            if ((int)CellType.Total == wCellType)
            {
                // Editing is locked only for the Total type. Any other type, including Error,
                // makes the row editable again, and FlexGrid_KeyUp checks this flag before
                // resetting a row.
                FlexGrid.Rows[iRow].AllowEditing = false;
            }
            else
            {
                FlexGrid.Rows[iRow].AllowEditing = true;
            }

        }
        /// <summary>
        /// セルクラス別の属性をセットしていくメソッド
        /// </summary>
        /// <param name="cellType">セルタイプ</param>
        /// <param name="cellStyle">対象のセルスタイル</param>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef style;
            // Only the two colours change. ComboList, alignment and data type on the same style
            // object are kept, and a type missing from the dictionary leaves the colours as they
            // were.
            if (m_CellStyleDef.TryGetValue(cellType, out style))
            {
                cellStyle.ForeColor = style.ForeColor;
                cellStyle.BackColor = style.BackColor;
            }
        }

        /// <summary>
        /// トリガー種類のイベント（背景色変更処理）  
        /// </summary>
        private void CellStyleChange(String szTriggerType)
        {
            // トリガー種類が一定時間毎
            if (m_stTriggerTypeString.CourseTime == szTriggerType)
            {
                // The trigger text decides which rows stay editable. Any text other than
                // CourseTime, Interrupt or NetComCycleSync, null included, is handled as the
                // bit-device trigger.
                CellStyleChangeCourseTime();
            }
            // トリガー種類が割り込み
            else if (m_stTriggerTypeString.Interrupt == szTriggerType)
            {
                CellStyleChangeInterrupt();
            }
            // トリガー種類がネットワーク内部中継時の周期同期
            else if (m_stTriggerTypeString.NetComCycleSync == szTriggerType)
            {
                CellStyleChangeNetComCycleSync();
            }
            // トリガー種類がビットデバイス　フォーマットから
            else
            {
                CellStyleChangeBitDevice();
            }
        }

        

        /// <summary>
        /// 背景色変更：トリガー種類の選択肢が、ビットデヴァイス
        /// ビットデバイスON・OFF変化　指定可
        ///　デバイスON・OFFが不定　出力条件指定可
        ///　割り込み　指定不可
        ///　一定時間毎　指定不可
        ///　ネットワーク内部中継時の周期同期なし
        /// </summary>
        private void CellStyleChangeBitDevice()
        {
            // The numbers are CellType values: 0 Normal, 1 Default, 4 Total, as implied by the
            // dictionary order and the Error comparison.
            SetCellStyle((int)RowType.TriggerType, (int)ColType.Setting, 1);
            SetCellStyle((int)RowType.Interrupt, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.BitDevice, (int)ColType.Setting, 0);

            // The out-clear row is coloured by whether it still holds its default, so a chosen Yes
            // stays highlighted after switching back to this trigger.
            ushort wCellStyle = DefaultCheck((int)RowType.BitDevicesOutClear, (string)FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting]);
            SetCellStyle((int)RowType.BitDevicesOutClear, (int)ColType.Setting, wCellStyle);

            // The other triggers' rows are locked with the type also used for the interrupt row.
            // Their text is not cleared, so switching back later shows the old values.
            SetCellStyle((int)RowType.CourseTime, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseUnit, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseTimeOutClear, (int)ColType.Setting, 4);

            if (m_stWndStructInfo.bCanExecutionCore)
            {
                SetCellStyle((int)RowType.NetComCycleSync, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 4);
            }
        }

        /// <summary>
        /// 背景色変更：トリガー種類の選択肢が、割り込み
        ///　ビットデバイスON・OFF変化　指定不可
        ///　デバイスON・OFFが不定　指定不可
        ///　割り込み　指定可
        ///　一定時間毎　指定不可
        ///　ネットワーク内部中継時の周期同期設定不可
        /// </summary>
        private void CellStyleChangeInterrupt()
        {
            // The trigger row gets type 0 here, the same as the active interrupt row, whereas
            // CellStyleChangeBitDevice gives it 1.
            SetCellStyle((int)RowType.TriggerType, (int)ColType.Setting, 0);
            SetCellStyle((int)RowType.Interrupt, (int)ColType.Setting, 0);
            SetCellStyle((int)RowType.BitDevice, (int)ColType.Setting, 4);
            // The bit-device out-clear row is locked as well, so it cannot be edited while the
            // interrupt trigger is chosen.
            SetCellStyle((int)RowType.BitDevicesOutClear, (int)ColType.Setting, 4);

            SetCellStyle((int)RowType.CourseTime, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseUnit, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseTimeOutClear, (int)ColType.Setting, 4);
            if (m_stWndStructInfo.bCanExecutionCore)
            {
                SetCellStyle((int)RowType.NetComCycleSync, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 4);
            }
        }

        /// <summary>
        /// 背景色変更：トリガー種類の選択肢が、一定時間毎
        ///　ビットデバイスON・OFF変化　指定不可
        ///　一定時間毎　指定可
        ///　デバイスON・OFFが不定　指定不可
        ///　割り込み　指定不可
        ///　ネットワーク内部中継時の周期同期設定不可
        /// </summary>
        private void CellStyleChangeCourseTime()
        {
            SetCellStyle((int)RowType.TriggerType, (int)ColType.Setting, 0);
            SetCellStyle((int)RowType.Interrupt, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.BitDevice, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.BitDevicesOutClear, (int)ColType.Setting, 4);

            // The interval value row gets type 0 whatever its text is. The unit and out-clear rows
            // below are coloured by comparison with their defaults.
            SetCellStyle((int)RowType.CourseTime, (int)ColType.Setting, 0);

            ushort wCellStyle = DefaultCheck((int)RowType.CourseUnit, (string)FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting]);
            SetCellStyle((int)RowType.CourseUnit, (int)ColType.Setting, wCellStyle);

            wCellStyle = DefaultCheck((int)RowType.CourseTimeOutClear, (string)FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting]);
            SetCellStyle((int)RowType.CourseTimeOutClear, (int)ColType.Setting, wCellStyle);
            if (m_stWndStructInfo.bCanExecutionCore)
            {
                SetCellStyle((int)RowType.NetComCycleSync, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 4);
            }

        }

        /// <summary>
        /// 背景色変更：トリガー種類の選択肢が、ネットワーク内部中継時の周期同期
        ///　ビットデバイスON・OFF変化　指定不可
        ///　一定時間毎　指定不可
        ///　デバイスON・OFFが不定　指定不可
        ///　割り込み　指定不可
        ///　ネットワーク内部中継時の周期同期設定可
        /// </summary>
        private void CellStyleChangeNetComCycleSync()
        {
            SetCellStyle((int)RowType.TriggerType, (int)ColType.Setting, 0);
            SetCellStyle((int)RowType.Interrupt, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.BitDevice, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.BitDevicesOutClear, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseTime, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseUnit, (int)ColType.Setting, 4);
            SetCellStyle((int)RowType.CourseTimeOutClear, (int)ColType.Setting, 4);

            String szSetting = (String)FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting];
            // The mode row's colour comes from DefaultCheck: the basic-sync text shows as Default
            // and any other mode as Normal.
            ushort wCellStyle = DefaultCheck((int)RowType.NetComCycleSync, szSetting);
            SetCellStyle((int)RowType.NetComCycleSync, (int)ColType.Setting, wCellStyle);

            // ネットワーク内部中継時の周期設定
            CellStyle cs;
            // In user mode the unit row gets its ns/ms list back and the cycle row becomes
            // editable. Otherwise both rows are greyed out.
            if (m_stNetComCycleSyncSettingString.ExecutionCycle == szSetting)
            {
                // 周期同期設定（単位）
                cs = FlexGrid.GetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting);
                // Restores the ns|ms list, which the non-user branch of this method or
                // ChangeNetComCycleSyncUnitCombBox may have replaced.
                cs.ComboList = m_stNetComCycleSyncUnitString.ns + '|' + m_stNetComCycleSyncUnitString.ms;

                // デフォルトの値が書かれているかのNGか
                wCellStyle = DefaultCheck((int)RowType.NetComCycleSyncUnit, (String)FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting]);
                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, wCellStyle);

                // SetCellStyle above changes only colours on the same style object. Re-registering
                // cs afterwards keeps the ComboList change in effect.
                FlexGrid.SetCellStyle((int)(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, cs);

                // 周期同期設定（数値
                cs = FlexGrid.GetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting);
                // The cycle row keeps a free-text editor. With the digit filter in IsNumberKey,
                // only digits can be typed there.
                cs.ComboList = string.Empty;
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 0);
                FlexGrid.SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, cs);
            }
            else
            {
                // 周期同期設定（単位）
                cs = FlexGrid.GetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting);
                // The list is emptied so no drop-down opens, and the row is then locked through
                // SetCellStyle.
                cs.ComboList = m_stNetComCycleSyncUnitString.None;
                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 4);
                FlexGrid.SetCellStyle((int)(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, cs);

                // 周期同期設定（数値
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 4);
                // Both SetCellStyle calls in this branch target the unit row, so the cycle row's
                // style object is not re-registered here.
                FlexGrid.SetCellStyle((int)(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, cs);
            }
        }
        /// <summary>
        /// ネットワーク内部中継時の周期同期　任意設定時のみ→ネットワーク内部中継時の周期同期設定単位で、ねす・μｓを操作可能にする
        /// ネットワーク内部中継時の周期同期が、任意設定以外ならネットワーク内部中継時の周期同期設定単位を空に、数値に不活性
        /// </summary>
        /// <param name="szNetComCycleSync"></param>
        private void ChangeNetComCycleSyncUnitCombBox(String szNetComCycleSync)
        {
            // Both styles are fetched first, changed, recoloured through SetCellStyle and
            // re-registered at the end, so the ComboList changes stay in effect on both rows.
            CellStyle cs1 = FlexGrid.GetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting);
            CellStyle cs2 = FlexGrid.GetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting);

            // Choosing the user setting resets the unit to ns and clears the cycle. Any other
            // choice puts the "none" text in both rows, and its greyed-out state blocks editing.
            if (m_stNetComCycleSyncSettingString.ExecutionCycle == szNetComCycleSync)
            {
                cs1.ComboList = m_stNetComCycleSyncUnitString.ns + '|' + m_stNetComCycleSyncUnitString.ms;
                cs2.ComboList = string.Empty;

                // This puts the ns unit in the cell, and m_dwExecutionCycleMinInput is set to the
                // ns step to match it.
                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stNetComCycleSyncUnitString.ns;
                m_dwExecutionCycleMinInput = m_stWndStructInfo.dwExecutionCycleMinInputns;
                // The cycle is cleared to the empty input text. Until a number is typed, OK fails
                // in CheckInputExecutionCycle with a range message, because an empty string does
                // not parse.
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.Input;

                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 1);
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 0);
            }
            else
            {
                // In this branch both lists hold only the none text, matching what is written into
                // the two cells below.
                cs1.ComboList = m_stDefaultDataString.NetComCycleNone;
                cs2.ComboList = m_stDefaultDataString.NetComCycleNone;

                FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;
                FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleNone;

                SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, 4);
                SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, 4);
            }
            FlexGrid.SetCellStyle((int)RowType.NetComCycleSyncUnit, (int)ColType.Setting, cs1);
            FlexGrid.SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, cs2);
        }

        /// <summary>
        /// 実行サイクルの最低入力単位の判定
        /// </summary>
        /// <param name="szNetComCycleSync"></param>
        private void ChangeExecutionCycleMinInput(String szNetComCycleSync)
        {
            // ネットワーク内部中継時の周期同期設定単位が「μｓ」なら実行時に利用する（値）変える
            if (m_stNetComCycleSyncUnitString.ms.Equals(szNetComCycleSync))
            {
                // The step value is taken as is from the window info. A zero here means the
                // remainder check in CheckInputExecutionCycle does no rounding.
                m_dwExecutionCycleMinInput = m_stWndStructInfo.dwExecutionCycleMinInputms;
            }
            // ネットワーク内部中継時の周期同期設定単位が「ｎｓ」なら実行時に利用する（値）変える
            else if (m_stNetComCycleSyncUnitString.ns.Equals(szNetComCycleSync))
            {
                m_dwExecutionCycleMinInput = m_stWndStructInfo.dwExecutionCycleMinInputns;
            }
        }
        /// <summary>
        /// 編集禁止地域か
        /// </summary>
        /// <param name="iRow">判定する列</param>
        /// <param name="iCol">判定する行</param>
        /// <returns>True 編集禁止条件</returns>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // After BuildForm both fixed counts are 1, so row 0 (headers) and column 0 (item
            // names) count as fixed. For example, (0, 1) and (3, 0) return true and (3, 1) returns
            // false.
            return iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed;
        }

        /// <summary>
        /// 入力データのチェック
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="szReviceString"></param>
        /// <param name="iChkRowType"></param>
        /// <returns></returns>
        private uint CheckInputString(string szString, out string szReviceString, int iChkRowType)
        {
            // Error codes are handled as uint so they can be compared directly with the
            // (int)ErrerCode constants and used as indexes into m_szArrayMsg.
            uint iWork = (int)ErrerCode.Succeed;
            string szChkStrnig = szString;
            // 未記入の場合
            if (string.IsNullOrEmpty(szChkStrnig))
            {
                // Null and empty text both count as not entered. Every row that goes through
                // CheckParamSetData shares this first check.
                iWork = (int)ErrerCode.InputNone;
                szReviceString = szString;
            }
            else if (RowType.CourseTime == iChkRowType)
            {
                // Only the interval row is parsed here. Its canonical text comes back through
                // szReviceString.
                iWork = CheckInputCourseTime(szChkStrnig, out szReviceString);
            }
            else
            {
                // Device rows accept any non-empty text unchanged. The cycle row does not come
                // through here; CheckInputExecutionCycle checks it.
                szReviceString = szString;
            }
            return (iWork);
        }

        /// <summary>
        /// 一定時間毎・・・時間の数値の判定
        /// </summary>
        /// <param name="szParseString"></param>
        /// <param name="szReviceString"></param>
        /// <returns></returns>
        private uint CheckInputCourseTime(string szParseString, out string szReviceString)
        {
            uint iWork = (int)ErrerCode.Succeed;
            int iChkValue = 0;
            // int.TryParse rejects decimals, even though dbCourseTime is stored as a double. On
            // success the value is written back in canonical form, so "007" becomes "7".
            if (!int.TryParse(szParseString, out iChkValue))
            {
                // 判定不可のため失敗
                iWork = (int)ErrerCode.RangeOverVal;
                // Text that is not an int, such as "1.5" or a number beyond the int range, gets
                // the same RangeOverVal code as an out-of-range value, so the user sees one
                // message for both.
                szReviceString = szParseString;
            }
            else if (InputRange.Min > iChkValue || InputRange.Max < iChkValue)
            {
                // 繰り返し実行間隔の数値が可能範囲を超えている
                iWork = (int)ErrerCode.RangeOverVal;
                // The bounds are inclusive: 1 and 65535 pass, while 0 and 65536 fail.
                szReviceString = szParseString;
            }
            else { szReviceString = iChkValue.ToString(); }
            return iWork;
        }

        /// <summary>
        /// 実行サイクルの周期設定判定
        /// </summary>
        private uint CheckInputExecutionCycle(ref uint dwValue)
        {
            uint iWork = (int)ErrerCode.Succeed;

            // Reads the unit and cycle texts straight from the grid. m_dwExecutionCycleMinInput
            // must already match the unit shown, and ChangeExecutionCycleMinInput,
            // ChangeNetComCycleSyncUnitCombBox and InitialNetWorkModeString keep it aligned.
            string szUnit = (String)FlexGrid[(int)RowType.NetComCycleSyncUnit,(int)ColType.Setting];
            string szCycle = (String)FlexGrid[(int)RowType.ExecutionCycle,(int)ColType.Setting];
            bool bInputError =  false;            

            // 入力対象値が無い場合
            if (string.IsNullOrEmpty(szUnit))
            {
                // Only the unit text is tested for emptiness. An empty cycle text falls through to
                // the parse below and is reported as RangeOverVal.
                return (uint)ErrerCode.InputNone;
            }

            // 数値変換がダメだった場合
            if(!uint.TryParse(szCycle,out dwValue))
            {
                // uint parsing rejects signs, decimals and values above uint.MaxValue. On this
                // path the caller stores 0 instead of dwValue.
                return (uint)ErrerCode.RangeOverVal;
            }

            // 比較する最低値の方が大きい場合
            if (ExecutionCycleInputRange.Min > dwValue || ExecutionCycleInputRange.Max < dwValue)
            {
                // The bounds 1 to 6000000 are inclusive and are checked before the value is
                // rounded to the step.
                return (uint)ErrerCode.RangeOverVal;
            }
                      
            // 実行サイクルの指定可能な最小単位
             //周期同期設定の最小周期を超えてファイルに設定
             if (m_dwExecutionCycleMinInput > dwValue)   // エラー時 
             {
                 // Example with a step of 125: an input of 100 is raised to 125 and reported as
                 // InputUnitWrong.
                 dwValue = m_dwExecutionCycleMinInput;
                bInputError = true;
             }
             else
             {
                 // dwValue is rounded up to the next multiple of m_dwExecutionCycleMinInput.
                 // Example with a minimum of 125 and an input of 300: 300 / 125 = 2, and 2 * 125 +
                 // 125 = 375. The rounded value is kept in dwValue, shown in the message box and
                 // written back to the grid by the caller.
                 if (0 != m_dwExecutionCycleMinInput && dwValue % m_dwExecutionCycleMinInput != 0)
                 {
                     dwValue = (dwValue / m_dwExecutionCycleMinInput) * m_dwExecutionCycleMinInput + m_dwExecutionCycleMinInput;
                     bInputError = true;
                 }
             }

            // A second press of OK with the already rounded value passes both checks, so it
            // returns Succeed and the dialog can close.
            if(bInputError)
            {
                string szTitle = StringResource.Instance.GetString(GXW3StringID.IDS_COMMON_APPNAME);
                // The message receives the minimum step as {0} and the adjusted value as {1}.
                MessageBox.Show(string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYLETIMEOVER), m_dwExecutionCycleMinInput.ToString(), dwValue.ToString()), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // InputUnitWrong tells SetNetComCycleSync to store and show the adjusted value but
                // keep the dialog open. The user sees the corrected number and must press OK again
                // to accept it.
                iWork = (uint)ErrerCode.InputUnitWrong;
            }
            return iWork;
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="ErrCode">エラーコード</param>
        private void DispErrMsg(uint ErrCode)
        {
            // ErrCode indexes m_szArrayMsg directly. Only RangeOverVal and InputNone have text
            // loaded, so any other code gives a null message.
            string szMsg = m_szArrayMsg[(int)ErrCode];
            if (ErrerCode.RangeOverVal == (ErrerCode)ErrCode)
            {
                // The range message always takes its unit from the interval unit row, since this
                // method serves only the course-time and device rows.
                String szUnit = (String)FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting];  // ←一定時間毎の単位
                // Example: an out-of-range interval with the seconds text in the unit row fills
                // ({0}:{1}～{2}) with the interval item name, then 1 and 65535, each followed by
                // that unit text.
                szMsg = string.Format(szMsg, m_szArrayGridItem[(int)RowType.CourseTime],
                    InputRange.Min + szUnit, InputRange.Max + szUnit);
            }
            // The caption is the application name loaded in InitializeResource.
            MessageBox.Show(szMsg, m_szArrayFormCap[(int)FormCapType.AppTitle], MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// エラーメッセージ表示
        /// </summary>
        /// <param name="ErrCode">エラーコード</param>
        /// <param name="szUnit">単位</param>
        private void DispErrMsg_ExecutionCycle(uint ErrCode, String szUnit)
        {
            string szMsg = m_szArrayMsg[(int)ErrCode];
            if (ErrerCode.RangeOverVal == (ErrerCode)ErrCode)
            {
                // The lower bound comes from InputRange.Min and the upper bound from
                // ExecutionCycleInputRange.Max. Both minimums are 1.
                szMsg = string.Format(szMsg, m_szArrayGridItem[(int)RowType.ExecutionCycle],
                InputRange.Min + szUnit, ExecutionCycleInputRange.Max + szUnit);
                
            }
            MessageBox.Show(szMsg, m_szArrayFormCap[(int)FormCapType.AppTitle], MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }


        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="szString"></param>
        /// <param name="szReviceString"></param>
        /// <param name="iChkRowType"></param>
        /// <returns></returns>
        private bool CheckParamSetData(string szString, ref string szReviceString, int iChkRowType)
        {
            bool bChkResult = true;
            uint iWork = (int)ErrerCode.Succeed;

            // szReviceString receives the canonical text on success and the original text on
            // failure.
            iWork = CheckInputString(szString, out szReviceString, iChkRowType);
            if (iWork != (int)ErrerCode.Succeed)
            {
                DispErrMsg(iWork);
                FlexGrid.Focus();
                FlexGrid.Select(iChkRowType, (int)ColType.Setting);
                // Error colouring does not lock the row, so the user can correct the selected cell
                // at once. The next AfterEdit on that cell sets the Default or Normal colour
                // again.
                SetCellStyle(iChkRowType, (int)ColType.Setting, (int)CellType.Error);
                bChkResult = false;
            }
            return bChkResult;
        }

        /// <summary>
        /// 各リストの入力データを構造体にセット
        /// </summary>
        /// <param name="stEventData">各リストの入力データをメンバーにもつ構造体</param>
        /// <returns>True 正常</returns>
        private bool SetInputDataToStruct(ref ST_PARAM_PRGSETTING_EVENT stEventData)
        {
            bool bRet = false;  // 正常か異常か

            // All editing is done on a fresh local struct. The caller's list element is replaced
            // only when the whole check succeeds, so a failed OK leaves the stored settings
            // untouched.
            ST_PARAM_PRGSETTING_EVENT ApiRealFile = new ST_PARAM_PRGSETTING_EVENT();

            // 途中で失敗したときにまずいので退避させておく
            ApiRealFile.wCondExec = TriggerType.Bit;      // 設定初期化（ビットデヴァイス）
            // The empty default label is what the record keeps for course-time and net-cycle
            // triggers, and for a device row whose cell is null.
            ApiRealFile.szLabelDevice = m_stDefaultDataString.Input; // 設定初期化（未入力）
            ApiRealFile.bExecMode = OutClearType.No;     // 設定初期化（出力条件指定しない）
            ApiRealFile.dbCourseTime = 0;
            ApiRealFile.wCourseTimeUnit = UnitType.ms;
            
            // デフォルトの値を作成しておく

            // トリガー種類・実行条件の設定初期化
            if (null != FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting])
            {
                // The trigger cell text picks one filler, and each filler sets wCondExec itself,
                // replacing the Bit value set above. If the trigger cell is null, bRet stays false
                // and OK does nothing.
                String szWork = (String)FlexGrid[(int)RowType.TriggerType, (int)ColType.Setting];
                // トリガー種類　割り込み指定不可
                if (m_stTriggerTypeString.Interrupt == szWork)
                { bRet = SetParameterInterrupt(ref ApiRealFile); }
                // トリガー種類　一定時間毎指定
                else if (m_stTriggerTypeString.CourseTime == szWork)
                { bRet = SetParameterCourseTime(ref ApiRealFile); }
                // トリガー種類　周期同期設定
                else if (m_stTriggerTypeString.NetComCycleSync == szWork)
                { bRet = SetNetComCycleSync(ref ApiRealFile); }
                // トリガー種類　ビットデヴァイス
                else
                { bRet = SetParameterBitDevice(ref ApiRealFile); }
            }
            // 外部出力条件の確定 内部バッファにコピー
            if(bRet)
            {
                // stEventData is a ref to the list element, so this single assignment replaces the
                // whole event record, including fields the selected trigger does not use. The
                // net-cycle fields stay at their new-struct defaults unless SetNetComCycleSync
                // filled them.
                stEventData = ApiRealFile;
            }

            return bRet;
        }

        /// <summary>
        /// 実行条件判定が、ビットデバイス
        /// </summary>
        /// <param name="stEventData"></param>
        /// <returns></returns>
        private bool SetParameterBitDevice(ref ST_PARAM_PRGSETTING_EVENT stEventData)
         {
             bool bRet = true;

             // 実行条件判定が、ビットデバイス　　設定初期化（ビットデヴァイス）
             if (null != FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting])
             {
                 // strDev is both the input and the output of CheckParamSetData, so on success it
                 // holds the revised text, which for device rows is the same text.
                 String strDev = (String)FlexGrid[(int)RowType.BitDevice, (int)ColType.Setting];
                 // 入力された値がOKか
                 if (!CheckParamSetData(strDev, ref strDev, (int)RowType.BitDevice))
                 {
                     bRet = false;
                     return bRet;
                 }
                 // OKだったら・・・
                 stEventData.szLabelDevice = strDev; // 文字列に代入
             }
             // 実行条件判定が、ビットデバイス　外部出力条件
             if (null != FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting])
             {
                 String sDevWork = (String)FlexGrid[(int)RowType.BitDevicesOutClear, (int)ColType.Setting];
                 // Any text other than the No choice, including unexpected text, is stored as Yes.
                 if (m_stOutClearTypeString.No == sDevWork)
                 { stEventData.bExecMode = OutClearType.No; } // NOの場合
                 else
                 { stEventData.bExecMode = OutClearType.Yes; }
             }
             stEventData.wCondExec = TriggerType.Bit;   // 定数定義TriggerType -ビットデヴァイス- に変換

             return bRet;
         }

        /// <summary>
        /// 実行条件判定が、割り込み
        /// </summary>
        /// <param name="stEventData"></param>
        /// <returns></returns>

        private bool SetParameterInterrupt(ref ST_PARAM_PRGSETTING_EVENT stEventData)
         {
             bool bChkResult = true;

             // 実行条件判定が、割り込み　信号レベル
             if (null != FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting])
             {
                 // As with the bit-device row, a null cell skips the check, and the label stays at
                 // the empty default.
                 string szDevWork = (String)FlexGrid[(int)RowType.Interrupt, (int)ColType.Setting];
                 // 入力された値がOKか
                 if (!CheckParamSetData(szDevWork, ref szDevWork, (int)RowType.Interrupt))
                 {
                     bChkResult = false;
                     return bChkResult;
                 }
                 // 文字列に代入
                 stEventData.szLabelDevice = szDevWork;
             }

             // bExecMode, dbCourseTime and wCourseTimeUnit are not touched here, so the initial
             // No, 0 and ms values from SetInputDataToStruct are stored.
             stEventData.wCondExec = TriggerType.Interrupt; // 定数定義TriggerType - 割り込み設定 - に変換
             return bChkResult;
         }

        /// <summary>
        /// 実行条件判定が、一定時間毎
        /// </summary>
        /// <param name="stEventData"></param>
        /// <returns></returns>
         private bool SetParameterCourseTime(ref ST_PARAM_PRGSETTING_EVENT stEventData)
         {
             bool bRet = true;

             // 実行条件判定が、一定時間毎　実行間隔
             if (null != FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting])
             {
                 // After the check, strDev holds the canonical integer text: for example, "0500"
                 // comes back as "500" and is stored as 500.0.
                 string strDev = (String)FlexGrid[(int)RowType.CourseTime, (int)ColType.Setting];
                 // 入力された値がOKか（数値）
                 if (!CheckParamSetData(strDev, ref strDev, (int)RowType.CourseTime))
                 {
                     bRet = false;
                     return bRet;
                 }
                 // OKだったら・・・       
                 // 実行間隔は、WindowsStructでxsdolに送るのをfloat型にしているため、dblに格納の為doubleへ
                 stEventData.dbCourseTime = Convert.ToDouble(strDev, NumberFormat.DefaultInfo);
             }

             // 実行条件判定が、一定時間毎　実行間隔単位
             if (null != FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting])
             {
                 string szSetStr = (String)FlexGrid[(int)RowType.CourseUnit, (int)ColType.Setting];
                 // Only the seconds text maps to UnitType.s. Anything else is stored as ms.
                 if (m_stUnitTypeString.s == szSetStr)
                 { stEventData.wCourseTimeUnit = UnitType.s; }// 秒
                 else
                 { stEventData.wCourseTimeUnit = UnitType.ms; }// ミリ秒
             }

             // 実行条件判定が、一定時間毎　外部出力条件
             if (null != FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting])
             {
                 string szSetStr = (String)FlexGrid[(int)RowType.CourseTimeOutClear, (int)ColType.Setting];
                 // Here only the Yes text gives Yes, the reverse of the test in
                 // SetParameterBitDevice, so unexpected text is stored as No.
                 if (m_stOutClearTypeString.Yes == szSetStr)
                 { stEventData.bExecMode = OutClearType.Yes; }
                 else
                 { stEventData.bExecMode = OutClearType.No; }
             }
             stEventData.wCondExec = TriggerType.CourseTime;// 定数定義TriggerType - 一定時間 -に変換
             return bRet;
         }

        /// <summary>
        /// 実行条件判定が、ネットワーク内部中継時の周期同期
        /// </summary>
        /// <param name="stEventData"></param>
        /// <returns></returns>
        private bool SetNetComCycleSync(ref ST_PARAM_PRGSETTING_EVENT stEventData)
        {
            bool bRet = true;

            // The mode text is matched with Equals against the four mode texts. The
            // wInternalNetwork fields are filled only by this filler, so for other triggers they
            // keep the values of the freshly created record.
            String Name  = (String)FlexGrid[(int)RowType.NetComCycleSync, (int)ColType.Setting];
            if (m_stNetComCycleSyncSettingString.BasiSync.Equals(Name))
            {
                stEventData.wInternalNetworkCycleMode = (ushort)NetComCycleMode.BasicSync;
                stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.None;
                // The fixed modes carry no unit and a zero cycle.
                stEventData.dwInternalNetworkCycle = 0;
            }
            else if(m_stNetComCycleSyncSettingString.MidSync.Equals(Name))
            {
                stEventData.wInternalNetworkCycleMode = (ushort)NetComCycleMode.MedianSync;
                stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.None;
                stEventData.dwInternalNetworkCycle = 0;
            }
            else if(m_stNetComCycleSyncSettingString.LowSync.Equals(Name))
            {
                stEventData.wInternalNetworkCycleMode = (ushort)NetComCycleMode.LowLatencySync;
                stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.None;
                stEventData.dwInternalNetworkCycle = 0;
            }
            else if(m_stNetComCycleSyncSettingString.ExecutionCycle.Equals(Name))
            {
                stEventData.wInternalNetworkCycleMode = (ushort)NetComCycleMode.UserSync;
                String szUnit = (String)FlexGrid[(int)RowType.NetComCycleSyncUnit, (int)ColType.Setting];
                string szWork = string.Empty;
                // Only the ms text selects NetComCycleUnit.ms. Any other unit text is stored as
                // ns.
                if (m_stNetComCycleSyncUnitString.ms.Equals(szUnit))
                {
                    stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.ms;
                    szWork =  StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_PRGSETTING_EVENT_ITEM_COURSETIME_MS);
                }
                else
                {
                    stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.ns;
                    szWork = StringResource.Instance.GetString(GXW3StringID.IDS_FUN_NAME_INTERNAL_NETWORK_NET_CYLETIME_NONE);
                }
                uint dwCycleSetting = 0;
                //周期同期設定チェック
                uint ErrCode = CheckInputExecutionCycle(ref dwCycleSetting);
                if (ErrCode == (int)ErrerCode.Succeed)
                {
                    // The checked value is written back so that the grid shows the same number
                    // that is stored.
                    stEventData.dwInternalNetworkCycle = dwCycleSetting;
                    // 設定値の表示用数値を考慮した値に更新する
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = dwCycleSetting.ToString();
                }
                else if (ErrCode == (int)ErrerCode.InputUnitWrong)
                {
                    // ダイアログでユーザーに確認する
                    stEventData.dwInternalNetworkCycle = dwCycleSetting;
                    // 設定値の表示用数値を考慮した値に更新する
                    FlexGrid[(int)RowType.ExecutionCycle, (int)ColType.Setting] = dwCycleSetting.ToString();
                    bRet = false;
                }
                else
                {
                    // szWork is the unit text that goes into the range message. The ms unit uses
                    // the interval dialog's ms string, and every other unit uses a separate
                    // resource string.
                    DispErrMsg_ExecutionCycle(ErrCode, szWork);
                    FlexGrid.Focus();
                    FlexGrid.Select((int)RowType.ExecutionCycle, (int)ColType.Setting);
                    SetCellStyle((int)RowType.ExecutionCycle, (int)ColType.Setting, (int)CellType.Error);

                    stEventData.wInternalNetworkCycleMode = (ushort)NetComCycleMode.UserSync;
                    stEventData.dwInternalNetworkCycle = 0;
                    bRet = false;
                }
            }
            else
            {
                // Unrecognised mode text fails OK without a message, and the dialog stays open.
                stEventData.wInternalNetworkCycleUnit = (ushort)NetComCycleUnit.None;
                stEventData.dwInternalNetworkCycle = 0;
                bRet = false;
            }
            // This is set on every path, including the failure paths. It matters only when bRet is
            // true, because SetInputDataToStruct discards ApiRealFile whenever the result is
            // false.
            stEventData.wCondExec = TriggerType.NetComCycleSync;// 定数定義TriggerType - ネットワーク内部中継時の周期同期 - に変換
            return bRet;
        }

        /// <summary>
        /// デフォルトの値が入力されているかのチェック
        /// </summary>
        /// <param name="szCheckData">デフォルトの値と比較するデータ</param>
        /// <returns>セルタイプ</returns>
        private ushort DefaultCheck(int iRow, String szCheckData)
        {
            // 入力データを直接見るため、WindowsStructでデフォルトの値を行ごとに持たせる
             String strFormat = "";

            // Rows are compared with their defaults: for example, CourseUnit is compared with the
            // ms text, and Interrupt, BitDevice, CourseTime and ExecutionCycle with the empty
            // input text.
            switch (iRow)
            {
                case (int)RowType.TriggerType:// デフォデータ・トリガー種類
                    strFormat = m_stDefaultDataString.TriggerType;
                    break;

                case (int)RowType.Interrupt:
                case (int)RowType.BitDevice:
                case (int)RowType.CourseTime:
                case (int)RowType.ExecutionCycle:
                    strFormat = m_stDefaultDataString.Input;// デフォデータ・未入力
                    break;
                
                case (int)RowType.BitDevicesOutClear:
                case (int)RowType.CourseTimeOutClear:
                    strFormat = m_stDefaultDataString.OutClear;// デフォデータ・出力条件指定しない
                    break;
                
                case (int)RowType.CourseUnit:
                    strFormat = m_stDefaultDataString.Unit;// デフォデータ・ｍｓ
                    break;
                
                case (int)RowType.NetComCycleSync:
                    strFormat = m_stDefaultDataString.NetComCycleSync;// デフォデータ・基本周期同期
                    break;
                case (int)RowType.NetComCycleSyncUnit:
                    strFormat = m_stDefaultDataString.NetComCycleSyncUnit;// デフォデータ・μｓ
                    break;
            }
            // Rows outside the switch compare against an empty format string.
            return IsDefaultString(szCheckData, strFormat);
        }

        /// <summary>
        /// 比較対象の値が入力されているかのチェック
        /// </summary>
        /// <param name="szCheckData">比較対象の文字列</param>
        /// <param name="szDefaultData">デフォルトの文字列</param>
        /// <returns></returns>
        private ushort IsDefaultString (String szCheckData, String szDefaultData)
        {
            ushort wCheckResult = (int)CellType.Normal;
            // A cell whose value equals its row default is drawn as Input. Any other value is
            // Normal, which makes changes from the defaults stand out.
            if (szDefaultData == szCheckData)
            { wCheckResult = (int)CellType.Default; }
            return wCheckResult;
        }

        /// <summary>
        /// デフォルトの値を入力
        /// </summary>
        /// <param name="iRow"></param>
        private void SetDefaultValue(int iRow)
        {
            // bSetSucceed stays false for rows outside the switch, such as the header row, so
            // their style is left alone.
            bool bSetSucceed = false;

            switch (iRow)
            {
                case RowType.TriggerType:// デフォデータ・トリガー種類
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.TriggerType;
                    // Resetting the trigger also recolours all the dependent rows, as if the
                    // bit-device trigger had been chosen.
                    CellStyleChange(m_stDefaultDataString.TriggerType);
                    bSetSucceed = true;

                    break;

                case RowType.Interrupt:
                case RowType.BitDevice:
                case RowType.CourseTime:
                case RowType.ExecutionCycle:
                // デフォデータ・未入力
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.Input;
                    bSetSucceed = true;
                    break;

                case RowType.BitDevicesOutClear:
                case RowType.CourseTimeOutClear:
                    // デフォデータ・出力条件指定しない
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.OutClear;
                    bSetSucceed = true;
                    break;

                case RowType.CourseUnit:
                    // デフォデータ・ｍｓ
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.Unit;
                    bSetSucceed = true;
                    break;

                // Resetting the cycle mode writes only the basic-sync text. It does not go through
                // ChangeNetComCycleSyncUnitCombBox, so the unit and cycle rows keep their current
                // text and colours.
                case RowType.NetComCycleSync:
                    // デフォデータ・基本周期同期
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleSync;
                    bSetSucceed = true;
                    break;
                case RowType.NetComCycleSyncUnit:
                    // デフォデータ・μｓ
                    FlexGrid[iRow, (int)ColType.Setting] = m_stDefaultDataString.NetComCycleSyncUnit;
                    bSetSucceed = true;
                    break;
            }

            // The reset row is marked Default, and through SetCellStyle this also re-enables
            // editing on it.
            if (bSetSucceed)
            {SetCellStyle(iRow, (int)ColType.Setting, (int)CellType.Default); }
        }


        #region イベント
        /// <summary>
        /// 【OK】ボタンイベント
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // The element is passed by ref straight from the list, so it is overwritten in place
            // only when validation passes. When it fails, the dialog stays open with the error
            // cell selected.
            if (!SetInputDataToStruct(ref this.m_stSettingInfoList[this.m_iIndex].stEventData))
            {
                return;
            }
            // DialogResult OK tells the caller that the list element now holds the edited event.
            this.DialogResult = DialogResult.OK;
            this.Close();
                
        }

        /// <summary>
        /// 【キャンセル】ボタンイベント
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region フォームデザイン
        /// <summary>
        /// フォームのコンポーネント初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFlexGridErea = new System.Windows.Forms.Panel();
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            this.ShowInTaskbar = false;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = DockStyle.Fill;
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.MultiCheck | EditFlags.CycleOnDoubleClick | EditFlags.ExitOnLeftRightKeys | EditFlags.UseNumericEditor | EditFlags.EditOnRequest;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 1;
            this.FlexGrid.Cols.Count = 2;
            this.FlexGrid.Cols.DefaultSize = 170;
            this.FlexGrid.Cols.Fixed = 0;
            this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
            this.FlexGrid.ScrollOptions = ScrollFlags.ShowScrollTips;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid.TabIndex = 1;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = TreeStyleFlags.SimpleLeaf;
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.FlexGrid.KeyDownEdit += new KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            // 
            // OK
            // 
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // panelFlexGridErea
            // 
            this.panelFlexGridErea.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelFlexGridErea.Controls.Add(this.FlexGrid);
            this.panelFlexGridErea.Dock = DockStyle.Fill;
            this.panelFlexGridErea.Location = new System.Drawing.Point(1, 2);
            this.panelFlexGridErea.Name = "panelFlexGridErea";
            this.panelFlexGridErea.Size = new System.Drawing.Size(347, 190);
            this.panelFlexGridErea.TabIndex = 0;
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelFlexGridErea);
            this.splitContainer.Size = new System.Drawing.Size(475, 180);
            this.splitContainer.SplitterDistance = 180;
            // 
            // ProgramEventDialog
            // 
            this.ClientSize = new System.Drawing.Size(480, 350);
            this.Name = "ProgramEventDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.CancelButton = this.Cancel;
            this.MinimumSize = this.Size;
        }
        #endregion

        #region 設定テーブルのインデックスで使用するマクロ

        /// <summary>
        /// フレックスグリッド列タイプ定義
        /// </summary>
        private static class ColType
        {
            /// <summary>
            /// Column 0 holds the fixed item names and column 1 the editable settings. Max is the
            /// column count BuildForm sets.
            /// </summary>
            public const int Item = 0;
            public const int Setting = 1;
            public const int Max = 2;
        }

        /// <summary>
        /// フレックスグリッド行タイプ定義
        /// </summary>
        private static class RowType
        {
            // 共通部分
            public const int Title = 0;
            // トリガー種類
            public const int TriggerType = 1;
            // 割り込み設定
            public const int Interrupt = 2;
            // ビットデバイスON・OFF変化
            public const int BitDevice = 3;
            /// <summary>
            /// These numbers are also grid row indices, because BuildForm adds rows in this numeric
            /// order. Reordering them moves each feature to a different grid row.
            /// </summary>
            public const int BitDevicesOutClear = 4;
            // 一定時間毎
            public const int CourseTime = 5;
            public const int CourseUnit = 6;
            public const int CourseTimeOutClear = 7;
            // ネットワーク内部中継時の周期
            public const int NetComCycleSync = 8;
            public const int NetComCycleSyncUnit = 9;
            public const int ExecutionCycle = 10;
            // 最大数
            public const int Max = 11;
        }
        #endregion


        #region 文字列リソースで使用するマクロ
        /// <summary>
        /// フォームキャプション用文字列ID定義
        /// </summary>
        private static class FormCapType
        {
            /// <summary>ダイアログタイトル</summary>
            public const int Title = 0;
            /// <summary>OKボタン</summary>
            public const int Ok = 1;
            /// <summary>キャンセルボタン</summary>
            public const int Cancel = 2;
            /// <summary>アプリケーション名</summary>
            public const int AppTitle = 3;

            /// <summary>ID数</summary>
            public const int Max = 4;
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public enum ErrerCode
        {
            /// <summary>
            /// Each value is also an index into m_szArrayMsg, whose length is Max.
            /// </summary>
            Succeed = 0,     // 成功 etc
            RangeOverVal,    // 範囲外
            InputNone,       // 未入力
            /// <summary>
            /// Returned by CheckInputExecutionCycle after it adjusted the cycle to the step.
            /// SetNetComCycleSync stores the adjusted value but still fails OK.
            /// </summary>
            InputUnitWrong,       // 未入力が単位の可能性
            Max,             // ID数
        }

        /// <summary>
        /// 値リスト
        /// </summary>
        private static class InputRange
        {
            /// <summary>
            /// Inclusive bounds on the interval value, checked in CheckInputCourseTime and shown in
            /// DispErrMsg.
            /// </summary>
            public const int Min = 1;
            public const int Max = 65535;
        }

        /// <summary>
        /// 制御キー定義
        /// </summary>
        private static class KeyType
        {
            /// <summary>
            /// These values are matched against KeyPressEdit characters. Backspace is 0x08 and
            /// Enter is 0x0D, so the constant names do not match the characters they hold. All
            /// three keys are still let through.
            /// </summary>
            public const char del = '\u0007';
            public const char bs = '\r';
            public const char cr = '\u0008';
        }
        #endregion

        #region 開き込m。メッセージ文字に扱う文字列
        /// <summary>
        /// Codes written to and read from wCondExec. A loaded code that matches none of these is
        /// shown as Bit by InitialData.
        /// </summary>
        private static class TriggerType
        {
            // ビットデヴァイスON・OFF変化　★プルダウンに変更
            public const int Bit = 1;
            // 割り込み　 ★プルダウンに変更
            public const int Interrupt = 2;
            // 一定時間毎 ★プルダウンに変更
            public const int CourseTime = 3;
            // ネットワーク内部中継時の周期同期　★プルダウンに変更
            public const int NetComCycleSync = 5;
        }
        #endregion


        #region プルダウンリストで使用
        /// <summary>
        /// bExecMode values, where true means the Yes choice.
        /// </summary>
        private static class OutClearType
        {
            public const bool No = false;
            public const bool Yes = true;
        }
        /// <summary>
        /// Codes stored in wCourseTimeUnit by SetParameterCourseTime.
        /// </summary>
        private static class UnitType
        {
            // ミリ秒
            public const int ms = 6;
            // 秒
            public const int s = 9;

        }
        // ネットワーク内部中継時の周期同期モード
        private static class NetComCycleMode
        {
            /// <summary>
            /// Codes stored in wInternalNetworkCycleMode. UserSync is the only mode with a unit and
            /// a cycle entered by the user.
            /// </summary>
            public const ushort BasicSync = 0;
            public const ushort MedianSync = 1;
            public const ushort LowLatencySync = 2;
            // 任意設定
            public const ushort UserSync = 4;
        }
        // ネットワーク内部中継時の周期同期設定単位
        private static class NetComCycleUnit
        {
            /// <summary>
            /// These codes are stored in wInternalNetworkCycleUnit. Only 1 is loaded as ns;
            /// everything else is shown as ms.
            /// </summary>
            public const ushort None = 0;
            public const ushort ns = 1;
            public const ushort ms = 5;
        }
        #endregion

        #region Tree設定用セルタイプ
        /// <summary>
        /// Tree indent levels per row: 0 for the trigger row, 1 for each trigger kind's first row
        /// and 2 for its sub-settings. Default (0) is also given to the rows BuildForm hides.
        /// </summary>
        private static class TureeNodeLevel
        {
            // 一般
            public const int Default = 0;
            // トリガー
            public const int TriggerType = 0;
            // 割り込み
            public const int interrupt = 1;
            // ビットデバイスON
            public const int BitDevice = 1;
            // ビットデバイス　外部出力条件
            public const int BitDevicesOutClear = 2;
            // 一定時間毎
            public const int CourseTime = 1;
            // 一定時間毎　単位
            public const int Unit = 2;
            // 一定時間毎　外部出力条件
            public const int CourseTimeOutClear = 2;
            // ネットワーク内部中継時の周期同期
            public const int NetComCycleSync = 1;
            // ネットワーク内部中継時の周期同期　単位
            public const int NetComCycleSyncUnit = 2;
            // ネットワーク内部中継時の周期同期　最小周期
            public const int ExecutionCycle = 2;
        }
        #endregion

        #region プルダウンリストに使用している文字
        // 定型的な段階でわかっている文字はここで制定
        private struct UnitTypeString
        {
            // ミリ秒
            public String ms;
            // 秒
            public String s;
        }
         // プルダウンリストで使用している値
        private struct TriggerTypeString
        {
            /// <summary>
            /// Filled in InitializeResource, and null until then.
            /// </summary>
            public String Bit;
            public String Interrupt;
            public String CourseTime;
            public String NetComCycleSync;
        }
        // プルダウンリストに使用している文字
        // 定型的な段階でわかっている文字はここで制定
        private struct OutClearTypeString
        {
            public String Yes;
            public String No;
        }
        
        // デフォルト出力の文字　文字列にはリソースを使わず実値を入れる
        private struct DefaultDataString
        {
             /// <summary>
             /// TriggerType, OutClear, Unit, NetComCycleSync and NetComCycleSyncUnit hold the
             /// display texts of their default choices, and Input holds string.Empty.
             /// </summary>
             public String TriggerType;
             public String Input;
             public String OutClear;
             public String Unit;
             public String NetComCycleSync;
             public String NetComCycleSyncUnit;
             public String NetComCycleNone;
        }

        // プルダウンリストで使用している値
        private struct NetComCycleSyncSettingUnitString
        {
            public String ms;
            public String ns;
            public String None;
        }

        // プルダウンリストで使用している値
        private struct NetComCycleSyncSettingString
        {
            public String BasiSync;
            public String MidSync;
            public String LowSync;
            public String ExecutionCycle;
        }
        #endregion

        #region 周期設定の入力範囲
        /// <summary>
        /// Inclusive bounds on the cycle value, checked in CheckInputExecutionCycle before the
        /// value is rounded to the step.
        /// </summary>
        private static class ExecutionCycleInputRange
        {
            public const int Max = 6000000;
            public const int Min = 1;
        }
        #endregion
    }
}
