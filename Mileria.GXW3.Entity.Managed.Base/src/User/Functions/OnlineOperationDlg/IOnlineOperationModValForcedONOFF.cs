using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// 強制ON・OFFの履歴情報を管理するクラス
    /// </summary>
    /// <remarks>デバイスモニタならびにウォッチウィンドウ用のIF</remarks>
    public interface IOnlineOperationModValForcedONOFF : IElement
    {
        /// <summary>
        /// 強制ON・OFFの履歴情報を保存する。
        /// </summary>
        /// <param name="stProjectID">ProjectID</param>
        /// <param name="lstHistoryList">強制ON・OFFの履歴情報</param>      
        void SaveHistoryListForcedONOFF(ulong stProjectID, List<string> lstHistoryList);

        /// <summary>
        /// 強制ON・OFFの履歴情報を取得する。
        /// </summary>
        /// <param name="stProjectID">ProjectID</param>
        /// <param name="lstHistoryList">強制ON・OFFの履歴情報</param>
        void LoadHistoryListForcedONOFF(ulong stProjectID, out List<string> lstHistoryList);
    }
}
