/*
 * Builds a CircuitElement from a serialized "ce" object. The "op" object becomes the operator
 * through IdStringToCircuitElementOperatorTranslator, an optional "note" object becomes a Note,
 * and each element of an optional "args" list becomes a variable argument. Any other top name
 * throws LadderSerializerUnsupportedItemException. Translate and TraceabilityIdTranslate take the
 * same steps and differ only in which IdStringToVariableTranslator method converts each argument.
 */
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;

namespace Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder
{
	public class IdStringToCircuitElementTranslator
	{
		public IdStringToCircuitElementTranslator(TranslatorContext context)
		{
			is2v = new IdStringToVariableTranslator(context);
		}

		public CircuitElement Translate(string qt)
		{
			var src = new HierarchyScript.PositionedString(qt);
			var top = new HierarchyScript.ObjNode();
			var sb = new HierarchyScript.StringBag();
			
			// The bag header comes first in the string, so it is parsed before the tree; one
			// separator character is then skipped.
			sb.Parse(src);
			src.Inc();
			top.Parse(src);
			top.Resolve(sb);
			
			return Translate(top);
		}

		public CircuitElement Translate(HierarchyScript.ObjNode top)
		{
			if (top.Name == "ce")
				return TranslateCircuitElement(top);
			throw new LadderSerializerUnsupportedItemException();
		}

		private CircuitElement TranslateCircuitElement(HierarchyScript.ObjNode top)
		{
			var is2op = new IdStringToCircuitElementOperatorTranslator();
			var op = is2op.Translate(top.AsObj("op"));
			var note = TranslateNote(top.AsObj("note"));
			var argsNode = top.AsList("args");
			CircuitElement circuitElement;
			if (argsNode != null)
			{
				// Each element is cast with 'as', so an element that is not an ObjNode reaches the
				// variable translator as null.
				var es = (from el in argsNode.Elements select new CircuitElementVariableArg(is2v.Translate(el as HierarchyScript.ObjNode)));
				var args = es.ToArray();
				circuitElement = new CircuitElement(op, args);
			}
			else
			{
				// Without an "args" list the element gets an empty argument array, never null.
				circuitElement = new CircuitElement(op, new CircuitElementArg[0]);
			}
			circuitElement.Note = note;
			return circuitElement;
		}

		public CircuitElement TraceabilityIdTranslate(HierarchyScript.ObjNode top)
		{
			if (top.Name == "ce")
			{
				var is2op = new IdStringToCircuitElementOperatorTranslator();
				var op = is2op.Translate(top.AsObj("op"));
				var note = TranslateNote(top.AsObj("note"));
				var argsNode = top.AsList("args");
				CircuitElement circuitElement;
				if (argsNode != null)
				{
					var es = (from el in argsNode.Elements select new CircuitElementVariableArg(is2v.TraceabilityIdTranslate(el as HierarchyScript.ObjNode)));
					var args = es.ToArray();
					circuitElement = new CircuitElement(op, args);
				}
				else
				{
					circuitElement = new CircuitElement(op, new CircuitElementArg[0]);
				}
				circuitElement.Note = note;
				return circuitElement;
			}
			throw new LadderSerializerUnsupportedItemException();
		}

        private Note TranslateNote(HierarchyScript.ObjNode note)
        {
            var ito = new IdStringToCommentTranslator();
            // A missing note gives a null Note; otherwise the text and the storage type come from
            // the note's "t" and "st" children.
            return note == null ? null : new Note(ito.TranslateText(note), ito.TranslateStorageType(note));
        }

        private IdStringToVariableTranslator is2v;
	}
}
