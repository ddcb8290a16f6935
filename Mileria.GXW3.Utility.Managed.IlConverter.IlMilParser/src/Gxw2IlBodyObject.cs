using System;

namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser
{
    /// <summary>
    /// GXW2 IL本文のオブジェクトクラス
    /// </summary>
    public class Gxw2IlBodyObject
    {
        /// <summary>
        /// GXW2 IL本文オブジェクトのタイプ
        /// </summary>
        public enum ObjectType
        {
            /// <summary>
            /// GXW2 IL本文ラベルオブジェクト
            /// </summary>
            Label,
            /// <summary>
            /// GXW2 IL本文MELSEC(*_)オブジェクト
            /// </summary>
            MELSEC_START,
            /// <summary>
            /// GXW2 IL本文MELSEC(*_)オブジェクト
            /// </summary>
            MELSEC_END,
            /// <summary>
            /// A subroutine marker (another version's body object kind; this parser makes none).
            /// </summary>
            SUBROUTINE
        }

        /// <summary>
        /// Label, start marker or end marker, as set by the production that was reduced.
        /// </summary>
        public ObjectType Type;
        /// <summary>
        /// Character count of the token text that was matched, without any following colon.
        /// </summary>
        public int Length;
        /// <summary>
        /// Line and Column come from the token position reported by the parser engine.
        /// </summary>
        public int Line;
        public int Column;

        public Gxw2IlBodyObject(ObjectType type, int length, int line, int column)
        {
            this.Type = type;
            this.Length = length;
            this.Line = line;
            this.Column = column;
        }
    }
}
