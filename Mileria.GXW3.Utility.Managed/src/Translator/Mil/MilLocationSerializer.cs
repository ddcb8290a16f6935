/*
 * Serializes MIL locations into id strings by building a HierarchyScript object tree and calling
 * Generate on it. A plain MilLocation becomes a "milloc" node holding its number. An
 * AbsoluteMilLocation becomes an "absmilloc" node that nests the POU location and block location,
 * built by the POU and block translators sharing one context, plus that same "milloc" node. Any
 * other Location subtype throws the unsupported-item exception.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Checker;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Utility.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    public class MilLocationSerializerUnsupportedItemException : TranslatorUnsupportedItemException
    {
        /// <summary>
        /// Carries MilLocationSerializerErrorCode.UnsupportedItem to the base translator exception.
        /// </summary>
        public MilLocationSerializerUnsupportedItemException() : base(MilLocationSerializerErrorCode.UnsupportedItem) { }
    }

    class MilLocationToIdStringTranslator
    {
        PouLocationToIdStringTranslator      pl2is;
        BlockLocationToIdStringTranslator    bl2is;

        public MilLocationToIdStringTranslator(TranslatorContext context)
        {
            pl2is = new PouLocationToIdStringTranslator(context);
            bl2is = new BlockLocationToIdStringTranslator(context);
        }

        public String Translate(Location loc)
        {
            // Null matches neither type test, so a null location also ends in the exception.
            if (loc is MilLocation)
                return Translate(loc as MilLocation);
            else if (loc is AbsoluteMilLocation)
                return Translate(loc as AbsoluteMilLocation);
            else
            {
                throw new MilLocationSerializerUnsupportedItemException();
            }
        }

        public String Translate(MilLocation loc)
        {
            return CreateMilLocation(loc).Generate();
        }

        public String Translate(AbsoluteMilLocation loc)
        {
            return CreateAbsoluteMilLocation(loc).Generate();
        }
       
        ///////////////////// HierarchyScript.Node ////////////////////////////////

        HierarchyScript.ObjNode CreateAbsoluteMilLocation(AbsoluteMilLocation loc)
        {
            // The nested nodes are built in pouloc, blockloc, milloc order, which is the order
            // they appear in the output.
            HierarchyScript.ObjNode pouLoc = pl2is.CreatePouLocation(loc.PouLocation);
            HierarchyScript.ObjNode blkLoc = bl2is.CreateBlockLocation(loc.BlockLocation);
            HierarchyScript.ObjNode milLoc = CreateMilLocation(loc.MilLocation);

            return new HierarchyScript.ObjNode(MilLocationIdString.AbsoluteMilLocation, new HierarchyScript.PropNode[] 
				{
					new HierarchyScript.PropNode("pouloc", pouLoc),
					new HierarchyScript.PropNode("blockloc", blkLoc),
					new HierarchyScript.PropNode(MilLocationIdString.MilLocation, milLoc)
				});
        }

        HierarchyScript.ObjNode CreateMilLocation(MilLocation loc)
        {
            return new HierarchyScript.ObjNode(MilLocationIdString.MilLocation, new HierarchyScript.PropNode[] 
				{
					new HierarchyScript.PropNode(MilLocationIdString.Number, 		new HierarchyScript.TextNode(loc.Number))
				});
        }
    }
}
