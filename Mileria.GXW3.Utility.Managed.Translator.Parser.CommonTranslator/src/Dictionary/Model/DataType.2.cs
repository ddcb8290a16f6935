/*
 * Defines the concrete data types of the translator's type dictionary: device types, struct and
 * function-block types, arrays, NONE/ERROR, and multi types that stand for a set of candidate
 * types. Equals, GetHashCode and Compare are overridden together so that DataTypeSet can sort and
 * remove duplicate members. DataTypeSet normalizes its input by flattening multi types, sorting by
 * Compare and dropping entries that compare equal. DataTypeMulti narrows its set through a
 * Selecter or a target type and caches the results under a lock. The "any" variants
 * (DataTypeAnySTRUCT, DataTypeAnyArray, DataTypeANY) accept types by type ID or element type
 * instead of exact equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary;

using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.Dictionary.Model {
    public sealed class DataTypeBDEVICE : DataTypeDEVICE {
        public DataTypeBDEVICE() : base(TypeID.BDEVICE) {
        }
    }

    public sealed class DataTypeWDEVICE : DataTypeDEVICE {
        public DataTypeWDEVICE() : base(TypeID.WDEVICE) {
        }
    }

    public sealed class DataTypeDWDEVICE : DataTypeDEVICE {
        public DataTypeDWDEVICE() : base(TypeID.DWDEVICE) {
        }
    }
    /// <summary>
    /// A type identified by the Struct or Function object it refers to. Two instances are equal
    /// only when they hold the same object reference.
    /// </summary>
    public class DataTypeStructBase<T> : FixDataType where T : Struct {
        protected T StructObject;

        protected DataTypeStructBase(TypeID Type) : base(Type) {
        }

        /// <summary>
        /// XORs in the struct object's hash only when one is set. While StructObject is null, the
        /// hash equals the base hash.
        /// </summary>
        public override int GetHashCode() {
            if (StructObject != null) {
                return base.GetHashCode() ^ StructObject.GetHashCode();
            } else {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// A null from BaseComp means false. After that, equality depends only on reference
        /// identity of StructObject.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            var t = BaseComp(this, obj);
            if (t == null) return false;

            if (StructObject != t.StructObject) return false;
            return true;
        }

        /// <summary>
        /// When the argument is a wildcard type, the decision goes to the wildcard's own IsType
        /// with this type as the argument. Otherwise an exact Equals match is required.
        /// </summary>
        public override bool IsType(DataType type) {
            if (type.IsAnyType()) {
                return type.IsType(this);
            }
            return Equals(type);
        }

        /// <summary>
        /// Orders by the base comparison first. After that, the same struct object gives 0, and
        /// different objects are ordered by the struct's Name.
        /// </summary>
        public override int Compare(DataType that) {
            if (this == that) return 0;
            var ret = base.Compare(that);
            if (ret != 0) return ret;
            if (StructObject == (that as DataTypeStructBase<T>).StructObject) return 0;
            else return StructObject.Name.CompareTo((that as DataTypeStructBase<T>).StructObject.Name);
        }

        /// <summary>
        /// DataTypeMulti caches a selection result only when IsChach is true. Fixed struct types
        /// are therefore recomputed on every selection.
        /// </summary>
        public override bool IsChach() {
            return false;
        }

    }
    public class DataTypeSTRUCT : DataTypeStructBase <Struct>{

        public DataTypeSTRUCT() : base(TypeID.STRUCT) {
        }

        public override TypeClassID TypeClass { get { return TypeClassID.Struct; } }

        public Struct Struct {
            get { return StructObject; }
            set { StructObject = value; }
        }
    }
    /// <summary>
    /// A struct wildcard that accepts by the argument's type ID alone, whatever Struct it refers
    /// to. It reports itself as an any type and not a fixed type.
    /// </summary>
    public class DataTypeAnySTRUCT : DataTypeSTRUCT {

        public override bool IsType(DataType type) {
            return IsType(type.Type);
        }

        public override bool IsAnyType() {
            return true;
        }

        public override bool IsFixType() {
            return false;
        }

        public override bool IsChach() {
            return true;
        }
    }

    public class DataTypeFunctionBlock : DataTypeStructBase<Function> {
        public DataTypeFunctionBlock() : base(TypeID.FB) {
        }

        public override TypeClassID TypeClass { get { return TypeClassID.FuncBlock; } }

        public Function Function {
            get { return StructObject; }
            set { StructObject = value; }
        }
    }
    /// <summary>
    /// One array dimension: its lowest index and its element count. The parameterless constructor
    /// gives (0, 0), and the size-only constructor starts at index 0.
    /// </summary>
    public class Range {

        public Range() : this(0, 0) {
        }
        public Range(int size): this(0, size) {
        }
        public Range(long minIndex, long size) {
            this.MinIndex = minIndex;
            this.Size = size;
        }

        public long MinIndex { get; set; }
        public long Size { get; set; }

        /// <summary>
        /// Orders by Size first, then by MinIndex. For example, sizes 10 and 5 give 5, and equal
        /// sizes with MinIndex 1 and 0 give 1.
        /// </summary>
        public int Compare(Range that) {
            long ret = this.Size - that.Size;
            if (ret != 0) return (int)ret;
            ret = this.MinIndex - that.MinIndex;
            return (int)ret;
        }
    }
    /// <summary>
    /// An array type made of an element type and one Range per dimension. The constructor does not
    /// set ArraySpec, so it must be assigned before ArraySize, GetHashCode or Equals are used.
    /// </summary>
    public class DataTypeArray : DataType {
        public DataType ArrayType;
        public Range[] ArraySpec;
        /// <summary>
        /// Captured from the element type at construction. Reassigning the ArrayType field later
        /// leaves IsFixType unchanged.
        /// </summary>
        bool _IsFixType;

        public DataTypeArray(DataType ArrayType) : base(TypeID.ARRAY) {
            this.ArrayType = ArrayType;
            _IsFixType = ArrayType.IsFixType();
        }

        public override TypeClassID TypeClass { get { return TypeClassID.Array; } }

        /// <summary>
        /// Multiplies the dimension sizes. ARRAY[0..2, 0..3] has sizes 3 and 4 and gives 12, and an
        /// empty ArraySpec gives 1.
        /// </summary>
        public long ArraySize() {
            long size = 1;
            foreach (var spec in ArraySpec) {
                size *= spec.Size;
            }
            return size;
        }

        public override int GetHashCode() {
            // ArraySpec contributes its length and dimension sizes, matching what Equals compares.
            return base.GetHashCode() ^ ArrayType.GetHashCode() ^ ArraySpec.Aggregate(ArraySpec.Length, (h, r) => h * 31 + r.Size.GetHashCode());
        }

        /// <summary>
        /// Compares the element type, the number of dimensions and each dimension's Size. MinIndex
        /// is not compared, so ranges 1..10 and 0..9 count as equal.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            var that = BaseComp(this, obj);
            if (that == null) return false;

            if (!ArrayType.Equals(that.ArrayType)) return false;
            if (ArraySpec.Length != that.ArraySpec.Length) return false;
            for (int i = 0; i < ArraySpec.Length; i++) {
                if (ArraySpec[i].Size != that.ArraySpec[i].Size) return false;
            }

            return true;
        }


        /// <summary>
        /// Orders by the base comparison, then the element type, then the number of dimensions,
        /// then each Range by size and lower index.
        /// </summary>
        public override int Compare(DataType obj) {
            if (this == obj) return 0;
            int ret = base.Compare(obj);
            if (ret != 0) return ret;
            var that = obj as DataTypeArray;
            ret = ArrayType.Compare(that.ArrayType);
            if (ret != 0) return ret;
            // Arrays with different dimension counts are ordered by that count first.
            ret = ArraySpec.Length - that.ArraySpec.Length;
            if (ret != 0) return ret;
            for (var i = 0; i < ArraySpec.Length; i++) {
                ret = ArraySpec[i].Compare(that.ArraySpec[i]);
                if (ret != 0) return ret;
            }
            return 0;
        }

        public override bool IsType(DataType type) {
            return Equals(type);
        }

        /// <summary>
        /// Applies the selecter to the element type. An unchanged element returns this array, and a
        /// null result is returned as null. Otherwise a new array is built that shares this
        /// ArraySpec array reference.
        /// </summary>
        public override DataType SelectDataType(Selecter match) {
            var arrayType = ArrayType.SelectDataType(match);
            if (arrayType == ArrayType) return this;
            if (arrayType == null) return arrayType;
            return new DataTypeArray(arrayType) { ArraySpec = this.ArraySpec };
        }

        /// <summary>
        /// A target that is not an array goes to the base selection. For an array target, the
        /// element types are matched against each other. When this spec is empty, as for
        /// DataTypeAnyArray, the new array takes the target's dimensions.
        /// </summary>
        public override DataType SelectDataType(DataType target) {
            var arrayTarget = target as DataTypeArray;
            if (arrayTarget == null) return base.SelectDataType(target);
            var arrayType = ArrayType.SelectDataType(arrayTarget.ArrayType);
            if (arrayType == null) return null;
            return new DataTypeArray(arrayType) { ArraySpec = ((ArraySpec.Length == 0) ? arrayTarget.ArraySpec : ArraySpec) };
        }

        public override bool IsAnyType() {
            return ArrayType.IsAnyType();
        }

        public override bool IsFixType() {
            return _IsFixType;
        }

        public override bool IsChach() {
            return false;
        }
    }
    public class DataTypeAnyArray : DataTypeArray {
        /// <summary>
        /// Replaces an array wildcard with its element type, so nested wildcards merge into one
        /// element type.
        /// </summary>
        static DataType GetArrayType(DataType type) {
            if (type is DataTypeAnyArray) {
                return (type as DataTypeAnyArray).ArrayType;
            } else {
                return type;
            }
        }
        /// <summary>
        /// Overwrites the caller's array in place. Exactly one type is used directly as the element
        /// type. Any other count, including zero, goes to newDataTypeMulti.
        /// </summary>
        static DataType GetArrayType(params DataType[] types) {
            for (int i = 0; i < types.Length; i++) {
                types[i] = GetArrayType(types[i]);
            }
            if (types.Length != 1) {
                return newDataTypeMulti(types);
            } else {
                return types[0];
            }

        }

        /// <summary>
        /// The empty ArraySpec means no dimensions are fixed. SelectDataType(DataType) relies on
        /// this to copy the target's dimensions.
        /// </summary>
        public DataTypeAnyArray(params DataType[] types)
            : base(GetArrayType(types)) {
            ArraySpec = new Range[0];
        }

        /// <summary>
        /// The argument must have a matching type ID, be a DataTypeArray, and have an element type
        /// that this element type accepts. Its dimensions are not checked.
        /// </summary>
        public override bool IsType(DataType type) {
            if (!IsType(type.Type)) return false;
            if (!(type is DataTypeArray)) return false;
            var array = ((DataTypeArray)type);
            if (!ArrayType.IsType(array.ArrayType)) return false;
            return true;
        }

        public override bool IsAnyType() {
            return true;
        }

        public override bool IsFixType() {
            return false;
        }

        public override bool IsChach() {
            return true;
        }
    }
    public sealed class DataTypeNONE : DataType {
        public DataTypeNONE() : base(TypeID.NONE) {
        }
    }

    public sealed class DataTypeERROR : DataType {
        public DataTypeERROR() : base(TypeID.ERROR) {
        }
    }
    /// <summary>
    /// A sorted list of distinct data types that is fixed once the constructor ends. The sort field
    /// is only a scratch list for construction and is set to null afterwards.
    /// </summary>
    public class DataTypeSet : List<DataType> {

        private List<DataType> sort = new List<DataType>();
        private uint typeClass;
        private int typeIdMap;
        /// <summary>
        /// XOR of the hashes of the kept members. This is the value returned by GetHashCode.
        /// </summary>
        public int hashCode;

        public int TypeIdMap { get { return typeIdMap; } }

        public DataType.TypeClassID TypeClass { get { return (DataType.TypeClassID)typeClass; } }

        /// <summary>
        /// Init and the AddType overrides run here, during base construction, and collect into
        /// sort. Entries are then ordered by Compare, and a type that compares equal to the
        /// previous kept one is skipped. For example, {INT, DINT, INT} keeps two members, and the
        /// type class bits, ID map and hash are built from those two.
        /// </summary>
        public DataTypeSet(IEnumerable<DataType> types) {
            Init(types);
            sort.Sort((DataType x, DataType y) => x.Compare(y));
            DataType last = null;
            foreach (var type in sort) {
                if (last != null && last.Compare(type) == 0) continue;
                last = type;
                this.Add(type);
                typeClass |= (uint)type.TypeClass;
                typeIdMap |= type.TypeIdMap;
                hashCode ^= type.GetHashCode();
            }
            sort = null;
        }

        protected virtual void Init(IEnumerable<DataType> types) {
            foreach (var type in types) {
                AddType(types);
            }
        }

        protected void AddType(IEnumerable<DataType> types) {
            foreach (var type in types) {
                AddType(type);
            }
        }

        /// <summary>
        /// A multi type is flattened into the members of its own set, so a set never contains a
        /// DataTypeMulti.
        /// </summary>
        protected virtual void AddType(DataType type) {
            if (type is DataTypeMulti) {
                AddType((type as DataTypeMulti).BaseType);
                return;
            }
            sort.Add(type);
        }
        /// <summary>
        /// Cheap checks (count, ID map, class bits) come first. Members are then compared pairwise,
        /// which relies on both sets being sorted the same way.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            var that = obj as DataTypeSet;
            if (that == null) return false;
            if (this.Count != that.Count) return false;
            if (typeIdMap != that.typeIdMap) return false;
            if (typeClass != that.typeClass) return false;
            for (int i = 0; i < this.Count; i++) {
                if (!this[i].Equals(that[i])) return false;
            }

            return true;
        }

        public override int GetHashCode() {
            return hashCode;
        }

        /// <summary>
        /// Orders by count, ID map, class bits and hash before comparing members pairwise.
        /// </summary>
        public int Compare(DataTypeSet that) {
            if (this == that) return 0;
            int ret = this.Count - that.Count;
            if (ret != 0) return ret;
            ret = (typeIdMap - that.typeIdMap);
            if (ret != 0) return ret;
            ret = (int)(typeClass - that.typeClass);
            if (ret != 0) return ret;
            ret = (hashCode - that.hashCode);
            if (ret != 0) return ret;

            for (var i = 0; i < this.Count; i++) {
                ret = this[i].Compare(that[i]);
                if (ret != 0) return ret;
            }
            return 0;
        }
    }

    /// <summary>
    /// A union type with type ID NONE. Its class and ID map come from its member set, and a
    /// SelecterTypeClass is built from that class.
    /// </summary>
    public class DataTypeMulti : DataType {
        private TypeClassID typeClass;
        public DataTypeSet BaseType;

        /// <summary>
        /// Keyed by a selecter's key or by the target type. It is read and written only inside
        /// lock(this) in the two SelectDataType methods.
        /// </summary>
        private Dictionary<object, DataType> cache = new Dictionary<object, DataType>();

        public DataTypeMulti(DataTypeSet types) : base(DataType.TypeID.NONE) {
            this.BaseType = types;
            this.typeClass = types.TypeClass;
            this.SelecterTypeClass = new SelecterTypeClass(TypeClass);
        }
        protected DataTypeMulti(List<DataType> types) : this(new DataTypeSet(types)) {
        }
        protected DataTypeMulti(params DataType[] types) : this(new DataTypeSet(types)) { }

        public override int TypeIdMap { get { return BaseType.TypeIdMap; } }

        public override TypeClassID TypeClass { get { return typeClass; } }
        /// <summary>
        /// Takes the largest member size. Enumerable.Max throws on an empty set, so at least one
        /// member is required.
        /// </summary>
        public override int DataSize { get { return BaseType.Max(p => p.DataSize); } }

        /// <summary>
        /// True when any member accepts the type ID.
        /// </summary>
        public override bool IsType(TypeID type) {
            return BaseType.Any(p => p.IsType(type));
        }

        /// <summary>
        /// True when any member accepts the argument.
        /// </summary>
        public override bool IsType(DataType type) {
            return BaseType.Any(p => p.IsType(type));
        }

        /// <summary>
        /// Reverses the direction of IsType: it asks whether the argument accepts any member.
        /// </summary>
        public bool IsTypeEx(DataType type) {
            return BaseType.Any(p => type.IsType(p));
        }

        /// <summary>
        /// Stores null results and results whose IsChach is true. The lookup before this runs
        /// inside the same lock, so the key is absent when Add is called.
        /// </summary>
        private DataType registCache(DataType type, object select) {
            if ((type == null) || (type.IsChach())) {
                cache.Add(select, type);
            }
            return type;
        }
        /// <summary>
        /// No match gives null and one match gives that type. Two or more matches give a new multi
        /// type built from them.
        /// </summary>
        private DataType ToDataType(List<DataType> list, object select) {
            switch (list.Count) {
            case 0:
                return registCache(null, select);
            case 1:
                return registCache(list[0], select);
            default:
                var multi = DataType.newDataTypeMulti(list);
                return registCache(multi, select);
            }
        }

        /// <summary>
        /// Keeps the members the selecter matches, and answers repeated keys from the cache.
        /// </summary>
        public override DataType SelectDataType(Selecter match) {
            lock (this) {
                DataType cacheType;
                if (cache.TryGetValue(match.key, out cacheType)) return cacheType;

                List<DataType> dataTypes = new List<DataType>();
                foreach (var type in BaseType) {
                    if (match.match(type))
                        dataTypes.Add(type);
                }
                return ToDataType(dataTypes, match.key);
            }
        }

        /// <summary>
        /// Asks the target to select against each member and keeps the non-null results. The target
        /// itself is the cache key.
        /// </summary>
        public override DataType SelectDataType(DataType target) {
            lock (this) {
                DataType cacheType;
                if (cache.TryGetValue(target, out cacheType)) return cacheType;

                List<DataType> dataTypes = new List<DataType>();
                foreach (var type in BaseType) {
                    var selectType = target.SelectDataType(type);
                    if (selectType != null) {
                        dataTypes.Add(selectType);
                    }
                }
                return ToDataType(dataTypes, target);
            }
        }

        public override int GetHashCode() {
            return base.GetHashCode() ^ BaseType.GetHashCode();
        }

        /// <summary>
        /// Requires a BaseComp match and equal member sets, then applies the base equality.
        /// </summary>
        public override bool Equals(object obj) {
            if (this == obj) return true;
            var that = BaseComp<DataTypeMulti>(this, obj);
            if (that == null) return false;
            if (!BaseType.Equals(that.BaseType)) return false;
            return base.Equals(obj);
        }
        /// <summary>
        /// Orders by the base comparison, then by comparing the member sets.
        /// </summary>
        public override int Compare(DataType that) {
            if (this == that) return 0;
            var ret = base.Compare(that);
            if (ret != 0) return ret;

            var multi = (that as DataTypeMulti);
            return BaseType.Compare(multi.BaseType);
        }
    }
    /// <summary>
    /// A wildcard multi type whose set merges all array wildcards into one.
    /// </summary>
    public class DataTypeANY : DataTypeMulti {
        public DataTypeANY(List<DataType> types) : base(new ANYDataTypeSet(types)) {
        }
        public DataTypeANY(params DataType[] types)
            : base(new ANYDataTypeSet(types)) {
        }

        public override string ToString() {
            return base.ToString();
        }
        public override bool IsAnyType() {
            return true;
        }
        /// <summary>
        /// Collects every DataTypeAnyArray input instead of adding it, and merges them. For
        /// example, ANY_ARRAY(INT) and ANY_ARRAY(REAL) become one DataTypeAnyArray whose element
        /// type is a multi of INT and REAL.
        /// </summary>
        private class ANYDataTypeSet : DataTypeSet {
            DataTypeAnyArray anyArrray;

            public ANYDataTypeSet(IEnumerable<DataType> types)
                : base(types) {
            }

            /// <summary>
            /// base.Init sends each type through the AddType override. The merged array wildcard is
            /// then added once through the base AddType, so it lands in the sorted list.
            /// </summary>
            protected override void Init(IEnumerable<DataType> types) {
                base.Init(types);
                if (anyArrray != null) {
                    base.AddType(anyArrray);
                }
            }
            protected override void AddType(DataType type) {
                if (!(type is DataTypeAnyArray)) {
                    base.AddType(type);
                    return;
                }
                if (anyArrray == null) {
                    anyArrray = (DataTypeAnyArray)type;
                } else {
                    anyArrray = new DataTypeAnyArray(anyArrray, type);
                }
            }
        }

    }

}
