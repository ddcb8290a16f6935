/*
 * Wraps an EDITOR_ERROR_TYPE in an exception so that editor view code can throw a categorized
 * error. The code can be set only through the internal constructor and is read-only from outside.
 */
using System;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.PlatformAdapter;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common
{
    /// <summary>
    /// v_LadderEditorDefine.h
    /// </summary>
    public class LadderViewException : System.Exception
    {
        /// <summary>
        /// No message is passed to the base exception, so Message is the default text; handlers
        /// should read ErrorType instead.
        /// </summary>
        internal LadderViewException(EDITOR_ERROR_TYPE errorType)
        {
            ErrorType = errorType;
        }
        public EDITOR_ERROR_TYPE ErrorType { get; private set; }
    }
}
