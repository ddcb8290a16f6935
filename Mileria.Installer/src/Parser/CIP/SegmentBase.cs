/*
 * Base for one parsed EPATH segment, holding its kind and the slice of string fields it was built
 * from. Subclasses set Type and call SetSource once they know how far the segment extends:
 * LogicalSegment marks itself Logical and UnknownSegment marks itself Unknown.
 * SEGMENT_TYPE_FILTERBIT keeps the top three bits of a header byte, so a header of 0x24 masks to
 * 0x20, the Logical value.
 */
using System;
using System.Collections.Generic;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// EPATHのセグメントを表すクラスです。
    /// </summary>
    public class SegmentBase
    {
        /// <summary>
        /// EPATHの詰め方を表す列挙体です。
        /// </summary>
        public enum DataTypes : uint
        {
            /// <summary>
            /// Packed指定の場合の値です。
            /// </summary>
            Packed = (uint)0x1,
            /// <summary>
            /// Padded指定の場合の値です。
            /// </summary>
            Padded = (uint)0x2,
        }

        /// <summary>
        /// EPATHのセグメントの解釈方法を表す列挙体です。
        /// </summary>
        public enum SegmentTypes : byte
        {
            /// <summary>
            /// 論理セグメントのときの値です。
            /// </summary>
            Logical = (byte)0b00100000,
            /// <summary>
            /// 論理セグメント以外の場合の値です。
            /// </summary>
            Unknown = (byte)0xFF,
        }

        /// <summary>
        /// EPATHのセグメントの解釈方法のビットフィルタです。
        /// </summary>
        public static readonly byte SEGMENT_TYPE_FILTERBIT = (byte)0b11100000;

        /// <summary>
        /// Defaults to Unknown, so a subclass that never assigns Type reports Unknown.
        /// </summary>
        private SegmentTypes m_eType = SegmentTypes.Unknown;

        /// <summary>
        /// EPATHのセグメントの解釈方法のプロパティです。
        /// </summary>
        public SegmentTypes Type
        {
            get
            {
                return m_eType;
            }
            protected set
            {
                m_eType = value;
            }
        }

        /// <summary>
        /// Null until SetSource is called; Source returns this same list rather than a copy, so
        /// changes made through it show in the segment.
        /// </summary>
        private List<String> m_cSource;
        /// <summary>
        /// EPATHの連想配列ごとに分解した文字列のコレクションのプロパティです。
        /// </summary>
        public List<String> Source
        {
            get
            {
                return m_cSource;
            }
        }

        /// <summary>
        /// EPATHの連想配列ごとに分解した文字列のコレクションを設定するメソッドです。
        /// </summary>
        /// <param name="cSource">EPATHの連想配列ごとに分解した文字列を含むコレクションです。</param>
        protected void SetSource(List<String> cSource)
        {
            // Keeps the given list reference as is; both factories shown pass a new list built
            // from a freshly copied array.
            m_cSource = cSource;
        }

        /// <summary>
        /// EPATHのセグメントを表すインスタンスを生成します。
        /// </summary>
        protected SegmentBase()
        {
        }
    }
}
