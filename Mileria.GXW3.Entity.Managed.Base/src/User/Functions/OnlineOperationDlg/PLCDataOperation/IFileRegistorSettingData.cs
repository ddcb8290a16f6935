using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PLCDataOperation
{
    /// <summary>
    /// ファイルレジスタ設定情報を管理するクラス
    /// </summary>
    public interface IFileRegistorSettingData : IElement
    {
        /// <summary>
        /// ファイルレジスタ情報の取得
        /// </summary>
        /// <param name="iMode">モード</param>
        /// <param name="FileRegistorInfo">ファイルレジスタ情報</param>
        void GetFileRegistorData(int iMode, out FileRegistorItemData FileRegistorInfo);

        /// <summary>
        /// ファイルレジスタ情報の設定
        /// </summary>
        /// <param name="iMode">モード</param>
        /// <param name="FileRegistorInfo">ファイルレジスタ情報</param>
        void SetFileRegistorData(int iMode, FileRegistorItemData FileRegistorInfo);
    }
}
