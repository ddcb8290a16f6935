/*
 * Declares an abstract base for converting an ID string back into an absolute location; it holds
 * no members or state and only derived classes can construct it.
 */
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    /// <summary>
    /// TrackInfotableのIDストリングからAbsoluteLocationへの変換
    /// </summary>
    public abstract class IdStringToAbsoluteLocationTranslator
    {
        protected IdStringToAbsoluteLocationTranslator()
        {
        }
    }
}
