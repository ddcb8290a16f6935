using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// 領域の表示用データ
    /// </summary>
    public class AreaViewData
    {
        /// <summary>
        /// 領域上部の余白
        /// </summary>
        public int AreaViewTopPadding = 0;        
        /// <summary>
        /// 使用率非表示フラグ
        /// </summary>
        public bool InvisibleUseRateView = false;
        /// <summary>
        /// 領域名称
        /// </summary>
        public string AreaName = ConfirmDialogDefine.None;
        /// <summary>
        /// ルートのリスト間隔
        /// </summary>
        public int RootViewListInterval = ConfirmDialogDefine.RootViewListInterval_High;

        /// <summary>
        /// Rootの表示データリスト
        /// </summary>
        public List<RootViewData> RootList = new List<RootViewData>();
    }
}
