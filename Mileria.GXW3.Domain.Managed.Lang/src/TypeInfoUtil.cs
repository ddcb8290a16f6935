// ==========================================================================
// TypeInfoUtil.cs
//
// Utility class for analysis type of Varible-Object.
//
// --------------------------------------------------------------------------
// ==========================================================================
using System;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang {
    /// <summary>
    /// 変数オブジェクトの型情報を解析するクラス
    /// </summary>
    public class TypeInfoUtil {
        #region method
        /// <summary>
        /// 型を取得する
        /// </summary>
        /// <param name="v">値が色々入っているオブジェクト</param>
        /// <param name="ldb">データベース</param>
        /// <returns>型</returns>
        public VariableType GetType(Variable v, AbstractLabelDatabase ldb = null) {
            // Any null type info from the dispatcher is reported as VariableType.NONE, so callers
            // of this method never see null.
            TypeInfo info = this.GetTypeInfo(v, ldb);
            return (info == null) ? VariableType.NONE : info.Type;
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v">値が色々入っているオブジェクト</param>
        /// <param name="ldb">ラベルデータベース</param>
        /// <returns>型情報がわかんないときはNoneの型情報を返す</returns>
        public TypeInfo GetTypeInfo(Variable v, AbstractLabelDatabase ldb = null) {
            // The tests run top to bottom and the first match wins, so if a value fits more than
            // one of these types, the order of these checks decides which overload handles it.
            if (v is Device) {
                return this.GetTypeInfo(v as Device);
            }
            if (v is AbstractDevice) {
                return this.GetTypeInfo(v as AbstractDevice);
            }
            if (v is DefinedLabel) {
                return this.GetTypeInfo(v as DefinedLabel, ldb);
                // ldb が null の時は ld の型から配列の場合 VariableType が NONE で返る問題
            }
            if (v is UndefinedLabel) {
                //都度割り当ての場合はiaNoneで変換できずにエラー判定されるので、特に専用で判断する
                return TypeInfo.None;
            }
            // Each of these four composite kinds forwards ldb and resolves its inner variable
            // through this same dispatcher. Nested forms such as a member of an array element are
            // therefore typed by recursion.
            if (v is ModifiedVariable) {
                return this.GetTypeInfo(v as ModifiedVariable, ldb);
            }
            if (v is BlockVariable) {
                return this.GetTypeInfo(v as BlockVariable, ldb);
            }
            if (v is ArrayMember) {
                return this.GetTypeInfo(v as ArrayMember, ldb);
            }
            if (v is InstanceMember) {
                return this.GetTypeInfo(v as InstanceMember, ldb);
            }

            return TypeInfo.None; //これまでのiaNoneに対応
        }

        /// <summary>
        /// 型情報を取得する 
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(Device v) {
            //デバイスの場合は、タイプ情報の場所は、DeviceStructureに２種類のVariableTypeがもつ。
            //本当にOKはAbstractDeviceのほうだと思うのでそちらを優先する。
            if (v.VariableType != VariableType.NONE) {
                return new SimpleTypeInfo(v.VariableType);
            }
            else {
                // With no type set on the device itself, the type comes from its symbol alone, so
                // two such devices with the same symbol get the same type.
                return new SimpleTypeInfo(DeviceType.GetType(v.Symbol));
            }
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(AbstractDevice v) {
            // Each constant class maps to a fixed type, and the K and H forms of the same width
            // and sign give the same result. For example, KConst16U and HConst16U both yield
            // UINT_WORD.
            if (v is KConst16S) {
                return TypeInfo.INT;
            }
            if (v is KConst32S) {
                return TypeInfo.DINT;
            }
            if (v is KConst16U) {
                return TypeInfo.UINT_WORD; //import時の整合性の関係で、UINTの代りにWORDを使用します
            }
            if (v is KConst32U) {
                return TypeInfo.UDINT_DWORD; //同上
            }
            if (v is HConst16S) {
                return TypeInfo.INT;
            }
            if (v is HConst32S) {
                return TypeInfo.DINT;
            }
            if (v is HConst16U) {
                return TypeInfo.UINT_WORD;
            }
            if (v is HConst32U) {
                return TypeInfo.UDINT_DWORD;
            }
            // The Ee and En forms differ only in class, not in result: the 32-bit ones give REAL
            // and the 64-bit ones give LREAL.
            if (v is EeConst32) {
                return TypeInfo.REAL;
            }
            if (v is EnConst32) {
                return TypeInfo.REAL;
            }
            if (v is EeConst64) {
                return TypeInfo.LREAL;
            }
            if (v is EnConst64) {
                return TypeInfo.LREAL;
            }
            if (v is StringConst) {
                return new StringTypeInfo(32, VariableType.STRING); //本当は、文字列が評価されて長さで変わるのだが、ここでは32文字固定でよい。
            }

            // Any other abstract device falls back to the same symbol lookup used for a Device
            // with no type of its own.
            return new SimpleTypeInfo(DeviceType.GetType(v.Symbol));
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(DefinedLabel v, AbstractLabelDatabase ldb = null) {
            // A RichLabel carries its own type, which is used even when ldb is supplied; the
            // database is not consulted for it.
            if (v is RichLabel) {
                return (v as RichLabel).Info.LabelType;
            }
            if (ldb != null) {
                TypeInfo type = ldb.GetLabelType(v);
                // A missing entry in the database is turned into TypeInfo.None, so this path never
                // hands back null.
                if (type == null) {
                    return TypeInfo.None;
                }
                return type;
            }
            return TypeInfo.None;
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(ModifiedVariable v, AbstractLabelDatabase ldb = null) {
            // The modifier alone picks the result. A dot constant always gives BOOL, whatever the
            // base variable's type is.
            if (v.Modifier is DotsConst) {
                return TypeInfo.BOOL;
            }
            else if (v.Modifier is KsConst) {
                int modificationSize = (v.Modifier as KsConst).Value;
                // The KsConst value is bucketed by range: 1 to 4 gives KBIT16, 5 to 8 gives KBIT32
                // and 9 to 16 gives KBIT64. For example, a value of 6 gives KBIT32, while 0,
                // negative values or 17 and above give None.
                if (modificationSize >= 1 && modificationSize <= 4) {
                    return TypeInfo.KBIT16;
                }
                else if (modificationSize >= 5 && modificationSize <= 8) {
                    return TypeInfo.KBIT32;
                }
                else if (modificationSize >= 9 && modificationSize <= 16) {
                    return TypeInfo.KBIT64;
                }
                else {
                    return TypeInfo.None;
                }
            }
            else if (v.Modifier is AtsConst) {
                return TypeInfo.WDEVICE;
            }
            else if (v.Modifier is Device) {
                // Only a device whose symbol is in DeviceType.IndexDevices is accepted as a
                // modifier; any other device symbol gives None.
                if (DeviceType.IndexDevices.Contains((v.Modifier as Device).Symbol) == false) {
                    return TypeInfo.None;
                }

                // An accepted index device does not change the type, so the result is that of the
                // base variable, resolved with the same ldb.
                return this.GetTypeInfo(v.Base, ldb);
            }
            // Any other modifier kind ends here. A null Modifier also lands here, because every is
            // test above is false for null.
            return TypeInfo.None;
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(BlockVariable v, AbstractLabelDatabase ldb = null) {
            // A block variable takes the type of its Entry, resolved through the dispatcher.
            return GetTypeInfo(v.Entry, ldb);
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(ArrayMember v, AbstractLabelDatabase ldb = null) {
            // The array's own type is resolved first. It must be an array, and the number of
            // indices must equal its number of dimensions. For example, a two-dimensional array
            // accessed with one index gives None, not a sub-array.
            TypeInfo arrayType = this.GetTypeInfo(v.Array, ldb);
            if (arrayType.IsArray() == false) {
                return TypeInfo.None;
            }
            if (arrayType.Dimensions.Count() != v.Indices.Count()) {
                return TypeInfo.None;
            }

            // The element type is rebuilt from the array's fields, such as string length, struct
            // id or POU id, using constructors that take no dimension arguments.
            if (arrayType is StringTypeInfo) {
                return new StringTypeInfo((arrayType as StringTypeInfo).Length, arrayType.Type);
            }
            // SystemStructTypeInfo is tested before StructTypeInfo; if the first derives from the
            // second, swapping these checks would lose the system struct kind.
            if (arrayType is SystemStructTypeInfo) {
                return new SystemStructTypeInfo((arrayType as SystemStructTypeInfo).StructId, (arrayType as SystemStructTypeInfo).SystemStructType);
            }
            if (arrayType is StructTypeInfo) {
                return new StructTypeInfo((arrayType as StructTypeInfo).StructId);

            }
            if (arrayType is FunctionBlockTypeInfo) {
                return new FunctionBlockTypeInfo((arrayType as FunctionBlockTypeInfo).PouId);
            }
            if (arrayType is SimpleTypeInfo) {
                return new SimpleTypeInfo(arrayType.Type);
            }
            // An array type of any other kind gives None.
            return TypeInfo.None;
        }

        /// <summary>
        /// 型情報を取得する
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        private TypeInfo GetTypeInfo(InstanceMember v, AbstractLabelDatabase ldb = null) {
            // An instance member is typed by its Member alone, with the same ldb, so the owning
            // instance does not affect the result.
            return this.GetTypeInfo(v.Member, ldb);
        }
        #endregion
    }
}
