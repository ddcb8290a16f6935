/*
 * Converts a BlockLocation to and from a hierarchy-script object node named blockloc, whose single
 * id property holds the block ID as text. The forward class renders BlockId through
 * IdToStringTranslator. The reverse class reads the name of the id child node and turns it back
 * into an ID with StringToIdTranslator. Each class builds its converter once from the
 * TranslatorContext given to its constructor.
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
    public class BlockLocationIdString
    {
        /// <summary>
        /// 基本ID
        /// </summary>
        public const string BlockLocation = "blockloc";
    }

    /// <summary>
    /// BlockLocationからIDストリングへの変換
    /// </summary>
    public class BlockLocationToIdStringTranslator
    {
        /// <summary>
        /// Created in the constructor and reused by every CreateBlockLocation call.
        /// </summary>
        private IdToStringTranslator i2s;

        public BlockLocationToIdStringTranslator(TranslatorContext context)
        {
            i2s = new IdToStringTranslator(context);
        }

        /// <summary>
        /// 基本IDの変換
        /// </summary>
        public ObjNode CreateBlockLocation(Domain.Managed.Lang.BlockLocation loc)
        {
            // Returns a node, not text; calling Generate on it yields the ID string.
            return new ObjNode(BlockLocationIdString.BlockLocation,
                new PropNode[] {
                    new PropNode(IdLocationIdString.Id, new Mileria.GXW3.Utility.Managed.Translator.HierarchyScript.TextNode(i2s.Translate(loc.BlockId)))});
        }
    }

    /// <summary>
    /// IDストリングからBlockLocationへの変換
    /// </summary>
    public class IdStringToBlockLocationTranslator
    {
        private StringToIdTranslator s2i;

        public IdStringToBlockLocationTranslator(TranslatorContext context)
        {
            s2i = new StringToIdTranslator(context);
        }

        /// <summary>
        /// 基本IDの変換
        /// </summary>
        public Domain.Managed.Lang.BlockLocation TranslateBlockLocation(ObjNode node)
        {
            // Only the id property is read, so the incoming node's own name is not compared with
            // blockloc.
            ObjNode node1 = node.AsObj(IdLocationIdString.Id);
            return new Domain.Managed.Lang.BlockLocation(s2i.Translate(node1.Name));
        }
    }
}
