using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;


namespace Mileria.GXW3.Entity.Managed.Base.User
{
    /// <summary>
    /// カルチャー情報を管理するクラス
    /// </summary>
    public interface ICultureInfo : IElement
    {
        /// <summary>
        /// カルチャー名の取得
        /// </summary>
        /// <returns>カルチャー名</returns>
        string GetCultureName();

        /// <summary>
        /// カルチャー名の変更
        /// </summary>
        /// <param name="szCultureName">カルチャー名</param>
        /// <returns>結果（true:OK, false:NG)</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetCultureName(string szCultureName);
    }
}
