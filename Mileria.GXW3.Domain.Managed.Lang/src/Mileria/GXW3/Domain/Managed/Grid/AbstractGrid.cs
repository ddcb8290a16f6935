using System;

namespace Mileria.GXW3.Domain.Managed.Grid
{
	/// <summary>
	/// Base for cell grids; GetCell and SetCell take zero-based positions, and changes are reported
	/// through GridChanged.
	/// </summary>
	public abstract class AbstractGrid
	{
        /// <summary>
        /// Gridの大きさ情報
        /// </summary>
        public GridDim Dimension { get; set; }


        /// <summary>
        /// 引数のPositionにあるCellを返す
        /// </summary>
        /// <param name="gridPos">All 0 start position of the cell</param>
        /// <returns></returns>
        public abstract Cell GetCell(GridPos gridPos);

        /// <summary>
        /// 引数のPositionにあるSetする
        /// </summary>
        /// <param name="pos">All 0 start position of the cell</param>
        /// <param name="cell"></param>
        public abstract void SetCell(GridPos pos, Cell cell);


        /// <summary>
        /// Gridの変更を通知するEventハンドラ
        /// </summary>
        public event GridChangeHandler GridChanged;


        /// <summary>
        /// Gridの変化を通知
        /// </summary>
        protected void OnGridChanged()
        {
            // Without a subscriber the event field is null, so the check avoids a
            // NullReferenceException.
            if (GridChanged != null)
            {
                try
                {
                    // An exception from any handler is swallowed, and the remaining handlers in
                    // the invocation list are not called after it.
                    GridChanged();
                }
                // ReSharper disable once EmptyGeneralCatchClause
                catch (System.Exception)
                {
                    // ignore exceptions
                }
            }
        }
    }

    /// <summary>
    /// Gridに関する座標を表すクラスの集合的クラス
    /// </summary>
    /// <typeparam name="T">Gridそのもの。Columnなどもありえる。</typeparam>
    public class GridAndPos<T>
    {
        /// <summary>
        /// 座標を持つ塊
        /// </summary>
        public T Grid { get; set; }

        /// <summary>
        /// 座標
        /// </summary>
        public GridPos Pos { get; set; }

        /// <summary>
        /// Gridと座標を保持するクラス
        /// </summary>
        /// <param name="grid">座標を持つ塊。Gridそのもの。Columnなどもありえる。</param>
        /// <param name="pos">座標</param>
        public GridAndPos(T grid, GridPos pos)
        {
            Grid = grid;
            Pos = pos;
        }
    }
}
