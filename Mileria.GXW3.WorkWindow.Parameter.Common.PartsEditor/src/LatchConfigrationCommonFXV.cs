/*
 * Holds shared keys, colours and size constants for the parts editor's capacity displays.
 * LatchConfigrationCommonFXV groups the latch/label area values, and
 * DeviceLabelMemoryConfigrationCommon supplies the DataID keys, unit sizes and colour kinds used
 * by the memory configuration control.
 */
using System;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class LatchConfigrationCommonFXV
    {        
        /// <summary>
        /// Dataテーブルのキー項目
        /// </summary>
        public enum DataID : uint
        {
            /// <summary>
            /// The values are explicit, so each key stays fixed if entries are reordered.
            /// </summary>
            LatchLabelAreaGray          = 0, //ラッチ/ラベルエリアバーの背景色
            LatchDevHiTotal             = 1,
            LatchLabelArea              = 2,
            UsedCapaValue               = 3,
            AreaCapaValue               = 4,
            Note                        = 5,
            Color_UsedCapacity          = 6,
        }
        
        /// <summary>
        /// 背景色
        /// </summary>
        public static Color ColorBg_LatchLabelAreaCapa = Color.FromArgb(180, 235, 250);
        /// <summary>
        /// A second background colour, alongside the blue one above.
        /// </summary>
        public static Color ColorBg_Invaild = Color.LightGray;

        public enum BgColorType
        {
            Blue = 0,
            Gray = 1
        }

        /// <summary>
        /// 文字色
        /// </summary>
        public enum FgColorType
        {
            Normal = 0,
            Error  = 1
        }

        
        /// <summary>
        /// Display text used when there is no data.
        /// </summary>
        public const string LatchLabelAreaDataNone = "--";      //データなし

        public const UInt32 NID_PCDev_LatchLabel_Capa  = 1004u;   //ラッチ・ラベルエリア容量

         public const UInt32 NID_Latch_LaArea = 0x8A0u;

        public const UInt32 NID_Option_Battery_Setting = 2205u;

        public const uint UNIT_KILO = 1024;
        /// <summary>
        /// 0x3000 is 12288 bytes, or 12 * UNIT_KILO.
        /// </summary>
        public const uint AREA_CAPACITY = 0x3000u;
        /// <summary>
        /// 5 * 1024 = 5120.
        /// </summary>
        public const uint AREA_CAPACITY_5K = 5 * UNIT_KILO;
    }

     public class DeviceLabelMemoryConfigrationCommon
     {
        //=================================================================
        /// <summary magic="PartsEditor.DATA_ID">
        /// DataテーブルIDを示します
        /// </summary>
        //=================================================================
        public enum DataID : uint
        {
            /// <summary>
            /// The values are implicit and count from 0 in declaration order, so TotalCapacity is
            /// 0, UsedCapacity is 10 and Color_UsedCapacity is 11. Inserting a member shifts every
            /// later key.
            /// </summary>
            TotalCapacity,          // 総容量
            SRAMCapacity,           // SRAMエリア
            DeviceCapacity,         // デバイスメモリエリア
            LabelCapacity,          // ラベルエリア (装置ラベルエリア 兼 デバイスラベルエリア)
            LatchLabelCapacity,     // ラッチ/ラベルエリア
            FileStoreCapacity,      // ファイルストレージエリア
            SafetyDeviceCapacity,   // 安全デバイスエリア
            SafetyLocalDevCapacity, // 安全シーケンスローカルデバイスエリア
            SafetyLabelCapacity,    // 安全シーケンスラベルエリア
            SafetySharedCapacity,   // 共有安全デバイス
            UsedCapacity,           // 使用容量値
            Color_UsedCapacity,     // 使用容量値文字色
            Color_SafetyDeviceCapacity,
            Color_SafetyLocalDevCapacity,
            Color_SafetyLabelCapacity,
        };

        /// <summary>
        /// 1048576 = 1024 * 1024.
        /// </summary>
        public const uint UNIT_MEGA = 1048576;
        public const uint UNIT_KILO = 1024;
        /// <summary>
        /// Divisor CapSRAM uses when converting the stored SRAM value.
        /// </summary>
        public const uint UNIT_WORD = 2;
        //=================================================================
        /// <summary>
        /// 文字色を示します
        /// </summary>
        //=================================================================
        public enum ColorType
        {
            /// <summary>
            /// GetData chooses Error only when used capacity exceeds the total.
            /// </summary>
            Normal = 0,                         //黒
            Error = 1,                          //赤
        }
    }
}
