/*
 * Models PLC device addresses as a unit part (DeviceCodeSet) and a number part (DeviceNoSet),
 * which DeviceSet joins with a bit width. DeviceSet can be rebuilt from a string such as
 * "1.2.3.True-0.100.3-16": the parts are split on '-', then each part is split on '.'. Equality
 * and hashing are defined on the field values, so these objects can serve as dictionary keys.
 * DeviceInitRange and DeviceRange pair a DeviceSet with a count. SetValueType and DisplayTypeData
 * also hold plain numeric codes for edit operations and display formats.
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// SetValueType
    /// </summary>
    public class SetValueType
    {
        /// <summary>
        /// 入力
        /// </summary>
        public static int Input = 1;
        /// <summary>
        /// 削除
        /// </summary>
        public static int Delete = 2;
        /// <summary>
        /// 貼り付け
        /// </summary>
        public static int Paste = 3;
        /// <summary>
        /// 塗りつぶし
        /// </summary>
        public static int Fill = 4;
        /// <summary>
        /// 入力(テキスト入力)
        /// </summary>
        public static int InputText = 5;
        /// <summary>
        /// Undo/Redo
        /// </summary>
        public static int UndoRedo = 6;
    }
    
    /// <summary>
    /// Unitデバイス情報
    /// </summary>
    public class DeviceCodeSet
    {
        /// <summary>
        /// Together these four fields identify the unit. Equals and GetHashCode use all four of
        /// them.
        /// </summary>
        byte devCode;
        byte extCode;
        uint extNo;
        bool isLocal;

        /// <summary>
        /// 局指定
        /// </summary>
        public byte DevCode
        {
            get { return this.devCode; }
            set { this.devCode = value; }
        }

        /// <summary>
        /// 拡張デバイスコード
        /// </summary>
        public byte ExtCode
        {
            get { return this.extCode; }
            set { this.extCode = value; }
        }

        /// <summary>
        /// 拡張ユニット番号
        /// </summary>
        public uint ExtNo
        {
            get { return this.extNo; }
            set { this.extNo = value; }
        }

        /// <summary>
        /// ローカルユニット(内蔵)ならTRUE
        /// </summary>
        public bool IsLocal
        {
            get { return this.isLocal; }
            set { this.isLocal = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCodeSet( string value )
        {
            this.devCode = 0;
            this.extCode = 0;
            this.extNo = 0;
            this.isLocal = false;

            // The expected form is "devCode.extCode.extNo.isLocal", for example "1.2.3.True" gives
            // 1, 2, 3 and true.
            string[] splitStr = value.Split('.');

            // Debug.Assert runs only in debug builds. In other builds, fewer than four parts throw
            // IndexOutOfRangeException at the indexing below, and any parts after the fourth are
            // ignored.
            System.Diagnostics.Debug.Assert(4 == splitStr.Length);

            // On failure, each TryParse writes 0 or false to its field rather than throwing.
            // bool.TryParse accepts only "True" or "False", in any case, so "1" yields false.
            byte.TryParse(splitStr[0], out this.devCode);
            byte.TryParse(splitStr[1], out this.extCode);
            uint.TryParse(splitStr[2], out this.extNo);
            bool.TryParse(splitStr[3], out this.isLocal);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCodeSet(byte devCode, byte extCode, uint extNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool isLocal)
        {
            // isLocal is marshalled as a one-byte boolean, so interop callers pass a single byte.
            this.devCode = devCode;
            this.extCode = extCode;
            this.extNo = extNo;
            this.isLocal = isLocal;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCodeSet(byte devCode, byte extCode, uint extNo)
        {
            // This constructor leaves isLocal false, so the object equals one built with isLocal
            // passed as false.
            this.devCode = devCode;
            this.extCode = extCode;
            this.extNo = extNo;
            this.isLocal = false;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceCodeSet()
        {
            this.devCode = 0;
            this.extCode = 0;
            this.extNo = 0;
            this.isLocal = false;
        }

        /// <summary>
        /// 等値比較判定
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Null, or an object that is not a DeviceCodeSet, gives false. Otherwise the objects
            // are equal only if all four fields match.
            if (null == obj)
            {
                return false;
            }

            DeviceCodeSet casted = obj as DeviceCodeSet;
            if (null == casted)
            {
                return false;
            }

            if (this.devCode == casted.devCode
                && this.extCode == casted.extCode
                && this.extNo == casted.extNo
                && this.isLocal == casted.isLocal)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ハッシュ値作成
        /// </summary>
        public override int GetHashCode()
        {
            int isLocalCode = isLocal ? 1 : 0;
            // Shift binds tighter than ^ and |. For devCode 1, extCode 2, extNo 3 and isLocal
            // true: (1<<7|2)=130, 130<<15=4259840, ^3=4259843, <<1=8519686, |1=8519687. Objects
            // that are equal always produce the same value.
            return ((this.devCode << 7 | this.extCode) << 15 ^ (int)this.extNo) << 1 | isLocalCode;
        }
    }

    /// <summary>
    /// デバイス番号情報
    /// </summary>
    public class DeviceNoSet
    {
        /// <summary>
        /// These fields hold a 64-bit device serial split into two 32-bit halves, plus a bit
        /// number.
        /// </summary>
        uint devNoHigh;
        uint devNoLow;
        byte bitNo;

        /// <summary>
        /// デバイス通番上位32ビット
        /// </summary>
        public uint DevNoHigh
        {
            get { return this.devNoHigh; }
        }

        /// <summary>
        /// デバイス通番下位32ビット
        /// </summary>
        public uint DevNoLow
        {
            get { return this.devNoLow; }
        }

        /// <summary>64ビットに編集したデバイス通番</summary>
        public ulong DevNo
        {
            // The two halves are rejoined into one value. For example, high 1 and low 5 give
            // 0x100000005, which is 4294967301.
            get { return ((ulong)this.devNoHigh << 32 | this.devNoLow); }
        }

        /// <summary>
        /// ビット番号
        /// </summary>
        public byte BitNo
        {
            get { return this.bitNo; }
        }

        /// <summary>
        /// ビットオフセット
        /// ビット番号から1を引いた値(ビット番号が0なら0)
        /// </summary>
        public int BitOffset
        {
            get
            {
                byte bit = this.bitNo;

                // A bit number of 0 maps to offset 0, and so does 1. A bit number of 3 maps to 2.
                // After Clear, bitNo is 0xFF, so this returns 254.
                if (bit > 0)
                {
                    return (bit - 1);
                }
                return 0;
            }
        }

        /// <summary>
        /// 文字列から設定
        /// </summary>
        /// <param name="szDevNo">"上位.下位.ビット番号"形式の文字列</param>
        public DeviceNoSet(string szDevNo)
        {
            this.devNoHigh = 0;
            this.devNoLow = 0;
            this.bitNo = 0;

            //文字列を分割
            string[] splitStr = szDevNo.Split('.');
            // The expected form is "high.low.bit", for example "0.100.3". As in DeviceCodeSet, the
            // assert runs only in debug builds, and fewer parts throw at the indexing below.
            System.Diagnostics.Debug.Assert(3 == splitStr.Length);

            // Any part that fails to parse leaves its field at 0.
            uint.TryParse(splitStr[0], out this.devNoHigh);
            uint.TryParse(splitStr[1], out this.devNoLow);
            byte.TryParse(splitStr[2], out this.bitNo);
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceNoSet(UInt64 devNo, byte bitNo)
        {
            // The upper 32 bits go to devNoHigh and the truncated lower 32 to devNoLow, the
            // reverse of DevNo. For example, 4294967301 gives high 1 and low 5.
            this.devNoHigh = (uint)(devNo >> 32);
            this.devNoLow = (uint)(devNo);
            this.bitNo = bitNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceNoSet(uint devNoHigh, uint devNoLow, byte bitNo)
        {
            this.devNoHigh = devNoHigh;
            this.devNoLow = devNoLow;
            this.bitNo = bitNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceNoSet()
        {
            this.devNoHigh = 0;
            this.devNoLow = 0;
            this.bitNo = 0;
        }

        /// <summary>
        /// クリアする
        /// </summary>
        public void Clear()
        {
            // Clear sets every bit to 1, which marks the object as cleared. This is not the
            // all-zero state that the default constructor produces.
            this.devNoHigh = 0xFFFFFFFF;
            this.devNoLow = 0xFFFFFFFF;
            this.bitNo = 0xFF;
        }

        /// <summary>
        /// クリア判定
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool IsCleared()
        {
            // This is true only when all three fields hold their all-ones values, so a freshly
            // constructed DeviceNoSet() is not cleared.
            return (0xFFFFFFFF == this.devNoHigh 
                && 0xFFFFFFFF == this.devNoLow 
                && 0xFF == this.bitNo) ? true : false;
        }

        /// <summary>
        /// 値が等しいのか判定する
        /// </summary>
        /// <returns>同一ならtrue</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool Equals(DeviceNoSet stSrc)
        {
            // This is an overload taking a DeviceNoSet and does not override Equals(object). Calls
            // through an object reference still compare references. stSrc must be non-null,
            // because its fields are read directly.
            if ( (this.devNoHigh == stSrc.devNoHigh)
                && (this.devNoLow == stSrc.devNoLow)
                && (this.bitNo == stSrc.bitNo) )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ハッシュ値作成
        /// </summary>
        public override int GetHashCode()
        {
            // The hash XORs the three field hashes, so values that are equal under
            // Equals(DeviceNoSet) hash alike.
            return this.devNoHigh.GetHashCode()
                ^ (this.devNoLow.GetHashCode() ^ this.bitNo.GetHashCode());
        }
    }

    /// <summary>
    /// デバイス情報
    /// </summary>
    public class DeviceSet
    {
        /// <summary>
        /// These initializers are the only setup the parameterless DeviceSet() gets: a zero unit, a
        /// zero number and a width of 16.
        /// </summary>
        DeviceCodeSet m_codeSet = new DeviceCodeSet();
        DeviceNoSet m_noSet = new DeviceNoSet();
        int m_bitWidth = 16; //ビット幅 BIT16ならば16

        /// <summary>
        /// Unit情報
        /// </summary>
        public DeviceCodeSet CodeSet
        {
            set
            {
                m_codeSet = value;
            }

            get
            {
                return m_codeSet;
            }
        }

        /// <summary>
        /// デバイス番号情報
        /// </summary>
        public DeviceNoSet NoSet
        {
            set
            {
                m_noSet = value;
            }

            get
            {
                return m_noSet;
            }
        }

        /// <summary>
        /// ビット幅情報
        /// </summary>
        public int BitWidth
        {
            set
            {
                this.m_bitWidth = value;
            }

            get
            {
                return this.m_bitWidth;
            }
        }

        /// <summary>
        /// 文字列からデバイスを作成するためのコンストラクタ
        /// </summary>
        public DeviceSet(string szDevice)
        {
            // Both members are replaced below. The input must have exactly the form
            // "code-number-width", with the code and number parts in the dotted formats their own
            // constructors parse.
            this.m_codeSet = null;
            this.m_noSet = null;
            this.m_bitWidth = 16;

            //文字列を分割
            string[] splitStr = szDevice.Split('-');

            System.Diagnostics.Debug.Assert( 3 == splitStr.Length );

            this.m_codeSet = new DeviceCodeSet(splitStr[0]);
            this.m_noSet = new DeviceNoSet(splitStr[1]);

            // If the width text fails to parse, TryParse writes 0, so m_bitWidth becomes 0 rather
            // than the 16 set above.
            int.TryParse(splitStr[2], out this.m_bitWidth);
        }

        /// <summary>
        /// 1オブジェクト分のデバイスに対するコンストラクタ
        /// </summary>
        public DeviceSet(DeviceCodeSet codeSet, DeviceNoSet noSet, int bitWidth)
        {
            this.m_codeSet = codeSet;
            this.m_noSet = noSet;
            this.m_bitWidth = bitWidth;

            // A null argument is replaced by a fresh zero-valued instance, so Equals and
            // GetHashCode never meet a null from this constructor. Non-null arguments are stored
            // by reference, not copied.
            if (null == codeSet)
            {
                this.m_codeSet = new DeviceCodeSet();
            }

            if (null == noSet)
            {
                this.m_noSet = new DeviceNoSet();
            }
            
            this.m_bitWidth = bitWidth;
        }

        /// <summary>
        /// 1オブジェクト分のデバイスに対するコンストラクタ
        /// </summary>
        public DeviceSet(DeviceCodeSet codeSet, DeviceNoSet noSet)
        {
            this.m_codeSet = codeSet;
            this.m_noSet = noSet;
            this.m_bitWidth = 16;

            if (null == codeSet)
            {
                this.m_codeSet = new DeviceCodeSet();
            }

            if (null == noSet)
            {
                this.m_noSet = new DeviceNoSet();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceSet(byte devCode, byte extCode, uint extNo, uint devNoHigh, uint devNoLow, byte bitNo)
        {
            // isLocal is false here and the width is 16, matching the three-argument DeviceCodeSet
            // constructor.
            this.m_codeSet = new DeviceCodeSet(devCode, extCode, extNo);
            this.m_noSet = new DeviceNoSet(devNoHigh, devNoLow, bitNo);
            this.m_bitWidth = 16;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceSet()
        {
        }

        /// <summary>
        /// 比較(DeviceCodeSetとDeviceNoSetで比較している)
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(System.Object obj)
        {
            bool true_val = true;

            if (null == obj)
            {
                return false;
            }

            DeviceSet casted = obj as DeviceSet;

            if (null == casted)
            {
                return false;
            }

            // Only the unit and number parts are compared; BitWidth is ignored, so the same device
            // with widths 16 and 32 is equal. m_noSet.Equals resolves to the DeviceNoSet overload.
            // Both members must be non-null, which the constructors ensure but the property
            // setters do not.
            if (true_val == m_codeSet.Equals(casted.m_codeSet)
                && true_val == m_noSet.Equals(casted.m_noSet))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// ハッシュ値作成（DeviceCodeSetとDeviceNoSetで比較している）
        /// </summary>
        public override int GetHashCode()
        {
            // Width is left out of the hash, matching Equals, so devices that are equal always
            // hash alike.
            return this.m_noSet.GetHashCode() 
                ^ this.m_codeSet.GetHashCode();
        }
    }

    /// <summary>
    /// 他書式
    /// </summary>
    public class DisplayTypeData
    {
        /// <summary>1ビット/行</summary>
        public static UInt16 DispTypeSingleBit = 0;
        /// <summary>ビット/ワード混在</summary>
        public static UInt16 DispTypeBitWord = 1;
        /// <summary>Ｋ/Ｙ/Ｍ形式</summary>
        public static UInt16 DispTypeBits = 2;
        /// <summary>ワード単位</summary>
        public static UInt16 DispTypeWord = 3;

        /// <summary>符号付16ビット</summary>
        public static UInt16 DataType16Bit = 0;
        /// <summary>符号無16ビット</summary> 
        public static UInt16 DataTypeU16Bit = 1;
        /// <summary>符号付32ビット</summary> 
        public static UInt16 DataType32Bit = 2;
        /// <summary>符号無32ビット</summary> 
        public static UInt16 DataTypeU32Bit = 3;
        /// <summary>符号付64ビット</summary> 
        public static UInt16 DataType64Bit = 10;
        /// <summary>符号無64ビット</summary> 
        public static UInt16 DataTypeU64Bit = 11;
        /// <summary>32ビット実数</summary> 
        public static UInt16 DataType32Real = 4;
        /// <summary>64ビット実数</summary> 
        public static UInt16 DataType64Real = 5;

        /// <summary>文字列</summary>
        public static UInt16 TextTypeString = 4;
        /// <summary>ユニコード文字列</summary>
        public static UInt16 TextTypeUnicode = 5;

        /// <summary>10進数</summary>
        public static UInt16 HexType10 = 0;
        /// <summary>16進数</summary>
        public static UInt16 HexType16 = 1;

        /// <summary>0-Fの順に表示(左から右)</summary>
        public static UInt16 BitOrderType0F = 0;
        /// <summary>F-0の順に表示(左から右)</summary>
        public static UInt16 BitOrderTypeF0 = 1;

        /// <summary>ビットデバイスのポイント数を10点にする</summary>
        public static UInt16 PointsBitWord10 = 0;
        /// <summary>ビットデバイスのポイント数を16点にする</summary>
        public static UInt16 PointsBitWord16 = 1;
        /// <summary>マルチビット(3bit32)のポイント数1</summary>
        public static UInt16 PointsWordMulti1 = 32;
        /// <summary>マルチビット(3bit32)のポイント数8</summary>
        public static UInt16 PointsWordMulti8 = 0;
        /// <summary>マルチビット(3bit32)のポイント数10</summary>
        public static UInt16 PointsWordMulti10 = 16;

        /// <summary>
        /// Each field holds one value from the matching constant group above. The groups reuse
        /// numbers: 4 is both DataType32Real and TextTypeString. A value means something only
        /// within its own group.
        /// </summary>
        private UInt16 dispType;
        private UInt16 dataType;
        private UInt16 textType;
        private UInt16 hexType;
        private UInt16 bitOrderType;
        private UInt16 points;

        /// <summary>
        /// DispType
        /// </summary>
        public UInt16 DispType { set { dispType = value; } get { return dispType; } }

        /// <summary>
        /// DataType
        /// </summary>
        public UInt16 DataType { set { dataType = value; } get { return dataType; } }

        /// <summary>
        /// TextType
        /// </summary>
        public UInt16 TextType { set { textType = value; } get { return textType; } }

        /// <summary>
        /// HexType
        /// </summary>
        public UInt16 HexType { set { hexType = value; } get { return hexType; } }

        /// <summary>
        /// BitOrderType
        /// </summary>
        public UInt16 BitOrderType { set { bitOrderType = value; } get { return bitOrderType; } }

        /// <summary>
        /// Points
        /// </summary>
        public UInt16 Points { set { points = value; } get { return points; } }

        /// <summary>
        /// Copyコンストラクタ
        /// </summary>
        /// <param name="src">元データ</param>
        public DisplayTypeData(DisplayTypeData src)
        {
            // All six fields are copied. A null src throws NullReferenceException.
            dispType = src.dispType;
            dataType = src.dataType;
            textType = src.textType;
            hexType = src.hexType;
            bitOrderType = src.bitOrderType;
            points = src.points;
        }

        /// <summary>コンストラクタ</summary>
        public DisplayTypeData()
        {
        }

        /// <summary>
        /// DisplayType Copy
        /// </summary>
        /// <param name="src">Copy元</param>
        public virtual void Copy(DisplayTypeData src)
        {
            // Unlike the copy constructor, this overwrites the existing instance in place, so
            // every holder of this reference sees the new format.
            dispType = src.dispType;
            dataType = src.dataType;
            textType = src.textType;
            hexType = src.hexType;
            bitOrderType = src.bitOrderType;
            points = src.points;
        }
    }

    /// <summary>
    /// デバイス初期値情報
    /// </summary>
    public class DeviceInitRange
    {
        /// <summary>デバイス（デバイスコードセット、デバイスNoセット）</summary>
        private DeviceSet m_device;

        /// <summary>デバイスマクロ数</summary>
        private Int16 m_deviceSize;

        /// <summary>コメント</summary>
        private String m_comment;

        /// <summary>デバイス（デバイスコードセット、デバイスNoセット）</summary>
        public DeviceSet Device
        {
            set { m_device = value; }
            get { return m_device; }
        }

        /// <summary>デバイスマクロ数</summary>
        public Int16 DeviceSize
        {
            set { m_deviceSize = value; }
            get { return m_deviceSize; }
        }

        /// <summary>コメント</summary>
        public String Comment
        {
            set { m_comment = value; }
            get { return m_comment; }
        }

        /// <summary>
        /// クラスの初期化
        /// </summary>
        public DeviceInitRange()
        {
        }

        /// <summary>
        /// 比較演算子
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool Equals(DeviceInitRange stSrc)
        {
            // DeviceSet defines no == operator, so m_device is compared by reference. Two
            // separately built but equal DeviceSet values make this return false. Strings compare
            // by content, and stSrc must be non-null.
            if ( (    m_device == stSrc.    m_device )
                && (  m_deviceSize == stSrc.  m_deviceSize )
                && (  m_comment == stSrc.  m_comment ) )
            {
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// デバイス（デバイスコードセット、デバイスNoセット）とデバイスマクロ数
    /// </summary>
    public class DeviceRange
    {
        /// <summary>デバイス（デバイスコードセット、デバイスNoセット）</summary>
        private DeviceSet m_device;

        /// <summary>デバイスマクロ数</summary>
        private UInt64 m_size;

        /// <summary>デバイス（デバイスコードセット、デバイスNoセット）</summary>
        public DeviceSet Device
        {
            // m_device stays null until this setter runs, because the constructor assigns nothing.
            // Size is unsigned 64-bit here, whereas DeviceInitRange uses a signed 16-bit count.
            set { m_device = value; }
            get { return m_device; }
        }

        /// <summary>デバイスマクロ数</summary>
        public UInt64 Size
        {
            set { m_size = value; }
            get { return m_size; }
        }

        /// <summary>
        /// クラスの初期化
        /// </summary>
        public DeviceRange()
        {
        }
    }
}
