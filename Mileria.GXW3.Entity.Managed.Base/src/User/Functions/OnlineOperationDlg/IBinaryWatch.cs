using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// バイナリウォッチ機能情報インタフェース
    /// </summary>
    public interface IBinaryWatch : IElement
    {
        /// <summary>
        /// バイナリ情報取得
        /// </summary>
        /// <param name="stBinaryWatchEx">バイナリウォッチ登録情報を格納するリスト</param>
        /// <returns>取得したデータ件数</returns>
        int GetAllBinaryWatchData(ref BinaryWatchInfoList stBinaryWatchEx);

        /// <summary>
        /// バイナリ情報削除
        /// </summary>
        /// <param name="strDataName">バイナリウォッチ登録情報名</param>
        void DeleteBinaryWatchData(string strDataName);
    }
}
