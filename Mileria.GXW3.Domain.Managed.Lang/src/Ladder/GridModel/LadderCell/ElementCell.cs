/*
 * Wraps a circuit element and sets the cell's Key from the element's operator type whenever the
 * element is assigned. Equality, hash and text all delegate to the element, so two cells over
 * equal elements count as the same cell.
 */
using System;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class ElementCell : LadderCellBase
    {
        CircuitElement element;
        public string Operator
        {
            get
            {
                // Reads through to the element's operator, so edits to the element show here at
                // once.
                return this.element.Operator.Text;
            }
        }

        public ElementCell(CircuitElement element)
        {
            // Goes through the Element setter so that Key is set at construction as well.
            Element = element;
        }

        public CircuitElement Element
        {
            get
            {
                return element;
            }
            set
            {
                // Elements whose operator type tests as a, b or c use their OperatorType as Key;
                // every other element gets "om". A null value throws here, before the field
                // changes.
                if (value.IsOperatorType("a") ||
                    value.IsOperatorType("b") ||
                    value.IsOperatorType("c"))
                {
                    Key = value.OperatorType;
                }
                else
                {
                    Key = "om";
                }
                this.element = value;
            }
        }

        public override int GetHashCode()
        {
            // Hash and Equals both rest on Element alone, which keeps them consistent.
            return Element.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            ElementCell other = obj as ElementCell;
            return other != null &&
                Element.Equals(other.Element);
        }
        public override string ToString()
        {
            return this.Element.ToString();
        }
    }
}
