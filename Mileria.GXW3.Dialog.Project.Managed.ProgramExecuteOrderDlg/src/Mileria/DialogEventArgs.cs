using System;

namespace Mileria
{
    /// <summary>
    /// NumericUpDownイベントデリゲート
    /// </summary>
    /// <param name="sender">イベント発生コントロール</param>
    /// <param name="e"> A System.EventArgs that contains the event data.</param>
    public delegate void EventDelegate( object sender, NumericUpDownEventArgs e );
}
