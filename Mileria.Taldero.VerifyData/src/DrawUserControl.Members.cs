using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// The members of the drawing control that each data kind's control implements (jump, cursor,
    /// print body, modify buttons), and the image mouse/cursor handlers the designer wires, which
    /// only the image views (ladder, FBD, SFC) handle.
    /// </summary>
    public abstract partial class DrawUserControl
    {
        /// <summary>Object that has the focus in the view (cell, element or the grid).</summary>
        public abstract object FocusObject { get; }

        /// <summary>Puts the cursor on its first place, or where the given control had it.</summary>
        public abstract void SetInitialImageCursor(DrawUserControl ctrl = null);

        /// <summary>Whether the context menu's jump has a target.</summary>
        public abstract bool HasContextmenuJumpTarget();

        /// <summary>Takes the jump target from the place the context menu opened on.</summary>
        public abstract void SetContextmenuJumpTarget();

        /// <summary>Jumps to the selected place in the calling program.</summary>
        public abstract void Jump();

        protected abstract void OnJump();

        protected abstract void OnJumpNextDiff(object sender, EventArgs e);

        protected abstract void OnJumpPrevDiff(object sender, EventArgs e);

        /// <summary>Enables the tool bar buttons that depend on the data kind.</summary>
        protected abstract void ChangeModifyButton();

        /// <summary>Draws the body of a printed page; returns whether more pages follow (a view drawing none: none).</summary>
        protected virtual bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return false;
        }

        /// <summary>Draws the body of a report page; returns whether more pages follow.</summary>
        protected virtual bool CreateExportPageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return false;
        }

        protected virtual void OnImageMouseClick(object sender, MouseEventArgs e)
        {
        }

        protected virtual void OnImageMouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        protected virtual void OnImageMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>Keeps the jump target under the mouse button pressed on an image.</summary>
        protected virtual void SetMouseDownJumpInfo(ImageType imageType, Point point)
        {
        }

        /// <summary>Moves the cursor with a cursor key.</summary>
        protected virtual void OnMoveCursor(Keys keyData)
        {
        }
    }
}
