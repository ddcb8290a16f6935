/*
 * Carries a grid cell click into a context-menu command. The event sender and the Syncfusion click
 * arguments are taken at construction, while the menu strip, the cell renderer and the platform
 * adapter start null and are filled in through their setters.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// メニューコマンドパラメータ
    /// </summary>
    internal class ContextMenuCommandParam : CommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="clickEventArgs">セルクリック情報</param>
        internal ContextMenuCommandParam(object sender, GridCellClickEventArgs clickEventArgs)
        {
            // These three are not constructor arguments and stay null until set; because this
            // class does not derive from the cell parameter base, the platform adapter is declared
            // here rather than inherited.
            ContextMenuStrip = null;
            Renderer = null;
            PlatformAdapter = null;
            Sender = sender;
            ClickEventArgs = clickEventArgs;
        }

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        public ContextMenuStrip ContextMenuStrip { get; set; }

        /// <summary>
        /// レンダラ
        /// </summary>
        public GridCellRendererBase Renderer { get; set; }

        /// <summary>
        /// プラットフォームアダプタ
        /// </summary>
        internal Model.PlatformAdapter PlatformAdapter { get; set; }
        
        /// <summary>
        /// Sender
        /// </summary>
        public object Sender { get; set; }

        /// <summary>
        /// セルクリック情報
        /// </summary>
        public GridCellClickEventArgs ClickEventArgs { get; set; }
    }
}
