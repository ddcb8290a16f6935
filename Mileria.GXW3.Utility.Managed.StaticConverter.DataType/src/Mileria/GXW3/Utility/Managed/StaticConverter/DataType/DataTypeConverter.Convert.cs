/*
 * Exposes the data type name and id conversions as one-line calls on a lazily created native
 * converter, and frees that converter in DisposeNative. Every public method fetches the converter
 * through GetNativeInstance before forwarding. The pair in NativeModule creates and deletes the
 * converter through DataTypeConverterNative.
 */
using System;
using System.Collections.Generic;
using NativeDT = Mileria.GXW3.Utility.Native.StaticConverter.DataType;

namespace Mileria.GXW3.Utility.Managed.StaticConverter.DataType
{
    /// <summary>
    /// The conversions of IDataTypeConverter, each handed to the native converter that
    /// GetNativeInstance creates on first use.
    /// </summary>
    public partial class DataTypeConverter
    {
        public unsafe ulong ConvertNameToId(string name) => NativeDT.DataTypeConverterNative.NameToId(GetNativeInstance(), name);

        public unsafe string ConvertIdToName(ulong id) => NativeDT.DataTypeConverterNative.IdToName(GetNativeInstance(), id);

        public unsafe string ConvertNameToName(string name) => NativeDT.DataTypeConverterNative.NameToName(GetNativeInstance(), name);

        /// <summary>
        /// ConvertNameToDisplayName, ConvertNameToDefName and ConvertNameToLocalizeName all call
        /// the same NameToName as ConvertNameToName, so for one name the four return the same
        /// string.
        /// </summary>
        public unsafe string ConvertNameToDisplayName(string name) => NativeDT.DataTypeConverterNative.NameToName(GetNativeInstance(), name);

        public unsafe string ConvertNameToDefName(string name) => NativeDT.DataTypeConverterNative.NameToName(GetNativeInstance(), name);

        public unsafe string ConvertNameToLocalizeName(string name) => NativeDT.DataTypeConverterNative.NameToName(GetNativeInstance(), name);

        public unsafe string ConvertIECNameToName(string name) => NativeDT.DataTypeConverterNative.IecNameToName(GetNativeInstance(), name);

        /// <summary>
        /// The two flags choose the list: the first is true for start numbers and false for end
        /// numbers, and the second is true only for the WithoutInvaild variants.
        /// ConvertNameToEndNoListWithoutInvaild, for example, passes false then true.
        /// </summary>
        public unsafe List<long> ConvertNameToStartNoList(string name) => NativeDT.DataTypeConverterNative.Bounds(GetNativeInstance(), name, true, false);

        public unsafe List<long> ConvertNameToEndNoList(string name) => NativeDT.DataTypeConverterNative.Bounds(GetNativeInstance(), name, false, false);

        public unsafe List<long> ConvertNameToStartNoListWithoutInvaild(string name) => NativeDT.DataTypeConverterNative.Bounds(GetNativeInstance(), name, true, true);

        public unsafe List<long> ConvertNameToEndNoListWithoutInvaild(string name) => NativeDT.DataTypeConverterNative.Bounds(GetNativeInstance(), name, false, true);

        /// <summary>Releases the native converter; a later call creates a new one.</summary>
        private unsafe void DisposeNative()
        {
            if (_nativeIF != null)
            {
                // Clearing _nativeIF after the delete makes a second DisposeNative do nothing.
                NativeModule.DeleteNativeInstance(_nativeIF);
                _nativeIF = null;
            }
        }
    }

    /// <summary>The assembly's native functions that create and delete the converter.</summary>
    internal static unsafe class NativeModule
    {
        internal static NativeDT.IDataTypeConverter* CreateNativeInstance() => NativeDT.DataTypeConverterNative.Create();

        internal static void DeleteNativeInstance(NativeDT.IDataTypeConverter* converter) => NativeDT.DataTypeConverterNative.Delete(converter);
    }
}
