namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /// <summary>
    /// 共通文字列取得機能
    /// </summary>
    public interface ICommonString
    {
        /// <summary>
        /// 注釈文字列IDに対応する注釈文字列を取得する。
        /// </summary>
        /// <param name="stringId">共通文字列ID</param>
        /// <returns>注釈文字列IDに対応する文字列</returns>
        string GetCommonString(CommonStringId stringId);
    }
}
