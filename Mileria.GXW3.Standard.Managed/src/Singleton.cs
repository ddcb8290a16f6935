/*
 * Creates one instance of T per closed type, allowing a non-public constructor, and exposes it as
 * Instance.
 */
using System;

namespace Mileria.GXW3.Standard.Managed
{
    public partial class Singleton<T> where T : class
    {
        static readonly T _inst = Activator.CreateInstance(typeof(T), true) as T;
        public static T Instance => _inst;

    }
}
