/*
 * Holds shared constants and static settings for the device, label and latch memory area editor:
 * fraction separator strings, the DataID parameter slots, text and background colors, two parallel
 * sets of uint identifiers (ItemID values in the 6100 range and NID values), unit factors, default
 * capacity strings, Hi/Lo switch directions and a detail view status enum. Every member is const,
 * static or a nested enum, so all readers share the same values and no instance is needed.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class DeviceLabelMemoryAreaCommonFXV
    {
        /// <summary>Fractionの記号文字列です。</summary>
        public const string FractionBar = "/";

        /// <summary>Maskする文字列です。</summary>
        public const string MaskFractionBar = "/ ";

        /// <summary>パラメータの識別名一覧。</summary>
        public enum DataID : uint
        {
            /// <summary>
            /// Implicit values run from DevCapaHi=0 to LatchLabelAreaLo=5, so the Hi slots are 0–2
            /// and the Lo slots 3–5. The explicit 6 on Latch_DevArea_Set equals the next implicit
            /// value, so reordering the entries above it would shift their numbers but not its own.
            /// </summary>
            DevCapaHi,                                      // 16bit上位         =  受渡しID 6106
            LabelAreaHi,                                    // ラベルデバイス点数=  受渡しID 6109
            LatchLabelAreaHi,                               // Latch点数         =  受渡しID 无设定
            DevCapaLo,                                      // 16bit下位         =  受渡しID 6107
            LabelAreaLo,                                    // ラベルデバイス点数=  受渡しID 6111
            LatchLabelAreaLo,                               // Latch点数         =  受渡しID 无设定
            Latch_DevArea_Set = 6,                          // Latch & ユーザデバイス設定 = 受渡しID 6103
        };


        /// <summary>画面表示から計算するソフト動作時のパラメータ表示色です。</summary>
        public static Color Color_ChangeStr = Color.Black;
        /// <summary>
        /// These text colors and the three background colors after them are writable statics, not
        /// readonly, so any assignment changes the color for every reader.
        /// </summary>
        public static Color Color_ErrorStr = Color.Red;
        public static Color Color_NomalStr = Color.Blue;

        /// <summary>メモリー容量画面表示背景色です。（デバイスエリアの背景色）</summary>
        public static Color ColorBg_DeviceAreaCapa = Color.FromArgb(255, 209, 209);

        /// <summary>メモリー容量画面表示背景色です。（ラベルエリアデバイスの背景色）</summary>
        public static Color ColorBg_LabelAreaCapa = Color.FromArgb(203, 242, 102);

        /// <summary>メモリー容量画面表示背景色です。（ラッチラベルエリアの背景色）</summary>
        public static Color ColorBg_LatchLabelAreaCapa = Color.FromArgb(180, 235, 250);

        /// <summary>メモリー容量画面表示背景色です。（デバイスエリアHIのラッチエリアの背景色）</summary>
        public static readonly Color ColorBg_HiDeviceLatchAreaCapa = Color.FromArgb(255, 233, 155);

        /// <summary>メモリー容量画面表示背景色です。（デバイスエリアLOのラッチエリアの背景色）</summary>
        public static readonly Color ColorBg_LoDeviceLatchAreaCapa = Color.FromArgb(245, 172, 115);

        /// <summary>メモリー容量画面表示背景色です。（カレントの背景色）</summary>
        public static readonly Color ColorBg_CurrentArea = Color.FromArgb(204, 204, 204);

        /// <summary>
        /// Differs from ColorBg_CurrentArea by one in each channel (205 against 204), so the two
        /// compare unequal though they look alike.
        /// </summary>
        public static readonly Color GraphMaskColor = Color.FromArgb(205, 205, 205);

        /// <summary>
        /// These numbers match the 受渡しID values cited beside DataID. For example, 6106 goes with
        /// DevCapaHi and 6111 with LabelAreaLo.
        /// </summary>
        public const uint ItemID_Option_Battery_Setting = 6101; //ユニット概要(デバイス・ラベル用途)
        public const uint ItemID_Latch_LaArea           = 6113; //Latchエリアの容量
        public const uint ItemID_DevArea_HI             = 6106; //デバイスエリアHIの容量
        public const uint ItemID_DevArea_LO             = 6107; //デバイスエリアLOの容量
        public const uint ItemID_Latch_DevArea_Set      = 6103; //Latch＆デバイスの容量
        public const uint ItemID_PCDev_Label_Capa       = 6104; //ユーザデバイス画面のデバイスエリアの容量値
        public const uint ItemID_PCDev_LatchLabel_Capa  = 6105; //ユーザデバイス画面のLatchエリアの容量値
        public const uint ItemID_DevHI_Set              = 6109; //ラベルエリアデバイスエリアHIの点数
        public const uint ItemID_DevLo_Set              = 6111; //ラベルエリアデバイスエリアLOの点数

        public const uint ItemID_Device_Label_MemoryArea_Setting = 6130; //Device_Label_Latch_MemoryAreaSetting

        /// <summary>
        /// NID values are numbered apart from the ItemID values. Names pair them, as
        /// ItemID_DevArea_HI 6106 with NID_DevArea_HI 2209, but no fixed offset links the two sets.
        /// </summary>
        public const uint NID_Option_Battery_Setting    = 2205; //Battery付属?
        public const uint NID_Latch_LaArea              = 2208; //ラベルエリア
        public const uint NID_DevArea_HI                = 2209; //16ビット上位
        public const uint NID_DevArea_LO                = 2210; //16ビット下位
        public const uint NID_Latch_DevArea_Set         = 2206; //有効ラッチ点数設定
        public const uint NID_PCDev_Label_Capa          = 1003; //ユーザデバイス画面のデバイスエリアの容量値
        public const uint NID_PCDev_LatchLabel_Capa     = 1004; //ユーザデバイス画面のLatchエリアの容量値
        public const uint NID_LocalDev_RangeList        = 2030; //公開デバイス
        public const uint NID_Latch_RangeList           = 2045; //公開Latch

        /// <summary>
        /// Plain uint factors. For example, 3 * UNIT_KILO gives 3072 and 3 * UNIT_WORD gives 6.
        /// </summary>
        public const uint UNIT_KILO = 1024;             //単位(K)
        public const uint UNIT_WORD = 2;                //単位(ワード)

        /// <summary>
        /// Capacities are kept as strings, so callers must parse them before any arithmetic.
        /// LoDevHiAreaCapa and LoLabelAreaCapa hold the same text "12".
        /// </summary>
        public const string HiDevAreaCapa = "7";        //デバイスエリアHI
        public const string LoDevHiAreaCapa = "12";     //デバイスエリアHI(16ビット上位モード時)
        public const string HiLabelAreaCapa = "4";      //ラベルエリアHI
        public const string LoDevAreaCapa = "35";       //デバイスエリアLO
        public const string LoLabelAreaCapa = "12";     //ラベルエリアLO
        public const string LatchAreaCapa = "1";        //ラッチエリア

        /// <summary>
        /// Only these two directions are defined: 0 for Hi to Lo and 1 for Lo to Hi.
        /// </summary>
        public const uint SwitchHiToLo = 0;
        public const uint SwitchLoToHi = 1;

        /// <summary>
        /// Each value is set explicitly, so the statuses stay 0, 1 and 2 even if the entries are
        /// reordered.
        /// </summary>
        public enum DetailViewStatus
        { 
            NonError = 0,
            Error = 1,
            Disable = 2,             //Disable(背景色/文字色)
        };
    }
}
