using System.Collections.Generic;
using syroBex.Navigator.ConfigBase.Interface;

namespace syroBex.Navigator.FXVUnitConfig.Interface
{
    /// <summary>
    /// 外部情報を通知するインターフェースの定義
    /// </summary>
    interface IFXVEventExternalNotify : IBaseExternalNotify
    {
        /// <summary>
        /// 給電機器の各ユニット状況通知
        /// </summary>
        /// <param name="ExternalPowerInfoList">給電機器の各ユニット状況List</param>
        /// <returns>処理の正常または異常</returns>
        int UpdatePowerInfo(Dictionary<uint, uint> ExternalPowerInfoList);
    }
}
