/*
 * Carries the outcome of a file conversion: one UnitParamExError code and the ushort block numbers
 * that the file output targets, such as the 0xB000, 0xB0B0 and 0xB0B1 block numbers defined in
 * ParamDefine. The enum at the end of the file lists the possible codes, from no error through a
 * fallback to defaults, a version warning, and a write failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Camera.CameraConfigurationSetting.Model.ValueObjects
{
    /// <summary>
    /// ファイル変換結果クラス。
    /// </summary>
    internal class UnitParamExResult
    {
        #region プロパティ

        /// <summary>
        /// 変換エラー内容。
        /// </summary>
        public UnitParamExError UnitParamExError { get; }
        
        /// <summary>
        /// 対象ファイル出力データブロック情報。
        /// </summary>
        public ReadOnlyCollection<ushort> TargetBlockNoList { get; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitParamExError">ファイル変換エラー内容。</param>
        /// <param name="targetBlockNoList">対象ファイル出力データブロック情報リスト。</param>
        public UnitParamExResult(UnitParamExError unitParamExError, List<ushort> targetBlockNoList)
        {
            // Checks for null itself, so the exception names targetBlockNoList. The error code is
            // not checked, so any enum value is accepted.
            if (targetBlockNoList == null)
            {
                throw new ArgumentNullException("targetBlockNoList");
            }
            this.UnitParamExError = unitParamExError;
            // Wraps the list rather than copying it, so later changes to the caller's list appear
            // in TargetBlockNoList.
            this.TargetBlockNoList = new ReadOnlyCollection<ushort>(targetBlockNoList);
        }

        #endregion
    }
    /// <summary>
    /// ファイル変換エラー内容クラス。
    /// </summary>
    internal enum UnitParamExError
    {
        /// <summary>
        /// エラーなし。
        /// </summary>
        NONE,

        /// <summary>
        /// ファイルタイプ_対象BlocKNo
        /// </summary>
        FILE_TARGET_BLOCK,

        /// <summary>読み込み・書き込みとも正常。</summary>
        NoError,

        /// <summary>読み込んだデータが使えず、既定値で作り直す。</summary>
        CreateDefault,

        /// <summary>読み込めたが、版数の異なるデータを含む。</summary>
        VersionWarning,

        /// <summary>ファイルの書き込み失敗。</summary>
        FileWriteError,
    }
}
