/*
 * Turns a hierarchy-script id string into a ladder location. Translate parses the top object node
 * and dispatches on its name to the grid, tree or absolute builders. The absolute form pairs a POU
 * location and a block location, made by two helper translators sharing one context, with either a
 * grid or a tree sub-location.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Utility.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
    public class IdStringToLadderLocationTranslator
    {
        private IdStringToPouLocationTranslator is2pl;
        private IdStringToBlockLocationTranslator is2bl;

        #region functions
        /// <summary>
        /// Both helpers get the same context, so the POU and block parts of an absolute location
        /// resolve against it.
        /// </summary>
        public IdStringToLadderLocationTranslator(TranslatorContext context)
        {
            is2pl = new IdStringToPouLocationTranslator(context);
            is2bl = new IdStringToBlockLocationTranslator(context);
        }

        public Location Translate(string s)
        {
            var stack = new HierarchyScript.PositionedString(s);
            var obj = new HierarchyScript.ObjNode();
            obj.Parse(stack);

            // Any node name other than the three known ones raises the unsupported-item exception.
            switch (obj.Name)
            {
                case "lgloc":
                    return TranslateLadderGridLocation(obj);
                case "ltloc":
                    return TranslateLadderTreeLocation(obj);
                case "absldloc":
                    return TranslateAbsoluteLadderLocation(obj);
                default:
                    throw new LadderLocationSerializerUnsupportedItemException();
            }
        }

        public AbsoluteLadderLocation TranslateAbsoluteLadderLocation(HierarchyScript.ObjNode node)
        {
            var pouloc = this.is2pl.TranslatePouLocation(node.AsObj("pouloc"));
            var blockloc = this.is2bl.TranslateBlockLocation(node.AsObj("blockloc"));
            // The grid sub-location is checked first, so it wins if both lgloc and ltloc are
            // present; with neither, the unsupported-item exception is thrown.
            if (node.Props.Any(prop => prop.Key.Equals("lgloc")))
            {
                var lgloc = TranslateLadderGridLocation(node.AsObj("lgloc"));
                return new AbsoluteLadderLocation(pouloc, blockloc, lgloc);
            }
            if (node.Props.Any(prop => prop.Key.Equals("ltloc")))
            {
                var ltloc = TranslateLadderTreeLocation(node.AsObj("ltloc"));
                return new AbsoluteLadderLocation(pouloc, blockloc, ltloc);
            }
            throw new LadderLocationSerializerUnsupportedItemException();
        }

        public LadderGridLocation TranslateLadderGridLocation(HierarchyScript.ObjNode node)
        {
            var colNode = node.AsObj("col");
            var rowNode = node.AsObj("row");
            int col;
            // Column and row come from the names of their child nodes, and non-integer text raises
            // the invalid-format exception; for example, col "3" and row "5" give GridPos(3, 5).
            if (!Int32.TryParse(colNode.Name, out col))
            {
                throw new LadderLocationSerializerInvalidFormatException();
            }
            int row;
            if (!Int32.TryParse(rowNode.Name, out row))
            {
                throw new LadderLocationSerializerInvalidFormatException();
            }
            return new LadderGridLocation(new GridPos(col, row));
        }

        public LadderTreeLocation TranslateLadderTreeLocation(HierarchyScript.ObjNode node)
        {
            // The path name is a comma-separated list, so "0,2,1" becomes {0, 2, 1}; a non-numeric
            // entry throws from Int32.Parse rather than the invalid-format exception.
            return new LadderTreeLocation(node.AsObj("path").Name
                .Split(",".ToCharArray())
                .Select(s => Int32.Parse(s))
                .ToArray());
        }

        #endregion functions
    }
}
