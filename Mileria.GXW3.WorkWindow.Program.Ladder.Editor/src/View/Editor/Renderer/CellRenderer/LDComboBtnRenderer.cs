/*
 * Draws a small down-arrow image as the button of the current ladder cell, when the editor options
 * allow edit icons. One bitmap is loaded from an embedded resource and shared by every instance:
 * Layout sizes and places the button slot, then DrawCellButton paints the image into that slot.
 * Disposing any instance releases the shared bitmap for all instances, and the next constructed
 * renderer loads it again.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer {
    class LDComboBtnRenderer : LDCellBtnRendererBase, System.IDisposable {
        /// <summary>
        /// Hides the base member of the same name, so this class draws with its own static image.
        /// </summary>
        new private static Image m_downBtnImg;
        private readonly string DOWN_BTN_IMG_NAME = "DownBtn.gif";
        private readonly int DOWN_BTN_IMG_WIDTH = 10;
        private readonly int DOWN_BTN_IMG_HEIGHT = 10;

        internal LDComboBtnRenderer(LDEditorOpitonData optionData)
            : base(optionData) {
            try {
                System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                if (LDComboBtnRenderer.m_downBtnImg == null) {
                    // The resource name is this type's namespace followed by ".DownBtn.gif".
                    // Loading happens only while the static field is null, so normally only the
                    // first instance loads it.
                    LDComboBtnRenderer.m_downBtnImg = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream(GetType().Namespace + "." + DOWN_BTN_IMG_NAME));
                }
            } catch {
                // Any failure here, such as a missing resource stream, is reported only as a
                // programming error, and the original exception is not kept.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
        }

        internal override void DrawCellButton( GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style ) {

            // The image is stretched to whatever bounds Layout assigned, so a zero-size slot draws
            // nothing visible.
            if( this.m_optionData.IsEnableEditIcon ) {
                Syncfusion.Drawing.DrawingUtils.DrawImage( g, LDComboBtnRenderer.m_downBtnImg, button.Bounds.X, button.Bounds.Y, button.Bounds.Width, button.Bounds.Height );
            }
        }

        internal override Rectangle Layout( int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds, GridCurrentCell currentCell ) {
            
            // A grid that does not implement IGridControlAccesor skips the pane and option checks
            // and goes straight to the current-cell test.
            if (((GridSubComponent)currentCell).Grid is IGridControlAccesor) {
                if (!(((GridSubComponent)currentCell).Grid as IGridControlAccesor).IsCurrentPane() || !this.m_optionData.IsEnableEditIcon) {
                    buttonsBounds[0].Size = new Size(0, 0);
                    return innerBounds;
                }
            }

            // Only the current cell gets a button; every other cell gets a zero-size slot.
            if (currentCell.RowIndex == rowIndex && currentCell.ColIndex == colIndex) {
                buttonsBounds[0].Size = new Size(DOWN_BTN_IMG_WIDTH, DOWN_BTN_IMG_HEIGHT);
                buttonsBounds[0].X = innerBounds.Left;
                // Puts the button in the bottom-left corner. For example, innerBounds Left 5 and
                // Bottom 30 give a 10x10 button at (5, 20). innerBounds is returned unchanged, so
                // the button overlaps the cell content rather than taking space from it.
                buttonsBounds[0].Y = innerBounds.Bottom - buttonsBounds[0].Height;
            } else {
                buttonsBounds[0].Size = new Size(0, 0);
            }

            return innerBounds;
        }

        private bool _isDisposed = false;

        /// <summary>
        /// Releases the shared button image.
        /// </summary>
        public void Dispose() {
        Dispose(true);
        // Suppress finalization.
        GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
        if (!this._isDisposed) {
        if (disposing) {
        // Nulling the field lets a later constructor reload the image.
        if (m_downBtnImg != null) {
        m_downBtnImg.Dispose();
        m_downBtnImg = null;
        }
        }
        this._isDisposed = true;
        }
        }
        
        // A finalizer.
        ~LDComboBtnRenderer() {
        // The finalizer passes false, so the managed bitmap is not touched from the finalizer
        // thread.
        Dispose(false);
        }
    }

}
