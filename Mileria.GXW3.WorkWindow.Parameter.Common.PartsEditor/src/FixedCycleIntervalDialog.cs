/*
 * Shows a two-row grid dialog that edits one entry, at m_iIndex, of a settings list shared with
 * the caller. It has two layouts, chosen each time by whether HWIProvider.GetSupportInfo(1,
 * 0x2AF8) returns 1. When it does (interrupt mode), row 1 is a combo of four interrupt-point
 * labels and row 2 shows a read-only interval looked up in
 * ProgramFixedCycleInterrupt.m_RelationList. Otherwise (fixed-cycle mode), row 1 takes a number
 * and row 2 a ms/s unit. The constructor loads strings, builds the grid and fills it from the
 * entry. Each edit runs StartEdit (back up the text), then ValidateEdit (accept it into the backup
 * or show an error), then AfterEdit or LeaveEdit (write the backup into the cell and restyle it).
 * OK_Click validates again and writes into the list entry only when the check passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// The OK and Cancel buttons, splitContainer and UpdateGuidance are not declared here, so they
    /// come from GuidanceDialog; this class only fills the split container's first panel with the
    /// grid.
    /// </summary>
    public class FixedCycleIntervalDialog : GuidanceDialog
    {
        #region 構造体
        /// <summary>
        /// Display labels for interrupt points 28 to 31, loaded from resources only in interrupt
        /// mode. Combo text is compared against them to map a choice back to a PointType number.
        /// </summary>
        private struct PointString
        {
            public string I28;
            public string I29;
            public string I30;
            public string I31;
        }
        /// <summary>
        /// Unit labels for the row-2 combo in fixed-cycle mode. IsNumberKey, CheckInputString,
        /// DispErrMsg and OK_Click compare the unit cell's text with these to decide between
        /// seconds and milliseconds. In interrupt mode they stay null, so those comparisons fail
        /// and the ms path or the digits-only path is taken.
        /// </summary>
        private struct UnitString
        {
            public string ms;
            public string s;
        }
        /// <summary>
        /// Per-row defaults used by DefaultCheck and SetDefaultValue. Which field belongs to which
        /// row depends on the mode: in interrupt mode row 1 uses InterruptPoint and row 2 uses
        /// Cycle; in fixed-cycle mode row 1 uses Cycle and row 2 uses Unit.
        /// </summary>
        private struct DefaultDataString
        {
            public string Cycle;
            public string Unit;
            public string InterruptPoint;
        }
        #endregion 構造体

        #region 変数
        private PointString m_stPointString;
        /// <summary>
        /// Decimal places kept for millisecond values. It builds the "F1" format, and it is the
        /// point after which TrimInvalidDecimalPlace cuts digits.
        /// </summary>
        private const ushort DecPlace = 1;
        private UnitString m_stUnitString;
        private DefaultDataString m_stDefaultDataString;
        /// <summary>
        /// Captions indexed by FormCapType. Slot Ok and slot Cancel are never filled by
        /// InitializeResource.
        /// </summary>
        private string[] m_szArrayFormCap;
        private string[] m_szArrayGridHeder;
        /// <summary>
        /// Row labels indexed by RowType value; slot 0 (the title row) is never filled.
        /// </summary>
        private string[] m_szArrayGridItem;
        /// <summary>
        /// Messages indexed by ErrerCode, sized by ErrerCode.Max. Interrupt mode fills only the
        /// Overlap slot; fixed-cycle mode fills RangeOverVal, InputUnit and DecimalCut.
        /// </summary>
        private string[] m_szArrayMsg;
        /// <summary>
        /// Last accepted text of the cell being edited. StartEdit seeds it, ValidateEdit replaces
        /// it only when input passes, and AfterEdit writes it back into the cell. That is how
        /// rejected input reverts to the previous value.
        /// </summary>
        private string m_szBackUpString;
        /// <summary>
        /// Maps a CellType to the colors SetCellStyleObject applies. It must be filled before
        /// BuildForm runs, because InitialData restyles cells through it.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        /// <summary>
        /// Position of the edited entry in m_stSettingInfoList. CheckInputInterruptPoint skips this
        /// position so the entry does not clash with itself.
        /// </summary>
        private int m_iIndex;
        /// <summary>
        /// The caller's list, not a copy. OK_Click assigns fields through the list indexer, which
        /// compiles only because the element type is a reference type, so those changes land in the
        /// caller's objects.
        /// </summary>
        private List<ST_PARAM_PROGRAMSETTING> m_stSettingInfoList;
        private string m_szDescription;
        private C1FlexGridEx FlexGrid;
        private Panel panelFlexGridErea;
        #endregion 変数

        #region 列挙型
        /// <summary>
        /// 固定周期割り込み　入力エラー種別
        /// </summary>
        public enum ErrerCode : int
        {
            /// <summary>
            /// 正常
            /// </summary>
            Succeed = 0,

            /// <summary>
            /// 範囲外値
            /// </summary>
            RangeOverVal = 1,

            /// <summary>
            /// s/msのみの入力
            /// </summary>
            InputUnit,

            /// <summary>
            /// 小数点以下切り捨て
            /// </summary>
            DecimalCut,

            /// <summary>
            /// 割り込み指定位置 重複設定
            /// </summary>
            Overlap,

            /// <summary>
            /// 上限
            /// </summary>
            Max,
        }
        #endregion 列挙型

        #region CellStyleDef
        /// <summary>
        /// Immutable pair of foreground and background colors; the values are fixed once the
        /// constructor runs.
        /// </summary>
        public class CellStyleDef
        {
            private Color foreColor;
            private Color backColor;

            public CellStyleDef(Color frColor, Color bkColor)
            {
                this.foreColor = frColor;
                this.backColor = bkColor;
            }

            public Color ForeColor { get { return this.foreColor; } }
            public Color BackColor { get { return this.backColor; } }
        }

        #endregion CellStyleDef

        #region 定義


        /// <summary>
        /// 行の種類定義
        /// </summary>
        private static class RowType
        {
            /// <summary>
            /// 固定行:項目、設定
            /// </summary>
            public const int Title = 0;

            /// <summary>
            /// 編集可能行⇒固定周期
            /// </summary>
            public const int Cycle = 1;

            /// <summary>
            /// 編集可能行⇒単位
            /// </summary>
            public const int Unit = 2;

            /// <summary>
            /// 全体のカラム数
            /// </summary>
            public const int Max = 3;
            /// <summary>
            /// 編集可能行⇒割り込み指定位置
            /// </summary>
            public const int InterruputPoint = 1;
            /// <summary>
            /// 編集可能行⇒割り込み周期
            /// </summary>
            public const int CycleInterval = 2;
        }

        /// <summary>
        /// 列の種類定義
        /// </summary>
        private static class ColType
        {
            /// <summary>
            /// 固定列：項目
            /// </summary>
            public const int Item = 0;

            /// <summary>
            /// 固定列：設定
            /// </summary>
            public const int Setting = 1;

            /// <summary>
            /// 全体のカラム数
            /// </summary>
            public const int Max = 2;
        }

        /// <summary>
        /// フォームの文字種類
        /// </summary>
        private static class FormCapType
        {
            /// <summary>
            /// タイトル
            /// </summary>
            public const int Title = 0;

            /// <summary>
            /// OKボタン
            /// </summary>
            public const int Ok = 1;

            /// <summary>
            /// キャンセルボタン
            /// </summary>
            public const int Cancel = 2;

            /// <summary>
            /// アプリケーションタイトル
            /// </summary>
            public const int AppTitle = 3;

            /// <summary>
            /// 配列の長さ
            /// </summary>
            public const int Max = 4;
        }

        /// <summary>
        /// ツリー構造の設定のための定義
        /// </summary>
        private static class TureeNodeLevel
        {
            /// <summary>
            /// デフォルト設定
            /// </summary>
            public const int Default = 0;

            /// <summary>
            /// 列:項目　行：固定周期の設定
            /// </summary>
            public const int Cycle = 0;

            /// <summary>
            /// 列:項目　行：単位の設定
            /// </summary>
            public const int Unit = 1;

            /// <summary>
            /// 列:項目　行：割り込み指定位置の設定
            /// </summary>
            public const int InterruputPoint = 0;

            /// <summary>
            /// 列:項目　行：割り込み周期の設定
            /// </summary>
            public const int CycleInterval = 1;

        }

        /// <summary>
        /// Codes stored in wFixedCycleUnit. InitialData reads only 9 as seconds and shows any other
        /// code as ms; OK_Click writes 9 or 5.
        /// </summary>
        private static class UnitType
        {
            public const int ms = 5;
            public const int s = 9;
            public const int Max = 10;
        }

        /// <summary>
        /// Accepted ranges, inclusive at both ends. Milliseconds run from 0.5 to 60000 in steps of
        /// 0.5; seconds are whole numbers from 1 to 60.
        /// </summary>
        private static class InputRange
        {
            public const double msMin = 0.5;
            public const double msMax = 60000;
            public const int sMin = 1;
            public const int sMax = 60;
        }
        /// <summary>
        /// The three characters IsControlKey lets through to the editor without the digit filter.
        /// </summary>
        private static class KeyType
        {
            public const char del = '\u0007';
            public const char bs = '\x000D';
            public const char cr = '\x0008';
        }


        /// <summary>
        /// Device numbers stored in wPointDevice. InitialData searches them from I31 down to I28 to
        /// pick the first free point.
        /// </summary>
        private static class PointType
        {
            public const int I28 = 28;
            public const int I29 = 29;
            public const int I30 = 30;
            public const int I31 = 31;
            public const int Max = 10;
        }
        private static class TriggerType
        {
            public const int Interrupt = 2;
        }

        /// <summary>
        /// Keys into ProgramFixedCycleInterrupt.m_RelationList, one per interrupt point. AfterEdit
        /// uses all four; InitializeResource uses NodeID_31 for the interval default.
        /// </summary>
        private static class PointNodeID
        {
            public const int NodeID_28 = 0x0BD1;
            public const int NodeID_29 = 0x0BD3;
            public const int NodeID_30 = 0x0BD5;
            public const int NodeID_31 = 0x0BD7;
        }

        #endregion 定義

        #region 初期化関係
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stSettingInfoList">管理情報</param>
        /// <param name="iIndex">対象のインデックス</param>
        /// <param name="szDescription">ガイダンス</param>
        public FixedCycleIntervalDialog(ref List<ST_PARAM_PROGRAMSETTING> stSettingInfoList, int iIndex, string szDescription)
        {
            this.m_iIndex = iIndex;
            this.m_stSettingInfoList = stSettingInfoList;
            this.m_szDescription = szDescription;
            this.m_stPointString = new PointString();
            this.m_stUnitString = new UnitString();
            this.m_stDefaultDataString = new DefaultDataString();
            // The arrays are sized by the Max constants of their index classes, so every index
            // used later (for example ErrerCode values 1 to 4) stays inside bounds.
            m_szArrayFormCap = new string[(ushort)FormCapType.Max];
            m_szArrayGridHeder = new string[(int)ColType.Max];
            m_szArrayGridItem = new string[(int)RowType.Max];
            m_szArrayMsg = new string[(int)ErrerCode.Max];
            this.m_szBackUpString = string.Empty;

            // The order matters. Strings must be loaded before BuildForm puts them into combo
            // lists and cells. InitializeComponent must create FlexGrid before anything touches
            // it. InitialCellStyle must fill m_CellStyleDef before InitialData calls SetCellStyle.
            InitializeResource();
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(this.FlexGrid);
            InitialCellStyle();
            BuildForm();
            // Shows the guidance text passed in by the caller as soon as the dialog is built.
            this.UpdateGuidance(m_szDescription);
        }

        private void InitialCellStyle()
        {
            // CellType is not declared here. DefaultCheck's result of 0 or 1 is later passed as a
            // CellType number, so the members with those numbers decide the colors of an edited
            // cell.
            this.m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
            {
                {CellType.Normal       , new CellStyleDef(ColorDefine.ForeColor_Black ,ColorDefine.BackColor_Default)},
                {CellType.Default      , new CellStyleDef(ColorDefine.ForeColor_Default ,ColorDefine.BackColor_Default)},
                {CellType.Mask       , new CellStyleDef(ColorDefine.ForeColor_Black ,ColorDefine.BackColor_Mask)},
                {CellType.Error        , new CellStyleDef(ColorDefine.ForeColor_Error ,ColorDefine.BackColor_Error)},
                {CellType.Total         , new CellStyleDef(ColorDefine.ForeColor_Black ,ColorDefine.BackColor_Total)},
            };
        }

        /// <summary>
        /// リソースの取得
        /// </summary>
        private void InitializeResource()
        {
            IHWInfoProvider HWIProvider;
            // The mode is not cached. Every method that depends on it repeats this query, so all
            // of them must see the same result for the layout, validation and saving to match.
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);

            // Interrupt mode: loads the point labels and the overlap message only. The unit labels
            // and the unit default stay null.
            if (1 == iRes)
            {
                List<ST_PARAM_WNDINFO_SIMPLE_ITEM> Items = new List<ST_PARAM_WNDINFO_SIMPLE_ITEM>();
                m_szArrayFormCap[(ushort)FormCapType.Title] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32629);
                m_szArrayFormCap[(ushort)FormCapType.AppTitle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_10000);

                m_szArrayGridHeder[(ushort)ColType.Item] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32600);
                m_szArrayGridHeder[(ushort)ColType.Setting] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32601);

                m_szArrayGridItem[(ushort)RowType.Cycle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32652);
                m_szArrayGridItem[(ushort)RowType.Unit] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32630);

                m_szArrayMsg[(ushort)ErrerCode.Overlap] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32712);

                m_stPointString.I28 = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32653);
                m_stPointString.I29 = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32654);
                m_stPointString.I30 = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32655);
                m_stPointString.I31 = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32656);

                // With an empty default, DefaultCheck reports row 1 as default only when its cell
                // is empty.
                m_stDefaultDataString.InterruptPoint = "";
                if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(PointNodeID.NodeID_31))
                {
                    // The interval row's default is the value text of the relation entry for point
                    // 31. If that key is absent, Cycle stays null.
                    ProgramFixedCycleInterrupt.m_RelationList[PointNodeID.NodeID_31].GetValueString(ref m_stDefaultDataString.Cycle);
                }
            }
            else
            {
                m_szArrayFormCap[(ushort)FormCapType.Title] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32629);
                m_szArrayFormCap[(ushort)FormCapType.AppTitle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_10000);

                m_szArrayGridHeder[(ushort)ColType.Item] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32600);
                m_szArrayGridHeder[(ushort)ColType.Setting] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32601);

                // In fixed-cycle mode the row labels come from different resource IDs than in
                // interrupt mode, although they fill the same two array slots.
                m_szArrayGridItem[(ushort)RowType.Cycle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32630);
                m_szArrayGridItem[(ushort)RowType.Unit] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32602);

                // These three messages are used by CheckInputMSec, TrimInvalidDecimalPlace and
                // DispErrMsg; the Overlap slot stays null in this mode.
                m_szArrayMsg[(ushort)ErrerCode.RangeOverVal] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_20014);
                m_szArrayMsg[(ushort)ErrerCode.InputUnit] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32701);
                m_szArrayMsg[(ushort)ErrerCode.DecimalCut] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_31001);

                m_stUnitString.ms = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32603);
                m_stUnitString.s = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32604);

                m_stDefaultDataString.Cycle = string.Empty;
                // Uses the same resource ID as m_stUnitString.ms, so the default unit is
                // milliseconds and DefaultCheck treats the ms label as default.
                m_stDefaultDataString.Unit = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IGXW_STR_IID_32603);
            }
        }

        private void InitialString()
        {
            // Writes the captions and header texts into the grid; BuildForm calls this only after
            // rows 1 and 2 exist.
            this.Text = m_szArrayFormCap[(ushort)FormCapType.Title];

            FlexGrid[(ushort)RowType.Title, (ushort)ColType.Item] = m_szArrayGridHeder[(ushort)ColType.Item];
            FlexGrid[(ushort)RowType.Title, (ushort)ColType.Setting] = m_szArrayGridHeder[(ushort)ColType.Setting];

           IHWInfoProvider HWIProvider;
           ServiceProvider ServiceProviderInstance = new ServiceProvider();
           ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
           int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
           if (1 == iRes)
           {
               // RowType.InterruputPoint and RowType.CycleInterval equal Cycle and Unit (1 and 2),
               // so these read the same slots InitializeResource filled in its interrupt branch.
               FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Item] = m_szArrayGridItem[(ushort)RowType.InterruputPoint];
               FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Item] = m_szArrayGridItem[(ushort)RowType.CycleInterval];
               return;
           }
           else
           {
               FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Item] = m_szArrayGridItem[(ushort)RowType.Cycle];
               FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Item] = m_szArrayGridItem[(ushort)RowType.Unit];
           }
        }

        private void InitialData()
        {
            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);

            if (1 == iRes)
            {
                // A wPointDevice of 0 means the entry has no interrupt point yet; any other value
                // is shown as "I" plus the number.
                ushort wPointDevice = this.m_stSettingInfoList[this.m_iIndex].wPointDevice;

                if (0 != wPointDevice)
                {
                    string szPointDevice="I";
                    // For example, a stored 29 becomes "I29" in row 1.
                    FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting] = szPointDevice + wPointDevice;
                    SetCellStyle((int)RowType.Cycle, (int)ColType.Setting, (ushort)CellType.Normal);
                    // Maps the point number to its relation key, then shows that entry's value
                    // text as the interval in row 2. When the key is missing, row 2 keeps its
                    // earlier text.
                    uint pointKey = ProgramFixedCycleInterrupt.FixedCycleInterrupt[wPointDevice];
                    if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(pointKey))
                    {
                        ParameterItemInfo param = ProgramFixedCycleInterrupt.m_RelationList[pointKey];
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting] = szItemName;
                    }
                    
                }
                else
                {
                    // Collects the points already used by any entry in the list. The current entry
                    // adds nothing because its own device is 0 in this branch.
                    List<ushort> szPointList = new List<ushort>();
                    ushort index=0;
                    for (int i = 0; i < m_stSettingInfoList.Count; i++)
                    {
                        if (0 < m_stSettingInfoList[i].wPointDevice)
                        {
                            szPointList.Add(m_stSettingInfoList[i].wPointDevice);
                        }
                    }
                    // Picks the highest unused point. For example, if other entries hold 31 and
                    // 30, the result is 29. If all four are taken, index stays 0, so the cell
                    // reads "I0" and 0 is used for the lookup.
                    for (ushort j = (ushort)PointType.I31; j >= (ushort)PointType.I28; j--)
                    {
                        if (!szPointList.Contains(j))
                        {
                            index = j;
                            break;
                        }
                    }

                    string szPointDevice = "I";
                    FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting] = szPointDevice + index.ToString();
                    SetCellStyle((int)RowType.Cycle, (int)ColType.Setting, (ushort)CellType.Normal);
                    uint pointKey = ProgramFixedCycleInterrupt.FixedCycleInterrupt[index];
                    if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(pointKey))
                    {
                        ParameterItemInfo param = ProgramFixedCycleInterrupt.m_RelationList[pointKey];
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting] = szItemName;

                    }
                    
  
                }
                // The Total style also turns off editing for the whole interval row, inside
                // SetCellStyle.
                SetCellStyle((int)RowType.Unit, (int)ColType.Setting, (ushort)CellType.Total);

            }
            else
            {
                // Code 9 shows the seconds label with the Normal style. Any other code shows ms
                // with the Default style, matching the default unit.
                if (UnitType.s == this.m_stSettingInfoList[this.m_iIndex].wFixedCycleUnit)
                {
                    FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting] = m_stUnitString.s;
                    SetCellStyle((int)RowType.Unit, (int)ColType.Setting, (ushort)CellType.Normal);
                }
                else
                {
                    FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting] = m_stUnitString.ms;
                    SetCellStyle((int)RowType.Unit, (int)ColType.Setting, (ushort)CellType.Default);
                }

                // A stored cycle of 0 counts as unset and leaves row 1 empty.
                if (0 != this.m_stSettingInfoList[this.m_iIndex].dbFixedCycle)
                {
                    string szFixedCycle = "";

                    if (UnitType.s == this.m_stSettingInfoList[this.m_iIndex].wFixedCycleUnit)
                    {
                        // Seconds are shown with default formatting, while ms uses "F1". For
                        // example, 12.5 shows as "12.5" and 3 as "3.0".
                        szFixedCycle = this.m_stSettingInfoList[this.m_iIndex].dbFixedCycle.ToString(NumberFormat.DefaultInfo);
                    }
                    else
                    {

                        szFixedCycle = this.m_stSettingInfoList[this.m_iIndex].dbFixedCycle.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);
                    }
                    FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting] = szFixedCycle;
                }
                else
                {
                    FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting] = string.Empty;
                }
            }
        }
  
        #endregion 初期化関係

        #region イベント

        /// <summary>
        /// 編集開始前の事前チェック
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // IsFixedCell uses the grid's fixed counts; after BuildForm only row 0 and column 0
            // are fixed.
            if (IsFixedCell(e.Row, e.Col))
            {
                // 固定行、固定列は操作対象ではない
                // 固定行、固定列の編集は不可
                return;
            }

            if (null != FlexGrid.Editor)
            {
                // An empty context menu replaces the editor's default text-box menu, so
                // right-click offers no commands.
                FlexGrid.Editor.ContextMenu = new System.Windows.Forms.ContextMenu();
            }
            // Saves the current text so AfterEdit can restore it if ValidateEdit rejects the new
            // input.
            m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();
        }

        private void ParameterGrid_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox txt = FlexGrid.Editor as TextBox;
            if (txt != null)
            {
                // A MaxLength of 0 removes the text box's length limit.
                txt.MaxLength = 0;
            }
        }

        /// <summary>
        /// 編集後にデータを保存して、データタイプフラグを更新する
        /// </summary>
        /// <remarks>
        /// カレントセルの移動が実行された場合、EndEditイベントは発生しない。
        /// この時はLeaveEditを呼び出します。
        /// LeaveEditの後にValidateEditが呼び出されます。
        /// つまり、フォーカスを外す場合はEndEdit⇒LeaveEdit⇒ValidateEdit
        /// カレントセルを動かす場合はLeaveEdit⇒ValidateEdit
        /// </remarks>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving a cell by moving the selection runs the same write-back and restyling as
            // AfterEdit, so both paths leave the cell holding m_szBackUpString.
            FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>
        /// 入力がおかしい場合はEditorに入力前の状態に戻したり、
        /// ガイダンスにエラーを出すなどをする
        /// チェックが通った場合はバックアップデータを更新する。
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // When the form is not visible, no validation or message box takes place, and the
            // backup is left as it was.
            if (!Visible)
            {
                return;
            }

            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);

            if (1 == iRes)
            {
                uint uiErr = 0;
                // Only the overlap rule is checked while editing. The text typed into row 1 is
                // compared against the four labels before it is accepted.
                string szInteruptPoint = FlexGrid.Editor.Text;
                uiErr = CheckInputInterruptPoint(szInteruptPoint);
                if (0 == uiErr)
                {
                    //バックアップデータの更新
                    if ((ushort)RowType.CycleInterval != e.Row)
                    {
                        // The interval row's text is never taken into the backup, so AfterEdit
                        // puts back its previous value.
                        m_szBackUpString = FlexGrid.Editor.Text;
                    }
                }
                else
                {
                    // The backup is not updated on error, so AfterEdit restores the previously
                    // accepted point after the message box.
                    DispErrMsg(uiErr);
                }
            }
            else
            {
                // The unit row takes any editor text. Its combo limits the choices to the ms and s
                // labels.
                if ((ushort)RowType.Cycle != e.Row)
                {
                    m_szBackUpString = FlexGrid.Editor.Text;
                    return;
                }

                // The cycle value is accepted here without a range check; CheckInputString applies
                // the range only in OK_Click.
                string szTriggerCode = FlexGrid.Editor.Text;
                if (null != szTriggerCode)
                {
                    m_szBackUpString = szTriggerCode;
                }
                // Clears the Error style that a failed OK_Click may have put on row 1.
                SetCellStyle((int)RowType.Cycle, (int)ColType.Setting, (ushort)CellType.Normal);
            }
        }

        /// <summary>
        /// 編集後にデータを保存して、データタイプフラグを更新する
        /// </summary>
        /// <remarks>
        /// カレントセルの移動が実行された場合、EndEditイベントは発生しない。
        /// この時はLeaveEditを呼び出します。
        /// LeaveEditの後にValidateEditが呼び出されます。
        /// つまり、フォーカスを外す場合はEndEdit⇒LeaveEdit⇒ValidateEdit
        /// カレントセルを動かす場合はLeaveEdit⇒ValidateEdit
        /// </remarks>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (IsFixedCell(e.Row, e.Col))
            {
                // 固定行、固定列は操作対象外
                return;
            }

            // Writes the last accepted text into the cell. Rejected input therefore disappears,
            // and accepted input stays.
            FlexGrid[e.Row, e.Col] = m_szBackUpString;
            // Colors the edited row by whether its text equals that row's default. For example,
            // setting the unit row back to the ms label gives 1.
            SetCellStyle(e.Row, (ushort)ColType.Setting, DefaultCheck(e.Row, FlexGrid[e.Row, e.Col].ToString()));

            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);

            // In interrupt mode, the accepted point text is matched against each relation entry's
            // ItemName. A matching entry's value text becomes the interval in row 2. If none
            // match, row 2 is unchanged; if several match, the last checked one (point 31 before
            // 30, and so on) wins.
            if (1 == iRes)
            {
                ParameterItemInfo param = null;
                if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(PointNodeID.NodeID_28))
                {
                    param = ProgramFixedCycleInterrupt.m_RelationList[PointNodeID.NodeID_28];

                    if (param != null && param.ItemName == m_szBackUpString)
                    {
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(int)RowType.Unit, (ushort)ColType.Setting] = szItemName;
                    }
                }
                if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(PointNodeID.NodeID_29))
                {
                    param = ProgramFixedCycleInterrupt.m_RelationList[PointNodeID.NodeID_29];

                    if (param != null && param.ItemName == m_szBackUpString)
                    {
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(int)RowType.Unit, (ushort)ColType.Setting] = szItemName;
                    }
                }
                if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(PointNodeID.NodeID_30))
                {
                    param = ProgramFixedCycleInterrupt.m_RelationList[PointNodeID.NodeID_30];

                    if (param != null && param.ItemName == m_szBackUpString)
                    {
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(int)RowType.Unit, (ushort)ColType.Setting] = szItemName;
                    }
                }
                if (ProgramFixedCycleInterrupt.m_RelationList.ContainsKey(PointNodeID.NodeID_31))
                {
                    param = ProgramFixedCycleInterrupt.m_RelationList[PointNodeID.NodeID_31];
                    if (param != null && param.ItemName == m_szBackUpString)
                    {
                        string szItemName = "";
                        param.GetValueString(ref szItemName);
                        FlexGrid[(int)RowType.Unit, (ushort)ColType.Setting] = szItemName;
                    }
                }
                // Reapplies Total to the interval row so it stays read-only after being rewritten.
                SetCellStyle((int)RowType.Unit, (ushort)ColType.Setting, (ushort)CellType.Total);
            }
        }

        /// <summary>
        /// 割り込み指定位置入力文字確認
        /// </summary>
        private uint CheckInputInterruptPoint(string szCheckInterruptPoint)
        {
             // Returns Succeed or Overlap. The caller shows the message for a nonzero result.
             uint uiErr = (ushort)ErrerCode.Succeed;

             ushort wCheckInterruptPoint = 0;
             // Maps a label back to its point number. Any text that matches none of the first
             // three labels, empty text included, is treated as I31.
             if (szCheckInterruptPoint == m_stPointString.I28)
             {
                 wCheckInterruptPoint = (ushort)PointType.I28;
             }
             else if (szCheckInterruptPoint == m_stPointString.I29)
             {
                 wCheckInterruptPoint = (ushort)PointType.I29;
             }
             else if (szCheckInterruptPoint == m_stPointString.I30)
             {
                 wCheckInterruptPoint = (ushort)PointType.I30;
             }
             else
             {
                 wCheckInterruptPoint = (ushort)PointType.I31;
             }
             //内で被ってないかであること
             for (int i = 0; i < m_stSettingInfoList.Count; i++)
             {
                 // The entry being edited is skipped, so keeping its current point is not an
                 // overlap. For example, if entry 2 holds 29 and entry 0 chooses the I29 label,
                 // the result is Overlap.
                 if (m_iIndex != i)
                 {
                     if (m_stSettingInfoList[i].wPointDevice == wCheckInterruptPoint)
                     {
                         uiErr = (int)ErrerCode.Overlap;
                         break;
                     }
                 }
             }

            return uiErr;
        }

        /// <summary>
        /// 選択されていた行の色の変更
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Turns the previously selected data row back to a regular font; the title row is left
            // alone.
            if ((int)RowType.Title < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// 選択された行の色の変更
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Applies the bold italic font to the new row only when the old top row was below the
            // title. The guidance text is refreshed after any selection change.
            if ((int)RowType.Title < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
            base.UpdateGuidance(m_szDescription);
        }

        /// <summary>
        /// 入力可能文字列かどうか
        /// ガイダンス処理をさせる必要はない
        /// </summary>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            // Control characters pass unchanged. Any other character that IsNumberKey rejects is
            // swallowed by setting Handled.
            if (IsControlKey(e))
            {
                return;
            }
            else if (!IsNumberKey(e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// コントールキー入力
        /// </summary>
        private bool IsControlKey(KeyPressEditEventArgs e)
        {
            bool bControlKey = true;
            switch (e.KeyChar)
            {
                case KeyType.del:
                case KeyType.bs:
                case KeyType.cr:
                    break;
                default:
                    bControlKey = false;
                    break;
            }
            return bControlKey;
        }

        /// <summary>
        /// 数値入力
        /// </summary>
        private bool IsNumberKey(KeyPressEditEventArgs e)
        {
            bool bNumberKey = false;
            // The allowed characters depend on the unit cell's text. Digits and the dot are
            // allowed only when it equals the ms label; otherwise only digits are allowed. More
            // than one dot can be typed, and TrimInvalidDecimalPlace and the parser deal with that
            // later.
            string szUnit = this.FlexGrid.GetData((ushort)RowType.Unit, (ushort)ColType.Setting).ToString();
            if (m_stUnitString.ms == szUnit)
            {
                //0～9の数字と小数点
                if ('0' <= e.KeyChar && e.KeyChar <= '9'||'.'== e.KeyChar)
                {
                    bNumberKey = true;
                }
            }
            else
            {
                //0～9の数字
                if ('0' <= e.KeyChar && e.KeyChar <= '9')
                {
                    bNumberKey = true;
                }
            }

            return bNumberKey;
        }

        /// <summary>
        /// キーを押下した時
        /// </summary>
        private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if ((System.Windows.Forms.Keys.Return == e.KeyCode) && (true == e.Alt))
            {
                // フォーム上のOKボタンに反応しないように
                // EnterキーをHandledする
                e.Handled = true;
            }
        }

        /// <summary>
        /// DELキーを押下した場合に、選択セルに示す各行の規定データを挿入する
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
            
            // Only in fixed-cycle mode: Delete resets each data row inside the current selection
            // to its default. For example, selecting rows 1 to 2 resets both the cycle and the
            // unit.
            if ((1 != iRes) && (System.Windows.Forms.Keys.Delete == e.KeyCode))
            {
                CellRange Range = FlexGrid.Selection;
                for (int i = (int)RowType.Cycle; i <= (int)RowType.Unit; ++i)
                {
                    // 選択範囲の行を取得する
                    if ((Range.r1 <= i) && (i <= Range.r2))
                    {
                        SetDefaultValue(i);
                    }
                }
            }
        }

        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            // Refreshes the guidance text whenever the grid gets focus.
            base.UpdateGuidance(m_szDescription);
        }
        #endregion イベント

        #region メソッド

        /// <summary>
        /// コントロールを設置
        /// </summary>
        private void BuildForm()
        {
            // Empty context menus leave the form and the grid with no right-click commands.
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            // 行・列の数を指定
            FlexGrid.Rows.Count = 1;
            // RowType.Cycle is 1, so only the title row is fixed. This overrides the 2 fixed rows
            // set in InitializeComponent, and it lets rows 1 and 2 be edited.
            FlexGrid.Rows.Fixed = (ushort)RowType.Cycle;
            FlexGrid.Cols.Count = (int)ColType.Max;
            // The item column is fixed, so IsFixedCell blocks edits there, and the AllowEditing
            // line below blocks it too.
            FlexGrid.Cols.Fixed = 1;
            FlexGrid.Rows[0].TextAlign = TextAlignEnum.CenterTop;
            FlexGrid.Rows[0].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // 各行の追加
            for (int i = (int)RowType.Cycle; i < (int)RowType.Max; ++i)
            {
                //1行追加
                Row AddRow = FlexGrid.AddItem("");
                // Rows become tree nodes, because the grid shows a tree in column 0.
                AddRow.IsNode = true;

                TreeNodeLevelSetting(i,ref AddRow);

                //2つめの列のStyleをつけて置く
                AddRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                AddRow.StyleFixedNew.Border.Direction = BorderDirEnum.Vertical;
                AddRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                // Gives each row its own cell styles, so SetCellStyle can later recolor one cell
                // without changing the others.
                BuildFlexGridRow(i);
            }

            // Text and data are written only after rows 1 and 2 exist. AutoSizeCol comes after
            // them, so the item column fits the loaded labels.
            InitialString();
            InitialData();

            //マウスでドラッグしても移動しないようにする処理
            FlexGrid.Cols[(ushort)ColType.Item].AllowEditing = false;
            FlexGrid.AutoSizeCol((ushort)ColType.Item);
            // Starts with the row-1 setting cell selected and its row in bold italic, matching
            // what AfterSelChange does for later selections.
            FlexGrid.Select((ushort)RowType.Cycle, (ushort)ColType.Setting);
            FlexGrid.Rows[(ushort)RowType.Cycle].StyleFixedNew.Font = new Font(System.Windows.Forms.Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// 行にたいする階層の設定
        /// </summary>
        /// <param name="iRow">行</param>
        private void TreeNodeLevelSetting(int iRow,ref Row AddRow)
        {
            // Both branches assign the same levels: level 0 for row 1 and level 1 for row 2. This
            // is because InterruputPoint equals Cycle and CycleInterval equals Unit.
            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);

            if (1 == iRes)
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        AddRow.Node.Level = (int)TureeNodeLevel.InterruputPoint;
                        break;

                    case ((int)RowType.Unit):
                        AddRow.Node.Level = (int)TureeNodeLevel.CycleInterval;
                        break;

                    default:
                        AddRow.Node.Level = (int)TureeNodeLevel.Default;
                        break;
                }
            }
            else
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        AddRow.Node.Level = (int)TureeNodeLevel.Cycle;
                        break;

                    case ((int)RowType.Unit):
                        AddRow.Node.Level = (int)TureeNodeLevel.Unit;
                        break;

                    default:
                        AddRow.Node.Level = (int)TureeNodeLevel.Default;
                        break;
                }
            }
        }

        /// <summary>
        /// FlexGridの1行の作成
        /// </summary>
        /// <param name="iRow">行</param>
        private void BuildFlexGridRow(int iRow)
        {
            //列１にたいする設定
            CellStyle Cell00 = FlexGrid.Styles.Add("");
            // Each call creates a new style for the item cell and another for the setting cell, so
            // no two cells share a style object.
            Cell00.DataType = typeof(string);
            Cell00.TextAlign = TextAlignEnum.LeftTop;
            Cell00.BackColor = ColorDefine.BackColor_Control;
            Cell00.Border.Color = ColorDefine.BackColor_Control;

            FlexGrid.SetCellStyle(iRow, (ushort)ColType.Item, Cell00);

            CellStyle Cell01 = FlexGrid.Styles.Add("");
            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
            if (1 == iRes)
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        Cell01.DataType = typeof(string);
                        Cell01.TextAlign = TextAlignEnum.LeftTop;
                        // C1FlexGrid splits ComboList at '|', so row 1 offers the four point
                        // labels as a drop-down.
                        Cell01.ComboList = m_stPointString.I28 + "|" +
                            m_stPointString.I29 + "|" +
                            m_stPointString.I30 + "|" +
                            m_stPointString.I31;
                        break;

                    case ((int)RowType.Unit):
                        Cell01.DataType = typeof(string);
                        Cell01.TextAlign = TextAlignEnum.LeftTop;
                        break;

                    default:
                        Cell01.DataType = typeof(string);
                        break;
                }
            }
            else
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        Cell01.DataType = typeof(string);
                        Cell01.TextAlign = TextAlignEnum.LeftTop;
                        break;
                    case ((int)RowType.Unit):
                        Cell01.DataType = typeof(string);
                        Cell01.TextAlign = TextAlignEnum.LeftTop;
                        // Row 2 offers the ms and s labels. IsNumberKey, CheckInputString and
                        // OK_Click read its text back to choose the unit.
                        Cell01.ComboList = m_stUnitString.ms + "|" +
                            m_stUnitString.s;
                        break;

                    default:
                        Cell01.DataType = typeof(string);
                        break;
                }
            }

            // The setting cell starts with the default background in both modes; SetCellStyle
            // changes it later.
            Cell01.BackColor = ColorDefine.BackColor_Default;
            FlexGrid.SetCellStyle(iRow, (ushort)ColType.Setting, Cell01);
        }

        /// <summary>
        /// セルのスタイルを変更
        /// </summary>
        /// <param name="iRow">行</param>
        /// <param name="iCol">列</param>
        /// <param name="wCellType">セルの種別</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Cells without a custom style return null and are left untouched. After BuildForm,
            // every cell in rows 1 and 2 has one.
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (cellStyle == null)
            {
                return;
            }
            // Changes the colors of the cell's own style object in place and assigns it back to
            // the cell.
            SetCellStyleObject((CellType)wCellType, ref cellStyle);
            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);

            // Total also makes the whole row read-only. No method in this class turns editing back
            // on.
            if ((ushort)CellType.Total == wCellType)
            {
                FlexGrid.Rows[iRow].AllowEditing = false;
            }
        }

        /// <summary>
        /// CellStyleにスタイルを設定する
        /// </summary>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;
            // A CellType with no entry in m_CellStyleDef leaves the colors as they were.
            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        private bool IsFixedCell(int iRow, int iCol)
        {
            // A cell is fixed if its column or its row lies inside the fixed area. After BuildForm
            // that means row 0 or column 0.
            return (iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// 入力文字数
        /// </summary>
        /// <param name="szString">入力文字列</param>
        /// <param name="szReviceString">有効な文字列</param>
        private uint CheckInputString(string szString ,out string szReviceString)
        {
            // Returns an ErrerCode value and gives szReviceString a value on every path. On
            // success it holds the normalized text that OK_Click converts.
            uint uiErr = (ushort)ErrerCode.Succeed;

            //文字列の空白チェック
            string cszMaxNum = szString;
            // Null or empty input is reported as out of range; it is not treated as 0.
            if (string.IsNullOrEmpty(cszMaxNum))
            {
                uiErr = (ushort)ErrerCode.RangeOverVal;
                szReviceString = szString;
            }
            else
            {
                string szUnit = this.FlexGrid.GetData((ushort)RowType.Unit, (ushort)ColType.Setting).ToString();
                // The unit cell's text chooses the parser. Only an exact match with the seconds
                // label uses whole-second rules; any other text uses ms rules.
                if (m_stUnitString.s == szUnit)
                {
                    uiErr = CheckInputSec(cszMaxNum,out szReviceString);
                }
                else
                {
                    uiErr = CheckInputMSec(cszMaxNum,out szReviceString);
                }
            }

            return uiErr;
        }

        /// <summary>
        /// 有効桁数以降の文字を破棄
        /// </summary>
        /// <param name="szTargetString">有効な文字列</param>
        private void TrimInvalidDecimalPlace(ref string szTargetString)
        {
            string szTargetBackUpString = szTargetString;

            // Input without a dot is already within one decimal place and is left as it is.
            int iPointIndex = szTargetBackUpString.IndexOf('.');
            //一致するインデックスなし
            if (-1 == iPointIndex)
            {
                return;
            }
            //文字列の最後のインデックスと小数点のインデックスが一致してない場合
            if (iPointIndex != szTargetBackUpString.LastIndexOf('.'))
            {
                return;
            }

            //小数点が文字列の中に何文字に含まれるか
            int iIndex = szTargetBackUpString.Length - (iPointIndex + (int)DecPlace + 1);

            // Counts the digits beyond the allowed one after the dot. For "12.345", the dot is at
            // index 2, so 6 - (2 + 1 + 1) = 2; an information message is shown and Remove(4)
            // leaves "12.3". For "12.3" the count is 0 and nothing changes.
            if (0 >= iIndex)
            {
                return;
            }

            //エディットボックスの変更
            MessageBox.Show(string.Format(m_szArrayMsg[(ushort)ErrerCode.DecimalCut], DecPlace), m_szArrayFormCap[(ushort)FormCapType.AppTitle], MessageBoxButtons.OK, MessageBoxIcon.Information);

            //有効桁数以降の文字を除外
            szTargetString = szTargetBackUpString.Remove(iPointIndex + (int)DecPlace + 1);
        }

        /// <summary>
        /// sの入力チェック
        /// </summary>
        /// <param name="szParseString"></param>
        private uint CheckInputSec(string szParseString,out string szReviceString)
        {
            uint uiErr = (ushort)ErrerCode.Succeed;

            int uiParseData = 0;
            // Parses with int.TryParse, so a decimal such as "1.5" fails and is reported as out of
            // range.
            if (!int.TryParse(szParseString, out uiParseData))
            {
                uiErr = (ushort)ErrerCode.RangeOverVal;
                szReviceString = szParseString;
            }
            else if ((InputRange.sMin > uiParseData) || (InputRange.sMax < uiParseData))
            {
                uiErr = (ushort)ErrerCode.RangeOverVal;
                szReviceString = szParseString;
            }
            else
            {
                // Returns the parsed value's text, so "05" becomes "5".
                szReviceString = uiParseData.ToString();
            }

            return uiErr;
        }

        /// <summary>
        /// msの入力チェック
        /// </summary>
        /// <param name="szParseString"></param>
        private uint CheckInputMSec(string szParseString, out string szReviceString)
        {
            uint uiErr = (ushort)ErrerCode.Succeed;

            // Trimming runs before parsing, so "12.345" is checked as "12.3", and the user sees
            // the truncation message first.
            TrimInvalidDecimalPlace(ref szParseString);

            double uiParseData = 0;
            // Parses with the same NumberFormat.DefaultInfo used for display, so the dot is read
            // as the decimal separator whatever the current culture.
            if (!double.TryParse(szParseString, System.Globalization.NumberStyles.Float, NumberFormat.DefaultInfo, out uiParseData))
            {
                uiErr = (ushort)ErrerCode.RangeOverVal;
                szReviceString = szParseString;
            }
            else if ((InputRange.msMin > uiParseData) || (InputRange.msMax < uiParseData))
            {
                // Values below 0.5 or above 60000 are out of range; both bounds themselves are
                // accepted.
                uiErr = (ushort)ErrerCode.RangeOverVal;
                szReviceString = szParseString;
            }
            else if (((uiParseData) % 0.5).CompareTo(0) != 0)
            {
                // Values that are not a multiple of 0.5 are rejected with a separate code. For
                // example, 12.3 % 0.5 leaves a remainder, while 12.5 % 0.5 is 0.
                uiErr = (ushort)ErrerCode.InputUnit;
                szReviceString = szParseString;
            }
            else
            {
                // Normalizes to one decimal place. For example, "7" becomes "7.0" and "12.50"
                // becomes "12.5".
                szReviceString = uiParseData.ToString("F" + DecPlace.ToString(), NumberFormat.DefaultInfo);
            
            }


            return uiErr;
        }

        /// <summary>
        /// エラーメッセージを表示する
        /// </summary>
        /// <param name="ErrCode">エラーコード</param>
        private void DispErrMsg(uint ErrCode)
        {
            // Looks up the message by code. For RangeOverVal, the template is formatted with the
            // row label and both bounds.
            string szErrMsg = m_szArrayMsg[(ushort)ErrCode];

            if ((ushort)ErrerCode.RangeOverVal == ErrCode)
            {
                string szUnit = this.FlexGrid.GetData((ushort)RowType.Unit, (ushort)ColType.Setting).ToString();
                if (m_stUnitString.s == szUnit)
                {
                    // The bounds carry the unit label. For seconds, that is "1" and "60" each
                    // followed by the seconds label.
                    szErrMsg = string.Format(szErrMsg, m_szArrayGridItem[(ushort)RowType.Cycle], InputRange.sMin.ToString() + szUnit, InputRange.sMax.ToString() + szUnit);
                }
                else
                {
                    // The ms bounds are formatted with NumberFormat.DefaultInfo, giving "0.5" and
                    // "60000" each followed by the unit cell's text.
                    szErrMsg = string.Format(szErrMsg, m_szArrayGridItem[(ushort)RowType.Cycle],
                        InputRange.msMin.ToString(NumberFormat.DefaultInfo) + szUnit, InputRange.msMax.ToString(NumberFormat.DefaultInfo) + szUnit);
                }
            }
            MessageBox.Show(szErrMsg, m_szArrayFormCap[(ushort)FormCapType.AppTitle], MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 初期チェック
        /// </summary>
        /// <param name="szCheckData">比較対象データ</param>
        private ushort DefaultCheck(int iRow, string szCheckData)
        {
            // Picks the default for the given row under the current mode. A row outside 1 and 2
            // compares against an empty string.
            string szDefaultData = "";

            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
            if (1 == iRes)
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        szDefaultData = this.m_stDefaultDataString.InterruptPoint;
                        break;

                    case ((int)RowType.Unit):
                        szDefaultData = this.m_stDefaultDataString.Cycle;
                        break;
                }
            }
            else
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        szDefaultData = this.m_stDefaultDataString.Cycle;
                        break;

                    case ((int)RowType.Unit):
                        szDefaultData = this.m_stDefaultDataString.Unit;
                        break;
                }
            }
            // The 1 or 0 returned here is passed to SetCellStyle as a CellType number.
            return IsDefaultString(szCheckData, szDefaultData);
        }

        /// <summary>
        /// デフォルト値かどうかチェックする
        /// </summary>
        /// <param name="szCheckData">チェック対象データ</param>
        /// <param name="szDefaultData">デフォルト値</param>
        /// <returns>1：デフォルト値　0：デフォルト以外</returns>
        private ushort IsDefaultString(string szCheckData, string szDefaultData)
        {
            ushort wIsDefault = 0;

            // This is an exact, case-sensitive string comparison; two null values also count as
            // equal and give 1.
            if (szDefaultData == szCheckData)
            {
                wIsDefault = 1;
            }

            return wIsDefault;
        }

        /// <summary>
        /// 各行の規定値を設定する
        /// </summary>
        /// <param name="iRow">設定する行</param>
        private void SetDefaultValue(int iRow)
        {
            // Writes the row's default into the setting cell and styles it as Default. A row
            // outside 1 and 2 is left untouched.
            bool bEditCell = false;

            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
            if (1 == iRes)
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        this.FlexGrid[iRow, (ushort)ColType.Setting] = m_stDefaultDataString.InterruptPoint;
                        bEditCell = true;
                        break;

                    case ((int)RowType.Unit):
                        this.FlexGrid[iRow, (ushort)ColType.Setting] = m_stDefaultDataString.Cycle;
                        bEditCell = true;
                        break;
                }
            }
            else
            {
                switch (iRow)
                {
                    case ((int)RowType.Cycle):
                        this.FlexGrid[iRow, (ushort)ColType.Setting] = m_stDefaultDataString.Cycle;
                        bEditCell = true;
                        break;

                    case ((int)RowType.Unit):
                        this.FlexGrid[iRow, (ushort)ColType.Setting] = m_stDefaultDataString.Unit;
                        bEditCell = true;
                        break;
                }
            }
            if (bEditCell)
            {
                SetCellStyle(iRow, (ushort)ColType.Setting, (ushort)CellType.Default);
            }
        }
        #region ボタン関係

        /// <summary>
        /// OKボタンが押されたとき
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            // On any validation failure, OK_Click returns before writing anything to the list
            // entry or closing the dialog.
            IHWInfoProvider HWIProvider;
            ServiceProvider ServiceProviderInstance = new ServiceProvider();
            ServiceProviderInstance.ProvideService<IHWInfoProvider>(out HWIProvider);
            int iRes = HWIProvider.GetSupportInfo(1, 0x2AF8);
            if (1 == iRes)
            {
                // An empty row-1 cell skips the point check and the point assignment; the interval
                // row is still copied.
                if (null != FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting])
                {
                    uint uiErr = (ushort)ErrerCode.Succeed;
                    string szCheckInterruptPoint = FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting].ToString();
                    // The overlap check is repeated at confirmation, because the cell may still
                    // hold a point chosen before other entries changed.
                    uiErr = CheckInputInterruptPoint(szCheckInterruptPoint);
                    if (0 == uiErr)
                    {
                        // Maps the chosen label to its device number and stores the label itself
                        // as the event label device. The final else branch catches I31 and any
                        // other text.
                        if (m_stPointString.I28 == szCheckInterruptPoint)
                        {
                            m_stSettingInfoList[this.m_iIndex].wPointDevice = (ushort)PointType.I28;
                            m_stSettingInfoList[this.m_iIndex].stEventData.szLabelDevice = m_stPointString.I28;
                            
                        }
                        else if (m_stPointString.I29 == szCheckInterruptPoint)
                        {
                            m_stSettingInfoList[this.m_iIndex].wPointDevice = (ushort)PointType.I29;
                            m_stSettingInfoList[this.m_iIndex].stEventData.szLabelDevice = m_stPointString.I29;
                        }
                        else if (m_stPointString.I30 == szCheckInterruptPoint)
                        {
                            m_stSettingInfoList[this.m_iIndex].wPointDevice = (ushort)PointType.I30;
                            m_stSettingInfoList[this.m_iIndex].stEventData.szLabelDevice = m_stPointString.I30;
                        }
                        else
                        {
                            m_stSettingInfoList[this.m_iIndex].wPointDevice = (ushort)PointType.I31;
                            m_stSettingInfoList[this.m_iIndex].stEventData.szLabelDevice = m_stPointString.I31;
                        }

                        // Sets the execution condition code to 2 whenever an interrupt point is
                        // saved.
                        m_stSettingInfoList[this.m_iIndex].stEventData.wCondExec = 2;
                    }
                    else
                    {
                        // On error, the dialog shows the message and returns focus to row 1,
                        // selected and styled as Error. ValidateEdit clears that style after the
                        // next accepted edit of that row.
                        DispErrMsg(uiErr);
                        FlexGrid.Focus();
                        FlexGrid.Select((ushort)RowType.Cycle, (ushort)ColType.Setting);
                        SetCellStyle((ushort)RowType.Cycle, (ushort)ColType.Setting, (ushort)CellType.Error);
                        return;
                    }
                }
                if (null != FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting])
                {
                    // The interval is saved as the text shown in row 2, not as a number.
                    string szIntervalData = FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting].ToString();
                    m_stSettingInfoList[this.m_iIndex].szCycleInterval = szIntervalData;
                }
            }
            else
            {
                if (null != FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting])
                {
                    uint uiErr = (ushort)ErrerCode.Succeed;
                    string szCheckCycle = FlexGrid[(ushort)RowType.Cycle, (ushort)ColType.Setting].ToString();
                    string szReviceString = "";
                    // Validation runs against the unit shown at this moment, so changing the unit
                    // can turn an accepted ms value such as "0.5" into a seconds error.
                    uiErr = CheckInputString(szCheckCycle, out szReviceString);
                    if (0 == uiErr)
                    {
                        // The normalized text from CheckInputString is converted with the same
                        // DefaultInfo format, so the stored double matches what passed the range
                        // checks.
                        m_stSettingInfoList[this.m_iIndex].dbFixedCycle = Convert.ToDouble(szReviceString, NumberFormat.DefaultInfo);
                    }
                    else
                    {
                        DispErrMsg(uiErr);
                        FlexGrid.Focus();
                        FlexGrid.Select((ushort)RowType.Cycle, (ushort)ColType.Setting);
                        SetCellStyle((ushort)RowType.Cycle, (ushort)ColType.Setting, (ushort)CellType.Error);
                        return;
                    }
                }
                if (null != FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting])
                {
                    string szCheckUnit = FlexGrid[(ushort)RowType.Unit, (ushort)ColType.Setting].ToString();
                    // Only an exact match with the seconds label stores 9; any other text,
                    // including a null cell's absence of a write, leaves or stores ms as 5.
                    if (m_stUnitString.s == szCheckUnit)
                    {
                        m_stSettingInfoList[this.m_iIndex].wFixedCycleUnit = (ushort)UnitType.s;
                    }
                    else
                    {
                        m_stSettingInfoList[this.m_iIndex].wFixedCycleUnit = (ushort)UnitType.ms;
                    }
                }
            }
           

            // The dialog result is OK only when every check in this method has passed.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタンが押されたとき
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {

        }

        #endregion ボタン関係
        #endregion メソッド

        /// <summary>
        /// Creates the panel and the grid, hooks every grid event handler above, and wires the
        /// inherited OK and Cancel buttons. The grid's row counts and fixed counts set here are
        /// replaced by BuildForm. At the end the Cancel button becomes the form's CancelButton, and
        /// the minimum size is fixed to the size after layout.
        /// </summary>
        private void InitializeComponent()
        {
        this.panelFlexGridErea = new System.Windows.Forms.Panel();
        this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
        ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
        this.panelFlexGridErea.SuspendLayout();
        this.SuspendLayout();
        //
        // ShowInTaskbar
        // 
        this.ShowInTaskbar = false;
        // 
        // FlexGrid
        // 
        this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
        this.FlexGrid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
        this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
        this.FlexGrid.AutoClipboard = true;
        this.FlexGrid.AutoGenerateColumns = false;
        this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
        this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
        this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
        this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(((((C1.Win.C1FlexGrid.EditFlags.AllowDeleting | C1.Win.C1FlexGrid.EditFlags.AllowEditing)
                    | C1.Win.C1FlexGrid.EditFlags.AllowComboboxEditing)
                    | C1.Win.C1FlexGrid.EditFlags.ShowComboButton)
                    | C1.Win.C1FlexGrid.EditFlags.DefaultComboButtonUsage)));
        this.FlexGrid.GotFocus += new System.EventHandler(this.FlexGrid_GotFocus);
        this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveDown;
        this.FlexGrid.Location = new System.Drawing.Point(4, 4);
        this.FlexGrid.Name = "FlexGrid";
        this.FlexGrid.Rows.Count = 2;
        this.FlexGrid.Rows.DefaultSize = 18;
        this.FlexGrid.Rows.Fixed = 2;
        this.FlexGrid.Cols.Count = 2;
        this.FlexGrid.Cols.DefaultSize = 170;
        this.FlexGrid.Cols.Fixed = 1;
        this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
        this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
        this.FlexGrid.Size = new System.Drawing.Size(457, 314);
        this.FlexGrid.TabIndex = 1;
        this.FlexGrid.ExtendLastCol = true;
        this.FlexGrid.Tree.Column = 0;
        this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)(((C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) 
                    | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
        this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
        this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
        this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
        this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
        this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
        this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
        this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
        this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
        this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
        this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_SetupEditor);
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
        this.panelFlexGridErea.Controls.Add(this.FlexGrid);
        this.panelFlexGridErea.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panelFlexGridErea.Location = new System.Drawing.Point(1,  2);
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
        // FixedCycleIntervalDialog
        // 
        this.ClientSize = new System.Drawing.Size(480, 350);
        this.Name = "FixedCycleIntervalDialog";
        this.panelFlexGridErea.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();

        this.CancelButton = this.Cancel;
        this.MinimumSize = this.Size;


        }
    }
}
