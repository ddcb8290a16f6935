/*
 * Edits a dotted IPv4 address as four text boxes, one per octet, separated by period labels, and
 * also serves as a C1FlexGrid embedded cell editor. The grid passes a cell string to
 * C1EditorInitialize, which goes through the Text setter: the string is parsed in the chosen
 * number base and each octet is written to its box. The Text getter reverses this by joining the
 * four box texts with dots and parsing again. The boxes share the m_OctetTextBox array, indexed by
 * the same integer octet number that is stored in each box's Tag, and arrow, Home, End and
 * Backspace keys use that Tag to move the caret between boxes. The control starts hidden and
 * becomes visible only when C1EditorUpdateBounds gives it a position.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common {
    /// <summary>
    /// IPAddress入力用コントロール
    /// </summary>
    public class IPAddressControl : System.Windows.Forms.UserControl, C1.Win.C1FlexGrid.IC1EmbeddedEditor {
        /// <summary>入力値の入力可能な最大桁数(IPAddress.Base = IPAddress.Decimalの場合)</summary>
        public const int MaxDigit_Dec = 3;

        /// <summary>入力値の入力可能な最大桁数(IPAddress.Base = IPAddress.Hexの場合)</summary>
        public const int MaxDigit_Hex = 2;

        /// <summary>IPAddressのOctet番号_1</summary>
        public const int Octet1 = 0;

        /// <summary>IPAddressのOctet番号_2</summary>
        public const int Octet2 = 1;

        /// <summary>IPAddressのOctet番号_3</summary>
        public const int Octet3 = 2;

        /// <summary>IPAddressのOctet番号_4</summary>
        public const int Octet4 = 3;

        /// <summary>1アドレス内のOctet数</summary>
        public const int MaxOctet = 4;

        #region プロパティ

        /// <summary>空のIPAddressを表す文字列を取得します。</summary>
        /// <value>空のIPAddressを表す文字列</value>
        public static string EmptyIPAddress {
            // Builds a new address from four EmptyOctet values on every read and returns its
            // string form. SetIPv4Text substitutes this for null or empty input, so an empty cell
            // goes through the same Parse path as any other text.
            get {
                IPAddress empty = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
                return empty.ToString();
            }
        }

        #endregion

        #region IPAddressTextBoxメンバ
        private System.ComponentModel.IContainer components;	// 必要なデザイナ変数です。
        private IPAddressTextBox textBox_Octet1;
        private IPAddressTextBox textBox_Octet2;
        private IPAddressTextBox textBox_Octet3;
        private IPAddressTextBox textBox_Octet4;
        private System.Windows.Forms.Label label_Period1;	//Octet間のピリオドラベル
        private System.Windows.Forms.Label label_Period2;
        private System.Windows.Forms.Label label_Period3;

        /// <summary>
        /// The number base chosen in the constructor. Both parsing and formatting of the whole
        /// address and of each octet use it, so the text read back has the same base as the text
        /// written in.
        /// </summary>
        private readonly BaseNumber m_BaseNumber;
        private uint m_EditorType;
        /// <summary>
        /// Holds the four octet boxes in address order. The index equals the integer the
        /// constructor stores in each box's Tag.
        /// </summary>
        private IPAddressTextBox[] m_OctetTextBox;

        /// <summary>
        /// コントロールの編集値を取得・設定
        /// </summary>
        /// <value>編集されたコントロールのテキスト</value>
        public override String Text {
            // Reads the boxes on every call, so the value reflects what the user has typed so far
            // rather than a cached copy.
            get {
                return GetIPv4Text();
            }
            set {
                SetIPv4Text(value);
            }
        }

        /// <summary>
        /// コントロールの前景色を取得・設定
        /// </summary>
        /// <value>コントロールの前景色</value>
        public override Color ForeColor {
            // The getter reads only the first octet box. The setter copies the color to all four
            // boxes and all three period labels so the control looks uniform.
            get {
                return textBox_Octet1.ForeColor;
            }
            set {

                textBox_Octet1.ForeColor = value;

                textBox_Octet2.ForeColor = value;
                textBox_Octet3.ForeColor = value;
                textBox_Octet4.ForeColor = value;
                label_Period1.ForeColor = value;
                label_Period2.ForeColor = value;
                label_Period3.ForeColor = value;
            }
        }

        /// <summary>
        /// コントロールの背景色を取得・設定
        /// </summary>
        /// <value>コントロールの背景色</value>
        public override Color BackColor {
            // The getter reads the first octet box, and the setter copies the color to every box
            // and label. InitializeComponent sets this.BackColor only after creating all seven
            // child controls, because this setter touches them.
            get {
                return textBox_Octet1.BackColor;
            }
            set {
                textBox_Octet1.BackColor = value;

                textBox_Octet2.BackColor = value;
                textBox_Octet3.BackColor = value;
                textBox_Octet4.BackColor = value;
                label_Period1.BackColor = value;
                label_Period2.BackColor = value;
                label_Period3.BackColor = value;
            }
        }

        /// <summary>ショートカット キー (Ctrl+X、Ctrl+C など) を使用できるかどうかを示す値を取得または設定します。</summary>
        /// <returns>コントロールのショートカット キーを使用できる場合は true。それ以外の場合は false。既定値は true です。</returns>
        public bool ShortcutsEnabled {
            // The getter reads the first box, and the setter copies the value to all four.
            // InitializeComponent starts every box at false.
            get {
                return textBox_Octet1.ShortcutsEnabled;
            }
            set {
                textBox_Octet1.ShortcutsEnabled = value;
                textBox_Octet2.ShortcutsEnabled = value;
                textBox_Octet3.ShortcutsEnabled = value;
                textBox_Octet4.ShortcutsEnabled = value;
            }
        }

        /// <summary>テキストの配置を取得または設定します。</summary>
        /// <returns>HorizontalAlignment 値のいずれか。既定値は HorizontalAlignment.Left です。</returns>
        public HorizontalAlignment TextAlign {
            // The getter always reports Left, and the setter discards its value, so the per-box
            // centering set in InitializeComponent is never overridden from outside.
            get {
                // 1octet毎にHorizontalAlignment.Centerを設定しているので、どれかの値を返す。
                return HorizontalAlignment.Left;
            }
            set {
                // なにもしない
            }
        }

        #endregion

        /// <summary>
        /// クラスのインスタンスを初期化します。(1) 
        /// 引数無しのコンストラクタ
        /// ※1 Designerにて作成したコントロールの初期化の為に利用されるのみで、
        /// 　 通常利用では利用しません。
        /// ※2 自動でフォームに表示されないように初期化時にVisiblityをFalseに
        /// 　　 設定しています。呼び出し元にて、設定を変更するか、C1EditorUpdateBoundsの
        /// 　　 呼び出しを行う必要があります。
        /// </summary>
        public IPAddressControl(uint EditorType = 1, BaseNumber Base = BaseNumber.Decimal) {
            // InitializeComponent must run first, because the steps below read the child boxes it
            // creates.
            InitializeComponent();

            m_BaseNumber = Base;
            m_EditorType = EditorType;

            m_OctetTextBox = new IPAddressTextBox[MaxOctet];

            //各テキストボックスとOctet番号の対応付け
            m_OctetTextBox[Octet1] = textBox_Octet1;
            m_OctetTextBox[Octet2] = textBox_Octet2;
            m_OctetTextBox[Octet3] = textBox_Octet3;
            m_OctetTextBox[Octet4] = textBox_Octet4;

            // Replaces the string Tags set by the designer ("0" to "3") with int values.
            // KeyDownCtrl, SearchOctetTextBox and MoveCursorToNextOctet cast Tag to int, so they
            // depend on this step.
            textBox_Octet1.Tag = Octet1;
            textBox_Octet2.Tag = Octet2;
            textBox_Octet3.Tag = Octet3;
            textBox_Octet4.Tag = Octet4;

            // A decimal octet needs up to three digits (255) and a hex octet up to two (FF). Any
            // other base gets the hex limit of 2. This overrides the MaxLength of 3 that the
            // designer sets.
            int maxLength = (BaseNumber.Decimal == Base) ? MaxDigit_Dec : MaxDigit_Hex;

            foreach (IPAddressTextBox box in m_OctetTextBox) {
                // Each box gets this control's MoveCursorToNextOctet as its cursor-move callback,
                // together with the base.
                box.m_FuncCursorMove = MoveCursorToNextOctet;
                box.Base = Base;
                box.MaxLength = maxLength;
            }

            //NETWORKの場合、入力制限をかける
            if (IPAddress.TypeNetWork == EditorType) {
                // For the network editor type, only the first two octets stay editable. The
                // disabled boxes still take part in the Text getter and setter.
                m_OctetTextBox[Octet3].Enabled = false;
                m_OctetTextBox[Octet4].Enabled = false;
            }

            //明示的に、自動表示を禁止する
            this.Visible = false;
        }

        #region IC1EmbeddedEditor メンバー

        /// <summary>IC1EmbeddedEditorの実装。２回目以降の編集時に内部のテキストボックスコントロールを初期化する。</summary>
        /// <param name="value">初期化する値</param>
        /// <param name="editorAttributes">エディタのプロパティ</param>
        public void C1EditorInitialize(object value, System.Collections.IDictionary editorAttributes) {
            // A null value casts to a null string, and the setter then turns it into the empty
            // address.
            Text = (String)value;
        }

        /// <summary> IC1EmbeddedEditorの実装。２回目の編集時にエディタのサイズを設定する。</summary>
        /// <param name="rc">補正するエディタのバウンディング矩形</param>
        public void C1EditorUpdateBounds(Rectangle rc) {
            // Besides placing the editor over the cell, this is where the Visible = false set in
            // the constructor is undone.
            this.Bounds = rc;
            this.Visible = true;
        }

        /// <summary> IC1EmbeddedEditorの実装。2回目以降の編集時にC1FlexGridの
        /// 　　　　　　　　　　　　　OnMouseDownEvCellEditedから呼び出される 。
        ///  (引数：マスク)</summary>
        /// <param name="value">コントロールを閉じるときのコントロールの内容</param>
        /// <param name="mask">コントロールの内容を閉じるのに使われる 値</param>
        public string C1EditorFormat(Object value, string mask) {
            // Returns an empty string for any value and mask.
            return "";
        }

        /// <summary> IC1EmbeddedEditorの実装。２回目以降の編集時にC1FlexGridの
        /// 　　　　　　　　　　　　　C1EditorGetStyleから呼び出される 。</summary>
        /// <returns>登録情報はないので、常に None を返す。</returns>
        public UITypeEditorEditStyle C1EditorGetStyle() {
            return UITypeEditorEditStyle.None;
        }
        
        /// <summary> IC1EmbeddedEditorの実装。２回目の編集時にC1FlexGridのC1EditorGetValueから呼び出される。　</summary>
        /// <returns>常に0を返す</returns>
        public object C1EditorGetValue() {
            return 0;
        }

        /// <summary> IC1EmbeddedEditorの実装。２回目の編集時にC1FlexGridのC1EditorKeyDownFinishEdit()から呼び出される。　</summary>
        /// <param name="e">イベント引数</param>
        /// <returns>キーの状態が、編集終了とすべきキーであった場合、trueを、そうでなければfalseを返す</returns>
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e) {
            // Only Enter and Escape end editing. Every other key, including arrows that cross
            // octets, stays inside the editor.
            bool ret = false;
            switch (e.KeyCode) {
                case Keys.Enter:
                case Keys.Escape:
                    ret = true;
                    break;
            }
            return ret;
        }

        /// <summary> IC1EmbeddedEditorの実装。２回目の編集時にC1FlexGridのC1EditorValueIsValid()から呼び出される。　</summary>
        /// <returns>常にtrueを返す</returns>
        public Boolean C1EditorValueIsValid() {
            return true;
        }

        #endregion


        #region C1EmbeddedEditor(２回目の編集時にC1FlexGridから呼び出されるメソッド)の補助メソッド
        /// <summary>テキストボックス上のキー入力をハンドルするイベントハンドラ</summary>
        /// <param name="sender">キー入力を受け取ったインスタンス</param>
        /// <param name="e">キー入力の状態を保持したイベント引数</param>
        private void textBox_Octet_KeyDown(object sender, KeyEventArgs e) {
            // Every octet box is wired to this handler in InitializeComponent, so key handling is
            // the same for all four.
            KeyDownCtrl(sender, e);
        }

        /// <summary>コントロールのテキストをIPアドレスアドレスとして返却</summary>
        /// <returns>IPAddress文字列</returns>
        private string GetIPv4Text() {
            IPAddress ip = IPAddress.Parse(
                                string.Format( System.Globalization.CultureInfo.CurrentCulture,
                                                "{0}.{1}.{2}.{3}",
                                                new object[] {
                                                    m_OctetTextBox[Octet1].Text,
                                                    m_OctetTextBox[Octet2].Text,
                                                    m_OctetTextBox[Octet3].Text,
                                                    m_OctetTextBox[Octet4].Text } ),
                                m_BaseNumber);
            return ip.ToString(m_BaseNumber);
        }

        /// <summary>コントロールのテキストを設定</summary>
        /// <param name="szIPAddress">IPAddress文字列</param>
        private void SetIPv4Text(string szIPAddress) {
            // Null and empty input are treated alike and replaced by the empty address, so Parse
            // always receives the dotted form.
            if (string.IsNullOrEmpty(szIPAddress)) {
                szIPAddress = EmptyIPAddress;
            }

            IPAddress address = IPAddress.Parse(szIPAddress, m_BaseNumber);

            for (int index = Octet1; index < MaxOctet; index++) {
                // Writes each octet separately, formatted in the control's base, into the box with
                // the same index.
                m_OctetTextBox[index].Text = address.ToString(m_BaseNumber, index);
            }
        }

        /// <summary>方向キー処理</summary>
        /// <param name="sender">キー入力を受け取ったインスタンス</param>
        /// <param name="e">キー入力の状態を保持したイベント引数</param>
        private void KeyDownCtrl(object sender, KeyEventArgs e) {
            // IPAddressTextBoxを取得する。
            TextBox textbox = sender as TextBox;

            // Ignores senders that are not TextBox instances.
            if (null == textbox) {
                return;
            }

            // キー別の処理を行う。
            switch (e.KeyCode) {

                // Raises this control's own KeyDown so that listeners on the control, such as the
                // grid, see the keys that end editing.
                case Keys.Enter:
                case Keys.Escape:
                    this.OnKeyDown(e);
                    break;

                // Home always jumps to the first octet with the caret at its start. End jumps to
                // the last octet with the caret after its text.
                case Keys.Home:
                    MoveCursor(m_OctetTextBox[0], true, false, false);
                    break;

                case Keys.End:
                    MoveCursor(m_OctetTextBox[3], false, false, false);
                    break;

                case Keys.Up:
                case Keys.Left:

                    // Left or Up in the first octet does nothing. Ctrl moves to the previous octet
                    // at once and keeps its selection. Without Ctrl, the move happens only when
                    // the caret is at the left edge, and the caret lands at the end of the
                    // previous octet.
                    if (0 != (int)textbox.Tag) {  // 自分が先頭のOctetでない

                        if (e.Control) {

                            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag - 1);

                            if (null != box) {
                                MoveCursor(box, false, false, true);
                            }

                        } else if (0 == textbox.SelectionStart) {  // カーソルが左端

                            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag - 1);

                            if (null != box) {
                                MoveCursor(box, false, false, false);
                            }

                        }

                    }

                    break;

                case Keys.Down:
                case Keys.Right:

                    // Mirrors the left case. From the last octet (Tag 3) nothing happens. Ctrl
                    // jumps to the next octet with its caret set to 0. Without Ctrl, the caret
                    // must be after the last character, and it lands at the start of the next
                    // octet.
                    if (3 != (int)textbox.Tag) {  // 自分が最後尾のOctetでない

                        if (e.Control) {

                            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag + 1);

                            if (null != box) {
                                MoveCursor(box, true, false, true);
                            }

                        } else if (textbox.TextLength == textbox.SelectionStart) {  // カーソルが右端

                            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag + 1);

                            if (null != box) {
                                MoveCursor(box, true, false, false);
                            }
                        }
                    }

                    break;

                case Keys.Back:

                    // Backspace at the left edge of any octet except the first moves into the
                    // previous octet and deletes that octet's last character. For example, with
                    // octet 2 empty and octet 1 holding "192", octet 1 becomes "19" with the caret
                    // at position 2.
                    if (0 != (int)textbox.Tag) {  // 自分が先頭のOctetでない

                        if (0 == textbox.SelectionStart) {  // キャレットが左端

                            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag - 1);

                            if (null != box) {
                                MoveCursor(box, false, true, false);
                            }
                        }

                    }

                    break;
            }
        }

        /// <summary>該当のOctetのTextBoxを返却する</summary>
        /// <param name="iOctetNo">Octetの番号</param>
        /// <returns>該当のOctetのTextBox。ない場合はnull</returns>
        private IPAddressTextBox SearchOctetTextBox(int iOctetNo) {

            // Linear search over the four boxes by integer Tag. Returns null for a number outside
            // 0 to 3, which is why every caller checks for null.
            foreach (IPAddressTextBox octet in m_OctetTextBox) {

                if (iOctetNo == (int)octet.Tag) {
                    return octet;
                }
            }
            return null;
        }

        /// <summary>指定のOctetのTextBoxにキャレットを移動させる</summary>
        /// <param name="txbox">移動先のTextBox</param>
        /// <param name="bTopPos">文字列先頭か末尾か。trueなら先頭</param>
        /// <param name="bLastDel">文末でDEL入力がされたか</param>
        /// <param name="bSelection">テキストを選択するか</param>
        private void MoveCursor(IPAddressTextBox txbox, bool bTopPos, bool bLastDel, bool bSelection) {

            // Focus is set before any caret change so that the selection changes apply to the box
            // that now has input.
            txbox.Focus();

            // Unless the caller asks to keep the selection, it is collapsed to a bare caret first.
            if (!bSelection) {
                txbox.SelectionLength = 0;
            }

            // Moving to the start returns at once, so bLastDel has no effect when bTopPos is true.
            if (bTopPos) {
                txbox.SelectionStart = 0;
                return;
            }

            // When the selection is kept, SelectionStart is left where it was instead of moving to
            // the end.
            if (!bSelection) {
                txbox.SelectionStart = txbox.TextLength;
            }

            if (bLastDel && (0 < txbox.TextLength)) {
                // Remove(start - 1) drops everything from that index onward. This removes exactly
                // the last character only because the caret was just placed at the end. The only
                // caller that passes bLastDel also passes bSelection = false, which makes this
                // hold.
                txbox.Text = txbox.Text.Remove(txbox.SelectionStart - 1);
                txbox.SelectionStart = txbox.TextLength;
            }
        }
        
        /// <summary>次のOctetのTextBoxにキャレットを移動させる</summary>
        /// <param name="sender">送信者</param>
        private void MoveCursorToNextOctet(Object sender) {

            // IPAddressTextBoxを取得する。
            TextBox textbox = sender as TextBox;

            if (null == textbox) {
                return;
            }

            // The last octet has no next box, so the callback stops there.
            if (3 == (int)textbox.Tag) {  // 自分が最後の番号のOctetである

                return;
            }

            // Moves to the next octet with the caret at its start and its selection length
            // unchanged.
            IPAddressTextBox box = SearchOctetTextBox((int)textbox.Tag + 1);

            if (null != box) {
                MoveCursor(box, true, false, true);
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on explicit disposal. The base class then
            // disposes the child controls.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the boxes 24 pixels wide at x = 1, 32, 63 and 94, with the period labels
        /// between them at x = 25, 56 and 87. Tab indices alternate box and label from 0 to 6. The
        /// designer values for Tag, MaxLength and Base are later replaced by the constructor.
        /// </summary>
        private void InitializeComponent() {
            label_Period1 = new System.Windows.Forms.Label();
            label_Period2 = new System.Windows.Forms.Label();
            label_Period3 = new System.Windows.Forms.Label();
            textBox_Octet4 = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressTextBox();
            textBox_Octet3 = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressTextBox();
            textBox_Octet2 = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressTextBox();
            textBox_Octet1 = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddressTextBox();
            this.SuspendLayout();
            // 
            // label_Period1
            // 
            this.label_Period1.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period1.Location = new System.Drawing.Point(25, 1);
            this.label_Period1.Name = "label_Period1";
            this.label_Period1.Size = new System.Drawing.Size(7, 12);
            this.label_Period1.TabIndex = 1;
            this.label_Period1.Text = ".";
            // 
            // label_Period2
            // 
            this.label_Period2.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period2.Location = new System.Drawing.Point(56, 1);
            this.label_Period2.Name = "label_Period2";
            this.label_Period2.Size = new System.Drawing.Size(7, 12);
            this.label_Period2.TabIndex = 3;
            this.label_Period2.Text = ".";
            // 
            // label_Period3
            // 
            this.label_Period3.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period3.Location = new System.Drawing.Point(87, 1);
            this.label_Period3.Name = "label_Period3";
            this.label_Period3.Size = new System.Drawing.Size(7, 12);
            this.label_Period3.TabIndex = 5;
            this.label_Period3.Text = ".";
            // 
            // textBox_Octet4
            // 
            this.textBox_Octet4.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_Octet4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Octet4.Location = new System.Drawing.Point(94, 1);
            this.textBox_Octet4.MaxLength = 3;
            this.textBox_Octet4.Name = "textBox_Octet4";
            this.textBox_Octet4.ShortcutsEnabled = false;
            this.textBox_Octet4.Size = new System.Drawing.Size(24, 12);
            this.textBox_Octet4.TabIndex = 6;
            this.textBox_Octet4.Tag = "3";
            this.textBox_Octet4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Octet4.WordWrap = false;
            this.textBox_Octet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Octet_KeyDown);
            // 
            // textBox_Octet3
            // 
            this.textBox_Octet3.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_Octet3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Octet3.Location = new System.Drawing.Point(63, 1);
            this.textBox_Octet3.MaxLength = 3;
            this.textBox_Octet3.Name = "textBox_Octet3";
            this.textBox_Octet3.ShortcutsEnabled = false;
            this.textBox_Octet3.Size = new System.Drawing.Size(24, 12);
            this.textBox_Octet3.TabIndex = 4;
            this.textBox_Octet3.Tag = "2";
            this.textBox_Octet3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Octet3.WordWrap = false;
            this.textBox_Octet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Octet_KeyDown);
            // 
            // textBox_Octet2
            // 
            this.textBox_Octet2.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_Octet2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Octet2.Location = new System.Drawing.Point(32, 1);
            this.textBox_Octet2.MaxLength = 3;
            this.textBox_Octet2.Name = "textBox_Octet2";
            this.textBox_Octet2.ShortcutsEnabled = false;
            this.textBox_Octet2.Size = new System.Drawing.Size(24, 12);
            this.textBox_Octet2.TabIndex = 2;
            this.textBox_Octet2.Tag = "1";
            this.textBox_Octet2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Octet2.WordWrap = false;
            this.textBox_Octet2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Octet_KeyDown);
            // 
            // textBox_Octet1
            // 
            this.textBox_Octet1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_Octet1.Base = Mileria.GXW3.WorkWindow.Parameter.Common.BaseNumber.Decimal;
            this.textBox_Octet1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_Octet1.Location = new System.Drawing.Point(1, 1);
            this.textBox_Octet1.MaxLength = 3;
            this.textBox_Octet1.Name = "textBox_Octet1";
            this.textBox_Octet1.ShortcutsEnabled = false;
            this.textBox_Octet1.Size = new System.Drawing.Size(24, 12);
            this.textBox_Octet1.TabIndex = 0;
            this.textBox_Octet1.Tag = "0";
            this.textBox_Octet1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBox_Octet1.WordWrap = false;
            this.textBox_Octet1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Octet_KeyDown);
            // 
            // IPAddressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.textBox_Octet4);
            this.Controls.Add(this.label_Period3);
            this.Controls.Add(this.textBox_Octet3);
            this.Controls.Add(this.label_Period2);
            this.Controls.Add(this.textBox_Octet2);
            this.Controls.Add(this.label_Period1);
            this.Controls.Add(this.textBox_Octet1);
            this.Name = "IPAddressControl";
            this.Size = new System.Drawing.Size(128, 13);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
