/*
 * Carries a context-menu request: the point where the menu should open and which menu ID to show.
 * The point starts at (0, 0) and the ID starts as the memory context menu.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public class ContextMenuEventArgs : CommentBaseEventArgs
    {
        /// <summary>
        /// コンテキストメニュー用メニューＩＤ
        /// </summary>
        public const int IDR_MEMORY_CONTEXT = 8006;

        /// <summary>
        /// コンテキストメニュー用メニューＩＤ
        /// </summary>
        public const int IDR_MEMORY_PANE_CONTEXT = 8008;
	
        /// <summary>
        /// メニュー表示位置
        /// </summary>
        public System.Drawing.Point Point
        {
            get;
            set;
        }

        /// <summary>
        /// The menu to show. It stays at IDR_MEMORY_CONTEXT unless something switches it, for
        /// example to IDR_MEMORY_PANE_CONTEXT.
        /// </summary>
        public int menuID = IDR_MEMORY_CONTEXT;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ContextMenuEventArgs()
        {
            Point = new System.Drawing.Point(0, 0);
        }
    }
}
