/*
 * Adds rotary cutter and slitter input limits to the same partial CamDataConstants class, along
 * with markers for unset rotary cutter LREAL fields. Slitter length minimums of 1e-14 match
 * PROFILE_RANGE_VALUE_MIN, and most maximums are 1e10.
 */
using System;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    internal static partial class CamDataConstants
    {
        #region ロータリーカッター
        // [ローレット送り量]最大値
        public const int CutterNumMax = 256;
        // [ローレット送り量]最小値
        public const int CutterNumMin = 1;
        #endregion ロータリーカッター

        #region スリッター
        // [分解能]最大値
        public const int ResolutionMax = 32768;
        // [分解能]最小値
        public const int ResolutionMin = 8;  

        // [同期ローラ移動量比率]最大値
        public const double SyncAccRatioMax= 50.0;
        // [同期ローラ移動量比率]最小値
        public const double SyncAccRatioMin = -50.0;

        // [1シート長]最大値
        public const double SheetLengthMax = 1e+10;
        // [1シート長]最小値
        public const double SheetLengthMin = 1e-14;

        // [同期幅]最大値
        public const double SheetSyncWidthMax = 1e+10;
        // [同期幅]最小値
        public const double SheetSyncWidthMin = 1e-14;

        // [同期軸位置作成長]最大値
        public const double SyncAxialLengthMax = 9.99999999999999e+9;
        // [同期軸位置作成長]最小値
        public const double SyncAxialLengthMin = 1e-14;

        // [同期ポジション初期量]最大値
        public const double SyncPosAdjMax = 1e+10;
        // [同期ポジション初期量]最小値
        public const double SyncPosAdjMin = -1e+10;

        // [加減速距離]最大値
        public const double AccDecWidthMax = 1e+10;
        // [加減速距離]最小値
        public const double AccDecWidthMin = -1e+10;
        #endregion スリッター

        #region ロータリーカッター

        /// <summary>
        /// Both markers lie outside the accepted input ranges. Double.MaxValue is far above any
        /// limit such as 1e10, and 0 is below CutterNumMin of 1.
        /// </summary>
        public const ushort ROT_CUTTER_LREAL_USHORT_INVALID = 0;
        public const double ROT_CUTTER_LREAL_DOUBLE_INVALID = Double.MaxValue;

        #endregion ロータリーカッター
    }
}
