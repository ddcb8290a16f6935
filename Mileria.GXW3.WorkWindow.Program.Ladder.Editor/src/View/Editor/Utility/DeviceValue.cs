/*
 * Abstract base for a device value that keeps the value as 16-bit words and as the matching byte
 * array, with subclasses supplying the bit size and conversions to bit, word, double-word and
 * quad-word views. ReSize is the one place both arrays are set, so they stay in step.
 */
using System;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility
{
    /// <summary>
    /// デバイス値の情報
    /// </summary>
    internal abstract class DeviceValue : IDeviceValue
    {
        /// <value>値</value>
        internal ushort[] Values { get; private set; }
        /// <value>バイト配列</value>
        internal byte[] Bytes { get; private set; }

        public abstract int BitDataSize { get; }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="values">値</param>
        internal DeviceValue(ushort[] values)
        {
            ReSize(values);
        }
        internal void ReSize(ushort[] values)
        {
            Values = values;
            // Each ushort yields two bytes in the machine's byte order, so on a little-endian
            // machine {0x1234} becomes {0x34, 0x12} and Bytes is always twice as long as Values.
            Bytes = values.Select(BitConverter.GetBytes).SelectMany(e => e).ToArray();
        }

        /// <summary>
        /// ビットに変換する
        /// </summary>
        public abstract BitDeviceValue AsBit();

        /// <summary>
        /// ワードに変換する
        /// </summary>
        public abstract WordDeviceValue AsWord();

        /// <summary>
        /// ダブルワードに変換する
        /// </summary>
        public abstract DWordDeviceValue AsDWord();

        /// <summary>
        /// Qワードに変換する
        /// </summary>
        public abstract QWordDeviceValue AsQWord();

        /// <summary>
        /// Builds the bit view from the byte form rather than from Values.
        /// </summary>
        public BitsDeviceValue AsBits()
        {
            return new BitsDeviceValue(Bytes);
        }

    }
}
