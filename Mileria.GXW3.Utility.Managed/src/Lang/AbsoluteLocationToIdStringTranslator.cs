/*
 * Declares an abstract base for converting an absolute location into an ID string; it has no
 * members or state, and its protected constructor lets only derived classes create instances.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using ObjNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.ObjNode;
using PropNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.PropNode;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    /// <summary>
    /// TrackInfotableのIDストリングとして使用する
    /// AbsoluteLocationからIDストリングへの変換
    /// </summary>
    public abstract class AbsoluteLocationToIdStringTranslator
    {
        protected AbsoluteLocationToIdStringTranslator()
        {
        }
    }
}
