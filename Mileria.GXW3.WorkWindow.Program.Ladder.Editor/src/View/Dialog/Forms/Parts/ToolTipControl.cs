/*
 * Shows a small owned popup window describing one ladder instruction: its title with its position
 * among the same instructions, its name, one label per argument and a "next" caption. Mouse clicks
 * do not activate the window. The constructor builds every label once. ShowToolTip then bolds one
 * argument and lays the labels out through SetDispLocation and SetArgLabelPosition, which also
 * size the form. It places the window above a parent rectangle through SetDispPosition, which
 * FollowParent reuses when the parent moves. Left and right clicks on the form or any label become
 * forward or backward requests through ChangeSameInstructionEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// Argument labels are placed by the argument number stored in each label's Tag, not by their
    /// order in m_labelArgs.
    /// </summary>
    internal class ToolTipControl : Form
    {
        /// <summary>
        /// Each instance gets its own string table from the singleton factory; it supplies the next
        /// caption and the font name.
        /// </summary>
        private StringTable m_ResMng =
            Singleton<ResourceControllerFactory>.Instance.Create();

        internal delegate void ChangeSameInstructionEventHandler(bool isForward);

        /// <summary>
        /// Holds a single handler rather than an event list; it is called with true for a left
        /// click and false for a right click, and clicks do nothing while it is null.
        /// </summary>
        internal ChangeSameInstructionEventHandler ChangeSameInstructionEvent
        {
            get;
            set;
        }

        /// <summary>
        /// Gap in pixels between the window's bottom edge and the top of the parent rectangle.
        /// </summary>
        private const int m_parentAreaTopMargin = 12;
        /// <summary>
        /// Padding added after the widest line and after the last line when the form is sized.
        /// </summary>
        private const int m_margin = 2;
        /// <summary>
        /// Horizontal gap after each argument label and before the right edge of the next caption.
        /// </summary>
        private const int m_labelMargin = 6;
        /// <summary>
        /// Arguments per row: numbers 1 to 4 go beside the name and 5 to 8 on the row below.
        /// </summary>
        private const int m_argsLabelLimitOneLine = 4;
        /// <summary>
        /// Lower bound for the form width, so the window never shrinks below what the caller asked
        /// for.
        /// </summary>
        private int m_minimumWidth;


        /// <summary>
        /// Sized to the filtered argument count; the order follows HashSet enumeration and has no
        /// meaning.
        /// </summary>
        private Label[] m_labelArgs;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inst">命令情報</param>
        /// <param name="args">引数情報</param>
        /// <param name="sameInst">同一命令数</param>
        /// <param name="orderCount">指定命令順</param>
        /// <param name="minimumWidth">幅最小値</param>
        internal ToolTipControl(InstructionDataList inst, HashSet<CommandArgument> args,
            int sameInst, int orderCount, int minimumWidth)
        {
            InitializeComponent();

			// 引数番号0の引数は表示しない
			HashSet<CommandArgument> filteredArgs = new HashSet<CommandArgument>(args);
			// The caller's set is copied first, so removing argument 0 does not change the
			// caller's collection.
			filteredArgs.RemoveWhere((CommandArgument arg) => { return arg.ArgNumber == 0; });
			args = filteredArgs;
            
            // For example, order 2 of 5 same instructions gives "Title [2/5]".
            m_labelTitle.Text = inst.InstructionTitle + " [" + orderCount.ToString()
                + "/" + sameInst.ToString() + "]";
            m_labelName.Text = inst.InstructionName;

            // Replaces the designer's ">>NEXT" text with the localized caption.
            m_labelNext.Text = m_ResMng.GetString(GXW3StringID.Caption_SameInstructionSwitchButton);

            // 引数表示用ラベル（引数数分作成する）
            m_labelArgs = new Label[args.Count];
            m_minimumWidth = minimumWidth;

            if (args.Count > 0)
            {            
                int labelIndex = 0;
                foreach (CommandArgument arg in args)
                {
                    Label newLabel = new Label();

                    newLabel.Text = arg.DataType;
                    newLabel.Text += "(" + arg.DataKind + ")";
                    // 引数番号格納
                    newLabel.Tag = arg.ArgNumber;

                    // AutoSize makes Width and Height follow the text; SetDispLocation uses those
                    // measured sizes for spacing.
                    newLabel.AutoSize = true;
                    newLabel.Location = new Point(0, 0);
                    // 暫定
                    newLabel.Size = new Size(25, 12);
                    newLabel.TabIndex = 0;
                    // Argument labels forward clicks like every other label, so clicking anywhere
                    // on the window triggers navigation.
                    newLabel.MouseClick += new MouseEventHandler(ToolTipControl_MouseClick);

                    // 引数ラベルを格納する。
                    m_labelArgs[labelIndex] = newLabel;

                    // 乱暴だが格納して表示しているため、再設定して表示する。(SetNumPopupLabelLocation)
                    SuspendLayout();

                    Controls.Add(newLabel);

                    // 表示し直し⇒再Layout
                    ResumeLayout(false);
                    PerformLayout();

                    labelIndex++;
                }
            }

            // The next caption is enabled only when more than one same instruction exists;
            // ToolTipControl_Shown turns Enabled into visibility.
            if (1 < sameInst)
            {
                m_labelNext.Enabled = true;
            }
            else
            {
                // ">>NEXT"を非表示にする
                m_labelNext.Enabled = false;
            }
            // Runs after the argument labels are in Controls, so they are present when the form is
            // passed in.
            FontSizeAdjustment.ChangeFontInControl(
                this,
                m_ResMng.GetFontName());

        }

        /// <summary>
        /// ツールチップ表示（初回のみ）
        /// </summary>
        /// <param name="rect">親のフォームの表示エリア</param>
        /// <param name="boldArgNum">太文字表示させる引数（0は表示しない）</param>
        internal void ShowToolTip(Form ownerForm, Rectangle rect, int boldArgNum)
        {
            foreach (Label labelArg in m_labelArgs)
            {
                // Argument 0 was filtered out in the constructor, so a boldArgNum of 0 bolds
                // nothing.
                if (labelArg.Tag is int && ((int)labelArg.Tag) == boldArgNum)
                {
                    // 太文字
                    labelArg.Font = new Font(labelArg.Font, FontStyle.Bold);
                }
                else
                {
                    // 標準
                    labelArg.Font = new Font(labelArg.Font, FontStyle.Regular);
                }
            }

            // Layout must come before positioning, because SetDispPosition reads the Height and
            // Width that SetDispLocation sets.
            SetDispLocation();

            // ツールチップ表示位置の補正を行う
            SetDispPosition(rect);

            // On later calls the window is already visible, so only fonts, layout and position are
            // refreshed.
            if (!Visible)
            {
                Show(ownerForm);

                // Focus is handed back to the owner so that showing the popup leaves keyboard
                // input with the parent form.
                ownerForm.Focus();
            }
        }

        /// <summary>
        /// ツールチップを親フォーム移動位置に追従させる
        /// </summary>
        /// <param name="rect"></param>
        internal void FollowParent(Rectangle rect)
        {
            // ツールチップ位置を補正
            SetDispPosition(rect);
        }

        /// <summary>
        /// ツールチップ表示時のイベント
        /// </summary>
        private void ToolTipControl_Shown(object sender, EventArgs e)
        {
            // Runs when the form is first shown and mirrors the Enabled state chosen in the
            // constructor.
            if (m_labelNext.Enabled)
            {
                // ">>NEXT"を表示する
                m_labelNext.Visible = true;
            }
            else
            {
                m_labelNext.Visible = false;
            }
        }

        /// <summary>
        /// 表示位置を設定（コントロール上に表示位置を設定）
        /// </summary>
        private void SetDispLocation()
        {

            Size baseLineSetSize = new Size(0, 0);
            // Every line starts at x = 2, which matches the 2 added in the width and height sums
            // below.
            Point lineSetPoint = new Point(2, 2);
            m_labelTitle.Location = lineSetPoint;
            baseLineSetSize.Height = m_labelTitle.Height;
            baseLineSetSize.Width = m_labelTitle.Width;

            Size nameLineSetSize = new Size(0, 0);
            lineSetPoint = new Point(2, 2 + baseLineSetSize.Height);
            
            m_labelName.Location = lineSetPoint;
            nameLineSetSize.Height = m_labelName.Height;
            nameLineSetSize.Width = m_labelName.Width;
            
            // 引数（1行目）以降の表示を決定
            if (m_labelArgs.Length != 0)
            {
                // Start: 次引数ラベルの位置
                Point setPoint = new Point(lineSetPoint.X + nameLineSetSize.Width + m_labelMargin,
                    lineSetPoint.Y);
                // Row 2 continues on the name line, to the right of the name plus m_labelMargin,
                // and widens nameLineSetSize.
                SetArgLabelPosition(2, setPoint, ref nameLineSetSize);
            }
            
            
            Size firstArgLineSetSize = new Size(0, 0);
            // The third line is laid out only when there are more than four arguments.
            if (m_argsLabelLimitOneLine < m_labelArgs.Length)
            {
                Point setPoint = new Point(2, 2 + baseLineSetSize.Height + nameLineSetSize.Height);
                SetArgLabelPosition(3, setPoint, ref firstArgLineSetSize);
            }
            
            // ">>NEXT"コントロールの位置の決定
            if (m_labelNext.Enabled)
            {
                int minWidth =
                    Math.Max(Math.Max(baseLineSetSize.Width + m_labelNext.Width,
                        nameLineSetSize.Width), firstArgLineSetSize.Width);

                // 右端にくるように調整する。
                m_labelNext.Location = new Point(2 + minWidth + m_labelMargin - m_labelNext.Width,
                    2);

                baseLineSetSize.Width = minWidth + m_labelMargin;
            }

            Size ownerMaxSize = new Size(0, 0);
            // Continuing the example, the width is max(m_minimumWidth, 2 + 152 + 2) =
            // max(m_minimumWidth, 156). The height adds the three line heights plus 2 and
            // m_margin.
            ownerMaxSize.Width = Math.Max(m_minimumWidth,
                    2 +
                    Math.Max(Math.Max(baseLineSetSize.Width, nameLineSetSize.Width),
                    firstArgLineSetSize.Width) + m_margin);
            ownerMaxSize.Height = 2 + baseLineSetSize.Height + nameLineSetSize.Height
                + firstArgLineSetSize.Height + m_margin;
            Size = ownerMaxSize;
        }

        /// <summary>
        /// 引数ラベルの位置を設定します。
        /// </summary>
        /// <param name="rowCount">開始する行番号（1行目が基点）</param>
        /// <param name="setPoint">開始点</param>
        /// <param name="lineSize">行サイズ</param>
        private void SetArgLabelPosition(int rowCount, Point setPoint, ref Size lineSize)
        {
            Point workPoint = new Point(setPoint.X, setPoint.Y);
            // rowCount 2 covers argument numbers 1 to 4, and rowCount 3 covers 5 to 8.
            for (int rowIndex = m_argsLabelLimitOneLine * (rowCount - 2) + 1;
                rowIndex <= m_argsLabelLimitOneLine * (rowCount - 1); rowIndex++)
            {
                // The loop ends once the number passes the label count; numbers with no matching
                // label are skipped by the search below.
                if (rowIndex > m_labelArgs.Length)
                {
                    break;
                }

                foreach (Label ctrl in m_labelArgs)
                {
                    // A linear search by Tag; the first label with this argument number is placed,
                    // and the inner loop stops.
                    if (ctrl.Tag is int && ((int)ctrl.Tag) == rowIndex)
                    {
                        ctrl.Location = workPoint;
                        workPoint.X += ctrl.Width + m_labelMargin;
                        // 再調整
                        lineSize.Width += ctrl.Width + m_labelMargin;
                        if (lineSize.Height < ctrl.Height)
                        {
                            lineSize.Height = ctrl.Height;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 表示位置を補正する
        /// </summary>
        /// <param name="rect">親のフォームの領域</param>
        internal void SetDispPosition(Rectangle rect)
        {
            Point displayPoint = new Point(0, 0);

           
            // The window sits above the parent rectangle, its bottom edge m_parentAreaTopMargin
            // pixels above rect.Top.
            displayPoint.Y = rect.Top - this.Height - m_parentAreaTopMargin;

            // ディスプレイを超えた分を表示位置をずらすため、画面全体の領域を取得
            Rectangle workScreen = Screen.GetWorkingArea(rect);
            displayPoint.X = rect.Left;

            // The horizontal position is clamped to the working area of the screen that holds
            // rect. Overflow on the right shifts the window left; otherwise a left edge before the
            // screen snaps to it.
            if (displayPoint.X + this.Width > workScreen.Right)
            {
                displayPoint.X = workScreen.Right - this.Width;
            }
            else if (rect.Left < workScreen.Left)
            {
                displayPoint.X = workScreen.Left;
            }

            Location = displayPoint;
        }

        /// <summary>
        /// マウスをクリックした際に対象命令に表示を移す
        /// </summary>
        private void ToolTipControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (ChangeSameInstructionEvent != null)
            {
                bool isForward = true;
                // Right is checked first, so a click reporting both buttons counts as backward.
                // Any other button alone is ignored.
                if ((MouseButtons.Right & e.Button) == MouseButtons.Right)
                {
                    isForward = false;
                }
                else if ((MouseButtons.Left & e.Button) != MouseButtons.Left)
                {
                    return;
                }
                ChangeSameInstructionEvent(isForward);
            }
        }

   
        protected override void WndProc(ref Message m)
        {
            const int WM_MOUSEACTIVATE = 0x21;
            const int MA_NOACTIVATE = 3;

            // Mouse activation is answered here with a no-activate result and is not passed to the base
            // form.
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // MA_NOACTIVATE leaves the owner form active while the click is still delivered,
                // so MouseClick navigation works without taking focus.
                m.Result = (IntPtr)MA_NOACTIVATE;
                return;
            }

            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container when one exists; labels are released
            // through the form's Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Label m_labelTitle;
        private Label m_labelName;
        /// <summary>
        /// The designer positions and text here are overwritten by the constructor and
        /// SetDispLocation.
        /// </summary>
        private Label m_labelNext;
        

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_labelNext = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.AutoSize = true;
            this.m_labelTitle.Location = new System.Drawing.Point(12, 9);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(25, 12);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolTipControl_MouseClick);
            // 
            // m_labelName
            // 
            this.m_labelName.AutoSize = true;
            this.m_labelName.Location = new System.Drawing.Point(43, 9);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(32, 12);
            this.m_labelName.TabIndex = 2;
            this.m_labelName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolTipControl_MouseClick);
            // 
            // m_labelNext
            // 
            this.m_labelNext.AutoSize = true;
            this.m_labelNext.Location = new System.Drawing.Point(81, 11);
            this.m_labelNext.Name = "m_labelNext";
            this.m_labelNext.Size = new System.Drawing.Size(46, 12);
            this.m_labelNext.TabIndex = 3;
            this.m_labelNext.Text = ">>NEXT";
            this.m_labelNext.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolTipControl_MouseClick);
            // 
            // ToolTipControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(155, 32);
            this.ControlBox = false;
            this.Controls.Add(this.m_labelNext);
            this.Controls.Add(this.m_labelName);
            this.Controls.Add(this.m_labelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ToolTipControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Shown += new System.EventHandler(this.ToolTipControl_Shown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ToolTipControl_MouseClick);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
