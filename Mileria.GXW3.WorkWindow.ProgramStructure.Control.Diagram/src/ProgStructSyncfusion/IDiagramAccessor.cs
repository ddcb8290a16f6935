using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// ダイアグラムアクセス用のインターフェイス
    /// </summary>
    /// <remarks>
    /// 各ノード専用のインターフェイスで、ほとんどノードから親Diagramクラスへアクセスするのを前提としている
    /// 
    /// <para><black>使い方： </black></para>
    /// <para>各ノードはIDiagramAccessor型の変数::m_parenを持っておいて</para>
    /// <para>ノードの登録タイミングで m_parenにIDiagramAccessorを実装したクラスのインスタンスを入力しておく</para>
    /// <para>各メソッド内で親ダイアグラムのメソッドを呼ぶ時は m_parent.メソッド名 という形式でアクセスしてください</para>
    /// </remarks>
    /// <seealso cref="DiagramBase"/>
    /// <seealso cref="StatusBitmapNode"/>
    internal interface IDiagramAccessor
    {
        /// <summary>
        /// おなじみの親が持っているメソッド
        /// </summary>
        PointF ConvertToModelCoordinates(PointF mouseLocation);

        /// <summary>
        /// <b>新規：</b> ダイアグラムのEditorModeを確認するメソッド
        /// </summary>
        EditorMode GetEditorMode();

        /// <summary>
        /// <b>新規：</b> 表示範囲を取得する
        /// </summary>
        Rectangle GetDisplayRectangle();
    }
}
