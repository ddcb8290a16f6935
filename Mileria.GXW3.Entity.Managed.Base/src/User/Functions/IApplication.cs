using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions
{
    /// <summary>
    /// アプリケーション情報を管理するクラス
    /// </summary>
    public interface IApplication : IElement
    {
        /// <summary>
        /// 設定ファイルインポート先の取得
        /// </summary>
        /// <returns>インポート先ディレクトリ</returns>
        string GetImportDirectory();

        /// <summary>
        /// 設定ファイルインポート先の設定
        /// </summary>
        /// <param name="szImportDirectory">インポート先ディレクトリ</param>
        /// <returns>true: 成功, false:失敗</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetImportDirectory(string szImportDirectory);
    }
}
