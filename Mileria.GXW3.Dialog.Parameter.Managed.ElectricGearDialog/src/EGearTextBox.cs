/*
 * Holds a WinForms TextBox to one number within digit-count, sign and decimal-point limits and a
 * dValMin..dValMax range. Typed characters are filtered in OnKeyPress through TextBoxFormatCheck,
 * and pastes are screened in WndProc. OnTextChanged reverts text that does not parse to
 * m_szBeforeText and cuts text that is too long. OnEnter saves the text into m_szBeforeText;
 * Validating and Leave reformat it through ChangeFormat. TextBoxExtremumCheck restores the saved
 * text and shows a range error when the value falls outside the range.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>
    /// 機能、目的  ：電子ギヤタブ画面専用TextBoxクラス
    ///　　　　　  　 電子ギヤ比について機能拡張
    /// </summary>
    public class EGearTextBox : TextBox
    {
        /// <summary> 有効桁数の上限 </summary>
        private const ushort EGEAR_SINGLE_VALUE_DECIMAL_MAX = 15;

        /// <summary> 書式指定に使える有効桁数の上限（未満） </summary>
        private const ushort EGEAR_PRECISION_MAX = 16;

        /// <summary> 小数無し時の最大文字数 </summary>
        private const int EGEAR_TEXTBOX_CHARS_MAX = 10;

        /// <summary> 小数点ありで切り詰めを行う文字数 </summary>
        private const int EGEAR_TEXTBOX_WITH_DOT_ALLOW_CHARS_SUM = 17;

        /// <summary> 小数点無しで切り詰めを行う文字数 </summary>
        private const int EGEAR_TEXTBOX_WITH_DOT_ALLOW_FLOAT_CHARS_SUM = 16;

        /// <summary> 範囲エラー表示時の刻み </summary>
        private const double EGEAR_DIVISION_DEFAULT = 1e-15;

        /// <summary> -1 </summary>
        private const int EGEAR_NUMBER_MINUS_1 = -1;

        /// <summary> 小数点が存在しない </summary>
        private const int EGEAR_DOT_NOT_EXIST = -1;

        /// <summary> バックスペースキー </summary>
        private const char EGEAR_KEY_BACKSPACE = '\b';

        /// <summary>
        /// Compared against KeyPressEventArgs.KeyChar in OnKeyPress and used to trim leading or
        /// trailing zeros and to locate the decimal point.
        /// </summary>
        private const char EGEAR_CHAR_ZERO = '0';
        private const char EGEAR_CHAR_NINE = '9';
        private const char EGEAR_CHAR_DOT = '.';
        private const char EGEAR_CHAR_MINUS = '-';
        private const char EGEAR_CHAR_SPACE = ' ';

        /// <summary>
        /// Used with Replace, IndexOf and EndsWith; EGEAR_NAME_INDEX is searched case-insensitively
        /// in pasted text to detect exponent notation.
        /// </summary>
        private const string EGEAR_NAME_MINUS = "-";
        private const string EGEAR_NAME_PLUS = "+";
        private const string EGEAR_NAME_DOT = ".";
        private const string EGEAR_NAME_INDEX = "E";

        /// <summary> ペースト受信メッセージ </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary> 右クリックメニュー表示メッセージ </summary>
        private const int WM_CONTEXTMENU = 0x007B;

        /// <summary> 数値チェック方式 </summary>
        public TexBoxCheckMode ckMode;

        /// <summary> パラメータ最小値 </summary>
        public double dValMin;

        /// <summary> パラメータ最大値 </summary>
        public double dValMax;

        /// <summary> 小数の桁数 </summary>
        public ushort wDecDigit;

        /// <summary> 整数の桁数 </summary>
        public ushort wIntDigit;

        /// <summary> 有効桁数 </summary>
        public ushort wPrecision;

        /// <summary> フォーカス取得前のテキストを格納 </summary>
        public string m_szBeforeText;

        /// <summary> オートフォーマットフラグ </summary>
        private bool m_bAutoFormat = true;

        /// <summary> 符号入力フラグ </summary>
        private bool m_bEnableMinus;

        /// <summary> '.'入力フラグ </summary>
        private DecimalMode m_EnableDecimal;

        /// <summary> '0'埋め処理フラグ </summary>
        private bool m_bZeroPadding;

        /// <summary> 指数表示用フラグ </summary>
        private bool m_bEnableIndex = true;

        #region GetActiveAPI

        /// <summary>
        /// フォーカスを持っているコントロールのハンドラを取得する
        /// </summary>
        /// <returns>フォーカスを持っているコントロールのハンドラ</returns>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal extern static IntPtr GetFocus();

        #endregion GetActiveAPI

        /// <summary>
        /// 機能、目的  ：初期化処理
        /// </summary>
        public EGearTextBox()
        {
            // With minmax, TextBoxExtremumCheck compares the value against dValMin and dValMax,
            // which stay 0.0 until the owner sets them, so with defaults any nonzero value is out
            // of range.
            ckMode = TexBoxCheckMode.minmax;
            //整数部11桁固定
            this.wIntDigit = 11;
            //小数部14桁固定
            this.wDecDigit = 14;
            //有効桁数11+14=25⇒15桁へ変更
            this.wPrecision = (ushort)(this.wIntDigit + this.wDecDigit);
            // 11 + 14 = 25 exceeds 15, so wPrecision becomes 15; TextBoxFormatCheck then allows at
            // most 15 characters outside the decimal point.
            this.wPrecision = (EGEAR_SINGLE_VALUE_DECIMAL_MAX < this.wPrecision) ? EGEAR_SINGLE_VALUE_DECIMAL_MAX : this.wPrecision;
            // Keeps IME composition off so input arrives as single key characters for OnKeyPress
            // to filter.
            this.ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// 機能、目的  ：桁数情報のセット
        /// </summary>
        /// <param name="wInteger"></param>
        /// <param name="wDecimal"></param>
        public void SetDigit(ushort wInteger, ushort wDecimal)
        {
            // wPrecision is not recomputed here, so the total-digit cap stays as it was unless
            // SetPrecision is also called; the current text is not rechecked, and the new limits
            // apply from the next keystroke.
            this.wIntDigit = wInteger;
            this.wDecDigit = wDecimal;
        }

        /// <summary>
        /// 機能、目的  ：有効桁数のセット
        /// </summary>
        /// <param name="wPrec"></param>
        public void SetPrecision(ushort wPrec)
        {
            // ChangeFormat uses values 1 to 15 as the "G" precision and falls back to G15
            // otherwise, but TextBoxFormatCheck compares against the raw value, so 0 rejects every
            // typed digit.
            this.wPrecision = wPrec;
        }

        /// <summary>
        /// 機能、目的  ： マイナス符号の有効化
        /// </summary>
        /// <param name="value"></param>
        public void EnableMinusSign(bool value)
        {
            this.m_bEnableMinus = value;
            if (!this.m_bEnableMinus)
            {
                // Every '-' is removed from the current text, and the assignment runs
                // OnTextChanged.
                this.Text = this.Text.Replace(EGEAR_NAME_MINUS, "");
            }
        }

        /// <summary>
        /// 機能、目的  ：小数点"Enable"の有効化　
        /// </summary>
        /// <param name="value"></param>
        public void EnableDecimal(DecimalMode value)
        {
            this.m_EnableDecimal = value;
            if (DecimalMode.Disable == this.m_EnableDecimal)
            {
                // All dots are removed rather than the value being rounded, e.g. "12.5" becomes
                // "125".
                this.Text = this.Text.Replace(EGEAR_NAME_DOT, "");
            }
        }

        /// <summary>
        /// 機能、目的  ： 0埋めの有効化
        /// </summary>
        /// <param name="value"></param>
        public void EnableZeroPadding(bool value)
        {
            // Takes effect at the next ChangeFormat, where F{wDecDigit} keeps trailing zeros, e.g.
            // 5 becomes "5.00000000000000" with 14 decimals.
            this.m_bZeroPadding = value;
        }

        /// <summary>
        /// 機能、目的  ：自動整形を使うかどうか
        /// </summary>
        /// <param name="value"></param>
        public void EnableAutoFormat(bool value)
        {
            // When false, OnLeave and OnValidating skip formatting; OnLeave sets it back to true
            // after it has formatted integer text or text ending in a dot.
            this.m_bAutoFormat = value;
        }

        /// <summary>
        /// 指数表示内外有効無効
        /// </summary>
        /// <param name="value"></param>
        public void EnableIndex(bool value)
        {
            // Consulted only by the paste check in WndProc; a typed 'e' is already refused by
            // OnKeyPress.
            this.m_bEnableIndex = value;
        }

        /// <summary>
        /// 表示されているテキストを整形する
        /// </summary>
        public void FormatText()
        {
            //テキストの整形（現状表示されている値に対して実施する）
            string tempStr = Text;
            // If the text does not parse as a double, ChangeFormat leaves tempStr untouched and
            // the same text is written back.
            ChangeFormat(ref tempStr);
            Text = tempStr;
        }

        /// <summary>
        /// フォーカス取得時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            //フォーカス取得時に値を選択状態にする。
            this.SelectAll();

            // SelectAll runs first so the first keystroke replaces the whole value; the text is
            // saved after base.OnEnter, so a change made by an Enter handler becomes the restore
            // point.
            base.OnEnter(e);

            //フォーカスを取得した時のテキストを保存しておく。
            this.m_szBeforeText = this.Text;
        }

        /// <summary>
        /// フォーカスを外れた時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // With auto-format on, the text is always reformatted on leaving.
            if (this.m_bAutoFormat)
            {
                FormatText();
            }
            else
            {
                // Formats when the first dot is the last character, e.g. "12.", or when the text
                // parses as Int64, e.g. "0042". Empty text also qualifies because IndexOf returns
                // -1, which equals Count() - 1; FormatText then leaves it empty.
                long longtmp;
                //小数点が末尾に含まれる場合はFormatTextで処理（整数解除時）、数値変換可能な場合はFormatTextで処理）
                if ((this.Text.IndexOf(EGEAR_NAME_DOT) == this.Text.Count() - 1) || Int64.TryParse(this.Text, out longtmp))
                {
                    FormatText();
                    //Formatした後にフラグをもとに戻しておく（フォーカスが外れるだけの動作を行ったときを想定）
                    this.m_bAutoFormat = true;
                }
                //BrankでなくかつTop+1桁目が小数点でない場合は先頭の０を除去して表示
                else if (this.Text.Length > 1 && '0' == this.Text[0] && '.' != this.Text[1])
                {
                    // Leading zeros are stripped from non-integer text, e.g. "007.5" becomes
                    // "7.5". "00.25" becomes ".25" and then gets a "0" inserted to give "0.25".
                    string tmpstr = this.Text.TrimStart(EGEAR_CHAR_ZERO);
                    //tmpStrが空もしくは小数点で始まる場合
                    if (tmpstr.Length == 0 || '.' == tmpstr[0])
                    {
                        //小数部の表記の場合はゼロを付加する。
                        tmpstr = tmpstr.Insert(0, "0");
                    }
                    this.Text = tmpstr;
                }
            }

            // Runs after formatting so Leave subscribers see the final text.
            base.OnLeave(e);
        }

        /// <summary>
        /// 機能、目的  ：KeyDown時に使用を許可する文字を制限する処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            bool ctrlDown = (ModifierKeys & Keys.Control) == Keys.Control;

            // Backspace always passes, so deleting is never blocked by the digit limits.
            if (EGEAR_KEY_BACKSPACE == e.KeyChar)
            {
                e.Handled = false;  //コントロールキャンセル
            }
            else if (EGEAR_CHAR_ZERO <= e.KeyChar && EGEAR_CHAR_NINE >= e.KeyChar)
            {
                //文字が入力された際にテキスト表記を特定のに合わせた処理に合わせる。
                string tmpText = Text.Remove(SelectionStart, SelectionLength);
                // Builds the text as it would read after the key replaces the selection, e.g.
                // "123" with start 1 and length 1 plus '9' gives "193". TextBoxFormatCheck then
                // decides whether the key is accepted.
                tmpText = tmpText.Insert(SelectionStart, e.KeyChar.ToString());

                //桁数の制限をしていたら入力を避ける。
                e.Handled = !TextBoxFormatCheck(tmpText);
            }
            else if (EGEAR_CHAR_DOT == e.KeyChar)
            {
                // Refused when decimals are disabled, when the caret is at position 0, when a dot
                // already exists anywhere in Text (even inside the selection being replaced), or
                // when the caret sits one before MaxLength.
                if (DecimalMode.Disable == this.m_EnableDecimal ||
                    0 == SelectionStart ||
                    EGEAR_DOT_NOT_EXIST != Text.IndexOf(EGEAR_CHAR_DOT) ||
                    MaxLength == SelectionStart + 1)
                {
                    //小数点入力不可の設定や先頭位置、
                    //左から2番目の数値選択状態で'.'入力時は入力不可
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (EGEAR_CHAR_MINUS == e.KeyChar)
            {
                // When enabled, a minus sign is accepted at any position. OnTextChanged later
                // reverts text that does not parse, such as "12-", to the focus-entry text.
                if (!this.m_bEnableMinus)
                {
                    //符号入力不可の設定で入力不可
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else if (EGEAR_CHAR_SPACE == e.KeyChar || EGEAR_CHAR_DOT == e.KeyChar)
            {
                e.Handled = true;
            }
            else if (ctrlDown)
            {
                if ('X' == e.KeyChar)
                {
                    this.Cut();
                }
            }
            else
            {
                // Any other character, including letters and 'e', is refused.
                e.Handled = true;
            }

            if (!e.Handled)
            {
                // Only accepted characters reach base.OnKeyPress, so KeyPress subscribers never
                // see refused keys.
                base.OnKeyPress(e);
            }
        }

        /// <summary>
        /// 表示用データを制限に合った値に変換する
        /// </summary>
        /// <param name="text">テキスト情報</param>
        /// <returns>処理成否</returns>
        private bool ChangeFormat(ref string text)
        {
            // Returns false and leaves text unchanged when it does not parse; the callers shown
            // ignore the return value.
            bool bret = false;
            double tmp;
            if (Double.TryParse(text, out tmp))
            {
                bret = true;
                if (DecimalMode.Disable != this.m_EnableDecimal)
                {
                    // Uses "G" plus wPrecision for precision 1 to 15 and "G15" otherwise.
                    string formatOperator = 0 < this.wPrecision && EGEAR_PRECISION_MAX > this.wPrecision ? "G" + this.wPrecision : "G15";

                    //絶対値を取る。
                    double log = Math.Abs(tmp);

                    //絶対値の結果、-1、1の間のものは小数表記にする。
                    if (0 < log && 1 > log)
                    {
                        // Nonzero values strictly between -1 and 1 use fixed decimals, e.g. 0.5
                        // with 14 decimals formats as "0.50000000000000".
                        formatOperator = "F" + wDecDigit.ToString();
                        //"0"埋め有効
                        if (this.m_bZeroPadding)
                        {
                            text = tmp.ToString(formatOperator);
                        }
                        //"0"埋め無効
                        else
                        {
                            // Trailing zeros are trimmed, and a lone trailing dot gets a "0" back.
                            // For example, 1e-17 formats as "0.00000000000000", trims to "0.", and
                            // ends as "0.0".
                            text = tmp.ToString(formatOperator).TrimEnd(EGEAR_CHAR_ZERO);
                            text += text.EndsWith(EGEAR_NAME_DOT) ? "0" : "";
                        }
                    }
                    else
                    {
                        //"0"埋め有効
                        if (this.m_bZeroPadding)
                        {
                            // Zero padding pads to wDecDigit decimals even for large values, e.g.
                            // 12.5 becomes "12.50000000000000".
                            formatOperator = "F" + wDecDigit.ToString();
                        }
                        else
                        {
                            //余りを計算し=0の場合は小数第1位まで表記する。
                            formatOperator = (0 < (Math.Abs(tmp) % 1)) ? formatOperator : "F1";
                        }
                        text = tmp.ToString(formatOperator);
                    }
                }
                else
                {
                    //整数表記にする。
                    text = tmp.ToString("F0");
                }
            }

            return bret;
        }

        /// <summary>
        /// テキストボックスの内容が制限に掛かるかを判定する
        /// </summary>
        /// <param name="text">テキスト情報</param>
        /// <returns>処理成否</returns>
        private bool TextBoxFormatCheck(string text)
        {
            // Runs on the candidate text and counts characters rather than digits, so a leading
            // '-' counts toward the integer part, e.g. "-123" counts as 4.
            bool bret = true;

            int textDigit = 0;
            // Any mode other than Enable treats the whole text as integer digits.
            if (DecimalMode.Enable == m_EnableDecimal)
            {
                //整数部数、小数部数の変数初期化
                int int_cnt = 0;    //整数カウント
                int dec_cnt = 0;    //小数カウント
                int dot_top = text.LastIndexOf(EGEAR_CHAR_DOT);
                if (0 <= dot_top)
                {
                    int_cnt = dot_top;
                    // For "123.45", dot_top is 3, so int_cnt is 3 and dec_cnt is 6 - 4 = 2, giving
                    // textDigit 5.
                    dec_cnt = text.Length - (dot_top + 1);
                }
                else
                {
                    int_cnt = text.Length;
                }
                textDigit = (int_cnt + dec_cnt);
                // The integer part must fit wIntDigit and the decimal part must fit wDecDigit.
                bret &= (this.wIntDigit >= int_cnt && !(dec_cnt > this.wDecDigit));
            }
            else
            {
                textDigit = text.Length;
                bret &= (this.wIntDigit >= textDigit);
            }

            // The total must also fit wPrecision. With the defaults (11, 14, 15),
            // "12345678901.2345" has 11 + 4 = 15 and passes, and one more decimal digit is
            // refused.
            bret &= (wPrecision >= textDigit);

            return bret;
        }


        /// <summary>
        /// パラメータの 上下限チェックを行う
        /// </summary>
        /// <param name="showmsg"> メッセージ表示有無</param>
        /// <returns>処理成否</returns>
        private bool TextBoxExtremumCheck(bool showmsg)
        {
            string sInput = this.Text;
            bool bret = true;

            // パラメータ入力値を数値に変更
            double DValue = 0.0;
            // Text that does not parse, including empty text, leaves DValue at 0.0 and is
            // range-checked as 0.
            Double.TryParse(sInput, out DValue);

            // 値範囲チェック // ckMode = None ⇒ minmax(大小チェック)⇒ between(64Bit境界値チェック)
            if (TexBoxCheckMode.none != this.ckMode && TexBoxCheckMode.minmax == this.ckMode)
            {
                // Only minmax mode checks the range; any other mode always returns true.
                double dMin = this.dValMin;
                double dMax = this.dValMax;
                // 入力値とパラメータ情報（下限値・上限値）の範囲をチェック。NGなら終了処理。
                if (DValue < dMin || DValue > dMax)
                {
                    if (showmsg == true)
                    {
                        // With showmsg, the focus-entry text is restored before the range error is
                        // shown, then focus returns here. Without showmsg, nothing changes and
                        // only false is returned.
                        this.Text = this.m_szBeforeText;

                        // 範囲エラー
                        ProfileDataMngMessageBox.ShowRangErrorMsg(this.dValMin, this.dValMax, EGEAR_DIVISION_DEFAULT, EGEAR_DIVISION_DEFAULT, EGEAR_NUMBER_MINUS_1);
                        this.Focus();
                    }
                    bret = false;
                }
            }

            return bret;
        }

        /// <summary>
        /// KeyDown時の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only Return reaches base.OnKeyDown, and only when the value is in range. An
            // out-of-range Return restores the saved text and shows the error, and other keys
            // never raise KeyDown through this override.
            if (Keys.Return == e.KeyCode)
            {
                if (this.TextBoxExtremumCheck(true))
                {
                    base.OnKeyDown(e);
                }
            }
        }

        /// <summary>
        /// フォーカスが外れる時の処理
        /// 入力値が上下限値外の場合エラーダイアログを表示させて入力操作へ誘導する
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(CancelEventArgs e)
        {
            // The focus-entry text is formatted the same way as the current text so they compare
            // in one format. For example, saved "5.0" and typed "5" both give "5.0", count as
            // unchanged, and skip the range check.
            string beforeStr = this.m_szBeforeText;
            if (this.m_bAutoFormat)
            {
                //整形前と整形後の文字列を値の上下限参照のために浮かせる
                this.ChangeFormat(ref beforeStr);
                this.FormatText();
            }
            // 自動整形無：入力時の制限値チェック
            // 自動整形有：表示値整形後の制限値チェック
            if (this.Text != beforeStr && !this.TextBoxExtremumCheck(true))
            {
                e.Cancel = true;
            }
            base.OnValidating(e);
        }

        /// <summary>
        /// テキストボックスが受け取る前にMessage（主にWM_PASTE）の解析を行う
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Cleared to swallow the message so it never reaches base.WndProc.
            bool isInputAkcept = true;

            switch (m.Msg)
            {
                //ペースト受信
                case WM_PASTE:
                    string str = "";
                    // When the clipboard holds no text, str stays empty, fails TryParse below and
                    // the paste is refused.
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        str = (string)iData.GetData(DataFormats.Text);
                    }
                    double dClip;
                    if (!Double.TryParse(str, out dClip))
                    {
                        isInputAkcept = false;
                    }
                    else
                    {
                        //文字数埋め込みの確認
                        if (!m_bEnableIndex && 0 <= str.IndexOf(EGEAR_NAME_INDEX, StringComparison.OrdinalIgnoreCase))
                        {
                            //指数表記は不可（文字列の中にがあったら）
                            isInputAkcept = false;
                        }
                        else if (0 <= str.IndexOf(EGEAR_NAME_MINUS, StringComparison.OrdinalIgnoreCase) ||
                            0 <= str.IndexOf(EGEAR_NAME_PLUS, StringComparison.OrdinalIgnoreCase))
                        {
                            //符号は受け付けない
                            isInputAkcept = false;
                        }
                        else
                        {
                            if (DecimalMode.Disable == this.m_EnableDecimal)
                            {
                                //小数点を含まないかつ数値変換失敗(小数点を含んでいる）場合はペーストを不許可
                                long tmp;
                                // Int64.TryParse refuses "1.5" and "1e3" when decimals are
                                // disabled. Pasted text skips TextBoxFormatCheck; after insertion,
                                // OnTextChanged reverts results that do not parse and cuts long
                                // ones.
                                if (!Int64.TryParse(str, out tmp))
                                {
                                    isInputAkcept = false;
                                }
                                //整数値かつ数値変換に成功した場合はそのままペーストイベントを継続する。
                            }
                            else
                            {
                                //小数点含む
                                //気にしない。（小数点ありの文字は許可している。）
                                //そのままペーストイベントを継続する。
                            }
                        }
                    }

                    // Accepted pastes pull focus here so a paste from the context menu leaves the
                    // caret in this box.
                    if (isInputAkcept)
                    {
                        //コンテキストメニューのペーストで入力した場合はこの動作になる
                        //操作し易いように該当コントロールへフォーカスを戻す
                        this.Focus();
                    }
                    break;

                // The menu is suppressed when another focused EGearTextBox is out of range, and
                // focus is pulled here so that box goes through its own leave handling.
                case WM_CONTEXTMENU:    //右クリックメニュー表示時

                    //右クリックメニュー表示時
                    //アクティブコントロールがこのコントロールであり、
                    //且つ上下限チェックに失敗した場合は右クリックメニューを表示しない
                    //入力操作に誘導する
                    if (!_canShowContextMenu())
                    {
                        isInputAkcept = false;
                        this.Focus();
                    }

                    break;

                default:
                    break;
            }

            if (isInputAkcept)
            {
                // Accepted messages go on to normal TextBox handling, where the pasted text is
                // actually inserted.
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// 右クリックメニューが表示できるか判定する
        /// 下限チェック、上限チェックの同時にNGになると
        /// 先に上限を表示した時点でDeactiveコントロールのチェックが負けてしまっているので
        /// 右クリックメニュー以外で負のパラメータ作成ができなくなる
        /// </summary>
        /// <returns>表示可否</returns>
        private bool _canShowContextMenu()
        {
            bool ret = true;

            // GetFocus returns the focused window handle for this thread, or zero when there is
            // none.
            IntPtr handle = GetFocus();

            //アクティブコントロールは有効
            if (IntPtr.Zero != handle && this.Handle != handle)
            {
                //フォーカス持ち上のハンドルから対応するコントロールを取得
                Control c = Control.FromChildHandle(handle);

                //取得成功
                if (null != c)
                {
                    EGearTextBox textbox = c as EGearTextBox;
                    //キャスト成功
                    if (null != textbox)
                    {
                        //上下限チェックに失敗している
                        if (!textbox.TextBoxExtremumCheck(false))
                        {
                            ret = false;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// テキストの変更が成功した際にコールされる
        ///     小数点含む場合　⇒　17文字以上で16文字（小数点が16文字目の場合は15文字）まで
        ///     小数点含まない場合　⇒　10文字までは許可
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Decides whether TextChanged is raised; when Text is reassigned below, the nested
            // call raises the event for the corrected text.
            bool flg = false;
            // テキストボックスが空、nullでない
            if (!string.IsNullOrEmpty(this.Text))
            {
                double dmy;
                if (!Double.TryParse(this.Text, out dmy))
                {
                    // Unparsable text is reset to the focus-entry value, not to the text before
                    // the last keystroke.
                    this.Text = this.m_szBeforeText;
                }
                else
                {
                    // 小数なしの場合
                    if (DecimalMode.Disable == this.m_EnableDecimal)
                    {
                        // Integer-only text longer than 10 characters keeps its first 10, e.g. a
                        // pasted 12-digit number.
                        if (EGEAR_TEXTBOX_CHARS_MAX < this.Text.Count())
                        {
                            this.Text = this.Text.Substring(0, EGEAR_TEXTBOX_CHARS_MAX);
                        }
                        else
                        {
                            flg = true;
                        }
                    }
                    // 小数ありの場合
                    else
                    {
                        // A dotPosition above 0 means a dot after the first character; ".5" has 0
                        // and falls to the no-dot branch.
                        int dotPosition = this.Text.LastIndexOf(EGEAR_CHAR_DOT);
                        int keta = this.Text.Length;
                        // 小数ありで文字17文字以上の場合
                        if (0 < dotPosition && EGEAR_TEXTBOX_WITH_DOT_ALLOW_CHARS_SUM <= keta)
                        {
                            // At 17 or more characters, the text is cut to 16, or to 15 when the
                            // dot is at index 15 so it does not end in a dot. For example,
                            // "123456789012345.67" becomes "123456789012345".
                            if (15 == dotPosition)
                            {
                                this.Text = this.Text.Substring(0, 15);
                            }
                            else
                            {
                                this.Text = this.Text.Substring(0, 16);
                            }
                        }
                        //小数点無し、16文字以上の場合
                        else if (0 >= dotPosition && EGEAR_TEXTBOX_WITH_DOT_ALLOW_FLOAT_CHARS_SUM <= keta)
                        {
                            // Text with no dot, or only a leading dot, is cut to 15 characters
                            // once it reaches 16.
                            this.Text = this.Text.Substring(0, 15);
                        }
                        // Unlike the integer branch, this branch also raises TextChanged after a
                        // cut, in addition to the nested call.
                        flg = true;
                    }
                }
            }
            else
            {
                // Empty text raises the event without any checks.
                flg = true;
            }

            if (flg)
            {
                base.OnTextChanged(e);
            }
        }
    }
}
