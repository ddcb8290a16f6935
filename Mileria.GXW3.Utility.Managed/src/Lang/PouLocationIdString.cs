/*
 * Converts a PouLocation to and from a hierarchy-script object node named pouloc, whose single id
 * property holds PouId as text. CreatePouLocation renders the ID with IdToStringTranslator.
 * TranslatePouLocation takes the name of the id child node and converts it back with
 * StringToIdTranslator. Both converters are created once from the TranslatorContext passed to the
 * constructor.
 */
using static Mileria.GXW3.Utility.Managed.Translator.HierarchyScript;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using ObjNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.ObjNode;
using PropNode = Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.PropNode;

namespace Mileria.GXW3.Utility.Managed.Lang
{
    /// <summary>
    /// Saliaの旧ID文字列との互換性を保つためのフォーマット規約
    /// </summary>
    public class PouLocationIdString
    {
        /// <summary>
        /// 基本ID
        /// </summary>
        public const string PouLocation = "pouloc";
    }

    /// <summary>
    /// PouLocationからIDストリングへの変換
    /// </summary>
    public class PouLocationToIdStringTranslator
    {
        /// <summary>
        /// Set in the constructor and shared by each CreatePouLocation call.
        /// </summary>
        private IdToStringTranslator i2s;

        public PouLocationToIdStringTranslator(TranslatorContext context)
        {
            i2s = new IdToStringTranslator(context);
        }

        /// <summary>
        /// 基本IDの変換
        /// </summary>
        public ObjNode CreatePouLocation(Domain.Managed.Lang.PouLocation loc)
        {
            // The result is a node; call Generate on it to get the ID string.
            return new ObjNode(PouLocationIdString.PouLocation,
                new PropNode[] {
                    new PropNode(IdLocationIdString.Id, new Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.TextNode(i2s.Translate(loc.PouId)))});
        }
    }

    /// <summary>
    /// IDストリングからPouLocationへの変換
    /// </summary>
    public class IdStringToPouLocationTranslator
    {
        private StringToIdTranslator s2i;

        public IdStringToPouLocationTranslator(TranslatorContext context)
        {
            s2i = new StringToIdTranslator(context);
        }

        /// <summary>
        /// 基本IDの変換
        /// </summary>
        public Domain.Managed.Lang.PouLocation TranslatePouLocation(ObjNode node)
        {
            // The value comes from the id child's name; the incoming node's name is not checked
            // against pouloc.
            ObjNode node1 = node.AsObj(IdLocationIdString.Id);
            return new Domain.Managed.Lang.PouLocation(s2i.Translate(node1.Name));
        }
    }
}
