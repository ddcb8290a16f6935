/*
 * Turns a serialized operator string into a contact or coil operator argument. The string overload
 * parses the bag header, steps over one character, parses the top object from the same cursor and
 * calls Resolve with the bag; only then does it dispatch. A top name of "ct" builds a contact,
 * "cl" builds a coil, and any other name throws NotImplementedException. Both kinds read the name
 * of the "op" object, a "ct" condition-type object and an "as" argument-spec list, and the last
 * two are converted by a single shared IdStringToMilOperatorTranslator.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Mil;
using Mileria.GXW3.Domain.Managed.Mil;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	public class IdStringToCircuitElementOperatorTranslator
	{
		public CircuitElementOperatorArg Translate(string qt)
		{
			var src = new HierarchyScript.PositionedString(qt);
			var top = new HierarchyScript.ObjNode();
			var sb = new HierarchyScript.StringBag();
			
			sb.Parse(src);
			// Steps over the one character that separates the bag header from the object tree.
			src.Inc();
			top.Parse(src);
			top.Resolve(sb);
			return Translate(top);
		}

		public CircuitElementOperatorArg Translate(HierarchyScript.ObjNode top)
		{
			switch (top.Name)
			{
				case "ct":
					return TranslateContact(top);
				case "cl":
					return TranslateCoil(top);
				default: throw new NotImplementedException();
			}
		}

		private CircuitElementOperatorArg TranslateContact(HierarchyScript.ObjNode top)
		{
			var op = top.AsObj("op");
			var condType = TranslateCondType(top.AsObj("ct"));
			var argSpecs = TranslateArgSpecs(top.AsList("as"));
			
			// The operator name is read from the Name of the "op" object, so that object must be
			// present.
			return new CircuitElementContactOperatorArg(op.Name, condType, argSpecs);
		}

		private CircuitElementOperatorArg TranslateCoil(HierarchyScript.ObjNode top)
		{
			var op = top.AsObj("op");
			var condType = TranslateCondType(top.AsObj("ct"));
			var argSpecs = TranslateArgSpecs(top.AsList("as"));

			return new CircuitElementCoilOperatorArg(op.Name, condType, argSpecs);
		}

		private Mileria.GXW3.Domain.Managed.Mil.MilCondType TranslateCondType(HierarchyScript.ObjNode objNode)
		{
            return is2op.TranslateCondType(objNode);
		}

		private Mileria.GXW3.Domain.Managed.Mil.MilArgSpec[] TranslateArgSpecs(HierarchyScript.ListNode listNode)
		{
            return is2op.TranslateArgSpecs(listNode);
		}

        private IdStringToMilOperatorTranslator is2op = new IdStringToMilOperatorTranslator();
	}
}
