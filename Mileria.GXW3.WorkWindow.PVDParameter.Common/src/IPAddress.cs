/*
 * Holds an IPv4 address as four signed octets and converts it between dotted text in decimal or
 * hex, a packed 32-bit value and a list of 16-bit values. Blank parts of text, or zero parts of a
 * packed value, are kept as EmptyOctet, and unparsable text is kept as InvalidOctet, so octets are
 * not limited to 0–255 until CheckOctetValue is called. The string and list parsers all build
 * through the four-octet constructor. The packed-value constructor decides which octets are blank
 * from an editor type, with TypeNetWork handled on its own path. Comparison goes through ToUInt32,
 * which masks each octet to 8 bits.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// IPアドレスの値
    /// </summary>
    public class IPAddress
    {
        /// <summary>
        /// 比較結果
        /// </summary>
        public class CmpResult
        {
            /// <summary>小さい</summary>
            public const int Under = -1;

            /// <summary>等しい</summary>
            public const int Equal = 0;

            /// <summary>大きい</summary>
            public const int Over = 1;
            
        }

        /// <summary>
        /// Editor types read by the packed-value constructor and EmptyParse. Only TypeNetWork gets
        /// its own branch, and any other value follows the all-octets rule.
        /// </summary>
        public static uint TypeNomal = 1;
        public static uint TypeNetWork = 2;
        public static uint TypeRedundant = 3;

        /// <summary>IPアドレスのオクテット数</summary>
        public static int OctetCount = 4;

        /// <summary>オクテットが空欄</summary>
        public static int EmptyOctet = -1;

        /// <summary>オクテットが異常値（入らない数字）</summary>
        public static int InvalidOctet = -2;

        /// <summary>
        /// Each octet is 0–255 after a good parse, or else EmptyOctet or InvalidOctet. The property
        /// setters below store any int without checking.
        /// </summary>
        private int m_iOctet1;
        private int m_iOctet2;
        private int m_iOctet3;
        private int m_iOctet4;

        /// <summary>
        /// Leaves all four octets at 0, unlike the packed constructor, which turns an all-zero
        /// value into empty octets.
        /// </summary>
        public IPAddress()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IPAddress(int iOctet1, int iOctet2, int iOctet3, int iOctet4)
        {
            m_iOctet1 = iOctet1;
            m_iOctet2 = iOctet2;
            m_iOctet3 = iOctet3;
            m_iOctet4 = iOctet4;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="IPInteger"></param>
        public IPAddress(uint dwEditorType,uint IPInteger)
        {
            // Octet1 is the most significant byte, so 0xC0A8010A unpacks to 192, 168, 1, 10.
            m_iOctet1 = (int)((IPInteger & 0xff000000) >> 24);
            m_iOctet2 = (int)((IPInteger & 0x00ff0000) >> 16);
            m_iOctet3 = (int)((IPInteger & 0x0000ff00) >> 8);
            m_iOctet4 = (int)(IPInteger & 0x000000ff);
            if (TypeNetWork == dwEditorType)
            {
                // For TypeNetWork only the lower two octets are blanked, and only when both are
                // zero. So 0xC0A80000 gives 192.168 with octets 3 and 4 blank, while the first two
                // stay numeric even when they are 0.
                if (m_iOctet3 == 0 && m_iOctet4 == 0)
                {
                    m_iOctet3 = EmptyOctet;
                    m_iOctet4 = EmptyOctet;
                }
            }
            else
            {
                // For every other type, a value of 0 blanks all four octets, while 0xC0A80000
                // stays 192.168.0.0.
                if (m_iOctet1 == 0 && m_iOctet2 == 0 && m_iOctet3 == 0 && m_iOctet4 == 0)
                {
                    m_iOctet1 = EmptyOctet;
                    m_iOctet2 = EmptyOctet;
                    m_iOctet3 = EmptyOctet;
                    m_iOctet4 = EmptyOctet;
                }
            }
        }

        #region プロパティ

        /// <summary>
        /// 第１オクテットの値
        /// </summary>
        public int Octet1
        {
            get { return m_iOctet1; }
            set { m_iOctet1 = value; }
        }

        /// <summary>
        /// 第２オクテットの値
        /// </summary>
        public int Octet2
        {
            get { return m_iOctet2; }
            set { m_iOctet2 = value; }
        }

        /// <summary>
        /// 第３オクテットの値
        /// </summary>
        public int Octet3
        {
            get { return m_iOctet3; }
            set { m_iOctet3 = value; }
        }

        /// <summary>
        /// 第４オクテットの値
        /// </summary>
        public int Octet4
        {
            get { return m_iOctet4; }
            set { m_iOctet4 = value; }
        }
        #endregion プロパティ

        #region 外部公開メソッド

        #region Parse

        /// <summary>
        /// IPアドレスを表わす文字列から、IPAddressを生成する
        /// </summary>
        /// <param name="szInputString">IPアドレスを表す文字列</param>
        /// <returns>IPAddress</returns>
        public static IPAddress Parse(string szInputString)
        {
            return Parse(szInputString, BaseNumber.Decimal);
        }

        /// <summary>
        /// IPアドレスを表わす文字列から、IPAddressを生成する
        /// </summary>
        /// <param name="szInputString">IPアドレスを表す文字列</param>
        /// <param name="Base">文字列の進法情報</param>
        /// <returns>IPAddress</returns>
        public static IPAddress Parse(string szInputString, BaseNumber Base)
        {
            // Spaces are removed first so that the padded form written by ToString, such as " 10 .
            // 0 .   0 .   1", parses back to 10.0.0.1.
            szInputString = szInputString.Replace(" ", "");

            string[] arrStrOctet = szInputString.Split('.');

            // Any segment count other than four, as in "1.2.3" or "1.2.3.4.5", sets all four
            // octets to InvalidOctet.
            if (OctetCount != arrStrOctet.Length)
            {
                return new IPAddress(InvalidOctet, InvalidOctet, InvalidOctet, InvalidOctet);
            }

            // Hex input uses HexNumber, so "C0" reads as 192. Parsed numbers are not
            // range-checked, so "300" is kept as 300 until CheckOctetValue rejects it.
            NumberStyles nStyle = (NumberStyles)((BaseNumber.Hex == Base) ? (NumberStyles.HexNumber) : (NumberStyles.Integer));

            int[] arrIntOctet = new int[OctetCount];
            int iIndex = 0;
            foreach (string s in arrStrOctet)
            {
                // A blank segment, as in "192.168..1", becomes EmptyOctet, giving 192, 168, -1, 1.
                if (string.IsNullOrEmpty(s))
                {
                    arrIntOctet[iIndex] = EmptyOctet;
                }
                else
                {
                    // On a failed parse the failing slot and all later slots are set to
                    // InvalidOctet and the loop stops.
                    if (false == int.TryParse(s, nStyle, CultureInfo.InvariantCulture, out arrIntOctet[iIndex]))
                    {
                        for (; iIndex < OctetCount; iIndex++)
                        {
                            arrIntOctet[iIndex] = InvalidOctet;
                        }
                        break;
                    }
                }
                iIndex++;
            }

            return new IPAddress(arrIntOctet[0], arrIntOctet[1], arrIntOctet[2], arrIntOctet[3]);
        }

        /// <summary>
        /// IPアドレスを表わす文字列から、指定した文字列を生成する
        /// </summary>
        /// <param name="szInputString">IPアドレスを表わす文字列</param>
        /// <param name="BaseNumSrc">文字列の進数情報</param>
        /// <param name="BaseNumDst">新しい文字列の進数情報</param>
        /// <returns>指定した進数のIPアドレスを表わす文字列</returns>
        public static string Parse(string szInputString, BaseNumber BaseNumSrc, BaseNumber BaseNumDst, bool bIsRawValue)
        {
            string szRet = "";
            szRet = Parse(szInputString, BaseNumSrc).ToString(BaseNumDst, false);
            if (bIsRawValue)
            {
                //各オクテットが3桁未満の場合、左に空白が入るのを除去するだけ
                szRet = szRet.Replace(" ", "");
            }
            return szRet;
        }
        /// <summary>
        /// Reports whether the text counts as blank for the given editor type, splitting it the
        /// same way as Parse. A segment count other than four returns false.
        /// </summary>
        public static bool EmptyParse(string szInputString,uint dwEditorType = 1)
        {
            szInputString = szInputString.Replace(" ", "");

            string[] arrStrOctet = szInputString.Split('.');

            if (OctetCount != arrStrOctet.Length)
            {
                return false;
            }

            bool bRet = true;

            // For TypeNetWork only the first two segments must be blank, so "..10.1" is true. For
            // other types every segment must be blank, so only "..." (after space removal) is
            // true.
            if (TypeNetWork == dwEditorType)
            {
                bRet = false;
                if (string.IsNullOrEmpty(arrStrOctet[0]) && string.IsNullOrEmpty(arrStrOctet[1]))
                {
                    bRet = true;
                }
            }
            else
            {
                foreach (string s in arrStrOctet)
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        bRet = false;
                        break;
                    }
                }
            }

            return bRet;
        }

        #endregion Parse

        #region ToString

        /// <summary>
        /// オクテット値のリストから、IPAddressを生成する
        /// </summary>
        /// <param name="lstIPAddr">オクテット値のリスト</param>
        /// <returns>IPAddress</returns>
        public static IPAddress Parse(List<ushort> lstIPAddr)
        {
            int iOctet1 = OctetCount == lstIPAddr.Count ? lstIPAddr[0] : 0;
            int iOctet2 = OctetCount == lstIPAddr.Count ? lstIPAddr[1] : 0;
            int iOctet3 = OctetCount == lstIPAddr.Count ? lstIPAddr[2] : 0;
            int iOctet4 = OctetCount == lstIPAddr.Count ? lstIPAddr[3] : 0;

            return new IPAddress(iOctet1, iOctet2, iOctet3, iOctet4);
        }

        /// <summary>
        /// IPアドレスを表わす文字列から、Uint32の値を取得
        /// </summary>
        /// <param name="szString">IPアドレスを表わす文字列</param>
        /// <returns>Uint32の値</returns>
        public static uint ToValue(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            IPAddress ipAddress = IPAddress.Parse(szString, Base);
            // Empty octets count as 0 here, matching the constructor, unlike ToUInt32.
            return (uint)((EmptyOctet == ipAddress.Octet4 ? 0 : ipAddress.Octet4)
                + ((EmptyOctet == ipAddress.Octet3 ? 0 : ipAddress.Octet3) << 8)
                + ((EmptyOctet == ipAddress.Octet2 ? 0 : ipAddress.Octet2) << 16)
                + ((EmptyOctet == ipAddress.Octet1 ? 0 : ipAddress.Octet1) << 24));
        }

        /// <summary>
        /// IPアドレスを１０進数表現の文字列に変換する
        /// </summary>
        /// <returns>変換結果</returns>
        public override string ToString()
        {
            return ToString(BaseNumber.Decimal);
        }

        /// <summary>
        /// IPアドレスを指定された進法の文字列に変換する
        /// </summary>
        /// <param name="Base">変換進法</param>
        /// <returns>変換結果の文字列</returns>
        public string ToString(BaseNumber Base)
        {
            string szBase = ((BaseNumber.Hex == Base) ? ("X2") : ("D"));
            return string.Format(CultureInfo.CurrentCulture,
                                                "{0} . {1} . {2} . {3}",
                                                EmptyOctet == Octet1 ? "   " : Octet1.ToString(szBase, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet2 ? "   " : Octet2.ToString(szBase, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet3 ? "   " : Octet3.ToString(szBase, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet4 ? "   " : Octet4.ToString(szBase, CultureInfo.CurrentCulture).PadLeft(3));
        }

        /// <summary>
        /// IPアドレスを指定された進法の文字列に変換する
        /// </summary>
        /// <param name="Base">変換進法</param>
        /// <param name="iOctetNo">変換対象のオクテット番号</param>
        /// <returns>変換結果の文字列</returns>
        public string ToString(BaseNumber Base, int iOctetNo)
        {
            string szBase = ((BaseNumber.Hex == Base) ? ("X2") : ("D"));
            int iOctet = 0;
            // iOctetNo is zero-based, and any number outside 0–3 falls back to the first octet.
            // The result is unpadded: an empty octet returns an empty string, while InvalidOctet
            // is formatted like any other number.
            switch (iOctetNo)
            {
                case 0: iOctet = Octet1; break;
                case 1: iOctet = Octet2; break;
                case 2: iOctet = Octet3; break;
                case 3: iOctet = Octet4; break;
                default: iOctet = Octet1; break;
            }
            if (EmptyOctet != iOctet)
            {
                return iOctet.ToString(szBase, CultureInfo.CurrentCulture);
            }
            return "";
        }
        /// <summary>
        /// IPアドレスをUINT16に変換してLISTで返却する。
        /// </summary>
        /// <param name="szString">IPアドレスを表わす文字列</param>
        /// <returns>UINT16のLIST</returns>
        public static List<UInt16> ToUInt16(string szString, BaseNumber Base = BaseNumber.Decimal)
        {
            var ipAddress = IPAddress.Parse(szString, Base);

            // Octets are cast as they are. EmptyOctet and InvalidOctet are not mapped to 0 here,
            // as ToValue does for empty parts.
            List<UInt16> lstRetVal = new List<UInt16>()
                { (UInt16)ipAddress.Octet1, (UInt16)ipAddress.Octet2, (UInt16)ipAddress.Octet3, (UInt16)ipAddress.Octet4 };

            return lstRetVal;
        }

        /// <summary>
        /// IPアドレスを表わす文字列
        /// </summary>
        /// <param name="baseNumber">表示する基数</param>
        /// <param name="isPad">パディングするかどうか</param>
        /// <returns>IPアドレスを表わす文字列</returns>
        public string ToString(BaseNumber baseNumber, bool isPad)
        {
            string ipAddress = PVDIPAddressControl.EmptyIPAddress;

            string base_str = (BaseNumber.Hex == baseNumber) ? ("X2") : ("D");

            // Only decimal with isPad gives the compact "."-separated form with every part padded
            // to three, for example "192.168.  1. 10". Hex, or isPad false, falls through to
            // ToString(Base) with " . " separators.
            if (isPad && BaseNumber.Decimal == baseNumber)
            {
                ipAddress = string.Format(CultureInfo.CurrentCulture,
                                                "{0}.{1}.{2}.{3}",
                                                EmptyOctet == Octet1 ? "   " : Octet1.ToString(base_str, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet2 ? "   " : Octet2.ToString(base_str, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet3 ? "   " : Octet3.ToString(base_str, CultureInfo.CurrentCulture).PadLeft(3),
                                                EmptyOctet == Octet4 ? "   " : Octet4.ToString(base_str, CultureInfo.CurrentCulture).PadLeft(3));
            }
            else
            {
                ipAddress = ToString(baseNumber);
            }

            return ipAddress;
        }
        #endregion ToString

        #region Compare

        /// <summary>
        /// 指定したＩＰアドレスと大小比較を行う。
        /// </summary>
        /// <param name="ip">比較対象のＩＰアドレス</param>
        /// <returns>小さい = -1,等しい = 0,大きい = 1</returns>
        public int Compare(IPAddress ip)
        {
            UInt32 dwThisVal = 0;
            UInt32 dwTargetVal = 0;
            int iRet = 0;

            dwThisVal = this.ToUInt32();
            dwTargetVal = ip.ToUInt32();

            if (dwThisVal < dwTargetVal)
            {
                iRet = CmpResult.Under;
            }
            else if (dwThisVal > dwTargetVal)
            {
                iRet = CmpResult.Over;
            }
            else
            {
                iRet = CmpResult.Equal;
            }
            return iRet;
        }

        /// <summary>
        /// 指定したＩＰアドレスと大小比較を行う。
        /// </summary>
        /// <param name="ip">比較対象のＩＰアドレス</param>
        /// <returns>小さい = -1,等しい = 0,大きい = 1</returns>
        public int Compare(UInt32 Ip)
        {
            // The raw value is unpacked through the TypeNomal constructor and then repacked by
            // ToUInt32 inside Compare.
            return Compare(new IPAddress(TypeNomal, Ip));
        }

        /// <summary>
        /// uint32へ数値へ変換する。
        /// </summary>
        /// <returns></returns>
        public UInt32 ToUInt32()
        {
            return (UInt32)(((((m_iOctet1 & 255) << 8) | (m_iOctet2 & 255)) << 8 | (m_iOctet3 & 255)) << 8 | (m_iOctet4 & 255));
        }
        #endregion Compare

        #region チェック

        /// <summary>
        /// オクテットの値の範囲が正しいかどうかを確認します。
        /// </summary>
        /// <returns>範囲が正しいかどうか</returns>
        public bool CheckOctetValue()
        {
            // Negative values are rejected first, so blank (EmptyOctet) and unparsable
            // (InvalidOctet) octets fail here, as well as values above 255.
            if (0 > Octet1 || 0 > Octet2 || 0 > Octet3 || 0 > Octet4)
            {
                //アドレスの設定不可
                return false;
            }

            if (255 < Octet1 || 255 < Octet2 || 255 < Octet3 || 255 < Octet4)
            {
                //アドレスの設定不可
                return false;
            }
            return true;
        }
        #endregion チェック
        #endregion 外部公開メソッド
    }
}
