using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
 /// <summary>
 /// メインのモデルデータ関連定数
 /// </summary>
 public static class MainPanelModelDataUtility
 {
 #region [エラーID]
 /// <summary>
 /// モデルエラーID
 /// </summary>
 public enum ModelDataErrorId
 {
 // エラーなし
 None = 0,
 // 範囲外エラー
 ErrorRange,
 // 整合性エラー
 ErrorIntegrity,
 // 禁則文字エラー
 ErrorProhibitedCharacter,
 // デバイスエラー
 ErrorDeviceName,
 // デバイス範囲外
 ErrorDeviceOutOfValidRange = 7,
 // 空集団
 EmptyCollectionRange,
 // 集団範囲外
 OutOfCollectionRange,
 }
 #endregion
 #region [時刻設定変更種別値]
 /// <summary>
 /// 時刻設定変更種別値
 /// </summary>
 /// <remarks>機器画面インターフェース_v1.93 PCU対応より抜粋</remarks>
 public const uint SetTimeByUnitChange = 0x00000001;
 #endregion
 #region [入力チェック用 常設変数]
 /// <summary>
 /// 補完する文字列(数値以外)
 /// </summary>
 public const string NumTextMatchString = "[^0-9]";
 #endregion
 #region[変換用定数]
 /// <summary>
 /// These factors are chained in the millisecond map. Example: an hour is 1000 * 60 * 60 =
 /// 3,600,000 ms.
 /// </summary>
 public const int ConvertMillisecondToMillisecond = 1;
 public const int ConvertSecondToMillisecond = 1000;
 public const int ConvertMinuteToSecond = 60;
 public const int ConvertHourToMinute = 60;
 #endregion
 #region [時間単位列挙体]
 /// <summary>
 /// 範囲チェック結果
 /// </summary>
 public enum ValidateRangeResult
 {
 /// <summary>
 /// ExceedingMax is tested first, so a value above max with min &gt; max still reports
 /// ExceedingMax.
 /// </summary>
 EffectiveRange,
 ExceedingMax,
 ExceedingMin,
 }
 /// <summary>
 /// 時間単位列挙体
 /// </summary>
 public enum ConvertTimeUnit
 {
 // ミリ秒
 Millisecond,
 // 秒
 Second,
 // 分
 Minute,
 // 時
 Hour,
 }
 /// <summary>
 /// ミリ秒に変換する際に利用するマップ
 /// </summary>
 public static readonly Dictionary<ConvertTimeUnit, int> ConvertToMillisecondTimeUnitMap = new Dictionary<ConvertTimeUnit, int>()
 {
 // 変換元が「ミリ秒」の場合は1をかける
 {ConvertTimeUnit.Millisecond, ConvertMillisecondToMillisecond},
 // 変換元が「秒」の場合は1,000をかける
 {ConvertTimeUnit.Second, ConvertSecondToMillisecond},
 // 変換元が「分」の場合は60,000をかける
 {ConvertTimeUnit.Minute, ConvertSecondToMillisecond * ConvertMinuteToSecond},
 // 変換元が「時」の場合は3,600,000をかける
 {ConvertTimeUnit.Hour, ConvertSecondToMillisecond * ConvertMinuteToSecond * ConvertHourToMinute},
 };
 #endregion
 #region 記憶動作指示アドレス
 /// <summary>
 /// 記憶動作指示アドレスの定数定義(1回目の記憶設定)を取得する
 /// </summary>
 public const int RecordingOperationStartAddress1 = 0x0FA0;
 /// <summary>
 /// 記憶動作指示アドレスの定数定義(2回目の記憶設定)を取得する
 /// </summary>
 public const int RecordingOperationStartAddress2 = 0x1004;
 /// <summary>
 /// 記憶動作指示アドレスの定数定義(3回目の記憶設定)を取得する
 /// </summary>
 public const int RecordingOperationStartAddress3 = 0x1068;
 /// <summary>
 /// 記憶動作指示アドレスの定数定義(4回目の記憶設定)を取得する
 /// </summary>
 public const int RecordingOperationStartAddress4 = 0x10CC;
 /// <summary>
 /// 記憶動作指示アドレスの定数定義をMap
 /// </summary>
 public static readonly Dictionary<int, int> RecordingOperationStartAddressMap = new Dictionary<int, int>()
 {
 {1, RecordingOperationStartAddress1},
 {2, RecordingOperationStartAddress2},
 {3, RecordingOperationStartAddress3},
 {4, RecordingOperationStartAddress4}
 };
 #endregion
 #region 記録出力
 #region [記録出力トリガー]
 /// <summary>
 /// 記録出力トリガーの定義
 /// </summary>
 public enum SavePeriodTriggerType : ushort
 {
 /// <summary> 立ち上がり </summary>
 Raise = 0,
 /// <summary> 立ち下がり </summary>
 Fall = 1,
 /// <summary> タイムアウト </summary>
 Timeout = 2,
 }
 #endregion
 #endregion
 #region [入力値チェック]
 /// <summary>
 /// 入力文字数チェック
 /// </summary>
 /// <param name="inputString">チェック対象文字列</param>
 /// <param name="maxLength">最大入力可能文字数</param>
 /// <returns>true:入力可能範囲内  false:範囲外</returns>
 public static bool CheckLength(string inputString, int maxLength)
 {
 // A null string counts as length 0 and passes whenever maxLength is 0 or more.
 return (inputString == null ? 0 : inputString.Length) <= maxLength;
 }
 /// <summary>
 /// 入力禁止文字チェック
 /// </summary>
 /// <param name="inputString">チェック対象文字列</param>
 /// <param name="matchString">禁止文字</param>
 /// <returns>true:入力禁止文字を含まない  false:入力禁止文字を含む</returns>
 public static bool CheckProhibit(string inputString, string matchString)
 {
 // matchString is a regular expression, not a literal set of characters. An input that matches it
 // anywhere is rejected.
 return !Regex.IsMatch(inputString, matchString);
 }
 /// <summary>
 /// 許可文字一致チェック
 /// </summary>
 /// <param name="inputString">チェック対象文字列</param>
 /// <param name="allowableCharacters">許可文字</param>
 /// <returns>true:許可文字と一致  false:許可文字と不一致</returns>
 public static bool CheckAllowableCharacters(string inputString, string allowableCharacters)
 {
 if (string.IsNullOrEmpty(inputString))
 {
 return true;
 }
 // The pattern is assumed to be one character class. Example: "[0-9]" with "123" becomes
 // "[0-9]{3}". IsMatch is unanchored, so the class must match a whole run as long as the input.
 string allowableString = allowableCharacters + "{" + inputString.Length.ToString(CultureInfo.InvariantCulture) + "}";
 return Regex.IsMatch(inputString, allowableString);
 }
 /// <summary>
 /// 入力値範囲外チェック
 /// </summary>
 /// <param name="value">チェック対象</param>
 /// <param name="min">最小入力値</param>
 /// <param name="max">最大入力値</param>
 /// <returns>範囲チェック結果</returns>
 public static ValidateRangeResult CheckRange(uint value, uint min, uint max)
 {
 // Both bounds are inclusive.
 if (max >= value)
 {
 if (min <= value)
 {
 // 有効範囲
 return ValidateRangeResult.EffectiveRange;
 }
 else
 {
 // 範囲下限値を超えている
 return ValidateRangeResult.ExceedingMin;
 }
 }
 else
 {
 // 範囲上限値を超えている
 return ValidateRangeResult.ExceedingMax;
 }
 }
 #endregion
 #region[時間単位変換処理]
 /// <summary>
 /// 時間単位の変換を行うメソッド
 /// </summary>
 /// <param name="value">変換対象</param>
 /// <param name="beforeUnit">変換前の時間単位</param>
 /// <param name="afterUnit">変換後の時間単位</param>
 /// <returns>変換後の時間</returns>
 public static int GetConvertTime(int value,
 ConvertTimeUnit beforeUnit,
 ConvertTimeUnit afterUnit)
 {
 // ミリ秒に変換(変換確定前の最大値は4,233,600,000)
 return (int)((long)value * ConvertToMillisecondTimeUnitMap[beforeUnit] / ConvertToMillisecondTimeUnitMap[afterUnit]);
 }
 #endregion
 #region [ビット編集]
 /// <summary>
 /// unsign16bit値のビット値を編集する
 /// </summary>
 /// <param name="value">編集前のデータ</param>
 /// <param name="bitIndex">編集対象のビット</param>
 /// <param name="bitValue">編集するビットの値（0か1か）</param>
 /// <returns>編集後のデータ</returns>
 public static ushort EditBitInUshort(ushort value, int bitIndex, bool bitValue)
 {
 // The product is computed in long before dividing. Example: 2 hours to seconds is 2 * 3,600,000 /
 // 1000 = 7200. The division truncates, so 1500 ms becomes 1 s. A result beyond the int range
 // wraps when cast.
 return Convert.ToUInt16(~(1 << bitIndex) & value | (Convert.ToInt32(bitValue) << bitIndex));
 }
 #endregion
 }
}
