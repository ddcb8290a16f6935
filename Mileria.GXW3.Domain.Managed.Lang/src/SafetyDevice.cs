namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// SafetyDevice class.
    /// </summary>
    public class SafetyDevice : Device
    {
        /// <summary>
        /// Safety device prefix
        /// </summary>
        public readonly string Prefix = "SA\\";

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="symbol">Device symbol.</param>
        /// <param name="address">Device address.</param>
        public SafetyDevice(DeviceSymbol symbol, long address, bool local = false)
            : base(symbol, address, local)
        {
        }

        /// <summary>
        /// This converts a plain Device into a safety one. The Text of the source device is not
        /// carried over by this constructor.
        /// </summary>
        public SafetyDevice(Device device)
            : base(device.Symbol, device.Address, device.Local)
        {
        }

        /// <summary>
        /// Override an operation.
        /// </summary>
        public override int GetHashCode()
        {
            // Adding the Prefix hash keeps a safety device from hashing the same way as a plain
            // device built from the same symbol and address.
            return Prefix.GetHashCode() + this.Symbol.GetHashCode() + this.Address.GetHashCode();
        }

        /// <summary>
        /// Override an operation.
        /// </summary>
        public override bool Equals(object obj)
        {
            SafetyDevice v = obj as SafetyDevice;
            // Equality requires both objects to be SafetyDevice, so a SafetyDevice is never equal
            // to a plain Device with the same address.
            return (null != v) && this.Address.Equals(v.Address) && this.Local.Equals(v.Local) && base.Equals(v);
        }

        /// <summary>
        /// Override an operation.
        /// </summary>
        public override string ToString()
        {
            // The example output is Dev[SA\D,100] or Dev[SA\D,100,local](text). Text is appended
            // only when it is not null.
            return "Dev[" + Prefix + this.Symbol.ToString() + "," + this.Address.ToString() + (this.Local ? ",local" : "") + "]"
                + ((null != this.Text) ? ("(" + this.Text + ")") : "");
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        protected SafetyDevice(SafetyDevice target)
            : base(target)
        {
        }

        /// <summary>
        /// Implementation of ICloneable interface.
        /// </summary>
        public override object Clone()
        {
            // Returns a new SafetyDevice through the protected copy constructor.
            return new SafetyDevice(this);
        }
    }
}
