/*
 * Print variant of the ladder grid cell renderer. It captures each hosted control as an image and
 * draws that image into the cell, instead of leaving live controls on the grid. The focused cell
 * is the exception: its control is placed live over the cell. It fills the IST hook, so IST blocks
 * get their grid-supplied editor control drawn the same way, and it uses the renderer's print
 * foreground. Capture uses non-public members of the Syncfusion base renderer, found by
 * reflection, and a WM_PRINT message that records a window's drawing into an EMF metafile.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    #region 描画関連クラス
    /// <summary>
    /// GridControlレンダリークラス
    /// </summary>
    public class LDEditorGridGenericControlCellRendererPrint : LDEditorGridGenericControlCellRenderer
    {
        /// <summary>
        /// Used to send WM_PRINT to a control's window, with a metafile device context as wParam.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg,IntPtr wParam, int lParam);
        /// <summary>印刷端のDrawConstants</summary>
        private const int WM_PRINT = 0x0317;
        /// <summary>
        /// [コンストラクタ]<br/>
        ///  コンストラクタ。
        /// </summary>
        /// <param name="grid">GridControlBaseのオブジェクト</param>
        /// <param name="cellModel">GridCellModelBaseのオブジェクト</param>
        /// <param name="gridModel">LDEditorGridModelのオブジェクト</param>
        public LDEditorGridGenericControlCellRendererPrint(GridControlBase grid, GridCellModelBase cellModel, LDEditorGridModel gridModel)
            : base(grid, cellModel, gridModel)
        { 
        
        }

        /// <summary>
        /// 描画コア
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        /// <param name="style">スタイル情報</param>
        protected override void _OnDraw_Sub_Print_DrawIstEditorControl(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // Only IST cells are handled here. Other cells pass through unchanged.
            if (style.CellValue is IstViewCell)
            {
                LDEditorGridControl grid = (LDEditorGridControl)Grid;
                IstViewCell viewCell = style.CellValue as IstViewCell;
                // The original control is saved and put back at the end, so the style keeps its
                // control after the temporary swap.
                Control originalControl = style.Control;
                // IST仕様で作成されたBlockの専用コードを引いてIST用Controlを引く。
                style.Control = grid.GetIstEditorControl(viewCell.IstBlockId);
                // When the grid has no IST control for the block ID, nothing is drawn for it.
                if (style.Control != null)
                {
                    FixControlParent(style.Control);
                    UserControlOnDraw(g, clientRectangle, rowIndex, colIndex, style);
                }
                style.Control = originalControl;
            }
        }

        /// <summary>
        /// UserControlを描画するか。EnlargeWithScrollbars方式でオブジェクトを貼り付けるか
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        /// <param name="style">スタイル情報</param>
        protected override void UserControlOnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The lookups run on every call. When no method matches, GetMethod gives null, Invoke
            // then throws, and OnDraw's catch absorbs the exception.
            Type type = typeof(GridGenericControlCellRenderer);
            System.Reflection.MethodInfo EnlargeWithScrollbars_MethodInfo = null;
            EnlargeWithScrollbars_MethodInfo = type.GetMethod("EnlargeWithScrollbars", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(Size) }, null);
            System.Reflection.MethodInfo BeginResizeNoPaint_MethodInfo = null;
            BeginResizeNoPaint_MethodInfo = type.GetMethod("BeginResizeNoPaint", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(Control), typeof(Size) }, null);
            System.Reflection.MethodInfo EndResizeNoPaint_MethodInfo = null;
            EndResizeNoPaint_MethodInfo = type.GetMethod("EndResizeNoPaint", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { }, null);

            // A style with no control draws nothing.
            Control c = style.Control;
            if (c != null)
            {
                // ESCAPEキーが押下された時点でコントロールの親がnullになることがあるので復旧チェックを入れる
                FixControlParent(c);

                // The focused cell shows the live control, sized and placed over the cell and
                // given focus, rather than a captured image.
                if (ShouldDrawFocused(rowIndex, colIndex))
                {
                    c.Size = clientRectangle.Size;
                    c.Location = clientRectangle.Location;

                    if (!c.ContainsFocus)
                    {
                            c.Focus();
                    }
                }
                else
                {
                    Image image = null;
                    // The capture size is the cell size passed through the base's
                    // EnlargeWithScrollbars.
                    Size sz = (Size)EnlargeWithScrollbars_MethodInfo.Invoke(this, new object[] { clientRectangle.Size });
                    // ActiveX controls are captured through a snapshot of their OCX, and other
                    // controls through WM_PRINT. Each capture sits between BeginResizeNoPaint and
                    // EndResizeNoPaint, so the control has the capture size while it is taken.
                    if (c is AxHost)
                    {
                        object ax = ((AxHost)c).GetOcx();
                        BeginResizeNoPaint_MethodInfo.Invoke(this, new object[] { c, sz });
                        FixControlParent(c);
                        image = ActiveXSnapshot.TakeSnapshot(ax);
                        EndResizeNoPaint_MethodInfo.Invoke(this, new object[] { });
                    }
                    else
                    {
                        BeginResizeNoPaint_MethodInfo.Invoke(this, new object[] { c, sz });
                        // Captures at the control's size after the resize.
                        image = PrintControlForMetafile(c, WM_PRINT, 62, c.Size);
                        EndResizeNoPaint_MethodInfo.Invoke(this, new object[] { });
                    }

                    if (image != null)
                    {
                        // The clip is narrowed to the cell so the image cannot paint outside it,
                        // then restored. A new image is made on every call and disposed after
                        // drawing.
                        var oldClip = g.Clip;
                        g.IntersectClip(clientRectangle);
                        g.DrawImage(image, clientRectangle);
                        g.Clip = oldClip;
                        image.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// メタファイル形式に変換
        /// </summary>
        /// <param name="control">描画用Control</param>
        /// <param name="msg">描画系</param>
        /// <param name="flags">印刷用使用の描画系</param>
        /// <param name="size">描画領域</param>
        /// <returns>メタファイル</returns>
        public static Metafile PrintControlForMetafile(Control control, int msg,
                                                    int flags, Size size)
        {
            // The metafile is created from the control's window device context, to get that
            // display's resolution, and then filled by the control's own drawing. Disposing g2
            // ends recording before the metafile is returned. The caller owns the result and must
            // dispose it.
            Metafile mf = null;

            // get control window DC (to get the correct resolution)
            using (Graphics g1 = control.CreateGraphics())
            {
                // create the metafile
                Rectangle rectangle = new Rectangle(0, 0, size.Width, size.Height);
                // The frame is given in pixels, from (0, 0) to the requested size.
                mf = new Metafile(
                    g1.GetHdc(), rectangle,
                    MetafileFrameUnit.Pixel,
                    EmfType.EmfOnly);

                // get the metafile dc
                using (Graphics g2 = Graphics.FromImage(mf))
                {
                    // print to metafile
                    SendMessage(
                    control.Handle, msg, g2.GetHdc(),
                        flags);
                }
            }
            return mf;
        }

        /// <summary>
        /// フォアグラウンドの描画
        /// </summary>
        /// <param name="g">グラフィック</param>
        /// <param name="clientRectangle">描画領域</param>
        /// <param name="rowIndex">GridのRow位置</param>
        /// <param name="colIndex">GridのCol位置</param>
        /// <param name="style">スタイル情報</param>
        /// <param name="currentcell">グリッドの選択セル情報</param>
        protected override void DrawForeGround(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style, GridCurrentCell currentcell)
        {
            // Print version of the foreground, drawn last, as in the base class.
            m_editorGridModel.GetRenderer().DrawForeGroundPrint(g, clientRectangle, rowIndex, colIndex, style, this.CurrentCell);
        }
    }
    #endregion
}
