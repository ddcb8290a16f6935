/*
 * Edits a block address as two numeric text boxes, a block number and an address range, separated
 * by a fixed period, and serves as an embedded cell editor for a C1FlexGrid. Setting Text parses
 * the string into a BlockAddress and splits it across the two boxes by area index. Reading Text
 * joins the boxes with a period and reparses them in the chosen base. Key presses from both boxes
 * go through one handler that moves the caret between areas, and each box can also call back to
 * jump to the next area. The areas are found through integer Tag values assigned in the
 * constructor, so key handling relies on that constructor having run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// ブロックアドレスコントロール
    /// </summary>
    public partial class BlockAddressControl : UserControl, C1.Win.C1FlexGrid.IC1EmbeddedEditor
    {
        #region [定数]

        public const int AreaBlockNo = 0;			/// <summary>ブロックNO領域</summary>
        public const int AreaAddressRange = 1;		/// <summary>属性領域</summary>
        public const int AeraCount = 2;				/// <summary>領域数</summary>

        #endregion

        #region [メンバ変数]

        /// <summary>
        /// Number base used both to parse and to format the address, and handed to each text box.
        /// </summary>
        private BaseNumber m_baseNum;
        /// <summary>
        /// Text boxes indexed by area number: index 0 is the block number box and index 1 is the
        /// address range box.
        /// </summary>
        private BlockAddressTextBox[] m_blockAddressTextBox;        

        #endregion

        #region [プロパティ]

        /// <summary>
        /// Text of a default-constructed BlockAddress, built anew on every read. It is the fallback
        /// when a null or empty address is set.
        /// </summary>
        public static string EmptyBlockAddress
        {
            get { return new BlockAddress().ToString(); }
        }

        /// <summary>
        /// Reading returns both areas normalized through BlockAddress rather than the raw box
        /// contents. Writing splits a full address string across both boxes.
        /// </summary>
        public override string Text
        {
            get
            {
                return GetBlockAddressText();
            }
            set
            {
                SetBlockAddressText(value);
            }
        }

        /// <summary>
        /// Reading reports the block number box's color. Writing applies the color to both boxes
        /// and the period label so the control looks like one field.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return textBox_BlockNo.ForeColor;
            }
            set
            {
                textBox_BlockNo.ForeColor = value;
                textBox_AddressRange.ForeColor = value;
                label_Period.ForeColor = value;
            }
        }

        /// <summary>
        /// Same pattern as ForeColor: the value is read from the block number box and written to
        /// all three child controls.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get
            {
                return textBox_BlockNo.BackColor;
            }
            set
            {
                textBox_BlockNo.BackColor = value;
                textBox_AddressRange.BackColor = value;
                label_Period.BackColor = value;
            }
        }
        #endregion

        #region [コンストラクタ]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="baseNum">ブロックアドレス表示基数</param>
        public BlockAddressControl(BaseNumber baseNum = BaseNumber.Decimal)
        {
            InitializeComponent();

            m_baseNum = baseNum;
            // The area constants double as array indices, so the array length and slot order must
            // match AeraCount, AreaBlockNo and AreaAddressRange.
            m_blockAddressTextBox = new BlockAddressTextBox[AeraCount];
            m_blockAddressTextBox[AreaBlockNo] = textBox_BlockNo;
            m_blockAddressTextBox[AreaAddressRange] = textBox_AddressRange;

            // The designer stores these tags as strings. They are replaced with int values here
            // because every (int)textBox.Tag cast in the key handling needs an int.
            textBox_BlockNo.Tag = AreaBlockNo;
            textBox_AddressRange.Tag = AreaAddressRange;

            foreach (var textBox in m_blockAddressTextBox)
            {
                // Each box gets a delegate to MoveCursorToNextAera, which lets it pass the caret
                // to the next area itself, and it gets the same base as this control.
                textBox.m_FuncCursorMove = new BlockAddressEventFuncObject(MoveCursorToNextAera);
                textBox.Base = baseNum;
            }

            // The control stays hidden until the grid calls C1EditorUpdateBounds with the cell
            // rectangle.
            this.Visible = false;
        }
        #endregion

        #region [IC1EmbeddedEditor メンバ]

        public string C1EditorFormat(object value, string mask)
        {
            return string.Empty;
        }

        public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
        {
            return System.Drawing.Design.UITypeEditorEditStyle.None;
        }

        public object C1EditorGetValue()
        {
            return 0;
        }

        /// <summary>
        /// The grid's cell value must be a string or the cast throws. A null value passes the cast
        /// and is then shown as the empty block address.
        /// </summary>
        public void C1EditorInitialize(object value, System.Collections.IDictionary editorAttributes)
        {
            string strValue = (string)value;
            SetBlockAddressText(strValue);
        }

        /// <summary>
        /// Return and Escape end editing. KeyDownCtrl forwards these same keys to this control's
        /// own KeyDown.
        /// </summary>
        public bool C1EditorKeyDownFinishEdit(System.Windows.Forms.KeyEventArgs e)
        {
            bool bFinish = false;

            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Escape:
                    bFinish = true;
                    break;
            }

            return bFinish;
        }

        public void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
        {
            // Places the control over the given cell and only now makes it visible.
            this.Bounds = rc;
            this.Visible = true;
        }

        public bool C1EditorValueIsValid()
        {
            return true;
        }

        #endregion

        #region [イベント]


        private void textBox_Aera_KeyDown(object sender, KeyEventArgs e)
        {
            KeyDownCtrl(sender, e);
        }

        #endregion

        #region [使用関数]

        private string GetBlockAddressText()
        {
            // Example: boxes holding "1" and "20" are joined into "1.20" and parsed with
            // m_baseNum. The returned text is whatever BlockAddress formats for those parts.
            var baIns = BlockAddress.Parse(string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}.{1}",
                m_blockAddressTextBox[AreaBlockNo].Text,
                m_blockAddressTextBox[AreaAddressRange].Text), m_baseNum);
            return baIns.ToString(m_baseNum);
        }

        private void SetBlockAddressText(string szBlockAddress)
        {
            // Null or empty input falls back to the default address, so Parse always receives a
            // formatted address.
            if (string.IsNullOrEmpty(szBlockAddress))
            {
                szBlockAddress = EmptyBlockAddress;
            }
            var baIns = BlockAddress.Parse(szBlockAddress, m_baseNum);
            // The loop index serves both as the array index and as the area argument to ToString,
            // which relies on the area constants being 0 and 1.
            for (int iAeraIndex = 0; iAeraIndex < AeraCount; ++iAeraIndex)
            {
                m_blockAddressTextBox[iAeraIndex].Text = baIns.ToString(m_baseNum, iAeraIndex);
            }
        }

        private void KeyDownCtrl(object sender, KeyEventArgs e)
        {
            // Only the two block address boxes are handled; any other sender is ignored.
            BlockAddressTextBox textBox = sender as BlockAddressTextBox;
            if (textBox == null)
            {
                // OutOfroot
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Escape:
                    {
                        // Return and Escape are raised again on this control so the embedding grid
                        // sees them.
                        this.OnKeyDown(e);
                        return;
                    }

                // Home puts the caret at the start of the block number box, and End puts it at the
                // end of the address range box, whichever box has focus.
                case Keys.Home:
                    {
                        //先頭へ移動
                        MoveCursor(m_blockAddressTextBox[AreaBlockNo], true, false, false);
                        return;
                    }

                case Keys.End:
                    {
                        //終端へ移動
                        MoveCursor(m_blockAddressTextBox[AreaAddressRange], false, false, false);
                        return;
                    }
                case Keys.Left:
                case Keys.Up:
                    {
                        // Only the address range box has an area to its left. With Ctrl, focus
                        // moves to the previous box without touching its selection. Without Ctrl,
                        // focus moves only when the caret is already at position 0, and it lands
                        // at the end of the block number box.
                        if ((int)textBox.Tag != AreaBlockNo)
                        {
                            if (e.Control)
                            {
                                BlockAddressTextBox previousTextBox = SearchBlockAddressTextBox((int)textBox.Tag - 1);
                                if (previousTextBox != null)
                                {
                                    MoveCursor(previousTextBox, false, false, true); // 前へ移動
                                }
                            }
                            else if (textBox.SelectionStart == 0)
                            {
                                BlockAddressTextBox previousTextBox = SearchBlockAddressTextBox((int)textBox.Tag - 1);
                                if (previousTextBox != null)
                                {
                                    MoveCursor(previousTextBox, false, false, false); // 前へ移動
                                }
                            }
                        }
                        return;
                    }
                case Keys.Right:
                case Keys.Down:
                    {
                        // Mirror of the left case. From the block number box, Ctrl moves the caret
                        // to position 0 of the next box and keeps its selection length. A plain
                        // arrow moves only when the caret sits after the last character.
                        if (AreaAddressRange != (int)textBox.Tag)
                        {
                            if (e.Control)
                            {
                                BlockAddressTextBox nextTextBox = SearchBlockAddressTextBox((int)textBox.Tag + 1);
                                if (nextTextBox != null)
                                {
                                    MoveCursor(nextTextBox, true, false, true); // 次へ移動
                                }
                            }
                            else if (textBox.TextLength == textBox.SelectionStart)
                            {
                                BlockAddressTextBox nextTextBox = SearchBlockAddressTextBox((int)textBox.Tag + 1);
                                if (nextTextBox != null)
                                {
                                    MoveCursor(nextTextBox, true, false, false); // 次へ移動
                                }
                            }
                        }

                        return;
                    }

                case Keys.Back:
                    {
                        // Backspace at position 0 of the address range box steps back into the
                        // block number box and deletes its last character, so deletion carries on
                        // across the period.
                        if ((int)textBox.Tag != AreaBlockNo)
                        {
                            if (0 == textBox.SelectionStart)
                            {
                                BlockAddressTextBox previousTextBox = SearchBlockAddressTextBox((int)textBox.Tag - 1);
                                if (previousTextBox != null)
                                {
                                    MoveCursor(previousTextBox, false, true, false); // 前へ移動
                                }
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// Finds the box whose Tag equals the area index. An index with no matching box, for
        /// example 2, returns null, which callers check.
        /// </summary>
        private BlockAddressTextBox SearchBlockAddressTextBox(int iAeraIndex)
        {
            // 属性値であるTagで、目当てのTextBoxを探す
            foreach (var textBox in m_blockAddressTextBox)
            {
                if (iAeraIndex == (int)textBox.Tag)
                {
                    return textBox;
                }
            }

            return null;
        }

        /// <summary>
        /// テキストボックスのカーソル位置を移動
        /// </summary>
        /// <param name="textBox">ブロックアドレスのテキストボックス</param>
        /// <param name="bTopPos">
        /// 先頭か 
        ///     true	： 先頭
        ///     false	： 最終文字の最終位置
        /// </param>
        /// <param name="bLastDel">文字列の前部分を削除するかどうか	</param>
        private void MoveCursor(BlockAddressTextBox textBox, bool bTopPos, bool bLastDel, bool bSelection)
        {
            // When bSelection is true the current selection stays in place: SelectionLength is not
            // cleared and, when bTopPos is false, SelectionStart is not moved either.
            textBox.Focus();

            if (!bSelection)
            {
                textBox.SelectionLength = 0;
            }

            if (bTopPos)
            {
                textBox.SelectionStart = 0;
            }
            else
            {
                if (!bSelection)
                {
                    textBox.SelectionStart = textBox.TextLength;
                }
                
                if (bLastDel)
                {
                    if (0 < textBox.TextLength)
                    {
                        // Example: text "123" with the caret set to 3 gives Remove(2), which
                        // leaves "12" with the caret moved to its end.
                        textBox.Text = textBox.Text.Remove(textBox.SelectionStart - 1);
                        textBox.SelectionStart = textBox.TextLength;
                    }
                }
            }
        }

        /// <summary>
        /// 次のブロックアドレス領域にカレット移動する
        /// </summary>
        /// <param name="sender">sender</param>
        private void MoveCursorToNextAera(object sender)
        {
            // Callback from a box. From the block number box it focuses the start of the address
            // range box and keeps its selection length. From the address range box it does
            // nothing, because no area follows.
            BlockAddressTextBox textBox = sender as BlockAddressTextBox;
            if (textBox == null)
            {
                // OutOfroot
                return;
            }

            if (AreaAddressRange != (int)textBox.Tag)
            {
                BlockAddressTextBox nextTextBox = SearchBlockAddressTextBox((int)textBox.Tag + 1);
                if (nextTextBox != null)
                {
                    MoveCursor(nextTextBox, true, false, true); // 次へ移動
                }
            }
        }

        #endregion
    }
}
