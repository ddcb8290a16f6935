using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// 確認ダイアログ上の表示データを保持します。
    /// </summary>
    public class ConfirmData
    {
        /// <summary>
        /// 高速領域表示情報
        /// </summary>
        public AreaViewData HighSpeedAreaViewData = null;
        /// <summary>
        /// 低速領域表示情報
        /// </summary>
        public AreaViewData LowSpeedAreaViewData = null;

        /// <summary>
        /// Eddyの利用情報
        /// Key : NodeId
        /// Value : 利用情報
        /// </summary>
        public Dictionary<uint, UseInfo> UseInfoDic = new Dictionary<uint, UseInfo>();
    }
}
