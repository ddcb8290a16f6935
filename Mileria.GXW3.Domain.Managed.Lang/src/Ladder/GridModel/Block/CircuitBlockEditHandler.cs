namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    /// <summary>
    /// CircuitBlockGrid イベントのためのハンドラーのデリゲート型の定義
    /// </summary>
	public delegate void CircuitBlockEditHandler(CircuitBlockGrid sender);
}
