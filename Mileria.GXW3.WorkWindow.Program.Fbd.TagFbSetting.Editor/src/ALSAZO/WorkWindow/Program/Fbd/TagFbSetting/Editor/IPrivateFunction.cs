using System.Collections.Generic;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// One option setting shown as a label plus a setting control; owners must dispose it.
    /// </summary>
    public interface IPrivateFunction : System.IDisposable
    {
        /// <summary>
        /// ラベルのコントロール名を取得する
        /// </summary>
        string LabelCtrlName { get; }

        /// <summary>
        /// 設定部のコントロール名を取得する
        /// </summary>
        string SettingCtrlName { get; }

        /// <summary>
        /// 文字列ID
        /// </summary>
        GXW3StringID StringId { get; }

        /// <summary>
        /// 設定値のタイプ
        /// </summary>
        CtrlType type { get; }

        /// <summary>
        /// コンボボックスのアイテムリストを取得する
        /// </summary>
        /// <returns>アイテムの文字列ID (コンボボックスでない場合はnullが返る)</returns>
        List<int> GetComBoxItemList();

        /// <summary>
        /// 現在の値を取得する
        /// </summary>
        /// <returns>現在の値を取得する</returns>
        string GetCurrentValue();

        /// <summary>
        /// 設定値を反映する
        /// </summary>
        /// <param name="resultDic">取得結果</param>
        void SetValue(Dictionary<GXW3StringID, string> resultDic);
    }
}
