/*
 * Creates the text edit control that fills this control and routes its focus, click, font-size,
 * drag-and-drop, double-click, scroll-area and variable-delimiter events to handlers on this
 * class. It also sets up four delay timers (500 ms and 300 ms) and a 100 ms repeating monitor
 * timer that starts disabled, all with this control as SynchronizingObject so their callbacks run
 * on the UI thread. Shared constants sit alongside: the assignment text, the FB label template
 * pattern, the monitor layer key, the drag-source clipboard format name, and the part types
 * accepted on drop. The flag set of editor modes is also declared here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using System.Diagnostics.CodeAnalysis;

using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;
using UnDefineLabelDialog.Impl;
using RealTimeCtrl = Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.Project.Managed;
using ClipboardFormat = Mileria.GXW3.Utility.Managed.ClipboardFormat;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    /// <summary>
    /// The view component of ST editor.
    /// </summary>
    public partial class StEditorControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StEditorControl));
            this.textEditCtrl = new Mileria.TextEditCtrl.TextEditCtrl();
            this.caretMoveAutoProcessTimer = new Mileria.GXW3.Standard.Managed.DelayProcessingTimer(this.components);
            this.resumeUpdateMonitorTimer = new Mileria.GXW3.Standard.Managed.DelayProcessingTimer(this.components);
            this.fbPropertyWindowTimer = new Mileria.GXW3.Standard.Managed.DelayProcessingTimer(this.components);
            this.labelCommentWindowTimer = new Mileria.GXW3.Standard.Managed.DelayProcessingTimer(this.components);
            this.istMonitorTimer = new System.Timers.Timer();
            this.SuspendLayout();
            // 
            // textEditCtrl
            // 
            this.textEditCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditCtrl.Enabled = true;
            this.textEditCtrl.Location = new System.Drawing.Point(0, 0);
            this.textEditCtrl.Name = "TextEditCtrl";
            this.textEditCtrl.Size = new System.Drawing.Size(480, 359);
            this.textEditCtrl.TabIndex = 0;
            this.textEditCtrl.Show();
            this.textEditCtrl.OverwriteModeChanged += new Mileria.TextEditCtrl.OverwriteModeChangedEventHandler(this.stEditCtrl_OverwriteModeChanged);
            this.textEditCtrl.GotFocus += new System.EventHandler((s, e) => this.OnGotFocus(e));
            this.textEditCtrl.LostFocus += new System.EventHandler((s, e) => this.OnLostFocus(e));
            this.textEditCtrl.MouseClick += new System.Windows.Forms.MouseEventHandler((s, e) => this.OnMouseClick(e));
            this.textEditCtrl.FontSizeChange += new Mileria.TextEditCtrl.FontSizeChangeEventHandler(this.stEditCtrl_FontSizeChange);
            this.textEditCtrl.DragEnter += new System.Windows.Forms.DragEventHandler(this.stEditCtrl_DragEnter);
            this.textEditCtrl.DragOver += new System.Windows.Forms.DragEventHandler(this.stEditCtrl_DragOver);
            this.textEditCtrl.QueryCustomDragDrop += new Mileria.TextEditCtrl.QueryCustomDragDropEventHandler(this.stEditCtrl_QueryCustomDragDrop);
            this.textEditCtrl.QueryCutCopyDrag += new Mileria.TextEditCtrl.QueryCutCopyDragEventHandler(this.stEditCtrl_QueryCutCopyDrag);
            this.textEditCtrl.QueryPasteDragDrop += new Mileria.TextEditCtrl.QueryPasteDragDropEventHandler(this.stEditCtrl_QueryPasteDragDrop);
            this.textEditCtrl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.stEditCtrl_MouseDoubleClick);
            this.textEditCtrl.VerticalAreaChanged += new System.EventHandler(this.stEditCtrl_VerticalAreaChanged);
            this.textEditCtrl.CrossedVariableDelimiter += new Mileria.TextEditCtrl.CrossedVariableDelimiterEventHandler(this.stEditCtrl_CrossedVariableDelimiter);
            // 
            // caretMoveAutoProcessTimer
            // 
            this.caretMoveAutoProcessTimer.SynchronizingObject = this;
            this.caretMoveAutoProcessTimer.Interval = 500D;
            this.caretMoveAutoProcessTimer.VolatileProcessing = true;
            // 
            // resumeUpdateMonitorTimer
            // 
            this.resumeUpdateMonitorTimer.SynchronizingObject = this;
            this.resumeUpdateMonitorTimer.Interval = 500D;
            this.resumeUpdateMonitorTimer.VolatileProcessing = false;
            this.resumeUpdateMonitorTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.resumeUpdateMonitorTimer_Elapsed);
            // 
            // fbPropertyWindowTimer
            // 
            this.fbPropertyWindowTimer.SynchronizingObject = this;
            this.fbPropertyWindowTimer.Interval = 300D;
            this.fbPropertyWindowTimer.VolatileProcessing = true;
            // 
            // labelCommentWindowTimer
            // 
            this.labelCommentWindowTimer.SynchronizingObject = this;
            this.labelCommentWindowTimer.Interval = 300D;
            this.labelCommentWindowTimer.VolatileProcessing = true;
            // 
            // istMonitorTimer
            // 
            this.istMonitorTimer.AutoReset = true;
            this.istMonitorTimer.Enabled = false;
            this.istMonitorTimer.Interval = 100D;
            this.istMonitorTimer.SynchronizingObject = this;
            this.istMonitorTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnIstMonitorTimerElapsed);
            // 
            // StEditorControl
            // 
            this.Controls.Add(this.textEditCtrl);
            this.ActiveControl = this.textEditCtrl;
            this.Name = "StEditorControl";
            this.Size = new System.Drawing.Size(480, 359);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Text edit control of the editor.
        /// </summary>
        protected Mileria.TextEditCtrl.TextEditCtrl EditCtrl
        {
            // Returns the field assigned in InitializeComponent, so it reads null if used before
            // that method has run.
            get
            {
                return this.textEditCtrl;
            }
        }

        /// <summary>
        /// Character string used for the substitute
        /// </summary>
        static readonly string m_assignString = ":=";

        /// <summary>
        /// Regular Expressions for recognizing FB label input template for one toch input
        /// </summary>
        static readonly string m_markTemplateRegex = @"[ ]\?((?!\?[ ]).)*\?[ ]";

        internal static readonly string m_monitorLayerKey = "Monitor";

        /// <summary>
        /// Clipboard format name of source editor window handle.
        /// </summary>
        internal static readonly string ClipboarcFormatStEditorDropSourceWindowHandle = "StEditorDropSourceWindowHandle";

        /// <summary> Type of parts that can be dropped in the text box </summary>
        static readonly System.Lazy<List<uint>> dropTargetPartsType
            = new System.Lazy<List<uint>>(() => new List<uint>()
            {
                // Only parts that can be dropped are written here.
                ClipboardFormat.PartsType.MLib, ClipboardFormat.PartsType.SLib,
                ClipboardFormat.PartsType.Operator, ClipboardFormat.PartsType.Label, ClipboardFormat.PartsType.Device,
                ClipboardFormat.PartsType.Structure, ClipboardFormat.PartsType.Fb, ClipboardFormat.PartsType.Fun,
                ClipboardFormat.PartsType.Unit_Fb, ClipboardFormat.PartsType.Unit_Label, ClipboardFormat.PartsType.Library_Fb,
                ClipboardFormat.PartsType.Library_Fun, ClipboardFormat.PartsType.Library_MotionControl_Fb,
                ClipboardFormat.PartsType.Library_MotionControl_Fun
            });

        #region Member

        /// <summary>
        /// Each named mode is a distinct bit, so modes combine, e.g. ReadOnly | Monitoring = 0x3;
        /// Normal is the empty set, so test it by equality, because HasFlag(Normal) is true for
        /// every value.
        /// </summary>
        [Flags]
        public enum EditorMode
        {
            Normal = 0x0,
            ReadOnly = 0x1,
            Monitoring = 0x2,
            Offline = 0x4,
            InlineSt = 0x8,
            // Comment editing (another version's member, appended): the ladder editor's comparison
            // view of an inline ST turns it off.
            Comment = 0x10
        }

        #endregion  Member

        void SetViewColumnBackColor(System.Drawing.Color color, Mileria.TextEditCtrl.ViewColumn column)
        {
            // A colour set on this control overrides the one passed in: with BackColor left as
            // Color.Empty the column gets the given colour, otherwise it gets this control's
            // BackColor.
            this.textEditCtrl.SetBackColor(this.BackColor.IsEmpty == false ? this.BackColor : color, column);
        }
    }
}
