namespace Mileria.TextEditCtrl
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// 小さい値が先頭(floor)になるように比較するクラス
	/// </summary>
	/// <typeparam name="TTarget">比較対象のクラス</typeparam>
	public class LessThanComparer<TTarget> : IComparer<TTarget> where TTarget : IComparable<TTarget> {
		/// <summary>
		/// IComparerの実装
		/// </summary>
		/// <param name="x">比較対象</param>
		/// <param name="y">比較対象</param>
		/// <returns>同一：0、xが大きい:1、yが大きい:-1</returns>
		public int Compare(TTarget x, TTarget y) {
			// This is the natural ascending order.
			return x.CompareTo(y);
		}
	}

	/// <summary>
	/// 大きい値が先頭(floor)になるように比較するクラス
	/// </summary>
	/// <typeparam name="TTarget">比較対象のクラス</typeparam>
	public class GreaterThanComparer<TTarget> : IComparer<TTarget> where TTarget : IComparable<TTarget> {
		/// <summary>
		/// IComparerの実装
		/// </summary>
		/// <param name="x">比較対象</param>
		/// <param name="y">比較対象</param>
		/// <returns>同一：0、xが大きい:-1、yが大きい:1</returns>
		public int Compare(TTarget x, TTarget y) {
			// The arguments are swapped to give descending order, so equal values still compare as
			// 0.
			return y.CompareTo(x);
		}
	}
}
