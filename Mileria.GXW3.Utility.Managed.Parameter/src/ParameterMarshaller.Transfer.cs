using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using NativeParam = Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    public partial class ParameterMarshaller
    {
        /// <summary>Creator of each intermediate parameter kind: the containers of this assembly by the kind they stamp.</summary>
        private static readonly Lazy<Dictionary<uint, Type>> s_creators = new Lazy<Dictionary<uint, Type>>(() =>
        {
            var creators = new Dictionary<uint, Type>();
            foreach (Type type in typeof(ParameterMarshaller).Assembly.GetTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IGCParam_IntermediateParam).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null))
            {
                uint kind = ((IGCParam_IntermediateParam)Activator.CreateInstance(type)).GetIntermediateType();
                if (kind != 0 && !creators.ContainsKey(kind))
                {
                    creators.Add(kind, type);
                }
            }
            return creators;
        });

        /// <summary>
        /// An empty managed intermediate parameter of the given kind; null when no container has that kind.
        /// </summary>
        public IGCParam_IntermediateParam CreateIntermediateParam(UInt32 intermediateClassId)
        {
            Type type;
            return s_creators.Value.TryGetValue(intermediateClassId, out type) ? (IGCParam_IntermediateParam)Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// bDirect true copies the native parameter's data into the managed one, false the managed
        /// data into the native one. Both must be of the same kind; false when they are not.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Transfer_IntermediateParam(
            [MarshalAs(UnmanagedType.U1)] bool bDirect,
            NativeParam.IGCParam_IntermediateParam* lpNativeIntParamIF,
            IGCParam_IntermediateParam lpManagedIntParamIF)
        {
            if (lpNativeIntParamIF == null || lpManagedIntParamIF == null
                || lpNativeIntParamIF->dwIntermediateType != lpManagedIntParamIF.GetIntermediateType())
            {
                return false;
            }
            if (bDirect)
            {
                object data = NativeParam.IntermediateParamNative.GetData(lpNativeIntParamIF);
                if (data == null || data.GetType() != lpManagedIntParamIF.GetType())
                {
                    return false;
                }
                CopyFields(data, lpManagedIntParamIF);
            }
            else
            {
                object data = Activator.CreateInstance(lpManagedIntParamIF.GetType());
                CopyFields(lpManagedIntParamIF, data);
                NativeParam.IntermediateParamNative.SetData(lpNativeIntParamIF, data);
            }
            return true;
        }

        /// <summary>Copies every field of one container into another of the same type; lists are copied, not shared.</summary>
        private static void CopyFields(object source, object target)
        {
            for (Type type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(source);
                    if (value is IList && value.GetType().IsGenericType)
                    {
                        var copy = (IList)field.GetValue(target);
                        if (copy != null && field.IsInitOnly)
                        {
                            copy.Clear();
                            foreach (object item in (IList)value)
                            {
                                copy.Add(item);
                            }
                            continue;
                        }
                        value = Activator.CreateInstance(value.GetType(), value);
                    }
                    field.SetValue(target, value);
                }
            }
        }
    }
}
