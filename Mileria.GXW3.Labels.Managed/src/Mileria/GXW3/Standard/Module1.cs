/*
 * Declares the label API's public value types, plus three IDisposable wrappers that each own one
 * native 8-byte block through a private pointer. Each wrapper frees its block the same way.
 * Dispose or Destroy calls ReleaseNative, which reads an int at offset 4, passes it to Module1.alo
 * when nonzero, frees the block with Module1.delete and clears the pointer, so later calls do
 * nothing. The enums give fixed integer codes for data types, label classes, compile and compare
 * states, filters and permissions. The [Flags] masks select columns of define, instance and state
 * tables by bit, with named combinations built from those bits. The structs are plain field
 * containers for types, array ranges, indexes, device codes, identifiers and version numbers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Owns a native Detail.NativeLabelDefineData block. Release reads an int at byte offset 4 and, when it is
    /// nonzero, passes it to Module1.alo before the block itself is freed.
    /// </summary>
    internal class NativeLabelDefine : IDisposable
    {
        /// <summary>
        /// This is the only handle to the native block, and null means nothing is owned.
        /// ReleaseNative frees the block and sets this back to null, so no other owner may free the
        /// same pointer as well.
        /// </summary>
        private unsafe Detail.NativeLabelDefineData* _ptr;
        /// <summary>
        /// Runs the same release as Dispose, but it does not call GC.SuppressFinalize.
        /// </summary>
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            // Copying the field into a local makes the null test, the read at offset 4 and the
            // free all use one address.
            Detail.NativeLabelDefineData* n = _ptr;
            if (n != null)
            {
                // The int is read through a byte pointer at a fixed offset, not through a named
                // field, so NativeLabelDefineData must keep that int at byte 4. The cast to uint
                // keeps the bits: a stored -1 reaches Module1.alo as 0xFFFFFFFF, which is nonzero
                // and is therefore passed on.
                uint num = (uint)(*(int*)((byte*)n + 4));
                // Zero counts as nothing attached, so only a nonzero value goes to Module1.alo.
                // The block itself is freed in both cases.
                if (num != 0u)
                {
                    Module1.alo(num);
                }

                // The block is freed with a size of 8, so the native block is taken to be 8 bytes.
                // Keep this size in step with Detail.NativeLabelDefineData.
                Module1.delete((void*)n, 8u);
            }

            // Clearing the pointer after the free means a second Dispose or Destroy finds null and
            // skips both native calls, instead of freeing the same block again.
            _ptr = null;
            // Keeps this object reachable until the native calls above have returned, so the
            // garbage collector cannot treat it as dead while its pointer is still in use.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing argument is not read, so explicit disposal and any other caller run
            // the same release.
            ReleaseNative();
        }

        public void Dispose()
        {
            // Calls the virtual overload with true, so a subclass override of Dispose(bool) takes
            // part in explicit disposal.
            Dispose(true);
            // Tells the runtime that this object needs no finalization after explicit disposal.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// A new wrapper owns no block. Until _ptr holds an address, a release only clears an
        /// already null pointer.
        /// </summary>
        public unsafe NativeLabelDefine()
        {
            _ptr = null;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Same release pattern as NativeLabelDefine, applied to Detail.NativeDefineEnumerableData.
    /// </summary>
    internal class NativeDefineEnumerable : IDisposable
    {
        /// <summary>
        /// Null until a block is attached. ReleaseNative is the only place it is freed and cleared.
        /// </summary>
        private unsafe Detail.NativeDefineEnumerableData* _ptr;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            // The local copy keeps the null test, the offset read and the free on one address.
            Detail.NativeDefineEnumerableData* n = _ptr;
            if (n != null)
            {
                // The byte pointer arithmetic ignores the declared fields, so
                // NativeDefineEnumerableData must keep the released int at byte 4. A negative
                // value is passed on as a large unsigned number.
                uint num = (uint)(*(int*)((byte*)n + 4));
                if (num != 0u)
                {
                    Module1.alo(num);
                }

                // The block is freed as 8 bytes, so this size must match Detail.NativeDefineEnumerableData.
                Module1.delete((void*)n, 8u);
            }

            // After this, a repeated Dispose or Destroy finds null and frees nothing.
            _ptr = null;
            // Holds the wrapper alive until the native calls finish.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both values of disposing lead to the same release.
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization once explicit disposal has run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Starts with no block, so disposing a fresh instance makes no native call.
        /// </summary>
        public unsafe NativeDefineEnumerable()
        {
            _ptr = null;
        }
    }
}

namespace Mileria.GXW3.Standard
{
    /// <summary>
    /// Same release pattern as NativeLabelDefine, applied to Detail.NativeDefineEnumeratorData.
    /// </summary>
    internal class NativeDefineEnumerator : IDisposable
    {
        /// <summary>
        /// Owned pointer. Null means there is nothing to release.
        /// </summary>
        private unsafe Detail.NativeDefineEnumeratorData* _ptr;
        private void Destroy()
        {
            ReleaseNative();
        }
        private unsafe void ReleaseNative()
        {
            // A single read of the field feeds the null test, the offset read and the free.
            Detail.NativeDefineEnumeratorData* n = _ptr;
            if (n != null)
            {
                // Same fixed offset 4 as the other wrappers. Both the layout of
                // NativeDefineEnumeratorData and the 8-byte free size depend on it.
                uint num = (uint)(*(int*)((byte*)n + 4));
                if (num != 0u)
                {
                    Module1.alo(num);
                }

                // The block is freed as 8 bytes, so this size must match Detail.NativeDefineEnumeratorData.
                Module1.delete((void*)n, 8u);
            }

            // Resetting to null stops a second release from freeing the block twice.
            _ptr = null;
            // Keeps the wrapper reachable until the native calls above have returned.
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The release does not depend on the disposing argument.
            ReleaseNative();
        }

        public void Dispose()
        {
            // Routes explicit disposal through the virtual overload so overrides run.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe NativeDefineEnumerator()
        {
            // No block is owned at construction.
            _ptr = null;
        }
    }
}

namespace Mileria.GXW3.Labels.Managed
{
    /// <summary>材料数据の比較ステータス</summary>
    
    public enum CompareStatusEnum : int
    {
        /// <summary>
        /// Invalid is 0, which is also the value of an uninitialized CompareStatusEnum. Unequal and
        /// Equal are 1 and 3, and no member has the value 2.
        /// </summary>
        Invalid = 0,
        Unequal = 1,
        Equal = 3,
    }

    /// <summary>材料数据のコンパイル状態</summary>
    
    public enum CompileStateEnum : int
    {
        /// <summary>
        /// UnCompiled is 0 and is therefore the default. The states run consecutively from 0 to 4.
        /// </summary>
        UnCompiled = 0,
        CompiledNoModify = 1,
        CompiledModify = 2,
        Deleted = 3,
        Unknown = 4,
    }

    /// <summary>Data型情報</summary>
    public struct DataType
    {
        /// <summary>Data型ID</summary>

        public DataTypeEnum TypeId;
        /// <summary>Data型テキスト</summary>

        public string TypeText;
    }

    /// <summary>データ型</summary>
    
    public enum DataTypeEnum : int
    {
        /// <summary>
        /// No member has the value 0, so a default DataType.TypeId holds 0, which matches none of
        /// these names.
        /// </summary>
        Bool = 1,
        Word = 2,
        DWord = 3,
        Int = 4,
        DInt = 5,
        Real = 6,
        LReal = 7,
        Time = 8,
        String = 9,
        WString = 10,
        Pointer = 11,
        Timer = 12,
        Counter = 13,
        LCounter = 14,
        RetentiveTimer = 15,
        LRetentiveTimer = 16,
        LTimer = 17,
        /// <summary>
        /// Unknown sits at 99, apart from the elementary codes 1 to 17 and from the codes that
        /// start at 201.
        /// </summary>
        Unknown = 99,
        /// <summary>
        /// From here the codes run consecutively from 201 up to Dummydevice at 262. The values 263
        /// and 264 have no name.
        /// </summary>
        Any = 201,
        Any_Bitaddr = 202,
        Any_Wordaddr = 203,
        Any_String = 204,
        Anystring_Single = 205,
        Anystring_Double = 206,
        Any_Elementary = 207,
        Any_Elementary_Iec = 208,
        Any_Magnitude = 209,
        Any_Num = 210,
        Any_Bool = 211,
        Any_Int = 212,
        Any_Signed = 213,
        Any_Unsigned = 214,
        Any_Real = 215,
        Anyreal_64 = 216,
        Anyreal_32 = 217,
        Any_Bit = 218,
        Any_Derived = 219,
        Any16 = 220,
        Any16_S = 221,
        Any16_U = 222,
        Any32 = 223,
        Any32_S = 224,
        Any32_U = 225,
        Any64 = 226,
        Any64_S = 227,
        Any64_U = 228,
        Any_Struct = 229,
        Anyword_Array = 230,
        Any16_Array = 231,
        Any16_S_Array = 232,
        Any16_U_Array = 233,
        Any32_Array = 234,
        Any32_S_Array = 235,
        Any32_U_Array = 236,
        Any64_Array = 237,
        Any64_S_Array = 238,
        Any64_U_Array = 239,
        Any_Real_Array = 240,
        Any_Real_32_Array = 241,
        Any_Real_64_Array = 242,
        Any_String_Array = 243,
        Anystring_Single_Array = 244,
        Anystring_Double_Array = 245,
        Anybit_Array = 246,
        Lint = 247,
        Uint_Word = 248,
        Udint_Dword = 249,
        Ulint_Lword = 250,
        Uint = 251,
        Udint = 252,
        Ulint = 253,
        Lword = 254,
        Date = 255,
        Time2 = 256,
        Kbit64 = 257,
        Kbit32 = 258,
        Kbit16 = 259,
        Wdevice = 260,
        Bdevice = 261,
        Dummydevice = 262,
        /// <summary>
        /// Codes resume at 265 and run consecutively up to Any_Bool_or_Pointer at 304.
        /// </summary>
        Fb = 265,
        Fun = 266,
        Struct = 267,
        Struct_Member = 268,
        Bit_Array = 269,
        Struct_Array = 270,
        String_Array = 271,
        Wstring_Array = 272,
        Lint_Array = 273,
        Ulint_Lword_Array = 274,
        Dint_Array = 275,
        Udint_Dword_Array = 276,
        Int_Array = 277,
        Uint_Word_Array = 278,
        Real_Array = 279,
        Lreal_Array = 280,
        Time_Array = 281,
        /// <summary>
        /// None is 282, not 0, so it differs from the enum's default value.
        /// </summary>
        None = 282,
        Wstring_1 = 283,
        Wstring_8 = 284,
        Wstring_4 = 285,
        Wstring_6 = 286,
        Wstring_11 = 287,
        Wstring_13 = 288,
        Wstring_24 = 289,
        Void = 290,
        Any_Simple = 291,
        Structure = 292,
        String_1 = 293,
        String_8 = 294,
        String_4 = 295,
        String_6 = 296,
        String_11 = 297,
        String_13 = 298,
        String_24 = 299,
        Int_0_3 = 300,
        Any16_or_String_Single = 301,
        Any_Dt = 302,
        Any_Tm = 303,
        Any_Bool_or_Pointer = 304,
        /// <summary>
        /// In hex the three Core values are 0x2000, 0x3000 and 0x5000. Each lies within bits 12 to
        /// 14, so ANDing any of them with CoreMask (0x7000) returns it unchanged, for example
        /// 0x5000 &amp; 0x7000 = 0x5000.
        /// </summary>
        CoreString = 8192,
        CoreWString = 12288,
        CoreUnknown = 20480,
        /// <summary>
        /// CoreMask is 0x7000 and covers exactly bits 12, 13 and 14.
        /// </summary>
        CoreMask = 28672,
        /// <summary>
        /// CoreStringLengthMask is 0xFF, the low eight bits. It shares no bit with CoreMask, so the
        /// two masks select separate parts of an int.
        /// </summary>
        CoreStringLengthMask = 255,
    }

    /// <summary>列マスク情報（Define）</summary>
    [Flags]
    public enum DefineColumnMask : long
    {
        /// <summary>Define id</summary>
        DefineId = 0x00000001,
        /// <summary>追跡id</summary>
        TraceId = 0x00000002,
        /// <summary>テーブルの行番号</summary>
        Row = 0x00000004,
        /// <summary>変数属性</summary>
        DefineAttribute = 0x00000008,
        /// <summary>変数名</summary>
        LabelName = 0x00000010,
        /// <summary>DataタイプID</summary>
        TypeId = 0x00000020,
        /// <summary>Data型名</summary>
        TypeText = 0x00000040,
        /// <summary>配列</summary>
        TypeArray = 0x00000080,
        /// <summary>初期値</summary>
        InitialValue = 0x00000100,
        /// <summary>ラベル種別</summary>
        LabelClass = 0x00000200,
        /// <summary>定数値</summary>
        ConstantValue = 0x00000400,
        /// <summary>デバイス割付</summary>
        DeviceAssign = 0x00000800,
        /// <summary>別名</summary>
        AliasName = 0x00001000,
        /// <summary>バッファメモリ更新</summary>
        BufferMemoryRefresh = 0x00002000,
        /// <summary>バッファメモリアドレス</summary>
        BufferMemoryAddress = 0x00004000,
        /// <summary>動作データ属性</summary>
        MotionDataAttribute = 0x00008000,
        /// <summary>備考１</summary>
        Comment1 = 0x00100000,
        /// <summary>備考２</summary>
        Comment2 = 0x00200000,
        /// <summary>備考３</summary>
        Comment3 = 0x00400000,
        /// <summary>備考４</summary>
        Comment4 = 0x00800000,
        /// <summary>備考５</summary>
        Comment5 = 0x01000000,
        /// <summary>備考６</summary>
        Comment6 = 0x02000000,
        /// <summary>備考７</summary>
        Comment7 = 0x04000000,
        /// <summary>備考８</summary>
        Comment8 = 0x08000000,
        /// <summary>備考９</summary>
        Comment9 = 0x10000000,
        /// <summary>備考１０</summary>
        Comment10 = 0x20000000,
        /// <summary>備考１１</summary>
        Comment11 = 0x40000000,
        /// <summary>備考１２</summary>
        Comment12 = 0x80000000,
        /// <summary>備考１３</summary>
        Comment13 = 0x100000000,
        /// <summary>備考１４</summary>
        Comment14 = 0x200000000,
        /// <summary>備考１５</summary>
        Comment15 = 0x400000000,
        /// <summary>備考１６</summary>
        Comment16 = 0x800000000,
        /// <summary>備考</summary>
        Remarks = 0x1000000000,
        /// <summary>システムラベル関係情報</summary>
        SystemLabelRelation = 0x2000000000,
        /// <summary>システムラベル名</summary>
        SystemLabelName = 0x4000000000,
        /// <summary>システムラベル属性</summary>
        SystemLabelAttribute = 0x8000000000,
        /// <summary>システムラベル登録先</summary>
        SystemLabelRegister = 0x10000000000,
        /// <summary>ユニット名</summary>
        UnitName = 0x20000000000,
        /// <summary>ユニットXY</summary>
        UnitXY = 0x40000000000,
        /// <summary>動的転送変数</summary>
        DynamicTransferVariable = 0x80000000000,
        /// <summary>ハードウェア名拡張</summary>
        HardwareNameExtension = 0x100000000000,
        /// <summary>No value</summary>
        None = 0,
        /// <summary>All values are set</summary>
        All = 0x1FFFFFF0FFFF,
        /// <summary>
        /// Evaluates to 0xE0. The literal 0x60 is the same two bits as TypeId | TypeText, and
        /// TypeArray adds 0x80, so all three type columns are selected.
        /// </summary>
        Type = 0x60 | TypeId | TypeText | TypeArray,
        /// <summary>
        /// Evaluates to 0x1800, the device-assignment and alias columns together.
        /// </summary>
        DeviceAndAlias = DeviceAssign | AliasName,
        /// <summary>
        /// Covers bits 20 to 35, giving 0xFFFF00000. Every combined mask below that includes all
        /// sixteen comment columns contains this value.
        /// </summary>
        CommentAll = Comment1 | Comment2 | Comment3 | Comment4 | Comment5 | Comment6 | Comment7 | Comment8 | Comment9 | Comment10
            | Comment11 | Comment12 | Comment13 | Comment14 | Comment15 | Comment16,
        /// <summary>
        /// Read bit by bit, this selects bits 2 to 15 (Row through MotionDataAttribute) and bits 20
        /// to 39 (Comment1 through SystemLabelAttribute). It leaves out DefineId, TraceId,
        /// SystemLabelRegister, UnitName, UnitXY, DynamicTransferVariable and
        /// HardwareNameExtension.
        /// </summary>
        Export = 0xFFFFF0FFFC,
        /// <summary>
        /// Has the same bits 2 to 35 as Export plus bit 36 (Remarks), and none of the system label
        /// bits, so every column it selects is also in Export.
        /// </summary>
        CopyAndPaste =
        0x1FFFF0FFFC,
        /// <summary>
        /// Selects DefineId through TypeArray, InitialValue, LabelClass, ConstantValue,
        /// MotionDataAttribute and Comment1 to Comment16. DeviceAssign, AliasName, both buffer
        /// memory bits and Remarks are clear.
        /// </summary>
        LocalMask =
        0xFFFF087FF,
        /// <summary>
        /// Compared with LocalMask, this drops LabelClass and ConstantValue and adds
        /// BufferMemoryRefresh (0x2000). It keeps bits 0 to 8, MotionDataAttribute and the sixteen
        /// comments.
        /// </summary>
        StructMask =
        0xFFFF0A1FF,
        /// <summary>
        /// Groups the two highest single bits, 43 and 44, which neither Export nor CopyAndPaste
        /// includes.
        /// </summary>
        DtvHne = DynamicTransferVariable | HardwareNameExtension,
        /// <summary>
        /// Shares the value 1 with DefineId. ToString of that value may return either name, so
        /// compare by value, not by text.
        /// </summary>
        First = DefineId,
    }

    /// <summary>FB種別</summary>
    
    public enum FBTypeEnum : int
    {
        /// <summary>非FB</summary>
        NonFB = 0,
        /// <summary>インラインFB</summary>
        Macro = 1,
        /// <summary>サブルーチンFB</summary>
        Subroutine = 2,
    }

    /// <summary>条件</summary>
    
    public enum FilterConditionEnum : int
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>等しい</summary>
        Equal = 1,
        /// <summary>等しくない</summary>
        NotEqual = 2,
        /// <summary>含む</summary>
        Contain = 3,
        /// <summary>含まない</summary>
        NotContain = 4,
        /// <summary>接頭辞</summary>
        BeginWith = 5,
        /// <summary>接尾辞</summary>
        EndWith = 6,
    }

    /// <summary>フィルタ条件</summary>
    
    public enum FilterOperationEnum : int
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>これ</summary>
        One = 1,
        /// <summary>かつ</summary>
        And = 2,
        /// <summary>または</summary>
        Or = 3,
        /// <summary>次の中</summary>
        In = 4,
    }

    /// <summary>列マスク情報（Instance）</summary>
    [Flags]
    public enum InstanceColumnMask : ulong
    {
        /// <summary>Instance id</summary>
        InstanceId = 0x00000001,
        /// <summary>追跡id</summary>
        TraceId = 0x00000002,
        /// <summary>インスタンスのキー</summary>
        InstanceKey = 0x00000004,
        /// <summary>インスタンスIndexキー</summary>
        InstanceRowKey = 0x00000008,
        /// <summary>初期値</summary>
        InitialValue = 0x00000010,
        /// <summary>動作データ属性</summary>
        MotionDataAttribute = 0x00000020,
        /// <summary>ラベルエリアOffset</summary>
        LabelOffset = 0x00000100,
        /// <summary>ラッチエリアOffset</summary>
        LatchOffset = 0x00000200,
        /// <summary>PMエリアOffset</summary>
        PmAreaOffset = 0x00000400,
        /// <summary>ラベルエリア使用量</summary>
        LabelCapacity = 0x00000800,
        /// <summary>ラッチエリア使用量</summary>
        LatchCapacity = 0x00001000,
        /// <summary>PMエリア使用量</summary>
        PmAreaCapacity = 0x00002000,
        /// <summary>ワード使用量</summary>
        WordCapacity = 0x00004000,
        /// <summary>ビット使用量</summary>
        BitCapacity = 0x00008000,
        /// <summary>Bit位置指定</summary>
        BitPosition = 0x00010000,
        /// <summary>デバイス割付</summary>
        DeviceAssign = 0x00020000,
        /// <summary>手動設定</summary>
        ManualSet = 0x00040000,
        /// <summary>BITデバイス割付</summary>
        UseBit = 0x00080000,
        /// <summary>WORDデバイス初期値</summary>
        InitWord = 0x00100000,
        /// <summary>WORDデバイスオフセット</summary>
        WordOffset = 0x00200000,
        /// <summary>BITデバイス初期値</summary>
        InitBit = 0x00400000,
        /// <summary>BITデバイスオフセット</summary>
        BitOffset = 0x00800000,
        /// <summary>配列Index</summary>
        ArrayIndexes = 0x01000000,
        /// <summary>配列Index初期値</summary>
        ArrayInitialValue = 0x02000000,
        /// <summary>No value</summary>
        None = 0,
        /// <summary>
        /// Shares the value 1 with InstanceId. No member uses bits 6 and 7 (0x40 and 0x80), because
        /// the values jump from MotionDataAttribute at 0x20 to LabelOffset at 0x100.
        /// </summary>
        First = InstanceId,
    }
    /// <summary>変数配列の要素アクセスに使われる配列の添字情報。
    /// 配列表示でも、構造体表示でも利用される。</summary>
    public struct InstanceIndex
    {
        /// <summary>
        ///配列の次元。
        ///1次配列のとき1、2次配列のとき2、3次配列のとき3の値をとる。  
        /// </summary>
        public int rank;
        /// <summary>添字。（1次元目）</summary>
        public int index1;
        /// <summary>添字。（2次元目）</summary>
        public int index2;
        /// <summary>添字。（3次元目） </summary>
        public int index3;
    }
    /// <summary>
    /// GXW3ラベルライブラリ標準仕様において、変数型名の配列表現を表す<br />
    /// 例) "[1..3, -1..1, 3..4]"
    /// ↓
    /// {3, {{1,3}, {-1,1}, {3,2}} }"<br />
    /// </summary>
    public struct LabelArrayRangeType
    {
        /// <summary>要素範囲（ex [4..6], -1, 3）の下限</summary>
        public int start;
        /// <summary>要素範囲（ex [4..6], -1, 3）の要素数</summary>
        public uint size;
    }
    /// <summary>
    /// GXW3ラベルライブラリ標準仕様において、変数型名の配列表現を表す<br />
    /// 例) "[1..3, -1..1, 3..4]"
    /// ↓
    /// {3, {{1,3}, {-1,1}, {3,2}} }"<br />
    /// </summary>
    public struct LabelArrayType
    {
        /// <summary>
        ///次元。
        ///1次配列のとき1、2次配列のとき2、3次配列のとき3の値をとる。
        /// </summary>
        public int rank;
        /// <summary>配列構成情報。
        /// range[0]は添字の小さい方。range[1]は添字の中間の情報。range[2]は添字が大きい方。
        /// ケンバツできないメンバは{0,0}が設定される。</summary>
        public LabelArrayRangeType[] range;
    }
    /// <summary>ラベルクラス</summary>
    
    public enum LabelClassEnum : int
    {
        /// <summary>一般 グローバルラベル</summary>
        Global = 1,
        /// <summary>定数 グローバルラベル</summary>
        Global_Constant = 2,
        /// <summary>保持 グローバルラベル</summary>
        Global_Retain = 3,
        /// <summary>一般 ローカルラベル</summary>
        Label = 4,
        /// <summary>定数 ローカルラベル</summary>
        Constant = 5,
        /// <summary>保持 ローカルラベル</summary>
        Retain = 6,
        /// <summary>入力 ローカルラベル</summary>
        Input = 7,
        /// <summary>入力保持 ローカルラベル</summary>
        Input_Retain = 8,
        /// <summary>出力 ローカルラベル</summary>
        Output = 9,
        /// <summary>出力保持 ローカルラベル</summary>
        Output_Retain = 10,
        /// <summary>入出力 ローカルラベル</summary>
        In_Out = 11,
        /// <summary>公開 ローカルラベル</summary>
        Public = 12,
        /// <summary>公開保持 ローカルラベル</summary>
        Public_Retain = 13,
        /// <summary>未知ラベル</summary>
        Unknown = 99,
        /// <summary>不正ラベル</summary>
        Invalid = 0,
    }

    /// <summary>Label type</summary>
    
    public enum LabelTypeEnum : int
    {
        /// <summary>
        /// Unknown is 0, the default value.
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Local through FB occupy 0x1401 to 0x1406, and 0x1404 has no name.
        /// </summary>
        Local = 0x1401,
        Global = 0x1402,
        SDT = 0x1403,
        FUN = 0x1405,
        FB = 0x1406,
    }

    /// <summary>ライブラリ種別</summary>
    
    public enum LibraryTypeEnum : int
    {
        /// <summary>
        /// GXW3 is 0, so an uninitialized LibraryTypeEnum reads as GXW3.
        /// </summary>
        GXW3 = 0,
        MSLU = 1,
        USL = 2,
        MSLM = 3,
    }

    /// <summary>手動設定情報</summary>
    
    public enum ManualSetEnum : int
    {
        /// <summary>
        /// ManualSet_Mix is 0 and is therefore the value of an uninitialized ManualSetEnum.
        /// </summary>
        ManualSet_Mix = 0,
        ManualSet_Manual = 1,
        ManualSet_Auto = 2,
    }
    /// <summary>デバイス情報構造体<br/>
    /// [参考]標準ラベルI/F　定義書_v2.0.doc  4.2.6 デバイス構造体(ODEVICECODE)<br/>
    /// </summary>
    public struct ODEVICECODE
    {
        /// <summary>MELSEC-デバイスコード</summary>
        public byte ucDevCode;
        /// <summary>特殊デバイスコード </summary>
        public byte ucExtCode;
        /// <summary>デバイス基本番号 </summary>
        public uint dwDevNo;
        /// <summary>デバイスサブ番号</summary>
        public uint dwExtNo;
        /// <summary>デバイス性格</summary>
        public ushort wDevModCmpst;
        /// <summary>リフレッシュ</summary>
        public ushort wDevModInfo;
        /// <summary>特殊リンクゲート機器性格</summary>
        public byte ucExtModCmpst;
        /// <summary>特殊リンクゲートデバイスバッファークリア </summary>
        public byte ucExtModInfo;
        /// <summary>ビットインデックス番号 </summary>
        public uint dwDevCIdxNo;
        /// <summary>特殊リンクゲートインデックス基準番号 </summary>
        public uint dwExtCIdxNo;
    }
    /// <summary>権限情報</summary>
    
    public enum PermissionMask : int
    {
        /// <summary>読込権限</summary>
        Read = 0x1,
        /// <summary>書込権限</summary>
        Write = 0x2,
        /// <summary>削除権限</summary>
        Delete = 0x4,
        /// <summary>全権限</summary>
        Full = 0x7,
        /// <summary>権限なし</summary>
        None = 0x0,
        /// <summary>
        /// RD is 0x5, the same bits as Read | Delete, and Full (0x7) contains it. Read | Write
        /// (0x3) has no name, and without a [Flags] attribute ToString prints it as 3.
        /// </summary>
        RD = 0x5,
    }
    /// <summary>replace define id type</summary>
    public struct ST_REP_DEFINEID
    {
        /// <summary>追跡id</summary>

        public ulong traceID;
        /// <summary>行番号</summary>

        public int RowID;
    }

    /// <summary>SafetyType</summary>
    
    public enum SafetyTypeEnum : int
    {
        /// <summary>スタンダード</summary>
        Standard = 0,
        /// <summary>セーフティプロジェクト - 共通</summary>
        SafetyCommon = 1,
        /// <summary>セーフティプロジェクト - セーフティ</summary>
        Safety = 2,
    }

    /// <summary>Scope type</summary>
    
    public enum ScopeTypeEnum : int
    {
        /// <summary>変数IDに対応する変数の表示・更新</summary>
        Tid = 0,
        /// <summary>グローバル変数表示</summary>
        Global = 1,
        /// <summary>ローカル変数表示</summary>
        Local = 2,
        /// <summary>ローカル変数とグローバル変数の表示及び更新</summary>
        LocalAndGlobal = 3,
    }

    /// <summary>列マスク情報</summary>
    [Flags]
    public enum StateColumnMask : ulong
    {
        /// <summary>No value</summary>
        None = 0x00000000,
        /// <summary>Define id is set</summary>
        First = DefineId,
        /// <summary>Define id</summary>
        DefineId = 0x1,
        /// <summary>追跡id</summary>
        TraceId = 0x00000002,
        /// <summary>テーブルの行番号</summary>
        RowNo = 0x00000004,
        /// <summary>ワーニング</summary>
        Warning = 0x00000008,
        /// <summary>エラー</summary>
        Error = 0x00000010,
        /// <summary>コンパイル状態</summary>
        Compiled = 0x00000020,
    }

    /// <summary>システムラベル収容リストID型</summary>
    public struct SystemLabelUniqueId
    {
        /// <summary>追跡id</summary>
        public ulong TraceId;
        /// <summary>リストが属するプロジェクトのプロジェクトID</summary>
        public uint ProjectId;
        /// <summary>リストID</summary>
        public uint ListId;
        /// <summary>本テーブルにおけるこのシステムラベルに固有のIndex値</summary>
        public uint Id;
    }

    /// <summary>タグ種別</summary>
    
    public enum TagTypeEnum : int
    {
        /// <summary>タグなし</summary>
        NoTag = 0,
        /// <summary>ユーザ定義FBへタグ指定された場合のBASIC TAG</summary>
        TagFBUserDefined = 1,
        /// <summary>メーカ定義FBへタグ指定された場合のBASIC TAG</summary>
        TagFBMakerDefined = 2,
        /// <summary>アクセスFBへタグ指定された場合のBASIC TAG</summary>
        TagAccessFB = 3,
        /// <summary> 一般演算FBへタグ指定された場合のBASIC TAG</summary>
        GeneralProcessFB = 4,
        /// <summary>データ型DUTへタグ指定された場合のBASIC TAG </summary>
        TagDataSDT = 5,
        /// <summary>ラベル定義拡張タグ</summary>
        PTag = 6,
    }

    /// <summary>GXW3ラベルAPIバージョン情報</summary>
    public struct VersionInfo
    {
        /// <summary>バージョン： エディション</summary>
        public int edition;
        /// <summary>バージョン： メジャー</summary>
        public int major;
        /// <summary>バージョン： マイナー</summary>
        public int minor;
        /// <summary>バージョン： ビルド</summary>
        public int build;
        /// <summary>バージョン： 分割版</summary>
        public int devision;
    }
}
