/*
 * Provides in-place editing of diagram text nodes. It includes a text box that turns tabs into
 * spaces and handles Ctrl+A and selection deletion, an editor that creates that box and decides
 * when editing may start, and event arguments that describe an edit. BaseTextEditor creates a
 * BaseTextEdit for each edit and disposes the previous one. It ends the edit, saving changes, when
 * the box loses focus. BeginEdit and EndEdit wrap the library calls to raise EditBegin and
 * EditEnd, and the text kept at the start lets EditEnd report whether it changed.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using syroBex.Navigator.Config.Utility ;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    // CL-0593 EDIT - アプリケーションで使用できるイベントを追加
    /// <summary>
    /// テキスト編集開始・終了イベントの基本情報クラス
    /// </summary>
    public class TextEventArgs : EventArgs
    {
        /// <summary>
        /// Typed as object; OnEditBegin and OnEditEnd store the TextNode being edited here.
        /// </summary>
        private Object m_textNode = null;         // テキストノードデータ
        /// <summary>
        /// Always false for EditBegin; for EditEnd, true when the final text differs from the text
        /// at the start.
        /// </summary>
        private bool m_isChanged = false;         // 変更有無

        /// <summary>
        /// テキストノードデータ
        /// </summary>
        public Object TextNode
        {
            get
            {
                return m_textNode ;
            }
            set
            {
                m_textNode = value ;
            }
        }

        /// <summary>
        /// 変更有無
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return m_isChanged ;
            }
            set
            {
                m_isChanged = value ;
            }
        }

        /// <summary>
        /// テキストノードデータ、テキスト変更有無によるコンストラクタ
        /// </summary>
        /// <param name="textNode">テキストノードデータ</param>
        /// <param name="isChanged">変更有無</param>
        public TextEventArgs(Object textNode ,bool isChanged )
        {
            m_textNode = textNode ;
            m_isChanged = isChanged  ;
        }
    }

    /// <summary>
    /// テキストボックス部分（派生：TextEdit）
    /// </summary>
    public class BaseTextEdit : Syncfusion.Windows.Forms.Diagram.TextEdit
    {
        #region member 変数 
        /// <summary>
        /// A tab can enter the text because AcceptsTab is set; OnTextChanged replaces each one with
        /// eight spaces.
        /// </summary>
        private const string STRING_TAB = "\t" ;

        /// <summary>
        /// Win32 edit-control message that sets the selection from the start offset in wParam to
        /// the end offset in lParam.
        /// </summary>
        private const int EM_SETSEL = 0x00B1 ;
        /// <summary>
        /// Win32 message that deletes the current selection of an edit control.
        /// </summary>
        private const int WM_CLEAR = 0x0303 ;
 
        /// <summary>
        /// Caret position to restore after a tab replacement; -1 means no restore is pending.
        /// </summary>
        private int m_previousPosition = -1 ;

        #endregion
        #region method 

        /// <summary>
        /// BaseTextEditオブジェクトを初期化する。
        /// </summary>
        public BaseTextEdit() 
            : base()
        {
        }

        /// <summary>
        /// テキストを編集するための DiagramView オブジェクトと TextEdit オブジェクトに複数行を
        /// 持たせるかどうかの情報で初期化します。
        /// </summary>
        /// <param name="view">編集を行う DiagramView オブジェクト</param>
        /// <param name="autoResize">自動的にサイズ変更可能の場合は true、それ以外は false</param>
        public BaseTextEdit(Syncfusion.Windows.Forms.Diagram.IViewer view, bool autoResize)
            : base(view, autoResize)
        {
            if (view == null)
                throw new ArgumentNullException() ;

            // The Tab key inserts a tab into the text instead of moving focus, which is why
            // OnTextChanged must replace tabs.
            this.AcceptsTab = true ;
            MaxLength = 1024;
        }

        /// <summary>
        /// InputTextContinue  に TextChanged イベントを提供します。
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnTextChanged(EventArgs e)
        {
            // The caret is shifted by how much the text grew. Example: typing a tab after "ab"
            // gives "ab\t" with the caret at 3. Its length goes from 3 to 10, a growth of 7, so
            // the caret moves to 10, just after the eight spaces. Each tab adds seven, counted
            // over every tab in the text, including tabs after the caret.
            if (Text.Contains(STRING_TAB))
            {
                //含有したら、置換が必要   2012.02.28
                m_previousPosition = this.SelectionStart ;
                StringBuilder sb = new StringBuilder(Text);
                int orignLength = sb.Length ;
                sb.Replace(STRING_TAB, "        ");
                m_previousPosition = m_previousPosition + (sb.Length - orignLength);
                // Assigning Text re-enters this method. The new text has no tabs, so the else
                // branch restores the caret and raises the base event, which means listeners only
                // ever see tab-free text.
                Text = sb.ToString();    //こちらの処理で上の「OnTextChanged」（再帰）が呼ばれる  
                // Reset after the re-entrant call so that later ordinary edits do not move the
                // caret.
                m_previousPosition = -1 ;
            }
            else
            {
                // The caret is restored before the base event, so handlers see the corrected
                // position; ScrollToCaret then brings it into view.
                if ( m_previousPosition > -1 ) this.SelectionStart = m_previousPosition ;
                base.OnTextChanged(e);
                if (m_previousPosition > -1) ScrollToCaret();
            }
        }

        /// <summary>
        /// OnKeyDown の String 単位で処理を行います。
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // An exact match, so only Ctrl+A counts and not Ctrl+Shift+A. SuppressKeyPress keeps
            // the key from also reaching the control as a key press.
            if (e.KeyData == (Keys.Control | Keys.A))
            {

                e.SuppressKeyPress = true ;
                this.SelectAll() ;
            }
        }

        /// <summary>
        /// 選択されている文字列を削除します。
        /// </summary>
        public virtual void ClearSelection()
        {
            int selectionStart = SelectionStart ;
            int selectionlong = SelectionLength ;
            // Nothing happens when the text is empty or the selection has zero length.
            if ( Text != string.Empty && selectionlong > 0 && selectionStart >= 0 )
            {
                // The range is re-applied as start and end offsets, and WM_CLEAR then deletes it
                // through the control's own message handling.
                NativeMethods.SendMessage(Handle, EM_SETSEL, 
                    (IntPtr)selectionStart, (IntPtr)(selectionStart + selectionlong));
                NativeMethods.SendMessage(Handle, WM_CLEAR,
                    IntPtr.Zero, IntPtr.Zero);
            }
        }

        #endregion method
    }

    /// <summary>
    /// テキストの編集を行う TextEditor オブジェクト。
    /// </summary>
    /// <remarks>
    /// 派生クラス
    /// </remarks>
    public class BaseTextEditor : Syncfusion.Windows.Forms.Diagram.TextEditor
    {
        #region member 変数 

        /// <summary>
        /// One-shot flag: CheckForTextNode resets it to false after every check.
        /// </summary>
        private bool m_bEnterMode;
        /// <summary>
        /// Text box of the current edit, hooked for LostFocus and disposed when the next edit
        /// starts.
        /// </summary>
        private BaseTextEdit m_textFocused ;

        //CL-0593 EDIT
        private String m_editString ;

        // CL-0593 EDIT - アプリケーションで使用できるイベントを追加
        /// <summary>
        /// テキスト編集開始・終了イベント
        /// </summary>
        public event TextEditEventHandler EditBegin ;
        public event TextEditEventHandler EditEnd ;
        #endregion member 変数 
        #region method

        /// <summary>
        /// Enterモード
        /// </summary>
        /// <remarks>
        ///  デフォルトは FALSE。 
        ///  FALSE： ダブルクリックで文字列を編集開始。
        ///  TRUE:   １クリックで文字列を編集開始。
        /// </remarks>
        public bool EnterMode
        {
            get
            {
                return m_bEnterMode ;
            }
            set
            {
                m_bEnterMode = value ;
            }
        }

        /// <summary>
        /// DiagramController オブジェクトで初期化します。
        /// </summary>
        /// <param name="controller">この TextEditor オブジェクトを使用する DiagramController オブジェクト</param>
        public BaseTextEditor(Syncfusion.Windows.Forms.Diagram.DiagramController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// テキストのノードの編集開始。
        /// </summary>
        /// <param name="nodeText">編集を行うテキストノード</param>
        /// <param name="bAutoResize">自動的にサイズ変更可能の場合は true、それ以外は false</param>
        /// <returns>ITextEditor</returns>
        protected override Syncfusion.Windows.Forms.Diagram.ITextEditor StartTextNodEdit(Syncfusion.Windows.Forms.Diagram.TextNode nodeText, bool bAutoResize)
        {
            // A BaseTextEdit is created so the box gets the tab and Ctrl+A handling above. Events
            // are subscribed before BeginEdit loads the node.
            Syncfusion.Windows.Forms.Diagram.TextEdit editText = new BaseTextEdit(this.Controller.Viewer, bAutoResize);
            SubscribeForEvents(editText);
            editText.BeginEdit(nodeText);

            //文字列部分の色 白か辺縁と同じか選択
            editText.BackColor = Color.White;      //sampleは LightCyan

            // Ellipse text is shown without a border; other text nodes keep the default border.
            if (nodeText is BaseEllipseText) editText.BorderStyle = BorderStyle.None;

            editText.Focus();

            return editText;
        }

        /// <summary>
        /// テキストの編集が必要かどうかのチェック
        /// </summary>
        /// <param name="nodeToEdit">編集部分の TextNode オブジェクト</param>
        /// <returns>編集が必要な TextNode オブジェクト、不必要な場合は null</returns>
        protected override Syncfusion.Windows.Forms.Diagram.Node CheckForTextNode(Syncfusion.Windows.Forms.Diagram.Node nodeToEdit)
        {
            // When EnterMode is false, an ellipse text node found by the base is edited only if
            // the mouse is inside its text bounds. For example, a click on the ellipse outside its
            // text area returns null and starts no edit. When EnterMode is true, this check is
            // skipped once.
            Syncfusion.Windows.Forms.Diagram.Node retNode = base.CheckForTextNode(nodeToEdit);

            if (retNode != null) //親で検索できた。
            {
                if (nodeToEdit is BaseEllipseText && !EnterMode) //追加部分
                {
                    //CL-0593 MODIFY----------- START ------------------------
                    if (!((nodeToEdit as BaseEllipseText).GetTextBounds().Contains(this.Controller.MouseLocation)))
                    {
                        retNode = null;
                    }
                    //CL-0593 MODIFY------------- END ------------------------
                }
            }

            // Cleared whether or not a node was found, so each setting of EnterMode covers a
            // single check.
            if (EnterMode) EnterMode = false;
            return retNode;
        }

        /// <summary>
        /// 編集部分のテキストボックス作成
        /// </summary>
        /// <param name="nodeToEdit">編集部分のノード</param>
        /// <param name="bAutoResize">自動的にサイズ変更可能の場合は true、それ以外は false</param>
        /// <returns>テキストボックス</returns>
        protected override Syncfusion.Windows.Forms.Diagram.ITextEditor StartEditing(Syncfusion.Windows.Forms.Diagram.Node nodeToEdit, bool bAutoResize)
        {
            // The previous box is disposed before the base creates the next one, so this editor
            // holds at most one box.
            if(m_textFocused != null)
            {
                m_textFocused.Dispose();
                m_textFocused = null ;
            }
            Syncfusion.Windows.Forms.Diagram.ITextEditor retObject = base.StartEditing (nodeToEdit, bAutoResize);

            m_textFocused = retObject as BaseTextEdit ;
            // Only BaseTextEdit results get the LostFocus hook; any other ITextEditor is returned
            // unchanged.
            if ( m_textFocused != null)
            {
                //編集部分のテキストボックスのＬｏｓｔＦｏｃｕｓ　イベント追加
                m_textFocused.LostFocus += new EventHandler(m_textFocused_LostFocus);
            }
            return retObject;
        }

        /// <summary>
        /// 編集部分のテキストボックスの LostFoucus イベントハンドラ
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">引数</param>
        protected virtual void m_textFocused_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box saves the edited text; the Enabled test skips this for a disabled
            // box.
            if (m_textFocused.Enabled) EndEdit(true);
        }

        // CL-0593 EDIT - アプリケーションで使用できるイベントを追加・START

        /// <summary>
        /// テキストの編集開始
        /// </summary>
        /// <remarks>
        /// 親メソッドに、編集開始イベントを追加
        /// </remarks>
        /// <param name="nodeToEdit">編集を行うノード</param>
        /// <param name="bAutoResize">自動的にサイズ変更可能の場合は true、それ以外は false</param>
        public override void BeginEdit(Syncfusion.Windows.Forms.Diagram.Node nodeToEdit, bool bAutoResize)
        {
            if (nodeToEdit == null)
                throw new ArgumentNullException();

            base.BeginEdit(nodeToEdit, bAutoResize) ;

            // Raised after the base call, using the inherited m_nodeEditing field.
            OnEditBegin(m_nodeEditing) ;
        }

        /// <summary>
        /// テキストの編集終了
        /// </summary>
        /// <param name="bSaveChanges">変更を保存する場合は true、それ以外は false</param>
        /// <remarks>
        /// 親メソッドを再定義して、編集終了イベントを追加
        /// </remarks>
        public override void EndEdit(bool bSaveChanges)
        {
            // Read before the base call so OnEditEnd gets the node that was being edited, whatever
            // the base does with the field.
            Syncfusion.Windows.Forms.Diagram.Node saveNode = m_nodeEditing ;
            base.EndEdit(bSaveChanges);
            OnEditEnd(saveNode);
        }

        /// <summary>
        /// テキスト編集開始時のイベント
        /// </summary>
        /// <param name="textNode">Nodeオブジェクト</param>
        protected virtual void OnEditBegin(Syncfusion.Windows.Forms.Diagram.Node textNode)
        {
            // Nodes that are not a TextNode raise no event and leave the stored start text
            // unchanged.
            if (!(textNode is Syncfusion.Windows.Forms.Diagram.TextNode)) return;

            TextEventArgs e = new TextEventArgs((Syncfusion.Windows.Forms.Diagram.TextNode)textNode, false);

            // The start text is kept for OnEditEnd's comparison.
            m_editString = (textNode as Syncfusion.Windows.Forms.Diagram.TextNode).Text;

            if (EditBegin != null)  EditBegin(this, e);
            
        }

        /// <summary>
        /// テキスト編集終了時のイベント
        /// </summary>
        /// <param name="textNode">Nodeオブジェクト</param>
        protected virtual void OnEditEnd(Syncfusion.Windows.Forms.Diagram.Node textNode)
        {
            if (!(textNode is Syncfusion.Windows.Forms.Diagram.TextNode)) return;

            //テキスト変更有無を取得する
            bool changeFlag = (String.Compare(m_editString, (textNode as Syncfusion.Windows.Forms.Diagram.TextNode).Text) == 0 ) ? false : true ;

            // changeFlag is false only when String.Compare returns 0. For example, with "abc" at
            // the start, "abc" at the end gives false and "abd" gives true, and two nulls also
            // compare equal.
            TextEventArgs e = new TextEventArgs((Syncfusion.Windows.Forms.Diagram.TextNode)textNode, changeFlag);
            
            if (EditEnd != null) EditEnd(this, e);

            // Cleared so that a later EditEnd with no matching EditBegin compares against null.
            m_editString = null ;
        }

    // CL-0593 EDIT - アプリケーションで使用できるイベントを追加・END

        #endregion method 
    }

}
