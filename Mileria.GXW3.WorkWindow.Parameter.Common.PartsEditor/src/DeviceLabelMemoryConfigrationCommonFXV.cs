/*
 * Gathers the entity IDs, capacity limits, colours and enums for the device/label memory area
 * graph, and a modal-dialog control that feeds that graph. At initialization the control picks the
 * lower area limit from hardware support info, reads five entity values, and registers one change
 * handler per entity ID so its fields follow later edits. GetData turns the fields into a GraphDTO
 * keyed by DataID: capacities, placeholder strings, background colour kinds and, for each side, an
 * Error or Normal colour from comparing used capacity with the area limit. The latch flag decides
 * whether the label and latch label areas are counted and drawn on the upper or the lower side.
 */
using System;
using System.Drawing;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>デバイス/ラベルメモリエリア設定画面用の共通定義クラス</summary>
    public class DeviceLabelMemoryConfigrationCommonFXV
    {
        /// <summary>ラベルエリアのデータ無しで表示する文字列</summary>
        public const string LabelAreaDataNone = "--";

        /// <summary>H/W,S/Wで管理している、(簡易版)デバイスラベルエリア容量のエンティティID＠上高速エリア</summary>
        public const uint NID_DevArea_HI = 2209;

        /// <summary>H/W,S/Wで管理している、(簡易版)デバイスラベルエリア容量のエンティティID＠下高速エリア</summary>
        public const uint NID_DevArea_LO = 2210;

        /// <summary>ラッチラベル領域使用時のデバイス/ラベルエリア設定容量のエンティティID</summary>
        public const uint NID_Latch_DevArea_Set = 2206;

        /// <summary>PCの通電データのラベルエリア容量</summary>
        public const uint NID_PCDev_Label_Capa = 1003;

        /// <summary>
        /// Entity ID of the latch label area capacity; ReadEntity reads it and UpdateLatchLabelCap
        /// receives its changes.
        /// </summary>
        public const uint NID_PCDev_LatchLabel_Capa = 1004;


        /// <summary>KByte計算用</summary>
        public const uint UNIT_KILO = 1024;

        public const uint UNIT_WORD = 2;

        /// <summary>ハード搭載のデバイスラベルエリア容量 (KByte)@上高速エリア</summary>
        public const uint AREA_CAPACITY_HI = 3 * 4096;

        /// <summary>ハード搭載のデバイスラベルエリア容量 (KByte)@下高速エリア</summary>
        public const uint AREA_CAPACITY_LO = 63 * 1024;

        /// <summary>例外ケース 48（KByte）</summary>
        public const uint AREA_CAPACITY_LO_NO_EX = 48 * 1024;

        /// <summary>表示色</summary>
        public static Color ColorBg_LabelAreaGroup = Color.FromArgb(255, 255, 153);		//膜側表示用黄
        /// <summary>
        /// These are static fields rather than constants because Color values cannot be const in
        /// C#.
        /// </summary>
        public static Color ColorBg_LabelAreaCapa = Color.FromArgb(203, 242, 102);		//膜側表示用緑
        public static Color ColorBg_LatchLabelAreaCapa = Color.FromArgb(180, 235, 250);	//膜側表示用青

        public static Color ColorBg_Invaild = Color.LightGray;                             //グレー

        /// <summary>
        /// Keys of the GraphDTO entries built by GetData, cast to uint. Values are numbered
        /// implicitly from 0 in declaration order (DevCapaHi 0 up to Color_UsedCapacityLo 17), so
        /// inserting or reordering members renumbers every later key.
        /// </summary>
        public enum DataID : uint
        {
            DevCapaHi,
            LabelAreaHi,
            LatchLabelAreaHi,
            /// <summary>
            /// The three Gray keys carry a BgColorType instead of a number: Gray when the side
            /// holds no label areas, otherwise Yellow, Green and Blue.
            /// </summary>
            LabelAreaGroupHiGray,
            LabelAreaHiGray,
            LatchLabelAreaHiGray,

            UsedCapaHi,
            AreaCapaHi,
            Color_UsedCapacityHi,

            /// <summary>
            /// The lower-side keys mirror the upper-side keys one for one, offset by 9.
            /// </summary>
            DevCapaLo,
            LabelAreaLo,
            LatchLabelAreaLo,
            LabelAreaGroupLoGray,
            LabelAreaLoGray,
            LatchLabelAreaLoGray,

            UsedCapaLo,
            AreaCapaLo,
            Color_UsedCapacityLo,
        };
        /// <summary>
        /// Background kinds stored under the Gray keys.
        /// </summary>
        public enum BgColorType : int
        {
            Yellow,			//グラフ膜側表示用黄
            Green,			//グラフ表示用緑
            Blue,			//グラフ表示用青
            Gray,			// グレー
        };
        /// <summary>
        /// Stored under the Color_UsedCapacity keys: Error when used capacity is above the area
        /// limit, Normal otherwise, equality included.
        /// </summary>
        public enum FgColorType : int
        {
            Normal,
            Error
        };

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceLabelMemoryConfigrationCommonFXV()
        {

        }
    }
    /// <summary>
    /// Feeds the device/label memory graph dialog with values kept in step with the entity through
    /// change notifications; it overrides InitializeControl and GetData of the base modal-dialog
    /// control.
    /// </summary>
    public class DeviceLabelMemoryConfigrationControlFXV : PartsEditorModalDialogControl, IAvailabilityConfirmation
    {
        /// <summary>コンストラクタ</summary>
        public DeviceLabelMemoryConfigrationControlFXV(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
            // このクラスのControlを作る時は、サブクラスのインスタンスを渡す。(ダイアログ表示するかは、外部から指定する。ダイアログの方針はツリー式と同じ)
            // 今後、変更の可能性が高い都合上、継承にして1Classにしています。
            m_Dialog = new DeviceLabelMemoryConfigrationGraphDialogFXV();
        }
        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <returns>初期化結果</returns>
        protected override bool InitializeControl()
        {
             // Every value is reset first, so a repeated initialization starts from zero with the
             // latch flag off before the entity is read.
             m_ullHiSpeedCapa = 0;
            m_ullLoSpeedCapa = 0;
            m_ullLabelArea = 0;
            m_ullLatchLabelArea = 0;
            m_bLatchDevAreSed = false;
            // The upper area limit is fixed at 3 × 4096 = 12288, whatever the hardware.
            m_ullHiAreaCapa = DeviceLabelMemoryConfigrationCommonFXV.AREA_CAPACITY_HI;

            var serviceProvider = new ServiceProvider();
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoProvider;
            serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoProvider);
            // The hardware support value selects the lower area limit: 1 or 2 give 48 × 1024 =
            // 49152, any other value 63 × 1024 = 64512.
            m_iPattern = hwInfoProvider.GetSupportInfo(1, 11201);

            if (m_iPattern == 1)
            {
                m_ullLoAreaCapa = DeviceLabelMemoryConfigrationCommonFXV.AREA_CAPACITY_LO_NO_EX;
            }
            else if (m_iPattern == 2)
            {
                m_ullLoAreaCapa = DeviceLabelMemoryConfigrationCommonFXV.AREA_CAPACITY_LO_NO_EX;
            }
            else
            {
                m_ullLoAreaCapa = DeviceLabelMemoryConfigrationCommonFXV.AREA_CAPACITY_LO;
            }

            // Entity values are read before the handlers are registered; later edits then arrive
            // through the handlers.
            ReadEntity();

            // One handler per entity ID; each only stores the new value, and the graph picks it up
            // at the next GetData.
            this.m_EventTransferInstance.SetNotify(m_llElementID, DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_HI, UpdateDeviceHiCap);
            this.m_EventTransferInstance.SetNotify(m_llElementID, DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_LO, UpdateDeviceLoCap);
            this.m_EventTransferInstance.SetNotify(m_llElementID, DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_Label_Capa, UpdateLabelCap);
     		this.m_EventTransferInstance.SetNotify(m_llElementID, DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_LatchLabel_Capa, UpdateLatchLabelCap);
            this.m_EventTransferInstance.SetNotify(m_llElementID, DeviceLabelMemoryConfigrationCommonFXV.NID_Latch_DevArea_Set, UpdateLatchDevAreaSet);

            return true;
        }
        private void ReadEntity()
        {
            // ulCapa is reset to 0 before each read, so a read that leaves it unchanged stores 0
            // and not the previous entity's value.
            uint ulCapa = 0;
            m_EntityAccessor.GetEditingValue_UInteger(DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_HI, ref ulCapa);
            m_ullHiSpeedCapa = ulCapa;
            ulCapa = 0;
            m_EntityAccessor.GetEditingValue_UInteger(DeviceLabelMemoryConfigrationCommonFXV.NID_DevArea_LO, ref ulCapa);
            m_ullLoSpeedCapa = ulCapa;
            ulCapa = 0;
            m_EntityAccessor.GetEditingValue_UInteger(DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_Label_Capa, ref ulCapa);
            m_ullLabelArea = ulCapa;
			ulCapa = 0;
            m_EntityAccessor.GetEditingValue_UInteger(DeviceLabelMemoryConfigrationCommonFXV.NID_PCDev_LatchLabel_Capa, ref ulCapa);
            m_ullLatchLabelArea = ulCapa;
            // The boolean is read straight into the field, which InitializeControl set to false.
            m_EntityAccessor.GetEditingValue_Boolean(DeviceLabelMemoryConfigrationCommonFXV.NID_Latch_DevArea_Set, ref m_bLatchDevAreSed);
        }

        /// <summary>
        /// ダイアログ表示用のデータを作成する。
        /// </summary>
        /// <returns>Dialog表示用Data</returns>
        protected override GraphDTO GetData()
        {
            // エンティティから読み込んだ値を代入。
            GraphDTO Graph1Dto = new GraphDTO();
            // The upper side is filled first and then the lower side, each ending with used
            // capacity, area limit and the colour chosen by comparing them.
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.DevCapaHi, m_ullHiSpeedCapa);
            // With the latch flag off the upper side shows the placeholder string and gray for the
            // label areas, because UsedLoCapa counts them on the lower side; with the flag on the
            // roles swap.
            if (!m_bLatchDevAreSed)
            {
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHi,DeviceLabelMemoryConfigrationCommonFXV.LabelAreaDataNone);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHi, DeviceLabelMemoryConfigrationCommonFXV.LabelAreaDataNone);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
            }
            else
			{
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHi, m_ullLabelArea);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHi, m_ullLatchLabelArea);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Yellow);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Green);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaHiGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Blue);
			}
			
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaHi, UsedHiCapa);
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.AreaCapaHi, m_ullHiAreaCapa);
            // Example: latch on, upper capacity 8000, label 3000 and latch label 2000 give used
            // 13000, above 12288, so Error.
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.Color_UsedCapacityHi, m_ullHiAreaCapa < UsedHiCapa ? DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Error : DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Normal);

            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.DevCapaLo, m_ullLoSpeedCapa);
			
			
			// Mirror of the upper-side branch: label values and colours appear here only when the
			// latch flag is off.
			if (!m_bLatchDevAreSed)
			{
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLo, m_ullLabelArea);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLo, m_ullLatchLabelArea);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Yellow);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Green);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Blue);
			}
			else
			{
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLo, DeviceLabelMemoryConfigrationCommonFXV.LabelAreaDataNone);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLo, DeviceLabelMemoryConfigrationCommonFXV.LabelAreaDataNone);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaGroupLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LabelAreaLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
                Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.LatchLabelAreaLoGray, DeviceLabelMemoryConfigrationCommonFXV.BgColorType.Gray);
			}
			Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.UsedCapaLo, UsedLoCapa);
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.AreaCapaLo, m_ullLoAreaCapa);
            // Example: latch off, lower capacity 40000, label 8000 and latch label 4000 give used
            // 52000, which is Error against the 49152 limit of patterns 1 and 2 and Normal against
            // 64512.
            Graph1Dto.Add((uint)DeviceLabelMemoryConfigrationCommonFXV.DataID.Color_UsedCapacityLo, m_ullLoAreaCapa < UsedLoCapa ? DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Error : DeviceLabelMemoryConfigrationCommonFXV.FgColorType.Normal);

            return Graph1Dto;
        }

        /// <summary>上高速エリア容量変更時のイベント受け取り</summary>
        public void UpdateDeviceHiCap(ParamEventArgs args)
        {
            m_ullHiSpeedCapa = GetUInteger(args);
        }
        /// <summary>下高速エリア容量変更時のイベント受け取り</summary>
        public void UpdateDeviceLoCap(ParamEventArgs args)
        {
            m_ullLoSpeedCapa = GetUInteger(args);
        }
        /// <summary>ラベルエリア容量変更（PC）時のイベント受け取り</summary>
        public void UpdateLabelCap(ParamEventArgs args)
        {
            m_ullLabelArea = GetUInteger(args);
        }
		 /// <summary>ラッチラベルエリア容量変更（PC）時のイベント受け取り</summary>
        public void UpdateLatchLabelCap(ParamEventArgs args)
        {
            m_ullLatchLabelArea = GetUInteger(args);
        }
        /// <summary>デバイス/ラベルエリア設定(ラッチラベル領域使用／未使用)変更（PC）時のイベント受け取り</summary>
        public void UpdateLatchDevAreaSet(ParamEventArgs args)
        {
            // Any argument that does not yield true turns the flag off, which moves the label
            // areas to the lower side at the next GetData.
            m_bLatchDevAreSed = GetBool(args);
        }

        /// <summary>設定内容の有効確認（常に有効）</summary>
        public bool IsAvailable()
        {
                return true;
        }

        /// <summary>イベント引数から整数を抜き出す</summary>
        private ulong GetUInteger(ParamEventArgs args)
        {
            // Returns 0 when the intermediate value is not an unsigned-integer parameter or the
            // text does not parse, since TryParse sets ulData to 0 on failure.
            ulong ulData = 0;
            // With bParam1 false the value comes as an intermediate parameter object; with it true
            // it comes as text in args.String.
            if (args.bParam1 == false)
            {
                CGCParam_IntermediateParam_UInteger obj = (args.IntParam) as CGCParam_IntermediateParam_UInteger;
                if (obj != null)
                {
                    uint tempulong = 0;
                    obj.GetUInteger(ref tempulong);
                    ulData = tempulong;
                }
            }
            else
            {
                ulong.TryParse(args.String, out ulData);
            }
            return ulData;
        }
        /// <summary>イベント引数から真偽値を抜き出す</summary>
        private bool GetBool(ParamEventArgs args)
        {
            // Starts false, and false is returned when bParam1 is true or the object is not a
            // boolean parameter.
            bool bCondition = false;
            if (args.bParam1 == false)
            {
                CGCParam_IntermediateParam_Bool obj = (args.IntParam) as CGCParam_IntermediateParam_Bool;
                if (obj != null)
                {
                    obj.GetCondition(ref bCondition);
                }
            }
            return bCondition;
        }
        /// <summary>
        /// Upper-side usage is the upper capacity alone with the latch flag off, plus the label and
        /// latch label areas with it on; every operand holds a uint-sized value, so the sum cannot
        /// overflow ulong.
        /// </summary>
        private ulong UsedHiCapa
        {
            get
            {
                ulong iNumUsedHi = 0;

                if (!m_bLatchDevAreSed) //ラッチ未使用
                {
                    iNumUsedHi = m_ullHiSpeedCapa;
                }
                else //ラッチ使用
                {
                    iNumUsedHi = m_ullHiSpeedCapa + m_ullLabelArea + m_ullLatchLabelArea;
                }

                return iNumUsedHi;
            }
        }
        /// <summary>
        /// The label areas are added here exactly when UsedHiCapa leaves them out, so each is
        /// counted on one side only.
        /// </summary>
        private ulong UsedLoCapa
        {
            get
            {
                ulong iNumUsedLo = 0;

                if (!m_bLatchDevAreSed) //ラッチ未使用
                {
                    iNumUsedLo = m_ullLoSpeedCapa + m_ullLabelArea + m_ullLatchLabelArea;
                }
                else //ラッチ使用
                {
                    iNumUsedLo = m_ullLoSpeedCapa;
                }

                return iNumUsedLo;
            }
        }

        // decleare
        ulong m_ullHiSpeedCapa;
        ulong m_ullLoSpeedCapa;
        ulong m_ullLabelArea;
        ulong m_ullLatchLabelArea;
        /// <summary>
        /// Limits compared against UsedHiCapa and UsedLoCapa in GetData; both are set once in
        /// InitializeControl.
        /// </summary>
        ulong m_ullHiAreaCapa;
        ulong m_ullLoAreaCapa;

        /// <summary>
        /// Latch flag from entity 2206; it decides which side counts and shows the label areas.
        /// </summary>
        bool m_bLatchDevAreSed;

        /// <summary>
        /// Support value read at initialization and used only to pick m_ullLoAreaCapa.
        /// </summary>
        int m_iPattern;

    }

}
