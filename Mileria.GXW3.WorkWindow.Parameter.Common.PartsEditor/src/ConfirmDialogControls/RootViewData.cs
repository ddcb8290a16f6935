using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// Rootの表示用データ。
    /// </summary>
    public class RootViewData
    {
        /// <summary>
        /// Viewの無効化フラグ。
        /// </summary>
        public bool DisableRoot = false;
        /// <summary>
        /// 使用率非表示フラグ
        /// </summary>
        public bool InvisibleUseRateView = false;
        /// <summary>
        /// Root名称。
        /// </summary>
        public string NameTitle = ConfirmDialogDefine.None;
        /// <summary>
        /// 値名称。
        /// </summary>
        public string ValueTitle = ConfirmDialogDefine.None;
        /// <summary>
        /// 使用率名称。
        /// </summary>
        public string UseRateTitle = ConfirmDialogDefine.None;

        /// <summary>
        /// ノードの表示データリスト
        /// </summary>
        public List<NodeViewData> NodeList = new List<NodeViewData>();
    }
}
