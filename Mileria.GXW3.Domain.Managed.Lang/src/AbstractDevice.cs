using System;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// デバイス抽象
    /// </summary>
    public class AbstractDevice : SimpleVariable
    {
        /// <summary>
        /// デバイス記号
        /// </summary>
        public DeviceSymbol Symbol;
        /// <summary>
        /// テキスト
        /// </summary>
        public string Text;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="symbol">デバイス記号</param>
        public AbstractDevice(DeviceSymbol symbol)
        {
            // Text is left null. Equality treats a null Text as matching only another null Text.
            Symbol = symbol;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // The hash uses only the symbol, which is consistent with Equals comparing symbol and
            // text.
            return Symbol.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Subclasses override GetHashCode. A different subclass hash rejects the match here
            // before any fields are compared.
            if (GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            AbstractDevice ad = obj as AbstractDevice;
            // Text takes part in equality. Two devices that share a symbol but have different Text
            // values are not equal.
            return ad != null && ad.Symbol.Equals(Symbol) && ((ad.Text == null && Text == null) || (ad.Text != null && ad.Text.Equals(Text)));
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected AbstractDevice(AbstractDevice target)
        {
            // Copies the fields of the base. Derived copy constructors copy their own fields.
            Symbol = target.Symbol;
            Text = target.Text;
        }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new AbstractDevice(this);
        }
    }

    /// <summary>
    /// デバイス
    /// </summary>
    public class Device : AbstractDevice
    {
        /// <summary>
        /// アドレス
        /// </summary>
        public long Address;

        /// <summary>
        /// ローカルフラグ
        /// </summary>
        public bool Local;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="symbol">デバイス記号</param>
        /// <param name="address">アドレス</param>
        /// <param name="local">ローカルフラグ</param>
        public Device(DeviceSymbol symbol, long address, bool local)
            : base(symbol)
        {
            // Address and Local both take part in equality. The same address with Local differing
            // gives two distinct devices.
            Address = address;
            Local = local;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="symbol">デバイス記号</param>
        /// <param name="address">アドレス</param>
        public Device(DeviceSymbol symbol, long address)
            : base(symbol)
        {
            Address = address;
            Local = false;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // Sum of the symbol and address hashes. A mismatch fails Equals early.
            return Symbol.GetHashCode() + Address.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            Device d = obj as Device;
            // base.Equals also compares Symbol and Text. The device returned by the True property
            // has Text "TRUE", so it differs from a plain Device with the same symbol and address.
            return d != null && Address.Equals(d.Address) && Local.Equals(d.Local) && base.Equals(d);
        }

        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            return "Dev[" + Symbol.ToString() + "," + Address.ToString() + (Local ? ",local" : "") + "]" + (Text != null ? "(" + Text + ")" : "");
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected Device(Device target): base(target)
        {
            Address = target.Address;
            Local = target.Local;
            // Also copies VariableType, which the AbstractDevice copy constructor does not.
            VariableType = target.VariableType;
        }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new Device(this);
        }
    }

    /// <summary>
    /// 定数
    /// </summary>
    /// <typeparam name="T">定数の型</typeparam>
    public abstract class Const<T> : AbstractDevice
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="symbol">デバイス記号</param>
        /// <param name="value">定数値</param>
        public Const(DeviceSymbol symbol, T value)
            : base(symbol)
        {
            // Value takes part in the hash and in equality. A reference type T with a null Value
            // throws there.
            Value = value;
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected Const(Const<T> target) : base(target)
        {
            Value = target.Value;
        }

        /// <summary>
        /// 定数値
        /// </summary>
        public T Value;

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return Symbol.GetHashCode() + Value.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (GetHashCode() != obj.GetHashCode())
            {
                return false;
            }
            Const<T> c = obj as Const<T>;
            // The cast needs the same T. A Const<int> never equals a Const<short> holding the same
            // number.
            return c != null && Value.Equals(c.Value) && base.Equals(c);
        }

        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            String sValue ;
            // Single and Double are formatted with "G" using the shared number format, so the
            // separators do not depend on the current culture. Other types use their own ToString.
            switch(Convert.GetTypeCode(Value))
            {
                case TypeCode.Single:
                    sValue = Convert.ToSingle( Value, GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo).ToString("G", GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                    break;
                case TypeCode.Double :
                    sValue = Convert.ToDouble( Value, GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo).ToString("G",GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo);
                    break;
                default:
                    sValue = Value.ToString();
                    break;
            }
            return "Const[" + Symbol.ToString() + "," + sValue + "]";
        }
    }
    /// <summary>
    /// KS定数
    /// </summary>
    public class KsConst : Const<int>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public KsConst(int value) : base(DeviceSymbol.Ks, value) { }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected KsConst(KsConst target) : base(target) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new KsConst(this);
        }
    }

    /// <summary>
    /// DOTS定数
    /// </summary>
    public class DotsConst : Const<int>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public DotsConst(int value) : base(DeviceSymbol.Dots, value) { }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected DotsConst(DotsConst target) : base(target) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new DotsConst(this);
        }
    }

    /// <summary>
    /// ATS定数
    /// </summary>
    public class AtsConst : Const<int>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public AtsConst() : base(DeviceSymbol.Ats,0){}

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected AtsConst(AtsConst target) : base(target){ }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new AtsConst(this);
        }
    }

    /// <summary>
    /// K定数
    /// 16bit符号付き整数。
    /// </summary>
    public class KConst16S : Const<short>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public KConst16S(short value) : base(DeviceSymbol.K_1, value) { }

        /// <summary>
        /// 構文チェック用に16bit符号付きが持つ正数の値の最大を返す。
        /// </summary>
        public static short GXW3PositiveMaximumNumber()
        {
            // Matches short.MaxValue.
            return 32767;
        }

        /// <summary>
        /// 構文チェック用に16bit符号付きが持つ負数の値の最小を返す。
        /// </summary>
        public static short GXW3NegativeMaximumNumber()
        {
            return -32768;
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected KConst16S(KConst16S target) : base(target) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new KConst16S(this);
        }
    }
    /// <summary>
    /// K定数
    /// 32bit符号付き整数。
    /// </summary>
    public class KConst32S : Const<int>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public KConst32S(int value) : base(DeviceSymbol.K_2, value) { }
        /// <summary>
        /// 構文チェック用に32bit符号付きが持つ正数の値の最大を返す。
        /// </summary>
        public static Int32 GXW3PositiveMaximumNumber()
        {
            return Int32.MaxValue;
        }
        /// <summary>
        /// 構文チェック用に32bit符号付きが持つ負数の値の最小を返す。
        /// </summary>
        public static Int32 GXW3NegativeMaximumNumber()
        {
            return Int32.MinValue;
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected KConst32S(KConst32S target) : base(target) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new KConst32S(this);
        }
    }
    /// <summary>
    /// K定数
    /// 64bit符号付き整数。
    /// </summary>
    public class KConst64S : Const<long>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public KConst64S(long value) : base(DeviceSymbol.K_4, value) { }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected KConst64S(KConst64S target) : base(target) { }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new KConst64S(this);
        }
    }

    /// <summary>
    /// K定数
    /// 16bit符号なし正数。
    /// </summary>
    public class KConst16U : Const<UInt16>
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="value">定数値</param>
        public KConst16U(UInt16 value) : base(DeviceSymbol.K_1, value) { }

        /// <summary>
        /// 構文チェック用に16bit符号なしが持つ正数の値の最大を返す。
        /// </summary>
        public static UInt16 GXW3UnsignedMaximumNumber()
        {
            // Matches UInt16.MaxValue. KConst16U shares symbol K_1 with KConst16S, but equality
            // also needs the same T, so the two never compare equal.
            return 65535;
        }

        /// <summary>
        /// ディープコピー用のコンストラクタ。
        /// </summary>
        /// <param name="target">複製元</param>
        protected KConst16U(KConst16U target)
            : base(target)
        {
        }

        /// <summary>
        /// クローンする。
        /// </summary>
        /// <returns>複製</returns>
        public override object Clone()
        {
            return new KConst16U(this);
        }
    }
}
