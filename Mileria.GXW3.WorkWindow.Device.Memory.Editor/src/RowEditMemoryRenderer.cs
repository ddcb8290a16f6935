/*
 * Renders a Syncfusion grid text-box cell and changes how it reacts to keys, mouse and IME input.
 * Drawing briefly turns on AllowEnter for the base renderer. Home and End skip base key handling.
 * F2 does nothing on read-only cells, and space does nothing outside editing. When an IME starts
 * composing on a cell that is not in edit mode, editing begins with empty text. When the text box
 * loses focus, ConfirmCompositionString moves any pending IME text into the box before the edit
 * ends and the grid takes focus back.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    internal class RowEditMemoryRenderer : GridTextBoxCellRenderer
    {
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        /// <param name="grid">The Grid control.</param>
        /// <param name="cellModel">CellModel object the Renderer belongs to.</param>
        public RowEditMemoryRenderer(GridControlBase grid, GridCellModelBase cellModel) : base(grid, cellModel)
        {
        }

        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            // The style's AllowEnter is changed only for the base draw and then put back, so the
            // caller's style object keeps its original value.
            var oriAllEnter = style.AllowEnter;
            style.AllowEnter = true;

            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);

            style.AllowEnter = oriAllEnter;
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Returning here skips base.OnKeyDown entirely, so the base renderer never acts on
                // Home or End.
                case Keys.Home:
                case Keys.End:
                    return;
                case Keys.F2:
                    // On a read-only cell F2 is marked handled and base is skipped, so it cannot
                    // start editing; editable cells fall through to base.
                    if (Grid.GetViewStyleInfo(CurrentCell.RowIndex, CurrentCell.ColIndex).ReadOnly == true)
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
                // ProcessKey is sent while an IME handles the key. The size query with a null
                // buffer tells whether composition text is pending; if so, the composition window
                // is moved to point 0,0 of the control.
                case Keys.ProcessKey:
                    if (CurrentCell.IsEditing == false)
                    {
                        IntPtr hImc = NativeMethods.ImmGetContext(Control.Handle);
                        int len = NativeMethods.ImmGetCompositionString(hImc, NativeMethods.GCS.GCS_COMPSTR, null, 0);
                        if (0 < len)
                        {
                            NativeMethods.COMPOSITIONFORM f = default(NativeMethods.COMPOSITIONFORM);
                            f.dwStyle = NativeMethods.CFS.CFS_POINT;
                            f.ptCurrentPos = new NativeMethods.POINT(0, 0);
                            NativeMethods.ImmSetCompositionWindow(hImc, ref f);
                        }
                        NativeMethods.ImmReleaseContext(Control.Handle, hImc);
                        // The context is released before editing starts. The cell enters edit mode
                        // with its text cleared and flagged modified, so the composed text
                        // replaces the old value. The caret goes to the end of the empty box.
                        if (0 < len)
                        {
                            Control.Focus();
                            if (CurrentCell.BeginEdit())
                            {
                                CurrentCell.HasControlFocus = true;
                                if (NotifyCurrentCellChanging())
                                {
                                    ControlText = "";
                                    CurrentCell.IsModified = true;
                                    if (false == DisableTextBox)
                                    {
                                        TextBox.SelectionStart = TextBox.Text.Length;
                                        TextBox.SelectionLength = 0;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(int rowIndex, int colIndex, MouseEventArgs e)
        {
            //
            // ダブルクリックで編集モードにしない（render で falseにしてもなったりすることあるから、override してしまう）
            //
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A space typed while not editing is swallowed, so it neither starts editing nor
            // reaches the base renderer.
            if(IsEditing == false && ' ' == e.KeyChar)
            {
                e.Handled = true;
                return;
            }

            base.OnKeyPress(e);
        }

        #region override csmGridTextBoxCellRenderer
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // This runs after base.OnBeginEdit, so Inherit overrides any IME mode the base set on
            // the text box.
            TextBox.ImeMode = ImeMode.Inherit;
        }

        /// <summary>
        /// TextBoxが持つ編集中の文字列を確定させるメソッド
        /// </summary>
        public void ConfirmCompositionString()
        {
            //Controlケースが持つIMEコンテキストの識別子を取得する
            IntPtr hImc = NativeMethods.ImmGetContext(Control.Handle);

            // The first call with a null buffer returns the composition size in bytes, and the
            // second call fills the buffer.
            int len = NativeMethods.ImmGetCompositionString(hImc, NativeMethods.GCS.GCS_COMPSTR, null, 0);
            if (0 < len)
            {
                StringBuilder buff = new StringBuilder(len / 2);
                len = NativeMethods.ImmGetCompositionString(hImc, NativeMethods.GCS.GCS_COMPSTR, buff, (uint)len);
                string sc = buff.ToString();
                // The byte count is halved to get characters, for example 10 bytes gives 5. Longer
                // buffer text is then cut to that length.
                len /= 2;
                if (len < sc.Length)
                {
                    sc = sc.Substring(0, len);
                }
                (Control as TextBox).SelectedText = sc;
                // After the text is copied into the box, the IME composition is cancelled so it no
                // longer holds the pending string.
                NativeMethods.ImmNotifyIME(hImc, NativeMethods.NI.NI_COMPOSITIONSTR, NativeMethods.CPS.CPS_CANCEL, 0);
            }

            //IMMコンテキストを解放します

            NativeMethods.ImmReleaseContext(this.Control.Handle, hImc);
        }

        protected override void TextBoxLostFocus(object sender, EventArgs e)
        {
            base.TextBoxLostFocus(sender, e);

            //編集を終了し値を確定します
            if (CurrentCell.IsInAcceptedChanges == false)
            {
                // IME入力中にフォーカスが外れた場合
                // 入力途中の文字列が保持されている為、フォーカスが外れた際に
                // 文字列を確定させるようにする
                ConfirmCompositionString();
                // EndEdit comes after ConfirmCompositionString, so the committed value includes
                // the text the IME was still composing.
                CurrentCell.EndEdit();
                // グリッドへフォーカス設定メッセージを送る
                NativeMethods.SendMessage(Grid.Handle, NativeMethods.WM_SETFOCUS, IntPtr.Zero, IntPtr.Zero);
            }
        }
        #endregion override csmGridTextBoxCellRenderer
    }
}
