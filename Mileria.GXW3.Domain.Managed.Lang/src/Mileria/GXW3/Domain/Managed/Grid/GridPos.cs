namespace Mileria.GXW3.Domain.Managed.Grid
{
    /// <summary>
    /// Gridの座標
    /// </summary>
	public class GridPos
    {
        /// <summary>
        /// カンマ区切りの座標文字列から生成する
        /// </summary>
        /// <param name="p">カンマ区切りの座標文字列（col, row)</param>
        /// <returns></returns>
		public static GridPos ValueOf(string p)
		{
			// Expects "col,row"; whitespace such as "1, 2" is accepted because int.TryParse allows
			// leading and trailing spaces.
			var pCoor = p.Split(",".ToCharArray());	// e.g. 1,2
			int col, row;
			if (pCoor.Length >= 2 && int.TryParse(pCoor[0], out col) && int.TryParse(pCoor[1], out row))
			{
				return new GridPos(col, row);
			}
			// Null is returned for fewer than two parts or non-integer text; callers must check
			// for it.
			return null;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
		/// <param name="col"></param>
		/// <param name="row"></param>
        public GridPos(int col, int row)
		{
			Col = col;
			Row = row;
		}


        /// <summary>
        /// 列数
        /// </summary>
		public int Col { get; private set; }

        /// <summary>
        /// 行数
        /// </summary>
        public int Row { get; private set; }


        /// <summary>
        /// (col, row)にセルの座標があるか？
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool IsPos(int col, int row)
        {
            return Col == col && Row == row;
        }


        /// <summary>
        /// このインスタンスのColとRowに引数の値を加えた座標を返す
        /// </summary>
        /// <param name="dcol">Column値に加える値</param>
        /// <param name="drow">Row値に加える値</param>
        /// <returns>引数の値を加えた座標</returns>
		public GridPos Diff(int dcol, int drow)
		{
			// Returns a new instance; positions are immutable outside the class, so this one is
			// left unchanged.
			return new GridPos(this.Col + dcol, this.Row + drow);
		}


		/// <summary>
		/// GetHashCodeを返す 
        /// GetHashCodeをオーバーライドしたら、Equalsもオーバーライドしないといけないらしい
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Bitwise OR of col with row<<7; example (1,2) gives 1|256 = 257. Equal positions
			// always hash alike.
			return Col.GetHashCode() | (Row.GetHashCode() << 7);
		}

		/// <summary>
        /// 引数に渡したオブジェクトが、このインスタンスの示す座標と同じ座標を保持するGridPosのインスタンスかを比較する
		/// </summary>
		/// <param name="obj">自分が表す座標と比較する相手</param>
		/// <returns>渡したオブジェクトが同じとき、true。違うとき、false</returns>
		public override bool Equals(object obj)
		{
            GridPos cmPos = obj as GridPos;
		    // Comparison is by value, so distinct instances with the same Col and Row match as
		    // dictionary keys.
		    return cmPos != null && (Col.Equals(cmPos.Col) && Row.Equals(cmPos.Row));
		}

		/// <summary>
        /// インスタンスをカンマ区切りの座標に変換する
		/// </summary>
		/// <returns>col,row</returns>
		public override string ToString()
		{
			// Output matches the format ValueOf parses, so ToString and ValueOf round-trip.
			return Col.ToString() + "," + Row.ToString();
		}
    }
}
