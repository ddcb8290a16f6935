/*
 * Extends the Syncfusion splitter that hosts the ladder editor's grid panes. On mouse-up it can
 * snap a split position to MMax when the release point falls within a small percentage of the
 * control's size. It also raises IsLeftRightChanged around the base handling when a horizontal
 * move is flagged. When a grid control is added to a left-right split that is not synchronized, it
 * wires that grid's scroll bars so that only grids in the active pane's column keep an inner
 * vertical scroll bar.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Ladder editor's SplitterControl.
    /// </summary>
    public partial class LDEditorSplitterControl : SplitterControl
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the LDEditorSplitterControl class.
        /// </summary>
        public LDEditorSplitterControl()
            :base()
        {
            
                this.InitializeComponent();
            
        }

        #endregion

        #region Field

        private bool m_VScroll = false;
        private bool m_HScroll = false;
        private bool m_actMouseUp = false;
        /// <summary>
        /// These thresholds are percentages of the control's size. For example, a height of 400
        /// gives a vertical threshold of (int)(400 * 5.5 / 100) = 22 pixels.
        /// </summary>
        private double m_SplitterHMin = 5.3;
        private double m_SplitterVMin = 5.5;
        private System.ComponentModel.IContainer components;

        //analyserhelper修正 NOTCH #30452
        private bool m_bIsLeftRightChanged;
        /// <summary>
        /// The setter is internal, so other code in the assembly can read or set whether the
        /// current mouse-up follows a left-right split move.
        /// </summary>
        internal bool IsLeftRightChanged
        {
            get { return m_bIsLeftRightChanged; }
            set { m_bIsLeftRightChanged = value; }
        }


        #endregion
        #region Method

        #region virtual

        /// <summary>
        /// This member overrides <see cref="System.Windows.Forms.Control.OnMouseUp"/>.
        /// </summary>
        /// <param name="e"><see cref="MouseEventArgs"/> that describes the event.</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            //analyserhelper修正 NOTCH #30452
            if (m_HScroll)
            {
                // The flag is set before base.OnMouseUp and cleared after it, so code run from the
                // base call, including MouseUp handlers, sees true.
                this.IsLeftRightChanged = true;
            }

            this.m_actMouseUp = true;

            int nVMin = (int)(Size.Height * m_SplitterVMin / 100);
            int nHMin = (int)(Size.Width * m_SplitterHMin / 100);
            // Releasing inside the top threshold of a flagged vertical move sets VSplitPos to MMax
            // (100). For example, with a height of 400, a release at Y 10 is below 22, so the
            // split snaps.
            if (m_VScroll == true && e.Y < nVMin)
            {
                //analyserhelper修正 NOTCH #30452
                base.VSplitPos = MMax;
            }

            if (m_HScroll == true && e.X < nHMin)
            {
                //analyserhelper修正 NOTCH #30452
                base.HSplitPos = MMax;
            }

            // Both scroll flags are cleared before the base call, so each drag starts with them
            // false.
            m_HScroll = false;
            m_VScroll = false;
            
            base.OnMouseUp(e);

            //analyserhelper修正 NOTCH #30452
            this.IsLeftRightChanged = false;
        }

        /// <summary>
        /// This class overrides <see cref="System.Windows.Forms.Control.OnMouseDown"/>.
        /// </summary>
        /// <param name="mevent"><see cref="MouseEventArgs"/> that describes the event.</param>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // m_actMouseUp stays false from the press until the next release.
            this.m_actMouseUp = false;
            base.OnMouseDown(mevent);
        }

        /// <summary>
        /// This class overrides <see cref="System.Windows.Forms.Control.OnControlAdded"/>.
        /// </summary>
        /// <param name="e"><see cref="ControlEventArgs"/> that contains the event data.</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            if (this.Parent is LDEditorControl)
            {
                LDEditorControl control = this.Parent as LDEditorControl;
                // Only unsynchronized left-right splits get per-pane scroll bar wiring; other
                // layouts keep the base behavior.
                if (control.IsLeftRightSplit() && !control.IsLeftRightSynchronized)
                {
                    if (e.Control is LDEditorGridControl)
                    {
                        LDEditorGridControl gridControl = e.Control as LDEditorGridControl;
                        int nPaneSIndex;
                        int nPaneCIndex;
                        // Only the second out value of each FindPane call is compared below.
                        FindPane(gridControl, out nPaneSIndex, out nPaneCIndex);

                        int nsIndexActivePane;
                        int ncIndexActivePane;
                        FindPane(this.ActivePane, out nsIndexActivePane, out ncIndexActivePane);

                        // A grid in the active pane's column is given its vertical scroll bar, and
                        // grids in other columns have it set to null. Every added grid gets its
                        // horizontal scroll bar.
                        if (ncIndexActivePane == nPaneCIndex)
                        {
                            gridControl.VScrollBar.InnerScrollBar = GetVScrollBar(gridControl);
                        }
                        else
                        {
                            gridControl.VScrollBar.InnerScrollBar = null;
                        }
                        
                        gridControl.HScrollBar.InnerScrollBar = GetHScrollBar(gridControl);
                    }
                }
            }
        }


        /// <summary>
        /// This method overrides <see cref="System.Windows.Forms.Control.Dispose"/>.
        /// </summary>
        /// <param name="disposing">true if managed objects should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal; the base then
            // releases its own resources.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #endregion
        #endregion

		// add start 2009/1/9 CHG#18
		#region CPP

        private static readonly int VMin = 40; // 40%
		private static readonly int HMin = 40; // 40%
        /// <summary>
        /// MMax is the split position assigned when mouse-up snaps a split.
        /// </summary>
        private static readonly int MMax = 100;

		// add end 2009/1/9 CHG#18
        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

}
