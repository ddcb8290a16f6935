/*
 * Operator node for an instruction keyword such as a load, logic or jump; it adds a pin assignment
 * string to FbdObject and is the base of Function.
 */
namespace Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser.FbdObjects
{
    public class Operator : FbdObject
    {
        private string _pinAssignment;

        public Operator(ObjType type, int line = 0)
            : base(type, line)
        {
        }

        public string PinAssignment
        {
            get
            {
                return this._pinAssignment;
            }
            set
            {
                this._pinAssignment = value;
            }
        }
    }
}
