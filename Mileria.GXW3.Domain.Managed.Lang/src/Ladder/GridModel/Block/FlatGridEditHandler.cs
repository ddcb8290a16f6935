namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
    /// <summary>
    /// EventCell イベントのためのハンドラーのデリゲート型の定義
    /// </summary>
	public delegate void FlatGridEditHandler(FlatGrid sender);
}
