/*
 * Serializes ladder locations by building an object tree and calling Generate on it. A grid
 * location becomes an "lgloc" object with "col" and "row" text values. A tree location becomes an
 * "ltloc" object whose "path" is its sequence joined with commas. An absolute location becomes an
 * "absldloc" object that wraps the POU, block and ladder locations, the last under a tag chosen
 * from its concrete type. Translate(Location) throws
 * LadderLocationSerializerUnsupportedItemException for other location types, while an unknown
 * inner ladder location throws LadderSerializerUnsupportedItemException.
 */
using System;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.TreeModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	public class LadderLocationToIdStringTranslator
	{
		public LadderLocationToIdStringTranslator(TranslatorContext context)
		{
			// The POU and block parts of an absolute location are built by these two translators,
			// which share this translator's context.
			pl2is = new Mileria.GXW3.Utility.Managed.Lang.PouLocationToIdStringTranslator(context);
			bl2is = new Mileria.GXW3.Utility.Managed.Lang.BlockLocationToIdStringTranslator(context);
		}

		public string Translate(Location loc)
		{
			if (loc is LadderGridLocation)
				return Translate(loc as LadderGridLocation);
			else if (loc is LadderTreeLocation)
				return Translate(loc as LadderTreeLocation);
			else if (loc is AbsoluteLadderLocation)
				return Translate(loc as AbsoluteLadderLocation);
			// Reached only when the location is none of the three handled types, including when it
			// is null.
			throw new LadderLocationSerializerUnsupportedItemException();
		}

		public string Translate(LadderTreeLocation loc)
		{
			return CreateLadderLocation(loc).Generate();
		}

		public string Translate(LadderGridLocation loc)
		{
			return CreateLadderLocation(loc).Generate();
		}

		public string Translate(AbsoluteLadderLocation loc)
		{
			return CreateAbsoluteLadderLocation(loc).Generate();
		}

		private HierarchyScript.ObjNode CreateAbsoluteLadderLocation(AbsoluteLadderLocation loc)
		{
			var pouLoc = pl2is.CreatePouLocation(loc.PouLocation);
			var blockLoc = bl2is.CreateBlockLocation(loc.BlockLocation);
			// The inner ladder location is built by the same method the standalone grid and tree
			// overloads use, so it has the same shape.
			var ladderLoc = CreateLadderLocation(loc.LadderLocation);
			
			return new HierarchyScript.ObjNode(
				LadderLocationIdString.AbsoluteLadderLocation,
				new HierarchyScript.PropNode("pouloc", pouLoc),
				new HierarchyScript.PropNode("blockloc", blockLoc),
				new HierarchyScript.PropNode(SelectLadderLocationTag(loc.LadderLocation), ladderLoc)
			);
		}

		private string SelectLadderLocationTag(LadderLocation loc)
		{
			// Accepts exactly the same two types as CreateLadderLocation, so the chosen tag always
			// matches the object built.
			if (loc is LadderGridLocation)
				return LadderGridLocationIdString.LadderGridLocation;
			else if (loc is LadderTreeLocation)
				return LadderTreeLocationIdString.LadderTreeLocation;
			else
				throw new LadderSerializerUnsupportedItemException();
		}

		private HierarchyScript.ObjNode CreateLadderLocation(LadderLocation loc)
		{
			if (loc is LadderGridLocation)
				return CreateLadderGridLocation(loc as LadderGridLocation);
			else if (loc is LadderTreeLocation)
				return CreateLadderTreeLocation(loc as LadderTreeLocation);
			else
				throw new LadderSerializerUnsupportedItemException();
		}

		private HierarchyScript.ObjNode CreateLadderTreeLocation(LadderTreeLocation loc)
		{
			// Joins each entry's ToString with ','; for example, entries 0, 2 and 1 give "0,2,1".
			var path = String.Join(",", loc.Sequence.Select(p => p.ToString()));
			return new HierarchyScript.ObjNode(LadderTreeLocationIdString.LadderTreeLocation,
				new HierarchyScript.PropNode(LadderTreeLocationIdString.Path, new HierarchyScript.TextNode(path)));
		}


		private HierarchyScript.ObjNode CreateLadderGridLocation(LadderGridLocation loc)
		{
			// The column and row are stored as text leaves under "col" and "row".
			return new HierarchyScript.ObjNode(LadderGridLocationIdString.LadderGridLocation,
				new HierarchyScript.PropNode(LadderGridLocationIdString.Col, new HierarchyScript.TextNode(loc.GridPos.Col)),
				new HierarchyScript.PropNode(LadderGridLocationIdString.Row, new HierarchyScript.TextNode(loc.GridPos.Row)));
		}

		private Mileria.GXW3.Utility.Managed.Lang.PouLocationToIdStringTranslator pl2is;
		private Mileria.GXW3.Utility.Managed.Lang.BlockLocationToIdStringTranslator bl2is;
	}

}
