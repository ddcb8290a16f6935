using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.FXVUnitConfig.Interface
{
    /// <summary>
    /// メニュー外部通知の操作クラス
    /// </summary>
    public interface IFXVMenuExternalNotify : IBaseMenuExternalNotify
    {
        /// <summary>
        /// 予約の使用可否を取得
        /// </summary>
        /// <returns>使用可否</returns>
        MenuStatus CanSetReserve();

        /// <summary>
        /// FXシリーズユニット位置設定の使用可否を取得
        /// </summary>
        /// <returns>使用可否</returns>
        MenuStatus CanUnitStartXY();

        /// <summary>
        /// 予約を実行する
        /// </summary>
        /// <returns></returns>
        int ReserveObject();

        /// <summary>
        /// FXシリーズユニット位置設定を実行する
        /// </summary>
        /// <returns></returns>
        int StartXYObject();
    }
}
