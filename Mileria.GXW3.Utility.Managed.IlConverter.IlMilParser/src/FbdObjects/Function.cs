/*
 * Function node: an Operator that also carries the called function's name, taken from the grammar
 * token or an explicit name, and prints that name before the FbdObject rendering.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    public class Function : Operator
    {
        private string _typeName;

        public Function(ObjType type, int line = 0)
            : base(type, line)
        {
            this.TypeName = string.Empty;
        }

        public string TypeName
        {
            get
            {
                return this._typeName;
            }
            set
            {
                this._typeName = value;
            }
        }
       
        public override string ToString(int offset)
        {
            return string.Empty.PadLeft(offset) + this.TypeName + " - " + base.ToString(offset);
        }
    }
}
