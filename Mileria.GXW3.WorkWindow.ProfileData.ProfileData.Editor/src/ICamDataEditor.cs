namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// コントロールへの共通操作インタフェース
    /// </summary>
    public interface ICamDataEditor
    {
        /// <summary>
        /// テキストボックスの入力チェック
        /// </summary>
        /// <returns>true enable, false dis-enable</returns>
        bool CheckInputTextBox();
    }
}
