/*
 * An element cell for a command: CommandName is the element's operator text and ArgumentCount its
 * argument count. ToString prints the name followed by the element's own text in parentheses.
 */
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell
{
    public class CommandCell: ElementCell
    {
        public int ArgumentCount
        {
            get
            {
                return Element.Args.Count;
            }
        }
        public string CommandName
        {
            get
            {
                return
                    Operator;
            }
        }
       public CommandCell(CircuitElement element)
           : base (element)
        {
        }
       
       public override string ToString()
       {
            return this.CommandName + "(" + base.ToString() + ")";
       }
    }
}
