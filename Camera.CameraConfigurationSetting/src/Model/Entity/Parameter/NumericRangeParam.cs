/*
 * Defines the common base for every setting item, and its integer variant with an upper and a
 * lower limit. ParamBase fixes SettingID, IDName and DefaultValue at construction, copies the
 * default into CurrentValue, and leaves Enabled true and IsError false until they are changed.
 * NumericRangeParam adds the two limits and a check that returns OutOfRangeError for values
 * outside them. The check only reports; it does not change CurrentValue or IsError.
 */
using System.Runtime.Serialization;

using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.Model.Entity.Parameter
{
    class NumericRangeParam : ParamBase<int>
    {
		/// <summary>
		/// 上限値
		/// </summary>
        [DataMember]
        public int UpperLimit { get; }

		/// <summary>
		/// 下限値
		/// </summary>
        [DataMember]
        public int LowerLimit { get; }
		/// <summary>
		/// The upper limit comes before the lower one in the argument list.
		/// </summary>
		public NumericRangeParam(SettingID settingID, string idName, int defaultValue, int upperLimit, int lowerLimit) :base (settingID, idName, defaultValue)
        {
            this.UpperLimit = upperLimit;
            this.LowerLimit = lowerLimit;
        }
        //数値入力型のパラメータ範囲チェック
        public ErrorID ParamNumericRangeCheck(int value)
        {
            // Both limits are inclusive: with LowerLimit 1 and UpperLimit 10, the values 1 and 10
            // pass while 0 and 11 fail.
            if (value > this.UpperLimit || value < this.LowerLimit )
            {
                return ErrorID.OutOfRangeError;
			}
            return ErrorID.NoError;
        }
    }
	/// <summary>
	/// アイテム毎の有効、無効設定保持クラス
	/// </summary>
	[DataContract]
	abstract class ParamBase<T>
	{
		protected ParamBase(SettingID settingID, string idName, T defaultValue)
		{
			this.SettingID = settingID;
			this.IDName = idName;
			this.DefaultValue = defaultValue;
			this.CurrentValue = this.DefaultValue;
		}
		/// <summary>
		/// 設定項目ID
		/// </summary>
		/// <remarks>
		/// カメラNoを含む
		/// </remarks>
		[DataMember]
		public SettingID SettingID{ get; }

		/// <summary>
		/// 項目識別名
		/// </summary>
		/// <remarks>
		/// ini.ファイルの項目名と一致させる
		/// </remarks>
		[DataMember]
		public string IDName { get; }

		/// <summary>
		/// 現在の設定値
		/// </summary>
		[DataMember]
		public T CurrentValue { get; set; }


		/// <summary>
		/// 既定値
		/// </summary>
		[DataMember]
		public T DefaultValue { get; }

		/// <summary>
		/// エラー状態
		/// </summary>
		[DataMember]
		public bool IsError { get; set; }

		/// <summary>
		/// 項目の有効無効状態
		/// </summary>
		[DataMember]
		public bool Enabled { get; set; } = true;
	}
}
