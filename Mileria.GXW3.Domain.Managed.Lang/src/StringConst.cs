namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// StringConst class.
    /// </summary>
    public class StringConst : Const<string>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        /// <param name="value"></param>
        public StringConst(string value)
            : base(DeviceSymbol.String, value)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected StringConst(StringConst target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Cloning goes through the copy constructor. The String symbol maps to a null written
            // symbol in UserString, so a string constant has no prefix.
            return new StringConst(this);
        }
    }
}
