namespace Mileria.TextEditCtrl
{
	using System;
	using ActiproSoftware.Text;

	/// <summary>
	/// 値の範囲
	/// </summary>
	public class Range : IComparable<Range>
	{
		/// <summary>
		/// 開始位置
		/// </summary>
		public Position Begin { get; private set; }

		/// <summary>
		/// 終了位置
		/// </summary>
		public Position End { get; private set; }

		/// <summary>
		/// 長さ
		/// </summary>
		public int Length { get; private set; }

		/// <summary>
		/// 内側なら true
		/// </summary>
		/// <param name="position">位置</param>
		/// <returns>内側なら true</returns>
		public bool Inner(Position position)
		{
			// Both ends are inclusive. Begin and end positions each count as inside.
			return 0 >= this.Begin.CompareTo(position) && 0 <= this.End.CompareTo(position);
		}

		/// <summary>
		/// 重複なら true
		/// </summary>
		/// <param name="other">対象レンジ</param>
		/// <returns>重複なら true</returns>
		public bool IsOverlap(Range other)
		{
			// Two ranges overlap when either one's start lies inside the other. Ranges that only
			// touch at an endpoint count as overlapping.
			return this.Inner(other.Begin) || other.Inner(this.Begin);
		}

		/// <summary>
		/// 比較
		/// </summary>
		/// <param name="other">比較対象</param>
		/// <returns>比較結果</returns>
		public int CompareTo(Range other)
		{
			// 開始位置を比較
			int result = this.Begin.CompareTo(other.Begin);
			// Ranges are ordered by start first and then by end, so a shorter range with the same
			// start sorts first.
			if (result == 0)
			{
				// 開始位置が等しいので、終了位置を比較する
				result = this.End.CompareTo(other.End);
			}

			// 比較結果を返す
			return result;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="startOffset">開始オフセット</param>
		/// <param name="endOffset">終了オフセット</param>
		/// <param name="document">バッファ</param>
		internal Range(int startOffset, int endOffset, ITextDocument document)
		{
			// 引数を設定
			this.Begin = new Position(startOffset, document);
			this.End = new Position(endOffset, document);
			// Length is the raw offset difference, taken before positions are clamped. It can
			// differ from ToTextRange(document).Length when the offsets fall outside the buffer.
			this.Length = endOffset - startOffset;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="begin">開始位置</param>
		/// <param name="end">終了位置</param>
		/// <param name="document">バッファ</param>
		internal Range(Position begin, Position end, ITextDocument document)
		{
			this.Begin = begin;
			this.End = end;
			// Here Length comes from the clamped offsets, unlike the constructor that takes
			// offsets.
			this.Length = this.ToTextRange(document).Length;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="range">バッファ上のレンジ</param>
		/// <param name="document">バッファ</param>
		internal Range(TextRange range, ITextDocument document)
		{
			// 引数を設定
			this.Begin = new Position(range.StartOffset, document);
			this.End = new Position(range.EndOffset, document);
			this.Length = range.Length;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="begin">開始位置</param>
		/// <param name="length">長さ</param>
		/// <param name="document">バッファ</param>
		internal Range(Position begin, int length, ITextDocument document)
		{
			// 引数を設定
			this.Begin = begin;
			// End is computed from Begin's clamped offset plus length, while Length keeps the
			// value that was passed in.
			this.End = new Position(begin.ToOffset(document) + length, document);
			this.Length = length;
		}

		/// <summary>
		/// バッファ上のレンジへ変換
		/// </summary>
		/// <param name="document">バッファ</param>
		/// <returns>バッファ上のレンジ</returns>
		internal TextRange ToTextRange(ITextDocument document)
		{
			// バッファ上の位置を取得
			TextRange result = new TextRange(this.Begin.ToOffset(document), this.End.ToOffset(document));

			// バッファ上の位置を返す
			return result;
		}
	}
}
