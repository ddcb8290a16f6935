namespace Mileria.TextEditCtrl
{
	using System;
	using ActiproSoftware.Text;

	/// <summary>
	/// 位置
	/// </summary>
	public class Position : IComparable<Position>
	{
		/// <summary>
		/// 行
		/// </summary>
		public int Row { get; private set; }

		/// <summary>
		/// 列
		/// </summary>
		public int Column { get; private set; }

		/// <summary>
		/// 初期化
		/// </summary>
		public Position()
			: this(0, 0)
		{ }

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="row">行</param>
		/// <param name="column">列</param>
		public Position(int row, int column)
		{
			// 引数を設定
			this.Row = row;
			this.Column = column;
		}

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="other">比較対象</param>
		/// <returns>比較結果</returns>
		public int CompareTo(Position other)
		{
			int result = 0;
			if (this.Row != other.Row)
			{
				// This is plain int subtraction, so only the sign of the result is meaningful.
				// With extreme values the subtraction can overflow and flip the sign.
				result = this.Row - other.Row;
			}
			else
			{
				result = this.Column - other.Column;
			}
			return result;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="position">バッファ上の位置</param>
		internal Position(TextPosition position)
		{
			// 引数を設定
			this.Row = position.Line;
			this.Column = position.Character;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="offset">オフセット</param>
		/// <param name="document">バッファ</param>
		internal Position(int offset, ITextDocument document)
			: this(document.CurrentSnapshot.OffsetToPosition(offset))
		{ }

		/// <summary>
		/// バッファの位置へ変換
		/// </summary>
		/// <returns>バッファの位置</returns>
		internal TextPosition ToDocumentPosition()
		{
			// The third argument to TextPosition is passed as false.
			return new TextPosition(this.Row, this.Column, false);
		}

		/// <summary>
		/// オフセットへ変換
		/// </summary>
		/// <param name="document">バッファ</param>
		/// <returns>オフセット</returns>
		internal int ToOffset(ITextDocument document)
		{
			// 行が範囲外なら 0 を返す
			if (this.Row < 0) return 0;
			// 行が範囲外なら バッファのサイズ を返す
			if (document.CurrentSnapshot.Lines.Count <= this.Row) return document.CurrentSnapshot.Length;
			// 列が範囲外なら 行の開始位置 を返す
			if (this.Column < 0) return document.CurrentSnapshot.Lines[this.Row].StartOffset;
			// 列が範囲外なら 行の終了位置 を返す
			if (document.CurrentSnapshot.Lines[this.Row].Length <= this.Column) return document.CurrentSnapshot.Lines[this.Row].EndOffset;
			// 行と列からオフセットを取得して返す
			return document.CurrentSnapshot.PositionToOffset(this.ToDocumentPosition());
		}
	}
}
