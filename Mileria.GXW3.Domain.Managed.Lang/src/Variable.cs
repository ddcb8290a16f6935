namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Variable class.
    /// </summary>
    public class Variable : System.ICloneable
    {
        /// <summary>
        /// Variable type. 
        /// </summary>
        private VariableType vt = VariableType.NONE;

        /// <summary>
        /// Variable Type property
        /// </summary>
        public VariableType VariableType
        {
            // There is no check here, so any VariableType value, including NONE, can be set.
            get
            {
               return this.vt;
            }
            set
            {
                this.vt = value;
            }
        }

        /// <summary>
        /// Implementation of ICloneable interface
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            // The clone is a fresh Variable that carries the current VariableType.
            Variable clone = new Variable();
            clone.vt = this.vt;
            return clone;
        }
    }
}
