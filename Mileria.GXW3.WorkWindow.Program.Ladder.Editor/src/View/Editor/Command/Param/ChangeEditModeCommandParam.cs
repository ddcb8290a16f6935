/*
 * Passes an edit-mode change interface to a command; because it does not derive from the cell
 * parameter base, it carries no cell or grid context.
 */
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param
{
    /// <summary>
    /// モードの切り替えをするコマンド
    /// </summary>
    internal class ChangeEditModeCommandParam : CommandParamBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        internal ChangeEditModeCommandParam()
            : base()
        {
            // Starts null and is assigned through the internal setter.
            EditMode = null;
        }

        /// <summary>
        /// 編集モード変更インタフェース
        /// </summary>
        internal IChangeEditMode EditMode { get; set; }

    }
}
