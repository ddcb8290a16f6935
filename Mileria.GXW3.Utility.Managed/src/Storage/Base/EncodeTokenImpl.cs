namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// XMLタグの文字列を置き換えるためのデリゲートです。
    /// </summary>
    /// <param name="s">文字列</param>
    /// <returns>変換後の文字列</returns>
    public delegate string EncodeToken(string s);
}
