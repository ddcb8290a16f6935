namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block
{
	/// <summary>
	/// GridArg イベントのためのハンドラーのデリゲート型の定義
	/// </summary>
	/// <param name="sender">EventCellが所属する１引数ブロック</param>
	public delegate void ArgEditHandler(ArgGrid sender);
}
