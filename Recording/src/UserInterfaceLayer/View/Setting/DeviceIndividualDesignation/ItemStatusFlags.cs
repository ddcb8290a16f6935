using System;

namespace Recording.UserInterfaceLayer.View.Setting.DeviceIndividualDesignation
{
    /// <summary>
    /// 項目ステータスフラグ
    /// </summary>
    [Flags]
    internal enum ItemStatusFlags
    {
        /// <summary>
        /// 継承
        /// </summary>
        None = 0,

        /// <summary>
        /// 未変換または非該当デバイスのため前景色を赤にする
        /// </summary>
        ForeColorRedByUnconvertedOrNoTarget = 0b00000001,

        /// <summary>
        /// 度数レンジ外により前景色を赤にする
        /// </summary>
        ForeColorRedByOutOfRange = 0b00000100,

        /// <summary>
        /// 度数レンジの読み込みエラーにより背景色を赤にする
        /// </summary>
        BackColorRedByValidationError = 0b00001000,

        /// <summary>
        /// 読み取り専属性に設定する（無効属性）
        /// </summary>
        ReadOnly = 0b00010000,

        /// <summary>
        /// 依存読み取り専属性に設定する（無効属性）
        /// </summary>
        ReadOnlyByDependicy = 0b00100000,

        /// <summary>
        /// 入力モードによる読み取り専属性に設定する
        /// </summary>
        ReadOnlyByInputMode = 0b01000000,

        /// <summary>
        /// 安全周期と標準プログラム混在デバイスによる初期染発デバイス表示
        /// </summary>
        SafetyCycleTimeAndStanderdProgram = 0b0000000100000000,

        /// <summary>
        /// 安全プログラムと標準デバイス混在デバイスによる初期染発デバイス表示
        /// </summary>
        SafetyProgramAndStanderdDevice = 0b0000001000000000,

        /// <summary>
        /// 標準プログラムと安全デバイス混在デバイスによる初期染発デバイス表示
        /// </summary>
        StanderdProgramAndSafetyDevice = 0b0000010000000000,

        /// <summary>
        /// 安全周期と標準デバイス混在デバイスによる初期染発デバイス表示
        /// </summary>
        SafetyCycleTimeAndStanderdDevice = 0b0000100000000000
    }
}
