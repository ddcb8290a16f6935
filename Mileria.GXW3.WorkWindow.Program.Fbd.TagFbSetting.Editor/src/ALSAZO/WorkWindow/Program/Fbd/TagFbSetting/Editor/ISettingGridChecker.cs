namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 設定一覧用のデータチェックを担うインターフェースクラス
    /// </summary>
    public interface ISettingGridChecker
    {
        /// <summary>
        /// チェック
        /// </summary>
        /// <param name="gridControl">設定一覧用のグリッドコントロール</param>
        /// <returns>判定結果</returns>
        bool Check(SettingGridControl gridControl);
    }
}
