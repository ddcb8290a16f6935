using System;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
	/// <summary>
	/// カーソルのセルが変更されたときに発生するイベントの引数です。
	/// </summary>
	internal class CursorCellPositionChangedEventArgs : EventArgs
	{
		/// <summary>
		/// 変更後のカーソルの位置を取得、設定を行います。
		/// </summary>
		internal PointF Location { get; private set; }

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="location">変更後のカーソルの位置です。</param>
		internal CursorCellPositionChangedEventArgs(PointF location)
		{
			this.Location = location;
		}
	}
}
