using System;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// ペイン操作用のイベント引数クラス
    /// </summary>
    public class PaneEventArgs : CommentBaseEventArgs
    {
        /// <summary>
        /// 空
        /// </summary>
        public static readonly PaneEventArgs Empty = null;

        /// <summary>
        /// ペインNo
        /// </summary>
        public int PaneNo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PaneEventArgs()
            : base()
        {
            // Pane 0 unless a number is given.
            PaneNo = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="paneNo">ペインNo</param>
        public PaneEventArgs(int paneNo)
            : base()
        {
            PaneNo = paneNo;
        }
    }
}
