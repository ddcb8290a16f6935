/*
 * Draws the collapse/expand button of an outline cell. Both bitmaps are static, so all instances
 * share them. The first constructor call loads them from embedded resources, and Dispose releases
 * them and clears the fields. Layout gives the button a centred 10x10 slot only in the cell whose
 * block is TOP, and a zero size everywhere else. DrawCellButton then stretches the image that
 * matches the collapse state over those bounds.
 */
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Drawing;
using System;
using System.Windows.Forms;
using System.Reflection;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.CellRenderer
{
    /// <summary>
    /// OUTLINE Button 的绘画类.
    /// </summary>
    class LDOutlineBtnRenderer : LDCellBtnRendererBase , IDisposable
    {
        /// <summary>
        /// Makes Dispose run its cleanup only once per instance.
        /// </summary>
        private bool _isDisposed = false;
        /// <summary>
        /// Button的图片
        /// </summary>
        static Image m_outlineBtnImg = null;
        /// <summary>
        /// Shown while the outline is collapsed. The Collapse image is shown otherwise.
        /// </summary>
        static Image m_outlineExpandBtnImg = null;
 
        /// <summary>
        /// RSD图片名.
        /// </summary>
        readonly String OUTLINE_BTN_IMG_NAME = "Collapse.bmp";
        /// <summary>
        /// Each resource name is the runtime type's namespace, a dot, and the file name.
        /// </summary>
        readonly String OUTLINE_EXPAND_BTN_IMG_NAME = "Expand.bmp";

        /// <summary>
        /// Button的图片的宽度.
        /// </summary>
        readonly int OUTLINE_BTN_IMG_WIDTH = 10;
        /// <summary>
        /// Button的图片的高度
        /// </summary>
        readonly int OUTLINE_BTN_IMG_HEIGHT = 10;


        /// <summary>
        /// An image is loaded only if its static field is null, so later instances reuse the loaded
        /// bitmaps.
        /// </summary>
        internal LDOutlineBtnRenderer(LDEditorOpitonData optionData)
            : base(optionData)
        {
            try
            {
                Assembly assm =
                    System.Reflection.Assembly.GetExecutingAssembly();

                // Also true after Dispose has cleared the field, so a new instance loads the image
                // again.
                if (null == m_outlineBtnImg)
                {
                    // GetManifestResourceStream returns null for a missing resource, and the
                    // Bitmap constructor then throws.
                    m_outlineBtnImg =
                        new Bitmap(assm.GetManifestResourceStream(this.GetType().Namespace + "." + this.OUTLINE_BTN_IMG_NAME));
                }

                if (null == m_outlineExpandBtnImg)
                {
                    m_outlineExpandBtnImg =
                        new Bitmap(assm.GetManifestResourceStream(this.GetType().Namespace + "." + this.OUTLINE_EXPAND_BTN_IMG_NAME));
                }
            }
            catch
            {
                // Any failure in loading, such as a missing resource, becomes a PROGRAMMING_ERROR.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }            
        }
        internal override void DrawCellButton(GridCellButton button, Graphics g, int rowIndex, int colIndex, bool bActive, GridStyleInfo style)
        {
            if (!(style.CellValue is LDOutlineCellData))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            LDOutlineCellData outlineData = style.CellValue as LDOutlineCellData;
            // A collapsed outline shows the Expand image, and the method returns so the Collapse
            // image is not drawn over it.
            if (outlineData.IsCollapse)
            {
                DrawingUtils.DrawImage(g, m_outlineExpandBtnImg, button.Bounds.X,
                    button.Bounds.Y, button.Bounds.Width, button.Bounds.Height);
                return;
            }
            DrawingUtils.DrawImage(g, m_outlineBtnImg, button.Bounds.X,
                 button.Bounds.Y, button.Bounds.Width, button.Bounds.Height);
        }

        /// <summary>
        /// Writes only buttonsBounds[0]. It returns innerBounds unchanged, so the button does not
        /// take space from the cell's content area.
        /// </summary>
        internal override Rectangle Layout(int rowIndex, int colIndex, GridStyleInfo style, Rectangle innerBounds, Rectangle[] buttonsBounds, GridCurrentCell currentCell)
        {
            if (!(style.CellValue is LDOutlineCellData))
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            LDOutlineCellData outlineData = style.CellValue as LDOutlineCellData;

            // Only the TOP block shows a button. Any other block gets a zero size, so no button
            // appears there.
            if (outlineData.CellBlock == CellBlockData.TOP)
            {
                buttonsBounds[0].Size = new Size(OUTLINE_BTN_IMG_WIDTH, OUTLINE_BTN_IMG_HEIGHT);
                // Centres the image in the inner bounds. For example, Left 0 and Right 30 give X =
                // (0+30-10)/2 = 10, and Top 0 and Bottom 20 give Y = 5.
                buttonsBounds[0].X = (innerBounds.Left + innerBounds.Right - OUTLINE_BTN_IMG_WIDTH) / 2;
                buttonsBounds[0].Y = (innerBounds.Top + innerBounds.Bottom - OUTLINE_BTN_IMG_HEIGHT) / 2;
            }
            else
            {
                buttonsBounds[0].Size = new Size(0,0);
            }

            return innerBounds;
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When the finalizer runs, it calls Dispose(false), which only sets the flag and leaves
        /// the bitmaps alone.
        /// </summary>
        ~LDOutlineBtnRenderer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only a disposing call releases the shared bitmaps. Setting them to null lets a later
        /// constructor load them again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (m_outlineBtnImg != null)
                    {
                        m_outlineBtnImg.Dispose();
                        m_outlineBtnImg = null;
                    }
                    if (m_outlineExpandBtnImg != null)
                    {
                        m_outlineExpandBtnImg.Dispose();
                        m_outlineExpandBtnImg = null;
                    }
                }
                _isDisposed = true;
            }
        }
    }
}
