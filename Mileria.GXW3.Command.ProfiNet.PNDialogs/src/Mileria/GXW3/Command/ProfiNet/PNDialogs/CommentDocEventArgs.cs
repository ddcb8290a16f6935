/*
 * Base event data with a Result flag that starts false and a stored sender object, and a derived
 * ContextMenuEventArgs that adds a WPF Point.
 */
using System;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
    public class CommentBaseEventArgs : System.EventArgs
    {
        private bool result;
        private object rootSender;

        public CommentBaseEventArgs()
        {
            result = false;
            rootSender = null;
        }

        /// <summary>
        /// Stores the given sender, while the parameterless constructor stores null instead.
        /// </summary>
        public CommentBaseEventArgs( object rootSender )
        {
            result = false;
            this.rootSender = rootSender;
        }

        public bool Result
        {
            get { return result; }
            set { result = value; }
        }
    }

    public class ContextMenuEventArgs : CommentBaseEventArgs
    {
        private System.Windows.Point point;

        /// <summary>
        /// Chains to the parameterless base constructor, so Result is false and no sender is
        /// stored, and the point starts at (0, 0).
        /// </summary>
        public ContextMenuEventArgs()
        {
            point = new System.Windows.Point( 0, 0 );
        }

        public System.Windows.Point Point
        {
            get { return point; }
            set { point = value; }
        }
    }
}
