/*
 * Groups the 16 save trigger rows of one setting number with a CPU stop error flag and a camera
 * event trigger setting. Most Change methods take a row index and an untyped GUI argument, forward
 * them to the matching SaveTriggerData method, and hand back its error ID and message arguments.
 * ChangeTimeout and ChangeUnit first check the argument's runtime type and throw ArgumentException
 * when it does not match. The derived properties decide whether extended block records 61h and 62h
 * are needed: 61h follows the CPU stop flag, and 62h follows any row that is set with the Timeout
 * type.
 */
using System;
using System.Collections.Generic;
using Recording.BusinessLogicLayer.ModelData.Common;
using System.Linq;
using System.Globalization;
using Recording.BusinessLogicLayer.DefinitionData.DeviceDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Setting.CameraEventTrigger;

namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
    /// <summary>
    /// 保存トリガ設定データクラス。
    /// </summary>
    internal class SaveTriggerSetting
    {
        /// <summary>
        /// トリガ数
        /// </summary>
        private const int TriggerDataNum = 16;
        /// <summary>
        /// Filled with 16 rows in the constructor, row i having Index i; this class resets the rows
        /// in place and never adds or removes any afterwards.
        /// </summary>
        public List<SaveTriggerData> TriggerData { get; private set; } = new List<SaveTriggerData>();

        /// <summary>
        /// CPUストップエラー時に保存を行うかの初期値。
        /// </summary>
        private const bool CPUStopErrorSaveDefault = false;

        /// <summary>
        /// EX_Blockレコード種別62hが必要かを判定する。
        /// </summary>
        public bool IsRequiredExBlock62h
        {
            get
            {
                // True when at least one row is set and uses the Timeout type.
                return TriggerDataEx.Any();
            }
        }

        /// <summary>
        /// タイムアウト動作時に保存を行うトリガ設定。
        /// </summary>
        public List<SaveTriggerData> TriggerDataEx
        {
            get
            {
                // Builds a new list on each read, sorted by Index, so callers can change the
                // result without affecting TriggerData.
                return TriggerData
                    .Where(data => data.IsRequiredExBlock62h)
                    .OrderBy(data => data.Index)
                    .ToList();
            }
        }

        /// <summary>
        /// EX_Blockレコード種別61hが必要かを判定する。
        /// </summary>
        public bool IsRequiredExBlock61h
        {
            get
            {
                // Mirrors the flag directly; no other condition applies.
                return CPUStopErrorSave;
            }
        }

        /// <summary>
        /// CPUストップエラー時に保存を行うか。
        /// </summary>
        public bool CPUStopErrorSave { get; private set; }

        /// <summary>
        /// カメライベントトリガ設定クラス
        /// </summary>
        public CameraEventTriggerSetting CameraEventTriggerSetting { get; private set; }

        /// <summary>
        /// 保存トリガ設定クラスのコンストラクタ。
        /// </summary>
        public SaveTriggerSetting(int settingNo)
        {
            // 保存トリガを初期化
            for(int idx =0; idx<TriggerDataNum; idx++)
            {
                // Each row derives its write target from settingNo and its own index, so the rows
                // differ only in the index passed as the last write target argument.
                TriggerData.Add(new SaveTriggerData(idx,settingNo));
            }

            // Created after the rows, with the same setting number.
            CameraEventTriggerSetting = new CameraEventTriggerSetting(settingNo);
        }

        /// <summary>
        /// 各データを初期化する。
        /// </summary>
        public void RestoreDefault()
        {
            // Rows are reset in place, so references held elsewhere stay valid; Index and the
            // write targets are untouched.
            for (int cnt = 0; cnt < TriggerDataNum; cnt++)
            {
                TriggerData[cnt].RestoreDefault();
            }

            CPUStopErrorSave = CPUStopErrorSaveDefault;

            CameraEventTriggerSetting.RestoreDefault();

        }

        /// <summary>
        /// トリガタイプを変更する。
        /// </summary>
        public bool ChangeTriggerType(int targetIndex,
            Object triggerType, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Passes straight through; a targetIndex outside 0 to 15 throws
            // ArgumentOutOfRangeException from the list indexer.
            return TriggerData[targetIndex].ChangeTriggerType(
                triggerType, out errorId, out outArgs);
        }

        /// <summary>
        /// タイムアウトの変更を行う。
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="timeout"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        public bool ChangeTimeout(int targetIndex,
            Object timeout, out MainPanelModelDataUtility.ModelDataErrorId errorId,
            out string[] outArgs)
        {
            // The timeout must arrive as text; any other type, or null, throws ArgumentException
            // instead of returning an error ID.
            var timeoutAsString = timeout as String;

            if (timeoutAsString == null)
            {
                throw new ArgumentException(string.Empty, "timeout");
            }

            SaveTriggerData target = GetTriggerData(targetIndex);

            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;

            uint convertedTime;

            // Conversion to seconds runs first, and ChangeTimeout runs only if it succeeded, so
            // both a parse failure and an out-of-range value end up as ErrorRange.
            errorId = target.ConvertTime(timeoutAsString, out convertedTime);

            if (errorId == MainPanelModelDataUtility.ModelDataErrorId.None)
            {
                errorId = target.ChangeTimeout(convertedTime);
            }

            if (errorId == MainPanelModelDataUtility.ModelDataErrorId.ErrorRange)
            {
                // The message arguments are the limits in the row's selected unit, for example "1"
                // and "1440" for minutes, while the check itself was made in seconds.
                outArgs = GetTimeoutRangeArgument(targetIndex);
                return false;
            }
            else if (errorId == MainPanelModelDataUtility.ModelDataErrorId.None)
            {
                outArgs = null;
                return true;
            }
            else
            {
                // Any other error code is reported as ErrorRange with two empty message arguments.
                outArgs = new String[] { String.Empty, String.Empty };
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
                return false;
            }
        }

        /// <summary>
        /// 単位の変更処理を行う。
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="unit"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        public bool ChangeUnit(int targetIndex,
            Object unit, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Requires a boxed UInt16; any other type, or null, throws ArgumentException.
            if (!(unit is UInt16))
            {
                throw new ArgumentException(string.Empty, "unit");
            }

            UInt16 typedUnit = (UInt16)unit;

            SaveTriggerData target = GetTriggerData(targetIndex);

            // Resets the timeout to one unit of the new unit, since the optional reset flag keeps
            // its default of true.
            errorId = target.ChangeUnit(typedUnit);

            outArgs = null;

            return (errorId == MainPanelModelDataUtility.ModelDataErrorId.None);
        }

        /// <summary>
        /// トリガコメントの変更処理を行う。
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="triggerCommentArg"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        public bool ChangeTriggerComment(int targetIndex,
                    Object triggerCommentArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Passes straight through; the row applies the length and character checks and sets
            // the out values.
            return TriggerData[targetIndex].ChangeTriggerComment(
                triggerCommentArg, out errorId, out outArgs);
        }

        /// <summary>
        /// 指定デバイスの変更処理を行う。
        /// </summary>
        /// <param name="targetIndex"></param>
        /// <param name="designatedDeviceArg"></param>
        /// <param name="errorId"></param>
        /// <param name="outArgs"></param>
        /// <returns></returns>
        public bool ChangeDesignatedDevice(int targetIndex,
            Object designatedDeviceArg, out MainPanelModelDataUtility.ModelDataErrorId errorId, out string[] outArgs)
        {
            // Empty text clears the whole row, because SaveTriggerData restores all its defaults
            // in that case.
            return TriggerData[targetIndex].ChangeDesignatedDevice(
                designatedDeviceArg, out errorId, out outArgs);
        }

        /// <summary>
        /// CPUストップエラー時に保存を行うかを変更する。
        /// </summary>
        /// <param name="cpuStopErrorArg">CPUストップエラー時に保存を行うか</param>
        /// <param name="errorId">エラー種別</param>
        /// <param name="outArgs">エラーメッセージの置換文字列の配列</param>
        /// <returns> true - 変更に成功
        ///           false - 変更に失敗
        /// </returns>
        public bool ChangeCPUStopError(Object cpuStopErrorArg,
            out MainPanelModelDataUtility.ModelDataErrorId errorId,
            out string[] outArgs)
        {
            outArgs = null;

            // Non-Boolean arguments, null included, are rejected with ErrorRange and leave the
            // flag unchanged.
            if (!(cpuStopErrorArg is Boolean))
            {
                errorId = MainPanelModelDataUtility.ModelDataErrorId.ErrorRange;
                return false;
            }

            CPUStopErrorSave = (Boolean)cpuStopErrorArg;
            errorId = MainPanelModelDataUtility.ModelDataErrorId.None;
            return true;
        }

        /// <summary>
        /// 指定デバイスの範囲のエラーとなるインデックス一覧を取得する。
        /// </summary>
        /// <returns>エラーとなるインデックスの一覧（該当なしの場合は空の一覧）</returns>
        public List<int> GetIndexListOfDeviceNoOutOfValidRange()
        {
            List<int> outIndexList = new List<int>();

            for (int index = 0; index < TriggerDataNum; index++)
            {
                var trigger = TriggerData[index];
                // IsSet is tested first so rows without a device are skipped instead of being
                // dereferenced; the list comes out in ascending row order.
                if (trigger.IsSet() && (trigger.DesignatedDevice.DeviceNoIsWithinValidRange() == false))
                {
                    outIndexList.Add(index);
                }
            }

            return outIndexList;
        }

        /// <summary>
        /// 保存トリガ時間の範囲指定メッセージの引数を作成する。
        /// </summary>
        /// <param name="targetIndex">指定トリガの行インデックス</param>
        /// <returns>引数配列（パラメータ1：最小値、パラメータ2：最大値）</returns>
        public String[] GetTimeoutRangeArgument(int targetIndex)
        {
            Tuple<uint, uint> tupleTime = GetTriggerData(targetIndex).TimeoutRange;

            // Invariant culture keeps the numbers free of locale-specific formatting in the
            // message.
            return new String[] { tupleTime.Item1.ToString(CultureInfo.InvariantCulture), tupleTime.Item2.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// カメライベント起動設定を変更する。
        /// </summary>
        /// <param name="cameraEventTriggerSetting">カメライベントトリガ設定</param>
        public void ChangeCameraEventTriggerSetting(CameraEventTriggerSetting cameraEventTriggerSetting)
        {
            // Replaces the whole camera event trigger setting without any check.
            CameraEventTriggerSetting = cameraEventTriggerSetting;
        }

        /// <summary>
        /// 指定トリガを取得する。
        /// </summary>
        /// <param name="targetIndex">指定トリガの行インデックス</param>
        /// <returns>保存トリガ情報</returns>
        private SaveTriggerData GetTriggerData(int targetIndex)
        {
            // A targetIndex outside 0 to 15 throws ArgumentOutOfRangeException from the list
            // indexer.
            return TriggerData[targetIndex];
        }
    }
}
