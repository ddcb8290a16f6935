using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// ノードの表示用データ。
    /// </summary>
    public class NodeViewData
    {
        /// <summary>
        /// NodeViewDataを初期化します。
        /// </summary>
        /// <param name="nodeId">ノードID</param>
        public NodeViewData(uint nodeId)
        {
            // NodeId is set only here and has a private setter, so a node's identity never changes
            // after construction; it is the same key used by ConfirmData.UseInfoDic to find the
            // node's usage details.
            NodeId = nodeId;
        }

        /// <summary>
        /// ノードIDを取得します。
        /// </summary>
        public uint NodeId { get; private set; }
        /// <summary>
        /// Viewの無効化フラグ。
        /// </summary>
        public bool DisableView = false;
        /// <summary>
        /// 使用率Graphの無効化フラグ。
        /// </summary>
        public bool DisableUseRateView = false;
        /// <summary>
        /// Graph情報非表示フラグ
        /// </summary>
        public bool InvisibleGraphView = false;
        /// <summary>
        /// 使用率非表示フラグ
        /// </summary>
        public bool InvisibleUseRateView = false;
        /// <summary>
        /// 開始値の表示非表示フラグ。
        /// </summary>
        public bool InvisibleBeginValue = false;
        /// <summary>
        /// 集約行フラグ
        /// </summary>
        public bool SummaryRow = false;

        /// <summary>
        /// 名称。
        /// </summary>
        public string Name = ConfirmDialogDefine.None;
        /// <summary>
        /// 開始デバイス値。
        /// </summary>
        public string BeginValue = ConfirmDialogDefine.None;
        /// <summary>
        /// 終了デバイス値。
        /// </summary>
        public string EndValue = ConfirmDialogDefine.None;
        /// <summary>
        /// 使用率。
        /// </summary>
        public string UseRate = ConfirmDialogDefine.None;

        /// <summary>
        /// 名称の色。
        /// </summary>
        public Color NameColor = ConfirmDialogDefine.DefaultLabelColor;
        /// <summary>
        /// 値ラベルの色。
        /// </summary>
        public Color ValueColor = ConfirmDialogDefine.DefaultLabelColor;
        /// <summary>
        /// 使用率ラベルの色。
        /// </summary>
        public Color UseRateColor = ConfirmDialogDefine.DefaultLabelColor;
    }
}
