/*
 * Names the kinds a ladder element can have as single bits of a ulong, grouped into cell parts,
 * div classes, row kinds and line or image flags, so that one value can carry a part and its line
 * together. ContentTypes tells whether an element has children, is empty or is text. Tags holds
 * the lowercase element names walked in the ladder HTML.
 */
using System;

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
    /// <summary>
    /// 部品・行・線の種類。一つの値に種類と線などを OR で重ねるので、各名前が別々のビットを持つ
    /// （ConvertToClassString は (v &amp; X) == X で順に調べる）。Unknown は 0。
    /// </summary>
    [Flags]
    public enum ClassType : ulong
    {
        Unknown = 0,

        // セルの部品の種類（td の class 属性、ConvertToClassType の名前）
        Ld = 1UL << 0,
        Ldp = 1UL << 1,
        Ldf = 1UL << 2,
        Ldi = 1UL << 3,
        Ldpi = 1UL << 4,
        Ldfi = 1UL << 5,
        Egp = 1UL << 6,
        Egf = 1UL << 7,
        Coil = 1UL << 8,
        Arg = 1UL << 9,
        Command = 1UL << 10,
        McName = 1UL << 11,
        Variable = 1UL << 12,
        Dst = 1UL << 13,
        Ret = 1UL << 14,
        Mep = 1UL << 15,
        Mef = 1UL << 16,
        Inv = 1UL << 17,
        End = 1UL << 18,
        Hline = 1UL << 19,
        Pointer = 1UL << 20,
        StepNo = 1UL << 21,
        McNestNo = 1UL << 22,
        Statement = 1UL << 23,
        Note = 1UL << 24,
        PiStatement = 1UL << 25,
        Blank = 1UL << 26,
        Disable = 1UL << 27,
        FunctionBlock = 1UL << 28,
        Function = 1UL << 29,
        Ist = 1UL << 30,
        NullCell = 1UL << 31,
        /// <summary>
        /// Invalid is the first kind above bit 31, so the values no longer fit in 32 bits and the
        /// enum needs its ulong base.
        /// </summary>
        Invalid = 1UL << 32,

        // セル内の div の class 属性
        Device = 1UL << 33,
        Label = 1UL << 34,
        Comment = 1UL << 35,
        Operator = 1UL << 36,
        IstSource = 1UL << 37,
        Step = 1UL << 38,
        FbTitleLabel = 1UL << 39,
        FbTitleType = 1UL << 40,
        FbVarPublic = 1UL << 41,
        FbFunInput = 1UL << 42,
        PublicLabel = 1UL << 43,
        FbFunOutput = 1UL << 44,
        PublicValue = 1UL << 45,
        FbFunTitle = 1UL << 46,
        FunTitleType = 1UL << 47,
        FbFunArgument = 1UL << 48,

        // 行（tr）の種類
        TrInitial = 1UL << 49,
        TrFbFunTitle = 1UL << 50,
        TrNote = 1UL << 51,
        TrFbFunArg = 1UL << 52,
        TrFbVarPublic = 1UL << 53,
        TrIstSource = 1UL << 54,
        TrFbFunTitleOut = 1UL << 55,
        InstructionComment = 1UL << 56,
        ArgComment = 1UL << 57,
        IlComment = 1UL << 58,

        // 線（画像名の接尾辞）と有効/無効の画像
        Up = 1UL << 59,
        Down = 1UL << 60,
        McrRow = 1UL << 61,
        /// <summary>
        /// Bit 62 is the highest single bit and bit 63 is unused. UpDown below joins bits 59 and
        /// 60, and TrFbFunNote has the same value as TrNote, so a test for either matches the same
        /// rows.
        /// </summary>
        EnableOrDisable = 1UL << 62,

        /// <summary>上下線（Up と Down の両方）</summary>
        UpDown = Up | Down,

        /// <summary>ファンクションブロック内の注釈行（引数行に付いた注釈の印）</summary>
        TrFbFunNote = TrNote,
    }

    /// <summary>要素が子要素を持つか（Normal）、持たない空要素（Void）か、テキスト（Text）か</summary>
    public enum ContentTypes
    {
        /// <summary>
        /// Normal is 0, the value an unset ContentTypes takes.
        /// </summary>
        Normal,
        Void,
        Text,
    }
}

namespace Mileria.Taldero.VerifyData.Ladder.IF
{
    /// <summary>ラダーの HTML で辿る要素名</summary>
    public static class Tags
    {
        public const string Table = "table";
        public const string Tr = "tr";
        public const string Td = "td";
    }
}
