/*
 * Edits an IPv4 address as four borderless text boxes separated by dot labels, either on a form or
 * embedded in a C1FlexGrid cell through IC1EmbeddedEditor. Text is the only data path: setting it
 * parses the string in the control's number base and spreads one octet into each box, and getting
 * it joins the four boxes with dots, reparses and reformats the result. The constructors wire
 * every box to the same KeyDown handler and cursor-move callback and tag each box with its octet
 * index, which all navigation code uses to find neighbours. KeyDownCtrl and MoveCursor move focus
 * and caret between boxes for arrow, Home, End and Backspace keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{
    /// <summary>
    /// IPアドレス入力コントロールクラス
    /// </summary>
    /// <remarks>
    /// IPEndPoint指定のダイアログから扱うコントロール<br />
    /// C1FlexGridのカスタムコントロールとして使用する場合は、<br />
    /// パラメータ無しのコンストラクタで生成すること
    /// </remarks>
    public class IPAddressControl : UserControl, IC1EmbeddedEditor
    {
        /// <summary>１オクテット最大数字数：Dec（10進数）</summary>
        public const int MaxDigit_Dec = 3;

        /// <summary>１オクテット最大数字数：Hex（16進数）</summary>
        public const int MaxDigit_Hex = 2;

        /// <summary>第１オクテット</summary>
        public const int Octet1 = 0;

        /// <summary>第２オクテット</summary>
        public const int Octet2 = 1;

        /// <summary>第３オクテット</summary>
        public const int Octet3 = 2;

        /// <summary>第４オクテット</summary>
        public const int Octet4 = 3;

        /// <summary>最大オクテット数</summary>
        public const int MaxOctet = 4;

        #region 属性
        // -----------------------------------------------
        /// <summary>
        /// 未入力状態のIPアドレス表示文字列を返す
        /// </summary>
        public static string EmptyIPAddress
        {
            // Built from four -1 octets; SetIPv4Text substitutes this text for null or empty
            // input, so an unentered address shows in whatever form IPAddress.ToString gives those
            // values.
            get { return new IPAddress(-1, -1, -1, -1).ToString(); }
        }

        #region オーバーライド
        /// <summary>入力テキストの取得設定</summary>
        /// <value>IPアドレス表示文字列</value>
        public override string Text
        {
            get { return GetIPv4Text(); }
            set { SetIPv4Text(value); }
        }

        /// <summary>文字の色</summary>
        /// <value>Color型</value>
        public override System.Drawing.Color ForeColor
        {
            // Reads only the first box, which matches the others as long as colours are changed
            // only through this setter, since it writes all four boxes and the three dot labels.
            get {
                return textBox_Octet1.ForeColor; 
            }
            set
            {
               textBox_Octet1.ForeColor = value;
               textBox_Octet2.ForeColor = value;
               textBox_Octet3.ForeColor = value;
               textBox_Octet4.ForeColor = value;

               label_Period1.ForeColor = value;
               label_Period2.ForeColor = value;
               label_Period3.ForeColor = value;
            }
        }
        /// <summary>テキストボックスのショートカットメニューの表示</summary>
        /// <value>bool型</value>
        public bool ShortcutsEnabled
        {
            // As with ForeColor, the getter reads the first box and the setter writes all four;
            // the designer turns shortcuts off in each box.
            get { return textBox_Octet1.ShortcutsEnabled; }
            set {
                textBox_Octet1.ShortcutsEnabled = value;
                textBox_Octet2.ShortcutsEnabled = value;
                textBox_Octet3.ShortcutsEnabled = value;
                textBox_Octet4.ShortcutsEnabled = value;
            }
        }
        #endregion //オーバーライド

        #region TextBox互換プロパティ
        /// <summary>テキストの表示位置</summary>
        /// <value>HorizontalAlignment型</value>
        /// <remarks>左寄せ固定。setアクセサの値は無視される</remarks>
        public HorizontalAlignment TextAlign
        {
            // Always reports Left and ignores assignments; the boxes themselves stay centred as
            // set by the designer.
            get { return HorizontalAlignment.Left; }
            set { }
        }
        #endregion //TextBox互換プロパティ
        #endregion //属性

        #region コンストラクタ
        /// <summary>
        /// パラメータ付きコンストラクタ
        /// </summary>
        /// <param name="EditorType">エディタの種類（手動入力か自動入力か）</param>
        /// <param name="Base">入力値の底</param>
        /// <remarks>
        /// EditorType に 2 を指定した場合、第３・第４オクテットは入力不可となる
        /// </remarks>
        public IPAddressControl(uint EditorType = 1, BaseNumber Base = BaseNumber.Decimal)
        {
            // InitializeComponent must run first: it creates the boxes stored below and gives each
            // a string Tag that the int Tag assignments replace, and the navigation code unboxes
            // Tag as int, which would throw on the designer's strings.
            InitializeComponent();
            // Fixed for the control's lifetime because the field is readonly; both Parse and
            // ToString use it, so text read back is in the same base it was written in.
            m_BaseNumber = Base;

            // Array index equals octet number and matches each box's Tag, so m_OctetTextBox[i] and
            // SearchOctetTextBox(i) find the same box.
            m_OctetTextBox = new IPAddressTextBox[MaxOctet];
            m_OctetTextBox[Octet1] = textBox_Octet1;
            m_OctetTextBox[Octet2] = textBox_Octet2;
            m_OctetTextBox[Octet3] = textBox_Octet3;
            m_OctetTextBox[Octet4] = textBox_Octet4;

            textBox_Octet1.Tag = Octet1;
            textBox_Octet2.Tag = Octet2;
            textBox_Octet3.Tag = Octet3;
            textBox_Octet4.Tag = Octet4;

            // Digits per octet: 3 for Decimal and 2 for any other base (255 needs three decimal
            // digits, FF two hex digits), replacing the designer's MaxLength of 3.
            int iMaxValue = (BaseNumber.Decimal == Base) ? MaxDigit_Dec : MaxDigit_Hex;
            foreach (IPAddressTextBox p in m_OctetTextBox) {
                // Every box shares one callback; the box decides when to invoke it, and
                // MoveCursorToNextOctet uses the sender's Tag to pick the next box.
                p.m_FuncCursorMove = new IPEventFuncObject(MoveCursorToNextOctet);
                p.Base = Base;
                p.MaxLength = iMaxValue; 
            }

            // 手入力ならば、初期状態の入力可不可の設定を行う
            if (2 == EditorType)
            {
                m_OctetTextBox[Octet3].Enabled = false;
                m_OctetTextBox[Octet4].Enabled = false;
            }

            // Hidden until the grid calls C1EditorUpdateBounds, which positions it over the cell
            // and shows it; the parameterless constructor leaves Visible untouched.
            Visible = false;
        }

        /// <summary>
        /// パラメータ無しコンストラクタ
        /// </summary>
        /// <remarks>IDEから参照されるため、その他のコンストラクタを呼ぶと例外になるので注意</remarks>
        public IPAddressControl()
        {
            InitializeComponent();
            // EditorType and Base are fixed here, so every box takes up to three decimal digits
            // and all four stay enabled; otherwise this repeats the other constructor's wiring.
            uint EditorType = 1;
            BaseNumber Base = BaseNumber.Decimal;

            m_BaseNumber = Base;

            m_OctetTextBox = new IPAddressTextBox[MaxOctet];
            m_OctetTextBox[Octet1] = textBox_Octet1;
            m_OctetTextBox[Octet2] = textBox_Octet2;
            m_OctetTextBox[Octet3] = textBox_Octet3;
            m_OctetTextBox[Octet4] = textBox_Octet4;

            textBox_Octet1.Tag = Octet1;
            textBox_Octet2.Tag = Octet2;
            textBox_Octet3.Tag = Octet3;
            textBox_Octet4.Tag = Octet4;

            int iMaxValue = (BaseNumber.Decimal == Base) ? MaxDigit_Dec : MaxDigit_Hex;
            foreach (IPAddressTextBox p in m_OctetTextBox)
            {
                p.m_FuncCursorMove = new IPEventFuncObject(MoveCursorToNextOctet);
                p.Base = Base;
                p.MaxLength = iMaxValue;
            }

            // 手入力ならば、初期状態の入力可不可の設定を行う
            if (2 == EditorType)
            {
                m_OctetTextBox[Octet3].Enabled = false;
                m_OctetTextBox[Octet4].Enabled = false;
            }

        }
        #endregion //コンストラクタ

        #region IC1EmbeddedEditor メンバ
        //-----------------------------------------------------------------------
        /// <summary>コントロールの初期化</summary>
        /// <param name="editorAttributes">IdictionaryのHash Table/Dictionary</param>
        public void C1EditorInitialize(
            object value,
            System.Collections.IDictionary editorAttributes)
        {
            // The grid passes the cell value, which must be a string or null because the cast
            // throws InvalidCastException on any other type; null becomes the empty address in
            // SetIPv4Text.
            SetIPv4Text((string)value);
        }

        /// <summary>コントロールの状態を更新する</summary>
        public void C1EditorUpdateBounds(Rectangle rc)
        {
            // Called by the grid with the cell rectangle; making the control visible here pairs
            // with the parameterized constructor hiding it.
            Bounds = rc;
            Visible = true;
        }

        /// <summary>表示テキストを整形する</summary>
        /// <param name="value">表示文字列</param>
        /// <param name="mask">整形するmask</param>
        /// <returns>整形された文字列</returns>
        public string C1EditorFormat(object value, string mask)
        {
            return "";
        }

        /// <summary>エディタの編集スタイルを返す</summary>
        public UITypeEditorEditStyle C1EditorGetStyle()
        {
            return UITypeEditorEditStyle.None;
        }

        /// <summary>編集エディタからセルに入力した値を返す</summary>
        /// <returns>入力値</returns>
        public object C1EditorGetValue()
        {
            return 0;
        }

        /// <summary>編集終了処理時にエディタが呼ばれた時のキー情報を設定する</summary>
        /// <param name="e">呼び出し時のキー情報</param>
        /// <returns>入力値の確定を行うかどうかを返す</returns>
        public bool C1EditorKeyDownFinishEdit(System.Windows.Forms.KeyEventArgs e)
        {
            // Return or Escape ends editing; any other key, or a null argument, returns false and
            // keeps the editor open.
            bool bFinish = false;
            if (null == e)
            {
                return bFinish;
            }

            Keys key = e.KeyCode;
            if ((Keys.Return == key) || (Keys.Escape == key))
            {
                bFinish = true;
            }
            return bFinish;
        }

        /// <summary>現在のエディタの値が編集終了する処理が可能かを確認する</summary>
        /// <returns>確定可能なら true</returns>
        public bool C1EditorValueIsValid()
        {
            return true;	// 入力値はデフォルトで確定するとする
        }
        #endregion //IC1EmbeddedEditor メンバ

        #region イベントハンドラ
        /// <summary>
        /// テキストボックス上でキーが押された時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">生成したイベント情報</param>
        private void textBox_Octet_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to all four boxes by InitializeComponent; sender tells which box the key came
            // from.
            KeyDownCtrl(sender, e);
        }
        #endregion //イベントハンドラ

        #region パブリック メソッド
        /// <summary>
        /// IPv4アドレス文字列を解析し、正規化した値を返す
        /// </summary>
        /// <returns></returns>
        private string GetIPv4Text()
        {
            // Parse receives the joined text without any prior check of the boxes, so the result
            // for an empty or out-of-range box is whatever IPAddress.Parse does with it.
            return IPAddress.Parse(
                 string.Format(
                    CultureInfo.CurrentCulture
                    ,"{0}.{1}.{2}.{3}"
                    ,m_OctetTextBox[Octet1].Text
                    ,m_OctetTextBox[Octet2].Text
                    ,m_OctetTextBox[Octet3].Text
                    ,m_OctetTextBox[Octet4].Text)
                , m_BaseNumber).ToString(m_BaseNumber);
        }

        /// <summary>
        /// IPv4アドレス文字列を各オクテットのテキストボックスに設定する
        /// </summary>
        /// <param name="szIPAddress">設定するIP文字列</param>
        private void SetIPv4Text(string szIPAddress)
        {
            // Null or empty input is replaced by the empty-address text, so Parse gets the same
            // text the control uses for an unentered address.
            if (string.IsNullOrEmpty(szIPAddress))
            {
                szIPAddress = EmptyIPAddress;
            }
            IPAddress ip = IPAddress.Parse(szIPAddress, m_BaseNumber);
            for (int i = Octet1 ; i < MaxOctet; i++)
            {
                // Box i receives ip.ToString(m_BaseNumber, i), the text for octet index i, so the
                // box at index 1 gets the second octet.
                m_OctetTextBox[i].Text = ip.ToString(m_BaseNumber, i);
            }
        }
        #endregion //パブリック メソッド

        #region プライベート メソッド
        /// <summary>
        /// キーが押された時の制御
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">生成したイベント情報</param>
        private void KeyDownCtrl(object sender, KeyEventArgs e)
        {
            // Keys from anything other than a TextBox are ignored; the Tag read below must hold
            // the int octet index set by the constructor.
            System.Windows.Forms.TextBox txbox = sender as System.Windows.Forms.TextBox;
            if (null == txbox)
            {
                return;
            }

            Keys key = e.KeyCode;
            switch (key)
            {
                case Keys.Return:
                case Keys.Escape:
                    // Re-raises Return and Escape as the control's own KeyDown, so handlers
                    // attached to the whole control, not to the inner boxes, see them.
                    this.OnKeyDown(e);
                    break;
                case Keys.Home:
                    // Home jumps to the start of the first box and End to the end of the last,
                    // from any box.
                    MoveCursor(m_OctetTextBox[Octet1], true, false, false);
                    break;
                case Keys.End:
                    MoveCursor(m_OctetTextBox[Octet4], false, false, false);
                    break;
                case Keys.Left:
                case Keys.Up:
                    {
                        // Left and Up do nothing in the first box, since there is no previous
                        // octet.
                        if (Octet1 == (int)txbox.Tag)
                        {
                            break;
                        }
                        // With Ctrl, the previous box gets focus without its selection or caret
                        // being reset (bSelection true); without Ctrl, the move happens only when
                        // the caret is already at position 0, and then lands at the end of the
                        // previous box.
                        if (e.Control)
                        {
                            IPAddressTextBox retbox = 
                                SearchOctetTextBox((int)txbox.Tag - 1);
                            if (null != retbox)
                            {
                                MoveCursor(retbox, false, false, true);
                            }
                        }
                        else
                        {
                            if (0 == txbox.SelectionStart)
                            {
                                IPAddressTextBox retbox =
                                    SearchOctetTextBox((int)txbox.Tag - 1);
                                if (null != retbox)
                                {
                                    MoveCursor(retbox, false, false, false);
                                }
                            }
                        }
                    }
                    break;
                case Keys.Right:
                case Keys.Down:
                    {
                        // Mirror of Left/Up: no effect in the fourth box; Ctrl moves to the start
                        // of the next box keeping its selection length, and a plain move happens
                        // only when the caret is at the end, e.g. after the third digit of "192"
                        // (SelectionStart 3 equals TextLength 3).
                        if (Octet4 == (int)txbox.Tag)
                        {
                            break;
                        }
                        if (e.Control)
                        {
                            IPAddressTextBox retbox =
                                SearchOctetTextBox((int)txbox.Tag + 1);
                            if (null != retbox)
                            {
                                MoveCursor(retbox, true, false, true);
                            }
                        }
                        else
                        {
                            if (txbox.TextLength == txbox.SelectionStart)
                            {
                                IPAddressTextBox retbox =
                                    SearchOctetTextBox((int)txbox.Tag + 1);
                                if (null != retbox)
                                {
                                    MoveCursor(retbox, true, false, false);
                                }
                                break;
                            }
                        }
                    }
                    break;
                case Keys.Back:
                    {
                        // Backspace at position 0 of boxes 2 to 4 moves to the end of the previous
                        // box and deletes its last character, so deleting carries across the dot;
                        // in the first box, or elsewhere in the text, nothing extra happens here.
                        if (Octet1 == (int)txbox.Tag)
                        {
                            break;
                        }
                        if (0 == txbox.SelectionStart)
                        {
                            IPAddressTextBox retbox =
                                SearchOctetTextBox((int)txbox.Tag - 1);
                            if (null != retbox)
                            {
                                MoveCursor(retbox, false, true, false);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// オクテット番号に該当するテキストボックスを返す
        /// </summary>
        /// <param name="iOctetNo">オクテット番号</param>
        /// <returns>インデックスの当たるTextBox</returns>
        private IPAddressTextBox SearchOctetTextBox(int iOctetNo)
        {
            // Linear search by Tag; returns null for an index with no box, such as -1 or 4, which
            // is why each caller checks for null.
            foreach (IPAddressTextBox p in m_OctetTextBox)
            {
                if (iOctetNo == (int)p.Tag)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// テキストボックスのカーソルを移動する
        /// </summary>
        /// <param name="txbox">対象となるテキストボックス</param>
        /// <param name="bTopPos">true:先頭に移動、　false：末尾に移動</param>
        /// <param name="bLastDel">一文字削除するか</param>
        /// <param name="bSelection">選択状態を維持するか</param>
        private void MoveCursor(IPAddressTextBox txbox, bool bTopPos, bool bLastDel, bool bSelection)
        {
            txbox.Focus();
            // bSelection false collapses any selection; true keeps the box's current selection
            // length and, when bTopPos is false, also its caret position.
            if(false == bSelection)
            {
                txbox.SelectionLength = 0;
            }

            if (true == bTopPos)
            {
                // カーソルを先頭に
                txbox.SelectionStart = 0;
            }
            else
            {
                if (false == bSelection)
                {
                    // カーソルを末尾に
                    txbox.SelectionStart = txbox.TextLength;
                }

                // Deletion relies on the caret having just been put at the end (bSelection false),
                // and TextLength > 0 guards against Remove(-1); example: "123" has SelectionStart
                // 3, Remove(2) gives "12" and the caret moves to 2.
                if ((true == bLastDel) && (0 < txbox.TextLength))
                {
                    // 一文字削除
                    txbox.Text = txbox.Text.Remove(txbox.SelectionStart - 1);

                    // カーソルを末尾に
                    txbox.SelectionStart = txbox.TextLength;
                }
            }
        }

        /// <summary>
        /// ３文字目に文字入力時に、次のオクテットにカーソルを移動する
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        private void MoveCursorToNextOctet(object sender)
        {
            // Invoked through each box's m_FuncCursorMove; ignores non-TextBox senders and the
            // fourth box, otherwise focuses the start of the next box while keeping its selection
            // length.
            System.Windows.Forms.TextBox txbox = sender as System.Windows.Forms.TextBox;
            if (null == txbox)
            {
                return;
            }

            if (Octet4 == (int)txbox.Tag)
            {
                return;
            }

            IPAddressTextBox retbox = SearchOctetTextBox((int)txbox.Tag + 1);
            if (null != retbox)
            {
                MoveCursor(retbox, true, false, true);
            }
        }
        #endregion //プライベート メソッド

        /// <summary>
        /// Unlike the ForeColor setter, this also colours the control itself, so the gaps between
        /// boxes and labels match.
        /// </summary>
        public void setBackColor(Color value)
        {
            this.textBox_Octet1.BackColor = value;
            this.textBox_Octet2.BackColor = value;
            this.textBox_Octet3.BackColor = value;
            this.textBox_Octet4.BackColor = value;

            this.label_Period1.BackColor = value;
            this.label_Period2.BackColor = value;
            this.label_Period3.BackColor = value;

            this.BackColor = value;
        }

        #region コンポーネント デザイナで生成されたコード
        //--------------------------------------------------------
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes components only when disposing is true and it is non-null, then lets the
            // base class release the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を変更しないでください。</summary>
        private void InitializeComponent()
        {
            this.label_Period1 = new System.Windows.Forms.Label();
            this.label_Period2 = new System.Windows.Forms.Label();
            this.label_Period3 = new System.Windows.Forms.Label();
            this.textBox_Octet4 = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressTextBox();
            this.textBox_Octet3 = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressTextBox();
            this.textBox_Octet2 = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressTextBox();
            this.textBox_Octet1 = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressTextBox();
            this.SuspendLayout();
            // 
            // label_Period1
            // 
            this.label_Period1.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Period1.Location = new System.Drawing.Point(24, 1);
            this.label_Period1.Name = "label_Period1";
            this.label_Period1.Size = new System.Drawing.Size(8, 12);
            this.label_Period1.TabIndex = 1;
            this.label_Period1.Text = ".";
            this.label_Period1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Period2
            // 
            this.label_Period2.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Period2.Location = new System.Drawing.Point(55, 1);
            this.label_Period2.Name = "label_Period2";
            this.label_Period2.Size = new System.Drawing.Size(8, 12);
            this.label_Period2.TabIndex = 3;
            this.label_Period2.Text = ".";
            this.label_Period2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Period3
            // 
            this.label_Period3.BackColor = System.Drawing.SystemColors.Window;
            this.label_Period3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Period3.Location = new System.Drawing.Point(86, 1);
            this.label_Period3.Name = "label_Period3";
            this.label_Period3.Size = new System.Drawing.Size(8, 12);
            this.label_Period3.TabIndex = 5;
            this.label_Period3.Text = ".";
            this.label_Period3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox_Octet4
            // 
            this.textBox_Octet4.Base = Camera.CameraConfigurationSetting.ViewController.CustomControls.BaseNumber.Decimal;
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
            this.textBox_Octet3.Base = Camera.CameraConfigurationSetting.ViewController.CustomControls.BaseNumber.Decimal;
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
            this.textBox_Octet2.Base = Camera.CameraConfigurationSetting.ViewController.CustomControls.BaseNumber.Decimal;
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
            this.textBox_Octet1.Base = Camera.CameraConfigurationSetting.ViewController.CustomControls.BaseNumber.Decimal;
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

        /// <summary>
        /// Created by InitializeComponent and laid out left to right at x = 1, 32, 63 and 94, each
        /// 24 pixels wide, with the dot labels between them; the constructors reach them through
        /// m_OctetTextBox.
        /// </summary>
        private IPAddressTextBox textBox_Octet1;
        private IPAddressTextBox textBox_Octet2;
        private IPAddressTextBox textBox_Octet3;
        private IPAddressTextBox textBox_Octet4;
        private System.Windows.Forms.Label label_Period1;
        private System.Windows.Forms.Label label_Period2;
        private System.Windows.Forms.Label label_Period3;
        #endregion

        #region 項目
        //---------------------------------------------------------------------
        /// <summary>
        /// IPv4アドレス入力ボックスは４オクテットあるが、
        /// 各オクテットに対応するテキストボックス
        /// </summary>
        private IPAddressTextBox[] m_OctetTextBox;

        /// <summary>
        /// コントロールの底(16進数か10進数か)
        /// </summary>
        private readonly BaseNumber m_BaseNumber;
        #endregion //項目

    }
}
