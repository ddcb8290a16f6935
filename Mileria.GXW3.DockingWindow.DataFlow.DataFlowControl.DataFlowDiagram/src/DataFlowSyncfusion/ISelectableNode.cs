namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;

    /// <summary>
    /// 選択可能なObjectのInterface
    /// </summary>
    internal interface ISelectableNode
    {
        /// <summary>
        /// ビットマップの表示を取得/設定する。
        /// </summary>
        SelectState SelectState
        {
            get; set;
        }

        /// <summary>
        /// 選択可能かどうかを取得する。
        /// </summary>
        bool IsSelectable
        {
            get;
        }

        /// <summary>
        /// 入力出力などの属性を取得する。
        /// </summary>
        SourceDestination SourceDestination
        {
            get;
        }

        /// <summary>
        /// 自身の縦方向の数を取得する
        /// </summary>
        int ColNumber
        {
            // Number of selectable rows stacked vertically inside this object. Key navigation uses
            // it to move between nodes.
            get;
        }

        /// <summary>
        /// 指定された方向の次ページにある、対象Nodeを取得する
        /// </summary>
        /// <param name="currentNode">呼び出した側のNode</param>
        /// <param name="direction">方向</param>
        /// <returns>DataFlowPageから見た次のページに存在するNode</returns>
        Node GetInternalNode(Node currentNode, Direction direction);

        /// <summary>
        /// アクティブノードを取得する
        /// </summary>
        /// <returns>アクティブなNode</returns>
        Node GetActiveNode();

        /// <summary>
        /// 指定した座標のノードを取得する
        /// </summary>
        /// <param name="selectPoint">選択した座標</param>
        /// <returns>指定した座標のノード</returns>
        Node GetActiveNodeFromPosition(PointF selectPoint);

        /// <summary>
        /// NodeでKeyDown時に呼ばれ、アクティブNodeの手前のNodeを探して呼び出す
        /// </summary>
        /// <param name="eventArgs">イベントパラメータ</param>
        void OnActiveNodeKeyDown(KeyEventArgs eventArgs);

        /// <summary>
        /// Page側でNodeのMouseClickを実行する Nodeがない場合はfalseを返す。
        /// </summary>
        /// <param name="eventArgs">イベントパラメータ</param>
        /// <returns>アクティブなノードの有無</returns>
        bool OnMouseClick(MouseEventArgs eventArgs);

        /// <summary>
        /// 自分の内部で選択可能なNodeの長方形に当たるRectangleを取得する。
        /// </summary>
        /// <returns>自分の内部で選択可能なNodeの長方形</returns>
        RectangleF GetSelectRectangle();
    }
}
