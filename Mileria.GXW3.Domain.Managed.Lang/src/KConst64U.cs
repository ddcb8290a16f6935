namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// KConst64U class.
    /// </summary>
    public class KConst64U : Const<ulong>
    {
        /// <summary>
        /// Constructor with initial value.
        /// </summary>
        public KConst64U(ulong value)
            : base(DeviceSymbol.K_4, value)
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected KConst64U(KConst64U target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new KConst64U built by the copy constructor, which keeps the K_4 symbol.
            return new KConst64U(this);
        }
    }
}
