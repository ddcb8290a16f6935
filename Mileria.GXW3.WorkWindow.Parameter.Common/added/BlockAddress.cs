// Missing from this assembly's files: the block address value ("block.address", each part
// decimal or hex) that BlockAddressControl edits, its two entry boxes and their cursor callback,
// written from BlockAddressControl's calls in the manner of the IP address boxes.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>Called by a box that asks to move the caret on to the next area.</summary>
    public delegate void BlockAddressEventFuncObject(object sender);

    /// <summary>A block number and an address in it; either part may be unset.</summary>
    public class BlockAddress
    {
        private readonly uint?[] m_Parts = new uint?[BlockAddressControl.AeraCount];

        public BlockAddress()
        {
        }

        /// <summary>From its 64-bit value: the block number in the high half, the address in the low half.</summary>
        public BlockAddress(ulong ullValue)
            : this((uint)(ullValue >> 32), (uint)(ullValue & 0xFFFFFFFF))
        {
        }

        public BlockAddress(uint? dwBlockNo, uint? dwAddress)
        {
            BlockNo = dwBlockNo;
            Address = dwAddress;
        }

        /// <summary>The 64-bit value (an unset part counts 0).</summary>
        public static ulong ToValue(BlockAddress blockAddress)
        {
            return ((ulong)blockAddress.BlockNo.GetValueOrDefault() << 32) | blockAddress.Address.GetValueOrDefault();
        }

        public static ulong ToValue(string szText, BaseNumber baseNum)
        {
            return ToValue(Parse(szText, baseNum));
        }

        /// <summary>Whether the text holds neither part (the empty block address).</summary>
        public static bool EmptyParse(string szText)
        {
            BlockAddress blockAddress = Parse(szText, BaseNumber.Hex);
            return !blockAddress.BlockNo.HasValue && !blockAddress.Address.HasValue;
        }

        public uint? BlockNo
        {
            get { return m_Parts[BlockAddressControl.AreaBlockNo]; }
            set { m_Parts[BlockAddressControl.AreaBlockNo] = value; }
        }

        public uint? Address
        {
            get { return m_Parts[BlockAddressControl.AreaAddressRange]; }
            set { m_Parts[BlockAddressControl.AreaAddressRange] = value; }
        }

        /// <summary>
        /// Reads "block.address" in the given base. A part that is empty or not a number in that
        /// base stays unset.
        /// </summary>
        public static BlockAddress Parse(string szText, BaseNumber baseNum = BaseNumber.Decimal)
        {
            var result = new BlockAddress();
            string[] parts = (szText ?? string.Empty).Split('.');
            for (int i = 0; i < result.m_Parts.Length && i < parts.Length; i++)
            {
                uint value;
                NumberStyles style = baseNum == BaseNumber.Hex ? NumberStyles.AllowHexSpecifier : NumberStyles.None;
                if (uint.TryParse(parts[i].Trim(), style, CultureInfo.InvariantCulture, out value))
                {
                    result.m_Parts[i] = value;
                }
            }
            return result;
        }

        /// <summary>The text of one area in the given base; empty when that part is unset.</summary>
        public string ToString(BaseNumber baseNum, int iAeraIndex)
        {
            uint? value = m_Parts[iAeraIndex];
            if (!value.HasValue)
            {
                return string.Empty;
            }
            return baseNum == BaseNumber.Hex
                ? value.Value.ToString("X", CultureInfo.InvariantCulture)
                : value.Value.ToString(CultureInfo.InvariantCulture);
        }

        public string ToString(BaseNumber baseNum)
        {
            return ToString(baseNum, BlockAddressControl.AreaBlockNo) + "." + ToString(baseNum, BlockAddressControl.AreaAddressRange);
        }

        public override string ToString()
        {
            return ToString(BaseNumber.Decimal);
        }
    }

    /// <summary>
    /// One area box of BlockAddressControl: takes digits (and hex letters in hex), and asks to
    /// move on when it is full or a separator ('.' or ' ') is typed after some input.
    /// </summary>
    public class BlockAddressTextBox : TextBox
    {
        private BaseNumber m_BaseNumber = BaseNumber.Decimal;

        /// <summary>Called with this box when the caret should move to the next area.</summary>
        public BlockAddressEventFuncObject m_FuncCursorMove = null;

        public BaseNumber Base
        {
            get { return m_BaseNumber; }
            set { m_BaseNumber = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool isDigit = c >= '0' && c <= '9';
            bool isHexLetter = (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F');
            bool isSeparator = c == '.' || c == ' ';

            e.Handled = !(c == '\b' || isDigit || (isHexLetter && Base == BaseNumber.Hex));
            if (!e.Handled)
            {
                base.OnKeyPress(e);
            }

            if (!e.Handled && c != '\b' && 0 < MaxLength && MaxLength == SelectionStart + 1)
            {
                GotoNextArea();
            }
            else if (isSeparator && 0 < TextLength && 0 < SelectionStart)
            {
                GotoNextArea();
            }
        }

        private void GotoNextArea()
        {
            if (m_FuncCursorMove != null)
            {
                m_FuncCursorMove(this);
            }
        }
    }
}
