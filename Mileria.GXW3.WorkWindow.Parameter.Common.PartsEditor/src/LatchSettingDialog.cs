/*
 * Edits the device ranges of two latches, each in its own FlexGrid on its own tab, and checks them
 * before the dialog closes with OK. SetData or SetDataFXV wrap each incoming row in a
 * LatchRangeDataEx bound to that latch's device lookups, pad each latch with blank rows up to the
 * maximum count, rebuild both grids and pick a tab; GetData reads the rows back. Each grid row's
 * UserData holds its LatchRangeDataEx, so edits, clears and pastes change that object first and
 * then redraw the row's cells with DispGridData, while UpdateForm recolours every cell from the
 * objects' error codes. The shared m_DevInputType flag, switched from the context menu, decides
 * whether the last number or the point count is derived and read-only. When PatternType.Pattern is
 * 1, further checks cover both latches together: devices refused without the battery option, a
 * name used more than twice, and a size total shown in the bottom text boxes and compared with
 * m_dwLatchDevHITotal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class LatchSettingDialog : GuidanceDialog
    {
        #region [Constant define]
        /// <summary>
        /// Fixed fore and back colour pair, set only by the constructor. m_CellStyleDef holds one
        /// per CellType, and SetCellStyleObject copies it onto a grid cell's style.
        /// </summary>
        public class CellStyleDef
        {
            private System.Drawing.Color foreColor;
            private System.Drawing.Color backColor;

            public CellStyleDef(System.Drawing.Color frColor, System.Drawing.Color bkColor)
            {
                this.foreColor = frColor; this.backColor = bkColor;
            }
            public Color ForeColor { get { return foreColor; } }
            public Color BackColor { get { return backColor; } }
        }
        /// <summary>
        /// Column indexes shared by both grids. Max is the column count BuildForm sets, and No is
        /// the single fixed column, which holds the row number.
        /// </summary>
        protected static class LatchDevColType
        {
            public const int No       = 0;
            public const int DevName  = 1;
            public const int DevPoint = 2;
            public const int DevBegin = 3;
            public const int DevLast  = 4;
            public const int Max      = 5;
        }
        /// <summary>
        /// Position of each latch in the lists built by InitialDeviceList and in BuildForm's
        /// per-latch counters. It also equals the tab index of that latch's grid, which Cut, Copy,
        /// Paste, GetPasteData and CheckPasteString compare with SelectedIndex.
        /// </summary>
        protected static class LatchNoIndex
        {
            public const int Latch1 = 0;
            public const int Latch2 = 1;
        }
        /// <summary>
        /// Row 0 is the fixed title row whose texts InitialString writes. Data rows start at 1, the
        /// row LatchSettingDialog_Shown selects in both grids.
        /// </summary>
        protected static class LatchRow
        {
            public const int Title  = 0;
            public const int Data = 1;
        }
        
        #endregion [Constant define]
        #region [Field define]
        /// <summary>
        /// false means begin and last numbers are typed and the point count is derived, so the
        /// Points column is read-only. true means begin and point count are typed and the last
        /// number is derived, so the LastNo column is read-only. It is changed only through
        /// ChangeDevInputType.
        /// </summary>
        private bool m_DevInputType;
        /// <summary>
        /// Colours for each CellType, filled once by InitialCellStyle. A CellType missing from this
        /// table leaves a cell's colours as they were.
        /// </summary>
        private System.Collections.Generic.Dictionary<Mileria.GXW3.WorkWindow.Parameter.Common.CellType, LatchSettingDialog.CellStyleDef> m_CellStyleDef;
        /// <summary>
        /// Guidance text given to the constructor. UpdateGuidance shows it again whenever a grid or
        /// the tab control gets focus or a grid's selection changes.
        /// </summary>
        private string m_szDescription;

        //deviceset
        private uint m_dwOptionBattery;
        /// <summary>
        /// Size total: the word count plus half the bit count, passed through
        /// CommonFunction.Ceiling with 0 digits. SetDataFXV and CheckDeviceTotal rewrite it, and it
        /// is shown divided by 1024.
        /// </summary>
        private uint m_dwLatchTotalValue;

        /// <summary>
        /// Point and lot-point values copied from the range entry whose DeviceCode is 3, set by
        /// InitialDeviceDataL. When present, its size is counted into the total before any grid
        /// row's share.
        /// </summary>
        private DeviceRangeData m_LatchRangeDeviceL;

        /// <summary>
        /// Label setting type taken from DeviceInfoData. Together with m_dwOptionBattery it decides
        /// whether the label value is added to the total and which over-limit code the rows
        /// receive.
        /// </summary>
        private uint m_dwLatchLabelSetType;
        /// <summary>
        /// Label value kept as text. It is converted to a number each time SetDataFXV or
        /// CheckDeviceTotal uses it.
        /// </summary>
        private string m_dwLatchLabelValue = "";
        /// <summary>
        /// Limit that CheckDeviceTotal compares the displayed total with. It is also the number
        /// shown in DispError's OverLatchRange total message.
        /// </summary>
        private uint m_dwLatchDevHITotal;

        #endregion [Field define]
        #region [Method define]
        /// <summary>
        /// InitializeComponent must run first, because the following calls set up controls it
        /// creates. ChangeDevInputType(false) starts in begin/last mode and ticks Start_End. The
        /// limit is 12 unless PatternType.iPatternDeviceSet is 2, which gives 5.
        /// </summary>
        public LatchSettingDialog(string szDescription)
        {
            m_szDescription = szDescription;
            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(FlexGrid1);
            C1FlexGridEx.UpdateEditOptions(FlexGrid2);
            InitialCellStyle();
            ChangeDevInputType(false);

            UpdateGuidance(m_szDescription);
            m_dwLatchDevHITotal = 12u;
            if (2 == PatternType.iPatternDeviceSet)
            {
                m_dwLatchDevHITotal = 5u;
            }
        }
        /// <summary>
        /// Returns null here; because the method is virtual, a derived dialog can return its own
        /// document.
        /// </summary>
        public virtual System.Drawing.Printing.PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
                return null;
        }

        /// <summary>
        /// Maps the cell types UpdateFlexGridCell picks (Normal, Readonly, Error), plus Empty and
        /// Mask, to colour pairs. It must run before the first UpdateForm; the constructor does
        /// that before any SetData call.
        /// </summary>
        private void InitialCellStyle()
        {
            m_CellStyleDef = new Dictionary<Mileria.GXW3.WorkWindow.Parameter.Common.CellType, CellStyleDef>() {
                {Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Normal,        new CellStyleDef(Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Black,   Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Default)},
                {Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Empty,         new CellStyleDef(Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Default, Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Default)},
                {Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Mask,          new CellStyleDef(Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Black,   Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Mask)},
                {Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error,         new CellStyleDef(Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Error,   Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.BackColor_Error)},
                {Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly,      new CellStyleDef(Mileria.GXW3.WorkWindow.Parameter.Common.ColorDefine.ForeColor_Black,   DevColor.BackColor_ReadOnly)},
            };
        }
        /// <summary>
        /// Loads the localized texts for the title, tabs, buttons, menu items and the title row of
        /// both grids. BuildForm calls this after rebuilding rows, because the header cells are
        /// written nowhere else in this class.
        /// </summary>
        private void InitialString()
        {
            this.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_TITLE);
            Latch1.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LATCH1);
            Latch2.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LATCH2);
            OK.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            Cut.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_CUT);
            Copy.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_COPY);
            Paste.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_PASTE);
            Setting.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_SETTING);
            Start_End.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_SETTING_STARTEND);
            Points_Start.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_MENU_SETTING_POINTSSTART);
            // Row 0 is the title row. Column No is the fixed column 0, so its header sits in the
            // fixed corner cell.
            this.FlexGrid1[0, LatchDevColType.No]      = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_NO);
            this.FlexGrid1[0, LatchDevColType.DevName] = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_DEVICENAME);
            this.FlexGrid1[0, LatchDevColType.DevPoint]= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_POINTS);
            this.FlexGrid1[0, LatchDevColType.DevBegin]= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_BEGINNO);
            this.FlexGrid1[0, LatchDevColType.DevLast] = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_LASTNO);
            this.FlexGrid2[0, LatchDevColType.No]      = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_NO);
            this.FlexGrid2[0, LatchDevColType.DevName] = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_DEVICENAME);
            this.FlexGrid2[0, LatchDevColType.DevPoint]= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_POINTS);
            this.FlexGrid2[0, LatchDevColType.DevBegin]= Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_BEGINNO);
            this.FlexGrid2[0, LatchDevColType.DevLast] = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LIST_LASTNO);

            #region [Device Addition]
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);
            hwInfoProvider.GetSupportInfo(1ul, 11000ul);
            // The bottom summary labels are created in InitializeComponent only when the hardware
            // support query there returns 1. Here they get texts only when PatternType.Pattern is
            // 1, and both units use the same string.
            if (1 == PatternType.Pattern)
            {
                LatchDevHiSpeedTotal.Text = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetLatchHiSpeedTotalString();
                LatchLevelArea.Text       = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_LABEL_TOTAL_SETTING);
                Unit1.Text                = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_UNIT);
                Unit2.Text                = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_LATCH_UNIT);
            }
            #endregion [Device Addition]
        }
        
        /// <summary>
        /// Builds, per latch, a name-to-Device and a code-to-Device table and a '|'-separated combo
        /// list of the names allowed on that latch. Index 0 is Latch1 and index 1 is Latch2,
        /// matching LatchNoIndex. Each table first holds a default-constructed Device, so a row
        /// whose code equals that device's code still finds an entry. Two range entries with the
        /// same Name or Code on one latch make Dictionary.Add throw. An entry with both UseLatch1
        /// and UseLatch2 goes into both latches.
        /// </summary>
        private void InitialDeviceList(List<DeviceRangeData> rangeData, out List< Dictionary<string, Device>> devNameList, out List<Dictionary<uint, Device>> devCodeList, out List<string> deviceNameList)
        {
            string szLatch1DeviceList = "";
            string szLatch2DeviceList = "";
            devNameList    = new List< Dictionary<string, Device>>();
            devCodeList    = new List<Dictionary<uint, Device>>();
            deviceNameList = new List<string>(2);

            Dictionary<string, Device> DeviceName1 = new Dictionary<string, Device>();
            Dictionary<string, Device> DeviceName2 = new Dictionary<string, Device>();
            Dictionary<uint, Device> DeviceCode1   = new Dictionary<uint, Device>();
            Dictionary<uint, Device> DeviceCode2   = new Dictionary<uint, Device>();

            Device voidDevice = new Device();
            DeviceName1.Add(voidDevice.Name, voidDevice);
            DeviceName2.Add(voidDevice.Name, voidDevice);
            DeviceCode1.Add(voidDevice.Code, voidDevice);
            DeviceCode2.Add(voidDevice.Code, voidDevice);

            foreach (DeviceRangeData data in rangeData)
            {
                Device dev = new Device(data);
                if (data.UseLatch1)
                {
                    // Every name gets a leading '|'. With the leading space added at the end,
                    // names A and B give " |A|B", whose first item after splitting on '|' is a
                    // single space. ValidateEdit resets the combo to that item with SelectedIndex
                    // 0.
                    szLatch1DeviceList += "|" + dev.Name;
                    DeviceName1.Add(dev.Name, dev);
                    DeviceCode1.Add(dev.Code, dev);
                }
                if (data.UseLatch2)
                {
                    szLatch2DeviceList += "|" + dev.Name;
                    DeviceName2.Add(dev.Name, dev);
                    DeviceCode2.Add(dev.Code, dev);
                }
            }
            devNameList.Add(DeviceName1);
            devNameList.Add(DeviceName2);
            devCodeList.Add(DeviceCode1);
            devCodeList.Add(DeviceCode2);
            deviceNameList.Add(string.Format(" {0}", szLatch1DeviceList));
            deviceNameList.Add(string.Format(" {0}", szLatch2DeviceList));
        }

        /// <summary>
        /// Initialise!
        /// </summary>
        /// <param name="rangeData"></param>
        public void InitialDeviceDataL(List<DeviceRangeData> rangeData)
        {
            // Each entry with DeviceCode 3 overwrites the field, so the last such entry wins. With
            // no match the field keeps its earlier value.
            foreach (DeviceRangeData data in rangeData)
            {
                if (data.DeviceCode == 3u)
                {
                    m_LatchRangeDeviceL = new DeviceRangeData();
                    m_LatchRangeDeviceL.DevicePoint = data.DevicePoint;
                    m_LatchRangeDeviceL.LotPoint = (ushort)data.LotPoint;
                }
            }
        }
        /// <summary>
        /// Set Data
        /// </summary>
        /// <param name="DeviceRangeData"></param>
        public bool SetData(UInt32 dwLatchMaxSetCnt, List<DeviceRangeData> DeviceRangeData, List<LatchRangeData> LatchEdittingData, Int32 colType = 7)
        {
            // Wraps each incoming row and counts rows per latch. A latch with more than
            // dwLatchMaxSetCnt rows stops the loop and returns false, and the grids are then not
            // rebuilt. Otherwise each latch is padded with blank rows up to the maximum: with a
            // maximum of 4, one Latch1 row and three Latch2 rows get 3 and 1 blanks. The grids are
            // then rebuilt and recoloured. colType 7 selects the Latch 1 tab and any other value
            // Latch 2, whatever the outcome.
            bool bRet = true;
            int iLatch1Cnt = 0;         ///< Latch1 Counter
            int iLatch2Cnt = 0;         ///< Latch2 Counter

            List< Dictionary<string, Device>> devNameList;
            List<Dictionary<uint, Device>> devCodeList;
            List<string> deviceNameList;
            InitialDeviceList(DeviceRangeData, out devNameList, out devCodeList, out deviceNameList);

            List<LatchRangeDataEx> DataList = new List<LatchRangeDataEx>();

            foreach (LatchRangeData data in LatchEdittingData)
            {
                LatchRangeDataEx dat = new LatchRangeDataEx(data);
                // LatchAttr false means Latch1 and true means Latch2. BuildForm and EditDataUpdate
                // use the same rule to pick the grid.
                if (!dat.LatchAttr) ///< Latch1
                {
                    // Because of the pre-increment, the row that takes the count past the maximum
                    // is the one rejected, and break leaves all later rows unread.
                    if (++iLatch1Cnt > dwLatchMaxSetCnt)
                    {
                        bRet = false;
                        break;
                    }
                    dat.Initial(devNameList[LatchNoIndex.Latch1], devCodeList[LatchNoIndex.Latch1]);
                }
                else                ///< Latch2
                {
                    if (++iLatch2Cnt > dwLatchMaxSetCnt)
                    {
                        bRet = false;
                        break;
                    }
                    dat.Initial(devNameList[LatchNoIndex.Latch2], devCodeList[LatchNoIndex.Latch2]);
                }
                DataList.Add(dat);
            }

            if (bRet)
            {
                // Padding starts at the latch's own count, so a latch already at the maximum gets
                // no blank rows.
                for (int Cnt = iLatch1Cnt ; Cnt < dwLatchMaxSetCnt ; ++Cnt)
                {
                    LatchRangeDataEx dat = new LatchRangeDataEx();
                    dat.Initial(devNameList[LatchNoIndex.Latch1], devCodeList[LatchNoIndex.Latch1]);
                    dat.LatchAttr = false;
                    DataList.Add(dat);
                }
                for (int Cnt = iLatch2Cnt ; Cnt < dwLatchMaxSetCnt ; ++Cnt )
                {
                    LatchRangeDataEx dat = new LatchRangeDataEx();
                    dat.Initial(devNameList[LatchNoIndex.Latch2], devCodeList[LatchNoIndex.Latch2]);
                    dat.LatchAttr = true;
                    DataList.Add(dat);
                }
                // BuildForm must come first. UpdateForm recolours the per-cell styles that
                // BuildFlexGridRow creates.
                BuildForm(DataList, deviceNameList);
                UpdateForm();
            }

            if (7 == colType)
            {
                this.TabControlFlexGridErea.SelectedIndex = 0;
            }
            else
            {
                this.TabControlFlexGridErea.SelectedIndex = 1;
            }

            return bRet;
        }
        /// <summary>
        /// Set Data
        /// </summary>
        /// <param name="dwLatchMaxSetCnt"></param>
        /// <param name="DeviceRangeData"></param>
        /// <param name="LatchEdittingData"></param>
        /// <param name="DeviceItemInfo"></param>
        /// <param name="colType"></param>
        /// <param name="totalFlg"></param>
        /// <returns></returns>
        public bool SetDataFXV(UInt32 dwLatchMaxSetCnt, List<DeviceRangeData> DeviceRangeData, List<LatchRangeData> LatchEdittingData, DeviceInfoData DeviceItemInfo, Int32 colType = 7, bool totalFlg = true)
        {
            // Does what SetData does, and also shows or hides the bottom summary controls by
            // totalFlg and stores the battery option and label settings. It adds each read row's
            // size using the LotPoint of the first range entry with the same DeviceCode, then adds
            // the DeviceCode 3 entry and shows the total and the label value. Finally
            // CheckDeviceTotal runs with the limit check, recomputing the total by its own per-row
            // rule and rewriting the same text box, so an over-limit state shows a message at
            // once.
            bool bRet = true;
            int iLatch1Cnt = 0;         ///< Latch1 Counter
            int iLatch2Cnt = 0;         ///< Latch2 Counter

            // iUsePos collects bit-based amounts and iNowPoints word-based amounts. They are
            // combined at the end as words plus half the bits.
            UInt32 iUsePos = 0;
            UInt32 iNowPoints = 0;      ///< Device Point Counter

            // These controls exist only when InitializeComponent's support query returned 1.
            this.LatchDevHiSpeedTotal.Visible      = totalFlg;
            this.LatchDevHiSpeedTotalValue.Visible = totalFlg;
            this.LatchLevelArea.Visible            = totalFlg;
            this.LatchLevelAreaValue.Visible       = totalFlg;
            this.Unit1.Visible                     = totalFlg;
            this.Unit2.Visible                     = totalFlg;

            List< Dictionary<string, Device>> devNameList;
            List< Dictionary<uint, Device>> devCodeList;
            List<string> deviceNameList;
            InitialDeviceList(  DeviceRangeData, out devNameList, out devCodeList, out deviceNameList);

            // Kept for the later checks in ValidateEdit, FlexGrid_KeyUp and OK_Click, which pass
            // m_dwOptionBattery on.
            m_dwOptionBattery    = DeviceItemInfo.OptionBattery;
            m_dwLatchLabelSetType= DeviceItemInfo.LatchLabelSetType;
            m_dwLatchLabelValue  = DeviceItemInfo.LatchLabelValue;

            // Must run before the total below, which reads m_LatchRangeDeviceL.
            InitialDeviceDataL(DeviceRangeData);

            List<LatchRangeDataEx> DataList = new List<LatchRangeDataEx>();

            foreach (LatchRangeData data in LatchEdittingData)
            {
                LatchRangeDataEx dat = new LatchRangeDataEx(data);
                if (!dat.LatchAttr) ///< Latch1
                {
                    if (++iLatch1Cnt > dwLatchMaxSetCnt)
                    {
                        bRet = false;
                        break;
                    }
                    dat.Initial(devNameList[LatchNoIndex.Latch1], devCodeList[LatchNoIndex.Latch1]);
                }
                else                ///< Latch2
                {
                    if (++iLatch2Cnt > dwLatchMaxSetCnt)
                    {
                        bRet = false;
                        break;
                    }
                    dat.Initial(devNameList[LatchNoIndex.Latch2], devCodeList[LatchNoIndex.Latch2]);
                }
                DataList.Add(dat);


                // A row whose DeviceCode matches no range entry keeps lot point 0. That takes the
                // 16-multiple branch below with a step of 0 and adds nothing.
                ushort useLotPoint = 0;
                foreach (DeviceRangeData listdata in DeviceRangeData)
                {
                    if ((dat.DeviceCode == listdata.DeviceCode))
                    {
                        useLotPoint = listdata.LotPoint;
                        break;
                    }
                }

                // 16ピッチではない
                if (useLotPoint % 16 != 0)
                {
                    // A lot point that is not a multiple of 16 adds DevPoint × LotPoint / 8
                    // through Ceiling. For example, 10 points at lot 1 give Ceiling(1.25, 0).
                    iUsePos += (UInt32)(Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling((double)dat.DevPoint * useLotPoint / 8, 0));
                }
                // 16ピッチ
                else
                {
                    // A multiple of 16 adds LotPoint/16 words per point. For example, 10 points at
                    // lot 32 add 2 × 10 = 20.
                    UInt32 step = (UInt32)(useLotPoint / 16);
                    iNowPoints += (UInt32)(step * dat.DevPoint);
                    if (useLotPoint % 16 != 0) // 余り
                    {
                        iUsePos += (UInt32)(dat.DevPoint * (useLotPoint % 16));
                    }
                }
            }

            if (bRet)
            {
                for (int Cnt = iLatch1Cnt; Cnt < dwLatchMaxSetCnt; ++Cnt)
                {
                    LatchRangeDataEx dat = new LatchRangeDataEx();
                    dat.Initial(devNameList[LatchNoIndex.Latch1], devCodeList[LatchNoIndex.Latch1]);
                    dat.LatchAttr = false;
                    DataList.Add(dat);
                }
                for (int Cnt = iLatch2Cnt; Cnt < dwLatchMaxSetCnt; ++Cnt)
                {
                    LatchRangeDataEx dat = new LatchRangeDataEx();
                    dat.Initial(devNameList[LatchNoIndex.Latch2], devCodeList[LatchNoIndex.Latch2]);
                    dat.LatchAttr = true;
                    DataList.Add(dat);
                }
                BuildForm(DataList, deviceNameList);
                UpdateForm();
            }

            if (7 == colType)
            {
                this.TabControlFlexGridErea.SelectedIndex = 0;
            }
            else
            {
                this.TabControlFlexGridErea.SelectedIndex = 1;
            }

            // ビット割り付け計算
            if (m_LatchRangeDeviceL != null)
            {
                // The DeviceCode 3 entry counts DevicePoint/8 bits when LotPoint is 1, for example
                // Ceiling(12.5, 0) for 100 points. Otherwise it counts LotPoint/16 words per point
                // plus DevicePoint × the remainder of LotPoint/16 in bits.
                if (1 == m_LatchRangeDeviceL.LotPoint)
                {
                    iUsePos += (UInt32)(Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(((double)m_LatchRangeDeviceL.DevicePoint / 8), 0));
                }
                else
                {   // 16ピッチ
                    uint step = (uint)(m_LatchRangeDeviceL.LotPoint / 16);
                    iNowPoints += (uint)(m_LatchRangeDeviceL.DevicePoint * step);
                    if (m_LatchRangeDeviceL.LotPoint % 16 != 0) // 余り
                    {
                        iUsePos += (uint)(m_LatchRangeDeviceL.DevicePoint * (m_LatchRangeDeviceL.LotPoint % 16));
                    }
                }
                // Words plus half the bits through Ceiling: 20 words and 3 bit units give 20 +
                // Ceiling(1.5, 0). This runs only when the DeviceCode 3 entry exists; otherwise
                // m_dwLatchTotalValue keeps its previous value.
                m_dwLatchTotalValue = (UInt32)(iNowPoints + Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(((double)iUsePos / 2), 0));
            }
            // KByte
            double dTmpTotalValue = 0;
            // The total is divided by 1024, passed through Ceiling with one digit, and shown with
            // one decimal using the default number format info.
            dTmpTotalValue = (double)(m_dwLatchTotalValue / 1024d);
            dTmpTotalValue = Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(dTmpTotalValue, 1);

            // Display
            this.LatchDevHiSpeedTotalValue.Text = dTmpTotalValue.ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);

            // KByte
            dTmpTotalValue = 0;
            // The label value is shown the same way. Convert.ToInt32 throws on text that is not an
            // integer.
            dTmpTotalValue = Convert.ToInt32(m_dwLatchLabelValue);
            dTmpTotalValue = Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(dTmpTotalValue, 1);

            // Display
            this.LatchLevelAreaValue.Text = dTmpTotalValue.ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);


            // Rows with DeviceCode 0 are left out, so the indexes below are positions in these
            // filtered lists, not grid row numbers.
            List<LatchRangeDataEx> latch1Data = ReadGridData(this.FlexGrid1);
            List<LatchRangeDataEx> latch2Data = ReadGridData(this.FlexGrid2);

            int iTotalError1 = 0;
            int iTotalError2 = 0;
            // Passing true applies the limit check. When over the limit, every listed row is
            // marked with a TotalErrorCode, and UpdateForm paints those rows as errors when
            // PatternType.Pattern is 1.
            if (false == this.CheckDeviceTotal(m_dwOptionBattery,
                  latch1Data,
                  latch2Data,
                  out iTotalError1,
                  out iTotalError2,
                  true))
            {
                // 不具合処理
                if (0 == iTotalError1)
                {
                    this.DispError(latch1Data[iTotalError1]);
                    UpdateForm();
                    this.FlexGrid1.Select(iTotalError1, LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 0;
                }
                else if (0 == iTotalError2)
                {
                    this.DispError(latch2Data[iTotalError2]);
                    UpdateForm();
                    this.FlexGrid2.Select(iTotalError2, LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 1;
                }
                else
                {
                    // Used when neither index is 0: a blank object carrying only OverLatchRange in
                    // TotalErrorCode, so DispError shows the limit message with
                    // m_dwLatchDevHITotal.
                    LatchRangeDataEx DispErrorData = new LatchRangeDataEx();
                    DispErrorData.TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchRange;
                    this.DispError(DispErrorData);
                    UpdateForm();
                }
            }
            return bRet;
        }

        /// <summary>
        /// Get Data
        /// </summary>
        /// <param name="LatchEdittingData"></param>
        /// <returns></returns>
        public void GetData(ref List<LatchRangeData> LatchEdittingData)
        {
            // The caller's list is replaced by a new one holding the grid's own row objects,
            // Latch1 rows before Latch2. Blank rows with DeviceCode 0 are dropped.
            List<LatchRangeDataEx> Data = new List<LatchRangeDataEx>();
            Data.AddRange(ReadGridData(this.FlexGrid1));
            Data.AddRange(ReadGridData(this.FlexGrid2));
            LatchEdittingData = new List<LatchRangeData>(Data);
        }

        #region [FlexGrid Control]
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Fixed cells and the title row, which has no UserData, return without cancelling, so
            // the grid's own rules apply to them. Only data cells in a column that CanInputCell
            // refuses are cancelled.
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

            // Fixed
            if (IsFixedCell(flexGrid, e.Row, e.Col))
            {
                return;
            }

            // Data
            if (null == flexGrid.Rows[e.Row].UserData)
            {
                // 0行目は編集不可
                return;
            }

            // Set Cell is Edit, Not Edit?
            if (false == CanInputCell(e.Col))
            {
                e.Cancel = true;
                return;
            }

            // Undo Reset
            if (null != flexGrid.Editor)
            {
                // Replaces the editor's own right-click menu with an empty one each time editing
                // starts.
                flexGrid.Editor.ContextMenu = new ContextMenu();
            }
        }

        /// <summary>
        /// Runs before an edited value is committed. It applies the editor text to the row object
        /// and, on rejection, shows the error and cancels so the editor stays open. A rejected
        /// device name is reported with the typed text and the combo is reset to its blank first
        /// item; other columns clear the editor text. Under PatternType.Pattern 1 it also checks
        /// the name across both latches and recomputes the total.
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // While the dialog is not visible, nothing is applied, checked or shown.
            if (false == Visible)
            {
                return;
            }

            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);
            LatchRangeDataEx Data = (LatchRangeDataEx)flexGrid.Rows[e.Row].UserData;
            
            // On success, EditDataUpdate has already stored the value in the row object and
            // redrawn the row's dependent cells.
            if ((null != Data) && (false == this.EditDataUpdate(Data, e.Row, e.Col, flexGrid.Editor.Text)))
            {
                if (LatchDevColType.DevName == e.Col)
                {
                    LatchRangeDataEx DispErrorData = new LatchRangeDataEx(Data);
                    DispErrorData.DeviceName = flexGrid.Editor.Text;
                    this.DispError(DispErrorData);
                    flexGrid.ComboBoxEditor.SelectedIndex = 0;
                }
                else
                {
                    this.DispError(Data);
                    flexGrid.Editor.Text = string.Empty;
                }
                e.Cancel = true;
            }

            int iTotalError1 = 0;
            int iTotalError2 = 0;
            // ReadGridData returns the grids' row objects themselves. Error codes set by the
            // checks below stay on the rows, and UpdateForm, run from AfterEdit and LeaveEdit,
            // paints them.
            if (1 == PatternType.Pattern)
            {
                List<LatchRangeDataEx> latch1Data = ReadGridData(this.FlexGrid1);
                List<LatchRangeDataEx> latch2Data = ReadGridData(this.FlexGrid2);
                if ((null != Data) && (LatchDevColType.DevName == e.Col))
                {
                    // CheckDevice counts rows named with the typed text across both latches with
                    // one counter. The third match marks that row OverSecond, and the first row
                    // carrying a combination error is then reported under the typed name.
                    if (false == this.CheckDevice (latch1Data, latch2Data, flexGrid.Editor.Text))
                    {
                        // DataListDispError returns true when Latch1 had nothing to show, so
                        // Latch2 is searched only then, and at most one message box appears.
                        if (this.DataListDispError(latch1Data, flexGrid.Editor.Text))
                        {
                            this.DataListDispError(latch2Data, flexGrid.Editor.Text);
                        }
                        flexGrid.ComboBoxEditor.SelectedIndex = 0;
                        e.Cancel = true;
                    }

                    // With m_dwOptionBattery 0, rows using DeviceR or DeviceW fail. The message
                    // then uses each row's own name, because src is null.
                    if (false == this.CheckNotExitDevice(
                          m_dwOptionBattery,
                          latch1Data,
                          latch2Data,
                          out iTotalError1,
                          out iTotalError2))
                    {
                        if (this.DataListDispError(latch1Data, null))
                        {
                            this.DataListDispError(latch2Data, null);
                        } 
                    }
                }

                // This call recomputes m_dwLatchTotalValue and rewrites the total text box from
                // the current rows. Without bCheckFlg it does not compare against the limit.
                if ((null != Data) &&
                  (false == this.CheckDeviceTotal(
                      m_dwOptionBattery,
                      latch1Data,
                      latch2Data,
                      out iTotalError1,
                      out iTotalError2))
                      && (string.Empty != Data.DeviceName)
                   )
                {
                    // empty データ以外はエラー
                    if (this.DataListDispError(latch1Data, null))
                    {
                        this.DataListDispError(latch2Data, null);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a message for the first row whose CombinationErrorStatus is set and returns false,
        /// or returns true when no row has one. A copy is used, so src can replace the shown name
        /// without changing the row's device code.
        /// </summary>
        private bool DataListDispError(
              List<LatchRangeDataEx> dataList,
              string src)
        {
            for (int i = 0; i < dataList.Count; ++i)
            {
                if (LatchRangeDataEx.ErrorCode.Nothing != dataList[i].CombinationErrorStatus)
                {
                    LatchRangeDataEx errData = new LatchRangeDataEx(dataList[i]);
                    if (null != src)
                    {
                        errData.DeviceName = src;
                    }
                    this.DispError(errData);
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Picks one message by testing codes in a fixed order, and the first match wins. ZeroRange
        /// in either status comes first, then the row's own range errors, then combination errors,
        /// then total errors. When no code matches, the box is shown with an empty message.
        /// </summary>
        private void DispError(LatchRangeDataEx data)
        {
            string sCaption = StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_TITLE);
            string errMessage = "";
            if ((LatchRangeDataEx.ErrorCode.ZeroRange == data.ErrorStatus) || (LatchRangeDataEx.ErrorCode.ZeroRange == data.CombinationErrorStatus))
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_NO_DEVICEPOINT), data.DeviceName);
            }
            else if (LatchRangeDataEx.ErrorCode.GratorThan == data.ErrorStatus)
            {
                // GratorThan is set when the begin number is above the last number. The message
                // gives the device's own start and last numbers as the allowed range.
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_RANGE), data.Device.StartNo, data.Device.LastNo );
            }
            else if (LatchRangeDataEx.ErrorCode.OutofRange == data.ErrorStatus)
            {
                // For radix 16 devices the limits are shown in upper-case hex, so 255 appears as
                // FF. Other devices use default number formatting.
                if(data.Device.Radix == 16)
                {
                    errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR), Convert.ToString((long)data.Device.StartNo, 16).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture), Convert.ToString((long)data.Device.LastNo, 16).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture));
                }
                else
                {
                    errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR), data.Device.StartNo, data.Device.LastNo);
                }
            }
            else if (LatchRangeDataEx.ErrorCode.OverlapInTheRange == data.CombinationErrorStatus)
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_LATCHRANGE), data.DeviceName);
            }
            else if (LatchRangeDataEx.ErrorCode.OverSecond == data.CombinationErrorStatus)
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_SAME_DEVICE), data.DeviceName);
            }
            else if (LatchRangeDataEx.ErrorCode.NoExit == data.CombinationErrorStatus)
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_NO_DEVICE));
            }
            else if (LatchRangeDataEx.ErrorCode.OverLatchRange == data.CombinationErrorStatus)
            {
                // The combination OverLatchRange case passes a fixed argument, while the total
                // case below passes m_dwLatchDevHITotal.
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_RANGE_OVER), "12");
            }
            else if (LatchRangeDataEx.ErrorCode.OverLatchRange == data.TotalErrorCode)
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_RANGE_OVER), m_dwLatchDevHITotal.ToString());
            }
            else if (LatchRangeDataEx.ErrorCode.OverLatchHIDeviceRange == data.TotalErrorCode)
            {
                errMessage = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_LATCH_ERROR_RANGE_OVER2), "12");
            }
            MessageBox.Show(errMessage, sCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        
        /// <summary>
        /// Recolours every cell of both grids after each edit. LeaveEdit calls this too, so a
        /// cancelled edit also refreshes the error colours.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            UpdateForm();
        }
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }
        
        /// <summary>
        /// Filters typed characters while an editor is open; setting Handled drops the character.
        /// Back, Enter and Delete pass, and the device-name column accepts anything. The Points,
        /// BeginNo and LastNo columns accept only characters IsNumberKey allows.
        /// </summary>
        private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

            // 制御キーは抜ける
            if (true == IsControlKey(e))
            {
                return;
            }

            if (LatchDevColType.DevName == e.Col)
            {
                return;
            }
            // Points
            else if (LatchDevColType.DevPoint == e.Col)
            {
                if (false == IsNumberKey(sender, e))
                {
                    e.Handled = true;
                    return;
                }
            }
            // BeginNo, LastNo
            else if ((LatchDevColType.DevBegin == e.Col) || (LatchDevColType.DevLast == e.Col))
            {
                if (false == IsNumberKey(sender, e))
                {
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// Casts the typed character to a Keys value and compares it with the Back, Enter and
        /// Delete codes.
        /// </summary>
        private bool IsControlKey(KeyPressEditEventArgs e)
        {
            bool isRet = true;
            switch ((Keys)e.KeyChar)
            {
                case Keys.Back:                     break;
                case Keys.Enter:                    break;
                case Keys.Delete:                   break;
                default:            isRet = false;  break;
            }
            return isRet;
        }
        
        /// <summary>
        /// Digits always pass. The letters a–f and A–F also pass when the current row's device
        /// radix is anything but 10, so a radix 16 device accepts 'B'. It reads the current row's
        /// UserData, so it relies on being called for a data row.
        /// </summary>
        private bool IsNumberKey(object sender, KeyPressEditEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);
            bool isRes = false;
            if( ('0' <= e.KeyChar) && ('9' >= e.KeyChar) )
            {
                isRes = true;
            }
            LatchRangeDataEx data = (LatchRangeDataEx)flexGrid.Rows[flexGrid.Row].UserData;
            if( 10 != data.Device.Radix)
            {
                if ( ('a' <= e.KeyChar) && (e.KeyChar <= 'f') || ('A' <= e.KeyChar) && (e.KeyChar <= 'F') )
                {
                    isRes = true;
                }
            }
            
            return isRes;
        }

        /// <summary>
        /// Key Down Process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // Alt + Enter
            if ((Keys.Enter == e.KeyCode) && e.Alt)
            {
                // Setting Handled keeps Alt+Enter from reaching the editor.
                e.Handled = true;  // Mask!!
            }
        }

        /// <summary>
        /// Key Up Process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is acted on at key release, because FlexGrid_KeyDown marks it handled.
            // ExecuteClear empties the editable cells of the selection, and under
            // PatternType.Pattern 1 the total is then recomputed without the limit check.
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

            if (Keys.Delete == e.KeyCode)
            {
                this.ExecuteClear(flexGrid);

                if (1 == PatternType.Pattern)
                {
                    int iTotalError1 = 0;
                    int iTotalError2 = 0;
                    // Check
                    List<LatchRangeDataEx> latch1Data = ReadGridData(this.FlexGrid1);
                    List<LatchRangeDataEx> latch2Data = ReadGridData(this.FlexGrid2);
                    this.CheckDeviceTotal(
                       m_dwOptionBattery,
                       latch1Data,
                       latch2Data,
                       out iTotalError1,
                       out iTotalError2,
                       false);
                }
            }
            // MenuView
            else if (Keys.Apps == e.KeyCode)
            {
                // The Apps key opens the context menu under the top-left cell of the selection,
                // converted to screen coordinates.
                Rectangle rectMenu = flexGrid.GetCellRect(
                    flexGrid.Selection.r1,
                    flexGrid.Selection.c1);
                Rectangle rectMenuWinScreen = flexGrid.RectangleToScreen(rectMenu);
                this.contextMenuStrip1.Show(rectMenuWinScreen.Left, rectMenuWinScreen.Bottom);
            }
        }

        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks Delete handled on key down, so the clearing is left to FlexGrid_KeyUp.
            if (Keys.Delete == e.KeyCode)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Mouse Up Process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Right Mouse Button:Popup Menu
            if (MouseButtons.Right == e.Button)
            {
                // A right click opens the menu at the pointer. The selection is not moved first,
                // so the menu commands act on whatever was already selected.
                C1.Win.C1FlexGrid.C1FlexGrid flexGrid = ((C1.Win.C1FlexGrid.C1FlexGrid)sender);

                Point ptPointScreen = flexGrid.PointToScreen(new Point(e.X, e.Y));
                this.contextMenuStrip1.Show(ptPointScreen);
            }
        }

        /// <summary>
        /// Restores the dialog's guidance text, the same as the two GotFocus handlers below.
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            UpdateGuidance(m_szDescription);
        }
        private void FlexGrid_GotFocus(object sender, EventArgs e)
        {
            UpdateGuidance(m_szDescription);
        }
        private void TabControlFlexGridErea_GotFocus(object sender, EventArgs e)
        {
            UpdateGuidance(m_szDescription);
        }
        #endregion

        #region [Build FlexGrid]
        /// <summary>
        /// Build FlexGrid;
        /// </summary>
        private void BuildForm( List<LatchRangeDataEx> dataList, List<string> deviceNameList)
        {
            // Rebuilds both grids from scratch: each keeps only its title row and gets
            // LatchDevColType.Max columns, with column No fixed. Each object then goes to the grid
            // its LatchAttr names. nRowCount keeps a separate row number per latch, so Latch1 and
            // Latch2 rows are each numbered 1, 2, … whatever their order in dataList.
            // InitialString runs last because the title texts are written only there.
            this.ContextMenu = new ContextMenu();     // 右クリックﾒﾆｭーを出なくする。

            FlexGrid1.Rows.Count = 1; ////タイトル行のみ残す
            FlexGrid1.Rows.Fixed = 1;
            FlexGrid1.Cols.Count = LatchDevColType.Max;
            FlexGrid1.Cols.Fixed = 1;
            FlexGrid1.Rows[LatchRow.Title].TextAlign = TextAlignEnum.CenterCenter;

            FlexGrid2.Rows.Count = 1; ////タイトル行のみ残す
            FlexGrid2.Rows.Fixed = 1;
            FlexGrid2.Cols.Count = LatchDevColType.Max;
            FlexGrid2.Cols.Fixed = 1;
            FlexGrid2.Rows[LatchRow.Title].TextAlign = TextAlignEnum.CenterCenter;
            int[] nRowCount = new int[2];
            foreach (LatchRangeDataEx data in dataList)
            {
                C1.Win.C1FlexGrid.C1FlexGrid grid; ///< FlexGrid Instance
                uint latchNo; ///< Latch No(1 or 2)
                if (false == data.LatchAttr)
                {
                    grid = this.FlexGrid1;
                    latchNo = (uint)LatchNoIndex.Latch1;
                }
                else
                {
                    grid = this.FlexGrid2;
                    latchNo = (uint)LatchNoIndex.Latch2;
                }
                // AddItem's text is the count before the increment, but its index is the count
                // after it. The first Latch1 row is inserted at index 1 with text "0", and
                // BuildFlexGridRow then writes 1 into column No. UserData ties the row to its
                // object.
                grid.AddItem(nRowCount[latchNo].ToString(), ++nRowCount[latchNo]).UserData = data;  // Row Create
                BuildFlexGridRow(latchNo + 1, nRowCount[latchNo], deviceNameList);
                // Column −1 matches no column, so every cell is written to the grid rather than
                // into an open editor.
                data.DispGridData(grid, nRowCount[latchNo], -1, m_DevInputType);
            }
            InitialString();
        }
        /// <summary>
        /// Build FlexGrid Row
        /// </summary>
        private void BuildFlexGridRow(uint latchNo, int iRow, List<string> deviceNameList)
        {
            // latchNo here is 1-based, that is LatchNoIndex + 1. Each cell gets its own named
            // style "{row}{col}", so UpdateForm can recolour one cell without touching others, and
            // the device-name style carries that latch's combo list.
            C1.Win.C1FlexGrid.C1FlexGrid grid; ///< FlexGrid Instance
            if ((LatchNoIndex.Latch1 + 1) == latchNo)
            {
                grid = this.FlexGrid1;
            }
            else
            {
                grid = this.FlexGrid2;
            }

            CellStyle styleNo = grid.Styles.Add(String.Format("{0}{1}",iRow,LatchDevColType.No));;
            styleNo.DataType = typeof(string);
            styleNo.TextAlign = TextAlignEnum.RightCenter;
            styleNo.BackColor = ColorDefine.BackColor_Control;
            styleNo.Border.Color = ColorDefine.BackColor_Control;
            grid.SetCellStyle(iRow, LatchDevColType.No, styleNo);
            // Column No shows the row's 1-based index.
            grid[iRow, LatchDevColType.No] = iRow;

            // Device Name
            CellStyle styleDevName = grid.Styles.Add(String.Format("{0}{1}",iRow,LatchDevColType.DevName));;
            styleDevName.DataType  = typeof(string);
            // latchNo − 1 turns the 1-based latch number back into the 0-based index of
            // deviceNameList.
            styleDevName.ComboList = deviceNameList[(int)latchNo - 1];
            styleDevName.TextAlign = TextAlignEnum.CenterCenter;
            grid.SetCellStyle(iRow, LatchDevColType.DevName, styleDevName);

            // Device Points
            CellStyle stylePoints = grid.Styles.Add(String.Format("{0}{1}",iRow,LatchDevColType.DevPoint));;
            stylePoints.DataType  = typeof(string);
            stylePoints.TextAlign = TextAlignEnum.RightCenter;
            grid.SetCellStyle(iRow, LatchDevColType.DevPoint, stylePoints);
            
            // Device BeginNo
            CellStyle styleBeginNo = grid.Styles.Add(String.Format("{0}{1}",iRow,LatchDevColType.DevBegin));;
            styleBeginNo.DataType  = typeof(string);
            styleBeginNo.TextAlign = TextAlignEnum.RightCenter;
            grid.SetCellStyle(iRow, LatchDevColType.DevBegin, styleBeginNo);

            // Device LastNo
            CellStyle styleLastNo = grid.Styles.Add(String.Format("{0}{1}",iRow,LatchDevColType.DevLast));;
            styleLastNo.DataType  = typeof(string);
            styleLastNo.TextAlign = TextAlignEnum.RightCenter;
            grid.SetCellStyle(iRow, LatchDevColType.DevLast, styleLastNo);
        }

        /// <summary>
        /// Update FlexGrid
        /// </summary>
        private void UpdateForm()
        {
            // Recolours every row of both grids, then sets which of the BeginNo, LastNo and Points
            // columns take edits from m_DevInputType. Redraw is off during the loop, so each grid
            // repaints once.
            foreach (C1.Win.C1FlexGrid.C1FlexGrid flexGrid in new C1.Win.C1FlexGrid.C1FlexGrid[] { this.FlexGrid1, this.FlexGrid2 } ) 
            {
                flexGrid.Redraw = false;

                foreach (Row row in flexGrid.Rows)
                {
                    UpdateFlexGridCell(row.Index, flexGrid);
                }

                // 編集可能フラグ
                if (true == m_DevInputType)
                {
                    flexGrid.Cols[LatchDevColType.DevBegin].AllowEditing = true;
                    flexGrid.Cols[LatchDevColType.DevLast ].AllowEditing = false;
                    flexGrid.Cols[LatchDevColType.DevPoint].AllowEditing = true;
                }
                else
                {
                    flexGrid.Cols[LatchDevColType.DevBegin].AllowEditing = true;
                    flexGrid.Cols[LatchDevColType.DevLast ].AllowEditing = true;
                    flexGrid.Cols[LatchDevColType.DevPoint].AllowEditing = false;
                }

                flexGrid.Redraw = true;
            }

            // With PatternType.iPatternDeviceSet 1, UpdateFormEditing then locks every data
            // column, overriding the flags just set.
            if (1 == PatternType.iPatternDeviceSet)
            {
                UpdateFormEditing();
            }
        }
        /// <summary>
        /// Update FlexGrid Cell(iRow:)
        /// </summary>
        private void UpdateFlexGridCell(int iRow, C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // Colours the four data columns of one row. Column No keeps the control colour given
            // in BuildFlexGridRow.
            UpdateFlexGridCell(iRow, LatchDevColType.DevName, flexGrid);
            UpdateFlexGridCell(iRow, LatchDevColType.DevPoint, flexGrid);
            UpdateFlexGridCell(iRow, LatchDevColType.DevBegin, flexGrid);
            UpdateFlexGridCell(iRow, LatchDevColType.DevLast, flexGrid);
        }
        /// <summary>
        /// Update FlexGrid Cell(iRow:)
        /// </summary>
        private void UpdateFlexGridCell(int iRow, int iCol, C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // Precedence: Normal first, then Readonly for a column CanInputCell refuses, then
            // Error when the row has a combination error or, under PatternType.Pattern 1, a total
            // error. Error therefore wins over Readonly. The row's own ErrorStatus does not affect
            // the colour.
            ushort wCellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Normal   ;
            if (false == CanInputCell(iCol))
            {
                wCellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Readonly ;
            }

            LatchRangeDataEx flexData = (LatchRangeDataEx)flexGrid.Rows[iRow].UserData;
            if (flexData != null)
            {
                // チェック不具合があった場合、変更
                if (LatchRangeDataEx.ErrorCode.Nothing != flexData.CombinationErrorStatus)
                {
                    wCellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error;
                }
                if (  (1 == PatternType.Pattern)
                      && (LatchRangeDataEx.ErrorCode.Nothing != flexData.TotalErrorCode)
                   )
                {
                    wCellType = (ushort)Mileria.GXW3.WorkWindow.Parameter.Common.CellType.Error;
                }
            }

            SetCellStyle(flexGrid, iRow, iCol, wCellType);
        }

        /// <summary>
        /// Set FlexGrid CellStyle
        /// </summary>
        private void SetCellStyle(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, int iRow, int iCol, ushort wCellType)
        {
            // Changes the cell's existing style object in place. Each data cell has its own named
            // style from BuildFlexGridRow, so only this cell changes. A cell with no style is left
            // alone.
            CellStyle cellStyle = flexGrid.GetCellStyle(iRow, iCol);
            if (null == cellStyle) { return; }
            Mileria.GXW3.WorkWindow.Parameter.Common.CellType cellType = (Mileria.GXW3.WorkWindow.Parameter.Common.CellType)wCellType;
            SetCellStyleObject(cellType, ref cellStyle);
            flexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// 指定した型[CellStyle Type]に対応する色[ForeColor BackColor]で
        /// 対象とするスタイルインスタンスを作成する。
        /// </summary>
        private void SetCellStyleObject(Mileria.GXW3.WorkWindow.Parameter.Common.CellType cellType, ref CellStyle cellStyle)
        {
            // Copies the pair's colours onto the style. A CellType missing from m_CellStyleDef
            // leaves the style unchanged.
            CellStyleDef style; 
            if (this.m_CellStyleDef.TryGetValue(cellType, out style))
            {
                cellStyle.ForeColor = style.ForeColor;
                cellStyle.BackColor = style.BackColor;
            }
        }

        /// <summary>
        /// DeviceInput Type
        /// </summary>
        /// <param name="bType">True（ポイント数指定）：False（開始No.－終了No.指定）</param>
        private void ChangeDevInputType(bool bType)
        {
            // Keeps the mode flag and both menu ticks in step. A following UpdateForm is needed to
            // apply the new column permissions and colours, which both menu handlers do.
            m_DevInputType     = bType;
            Start_End.Checked  = (!bType);
            Points_Start.Checked = (bType);
        }

        /// <summary>
        /// Form Shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LatchSettingDialog_Shown(object sender, EventArgs e)
        {
            // Preselects the first data row's device-name cell in both grids and focuses Latch 1.
            // This needs row 1 to exist, which SetData's padding gives when the maximum count is
            // at least 1.
            this.FlexGrid1.Select(LatchRow.Data , LatchDevColType.DevName);
            this.FlexGrid2.Select(LatchRow.Data , LatchDevColType.DevName);
            this.FlexGrid1.Focus();
        }
        #endregion
        #region [deviceset]
        private void UpdateFormEditing()
        {
            // Locks all four data columns of both grids. It is used when
            // PatternType.iPatternDeviceSet is 1, where CanInputCell also refuses every column.
            foreach (C1.Win.C1FlexGrid.C1FlexGrid flexGrid in new C1.Win.C1FlexGrid.C1FlexGrid[] { this.FlexGrid1, this.FlexGrid2 }) 
            {
                flexGrid.Redraw = false;

                // 編集可能フラグ
                flexGrid.Cols[LatchDevColType.DevName].AllowEditing = false;
                flexGrid.Cols[LatchDevColType.DevBegin].AllowEditing = false;
                flexGrid.Cols[LatchDevColType.DevLast].AllowEditing = false;
                flexGrid.Cols[LatchDevColType.DevPoint].AllowEditing = false;

                flexGrid.Redraw = true;
            }
        }
        #endregion
        
        #region [Button]
        /// <summary>
        /// Checks both latches and closes with DialogResult.OK only when every check passes.
        /// Otherwise it shows one message, recolours, selects the failing row's device-name cell
        /// and switches to that row's tab. idx1List and idx2List map positions in the filtered row
        /// lists back to grid rows: filled rows 1 and 3 give [1, 3].
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            int iTotalError1 = 0;
            int iTotalError2 = 0;
            List<int> idx1List;
            List<int> idx2List;
            List<LatchRangeDataEx> latch1Data = ReadGridData(this.FlexGrid1,out idx1List);
            List<LatchRangeDataEx> latch2Data = ReadGridData(this.FlexGrid2,out idx2List);
            // Two passes with the lists swapped. Each latch reports its own first bad row and is
            // also checked for range overlaps against the other latch.
            bool isData1 = CheckData(latch1Data, latch2Data, out iTotalError1);
            bool isData2 = CheckData(latch2Data, latch1Data, out iTotalError2);

            // Under PatternType.Pattern 1 the checks are reported in a fixed priority: per-latch
            // data, battery-dependent devices, the size total with limit, and finally a name used
            // more than twice.
            if ( 1 == PatternType.Pattern )
            {
                int iExitError1 = 0;
                int iExitError2 = 0;
                int iTotalError3 = 0;
                int iTotalError4 = 0;
                int iExceededError1 = 0;
                int iExceededError2 = 0;
                // These four lists hold the same row objects as latch1Data and latch2Data. The
                // separate names only keep each check's indexes apart.
                List<LatchRangeDataEx> tActualLatch1  = this.ReadGridData(this.FlexGrid1);
                List<LatchRangeDataEx> tActualLatch2  = this.ReadGridData(this.FlexGrid2);
                List<LatchRangeDataEx> tHistoryLatch1 = this.ReadGridData(this.FlexGrid1);
                List<LatchRangeDataEx> tHistoryLatch2 = this.ReadGridData(this.FlexGrid2);
                bool isExit                                                    = this.CheckNotExitDevice(
                      m_dwOptionBattery, tActualLatch1, tActualLatch2,
                      out iExitError1, out iExitError2);
                bool isTotal                                                   = this.CheckDeviceTotal(
                      m_dwOptionBattery, tHistoryLatch1, tHistoryLatch2,
                      out iTotalError3, out iTotalError4, true);
                bool isExceeded                                                = this.CheckOneDeviceTwoExceeded(
                      latch1Data, latch2Data, out iExceededError1, out iExceededError2);

                if (false == isData1)
                {
                    DispError(latch1Data[iTotalError1]);
                    UpdateForm();
                    this.FlexGrid1.Select(idx1List[iTotalError1], LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 0;
                }
                else if (false == isData2)
                {
                    DispError(latch2Data[iTotalError2]);
                    UpdateForm();
                    this.FlexGrid2.Select(idx2List[iTotalError2], LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 1;
                }
                else if (false == isExit)
                {
                    // CheckNotExitDevice scans Latch2 only when all of Latch1 passes. A negative
                    // Latch1 index therefore means the failing row is in Latch2.
                    if (iExitError1 < 0)
                    {
                        DispError(tActualLatch2[iExitError2]);
                        UpdateForm();
                        this.FlexGrid2.Select(idx2List[iExitError2], LatchDevColType.DevName);
                    }
                    else
                    {
                        DispError(tActualLatch1[iExitError1]);
                        UpdateForm();
                        this.FlexGrid1.Select(idx1List[iExitError1], LatchDevColType.DevName);
                    }
                }
                else if (false == isTotal)
                {
                    // When the limit is exceeded, CheckDeviceTotal sets each index to 0 if its
                    // list is non-empty, so 0 here refers to the first row of that latch.
                    if (0 == iTotalError3)
                    {
                        this.DispError(tHistoryLatch1[iTotalError3]);
                        UpdateForm();
                        this.FlexGrid1.Select(idx1List[iTotalError3], LatchDevColType.DevName);
                        this.TabControlFlexGridErea.SelectedIndex = 0;
                    }
                    else if (0 == iTotalError4)
                    {
                        this.DispError(tHistoryLatch2[iTotalError4]);
                        UpdateForm();
                        this.FlexGrid2.Select(idx2List[iTotalError4], LatchDevColType.DevName);
                        this.TabControlFlexGridErea.SelectedIndex = 1;
                    }
                    else
                    {
                        // Total 超えてます
                        LatchRangeDataEx DispErrorData = new LatchRangeDataEx();
                        DispErrorData.TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchRange;
                        this.DispError(DispErrorData);
                        UpdateForm();
                    }
                }
                else if (false == isExceeded)
                {   // 更新
                    // When both latches have a failing row, CheckOneDeviceTwoExceeded's Latch1
                    // index is reported first.
                    if (iExceededError1 >= 0)
                    {
                        DispError(latch1Data[iExceededError1]);
                        UpdateForm();
                        this.FlexGrid1.Select(idx1List[iExceededError1], LatchDevColType.DevName);
                        this.TabControlFlexGridErea.SelectedIndex = 0;
                    }
                    else
                    {
                        DispError(latch2Data[iExceededError2]);
                        UpdateForm();
                        this.FlexGrid2.Select(idx2List[iExceededError2], LatchDevColType.DevName);
                        this.TabControlFlexGridErea.SelectedIndex = 1;
                    }
                }
                else
                {   // 更新処理へ
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                // Without PatternType.Pattern 1, only the per-latch data checks apply.
                if (isData1 && isData2)
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }
                else if (false == isData1)
                {
                    DispError(latch1Data[iTotalError1]);
                    UpdateForm();
                    this.FlexGrid1.Select(idx1List[iTotalError1], LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 0;
                }
                else
                {
                    DispError(latch2Data[iTotalError2]);
                    UpdateForm();
                    this.FlexGrid2.Select(idx2List[iTotalError2], LatchDevColType.DevName);
                    this.TabControlFlexGridErea.SelectedIndex = 1;
                }
            }
        }
        /// <summary>
        /// Checks each row in order. It must have a begin number and a non-zero point count
        /// (CheckEmpty), a range inside the device (CheckRange), and no overlap with another row of
        /// the same device in this list or in the other list. idx keeps the first failing row, or
        /// −1. Later rows are still checked, so their error codes are set for colouring. A row
        /// failing CheckEmpty skips the range and overlap tests.
        /// </summary>
        private bool CheckData(List<LatchRangeDataEx> dataList, List<LatchRangeDataEx> dataCheckOverlapList, out int idx)
        {
            bool bRet = true;
            idx = -1;
            for (int i = 0; i < dataList.Count; ++i)
            {
                if (false == dataList[i].CheckEmpty())
                {
                    bRet = false;
                    if (0 > idx) { idx = i; }
                }
                else if (false == dataList[i].CheckRange())
                {
                    bRet = false;
                    if (0 > idx) { idx = i; }
                }
                else
                {
                    // j == i is skipped so a row is not compared with itself. The other list needs
                    // no such skip, as it holds different rows.
                    for (int j = 0; j < dataList.Count; ++j)
                    {
                        if (i != j)
                        {
                            if (false == dataList[i].CheckOverlap(dataList[j]))
                            {
                                bRet = false;
                                // Once idx is set, later failing rows still get their error code,
                                // but the index stays at the first failure.
                                if (0 <= idx) { break; }
                                idx = i;
                                break;
                            }
                        }
                    }
                    for (int k = 0; k < dataCheckOverlapList.Count; ++k)
                    {
                        if (false == dataList[i].CheckOverlap(dataCheckOverlapList[k]))
                        {
                            bRet = false;
                            if (0 <= idx) { break; }
                            idx = i;
                            break;
                        }
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// One counter is shared across both lists, so it counts every row named szDeviceCheck in
        /// either latch. For example, a name twice in Latch1 and once in Latch2 fails on the Latch2
        /// row. Only the row that takes the count past two is marked, and the search stops there.
        /// </summary>
        private bool CheckDevice(List<LatchRangeDataEx> dataList1, List<LatchRangeDataEx> dataList2, string szDeviceCheck)
        {
            int count = 0;

            bool bRet = true;
            for (int i = 0; i < dataList1.Count; ++i)
            {
                if (false == dataList1[i].CheckDeviceOverlap(szDeviceCheck, ref count))
                {
                    bRet = false;
                    break;
                }
            }
            if (bRet)
            {
                for (int i = 0; i < dataList2.Count; ++i)
                {
                    if (false == dataList2[i].CheckDeviceOverlap(szDeviceCheck, ref count))
                    {
                        bRet = false;
                        break;
                    }
                }
            }
            return bRet;
        }
        /// <summary>
        /// Stops at the first failing row. Latch2 is scanned only if every Latch1 row passes, so at
        /// most one index is set and the other stays −1.
        /// </summary>
        private bool CheckNotExitDevice(uint dwOptionBattery, List<LatchRangeDataEx> dataList1, List<LatchRangeDataEx> dataList2, out int idx1, out int idx2)
        {
            bool isRet = true;
            idx1 = -1;
            idx2 = -1;

            for (int i = 0 ; i < dataList1.Count; ++i )
            {
                if (false == dataList1[i].CheckNotExitDevice(dwOptionBattery))
                {
                    isRet = false;
                    idx1 = i;
                    break;
                }
            }

            if (isRet)
            {
                for (int i = 0; i < dataList2.Count; ++i)
                {
                    if (false == dataList2[i].CheckNotExitDevice(dwOptionBattery))
                    {
                        isRet = false;
                        idx2 = i;
                        break;
                    }
                }
            }
            return isRet;
        }

        /// <summary>
        /// For each row, the counter restarts and counts matching names in both latches, the row
        /// itself included. A name used three times in total therefore fails on each of those rows.
        /// With A in Latch1 rows 0 and 2 and Latch2 row 1, all three are marked OverSecond, idx1 is
        /// 0 and idx2 is 1. Each index keeps its latch's first failing row, or −1.
        /// </summary>
        private bool CheckOneDeviceTwoExceeded(List<LatchRangeDataEx> dataList1, List<LatchRangeDataEx> dataList2, out int idx1, out int idx2)
        {
            bool isRet = true;
            idx1 = -1;
            idx2 = -1;
            int count = 0;            

            for (int i = 0; i < dataList1.Count; ++i)
            {
                count = 0;
                for (int j = 0; j < dataList1.Count; ++j)
                {
                    if (false == dataList1[i].CheckDeviceOverlap(dataList1[j].DeviceName, ref count))
                    {
                        isRet = false;
                        if (idx1 >= 0) { break; }
                        idx1 = i;
                        break;
                    }               
                }
                for (int j = 0; j < dataList2.Count; ++j)
                {
                    if (false == dataList1[i].CheckDeviceOverlap(dataList2[j].DeviceName, ref count))
                    {
                        isRet = false;
                        if (idx1 >= 0) { break; }
                        idx1 = i;
                        break;
                    }
                }
            }
            for (int i = 0; i < dataList2.Count; ++i)
            {
                count = 0;
                for (int j = 0; j < dataList1.Count; ++j)
                {
                    if (false == dataList2[i].CheckDeviceOverlap(dataList1[j].DeviceName, ref count))
                    {
                        isRet = false;
                        if (idx2 >= 0) { break; }
                        idx2 = i;
                        break;
                    }
                }
                for (int j = 0; j < dataList2.Count; ++j)
                {
                    if (false == dataList2[i].CheckDeviceOverlap(dataList2[j].DeviceName, ref count))
                    {
                        isRet = false;
                        if (idx2 >= 0) { break; }
                        idx2 = i;
                        break;
                    }
                }
            }
            return isRet;
        }

        private bool CheckDeviceTotal(uint dwOptionBattery,
                          List<LatchRangeDataEx> dataList1,
                          List<LatchRangeDataEx> dataList2,
                          out int idx1,
                          out int idx2,
                          Boolean bCheckFlg = false)
        {
            // Recomputes the total from the DeviceCode 3 entry and every listed row, stores it in
            // m_dwLatchTotalValue and rewrites the total text box. With bCheckFlg it may add the
            // label value, and if the sum exceeds m_dwLatchDevHITotal it marks every listed row
            // with a total error and returns false. In that case idx1 and idx2 point at row 0 of
            // each non-empty list; otherwise they come from CheckDeviceValue failures or stay −1.
            idx1 = -1;
            idx2 = -1;
            
            UInt32 iUseBitPos      = 0; 
            UInt32 iUseWordPos     = 0; 
            Boolean bFlg           = true;
            // The label value is added to the displayed total (the one already divided by 1024),
            // not to m_dwLatchTotalValue.
            UInt32 dwLatchHILabel  = Convert.ToUInt32(m_dwLatchLabelValue);

            if (m_LatchRangeDeviceL != null)
            {
                // Same rule as in SetDataFXV: LotPoint 1 counts DevicePoint/8 bits; otherwise it
                // counts LotPoint/16 words per point plus remainder bits.
                if (1 == m_LatchRangeDeviceL.LotPoint)
                {
                    iUseBitPos += (UInt32)(Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(((double)m_LatchRangeDeviceL.DevicePoint / 8), 0));
                }
                else
                {   // 16ピッチ
                    uint step = (uint)(m_LatchRangeDeviceL.LotPoint / 16);
                    iUseWordPos += (uint)(m_LatchRangeDeviceL.DevicePoint * step);
                    if (m_LatchRangeDeviceL.LotPoint % 16 != 0) // 余り
                    {
                        iUseBitPos += (uint)(m_LatchRangeDeviceL.DevicePoint * (m_LatchRangeDeviceL.LotPoint % 16));
                    }
                }
            }
            
            for (int i = 0; i < dataList1.Count; ++i)
            {
                // CheckDeviceValue adds each row's share to the two running totals through the ref
                // arguments.
                if (false == dataList1[i].CheckDeviceValue(dwOptionBattery, dwLatchHILabel, ref iUseBitPos, ref iUseWordPos))
                {
                    bFlg = false;
                    idx1 = i;
                }
            }
            for (int i = 0 ; i < dataList2.Count ; ++i )
            {
                if (false == dataList2[i].CheckDeviceValue(dwOptionBattery, dwLatchHILabel, ref iUseBitPos, ref iUseWordPos))
                {
                    bFlg = false;
                    idx2 = i;
                }
            }

            // 合計値を更新
            m_dwLatchTotalValue = (UInt32)(iUseWordPos + Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(((double)iUseBitPos / 2), 0));
    
            // KByte
            double dTmpTotalValue = 0 ;
            dTmpTotalValue = (double)(m_dwLatchTotalValue / 1024d);
            dTmpTotalValue = Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(dTmpTotalValue, 1);

            // Display
            this.LatchDevHiSpeedTotalValue.Text = dTmpTotalValue.ToString("F1", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);

            if(bCheckFlg)
            {
                // For example, a shown total of 3.2 with label value 9 gives 12.2. That is above a
                // limit of 12, so every row is marked.
                if((dwOptionBattery == 0) || (m_dwLatchLabelSetType == 0))
                {
                    dTmpTotalValue  += dwLatchHILabel;
                }

                // The comparison is strict, so a sum equal to the limit passes.
                if(m_dwLatchDevHITotal < dTmpTotalValue)
                {                
                    if(0 < dataList1.Count)
                    {
                        idx1 = 0;
                    }
                    if(0 < dataList2.Count)
                    {
                        idx2 = 0;
                    }

                    for (int i = 0; i < dataList1.Count; ++i )
                    {
                        // ラベルとして使用しますので・・・
                        if (( dwOptionBattery == 1u) && (m_dwLatchLabelSetType == 1u))
                        {
                            dataList1[i].TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchHIDeviceRange;
                        }
                        else
                        {
                            dataList1[i].TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchRange;
                        }
                    }
                    for (int i = 0 ; i < dataList2.Count ; ++i )
                    {
                        // ラベルとして使用しますので・・・
                        if ((dwOptionBattery == 1u) && (m_dwLatchLabelSetType == 1u))
                        {
                            dataList2[i].TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchHIDeviceRange;
                        }
                        else
                        {
                            dataList2[i].TotalErrorCode = LatchRangeDataEx.ErrorCode.OverLatchRange;
                        }
                    }
                    bFlg = false;
                }
            }

            return bFlg;
        }

        /// <summary>
        /// Read Grid Data
        /// </summary>
        /// <param name="flexGrid"></param>
        private List<LatchRangeDataEx> ReadGridData(C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // Returns the row objects themselves, not copies, in grid order. It skips the title
            // row, which has no UserData, and blank rows whose DeviceCode is 0, so changes the
            // checks make to these objects show up in the grid.
            List<LatchRangeDataEx> list = new List<LatchRangeDataEx>();
            foreach (Row row in flexGrid.Rows)
            {
                LatchRangeDataEx data = (LatchRangeDataEx)row.UserData;
                if ((null != data) && (0 != data.DeviceCode))
                {
                    list.Add(data);
                }
            }
            return list;
        }
        /// <summary>
        /// Read Grid Data
        /// </summary>
        /// <param name="flexGrid"></param>
        /// <param name="dataIndexList"></param>
        /// <returns></returns>
        private List<LatchRangeDataEx> ReadGridData(C1.Win.C1FlexGrid.C1FlexGrid flexGrid,out List<int> dataIndexList)
        {
            // Same filter. dataIndexList[k] is the grid row of the k-th returned item, which lets
            // OK_Click select the right cell.
            List<LatchRangeDataEx> list = new List<LatchRangeDataEx>();
            dataIndexList = new List<int>();
            int iRow = 0;
            foreach (Row row in flexGrid.Rows)
            {
                LatchRangeDataEx data = (LatchRangeDataEx)row.UserData;
                if ((null != data) && (0 != data.DeviceCode))
                {
                    list.Add(data);
                    dataIndexList.Add(iRow);
                }
                ++iRow;
            }
            return list;
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
        }
        private void Cut_Click(object sender, EventArgs e)
        {
            // The grid is picked by the selected tab, index 0 being Latch 1. Copy puts the
            // selection on the clipboard, then ExecuteClear empties the editable cells of the same
            // selection. Unlike Copy and Paste, this runs even when the grid lacks focus.
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
            if (TabControlFlexGridErea.SelectedIndex == LatchNoIndex.Latch1)
            {
                flexGrid = this.FlexGrid1;
            }
            else
            {
                flexGrid = this.FlexGrid2;
            }
            flexGrid.Copy();
            this.ExecuteClear(flexGrid);
        }
        private void Copy_Click(object sender, EventArgs e)
        {
            // Does nothing unless the selected tab's grid has focus.
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
            if (TabControlFlexGridErea.SelectedIndex == LatchNoIndex.Latch1)
            {
                flexGrid = this.FlexGrid1;
            }
            else
            {
                flexGrid = this.FlexGrid2;
            }
            if (flexGrid.Focused)
            {
                flexGrid.Copy();
            }
        }

        /// <summary>
        /// Clears each editable cell in the selection by passing an empty string through
        /// EditDataUpdate; rows without UserData are skipped. Columns run left to right, so in
        /// begin/last mode clearing the begin first puts the last number into DevPoint, and
        /// clearing the last then sets it to 0. Results are not reported, and one UpdateForm
        /// recolours afterwards.
        /// </summary>
        private void ExecuteClear(C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            // 複数選択対応
            CellRange range = flexGrid.Selection;
            for (int r = range.r1; r <= range.r2; ++r)
            {
                LatchRangeDataEx data = (LatchRangeDataEx)flexGrid.Rows[r].UserData;
                if (null != data)
                {
                    for (int c = range.c1; c <= range.c2; ++c)
                    {
                        if (true == this.CanInputCell(c))
                        {
                            EditDataUpdate(data, r, c, string.Empty);
                        }
                    }
                }
            }
            UpdateForm();
        }
        
        private void Paste_Click(object sender, EventArgs e)
        {
            // Works only when the selected tab's grid has focus. The clipboard text is split into
            // cells starting at the selection, pasted row by row, and then everything is
            // recoloured.
            C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
            if (TabControlFlexGridErea.SelectedIndex == LatchNoIndex.Latch1)
            {
                flexGrid = this.FlexGrid1;
            }
            else
            {
                flexGrid = this.FlexGrid2;
            }
            if (flexGrid.Focused)
            {
                List<PasteRowData> pasteData = GetPasteData();
                ExecutPaste(flexGrid, pasteData);
                UpdateForm();
            }
        }

        private void ExecutPaste(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, List<PasteRowData> pasteDataList)
        {
            // A paste row beyond the grid's last row ends the whole paste. Columns beyond the
            // grid, or fixed ones, are skipped. A row is written only when rowData.IsAllowPaste
            // holds both before and after CheckPasteString.
            foreach (PasteRowData rowData in pasteDataList)
            {
                // 行数OverならExit
                if (flexGrid.Rows.Count <= rowData.Row)
                {
                    return;
                }
                
                foreach (PasteColData colData in rowData.ColDataList)
                {
                    // 列数OverまたはFixedならExit
                    if ((flexGrid.Cols.Count <= colData.Col) || (IsFixedCell(flexGrid, rowData.Row, colData.Col)))
                    {
                        continue;
                    }

                    // Paste可能かチェック
                    if (CanPasteData(rowData.Row, colData, flexGrid))
                    {
                        colData.AllowPaste = true;
                    }
                }

                // Check
                if (true == rowData.IsAllowPaste)
                {
                    PasteRowData checkData = rowData;
                    LatchRangeDataEx resultData;
                    // The checked copy replaces the row's object rather than editing it, so a row
                    // that fails keeps its previous values. Only the accepted cells are then
                    // redrawn.
                    if (CheckPasteString(rowData.Row, ref checkData, out resultData))
                    {
                        // DeviceName Editを考慮して・・・・
                        flexGrid.Rows[rowData.Row].UserData = null;
                        flexGrid.Rows[rowData.Row].UserData = resultData;
                        foreach (PasteColData colData in rowData.ColDataList)
                        {
                            if (colData.AllowPaste)
                            {
                                resultData.DispGridData(flexGrid, rowData.Row, colData.Col, m_DevInputType);
                            }
                        }
                    }
                }
            }
        }

        private bool CheckPasteString(int row, ref PasteRowData pasteRowData, out LatchRangeDataEx data)
        {
            // Works on a copy of the selected tab's row object, so nothing changes unless the
            // caller stores that copy; the copy starts without a TotalErrorCode. Cells are applied
            // in ColDataList order, and a failing cell is marked as not allowed. The first failing
            // cell other than the name is retried whenever a later cell succeeds. For example, in
            // begin/last mode on a 10–20 row, pasting begin 30 and last 40 fails on 30 > 20, then
            // succeeds on the retry once the last is 40.
            data = null;
            LatchRangeDataEx dataEx;
            if (TabControlFlexGridErea.SelectedIndex == 0)
            {
                dataEx = this.FlexGrid1.Rows[row].UserData as LatchRangeDataEx;
            }
            else
            {
                dataEx = this.FlexGrid2.Rows[row].UserData as LatchRangeDataEx;
            }

            if (null == dataEx)
            {
                return false;
            }

            data = new LatchRangeDataEx(dataEx);
            PasteColData device1NgData = null;
            foreach (PasteColData colData in pasteRowData.ColDataList)
            {
                if( colData.AllowPaste )
                {
                    // Set
                    if (false == SetValueString(ref data, colData.Col, colData.PasteString))
                    {
                        colData.AllowPaste = false;
                        if ((LatchDevColType.DevName != colData.Col) && (null == device1NgData))
                        {
                            device1NgData = colData;
                        }
                    }
                    else
                    {
                        // Device以外で充填エラーし、かつ、Deviceで成功した場合。
                        if ((null != device1NgData) &&
                            (true == this.SetValueString(ref data, device1NgData.Col, device1NgData.PasteString)))
                        {
                            device1NgData.AllowPaste = true;
                            device1NgData = null;
                        }
                    }
                }
            }
            // Check Result
            return pasteRowData.IsAllowPaste;
        }

        private bool SetValueString(ref LatchRangeDataEx data, Int32 iCol, string szInputString)
        {
            // Sends one column's text to the matching setter. SetBeginNo gets m_DevInputType as
            // canEditPoint: in points mode a new begin keeps the point count and moves the last
            // number, and in begin/last mode it keeps the last number and changes the point count.
            // Column No and unknown columns return false.
            bool isRes = false;
            switch (iCol)
            {
                case LatchDevColType.DevName:
                    isRes = data.SetDeviceName( szInputString );
                    break;
                case LatchDevColType.DevBegin:
                    isRes = data.SetBeginNo( szInputString, m_DevInputType);
                    break;
                case LatchDevColType.DevLast:
                    isRes = data.SetLastNo( szInputString );
                    break;
                case LatchDevColType.DevPoint:
                    isRes = data.SetPoint( szInputString );
                    break;
                default:
                    break;
            }
            return isRes;
        }
        
        private bool EditDataUpdate(LatchRangeDataEx data, int row, int col, string str)
        {
            // On success, the row is redrawn in the grid its LatchAttr names, which also refreshes
            // dependent columns such as LastNo after a points change. On failure the grid is left
            // as it is, and the caller reports the code stored on the row.
            bool isRes = SetValueString(ref data, col, str);

            if (true == isRes) // 編集成功
            {
                C1.Win.C1FlexGrid.C1FlexGrid flexGrid;

                if (false == data.LatchAttr)
                {
                    flexGrid = this.FlexGrid1;
                }
                else
                {
                    flexGrid = this.FlexGrid2;
                }
                data.DispGridData(flexGrid, row, col, m_DevInputType);

            }

            return isRes;
        }

        private List<PasteRowData> GetPasteData()
        {
            // Returns an empty list when the clipboard holds no text or reading it raises
            // ExternalException.
            List<PasteRowData> pasteDataList = new List<PasteRowData>();
            string strClipboard = string.Empty;
            try
            {
                if (false == Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText())
                {
                    return pasteDataList;
                }
                strClipboard = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();

            }
            catch (ExternalException)
            {
                return pasteDataList;
            }

            C1.Win.C1FlexGrid.C1FlexGrid flexGrid;
            if (TabControlFlexGridErea.SelectedIndex == LatchNoIndex.Latch1)
            {
                flexGrid = this.FlexGrid1;
            }
            else
            {
                flexGrid = this.FlexGrid2;
            }
            // The selection's top-left and bottom-right, as (column, row) points, bound the area
            // given to CommonFunction.CalcPasteRange.
            Point ptPasteStart = new Point(flexGrid.Selection.c1, flexGrid.Selection.r1);
            Point ptPasteEnd   = new Point(flexGrid.Selection.c2, flexGrid.Selection.r2);
            
            CommonFunction.CalcPasteRange(strClipboard, ptPasteStart, ptPasteEnd, ref pasteDataList);
            return pasteDataList;
        }

        /// <summary>
        /// The result follows CanInputCell for the pasted column.
        /// </summary>
        private bool CanPasteData(int row, PasteColData pasteData, C1.Win.C1FlexGrid.C1FlexGrid flexGrid)
        {
            bool isAllow = true;
            List<string> deviceList = new List<string>(flexGrid.GetCellStyle(row, pasteData.Col).ComboList.Split(
                  new char[] { '|' }));

            // 変更不可の場合
            if (false == CanInputCell(pasteData.Col))
            {
                isAllow = false;
            }
            return isAllow;
        }
        private bool IsFixedCell(C1.Win.C1FlexGrid.C1FlexGrid flexGrid, int row, int col)
        {
            // True for a fixed column or row. After BuildForm those are column 0 and row 0.
            bool isRes = false;
            if ((col < flexGrid.Cols.Fixed)
               || (row < flexGrid.Rows.Fixed))
            {
                isRes = true;
            }
            return isRes;
        }
        private bool CanInputCell(int col)
        {
            // Refuses every column when PatternType.iPatternDeviceSet is 1. Otherwise only the
            // derived column is refused: Points in begin/last mode, LastNo in points mode. Column
            // No and DevName pass here, and fixed cells are left to IsFixedCell.
            if (1 == PatternType.iPatternDeviceSet)
            {
                return false;
            }
            else
            {
                
                Dictionary<bool, int> TypeToIndex = new Dictionary<bool, int>()
                                                        {   {false, LatchDevColType.DevPoint},
                                                            {true,  LatchDevColType.DevLast},
                                                        };
                bool bRet = true;
                if (TypeToIndex[m_DevInputType] == col) { bRet = false; }
                return bRet;
            }
        }
        #endregion
        #region [Context Menu]
        /// <summary>
        /// Switches to begin/last entry. UpdateForm recolours and resets column permissions, but
        /// cell texts are not redrawn until a row is next written.
        /// </summary>
        private void Start_End_Click(object sender, EventArgs e)
        {
            ChangeDevInputType(false);// start-end
            UpdateForm();
            
        }

        /// <summary>
        /// Switches to begin/points entry, with the same refresh as Start_End_Click.
        /// </summary>
        private void Points_Start_Click(object sender, EventArgs e)
        {
            ChangeDevInputType(true);// points-start
            UpdateForm();
        }
        #endregion

        #region [TabPage Control]
        private void TabControlFlexGridErea_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws each tab header, which the designer's OwnerDrawFixed mode requires. The
            // selected tab gets an orange background and the others the control colour. The text
            // rectangle is shifted 3 px down and 2 px left and widened by 4 px, while the
            // background fills the unshifted bounds.
            string szText = ((TabControl)sender).TabPages[e.Index].Text;
            System.Drawing.Brush foreBrush;
            System.Drawing.Brush backBrush;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                foreBrush = System.Drawing.SystemBrushes.ControlText;
                backBrush = System.Drawing.Brushes.Orange;
            }
            else
            {
                foreBrush = System.Drawing.SystemBrushes.ControlText;
                backBrush = System.Drawing.SystemBrushes.Control;
            }
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            System.Drawing.Rectangle r = e.Bounds;
            r.Y += 3;
            r.X -= 2;
            r.Width += 4;
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            e.Graphics.DrawString(szText, e.Font, foreBrush, r, sf);
        }
        #endregion
        #endregion [Method define]

        #region [LatchRangeDataEx]
        /// <summary>
        /// Latch range data with edit and check support
        /// </summary>
        public class LatchRangeDataEx : LatchRangeData
        {
            /// <summary>
            /// Codes are kept in three separate slots: ErrorStatus for a single setter's result,
            /// CombinationErrorStatus for CheckRange and the cross-row checks, and TotalErrorCode
            /// for the size limit. DispError reads all three.
            /// </summary>
            public enum ErrorCode : int
            {
                Nothing                = 0,
                OutofRange             = 1,
                GratorThan             = 2,
                OverlapInTheRange      = 3,
                ZeroRange              = 4,
                OverLatchHIDeviceRange = 5,
                OverLatchRange         = 6,
                NoExit                 = 7,
                OverSecond             = 8,
            }

            /// <summary>
            /// Lookup tables shared by every row of the same latch, set by Initial or copied by the
            /// copy constructor. Device and DeviceName read through them, so Initial must run
            /// before either is used.
            /// </summary>
            private Dictionary<string, Device> m_DeviceNameList;
            private Dictionary<uint, Device> m_DeviceCodeList;
            /// <summary>
            /// Set once a begin number exists. While it is false, LastNo returns DevPoint, which in
            /// begin/last mode holds the typed last number rather than a count.
            /// </summary>
            private bool isInputBeginNo;
            private ErrorCode errorCode;
            private ErrorCode combinationErrorCode;
            private ErrorCode m_TotalErrorCode;
            /// <summary>
            /// A device name may be used by at most two rows across both latches.
            /// </summary>
            private const uint sameDeviceMax = 2u;
            /// <summary>
            /// Device codes refused by CheckNotExitDevice when the battery option is 0, and left
            /// out of CheckDeviceValue's size count.
            /// </summary>
            public const uint DeviceR = 39u;
            public const uint DeviceW = 48u;

            public LatchRangeDataEx()
            {
                if ((0 < DeviceCode) && (0 < DevPoint))
                {
                    isInputBeginNo = true;
                }
            }
            /// <summary>
            /// An incoming row that already has a device and points counts as having its begin
            /// entered, so its LastNo is derived from begin and points.
            /// </summary>
            public LatchRangeDataEx(LatchRangeData src)
                : base(src)
            {
                if ((0 < DeviceCode) && (0 < DevPoint))
                {
                    isInputBeginNo = true;
                }
            }
            /// <summary>
            /// Copies the lookups, the begin flag and the ErrorStatus and CombinationErrorStatus
            /// codes. TotalErrorCode starts at Nothing on the copy.
            /// </summary>
            public LatchRangeDataEx(LatchRangeDataEx src)
                : base(src)
            {
                m_DeviceNameList     = src.m_DeviceNameList;
                m_DeviceCodeList     = src.m_DeviceCodeList;
                isInputBeginNo       = src.isInputBeginNo;
                errorCode            = src.errorCode;
                combinationErrorCode = src.combinationErrorCode;
            }

            public void Initial(Dictionary<string, Device> devNameList, Dictionary<uint, Device> devCodeList)
            {
                m_DeviceNameList = devNameList;
                m_DeviceCodeList = devCodeList;
            }

            /// <summary>
            /// Looks the device up by the current code in this latch's code table. Dictionary's
            /// indexer throws KeyNotFoundException for a code that is not present.
            /// </summary>
            public Device Device
            {
                get { return m_DeviceCodeList[DeviceCode]; }
            }
            /// <summary>
            /// Setting a name stores that device's code; the name itself is not kept. A name
            /// missing from the table throws.
            /// </summary>
            public string DeviceName
            {
                get { return m_DeviceCodeList[DeviceCode].Name; }
                set { DeviceCode = m_DeviceNameList[value].Code; }
            }
            /// <summary>
            /// Derived as Device.CalcLastNo(begin, points) when a begin exists and points are above
            /// 0. A result above uint.MaxValue falls back to DevPoint.
            /// </summary>
            public uint LastNo
            {
                get
                {
                    if (isInputBeginNo && (0 < DevPoint))
                    {
                        ulong lastNo = this.Device.CalcLastNo(DevBeginNo, DevPoint);
                        if (uint.MaxValue < lastNo)
                        {
                            return DevPoint;
                        }
                        return (uint)lastNo;
                    }
                    return DevPoint;
                }
            }
            public ErrorCode ErrorStatus
            {
                get { return errorCode; }
            }
            public ErrorCode CombinationErrorStatus
            {
                get { return combinationErrorCode; }
            }
            public ErrorCode TotalErrorCode
            {
                get { return m_TotalErrorCode; }
                set { m_TotalErrorCode = value; }
            }

            public bool SetDeviceName(string str)
            {
                // Trims the text and looks it up; an unknown name returns false. A different name
                // first clears the points and begin and resets the error codes (TotalErrorCode too
                // under PatternType.Pattern 1), so the checks below see an empty row and a device
                // with points is accepted. Choosing the current name again re-checks the existing
                // values. The code changes only when every check passes.
                bool isRes = true;
                errorCode = ErrorCode.Nothing;
                str = str.Trim();
                if (false == m_DeviceNameList.ContainsKey(str))
                {
                    return false;
                }
                Device device = m_DeviceNameList[str];
                if (1 == PatternType.Pattern)
                {
                    if (str != DeviceName)
                    {
                        SetPoint(string.Empty);
                        SetBeginNo(string.Empty, true);
                        errorCode            = ErrorCode.Nothing;
                        combinationErrorCode = ErrorCode.Nothing;
                        TotalErrorCode       = ErrorCode.Nothing;
                    }
                }
                else if (str != DeviceName)
                {
                    SetPoint(string.Empty);
                    SetBeginNo(string.Empty, true);
                    errorCode            = ErrorCode.Nothing;
                    combinationErrorCode = ErrorCode.Nothing;
                }

                if (isInputBeginNo && (DevBeginNo < device.StartNo))
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                else if (0 == device.Point)
                {
                    errorCode = ErrorCode.ZeroRange;
                    isRes = false;
                }
                else if (DevPoint > device.Point)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                else if (DevBeginNo > device.Point - 1)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                else if (LastNo > device.Point - 1)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                else
                {
                    DeviceName = str;
                    errorCode = ErrorCode.Nothing;
                    isRes = true;
                }
                return isRes;
            }

            public bool SetPoint(string str)
            {
                // Parses a decimal count. Empty text clears DevPoint and succeeds, and other
                // unparsable text clears it and fails. A parsed value must be at least 1 and at
                // most the device's point count; with a begin number, the resulting last number
                // must also be below that count. Only then is DevPoint stored, so for a 100-point
                // device both 0 and 101 fail.
                bool isRes = true;
                errorCode = ErrorCode.Nothing;
                uint point;
                if (uint.TryParse(str, out point))
                {
                    if (1 > point)
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                    // Without a begin number, lastNo stays 0 and only the point-count limit
                    // applies.
                    ulong lastNo = 0;
                    if (isRes && isInputBeginNo)
                    {
                        lastNo = this.Device.CalcLastNo(DevBeginNo, point);
                    }
                    if (uint.MaxValue < lastNo)
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                    if (isRes && ((point > this.Device.Point) || ((uint)lastNo >= this.Device.Point)))
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                    if (isRes)
                    {
                        DevPoint = point;
                        errorCode = ErrorCode.Nothing;
                    }
                }
                else
                {
                    DevPoint = 0;
                    if (false == string.IsNullOrEmpty(str))
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                }
                return isRes;
            }

            public bool SetBeginNo(string str, bool canEditPoint)
            {
                // Text containing a control character fails at once. Parsing uses the device's
                // NumberStyle, so a hex device takes hex text. A parsed begin must not exceed the
                // last number in begin/last mode and must pass CheckBeginNoRange. Then it is
                // stored, and in begin/last mode with points set DevPoint is shifted so the last
                // number stays fixed.
                bool isRes = true;
                errorCode = ErrorCode.Nothing;
                if (Array.Exists(str.ToCharArray(), ch => char.IsControl(ch)))
                {
                    errorCode = ErrorCode.OutofRange;
                    return false;
                }
                uint beginNo;
                if (uint.TryParse(str, this.Device.NumberStyle, null, out beginNo))
                {
                    isRes = CheckBeginNoCompare(beginNo, canEditPoint);
                    if (isRes)
                    {
                        isRes = CheckBeginNoRange(beginNo, canEditPoint);
                    }
                    if (isRes)
                    {
                        uint oldBeginNo = DevBeginNo;
                        bool wasInputBeginNo = isInputBeginNo;
                        DevBeginNo = beginNo;
                        isInputBeginNo = true;
                        if (!canEditPoint && (0 < DevPoint))
                        {
                            if (wasInputBeginNo)
                            {
                                // Keeps the last number: begin 10 with 11 points moved to 5 gives
                                // 11 + 10 − 5 = 16 points. A later begin lowers the count through
                                // unsigned wrap-around of the same sum.
                                DevPoint += oldBeginNo - beginNo;
                            }
                            else
                            {
                                // Without a begin, DevPoint held the last number itself, so the +1
                                // turns it into a count. With the begin cleared to 0, last 20 and
                                // new begin 5 give 20 + 0 − 5 + 1 = 16.
                                DevPoint += oldBeginNo - beginNo + 1;
                            }
                        }
                    }
                }
                else
                {
                    // The last number is read before the begin is cleared, because LastNo depends
                    // on the begin. In begin/last mode it goes back into DevPoint, which is that
                    // field's meaning without a begin. Empty text succeeds and anything else
                    // fails.
                    uint lastNo = LastNo;
                    DevBeginNo = 0;
                    isInputBeginNo = false;
                    if (!canEditPoint)
                    {
                        DevPoint = lastNo;
                    }
                    if (false == string.IsNullOrEmpty(str))
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                }
                return isRes;
            }

            private bool CheckBeginNoRange(uint val, bool canEditPoint)
            {
                // The begin must lie within the device's StartNo..LastNo. In points mode, the last
                // number from the begin plus the existing points must lie within it too. In
                // begin/last mode, the count from the begin to the current last must not exceed
                // the device's point count. With no points set, only the begin itself is checked.
                bool isRes = IsOutofRange(val);
                if (isRes)
                {
                    if ((0 < DevPoint) && canEditPoint)
                    {
                        ulong lastNo = this.Device.CalcLastNo(val, DevPoint);
                        if (uint.MaxValue < lastNo)
                        {
                            errorCode = ErrorCode.OutofRange;
                            isRes = false;
                        }
                        if (isRes)
                        {
                            isRes = IsOutofRange((uint)lastNo);
                        }
                    }
                    else if ((0 < DevPoint) && !canEditPoint)
                    {
                        ulong point = this.Device.CalcPoint(val, LastNo);
                        if (uint.MaxValue < point)
                        {
                            errorCode = ErrorCode.OutofRange;
                            isRes = false;
                        }
                        if (isRes && (this.Device.Point < (uint)point))
                        {
                            errorCode = ErrorCode.OutofRange;
                            isRes = false;
                        }
                    }
                }
                return isRes;
            }

            private bool CheckBeginNoCompare(uint val, bool canEditPoint)
            {
                // Applies only in begin/last mode with points set: begin 25 against a last of 20
                // fails with GratorThan.
                bool isRes = true;
                if (!canEditPoint && (0 < DevPoint))
                {
                    if (val > LastNo)
                    {
                        errorCode = ErrorCode.GratorThan;
                        isRes = false;
                    }
                }
                return isRes;
            }

            public bool SetLastNo(string str)
            {
                // Parses with the device's NumberStyle. With a begin number the new DevPoint is
                // CalcPoint(begin, last); without one, DevPoint stores the last number itself for
                // SetBeginNo to convert later. The last must not be below the begin and must lie
                // within the device's range, otherwise DevPoint is unchanged. Empty text clears
                // DevPoint and succeeds.
                bool isRes = true;
                errorCode = ErrorCode.Nothing;
                if (Array.Exists(str.ToCharArray(), ch => char.IsControl(ch)))
                {
                    errorCode = ErrorCode.OutofRange;
                    return false;
                }
                uint lastNo;
                if (uint.TryParse(str, this.Device.NumberStyle, null, out lastNo))
                {
                    isRes = CheckLastNoCompare(lastNo);
                    ulong point;
                    if (isInputBeginNo && isRes)
                    {
                        point = this.Device.CalcPoint(DevBeginNo, lastNo);
                    }
                    else
                    {
                        point = lastNo;
                    }
                    if ((uint.MaxValue < point) && isRes)
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                    if (isRes)
                    {
                        isRes = IsOutofRange(lastNo);
                    }
                    if (isRes)
                    {
                        DevPoint = (uint)point;
                    }
                }
                else
                {
                    DevPoint = 0;
                    if (false == string.IsNullOrEmpty(str))
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                }
                return isRes;
            }

            private bool CheckLastNoCompare(uint val)
            {
                // Begin 10 with last 5 fails as GratorThan. Without a begin, any value passes this
                // test.
                bool isRes = true;
                if (isInputBeginNo && (DevBeginNo > val))
                {
                    errorCode = ErrorCode.GratorThan;
                    isRes = false;
                }
                return isRes;
            }

            private bool IsOutofRange(uint val)
            {
                // Returns true when the value is inside the device's range. A device with no
                // points gives ZeroRange, and a value outside StartNo..LastNo gives OutofRange.
                // For DeviceCode 0 only the upper limit is tested.
                bool isRes = true;
                if (0 != DeviceCode)
                {
                    if (0 == this.Device.Point)
                    {
                        errorCode = ErrorCode.ZeroRange;
                        isRes = false;
                    }
                    else if ((val < this.Device.StartNo) || (val > this.Device.LastNo))
                    {
                        errorCode = ErrorCode.OutofRange;
                        isRes = false;
                    }
                }
                else if (val > this.Device.LastNo)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                return isRes;
            }

            public bool DispGridData(C1.Win.C1FlexGrid.C1FlexGrid grid, int row, int col, bool canEditPoint)
            {
                // Writes the object's values into the grid row. The name is always written, and
                // the begin only once it exists. Points appear when set and either in points mode
                // or once a begin exists. The last number appears when points are set, in points
                // mode only with a begin. In begin/last mode without a begin, DevPoint holds the
                // last number, so it shows in LastNo instead of Points. For the column being
                // edited, the begin or last value goes into the open editor's text instead of the
                // cell.
                bool isRes = true;
                grid[row, LatchDevColType.DevName] = DeviceName;

                // Points
                if ((0 < DevPoint) && (canEditPoint || isInputBeginNo))
                {
                    grid[row, LatchDevColType.DevPoint] = DevPoint.ToString();
                }
                else
                {
                    grid[row, LatchDevColType.DevPoint] = string.Empty;
                }

                // BeginNo
                if (isInputBeginNo)
                {
                    if ((null != grid.Editor) && (LatchDevColType.DevBegin == col))
                    {
                        grid.Editor.Text = DevBeginNo.ToString(this.Device.Format);
                    }
                    else
                    {
                        grid[row, LatchDevColType.DevBegin] = DevBeginNo.ToString(this.Device.Format);
                    }
                }
                else
                {
                    grid[row, LatchDevColType.DevBegin] = string.Empty;
                }

                // LastNo
                if ((canEditPoint && (0 < DevPoint) && isInputBeginNo) || (!canEditPoint && (0 < DevPoint)))
                {
                    if ((null != grid.Editor) && (LatchDevColType.DevLast == col))
                    {
                        grid.Editor.Text = LastNo.ToString(this.Device.Format);
                    }
                    else
                    {
                        grid[row, LatchDevColType.DevLast] = LastNo.ToString(this.Device.Format);
                    }
                }
                else
                {
                    grid[row, LatchDevColType.DevLast] = string.Empty;
                }
                return isRes;
            }

            public bool CheckRange()
            {
                // Re-checks the stored begin as in points mode, so begin plus points must stay
                // within the device. The result is copied into CombinationErrorStatus, so range
                // failures are coloured as errors, and a clean pass clears an earlier combination
                // error.
                errorCode = ErrorCode.Nothing;
                bool isRes = CheckBeginNoRange(DevBeginNo, true);
                combinationErrorCode = errorCode;
                return isRes;
            }

            public bool CheckOverlap(LatchRangeDataEx obj)
            {
                // Compares two rows of the same device when both have a begin and points. The
                // three tests cover obj's begin inside this range, obj's last inside it, or obj
                // enclosing it. Touching ends count as overlap: 10–20 against 20–30 matches the
                // first test. Only this row's code is set, so the caller checks each row against
                // the others.
                bool isRes = true;
                if ((0 < DeviceCode) && (0 < DevPoint) && isInputBeginNo
                    && (0 < obj.DeviceCode) && (0 < obj.DevPoint) && obj.isInputBeginNo
                    && (DeviceCode == obj.DeviceCode))
                {
                    if (((DevBeginNo <= obj.DevBeginNo) && (obj.DevBeginNo <= LastNo))
                        || ((DevBeginNo <= obj.LastNo) && (obj.LastNo <= LastNo))
                        || ((obj.DevBeginNo < DevBeginNo) && (LastNo < obj.LastNo)))
                    {
                        combinationErrorCode = ErrorCode.OverlapInTheRange;
                        isRes = false;
                    }
                }
                return isRes;
            }

            public bool CheckDeviceOverlap(string obj, ref int count)
            {
                // Raises the caller's shared counter when obj equals this row's non-empty name.
                // The third match sets OverSecond and fails.
                bool isRes = true;
                if (!string.IsNullOrEmpty(DeviceName) && !string.IsNullOrEmpty(obj) && (DeviceName == obj))
                {
                    ++count;
                    if (count > sameDeviceMax)
                    {
                        combinationErrorCode = ErrorCode.OverSecond;
                        isRes = false;
                    }
                }
                return isRes;
            }

            public bool CheckNotExitDevice(uint dwOptionBattery)
            {
                // DeviceR and DeviceW are refused only when the battery option is 0.
                bool isRes = true;
                if (0 == dwOptionBattery)
                {
                    if ((DeviceCode == DeviceR) || (DeviceCode == DeviceW))
                    {
                        combinationErrorCode = ErrorCode.NoExit;
                        return false;
                    }
                }
                return isRes;
            }

            public bool CheckDeviceValue(uint dwOptionBattery, uint latchLabelValue, ref uint dwBitTotal, ref uint dwWordTotal)
            {
                // Adds this row's share to the running totals, looking the device up by name in
                // this latch's table. A LotPoint that is not a multiple of 16 adds
                // Ceiling(DevPoint × remainder / 8) bits, so 10 points at lot 1 add Ceiling(1.25,
                // 0). A multiple of 16 adds DevPoint × LotPoint/16 words. DeviceR and DeviceW rows
                // add nothing.
                bool isRes = true;
                Device device = m_DeviceNameList[DeviceName];
                if ((null != device) && (DeviceCode != DeviceR) && (DeviceCode != DeviceW))
                {
                    ushort lotPoint = device.LotPoint;
                    uint bitRemain = (uint)(lotPoint % 16);
                    if (0 != bitRemain)
                    {
                        dwBitTotal += (uint)Mileria.GXW3.WorkWindow.Parameter.Common.CommonFunction.Ceiling(DevPoint * bitRemain / 8d, 0);
                        return isRes;
                    }
                    uint step = (uint)(lotPoint / 16);
                    dwWordTotal += DevPoint * step;
                }
                return isRes;
            }

            public bool CheckEmpty()
            {
                // A row with a device but no begin number, or with zero points, fails with
                // OutofRange. OK_Click passes only rows with a device code, so blank rows never
                // reach this check.
                bool isRes = true;
                if (!isInputBeginNo)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                else if (0 == DevPoint)
                {
                    errorCode = ErrorCode.OutofRange;
                    isRes = false;
                }
                return isRes;
            }
        }
        #endregion [LatchRangeDataEx]
    }
}
