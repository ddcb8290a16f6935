using System;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.CommonControl;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.ColWidthInfo;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Message;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// v_LadderEditorDefine.h
    /// </summary>
    public class LadderViewException : System.Exception
    {
        /// <summary>
        /// Carries the editor error type so a handler can branch on ErrorType rather than on the
        /// message text.
        /// </summary>
        internal LadderViewException(EDITOR_ERROR_TYPE errorType)
        {
            ErrorType = errorType;
        }
        /// <summary>
        /// Set only through the constructor, so it stays fixed for the life of the exception.
        /// </summary>
        public EDITOR_ERROR_TYPE ErrorType { get; private set; }
    }
}
