/*
 * Provides the pieces an IPv4 address editor is built from: a text box for one octet that filters
 * keystrokes and hands focus on through a callback, and a value class that turns strings, packed
 * integers and four-entry lists into four octets and back. Octets that are blank or unreadable are
 * held as the negative markers EmptyOctet and InvalidOctet. Parse and the packed-integer
 * constructor produce these markers, ToString renders EmptyOctet as blanks, and CheckOctetValue
 * rejects both. A combo-box parameter item rounds this out by restoring its default when the
 * stored value is not among its items.
 */
using System.Diagnostics.CodeAnalysis;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using System.Linq;


namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// IPアドレス設定用テキストボックスクラス
    /// </summary>
    public class IPAddressTextBox : TextBox
    {
        /// <summary>
        /// Only a base other than Decimal lets a–f/A–F keystrokes into the box.
        /// </summary>
        private BaseNumber m_BaseNumber;            // 入力ボックスの基数

        /// <summary>
        /// GotoNextOctet invokes this with the box itself, so the owner can move focus to the next
        /// octet's box. If it is null, a full box or a typed separator moves nothing.
        /// </summary>
        public IPEventFuncObject m_FuncCursorMove;  // カーソルイベントが起動されたときに呼ばれる

        public BaseNumber Base
        {
            get { return m_BaseNumber; }
            set { m_BaseNumber = value; }
        }

        /// <summary>
        /// [クラス初期化]
        /// </summary>
        public IPAddressTextBox()
        {
            m_BaseNumber = BaseNumber.Decimal;
            m_FuncCursorMove = null;
        }

        /// <summary>
        /// [オーバーライド]キーが入力されたときに呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // bJump marks an accepted digit that may move focus on; bJumpSpace marks a separator
            // that may do so.
            bool bJump = false;
            bool bJumpSpace = false;

            // Character code 8 is backspace. It is accepted without setting a jump flag, so
            // deleting never moves focus.
            if (8 == e.KeyChar)
            {
                //  バックスペース！
                e.Handled = false;
            }
            else if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
            {
                //  ０～９の数値
                e.Handled = false;
                bJump = true;
            }
            else if (((e.KeyChar >= 'a') && (e.KeyChar <= 'f')) ||
                ((e.KeyChar >= 'A') && (e.KeyChar <= 'F')))
            {
                //  Ａ～Ｆの16進数表記文字
                if (BaseNumber.Decimal == m_BaseNumber)
                {
                    // Hex letters are swallowed in a decimal box, so "1a" cannot be typed when
                    // Base is Decimal.
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                    bJump = true;
                }
            }
            else if ((' ' == e.KeyChar) ||
                    ('.' == e.KeyChar))
            {
                //  空白
                e.Handled = true;
                // Space and '.' are never inserted; they only act as a request to move to the next
                // octet.
                bJumpSpace = true;
            }
            else
            {
                // Every other character is swallowed, including '-', so a sign cannot be typed.
                e.Handled = true;
            }

            // The base handler runs only for accepted characters, so KeyPress subscribers never
            // see rejected keys.
            if (false == e.Handled)
            {
                base.OnKeyPress(e);
            }

            // KeyPress runs before the control inserts the character, so SelectionStart is still
            // the caret position before this keystroke. This branch therefore fires when the caret
            // already sits at the end of a full box, e.g. "255" with MaxLength 3.
            if ((true == bJump) && (this.MaxLength == this.SelectionStart))
            {
                GotoNextOctet();
            }
            // A separator moves on only if the box has text and the caret is past column 0. Typing
            // "." into an empty box, or before the first digit, leaves focus where it is.
            if ((true == bJumpSpace) && (0 < this.TextLength) && (0 < this.SelectionStart))
            {
                GotoNextOctet();
            }
        }

        /// <summary>
        /// [オーバーライド]フォーカスを受け取るときに実行される処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // 全選択状態にする
            this.SelectAll();
        }

        /// <summary>
        /// [オーバーライド]テキストボックスの内容が変更されたときに呼ばれる
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(System.EventArgs e)
        {
            // The base call comes first so TextChanged subscribers see the new text before focus
            // can move away.
            base.OnTextChanged(e);

            // With MaxLength 3, typing "19" stops here, while the third digit of "192" continues
            // on to the caret check.
            if (this.MaxLength > this.TextLength)
            {
                // 最大入力数に達していない
                return;
            }
            // If the user is editing inside the text (caret before the end), focus stays even when
            // the box is full.
            if (this.TextLength > this.SelectionStart)
            {
                // カーソル位置が途中に存在
                return;
            }

            GotoNextOctet();
        }

        /// <summary>
        /// フォーカスを次のオクテットに移動する
        /// </summary>
        private void GotoNextOctet()
        {
            // The callback is optional; without it this method does nothing.
            if (null != m_FuncCursorMove)
            {
                m_FuncCursorMove(this);
            }
        }
    }

    /// <summary>
    /// IPアドレスクラス
    /// </summary>
    public class IPAddress
    {
        /// <summary>
        /// No range is enforced on these fields. Besides 0–255 they may hold EmptyOctet,
        /// InvalidOctet or any value a caller sets.
        /// </summary>
        private int m_iOctet1 = 0;
        private int m_iOctet2 = 0;
        private int m_iOctet3 = 0;
        private int m_iOctet4 = 0;

        /// <summary>
        /// These are the values Compare returns, ordered like the result of comparing the packed
        /// 32-bit values.
        /// </summary>
        public class CmpResult
        {
            public const int Under = -1;
            public const int Equal = 0;
            public const int Over = 1;
        }
        /// <summary>
        /// Editor types passed to the packed-integer constructor and EmptyParse. Only TypeNetWork
        /// is treated specially there; any other value gets the default behaviour.
        /// </summary>
        public static uint TypeNomal = 1;
        public static uint TypeNetWork = 2;
        public static uint TypeRedundant = 3;
        public static int OctetCount = 4;
        /// <summary>
        /// Both markers are negative, so CheckOctetValue fails for them. Only EmptyOctet is
        /// rendered as blanks by the ToString overloads.
        /// </summary>
        public static int EmptyOctet = -1;
        public static int InvalidOctet = -2;

        /// <summary>
        /// [クラス構築]
        /// </summary>
        public IPAddress()
        {
        }

        /// <summary>
        /// [クラス構築]
        /// </summary>
        /// <param name="iOctet1">第１オクテット値</param>
        /// <param name="iOctet2">第２オクテット値</param>
        /// <param name="iOctet3">第３オクテット値</param>
        /// <param name="iOctet4">第４オクテット値</param>
        public IPAddress(int iOctet1, int iOctet2, int iOctet3, int iOctet4)
        {
            m_iOctet1 = iOctet1;
            m_iOctet2 = iOctet2;
            m_iOctet3 = iOctet3;
            m_iOctet4 = iOctet4;
        }

        /// <summary>
        /// IPアドレスの数値からIPアドレスインスタンスを作成する
        /// </summary>
        /// <param name="dwEditorType">エディターのタイプ</param>
        /// <param name="IPInteger"></param>
        public IPAddress(uint dwEditorType, uint IPInteger)
        {
            // Splits the packed value high byte first. For example 0xC0A8010A gives 192, 168, 1,
            // 10.
            this.m_iOctet1 = (int)((IPInteger & 0xFF000000) >> 24);
            // The cast to int turns values with the top bit set negative, but masking with
            // 0x00FF0000 leaves a non-negative result, so the shift still yields 0–255.
            this.m_iOctet2 = ((int)IPInteger & (int)0x00FF0000) >> 16;
            this.m_iOctet3 = ((int)IPInteger & (int)0x0000FF00) >> 8;
            this.m_iOctet4 = ((int)IPInteger & (int)0x000000FF);

            // In a network editor, zero third and fourth octets mean "not entered". For example
            // 0xC0A80000 becomes 192, 168, EmptyOctet, EmptyOctet, while 0x0A000001 stays
            // 10.0.0.1.
            if (IPAddress.TypeNetWork == dwEditorType)
            {
                if ((0 == this.m_iOctet3) && (0 == this.m_iOctet4))
                {
                    this.m_iOctet3 = EmptyOctet;
                    this.m_iOctet4 = EmptyOctet;
                }
            }
            else
            {
                if ((0 == this.m_iOctet1) && (0 == this.m_iOctet2) && (0 == this.m_iOctet3) && (0 == this.m_iOctet4))
                {
                    this.m_iOctet1 = EmptyOctet;
                    this.m_iOctet2 = EmptyOctet;
                    this.m_iOctet3 = EmptyOctet;
                    this.m_iOctet4 = EmptyOctet;
                }
            }
        }

        /// <summary>
        /// 第１オクテットを取得または設定する
        /// </summary>
        public int Octet1
        {
            get { return m_iOctet1; }
            set { m_iOctet1 = value; }
        }

        /// <summary>
        /// 第２オクテットを取得または設定する
        /// </summary>
        public int Octet2
        {
            get { return m_iOctet2; }
            set { m_iOctet2 = value; }
        }

        /// <summary>
        /// 第３オクテットを取得または設定する
        /// </summary>
        public int Octet3
        {
            get { return m_iOctet3; }
            set { m_iOctet3 = value; }
        }

        /// <summary>
        /// 第４オクテットを取得または設定する
        /// </summary>
        public int Octet4
        {
            get { return m_iOctet4; }
            set { m_iOctet4 = value; }
        }

        /// <summary>
        /// IPアドレス文字列をパースし、IPAddressインスタンスを作成する
        /// </summary>
        /// <param name="szInputString">IPアドレス文字列</param>
        /// <returns>IPAddressインスタンス</returns>
        public static IPAddress Parse(String szInputString)
        {
            return Parse(szInputString, BaseNumber.Decimal);
        }

        /// <summary>
        /// IPアドレス文字列をパースし、IPAddressインスタンスを作成する
        /// </summary>
        /// <param name="szInputString">IPアドレス文字列</param>
        /// <param name="Base">入力文字列の表現方法</param>
        /// <returns>IPAddressインスタンス</returns>
        public static IPAddress Parse(String szInputString, BaseNumber Base)
        {
            // 入力データを不要な文字を除去する
            szInputString = szInputString.Replace(" ", "");

            // Spaces were removed first, so padded text such as "192 . 168 .   1 .  10" splits
            // into four parts. Three or five parts make all four octets InvalidOctet.
            string[] stEachOctet = szInputString.Split(new char[] { '.' });

            if (IPAddress.OctetCount != stEachOctet.Length)
            {
                return new IPAddress(InvalidOctet, InvalidOctet, InvalidOctet, InvalidOctet);
            }

            //  表示形式を10進数、16進数のいずれかに設定する
            NumberStyles dwNumberFormat = ((BaseNumber.Hex == Base) ? NumberStyles.HexNumber : NumberStyles.Integer);

            //  入力された文字列を数値に変換してIPアドレスの各オクテットに設定する
            int[] iOctet = new int[IPAddress.OctetCount];
            // iIndex follows the slot filled by the current part; the part count is already known
            // to be four.
            int iIndex = 0;

            foreach (string szOctet in stEachOctet)
            {
                // A blank part becomes EmptyOctet, so "10..1.2" parses as 10, EmptyOctet, 1, 2.
                if (szOctet.Length == 0)
                {
                    iOctet[iIndex] = EmptyOctet;
                }
                else if (int.TryParse(szOctet, dwNumberFormat, CultureInfo.InvariantCulture, out iOctet[iIndex]) == false)
                {
                    // Parsing stops at the first unparsable part. That slot and all later slots
                    // are marked InvalidOctet, so "1.x.3.4" gives 1 followed by three InvalidOctet.
                    for (int iRest = iIndex; iRest < IPAddress.OctetCount; iRest++)
                    {
                        iOctet[iRest] = InvalidOctet;
                    }
                    break;
                }

                iIndex++;
            }

            return new IPAddress(iOctet[0], iOctet[1], iOctet[2], iOctet[3]);
        }

        /// <summary>
        /// 入力フォームが空かどうかチェックする
        /// </summary>
        /// <param name="szInputString">IPアドレス文字列</param>
        /// <returns>Trueの場合は空ボックスであるが、Falseは空ボックス以外またはチェック中次エラー</returns>
        public static bool EmptyParse(String szInputString, uint dwEditorType = 1)
        {
            // 入力データを不要な文字を除去する
            szInputString = szInputString.Replace(" ", "");

            string[] stEachOctet = szInputString.Split(new char[] { '.' });
            if (IPAddress.OctetCount != stEachOctet.Length)
            {
                // エラー
                return false;
            }

            // bDef starts as "empty" and is cleared as soon as a part that matters holds text.
            bool bDef = true;


            // Network編集エリアの場合は1列目と2列目だけを判定する
            if (IPAddress.TypeNetWork == dwEditorType)
            {
                bDef = false;

                // A network editor counts as empty when the parts indexed by NOCTET.O1 and
                // NOCTET.O2 are blank, whatever the other two hold.
                if ((0 == stEachOctet[(int)NOCTET.O1].Length) && (0 == stEachOctet[(int)NOCTET.O2].Length))
                {
                    bDef = true;
                }
            }
            else
            {
                // In other editors any non-blank part means "not empty". "..." gives four blank
                // parts and returns true; "1..." returns false.
                foreach (string szOctet in stEachOctet)
                {
                    if (szOctet.Length != 0)
                    {
                        // 空白値がない
                        bDef = false;
                        break;
                    }
                }
            }
            return bDef;
        }

        /// <summary>
        /// List<UInt16>型IPアドレスからIPAddressインスタンスを作成する
        /// </summary>
        /// <param name="lstIPAddr">List<UInt16>型IPアドレス</param>
        /// <returns>IPAddressインスタンス</returns>
        public static IPAddress Parse(List<UInt16> lstIPAddr)
        {
            return new IPAddress
            (   (OctetCount == lstIPAddr.Count) ? lstIPAddr[(int)NOCTET.O1] : 0,
                (OctetCount == lstIPAddr.Count) ? lstIPAddr[(int)NOCTET.O2] : 0,
                (OctetCount == lstIPAddr.Count) ? lstIPAddr[(int)NOCTET.O3] : 0,
                (OctetCount == lstIPAddr.Count) ? lstIPAddr[(int)NOCTET.O4] : 0
            );
        }

        /// <summary>
        /// IPアドレス文字列を数値に変換する
        /// </summary>
        /// <param name="szString">15桁書式の文字列</param>
        /// <param name="Base">10進or16進で入力された文字列が属するシステム</param>
        /// <returns>IPアドレスを表す数値</returns>
        public static uint ToValue(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            IPAddress tmpIPAddr = IPAddress.Parse(szString, Base);
            return (uint)((((tmpIPAddr.Octet4) + (tmpIPAddr.Octet3 << 8)) + (tmpIPAddr.Octet2 << 16)) + (tmpIPAddr.Octet1 << 24));
        }

        /// <summary>
        /// [オーバーライド]IPAddressの各オクテット値を"."でつないだ文字列を返す
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToString(BaseNumber.Decimal);
        }

        /// <summary>
        /// IPAddressの各オクテット値を"."でつないだ文字列を返す
        /// </summary>
        /// <param name="Base">表現方法(10進or16進)</param>
        /// <returns>IPAddressの各オクテット値を"."でつないだ文字列</returns>
        public string ToString(BaseNumber Base)
        {
            // "X2" gives at least two uppercase hex digits; "D" gives plain decimal.
            string szFormat = ((BaseNumber.Hex == Base) ? "X2" : "D");

            return String.Format(CultureInfo.CurrentCulture,
                "{0} . {1} . {2} . {3}",
                ((EmptyOctet == this.Octet1) ? "   " : this.Octet1.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                ((EmptyOctet == this.Octet2) ? "   " : this.Octet2.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                ((EmptyOctet == this.Octet3) ? "   " : this.Octet3.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                ((EmptyOctet == this.Octet4) ? "   " : this.Octet4.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3))
                );
        }

        /// <summary>
        /// IPAddressのオクテット値を返す
        /// </summary>
        /// <param name="Base">表現方法(10進or16進)</param>
        /// <returns>IPAddressの各オクテット値</returns>
        public string ToString(BaseNumber Base, int iOctetNo)
        {
            string szFormat = ((BaseNumber.Hex == Base) ? "X2" : "D");
            int iOctet = 0;

            // Any iOctetNo that matches none of the cases, including out-of-range values, falls to
            // the first octet.
            switch (iOctetNo)
            {
                case (int)NOCTET.O2:
                    iOctet = Octet2; break;
                case (int)NOCTET.O3:
                    iOctet = Octet3; break;
                case (int)NOCTET.O4:
                    iOctet = Octet4; break;
                default:
                    iOctet = Octet1; break;
            }
            // Unlike the padded overloads, this returns the bare digits with no padding, and an
            // empty string for EmptyOctet.
            return (EmptyOctet != iOctet) ? iOctet.ToString(szFormat, CultureInfo.CurrentCulture) : "";
        }

        /// <summary>
        /// IPAddressの値を返す
        /// </summary>
        /// <param name="Base">表現方法(10進or16進)</param>
        /// <returns>IPAddressの値</returns>
        public static List<UInt16> ToUInt16(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            IPAddress tmpIPAddr = IPAddress.Parse(szString, Base);
            // The ushort cast is unchecked, so EmptyOctet (-1) becomes 65535 and InvalidOctet (-2)
            // becomes 65534.
            return new List<UInt16>() { (ushort)tmpIPAddr.Octet1, (ushort)tmpIPAddr.Octet2, (ushort)tmpIPAddr.Octet3, (ushort)tmpIPAddr.Octet4 };
        }

        /// <summary>
        /// IPアドレスの文字列を返す
        /// </summary>
        /// <param name="baseNumber">表現方法(10進or16進)</param>
        /// <param name="isPad">trueかつ10進数の場合、区切り文字の前後に空白を入れない</param>
        /// <returns>IPアドレスの文字列</returns>
        public string ToString(BaseNumber baseNumber, bool isPad)
        {
            string szIP = IPAddressControl.EmptyIPAddress;
            string szFormat = ((BaseNumber.Hex == baseNumber) ? "X2" : "D");
            // Only the decimal, isPad combination drops the spaces around the dots; octets are
            // still padded to three characters, e.g. "192.168.  1. 10".
            if (isPad && baseNumber == BaseNumber.Decimal)
            {
                szIP = String.Format(CultureInfo.CurrentCulture,
                                     "{0}.{1}.{2}.{3}",
                                     ((EmptyOctet == this.Octet1) ? "   " : this.Octet1.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                                     ((EmptyOctet == this.Octet2) ? "   " : this.Octet2.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                                     ((EmptyOctet == this.Octet3) ? "   " : this.Octet3.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3)),
                                     ((EmptyOctet == this.Octet4) ? "   " : this.Octet4.ToString(szFormat, CultureInfo.CurrentCulture).PadLeft(3))
                                     );
            }
            else
            {
                // Hex output, or isPad false, always uses the spaced " . " layout.
                szIP = this.ToString(baseNumber);
            }
            return szIP;
        }



        /// <summary>
        ///  [比較]指定した IP アドレスが現在の IP アドレスよりも大きいかどうか
        /// </summary>
        /// <param name="ip">判定対象の IP アドレス</param>
        /// <returns>
        ///  大小判定結果
        ///  -1 : 判定対象より小さい
        ///   0 : 等しい
        ///   1 : 判定対象より大きい
        /// </returns>
        public Int32 Compare(IPAddress ip)
        {

            UInt32 targetIP = 0;
            UInt32 targetIp = 0;
            Int32 return_value = 0;

            //IP 値にする
            targetIP = this.ToUInt32();
            // Both addresses are compared as packed 32-bit values, so the first octet weighs most.
            targetIp = ip.ToUInt32();
            if (targetIP < targetIp)
            {
                return_value = CmpResult.Under;
            }
            else if (targetIP > targetIp)
            {
                return_value = CmpResult.Over;
            }
            else
            {
                return_value = CmpResult.Equal;
            }

            return return_value;
        }

        /// <summary>
        ///  [比較]指定した IPAddress 値クラスが現在の IP アドレスよりも大きいかどうか
        /// </summary>
        /// <param name="Ip">判定対象の IPAddress 値クラス</param>
        /// <returns>
        ///  大小判定結果
        ///  -1 : 判定対象より小さい
        ///   0 : 等しい
        ///   1 : 判定対象より大きい
        /// </returns>
        public Int32 Compare(UInt32 Ip)
        {

            // Unpacks the value high byte first, like the packed-integer constructor but without
            // its empty-octet rule, then compares.
            IPAddress cmpIp = new IPAddress((int)(Ip >> 24), (int)((Ip >> 16) & 0xFF), (int)((Ip >> 8) & 0xFF), (int)(Ip & 0xFF));
            return this.Compare(cmpIp);
        }

        /// <summary>
        ///  IP アドレスを数値に変換する
        /// </summary>
        /// <returns>IP アドレスの値</returns>
        public UInt32 ToUInt32()
        {

            // Each octet is masked to 8 bits before packing, so EmptyOctet (-1) packs as 255 and
            // 300 packs as 44.
            return (UInt32)((((m_iOctet1 & 0xff) << 8 | m_iOctet2 & 0xff) << 8 | m_iOctet3 & 0xff) << 8 | m_iOctet4 & 0xff);

        }

        /// <summary>
        /// IPアドレスの各オクテット値 チェック
        /// </summary>
        /// <returns></returns>
        public bool CheckOctetValue()
        {
            // Each octet must lie in 0–255, so an address with any EmptyOctet or InvalidOctet
            // marker fails.
            if ((Octet1 < 0) || (Octet1 > 255))
            {
                return false;
            }
            if ((Octet2 < 0) || (Octet2 > 255))
            {
                return false;
            }
            if ((Octet3 < 0) || (Octet3 > 255))
            {
                return false;
            }
            if ((Octet4 < 0) || (Octet4 > 255))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An octet's position in the four-entry address lists the parameters hold (269's IP
        /// filter dialog indexes them by it).
        /// </summary>
        public enum IPAddressOctet
        {
            FirstOctet = 0,
            SecondOctet = 1,
            ThirdOctet = 2,
            FourthOctet = 3,
        }
    }
    /// <summary>
    /// [クラス継承：親クラス=ParameterItemInfoComboUInt] コンボボックスの設定値を同期するクラス
    /// </summary>
    public class ParameterItemInfoComboUIntSync : ParameterItemInfoComboUInt
    {
        public ParameterItemInfoComboUIntSync(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// ノードID
        /// </summary>
        public new uint NodeID
        {
            // This hides the inherited member with new, so it reads 0 only through a reference
            // typed as this class; through a base-class reference the inherited member is used.
            get { return 0; }
        }

        /// <summary>
        /// 同じノードID
        /// </summary>
        public new uint NodeIDSync
        {
            // Returns the node ID stored in the window structure info.
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>
        /// コンボボックスの初期化
        /// </summary>
        public override bool InitializeItem()
        {
            // The selection check runs only after base initialization succeeds.
            if (base.InitializeItem())
            {
                // コンボボックスに選択されている値がコンボボックスのアイテムリストの中にありますかをチェックする
                bool isExistence = false;
                uint dwValue = 0;
                // dwValue is filled by reference from GetValueSelectID and then looked up among
                // the dwItemID of the combo items.
                GetValueSelectID(ref dwValue);
                // If the value matches no item and the list is not empty, the default is restored.
                // An empty list leaves the value as it is.
                for (int i = 0; i < m_stWndStructInfo.stItemComboInfo.Count; i++)
                {
                    if (m_stWndStructInfo.stItemComboInfo[i].dwItemID == dwValue)
                    {
                        isExistence = true;
                        break;
                    }
                }
                //  確認して、コンボボックスに選択されている値がコンボボックスアイテムリストの中にありませんの場合、コンボボックスの値をデフォルト値に戻す
                if (!isExistence && m_stWndStructInfo.stItemComboInfo.Count > 0)
                {
                    // コンボボックスの表示をデフォルト値に戻す
                    this.RestoreDefaultValue();
                }
            }
            // Returns true even when base initialization returned false.
            return true;
        }
    }
}
