/*
 * Builds a read-only dialog that shows configured memory sizes and actual usage for labels and
 * devices in two areas, a high-speed area and a general area. The constructor turns the passed
 * CDeviceLabelMemoryAreaData and CProjectReferenceInfo into two AreaViewData trees kept in
 * m_confirmData. Each tree holds a label root and a device root, and each root has a summary row
 * followed by detail rows. Every detail row takes a fresh ID from NextNodeID and stores a matching
 * UseInfo in m_confirmData.UseInfoDic. The AreaView controls call CreateGraphAPI with that ID to
 * get the row's bar bitmap. CreateGraphAPI reads the radio buttons on each call, and clicking one
 * calls UpdateView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイス/ラベルメモリ領域の使用状況確認ダイアログ
    /// </summary>
    public class DeviceLabelMemoryAreaConfirmDialogFXV : Form
    {
        #region 列挙

        /// <summary>
        /// グラフの描画範囲
        /// </summary>
        private enum DrawKind { ALL, TOP }

        #endregion 列挙

        #region プロパティ
        /// <summary>
        /// Hands out node IDs that key UseInfoDic, so the IDs must stay unique within one dialog
        /// instance.
        /// </summary>
        private uint NextNodeID
        {
            // Post-increment returns the current value and then advances it, so successive reads
            // give 0, 1, 2 and so on in the order rows are created.
            get
            {
                // Every read consumes an ID, so read this only once per node.
                return m_nextNodeID++;
            }
        }

        #endregion

        #region メンバ変数
        /// <summary>
        /// Starts at 0 and only ever grows; it is never reset, because the UseInfoDic entries built
        /// in the constructor depend on these IDs.
        /// </summary>
        private uint m_nextNodeID = 0;

        private System.ComponentModel.IContainer components;    // 必要なデザイナ変数です。

        private Label label_Explain;
        private TextBox textBox_Explain;
        private Button button_Close;
        private GroupBox groupBox_useConfirm;
        private Label label_Device;
        private RadioButton radioButton_StatusOfUseAndLatchRange;
        private RadioButton radioButton_StatusOfUseOnly;
        private Label label_Title;
        private GroupBox groupBox_radio;
        private Label label_UsageDecrease;
        private Label label_UsageInCrease;
        private Label label_UsageColorUnLatchRange;
        private Label label_UsageColorLatchRange;
        private Label label_UsageColorOutOfRange;
        private Label label_UsageUnLatchRange;
        private Label label_UsageLatchRange;
        private Label label_UsageOutOfRange;
        private Label label_UsageUsed;
        private Label label_UsageColorUsed;
        /// <summary>
        /// Shows the high-speed area tree; its column widths are set in the constructor, which
        /// overrides the zero widths set by the designer code.
        /// </summary>
        private ConfirmDialogControls.AreaView HighSpeedAreaView;
        /// <summary>
        /// Shows the general-area tree and is set up the same way as HighSpeedAreaView.
        /// </summary>
        private ConfirmDialogControls.AreaView LowSpeedAreaView;
        /// <summary>
        /// Shared state between the builder methods and CreateGraphAPI: the two area view data
        /// objects and the per-node UseInfo dictionary.
        /// </summary>
        private ConfirmData m_confirmData = new ConfirmData();

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="devLabData"></param>
        /// <param name="projRefInfo"></param>
        public DeviceLabelMemoryAreaConfirmDialogFXV(ref CDeviceLabelMemoryAreaData devLabData, ref CProjectReferenceInfo projRefInfo)
        {
            // Creates the controls first, because every later step writes to them.
            InitializeComponent();

            // Fills in the localized texts and the legend colours before any data is shown.
            InitializeControlString();

            // Must run before InitializeView below, because the views receive the view data fields
            // of m_confirmData by ref, and these are filled here.
            InitializeData(devLabData, projRefInfo);

            //高速エリア
            HighSpeedAreaView.NameColumnWidth = 85;
            // Column widths must be set before InitializeView, since the designer leaves them at
            // 0.
            HighSpeedAreaView.BeginValueColumnWidth = 35;
            HighSpeedAreaView.EndValueColumnWidth = 40;
            HighSpeedAreaView.UseRateColumnWidth = 70;
            // Passes CreateGraphAPI as the callback that the view uses to get a bar bitmap for a
            // node ID.
            HighSpeedAreaView.InitializeView(new CreateGraph(CreateGraphAPI),
                                             ref m_confirmData.HighSpeedAreaViewData);

            //汎用エリア
            LowSpeedAreaView.NameColumnWidth = 85;
            // Uses the same widths as the high-speed view so both tables line up.
            LowSpeedAreaView.BeginValueColumnWidth = 35;
            LowSpeedAreaView.EndValueColumnWidth = 40;
            LowSpeedAreaView.UseRateColumnWidth = 70;
            // Shares the same CreateGraphAPI callback, so one UseInfoDic serves both views.
            LowSpeedAreaView.InitializeView(new CreateGraph(CreateGraphAPI),
                                            ref m_confirmData.LowSpeedAreaViewData);
        }
        /// <summary>
        /// コントロールの文言を初期化します
        /// </summary>
        private void InitializeControlString()
        {
            // The window caption and the title label use the same string.
            this.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TITLE);

            //タイトル表示領域
            label_Title.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TITLE);

            //解説見出し
            label_Explain.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_EXPLAIN);

            //デバイス
            label_Device.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_DEVICE);

            //使用色
            label_UsageUsed.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_MEMORY_USE);
            // Each legend swatch uses the same colour constant that CreateGraphAPI paints with, so
            // the legend matches the bars.
            label_UsageColorUsed.BackColor = ConfirmDialogDefine.GraphUseColor;

            //範囲外色
            label_UsageOutOfRange.Text = StringResource.Instance.GetString(GXW3StringID.ID_PARAMETER_COMMON_RANGE_OUT);
            // Out-of-range colour is the one CreateGraphAPI uses to fill the whole bar when usage
            // reaches the point count.
            label_UsageColorOutOfRange.BackColor = ConfirmDialogDefine.GraphErrColor;

            //ラッチ範囲
            label_UsageLatchRange.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_LATCH_RANGE);
            // Latch colours apply only to the top strip of device bars.
            label_UsageColorLatchRange.BackColor = ConfirmDialogDefine.GraphLatchUseColor;

            //ラッチ範囲外色
            label_UsageUnLatchRange.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_LATCH_OUT_RANGE);
            label_UsageColorUnLatchRange.BackColor = ConfirmDialogDefine.GraphNonLatchColor;

            //増加分
            label_UsageInCrease.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_INCLEASE);
            // Increase and decrease texts use the same colours that SetChangeColor gives to
            // changed value cells.
            label_UsageInCrease.ForeColor = ConfirmDialogDefine.UpChangedColor;

            //減少分
            label_UsageDecrease.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_DECREASE);
            label_UsageDecrease.ForeColor = ConfirmDialogDefine.DownChangedColor;

            //使用状況のみ表示
            radioButton_StatusOfUseOnly.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_DISPLAY_RANGE1);

            //使用状況とラッチ範囲に表示（未設定部分）
            radioButton_StatusOfUseAndLatchRange.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_DISPLAY_RANGE2);

            //下部解説
            textBox_Explain.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TITLE1);

            //使用時確認
            groupBox_useConfirm.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_FIELD_NAME1);

            //表示方法
            groupBox_radio.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_FIELD_NAME2);

            //閉じるボタン
            button_Close.Text = StringResource.Instance.GetString(GXW3StringID.ID_PARAMETER_COMMON_CLOSE);
        }

        /// <summary>
        /// 表示データを作成します。
        /// </summary>
        /// <param name="devLabData"></param>
        /// <param name="projRefInfo"></param>
        private void InitializeData(CDeviceLabelMemoryAreaData devLabData, CProjectReferenceInfo projRefInfo)
        {
            // Both area builders call CreateLabelRootViewData, so the label node IDs come before
            // the device node IDs in each area.
            m_confirmData.HighSpeedAreaViewData = CreateHighSpeedAreaViewData(devLabData, projRefInfo);
            // Runs after the high-speed area, so its node IDs continue from where that area
            // stopped.
            m_confirmData.LowSpeedAreaViewData = CreateLowSpeedAreaViewData(devLabData, projRefInfo);
        }

        /// <summary>
        /// 高速エリアViewData作成
        /// </summary>
        /// <param name="devLabData"></param>
        /// <param name="projRefInfo"></param>
        /// <returns></returns>
        private AreaViewData CreateHighSpeedAreaViewData(CDeviceLabelMemoryAreaData devLabData, CProjectReferenceInfo projRefInfo)
        {
            // RootViewListInterval sets the spacing between the label root and the device root
            // inside this view.
            AreaViewData viewData = new AreaViewData()
            {
                AreaName = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_AREA1),
                RootViewListInterval = 15,
                InvisibleUseRateView = false,
            };

            // Label use rate and graph are shown in this area only when LabelUseDeviceAreaType is
            // 1 and the project is compiled.
            bool isDisableUserate = false;
            // The general area checks for 0 instead, so for values 0 or 1 the label usage appears
            // in exactly one of the two views. For any other value it appears in neither.
            if (1 != devLabData.LabelUseDeviceAreaType.Value)
            {
                isDisableUserate = true;
            }

            // Without a compiled project there is no used-label data, so the rate is hidden here
            // too.
            if (projRefInfo.CompiledStatus == false)
            {
                isDisableUserate = true;
            }

            // Both areas pass the same LabelDataCollection; only the disable flag differs between
            // them.
            viewData.RootList.Add(CreateLabelRootViewData(devLabData.LabelDataCollection, projRefInfo, isDisableUserate));
            // Only the high-speed device collection goes into this area.
            viewData.RootList.Add(CreateDeviceRootViewData(devLabData.HighDeviceDataCollection, projRefInfo));

            // Root order in RootList is label first, then device.
            return viewData;
        }

        /// <summary>
        /// 汎用エリアViewData作成
        /// </summary>
        /// <param name="devLabData"></param>
        /// <param name="projRefInfo"></param>
        /// <returns></returns>
        private AreaViewData CreateLowSpeedAreaViewData(CDeviceLabelMemoryAreaData devLabData, CProjectReferenceInfo projRefInfo)
        {
            // The extra top padding and the larger root interval are the only layout differences
            // from the high-speed area.
            AreaViewData viewData = new AreaViewData()
            {
                AreaName = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_AREA2),
                AreaViewTopPadding = 30,
                RootViewListInterval = 50,
                InvisibleUseRateView = false,
            };

            // Mirrors the high-speed rule with 0 in place of 1.
            bool isDisableUserate = false;
            if ((uint)0 != devLabData.LabelUseDeviceAreaType.Value)
            {
                isDisableUserate = true;
            }

            if (projRefInfo.CompiledStatus == false)
            {
                isDisableUserate = true;
            }

            viewData.RootList.Add(CreateLabelRootViewData(devLabData.LabelDataCollection, projRefInfo, isDisableUserate));
            // The general area uses LowDeviceDataCollection.
            viewData.RootList.Add(CreateDeviceRootViewData(devLabData.LowDeviceDataCollection, projRefInfo));

            return viewData;
        }

        /// <summary>
        ///  ラベル領域 RootViewData を作成します。
        /// </summary>
        /// <returns></returns>
        private RootViewData CreateLabelRootViewData(CLabelDataCollection labelDataCollection, CProjectReferenceInfo projRefInfo, bool disableRoot)
        {
            // Row order is summary, label setting, latch setting. Node IDs follow that order.
            RootViewData rootData = new RootViewData();
            rootData.NameTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_LABEL);
            rootData.ValueTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_MEMORY_CONFIRM_TITLE);
            rootData.UseRateTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_USERATE);
            // When the root is disabled, both label rows below lose their use rate text and their
            // graph.
            rootData.DisableRoot = disableRoot;

            // The same flag is passed for both bDisableUseRate and bDisableGraph below, so their
            // order in the call has no effect today.
            bool disableGraphView = rootData.DisableRoot;

            //合計
            rootData.NodeList.Add(CreateSummaryNodeViewData(labelDataCollection.TotalLabelAreaSize));
            //ラベル領域 ラベル設定
            rootData.NodeList.Add(CreateLabelNodeViewData(labelDataCollection.LabelAreaSize, projRefInfo.UsedLabelInfo, false, disableGraphView, rootData.DisableRoot));
            //ラベル領域 ラッチ設定
            rootData.NodeList.Add(CreateLabelNodeViewData(labelDataCollection.LatchLabelAreaSize, projRefInfo.UsedLatchLabelInfo, true, disableGraphView, rootData.DisableRoot));

            // The summary row gets no UseInfo entry, so CreateGraphAPI returns a blank bitmap for
            // it.
            return rootData;
        }

        /// <summary>
        /// デバイス領域 RootViewData を作成します。
        /// </summary>
        /// <returns></returns>
        private RootViewData CreateDeviceRootViewData(CDeviceDataCollection deviceDataCollection, CProjectReferenceInfo projRefInfo)
        {
            // Same layout as the label root but without a disable flag; device rows disable
            // themselves only when their point count is 0.
            RootViewData rootData = new RootViewData();
            rootData.NameTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_DEVICE);
            rootData.ValueTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_MEMORY_CONFIRM_TITLE);
            rootData.UseRateTitle = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_USERATE);

            // The summary shows the total device area size; only the detail rows have graphs.
            rootData.NodeList.Add(CreateSummaryNodeViewData(deviceDataCollection.DeviceAreaSize));

            // Adds one row per DeviceDetailList entry, in list order, each taking the next node
            // ID.
            foreach (CDeviceData deviceData in deviceDataCollection.DeviceDetailList)
            {
                //デバイス
                rootData.NodeList.Add(CreateDeviceNodeViewData(deviceData, projRefInfo.UsedDeviceInfoList));
            }

            return rootData;
        }

        /// <summary>
        /// ラベル用の NodeViewData を作成します。
        /// </summary>
        /// <param name="areaSize"></param>
        /// <param name="usedAreaSize"></param>
        /// <param name="bLatch"></param>
        /// <param name="bDisableUseRate"></param>
        /// <param name="bDisableGraph"></param>
        /// <returns></returns>
        private NodeViewData CreateLabelNodeViewData(CAdjustItemData<ulong> areaSize,
                                                     ulong usedAreaSize,
                                                     bool bLatch,
                                                     bool bDisableUseRate,
                                                     bool bDisableGraph)
        {
            // The ID taken here is the key under which the UseInfo below is stored.
            NodeViewData nodeData = new NodeViewData(NextNodeID);

            if (!bLatch)
            {
                nodeData.Name = ConvertName(StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_LABEL));
            }
            else
            {
                nodeData.Name = ConvertName(StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_LATCH));
            }

            // Label rows show only a size in the end column, with no start number.
            nodeData.InvisibleBeginValue = true;
            // Converts the size with ConvertAreaSizeToKW and appends the unit string.
            nodeData.EndValue = ConvertValueToAreaSizeString(ConvertAreaSizeToKW(areaSize.Value));
            nodeData.ValueColor = this.SetChangeColor(areaSize.Changed);

            uint useRate = 0;
            // A size of 0 would divide by zero, so the rate is forced to 0 and the graph masked.
            if (IsUnsetValue(areaSize.Value))
            {
                useRate = 0;
                bDisableGraph = true;
            }
            else
            {
                // Rounds the percentage up: 300 used of 1024 gives 30000 / 1024 = 29.3, shown as
                // 30. Usage above the size gives more than 100, for example 2048 of 1024 gives
                // 200.
                useRate = (uint)Math.Ceiling(((double)usedAreaSize * 100) / (double)areaSize.Value);
            }

            // Yields the None text when the size is 0, otherwise the rate followed by "%".
            nodeData.UseRate = ConvertUseRate(useRate, areaSize.Value);

            // Applied after the rate is computed, so the disable flag overrides any real rate with
            // None.
            if (bDisableUseRate)
            {
                nodeData.UseRate = ConfirmDialogDefine.None;
                bDisableGraph = true;
            }

            List<IRange> rangeList = new List<IRange>();

            // A zero rate leaves the range list empty, so only the unused fill is drawn.
            if (0 < useRate)
            {
                // The bar is scaled in percent: the range covers 0 through useRate on a 0 to 100
                // scale.
                IRange range = new Range((uint)0, useRate);
                rangeList.Add(range);
            }

            // Dictionary.Add throws on a duplicate key, which NextNodeID prevents by never
            // repeating an ID.
            m_confirmData.UseInfoDic.Add(nodeData.NodeId, new UseInfo()
            {
                IsLabel = true,
                RangeListForUse = rangeList,
                Points = 101,
                UsedMaxPoint = useRate,
                DisableGraphView = bDisableGraph,
            });

            return nodeData;
        }

        /// <summary>
        /// デバイス用の NodeViewData を作成します。
        /// </summary>
        /// <param name="deviceData"></param>
        /// <param name="usedDeviceInfoList"></param>
        /// <returns></returns>
        private NodeViewData CreateDeviceNodeViewData(CDeviceData deviceData, CUsedDeviceInfoList usedDeviceInfoList)
        {
            // These defaults remain when no used-device entry matches: 0% rate, an empty range
            // list and a max point of 0.
            uint useRate = 0;
            IList<IRange> UseAddressList = new List<IRange>();
            uint usedMaxPoint = 0;

            // Only the first entry with a matching DeviceCode counts, because the loop breaks once
            // it is found.
            foreach (CUsedDeviceInfo usedDeviceInfo in usedDeviceInfoList.List)
            {
                if (deviceData.DeviceCode == usedDeviceInfo.DeviceCode)
                {
                    useRate = this.CalculateDeviceUseRate(deviceData, usedDeviceInfo);
                    // The used address ranges are taken as the same list object, not a copy.
                    UseAddressList = usedDeviceInfo.UsedAddress;
                    usedMaxPoint = usedDeviceInfo.UsedMaxDevicePoint;
                    break;
                }
            }
            //NodeViewData 作成
            NodeViewData nodeData = new NodeViewData(NextNodeID);

            nodeData.Name = ConvertName(deviceData.DeviceName);
            // The radix is passed in but not used by the begin string; it always formats 0.
            nodeData.BeginValue = ConvertValueToBeginRangeString(0, deviceData.Radix);
            // The shown end number is points minus 1 in the device radix, so 1024 points in radix
            // 16 show as 3FF.
            nodeData.EndValue = ConvertValueToEndRangeString(deviceData.DevicePoint.Value, deviceData.Radix);
            nodeData.UseRate = ConvertUseRate(useRate, deviceData.DevicePoint.Value);

            nodeData.ValueColor = this.SetChangeColor(deviceData.DevicePoint.Changed);

            bool disableGraphView = false;

            // A device with 0 points is greyed out in the view and gets a masked graph.
            if (IsUnsetValue(deviceData.DevicePoint.Value))
            {
                disableGraphView = true;
                nodeData.DisableView = true;
            }

            // Unlike label rows, Points is the real device point count, so the ranges are drawn in
            // device numbers.
            m_confirmData.UseInfoDic.Add(nodeData.NodeId, new UseInfo()
            {
                IsLabel = false,
                RangeListForUse = UseAddressList,
                RangeListForLatch = this.ConvertLatchRangeInfo(deviceData.LatchDetailList.Value),
                Points = (int)deviceData.DevicePoint.Value,
                UsedMaxPoint = usedMaxPoint,
                DisableGraphView = disableGraphView,
            });

            return nodeData;
        }

        /// <summary>
        ///  合計用の NodeViewData を作成します。
        /// </summary>
        /// <returns></returns>
        private NodeViewData CreateSummaryNodeViewData(CAdjustItemData<ulong> totalAreaSize)
        {
            // No UseInfo is stored for summary rows, so their graph stays a blank bitmap.
            return new NodeViewData(NextNodeID)
            {
                SummaryRow = true,
                Name = ConvertName(StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TOP_TOTAL)),
                InvisibleBeginValue = true,
                EndValue = ConvertValueToAreaSizeString(ConvertAreaSizeToKW(totalAreaSize.Value)),
                ValueColor = this.SetChangeColor(totalAreaSize.Changed)
            };
        }

        /// <summary>
        /// 値が未設定(0)だった場合はtrue
        /// </summary>
        /// <param name="dwValue"></param>
        /// <returns></returns>
        private bool IsUnsetValue(ulong dwValue)
        {
            bool isReturn = false;

            // 0 is the only value treated as unset.
            if (dwValue == 0)
            {
                isReturn = true;
            }

            return isReturn;
        }

        /// <summary>
        /// 名称の先頭に空白を付与
        /// </summary>
        /// <param name="szName"></param>
        /// <returns></returns>
        private string ConvertName(string szName)
        {
            // The three leading spaces indent every row name in the table.
            return "   " + szName;
        }

        /// <summary>
        /// リスト表示 使用量(KB単位)単位変換
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public uint ConvertAreaSizeToKW(ulong value)
        {
            //総容量 単位KB変換
            uint totalKb = (uint)CommonFunction.Ceiling(((double)value / 1024), 0);
            // Divides by 1024 and rounds with CommonFunction.Ceiling, passing 0 as its second
            // argument, then casts the result to uint.
            return totalKb;
        }

        /// <summary>
        /// リスト表示 使用量(KB単位)フォーマット
        /// </summary>
        /// <param name="dwValue"></param>
        /// <returns></returns>
        private string ConvertValueToAreaSizeString(uint dwValue)
        {
            // Appends the localized unit string directly after the number, with no space between
            // them.
            return dwValue.ToString() + StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TOP_UNIT);
        }

        /// <summary>
        /// デバイス使用開始デバイス番号変換
        /// </summary>
        /// <param name="dwValue"></param>
        /// <param name="dwRadix"></param>
        /// <returns></returns>
        private string ConvertValueToBeginRangeString(uint dwValue, uint dwRadix)
        {
            // The value is inserted into a localized format string; dwRadix is not used.
            return string.Format(StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_DETAIL_FROM), dwValue);
        }

        /// <summary>
        /// 点数等を考慮した終了番号変換
        /// </summary>
        /// <param name="dwValue"></param>
        /// <param name="dwRadix"></param>
        /// <returns></returns>
        private string ConvertValueToEndRangeString(uint dwValue, uint dwRadix)
        {
            // Zero points leave the None text, which avoids computing 0 minus 1 on an unsigned
            // value.
            string retString = ConfirmDialogDefine.None;

            if (0 < dwValue)
            {
                // Convert.ToString with a base accepts only 2, 8, 10 or 16 and throws for any
                // other radix. ToUpper turns hex digits into capitals.
                retString = Convert.ToString(dwValue - 1, (int)dwRadix).ToUpper(GXW3CultureInfo.CurrentCulture);
            }

            return retString;
        }

        /// <summary>
        /// 使用率文言変換
        /// </summary>
        /// <param name="useRate"></param>
        /// <param name="dwValue"></param>
        /// <returns></returns>
        public string ConvertUseRate(uint useRate, ulong dwValue)
        {
            // The second argument only decides between None and a percent; the rate itself is not
            // checked against it.
            string result = ConfirmDialogDefine.None;

            if (0 < dwValue)
            {
                result = useRate.ToString() + "%";
            }


            return result;
        }


        /// <summary>
        /// 使用量増減に応じた文字色変更
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private Color SetChangeColor(AdjustChangedType type)
        {
            // Any change type not listed below keeps the default colour.
            Color retColor = ConfirmDialogDefine.DefaultLabelColor;

            switch (type)
            {
                case AdjustChangedType.NoChange:
                    retColor = ConfirmDialogDefine.DefaultLabelColor;
                    break;
                case AdjustChangedType.InCrease:
                    retColor = ConfirmDialogDefine.UpChangedColor;
                    break;
                case AdjustChangedType.DeCrease:
                    retColor = ConfirmDialogDefine.DownChangedColor;
                    break;
            }

            return retColor;
        }

        /// <summary>
        /// デバイスの使用率計算
        /// </summary>
        /// <param name="deviceData"></param>
        /// <param name="usedDeviceInfo"></param>
        /// <returns></returns>
        private uint CalculateDeviceUseRate(CDeviceData deviceData, CUsedDeviceInfo usedDeviceInfo)
        {
            uint result = 0;

            // A point count of 0 returns 0 without calling into the used-device info.
            if (deviceData.DevicePoint.Value == 0)
            {
                result = 0;
            }
            else
            {
                // The used-device object computes the rate from the point count and returns it
                // through the out parameter.
                usedDeviceInfo.GetUsedPointCount(deviceData.DevicePoint.Value, out result);
            }
            return result;
        }

        /// <summary>
        /// ラッチ範囲詳細の情報(開始, 点数)リストから、
        /// Rangeリスト(開始, 終了)を生成する
        /// </summary>
        /// <param name="latchDataList"></param>
        /// <returns></returns>
        public List<IRange> ConvertLatchRangeInfo(List<CLatchDeviceData> latchDataList)
        {
            // Turns each latch entry of begin and count into an inclusive range, so begin 100 with
            // 50 points gives 100 to 149.
            List<IRange> rangeList = new List<IRange>();

            foreach (CLatchDeviceData latchDeviceData in latchDataList)
            {
                IRange range = new Range();
                range.Min = latchDeviceData.LatchBeginDevicePoint;
                // The minus 1 makes Max the last latched number, not the one after it.
                range.Max = latchDeviceData.LatchBeginDevicePoint + latchDeviceData.LatchDevicePoint.Value - 1;
                rangeList.Add(range);
            }

            return rangeList;
        }

        /// <summary>
        /// Callback for AreaView: returns a size-sized bitmap for a node. Drawing order matters,
        /// because later fills paint over earlier ones: the unused fill first, then usage or the
        /// out-of-range fill, then the latch strip on the top half.
        /// </summary>
        public Bitmap CreateGraphAPI(uint NodeId, Size size)
        {
            // A node with no UseInfo, such as a summary row, gets this bitmap with nothing drawn
            // on it.
            Bitmap graph = new Bitmap(size.Width, size.Height);

            if (!m_confirmData.UseInfoDic.ContainsKey(NodeId))
            {
                return graph;
            }

            UseInfo info = m_confirmData.UseInfoDic[NodeId];

            if (info.DisableGraphView)
            {
                // A disabled node gets one mask colour over the whole bar and no usage.
                this.GraphDrawFill(graph, ConfirmDialogDefine.GraphMaskColor, DrawKind.ALL);
            }
            else
            {
                //未使用部分の塗りつぶし
                this.GraphDrawFill(graph, ConfirmDialogDefine.GraphNonUseColor, DrawKind.ALL);

                //使用部分の反映
                if (0 < info.RangeListForUse.Count)
                {
                    // Usage that reaches or passes the point count turns the whole bar the
                    // out-of-range colour. For labels Points is 101, so a rate of 101 or more
                    // (usage above the size) triggers it.
                    if (info.UsedMaxPoint >= info.Points)
                    {
                        this.GraphDrawFill(graph, ConfirmDialogDefine.GraphErrColor, DrawKind.ALL);
                    }
                    else
                    {
                        // Otherwise only the used ranges are painted over the unused fill.
                        this.GraphDrawRange(graph, info.RangeListForUse, info.Points, ConfirmDialogDefine.GraphUseColor, DrawKind.ALL);
                    }
                }
            }

            //ラッチ範囲を含める表示が選択されていて、かつラベルではないときだけラッチ範囲をグラフ上部に描画する
            if (this.radioButton_StatusOfUseAndLatchRange.Checked && !info.IsLabel)
            {
                // The top strip is masked as well, so a disabled device shows no latch data.
                if (info.DisableGraphView)
                {
                    this.GraphDrawFill(graph, ConfirmDialogDefine.GraphMaskColor, DrawKind.TOP);
                }
                else
                {
                    //未ラッチ範囲の塗りつぶし
                    this.GraphDrawFill(graph, ConfirmDialogDefine.GraphNonLatchColor, DrawKind.TOP);

                    //ラッチ部分の反映
                    if (0 < info.RangeListForLatch.Count)
                    {
                        // Uses the same Points scale as the usage bar, so latch and use ranges
                        // line up.
                        this.GraphDrawRange(graph, info.RangeListForLatch, info.Points, ConfirmDialogDefine.GraphLatchUseColor, DrawKind.TOP);
                    }
                }
            }

            return graph;
        }

        /// <summary>
        /// グラフに単色で塗りつぶしを指示します
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="color"></param>
        /// <param name="kind"></param>
        private void GraphDrawFill(Bitmap graph, Color color, DrawKind kind)
        {
            // Each call opens its own Graphics object on the bitmap and disposes it, so fills can
            // be stacked in any order.
            using (Graphics graphics = Graphics.FromImage(graph))
            using (SolidBrush brush = new SolidBrush(color))
            using (Pen pen = new Pen(SystemColors.WindowFrame, 1.0f))
            {
                switch (kind)
                {
                    case DrawKind.ALL:
                        graphics.FillRectangle(brush, 0, 0, graph.Size.Width, graph.Size.Height);
                        break;
                    case DrawKind.TOP:
                        // The top strip ends one pixel above the middle: a height of 20 gives 9,
                        // so rows 0 to 8 are filled and the frame line is drawn on row 9.
                        int height = graph.Size.Height / 2 - 1;
                        graphics.FillRectangle(brush, 0, 0, graph.Size.Width, height);
                        graphics.DrawLine(pen, new Point(0, height), new Point(graph.Width, height));
                        break;
                }

            }
        }

        /// <summary>
        /// グラフの範囲指定色変更を指示します
        /// </summary>
        /// <param name="graph"></param>
        /// <param name="rangeList"></param>
        /// <param name="iPoints"></param>
        /// <param name="color"></param>
        /// <param name="kind"></param>
        private void GraphDrawRange(Bitmap graph, IList<IRange> rangeList, int iPoints, Color color, DrawKind kind)
        {
            // Maps a range of point numbers onto pixels across the drawable width.
            double fPoint = iPoints;

            // Two pixels of the bitmap width are left out of the scale.
            int width = graph.Size.Width - 2;   // ２ピクセル分のスペースがあるので、減じておく
            double fWidth = width;

            // Points per pixel: 1000 points over 100 pixels gives 10.
            double fOneStep = fPoint / fWidth;           // 1グラフピクセルあたりの進み値
            // Pixels per point, rounded up below to a minimum segment width, so even a single
            // point shows at least 1 pixel.
            double fReverseOneStep = fWidth / fPoint;    // グラフピクセルあたりの戻り値

            int heigth = graph.Size.Height / 2 - 1;

            using (Graphics graphics = Graphics.FromImage(graph))
            using (SolidBrush brush = new SolidBrush(color))
            using (Pen pen = new Pen(SystemColors.WindowFrame, 1.0f))
            {
                foreach (IRange range in rangeList)
                {
                    // 変換処理
                    int usedBegin = (int)Math.Floor(range.Min / fOneStep);
                    // End pixel floor(149 / 10) = 14, minus 10, plus ceil(0.1) = 1, gives 5
                    // pixels, covering pixels 10 to 14. For labels, 101 points over 100 pixels
                    // makes 0 to 30 a 30-pixel segment.
                    int usedWidth = (int)Math.Floor(range.Max / fOneStep) - usedBegin + (int)Math.Ceiling(fReverseOneStep);
                    // Clamps segments that would run past the drawable width, such as ranges that
                    // reach the last point.
                    if (usedBegin + usedWidth > width)
                    {
                        usedWidth = width - usedBegin;
                    }

                    switch (kind)
                    {
                        case DrawKind.ALL:
                            // Fills the full bitmap height over the segment.
                            graphics.FillRectangle(brush, usedBegin, 0, usedWidth, graph.Size.Height);
                            break;
                        case DrawKind.TOP:
                            // Uses the same half height as the TOP fill in GraphDrawFill.
                            graphics.FillRectangle(brush, usedBegin, 0, usedWidth, heigth);
                            // Redraws the separator after each segment, since the fill stops just
                            // above it.
                            graphics.DrawLine(pen, new Point(0, heigth), new Point(graph.Width, heigth));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 画面更新を行います
        /// </summary>
        public void UpdateView()
        {
            // Refreshes both area views, then brings the explanation text in line with the
            // selected radio button.
            this.HighSpeedAreaView.UpdateView();
            this.LowSpeedAreaView.UpdateView();
            SetUpdateExplain();
        }

        /// <summary>
        /// 表示ラジオボタンの状態に合わせて解説文を更新します
        /// </summary>
        private void SetUpdateExplain()
        {
            // If neither button is checked, the text is left unchanged.
            if (radioButton_StatusOfUseOnly.Checked)
            {
                textBox_Explain.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_TITLE1);
            }
            else if (radioButton_StatusOfUseAndLatchRange.Checked)
            {
                textBox_Explain.Text = StringResource.Instance.GetString(GXW3StringID.ID_DEVICELABEL_CONFIRM_EXPLAIN2);
            }
        }

        /// <summary>
        /// 表示ラジオボタンがクリックされた時、更新を行います
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to the Click event of both radio buttons in InitializeComponent, not to
            // CheckedChanged, so it runs on every click, even on the button that is already
            // checked.
            this.UpdateView();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_Explain = new System.Windows.Forms.Label();
            this.textBox_Explain = new System.Windows.Forms.TextBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.groupBox_useConfirm = new System.Windows.Forms.GroupBox();
            this.label_Device = new System.Windows.Forms.Label();
            this.radioButton_StatusOfUseAndLatchRange = new System.Windows.Forms.RadioButton();
            this.radioButton_StatusOfUseOnly = new System.Windows.Forms.RadioButton();
            this.label_Title = new System.Windows.Forms.Label();
            this.groupBox_radio = new System.Windows.Forms.GroupBox();
            this.label_UsageDecrease = new System.Windows.Forms.Label();
            this.label_UsageInCrease = new System.Windows.Forms.Label();
            this.label_UsageColorUnLatchRange = new System.Windows.Forms.Label();
            this.label_UsageColorLatchRange = new System.Windows.Forms.Label();
            this.label_UsageColorOutOfRange = new System.Windows.Forms.Label();
            this.label_UsageUnLatchRange = new System.Windows.Forms.Label();
            this.label_UsageLatchRange = new System.Windows.Forms.Label();
            this.label_UsageOutOfRange = new System.Windows.Forms.Label();
            this.label_UsageUsed = new System.Windows.Forms.Label();
            this.label_UsageColorUsed = new System.Windows.Forms.Label();
            this.LowSpeedAreaView = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls.AreaView();
            this.HighSpeedAreaView = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls.AreaView();
            this.groupBox_useConfirm.SuspendLayout();
            this.groupBox_radio.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Explain
            // 
            this.label_Explain.BackColor = System.Drawing.SystemColors.Highlight;
            this.label_Explain.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label_Explain.Location = new System.Drawing.Point(14, 522);
            this.label_Explain.Name = "label_Explain";
            this.label_Explain.Size = new System.Drawing.Size(968, 20);
            this.label_Explain.TabIndex = 0;
            this.label_Explain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Explain
            // 
            this.textBox_Explain.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_Explain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_Explain.Location = new System.Drawing.Point(14, 542);
            this.textBox_Explain.Multiline = true;
            this.textBox_Explain.Name = "textBox_Explain";
            this.textBox_Explain.ReadOnly = true;
            this.textBox_Explain.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_Explain.Size = new System.Drawing.Size(968, 51);
            this.textBox_Explain.TabIndex = 0;
            this.textBox_Explain.TabStop = false;
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(907, 599);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 26);
            this.button_Close.TabIndex = 3;
            this.button_Close.UseVisualStyleBackColor = true;
            // 
            // groupBox_useConfirm
            // 
            this.groupBox_useConfirm.Controls.Add(this.label_Device);
            this.groupBox_useConfirm.Controls.Add(this.radioButton_StatusOfUseAndLatchRange);
            this.groupBox_useConfirm.Controls.Add(this.radioButton_StatusOfUseOnly);
            this.groupBox_useConfirm.Location = new System.Drawing.Point(502, 32);
            this.groupBox_useConfirm.Name = "groupBox_useConfirm";
            this.groupBox_useConfirm.Size = new System.Drawing.Size(200, 108);
            this.groupBox_useConfirm.TabIndex = 1;
            this.groupBox_useConfirm.TabStop = false;
            // 
            // label_Device
            // 
            this.label_Device.Location = new System.Drawing.Point(4, 14);
            this.label_Device.Name = "label_Device";
            this.label_Device.Size = new System.Drawing.Size(100, 20);
            this.label_Device.TabIndex = 0;
            this.label_Device.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioButton_StatusOfUseAndLatchRange
            // 
            this.radioButton_StatusOfUseAndLatchRange.Location = new System.Drawing.Point(6, 63);
            this.radioButton_StatusOfUseAndLatchRange.Name = "radioButton_StatusOfUseAndLatchRange";
            this.radioButton_StatusOfUseAndLatchRange.Size = new System.Drawing.Size(188, 20);
            this.radioButton_StatusOfUseAndLatchRange.TabIndex = 2;
            this.radioButton_StatusOfUseAndLatchRange.TabStop = true;
            this.radioButton_StatusOfUseAndLatchRange.UseVisualStyleBackColor = true;
            this.radioButton_StatusOfUseAndLatchRange.Click += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton_StatusOfUseOnly
            // 
            this.radioButton_StatusOfUseOnly.Checked = true;
            this.radioButton_StatusOfUseOnly.Location = new System.Drawing.Point(6, 37);
            this.radioButton_StatusOfUseOnly.Name = "radioButton_StatusOfUseOnly";
            this.radioButton_StatusOfUseOnly.Size = new System.Drawing.Size(188, 20);
            this.radioButton_StatusOfUseOnly.TabIndex = 1;
            this.radioButton_StatusOfUseOnly.TabStop = true;
            this.radioButton_StatusOfUseOnly.UseVisualStyleBackColor = true;
            this.radioButton_StatusOfUseOnly.Click += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // label_Title
            // 
            this.label_Title.BackColor = System.Drawing.SystemColors.Highlight;
            this.label_Title.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.label_Title.Location = new System.Drawing.Point(14, 5);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(968, 20);
            this.label_Title.TabIndex = 0;
            this.label_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_radio
            // 
            this.groupBox_radio.Controls.Add(this.label_UsageDecrease);
            this.groupBox_radio.Controls.Add(this.label_UsageInCrease);
            this.groupBox_radio.Controls.Add(this.label_UsageColorUnLatchRange);
            this.groupBox_radio.Controls.Add(this.label_UsageColorLatchRange);
            this.groupBox_radio.Controls.Add(this.label_UsageColorOutOfRange);
            this.groupBox_radio.Controls.Add(this.label_UsageUnLatchRange);
            this.groupBox_radio.Controls.Add(this.label_UsageLatchRange);
            this.groupBox_radio.Controls.Add(this.label_UsageOutOfRange);
            this.groupBox_radio.Controls.Add(this.label_UsageUsed);
            this.groupBox_radio.Controls.Add(this.label_UsageColorUsed);
            this.groupBox_radio.Location = new System.Drawing.Point(708, 32);
            this.groupBox_radio.Name = "groupBox_radio";
            this.groupBox_radio.Size = new System.Drawing.Size(269, 108);
            this.groupBox_radio.TabIndex = 0;
            this.groupBox_radio.TabStop = false;
            // 
            // label_UsageDecrease
            // 
            this.label_UsageDecrease.Location = new System.Drawing.Point(153, 37);
            this.label_UsageDecrease.Name = "label_UsageDecrease";
            this.label_UsageDecrease.Size = new System.Drawing.Size(110, 20);
            this.label_UsageDecrease.TabIndex = 0;
            this.label_UsageDecrease.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageInCrease
            // 
            this.label_UsageInCrease.Location = new System.Drawing.Point(153, 17);
            this.label_UsageInCrease.Name = "label_UsageInCrease";
            this.label_UsageInCrease.Size = new System.Drawing.Size(110, 20);
            this.label_UsageInCrease.TabIndex = 0;
            this.label_UsageInCrease.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageColorUnLatchRange
            // 
            this.label_UsageColorUnLatchRange.Location = new System.Drawing.Point(6, 80);
            this.label_UsageColorUnLatchRange.Name = "label_UsageColorUnLatchRange";
            this.label_UsageColorUnLatchRange.Size = new System.Drawing.Size(35, 15);
            this.label_UsageColorUnLatchRange.TabIndex = 0;
            this.label_UsageColorUnLatchRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageColorLatchRange
            // 
            this.label_UsageColorLatchRange.Location = new System.Drawing.Point(6, 60);
            this.label_UsageColorLatchRange.Name = "label_UsageColorLatchRange";
            this.label_UsageColorLatchRange.Size = new System.Drawing.Size(35, 15);
            this.label_UsageColorLatchRange.TabIndex = 0;
            this.label_UsageColorLatchRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageColorOutOfRange
            // 
            this.label_UsageColorOutOfRange.Location = new System.Drawing.Point(6, 40);
            this.label_UsageColorOutOfRange.Name = "label_UsageColorOutOfRange";
            this.label_UsageColorOutOfRange.Size = new System.Drawing.Size(35, 15);
            this.label_UsageColorOutOfRange.TabIndex = 0;
            this.label_UsageColorOutOfRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageUnLatchRange
            // 
            this.label_UsageUnLatchRange.Location = new System.Drawing.Point(47, 77);
            this.label_UsageUnLatchRange.Name = "label_UsageUnLatchRange";
            this.label_UsageUnLatchRange.Size = new System.Drawing.Size(220, 20);
            this.label_UsageUnLatchRange.TabIndex = 0;
            this.label_UsageUnLatchRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageLatchRange
            // 
            this.label_UsageLatchRange.Location = new System.Drawing.Point(47, 57);
            this.label_UsageLatchRange.Name = "label_UsageLatchRange";
            this.label_UsageLatchRange.Size = new System.Drawing.Size(216, 20);
            this.label_UsageLatchRange.TabIndex = 0;
            this.label_UsageLatchRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageOutOfRange
            // 
            this.label_UsageOutOfRange.Location = new System.Drawing.Point(47, 37);
            this.label_UsageOutOfRange.Name = "label_UsageOutOfRange";
            this.label_UsageOutOfRange.Size = new System.Drawing.Size(100, 20);
            this.label_UsageOutOfRange.TabIndex = 0;
            this.label_UsageOutOfRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageUsed
            // 
            this.label_UsageUsed.Location = new System.Drawing.Point(47, 17);
            this.label_UsageUsed.Name = "label_UsageUsed";
            this.label_UsageUsed.Size = new System.Drawing.Size(100, 20);
            this.label_UsageUsed.TabIndex = 0;
            this.label_UsageUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_UsageColorUsed
            // 
            this.label_UsageColorUsed.Location = new System.Drawing.Point(6, 20);
            this.label_UsageColorUsed.Name = "label_UsageColorUsed";
            this.label_UsageColorUsed.Size = new System.Drawing.Size(35, 15);
            this.label_UsageColorUsed.TabIndex = 0;
            this.label_UsageColorUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LowSpeedAreaView
            // 
            this.LowSpeedAreaView.BeginValueColumnWidth = 0;
            this.LowSpeedAreaView.EndValueColumnWidth = 0;
            this.LowSpeedAreaView.Location = new System.Drawing.Point(502, 144);
            this.LowSpeedAreaView.Name = "LowSpeedAreaView";
            this.LowSpeedAreaView.NameColumnWidth = 0;
            this.LowSpeedAreaView.Size = new System.Drawing.Size(475, 366);
            this.LowSpeedAreaView.TabIndex = 0;
            this.LowSpeedAreaView.TabStop = false;
            this.LowSpeedAreaView.UseRateColumnWidth = 0;
            // 
            // HighSpeedAreaView
            // 
            this.HighSpeedAreaView.BeginValueColumnWidth = 0;
            this.HighSpeedAreaView.EndValueColumnWidth = 0;
            this.HighSpeedAreaView.Location = new System.Drawing.Point(21, 32);
            this.HighSpeedAreaView.Name = "HighSpeedAreaView";
            this.HighSpeedAreaView.NameColumnWidth = 0;
            this.HighSpeedAreaView.Size = new System.Drawing.Size(475, 478);
            this.HighSpeedAreaView.TabIndex = 0;
            this.HighSpeedAreaView.TabStop = false;
            this.HighSpeedAreaView.UseRateColumnWidth = 0;
            // 
            // DeviceLabelMemoryAreaConfirmDialogFXV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(998, 630);
            this.Controls.Add(this.LowSpeedAreaView);
            this.Controls.Add(this.HighSpeedAreaView);
            this.Controls.Add(this.groupBox_radio);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.groupBox_useConfirm);
            this.Controls.Add(this.label_Explain);
            this.Controls.Add(this.textBox_Explain);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceLabelMemoryAreaConfirmDialogFXV";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "DeviceLabelMemoryAreaConfirmDialogFXV";
            this.groupBox_useConfirm.ResumeLayout(false);
            this.groupBox_radio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
