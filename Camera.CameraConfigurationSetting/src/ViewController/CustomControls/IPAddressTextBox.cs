/*
 * Supplies a text box for one octet of a dotted address and a value type that holds four octets as
 * ints, where -1 marks a blank octet and -2 marks text that did not split into four parts. The
 * text box filters keystrokes by the decimal or hex mode in Base. When an octet is full, or a
 * space or dot is typed, it calls the cursor-move delegate so its owner can move focus on.
 * IPAddress converts between spaced display strings such as '192 . 168 .   1 .  10', 32-bit
 * integers and ushort lists. It compares and range-checks addresses through the same big-endian
 * packing.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{
    /// <summary>
    /// IPアドレス取扱いクラス
    /// </summary>
    public class IPAddressTextBox : TextBox
    {
        /// <summary>
        /// Input mode read by OnKeyPress: Decimal rejects a–f and A–F, while Hex accepts them.
        /// </summary>
        private BaseNumber m_BaseNumber;

        /// <summary>
        /// Cursor移動イベント用関数オブジェクト
        /// </summary>
        internal IPEventFuncObject m_FuncCursorMove;

        /// <summary>
        /// 入力モード
        /// </summary>
        public BaseNumber Base
        {
            get { return this.m_BaseNumber; }
            set { this.m_BaseNumber = value; }
        }

        /// <summary>
        /// Constractor
        /// </summary>
        public IPAddressTextBox()
        {
            // Decimal by default, so hex letters are refused until Base is set to Hex.
            this.m_BaseNumber = BaseNumber.Decimal;

            // With no delegate assigned, GotoNextOctet does nothing, so the box never moves focus
            // by itself.
            this.m_FuncCursorMove = null;
        }

        /// <summary>
        /// OnKeyPressイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (null == e)
            {
                return;
            }

            // isNextOctet marks an accepted digit and isDotInput a separator; both are acted on
            // only after the base handler has run.
            bool isNextOctet = false;
            bool isDotInput = false;
            // Character 8 is backspace; it is left unhandled so the text box deletes as usual.
            if (8 == (ushort)e.KeyChar)
            {
                // Do nothing
                e.Handled = false;
            }
            else if (('0' <= e.KeyChar && '9' >= e.KeyChar)
                ||   ('a' <= e.KeyChar && 'f' >= e.KeyChar)
                ||   ('A' <= e.KeyChar && 'F' >= e.KeyChar))
            {
                // In decimal mode hex letters are swallowed; any other accepted digit or letter
                // reaches the base handler.
                if (BaseNumber.Decimal == this.m_BaseNumber
                &&  (('a' <= e.KeyChar && 'f' >= e.KeyChar) || ('A' <= e.KeyChar && 'F' >= e.KeyChar)))
                {
                    // Do nothing
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                    isNextOctet = true;
                }
            }
            else if (' ' == (ushort)e.KeyChar || '.' == e.KeyChar)
            {
                // Space and dot are never inserted into the text; they only request a jump to the
                // next octet.
                e.Handled = true;
                isDotInput = true;
            }
            else
            {
                // Do nothing
                e.Handled = true;
            }

            // Only unhandled keys reach the base class, so KeyPress subscribers see filtered input
            // only.
            if (!e.Handled)
            {
                base.OnKeyPress(e);
            }

            // KeyPress runs before the character is inserted, so this fires when the caret already
            // sits at MaxLength, e.g. MaxLength 3 with the caret after '192'; a box that this very
            // keystroke fills is handled in OnTextChanged.
            if (isNextOctet && this.MaxLength == (this.SelectionStart))
            {
                this.GotoNextOctet();
            }

            // A separator moves on only when the octet has text and the caret is past its start,
            // so a dot typed into an empty octet is ignored.
            if (isDotInput && 0 < this.TextLength && 0 < this.SelectionStart)
            {
                this.GotoNextOctet();
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // Selecting everything on focus lets the next digit replace the whole octet.
            this.SelectAll();
        }

        /// <summary>
        /// OnTextChangedイベント
        /// <para>KeyPressイベントの厳密性を補間する。</para>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // The base runs first so TextChanged subscribers see the new text before focus may
            // move.
            base.OnTextChanged(e);

            // 最大値になる前に末尾以外でInsertで文字入力された場合、最大値になっても次のテキストボックスに移動する処理

            if (this.MaxLength > this.TextLength)
            {
                // The octet is not yet full, so focus stays.
                return;
            }
            else if (this.TextLength > this.SelectionStart)
            {
                // The box is full but the caret is not at the end, e.g. after editing the first
                // digit of '192', so focus stays for further editing.
                return;
            }

            this.GotoNextOctet();
        }

        private void GotoNextOctet()
        {
            if (null != this.m_FuncCursorMove)
            {
                // The delegate receives this box, so one handler can tell which octet box asked to
                // move.
                this.m_FuncCursorMove(this);
            }
        }
    }


    /// <summary>
    /// IPアドレス取扱いクラス
    /// </summary>
    public class IPAddress
    {
        #region Constant

        /// <summary>
        /// IPアドレス種別：標準IPアドレス
        /// </summary>
        public const uint TypeNomal = 1;

        /// <summary>
        /// IPアドレス種別
        /// </summary>
        public enum AddressType : uint
        {
            /// <summary>
            /// LogicalType shares the value of TypeNomal.
            /// </summary>
            LogicalType = TypeNomal,
        }

        /// <summary>
        /// IPアドレス種別：NetWork
        /// </summary>
        public const uint TypeNetWork = 2;

        /// <summary>
        /// IPアドレス種別：RedundantIP
        /// </summary>
        public const uint TypeRedundant = 3;

        /// <summary>
        /// オクテット数
        /// </summary>
        public const int OctetCount = 4;

        /// <summary>
        /// オクテット値：空
        /// </summary>
        public const int EmptyOctet = -1;

        /// <summary>
        /// オクテット値：Invalid
        /// </summary>
        public const int InvalidOctet = -2;

        #endregion

        #region Class variable

        /// <summary>
        /// Octets are plain ints with no 0–255 limit; -1 (EmptyOctet) and -2 (InvalidOctet) act as
        /// markers, and CheckOctetValue is the only range test.
        /// </summary>
        private int m_iOctet1;
        private int m_iOctet2;
        private int m_iOctet3;
        private int m_iOctet4;

        #endregion

        #region Constructor

        /// <summary>
        /// Constractor
        /// </summary>
        public IPAddress()
        {
        }

        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="iOctet1"></param>
        /// <param name="iOctet2"></param>
        /// <param name="iOctet3"></param>
        /// <param name="iOctet4"></param>
        public IPAddress(int iOctet1, int iOctet2, int iOctet3, int iOctet4)
        {
            // Values are stored as given, with no range check.
            this.m_iOctet1 = iOctet1;
            this.m_iOctet2 = iOctet2;
            this.m_iOctet3 = iOctet3;
            this.m_iOctet4 = iOctet4;
        }


        /// <summary>
        /// Constractor
        /// </summary>
        /// <param name="dwEditorType">IPAddress種別</param>
        /// <param name="IPInteger">IP32bit整数</param>
        public IPAddress(uint dwEditorType, uint IPInteger)
        {
            // Unpacks the 32-bit value big-endian: 0xC0A8010A gives 192, 168, 1, 10.
            this.m_iOctet1 = (int)(((IPInteger) & 0xFF000000) >> 24);
            this.m_iOctet2 = (int)(((IPInteger) & 0x00FF0000) >> 16);
            this.m_iOctet3 = (int)(((IPInteger) & 0x0000FF00) >> 8 );
            this.m_iOctet4 = (int)( (IPInteger) & 0x000000FF);

            // For TypeNetWork, zeros in the last two octets mean blank, so 0xC0A80000 shows
            // 192.168 with two blank octets; every other type, TypeRedundant included, blanks only
            // the all-zero value.
            if (IPAddress.TypeNetWork == dwEditorType)
            {
                if (0 == m_iOctet3 &&
                    0 == m_iOctet4)
                {
                    m_iOctet3 = IPAddress.EmptyOctet;
                    m_iOctet4 = IPAddress.EmptyOctet;
                }   // end of if
            }
            else
            {
                if (0 == m_iOctet1 &&
                    0 == m_iOctet2 &&
                    0 == m_iOctet3 &&
                    0 == m_iOctet4)
                {
                    m_iOctet1 = IPAddress.EmptyOctet;
                    m_iOctet2 = IPAddress.EmptyOctet;
                    m_iOctet3 = IPAddress.EmptyOctet;
                    m_iOctet4 = IPAddress.EmptyOctet;
                }   // end of if
            }
        }

        #endregion

        /// <summary>
        /// Octet1プロパティ
        /// </summary>
        public int Octet1
        {
            get { return this.m_iOctet1; }
            set { this.m_iOctet1 = value; }
        }

        /// <summary>
        /// Octet2プロパティ
        /// </summary>
        public int Octet2
        {
            get { return this.m_iOctet2; }
            set { this.m_iOctet2 = value; }
        }

        /// <summary>
        /// Octet3プロパティ
        /// </summary>
        public int Octet3
        {
            get { return this.m_iOctet3; }
            set { this.m_iOctet3 = value; }
        }

        /// <summary>
        /// Octet4プロパティ
        /// </summary>
        public int Octet4
        {
            get { return this.m_iOctet4; }
            set { this.m_iOctet4 = value; }
        }

        #region Instance methods

        /// <summary>
        /// スペース区切りの文字列から、IP型を取得する。
        /// </summary>
        /// <param name="szInputString">Dotでセパレートされたスペースつき文字列を入力する。</param>
        /// <returns>IP型。文字列が空の場合はnullを返す。</returns>
        public static IPAddress Parse(string szInputString)
        {
            return IPAddress.Parse(szInputString, BaseNumber.Decimal);
        }

        /// <summary>
        /// スペース区切りの文字列から、IP型を取得する。
        /// </summary>
        /// <param name="szInputString">Dotでセパレートされたスペースつき文字列を入力する。</param>
        /// <param name="Base">進数</param>
        /// <returns>IP型。文字列が空の場合はnullを返す。</returns>
        public static IPAddress Parse(string szInputString, BaseNumber Base)
        {
            // Null or empty input returns null, not an address of empty octets.
            if (string.IsNullOrEmpty(szInputString) == true)
            {
                return null;
            }   // end of if

            // Spaces are stripped so display strings parse: '10 .   . 1 . 2' becomes '10..1.2'.
            szInputString = szInputString.Replace(" ", "");
            string[] astrOctetString = szInputString.Split('.');

            // Any count other than four dot-separated parts yields four InvalidOctet (-2) values
            // rather than null.
            if ((astrOctetString.Length) != IPAddress.OctetCount)
            {
                return new IPAddress(IPAddress.InvalidOctet, IPAddress.InvalidOctet, IPAddress.InvalidOctet, IPAddress.InvalidOctet);
            }   // end of if

            int[] aiOctet    = new int[IPAddress.OctetCount];

            // HexNumber reads digits such as 'C0' with no 0x prefix; Integer allows a leading
            // sign, so '-5' parses to -5 here.
            NumberStyles Numbers = BaseNumber.Hex == Base ? NumberStyles.HexNumber : NumberStyles.Integer;
            int i = 0;
            foreach (string itr in astrOctetString)
            {
                // A blank part becomes EmptyOctet, so '10..1.2' gives 10, -1, 1, 2.
                if (true == string.IsNullOrEmpty(itr))
                {
                    aiOctet[i] = IPAddress.EmptyOctet;
                }   // end of if
                else if (!int.TryParse(itr, Numbers, CultureInfo.InvariantCulture, out aiOctet[i]))
                {
                    // Do nothing
                    break;
                }   // end of else

                i++;
            }   // end of foreach loop

            // A failed TryParse stops the loop; that slot holds the 0 TryParse wrote and later
            // slots keep the array's 0, so 'x.1.2.3' becomes 0.0.0.0. Values above 255 pass
            // through unchecked.
            return new IPAddress(aiOctet[0], aiOctet[1], aiOctet[2], aiOctet[3]);
        }

        /// <summary>
        /// スペース区切りの文字列から、IP,NetWorkが未入力かどうかを取得する。
        /// </summary>
        /// <param name="szInputString">Dotでセパレートされたスペースつき文字列を入力する。</param>
        /// <param name="dwEditorType">IPAddress種別</param>
        /// <returns>未入力の場合はtrueを返す。</returns>
        public static bool EmptyParse(string szInputString, uint dwEditorType = IPAddress.TypeNomal)
        {
            // Null or empty input returns false: only a string of four blank parts counts as not
            // entered.
            if (string.IsNullOrEmpty(szInputString) == true)
            {
                return false;
            }
            szInputString = szInputString.Replace(" ", "");
            string[] astrOctetString = szInputString.Split('.');

            // A wrong part count also returns false.
            if ((astrOctetString.Length) != IPAddress.OctetCount)
            {
                return false;
            }
            bool bRet = true;
            // For the network type, input counts as not entered when the first two parts are
            // blank, whatever the last two hold.
            if (IPAddress.TypeNetWork == dwEditorType)
            {
                bRet = false;
                if (true == string.IsNullOrEmpty(astrOctetString[0]) &&
                    true == string.IsNullOrEmpty(astrOctetString[1]))
                {
                    bRet = true;
                }
            }
            else
            {
                // For other types, all four parts must be blank, e.g. '   .   .   .   ' returns
                // true.
                foreach (string itr in astrOctetString)
                {
                    if (false == string.IsNullOrEmpty(itr))
                    {
                        bRet = false;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// uShort配列から、IP型を取得する。
        /// </summary>
        /// <param name="lstIPAddr">数値4ケのList、配列。</param>
        /// <returns>IP型。</returns>
        public static IPAddress Parse(System.Collections.Generic.List<ushort> lstIPAddr)
        {
            if (null == lstIPAddr)
            {
                return null;
            }

            bool isValid = (IPAddress.OctetCount == lstIPAddr.Count);
            int iOctet1 = (isValid) ? lstIPAddr[0] : 0;
            int iOctet2 = (isValid) ? lstIPAddr[1] : 0;
            int iOctet3 = (isValid) ? lstIPAddr[2] : 0;
            int iOctet4 = (isValid) ? lstIPAddr[3] : 0;
            return new IPAddress(iOctet1, iOctet2, iOctet3, iOctet4);
        }


        /// <summary>
        /// スペース区切りの文字列から、数値を取得する。
        /// </summary>
        /// <param name="szString">文字列を入力する。</param>
        /// <param name="Base">入力文字列の進数表現。</param>
        /// <returns>32bit整数値を返す。</returns>
        public static uint ToValue(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            IPAddress ipAddr = IPAddress.Parse(szString, Base);

            return (UInt32)(ipAddr.Octet4 + (ipAddr.Octet3 << 8) + (ipAddr.Octet2 << 16) + (ipAddr.Octet1 << 24));
        }

        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToString(BaseNumber.Decimal);
        }

        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <returns></returns>
        public string ToString(BaseNumber Base)
        {
            // Hex writes two uppercase digits and pads them to width 3, so 10 prints ' 0A' and
            // decimal 5 prints '  5'; an empty octet prints three spaces so the columns line up.
            string format = BaseNumber.Hex == Base ? "X2" : "D";

            return string.Format(CultureInfo.CurrentCulture, "{0} . {1} . {2} . {3}",
                                 -1 == this.Octet1 ? "   " : this.Octet1.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet2 ? "   " : this.Octet2.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet3 ? "   " : this.Octet3.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet4 ? "   " : this.Octet4.ToString(format, CultureInfo.CurrentCulture).PadLeft(3));
        }

        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <param name="Base"></param>
        /// <param name="iOctetNo"></param>
        /// <returns></returns>
        public string ToString(BaseNumber Base, int iOctetNo)
        {
            // Returns one octet without padding; an index outside 0–3 falls back to Octet1, and an
            // empty octet gives an empty string.
            string format = BaseNumber.Hex == Base ? "X2" : "D";

            int octet = 0;
            switch (iOctetNo)
            {
                case 0: octet = this.Octet1; break;
                case 1: octet = this.Octet2; break;
                case 2: octet = this.Octet3; break;
                case 3: octet = this.Octet4; break;
                default: octet = this.Octet1; break;
            }
            return (-1 != octet) ? octet.ToString(format, CultureInfo.CurrentCulture) : "";
        }

        /// <summary>
        /// スペース区切りの文字列からuShort領域を取得する。
        /// </summary>
        /// <param name="szString">文字列を入力する。</param>
        /// <param name="Base">入力文字列の進数表現。</param>
        /// <returns>各オクテット値のListを返す。</returns>
        public static System.Collections.Generic.List<ushort> ToUInt16(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            IPAddress ipAddr = IPAddress.Parse(szString, Base);

            // Each octet is cast to ushort without a range check, so an empty octet (-1) becomes
            // 65535.
            return new System.Collections.Generic.List<ushort>() { (ushort)ipAddr.Octet1, (ushort)ipAddr.Octet2, (ushort)ipAddr.Octet3, (ushort)ipAddr.Octet4 };
        }

        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <returns></returns>
        public string ToString(BaseNumber baseNumber, bool isPad)
        {
            string strIpAddress = IPAddressControl.EmptyIPAddress;
            string format = BaseNumber.Hex == baseNumber ? "X2" : "D";
            // Padding without spaced dots applies only in decimal, e.g. '192.168.  1. 10'; hex, or
            // isPad false, falls back to the spaced ToString(Base) form.
            if (isPad && BaseNumber.Decimal == baseNumber)
            {
                strIpAddress = string.Format(CultureInfo.CurrentCulture, "{0}.{1}.{2}.{3}",
                                 -1 == this.Octet1 ? "   " : this.Octet1.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet2 ? "   " : this.Octet2.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet3 ? "   " : this.Octet3.ToString(format, CultureInfo.CurrentCulture).PadLeft(3),
                                 -1 == this.Octet4 ? "   " : this.Octet4.ToString(format, CultureInfo.CurrentCulture).PadLeft(3));
            }
            else
            {
                strIpAddress = this.ToString(baseNumber);
            }
            return strIpAddress;
        }

        #region CompareWithNetmask
        /// <summary>
        /// Returned for a null comparand; it equals CmpResult.Equal, so null compares as equal.
        /// </summary>
        private const int FalseRet = 0;
        /// <summary>
        /// IP値比較クラス。
        /// </summary>
        public class CmpResult
        {
            /// <summary>下回っている</summary>
            public const int Under = -1;
            /// <summary>等しい</summary>
            public const int Equal = 0;
            /// <summary>上回っている</summary>
            public const int Over = 1;
        }
        /// <summary>
        /// IP値比較関数
        /// </summary>
        /// <param name="ip">比較対象IP</param>
        /// <returns>0：等しい-1:下回っている1:上回っている</returns>
        public int Compare(IPAddress ip)
        {
            uint Ip1;
            uint Ip2;
            int Ret = IPAddress.FalseRet;
            if (null == ip)
            {
                return Ret;
            }
            Ip1 = this.ToUInt32();
            Ip2 = ip.ToUInt32();
            if (Ip1 < Ip2)
            {
                Ret = IPAddress.CmpResult.Under;
            }
            else if(Ip1 > Ip2)
            {
                Ret = IPAddress.CmpResult.Over;
            }
            else
            {
                Ret = IPAddress.CmpResult.Equal;
            }
            return Ret;
        }
        /// <summary>
        /// IP値比較関数
        /// </summary>
        /// <param name="Ip">比較対象IP uint型</param>
        /// <returns>0：等しい-1:下回っている1:上回っている</returns>
        public int Compare(uint Ip)
        {
            // Builds the comparand through the TypeNomal constructor, so 0 becomes four empty
            // octets before the comparison.
            IPAddress IpAdd = new IPAddress(IPAddress.TypeNomal, Ip);
            return this.Compare(IpAdd);
        }

        #endregion
        /// <summary>
        /// uint型に変換
        /// </summary>
        /// <returns>uint型に変換した値</returns>
        public uint ToUInt32()
        {
            // Each octet is masked to its low 8 bits before packing, so an empty octet (-1)
            // contributes 0xFF and 256 contributes 0.
            return (uint)((((this.m_iOctet1 & 0xFF) << 8 | (this.m_iOctet2 & 0xFF)) << 8 | (this.m_iOctet3 & 0xFF)) << 8 | (this.m_iOctet4 & 0xFF));
        }

        /// <summary>
        /// IPアドレス値範囲0～255をチェック　含む。
        /// <para>true:範囲内</para>
        /// <para>false:範囲外</para>
        /// </summary>
        /// <returns>true:範囲内、false範囲外</returns>
        public bool CheckOctetValue()
        { 
            // EmptyOctet and InvalidOctet are negative, so blank input or input that did not split
            // into four parts fails this check.
            if ((0 > this.Octet1) || (255 < this.Octet1))
            {
                return false;
            }
            else if((0 > this.Octet2) || (255 < this.Octet2))
            {
                return false;
            }
            else if((0 > this.Octet3) || (255 < this.Octet3))
            {
                return false;
            }
            else if((0 > this.Octet4) || (255 < this.Octet4))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion Members
    }
}
