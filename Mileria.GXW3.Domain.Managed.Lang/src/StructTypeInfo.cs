namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// The struct type info class.
    /// </summary>
    public class StructTypeInfo : TypeInfo
    {
        /// <summary>
        /// struct id.
        /// </summary>
        public Id StructId;

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="structId"></param>
        /// <param name="range"></param>
        public StructTypeInfo(Id structId, IndexRange[] range) : base(VariableType.STRUCT, range) {
            // The type is always STRUCT. The actual structure is told apart by StructId.
            this.StructId = structId;
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="structId"></param>
        public StructTypeInfo(Id structId) : base(VariableType.STRUCT, null) {
            // With no range the type has zero dimensions, so IsArray returns false.
            this.StructId = structId;
        }

        /// <summary>
        /// equals, also comparing struct id.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj) {
            StructTypeInfo other = obj as StructTypeInfo;
            return other != null && base.Equals(obj) && object.Equals(this.StructId, other.StructId);
        }

        /// <summary>
        /// hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}
