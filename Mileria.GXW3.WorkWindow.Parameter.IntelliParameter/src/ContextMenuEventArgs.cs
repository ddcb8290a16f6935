/*
 * Event data for calling up the balloon popup, adding its position as a Point to the inherited
 * result flag; with only a parameterless constructor, the root sender is always null.
 */
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// ふきだし呼びだし時、ふきだしポップアップ位置情報格納用構造体
    /// </summary>
    public class ContextMenuEventArgs : CommentBaseEventArgs
    {
        /// <summary>
        /// ふきだし呼びだし位置
        /// </summary>
        private Point point;

        /// <summary>
        /// ふきだし呼びだし位置
        /// </summary>
        public Point Point
        {
            get
            {
                return point;
            }
            set
            {
                point = value;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ContextMenuEventArgs()
        {
            // Starts at the origin (0,0); the base parameterless constructor has already set
            // Result to false.
            point = new Point(0, 0);
        }
    }
}
