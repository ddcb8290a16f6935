#region ---- using ----
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// プログラム構成図に関わる各要素に対しての通知インターフェイス
    /// </summary>
    public interface IProgramStructureNotify
    {
        // DiagramEventHandler 系

        /// <summary>
        /// ダブルクリックされた時の操作通知
        /// </summary>
        /// <param name="node">ダブルクリックされマウス位置下に存在したノード</param>
        void OnMouseDoubleClick(Node node);

        /// <summary>
        /// 編集開始前の通知
        /// </summary>
        /// <param name="eventArgs">通知情報</param>
        void OnBeforeEditStart(EditStartEventArgs eventArgs);

        /// <summary>
        /// 編集終了前の通知
        /// </summary>
        /// <param name="eventArgs">通知情報</param>
        void OnBeforeEditFinishing(EditFinishEventArgs eventArgs);

        /// <summary>
        /// 編集終了後の通知
        /// </summary>
        /// <param name="eventArgs">通知情報</param>
        void OnAfterEditFinished(EditFinishEventArgs eventArgs);

        /// <summary>
        /// ノードの名前の変更通知
        /// </summary>
        /// <param name="node">変更されるノード</param>
        /// <remarks>
        /// ※ 代入前の名前がわからない。つまり過去の文字列参照か代入後の文字列参照ができない
        ///   ということから仕様的に単純な変数を入れる作り
        /// </remarks>
        void OnDataNameChanged(Node node, string beforeName, string afterName);

        /// <summary>
        /// データに変更通知
        /// </summary>
        /// <param name="editType">
        /// 変更内容
        /// <bold>注意：</bold> 複数発生の可能性がある
        /// </param>
        /// <param name="needUpdateTarget">
        /// 変更対象ブロック
        /// <bold>注意：</bold> nullの可能性がある
        /// </param>
        void OnNotifyProgramStructureDataChanged(ProgramStructureDataEditType editType, Node needUpdateTarget = null);

        /// <summary>
        /// キー操作に起因したノードの移動情報の通知
        /// </summary>
        /// <param name="nodes">移動されたノード</param>
        void OnNodeMovedForKeyOperation(List<Node> nodes);
    }
}
