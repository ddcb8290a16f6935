/*
 * Turns a location string into a Location object. The string is parsed into a HierarchyScript
 * object tree, and the top node's name picks one of two shapes: a relative location holding a
 * single number, or an absolute location built from POU, block and relative parts. The POU and
 * block parts go to translators that the constructor builds from the same context. No string bag
 * is parsed or resolved here, so the whole input is read as one object node.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    internal class IdStringToMilLocationTranslator
    {
        private IdStringToPouLocationTranslator is2pl;
        private IdStringToBlockLocationTranslator is2bl;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        public IdStringToMilLocationTranslator(TranslatorContext context)
        {
            is2pl = new IdStringToPouLocationTranslator(context);
            is2bl = new IdStringToBlockLocationTranslator(context);
        }

        public Location Translate(string s)
        {
            HierarchyScript.PositionedString ps = new HierarchyScript.PositionedString(s);
            HierarchyScript.ObjNode top = new HierarchyScript.ObjNode();
            top.Parse(ps);
            switch (top.Name)
            {
                case "milloc":
                    return TranslateMilLocation(top);
                case "absmilloc":
                    return TranslateAbsoluteMilLocation(top);
                default:
                    throw new MilLocationSerializerUnsupportedItemException();
            }
        }


        public AbsoluteMilLocation TranslateAbsoluteMilLocation(HierarchyScript.ObjNode node)
        {
            PouLocation pou = is2pl.TranslatePouLocation(node.AsObj("pouloc"));
            BlockLocation block = is2bl.TranslateBlockLocation(node.AsObj("blockloc"));
            // The nested "milloc" child goes through the same method that handles a top-level
            // "milloc" node.
            MilLocation mil = TranslateMilLocation(node.AsObj("milloc"));
            return new AbsoluteMilLocation(pou, block, mil);
        }

        public MilLocation TranslateMilLocation(HierarchyScript.ObjNode node)
        {
            int nValue;
            // The name of the "number" child must be an integer literal. For example, a child
            // named "12" gives MilLocation(12), while "x" throws the format exception.
            if (int.TryParse(node.AsObj("number").Name, out nValue) == false)
            {
                throw new MilSerializerInvalidFormatException();
            }
            return new MilLocation(nValue);
        }
    }
}
