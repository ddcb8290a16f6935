/*
 * An integer setting item whose valid values form a fixed set, with a check that returns
 * OutOfRangeError for any value not in the set.
 */
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Camera.CameraConfigurationSetting.Model.Entity.Parameter
{
    [DataContract]
    class SelectableRangeParam : ParamBase<int>
    {
		/// <summary>
		/// 設定値テーブル
		/// </summary>
		/// <remarks>
		/// 数値での保持とする
		/// </remarks>
        [DataMember]
        public HashSet<int> SelectableTable { get; }
        public SelectableRangeParam(SettingID settingID, string idName, int defaultValue, HashSet<int> selectableTable) :base (settingID, idName, defaultValue)
        {
            // Because the set is copied, later changes to the caller's set, such as a shared range
            // table, do not reach this item.
            this.SelectableTable = new HashSet<int>(selectableTable);
        }
        //リスト選択型のパラメータ範囲チェック
        public ErrorID ParamSelectableRangeCheck(int value)
        {
            if (!this.SelectableTable.Contains(value))
            {
                return ErrorID.OutOfRangeError;
            }
            return ErrorID.NoError;
        }
    }
}
