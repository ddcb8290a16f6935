#region ---- using ----
#endregion

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram
{
    /// <summary>
    /// 接続方法を表現するための列挙
    /// </summary>
    internal enum ConnectDirections
    {
        /// <summary>
        /// Side on which a connection attaches.
        /// </summary>
        Up,     // 上接続
        Down,   // 下接続
        Left,   // 左接続
        Right   // 右接続
    }
}
