/*
 * Implements a small popup form with a single text box for editing a ladder argument. The form
 * closes itself on Enter, Escape, Tab or F2, on focus loss, or on a click outside it, and reports
 * how editing ended through DeviceLabelEditResult and DialogResult. It also acts as a callback for
 * an auto-complete controller. InitializeAutoComplete gets that controller through the
 * PlatformAdapter and registers the form. The controller then calls QueryShow, QueryFilter,
 * QueryPosition and Decided to decide whether to show candidates, what to filter by, where to
 * place the list and how to splice the chosen item into the text. SetElementID has to come before
 * InitializeAutoComplete, because registration and analyzer setup both read the element ID. Mouse
 * capture is switched on and off so that clicks outside the text box reach the form and close it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    /// <summary>
    /// Popup editor form. It implements IAutoCompleteCallback so the auto-complete controller can
    /// query its text and caret and write a chosen item back into it. Callers read the outcome from
    /// DeviceLabelEditResult and DialogResult once it has closed.
    /// </summary>
    public class LDArgmentEditBox : Form, IAutoCompleteCallback
    {
        /// <summary>
        /// Records which key ended the edit. Closing through focus loss or an outside click does
        /// not set it, so in that case it keeps its previous value, which is EditOK by default.
        /// </summary>
        public enum EditResult
        {
            /// <summary>
            /// Set by a plain Enter in ReturnOREditEnd.
            /// </summary>
            EditOK,
            /// <summary>
            /// Set only by Escape, together with DialogResult.Cancel.
            /// </summary>
            EditCancel,
            /// <summary>
            /// Set by Tab or F2 when Shift is not held.
            /// </summary>
            EnterTab,
            /// <summary>
            /// Set by Tab or F2 when Shift is held.
            /// </summary>
            EnterShiftTab
        }

        #region 定数

		/// <summary>区切り文字</summary>
		private const char m_sepChar = ' ';

        /// <summary>
        /// When true, the form works together with the adapter's auto-complete list. Left and Right
        /// arrows can send Escape to the text box, the mouse is released while it is over the list,
        /// and each close path calls SetLDArgmentBox(null) on the adapter. Only the bool
        /// constructor sets it.
        /// </summary>
        private bool m_DeviceEditStatus = false;

		/// <summary> ESCAPEキー値 </summary>
        private const int VK_ESCAPE = 0x1B;

		/// <summary> WM_CHAR</summary>
        private const int WM_CHAR = 0x102;

		/// <summary> EM_POSFROMCHAR メッセージ</summary>
        private const int EM_POSFROMCHAR = 0x00D6;

		/// <summary> EM_POSFROMCHARで使用 </summary>
        private const int EstimatesNumber = 50000;

        /// <summary> 入力補助 ラダーラベル統合エディタ種別 </summary>
        private const int AutoCompleteEditorKindLadder = 0x200;

        /// <summary> 入力補助 トリガー種別(ファンクション) </summary>
        private const int TriggerKindFunctionCreate = 0x401300;

        /// <summary> 入力補助 トリガー種別(インスタンス/デバイス) </summary>
        private const int TriggerKindInstanceDevice = 0x411300;

        /// <summary> 入力補助 サブタイプ(シンボル) </summary>
        private const int SubTypeSymbol = 0;

        /// <summary> 入力補助 サブタイプ(全て) </summary>
        private const int SubTypeAll = -1;

        /// <summary> 入力補助 データタイプ(デバイス情報) </summary>
        private const int DataTypeDeviceInformation = 0x400;

        /// <summary> 入力補助 データタイプ(FBラベル情報) </summary>
        private const int DataTypeFBLabelInformation = 0x2;

        /// <summary> 入力補助 データタイプ(ファンクションプログラムラベル情報) </summary>
        private const int DataTypeFunctionProgramLabelInformation = 0x1200;

        /// <summary> 入力補助 データタイプ(グローバル/カレントラベル情報) </summary>
        private const int DataTypeGlobalAndCurrentLabelInformation = 0x11200;

        #endregion

        #region フィールド

        /// <summary> 入力補助機能インタフェース </summary>
        private IAutoCompleteController m_autoCompleteIF;

        /// <summary> 要素ID </summary>
        private ulong m_elementID;

        /// <summary>
        /// True only while the ControlText setter is assigning text. QueryShow returns false during
        /// that time, so text set from code does not count as typing.
        /// </summary>
        private bool m_IsInitializeFlag;

        /// <summary>
        /// KeyDown sets this flag for Ctrl+J, and ReturnOREditEnd sets it for Ctrl+Enter in
        /// multiline mode, so that the matching KeyPress is swallowed. KeyDown clears it on every
        /// key and KeyPress clears it after each use, so it covers only one character.
        /// </summary>
        private bool m_bEnterKeyFlag;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The only child control. It is docked to fill the form, and the MouseMove and WndProc hit
        /// tests treat its bounds as the editing area.
        /// </summary>
        private TextBox m_editArgTextBox;

        /// <summary>
        /// Resolves the prefix before a period to an FB or function element ID.
        /// InitializeAutoComplete initializes it with m_elementID, and it is also passed to
        /// EditorCommon.GetTargetString.
        /// </summary>
        internal IntellisenseAnalyzer m_analyzer = new IntellisenseAnalyzer();

        /// <summary>
        /// Supplies the font name used by the constructors and applied to the text box again
        /// whenever StringFont is set.
        /// </summary>
        protected internal StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        #endregion

        #region インポート

		/// <summary>
		/// Converts the text-box client point to screen coordinates in QueryPosition. A nonzero
		/// return is treated as success.
		/// </summary>
		[DllImport("User32.dll")]
        private static extern long ClientToScreen(IntPtr hWnd, ref Point point);
        /// <summary>
        /// Used synchronously to send an Escape WM_CHAR to the text box and to query EM_POSFROMCHAR
        /// in GetCursorCoordinates.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion


        #region インタフェース
        /// <summary>
        /// With this constructor device-edit status stays false, so arrow-key Escape, capture
        /// release over the list and clearing the adapter's reference are all inactive.
        /// </summary>
        public LDArgmentEditBox()
        {
		
			// Must run first, because the lines after it configure and hook the text box that it
			// creates.
			InitializeComponent();
			
		    // Overrides the Multiline = true set in InitializeComponent. The Multiline property
		    // can turn it back on, which makes Ctrl+Enter insert a line break.
		    m_editArgTextBox.Multiline = false;
            m_editArgTextBox.TextAlign = HorizontalAlignment.Center;
            m_editArgTextBox.AcceptsTab = false;
            // Capture starts off. LDArgmentEditBox_Shown turns it on after the text box has focus.
            this.Capture = false;

            // These handlers are wired the same way in both constructors, so a change here has to
            // be copied to the other one.
            m_editArgTextBox.KeyDown += new KeyEventHandler(m_devicelabeledittextBox_KeyDown);
            m_editArgTextBox.KeyPress += new KeyPressEventHandler(m_editArgTextBox_KeyPress);
            m_editArgTextBox.LostFocus += new EventHandler(m_editArgTextBox_LostFocus);
            this.m_editArgTextBox.MouseLeave += new EventHandler(m_editArgTextBox_MouseLeave);
            this.MouseMove += new MouseEventHandler(LDArgmentEditBox_MouseMove);
            this.Shown += new EventHandler(LDArgmentEditBox_Shown);

            // Leaves QueryShow free to allow the candidate list. Code outside this form can set
            // bHide to suppress it.
            bHide = false;

            // Makes sure the first KeyPress is not swallowed.
            m_bEnterKeyFlag = false;
            
            //ResourceControllerを使用して、フォントサイズの変更をさせます。
            FontSizeAdjustment.ChangeFontInControl(this, m_resourceController.GetFontName());
        }

        /// <summary>
        /// Identical to the default constructor except that it stores DeviceEditStatus, which turns
        /// on the auto-complete cooperation and the clearing of the adapter's reference on close.
        /// </summary>
        public LDArgmentEditBox(bool DeviceEditStatus)
        {

            InitializeComponent();

            m_editArgTextBox.Multiline = false;
            m_editArgTextBox.TextAlign = HorizontalAlignment.Center;
            m_editArgTextBox.AcceptsTab = false;
            this.Capture = false;

            m_editArgTextBox.KeyDown += new KeyEventHandler(m_devicelabeledittextBox_KeyDown);
            m_editArgTextBox.KeyPress += new KeyPressEventHandler(m_editArgTextBox_KeyPress);
            m_editArgTextBox.LostFocus += new EventHandler(m_editArgTextBox_LostFocus);
            this.m_editArgTextBox.MouseLeave += new EventHandler(m_editArgTextBox_MouseLeave);
            this.MouseMove += new MouseEventHandler(LDArgmentEditBox_MouseMove);
            this.Shown += new EventHandler(LDArgmentEditBox_Shown);
            // Assigned after the handlers are attached. No handler can run before the constructor
            // returns, so they all see the final value.
            m_DeviceEditStatus = DeviceEditStatus;

            bHide = false;

            m_bEnterKeyFlag = false;

            //ResourceControllerを使用して、フォントサイズの変更をさせます。
            FontSizeAdjustment.ChangeFontInControl(this, m_resourceController.GetFontName());
            
        }

        /// <summary>
        /// When the pointer leaves the text box, the form captures the mouse, so the next click
        /// anywhere arrives at WndProc as a button-up message and can close the box.
        /// </summary>
        private void m_editArgTextBox_MouseLeave(object sender, EventArgs e)
        {
             this.Capture = true;                       
        }

        /// <summary>
        /// Runs while the form holds capture. It releases capture when the cursor is back inside
        /// the text box bounds, which are built from the form's Location plus the text box's
        /// Location and size.
        /// </summary>
        private void LDArgmentEditBox_MouseMove(object sender, MouseEventArgs e)
        {
            Point  currentMousePos=Cursor.Position;
            // All four comparisons are strict, so a cursor exactly on an edge keeps capture.
            // Example: with Location (100,200) and a 76x18 box at (0,0), a cursor at (150,210)
            // releases capture, while one at (176,210) or (100,210) does not.
            if (currentMousePos.X > this.Location.X + this.m_editArgTextBox.Location.X)
            {
                if (currentMousePos.X < this.Location.X + this.m_editArgTextBox.Location.X + this.m_editArgTextBox.Width)
                {
                    if (currentMousePos.Y > this.Location.Y + this.m_editArgTextBox.Location.Y)
                    {
                        if (currentMousePos.Y < this.Location.Y + this.m_editArgTextBox.Location.Y + this.m_editArgTextBox.Height)
                        {
                            this.Capture = false;
                            return;
                        }
                    }
                }
            }
                      
        }

        /// <summary>
        /// Losing focus commits the edit with DialogResult.OK, the same as clicking outside.
        /// </summary>
        private void m_editArgTextBox_LostFocus(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
            // In device-edit mode the adapter's reference to this box is cleared after closing, so
            // the adapter stops routing to a closed form.
            if (m_DeviceEditStatus && m_platformAdapter != null)
            {
                m_platformAdapter.SetLDArgmentBox(null);
            }
        }

        /// <summary>
        /// Call this after SetElementID. The analyzer is initialized with m_elementID, and
        /// RegistAutoComplete skips registration when the ID is 0 or when no controller was
        /// obtained. With a null adapter no controller is fetched, so registration does not happen.
        /// </summary>
        public void InitializeAutoComplete(PlatformAdapter platFormAdapter)
        {
            this.m_platformAdapter = platFormAdapter;
            if (null != m_platformAdapter)
            {
                // シンボル名、ラベル名入力補助機能インタフェースを取得
                this.m_autoCompleteIF = m_platformAdapter.InitializeAutoCompleteIF();
                // Hands the adapter a reference to this box. The close paths clear it again in
                // device-edit mode.
                m_platformAdapter.SetLDArgmentBox(this);   
            }        

            if (null != this.m_analyzer)
            {
                // The analyzer is initialized even without an adapter, so GetTargetString can
                // still use it.
                this.m_analyzer.Initialize(m_elementID);
            }
            // シンボル名、ラベル名入力補助機能への登録
            this.RegistAutoComplete();
        }

        /// <summary>
        /// The base handler runs first. Three independent checks follow: release capture over the
        /// auto-complete list, close on certain button-up or custom messages, and recapture after a
        /// click outside the text box.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Running the base handler first keeps normal form processing intact before any Close
            // triggered below.
            base.WndProc(ref m);
            
            // While the adapter's list is visible and the cursor is over it, capture is released
            // on every message so that the list receives the mouse itself.
            if (m_DeviceEditStatus &&  m_platformAdapter != null &&  m_platformAdapter.IsVisible() && this.Visible == true)
            {
                Point ptMouse = Cursor.Position;
                bool bAuto = m_platformAdapter.IsMouseInAuto(ptMouse);
                if (true == bAuto)
                {
                    this.Capture = false;
                }
            }

            // A left button-up outside the form's outer rectangle commits with OK. The bounds are
            // inclusive: with X = 100 and Width 80, the cursor positions 99 and 181 close the
            // form, while 100 and 180 do not.
            if (m.Msg == 0x202)   // WM_LBUTTONUP
            {
                Point ptMouse = Cursor.Position;
                if (ptMouse.X < this.Location.X || ptMouse.X > this.Location.X + this.Size.Width)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                    if (m_DeviceEditStatus && m_platformAdapter != null)
                    {
                        m_platformAdapter.SetLDArgmentBox(null);
                    }
                }
                else if (ptMouse.Y < this.Location.Y || ptMouse.Y > this.Location.Y + this.Size.Height)
                {
                    this.DialogResult = DialogResult.OK;
                    Close();
                    if (m_DeviceEditStatus && m_platformAdapter != null)
                    {
                        m_platformAdapter.SetLDArgmentBox(null);
                    }
                }
            }
            else if (m.Msg == 0xA2 || m.Msg == 0x401)// WM_NCLBUTTONUP / WM_USER + 1
            {
                // Messages 0xA2 and 0x401 commit and close without any position check.
                this.DialogResult = DialogResult.OK;
                Close();
                if (m_DeviceEditStatus && m_platformAdapter != null)
                {
                    m_platformAdapter.SetLDArgmentBox(null);
                }
            }

            // On a right or left button-up outside the text box, capture is taken again. Edges
            // count as outside here, so a point exactly on the border recaptures, the reverse of
            // MouseMove's strict test.
            if (m.Msg == 0x205 || m.Msg == 0x202)
            {
                Point ptMouse = Cursor.Position;


                if ((ptMouse.X <= (this.Location.X + this.m_editArgTextBox.Location.X)) || (ptMouse.X >= (this.Location.X + this.m_editArgTextBox.Location.X + this.m_editArgTextBox.Width))
                    || (ptMouse.Y <= (this.Location.Y + this.m_editArgTextBox.Location.Y)) || (ptMouse.Y >= (this.Location.Y + this.m_editArgTextBox.Location.Y + this.m_editArgTextBox.Height)))
                {
                    this.Capture = true;
                }
            }
        }

        /// <summary>
        /// The text box is focused before capture is taken, so typing goes to it while the form
        /// still receives clicks made outside.
        /// </summary>
        private void LDArgmentEditBox_Shown(object sender, EventArgs e)
        {
            this.m_editArgTextBox.Focus();
            this.Capture = true;
        }

        /// <summary>
        /// Handles the keys that end editing, the keys that move past delimiters while the list is
        /// open, Ctrl+J and Ctrl+A. Other keys reach the text box unchanged.
        /// </summary>
        private void m_devicelabeledittextBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool bAutoCompleteVisible = false;
            // Reset on every key so that only the key that sets it suppresses its own KeyPress.
            m_bEnterKeyFlag = false;
            if (m_DeviceEditStatus && m_platformAdapter != null)
            {
                // List visibility is read only in device-edit mode. Otherwise the arrow-key cases
                // below do nothing.
                bAutoCompleteVisible = m_platformAdapter.IsVisible();
            }
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // The handler is marked as handled after ReturnOREditEnd, whether or not that
                    // method inserted a line break.
                    ReturnOREditEnd();
                    e.Handled = true;
                    break;
                case Keys.Escape:
                    // Escape cancels. It reports EditCancel and DialogResult.Cancel and clears the
                    // adapter's reference in device-edit mode.
                    Close();
                    DeviceLabelEditResult = EditResult.EditCancel;
                    DialogResult = DialogResult.Cancel;
                    if (m_DeviceEditStatus &&  m_platformAdapter != null)
                    {
                        m_platformAdapter.SetLDArgmentBox(null);
                    }
                    e.Handled = true;
                    break;
                // F2 falls through to Tab. Both commit with OK, and Shift only decides between
                // EnterShiftTab and EnterTab.
                case Keys.F2:
                case Keys.Tab:
                    Close();
                    if (e.Shift == true)
                    {
                        DeviceLabelEditResult = EditResult.EnterShiftTab;
                    }
                    else
                    {
                        DeviceLabelEditResult = EditResult.EnterTab;
                    }
                    DialogResult = DialogResult.OK;

                    if (m_DeviceEditStatus && m_platformAdapter != null)
                    {
                        m_platformAdapter.SetLDArgmentBox(null);
                    }
                    e.Handled = true;
                    break;
                
                // When the list is open and the character just right of the caret is a delimiter
                // (period, space, ideographic space, tab, bracket or comma), an Escape WM_CHAR is
                // sent to the text box. Example: in "A.B" with the caret at 1, Text[1] is '.' and
                // Escape is sent.
                case Keys.Right:
                    if (m_DeviceEditStatus && bAutoCompleteVisible == true)
                    {
						// This guard keeps Text[i] inside the string. With the caret at the end,
						// nothing is checked.
						if (this.m_editArgTextBox.SelectionStart < this.m_editArgTextBox.TextLength)
						{
	                        int i = this.m_editArgTextBox.SelectionStart;
                            char[] ch1 = { '.', ' ', (char)0x3000, '\t', '[', ']', ',' };
                            if (ch1.Any(x => x == this.m_editArgTextBox.Text[i]))
                            {
		                        IntPtr hwnd = this.m_editArgTextBox.Handle;
		                        if (IntPtr.Zero != hwnd)
		                        {
		                            SendMessage(hwnd, WM_CHAR, VK_ESCAPE, 0);
		                        }
                            }
						}
                        break;
                    }
                    break;

                // This mirrors Right for the character just left of the caret. Example: in "A.B"
                // with the caret at 2, Text[1] is '.' and Escape is sent.
                case Keys.Left:
                    if (m_DeviceEditStatus && bAutoCompleteVisible == true)
                    {
						// This guard keeps Text[i-1] inside the string when the caret is at
						// position 0.
						if (0 < this.m_editArgTextBox.SelectionStart)
						{
                            int i = this.m_editArgTextBox.SelectionStart;
                            char[] ch2 = {'.', ' ', (char)0x3000, '\t', '[', ']', ','};
                            if (ch2.Any(x => x == this.m_editArgTextBox.Text[i-1]))
                            {
                                IntPtr hwnd = this.m_editArgTextBox.Handle;
                                if (IntPtr.Zero != hwnd)
                                {
                                    SendMessage(hwnd, WM_CHAR, VK_ESCAPE, 0);
                                }
                            }
						}
                        break;
                    }
                    break;
                // Ctrl+J, with or without Alt, sets the flag so that the control character it
                // produces is not inserted. The key itself is not marked as handled.
                case Keys.J:
                    if ((e.Control == true && e.Alt == false) || (e.Control == true && e.Alt == true))
                    {
                        m_bEnterKeyFlag = true;
                        break;
                    }
                    break;

                case Keys.A:
                    {
                        // Modifiers must be exactly Control, so Ctrl+Shift+A is not handled here.
                        if (Keys.Control == e.Modifiers)
                        {
                            m_editArgTextBox.SelectAll();
                            e.Handled = true;
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Ctrl+Enter never commits. It inserts a line break only in multiline mode and otherwise
        /// does nothing. Enter with any other modifier combination, for example Shift+Enter,
        /// commits as EditOK.
        /// </summary>
        private void ReturnOREditEnd()
        {
            if (Keys.Control == Control.ModifierKeys)       // 改行
            {
                if (m_editArgTextBox.Multiline == true)
                {
                    int tempPosition = m_editArgTextBox.SelectionStart;
                    // The line break is inserted at the caret, and the caret is moved after it.
                    // Example: text "AB" with the caret at 1 becomes "A\r\nB" with the caret at 3.
                    m_editArgTextBox.Text = m_editArgTextBox.Text.Insert(m_editArgTextBox.SelectionStart, Environment.NewLine);
                    m_editArgTextBox.SelectionStart = tempPosition + Environment.NewLine.Length;
                    m_editArgTextBox.ScrollToCaret();
                    // Swallows the KeyPress for this Enter so that no second line break or
                    // character is added.
                    m_bEnterKeyFlag = true;
                }
            }
            else                        // 決定
            {
                DeviceLabelEditResult = EditResult.EditOK;
                this.DialogResult = DialogResult.OK;
                Close();
                if (m_DeviceEditStatus && m_platformAdapter != null)
                {
                    m_platformAdapter.SetLDArgmentBox(null);
                }     
            }         
        }

        /// <summary>
        /// Cancels exactly one character after KeyDown has flagged it, then clears the flag.
        /// </summary>
        private void m_editArgTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
             if (m_bEnterKeyFlag)
             { 
                 e.Handled = true; 
             }
             m_bEnterKeyFlag = false;
        }


        /// <summary>
        /// Written only by the KeyDown and Enter paths. Its default is EditOK.
        /// </summary>
        public EditResult DeviceLabelEditResult  { get; private set; }

        public string ControlText
        {
            get { return m_editArgTextBox.Text; }
            set 
            {
                // Raised around the assignment so that QueryShow reports false while the text
                // changes from code.
                m_IsInitializeFlag = true;
                m_editArgTextBox.Text = value;

                m_IsInitializeFlag = false;
                // Puts the caret at the end of the new text with nothing selected.
                m_editArgTextBox.Select(m_editArgTextBox.Text.Length, 0);

            }
        }
        /// <summary> 最大入力文字数 </summary>
        public int MaxEditLength
        {
            set { m_editArgTextBox.MaxLength = value; }
            get { return m_editArgTextBox.MaxLength; }
        }

        public bool Multiline // 複数行
        {
            set 
            { 
                // True makes Ctrl+Enter in ReturnOREditEnd insert line breaks.
                m_editArgTextBox.Multiline = value;
            }
            get { return m_editArgTextBox.Multiline; }
        }

        /// <summary> テキスト配置 </summary>
        public HorizontalAlignment Alignment
        {
            set { m_editArgTextBox.TextAlign = value; }
            get { return m_editArgTextBox.TextAlign; }
        }

        /// <summary> ラベル コメント編集の文字列のFont </summary>
        public Font StringFont
        {
            set
            {
                // The assigned font's name is then replaced with the resource font name, so only
                // its other settings take effect.
                this.m_editArgTextBox.Font = value;

                //ResourceControllerを使用して、フォントサイズの変更をさせます。
                FontSizeAdjustment.ChangeFontName(m_editArgTextBox, Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create().GetFontName() );
            }
        }

        /// <summary> フォントカラー </summary>
        public Color StringColor
        {
            set { m_editArgTextBox.ForeColor = value; }
        }

        #endregion

        #region ヘルパー
        /// <summary>
        /// Registers this form with the controller and asks it to build candidate data keyed by the
        /// ladder editor kind. Function POUs use the function trigger with the symbol subtype.
        /// Other POUs use the instance/device trigger, with the symbol subtype for FB POUs and all
        /// subtypes otherwise. Nothing happens when the element ID is 0 or no controller exists.
        /// </summary>
        private void RegistAutoComplete()
        {
            if ((0 != this.m_elementID)
                && (null != this.m_autoCompleteIF))
            {
                this.m_autoCompleteIF.Register(this);
                Dictionary<int, int> subTypeListForCreatingData = new Dictionary<int, int>();

                // ファンクション プログラムかどうか
                if (true == this.m_platformAdapter.IsFunPou(this.m_elementID))
                {
                    // 親データ ラベル名
                    subTypeListForCreatingData[AutoCompleteEditorKindLadder] = SubTypeSymbol;
                    this.m_autoCompleteIF.CreateData(TriggerKindFunctionCreate
                                                     , subTypeListForCreatingData
                                                     , this.m_elementID);
                }
                else
                {
                    // 親データ ラベル名
                    // FB/プロシージャ プログラムかどうか
                    subTypeListForCreatingData[AutoCompleteEditorKindLadder] = (true == this.m_platformAdapter.IsFbPou(this.m_elementID)) ? SubTypeSymbol : SubTypeAll;
                    this.m_autoCompleteIF.CreateData(TriggerKindInstanceDevice
                                                     , subTypeListForCreatingData
                                                     , this.m_elementID);
                }
            }
        }

        #region IAutoCompleteCallbackインターフェース

        /// <summary>
        /// 表示可否
        /// </summary>
        /// <returns>
        /// コメント補助データを表示するかどうか
        /// </returns>
        public bool QueryOption()
        {
            // Returns the adapter's auto-complete setting, or false when no adapter has been set.
            bool showFlg = false;
            if (m_platformAdapter != null)
            {
                showFlg = m_platformAdapter.CommentRefOptionAccessor.AutoCompleteSettingEnabled;
            }
            return showFlg;
        }

        /// <summary>
        /// シンボル名、ラベル名入力補助機能にフィルター条件を問い合わせる
        /// </summary>
        /// <param name="AllData">全表示フラグ</param>
        /// <param name="Filter">入力されているラベル文字列</param>
        /// <param name="DataType">フィルターデータタイプ</param>
        /// <param name="SubTypes">フィルターサブタイプ</param>
        /// <param name="Context">ラベル補助検索Context</param>
        /// <returns>表示する可否</returns>
        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref Object Context)
        {
            // Returns false when the text box is read-only, or when GetTargetString reports
            // unKomaBotttom. It also returns false when the target is empty and AllData is false.
            // In every other case it fills Filter, DataType and Context and returns true.
            bool bRet = false;

            if (false == this.m_editArgTextBox.ReadOnly)
            {
                bool bVisibleComment = m_platformAdapter.CommonOptionAccessor.AutoCompleteVisibleComment;
                bool bAssignedDevice = m_platformAdapter.CommonOptionAccessor.AutoCompleteCommentAssignedDevice;
                String strTarget = "";
                bool unKomaBotttom = false;

                strTarget = EditorCommon.GetTargetString(this.m_editArgTextBox, false, ref unKomaBotttom, m_analyzer);

                if (false == String.IsNullOrEmpty(strTarget) && unKomaBotttom==false)
                {

                    int pointPosition = -1;
                    if (bVisibleComment && bAssignedDevice)
                    {
                        // '@' counts as a separator only when both comment options are on.
                        // Otherwise only the last period is searched for.
                        pointPosition = strTarget.LastIndexOfAny(new char[] { '.', '@' });
                    }
                    else
                    {
                        pointPosition = strTarget.LastIndexOfAny(new char[] { '.' });
                    }
                    if (pointPosition != -1)
                    {
                        // The '@' case asks for device information. The subtype is symbol inside
                        // FB or function POUs and all subtypes elsewhere. Filter is the whole
                        // target, and Context is the element ID paired with that target.
                        if ('@' == strTarget[pointPosition])
                        {
                            DataType = DataTypeDeviceInformation;
                            if (m_platformAdapter.IsFbPou(m_elementID) || m_platformAdapter.IsFunPou(m_elementID))
                            {
                                SubTypes[DataTypeDeviceInformation] = SubTypeSymbol;
                            }
                            else
                            {
                                SubTypes[DataTypeDeviceInformation] = SubTypeAll;
                            }
                            bRet = true;
                            Filter = strTarget;
                            Context = new Tuple<ulong, String>(this.m_elementID, strTarget);
                        }
                        else
                        {
                            // The period case resolves the text before the last period to an FB or
                            // function element ID, which becomes Context. Filter is the text after
                            // the period. Example: target "fb1.in" gives strFb "fb1" and Filter
                            // "in".
                            DataType = DataTypeFBLabelInformation;
                            String strFb = strTarget.Substring(0, pointPosition);
                            if (null == this.m_analyzer)
                            {
                                // DataType has already been changed to FB label information by the
                                // time this returns false.
                                return false;
                            }
                            bool bError = false, bInfo = false, bWarning = false;
                            this.m_platformAdapter.CommentRefOptionAccessor.GetLabelAutoCompleteOption(ref bError, ref bInfo, ref bWarning);
                            Context = this.m_analyzer.GetFbFunElementId(strFb, true, bError, bInfo, bWarning);    //FBデータを絞込む。

                            pointPosition += 1;
                            Filter = strTarget.Substring(pointPosition);
                        }
                    }
                    else
                    {
                        // With no separator, the whole target is the filter. The data type is
                        // function program labels inside a function POU and global/current labels
                        // elsewhere.
                        if (this.m_platformAdapter.IsFunPou(this.m_elementID))
                        {
                            DataType = DataTypeFunctionProgramLabelInformation;
                        }
                        else
                        {
                            DataType = DataTypeGlobalAndCurrentLabelInformation;
                        }
                        Filter = strTarget;
                        Context = null;
                    }
                    bRet = true;
                }
                else if (AllData == true && unKomaBotttom==false)
                {
                    if (this.m_platformAdapter.IsFunPou(this.m_elementID))
                    {
                        DataType = DataTypeFunctionProgramLabelInformation;
                    }
                    else
                    {
                        DataType = DataTypeGlobalAndCurrentLabelInformation;
                    }
                    Filter = "";
                    Context = null;
                    bRet = true;
                }	
            }	
            return bRet;
        }

        /// <summary>
        /// シンボル名、ラベル名入力補助機能から挿入するデータが通知される
        /// </summary>
        /// <param name="ItemName">挿入データ名</param>
        /// <param name="ItemComment">挿入データコメント</param>
        /// <param name="ItemAtSign">挿入データ@情報</param>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            // Replaces the word at the caret with ItemName. forwardStr is the text before the
            // caret. backStr is the text after it, with the rest of the current word cut away up
            // to the next separator. The separator itself is kept, and if no separator follows,
            // the trailing text is dropped.
            if (false == this.m_editArgTextBox.ReadOnly)
            {
                bool bVisibleComment = m_platformAdapter.CommonOptionAccessor.AutoCompleteVisibleComment;
                bool bAssignedDevice = m_platformAdapter.CommonOptionAccessor.AutoCompleteCommentAssignedDevice;
                String forwardStr = "";
                String backStr = "";

                forwardStr = this.m_editArgTextBox.Text.Substring(0, this.m_editArgTextBox.SelectionStart);

                if (this.m_editArgTextBox.SelectionStart < this.m_editArgTextBox.TextLength)
                {
                    backStr = this.m_editArgTextBox.Text.Substring(this.m_editArgTextBox.SelectionStart);
                    // When the caret already sits before a space, the whole trailing text is kept.
                    if (m_sepChar != backStr[0])
                    {
                        int blankIndex = -1;
                        if (bVisibleComment && bAssignedDevice && ItemAtSign)
                        {
                            blankIndex = backStr.IndexOfAny(new char[] { m_sepChar, '.', '[', ']', ',', '@' });
                        }
                        else
                        {
                            blankIndex = backStr.IndexOfAny(new char[] { m_sepChar, '.', '[', ']', ',' });
                        }
                        if (-1 != blankIndex)
                        {
                            backStr = backStr.Substring(blankIndex);
                        }
                        else
                        {
                            backStr = "";
                        }
                    }
                }

                // Example: text "fb1.inXY z" with the caret at 6 and ItemName "input". backStr "XY
                // z" is cut to " z", the prefix "fb1." is kept, and the text becomes "fb1.input z"
                // with the caret at 9.
                if (false == string.IsNullOrEmpty(forwardStr))
                {
                    int pointPosition = -1;
                    if (bVisibleComment && bAssignedDevice && ItemAtSign)
                    {
                        pointPosition = forwardStr.LastIndexOfAny(new char[] { '.', '[', ']', ',', '@' });
                    }
                    else
                    {
                        pointPosition = forwardStr.LastIndexOfAny(new char[] { '.', '[', ']', ',' });
                    }
                    if (-1 != pointPosition)
                    {
                        // After a period, bracket or comma, everything up to and including that
                        // character is kept, and the item replaces the partial word.
                        if ('.' == forwardStr[pointPosition])
                        {
                            forwardStr = forwardStr.Substring(0, pointPosition + 1);
                            this.m_editArgTextBox.Text = forwardStr + ItemName;
                        }
                        else if ('[' == forwardStr[pointPosition] || ']' == forwardStr[pointPosition] || ',' == forwardStr[pointPosition])
                        {
                            forwardStr = forwardStr.Substring(0, pointPosition + 1);
                            this.m_editArgTextBox.Text = forwardStr + ItemName;
                        }
                        else if ('@' == forwardStr[pointPosition])
                        {
                            // When the item has no comment, the prefix up to and including '@' is
                            // kept and the item is appended after it.
                            if (string.IsNullOrEmpty(ItemComment))
                            {
                                forwardStr = pointPosition + 1 < forwardStr.Length ? forwardStr.Remove(pointPosition + 1) : forwardStr;
                                this.m_editArgTextBox.Text = forwardStr + ItemName;
                            }
                            else
                            {
                                // When the item has a comment, the '@' and the word before it are
                                // replaced, back to the last space, ideographic space, tab or
                                // bracket, and the trailing text is discarded. Example: "LD x@"
                                // becomes "LD " + ItemName.
                                forwardStr = forwardStr.Substring(0, pointPosition);
                                int blankIndex = forwardStr.LastIndexOfAny(new char[] { m_sepChar, (char)0x3000, '\t', '[', ']' });
                                if (-1 != blankIndex)
                                {
                                    forwardStr = forwardStr.Substring(0, blankIndex + 1);
                                }
                                else
                                {
                                    forwardStr = "";
                                }
                                this.m_editArgTextBox.Text = forwardStr + ItemName;
                                backStr = "";
                            }
                        }

                    }
                    else
                    {
                        // With no separator before the caret, the item replaces the whole leading
                        // text. Trailing text is dropped when the item carries '@' information and
                        // a comment.
                        if (ItemAtSign && false == string.IsNullOrEmpty(ItemComment))
                        {
                            backStr = "";
                        }
                        this.m_editArgTextBox.Text = ItemName;
                    }
                    this.m_editArgTextBox.SelectionStart = this.m_editArgTextBox.Text.Length;
                    this.m_editArgTextBox.Focus();
                }
                else
                {
                    // The caret is at position 0: the item replaces all leading text, using the
                    // same rule for dropping trailing text as the branch above.
                    if (ItemAtSign && false == string.IsNullOrEmpty(ItemComment))
                    {
                        backStr = "";
                    }
                    this.m_editArgTextBox.Text = ItemName;
                    int selectvalue = this.m_editArgTextBox.Text.Length;
                    this.m_editArgTextBox.SelectionStart = selectvalue;
                    this.m_editArgTextBox.Focus();
                }

                // The trailing text is appended again, and the caret is left right after the
                // inserted item, not at the end of the text.
                if (false == string.IsNullOrEmpty(backStr))
                {
                    int selectvalue = this.m_editArgTextBox.Text.Length;
                    this.m_editArgTextBox.Text = this.m_editArgTextBox.Text + backStr;
                    this.m_editArgTextBox.SelectionStart = selectvalue;
                    this.m_editArgTextBox.Focus();
                }
            }
        }


        /// <summary>
        /// シンボル名、ラベル名入力補助機能からコメント表示位置とフォントの高さが問い合わせが起る
        /// </summary>
        /// <param name="Position">表示位置</param>
        /// <param name="RowHeight">表示するフォントの高さ</param>
        /// <returns>プロトコル設定可否情報</returns>
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            // Places the list just below the caret. x comes from GetCursorCoordinates, y is the
            // text box height plus 2, and the point is then converted to screen coordinates.
            // Example: height 18 gives the client point (x, 20) and RowHeight 18.
            bool bRet = false;
            int x = 0;
            int y = 0;

            IntPtr hwnd = this.m_editArgTextBox.Handle;
            if (IntPtr.Zero != hwnd)
            {
                Point p = new Point(0, 0);

                p = GetCursorCoordinates(this.m_editArgTextBox);
                x = p.X;
                y = p.Y;

				int height = this.m_editArgTextBox.Height;
                Point f = new Point(x , y + height + 2);
                if (0 != ClientToScreen(hwnd, ref f))
                {
                    Position = f;
				    RowHeight = height;
				    bRet = true;
                }			
            }
            return bRet;
        }

        #endregion

        #endregion

        /// <summary>
        /// マウスカーソルの座標を取得   
        /// </summary>
        /// <param name="Editor">TextBox</param>
        /// <returns>マウスカーソル座標</returns>
        public Point GetCursorCoordinates(TextBox Editor)
        {
            // Returns an x offset for the caret with y always 0. At caret 0 it is half the text
            // box width, for example 76 >> 1 = 38.
            int intCursor = 0;
            if (Editor.SelectionStart != 0)
            {
                IntPtr hwnd = Editor.Handle;
                if (IntPtr.Zero != hwnd)
                {
                    int intOffset = Editor.SelectionStart - 1;
                    // Asks the edit control for the position of the character just before the
                    // caret, and the whole return value is used as x.
                    intCursor = SendMessage(hwnd, EM_POSFROMCHAR, intOffset, 0);
                }
                // A result larger than EstimatesNumber is replaced by 1.
                if (intCursor > EstimatesNumber)
                {
                    intCursor = 1;
                }
                else
                {
                    // Otherwise half the measured width of the character before the caret is
                    // added, which puts x at the middle of that character.
                    using (Graphics g = this.CreateGraphics())
                    {
                        string strPreText = Editor.Text.Substring(0, Editor.SelectionStart);
                        // Only the last character before the caret is kept for measuring.
                        strPreText = strPreText.Substring(strPreText.Length - 1);
                        int intContentWidth = (int)g.MeasureString(strPreText, Editor.Font).Width;
                        intCursor = intCursor + (intContentWidth >> 1);
                    }
                }
            }
            else
            {
                intCursor = Editor.Width >> 1;
            }
            return new Point(intCursor, 0);
        }

        /// <summary>
        /// ラベルコメント補助を表示するかどうかのチェック
        /// </summary>
        /// <returns>表示するかどうか</returns>
        public bool QueryShow()
        {
            // Returns true only for an editable box with a non-empty target, no unKomaBotttom,
            // bHide false and no programmatic text change. A ':' after the last period blocks the
            // list, as does an FB prefix that cannot be resolved. A target with no period or ':'
            // always qualifies.
            bool ret = false;

            String strTarget = "";
            bool unKomaBotttom = false;

            strTarget = EditorCommon.GetTargetString(this.m_editArgTextBox, false, ref unKomaBotttom, m_analyzer);

            bool bExceptCondition = String.IsNullOrEmpty(strTarget);
            if (false == this.m_editArgTextBox.ReadOnly && false == bExceptCondition && false == unKomaBotttom && bHide == false && m_IsInitializeFlag == false)
            {
                int iTempPos = strTarget.LastIndexOfAny(new char[] { '.', ':' });
                if (-1 != iTempPos)
                {
                    if (':' == strTarget[iTempPos])
                    {
                        ret = false;
                    }
                    else
                    {
                        // strTemp[Length - 2] is the segment just before the last period. Example:
                        // "a..b" splits into ["a","","b"], and the empty segment blocks the list,
                        // while "fb1.x" checks "fb1".
                        string[] strTemp = strTarget.Split(new char[] { '.' });
                        if (string.Empty != strTemp[strTemp.Length - 2])
                        {
                            if (null == this.m_analyzer)
                            {
                                return false;
                            }
                            String strFb = strTarget.Substring(0, iTempPos);
                            bool bError = false, bInfo = false, bWarning = false;
                            m_platformAdapter.CommentRefOptionAccessor.GetLabelAutoCompleteOption(ref bError, ref bInfo, ref bWarning);
                            // The prefix must resolve to a nonzero element ID through the
                            // analyzer, using the label option flags from the adapter.
                            if (false == string.IsNullOrEmpty(strFb) && 0 != this.m_analyzer.GetFbFunElementId(strFb, true, bError, bInfo, bWarning))
                            {
                                ret = true;
                            }
                        }
                    }
                }
                else
                {
                    ret = true;
                }

            }
            return ret;
        }

        /// <summary> EditorのHWND </summary>
        public IntPtr EditorHandle { get { return this.m_editArgTextBox.Handle; } }

        #region IAutoCompleteCallbackインターフェース

        /// <summary>
        /// Always returns true and leaves dataTable unchanged.
        /// </summary>
        public bool GetAutoCompleteList(int dataType, ref DataTable dataTable)
        {
            return true;
        }

        #endregion

        /// <summary> 要素ID </summary>
        public void SetElementID(ulong ElementID)
        {
            // Must be set before InitializeAutoComplete. An ID of 0 disables registration.
            this.m_elementID = ElementID;
        }

		/// <summary> 自クラスの管理するプラットフォームアダプター </summary>
		internal PlatformAdapter m_platformAdapter { get; private set; }

		/// <summary> 要素ID </summary>
		internal ulong ElementID { get { return this.m_elementID; } }

		/// <summary> Editorのグリッド情報 </summary>
        internal LDEditorGridModel EditorGridModel { get; set; }

        /// <summary> m_editArgTextBoxを非表示にするかどうか </summary>
        internal bool bHide { get; set; }

        /// <summary>
        /// Disposes the components container when it exists, then runs the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed tool-window form with no control box and a 76x18 client area filled by a
        /// borderless text box. Multiline set here is reset to false by both constructors, and
        /// StartPosition Manual leaves placement to the caller.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_editArgTextBox = new TextBox();
            this.SuspendLayout();
            // 
            // m_editArgTextBox
            // 
            this.m_editArgTextBox.BorderStyle = BorderStyle.None;
            this.m_editArgTextBox.Dock = DockStyle.Fill;
            this.m_editArgTextBox.Location = new Point(0, 0);
            this.m_editArgTextBox.Multiline = true;
            this.m_editArgTextBox.Name = "m_editArgTextBox";
            this.m_editArgTextBox.Size = new Size(76, 18);
            this.m_editArgTextBox.TabIndex = 0;
            this.m_editArgTextBox.TabStop = false;
            // 
            // LDArgmentEditBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.GrayText;
            this.ClientSize = new Size(76, 18);
            this.ControlBox = false;
            this.Controls.Add(this.m_editArgTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LDArgmentEditBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
