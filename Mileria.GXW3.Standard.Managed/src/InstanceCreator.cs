/*
 * Finds a type by name in an assembly and returns a factory delegate that builds it with
 * Activator, either without arguments or with one constructor argument. A name the assembly does
 * not resolve gives null.
 */
using System;
using System.Reflection;

namespace Mileria.GXW3.Standard.Managed
{
    public class InstanceCreator
    {
        public static System.Func<T> GetCreator<T>(Assembly asm, string className)
        {
            Type type = asm.GetType(className);
            if (type == null)
                return null;

            try
            {
                // The instance is created on each call of the returned delegate, so each call
                // yields a new object.
                return () => { return (T)System.Activator.CreateInstance(type); };
            }
            catch{}
            return null;
        }

        public static System.Func<TParam1, T> GetCreator<TParam1, T>(Assembly asm, string className)
        {
            Type type = asm.GetType(className);
            if (type == null)
                return null;

            try
            {
                return (p) => { return (T)System.Activator.CreateInstance(type, new object[] { p }); };
            }
            catch { }
            return null;
        }
    }
}
