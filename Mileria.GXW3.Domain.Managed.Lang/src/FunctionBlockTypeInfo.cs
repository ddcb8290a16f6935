namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// This class describes function block type information.
    /// </summary>
    public class FunctionBlockTypeInfo : TypeInfo
    {
        /// <summary>
        /// POU id.
        /// </summary>
        public Id PouId;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pouId">POU(Program Organization Unit) id.</param>
        /// <param name="range">Range.</param>
        public FunctionBlockTypeInfo(Id pouId, IndexRange[] range)
            : base(VariableType.FB, range)
        {
            // The type is always FB. The block's own unit is identified by PouId.
            this.PouId = pouId;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pouId">POU(Program Organization Unit) id.</param>
        public FunctionBlockTypeInfo(Id pouId)
            : base(VariableType.FB, null)
        {
            // With no range this is a single instance rather than an array.
            this.PouId = pouId;
        }
    }
}
