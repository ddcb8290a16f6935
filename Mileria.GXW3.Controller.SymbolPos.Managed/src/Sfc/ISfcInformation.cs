using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Sfc
{
    /// <summary>
    /// SFC情報を提供するインターフェースの定義です。
    /// </summary>
    public interface ISfcInformation : IService, IVersionable
    {
        /// <summary>
        /// SFCボディで使用されているステップデバイスの値を列挙したリストを取得する
        /// </summary>
        /// <param name="sfcBodyId">ボディ要素のID</param>
        /// <returns>ステップ情報</returns>
        List<int> GetListOfUsedStepDeviceValues(ulong sfcBodyId);

        /// <summary>
        /// アクション、トランジションの名称リストの取得機能
        /// </summary>
        /// <param name="sfcBodyId">SFCのボディ要素ID</param>
        /// <param name="nameListOfActions">アクション名称</param>
        /// <param name="nameListOfTransitions">トランジション名称</param>
        bool GetNameListsOfActionsAndTransitions(ulong sfcBodyId, out List<string> nameListOfActions, out List<string> nameListOfTransitions);

        /// <summary>
        /// 指定したSFCボディの先頭要素を選択状態にします。
        /// </summary>
        /// <param name="sfcBodyId">選択するブロックのID</param>
        /// <param name="functionMode">フォーカス要素の設定を行う際に使用する</param>
        /// <param name="zoomName">ズーム名(アクション名、マクロ名)</param>
        void SelectFirstElement(ulong sfcBodyId, uint functionMode, string zoomName);

        /// <summary>
        /// 指定された種別のジャンプ先情報を文字列で返却します。
        /// </summary>
        /// <param name="sfcBodyId">ジャンプ元のSFCボディ要素ID</param>
        /// <param name="functionMode">機能種別</param>
        /// <param name="zoomName">ズーム名</param>
        /// <param name="jumpType">ジャンプ種別</param>
        /// <returns>指標情報（文字列）</returns>
        string GetSfcJumpInfo(ulong sfcBodyId, uint functionMode, string zoomName, string jumpType);
    }
}
