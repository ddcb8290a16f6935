namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Data for one block in the flow diagram. SrcDatas and DstDatas hold the nested blocks shown
    /// when the block is expanded toward its source side or its destination side.
    /// </summary>
    public interface IDataFlowData : IData
    {
        /// <summary>
        /// ブロックのノード名を取得します
        /// </summary>
        string Label
        {
            get;
        }

        /// <summary>
        /// ブロックのノード色を取得します
        /// </summary>
        Color LabelColor
        {
            get;
        }

        /// <summary>
        /// ブロックのコメントを取得します
        /// </summary>
        string Comment
        {
            get;
        }

        /// <summary>
        /// ブロックのコメント色を取得します
        /// </summary>
        Color CommentColor
        {
            get;
        }

        /// <summary>
        /// ブロックの座標値を取得します
        /// </summary>
        string Position
        {
            get;
        }

        /// <summary>
        /// ブロックのグループ番号を取得します
        /// </summary>
        int GroupNo
        {
            get;
        }

        /// <summary>
        /// ブロックのグループ名を取得します
        /// </summary>
        string GroupName
        {
            get;
        }

        /// <summary>
        /// グループに表示するアイコンを取得します
        /// </summary>
        Bitmap GroupIcon
        {
            get;
        }

        /// <summary>
        /// ノードの形を取得します
        /// </summary>
        NodeType NodeType
        {
            get;
        }

        /// <summary>
        /// ノードの位置を取得します
        /// </summary>
        NodePosition NodePosition
        {
            get;
        }

        /// <summary>
        /// ブロックが持つ拡張表示の情報のリストを取得します
        /// </summary>
        List<IExtensionData> ExtensionDatas
        {
            get;
        }

        /// <summary>
        /// ノードがループノードかどうかを取得します。
        /// </summary>
        bool IsRoop
        {
            // True when the block takes part in a loop, matching the loop state in NodeStatus.
            get;
        }

        /// <summary>
        /// ブロックが持つ展開表示の情報のリスト(IDataFlowDatas)が存在するかどうかを取得します
        /// </summary>
        bool IsExistSrcDstDatas
        {
            // Lets callers check whether expansion data exists before they read SrcDatas or
            // DstDatas.
            get;
        }

        /// <summary>
        /// ブロックが持つ展開表示の情報(IDataFlowDatas)のリストを取得します
        /// </summary>
        List<IDataFlowData> SrcDatas
        {
            get;
        }

        /// <summary>
        /// ブロックが持つ展開表示の情報(IDataFlowDatas)のリストを取得します
        /// </summary>
        List<IDataFlowData> DstDatas
        {
            get;
        }
    }
}
