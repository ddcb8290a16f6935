using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// セキュリティ関連をおこなう
    /// </summary>
    public interface ISecurityController : IService, IVersionable
    {
        /// <summary>
        /// メモリカード読込
        /// </summary>
        /// <param name="szMemCardDataFolderPass">メモリカードデータフォルダパス</param>
        /// <returns>ファイルの存在結果</returns>
        uint AdministerMemCardFilePassword(string szMemCardDataFolderPass);
    }
}
