using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using System;

namespace Mileria.GXW3.Utility.Managed.GIDProgramConverter
{
    /// <summary>
    /// Pin class.
    /// </summary>
    public class Pin
    {
        /// <summary>
        /// pin direction.
        /// </summary>
        public PinType PinType
        {
            // Direction of the pin; Unknown marks an argument that is not an input or output.
            get; set;
        }
        /// <summary>
        /// pin name.
        /// </summary>
        public String Name
        {
            // For built-in instruction pins this is the data kind from hardware data, or EN, ENO
            // or the function name.
            get; set;
        }
        /// <summary>
        /// pin signal.
        /// </summary>
        public BoxSignalConf SignalConf
        {
            get; set;
        }
        /// <summary>
        /// pin type.
        /// </summary>
        public String FormalParameter
        {
            get; set;
        }
        /// <summary>
        /// initial value
        /// 0 - normal state
        ///  1 – low, 2 - high
        /// </summary>
        public String InitialValue
        {
            // Stored as text holding 0, 1 or 2 as listed above.
            get; set;
        }
        /// <summary>
        /// referenced global label local id.(not entity's localid)
        /// -1:not reference or invalid global label
        /// 0 - 65535: is global label.
        /// </summary>
        public int RefLocalId
        {
            // Defaults to -1 (no reference) through the constructor.
            get; set;
        }
        /// <summary>
        /// hidden pin.
        /// </summary>
        public bool Hidden
        {
            // Set for the implicit return value pin added for functions.
            get; set;
        }
        /// <summary>
        /// construction.
        /// </summary>
        public Pin()
            : base()
        {
            // A default of 0 would mean a valid global label, so the no-reference value must be
            // set explicitly.
            RefLocalId = -1;
        }

    }
}
