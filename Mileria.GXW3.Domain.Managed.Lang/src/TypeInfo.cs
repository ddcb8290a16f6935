namespace Mileria.GXW3.Domain.Managed.Lang
{
    using System.Linq;

    using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// TypeInfo, It means the type and dimensions
    /// </summary>
    public abstract class TypeInfo
    {
        /// <summary>
        /// Basic type information.
        /// </summary>
        public VariableType Type;

        /// <summary>
        /// The range of each dimension
        /// </summary>
        public IndexRange[] Dimensions = new IndexRange[0];

        /// <summary>
        /// Basic constructor
        /// </summary>
        public TypeInfo()
        {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="range"></param>
        public TypeInfo(VariableType type, IndexRange[] range)
        {
            // Type is set directly and can still be changed later because it is a public field.
            this.Type = type;
            // A null range keeps the empty array, so a non-array type has zero dimensions rather
            // than null Dimensions.
            if (range != null)
            {
                // The caller's array is stored by reference and not copied, so later changes to it
                // change this type.
                Dimensions = range;
            }
        }

        /// <summary>
        /// To judge whether the type is an array type
        /// </summary>
        /// <returns>
        /// The result true indicates the type is an array type,
        /// otherwise it is not an array type.
        /// </returns>
        public bool IsArray()
        {
            // The null check matters only if Dimensions is later set to null from outside, because
            // the constructors never leave it null.
            return ((Dimensions != null) && (Dimensions.Length != 0));
        }

        /// <summary>
        /// Override an operation
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash uses only Type, so types that differ only in dimensions or in subclass data
            // share a hash code.
            return this.Type.GetHashCode();
        }

        /// <summary>
        /// Override an operation
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            TypeInfo r = obj as TypeInfo;
            // Dimensions are compared element by element, so two separate arrays with equal ranges
            // count as equal.
            return (null != r) && this.Type.Equals(r.Type) && Dimensions.SequenceEqual(r.Dimensions);
        }

        /// <summary>
        /// BOOL type instance.
        /// </summary>
        public static TypeInfo BOOL = new SimpleTypeInfo { Type = VariableType.BOOL };
        /// <summary>
        /// INT type instance.
        /// </summary>
        public static TypeInfo INT = new SimpleTypeInfo { Type = VariableType.INT };
        /// <summary>
        /// DINT type instance.
        /// </summary>
        public static TypeInfo DINT = new SimpleTypeInfo { Type = VariableType.DINT };
        /// <summary>
        /// UINT_WORD type instance.
        /// </summary>
        public static TypeInfo UINT_WORD = new SimpleTypeInfo { Type = VariableType.UINT_WORD };
        /// <summary>
        /// UDINT_DWORD type instance.
        /// </summary>
        public static TypeInfo UDINT_DWORD = new SimpleTypeInfo { Type = VariableType.UDINT_DWORD };
        /// <summary>
        /// REAL type instance.
        /// </summary>
        public static TypeInfo REAL = new SimpleTypeInfo { Type = VariableType.REAL };
        /// <summary>
        /// LREAL type instance.
        /// </summary>
        public static TypeInfo LREAL = new SimpleTypeInfo { Type = VariableType.LREAL };
        /// <summary>
        /// TIME type instance.
        /// </summary>
        public static TypeInfo TIME = new SimpleTypeInfo { Type = VariableType.TIME };
        /// <summary>
        /// WDEVICE type instance.
        /// </summary>
        public static TypeInfo WDEVICE = new SimpleTypeInfo { Type = VariableType.WDEVICE };
        /// <summary>
        /// KBIT16 type instance.
        /// </summary>
        public static TypeInfo KBIT16 = new SimpleTypeInfo { Type = VariableType.KBIT16 };
        /// <summary>
        /// KBIT32 type instance.
        /// </summary>
        public static TypeInfo KBIT32 = new SimpleTypeInfo { Type = VariableType.KBIT32 };
        /// <summary>
        /// KBIT64 type instance.
        /// </summary>
        public static TypeInfo KBIT64 = new SimpleTypeInfo { Type = VariableType.KBIT64 };
        /// <summary>
        /// POINTER type instance.
        /// </summary>
        public static TypeInfo POINTER = new SimpleTypeInfo { Type = VariableType.POINTER };
        /// <summary>
        /// ANY type instance.
        /// </summary>
        public static TypeInfo ANY = new SimpleTypeInfo { Type = VariableType.ANY };
        /// <summary>
        /// ANY_SIMPLE type instance.
        /// </summary>
        public static TypeInfo ANY_SIMPLE = new SimpleTypeInfo { Type = VariableType.ANY_ELEMENTARY };
        /// <summary>
        /// ANY_NUM type instance.
        /// </summary>
        public static TypeInfo ANY_NUM = new SimpleTypeInfo { Type = VariableType.ANY_NUM };
        /// <summary>
        /// ANY_REAL type instance.
        /// </summary>
        public static TypeInfo ANY_REAL = new SimpleTypeInfo { Type = VariableType.ANY_REAL };
        /// <summary>
        /// ANY_INT type instance.
        /// </summary>
        public static TypeInfo ANY_INT = new SimpleTypeInfo { Type = VariableType.ANY_INT };
        /// <summary>
        /// ANY_BIT type instance.
        /// </summary>
        public static TypeInfo ANY_BIT = new SimpleTypeInfo { Type = VariableType.ANY_BIT };
        /// <summary>
        /// ANY16 type instance.
        /// </summary>
        public static TypeInfo ANY16 = new SimpleTypeInfo { Type = VariableType.ANY16 };
        /// <summary>
        /// ANY32 type instance.
        /// </summary>
        public static TypeInfo ANY32 = new SimpleTypeInfo { Type = VariableType.ANY32 };
        /// <summary>
        /// None type instance.
        /// </summary>
        public static TypeInfo None = new SimpleTypeInfo { Type = VariableType.NONE };
    }

    /// <summary>
    /// SimpleTypeInfo inherit from the class TypeInfo
    /// </summary>
    public class SimpleTypeInfo : TypeInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SimpleTypeInfo()
        {
        }

        /// <summary>
        /// constructor
        /// The default value of range is null.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="range"></param>
        public SimpleTypeInfo(VariableType type, IndexRange[] range = null) : base(type, range) { }

        /// <summary>
        /// Implementation of Override an operation.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // XOR with the dimension count makes INT and an array of INT hash differently. Ranges
            // with the same count still collide.
            return this.Type.GetHashCode() ^ this.Dimensions.Length;
        }

        /// <summary>
        /// Implementation of Override an operation.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            SimpleTypeInfo k = obj as SimpleTypeInfo;
            // The reference check lets two shared arrays match quickly. If either side is null but
            // not both, SequenceEqual throws.
            return (null != k) && this.Type.Equals(k.Type) && (this.Dimensions == k.Dimensions || this.Dimensions.SequenceEqual(k.Dimensions));
        }

        /// <summary>
        /// Implementation of Override an operation.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the dimension count is appended, so an INT array with one dimension prints as
            // INT1 and a non-array INT as INT0.
            return this.Type.ToString() + (this.Dimensions == null ? "" : this.Dimensions.Count().ToString());
        }
    }
}
